namespace Advantech.AdamForm
{
    partial class FormAdam4018M
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAdam4018M));
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.tabControlChannel = new System.Windows.Forms.TabControl();
            this.tabPageModule = new System.Windows.Forms.TabPage();
            this.gbxConfig = new System.Windows.Forms.GroupBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnLoad = new System.Windows.Forms.Button();
            this.btnApplyModule = new System.Windows.Forms.Button();
            this.cbxIntegration = new System.Windows.Forms.ComboBox();
            this.cbxInputRange = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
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
            this.btnApplyAlarm7 = new System.Windows.Forms.Button();
            this.btnApplyAlarm6 = new System.Windows.Forms.Button();
            this.btnApplyAlarm5 = new System.Windows.Forms.Button();
            this.btnApplyAlarm4 = new System.Windows.Forms.Button();
            this.btnApplyAlarm3 = new System.Windows.Forms.Button();
            this.btnApplyAlarm2 = new System.Windows.Forms.Button();
            this.btnApplyAlarm1 = new System.Windows.Forms.Button();
            this.btnApplyAlarm0 = new System.Windows.Forms.Button();
            this.txtAILowAlarm4 = new System.Windows.Forms.TextBox();
            this.txtAILowAlarm3 = new System.Windows.Forms.TextBox();
            this.txtAILowAlarm2 = new System.Windows.Forms.TextBox();
            this.txtAILowAlarm1 = new System.Windows.Forms.TextBox();
            this.txtAILowAlarm0 = new System.Windows.Forms.TextBox();
            this.txtAILowAlarm7 = new System.Windows.Forms.TextBox();
            this.txtAILowAlarm6 = new System.Windows.Forms.TextBox();
            this.txtAILowAlarm5 = new System.Windows.Forms.TextBox();
            this.txtAIHighAlarm4 = new System.Windows.Forms.TextBox();
            this.txtAIHighAlarm3 = new System.Windows.Forms.TextBox();
            this.txtAIHighAlarm2 = new System.Windows.Forms.TextBox();
            this.txtAIHighAlarm1 = new System.Windows.Forms.TextBox();
            this.txtAIHighAlarm0 = new System.Windows.Forms.TextBox();
            this.txtAIHighAlarm7 = new System.Windows.Forms.TextBox();
            this.txtAIHighAlarm6 = new System.Windows.Forms.TextBox();
            this.txtAIHighAlarm5 = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.panelCalibration = new System.Windows.Forms.Panel();
            this.btnCjcCalib = new System.Windows.Forms.Button();
            this.btnSpanCalib = new System.Windows.Forms.Button();
            this.btnZeroCalib = new System.Windows.Forms.Button();
            this.btnApplyCh = new System.Windows.Forms.Button();
            this.chkboxCh4 = new System.Windows.Forms.CheckBox();
            this.txtAIValue4 = new System.Windows.Forms.TextBox();
            this.chkboxCh3 = new System.Windows.Forms.CheckBox();
            this.txtAIValue3 = new System.Windows.Forms.TextBox();
            this.chkboxCh2 = new System.Windows.Forms.CheckBox();
            this.txtAIValue2 = new System.Windows.Forms.TextBox();
            this.chkboxCh1 = new System.Windows.Forms.CheckBox();
            this.txtAIValue1 = new System.Windows.Forms.TextBox();
            this.chkboxCh0 = new System.Windows.Forms.CheckBox();
            this.txtAIValue0 = new System.Windows.Forms.TextBox();
            this.chkboxCh7 = new System.Windows.Forms.CheckBox();
            this.txtAIValue7 = new System.Windows.Forms.TextBox();
            this.chkboxCh6 = new System.Windows.Forms.CheckBox();
            this.txtAIValue6 = new System.Windows.Forms.TextBox();
            this.chkboxCh5 = new System.Windows.Forms.CheckBox();
            this.txtAIValue5 = new System.Windows.Forms.TextBox();
            this.tabPageMemory = new System.Windows.Forms.TabPage();
            this.txtMemEventCount = new System.Windows.Forms.TextBox();
            this.txtMemStandardCount = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.listView1 = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.btnGetMem = new System.Windows.Forms.Button();
            this.btnStopMem = new System.Windows.Forms.Button();
            this.btnStartMem = new System.Windows.Forms.Button();
            this.adamLight1 = new Advantech.Graph.AdamLight();
            this.label18 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnApplyMem = new System.Windows.Forms.Button();
            this.cbxMemBufferMode = new System.Windows.Forms.ComboBox();
            this.cbxMemRecordMode = new System.Windows.Forms.ComboBox();
            this.label17 = new System.Windows.Forms.Label();
            this.txtMemInterval = new System.Windows.Forms.TextBox();
            this.chkboxMemCh7 = new System.Windows.Forms.CheckBox();
            this.chkboxMemCh6 = new System.Windows.Forms.CheckBox();
            this.chkboxMemCh5 = new System.Windows.Forms.CheckBox();
            this.chkboxMemCh4 = new System.Windows.Forms.CheckBox();
            this.chkboxMemCh3 = new System.Windows.Forms.CheckBox();
            this.chkboxMemCh2 = new System.Windows.Forms.CheckBox();
            this.chkboxMemCh1 = new System.Windows.Forms.CheckBox();
            this.chkboxMemCh0 = new System.Windows.Forms.CheckBox();
            this.label16 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.chkboxMemStandalone = new System.Windows.Forms.CheckBox();
            this.label12 = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.tabControlChannel.SuspendLayout();
            this.tabPageModule.SuspendLayout();
            this.gbxConfig.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numAddrDec)).BeginInit();
            this.tabPageDataArea.SuspendLayout();
            this.panelCalibration.SuspendLayout();
            this.tabPageMemory.SuspendLayout();
            this.panel1.SuspendLayout();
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
            this.tabControlChannel.Controls.Add(this.tabPageMemory);
            this.tabControlChannel.Location = new System.Drawing.Point(8, 32);
            this.tabControlChannel.Name = "tabControlChannel";
            this.tabControlChannel.SelectedIndex = 0;
            this.tabControlChannel.Size = new System.Drawing.Size(552, 384);
            this.tabControlChannel.TabIndex = 0;
            this.tabControlChannel.SelectedIndexChanged += new System.EventHandler(this.tabControlChannel_SelectedIndexChanged);
            // 
            // tabPageModule
            // 
            this.tabPageModule.Controls.Add(this.gbxConfig);
            this.tabPageModule.Controls.Add(this.btnApplyModule);
            this.tabPageModule.Controls.Add(this.cbxIntegration);
            this.tabPageModule.Controls.Add(this.cbxInputRange);
            this.tabPageModule.Controls.Add(this.label7);
            this.tabPageModule.Controls.Add(this.label8);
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
            // gbxConfig
            // 
            this.gbxConfig.Controls.Add(this.btnSave);
            this.gbxConfig.Controls.Add(this.btnLoad);
            this.gbxConfig.Location = new System.Drawing.Point(384, 65);
            this.gbxConfig.Name = "gbxConfig";
            this.gbxConfig.Size = new System.Drawing.Size(144, 103);
            this.gbxConfig.TabIndex = 29;
            this.gbxConfig.TabStop = false;
            this.gbxConfig.Text = "Save/Load Configuration";
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.SystemColors.Control;
            this.btnSave.Location = new System.Drawing.Point(10, 25);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(118, 27);
            this.btnSave.TabIndex = 9;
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
            this.btnLoad.TabIndex = 10;
            this.btnLoad.Text = "Load";
            this.btnLoad.UseVisualStyleBackColor = false;
            this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
            // 
            // btnApplyModule
            // 
            this.btnApplyModule.Location = new System.Drawing.Point(400, 16);
            this.btnApplyModule.Name = "btnApplyModule";
            this.btnApplyModule.Size = new System.Drawing.Size(118, 27);
            this.btnApplyModule.TabIndex = 8;
            this.btnApplyModule.Text = "Apply change";
            this.btnApplyModule.Click += new System.EventHandler(this.btnApplyModule_Click);
            // 
            // cbxIntegration
            // 
            this.cbxIntegration.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxIntegration.Enabled = false;
            this.cbxIntegration.Location = new System.Drawing.Point(136, 176);
            this.cbxIntegration.Name = "cbxIntegration";
            this.cbxIntegration.Size = new System.Drawing.Size(112, 22);
            this.cbxIntegration.TabIndex = 7;
            // 
            // cbxInputRange
            // 
            this.cbxInputRange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxInputRange.Location = new System.Drawing.Point(136, 144);
            this.cbxInputRange.Name = "cbxInputRange";
            this.cbxInputRange.Size = new System.Drawing.Size(208, 22);
            this.cbxInputRange.TabIndex = 6;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(16, 176);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(112, 24);
            this.label7.TabIndex = 3;
            this.label7.Text = "Integration time:";
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(16, 144);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(112, 24);
            this.label8.TabIndex = 4;
            this.label8.Text = "Input range:";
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
            this.label6.TabIndex = 6;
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
            this.label5.TabIndex = 8;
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
            this.label4.TabIndex = 10;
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
            this.label3.TabIndex = 12;
            this.label3.Text = "Baudrate:";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(16, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(112, 24);
            this.label2.TabIndex = 13;
            this.label2.Text = "Address:";
            // 
            // txtVersion
            // 
            this.txtVersion.Location = new System.Drawing.Point(136, 112);
            this.txtVersion.Name = "txtVersion";
            this.txtVersion.ReadOnly = true;
            this.txtVersion.Size = new System.Drawing.Size(168, 20);
            this.txtVersion.TabIndex = 5;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(16, 112);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(112, 24);
            this.label1.TabIndex = 15;
            this.label1.Text = "Firmware version:";
            // 
            // tabPageDataArea
            // 
            this.tabPageDataArea.Controls.Add(this.btnApplyAlarm7);
            this.tabPageDataArea.Controls.Add(this.btnApplyAlarm6);
            this.tabPageDataArea.Controls.Add(this.btnApplyAlarm5);
            this.tabPageDataArea.Controls.Add(this.btnApplyAlarm4);
            this.tabPageDataArea.Controls.Add(this.btnApplyAlarm3);
            this.tabPageDataArea.Controls.Add(this.btnApplyAlarm2);
            this.tabPageDataArea.Controls.Add(this.btnApplyAlarm1);
            this.tabPageDataArea.Controls.Add(this.btnApplyAlarm0);
            this.tabPageDataArea.Controls.Add(this.txtAILowAlarm4);
            this.tabPageDataArea.Controls.Add(this.txtAILowAlarm3);
            this.tabPageDataArea.Controls.Add(this.txtAILowAlarm2);
            this.tabPageDataArea.Controls.Add(this.txtAILowAlarm1);
            this.tabPageDataArea.Controls.Add(this.txtAILowAlarm0);
            this.tabPageDataArea.Controls.Add(this.txtAILowAlarm7);
            this.tabPageDataArea.Controls.Add(this.txtAILowAlarm6);
            this.tabPageDataArea.Controls.Add(this.txtAILowAlarm5);
            this.tabPageDataArea.Controls.Add(this.txtAIHighAlarm4);
            this.tabPageDataArea.Controls.Add(this.txtAIHighAlarm3);
            this.tabPageDataArea.Controls.Add(this.txtAIHighAlarm2);
            this.tabPageDataArea.Controls.Add(this.txtAIHighAlarm1);
            this.tabPageDataArea.Controls.Add(this.txtAIHighAlarm0);
            this.tabPageDataArea.Controls.Add(this.txtAIHighAlarm7);
            this.tabPageDataArea.Controls.Add(this.txtAIHighAlarm6);
            this.tabPageDataArea.Controls.Add(this.txtAIHighAlarm5);
            this.tabPageDataArea.Controls.Add(this.label11);
            this.tabPageDataArea.Controls.Add(this.label10);
            this.tabPageDataArea.Controls.Add(this.label9);
            this.tabPageDataArea.Controls.Add(this.panelCalibration);
            this.tabPageDataArea.Controls.Add(this.btnApplyCh);
            this.tabPageDataArea.Controls.Add(this.chkboxCh4);
            this.tabPageDataArea.Controls.Add(this.txtAIValue4);
            this.tabPageDataArea.Controls.Add(this.chkboxCh3);
            this.tabPageDataArea.Controls.Add(this.txtAIValue3);
            this.tabPageDataArea.Controls.Add(this.chkboxCh2);
            this.tabPageDataArea.Controls.Add(this.txtAIValue2);
            this.tabPageDataArea.Controls.Add(this.chkboxCh1);
            this.tabPageDataArea.Controls.Add(this.txtAIValue1);
            this.tabPageDataArea.Controls.Add(this.chkboxCh0);
            this.tabPageDataArea.Controls.Add(this.txtAIValue0);
            this.tabPageDataArea.Controls.Add(this.chkboxCh7);
            this.tabPageDataArea.Controls.Add(this.txtAIValue7);
            this.tabPageDataArea.Controls.Add(this.chkboxCh6);
            this.tabPageDataArea.Controls.Add(this.txtAIValue6);
            this.tabPageDataArea.Controls.Add(this.chkboxCh5);
            this.tabPageDataArea.Controls.Add(this.txtAIValue5);
            this.tabPageDataArea.Location = new System.Drawing.Point(4, 22);
            this.tabPageDataArea.Name = "tabPageDataArea";
            this.tabPageDataArea.Size = new System.Drawing.Size(544, 358);
            this.tabPageDataArea.TabIndex = 1;
            this.tabPageDataArea.Text = "Data area";
            this.tabPageDataArea.Visible = false;
            // 
            // btnApplyAlarm7
            // 
            this.btnApplyAlarm7.Location = new System.Drawing.Point(432, 264);
            this.btnApplyAlarm7.Name = "btnApplyAlarm7";
            this.btnApplyAlarm7.Size = new System.Drawing.Size(104, 24);
            this.btnApplyAlarm7.TabIndex = 42;
            this.btnApplyAlarm7.Text = "Apply alarm";
            this.btnApplyAlarm7.Click += new System.EventHandler(this.btnApplyAlarm7_Click);
            // 
            // btnApplyAlarm6
            // 
            this.btnApplyAlarm6.Location = new System.Drawing.Point(432, 232);
            this.btnApplyAlarm6.Name = "btnApplyAlarm6";
            this.btnApplyAlarm6.Size = new System.Drawing.Size(104, 24);
            this.btnApplyAlarm6.TabIndex = 41;
            this.btnApplyAlarm6.Text = "Apply alarm";
            this.btnApplyAlarm6.Click += new System.EventHandler(this.btnApplyAlarm6_Click);
            // 
            // btnApplyAlarm5
            // 
            this.btnApplyAlarm5.Location = new System.Drawing.Point(432, 200);
            this.btnApplyAlarm5.Name = "btnApplyAlarm5";
            this.btnApplyAlarm5.Size = new System.Drawing.Size(104, 24);
            this.btnApplyAlarm5.TabIndex = 40;
            this.btnApplyAlarm5.Text = "Apply alarm";
            this.btnApplyAlarm5.Click += new System.EventHandler(this.btnApplyAlarm5_Click);
            // 
            // btnApplyAlarm4
            // 
            this.btnApplyAlarm4.Location = new System.Drawing.Point(432, 168);
            this.btnApplyAlarm4.Name = "btnApplyAlarm4";
            this.btnApplyAlarm4.Size = new System.Drawing.Size(104, 24);
            this.btnApplyAlarm4.TabIndex = 39;
            this.btnApplyAlarm4.Text = "Apply alarm";
            this.btnApplyAlarm4.Click += new System.EventHandler(this.btnApplyAlarm4_Click);
            // 
            // btnApplyAlarm3
            // 
            this.btnApplyAlarm3.Location = new System.Drawing.Point(432, 136);
            this.btnApplyAlarm3.Name = "btnApplyAlarm3";
            this.btnApplyAlarm3.Size = new System.Drawing.Size(104, 24);
            this.btnApplyAlarm3.TabIndex = 38;
            this.btnApplyAlarm3.Text = "Apply alarm";
            this.btnApplyAlarm3.Click += new System.EventHandler(this.btnApplyAlarm3_Click);
            // 
            // btnApplyAlarm2
            // 
            this.btnApplyAlarm2.Location = new System.Drawing.Point(432, 104);
            this.btnApplyAlarm2.Name = "btnApplyAlarm2";
            this.btnApplyAlarm2.Size = new System.Drawing.Size(104, 24);
            this.btnApplyAlarm2.TabIndex = 37;
            this.btnApplyAlarm2.Text = "Apply alarm";
            this.btnApplyAlarm2.Click += new System.EventHandler(this.btnApplyAlarm2_Click);
            // 
            // btnApplyAlarm1
            // 
            this.btnApplyAlarm1.Location = new System.Drawing.Point(432, 72);
            this.btnApplyAlarm1.Name = "btnApplyAlarm1";
            this.btnApplyAlarm1.Size = new System.Drawing.Size(104, 24);
            this.btnApplyAlarm1.TabIndex = 36;
            this.btnApplyAlarm1.Text = "Apply alarm";
            this.btnApplyAlarm1.Click += new System.EventHandler(this.btnApplyAlarm1_Click);
            // 
            // btnApplyAlarm0
            // 
            this.btnApplyAlarm0.Location = new System.Drawing.Point(432, 40);
            this.btnApplyAlarm0.Name = "btnApplyAlarm0";
            this.btnApplyAlarm0.Size = new System.Drawing.Size(104, 24);
            this.btnApplyAlarm0.TabIndex = 35;
            this.btnApplyAlarm0.Text = "Apply alarm";
            this.btnApplyAlarm0.Click += new System.EventHandler(this.btnApplyAlarm0_Click);
            // 
            // txtAILowAlarm4
            // 
            this.txtAILowAlarm4.Location = new System.Drawing.Point(320, 168);
            this.txtAILowAlarm4.MaxLength = 8;
            this.txtAILowAlarm4.Name = "txtAILowAlarm4";
            this.txtAILowAlarm4.Size = new System.Drawing.Size(104, 20);
            this.txtAILowAlarm4.TabIndex = 31;
            this.txtAILowAlarm4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.float_KeyPress);
            // 
            // txtAILowAlarm3
            // 
            this.txtAILowAlarm3.Location = new System.Drawing.Point(320, 136);
            this.txtAILowAlarm3.MaxLength = 8;
            this.txtAILowAlarm3.Name = "txtAILowAlarm3";
            this.txtAILowAlarm3.Size = new System.Drawing.Size(104, 20);
            this.txtAILowAlarm3.TabIndex = 30;
            this.txtAILowAlarm3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.float_KeyPress);
            // 
            // txtAILowAlarm2
            // 
            this.txtAILowAlarm2.Location = new System.Drawing.Point(320, 104);
            this.txtAILowAlarm2.MaxLength = 8;
            this.txtAILowAlarm2.Name = "txtAILowAlarm2";
            this.txtAILowAlarm2.Size = new System.Drawing.Size(104, 20);
            this.txtAILowAlarm2.TabIndex = 29;
            this.txtAILowAlarm2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.float_KeyPress);
            // 
            // txtAILowAlarm1
            // 
            this.txtAILowAlarm1.Location = new System.Drawing.Point(320, 72);
            this.txtAILowAlarm1.MaxLength = 8;
            this.txtAILowAlarm1.Name = "txtAILowAlarm1";
            this.txtAILowAlarm1.Size = new System.Drawing.Size(104, 20);
            this.txtAILowAlarm1.TabIndex = 28;
            this.txtAILowAlarm1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.float_KeyPress);
            // 
            // txtAILowAlarm0
            // 
            this.txtAILowAlarm0.Location = new System.Drawing.Point(320, 40);
            this.txtAILowAlarm0.MaxLength = 8;
            this.txtAILowAlarm0.Name = "txtAILowAlarm0";
            this.txtAILowAlarm0.Size = new System.Drawing.Size(104, 20);
            this.txtAILowAlarm0.TabIndex = 27;
            this.txtAILowAlarm0.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.float_KeyPress);
            // 
            // txtAILowAlarm7
            // 
            this.txtAILowAlarm7.Location = new System.Drawing.Point(320, 264);
            this.txtAILowAlarm7.MaxLength = 8;
            this.txtAILowAlarm7.Name = "txtAILowAlarm7";
            this.txtAILowAlarm7.Size = new System.Drawing.Size(104, 20);
            this.txtAILowAlarm7.TabIndex = 34;
            this.txtAILowAlarm7.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.float_KeyPress);
            // 
            // txtAILowAlarm6
            // 
            this.txtAILowAlarm6.Location = new System.Drawing.Point(320, 232);
            this.txtAILowAlarm6.MaxLength = 8;
            this.txtAILowAlarm6.Name = "txtAILowAlarm6";
            this.txtAILowAlarm6.Size = new System.Drawing.Size(104, 20);
            this.txtAILowAlarm6.TabIndex = 33;
            this.txtAILowAlarm6.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.float_KeyPress);
            // 
            // txtAILowAlarm5
            // 
            this.txtAILowAlarm5.Location = new System.Drawing.Point(320, 200);
            this.txtAILowAlarm5.MaxLength = 8;
            this.txtAILowAlarm5.Name = "txtAILowAlarm5";
            this.txtAILowAlarm5.Size = new System.Drawing.Size(104, 20);
            this.txtAILowAlarm5.TabIndex = 32;
            this.txtAILowAlarm5.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.float_KeyPress);
            // 
            // txtAIHighAlarm4
            // 
            this.txtAIHighAlarm4.Location = new System.Drawing.Point(208, 168);
            this.txtAIHighAlarm4.MaxLength = 8;
            this.txtAIHighAlarm4.Name = "txtAIHighAlarm4";
            this.txtAIHighAlarm4.Size = new System.Drawing.Size(104, 20);
            this.txtAIHighAlarm4.TabIndex = 23;
            this.txtAIHighAlarm4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.float_KeyPress);
            // 
            // txtAIHighAlarm3
            // 
            this.txtAIHighAlarm3.Location = new System.Drawing.Point(208, 136);
            this.txtAIHighAlarm3.MaxLength = 8;
            this.txtAIHighAlarm3.Name = "txtAIHighAlarm3";
            this.txtAIHighAlarm3.Size = new System.Drawing.Size(104, 20);
            this.txtAIHighAlarm3.TabIndex = 22;
            this.txtAIHighAlarm3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.float_KeyPress);
            // 
            // txtAIHighAlarm2
            // 
            this.txtAIHighAlarm2.Location = new System.Drawing.Point(208, 104);
            this.txtAIHighAlarm2.MaxLength = 8;
            this.txtAIHighAlarm2.Name = "txtAIHighAlarm2";
            this.txtAIHighAlarm2.Size = new System.Drawing.Size(104, 20);
            this.txtAIHighAlarm2.TabIndex = 21;
            this.txtAIHighAlarm2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.float_KeyPress);
            // 
            // txtAIHighAlarm1
            // 
            this.txtAIHighAlarm1.Location = new System.Drawing.Point(208, 72);
            this.txtAIHighAlarm1.MaxLength = 8;
            this.txtAIHighAlarm1.Name = "txtAIHighAlarm1";
            this.txtAIHighAlarm1.Size = new System.Drawing.Size(104, 20);
            this.txtAIHighAlarm1.TabIndex = 20;
            this.txtAIHighAlarm1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.float_KeyPress);
            // 
            // txtAIHighAlarm0
            // 
            this.txtAIHighAlarm0.Location = new System.Drawing.Point(208, 40);
            this.txtAIHighAlarm0.MaxLength = 8;
            this.txtAIHighAlarm0.Name = "txtAIHighAlarm0";
            this.txtAIHighAlarm0.Size = new System.Drawing.Size(104, 20);
            this.txtAIHighAlarm0.TabIndex = 19;
            this.txtAIHighAlarm0.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.float_KeyPress);
            // 
            // txtAIHighAlarm7
            // 
            this.txtAIHighAlarm7.Location = new System.Drawing.Point(208, 264);
            this.txtAIHighAlarm7.MaxLength = 8;
            this.txtAIHighAlarm7.Name = "txtAIHighAlarm7";
            this.txtAIHighAlarm7.Size = new System.Drawing.Size(104, 20);
            this.txtAIHighAlarm7.TabIndex = 26;
            this.txtAIHighAlarm7.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.float_KeyPress);
            // 
            // txtAIHighAlarm6
            // 
            this.txtAIHighAlarm6.Location = new System.Drawing.Point(208, 232);
            this.txtAIHighAlarm6.MaxLength = 8;
            this.txtAIHighAlarm6.Name = "txtAIHighAlarm6";
            this.txtAIHighAlarm6.Size = new System.Drawing.Size(104, 20);
            this.txtAIHighAlarm6.TabIndex = 25;
            this.txtAIHighAlarm6.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.float_KeyPress);
            // 
            // txtAIHighAlarm5
            // 
            this.txtAIHighAlarm5.Location = new System.Drawing.Point(208, 200);
            this.txtAIHighAlarm5.MaxLength = 8;
            this.txtAIHighAlarm5.Name = "txtAIHighAlarm5";
            this.txtAIHighAlarm5.Size = new System.Drawing.Size(104, 20);
            this.txtAIHighAlarm5.TabIndex = 24;
            this.txtAIHighAlarm5.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.float_KeyPress);
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(320, 8);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(104, 24);
            this.label11.TabIndex = 24;
            this.label11.Text = "Low alarm";
            this.label11.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(208, 8);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(104, 24);
            this.label10.TabIndex = 25;
            this.label10.Text = "High alarm";
            this.label10.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(96, 8);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(104, 24);
            this.label9.TabIndex = 26;
            this.label9.Text = "Value";
            this.label9.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // panelCalibration
            // 
            this.panelCalibration.BackColor = System.Drawing.Color.SkyBlue;
            this.panelCalibration.Controls.Add(this.btnCjcCalib);
            this.panelCalibration.Controls.Add(this.btnSpanCalib);
            this.panelCalibration.Controls.Add(this.btnZeroCalib);
            this.panelCalibration.Enabled = false;
            this.panelCalibration.Location = new System.Drawing.Point(144, 296);
            this.panelCalibration.Name = "panelCalibration";
            this.panelCalibration.Size = new System.Drawing.Size(392, 48);
            this.panelCalibration.TabIndex = 27;
            // 
            // btnCjcCalib
            // 
            this.btnCjcCalib.BackColor = System.Drawing.SystemColors.Control;
            this.btnCjcCalib.Location = new System.Drawing.Point(264, 8);
            this.btnCjcCalib.Name = "btnCjcCalib";
            this.btnCjcCalib.Size = new System.Drawing.Size(120, 32);
            this.btnCjcCalib.TabIndex = 46;
            this.btnCjcCalib.Text = "CJC calibration";
            this.btnCjcCalib.UseVisualStyleBackColor = false;
            this.btnCjcCalib.Click += new System.EventHandler(this.btnCjcCalib_Click);
            // 
            // btnSpanCalib
            // 
            this.btnSpanCalib.BackColor = System.Drawing.SystemColors.Control;
            this.btnSpanCalib.Location = new System.Drawing.Point(136, 8);
            this.btnSpanCalib.Name = "btnSpanCalib";
            this.btnSpanCalib.Size = new System.Drawing.Size(120, 32);
            this.btnSpanCalib.TabIndex = 45;
            this.btnSpanCalib.Text = "Span calibration";
            this.btnSpanCalib.UseVisualStyleBackColor = false;
            this.btnSpanCalib.Click += new System.EventHandler(this.btnSpanCalib_Click);
            // 
            // btnZeroCalib
            // 
            this.btnZeroCalib.BackColor = System.Drawing.SystemColors.Control;
            this.btnZeroCalib.Location = new System.Drawing.Point(8, 8);
            this.btnZeroCalib.Name = "btnZeroCalib";
            this.btnZeroCalib.Size = new System.Drawing.Size(120, 32);
            this.btnZeroCalib.TabIndex = 44;
            this.btnZeroCalib.Text = "Zero calibration";
            this.btnZeroCalib.UseVisualStyleBackColor = false;
            this.btnZeroCalib.Click += new System.EventHandler(this.btnZeroCalib_Click);
            // 
            // btnApplyCh
            // 
            this.btnApplyCh.Location = new System.Drawing.Point(8, 304);
            this.btnApplyCh.Name = "btnApplyCh";
            this.btnApplyCh.Size = new System.Drawing.Size(104, 32);
            this.btnApplyCh.TabIndex = 43;
            this.btnApplyCh.Text = "Apply change";
            this.btnApplyCh.Click += new System.EventHandler(this.btnApplyCh_Click);
            // 
            // chkboxCh4
            // 
            this.chkboxCh4.Location = new System.Drawing.Point(16, 168);
            this.chkboxCh4.Name = "chkboxCh4";
            this.chkboxCh4.Size = new System.Drawing.Size(64, 24);
            this.chkboxCh4.TabIndex = 15;
            this.chkboxCh4.Text = "Ch-4";
            // 
            // txtAIValue4
            // 
            this.txtAIValue4.Location = new System.Drawing.Point(96, 168);
            this.txtAIValue4.Name = "txtAIValue4";
            this.txtAIValue4.ReadOnly = true;
            this.txtAIValue4.Size = new System.Drawing.Size(104, 20);
            this.txtAIValue4.TabIndex = 30;
            this.txtAIValue4.TabStop = false;
            // 
            // chkboxCh3
            // 
            this.chkboxCh3.Location = new System.Drawing.Point(16, 136);
            this.chkboxCh3.Name = "chkboxCh3";
            this.chkboxCh3.Size = new System.Drawing.Size(64, 24);
            this.chkboxCh3.TabIndex = 14;
            this.chkboxCh3.Text = "Ch-3";
            // 
            // txtAIValue3
            // 
            this.txtAIValue3.Location = new System.Drawing.Point(96, 136);
            this.txtAIValue3.Name = "txtAIValue3";
            this.txtAIValue3.ReadOnly = true;
            this.txtAIValue3.Size = new System.Drawing.Size(104, 20);
            this.txtAIValue3.TabIndex = 32;
            this.txtAIValue3.TabStop = false;
            // 
            // chkboxCh2
            // 
            this.chkboxCh2.Location = new System.Drawing.Point(16, 104);
            this.chkboxCh2.Name = "chkboxCh2";
            this.chkboxCh2.Size = new System.Drawing.Size(64, 24);
            this.chkboxCh2.TabIndex = 13;
            this.chkboxCh2.Text = "Ch-2";
            // 
            // txtAIValue2
            // 
            this.txtAIValue2.Location = new System.Drawing.Point(96, 104);
            this.txtAIValue2.Name = "txtAIValue2";
            this.txtAIValue2.ReadOnly = true;
            this.txtAIValue2.Size = new System.Drawing.Size(104, 20);
            this.txtAIValue2.TabIndex = 34;
            this.txtAIValue2.TabStop = false;
            // 
            // chkboxCh1
            // 
            this.chkboxCh1.Location = new System.Drawing.Point(16, 72);
            this.chkboxCh1.Name = "chkboxCh1";
            this.chkboxCh1.Size = new System.Drawing.Size(64, 24);
            this.chkboxCh1.TabIndex = 12;
            this.chkboxCh1.Text = "Ch-1";
            // 
            // txtAIValue1
            // 
            this.txtAIValue1.Location = new System.Drawing.Point(96, 72);
            this.txtAIValue1.Name = "txtAIValue1";
            this.txtAIValue1.ReadOnly = true;
            this.txtAIValue1.Size = new System.Drawing.Size(104, 20);
            this.txtAIValue1.TabIndex = 36;
            this.txtAIValue1.TabStop = false;
            // 
            // chkboxCh0
            // 
            this.chkboxCh0.Location = new System.Drawing.Point(16, 40);
            this.chkboxCh0.Name = "chkboxCh0";
            this.chkboxCh0.Size = new System.Drawing.Size(64, 24);
            this.chkboxCh0.TabIndex = 11;
            this.chkboxCh0.Text = "Ch-0";
            // 
            // txtAIValue0
            // 
            this.txtAIValue0.Location = new System.Drawing.Point(96, 40);
            this.txtAIValue0.Name = "txtAIValue0";
            this.txtAIValue0.ReadOnly = true;
            this.txtAIValue0.Size = new System.Drawing.Size(104, 20);
            this.txtAIValue0.TabIndex = 38;
            this.txtAIValue0.TabStop = false;
            // 
            // chkboxCh7
            // 
            this.chkboxCh7.Location = new System.Drawing.Point(16, 264);
            this.chkboxCh7.Name = "chkboxCh7";
            this.chkboxCh7.Size = new System.Drawing.Size(64, 24);
            this.chkboxCh7.TabIndex = 18;
            this.chkboxCh7.Text = "Ch-7";
            // 
            // txtAIValue7
            // 
            this.txtAIValue7.Location = new System.Drawing.Point(96, 264);
            this.txtAIValue7.Name = "txtAIValue7";
            this.txtAIValue7.ReadOnly = true;
            this.txtAIValue7.Size = new System.Drawing.Size(104, 20);
            this.txtAIValue7.TabIndex = 40;
            this.txtAIValue7.TabStop = false;
            // 
            // chkboxCh6
            // 
            this.chkboxCh6.Location = new System.Drawing.Point(16, 232);
            this.chkboxCh6.Name = "chkboxCh6";
            this.chkboxCh6.Size = new System.Drawing.Size(64, 24);
            this.chkboxCh6.TabIndex = 17;
            this.chkboxCh6.Text = "Ch-6";
            // 
            // txtAIValue6
            // 
            this.txtAIValue6.Location = new System.Drawing.Point(96, 232);
            this.txtAIValue6.Name = "txtAIValue6";
            this.txtAIValue6.ReadOnly = true;
            this.txtAIValue6.Size = new System.Drawing.Size(104, 20);
            this.txtAIValue6.TabIndex = 42;
            this.txtAIValue6.TabStop = false;
            // 
            // chkboxCh5
            // 
            this.chkboxCh5.Location = new System.Drawing.Point(16, 200);
            this.chkboxCh5.Name = "chkboxCh5";
            this.chkboxCh5.Size = new System.Drawing.Size(64, 24);
            this.chkboxCh5.TabIndex = 16;
            this.chkboxCh5.Text = "Ch-5";
            // 
            // txtAIValue5
            // 
            this.txtAIValue5.Location = new System.Drawing.Point(96, 200);
            this.txtAIValue5.Name = "txtAIValue5";
            this.txtAIValue5.ReadOnly = true;
            this.txtAIValue5.Size = new System.Drawing.Size(104, 20);
            this.txtAIValue5.TabIndex = 44;
            this.txtAIValue5.TabStop = false;
            // 
            // tabPageMemory
            // 
            this.tabPageMemory.Controls.Add(this.txtMemEventCount);
            this.tabPageMemory.Controls.Add(this.txtMemStandardCount);
            this.tabPageMemory.Controls.Add(this.label20);
            this.tabPageMemory.Controls.Add(this.label19);
            this.tabPageMemory.Controls.Add(this.listView1);
            this.tabPageMemory.Controls.Add(this.btnGetMem);
            this.tabPageMemory.Controls.Add(this.btnStopMem);
            this.tabPageMemory.Controls.Add(this.btnStartMem);
            this.tabPageMemory.Controls.Add(this.adamLight1);
            this.tabPageMemory.Controls.Add(this.label18);
            this.tabPageMemory.Controls.Add(this.panel1);
            this.tabPageMemory.Location = new System.Drawing.Point(4, 22);
            this.tabPageMemory.Name = "tabPageMemory";
            this.tabPageMemory.Size = new System.Drawing.Size(544, 358);
            this.tabPageMemory.TabIndex = 2;
            this.tabPageMemory.Text = "Memory operation";
            this.tabPageMemory.Visible = false;
            // 
            // txtMemEventCount
            // 
            this.txtMemEventCount.Location = new System.Drawing.Point(368, 80);
            this.txtMemEventCount.MaxLength = 5;
            this.txtMemEventCount.Name = "txtMemEventCount";
            this.txtMemEventCount.ReadOnly = true;
            this.txtMemEventCount.Size = new System.Drawing.Size(64, 20);
            this.txtMemEventCount.TabIndex = 0;
            // 
            // txtMemStandardCount
            // 
            this.txtMemStandardCount.Location = new System.Drawing.Point(368, 48);
            this.txtMemStandardCount.MaxLength = 5;
            this.txtMemStandardCount.Name = "txtMemStandardCount";
            this.txtMemStandardCount.ReadOnly = true;
            this.txtMemStandardCount.Size = new System.Drawing.Size(64, 20);
            this.txtMemStandardCount.TabIndex = 1;
            // 
            // label20
            // 
            this.label20.Location = new System.Drawing.Point(248, 80);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(112, 24);
            this.label20.TabIndex = 2;
            this.label20.Text = "Event record:";
            // 
            // label19
            // 
            this.label19.Location = new System.Drawing.Point(248, 48);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(112, 24);
            this.label19.TabIndex = 3;
            this.label19.Text = "Standard record:";
            // 
            // listView1
            // 
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4});
            this.listView1.FullRowSelect = true;
            this.listView1.Location = new System.Drawing.Point(248, 112);
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(288, 232);
            this.listView1.TabIndex = 4;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Index";
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Ch";
            this.columnHeader2.Width = 30;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Data";
            this.columnHeader3.Width = 90;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Elapse";
            this.columnHeader4.Width = 70;
            // 
            // btnGetMem
            // 
            this.btnGetMem.Location = new System.Drawing.Point(440, 80);
            this.btnGetMem.Name = "btnGetMem";
            this.btnGetMem.Size = new System.Drawing.Size(96, 24);
            this.btnGetMem.TabIndex = 62;
            this.btnGetMem.Text = "Get records";
            this.btnGetMem.Click += new System.EventHandler(this.btnGetMem_Click);
            // 
            // btnStopMem
            // 
            this.btnStopMem.Location = new System.Drawing.Point(440, 48);
            this.btnStopMem.Name = "btnStopMem";
            this.btnStopMem.Size = new System.Drawing.Size(96, 24);
            this.btnStopMem.TabIndex = 61;
            this.btnStopMem.Text = "Stop";
            this.btnStopMem.Click += new System.EventHandler(this.btnStopMem_Click);
            // 
            // btnStartMem
            // 
            this.btnStartMem.Location = new System.Drawing.Point(440, 16);
            this.btnStartMem.Name = "btnStartMem";
            this.btnStartMem.Size = new System.Drawing.Size(96, 24);
            this.btnStartMem.TabIndex = 60;
            this.btnStartMem.Text = "Start";
            this.btnStartMem.Click += new System.EventHandler(this.btnStartMem_Click);
            // 
            // adamLight1
            // 
            this.adamLight1.BackColor = System.Drawing.SystemColors.Control;
            this.adamLight1.LightOffColor = System.Drawing.Color.LightGray;
            this.adamLight1.LightOnColor = System.Drawing.Color.Yellow;
            this.adamLight1.Location = new System.Drawing.Point(368, 16);
            this.adamLight1.Name = "adamLight1";
            this.adamLight1.Registration = "";
            this.adamLight1.Size = new System.Drawing.Size(24, 24);
            this.adamLight1.Style = Advantech.Graph.LightStyle.Round;
            this.adamLight1.TabIndex = 8;
            this.adamLight1.Value = false;
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(248, 16);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(112, 24);
            this.label18.TabIndex = 9;
            this.label18.Text = "Recording:";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.SkyBlue;
            this.panel1.Controls.Add(this.btnApplyMem);
            this.panel1.Controls.Add(this.cbxMemBufferMode);
            this.panel1.Controls.Add(this.cbxMemRecordMode);
            this.panel1.Controls.Add(this.label17);
            this.panel1.Controls.Add(this.txtMemInterval);
            this.panel1.Controls.Add(this.chkboxMemCh7);
            this.panel1.Controls.Add(this.chkboxMemCh6);
            this.panel1.Controls.Add(this.chkboxMemCh5);
            this.panel1.Controls.Add(this.chkboxMemCh4);
            this.panel1.Controls.Add(this.chkboxMemCh3);
            this.panel1.Controls.Add(this.chkboxMemCh2);
            this.panel1.Controls.Add(this.chkboxMemCh1);
            this.panel1.Controls.Add(this.chkboxMemCh0);
            this.panel1.Controls.Add(this.label16);
            this.panel1.Controls.Add(this.label15);
            this.panel1.Controls.Add(this.label14);
            this.panel1.Controls.Add(this.label13);
            this.panel1.Controls.Add(this.chkboxMemStandalone);
            this.panel1.Controls.Add(this.label12);
            this.panel1.Location = new System.Drawing.Point(8, 8);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(232, 336);
            this.panel1.TabIndex = 10;
            // 
            // btnApplyMem
            // 
            this.btnApplyMem.BackColor = System.Drawing.SystemColors.Control;
            this.btnApplyMem.Location = new System.Drawing.Point(56, 296);
            this.btnApplyMem.Name = "btnApplyMem";
            this.btnApplyMem.Size = new System.Drawing.Size(120, 32);
            this.btnApplyMem.TabIndex = 59;
            this.btnApplyMem.Text = "Apply";
            this.btnApplyMem.UseVisualStyleBackColor = false;
            this.btnApplyMem.Click += new System.EventHandler(this.btnApplyMem_Click);
            // 
            // cbxMemBufferMode
            // 
            this.cbxMemBufferMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxMemBufferMode.Location = new System.Drawing.Point(112, 72);
            this.cbxMemBufferMode.Name = "cbxMemBufferMode";
            this.cbxMemBufferMode.Size = new System.Drawing.Size(112, 22);
            this.cbxMemBufferMode.TabIndex = 49;
            // 
            // cbxMemRecordMode
            // 
            this.cbxMemRecordMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxMemRecordMode.Location = new System.Drawing.Point(112, 40);
            this.cbxMemRecordMode.Name = "cbxMemRecordMode";
            this.cbxMemRecordMode.Size = new System.Drawing.Size(112, 22);
            this.cbxMemRecordMode.TabIndex = 48;
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(184, 104);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(40, 20);
            this.label17.TabIndex = 3;
            this.label17.Text = "sec";
            // 
            // txtMemInterval
            // 
            this.txtMemInterval.Location = new System.Drawing.Point(112, 104);
            this.txtMemInterval.MaxLength = 5;
            this.txtMemInterval.Name = "txtMemInterval";
            this.txtMemInterval.Size = new System.Drawing.Size(64, 20);
            this.txtMemInterval.TabIndex = 50;
            this.txtMemInterval.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.int_KeyPress);
            // 
            // chkboxMemCh7
            // 
            this.chkboxMemCh7.Location = new System.Drawing.Point(120, 264);
            this.chkboxMemCh7.Name = "chkboxMemCh7";
            this.chkboxMemCh7.Size = new System.Drawing.Size(88, 20);
            this.chkboxMemCh7.TabIndex = 58;
            this.chkboxMemCh7.Text = "Ch-7";
            // 
            // chkboxMemCh6
            // 
            this.chkboxMemCh6.Location = new System.Drawing.Point(120, 232);
            this.chkboxMemCh6.Name = "chkboxMemCh6";
            this.chkboxMemCh6.Size = new System.Drawing.Size(88, 20);
            this.chkboxMemCh6.TabIndex = 57;
            this.chkboxMemCh6.Text = "Ch-6";
            // 
            // chkboxMemCh5
            // 
            this.chkboxMemCh5.Location = new System.Drawing.Point(120, 200);
            this.chkboxMemCh5.Name = "chkboxMemCh5";
            this.chkboxMemCh5.Size = new System.Drawing.Size(88, 20);
            this.chkboxMemCh5.TabIndex = 56;
            this.chkboxMemCh5.Text = "Ch-5";
            // 
            // chkboxMemCh4
            // 
            this.chkboxMemCh4.Location = new System.Drawing.Point(120, 168);
            this.chkboxMemCh4.Name = "chkboxMemCh4";
            this.chkboxMemCh4.Size = new System.Drawing.Size(88, 20);
            this.chkboxMemCh4.TabIndex = 55;
            this.chkboxMemCh4.Text = "Ch-4";
            // 
            // chkboxMemCh3
            // 
            this.chkboxMemCh3.Location = new System.Drawing.Point(24, 264);
            this.chkboxMemCh3.Name = "chkboxMemCh3";
            this.chkboxMemCh3.Size = new System.Drawing.Size(88, 20);
            this.chkboxMemCh3.TabIndex = 54;
            this.chkboxMemCh3.Text = "Ch-3";
            // 
            // chkboxMemCh2
            // 
            this.chkboxMemCh2.Location = new System.Drawing.Point(24, 232);
            this.chkboxMemCh2.Name = "chkboxMemCh2";
            this.chkboxMemCh2.Size = new System.Drawing.Size(88, 20);
            this.chkboxMemCh2.TabIndex = 53;
            this.chkboxMemCh2.Text = "Ch-2";
            // 
            // chkboxMemCh1
            // 
            this.chkboxMemCh1.Location = new System.Drawing.Point(24, 200);
            this.chkboxMemCh1.Name = "chkboxMemCh1";
            this.chkboxMemCh1.Size = new System.Drawing.Size(88, 20);
            this.chkboxMemCh1.TabIndex = 52;
            this.chkboxMemCh1.Text = "Ch-1";
            // 
            // chkboxMemCh0
            // 
            this.chkboxMemCh0.Location = new System.Drawing.Point(24, 168);
            this.chkboxMemCh0.Name = "chkboxMemCh0";
            this.chkboxMemCh0.Size = new System.Drawing.Size(88, 20);
            this.chkboxMemCh0.TabIndex = 51;
            this.chkboxMemCh0.Text = "Ch-0";
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(8, 136);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(100, 23);
            this.label16.TabIndex = 13;
            this.label16.Text = "Channel recorded:";
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(8, 104);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(96, 20);
            this.label15.TabIndex = 14;
            this.label15.Text = "Interval:";
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(8, 72);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(96, 20);
            this.label14.TabIndex = 15;
            this.label14.Text = "Memory mode:";
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(8, 40);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(96, 20);
            this.label13.TabIndex = 16;
            this.label13.Text = "Record mode:";
            // 
            // chkboxMemStandalone
            // 
            this.chkboxMemStandalone.Location = new System.Drawing.Point(112, 8);
            this.chkboxMemStandalone.Name = "chkboxMemStandalone";
            this.chkboxMemStandalone.Size = new System.Drawing.Size(88, 20);
            this.chkboxMemStandalone.TabIndex = 47;
            this.chkboxMemStandalone.Text = "Enable";
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(8, 8);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(96, 20);
            this.label12.TabIndex = 18;
            this.label12.Text = "Standalone:";
            // 
            // lblTitle
            // 
            this.lblTitle.Location = new System.Drawing.Point(8, 8);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(184, 24);
            this.lblTitle.TabIndex = 3;
            this.lblTitle.Text = "ADAM-40XX";
            // 
            // FormAdam4018M
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(576, 430);
            this.Controls.Add(this.tabControlChannel);
            this.Controls.Add(this.lblTitle);
            this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormAdam4018M";
            this.Text = "FormAdam4018M";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Closing += new System.ComponentModel.CancelEventHandler(this.FormAdam4018M_Closing);
            this.Load += new System.EventHandler(this.FormAdam4018M_Load);
            this.tabControlChannel.ResumeLayout(false);
            this.tabPageModule.ResumeLayout(false);
            this.tabPageModule.PerformLayout();
            this.gbxConfig.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numAddrDec)).EndInit();
            this.tabPageDataArea.ResumeLayout(false);
            this.tabPageDataArea.PerformLayout();
            this.panelCalibration.ResumeLayout(false);
            this.tabPageMemory.ResumeLayout(false);
            this.tabPageMemory.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
