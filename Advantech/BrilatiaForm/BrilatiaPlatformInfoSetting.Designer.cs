namespace Advantech.BrilatiaForm
{
    partial class BrilatiaPlatformInfoSetting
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

        #region 元件設計工具產生的程式碼

        /// <summary> 
        /// 此為設計工具支援所需的方法 - 請勿使用程式碼編輯器修改
        /// 這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            this.labName = new System.Windows.Forms.Label();
            this.gbxFw = new System.Windows.Forms.GroupBox();
            this.panelFwDownload = new System.Windows.Forms.Panel();
            this.btnFwDownload = new System.Windows.Forms.Button();
            this.rdoFwDlEraseData = new System.Windows.Forms.RadioButton();
            this.rdoFwDlKeepData = new System.Windows.Forms.RadioButton();
            this.labFwVer = new System.Windows.Forms.Label();
            this.txtFwVer = new System.Windows.Forms.TextBox();
            this.gbxDeviceInf = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btnApplyDeviceInf = new System.Windows.Forms.Button();
            this.txtDeviceDesc = new System.Windows.Forms.TextBox();
            this.txtDeviceName = new System.Windows.Forms.TextBox();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.gbxFw.SuspendLayout();
            this.panelFwDownload.SuspendLayout();
            this.gbxDeviceInf.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // labName
            // 
            this.labName.AutoSize = true;
            this.labName.Location = new System.Drawing.Point(3, 0);
            this.labName.Name = "labName";
            this.labName.Size = new System.Drawing.Size(66, 14);
            this.labName.TabIndex = 0;
            this.labName.Text = "BRILATIA-5000";
            // 
            // gbxFw
            // 
            this.gbxFw.Controls.Add(this.panelFwDownload);
            this.gbxFw.Controls.Add(this.labFwVer);
            this.gbxFw.Controls.Add(this.txtFwVer);
            this.gbxFw.Location = new System.Drawing.Point(3, 17);
            this.gbxFw.Name = "gbxFw";
            this.gbxFw.Size = new System.Drawing.Size(442, 101);
            this.gbxFw.TabIndex = 5;
            this.gbxFw.TabStop = false;
            this.gbxFw.Text = "Firmware";
            // 
            // panelFwDownload
            // 
            this.panelFwDownload.Controls.Add(this.btnFwDownload);
            this.panelFwDownload.Controls.Add(this.rdoFwDlEraseData);
            this.panelFwDownload.Controls.Add(this.rdoFwDlKeepData);
            this.panelFwDownload.Location = new System.Drawing.Point(287, 5);
            this.panelFwDownload.Name = "panelFwDownload";
            this.panelFwDownload.Size = new System.Drawing.Size(155, 94);
            this.panelFwDownload.TabIndex = 3;
            // 
            // btnFwDownload
            // 
            this.btnFwDownload.Location = new System.Drawing.Point(6, 7);
            this.btnFwDownload.Name = "btnFwDownload";
            this.btnFwDownload.Size = new System.Drawing.Size(88, 27);
            this.btnFwDownload.TabIndex = 0;
            this.btnFwDownload.Text = "Online Update";
            this.btnFwDownload.UseVisualStyleBackColor = true;
            this.btnFwDownload.Click += new System.EventHandler(this.btnFwDownload_Click);
            // 
            // rdoFwDlEraseData
            // 
            this.rdoFwDlEraseData.AutoSize = true;
            this.rdoFwDlEraseData.Location = new System.Drawing.Point(6, 69);
            this.rdoFwDlEraseData.Name = "rdoFwDlEraseData";
            this.rdoFwDlEraseData.Size = new System.Drawing.Size(147, 18);
            this.rdoFwDlEraseData.TabIndex = 2;
            this.rdoFwDlEraseData.Text = "Erase previous user data";
            this.rdoFwDlEraseData.UseVisualStyleBackColor = true;
            // 
            // rdoFwDlKeepData
            // 
            this.rdoFwDlKeepData.AutoSize = true;
            this.rdoFwDlKeepData.Checked = true;
            this.rdoFwDlKeepData.Location = new System.Drawing.Point(6, 45);
            this.rdoFwDlKeepData.Name = "rdoFwDlKeepData";
            this.rdoFwDlKeepData.Size = new System.Drawing.Size(144, 18);
            this.rdoFwDlKeepData.TabIndex = 2;
            this.rdoFwDlKeepData.TabStop = true;
            this.rdoFwDlKeepData.Text = "Keep previous user data";
            this.rdoFwDlKeepData.UseVisualStyleBackColor = true;
            // 
            // labFwVer
            // 
            this.labFwVer.AutoSize = true;
            this.labFwVer.Location = new System.Drawing.Point(6, 21);
            this.labFwVer.Name = "labFwVer";
            this.labFwVer.Size = new System.Drawing.Size(96, 14);
            this.labFwVer.TabIndex = 0;
            this.labFwVer.Text = "Firmware Version ";
            this.labFwVer.DoubleClick += new System.EventHandler(this.labFwVer_DoubleClick);
            // 
            // txtFwVer
            // 
            this.txtFwVer.Location = new System.Drawing.Point(123, 17);
            this.txtFwVer.Name = "txtFwVer";
            this.txtFwVer.ReadOnly = true;
            this.txtFwVer.Size = new System.Drawing.Size(158, 20);
            this.txtFwVer.TabIndex = 1;
            // 
            // gbxDeviceInf
            // 
            this.gbxDeviceInf.Controls.Add(this.label2);
            this.gbxDeviceInf.Controls.Add(this.label1);
            this.gbxDeviceInf.Controls.Add(this.btnApplyDeviceInf);
            this.gbxDeviceInf.Controls.Add(this.txtDeviceDesc);
            this.gbxDeviceInf.Controls.Add(this.txtDeviceName);
            this.gbxDeviceInf.Location = new System.Drawing.Point(3, 124);
            this.gbxDeviceInf.Name = "gbxDeviceInf";
            this.gbxDeviceInf.Size = new System.Drawing.Size(442, 114);
            this.gbxDeviceInf.TabIndex = 19;
            this.gbxDeviceInf.TabStop = false;
            this.gbxDeviceInf.Text = "Device";
            this.gbxDeviceInf.Visible = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 52);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(61, 14);
            this.label2.TabIndex = 4;
            this.label2.Text = "Description";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(34, 14);
            this.label1.TabIndex = 4;
            this.label1.Text = "Name";
            // 
            // btnApplyDeviceInf
            // 
            this.btnApplyDeviceInf.Location = new System.Drawing.Point(373, 80);
            this.btnApplyDeviceInf.Name = "btnApplyDeviceInf";
            this.btnApplyDeviceInf.Size = new System.Drawing.Size(63, 27);
            this.btnApplyDeviceInf.TabIndex = 5;
            this.btnApplyDeviceInf.Text = "Apply";
            this.btnApplyDeviceInf.UseVisualStyleBackColor = true;
            this.btnApplyDeviceInf.Click += new System.EventHandler(this.btnApplyDeviceInf_Click);
            // 
            // txtDeviceDesc
            // 
            this.txtDeviceDesc.Location = new System.Drawing.Point(82, 49);
            this.txtDeviceDesc.MaxLength = 128;
            this.txtDeviceDesc.Multiline = true;
            this.txtDeviceDesc.Name = "txtDeviceDesc";
            this.txtDeviceDesc.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtDeviceDesc.Size = new System.Drawing.Size(282, 58);
            this.txtDeviceDesc.TabIndex = 4;
            // 
            // txtDeviceName
            // 
            this.txtDeviceName.Location = new System.Drawing.Point(82, 21);
            this.txtDeviceName.MaxLength = 64;
            this.txtDeviceName.Name = "txtDeviceName";
            this.txtDeviceName.Size = new System.Drawing.Size(282, 20);
            this.txtDeviceName.TabIndex = 3;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoScroll = true;
            this.flowLayoutPanel1.Controls.Add(this.labName);
            this.flowLayoutPanel1.Controls.Add(this.gbxFw);
            this.flowLayoutPanel1.Controls.Add(this.gbxDeviceInf);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(2);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(522, 256);
            this.flowLayoutPanel1.TabIndex = 20;
            this.flowLayoutPanel1.WrapContents = false;
            // 
            // BrilatiaPlatformInfoSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.flowLayoutPanel1);
            this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "BrilatiaPlatformInfoSetting";
            this.Size = new System.Drawing.Size(522, 256);
            this.gbxFw.ResumeLayout(false);
            this.gbxFw.PerformLayout();
            this.panelFwDownload.ResumeLayout(false);
            this.panelFwDownload.PerformLayout();
            this.gbxDeviceInf.ResumeLayout(false);
            this.gbxDeviceInf.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label labName;
        private System.Windows.Forms.GroupBox gbxFw;
        private System.Windows.Forms.Label labFwVer;
        private System.Windows.Forms.TextBox txtFwVer;
        public System.Windows.Forms.Button btnFwDownload;
        private System.Windows.Forms.GroupBox gbxDeviceInf;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.Button btnApplyDeviceInf;
        private System.Windows.Forms.TextBox txtDeviceDesc;
        private System.Windows.Forms.TextBox txtDeviceName;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.RadioButton rdoFwDlEraseData;
        private System.Windows.Forms.RadioButton rdoFwDlKeepData;
        private System.Windows.Forms.Panel panelFwDownload;
    }
}
