/*
 * Presents one digital-input or counter channel of a networked I/O device, sitting between a view
 * interface and an MQTT client. The constructor sizes the per-channel caches and fixes the channel
 * and type. It then labels the view, connects, and subscribes to config, value and ack topics for
 * every DI channel. Incoming messages are routed by topic text into the cache, and only messages
 * for the shown channel refresh the view, behind a two-message init gate per channel. User actions
 * edit the cached config or build a value command, tag it with an incrementing config id and
 * publish it with an ack wait.
 */
using Advantech.Adam;
using Advantech.AdamForm;
using Advantech.Cloud.MqttPayload;
using Advantech.AdamMqttClientHelper;
using Advantech.Cloud.CloudIoPage.AdamDIO;
using Mqtt_managedClient;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using static Advantech.Adam.Counter;

namespace Advantech.Cloud.CloudIoPage.CloudDIO
{
    internal class FormCloudDiCntChPres
    {
        private MqttDeviceInfo m_deviceInfo;
        private IFormCloudDiCntChView m_view;
        /// <summary>
        /// Channel shown. For counters on an Adam6000Type.ADAM6051 device, InitView shifts it to
        /// the absolute DI index, which every cache lookup, comparison and topic below uses.
        /// </summary>
        private int m_iCh;
        private int m_iType;//通道的類型 0:DI 1:CNT
        private Adam6000Type m_a6type;
        /// <summary>
        /// Combined with m_cfgId to give ids such as DiCnt0, DiCnt1, one new id per request.
        /// </summary>
        private static string CfgIdPrefix = "DiCnt";
        /// <summary>
        /// Filled by SetupMqttClient and reused by Dispose to unsubscribe the same set.
        /// </summary>
        private List<string> m_topics = new List<string>();
        private AdamMqttClient m_adamMqttClient;
        /// <summary>
        /// Only the DI lists of this cache are used here, and each is indexed by channel number.
        /// </summary>
        private CloudIoCfg m_cloudIoCfg;
        private int m_cfgId;

        /// <summary>
        /// Number of channels treated as counters on Adam6000Type.ADAM6051. SetSettingToAllChannel
        /// uses it to split the DI range from the counter range.
        /// </summary>
        public const int ADAM6051_Counter_Count = 2;
        /// <summary>
        /// Divisor handed to the view with a frequency: 10.0 when the channel's FrequencyPrecise
        /// flag is 1, otherwise 1.0.
        /// </summary>
        const double DividerForHighFreqPrecise = 10.0;
        const double DividerForLowFreqPrecise = 1.0;
        //flag to indicate the sub device support update the DI frequency in Advantech/{mac_id}/update/sensor/di_value/slot_0/ch_0 or not
        const string FwVerSupportFreqUpdateInDiValueTopic = "6.15 B03";

        /// <summary>
        /// A tag below 100 selects DI channel tag. Any other tag selects a counter at tag - 200, so
        /// tag 201 gives counter 1. InitView must run before SetupMqttClient because it may shift
        /// m_iCh, and the handlers compare incoming channels against m_iCh as soon as subscriptions
        /// deliver.
        /// </summary>
        public FormCloudDiCntChPres(IFormCloudDiCntChView view, MqttDeviceInfo deviceInfo, int tag)
        {
            m_view = view;
            m_deviceInfo = deviceInfo;
            m_cloudIoCfg = new CloudIoCfg();
            // The device name with its fixed prefix removed selects the device type. That type
            // drives the counter channel offset and the mode mapping in SetMode.
            m_a6type = UtClass.GetAdam6000Type(deviceInfo.DeviceName.Replace("ADAM-", ""));
            m_cfgId = 0;
            if (m_deviceInfo.Profile.DIn > 0)
            {
                // One cache slot per DI channel lets ChannelNumber index all three lists directly.
                // With DIn 0 the lists stay empty.
                for (int i = 0; i < m_deviceInfo.Profile.DIn; i++)
                {
                    m_cloudIoCfg.DiChCfg.Add(new JsonDiChCfg() { ChannelNumber = i });
                    m_cloudIoCfg.DiValue.Add(new JsonDiValue() { ChannelNumber = i });
                    m_cloudIoCfg.DiValueOrCfgInited.Add(IoInitValueUpdateState.NotInited);
                }
            }
            if (tag < 100)
            {
                m_iCh = tag;
                m_iType = 0;
            }
            else
            {
                m_iCh = tag - 200;
                m_iType = 1;
            }
            InitView();
            SetupMqttClient();
        }
        /// <summary>
        /// For DI type, the combo entries are listed in mode-number order, so SetMode can send the
        /// selected index as the mode (DI 0 through Frequency 4). Counter type offers two entries,
        /// which SetMode and ModeNotChanged map.
        /// </summary>
        private void InitView()
        {
            string strTitle = m_deviceInfo.DeviceName;
            string strMode = "DI mode:";

            List<string> combItems = new List<string>();
            if (m_iType == 0)
            {
                combItems.Add("DI");
                combItems.Add("Counter");
                combItems.Add("Low to high latch");
                combItems.Add("High to low latch");
                combItems.Add("Frequency");
                strTitle += " DI[" + m_iCh + "] setting:";
            }
            else
            {
                combItems.Add("Counter");
                combItems.Add("Frequency");
                strTitle += " Counter[" + m_iCh + "] setting:";
                strMode = "Counter mode:";
                if (m_a6type == Adam6000Type.ADAM6051)
                {
                    // Counter numbers are relative. Adding the model's counter start turns m_iCh
                    // into the DI channel that the device reports and is configured on.
                    m_iCh += Counter.GetChannelStart(m_a6type);
                }
            }
            m_view.SetModeItem(combItems);
            m_view.ReflashTitle(strTitle, strMode);
        }
        private void SetupMqttClient()
        {
            // When the firmware check fails, frequency is read from the device's data topic by
            // UpdateData, so that topic is subscribed too.
            if (!UtClass.ChkFwDetailVersionSupport(m_deviceInfo.Profile.FwVer, FwVerSupportFreqUpdateInDiValueTopic))
            {
                m_topics.Add("Advantech/" + m_deviceInfo.MacId + "/data");
            }
            // All four topics are subscribed for every DI channel, not only the shown one, so 6
            // channels give 24 topics. This keeps every cached config current for
            // SetSettingToAllChannel, which republishes other channels' cached configs.
            for (int iDi = 0; iDi < m_deviceInfo.Profile.DIn; iDi++)
            {
                m_topics.Add(String.Format("Advantech/{0}/update/sensor/di_config/slot_0/ch_{1}", m_deviceInfo.MacId, iDi));
                m_topics.Add(String.Format("Advantech/{0}/ack/set/sensor/di_config/slot_0/ch_{1}", m_deviceInfo.MacId, iDi));
                m_topics.Add(String.Format("Advantech/{0}/update/sensor/di_value/slot_0/ch_{1}", m_deviceInfo.MacId, iDi));
                m_topics.Add(String.Format("Advantech/{0}/ack/set/sensor/di_value/slot_0/ch_{1}", m_deviceInfo.MacId, iDi));
            }

            InitMqttClientConfig(m_deviceInfo.MqttClientConf);

            if (m_adamMqttClient != null)
            {
                m_adamMqttClient.Connect();
                m_adamMqttClient.SubscribeTopic(m_topics);
            }
        }
        /// <summary>
        /// Creates the client and attaches the message handler before SetupMqttClient connects and
        /// subscribes. It returns true in every case.
        /// </summary>
        private bool InitMqttClientConfig(MqttClientConfig mqttClientConfig)
        {
            m_adamMqttClient = new AdamMqttClient(mqttClientConfig);
            m_adamMqttClient.OnSubscribedTopicArrived += new AdamMqttClient.EventHandler_OnSubscribedTopicArrived(OnSubscribedTopicArrived);
            return true;
        }
        /// <summary>
        /// Every received config is stored under its own ChannelNumber, whatever channel that is;
        /// only the shown channel touches the view. Unlike a value message, a config message
        /// advances the init gate and then still refreshes panel, mode and settings.
        /// </summary>
        private void UpdateDiChCfg(ArraySegment<byte> payload)
        {
            string s = Encoding.UTF8.GetString(payload.Array, payload.Offset, payload.Count);

            DateTime dt = DateTime.Now;
            JsonDiChCfg rcvDiChCfg = JsonConvert.DeserializeObject<JsonDiChCfg>(s);
            m_cloudIoCfg.DiChCfg[rcvDiChCfg.ChannelNumber] = rcvDiChCfg;

            if (rcvDiChCfg.ChannelNumber == m_iCh)
            {
                if (m_cloudIoCfg.DiValueOrCfgInited[rcvDiChCfg.ChannelNumber] != IoInitValueUpdateState.Updated)
                {
                    UpdateDiIoInitValueState(rcvDiChCfg.ChannelNumber);
                }
                // Flags arrive as integers and only 1 counts as set; any other value reads as off.
                byte mode = (byte)rcvDiChCfg.Mode;
                bool bRecordLast = rcvDiChCfg.KeepCounterValueWhenPoweroff == 1;
                bool bDigitalFilter = rcvDiChCfg.DigitalFilter == 1;
                bool bInvert = rcvDiChCfg.InvertSignal == 1;

                uint lowSignalWidth = rcvDiChCfg.MinLowSignalWidth;
                uint highSignalWidth = rcvDiChCfg.MinHighSignalWidth;

                m_view.RefreshPanel(m_iType, mode, m_a6type);
                m_view.RefreshMode(m_iType, mode, m_a6type);
                m_view.RefreshSetting(bInvert, bRecordLast, bDigitalFilter, lowSignalWidth, highSignalWidth);
            }
        }
        /// <summary>
        /// Draws a channel's cached value against its cached config. A value whose Mode differs
        /// from the config's Mode belongs to an earlier mode, so zeros and cleared flags are shown
        /// instead of it.
        /// </summary>
        private void UpdateDiCntStatusHelper(int channel)
        {
            JsonDiValue rcvDiValue = m_cloudIoCfg.DiValue[channel];
            JsonDiChCfg rcvDiChCfg = m_cloudIoCfg.DiChCfg[rcvDiValue.ChannelNumber];
            if (rcvDiValue.Mode != rcvDiChCfg.Mode)
            {
                m_view.RefreshChannelValue(m_iType, (byte)rcvDiChCfg.Mode, 0.0,
                                    false, false, false);
                if (UtClass.ChkFwDetailVersionSupport(m_deviceInfo.Profile.FwVer, FwVerSupportFreqUpdateInDiValueTopic))
                {
                    // On newer firmware the frequency display is zeroed as well, with the same
                    // divider rule used below.
                    m_view.RefreshChannelFreq(m_iType, 0.0, rcvDiChCfg.FrequencyPrecise == 1 ? DividerForHighFreqPrecise : DividerForLowFreqPrecise);
                }
                return;
            }
            double channelValue = rcvDiValue.ChannelValue;
            bool bSartCnt = rcvDiValue.StartCounter == 1;
            bool bH2L = rcvDiValue.H2LLatchStatus == 1;
            bool bL2H = rcvDiValue.L2HLatchStatus == 1;
            // The channel value doubles as the frequency reading. For example, 1234 with
            // FrequencyPrecise 1 goes to the view with divider 10.0.
            double freqPrecise = rcvDiChCfg.FrequencyPrecise == 1 ? DividerForHighFreqPrecise : DividerForLowFreqPrecise;
            m_view.RefreshChannelValue(m_iType, (byte)rcvDiChCfg.Mode, channelValue,
                                bSartCnt, bH2L, bL2H);
            if (UtClass.ChkFwDetailVersionSupport(m_deviceInfo.Profile.FwVer, FwVerSupportFreqUpdateInDiValueTopic))
            {
                m_view.RefreshChannelFreq(m_iType, channelValue, freqPrecise);
            }
        }
        /// <summary>
        /// Two-step gate per channel. The first message, config or value, moves NotInited to
        /// WaitingForUpdate. The second moves it to Updated and draws the cached pair, so the first
        /// draw waits for two messages. Once the state is Updated, calls here change nothing.
        /// </summary>
        private void UpdateDiIoInitValueState(int channel)
        {
            if (m_cloudIoCfg.DiValueOrCfgInited[channel] == IoInitValueUpdateState.NotInited)
            {
                m_cloudIoCfg.DiValueOrCfgInited[channel] = IoInitValueUpdateState.WaitingForUpdate;
            }
            else if (m_cloudIoCfg.DiValueOrCfgInited[channel] == IoInitValueUpdateState.WaitingForUpdate)
            {
                m_cloudIoCfg.DiValueOrCfgInited[channel] = IoInitValueUpdateState.Updated;
                UpdateDiCntStatusHelper(channel);
            }
        }
        /// <summary>
        /// Caches the value under its ChannelNumber. For the shown channel, a value that arrives
        /// before the gate reaches Updated only advances the gate and is not drawn; after that,
        /// every value refreshes the view.
        /// </summary>
        private void UpdateDiCntStatus(ArraySegment<byte> payload)
        {
            string s = Encoding.UTF8.GetString(payload.Array, payload.Offset, payload.Count);

            JsonDiValue rcvDiValue = JsonConvert.DeserializeObject<JsonDiValue>(s);
            m_cloudIoCfg.DiValue[rcvDiValue.ChannelNumber] = rcvDiValue;

            DateTime dt = DateTime.Now;

            if (rcvDiValue.ChannelNumber == m_iCh)
            {
                if (m_cloudIoCfg.DiValueOrCfgInited[rcvDiValue.ChannelNumber] != IoInitValueUpdateState.Updated)
                {
                    UpdateDiIoInitValueState(rcvDiValue.ChannelNumber);
                    return;
                }
                UpdateDiCntStatusHelper(rcvDiValue.ChannelNumber);
            }
        }

        /// <summary>
        /// Tells whether a combo index matches the cached mode. For DI type, index and mode are the
        /// same number. For counter type, index 0 matches mode 1 and index 1 matches mode 4, so
        /// cached mode 4 with index 1 gives true.
        /// </summary>
        public bool ModeNotChanged(int selectedItem)
        {
            int iMode = m_cloudIoCfg.DiChCfg[m_iCh].Mode;
            if (m_iType == 0)
            {
                return selectedItem == iMode;
            }
            else//m_iType  = 1
            {
                if ((iMode == 1 && selectedItem == 0) ||
                    (iMode == 4 && selectedItem == 1))
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Routing is by substring: di_value is tested before di_config. Only topics that also
        /// contain update are handled, so ack topics fall through with no action. The data topic is
        /// matched by its last segment.
        /// </summary>
        private void OnSubscribedTopicArrived(string topic, ArraySegment<byte> payload, bool retain)
        {
            string[] splitTopic = topic.Split(new char[] { '/' });
            string lastWord = splitTopic[splitTopic.Length - 1];
            if (topic.IndexOf("di_value") != -1)
            {
                if (topic.IndexOf("update") != -1)
                {
                    UpdateDiCntStatus(payload);
                }
            }

            else if (topic.IndexOf("di_config") != -1)
            {
                if (topic.IndexOf("update") != -1)
                {
                    UpdateDiChCfg(payload);
                }
            }
            else if (lastWord == "data")
            {
                //Advantech/{mac_id}/data
                UpdateData(payload);
            }
        }
        /// <summary>
        /// Reads the shown channel's frequency from the JSON key di plus the channel number, such
        /// as di3; a missing key leaves 0.0. The cached config supplies the divider, and the
        /// reading is shown only when the stored mode is 4.
        /// </summary>
        private void UpdateData(ArraySegment<byte> payload)
        {
            string s = Encoding.UTF8.GetString(payload.Array, payload.Offset, payload.Count);
            JObject obj = JObject.Parse(s);

            string keyChannel = String.Format("di{0}", m_iCh);
            double freq = 0.0;
            if (obj.ContainsKey(keyChannel))
            {
                freq = (double)obj[keyChannel];
            }
            JsonDiChCfg rcvDiChCfg = m_cloudIoCfg.DiChCfg[m_iCh];
            if (rcvDiChCfg == null)
            {
                return;
            }
            if ((byte)rcvDiChCfg.Mode == 4) //refer to DI_TYPE_COUNTER 
            {
                double freqPrecise = rcvDiChCfg.FrequencyPrecise == 1 ? DividerForHighFreqPrecise : DividerForLowFreqPrecise;
                m_view.RefreshChannelFreq(m_iType, freq, freqPrecise);
            }

        }
        /// <summary>
        /// Maps the combo index to a mode, writes it and a fresh config id into the cached config
        /// in place, and publishes the whole config to the channel's set topic, returning the ack
        /// result. The cache keeps the new mode whatever the publish returns.
        /// </summary>
        internal bool SetMode(int selectedItem)
        {
            string configId = String.Format("{0}{1}", CfgIdPrefix, m_cfgId);
            int iMode = selectedItem;
            // Only counter type on Adam6000Type.ADAM6051 is remapped: index 0 becomes mode 1 and
            // index 1 becomes mode 4. Everywhere else the index is the mode.
            if (m_iType == 1 && m_a6type == Adam6000Type.ADAM6051)
            {
                if (selectedItem == 0)//normal counter 
                {
                    iMode = 1;
                }
                else//Frequency
                {
                    iMode = 4;
                }
            }
            JsonDiChCfg rcvDiChCfg = m_cloudIoCfg.DiChCfg[m_iCh];
            if (rcvDiChCfg == null)
            {
                return false;
            }
            //reset dicount/freq display to 0 if mode change
            if (rcvDiChCfg.Mode != iMode)
            {
                m_view.RefreshChannelValue(m_iType, (byte)iMode, 0.0,
                                    false, false, false);
            }
            rcvDiChCfg.Mode = iMode;
            rcvDiChCfg.ConfigId = configId;
            // Incremented after each request so the next request gets a new id, for example DiCnt0
            // then DiCnt1.
            m_cfgId++;
            string syncPayload = JsonConvert.SerializeObject(rcvDiChCfg);
            string syncTopic = String.Format("Advantech/{0}/set/sensor/di_config/slot_0/ch_{1}", m_deviceInfo.MacId, m_iCh);
            return (m_adamMqttClient.PublishWithAck(syncTopic, syncPayload, configId, out byte[] ack));
        }
        /// <summary>
        /// Writes the five settings into the shown channel's cached config, booleans as 1 or 0 and
        /// widths as given, leaving the mode and other fields as cached. It then publishes the
        /// whole object and returns the ack result.
        /// </summary>
        internal bool SetSetting(bool bInvert, bool bRecordLast, bool bDigitalFilter, uint lowSignalWidth, uint highSignalWidth)
        {
            string configId = String.Format("{0}{1}", CfgIdPrefix, m_cfgId);
            if (m_adamMqttClient == null)
            {
                return false;
            }
            JsonDiChCfg rcvDiChCfg = m_cloudIoCfg.DiChCfg[m_iCh];
            if (rcvDiChCfg == null)
            {
                return false;
            }
            rcvDiChCfg.InvertSignal = bInvert ? 1 : 0;
            rcvDiChCfg.KeepCounterValueWhenPoweroff = bRecordLast ? 1 : 0;
            rcvDiChCfg.DigitalFilter = bDigitalFilter ? 1 : 0;

            rcvDiChCfg.MinLowSignalWidth = lowSignalWidth;
            rcvDiChCfg.MinHighSignalWidth = highSignalWidth;
            rcvDiChCfg.ConfigId = configId;
            m_cfgId++;

            string syncPayload = JsonConvert.SerializeObject(rcvDiChCfg);
            string syncTopic = String.Format("Advantech/{0}/set/sensor/di_config/slot_0/ch_{1}", m_deviceInfo.MacId, m_iCh);
            return (m_adamMqttClient.PublishWithAck(syncTopic, syncPayload, configId, out byte[] ack));
        }
        /// <summary>
        /// Sends a value command rather than a config: ClearCounter 1, with the overflow flag and
        /// both latch flags 0, to the channel's di_value set topic. Neither the cache nor the view
        /// is touched here.
        /// </summary>
        internal bool ClearLatchAndCounter()
        {
            string configId = String.Format("{0}{1}", CfgIdPrefix, m_cfgId);
            if (m_adamMqttClient == null)
            {
                return false;
            }
            JsonDiValueClearCntAndLatch obj = new JsonDiValueClearCntAndLatch();
            obj.ChannelNumber = m_iCh;
            obj.ClearCounter = 1;
            obj.CounterOverflowOrLatchStatus = 0;
            obj.L2HLatchStatus = 0;
            obj.H2LLatchStatus = 0;
            obj.ConfigId = configId;
            m_cfgId++;
            string syncPayload = JsonConvert.SerializeObject(obj);
            string syncTopic = String.Format("Advantech/{0}/set/sensor/di_value/slot_0/ch_{1}", m_deviceInfo.MacId, m_iCh);

            return (m_adamMqttClient.PublishWithAck(syncTopic, syncPayload, configId, out byte[] ack));
        }
        /// <summary>
        /// Reverses SetupMqttClient: it unsubscribes the stored topics, detaches the handler so
        /// later arrivals no longer call into this presenter, then disconnects.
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
        /// Copies mode, invert, keep-on-poweroff, filter and both widths from the shown channel's
        /// cached config to each other channel of the same kind, publishing each one. It stops at
        /// the first failed ack; channels already sent stay changed in both the cache and the
        /// device.
        /// </summary>
        internal bool SetSettingToAllChannel()
        {
            string configId = String.Format("{0}{1}", CfgIdPrefix, m_cfgId);
            if (m_adamMqttClient == null)
            {
                return false;
            }
            // By default the range is all DIn channels. On Adam6000Type.ADAM6051, DI type covers
            // channels 0 to DIn - 3, and counter type covers the two channels from the counter
            // start. For example, DIn 14 gives DI channels 0 to 11.
            int iStartCh = 0;
            int iChCnt = m_deviceInfo.Profile.DIn;
            if (m_iType == 0)
            {
                if (m_a6type == Adam6000Type.ADAM6051)
                {
                    iChCnt = m_deviceInfo.Profile.DIn - ADAM6051_Counter_Count;
                }
            }
            else if (m_iType == 1)
            {
                if (m_a6type == Adam6000Type.ADAM6051)
                {
                    iChCnt = ADAM6051_Counter_Count;
                    iStartCh = Counter.GetChannelStart(m_a6type);
                }
            }
            for (int iCh = 0; iCh < m_deviceInfo.Profile.DIn; iCh++)
            {
                // The shown channel is skipped because its config is the source of the copy.
                if ((iCh >= iStartCh) && (iCh < iStartCh + iChCnt) && (iCh != m_iCh))
                {
                    JsonDiChCfg rcvDiChCfg = m_cloudIoCfg.DiChCfg[iCh];
                    if (rcvDiChCfg == null)
                    {
                        return false;
                    }
                    rcvDiChCfg.Mode = m_cloudIoCfg.DiChCfg[m_iCh].Mode;
                    rcvDiChCfg.InvertSignal = m_cloudIoCfg.DiChCfg[m_iCh].InvertSignal;
                    rcvDiChCfg.KeepCounterValueWhenPoweroff = m_cloudIoCfg.DiChCfg[m_iCh].KeepCounterValueWhenPoweroff;
                    rcvDiChCfg.DigitalFilter = m_cloudIoCfg.DiChCfg[m_iCh].DigitalFilter;

                    rcvDiChCfg.MinLowSignalWidth = m_cloudIoCfg.DiChCfg[m_iCh].MinLowSignalWidth;
                    rcvDiChCfg.MinHighSignalWidth = m_cloudIoCfg.DiChCfg[m_iCh].MinHighSignalWidth;
                    rcvDiChCfg.ConfigId = configId;
                    m_cfgId++;
                    string syncPayload = JsonConvert.SerializeObject(rcvDiChCfg);
                    string syncTopic = String.Format("Advantech/{0}/set/sensor/di_config/slot_0/ch_{1}", m_deviceInfo.MacId, iCh);
                    if (!m_adamMqttClient.PublishWithAck(syncTopic, syncPayload, configId, out byte[] ack))
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Sends a value command with StartCounter 1 to start or 0 to stop counting on the shown
        /// channel. Like ClearLatchAndCounter, it leaves the cache and view as they are.
        /// </summary>
        internal bool SetCounterStart(bool isStart)
        {
            string configId = String.Format("{0}{1}", CfgIdPrefix, m_cfgId);
            if (m_adamMqttClient == null)
            {
                return false;
            }
            JsonDiValueStartCnt obj = new JsonDiValueStartCnt();
            obj.ChannelNumber = m_iCh;

            obj.StartCounter = isStart ? 1 : 0;
            obj.ConfigId = configId;
            m_cfgId++;
            string syncPayload = JsonConvert.SerializeObject(obj);
            string syncTopic = String.Format("Advantech/{0}/set/sensor/di_value/slot_0/ch_{1}", m_deviceInfo.MacId, m_iCh);
            return (m_adamMqttClient.PublishWithAck(syncTopic, syncPayload, configId, out byte[] ack));
        }
    }
}
