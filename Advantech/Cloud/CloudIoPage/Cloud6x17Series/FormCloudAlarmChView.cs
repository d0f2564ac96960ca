/*
 * Shows and edits the high and low alarm settings of one analog input channel on an ADAM module
 * reached over MQTT, and acts as the view half of a view/presenter pair with FormCloudAlarmChPres.
 * The constructor works out the module model from the device name, builds the presenter and then
 * fills the combo boxes to suit that model. The presenter pushes device state back through the
 * public Refresh methods, which post their work to the UI thread with BeginInvoke. Button handlers
 * read the controls, turn them into alarm mode, limit, latch-clear or DO-mapping requests and
 * report each presenter result in a message box.
 */
using System;
using System.Windows.Forms;

using Advantech.Adam;
using Advantech.Common;
using Advantech.Graph; 
using Advantech.AdamForm;

namespace Advantech.Cloud.CloudIoPage.Cloud6x17Series
{
    /// <summary>
    /// Form of analog input channel alarm settings.
    /// </summary>
    public partial class FormCloudAlarmChView : Form, IFormCloudAlarmChView
    {
        /// <summary>
        /// Constructor of analog input channel alarm settings.
        /// </summary>
        /// <param name="deviceInfo">Device information.</param>
        /// <param name="statusStripMain">Status bar of device main.</param>
        /// <param name="tag">The associated index for this form.</param>
        public FormCloudAlarmChView(Advantech.AdamMqttClientHelper.MqttDeviceInfo deviceInfo, ref System.Windows.Forms.StatusStrip statusStripMain, int tag)
        {
            // Must run first, because every later step reads or changes controls that
            // InitializeComponent creates.
            InitializeComponent();
            
            m_deviceInfo = deviceInfo;
            m_statusBarMain = statusStripMain;

            // The "ADAM-" prefix is removed before the lookup, so "ADAM-6017" is passed as "6017";
            // every model branch below and every Refresh method depends on the value stored here.
            m_Adam6000Type = Advantech.AdamForm.UtClass.GetAdam6000Type(m_deviceInfo.DeviceName.Replace("ADAM-", ""));
            // The tag given to the constructor is the channel index, and it goes to the presenter
            // unchanged.
            m_presenter = new FormCloudAlarmChPres(this, deviceInfo, tag);

            // Hide 6018+ "Integration time" label and textbox for later decision.
            lblIntegration.Visible = false;
            txtIntegration.Visible = false;

            // Default settings.
            if (m_Adam6000Type == Adam.Adam6000Type.ADAM_6217)
            {
                // ADAM-6217, ADAM-6218 and ADAM-6015 hide both DO mapping panels, so their mapping
                // combo boxes are never filled.
                lblTitle.Text = "ADAM-6217";
                panelHighMapping.Visible = false;
                panelLowMapping.Visible = false;
            }
            else if (m_Adam6000Type == Adam.Adam6000Type.ADAM_6218)
            {
                lblTitle.Text = "ADAM-6218";
                panelHighMapping.Visible = false;
                panelLowMapping.Visible = false;
            }
            else if (m_Adam6000Type == Adam.Adam6000Type.ADAM_6015)
            {
                lblTitle.Text = "ADAM-6015";
                panelHighMapping.Visible = false;
                panelLowMapping.Visible = false;
            }
            else if (m_Adam6000Type == Adam.Adam6000Type.ADAM_6017)
            {
                // Each DO combo box gets "Disable" at index 0 and then one item per DO channel, so
                // combo index k stands for DO channel k-1; the mapping handlers and Refresh
                // mapping methods rely on this layout.
                lblTitle.Text = "ADAM-6017";

                // DO 0, 1
                cbxHighChannel.Items.Add("Disable");
                // Two DO channels, 0 and 1, giving combo indexes 0 to 2.
                for (int i = 0; i < 2; i++)
                {
                    cbxHighChannel.Items.Add(i.ToString());
                }
                cbxHighChannel.SelectedIndex = 0;
                cbxLowChannel.Items.Add("Disable");
                for (int i = 0; i < 2; i++)
                {
                    cbxLowChannel.Items.Add(i.ToString());
                }
                cbxLowChannel.SelectedIndex = 0;
            }
            else if (m_Adam6000Type == Adam.Adam6000Type.ADAM_6018)
            {
                lblTitle.Text = "ADAM-6018";

                // DO 0-7
                cbxHighChannel.Items.Add("Disable");
                // Eight DO channels, 0 to 7, giving combo indexes 0 to 8.
                for (int i = 0; i < 8; i++)
                {
                    cbxHighChannel.Items.Add(i.ToString());
                }
                cbxHighChannel.SelectedIndex = 0;

                cbxLowChannel.Items.Add("Disable");
                for (int i = 0; i < 8; i++)
                {
                    cbxLowChannel.Items.Add(i.ToString());
                }
                cbxLowChannel.SelectedIndex = 0;
            }
            else if (m_Adam6000Type == Adam.Adam6000Type.ADAM_6018P)
            {
                // ADAM-6018+ hides both the normal and the local DO mapping panels on both tabs.
                lblTitle.Text = "ADAM-6018+";
                panelHighMapping.Visible = false;
                panelHighMappingLocal.Visible = false; 
                panelLowMappingLocal.Visible = false;
                panelLowMapping.Visible = false;
            }

            // The mode lists have "Disable" at index 0 and then the AlarmMode names in the order
            // GetValues returns them; RefreshAlarmModeHelper and the apply-mode handlers depend on
            // this.
            System.Array val = System.Enum.GetValues(typeof(AlarmMode));

            // The first item is for disable alarm.
            cbxHighMode.Items.Add("Disable");
            cbxLowMode.Items.Add("Disable");
            // After the names are added, the status bar's first item gets the bare model name.
            // Only then is the channel suffix appended to the title, so for ADAM-6018 with tag 2
            // the title becomes "ADAM-6018 Channel[2] alarm setting:". A model that matches no
            // branch keeps the designer's title text. The status strip passed in must have at
            // least one item.
            foreach (System.Object obj in val)
            {
                string str = System.Enum.GetName(typeof(AlarmMode), obj);
                cbxHighMode.Items.Add(str);
                cbxLowMode.Items.Add(str);
            }

            // Display device name on status bar.
            m_statusBarMain.Items[0].Text = lblTitle.Text;

            // Set up the title information.
            lblTitle.Text += (" Channel[" + tag.ToString() + "] alarm setting:");
        }

        //if form close , presenter terminate
        private void FormCloudAlarmChView_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The presenter is disposed and set to null when the form closes; a button handler
            // that runs after this would find m_presenter null.
            if (this.m_presenter != null)
            {
                this.m_presenter.Dispose();
                this.m_presenter = null;
            }
        }

        /// <summary>
        /// Refresh scaled range when select different input range.
        /// </summary>
        public void RefreshRange(ushort usRange)
        {
            // The update is posted with BeginInvoke only when InvokeRequired is true; a call made
            // on the UI thread itself changes nothing.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action(() =>
                {
                    // Both branches show the range name in the range box and write the same unit
                    // name to the high and low limit unit labels; a model outside both lists
                    // leaves them as they are.
                    if (m_Adam6000Type == Adam.Adam6000Type.ADAM_6217
                    || m_Adam6000Type == Adam.Adam6000Type.ADAM_6218)
                    {
                        txtInputRange.Text = Adam.AnalogInput.GetRangeName(usRange);
                        lblHighUnit.Text = Adam.AnalogInput.GetUnitName(usRange);
                        lblLowUnit.Text = lblHighUnit.Text;
                    }
                    else if (m_Adam6000Type == Adam.Adam6000Type.ADAM_6015
                    || m_Adam6000Type == Adam.Adam6000Type.ADAM_6017
                    || m_Adam6000Type == Adam.Adam6000Type.ADAM_6018
                    || m_Adam6000Type == Adam.Adam6000Type.ADAM_6018P)
                    {
                        txtInputRange.Text = Adam.AnalogInput.GetRangeName(usRange);
                        lblHighUnit.Text = Adam.AnalogInput.GetUnitName(usRange);
                        lblLowUnit.Text = lblHighUnit.Text;
                    }
                }));
            }
        }

        /// <summary>
        /// Refresh analog module integration time.
        /// </summary>
        /// <param name="byIntegration">Integration value</param>
        public void RefreshIntegrationTime(byte byIntegration)
        {
            // Same threading rule as RefreshRange: only calls made from another thread are posted
            // to the UI thread.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action(() =>
                {
                    // ADAM-6217 and ADAM-6218 look up the name with the ADAM_6200 family, and the
                    // ADAM-60xx models with the ADAM_6000 family, so the same byte can give
                    // different text. The integration box was hidden in the constructor, so this
                    // text is not seen unless it is shown again.
                    if (m_Adam6000Type == Adam.Adam6000Type.ADAM_6217
                    || m_Adam6000Type == Adam.Adam6000Type.ADAM_6218)
                    {
                        txtIntegration.Text = Adam.AnalogInput.GetIntegrationName(Adam.AdamType.ADAM_6200, byIntegration);
                    }
                    else if (m_Adam6000Type == Adam.Adam6000Type.ADAM_6015
                    || m_Adam6000Type == Adam.Adam6000Type.ADAM_6017
                    || m_Adam6000Type == Adam.Adam6000Type.ADAM_6018
                    || m_Adam6000Type == Adam.Adam6000Type.ADAM_6018P)
                    {
                        txtIntegration.Text = Adam.AnalogInput.GetIntegrationName(Adam.AdamType.ADAM_6000, byIntegration);
                    } 
                }));
            }
        }

        /// <summary>
        /// Set "Not Updated" label on Channel "channel" views.
        /// </summary>
        /// <param name="channel">Channel</param>
        public void SetAiChannelNotUpdatedState(int channel)
        {
            // Unlike most Refresh methods, this one also writes directly when already on the UI
            // thread.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action(() =>
                {
                    txtInputValue.Text = "Not Updated";
                }));
            }
            else
            {
                txtInputValue.Text = "Not Updated";
            }
        }

        /// <summary>
        /// Refresh the latest analog input channel sampling value.
        /// </summary>
        /// <param name="range">Input range of the channel</param>
        /// <param name="value">The latest channel value</param>
        public void RefreshChannelValue(ushort range, ushort value)
        {
            // Takes the raw 16-bit reading, turns it into an engineering value with
            // GetScaledValue, formats it with the range's format string and adds the unit name,
            // for example a value followed by " " and the unit.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action(() =>
                {
                    // Scaling conversion, and unit name.
                    float fValue = Adam.AnalogInput.GetScaledValue(range, value);
                    // The range chooses the number of decimals as well as the unit, so it must be
                    // the channel's current range.
                    string szFormat = Adam.AnalogInput.GetFloatFormat(range);
                    txtInputValue.Text = fValue.ToString(szFormat) + " " + Adam.AnalogInput.GetUnitName(range);
                }));
            }
        }

        /// <summary>
        /// Refresh the latest analog input channel sampling value.
        /// </summary>
        /// <param name="range">Input range of the channel</param>
        /// <param name="fValue">The latest channel value in floating point format</param>
        public void RefreshChannelValue(ushort range, float fValue)
        {
            // Overload for a value that is already scaled; it skips GetScaledValue but formats and
            // labels the value the same way as the raw overload.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action(() =>
                {
                    // Scaling conversion, and unit name.
                    string szFormat = Adam.AnalogInput.GetFloatFormat(range);
                    txtInputValue.Text = fValue.ToString(szFormat) + " " + Adam.AnalogInput.GetUnitName(range);
                }));
            }
        }

        /// <summary>
        /// Helper for refrshing alarm mode.
        /// </summary>
        /// <param name="cboAlarmMode">Combobox of alarm modes.</param>
        /// <param name="enable">Enabled flag.</param>
        /// <param name="alarmMode">The new specified alarm mode.</param>
        private void RefreshAlarmModeHelper(ref ComboBox cboAlarmMode, bool enable, int alarmMode)
        {
            // Index 0 is the "Disable" item added in the constructor.
            if (!enable)
            {
                cboAlarmMode.SelectedIndex = 0;
            }
            else
            {
                // Maps the numeric mode back to its AlarmMode name so that it can be matched
                // against the combo text.
                string s = System.Enum.GetName(typeof(AlarmMode), alarmMode);

                // Linear search for the item whose text equals the mode name; if nothing matches,
                // such as for a number that is not an AlarmMode value, the current selection is
                // left unchanged.
                for (int i = 0; i < cboAlarmMode.Items.Count; i++)
                {
                    if (cboAlarmMode.Items[i].ToString() == s)
                    {
                        cboAlarmMode.SelectedIndex = i;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Refresh high alarm mode.
        /// </summary>
        /// <param name="enable">Enabled flag, true for enabeld, false for disabled.</param>
        /// <param name="alarmMode">The new specified alarm mode, can ignore it while "enable" is false.</param>
        public void RefreshHighAlarmMode(bool enable, int alarmMode)
        {
            // Uses the same BeginInvoke-only pattern; ref passes the form's combo box field itself
            // to the helper.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action(() =>
                {
                    RefreshAlarmModeHelper(ref this.cbxHighMode, enable, alarmMode);
                }));
            }
        }

        /// <summary>
        /// Refresh low alarm mode.
        /// </summary>
        /// <param name="enable">Enabled flag, true for enabeld, false for disabled.</param>
        /// <param name="alarmMode">The new specified alarm mode, can ignore it while "enable" is false.</param>
        public void RefreshLowAlarmMode(bool enable, int alarmMode)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action(() =>
                {
                    RefreshAlarmModeHelper(ref this.cbxLowMode, enable, alarmMode);
                }));
            }
        }

        /// <summary>
        /// Refresh high alarm limit with a given value.
        /// </summary>
        /// <param name="fLimit">The new high alarm limit to be refreshed.</param>
        public void RefreshHighAlarmLimit(float fLimit)
        {
            // The limit is written with the default float formatting of the current culture, the
            // same culture that Convert.ToSingle uses when the apply-limit handlers read the text
            // back.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action(() =>
                {
                    txtHighLimit.Text = fLimit.ToString();
                }));
            }
        }

        /// <summary>
        /// Refresh low alarm limit with a given value.
        /// </summary>
        /// <param name="fLimit">The new low alarm limit to be refreshed.</param>
        public void RefreshLowAlarmLimit(float fLimit)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action(() =>
                {
                    txtLowLimit.Text = fLimit.ToString();
                }));
            }
        }

        /// <summary>
        /// Refresh high alarm status of the current channel.
        /// </summary>
        /// <param name="bHigh">Boolean value to indicate set or clear high alarm status.</param>
        public void RefreshHighAlarmStatus(bool bHigh)
        {
            // Sets the high alarm light; a latch clear in btnHighClearLatch_Click can switch it
            // off before the next refresh arrives.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action(() =>
                {
                    adamLightHigh.Value = bHigh;
                }));
            }
        }

        /// <summary>
        /// Refresh low alarm status of the current channel.
        /// </summary>
        /// <param name="bLow">Boolean value to indicate set or clear low alarm status.</param>
        public void RefreshLowAlarmStatus(bool bLow)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action(() =>
                {
                    adamLightLow.Value = bLow;
                }));
            }
        }

        /// <summary>
        /// Refresh channel enalbed flag.
        /// </summary>
        /// <param name="enable">Enable flag.</param>
        public void RefreshChannelEnabled(bool enable)
        {
            // Acts only when the channel is reported disabled: it shows a notice and hides the
            // form. An enabled report changes nothing.
            if(this.InvokeRequired)
            {
                this.BeginInvoke(new Action(() => {
                    if (!enable) {
                        MessageBox.Show("This channel is disabled", "Information");
                        Hide();
                    }
                }));
            }
        }

        #region UI Events
        /// <summary>
        /// With nothing selected, btnResult stays false and the failure message is shown without
        /// calling the presenter.
        /// </summary>
        private void btnHighApplyMode_Click(object sender, EventArgs e)
        {
            bool btnResult = false;
            if (cbxHighMode.SelectedIndex != -1)
            {
                AlarmMode mode = AlarmMode.Momentary;
                bool enable = false;
                // The selected text is parsed as an AlarmMode name. "Disable" fails to parse, so
                // enable stays false and the presenter receives a disable request. When parsing
                // fails, TryParse sets mode to the default AlarmMode value, which replaces the
                // Momentary initializer.
                if (System.Enum.TryParse<AlarmMode>(cbxHighMode.SelectedItem.ToString(), out mode))
                    enable = true;
                btnResult = m_presenter.SetHighAlarmMode(enable, mode);
            }

            if (btnResult)
                MessageBox.Show("Change alarm mode done!", "Information");
            else
                MessageBox.Show("Change alarm mode failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// Low-alarm mirror of btnHighApplyMode_Click, using cbxLowMode and SetLowAlarmMode.
        /// </summary>
        private void btnLowApplyMode_Click(object sender, EventArgs e)
        {
            bool btnResult = false;
            if (cbxLowMode.SelectedIndex != -1)
            {
                AlarmMode mode = AlarmMode.Momentary;
                bool enable = false;
                if (System.Enum.TryParse<AlarmMode>(cbxLowMode.SelectedItem.ToString(), out mode))
                    enable = true;
                btnResult = m_presenter.SetLowAlarmMode(enable, mode);
            }

            if (btnResult)
                MessageBox.Show("Change alarm mode done!", "Information");
            else
                MessageBox.Show("Change alarm mode failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// Any exception in the block, from parsing the text or from the presenter call, is
        /// reported as "Invalid alarm limit!".
        /// </summary>
        private void btnHighApplyLimit_Click(object sender, EventArgs e)
        {
            try
            {
                // Convert.ToSingle uses the current culture and throws FormatException for empty
                // or non-numeric text, which sends control to the catch.
                float fLimit = Convert.ToSingle(this.txtHighLimit.Text);

                // Maximum input value is "Full Scale",
                // and minimum input value is "-Full Scale".
                const float FULL_SCALE = 9999.0f;
                const float NAGTIVE_FULL_SCALE = -9999.0f;
                // Out-of-range input is clamped rather than rejected: 12000 becomes 9999 and
                // -20000 becomes -9999. The text box is rewritten so that it shows the value
                // actually sent.
                if (fLimit > FULL_SCALE || fLimit < NAGTIVE_FULL_SCALE)
                {
                    if (fLimit > FULL_SCALE)
                    {
                        fLimit = FULL_SCALE;
                    }
                    else
                    {
                        fLimit = NAGTIVE_FULL_SCALE;
                    }
                    this.txtHighLimit.Text = fLimit.ToString();
                }

                // The limit goes to the presenter only after clamping, so the device never
                // receives a value outside plus or minus 9999 from this handler.
                if (m_presenter.SetHighAlarmLimit(fLimit) == true)
                    MessageBox.Show("Change alarm limit done!", "Information");
                else
                    MessageBox.Show("Change alarm limit failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
            }
            catch
            {
                MessageBox.Show("Invalid alarm limit!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Low-alarm mirror of btnHighApplyLimit_Click, with the same clamping to plus or minus
        /// 9999 and the same catch-all error message.
        /// </summary>
        private void btnLowApplyLimit_Click(object sender, EventArgs e)
        {
            try
            {
                float fLimit = Convert.ToSingle(this.txtLowLimit.Text);

                // Maximum input value is "Full Scale",
                // and minimum input value is "-Full Scale".
                const float FULL_SCALE = 9999.0f;
                const float NAGTIVE_FULL_SCALE = -9999.0f;
                if (fLimit > FULL_SCALE || fLimit < NAGTIVE_FULL_SCALE)
                {
                    if (fLimit > FULL_SCALE)
                    {
                        fLimit = FULL_SCALE;
                    }
                    else
                    {
                        fLimit = NAGTIVE_FULL_SCALE;
                    }
                    this.txtLowLimit.Text = fLimit.ToString();
                }

                if (m_presenter.SetLowAlarmLimit(fLimit) == true)
                    MessageBox.Show("Change alarm limit done!", "Information");
                else
                    MessageBox.Show("Change alarm limit failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
            }
            catch
            {
                MessageBox.Show("Invalid alarm limit!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// On success the light is switched off at once instead of waiting for the next status
        /// refresh; on failure the light is left as it was.
        /// </summary>
        private void btnLowClearLatch_Click(object sender, EventArgs e)
        {
            if (m_presenter.SetLowAlarmLatchClear())
                this.adamLightLow.Value = false;
            else
                MessageBox.Show("Clear alarm latch failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// High-alarm mirror of btnLowClearLatch_Click.
        /// </summary>
        private void btnHighClearLatch_Click(object sender, EventArgs e)
        {
            if (m_presenter.SetHighAlarmLatchClear())
                this.adamLightHigh.Value = false;
            else
                MessageBox.Show("Clear alarm latch failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// The presenter reports a DO clash through bConflict. A call that succeeds but sets
        /// bConflict is still shown as an error.
        /// </summary>
        private void btnHighApplyMapping_Click(object sender, EventArgs e)
        {
            bool btnResult = false;
            try
            {
                int doChannel;
                bool bConflict = false;
                // Only ADAM-6017 and ADAM-6018 send a mapping request. For any other model
                // btnResult stays false and the failure message appears.
                if(m_Adam6000Type == Adam.Adam6000Type.ADAM_6017 ||
                   m_Adam6000Type == Adam.Adam6000Type.ADAM_6018 )
                {
                    if (cbxHighChannel.SelectedIndex == 0)
                    {
                        doChannel = -1;
                        btnResult = m_presenter.SetDoMapping(doChannel, AlarmFunction.HighAlarm, false, ref bConflict);
                    }
                    else
                    {
                        // Undoes the "Disable" offset: on ADAM-6018, selecting "3" gives index 4,
                        // so DO channel 3 is sent with enable true. Index 0 sends channel -1 with
                        // enable false.
                        doChannel = cbxHighChannel.SelectedIndex - 1;
                        btnResult = m_presenter.SetDoMapping(doChannel, AlarmFunction.HighAlarm, true, ref bConflict);
                    }
                }

                if (btnResult)
                {
                    if(bConflict)
                        MessageBox.Show("There is a conflict with other channel!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                    else
                        MessageBox.Show("Change alarm mapping done!", "Information");
                }
                else
                    MessageBox.Show("Change alarm mapping failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
            }
            catch
            {
                MessageBox.Show("Invalid alarm mapping!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Low-alarm mirror of btnHighApplyMapping_Click, sending AlarmFunction.LowAlarm and
        /// reading cbxLowChannel.
        /// </summary>
        private void btnLowApplyMapping_Click(object sender, EventArgs e)
        {
            bool btnResult = false;
            try
            {
                int doChannel;
                bool bConflict = false;
                if (m_Adam6000Type == Adam.Adam6000Type.ADAM_6017 ||
                   m_Adam6000Type == Adam.Adam6000Type.ADAM_6018)
                {
                    if (cbxLowChannel.SelectedIndex == 0)
                    {
                        doChannel = -1;
                        btnResult = m_presenter.SetDoMapping(doChannel, AlarmFunction.LowAlarm, false, ref bConflict);
                    }
                    else
                    {
                        doChannel = cbxLowChannel.SelectedIndex - 1;
                        btnResult = m_presenter.SetDoMapping(doChannel, AlarmFunction.LowAlarm, true, ref bConflict);
                    }
                }

                if (btnResult)
                {
                    if (bConflict)
                        MessageBox.Show("There is a conflict with other channel!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                    else
                        MessageBox.Show("Change alarm mapping done!", "Information");
                }
                else
                    MessageBox.Show("Change alarm mapping failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
            }
            catch
            {
                MessageBox.Show("Invalid alarm mapping!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
            }
        }

        #endregion

        /// <summary>
        /// Refresh high alarm DO mapping status.
        /// </summary>
        /// <param name="enable">true as enabled, false as disabled.</param>
        /// <param name="doChannel">The DO channel to be mapped.</param>
        public void RefreshHighAlarmMapping(bool enable, int doChannel)
        {
            // Applies mapping reports from the presenter only on ADAM-6017 and ADAM-6018, the
            // models whose DO combo boxes are filled.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action(() =>
                {
                    if(m_Adam6000Type == Adam.Adam6000Type.ADAM_6017 || 
                       m_Adam6000Type == Adam.Adam6000Type.ADAM_6018)
                    {
                        if (!enable)
                        {
                            // A disable report clears the selection only when it names the DO
                            // channel currently shown. A report for another DO, for example DO 1
                            // while DO 0 is selected, leaves the combo box unchanged.
                            if( (this.cbxHighChannel.SelectedIndex - 1) == doChannel)
                                cbxHighChannel.SelectedIndex = 0;
                        }
                        else
                        {
                            // Adds the "Disable" offset back: DO 0 selects index 1. doChannel must
                            // be between 0 and the model's last DO, 1 or 7; otherwise setting
                            // SelectedIndex throws inside the posted action.
                            cbxHighChannel.SelectedIndex = doChannel + 1;
                        }
                    }
                }));
            }
        }

        /// <summary>
        /// Refresh low alarm DO mapping status.
        /// </summary>
        /// <param name="enable">true as enabled, false as disabled.</param>
        /// <param name="doChannel">The DO channel to be mapped.</param>
        public void RefreshLowAlarmMapping(bool enable, int doChannel)
        {
            // Low-alarm mirror of RefreshHighAlarmMapping: it uses the same index offset and
            // clears the selection only when the disabled DO is the one currently selected.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action(() =>
                {
                    if (m_Adam6000Type == Adam.Adam6000Type.ADAM_6017 ||
                        m_Adam6000Type == Adam.Adam6000Type.ADAM_6018)
                    {
                        if (!enable)
                        {
                            if ( (this.cbxLowChannel.SelectedIndex - 1) == doChannel)
                                cbxLowChannel.SelectedIndex = 0;
                        }
                        else
                        {
                            cbxLowChannel.SelectedIndex = doChannel + 1;
                        }
                    }
                }));
            }
        }
    }
}
