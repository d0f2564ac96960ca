/*
 * Hosts a borderless form that gathers the settings pages for one device reached through a shared
 * REST client, each page pairing a view control with a presenter object. The constructor keeps the
 * references its caller passes in, builds each view and presenter pair, adds each view to its tab
 * page and then sets up the certificate page. Only the selected tab is refreshed: once at the end
 * of the constructor and again on every tab change. Logout requests from the user account and
 * network presenters, and network changes from the network presenter, are passed on through this
 * form's own events, so the owner reacts to them.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using Advantech.Common;
using Advantech.Adam;

using Newtonsoft.Json.Linq;

namespace Advantech.AdamForm.AdamRestfulLib
{
    public partial class FormAdamTCPLocalSecure : System.Windows.Forms.Form
    {
        #region Variable
        /// <summary>
        /// The view is created first and handed to the presenter's constructor, which drives it.
        /// </summary>
        TabModuleInfoView m_tabModuleInfo;
        TabModuleInfoPres m_tabModuleInfoPres;

        TabUserAccountPres m_tabUserAccountPres;
        TabUserAccountView m_tabUserAccountView;

        SettingCertificate m_settingCertificate;

        TabNetworkView m_tabNetworkView;
        TabNetworkPres m_tabNetworkPres;

        TabAccessCtrlView m_tabAccessCtrlView;
        TabAccessCtrlPres m_tabAccessCtrlPres;

        TabModbusView m_tabModbusView;
        TabModbusPres m_tabModbusPres;

        System.Windows.Forms.StatusStrip m_statusBarMain;        
        System.Windows.Forms.TreeView m_tree;
        /// <summary>
        /// Passed unchanged to the presenters that take a device index; the Modbus presenter and
        /// the certificate page do not receive it.
        /// </summary>
        int m_iIndex = 0;
        /// <summary>
        /// Shared with the information and user account presenters by ref rather than copied into
        /// them.
        /// </summary>
        System.Collections.ArrayList m_adamList;

        AdamRestfulClient m_adamRestfulClient;

        /// <summary>
        /// The int is whatever index the raising presenter supplies, forwarded untouched.
        /// </summary>
        public delegate void EventHandler_SwitchToLogoutState(int index);
        public event EventHandler_SwitchToLogoutState SwitchToLogoutState;

        public delegate void EventHandler_NetworkSettingChanged(byte[] byMac);
        public event EventHandler_NetworkSettingChanged NetworkSettingChanged;

        /// <summary>
        /// This one array object is handed to the network, access control and Modbus presenters, so
        /// all three read the same timeout values.
        /// </summary>
        int[] m_iTimeout = null;
        #endregion

        #region Constructor
        public FormAdamTCPLocalSecure(ref System.Windows.Forms.StatusStrip statusStripMain, ref System.Windows.Forms.TreeView tree, int i_iIndex, 
            ref System.Collections.ArrayList adamList, ref AdamRestfulClient adamRestfulClient, int[] i_iTimeout)
        {
            // Must run first, because it creates the tab pages that the views are added to below;
            // with the pages still null, Controls.Add would throw NullReferenceException.
            InitializeComponent();

            #region Variable: Initialization
            m_statusBarMain = statusStripMain;            
            m_tree = tree;
            m_iIndex = i_iIndex;
            m_adamList = adamList;
            m_adamRestfulClient = adamRestfulClient;
            m_iTimeout = i_iTimeout;
            #endregion

            #region Initialization
            // add sub page into tabpage: Information
            m_tabModuleInfo = new TabModuleInfoView();
            // Passing these fields by ref gives the presenter the form's own variables rather than
            // copies of their current references.
            m_tabModuleInfoPres = new TabModuleInfoPres(m_tabModuleInfo, ref m_statusBarMain, m_iIndex, ref m_adamList, ref m_adamRestfulClient);
            tabPageModuleInfo.Controls.Add(m_tabModuleInfo);

            // add sub page into tabpage: UserAccount
            m_tabUserAccountView = new TabUserAccountView();
            m_tabUserAccountPres = new TabUserAccountPres(m_tabUserAccountView, ref m_statusBarMain, m_iIndex, ref m_adamList, ref m_adamRestfulClient);
            // Nobody can subscribe to this form's events until the constructor returns, so a
            // logout raised during the first refresh at the end of the constructor finds no
            // handler and is dropped.
            m_tabUserAccountPres.SubPageSwitchToLogoutState += new TabUserAccountPres.EventHandler_SwitchToLogoutState(SubPageSwitchToLogoutState);
            tabPageUserAccount.Controls.Add(m_tabUserAccountView);

            // add sub page into tabpage: Network
            m_tabNetworkView = new TabNetworkView();
            m_tabNetworkPres = new TabNetworkPres(m_tabNetworkView, ref m_adamRestfulClient, m_iIndex, m_iTimeout);
            tabPageNetwork.Controls.Add(m_tabNetworkView);
            m_tabNetworkPres.SubPageSwitchToLogoutState += new TabNetworkPres.EventHandler_SwitchToLogoutState(SubPageSwitchToLogoutState);
            m_tabNetworkPres.SubPageNetworkSettingChanged += new TabNetworkPres.EventHandler_NetworkSettingChanged(SubNetworkSettingChanged);

            // add sub page into tabpage: Access Control            
            m_tabAccessCtrlView = new TabAccessCtrlView();
            m_tabAccessCtrlPres = new TabAccessCtrlPres(m_tabAccessCtrlView, ref m_adamRestfulClient, m_iIndex, m_iTimeout);
            tabPageAccessCtrl.Controls.Add(m_tabAccessCtrlView);

            // add sub page into tabpage: Modbus
            m_tabModbusView = new TabModbusView();
            m_tabModbusPres = new TabModbusPres(m_tabModbusView, ref m_adamRestfulClient, m_iTimeout);
            tabPageModbusAddr.Controls.Add(m_tabModbusView);

            // add sub page into tabpage: Certificate Management
            SetupCertificateManagement();
            #endregion

            // signed out: the page opens at its user account tab, to sign in
            if (!m_adamRestfulClient.IsLogin)
                tabControl1.SelectedTab = tabPageUserAccount;

            // refresh selected tabpage
            RefreshSubPage();            
        }
        #endregion

        #region SetupCertificateManagement
        private void SetupCertificateManagement()
        {
            m_settingCertificate = new SettingCertificate(m_adamRestfulClient, "", m_statusBarMain);
            tabPageCertificate.Controls.Add(m_settingCertificate);
            // Fill makes the certificate control take the whole tab page.
            m_settingCertificate.Dock = System.Windows.Forms.DockStyle.Fill;

            // These flags are set once, before the first refresh; the certificate page reloads
            // only when its tab becomes the selected one.
            m_settingCertificate.CerManageNeedAuth = false;
            m_settingCertificate.CerManageIgnoreRestart = true;

            m_settingCertificate.CerManageSelfSignSupported = true;
            m_settingCertificate.CerManageLocalCertSupported = false;
            m_settingCertificate.CerManageLocalCertAddToTrustListSupported = false;
            m_settingCertificate.CerManageCaCertSupported = true;
        }
        #endregion
        
        #region RefreshSubPage, RefreshCertManagement
        /// <summary>
        /// Runs only the presenter for the selected page. The firmware tab has no branch, so
        /// selecting it refreshes nothing. For example, a signed-out client makes the constructor
        /// select the user account tab, and only RefreshUserAccount runs.
        /// </summary>
        private void RefreshSubPage()
        {
            System.Windows.Forms.TabPage selectedTabPage = tabControl1.SelectedTab;
            if (selectedTabPage == tabPageModuleInfo)
            {
                m_tabModuleInfoPres.RefreshModuleInfo();
            }
            else if (selectedTabPage == tabPageUserAccount)
            {
                m_tabUserAccountPres.RefreshUserAccount();
            }
            else if (selectedTabPage == tabPageCertificate)
            {
                RefreshCertManagement();
            }
            else if (selectedTabPage == tabPageNetwork)
            {
                m_tabNetworkPres.RefreshSubPage();
            }
            else if (selectedTabPage == tabPageAccessCtrl)
            {
                m_tabAccessCtrlPres.RefreshPage();
            }
            else if (selectedTabPage == tabPageModbusAddr)
            {
                m_tabModbusPres.RefreshPage();
            }
        }

        private void RefreshCertManagement()
        {
            // Skips the refresh if SetupCertificateManagement has not yet created the control.
            if (m_settingCertificate != null)
                m_settingCertificate.RefreshCertManagement();
        }
        #endregion

        #region event handler: SubPageSwitchToLogoutState, SubNetworkSettingChanged, TabControl1_SelectedIndexChanged
        public void SubPageSwitchToLogoutState(int index)
        {
            // With no subscriber the event field is null, and invoking it would throw, so the call
            // is skipped.
            if (SwitchToLogoutState != null)
                SwitchToLogoutState(index);
        }
        
        public void SubNetworkSettingChanged(byte[] byMac)
        {
            // The MAC bytes come from the network presenter and are forwarded without change.
            if (NetworkSettingChanged != null)
                NetworkSettingChanged(byMac);
        }

        /// <summary>
        /// Wired in InitializeComponent, so each switch of tab reloads the newly shown page from
        /// the device.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            RefreshSubPage();
        }
        #endregion
    }
}
