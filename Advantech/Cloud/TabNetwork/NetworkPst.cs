using Advantech.AdamMqttClientHelper;
using Newtonsoft.Json;

namespace Advantech.Cloud.TabNetwork
{
    /// <summary>
    /// Raised with the device's MAC id after the device accepted new network settings.
    /// </summary>
    public delegate void EventHandler_TabNetwork_NetworkSettingChanged(string macId);

    /// <summary>
    /// Presenter of the Network tab: the page is filled from the device's cfg/NetworkSetting
    /// message, and Apply sends ctl/NetworkSetting (address fields only in static mode).
    /// </summary>
    internal class NetworkPst
    {
        private static string CfgIdPrefix = "Network";
        private INetworkView m_networkView;
        private MqttDeviceInfo m_deviceInfo;
        private int m_cfgId;

        public event EventHandler_PublishMsg PublishMsg;
        public event EventHandler_TabNetwork_NetworkSettingChanged NetworkSettingChanged;

        public NetworkPst(INetworkView networkView, MqttDeviceInfo deviceInfo)
        {
            m_deviceInfo = deviceInfo;
            m_networkView = networkView;
            m_cfgId = 0;

            m_networkView.MacAddr = deviceInfo.MacId;
            m_networkView.IpAddr = deviceInfo.IpAddress;
            m_networkView.Apply += View_OnApply;
        }

        private bool View_OnApply()
        {
            string cfgId = string.Format("{0}{1}", CfgIdPrefix, m_cfgId);
            m_cfgId++;
            string message;
            if (m_networkView.IpMode == (int)NetworkMode.DhcpMode)
            {
                message = JsonConvert.SerializeObject(new JsonNetworkSettingCtlDhcp
                {
                    cfg_id = cfgId,
                    ipMd = m_networkView.IpMode,
                    hostIdle = m_networkView.HostIdle
                });
            }
            else
            {
                message = JsonConvert.SerializeObject(new JsonNetworkSettingCtlStatic
                {
                    cfg_id = cfgId,
                    ipMd = m_networkView.IpMode,
                    ipaddr = m_networkView.IpAddr,
                    subnet = m_networkView.SubnetAddr,
                    gateway = m_networkView.DefaultGateway,
                    hostIdle = m_networkView.HostIdle
                });
            }

            if (PublishMsg != null)
            {
                byte[] ackPayload;
                string topic = "Advantech/" + m_deviceInfo.MacId + "/ctl/NetworkSetting";
                if (PublishMsg(topic, message, cfgId, out ackPayload))
                {
                    CloudAckHelper ackMsg = new CloudAckHelper(ackPayload);
                    string errorMsg;
                    ackMsg.GetErrorMessage(out errorMsg);
                    if (errorMsg != CloudAckHelper.NoError)
                    {
                        m_networkView.ShowMessage(true, errorMsg);
                        return false;
                    }
                    m_networkView.ShowMessage(false, "Network settings applied successfully.");
                    if (NetworkSettingChanged != null)
                    {
                        NetworkSettingChanged(m_deviceInfo.MacId);
                    }
                    return true;
                }
            }
            m_networkView.ShowMessage(true, "Failed to apply network settings.");
            return false;
        }

        public void RefreshPage(string macId, JsonNetworkSettingCfg setting)
        {
            // Messages for other devices are ignored.
            if (macId != m_deviceInfo.MacId || setting == null)
            {
                return;
            }
            m_networkView.IpMode = setting.ipMd;
            m_networkView.IpAddr = setting.ipaddr;
            m_networkView.SubnetAddr = setting.subnet;
            m_networkView.DefaultGateway = setting.gateway;
            m_networkView.HostIdle = setting.hostIdle;
        }
    }
}
