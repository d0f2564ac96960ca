namespace Advantech.AdamForm.AdamRestfulLib
{
    partial class SettingCertificate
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

        private System.Windows.Forms.CheckBox AddSupportedBox(string i_szText, string i_szName, int i_iY)
        {
            System.Windows.Forms.CheckBox checkBox = new System.Windows.Forms.CheckBox();
            checkBox.AutoCheck = false;
            checkBox.AutoSize = true;
            checkBox.Location = new System.Drawing.Point(16, i_iY);
            checkBox.Name = i_szName;
            checkBox.Text = i_szText;
            this.gbxCertificate.Controls.Add(checkBox);
            return checkBox;
        }

        private void InitializeComponent()
        {
            this.gbxCertificate = new System.Windows.Forms.GroupBox();
            this.labHost = new System.Windows.Forms.Label();
            this.txtHost = new System.Windows.Forms.TextBox();
            this.gbxCertificate.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbxCertificate
            // 
            this.gbxCertificate.Location = new System.Drawing.Point(12, 12);
            this.gbxCertificate.Name = "gbxCertificate";
            this.gbxCertificate.Size = new System.Drawing.Size(420, 200);
            this.gbxCertificate.Text = "Certificate Management";
            this.labHost.AutoSize = true;
            this.labHost.Location = new System.Drawing.Point(16, 27);
            this.labHost.Text = "Module";
            this.txtHost.Location = new System.Drawing.Point(130, 24);
            this.txtHost.Name = "txtHost";
            this.txtHost.ReadOnly = true;
            this.txtHost.Size = new System.Drawing.Size(200, 21);
            this.gbxCertificate.Controls.Add(this.labHost);
            this.gbxCertificate.Controls.Add(this.txtHost);
            this.chbxSelfSign = this.AddSupportedBox("Self-signed certificate", "chbxSelfSign", 60);
            this.chbxLocalCert = this.AddSupportedBox("Local certificate", "chbxLocalCert", 90);
            this.chbxLocalCertTrust = this.AddSupportedBox("Add local certificate to the trust list", "chbxLocalCertTrust", 120);
            this.chbxCaCert = this.AddSupportedBox("CA certificate", "chbxCaCert", 150);
            // 
            // SettingCertificate
            // 
            this.Controls.Add(this.gbxCertificate);
            this.Name = "SettingCertificate";
            this.Size = new System.Drawing.Size(669, 541);
            this.gbxCertificate.ResumeLayout(false);
            this.gbxCertificate.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox gbxCertificate;
        private System.Windows.Forms.Label labHost;
        private System.Windows.Forms.TextBox txtHost;
        private System.Windows.Forms.CheckBox chbxSelfSign;
        private System.Windows.Forms.CheckBox chbxLocalCert;
        private System.Windows.Forms.CheckBox chbxLocalCertTrust;
        private System.Windows.Forms.CheckBox chbxCaCert;
    }
}
