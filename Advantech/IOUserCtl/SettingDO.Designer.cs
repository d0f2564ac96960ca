namespace Advantech.IOUserCtl
{
    partial class SettingDO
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
            this.gbxSelItems = new System.Windows.Forms.GroupBox();
            this.btnFalse = new System.Windows.Forms.Button();
            this.btnTrue = new System.Windows.Forms.Button();
            this.panelSetting = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.gbxSafety = new System.Windows.Forms.GroupBox();
            this.chbxEnableSafety = new System.Windows.Forms.CheckBox();
            this.btnSetSafetyValue = new System.Windows.Forms.Button();
            this.btnApplySafetyFcn = new System.Windows.Forms.Button();
            this.gbxSelItems.SuspendLayout();
            this.panelSetting.SuspendLayout();
            this.panel1.SuspendLayout();
            this.gbxSafety.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbxSelItems
            // 
            this.gbxSelItems.Controls.Add(this.btnFalse);
            this.gbxSelItems.Controls.Add(this.btnTrue);
            this.gbxSelItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbxSelItems.Location = new System.Drawing.Point(0, 0);
            this.gbxSelItems.Name = "gbxSelItems";
            this.gbxSelItems.Size = new System.Drawing.Size(195, 66);
            this.gbxSelItems.TabIndex = 0;
            this.gbxSelItems.TabStop = false;
            this.gbxSelItems.Text = "Selected Items";
            // 
            // btnFalse
            // 
            this.btnFalse.BackColor = System.Drawing.SystemColors.Control;
            this.btnFalse.Location = new System.Drawing.Point(98, 24);
            this.btnFalse.Name = "btnFalse";
            this.btnFalse.Size = new System.Drawing.Size(86, 31);
            this.btnFalse.TabIndex = 0;
            this.btnFalse.Text = "Set False";
            this.btnFalse.UseVisualStyleBackColor = false;
            this.btnFalse.Click += new System.EventHandler(this.btnFalse_Click);
            // 
            // btnTrue
            // 
            this.btnTrue.BackColor = System.Drawing.SystemColors.Control;
            this.btnTrue.Location = new System.Drawing.Point(6, 24);
            this.btnTrue.Name = "btnTrue";
            this.btnTrue.Size = new System.Drawing.Size(86, 31);
            this.btnTrue.TabIndex = 0;
            this.btnTrue.Text = "Set True";
            this.btnTrue.UseVisualStyleBackColor = false;
            this.btnTrue.Click += new System.EventHandler(this.btnTrue_Click);
            // 
            // panelSetting
            // 
            this.panelSetting.BackColor = System.Drawing.Color.SkyBlue;
            this.panelSetting.Controls.Add(this.gbxSelItems);
            this.panelSetting.Location = new System.Drawing.Point(3, 3);
            this.panelSetting.Name = "panelSetting";
            this.panelSetting.Size = new System.Drawing.Size(195, 66);
            this.panelSetting.TabIndex = 1;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.SkyBlue;
            this.panel1.Controls.Add(this.gbxSafety);
            this.panel1.Location = new System.Drawing.Point(204, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(155, 66);
            this.panel1.TabIndex = 5;
            // 
            // gbxSafety
            // 
            this.gbxSafety.Controls.Add(this.chbxEnableSafety);
            this.gbxSafety.Controls.Add(this.btnSetSafetyValue);
            this.gbxSafety.Controls.Add(this.btnApplySafetyFcn);
            this.gbxSafety.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbxSafety.Location = new System.Drawing.Point(0, 0);
            this.gbxSafety.Name = "gbxSafety";
            this.gbxSafety.Size = new System.Drawing.Size(155, 66);
            this.gbxSafety.TabIndex = 0;
            this.gbxSafety.TabStop = false;
            this.gbxSafety.Text = "Safety Function";
            // 
            // chbxEnableSafety
            // 
            this.chbxEnableSafety.AutoSize = true;
            this.chbxEnableSafety.Location = new System.Drawing.Point(6, 28);
            this.chbxEnableSafety.Name = "chbxEnableSafety";
            this.chbxEnableSafety.Size = new System.Drawing.Size(58, 18);
            this.chbxEnableSafety.TabIndex = 1;
            this.chbxEnableSafety.Text = "Enable";
            this.chbxEnableSafety.UseVisualStyleBackColor = true;
            this.chbxEnableSafety.CheckedChanged += new System.EventHandler(this.chbxEnableSafety_CheckedChanged);
            // 
            // btnSetSafetyValue
            // 
            this.btnSetSafetyValue.BackColor = System.Drawing.SystemColors.Control;
            this.btnSetSafetyValue.Enabled = false;
            this.btnSetSafetyValue.Location = new System.Drawing.Point(68, 23);
            this.btnSetSafetyValue.Name = "btnSetSafetyValue";
            this.btnSetSafetyValue.Size = new System.Drawing.Size(81, 31);
            this.btnSetSafetyValue.TabIndex = 0;
            this.btnSetSafetyValue.Text = "Set Value";
            this.btnSetSafetyValue.UseVisualStyleBackColor = false;
            this.btnSetSafetyValue.Click += new System.EventHandler(this.btnSetSafetyValue_Click);
            // 
            // btnApplySafetyFcn
            // 
            this.btnApplySafetyFcn.BackColor = System.Drawing.SystemColors.Control;
            this.btnApplySafetyFcn.Enabled = false;
            this.btnApplySafetyFcn.Location = new System.Drawing.Point(82, 23);
            this.btnApplySafetyFcn.Name = "btnApplySafetyFcn";
            this.btnApplySafetyFcn.Size = new System.Drawing.Size(81, 31);
            this.btnApplySafetyFcn.TabIndex = 0;
            this.btnApplySafetyFcn.Text = "Apply";
            this.btnApplySafetyFcn.UseVisualStyleBackColor = false;
            this.btnApplySafetyFcn.Visible = false;
            // 
            // SettingDO
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panelSetting);
            this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "SettingDO";
            this.Size = new System.Drawing.Size(362, 73);
            this.gbxSelItems.ResumeLayout(false);
            this.panelSetting.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.gbxSafety.ResumeLayout(false);
            this.gbxSafety.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gbxSelItems;
        private System.Windows.Forms.Panel panelSetting;
        private System.Windows.Forms.Button btnFalse;
        private System.Windows.Forms.Button btnTrue;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox gbxSafety;
        private System.Windows.Forms.CheckBox chbxEnableSafety;
        private System.Windows.Forms.Button btnSetSafetyValue;
        private System.Windows.Forms.Button btnApplySafetyFcn;
    }
}
