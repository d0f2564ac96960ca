#region using

using System;
using System.Windows.Forms;

#endregion

namespace Advantech.AdamForm.AdamRestfulLib
{
    /// <summary>
    /// The user account tab of the secure-mode page: the account to sign in with (Login) or the
    /// signed-in user and level (Logout), an account to create (name, password twice, level) or
    /// delete (name and its password), and the module's accounts (name, level, expiry date).
    /// </summary>
    public partial class TabUserAccountView : System.Windows.Forms.UserControl
    {
        public event EventHandler Login;
        public event EventHandler Logout;
        public event EventHandler CreateAccount;
        public event EventHandler DeleteAccount;

        public TabUserAccountView()
        {
            InitializeComponent();
        }

        public string UserName
        {
            get { return txtUserName.Text; }
            set { txtUserName.Text = value; }
        }

        public string Password
        {
            get { return txtPassword.Text; }
            set { txtPassword.Text = value; }
        }

        public string LevelType
        {
            get { return txtLevel.Text; }
            set { txtLevel.Text = value; }
        }

        public string AccountName
        {
            get { return txtAccount.Text; }
        }

        public string AccountPassword
        {
            get { return txtAccountPassword.Text; }
        }

        public string AccountConfirmPassword
        {
            get { return txtAccountConfirm.Text; }
        }

        /// <summary>
        /// The level of the account to create: 1 Admin, 2 User (AccountLevelType).
        /// </summary>
        public int AccountLevel
        {
            get { return cbxAccountLevel.SelectedIndex + 1; }
        }

        /// <summary>
        /// Signed in: the user name is shown, Logout and the account buttons work; signed out:
        /// the user name and password are entered and Login works.
        /// </summary>
        public bool SignedIn
        {
            set
            {
                txtUserName.ReadOnly = value;
                txtPassword.Enabled = btnLogin.Enabled = !value;
                btnLogout.Enabled = btnCreate.Enabled = btnDelete.Enabled = value;
            }
        }

        public void ClearAccountList()
        {
            listViewAccount.Items.Clear();
        }

        public void AddAccountToList(string i_szUserName, string i_szLevel, string i_szExpiryDate)
        {
            listViewAccount.Items.Add(new ListViewItem(new string[] { i_szUserName, i_szLevel, i_szExpiryDate }));
        }

        public void ShowMessage(bool isError, string message)
        {
            if (isError)
                MessageBox.Show(message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            else
                MessageBox.Show(message, "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void btnLogin_Click(object sender, EventArgs e)
        {
            if (Login != null) Login(this, EventArgs.Empty);
        }

        private void btnLogout_Click(object sender, EventArgs e)
        {
            if (Logout != null) Logout(this, EventArgs.Empty);
        }

        private void btnCreate_Click(object sender, EventArgs e)
        {
            if (CreateAccount != null) CreateAccount(this, EventArgs.Empty);
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (DeleteAccount != null) DeleteAccount(this, EventArgs.Empty);
        }

        // the account chosen in the list is the one to delete
        private void listViewAccount_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listViewAccount.SelectedItems.Count > 0)
                txtAccount.Text = listViewAccount.SelectedItems[0].Text;
        }
    }
}
