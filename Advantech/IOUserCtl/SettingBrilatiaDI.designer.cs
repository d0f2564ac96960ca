namespace Advantech.IOUserCtl
{
    partial class SettingBrilatiaDI
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Panel panelSetting;
        private System.Windows.Forms.GroupBox gbxDiPortStatus;
        private System.Windows.Forms.GroupBox gbxDiChannelStatus;

        #region Component Designer generated code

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

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelSetting = new System.Windows.Forms.Panel();
            this.gbxDiChannelStatus = new System.Windows.Forms.GroupBox();
            this.gbxDiPortStatus = new System.Windows.Forms.GroupBox();
            this.panelSetting.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelSetting
            // 
            this.panelSetting.BackColor = System.Drawing.Color.SkyBlue;
            this.panelSetting.Controls.Add(this.gbxDiChannelStatus);
            this.panelSetting.Controls.Add(this.gbxDiPortStatus);
            this.panelSetting.Location = new System.Drawing.Point(0, 0);
            this.panelSetting.Name = "panelSetting";
            this.panelSetting.Size = new System.Drawing.Size(638, 262);
            this.panelSetting.TabIndex = 0;
            // 
            // gbxDiChannelStatus
            // 
            this.gbxDiChannelStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbxDiChannelStatus.Location = new System.Drawing.Point(0, 84);
            this.gbxDiChannelStatus.Name = "gbxDiChannelStatus";
            this.gbxDiChannelStatus.Size = new System.Drawing.Size(638, 178);
            this.gbxDiChannelStatus.TabIndex = 4;
            this.gbxDiChannelStatus.TabStop = false;
            this.gbxDiChannelStatus.Text = "DI Status by Channel";
            // 
            // gbxDiPortStatus
            // 
            this.gbxDiPortStatus.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbxDiPortStatus.Location = new System.Drawing.Point(0, 0);
            this.gbxDiPortStatus.Name = "gbxDiPortStatus";
            this.gbxDiPortStatus.Size = new System.Drawing.Size(638, 84);
            this.gbxDiPortStatus.TabIndex = 3;
            this.gbxDiPortStatus.TabStop = false;
            this.gbxDiPortStatus.Text = "DI Status by Port (Hex):";
            // 
            // SettingBrilatiaDI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelSetting);
            this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "SettingBrilatiaDI";
            this.Size = new System.Drawing.Size(638, 193);
            this.panelSetting.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
