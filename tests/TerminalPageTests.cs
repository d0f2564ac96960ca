using System;
using System.Collections;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Advantech.Adam;
using Advantech.AdamForm;
using AdamEthernetModule;
using AdamSerialModule;
using Xunit;

namespace AdamNET.Tests
{
    /// <summary>The terminals of the Tools menu against the serial and Ethernet module stand-ins.</summary>
    public class TerminalPageTests : IDisposable
    {
        private readonly PtyPair m_pty;
        private readonly SerialModule m_module;

        public TerminalPageTests()
        {
            m_pty = new PtyPair(120);
            // Address 1 and name 4017 are what the ID query reads back, so "$01M" is answered with
            // "!01" followed by "4017".
            m_module = SerialModule.FromArgs(new[] { "--device", m_pty.Device, "--address", "1", "--name", "4017" });
            m_module.Start();
        }

        public void Dispose()
        {
            // The module is stopped before the pair is disposed, because it still holds the device
            // end.
            m_module.Stop();
            m_pty.Dispose();
        }

        /// <summary>
        /// Relies on the click sending and logging before it returns. The list then ends with the
        /// "Send:" line followed by the reply or "Timeout" line, and both are returned in that
        /// order. The list must hold at least two lines.
        /// </summary>
        private static string[] Send(FormCOMCommander i_form, string i_szCommand)
        {
            i_form.Controls.Find("txtCommand", true)[0].Text = i_szCommand;
            ((Button)i_form.Controls.Find("btnSend", true)[0]).PerformClick();
            ListBox lbxResult = (ListBox)i_form.Controls.Find("lbxResult", true)[0];
            return new[] { (string)lbxResult.Items[lbxResult.Items.Count - 2], (string)lbxResult.Items[lbxResult.Items.Count - 1] };
        }

        // As the main window opens it on a COM node: the port open with its timeouts; a command to
        // an address no module has shows the timeout.
        [Fact]
        public void ComTerminalShowsTheModulesReplyAndTheTimeoutOfACommandNoneAnswers()
        {
            AdamCom adamCom = new AdamCom(120);
            Assert.True(adamCom.OpenComPort());
            adamCom.SetComPortTimeout(300, 300, 0, 300, 0);
            try
            {
                using (FormCOMCommander form = new FormCOMCommander(ref adamCom, 1000))
                {
                    form.Show();
                    Assert.Equal(new[] { "Send: $01M", "Recv: !014017" }, Send(form, "$01M"));
                    // No module listens at address 2, so the form logs a timeout where a reply
                    // would go.
                    Assert.Equal(new[] { "Send: $02M", "Recv: Timeout" }, Send(form, "$02M"));
                    // a Modbus request: register 40001 of the module at address 1
                    m_module.Registers[0] = 0x1234;
                    ((RadioButton)form.Controls.Find("rdoModbus", true)[0]).Checked = true;
                    // The reply echoes address 1 and function 3, then a byte count of 2 and the
                    // register's two bytes, 0x12 then 0x34.
                    Assert.Equal("Recv: 01 03 02 12 34", Send(form, "01 03 00 00 00 01")[1]);
                }
            }
            finally
            {
                adamCom.CloseComPort();
            }
        }

        [Fact]
        public void EthernetTerminalSendsToTheModuleChosenInTheSearchList()
        {
            EthernetModule module = EthernetModule.FromArgs(new[] { "--ip", "127.0.12.11", "--type", "6050" });
            module.Start();
            try
            {
                AdamInformation adamInfo = new AdamInformation();
                adamInfo.IP = new byte[] { 127, 0, 12, 11 };
                adamInfo.DeviceID = new byte[] { 0x60, 0x50 };
                ArrayList adamList = new ArrayList { adamInfo };
                // The form is given the one-entry list and index 0, so the command goes to the
                // module whose IP and ID were set above.
                using (FormTCPCommander form = new FormTCPCommander(ref adamList, 0, new[] { 1000, 1000, 1000 }))
                {
                    form.Show();
                    Assert.Equal(new[] { "Send: $01M", "Recv: !016050" }, Send(form, "$01M"));
                }
            }
            finally
            {
                module.Stop();
            }
        }
    }
}
