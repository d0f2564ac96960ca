/*
 * Drives AdamSocket against an EthernetModule run inside the test process at a loopback address,
 * covering Modbus/TCP reads and writes, UDP configuration queries, device search, an APAX-5070
 * coupler's slot list and a refused connection. Each test starts its module from command-line
 * style arguments and works through one or two sockets. In finally it disconnects the sockets
 * before stopping the module, so no listener outlives its test. The search test also sets
 * ADAM_SEARCH_IP and clears it again, because an environment variable is shared by the whole
 * process.
 */
using System;
using System.Diagnostics;
using System.Net.Sockets;
using Advantech.Adam;
using AdamEthernetModule;
using Xunit;

namespace AdamNET.Tests
{
    public class AdamSocketTests
    {
        private const string DeviceIP = "127.0.0.2";

        private static EthernetModule StartModule()
        {
            // Seeds coils 1 and 3, register 1 and channel 0's range code.
            // ReadsAndWritesTheModuleIo expects coils 1 and 3 back as digital inputs 0 and 2, so
            // four inputs read true, false, true, false.
            EthernetModule module = EthernetModule.FromArgs(new[] {
                "--ip", DeviceIP, "--type", "6017", "--firmware", "A2.03",
                "--coil", "1=1", "--coil", "3=1", "--reg", "1=49152", "--range", "0=0143" });
            module.Start();
            return module;
        }

        [Fact]
        public void ReadsAndWritesTheModuleIo()
        {
            EthernetModule module = StartModule();
            // Two sockets on one module: I/O goes over Modbus/TCP on port 502, while name,
            // firmware and input range go over UDP, whose Connect overload takes the AdamType.
            AdamSocket adamModbus = new AdamSocket();
            AdamSocket adamUDP = new AdamSocket();
            try
            {
                adamModbus.SetTimeout(1000, 1000, 1000);
                Assert.True(adamModbus.Connect(DeviceIP, ProtocolType.Tcp, 502));
                bool[] bDI, bDO;
                Assert.True(adamModbus.DigitalInput().GetValues(0, 4, out bDI));
                Assert.Equal(new[] { true, false, true, false }, bDI);

                Assert.True(adamModbus.DigitalOutput().SetValue(0, 1, true));
                Assert.True(adamModbus.DigitalOutput().GetValues(0, 2, out bDO));
                Assert.Equal(new[] { false, true }, bDO);
                // Channels 0 and 1 read back false and true, and the module's own coil 17 holds
                // the write, so output channel 1 lands there.
                Assert.True(module.Coils[17]);

                adamUDP.SetTimeout(1000, 1000, 1000);
                Assert.True(adamUDP.Connect(AdamType.Adam6000, DeviceIP, ProtocolType.Udp));
                string szName, szVer;
                Assert.True(adamUDP.Configuration().GetModuleName(out szName));
                Assert.True(adamUDP.Configuration().GetFirmwareVer(out szVer));
                Assert.Equal("6017", szName);
                Assert.Equal("A2.03", szVer);

                ushort usRange;
                ushort[] usValues;
                Assert.True(adamUDP.AnalogInput().GetInputRange(0, out usRange));
                // The range comes over UDP and the raw value over Modbus, and GetScaledValue
                // combines the two into volts.
                Assert.True(adamModbus.AnalogInput().GetValues(0, 1, out usValues));
                // +/- 10 V: three quarters of the full scale is 5 V
                Assert.Equal(0x0143, usRange);
                Assert.InRange(AnalogInput.GetScaledValue(usRange, usValues[0]), 4.99f, 5.01f);
            }
            finally
            {
                // Both sockets are disconnected before the module stops, whichever assertion
                // failed first.
                adamModbus.Disconnect();
                adamUDP.Disconnect();
                module.Stop();
            }
        }

        [Fact]
        public void SearchFindsTheModule()
        {
            EthernetModule module = StartModule();
            // Set before the search and cleared in finally, since every test in the process would
            // otherwise see it.
            Environment.SetEnvironmentVariable("ADAM_SEARCH_IP", DeviceIP);
            try
            {
                System.Collections.ArrayList adamList;
                // Broadcasts the search and waits 1500 ms. Assert.Single then requires exactly one
                // answer, the module started above.
                Assert.True(AdamSocket.GetAdamDeviceList("255.255.255.255", 1500, out adamList));
                AdamInformation adamInfo = Assert.Single(adamList.ToArray()) as AdamInformation;
                Assert.Equal(new byte[] { 127, 0, 0, 2 }, adamInfo.IP);
                // The type 6017 given on the command line comes back as the two bytes 0x60, 0x17.
                Assert.Equal(new byte[] { 0x60, 0x17 }, adamInfo.DeviceID);
                Assert.Equal(module.Mac, adamInfo.Mac);
                Assert.Equal("ADAM6017", adamInfo.DeviceName);

                adamInfo.Description = "Line 2";
                // Writes only the description field back, with a 500 ms wait. The module's own
                // Description must then hold the new text.
                Assert.True(AdamSocket.SetAdamInformation(AdamInfoType.Description, 500, adamInfo));
                Assert.Equal("Line 2", module.Description);
            }
            finally
            {
                Environment.SetEnvironmentVariable("ADAM_SEARCH_IP", null);
                module.Stop();
            }
        }

        // An APAX-5070 coupler: the slots in use (mask in 20001-20002) and a slot's
        // configuration block from its 1800-register block.
        [Fact]
        public void ApaxCouplerListsItsSlotsAndTheirConfiguration()
        {
            // an address of its own: Mono binds the stand-ins' ports shared, so a module another
            // test run starts on the same address could take the requests
            const string szApaxIP = "127.0.0.45";
            // Slot mask register 20002 = 2 is binary 10, so only bit 1 is set: slot 1 is in use
            // and slots 0 and 2 come back null. Register 1802 = 261 is 0x0105, the packet version
            // expected from slot 1's configuration, and 1809 = 8 its channel total.
            EthernetModule module = EthernetModule.FromArgs(new[] { "--ip", szApaxIP, "--type", "5070",
                "--reg", "20002=2", "--reg", "1802=261", "--reg", "1807=22016", "--reg", "1808=20503", "--reg", "1809=8" });
            module.Start();
            AdamSocket adamModbus = new AdamSocket(AdamType.Apax5070);
            try
            {
                adamModbus.SetTimeout(1000, 1000, 1000);
                Assert.True(adamModbus.Connect(szApaxIP, ProtocolType.Tcp, 502));
                string[] szSlots;
                // The slot list is asked for only after RefreshIOInfo has succeeded on the
                // connected coupler.
                Assert.True(adamModbus.RefreshIOInfo());
                Assert.True(adamModbus.Configuration().GetSlotInfo(out szSlots));
                // One entry for every possible slot, APAX_MaxSlot in all, with null where a slot
                // is empty.
                Assert.Equal(AdamControl.APAX_MaxSlot, szSlots.Length);
                Assert.Null(szSlots[0]);
                Assert.Equal("5017V", szSlots[1]);
                Assert.Null(szSlots[2]);

                Apax5000Config config;
                Assert.True(adamModbus.Configuration().GetModuleConfig(1, out config));
                Assert.Equal(0x0105, config.wPktVer);
                Assert.Equal(8, config.byChTotal);
            }
            finally
            {
                adamModbus.Disconnect();
                module.Stop();
            }
        }

        [Fact]
        public void RefusedConnectionFailsWithinTheTimeout()
        {
            AdamSocket adamModbus = new AdamSocket();
            adamModbus.SetTimeout(1000, 1000, 1000);
            // Times only the Connect call, whose timeouts were just set to 1000 ms.
            Stopwatch watch = Stopwatch.StartNew();
            // no module answers on this address
            Assert.False(adamModbus.Connect("127.0.0.9", ProtocolType.Tcp, 502));
            // The bound leaves 500 ms over the connect timeout, and a failed Connect must leave
            // Connected false.
            Assert.True(watch.ElapsedMilliseconds < 1500);
            Assert.False(adamModbus.Connected);
        }
    }
}
