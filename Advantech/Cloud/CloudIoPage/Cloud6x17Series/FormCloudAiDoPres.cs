/*
 * Connects an analog-input and digital-output form to a device over MQTT, keeping a local cache of
 * the device's channel state in between. The constructor sizes that cache from the device profile,
 * subscribes to per-channel update and ack topics, and routes each incoming message by topic to a
 * handler. Each handler replaces the matching cache entry and refreshes the view. An AI reading is
 * drawn only after both a config and a value message have arrived for that channel. The public
 * setters edit the cached object, tag it with an incrementing config id and publish it with an
 * acknowledgement. Dispose undoes the subscription and disconnects.
 */
using System;
using System.Collections.Generic;
using System.Resources;
using System.Text;
using System.Windows.Forms;
using Advantech.Adam;
using Advantech.AdamForm;
using Advantech.Cloud.MqttPayload;
using Advantech.Cloud.CloudIoPage.AdamDIO;
using Advantech.AdamMqttClientHelper;
using Advantech.Common;
using Mqtt_managedClient;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Advantech.Cloud.CloudIoPage.Cloud6x17Series
{
    class FormCloudAiDoPres
    {
        /// <summary>
        /// Joined with m_cfgId to form the config id each set request carries and hands to
        /// PublishWithAck, e.g. "Ai0" and then "Ai1".
        /// </summary>
        static string CfgIdPrefix = "Ai";
        IFormCloudAiDoView m_view;
        MqttDeviceInfo m_deviceInfo;
        AdamMqttClient m_adamMqttClient;
        /// <summary>
        /// Every topic subscribed in SetupMqttClient; Dispose unsubscribes this same list.
        /// </summary>
        List<string> m_topics = new List<string>();

        /// <summary>
        /// Cached AI config, AI value, DO value and general AI config, with list index equal to
        /// channel number; incoming update messages replace entries wholesale.
        /// </summary>
        CloudIoCfg m_cloudIoCfg;
        Adam6000Type m_a6type;
        /// <summary>
        /// Each set method builds its id from the current value and then increments it, so
        /// consecutive requests carry distinct ids.
        /// </summary>
        int m_cfgId;

        /// <summary>
        /// Divisor used in UpdateData for the listed range codes, e.g. a payload value of 12345
        /// becomes 12.345.
        /// </summary>
        const float EngineeringDataScaling = 1000.0f;

        /// <summary>
        /// When ChkFwDetailVersionSupport fails against this string, the aggregate "data" topic is
        /// also subscribed.
        /// </summary>
        private const string FwVerSupportEnhancedAiValueTopic = "6.14 B03";

        public FormCloudAiDoPres(IFormCloudAiDoView view, MqttDeviceInfo deviceInfo)
        {
            this.m_view = view;
            this.m_deviceInfo = deviceInfo;
            this.m_cloudIoCfg = new CloudIoCfg();
            // The "ADAM-" prefix is stripped from the device name before it is mapped to an
            // Adam6000Type, which later gates burnout-enable handling.
            this.m_a6type = UtClass.GetAdam6000Type(m_deviceInfo.DeviceName.Replace("ADAM-", ""));
            this.m_cfgId = 0;

            // Adds one config, one value and one NotInited state per AI channel, so all three
            // lists share a length; the bounds checks in the update handlers compare against these
            // counts.
            if (this.m_deviceInfo.Profile.AIn > 0)
            {
                for (int i = 0; i < m_deviceInfo.Profile.AIn; i++)
                {
                    JsonAiChCfg jsonAiChCfg = new JsonAiChCfg();
                    jsonAiChCfg.ChannelNumber = i;
                    m_cloudIoCfg.AiChCfg.Add(jsonAiChCfg);

                    JsonAiValue jsonAiValue = new JsonAiValue();
                    jsonAiValue.ChannelNumber = i;
                    m_cloudIoCfg.AiValue.Add(jsonAiValue);

                    m_cloudIoCfg.AiValueOrCfgInited.Add(IoInitValueUpdateState.NotInited);
                }
            }

            if (this.m_deviceInfo.Profile.DOn > 0)
            {
                for (int i = 0; i < m_deviceInfo.Profile.DOn; i++)
                {
                    JsonDoChCfg jsonDoChCfg = new JsonDoChCfg();
                    jsonDoChCfg.ChannelNumber = i;
                    this.m_cloudIoCfg.DoChCfg.Add(jsonDoChCfg);

                    JsonDoValue jsonDoValue = new JsonDoValue();
                    jsonDoValue.ChannelNumber = i;
                    this.m_cloudIoCfg.DoValue.Add(jsonDoValue);
                }
            }
            // Subscribing comes last, so handlers that index the cached lists by channel number
            // cannot run before those lists are filled.
            SetupMqttClient();
        }

        void SetupMqttClient()
        {
            // Firmware that fails the threshold check also gets the aggregate data topic handled
            // by UpdateData.
            if (!UtClass.ChkFwDetailVersionSupport(m_deviceInfo.Profile.FwVer, FwVerSupportEnhancedAiValueTopic))
            {
                m_topics.Add("Advantech/" + this.m_deviceInfo.MacId + "/data");
            }

            // For each AI channel, adds update and ack topics for both config and value, e.g.
            // channel 2 yields ".../update/sensor/ai_config/slot_0/ch_2".
            for (int i = 0; i < m_deviceInfo.Profile.AIn; i++)
            {
                m_topics.Add(string.Format("Advantech/{0}/update/sensor/ai_config/slot_0/ch_{1}", m_deviceInfo.MacId, i));
                m_topics.Add(string.Format("Advantech/{0}/ack/set/sensor/ai_config/slot_0/ch_{1}", m_deviceInfo.MacId, i));

                m_topics.Add(string.Format("Advantech/{0}/update/sensor/ai_value/slot_0/ch_{1}", m_deviceInfo.MacId, i));
                m_topics.Add(string.Format("Advantech/{0}/ack/set/sensor/ai_value/slot_0/ch_{1}", m_deviceInfo.MacId, i));
            }

            for (int i = 0; i < m_deviceInfo.Profile.DOn; i++)
            {
                m_topics.Add(string.Format("Advantech/{0}/update/sensor/do_value/slot_0/ch_{1}", m_deviceInfo.MacId, i));
                m_topics.Add(string.Format("Advantech/{0}/ack/set/sensor/do_value/slot_0/ch_{1}", m_deviceInfo.MacId, i));
            }

            m_topics.Add("Advantech/" + this.m_deviceInfo.MacId + "/update/sensor/ai_genconfig/slot_0");
            m_topics.Add("Advantech/" + this.m_deviceInfo.MacId + "/ack/set/sensor/ai_genconfig/slot_0");

            m_topics.Add("Advantech/" + this.m_deviceInfo.MacId+"/cfg/UserDefMBAddr");

            // The arrival handler is attached here, before Connect and SubscribeTopic, so no
            // message arrives without a handler.
            InitMqttClientConfig(this.m_deviceInfo.MqttClientConf);
            if(m_adamMqttClient != null)
            {
                this.m_adamMqttClient.Connect();
                this.m_adamMqttClient.SubscribeTopic(m_topics);
            }
        }

        /// <summary>
        /// Creates a fresh client from the config and attaches the arrival handler; it returns true
        /// in every case.
        /// </summary>
        bool InitMqttClientConfig(MqttClientConfig mqttClientConfig)
        {
            this.m_adamMqttClient = new AdamMqttClient(mqttClientConfig);
            this.m_adamMqttClient.OnSubscribedTopicArrived += OnSubscribedTopicArrived;

            return true;
        }

        /// <summary>
        /// Tests topic substrings in the order ai_value, ai_config, ai_genconfig, do_value, then
        /// the exact last segment. Within each branch only topics containing "update" are handled,
        /// so the subscribed ack topics match a branch but are dropped.
        /// </summary>
        void OnSubscribedTopicArrived(string topic, ArraySegment<byte> payload, bool retain)
        {
            string[] topicSplit = topic.Split('/');
            string subTopic = topicSplit[topicSplit.Length - 1];
            string tmpTopic = "";
            // The second-to-last segment is used only to confirm the "cfg/UserDefMBAddr" form; it
            // stays empty for topics of two or fewer segments.
            if (topicSplit.Length > 2)
            {
                tmpTopic = topicSplit[topicSplit.Length - 2];
            }

            if (topic.IndexOf("ai_value") != -1)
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
            else if (topic.IndexOf("do_value") != -1)
            {
                if (topic.IndexOf("update") != -1)
                {
                    UpdateDoStatus(payload);
                }
            }
            else if (subTopic == "data")
            {
                UpdateData(payload);
            }
            else if(subTopic == "UserDefMBAddr" && tmpTopic == "cfg")
            {
                OnModbusChange(topic,payload);
            }
        }

        void OnModbusChange(string topic, ArraySegment<byte> payload)
        {
            // The payload text is passed to the view unparsed.
            string value = Encoding.UTF8.GetString(payload.Array, payload.Offset, payload.Count);
            m_view.RefreshModbusInfo(value);
        }

        /// <summary>
        /// Handles the aggregate message, a JSON object keyed "ai0", "ai1" and so on, and redraws
        /// every AI channel from it.
        /// </summary>
        void UpdateData(ArraySegment<byte> payload)
        {
            string data = Encoding.UTF8.GetString(payload.Array, payload.Offset, payload.Count);
            JObject allAiData = JObject.Parse(data);
            int channelCount = this.m_deviceInfo.Profile.AIn;
            float AIValue = 0;
            string AIKey;
            for (int i = 0; i < channelCount; i++)
            {
                AIKey = String.Format("ai{0}", i);
                // A missing key leaves AIValue at the number read for the previous channel, or 0
                // for channel 0.
                if (allAiData.ContainsKey(AIKey))
                {
                    AIValue = (float)allAiData[AIKey];
                }

                // Range, enable and status come from the cache, not from this message; only the
                // reading comes from the payload.
                JsonAiChCfg channelConfig = m_cloudIoCfg.AiChCfg[i];
                JsonAiValue channelValue = m_cloudIoCfg.AiValue[i];
                int inputRange = channelConfig.InputRange;
                bool isChannelEnable = channelConfig.ChannelEnable == 1;
                float value = AIValue;
                // For these range codes the reading is divided by EngineeringDataScaling, e.g.
                // 4000 becomes 4.0; every other code is shown as received.
                if (channelConfig.InputRange == 328 ||
                    channelConfig.InputRange == 327 ||
                    channelConfig.InputRange == 325 ||
                    channelConfig.InputRange == 323 ||
                    channelConfig.InputRange == 322 ||
                    channelConfig.InputRange == 320)
                {
                    value = value / EngineeringDataScaling;
                }

                ushort status = (ushort)channelValue.ChannelEventStatus;
                this.m_view.RefreshSingleChannel(i, inputRange, isChannelEnable, value, status);
            }
        }

        void UpdateAiGenCfg(ArraySegment<byte> payload)
        {
            string value = Encoding.UTF8.GetString(payload.Array, payload.Offset, payload.Count);
            JsonAiGenCfg data = JsonConvert.DeserializeObject<JsonAiGenCfg>(value);
            // The cached general config is replaced, so later setters send these reported fields
            // back.
            this.m_cloudIoCfg.AiGenCfg = data;

            // Burnout detection is reported as enabled unless the device type's value is 16018,
            // where it follows BurnOutEnable == 1.
            bool burnoutDetectionEnable = true;
            if ((int)m_a6type == 16018)
            {
                burnoutDetectionEnable = data.BurnOutEnable == 1;
            }
            m_view.RefreshIntegration((AiFilterMode)data.AiFilterMode);
            m_view.RefreshBurnoutDetectionMode(burnoutDetectionEnable, (AiBurnOutScaleMode)data.BurnOutMode);
        }

        /// <summary>
        /// Reads the cache only; a channel outside 0 to AIn-1 makes the List indexer throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        public int GetChannelRange(int channel)
        {
            return this.m_cloudIoCfg.AiChCfg[channel].InputRange;
        }

        public bool GetChannelEnable(int channel)
        {
            return this.m_cloudIoCfg.AiChCfg[channel].ChannelEnable == 1;
        }

        public bool SetDoValue(int channel, bool value)
        {
            // With m_cfgId at 5 the id is "Ai5" and the counter moves to 6 before publishing.
            string configId = CfgIdPrefix + m_cfgId;
            // The cached DO object is changed in place, so the cache holds the requested value
            // even when the publish fails, until a do_value update replaces it.
            JsonDoValue jsonDoValue = this.m_cloudIoCfg.DoValue[channel];
            jsonDoValue.ChannelNumber = channel;
            jsonDoValue.ChannelValue = (value == true) ? 1 : 0;
            jsonDoValue.ConfigId = configId;
            m_cfgId++;
            string payload = JsonConvert.SerializeObject(jsonDoValue);
            string topic = string.Format("Advantech/{0}/set/sensor/do_value/slot_0/ch_{1}", m_deviceInfo.MacId,jsonDoValue.ChannelNumber);

            byte[] dataArray = null;

            // Returns PublishWithAck's result; the reply data in dataArray is discarded.
            return this.m_adamMqttClient.PublishWithAck(topic, payload,configId, out dataArray);
        }

        void UpdateAiChCfg(ArraySegment<byte> payload)
        {
            // Every '+' character is removed from the text before it is deserialized.
            string value = Encoding.UTF8.GetString(payload.Array, payload.Offset, payload.Count).Replace("+","");
            JsonAiChCfg data = JsonConvert.DeserializeObject<JsonAiChCfg>(value);
            // Null messages and channel numbers outside the cached lists are dropped silently.
            if (data == null || data.ChannelNumber < 0 || data.ChannelNumber >= m_cloudIoCfg.AiChCfg.Count ||
                data.ChannelNumber >= m_cloudIoCfg.AiValueOrCfgInited.Count)
            {
                return;
            }
            m_cloudIoCfg.AiChCfg[data.ChannelNumber] = data;
            // A config arrival counts toward the two arrivals a channel needs before its value is
            // first drawn.
            if (this.m_cloudIoCfg.AiValueOrCfgInited[data.ChannelNumber] != IoInitValueUpdateState.Updated)
            {
                this.UpdateAiIoInitValueState(data.ChannelNumber);
            }
            m_view.RefreshChannelRange(data.ChannelNumber, (ushort)data.InputRange, true);
            m_view.RefreshChannelEnabled(data.ChannelNumber, data.ChannelEnable == 1);
        }

        void UpdateDoStatus(ArraySegment<byte> payload)
        {
            string value = Encoding.UTF8.GetString(payload.Array, payload.Offset, payload.Count);
            JsonDoValue data = JsonConvert.DeserializeObject<JsonDoValue>(value);
            if (data == null || data.ChannelNumber < 0 || data.ChannelNumber >= m_cloudIoCfg.DoValue.Count)
            {
                return;
            }
            m_cloudIoCfg.DoValue[data.ChannelNumber] = data;
            m_view.RefreshDoStatus(data.ChannelNumber, data.ChannelValue == 1);
        }

        /// <summary>
        /// Advances a channel's init state: the first arrival moves NotInited to WaitingForUpdate,
        /// and the second moves it to Updated and draws the channel. Any two arrivals count, e.g. a
        /// value then a config, or two values in a row.
        /// </summary>
        void UpdateAiIoInitValueState(int channel)
        {
            if (this.m_cloudIoCfg.AiValueOrCfgInited[channel] == IoInitValueUpdateState.NotInited)
            {
                this.m_cloudIoCfg.AiValueOrCfgInited[channel] = IoInitValueUpdateState.WaitingForUpdate;
            }
            else if (this.m_cloudIoCfg.AiValueOrCfgInited[channel] == IoInitValueUpdateState.WaitingForUpdate)
            {
                this.m_cloudIoCfg.AiValueOrCfgInited[channel] = IoInitValueUpdateState.Updated;
                this.UpdateAiStatusHelper(channel);
            }
        }

        /// <summary>
        /// Draws the cached value only when the cached config's range and enable match those
        /// carried in the value message; otherwise the view marks the channel not updated, so a
        /// reading taken under another range or enable state is not shown.
        /// </summary>
        private void UpdateAiStatusHelper(int channel)
        {
            JsonAiValue aiValue = this.m_cloudIoCfg.AiValue[channel];
            int inputRange = aiValue.InputRange;
            bool isChannelEnable = aiValue.ChannelEnable == 1;
            // Scaling uses the value message's own range code and raw value, both cast to ushort.
            float value = AnalogInput.GetScaledValue((ushort)inputRange, (ushort)aiValue.ChannelRawValue);
            ushort status = (ushort)aiValue.ChannelEventStatus;

            // The index is the message's ChannelNumber, which equals channel because
            // UpdateAiStatus stores each message at that index.
            JsonAiChCfg aiChConfig = this.m_cloudIoCfg.AiChCfg[aiValue.ChannelNumber];
            if (aiChConfig.InputRange != aiValue.InputRange || aiChConfig.ChannelEnable != aiValue.ChannelEnable)
            {
                this.m_view.SetAiChannelNotUpdatedState(channel);
            }
            else
            {
                this.m_view.RefreshSingleChannel(channel, inputRange, isChannelEnable, value, status);
                this.m_view.RefreshAiModbusCurrentValue(channel, (ushort)inputRange, isChannelEnable, aiValue.ChannelRawValue);
                this.m_view.RefreshAiMinValue(channel, (ushort)inputRange, isChannelEnable, aiValue.MinimumAIRawValue);
                this.m_view.RefreshAiMaxValue(channel, (ushort)inputRange, isChannelEnable, aiValue.MaximumAIRawValue);
            }
        }

        void UpdateAiStatus(ArraySegment<byte> payload)
        {
            string value = Encoding.UTF8.GetString(payload.Array, payload.Offset, payload.Count);
            JsonAiValue data = JsonConvert.DeserializeObject<JsonAiValue>(value);
            if (data == null || data.ChannelNumber < 0 || data.ChannelNumber >= m_cloudIoCfg.AiValue.Count ||
                data.ChannelNumber >= m_cloudIoCfg.AiChCfg.Count ||
                data.ChannelNumber >= m_cloudIoCfg.AiValueOrCfgInited.Count)
            {
                return;
            }
            // The message is cached before the state check, so the helper drawn on the second
            // arrival reads the newest value.
            m_cloudIoCfg.AiValue[data.ChannelNumber] = data;
            
            // Until the channel reaches Updated, a value message only advances the init state;
            // afterwards every value message redraws the channel.
            if (this.m_cloudIoCfg.AiValueOrCfgInited[data.ChannelNumber] != IoInitValueUpdateState.Updated)
            {
                this.UpdateAiIoInitValueState(data.ChannelNumber);
            }
            else
            {
                this.UpdateAiStatusHelper(data.ChannelNumber);
            }
        }

        public bool SetChannelRange(int channel, ushort range)
        {
            string configId = CfgIdPrefix + m_cfgId;
            JsonAiChCfg jsonAiChConfig = this.m_cloudIoCfg.AiChCfg[channel];
            // On a real range change the view is reset before sending, so the old reading, scaled
            // under the old range, is not left on screen.
            if (jsonAiChConfig.InputRange != range)
            {
                // Need to reset channel value and error code;
                this.m_view.SetAiChannelNotUpdatedState(channel);
            }
            // The cached config is changed in place whatever the publish result.
            jsonAiChConfig.InputRange = (int)range;
            jsonAiChConfig.ConfigId = configId;
            m_cfgId++;
            string payload = JsonConvert.SerializeObject(jsonAiChConfig);
            string topic = string.Format("Advantech/{0}/set/sensor/ai_config/slot_0/ch_{1}", m_deviceInfo.MacId, channel);

            byte[] dataArray = null;

            return this.m_adamMqttClient.PublishWithAck(topic, payload, configId, out dataArray);
        }

        public bool SetIntergrationTime(AiFilterMode integrationTime)
        {
            string configId = CfgIdPrefix + m_cfgId;
            // Sends the whole cached general config with only the filter mode and config id
            // changed, so all other fields go out as last reported.
            JsonAiGenCfg jsonAiGenCfg = this.m_cloudIoCfg.AiGenCfg;
            jsonAiGenCfg.AiFilterMode = (int)integrationTime;
            jsonAiGenCfg.ConfigId = configId;
            m_cfgId++;
            string payload = JsonConvert.SerializeObject(jsonAiGenCfg);
            string topic = "Advantech/" + this.m_deviceInfo.MacId + "/set/sensor/ai_genconfig/slot_0";

            byte[] dataArray = null;

            return this.m_adamMqttClient.PublishWithAck(topic, payload, configId, out dataArray);
        }

        public bool SetBurnoutMode(bool enable ,AiBurnOutScaleMode burnoutMode)
        {
            string configId = CfgIdPrefix + m_cfgId;
            JsonAiGenCfg jsonAiGenCfg = this.m_cloudIoCfg.AiGenCfg;
            // BurnOutEnable is written only for type value 16018; other types send it as last
            // received.
            if ((int)m_a6type == 16018)
            {
                jsonAiGenCfg.BurnOutEnable = (enable == true) ? 1: 0;
            }
            jsonAiGenCfg.BurnOutMode = (int)burnoutMode;
            jsonAiGenCfg.ConfigId = configId;
            m_cfgId++;
            string payload = JsonConvert.SerializeObject(jsonAiGenCfg);
            string topic = "Advantech/" + this.m_deviceInfo.MacId + "/set/sensor/ai_genconfig/slot_0";

            byte[] dataArray = null;

            return this.m_adamMqttClient.PublishWithAck(topic, payload, configId, out dataArray);
        }

        public bool SetChannelEnable(int channel, bool enable)
        {
            string configId = CfgIdPrefix + m_cfgId;
            JsonAiChCfg jsonAiChConfig = this.m_cloudIoCfg.AiChCfg[channel];
            // Sends the whole cached channel config with only the enable flag and config id
            // changed.
            jsonAiChConfig.ChannelEnable = (enable == true) ? 1 : 0;
            jsonAiChConfig.ConfigId = configId;
            m_cfgId++;
            string payload = JsonConvert.SerializeObject(jsonAiChConfig);
            string topic = string.Format("Advantech/{0}/set/sensor/ai_config/slot_0/ch_{1}", m_deviceInfo.MacId, channel);

            byte[] dataArray = null;

            return this.m_adamMqttClient.PublishWithAck(topic, payload, configId, out dataArray);
        }

        public void Dispose()
        {
            // Unsubscribes, detaches the handler and disconnects, in that order, so no handler
            // runs on a client being torn down.
            if(m_adamMqttClient != null)
            {
                this.m_adamMqttClient.UnSubscribeTopic(this.m_topics);
                this.m_adamMqttClient.OnSubscribedTopicArrived -= this.OnSubscribedTopicArrived;
                this.m_adamMqttClient.Disconnect();
            }
        }

        internal bool ClearMaxValue(int i_iChNo)
        {
            string configId = CfgIdPrefix + m_cfgId;
            // A fresh payload carrying only the clear flag and config id is sent, not the cached
            // value, to the channel's ai_value set topic.
            Json6017AiMaxValueClear jsonAiValue = new Json6017AiMaxValueClear();
            jsonAiValue.ClearMaximumValue = 1;
            jsonAiValue.ConfigId = configId;
            m_cfgId++;
            string payload = JsonConvert.SerializeObject(jsonAiValue);
            string topic = string.Format("Advantech/{0}/set/sensor/ai_value/slot_0/ch_{1}", m_deviceInfo.MacId, i_iChNo);

            byte[] dataArray = null;

            return this.m_adamMqttClient.PublishWithAck(topic, payload, configId, out dataArray);
        }

        internal bool ClearMinValue(int i_iChNo)
        {
            string configId = CfgIdPrefix + m_cfgId;
            // Same as ClearMaxValue, but it sets the minimum-clear flag.
            Json6017AiMinValueClear jsonAiValue = new Json6017AiMinValueClear();
            jsonAiValue.ClearMinimumValue = 1;
            jsonAiValue.ConfigId = configId;
            m_cfgId++;
            string payload = JsonConvert.SerializeObject(jsonAiValue);
            string topic = string.Format("Advantech/{0}/set/sensor/ai_value/slot_0/ch_{1}", m_deviceInfo.MacId, i_iChNo);

            byte[] dataArray = null;

            return this.m_adamMqttClient.PublishWithAck(topic, payload, configId, out dataArray);
        }
    }
}
