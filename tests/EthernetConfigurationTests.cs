/*
 * Starts an EthernetModule on a loopback address for each test and connects the library's
 * AdamSocket to it. It writes settings through Configuration() and checks both what the client
 * reads back and what the module then holds in its Settings and Registers. The module is started
 * before the socket connects, and it is stopped in finally after the socket disconnects, so a
 * failed assert does not leave the address bound for the next test. The watchdog test drives the
 * RS-485 watchdog form the way the main window sets it up: a status bar, a tree, a device list and
 * the connected socket, all passed by reference.
 */
using System.Collections;
using System.Net.Sockets;
using System.Windows.Forms;
using Advantech.Adam;
using Advantech.AdamForm;
using AdamEthernetModule;
using Xunit;

namespace AdamNET.Tests
{
    public class EthernetConfigurationTests
    {
        [Fact]
        public void Adam6000KeepsItsPeerToPeerRecordAndReportsItsModbusPort()
        {
            // Port 1502 rather than the usual Modbus 502 makes the value GetModbusTcpPort returns
            // distinguishable from a default.
            EthernetModule module = EthernetModule.FromArgs(new[] { "--ip", "127.0.0.2", "--type", "6024", "--modbus-port", "1502" });
            module.Start();
            AdamSocket adamUDP = new AdamSocket();
            try
            {
                adamUDP.SetTimeout(1000, 1000, 1000);
                Assert.True(adamUDP.Connect(AdamType.Adam6000, "127.0.0.2", ProtocolType.Udp));
                // FormMain connects to the port the module names
                int iPort;
                Assert.True(adamUDP.Configuration().GetModbusTcpPort(out iPort));
                Assert.Equal(1502, iPort);

                // an analog module's advanced record: channel 1 to channel 2 (sent as 13) of an ADAM-6024 at 10.0.0.7
                Assert.True(adamUDP.Configuration().SetP2P_Config(1, true, 4095, new byte[] { 10, 0, 0, 7 }, 13, (byte)36, new[] { true, false, true }, 300));
                Assert.Equal("1 0FFF 0A000007 0D 24 00000005 012C".Replace(" ", ""), module.Settings["P2" + "01"]);
                bool bEnable;
                int iPeriod, iTarget, iDeviation;
                byte[] byIP;
                byte byModule;
                bool[] bMask;
                Assert.True(adamUDP.Configuration().GetP2P_Config(1, out bEnable, out iPeriod, out byIP, out iTarget, out byModule, out bMask, out iDeviation));
                Assert.True(bEnable);
                Assert.Equal(new object[] { 4095, 13, (byte)36, 300 }, new object[] { iPeriod, iTarget, byModule, iDeviation });
                Assert.Equal(new byte[] { 10, 0, 0, 7 }, byIP);
                // Only the bits that were set come back, so the fourth mask entry reads false.
                Assert.Equal(new[] { true, false, true, false }, new[] { bMask[0], bMask[1], bMask[2], bMask[3] });

                // a record the module never kept (past its 32 channels), or one cut short, is a failure
                Assert.False(adamUDP.Configuration().GetP2P_Config(0x20, out bEnable, out iPeriod, out byIP, out iTarget, out byModule, out bMask));
                // Writing Settings directly places a record under key P2FF without going through
                // SetP2P_Config, so the read at channel 0xFF gets only what the module holds
                // there.
                module.Settings["P2FF"] = "10BB8";
                Assert.False(adamUDP.Configuration().GetP2P_Config(0xFF, out bEnable, out iPeriod, out byIP, out iTarget, out byModule, out bMask));
            }
            finally
            {
                adamUDP.Disconnect();
                module.Stop();
            }
        }

        [Fact]
        public void Apax5070KeepsItsDataStreamInRegisters()
        {
            EthernetModule module = EthernetModule.FromArgs(new[] { "--ip", "127.0.0.46", "--type", "5070" });
            module.Start();
            AdamSocket client = new AdamSocket(AdamType.Apax_5070);
            try
            {
                client.SetTimeout(1000, 1000, 1000);
                Assert.True(client.Connect("127.0.0.46", ProtocolType.Tcp, 502));
                // 1 h 2 min 3.456 s, past one register
                Assert.True(client.Configuration().SetDataStreamingInterval(3723456));
                Assert.True(client.Configuration().SetDataStreamingIP(new[] { "", "192.168.1.20", "", "", "", "", "", "" }));
                Assert.True(client.Configuration().SetDataStreamingMask(new[] { false, true, false, false, false, false, false, false }));

                int iInterval;
                string[] szIPs;
                bool[] bEnables;
                Assert.True(client.Configuration().GetDataStreamingInterval(out iInterval));
                Assert.True(client.Configuration().GetDataStreamingIP(out szIPs));
                Assert.True(client.Configuration().GetDataStreamingMask(out bEnables));
                Assert.Equal(3723456, iInterval);
                Assert.Equal(new[] { "0.0.0.0", "192.168.1.20" }, new[] { szIPs[0], szIPs[1] });
                Assert.Equal(new[] { false, true, false }, new[] { bEnables[0], bEnables[1], bEnables[2] });
                // 60214-60215 hold host 1's address
                Assert.Equal(new ushort[] { 0xC0A8, 0x0114 }, new[] { module.Registers[60213], module.Registers[60214] });
            }
            finally
            {
                client.Disconnect();
                module.Stop();
            }
        }
    
        [Fact]
        public void WatchdogPageShowsTheItemsTheModuleGuards()
        {
            // items 0 and 7 guarded (bits 0 and 7)
            EthernetModule module = EthernetModule.FromArgs(new[] { "--ip", "127.0.0.2", "--type", "5000" });
            module.Start();
            // Set after Start and before the form reads it; "81" is hex for 10000001 in binary.
            module.Settings["WDMK"] = "81";
            AdamSocket adamUDP = new AdamSocket(AdamType.Adam5000TCP);
            StatusBar status = new StatusBar();
            TreeView tree = new TreeView();
            AdamInformation node = new AdamInformation();
            node.DeviceID = new byte[] { 0x50, 0x00 };
            ArrayList adamList = new ArrayList { node };
            FormAdamTCPLocal_RS485_WDT form = new FormAdamTCPLocal_RS485_WDT();
            try
            {
                adamUDP.SetTimeout(1000, 1000, 1000);
                Assert.True(adamUDP.Connect(AdamType.Adam5000TCP, "127.0.0.2", ProtocolType.Udp));
                // The form gets the same connected socket by reference, and the int array gives
                // the same 1000 ms timeouts as SetTimeout.
                form.SetReference(ref status, ref tree, 0, ref adamList, ref adamUDP, new int[] { 1000, 1000, 1000 }, 800, 600, true);
                form.Show();
                form.RefreshRS485WDT();
                bool[] bChecked = new bool[8];
                for (int i = 0; i < 8; i++)
                    bChecked[i] = ((CheckBox)form.Controls.Find("chkboxWDT" + i, true)[0]).Checked;
                Assert.Equal(new[] { true, false, false, false, false, false, false, true }, bChecked);
                // The form writes a failed mask read into the status bar text, so the absence of
                // that text shows the read succeeded.
                Assert.DoesNotContain("GetWDTMask() failed", status.Text);
            }
            finally
            {
                form.Dispose();
                adamUDP.Disconnect();
                module.Stop();
            }
        }
    }
}
