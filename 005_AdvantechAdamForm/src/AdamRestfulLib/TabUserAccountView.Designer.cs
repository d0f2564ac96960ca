namespace Advantech.AdamForm.AdamRestfulLib
{
    partial class TabUserAccountView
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
            textBox.Size = new System.Drawing.Size(200, 21);
            this.Controls.Add(label);
            this.Controls.Add(textBox);
            return textBox;
        }

        private void InitializeComponent()
        {
            this.listViewAccount = new System.Windows.Forms.ListView();
            this.btnLogout = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // text boxes
            // 
            this.txtUserName = this.AddInfoRow("User name", "txtUserName", 16);
            this.txtLevel = this.AddInfoRow("Level", "txtLevel", 46);
            // 
            // btnLogout
            // 
            this.btnLogout.Location = new System.Drawing.Point(350, 44);
            this.btnLogout.Name = "btnLogout";
            this.btnLogout.Size = new System.Drawing.Size(80, 25);
            this.btnLogout.Text = "Logout";
            this.btnLogout.Click += new System.EventHandler(this.btnLogout_Click);
            // 
            // listViewAccount
            // 
            this.listViewAccount.Columns.Add("Account", 200);
            this.listViewAccount.Columns.Add("Level", 120);
            this.listViewAccount.Columns.Add("Expiry date", 200);
            this.listViewAccount.FullRowSelect = true;
            this.listViewAccount.Location = new System.Drawing.Point(16, 86);
            this.listViewAccount.Name = "listViewAccount";
            this.listViewAccount.Size = new System.Drawing.Size(620, 250);
            this.listViewAccount.View = System.Windows.Forms.View.Details;
            // 
            // TabUserAccountView
            // 
            this.Controls.Add(this.btnLogout);
            this.Controls.Add(this.listViewAccount);
            this.Name = "TabUserAccountView";
            this.Size = new System.Drawing.Size(669, 541);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TextBox txtUserName;
        private System.Windows.Forms.TextBox txtLevel;
        private System.Windows.Forms.ListView listViewAccount;
        private System.Windows.Forms.Button btnLogout;
    }
}
