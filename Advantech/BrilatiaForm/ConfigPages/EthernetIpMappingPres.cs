/*
 * Shows the Ethernet/IP I/O mapping of the EtherCAT system in tree views and sends a user-chosen
 * flexible mapping to the device. The constructor subscribes to the view's events. Those handlers
 * build a JSON config from the per-direction catalog model held in EtheretIpFlexibleMode, copy it
 * to the device over FTP, ask the device to remap, and poll until the device is no longer busy.
 * The same JSON file is read back to restore check states and to compare its stored device list
 * with the live one. Fixed- and flexible-mode tree nodes are built from bit addresses, and that
 * same layout, with padding for gaps, feeds EDS file generation.
 */
using System;
using Aga.Controls.Tree;
using Advantech.AdamForm;
using Advantech.ValvaVia;
using Advantech.IOUserCtl;
using ValvaVia;
using System.Windows.Forms;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using System.Linq;
using System.IO;
using Node = Aga.Controls.Tree.Node;

namespace Advantech.BrilatiaForm.ConfigPages
{
    #region ******************************************************************** class EthernetIpMappingPres

    /// <summary>
    /// Stores no tree data of its own. The flexible selection lives in m_ethernetIpFlexibleMode and
    /// the nodes live in the view. Any change the user makes to the check boxes must therefore be
    /// pushed into the model (ReallocateStartAddressOfEtherIpMap) before the JSON or the tree is
    /// rebuilt from it.
    /// </summary>
    class EthernetIpMappingPres
    {

        #region ==================== const variables ====================

        /// <summary>
        /// The view that raises user events and shows trees and messages, the catalog model for
        /// flexible mode, and the device link. All three are set in the constructor and used by the
        /// handlers.
        /// </summary>
        IEthernetIpMappingView m_ethernetIpMappingView;
        EtheretIpFlexibleMode m_ethernetIpFlexibleMode;
        ECatSys m_ecatSys;

        const string ethernetIpMapDefault = "Active with Default Config";
        const string ethernetIpMapCustomisedActive = "Active with customized config";
        const string ethernetIpMapCustomisedInActive = "InActive, device list do not match";
        /// <summary>
        /// Status texts written to the view by RefreshFlexibleModeStatus and
        /// UpdateEthernetIpMapToDevice.
        /// </summary>
        const string ethernetIpMapStateMatched = "Matched";
        const string ethernetIpMapStateUnmatched = "Unmatched";
        /// <summary>
        /// The same name is used for the local temp copy and for the file on the device, so upload,
        /// read-back, existence check and delete all address one file.
        /// </summary>
        const string ethernetIpFileNameFormat = "EIPMappingTable.json";

        /// <summary>
        /// Titles of the direction root nodes. ReallocateStartAddressOfEtherIpMap tells input from
        /// output by checking whether a root's name contains the input title. That check still
        /// works after BuildFlexibleModeNodes appends the byte size to the name.
        /// </summary>
        const string ethernetIpInputNodeTitle = "Input instance";
        const string ethernetIpOutputNodeTitle = "Output instance";
        const string ethernetIpConfigNodeTitle = "Config instance";
        /// <summary>
        /// Keys of the device list section in the JSON config. DeviceList holds one object under
        /// BRILATIA, whose members are named Dev# followed by an index.
        /// </summary>
        const string jsonDeviceListBrilatiaNodeName = "BRILATIA";
        const string jsonDeviceListNodeName = "DeviceList";
        const string jsonDeviceNodeName = "Dev#";
        const string jsonDeviceNodeProductCode = "product_code";
        const string jsonDeviceNodeRevisionNum = "revision_number";
        const string jsonDeviceNodeDeviceName = "device_name";
        const string jsonDeviceNodePdoAssign = "pdo_assign";
        /// <summary>
        /// Keys of the input and output groups inside FlexibleInfo. ReadFlexibleFunctionsFromFile
        /// maps them back to the same directions GenerateFlexibleModeJsonObject wrote them from.
        /// </summary>
        const string jsonInputNodeTitle = "Assem129";
        const string jsonOutputNodeTitle = "Assem130";
        /// <summary>
        /// Assembly labels placed in the titles of the flexible tree's direction nodes.
        /// </summary>
        const string tableInputNodeTitle = "Assembly 129";
        const string tableOutputNodeTitle = "Assembly 130";
        
        // BRILATIA-5072 supports at least 2 PDO ext. to support config
        const int outputPdoSizeOf5072LocalIO = 2;

        /// <summary>
        /// First parameter numbers in the generated EDS file. Inputs count up from 10000 and
        /// outputs from 20000, so the first output is Param20000 whatever the number of inputs.
        /// </summary>
        const int EdsInputParamStartIndex = 10000;
        const int EdsOutputParamStartIndex = 20000;

        #endregion

        #region ==================== Constructor & Destructor ====================


        /// <summary>
        /// The flexible mode model must exist before InitMappingView runs, because a device in
        /// flexible mode triggers a read-back and a tree rebuild that both use it. The fixed tree
        /// is filled first, whatever mode the device reports.
        /// </summary>
        public EthernetIpMappingPres(IEthernetIpMappingView ethernetIpMappingView, ECatSys ecatSys)
        {
            m_ethernetIpMappingView = ethernetIpMappingView;
            m_ecatSys = ecatSys;

            // Register events handler
            m_ethernetIpMappingView.UpdateEthernetIpMapToDevice += new EthernetIpMappingView.EventHandler_UpdateEthernetIpMapToDevice(EthernetIpMapping_UpdateEthernetIpMapToDevice_Click);
            m_ethernetIpMappingView.CheckTopology += new EthernetIpMappingView.EventHandler_CheckTopology(EthernetIpMapping_CheckTopology);
            m_ethernetIpMappingView.GenerateEdsFile += new EthernetIpMappingView.EventHandler_GenerateEdsFile(EthernetIpMapping_GenerateEdsFile);
            m_ethernetIpMappingView.ApplyMappingMode += new EthernetIpMappingView.EventHandler_ApplyMappingMode(EthernetIpMapping_ApplyMappingMode);
            m_ethernetIpFlexibleMode = new EtheretIpFlexibleMode(m_ecatSys);

            // Initialize Faixed mode mapping table
            InitFixedModeMappingTable();
            InitMappingView();
        }
        #endregion

        #region ==================== Callback events ====================

        /// <summary>
        /// Downloads the stored config, warns when its device list differs from the live one, then
        /// shows both lists in a comparison dialog. The dialog can raise
        /// ClearFlexibleModeConfigFile, which deletes the file and remaps. Status and tree are
        /// refreshed after the modal dialog closes, so they reflect either outcome. A failed
        /// download ends the handler after a warning.
        /// </summary>
        void EthernetIpMapping_CheckTopology()
        {
            string fileName = ethernetIpFileNameFormat;
            string tempPath = FtpHelper.GetTempPath();

            string strErrMessage = "";
            if (FtpHelper.ReadBackConfigFromDevice(m_ecatSys, tempPath, fileName, EOSystem.PathDelim, out strErrMessage) == false)
            {
                m_ethernetIpMappingView.ShowMessageBox(true, strErrMessage, MessageBoxIcon.Warning);
                return;
            }

            List<FmDeviceInfo> configDeviceList;
            JsonDeviceInfoHelper.ReadDeviceListFromConfigFile(tempPath + fileName, out configDeviceList);

            List<FmDeviceInfo> realDeviceList = JsonDeviceInfoHelper.GetCurrentDeviceList(m_ecatSys, false);
            if (JsonDeviceInfoHelper.VerifyDeviceListMatchHelper(realDeviceList, configDeviceList) == false)
            {
                m_ethernetIpMappingView.ShowMessageBox(false, "The current list of sub-devices does not match the configuration file stored in the remote device.");
            }

            int compareListRowsCount = Math.Max(m_ecatSys.GetSubDeviceCount(), configDeviceList.Count);
            FormSubDeviceCompareTable formSubDeviceCompareTable = new FormSubDeviceCompareTable(configDeviceList, realDeviceList, true);
            formSubDeviceCompareTable.ClearFlexibleModeConfigFile += new FormSubDeviceCompareTable.EventHandler_ClearFlexibleModeConfigFile(ClearFlexibleModeConfigFile);
            formSubDeviceCompareTable.ShowDialog();

            RefreshFlexibleModeStatus();
            RefreshFlexibleModeTreeView();
        }
        /// <summary>
        /// FTP is enabled only for the duration of the existence check and the delete. A file that
        /// does not exist counts as already cleared, so the remap still runs.
        /// </summary>
        private void ClearFlexibleModeConfigFile()
        {
            // Clear EIP config file
            string fileName = ethernetIpFileNameFormat;
            if (m_ecatSys.SetFtpState(true) == false)
            {
                m_ethernetIpMappingView.ShowMessageBox(true, "Failed to Set Ftp State to enable");
                return;
            }

            // Pause between enabling FTP and the first FTP call; UpdateEthernetIpMapToDevice uses
            // the same order.
            System.Threading.Thread.Sleep(1000);
            bool cleared = true;
            if (FtpHelper.CheckFileExisted(m_ecatSys.IpAddress, fileName) == true)
            {
                if (FtpHelper.DeleteFileFromDevice(m_ecatSys.IpAddress, fileName) == false)
                {
                    m_ethernetIpMappingView.ShowMessageBox(true, "Failed to Clear config file");
                    cleared = false;
                }
            }

            // Disabling FTP is attempted whether or not the delete succeeded.
            if (m_ecatSys.SetFtpState(false) == false)
            {
                m_ethernetIpMappingView.ShowMessageBox(true, "Failed to Set Ftp State to disable");
                return;
            }

            // If disabling FTP or the delete fails, the method returns before the remap and the
            // select-all.
            if (!cleared)
            {
                return;
            }
            FlexibleModeReMap();
            // Select all check box in flexible mode tree view
            m_ethernetIpFlexibleMode.SelectAllNodes();
        }
        /// <summary>
        /// Restores the flexible selection from the file stored on the device. It then warns,
        /// without stopping, when the device list in that file differs from the live one. Unlike
        /// the Check Topology handler, it shows no comparison dialog.
        /// </summary>
        void ConfigReadBackFromDevice()
        {
            string fileName = ethernetIpFileNameFormat;
            string tempPath = FtpHelper.GetTempPath();

            string strErrMessage = "";
            if (FtpHelper.ReadBackConfigFromDevice(m_ecatSys, tempPath, fileName, EOSystem.PathDelim, out strErrMessage) == false)
            {
                m_ethernetIpMappingView.ShowMessageBox(true, strErrMessage, MessageBoxIcon.Warning);
                return;
            }

            ReadFlexibleFunctionsFromFile(tempPath + fileName);

            List<FmDeviceInfo> configDeviceList;
            JsonDeviceInfoHelper.ReadDeviceListFromConfigFile(tempPath + fileName, out configDeviceList);

            List<FmDeviceInfo> realDeviceList = JsonDeviceInfoHelper.GetCurrentDeviceList(m_ecatSys, false);
            if (JsonDeviceInfoHelper.VerifyDeviceListMatchHelper(realDeviceList, configDeviceList) == false)
            {
                m_ethernetIpMappingView.ShowMessageBox(false, "Some sub-devices are not included in the configuration file stored in the remote device, please click the \"Check Topology\" button to view details");
            }
        }
        /// <summary>
        /// Each token is one Pnt# property: First() takes its value object, and its Path holds
        /// "catalog/function" as written by GenerateFlexibleModeJsonObject. For example, "A/B"
        /// selects catalog A and function B under it. States are only ever set to true here;
        /// clearing is left to the caller.
        /// </summary>
        void SetSelectedNodeByJsonNode(List<FmCatalog> deviceViewCatalogList, IList<JToken> partsTokens)
        {
            foreach (JToken part in partsTokens)
            {
                string[] func = part.First().ToObject<FlexibleFunction>().Path.Split('/');
                CatalogProcess.SetCatalogSelectionState(deviceViewCatalogList, func[0], true);
                CatalogProcess.SetFunctionSelectionState(deviceViewCatalogList, func[0], func[1], true);
            }
        }

        /// <summary>
        /// Clears the model's selection, then selects every catalog and function named in the
        /// FlexibleInfo section. Any exception, such as a missing file or a missing FlexibleInfo
        /// key, ends the method without a message, leaving the selection as far as it got.
        /// </summary>
        void ReadFlexibleFunctionsFromFile(string fileName)
        {
            List<FmCatalog> deviceViewCatalogList = null;
            try
            {
                string jsonString = File.ReadAllText(fileName);
                JObject eetip = JObject.Parse(jsonString);

                /* Search flexible mode part. */
                JToken jUidToken = eetip.GetValue("FlexibleInfo");
                JObject jFlexibleIpInfo = jUidToken.ToObject<JObject>();

                // Cleared before the loop so that functions absent from the file end up
                // unselected.
                m_ethernetIpFlexibleMode.ClearSelectedNode();

                if (jFlexibleIpInfo != null)
                {
                    foreach (var childJObject in jFlexibleIpInfo.Children<JProperty>())
                    {
                        string nodename = childJObject.Name;
                        IList<JToken> partsTokens = childJObject.Value.Children().ToList();

                        if (nodename == jsonInputNodeTitle)
                        {
                            /* Flexible Input */
                            m_ethernetIpFlexibleMode.GetDeviceViewCatalogList(EthernetIpDirection.Input, out deviceViewCatalogList);
                        }
                        else if (nodename == jsonOutputNodeTitle)
                        {
                            /* Flexible Output */
                            m_ethernetIpFlexibleMode.GetDeviceViewCatalogList(EthernetIpDirection.Output, out deviceViewCatalogList);
                        }

                        SetSelectedNodeByJsonNode(deviceViewCatalogList, partsTokens);
                    }
                }
            }
            catch (Exception e)
            {
                string err = e.Message;
            }
        }
        #endregion        

        #region ==================== Event handler ====================

        /// <summary>
        /// Writes one Pnt# entry for each FmEntry of every selected function, numbered from Pnt#0
        /// in each direction. The group is added under Assem129 or Assem130 only when it has
        /// entries. Bit values are turned into bytes: FlexibleTableAddr is flexStartAddr / 8
        /// (integer division), and DataSize rounds up, so a 12-bit instance gives DataSize 2.
        /// IoSize accumulates totalDataSize of the written entries for the size check.
        /// </summary>
        void GenerateFlexibleModeJsonObject(EthernetIpDirection direction, JObject flexibleInfo, ref int IoSize)
        {
            List<FmCatalog> deviceViewCatalogList;
            m_ethernetIpFlexibleMode.GetDeviceViewCatalogList(direction, out deviceViewCatalogList);
            uint unitBitLength = 8;
            string keyName = "Pnt#";
            int keyCount = 0;

            JObject jPartObj = new JObject();

            foreach (var catalog in deviceViewCatalogList)
            {
                foreach (var func in catalog.functionList)
                {
                    if (func.isSelected)
                    {
                        foreach (var entry in func.entryList)
                        {
                            JObject jEntryObject = new JObject();
                            jEntryObject.Add("UniqueId", entry.subDeviceId);
                            jEntryObject.Add("Direction", (uint)entry.dataSourceType);
                            jEntryObject.Add("FlexibleTableAddr", entry.flexStartAddr / unitBitLength);
                            jEntryObject.Add("ParaInterval", entry.paraInterval);
                            jEntryObject.Add("DataSize", (int)Math.Ceiling(((double)entry.instantDataSize / (double)unitBitLength)));
                            jEntryObject.Add("Totalchannels", entry.instantCount);
                            jEntryObject.Add("IndexStart", entry.indexStart);
                            jEntryObject.Add("IndexSubStart", entry.indexSubStart);
                            jEntryObject.Add("IndexEnd", entry.indexEnd);
                            jEntryObject.Add("IndexSubEnd", entry.indexSubEnd);
                            jEntryObject.Add("Path", string.Format("{0}/{1}", catalog.catalogName, func.functionName));
                            jEntryObject.Add("IsManuallyAdded", entry.isManuallyAdded);

                            jPartObj.Add(string.Format("{0}{1}", keyName, keyCount), jEntryObject);
                            keyCount++;

                            IoSize += (int)entry.totalDataSize;
                        }
                    }
                }
            }

            if (jPartObj.Count > 0)
            {
                string nodeName = jsonInputNodeTitle;
                if (direction == EthernetIpDirection.Output)
                {
                    nodeName = jsonOutputNodeTitle;
                }
                flexibleInfo.Add(nodeName, jPartObj);
            }
        }
        /// <summary>
        /// Builds the whole config in one JObject: header keys, device list, then FlexibleInfo with
        /// both directions. The size check runs before the StreamWriter is opened, so a rejected
        /// layout writes nothing to disk and returns false.
        /// </summary>
        bool GenerateEthernetIpJsonFile(string fileNameWithPath)
        {
            JObject json = new JObject();

            /* Generate the key frame. */
            GenerateEthernetIpHeaderJsonObject(json);
            /* Generate Device list*/
            GenerateDeviceJsonObject(json);

            /* Generate Flexible Input List*/
            int InputSize = 0, OutputSize = 0;


            JObject flexibleInfo = new JObject();

            GenerateFlexibleModeJsonObject(EthernetIpDirection.Input, flexibleInfo, ref InputSize);
            GenerateFlexibleModeJsonObject(EthernetIpDirection.Output, flexibleInfo, ref OutputSize);

            if (IsIoSizeAllowed(InputSize, OutputSize) == false)
            {
                return false;
            }
            
            json.Add("FlexibleInfo", flexibleInfo);

            /* Generate the Json file. */
            using (StreamWriter file = new StreamWriter(fileNameWithPath))
            {
                JsonSerializerSettings jsonSetting = new JsonSerializerSettings { Formatting = Formatting.Indented };
                string str = JsonConvert.SerializeObject(json, jsonSetting);
                file.Write(str);
            }
            return true;
        }
        /// <summary>
        /// Both directions must lie between 2 and 496 bytes inclusive; the lower bound comes from
        /// outputPdoSizeOf5072LocalIO. For example, 0 input bytes with 10 output bytes fails the
        /// minimum, while 496 and 2 passes. A failing check has already shown its message, so
        /// callers only need to stop.
        /// </summary>
        bool IsIoSizeAllowed(int inputSize, int outputSize)
        {
            // Ethernet/IP Scanner's restrictions
            int maxIoSizeRestrictions = 496;
            if ((inputSize > maxIoSizeRestrictions) || (outputSize > maxIoSizeRestrictions))
            {
                m_ethernetIpMappingView.ShowMessageBox(true, string.Format("Both input and output size must be equal or less then {0} Bytes!", maxIoSizeRestrictions));
                return false;
            }

            int minIoSize = outputPdoSizeOf5072LocalIO;
            if ((inputSize < minIoSize) || (outputSize < minIoSize))
            {
                m_ethernetIpMappingView.ShowMessageBox(true, string.Format("Both input and output size must be equal or greater then {0} Bytes!", minIoSize));
                return false;
            }

            return true;
        }
        /// <summary>
        /// Header values written at the top of every config. GID here is always 0, independent of
        /// the sub-devices' group IDs.
        /// </summary>
        void GenerateEthernetIpHeaderJsonObject(JObject json)
        {
            json.Add("UID", "74FE486EB828");
            json.Add("ConnectPort", 502);
            json.Add("Idletime", 720);
            json.Add("GID", 0);
            json.Add("Level", 3);
        }
        /// <summary>
        /// Expects FTP to be enabled already by the caller. Generates the file in the temp folder
        /// and sends it; false from either step stops the upload.
        /// </summary>
        bool EthernetIpUpdateConfig()
        {
            string fileName = ethernetIpFileNameFormat;
            string tempPath = FtpHelper.GetTempPath();

            if (GenerateEthernetIpJsonFile(tempPath + fileName) == false)
            {
                return false;
            }

           
            if (FtpHelper.TransferConfigFileToDevice(m_ecatSys.IpAddress, tempPath, fileName) == false)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Copies the check boxes the user set in the flexible tree into the model, matching
        /// catalogs and functions by name. It then rebuilds the tree so start addresses are
        /// recalculated from the new selection. This must run before the JSON is generated, since
        /// the JSON is produced from the model, not from the tree.
        /// </summary>
        void ReallocateStartAddressOfEtherIpMap()
        {
            List<FmCatalog> deviceViewCatalogList = null;

            Collection<Node> directionNodeCollection = new Collection<Node>();
            m_ethernetIpMappingView.TreeViewFlexGetNodes(ref directionNodeCollection);

            /* Refresh start address of catalog and function*/
            foreach (ExtendNode directionNode in directionNodeCollection)
            {
                if (directionNode.DeviceName.Contains(ethernetIpInputNodeTitle))
                {
                    m_ethernetIpFlexibleMode.GetDeviceViewCatalogList(EthernetIpDirection.Input, out deviceViewCatalogList);
                }
                else
                {
                    m_ethernetIpFlexibleMode.GetDeviceViewCatalogList(EthernetIpDirection.Output, out deviceViewCatalogList);
                }

                foreach (ExtendNode catalogNode in directionNode.Nodes)
                {
                    string name = catalogNode.DeviceName;
                    bool isChecked = catalogNode.IsChecked;
                    CatalogProcess.SetCatalogSelectionState(deviceViewCatalogList, name, isChecked);

                    foreach (ExtendNode functionNode in catalogNode.Nodes)
                    {
                        string funcName = functionNode.DeviceName;
                        bool funcIsChecked = functionNode.IsChecked;
                        CatalogProcess.SetFunctionSelectionState(deviceViewCatalogList, name, funcName, funcIsChecked);
                    }
                }
            }

            RefreshFlexibleModeTreeView();

        }

        /// <summary>
        /// Polled by the wait dialog. It returns Ok only when the busy query succeeds and reports
        /// not busy. A failed query and a busy device both give Waiting, so polling continues until
        /// the dialog's timeout.
        /// </summary>
        FuncCheckStatus CheckMappingModeChangedFinished()
        {
            bool busy = true;
            FuncCheckStatus status = FuncCheckStatus.Waiting;

            if (m_ecatSys.Brilatia5072CheckFlexibleModeMappingBusy(ref busy) == true)
            {
                if (busy == false)
                {
                    status = FuncCheckStatus.Ok;
                }
            }

            return status;
        }

        /// <summary>
        /// Blocks in a modal dialog that keeps calling CheckMappingModeChangedFinished. Only
        /// WaitingTimeout is treated as failure; any other final status returns true. The wait
        /// cursor is reset once the dialog has been disposed.
        /// </summary>
        bool WaitForModeSettingFinish()
        {
            Cursor.Current = Cursors.WaitCursor;
            FormWaitFoStatus fm = new FormWaitFoStatus(3000 * 2, 60 * 1000, false);
            fm.GetStatus += new FormWaitFoStatus.EventHandler_GetStatus(CheckMappingModeChangedFinished);
            fm.ShowDialog();
            TaskWaitingStatus status = fm.WaitingStatus;
            fm.Dispose();
            Cursor.Current = Cursors.Default;
            if (status == TaskWaitingStatus.WaitingTimeout)
            {
                m_ethernetIpMappingView.ShowMessageBox(true, string.Format("Mapping mode setting is timeout!"));
                return false;
            }
            return true;
        }

        /// <summary>
        /// Asks the device to remap flexible mode and, when sub-devices exist, waits for it to
        /// finish before reporting success. With zero sub-devices it shows the success message at
        /// once and skips the wait.
        /// </summary>
        bool FlexibleModeReMap()
        {
            if (m_ecatSys.Brilatia5072ReMapFlexibleMode() == false)
            {
                m_ethernetIpMappingView.ShowMessageBox(true, "Failed to config flexible mode");
                return false;
            }

            if (m_ecatSys.GetSubDeviceCount() == 0)
            {
                m_ethernetIpMappingView.ShowMessageBox(false, "Apply Setting Successfully");
                return false;
            }

            bool successed = WaitForModeSettingFinish();
            if (successed)
            {
                m_ethernetIpMappingView.ShowMessageBox(false, "Apply Setting Successfully");
            }
            return successed;
        }

        /// <summary>
        /// Any state other than Match, including the NotMatch it starts with if the query leaves it
        /// unchanged, is shown as Unmatched.
        /// </summary>
        void RefreshFlexibleModeStatus()
        {
            FlexibleModeState state = FlexibleModeState.NotMatch;

            m_ecatSys.Brilatia5072GetFlexibleModeMapState(ref state);

            if (state == FlexibleModeState.Match)
            {
                m_ethernetIpMappingView.SetFlexibleModeStatus(ethernetIpMapStateMatched);
            }
            else
            {
                m_ethernetIpMappingView.SetFlexibleModeStatus(ethernetIpMapStateUnmatched);
            }
        }
        /// <summary>
        /// Runs in a fixed order: enable FTP, wait a second, upload, disable FTP. SyncSystemMemory
        /// and the remap run only when the upload succeeded. Each failure marks the status
        /// Unmatched, and disabling FTP is attempted even after a failed upload.
        /// </summary>
        void UpdateEthernetIpMapToDevice()
        {
            bool configToDevice = false;

            if (m_ecatSys.SetFtpState(true) == false)
            {
                m_ethernetIpMappingView.ShowMessageBox(true, "Failed to SetFtpState to enable");
                m_ethernetIpMappingView.SetFlexibleModeStatus(ethernetIpMapStateUnmatched);
            }

            System.Threading.Thread.Sleep(1000);
            if (EthernetIpUpdateConfig() == false)
            {
                m_ethernetIpMappingView.SetFlexibleModeStatus(ethernetIpMapStateUnmatched);
            }
            else
            {
                configToDevice = true;
                m_ecatSys.SyncSystemMemory();
            }

            if (m_ecatSys.SetFtpState(false) == false)
            {
                m_ethernetIpMappingView.ShowMessageBox(true, "Failed to SetFtpState to disable");
                m_ethernetIpMappingView.SetFlexibleModeStatus(ethernetIpMapStateUnmatched);
            }

            if (configToDevice == true)
            {
                FlexibleModeReMap();
            }
        }
        /// <summary>
        /// When no group ID conflict is found, the tree's check states go into the model first. The
        /// config is then uploaded and remapped, and the status is read again afterwards.
        /// </summary>
        void EthernetIpMapping_UpdateEthernetIpMapToDevice_Click()
        {
            // 首先需確認是否有 GID 衝突, 若有則需檢查裝置組態
            if (CheckIsGroupIdConflict() == true)
            {
                m_ethernetIpMappingView.ShowMessageBox(true, "Group ID conflict, please check the group ID setting");
                return;
            }

            ReallocateStartAddressOfEtherIpMap();
            UpdateEthernetIpMapToDevice();
            RefreshFlexibleModeStatus();
        }
        #endregion

        #region ==================== private functions ====================

        /// <summary>
        /// The fixed-mode layout comes from the device's input and output tables, not from the
        /// flexible model. The tree is cleared first, so repeated calls do not duplicate nodes.
        /// </summary>
        void InitFixedModeMappingTable()
        {
            m_ethernetIpMappingView.TreeViewFixedClearNodes();

            List<EthernetIpTable> inputDeviceList;

            m_ecatSys.GetEthernetIpInputTable(out inputDeviceList);

            List<EthernetIpTable> outputDeviceList;

            m_ecatSys.GetEthernetIpOutputTable(out outputDeviceList);

            TreeViewFixedModeAppendNodes(inputDeviceList, outputDeviceList);
        }
        
        /// <summary>
        /// Refreshes and checks each sub-device's error state in index order. It shows a single
        /// warning at the first device not in NoError; with zero sub-devices nothing is shown.
        /// </summary>
        void CheckTopologyInMatchedStatus()
        {
            int subDeviceCount = m_ecatSys.GetSubDeviceCount();
            for (int deviceIdx = 0; deviceIdx < subDeviceCount; deviceIdx++)
            {
                // 檢查目前裝置的健康度
                m_ecatSys.GetEcatModule(deviceIdx).RefreshModuleErrorState();
                if (m_ecatSys.GetEcatModule(deviceIdx).GetDeviceInfo().CurrentState != ErrSubDeviceState.NoError)
                {
                    m_ethernetIpMappingView.ShowMessageBox(true, "Please note that the device list does not equal to the actual situation");
                    return;
                }
            }
        }

        /// <summary>
        /// Stops at the first sub-device flagged with a group ID conflict. Returns false when none
        /// is flagged or there are no sub-devices.
        /// </summary>
        bool CheckIsGroupIdConflict()
        {
            bool hasGroupIdConflict = false;
            int subDeviceCount = m_ecatSys.GetSubDeviceCount();
            for (int deviceIdx = 0; deviceIdx < subDeviceCount; deviceIdx++)
            {
                if (m_ecatSys.GetEcatModule(deviceIdx).GetDeviceInfo().IsGroupIdComplict == true)
                {
                    hasGroupIdConflict = true;
                    break;
                }
            }

            return hasGroupIdConflict;
        }

        /// <summary>
        /// Shows the device's mapping mode; if the query fails, nothing is shown and the flexible
        /// tree stays empty. In flexible mode the stored config is read back only when the device
        /// reports Match, so the tree selection reflects the file that is actually active.
        /// Otherwise no read-back happens before the tree is built.
        /// </summary>
        void InitMappingView()
        {
            int mode = 1;
            if (m_ecatSys.Brilatia5072GetMappingMode(ref mode) == true)
            {
                m_ethernetIpMappingView.ShowMappingMode(mode);
                if (mode == (int)FlexibleMappingMode.FlexibleMode)
                {
                    FlexibleModeState state = FlexibleModeState.NotMatch;
                    m_ecatSys.Brilatia5072GetFlexibleModeMapState(ref state);
                    if (state == FlexibleModeState.Match)
                    {
                        ConfigReadBackFromDevice();
                    }
                    RefreshFlexibleModeStatus();
                    RefreshFlexibleModeTreeView();
                    CheckTopologyInMatchedStatus();
                }
            }

        }
        /// <summary>
        /// Clears the tree, recomputes start addresses in the model, then appends the input root
        /// before the output root. A direction with no nodes adds nothing.
        /// </summary>
        void RefreshFlexibleModeTreeView()
        {
            m_ethernetIpMappingView.TreeViewFlexClearNodes();

            m_ethernetIpFlexibleMode.RefreshStartAddress();

            List<FmCatalog> deviceViewCatalogList;
            EthernetIpDirection direction = EthernetIpDirection.Input;
            m_ethernetIpFlexibleMode.GetDeviceViewCatalogList(direction, out deviceViewCatalogList);
            TreeViewFlexibleModeAppendNodes(direction, deviceViewCatalogList);

            direction = EthernetIpDirection.Output;
            m_ethernetIpFlexibleMode.GetDeviceViewCatalogList(direction, out deviceViewCatalogList);
            TreeViewFlexibleModeAppendNodes(direction, deviceViewCatalogList);

        }
        #endregion

        #region ==================== private functions for TreeView ====================

        /// <summary>
        /// MaxColumnCount sits last, so its value (3) equals the number of real columns before it.
        /// </summary>
        public enum EthernetIpTreeViewColumnDefine
        {
            Name,
            DataSize,
            Offset,
            MaxColumnCount
        }

        /// <summary>
        /// The input root is added before the output root, in one batch to the fixed tree.
        /// </summary>
        void TreeViewFixedModeAppendNodes(List<EthernetIpTable> inputDeviceList, List<EthernetIpTable> outputDeviceList)
        {
            Collection<Node> EthernetIpNodeCollection = new Collection<Node>();

            TreeViewFixedModeAppendDeviceNodes(EthernetIpNodeCollection, inputDeviceList, EdsInfo.ParamType.Input);
            TreeViewFixedModeAppendDeviceNodes(EthernetIpNodeCollection, outputDeviceList, EdsInfo.ParamType.Output);
            
            m_ethernetIpMappingView.TreeViewFixedAppendNodes(EthernetIpNodeCollection);
        }

        /// <summary>
        /// Device nodes are laid out back to back from bit 0 using TotalBitSize, while each child
        /// keeps its own bitStart from the table. Devices with TotalBitSize 0 are left out and take
        /// no space. The title is set after the loop because it needs the byte total: devices of 16
        /// and 8 bits get ranges 0x000.0 ... 0x001.7 and 0x002.0 ... 0x002.7, and ByteSize=3.
        /// </summary>
        void TreeViewFixedModeAppendDeviceNodes(Collection<Aga.Controls.Tree.Node> nodeCollection, List<EthernetIpTable> deviceEipTableList, EdsInfo.ParamType paraType)
        {
            string modeNodeName = "";
            UInt32 UNIT_BIT_LENGTH = 8;
            ExtendNode ethernetIpModeNode = new ExtendNode(modeNodeName);
            UInt32 bitStartAddr = 0;
            foreach (EthernetIpTable item in deviceEipTableList)
            {

                ExtendNode deviceNode = new ExtendNode(item.ModuleNameWithID);
                foreach (EipInfo item2 in item.EipInfoArray)
                {
                    ExtendNode infoNode = new ExtendNode(item2.name);
                    AssignEthernetIpInfoAdv(infoNode, item2.bitStart, item2.bitLength);
                    deviceNode.Nodes.Add(infoNode);
                }
                if (item.TotalBitSize > 0)
                {
                    AssignEthernetIpInfoAdv(deviceNode, bitStartAddr, item.TotalBitSize);
                    ethernetIpModeNode.Nodes.Add(deviceNode);
                    bitStartAddr += item.TotalBitSize;
                }
            }

            bitStartAddr = bitStartAddr / UNIT_BIT_LENGTH;

            if (paraType == EdsInfo.ParamType.Input)
            {
                modeNodeName = string.Format("{0} ({1}, ByteSize={2})", ethernetIpInputNodeTitle, EdsInfo.InputTitle, bitStartAddr);
            }
            else if (paraType == EdsInfo.ParamType.Output)
            {
                modeNodeName = string.Format("{0} ({1}, ByteSize={2})", ethernetIpOutputNodeTitle, EdsInfo.OutputTitle, bitStartAddr);
            }

            ethernetIpModeNode.DeviceName = modeNodeName;
            nodeCollection.Add(ethernetIpModeNode);
        }
        /// <summary>
        /// Sizes come from TotalBitSize / 8 summed per device, so they are whole bytes. They are
        /// returned through the ref parameters for the size check.
        /// </summary>
        void CreateFixedModeEdsParameters(out List<EdsParameter> inputParameterList, ref int inputSize, out List<EdsParameter> outputParameterList, ref int outputSize)
        {
            inputParameterList = new List<EdsParameter>();
            outputParameterList = new List<EdsParameter>();

            List<EthernetIpTable> deviceEipTableList;
            int inputParameterSize = 0, outputParameterSize = 0;
            m_ecatSys.GetEthernetIpInputTable(out deviceEipTableList);
            CreateFixedModeEdsParametersHelper(deviceEipTableList, ref inputParameterList, ref inputParameterSize);

            m_ecatSys.GetEthernetIpOutputTable(out deviceEipTableList);
            CreateFixedModeEdsParametersHelper(deviceEipTableList, ref outputParameterList, ref outputParameterSize);
            inputSize = inputParameterSize;
            outputSize = outputParameterSize;


        }

        /// <summary>
        /// Walks every table entry in order and inserts a padding parameter wherever an entry does
        /// not start right after the previous one. empty holds the last used bit. It starts at
        /// UInt32.MaxValue so that empty + 1 wraps to 0 and an entry at bit 0 needs no padding. For
        /// example, an entry ending at bit 7 sets empty to 7, and a next entry at bitStart 12 adds
        /// 12 - 7 - 1 = 4 bits of padding. empty is not reset between devices.
        /// </summary>
        void CreateFixedModeEdsParametersHelper(List<EthernetIpTable> eipTables, ref List<EdsParameter>parameterList, ref int parameterSize)
        {
            string paddingName;
            UInt32 empty = UInt32.MaxValue;
            int reservedParamIdx = 0;

            foreach (EthernetIpTable device in eipTables)
            {
                foreach (EipInfo item2 in device.EipInfoArray)
                {
                    if (empty + 1 != item2.bitStart)
                    {
                        paddingName = AddPaddingParameter(item2.bitStart - empty - 1, ref reservedParamIdx, parameterList);
                    }

                    // The variable is reused for the parameter name, which joins the module name
                    // and the entry name.
                    paddingName = string.Format("{0}_{1}", device.ModuleNameWithID, item2.name);
                    EdsParameter param;
                    param.size = Convert.ToInt32(item2.bitLength);
                    param.name = paddingName;
                    param.eipDataType = EtherCatDataTypeToEip(item2.dataType);
                    parameterList.Add(param);

                    // Last bit used by this entry: bitStart 8 with bitLength 8 gives 15.
                    empty = (item2.bitStart + item2.bitLength) - 1;
                }
                parameterSize += (int)(device.TotalBitSize / 8);
            }
        }

        /// <summary>
        /// Applies the same padding rule as the fixed helper, using DataBitStart and DataBitLength
        /// of row nodes under checked catalogs and checked functions; unchecked nodes are skipped
        /// entirely. The size adds DataBitLength / 8 of each checked catalog.
        /// BuildFlexibleModeNodes set that length from catalog.totalDataSize * 8, so this gives
        /// bytes again.
        /// </summary>
        void CreateFlexibleModeEdsParametersHelper(ExtendNode directionNode, ref List<EdsParameter> parameterList, ref int parameterSize)
        {
            string paddingName;
            UInt32 empty = UInt32.MaxValue;
            int reservedParamIdx = 0;

            foreach (ExtendNode catalogNode in directionNode.Nodes)
            {
                if (catalogNode.IsChecked)
                {
                    foreach (ExtendNode functionNode in catalogNode.Nodes)
                    {
                        if (functionNode.IsChecked)
                        {
                            foreach (ExtendNode entryNode in functionNode.Nodes)
                            {
                                if (empty + 1 != entryNode.DataBitStart)
                                {
                                    paddingName = AddPaddingParameter(entryNode.DataBitStart - empty - 1, ref reservedParamIdx, parameterList);
                                }

                                paddingName = string.Format("{0}/{1}/{2}", catalogNode.DeviceName, functionNode.DeviceName, entryNode.DeviceName);
                                EdsParameter param;
                                param.size = Convert.ToInt32(entryNode.DataBitLength);
                                param.name = paddingName;
                                param.eipDataType = EtherCatDataTypeToEip(entryNode.Tag);
                                parameterList.Add(param);

                                empty = (entryNode.DataBitStart + entryNode.DataBitLength) - 1;
                            }
                        }
                    }
                    parameterSize += (int)(catalogNode.DataBitLength / 8);
                }
            }
        }

        /// <summary>
        /// Adds one filler parameter for a gap and advances the shared counter, so padding names
        /// stay distinct within one list. Whole bytes use BYTE and anything else BOOL. A 16-bit gap
        /// gives "Padding_0 (2 bytes)"; a 3-bit gap, if it is the second one, gives "Padding_1 (3
        /// bits)".
        /// </summary>
        static string AddPaddingParameter(UInt32 paddingSize, ref int reservedParamIndex, List<EdsParameter> parameterList)
        {
            EdsParameter param;
            string paddingName;
            param.size = (int)paddingSize;

            if ((param.size % 8) == 0)
            {
                paddingName = string.Format("Padding_{0} ({1} bytes)", reservedParamIndex, param.size / 8);
                param.eipDataType = EdsInfo.EipDataType.BYTE;
            }
            else
            {
                paddingName = string.Format("Padding_{0} ({1} bits)", reservedParamIndex, param.size);
                param.eipDataType = EdsInfo.EipDataType.BOOL;
            }
                

            param.name = paddingName;

            parameterList.Add(param);
            reservedParamIndex++;
            return paddingName;
        }

        /// <summary>
        /// The tag is the EtherCAT data type text stored on the table entry or on a row node's Tag.
        /// It is converted by enum member name, so its text has to spell an EipDataType member.
        /// </summary>
        EdsInfo.EipDataType EtherCatDataTypeToEip(Object tag)
        {
            string tagString = tag.ToString();
            EdsInfo.EipDataType ret = EdsInfo.EipDataType.BOOL;

            Enum.TryParse(tagString, out ret);

            return ret;
        }

        /// <summary>
        /// Builds detached node trees from the model with BuildFlexibleModeNodes, the same builder
        /// the flexible tree uses. The EDS layout therefore gets the same offsets, and the
        /// selection comes from the model's isSelected flags.
        /// </summary>
        void CreateFlexibleModeEdsParameters(out List<EdsParameter> inputParameterList, ref int inputSize, out List<EdsParameter> outputParameterList, ref int outputSize)
        {
            List<FmCatalog> inputCatalogList;
            EthernetIpDirection direction = EthernetIpDirection.Input;
            m_ethernetIpFlexibleMode.GetDeviceViewCatalogList(direction, out inputCatalogList);

            List<FmCatalog> outputCatalogList;
            direction = EthernetIpDirection.Output;
            m_ethernetIpFlexibleMode.GetDeviceViewCatalogList(direction, out outputCatalogList);

            inputParameterList = new List<EdsParameter>();
            outputParameterList = new List<EdsParameter>();

            int inputParameterSize = 0, outputParameterSize = 0;
            ExtendNode directionNode = null;
            BuildFlexibleModeNodes(EthernetIpDirection.Input, inputCatalogList, out directionNode);
            CreateFlexibleModeEdsParametersHelper(directionNode, ref inputParameterList, ref inputParameterSize);
            BuildFlexibleModeNodes(EthernetIpDirection.Output, outputCatalogList, out directionNode);
            CreateFlexibleModeEdsParametersHelper(directionNode, ref outputParameterList, ref outputParameterSize);
            inputSize = inputParameterSize;
            outputSize = outputParameterSize;
        }

        /// <summary>
        /// Both branches ask the device to switch mode, wait for it, and report; a rejected switch
        /// shows an error and returns. For flexible mode, after the wait the stored config is read
        /// back to restore the selection, and its device list is compared with the live one. The
        /// mismatch notice follows the success message. The view switches to flexible mode whenever
        /// the device accepted the request, but for other modes only after the wait succeeds.
        /// </summary>
        void EthernetIpMapping_ApplyMappingMode(int mode)
        {
            if (mode == (int)FlexibleMappingMode.FlexibleMode)
            {
                if (m_ecatSys.Brilatia5072SetMappingMode(mode) == true)
                {
                    if (WaitForModeSettingFinish() == true)
                    {
                        string fileName = ethernetIpFileNameFormat;
                        string tempPath = FtpHelper.GetTempPath();
                        bool showObsoleteConfigFile = false;
                        string strErrMessage = "";
                        if (FtpHelper.ReadBackConfigFromDevice(m_ecatSys, tempPath, fileName, EOSystem.PathDelim, out strErrMessage) == false)
                        {
                            m_ethernetIpMappingView.ShowMessageBox(true, strErrMessage, MessageBoxIcon.Warning);
                        }
                        else
                        {
                            ReadFlexibleFunctionsFromFile(tempPath + fileName);

                            List<FmDeviceInfo> configDeviceList;
                            JsonDeviceInfoHelper.ReadDeviceListFromConfigFile(tempPath + fileName, out configDeviceList);

                            List<FmDeviceInfo> realDeviceList = JsonDeviceInfoHelper.GetCurrentDeviceList(m_ecatSys, false);
                            if (JsonDeviceInfoHelper.VerifyDeviceListMatchHelper(realDeviceList, configDeviceList) == false)
                            {
                                showObsoleteConfigFile = true;
                            }
                        }
                        RefreshFlexibleModeStatus();
                        RefreshFlexibleModeTreeView();

                        m_ethernetIpMappingView.ShowMessageBox(false, "Apply Setting Successfully");
                        if (showObsoleteConfigFile == true)
                        {
                            m_ethernetIpMappingView.ShowMessageBox(false, "Some sub-devices are not included in the configuration file stored in the remote device, please click the \"Check Topology\" button to view details");
                        }
                    }
                }
                else
                {
                    m_ethernetIpMappingView.ShowMessageBox(true, "Set mapping mode Failed!");
                    return;
                }
                m_ethernetIpMappingView.ShowMappingMode(mode);
            }
            else
            {
                if (m_ecatSys.Brilatia5072SetMappingMode(mode) == true)
                {
                    if (WaitForModeSettingFinish() == true)
                    {
                        m_ethernetIpMappingView.ShowMappingMode(mode);
                        m_ethernetIpMappingView.ShowMessageBox(false, "Apply Setting Successfully");
                    }
                }
                else
                {
                    m_ethernetIpMappingView.ShowMessageBox(true, "Set mapping mode Failed!");
                    return;
                }
            }
        }

        /// <summary>
        /// size is in bits, whether for an entry or a padding gap. Each path assigns all three
        /// fields before Add, as definite assignment of a struct local requires.
        /// </summary>
        struct EdsParameter
        {
            public string name;
            public int size;

            public EdsInfo.EipDataType eipDataType;
        }

        /// <summary>
        /// Picks the parameter source by the device's current mode, rejects layouts outside the
        /// size limits, asks for a target file, and writes one EDS parameter per list item. Inputs
        /// are prefixed "Input:" and numbered from Param10000; outputs are prefixed "Output:" and
        /// numbered from Param20000. For example, the third input item becomes Param10002.
        /// </summary>
        void EthernetIpMapping_GenerateEdsFile()
        {
            List<EdsParameter> inputParameterList = new List<EdsParameter>();
            List<EdsParameter> outputParameterList = new List<EdsParameter>();
            int inputSize = 0, outputSize = 0;

            int mode = (int)FlexibleMappingMode.FlexibleMode;
            if (m_ecatSys.Brilatia5072GetMappingMode(ref mode) == false)
            {
                m_ethernetIpMappingView.ShowMessageBox(true, "Communicate error!");
                return;
            }

            if (mode == (int)FlexibleMappingMode.FlexibleMode)
            {
                CreateFlexibleModeEdsParameters(out inputParameterList,ref inputSize, out outputParameterList, ref outputSize);
            }
            else
            {
                CreateFixedModeEdsParameters(out inputParameterList, ref inputSize, out outputParameterList, ref outputSize);
            }

            if (IsIoSizeAllowed(inputSize, outputSize) == false)
            {
                return;
            }



            string fileType = "electronic data sheet (*.EDS)|*.EDS";
            string fileNameWithPath;
            int result = ClassBasicFcn.SaveFileProcessYN("Generate EDS file?", "Confirm", fileType, out fileNameWithPath);

            if (result == ClassBasicFcn.FILE_ERROR_INCORRECT_FILE)
            {
                m_ethernetIpMappingView.ShowMessageBox(true, "Incorrect file!");
                return;
            }

            // This result shows no message; the handler just stops.
            if (result == ClassBasicFcn.FILE_ERROR_NOP)
            {
                return;
            }

            EdsInfo edsInfo = new EdsInfo();


            int index = EdsInputParamStartIndex;
            EdsInfo.Param param;

            foreach (EdsParameter item in inputParameterList)
            {
                string text = item.name;

                param = new EdsInfo.Param(string.Format("Param{0}", index), string.Format("Input:{0}", text), EdsInfo.ParamType.Input, item.size, item.eipDataType);
                edsInfo.paramList.Add(param);
                index++;
            }

            index = EdsOutputParamStartIndex;
            foreach (EdsParameter item in outputParameterList)
            {
                string text = item.name;

                param = new EdsInfo.Param(string.Format("Param{0}", index), string.Format("Output:{0}", text), EdsInfo.ParamType.Output, item.size, item.eipDataType);
                edsInfo.paramList.Add(param);
                index++;
            }

            EdsGenerator edsGenerator = new EdsGenerator(edsInfo);

            if (edsGenerator.WriteToFile(fileNameWithPath) == false)
            {
                m_ethernetIpMappingView.ShowMessageBox(true, "failed to write file!");
            }
        }

        /// <summary>
        /// Fills a node's offset text, size text and raw bit values. Addresses print as byte.bit
        /// with a three-digit decimal byte part: bitAddr 13 with 4 bits gives "0x001.5 ... 0x002.0"
        /// and "4 bit". Sizes up to 8 bits print in bits and larger ones in whole bytes, so 16 bits
        /// prints as "2 byte".
        /// </summary>
        static void AssignEthernetIpInfoAdv(ExtendNode devNode, UInt32 bitAddr, UInt32 dataSizePerKey)
        {
            const UInt32 unitBitLength = 8;

            string strStartAddr = string.Format("0x{0}.{1}", (bitAddr / unitBitLength).ToString("D3"), (bitAddr % unitBitLength).ToString());

            UInt32 bitEndAddr = (bitAddr + dataSizePerKey) - 1;
            string strEndAddr = string.Format("0x{0}.{1}", (bitEndAddr / unitBitLength).ToString("D3"), (bitEndAddr % unitBitLength).ToString());

            string size;
            bool isBit = false;
            if (dataSizePerKey <= unitBitLength)
            {
                isBit = true;
            }

            if (isBit == true)
            {
                size = dataSizePerKey.ToString() + " bit";
            }
            else
            {
                size = (dataSizePerKey / 8).ToString() + " byte";
            }

            // catalog
            devNode.DataOffset = string.Format("{0} ... {1}", strStartAddr, strEndAddr);
            devNode.DataLength = size;
            devNode.DataBitLength = dataSizePerKey;
            devNode.DataBitStart = bitAddr;
        }

        /// <summary>
        /// Adds the rows for one channel or instance and moves currentAddr past them. The caller
        /// passes the same ref address for each row, so rows follow one another. Key-based
        /// functions get one row per auxiliary key, named row_key, each dataSizePerKey bits wide;
        /// EightBitAlignedKey then rounds the address up to the next byte. When the address is
        /// UInt32.MaxValue, rows get names and types but no offsets, and the address stays put.
        /// </summary>
        static void RegAddDeviceNodeAdv(FmEntry fmEntry, FmFunction fmFunction, ref ExtendNode funcNode, string rowName, uint instantIdx, ref uint currentAddr)
        {
            const UInt32 sizeOf1Bit = 1;
            ExtendNode node = null;

            if (fmFunction.functionType == FunctionType.GroupKey || fmFunction.functionType == FunctionType.EightBitAlignedKey)
            {
                foreach (var key in fmFunction.auxiliaryKeyList)
                {
                    node = new ExtendNode(string.Format("{0}_{1}", rowName, key));
                    if (currentAddr != UInt32.MaxValue)
                    {
                        AssignEthernetIpInfoAdv(node, currentAddr, fmEntry.dataSizePerKey);
                        currentAddr += fmEntry.dataSizePerKey;
                    }
                    node.Tag = fmEntry.dataType;
                    funcNode.Nodes.Add(node);
                }

                if (fmFunction.functionType == FunctionType.EightBitAlignedKey)
                {
                    CoilAddrAdjustForByteAlignment(ref currentAddr);
                }
            }
            else
            {
                node = new ExtendNode(rowName);
                if (currentAddr != UInt32.MaxValue)
                {
                    if (IsAllChannelCombinedToOneInstant(fmEntry, fmFunction))
                    {
                        AssignEthernetIpInfoAdv(node, currentAddr, fmEntry.dataSizePerKey);
                        currentAddr += fmEntry.dataSizePerKey;
                    }
                    else
                    {
                        // Per-instance layout: a BOOL row shows 1 bit, but the address still moves
                        // by the full instantDataSize.
                        uint dataSize = fmEntry.dataSizePerKey;
                        if (fmEntry.dataType == "BOOL")
                        {
                            dataSize = sizeOf1Bit;
                        }
                        AssignEthernetIpInfoAdv(node, currentAddr, dataSize);
                        currentAddr += fmEntry.instantDataSize;
                    }
                }
                node.Tag = fmEntry.dataType;
                funcNode.Nodes.Add(node);
            }
        }

        /// <summary>
        /// True when one instance packs several same-size channels: its size differs from the
        /// per-key size and the function has no auxiliary keys. A 32-bit instance with 16-bit keys
        /// and an empty key list gives true.
        /// </summary>
        static bool IsAllChannelCombinedToOneInstant(FmEntry fmEntry, FmFunction fmFunction)
        {
            if ((fmEntry.instantDataSize != fmEntry.dataSizePerKey) && (fmFunction.auxiliaryKeyList.Count == 0))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Expands one entry into rows starting at flexStartAddr. A single packed instance is split
        /// into instantDataSize / dataSizePerKey channel rows: 32 / 16 gives _CH0 and _CH1, 16 bits
        /// each. A single plain instance, or an instantCount of 0, gives one row named after the
        /// device. Several instances give one row each, _CH0 to _CH(n-1).
        /// </summary>
        static void FunctionNodeAddDeviceNodeByEntry(FmEntry fmEntry, FmFunction fmFunction, ref ExtendNode funcNode)
        {
            string deviceName = fmEntry.deviceName;
            bool instantCountIs1 = (fmEntry.instantCount <= 1);
            string rowNameFormat = deviceName;

            uint bitStartAddr = fmEntry.flexStartAddr;

            if (instantCountIs1)
            {
                if (IsAllChannelCombinedToOneInstant(fmEntry, fmFunction))
                {
                    uint singleItemCount = (fmEntry.instantDataSize / fmEntry.dataSizePerKey);
                    for (uint primitiveIdx = 0; primitiveIdx < singleItemCount; primitiveIdx++)
                    {
                        string rowName = string.Format("{0}_CH{1}", rowNameFormat, primitiveIdx);
                        RegAddDeviceNodeAdv(fmEntry, fmFunction, ref funcNode, rowName, primitiveIdx, ref bitStartAddr);
                    }
                }
                else
                {
                    RegAddDeviceNodeAdv(fmEntry, fmFunction, ref funcNode, rowNameFormat, 0, ref bitStartAddr);
                }
            }
            else
            {
                for (uint instantIdx = 0; instantIdx < fmEntry.instantCount; instantIdx++)
                {
                    string rowName = string.Format("{0}_CH{1}", rowNameFormat, instantIdx);
                    RegAddDeviceNodeAdv(fmEntry, fmFunction, ref funcNode, rowName, instantIdx, ref bitStartAddr);
                }
            }
        }

        /// <summary>
        /// Rounds up to a multiple of 8, so 13 becomes 16 and 16 stays 16. UInt32.MaxValue marks
        /// "no address" and is left alone, which also keeps the addition from wrapping.
        /// </summary>
        static void CoilAddrAdjustForByteAlignment(ref UInt32 currentAddress)
        {
            if (currentAddress == UInt32.MaxValue)
            {
                return;
            }

            UInt32 unitSize = 8;
            UInt32 lessOf8 = (currentAddress % unitSize);
            if (lessOf8 != 0)
            {
                currentAddress = currentAddress + unitSize - lessOf8;
            }
        }

        /// <summary>
        /// The head device is always written first as Dev#-1 with product code 5072, so the count
        /// is at least 1. Sub-devices keep their bus index in the key, and those with a group ID
        /// conflict are left out, so keys can skip numbers (Dev#0, Dev#2). TotalIOAmount counts the
        /// written entries including the head.
        /// </summary>
        int GenerateDeviceJsonObject(JObject json)
        {
            int realDeviceCount = 0;
            JObject jSubDevicelistObject = new JObject();
            JObject jBrilatiaDeviceListObject = new JObject();

            JObject jDeviceObject = new JObject();
            jDeviceObject.Add(jsonDeviceNodeProductCode, 5072);
            jDeviceObject.Add(jsonDeviceNodeRevisionNum, 0);
            jDeviceObject.Add(jsonDeviceNodeDeviceName, "BRILATIA-5072");
            jBrilatiaDeviceListObject.Add(string.Format("{0}{1}", jsonDeviceNodeName, -1), jDeviceObject);
            realDeviceCount++;

            int subDeviceCount = m_ecatSys.GetSubDeviceCount();
            for (int deviceIdx = 0; deviceIdx < subDeviceCount; deviceIdx++)
            {
                JObject jSubDeviceObject = new JObject();
                DeviceInfo deviceInfo = m_ecatSys.GetEcatModule(deviceIdx).GetDeviceInfo();
                if (deviceInfo.IsGroupIdComplict == false)
                {
                    jSubDeviceObject.Add(jsonDeviceNodeProductCode, deviceInfo.ProductCode);
                    jSubDeviceObject.Add(jsonDeviceNodeRevisionNum, deviceInfo.Revision);
                    jSubDeviceObject.Add(jsonDeviceNodeDeviceName, deviceInfo.ProductType);
                    jBrilatiaDeviceListObject.Add(string.Format("{0}{1}", jsonDeviceNodeName, deviceIdx), jSubDeviceObject);
                    realDeviceCount++;
                }
            }

            if (realDeviceCount == 0)
            {
                return realDeviceCount;
            }

            json.Add("TotalIOAmount", realDeviceCount);

            jSubDevicelistObject.Add(jsonDeviceListBrilatiaNodeName, jBrilatiaDeviceListObject);
            json.Add(jsonDeviceListNodeName, jSubDevicelistObject);
            return realDeviceCount;
        }

        #region  Flexible mode functions

        /// <summary>
        /// A null catalog list, or a direction with no catalog nodes, adds nothing to the view.
        /// </summary>
        void TreeViewFlexibleModeAppendNodes(EthernetIpDirection direction, List<FmCatalog> deviceViewCatalogList)
        {
            ExtendNode directionNode;
            BuildFlexibleModeNodes(direction, deviceViewCatalogList, out directionNode);

            if ((directionNode != null) && (directionNode.Nodes.Count > 0))
            {
                Collection<Node> nodeCollection = new Collection<Node>();
                nodeCollection.Add(directionNode);
                m_ethernetIpMappingView.TreeViewFlexAppendNodes(nodeCollection);
            }
        }
        /// <summary>
        /// Builds a detached tree for one direction with root, catalog, function and row nodes.
        /// Offsets are assigned only to selected catalogs and functions, but rows are built for all
        /// of them, so unchecked items still appear. Functions without rows and catalogs without
        /// functions are dropped. The byte total counts only selected catalogs: selected sizes of 4
        /// and 2 give "Input instance (Assembly 129,ByteSize=6)".
        /// </summary>
        void BuildFlexibleModeNodes(EthernetIpDirection direction, List<FmCatalog> deviceViewCatalogList, out ExtendNode directionNode)
        {
            directionNode = null;
            if (deviceViewCatalogList == null)
            {
                return;
            }
            string paramType;
            UInt32 totalSizeOfFlexibleMode = 0;

            if (direction == EthernetIpDirection.Input)
            {
                string title = ethernetIpInputNodeTitle;
                directionNode = new ExtendNode(title);
                paramType = tableInputNodeTitle;
            }
            else
            {
                string title = ethernetIpOutputNodeTitle;
                directionNode = new ExtendNode(title);
                paramType = tableOutputNodeTitle;
            }
            foreach (var catalog in deviceViewCatalogList)
            {
                ExtendNode catalogNode = new ExtendNode(catalog.catalogName);
                if (catalog.isSelected == true)
                {
                    // totalDataSize is in bytes here, hence the * 8 for the bit-based helper.
                    AssignEthernetIpInfoAdv(catalogNode, catalog.starttAddress, catalog.totalDataSize * 8);
                    totalSizeOfFlexibleMode += catalog.totalDataSize;
                }
                catalogNode.IsChecked = catalog.isSelected;

                foreach (var func in catalog.functionList)
                {
                    ExtendNode funcNode = new ExtendNode(func.functionName);
                    funcNode.IsChecked = func.isSelected;
                    if (func.isSelected == true)
                    {
                        AssignEthernetIpInfoAdv(funcNode, func.starttAddress, func.totalDataSize * 8);
                    }

                    foreach (var entry in func.entryList)
                    {
                        FunctionNodeAddDeviceNodeByEntry(entry, func, ref funcNode);
                    }
                    if (funcNode.Nodes.Count > 0)
                    {
                        catalogNode.Nodes.Add(funcNode);
                    }
                }
                if (catalogNode.Nodes.Count > 0)
                {
                    directionNode.Nodes.Add(catalogNode);
                }
            }

            // The byte size is appended only when the root has children;
            // TreeViewFlexibleModeAppendNodes does not show an empty root anyway.
            if (directionNode.Nodes.Count > 0)
            {
                directionNode.DeviceName = string.Format("{0} ({1},ByteSize={2})", directionNode.DeviceName, paramType, totalSizeOfFlexibleMode);
            }
        }

        #endregion

        #endregion
    }

    #endregion
}
