/*
 * Presents and edits a table of alarm rules, each linking one input channel and threshold to one
 * output channel and value, for the I/O modules reported by an ECatSys. The constructor builds
 * separate input and output device lists from the live modules, hooks every view event and tries
 * to load the rule file held on the device. Those two lists are shared by all handlers: they check
 * device types, value formats, value ranges and PDO object-dictionary entries for cells that hold
 * text such as "G1 / S2: name / CH0". Rules go to the device as an indented JSON file over FTP, or
 * to and from a local .cfg file, and the device topology must match the file before rules are
 * loaded. A timer handler polls alarm states and shows progress in the second item of the main
 * status strip.
 */
using Advantech.ValvaVia;
using Advantech.IOUserCtl;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace Advantech.BrilatiaForm.ConfigPages.Alarm
{
    /// <summary>
    /// Has no state of its own beyond the view, the ECatSys and the status strip it receives, plus
    /// the device lists it builds; every action starts from a view or dialog event.
    /// </summary>
    class AlarmPres
    {
        /// <summary>
        /// Event source and display target; all user actions arrive through events subscribed in
        /// the constructor and all results go back through its methods.
        /// </summary>
        IAlarmView m_view;
        /// <summary>
        /// Source of sub-device counts, modules, alarm states and FTP switching, and the target of
        /// alarm-config notifications.
        /// </summary>
        ECatSys m_ecatSys;
        /// <summary>
        /// Only Items[1] is used, so the strip must hold at least two items before the timer ticks
        /// or polling stops.
        /// </summary>
        StatusStrip m_statusBarMain;

        /// <summary>
        /// Number of alarm rows the view table is created with and the count handed to the JSON
        /// helper that writes the alarm table section.
        /// </summary>
        const int m_alarmCount = 128;
        /// <summary>
        /// Used as the interval shown in the polling status text and as the millisecond wait after
        /// FTP is switched on before any transfer starts.
        /// </summary>
        const int m_timerInterval = 1000;

        /// <summary>
        /// Device list read from the last compared config file; set as a side effect of
        /// CompareDeviceInfoWithFile and read later when the comparison dialog is shown.
        /// </summary>
        List<FmDeviceInfo> m_deviceListInFile;

        /// <summary>
        /// Remote folder that holds the rule file; the upload, read-back, existence check and
        /// delete all use this folder with AlarmJsonFileName.
        /// </summary>
        const string AlarmConfigRemotePath = "/SysAlarm";
        const string AlarmJsonFileName = "AlarmTbInfo.json";
        /// <summary>
        /// Key of the JSON object that holds one child per rule, each named with the prefix below
        /// followed by its position.
        /// </summary>
        const string jsonIOListName = "IORelateList";	
        /// <summary>
        /// Prefix of each rule key; reading strips it to get the rule index, so "Pnt#7" becomes
        /// index 7.
        /// </summary>
        const string jsonIOListPntName = "Pnt#";	
        const string jsonPntStatusName = "State";	
        const string jsonPntInputName = "Input";		
        const string jsonPntOutputName = "Output";		
        const string jsonIOGroupIdName = "Gid";			
        const string jsonIOChannelName = "Ch";			
        /// <summary>
        /// The slot id of a device is stored under this key, both on write and on read.
        /// </summary>
        const string jsonIOSubIdName = "SubId";			
        const string jsonIOIndexName = "Index";			
        const string jsonIOSubIdnexName = "SubIndex";	
        const string jsonInputValueName = "DetectVal";	
        const string jsonInputTypeName = "ConditionLevel";	
        const string jsonOutputValueName = "ActVal";

        /// <summary>
        /// Consecutive-failure and success counters for polling; a success resets the failure
        /// count, and stopping the timer resets both.
        /// </summary>
        int m_iFailCount, m_iScanCount;
        bool m_timerStatus;
        /// <summary>
        /// Changing the value pushes it to the view; switching off also clears the polling status
        /// item and both counters. Setting the same value again does nothing.
        /// </summary>
        public bool TimerStatus
        {
            get { return m_timerStatus; }
            set
            {
                if (m_timerStatus != value)
                {
                    m_timerStatus = value;
                    m_view.SetTimerStatus(m_timerStatus);

                    // Only the off transition clears the status text, so callers that want to show
                    // a message after stopping must write it after this setter runs.
                    if (m_timerStatus == false)
                    {
                        m_statusBarMain.Items[1].BackColor = System.Drawing.Color.White;
                        m_statusBarMain.Items[1].Text = "";

                        m_iScanCount = 0;
                        m_iFailCount = 0;
                    }
                }
            }
        }

        /// <summary>
        /// One entry per module with a usable input function and at most one per module; filled by
        /// InitialDeviceInfo and looked up by group and slot throughout.
        /// </summary>
        private List<AlarmDeviceInfo> m_inputDeviceList = new List<AlarmDeviceInfo>();
        /// <summary>
        /// Output counterpart of the input list; a module with both kinds of function appears in
        /// both lists.
        /// </summary>
        private List<AlarmDeviceInfo> m_outputDeviceList = new List<AlarmDeviceInfo>();
        /// <summary>
        /// Equal to UInt32.MaxValue; the upper limit for counter channel 0 and for any counter
        /// channel other than 1.
        /// </summary>
        private UInt32 Counter0BoundaryMax = 4294967295;
        /// <summary>
        /// Equal to UInt16.MaxValue; the upper limit for counter channel 1.
        /// </summary>
        private UInt32 Counter1BoundaryMax = 65535;

        /// <summary>
        /// One modal dialog reused for every device selection; its events are wired once in the
        /// constructor and it is refilled through UpdateSetting before each ShowDialog.
        /// </summary>
        AlarmSettingView m_alarmSettingView;

        /// <summary>
        /// The status strip arrives by ref but only the reference is kept; later reassignment of
        /// the caller's variable is not seen here.
        /// </summary>
        public AlarmPres(IAlarmView view, ECatSys ecatSys, ref StatusStrip statusBarMain)
        {
            m_view = view;
            m_ecatSys = ecatSys;
            m_statusBarMain = statusBarMain;

            m_view.InputDevice += new AlarmView.EventHandler_InputDevice(AlarmSetting_InputDevice);
            m_view.OutputDevice += new AlarmView.EventHandler_OutputDevice(AlarmSetting_OutputDevice);
            m_view.InputValue += new AlarmView.EventHandler_InputValue(AlarmSetting_InputValue);
            m_view.OutputValue += new AlarmView.EventHandler_OutputValue(AlarmSetting_OutputValue);
            m_view.ResetSingleAlarm += new EventHandler<int>(AlarmSetting_ResetSingleAlarm);

            m_view.UpdateTopology += new EventHandler(View_UpdateTopology);
            m_view.ShowDevicesRecord += new EventHandler(View_ShowDevicesRecord);
            m_view.SaveAlarmSetting += new EventHandler(View_SaveAlarmSetting);
            m_view.LoadAlarmSetting += new EventHandler(View_LoadAlarmSetting);
            m_view.TimerTick += new EventHandler(View_OnTimerTick);

            // Set through the field, not the property, so construction neither calls the view nor
            // clears the status strip.
            m_timerStatus = false;

            // Must run before the table is created and before the device file is read, because
            // both need the device lists and the file reader looks up slot names in them.
            InitialDeviceInfo();
            // The first input and output device, or null when none exist, become the defaults the
            // view uses for new rows.
            object inputDeviceInfo = m_inputDeviceList.Count > 0 ? (object)m_inputDeviceList.First() : null;
            object outputDeviceInfo = m_outputDeviceList.Count > 0 ? (object)m_outputDeviceList.First() : null;
            m_view.InitialAlarmTable(m_alarmCount, inputDeviceInfo, outputDeviceInfo);

            m_alarmSettingView = new AlarmSettingView();
            m_alarmSettingView.ApplySetting += new AlarmSettingView.EventHandler_ApplySetting(AlarmSetting_ApplySetting);
            m_alarmSettingView.GroupIndexChanged += new AlarmSettingView.EventHandler_GroupIndexChanged(AlarmSetting_GroupIndexChanged);
            m_alarmSettingView.SlotIndexChanged += new AlarmSettingView.EventHandler_SlotIndexChanged(AlarmSetting_SlotIndexChanged);
            
            // Runs last so the rule file can fill a table that already exists and find its devices
            // in the lists built above.
            InitialViewFromDeviceFile();
        }

        /// <summary>
        /// Rebuilds both device lists from the current modules. Modules flagged with a group id
        /// conflict are skipped. Input functions are tested in the order AI, DI, counter, power DI
        /// and the first match wins, so a module adds at most one input entry; outputs are tested
        /// AO then DO in the same way.
        /// </summary>
        private void InitialDeviceInfo()
        {
            m_inputDeviceList.Clear();
            m_outputDeviceList.Clear();
            // Sub-device ids run from 0 to count minus 1; a count of zero leaves both lists empty.
            int deviceCount = m_ecatSys.GetSubDeviceCount();
            for (int subDeviceId = 0; subDeviceId < deviceCount; subDeviceId++)
            {
                ECatModule module = m_ecatSys.GetEcatModule(subDeviceId);
                DeviceInfo deviceInfo = module.GetDeviceInfo();

                // Modules with a group id conflict are excluded here and in GetCurrentDeviceList
                // alike, so the two views of the topology agree.
                if (!deviceInfo.IsGroupIdComplict)
                {
                    // A mask matches only when all its bits are set in the module's bitmap, not
                    // when any one of them is.
                    FunctionBitMap functionBitMap = module.GetFunctionBitMap();
                    // input device
                    if ((functionBitMap & FunctionBitMap.AiMask) == FunctionBitMap.AiMask)
                    {
                        BrilatiaAiModule module_ai = (BrilatiaAiModule)m_ecatSys.GetModule(subDeviceId, FunctionBitMap.AiMask);
                        int channelCount = (int)module_ai.GetChannelCount();
                        // The module-level value format comes from channel 0's range; per-channel
                        // formats are fetched again when a specific channel is chosen or read from
                        // file.
                        int range = 0;
                        module_ai.GetRange(0, ref range);
                        string valueFormat = BrilatiaHelperFunc.GetValueFormatByRange(range);
                        AlarmDeviceInfo deviceAiInfo = new AlarmDeviceInfo()
                        {
                            groupId = deviceInfo.GroupId,
                            slot = deviceInfo.SlotId,
                            slotName = string.Format("S{0}: {1}", deviceInfo.SlotId, deviceInfo.ProductType),
                            channelCount = channelCount,
                            type = FunctionBitMap.AiMask,
                            valueFormat = valueFormat
                        };
                        m_inputDeviceList.Add(deviceAiInfo);
                    }
                    else if ((functionBitMap & FunctionBitMap.DiMask) == FunctionBitMap.DiMask)
                    {
                        BrilatiaDiModule module_di = (BrilatiaDiModule)m_ecatSys.GetModule(subDeviceId, FunctionBitMap.DiMask);
                        int channelCount = (int)module_di.GetChannelCount();
                        AlarmDeviceInfo deviceDiInfo = new AlarmDeviceInfo()
                        {
                            groupId = deviceInfo.GroupId,
                            slot = deviceInfo.SlotId,
                            slotName = string.Format("S{0}: {1}", deviceInfo.SlotId, deviceInfo.ProductType), 
                            channelCount = channelCount,
                            type = FunctionBitMap.DiMask,
                            valueFormat = "0"
                        };
                        m_inputDeviceList.Add(deviceDiInfo);
                    }
                    else if ((functionBitMap & FunctionBitMap.CountMask) == FunctionBitMap.CountMask)
                    {
                        BrilatiaCntModule module_cnt = (BrilatiaCntModule)m_ecatSys.GetModule(subDeviceId, FunctionBitMap.CountMask);
                        int channelCount = (int)module_cnt.GetChannelCount();
                        AlarmDeviceInfo deviceDiInfo = new AlarmDeviceInfo()
                        {
                            groupId = deviceInfo.GroupId,
                            slot = deviceInfo.SlotId,
                            slotName = string.Format("S{0}: {1}", deviceInfo.SlotId, deviceInfo.ProductType),
                            channelCount = channelCount,
                            type = FunctionBitMap.CountMask,
                            valueFormat = "0"
                        };
                        m_inputDeviceList.Add(deviceDiInfo);
                    }
                    else if ((functionBitMap & FunctionBitMap.PowerDiMask) == FunctionBitMap.PowerDiMask)
                    {
                        BrilatiaPowerModule module_power = (BrilatiaPowerModule)m_ecatSys.GetModule(subDeviceId, FunctionBitMap.PowerDiMask);
                        int channelCount = (int)module_power.GetChannelCount();
                        if (channelCount > 0)
                        {
                            AlarmDeviceInfo deviceDiInfo = new AlarmDeviceInfo()
                            {
                                groupId = deviceInfo.GroupId,
                                slot = deviceInfo.SlotId,
                                slotName = string.Format("S{0}: {1}", deviceInfo.SlotId, deviceInfo.ProductType),
                                channelCount = channelCount,
                                type = FunctionBitMap.PowerDiMask,
                                valueFormat = "0"
                            };
                            m_inputDeviceList.Add(deviceDiInfo);
                        }
                    }

                    // output device
                    if ((functionBitMap & FunctionBitMap.AoMask) == FunctionBitMap.AoMask)
                    {
                        BrilatiaAoModule module_ao = (BrilatiaAoModule)m_ecatSys.GetModule(subDeviceId, FunctionBitMap.AoMask);
                        int channelCount = (int)module_ao.GetChannelCount();
                        int range = 0;
                        module_ao.GetRange(0, ref range);
                        string valueFormat = BrilatiaHelperFunc.GetValueFormatByRange(range);
                        AlarmDeviceInfo deviceAoInfo = new AlarmDeviceInfo()
                        {
                            groupId = deviceInfo.GroupId,
                            slot = deviceInfo.SlotId,
                            slotName = string.Format("S{0}: {1}", deviceInfo.SlotId, deviceInfo.ProductType),
                            channelCount = channelCount,
                            type = FunctionBitMap.AoMask,
                            valueFormat = valueFormat
                        };
                        m_outputDeviceList.Add(deviceAoInfo);
                    }
                    else if ((functionBitMap & FunctionBitMap.DoMask) == FunctionBitMap.DoMask)
                    {
                        BrilatiaDoModule module_do = (BrilatiaDoModule)m_ecatSys.GetModule(subDeviceId, FunctionBitMap.DoMask);
                        int channelCount = (int)module_do.GetChannelCount();
                        AlarmDeviceInfo deviceDiInfo = new AlarmDeviceInfo()
                        {
                            groupId = deviceInfo.GroupId,
                            slot = deviceInfo.SlotId,
                            slotName = string.Format("S{0}: {1}", deviceInfo.SlotId, deviceInfo.ProductType),
                            channelCount = channelCount,
                            type = FunctionBitMap.DoMask,
                            valueFormat = "0"
                        };
                        m_outputDeviceList.Add(deviceDiInfo);
                    }
                }
            }
        }

        /// <summary>
        /// Reads the rule file back from the device into the temp folder and fills the table only
        /// when the live topology matches the device list in that file; otherwise the view is
        /// marked Unmatched and the table keeps its defaults.
        /// </summary>
        private void InitialViewFromDeviceFile()
        {
            string remoteFileName = AlarmJsonFileName;
            string tempPath = FtpHelper.GetTempPath();
            string errorMessage = string.Empty;

            // Any read-back failure, including a missing file, is shown as an Unmatched topology
            // rather than as an error message.
            if (!FtpHelper.ReadBackConfigFromDevice(m_ecatSys, tempPath, remoteFileName, AlarmConfigRemotePath, out errorMessage))
            {
                m_view.UpdateTopologyStatus(AlarmTopologyState.Unmatched.ToString());
                return;
            }

            List<FmDeviceInfo> deviceListNow;
            if (CompareDeviceInfoWithFile(tempPath + remoteFileName, out deviceListNow))
            {
                m_view.UpdateTopologyStatus(AlarmTopologyState.Matched.ToString());

                List<AlarmSettingInfo> list;
                // ReadAlarmSettingsFromConfigFile reports its own errors and returns null on
                // failure, so the table is only replaced with a list that was fully read.
                ReadAlarmSettingsFromConfigFile(tempPath + remoteFileName, out list);
                if (list != null)
                {
                    m_view.UpdateAlarmTable(list);
                }
            }
            else
            {
                m_view.UpdateTopologyStatus(AlarmTopologyState.Unmatched.ToString());
            }
        }

        /// <summary>
        /// Returns true when the device list stored in the file matches the live one. As side
        /// effects it stores the file's list in m_deviceListInFile and returns the live list
        /// through the out parameter, so callers can show both even on a mismatch.
        /// </summary>
        private bool CompareDeviceInfoWithFile(string fileName, out List<FmDeviceInfo> deviceListNow)
        {
            m_deviceListInFile = null;
            JsonDeviceInfoHelper.ReadAlarmDeviceListFromConfigFile(fileName, out m_deviceListInFile);
            deviceListNow = GetCurrentDeviceList();
            if (!JsonDeviceInfoHelper.VerifyDeviceListMatchHelper(deviceListNow, m_deviceListInFile))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Builds the live topology as product code, revision, name, group and slot for every
        /// module without a group id conflict, whatever its function, in sub-device id order.
        /// </summary>
        private List<FmDeviceInfo> GetCurrentDeviceList()
        {
            int deviceCount = m_ecatSys.GetSubDeviceCount();
            List<FmDeviceInfo> deviceListNow = new List<FmDeviceInfo>();
            for (int subDeviceId = 0; subDeviceId < deviceCount; subDeviceId++)
            {
                DeviceInfo deviceInfo = m_ecatSys.GetEcatModule(subDeviceId).GetDeviceInfo();
                if (!deviceInfo.IsGroupIdComplict)
                {
                    FmDeviceInfo fmDeviceInfo = new FmDeviceInfo()
                    {
                        productCode = deviceInfo.ProductCode,
                        revisionNumber = deviceInfo.Revision,
                        deviceName = deviceInfo.ProductType,
                        groupID = deviceInfo.GroupId,
                        slotID = deviceInfo.SlotId,
                    };
                    deviceListNow.Add(fmDeviceInfo);
                }
            }

            return deviceListNow;
        }

        /// <summary>
        /// Each "Pnt#n" entry under the I/O list becomes one setting. If reading or parsing fails,
        /// the exception is caught, the error is shown and settings is set to null.
        /// </summary>
        private void ReadAlarmSettingsFromConfigFile(string fileName, out List<AlarmSettingInfo> settings)
        {
            // Starts as an empty list so a file with no rule entries yields an empty table rather
            // than null.
            settings = new List<AlarmSettingInfo>();
            try
            {
                string fileData = System.IO.File.ReadAllText(fileName);
                JObject json = JObject.Parse(fileData);
                // A missing IO list key makes this line throw, which the catch turns into a null
                // result and an error message.
                JObject ioListObject = json.GetValue(jsonIOListName).ToObject<JObject>();
                if (ioListObject != null)
                {
                    foreach (JProperty pnt in ioListObject.Properties())	//Pnt[i]
                    {
                        JObject pntObject = ioListObject.GetValue(pnt.Name).ToObject<JObject>();
                        if (pntObject != null)
                        {
                            AlarmSettingInfo setting = new AlarmSettingInfo();
                            // The index comes from the key, not from the order of properties;
                            // "Pnt#3" gives 3, and a key with other text makes Convert.ToInt32
                            // throw into the catch.
                            string index = pnt.Name.Replace(jsonIOListPntName, "");
                            setting.index = Convert.ToInt32(index);

                            string status = (string)pntObject[jsonPntStatusName];
                            // Only the exact text "enable" counts as enabled; any other text or a
                            // missing value gives disabled.
                            setting.isEnable = status == "enable"? true : false;
                        
                            JObject pntIntypObject = pntObject.GetValue(jsonPntInputName).ToObject<JObject>();	
                            if (pntIntypObject != null)
                            {
                                setting.inputGroupId = (int)pntIntypObject[jsonIOGroupIdName];
                                setting.inputSlot = (int)pntIntypObject[jsonIOSubIdName];
                                // The input device must exist in the current input list; if
                                // FindIndex returns -1 the indexer throws and the whole read ends
                                // in the catch with a null result.
                                int index2 = m_inputDeviceList.FindIndex(x => x.groupId == setting.inputGroupId && x.slot == setting.inputSlot);
                                setting.inputSlotName = m_inputDeviceList[index2].slotName;
                                setting.inputChannel = (int)pntIntypObject[jsonIOChannelName];             
                                setting.inputValue = (double)pntIntypObject[jsonInputValueName];
                                setting.alarmType = (int)pntIntypObject[jsonInputTypeName];

                                // AI channels take their display format from that channel's own
                                // range; digital, counter and power inputs are whole numbers.
                                // Other types leave the format unset.
                                switch (m_inputDeviceList[index2].type)
                                {
                                    case FunctionBitMap.AiMask:
                                        int subId = m_ecatSys.GetSubDeviceId(setting.inputGroupId, setting.inputSlot);
                                        BrilatiaAiModule module_ai = (BrilatiaAiModule)m_ecatSys.GetModule(subId, FunctionBitMap.AiMask);
                                        int range = 0;
                                        module_ai.GetRange(setting.inputChannel, ref range);
                                        string valueFormat = BrilatiaHelperFunc.GetValueFormatByRange(range);
                                        setting.inputValueFormat = valueFormat;
                                        break;

                                    case FunctionBitMap.DiMask:
                                    case FunctionBitMap.CountMask:
                                    case FunctionBitMap.PowerDiMask:
                                        setting.inputValueFormat = "0";
                                        break;
                                }
                            }

                            // Output fields mirror the input ones, but the value stored for AO is
                            // raw and must be scaled back here.
                            JObject pntOutyObject = pntObject.GetValue(jsonPntOutputName).ToObject<JObject>();
                            if (pntOutyObject != null)
                            {
                                setting.outputGroupId = (int)pntOutyObject[jsonIOGroupIdName];
                                setting.outputSlot = (int)pntOutyObject[jsonIOSubIdName];
                                int index2 = m_outputDeviceList.FindIndex(x => x.groupId == setting.outputGroupId && x.slot == setting.outputSlot);
                                setting.outputSlotName = m_outputDeviceList[index2].slotName;
                                setting.outputChannel = (int)pntOutyObject[jsonIOChannelName];
                                
                                switch (m_outputDeviceList[index2].type)
                                {
                                    case FunctionBitMap.AoMask:
                                        int subId = m_ecatSys.GetSubDeviceId(setting.outputGroupId, setting.outputSlot);
                                        BrilatiaAoModule module_ao = (BrilatiaAoModule)m_ecatSys.GetModule(subId, FunctionBitMap.AoMask);
                                        // The file holds the AO value as a raw 16-bit count; it is
                                        // converted to a scaled value for display, the inverse of
                                        // AoTransferToRawData in MakeAlarmJsonObject.
                                        setting.outputValue = module_ao.AoTranserToScaleData(setting.outputChannel, (UInt16)pntOutyObject[jsonOutputValueName]);
                                        int range = 0;
                                        module_ao.GetRange(setting.outputChannel, ref range);
                                        string valueFormat = BrilatiaHelperFunc.GetValueFormatByRange(range);
                                        setting.outputValueFormat = valueFormat;
                                        break;

                                    case FunctionBitMap.DoMask:
                                        setting.outputValue = (double)pntOutyObject[jsonOutputValueName];
                                        setting.outputValueFormat = "0";
                                        break;

                                    // Types without a known format keep the file value as-is with
                                    // no display format.
                                    default:
                                        setting.outputValue = (double)pntOutyObject[jsonOutputValueName];
                                        break;
                                }
                            }

                            settings.Add(setting);
                        }
                    }
                }
                else
                {
                    m_view.ShowMessage(true, "Failed to get alarm config from Device");
                }
            }
            catch (Exception ex)
            {
                string error = ex.Message;
                // Null, not a partial list, tells callers that nothing should be shown.
                settings = null;
                m_view.ShowMessage(true, "Failed to read alarm config: " + error);
                return;
            }
        }

        /// <summary>
        /// Builds the full JSON document written to the device or to a .cfg file: the device and
        /// alarm table section from the helper, then one IO list entry per row the view returns.
        /// </summary>
        private JObject MakeAlarmJsonObject()
        {
            JObject json = new JObject();

            // Alarm Table
            JsonDeviceInfoHelper.AlarmJsonObject(m_alarmCount, m_ecatSys, json);

            // Rules are taken from the view, so unsaved edits in the table are included.
            List<AlarmSettingInfo> settings = m_view.GetAllAlarmSetting();
            JObject ioRelateList = new JObject();
            // Keys are numbered by position from 0 in the order the view returns rules, so a row's
            // own index is not written; reading the file back gives each rule its position as
            // index.
            int index = 0;
            foreach (AlarmSettingInfo setting in settings)
            {
                JObject pnt = new JObject();
                uint odIndex, odSubIndex;
                // Object-dictionary index and subindex are written next to the channel; they stay
                // 0 and 0 when the device or its PDO row is not found.
                GetInputOdInfo(setting.inputGroupId, setting.inputSlot, setting.inputChannel, out odIndex, out odSubIndex);

                JObject input = new JObject()
                {
                    { jsonIOGroupIdName, setting.inputGroupId },
                    { jsonIOSubIdName, setting.inputSlot },
                    { jsonIOChannelName, setting.inputChannel },
                    { jsonIOIndexName, odIndex },
                    { jsonIOSubIdnexName, odSubIndex },
                    { jsonInputValueName, setting.inputValue },
                    { jsonInputTypeName, setting.alarmType },
                };

                GetOutputOdInfo(setting.outputGroupId, setting.outputSlot, setting.outputChannel, out odIndex, out odSubIndex);
                JObject output = new JObject()
                {
                    { jsonIOGroupIdName, setting.outputGroupId },
                    { jsonIOSubIdName, setting.outputSlot },
                    { jsonIOChannelName, setting.outputChannel },
                    { jsonIOIndexName, odIndex },
                    { jsonIOSubIdnexName, odSubIndex },
                };

                // AO outputs are written as raw counts so the device can use them directly; DO
                // values and values for devices not in the output list are written as entered.
                int deviceIndex = m_outputDeviceList.FindIndex(x => x.groupId == setting.outputGroupId && x.slot == setting.outputSlot);
                if (deviceIndex >= 0)
                {
                    if (m_outputDeviceList[deviceIndex].type == FunctionBitMap.AoMask)
                    {
                        int subId = m_ecatSys.GetSubDeviceId(setting.outputGroupId, setting.outputSlot);
                        BrilatiaAoModule module_ao = (BrilatiaAoModule)m_ecatSys.GetModule(subId, FunctionBitMap.AoMask);
                        // For example, a scaled voltage entered in the table is turned into the
                        // 16-bit count the AO module would output for it on this channel.
                        UInt16 rawData = module_ao.AoTransferToRawData(setting.outputChannel, setting.outputValue);
                        output.Add(jsonOutputValueName, rawData);
                    }
                    else
                    {
                        output.Add(jsonOutputValueName, setting.outputValue);
                    }
                }
                else
                {
                    output.Add(jsonOutputValueName, setting.outputValue);
                }

                // Written as the same "enable" or "disable" text the reader tests for.
                pnt.Add(jsonPntStatusName, setting.isEnable? "enable" : "disable");
                pnt.Add(jsonPntInputName, input);
                pnt.Add(jsonPntOutputName, output);
                ioRelateList.Add(string.Format("{0}{1}", jsonIOListPntName, index), pnt);
                index++;
            }

            json.Add(jsonIOListName, ioRelateList);
            return json;
        }

        /// <summary>
        /// Finds the input PDO object-dictionary entry for one channel: it builds the PDO row name
        /// from the module type's field format and channel, then asks the module for that entry.
        /// Both outputs stay 0 when the device is not in the input list, the module is null or the
        /// type has no row name.
        /// </summary>
        private void GetInputOdInfo(int groupId, int slot, int channelIndex, out uint odIndex, out uint odSubIndex)
        {
            odIndex = 0;
            odSubIndex = 0;
            int index = m_inputDeviceList.FindIndex(x => x.groupId == groupId && x.slot == slot);
            if (index >= 0)
            {
                int subId = m_ecatSys.GetSubDeviceId(groupId, slot);
                ECatModule module = m_ecatSys.GetEcatModule(subId);
                if (module != null)
                {
                    string rowName = string.Empty;
                    switch (m_inputDeviceList[index].type)
                    {
                        case FunctionBitMap.AiMask:
                            // AI alarms watch the raw field of the channel, so the threshold
                            // written next to it must be compared in that field's units on the
                            // device.
                            rowName = string.Format(BrilatiaAiModule.AiChannelPrefix, channelIndex) + BrilatiaAiModule.InputPdoFieldRaw;
                            break;
                        case FunctionBitMap.DiMask:
                            rowName = string.Format(BrilatiaDiModule.InputPdoFieldDi, channelIndex);
                            break;
                        case FunctionBitMap.CountMask:
                            rowName = string.Format(BrilatiaCntModule.CounterChanInputPdoPrefix, channelIndex) + BrilatiaCntModule.InputPdoFieldCounterValueColumnName;
                            break;
                        case FunctionBitMap.PowerDiMask:
                            rowName = string.Format(BrilatiaPowerModule.InputPdoFieldDi, channelIndex);
                            break;
                    }

                    // An empty row name means the device type has no case here, so no lookup is
                    // tried.
                    if (!string.IsNullOrEmpty(rowName))
                    {
                        var entry = module.GetEcatInPdoOdEntry(rowName);
                        odIndex = entry.Index;
                        odSubIndex = entry.SubIndex;
                    }
                }
            }
        }

        /// <summary>
        /// Output twin of GetInputOdInfo: it resolves the output PDO entry for an AO or DO channel,
        /// and leaves 0 and 0 for other types or unknown devices.
        /// </summary>
        private void GetOutputOdInfo(int groupId, int slot, int channelIndex, out uint odIndex, out uint odSubIndex)
        {
            odIndex = 0;
            odSubIndex = 0;
            int index = m_outputDeviceList.FindIndex(x => x.groupId == groupId && x.slot == slot);
            if (index >= 0)
            {
                int subId = m_ecatSys.GetSubDeviceId(groupId, slot);
                ECatModule module = m_ecatSys.GetEcatModule(subId);
                if (module != null)
                {
                    string rowName = string.Empty;
                    switch (m_outputDeviceList[index].type)
                    {
                        case FunctionBitMap.AoMask:
                            rowName = string.Format(BrilatiaAoModule.UiControlFieldAoOutput, channelIndex);
                            break;
                        case FunctionBitMap.DoMask:
                            rowName = string.Format(BrilatiaDoModule.OutputPdoFieldDo, channelIndex);
                            break;
                    }

                    if (!string.IsNullOrEmpty(rowName))
                    {
                        var entry = module.GetEcatOutPdoOdEntry(rowName);
                        odIndex = entry.Index;
                        odSubIndex = entry.SubIndex;
                    }
                }
            }
        }

        /// <summary>
        /// Uploads the current table to the device: the JSON is written to the temp folder, FTP is
        /// switched on, the folder is created and the file sent, then FTP is always switched off
        /// before the result is acted on. Only a full success notifies the device and marks the
        /// topology Matched.
        /// </summary>
        private void View_UpdateTopology(object sender, EventArgs e)
        {
            JObject json = MakeAlarmJsonObject();
            string remoteFileName = AlarmJsonFileName;
            string tempPath = FtpHelper.GetTempPath();
            // The file is closed by the using block before the transfer, so the full JSON is on
            // disk when it is sent.
            using (StreamWriter file = new StreamWriter(tempPath + remoteFileName))
            {
                JsonSerializerSettings jsonSettings = new JsonSerializerSettings();
                jsonSettings.Formatting = Newtonsoft.Json.Formatting.Indented;
                string jsonData = JsonConvert.SerializeObject(json, jsonSettings);
                file.Write(jsonData);
            }

            if (!m_ecatSys.SetFtpState(true))
            {
                m_view.ShowMessage(true, "Failed to SetFtpState to enable");
                return;
            }

            // Waits m_timerInterval, 1000 ms, between enabling FTP and the first FTP call.
            System.Threading.Thread.Sleep(m_timerInterval);
            bool transferred = false;
            if (!FtpHelper.CreateRemoteFolder(m_ecatSys.IpAddress, AlarmConfigRemotePath))
            {
                m_view.ShowMessage(true, "Failed to Create folder in Device");
            }
            else
            {
                if (!FtpHelper.TransferConfigFileToDevice(m_ecatSys.IpAddress, tempPath, remoteFileName, AlarmConfigRemotePath))
                {
                    m_view.ShowMessage(true, "Failed to Transfer Config File to Device");
                }
                else
                {
                    transferred = true;
                }
            }

            // Runs whether or not the transfer worked, so FTP is turned off again after a failed
            // upload; a failure here ends the method even when the file was sent.
            if (!m_ecatSys.SetFtpState(false))
            {
                m_view.ShowMessage(true, "Failed to SetFtpState to disable");
                return;
            }

            if (!transferred)
            {
                return;
            }

            // Tells the device to check its alarm config only after the new file is in place and
            // FTP is off again.
            m_ecatSys.NotifyCheckAlarmConfig();
            m_view.ShowMessage(false, "Apply Config Successfully");

            m_view.UpdateTopologyStatus(AlarmTopologyState.Matched.ToString());
        }

        /// <summary>
        /// Reads the device's rule file and always shows both device lists side by side with the
        /// clear button, also when they differ; if the file cannot be read, only a message appears.
        /// </summary>
        private void View_ShowDevicesRecord(object sender, EventArgs e)
        {
            string remoteFileName = AlarmJsonFileName;
            string tempPath = FtpHelper.GetTempPath();
            string errorMessage = string.Empty;
            List<FmDeviceInfo> deviceListNow = new List<FmDeviceInfo>();

            if (!FtpHelper.ReadBackConfigFromDevice(m_ecatSys, tempPath, remoteFileName, AlarmConfigRemotePath, out errorMessage))
            {
                m_view.ShowMessage(true, "No config file found");
                return;
            }

            // On a mismatch a message comes first, then the comparison dialog still opens.
            if (!CompareDeviceInfoWithFile(tempPath + remoteFileName, out deviceListNow))
            {
                m_view.ShowMessage(true, "The current list of sub-devices not match the config file stored in the remote device.");
            }
            ShowCompareListView(deviceListNow, m_deviceListInFile, true);
        }

        /// <summary>
        /// Opens the modal comparison dialog; the stored list is passed before the live one. The
        /// clear action is wired only when the button is enabled.
        /// </summary>
        private void ShowCompareListView(List<FmDeviceInfo> deviceListNow, List<FmDeviceInfo> deviceListFile, bool enableClearButton)
        {
            FormSubDeviceCompareTable formSubDeviceList = new FormSubDeviceCompareTable(deviceListFile, deviceListNow, enableClearButton);
            if (enableClearButton)
            {
                formSubDeviceList.ClearFlexibleModeConfigFile += new FormSubDeviceCompareTable.EventHandler_ClearFlexibleModeConfigFile(ClearAlarmConfigFile);
            }
            formSubDeviceList.ShowDialog();
        }

        /// <summary>
        /// Deletes the rule file from the device under FTP, then resets the table to its default
        /// devices and marks the topology Unmatched. FTP is switched off even when the delete
        /// fails, and nothing is reset unless the delete worked.
        /// </summary>
        private void ClearAlarmConfigFile()
        {
            string remoteFileName = AlarmJsonFileName;

            if (!m_ecatSys.SetFtpState(true))
            {
                m_view.ShowMessage(true, "Failed to Set Ftp State to enable");
                return;
            }

            System.Threading.Thread.Sleep(m_timerInterval);
            // Starts true so a device with no rule file counts as already cleared and still gets
            // the table reset.
            bool cleared = true;
            if (FtpHelper.CheckFileExisted(m_ecatSys.IpAddress, remoteFileName, AlarmConfigRemotePath))
            {
                if (!FtpHelper.DeleteFileFromDevice(m_ecatSys.IpAddress, remoteFileName, AlarmConfigRemotePath))
                {
                    m_view.ShowMessage(true, "Failed to Clear config file");
                    cleared = false;
                }
            }

            if (!m_ecatSys.SetFtpState(false))
            {
                m_view.ShowMessage(true, "Failed to Set Ftp State to disable");
                return;
            }

            if (!cleared)
            {
                return;
            }

            m_ecatSys.NotifyCheckAlarmConfig();
            object inputDeviceInfo = m_inputDeviceList.Count > 0 ? (object)m_inputDeviceList.First() : null;
            object outputDeviceInfo = m_outputDeviceList.Count > 0 ? (object)m_outputDeviceList.First() : null;
            m_view.ResetAlarmTable(inputDeviceInfo, outputDeviceInfo);
            m_view.ShowMessage(false, "Apply Setting Successfully");

            // With the file gone the device no longer holds a stored topology, hence Unmatched.
            m_view.UpdateTopologyStatus(AlarmTopologyState.Unmatched.ToString());
        }

        /// <summary>
        /// Writes the same JSON used for the device upload to a local .cfg file chosen by the user;
        /// nothing happens unless the dialog helper returns FILE_ERROR_SUCCESS.
        /// </summary>
        private void View_SaveAlarmSetting(object sender, EventArgs e)
        {
            string fileFilter = "config file (*.cfg)|*.cfg";
            string saveFilename;
            if (ClassBasicFcn.SaveFileProcessYN("Saving alarm config to file", "Save file?", fileFilter, out saveFilename)
                == ClassBasicFcn.FILE_ERROR_SUCCESS)
            {
                JObject json = MakeAlarmJsonObject();
                using (StreamWriter file = new StreamWriter(saveFilename))
                {
                    JsonSerializerSettings jsonSettings = new JsonSerializerSettings();
                    jsonSettings.Formatting = Newtonsoft.Json.Formatting.Indented;
                    string jsonData = JsonConvert.SerializeObject(json, jsonSettings);
                    file.Write(jsonData);
                }
                m_view.ShowMessage(false, "Save Config Successfully");
            }
        }

        /// <summary>
        /// Loads a local .cfg file into the table, but only if the device list inside it matches
        /// the live topology; otherwise it shows the comparison dialog without the clear button,
        /// since no device file is involved.
        /// </summary>
        private void View_LoadAlarmSetting(object sender, EventArgs e)
        {
            string fileFilter = "config file (*.cfg)|*.cfg";
            string openFileName;
            if (ClassBasicFcn.OpenFileProcessYN("Load alarm config into view", "Confirm", fileFilter, out openFileName)
                == ClassBasicFcn.FILE_ERROR_SUCCESS)
            {
                List<FmDeviceInfo> deviceListNow;
                if (CompareDeviceInfoWithFile(openFileName, out deviceListNow))
                {
                    List<AlarmSettingInfo> list;
                    ReadAlarmSettingsFromConfigFile(openFileName, out list);

                    // A null list means the reader already showed its error, so no success message
                    // is shown.
                    if (list != null)
                    {
                        m_view.UpdateAlarmTable(list);
                        m_view.ShowMessage(false, "Load config Successfully");
                    }
                }
                else
                {
                    m_view.ShowMessage(true, "The current list of sub-devices not match the config file.");
                    ShowCompareListView(deviceListNow, m_deviceListInFile, false);
                }
            }
        }

        /// <summary>
        /// Splits a cell text such as "G1 / S2: name / CH0" on " / " and copies the three parts as
        /// text; with any other part count the settingInfo fields are left unchanged.
        /// </summary>
        private void GetSettingInfo(string info, ref IOSettingInfo settingInfo)
        {
            string[] splitStr = new string[] { " / "};
            string[] values = info.Split(splitStr, System.StringSplitOptions.RemoveEmptyEntries);
            if (values.Length == 3)
            {
                settingInfo.groupId = values[0];
                settingInfo.slot = values[1];
                settingInfo.channel = values[2];
            }
        }

        /// <summary>
        /// Parses the same cell text into numbers, all -1 when it does not split into exactly three
        /// parts. For "G1 / S2: name / CH0": group "G1" gives 1, channel "CH0" gives 0.
        /// </summary>
        private void GetSettingInfo(string info, out int groupId, out int slot, out int channel)
        {
            groupId = -1;
            slot = -1;
            channel = -1;
            string[] splitStr = new string[] { " / "};
            string[] values = info.Split(splitStr, System.StringSplitOptions.RemoveEmptyEntries);
            if (values.Length == 3)
            {
                int.TryParse(values[0].Replace("G",""), out groupId);
                // The slot is the text between the first character and the colon: "S2: name" has
                // its colon at 2, so Substring(1, 1) gives "2". A part with no colon makes the
                // length -2 and Substring throws.
                int.TryParse(values[1].Substring(1, values[1].IndexOf(':') - 1), out slot);
                int.TryParse(values[2].Replace("CH", ""), out channel);
            }
        }

        /// <summary>
        /// The dialog is refilled then shown modally, so its apply and selection events fire while
        /// this call is still open.
        /// </summary>
        private void ShowSettingView(IOSettingInfo settingInfo, List<int> groupIdList)
        {
            m_alarmSettingView.UpdateSetting(settingInfo, groupIdList);
            m_alarmSettingView.ShowDialog();
        }

        /// <summary>
        /// The view row is cleared only when the device accepted the reset for that alarm index.
        /// </summary>
        private void AlarmSetting_ResetSingleAlarm(object sender, int alarmIndex)
        {
            if (m_ecatSys.ResetSingleAlarmStatus(alarmIndex))
            {
                m_view.ResetSingleAlarmStatus(alarmIndex);
            }
        }

        /// <summary>
        /// Opens the device picker for an input cell with the cell's current group, slot and
        /// channel and every distinct input group id; the row and column come back in ApplySetting.
        /// </summary>
        private void AlarmSetting_InputDevice(string info, int rowIndex, int columnIndex)
        {
            IOSettingInfo settingInfo = new IOSettingInfo()
            {
                settingType = SettingType.Input,
                typeIndex = columnIndex,
                alarmIndex = rowIndex
            };
            GetSettingInfo(info, ref settingInfo);

            // Group ids are kept in first-seen order from the device list, one per group.
            List<int> groupIdList = new List<int>();
            foreach (AlarmDeviceInfo deviceInfo in m_inputDeviceList)
            {
                if (!groupIdList.Contains(deviceInfo.groupId))
                {
                    groupIdList.Add(deviceInfo.groupId);
                }
            }

            ShowSettingView(settingInfo, groupIdList);
        }

        /// <summary>
        /// Same as AlarmSetting_InputDevice but for an output cell, offering output group ids only.
        /// </summary>
        private void AlarmSetting_OutputDevice(string info, int rowIndex, int columnIndex)
        {
            IOSettingInfo settingInfo = new IOSettingInfo()
            {
                settingType = SettingType.Output,
                typeIndex = columnIndex,
                alarmIndex = rowIndex
            };
            GetSettingInfo(info, ref settingInfo);

            List<int> groupIdList = new List<int>();
            foreach (AlarmDeviceInfo deviceInfo in m_outputDeviceList)
            {
                if (!groupIdList.Contains(deviceInfo.groupId))
                {
                    groupIdList.Add(deviceInfo.groupId);
                }
            }

            ShowSettingView(settingInfo, groupIdList);
        }

        /// <summary>
        /// Checks a threshold typed into an input cell against the limits of the device in the
        /// row's input cell; a bad value shows an error and the view resets the cell. If the device
        /// is not in the input list, nothing is checked.
        /// </summary>
        private void AlarmSetting_InputValue(string info, string value, int rowIndex, int columnIndex)
        {
            int groupId, slot, channel;
            GetSettingInfo(info, out groupId, out slot, out channel);

            int index = m_inputDeviceList.FindIndex(x => x.groupId == groupId && x.slot == slot);
            if (index >= 0)
            {
                bool hasError = false;
                string error = string.Empty;

                switch (m_inputDeviceList[index].type)
                {
                    case FunctionBitMap.AiMask:
                        int subId = m_ecatSys.GetSubDeviceId(groupId, slot);
                        BrilatiaAiModule module_ai = (BrilatiaAiModule)m_ecatSys.GetModule(subId, FunctionBitMap.AiMask);
                        float rangeHigher = 1, rangeLower = 0;
                        string rangeUnit = string.Empty;
                        // Bounds default to 0 and 1 and are used as they stand after this call.
                        var rtn = module_ai.GetRangeHighLow(channel, ref rangeHigher, ref rangeLower, ref rangeUnit);
                        float tempSetValueFloat;
                        // Parsed as float, so for a 0 to 10 range "10.5" is out of range and "abc"
                        // is not recognized.
                        if (float.TryParse(value, out tempSetValueFloat))
                        {
                            if (tempSetValueFloat > rangeHigher || tempSetValueFloat < rangeLower)
                            {
                                error = string.Format("Setting is out of range [ {0} ~ {1} ]", rangeLower, rangeHigher);
                                hasError = true;
                            }
                        }
                        else
                        {
                            error = string.Format("Setting is not recognized. Range [ {0} ~ {1} ]", rangeLower, rangeHigher);
                            hasError = true;
                        }
                        break;

                    case FunctionBitMap.DiMask:
                        // Digital inputs accept only 0 or 1; "1.0" fails the integer parse and is
                        // reported as not recognized.
                        int diMaxValue = 1;
                        int diMinValue = 0;
                        int diTempSetValue;
                        if (int.TryParse(value, out diTempSetValue))
                        {
                            if (diTempSetValue != diMaxValue && diTempSetValue != diMinValue)
                            {
                                error = string.Format("Setting is out of range [ {0} or {1} ]", diMinValue, diMaxValue);
                                hasError = true;
                            }
                        }
                        else
                        {
                            error = string.Format("Setting is not recognized. Range [ {0} or {1} ]", diMinValue, diMaxValue);
                            hasError = true;
                        }
                        break;

                    case FunctionBitMap.CountMask:
                        // Counter limits depend on the channel: channel 1 stops at 65535, channel
                        // 0 and every other channel at 4294967295.
                        UInt32 cntMaxValue = Counter0BoundaryMax;
                        UInt32 cntMinValue = 0;
                        switch (channel)
                        {
                            case 0:
                                cntMaxValue = Counter0BoundaryMax;
                                break;
                            case 1:
                                cntMaxValue = Counter1BoundaryMax;
                                break;
                        }
                        
                        UInt32 cntTempSetValue;
                        // UInt32 parsing already rejects negative numbers and values above
                        // 4294967295 as not recognized, before the range test.
                        if (UInt32.TryParse(value, out cntTempSetValue))
                        {
                            if (cntTempSetValue > cntMaxValue || cntTempSetValue < cntMinValue)
                            {
                                error = string.Format("Setting is out of range [ {0} ~ {1} ]", cntMinValue, cntMaxValue);
                                hasError = true;
                            }
                        }
                        else
                        {
                            error = string.Format("Setting is not recognized. Range [ {0} ~ {1} ]", cntMinValue, cntMaxValue);
                            hasError = true;
                        }
                        break;

                    // Power inputs use the same 0 or 1 rule as digital inputs.
                    case FunctionBitMap.PowerDiMask:
                        int powerdiMaxValue = 1;
                        int powerdiMinValue = 0;
                        int powerdiTempSetValue;
                        if (int.TryParse(value, out powerdiTempSetValue))
                        {
                            if (powerdiTempSetValue != powerdiMaxValue && powerdiTempSetValue != powerdiMinValue)
                            {
                                error = string.Format("Setting is out of range [ {0} or {1} ]", powerdiMinValue, powerdiMaxValue);
                                hasError = true;
                            }
                        }
                        else
                        {
                            error = string.Format("Setting is not recognized. Range [ {0} or {1} ]", powerdiMinValue, powerdiMaxValue);
                            hasError = true;
                        }
                        break;
                }

                // Input types not handled above pass without any check.
                if (hasError)
                {
                    m_view.ShowMessage(true, error);
                    m_view.ResetSeletedCell(rowIndex, columnIndex);
                }
            }
        }

        /// <summary>
        /// Output twin of AlarmSetting_InputValue: AO values must fall in the channel's range and
        /// DO values must be 0 or 1; unknown output devices are not checked.
        /// </summary>
        private void AlarmSetting_OutputValue(string info, string value, int rowIndex, int columnIndex)
        {
            int groupId, slot, channel;
            GetSettingInfo(info, out groupId, out slot, out channel);

            int index = m_outputDeviceList.FindIndex(x => x.groupId == groupId && x.slot == slot);
            if (index >= 0)
            {
                bool hasError = false;
                string error = string.Empty;

                switch (m_outputDeviceList[index].type)
                {
                    case FunctionBitMap.AoMask:
                        int subId = m_ecatSys.GetSubDeviceId(groupId, slot);
                        BrilatiaAoModule module_ao = (BrilatiaAoModule)m_ecatSys.GetModule(subId, FunctionBitMap.AoMask);
                        float rangeHigher = 1, rangeLower = 0;
                        string rangeUnit = string.Empty;
                        var rtn = module_ao.GetRangeHighLow(channel, ref rangeHigher, ref rangeLower, ref rangeUnit);
                        float tempSetValueFloat;
                        if (float.TryParse(value, out tempSetValueFloat))
                        {
                            if (tempSetValueFloat > rangeHigher || tempSetValueFloat < rangeLower)
                            {
                                error = string.Format("Setting is out of range [ {0} ~ {1} ]", rangeLower, rangeHigher);
                                hasError = true;
                            }
                        }
                        else
                        {
                            error = string.Format("Setting is not recognized. Range [ {0} ~ {1} ]", rangeLower, rangeHigher);
                            hasError = true;
                        }
                        break;

                    case FunctionBitMap.DoMask:
                        int diMaxValue = 1;
                        int diMinValue = 0;
                        int diTempSetValue;
                        if (int.TryParse(value, out diTempSetValue))
                        {
                            if (diTempSetValue != diMaxValue && diTempSetValue != diMinValue)
                            {
                                error = string.Format("Setting is out of range [ {0} or {1} ]", diMinValue, diMaxValue);
                                hasError = true;
                            }
                        }
                        else
                        {
                            error = string.Format("Setting is not recognized. Range [ {0} or {1} ]", diMinValue, diMaxValue);
                            hasError = true;
                        }
                        break;
                }

                if (hasError)
                {
                    m_view.ShowMessage(true, error);
                    m_view.ResetSeletedCell(rowIndex, columnIndex);
                }
            }
        }

        /// <summary>
        /// Takes the device chosen in the picker, works out the display format for that channel and
        /// hands the cell text and format to the view for the row and column the picker was opened
        /// for.
        /// </summary>
        private void AlarmSetting_ApplySetting(IOSettingInfo info)
        {
            int groupId, slot, channel;
            // Joined with " / " so the numeric parser below and the cell text use the same form as
            // the table, for example "G1 / S2: name / CH0".
            string setting = info.groupId + " / " + info.slot + " / " + info.channel;
            GetSettingInfo(setting, out groupId, out slot, out channel);

            // Stays "0" for digital, counter and power channels, for devices not found in the
            // lists and for types without a case.
            string valueFormat = "0";
            if (info.settingType == SettingType.Input)
            {
                int index = m_inputDeviceList.FindIndex(x => x.groupId == groupId && x.slot == slot);
                if (index >= 0)
                {
                    switch (m_inputDeviceList[index].type)
                    {
                        case FunctionBitMap.AiMask:
                            int subId = m_ecatSys.GetSubDeviceId(groupId, slot);
                            BrilatiaAiModule module_ai = (BrilatiaAiModule)m_ecatSys.GetModule(subId, FunctionBitMap.AiMask);
                            int range = 0;
                            module_ai.GetRange(channel, ref range);
                            valueFormat = BrilatiaHelperFunc.GetValueFormatByRange(range);
                            break;

                        case FunctionBitMap.DiMask:
                        case FunctionBitMap.CountMask:
                        case FunctionBitMap.PowerDiMask:
                            valueFormat = "0";
                            break;
                    }
                }
            }
            else if (info.settingType == SettingType.Output)
            {
                int index = m_outputDeviceList.FindIndex(x => x.groupId == groupId && x.slot == slot);
                if (index >= 0)
                {
                    switch (m_outputDeviceList[index].type)
                    {
                        case FunctionBitMap.AoMask:
                            int subId = m_ecatSys.GetSubDeviceId(groupId, slot);
                            BrilatiaAoModule module_ao = (BrilatiaAoModule)m_ecatSys.GetModule(subId, FunctionBitMap.AoMask);
                            int range = 0;
                            module_ao.GetRange(channel, ref range);
                            valueFormat = BrilatiaHelperFunc.GetValueFormatByRange(range);
                            break;

                        case FunctionBitMap.DoMask:
                            valueFormat = "0";
                            break;
                    }
                }
            }

            m_view.UpdateIOButtonInfo(info.alarmIndex, info.typeIndex, setting, valueFormat);
        }

        /// <summary>
        /// Fills the picker's slot list with the display names of the devices in the chosen group,
        /// from the input or output list depending on the type, in list order.
        /// </summary>
        private void AlarmSetting_GroupIndexChanged(SettingType type, int groupId)
        {
            List<string> displayNameList = new List<string>();
            if (type == SettingType.Input)
            {
                foreach (AlarmDeviceInfo deviceInfo in m_inputDeviceList)
                {
                    if (deviceInfo.groupId == groupId)
                    {
                        displayNameList.Add(deviceInfo.slotName);
                    }
                }
            }
            else if (type == SettingType.Output)
            {
                foreach (AlarmDeviceInfo deviceInfo in m_outputDeviceList)
                {
                    if (deviceInfo.groupId == groupId)
                    {
                        displayNameList.Add(deviceInfo.slotName);
                    }
                }
            }
            m_alarmSettingView.UpdateSlotSelection(displayNameList);
        }

        /// <summary>
        /// Fills the picker's channel list with the channel count of the device whose display name
        /// matches; the first match in the list is used, and other types give 0 channels.
        /// </summary>
        private void AlarmSetting_SlotIndexChanged(SettingType type, string slotName)
        {
            int channelCount = 0;
            if (type == SettingType.Input)
            {
                channelCount = m_inputDeviceList.Find(x => x.slotName == slotName).channelCount;
            }
            else if (type == SettingType.Output)
            {
                channelCount = m_outputDeviceList.Find(x => x.slotName == slotName).channelCount;
            }
            m_alarmSettingView.UpdateChannelSelection(channelCount);
        }

        /// <summary>
        /// The view is updated with whatever list the ECatSys filled, even when the call reports
        /// failure; the bool only drives the polling counters.
        /// </summary>
        private bool RefreshAlarmStatus()
        {
            List<bool> list = new List<bool>();
            bool result = m_ecatSys.GetAlarmStatus(ref list);
            m_view.UpdateAlarmStatus(list);
            return result;
        }

        /// <summary>
        /// One poll: it refreshes alarm states and writes a status line with the success or failure
        /// count. Six failures in a row stop polling and show an error box.
        /// </summary>
        private void View_OnTimerTick(object sender, EventArgs e)
        {
            m_statusBarMain.Items[1].ForeColor = System.Drawing.Color.Black;
            m_statusBarMain.Items[1].Text = "Polling (Interval=" + m_timerInterval.ToString() + "ms): ";

            // Success resets the failure count, so only consecutive failures lead to the stop
            // below.
            if (RefreshAlarmStatus())
            {
                m_iScanCount++;
                m_iFailCount = 0;
                m_statusBarMain.Items[1].BackColor = System.Drawing.Color.Lime;
                m_statusBarMain.Items[1].Text += m_iScanCount.ToString() + " times...";
            }
            else // Update Data Fail
            {
                m_iFailCount++;
                m_statusBarMain.Items[1].BackColor = System.Drawing.Color.Yellow;
                m_statusBarMain.Items[1].Text += m_iFailCount.ToString() + " failures...";
            }

            // Greater than 5 means the sixth consecutive failure stops polling.
            if (m_iFailCount > 5)
            {
                // The setter clears the status text and both counters, so the red text set next
                // reads only " polling suspended!!".
                TimerStatus = false; // Stop Timer
                m_statusBarMain.Items[1].BackColor = System.Drawing.Color.Red;
                m_statusBarMain.Items[1].ForeColor = System.Drawing.Color.White;
                m_statusBarMain.Items[1].Text += " polling suspended!!";

                MessageBox.Show("Failed more than 5 times! Please check the physical connection!",
                    "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }

            // Runs a full collection every 50 successful polls; while the scan count is 0, as
            // before the first success or after a stop, each tick also collects.
            if (m_iScanCount % 50 == 0)
            {
                GC.Collect();
            }
        }
    }
}
