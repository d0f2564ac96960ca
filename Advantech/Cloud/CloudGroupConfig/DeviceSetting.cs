/*
 * Wraps one MQTT client per device and runs over-the-air file transfers through it. The
 * constructor builds the topic list and hands it to InitMqttClientConfig, which creates the
 * client, connects it and subscribes those topics. Incoming non-retained messages are routed by
 * their last topic segment, and "ota" payloads reach subscribers through EvtReceiveClientOTAData.
 * SendDownloadCommand builds a transfer JSON and publishes it with an acknowledgement. It returns
 * true only when the acknowledged status matches the value expected for the device kind and file
 * type. Dispose unsubscribes the same topics and disconnects.
 */
using Advantech.AdamForm;
using Advantech.Cloud.MqttPayload;
using JsonOtaCfg = Advantech.Cloud.MqttPayload.JsonOtaCfg;
using JsonOtaAck = Advantech.Cloud.MqttPayload.JsonOtaAck;
using JsonNetworkSettingCfg = Advantech.Cloud.MqttPayload.JsonNetworkSettingCfg;
using Advantech.AdamMqttClientHelper;
using Mqtt_managedClient;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using static Mqtt_managedClient.AdamMqttClient;

namespace Advantech.Cloud.CloudGroupConfig
{
    public class DeviceSetting : IDisposable
    {
        /// <summary>
        /// Combined with the caller's file id to form the correlation id given to PublishWithAck,
        /// e.g. file id "7" gives "Download-7".
        /// </summary>
        private static string FileIdPrefix = "Download-";
        public AutoResetEvent EvtUpdateFinish { get; set; } = new AutoResetEvent(false);

        public delegate void ReceiveClientOTADataDelegate(JsonOtaCfg ota);
        /// <summary>
        /// Invoked with every deserialized non-retained ota payload; the null-conditional call
        /// means having no subscriber is allowed.
        /// </summary>
        public ReceiveClientOTADataDelegate EvtReceiveClientOTAData;
        /// <summary>
        /// Default that InitMqttClientConfig replaces with the client config's ScanInterval when
        /// that value is positive.
        /// </summary>
        private int m_scanTimeout = 6000;

        private MqttDeviceInfo m_dev_info;
        private MqttClientConfig m_mqttClientConfig;
        private AdamMqttClient m_adamMqttClient;
        private List<string> m_topics = new List<string>();

        /// <summary>
        /// Increases by one on each SendDownloadCommand call.
        /// </summary>
        private int m_file_id;

        public DeviceSetting(MqttDeviceInfo dev_info, bool isEdgeHub)
        {
            m_dev_info = dev_info;
            // EdgeHub devices listen on update/ota and other devices on cfg/ota; both kinds also
            // get ack/ota. For MAC X this gives "Advantech/X/cfg/ota" plus "Advantech/X/ack/ota".
            if (isEdgeHub)
            {
                m_topics.Add("Advantech/" + dev_info.MacId + "/update/ota");
            }
            else
            {
                m_topics.Add("Advantech/" + dev_info.MacId + "/cfg/ota");
            }
            
            m_topics.Add("Advantech/" + dev_info.MacId + "/ack/ota");
            // Must run after the topics are added, because InitMqttClientConfig subscribes
            // m_topics right after connecting.
            InitMqttClientConfig(m_dev_info.Profile.Id, dev_info.MacId, m_dev_info.MqttClientConf);
        }

        public void Dispose()
        {
            // The client exists only when a non-null config was supplied, so a device built
            // without one skips unsubscribe and disconnect.
            if (m_adamMqttClient != null)
            {

                m_adamMqttClient.UnSubscribeTopic(m_topics);
                m_adamMqttClient.Disconnect();
            }
        }

        /// <summary>
        /// Returns false and leaves m_adamMqttClient null when the config is null. The final client
        /// id joins the config's ClientId with profile id and MAC, e.g. "C" + "-" + "P1-M1" gives
        /// "C-P1-M1". The handler is attached before Connect and SubscribeTopic so that no
        /// subscribed message arrives before it is hooked.
        /// </summary>
        bool InitMqttClientConfig(string id, string mac, MqttClientConfig mqttClientConfig)
        {
            bool ret = false;
            // create client id
            var clientId = id + "-" + mac;
            m_mqttClientConfig = mqttClientConfig;
            if (m_mqttClientConfig != null)
            {
                m_adamMqttClient = new AdamMqttClient(m_mqttClientConfig);

                m_adamMqttClient.SetMqttClientId(m_mqttClientConfig.ClientId + "-" + clientId);

                m_adamMqttClient.OnSubscribedTopicArrived += OnSubscribedTopicArrived;
                if (m_mqttClientConfig.ScanInterval > 0)
                {
                    m_scanTimeout = m_mqttClientConfig.ScanInterval;
                }
                m_adamMqttClient.Connect();
                m_adamMqttClient.SubscribeTopic(m_topics);
                ret = true;
            }
            return ret;
        }

        void OnNetworkChange(string topic, ArraySegment<Byte> playload)
        {
            // Decodes only the segment's own window (Offset, Count) of the shared array as UTF-8
            // before parsing the JSON.
            var jsonPayload = System.Text.Encoding.UTF8.GetString(playload.Array, playload.Offset, playload.Count);
            var topicSplit = topic.Split('/');
            var networkSetting = JsonConvert.DeserializeObject<JsonNetworkSettingCfg>(jsonPayload);

        }

        void OnOtaArrived(string topic, ArraySegment<Byte> playload)
        {
            // Same UTF-8 decoding of the segment window; the parsed OTA object is passed straight
            // to EvtReceiveClientOTAData.
            var jsonPayload = System.Text.Encoding.UTF8.GetString(playload.Array, playload.Offset, playload.Count);
            var topicSplit = topic.Split('/');
            var ota = JsonConvert.DeserializeObject<JsonOtaCfg>(jsonPayload);
            EvtReceiveClientOTAData?.Invoke(ota);
        }

        void OnProfileChange(string topic, ArraySegment<Byte> playload)
        {
            var jsonPayload = System.Text.Encoding.UTF8.GetString(playload.Array, playload.Offset, playload.Count);
            var topicSplit = topic.Split('/');
            var profile = JsonConvert.DeserializeObject<JsonProfile>(jsonPayload);

        }

        /// <summary>
        /// Retained messages are ignored. The second-last segment is read only when the topic has
        /// at least three parts; otherwise it stays "". For "Advantech/X/ack/ota" the last segment
        /// is "ota", so both subscribed OTA topics reach OnOtaArrived whatever their middle
        /// segment.
        /// </summary>
        void OnSubscribedTopicArrived(string topic, ArraySegment<Byte> playload, bool retain)
        {
            //if it is retain data, just general data
            if (retain)
            {
                return;
            }

            var strarray = topic.Split('/');
            var lastTopic = strarray[strarray.Length - 1];
            string secondLastTopic = "";
            if (strarray.Length > 2)
            {
                secondLastTopic = strarray[strarray.Length - 2];
            }

            if (lastTopic == "NetworkSetting")
            {
                if (secondLastTopic == "cfg")
                {
                    OnNetworkChange(topic, playload);
                }
            }
            else if (lastTopic == "AccessControl")
            {
                if (secondLastTopic == "cfg")
                {

                }
            }
            else if (lastTopic == "UserDefMBAddr")
            {
                if (secondLastTopic == "cfg")
                {

                }
            }
            else if (lastTopic == "ota")
            {
                OnOtaArrived(topic, playload);

            }

            if (lastTopic == "profile")
            {
                OnProfileChange(topic, playload);

            }
        }

        //通用function向指定MAC publish
        private bool PublishMessage(string jsonString, string devMac, string cfgId, out byte[] ackMessage)
        {
            // Publishes to "Advantech/{mac}/ota" and waits for the ack matched by cfgId. On
            // failure the ack is reset to an empty array so the out value is never left unset.
            var topic = "Advantech/" + devMac + "/ota";
            if (m_adamMqttClient.PublishWithAck(topic, jsonString, cfgId, out ackMessage))
                return true;
            else
            {
                ackMessage = new byte[0];
                return false;
            }
        }
        //start send文件到client
        private bool StartDownload(string jsonStr, string cfgId, string devMac, bool isEdgeHub, FileTransferType fileTransferType)
        {
            //發送文件
            if (PublishMessage(jsonStr, devMac, cfgId, out var ackMessage))
            {
                // The ack bytes are parsed as UTF-8 JSON. EdgeHub devices must answer "2" for
                // firmware and "1002" for any other type, while other devices must answer "1". Any
                // other status, or a failed publish, yields false.
                if (isEdgeHub)
                {
                    var ackJson = JsonConvert.DeserializeObject<EdgeHubJsonOtaAck>(Encoding.UTF8.GetString(ackMessage, 0, ackMessage.Length));
                    var expectedAck = (fileTransferType == FileTransferType.Firmware) ? 2 : 1002;  // 1002:ack for configuration file; 2: ack for firmware
                    if (ackJson.ackstatus == expectedAck.ToString()) // true:start, false:stop
                        return true;
                    else
                        return false;
                }
                else
                {
                    var ackJson = JsonConvert.DeserializeObject<JsonOtaAck>(Encoding.UTF8.GetString(ackMessage, 0, ackMessage.Length));
                    if (ackJson.ackstatus == 1.ToString()) // true:start, false:stop
                        return true;
                    else
                        return false;
                }
            }
            else
                return false;
        }
        //SendDownloadCommand
        public bool SendDownloadCommand(string file_id, MqttDeviceInfo dev_info, string fileUrl, bool isEdgeHub, FileTransferType filetransferType)
        {
            // Fixed offset of 1 passed into the transfer JSON.
            int offset = 1;

            var cfgId = (FileIdPrefix + file_id);

            m_file_id++;

            // Builds the JSON for the given transfer type, URL and cfgId; StartDownload then
            // publishes it and checks the ack.
            var jsonObj = FileTransferHelper.SetupFileTransferJsonObj(filetransferType, fileUrl, offset, cfgId, isEdgeHub);

            return StartDownload(jsonObj, cfgId, dev_info.MacId, isEdgeHub, filetransferType);
        }

    }
}
