/*
 * Reads and writes a device's Ethernet settings over the REST client on behalf of a network
 * settings view. RefreshSubPage loads the current settings into the view and records the IP and
 * mode as a baseline. The view's Apply event runs ApplyNetworkSetting, which compares the edited
 * values with that baseline, posts a DHCP or static JSON payload, waits in a modal dialog and logs
 * out. It then raises one of two events: a MAC-based event when the address may have changed, or a
 * logout-state event with the tab index otherwise.
 */
using Advantech.Adam;
using Newtonsoft.Json;
using Advantech.Cloud.MqttPayload;
using System;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;

namespace Advantech.AdamForm.AdamRestfulLib
{
    public class TabNetworkPres
    {
        private ITabNetworkView m_networkView;
        private int m_iIndex;
        private AdamRestfulClient m_adamRestfulClient;
        /// <summary>
        /// These hold the baseline last read from or applied to the device. ApplyNetworkSetting
        /// compares the view against them to decide whether the address changed.
        /// </summary>
        private int m_currentEthernetMode;
        private string m_currentIp;
        private int[] m_iTimeout;

        public delegate void EventHandler_NetworkSettingChanged(byte[] byMac);
        /// <summary>
        /// Raised with the device's 6-byte MAC after a successful apply that changed the IP or
        /// mode.
        /// </summary>
        public event EventHandler_NetworkSettingChanged SubPageNetworkSettingChanged;

        public delegate void EventHandler_SwitchToLogoutState(int index);
        public event EventHandler_SwitchToLogoutState SubPageSwitchToLogoutState;

        public TabNetworkPres(ITabNetworkView tabNetworkView, ref AdamRestfulClient adamRestfulClient, int i_iIndex, int[] i_iTimeout)
        {
            m_networkView = tabNetworkView;
            m_adamRestfulClient = adamRestfulClient;
            m_iIndex = i_iIndex;
            m_iTimeout = i_iTimeout;
            Initialize();
        }

        void Initialize()
        {
            // The view's Apply event is hooked once per presenter, and the bool result reports
            // whether the apply succeeded.
            m_networkView.Apply += ApplyNetworkSetting;
        }

        bool ApplyNetworkSetting()
        {
            string postData;
            string oldIp;
            int oldEthernetMode;
            // The baseline is copied before the success path overwrites it with the new values.
            oldIp = m_currentIp;
            oldEthernetMode = m_currentEthernetMode;
            if (m_networkView.IpMode == (int)EnEthernetMode.Auto)   // DHCP
            {
                // The DHCP payload carries only hostIdle and ipMd. No address, subnet or gateway
                // is sent.
                var jsonObj = new JsonNetworkSettingCtlDhcp { hostIdle = m_networkView.HostIdle, ipMd = m_networkView.IpMode };
                postData = JsonConvert.SerializeObject(jsonObj);
            }
            else // Static IP
            {
                var jsonObj = new JsonNetworkSettingCtlStatic
                {
                    hostIdle = m_networkView.HostIdle,
                    ipaddr = m_networkView.IpAddr,
                    ipMd = m_networkView.IpMode,
                    subnet = m_networkView.SubnetAddr,
                    gateway = m_networkView.DefaultGateway 
                };
                postData = JsonConvert.SerializeObject(jsonObj);
            }

            // DHCP always counts as changed, and so does any mode switch. In static mode with an
            // unchanged mode, only a different IP string counts, so editing just the subnet or
            // gateway leaves this false.
            bool ipChanged = false;
            if (m_networkView.IpMode == (int)EnEthernetMode.Auto ||     // DHCP mode or
                oldEthernetMode != m_networkView.IpMode)                // ehternet mode changed
            {
                ipChanged = true;
            }
            else if (m_networkView.IpMode == (int)EnEthernetMode.Static &&  // If ehternet mode unchanged then check IP
                     oldIp != m_networkView.IpAddr)
            {
                ipChanged = true;
            }

            if (m_adamRestfulClient.NetworkSetting.SetNetworkSettings(postData))
            {
                m_networkView.ShowMessage(false, "Network settings applied successfully.");
                m_currentIp = m_networkView.IpAddr;
                m_currentEthernetMode = m_networkView.IpMode;

                // Wait 8 seconds
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                // The modal dialog blocks the caller until it closes, and it is disposed right
                // after.
                var formWait = new FormWait(8000);
                formWait.ShowDialog();
                formWait.Dispose();
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;

                // The session is logged out on every successful apply, and the logout result is
                // discarded.
                m_adamRestfulClient.UserAccount.Logout(out _);

                if (ipChanged)  // if IP or ethernet mode changed, close the connection and scan the network
                {
                    if (SubPageNetworkSettingChanged != null)
                    {
                        // This can throw FormatException if the MAC string does not contain
                        // exactly 12 hex digits.
                        var macBytes = MacAddressStringToBytes(m_adamRestfulClient.MacAddress);
                        SubPageNetworkSettingChanged(macBytes);
                    }
                }
                else
                {
                    if (SubPageSwitchToLogoutState != null)
                        SubPageSwitchToLogoutState(m_iIndex);
                }
                return true;
            }
            else
            {
                m_networkView.ShowMessage(true, "Failed to apply network settings.");
            }

            // False is returned only when SetNetworkSettings reports failure.
            return false;
        }

        public void RefreshSubPage()
        {
            // call GetNetworkSettings() to refresh this subpage
            // -------------------------------------------------------
            if (m_adamRestfulClient.NetworkSetting.GetNetworkSettings(out var cfg))
            {
                // The chained assignments update both the view and the baseline that
                // ApplyNetworkSetting compares against.
                m_networkView.IpAddr = m_currentIp = cfg.ipaddr;
                m_networkView.SubnetAddr = cfg.subnet;
                m_networkView.DefaultGateway = cfg.gateway;
                m_networkView.MacAddr = m_adamRestfulClient.MacAddress;
                m_networkView.HostIdle = cfg.hostIdle;
                m_networkView.IpMode = m_currentEthernetMode = cfg.ipMd;
            }
            else
            {
                m_networkView.ShowMessage(true, "Failed to retrieve network settings.");
            }
        }

        private static byte[] MacAddressStringToBytes(string macAddress)
        {
            // Separators are dropped by keeping only hex digits, e.g. "AA-BB-CC-01-02-03" becomes
            // "AABBCC010203".
            string hexOnly = new string(macAddress.Where(c => Uri.IsHexDigit(c)).ToArray());
            if (hexOnly.Length != 12)
                throw new System.FormatException("MAC address 格式錯誤");

            byte[] macBytes = new byte[6];
            for (int i = 0; i < 6; i++)
            {
                // Each two-character pair is parsed as base 16, so "AABBCC010203" gives
                // {0xAA,0xBB,0xCC,0x01,0x02,0x03}.
                macBytes[i] = Convert.ToByte(hexOnly.Substring(i * 2, 2), 16);
            }

            return macBytes;
        }
    }
}
