namespace Advantech.ApaxForm
{
    partial class FormApaxGroupConfig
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormApaxGroupConfig));
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.gpBoxConfigOption = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.rdoBtnConfig = new System.Windows.Forms.RadioButton();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.gpBoxSelectModule = new System.Windows.Forms.GroupBox();
            this.cbxModuleType = new System.Windows.Forms.ComboBox();
            this.gpBoxSource = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.txtSourcePath = new System.Windows.Forms.TextBox();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.gpBoxModuleOnline = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.dgViewModuleList = new System.Windows.Forms.DataGridView();
            this.clmJoin = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.clmStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmModule = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmSwitchId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmSupportKernelFw = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmFirmware = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmAioFirmware = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fwLyBtnPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.cbxSelectAllModule = new System.Windows.Forms.CheckBox();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.tblyPanelStatus = new System.Windows.Forms.TableLayoutPanel();
            this.labelPercent = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.labelModuleInfo = new System.Windows.Forms.Label();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnApply = new System.Windows.Forms.Button();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.gpBoxConfigOption.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.gpBoxSelectModule.SuspendLayout();
            this.gpBoxSource.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.gpBoxModuleOnline.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgViewModuleList)).BeginInit();
            this.fwLyBtnPanel.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            this.tblyPanelStatus.SuspendLayout();
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.gpBoxModuleOnline, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel6, 0, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 115F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(784, 392);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.Controls.Add(this.gpBoxConfigOption, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel3, 0, 1);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(778, 109);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // gpBoxConfigOption
            // 
            this.gpBoxConfigOption.Controls.Add(this.flowLayoutPanel1);
            this.gpBoxConfigOption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gpBoxConfigOption.Location = new System.Drawing.Point(3, 3);
            this.gpBoxConfigOption.Name = "gpBoxConfigOption";
            this.gpBoxConfigOption.Size = new System.Drawing.Size(772, 44);
            this.gpBoxConfigOption.TabIndex = 0;
            this.gpBoxConfigOption.TabStop = false;
            this.gpBoxConfigOption.Text = "Configuration Option";
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.rdoBtnConfig);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(5, 12);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(459, 28);
            this.flowLayoutPanel1.TabIndex = 0;
            // 
            // rdoBtnConfig
            // 
            this.rdoBtnConfig.AutoSize = true;
            this.rdoBtnConfig.Checked = true;
            this.rdoBtnConfig.Location = new System.Drawing.Point(3, 3);
            this.rdoBtnConfig.Name = "rdoBtnConfig";
            this.rdoBtnConfig.Size = new System.Drawing.Size(89, 16);
            this.rdoBtnConfig.TabIndex = 2;
            this.rdoBtnConfig.TabStop = true;
            this.rdoBtnConfig.Text = "Configuration";
            this.rdoBtnConfig.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 2;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Controls.Add(this.gpBoxSelectModule, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.gpBoxSource, 1, 0);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(3, 53);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 1;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 55F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(772, 54);
            this.tableLayoutPanel3.TabIndex = 1;
            // 
            // gpBoxSelectModule
            // 
            this.gpBoxSelectModule.Controls.Add(this.cbxModuleType);
            this.gpBoxSelectModule.Location = new System.Drawing.Point(3, 3);
            this.gpBoxSelectModule.Name = "gpBoxSelectModule";
            this.gpBoxSelectModule.Size = new System.Drawing.Size(134, 48);
            this.gpBoxSelectModule.TabIndex = 0;
            this.gpBoxSelectModule.TabStop = false;
            this.gpBoxSelectModule.Text = "Select I/O module";
            // 
            // cbxModuleType
            // 
            this.cbxModuleType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbxModuleType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxModuleType.FormattingEnabled = true;
            this.cbxModuleType.Location = new System.Drawing.Point(3, 18);
            this.cbxModuleType.Name = "cbxModuleType";
            this.cbxModuleType.Size = new System.Drawing.Size(128, 20);
            this.cbxModuleType.TabIndex = 1;
            this.cbxModuleType.SelectedIndexChanged += new System.EventHandler(this.cbxModuleType_SelectedIndexChanged);
            // 
            // gpBoxSource
            // 
            this.gpBoxSource.Controls.Add(this.tableLayoutPanel4);
            this.gpBoxSource.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gpBoxSource.Location = new System.Drawing.Point(143, 3);
            this.gpBoxSource.Name = "gpBoxSource";
            this.gpBoxSource.Size = new System.Drawing.Size(626, 48);
            this.gpBoxSource.TabIndex = 1;
            this.gpBoxSource.TabStop = false;
            this.gpBoxSource.Text = "Source";
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 2;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.Controls.Add(this.txtSourcePath, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.btnBrowse, 0, 0);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Location = new System.Drawing.Point(3, 18);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 1;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 33F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(620, 27);
            this.tableLayoutPanel4.TabIndex = 0;
            // 
            // txtSourcePath
            // 
            this.txtSourcePath.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtSourcePath.Location = new System.Drawing.Point(83, 3);
            this.txtSourcePath.Name = "txtSourcePath";
            this.txtSourcePath.Size = new System.Drawing.Size(534, 22);
            this.txtSourcePath.TabIndex = 2;
            // 
            // btnBrowse
            // 
            this.btnBrowse.Location = new System.Drawing.Point(3, 3);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(74, 21);
            this.btnBrowse.TabIndex = 1;
            this.btnBrowse.Text = "Browse...";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // gpBoxModuleOnline
            // 
            this.gpBoxModuleOnline.Controls.Add(this.tableLayoutPanel5);
            this.gpBoxModuleOnline.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gpBoxModuleOnline.Location = new System.Drawing.Point(3, 118);
            this.gpBoxModuleOnline.Name = "gpBoxModuleOnline";
            this.gpBoxModuleOnline.Size = new System.Drawing.Size(778, 226);
            this.gpBoxModuleOnline.TabIndex = 1;
            this.gpBoxModuleOnline.TabStop = false;
            this.gpBoxModuleOnline.Text = "Module Online : ";
            // 
            // tableLayoutPanel5
            // 
            this.tableLayoutPanel5.ColumnCount = 1;
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel5.Controls.Add(this.dgViewModuleList, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.fwLyBtnPanel, 0, 1);
            this.tableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel5.Location = new System.Drawing.Point(3, 18);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            this.tableLayoutPanel5.RowCount = 2;
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel5.Size = new System.Drawing.Size(772, 205);
            this.tableLayoutPanel5.TabIndex = 0;
            // 
            // dgViewModuleList
            // 
            this.dgViewModuleList.AllowUserToAddRows = false;
            this.dgViewModuleList.AllowUserToDeleteRows = false;
            this.dgViewModuleList.AllowUserToResizeRows = false;
            this.dgViewModuleList.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgViewModuleList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgViewModuleList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmJoin,
            this.clmStatus,
            this.clmModule,
            this.clmSwitchId,
            this.clmSupportKernelFw,
            this.clmFirmware,
            this.clmAioFirmware});
            this.dgViewModuleList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgViewModuleList.Location = new System.Drawing.Point(3, 3);
            this.dgViewModuleList.Name = "dgViewModuleList";
            this.dgViewModuleList.RowTemplate.Height = 24;
            this.dgViewModuleList.Size = new System.Drawing.Size(766, 159);
            this.dgViewModuleList.TabIndex = 1;
            // 
            // clmJoin
            // 
            this.clmJoin.FillWeight = 40F;
            this.clmJoin.HeaderText = "";
            this.clmJoin.Name = "clmJoin";
            // 
            // clmStatus
            // 
            this.clmStatus.FillWeight = 55F;
            this.clmStatus.HeaderText = "Status";
            this.clmStatus.Name = "clmStatus";
            this.clmStatus.ReadOnly = true;
            // 
            // clmModule
            // 
            this.clmModule.FillWeight = 80F;
            this.clmModule.HeaderText = "Module";
            this.clmModule.Name = "clmModule";
            this.clmModule.ReadOnly = true;
            // 
            // clmSwitchId
            // 
            this.clmSwitchId.HeaderText = "Switch ID";
            this.clmSwitchId.Name = "clmSwitchId";
            this.clmSwitchId.ReadOnly = true;
            // 
            // clmSupportKernelFw
            // 
            this.clmSupportKernelFw.HeaderText = "Support Kernel Firmware";
            this.clmSupportKernelFw.Name = "clmSupportKernelFw";
            this.clmSupportKernelFw.ReadOnly = true;
            // 
            // clmFirmware
            // 
            this.clmFirmware.HeaderText = "Firmware";
            this.clmFirmware.Name = "clmFirmware";
            this.clmFirmware.ReadOnly = true;
            // 
            // clmAioFirmware
            // 
            this.clmAioFirmware.HeaderText = "AIO Firmware";
            this.clmAioFirmware.MaxInputLength = 8;
            this.clmAioFirmware.Name = "clmAioFirmware";
            // 
            // fwLyBtnPanel
            // 
            this.fwLyBtnPanel.Controls.Add(this.cbxSelectAllModule);
            this.fwLyBtnPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fwLyBtnPanel.Location = new System.Drawing.Point(3, 168);
            this.fwLyBtnPanel.Name = "fwLyBtnPanel";
            this.fwLyBtnPanel.Size = new System.Drawing.Size(766, 34);
            this.fwLyBtnPanel.TabIndex = 2;
            // 
            // cbxSelectAllModule
            // 
            this.cbxSelectAllModule.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cbxSelectAllModule.AutoSize = true;
            this.cbxSelectAllModule.Location = new System.Drawing.Point(3, 3);
            this.cbxSelectAllModule.Name = "cbxSelectAllModule";
            this.cbxSelectAllModule.Size = new System.Drawing.Size(103, 16);
            this.cbxSelectAllModule.TabIndex = 8;
            this.cbxSelectAllModule.Text = "Select all module";
            this.cbxSelectAllModule.UseVisualStyleBackColor = true;
            this.cbxSelectAllModule.CheckedChanged += new System.EventHandler(this.cbxSelectAllModule_CheckedChanged);
            // 
            // tableLayoutPanel6
            // 
            this.tableLayoutPanel6.ColumnCount = 4;
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel6.Controls.Add(this.tblyPanelStatus, 0, 0);
            this.tableLayoutPanel6.Controls.Add(this.btnExit, 3, 0);
            this.tableLayoutPanel6.Controls.Add(this.btnApply, 2, 0);
            this.tableLayoutPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel6.Location = new System.Drawing.Point(3, 350);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            this.tableLayoutPanel6.RowCount = 1;
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanel6.Size = new System.Drawing.Size(778, 34);
            this.tableLayoutPanel6.TabIndex = 2;
            // 
            // tblyPanelStatus
            // 
            this.tblyPanelStatus.ColumnCount = 3;
            this.tblyPanelStatus.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 160F));
            this.tblyPanelStatus.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblyPanelStatus.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 65F));
            this.tblyPanelStatus.Controls.Add(this.labelPercent, 0, 0);
            this.tblyPanelStatus.Controls.Add(this.progressBar1, 0, 0);
            this.tblyPanelStatus.Controls.Add(this.labelModuleInfo, 0, 0);
            this.tblyPanelStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblyPanelStatus.Location = new System.Drawing.Point(3, 3);
            this.tblyPanelStatus.Name = "tblyPanelStatus";
            this.tblyPanelStatus.RowCount = 1;
            this.tblyPanelStatus.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblyPanelStatus.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tblyPanelStatus.Size = new System.Drawing.Size(602, 28);
            this.tblyPanelStatus.TabIndex = 0;
            this.tblyPanelStatus.Visible = false;
            // 
            // labelPercent
            // 
            this.labelPercent.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labelPercent.Location = new System.Drawing.Point(540, 2);
            this.labelPercent.Name = "labelPercent";
            this.labelPercent.Size = new System.Drawing.Size(59, 23);
            this.labelPercent.TabIndex = 7;
            this.labelPercent.Tag = "";
            this.labelPercent.Text = "0 %";
            this.labelPercent.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // progressBar1
            // 
            this.progressBar1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBar1.Location = new System.Drawing.Point(163, 3);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(371, 22);
            this.progressBar1.TabIndex = 6;
            // 
            // labelModuleInfo
            // 
            this.labelModuleInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labelModuleInfo.AutoSize = true;
            this.labelModuleInfo.Location = new System.Drawing.Point(3, 8);
            this.labelModuleInfo.Name = "labelModuleInfo";
            this.labelModuleInfo.Size = new System.Drawing.Size(154, 12);
            this.labelModuleInfo.TabIndex = 5;
            this.labelModuleInfo.Text = "APAX : ";
            // 
            // btnExit
            // 
            this.btnExit.Location = new System.Drawing.Point(701, 3);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(74, 23);
            this.btnExit.TabIndex = 3;
            this.btnExit.Text = "Exit";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnApply
            // 
            this.btnApply.Location = new System.Drawing.Point(621, 3);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(74, 23);
            this.btnApply.TabIndex = 3;
            this.btnApply.Text = "Apply";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // FormApaxGroupConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 392);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormApaxGroupConfig";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Group Configuration";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormApaxGroupConfig_FormClosing);
            this.Load += new System.EventHandler(this.FormApaxGroupConfig_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.gpBoxConfigOption.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.gpBoxSelectModule.ResumeLayout(false);
            this.gpBoxSource.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            this.gpBoxModuleOnline.ResumeLayout(false);
            this.tableLayoutPanel5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgViewModuleList)).EndInit();
            this.fwLyBtnPanel.ResumeLayout(false);
            this.fwLyBtnPanel.PerformLayout();
            this.tableLayoutPanel6.ResumeLayout(false);
            this.tblyPanelStatus.ResumeLayout(false);
            this.tblyPanelStatus.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.GroupBox gpBoxConfigOption;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.RadioButton rdoBtnConfig;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.GroupBox gpBoxSelectModule;
        private System.Windows.Forms.ComboBox cbxModuleType;
        private System.Windows.Forms.GroupBox gpBoxSource;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.TextBox txtSourcePath;
        private System.Windows.Forms.Button btnBrowse;
        private System.Windows.Forms.GroupBox gpBoxModuleOnline;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private System.Windows.Forms.DataGridView dgViewModuleList;
        private System.Windows.Forms.DataGridViewCheckBoxColumn clmJoin;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmModule;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmSwitchId;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmSupportKernelFw;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmFirmware;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmAioFirmware;
        private System.Windows.Forms.FlowLayoutPanel fwLyBtnPanel;
        private System.Windows.Forms.CheckBox cbxSelectAllModule;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private System.Windows.Forms.TableLayoutPanel tblyPanelStatus;
        private System.Windows.Forms.Label labelPercent;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Label labelModuleInfo;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Button btnApply;
    }
}
