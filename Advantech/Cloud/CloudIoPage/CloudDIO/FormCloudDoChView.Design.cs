/*
 * Windows Forms view that configures one digital output channel of a device described by an
 * MqttDeviceInfo. The constructor builds the controls and adds the four mode choices, then creates
 * a presenter that receives this view, the device record and the tag argument. Click handlers
 * check the user's input and pass it to presenter setters, and each result is shown in a message
 * box. Device state comes back through the public Refresh methods, which marshal onto the UI
 * thread and show the panels, values and selection for a mode number from 0 to 3. Each mode number
 * equals the combo index of its item, in the order SetModeItem adds them.
 */
using Advantech.Adam;
using Advantech.AdamForm;
using Advantech.Common;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Advantech.AdamMqttClientHelper;

namespace Advantech.Cloud.CloudIoPage.CloudDIO
{
    /// <summary>
    /// Settings view for one DO channel. All device access goes through the presenter; the Refresh
    /// methods are its way back into the controls.
    /// </summary>
    public class FormCloudDoChView : Form, IFormCloudDoChView
    {
        #region Construstor and Load

        /// <summary>
        /// The owner passes this strip in by ref and keeps using it. ReflashTitle writes only the
        /// text of its first item.
        /// </summary>
        StatusStrip m_statusBarMain;
        /// <summary>
        /// Device record used for the model lookup in the constructor and passed on to the
        /// presenter.
        /// </summary>
        MqttDeviceInfo m_deviceInfo;
        /// <summary>
        /// Created last in the constructor and set to null when the form closes. The apply, start,
        /// stop and DO handlers, RefreshMode and the combo handler all reach the device through it.
        /// </summary>
        FormCloudDoChPres m_presenter;
        Adam6000Type m_a6type;

        /// <summary>
        /// The combo items are added before the presenter exists. Selecting an item fires
        /// cbxDoMode_SelectedIndexChanged, which calls m_presenter, so nothing may select an item
        /// before the last line of this constructor.
        /// </summary>
        public FormCloudDoChView(MqttDeviceInfo deviceInfo, ref StatusStrip statusStripMain, int tag)
        {
            InitializeComponent();
            m_deviceInfo = deviceInfo;
            m_statusBarMain = statusStripMain;
            // The device name loses its "ADAM-" prefix before the lookup, so "ADAM-6050" is looked
            // up as "6050".
            m_a6type = UtClass.GetAdam6000Type(m_deviceInfo.DeviceName.Replace("ADAM-", ""));
            SetModeItem();
            m_presenter = new FormCloudDoChPres(this, deviceInfo, tag);
        }

        /// <summary>
        /// 設定模式下拉式選單之內容
        /// </summary>
        protected void SetModeItem()
        {
            // The order matters: each item's index is the mode number sent to the presenter and
            // compared in the Refresh methods. So 0 is plain DO, 1 is pulse output, 2 is low to
            // high delay and 3 is high to low delay.
            cbxDoMode.Items.Add("DO");
            cbxDoMode.Items.Add("Pulse output");
            cbxDoMode.Items.Add("Low to high delay");
            cbxDoMode.Items.Add("High to low delay");
        }

        private void FormCloudDOSettingView_Load(object sender, EventArgs e)
        {
            // The pulse panel and the DO panel share one spot on screen. RefreshPanel never shows
            // both at once.
            panelPulseVal.Location = panelDoVal.Location;
        }
        #endregion

        #region Refresh UI

        /// <summary>
        /// The Refresh methods expect a caller off the UI thread and marshal through BeginInvoke.
        /// Called on the UI thread they change nothing.
        /// </summary>
        public void RefreshDoValue(bool value)
        {
            if (InvokeRequired)
            {
                this.BeginInvoke(new Action(delegate {
                    adamLight0.Value = value;
                }));

            }
        }

        public void RefreshPulseOutputSetting(bool isContinue, int pulseCount, int pulseValue)
        {
            if (InvokeRequired)
            {
                this.BeginInvoke(new Action(delegate {
                    radbtnContinue.Checked = isContinue;
                    // Both radio buttons are set explicitly, so exactly one of them ends up
                    // checked.
                    radbtnFixed.Checked = !isContinue;
                    // The count goes into the read-only box labelled "(remain)", not into the
                    // fixed total the user types.
                    txtPulseCount.Text = pulseCount.ToString();
                }));

            }
        }

        /// <summary>
        /// 更新所有原件上之設定數值
        /// </summary>
        public void RefreshSetting(int mode, uint pulseHigh, uint pulseLow, uint delayHigh, uint delayLow)
        {
            if (InvokeRequired)
            {
                this.BeginInvoke(new Action(delegate
                    {
                        // All three fields are cleared first, so values from another mode don't
                        // linger. Modes 2 and 3 share txtDelayTime.
                        txtPulseLow.Text = "";
                        txtPulseHigh.Text = "";
                        txtDelayTime.Text = "";
                        // Mode 1 (pulse output) fills both width boxes. Mode 0, or any number
                        // outside 1–3, leaves all three boxes blank.
                        if (mode == 1)
                        {
                            txtPulseLow.Text = pulseLow.ToString();
                            txtPulseHigh.Text = pulseHigh.ToString();

                        }
                        else if (mode == 2)
                        {
                            // Low to high delay shows delayLow here, and high to low delay below
                            // shows delayHigh in the same box.
                            txtDelayTime.Text = delayLow.ToString();

                        }
                        else if (mode == 3)
                        {
                            txtDelayTime.Text = delayHigh.ToString();
                        }

                    }
                ));
            }
        }

        public void RefreshMode(int mode)
        {
            if (InvokeRequired)
            {
                this.BeginInvoke(new Action(delegate {
                    // A mode outside 0–3 leaves the current selection as it is.
                    if (mode == 0)
                    {
                        // A new SelectedIndex raises cbxDoMode_SelectedIndexChanged, which already
                        // sets both buttons. The assignments after this chain repeat that work, so
                        // the buttons are also updated when the index did not change and the event
                        // did not fire.
                        cbxDoMode.SelectedIndex = 0;
                    }
                    else if (mode == 1)
                    {
                        cbxDoMode.SelectedIndex = 1;
                    }
                    else if (mode == 2)
                    {
                        cbxDoMode.SelectedIndex = 2;
                    }
                    else if (mode == 3)
                    {
                        cbxDoMode.SelectedIndex = 3;
                    }

                    // The apply buttons stay enabled only while the presenter's ModeNotChanged
                    // returns true for the shown selection.
                    buttonApplyToAllSetting.Enabled = m_presenter.ModeNotChanged(cbxDoMode.SelectedIndex);
                    buttonApplyChange.Enabled = m_presenter.ModeNotChanged(cbxDoMode.SelectedIndex);

                }));
            }

        }

        #endregion

        #region Event handle

        private void FormCloudDOSettingView_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (m_presenter != null)
            {
                // The reference is cleared after Dispose so a second closing event does not
                // dispose it again.
                m_presenter.Dispose();
                m_presenter = null;
            }
        }

        private void btnApplyMode_Click(object sender, EventArgs e)
        {
            // SelectedIndex stays -1 until the user or RefreshMode selects an item.
            int mode = cbxDoMode.SelectedIndex;
            if (mode == -1)
            {
                MessageBox.Show("Please select mode!", "Error", MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                return;
            }

            // The combo index is sent as the mode number. No panel changes here, because panels
            // change only through RefreshPanel.
            if (m_presenter.SetMode(mode))
            {
                MessageBox.Show("Apply mode setting successfully!", "Information",
                     MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show("Apply mode setting failed!", "Error", MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
        }

        private void buttonApplyChange_Click(object sender, EventArgs e)
        {
            // The values are held as longs because ConvertTextToUInt32 fills a long by ref. Each
            // is cast to uint before it is sent to the presenter.
            long pulseHigh = 0;
            long pulseLow = 0;
            long delayTime = 0;
            int mode = cbxDoMode.SelectedIndex;
            if (mode == -1)
            {
                MessageBox.Show("Please select mode!", "Error", MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                return;
            }
            // Mode 0 has no settings to send. It falls through to the "done" message.
            if (mode == 1)
            {
                // txtPulseFreq is filled only when both widths are entered and their sum is above
                // zero. An empty frequency therefore rejects missing widths and 0 + 0.
                if (txtPulseFreq.Text.Length == 0)
                {
                    MessageBox.Show("The pulse signal width is invalid!", "Error",
                        MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    return;
                }

                // Low width is checked before high width, so when both are invalid only the
                // low-width message appears.
                if (!UtClass.ConvertTextToUInt32(txtPulseLow.Text, ref pulseLow))
                {
                    MessageBox.Show("The low signal width is invalid!", "Error",
                        MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    return;
                }

                if (!UtClass.ConvertTextToUInt32(txtPulseHigh.Text, ref pulseHigh))
                {
                    MessageBox.Show("The high signal width is invalid!", "Error",
                        MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    return;
                }

                // The argument order is high width first, then low width.
                if (!m_presenter.SetPulseOutputWidth((uint)pulseHigh, (uint)pulseLow))
                {
                    MessageBox.Show("Change pulse signal width failed!", "Error",
                        MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    return;
                }
            }
            else if (mode == 2)
            {
                // Modes 2 and 3 parse the same box. They differ only in which presenter setter
                // receives the value.
                if (!UtClass.ConvertTextToUInt32(txtDelayTime.Text, ref delayTime))
                {
                    MessageBox.Show("The delay time is invalid!", "Error",
                        MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    return;
                }

                if (!m_presenter.SetLowToHighDelay((uint)delayTime))
                {
                    MessageBox.Show("Change low to high delay time failed!", "Error",
                        MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    return;
                }
            }
            else if (mode == 3)
            {
                if (!UtClass.ConvertTextToUInt32(txtDelayTime.Text, ref delayTime))
                {
                    MessageBox.Show("The delay time is invalid!", "Error",
                        MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    return;
                }

                if (!m_presenter.SetHighToLowDelay((uint)delayTime))
                {
                    MessageBox.Show("Change high to low delay time failed!", "Error",
                        MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    return;
                }
            }

            // Every failure above returns early, so this message appears only when no check or
            // presenter call of the chosen mode failed.
            MessageBox.Show("Change setting done!", "Information");

        }


        /// <summary>
        /// Widths are in 0.1 ms units, so 10000 units make one second. For example, high 5 and low
        /// 15 give a period of 20 units (2 ms), which is 500.00 Hz at 25.00 % duty.
        /// </summary>
        private void txtPulse_TextChanged(object sender, EventArgs e)
        {
            // Both width boxes raise this handler, so the results follow every edit in either box.
            // For example, high 10 and low 0 give 1000.00 Hz at 100.00 % duty. High 0 and low 0
            // fail the sum check and clear both results.
            if (txtPulseLow.Text.Length > 0 && txtPulseHigh.Text.Length > 0)
            {
                double high = 0;
                double low = 0;
                // Text that doesn't parse, such as a pasted letter that bypassed the key filter,
                // also clears both results.
                if (double.TryParse(txtPulseHigh.Text, out high) && double.TryParse(txtPulseLow.Text, out low) && (high + low) > 0)
                {
                    
                    double freq = 10000 / (high + low);
                    double duty = 100 * high / (high + low);
                    // The unit is appended to the text. buttonApplyChange_Click tests only the
                    // length of this text, so clearing it here is what blocks a pulse-width apply.
                    txtPulseFreq.Text = freq.ToString("#0.00") + " Hz";
                    txtPulseDuty.Text = duty.ToString("#0.00") + " %";
                }
                else
                {
                    txtPulseFreq.Text = "";
                    txtPulseDuty.Text = "";
                }
            }
            else
            {
                txtPulseFreq.Text = "";
                txtPulseDuty.Text = "";
            }
        }

        /// <summary>
        /// Wired to the delay box and both pulse width boxes. The fixed total box is not wired to
        /// this handler, so its text is checked only when Start is pressed.
        /// </summary>
        private void txtInt_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits and backspace (char 8) get through to the integer fields.
            if (e.KeyChar.CompareTo('0') >= 0 && e.KeyChar.CompareTo('9') <= 0 || e.KeyChar == 8)
            {
                e.Handled = false;
                return;
            }
            // Setting Handled to true drops the key, so minus signs, decimal points and letters
            // never reach the box by typing.
            e.Handled = true;
        }

        /// <summary>
        /// Raised by the user's choice and by RefreshMode alike. Both apply buttons receive the
        /// same ModeNotChanged result for the newly shown index.
        /// </summary>
        private void cbxDoMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            buttonApplyToAllSetting.Enabled = m_presenter.ModeNotChanged(cbxDoMode.SelectedIndex);
            buttonApplyChange.Enabled = m_presenter.ModeNotChanged(cbxDoMode.SelectedIndex);
        }

        /// <summary>
        /// radbtnFixed has no handler of its own, but checking either radio button changes
        /// radbtnContinue.Checked, so this runs both ways. RefreshPulseOutputSetting sets these
        /// radios too, so a refresh that switches to fixed total also resets the count to 100.
        /// </summary>
        private void radbtnContinue_CheckedChanged(object sender, EventArgs e)
        {
            // Continuous output needs no count, so the field is locked and blanked. Going back to
            // fixed total restores the designer default of 100.
            txtPulseValue.ReadOnly = radbtnContinue.Checked;
            if (radbtnContinue.Checked)
                txtPulseValue.Text = "";
            else
                txtPulseValue.Text = "100";

        }

        private void buttonApplyToAllSetting_Click(object sender, EventArgs e)
        {
            // The wait cursor covers the blocking apply-to-all call and is reset on both the
            // success and failure paths.
            Cursor.Current = Cursors.WaitCursor;
            if (m_presenter.SetSettingToAllChannel())
            {
                MessageBox.Show("Apply all setting successfully!", "Information",
                     MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show("Apply all setting failed!", "Error", MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
            Cursor.Current = Cursors.Default;
        }

        private void btnApplyKLV_Click(object sender, EventArgs e)
        {
            // Sends the checkbox state for this channel only. RefreshPanel fills the checkbox, and
            // its group is visible only in mode 0.
            if (m_presenter.SetKlvMask(chbxDoKlv.Checked))
            {
                MessageBox.Show("Set Keep Last Value successfully!", "Information",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show("Set Keep Last Value failed!", "Error", MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
        }

        private void btnApplyKLVAll_Click(object sender, EventArgs e)
        {
            // Same wait-cursor pattern as the apply-to-all setting button, reset after either
            // outcome.
            Cursor.Current = Cursors.WaitCursor;
            if (m_presenter.SetKlvMaskToAllChannel(chbxDoKlv.Checked))
            {
                MessageBox.Show("Set Keep Last Value to all channel successfully!", "Information",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show("Set Keep Last Value to all channel failed!", "Error", MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
            Cursor.Current = Cursors.Default;
        }
        private void btnPulseStart_Click(object sender, EventArgs e)
        {
            // Only failures show a message, and a successful start is silent. The read-only
            // remaining count changes only through RefreshPulseOutputSetting.
            long count = 0;

            if (radbtnContinue.Checked)
            {
                // In continuous mode the count is always sent as 0.
                if (!m_presenter.StartPulseOutput(radbtnContinue.Checked, 0))
                {
                    MessageBox.Show("Start pulse output failed!", "Error",
                        MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    return;
                }
            }
            else
            {
                // The fixed total is parsed as UInt32 and then cast to int for the presenter.
                if (UtClass.ConvertTextToUInt32(txtPulseValue.Text, ref count))
                {
                    if (!m_presenter.StartPulseOutput(radbtnContinue.Checked, (int)count))
                    {
                        MessageBox.Show("Start pulse output failed!", "Error",
                            MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                        return;
                    }

                }
                else
                {
                    // An invalid total shows this error and sends nothing to the presenter.
                    MessageBox.Show("The fixed total is invalid!", "Error",
                        MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                }

            }

        }


        private void btnPulseStop_Click(object sender, EventArgs e)
        {
            // A successful stop shows no message.
            if (!m_presenter.StopPulseOutput())
            {
                MessageBox.Show("Stop pulse output failed!", "Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                return;
            }
        }

        private void btnDo_Click(object sender, EventArgs e)
        {

            // The new value is the inverse of what the indicator shows, which is the last value
            // pushed through RefreshDoValue.
            if (!m_presenter.SetDoValue(!adamLight0.Value))
            {
                MessageBox.Show("Set DO value failed!", "Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                return;
            }
        }


        /// <summary>
        /// A mode outside 0–3 hides all three optional panels and leaves panelSetting as it was.
        /// </summary>
        public void RefreshPanel(int mode, bool klvMask)
        {
            if (InvokeRequired)
            {
                this.BeginInvoke(new Action(delegate {
                    // Every optional panel is hidden first, then only the ones for the mode are
                    // shown. The keep-last-value group and its checkbox are shown and updated only
                    // in mode 0.
                    panelDoVal.Visible = false;
                    panelPulseVal.Visible = false;
                    gbxDoKLV.Visible = false;

                    if (mode == 0)
                    {
                        // Mode 0 hides the settings area because plain DO has nothing to send
                        // through Apply change.
                        panelSetting.Visible = false;
                        panelDoVal.Visible = true;
                        gbxDoKLV.Visible = true;
                        chbxDoKlv.Checked = klvMask;
                    }
                    else if (mode == 1)
                    {
                        panelSetting.Visible = true;
                        panelDelaySetting.Visible = false;
                        panelPulseSetting.Visible = true;
                        panelPulseVal.Visible = true;

                    }
                    else if (mode == 2 || mode == 3)
                    {
                        panelSetting.Visible = true;
                        panelDelaySetting.Visible = true;
                        panelPulseSetting.Visible = false;
                        // Delay modes show the DO panel with its light and DO button. Its
                        // keep-last-value group stays hidden because of the reset above.
                        panelDoVal.Visible = true;

                    }
                }));

            }
        }

        /// <summary>
        /// This is not marshalled, so it must run on the UI thread. The status strip must already
        /// have at least one item.
        /// </summary>
        public void ReflashTitle(string title)
        {
            m_statusBarMain.Items[0].Text = title;
            lblTitle.Text = title;
        }

        #endregion

        /// <summary>
        /// Designer layout and event wiring; these handler hookups are the only links from the
        /// controls to the methods above. The DO panel and the pulse panel start at different
        /// heights below panel1 until Load moves the pulse panel onto the DO panel. Both of them
        /// and panelSetting start hidden, so no mode-specific control shows before the first
        /// RefreshPanel. Fixed total starts checked, with 100 as the count.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.panelSetting = new System.Windows.Forms.Panel();
            this.panelDelaySetting = new System.Windows.Forms.Panel();
            this.label10 = new System.Windows.Forms.Label();
            this.txtDelayTime = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.panelPulseSetting = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.txtPulseDuty = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.txtPulseFreq = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.txtPulseHigh = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.txtPulseLow = new System.Windows.Forms.TextBox();
            this.labelCntMin = new System.Windows.Forms.Label();
            this.buttonApplyChange = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.panelDoMode = new System.Windows.Forms.Panel();
            this.btnApplyMode = new System.Windows.Forms.Button();
            this.cbxDoMode = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.buttonApplyToAllSetting = new System.Windows.Forms.Button();
            this.panelPulseVal = new System.Windows.Forms.Panel();
            this.label14 = new System.Windows.Forms.Label();
            this.txtPulseCount = new System.Windows.Forms.TextBox();
            this.btnPulseStop = new System.Windows.Forms.Button();
            this.radbtnFixed = new System.Windows.Forms.RadioButton();
            this.radbtnContinue = new System.Windows.Forms.RadioButton();
            this.btnPulseStart = new System.Windows.Forms.Button();
            this.txtPulseValue = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.panelDoVal = new System.Windows.Forms.Panel();
            this.gbxDoKLV = new System.Windows.Forms.GroupBox();
            this.btnApplyKLVAll = new System.Windows.Forms.Button();
            this.chbxDoKlv = new System.Windows.Forms.CheckBox();
            this.btnApplyKLV = new System.Windows.Forms.Button();
            this.adamLight0 = new Advantech.Graph.AdamLight();
            this.btnDo = new System.Windows.Forms.Button();
            this.label12 = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.panelSetting.SuspendLayout();
            this.panelDelaySetting.SuspendLayout();
            this.panelPulseSetting.SuspendLayout();
            this.panelDoMode.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panelPulseVal.SuspendLayout();
            this.panelDoVal.SuspendLayout();
            this.gbxDoKLV.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panelSetting);
            this.panel1.Controls.Add(this.panelDoMode);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panel1.Location = new System.Drawing.Point(1, 41);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(536, 280);
            this.panel1.TabIndex = 13;
            // 
            // panelSetting
            // 
            this.panelSetting.Controls.Add(this.panelDelaySetting);
            this.panelSetting.Controls.Add(this.panelPulseSetting);
            this.panelSetting.Controls.Add(this.buttonApplyChange);
            this.panelSetting.Controls.Add(this.label4);
            this.panelSetting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelSetting.Location = new System.Drawing.Point(0, 48);
            this.panelSetting.Name = "panelSetting";
            this.panelSetting.Size = new System.Drawing.Size(424, 232);
            this.panelSetting.TabIndex = 7;
            this.panelSetting.Visible = false;
            // 
            // panelDelaySetting
            // 
            this.panelDelaySetting.BackColor = System.Drawing.Color.SkyBlue;
            this.panelDelaySetting.Controls.Add(this.label10);
            this.panelDelaySetting.Controls.Add(this.txtDelayTime);
            this.panelDelaySetting.Controls.Add(this.label11);
            this.panelDelaySetting.Location = new System.Drawing.Point(73, 8);
            this.panelDelaySetting.Name = "panelDelaySetting";
            this.panelDelaySetting.Size = new System.Drawing.Size(241, 40);
            this.panelDelaySetting.TabIndex = 0;
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(178, 10);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(45, 24);
            this.label10.TabIndex = 0;
            this.label10.Text = "0.1 ms";
            // 
            // txtDelayTime
            // 
            this.txtDelayTime.Location = new System.Drawing.Point(92, 8);
            this.txtDelayTime.MaxLength = 10;
            this.txtDelayTime.Name = "txtDelayTime";
            this.txtDelayTime.Size = new System.Drawing.Size(80, 20);
            this.txtDelayTime.TabIndex = 4;
            this.txtDelayTime.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtInt_KeyPress);
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(8, 10);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(78, 24);
            this.label11.TabIndex = 2;
            this.label11.Text = "Delay time";
            // 
            // panelPulseSetting
            // 
            this.panelPulseSetting.BackColor = System.Drawing.Color.SkyBlue;
            this.panelPulseSetting.Controls.Add(this.label2);
            this.panelPulseSetting.Controls.Add(this.txtPulseDuty);
            this.panelPulseSetting.Controls.Add(this.label3);
            this.panelPulseSetting.Controls.Add(this.label8);
            this.panelPulseSetting.Controls.Add(this.txtPulseFreq);
            this.panelPulseSetting.Controls.Add(this.label9);
            this.panelPulseSetting.Controls.Add(this.label5);
            this.panelPulseSetting.Controls.Add(this.txtPulseHigh);
            this.panelPulseSetting.Controls.Add(this.label7);
            this.panelPulseSetting.Controls.Add(this.label6);
            this.panelPulseSetting.Controls.Add(this.txtPulseLow);
            this.panelPulseSetting.Controls.Add(this.labelCntMin);
            this.panelPulseSetting.Location = new System.Drawing.Point(73, 48);
            this.panelPulseSetting.Name = "panelPulseSetting";
            this.panelPulseSetting.Size = new System.Drawing.Size(343, 168);
            this.panelPulseSetting.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(232, 132);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(56, 24);
            this.label2.TabIndex = 0;
            this.label2.Text = "%";
            // 
            // txtPulseDuty
            // 
            this.txtPulseDuty.Location = new System.Drawing.Point(129, 130);
            this.txtPulseDuty.MaxLength = 10;
            this.txtPulseDuty.Name = "txtPulseDuty";
            this.txtPulseDuty.ReadOnly = true;
            this.txtPulseDuty.Size = new System.Drawing.Size(80, 20);
            this.txtPulseDuty.TabIndex = 8;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(8, 132);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(116, 24);
            this.label3.TabIndex = 2;
            this.label3.Text = "Duty cycle";
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(232, 92);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(56, 24);
            this.label8.TabIndex = 3;
            this.label8.Text = "Hz";
            // 
            // txtPulseFreq
            // 
            this.txtPulseFreq.Location = new System.Drawing.Point(129, 90);
            this.txtPulseFreq.MaxLength = 10;
            this.txtPulseFreq.Name = "txtPulseFreq";
            this.txtPulseFreq.ReadOnly = true;
            this.txtPulseFreq.Size = new System.Drawing.Size(80, 20);
            this.txtPulseFreq.TabIndex = 7;
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(8, 92);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(116, 24);
            this.label9.TabIndex = 5;
            this.label9.Text = "Output frequency";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(232, 52);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(56, 24);
            this.label5.TabIndex = 6;
            this.label5.Text = "0.1 ms";
            // 
            // txtPulseHigh
            // 
            this.txtPulseHigh.Location = new System.Drawing.Point(129, 50);
            this.txtPulseHigh.MaxLength = 10;
            this.txtPulseHigh.Name = "txtPulseHigh";
            this.txtPulseHigh.Size = new System.Drawing.Size(80, 20);
            this.txtPulseHigh.TabIndex = 6;
            this.txtPulseHigh.TextChanged += new System.EventHandler(this.txtPulse_TextChanged);
            this.txtPulseHigh.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtInt_KeyPress);
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(8, 52);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(116, 24);
            this.label7.TabIndex = 8;
            this.label7.Text = "High signal width";
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(232, 12);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(56, 24);
            this.label6.TabIndex = 9;
            this.label6.Text = "0.1 ms";
            // 
            // txtPulseLow
            // 
            this.txtPulseLow.Location = new System.Drawing.Point(129, 10);
            this.txtPulseLow.MaxLength = 10;
            this.txtPulseLow.Name = "txtPulseLow";
            this.txtPulseLow.Size = new System.Drawing.Size(80, 20);
            this.txtPulseLow.TabIndex = 5;
            this.txtPulseLow.TextChanged += new System.EventHandler(this.txtPulse_TextChanged);
            this.txtPulseLow.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtInt_KeyPress);
            // 
            // labelCntMin
            // 
            this.labelCntMin.Location = new System.Drawing.Point(8, 12);
            this.labelCntMin.Name = "labelCntMin";
            this.labelCntMin.Size = new System.Drawing.Size(116, 24);
            this.labelCntMin.TabIndex = 11;
            this.labelCntMin.Text = "Low signal width";
            // 
            // buttonApplyChange
            // 
            this.buttonApplyChange.Location = new System.Drawing.Point(317, 8);
            this.buttonApplyChange.Name = "buttonApplyChange";
            this.buttonApplyChange.Size = new System.Drawing.Size(98, 32);
            this.buttonApplyChange.TabIndex = 9;
            this.buttonApplyChange.Text = "Apply change";
            this.buttonApplyChange.Click += new System.EventHandler(this.buttonApplyChange_Click);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(16, 16);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(64, 24);
            this.label4.TabIndex = 3;
            this.label4.Text = "Setting:";

            // panelDoMode
            // 
            this.panelDoMode.BackColor = System.Drawing.Color.SkyBlue;
            this.panelDoMode.Controls.Add(this.btnApplyMode);
            this.panelDoMode.Controls.Add(this.cbxDoMode);
            this.panelDoMode.Controls.Add(this.label1);
            this.panelDoMode.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelDoMode.Location = new System.Drawing.Point(0, 0);
            this.panelDoMode.Name = "panelDoMode";
            this.panelDoMode.Size = new System.Drawing.Size(424, 48);
            this.panelDoMode.TabIndex = 8;
            // 
            // btnApplyMode
            // 
            this.btnApplyMode.BackColor = System.Drawing.SystemColors.Control;
            this.btnApplyMode.Location = new System.Drawing.Point(318, 8);
            this.btnApplyMode.Name = "btnApplyMode";
            this.btnApplyMode.Size = new System.Drawing.Size(98, 32);
            this.btnApplyMode.TabIndex = 3;
            this.btnApplyMode.Text = "Apply mode";
            this.btnApplyMode.UseVisualStyleBackColor = false;
            this.btnApplyMode.Click += new System.EventHandler(this.btnApplyMode_Click);
            // 
            // cbxDoMode
            // 
            this.cbxDoMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxDoMode.Location = new System.Drawing.Point(96, 14);
            this.cbxDoMode.Name = "cbxDoMode";
            this.cbxDoMode.Size = new System.Drawing.Size(136, 22);
            this.cbxDoMode.TabIndex = 1;
            this.cbxDoMode.SelectedIndexChanged += new System.EventHandler(this.cbxDoMode_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(16, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(80, 24);
            this.label1.TabIndex = 2;
            this.label1.Text = "DO mode:";
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.buttonApplyToAllSetting);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel2.Location = new System.Drawing.Point(424, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(112, 280);
            this.panel2.TabIndex = 0;
            // 
            // buttonApplyToAllSetting
            // 
            this.buttonApplyToAllSetting.Location = new System.Drawing.Point(7, 8);
            this.buttonApplyToAllSetting.Name = "buttonApplyToAllSetting";
            this.buttonApplyToAllSetting.Size = new System.Drawing.Size(98, 32);
            this.buttonApplyToAllSetting.TabIndex = 10;
            this.buttonApplyToAllSetting.Text = "Apply to all";
            this.buttonApplyToAllSetting.Click += new System.EventHandler(this.buttonApplyToAllSetting_Click);
            // 
            // panelPulseVal
            // 
            this.panelPulseVal.BackColor = System.Drawing.Color.SkyBlue;
            this.panelPulseVal.Controls.Add(this.label14);
            this.panelPulseVal.Controls.Add(this.txtPulseCount);
            this.panelPulseVal.Controls.Add(this.btnPulseStop);
            this.panelPulseVal.Controls.Add(this.radbtnFixed);
            this.panelPulseVal.Controls.Add(this.radbtnContinue);
            this.panelPulseVal.Controls.Add(this.btnPulseStart);
            this.panelPulseVal.Controls.Add(this.txtPulseValue);
            this.panelPulseVal.Controls.Add(this.label13);
            this.panelPulseVal.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panelPulseVal.Location = new System.Drawing.Point(1, 392);
            this.panelPulseVal.Name = "panelPulseVal";
            this.panelPulseVal.Size = new System.Drawing.Size(536, 56);
            this.panelPulseVal.TabIndex = 11;
            this.panelPulseVal.Visible = false;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(141, 41);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(47, 14);
            this.label14.TabIndex = 10;
            this.label14.Text = "(remain)";
            // 
            // txtPulseCount
            // 
            this.txtPulseCount.Location = new System.Drawing.Point(126, 16);
            this.txtPulseCount.MaxLength = 10;
            this.txtPulseCount.Name = "txtPulseCount";
            this.txtPulseCount.ReadOnly = true;
            this.txtPulseCount.Size = new System.Drawing.Size(72, 20);
            this.txtPulseCount.TabIndex = 17;
            this.txtPulseCount.Text = "0";
            // 
            // btnPulseStop
            // 
            this.btnPulseStop.BackColor = System.Drawing.SystemColors.Control;
            this.btnPulseStop.Location = new System.Drawing.Point(462, 12);
            this.btnPulseStop.Name = "btnPulseStop";
            this.btnPulseStop.Size = new System.Drawing.Size(64, 32);
            this.btnPulseStop.TabIndex = 16;
            this.btnPulseStop.Text = "Stop";
            this.btnPulseStop.UseVisualStyleBackColor = false;
            this.btnPulseStop.Click += new System.EventHandler(this.btnPulseStop_Click);
            // 
            // radbtnFixed
            // 
            this.radbtnFixed.Checked = true;
            this.radbtnFixed.Location = new System.Drawing.Point(218, 29);
            this.radbtnFixed.Name = "radbtnFixed";
            this.radbtnFixed.Size = new System.Drawing.Size(88, 24);
            this.radbtnFixed.TabIndex = 13;
            this.radbtnFixed.TabStop = true;
            this.radbtnFixed.Text = "Fixed total";
            // 
            // radbtnContinue
            // 
            this.radbtnContinue.Location = new System.Drawing.Point(218, 3);
            this.radbtnContinue.Name = "radbtnContinue";
            this.radbtnContinue.Size = new System.Drawing.Size(88, 24);
            this.radbtnContinue.TabIndex = 12;
            this.radbtnContinue.Text = "Continue";
            this.radbtnContinue.CheckedChanged += new System.EventHandler(this.radbtnContinue_CheckedChanged);
            // 
            // btnPulseStart
            // 
            this.btnPulseStart.BackColor = System.Drawing.SystemColors.Control;
            this.btnPulseStart.Location = new System.Drawing.Point(392, 12);
            this.btnPulseStart.Name = "btnPulseStart";
            this.btnPulseStart.Size = new System.Drawing.Size(64, 32);
            this.btnPulseStart.TabIndex = 15;
            this.btnPulseStart.Text = "Start";
            this.btnPulseStart.UseVisualStyleBackColor = false;
            this.btnPulseStart.Click += new System.EventHandler(this.btnPulseStart_Click);
            // 
            // txtPulseValue
            // 
            this.txtPulseValue.Location = new System.Drawing.Point(312, 16);
            this.txtPulseValue.MaxLength = 10;
            this.txtPulseValue.Name = "txtPulseValue";
            this.txtPulseValue.Size = new System.Drawing.Size(72, 20);
            this.txtPulseValue.TabIndex = 14;
            this.txtPulseValue.Text = "100";
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(16, 16);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(89, 24);
            this.label13.TabIndex = 5;
            this.label13.Text = "Pulse output:";
            // 
            // panelDoVal
            // 
            this.panelDoVal.BackColor = System.Drawing.Color.SkyBlue;
            this.panelDoVal.Controls.Add(this.gbxDoKLV);
            this.panelDoVal.Controls.Add(this.adamLight0);
            this.panelDoVal.Controls.Add(this.btnDo);
            this.panelDoVal.Controls.Add(this.label12);
            this.panelDoVal.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panelDoVal.Location = new System.Drawing.Point(1, 327);
            this.panelDoVal.Name = "panelDoVal";
            this.panelDoVal.Size = new System.Drawing.Size(536, 56);
            this.panelDoVal.TabIndex = 12;
            this.panelDoVal.Visible = false;
            // 
            // gbxDoKLV
            // 
            this.gbxDoKLV.Controls.Add(this.btnApplyKLVAll);
            this.gbxDoKLV.Controls.Add(this.chbxDoKlv);
            this.gbxDoKLV.Controls.Add(this.btnApplyKLV);
            this.gbxDoKLV.Location = new System.Drawing.Point(254, 5);
            this.gbxDoKLV.Name = "gbxDoKLV";
            this.gbxDoKLV.Size = new System.Drawing.Size(272, 48);
            this.gbxDoKLV.TabIndex = 43;
            this.gbxDoKLV.TabStop = false;
            this.gbxDoKLV.Text = "Keep Last DO value";
            // 
            // btnApplyKLVAll
            // 
            this.btnApplyKLVAll.Location = new System.Drawing.Point(155, 17);
            this.btnApplyKLVAll.Name = "btnApplyKLVAll";
            this.btnApplyKLVAll.Size = new System.Drawing.Size(99, 20);
            this.btnApplyKLVAll.TabIndex = 43;
            this.btnApplyKLVAll.Text = "Apply to all";
            this.btnApplyKLVAll.UseVisualStyleBackColor = true;
            this.btnApplyKLVAll.Click += new System.EventHandler(this.btnApplyKLVAll_Click);
            // 
            // chbxDoKlv
            // 
            this.chbxDoKlv.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.chbxDoKlv.AutoSize = true;
            this.chbxDoKlv.Location = new System.Drawing.Point(5, 20);
            this.chbxDoKlv.Name = "chbxDoKlv";
            this.chbxDoKlv.Size = new System.Drawing.Size(58, 18);
            this.chbxDoKlv.TabIndex = 41;
            this.chbxDoKlv.Text = "Enable";
            this.chbxDoKlv.UseVisualStyleBackColor = true;
            // 
            // btnApplyKLV
            // 
            this.btnApplyKLV.Location = new System.Drawing.Point(80, 17);
            this.btnApplyKLV.Name = "btnApplyKLV";
            this.btnApplyKLV.Size = new System.Drawing.Size(62, 20);
            this.btnApplyKLV.TabIndex = 42;
            this.btnApplyKLV.Text = "Apply";
            this.btnApplyKLV.UseVisualStyleBackColor = true;
            this.btnApplyKLV.Click += new System.EventHandler(this.btnApplyKLV_Click);
            // 
            // adamLight0
            // 
            this.adamLight0.BackColor = System.Drawing.Color.SkyBlue;
            this.adamLight0.LightOffColor = System.Drawing.Color.LightGray;
            this.adamLight0.LightOnColor = System.Drawing.Color.Yellow;
            this.adamLight0.Location = new System.Drawing.Point(104, 16);
            this.adamLight0.Name = "adamLight0";
            this.adamLight0.Registration = "";
            this.adamLight0.Size = new System.Drawing.Size(24, 24);
            this.adamLight0.Style = Advantech.Graph.LightStyle.Round_LightSx;
            this.adamLight0.TabIndex = 0;
            this.adamLight0.Value = false;
            // 
            // btnDo
            // 
            this.btnDo.BackColor = System.Drawing.SystemColors.Control;
            this.btnDo.Location = new System.Drawing.Point(144, 12);
            this.btnDo.Name = "btnDo";
            this.btnDo.Size = new System.Drawing.Size(56, 32);
            this.btnDo.TabIndex = 11;
            this.btnDo.Text = "DO";
            this.btnDo.UseVisualStyleBackColor = false;
            this.btnDo.Click += new System.EventHandler(this.btnDo_Click);
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(16, 16);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(80, 24);
            this.label12.TabIndex = 2;
            this.label12.Text = "DO status:";
            // 
            // lblTitle
            // 
            this.lblTitle.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.Location = new System.Drawing.Point(1, 9);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(536, 24);
            this.lblTitle.TabIndex = 14;
            this.lblTitle.Text = "ADAM-60XX DO-X setting";
            // 
            // FormCloudDoChView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(635, 470);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panelPulseVal);
            this.Controls.Add(this.panelDoVal);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormCloudDoChView";
            this.Text = "FormCloudDOSettingView";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormCloudDOSettingView_FormClosing);
            this.Load += new System.EventHandler(this.FormCloudDOSettingView_Load);
            this.panel1.ResumeLayout(false);
            this.panelSetting.ResumeLayout(false);
            this.panelDelaySetting.ResumeLayout(false);
            this.panelDelaySetting.PerformLayout();
            this.panelPulseSetting.ResumeLayout(false);
            this.panelPulseSetting.PerformLayout();
            this.panelDoMode.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panelPulseVal.ResumeLayout(false);
            this.panelPulseVal.PerformLayout();
            this.panelDoVal.ResumeLayout(false);
            this.gbxDoKLV.ResumeLayout(false);
            this.gbxDoKLV.PerformLayout();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Releases the designer container only when disposing. The presenter is released
        /// separately, in the FormClosing handler.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private IContainer components;
        private Panel panel1;
        private Panel panel2;
        private Button buttonApplyToAllSetting;
        private Panel panelSetting;
        private Button buttonApplyChange;
        private Label label4;
        private Panel panelDoMode;
        private Button btnApplyMode;
        private ComboBox cbxDoMode;
        private Label label1;
        private Panel panelDelaySetting;
        private Label label10;
        private TextBox txtDelayTime;
        private Label label11;
        private Panel panelPulseSetting;
        private Label label2;
        private TextBox txtPulseDuty;
        private Label label3;
        private Label label8;
        private TextBox txtPulseFreq;
        private Label label9;
        private Label label5;
        private TextBox txtPulseHigh;
        private Label label7;
        private Label label6;
        private TextBox txtPulseLow;
        private Label labelCntMin;
        private Panel panelPulseVal;
        private Label label14;
        private TextBox txtPulseCount;
        private Button btnPulseStop;
        private RadioButton radbtnFixed;
        private RadioButton radbtnContinue;
        private Button btnPulseStart;
        private TextBox txtPulseValue;
        private Label label13;
        private Panel panelDoVal;
        private Advantech.Graph.AdamLight adamLight0;
        private Button btnDo;
        private Label label12;
        private Label lblTitle;
        private GroupBox gbxDoKLV;
        private Button btnApplyKLVAll;
        private CheckBox chbxDoKlv;
        private Button btnApplyKLV;
    }
}
