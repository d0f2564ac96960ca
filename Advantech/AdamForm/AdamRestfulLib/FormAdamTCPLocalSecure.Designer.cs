using Advantech.Graph;

namespace Advantech.AdamForm.AdamRestfulLib
{
    partial class FormAdamTCPLocalSecure : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPageUserAccount;
        private System.Windows.Forms.TabPage tabPageModuleInfo;
        private System.Windows.Forms.TabPage tabPageCertificate;
        private System.Windows.Forms.TabPage tabPageNetwork;
        private System.Windows.Forms.TabPage tabPageFirmware;
        private System.Windows.Forms.TabPage tabPageAccessCtrl;
        private System.Windows.Forms.TabPage tabPageModbusAddr;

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
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPageModuleInfo = new System.Windows.Forms.TabPage();
            this.tabPageNetwork = new System.Windows.Forms.TabPage();
            this.tabPageFirmware = new System.Windows.Forms.TabPage();
            this.tabPageUserAccount = new System.Windows.Forms.TabPage();
            this.tabPageCertificate = new System.Windows.Forms.TabPage();
            this.tabPageAccessCtrl = new System.Windows.Forms.TabPage();
            this.tabPageModbusAddr = new System.Windows.Forms.TabPage();
            this.tabControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPageModuleInfo);
            this.tabControl1.Controls.Add(this.tabPageNetwork);
            this.tabControl1.Controls.Add(this.tabPageFirmware);
            this.tabControl1.Controls.Add(this.tabPageUserAccount);
            this.tabControl1.Controls.Add(this.tabPageCertificate);
            this.tabControl1.Controls.Add(this.tabPageAccessCtrl);
            this.tabControl1.Controls.Add(this.tabPageModbusAddr);
            this.tabControl1.Location = new System.Drawing.Point(1, 1);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(677, 567);
            this.tabControl1.TabIndex = 0;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPageModuleInfo
            // 
            this.tabPageModuleInfo.Location = new System.Drawing.Point(4, 22);
            this.tabPageModuleInfo.Name = "tabPageModuleInfo";
            this.tabPageModuleInfo.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageModuleInfo.Size = new System.Drawing.Size(669, 541);
            this.tabPageModuleInfo.TabIndex = 1;
            this.tabPageModuleInfo.Text = "Information";
            this.tabPageModuleInfo.UseVisualStyleBackColor = true;
            // 
            // tabPageNetwork
            // 
            this.tabPageNetwork.Location = new System.Drawing.Point(4, 22);
            this.tabPageNetwork.Name = "tabPageNetwork";
            this.tabPageNetwork.Size = new System.Drawing.Size(669, 541);
            this.tabPageNetwork.TabIndex = 3;
            this.tabPageNetwork.Text = "Network";
            this.tabPageNetwork.UseVisualStyleBackColor = true;
            // 
            // tabPageFirmware
            // 
            this.tabPageFirmware.Location = new System.Drawing.Point(4, 22);
            this.tabPageFirmware.Name = "tabPageFirmware";
            this.tabPageFirmware.Size = new System.Drawing.Size(669, 541);
            this.tabPageFirmware.TabIndex = 4;
            this.tabPageFirmware.Text = "Firmware";
            this.tabPageFirmware.UseVisualStyleBackColor = true;
            // 
            // tabPageUserAccount
            // 
            this.tabPageUserAccount.Location = new System.Drawing.Point(4, 22);
            this.tabPageUserAccount.Name = "tabPageUserAccount";
            this.tabPageUserAccount.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageUserAccount.Size = new System.Drawing.Size(669, 541);
            this.tabPageUserAccount.TabIndex = 0;
            this.tabPageUserAccount.Text = "UserAccount";
            this.tabPageUserAccount.UseVisualStyleBackColor = true;
            // 
            // tabPageCertificate
            // 
            this.tabPageCertificate.Location = new System.Drawing.Point(4, 22);
            this.tabPageCertificate.Name = "tabPageCertificate";
            this.tabPageCertificate.Size = new System.Drawing.Size(669, 541);
            this.tabPageCertificate.TabIndex = 2;
            this.tabPageCertificate.Text = "Certificate";
            this.tabPageCertificate.UseVisualStyleBackColor = true;
            // 
            // tabPageAccessCtrl
            // 
            this.tabPageAccessCtrl.Location = new System.Drawing.Point(4, 22);
            this.tabPageAccessCtrl.Name = "tabPageAccessCtrl";
            this.tabPageAccessCtrl.Size = new System.Drawing.Size(669, 541);
            this.tabPageAccessCtrl.TabIndex = 5;
            this.tabPageAccessCtrl.Text = "Access Control";
            this.tabPageAccessCtrl.UseVisualStyleBackColor = true;
            // 
            // tabPageModbusAddr
            // 
            this.tabPageModbusAddr.Location = new System.Drawing.Point(4, 22);
            this.tabPageModbusAddr.Name = "tabPageModbusAddr";
            this.tabPageModbusAddr.Size = new System.Drawing.Size(669, 541);
            this.tabPageModbusAddr.TabIndex = 6;
            this.tabPageModbusAddr.Text = "Modbus Address";
            this.tabPageModbusAddr.UseVisualStyleBackColor = true;
            // 
            // FormAdamTCPLocalSecure
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(691, 573);
            this.Controls.Add(this.tabControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormAdamTCPLocalSecure";
            this.Text = "FormAdamTCPLocalSecure";
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

    }
}
