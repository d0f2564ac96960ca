namespace Advantech.BrilatiaForm.ConfigPages.ModbusMapping
{
    partial class FormManualAddConfig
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle odNameCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.btnAddDeviceConfigFunc = new System.Windows.Forms.Button();
            this.cboDeviceName = new System.Windows.Forms.ComboBox();
            this.label16 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.gridviewFlexibleModeState = new System.Windows.Forms.DataGridView();
            this.colDOSafetyState = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colOdName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cbxSelectAllOd = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.gridviewFlexibleModeState)).BeginInit();
            this.SuspendLayout();
            // 
            // btnAddDeviceConfigFunc
            // 
            this.btnAddDeviceConfigFunc.Location = new System.Drawing.Point(296, 317);
            this.btnAddDeviceConfigFunc.Name = "btnAddDeviceConfigFunc";
            this.btnAddDeviceConfigFunc.Size = new System.Drawing.Size(75, 23);
            this.btnAddDeviceConfigFunc.TabIndex = 33;
            this.btnAddDeviceConfigFunc.Text = "Apply";
            this.btnAddDeviceConfigFunc.UseVisualStyleBackColor = true;
            this.btnAddDeviceConfigFunc.Click += new System.EventHandler(this.btnAddDeviceConfigFunc_Click);
            // 
            // cboDeviceName
            // 
            this.cboDeviceName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDeviceName.FormattingEnabled = true;
            this.cboDeviceName.Location = new System.Drawing.Point(127, 16);
            this.cboDeviceName.Name = "cboDeviceName";
            this.cboDeviceName.Size = new System.Drawing.Size(146, 20);
            this.cboDeviceName.TabIndex = 30;
            this.cboDeviceName.SelectedIndexChanged += new System.EventHandler(this.cboDeviceName_SelectedIndexChanged);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(23, 46);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(105, 12);
            this.label16.TabIndex = 31;
            this.label16.Text = "Config Function List:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(23, 20);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(70, 12);
            this.label3.TabIndex = 32;
            this.label3.Text = "Device Name:";
            // 
            // gridviewFlexibleModeState
            // 
            this.gridviewFlexibleModeState.AllowUserToAddRows = false;
            this.gridviewFlexibleModeState.AllowUserToDeleteRows = false;
            this.gridviewFlexibleModeState.AllowUserToResizeColumns = false;
            this.gridviewFlexibleModeState.AllowUserToResizeRows = false;
            this.gridviewFlexibleModeState.BackgroundColor = System.Drawing.SystemColors.Control;
            this.gridviewFlexibleModeState.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.gridviewFlexibleModeState.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gridviewFlexibleModeState.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colDOSafetyState,
            this.colOdName});
            this.gridviewFlexibleModeState.Location = new System.Drawing.Point(25, 61);
            this.gridviewFlexibleModeState.MultiSelect = false;
            this.gridviewFlexibleModeState.Name = "gridviewFlexibleModeState";
            this.gridviewFlexibleModeState.RowHeadersVisible = false;
            this.gridviewFlexibleModeState.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
            this.gridviewFlexibleModeState.RowTemplate.Height = 24;
            this.gridviewFlexibleModeState.Size = new System.Drawing.Size(342, 250);
            this.gridviewFlexibleModeState.TabIndex = 34;
            // 
            // colDOSafetyState
            // 
            this.colDOSafetyState.HeaderText = "Select";
            this.colDOSafetyState.Name = "colDOSafetyState";
            this.colDOSafetyState.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colDOSafetyState.Width = 70;
            // 
            // colOdName
            // 
            odNameCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.colOdName.DefaultCellStyle = odNameCellStyle;
            this.colOdName.HeaderText = "EtherCat Od Name";
            this.colOdName.Name = "colOdName";
            this.colOdName.ReadOnly = true;
            this.colOdName.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colOdName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colOdName.Width = 250;
            // 
            // cbxSelectAllOd
            // 
            this.cbxSelectAllOd.AutoSize = true;
            this.cbxSelectAllOd.Location = new System.Drawing.Point(71, 66);
            this.cbxSelectAllOd.Name = "cbxSelectAllOd";
            this.cbxSelectAllOd.Size = new System.Drawing.Size(15, 14);
            this.cbxSelectAllOd.TabIndex = 35;
            this.cbxSelectAllOd.UseVisualStyleBackColor = true;
            this.cbxSelectAllOd.Click += new System.EventHandler(this.cbxSelectAllOd_Click);
            // 
            // FormManualAddConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(392, 350);
            this.Controls.Add(this.cbxSelectAllOd);
            this.Controls.Add(this.gridviewFlexibleModeState);
            this.Controls.Add(this.btnAddDeviceConfigFunc);
            this.Controls.Add(this.cboDeviceName);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.label3);
            this.Name = "FormManualAddConfig";
            this.Text = "Add Config Item Manually";
            this.Load += new System.EventHandler(this.FormManualAddConfig_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridviewFlexibleModeState)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Button btnAddDeviceConfigFunc;
        private System.Windows.Forms.ComboBox cboDeviceName;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.DataGridView gridviewFlexibleModeState;
        private System.Windows.Forms.CheckBox cbxSelectAllOd;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colDOSafetyState;
        private System.Windows.Forms.DataGridViewTextBoxColumn colOdName;
    }
}
