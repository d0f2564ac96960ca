#region using

using System.Windows.Forms;

#endregion

namespace Advantech.AdamForm.AdamRestfulLib
{
    /// <summary>
    /// The certificate management tab of the secure-mode page. The page says which certificate
    /// functions the module supports (self-signed, local, local added to the trust list, CA);
    /// RefreshCertManagement shows the supported ones for the module at the client's address.
    /// NeedAuth and IgnoreRestart are kept for the certificate requests; CertificateService holds
    /// only the module's address so far.
    /// </summary>
    public partial class SettingCertificate : System.Windows.Forms.UserControl
    {
        private AdamRestfulClient m_adamRestfulClient;
        private string m_szTitle;
        private StatusStrip m_statusBarMain;

        public bool CerManageNeedAuth { get; set; }
        public bool CerManageIgnoreRestart { get; set; }
        public bool CerManageSelfSignSupported { get; set; }
        public bool CerManageLocalCertSupported { get; set; }
        public bool CerManageLocalCertAddToTrustListSupported { get; set; }
        public bool CerManageCaCertSupported { get; set; }

        public SettingCertificate(AdamRestfulClient i_adamRestfulClient, string i_szTitle, StatusStrip i_statusBarMain)
        {
            InitializeComponent();
            m_adamRestfulClient = i_adamRestfulClient;
            m_szTitle = i_szTitle;
            m_statusBarMain = i_statusBarMain;
        }

        public void RefreshCertManagement()
        {
            gbxCertificate.Text = string.IsNullOrEmpty(m_szTitle) ? "Certificate Management" : m_szTitle;
            txtHost.Text = m_adamRestfulClient.HostIpAddress;
            chbxSelfSign.Checked = CerManageSelfSignSupported;
            chbxLocalCert.Checked = CerManageLocalCertSupported;
            chbxLocalCertTrust.Checked = CerManageLocalCertAddToTrustListSupported;
            chbxCaCert.Checked = CerManageCaCertSupported;
        }
    }
}
