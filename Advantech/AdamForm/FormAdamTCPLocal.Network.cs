// The piece of FormAdamTCPLocal that the main window calls and the tree lacks: ReInitialize, the
// tabs' refresh, the network tab (ApplyNetwork, DisableButtonsOnNetworkTab) and the firmware size
// limits the download checks use.
using System;
using System.Collections;
using System.Windows.Forms;
using Advantech.Adam;

namespace Advantech.AdamForm
{
    public partial class FormAdamTCPLocal
    {
        // Firmware file sizes in bytes. The ADAM-6000/TCP image's own layout (Upgrade6000TCPFirmware
        // patches the web page at 94208 and the applet at 96256, and their copies 129024 bytes on,
        // the name and checksum in its last 8 bytes) gives a web page of at most 2044 bytes (up to
        // the applet's length), an applet up to the copy's start and 256 KB in all. The tree gives
        // no others: the new style, EVA and wireless sizes are this library's choice.
        private const int m_Adam6000TCPSize = 262144;
        private const int m_Adam6000TCPHtmlLimit = 2044;
        private const int m_Adam6000TCPJarLimit = 32764;
        private const int m_Adam6000TCPSize_NewStyle = 524288;
        private const int m_Adam6000EVASize = 1048576;
        private const int m_Adam6000WireMinSize = 65536;
        private const int m_Adam6000WireMaxSize = 1048576;
        // a W variant's page goes to the module whole: room for the page Edit Html writes (about 4 KB)
        private const int m_Adam6000WireHtmlLimit = 8192;
        private const int m_Adam6000WireJarLimit = m_Adam6000TCPJarLimit;

        /// <summary>Raised with the module's MAC when the module took a new network setting (the main window searches again).</summary>
        public delegate void EventHandler_NetworkSettingChanged(byte[] byMac);
        public event EventHandler_NetworkSettingChanged NetworkSettingChanged;

        /// <summary>
        /// Takes the main window's status bar, tree, module list (adamList[i_iIndex] is this
        /// module's AdamInformation), socket and timeouts, and shows the selected tab.
        /// </summary>
        public void ReInitialize(ref StatusStrip statusBarMain, ref TreeView tree, int i_iIndex, ref ArrayList i_adamList, ref AdamSocket i_adamUDP, int[] i_iTimeout)
        {
            m_statusBarMain = statusBarMain;
            tcpTree = tree;
            m_iIndex = i_iIndex;
            adamList = i_adamList;
            adamUDP = i_adamUDP;
            m_iTimeout = i_iTimeout;
            m_bIsLocalLanModule = true;
            m_SecPwdPass = false;
            m_bIsRefreshStreamEvent = false;
            // the generic network settings (a 6017's P2P upper half value among them) from firmware 4.05 on,
            // the version the upper half value's Apply names
            m_bSupportGenericNetwork = UtClass.ChkFwSup(ref adamUDP, 4.05f) == 1;
            // the Modbus address page reads and sets an ADAM-5000/TCP's slot map (DeviceID 0x50)
            if (((AdamInformation)adamList[m_iIndex]).DeviceID[0] != 0x50)
                tabControlInfo.TabPages.Remove(tabPageModbusAddr);
            tabControlMain.SelectedIndexChanged -= tabControlMain_SelectedIndexChanged;
            tabControlMain.SelectedIndexChanged += tabControlMain_SelectedIndexChanged;
            RefreshSelectedTab();
        }

        /// <summary>The socket to the module (for the pages built on this one).</summary>
        protected AdamSocket Module
        {
            get { return adamUDP; }
        }

        /// <summary>A module not on this computer's networks: its network setting is shown, not changed.</summary>
        public void DisableButtonsOnNetworkTab()
        {
            m_bIsLocalLanModule = false;
            btnApplyNetwork.Enabled = false;
            btnHostIdleTurnOn.Enabled = false;
            btnApplyDatastreamPort.Enabled = false;
            btnApplyP2pGclPort.Enabled = false;
            btnApplyNetworkDiag.Enabled = false;
            btnApplyUpperHalfValue.Enabled = false;
        }

        private void tabControlMain_SelectedIndexChanged(object sender, EventArgs e)
        {
            RefreshSelectedTab();
        }

        private void RefreshSelectedTab()
        {
            TabPage page = tabControlMain.SelectedTab;
            if (page == tabPageNetwork)
            {
                m_statusBarMain.Items[2].Text = string.Empty;
                RefreshNetwork();
                RefreshDatastreamPort();
                RefreshP2pGclPort();
                RefreshNetworkDiag();
                RefreshUpperHalfValue();
            }
            else if (page == tabPageFirmware)
                RefreshFirmware();
            else if (page == tabPageRS485)
                RefreshRS485WDT();
            else if (page == tabPageStream)
                RefreshStreamEvent();
            else if (page == tabPageP2P)
                RefreshP2PInfo();
            else if (page == tabPagePassword)
                RefreshChangePassword();
            else if (page == tabPageSecurity)
                RefreshSecurity();
            // the firmware tab shows the version, the information tab's Modbus address page checks it
            if (page == tabPageFirmware || page == tabPageInfo)
            {
                string szVersion;
                if (adamUDP.Configuration().GetFirmwareVer(out szVersion))
                    txtVersion.Text = szVersion;
                else
                    m_statusBarMain.Items[2].Text += "GetFirmwareVer() failed;";
            }
        }

        /// <summary>The module's address, subnet, gateway and host idle time, as its search reply gave them.</summary>
        private void RefreshNetwork()
        {
            AdamInformation adamObject = (AdamInformation)adamList[m_iIndex];
            txtIPAddress.Text = string.Join(".", Array.ConvertAll(adamObject.IP, b => b.ToString()));
            txtSubnetAddress.Text = string.Join(".", Array.ConvertAll(adamObject.Subnet, b => b.ToString()));
            txtDefaultGateway.Text = string.Join(".", Array.ConvertAll(adamObject.Gateway, b => b.ToString()));
            txtHostIdle.ReadOnly = !adamObject.HostIdle;
            txtHostIdle.Text = adamObject.HostIdle ? adamObject.HostIdleTime.ToString() : "";
        }

        private void btnApplyNetwork_Click(object sender, EventArgs e)
        {
            ApplyNetwork(txtIPAddress.Text, txtSubnetAddress.Text, txtDefaultGateway.Text, txtHostIdle.Text, txtHostIdle.ReadOnly);
        }

        /// <summary>
        /// Sets the module's address, subnet, gateway and host idle time and restarts it
        /// (FormAdamTCPOther.ApplyNetwork); a new address reconnects the socket to it.
        /// </summary>
        private bool ApplyNetwork(string strIP, string strSubnet, string strGateway, string strHostIdle, bool bHostIdleReadOnly)
        {
            AdamInformation adamObject = (AdamInformation)adamList[m_iIndex];
            if (!FormAdamTCPOther.ApplyNetwork(adamObject, strIP, strSubnet, strGateway, strHostIdle, bHostIdleReadOnly, m_iTimeout[2]))
                return false;
            if (strIP != adamUDP.GetIP())
            {
                AdamType adamType = adamUDP.AdamSeriesType;
                adamUDP.Disconnect();
                adamUDP.Connect(adamType, strIP, System.Net.Sockets.ProtocolType.Udp);
            }
            if (NetworkSettingChanged != null)
                NetworkSettingChanged((byte[])adamObject.Mac.Clone());
            return true;
        }
    }
}
