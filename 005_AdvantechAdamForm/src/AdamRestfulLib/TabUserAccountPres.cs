using System.Collections;
using System.Collections.Generic;

namespace Advantech.AdamForm.AdamRestfulLib
{
    /// <summary>
    /// Presents the signed-in user and the module's account list on the user account tab, and
    /// signs out when the view asks to, telling the page to switch the module to its logout state.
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

            m_view.Logout += new System.EventHandler(View_Logout);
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

            m_view.UserName = m_adamRestfulClient.UserName;
            m_view.LevelType = m_adamRestfulClient.LevelType.ToString();
            m_view.ClearAccountList();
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
