using System.Net.Sockets;
using System.Windows.Forms;
using Advantech.Adam;
using Advantech.AdamForm;
using Advantech.OpcUa;
using AdamEthernetModule;
using Xunit;

namespace AdamNET.Tests
{
    public class OpcUaPageTests
    {
        [Fact]
        public void DoSettingPageSwitchesTheOutputOfTheModule()
        {
            EthernetModule module = EthernetModule.FromArgs(new[] { "--ip", "127.0.0.63", "--type", "6350" });
            module.Start();
            AdamSocket adamUDP = new AdamSocket();
            StatusStrip status = new StatusStrip();
            // Three blank items, because the page's messages are read from Items[2] and a shorter
            // strip would have no such index.
            status.Items.Add(""); status.Items.Add(""); status.Items.Add("");
            Form63XXDOSetting form = null;
            try
            {
                adamUDP.SetTimeout(1000, 1000, 1000);
                Assert.True(adamUDP.Connect(AdamType.Adam6300, "127.0.0.63", ProtocolType.Udp));
                // tag 102: DO 2 of an ADAM-6350 (no relays); its coil is 00019
                form = new Form63XXDOSetting(ref status, ref adamUDP, null, 102, Adam6000Type.Adam6350, 60000, "");
                form.Show();
                // An empty third label after Show means the page's load reported no failure.
                Assert.Equal("", status.Items[2].Text);

                ((Button)form.Controls.Find("btnDo", true)[0]).PerformClick();
                // Coils is zero-based, so coil 00019 is index 18; index 17, DO 1's coil, staying
                // off shows the click switched only the output named by tag 102.
                Assert.True(module.Coils[18]);
                Assert.False(module.Coils[17]);
            }
            finally
            {
                if (form != null)
                    form.Dispose();
                adamUDP.Disconnect();
                module.Stop();
            }
        }

        [Fact]
        public void AdamFormDoSettingPageSwitchesTheOutputAtTheModulesAddress()
        {
            EthernetModule module = EthernetModule.FromArgs(new[] { "--ip", "127.0.0.63", "--type", "6250" });
            module.Start();
            AdamSocket adamUDP = new AdamSocket(), adamModbus = new AdamSocket();
            StatusStrip status = new StatusStrip();
            status.Items.Add(""); status.Items.Add(""); status.Items.Add("");
            Form62XXDOSetting form = null;
            try
            {
                adamUDP.SetTimeout(1000, 1000, 1000);
                adamModbus.SetTimeout(1000, 1000, 1000);
                Assert.True(adamUDP.Connect(AdamType.Adam6200, "127.0.0.63", ProtocolType.Udp));
                Assert.True(adamModbus.Connect("127.0.0.63", ProtocolType.Tcp, 502));
                // the module's address table puts the DO coils at 00017: DO 1 is 00018
                string szXml = "<ModbusAddress><ref0x><item name=\"DO status\" base=\"17\" length=\"8\"/></ref0x></ModbusAddress>";
                form = new Form62XXDOSetting(ref status, ref adamUDP, ref adamModbus, 101, Adam6000Type.Adam6250, 60000, szXml);
                form.Show();

                ((Button)form.Controls.Find("btnDo", true)[0]).PerformClick();
                // Index 17 is coil 00018, DO 1 counted from base 17. Index 16 must stay off, which
                // shows the page added the channel to the XML's base rather than writing at the
                // base itself.
                Assert.True(module.Coils[17]);
                Assert.False(module.Coils[16]);
            }
            finally
            {
                if (form != null)
                    form.Dispose();
                adamUDP.Disconnect();
                adamModbus.Disconnect();
                module.Stop();
            }
        }
    

        // An ADAM-6350 keeps its first two DI channels fixed: their page shows them without the
        // mode settings, which channel 2 has.
        [Fact]
        public void DiCounterPageShowsTheFixedChannelsReadOnly()
        {
            EthernetModule module = EthernetModule.FromArgs(new[] { "--ip", "127.0.0.63", "--type", "6350" });
            module.Start();
            AdamSocket adamUDP = new AdamSocket();
            StatusStrip status = new StatusStrip();
            status.Items.Add(""); status.Items.Add(""); status.Items.Add("");
            try
            {
                adamUDP.SetTimeout(1000, 1000, 1000);
                Assert.True(adamUDP.Connect(AdamType.Adam6300, "127.0.0.63", ProtocolType.Udp));
                foreach (int iCh in new[] { 1, 2 })
                {
                    // Each page is disposed before the next is made on the same socket.
                    using (Form63XXDICounterSetting form = new Form63XXDICounterSetting(ref status, ref adamUDP, null, iCh, Adam6000Type.Adam6350, 60000, ""))
                    {
                        form.Show();
                        // iCh >= 2 is false for the fixed channel 1 and true for channel 2, so the
                        // apply button must be off for the first page and on for the second.
                        Assert.Equal(iCh >= 2, form.Controls.Find("btnApplyMode", true)[0].Enabled);
                    }
                }
            }
            finally
            {
                adamUDP.Disconnect();
                module.Stop();
            }
        }
    }
}
