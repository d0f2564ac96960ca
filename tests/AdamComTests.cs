/*
 * Exercises AdamCom's ASCII and Modbus RTU commands over a pseudo-terminal against a serial module
 * at address 3 with checksums on. xUnit builds a new class instance for each test, so every test
 * gets a fresh pty and module, and Dispose stops the module before it releases the pty. Open
 * connects AdamCom on the same port number with checksums enabled, matching the module's
 * --checksum 1. Each test closes the port in finally.
 */
using System;
using System.Diagnostics;
using System.IO;
using Advantech.Adam;
using Advantech.Common;
using AdamSerialModule;
using Xunit;

namespace AdamNET.Tests
{
    public class AdamComTests : IDisposable
    {
        private readonly PtyPair m_pty;
        private readonly SerialModule m_module;

        public AdamComTests()
        {
            // AdamCom is opened on the same number 41 in Open, so the module listens where the
            // tests talk.
            m_pty = new PtyPair(41);
            m_module = SerialModule.FromArgs(new[] {
                "--device", m_pty.Device, "--address", "3", "--name", "4017", "--firmware", "B1.05",
                "--checksum", "1", "--config", "0806C2", "--ai", "0=1.25", "--ai", "1=-0.5", "--ai", "2=9999.9", "--di", "05" });
            m_module.Start();
        }

        public void Dispose()
        {
            m_module.Stop();
            m_pty.Dispose();
        }

        private static AdamCom Open()
        {
            AdamCom adamCom = new AdamCom(41);
            adamCom.Checksum = true;
            adamCom.SetComPortTimeout(100, 500, 0, 500, 0);
            Assert.True(adamCom.OpenComPort());
            return adamCom;
        }

        [Fact]
        public void ReadsTheModuleAndSetsAnOutput()
        {
            AdamCom adamCom = Open();
            try
            {
                string szName, szVer;
                Assert.True(adamCom.Configuration(3).GetModuleName(out szName));
                Assert.True(adamCom.Configuration(3).GetFirmwareVer(out szVer));
                Assert.Equal("4017", szName);
                Assert.Equal("B1.05", szVer);
                Adam4000Config config;
                Assert.True(adamCom.Configuration(3).GetModuleConfig(out config));
                // The config 0806C2 splits into type code 08, baud code 06 and the byte C2, which
                // yields hex format, checksum enabled and integration 1.
                Assert.Equal(new object[] { (byte)3, (byte)8, (byte)6, Adam4000_DataFormat.Hex, Adam_Checksum.Enabled, 1 },
                    new object[] { config.Address, config.TypeCode, config.Baudrate, config.Format, config.Checksum, (int)config.Integration });
                // a burnout return value of Down Scale (Status bit 3) goes out in the byte the module keeps
                config.Status |= 0x08;
                // 0xC2 | 0x08 = 0xCA, so only the last byte of the stored config changes.
                Assert.True(adamCom.Configuration(3).SetModuleConfig(config) && m_module.Config == "0806CA");
                // a 4100 input's integration time (FF bit 7) and high speed (Status bit 5) go out as a page sets them
                config.Integration4100 = (Adam4100_Integration)0;
                config.HighSpeed4100 = Adam4100_HighSpeed.Enable;
                // The config object is reused, so the burnout bit set above stays. Starting from
                // 0xCA, clearing bit 7 (0x80) and setting bit 5 (0x20) gives 0x6A.
                Assert.True(adamCom.Configuration(3).SetModuleConfig(config) && m_module.Config == "08066A");

                float[] fValues;
                Adam4000_ChannelStatus[] status;
                Assert.True(adamCom.AnalogInput(3).GetValues(8, out fValues, out status));
                Assert.Equal(1.25f, fValues[0]);
                Assert.Equal(-0.5f, fValues[1]);
                // Channel 2 was given 9999.9, so its status is checked instead of its value.
                Assert.Equal(Adam4000_ChannelStatus.OverRange, status[2]);

                bool[] bDI, bDO;
                Assert.True(adamCom.DigitalOutput(3).SetValue(1, true));
                Assert.True(adamCom.DigitalInput(3).GetValues(out bDI, out bDO));
                // Only output 1 was set, so output 0 stays off. Inputs 05 set bits 0 and 2.
                Assert.True(bDO[1]);
                Assert.False(bDO[0]);
                Assert.True(bDI[0] && !bDI[1] && bDI[2]);
            }
            finally
            {
                adamCom.CloseComPort();
            }
        }

        [Fact]
        public void ModbusRtuWritesAndReadsARegister()
        {
            AdamCom adamCom = Open();
            try
            {
                Modbus modbus = adamCom.Modbus(3);
                int[] iValues;
                Assert.True(modbus.PresetSingleReg(5, 0x1234));
                Assert.True(modbus.ReadHoldingRegs(5, 1, out iValues));
                Assert.Equal(0x1234, iValues[0]);
                // Modbus address 5 is one-based, so it lands in the module's zero-based
                // Registers[4].
                Assert.Equal(0x1234, m_module.Registers[4]);
                // the stand-in answers function 15 with exception 1
                Assert.False(modbus.ForceMultiCoils(1, new[] { true }));
                // A refused request returns false and leaves a non-zero error in LastError; it
                // does not throw.
                Assert.NotEqual(ErrorCode.Win32_Error_None, modbus.LastError);
            }
            finally
            {
                adamCom.CloseComPort();
            }
        }

        [Fact]
        public void ModuleThatDoesNotAnswerFailsWithinTheTimeout()
        {
            AdamCom adamCom = Open();
            try
            {
                string szName;
                Stopwatch watch = Stopwatch.StartNew();
                // No module answers at address 4, so the call can only end by timeout. With the
                // timeouts Open set, the stopwatch bounds it under 1.5 s.
                Assert.False(adamCom.Configuration(4).GetModuleName(out szName));
                Assert.True(watch.ElapsedMilliseconds < 1500);
            }
            finally
            {
                adamCom.CloseComPort();
            }
        }
    }
}
