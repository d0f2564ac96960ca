namespace Advantech.IOUserCtl
{
    partial class PlatformInfoSetting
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.labName = new System.Windows.Forms.Label();
            this.gbxFw = new System.Windows.Forms.GroupBox();
            this.btnFwDownload = new System.Windows.Forms.Button();
            this.labFwVer = new System.Windows.Forms.Label();
            this.txtFwVer = new System.Windows.Forms.TextBox();
            this.gbxBackupSetting = new System.Windows.Forms.GroupBox();
            this.chbxEnableBackup = new System.Windows.Forms.CheckBox();
            this.btnApplyBackupSetting = new System.Windows.Forms.Button();
            this.numUD_ID = new System.Windows.Forms.NumericUpDown();
            this.labID = new System.Windows.Forms.Label();
            this.gbxFPGA = new System.Windows.Forms.GroupBox();
            this.button1 = new System.Windows.Forms.Button();
            this.txtFwVerFpga = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.gbxSetting = new System.Windows.Forms.GroupBox();
            this.numUD_Scan = new System.Windows.Forms.NumericUpDown();
            this.labms = new System.Windows.Forms.Label();
            this.labScanInterval = new System.Windows.Forms.Label();
            this.gbxDSPFW = new System.Windows.Forms.GroupBox();
            this.btnFw2Download = new System.Windows.Forms.Button();
            this.txtFwVerDsp = new System.Windows.Forms.TextBox();
            this.labFwVer2 = new System.Windows.Forms.Label();
            this.gbxDeviceInf = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btnApplyDeviceInf = new System.Windows.Forms.Button();
            this.txtDeviceDesc = new System.Windows.Forms.TextBox();
            this.txtDeviceName = new System.Windows.Forms.TextBox();
            this.gbxFw.SuspendLayout();
            this.gbxBackupSetting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_ID)).BeginInit();
            this.gbxFPGA.SuspendLayout();
            this.gbxSetting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_Scan)).BeginInit();
            this.gbxDSPFW.SuspendLayout();
            this.gbxDeviceInf.SuspendLayout();
            this.SuspendLayout();
            // 
            // labName
            // 
            this.labName.AutoSize = true;
            this.labName.Location = new System.Drawing.Point(3, 10);
            this.labName.Name = "labName";
            this.labName.Size = new System.Drawing.Size(63, 12);
            this.labName.TabIndex = 0;
            this.labName.Text = "APAX-5000";
            // 
            // gbxFw
            // 
            this.gbxFw.Controls.Add(this.btnFwDownload);
            this.gbxFw.Controls.Add(this.labFwVer);
            this.gbxFw.Controls.Add(this.txtFwVer);
            this.gbxFw.Location = new System.Drawing.Point(5, 30);
            this.gbxFw.Name = "gbxFw";
            this.gbxFw.Size = new System.Drawing.Size(349, 46);
            this.gbxFw.TabIndex = 5;
            this.gbxFw.TabStop = false;
            this.gbxFw.Text = "Firmware";
            // 
            // btnFwDownload
            // 
            this.btnFwDownload.Location = new System.Drawing.Point(261, 15);
            this.btnFwDownload.Name = "btnFwDownload";
            this.btnFwDownload.Size = new System.Drawing.Size(78, 23);
            this.btnFwDownload.TabIndex = 0;
            this.btnFwDownload.Text = "Download";
            this.btnFwDownload.UseVisualStyleBackColor = true;
            this.btnFwDownload.Click += new System.EventHandler(this.btnFwDownload_Click);
            // 
            // labFwVer
            // 
            this.labFwVer.AutoSize = true;
            this.labFwVer.Location = new System.Drawing.Point(6, 18);
            this.labFwVer.Name = "labFwVer";
            this.labFwVer.Size = new System.Drawing.Size(91, 12);
            this.labFwVer.TabIndex = 0;
            this.labFwVer.Text = "Firmware Version ";
            this.labFwVer.DoubleClick += new System.EventHandler(this.labFwVer_DoubleClick);
            // 
            // txtFwVer
            // 
            this.txtFwVer.Location = new System.Drawing.Point(123, 15);
            this.txtFwVer.Name = "txtFwVer";
            this.txtFwVer.ReadOnly = true;
            this.txtFwVer.Size = new System.Drawing.Size(132, 22);
            this.txtFwVer.TabIndex = 1;
            // 
            // gbxBackupSetting
            // 
            this.gbxBackupSetting.Controls.Add(this.chbxEnableBackup);
            this.gbxBackupSetting.Controls.Add(this.btnApplyBackupSetting);
            this.gbxBackupSetting.Controls.Add(this.numUD_ID);
            this.gbxBackupSetting.Controls.Add(this.labID);
            this.gbxBackupSetting.Location = new System.Drawing.Point(5, 174);
            this.gbxBackupSetting.Name = "gbxBackupSetting";
            this.gbxBackupSetting.Size = new System.Drawing.Size(349, 46);
            this.gbxBackupSetting.TabIndex = 5;
            this.gbxBackupSetting.TabStop = false;
            this.gbxBackupSetting.Text = "Backup System Setting";
            // 
            // chbxEnableBackup
            // 
            this.chbxEnableBackup.AutoSize = true;
            this.chbxEnableBackup.Location = new System.Drawing.Point(8, 18);
            this.chbxEnableBackup.Name = "chbxEnableBackup";
            this.chbxEnableBackup.Size = new System.Drawing.Size(56, 16);
            this.chbxEnableBackup.TabIndex = 3;
            this.chbxEnableBackup.Text = "Enable";
            this.chbxEnableBackup.UseVisualStyleBackColor = true;
            // 
            // btnApplyBackupSetting
            // 
            this.btnApplyBackupSetting.Location = new System.Drawing.Point(261, 14);
            this.btnApplyBackupSetting.Name = "btnApplyBackupSetting";
            this.btnApplyBackupSetting.Size = new System.Drawing.Size(78, 23);
            this.btnApplyBackupSetting.TabIndex = 2;
            this.btnApplyBackupSetting.Text = "Apply";
            this.btnApplyBackupSetting.UseVisualStyleBackColor = true;
            this.btnApplyBackupSetting.Click += new System.EventHandler(this.btnApplyBackupSetting_Click);
            // 
            // numUD_ID
            // 
            this.numUD_ID.Location = new System.Drawing.Point(174, 14);
            this.numUD_ID.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numUD_ID.Name = "numUD_ID";
            this.numUD_ID.Size = new System.Drawing.Size(80, 22);
            this.numUD_ID.TabIndex = 1;
            this.numUD_ID.ValueChanged += new System.EventHandler(this.numUD_Scan_ValueChanged);
            // 
            // labID
            // 
            this.labID.AutoSize = true;
            this.labID.Location = new System.Drawing.Point(97, 19);
            this.labID.Name = "labID";
            this.labID.Size = new System.Drawing.Size(68, 12);
            this.labID.TabIndex = 0;
            this.labID.Text = "Controller ID";
            // 
            // gbxFPGA
            // 
            this.gbxFPGA.Controls.Add(this.button1);
            this.gbxFPGA.Controls.Add(this.txtFwVerFpga);
            this.gbxFPGA.Controls.Add(this.label3);
            this.gbxFPGA.Location = new System.Drawing.Point(5, 78);
            this.gbxFPGA.Name = "gbxFPGA";
            this.gbxFPGA.Size = new System.Drawing.Size(349, 46);
            this.gbxFPGA.TabIndex = 12;
            this.gbxFPGA.TabStop = false;
            this.gbxFPGA.Text = "FPGA";
            // 
            // button1
            // 
            this.button1.Enabled = false;
            this.button1.Location = new System.Drawing.Point(260, 15);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(78, 23);
            this.button1.TabIndex = 1;
            this.button1.Text = "Download";
            this.button1.UseVisualStyleBackColor = true;
            // 
            // txtFwVerFpga
            // 
            this.txtFwVerFpga.Location = new System.Drawing.Point(122, 15);
            this.txtFwVerFpga.Name = "txtFwVerFpga";
            this.txtFwVerFpga.ReadOnly = true;
            this.txtFwVerFpga.Size = new System.Drawing.Size(132, 22);
            this.txtFwVerFpga.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 18);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(88, 12);
            this.label3.TabIndex = 0;
            this.label3.Text = "Firmware Version";
            // 
            // gbxSetting
            // 
            this.gbxSetting.Controls.Add(this.numUD_Scan);
            this.gbxSetting.Controls.Add(this.labms);
            this.gbxSetting.Controls.Add(this.labScanInterval);
            this.gbxSetting.Location = new System.Drawing.Point(5, 126);
            this.gbxSetting.Name = "gbxSetting";
            this.gbxSetting.Size = new System.Drawing.Size(349, 46);
            this.gbxSetting.TabIndex = 16;
            this.gbxSetting.TabStop = false;
            this.gbxSetting.Text = "Utility Setting";
            // 
            // numUD_Scan
            // 
            this.numUD_Scan.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numUD_Scan.Location = new System.Drawing.Point(123, 14);
            this.numUD_Scan.Maximum = new decimal(new int[] {
            50000,
            0,
            0,
            0});
            this.numUD_Scan.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numUD_Scan.Name = "numUD_Scan";
            this.numUD_Scan.Size = new System.Drawing.Size(132, 22);
            this.numUD_Scan.TabIndex = 1;
            this.numUD_Scan.Value = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.numUD_Scan.ValueChanged += new System.EventHandler(this.numUD_Scan_ValueChanged);
            // 
            // labms
            // 
            this.labms.AutoSize = true;
            this.labms.Location = new System.Drawing.Point(261, 18);
            this.labms.Name = "labms";
            this.labms.Size = new System.Drawing.Size(18, 12);
            this.labms.TabIndex = 0;
            this.labms.Text = "ms";
            // 
            // labScanInterval
            // 
            this.labScanInterval.AutoSize = true;
            this.labScanInterval.Location = new System.Drawing.Point(6, 18);
            this.labScanInterval.Name = "labScanInterval";
            this.labScanInterval.Size = new System.Drawing.Size(66, 12);
            this.labScanInterval.TabIndex = 0;
            this.labScanInterval.Text = "Scan Interval";
            // 
            // gbxDSPFW
            // 
            this.gbxDSPFW.Controls.Add(this.btnFw2Download);
            this.gbxDSPFW.Controls.Add(this.txtFwVerDsp);
            this.gbxDSPFW.Controls.Add(this.labFwVer2);
            this.gbxDSPFW.Location = new System.Drawing.Point(5, 126);
            this.gbxDSPFW.Name = "gbxDSPFW";
            this.gbxDSPFW.Size = new System.Drawing.Size(349, 46);
            this.gbxDSPFW.TabIndex = 18;
            this.gbxDSPFW.TabStop = false;
            this.gbxDSPFW.Text = "Kernel";
            this.gbxDSPFW.Visible = false;
            // 
            // btnFw2Download
            // 
            this.btnFw2Download.Location = new System.Drawing.Point(260, 15);
            this.btnFw2Download.Name = "btnFw2Download";
            this.btnFw2Download.Size = new System.Drawing.Size(78, 23);
            this.btnFw2Download.TabIndex = 2;
            this.btnFw2Download.Text = "Download";
            this.btnFw2Download.UseVisualStyleBackColor = true;
            this.btnFw2Download.Click += new System.EventHandler(this.btnFw2Download_Click);
            // 
            // txtFwVerDsp
            // 
            this.txtFwVerDsp.Location = new System.Drawing.Point(122, 15);
            this.txtFwVerDsp.Name = "txtFwVerDsp";
            this.txtFwVerDsp.ReadOnly = true;
            this.txtFwVerDsp.Size = new System.Drawing.Size(132, 22);
            this.txtFwVerDsp.TabIndex = 3;
            // 
            // labFwVer2
            // 
            this.labFwVer2.AutoSize = true;
            this.labFwVer2.Location = new System.Drawing.Point(6, 18);
            this.labFwVer2.Name = "labFwVer2";
            this.labFwVer2.Size = new System.Drawing.Size(88, 12);
            this.labFwVer2.TabIndex = 0;
            this.labFwVer2.Text = "Firmware Version";
            this.labFwVer2.DoubleClick += new System.EventHandler(this.labFwVer2_DoubleClick);
            // 
            // gbxDeviceInf
            // 
            this.gbxDeviceInf.Controls.Add(this.label2);
            this.gbxDeviceInf.Controls.Add(this.label1);
            this.gbxDeviceInf.Controls.Add(this.btnApplyDeviceInf);
            this.gbxDeviceInf.Controls.Add(this.txtDeviceDesc);
            this.gbxDeviceInf.Controls.Add(this.txtDeviceName);
            this.gbxDeviceInf.Location = new System.Drawing.Point(5, 174);
            this.gbxDeviceInf.Name = "gbxDeviceInf";
            this.gbxDeviceInf.Size = new System.Drawing.Size(442, 98);
            this.gbxDeviceInf.TabIndex = 19;
            this.gbxDeviceInf.TabStop = false;
            this.gbxDeviceInf.Text = "Device";
            this.gbxDeviceInf.Visible = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 45);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(58, 12);
            this.label2.TabIndex = 4;
            this.label2.Text = "Description";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(32, 12);
            this.label1.TabIndex = 4;
            this.label1.Text = "Name";
            // 
            // btnApplyDeviceInf
            // 
            this.btnApplyDeviceInf.Location = new System.Drawing.Point(358, 69);
            this.btnApplyDeviceInf.Name = "btnApplyDeviceInf";
            this.btnApplyDeviceInf.Size = new System.Drawing.Size(78, 23);
            this.btnApplyDeviceInf.TabIndex = 5;
            this.btnApplyDeviceInf.Text = "Apply";
            this.btnApplyDeviceInf.UseVisualStyleBackColor = true;
            this.btnApplyDeviceInf.Click += new System.EventHandler(this.btnApplyDeviceInf_Click);
            // 
            // txtDeviceDesc
            // 
            this.txtDeviceDesc.Location = new System.Drawing.Point(70, 42);
            this.txtDeviceDesc.Multiline = true;
            this.txtDeviceDesc.Name = "txtDeviceDesc";
            this.txtDeviceDesc.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtDeviceDesc.Size = new System.Drawing.Size(282, 50);
            this.txtDeviceDesc.TabIndex = 4;
            // 
            // txtDeviceName
            // 
            this.txtDeviceName.Location = new System.Drawing.Point(70, 15);
            this.txtDeviceName.Name = "txtDeviceName";
            this.txtDeviceName.Size = new System.Drawing.Size(282, 22);
            this.txtDeviceName.TabIndex = 3;
            // 
            // PlatformInfoSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gbxDeviceInf);
            this.Controls.Add(this.gbxDSPFW);
            this.Controls.Add(this.gbxBackupSetting);
            this.Controls.Add(this.gbxFw);
            this.Controls.Add(this.labName);
            this.Controls.Add(this.gbxFPGA);
            this.Controls.Add(this.gbxSetting);
            this.Name = "PlatformInfoSetting";
            this.Size = new System.Drawing.Size(550, 284);
            this.gbxFw.ResumeLayout(false);
            this.gbxFw.PerformLayout();
            this.gbxBackupSetting.ResumeLayout(false);
            this.gbxBackupSetting.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_ID)).EndInit();
            this.gbxFPGA.ResumeLayout(false);
            this.gbxFPGA.PerformLayout();
            this.gbxSetting.ResumeLayout(false);
            this.gbxSetting.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_Scan)).EndInit();
            this.gbxDSPFW.ResumeLayout(false);
            this.gbxDSPFW.PerformLayout();
            this.gbxDeviceInf.ResumeLayout(false);
            this.gbxDeviceInf.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labName;
        private System.Windows.Forms.GroupBox gbxFw;
        private System.Windows.Forms.Label labFwVer;
        private System.Windows.Forms.TextBox txtFwVer;
        public System.Windows.Forms.Button btnFwDownload;
        private System.Windows.Forms.GroupBox gbxBackupSetting;
        private System.Windows.Forms.NumericUpDown numUD_ID;
        private System.Windows.Forms.Label labID;
        private System.Windows.Forms.CheckBox chbxEnableBackup;
        private System.Windows.Forms.Button btnApplyBackupSetting;
        private System.Windows.Forms.GroupBox gbxFPGA;
        public System.Windows.Forms.Button button1;
        private System.Windows.Forms.TextBox txtFwVerFpga;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox gbxSetting;
        private System.Windows.Forms.NumericUpDown numUD_Scan;
        private System.Windows.Forms.Label labms;
        private System.Windows.Forms.Label labScanInterval;
        private System.Windows.Forms.GroupBox gbxDSPFW;
        public System.Windows.Forms.Button btnFw2Download;
        private System.Windows.Forms.TextBox txtFwVerDsp;
        private System.Windows.Forms.Label labFwVer2;
        private System.Windows.Forms.GroupBox gbxDeviceInf;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.Button btnApplyDeviceInf;
        private System.Windows.Forms.TextBox txtDeviceDesc;
        private System.Windows.Forms.TextBox txtDeviceName;
    }
}
