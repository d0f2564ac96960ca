/*
 * A WinForms dialog shows one grid row per analog-output channel, numbered from zero, next to an
 * Apply button. The constructor builds the controls first and then fills the channel column.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Advantech.IOUserCtl
{
    public class FormAOSlewRate : Form
    {
        /// <summary>
        /// These column indexes must match the order in which Column1 and Column2 are added to the
        /// grid in InitializeComponent.
        /// </summary>
        public static int COLUMNIDX_CHANNEL = 0;
        public static int COLUMNIDX_AOTYPE = 1;
        private int m_iChannelTotal;

        private IContainer components;
        private DataGridView dataGridAOSlewRate;
        private Button btnApplyThoughRate;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewComboBoxColumn Column2;

        public FormAOSlewRate(int iChannelTotal)
        {
            // This must run first, because the grid does not exist until InitializeComponent
            // creates it.
            InitializeComponent();
            m_iChannelTotal = iChannelTotal;
            InitialDataGridList(m_iChannelTotal);
        }

        private void InitialDataGridList(int iChannelTotal)
        {
            // Setting RowCount creates the rows the loop then labels. For example, 4 channels give
            // rows labelled "0" to "3".
            dataGridAOSlewRate.RowCount = iChannelTotal;
            for (int iItemIdx = 0; iItemIdx < iChannelTotal; iItemIdx++)
            {
                dataGridAOSlewRate[COLUMNIDX_CHANNEL, iItemIdx].Value = iItemIdx.ToString();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.dataGridAOSlewRate = new DataGridView();
            this.Column1 = new DataGridViewTextBoxColumn();
            this.Column2 = new DataGridViewComboBoxColumn();
            this.btnApplyThoughRate = new Button();
            ((ISupportInitialize)(this.dataGridAOSlewRate)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridAOSlewRate
            // 
            this.dataGridAOSlewRate.AllowUserToAddRows = false;
            this.dataGridAOSlewRate.AllowUserToDeleteRows = false;
            this.dataGridAOSlewRate.AllowUserToResizeColumns = false;
            this.dataGridAOSlewRate.AllowUserToResizeRows = false;
            this.dataGridAOSlewRate.BackgroundColor = SystemColors.ActiveCaptionText;
            this.dataGridAOSlewRate.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridAOSlewRate.Columns.AddRange(new DataGridViewColumn[] {
                this.Column1,
                this.Column2});
            this.dataGridAOSlewRate.Location = new Point(12, 14);
            this.dataGridAOSlewRate.MultiSelect = false;
            this.dataGridAOSlewRate.Name = "dataGridAOSlewRate";
            this.dataGridAOSlewRate.RowHeadersVisible = false;
            this.dataGridAOSlewRate.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
            this.dataGridAOSlewRate.RowTemplate.Height = 24;
            this.dataGridAOSlewRate.Size = new Size(114, 282);
            this.dataGridAOSlewRate.TabIndex = 0;
            // 
            // Column1
            // 
            this.Column1.HeaderText = "Channel";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Resizable = DataGridViewTriState.False;
            this.Column1.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Column1.Width = 55;
            // 
            // Column2
            // 
            this.Column2.HeaderText = "AO Type";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.Resizable = DataGridViewTriState.False;
            this.Column2.Width = 55;
            // 
            // btnApplyThoughRate
            // 
            this.btnApplyThoughRate.Location = new Point(12, 304);
            this.btnApplyThoughRate.Name = "btnApplyThoughRate";
            this.btnApplyThoughRate.Size = new Size(114, 27);
            this.btnApplyThoughRate.TabIndex = 1;
            this.btnApplyThoughRate.Text = "Apply";
            this.btnApplyThoughRate.UseVisualStyleBackColor = true;
            // 
            // FormAOSlewRate
            // 
            this.AutoScaleDimensions = new SizeF(6F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(138, 339);
            this.Controls.Add(this.btnApplyThoughRate);
            this.Controls.Add(this.dataGridAOSlewRate);
            this.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Name = "FormAOSlewRate";
            this.Text = "FormAOThroughRate";
            ((ISupportInitialize)(this.dataGridAOSlewRate)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
