namespace Advantech.AdamForm
{
    partial class FormAdam4019P
    {
        /// <summary>
        /// 設計工具所需的變數。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清除任何使用中的資源。
        /// </summary>
        /// <param name="disposing">如果應該處置受控資源則為 true，否則為 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 設計工具產生的程式碼

        /// <summary>
        /// 此為設計工具支援所需的方法 - 請勿使用程式碼編輯器
        /// 修改這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAdam4019P));
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.tabControlChannel = new System.Windows.Forms.TabControl();
            this.tabPageModule = new System.Windows.Forms.TabPage();
            this.cbxCOMSetting = new System.Windows.Forms.ComboBox();
            this.labelCOMSetting = new System.Windows.Forms.Label();
            this.cbxIntegration = new System.Windows.Forms.ComboBox();
            this.labelTemperature = new System.Windows.Forms.Label();
            this.txtIntTime = new System.Windows.Forms.TextBox();
            this.btnFWUpdate = new System.Windows.Forms.Button();
            this.gbxConfig = new System.Windows.Forms.GroupBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnLoad = new System.Windows.Forms.Button();
            this.label10 = new System.Windows.Forms.Label();
            this.txtCommWDT = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.cbxProtocol = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.cbxDataformat = new System.Windows.Forms.ComboBox();
            this.labelDataFormat = new System.Windows.Forms.Label();
            this.btnApplyModule = new System.Windows.Forms.Button();
            this.numAddrDec = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.txtAddrHex = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cbxBaud = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.chkboxChecksum = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtVersion = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tabPageDataArea = new System.Windows.Forms.TabPage();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnApplyRange = new System.Windows.Forms.Button();
            this.cbRangeFollowCH0 = new System.Windows.Forms.CheckBox();
            this.cbxChannel = new System.Windows.Forms.ComboBox();
            this.cbxInputRange = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPageChannel = new System.Windows.Forms.TabPage();
            this.cbEnableAll = new System.Windows.Forms.CheckBox();
            this.listViewChannel = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.btnWaveScan = new System.Windows.Forms.Button();
            this.btnApplyCh = new System.Windows.Forms.Button();
            this.panelCalibration = new System.Windows.Forms.Panel();
            this.btnCJCCalib = new System.Windows.Forms.Button();
            this.btnSpanCalib = new System.Windows.Forms.Button();
            this.btnZeroCalib = new System.Windows.Forms.Button();
            this.tabPageAdvSetup = new System.Windows.Forms.TabPage();
            this.panelBurnout = new System.Windows.Forms.Panel();
            this.btnBurnOutEnableApply = new System.Windows.Forms.Button();
            this.cbxBurnOutEnable = new System.Windows.Forms.ComboBox();
            this.lblBurnOutReturnValue = new System.Windows.Forms.Label();
            this.lblBurnOutEnable = new System.Windows.Forms.Label();
            this.btnBurnOutReturnValueApply = new System.Windows.Forms.Button();
            this.label17 = new System.Windows.Forms.Label();
            this.cbxBurnOutReturnValue = new System.Windows.Forms.ComboBox();
            this.lblTitle = new System.Windows.Forms.Label();
            this.tabControlChannel.SuspendLayout();
            this.tabPageModule.SuspendLayout();
            this.gbxConfig.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numAddrDec)).BeginInit();
            this.tabPageDataArea.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPageChannel.SuspendLayout();
            this.panelCalibration.SuspendLayout();
            this.tabPageAdvSetup.SuspendLayout();
            this.panelBurnout.SuspendLayout();
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // tabControlChannel
            // 
            this.tabControlChannel.Controls.Add(this.tabPageModule);
            this.tabControlChannel.Controls.Add(this.tabPageDataArea);
            this.tabControlChannel.Controls.Add(this.tabPageAdvSetup);
            this.tabControlChannel.Location = new System.Drawing.Point(8, 32);
            this.tabControlChannel.Name = "tabControlChannel";
            this.tabControlChannel.SelectedIndex = 0;
            this.tabControlChannel.Size = new System.Drawing.Size(552, 384);
            this.tabControlChannel.TabIndex = 0;
            this.tabControlChannel.SelectedIndexChanged += new System.EventHandler(this.tabControlChannel_SelectedIndexChanged);
            // 
            // tabPageModule
            // 
            this.tabPageModule.Controls.Add(this.cbxCOMSetting);
            this.tabPageModule.Controls.Add(this.labelCOMSetting);
            this.tabPageModule.Controls.Add(this.cbxIntegration);
            this.tabPageModule.Controls.Add(this.labelTemperature);
            this.tabPageModule.Controls.Add(this.txtIntTime);
            this.tabPageModule.Controls.Add(this.btnFWUpdate);
            this.tabPageModule.Controls.Add(this.gbxConfig);
            this.tabPageModule.Controls.Add(this.label10);
            this.tabPageModule.Controls.Add(this.txtCommWDT);
            this.tabPageModule.Controls.Add(this.label9);
            this.tabPageModule.Controls.Add(this.cbxProtocol);
            this.tabPageModule.Controls.Add(this.label7);
            this.tabPageModule.Controls.Add(this.cbxDataformat);
            this.tabPageModule.Controls.Add(this.labelDataFormat);
            this.tabPageModule.Controls.Add(this.btnApplyModule);
            this.tabPageModule.Controls.Add(this.numAddrDec);
            this.tabPageModule.Controls.Add(this.label6);
            this.tabPageModule.Controls.Add(this.txtAddrHex);
            this.tabPageModule.Controls.Add(this.label5);
            this.tabPageModule.Controls.Add(this.cbxBaud);
            this.tabPageModule.Controls.Add(this.label4);
            this.tabPageModule.Controls.Add(this.chkboxChecksum);
            this.tabPageModule.Controls.Add(this.label3);
            this.tabPageModule.Controls.Add(this.label2);
            this.tabPageModule.Controls.Add(this.txtVersion);
            this.tabPageModule.Controls.Add(this.label1);
            this.tabPageModule.Location = new System.Drawing.Point(4, 23);
            this.tabPageModule.Name = "tabPageModule";
            this.tabPageModule.Size = new System.Drawing.Size(544, 357);
            this.tabPageModule.TabIndex = 0;
            this.tabPageModule.Text = "Module setting";
            // 
            // cbxCOMSetting
            // 
            this.cbxCOMSetting.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxCOMSetting.Enabled = false;
            this.cbxCOMSetting.Items.AddRange(new object[] {
            "None Parity, 8 Bits, 1 Stop",
            "Even Parity, 8 Bits, 1 Stop",
            "Odd Parity, 8 Bits, 1 Stop",
            "None Parity, 8 Bits, 2 Stop"});
            this.cbxCOMSetting.Location = new System.Drawing.Point(136, 286);
            this.cbxCOMSetting.Name = "cbxCOMSetting";
            this.cbxCOMSetting.Size = new System.Drawing.Size(168, 22);
            this.cbxCOMSetting.TabIndex = 32;
            this.cbxCOMSetting.Visible = false;
            // 
            // labelCOMSetting
            // 
            this.labelCOMSetting.Location = new System.Drawing.Point(16, 286);
            this.labelCOMSetting.Name = "labelCOMSetting";
            this.labelCOMSetting.Size = new System.Drawing.Size(112, 32);
            this.labelCOMSetting.TabIndex = 33;
            this.labelCOMSetting.Text = "Device Com Setting:";
            this.labelCOMSetting.Visible = false;
            // 
            // cbxIntegration
            // 
            this.cbxIntegration.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxIntegration.Enabled = false;
            this.cbxIntegration.Location = new System.Drawing.Point(216, 151);
            this.cbxIntegration.Name = "cbxIntegration";
            this.cbxIntegration.Size = new System.Drawing.Size(120, 22);
            this.cbxIntegration.TabIndex = 31;
            // 
            // labelTemperature
            // 
            this.labelTemperature.Location = new System.Drawing.Point(16, 151);
            this.labelTemperature.Name = "labelTemperature";
            this.labelTemperature.Size = new System.Drawing.Size(112, 24);
            this.labelTemperature.TabIndex = 29;
            this.labelTemperature.Text = "Integration time:";
            // 
            // txtIntTime
            // 
            this.txtIntTime.Location = new System.Drawing.Point(136, 151);
            this.txtIntTime.Name = "txtIntTime";
            this.txtIntTime.ReadOnly = true;
            this.txtIntTime.Size = new System.Drawing.Size(72, 20);
            this.txtIntTime.TabIndex = 30;
            // 
            // btnFWUpdate
            // 
            this.btnFWUpdate.Enabled = false;
            this.btnFWUpdate.Location = new System.Drawing.Point(256, 112);
            this.btnFWUpdate.Name = "btnFWUpdate";
            this.btnFWUpdate.Size = new System.Drawing.Size(80, 24);
            this.btnFWUpdate.TabIndex = 8;
            this.btnFWUpdate.Text = "F/W Update";
            this.btnFWUpdate.Visible = false;
            this.btnFWUpdate.Click += new System.EventHandler(this.btnFWUpdate_Click);
            // 
            // gbxConfig
            // 
            this.gbxConfig.Controls.Add(this.btnSave);
            this.gbxConfig.Controls.Add(this.btnLoad);
            this.gbxConfig.Location = new System.Drawing.Point(387, 70);
            this.gbxConfig.Name = "gbxConfig";
            this.gbxConfig.Size = new System.Drawing.Size(141, 103);
            this.gbxConfig.TabIndex = 28;
            this.gbxConfig.TabStop = false;
            this.gbxConfig.Text = "Save/Load Configuration";
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.SystemColors.Control;
            this.btnSave.Location = new System.Drawing.Point(10, 25);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(118, 27);
            this.btnSave.TabIndex = 10;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnLoad
            // 
            this.btnLoad.BackColor = System.Drawing.SystemColors.Control;
            this.btnLoad.Location = new System.Drawing.Point(10, 61);
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.Size = new System.Drawing.Size(118, 27);
            this.btnLoad.TabIndex = 11;
            this.btnLoad.Text = "Load";
            this.btnLoad.UseVisualStyleBackColor = false;
            this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(264, 219);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(144, 24);
            this.label10.TabIndex = 0;
            this.label10.Text = "Sec (0.0~999.9)";
            // 
            // txtCommWDT
            // 
            this.txtCommWDT.Location = new System.Drawing.Point(136, 219);
            this.txtCommWDT.MaxLength = 5;
            this.txtCommWDT.Name = "txtCommWDT";
            this.txtCommWDT.Size = new System.Drawing.Size(104, 20);
            this.txtCommWDT.TabIndex = 7;
            this.txtCommWDT.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(16, 219);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(112, 24);
            this.label9.TabIndex = 2;
            this.label9.Text = "Comm. WDT:";
            // 
            // cbxProtocol
            // 
            this.cbxProtocol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxProtocol.Enabled = false;
            this.cbxProtocol.Location = new System.Drawing.Point(136, 251);
            this.cbxProtocol.Name = "cbxProtocol";
            this.cbxProtocol.Size = new System.Drawing.Size(168, 22);
            this.cbxProtocol.TabIndex = 8;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(16, 251);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(112, 24);
            this.label7.TabIndex = 4;
            this.label7.Text = "Protocol:";
            // 
            // cbxDataformat
            // 
            this.cbxDataformat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxDataformat.Enabled = false;
            this.cbxDataformat.Location = new System.Drawing.Point(136, 187);
            this.cbxDataformat.Name = "cbxDataformat";
            this.cbxDataformat.Size = new System.Drawing.Size(200, 22);
            this.cbxDataformat.TabIndex = 6;
            // 
            // labelDataFormat
            // 
            this.labelDataFormat.Location = new System.Drawing.Point(16, 187);
            this.labelDataFormat.Name = "labelDataFormat";
            this.labelDataFormat.Size = new System.Drawing.Size(112, 24);
            this.labelDataFormat.TabIndex = 6;
            this.labelDataFormat.Text = "Data format:";
            // 
            // btnApplyModule
            // 
            this.btnApplyModule.Location = new System.Drawing.Point(400, 16);
            this.btnApplyModule.Name = "btnApplyModule";
            this.btnApplyModule.Size = new System.Drawing.Size(118, 27);
            this.btnApplyModule.TabIndex = 9;
            this.btnApplyModule.Text = "Apply change";
            this.btnApplyModule.Click += new System.EventHandler(this.btnApplyModule_Click);
            // 
            // numAddrDec
            // 
            this.numAddrDec.Location = new System.Drawing.Point(224, 16);
            this.numAddrDec.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numAddrDec.Name = "numAddrDec";
            this.numAddrDec.Size = new System.Drawing.Size(48, 20);
            this.numAddrDec.TabIndex = 2;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(184, 16);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(32, 24);
            this.label6.TabIndex = 9;
            this.label6.Text = "Hex";
            // 
            // txtAddrHex
            // 
            this.txtAddrHex.Location = new System.Drawing.Point(136, 16);
            this.txtAddrHex.Name = "txtAddrHex";
            this.txtAddrHex.ReadOnly = true;
            this.txtAddrHex.Size = new System.Drawing.Size(40, 20);
            this.txtAddrHex.TabIndex = 1;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(280, 16);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(32, 24);
            this.label5.TabIndex = 11;
            this.label5.Text = "Dec";
            // 
            // cbxBaud
            // 
            this.cbxBaud.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxBaud.Enabled = false;
            this.cbxBaud.Location = new System.Drawing.Point(136, 48);
            this.cbxBaud.Name = "cbxBaud";
            this.cbxBaud.Size = new System.Drawing.Size(168, 22);
            this.cbxBaud.TabIndex = 3;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(16, 80);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(112, 24);
            this.label4.TabIndex = 13;
            this.label4.Text = "Checksum:";
            // 
            // chkboxChecksum
            // 
            this.chkboxChecksum.Enabled = false;
            this.chkboxChecksum.Location = new System.Drawing.Point(136, 80);
            this.chkboxChecksum.Name = "chkboxChecksum";
            this.chkboxChecksum.Size = new System.Drawing.Size(112, 24);
            this.chkboxChecksum.TabIndex = 4;
            this.chkboxChecksum.Text = "Enabled";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(16, 48);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(112, 24);
            this.label3.TabIndex = 15;
            this.label3.Text = "Baudrate:";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(16, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(112, 24);
            this.label2.TabIndex = 16;
            this.label2.Text = "Address:";
            // 
            // txtVersion
            // 
            this.txtVersion.Location = new System.Drawing.Point(136, 112);
            this.txtVersion.Name = "txtVersion";
            this.txtVersion.ReadOnly = true;
            this.txtVersion.Size = new System.Drawing.Size(112, 20);
            this.txtVersion.TabIndex = 5;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(16, 112);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(112, 24);
            this.label1.TabIndex = 18;
            this.label1.Text = "Firmware version:";
            // 
            // tabPageDataArea
            // 
            this.tabPageDataArea.Controls.Add(this.panel1);
            this.tabPageDataArea.Controls.Add(this.tabControl1);
            this.tabPageDataArea.Controls.Add(this.panelCalibration);
            this.tabPageDataArea.Location = new System.Drawing.Point(4, 22);
            this.tabPageDataArea.Name = "tabPageDataArea";
            this.tabPageDataArea.Size = new System.Drawing.Size(544, 358);
            this.tabPageDataArea.TabIndex = 1;
            this.tabPageDataArea.Text = "Data area";
            this.tabPageDataArea.Visible = false;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.SkyBlue;
            this.panel1.Controls.Add(this.btnApplyRange);
            this.panel1.Controls.Add(this.cbRangeFollowCH0);
            this.panel1.Controls.Add(this.cbxChannel);
            this.panel1.Controls.Add(this.cbxInputRange);
            this.panel1.Controls.Add(this.label11);
            this.panel1.Controls.Add(this.label12);
            this.panel1.Location = new System.Drawing.Point(8, 8);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(352, 128);
            this.panel1.TabIndex = 0;
            // 
            // btnApplyRange
            // 
            this.btnApplyRange.BackColor = System.Drawing.SystemColors.Control;
            this.btnApplyRange.Location = new System.Drawing.Point(256, 40);
            this.btnApplyRange.Name = "btnApplyRange";
            this.btnApplyRange.Size = new System.Drawing.Size(88, 32);
            this.btnApplyRange.TabIndex = 14;
            this.btnApplyRange.Text = "Apply";
            this.btnApplyRange.UseVisualStyleBackColor = false;
            this.btnApplyRange.Click += new System.EventHandler(this.btnApplyRange_Click);
            // 
            // cbRangeFollowCH0
            // 
            this.cbRangeFollowCH0.Location = new System.Drawing.Point(257, 71);
            this.cbRangeFollowCH0.Name = "cbRangeFollowCH0";
            this.cbRangeFollowCH0.Size = new System.Drawing.Size(112, 24);
            this.cbRangeFollowCH0.TabIndex = 29;
            this.cbRangeFollowCH0.Text = "All follow CH0";
            this.cbRangeFollowCH0.CheckedChanged += new System.EventHandler(this.cbRangeFollowCH0_CheckedChanged);
            // 
            // cbxChannel
            // 
            this.cbxChannel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxChannel.Location = new System.Drawing.Point(16, 48);
            this.cbxChannel.Name = "cbxChannel";
            this.cbxChannel.Size = new System.Drawing.Size(56, 22);
            this.cbxChannel.TabIndex = 12;
            this.cbxChannel.SelectedIndexChanged += new System.EventHandler(this.cbxChannel_SelectedIndexChanged);
            // 
            // cbxInputRange
            // 
            this.cbxInputRange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxInputRange.Location = new System.Drawing.Point(80, 48);
            this.cbxInputRange.Name = "cbxInputRange";
            this.cbxInputRange.Size = new System.Drawing.Size(168, 22);
            this.cbxInputRange.TabIndex = 13;
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(16, 16);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(56, 24);
            this.label11.TabIndex = 3;
            this.label11.Text = "Channel:";
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(80, 16);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(104, 24);
            this.label12.TabIndex = 4;
            this.label12.Text = "Input range:";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPageChannel);
            this.tabControl1.Location = new System.Drawing.Point(8, 144);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(528, 208);
            this.tabControl1.TabIndex = 1;
            // 
            // tabPageChannel
            // 
            this.tabPageChannel.Controls.Add(this.cbEnableAll);
            this.tabPageChannel.Controls.Add(this.listViewChannel);
            this.tabPageChannel.Controls.Add(this.btnWaveScan);
            this.tabPageChannel.Controls.Add(this.btnApplyCh);
            this.tabPageChannel.Location = new System.Drawing.Point(4, 23);
            this.tabPageChannel.Name = "tabPageChannel";
            this.tabPageChannel.Size = new System.Drawing.Size(520, 181);
            this.tabPageChannel.TabIndex = 0;
            this.tabPageChannel.Text = "Channel setting";
            // 
            // cbEnableAll
            // 
            this.cbEnableAll.Location = new System.Drawing.Point(408, 62);
            this.cbEnableAll.Name = "cbEnableAll";
            this.cbEnableAll.Size = new System.Drawing.Size(112, 24);
            this.cbEnableAll.TabIndex = 30;
            this.cbEnableAll.Text = "Enable all";
            this.cbEnableAll.CheckedChanged += new System.EventHandler(this.cbEnableAll_CheckedChanged);
            // 
            // listViewChannel
            // 
            this.listViewChannel.CheckBoxes = true;
            this.listViewChannel.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3});
            this.listViewChannel.Location = new System.Drawing.Point(15, 10);
            this.listViewChannel.Name = "listViewChannel";
            this.listViewChannel.Size = new System.Drawing.Size(384, 168);
            this.listViewChannel.TabIndex = 28;
            this.listViewChannel.UseCompatibleStateImageBehavior = false;
            this.listViewChannel.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Channel";
            this.columnHeader1.Width = 64;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Value";
            this.columnHeader2.Width = 102;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "IntputRange";
            this.columnHeader3.Width = 187;
            // 
            // btnWaveScan
            // 
            this.btnWaveScan.Location = new System.Drawing.Point(408, 112);
            this.btnWaveScan.Name = "btnWaveScan";
            this.btnWaveScan.Size = new System.Drawing.Size(104, 32);
            this.btnWaveScan.TabIndex = 27;
            this.btnWaveScan.Text = "Trend Log";
            this.btnWaveScan.Click += new System.EventHandler(this.btnWaveScan_Click);
            // 
            // btnApplyCh
            // 
            this.btnApplyCh.Location = new System.Drawing.Point(408, 24);
            this.btnApplyCh.Name = "btnApplyCh";
            this.btnApplyCh.Size = new System.Drawing.Size(104, 32);
            this.btnApplyCh.TabIndex = 26;
            this.btnApplyCh.Text = "Apply change";
            this.btnApplyCh.Click += new System.EventHandler(this.btnApplyCh_Click);
            // 
            // panelCalibration
            // 
            this.panelCalibration.BackColor = System.Drawing.Color.SkyBlue;
            this.panelCalibration.Controls.Add(this.btnCJCCalib);
            this.panelCalibration.Controls.Add(this.btnSpanCalib);
            this.panelCalibration.Controls.Add(this.btnZeroCalib);
            this.panelCalibration.Enabled = false;
            this.panelCalibration.Location = new System.Drawing.Point(368, 8);
            this.panelCalibration.Name = "panelCalibration";
            this.panelCalibration.Size = new System.Drawing.Size(168, 128);
            this.panelCalibration.TabIndex = 2;
            // 
            // btnCJCCalib
            // 
            this.btnCJCCalib.BackColor = System.Drawing.SystemColors.Control;
            this.btnCJCCalib.Location = new System.Drawing.Point(8, 88);
            this.btnCJCCalib.Name = "btnCJCCalib";
            this.btnCJCCalib.Size = new System.Drawing.Size(152, 32);
            this.btnCJCCalib.TabIndex = 17;
            this.btnCJCCalib.Text = "CJC calibration";
            this.btnCJCCalib.UseVisualStyleBackColor = false;
            this.btnCJCCalib.Click += new System.EventHandler(this.btnCJCCalib_Click);
            // 
            // btnSpanCalib
            // 
            this.btnSpanCalib.BackColor = System.Drawing.SystemColors.Control;
            this.btnSpanCalib.Location = new System.Drawing.Point(8, 48);
            this.btnSpanCalib.Name = "btnSpanCalib";
            this.btnSpanCalib.Size = new System.Drawing.Size(152, 32);
            this.btnSpanCalib.TabIndex = 16;
            this.btnSpanCalib.Text = "Span calibration";
            this.btnSpanCalib.UseVisualStyleBackColor = false;
            this.btnSpanCalib.Click += new System.EventHandler(this.btnSpanCalib_Click);
            // 
            // btnZeroCalib
            // 
            this.btnZeroCalib.BackColor = System.Drawing.SystemColors.Control;
            this.btnZeroCalib.Location = new System.Drawing.Point(8, 8);
            this.btnZeroCalib.Name = "btnZeroCalib";
            this.btnZeroCalib.Size = new System.Drawing.Size(152, 32);
            this.btnZeroCalib.TabIndex = 15;
            this.btnZeroCalib.Text = "Zero calibration";
            this.btnZeroCalib.UseVisualStyleBackColor = false;
            this.btnZeroCalib.Click += new System.EventHandler(this.btnZeroCalib_Click);
            // 
            // tabPageAdvSetup
            // 
            this.tabPageAdvSetup.BackColor = System.Drawing.SystemColors.Control;
            this.tabPageAdvSetup.Controls.Add(this.panelBurnout);
            this.tabPageAdvSetup.Location = new System.Drawing.Point(4, 23);
            this.tabPageAdvSetup.Name = "tabPageAdvSetup";
            this.tabPageAdvSetup.Size = new System.Drawing.Size(544, 357);
            this.tabPageAdvSetup.TabIndex = 2;
            this.tabPageAdvSetup.Text = "Advanced setup";
            // 
            // panelBurnout
            // 
            this.panelBurnout.BackColor = System.Drawing.Color.SkyBlue;
            this.panelBurnout.Controls.Add(this.btnBurnOutEnableApply);
            this.panelBurnout.Controls.Add(this.cbxBurnOutEnable);
            this.panelBurnout.Controls.Add(this.lblBurnOutReturnValue);
            this.panelBurnout.Controls.Add(this.lblBurnOutEnable);
            this.panelBurnout.Controls.Add(this.btnBurnOutReturnValueApply);
            this.panelBurnout.Controls.Add(this.label17);
            this.panelBurnout.Controls.Add(this.cbxBurnOutReturnValue);
            this.panelBurnout.Location = new System.Drawing.Point(3, 3);
            this.panelBurnout.Name = "panelBurnout";
            this.panelBurnout.Size = new System.Drawing.Size(288, 72);
            this.panelBurnout.TabIndex = 5;
            // 
            // btnBurnOutEnableApply
            // 
            this.btnBurnOutEnableApply.BackColor = System.Drawing.SystemColors.Control;
            this.btnBurnOutEnableApply.Location = new System.Drawing.Point(187, 19);
            this.btnBurnOutEnableApply.Name = "btnBurnOutEnableApply";
            this.btnBurnOutEnableApply.Size = new System.Drawing.Size(96, 24);
            this.btnBurnOutEnableApply.TabIndex = 34;
            this.btnBurnOutEnableApply.Text = "Apply";
            this.btnBurnOutEnableApply.UseVisualStyleBackColor = false;
            this.btnBurnOutEnableApply.Click += new System.EventHandler(this.btnBurnOutEnableApply_Click);
            // 
            // cbxBurnOutEnable
            // 
            this.cbxBurnOutEnable.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxBurnOutEnable.Items.AddRange(new object[] {
            "Disable",
            "Enable"});
            this.cbxBurnOutEnable.Location = new System.Drawing.Point(83, 20);
            this.cbxBurnOutEnable.Name = "cbxBurnOutEnable";
            this.cbxBurnOutEnable.Size = new System.Drawing.Size(95, 22);
            this.cbxBurnOutEnable.TabIndex = 33;
            // 
            // lblBurnOutReturnValue
            // 
            this.lblBurnOutReturnValue.Location = new System.Drawing.Point(3, 50);
            this.lblBurnOutReturnValue.Name = "lblBurnOutReturnValue";
            this.lblBurnOutReturnValue.Size = new System.Drawing.Size(77, 16);
            this.lblBurnOutReturnValue.TabIndex = 31;
            this.lblBurnOutReturnValue.Text = "Return Value:";
            // 
            // lblBurnOutEnable
            // 
            this.lblBurnOutEnable.Location = new System.Drawing.Point(3, 24);
            this.lblBurnOutEnable.Name = "lblBurnOutEnable";
            this.lblBurnOutEnable.Size = new System.Drawing.Size(60, 16);
            this.lblBurnOutEnable.TabIndex = 32;
            this.lblBurnOutEnable.Text = "Enable:";
            // 
            // btnBurnOutReturnValueApply
            // 
            this.btnBurnOutReturnValueApply.BackColor = System.Drawing.SystemColors.Control;
            this.btnBurnOutReturnValueApply.Location = new System.Drawing.Point(187, 45);
            this.btnBurnOutReturnValueApply.Name = "btnBurnOutReturnValueApply";
            this.btnBurnOutReturnValueApply.Size = new System.Drawing.Size(96, 24);
            this.btnBurnOutReturnValueApply.TabIndex = 30;
            this.btnBurnOutReturnValueApply.Text = "Apply";
            this.btnBurnOutReturnValueApply.UseVisualStyleBackColor = false;
            this.btnBurnOutReturnValueApply.Click += new System.EventHandler(this.btnBurnOutReturnValueApply_Click);
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(3, 2);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(177, 24);
            this.label17.TabIndex = 19;
            this.label17.Text = "Burn-Out Detection Setting:";
            // 
            // cbxBurnOutReturnValue
            // 
            this.cbxBurnOutReturnValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxBurnOutReturnValue.Items.AddRange(new object[] {
            "Up Scale",
            "Down Scale"});
            this.cbxBurnOutReturnValue.Location = new System.Drawing.Point(83, 46);
            this.cbxBurnOutReturnValue.Name = "cbxBurnOutReturnValue";
            this.cbxBurnOutReturnValue.Size = new System.Drawing.Size(95, 22);
            this.cbxBurnOutReturnValue.TabIndex = 29;
            // 
            // lblTitle
            // 
            this.lblTitle.Location = new System.Drawing.Point(8, 8);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(184, 24);
            this.lblTitle.TabIndex = 3;
            this.lblTitle.Text = "ADAM-40XX";
            // 
            // FormAdam4019P
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(576, 430);
            this.Controls.Add(this.tabControlChannel);
            this.Controls.Add(this.lblTitle);
            this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormAdam4019P";
            this.Text = "FormAdam4019P";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.FormAdam4019P_Load);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.FormAdam4019P_Closing);
            this.tabControlChannel.ResumeLayout(false);
            this.tabPageModule.ResumeLayout(false);
            this.tabPageModule.PerformLayout();
            this.gbxConfig.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numAddrDec)).EndInit();
            this.tabPageDataArea.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPageChannel.ResumeLayout(false);
            this.panelCalibration.ResumeLayout(false);
            this.tabPageAdvSetup.ResumeLayout(false);
            this.panelBurnout.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.TabControl tabControlChannel;
        private System.Windows.Forms.TabPage tabPageModule;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txtCommWDT;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox cbxProtocol;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox cbxDataformat;
        private System.Windows.Forms.Label labelDataFormat;
        private System.Windows.Forms.Button btnApplyModule;
        private System.Windows.Forms.NumericUpDown numAddrDec;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtAddrHex;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cbxBaud;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.CheckBox chkboxChecksum;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtVersion;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TabPage tabPageDataArea;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnApplyRange;
        private System.Windows.Forms.ComboBox cbxChannel;
        private System.Windows.Forms.ComboBox cbxInputRange;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPageChannel;
        private System.Windows.Forms.Button btnApplyCh;
        private System.Windows.Forms.Panel panelCalibration;
        private System.Windows.Forms.Button btnCJCCalib;
        private System.Windows.Forms.Button btnSpanCalib;
        private System.Windows.Forms.Button btnZeroCalib;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Button btnWaveScan;
        private System.Windows.Forms.GroupBox gbxConfig;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnLoad;
        private System.Windows.Forms.Button btnFWUpdate;
        private System.Windows.Forms.ListView listViewChannel;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.CheckBox cbRangeFollowCH0;
        private System.Windows.Forms.CheckBox cbEnableAll;
        private System.Windows.Forms.ComboBox cbxIntegration;
        private System.Windows.Forms.Label labelTemperature;
        private System.Windows.Forms.TextBox txtIntTime;
        private System.Windows.Forms.TabPage tabPageAdvSetup;
        private System.Windows.Forms.Panel panelBurnout;
        private System.Windows.Forms.Button btnBurnOutReturnValueApply;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.ComboBox cbxBurnOutReturnValue;
        private System.Windows.Forms.ComboBox cbxCOMSetting;
        private System.Windows.Forms.Label labelCOMSetting;
        private System.Windows.Forms.Button btnBurnOutEnableApply;
        private System.Windows.Forms.ComboBox cbxBurnOutEnable;
        private System.Windows.Forms.Label lblBurnOutReturnValue;
        private System.Windows.Forms.Label lblBurnOutEnable;
    }
}
