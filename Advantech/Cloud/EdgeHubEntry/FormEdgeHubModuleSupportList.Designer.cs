namespace Advantech.Cloud.EdgeHubEntry
{
    partial class FormEdgeHubModuleSupportList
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
            this.dgvSupportedModule = new System.Windows.Forms.DataGridView();
            this.ColumnIdx = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnModelName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnFwVer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSupportedModule)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvSupportedModule
            // 
            this.dgvSupportedModule.AllowUserToAddRows = false;
            this.dgvSupportedModule.AllowUserToDeleteRows = false;
            this.dgvSupportedModule.AllowUserToResizeColumns = false;
            this.dgvSupportedModule.AllowUserToResizeRows = false;
            this.dgvSupportedModule.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSupportedModule.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnIdx,
            this.ColumnModelName,
            this.ColumnFwVer});
            this.dgvSupportedModule.Location = new System.Drawing.Point(4, 2);
            this.dgvSupportedModule.Name = "dgvSupportedModule";
            this.dgvSupportedModule.RowHeadersVisible = false;
            this.dgvSupportedModule.RowTemplate.Height = 24;
            this.dgvSupportedModule.Size = new System.Drawing.Size(434, 436);
            this.dgvSupportedModule.TabIndex = 0;
            // 
            // ColumnIdx
            // 
            this.ColumnIdx.HeaderText = "Index";
            this.ColumnIdx.Name = "ColumnIdx";
            this.ColumnIdx.ReadOnly = true;
            // 
            // ColumnModelName
            // 
            this.ColumnModelName.HeaderText = "Model name";
            this.ColumnModelName.Name = "ColumnModelName";
            this.ColumnModelName.ReadOnly = true;
            // 
            // ColumnFwVer
            // 
            this.ColumnFwVer.HeaderText = "Minimum supported firmware version";
            this.ColumnFwVer.Name = "ColumnFwVer";
            this.ColumnFwVer.ReadOnly = true;
            this.ColumnFwVer.Width = 230;
            // 
            // FormEdgeHubModuleSupportList
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(442, 443);
            this.Controls.Add(this.dgvSupportedModule);
            this.Name = "FormEdgeHubModuleSupportList";
            this.Text = "Supported Model List";
            ((System.ComponentModel.ISupportInitialize)(this.dgvSupportedModule)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.DataGridView dgvSupportedModule;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnIdx;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnModelName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnFwVer;
    }
}
