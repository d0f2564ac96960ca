using System.Collections;
using System.Collections.Generic;

namespace Advantech.AdamForm.AdamRestfulLib
{
    /// <summary>
    /// Signs in on the user account tab (the module's seed, then the account), presents the
    /// signed-in user and the module's account list, creates and deletes accounts, and signs out
    /// when the view asks to, telling the page to switch the module to its logout state.
    /// </summary>
    class TabUserAccountPres
    {
        TabUserAccountView m_view;
        System.Windows.Forms.StatusStrip m_statusBarMain;
        private int m_iIndex;
        private ArrayList adamList = null;
        private AdamRestfulClient m_adamRestfulClient;

        public delegate void EventHandler_SwitchToLogoutState(int index);
        public event EventHandler_SwitchToLogoutState SubPageSwitchToLogoutState;

        public TabUserAccountPres(TabUserAccountView tabUserAccountView, ref System.Windows.Forms.StatusStrip statusStripMain, int i_iIndex, ref ArrayList adamList, ref AdamRestfulClient adamRestfulClient)
        {
            m_view = tabUserAccountView;
            m_statusBarMain = statusStripMain;
            m_iIndex = i_iIndex;
            this.adamList = adamList;
            m_adamRestfulClient = adamRestfulClient;

            m_view.Login += new System.EventHandler(View_Login);
            m_view.Logout += new System.EventHandler(View_Logout);
            m_view.CreateAccount += new System.EventHandler(View_CreateAccount);
            m_view.DeleteAccount += new System.EventHandler(View_DeleteAccount);
        }

        private void View_Login(object sender, System.EventArgs e)
        {
            int status = -1;
            if (m_adamRestfulClient.UserAccount.GetLoginSeedData(out string seedData) &&
                m_adamRestfulClient.UserAccount.Login(seedData, m_view.UserName, m_view.Password, out status))
            {
                m_view.Password = string.Empty;
                RefreshUserAccount();
            }
            else
            {
                // the module's refusal as its status tells it, or no answer at all
                m_view.ShowMessage(true, status < 0 ? "Failed to connect to the module." : ((AuthStatus)status).GetDescription());
            }
        }

        private void View_CreateAccount(object sender, System.EventArgs e)
        {
            if (m_adamRestfulClient.UserAccount.CreateAccount(m_view.AccountLevel, m_view.AccountName, m_view.AccountPassword, m_view.AccountConfirmPassword))
                m_view.ShowMessage(false, AuthStatus.AUTH_CREATED_SUCCESS.GetDescription());
            else
                m_view.ShowMessage(true, "Failed to create the account.");
            RefreshUserAccount();
        }

        private void View_DeleteAccount(object sender, System.EventArgs e)
        {
            if (m_adamRestfulClient.UserAccount.DeleteAccount(m_view.AccountName, m_view.AccountPassword))
                m_view.ShowMessage(false, AuthStatus.AUTH_DELETE_SUCCESS.GetDescription());
            else
                m_view.ShowMessage(true, "Failed to delete the account.");
            RefreshUserAccount();
        }

        private void View_Logout(object sender, System.EventArgs e)
        {
            // The result is not checked: Logout clears the local session either way.
            m_adamRestfulClient.UserAccount.Logout(out _);
            if (SubPageSwitchToLogoutState != null)
                SubPageSwitchToLogoutState(m_iIndex);
        }

        public void RefreshUserAccount()
        {
            m_statusBarMain.Items[2].Text = string.Empty;

            m_view.SignedIn = m_adamRestfulClient.IsLogin;
            m_view.ClearAccountList();
            // signed out: the tab asks for the account to sign in with
            if (!m_adamRestfulClient.IsLogin)
                return;
            m_view.UserName = m_adamRestfulClient.UserName;
            m_view.LevelType = m_adamRestfulClient.LevelType.ToString();
            if (m_adamRestfulClient.UserAccount.GetAccountList(out List<AccountLevel> levels))
            {
                foreach (AccountLevel level in levels)
                {
                    foreach (AccountInfo account in level.Accounts)
                        m_view.AddAccountToList(account.Username, level.Level, account.ExpiryDate);
                }
            }
            else
            {
                m_statusBarMain.Items[2].Text += "GetAccountList() failed;";
            }
        }
    }
}
