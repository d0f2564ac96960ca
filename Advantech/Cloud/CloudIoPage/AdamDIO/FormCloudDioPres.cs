/*
 * Keeps a view in step with a device's digital input and output channels over MQTT. The
 * constructor sizes per-channel config and value slots from the device profile, then connects and
 * subscribes to update and ack topics built from the device's MacId. Each incoming message is
 * routed by topic substring to a handler that deserializes JSON, overwrites the cached slot for
 * its channel and pushes the result to the view. DI values reach the view only after two DI
 * messages, config or value, have arrived for that channel. The set methods change the cached
 * object, stamp it with an id from a shared counter, and publish it through PublishWithAck;
 * Dispose unsubscribes, detaches the handler and disconnects.
 */
using Advantech.Adam;
using Advantech.AdamForm;
using Advantech.Cloud.MqttPayload;
using Advantech.AdamMqttClientHelper;
using Mqtt_managedClient;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
namespace Advantech.Cloud.CloudIoPage.AdamDIO
{
        internal class FormCloudDioPres
    {
                /// <summary>
                /// Receives every refresh produced by the MQTT handlers below.
                /// </summary>
                private IFormAdamDioView m_view = null;
        private MqttDeviceInfo m_deviceInfo = null;
                List<string> m_topics = new List<string>();
        AdamMqttClient m_adamMqttClient = null;
                CloudIoCfg m_cloudIoCfg = null;
                /// <summary>
                /// Chooses the ADAM-6051 counter handling in UpdateDiStatusHelper and the counter
                /// format and unit text.
                /// </summary>
                private Adam6000Type m_a6type;
        /// <summary>
        /// On an ADAM-6051 the last two DI channels are shown as counters rather than on/off
        /// inputs.
        /// </summary>
        public const int ADAM6051_Counter_Count = 2;
                /// <summary>
                /// Shared by all three set methods, so ids run Dio0, Dio1, Dio2 and so on across DO
                /// value, fail-safe and watchdog writes.
                /// </summary>
                private int m_cfgId = 0;
                private static string CfgIdPrefix = "Dio";
                /// <summary>
                /// Every list is indexed directly by channel number, so the handlers need incoming
                /// ChannelNumber values in 0..count-1 for the matching profile count.
                /// </summary>
                public FormCloudDioPres(IFormAdamDioView view, MqttDeviceInfo deviceInfo)
        {
            m_view = view;
            m_deviceInfo = deviceInfo;
            m_cloudIoCfg = new CloudIoCfg();
            // Strips the prefix before the lookup, so "ADAM-6051" is looked up as "6051".
            m_a6type = UtClass.GetAdam6000Type(m_deviceInfo.DeviceName.Replace("ADAM-", ""));
            m_cfgId = 0;                        // Payload Index this message will start from zero.            
                                                // Initial Channel Configuration and Value
            if (m_deviceInfo.Profile.DOn > 0)
            {
                // DO slots are filled in channel order, so list index i holds channel i.
                for (int i = 0; i < m_deviceInfo.Profile.DOn; i++)
                {
                    JsonDoChCfg chCfg = new JsonDoChCfg();
                    chCfg.ChannelNumber = i;
                    m_cloudIoCfg.DoChCfg.Add(chCfg);
                    JsonDoValue doValue = new JsonDoValue();
                    doValue.ChannelNumber = i;
                    m_cloudIoCfg.DoValue.Add(doValue);
                    // One init state per channel, kept in step with the config and value lists.
                    m_cloudIoCfg.DoValueOrCfgInited.Add(IoInitValueUpdateState.NotInited);
                }
            }
            if (m_deviceInfo.Profile.DIn > 0)
            {
                for (int i = 0; i < m_deviceInfo.Profile.DIn; i++)
                {
                    JsonDiChCfg chCfg = new JsonDiChCfg();
                    chCfg.ChannelNumber = i;
                    m_cloudIoCfg.DiChCfg.Add(chCfg);
                    JsonDiValue diValue = new JsonDiValue();
                    diValue.ChannelNumber = i;
                    m_cloudIoCfg.DiValue.Add(diValue);
                    m_cloudIoCfg.DiValueOrCfgInited.Add(IoInitValueUpdateState.NotInited);
                }
            }
            // Runs last because incoming messages index into the lists filled above.
            SetupMqttClient();
        }
        /// <summary>
        /// Adds four entries per DI channel and four per DO channel, then three device-wide topics.
        /// With 2 DI and 2 DO that is 8 + 8 + 3 = 19 entries.
        /// </summary>
        private void SetupMqttClient()
        {
            for (int i = 0; i < m_deviceInfo.Profile.DIn; i++)
            {
                m_topics.Add($"Advantech/{m_deviceInfo.MacId}/update/sensor/di_config/slot_0/ch_{i}");
                m_topics.Add($"Advantech/{m_deviceInfo.MacId}/ack/set/sensor/di_config/slot_0/ch_{i}");
                m_topics.Add($"Advantech/{m_deviceInfo.MacId}/update/sensor/di_value/slot_0/ch_{i}");
                m_topics.Add($"Advantech/{m_deviceInfo.MacId}/ack/set/sensor/di_config/slot_0/ch_{i}");
            }
            for (int i = 0; i < m_deviceInfo.Profile.DOn; i++)
            {
                m_topics.Add($"Advantech/{m_deviceInfo.MacId}/update/sensor/do_config/slot_0/ch_{i}");
                m_topics.Add($"Advantech/{m_deviceInfo.MacId}/ack/set/sensor/do_config/slot_0/ch_{i}");
                m_topics.Add($"Advantech/{m_deviceInfo.MacId}/update/sensor/do_value/slot_0/ch_{i}");
                m_topics.Add($"Advantech/{m_deviceInfo.MacId}/ack/set/sensor/do_value/slot_0/ch_{i}");
            }
            m_topics.Add($"Advantech/{m_deviceInfo.MacId}/update/sensor/do_genconfig/slot_0");
            m_topics.Add($"Advantech/{m_deviceInfo.MacId}/ack/set/sensor/do_genconfig/slot_0");
            // This topic is matched in the dispatcher by its last two segments rather than by
            // substring.
            m_topics.Add($"Advantech/{m_deviceInfo.MacId}/cfg/UserDefMBAddr");
            InitMqttClientConfig(this.m_deviceInfo.MqttClientConf);
            if (m_adamMqttClient != null)
            {
                m_adamMqttClient.Connect();
                // Subscribing happens after Connect, using the full list built above.
                m_adamMqttClient.SubscribeTopic(m_topics);
            }
        }
        /// <summary>
        /// The cached DoValue object is changed in place before publishing, so the cache shows the
        /// requested value even if no ack comes. A later do_value update replaces it.
        /// </summary>
        public bool SetDoValue(int channel, bool value)
        {
            var cfgIdPreFix = CfgIdPrefix;
            var cfgId = $"{cfgIdPreFix}{m_cfgId}";
            var cfg = this.m_cloudIoCfg.DoValue[channel];
            cfg.ChannelNumber = channel;
            cfg.ChannelValue = value ? 1 : 0;
            cfg.ConfigId = cfgId;
            // The counter advances whether or not the publish succeeds, so a failed request never
            // reuses its id.
            m_cfgId++;
            string payload = JsonConvert.SerializeObject(cfg);
            var topic = $"Advantech/{m_deviceInfo.MacId}/set/sensor/do_value/slot_0/ch_{cfg.ChannelNumber}";
            byte[] actualPayload;
            // The id written into the payload is also passed to PublishWithAck, and its result is
            // returned to the caller.
            return m_adamMqttClient.PublishWithAck(topic, payload, cfgId, out actualPayload);
        }
        /// <summary>
        /// Sets the communication watchdog flag on the general DO config. That object is replaced
        /// whenever a do_genconfig update arrives.
        /// </summary>
        public bool SetCommWdt(bool commWdt)
        {
            var cfgIdPreFix = CfgIdPrefix;
            var cfgId = $"{cfgIdPreFix}{m_cfgId}";
            // The general config names its id field cfg_id, while the channel objects use
            // ConfigId.
            var cfg = this.m_cloudIoCfg.DoGenCfg;
            cfg.CommunicationWdtEnable = commWdt ? 1 : 0;
            cfg.cfg_id = cfgId;
            m_cfgId++;
            string payload = JsonConvert.SerializeObject(cfg);
            var topic = $"Advantech/{m_deviceInfo.MacId}/set/sensor/do_genconfig/slot_0";
            byte[] actualPayload;
            return m_adamMqttClient.PublishWithAck(topic, payload, cfgId, out actualPayload);
        }
        /// <summary>
        /// Writes the fail-safe value for one DO channel into its cached config and publishes the
        /// whole channel config.
        /// </summary>
        public bool SetChannelFsv(int channel, bool fsv)
        {
            var cfgIdPreFix = CfgIdPrefix;
            var cfgId = $"{cfgIdPreFix}{m_cfgId}";
            var cfg = this.m_cloudIoCfg.DoChCfg[channel];
            cfg.FailSafetyValue = fsv ? 1 : 0;
            cfg.ConfigId = cfgId;
            m_cfgId++;
            string payload = JsonConvert.SerializeObject(cfg);
            var topic = $"Advantech/{m_deviceInfo.MacId}/set/sensor/do_config/slot_0/ch_{channel}";
            byte[] actualPayload;
            return m_adamMqttClient.PublishWithAck(topic, payload, cfgId, out actualPayload);
        }
        /// <summary>
        /// Creates the client and attaches the message handler. It always returns true, and the
        /// caller ignores the result.
        /// </summary>
        private bool InitMqttClientConfig(MqttClientConfig mqttClientConfig)
        {
            m_adamMqttClient = new AdamMqttClient(mqttClientConfig);
            m_adamMqttClient.OnSubscribedTopicArrived += M_adamMqttClient_OnSubscribedTopicArrived;
            return true;
        }
        /// <summary>
        /// Checks go in a fixed order and the first substring that matches wins. Within each branch
        /// only topics containing "update" reach a handler, so the subscribed ack topics fall
        /// through with no effect.
        /// </summary>
        private void M_adamMqttClient_OnSubscribedTopicArrived(string topic, ArraySegment<byte> payload, bool retain)
        {
            var topic_parts = topic.Split('/');
            // For "Advantech/<mac>/cfg/UserDefMBAddr", last is "UserDefMBAddr" and secLast is
            // "cfg".
            var last = topic_parts[topic_parts.Length - 1];
            // Stays empty when the topic has fewer than three segments, so the Modbus branch
            // cannot match.
            var secLast = "";
            if (topic_parts.Length > 2)
            {
                secLast = topic_parts[topic_parts.Length - 2];
            }
            if (topic.IndexOf("di_value") != -1)
            {
                if (topic.IndexOf("update") != -1)
                {
                    UpdateDiStatus(payload);
                }
            }
            else if (topic.IndexOf("do_value") != -1)
            {
                if (topic.IndexOf("update") != -1)
                {
                    UpdateDoStatus(payload);
                }
            }
            else if (topic.IndexOf("di_config") != -1)
            {
                if (topic.IndexOf("update") != -1)
                {
                    UpdateDiChCfg(payload);
                }
            }
            else if (topic.IndexOf("do_config") != -1)
            {
                if (topic.IndexOf("update") != -1)
                {
                    UpDateDoChCfg(payload);
                }
            }
            else if (topic.IndexOf("do_genconfig") != -1)
            {
                if (topic.IndexOf("update") != -1)
                {
                    UpdateDoGenCfg(payload);
                }
            }
            else if (last == "UserDefMBAddr" && secLast == "cfg")
            {
                OnModbusChange(topic, payload);
            }
        }
        private void OnModbusChange(string topic, ArraySegment<byte> payload)
        {
            // The payload is read as plain UTF-8 text, not JSON. It is decoded from the segment's
            // offset and count only.
            var userdefModbusAddrStr = System.Text.Encoding.UTF8.GetString(payload.Array, payload.Offset, payload.Count);
            m_view.RefreshModbusAddress(userdefModbusAddrStr);
        }
        private void UpdateDiChCfg(ArraySegment<byte> payload)
        {
            // Replaces the whole cached config, so fields missing from the JSON fall back to their
            // defaults.
            var diChCfg = JsonConvert.DeserializeObject<JsonDiChCfg>(System.Text.Encoding.UTF8.GetString(payload.Array, payload.Offset, payload.Count));
            m_cloudIoCfg.DiChCfg[diChCfg.ChannelNumber] = diChCfg;
            // Before the channel reaches Updated, a config counts toward the two-message start.
            // After that a new config is only cached and appears at the next value update.
            if (m_cloudIoCfg.DiValueOrCfgInited[diChCfg.ChannelNumber] != IoInitValueUpdateState.Updated)
            {
                UpdateDiIoInitValueState(diChCfg.ChannelNumber);
            }
        }
        private void UpDateDoChCfg(ArraySegment<byte> payload)
        {
            var doChCfg = JsonConvert.DeserializeObject<JsonDoChCfg>(System.Text.Encoding.UTF8.GetString(payload.Array, payload.Offset, payload.Count));
            m_cloudIoCfg.DoChCfg[doChCfg.ChannelNumber] = doChCfg;
            // A fail-safe value of 1 shows as true, and any other value shows as false.
            m_view.UpdateDoChFsv(doChCfg.ChannelNumber, doChCfg.FailSafetyValue == 1);
        }
        private void UpdateDoGenCfg(ArraySegment<byte> payload)
        {
            var doGenCfg = JsonConvert.DeserializeObject<JsonDoGenCfg>(System.Text.Encoding.UTF8.GetString(payload.Array, payload.Offset, payload.Count));
            m_cloudIoCfg.DoGenCfg = doGenCfg;
            m_view.UpdateDoCommFsv(doGenCfg.CommunicationWdtEnable == 1);
        }
        private void UpdateDoStatus(ArraySegment<byte> payload)
        {
            var doChStatus = JsonConvert.DeserializeObject<JsonDoValue>(System.Text.Encoding.UTF8.GetString(payload.Array, payload.Offset, payload.Count));
            // DO values skip the init gating and go straight to the view; any ChannelValue above
            // zero counts as on.
            m_cloudIoCfg.DoValue[doChStatus.ChannelNumber] = doChStatus;
            var mode = doChStatus.Mode;
            m_view.UpdateDoStatus(doChStatus.ChannelNumber, mode, doChStatus.ChannelValue > 0 ? true : false);
        }
        /// <summary>
        /// NotInited moves to WaitingForUpdate on the first DI message. The second moves to Updated
        /// and draws the channel for the first time from whatever config and value are cached.
        /// </summary>
        private void UpdateDiIoInitValueState(int channel)
        {
            if (m_cloudIoCfg.DiValueOrCfgInited[channel] == IoInitValueUpdateState.NotInited)
            {
                m_cloudIoCfg.DiValueOrCfgInited[channel] = IoInitValueUpdateState.WaitingForUpdate;
            }
            else if(m_cloudIoCfg.DiValueOrCfgInited[channel] == IoInitValueUpdateState.WaitingForUpdate)
            {
                m_cloudIoCfg.DiValueOrCfgInited[channel] = IoInitValueUpdateState.Updated;
                this.UpdateDiStatusHelper(channel);
            }
        }
        private void UpdateDoIoInitValueState(int channel)
        {
            if (m_cloudIoCfg.DoValueOrCfgInited[channel] == IoInitValueUpdateState.NotInited)
            {
                m_cloudIoCfg.DoValueOrCfgInited[channel] = IoInitValueUpdateState.WaitingForUpdate;
            }
            else if (m_cloudIoCfg.DoValueOrCfgInited[channel] == IoInitValueUpdateState.WaitingForUpdate)
            {
                m_cloudIoCfg.DoValueOrCfgInited[channel] = IoInitValueUpdateState.Updated;
            }
        }
        private void UpdateDiStatusHelper(int channel)
        {
            var diChStatus = m_cloudIoCfg.DiValue[channel];
            var diChCfg = m_cloudIoCfg.DiChCfg[channel];
            bool isIoInitValueType = false;
            // A value whose mode differs from the configured mode is treated as a stale initial
            // reading. It is shown as off or as a zero count instead.
            if (diChStatus.Mode != diChCfg.Mode)
            {
                isIoInitValueType = true;
            }
                        // The configured mode, not the value's mode, picks the display mode and
                        // the counter format.
                        var mode = diChCfg.Mode;
            if (m_a6type == Adam6000Type.ADAM_6051)
            {
                // for counters
                if (diChStatus.ChannelNumber < (m_deviceInfo.Profile.DIn - ADAM6051_Counter_Count))
                {
                    // Only a value of exactly 1 counts as on for inputs.
                    bool status = diChStatus.ChannelValue == 1 ? true : false;
                    if (isIoInitValueType)
                    {
                        status = false;
                    }
                    m_view.UpdateDiStatus(diChStatus.ChannelNumber, mode, status);
                }
                else
                {
                    var counter_value_ = diChStatus.ChannelValue;
                    if (isIoInitValueType)
                    {
                        counter_value_ = 0;
                    }
                    // The value is formatted with the pattern and unit that match the configured
                    // counter mode, separated by a space.
                    var counter_str_ = $"{counter_value_.ToString(Counter.GetFormat(m_a6type, (byte)mode))} {Counter.GetUnitName(m_a6type, (byte)mode)}";
                    m_view.UpdateCounterStatus(diChStatus.ChannelNumber - (m_deviceInfo.Profile.DIn - ADAM6051_Counter_Count), counter_str_);
                }
            }
            else
            {
                bool value = diChStatus.ChannelValue == 1 ? true : false;
                if (isIoInitValueType)
                {
                    value = false;
                }
                m_view.UpdateDiStatus(diChStatus.ChannelNumber, mode, value);
            }
        }
        private void UpdateDiStatus(ArraySegment<byte> payload)
        {
            var diChStatus = JsonConvert.DeserializeObject<JsonDiValue>(System.Text.Encoding.UTF8.GetString(payload.Array, payload.Offset, payload.Count));
            // The value is stored first, so UpdateDiStatusHelper reads it whether it runs now or
            // after a later config message.
            m_cloudIoCfg.DiValue[diChStatus.ChannelNumber] = diChStatus;
            if (m_cloudIoCfg.DiValueOrCfgInited[diChStatus.ChannelNumber] != IoInitValueUpdateState.Updated)
            {
                UpdateDiIoInitValueState(diChStatus.ChannelNumber);
            }
            else
            {
                this.UpdateDiStatusHelper(diChStatus.ChannelNumber);
            }
        }
                /// <summary>
                /// Unsubscribes the same topic list used at setup and detaches the handler before
                /// disconnecting.
                /// </summary>
                public void Dispose()
        {
            if (m_adamMqttClient != null)
            {
                m_adamMqttClient.UnSubscribeTopic(this.m_topics);
                m_adamMqttClient.OnSubscribedTopicArrived -= M_adamMqttClient_OnSubscribedTopicArrived;
                m_adamMqttClient.Disconnect();
            }
        }
    }
}
