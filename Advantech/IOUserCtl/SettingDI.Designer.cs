namespace Advantech.IOUserCtl
{
    partial class SettingDI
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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.gbxDiFilter = new System.Windows.Forms.GroupBox();
            this.btnApplySetting = new System.Windows.Forms.Button();
            this.chkBoxDiFilterEnable = new System.Windows.Forms.CheckBox();
            this.labUnit = new System.Windows.Forms.Label();
            this.txtCntMin = new System.Windows.Forms.TextBox();
            this.labelCntMin = new System.Windows.Forms.Label();
            this.gbxDiFilter.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbxDiFilter
            // 
            this.gbxDiFilter.BackColor = System.Drawing.Color.SkyBlue;
            this.gbxDiFilter.Controls.Add(this.btnApplySetting);
            this.gbxDiFilter.Controls.Add(this.chkBoxDiFilterEnable);
            this.gbxDiFilter.Controls.Add(this.labUnit);
            this.gbxDiFilter.Controls.Add(this.txtCntMin);
            this.gbxDiFilter.Controls.Add(this.labelCntMin);
            this.gbxDiFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbxDiFilter.Location = new System.Drawing.Point(0, 0);
            this.gbxDiFilter.Name = "gbxDiFilter";
            this.gbxDiFilter.Size = new System.Drawing.Size(440, 80);
            this.gbxDiFilter.TabIndex = 0;
            this.gbxDiFilter.TabStop = false;
            this.gbxDiFilter.Text = "DI Filter";
            // 
            // btnApplySetting
            // 
            this.btnApplySetting.BackColor = System.Drawing.SystemColors.Control;
            this.btnApplySetting.Location = new System.Drawing.Point(348, 44);
            this.btnApplySetting.Name = "btnApplySetting";
            this.btnApplySetting.Size = new System.Drawing.Size(81, 27);
            this.btnApplySetting.TabIndex = 15;
            this.btnApplySetting.Text = "Apply";
            this.btnApplySetting.UseVisualStyleBackColor = false;
            this.btnApplySetting.Click += new System.EventHandler(this.btnApplySetting_Click);
            // 
            // chkBoxDiFilterEnable
            // 
            this.chkBoxDiFilterEnable.AutoSize = true;
            this.chkBoxDiFilterEnable.Checked = true;
            this.chkBoxDiFilterEnable.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkBoxDiFilterEnable.Enabled = false;
            this.chkBoxDiFilterEnable.Location = new System.Drawing.Point(8, 20);
            this.chkBoxDiFilterEnable.Name = "chkBoxDiFilterEnable";
            this.chkBoxDiFilterEnable.Size = new System.Drawing.Size(96, 18);
            this.chkBoxDiFilterEnable.TabIndex = 14;
            this.chkBoxDiFilterEnable.Text = "DI Filter Enable";
            this.chkBoxDiFilterEnable.UseVisualStyleBackColor = true;
            this.chkBoxDiFilterEnable.CheckedChanged += new System.EventHandler(this.chkBoxDiFilterEnable_CheckedChanged);
            // 
            // labUnit
            // 
            this.labUnit.Location = new System.Drawing.Point(286, 43);
            this.labUnit.Name = "labUnit";
            this.labUnit.Size = new System.Drawing.Size(56, 28);
            this.labUnit.TabIndex = 10;
            this.labUnit.Text = "0.1 ms";
            this.labUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtCntMin
            // 
            this.txtCntMin.Location = new System.Drawing.Point(216, 47);
            this.txtCntMin.MaxLength = 10;
            this.txtCntMin.Name = "txtCntMin";
            this.txtCntMin.Size = new System.Drawing.Size(62, 20);
            this.txtCntMin.TabIndex = 11;
            this.txtCntMin.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtInt_KeyPress);
            // 
            // labelCntMin
            // 
            this.labelCntMin.Location = new System.Drawing.Point(6, 43);
            this.labelCntMin.Name = "labelCntMin";
            this.labelCntMin.Size = new System.Drawing.Size(204, 28);
            this.labelCntMin.TabIndex = 12;
            this.labelCntMin.Text = "Minimum low signal width (5~400)";
            this.labelCntMin.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // SettingDI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gbxDiFilter);
            this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "SettingDI";
            this.Size = new System.Drawing.Size(440, 80);
            this.gbxDiFilter.ResumeLayout(false);
            this.gbxDiFilter.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gbxDiFilter;
        private System.Windows.Forms.Label labUnit;
        private System.Windows.Forms.TextBox txtCntMin;
        private System.Windows.Forms.Label labelCntMin;
        private System.Windows.Forms.CheckBox chkBoxDiFilterEnable;
        private System.Windows.Forms.Button btnApplySetting;
    }
}
