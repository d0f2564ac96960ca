/*
 * Mirrors one AI channel's alarm settings between the device and its page. Update messages on the
 * subscribed topics are parsed and cached in m_aiChCfg and m_doChCfg, and then the view is
 * refreshed. Each Set method edits that cache and publishes the whole object back on the matching
 * set topic, so a field the device has not yet reported goes out with its default value. The
 * constructor subscribes at once, and Dispose must be called to unsubscribe and disconnect the
 * client.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using Advantech.AdamMqttClientHelper;
using Advantech.Cloud.MqttPayload;
using Mqtt_managedClient;
using Newtonsoft.Json;

namespace Advantech.Cloud.CloudIoPage.Cloud6x17Series
{
    /// <summary>
    /// Presenter of one AI channel's alarm page over MQTT. It keeps the channel's last config and value
    /// and every DO channel's config (the DO side holds the alarm mapping: ACh is the AI channel that
    /// drives it, AMd which of its alarms), refreshes the view from the update topics and publishes set
    /// requests that wait for the matching ack.
    /// </summary>
    class FormCloudAlarmChPres
    {
        /// <summary>
        /// Prefix of the ConfigId that tags each publish, so the ids of one presenter run "Alarm0",
        /// "Alarm1" and so on.
        /// </summary>
        static string CfgIdPrefix = "Alarm";
        IFormCloudAlarmChView m_view;
        MqttDeviceInfo m_deviceInfo;
        AdamMqttClient m_adamMqttClient;
        /// <summary>
        /// SetupMqttClient subscribes to this list and Dispose unsubscribes the same list.
        /// </summary>
        List<string> m_topics = new List<string>();
        /// <summary>
        /// The AI channel this page shows; update messages for other channel numbers are dropped.
        /// </summary>
        int m_iChannel;
        int m_cfgId;

        JsonAiChCfg m_aiChCfg;
        /// <summary>
        /// Holds one entry per DO channel, indexed by channel number, so entry i always describes
        /// DO i.
        /// </summary>
        List<JsonDoChCfg> m_doChCfg = new List<JsonDoChCfg>();

        public FormCloudAlarmChPres(IFormCloudAlarmChView view, MqttDeviceInfo deviceInfo, int tag)
        {
            m_view = view;
            m_deviceInfo = deviceInfo;
            m_iChannel = tag;
            m_cfgId = 0;
            // These defaults hold until the first ai_config update replaces the whole object, and
            // UpdateAiValue compares incoming values against them until then.
            m_aiChCfg = new JsonAiChCfg();
            m_aiChCfg.ChannelNumber = tag;
            // Pre-filled so that UpdateDoChCfg can store by index and SetDoMapping can publish
            // before any do_config update has arrived.
            for (int i = 0; i < m_deviceInfo.Profile.DOn; i++)
            {
                JsonDoChCfg doChCfg = new JsonDoChCfg();
                doChCfg.ChannelNumber = i;
                m_doChCfg.Add(doChCfg);
            }
            // Subscribing comes last because messages may arrive right away, and the handlers read
            // m_aiChCfg and m_doChCfg.
            SetupMqttClient();
        }

        void SetupMqttClient()
        {
            // Topics are per channel, for example ch_3 on the AI side; ack topics are subscribed
            // too, but OnSubscribedTopicArrived ignores them.
            m_topics.Add(string.Format("Advantech/{0}/update/sensor/ai_config/slot_0/ch_{1}", m_deviceInfo.MacId, m_iChannel));
            m_topics.Add(string.Format("Advantech/{0}/ack/set/sensor/ai_config/slot_0/ch_{1}", m_deviceInfo.MacId, m_iChannel));
            m_topics.Add(string.Format("Advantech/{0}/update/sensor/ai_value/slot_0/ch_{1}", m_deviceInfo.MacId, m_iChannel));
            m_topics.Add(string.Format("Advantech/{0}/ack/set/sensor/ai_value/slot_0/ch_{1}", m_deviceInfo.MacId, m_iChannel));
            // Every DO channel's config is watched, since any DO may be mapped to this AI
            // channel's alarms.
            for (int i = 0; i < m_deviceInfo.Profile.DOn; i++)
            {
                m_topics.Add(string.Format("Advantech/{0}/update/sensor/do_config/slot_0/ch_{1}", m_deviceInfo.MacId, i));
                m_topics.Add(string.Format("Advantech/{0}/ack/set/sensor/do_config/slot_0/ch_{1}", m_deviceInfo.MacId, i));
            }
            m_topics.Add("Advantech/" + m_deviceInfo.MacId + "/update/sensor/ai_genconfig/slot_0");

            m_adamMqttClient = new AdamMqttClient(m_deviceInfo.MqttClientConf);
            // The handler is attached before subscribing, so messages sent right after the
            // subscribe, such as retained ones, are not missed.
            m_adamMqttClient.OnSubscribedTopicArrived += OnSubscribedTopicArrived;
            m_adamMqttClient.Connect();
            m_adamMqttClient.SubscribeTopic(m_topics);
        }

        void OnSubscribedTopicArrived(string topic, ArraySegment<byte> payload, bool retain)
        {
            // Ack topics carry the same names; only update topics refresh the page.
            if (topic.IndexOf("update") == -1)
                return;
            // The topic decides the payload type, and each branch deserializes into its own JSON
            // class.
            string value = Encoding.UTF8.GetString(payload.Array, payload.Offset, payload.Count);
            if (topic.IndexOf("ai_value") != -1)
                UpdateAiValue(JsonConvert.DeserializeObject<JsonAiValue>(value));
            else if (topic.IndexOf("ai_config") != -1)
                UpdateAiChCfg(JsonConvert.DeserializeObject<JsonAiChCfg>(value.Replace("+", "")));
            else if (topic.IndexOf("ai_genconfig") != -1)
                m_view.RefreshIntegrationTime((byte)JsonConvert.DeserializeObject<JsonAiGenCfg>(value).AiFilterMode);
            else if (topic.IndexOf("do_config") != -1)
                UpdateDoChCfg(JsonConvert.DeserializeObject<JsonDoChCfg>(value));
        }

        void UpdateAiChCfg(JsonAiChCfg data)
        {
            // A null result or another channel's config leaves the cache untouched.
            if (data == null || data.ChannelNumber != m_iChannel)
                return;
            // The whole cached object is replaced, so the next set publish sends what the device
            // last reported plus the change.
            m_aiChCfg = data;
            m_view.RefreshRange((ushort)data.InputRange);
            m_view.RefreshHighAlarmMode(data.EnableHighAlarm == 1, data.AlarmHighMode);
            m_view.RefreshLowAlarmMode(data.EnableLowAlarm == 1, data.AlarmLowMode);
            float fLimit;
            // Limits travel as strings and are parsed with the invariant culture, matching how the
            // Set*AlarmLimit methods write them; a limit that does not parse leaves the shown
            // limit as it was.
            if (float.TryParse(data.HighAlarmValue, NumberStyles.Float, CultureInfo.InvariantCulture, out fLimit))
                m_view.RefreshHighAlarmLimit(fLimit);
            if (float.TryParse(data.LowAlarmValue, NumberStyles.Float, CultureInfo.InvariantCulture, out fLimit))
                m_view.RefreshLowAlarmLimit(fLimit);
            m_view.RefreshChannelEnabled(data.ChannelEnable == 1);
        }

        void UpdateAiValue(JsonAiValue data)
        {
            if (data == null || data.ChannelNumber != m_iChannel)
                return;
            // A value measured under another range or enable state than the config's is stale.
            if (data.InputRange != m_aiChCfg.InputRange || data.ChannelEnable != m_aiChCfg.ChannelEnable)
            {
                m_view.SetAiChannelNotUpdatedState(m_iChannel);
                return;
            }
            m_view.RefreshChannelValue((ushort)data.InputRange, (ushort)data.ChannelRawValue);
            m_view.RefreshHighAlarmStatus(data.HighAlarmStatus != 0);
            m_view.RefreshLowAlarmStatus(data.LowAlarmStatus != 0);
        }

        void UpdateDoChCfg(JsonDoChCfg data)
        {
            if (data == null || data.ChannelNumber < 0 || data.ChannelNumber >= m_doChCfg.Count)
                return;
            // The stored entry is replaced even when the DO is mapped to another channel, which
            // keeps SetDoMapping's conflict check current.
            m_doChCfg[data.ChannelNumber] = data;
            // Both mapping flags are refreshed for this DO. For example, DO 2 reporting ACh 3 with
            // the high-alarm mode shows high mapped and low unmapped on channel 3's page, and both
            // unmapped on every other page.
            bool bMine = data.AiChDrivingAlarm == m_iChannel;
            m_view.RefreshHighAlarmMapping(bMine && data.DrivingAlarmMode == (int)AlarmDrived.HighAlarmDrived, data.ChannelNumber);
            m_view.RefreshLowAlarmMapping(bMine && data.DrivingAlarmMode == (int)AlarmDrived.LowAlarmDrived, data.ChannelNumber);
        }

        bool PublishWithAck(string subTopic, object cfg, string configId)
        {
            // For example, subTopic "ai_config/slot_0/ch_3" gives this device's
            // .../set/sensor/ai_config/slot_0/ch_3 topic.
            string topic = string.Format("Advantech/{0}/set/sensor/{1}", m_deviceInfo.MacId, subTopic);
            byte[] dataArray = null;
            // The reply bytes are discarded; the result is the client's success flag for the ack
            // that matches configId.
            return m_adamMqttClient.PublishWithAck(topic, JsonConvert.SerializeObject(cfg), configId, out dataArray);
        }

        string NextConfigId()
        {
            // Post-increment, so the first call returns "Alarm0" and the next "Alarm1"; the
            // counter belongs to this presenter and starts at 0.
            return CfgIdPrefix + (m_cfgId++);
        }

        bool SetAiChCfg()
        {
            // Each publish gets a fresh id, so each request carries its own id to wait for.
            m_aiChCfg.ConfigId = NextConfigId();
            return PublishWithAck("ai_config/slot_0/ch_" + m_iChannel, m_aiChCfg, m_aiChCfg.ConfigId);
        }

        public bool SetHighAlarmMode(bool enable, AlarmMode mode)
        {
            // Only these two fields change; the rest of the cached config is republished as last
            // received.
            m_aiChCfg.EnableHighAlarm = enable ? 1 : 0;
            m_aiChCfg.AlarmHighMode = (int)mode;
            return SetAiChCfg();
        }

        public bool SetLowAlarmMode(bool enable, AlarmMode mode)
        {
            m_aiChCfg.EnableLowAlarm = enable ? 1 : 0;
            m_aiChCfg.AlarmLowMode = (int)mode;
            return SetAiChCfg();
        }

        public bool SetHighAlarmLimit(float fLimit)
        {
            // The invariant culture keeps '.' as the decimal separator whatever the PC's locale,
            // so 1.5f becomes "1.5".
            m_aiChCfg.HighAlarmValue = fLimit.ToString(CultureInfo.InvariantCulture);
            return SetAiChCfg();
        }

        public bool SetLowAlarmLimit(float fLimit)
        {
            m_aiChCfg.LowAlarmValue = fLimit.ToString(CultureInfo.InvariantCulture);
            return SetAiChCfg();
        }

        /// <summary>
        /// Writes only the latched status (0) to the channel's ai_value.
        /// </summary>
        public bool SetHighAlarmLatchClear()
        {
            // The cached AI config is left unchanged; only the id counter advances.
            Json6017AiValueHighAlarm clear = new Json6017AiValueHighAlarm();
            clear.ConfigId = NextConfigId();
            return PublishWithAck("ai_value/slot_0/ch_" + m_iChannel, clear, clear.ConfigId);
        }

        public bool SetLowAlarmLatchClear()
        {
            Json6017AiValueLowAlarm clear = new Json6017AiValueLowAlarm();
            clear.ConfigId = NextConfigId();
            return PublishWithAck("ai_value/slot_0/ch_" + m_iChannel, clear, clear.ConfigId);
        }

        /// <summary>
        /// Maps this channel's alarm to DO doChannel, or (enable false) frees the DO it drives now.
        /// A DO already driven by another alarm is left as it is and reported by bConflict.
        /// </summary>
        public bool SetDoMapping(int doChannel, AlarmFunction function, bool enable, ref bool bConflict)
        {
            // Any function other than HighAlarm maps to the low-alarm mode.
            int drived = (function == AlarmFunction.HighAlarm) ? (int)AlarmDrived.HighAlarmDrived : (int)AlarmDrived.LowAlarmDrived;
            JsonDoChCfg doChCfg = null;
            if (enable)
            {
                // doChannel must lie in 0 to DOn-1, or the list indexer throws.
                doChCfg = m_doChCfg[doChannel];
                // A free DO (mode None) passes this check, and so does a DO already driving this
                // same alarm of this channel, which is then published again unchanged.
                if (doChCfg.DrivingAlarmMode != (int)AlarmDrived.None &&
                    (doChCfg.AiChDrivingAlarm != m_iChannel || doChCfg.DrivingAlarmMode != drived))
                {
                    bConflict = true;
                    // Nothing is published and true is returned; the caller tells a conflict from
                    // success only by bConflict, which this method never resets to false.
                    return true;
                }
                doChCfg.AiChDrivingAlarm = m_iChannel;
                doChCfg.DrivingAlarmMode = drived;
            }
            else
            {
                // Only the first DO driving this alarm is freed, and only its mode goes to None;
                // its ACh stays as it was.
                doChCfg = m_doChCfg.Find(cfg => cfg.AiChDrivingAlarm == m_iChannel && cfg.DrivingAlarmMode == drived);
                // When this alarm drives no DO, nothing is published and true is returned.
                if (doChCfg == null)
                    return true;
                doChCfg.DrivingAlarmMode = (int)AlarmDrived.None;
            }
            // The edited cache entry is published whole, under a new id, on its own DO topic.
            doChCfg.ConfigId = NextConfigId();
            return PublishWithAck("do_config/slot_0/ch_" + doChCfg.ChannelNumber, doChCfg, doChCfg.ConfigId);
        }

        public void Dispose()
        {
            // Undoes SetupMqttClient: unsubscribe, detach the handler, then disconnect.
            if (m_adamMqttClient != null)
            {
                m_adamMqttClient.UnSubscribeTopic(m_topics);
                m_adamMqttClient.OnSubscribedTopicArrived -= OnSubscribedTopicArrived;
                m_adamMqttClient.Disconnect();
            }
        }
    }
}
