namespace Advantech.AdamForm
{
    partial class FormCJCCalibrationMultiCh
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgvCalibration = new System.Windows.Forms.DataGridView();
            this.ColCh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnCjCTemp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColCurrDeg = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColPostCorrectionValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnApply = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnCopyToAll = new System.Windows.Forms.Button();
            this.btnResetToFactory = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txbDescription = new System.Windows.Forms.TextBox();
            this.rbtnMeasuredTemp = new System.Windows.Forms.RadioButton();
            this.rbtnCjcTemp = new System.Windows.Forms.RadioButton();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCalibration)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvCalibration
            // 
            this.dgvCalibration.AllowUserToAddRows = false;
            this.dgvCalibration.AllowUserToDeleteRows = false;
            this.dgvCalibration.AllowUserToResizeColumns = false;
            this.dgvCalibration.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvCalibration.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColCh,
            this.ColumnCjCTemp,
            this.ColCurrDeg,
            this.ColPostCorrectionValue});
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvCalibration.DefaultCellStyle = dataGridViewCellStyle1;
            this.dgvCalibration.Location = new System.Drawing.Point(8, 112);
            this.dgvCalibration.Name = "dgvCalibration";
            this.dgvCalibration.RowTemplate.Height = 24;
            this.dgvCalibration.Size = new System.Drawing.Size(422, 310);
            this.dgvCalibration.TabIndex = 6;
            this.dgvCalibration.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dgvCalibration_CellBeginEdit);
            this.dgvCalibration.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvCalibration_CellEndEdit);
            // 
            // ColCh
            // 
            this.ColCh.HeaderText = "Ch";
            this.ColCh.Name = "ColCh";
            this.ColCh.ReadOnly = true;
            this.ColCh.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ColCh.Width = 30;
            // 
            // ColumnCjCTemp
            // 
            this.ColumnCjCTemp.HeaderText = "CJC Temperature";
            this.ColumnCjCTemp.Name = "ColumnCjCTemp";
            this.ColumnCjCTemp.Width = 110;
            // 
            // ColCurrDeg
            // 
            this.ColCurrDeg.HeaderText = "Measured Temperature";
            this.ColCurrDeg.Name = "ColCurrDeg";
            this.ColCurrDeg.ReadOnly = true;
            this.ColCurrDeg.Width = 140;
            // 
            // ColPostCorrectionValue
            // 
            this.ColPostCorrectionValue.HeaderText = "Offset value";
            this.ColPostCorrectionValue.Name = "ColPostCorrectionValue";
            this.ColPostCorrectionValue.ReadOnly = true;
            this.ColPostCorrectionValue.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ColPostCorrectionValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColPostCorrectionValue.Width = 80;
            // 
            // btnApply
            // 
            this.btnApply.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnApply.Location = new System.Drawing.Point(275, 428);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(75, 23);
            this.btnApply.TabIndex = 7;
            this.btnApply.Text = "Apply";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // btnClose
            // 
            this.btnClose.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.Location = new System.Drawing.Point(356, 428);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 7;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.HeaderText = "Ch";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTextBoxColumn1.Width = 50;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.HeaderText = "Measured Temperature";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.Width = 150;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.HeaderText = "Offset value";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            this.dataGridViewTextBoxColumn3.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTextBoxColumn3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn3.Width = 130;
            // 
            // btnCopyToAll
            // 
            this.btnCopyToAll.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCopyToAll.Location = new System.Drawing.Point(8, 428);
            this.btnCopyToAll.Name = "btnCopyToAll";
            this.btnCopyToAll.Size = new System.Drawing.Size(75, 23);
            this.btnCopyToAll.TabIndex = 7;
            this.btnCopyToAll.Text = "Copy to All";
            this.btnCopyToAll.UseVisualStyleBackColor = true;
            this.btnCopyToAll.Click += new System.EventHandler(this.btnCopyToAll_Click);
            // 
            // btnResetToFactory
            // 
            this.btnResetToFactory.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnResetToFactory.Location = new System.Drawing.Point(89, 428);
            this.btnResetToFactory.Name = "btnResetToFactory";
            this.btnResetToFactory.Size = new System.Drawing.Size(120, 23);
            this.btnResetToFactory.TabIndex = 7;
            this.btnResetToFactory.Text = "Reset to Factory";
            this.btnResetToFactory.UseVisualStyleBackColor = true;
            this.btnResetToFactory.Click += new System.EventHandler(this.btnResetToFactory_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txbDescription);
            this.groupBox1.Controls.Add(this.rbtnMeasuredTemp);
            this.groupBox1.Controls.Add(this.rbtnCjcTemp);
            this.groupBox1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.Location = new System.Drawing.Point(8, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(423, 105);
            this.groupBox1.TabIndex = 8;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Target Temperature Adjustment";
            // 
            // txbDescription
            // 
            this.txbDescription.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txbDescription.Location = new System.Drawing.Point(7, 34);
            this.txbDescription.Multiline = true;
            this.txbDescription.Name = "txbDescription";
            this.txbDescription.ReadOnly = true;
            this.txbDescription.Size = new System.Drawing.Size(410, 65);
            this.txbDescription.TabIndex = 1;
            // 
            // rbtnMeasuredTemp
            // 
            this.rbtnMeasuredTemp.AutoSize = true;
            this.rbtnMeasuredTemp.Checked = true;
            this.rbtnMeasuredTemp.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbtnMeasuredTemp.Location = new System.Drawing.Point(7, 15);
            this.rbtnMeasuredTemp.Name = "rbtnMeasuredTemp";
            this.rbtnMeasuredTemp.Size = new System.Drawing.Size(136, 18);
            this.rbtnMeasuredTemp.TabIndex = 0;
            this.rbtnMeasuredTemp.TabStop = true;
            this.rbtnMeasuredTemp.Text = "Measured Temperature";
            this.rbtnMeasuredTemp.UseVisualStyleBackColor = true;
            this.rbtnMeasuredTemp.CheckedChanged += new System.EventHandler(this.rbtnMeasuredTemp_CheckedChanged);
            // 
            // rbtnCjcTemp
            // 
            this.rbtnCjcTemp.AutoSize = true;
            this.rbtnCjcTemp.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbtnCjcTemp.Location = new System.Drawing.Point(267, 15);
            this.rbtnCjcTemp.Name = "rbtnCjcTemp";
            this.rbtnCjcTemp.Size = new System.Drawing.Size(107, 18);
            this.rbtnCjcTemp.TabIndex = 0;
            this.rbtnCjcTemp.Text = "CJC Temperature";
            this.rbtnCjcTemp.UseVisualStyleBackColor = true;
            this.rbtnCjcTemp.CheckedChanged += new System.EventHandler(this.rbtnCjcTemp_CheckedChanged);
            // 
            // FormCJCCalibrationMultiCh
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(437, 455);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnResetToFactory);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.btnCopyToAll);
            this.Controls.Add(this.dgvCalibration);
            this.Name = "FormCJCCalibrationMultiCh";
            this.Text = "User Offset";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormCJCCalibrationMultiCh_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.dgvCalibration)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.DataGridView dgvCalibration;
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.Button btnCopyToAll;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColCh;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnCjCTemp;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColCurrDeg;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColPostCorrectionValue;
        private System.Windows.Forms.Button btnResetToFactory;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox txbDescription;
        private System.Windows.Forms.RadioButton rbtnMeasuredTemp;
        private System.Windows.Forms.RadioButton rbtnCjcTemp;
    }
}
