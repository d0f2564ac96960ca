/*
 * Drives AdamForm's serial module pages against an in-process serial module that answers at
 * address 2 on a pseudo-terminal reached as port 42. Each test seeds the module, either its
 * holding registers for the Modbus pages or its ASCII settings keyed by command string, and opens
 * an AdamCom on port 42 with short timeouts. It then builds a page or dialog and fires its private
 * handlers (timer ticks, button clicks, Enter key presses) through reflection. Finally it checks
 * both the page's text and what the module now holds. xUnit builds a new instance for each test,
 * so every test gets a fresh terminal and module, and each test closes its own port in a finally
 * block.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Advantech.Adam;
using Advantech.AdamForm;
using AdamSerialModule;
using Xunit;

namespace AdamNET.Tests
{
    /// <summary>The serial module pages of AdamForm against the serial module stand-in on a pseudo-terminal.</summary>
    public class AdamFormSerialPageTests : IDisposable
    {
        /// <summary>
        /// Pseudo-terminal pair numbered 42; the module is given the pair's Device path while the
        /// tests open port 42, so both ends meet here.
        /// </summary>
        private readonly PtyPair m_pty;
        /// <summary>
        /// Module answering at address 2 under the name 4022T; tests write its Registers, Settings,
        /// DigitalInputs, DigitalOutputs and Address directly and read them back to see what a page
        /// wrote.
        /// </summary>
        private readonly SerialModule m_module;

        /// <summary>
        /// The module is started before any test body runs, so each test can open port 42 straight
        /// away; it stays running until Dispose.
        /// </summary>
        public AdamFormSerialPageTests()
        {
            m_pty = new PtyPair(42);
            m_module = SerialModule.FromArgs(new[] { "--device", m_pty.Device, "--address", "2", "--name", "4022T" });
            m_module.Start();
        }

        /// <summary>
        /// Tears down in the reverse order of the constructor: the module is stopped first, then
        /// the terminal pair it was using is released.
        /// </summary>
        public void Dispose()
        {
            m_module.Stop();
            m_pty.Dispose();
        }

        /// <summary>
        /// Stores a float as two 16-bit registers, high word first: 12.5f has the bits 0x41480000,
        /// so Registers[72] = 0x4148 and Registers[73] = 0x0000.
        /// </summary>
        private void SetFloatRegs(int i_iIndex, float i_fValue)
        {
            uint uiBits = BitConverter.ToUInt32(BitConverter.GetBytes(i_fValue), 0);
            m_module.Registers[i_iIndex] = (ushort)(uiBits >> 16);
            m_module.Registers[i_iIndex + 1] = (ushort)uiBits;
        }

        /// <summary>
        /// Inverse of SetFloatRegs: the register at i_iIndex becomes the upper 16 bits; 0x41A0 and
        /// 0x0000 give 20f.
        /// </summary>
        private float GetFloatRegs(int i_iIndex)
        {
            uint uiBits = ((uint)m_module.Registers[i_iIndex] << 16) | m_module.Registers[i_iIndex + 1];
            return BitConverter.ToSingle(BitConverter.GetBytes(uiBits), 0);
        }

        [Fact]
        public void PidSettingPageShowsTheLoopsPvRangeAndWritesANewHighEnd()
        {
            // loop 0's PV high and low (parameters 36 and 37) lie in registers 40073.. and 40075..
            SetFloatRegs(72, 12.5f);
            SetFloatRegs(74, -2f);
            AdamCom adamCom = new AdamCom(42);
            adamCom.SetComPortTimeout(100, 500, 0, 500, 0);
            Assert.True(adamCom.OpenComPort());
            System.Windows.Forms.Timer timer1 = new System.Windows.Forms.Timer();
            try
            {
                // as the Modbus 4022T page does before it opens the setting dialog
                Assert.True(adamCom.Pid(2).ModbusRefreshBuffer(PID_Loop.Loop_0));
                // The dialog takes the timer and port by ref and is given address 2 and loop 0,
                // the loop whose buffer was just refreshed above.
                using (FormAdam4022TSet form = new FormAdam4022TSet(ref timer1, ref adamCom, 1, 2, PID_Loop.Loop_0))
                {
                    form.Show();
                    // Pumps queued messages so that anything the form posted while showing has run
                    // before the text boxes are read.
                    Application.DoEvents();
                    TextBox txtHigh = (TextBox)form.Controls.Find("txtPV0High", true)[0];
                    // The dialog formats each value with three decimals, so 12.5 reads as
                    // "12.500".
                    Assert.Equal("12.500", txtHigh.Text);
                    Assert.Equal("-2.000", form.Controls.Find("txtPV0Low", true)[0].Text);

                    txtHigh.Text = "20";
                    // OnKeyPress is protected, so it is invoked by reflection to raise the box's
                    // KeyPress event with Enter as if typed; the handler writes the value to the
                    // module.
                    typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance)
                        .Invoke(txtHigh, new object[] { new KeyPressEventArgs('\r') });
                    // The new high end reached registers 72 and 73, and the box shows it back
                    // reformatted to three decimals.
                    Assert.Equal(20f, GetFloatRegs(72));
                    Assert.Equal("20.000", txtHigh.Text);
                }
            }
            finally
            {
                adamCom.CloseComPort();
            }
        }

        // The ADAM-4022T page's PID tab reads both loops from the module and its poll shows the
        // loop's set point, PV, MV (percent of the output's 4~20) and control mode.
        [Fact]
        public void Adam4022TPidTabShowsTheLoopsTheModuleHolds()
        {
            // Gives a float's bit pattern as eight upper-case hex digits, the form these settings
            // hold; 42.5f gives "422A0000".
            Func<float, string> bits = f => BitConverter.ToUInt32(BitConverter.GetBytes(f), 0).ToString("X08");
            m_module.Settings["$PR00A"] = bits(42.5f);
            m_module.Settings["$PR012"] = bits(33f);
            m_module.Settings["$PR014"] = bits(8f);
            // The digit after "$PR" selects the loop: loop 0 gets set point 42.5, PV 33, output 8
            // and mode value 2, shown as Manual, while loop 1 gets only a set point of 61 and
            // shows Auto.
            m_module.Settings["$PR000"] = "00000002";
            m_module.Settings["$PR10A"] = bits(61f);
            AdamCom adamCom = new AdamCom(42);
            adamCom.SetComPortTimeout(100, 500, 0, 500, 0);
            Assert.True(adamCom.OpenComPort());
            StatusStrip status = AdamTCPLocalPageTests.MainStatus();
            TreeView tree = new TreeView();
            try
            {
                using (FormAdam4022T form = new FormAdam4022T(ref status, ref tree, ref adamCom, 2, Adam4000Type.Adam4022T, 60000))
                {
                    form.Show();
                    ((TabControl)form.Controls.Find("tabControlChannel", true)[0]).SelectedIndex = 3;
                    // The private poll handler is called directly, so exactly one poll happens at
                    // a known point.
                    MethodInfo tick = typeof(FormAdam4022T).GetMethod("timer1_Tick", BindingFlags.NonPublic | BindingFlags.Instance);
                    tick.Invoke(form, new object[] { null, EventArgs.Empty });
                    Func<string, string> text = name => form.Controls.Find(name, true)[0].Text;
                    // MV as percent of the 4~20 output: (8 - 4) / 16 * 100 = 25, so "25.000".
                    Assert.Equal(new[] { "42.500", "33.000", "25.000", "Manual" }, new[] { text("txtSV"), text("txtPV"), text("txtMV"), text("cbxControl") });
                    ((ComboBox)form.Controls.Find("cbxLoop", true)[0]).SelectedIndex = 1;
                    tick.Invoke(form, new object[] { null, EventArgs.Empty });
                    // With loop 1 selected, the same poll shows 61 from "$PR10A" and Auto, since
                    // "$PR100" was never set.
                    Assert.Equal(new[] { "61.000", "Auto" }, new[] { text("txtSV"), text("cbxControl") });
                    // Tuning opens on the loop and leaves its set point, off the slider's steps, as it is
                    System.Windows.Forms.Timer close = new System.Windows.Forms.Timer { Interval = 1000 };
                    close.Tick += (s, e) => { foreach (Form f in Application.OpenForms.OfType<FormAdam4022TTune>().ToArray()) f.Close(); };
                    close.Start();
                    typeof(FormAdam4022T).GetMethod("btnTuning_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
                    close.Dispose();
                    // Comparing the hex strings checks the set point's exact bits, so even a small
                    // rounding by the window would fail the test.
                    Assert.Equal(bits(61f), m_module.Settings["$PR10A"]);
                    // the loop's Setting dialog shows its PV range (12, 13) and SV limits (76, 77)
                    System.Windows.Forms.Timer timer1 = new System.Windows.Forms.Timer();
                    // None of these four values were seeded, so the dialog shows the module's own
                    // values for loop 1's PV range and SV limits.
                    using (FormAdam4022TSet set = new FormAdam4022TSet(ref timer1, ref adamCom, 0, 2, PID_Loop.Loop_1))
                    {
                        set.Show();
                        Assert.Equal(new[] { "150.000", "-50.000", "100.000", "0.000" }, new[] { "txtPV0High", "txtPV0Low", "txtSV0High", "txtSV0Low" }.Select(name => set.Controls.Find(name, true)[0].Text));
                    }
                }
            }
            finally
            {
                adamCom.CloseComPort();
            }
        }

        // Over Modbus the Tune window opened from the 4022T Modbus page's PID tab sets the loop's
        // set point (SET_POINT, 40053) that the page shows.
        [Fact]
        public void Adam4022TModbusTuneSetsTheSetPointThePageShows()
        {
            // SV_HI_LIM, HI_SCALE, HI_ANGLE and LO_ANGLE, CURRENT_OP, SET_POINT, PID00_SVH
            foreach (int[] wv in new[] { new[] { 34, 100 }, new[] { 38, 100 }, new[] { 42, 20 }, new[] { 44, 4 }, new[] { 56, 12 }, new[] { 52, 47 }, new[] { 76, 100 } })
                SetFloatRegs(wv[0], wv[1]);
            // The register pairs seeded above place the set point of 47 at register 52; the test
            // later expects 55 there.
            AdamCom adamCom = new AdamCom(42);
            adamCom.SetComPortTimeout(100, 500, 0, 500, 0);
            Assert.True(adamCom.OpenComPort());
            StatusStrip status = AdamTCPLocalPageTests.MainStatus();
            TreeView tree = new TreeView();
            try
            {
                using (FormAdam4022TMod form = new FormAdam4022TMod(ref status, ref tree, ref adamCom, 2, Adam4000Type.Adam4022T, 9600, 60000))
                {
                    form.Show();
                    ((TabControl)form.Controls.Find("tabControlChannel", true)[0]).SelectedIndex = 3;
                    // The tick stops itself before doing any work, so the set point is typed and
                    // Entered only once, into the first visible Tune window.
                    System.Windows.Forms.Timer set = new System.Windows.Forms.Timer { Interval = 300 };
                    set.Tick += (s, e) =>
                    {
                        // the window reads its loop before it shows; until then the tick waits
                        Form tune = Application.OpenForms.OfType<FormAdam4022TTune>().FirstOrDefault(f => f.Visible);
                        if (tune == null)
                            return;
                        set.Stop();
                        Control txtSV = tune.Controls.Find("txtSV", true)[0];
                        txtSV.Text = "55";
                        typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(txtSV, new object[] { new KeyPressEventArgs('\r') });
                        tune.Close();
                    };
                    set.Start();
                    // This call blocks until the tick above closes the window, so the assertions
                    // below run only after the new set point was written.
                    typeof(FormAdam4022TMod).GetMethod("btnTuning_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
                    set.Dispose();
                    Assert.Equal(55f, GetFloatRegs(52));
                    // The page shows 55 as soon as the click returns, without another poll of its
                    // own.
                    Assert.Equal("55.000", form.Controls.Find("txtSV", true)[0].Text);
                }
            }
            finally
            {
                adamCom.CloseComPort();
            }
        }

        // A PV under the graph low (0, the SV low limit) but above PV_LO_LIM (-50) moves the low
        // to PV - 1, as a PV over the graph high moves the high to PV + 1.
        [Fact]
        public void Adam4022TModbusPidPollMovesTheGraphLowJustBelowAFallenPv()
        {
            // Register 46 holds the PV of -10: it is under the graph low of 0 but above -50, so
            // the poll should set the low to -10 - 1 = -11.
            SetFloatRegs(46, -10f);
            AdamCom adamCom = new AdamCom(42);
            adamCom.SetComPortTimeout(100, 500, 0, 500, 0);
            Assert.True(adamCom.OpenComPort());
            StatusStrip status = AdamTCPLocalPageTests.MainStatus();
            TreeView tree = new TreeView();
            try
            {
                using (FormAdam4022TMod form = new FormAdam4022TMod(ref status, ref tree, ref adamCom, 2, Adam4000Type.Adam4022T, 9600, 60000))
                {
                    form.Show();
                    ((TabControl)form.Controls.Find("tabControlChannel", true)[0]).SelectedIndex = 3;
                    typeof(FormAdam4022TMod).GetMethod("timer1_Tick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
                    Assert.Equal("-11.000", form.Controls.Find("txtGraphLow", true)[0].Text);
                }
            }
            finally
            {
                adamCom.CloseComPort();
            }
        }

        // A PV past the graph range (160 over the PV range's 150, where the page's band stops
        // widening) fills the Tune window's PV bar.
        [Fact]
        public void Adam4022TTuneShowsAPvOverTheGraphRangeAtTheBarsEnd()
        {
            // Loop 0's PV, read from "$PR012" as in the test above, becomes 160.
            m_module.Settings["$PR012"] = BitConverter.ToUInt32(BitConverter.GetBytes(160f), 0).ToString("X08");
            AdamCom adamCom = new AdamCom(42);
            adamCom.SetComPortTimeout(100, 500, 0, 500, 0);
            Assert.True(adamCom.OpenComPort());
            // The graph bands the window gets by ref, one entry per loop; pv1High is 150, so the
            // PV of 160 lies past it.
            float[] pv1High = { 150, 150 }, pv1Low = { 0, 0 }, pv2High = { 100, 100 }, pv2Low = { 0, 0 };
            int iTrack = 0;
            System.Windows.Forms.Timer timer1 = new System.Windows.Forms.Timer();
            try
            {
                // The loop's buffer is refreshed over the ASCII protocol before the window is
                // built from it.
                Assert.True(adamCom.Pid(2).AsciiRefreshBuffer(PID_Loop.Loop_0));
                using (FormAdam4022TTune tune = new FormAdam4022TTune(ref iTrack, ref pv1High, ref pv1Low, ref pv2High, ref pv2Low, ref timer1, ref adamCom, 0, 2, PID_Loop.Loop_0))
                {
                    tune.Show();
                    typeof(FormAdam4022TTune).GetMethod("timer1_Tick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(tune, new object[] { null, EventArgs.Empty });
                    // Value 100 is the bar's end: a PV past the band shows as a full bar.
                    Assert.Equal(100, ((ProgressBar)tune.Controls.Find("progressBarPV", true)[0]).Value);
                }
            }
            finally
            {
                adamCom.CloseComPort();
            }
        }

        // The PID tab's first read finds no module (another address); a later poll that reads the
        // loop counts as a failure, the bands not yet read, where it threw NullReferenceException.
        [Fact]
        public void Adam4022TPidPollAfterAFailedFirstReadCountsAFailure()
        {
            AdamCom adamCom = new AdamCom(42);
            adamCom.SetComPortTimeout(100, 500, 0, 500, 0);
            Assert.True(adamCom.OpenComPort());
            StatusStrip status = AdamTCPLocalPageTests.MainStatus();
            TreeView tree = new TreeView();
            try
            {
                using (FormAdam4022T form = new FormAdam4022T(ref status, ref tree, ref adamCom, 2, Adam4000Type.Adam4022T, 60000))
                {
                    form.Show();
                    // While the tab is selected the module answers at address 3, so the tab's
                    // first read of address 2 gets no reply; the module moves back before the
                    // poll.
                    m_module.Address = 3;
                    ((TabControl)form.Controls.Find("tabControlChannel", true)[0]).SelectedIndex = 3;
                    m_module.Address = 2;
                    typeof(FormAdam4022T).GetMethod("timer1_Tick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
                    // The poll's read now succeeds, yet the bands were never read, so the page
                    // must count one failure in status item 1.
                    Assert.EndsWith("1 failures...", status.Items[1].Text);
                }
            }
            finally
            {
                adamCom.CloseComPort();
            }
        }

        // Enter on a set point that is no number ("1-2") keeps the loop's set point and polls
        // again, where it threw FormatException with the timer stopped.
        [Fact]
        public void Adam4022TPidSetPointThatIsNoNumberKeepsTheSetPoint()
        {
            // Kept to check that the module's set point bits stay unchanged.
            string szSV = BitConverter.ToUInt32(BitConverter.GetBytes(42.5f), 0).ToString("X08");
            m_module.Settings["$PR00A"] = szSV;
            AdamCom adamCom = new AdamCom(42);
            adamCom.SetComPortTimeout(100, 500, 0, 500, 0);
            Assert.True(adamCom.OpenComPort());
            StatusStrip status = AdamTCPLocalPageTests.MainStatus();
            TreeView tree = new TreeView();
            try
            {
                using (FormAdam4022T form = new FormAdam4022T(ref status, ref tree, ref adamCom, 2, Adam4000Type.Adam4022T, 60000))
                {
                    form.Show();
                    ((TabControl)form.Controls.Find("tabControlChannel", true)[0]).SelectedIndex = 3;
                    Control txtSV = form.Controls.Find("txtSV", true)[0];
                    // "1-2" is made only of characters a number may contain, yet it does not parse
                    // as one.
                    txtSV.Text = "1-2";
                    typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(txtSV, new object[] { new KeyPressEventArgs('\r') });
                    Assert.Equal(szSV, m_module.Settings["$PR00A"]);
                    Assert.Equal("42.500", txtSV.Text);
                    // timer1 is a private field, read by reflection; it must still be enabled so
                    // that polling continues after the bad entry.
                    Assert.True(((System.Windows.Forms.Timer)typeof(FormAdam4022T).GetField("timer1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form)).Enabled);
                }
            }
            finally
            {
                adamCom.CloseComPort();
            }
        }

        [Fact]
        public void DioPagePollShowsTheInputsAndOutputsTheModuleReports()
        {
            // Inputs 0x05 set bits 0 and 2, and outputs 0x02 set bit 1, which is the pattern the
            // lights are checked against below.
            m_module.DigitalInputs = 0x05;
            m_module.DigitalOutputs = 0x02;
            AdamCom adamCom = new AdamCom(42);
            adamCom.SetComPortTimeout(100, 500, 0, 500, 0);
            Assert.True(adamCom.OpenComPort());
            StatusStrip status = AdamTCPLocalPageTests.MainStatus();
            TreeView tree = new TreeView();
            try
            {
                // The form is never shown; selecting the tab and calling the tick work on it
                // without Show.
                using (FormAdam40XXDIO form = new FormAdam40XXDIO(ref status, ref tree, ref adamCom, 2, Adam4000Type.Adam4050, 1000))
                {
                    ((TabControl)form.Controls.Find("tabControlChannel", true)[0]).SelectedIndex = 1;
                    typeof(FormAdam40XXDIO).GetMethod("timer1_Tick", BindingFlags.NonPublic | BindingFlags.Instance)
                        .Invoke(form, new object[] { null, EventArgs.Empty });
                    // the 4050's seven inputs take rows 0-6, its outputs rows 8-15
                    Func<int, bool> light = i => ((Advantech.Graph.AdamLight)form.Controls.Find("adamLight" + i, true)[0]).Value;
                    // Bits of 0x05 on lights 0 to 2: on, off, on.
                    Assert.True(light(0) && !light(1) && light(2));
                    // Output bit 1 of 0x02 appears on light 9; light 8, bit 0, stays off.
                    Assert.True(!light(8) && light(9));
                    // the outputs' configuration bytes that Save keeps, read over the serial port
                    m_module.Settings["$OC"] = "0001";
                    // The four hex digits "0001" come back as two bytes, 0x00 and 0x01.
                    Assert.True(adamCom.DigitalOutput(2).GetIOConfig(out byte[] byConfig) && byConfig.Length == 2 && byConfig[1] == 1);
                }
            }
            finally
            {
                adamCom.CloseComPort();
            }
        }

        // The ADAM-4015T page's lead wire dialog writes the new effect of its range and shows what
        // the module then reports.
        [Fact]
        public void LeadWireDialogWritesTheRangesEffectAndShowsItBack()
        {
            // The settings key carries the same 3 that is passed to the dialog after the address
            // 2.
            m_module.Settings["$W3"] = "+00.120";
            AdamCom adamCom = new AdamCom(42);
            adamCom.SetComPortTimeout(100, 500, 0, 500, 0);
            Assert.True(adamCom.OpenComPort());
            try
            {
                using (FormLeadWire form = new FormLeadWire(ref adamCom, 2, 3, "ADAM-4015T lead wire effect", "0.12", "ohms"))
                {
                    form.Show();
                    ((TextBox)form.Controls.Find("txtNew", true)[0]).Text = "-0.5";
                    // Clicks Apply through the shared helper, which must report "Information".
                    Assert.Equal("Information", Adam5550Tests.ClickAndAnswer((Button)form.Controls.Find("btnApply", true)[0]));
                    // The module stores the new value with a sign, two integer digits and three
                    // decimals.
                    Assert.Equal("-00.500", m_module.Settings["$W3"]);
                    // The current box shows the module's "-00.500" in the shorter form "-0.5".
                    Assert.Equal("-0.5", ((TextBox)form.Controls.Find("txtCurrent", true)[0]).Text);
                }
            }
            finally
            {
                adamCom.CloseComPort();
            }
        }
    }
}
