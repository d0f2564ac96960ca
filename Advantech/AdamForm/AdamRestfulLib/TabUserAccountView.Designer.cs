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
            this.btnLogin = new System.Windows.Forms.Button();
            this.btnLogout = new System.Windows.Forms.Button();
            this.cbxAccountLevel = new System.Windows.Forms.ComboBox();
            this.btnCreate = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // text boxes: the account signed in with, and an account to create or delete
            // 
            this.txtUserName = this.AddInfoRow("User name", "txtUserName", 16);
            this.txtPassword = this.AddInfoRow("Password", "txtPassword", 46);
            this.txtLevel = this.AddInfoRow("Level", "txtLevel", 76);
            this.txtAccount = this.AddInfoRow("Account", "txtAccount", 116);
            this.txtAccountPassword = this.AddInfoRow("Password", "txtAccountPassword", 146);
            this.txtAccountConfirm = this.AddInfoRow("Confirm password", "txtAccountConfirm", 176);
            this.txtPassword.PasswordChar = '*';
            this.txtAccountPassword.PasswordChar = '*';
            this.txtAccountConfirm.PasswordChar = '*';
            this.txtPassword.ReadOnly = this.txtAccount.ReadOnly = this.txtAccountPassword.ReadOnly = this.txtAccountConfirm.ReadOnly = false;
            // 
            // btnLogin
            // 
            this.btnLogin.Location = new System.Drawing.Point(350, 14);
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.Size = new System.Drawing.Size(80, 25);
            this.btnLogin.Text = "Login";
            this.btnLogin.Click += new System.EventHandler(this.btnLogin_Click);
            // 
            // btnLogout
            // 
            this.btnLogout.Location = new System.Drawing.Point(350, 44);
            this.btnLogout.Name = "btnLogout";
            this.btnLogout.Size = new System.Drawing.Size(80, 25);
            this.btnLogout.Text = "Logout";
            this.btnLogout.Click += new System.EventHandler(this.btnLogout_Click);
            // 
            // cbxAccountLevel
            // 
            this.cbxAccountLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxAccountLevel.Items.AddRange(new object[] { "Admin", "User" });
            this.cbxAccountLevel.Location = new System.Drawing.Point(350, 116);
            this.cbxAccountLevel.Name = "cbxAccountLevel";
            this.cbxAccountLevel.SelectedIndex = 1;
            this.cbxAccountLevel.Size = new System.Drawing.Size(80, 21);
            // 
            // btnCreate
            // 
            this.btnCreate.Location = new System.Drawing.Point(350, 144);
            this.btnCreate.Name = "btnCreate";
            this.btnCreate.Size = new System.Drawing.Size(80, 25);
            this.btnCreate.Text = "Create";
            this.btnCreate.Click += new System.EventHandler(this.btnCreate_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(350, 174);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(80, 25);
            this.btnDelete.Text = "Delete";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // listViewAccount
            // 
            this.listViewAccount.Columns.Add("Account", 200);
            this.listViewAccount.Columns.Add("Level", 120);
            this.listViewAccount.Columns.Add("Expiry date", 200);
            this.listViewAccount.FullRowSelect = true;
            this.listViewAccount.Location = new System.Drawing.Point(16, 216);
            this.listViewAccount.MultiSelect = false;
            this.listViewAccount.Name = "listViewAccount";
            this.listViewAccount.Size = new System.Drawing.Size(620, 250);
            this.listViewAccount.View = System.Windows.Forms.View.Details;
            this.listViewAccount.SelectedIndexChanged += new System.EventHandler(this.listViewAccount_SelectedIndexChanged);
            // 
            // TabUserAccountView
            // 
            this.Controls.Add(this.btnLogin);
            this.Controls.Add(this.btnLogout);
            this.Controls.Add(this.cbxAccountLevel);
            this.Controls.Add(this.btnCreate);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.listViewAccount);
            this.Name = "TabUserAccountView";
            this.Size = new System.Drawing.Size(669, 541);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TextBox txtUserName;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.TextBox txtLevel;
        private System.Windows.Forms.TextBox txtAccount;
        private System.Windows.Forms.TextBox txtAccountPassword;
        private System.Windows.Forms.TextBox txtAccountConfirm;
        private System.Windows.Forms.ComboBox cbxAccountLevel;
        private System.Windows.Forms.Button btnLogin;
        private System.Windows.Forms.Button btnCreate;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.ListView listViewAccount;
        private System.Windows.Forms.Button btnLogout;
    }
}
