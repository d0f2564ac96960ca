namespace Advantech.IOUserCtl
{
    partial class SettingDIGate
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
            this.rbtnGate = new System.Windows.Forms.RadioButton();
            this.rbtnDI = new System.Windows.Forms.RadioButton();
            this.btnApplySetting = new System.Windows.Forms.Button();
            this.panelSetting = new System.Windows.Forms.Panel();
            this.gbxSelItems = new System.Windows.Forms.GroupBox();
            this.chbxApplyAll = new System.Windows.Forms.CheckBox();
            this.chbxRetrigger = new System.Windows.Forms.CheckBox();
            this.labMode = new System.Windows.Forms.Label();
            this.cbxLocalGateMapCh = new System.Windows.Forms.ComboBox();
            this.labMappingCh = new System.Windows.Forms.Label();
            this.labGateType = new System.Windows.Forms.Label();
            this.cbxGateType = new System.Windows.Forms.ComboBox();
            this.panelSetting.SuspendLayout();
            this.gbxSelItems.SuspendLayout();
            this.SuspendLayout();
            // 
            // rbtnGate
            // 
            this.rbtnGate.AutoSize = true;
            this.rbtnGate.Location = new System.Drawing.Point(114, 55);
            this.rbtnGate.Name = "rbtnGate";
            this.rbtnGate.Size = new System.Drawing.Size(48, 18);
            this.rbtnGate.TabIndex = 23;
            this.rbtnGate.Text = "Gate";
            this.rbtnGate.UseVisualStyleBackColor = true;
            // 
            // rbtnDI
            // 
            this.rbtnDI.AutoSize = true;
            this.rbtnDI.Checked = true;
            this.rbtnDI.Location = new System.Drawing.Point(54, 55);
            this.rbtnDI.Name = "rbtnDI";
            this.rbtnDI.Size = new System.Drawing.Size(34, 18);
            this.rbtnDI.TabIndex = 22;
            this.rbtnDI.TabStop = true;
            this.rbtnDI.Text = "DI";
            this.rbtnDI.UseVisualStyleBackColor = true;
            // 
            // btnApplySetting
            // 
            this.btnApplySetting.BackColor = System.Drawing.SystemColors.Control;
            this.btnApplySetting.Location = new System.Drawing.Point(260, 110);
            this.btnApplySetting.Name = "btnApplySetting";
            this.btnApplySetting.Size = new System.Drawing.Size(81, 31);
            this.btnApplySetting.TabIndex = 24;
            this.btnApplySetting.Text = "Apply";
            this.btnApplySetting.UseVisualStyleBackColor = false;
            this.btnApplySetting.Click += new System.EventHandler(this.btnApplySetting_Click);
            // 
            // panelSetting
            // 
            this.panelSetting.BackColor = System.Drawing.Color.SkyBlue;
            this.panelSetting.Controls.Add(this.gbxSelItems);
            this.panelSetting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelSetting.Location = new System.Drawing.Point(0, 0);
            this.panelSetting.Name = "panelSetting";
            this.panelSetting.Size = new System.Drawing.Size(357, 157);
            this.panelSetting.TabIndex = 3;
            // 
            // gbxSelItems
            // 
            this.gbxSelItems.Controls.Add(this.chbxApplyAll);
            this.gbxSelItems.Controls.Add(this.chbxRetrigger);
            this.gbxSelItems.Controls.Add(this.btnApplySetting);
            this.gbxSelItems.Controls.Add(this.labMode);
            this.gbxSelItems.Controls.Add(this.rbtnGate);
            this.gbxSelItems.Controls.Add(this.cbxLocalGateMapCh);
            this.gbxSelItems.Controls.Add(this.rbtnDI);
            this.gbxSelItems.Controls.Add(this.labMappingCh);
            this.gbxSelItems.Controls.Add(this.labGateType);
            this.gbxSelItems.Controls.Add(this.cbxGateType);
            this.gbxSelItems.Location = new System.Drawing.Point(0, 0);
            this.gbxSelItems.Name = "gbxSelItems";
            this.gbxSelItems.Size = new System.Drawing.Size(351, 152);
            this.gbxSelItems.TabIndex = 0;
            this.gbxSelItems.TabStop = false;
            this.gbxSelItems.Text = "Selected Items";
            // 
            // chbxApplyAll
            // 
            this.chbxApplyAll.AutoSize = true;
            this.chbxApplyAll.Location = new System.Drawing.Point(6, 24);
            this.chbxApplyAll.Name = "chbxApplyAll";
            this.chbxApplyAll.Size = new System.Drawing.Size(128, 18);
            this.chbxApplyAll.TabIndex = 26;
            this.chbxApplyAll.Text = "Apply to All Channels";
            this.chbxApplyAll.UseVisualStyleBackColor = true;
            // 
            // chbxRetrigger
            // 
            this.chbxRetrigger.AutoSize = true;
            this.chbxRetrigger.Location = new System.Drawing.Point(174, 117);
            this.chbxRetrigger.Name = "chbxRetrigger";
            this.chbxRetrigger.Size = new System.Drawing.Size(70, 18);
            this.chbxRetrigger.TabIndex = 25;
            this.chbxRetrigger.Text = "Retrigger";
            this.chbxRetrigger.UseVisualStyleBackColor = true;
            // 
            // labMode
            // 
            this.labMode.AutoSize = true;
            this.labMode.Location = new System.Drawing.Point(6, 57);
            this.labMode.Name = "labMode";
            this.labMode.Size = new System.Drawing.Size(36, 14);
            this.labMode.TabIndex = 18;
            this.labMode.Text = "Mode:";
            // 
            // cbxLocalGateMapCh
            // 
            this.cbxLocalGateMapCh.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxLocalGateMapCh.Location = new System.Drawing.Point(101, 114);
            this.cbxLocalGateMapCh.Name = "cbxLocalGateMapCh";
            this.cbxLocalGateMapCh.Size = new System.Drawing.Size(67, 22);
            this.cbxLocalGateMapCh.TabIndex = 19;
            // 
            // labMappingCh
            // 
            this.labMappingCh.AutoSize = true;
            this.labMappingCh.Location = new System.Drawing.Point(6, 118);
            this.labMappingCh.Name = "labMappingCh";
            this.labMappingCh.Size = new System.Drawing.Size(91, 14);
            this.labMappingCh.TabIndex = 21;
            this.labMappingCh.Text = "Mapping channel:";
            // 
            // labGateType
            // 
            this.labGateType.AutoSize = true;
            this.labGateType.Location = new System.Drawing.Point(6, 87);
            this.labGateType.Name = "labGateType";
            this.labGateType.Size = new System.Drawing.Size(92, 14);
            this.labGateType.TabIndex = 21;
            this.labGateType.Text = "Gate Active Type:";
            // 
            // cbxGateType
            // 
            this.cbxGateType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxGateType.Location = new System.Drawing.Point(101, 84);
            this.cbxGateType.Name = "cbxGateType";
            this.cbxGateType.Size = new System.Drawing.Size(147, 22);
            this.cbxGateType.TabIndex = 19;
            // 
            // SettingDIGate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelSetting);
            this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "SettingDIGate";
            this.Size = new System.Drawing.Size(357, 157);
            this.panelSetting.ResumeLayout(false);
            this.gbxSelItems.ResumeLayout(false);
            this.gbxSelItems.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.RadioButton rbtnGate;
        private System.Windows.Forms.RadioButton rbtnDI;
        private System.Windows.Forms.Button btnApplySetting;
        private System.Windows.Forms.Panel panelSetting;
        private System.Windows.Forms.GroupBox gbxSelItems;
        private System.Windows.Forms.Label labGateType;
        private System.Windows.Forms.ComboBox cbxGateType;
        private System.Windows.Forms.Label labMappingCh;
        private System.Windows.Forms.ComboBox cbxLocalGateMapCh;
        private System.Windows.Forms.Label labMode;
        private System.Windows.Forms.CheckBox chbxRetrigger;
        private System.Windows.Forms.CheckBox chbxApplyAll;
    }
}
