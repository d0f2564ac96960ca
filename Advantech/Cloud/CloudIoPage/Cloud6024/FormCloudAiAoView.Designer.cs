namespace Advantech.Cloud.CloudIoPage.Cloud6024
{
    partial class FormCloudAiAoView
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
            this.btnSetAsStartup = new System.Windows.Forms.Button();
            this.btnApplyOutput = new System.Windows.Forms.Button();
            this.txtOutputValue = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.lblLow = new System.Windows.Forms.Label();
            this.panelOutput = new System.Windows.Forms.Panel();
            this.lblHigh = new System.Windows.Forms.Label();
            this.trackBar1 = new System.Windows.Forms.TrackBar();
            this.panel6 = new System.Windows.Forms.Panel();
            this.adamLightDO1 = new Advantech.Graph.AdamLight();
            this.adamLightDO0 = new Advantech.Graph.AdamLight();
            this.btnDOCh1 = new System.Windows.Forms.Button();
            this.btnDOCh0 = new System.Windows.Forms.Button();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.btnApplyAOConfig = new System.Windows.Forms.Button();
            this.cbxOutputRange = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cbxAOChannel = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtStartupValue = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtCurrentValue = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.tabControlOutput = new System.Windows.Forms.TabControl();
            this.tabPageOutput = new System.Windows.Forms.TabPage();
            this.btnApplyAIConfig = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.lblTitle = new System.Windows.Forms.Label();
            this.cbxAIChannel = new System.Windows.Forms.ComboBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.cbxInputRange = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.chkboxCh0 = new System.Windows.Forms.CheckBox();
            this.txtCh4 = new System.Windows.Forms.TextBox();
            this.chkboxCh4 = new System.Windows.Forms.CheckBox();
            this.adamLightDI1 = new Advantech.Graph.AdamLight();
            this.adamLightDI0 = new Advantech.Graph.AdamLight();
            this.btnCh1 = new System.Windows.Forms.Button();
            this.btnCh0 = new System.Windows.Forms.Button();
            this.txtCh3 = new System.Windows.Forms.TextBox();
            this.tabControlInput = new System.Windows.Forms.TabControl();
            this.tabPageChannel = new System.Windows.Forms.TabPage();
            this.panelDO = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chkboxCh5 = new System.Windows.Forms.CheckBox();
            this.chkboxCh3 = new System.Windows.Forms.CheckBox();
            this.txtCh2 = new System.Windows.Forms.TextBox();
            this.chkboxCh2 = new System.Windows.Forms.CheckBox();
            this.txtCh1 = new System.Windows.Forms.TextBox();
            this.chkboxCh1 = new System.Windows.Forms.CheckBox();
            this.btnApplyCh = new System.Windows.Forms.Button();
            this.txtCh5 = new System.Windows.Forms.TextBox();
            this.txtCh0 = new System.Windows.Forms.TextBox();
            this.tabPageInput = new System.Windows.Forms.TabPage();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnApplyIntegration = new System.Windows.Forms.Button();
            this.cbxIntegration = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tabControlMain = new System.Windows.Forms.TabControl();
            this.tabPageModbus = new System.Windows.Forms.TabPage();
            this.listViewModbusAI = new System.Windows.Forms.ListView();
            this.columnHeaderLocation = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderType = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderValDec = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderValHex = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderDescription = new System.Windows.Forms.ColumnHeader();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.listViewModbusAO = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.panelOutput.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar1)).BeginInit();
            this.panel6.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabControlOutput.SuspendLayout();
            this.tabPageOutput.SuspendLayout();
            this.panel3.SuspendLayout();
            this.tabControlInput.SuspendLayout();
            this.tabPageChannel.SuspendLayout();
            this.panelDO.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tabPageInput.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tabControlMain.SuspendLayout();
            this.tabPageModbus.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnSetAsStartup
            // 
            this.btnSetAsStartup.BackColor = System.Drawing.SystemColors.Control;
            this.btnSetAsStartup.Location = new System.Drawing.Point(264, 103);
            this.btnSetAsStartup.Name = "btnSetAsStartup";
            this.btnSetAsStartup.Size = new System.Drawing.Size(96, 32);
            this.btnSetAsStartup.TabIndex = 14;
            this.btnSetAsStartup.Text = "Set as startup";
            this.btnSetAsStartup.UseVisualStyleBackColor = false;
            this.btnSetAsStartup.Click += new System.EventHandler(this.btnSetAsStartup_Click);
            // 
            // btnApplyOutput
            // 
            this.btnApplyOutput.BackColor = System.Drawing.SystemColors.Control;
            this.btnApplyOutput.Location = new System.Drawing.Point(264, 64);
            this.btnApplyOutput.Name = "btnApplyOutput";
            this.btnApplyOutput.Size = new System.Drawing.Size(96, 32);
            this.btnApplyOutput.TabIndex = 13;
            this.btnApplyOutput.Text = "Apply output";
            this.btnApplyOutput.UseVisualStyleBackColor = false;
            this.btnApplyOutput.Click += new System.EventHandler(this.btnApplyOutput_Click);
            // 
            // txtOutputValue
            // 
            this.txtOutputValue.Location = new System.Drawing.Point(112, 70);
            this.txtOutputValue.Name = "txtOutputValue";
            this.txtOutputValue.Size = new System.Drawing.Size(112, 20);
            this.txtOutputValue.TabIndex = 12;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(8, 70);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(104, 24);
            this.label4.TabIndex = 3;
            this.label4.Text = "Value to output:";
            // 
            // lblLow
            // 
            this.lblLow.Location = new System.Drawing.Point(8, 41);
            this.lblLow.Name = "lblLow";
            this.lblLow.Size = new System.Drawing.Size(56, 24);
            this.lblLow.TabIndex = 5;
            this.lblLow.Text = "low";
            this.lblLow.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // panelOutput
            // 
            this.panelOutput.BackColor = System.Drawing.Color.SkyBlue;
            this.panelOutput.Controls.Add(this.btnSetAsStartup);
            this.panelOutput.Controls.Add(this.btnApplyOutput);
            this.panelOutput.Controls.Add(this.txtOutputValue);
            this.panelOutput.Controls.Add(this.label4);
            this.panelOutput.Controls.Add(this.lblHigh);
            this.panelOutput.Controls.Add(this.lblLow);
            this.panelOutput.Controls.Add(this.trackBar1);
            this.panelOutput.Location = new System.Drawing.Point(8, 162);
            this.panelOutput.Name = "panelOutput";
            this.panelOutput.Size = new System.Drawing.Size(368, 139);
            this.panelOutput.TabIndex = 1;
            // 
            // lblHigh
            // 
            this.lblHigh.Location = new System.Drawing.Point(296, 41);
            this.lblHigh.Name = "lblHigh";
            this.lblHigh.Size = new System.Drawing.Size(56, 24);
            this.lblHigh.TabIndex = 4;
            this.lblHigh.Text = "high";
            this.lblHigh.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // trackBar1
            // 
            this.trackBar1.LargeChange = 16;
            this.trackBar1.Location = new System.Drawing.Point(24, 11);
            this.trackBar1.Maximum = 4096;
            this.trackBar1.Name = "trackBar1";
            this.trackBar1.Size = new System.Drawing.Size(312, 45);
            this.trackBar1.TabIndex = 11;
            this.trackBar1.TickFrequency = 256;
            this.trackBar1.ValueChanged += new System.EventHandler(this.trackBar1_ValueChanged);
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.SkyBlue;
            this.panel6.Controls.Add(this.adamLightDO1);
            this.panel6.Controls.Add(this.adamLightDO0);
            this.panel6.Controls.Add(this.btnDOCh1);
            this.panel6.Controls.Add(this.btnDOCh0);
            this.panel6.Location = new System.Drawing.Point(384, 8);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(128, 293);
            this.panel6.TabIndex = 0;
            // 
            // adamLightDO1
            // 
            this.adamLightDO1.BackColor = System.Drawing.Color.SkyBlue;
            this.adamLightDO1.LightOffColor = System.Drawing.Color.LightGray;
            this.adamLightDO1.LightOnColor = System.Drawing.Color.Yellow;
            this.adamLightDO1.Location = new System.Drawing.Point(80, 56);
            this.adamLightDO1.Name = "adamLightDO1";
            this.adamLightDO1.Registration = "";
            this.adamLightDO1.Size = new System.Drawing.Size(24, 24);
            this.adamLightDO1.Style = Advantech.Graph.LightStyle.Rectangula;
            this.adamLightDO1.TabIndex = 0;
            this.adamLightDO1.Value = false;
            // 
            // adamLightDO0
            // 
            this.adamLightDO0.BackColor = System.Drawing.Color.SkyBlue;
            this.adamLightDO0.LightOffColor = System.Drawing.Color.LightGray;
            this.adamLightDO0.LightOnColor = System.Drawing.Color.Yellow;
            this.adamLightDO0.Location = new System.Drawing.Point(80, 16);
            this.adamLightDO0.Name = "adamLightDO0";
            this.adamLightDO0.Registration = "";
            this.adamLightDO0.Size = new System.Drawing.Size(24, 24);
            this.adamLightDO0.Style = Advantech.Graph.LightStyle.Rectangula;
            this.adamLightDO0.TabIndex = 1;
            this.adamLightDO0.Value = false;
            // 
            // btnDOCh1
            // 
            this.btnDOCh1.BackColor = System.Drawing.SystemColors.Control;
            this.btnDOCh1.Location = new System.Drawing.Point(16, 56);
            this.btnDOCh1.Name = "btnDOCh1";
            this.btnDOCh1.Size = new System.Drawing.Size(48, 24);
            this.btnDOCh1.TabIndex = 8;
            this.btnDOCh1.Text = "DO 1";
            this.btnDOCh1.UseVisualStyleBackColor = false;
            this.btnDOCh1.Click += new System.EventHandler(this.btnDOCh_Click);
            // 
            // btnDOCh0
            // 
            this.btnDOCh0.BackColor = System.Drawing.SystemColors.Control;
            this.btnDOCh0.Location = new System.Drawing.Point(16, 16);
            this.btnDOCh0.Name = "btnDOCh0";
            this.btnDOCh0.Size = new System.Drawing.Size(48, 24);
            this.btnDOCh0.TabIndex = 7;
            this.btnDOCh0.Text = "DO 0";
            this.btnDOCh0.UseVisualStyleBackColor = false;
            this.btnDOCh0.Click += new System.EventHandler(this.btnDOCh_Click);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.panel6);
            this.tabPage1.Controls.Add(this.panelOutput);
            this.tabPage1.Controls.Add(this.btnApplyAOConfig);
            this.tabPage1.Controls.Add(this.cbxOutputRange);
            this.tabPage1.Controls.Add(this.label5);
            this.tabPage1.Controls.Add(this.cbxAOChannel);
            this.tabPage1.Controls.Add(this.label6);
            this.tabPage1.Controls.Add(this.txtStartupValue);
            this.tabPage1.Controls.Add(this.label8);
            this.tabPage1.Controls.Add(this.txtCurrentValue);
            this.tabPage1.Controls.Add(this.label7);
            this.tabPage1.Location = new System.Drawing.Point(4, 23);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(520, 309);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Channel setting";
            // 
            // btnApplyAOConfig
            // 
            this.btnApplyAOConfig.Location = new System.Drawing.Point(272, 34);
            this.btnApplyAOConfig.Name = "btnApplyAOConfig";
            this.btnApplyAOConfig.Size = new System.Drawing.Size(96, 32);
            this.btnApplyAOConfig.TabIndex = 6;
            this.btnApplyAOConfig.Text = "Apply";
            this.btnApplyAOConfig.Click += new System.EventHandler(this.btnApplyAOConfig_Click);
            // 
            // cbxOutputRange
            // 
            this.cbxOutputRange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxOutputRange.Location = new System.Drawing.Point(116, 42);
            this.cbxOutputRange.Name = "cbxOutputRange";
            this.cbxOutputRange.Size = new System.Drawing.Size(138, 22);
            this.cbxOutputRange.TabIndex = 3;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(16, 42);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(104, 24);
            this.label5.TabIndex = 5;
            this.label5.Text = "Output range:";
            // 
            // cbxAOChannel
            // 
            this.cbxAOChannel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxAOChannel.Location = new System.Drawing.Point(116, 11);
            this.cbxAOChannel.Name = "cbxAOChannel";
            this.cbxAOChannel.Size = new System.Drawing.Size(138, 22);
            this.cbxAOChannel.TabIndex = 2;
            this.cbxAOChannel.SelectedIndexChanged += new System.EventHandler(this.cbxAOChannel_SelectedIndexChanged);
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(16, 11);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(104, 24);
            this.label6.TabIndex = 7;
            this.label6.Text = "Channel index:";
            // 
            // txtStartupValue
            // 
            this.txtStartupValue.Location = new System.Drawing.Point(116, 104);
            this.txtStartupValue.Name = "txtStartupValue";
            this.txtStartupValue.ReadOnly = true;
            this.txtStartupValue.Size = new System.Drawing.Size(138, 20);
            this.txtStartupValue.TabIndex = 5;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(16, 104);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(104, 24);
            this.label8.TabIndex = 9;
            this.label8.Text = "Startup value:";
            // 
            // txtCurrentValue
            // 
            this.txtCurrentValue.Location = new System.Drawing.Point(116, 73);
            this.txtCurrentValue.Name = "txtCurrentValue";
            this.txtCurrentValue.ReadOnly = true;
            this.txtCurrentValue.Size = new System.Drawing.Size(138, 20);
            this.txtCurrentValue.TabIndex = 4;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(16, 73);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(96, 24);
            this.label7.TabIndex = 11;
            this.label7.Text = "Current value:";
            // 
            // tabControlOutput
            // 
            this.tabControlOutput.Controls.Add(this.tabPage1);
            this.tabControlOutput.Controls.Add(this.tabPage2);
            this.tabControlOutput.Location = new System.Drawing.Point(8, 8);
            this.tabControlOutput.Name = "tabControlOutput";
            this.tabControlOutput.SelectedIndex = 0;
            this.tabControlOutput.Size = new System.Drawing.Size(528, 336);
            this.tabControlOutput.TabIndex = 1;
            // 
            // tabPageOutput
            // 
            this.tabPageOutput.Controls.Add(this.tabControlOutput);
            this.tabPageOutput.Location = new System.Drawing.Point(4, 23);
            this.tabPageOutput.Name = "tabPageOutput";
            this.tabPageOutput.Size = new System.Drawing.Size(544, 357);
            this.tabPageOutput.TabIndex = 1;
            this.tabPageOutput.Text = "Output";
            this.tabPageOutput.Visible = false;
            // 
            // btnApplyAIConfig
            // 
            this.btnApplyAIConfig.BackColor = System.Drawing.SystemColors.Control;
            this.btnApplyAIConfig.Location = new System.Drawing.Point(260, 16);
            this.btnApplyAIConfig.Name = "btnApplyAIConfig";
            this.btnApplyAIConfig.Size = new System.Drawing.Size(72, 24);
            this.btnApplyAIConfig.TabIndex = 3;
            this.btnApplyAIConfig.Text = "Apply";
            this.btnApplyAIConfig.UseVisualStyleBackColor = false;
            this.btnApplyAIConfig.Click += new System.EventHandler(this.btnApplyAIConfig_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.Location = new System.Drawing.Point(12, 9);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(184, 24);
            this.lblTitle.TabIndex = 5;
            this.lblTitle.Text = "ADAM-6024";
            // 
            // cbxAIChannel
            // 
            this.cbxAIChannel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxAIChannel.Location = new System.Drawing.Point(112, 16);
            this.cbxAIChannel.Name = "cbxAIChannel";
            this.cbxAIChannel.Size = new System.Drawing.Size(123, 22);
            this.cbxAIChannel.TabIndex = 1;
            this.cbxAIChannel.SelectedIndexChanged += new System.EventHandler(this.cbxAIChannel_SelectedIndexChanged);
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.SkyBlue;
            this.panel3.Controls.Add(this.btnApplyAIConfig);
            this.panel3.Controls.Add(this.cbxAIChannel);
            this.panel3.Controls.Add(this.cbxInputRange);
            this.panel3.Controls.Add(this.label3);
            this.panel3.Controls.Add(this.label1);
            this.panel3.Location = new System.Drawing.Point(8, 8);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(380, 88);
            this.panel3.TabIndex = 3;
            // 
            // cbxInputRange
            // 
            this.cbxInputRange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxInputRange.Location = new System.Drawing.Point(112, 48);
            this.cbxInputRange.Name = "cbxInputRange";
            this.cbxInputRange.Size = new System.Drawing.Size(220, 22);
            this.cbxInputRange.TabIndex = 2;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(16, 16);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(112, 24);
            this.label3.TabIndex = 3;
            this.label3.Text = "Channel index:";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(16, 48);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(104, 24);
            this.label1.TabIndex = 4;
            this.label1.Text = "Input range:";
            // 
            // chkboxCh0
            // 
            this.chkboxCh0.Location = new System.Drawing.Point(8, 24);
            this.chkboxCh0.Name = "chkboxCh0";
            this.chkboxCh0.Size = new System.Drawing.Size(56, 24);
            this.chkboxCh0.TabIndex = 11;
            this.chkboxCh0.Text = "Ch-0";
            // 
            // txtCh4
            // 
            this.txtCh4.Location = new System.Drawing.Point(248, 56);
            this.txtCh4.Name = "txtCh4";
            this.txtCh4.ReadOnly = true;
            this.txtCh4.Size = new System.Drawing.Size(96, 20);
            this.txtCh4.TabIndex = 4;
            // 
            // chkboxCh4
            // 
            this.chkboxCh4.Location = new System.Drawing.Point(184, 56);
            this.chkboxCh4.Name = "chkboxCh4";
            this.chkboxCh4.Size = new System.Drawing.Size(56, 24);
            this.chkboxCh4.TabIndex = 15;
            this.chkboxCh4.Text = "Ch-4";
            // 
            // adamLightDI1
            // 
            this.adamLightDI1.BackColor = System.Drawing.Color.SkyBlue;
            this.adamLightDI1.LightOffColor = System.Drawing.Color.LightGray;
            this.adamLightDI1.LightOnColor = System.Drawing.Color.Yellow;
            this.adamLightDI1.Location = new System.Drawing.Point(80, 48);
            this.adamLightDI1.Name = "adamLightDI1";
            this.adamLightDI1.Registration = "";
            this.adamLightDI1.Size = new System.Drawing.Size(24, 24);
            this.adamLightDI1.Style = Advantech.Graph.LightStyle.Rectangula;
            this.adamLightDI1.TabIndex = 0;
            this.adamLightDI1.Value = false;
            // 
            // adamLightDI0
            // 
            this.adamLightDI0.BackColor = System.Drawing.Color.SkyBlue;
            this.adamLightDI0.LightOffColor = System.Drawing.Color.LightGray;
            this.adamLightDI0.LightOnColor = System.Drawing.Color.Yellow;
            this.adamLightDI0.Location = new System.Drawing.Point(80, 16);
            this.adamLightDI0.Name = "adamLightDI0";
            this.adamLightDI0.Registration = "";
            this.adamLightDI0.Size = new System.Drawing.Size(24, 24);
            this.adamLightDI0.Style = Advantech.Graph.LightStyle.Rectangula;
            this.adamLightDI0.TabIndex = 1;
            this.adamLightDI0.Value = false;
            // 
            // btnCh1
            // 
            this.btnCh1.BackColor = System.Drawing.SystemColors.Control;
            this.btnCh1.Enabled = false;
            this.btnCh1.Location = new System.Drawing.Point(16, 48);
            this.btnCh1.Name = "btnCh1";
            this.btnCh1.Size = new System.Drawing.Size(48, 24);
            this.btnCh1.TabIndex = 20;
            this.btnCh1.Text = "DI 1";
            this.btnCh1.UseVisualStyleBackColor = false;
            // 
            // btnCh0
            // 
            this.btnCh0.BackColor = System.Drawing.SystemColors.Control;
            this.btnCh0.Enabled = false;
            this.btnCh0.Location = new System.Drawing.Point(16, 16);
            this.btnCh0.Name = "btnCh0";
            this.btnCh0.Size = new System.Drawing.Size(48, 24);
            this.btnCh0.TabIndex = 19;
            this.btnCh0.Text = "DI 0";
            this.btnCh0.UseVisualStyleBackColor = false;
            // 
            // txtCh3
            // 
            this.txtCh3.Location = new System.Drawing.Point(248, 24);
            this.txtCh3.Name = "txtCh3";
            this.txtCh3.ReadOnly = true;
            this.txtCh3.Size = new System.Drawing.Size(96, 20);
            this.txtCh3.TabIndex = 6;
            // 
            // tabControlInput
            // 
            this.tabControlInput.Controls.Add(this.tabPageChannel);
            this.tabControlInput.Controls.Add(this.tabPageModbus);
            this.tabControlInput.Location = new System.Drawing.Point(8, 160);
            this.tabControlInput.Name = "tabControlInput";
            this.tabControlInput.SelectedIndex = 0;
            this.tabControlInput.Size = new System.Drawing.Size(528, 192);
            this.tabControlInput.TabIndex = 10;
            // 
            // tabPageChannel
            // 
            this.tabPageChannel.Controls.Add(this.panelDO);
            this.tabPageChannel.Controls.Add(this.groupBox1);
            this.tabPageChannel.Location = new System.Drawing.Point(4, 23);
            this.tabPageChannel.Name = "tabPageChannel";
            this.tabPageChannel.Size = new System.Drawing.Size(520, 165);
            this.tabPageChannel.TabIndex = 0;
            this.tabPageChannel.Text = "Channel setting";
            // 
            // panelDO
            // 
            this.panelDO.BackColor = System.Drawing.Color.SkyBlue;
            this.panelDO.Controls.Add(this.adamLightDI1);
            this.panelDO.Controls.Add(this.adamLightDI0);
            this.panelDO.Controls.Add(this.btnCh1);
            this.panelDO.Controls.Add(this.btnCh0);
            this.panelDO.Location = new System.Drawing.Point(400, 15);
            this.panelDO.Name = "panelDO";
            this.panelDO.Size = new System.Drawing.Size(112, 145);
            this.panelDO.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.chkboxCh0);
            this.groupBox1.Controls.Add(this.txtCh4);
            this.groupBox1.Controls.Add(this.chkboxCh4);
            this.groupBox1.Controls.Add(this.txtCh3);
            this.groupBox1.Controls.Add(this.chkboxCh5);
            this.groupBox1.Controls.Add(this.chkboxCh3);
            this.groupBox1.Controls.Add(this.txtCh2);
            this.groupBox1.Controls.Add(this.chkboxCh2);
            this.groupBox1.Controls.Add(this.txtCh1);
            this.groupBox1.Controls.Add(this.chkboxCh1);
            this.groupBox1.Controls.Add(this.btnApplyCh);
            this.groupBox1.Controls.Add(this.txtCh5);
            this.groupBox1.Controls.Add(this.txtCh0);
            this.groupBox1.Location = new System.Drawing.Point(8, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(368, 152);
            this.groupBox1.TabIndex = 28;
            this.groupBox1.TabStop = false;
            // 
            // chkboxCh5
            // 
            this.chkboxCh5.Location = new System.Drawing.Point(184, 88);
            this.chkboxCh5.Name = "chkboxCh5";
            this.chkboxCh5.Size = new System.Drawing.Size(56, 24);
            this.chkboxCh5.TabIndex = 16;
            this.chkboxCh5.Text = "Ch-5";
            // 
            // chkboxCh3
            // 
            this.chkboxCh3.Location = new System.Drawing.Point(184, 24);
            this.chkboxCh3.Name = "chkboxCh3";
            this.chkboxCh3.Size = new System.Drawing.Size(56, 24);
            this.chkboxCh3.TabIndex = 14;
            this.chkboxCh3.Text = "Ch-3";
            // 
            // txtCh2
            // 
            this.txtCh2.Location = new System.Drawing.Point(72, 88);
            this.txtCh2.Name = "txtCh2";
            this.txtCh2.ReadOnly = true;
            this.txtCh2.Size = new System.Drawing.Size(96, 20);
            this.txtCh2.TabIndex = 8;
            // 
            // chkboxCh2
            // 
            this.chkboxCh2.Location = new System.Drawing.Point(8, 88);
            this.chkboxCh2.Name = "chkboxCh2";
            this.chkboxCh2.Size = new System.Drawing.Size(56, 24);
            this.chkboxCh2.TabIndex = 13;
            this.chkboxCh2.Text = "Ch-2";
            // 
            // txtCh1
            // 
            this.txtCh1.Location = new System.Drawing.Point(72, 56);
            this.txtCh1.Name = "txtCh1";
            this.txtCh1.ReadOnly = true;
            this.txtCh1.Size = new System.Drawing.Size(96, 20);
            this.txtCh1.TabIndex = 10;
            // 
            // chkboxCh1
            // 
            this.chkboxCh1.Location = new System.Drawing.Point(8, 56);
            this.chkboxCh1.Name = "chkboxCh1";
            this.chkboxCh1.Size = new System.Drawing.Size(56, 24);
            this.chkboxCh1.TabIndex = 12;
            this.chkboxCh1.Text = "Ch-1";
            // 
            // btnApplyCh
            // 
            this.btnApplyCh.Location = new System.Drawing.Point(248, 120);
            this.btnApplyCh.Name = "btnApplyCh";
            this.btnApplyCh.Size = new System.Drawing.Size(96, 22);
            this.btnApplyCh.TabIndex = 17;
            this.btnApplyCh.Text = "Apply";
            this.btnApplyCh.Click += new System.EventHandler(this.btnApplyCh_Click);
            // 
            // txtCh5
            // 
            this.txtCh5.Location = new System.Drawing.Point(248, 88);
            this.txtCh5.Name = "txtCh5";
            this.txtCh5.ReadOnly = true;
            this.txtCh5.Size = new System.Drawing.Size(96, 20);
            this.txtCh5.TabIndex = 2;
            // 
            // txtCh0
            // 
            this.txtCh0.Location = new System.Drawing.Point(72, 24);
            this.txtCh0.Name = "txtCh0";
            this.txtCh0.ReadOnly = true;
            this.txtCh0.Size = new System.Drawing.Size(96, 20);
            this.txtCh0.TabIndex = 12;
            // 
            // tabPageInput
            // 
            this.tabPageInput.Controls.Add(this.tabControlInput);
            this.tabPageInput.Controls.Add(this.panel1);
            this.tabPageInput.Controls.Add(this.panel3);
            this.tabPageInput.Location = new System.Drawing.Point(4, 23);
            this.tabPageInput.Name = "tabPageInput";
            this.tabPageInput.Size = new System.Drawing.Size(544, 357);
            this.tabPageInput.TabIndex = 0;
            this.tabPageInput.Text = "Input";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.SkyBlue;
            this.panel1.Controls.Add(this.btnApplyIntegration);
            this.panel1.Controls.Add(this.cbxIntegration);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Location = new System.Drawing.Point(8, 104);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(380, 48);
            this.panel1.TabIndex = 2;
            // 
            // btnApplyIntegration
            // 
            this.btnApplyIntegration.BackColor = System.Drawing.SystemColors.Control;
            this.btnApplyIntegration.Location = new System.Drawing.Point(260, 16);
            this.btnApplyIntegration.Name = "btnApplyIntegration";
            this.btnApplyIntegration.Size = new System.Drawing.Size(72, 24);
            this.btnApplyIntegration.TabIndex = 5;
            this.btnApplyIntegration.Text = "Apply";
            this.btnApplyIntegration.UseVisualStyleBackColor = false;
            this.btnApplyIntegration.Click += new System.EventHandler(this.btnApplyIntegration_Click);
            // 
            // cbxIntegration
            // 
            this.cbxIntegration.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxIntegration.Location = new System.Drawing.Point(112, 16);
            this.cbxIntegration.Name = "cbxIntegration";
            this.cbxIntegration.Size = new System.Drawing.Size(123, 22);
            this.cbxIntegration.TabIndex = 4;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(16, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(112, 24);
            this.label2.TabIndex = 2;
            this.label2.Text = "Integration time:";
            // 
            // tabControlMain
            // 
            this.tabControlMain.Controls.Add(this.tabPageInput);
            this.tabControlMain.Controls.Add(this.tabPageOutput);
            this.tabControlMain.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabControlMain.Location = new System.Drawing.Point(12, 33);
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.Size = new System.Drawing.Size(552, 384);
            this.tabControlMain.TabIndex = 4;
            // 
            // tabPageModbus
            // 
            this.tabPageModbus.BackColor = System.Drawing.SystemColors.Control;
            this.tabPageModbus.Controls.Add(this.listViewModbusAI);
            this.tabPageModbus.Location = new System.Drawing.Point(4, 23);
            this.tabPageModbus.Name = "tabPageModbus";
            this.tabPageModbus.Size = new System.Drawing.Size(520, 165);
            this.tabPageModbus.TabIndex = 1;
            this.tabPageModbus.Text = "Modbus";
            // 
            // listViewModbusAI
            // 
            this.listViewModbusAI.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderLocation,
            this.columnHeaderType,
            this.columnHeaderValDec,
            this.columnHeaderValHex,
            this.columnHeaderDescription});
            this.listViewModbusAI.HideSelection = false;
            this.listViewModbusAI.Location = new System.Drawing.Point(8, 10);
            this.listViewModbusAI.Name = "listViewModbusAI";
            this.listViewModbusAI.Size = new System.Drawing.Size(504, 144);
            this.listViewModbusAI.TabIndex = 22;
            this.listViewModbusAI.UseCompatibleStateImageBehavior = false;
            this.listViewModbusAI.View = System.Windows.Forms.View.Details;
            // 
            // columnHeaderLocation
            // 
            this.columnHeaderLocation.Text = "Location";
            this.columnHeaderLocation.Width = 70;
            // 
            // columnHeaderType
            // 
            this.columnHeaderType.Text = "Type";
            this.columnHeaderType.Width = 50;
            // 
            // columnHeaderValDec
            // 
            this.columnHeaderValDec.Text = "Value[Dec]";
            this.columnHeaderValDec.Width = 80;
            // 
            // columnHeaderValHex
            // 
            this.columnHeaderValHex.Text = "Value[Hex]";
            this.columnHeaderValHex.Width = 80;
            // 
            // columnHeaderDescription
            // 
            this.columnHeaderDescription.Text = "Description";
            this.columnHeaderDescription.Width = 220;
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage2.Controls.Add(this.listViewModbusAO);
            this.tabPage2.Location = new System.Drawing.Point(4, 23);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(520, 309);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Modbus";
            // 
            // listViewModbusAO
            // 
            this.listViewModbusAO.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5});
            this.listViewModbusAO.HideSelection = false;
            this.listViewModbusAO.Location = new System.Drawing.Point(8, 10);
            this.listViewModbusAO.Name = "listViewModbusAO";
            this.listViewModbusAO.Size = new System.Drawing.Size(504, 288);
            this.listViewModbusAO.TabIndex = 16;
            this.listViewModbusAO.UseCompatibleStateImageBehavior = false;
            this.listViewModbusAO.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Location";
            this.columnHeader1.Width = 80;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Type";
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Value[Dec]";
            this.columnHeader3.Width = 90;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Value[Hex]";
            this.columnHeader4.Width = 90;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Description";
            this.columnHeader5.Width = 180;
            // 
            // FormCloudAiAoView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(573, 516);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.tabControlMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormCloudAiAoView";
            this.Text = "FormCloudAoView";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormCloudAoView_FormClosing);
            this.panelOutput.ResumeLayout(false);
            this.panelOutput.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar1)).EndInit();
            this.panel6.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabControlOutput.ResumeLayout(false);
            this.tabPageOutput.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.tabControlInput.ResumeLayout(false);
            this.tabPageChannel.ResumeLayout(false);
            this.panelDO.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tabPageInput.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.tabControlMain.ResumeLayout(false);
            this.tabPageModbus.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnSetAsStartup;
        private System.Windows.Forms.Button btnApplyOutput;
        private System.Windows.Forms.TextBox txtOutputValue;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lblLow;
        private System.Windows.Forms.Panel panelOutput;
        private System.Windows.Forms.Label lblHigh;
        private System.Windows.Forms.TrackBar trackBar1;
        private System.Windows.Forms.Panel panel6;
        private Advantech.Graph.AdamLight adamLightDO1;
        private Advantech.Graph.AdamLight adamLightDO0;
        private System.Windows.Forms.Button btnDOCh1;
        private System.Windows.Forms.Button btnDOCh0;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.Button btnApplyAOConfig;
        private System.Windows.Forms.ComboBox cbxOutputRange;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cbxAOChannel;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtStartupValue;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtCurrentValue;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TabControl tabControlOutput;
        private System.Windows.Forms.TabPage tabPageOutput;
        private System.Windows.Forms.Button btnApplyAIConfig;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.ComboBox cbxAIChannel;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.ComboBox cbxInputRange;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox chkboxCh0;
        private System.Windows.Forms.TextBox txtCh4;
        private System.Windows.Forms.CheckBox chkboxCh4;
        private Advantech.Graph.AdamLight adamLightDI1;
        private Advantech.Graph.AdamLight adamLightDI0;
        private System.Windows.Forms.Button btnCh1;
        private System.Windows.Forms.Button btnCh0;
        private System.Windows.Forms.TextBox txtCh3;
        private System.Windows.Forms.TabControl tabControlInput;
        private System.Windows.Forms.TabPage tabPageChannel;
        private System.Windows.Forms.Panel panelDO;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox chkboxCh5;
        private System.Windows.Forms.CheckBox chkboxCh3;
        private System.Windows.Forms.TextBox txtCh2;
        private System.Windows.Forms.CheckBox chkboxCh2;
        private System.Windows.Forms.TextBox txtCh1;
        private System.Windows.Forms.CheckBox chkboxCh1;
        private System.Windows.Forms.Button btnApplyCh;
        private System.Windows.Forms.TextBox txtCh5;
        private System.Windows.Forms.TextBox txtCh0;
        private System.Windows.Forms.TabPage tabPageInput;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnApplyIntegration;
        private System.Windows.Forms.ComboBox cbxIntegration;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TabControl tabControlMain;
        private System.Windows.Forms.TabPage tabPageModbus;
        private System.Windows.Forms.ListView listViewModbusAI;
        private System.Windows.Forms.ColumnHeader columnHeaderLocation;
        private System.Windows.Forms.ColumnHeader columnHeaderType;
        private System.Windows.Forms.ColumnHeader columnHeaderValDec;
        private System.Windows.Forms.ColumnHeader columnHeaderValHex;
        private System.Windows.Forms.ColumnHeader columnHeaderDescription;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.ListView listViewModbusAO;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
    }
}
