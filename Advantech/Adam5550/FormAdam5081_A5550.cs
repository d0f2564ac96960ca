/*
 * Runs one counter module in a local slot. The constructor fills the mode and channel lists. Load
 * reads the alarm table, the configuration, filter, acquisition time, value, lights and startup
 * value, then starts a timer. Each tick polls the selected channel's value and lights and the
 * alarm statuses, reports in the shared status strip, and suspends polling after six failures in a
 * row. Each button stops the timer, makes blocking calls through adamCtl, reports in a message
 * box, rereads what changed and restarts the timer. m_byMode and the panel enablement that
 * RefreshConfiguration sets decide how values are read and whether the lights are read. After any
 * mode change, local alarms mapped to a mode-3 channel are switched to DO mode.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Advantech.Adam;
using Advantech.AdamForm;
using Advantech.Graph;

namespace Advantech.Adam5550
{
    /// <summary>
    /// This class allows to test ADAM-5081 high-speed counter subroutine.
    /// </summary>
    public class FormAdam5081_A5550 : Form
    {
        /// <summary>
        /// Owned by the caller and shared with it. The form writes the strip's Text and items but
        /// never creates, clears or disposes it.
        /// </summary>
        private StatusStrip m_statusBarMain;

        /// <summary>
        /// Also the caller's. Every module read and write on this page goes through its Counter()
        /// and Alarm() accessors, with m_iSlot as the slot.
        /// </summary>
        private AdamControl adamCtl;
        /// <summary>
        /// Passed to the static Counter and DigitalOutput helpers for mode names, channel and DO
        /// counts, and the value format and unit.
        /// </summary>
        private Adam5000Type m_Adam5000Type;
        private int m_iSlot;	// User define this AdamSeries's id in current testing.
        /// <summary>
        /// Set once in the constructor. It bounds the channel list and the apply-to-all loop.
        /// </summary>
        private int m_iChTotal;
        /// <summary>
        /// The number of local DO rows in listViewDO. Both passes of RefreshLocalDOAlarm and the
        /// mapping check loop over it, so the rows built at Load match the later indexing.
        /// </summary>
        private int m_iDOTotal;

        /// <summary>
        /// Set only by RefreshConfiguration. Every value read and its display format uses it.
        /// </summary>
        private byte m_byMode;

        private int m_iInterval; //time duration between two queries 

        private int m_iFailCount;	//this count is the times that query data is failed   
        //The value should be clear to 0 when query data is success.
        private int m_iScanCount;
        private bool m_bIsInitial;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel Adam5081_Panel;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.CheckBox cbRangeFollowCH0;
        private System.Windows.Forms.ComboBox cbxDataFormat;
        private System.Windows.Forms.Label labelDataFormat;
        private System.Windows.Forms.Button btnApplyConfig;
        private System.Windows.Forms.ComboBox cbxMode;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cbxChannel;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Button btnFreqAcqTime;
        private System.Windows.Forms.TextBox txtFreqAcqTime;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Button btnApplyFilter;
        private System.Windows.Forms.TextBox txtFilter;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TabControl tabControlChannel;
        private System.Windows.Forms.TabPage tabPageChannel;
        private System.Windows.Forms.TabControl tabControlLocalAlarm;
        private System.Windows.Forms.TabPage tabPageLAlarm;
        private System.Windows.Forms.ListView listViewDO;
        private System.Windows.Forms.ColumnHeader columnHeader11;
        private System.Windows.Forms.ColumnHeader columnHeader12;
        private System.Windows.Forms.ColumnHeader columnHeader13;
        private System.Windows.Forms.ColumnHeader columnHeader14;
        private System.Windows.Forms.ColumnHeader columnHeader15;
        private System.Windows.Forms.ColumnHeader columnHeader16;
        private System.Windows.Forms.Button btnClearOverflow;
        private System.Windows.Forms.Panel panelLight;
        private AdamLight adamLight2;
        private AdamLight adamLight1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Panel panelStartup;
        private System.Windows.Forms.Button btnApplyStartup;
        private System.Windows.Forms.TextBox txtOutputValue;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Panel panelStatus;
        private System.Windows.Forms.Button btnClearCounter;
        private System.Windows.Forms.Button btnStart;
        private System.Windows.Forms.Button btnStop;
        private System.Windows.Forms.TextBox txtCurrentValue;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtChannel;
        /// <summary>
        /// Drives timer1_Tick. Every handler that talks to the module disables the timer first and
        /// enables it again afterwards, so ticks and button calls never overlap.
        /// </summary>
        private System.Windows.Forms.Timer timer1;

        /// <summary>
        /// Fills the mode and channel lists from static helpers only. No call reaches the module
        /// until Load.
        /// </summary>
        public FormAdam5081_A5550(ref StatusStrip i_statusBarMain, ref AdamControl i_adamCtl, int i_iSlot, Adam5000Type i_Adam5000Type, int i_iInterval)
        {
            // Load sets the default cursor back at its end, so the wait cursor covers both
            // construction and the first reads.
            Cursor.Current = Cursors.WaitCursor;

            InitializeComponent();

            // Stays false until the mode and channel lists are filled, which guards the tab-change
            // handler.
            m_bIsInitial = false;

            m_statusBarMain = i_statusBarMain;

            adamCtl = i_adamCtl;
            m_iSlot = i_iSlot;
            m_Adam5000Type = i_Adam5000Type;
            m_iInterval = i_iInterval;

            this.lblTitle.Text = "ADAM-5081 ";

            int iIndex;

            int iMode = Counter.GetModeTotal(m_Adam5000Type);
            for (iIndex = 0; iIndex < iMode; iIndex++)
            {
                // The item at index n names mode n. SelectedIndex is converted straight back to a
                // mode byte elsewhere, so the order must not change.
                this.cbxMode.Items.Add(Counter.GetModeName(m_Adam5000Type, Convert.ToByte(iIndex)));
            }

            // Replaces the strip's own Text. The polling and error text go into Items[1] and
            // Items[2].
            m_statusBarMain.Text = "ADAM-5081:";

            m_iChTotal = Counter.GetChannelTotal(m_Adam5000Type);
            m_iDOTotal = DigitalOutput.GetChannelTotal(m_Adam5000Type);

            for (iIndex = 0; iIndex < m_iChTotal; iIndex++)
            {
                // The item index equals the channel number, so SelectedIndex is passed directly as
                // the channel argument.
                this.cbxChannel.Items.Add(iIndex.ToString());
            }

            this.tabControlChannel.SelectedIndex = 0;

            m_bIsInitial = true;
        }

        private void FormAdam5081_A5550_Load(object sender, EventArgs e)
        {
            // Builds the rows that every polling tick later indexes, so it has to come before the
            // timer starts.
            this.RefreshLocalDOAlarm(true);
            CheckIsLocalDOAlarmMapFrequencyCh();

            // Must run before the value and light reads below, because it sets m_byMode and the
            // panel enablement that those reads depend on.
            this.RefreshConfiguration(0);
            this.RefreshFilter();
            this.RefreshFreqAcqTime();
            // Moving from no selection to 0 raises cbxChannel_SelectedIndexChanged. That handler
            // reads the channel and enables timer1 before its interval is set below, but no tick
            // can run until Load returns to the message loop. The three calls that follow repeat
            // those reads for channel 0.
            this.cbxChannel.SelectedIndex = 0;
            this.RefreshChannelValue(0);
            this.RefreshLight(0);
            this.RefreshStartup(0);

            // Clears both counters, so polling starts with the full budget of six failures and a
            // scan count of 0.
            m_iFailCount = 0;
            m_iScanCount = 0;

            // m_iInterval is in milliseconds, as shown in the status text. A Windows Forms Timer
            // rejects an interval below 1.
            this.timer1.Interval = m_iInterval;

            Cursor.Current = Cursors.Default;
            this.timer1.Enabled = true;
        }

        private void FormAdam5081_A5550_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Stops polling so no tick reaches the module after the form closes.
            this.timer1.Enabled = false;
        }

        /// <summary>
        /// Reads one channel's mode, selects it in cbxMode, enables or disables the light, startup
        /// and start/stop panels, and stores the mode in m_byMode for later value reads. A failed
        /// read changes nothing on the page except the error text.
        /// </summary>
        private void RefreshConfiguration(int i_iChannel)
        {
            byte byMode = 0;
            if (adamCtl.Counter().GetMode(m_iSlot, i_iChannel, out byMode))
            {
                // Modes 1, 2, 4, 5 and 6, and any unlisted value, enable all three panels. Only
                // mode 3 disables them, and RefreshLight later treats that as the frequency case.
                if (byMode == 1)
                {
                    cbxMode.SelectedIndex = 1;
                    this.panelLight.Enabled = true;
                    this.panelStartup.Enabled = true;
                    this.panelStatus.Enabled = true;
                }
                else if (byMode == 2)
                {
                    cbxMode.SelectedIndex = 2;
                    this.panelLight.Enabled = true;
                    this.panelStartup.Enabled = true;
                    this.panelStatus.Enabled = true;
                }
                else if (byMode == 3)
                {
                    cbxMode.SelectedIndex = 3;
                    this.panelLight.Enabled = false;
                    this.panelStartup.Enabled = false;
                    this.panelStatus.Enabled = false;
                }
                else if (byMode == 4)
                {
                    cbxMode.SelectedIndex = 4;
                    this.panelLight.Enabled = true;
                    this.panelStartup.Enabled = true;
                    this.panelStatus.Enabled = true;
                }
                else if (byMode == 5)
                {
                    cbxMode.SelectedIndex = 5;
                    panelLight.Enabled = true;
                    this.panelStartup.Enabled = true;
                    this.panelStatus.Enabled = true;
                }
                else if (byMode == 6)
                {
                    cbxMode.SelectedIndex = 6;
                    this.panelLight.Enabled = true;
                    this.panelStartup.Enabled = true;
                    this.panelStatus.Enabled = true;
                }
                else
                {
                    cbxMode.SelectedIndex = 0;
                    this.panelLight.Enabled = true;
                    this.panelStartup.Enabled = true;
                    this.panelStatus.Enabled = true;
                }

                // The combo box item index equals the mode byte, because the constructor adds the
                // names in mode order. m_byMode is therefore the raw mode, with any mode outside 1
                // to 6 shown and stored as 0.
                m_byMode = Convert.ToByte(cbxMode.SelectedIndex);

                // For an odd channel in modes 0, 1, 4, 5 or 6, the box shows the preceding even
                // channel marked as appendant. For example, channel 3 in mode 4 shows
                // "2(appendant)". Even channels keep the text the caller set.
                if (i_iChannel % 2 == 1)
                {
                    if (byMode == 4 || byMode == 5 || byMode == 6 || byMode == 0 || byMode == 1)
                    {
                        txtChannel.Text = (i_iChannel - 1).ToString() + "(appendant)";
                    }
                    else
                    {
                        txtChannel.Text = i_iChannel.ToString();
                    }
                }

                return;
            }

            // Error text is appended and never cleared here, so repeated failures accumulate in
            // item 2.
            m_statusBarMain.Items[2].Text += "GetConfiguration() failed;";
        }

        /// <summary>
        /// The filter is read for the whole slot, not per channel, so changing channel never
        /// refreshes it. On failure the box keeps its old text.
        /// </summary>
        private void RefreshFilter()
        {
            int iFilter = 0;
            if (adamCtl.Counter().GetDigitalFilter(m_iSlot, out iFilter))
            {
                txtFilter.Text = iFilter.ToString();
                return;
            }

            m_statusBarMain.Items[2].Text += "GetDigitalFilter() failed;";
        }

        /// <summary>
        /// Also read for the whole slot, and shown as read, in the milliseconds the label names.
        /// </summary>
        private void RefreshFreqAcqTime()
        {
            int iFreqAcqTime = 0;
            if (adamCtl.Counter().GetFreqAcqTime(m_iSlot, out iFreqAcqTime))
            {
                txtFreqAcqTime.Text = iFreqAcqTime.ToString();
                return;
            }

            m_statusBarMain.Items[2].Text += "GetFreqAcqTime() failed;";
        }

        /// <summary>
        /// A SelectedIndex of -1, with no channel chosen, skips the read and leaves the box as it
        /// was.
        /// </summary>
        private void RefreshStartup(int i_iChannel)
        {
            if (i_iChannel > -1)
            {
                long lStartup = 0;
                if (adamCtl.Counter().GetStartupValue(m_iSlot, i_iChannel, out lStartup))
                {
                    txtOutputValue.Text = lStartup.ToString();
                    return;
                }

                m_statusBarMain.Items[2].Text += "GetStartupValue() failed;";
            }
        }

        /// <summary>
        /// Formats the count with the format string and unit that Counter gives for the current
        /// mode. The long becomes a double only so the format string applies. A failure leaves the
        /// text and the status strip alone and shows only in the return value.
        /// </summary>
        private bool RefreshChannelValue(int i_iChannel)
        {
            int iModuleID = this.m_iSlot;
            long lfVal;
            // m_byMode is the mode that RefreshConfiguration last read, for whichever channel that
            // call used.
            if (adamCtl.Counter().GetValue(m_iSlot, i_iChannel, m_byMode, out lfVal))
            {
                double dfVal = (double)lfVal;

                this.txtCurrentValue.Text = dfVal.ToString(Counter.GetFormat(m_Adam5000Type, m_byMode))
                    + " " + Counter.GetUnitName(m_Adam5000Type, m_byMode);

                return true;
            }

            return false;
        }

        /// <summary>
        /// Returns true without reading when the panel is disabled. Otherwise both lights change
        /// together or not at all.
        /// </summary>
        private bool RefreshLight(int i_iChannel)
        {
            int iModuleID = this.m_iSlot;

            if (!panelLight.Enabled)
            {
                // A disabled panel means the channel is in mode 3, so skipping the read counts as
                // success. Without this, a frequency channel would raise the fail count on every
                // tick.
                return true;   // Frequency can't read light staus
            }

            bool flagCounter;
            if (adamCtl.Counter().GetStatus(m_iSlot, i_iChannel, out flagCounter))
            {
                bool[] flagOverflow;
                // Returns the flags for the whole module, indexed by channel. The lights change
                // only when both reads succeed.
                if (adamCtl.Counter().GetOverflowFlag(m_Adam5000Type, m_iSlot, out flagOverflow))
                {
                    // adamLight1 sits beside the Counting label and adamLight2 beside the Overflow
                    // label.
                    adamLight1.Value = flagCounter;
                    adamLight2.Value = flagOverflow[i_iChannel];
                    return true;
                }
            }

            return false;
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // On any tab other than index 0 nothing is read and bStatus stays false, so the tick
            // counts as a failure.
            bool bStatus = false;

            // Item 1 of the shared status strip holds polling state, and item 2 collects error
            // text. The strip must therefore have at least three items.
            this.m_statusBarMain.Items[1].ForeColor = Color.Black;
            // The text is rebuilt on every tick, and the scan or failure count is appended below.
            this.m_statusBarMain.Items[1].Text = "Polling (Interval=" + this.timer1.Interval.ToString() + "ms): ";

            if (tabControlChannel.SelectedIndex == 0)
            {
                //Pooling LocaDO Alarm Status        
                this.RefreshLocalDOAlarm(false);

                int selectedIndex = cbxChannel.SelectedIndex;
                // Uses & rather than && so RefreshLight still runs when RefreshChannelValue fails,
                // which keeps the lights current on every tick. The tick counts as a success only
                // if both reads succeed.
                bStatus = RefreshChannelValue(selectedIndex) & RefreshLight(selectedIndex);
            }

            if (bStatus)//query success
            {
                // Never reset on failure, so the count shown is the running total of successful
                // ticks.
                m_iScanCount++;

                m_iFailCount = 0;
                this.m_statusBarMain.Items[1].BackColor = Color.Lime;
                this.m_statusBarMain.Items[1].Text += m_iScanCount.ToString() + " times...";
            }
            else// query failed
            {
                // Grows by one on each failed tick. The sixth failure in a row brings it to 6 and
                // trips the check below.
                m_iFailCount++;

                this.m_statusBarMain.Items[1].BackColor = Color.Yellow;
                this.m_statusBarMain.Items[1].Text += m_iFailCount.ToString() + " failures...";
            }

            // m_iFailCount resets on every success, so polling stops on the sixth consecutive
            // failure. The timer stays off until a handler re-enables it. Only a tab change resets
            // the count, so after a button click one more failure suspends again unless a read
            // succeeds first.
            if (m_iFailCount > 5)//check _iFailCount > 5?
            {
                timer1.Enabled = false;

                this.m_statusBarMain.Items[1].BackColor = Color.Red;
                this.m_statusBarMain.Items[1].ForeColor = Color.White;
                this.m_statusBarMain.Items[1].Text += " polling suspended!!";

                // The timer is already off, so the dialog's message loop cannot deliver more ticks
                // while the dialog is open.
                MessageBox.Show(
                    "Failed more than 5 times! Please check the physical connection!",
                    "Error",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Hand,
                    MessageBoxDefaultButton.Button1);
            }

            // A collection is forced every 50th successful scan.
            if ((m_iScanCount % 50) == 0)
            {
                // The test runs on every tick. While the count sits on a multiple of 50, including
                // 0 before the first success, failing ticks that leave it there also force a
                // collection.
                GC.Collect();
            }
        }

        private void cbxChannel_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Polling is paused while several blocking module reads run, so a tick cannot
            // interleave with them.
            this.timer1.Enabled = false;

            int selectedIndex = cbxChannel.SelectedIndex;
            // Shows the plain index first. RefreshConfiguration below may rewrite it.
            txtChannel.Text = selectedIndex.ToString();

            RefreshChannelValue(selectedIndex);
            RefreshLight(selectedIndex);
            RefreshStartup(selectedIndex);

            // Runs after txtChannel is set above, so the appendant text for odd channels can
            // overwrite the plain index.
            RefreshConfiguration(selectedIndex);

            this.timer1.Enabled = true;
        }

        private void tabControlChannel_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The constructor's SelectedIndex assignment can raise this event before the channel
            // list exists. The flag keeps the timer off and the reads skipped until construction
            // finishes.
            if (m_bIsInitial)
            {
                this.timer1.Enabled = false;

                if (tabControlChannel.SelectedIndex == 0)
                {
                    // Reads whichever channel is selected. The mode is not read again here, so
                    // m_byMode stays as it was.
                    int Chindex = this.cbxChannel.SelectedIndex;
                    this.RefreshChannelValue(Chindex);
                    this.RefreshLight(Chindex);
                    this.RefreshStartup(Chindex);
                }

                // Switching tabs gives polling a fresh budget of six consecutive failures.
                m_iFailCount = 0;

                this.timer1.Enabled = true;
            }
        }

        /// <summary>
        /// Writes the chosen mode to the selected channel, or to every channel in turn when All
        /// follow CH0 is checked. On success it rereads the configuration and runs the alarm
        /// mapping check again. The timer stays off for the whole operation.
        /// </summary>
        private void btnApplyConfig_Click(object sender, EventArgs e)
        {
            int iChannelTotal = this.m_iChTotal;

            int iChannel;
            byte byMode = 0;

            bool bStatus = false;

            this.timer1.Enabled = false;
            if (cbRangeFollowCH0.Checked)
            {
                // When the box is checked, its handler has already locked the selector on 0, so
                // this normally changes nothing and raises no channel event.
                this.cbxChannel.SelectedIndex = 0;
                iChannel = this.cbxChannel.SelectedIndex;
                // The combo index is the mode byte, because the constructor built the list in mode
                // order.
                byMode = Convert.ToByte(cbxMode.SelectedIndex);

                FormPrompt fp = new FormPrompt();
                fp.label1.Text = "Set counter mode.....";
                fp.Show();
                fp.IncreaseBar(5);
                fp.Update();
                // Applies the chosen mode to every channel in order and stops at the first
                // failure. Channels written before that failure keep the new mode. The bar
                // advances to 10 + 10 * channel, so channel 2 gives 30, and it jumps to 100 only
                // on full success.
                for (iChannel = 0; iChannel < iChannelTotal; iChannel++)
                {
                    // Every channel gets the same byte, the one chosen while channel 0 was on
                    // show.
                    bStatus = adamCtl.Counter().SetMode(m_iSlot, iChannel, byMode);
                    // This blocks the UI thread for 500 ms per channel, so for example 8 channels
                    // freeze the form for 4 seconds.
                    System.Threading.Thread.Sleep(500);
                    fp.IncreaseBar(10 + 10 * iChannel);
                    fp.Update();

                    if (!bStatus)
                    {
                        break;
                    }
                }

                // bStatus is the result of the last SetMode tried, so it is true only when every
                // channel took the mode. If m_iChTotal is 0 the loop never runs, bStatus stays
                // false, and failure is reported with nothing written. Either way the prompt
                // closes before any message box appears.
                if (bStatus)
                {
                    fp.IncreaseBar(100);
                    fp.Update();
                    fp.Close();
                    fp = null;
                }
                else
                {
                    fp.Close();
                    fp = null;
                }


                if (bStatus)
                {
                    MessageBox.Show("Change counter mode done!", "Information");
                    // Channel 0 is the selected channel here, so rereading it updates the page for
                    // the channel on show.
                    RefreshConfiguration(0);
                    // A channel just switched to mode 3 may still have a local alarm mapped to it,
                    // so the mapping is checked again.
                    CheckIsLocalDOAlarmMapFrequencyCh();
                }
                else
                {
                    MessageBox.Show(
                        "Change counter mode failed!",
                        "Error",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Hand,
                        MessageBoxDefaultButton.Button1);
                }
            }
            else
            {
                // Only the selected channel is written, and the other channels keep their modes.
                iChannel = this.cbxChannel.SelectedIndex;
                byMode = Convert.ToByte(cbxMode.SelectedIndex);

                if (adamCtl.Counter().SetMode(m_iSlot, iChannel, byMode))
                {
                    MessageBox.Show("Change counter mode done!", "Information");
                    // The startup value is read before the configuration, so the last writes to
                    // txtChannel and the panels come from RefreshConfiguration.
                    this.RefreshStartup(iChannel);
                    RefreshConfiguration(iChannel);
                    CheckIsLocalDOAlarmMapFrequencyCh();
                }
                else
                {
                    MessageBox.Show(
                        "Change counter mode failed!",
                        "Error",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Hand,
                        MessageBoxDefaultButton.Button1);
                }
            }

            this.timer1.Enabled = true;
        }

        private void btnApplyFilter_Click(object sender, EventArgs e)
        {
            // MessageBox.Show pumps messages, so the timer is stopped first to keep ticks from
            // polling behind the dialog.
            this.timer1.Enabled = false;

            try
            {
                // Empty or oversized text throws here and lands in the catch below.
                int iFilter = Convert.ToInt32(txtFilter.Text);

                // No range check runs here. The label gives 1 to 65000 us and MaxLength 5 allows
                // up to 99999, so the typed value goes to SetDigitalFilter as it is and the
                // module's result decides.
                if (adamCtl.Counter().SetDigitalFilter(this.m_Adam5000Type, m_iSlot, iFilter))
                {
                    // The quotient is taken in integers before becoming float. For example, 250 us
                    // gives 1000000 / 250 = 4000 Hz.
                    float fFilter = 1000000 / iFilter;
                    // The fraction is dropped when 1000000 is not a multiple of the filter, so 3
                    // us shows 333333 Hz.
                    MessageBox.Show("Set digital filter done!\nDigital filter frequency: " + fFilter.ToString() + " Hz", "Information");
                    // Rereads the filter, so the box shows what the module now holds.
                    RefreshFilter();
                }
                else
                {
                    MessageBox.Show(
                        "Set digital filter failed!",
                        "Error",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Hand,
                        MessageBoxDefaultButton.Button1);
                }
            }
            catch
            {
                MessageBox.Show(
                    "Invalid digital filter value!",
                    "Error",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Hand,
                    MessageBoxDefaultButton.Button1);
            }

            this.timer1.Enabled = true;
        }

        private void btnApplyStartup_Click(object sender, EventArgs e)
        {
            this.timer1.Enabled = false;
            try
            {
                int iChannel = cbxChannel.SelectedIndex;
                // With MaxLength 10 the largest text, 4294967295, still fits in a long. Text that
                // does not parse is reported by the catch below.
                long lStartup = Convert.ToInt64(this.txtOutputValue.Text);

                if (adamCtl.Counter().SetStartupValue(m_iSlot, iChannel, lStartup))
                {
                    MessageBox.Show("Set startup value done!", "Information");
                    // The box then shows the value the module stored, not the text typed.
                    RefreshStartup(iChannel);
                }
                else
                {
                    MessageBox.Show(
                        "Set startup value failed!",
                        "Error",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Hand,
                        MessageBoxDefaultButton.Button1);
                }
            }
            catch
            {
                MessageBox.Show(
                    "Invalid startup value!",
                    "Error",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Hand,
                    MessageBoxDefaultButton.Button1);
            }

            this.timer1.Enabled = true;
        }

        private void btnStart_Click(object sender, EventArgs e)
        {
            // Starting and stopping change only the counting state, and the Counting light shows
            // it on the next successful tick.
            this.timer1.Enabled = false;

            int iChannel = this.cbxChannel.SelectedIndex;
            if (!adamCtl.Counter().SetStatus(m_iSlot, iChannel, true))
            {
                MessageBox.Show(
                    "Set counter start failed!",
                    "Error",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Hand,
                    MessageBoxDefaultButton.Button1);
            }

            this.timer1.Enabled = true;
        }

        private void btnStop_Click(object sender, EventArgs e)
        {
            this.timer1.Enabled = false;

            int iChannel = this.cbxChannel.SelectedIndex;
            if (!adamCtl.Counter().SetStatus(m_iSlot, iChannel, false))
            {
                MessageBox.Show(
                    "Set counter stop failed!",
                    "Error",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Hand,
                    MessageBoxDefaultButton.Button1);
            }

            this.timer1.Enabled = true;
        }

        private void btnClearCounter_Click(object sender, EventArgs e)
        {
            this.timer1.Enabled = false;

            int iChannel = this.cbxChannel.SelectedIndex;
            // Resets the count to the stored startup value, not to zero.
            if (!adamCtl.Counter().SetToStartup(m_iSlot, iChannel))
            {
                MessageBox.Show(
                    "Set counter to startup value failed!",
                    "Error",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Hand,
                    MessageBoxDefaultButton.Button1);
            }

            this.timer1.Enabled = true;
        }

        private void txtFilter_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits and backspace, char 8, are typed in. The Apply handler still parses
            // inside try, so anything else that reaches the box is rejected there.
            if ((e.KeyChar.CompareTo('0') >= 0) && (e.KeyChar.CompareTo('9') <= 0))
            {
                // Handled false lets the key through and true swallows it, so a minus sign or a
                // decimal point never appears.
                e.Handled = false;
            }
            else if (e.KeyChar == ((char)8))
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        private void btnClearOverflow_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// With bInitial true, rebuilds one row per local DO with the columns Ch, Mode, Status,
        /// Type, Mapping and Limit Value. With false, it only refreshes the Status column of rows
        /// already built. The initial pass must therefore run before the first polling pass, which
        /// is why Load calls it first.
        /// </summary>
        private void RefreshLocalDOAlarm(bool bInitial)
        {
            int iModuleID = this.m_iSlot;

            Adam5000_CounterAlarmMode enAlarmMode;
            Adam_LocalAlarmType enAlarmType;
            int iCh;
            long lfLimit;

            bool bStatus;

            if (bInitial)
            {
                // Clears first so the rows are rebuilt, and row i always stands for local DO i.
                listViewDO.Items.Clear();

                for (int i = 0; i < m_iDOTotal; i++)
                {
                    listViewDO.Items.Add(new ListViewItem(i.ToString()));

                    // Reads the mode, alarm type, mapped channel and limit for DO i in one call,
                    // and the later columns depend on the mode.
                    if (adamCtl.Alarm().GetLocalAlarmConfiguration(iModuleID, i, out enAlarmMode, out enAlarmType, out iCh, out lfLimit))
                    {
                        if (enAlarmMode == Adam5000_CounterAlarmMode.DO)
                        {
                            this.listViewDO.Items[i].SubItems.Add("DO");
                        }
                        else if (enAlarmMode == Adam5000_CounterAlarmMode.Alarm)
                        {
                            this.listViewDO.Items[i].SubItems.Add("Alarm");
                        }
                        else
                        {
                            // A mode other than DO or Alarm is shown as a placeholder, then
                            // handled by the DO branch below, because only Alarm takes the first
                            // branch.
                            this.listViewDO.Items[i].SubItems.Add("****");
                        }

                        if (enAlarmMode == Adam5000_CounterAlarmMode.Alarm)
                        {
                            // In Alarm mode the status is that alarm's own state, read for each
                            // DO.
                            if (adamCtl.Alarm().GetLocalAlarmStatus(iModuleID, i, out bStatus))
                            {
                                if (bStatus)
                                {
                                    this.listViewDO.Items[i].SubItems.Add("ON");
                                }
                                else
                                {
                                    this.listViewDO.Items[i].SubItems.Add("OFF");
                                }
                            }
                            else
                            {
                                this.listViewDO.Items[i].SubItems.Add("****");

                                this.m_statusBarMain.Items[2].Text += "GetLocalAlarmStatus() failed;";
                            }

                            if (enAlarmType == Adam_LocalAlarmType.Low)
                            {
                                this.listViewDO.Items[i].SubItems.Add("Low");
                            }
                            else if (enAlarmType == Adam_LocalAlarmType.High)
                            {
                                this.listViewDO.Items[i].SubItems.Add("High");
                            }
                            else
                            {
                                this.listViewDO.Items[i].SubItems.Add("****");
                            }

                            // Mapping is the counter channel the alarm watches and Limit Value is
                            // its threshold, both written as plain numbers.
                            this.listViewDO.Items[i].SubItems.Add(iCh.ToString());
                            this.listViewDO.Items[i].SubItems.Add(lfLimit.ToString());
                        }
                        else
                        {
                            // In DO mode the status comes from the module-wide DO array, indexed
                            // by output. The last three columns get placeholders so the row keeps
                            // its width.
                            bool[] bAlarmDO;
                            // The DO array is read again for every row. When that read fails, no
                            // status item is added and nothing is written to the strip.
                            if (adamCtl.Alarm().GetAlarmDO(iModuleID, out bAlarmDO))
                            {
                                if (bAlarmDO[i])
                                {
                                    this.listViewDO.Items[i].SubItems.Add("ON");
                                }
                                else
                                {
                                    this.listViewDO.Items[i].SubItems.Add("OFF");
                                }
                            }
                            this.listViewDO.Items[i].SubItems.Add("****");
                            this.listViewDO.Items[i].SubItems.Add("****");
                            this.listViewDO.Items[i].SubItems.Add("****");
                        }
                    }
                    else
                    {
                        // A failed read fills all five data columns with placeholders, so the row
                        // is as wide as the others.
                        this.listViewDO.Items[i].SubItems.AddRange(new string[] { "****", "****", "****", "****", "****" });
                        this.m_statusBarMain.Items[2].Text += "GetLocalAlarmConfiguration() failed;";
                    }
                }
            }
            else
            {
                // Only rows shown as Alarm are refreshed, and DO-mode rows keep the status from
                // the last initial build.
                for (int i = 0; i < m_iDOTotal; i++)
                {
                    // The polling pass recognises alarm rows by the literal "Alarm" written in the
                    // initial pass, so that label and this test must stay identical. It also
                    // writes SubItems[2], the Status column, which assumes the row layout built
                    // when bInitial is true.
                    if (listViewDO.Items[i].SubItems[1].Text == "Alarm")
                    {
                        if (adamCtl.Alarm().GetLocalAlarmStatus(iModuleID, i, out bStatus))
                        {
                            if (bStatus)
                            {
                                this.listViewDO.Items[i].SubItems[2].Text = "ON";
                            }
                            else
                            {
                                this.listViewDO.Items[i].SubItems[2].Text = "OFF";
                            }
                        }
                        else
                        {
                            this.listViewDO.Items[i].SubItems[2].Text = "****";

                            this.m_statusBarMain.Items[2].Text += "GetLocalAlarmStatus() failed;";
                        }
                    }
                }
            }
        }

        private void cbRangeFollowCH0_CheckedChanged(object sender, EventArgs e)
        {
            if (cbRangeFollowCH0.Checked)
            {
                // The selector is locked on channel 0, so the mode applied to all channels is the
                // one chosen while viewing channel 0.
                this.cbxChannel.SelectedIndex = 0;
                // Disabling the selector keeps it on 0 until the box is cleared.
                this.cbxChannel.Enabled = false;
            }
            else
            {
                this.cbxChannel.Enabled = true;
            }
        }

        /// <summary>
        /// Configuration safty guard:
        /// check if Frequency mode which map to DO alarm. If yes, set Frequency-mapping DO to DO-mode not alarm-mode.
        /// </summary>
        private void CheckIsLocalDOAlarmMapFrequencyCh()
        {
            int iModuleID = this.m_iSlot;

            Adam5000_CounterAlarmMode enAlarmMode;
            Adam_LocalAlarmType enAlarmType;
            int iCh;
            long lfLimit;
            // Checks every local DO. A failed read for one DO is noted in the strip and the loop
            // goes on to the next.
            for (int iLAlarm = 0; iLAlarm < m_iDOTotal; iLAlarm++)
            {
                if (adamCtl.Alarm().GetLocalAlarmConfiguration(iModuleID, iLAlarm, out enAlarmMode, out enAlarmType, out iCh, out lfLimit))
                {
                    if (enAlarmMode == Adam5000_CounterAlarmMode.Alarm)
                    {
                        byte bCounterMode;
                        // iCh is the counter channel the alarm maps to, so the mode checked is
                        // that channel's, not the mode of the channel on show.
                        if (adamCtl.Counter().GetMode(iModuleID, iCh, out bCounterMode))
                        {
                            if (bCounterMode == 3)
                            {
                                // Only the mode changes, and the type, channel and limit are
                                // written back as read. For example, alarm 1 mapped to channel 2
                                // in mode 3 becomes a DO, and the message names alarm 1.
                                if (adamCtl.Alarm().SetLocalAlarmConfiguration(iModuleID, iLAlarm, Adam5000_CounterAlarmMode.DO, enAlarmType, iCh, lfLimit))
                                {
                                    MessageBox.Show("Frequency mode do not support local alarm.\nThe local alarm " + iLAlarm.ToString() + " function is disable!", "Information");
                                    // The list is rebuilt after each change, so it shows the new
                                    // mode before the loop checks the next DO.
                                    RefreshLocalDOAlarm(true);
                                }
                                else
                                {
                                    this.m_statusBarMain.Items[2].Text += "SetLocalAlarmConfiguration() failed;";
                                }
                            }
                        }
                        else
                        {
                            this.m_statusBarMain.Items[2].Text += "Counter().GetMode() failed;";
                        }
                    }
                }
                else
                {
                    this.m_statusBarMain.Items[2].Text += "GetLocalAlarmConfiguration() failed;";
                }
            }
        }

        private void ApplyFreqAcqTime(string strFreqAcqTime)
        {
            try
            {
                // Empty or non-numeric text throws here and reaches the catch. Text such as "1500"
                // parses and is then refused by the range check.
                int iFreqAcqTime = Convert.ToInt32(strFreqAcqTime);
                // txtFreqAcqTime accepts up to four characters, so values up to 9999 reach this
                // point. Anything outside 1 to 1000 returns here without writing to the module.
                if ((iFreqAcqTime < 1) || (iFreqAcqTime > 1000))
                {
                    MessageBox.Show(
                       "Invalid frequency acquisition time value! (1~1000)",
                       "Error",
                       MessageBoxButtons.OK,
                       MessageBoxIcon.Asterisk,
                       MessageBoxDefaultButton.Button1);
                    return;
                }

                // The module is written only after the range check passes, so 1 and 1000 are the
                // extremes ever sent.
                if (adamCtl.Counter().SetFreqAcqTime(this.m_Adam5000Type, m_iSlot, iFreqAcqTime))
                {
                    MessageBox.Show(
                        "Set frequency acquisition time done!\n",
                        "Information");

                    RefreshFreqAcqTime();
                }
                else
                {
                    MessageBox.Show(
                        "Set frequency acquisition time failed!",
                        "Error",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk,
                        MessageBoxDefaultButton.Button1);
                }
            }
            catch
            {
                MessageBox.Show(
                    "Invalid frequency acquisition time value!",
                    "Error",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk,
                    MessageBoxDefaultButton.Button1);
            }
        }

        private void btnFreqAcqTime_Click(object sender, EventArgs e)
        {
            // ApplyFreqAcqTime catches its own exceptions, so the timer is turned back on whatever
            // the outcome.
            this.timer1.Enabled = false;

            ApplyFreqAcqTime(this.txtFreqAcqTime.Text);

            this.timer1.Enabled = true;
        }


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // components owns timer1, which InitializeComponent creates with it, so disposing
                // the form also disposes the timer.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Generated Code
        /// <summary>
        /// This method is required for Windows Forms designer support.
        /// Do not change the method contents inside the source code editor. The Forms designer might
        /// not be able to load this method if it was changed manually.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.Adam5081_Panel = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cbRangeFollowCH0 = new System.Windows.Forms.CheckBox();
            this.cbxDataFormat = new System.Windows.Forms.ComboBox();
            this.labelDataFormat = new System.Windows.Forms.Label();
            this.btnApplyConfig = new System.Windows.Forms.Button();
            this.cbxMode = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cbxChannel = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.btnFreqAcqTime = new System.Windows.Forms.Button();
            this.txtFreqAcqTime = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.btnApplyFilter = new System.Windows.Forms.Button();
            this.txtFilter = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tabControlChannel = new System.Windows.Forms.TabControl();
            this.tabPageChannel = new System.Windows.Forms.TabPage();
            this.tabControlLocalAlarm = new System.Windows.Forms.TabControl();
            this.tabPageLAlarm = new System.Windows.Forms.TabPage();
            this.listViewDO = new System.Windows.Forms.ListView();
            this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader12 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader13 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader14 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader15 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader16 = new System.Windows.Forms.ColumnHeader();
            this.btnClearOverflow = new System.Windows.Forms.Button();
            this.panelLight = new System.Windows.Forms.Panel();
            this.adamLight2 = new Advantech.Graph.AdamLight();
            this.adamLight1 = new Advantech.Graph.AdamLight();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.panelStartup = new System.Windows.Forms.Panel();
            this.btnApplyStartup = new System.Windows.Forms.Button();
            this.txtOutputValue = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.panelStatus = new System.Windows.Forms.Panel();
            this.btnClearCounter = new System.Windows.Forms.Button();
            this.btnStart = new System.Windows.Forms.Button();
            this.btnStop = new System.Windows.Forms.Button();
            this.txtCurrentValue = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txtChannel = new System.Windows.Forms.TextBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.Adam5081_Panel.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel4.SuspendLayout();
            this.tabControlChannel.SuspendLayout();
            this.tabPageChannel.SuspendLayout();
            this.tabControlLocalAlarm.SuspendLayout();
            this.tabPageLAlarm.SuspendLayout();
            this.panelLight.SuspendLayout();
            this.panelStartup.SuspendLayout();
            this.panelStatus.SuspendLayout();
            this.SuspendLayout();
            // 
            // Adam5081_Panel
            // 
            this.Adam5081_Panel.Controls.Add(this.tableLayoutPanel1);
            this.Adam5081_Panel.Location = new System.Drawing.Point(1, 1);
            this.Adam5081_Panel.Name = "Adam5081_Panel";
            this.Adam5081_Panel.Size = new System.Drawing.Size(574, 467);
            this.Adam5081_Panel.TabIndex = 0;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.tabControlChannel, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblTitle, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 300F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(574, 467);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // lblTitle
            // 
            this.lblTitle.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblTitle.Location = new System.Drawing.Point(3, 5);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(184, 24);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.Text = "ADAM-50XX (MODBUS)";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 3;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 340F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 215F));
            this.tableLayoutPanel2.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.panel4, 2, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 38);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(568, 114);
            this.tableLayoutPanel2.TabIndex = 2;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.SkyBlue;
            this.panel1.Controls.Add(this.cbRangeFollowCH0);
            this.panel1.Controls.Add(this.cbxDataFormat);
            this.panel1.Controls.Add(this.labelDataFormat);
            this.panel1.Controls.Add(this.btnApplyConfig);
            this.panel1.Controls.Add(this.cbxMode);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.cbxChannel);
            this.panel1.Controls.Add(this.label8);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(334, 108);
            this.panel1.TabIndex = 1;
            // 
            // cbRangeFollowCH0
            // 
            this.cbRangeFollowCH0.Location = new System.Drawing.Point(140, 58);
            this.cbRangeFollowCH0.Name = "cbRangeFollowCH0";
            this.cbRangeFollowCH0.Size = new System.Drawing.Size(112, 24);
            this.cbRangeFollowCH0.TabIndex = 0;
            this.cbRangeFollowCH0.Text = "All follow CH0";
            this.cbRangeFollowCH0.CheckedChanged += new System.EventHandler(this.cbRangeFollowCH0_CheckedChanged);
            // 
            // cbxDataFormat
            // 
            this.cbxDataFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxDataFormat.Location = new System.Drawing.Point(74, 60);
            this.cbxDataFormat.Name = "cbxDataFormat";
            this.cbxDataFormat.Size = new System.Drawing.Size(54, 20);
            this.cbxDataFormat.TabIndex = 1;
            this.cbxDataFormat.Visible = false;
            // 
            // labelDataFormat
            // 
            this.labelDataFormat.Location = new System.Drawing.Point(3, 63);
            this.labelDataFormat.Name = "labelDataFormat";
            this.labelDataFormat.Size = new System.Drawing.Size(65, 24);
            this.labelDataFormat.TabIndex = 2;
            this.labelDataFormat.Text = "Data format:";
            this.labelDataFormat.Visible = false;
            // 
            // btnApplyConfig
            // 
            this.btnApplyConfig.BackColor = System.Drawing.SystemColors.Control;
            this.btnApplyConfig.Location = new System.Drawing.Point(254, 57);
            this.btnApplyConfig.Name = "btnApplyConfig";
            this.btnApplyConfig.Size = new System.Drawing.Size(72, 24);
            this.btnApplyConfig.TabIndex = 3;
            this.btnApplyConfig.Text = "Apply";
            this.btnApplyConfig.UseVisualStyleBackColor = false;
            this.btnApplyConfig.Click += new System.EventHandler(this.btnApplyConfig_Click);
            // 
            // cbxMode
            // 
            this.cbxMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxMode.Location = new System.Drawing.Point(190, 16);
            this.cbxMode.Name = "cbxMode";
            this.cbxMode.Size = new System.Drawing.Size(136, 20);
            this.cbxMode.TabIndex = 4;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(140, 19);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(40, 24);
            this.label3.TabIndex = 5;
            this.label3.Text = "Mode:";
            // 
            // cbxChannel
            // 
            this.cbxChannel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxChannel.Location = new System.Drawing.Point(56, 16);
            this.cbxChannel.Name = "cbxChannel";
            this.cbxChannel.Size = new System.Drawing.Size(72, 20);
            this.cbxChannel.TabIndex = 6;
            this.cbxChannel.SelectedIndexChanged += new System.EventHandler(this.cbxChannel_SelectedIndexChanged);
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(3, 19);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(55, 24);
            this.label8.TabIndex = 7;
            this.label8.Text = "Channel:";
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.SkyBlue;
            this.panel4.Controls.Add(this.btnFreqAcqTime);
            this.panel4.Controls.Add(this.txtFreqAcqTime);
            this.panel4.Controls.Add(this.label9);
            this.panel4.Controls.Add(this.btnApplyFilter);
            this.panel4.Controls.Add(this.txtFilter);
            this.panel4.Controls.Add(this.label2);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(356, 3);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(209, 108);
            this.panel4.TabIndex = 3;
            // 
            // btnFreqAcqTime
            // 
            this.btnFreqAcqTime.BackColor = System.Drawing.SystemColors.Control;
            this.btnFreqAcqTime.Location = new System.Drawing.Point(128, 75);
            this.btnFreqAcqTime.Name = "btnFreqAcqTime";
            this.btnFreqAcqTime.Size = new System.Drawing.Size(72, 24);
            this.btnFreqAcqTime.TabIndex = 0;
            this.btnFreqAcqTime.Text = "Apply";
            this.btnFreqAcqTime.UseVisualStyleBackColor = false;
            this.btnFreqAcqTime.Click += new System.EventHandler(this.btnFreqAcqTime_Click);
            // 
            // txtFreqAcqTime
            // 
            this.txtFreqAcqTime.Location = new System.Drawing.Point(8, 75);
            this.txtFreqAcqTime.MaxLength = 4;
            this.txtFreqAcqTime.Name = "txtFreqAcqTime";
            this.txtFreqAcqTime.Size = new System.Drawing.Size(104, 22);
            this.txtFreqAcqTime.TabIndex = 1;
            this.txtFreqAcqTime.Text = "1000";
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(8, 59);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(200, 24);
            this.label9.TabIndex = 2;
            this.label9.Text = "Freq. Acq. Time (1~1000 ms):";
            // 
            // btnApplyFilter
            // 
            this.btnApplyFilter.BackColor = System.Drawing.SystemColors.Control;
            this.btnApplyFilter.Location = new System.Drawing.Point(128, 24);
            this.btnApplyFilter.Name = "btnApplyFilter";
            this.btnApplyFilter.Size = new System.Drawing.Size(72, 24);
            this.btnApplyFilter.TabIndex = 3;
            this.btnApplyFilter.Text = "Apply";
            this.btnApplyFilter.UseVisualStyleBackColor = false;
            this.btnApplyFilter.Click += new System.EventHandler(this.btnApplyFilter_Click);
            // 
            // txtFilter
            // 
            this.txtFilter.Location = new System.Drawing.Point(8, 24);
            this.txtFilter.MaxLength = 5;
            this.txtFilter.Name = "txtFilter";
            this.txtFilter.Size = new System.Drawing.Size(104, 22);
            this.txtFilter.TabIndex = 4;
            this.txtFilter.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFilter_KeyPress);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(8, 8);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(192, 24);
            this.label2.TabIndex = 5;
            this.label2.Text = "Digital filter (1~65000 us):";
            // 
            // tabControlChannel
            // 
            this.tabControlChannel.Controls.Add(this.tabPageChannel);
            this.tabControlChannel.Location = new System.Drawing.Point(3, 158);
            this.tabControlChannel.Name = "tabControlChannel";
            this.tabControlChannel.SelectedIndex = 0;
            this.tabControlChannel.Size = new System.Drawing.Size(560, 288);
            this.tabControlChannel.TabIndex = 3;
            this.tabControlChannel.SelectedIndexChanged += new System.EventHandler(this.tabControlChannel_SelectedIndexChanged);
            // 
            // tabPageChannel
            // 
            this.tabPageChannel.Controls.Add(this.tabControlLocalAlarm);
            this.tabPageChannel.Controls.Add(this.btnClearOverflow);
            this.tabPageChannel.Controls.Add(this.panelLight);
            this.tabPageChannel.Controls.Add(this.panelStartup);
            this.tabPageChannel.Controls.Add(this.panelStatus);
            this.tabPageChannel.Controls.Add(this.txtCurrentValue);
            this.tabPageChannel.Controls.Add(this.label1);
            this.tabPageChannel.Controls.Add(this.label4);
            this.tabPageChannel.Controls.Add(this.txtChannel);
            this.tabPageChannel.Location = new System.Drawing.Point(4, 22);
            this.tabPageChannel.Name = "tabPageChannel";
            this.tabPageChannel.Size = new System.Drawing.Size(552, 262);
            this.tabPageChannel.TabIndex = 0;
            this.tabPageChannel.Text = "Channel setting";
            // 
            // tabControlLocalAlarm
            // 
            this.tabControlLocalAlarm.Controls.Add(this.tabPageLAlarm);
            this.tabControlLocalAlarm.Location = new System.Drawing.Point(264, 8);
            this.tabControlLocalAlarm.Name = "tabControlLocalAlarm";
            this.tabControlLocalAlarm.SelectedIndex = 0;
            this.tabControlLocalAlarm.Size = new System.Drawing.Size(288, 168);
            this.tabControlLocalAlarm.TabIndex = 0;
            // 
            // tabPageLAlarm
            // 
            this.tabPageLAlarm.Controls.Add(this.listViewDO);
            this.tabPageLAlarm.Location = new System.Drawing.Point(4, 22);
            this.tabPageLAlarm.Name = "tabPageLAlarm";
            this.tabPageLAlarm.Size = new System.Drawing.Size(280, 142);
            this.tabPageLAlarm.TabIndex = 0;
            this.tabPageLAlarm.Text = "DO";
            // 
            // listViewDO
            // 
            this.listViewDO.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader11,
            this.columnHeader12,
            this.columnHeader13,
            this.columnHeader14,
            this.columnHeader15,
            this.columnHeader16});
            this.listViewDO.FullRowSelect = true;
            this.listViewDO.Location = new System.Drawing.Point(0, 8);
            this.listViewDO.Name = "listViewDO";
            this.listViewDO.Size = new System.Drawing.Size(280, 136);
            this.listViewDO.TabIndex = 0;
            this.listViewDO.UseCompatibleStateImageBehavior = false;
            this.listViewDO.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader11
            // 
            this.columnHeader11.Text = "Ch";
            this.columnHeader11.Width = 30;
            // 
            // columnHeader12
            // 
            this.columnHeader12.Text = "Mode";
            this.columnHeader12.Width = 50;
            // 
            // columnHeader13
            // 
            this.columnHeader13.Text = "Status";
            this.columnHeader13.Width = 50;
            // 
            // columnHeader14
            // 
            this.columnHeader14.Text = "Type";
            this.columnHeader14.Width = 50;
            // 
            // columnHeader15
            // 
            this.columnHeader15.Text = "Mapping";
            // 
            // columnHeader16
            // 
            this.columnHeader16.Text = "Limit Value";
            this.columnHeader16.Width = 120;
            // 
            // btnClearOverflow
            // 
            this.btnClearOverflow.Enabled = false;
            this.btnClearOverflow.Location = new System.Drawing.Point(176, 120);
            this.btnClearOverflow.Name = "btnClearOverflow";
            this.btnClearOverflow.Size = new System.Drawing.Size(72, 32);
            this.btnClearOverflow.TabIndex = 1;
            this.btnClearOverflow.Text = "Clear O.F.";
            this.btnClearOverflow.Visible = false;
            this.btnClearOverflow.Click += new System.EventHandler(this.btnClearOverflow_Click);
            // 
            // panelLight
            // 
            this.panelLight.Controls.Add(this.adamLight2);
            this.panelLight.Controls.Add(this.adamLight1);
            this.panelLight.Controls.Add(this.label5);
            this.panelLight.Controls.Add(this.label6);
            this.panelLight.Location = new System.Drawing.Point(8, 80);
            this.panelLight.Name = "panelLight";
            this.panelLight.Size = new System.Drawing.Size(160, 72);
            this.panelLight.TabIndex = 2;
            // 
            // adamLight2
            // 
            this.adamLight2.LightOffColor = System.Drawing.Color.LightGray;
            this.adamLight2.LightOnColor = System.Drawing.Color.Yellow;
            this.adamLight2.Location = new System.Drawing.Point(120, 40);
            this.adamLight2.Name = "adamLight2";
            this.adamLight2.Registration = "";
            this.adamLight2.Size = new System.Drawing.Size(24, 24);
            this.adamLight2.Style = Advantech.Graph.LightStyle.Round;
            this.adamLight2.TabIndex = 0;
            this.adamLight2.Value = false;
            // 
            // adamLight1
            // 
            this.adamLight1.LightOffColor = System.Drawing.Color.LightGray;
            this.adamLight1.LightOnColor = System.Drawing.Color.Yellow;
            this.adamLight1.Location = new System.Drawing.Point(120, 8);
            this.adamLight1.Name = "adamLight1";
            this.adamLight1.Registration = "";
            this.adamLight1.Size = new System.Drawing.Size(24, 24);
            this.adamLight1.Style = Advantech.Graph.LightStyle.Round;
            this.adamLight1.TabIndex = 1;
            this.adamLight1.Value = false;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(8, 40);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(96, 24);
            this.label5.TabIndex = 2;
            this.label5.Text = "Overflow:";
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(8, 8);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(96, 24);
            this.label6.TabIndex = 3;
            this.label6.Text = "Counting:";
            // 
            // panelStartup
            // 
            this.panelStartup.BackColor = System.Drawing.Color.SkyBlue;
            this.panelStartup.Controls.Add(this.btnApplyStartup);
            this.panelStartup.Controls.Add(this.txtOutputValue);
            this.panelStartup.Controls.Add(this.label7);
            this.panelStartup.Location = new System.Drawing.Point(8, 184);
            this.panelStartup.Name = "panelStartup";
            this.panelStartup.Size = new System.Drawing.Size(264, 72);
            this.panelStartup.TabIndex = 3;
            // 
            // btnApplyStartup
            // 
            this.btnApplyStartup.BackColor = System.Drawing.SystemColors.Control;
            this.btnApplyStartup.Location = new System.Drawing.Point(168, 40);
            this.btnApplyStartup.Name = "btnApplyStartup";
            this.btnApplyStartup.Size = new System.Drawing.Size(88, 24);
            this.btnApplyStartup.TabIndex = 0;
            this.btnApplyStartup.Text = "Apply startup";
            this.btnApplyStartup.UseVisualStyleBackColor = false;
            this.btnApplyStartup.Click += new System.EventHandler(this.btnApplyStartup_Click);
            // 
            // txtOutputValue
            // 
            this.txtOutputValue.Location = new System.Drawing.Point(16, 40);
            this.txtOutputValue.MaxLength = 10;
            this.txtOutputValue.Name = "txtOutputValue";
            this.txtOutputValue.Size = new System.Drawing.Size(112, 22);
            this.txtOutputValue.TabIndex = 1;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(16, 8);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(232, 24);
            this.label7.TabIndex = 2;
            this.label7.Text = "Startup value (0~4294967295):";
            // 
            // panelStatus
            // 
            this.panelStatus.BackColor = System.Drawing.Color.SkyBlue;
            this.panelStatus.Controls.Add(this.btnClearCounter);
            this.panelStatus.Controls.Add(this.btnStart);
            this.panelStatus.Controls.Add(this.btnStop);
            this.panelStatus.Location = new System.Drawing.Point(280, 184);
            this.panelStatus.Name = "panelStatus";
            this.panelStatus.Size = new System.Drawing.Size(264, 72);
            this.panelStatus.TabIndex = 4;
            // 
            // btnClearCounter
            // 
            this.btnClearCounter.BackColor = System.Drawing.SystemColors.Control;
            this.btnClearCounter.Location = new System.Drawing.Point(136, 40);
            this.btnClearCounter.Name = "btnClearCounter";
            this.btnClearCounter.Size = new System.Drawing.Size(112, 24);
            this.btnClearCounter.TabIndex = 0;
            this.btnClearCounter.Text = "Clear to startup";
            this.btnClearCounter.UseVisualStyleBackColor = false;
            this.btnClearCounter.Click += new System.EventHandler(this.btnClearCounter_Click);
            // 
            // btnStart
            // 
            this.btnStart.BackColor = System.Drawing.SystemColors.Control;
            this.btnStart.Location = new System.Drawing.Point(16, 8);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(112, 24);
            this.btnStart.TabIndex = 1;
            this.btnStart.Text = "Start counting";
            this.btnStart.UseVisualStyleBackColor = false;
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // btnStop
            // 
            this.btnStop.BackColor = System.Drawing.SystemColors.Control;
            this.btnStop.Location = new System.Drawing.Point(16, 40);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(112, 24);
            this.btnStop.TabIndex = 2;
            this.btnStop.Text = "Stop counting";
            this.btnStop.UseVisualStyleBackColor = false;
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // txtCurrentValue
            // 
            this.txtCurrentValue.Location = new System.Drawing.Point(128, 48);
            this.txtCurrentValue.Name = "txtCurrentValue";
            this.txtCurrentValue.ReadOnly = true;
            this.txtCurrentValue.Size = new System.Drawing.Size(128, 22);
            this.txtCurrentValue.TabIndex = 5;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(16, 48);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(96, 24);
            this.label1.TabIndex = 6;
            this.label1.Text = "Current value:";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(16, 16);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(104, 24);
            this.label4.TabIndex = 7;
            this.label4.Text = "Channel index:";
            // 
            // txtChannel
            // 
            this.txtChannel.Location = new System.Drawing.Point(128, 16);
            this.txtChannel.MaxLength = 5;
            this.txtChannel.Name = "txtChannel";
            this.txtChannel.ReadOnly = true;
            this.txtChannel.Size = new System.Drawing.Size(128, 22);
            this.txtChannel.TabIndex = 8;
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // FormAdam5081_A5550
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(578, 475);
            this.Controls.Add(this.Adam5081_Panel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormAdam5081_A5550";
            this.Text = "FormAdam5081_A5550";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.FormAdam5081_A5550_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormAdam5081_A5550_FormClosed);
            this.Adam5081_Panel.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.tabControlChannel.ResumeLayout(false);
            this.tabPageChannel.ResumeLayout(false);
            this.tabPageChannel.PerformLayout();
            this.tabControlLocalAlarm.ResumeLayout(false);
            this.tabPageLAlarm.ResumeLayout(false);
            this.panelLight.ResumeLayout(false);
            this.panelStartup.ResumeLayout(false);
            this.panelStartup.PerformLayout();
            this.panelStatus.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
