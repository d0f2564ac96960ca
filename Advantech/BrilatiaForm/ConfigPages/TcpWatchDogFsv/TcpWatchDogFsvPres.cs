/*
 * Shows and edits the fail-safe output values of the AO and DO sub-devices in one group, and keeps
 * them in step with a per-group JSON config file stored on the remote device. Events from the view
 * drive everything. Choosing a group fills the support list, then loads m_deviceSafetyInfo either
 * from the device's file, when its device list matches the detected topology, or straight from the
 * modules. The AO and DO dialogs edit that cache and can also write to the module. The
 * update-topology event serializes the cache to JSON, uploads it over FTP and asks the device to
 * load it. The upload and delete paths turn the device's FTP service on, wait one second, and turn
 * it off again.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Advantech.BrilatiaForm.ConfigPages.TcpWatchDogFsv
{
    internal class TcpWatchDogFsvPres
    {
        #region Public Class/Structure
        /// <summary>
        /// The view only ever receives the enum names, because every status update passes
        /// ToString() of a value. The view therefore gets the text "Matched" or "Unmatched", and
        /// renaming a member changes what it shows.
        /// </summary>
        public enum TcpWatchDogFsvState
        {
            Unmatched = 0,
            Matched = 1,
        };
        /// <summary>
        /// Cached fail-safe settings for one sub-device, held in m_deviceSafetyInfo. It is a
        /// struct, so a copy read from the dictionary must be stored back after its scalar fields
        /// change. The arrays are references, so element writes reach the stored entry without a
        /// write-back.
        /// </summary>
        public struct DeviceSafetyInfo
        {
            /// <summary>
            /// Key under which the entry is stored in m_deviceSafetyInfo, and the id used to find
            /// the module's slot when the cache is serialized.
            /// </summary>
            public int subDeviceId;
            /// <summary>
            /// Length expected of every per-channel array. The loops in view_UpdateTopology and
            /// ShowAoFsvSettingDialog rely on it to index Enabled, rawData or doValue, odIndex and
            /// odSubIndex.
            /// </summary>
            public int channelCount;
            public bool[] Enabled;
            /// <summary>
            /// Raw AO safety words. A non-null value marks the entry as AO, and view_UpdateTopology
            /// then writes SafetyVal as an integer; the field is null for DO entries.
            /// </summary>
            public ushort[] rawData;
            /// <summary>
            /// DO safety states, used only when rawData is null. They are written to the file as a
            /// boolean SafetyVal.
            /// </summary>
            public bool[] doValue;
            /// <summary>
            /// Object-dictionary index of each channel's output PDO entry, copied into the file's
            /// Index field; odSubIndex below goes into SubIndex the same way.
            /// </summary>
            public uint[] odIndex;
            public uint[] odSubIndex;
        }
        #endregion
        #region Private Member Variables
        private TcpWatchDogFsvView m_view;
        private Advantech.ValvaVia.ECatSys m_ecatSys;
        /// <summary>
        /// Device list parsed from the last config file read by RefreshDeviceSafetyInfoFromFile.
        /// </summary>
        private List<FmDeviceInfo> m_deviceListInFile = null;
        /// <summary>
        /// Per-sub-device safety cache for the selected group, keyed by sub-device id. It is
        /// rebuilt on every group change, from the file or from the modules, and edited by the AO
        /// and DO dialogs. It is the only source view_UpdateTopology serializes.
        /// </summary>
        private Dictionary<int, DeviceSafetyInfo> m_deviceSafetyInfo = new Dictionary<int, DeviceSafetyInfo>();
        #endregion
        #region Const
        /// <summary>
        /// Folder on the device that holds the per-group files; CreateRemoteFolder is called on it
        /// before each upload.
        /// </summary>
        const string FsvConfigRemotePath = "/CommFSV";
        /// <summary>
        /// Name of the per-group file; group 3, for example, gives SafetyCtr3.json. The same name
        /// is used for the local temp copy and for the remote file.
        /// </summary>
        const string FsvConfigFileNameFormat = "SafetyCtr{0}.json";
        #endregion
        #region Constructor
        /// <summary>
        /// Wires the four view events to their handlers, then hands the view the group ids found in
        /// m_ecatSys so it can build its group selector.
        /// </summary>
        public TcpWatchDogFsvPres(TcpWatchDogFsvView view, Advantech.ValvaVia.ECatSys ecatSys)
        {
            this.m_view = view;
            this.m_ecatSys = ecatSys;
            this.m_view.GroupIndexChanged += new EventHandler<int>(this.View_OnGroupIndexChanged);
            this.m_view.FsvSettingButtonClicked += new EventHandler<TcpWatchDogFsvView.FsvSettingClickedEventArgs>(this.View_FsvSettingButtonClicked);
            this.m_view.UpdateTopology += new EventHandler<int>(this.view_UpdateTopology);
            this.m_view.ShowDevicesRecord += View_ShowDevicesRecord;

            // If a group id appears more than once in GetGroupInfoList, the Contains check keeps
            // only its first occurrence. Ids {2,1,2} therefore become [2,1], in their original
            // order.
            List<Advantech.ValvaVia.GroupInfo> groupInfos = ecatSys.GetGroupInfoList();
            List<int> groupIdList = new List<int>();
            foreach (Advantech.ValvaVia.GroupInfo info in groupInfos) {
                if (groupIdList.Contains(info.GroupId) == false) {
                    groupIdList.Add(info.GroupId); //get unique groupId
                }
            }

            this.m_view.InitView(groupIdList);
        }
        #endregion
        #region Private Function
        /// <summary>
        /// Reads the group's file back from the device and opens a modal table comparing its device
        /// list with the detected one. A file that cannot be read back stops here with a message. A
        /// mismatch only warns, and the table is still shown so the differences can be seen. The
        /// table can raise a request to clear the file, which ClearFsvConfigFile handles.
        /// </summary>
        private void View_ShowDevicesRecord(object sender, int groupId)
        {
            string fileName = string.Format(FsvConfigFileNameFormat, groupId);
            string filePath = FtpHelper.GetTempPath();
            string message = "";
            List<FmDeviceInfo> configDeviceList = new List<FmDeviceInfo>();

            if (FtpHelper.ReadBackConfigFromDevice(
                                m_ecatSys, filePath, fileName,
                                FsvConfigRemotePath, out message) == false) {
                this.m_view.ShowMessage(true, "No config file found");
                return;
            }

            // filePath + fileName is the local temp copy that ReadBackConfigFromDevice has just
            // written.
            JsonDeviceInfoHelper.ReadDeviceListFromConfigFile(filePath + fileName, out configDeviceList);

            List<FmDeviceInfo> detectedDeviceList = JsonDeviceInfoHelper.GetCurrentDeviceList(m_ecatSys, true, groupId);

            // A mismatch does not return, so the compare table below opens in both cases.
            if (JsonDeviceInfoHelper.VerifyDeviceListMatchHelper(detectedDeviceList ,configDeviceList) == false) {
                this.m_view.ShowMessage(true, "The current list of sub-devices for this group does not match the configuration file stored in the remote device.");
            }

            int numberMax = Math.Max(detectedDeviceList.Count, configDeviceList.Count);
            FormSubDeviceCompareTable subDeviceCompareTable = new FormSubDeviceCompareTable(configDeviceList, detectedDeviceList, true);
            // Subscribed before ShowDialog because the table is modal; a clear request raised
            // while it is open runs ClearFsvConfigFile before ShowDialog returns.
            subDeviceCompareTable.ClearFlexibleModeConfigFile += new FormSubDeviceCompareTable.EventHandler_ClearFlexibleModeConfigFile(ClearFsvConfigFile);
            subDeviceCompareTable.ShowDialog();
        }

        /// <summary>
        /// Deletes the selected group's file from the device, reloads the device configuration and
        /// marks the topology Unmatched. The group comes from the view's current selection rather
        /// than from a parameter, so it is whatever group is selected when the table raises the
        /// request.
        /// </summary>
        private void ClearFsvConfigFile()
        {

            // The same format as everywhere else, so the name matches the file that
            // view_UpdateTopology uploaded for this group.
            int currentGroupId = m_view.GetSelectedGroupId();
            string fileName = string.Format(FsvConfigFileNameFormat, currentGroupId);

            //Turn on FTP service
            if (m_ecatSys.SetFtpState(true) == false) {
                this.m_view.ShowMessage(true, "Failed to Set Ftp State to enable");
                return;
            }
            //Wait enable FTP service
            System.Threading.Thread.Sleep(1000);


            // Delete is attempted only if the file exists, so clearing an already absent file is
            // not an error; a failed delete is reported, FTP is still turned off and the view is
            // left as it was.
            bool bCleared = true;
            if (FtpHelper.CheckFileExisted(m_ecatSys.IpAddress, fileName, FsvConfigRemotePath)) {
                if (FtpHelper.DeleteFileFromDevice(m_ecatSys.IpAddress, fileName, FsvConfigRemotePath) == false) {
                    this.m_view.ShowMessage(true, "Failed to Clear config file");
                    bCleared = false;
                }          
            }

            //Turn off FTP service
            if (m_ecatSys.SetFtpState(false) == false) {
                this.m_view.ShowMessage(true, "Failed to Set Ftp State to disable");
                return;
            }

            if (bCleared == false) {
                return;
            }

            // Reloads the device configuration once the file is gone, then reports Unmatched
            // because no stored file describes the group any more.
            FsvApplyConfig(currentGroupId);
            m_view.UpdateTopologyStatus(TcpWatchDogFsvState.Unmatched.ToString());
        }

        /// <summary>
        /// Asks the device to reload its watchdog configuration through LoadWdtConfiFile and
        /// reports the result through the view. The topology status is left to the callers, which
        /// set it after this returns.
        /// </summary>
        private void FsvApplyConfig(int groupId)
        {
            if (m_ecatSys.LoadWdtConfiFile() == false) {
                m_view.ShowMessage(true, "Failed to load FSV config File");
                return;
            }

            int subDeviceCount = m_ecatSys.GetSubDeviceCount();

            m_view.ShowMessage(false, "Apply Setting Successfully");
        }

        /// <summary>
        /// Serializes m_deviceSafetyInfo into the group's config file, uploads it, and has the
        /// device load it. The JSON is the device-list object from GenerateDeviceJsonObject plus a
        /// "SafetyCtr" object with one entry per channel of every cached sub-device. The config is
        /// applied, the status set to Matched and the view's modification flags reset only after a
        /// successful upload.
        /// </summary>
        private void view_UpdateTopology(object sender, int groupId)
        {
            //Device List
            JObject jsDevCfg = new JObject();
            JsonDeviceInfoHelper.GenerateDeviceJsonObject(groupId, m_ecatSys, jsDevCfg);

            JObject jsSafetyCtr = new JObject();
            // The point counter runs across all devices rather than per device. Two cached modules
            // of 4 channels each, for example, give keys Pnt#0 to Pnt#7. The reader ignores these
            // key names and uses UniqueId and ChannelNum instead.
            int pointNum = 0;
            foreach (KeyValuePair<int, DeviceSafetyInfo> kv in m_deviceSafetyInfo) {
                DeviceSafetyInfo info = kv.Value;
                for (int i = 0; i < info.channelCount; i++) {
                    
                    // UniqueId is built from the group and the slot rather than the sub-device id.
                    // RefreshDeviceSafetyInfoFromFileHelper reverses it with DeviceNumberToSlotId
                    // and GetSubDeviceId.
                    int slotId = m_ecatSys.GetEcatModule(info.subDeviceId).GetDeviceInfo().SlotId;
                    int uniqueId = JsonDeviceInfoHelper.SlotIdToDeviceNumber(groupId, slotId);
                    JObject point = new JObject() {
                        { "UniqueId", uniqueId },
                        { "ChannelNum", i },
                        { "Index", info.odIndex[i] },
                        { "SubIndex", info.odSubIndex[i] },
                        { "SafetyEnable", info.Enabled[i] },
                    };
                    // The JSON type of SafetyVal tells the reader what kind of device a point
                    // belongs to. An AO entry (rawData set) writes an integer and a DO entry
                    // writes a boolean, matching the JTokenType checks in
                    // RefreshDeviceSafetyInfoFromFileHelper.
                    if (info.rawData != null) {
                        point.Add("SafetyVal", info.rawData[i]);
                    } else {
                        point.Add("SafetyVal", info.doValue[i]);
                    }
                    jsSafetyCtr.Add(String.Format("Pnt#{0}", pointNum), point);
                    pointNum++;
                }
            }
            jsDevCfg.Add("SafetyCtr", jsSafetyCtr);

            //Write FSV configure file
            string fileName = string.Format(FsvConfigFileNameFormat, groupId);
            string filePath = FtpHelper.GetTempPath();
            // The file is written to the local temp folder under the name it will have on the
            // device. The using block closes it before the transfer reads it.
            using (StreamWriter file = new StreamWriter(filePath + fileName)) {
                JsonSerializerSettings jsonSetting = new JsonSerializerSettings();
                jsonSetting.Formatting = Newtonsoft.Json.Formatting.Indented;
                string jsonText = Newtonsoft.Json.JsonConvert.SerializeObject(jsDevCfg, jsonSetting);
                file.Write(jsonText);
            }

            //Turn on FTP service
            if (m_ecatSys.SetFtpState(true) == false) {
                this.m_view.ShowMessage(true, "Failed to SetFtpState to enable");
                return;
            }

            System.Threading.Thread.Sleep(1000);

            bool bStored = false;
            //Create folder if not exist
            if (FtpHelper.CreateRemoteFolder(m_ecatSys.IpAddress, FsvConfigRemotePath) == false) {
                this.m_view.ShowMessage(true, "Failed to Create folder in Device");
            }
            else {
                bStored = FtpHelper.TransferConfigFileToDevice(m_ecatSys.IpAddress, filePath, fileName, FsvConfigRemotePath);
                if (bStored == false) {
                    this.m_view.ShowMessage(true, "Failed to Transfer Config File to Device");
                }
            }

            //Need sync system memory, and then read back updated file
            m_ecatSys.SyncSystemMemory();

            //Turn off FTP service
            if (m_ecatSys.SetFtpState(false) == false) {
                this.m_view.ShowMessage(true, "Failed to SetFtpState to disable");
                return;
            }

            if (bStored == false) {
                return;
            }

            // Apply, status and reset run in that order, and only after the file was stored.
            // ResetFsvModificationState therefore clears the rows marked by the dialogs only once
            // the device holds the new file.
            FsvApplyConfig(groupId);
            m_view.UpdateTopologyStatus(TcpWatchDogFsvState.Matched.ToString());
            m_view.ResetFsvModificationState();
        }

        /// <summary>
        /// Chooses the AO or DO dialog for the clicked row. AO is tested first and both tests need
        /// every bit of their flag, so a module reporting both flags gets the AO dialog. A module
        /// with neither flag, or an id with no module, does nothing.
        /// </summary>
        private void View_FsvSettingButtonClicked(object sender, TcpWatchDogFsvView.FsvSettingClickedEventArgs arg)
        {
            int subDeviceId = arg.subDeviceId;
            int rowIndex = arg.rowIndex;

            Advantech.ValvaVia.ECatModule module = m_ecatSys.GetEcatModule(subDeviceId);

            if (module != null) {
                Advantech.ValvaVia.FunctionBitMap functionBitMap =
                   module.GetFunctionBitMap();
                if ((functionBitMap & Advantech.ValvaVia.FunctionBitMap.AO_SUPPORT)
                                            == Advantech.ValvaVia.FunctionBitMap.AO_SUPPORT) {
                    //Type of module is AO model
                    ShowAoFsvSettingDialog(subDeviceId, rowIndex);
                }
                else if ((functionBitMap & Advantech.ValvaVia.FunctionBitMap.DO_SUPPORT)
                                                    == Advantech.ValvaVia.FunctionBitMap.DO_SUPPORT) {
                    //Type of module is DO model
                    ShowDoFsvSettingDialog(subDeviceId, rowIndex);
                }
            }
        }
        /// <summary>
        /// Opens the DO safety dialog seeded from the cache. When the sub-device has no entry yet,
        /// every channel starts false and disabled. The row is marked modified in the view only if
        /// the dialog reports IsModified after it closes.
        /// </summary>
        private void ShowDoFsvSettingDialog(int subDeviceId, int rowIndex)
        {
            //Type of module is DO model
            Advantech.ValvaVia.BrilatiaDoModule brilatiaDoModule = (Advantech.ValvaVia.BrilatiaDoModule)m_ecatSys.GetModule(subDeviceId,
                                                    Advantech.ValvaVia.FunctionBitMap.DO_SUPPORT);
            int channelCount = (int)brilatiaDoModule.GetChannelCount();
            bool[] bVal = new bool[channelCount];
            bool[] isEnabled = new bool[channelCount];
            if (m_deviceSafetyInfo.ContainsKey(subDeviceId)) {
                DeviceSafetyInfo info = m_deviceSafetyInfo[subDeviceId];
                bVal = info.doValue;
                isEnabled = info.Enabled;
            }

            bool bIndividual = false;
            // Reading channel 0's enable flag works as a probe: an Ok result is passed to the
            // dialog as support for per-channel safety enables.
            bool bSupportIndividualSafetyValue = brilatiaDoModule.GetSafetyValueEnable(0, ref bIndividual) == Advantech.ValvaVia.BrilatiaErr.Ok ? true : false;

            FormBrilatiaDoSafetySetting formDoSafetySetting = new FormBrilatiaDoSafetySetting(subDeviceId, channelCount, bVal, isEnabled
                                                            , bSupportIndividualSafetyValue);
            formDoSafetySetting.ApplySafetyValueClick += new FormBrilatiaDoSafetySetting.EventHandler_ApplySafetyValueClick(formDoSafetySetting_ApplySafetyValueClick);
            // ShowDialog blocks until the dialog closes. Apply clicks made inside it come back
            // through formDoSafetySetting_ApplySafetyValueClick while it is still open.
            formDoSafetySetting.ShowDialog();
            if (formDoSafetySetting.IsModified == true) {
                this.m_view.UpdateDataGridRowState(rowIndex, true);
            }
            formDoSafetySetting.Dispose();
        }

        /// <summary>
        /// Handles Apply from the DO dialog. When bApplyToModuleFsv is set, the values are written
        /// to the module first; in every case the cache is updated so the next upload includes
        /// them. A new entry takes its OD indices from the module's output PDO and its channel
        /// count from bVal.Length.
        /// </summary>
        private void formDoSafetySetting_ApplySafetyValueClick(int subDeviceId, bool[] bVal, bool[] bEnable, bool bApplyToModuleFsv)
        {
            if (bApplyToModuleFsv) {
                ApplyDoSafetySettingToModule(subDeviceId, bVal, bEnable);
            }
            if (m_deviceSafetyInfo.ContainsKey(subDeviceId)) {
                DeviceSafetyInfo info = m_deviceSafetyInfo[subDeviceId];
                info.doValue = bVal;
                info.Enabled = bEnable;
                // The write-back is needed because info is a copy of the struct held in the
                // dictionary.
                m_deviceSafetyInfo[subDeviceId] = info;
            }
            else {
                uint[] odIndex;
                uint[] odSubIndex;
                GetDOSafetyValueOdInfo(subDeviceId, bVal.Length, out odIndex, out odSubIndex);
                DeviceSafetyInfo info = new DeviceSafetyInfo() {
                    subDeviceId = subDeviceId,
                    doValue = bVal,
                    Enabled = bEnable,
                    channelCount = bVal.Length,
                    odIndex = odIndex,
                    odSubIndex = odSubIndex,
                };
                m_deviceSafetyInfo.Add(subDeviceId, info);
            }
        }

        /// <summary>
        /// Turns the module's result code into a bool that is true only for Ok.
        /// </summary>
        private bool SetDOSafetyEnable(Advantech.ValvaVia.BrilatiaDoModule brilatiaDoModule, int idxChannel, bool bVal)
        {
            if (brilatiaDoModule.SetSafetyValueEnable(idxChannel, bVal) != Advantech.ValvaVia.BrilatiaErr.Ok) {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Opens the AO safety dialog from the cached entry, which must already exist; unlike the
        /// DO path, there is no default. For each channel it looks up the range name, value format
        /// and high and low limits, and converts the cached raw word to a scaled value for display.
        /// </summary>
        private void ShowAoFsvSettingDialog(int subDeviceId, int rowIndex)
        {
            if (m_deviceSafetyInfo.ContainsKey(subDeviceId) == false) {
                m_view.ShowMessage(true, "Device safety info not found.");
                return;
            }
            //Type of module is AO model
            DeviceSafetyInfo info = m_deviceSafetyInfo[subDeviceId];
            float[] fVal = new float[info.channelCount];
            bool[] isEnabled = new bool[info.channelCount];
            string[] szRangeName = new string[info.channelCount];
            FormBrilatiaAoSafetySetting.Boundary[] offscaleBoundaries = new FormBrilatiaAoSafetySetting.Boundary[info.channelCount];
            string[] szValueFormat = new string[info.channelCount];
            
            Advantech.ValvaVia.BrilatiaAoModule brilatiaAoModule = (Advantech.ValvaVia.BrilatiaAoModule)m_ecatSys.GetModule(subDeviceId,
                                                    Advantech.ValvaVia.FunctionBitMap.AO_SUPPORT);
            for (int i = 0; i < info.channelCount; i++) {
                // If GetRange fails, that channel's range name stays empty and its value format
                // stays null, but its limits and scaled value are still read.
                int rangeType = 0;
                szRangeName[i] = "";
                if (brilatiaAoModule.GetRange(i, ref rangeType) == Advantech.ValvaVia.BrilatiaErr.Ok) {
                    string szTemp = "";
                    if (brilatiaAoModule.GetRangeName(rangeType, ref szTemp)) {
                        szRangeName[i] = szTemp;
                    }
                    szValueFormat[i] = Advantech.ValvaVia.BrilatiaHelperFunc.GetValueFormatByRange(rangeType);
                }

                string szUnit = "";
                // The ref arguments fill that channel's high and low limits straight into its
                // offscaleBoundaries element.
                brilatiaAoModule.GetRangeHighLow(i, ref offscaleBoundaries[i].fMax, ref offscaleBoundaries[i].fMin, ref szUnit);
                // Converts the raw word to a scaled value.
                // formAoSafetySetting_ApplySafetyValueClick does the reverse through
                // GetAOSafetyValueRawData.
                fVal[i] = (float)brilatiaAoModule.AoTranserToScaleData(i, info.rawData[i]);
                isEnabled[i] = info.Enabled[i];
            }

            FormBrilatiaAoSafetySetting fromAoSafetySetting = new FormBrilatiaAoSafetySetting(subDeviceId, info.channelCount, isEnabled, fVal, szRangeName, offscaleBoundaries, szValueFormat);
            fromAoSafetySetting.ApplySafetyValueClick += new FormBrilatiaAoSafetySetting.EventHandler_ApplySafetyValueClick(formAoSafetySetting_ApplySafetyValueClick);
            fromAoSafetySetting.ShowDialog();
            if (fromAoSafetySetting.IsModified == true) {
                this.m_view.UpdateDataGridRowState(rowIndex, true);
            }
            fromAoSafetySetting.Dispose();
           
        }

        /// <summary>
        /// Writes the DO safety values and then the enables, channel by channel. Each phase stops
        /// at its first failing channel and shows one message, so channels before it keep their new
        /// settings. The enable phase runs even if the value phase failed, and nothing happens if
        /// no DO module is found.
        /// </summary>
        private void ApplyDoSafetySettingToModule(int subDeviceId, bool[] bVal, bool[] bEnable)
        {
            Advantech.ValvaVia.BrilatiaDoModule brilatiaDoModule = (Advantech.ValvaVia.BrilatiaDoModule)m_ecatSys.GetModule(subDeviceId,
                                                    Advantech.ValvaVia.FunctionBitMap.DO_SUPPORT);
            if (brilatiaDoModule != null) {
                bool bSuccess = false;
                for (int idxCh = 0; idxCh < bVal.Length; idxCh++) {
                    bSuccess = SetDOSafetyValue(brilatiaDoModule, idxCh, bVal[idxCh]);
                    if (bSuccess == false) {
                        break;
                    }
                }
                if (bSuccess == false) {
                    this.m_view.ShowMessage(true, "Set DO safety value failed.");
                }

                for (int idxCh = 0; idxCh < bEnable.Length; idxCh++) {
                    bSuccess = SetDOSafetyEnable(brilatiaDoModule, idxCh, bEnable[idxCh]);
                    if (bSuccess == false) {
                        break;
                    }
                }
                if (bSuccess == false) {
                    this.m_view.ShowMessage(true, "Set DO safety enable failed.");
                }
            }
        }

        /// <summary>
        /// The AO counterpart of ApplyDoSafetySettingToModule, writing raw words instead of states,
        /// with the same stop-at-first-failure rule in each phase.
        /// </summary>
        private void ApplyAoSafetySettingToModule(int subDeviceId, ushort[] uVal, bool[] bEnable)
        {
            Advantech.ValvaVia.BrilatiaAoModule brilatiaAoModule = (Advantech.ValvaVia.BrilatiaAoModule)m_ecatSys.GetModule(subDeviceId,
                                                    Advantech.ValvaVia.FunctionBitMap.AO_SUPPORT);
            if (brilatiaAoModule != null) {
                bool bSuccess = false;
                for (int idxCh = 0; idxCh < uVal.Length; idxCh++) {
                    bSuccess = SetAOSafetyValue(brilatiaAoModule, idxCh, uVal[idxCh]);
                    if (bSuccess == false) {
                        break;
                    }
                }
                if (bSuccess == false) {
                    this.m_view.ShowMessage(true, "Set AO safety value failed.");
                }

                for (int idxCh = 0; idxCh < bEnable.Length; idxCh++) {
                    bSuccess = SetAOSafetyEnable(brilatiaAoModule, idxCh, bEnable[idxCh]);
                    if (bSuccess == false) {
                        break;
                    }
                }
                if (bSuccess == false) {
                    this.m_view.ShowMessage(true, "Set AO safety enable failed.");
                }
            }
        }

        /// <summary>
        /// Converts the AO dialog's text values to raw words, channel by channel, where string i
        /// belongs to module channel i. Each string is parsed with ConvertUSSingle, clamped to that
        /// channel's limits, and then converted. With limits 0 to 10, for example, "12.5" becomes
        /// 10 before conversion. If no AO module is found, every word stays 0.
        /// </summary>
        private void GetAOSafetyValueRawData(int subDeviceId, string[] szVal, out ushort[] uRawData)
        {
            uRawData = new ushort[szVal.Length];
            Advantech.ValvaVia.BrilatiaAoModule brilatiaAoModule = (Advantech.ValvaVia.BrilatiaAoModule)m_ecatSys.GetModule(subDeviceId,
                                                    Advantech.ValvaVia.FunctionBitMap.AO_SUPPORT);
            if (brilatiaAoModule != null) {
                for (int i = 0; i < szVal.Length; i++) {
                    float fVal;
                    float fMax = 0.0f;
                    float fMin = 0.0f;
                    string szUnit = "";

                    fVal = IOUserCtl.ClassBasicFcn.ConvertUSSingle(szVal[i]);

                    brilatiaAoModule.GetRangeHighLow(i, ref fMax, ref fMin, ref szUnit);
                    if (fVal > fMax)
                        fVal = fMax;
                    if (fVal < fMin)
                        fVal = fMin;

                    uRawData[i] = brilatiaAoModule.AoTransferToRawData(i, fVal);
                }
            }
        }

        /// <summary>
        /// Finds each AO channel's output PDO entry by formatting UiControlFieldAoOutput with the
        /// channel number. Without a module, both arrays stay filled with zeros.
        /// </summary>
        private void GetAOSafetyValueOdInfo(int subDeviceId, int channelCnt, out uint[] odIndex, out uint[] odSubIndex)
        {
            odIndex = new uint[channelCnt];
            odSubIndex = new uint[channelCnt];

            Advantech.ValvaVia.ECatModule ecatModule = m_ecatSys.GetEcatModule(subDeviceId);
            if (ecatModule != null) {
                for (int i = 0; i < channelCnt; i++) {
                    string outField = String.Format(Advantech.ValvaVia.BrilatiaAoModule.UiControlFieldAoOutput, i);
                    Advantech.ValvaVia.EcatOdEntry ecatOdEntry = ecatModule.GetEcatOutPdoOdEntry(outField);
                    odIndex[i] = ecatOdEntry.Index;
                    odSubIndex[i] = ecatOdEntry.SubIndex;
                }
            }
        }

        /// <summary>
        /// The DO counterpart, using OutputPdoFieldDo. A channel whose entry is not found keeps
        /// index and sub-index 0.
        /// </summary>
        private void GetDOSafetyValueOdInfo(int subDeviceId, int channelCnt, out uint[] odIndex, out uint[] odSubIndex)
        {
            odIndex = new uint[channelCnt];
            odSubIndex = new uint[channelCnt];

            Advantech.ValvaVia.ECatModule ecatModule = m_ecatSys.GetEcatModule(subDeviceId);
            if (ecatModule != null) {
                for (int i = 0; i < channelCnt; i++) {
                    string outField = String.Format(Advantech.ValvaVia.BrilatiaDoModule.OutputPdoFieldDo, i);
                    Advantech.ValvaVia.EcatOdEntry ecatOdEntry = ecatModule.GetEcatOutPdoOdEntry(outField);
                    if (ecatOdEntry != null) {
                        odIndex[i] = ecatOdEntry.Index;
                        odSubIndex[i] = ecatOdEntry.SubIndex;
                    }
                }
            }
        }

        /// <summary>
        /// Handles Apply from the AO dialog. The text values are converted to raw words first, so
        /// the module write and the cache both get the clamped raw form. A new entry takes its
        /// channel count from the number of values returned.
        /// </summary>
        private void formAoSafetySetting_ApplySafetyValueClick(int subDeviceId, string[] szVal, bool[] bEnable, bool bApplyToModuleFsv)
        {
            ushort[] uRawData;

            GetAOSafetyValueRawData(subDeviceId, szVal, out uRawData);

            if (bApplyToModuleFsv) {
                ApplyAoSafetySettingToModule(subDeviceId, uRawData, bEnable);
            }

            if (m_deviceSafetyInfo.ContainsKey(subDeviceId)) {
                DeviceSafetyInfo info = m_deviceSafetyInfo[subDeviceId];
                info.rawData = uRawData;
                info.Enabled = bEnable;
                m_deviceSafetyInfo[subDeviceId] = info;
            }
            else {
                uint[] odIndex;
                uint[] odSubIndex;
                GetAOSafetyValueOdInfo(subDeviceId, uRawData.Length, out odIndex, out odSubIndex);
                DeviceSafetyInfo info = new DeviceSafetyInfo() {
                    subDeviceId = subDeviceId,
                    rawData = uRawData,
                    Enabled = bEnable,
                    channelCount = uRawData.Length,
                    odIndex = odIndex,
                    odSubIndex = odSubIndex,
                };
                m_deviceSafetyInfo.Add(subDeviceId, info);
            }
        }

        /// <summary>
        /// Turns the module's enable result into a bool that is true only for Ok.
        /// </summary>
        private bool SetAOSafetyEnable(Advantech.ValvaVia.BrilatiaAoModule brilatiaAoModule, int idxChannel, bool bEnable)
        {
            if (brilatiaAoModule.SetSafetyValueEnable(idxChannel, bEnable) != Advantech.ValvaVia.BrilatiaErr.Ok) {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Turns the module's DO safety-value result into a bool that is true only for Ok.
        /// </summary>
        private bool SetDOSafetyValue(Advantech.ValvaVia.BrilatiaDoModule brilatiaDoModule, int idxChannel, bool bVal)
        {
            if (brilatiaDoModule.SetSafetyValue(idxChannel, bVal) != Advantech.ValvaVia.BrilatiaErr.Ok) {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Turns the module's AO safety-value result into a bool that is true only for Ok.
        /// </summary>
        private bool SetAOSafetyValue(Advantech.ValvaVia.BrilatiaAoModule brilatiaAoModule, int idxChannel, ushort uVal)
        {
            if (brilatiaAoModule.SetSafetyValue(idxChannel, uVal) != Advantech.ValvaVia.BrilatiaErr.Ok) {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Tries to fill the cache from the group's file on the device. It returns false, leaving
        /// the cache as it was, when the file cannot be read back or when its device list differs
        /// from the one detected now. Otherwise the helper parses the SafetyCtr section and its
        /// result is returned.
        /// </summary>
        private bool RefreshDeviceSafetyInfoFromFile(int groupId)
        {
            string fileName = string.Format(FsvConfigFileNameFormat, groupId);
            string filePath = FtpHelper.GetTempPath();
            string message = "";

            
            if (FtpHelper.ReadBackConfigFromDevice(m_ecatSys, filePath, fileName, FsvConfigRemotePath, out message) == false) {
                return false;
            }

            m_deviceListInFile = null;
            JsonDeviceInfoHelper.ReadDeviceListFromConfigFile(filePath + fileName, out m_deviceListInFile);

            if (JsonDeviceInfoHelper.VerifyDeviceListMatchHelper(JsonDeviceInfoHelper.GetCurrentDeviceList(m_ecatSys, true, groupId), m_deviceListInFile)
                == false) {
                return false;
            }

            return RefreshDeviceSafetyInfoFromFileHelper(fileName, filePath, groupId);
        }

        /// <summary>
        /// On a group change, refreshes the view's list of AO and DO modules and then loads the
        /// safety settings. A readable file whose device list matches gives Matched. Otherwise the
        /// status becomes Unmatched and the cache is rebuilt from the modules' current values.
        /// </summary>
        private void View_OnGroupIndexChanged(object sender, int groupId)
        {
            List<FsvSupportInfo> fsvSupportInfoList;
            GetSupportInfoList(groupId, out fsvSupportInfoList);
            m_view.UpdateFsvSupportInfo(fsvSupportInfoList);
            
            // The status is shown as Matched before the file is fetched, then replaced by the
            // result below.
            TcpWatchDogFsvState tcpWatchDogFsvTopologyState = TcpWatchDogFsvState.Matched;
            m_view.UpdateTopologyStatus(tcpWatchDogFsvTopologyState.ToString());
            if (RefreshDeviceSafetyInfoFromFile(groupId))
                m_view.UpdateTopologyStatus(TcpWatchDogFsvState.Matched.ToString());
            else
            {
                m_view.UpdateTopologyStatus(TcpWatchDogFsvState.Unmatched.ToString());
                RefreshDeviceSafetyInfoFromDevice(groupId);
            }
        }

        /// <summary>
        /// Rebuilds the cache by querying every sub-device of the group directly. Sub-devices in
        /// another group, or whose group id conflicts, are skipped. Each AO or DO module has the
        /// safety value and enable flag of every channel read.
        /// </summary>
        private void RefreshDeviceSafetyInfoFromDevice(int groupId)
        {
            Advantech.ValvaVia.BrilatiaErr brilatiaErr;
            int nSubDeviceCount = m_ecatSys.GetSubDeviceCount();

            m_deviceSafetyInfo.Clear();

            for (int i = 0; i < nSubDeviceCount; i++) {
                Advantech.ValvaVia.ECatModule module = m_ecatSys.GetEcatModule(i);
                Advantech.ValvaVia.DeviceInfo DeviceInfo = module.GetDeviceInfo();

                if (DeviceInfo.GroupId != groupId || DeviceInfo.IsGroupIdComplict == true) {
                    continue;
                }

                Advantech.ValvaVia.FunctionBitMap functionBitMap =
                    module.GetFunctionBitMap();
                if ((functionBitMap & Advantech.ValvaVia.FunctionBitMap.AO_SUPPORT)
                                            == Advantech.ValvaVia.FunctionBitMap.AO_SUPPORT) {
                    //Type of module is AO model
                    Advantech.ValvaVia.BrilatiaAoModule brilatiaAoModule = (Advantech.ValvaVia.BrilatiaAoModule)m_ecatSys.GetModule(i,
                                                            Advantech.ValvaVia.FunctionBitMap.AO_SUPPORT);
                    int channelCount = (int)brilatiaAoModule.GetChannelCount();
                    ushort[] uVal = new ushort[channelCount];
                    bool[] isEnabled = new bool[channelCount];

                    uint[] odIndex;
                    uint[] odSubIndex;
                    GetAOSafetyValueOdInfo(DeviceInfo.SubDeviceId, channelCount, out odIndex, out odSubIndex);

                    for (int idxCh = 0; idxCh < channelCount; idxCh++) {
                        // get channel raw value
                        brilatiaErr = brilatiaAoModule.GetSaftyValue(idxCh, ref uVal[idxCh]);
                        // NotSupport is accepted and leaves that channel at its default of 0 or
                        // false. Any other error shows a message naming the device and stops
                        // reading its remaining channels, but the entry is still added with what
                        // was read.
                        if (brilatiaErr != Advantech.ValvaVia.BrilatiaErr.Ok
                            && brilatiaErr != Advantech.ValvaVia.BrilatiaErr.NotSupport) {
                            m_view.ShowMessage(true, "Get AO safety value failed for " + DeviceInfo.UniqueDeviceName + ".");
                            break;
                        }

                        brilatiaErr = brilatiaAoModule.GetSafetyValueEnable(idxCh, ref isEnabled[idxCh]);
                        if (brilatiaErr != Advantech.ValvaVia.BrilatiaErr.Ok
                            && brilatiaErr != Advantech.ValvaVia.BrilatiaErr.NotSupport) {
                            m_view.ShowMessage(true, "Get AO safety enable state failed for " + DeviceInfo.UniqueDeviceName + ".");
                            break;
                        }
                    }

                    DeviceSafetyInfo deviceSafetyInfo = new DeviceSafetyInfo() {
                        subDeviceId = DeviceInfo.SubDeviceId,
                        channelCount = channelCount,
                        rawData = uVal,
                        doValue = null,
                        Enabled = isEnabled,
                        odIndex = odIndex,
                        odSubIndex = odSubIndex
                    };

                    // Add throws if a SubDeviceId is already present; the Clear above keeps
                    // entries from earlier calls out of the way.
                    m_deviceSafetyInfo.Add(DeviceInfo.SubDeviceId, deviceSafetyInfo);

                }
                else if ((functionBitMap & Advantech.ValvaVia.FunctionBitMap.DO_SUPPORT)
                                                    == Advantech.ValvaVia.FunctionBitMap.DO_SUPPORT) {
                    //Type of module is DO model
                    Advantech.ValvaVia.BrilatiaDoModule brilatiaDoModule = (Advantech.ValvaVia.BrilatiaDoModule)m_ecatSys.GetModule(i,
                                                            Advantech.ValvaVia.FunctionBitMap.DO_SUPPORT);
                    int channelCount = (int)brilatiaDoModule.GetChannelCount();
                    bool[] bVal = new bool[channelCount];
                    bool[] isEnabled = new bool[channelCount];

                    uint[] odIndex;
                    uint[] odSubIndex;
                    GetDOSafetyValueOdInfo(DeviceInfo.SubDeviceId, channelCount, out odIndex, out odSubIndex);

                    for (int idxCh = 0; idxCh < channelCount; idxCh++) {
                        // get channel raw value
                        brilatiaErr = brilatiaDoModule.GetSafetyValue(idxCh, ref bVal[idxCh]);
                        if (brilatiaErr != Advantech.ValvaVia.BrilatiaErr.Ok
                            && brilatiaErr != Advantech.ValvaVia.BrilatiaErr.NotSupport) {
                            m_view.ShowMessage(true, "Get DO safety value failed for " + DeviceInfo.UniqueDeviceName + ".");
                            break;
                        }

                        brilatiaErr = brilatiaDoModule.GetSafetyValueEnable(idxCh, ref isEnabled[idxCh]);
                        if (brilatiaErr != Advantech.ValvaVia.BrilatiaErr.Ok
                            && brilatiaErr != Advantech.ValvaVia.BrilatiaErr.NotSupport) {
                            m_view.ShowMessage(true, "Get DO safety enable state failed for " + DeviceInfo.UniqueDeviceName + ".");
                            break;
                        }
                    }

                    DeviceSafetyInfo deviceSafetyInfo = new DeviceSafetyInfo() {
                        subDeviceId = DeviceInfo.SubDeviceId,
                        channelCount = channelCount,
                        rawData = null,
                        doValue = bVal,
                        Enabled = isEnabled,
                        odIndex = odIndex,
                        odSubIndex = odSubIndex
                    };

                    m_deviceSafetyInfo.Add(DeviceInfo.SubDeviceId, deviceSafetyInfo);
                }
            }
        }

        /// <summary>
        /// Lists the group's modules that support AO or DO, in sub-device order, for the view's
        /// table. It uses the same group filter as RefreshDeviceSafetyInfoFromDevice.
        /// </summary>
        private void  GetSupportInfoList(int groupId ,out List<FsvSupportInfo> fsvSupportInfoList)
        {
            //Get SubDevice count
            int subDeviceCount = m_ecatSys.GetSubDeviceCount();
            fsvSupportInfoList = new List<FsvSupportInfo>();
            
            for (int i = 0; i < subDeviceCount; i++) {
                Advantech.ValvaVia.ECatModule module = m_ecatSys.GetEcatModule(i);
                Advantech.ValvaVia.DeviceInfo DeviceInfo = module.GetDeviceInfo();

                if (DeviceInfo.IsGroupIdComplict == false && DeviceInfo.GroupId == groupId) {
                    Advantech.ValvaVia.FunctionBitMap functionBitMap =
                        module.GetFunctionBitMap();
                    if ((functionBitMap & Advantech.ValvaVia.FunctionBitMap.AO_SUPPORT)
                                                == Advantech.ValvaVia.FunctionBitMap.AO_SUPPORT ||
                        (functionBitMap & Advantech.ValvaVia.FunctionBitMap.DO_SUPPORT)
                                                == Advantech.ValvaVia.FunctionBitMap.DO_SUPPORT) {
                        FsvSupportInfo fsvSupportInfo = new FsvSupportInfo();
                        fsvSupportInfo.moduleName = DeviceInfo.UniqueDeviceName;
                        fsvSupportInfo.moduleDesc = DeviceInfo.Description;
                        fsvSupportInfo.subDeviceId = DeviceInfo.SubDeviceId;
                        fsvSupportInfoList.Add(fsvSupportInfo);
                    }
                }
            }
        }

        /// <summary>
        /// Parses the SafetyCtr section of the local file into the cache, one point at a time. Each
        /// UniqueId is turned back into a slot and then into a sub-device id. The first point for a
        /// sub-device creates its entry, sized from the module's channel count, and later points
        /// fill further channels. Points that fail to parse or name a missing module are skipped.
        /// </summary>
        private bool RefreshDeviceSafetyInfoFromFileHelper(string fileName, string filePath, int groupId)
        {
            uint odIndex;
            uint odSubIndex;
            ushort safetyValAsword = 0;
            bool safetyValAsbool = false;

            // The cache is cleared before parsing, so it is left empty even when false is returned
            // for a missing section.
            m_deviceSafetyInfo.Clear();

            // A missing file or invalid JSON throws here; only errors inside each point are caught
            // below.
            JObject jDevices = (JObject)JObject.Parse(File.ReadAllText(filePath + fileName))["SafetyCtr"];
            if (jDevices == null) {
                m_view.ShowMessage(true, "Failed to get safety config from Device");
                return false;
            }
            foreach (KeyValuePair<string, JToken> point in jDevices) {
                JObject jPoint;
                int slotId, subDeviceId;
                int channelNum;
                bool safetyEnable;

                try {
                    string pointName = point.Key;
                    jPoint = (JObject)point.Value;

                    slotId = JsonDeviceInfoHelper.DeviceNumberToSlotId(groupId, (int)jPoint["UniqueId"]);
                    subDeviceId = m_ecatSys.GetSubDeviceId(groupId, slotId);

                    channelNum = (int)jPoint["ChannelNum"];
                    safetyEnable = (bool)jPoint["SafetyEnable"];
                    odIndex = (uint)jPoint["Index"];
                    odSubIndex = (uint)jPoint["SubIndex"];

                    // An integer means an AO raw word and a boolean a DO state, matching how
                    // view_UpdateTopology writes SafetyVal.
                    if (jPoint["SafetyVal"].Type == JTokenType.Integer) {
                        safetyValAsword = (ushort)jPoint["SafetyVal"];
                    }else if (jPoint["SafetyVal"].Type == JTokenType.Boolean) {
                        safetyValAsbool = (bool)jPoint["SafetyVal"];
                    }
                }
                catch (Exception) {
                    continue;
                }

                DeviceSafetyInfo deviceSafetyInfo;
                if (m_deviceSafetyInfo.ContainsKey(subDeviceId)) {
                    deviceSafetyInfo = m_deviceSafetyInfo[subDeviceId];
                }
                else {
                    deviceSafetyInfo = new DeviceSafetyInfo();

                    Advantech.ValvaVia.ECatModule module = m_ecatSys.GetEcatModule(subDeviceId);
                    if (module == null) {
                        continue;
                    }

                    Advantech.ValvaVia.FunctionBitMap functionBitMap =
                        module.GetFunctionBitMap();

                    int channelCount = 0;
                    // Here any single AO or DO bit is enough (> 0), and AO still wins when both
                    // are present. A module with neither gets channelCount 0, so all of its points
                    // fail the bounds check below.
                    if ((functionBitMap & Advantech.ValvaVia.FunctionBitMap.AO_SUPPORT) > 0) {
                        Advantech.ValvaVia.BrilatiaAoModule brilatiaAoModule = (Advantech.ValvaVia.BrilatiaAoModule)m_ecatSys.GetModule(subDeviceId,
                                                                Advantech.ValvaVia.FunctionBitMap.AO_SUPPORT);
                        channelCount = (int)brilatiaAoModule.GetChannelCount();
                        deviceSafetyInfo.channelCount = channelCount;
                        deviceSafetyInfo.rawData = new ushort[channelCount];
                        deviceSafetyInfo.doValue = null;
                    }
                    else if ((functionBitMap & Advantech.ValvaVia.FunctionBitMap.DO_SUPPORT) > 0) {
                        Advantech.ValvaVia.BrilatiaDoModule brilatiaDoModule = (Advantech.ValvaVia.BrilatiaDoModule)m_ecatSys.GetModule(subDeviceId,
                                                                Advantech.ValvaVia.FunctionBitMap.DO_SUPPORT);
                        channelCount = (int)brilatiaDoModule.GetChannelCount();
                        deviceSafetyInfo.channelCount = channelCount;
                        deviceSafetyInfo.rawData = null;
                        deviceSafetyInfo.doValue = new bool[channelCount];
                    }

                    deviceSafetyInfo.Enabled = new bool[channelCount];
                    deviceSafetyInfo.subDeviceId = subDeviceId;
                    deviceSafetyInfo.odIndex = new uint[channelCount];
                    deviceSafetyInfo.odSubIndex = new uint[channelCount];
                    
                }

                // A 4-channel module, for example, accepts ChannelNum 0 to 3, and a point with
                // ChannelNum 4 is ignored.
                if (deviceSafetyInfo.channelCount > channelNum) {
                    if (deviceSafetyInfo.rawData != null) {
                        deviceSafetyInfo.rawData[channelNum] = safetyValAsword;
                    }else {
                        deviceSafetyInfo.doValue[channelNum] = safetyValAsbool;
                    }
                    deviceSafetyInfo.Enabled[channelNum] = safetyEnable;
                    deviceSafetyInfo.odIndex[channelNum] = odIndex;
                    deviceSafetyInfo.odSubIndex[channelNum] = odSubIndex;
                    // Stored on every point because the entry is a struct copy; a new entry only
                    // enters the dictionary once it has a channel in range.
                    m_deviceSafetyInfo[subDeviceId] = deviceSafetyInfo;
                }
            }

            return true;
        }
        #endregion
    }

    /// <summary>
    /// One row of the FSV support list shown by the view, holding the module name, description and
    /// sub-device id filled in GetSupportInfoList.
    /// </summary>
    class FsvSupportInfo
    {
        public FsvSupportInfo()
        {
        }
        public string moduleName { get; set; }
        public string moduleDesc { get; set; }
        public int subDeviceId { get; set; }
    }
}
