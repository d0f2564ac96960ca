/*
 * Rebuilds the User Cloud branch of the tree from what modules publish. The dialog runs Search as
 * soon as it is shown, collects profile and network messages for the timeout, then closes itself.
 * Incoming messages fill two maps keyed by MAC under a lock. After the wait, each profile becomes
 * an MqttDeviceInfo appended to the shared cloud list, with a tree node whose Tag is its list
 * index. MacNode lets the caller reselect the module that was selected before.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text;
using System.Windows.Forms;
using Advantech.AdamMqttClientHelper;
using Advantech.Cloud.MqttPayload;
using Mqtt_managedClient;
using Newtonsoft.Json;

namespace Advantech.Cloud
{
    /// <summary>
    /// Search of the User Cloud: listens on the broker of the MQTT client setting for the
    /// modules' profiles ("Advantech/[MAC]/cfg/sensor/profile") and network settings (the address and
    /// name a module reports) for the search time and adds one node a module under the User Cloud root
    /// (Tag: its index in the cloud list).
    /// </summary>
    public class FormCloudSearch : Form
    {
        private const string UserCloudTreeNodeName = "User Cloud";
        /// <summary>
        /// '+' is the MQTT single-level wildcard, so the second level of a matching topic is the
        /// module's MAC.
        /// </summary>
        private const string ProfileTopic = "Advantech/+/cfg/sensor/profile";
        private const string NetworkTopic = "Advantech/+/cfg/NetworkSetting";
        private TreeView m_tree;
        private ArrayList m_cloudList;
        private int m_iTimeout;
        private string m_szSelectedText;
        /// <summary>
        /// Both maps are guarded by the lock on m_profiles, since the handler writes them while
        /// Search reads them.
        /// </summary>
        private Dictionary<string, JsonProfile> m_profiles = new Dictionary<string, JsonProfile>();
        private Dictionary<string, Advantech.AdamMqttClientHelper.JsonNetworkSettingCfg> m_networks = new Dictionary<string, Advantech.AdamMqttClientHelper.JsonNetworkSettingCfg>();
        private Label labelStatus;

        public FormCloudSearch(ref TreeView i_tree, ref ArrayList i_cloudList, int i_iTimeout)
        {
            m_tree = i_tree;
            m_cloudList = i_cloudList;
            m_iTimeout = i_iTimeout;
            // Kept as text, since the nodes are cleared and rebuilt; the new node is found by the
            // MAC it contains.
            m_szSelectedText = i_tree.SelectedNode == null ? "" : i_tree.SelectedNode.Text;
            labelStatus = new Label { Name = "labelStatus", Text = "Searching modules on the MQTT broker...", Left = 12, Top = 20, Width = 320 };
            Controls.Add(labelStatus);
            ClientSize = new System.Drawing.Size(345, 60);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            ControlBox = false;
            Text = "Search";
            // Search blocks for the whole timeout, and then the dialog closes itself.
            Shown += (s, e) => { Search(); Close(); };
        }

        /// <summary>The node of the module that was selected before the search, when it was found again.</summary>
        public TreeNode MacNode { get; private set; }

        private void OnSubscribedTopicArrived(string topic, ArraySegment<byte> payload, bool retain)
        {
            // The first topic level is fixed by the subscriptions, so szParts[1] is the MAC.
            string[] szParts = topic.Split('/');
            try
            {
                // A module's network setting gives the address and the name it reports.
                if (topic.EndsWith("/NetworkSetting"))
                {
                    Advantech.AdamMqttClientHelper.JsonNetworkSettingCfg network = JsonConvert.DeserializeObject<Advantech.AdamMqttClientHelper.JsonNetworkSettingCfg>(Encoding.UTF8.GetString(payload.Array, payload.Offset, payload.Count));
                    if (szParts.Length > 2 && network != null)
                        lock (m_profiles)
                            m_networks[szParts[1]] = network;
                    return;
                }
                // Every other topic is a profile; a payload that fails to parse is ignored by the
                // catch below.
                JsonProfile profile = JsonConvert.DeserializeObject<JsonProfile>(Encoding.UTF8.GetString(payload.Array, payload.Offset, payload.Count));
                if (szParts.Length > 2 && profile != null)
                    lock (m_profiles)
                        m_profiles[szParts[1]] = profile;
            }
            catch (JsonException)
            {
            }
        }

        private void Search()
        {
            MqttClientConfig cfg = MqttClientConfigHelper.LoadMqttClientConfig();
            if (cfg == null || string.IsNullOrEmpty(cfg.Host))
            {
                MessageBox.Show("Please set the MQTT client setting on the User Cloud page first.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            AdamMqttClient client = new AdamMqttClient(cfg);
            client.OnSubscribedTopicArrived += OnSubscribedTopicArrived;
            client.Connect();
            client.SubscribeTopic(new List<string> { ProfileTopic, NetworkTopic });
            // The wait pumps window messages every 50 ms so the dialog keeps painting while
            // messages collect; m_iTimeout is in milliseconds.
            for (Stopwatch watch = Stopwatch.StartNew(); watch.ElapsedMilliseconds < m_iTimeout; )
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(50);
            }
            // The handler is detached before disconnecting, so no message writes the maps while
            // they are read below.
            client.OnSubscribedTopicArrived -= OnSubscribedTopicArrived;
            client.Disconnect();

            TreeNode root = null;
            foreach (TreeNode tn in m_tree.Nodes)
            {
                // Matches a node whose text starts with the root name, and the last match wins;
                // with no such node, the collected modules are dropped.
                if (tn.Text.IndexOf(UserCloudTreeNodeName) == 0)
                    root = tn;
            }
            if (root == null)
                return;
            // The root is selected first, so no page looks up a module of the emptied list.
            m_tree.SelectedNode = root;
            // The old module nodes are removed but m_cloudList is not cleared, so the new Tags
            // continue from its existing entries.
            root.Nodes.Clear();
            lock (m_profiles)
            {
                foreach (KeyValuePair<string, JsonProfile> item in m_profiles)
                {
                    // A JSON round trip gives each device its own copy of the broker config, with
                    // the client id then cleared.
                    MqttClientConfig deviceCfg = JsonConvert.DeserializeObject<MqttClientConfig>(JsonConvert.SerializeObject(cfg));
                    deviceCfg.ClientId = "";
                    // An Id of "6017" becomes "ADAM-6017", an Id already starting with "ADAM-" is
                    // kept, and a null Id gives "ADAM-"; the address and name stay empty when no
                    // network setting arrived for the MAC.
                    MqttDeviceInfo device = new MqttDeviceInfo
                    {
                        DeviceName = (item.Value.Id ?? "").StartsWith("ADAM-") ? item.Value.Id : "ADAM-" + item.Value.Id,
                        MacId = item.Key,
                        IpAddress = m_networks.ContainsKey(item.Key) ? m_networks[item.Key].ipaddr : "",
                        UserDefinedName = m_networks.ContainsKey(item.Key) ? m_networks[item.Key].devName : "",
                        Profile = item.Value,
                        MqttClientConf = deviceCfg,
                        Connected = true,
                    };
                    m_cloudList.Add(device);
                    TreeNode node = new TreeNode(device.DeviceName + "(" + device.MacId + ")");
                    // The Tag is the index of the device just appended.
                    node.Tag = m_cloudList.Count - 1;
                    root.Nodes.Add(node);
                    // Matches when the previously selected node's text contains this MAC; an empty
                    // text matches no node.
                    if (m_szSelectedText.Contains(device.MacId))
                        MacNode = node;
                }
            }
            root.Expand();
        }
    }
}
