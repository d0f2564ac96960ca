namespace Advantech.IOUserCtl
{
    partial class SettingBrilatiaDO
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.GroupBox gbxSelItems;
        private System.Windows.Forms.Panel panelSetting;
        private System.Windows.Forms.Button btnFalse;
        private System.Windows.Forms.Button btnTrue;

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
            this.gbxSelItems = new System.Windows.Forms.GroupBox();
            this.btnFalse = new System.Windows.Forms.Button();
            this.btnTrue = new System.Windows.Forms.Button();
            this.panelSetting = new System.Windows.Forms.Panel();
            this.gbxSelItems.SuspendLayout();
            this.panelSetting.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbxSelItems
            // 
            this.gbxSelItems.Controls.Add(this.btnFalse);
            this.gbxSelItems.Controls.Add(this.btnTrue);
            this.gbxSelItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbxSelItems.Location = new System.Drawing.Point(0, 0);
            this.gbxSelItems.Name = "gbxSelItems";
            this.gbxSelItems.Size = new System.Drawing.Size(362, 73);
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
            this.panelSetting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelSetting.Location = new System.Drawing.Point(0, 0);
            this.panelSetting.Name = "panelSetting";
            this.panelSetting.Size = new System.Drawing.Size(362, 73);
            this.panelSetting.TabIndex = 1;
            // 
            // SettingBrilatiaDO
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelSetting);
            this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "SettingBrilatiaDO";
            this.Size = new System.Drawing.Size(362, 73);
            this.gbxSelItems.ResumeLayout(false);
            this.panelSetting.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
