using System;
using System.Windows.Forms;
using Advantech.Adam;
using Advantech.Adam5550;
using Xunit;

namespace AdamNET.Tests
{
    public class Adam5550Tests
    {
        // Closes the message box that a click opens, so the click returns; returns its caption.
        internal static string ClickAndAnswer(Button i_btn)
        {
            // Goes through Answer, whose timer has to be started before the click, because
            // PerformClick does not return until the box it opens has been closed.
            return Answer(i_btn.PerformClick);
        }

        // The same for any action (a form's Show, whose Load may open one).
        private static string Answer(Action i_do)
        {
            // Stays null when no box appears, which is how the DIO test checks that Show and a
            // click open none.
            string szShown = null;
            Timer timer = new Timer();
            timer.Interval = 100;
            timer.Tick += delegate
            {
                // Each tick closes the first box it finds, and its caption overwrites any earlier
                // one, so when several boxes appear in turn, the caption of the last is returned.
                foreach (Form frm in Application.OpenForms)
                {
                    if (frm.GetType().Name.Contains("MessageBox"))
                    {
                        szShown = frm.Text;
                        frm.Close();
                        return;
                    }
                }
            };
            timer.Start();
            i_do();
            timer.Stop();
            timer.Dispose();
            return szShown;
        }

        // the driver stand-in's controller (read at its first open): an ADAM-5050 in slot 0, an ADAM-5024 in
        // slot 1, an ADAM-5081 in slot 2, an ADAM-5017 in slot 3
        private const string Slots = "5050,5024,5081,5017";

        private static StatusStrip NewStatusStrip()
        {
            StatusStrip statusStrip = new StatusStrip();
            // Four items, so that index 2, which the tests read, exists.
            for (int i = 0; i < 4; i++)
                statusStrip.Items.Add("");
            return statusStrip;
        }

        private static T Find<T>(Form i_form, string i_szName) where T : Control
        {
            // Searches nested containers as well. A name that matches nothing throws
            // IndexOutOfRangeException, and a wrong T throws InvalidCastException, rather than
            // failing an assertion.
            return (T)i_form.Controls.Find(i_szName, true)[0];
        }

        [Fact]
        public void ModuleOrderOf5091IsKeptInTheControllersRegistryAndReadBack()
        {
            using (FormAdamModuleOrder5091 form = new FormAdamModuleOrder5091("ADAM-5550"))
            {
                form.Show();
                // cmbMod0 and cmbMod1 both take index 7, which the read-back below shows as the
                // text "Slot 7".
                Find<ComboBox>(form, "cmbMod0").SelectedIndex = 7;
                Find<ComboBox>(form, "cmbMod1").SelectedIndex = 7;
                Find<ComboBox>(form, "cmbMod2").SelectedIndex = 2;
                // two modules in one slot: refused, nothing stored
                Assert.Equal("Error", ClickAndAnswer(Find<Button>(form, "btnApply")));

                Find<ComboBox>(form, "cmbMod1").SelectedIndex = 1;
                Find<CheckBox>(form, "chbFix").Checked = true;
                // With cmbMod1 moved to index 1, the three choices differ, and Apply is expected
                // to report Information.
                Assert.Equal("Information", ClickAndAnswer(Find<Button>(form, "btnApply")));
            }
            // A second instance of the form reads back what the first one applied, so the stored
            // order outlives the form, and the test leaves it in place.
            using (FormAdamModuleOrder5091 form = new FormAdamModuleOrder5091("ADAM-5550"))
            {
                Assert.Equal("Slot 7", Find<ComboBox>(form, "cmbMod0").Text);
                Assert.Equal(1, Find<ComboBox>(form, "cmbMod1").SelectedIndex);
                Assert.Equal(2, Find<ComboBox>(form, "cmbMod2").SelectedIndex);
                Assert.True(Find<CheckBox>(form, "chbFix").Checked);
            }
        }

        [Fact]
        public void AoSlotPageWritesTheOutputThroughTheControllersDriver()
        {
            Environment.SetEnvironmentVariable("ADS5550_SLOTS", Slots);
            try
            {
                AdamControl adamCtl = new AdamControl(AdamType.Adam5550);
                string[] szSlots;
                Assert.True(adamCtl.OpenDevice());
                // The slot codes come back as strings in the order of ADS5550_SLOTS, and index 4,
                // past the four listed, comes back empty.
                Assert.True(adamCtl.Configuration().GetSlotInfo(out szSlots));
                Assert.Equal("5024", szSlots[1]);
                Assert.Equal("", szSlots[4]);       // an empty slot

                StatusStrip statusStrip = NewStatusStrip();
                // Made for slot 1, where the variable put the 5024. It shares adamCtl with the
                // test, so what it writes can be read back through the driver below.
                using (FormAdam5024_A5550 form = new FormAdam5024_A5550(ref statusStrip, ref adamCtl, 1, Adam5000Type.Adam5024, 500))
                {
                    form.Show();
                    // Lets the messages queued by Show be handled before the controls are used.
                    Application.DoEvents();
                    Find<TextBox>(form, "txtOutputValue").Text = "12";
                    Find<Button>(form, "btnApplyOutput").PerformClick();

                    float fValue;
                    // Read from the driver, not from the form: slot 1, channel 0 must hold the 12
                    // typed in.
                    Assert.True(adamCtl.AnalogOutput().GetCurrentValue(1, 0, out fValue));
                    Assert.Equal(12f, fValue);
                    // The page shows the value again with decimals, so only the "12." prefix is
                    // checked.
                    Assert.StartsWith("12.", Find<TextBox>(form, "txtCurrentValue").Text);
                    Assert.Equal("", statusStrip.Items[2].Text);
                }
                adamCtl.CloseDevice();
            }
            finally
            {
                // Null removes the variable, so a later AdamControl in this process does not see
                // this slot layout.
                Environment.SetEnvironmentVariable("ADS5550_SLOTS", null);
            }
        }

        [Fact]
        public void AoSlotPageRefusesAnEmptyOutputValueAndKeepsPolling()
        {
            Environment.SetEnvironmentVariable("ADS5550_SLOTS", Slots);
            try
            {
                AdamControl adamCtl = new AdamControl(AdamType.Adam5550);
                Assert.True(adamCtl.OpenDevice());
                StatusStrip statusStrip = NewStatusStrip();
                using (FormAdam5024_A5550 form = new FormAdam5024_A5550(ref statusStrip, ref adamCtl, 1, Adam5000Type.Adam5024, 500))
                {
                    form.Show();
                    Application.DoEvents();
                    Find<TextBox>(form, "txtOutputValue").Text = "";
                    // An empty value is refused with an Information box instead of being written.
                    Assert.Equal("Information", ClickAndAnswer(Find<Button>(form, "btnApplyOutput")));
                    // The poll timer is private, so it is read by reflection. If timer1 is
                    // renamed, GetField returns null and the test fails with a
                    // NullReferenceException. Enabled being true shows that the refusal did not
                    // stop polling.
                    Timer timer = (Timer)typeof(FormAdam5024_A5550).GetField("timer1",
                        System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(form);
                    Assert.True(timer.Enabled);
                }
                adamCtl.CloseDevice();
            }
            finally
            {
                Environment.SetEnvironmentVariable("ADS5550_SLOTS", null);
            }
        }

        [Fact]
        public void CounterSlotPageClearsTheCountToTheStartupValueItSet()
        {
            Environment.SetEnvironmentVariable("ADS5550_SLOTS", Slots);
            try
            {
                AdamControl adamCtl = new AdamControl(AdamType.Adam5550);
                Assert.True(adamCtl.OpenDevice());
                StatusStrip statusStrip = NewStatusStrip();
                using (FormAdam5081_A5550 form = new FormAdam5081_A5550(ref statusStrip, ref adamCtl, 2, Adam5000Type.Adam5081, 500))
                {
                    form.Show();
                    Application.DoEvents();
                    Assert.Equal("", statusStrip.Items[2].Text);
                    // On this page txtOutputValue holds the startup value. After 100 is applied
                    // with btnApplyStartup, Clear is expected to reset the count to 100 rather
                    // than to zero.
                    Find<TextBox>(form, "txtOutputValue").Text = "100";
                    Assert.Equal("Information", ClickAndAnswer(Find<Button>(form, "btnApplyStartup")));
                    Find<Button>(form, "btnClearCounter").PerformClick();

                    long lValue;
                    Assert.True(adamCtl.Counter().GetValue(2, 0, 0, out lValue));
                    Assert.Equal(100, lValue);
                }
                adamCtl.CloseDevice();
            }
            finally
            {
                Environment.SetEnvironmentVariable("ADS5550_SLOTS", null);
            }
        }

        [Fact]
        public void AiSlotPageShowsTheRangeAndValuesTheDriverHolds()
        {
            Environment.SetEnvironmentVariable("ADS5550_SLOTS", Slots);
            try
            {
                AdamControl adamCtl = new AdamControl(AdamType.Adam5550);
                Assert.True(adamCtl.OpenDevice());
                // Set before the page exists, so the page can show it only by reading it from the
                // driver. Channel 2 of slot 3 gets 0Dh.
                Assert.True(adamCtl.AnalogInput().SetInputRange(3, 2, 0x0D));
                StatusStrip statusStrip = NewStatusStrip();
                using (FormAdam5017H_17UH_18P_A5550 form = new FormAdam5017H_17UH_18P_A5550(ref statusStrip, ref adamCtl, 3, Adam5000Type.ADAM_5017H, 500))
                {
                    form.Show();
                    Application.DoEvents();
                    ListView listView = Find<ListView>(form, "listViewChannel");
                    // The expected texts come from the library's own name and format helpers, so
                    // the test checks only that the page shows what the driver holds: the range
                    // column of row 2 for channel 2, and the value column of row 0 for channel 0,
                    // which is expected at 0 under range 08h.
                    Assert.Equal(AnalogInput.GetRangeName(Adam5000Type.ADAM_5017H, 0x0D), listView.Items[2].SubItems[2].Text);
                    Assert.Equal(0f.ToString(AnalogInput.GetFloatFormat(Adam5000Type.ADAM_5017H, 0x08)), listView.Items[0].SubItems[1].Text);
                    Assert.Equal("", statusStrip.Items[2].Text);
                }
                adamCtl.CloseDevice();
            }
            finally
            {
                Environment.SetEnvironmentVariable("ADS5550_SLOTS", null);
            }
        }

        [Fact]
        public void DioSlotPageSetsTheOutputThroughTheControllersDriver()
        {
            Environment.SetEnvironmentVariable("ADS5550_SLOTS", Slots);
            try
            {
                AdamControl adamCtl = new AdamControl(AdamType.Adam5550);
                Assert.True(adamCtl.OpenDevice());
                StatusStrip statusStrip = NewStatusStrip();
                using (FormAdam50XXDIO_A5550 form = new FormAdam50XXDIO_A5550(ref statusStrip, ref adamCtl, 0, Adam5000Type.Adam5050, 500))
                {
                    // Null means that loading the page opened no message box.
                    Assert.Null(Answer(form.Show));
                    Application.DoEvents();
                    Assert.Equal("Ch02/DO", Find<Button>(form, "btnCh2").Text);
                    // Null again: the click switches Ch02 without any box.
                    Assert.Null(ClickAndAnswer(Find<Button>(form, "btnCh2")));

                    bool[] bValues;
                    // Reads 16 output states of slot 0. Channel 2 must be on and its neighbour,
                    // channel 3, still off.
                    Assert.True(adamCtl.DigitalOutput().GetValues(0, 16, out bValues));
                    Assert.True(bValues[2]);
                    Assert.False(bValues[3]);
                }
                adamCtl.CloseDevice();
            }
            finally
            {
                Environment.SetEnvironmentVariable("ADS5550_SLOTS", null);
            }
        }
    }
}
