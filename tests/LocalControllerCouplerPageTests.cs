/*
 * Builds the APAX-5072 and ADAM-5550 pages the way the main window does and checks what they list.
 * The coupler test reads the slot information from an EthernetModule on a loopback address over
 * Modbus UDP, then hands the results to the form by reference. The controller tests set
 * ADS5550_SLOTS before the device is opened and always clear it afterwards. Every page is shown
 * and pumped with Application.DoEvents before its controls are read.
 */
using System;
using System.Net.Sockets;
using System.Windows.Forms;
using Advantech.Adam;
using Advantech.Adam5550;
using Advantech.ApaxForm;
using AdamEthernetModule;
using Xunit;

namespace AdamNET.Tests
{
    /// <summary>The APAX-5072 coupler page and the ADAM-5550 controller pages, made as FormMain makes them.</summary>
    public class LocalControllerCouplerPageTests
    {
        /// <summary>
        /// The pages write into status labels by index (the tests read Items[0] and Items[2]), so
        /// the strip carries four labels from the start; with fewer, those indexes would be out of
        /// range.
        /// </summary>
        private static StatusStrip NewStatusStrip()
        {
            StatusStrip status = new StatusStrip();
            for (int i = 0; i < 4; i++)
                status.Items.Add(new ToolStripStatusLabel());
            return status;
        }

        private static T Find<T>(Control i_parent, string i_szName) where T : Control
        {
            // Controls.Find also searches nested containers. A missing name throws
            // IndexOutOfRangeException and a control of another type throws InvalidCastException,
            // so the test fails at the lookup itself.
            return (T)i_parent.Controls.Find(i_szName, true)[0];
        }

        [Fact]
        public void Apax5072PageShowsTheCouplersSlots()
        {
            // a 5017 in slot 1: the slot mask (20001-20002) and the module name in the slot's block from register 1801
            EthernetModule module = EthernetModule.FromArgs(new[] { "--ip", "127.0.16.4", "--type", "5072", "--reg", "20002=2", "--reg", "1808=20503" });
            module.Start();
            FormApax5072 form = null;
            try
            {
                AdamSocket adamSocket = new AdamSocket(AdamType.Apax5072);
                string[] szSlots;
                string szDspFw = "";
                // over Modbus on the coupler's UDP port 5048, as the main window reads them
                Assert.True(adamSocket.Connect("127.0.16.4", ProtocolType.Udp, 5048));
                Assert.True(adamSocket.RefreshIOInfo());
                Assert.True(adamSocket.Configuration().GetSlotInfo(out szSlots));
                // The firmware string stays empty if this read fails; the result is not checked
                // because only the slot list is asserted.
                adamSocket.GetDSPFWVer(ref szDspFw);
                adamSocket.Disconnect();
                AdamInformation adamInfo = new AdamInformation { IP = new byte[] { 127, 0, 16, 4 }, DeviceName = "APAX-5072" };
                StatusStrip status = NewStatusStrip();
                TreeNode node = new TreeNode();
                TreeView tree = new TreeView();
                form = new FormApax5072(szDspFw, ref status, ref adamInfo, ref node, ref szSlots, ref tree, new[] { 500, 500, 500, 100 });
                form.Show();
                Application.DoEvents();

                ListView slots = Find<ListView>(form, "listViewDescription");
                // Rows follow slot order, so row 1 carries the 5017 set up in slot 1, and row 0,
                // an empty slot, has a blank name.
                Assert.Equal("5017", slots.Items[1].SubItems[1].Text);
                Assert.Equal("", slots.Items[0].SubItems[1].Text);
            }
            finally
            {
                // The form is still null when a step before its construction failed, so the check
                // keeps the finally block from throwing over the real failure.
                if (form != null)
                    form.Close();
                module.Stop();
            }
        }

        [Fact]
        public void Adam5550PageListsTheSlotsAndOpensAnAISlot()
        {
            // the driver stand-in's controller (read at its first open, as in Adam5550Tests): an
            // ADAM-5050 in slot 0, an ADAM-5024 in slot 1, an ADAM-5081 in slot 2, an ADAM-5017 in slot 3
            Environment.SetEnvironmentVariable("ADS5550_SLOTS", "5050,5024,5081,5017");
            try
            {
                AdamControl adamCtl = new AdamControl(AdamType.Adam5550);
                // The slot list is taken at this open, so the variable has to be set before it.
                Assert.True(adamCtl.OpenDevice());
                StatusStrip status = NewStatusStrip();
                int[] iScanTime = { 500 };
                using (FormAdam5550 form = new FormAdam5550(ref status, ref iScanTime, ref adamCtl))
                {
                    form.Show();
                    Application.DoEvents();
                    ListView slots = Find<ListView>(form, "listViewDescription");
                    // The order of entries in the variable is the row order: 5050 lands in row 0
                    // and 5017 in row 3.
                    Assert.Equal("5050", slots.Items[0].SubItems[1].Text);
                    Assert.Equal("5017", slots.Items[3].SubItems[1].Text);
                    Assert.Equal("", status.Items[2].Text);
                }
                // The slot page gets the controller by reference, slot index 3 and its module
                // type; these must agree with the fourth entry of ADS5550_SLOTS.
                using (FormAdam5013_17_18_A5550 form = new FormAdam5013_17_18_A5550(ref status, ref adamCtl, 3, Adam5000Type.Adam5017, iScanTime[0]))
                {
                    form.Show();
                    Application.DoEvents();
                    Assert.Equal("ADAM-5017:", status.Items[0].Text);
                    ListView channels = Find<ListView>(form, "listViewChannel");
                    // There is one row per channel of the module type, so the expected count is
                    // taken from the library rather than written out.
                    Assert.Equal(AnalogInput.GetChannelTotal(Adam5000Type.Adam5017), channels.Items.Count);
                    Assert.NotEqual("*****", channels.Items[0].SubItems[2].Text);     // the channel's range, read through the driver
                    Assert.Equal("", status.Items[2].Text);
                }
                adamCtl.CloseDevice();
            }
            finally
            {
                // Clearing the variable in finally keeps this slot list from reaching later tests,
                // even when an assertion fails.
                Environment.SetEnvironmentVariable("ADS5550_SLOTS", null);
            }
        }

        [Fact]
        public void TrendLogRecordsTheValuesOfAnAISlot()
        {
            Environment.SetEnvironmentVariable("ADS5550_SLOTS", "5050,5024,5081,5017");
            try
            {
                using (FormTrendLog5550 form = new FormTrendLog5550(100))
                {
                    form.Show();
                    Application.DoEvents();
                    // the slot's wave scan opens recording and asks whether to save to a file: no
                    Timer answer = new Timer { Interval = 100 };
                    answer.Tick += delegate
                    {
                        foreach (Form frm in Application.OpenForms)
                            if (frm.GetType().Name.Contains("MessageBox"))
                            {
                                frm.Close();
                                // Returning right after Close stops the enumeration of
                                // Application.OpenForms once the collection has changed.
                                return;
                            }
                    };
                    answer.Start();
                    // Selecting tab 3 starts the wave scan of slot 3, the ADAM-5017; element 3 of
                    // the private frmWaveScan array is the page read below.
                    Find<TabControl>(form, "tabControl1").SelectedIndex = 3;
                    Advantech.IOUserCtl.FormWaveScan scan = ((Advantech.IOUserCtl.FormWaveScan[])typeof(FormTrendLog5550)
                        .GetField("frmWaveScan", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(form))[3];
                    Assert.True(scan.Visible, "shown");
                    TextBox history = Find<TextBox>(scan, "txtHistory");
                    DateTime until = DateTime.Now.AddSeconds(5);
                    // Waits up to five seconds for the sample count to become something other than
                    // empty or "0". On timeout, either int.Parse below fails on empty text or the
                    // greater-than-zero check fails.
                    while ((history.Text.Length == 0 || history.Text == "0") && DateTime.Now < until)
                        Application.DoEvents();
                    // The timer is disposed before the assert so it stops closing forms.
                    answer.Dispose();
                    Assert.True(int.Parse(history.Text) > 0, history.Text);         // the samples read from slot 3
                }
            }
            finally
            {
                Environment.SetEnvironmentVariable("ADS5550_SLOTS", null);
            }
        }
    }
}
