namespace Advantech.BrilatiaForm.ConfigPages.TcpWatchDogFsv
{
    partial class TcpWatchDogFsvView
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.txtTopologyStatus = new System.Windows.Forms.TextBox();
            this.lblFlexibleStatus = new System.Windows.Forms.Label();
            this.cboGroupId = new System.Windows.Forms.ComboBox();
            this.btnShowDevicesRecord = new System.Windows.Forms.Button();
            this.btnFlexApply = new System.Windows.Forms.Button();
            this.label15 = new System.Windows.Forms.Label();
            this.pbTopologyStatusInfo = new System.Windows.Forms.PictureBox();
            this.dgvFsvSupportInfo = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.pbTopologyStatusInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFsvSupportInfo)).BeginInit();
            this.SuspendLayout();
            // 
            // txtTopologyStatus
            // 
            this.txtTopologyStatus.Enabled = false;
            this.txtTopologyStatus.Location = new System.Drawing.Point(246, 19);
            this.txtTopologyStatus.Name = "txtTopologyStatus";
            this.txtTopologyStatus.Size = new System.Drawing.Size(61, 22);
            this.txtTopologyStatus.TabIndex = 26;
            // 
            // lblFlexibleStatus
            // 
            this.lblFlexibleStatus.AutoSize = true;
            this.lblFlexibleStatus.Location = new System.Drawing.Point(153, 22);
            this.lblFlexibleStatus.Name = "lblFlexibleStatus";
            this.lblFlexibleStatus.Size = new System.Drawing.Size(84, 12);
            this.lblFlexibleStatus.TabIndex = 25;
            this.lblFlexibleStatus.Text = "Topology Status:";
            // 
            // cboGroupId
            // 
            this.cboGroupId.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboGroupId.FormattingEnabled = true;
            this.cboGroupId.Location = new System.Drawing.Point(71, 19);
            this.cboGroupId.Name = "cboGroupId";
            this.cboGroupId.Size = new System.Drawing.Size(65, 20);
            this.cboGroupId.TabIndex = 21;
            this.cboGroupId.SelectedIndexChanged += new System.EventHandler(this.cboGroupId_SelectedIndexChanged);
            // 
            // btnShowDevicesRecord
            // 
            this.btnShowDevicesRecord.Location = new System.Drawing.Point(452, 19);
            this.btnShowDevicesRecord.Name = "btnShowDevicesRecord";
            this.btnShowDevicesRecord.Size = new System.Drawing.Size(105, 23);
            this.btnShowDevicesRecord.TabIndex = 24;
            this.btnShowDevicesRecord.Text = "Check Topology";
            this.btnShowDevicesRecord.UseVisualStyleBackColor = true;
            this.btnShowDevicesRecord.Click += new System.EventHandler(this.btnShowDevicesRecord_Click);
            // 
            // btnFlexApply
            // 
            this.btnFlexApply.Location = new System.Drawing.Point(341, 19);
            this.btnFlexApply.Name = "btnFlexApply";
            this.btnFlexApply.Size = new System.Drawing.Size(105, 23);
            this.btnFlexApply.TabIndex = 23;
            this.btnFlexApply.Text = "Update Topology";
            this.btnFlexApply.UseVisualStyleBackColor = true;
            this.btnFlexApply.Click += new System.EventHandler(this.btnFlexApply_Click);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(12, 22);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(53, 12);
            this.label15.TabIndex = 22;
            this.label15.Text = "Group ID:";
            // 
            // pbTopologyStatusInfo
            // 
            this.pbTopologyStatusInfo.Image = global::Advantech.BrilatiaForm.Properties.Resources.info;
            this.pbTopologyStatusInfo.Location = new System.Drawing.Point(313, 19);
            this.pbTopologyStatusInfo.Name = "pbTopologyStatusInfo";
            this.pbTopologyStatusInfo.Size = new System.Drawing.Size(22, 21);
            this.pbTopologyStatusInfo.TabIndex = 27;
            this.pbTopologyStatusInfo.TabStop = false;
            // 
            // dgvFsvSupportInfo
            // 
            this.dgvFsvSupportInfo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvFsvSupportInfo.Location = new System.Drawing.Point(14, 63);
            this.dgvFsvSupportInfo.Name = "dgvFsvSupportInfo";
            this.dgvFsvSupportInfo.RowHeadersWidth = 51;
            this.dgvFsvSupportInfo.RowTemplate.Height = 24;
            this.dgvFsvSupportInfo.Size = new System.Drawing.Size(543, 347);
            this.dgvFsvSupportInfo.TabIndex = 28;
            // 
            // TcpWatchDogFsvView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(570, 420);
            this.Controls.Add(this.dgvFsvSupportInfo);
            this.Controls.Add(this.txtTopologyStatus);
            this.Controls.Add(this.lblFlexibleStatus);
            this.Controls.Add(this.cboGroupId);
            this.Controls.Add(this.btnShowDevicesRecord);
            this.Controls.Add(this.btnFlexApply);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.pbTopologyStatusInfo);
            this.Name = "TcpWatchDogFsvView";
            this.Text = "Fail Safe Value Setting";
            ((System.ComponentModel.ISupportInitialize)(this.pbTopologyStatusInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFsvSupportInfo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox txtTopologyStatus;
        private System.Windows.Forms.Label lblFlexibleStatus;
        private System.Windows.Forms.ComboBox cboGroupId;
        private System.Windows.Forms.Button btnShowDevicesRecord;
        private System.Windows.Forms.Button btnFlexApply;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.PictureBox pbTopologyStatusInfo;
        private System.Windows.Forms.DataGridView dgvFsvSupportInfo;
    }
}
