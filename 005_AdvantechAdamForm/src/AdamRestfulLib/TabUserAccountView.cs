#region using

using System;
using System.Windows.Forms;

#endregion

namespace Advantech.AdamForm.AdamRestfulLib
{
    /// <summary>
    /// The user account tab of the secure-mode page: the signed-in user and level, the module's
    /// accounts (name, level, expiry date) and a Logout button.
    /// </summary>
    public partial class TabUserAccountView : System.Windows.Forms.UserControl
    {
        public event EventHandler Logout;

        public TabUserAccountView()
        {
            InitializeComponent();
        }

        public string UserName
        {
            get { return txtUserName.Text; }
            set { txtUserName.Text = value; }
        }

        public string LevelType
        {
            get { return txtLevel.Text; }
            set { txtLevel.Text = value; }
        }

        public void ClearAccountList()
        {
            listViewAccount.Items.Clear();
        }

        public void AddAccountToList(string i_szUserName, string i_szLevel, string i_szExpiryDate)
        {
            listViewAccount.Items.Add(new ListViewItem(new string[] { i_szUserName, i_szLevel, i_szExpiryDate }));
        }

        private void btnLogout_Click(object sender, EventArgs e)
        {
            if (Logout != null) Logout(this, EventArgs.Empty);
        }
    }
}
