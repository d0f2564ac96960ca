/*
 * Shows the digital output settings for one selected channel and turns each button press into a
 * typed event; it talks to no device itself. A host fills the control through the Init, Refresh
 * and Set methods (mode list, channel, pulse widths, counts) and subscribes to the events to act
 * on clicks. SetChannelTextBox stores the channel number that the True, False, Start and Stop
 * handlers pass on, so it should be called before those buttons are used; until then they send 0.
 * The frequency and duty readouts are recomputed from the high and low widths whenever either
 * width changes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Advantech.AdamForm;

namespace Advantech.BrilatiaForm
{
    public partial class SettingBrilatiaDO : UserControl, ISettingBrilatiaDO
    {
        // ----------------------------
        // Events
        // ----------------------------
        private int m_iSelChannels;

        /// <summary>
        /// Each event is raised only when it has a subscriber; the events that carry a channel get
        /// the value last stored by SetChannelTextBox.
        /// </summary>
        public delegate void EventHandler_SetTrueClick(int channel);

        public event EventHandler_SetTrueClick SetTrueClick;

        public delegate void EventHandler_SetFalseClick(int channel);

        public event EventHandler_SetFalseClick SetFalseClick;

        public delegate void EventHandler_ApplyDoMode(int selectedIndex, bool i_bApplyAll);

        public event EventHandler_ApplyDoMode ApplyDoModeClick;

        public delegate void EventHandler_ApplySetSafetyValueClick();

        public event EventHandler_ApplySetSafetyValueClick ApplySetSafetyValueClick;

        public delegate void EventHandler_ApplyDoPulseOutSettingClick(int highLevelWidth, int lowLevelWidth, int pulseCount, bool i_bApplyAll);

        public event EventHandler_ApplyDoPulseOutSettingClick ApplyDoPulseOutSettingClick;
        public delegate void EventHandler_PulseOutStartClick(int channel, int pulseCount);

        public event EventHandler_PulseOutStartClick PulseOutStartClick;

        public delegate void EventHandler_PulseOutStopClick(int channel);

        public event EventHandler_PulseOutStopClick PulseOutStopClick;

        public delegate void EventHandler_ApplyKeepPulseOutSettingClick();

        public event EventHandler_ApplyKeepPulseOutSettingClick ApplyKeepPulseOutSettingClick;

        /// <summary>
        /// Function of the Initial
        /// </summary>
        public SettingBrilatiaDO()
        {
            // This call is required by the designer.
            InitializeComponent();

            // Fix the Drawing Region of tab Control
            tabCtlChannelControl.Region = new Region(new RectangleF(tabDo.Left, tabDo.Top, tabDo.Width, tabDo.Height));

            // Load defult Pulse Frequency and  Duty cycle
            txtPulse_TextChanged(null, null);

            // Set tooltips for Dl Keep DO status
            string strTemp = "For parameters such as DO Mode and Pulse Output settings, \r\nyou need to click this button to retain the values after a power-off.";
            // Attaches the power-off hint to the small icon beside the keep-settings button.
            UtClass.SetToolTip(this.pbxDoKeepSettingsTip, "Information", strTemp);
        }

        private void btnTrue_Click(object sender, EventArgs e)
        {
            // Sends the stored channel, not the text box content, so the two stay in step only
            // through SetChannelTextBox.
            SetTrueClick?.Invoke(m_iSelChannels);
        }

        private void btnFalse_Click(object sender, EventArgs e)
        {
            SetFalseClick?.Invoke(m_iSelChannels);
        }

        /// <summary>
        /// Apply Safety Value button handler.
        /// </summary>
        private void btnSetSafetyValue_Click(object sender, EventArgs e)
        {
            // Carries no values; the subscriber must gather the safety values it needs itself.
            ApplySetSafetyValueClick?.Invoke();
        }

        /// <summary>
        /// Shows or hides the safety value setting group.
        /// </summary>
        public void VisibleSafetyValueSetting(bool bVisible)
        {
            // Showing this group also shows the Module Setting frame, which is hidden at design
            // time; passing false hides only the group and leaves the frame as it is.
            if (bVisible)
            {
                this.gbxModuleSetting.Visible = true;
            }
            this.gbxSafetySetting.Visible = bVisible;
        }

        /// <summary>
        /// Shows or hides the keep settings group.
        /// </summary>
        public void VisableKeepPulseOutSetting(bool bVisible)
        {
            // Follows the same frame rule as VisibleSafetyValueSetting; this group is also hidden
            // at design time.
            if (bVisible)
            {
                this.gbxModuleSetting.Visible = true;
            }
            this.gbxKeepPulseOutSetting.Visible = bVisible;
        }

        /// <summary>
        /// Updates the DO mode combo box selection.
        /// </summary>
        public void RefreshDoMode(int doMode)
        {
            // An out-of-range index clears the selection instead of throwing, e.g. 5 with three
            // items, or -1.
            if ((this.cbxDoMode.Items.Count > doMode) && (doMode >= 0))
                this.cbxDoMode.SelectedIndex = doMode;
            else
                this.cbxDoMode.SelectedIndex = -1;
        }

        /// <summary>
        /// Updates the pulse output count field.
        /// </summary>
        public void RefreshPulseOutCount(uint pulseOutCount)
        {
            // The value must lie in the designer range 1 to 65535; NumericUpDown throws
            // ArgumentOutOfRangeException otherwise, e.g. for 0.
            this.numericPulseOutCnt.Value = pulseOutCount;
        }

        /// <summary>
        /// Updates the remaining pulse output count display.
        /// </summary>
        public void RefreshRemainPulseOutCount(uint remainCount)
        {
            this.txbRemainPulseOutCnt.Text = remainCount.ToString();
        }

        /// <summary>
        /// Updates the enabled state of the pulse output Start button.
        /// </summary>
        public void RefreshPulseOutStartButton(bool enable)
        {
            // The flag is inverted: passing true disables Start and passing false enables it.
            btnPulseOutStart.Enabled = !enable;
        }

        /// <summary>
        /// Sets the selected channel number in the text box.
        /// </summary>
        public void SetChannelTextBox(int iChannel)
        {
            // Later True, False, Start and Stop clicks read this field.
            m_iSelChannels = iChannel;
            txtSelChannel.Text = iChannel.ToString();
        }

        /// <summary>
        /// Initializes the DO mode combo box with the given items.
        /// </summary>
        public void InitDoModeComboBox(String[] doModeList, int selectedIndex)
        {
            // Clearing first lets the list be replaced on every call without duplicates; if
            // selectedIndex is out of range, no item is selected afterwards.
            cbxDoMode.Items.Clear();
            this.cbxDoMode.Items.AddRange(doModeList);

            if ((selectedIndex >= 0) && (selectedIndex < cbxDoMode.Items.Count))
            {
                cbxDoMode.SelectedIndex = selectedIndex;
            }
        }

        /// <summary>
        /// Shows or hides pulse out controls depending on channel mode.
        /// </summary>
        public void ShowPulseOutControlByMode(bool bIsPulseOutMode, bool bIsSingleOut)
        {
            // The constructor clips the tab control to one page's bounds, which leaves out the tab
            // strip, so users cannot switch pages and the page is chosen only here.
            this.panelPulseOutSetting.Visible = bIsPulseOutMode;

            if (bIsPulseOutMode)
            {
                this.tabCtlChannelControl.SelectedTab = this.tabPulseOut;

                // The pulse count and remaining-count controls are shown only when bIsSingleOut is
                // true.
                this.numericPulseOutCnt.Visible = bIsSingleOut;
                this.lblPulseOutCnt.Visible = bIsSingleOut;
                this.lblRemainingPulseOutCnt.Visible = bIsSingleOut;
                this.txbRemainPulseOutCnt.Visible = bIsSingleOut;
            }
            else
                this.tabCtlChannelControl.SelectedTab = this.tabDo;
        }

        /// <summary>
        /// Refreshes the pulse output settings display.
        /// </summary>
        public void RefreshPulseOutSetting(int pulseHighWidth, int pulseLowWidth, int pulseCount)
        {
            // Each Value must fit the designer range (10 to 65535 for widths, 1 to 65535 for the
            // count) or NumericUpDown throws; a changed width fires ValueChanged, which recomputes
            // the frequency and duty readouts.
            this.numPulseHigh.Value = pulseHighWidth;
            this.numPulseHigh.Text = this.numPulseHigh.Value.ToString();

            this.numPulseLow.Value = pulseLowWidth;
            this.numPulseLow.Text = this.numPulseLow.Value.ToString();

            this.numericPulseOutCnt.Value = pulseCount;
            this.numericPulseOutCnt.Text = this.numericPulseOutCnt.Value.ToString();
        }

        /// <summary>
        /// Sends -1 as the index when nothing is selected in the list.
        /// </summary>
        private void btnApplySelDoMode_Click(object sender, EventArgs e)
        {
            if (ApplyDoModeClick != null)
            {
                ApplyDoModeClick(cbxDoMode.SelectedIndex, this.chkApplyAll.Checked);
            }
        }

        //pulse
        private void btnApplyDoPulseOutSetting_Click(object sender, EventArgs e)
        {
            // With no subscriber, the handler skips both validation and the warning.
            if (ApplyDoPulseOutSettingClick != null)
            {
                try
                {
                    // Check if textbox values are valid before accessing .Value
                    if (string.IsNullOrWhiteSpace(this.numPulseHigh.Text) ||
                        string.IsNullOrWhiteSpace(this.numPulseLow.Text) ||
                        string.IsNullOrWhiteSpace(this.numericPulseOutCnt.Text))
                    {
                        MessageBox.Show("Please enter valid pulse settings.", "Invalid Input", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }

                    // These reads come after the text check; the designer maximum of 65535 keeps
                    // the int casts in range.
                    int hlWidth = (int)this.numPulseHigh.Value;
                    int lhWidth = (int)this.numPulseLow.Value;
                    int pulsCount = (int)this.numericPulseOutCnt.Value;

                    // Any exception thrown by the subscriber is caught below and dropped, so no
                    // message is shown.
                    ApplyDoPulseOutSettingClick(hlWidth, lhWidth, pulsCount, chkApplyAll.Checked);
                }
                catch
                {
                    // Ignored
                }
            }
        }

        private void btnPulseOutStop_Click(object sender, EventArgs e)
        {
            // Stops output only on the stored channel; the Apply to All check box is not used
            // here.
            PulseOutStopClick?.Invoke(m_iSelChannels);
        }

        private void btnPulseOutStart_Click(object sender, EventArgs e)
        { 
            int PulseOutCount = 0;
            try
            {
                // The count comes from the numeric box, which is limited to 1 to 65535; a
                // conversion or subscriber exception is dropped by the empty catch.
                PulseOutCount = Convert.ToInt32(this.numericPulseOutCnt.Value);
                PulseOutStartClick?.Invoke(m_iSelChannels, PulseOutCount);
            }
            catch
            {
            }
        }

        private void btnApplyKeepDoPulseOutSetting_Click(object sender, EventArgs e)
        {
            // Carries no values; what is kept is up to the subscriber.
            ApplyKeepPulseOutSettingClick?.Invoke();
        }

        /// <summary>
        /// Handles both widths' ValueChanged and both readouts' TextChanged, treating the widths as
        /// milliseconds. Example: high 30 and low 10 give freq = 1000 / 40 = 25.00 Hz and duty =
        /// 100 * 30 / 40 = 75.00 %.
        /// </summary>
        private void txtPulse_TextChanged(object sender, EventArgs e)
        {
            double highLvWidth;
            double lowLvWidth;
            double freq;
            double duty;

            if (numPulseLow.Value.ToString().Length > 0)
            {
                if (numPulseHigh.Value.ToString().Length > 0)
                {
                    highLvWidth = Convert.ToDouble(numPulseHigh.Value.ToString());
                    lowLvWidth = Convert.ToDouble(numPulseLow.Value.ToString());

                    // Keeps the division from running on a zero total; in that case both readouts
                    // are blanked.
                    if ((highLvWidth + lowLvWidth) > 0)
                    {
                        freq = 1000.0 / (highLvWidth + lowLvWidth);
                        duty = 100.0 * highLvWidth / (highLvWidth + lowLvWidth);

                        // Writing these boxes calls this handler again through TextChanged, but
                        // the second pass yields the same strings, so Text does not change and the
                        // loop stops; "#0.00" keeps two decimals, e.g. 0.5 becomes "0.50".
                        this.txtPulseFreq.Text = freq.ToString("#0.00");
                        this.txtPulseDuty.Text = duty.ToString("#0.00");
                    }
                    else
                    {
                        this.txtPulseFreq.Text = "";
                        this.txtPulseDuty.Text = "";
                    }
                }
            }
            else
            {
                this.txtPulseFreq.Text = "";
                this.txtPulseDuty.Text = "";
            }
        }
    }
}
