namespace Advantech.BrilatiaForm.ConfigPages.ModbusMapping.FlexibleMode {
    partial class FlexibleModeView {
        /// <summary> 
        /// 設計工具所需的變數。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清除任何使用中的資源。
        /// </summary>
        /// <param name="disposing">如果應該處置 Managed 資源則為 true，否則為 false。</param>
        protected override void Dispose( bool disposing ) {
            if ( disposing && ( components != null ) ) {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region 元件設計工具產生的程式碼

        /// <summary> 
        /// 此為設計工具支援所需的方法 - 請勿使用程式碼編輯器修改
        /// 這個方法的內容。
        /// </summary>
        private void InitializeComponent() {
            this.btnFlexibleModeAllGroup = new System.Windows.Forms.Button();
            this.txtFlexibleModeStatus = new System.Windows.Forms.TextBox();
            this.lblFlexibleStatus = new System.Windows.Forms.Label();
            this.cboFlexGroupId = new System.Windows.Forms.ComboBox();
            this.btnShowDevicesRecord = new System.Windows.Forms.Button();
            this.btnFlexibleModeExport = new System.Windows.Forms.Button();
            this.tabControlModbusTable = new System.Windows.Forms.TabControl();
            this.tabPage0x = new System.Windows.Forms.TabPage();
            this.panel0xModbusTable = new System.Windows.Forms.Panel();
            this.tabPage4x = new System.Windows.Forms.TabPage();
            this.panel4xModbusTable = new System.Windows.Forms.Panel();
            this.btnFlexApply = new System.Windows.Forms.Button();
            this.label15 = new System.Windows.Forms.Label();
            this.pbTopologyStatusInfo = new System.Windows.Forms.PictureBox();
            this.btnManualAddConfig = new System.Windows.Forms.Button();
            this.tabControlModbusTable.SuspendLayout();
            this.tabPage0x.SuspendLayout();
            this.tabPage4x.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbTopologyStatusInfo)).BeginInit();
            this.SuspendLayout();
            // 
            // btnFlexibleModeAllGroup
            // 
            this.btnFlexibleModeAllGroup.Location = new System.Drawing.Point(466, 38);
            this.btnFlexibleModeAllGroup.Name = "btnFlexibleModeAllGroup";
            this.btnFlexibleModeAllGroup.Size = new System.Drawing.Size(105, 23);
            this.btnFlexibleModeAllGroup.TabIndex = 21;
            this.btnFlexibleModeAllGroup.Text = "All Groups";
            this.btnFlexibleModeAllGroup.UseVisualStyleBackColor = true;
            this.btnFlexibleModeAllGroup.Click += new System.EventHandler(this.btnFlexibleModeAllGroup_Click);
            // 
            // txtFlexibleModeStatus
            // 
            this.txtFlexibleModeStatus.Enabled = false;
            this.txtFlexibleModeStatus.Location = new System.Drawing.Point(260, 9);
            this.txtFlexibleModeStatus.Name = "txtFlexibleModeStatus";
            this.txtFlexibleModeStatus.Size = new System.Drawing.Size(61, 22);
            this.txtFlexibleModeStatus.TabIndex = 19;
            // 
            // lblFlexibleStatus
            // 
            this.lblFlexibleStatus.AutoSize = true;
            this.lblFlexibleStatus.Location = new System.Drawing.Point(167, 12);
            this.lblFlexibleStatus.Name = "lblFlexibleStatus";
            this.lblFlexibleStatus.Size = new System.Drawing.Size(84, 12);
            this.lblFlexibleStatus.TabIndex = 18;
            this.lblFlexibleStatus.Text = "Topology Status:";
            // 
            // cboFlexGroupId
            // 
            this.cboFlexGroupId.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFlexGroupId.FormattingEnabled = true;
            this.cboFlexGroupId.Location = new System.Drawing.Point(85, 9);
            this.cboFlexGroupId.Name = "cboFlexGroupId";
            this.cboFlexGroupId.Size = new System.Drawing.Size(65, 20);
            this.cboFlexGroupId.TabIndex = 12;
            this.cboFlexGroupId.SelectedIndexChanged += new System.EventHandler(this.cboFlexGroupId_SelectedIndexChanged);
            // 
            // btnShowDevicesRecord
            // 
            this.btnShowDevicesRecord.Location = new System.Drawing.Point(466, 9);
            this.btnShowDevicesRecord.Name = "btnShowDevicesRecord";
            this.btnShowDevicesRecord.Size = new System.Drawing.Size(105, 23);
            this.btnShowDevicesRecord.TabIndex = 17;
            this.btnShowDevicesRecord.Text = "Check Topology";
            this.btnShowDevicesRecord.UseVisualStyleBackColor = true;
            this.btnShowDevicesRecord.Click += new System.EventHandler(this.btnShowDevicesRecord_Click);
            // 
            // btnFlexibleModeExport
            // 
            this.btnFlexibleModeExport.Location = new System.Drawing.Point(471, 393);
            this.btnFlexibleModeExport.Name = "btnFlexibleModeExport";
            this.btnFlexibleModeExport.Size = new System.Drawing.Size(100, 23);
            this.btnFlexibleModeExport.TabIndex = 16;
            this.btnFlexibleModeExport.Text = "Export";
            this.btnFlexibleModeExport.UseVisualStyleBackColor = true;
            this.btnFlexibleModeExport.Click += new System.EventHandler(this.btnFlexibleModeExport_Click);
            // 
            // tabControlModbusTable
            // 
            this.tabControlModbusTable.Controls.Add(this.tabPage0x);
            this.tabControlModbusTable.Controls.Add(this.tabPage4x);
            this.tabControlModbusTable.Location = new System.Drawing.Point(15, 63);
            this.tabControlModbusTable.Name = "tabControlModbusTable";
            this.tabControlModbusTable.SelectedIndex = 0;
            this.tabControlModbusTable.Size = new System.Drawing.Size(564, 324);
            this.tabControlModbusTable.TabIndex = 15;
            this.tabControlModbusTable.SelectedIndexChanged += new System.EventHandler(this.tabControlModbusTable_SelectedIndexChanged);
            // 
            // tabPage0x
            // 
            this.tabPage0x.Controls.Add(this.panel0xModbusTable);
            this.tabPage0x.Location = new System.Drawing.Point(4, 22);
            this.tabPage0x.Name = "tabPage0x";
            this.tabPage0x.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage0x.Size = new System.Drawing.Size(556, 298);
            this.tabPage0x.TabIndex = 0;
            this.tabPage0x.Text = "0x";
            this.tabPage0x.UseVisualStyleBackColor = true;
            // 
            // panel0xModbusTable
            // 
            this.panel0xModbusTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel0xModbusTable.Location = new System.Drawing.Point(3, 3);
            this.panel0xModbusTable.Name = "panel0xModbusTable";
            this.panel0xModbusTable.Size = new System.Drawing.Size(550, 292);
            this.panel0xModbusTable.TabIndex = 4;
            // 
            // tabPage4x
            // 
            this.tabPage4x.Controls.Add(this.panel4xModbusTable);
            this.tabPage4x.Location = new System.Drawing.Point(4, 22);
            this.tabPage4x.Name = "tabPage4x";
            this.tabPage4x.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4x.Size = new System.Drawing.Size(556, 298);
            this.tabPage4x.TabIndex = 1;
            this.tabPage4x.Text = "4x";
            this.tabPage4x.UseVisualStyleBackColor = true;
            // 
            // panel4xModbusTable
            // 
            this.panel4xModbusTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4xModbusTable.Location = new System.Drawing.Point(3, 3);
            this.panel4xModbusTable.Name = "panel4xModbusTable";
            this.panel4xModbusTable.Size = new System.Drawing.Size(550, 292);
            this.panel4xModbusTable.TabIndex = 0;
            // 
            // btnFlexApply
            // 
            this.btnFlexApply.Location = new System.Drawing.Point(355, 9);
            this.btnFlexApply.Name = "btnFlexApply";
            this.btnFlexApply.Size = new System.Drawing.Size(105, 23);
            this.btnFlexApply.TabIndex = 14;
            this.btnFlexApply.Text = "Update Topology";
            this.btnFlexApply.UseVisualStyleBackColor = true;
            this.btnFlexApply.Click += new System.EventHandler(this.btnFlexApply_Click);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(26, 12);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(53, 12);
            this.label15.TabIndex = 13;
            this.label15.Text = "Group ID:";
            // 
            // pbTopologyStatusInfo
            // 
            this.pbTopologyStatusInfo.Image = global::Advantech.BrilatiaForm.Properties.Resources.info;
            this.pbTopologyStatusInfo.Location = new System.Drawing.Point(327, 9);
            this.pbTopologyStatusInfo.Name = "pbTopologyStatusInfo";
            this.pbTopologyStatusInfo.Size = new System.Drawing.Size(22, 21);
            this.pbTopologyStatusInfo.TabIndex = 20;
            this.pbTopologyStatusInfo.TabStop = false;
            // 
            // btnManualAddConfig
            // 
            this.btnManualAddConfig.Location = new System.Drawing.Point(22, 394);
            this.btnManualAddConfig.Name = "btnManualAddConfig";
            this.btnManualAddConfig.Size = new System.Drawing.Size(145, 23);
            this.btnManualAddConfig.TabIndex = 30;
            this.btnManualAddConfig.Text = "Add Config Item Manually";
            this.btnManualAddConfig.UseVisualStyleBackColor = true;
            this.btnManualAddConfig.Click += new System.EventHandler(this.btnManualAddConfig_Click);
            // 
            // FlexibleModeView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnManualAddConfig);
            this.Controls.Add(this.btnFlexibleModeAllGroup);
            this.Controls.Add(this.txtFlexibleModeStatus);
            this.Controls.Add(this.lblFlexibleStatus);
            this.Controls.Add(this.cboFlexGroupId);
            this.Controls.Add(this.btnShowDevicesRecord);
            this.Controls.Add(this.btnFlexibleModeExport);
            this.Controls.Add(this.tabControlModbusTable);
            this.Controls.Add(this.btnFlexApply);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.pbTopologyStatusInfo);
            this.Name = "FlexibleModeView";
            this.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Size = new System.Drawing.Size(592, 424);
            this.Load += new System.EventHandler(this.FlexibleModeView_Load);
            this.tabControlModbusTable.ResumeLayout(false);
            this.tabPage0x.ResumeLayout(false);
            this.tabPage4x.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbTopologyStatusInfo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Button btnFlexibleModeAllGroup;
        private System.Windows.Forms.TextBox txtFlexibleModeStatus;
        private System.Windows.Forms.Label lblFlexibleStatus;
        private System.Windows.Forms.ComboBox cboFlexGroupId;
        private System.Windows.Forms.Button btnShowDevicesRecord;
        private System.Windows.Forms.Button btnFlexibleModeExport;
        private System.Windows.Forms.TabControl tabControlModbusTable;
        private System.Windows.Forms.TabPage tabPage0x;
        private System.Windows.Forms.Panel panel0xModbusTable;
        private System.Windows.Forms.TabPage tabPage4x;
        private System.Windows.Forms.Panel panel4xModbusTable;
        private System.Windows.Forms.Button btnFlexApply;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.PictureBox pbTopologyStatusInfo;
        private System.Windows.Forms.Button btnManualAddConfig;
    }
}
