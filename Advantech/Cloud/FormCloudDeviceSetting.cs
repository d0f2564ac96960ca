/*
 * Hosts a settings window whose tabs read and write one device's configuration over MQTT. The
 * constructor builds an AdamMqttClient from the device's client config. For each bit set in
 * functionBitMap it attaches a view and presenter to a tab, routes the presenter's PublishMsg to
 * that shared client, and adds the feature's topics to m_topics; tabs whose bit is clear are
 * removed. On Load the client connects and subscribes to m_topics. OnSubscribedTopicArrived routes
 * incoming messages by their last topic segments to handlers that parse the payload and queue a
 * page refresh on the UI thread. FormClosing unsubscribes, detaches and disconnects.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using Advantech.AdamForm;
using Advantech.Cloud.TabNetwork;
using Newtonsoft.Json;
using Mqtt_managedClient;
using Newtonsoft.Json.Linq;
using Advantech.Cloud.TabAccessCtrl;
using Advantech.Cloud.TabModbus;
using Advantech.Cloud.TabFileTransfer;
using System.Text;
using Advantech.Cloud.TabInformation;
using System.Linq;
using Advantech.AdamMqttClientHelper;
using Advantech.EdgeHub.Library;

namespace Advantech.Cloud
{
    public partial class FormCloudDeviceSetting : Form
    {
        /// <summary>
        /// Filled only by the constructor; Load subscribes and FormClosing unsubscribes this same
        /// list, so a topic added after Load would never be subscribed.
        /// </summary>
        private List<string> m_topics = new List<string>();
        private readonly object m_threadSafeLock = new object();
        private static readonly Task CompletedTask = Task.FromResult<int>(0);

        /// <summary>
        /// Bit flags tested against the constructor's functionBitMap. Each value is a distinct
        /// power of two, so they combine: 0x0013 enables Information, Network and Modbus.
        /// </summary>
        public enum MqttCfgFunctionMap
        {
            Information = 0x0001,
            Network = 0x0002,
            Firmware = 0x0004,
            AccessCtrl = 0x0008,
            Modbus = 0x0010,
        }

        public delegate void EventHandler_CloudNetworkSettingChanged();
        /// <summary>
        /// Raised by NetworkSettingChanged only when no EdgeHubLib was supplied.
        /// </summary>
        public event EventHandler_CloudNetworkSettingChanged? CloudNetworkSettingChanged;
        public delegate void EventHandler_EdgeHubRefreshDeviceList(string org, bool expendTree);
        /// <summary>
        /// Raised with the first organisation from GetOrgList and true, before
        /// EdgeHubSelectDeviceNode.
        /// </summary>
        public event EventHandler_EdgeHubRefreshDeviceList? EdgeHubRefreshDeviceList;
        public delegate void EventHandler_EdgeHubSelectDeviceNode(string macId);
        /// <summary>
        /// Raised with the MAC id reported by the network presenter, after the device list refresh.
        /// </summary>
        public event EventHandler_EdgeHubSelectDeviceNode? EdgeHubSelectDeviceNode;
        public delegate void EventHandler_SwithToLogoutState();
        /// <summary>
        /// Raised when the file-transfer view fires CallParentToSwithToLogoutState.
        /// </summary>
        public event EventHandler_SwithToLogoutState? SwithToLogoutState;
        /// <summary>
        /// Created in InitMqttClientConfig during construction and shared by every presenter
        /// through PublishMsg.
        /// </summary>
        private AdamMqttClient m_adamMqttClient;
        private AdamMqttClientHelper.MqttDeviceInfo m_deviceInfo;
        /// <summary>
        /// Views are created up front, but each presenter is created only when its feature bit is
        /// set. Presenter fields may therefore stay null, which the topic handlers check for.
        /// </summary>
        private InformationView m_informationView = new InformationView();
        private InformationPst m_informationPst;
        private NetworkView m_networkView = new NetworkView();
        private NetworkPst m_networkPst;
        private AccessCtrlView m_accessCtrlView = new AccessCtrlView();
        private AccessCtrlPst m_accessCtrlPst;
        private ModbusView m_modbusView = new ModbusView();
        private ModbusPst m_modbusPst;
        /// <summary>
        /// Both file-transfer fields are assigned only when the Firmware bit is set.
        /// </summary>
        private TabFileTransfer.FileTransferView? m_FileTransferView;
        private TabFileTransfer.FileTransferPst? m_FileTransferPst;
        /// <summary>
        /// Whether this is null decides which events NetworkSettingChanged raises.
        /// </summary>
        private EdgeHubLib m_edgeHubLib;

        private enum TabPageIndex
        {
            Information = 0,
            Network = 1,
            Firmware = 2,
            AccessCtrl = 3,
            Modbus = 4,
        }

        public FormCloudDeviceSetting(MqttDeviceInfo deviceInfo, uint functionBitMap, bool isEdgeHub, EdgeHubLib edgeHubLib)
        {
            InitializeComponent();
            m_deviceInfo = deviceInfo;
            m_edgeHubLib = edgeHubLib;
            if (isEdgeHub)
            {
                try
                {
                    // The characters at positions 5-6 and 7-8 of the device name are parsed as two
                    // hex bytes and checked together with the profile's firmware version. Any
                    // exception, such as a name shorter than nine characters or non-hex text, is
                    // swallowed, so the form still opens without the notice.
                    if (!EdgeHubEntry.FormEdgeHubModuleSupportList.IsFwVerSupportAllFeatures(
                            new byte[]
                            {
                                Convert.ToByte(m_deviceInfo.DeviceName.Substring(5, 2), 16),
                                Convert.ToByte(m_deviceInfo.DeviceName.Substring(7, 2), 16),
                            }, m_deviceInfo.Profile.FwVer, out string minVer))
                    {
                        MessageBox.Show($"The firmware version of {m_deviceInfo.DeviceName} supports only limited features. Please update to firmware version {minVer} or higher to enable all features.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                catch (Exception)
                {

                }
                // Edge-hub devices are subscribed to an update profile topic and others to a cfg
                // one. Both end in "profile", so the same handler serves either.
                m_topics.Add($"Advantech/{m_deviceInfo.MacId}/update/sensor/profile");
            }
            else
            {
                m_topics.Add($"Advantech/{m_deviceInfo.MacId}/cfg/sensor/profile");
            }
            // Network topics are subscribed even when the Network tab is removed; OnNetworkChange
            // returns early if m_networkPst is null.
            m_topics.Add($"Advantech/{m_deviceInfo.MacId}/cfg/NetworkSetting");
            m_topics.Add($"Advantech/{m_deviceInfo.MacId}/ack/ctl/NetworkSetting");

            // InitMqttClientConfig returns true unconditionally, so the tab setup below always
            // runs and m_adamMqttClient is set before the Firmware branch reads HostIpAddress.
            if (InitMqttClientConfig(deviceInfo.MqttClientConf))
            {
                //-----------------------
                // Handle Information Tab
                //-----------------------
                if ((functionBitMap & (uint)MqttCfgFunctionMap.Information) == (uint)MqttCfgFunctionMap.Information)
                {
                    // Example: with functionBitMap 0x0013, bits 0x01, 0x02 and 0x10 pass their
                    // checks, so the Information, Network and Modbus pages get their views. The
                    // Firmware and Access Control pages are removed from tabControlMain.
                    tabPageInfomation.Controls.Add(m_informationView);
                    // Only the information presenter is told whether the device is an edge hub.
                    m_informationPst = new(m_informationView, deviceInfo, isEdgeHub);
                    //Handle devicePageView event call
                    m_informationPst.PublishMsg += PublishMsg;
                }
                else
                {
                    tabControlMain.TabPages.Remove(tabPageInfomation);
                }

                //-----------------------
                // Handle Network Tab
                //-----------------------
                if ((functionBitMap & (uint)MqttCfgFunctionMap.Network) == (uint)MqttCfgFunctionMap.Network)
                {
                    tabPageNetwork.Controls.Add(m_networkView);
                    m_networkPst = new(m_networkView, deviceInfo);
                    //Handle devicePageView event call
                    m_networkPst.PublishMsg += PublishMsg;
                    // Only the network presenter reports setting changes back to this form.
                    m_networkPst.NetworkSettingChanged += NetworkSettingChanged;
                }
                else
                {
                    tabControlMain.TabPages.Remove(tabPageNetwork);
                }

                //-----------------------
                // Access Control Tab
                //-----------------------
                if ((functionBitMap & (uint)MqttCfgFunctionMap.AccessCtrl) == (uint)MqttCfgFunctionMap.AccessCtrl)
                {
                    tabPageAccessCtrl.Controls.Add(m_accessCtrlView);
                    m_accessCtrlPst = new(m_accessCtrlView, deviceInfo);
                    m_accessCtrlPst.PublishMsg += PublishMsg;
                    // Access-control topics are added only with the tab, so its messages are never
                    // received when the feature is off.
                    m_topics.Add($"Advantech/{m_deviceInfo.MacId}/cfg/AccessControl");
                    m_topics.Add($"Advantech/{m_deviceInfo.MacId}/ack/ctl/AccessControl");
                }
                else
                {
                    tabControlMain.TabPages.Remove(tabPageAccessCtrl);
                }

                //-----------------------
                // Modbus Tab
                //-----------------------
                if ((functionBitMap & (uint)MqttCfgFunctionMap.Modbus) == (uint)MqttCfgFunctionMap.Modbus)
                {
                    tabPageModbus.Controls.Add(m_modbusView);
                    m_modbusPst = new(m_modbusView, deviceInfo);
                    m_modbusPst.PublishMsg += PublishMsg;
                    m_topics.Add($"Advantech/{m_deviceInfo.MacId}/cfg/UserDefMBAddr");
                    m_topics.Add($"Advantech/{m_deviceInfo.MacId}/ack/ctl/UserDefMBAddr");
                }
                else
                {
                    tabControlMain.TabPages.Remove(tabPageModbus);
                }

                //-----------------------
                // Firmware Tab
                //-----------------------
                if ((functionBitMap & (uint)MqttCfgFunctionMap.Firmware) == (uint)MqttCfgFunctionMap.Firmware)
                {
                    // Unlike the other views, this one is built here because it needs isEdgeHub.
                    m_FileTransferView = new TabFileTransfer.FileTransferView(isEdgeHub);
                    // The lambda checks for subscribers first, so a host that ignores logout
                    // requests sees no exception.
                    m_FileTransferView.CallParentToSwithToLogoutState += () =>
                    {
                        if (SwithToLogoutState != null)
                        {
                            SwithToLogoutState();
                        }
                    };
                    tabPageFirmware.Controls.Add(m_FileTransferView);
                    // Needs m_adamMqttClient, which InitMqttClientConfig created above.
                    m_FileTransferPst = new(m_FileTransferView, deviceInfo, m_adamMqttClient.HostIpAddress, isEdgeHub, m_edgeHubLib);
                    m_FileTransferPst.PublishMsg += PublishMsg;
                    if (isEdgeHub)
                    {
                        m_topics.Add($"Advantech/{m_deviceInfo.MacId}/update/ota");

                    }
                    else
                    {
                        m_topics.Add($"Advantech/{m_deviceInfo.MacId}/cfg/ota");
                    }
                    // ack/ota also ends in "ota", so OnOtaArrived receives both acknowledgements
                    // and status messages.
                    m_topics.Add($"Advantech/{m_deviceInfo.MacId}/ack/ota");
                }
                else
                {
                    tabControlMain.TabPages.Remove(tabPageFirmware);
                }
            }
        }

        /// <summary>
        /// With an EdgeHubLib, the host is asked to rebuild its device tree and reselect the
        /// device; without one, only CloudNetworkSettingChanged is raised. An empty organisation
        /// list still raises the refresh, with an empty org name.
        /// </summary>
        private void NetworkSettingChanged(string madId)
        {
            if (m_edgeHubLib != null)
            {
                m_edgeHubLib.GetOrgList(out List<string> orgList);
                string currOrg = "";
                if(orgList.Count > 0)
                {
                    currOrg = orgList[0];
                }
                if (EdgeHubRefreshDeviceList != null)
                {
                    EdgeHubRefreshDeviceList(currOrg, true);
                }
                if (EdgeHubSelectDeviceNode != null)
                {
                    EdgeHubSelectDeviceNode(madId);
                }
            }
            else
            {
                if (CloudNetworkSettingChanged != null)
                {
                    CloudNetworkSettingChanged();
                }
            }
        }


        /// <summary>
        /// Common target for every presenter's PublishMsg; the result and ackMessage come straight
        /// from the client's PublishWithAck.
        /// </summary>
        private bool PublishMsg(string topic, string message, string cfgId, out byte[]? ackMessage)
        {
            return m_adamMqttClient.PublishWithAck(topic, message, cfgId, out ackMessage);
        }

        /// <summary>
        /// Subscribes after Connect, using the topic list the constructor completed; a null client
        /// skips both.
        /// </summary>
        private void FormCloudDeviceSetting_Load(object sender, EventArgs e)
        {
            if (m_adamMqttClient != null)
            {
                m_adamMqttClient.Connect();
                m_adamMqttClient.SubscribeTopic(m_topics);
            }
        }

        /// <summary>
        /// The handler is attached before Load connects, so no subscribed message arrives without a
        /// handler.
        /// </summary>
        private bool InitMqttClientConfig(AdamMqttClientHelper.MqttClientConfig mqttClientConfig)
        {
            m_adamMqttClient = new(mqttClientConfig);
            m_adamMqttClient.OnSubscribedTopicArrived += OnSubscribedTopicArrived;
            return true;
        }

        /// <summary>
        /// Decodes only the segment's Offset/Count window of the shared array. splitedTopic[1] is
        /// the MAC id, because every subscribed topic is "Advantech/{MacId}/...". Parsing runs on
        /// the calling thread, and the refresh is queued onto the UI thread. The information
        /// presenter is refreshed with ?. because the Information tab may be disabled.
        /// </summary>
        private void OnNetworkChange(string topic, ArraySegment<byte> playload)
        {
            if (m_networkPst == null) { return; }
            string strPayload = System.Text.Encoding.UTF8.GetString(playload.Array, playload.Offset, playload.Count);
            string[] splitedTopic = topic.Split('/');
            JsonNetworkSettingCfg? setting = JsonConvert.DeserializeObject<JsonNetworkSettingCfg>(strPayload);
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action(() =>
                {
                    m_networkPst.RefreshPage(splitedTopic[1], setting);
                    m_informationPst?.RefreshDeviceInfo(splitedTopic[1], setting);
                }));
            }
        }

        /// <summary>
        /// Same flow as OnNetworkChange, refreshing only the access-control page.
        /// </summary>
        private void OnAccessCtrlChange(string topic, ArraySegment<byte> playload)
        {
            if (m_accessCtrlPst == null) { return; }
            string strPayload = System.Text.Encoding.UTF8.GetString(playload.Array, playload.Offset, playload.Count);
            string[] splitedTopic = topic.Split('/');
            JsonAccessCtrlCfg? setting = JsonConvert.DeserializeObject<JsonAccessCtrlCfg>(strPayload);
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action(() =>
                {
                    m_accessCtrlPst.RefreshPage(splitedTopic[1], setting);
                }));
            }
        }

        /// <summary>
        /// The Modbus presenter receives the raw JSON text instead of a deserialized object.
        /// </summary>
        private void OnModbusChange(string topic, ArraySegment<byte> playload)
        {
            if (m_modbusPst == null) { return; }
            string jsonPayload = System.Text.Encoding.UTF8.GetString(playload.Array, playload.Offset, playload.Count);
            string[] splitedTopic = topic.Split('/');
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action(() =>
                {
                    m_modbusPst.RefreshPage(splitedTopic[1], jsonPayload);
                }));
            }
        }

        private void OnProfileChange(string topic, ArraySegment<byte> playload)
        {
            if (m_informationPst == null) { return; }
            string strPayload = System.Text.Encoding.UTF8.GetString(playload.Array, playload.Offset, playload.Count);
            string[] splitedTopic = topic.Split('/');

            // The replacements below wrap unquoted values in quotes so the JSON deserializes. For
            // example, "Id": 12AB, becomes "Id": "12AB",. FwVer and BVer match only two
            // space-separated tokens, so "FwVer": 1.0 B01, becomes "FwVer": "1.0 B01",. The
            // negative lookahead leaves values that are already quoted untouched. Each Replace
            // throws RegexMatchTimeoutException if it runs longer than two seconds.
            var timeout = TimeSpan.FromSeconds(2);

            // 處理 Id 欄位
            strPayload = Regex.Replace(strPayload, @"(?<=""Id""\s*:\s*)(?![""][^""]+[""])([^\s,""]+)", m => $@"""{m.Value}""", RegexOptions.None, timeout);

            // 處理 FwVer 欄位
            strPayload = Regex.Replace(
                strPayload,
                @"(?<=""FwVer""\s*:\s*)(?![""][^""]+[""])([^\s,]+ [^\s,]+)",
                m => $@"""{m.Value}""",
                RegexOptions.None,
                timeout
            );

            // 處理 BVer 欄位
            strPayload = Regex.Replace(
                strPayload,
                @"(?<=""BVer""\s*:\s*)(?![""][^""]+[""])([^\s,]+ [^\s,]+)",
                m => $@"""{m.Value}""",
                RegexOptions.None,
                timeout
            );

            // 處理 IId 欄位
            strPayload = Regex.Replace(
                strPayload,
                @"(?<=""IId""\s*:\s*)(?![""][^""]+[""])([^\s,""]+)",
                m => $@"""{m.Value}""",
                RegexOptions.None,
                timeout
            );
            MqttPayload.JsonProfile profile = JsonConvert.DeserializeObject<MqttPayload.JsonProfile>(strPayload);
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action(() =>
                {
                    m_informationPst.RefreshFwVer(splitedTopic[1], profile);
                }));
            }
        }

        /// <summary>
        /// Handles both the ota topic and ack/ota. OtaCfg is deserialized off the UI thread and
        /// passed to the presenter on it.
        /// </summary>
        private void OnOtaArrived(string topic, ArraySegment<byte> playload)
        {
            if (m_FileTransferPst == null) { return; }
            string strPayload = System.Text.Encoding.UTF8.GetString(playload.Array, playload.Offset, playload.Count);
            string[] splitedTopic = topic.Split('/');
            JsonOtaCfg? otaCfg = JsonConvert.DeserializeObject<JsonOtaCfg>(strPayload);
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action(() =>
                {
                    m_FileTransferPst.UpdateOtaStatus(otaCfg);
                }));
            }
        }

        /// <summary>
        /// Undoes Load and InitMqttClientConfig in reverse order: unsubscribe, detach the handler,
        /// then disconnect.
        /// </summary>
        private void FormCloudDeviceSetting_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (m_adamMqttClient != null)
            {
                m_adamMqttClient.UnSubscribeTopic(m_topics);
                m_adamMqttClient.OnSubscribedTopicArrived -= OnSubscribedTopicArrived;
                m_adamMqttClient.Disconnect();
            }
        }

        /// <summary>
        /// command is the last topic segment, and devOrCfg the one before it when there are more
        /// than two. "Advantech/X/cfg/NetworkSetting" reaches OnNetworkChange.
        /// "Advantech/X/ack/ctl/NetworkSetting" yields "ctl", so it is not handled here. Any "ota"
        /// topic is handled whatever its second-last segment is.
        /// </summary>
        private void OnSubscribedTopicArrived(string topic, ArraySegment<byte> payload, bool retain)
        {
            string[] splitTopic = topic.Split('/');
            string command = splitTopic[splitTopic.Length - 1];
            string devOrCfg = "";
            if(splitTopic.Length > 2)
            {
                devOrCfg = splitTopic[splitTopic.Length - 2];
            }
            if (command == "NetworkSetting")
            {
                if (devOrCfg == "cfg")
                {
                    this.OnNetworkChange(topic, payload);
                }
            }
            else if (command == "AccessControl")
            {
                if (devOrCfg == "cfg")
                {
                    this.OnAccessCtrlChange(topic, payload);
                }
            }
            else if ((command == "UserDefMBAddr"))
            {
                if (devOrCfg == "cfg")
                {
                    this.OnModbusChange(topic, payload);
                }
            }
            else if (command == "ota")
            {
                this.OnOtaArrived(topic, payload);
            }

            // A separate if rather than else-if, but no command can equal both "profile" and an
            // earlier name, so one message reaches at most one handler.
            if (command == "profile")
            {
                this.OnProfileChange(topic, payload);
            }
        }
    }
}
