namespace Advantech.BrilatiaForm
{
    partial class SettingBrilatiaDO
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingBrilatiaDO));
            this.gbxSelItems = new System.Windows.Forms.GroupBox();
            this.panelPulseOutSetting = new System.Windows.Forms.Panel();
            this.txtPulseDuty = new System.Windows.Forms.TextBox();
            this.btnApplyDoPulseSetting = new System.Windows.Forms.Button();
            this.numericPulseOutCnt = new System.Windows.Forms.NumericUpDown();
            this.lblPulseOutCnt = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.txtPulseFreq = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.numPulseLow = new System.Windows.Forms.NumericUpDown();
            this.numPulseHigh = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.labDoMode = new System.Windows.Forms.Label();
            this.btnApplySelDoMode = new System.Windows.Forms.Button();
            this.cbxDoMode = new System.Windows.Forms.ComboBox();
            this.chkApplyAll = new System.Windows.Forms.CheckBox();
            this.tabCtlChannelControl = new System.Windows.Forms.TabControl();
            this.tabDo = new System.Windows.Forms.TabPage();
            this.btnFalse = new System.Windows.Forms.Button();
            this.btnTrue = new System.Windows.Forms.Button();
            this.tabPulseOut = new System.Windows.Forms.TabPage();
            this.txbRemainPulseOutCnt = new System.Windows.Forms.TextBox();
            this.btnPulseOutStop = new System.Windows.Forms.Button();
            this.btnPulseOutStart = new System.Windows.Forms.Button();
            this.lblRemainingPulseOutCnt = new System.Windows.Forms.Label();
            this.gbxSafetySetting = new System.Windows.Forms.GroupBox();
            this.btnSetSafetyValue = new System.Windows.Forms.Button();
            this.panelSetting = new System.Windows.Forms.Panel();
            this.panelSingleChOperation = new System.Windows.Forms.Panel();
            this.txtSelChannel = new System.Windows.Forms.TextBox();
            this.gbxModuleSetting = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.gbxKeepPulseOutSetting = new System.Windows.Forms.GroupBox();
            this.pbxDoKeepSettingsTip = new System.Windows.Forms.PictureBox();
            this.btnApplyKeepDoPulseOutSetting = new System.Windows.Forms.Button();
            this.labChannel = new System.Windows.Forms.Label();
            this.gbxSelItems.SuspendLayout();
            this.panelPulseOutSetting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericPulseOutCnt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPulseLow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPulseHigh)).BeginInit();
            this.tabCtlChannelControl.SuspendLayout();
            this.tabDo.SuspendLayout();
            this.tabPulseOut.SuspendLayout();
            this.gbxSafetySetting.SuspendLayout();
            this.panelSetting.SuspendLayout();
            this.gbxModuleSetting.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.gbxKeepPulseOutSetting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbxDoKeepSettingsTip)).BeginInit();
            this.SuspendLayout();
            // 
            // gbxSelItems
            // 
            this.gbxSelItems.Controls.Add(this.panelPulseOutSetting);
            this.gbxSelItems.Controls.Add(this.labDoMode);
            this.gbxSelItems.Controls.Add(this.btnApplySelDoMode);
            this.gbxSelItems.Controls.Add(this.cbxDoMode);
            this.gbxSelItems.Controls.Add(this.chkApplyAll);
            this.gbxSelItems.Location = new System.Drawing.Point(4, 0);
            this.gbxSelItems.Name = "gbxSelItems";
            this.gbxSelItems.Size = new System.Drawing.Size(410, 192);
            this.gbxSelItems.TabIndex = 0;
            this.gbxSelItems.TabStop = false;
            this.gbxSelItems.Text = "Selected Items";
            // 
            // panelPulseOutSetting
            // 
            this.panelPulseOutSetting.Controls.Add(this.txtPulseDuty);
            this.panelPulseOutSetting.Controls.Add(this.btnApplyDoPulseSetting);
            this.panelPulseOutSetting.Controls.Add(this.numericPulseOutCnt);
            this.panelPulseOutSetting.Controls.Add(this.lblPulseOutCnt);
            this.panelPulseOutSetting.Controls.Add(this.label9);
            this.panelPulseOutSetting.Controls.Add(this.txtPulseFreq);
            this.panelPulseOutSetting.Controls.Add(this.label7);
            this.panelPulseOutSetting.Controls.Add(this.label8);
            this.panelPulseOutSetting.Controls.Add(this.label2);
            this.panelPulseOutSetting.Controls.Add(this.label6);
            this.panelPulseOutSetting.Controls.Add(this.label4);
            this.panelPulseOutSetting.Controls.Add(this.numPulseLow);
            this.panelPulseOutSetting.Controls.Add(this.numPulseHigh);
            this.panelPulseOutSetting.Controls.Add(this.label5);
            this.panelPulseOutSetting.Controls.Add(this.label3);
            this.panelPulseOutSetting.Location = new System.Drawing.Point(8, 62);
            this.panelPulseOutSetting.Name = "panelPulseOutSetting";
            this.panelPulseOutSetting.Size = new System.Drawing.Size(399, 125);
            this.panelPulseOutSetting.TabIndex = 7;
            // 
            // txtPulseDuty
            // 
            this.txtPulseDuty.Location = new System.Drawing.Point(157, 77);
            this.txtPulseDuty.MaxLength = 10;
            this.txtPulseDuty.Name = "txtPulseDuty";
            this.txtPulseDuty.ReadOnly = true;
            this.txtPulseDuty.Size = new System.Drawing.Size(80, 20);
            this.txtPulseDuty.TabIndex = 20;
            this.txtPulseDuty.Text = "50.00";
            this.txtPulseDuty.TextChanged += new System.EventHandler(this.txtPulse_TextChanged);
            // 
            // btnApplyDoPulseSetting
            // 
            this.btnApplyDoPulseSetting.BackColor = System.Drawing.SystemColors.Control;
            this.btnApplyDoPulseSetting.Location = new System.Drawing.Point(323, 5);
            this.btnApplyDoPulseSetting.Name = "btnApplyDoPulseSetting";
            this.btnApplyDoPulseSetting.Size = new System.Drawing.Size(73, 26);
            this.btnApplyDoPulseSetting.TabIndex = 5;
            this.btnApplyDoPulseSetting.Text = "Apply";
            this.btnApplyDoPulseSetting.UseVisualStyleBackColor = false;
            this.btnApplyDoPulseSetting.Click += new System.EventHandler(this.btnApplyDoPulseOutSetting_Click);
            // 
            // numericPulseOutCnt
            // 
            this.numericPulseOutCnt.Location = new System.Drawing.Point(157, 101);
            this.numericPulseOutCnt.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.numericPulseOutCnt.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericPulseOutCnt.Name = "numericPulseOutCnt";
            this.numericPulseOutCnt.Size = new System.Drawing.Size(82, 20);
            this.numericPulseOutCnt.TabIndex = 16;
            this.numericPulseOutCnt.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // lblPulseOutCnt
            // 
            this.lblPulseOutCnt.AutoSize = true;
            this.lblPulseOutCnt.Location = new System.Drawing.Point(10, 104);
            this.lblPulseOutCnt.Name = "lblPulseOutCnt";
            this.lblPulseOutCnt.Size = new System.Drawing.Size(99, 14);
            this.lblPulseOutCnt.TabIndex = 0;
            this.lblPulseOutCnt.Text = "Pulse output count:";
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(263, 9);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(56, 19);
            this.label9.TabIndex = 15;
            this.label9.Text = "ms";
            // 
            // txtPulseFreq
            // 
            this.txtPulseFreq.Location = new System.Drawing.Point(157, 54);
            this.txtPulseFreq.MaxLength = 10;
            this.txtPulseFreq.Name = "txtPulseFreq";
            this.txtPulseFreq.ReadOnly = true;
            this.txtPulseFreq.Size = new System.Drawing.Size(80, 20);
            this.txtPulseFreq.TabIndex = 19;
            this.txtPulseFreq.Text = "5000.00";
            this.txtPulseFreq.TextChanged += new System.EventHandler(this.txtPulse_TextChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(263, 60);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(20, 14);
            this.label7.TabIndex = 0;
            this.label7.Text = "Hz";
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(263, 35);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(56, 18);
            this.label8.TabIndex = 14;
            this.label8.Text = "ms";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 11);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(137, 14);
            this.label2.TabIndex = 0;
            this.label2.Text = "High Level Width(1~65535)";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(263, 81);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(17, 14);
            this.label6.TabIndex = 0;
            this.label6.Text = "%";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(9, 57);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(92, 14);
            this.label4.TabIndex = 0;
            this.label4.Text = "Output frequency";
            // 
            // numPulseLow
            // 
            this.numPulseLow.Location = new System.Drawing.Point(157, 31);
            this.numPulseLow.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.numPulseLow.Minimum = new decimal(new int[] { 10, 0, 0, 0 });
            this.numPulseLow.Name = "numPulseLow";
            this.numPulseLow.Size = new System.Drawing.Size(82, 20);
            this.numPulseLow.TabIndex = 16;
            this.numPulseLow.Value = new decimal(new int[] { 10, 0, 0, 0 });
            this.numPulseLow.ValueChanged += new System.EventHandler(this.txtPulse_TextChanged);
            // 
            // numPulseHigh
            // 
            this.numPulseHigh.Location = new System.Drawing.Point(157, 8);
            this.numPulseHigh.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.numPulseHigh.Minimum = new decimal(new int[] { 10, 0, 0, 0 });
            this.numPulseHigh.Name = "numPulseHigh";
            this.numPulseHigh.Size = new System.Drawing.Size(82, 20);
            this.numPulseHigh.TabIndex = 17;
            this.numPulseHigh.Value = new decimal(new int[] { 10, 0, 0, 0 });
            this.numPulseHigh.ValueChanged += new System.EventHandler(this.txtPulse_TextChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(9, 80);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(58, 14);
            this.label5.TabIndex = 0;
            this.label5.Text = "Duty cycle";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(8, 34);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(138, 14);
            this.label3.TabIndex = 0;
            this.label3.Text = "Low Level Width(1~65535)";
            // 
            // labDoMode
            // 
            this.labDoMode.AutoSize = true;
            this.labDoMode.Location = new System.Drawing.Point(16, 41);
            this.labDoMode.Name = "labDoMode";
            this.labDoMode.Size = new System.Drawing.Size(57, 14);
            this.labDoMode.TabIndex = 3;
            this.labDoMode.Text = "DO Mode :";
            // 
            // btnApplySelDoMode
            // 
            this.btnApplySelDoMode.BackColor = System.Drawing.SystemColors.Control;
            this.btnApplySelDoMode.Location = new System.Drawing.Point(331, 36);
            this.btnApplySelDoMode.Name = "btnApplySelDoMode";
            this.btnApplySelDoMode.Size = new System.Drawing.Size(73, 26);
            this.btnApplySelDoMode.TabIndex = 5;
            this.btnApplySelDoMode.Text = "Apply";
            this.btnApplySelDoMode.UseVisualStyleBackColor = false;
            this.btnApplySelDoMode.Click += new System.EventHandler(this.btnApplySelDoMode_Click);
            // 
            // cbxDoMode
            // 
            this.cbxDoMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxDoMode.FormattingEnabled = true;
            this.cbxDoMode.Location = new System.Drawing.Point(165, 38);
            this.cbxDoMode.Name = "cbxDoMode";
            this.cbxDoMode.Size = new System.Drawing.Size(161, 22);
            this.cbxDoMode.TabIndex = 4;
            // 
            // chkApplyAll
            // 
            this.chkApplyAll.AutoSize = true;
            this.chkApplyAll.Location = new System.Drawing.Point(16, 19);
            this.chkApplyAll.Name = "chkApplyAll";
            this.chkApplyAll.Size = new System.Drawing.Size(128, 18);
            this.chkApplyAll.TabIndex = 1;
            this.chkApplyAll.Text = "Apply to All Channels";
            this.chkApplyAll.UseVisualStyleBackColor = true;
            // 
            // tabCtlChannelControl
            // 
            this.tabCtlChannelControl.Controls.Add(this.tabDo);
            this.tabCtlChannelControl.Controls.Add(this.tabPulseOut);
            this.tabCtlChannelControl.Location = new System.Drawing.Point(439, 7);
            this.tabCtlChannelControl.Name = "tabCtlChannelControl";
            this.tabCtlChannelControl.SelectedIndex = 0;
            this.tabCtlChannelControl.Size = new System.Drawing.Size(196, 122);
            this.tabCtlChannelControl.TabIndex = 6;
            // 
            // tabDo
            // 
            this.tabDo.BackColor = System.Drawing.Color.SkyBlue;
            this.tabDo.Controls.Add(this.btnFalse);
            this.tabDo.Controls.Add(this.btnTrue);
            this.tabDo.Location = new System.Drawing.Point(4, 23);
            this.tabDo.Name = "tabDo";
            this.tabDo.Padding = new System.Windows.Forms.Padding(3);
            this.tabDo.Size = new System.Drawing.Size(188, 95);
            this.tabDo.TabIndex = 0;
            this.tabDo.Text = "Do";
            // 
            // btnFalse
            // 
            this.btnFalse.BackColor = System.Drawing.SystemColors.Control;
            this.btnFalse.Location = new System.Drawing.Point(82, 6);
            this.btnFalse.Name = "btnFalse";
            this.btnFalse.Size = new System.Drawing.Size(74, 26);
            this.btnFalse.TabIndex = 0;
            this.btnFalse.Text = "Set False";
            this.btnFalse.UseVisualStyleBackColor = false;
            this.btnFalse.Click += new System.EventHandler(this.btnFalse_Click);
            // 
            // btnTrue
            // 
            this.btnTrue.BackColor = System.Drawing.SystemColors.Control;
            this.btnTrue.Location = new System.Drawing.Point(5, 6);
            this.btnTrue.Name = "btnTrue";
            this.btnTrue.Size = new System.Drawing.Size(74, 26);
            this.btnTrue.TabIndex = 0;
            this.btnTrue.Text = "Set True";
            this.btnTrue.UseVisualStyleBackColor = false;
            this.btnTrue.Click += new System.EventHandler(this.btnTrue_Click);
            // 
            // tabPulseOut
            // 
            this.tabPulseOut.BackColor = System.Drawing.Color.SkyBlue;
            this.tabPulseOut.Controls.Add(this.txbRemainPulseOutCnt);
            this.tabPulseOut.Controls.Add(this.btnPulseOutStop);
            this.tabPulseOut.Controls.Add(this.btnPulseOutStart);
            this.tabPulseOut.Controls.Add(this.lblRemainingPulseOutCnt);
            this.tabPulseOut.Location = new System.Drawing.Point(4, 23);
            this.tabPulseOut.Name = "tabPulseOut";
            this.tabPulseOut.Padding = new System.Windows.Forms.Padding(3);
            this.tabPulseOut.Size = new System.Drawing.Size(188, 95);
            this.tabPulseOut.TabIndex = 1;
            this.tabPulseOut.Text = "PulseOut";
            // 
            // txbRemainPulseOutCnt
            // 
            this.txbRemainPulseOutCnt.Location = new System.Drawing.Point(100, 8);
            this.txbRemainPulseOutCnt.Name = "txbRemainPulseOutCnt";
            this.txbRemainPulseOutCnt.Size = new System.Drawing.Size(82, 20);
            this.txbRemainPulseOutCnt.TabIndex = 9;
            // 
            // btnPulseOutStop
            // 
            this.btnPulseOutStop.BackColor = System.Drawing.SystemColors.Control;
            this.btnPulseOutStop.Location = new System.Drawing.Point(83, 36);
            this.btnPulseOutStop.Name = "btnPulseOutStop";
            this.btnPulseOutStop.Size = new System.Drawing.Size(75, 26);
            this.btnPulseOutStop.TabIndex = 18;
            this.btnPulseOutStop.Text = "Stop";
            this.btnPulseOutStop.UseVisualStyleBackColor = false;
            this.btnPulseOutStop.Click += new System.EventHandler(this.btnPulseOutStop_Click);
            // 
            // btnPulseOutStart
            // 
            this.btnPulseOutStart.BackColor = System.Drawing.SystemColors.Control;
            this.btnPulseOutStart.Location = new System.Drawing.Point(5, 36);
            this.btnPulseOutStart.Name = "btnPulseOutStart";
            this.btnPulseOutStart.Size = new System.Drawing.Size(75, 26);
            this.btnPulseOutStart.TabIndex = 18;
            this.btnPulseOutStart.Text = "Start";
            this.btnPulseOutStart.UseVisualStyleBackColor = false;
            this.btnPulseOutStart.Click += new System.EventHandler(this.btnPulseOutStart_Click);
            // 
            // lblRemainingPulseOutCnt
            // 
            this.lblRemainingPulseOutCnt.AutoSize = true;
            this.lblRemainingPulseOutCnt.Location = new System.Drawing.Point(6, 11);
            this.lblRemainingPulseOutCnt.Name = "lblRemainingPulseOutCnt";
            this.lblRemainingPulseOutCnt.Size = new System.Drawing.Size(89, 14);
            this.lblRemainingPulseOutCnt.TabIndex = 0;
            this.lblRemainingPulseOutCnt.Text = "Remaining count:";
            // 
            // gbxSafetySetting
            // 
            this.gbxSafetySetting.Controls.Add(this.btnSetSafetyValue);
            this.gbxSafetySetting.Location = new System.Drawing.Point(3, 3);
            this.gbxSafetySetting.Name = "gbxSafetySetting";
            this.gbxSafetySetting.Size = new System.Drawing.Size(136, 44);
            this.gbxSafetySetting.TabIndex = 0;
            this.gbxSafetySetting.TabStop = false;
            this.gbxSafetySetting.Text = "Safety Value";
            // 
            // btnSetSafetyValue
            // 
            this.btnSetSafetyValue.BackColor = System.Drawing.SystemColors.Control;
            this.btnSetSafetyValue.Location = new System.Drawing.Point(6, 15);
            this.btnSetSafetyValue.Name = "btnSetSafetyValue";
            this.btnSetSafetyValue.Size = new System.Drawing.Size(90, 26);
            this.btnSetSafetyValue.TabIndex = 0;
            this.btnSetSafetyValue.Text = "Set Value";
            this.btnSetSafetyValue.UseVisualStyleBackColor = false;
            this.btnSetSafetyValue.Click += new System.EventHandler(this.btnSetSafetyValue_Click);
            // 
            // panelSetting
            // 
            this.panelSetting.BackColor = System.Drawing.Color.SkyBlue;
            this.panelSetting.Controls.Add(this.panelSingleChOperation);
            this.panelSetting.Controls.Add(this.txtSelChannel);
            this.panelSetting.Controls.Add(this.gbxModuleSetting);
            this.panelSetting.Controls.Add(this.labChannel);
            this.panelSetting.Controls.Add(this.tabCtlChannelControl);
            this.panelSetting.Controls.Add(this.gbxSelItems);
            this.panelSetting.Location = new System.Drawing.Point(0, 0);
            this.panelSetting.Name = "panelSetting";
            this.panelSetting.Size = new System.Drawing.Size(650, 275);
            this.panelSetting.TabIndex = 1;
            // 
            // panelSingleChOperation
            // 
            this.panelSingleChOperation.BackColor = System.Drawing.SystemColors.Control;
            this.panelSingleChOperation.Location = new System.Drawing.Point(420, -9);
            this.panelSingleChOperation.Name = "panelSingleChOperation";
            this.panelSingleChOperation.Size = new System.Drawing.Size(10, 293);
            this.panelSingleChOperation.TabIndex = 9;
            // 
            // txtSelChannel
            // 
            this.txtSelChannel.Enabled = false;
            this.txtSelChannel.Location = new System.Drawing.Point(501, 2);
            this.txtSelChannel.Name = "txtSelChannel";
            this.txtSelChannel.ReadOnly = true;
            this.txtSelChannel.Size = new System.Drawing.Size(81, 20);
            this.txtSelChannel.TabIndex = 8;
            // 
            // gbxModuleSetting
            // 
            this.gbxModuleSetting.Controls.Add(this.flowLayoutPanel1);
            this.gbxModuleSetting.Location = new System.Drawing.Point(3, 195);
            this.gbxModuleSetting.Name = "gbxModuleSetting";
            this.gbxModuleSetting.Size = new System.Drawing.Size(411, 73);
            this.gbxModuleSetting.TabIndex = 1;
            this.gbxModuleSetting.TabStop = false;
            this.gbxModuleSetting.Text = "Module Setting";
            this.gbxModuleSetting.Visible = false;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.gbxSafetySetting);
            this.flowLayoutPanel1.Controls.Add(this.gbxKeepPulseOutSetting);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(6, 18);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(402, 51);
            this.flowLayoutPanel1.TabIndex = 2;
            // 
            // gbxKeepPulseOutSetting
            // 
            this.gbxKeepPulseOutSetting.Controls.Add(this.pbxDoKeepSettingsTip);
            this.gbxKeepPulseOutSetting.Controls.Add(this.btnApplyKeepDoPulseOutSetting);
            this.gbxKeepPulseOutSetting.Location = new System.Drawing.Point(145, 3);
            this.gbxKeepPulseOutSetting.Name = "gbxKeepPulseOutSetting";
            this.gbxKeepPulseOutSetting.Size = new System.Drawing.Size(254, 44);
            this.gbxKeepPulseOutSetting.TabIndex = 1;
            this.gbxKeepPulseOutSetting.TabStop = false;
            this.gbxKeepPulseOutSetting.Text = "Keep Setting";
            this.gbxKeepPulseOutSetting.Visible = false;
            // 
            // pbxDoKeepSettingsTip
            // 
            this.pbxDoKeepSettingsTip.Image = ((System.Drawing.Image)(resources.GetObject("pbxDoKeepSettingsTip.Image")));
            this.pbxDoKeepSettingsTip.Location = new System.Drawing.Point(223, 19);
            this.pbxDoKeepSettingsTip.Name = "pbxDoKeepSettingsTip";
            this.pbxDoKeepSettingsTip.Size = new System.Drawing.Size(22, 18);
            this.pbxDoKeepSettingsTip.TabIndex = 62;
            this.pbxDoKeepSettingsTip.TabStop = false;
            // 
            // btnApplyKeepDoPulseOutSetting
            // 
            this.btnApplyKeepDoPulseOutSetting.BackColor = System.Drawing.SystemColors.Control;
            this.btnApplyKeepDoPulseOutSetting.Location = new System.Drawing.Point(15, 15);
            this.btnApplyKeepDoPulseOutSetting.Name = "btnApplyKeepDoPulseOutSetting";
            this.btnApplyKeepDoPulseOutSetting.Size = new System.Drawing.Size(202, 26);
            this.btnApplyKeepDoPulseOutSetting.TabIndex = 0;
            this.btnApplyKeepDoPulseOutSetting.Text = "Keep Settings After Power Cycle";
            this.btnApplyKeepDoPulseOutSetting.UseVisualStyleBackColor = false;
            this.btnApplyKeepDoPulseOutSetting.Click += new System.EventHandler(this.btnApplyKeepDoPulseOutSetting_Click);
            // 
            // labChannel
            // 
            this.labChannel.AutoSize = true;
            this.labChannel.Location = new System.Drawing.Point(448, 5);
            this.labChannel.Name = "labChannel";
            this.labChannel.Size = new System.Drawing.Size(52, 14);
            this.labChannel.TabIndex = 7;
            this.labChannel.Text = "Channel :";
            // 
            // SettingBrilatiaDO
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelSetting);
            this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "SettingBrilatiaDO";
            this.Size = new System.Drawing.Size(650, 275);
            this.gbxSelItems.ResumeLayout(false);
            this.gbxSelItems.PerformLayout();
            this.panelPulseOutSetting.ResumeLayout(false);
            this.panelPulseOutSetting.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericPulseOutCnt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPulseLow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPulseHigh)).EndInit();
            this.tabCtlChannelControl.ResumeLayout(false);
            this.tabDo.ResumeLayout(false);
            this.tabPulseOut.ResumeLayout(false);
            this.tabPulseOut.PerformLayout();
            this.gbxSafetySetting.ResumeLayout(false);
            this.panelSetting.ResumeLayout(false);
            this.panelSetting.PerformLayout();
            this.gbxModuleSetting.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.gbxKeepPulseOutSetting.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbxDoKeepSettingsTip)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox gbxSelItems;
        private System.Windows.Forms.Panel panelSetting;
        private System.Windows.Forms.Button btnFalse;
        private System.Windows.Forms.Button btnTrue;
        private System.Windows.Forms.GroupBox gbxSafetySetting;
        private System.Windows.Forms.Button btnSetSafetyValue;
        private System.Windows.Forms.GroupBox gbxModuleSetting;
        private System.Windows.Forms.CheckBox chkApplyAll;
        private System.Windows.Forms.Label labDoMode;
        private System.Windows.Forms.Button btnApplySelDoMode;
        private System.Windows.Forms.ComboBox cbxDoMode;
        private System.Windows.Forms.TabControl tabCtlChannelControl;
        private System.Windows.Forms.TabPage tabDo;
        private System.Windows.Forms.TabPage tabPulseOut;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnApplyDoPulseSetting;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.NumericUpDown numPulseHigh;
        private System.Windows.Forms.NumericUpDown numPulseLow;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Button btnPulseOutStop;
        private System.Windows.Forms.Button btnPulseOutStart;
        private System.Windows.Forms.NumericUpDown numericPulseOutCnt;
        private System.Windows.Forms.Label lblPulseOutCnt;
        private System.Windows.Forms.GroupBox gbxKeepPulseOutSetting;
        private System.Windows.Forms.Button btnApplyKeepDoPulseOutSetting;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.TextBox txtPulseDuty;
        private System.Windows.Forms.TextBox txtPulseFreq;
        private System.Windows.Forms.Panel panelPulseOutSetting;
        private System.Windows.Forms.TextBox txtSelChannel;
        private System.Windows.Forms.Label labChannel;
        private System.Windows.Forms.TextBox txbRemainPulseOutCnt;
        private System.Windows.Forms.Label lblRemainingPulseOutCnt;
        private System.Windows.Forms.PictureBox pbxDoKeepSettingsTip;
        private System.Windows.Forms.Panel panelSingleChOperation;
    }
}
