using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Advantech.Adam;
using AdamSerialModule;
using Xunit;

namespace AdamNET.Tests
{
    // The per-channel settings of the serial analog input pages, through the serial module
    // stand-in, which keeps them as it is given them.
    public class AnalogInputSerialTests : IDisposable
    {
        private readonly string m_dir = Path.Combine(Path.GetTempPath(), "adam" + Guid.NewGuid().ToString("N"));
        private readonly Process m_socat;
        private readonly SerialModule m_module;
        private readonly AdamCom m_adamCom = new AdamCom(43);

        public AnalogInputSerialTests()
        {
            Directory.CreateDirectory(m_dir);
            m_socat = Process.Start(new ProcessStartInfo("socat",
                "pty,raw,echo=0,link=" + m_dir + "/a pty,raw,echo=0,link=" + m_dir + "/b") { UseShellExecute = false });
            for (int i = 0; i < 50 && !File.Exists(m_dir + "/b"); i++)
                Thread.Sleep(100);
            Environment.SetEnvironmentVariable("ADAM_COM43", m_dir + "/a");
            m_module = SerialModule.FromArgs(new[] { "--device", m_dir + "/b", "--address", "2", "--name", "4118",
                "--setting", "$9C0=+00.000", "--setting", "$9C1=+00.000", "--setting", "$AE=000",
                "--setting", "@RD0007=3-01.25000000010", "--setting", "$S39=+01.500-00.250" });
            m_module.Start();
            m_adamCom.SetComPortTimeout(100, 500, 0, 500, 0);
            Assert.True(m_adamCom.OpenComPort());
        }

        public void Dispose()
        {
            m_adamCom.CloseComPort();
            m_module.Stop();
            m_socat.Kill();
            m_socat.WaitForExit();
            Environment.SetEnvironmentVariable("ADAM_COM43", null);
        }

        [Fact]
        public void CjcOffsetsAndSoftFilterGoToTheirChannels()
        {
            AnalogInput ai = m_adamCom.AnalogInput(2);
            float fOffset;
            Assert.True(ai.SetCJCOffset(new[] { 1.5f, -0.25f }));
            Assert.True(ai.GetCJCOffset(1, out fOffset));
            Assert.Equal(-0.25f, fOffset);
            Assert.True(ai.ClearCjcOffset(new[] { true, false }));
            Assert.Equal("+00.000", m_module.Settings["$9C0"]);
            Assert.Equal("-00.250", m_module.Settings["$9C1"]);

            float[] fOffsets;
            Assert.True(ai.GetCJCOffset(3, out fOffsets));
            Assert.Equal(new[] { 1.5f, -0.25f }, fOffsets);

            bool[] bEnabled;
            int iRate;
            Assert.True(ai.SetAutoFilterEnabled(new[] { true, false, true, false, false, false, false, true }, 3));
            Assert.True(ai.GetAutoFilterEnabled(8, out bEnabled, out iRate));
            Assert.Equal(new[] { true, false, true, false, false, false, false, true }, bEnabled);
            Assert.Equal(3, iRate);
        }

        [Fact]
        public void MemoryRecordGivesChannelValueAndTime()
        {
            int iChannel;
            float fValue;
            long lTime;
            Assert.True(m_adamCom.AnalogInput(2).GetMemRecordData(7, out iChannel, out fValue, out lTime));
            Assert.Equal(new object[] { 3, -1.25f, 16L }, new object[] { iChannel, fValue, lTime });
            Assert.False(m_adamCom.AnalogInput(2).GetMemRecordData(8, out iChannel, out fValue, out lTime));
        }
    }
}
