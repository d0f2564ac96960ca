/*
 * Runs an emulated Ethernet I/O module on a loopback address and drives its configuration through
 * an AdamSocket client, writing settings and reading them back. Each test starts the module before
 * connecting. In finally, each test disconnects the client before stopping the module. Both tests
 * use the same device address, and each stops its own module when it ends.
 */
using System.Linq;
using System.Net.Sockets;
using Advantech.Adam;
using AdamEthernetModule;
using Xunit;

namespace AdamNET.Tests
{
    public class ConfigurationSettingTests
    {
        private const string DeviceIP = "127.0.0.71";

        /// <summary>
        /// Parses command-line style arguments into a module of the given type and starts it
        /// listening. The caller owns the module and must Stop it.
        /// </summary>
        private static EthernetModule StartModule()
        {
            EthernetModule module = EthernetModule.FromArgs(new[] { "--ip", DeviceIP, "--type", "6050" });
            module.Start();
            return module;
        }

        [Fact]
        public void AccessControlListKeepsItsMethodAndEntries()
        {
            EthernetModule module = StartModule();
            AdamSocket adamUDP = new AdamSocket();
            try
            {
                adamUDP.SetTimeout(1000, 1000, 1000);
                // Access-control settings go over UDP here, and the device type is given to
                // Connect rather than to the constructor.
                Assert.True(adamUDP.Connect(AdamType.Adam6000, DeviceIP, ProtocolType.Udp));
                Configuration cfg = adamUDP.Configuration();
                byte[] byMac = { 0x00, 0xD0, 0xC9, 0x12, 0x34, 0x56 };
                bool bEnable, bInForce;
                int iMethod;
                byte[] byData;
                // Index 0xFF addresses no entry, as the note below says, so this call only sets
                // method 1 and carries no data.
                Assert.True(cfg.SetAccessControl_Config(0xFF, false, 1, null));
                // Entry 2 is enabled under method 1 with the six bytes. The read-back must return
                // the same flag, method and bytes.
                Assert.True(cfg.SetAccessControl_Config(2, true, 1, byMac));
                Assert.True(cfg.GetAccessControl_Config(2, out bEnable, out iMethod, out byData));
                Assert.True(bEnable);
                Assert.Equal(1, iMethod);
                Assert.Equal(byMac, byData);
                // With an enabled entry stored, the device reports access control as in force.
                Assert.True(cfg.VerifyAccessControl(out bInForce));
                Assert.True(bInForce);

                // the IP method gives the entry's six bytes as the page reads them; index 0xFF leaves the entries
                Assert.True(cfg.SetAccessControl_Config(0xFF, false, 0, null));
                // Entry 2 is read again after only the method changed. The method it reports
                // follows the one just set, while its stored bytes are kept.
                Assert.True(cfg.GetAccessControl_Config(2, out bEnable, out iMethod, out byData));
                Assert.Equal(0, iMethod);
                Assert.Equal(byMac, byData);
            }
            finally
            {
                // The client is disconnected first and the module stopped last, even when an
                // assertion fails.
                adamUDP.Disconnect();
                module.Stop();
            }
        }

        [Fact]
        public void Apax5070AlarmTableReadsBackAsWritten()
        {
            EthernetModule module = StartModule();
            AdamSocket client = new AdamSocket(AdamType.Apax_5070);
            try
            {
                client.SetTimeout(1000, 1000, 1000);
                // This client is created for its device type, then connects over TCP on port 502.
                Assert.True(client.Connect(DeviceIP, ProtocolType.Tcp, 502));
                // Sixteen alarm rows are written, each column a different function of the row
                // index, so a swapped or shifted column fails. For example, row 5 writes enable
                // false (5 % 3 is 2), high true (5 is odd), slot 2, channel 5, limit 5000, target
                // slot 5, target channel 10 and target value 65530.
                int[] iIdx = Enumerable.Range(0, 16).ToArray();
                bool[] bEnable = iIdx.Select(i => i % 3 == 0).ToArray();
                bool[] bHigh = iIdx.Select(i => i % 2 == 1).ToArray();
                Assert.True(client.Configuration().SetAlarmInfoSetting(bEnable, bHigh, iIdx.Select(i => i / 2).ToArray(), iIdx,
                    iIdx.Select(i => 1000 * i).ToArray(), iIdx.Select(i => 7 - i / 2).ToArray(), iIdx.Select(i => 15 - i).ToArray(), iIdx.Select(i => 65535 - i).ToArray()));

                bool[] bEnable2, bHigh2;
                int[] iSlot, iCh, iLimit, iTargetSlot, iTargetCh, iTargetValue;
                Assert.True(client.Configuration().GetAlarmInfoSetting(out bEnable2, out bHigh2, out iSlot, out iCh,
                    out iLimit, out iTargetSlot, out iTargetCh, out iTargetValue));
                // Each column read back is compared element by element with the same expression
                // used to write it, so the row order must be kept.
                Assert.Equal(bEnable, bEnable2);
                Assert.Equal(bHigh, bHigh2);
                Assert.Equal(iIdx.Select(i => i / 2), iSlot);
                Assert.Equal(iIdx, iCh);
                Assert.Equal(iIdx.Select(i => 1000 * i), iLimit);
                Assert.Equal(iIdx.Select(i => 7 - i / 2), iTargetSlot);
                Assert.Equal(iIdx.Select(i => 15 - i), iTargetCh);
                Assert.Equal(iIdx.Select(i => 65535 - i), iTargetValue);
            }
            finally
            {
                client.Disconnect();
                module.Stop();
            }
        }
    }
}
