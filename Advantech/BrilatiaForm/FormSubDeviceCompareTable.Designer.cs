namespace Advantech.BrilatiaForm
{
    partial class FormSubDeviceCompareTable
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
            this.dgvCompareTable = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCompareTable)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvCompareTable
            // 
            this.dgvCompareTable.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvCompareTable.Location = new System.Drawing.Point(6, 12);
            this.dgvCompareTable.Name = "dgvCompareTable";
            this.dgvCompareTable.RowTemplate.Height = 24;
            this.dgvCompareTable.Size = new System.Drawing.Size(397, 261);
            this.dgvCompareTable.TabIndex = 0;
            // 
            // FormSubDeviceCompareTable
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(409, 311);
            this.Controls.Add(this.dgvCompareTable);
            this.Name = "FormSubDeviceCompareTable";
            this.Text = "Comparison Table";
            ((System.ComponentModel.ISupportInitialize)(this.dgvCompareTable)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView dgvCompareTable;
    }
}
