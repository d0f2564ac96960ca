namespace Advantech.Cloud.CloudIoPage.Cloud6x17Series
{
    partial class FormCloudAlarmChView
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        System.Windows.Forms.StatusStrip m_statusBarMain = null;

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
            this.panelLowMappingLocal = new System.Windows.Forms.Panel();
            this.btnLowApplyMappingLocal = new System.Windows.Forms.Button();
            this.cbxLowChannelLocal = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.adamLightLow = new Advantech.Graph.AdamLight();
            this.lblLowUnit = new System.Windows.Forms.Label();
            this.panelLowMapping = new System.Windows.Forms.Panel();
            this.btnLowApplyMapping = new System.Windows.Forms.Button();
            this.cbxLowChannel = new System.Windows.Forms.ComboBox();
            this.lblLowChannel = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.btnLowApplyLimit = new System.Windows.Forms.Button();
            this.btnLowApplyMode = new System.Windows.Forms.Button();
            this.btnLowClearLatch = new System.Windows.Forms.Button();
            this.txtLowLimit = new System.Windows.Forms.TextBox();
            this.cbxLowMode = new System.Windows.Forms.ComboBox();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtIntegration = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtInputRange = new System.Windows.Forms.TextBox();
            this.txtInputValue = new System.Windows.Forms.TextBox();
            this.lblIntegration = new System.Windows.Forms.Label();
            this.labelRangeMode = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.tabControlAlarm = new System.Windows.Forms.TabControl();
            this.tabPageHighAlarm = new System.Windows.Forms.TabPage();
            this.txtHighLimit = new System.Windows.Forms.TextBox();
            this.adamLightHigh = new Advantech.Graph.AdamLight();
            this.lblHighUnit = new System.Windows.Forms.Label();
            this.panelHighMapping = new System.Windows.Forms.Panel();
            this.btnHighApplyMapping = new System.Windows.Forms.Button();
            this.cbxHighChannel = new System.Windows.Forms.ComboBox();
            this.lblHighChannel = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.btnHighApplyLimit = new System.Windows.Forms.Button();
            this.btnHighApplyMode = new System.Windows.Forms.Button();
            this.btnHighClearLatch = new System.Windows.Forms.Button();
            this.cbxHighMode = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.panelHighMappingLocal = new System.Windows.Forms.Panel();
            this.btnHighApplyMappingLocal = new System.Windows.Forms.Button();
            this.cbxHighChannelLocal = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.tabPageLowAlarm = new System.Windows.Forms.TabPage();
            this.panelLowMappingLocal.SuspendLayout();
            this.panelLowMapping.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tabControlAlarm.SuspendLayout();
            this.tabPageHighAlarm.SuspendLayout();
            this.panelHighMapping.SuspendLayout();
            this.panelHighMappingLocal.SuspendLayout();
            this.tabPageLowAlarm.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelLowMappingLocal
            // 
            this.panelLowMappingLocal.BackColor = System.Drawing.Color.SkyBlue;
            this.panelLowMappingLocal.Controls.Add(this.btnLowApplyMappingLocal);
            this.panelLowMappingLocal.Controls.Add(this.cbxLowChannelLocal);
            this.panelLowMappingLocal.Controls.Add(this.label3);
            this.panelLowMappingLocal.Controls.Add(this.label9);
            this.panelLowMappingLocal.Location = new System.Drawing.Point(284, 146);
            this.panelLowMappingLocal.Name = "panelLowMappingLocal";
            this.panelLowMappingLocal.Size = new System.Drawing.Size(256, 112);
            this.panelLowMappingLocal.TabIndex = 11;
            this.panelLowMappingLocal.Visible = false;
            // 
            // btnLowApplyMappingLocal
            // 
            this.btnLowApplyMappingLocal.BackColor = System.Drawing.SystemColors.Control;
            this.btnLowApplyMappingLocal.Location = new System.Drawing.Point(188, 53);
            this.btnLowApplyMappingLocal.Name = "btnLowApplyMappingLocal";
            this.btnLowApplyMappingLocal.Size = new System.Drawing.Size(56, 32);
            this.btnLowApplyMappingLocal.TabIndex = 0;
            this.btnLowApplyMappingLocal.Text = "Apply";
            this.btnLowApplyMappingLocal.UseVisualStyleBackColor = false;
            // 
            // cbxLowChannelLocal
            // 
            this.cbxLowChannelLocal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxLowChannelLocal.Location = new System.Drawing.Point(68, 61);
            this.cbxLowChannelLocal.Name = "cbxLowChannelLocal";
            this.cbxLowChannelLocal.Size = new System.Drawing.Size(114, 22);
            this.cbxLowChannelLocal.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(4, 61);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(64, 24);
            this.label3.TabIndex = 3;
            this.label3.Text = "Channel:";
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(4, 22);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(160, 24);
            this.label9.TabIndex = 5;
            this.label9.Text = "Local alarm DO mapping:";
            // 
            // adamLightLow
            // 
            this.adamLightLow.BackColor = System.Drawing.SystemColors.Control;
            this.adamLightLow.LightOffColor = System.Drawing.Color.LightGray;
            this.adamLightLow.LightOnColor = System.Drawing.Color.Yellow;
            this.adamLightLow.Location = new System.Drawing.Point(124, 110);
            this.adamLightLow.Name = "adamLightLow";
            this.adamLightLow.Registration = "";
            this.adamLightLow.Size = new System.Drawing.Size(24, 24);
            this.adamLightLow.Style = Advantech.Graph.LightStyle.Circle;
            this.adamLightLow.TabIndex = 0;
            this.adamLightLow.Value = false;
            // 
            // lblLowUnit
            // 
            this.lblLowUnit.Location = new System.Drawing.Point(228, 74);
            this.lblLowUnit.Name = "lblLowUnit";
            this.lblLowUnit.Size = new System.Drawing.Size(56, 24);
            this.lblLowUnit.TabIndex = 1;
            // 
            // panelLowMapping
            // 
            this.panelLowMapping.BackColor = System.Drawing.Color.SkyBlue;
            this.panelLowMapping.Controls.Add(this.btnLowApplyMapping);
            this.panelLowMapping.Controls.Add(this.cbxLowChannel);
            this.panelLowMapping.Controls.Add(this.lblLowChannel);
            this.panelLowMapping.Controls.Add(this.label14);
            this.panelLowMapping.Location = new System.Drawing.Point(12, 146);
            this.panelLowMapping.Name = "panelLowMapping";
            this.panelLowMapping.Size = new System.Drawing.Size(256, 112);
            this.panelLowMapping.TabIndex = 2;
            // 
            // btnLowApplyMapping
            // 
            this.btnLowApplyMapping.BackColor = System.Drawing.SystemColors.Control;
            this.btnLowApplyMapping.Location = new System.Drawing.Point(188, 52);
            this.btnLowApplyMapping.Name = "btnLowApplyMapping";
            this.btnLowApplyMapping.Size = new System.Drawing.Size(56, 32);
            this.btnLowApplyMapping.TabIndex = 0;
            this.btnLowApplyMapping.Text = "Apply";
            this.btnLowApplyMapping.UseVisualStyleBackColor = false;
            this.btnLowApplyMapping.Click += new System.EventHandler(this.btnLowApplyMapping_Click);
            // 
            // cbxLowChannel
            // 
            this.cbxLowChannel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxLowChannel.Location = new System.Drawing.Point(92, 60);
            this.cbxLowChannel.Name = "cbxLowChannel";
            this.cbxLowChannel.Size = new System.Drawing.Size(80, 22);
            this.cbxLowChannel.TabIndex = 1;
            // 
            // lblLowChannel
            // 
            this.lblLowChannel.Location = new System.Drawing.Point(20, 60);
            this.lblLowChannel.Name = "lblLowChannel";
            this.lblLowChannel.Size = new System.Drawing.Size(64, 24);
            this.lblLowChannel.TabIndex = 3;
            this.lblLowChannel.Text = "Channel:";
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(4, 22);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(96, 24);
            this.label14.TabIndex = 5;
            this.label14.Text = "DO mapping:";
            // 
            // btnLowApplyLimit
            // 
            this.btnLowApplyLimit.Location = new System.Drawing.Point(380, 66);
            this.btnLowApplyLimit.Name = "btnLowApplyLimit";
            this.btnLowApplyLimit.Size = new System.Drawing.Size(128, 32);
            this.btnLowApplyLimit.TabIndex = 3;
            this.btnLowApplyLimit.Text = "Apply limit";
            this.btnLowApplyLimit.Click += new System.EventHandler(this.btnLowApplyLimit_Click);
            // 
            // btnLowApplyMode
            // 
            this.btnLowApplyMode.Location = new System.Drawing.Point(380, 26);
            this.btnLowApplyMode.Name = "btnLowApplyMode";
            this.btnLowApplyMode.Size = new System.Drawing.Size(128, 32);
            this.btnLowApplyMode.TabIndex = 4;
            this.btnLowApplyMode.Text = "Apply mode";
            this.btnLowApplyMode.Click += new System.EventHandler(this.btnLowApplyMode_Click);
            // 
            // btnLowClearLatch
            // 
            this.btnLowClearLatch.Location = new System.Drawing.Point(380, 106);
            this.btnLowClearLatch.Name = "btnLowClearLatch";
            this.btnLowClearLatch.Size = new System.Drawing.Size(128, 32);
            this.btnLowClearLatch.TabIndex = 5;
            this.btnLowClearLatch.Text = "Clear latch";
            this.btnLowClearLatch.Click += new System.EventHandler(this.btnLowClearLatch_Click);
            // 
            // txtLowLimit
            // 
            this.txtLowLimit.Location = new System.Drawing.Point(124, 71);
            this.txtLowLimit.MaxLength = 10;
            this.txtLowLimit.Name = "txtLowLimit";
            this.txtLowLimit.Size = new System.Drawing.Size(96, 20);
            this.txtLowLimit.TabIndex = 6;
            // 
            // cbxLowMode
            // 
            this.cbxLowMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxLowMode.Location = new System.Drawing.Point(124, 31);
            this.cbxLowMode.Name = "cbxLowMode";
            this.cbxLowMode.Size = new System.Drawing.Size(144, 22);
            this.cbxLowMode.TabIndex = 7;
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(12, 114);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(96, 24);
            this.label15.TabIndex = 8;
            this.label15.Text = "Alarm status:";
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(12, 74);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(96, 24);
            this.label16.TabIndex = 9;
            this.label16.Text = "Alarm limit:";
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(12, 34);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(96, 24);
            this.label17.TabIndex = 10;
            this.label17.Text = "Alarm mode:";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.SkyBlue;
            this.panel1.Controls.Add(this.txtIntegration);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.txtInputRange);
            this.panel1.Controls.Add(this.txtInputValue);
            this.panel1.Controls.Add(this.lblIntegration);
            this.panel1.Controls.Add(this.labelRangeMode);
            this.panel1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panel1.Location = new System.Drawing.Point(8, 36);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(552, 88);
            this.panel1.TabIndex = 8;
            // 
            // txtIntegration
            // 
            this.txtIntegration.Location = new System.Drawing.Point(396, 58);
            this.txtIntegration.Name = "txtIntegration";
            this.txtIntegration.ReadOnly = true;
            this.txtIntegration.Size = new System.Drawing.Size(136, 20);
            this.txtIntegration.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 26);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(104, 24);
            this.label1.TabIndex = 1;
            this.label1.Text = "Input value:";
            // 
            // txtInputRange
            // 
            this.txtInputRange.Location = new System.Drawing.Point(156, 58);
            this.txtInputRange.Name = "txtInputRange";
            this.txtInputRange.ReadOnly = true;
            this.txtInputRange.Size = new System.Drawing.Size(208, 20);
            this.txtInputRange.TabIndex = 2;
            // 
            // txtInputValue
            // 
            this.txtInputValue.Location = new System.Drawing.Point(12, 58);
            this.txtInputValue.Name = "txtInputValue";
            this.txtInputValue.ReadOnly = true;
            this.txtInputValue.Size = new System.Drawing.Size(112, 20);
            this.txtInputValue.TabIndex = 3;
            // 
            // lblIntegration
            // 
            this.lblIntegration.Location = new System.Drawing.Point(396, 26);
            this.lblIntegration.Name = "lblIntegration";
            this.lblIntegration.Size = new System.Drawing.Size(104, 24);
            this.lblIntegration.TabIndex = 4;
            this.lblIntegration.Text = "Integration time:";
            // 
            // labelRangeMode
            // 
            this.labelRangeMode.Location = new System.Drawing.Point(156, 26);
            this.labelRangeMode.Name = "labelRangeMode";
            this.labelRangeMode.Size = new System.Drawing.Size(104, 24);
            this.labelRangeMode.TabIndex = 5;
            this.labelRangeMode.Text = "Input range:";
            // 
            // lblTitle
            // 
            this.lblTitle.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.Location = new System.Drawing.Point(8, 12);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(352, 24);
            this.lblTitle.TabIndex = 6;
            this.lblTitle.Text = "ADAM-62XX : X Channel:X alarm setting";
            // 
            // tabControlAlarm
            // 
            this.tabControlAlarm.Controls.Add(this.tabPageHighAlarm);
            this.tabControlAlarm.Controls.Add(this.tabPageLowAlarm);
            this.tabControlAlarm.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabControlAlarm.Location = new System.Drawing.Point(8, 132);
            this.tabControlAlarm.Name = "tabControlAlarm";
            this.tabControlAlarm.SelectedIndex = 0;
            this.tabControlAlarm.Size = new System.Drawing.Size(560, 288);
            this.tabControlAlarm.TabIndex = 7;
            // 
            // tabPageHighAlarm
            // 
            this.tabPageHighAlarm.Controls.Add(this.txtHighLimit);
            this.tabPageHighAlarm.Controls.Add(this.adamLightHigh);
            this.tabPageHighAlarm.Controls.Add(this.lblHighUnit);
            this.tabPageHighAlarm.Controls.Add(this.panelHighMapping);
            this.tabPageHighAlarm.Controls.Add(this.btnHighApplyLimit);
            this.tabPageHighAlarm.Controls.Add(this.btnHighApplyMode);
            this.tabPageHighAlarm.Controls.Add(this.btnHighClearLatch);
            this.tabPageHighAlarm.Controls.Add(this.cbxHighMode);
            this.tabPageHighAlarm.Controls.Add(this.label6);
            this.tabPageHighAlarm.Controls.Add(this.label5);
            this.tabPageHighAlarm.Controls.Add(this.label4);
            this.tabPageHighAlarm.Controls.Add(this.panelHighMappingLocal);
            this.tabPageHighAlarm.Location = new System.Drawing.Point(4, 23);
            this.tabPageHighAlarm.Name = "tabPageHighAlarm";
            this.tabPageHighAlarm.Size = new System.Drawing.Size(552, 261);
            this.tabPageHighAlarm.TabIndex = 0;
            this.tabPageHighAlarm.Text = "High alarm";
            // 
            // txtHighLimit
            // 
            this.txtHighLimit.Location = new System.Drawing.Point(124, 71);
            this.txtHighLimit.MaxLength = 10;
            this.txtHighLimit.Name = "txtHighLimit";
            this.txtHighLimit.Size = new System.Drawing.Size(96, 20);
            this.txtHighLimit.TabIndex = 12;
            // 
            // adamLightHigh
            // 
            this.adamLightHigh.BackColor = System.Drawing.SystemColors.Control;
            this.adamLightHigh.LightOffColor = System.Drawing.Color.LightGray;
            this.adamLightHigh.LightOnColor = System.Drawing.Color.Yellow;
            this.adamLightHigh.Location = new System.Drawing.Point(124, 110);
            this.adamLightHigh.Name = "adamLightHigh";
            this.adamLightHigh.Registration = "";
            this.adamLightHigh.Size = new System.Drawing.Size(24, 24);
            this.adamLightHigh.Style = Advantech.Graph.LightStyle.Circle;
            this.adamLightHigh.TabIndex = 0;
            this.adamLightHigh.Value = false;
            // 
            // lblHighUnit
            // 
            this.lblHighUnit.Location = new System.Drawing.Point(228, 74);
            this.lblHighUnit.Name = "lblHighUnit";
            this.lblHighUnit.Size = new System.Drawing.Size(56, 24);
            this.lblHighUnit.TabIndex = 1;
            // 
            // panelHighMapping
            // 
            this.panelHighMapping.BackColor = System.Drawing.Color.SkyBlue;
            this.panelHighMapping.Controls.Add(this.btnHighApplyMapping);
            this.panelHighMapping.Controls.Add(this.cbxHighChannel);
            this.panelHighMapping.Controls.Add(this.lblHighChannel);
            this.panelHighMapping.Controls.Add(this.label8);
            this.panelHighMapping.Location = new System.Drawing.Point(12, 146);
            this.panelHighMapping.Name = "panelHighMapping";
            this.panelHighMapping.Size = new System.Drawing.Size(256, 112);
            this.panelHighMapping.TabIndex = 2;
            // 
            // btnHighApplyMapping
            // 
            this.btnHighApplyMapping.BackColor = System.Drawing.SystemColors.Control;
            this.btnHighApplyMapping.Location = new System.Drawing.Point(188, 52);
            this.btnHighApplyMapping.Name = "btnHighApplyMapping";
            this.btnHighApplyMapping.Size = new System.Drawing.Size(56, 32);
            this.btnHighApplyMapping.TabIndex = 0;
            this.btnHighApplyMapping.Text = "Apply";
            this.btnHighApplyMapping.UseVisualStyleBackColor = false;
            this.btnHighApplyMapping.Click += new System.EventHandler(this.btnHighApplyMapping_Click);
            // 
            // cbxHighChannel
            // 
            this.cbxHighChannel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxHighChannel.Location = new System.Drawing.Point(92, 60);
            this.cbxHighChannel.Name = "cbxHighChannel";
            this.cbxHighChannel.Size = new System.Drawing.Size(80, 22);
            this.cbxHighChannel.TabIndex = 1;
            // 
            // lblHighChannel
            // 
            this.lblHighChannel.Location = new System.Drawing.Point(20, 60);
            this.lblHighChannel.Name = "lblHighChannel";
            this.lblHighChannel.Size = new System.Drawing.Size(64, 24);
            this.lblHighChannel.TabIndex = 3;
            this.lblHighChannel.Text = "Channel:";
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(4, 22);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(96, 24);
            this.label8.TabIndex = 5;
            this.label8.Text = "DO mapping:";
            // 
            // btnHighApplyLimit
            // 
            this.btnHighApplyLimit.Location = new System.Drawing.Point(380, 66);
            this.btnHighApplyLimit.Name = "btnHighApplyLimit";
            this.btnHighApplyLimit.Size = new System.Drawing.Size(128, 32);
            this.btnHighApplyLimit.TabIndex = 3;
            this.btnHighApplyLimit.Text = "Apply limit";
            this.btnHighApplyLimit.Click += new System.EventHandler(this.btnHighApplyLimit_Click);
            // 
            // btnHighApplyMode
            // 
            this.btnHighApplyMode.Location = new System.Drawing.Point(380, 26);
            this.btnHighApplyMode.Name = "btnHighApplyMode";
            this.btnHighApplyMode.Size = new System.Drawing.Size(128, 32);
            this.btnHighApplyMode.TabIndex = 4;
            this.btnHighApplyMode.Text = "Apply mode";
            this.btnHighApplyMode.Click += new System.EventHandler(this.btnHighApplyMode_Click);
            // 
            // btnHighClearLatch
            // 
            this.btnHighClearLatch.Location = new System.Drawing.Point(380, 106);
            this.btnHighClearLatch.Name = "btnHighClearLatch";
            this.btnHighClearLatch.Size = new System.Drawing.Size(128, 32);
            this.btnHighClearLatch.TabIndex = 5;
            this.btnHighClearLatch.Text = "Clear latch";
            this.btnHighClearLatch.Click += new System.EventHandler(this.btnHighClearLatch_Click);
            // 
            // cbxHighMode
            // 
            this.cbxHighMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxHighMode.Location = new System.Drawing.Point(124, 31);
            this.cbxHighMode.Name = "cbxHighMode";
            this.cbxHighMode.Size = new System.Drawing.Size(144, 22);
            this.cbxHighMode.TabIndex = 7;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(12, 114);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(96, 24);
            this.label6.TabIndex = 8;
            this.label6.Text = "Alarm status:";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(12, 74);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(96, 24);
            this.label5.TabIndex = 9;
            this.label5.Text = "Alarm limit:";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(12, 34);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(96, 24);
            this.label4.TabIndex = 10;
            this.label4.Text = "Alarm mode:";
            // 
            // panelHighMappingLocal
            // 
            this.panelHighMappingLocal.BackColor = System.Drawing.Color.SkyBlue;
            this.panelHighMappingLocal.Controls.Add(this.btnHighApplyMappingLocal);
            this.panelHighMappingLocal.Controls.Add(this.cbxHighChannelLocal);
            this.panelHighMappingLocal.Controls.Add(this.label2);
            this.panelHighMappingLocal.Controls.Add(this.label7);
            this.panelHighMappingLocal.Location = new System.Drawing.Point(284, 146);
            this.panelHighMappingLocal.Name = "panelHighMappingLocal";
            this.panelHighMappingLocal.Size = new System.Drawing.Size(256, 112);
            this.panelHighMappingLocal.TabIndex = 2;
            this.panelHighMappingLocal.Visible = false;
            // 
            // btnHighApplyMappingLocal
            // 
            this.btnHighApplyMappingLocal.BackColor = System.Drawing.SystemColors.Control;
            this.btnHighApplyMappingLocal.Location = new System.Drawing.Point(188, 53);
            this.btnHighApplyMappingLocal.Name = "btnHighApplyMappingLocal";
            this.btnHighApplyMappingLocal.Size = new System.Drawing.Size(56, 32);
            this.btnHighApplyMappingLocal.TabIndex = 0;
            this.btnHighApplyMappingLocal.Text = "Apply";
            this.btnHighApplyMappingLocal.UseVisualStyleBackColor = false;
            // 
            // cbxHighChannelLocal
            // 
            this.cbxHighChannelLocal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxHighChannelLocal.Location = new System.Drawing.Point(68, 61);
            this.cbxHighChannelLocal.Name = "cbxHighChannelLocal";
            this.cbxHighChannelLocal.Size = new System.Drawing.Size(114, 22);
            this.cbxHighChannelLocal.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(4, 61);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(64, 24);
            this.label2.TabIndex = 3;
            this.label2.Text = "Channel:";
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(4, 22);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(160, 24);
            this.label7.TabIndex = 5;
            this.label7.Text = "Local alarm DO mapping:";
            // 
            // tabPageLowAlarm
            // 
            this.tabPageLowAlarm.Controls.Add(this.panelLowMappingLocal);
            this.tabPageLowAlarm.Controls.Add(this.adamLightLow);
            this.tabPageLowAlarm.Controls.Add(this.lblLowUnit);
            this.tabPageLowAlarm.Controls.Add(this.panelLowMapping);
            this.tabPageLowAlarm.Controls.Add(this.btnLowApplyLimit);
            this.tabPageLowAlarm.Controls.Add(this.btnLowApplyMode);
            this.tabPageLowAlarm.Controls.Add(this.btnLowClearLatch);
            this.tabPageLowAlarm.Controls.Add(this.txtLowLimit);
            this.tabPageLowAlarm.Controls.Add(this.cbxLowMode);
            this.tabPageLowAlarm.Controls.Add(this.label15);
            this.tabPageLowAlarm.Controls.Add(this.label16);
            this.tabPageLowAlarm.Controls.Add(this.label17);
            this.tabPageLowAlarm.Location = new System.Drawing.Point(4, 22);
            this.tabPageLowAlarm.Name = "tabPageLowAlarm";
            this.tabPageLowAlarm.Size = new System.Drawing.Size(552, 262);
            this.tabPageLowAlarm.TabIndex = 1;
            this.tabPageLowAlarm.Text = "Low alarm";
            this.tabPageLowAlarm.Visible = false;
            // 
            // FormCloudAlarmChView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(591, 422);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.tabControlAlarm);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormCloudAlarmChView";
            this.Text = "FormCloudAlarmView";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormCloudAlarmChView_FormClosing);
            this.panelLowMappingLocal.ResumeLayout(false);
            this.panelLowMapping.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tabControlAlarm.ResumeLayout(false);
            this.tabPageHighAlarm.ResumeLayout(false);
            this.tabPageHighAlarm.PerformLayout();
            this.panelHighMapping.ResumeLayout(false);
            this.panelHighMappingLocal.ResumeLayout(false);
            this.tabPageLowAlarm.ResumeLayout(false);
            this.tabPageLowAlarm.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Advantech.AdamMqttClientHelper.MqttDeviceInfo m_deviceInfo = null;
        private FormCloudAlarmChPres m_presenter = null;
        private Advantech.Adam.Adam6000Type m_Adam6000Type;
        private System.Windows.Forms.Panel panelLowMappingLocal;
        private System.Windows.Forms.Button btnLowApplyMappingLocal;
        private System.Windows.Forms.ComboBox cbxLowChannelLocal;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label9;
        private Advantech.Graph.AdamLight adamLightLow;
        private System.Windows.Forms.Label lblLowUnit;
        private System.Windows.Forms.Panel panelLowMapping;
        private System.Windows.Forms.Button btnLowApplyMapping;
        private System.Windows.Forms.ComboBox cbxLowChannel;
        private System.Windows.Forms.Label lblLowChannel;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Button btnLowApplyLimit;
        private System.Windows.Forms.Button btnLowApplyMode;
        private System.Windows.Forms.Button btnLowClearLatch;
        private System.Windows.Forms.TextBox txtLowLimit;
        private System.Windows.Forms.ComboBox cbxLowMode;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TextBox txtIntegration;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtInputRange;
        private System.Windows.Forms.TextBox txtInputValue;
        private System.Windows.Forms.Label lblIntegration;
        private System.Windows.Forms.Label labelRangeMode;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.TabControl tabControlAlarm;
        private System.Windows.Forms.TabPage tabPageHighAlarm;
        private System.Windows.Forms.TextBox txtHighLimit;
        private Advantech.Graph.AdamLight adamLightHigh;
        private System.Windows.Forms.Label lblHighUnit;
        private System.Windows.Forms.Panel panelHighMapping;
        private System.Windows.Forms.Button btnHighApplyMapping;
        private System.Windows.Forms.ComboBox cbxHighChannel;
        private System.Windows.Forms.Label lblHighChannel;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Button btnHighApplyLimit;
        private System.Windows.Forms.Button btnHighApplyMode;
        private System.Windows.Forms.Button btnHighClearLatch;
        private System.Windows.Forms.ComboBox cbxHighMode;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel panelHighMappingLocal;
        private System.Windows.Forms.Button btnHighApplyMappingLocal;
        private System.Windows.Forms.ComboBox cbxHighChannelLocal;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TabPage tabPageLowAlarm;
    }
}
