/*
 * Mirrors the analog-output and digital-input channels of one device over MQTT and passes their
 * state to a view. The constructor builds per-channel config, value and init-state lists in
 * m_cloudIoCfg, then connects and subscribes to the device's update, ack and Modbus-address
 * topics. OnSubscribedTopicArrived routes each payload, by topic text, to an Update method that
 * deserializes the JSON, stores it in those lists and refreshes m_view. Getters read the stored
 * entries. Set methods change fields on a stored entry, tag it with a running config id and
 * publish it with acknowledgement; Dispose unsubscribes and disconnects.
 */
using Advantech.Adam;
using Advantech.AdamForm;
using Advantech.Cloud.MqttPayload;
using Advantech.AdamMqttClientHelper;
using Advantech.Cloud.CloudIoPage.AdamDIO;
using Mqtt_managedClient;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Advantech.Cloud.CloudIoPage.Cloud6224
{
    internal class FormCloudAoDiPres
    {
        /// <summary>
        /// View that every Update method refreshes and that SetAoRangeUshort marks as not updated.
        /// </summary>
        private IFormCloudAoDiView m_view;

        MqttDeviceInfo m_deviceInfo;
        AdamMqttClient m_adamMqttClient;
        /// <summary>
        /// Filled once in SetupMqttClient and reused by Dispose, so the same topics are subscribed
        /// and later unsubscribed.
        /// </summary>
        List<string> m_topics = new List<string>();

        CloudIoCfg m_cloudIoCfg;
        Adam6000Type m_a6type;
        /// <summary>
        /// Divisor for values received in mV or V, and multiplier for values sent in those units: a
        /// received 5000 becomes 5.0, and a sent 2.5 becomes 2500.
        /// </summary>
        readonly float EngineeringDataScaling = 1000.0f;
        /// <summary>
        /// Counter appended to CfgIdPrefix to give each publish its own ConfigId ("AoDi0", "AoDi1",
        /// ...). Each Set method increments it once before publishing, whatever the publish result.
        /// </summary>
        int m_cfgId;
        static string CfgIdPrefix = "AoDi";

        private const string UNIT_mV = "mV";
        private const string UNIT_V = "V";

        public FormCloudAoDiPres(IFormCloudAoDiView view, MqttDeviceInfo deviceInfo)
        {
            m_view = view;
            m_deviceInfo = deviceInfo;
            m_cloudIoCfg = new CloudIoCfg();
            // The device name is passed to the lookup with its "ADAM-" prefix stripped.
            m_a6type = AdamForm.UtClass.GetAdam6000Type(m_deviceInfo.DeviceName.Replace("ADAM-", ""));
            m_cfgId = 0;

            // AO
            if (m_deviceInfo.Profile.AOn > 0)
            {
                // Entry i of each AO list is created with ChannelNumber i, so incoming messages
                // can index the lists directly by their ChannelNumber; a number outside 0..AOn-1
                // makes the List indexer throw.
                for (int i = 0; i < m_deviceInfo.Profile.AOn; ++i)
                {
                    JsonAoChCfg aoChCfg = new JsonAoChCfg();
                    aoChCfg.ChannelNumber = i;
                    m_cloudIoCfg.AoChCfg.Add(aoChCfg);

                    JsonAoValue aoValue = new JsonAoValue();
                    aoValue.ChannelNumber = i;
                    m_cloudIoCfg.AoValue.Add(aoValue);

                    // Each AO channel starts NotInited; UpdateAoIoInitValueState advances this
                    // flag until the channel is shown for the first time.
                    m_cloudIoCfg.AoValueOrCfgInited.Add(IoInitValueUpdateState.NotInited);
                }
            }
            // DI
            if (m_deviceInfo.Profile.DIn > 0)
            {
                for (int i = 0; i < m_deviceInfo.Profile.DIn; ++i)
                {
                    JsonDiChCfg diChCfg = new JsonDiChCfg();
                    diChCfg.ChannelNumber = i;
                    m_cloudIoCfg.DiChCfg.Add(diChCfg);

                    JsonDiValue diValue = new JsonDiValue();
                    diValue.ChannelNumber = i;
                    m_cloudIoCfg.DiValue.Add(diValue);

                    m_cloudIoCfg.DiValueOrCfgInited.Add(IoInitValueUpdateState.NotInited);
                }
            }

            // Runs after all lists are filled, so any message that arrives right after subscribing
            // finds an entry for its channel.
            SetupMqttClient();
        }

        /// <summary>
        /// Each AO channel adds four topics, each DI channel three, and three device-level topics
        /// follow. With 4 AO and 4 DI channels that gives 16 + 12 + 3 = 31 topics.
        /// </summary>
        private void SetupMqttClient()
        {
            // AO
            // update topic list
            for (int i = 0; i < m_deviceInfo.Profile.AOn; ++i)
            {
                m_topics.Add(string.Format("Advantech/{0}/update/sensor/ao_config/slot_0/ch_{1}", m_deviceInfo.MacId, i));
                m_topics.Add(string.Format("Advantech/{0}/ack/set/sensor/ao_config/slot_0/ch_{1}", m_deviceInfo.MacId, i));
                m_topics.Add(string.Format("Advantech/{0}/update/sensor/ao_value/slot_0/ch_{1}", m_deviceInfo.MacId, i));
                m_topics.Add(string.Format("Advantech/{0}/ack/set/sensor/ao_value/slot_0/ch_{1}", m_deviceInfo.MacId, i));
            }
            // DI
            for (int i = 0; i < m_deviceInfo.Profile.DIn; ++i)
            {
                m_topics.Add(string.Format("Advantech/{0}/update/sensor/di_config/slot_0/ch_{1}", m_deviceInfo.MacId, i));
                m_topics.Add(string.Format("Advantech/{0}/ack/set/sensor/di_config/slot_0/ch_{1}", m_deviceInfo.MacId, i));
                m_topics.Add(string.Format("Advantech/{0}/update/sensor/di_value/slot_0/ch_{1}", m_deviceInfo.MacId, i));
            }
            // AO Modbus Gen Setting
            m_topics.Add("Advantech/" + m_deviceInfo.MacId + "/update/sensor/ao_genconfig/slot_0");
            // General AO settings, including the safety-value enable flag, arrive on these
            // slot-level topics rather than per channel.
            m_topics.Add("Advantech/" + m_deviceInfo.MacId + "/ack/set/sensor/ao_genconfig/slot_0");

            // User-defined Modbus address topic list
            m_topics.Add("Advantech/" + m_deviceInfo.MacId + "/cfg/UserDefMBAddr");

            // Initialize MQTT client and create connection
            InitMqttClientConfig(m_deviceInfo.MqttClientConf);

            // Connect comes before SubscribeTopic so the subscriptions go out on an open
            // connection.
            if (m_adamMqttClient != null)
            {
                m_adamMqttClient.Connect();
                m_adamMqttClient.SubscribeTopic(m_topics);
            }
        }

        /// <summary>
        /// Creates the client and attaches the message handler before SetupMqttClient connects, so
        /// no arriving message goes unhandled; it returns true on every path.
        /// </summary>
        private bool InitMqttClientConfig(Advantech.AdamMqttClientHelper.MqttClientConfig mqttClientConfig)
        {
            m_adamMqttClient = new Mqtt_managedClient.AdamMqttClient(mqttClientConfig);
            m_adamMqttClient.OnSubscribedTopicArrived +=
                new Mqtt_managedClient.AdamMqttClient.EventHandler_OnSubscribedTopicArrived(OnSubscribedTopicArrived);
            return true;
        }

        /// <summary>
        /// Dispatches on substrings of the topic. Only topics containing "update" reach the AO and
        /// DI handlers, so "ack/set" topics are subscribed but ignored here. The UserDefMBAddr
        /// branch instead requires the exact last two segments "cfg/UserDefMBAddr".
        /// </summary>
        private void OnSubscribedTopicArrived(string topic, ArraySegment<byte> payload, bool retain)
        {
            var topicList = topic.Split('/');
            var topicEndStr = topicList[topicList.Length - 1];
            var parentFolderName = "";
            // Leaves parentFolderName empty for topics with fewer than three segments, so the
            // index never goes negative.
            if (topicList.Length > 2)
            {
                parentFolderName = topicList[topicList.Length - 2];
            }

            // "ao_genconfig" contains neither "ao_value" nor "ao_config", so the first matching
            // branch decides the handler.
            if (topic.IndexOf("ao_value") != -1)
            {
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
                if (topic.IndexOf("update") != -1)
                {
                    UpdateAoGenCfg(payload);
                }

            }
            else if (topic.IndexOf("di_value") != -1)
            {
                if (topic.IndexOf("update") != -1)
                {
                    UpdateDiStatus(payload);
                }
            }
            else if (topic.IndexOf("di_config") != -1)
            {
                if (topic.IndexOf("update") != -1)
                {
                    UpdateDiChCfg(payload);
                }
            }
            else if ((topicEndStr == "UserDefMBAddr") && (parentFolderName == "cfg"))
            {
                // The raw JSON is handed to the view unparsed.
                OnModbusChange(topic, payload);
            }
        }

        void OnModbusChange(string topic, ArraySegment<byte> payload)
        {
            var json = Encoding.UTF8.GetString(payload.Array, payload.Offset, payload.Count);
            m_view.RefreshModbusInfo(json);
        }

        /// <summary>
        /// Two AO messages for a channel, from the value topic or the config topic in any mix, are
        /// needed before it is first drawn. The first moves NotInited to WaitingForUpdate; the
        /// second moves it to Updated and calls UpdateAoStatusHelper. After that the flag stays
        /// Updated.
        /// </summary>
        private void UpdateAoIoInitValueState(int channel)
        {
            if (m_cloudIoCfg.AoValueOrCfgInited[channel] == IoInitValueUpdateState.NotInited)
            {
                m_cloudIoCfg.AoValueOrCfgInited[channel] = IoInitValueUpdateState.WaitingForUpdate;
            }
            else if (m_cloudIoCfg.AoValueOrCfgInited[channel] == IoInitValueUpdateState.WaitingForUpdate)
            {
                m_cloudIoCfg.AoValueOrCfgInited[channel] = IoInitValueUpdateState.Updated;
                UpdateAoStatusHelper(channel);
            }
        }

        /// <summary>
        /// Pushes the stored AO value of one channel to the view, unless the range in that value
        /// differs from the range in the stored channel config.
        /// </summary>
        private void UpdateAoStatusHelper(int channel)
        {
            var aoStatus = m_cloudIoCfg.AoValue[channel];
            var rawValue = aoStatus.ChannelRawValue;
            var range = (ushort)aoStatus.OutputRange;
            var eng = aoStatus.ChannelEngineeringData;

            var stateReg = (uint)aoStatus.ChannelEventStatus;
            // Splits the 32-bit event status into halves: 0x00010002 gives high16 = 1 and low16 =
            // 2.
            var high16 = (ushort)(stateReg >> 16);
            var low16 = (ushort)(stateReg & 0xFFFF);

            // Values in mV or V are divided by 1000 for display; any other unit is shown as
            // received.
            if (aoStatus.MappingUnit == UNIT_mV || aoStatus.MappingUnit == UNIT_V)
            {
                eng = aoStatus.ChannelEngineeringData / EngineeringDataScaling;
            }

            // While config and value disagree on range, as after SetAoRangeUshort until a matching
            // value arrives, the channel stays in the not-updated state and nothing else is
            // refreshed.
            if (m_cloudIoCfg.AoChCfg[aoStatus.ChannelNumber].OutputRange != aoStatus.OutputRange)
            {
                m_view.SetAoChannelNotUpdatedState(channel);
                return;
            }

            m_view.RefreshAoChannelValue(
                    channel,
                    range,
                    eng,
                    high16,
                    low16
                );
            m_view.RefreshOutputPanel(range);
        }

        /// <summary>
        /// Replaces the channel's stored value with the parsed payload. Before the channel reaches
        /// Updated, the message only advances the init state; after that, every value message
        /// refreshes the view.
        /// </summary>
        private void UpdateAoStatus(ArraySegment<byte> payload)
        {
            var json = Encoding.UTF8.GetString(payload.Array, payload.Offset, payload.Count);
            JsonAoValue jsonConvertObj = JsonConvert.DeserializeObject<JsonAoValue>(json);
            m_cloudIoCfg.AoValue[jsonConvertObj.ChannelNumber] = jsonConvertObj;

            if (m_cloudIoCfg.AoValueOrCfgInited[jsonConvertObj.ChannelNumber] != IoInitValueUpdateState.Updated)
            {
                UpdateAoIoInitValueState(jsonConvertObj.ChannelNumber);
            }
            else
            {
                UpdateAoStatusHelper(jsonConvertObj.ChannelNumber);
            }
        }

        /// <summary>
        /// Replaces the stored general AO config; SetAoSafetyEnable later reads and sends this
        /// stored object.
        /// </summary>
        private void UpdateAoGenCfg(ArraySegment<byte> payload)
        {
            var json = Encoding.UTF8.GetString(payload.Array, payload.Offset, payload.Count);
            m_cloudIoCfg.AoGenCfg = JsonConvert.DeserializeObject<JsonAoGenCfg>(json);
            RefreshAoModbusSettingSafetyInfo();
        }

        /// <summary>
        /// Collects the safety-enable flag and each channel's range code and safety value for the
        /// view.
        /// </summary>
        private void RefreshAoModbusSettingSafetyInfo()
        {
            var enableSafety = false;

            if (m_cloudIoCfg.AoGenCfg != null)
            {
                // Safety counts as enabled only when EnableSafetyValue is exactly 1; it stays
                // false while no general config has arrived.
                enableSafety = m_cloudIoCfg.AoGenCfg.EnableSafetyValue == 1 ? true : false;
            }

            // Arrays are sized by the channel count; a channel whose config entry is null keeps 0
            // for range and safety value.
            var aRangeCode = new UInt16[m_deviceInfo.Profile.AOn];
            var aSafetyValue = new UInt16[m_deviceInfo.Profile.AOn];

            for (int i = 0; i < m_deviceInfo.Profile.AOn; ++i)
            {
                if (m_cloudIoCfg.AoChCfg[i] != null)
                {
                    aRangeCode[i] = (UInt16)m_cloudIoCfg.AoChCfg[i].OutputRange;
                    aSafetyValue[i] = (UInt16)m_cloudIoCfg.AoChCfg[i].SafetyValue;
                }

                m_view.RefreshAoModbusSettingSafetyInfo(enableSafety, aRangeCode, aSafetyValue);
            }

        }

        /// <summary>
        /// Stores a channel's AO config, advances its init state if needed, and refreshes range,
        /// slew rate, Modbus values and safety info in the view.
        /// </summary>
        private void UpdateAoChCfg(ArraySegment<byte> payload)
        {
            // Every '+' is removed from the payload text, including any inside string values,
            // before Newtonsoft.Json parses it.
            var json = Encoding.UTF8.GetString(payload.Array, payload.Offset, payload.Count).Replace("+", "");
            JsonAoChCfg jsonConvertObj = JsonConvert.DeserializeObject<JsonAoChCfg>(json);
            m_cloudIoCfg.AoChCfg[jsonConvertObj.ChannelNumber] = jsonConvertObj;

            // Unlike UpdateAoStatus, this method has no else branch: once a channel is Updated,
            // config messages no longer redraw its value, only the settings below.
            if (m_cloudIoCfg.AoValueOrCfgInited[jsonConvertObj.ChannelNumber] != IoInitValueUpdateState.Updated)
            {
                UpdateAoIoInitValueState(jsonConvertObj.ChannelNumber);
            }

            m_view.RefreshAoChannelRange(jsonConvertObj.ChannelNumber, (UInt16)jsonConvertObj.OutputRange);
            m_view.RefreshAoChannelSlewRate(jsonConvertObj.ChannelNumber, (byte)jsonConvertObj.SlewRate);

            m_view.RefreshAoModbusValue(jsonConvertObj.ChannelNumber, (ushort)jsonConvertObj.OutputRange
                                    , (ushort)jsonConvertObj.SafetyValue, (byte)jsonConvertObj.SlewRate);

            RefreshAoModbusSettingSafetyInfo();
        }

        /// <summary>
        /// Stores the channel's DI value and shows its logic state as on only when
        /// SignalLogicStatus is 1; the mode is converted with ToAdam before display.
        /// </summary>
        private void UpdateDiStatus(ArraySegment<byte> payload)
        {
            var json = Encoding.UTF8.GetString(payload.Array, payload.Offset, payload.Count);
            JsonDiValue jsonConvertObj = JsonConvert.DeserializeObject<JsonDiValue>(json);
            m_cloudIoCfg.DiValue[jsonConvertObj.ChannelNumber] = jsonConvertObj;

            m_view.RefreshDiValue(
                jsonConvertObj.ChannelNumber,
                jsonConvertObj.SignalLogicStatus == 1,
                DiOperationModeConverter.ToAdam(jsonConvertObj.Mode)
            );
        }

        /// <summary>
        /// Stores the channel's DI config and passes the widths, the 0/1 filter and invert flags as
        /// booleans, and the converted mode to the view.
        /// </summary>
        private void UpdateDiChCfg(ArraySegment<byte> payload)
        {
            var json = Encoding.UTF8.GetString(payload.Array, payload.Offset, payload.Count);
            JsonDiChCfg jsonConvertObj = JsonConvert.DeserializeObject<JsonDiChCfg>(json);
            m_cloudIoCfg.DiChCfg[jsonConvertObj.ChannelNumber] = jsonConvertObj;

            m_view.RefreshDiChannelConfig(jsonConvertObj.ChannelNumber,
                                        jsonConvertObj.MinHighSignalWidth,
                                        jsonConvertObj.MinLowSignalWidth,
                                        jsonConvertObj.DigitalFilter == 1,
                                        jsonConvertObj.InvertSignal == 1
                                        );

            m_view.RefreshDiChannelOpMode(DiOperationModeConverter.ToAdam(jsonConvertObj.Mode), jsonConvertObj.ChannelNumber);
        }

        /// <summary>
        /// Reads the stored DI config, so the result reflects the last config message or Set call
        /// for that channel.
        /// </summary>
        internal byte GetDiChannelOpMode(int channel)
        {
            return DiOperationModeConverter.ToAdam(m_cloudIoCfg.DiChCfg[channel].Mode);
        }

        /// <summary>
        /// Returns through the ref parameters. Only a stored value of 1 maps to true for the filter
        /// and invert flags.
        /// </summary>
        internal void GetDiChannelConfig(int i_iChannel, ref uint filterHigh, ref uint filterLow, ref bool digitalFilterEn, ref bool invertSignalEn)
        {
            var jsonConvertObj = m_cloudIoCfg.DiChCfg[i_iChannel];

            filterHigh = jsonConvertObj.MinHighSignalWidth;
            filterLow = jsonConvertObj.MinLowSignalWidth;
            digitalFilterEn = jsonConvertObj.DigitalFilter == 1 ? true : false;
            invertSignalEn = jsonConvertObj.InvertSignal == 1 ? true : false;
        }

        /// <summary>
        /// Applies the same mV/V scaling as UpdateAoStatusHelper, so callers get the displayed
        /// number; a stored 2500 in mV returns 2.5.
        /// </summary>
        internal float GetAoValue(int channel)
        {
            var jsonConvertObj = m_cloudIoCfg.AoValue[channel];

            var value = jsonConvertObj.ChannelEngineeringData;
            if (jsonConvertObj.MappingUnit == UNIT_mV || jsonConvertObj.MappingUnit == UNIT_V)
            {
                value = jsonConvertObj.ChannelEngineeringData / EngineeringDataScaling;
            }

            return value;
        }

        internal ushort GetAoStartupValue(int channel)
        {
            return (ushort)m_cloudIoCfg.AoChCfg[channel].StartupValue;
        }

        internal ushort GetAoSafetyValue(int channel)
        {
            return (ushort)m_cloudIoCfg.AoChCfg[channel].SafetyValue;
        }

        internal ushort GetAoChannelRange(int channel)
        {
            return (ushort)m_cloudIoCfg.AoChCfg[channel].OutputRange;
        }

        internal byte GetAoChannelSlewRate(int channel)
        {
            return (byte)m_cloudIoCfg.AoChCfg[channel].SlewRate;
        }

        /// <summary>
        /// Changes the stored general AO config and publishes it. The config id is built before
        /// m_cfgId is incremented, so the published ConfigId is the one passed to PublishWithAck.
        /// </summary>
        internal bool SetAoSafetyEnable(bool enabled)
        {
            var cfgId = string.Format("{0}{1}", CfgIdPrefix, m_cfgId);
            var jsonConvertObj = m_cloudIoCfg.AoGenCfg;
            jsonConvertObj.EnableSafetyValue = enabled == true ? 1 : 0;
            jsonConvertObj.ConfigId = cfgId;
            m_cfgId += 1;
            var v_setConfigPayload = JsonConvert.SerializeObject(jsonConvertObj);
            var v_setConfigTopic = "Advantech/" + m_deviceInfo.MacId + "/set/sensor/ao_genconfig/slot_0";
            return m_adamMqttClient.PublishWithAck(v_setConfigTopic, v_setConfigPayload, cfgId, out _);
        }

        /// <summary>
        /// Converts the display value back to device units before sending: 2.5 in V is sent as
        /// 2500. This is the inverse of GetAoValue.
        /// </summary>
        internal bool SetAoValue(int channel, float fValue)
        {
            var cfgId = string.Format("{0}{1}", CfgIdPrefix, m_cfgId);
            var jsonConvertObj = m_cloudIoCfg.AoValue[channel];
            jsonConvertObj.ChannelNumber = channel;
            jsonConvertObj.ChannelEngineeringData = fValue;

            if (jsonConvertObj.MappingUnit == UNIT_mV || jsonConvertObj.MappingUnit == UNIT_V)
            {
                jsonConvertObj.ChannelEngineeringData = fValue * EngineeringDataScaling;
            }

            jsonConvertObj.ConfigId = cfgId;
            m_cfgId += 1;
            var v_setConfigPayload = JsonConvert.SerializeObject(jsonConvertObj);
            var v_setConfigTopic = string.Format("Advantech/{0}/set/sensor/ao_value/slot_0/ch_{1}",
                                              m_deviceInfo.MacId, channel);
            return m_adamMqttClient.PublishWithAck(v_setConfigTopic, v_setConfigPayload, cfgId, out _);
        }

        /// <summary>
        /// Sends the whole stored channel config with only StartupValue and ConfigId changed, so
        /// the other fields go out with their last known values.
        /// </summary>
        internal bool SetAoStartupValue(int channel, ushort usValue)
        {
            var cfgId = string.Format("{0}{1}", CfgIdPrefix, m_cfgId);
            var jsonConvertObj = m_cloudIoCfg.AoChCfg[channel];
            jsonConvertObj.ChannelNumber = channel;
            jsonConvertObj.StartupValue = usValue;
            jsonConvertObj.ConfigId = cfgId;
            m_cfgId += 1;
            var v_setConfigPayload = JsonConvert.SerializeObject(jsonConvertObj);
            var v_setConfigTopic = string.Format("Advantech/{0}/set/sensor/ao_config/slot_0/ch_{1}",
                                              m_deviceInfo.MacId, channel);
            return m_adamMqttClient.PublishWithAck(v_setConfigTopic, v_setConfigPayload, cfgId, out _);
        }

        /// <summary>
        /// Sends the whole stored channel config with only SafetyValue and ConfigId changed.
        /// </summary>
        internal bool SetAoSafetyValue(int channel, ushort usValue)
        {
            var cfgId = string.Format("{0}{1}", CfgIdPrefix, m_cfgId);
            var jsonConvertObj = m_cloudIoCfg.AoChCfg[channel];
            jsonConvertObj.ChannelNumber = channel;
            jsonConvertObj.SafetyValue = usValue;
            jsonConvertObj.ConfigId = cfgId;
            m_cfgId += 1;
            var v_setConfigPayload = JsonConvert.SerializeObject(jsonConvertObj);
            var v_setConfigTopic = string.Format("Advantech/{0}/set/sensor/ao_config/slot_0/ch_{1}",
                                              m_deviceInfo.MacId, channel);
            return m_adamMqttClient.PublishWithAck(v_setConfigTopic, v_setConfigPayload, cfgId, out _);
        }

        /// <summary>
        /// When the requested range differs from the stored one, the channel is marked not updated
        /// before publishing. UpdateAoStatusHelper keeps it that way until a value with the new
        /// range arrives.
        /// </summary>
        internal bool SetAoRangeUshort(int channel, ushort range)
        {
            var cfgId = string.Format("{0}{1}", CfgIdPrefix, m_cfgId);
            var jsonConvertObj = m_cloudIoCfg.AoChCfg[channel];

            if (jsonConvertObj.OutputRange != range)
            {
                m_view.SetAoChannelNotUpdatedState(channel);
            }

            jsonConvertObj.OutputRange = range;
            jsonConvertObj.ConfigId = cfgId;
            m_cfgId += 1;
            var v_setConfigPayload = JsonConvert.SerializeObject(jsonConvertObj);
            var v_setConfigTopic = string.Format("Advantech/{0}/set/sensor/ao_config/slot_0/ch_{1}",
                                              m_deviceInfo.MacId, channel);
            return m_adamMqttClient.PublishWithAck(v_setConfigTopic, v_setConfigPayload, cfgId, out _);
        }

        /// <summary>
        /// Sets ConfigId and SlewRate on the stored config for the given channel and publishes it
        /// to that channel's ao_config set topic.
        /// </summary>
        internal bool SetAoSlewRate(int iChannel, byte bySlewRate)
        {
            var cfgId = string.Format("{0}{1}", CfgIdPrefix, m_cfgId);
            var jsonConvertObj = m_cloudIoCfg.AoChCfg[iChannel];
            jsonConvertObj.SlewRate = bySlewRate;
            jsonConvertObj.ConfigId = cfgId;
            m_cfgId += 1;
            var v_setConfigPayload = JsonConvert.SerializeObject(jsonConvertObj);
            var v_setConfigTopic = string.Format("Advantech/{0}/set/sensor/ao_config/slot_0/ch_{1}",
                                              m_deviceInfo.MacId, iChannel);
            return m_adamMqttClient.PublishWithAck(v_setConfigTopic, v_setConfigPayload, cfgId, out _);
        }

        /// <summary>
        /// Booleans are sent as 1 or 0, matching how UpdateDiChCfg and GetDiChannelConfig read them
        /// back.
        /// </summary>
        internal bool SetDiChannelConfig(int channel, uint lHigh, uint lLow, bool digitalFilterEn, bool invertSignalEn)
        {
            var cfgId = string.Format("{0}{1}", CfgIdPrefix, m_cfgId);
            var jsonConvertObj = m_cloudIoCfg.DiChCfg[channel];
            jsonConvertObj.DigitalFilter = digitalFilterEn == true ? 1 : 0;
            jsonConvertObj.InvertSignal = invertSignalEn == true ? 1 : 0;
            jsonConvertObj.MinHighSignalWidth = lHigh;
            jsonConvertObj.MinLowSignalWidth = lLow;
            jsonConvertObj.ConfigId = cfgId;
            m_cfgId += 1;
            var v_setConfigPayload = JsonConvert.SerializeObject(jsonConvertObj);
            var v_setConfigTopic = string.Format("Advantech/{0}/set/sensor/di_config/slot_0/ch_{1}",
                                              m_deviceInfo.MacId, channel);
            return m_adamMqttClient.PublishWithAck(v_setConfigTopic, v_setConfigPayload, cfgId, out _);
        }

        internal bool SetDiOperationMode(int channel, byte mode)
        {
            var cfgId = string.Format("{0}{1}", CfgIdPrefix, m_cfgId);
            var jsonConvertObj = m_cloudIoCfg.DiChCfg[channel];
            // The mode byte is converted with ToEdgeHub, the reverse direction of the ToAdam
            // conversion used when reading.
            jsonConvertObj.Mode = DiOperationModeConverter.ToEdgeHub(mode);
            jsonConvertObj.ConfigId = cfgId;
            m_cfgId += 1;
            var v_setConfigPayload = JsonConvert.SerializeObject(jsonConvertObj);
            var v_setConfigTopic = string.Format("Advantech/{0}/set/sensor/di_config/slot_0/ch_{1}",
                                              m_deviceInfo.MacId, channel);
            return m_adamMqttClient.PublishWithAck(v_setConfigTopic, v_setConfigPayload, cfgId, out _);
        }

        #region IDisposable

        /// <summary>
        /// Unsubscribes the topics from SetupMqttClient and detaches the handler before
        /// disconnecting, so no further messages reach this presenter.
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

        #endregion
    }
}
