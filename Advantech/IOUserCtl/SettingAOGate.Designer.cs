namespace Advantech.IOUserCtl
{
    partial class SettingAOGate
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
            this.panelSetting = new System.Windows.Forms.Panel();
            this.gbxSelItems = new System.Windows.Forms.GroupBox();
            this.cbxModeSetting = new System.Windows.Forms.ComboBox();
            this.btnApplySetting = new System.Windows.Forms.Button();
            this.chbxApplyAll = new System.Windows.Forms.CheckBox();
            this.labDIMode = new System.Windows.Forms.Label();
            this.panelSetting.SuspendLayout();
            this.gbxSelItems.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelSetting
            // 
            this.panelSetting.BackColor = System.Drawing.Color.SkyBlue;
            this.panelSetting.Controls.Add(this.gbxSelItems);
            this.panelSetting.Location = new System.Drawing.Point(3, 3);
            this.panelSetting.Name = "panelSetting";
            this.panelSetting.Size = new System.Drawing.Size(344, 104);
            this.panelSetting.TabIndex = 0;
            // 
            // gbxSelItems
            // 
            this.gbxSelItems.Controls.Add(this.cbxModeSetting);
            this.gbxSelItems.Controls.Add(this.btnApplySetting);
            this.gbxSelItems.Controls.Add(this.chbxApplyAll);
            this.gbxSelItems.Controls.Add(this.labDIMode);
            this.gbxSelItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbxSelItems.Location = new System.Drawing.Point(0, 0);
            this.gbxSelItems.Name = "gbxSelItems";
            this.gbxSelItems.Size = new System.Drawing.Size(344, 104);
            this.gbxSelItems.TabIndex = 0;
            this.gbxSelItems.TabStop = false;
            this.gbxSelItems.Text = "Selected Items";
            // 
            // cbxModeSetting
            // 
            this.cbxModeSetting.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxModeSetting.FormattingEnabled = true;
            this.cbxModeSetting.Location = new System.Drawing.Point(77, 50);
            this.cbxModeSetting.Name = "cbxModeSetting";
            this.cbxModeSetting.Size = new System.Drawing.Size(168, 22);
            this.cbxModeSetting.TabIndex = 6;
            // 
            // btnApplySetting
            // 
            this.btnApplySetting.BackColor = System.Drawing.SystemColors.Control;
            this.btnApplySetting.Location = new System.Drawing.Point(251, 48);
            this.btnApplySetting.Name = "btnApplySetting";
            this.btnApplySetting.Size = new System.Drawing.Size(75, 27);
            this.btnApplySetting.TabIndex = 5;
            this.btnApplySetting.Text = "Apply";
            this.btnApplySetting.UseVisualStyleBackColor = false;
            this.btnApplySetting.Click += new System.EventHandler(this.btnApplySetting_Click);
            // 
            // chbxApplyAll
            // 
            this.chbxApplyAll.AutoSize = true;
            this.chbxApplyAll.Location = new System.Drawing.Point(8, 24);
            this.chbxApplyAll.Name = "chbxApplyAll";
            this.chbxApplyAll.Size = new System.Drawing.Size(128, 18);
            this.chbxApplyAll.TabIndex = 4;
            this.chbxApplyAll.Text = "Apply to All Channels";
            this.chbxApplyAll.UseVisualStyleBackColor = true;
            // 
            // labDIMode
            // 
            this.labDIMode.AutoSize = true;
            this.labDIMode.Location = new System.Drawing.Point(6, 54);
            this.labDIMode.Name = "labDIMode";
            this.labDIMode.Size = new System.Drawing.Size(48, 14);
            this.labDIMode.TabIndex = 0;
            this.labDIMode.Text = "DI Mode:";
            // 
            // SettingAOGate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelSetting);
            this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "SettingAOGate";
            this.Size = new System.Drawing.Size(352, 112);
            this.panelSetting.ResumeLayout(false);
            this.gbxSelItems.ResumeLayout(false);
            this.gbxSelItems.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panelSetting;
        private System.Windows.Forms.GroupBox gbxSelItems;
        private System.Windows.Forms.Label labDIMode;
        private System.Windows.Forms.Button btnApplySetting;
        private System.Windows.Forms.CheckBox chbxApplyAll;
        private System.Windows.Forms.ComboBox cbxModeSetting;
    }
}
