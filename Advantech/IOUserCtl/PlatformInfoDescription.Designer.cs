namespace Advantech.IOUserCtl
{
    partial class PlatformInfoDescription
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
            this.tabControlMain = new System.Windows.Forms.TabControl();
            this.tpDescription = new System.Windows.Forms.TabPage();
            this.listViewDescription = new System.Windows.Forms.ListView();
            this.tpSupportModules = new System.Windows.Forms.TabPage();
            this.listViewSupportModules = new System.Windows.Forms.ListView();
            this.tabControlMain.SuspendLayout();
            this.tpDescription.SuspendLayout();
            this.tpSupportModules.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControlMain
            // 
            this.tabControlMain.Controls.Add(this.tpDescription);
            this.tabControlMain.Controls.Add(this.tpSupportModules);
            this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlMain.Location = new System.Drawing.Point(0, 0);
            this.tabControlMain.MaximumSize = new System.Drawing.Size(550, 350);
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.Size = new System.Drawing.Size(550, 350);
            this.tabControlMain.TabIndex = 0;
            this.tabControlMain.SelectedIndexChanged += new System.EventHandler(this.tabControlMain_SelectedIndexChanged);
            // 
            // tpDescription
            // 
            this.tpDescription.Controls.Add(this.listViewDescription);
            this.tpDescription.Location = new System.Drawing.Point(4, 23);
            this.tpDescription.Name = "tpDescription";
            this.tpDescription.Padding = new System.Windows.Forms.Padding(3);
            this.tpDescription.Size = new System.Drawing.Size(542, 323);
            this.tpDescription.TabIndex = 0;
            this.tpDescription.Text = "Description";
            this.tpDescription.UseVisualStyleBackColor = true;
            // 
            // listViewDescription
            // 
            this.listViewDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewDescription.FullRowSelect = true;
            this.listViewDescription.HideSelection = false;
            this.listViewDescription.Location = new System.Drawing.Point(3, 3);
            this.listViewDescription.MaximumSize = new System.Drawing.Size(536, 313);
            this.listViewDescription.Name = "listViewDescription";
            this.listViewDescription.Size = new System.Drawing.Size(536, 313);
            this.listViewDescription.TabIndex = 0;
            this.listViewDescription.UseCompatibleStateImageBehavior = false;
            this.listViewDescription.View = System.Windows.Forms.View.Details;
            // 
            // tpSupportModules
            // 
            this.tpSupportModules.Controls.Add(this.listViewSupportModules);
            this.tpSupportModules.Location = new System.Drawing.Point(4, 23);
            this.tpSupportModules.Name = "tpSupportModules";
            this.tpSupportModules.Size = new System.Drawing.Size(542, 323);
            this.tpSupportModules.TabIndex = 1;
            this.tpSupportModules.Text = "Support Modules";
            this.tpSupportModules.UseVisualStyleBackColor = true;
            // 
            // listViewSupportModules
            // 
            this.listViewSupportModules.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewSupportModules.FullRowSelect = true;
            this.listViewSupportModules.HideSelection = false;
            this.listViewSupportModules.Location = new System.Drawing.Point(0, 0);
            this.listViewSupportModules.Name = "listViewSupportModules";
            this.listViewSupportModules.Size = new System.Drawing.Size(542, 323);
            this.listViewSupportModules.TabIndex = 0;
            this.listViewSupportModules.UseCompatibleStateImageBehavior = false;
            this.listViewSupportModules.View = System.Windows.Forms.View.Details;
            // 
            // PlatformInfoDescription
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControlMain);
            this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "PlatformInfoDescription";
            this.Size = new System.Drawing.Size(550, 350);
            this.tabControlMain.ResumeLayout(false);
            this.tpDescription.ResumeLayout(false);
            this.tpSupportModules.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TabControl tabControlMain;
        private System.Windows.Forms.TabPage tpDescription;
        private System.Windows.Forms.ListView listViewDescription;
        private System.Windows.Forms.TabPage tpSupportModules;
        private System.Windows.Forms.ListView listViewSupportModules;
    }
}
