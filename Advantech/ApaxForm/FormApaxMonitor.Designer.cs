namespace Advantech.ApaxForm
{
    partial class FormApaxMonitor
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private uCtl_Apax5570 uCtl_Apax5570;
        private uCtl_Apax5070 uCtl_Apax5070;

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
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormApaxMonitor));
            this.uCtl_Apax5570 = new uCtl_Apax5570();
            this.uCtl_Apax5070 = new uCtl_Apax5070();
            this.SuspendLayout();
            // 
            // uCtl_Apax5570
            // 
            this.uCtl_Apax5570.BackColor = System.Drawing.Color.Transparent;
            this.uCtl_Apax5570.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("uCtl_Apax5570.BackgroundImage")));
            this.uCtl_Apax5570.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.uCtl_Apax5570.Location = new System.Drawing.Point(0, 0);
            this.uCtl_Apax5570.Name = "uCtl_Apax5570";
            this.uCtl_Apax5570.Size = new System.Drawing.Size(141, 378);
            this.uCtl_Apax5570.TabIndex = 0;
            this.uCtl_Apax5570.Visible = false;
            // 
            // uCtl_Apax5070
            // 
            this.uCtl_Apax5070.BackColor = System.Drawing.SystemColors.Control;
            this.uCtl_Apax5070.bNeedReconnect = false;
            this.uCtl_Apax5070.Location = new System.Drawing.Point(0, 0);
            this.uCtl_Apax5070.Name = "uCtl_Apax5070";
            this.uCtl_Apax5070.Size = new System.Drawing.Size(141, 408);
            this.uCtl_Apax5070.TabIndex = 1;
            this.uCtl_Apax5070.Visible = false;
            // 
            // FormApaxMonitor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(342, 435);
            this.Controls.Add(this.uCtl_Apax5570);
            this.Controls.Add(this.uCtl_Apax5070);
            this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimizeBox = false;
            this.Name = "FormApaxMonitor";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "APAX Monitor";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormApaxMonitor_FormClosed);
            this.Load += new System.EventHandler(this.FormApaxMonitor_Load);
            this.ResumeLayout(false);
        }
    }
}
