/*
 * Runs AdamCom against a SerialModule that serves one end of a PtyPair at address 2, seeded with
 * setting strings, and checks analog input calls and an alarm page through it. xUnit builds a new
 * instance for each test, so every test gets its own pair, module and open port. Dispose closes
 * them in the reverse order. Tests read back either through AdamCom or straight from the module's
 * Settings.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Advantech.Adam;
using Advantech.AdamForm;
using AdamSerialModule;
using Xunit;

namespace AdamNET.Tests
{
    // The per-channel settings of the serial analog input pages, through the serial module
    // stand-in, which keeps them as it is given them.
    public class AnalogInputSerialTests : IDisposable
    {
        private readonly PtyPair m_pty;
        private readonly SerialModule m_module;
        /// <summary>
        /// Built with the same 43 as the pair, and opened in the constructor only once the module
        /// is running.
        /// </summary>
        private readonly AdamCom m_adamCom = new AdamCom(43);

        public AnalogInputSerialTests()
        {
            m_pty = new PtyPair(43);
            m_module = SerialModule.FromArgs(new[] { "--device", m_pty.Device, "--address", "2", "--name", "4118",
                "--setting", "$9C0=+00.000", "--setting", "$9C1=+00.000", "--setting", "$AE=000",
                "--setting", "$S39=+01.500-00.250", "--setting", "$S16=FF", "--setting", "$S12=0800", "--setting", "$S18C2=S1C2R08",
                "--setting", "#S1C2=+02.500", "--setting", "@S1C2AH=1", "--setting", "@S1C2RH=+05.000",
                "--setting", "@S1C2RS=10", "--setting", "@S1C2MH=0203", "--setting", "$I=5051,5017,,5000AI" });
            m_module.Start();
            // Timeouts are set before the port is opened.
            m_adamCom.SetComPortTimeout(100, 500, 0, 500, 0);
            Assert.True(m_adamCom.OpenComPort());
        }

        public void Dispose()
        {
            // Closes the port before the module stops and the pair goes away.
            m_adamCom.CloseComPort();
            m_module.Stop();
            m_pty.Dispose();
        }

        [Fact]
        public void CjcOffsetsAndSoftFilterGoToTheirChannels()
        {
            AnalogInput ai = m_adamCom.AnalogInput(2);
            float fOffset;
            Assert.True(ai.SetCJCOffset(new[] { 1.5f, -0.25f }));
            Assert.True(ai.GetCJCOffset(1, out fOffset));
            Assert.Equal(-0.25f, fOffset);
            // Only channel 0 is cleared: $9C0 is reset and $9C1 keeps -00.250.
            Assert.True(ai.ClearCjcOffset(new[] { true, false }));
            Assert.Equal("+00.000", m_module.Settings["$9C0"]);
            Assert.Equal("-00.250", m_module.Settings["$9C1"]);

            float[] fOffsets;
            Assert.True(ai.GetCJCOffset(3, out fOffsets));
            Assert.Equal(new[] { 1.5f, -0.25f }, fOffsets);

            bool[] bEnabled;
            int iRate;
            // Eight flags, one per channel, and rate 3 must read back unchanged.
            Assert.True(ai.SetAutoFilterEnabled(new[] { true, false, true, false, false, false, false, true }, 3));
            Assert.True(ai.GetAutoFilterEnabled(8, out bEnabled, out iRate));
            Assert.Equal(new[] { true, false, true, false, false, false, false, true }, bEnabled);
            Assert.Equal(3, iRate);
        }

        [Fact]
        public void Adam5000SlotsAndTheAlarmPageOfASlotChannel()
        {
            string[] szSlots;
            Assert.True(m_adamCom.Configuration(2).GetSlotInfo(out szSlots));
            Assert.Equal(new[] { "5051", "5017", "", "5000AI" }, szSlots);
            Assert.True(m_adamCom.AnalogInput(2).SetZeroCalibration(1));
            StatusStrip status = AdamTCPLocalPageTests.MainStatus();
            // A local copy, because the form takes the AdamCom by ref, and a readonly field cannot
            // be passed that way outside a constructor.
            AdamCom adamCom = m_adamCom;
            using (FormAlarmSetting form = new FormAlarmSetting(ref status, ref adamCom, 2, 1, 2, Adam5000Type.Adam5017, 1000))
            {
                form.Show();
                // DoEvents lets the shown form handle its pending messages before its controls are
                // read.
                Application.DoEvents();
                Func<string, string> text = n => form.Controls.Find(n, true)[0].Text;
                // An empty status item 2 means the page reported no failure while loading.
                Assert.Equal("", status.Items[2].Text);
                Assert.Equal("2.500 V", text("txtInputValue"));
                Assert.Equal("5", text("txtHighLimit"));
                Assert.Equal("Latching", text("cbxHighMode"));
                Assert.Equal(new[] { "2", "3" }, new[] { text("cbxHighSlot"), text("cbxHighChannel") });
            }
        }
    }
}
