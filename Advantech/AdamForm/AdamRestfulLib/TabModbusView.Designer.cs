namespace Advantech.AdamForm.AdamRestfulLib
{
    partial class TabModbusView
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.dgvModbus = new System.Windows.Forms.DataGridView();
            this.colItem = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colLength = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnApply = new System.Windows.Forms.Button();
            this.btnReset = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvModbus)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvModbus
            // 
            this.dgvModbus.AllowUserToAddRows = false;
            this.dgvModbus.AllowUserToDeleteRows = false;
            this.dgvModbus.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.colItem, this.colLength, this.colAddress });
            this.dgvModbus.Location = new System.Drawing.Point(12, 12);
            this.dgvModbus.Name = "dgvModbus";
            this.dgvModbus.RowHeadersVisible = false;
            this.dgvModbus.Size = new System.Drawing.Size(420, 300);
            this.colItem.HeaderText = "Item";
            this.colItem.Name = "colItem";
            this.colItem.ReadOnly = true;
            this.colItem.Width = 200;
            this.colLength.HeaderText = "Length";
            this.colLength.Name = "colLength";
            this.colLength.ReadOnly = true;
            this.colLength.Width = 80;
            this.colAddress.HeaderText = "Address";
            this.colAddress.Name = "colAddress";
            this.colAddress.Width = 110;
            // 
            // btnApply
            // 
            this.btnApply.Location = new System.Drawing.Point(266, 322);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(80, 25);
            this.btnApply.Text = "Apply";
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // btnReset
            // 
            this.btnReset.Location = new System.Drawing.Point(352, 322);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(80, 25);
            this.btnReset.Text = "Reset";
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // TabModbusView
            // 
            this.Controls.Add(this.dgvModbus);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.btnReset);
            this.Name = "TabModbusView";
            this.Size = new System.Drawing.Size(669, 541);
            ((System.ComponentModel.ISupportInitialize)(this.dgvModbus)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.DataGridView dgvModbus;
        private System.Windows.Forms.DataGridViewTextBoxColumn colItem;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLength;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAddress;
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.Button btnReset;
    }
}
