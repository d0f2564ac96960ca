/*
 * Presents and edits the setup of one digital output channel of a device reached over MQTT, and
 * keeps a local cache of every channel's configuration and value objects. The constructor fills
 * that cache with one default entry per channel, sets the view title, then connects and
 * subscribes. Incoming "update" messages replace cache entries and refresh the view only for this
 * presenter's channel. Each setter changes the cached object, stamps it with a new "Do"+counter
 * config id, serializes the whole object and publishes it to the channel's "set" topic. The bool
 * from PublishWithAck is returned. Dispose undoes the subscription and connection.
 */
using System;
using System.Collections.Generic;
using Advantech.AdamForm;
using Advantech.Cloud.MqttPayload;
using Advantech.Adam;
using Advantech.Common;
using Newtonsoft.Json;
using System.Text;
using Advantech.AdamMqttClientHelper;
using Advantech.Cloud.CloudIoPage.AdamDIO;
using System.Collections.Concurrent;
using Mqtt_managedClient;

namespace Advantech.Cloud.CloudIoPage.CloudDIO
{
    /// <summary>
    /// Presenter for a single DO channel view; the view calls the internal setters, and MQTT
    /// callbacks push data back through the IFormCloudDoChView methods.
    /// </summary>
    internal class FormCloudDoChPres
    {
        MqttDeviceInfo m_deviceInfo;
        IFormCloudDoChView m_view;
        /// <summary>
        /// Zero-based channel this presenter edits; the setters index both cache lists with it
        /// without a range check, so it must be below Profile.DOn.
        /// </summary>
        int m_iCh;

        Adam6000Type m_a6type;

        /// <summary>
        /// Four topics per channel, for update and ack, each for do_config and do_value, for every
        /// channel; e.g. DOn = 2 gives 8 topics. Dispose unsubscribes this same list.
        /// </summary>
        List<String> m_topics = new List<string>();
        Mqtt_managedClient.AdamMqttClient m_adamMqttClient = null;
        /// <summary>
        /// Holds one config entry and one value entry per channel, indexed by channel number. The
        /// setters serialize these whole objects, so fields not being changed are sent with the
        /// last values received from the device.
        /// </summary>
        CloudIoCfg m_cloudIoCfg;
        static string CfgIdPrefix = "Do";
        /// <summary>
        /// Counter behind the ConfigId strings: the first message gets "Do0", the next "Do1", and
        /// so on. It advances after every message, including in the loops of the all-channel
        /// setters.
        /// </summary>
        private int m_cfgId;

        public FormCloudDoChPres(IFormCloudDoChView view, MqttDeviceInfo deviceInfo, int tag)
        {
            m_view = view;
            m_deviceInfo = deviceInfo;

            // The "ADAM-" prefix is removed from the device name before the type lookup.
            m_a6type = UtClass.GetAdam6000Type(deviceInfo.DeviceName.Replace("ADAM-", ""));
            m_cfgId = 0;
            // The view tag is offset by 100, so tag 103 selects channel 3.
            m_iCh = tag - 100;


            // The cache must exist before SetupMqttClient subscribes, because the update handlers
            // check channel numbers against its list counts and write into it. With DOn of 0 the
            // lists stay empty, and any setter indexing them would throw.
            m_cloudIoCfg = new CloudIoCfg();
            if (m_deviceInfo.Profile.DOn > 0)
            {
                for (int i = 0; i < m_deviceInfo.Profile.DOn; i++)
                {
                    JsonDoChCfg doChCfg = new JsonDoChCfg();
                    doChCfg.ChannelNumber = i;
                    m_cloudIoCfg.DoChCfg.Add(doChCfg);

                    JsonDoValue doValue = new JsonDoValue();
                    doValue.ChannelNumber = i;
                    m_cloudIoCfg.DoValue.Add(doValue);
                }
            }

            InitView();
            SetupMqttClient();

        }

        private void InitView()
        {
            string s2 = m_deviceInfo.DeviceName;
            s2 += " DO[" + m_iCh.ToString() + "] setting:";

            m_view.ReflashTitle(s2);
        }

        /// <summary>
        /// True when the index picked in the view equals the cached mode, so the caller can skip
        /// sending an unchanged mode.
        /// </summary>
        internal bool ModeNotChanged(int selectedIndex)
        {
            int mode = m_cloudIoCfg.DoChCfg[m_iCh].Mode;
            return (selectedIndex == mode);
        }

        internal bool SetMode(int selectedIndex)
        {
            // The config id is built from the counter before it is incremented; it is passed with
            // the payload to PublishWithAck.
            string cfgId = string.Format("{0}{1}", CfgIdPrefix, m_cfgId);

            var currentCh = m_cloudIoCfg.DoChCfg[m_iCh];
            // The cache entry is changed before publishing, so it keeps the new mode even when the
            // publish returns false.
            if (currentCh == null) return false;
            currentCh.Mode = selectedIndex;
            currentCh.ConfigId = cfgId;
            m_cfgId++;

            string json = JsonConvert.SerializeObject(currentCh);
            string setJsonTopic = $"Advantech/{m_deviceInfo.MacId}/set/sensor/do_config/slot_0/ch_{m_iCh }";

            return m_adamMqttClient.PublishWithAck(setJsonTopic, json, cfgId, out byte[] receivcedPayload);
        }

        /// <summary>
        /// Both widths go out in one config message. The parameter names carry an m_ prefix, but
        /// they are plain arguments.
        /// </summary>
        internal bool SetPulseOutputWidth(uint m_lPulseHigh, uint m_lPulseLow)
        {
            string cfgId = string.Format("{0}{1}", CfgIdPrefix, m_cfgId);

            var currentCh = m_cloudIoCfg.DoChCfg[m_iCh];
            if (currentCh == null) return false;
            currentCh.HighSignalWidth = m_lPulseHigh;
            currentCh.LowSignalWidth = m_lPulseLow;
            currentCh.ConfigId = cfgId;
            m_cfgId++;

            string json = JsonConvert.SerializeObject(currentCh);
            string setJsonTopic = $"Advantech/{m_deviceInfo.MacId}/set/sensor/do_config/slot_0/ch_{m_iCh}";

            return m_adamMqttClient.PublishWithAck(setJsonTopic, json, cfgId, out byte[] receivcedPayload);
        }

        internal bool SetLowToHighDelay(uint delay)
        {
            string cfgId = string.Format("{0}{1}", CfgIdPrefix, m_cfgId);

            var currentCh = m_cloudIoCfg.DoChCfg[m_iCh];
            if (currentCh == null) return false;
            currentCh.LowToHighDelayTime = delay;
            currentCh.ConfigId = cfgId;
            m_cfgId++;

            string json = JsonConvert.SerializeObject(currentCh);
            string setJsonTopic = $"Advantech/{m_deviceInfo.MacId}/set/sensor/do_config/slot_0/ch_{m_iCh }";

            return m_adamMqttClient.PublishWithAck(setJsonTopic, json, cfgId, out byte[] receivcedPayload);

        }

        internal bool SetHighToLowDelay(uint delay)
        {
            string cfgId = string.Format("{0}{1}", CfgIdPrefix, m_cfgId);

            var currentCh = m_cloudIoCfg.DoChCfg[m_iCh];
            if (currentCh == null) return false;
            currentCh.HighToLowDelayTime = delay;
            currentCh.ConfigId = cfgId;
            m_cfgId++;

            string json = JsonConvert.SerializeObject(currentCh);
            string setJsonTopic = $"Advantech/{m_deviceInfo.MacId}/set/sensor/do_config/slot_0/ch_{m_iCh }";

            return m_adamMqttClient.PublishWithAck(setJsonTopic, json, cfgId, out byte[] receivcedPayload);
        }

        /// <summary>
        /// Subscribes to updates for every channel, not only m_iCh, so the cache reflects the
        /// device for all channels. SetSettingToAllChannel and SetKlvMaskToAllChannel rely on this
        /// when they re-send other channels' cached objects.
        /// </summary>
        private void SetupMqttClient()
        {
            for (int i = 0; i < m_deviceInfo.Profile.DOn; i++)
            {
                m_topics.Add($"Advantech/{m_deviceInfo.MacId}/update/sensor/do_config/slot_0/ch_{i}");
                m_topics.Add($"Advantech/{m_deviceInfo.MacId}/ack/set/sensor/do_config/slot_0/ch_{i}");

                m_topics.Add($"Advantech/{m_deviceInfo.MacId}/update/sensor/do_value/slot_0/ch_{i}");
                m_topics.Add($"Advantech/{m_deviceInfo.MacId}/ack/set/sensor/do_value/slot_0/ch_{i}");
            }

            // InitMqttClientConfig assigns a new client and hooks the callback before Connect, so
            // messages on the new subscriptions reach OnSubscribedTopicArrived.
            var res = InitMqttClientConfig(m_deviceInfo.MqttClientConf);

            if (m_adamMqttClient != null)
            {
                m_adamMqttClient.Connect();
                m_adamMqttClient.SubscribeTopic(m_topics);
            }
        }

        private bool InitMqttClientConfig(Advantech.AdamMqttClientHelper.MqttClientConfig mqttClientConfig)
        {
            m_adamMqttClient = new Mqtt_managedClient.AdamMqttClient(mqttClientConfig);
            m_adamMqttClient.OnSubscribedTopicArrived += OnSubscribedTopicArrived;
            return true;
        }

        /// <summary>
        /// Routes by substring search on the topic. "do_value" is tested first, and only topics
        /// containing "update" are handled, so ack topics are subscribed but ignored here. For
        /// example, "Advantech/&lt;mac&gt;/update/sensor/do_value/slot_0/ch_2" goes to
        /// UpdateDoStatus.
        /// </summary>
        void OnSubscribedTopicArrived(string topic, ArraySegment<byte> payload, bool retain)
        {
            string[] wordList = topic.Split('/');
            string methodStr = wordList[wordList.Length - 1];

            string slotStr = wordList[3];

            if (topic.IndexOf("do_value") != -1)
            {
                if (topic.IndexOf("update") != -1) UpdateDoStatus(payload);
            }
            else if (topic.IndexOf("do_config") != -1)
            {
                if (topic.IndexOf("update") != -1) UpDateDoChCfg(payload);
            }
        }

        /// <summary>
        /// Decodes the UTF-8 JSON in the segment using its offset and count. A null result or an
        /// out-of-range channel number is dropped.
        /// </summary>
        private void UpDateDoChCfg(ArraySegment<byte> payload)
        {

            JsonDoChCfg doChCfg = JsonConvert.DeserializeObject<JsonDoChCfg>(Encoding.UTF8.GetString(payload.Array, payload.Offset, payload.Count));
            if (doChCfg == null || doChCfg.ChannelNumber < 0 || doChCfg.ChannelNumber >= m_cloudIoCfg.DoChCfg.Count) return;
            // The entry is replaced for any channel before the own-channel check, so later setters
            // and all-channel copies use the latest device data.
            m_cloudIoCfg.DoChCfg[doChCfg.ChannelNumber] = doChCfg;
            if (doChCfg.ChannelNumber != m_iCh) return;
            int ch_mode = doChCfg.Mode;
            bool klv_mask = (doChCfg.KeepLastDOValue == 1);
            uint high = doChCfg.HighSignalWidth;
            uint low = doChCfg.LowSignalWidth;
            uint highdy = doChCfg.HighToLowDelayTime;
            uint lowdy = doChCfg.LowToHighDelayTime;
            // Panel, mode and setting views are refreshed in that order, all from the same
            // received object.
            m_view.RefreshPanel((byte)ch_mode, klv_mask);
            m_view.RefreshMode((byte)ch_mode);
            m_view.RefreshSetting((byte)ch_mode, high, low, highdy, lowdy);

        }

        /// <summary>
        /// Follows the same decode, range-check and cache-replace steps as UpDateDoChCfg, but for
        /// value messages.
        /// </summary>
        private void UpdateDoStatus(ArraySegment<byte> payload)
        {
            JsonDoValue doValue = JsonConvert.DeserializeObject<JsonDoValue>(Encoding.UTF8.GetString(payload.Array, payload.Offset, payload.Count));
            if (doValue == null || doValue.ChannelNumber < 0 || doValue.ChannelNumber >= m_cloudIoCfg.DoValue.Count) return;
            m_cloudIoCfg.DoValue[doValue.ChannelNumber] = doValue;
            if (doValue.ChannelNumber != m_iCh) return;

            // Modes 0, 2 and 3 show ChannelValue as an on/off state. Mode 1 shows the pulse state
            // with ChannelValue. Any other mode updates the cache but not the view.
            switch (doValue.Mode)
            {
                case (int)DOModeDefine.Mode_0_DigitalInput:
                case (int)DOModeDefine.Mode_2_DIFrequencyInput:
                case (int)DOModeDefine.Mode_3_DITotalizer:
                    m_view.RefreshDoValue(doValue.ChannelValue == 1);
                    break;
                case (int)DOModeDefine.Mode_1_DigitalOutput:
                    m_view.RefreshPulseOutputSetting(doValue.PulseOutputContinueState == 1, doValue.ChannelValue, doValue.ChannelValue);
                    break;
            }
        }

        /// <summary>
        /// Reverses SetupMqttClient: unsubscribe, detach the handler, then disconnect. Nothing is
        /// done if no client was created.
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
        /// Copies this channel's mode, widths and delays into every other channel's cached config
        /// and publishes each. KeepLastDOValue is not copied. The config id is built once, so every
        /// message in this call carries the same id while the counter still advances per channel.
        /// </summary>
        internal bool SetSettingToAllChannel()
        {
            string cfgId = string.Format("{0}{1}", CfgIdPrefix, m_cfgId);

            if (m_adamMqttClient != null)
            {
                for (int i = 0; i < m_deviceInfo.Profile.DOn; i++)
                {
                    if (i == m_iCh) continue;
                    var currentCh = m_cloudIoCfg.DoChCfg[i];
                    if (currentCh == null) return false;
                    currentCh.Mode = m_cloudIoCfg.DoChCfg[m_iCh].Mode;
                    currentCh.HighSignalWidth = m_cloudIoCfg.DoChCfg[m_iCh].HighSignalWidth;
                    currentCh.LowSignalWidth = m_cloudIoCfg.DoChCfg[m_iCh].LowSignalWidth;
                    currentCh.HighToLowDelayTime = m_cloudIoCfg.DoChCfg[m_iCh].HighToLowDelayTime;
                    currentCh.LowToHighDelayTime = m_cloudIoCfg.DoChCfg[m_iCh].LowToHighDelayTime;
                    currentCh.ConfigId = cfgId;
                    m_cfgId++;

                    string json = JsonConvert.SerializeObject(currentCh);
                    string setJsonTopic = $"Advantech/{m_deviceInfo.MacId}/set/sensor/do_config/slot_0/ch_{i}";

                    // Stops at the first failed publish and returns false. Channels already sent,
                    // and the cache entry of the failed one, stay changed.
                    if (false == m_adamMqttClient.PublishWithAck(setJsonTopic, json, cfgId, out byte[] receivcedPayload))
                        return false;
                }
                return true;
            }
            return false;
        }
        /// <summary>
        /// Sends KeepLastDOValue as 1 or 0 for this channel only.
        /// </summary>
        internal bool SetKlvMask(bool klvMask)
        {
            string cfgId = string.Format("{0}{1}", CfgIdPrefix, m_cfgId);

            var currentCh = m_cloudIoCfg.DoChCfg[m_iCh];
            if (currentCh == null) return false;
            currentCh.KeepLastDOValue = klvMask ? 1 : 0;
            currentCh.ConfigId = cfgId;
            m_cfgId++;

            string json = JsonConvert.SerializeObject(currentCh);
            string setJsonTopic = $"Advantech/{m_deviceInfo.MacId}/set/sensor/do_config/slot_0/ch_{m_iCh}";

            return m_adamMqttClient.PublishWithAck(setJsonTopic, json, cfgId, out byte[] receivcedPayload);
        }

        /// <summary>
        /// Unlike SetSettingToAllChannel, this loop includes this presenter's own channel. It
        /// shares that method's single config id and its stop-on-first-failure rule.
        /// </summary>
        internal bool SetKlvMaskToAllChannel(bool klvMask)
        {
            string cfgId = string.Format("{0}{1}", CfgIdPrefix, m_cfgId);

            if (m_adamMqttClient != null)
            {
                for (int i = 0; i < m_deviceInfo.Profile.DOn; i++)
                {
                    var currentCh = m_cloudIoCfg.DoChCfg[i];
                    if (currentCh == null) return false;
                    currentCh.KeepLastDOValue = klvMask ? 1 : 0;
                    currentCh.ConfigId = cfgId;
                    m_cfgId++;

                    string json = JsonConvert.SerializeObject(currentCh);
                    string setJsonTopic = $"Advantech/{m_deviceInfo.MacId}/set/sensor/do_config/slot_0/ch_{i}";

                    if (false == m_adamMqttClient.PublishWithAck(setJsonTopic, json, cfgId, out byte[] receivcedPayload))
                        return false;
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Uses the do_value topic. ChannelValue here holds the pulse count, while SetDoValue puts
        /// 0 or 1 in the same field.
        /// </summary>
        internal bool StartPulseOutput(bool isContinue, int pulseCount)
        {
            string cfgId = string.Format("{0}{1}", CfgIdPrefix, m_cfgId);

            var currentValue = m_cloudIoCfg.DoValue[m_iCh];
            if (currentValue == null) return false;
            currentValue.PulseOutputContinueState = isContinue ? 1 : 0;
            currentValue.ChannelValue = pulseCount;
            currentValue.ConfigId = cfgId;
            m_cfgId++;

            string json = JsonConvert.SerializeObject(currentValue);
            string setJsonTopic = $"Advantech/{m_deviceInfo.MacId}/set/sensor/do_value/slot_0/ch_{m_iCh}";

            return m_adamMqttClient.PublishWithAck(setJsonTopic, json, cfgId, out byte[] receivcedPayload);
        }

        internal bool StopPulseOutput()
        {
            string cfgId = string.Format("{0}{1}", CfgIdPrefix, m_cfgId);

            var currentValue = m_cloudIoCfg.DoValue[m_iCh];
            if (currentValue == null) return false;
            // StopPulseOutput is set to 1 for this message only and cleared in the cache once
            // serialized, so later value messages from this object do not carry it.
            currentValue.StopPulseOutput = 1;
            currentValue.ConfigId = cfgId;
            m_cfgId++;

            string json = JsonConvert.SerializeObject(currentValue);
            currentValue.StopPulseOutput = 0;
            string setJsonTopic = $"Advantech/{m_deviceInfo.MacId}/set/sensor/do_value/slot_0/ch_{m_iCh}";

            return m_adamMqttClient.PublishWithAck(setJsonTopic, json, cfgId, out byte[] receivcedPayload);
        }

        /// <summary>
        /// Sends the cached value object with ChannelValue set to 1 for true or 0 for false. Any
        /// pulse fields left in the cache by earlier calls are sent with it.
        /// </summary>
        internal bool SetDoValue(bool value)
        {
            string cfgId = string.Format("{0}{1}", CfgIdPrefix, m_cfgId);

            var currentValue = m_cloudIoCfg.DoValue[m_iCh];
            if (currentValue == null) return false;
            currentValue.ChannelValue = value ? 1 : 0;
            currentValue.ConfigId = cfgId;
            m_cfgId++;

            string json = JsonConvert.SerializeObject(currentValue);
            string setJsonTopic = $"Advantech/{m_deviceInfo.MacId}/set/sensor/do_value/slot_0/ch_{m_iCh}";

            return m_adamMqttClient.PublishWithAck(setJsonTopic, json, cfgId, out byte[] receivcedPayload);
        }
    }
}
