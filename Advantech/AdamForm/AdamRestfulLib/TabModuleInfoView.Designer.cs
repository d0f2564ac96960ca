namespace Advantech.AdamForm.AdamRestfulLib
{
    partial class TabModuleInfoView
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private System.Windows.Forms.TextBox AddInfoRow(string i_szLabel, string i_szName, int i_iY)
        {
            System.Windows.Forms.Label label = new System.Windows.Forms.Label();
            label.AutoSize = true;
            label.Location = new System.Drawing.Point(16, i_iY + 3);
            label.Text = i_szLabel;
            System.Windows.Forms.TextBox textBox = new System.Windows.Forms.TextBox();
            textBox.Location = new System.Drawing.Point(130, i_iY);
            textBox.Name = i_szName;
            textBox.ReadOnly = true;
            textBox.Size = new System.Drawing.Size(300, 21);
            this.Controls.Add(label);
            this.Controls.Add(textBox);
            return textBox;
        }

        private void InitializeComponent()
        {
            this.pbxQrCode = new System.Windows.Forms.PictureBox();
            this.listViewModule = new System.Windows.Forms.ListView();
            ((System.ComponentModel.ISupportInitialize)(this.pbxQrCode)).BeginInit();
            this.SuspendLayout();
            // 
            // text boxes
            // 
            this.txtDeviceName = this.AddInfoRow("Device name", "txtDeviceName", 16);
            this.txtDeviceDesc = this.AddInfoRow("Description", "txtDeviceDesc", 46);
            this.txtFwVer = this.AddInfoRow("Firmware version", "txtFwVer", 76);
            // 
            // pbxQrCode
            // 
            this.pbxQrCode.Location = new System.Drawing.Point(460, 16);
            this.pbxQrCode.Name = "pbxQrCode";
            this.pbxQrCode.Size = new System.Drawing.Size(150, 150);
            this.pbxQrCode.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            // 
            // listViewModule
            // 
            this.listViewModule.Columns.Add("Slot", 50);
            this.listViewModule.Columns.Add("Module", 120);
            this.listViewModule.Columns.Add("Description", 420);
            this.listViewModule.FullRowSelect = true;
            this.listViewModule.Location = new System.Drawing.Point(16, 180);
            this.listViewModule.Name = "listViewModule";
            this.listViewModule.Size = new System.Drawing.Size(620, 200);
            this.listViewModule.View = System.Windows.Forms.View.Details;
            // 
            // TabModuleInfoView
            // 
            this.Controls.Add(this.pbxQrCode);
            this.Controls.Add(this.listViewModule);
            this.Name = "TabModuleInfoView";
            this.Size = new System.Drawing.Size(669, 541);
            ((System.ComponentModel.ISupportInitialize)(this.pbxQrCode)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TextBox txtDeviceName;
        private System.Windows.Forms.TextBox txtDeviceDesc;
        private System.Windows.Forms.TextBox txtFwVer;
        private System.Windows.Forms.PictureBox pbxQrCode;
        private System.Windows.Forms.ListView listViewModule;
    }
}
