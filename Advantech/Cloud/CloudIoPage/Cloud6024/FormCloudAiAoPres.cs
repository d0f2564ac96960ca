/*
 * Presents an analog/digital I/O module over MQTT, keeping a per-channel cache of configuration
 * and value records, forwarding device messages to the view and sending user changes back to the
 * device. The constructor sizes the cache from the device profile and then connects and
 * subscribes, so every channel slot exists before any message can arrive. Incoming messages are
 * routed by topic text to handlers that replace the cached record for the channel named in the
 * payload and refresh the view. Analog channels are not drawn until two config or value messages
 * have arrived for that channel. Setters edit the cache, stamp a config id and publish with an
 * acknowledgement; Dispose unsubscribes and disconnects.
 */
using System;
using System.Collections.Generic;

using Newtonsoft.Json;
using Mqtt_managedClient;
using Advantech.AdamMqttClientHelper;
using System.Text;
using Advantech.AdamForm;
using Advantech.Cloud.MqttPayload;
using Advantech.Adam;
using Advantech.Cloud.CloudIoPage.AdamDIO;
using Newtonsoft.Json.Linq;

namespace Advantech.Cloud.CloudIoPage.Cloud6024
{
    class FormCloudAiAoPres
    {
        /// <summary>
        /// Built once in SetupMqttClient and reused by Dispose, so the same topic set is
        /// unsubscribed as was subscribed.
        /// </summary>
        List<string> m_topics = new List<string>();
        IFormCloudAiAoView m_view;
        MqttDeviceInfo m_deviceInfo;
        Mqtt_managedClient.AdamMqttClient m_adamMqttClient;
        CloudIoCfg m_cloudIoCfg;
        /// <summary>
        /// Model type taken from the device name with the "ADAM-" prefix removed; it is used only
        /// when scaling raw analog input values.
        /// </summary>
        Adam6000Type m_a6type;
        /// <summary>
        /// Counter appended to CfgIdPrefix by every setter and then incremented, so successive
        /// requests carry ids such as "Ao0", "Ao1", "Ao2", whatever the I/O type.
        /// </summary>
        int m_cfgId;
        /// <summary>
        /// Factor between wire engineering data and displayed values for some ranges and units,
        /// e.g. 4500 on the wire is shown as 4.5.
        /// </summary>
        const float EngineeringDataScaling = 1000f;
        private const string UNIT_mV = "mV";
        private const string UNIT_V = "V";

        /// <summary>
        /// Handlers index the cache lists by the ChannelNumber in each payload, so each list gets
        /// one entry per profile channel in channel order; a payload channel at or beyond the
        /// profile count makes the list indexer throw.
        /// </summary>
        public FormCloudAiAoPres(
            IFormCloudAiAoView view, MqttDeviceInfo deviceInfo)
        {
            m_view = view;
            m_deviceInfo = deviceInfo;
            m_cloudIoCfg = new CloudIoCfg();
            m_a6type = UtClass.GetAdam6000Type(m_deviceInfo.DeviceName.Replace("ADAM-", ""));
            m_cfgId = 0;

            if (m_deviceInfo.Profile.AIn > 0)
            {
                for (int i = 0; i < m_deviceInfo.Profile.AIn; i++)
                {
                    var chCfg = new JsonAiChCfg();
                    chCfg.ChannelNumber = i;
                    m_cloudIoCfg.AiChCfg.Add(chCfg);

                    var chValue = new JsonAiValue();
                    chValue.ChannelNumber = i;
                    m_cloudIoCfg.AiValue.Add(chValue);

                    // Every analog input starts NotInited; see UpdateAiIoInitValueState for how it
                    // reaches Updated.
                    m_cloudIoCfg.AiValueOrCfgInited.Add(IoInitValueUpdateState.NotInited);
                }
            }

            if (m_deviceInfo.Profile.AOn > 0)
            {
                for (int i = 0; i < m_deviceInfo.Profile.AOn; i++)
                {
                    var chCfg = new JsonAoChCfg();
                    chCfg.ChannelNumber = i;
                    m_cloudIoCfg.AoChCfg.Add(chCfg);

                    var chValue = new JsonAoValue();
                    chValue.ChannelNumber = i;
                    m_cloudIoCfg.AoValue.Add(chValue);

                    // Analog outputs use the same NotInited start state as analog inputs.
                    m_cloudIoCfg.AoValueOrCfgInited.Add(IoInitValueUpdateState.NotInited);
                }
            }

            if (m_deviceInfo.Profile.DIn > 0)
            {
                for (int i = 0; i < m_deviceInfo.Profile.DIn; i++)
                {
                    var chValue = new JsonDiValue();
                    chValue.ChannelNumber = i;
                    m_cloudIoCfg.DiValue.Add(chValue);
                }
            }

            if (m_deviceInfo.Profile.DOn > 0)
            {
                for (int i = 0; i < m_deviceInfo.Profile.DOn; i++)
                {
                    var chValue = new JsonDoValue();
                    chValue.ChannelNumber = i;
                    m_cloudIoCfg.DoValue.Add(chValue);
                }
            }

            // Called last, after every cache list is filled, so messages arriving right after
            // subscription find their slots.
            SetupMqttClient();
        }

        void SetupMqttClient()
        {
            // When the firmware check against "6.04 B01" fails, the aggregate "data" topic is also
            // subscribed; UpdateData handles it.
            if( !UtClass.ChkFwDetailVersionSupport(m_deviceInfo.Profile.FwVer, "6.04 B01") )
            {
                m_topics.Add("Advantech/" + m_deviceInfo.MacId + "/data");
            }

            // Each analog input gets update and ack topics for config and value; the dispatcher
            // only acts on topics containing "update".
            for (int i = 0; i < m_deviceInfo.Profile.AIn; i++)
            {
                m_topics.Add(string.Format(
                    "Advantech/{0}/update/sensor/ai_config/slot_0/ch_{1}", m_deviceInfo.MacId, i));

                m_topics.Add(string.Format(
                    "Advantech/{0}/ack/set/sensor/ai_config/slot_0/ch_{1}", m_deviceInfo.MacId, i));

                m_topics.Add(string.Format(
                    "Advantech/{0}/update/sensor/ai_value/slot_0/ch_{1}", m_deviceInfo.MacId, i));

                m_topics.Add(string.Format(
                    "Advantech/{0}/ack/set/sensor/ai_value/slot_0/ch_{1}", m_deviceInfo.MacId, i));
            }

            for (int i = 0; i < m_deviceInfo.Profile.AOn; i++)
            {
                m_topics.Add(string.Format(
                    "Advantech/{0}/update/sensor/ao_config/slot_0/ch_{1}", m_deviceInfo.MacId, i));

                m_topics.Add(string.Format(
                    "Advantech/{0}/ack/set/sensor/ao_config/slot_0/ch_{1}", m_deviceInfo.MacId, i));

                m_topics.Add(string.Format(
                    "Advantech/{0}/update/sensor/ao_value/slot_0/ch_{1}", m_deviceInfo.MacId, i));

                m_topics.Add(string.Format(
                    "Advantech/{0}/ack/set/sensor/ao_value/slot_0/ch_{1}", m_deviceInfo.MacId, i));
            }

            // Digital inputs get only an update topic, since no setter writes them.
            for (int i = 0; i < m_deviceInfo.Profile.DIn; i++)
            {
                m_topics.Add(string.Format(
                    "Advantech/{0}/update/sensor/di_value/slot_0/ch_{1}", m_deviceInfo.MacId, i));
            }

            for (int i = 0; i < m_deviceInfo.Profile.DOn; i++)
            {
                m_topics.Add(string.Format(
                    "Advantech/{0}/update/sensor/do_value/slot_0/ch_{1}", m_deviceInfo.MacId, i));

                m_topics.Add(string.Format(
                    "Advantech/{0}/ack/set/sensor/do_value/slot_0/ch_{1}", m_deviceInfo.MacId, i));
            }

            // The general config topics are per slot rather than per channel.
            m_topics.Add("Advantech/" + m_deviceInfo.MacId + 
                "/update/sensor/ai_genconfig/slot_0");
            m_topics.Add("Advantech/" + m_deviceInfo.MacId + 
                "/ack/set/sensor/ai_genconfig/slot_0");

            m_topics.Add("Advantech/" + m_deviceInfo.MacId + 
                "/update/sensor/ao_genconfig/slot_0");
            m_topics.Add("Advantech/" + m_deviceInfo.MacId + 
                "/ack/set/sensor/ao_genconfig/slot_0");

            // Single device-wide topic; the dispatcher matches it by its last two path segments.
            m_topics.Add("Advantech/" + m_deviceInfo.MacId +
                "/cfg/UserDefMBAddr");

            InitMqttClientConfig(m_deviceInfo.MqttClientConf);

            if (m_adamMqttClient != null)
            {
                m_adamMqttClient.Connect();

                // Subscription follows Connect so the topics are registered on an open client.
                m_adamMqttClient.SubscribeTopic(m_topics);
            }
        }

        /// <summary>
        /// Creates the client and hooks the message handler before SetupMqttClient connects; it
        /// returns true on every path.
        /// </summary>
        bool InitMqttClientConfig(MqttClientConfig mqttClientConfig)
        {
            m_adamMqttClient = new Mqtt_managedClient.AdamMqttClient(mqttClientConfig);
            m_adamMqttClient.OnSubscribedTopicArrived += OnSubscribedTopicArrived;
            return true;
        }

        /// <summary>
        /// Splits the topic to get its last segment and, when there are more than two segments, the
        /// one before it; these are only used in the fallback branch for the data and Modbus
        /// topics.
        /// </summary>
        void OnSubscribedTopicArrived(string topic, ArraySegment<byte> payload, bool retain)
        {
            string[] topicArr = topic.Split('/');
            string topicName = topicArr[topicArr.Length - 1];
            string topicNameLv1 = "";
            if (topicArr.Length > 2)
            {
                topicNameLv1 = topicArr[topicArr.Length - 2];
            }

            // Matching is by substring and the branch order decides which handler runs;
            // "ao_genconfig" and "ai_genconfig" contain neither "ao_config" nor "ai_config", so
            // they reach their own branches.
            if (topic.IndexOf("ao_value") != -1)
            {
                // Ack topics contain "ack/set" and no "update" text, so they fall through without
                // any handler.
                if (topic.IndexOf("update") != -1)
                {
                    UpdateAoStatus(payload);
                }
            }
            else if (topic.IndexOf("ao_config") != -1)
            {
                if (topic.IndexOf("update") != -1)
                {
                    UpdateAoChCfg(payload);
                }
            }
            else if (topic.IndexOf("ao_genconfig") != -1)
            {
            }
            else if (topic.IndexOf("ai_value") != -1)
            {
                if (topic.IndexOf("update") != -1)
                {
                    UpdateAiStatus(payload);
                }
            }
            else if (topic.IndexOf("ai_config") != -1)
            {
                if (topic.IndexOf("update") != -1)
                {
                    UpdateAiChCfg(payload);
                }
            }
            else if (topic.IndexOf("ai_genconfig") != -1)
            {
                if (topic.IndexOf("update") != -1)
                {
                    UpdateAiGenCfg(payload);
                }
            }
            else if (topic.IndexOf("di_value") != -1)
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
            else
            {
                // Topics matching none of the I/O kinds are dispatched by their last segment.
                if (topicName == "data")
                {
                    UpdateData(payload);
                }
                else if (topicName == "UserDefMBAddr" && topicNameLv1 == "cfg")
                {
                    OnModbusChange(topic, payload);
                }
            }
        }

        /// <summary>
        /// The payload is decoded as UTF-8 and handed to the view as text without parsing.
        /// </summary>
        void OnModbusChange(string topic, ArraySegment<byte> payload)
        {
            var p = Encoding.UTF8.GetString(payload.Array,
                payload.Offset, payload.Count);

            m_view.RefreshModbusInfo(p);
        }

        /// <summary>
        /// Parses a flat JSON object whose keys are "ai0", "ai1", and so on, and refreshes every
        /// profile analog input from it.
        /// </summary>
        void UpdateData(ArraySegment<byte> payload)
        {
            var jobjContent = JObject.Parse(Encoding.UTF8.GetString(payload.Array,
                payload.Offset, payload.Count));

            int aiCount = m_deviceInfo.Profile.AIn;
            float fTmp = 0f;

            for (int i = 0; i < aiCount; i++)
            {
                var key = String.Format("ai{0}", i);
                if (jobjContent.ContainsKey(key))
                {
                    fTmp = (float)jobjContent[key];
                }

                var chCfg = m_cloudIoCfg.AiChCfg[i];
                var chValue = m_cloudIoCfg.AiValue[i];

                // Range and enable come from the cached channel config, not from this message.
                byte bRange = AiRangeCodeConverter.ToAdam(chCfg.InputRange);
                bool bEnable = (chCfg.ChannelEnable == 1 ? true : false);
                // For these six range codes the reported number is divided by 1000, e.g. 10000
                // becomes 10.0; other ranges are shown unscaled.
                if (chCfg.InputRange == 328 || chCfg.InputRange == 327 ||
                    chCfg.InputRange == 325 || chCfg.InputRange == 323 ||
                    chCfg.InputRange == 322 || chCfg.InputRange == 320)
                {
                    fTmp /= EngineeringDataScaling;
                }

                // A nonzero event status n becomes the single bit 2^n, e.g. status 3 gives flag 8;
                // status 0 gives no flags.
                UInt16 eventFlags;
                if (chValue.ChannelEventStatus == 0) eventFlags = 0;
                else eventFlags = (UInt16)Math.Pow(2, chValue.ChannelEventStatus);

                // -1 is passed as the raw value, as the aggregate message carries only engineering
                // numbers.
                m_view.RefreshAiValue(i, bEnable, bRange, fTmp, -1, eventFlags);
            }
        }

        /// <summary>
        /// Replaces the cached output record with the deserialized one; a ChannelValue of 1 shows
        /// as on, any other value as off.
        /// </summary>
        void UpdateDoStatus(ArraySegment<byte> payload)
        {
            var jssObj = JsonConvert.DeserializeObject<JsonDoValue>(
                Encoding.UTF8.GetString(payload.Array,
                payload.Offset, payload.Count));

            m_cloudIoCfg.DoValue[jssObj.ChannelNumber] = jssObj;

            int iChannel = jssObj.ChannelNumber;
            bool bVal = (jssObj.ChannelValue == 1 ? true : false);

            m_view.RefreshDoValue(iChannel, bVal);
        }

        /// <summary>
        /// Same flow as UpdateDoStatus, but the displayed state comes from SignalLogicStatus.
        /// </summary>
        void UpdateDiStatus(ArraySegment<byte> payload)
        {
            var jssObj = JsonConvert.DeserializeObject<JsonDiValue>(
                Encoding.UTF8.GetString(payload.Array,
                payload.Offset, payload.Count));

            m_cloudIoCfg.DiValue[jssObj.ChannelNumber] = jssObj;

            int iChannel = jssObj.ChannelNumber;
            bool bVal = (jssObj.SignalLogicStatus == 1 ? true : false);

            m_view.RefreshDiValue(iChannel, bVal);
        }

        /// <summary>
        /// The stored object is what SetIntergrationTime later edits and sends back, so the
        /// device's other general settings go out unchanged.
        /// </summary>
        void UpdateAiGenCfg(ArraySegment<byte> payload)
        {
            var jssObj = JsonConvert.DeserializeObject<JsonAiGenCfg>(
                Encoding.UTF8.GetString(payload.Array, payload.Offset, payload.Count));

            m_cloudIoCfg.AiGenCfg = jssObj;

            m_view.RefreshIntegration((byte)jssObj.AiFilterMode);
        }

        /// <summary>
        /// Every "+" in the text is removed before deserializing, so a value written as "+5" parses
        /// as 5.
        /// </summary>
        void UpdateAiChCfg(ArraySegment<byte> payload)
        {
            var jssObj = JsonConvert.DeserializeObject<JsonAiChCfg>(Encoding.UTF8.GetString(
                payload.Array, payload.Offset, payload.Count).Replace("+", ""));

            m_cloudIoCfg.AiChCfg[jssObj.ChannelNumber] = jssObj;

            // Channels that are not yet Updated advance their handshake state; after that, config
            // messages only refresh the enable and range controls.
            if (m_cloudIoCfg.AiValueOrCfgInited[jssObj.ChannelNumber] != IoInitValueUpdateState.Updated)
            {
                UpdateAiIoInitValueState(jssObj.ChannelNumber);
            }

            byte bRange = AiRangeCodeConverter.ToAdam(jssObj.InputRange);

            m_view.RefreshAiChannelEnabled(jssObj.ChannelNumber, jssObj.ChannelEnable == 1);
            m_view.RefreshAiRange(jssObj.ChannelNumber, bRange, true);
        }

        /// <summary>
        /// Counts arrivals for a channel: the first config or value message moves NotInited to
        /// WaitingForUpdate, and the second moves it to Updated and draws the cached value. E.g.
        /// config then value draws on the value; two configs in a row also reach Updated, because
        /// the state counts messages rather than their kind.
        /// </summary>
        private void UpdateAiIoInitValueState(int channel)
        {
            if (m_cloudIoCfg.AiValueOrCfgInited[channel] == IoInitValueUpdateState.NotInited)
            {
                m_cloudIoCfg.AiValueOrCfgInited[channel] = IoInitValueUpdateState.WaitingForUpdate;
            }
            else if (m_cloudIoCfg.AiValueOrCfgInited[channel] == IoInitValueUpdateState.WaitingForUpdate)
            {
                m_cloudIoCfg.AiValueOrCfgInited[channel] = IoInitValueUpdateState.Updated;
                UpdateAiStatusHelper(channel);
            }
        }

        /// <summary>
        /// Scales the raw count with the model type and the range echoed in the value message, and
        /// derives event flags as in UpdateData.
        /// </summary>
        void UpdateAiStatusHelper(int channel)
        {
            var chValue = m_cloudIoCfg.AiValue[channel];

            byte bRange = AiRangeCodeConverter.ToAdam(chValue.InputRange);
            bool bEnable = (chValue.ChannelEnable == 1 ? true : false);
            float fValue = AnalogInput.GetScaledValue(m_a6type, bRange, chValue.ChannelRawValue);
            int iChannelRawValue = chValue.ChannelRawValue;
            UInt16 eventFlags;

            if (chValue.ChannelEventStatus == 0)
                eventFlags = 0;
            else
                eventFlags = (UInt16)Math.Pow(2, chValue.ChannelEventStatus);

            var chCfg = m_cloudIoCfg.AiChCfg[chValue.ChannelNumber];
            // If the cached config no longer matches the range or enable echoed in the value, e.g.
            // after SetAiRange edits the cache, the channel is shown as not updated until a value
            // carrying the new settings arrives.
            if (chCfg.InputRange != chValue.InputRange ||
                chCfg.ChannelEnable != chValue.ChannelEnable)
            {
                m_view.SetAiChannelNotUpdatedState(channel);
            }
            else
            {
                m_view.RefreshAiValue(channel, bEnable, bRange, fValue, iChannelRawValue, eventFlags);
            }
        }

        /// <summary>
        /// Stores the value first so the helper reads it; before the channel is Updated the message
        /// only advances the handshake and nothing is drawn.
        /// </summary>
        void UpdateAiStatus(ArraySegment<byte> payload)
        {
            var jssObj = JsonConvert.DeserializeObject<JsonAiValue>(Encoding.UTF8.GetString(
                payload.Array, payload.Offset, payload.Count));

            m_cloudIoCfg.AiValue[jssObj.ChannelNumber] = jssObj;

            if (m_cloudIoCfg.AiValueOrCfgInited[jssObj.ChannelNumber] != IoInitValueUpdateState.Updated)
            {
                UpdateAiIoInitValueState(jssObj.ChannelNumber);
                return;
            }

            UpdateAiStatusHelper(jssObj.ChannelNumber);
        }

        /// <summary>
        /// Same "+" stripping and handshake as UpdateAiChCfg; range and startup value are refreshed
        /// on every config message.
        /// </summary>
        void UpdateAoChCfg(ArraySegment<byte> payload)
        {
            var jssObj = JsonConvert.DeserializeObject<JsonAoChCfg>(Encoding.UTF8.GetString(
                payload.Array, payload.Offset, payload.Count).Replace("+", ""));

            m_cloudIoCfg.AoChCfg[jssObj.ChannelNumber] = jssObj;
            if (m_cloudIoCfg.AoValueOrCfgInited[jssObj.ChannelNumber] != IoInitValueUpdateState.Updated)
            {
                UpdateAoIoInitValueState(jssObj.ChannelNumber);
            }

            byte bRange = AoRangeCodeConverter.ToAdam(jssObj.OutputRange);

            m_view.RefreshAoRange(jssObj.ChannelNumber, bRange);
            m_view.RefreshStartup(jssObj.ChannelNumber, bRange, jssObj.StartupValue);
        }

        private void UpdateAoIoInitValueState(int channelNumber)
        {
            if (m_cloudIoCfg.AoValueOrCfgInited[channelNumber] == IoInitValueUpdateState.NotInited)
            {
                m_cloudIoCfg.AoValueOrCfgInited[channelNumber] = IoInitValueUpdateState.WaitingForUpdate;
            }
            else if (m_cloudIoCfg.AoValueOrCfgInited[channelNumber] == IoInitValueUpdateState.WaitingForUpdate)
            {
                m_cloudIoCfg.AoValueOrCfgInited[channelNumber] = IoInitValueUpdateState.Updated;
                UpdateAoStatusHelper(channelNumber);
            }
        }
        /// <summary>
        /// Engineering data is divided by 1000 only when the unit is "mV" or "V", e.g. 2500 becomes
        /// 2.5; other units pass through unchanged.
        /// </summary>
        void UpdateAoStatusHelper(int channelNumber)
        {
            var chValue = m_cloudIoCfg.AoValue[channelNumber];

            byte bRange = AoRangeCodeConverter.ToAdam(chValue.OutputRange);
            float fValue = (float)chValue.ChannelEngineeringData;
            if (chValue.MappingUnit == UNIT_mV || chValue.MappingUnit == UNIT_V)
            {
                fValue = (float)chValue.ChannelEngineeringData / EngineeringDataScaling;
            }
            int iChannelRawValue = chValue.ChannelRawValue;
            // Only the output range is compared here; a mismatch marks the channel not updated
            // instead of showing a value under the old range.
            if (m_cloudIoCfg.AoChCfg[chValue.ChannelNumber].OutputRange != chValue.OutputRange)
            {
                m_view.SetAoChannelNotUpdatedState(channelNumber);
            }
            else
            {
                // When the ranges match, the value, output panel and both Modbus displays are
                // refreshed from the same value.
                m_view.RefreshAoValue(channelNumber, bRange, fValue);
                m_view.RefreshOutputPannel(channelNumber, bRange, fValue);
                m_view.RefreshAoModbus(channelNumber, bRange, iChannelRawValue);
                m_view.RefreshModbusAoValue(channelNumber, (UInt16)chValue.OutputRange, fValue);
            }
        }

        /// <summary>
        /// Same gating as UpdateAiStatus: values received before the handshake completes are cached
        /// but not drawn.
        /// </summary>
        void UpdateAoStatus(ArraySegment<byte> payload)
        {
            var jssObj = JsonConvert.DeserializeObject<JsonAoValue>(Encoding.UTF8.GetString(
                payload.Array, payload.Offset, payload.Count));

            m_cloudIoCfg.AoValue[jssObj.ChannelNumber] = jssObj;

            if (m_cloudIoCfg.AoValueOrCfgInited[jssObj.ChannelNumber] != IoInitValueUpdateState.Updated)
            {
                UpdateAoIoInitValueState(jssObj.ChannelNumber);
                return;
            }

            UpdateAoStatusHelper(jssObj.ChannelNumber);
        }

        /// <summary>
        /// Unsubscribes using the stored topic list, then unhooks the handler and disconnects, so
        /// no message reaches the presenter after disposal.
        /// </summary>
        public void Dispose()
        {
            if (m_adamMqttClient != null)
            {
                m_adamMqttClient.UnSubscribeTopic(m_topics);
                m_adamMqttClient.OnSubscribedTopicArrived -= OnSubscribedTopicArrived;
                m_adamMqttClient.Disconnect();
            }
        }

        /// <summary>
        /// Shared by every setter, including the analog input and digital output ones.
        /// </summary>
        private static string CfgIdPrefix = "Ao";

        /// <summary>
        /// Converts the range to the device's code and edits the cached config in place before
        /// publishing, so the cache holds the requested range whether or not the publish succeeds.
        /// Returns the PublishWithAck result; the reply payload is discarded.
        /// </summary>
        public bool SetAiRange(int channel, byte range)
        {
            string cfgId = string.Format("{0}{1}", CfgIdPrefix, m_cfgId);
            var jssObj = m_cloudIoCfg.AiChCfg[channel];

            var rangeCode = AiRangeCodeConverter.ToEdgeHub(range);
            // Marking the channel not updated here makes UpdateAiStatusHelper hold back values
            // until one arrives with the new range.
            if (jssObj.InputRange != rangeCode)
            {
                m_view.SetAiChannelNotUpdatedState(channel);
            }
            jssObj.InputRange = rangeCode;
            jssObj.ConfigId = cfgId;

            m_cfgId++;

            string sJsonContent = JsonConvert.SerializeObject(jssObj);
            string topic = string.Format(
                "Advantech/{0}/set/sensor/ai_config/slot_0/ch_{1}", m_deviceInfo.MacId, channel);
            byte[] retPayload;

            return m_adamMqttClient.PublishWithAck(topic, sJsonContent, cfgId, out retPayload);
        }

        /// <summary>
        /// Edits the cached general config received in UpdateAiGenCfg, so the other general
        /// settings are sent back as last reported.
        /// </summary>
        public bool SetIntergrationTime(byte integrationTime)
        {
            string cfgId = string.Format("{0}{1}", CfgIdPrefix, m_cfgId);
            var jssObj = m_cloudIoCfg.AiGenCfg;

            jssObj.AiFilterMode = integrationTime;
            jssObj.ConfigId = cfgId;

            m_cfgId++;

            string sJsonContent = JsonConvert.SerializeObject(jssObj);
            string topic = "Advantech/" + m_deviceInfo.MacId + "/set/sensor/ai_genconfig/slot_0";
            byte[] retPayload;

            return m_adamMqttClient.PublishWithAck(topic, sJsonContent, cfgId, out retPayload);
        }

        /// <summary>
        /// Sends the whole cached channel config with only the enable flag changed; a later value
        /// whose enable differs is held back by UpdateAiStatusHelper.
        /// </summary>
        public bool SetChannelEnable(int channel, bool enable)
        {
            string cfgId = string.Format("{0}{1}", CfgIdPrefix, m_cfgId);
            var jssObj = m_cloudIoCfg.AiChCfg[channel];

            jssObj.ChannelEnable = enable ? 1 : 0;
            jssObj.ConfigId = cfgId;

            m_cfgId++;

            string sJsonContent = JsonConvert.SerializeObject(jssObj);
            string topic = string.Format(
                "Advantech/{0}/set/sensor/ai_config/slot_0/ch_{1}", m_deviceInfo.MacId, channel);
            byte[] retPayload;

            return m_adamMqttClient.PublishWithAck(topic, sJsonContent, cfgId, out retPayload);
        }
        /// <summary>
        /// Reads from the cache, so the result reflects the last received or requested config.
        /// </summary>
        internal byte GetAiChannelRange(int channel)
        {
            return AiRangeCodeConverter.ToAdam(m_cloudIoCfg.AiChCfg[channel].InputRange);
        }

        internal byte GetAoRange(int channel)
        {
            return AoRangeCodeConverter.ToAdam(m_cloudIoCfg.AoChCfg[channel].OutputRange);
        }

        /// <summary>
        /// Applies the same unit rule as UpdateAoStatusHelper to the last cached value.
        /// </summary>
        internal float GetAoValue(int channel)
        {
            var chValue = m_cloudIoCfg.AoValue[channel];
            var fValue = (float)chValue.ChannelEngineeringData;
            if (chValue.MappingUnit == UNIT_mV || chValue.MappingUnit == UNIT_V)
            {
                fValue = (float)chValue.ChannelEngineeringData / EngineeringDataScaling;
            }
            return fValue;
        }

        internal int GetAoStartup(int channel)
        {
            return m_cloudIoCfg.AoChCfg[channel].StartupValue;
        }

        /// <summary>
        /// Same flow as SetAiRange, applied to the output config and the output not-updated state.
        /// </summary>
        internal bool SetAoRange(int channel, byte range)
        {
            string cfgId = string.Format("{0}{1}", CfgIdPrefix, m_cfgId);
            var jssObj = m_cloudIoCfg.AoChCfg[channel];
            var rangeCode = AoRangeCodeConverter.ToEdgeHub(range);
            if (jssObj.OutputRange != rangeCode)
            {
                m_view.SetAoChannelNotUpdatedState(channel);
            }
            jssObj.OutputRange = AoRangeCodeConverter.ToEdgeHub(range);
            jssObj.ConfigId = cfgId;

            m_cfgId++;

            string sJsonContent = JsonConvert.SerializeObject(jssObj);
            string topic = string.Format(
                "Advantech/{0}/set/sensor/ao_config/slot_0/ch_{1}", m_deviceInfo.MacId, channel);
            byte[] retPayload;

            return m_adamMqttClient.PublishWithAck(topic, sJsonContent, cfgId, out retPayload);
        }

        /// <summary>
        /// Sends the cached output config with only the startup value changed; the value is stored
        /// as given, without unit scaling.
        /// </summary>
        internal bool SetAoStartup(int channel, int startup)
        {
            string cfgId = string.Format("{0}{1}", CfgIdPrefix, m_cfgId);
            var jssObj = m_cloudIoCfg.AoChCfg[channel];

            jssObj.StartupValue = startup;
            jssObj.ConfigId = cfgId;

            m_cfgId++;

            string sJsonContent = JsonConvert.SerializeObject(jssObj);
            string topic = string.Format(
                "Advantech/{0}/set/sensor/ao_config/slot_0/ch_{1}", m_deviceInfo.MacId, channel);
            byte[] retPayload;

            return m_adamMqttClient.PublishWithAck(topic, sJsonContent, cfgId, out retPayload);
        }

        /// <summary>
        /// Builds a new request object rather than editing the cache; for "mV" or "V" units the
        /// value is multiplied by 1000, the inverse of the display scaling, e.g. 2.5 is sent as
        /// 2500. The unit comes from the last cached value message.
        /// </summary>
        internal bool SetAoValue(int iChannel, float fValue)
        {
            string cfgId = string.Format("{0}{1}", CfgIdPrefix, m_cfgId);

            var jssObj = m_cloudIoCfg.AoValue[iChannel];

            Json6024AoValue jssSetAoValue = new Json6024AoValue();
            jssSetAoValue.ChannelEngineeringData = (float)fValue;
            if (jssObj.MappingUnit == UNIT_mV || jssObj.MappingUnit == UNIT_V )
            {
                jssSetAoValue.ChannelEngineeringData = (float)fValue * EngineeringDataScaling;
            }
            jssSetAoValue.ConfigId = cfgId;

            m_cfgId++;

            string sJsonContent = JsonConvert.SerializeObject(jssSetAoValue);
            string topic = string.Format(
                "Advantech/{0}/set/sensor/ao_value/slot_0/ch_{1}", m_deviceInfo.MacId, iChannel);
            byte[] retPayload;

            return m_adamMqttClient.PublishWithAck(topic, sJsonContent, cfgId, out retPayload);
        }

        /// <summary>
        /// The cache is not touched; the shown output state changes only when the device publishes
        /// a do_value update.
        /// </summary>
        public bool SetDoValue(int channel, bool value)
        {
            string cfgId = string.Format("{0}{1}", CfgIdPrefix, m_cfgId);
            Json6024DoValue jsonDoValue = new Json6024DoValue();
            jsonDoValue.ChannelValue = value ? 1 : 0;
            jsonDoValue.ConfigId = cfgId;

            m_cfgId++;

            string sJsonContent = JsonConvert.SerializeObject(jsonDoValue);
            string topic = string.Format(
                "Advantech/{0}/set/sensor/do_value/slot_0/ch_{1}", m_deviceInfo.MacId, channel);
            byte[] retPayload;

            return m_adamMqttClient.PublishWithAck(topic, sJsonContent, cfgId, out retPayload);
        }
    }
}
