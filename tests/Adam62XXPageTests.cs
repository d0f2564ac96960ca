/*
 * Drives the ADAM-62XX analog input setting page against an Ethernet module started by the test,
 * and checks that one poll shows an enabled channel's value in engineering units. The module
 * starts first. A UDP socket and a Modbus TCP socket then connect to it, and the page is built
 * with both sockets and a Modbus address map. The page's private timer handler is then run once by
 * reflection, and its channel grid is read.
 */
using System.Collections;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using Advantech.Adam;
using Advantech.AdamForm;
using AdamEthernetModule;
using Xunit;

namespace AdamNET.Tests
{
    public class Adam62XXPageTests
    {
        [Fact]
        public void AiSettingPageShowsAChannelInItsRange()
        {
            // channel 1 enabled on +/-500 mV (0x0104); its raw value 49152 (40002) is +250 mV
            EthernetModule module = EthernetModule.FromArgs(new[] { "--ip", "127.0.0.64", "--type", "6217",
                "--channel-mask", "02", "--range", "1=0104", "--reg", "2=49152" });
            module.Start();
            AdamSocket adamUDP = new AdamSocket(), adamModbus = new AdamSocket();
            StatusStrip status = new StatusStrip();
            status.Items.Add(""); status.Items.Add(""); status.Items.Add("");
            TreeView tree = new TreeView();
            ArrayList adamList = new ArrayList();
            Form62XXAISetting form = null;
            try
            {
                adamUDP.SetTimeout(1000, 1000, 1000);
                adamModbus.SetTimeout(1000, 1000, 1000);
                Assert.True(adamUDP.Connect(AdamType.Adam6200, "127.0.0.64", ProtocolType.Udp));
                Assert.True(adamModbus.Connect("127.0.0.64", ProtocolType.Tcp, 502));
                // The map puts AI values at holding register base 1, so channel 1 reads register
                // 40002, the one given 49152 above. The channel mask 02 sets only bit 1, which
                // enables channel 1 alone.
                string szXml = "<ModbusAddress><ref4x><item name=\"AI value\" base=\"1\" length=\"8\"/>"
                    + "<item name=\"AI status\" base=\"101\" length=\"16\"/></ref4x></ModbusAddress>";
                form = new Form62XXAISetting(ref status, ref tree, 0, ref adamList, ref adamUDP, ref adamModbus,
                    Adam6000Type.Adam6217, new int[] { 1000, 1000, 1000, 60000 }, szXml);
                form.Show();
                // Runs one poll directly instead of waiting for the page's timer, passing null for
                // both the sender and the event arguments.
                typeof(Form62XXAISetting).GetMethod("timer1_Tick", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(form, new object[] { null, null });

                DataGridView grid = (DataGridView)form.Controls.Find("dgViewChannelMask", true)[0];
                Assert.Equal("250.0 mV", grid.Rows[1].Cells[2].Value);
            }
            finally
            {
                // The form stays null if its constructor threw, so it is disposed only when it was
                // built. The sockets and the module are always released.
                if (form != null)
                    form.Dispose();
                adamUDP.Disconnect();
                adamModbus.Disconnect();
                module.Stop();
            }
        }
    }
}
