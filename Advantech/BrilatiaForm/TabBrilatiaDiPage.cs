/*
 * Shows and edits the digital-input channels of one slave, reading live values and settings from a
 * BrilatiaDiModule fetched from ECatSys. Results go into a channel tree view
 * (IBrilatiaModuleInfoData), and a settings panel (ISettingBrilatiaDI) raises events whose
 * handlers write filter, mode, counter boundary and startup values back to the device. The
 * constructor runs InitialPage, which probes filter and counter support, builds the column map,
 * subscribes the panel handlers and fills address columns; every later method depends on those
 * support flags and that map. RefreshData reads live input, flag and counter values on each call.
 * The Refresh* methods reload per-channel caches that the selection handler and the config
 * import/export methods read.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.InteropServices;
using Advantech.ValvaVia;

namespace Advantech.BrilatiaForm
{
    internal class TabBrilatiaDiPage : TabBrilatiaPageBase
    {
        /// <summary>
        /// Logical fields of a channel row; the displayed column position of each is looked up
        /// through m_fieldIndexMap, not taken from these values directly.
        /// </summary>
        private enum FieldDefine
        {
            IDX_COLUMN_TYPE = 0,
            IDX_COLUMN_VALUE,
            IDX_COLUMN_MODE,
            IDX_COLUMN_COUNTER_VALUE,
            IDX_COLUMN_COUNTER_BOUNDARY,
            IDX_COLUMN_FUNCTION_FLAG,
            IDX_COLUMN_LATCH_STATE,
            /// <summary>
            /// Equals 7, the number of fields declared before it.
            /// </summary>
            NUM_DATACOLUMN,
        }
        /// <summary>
        /// Raised with false before and true after each settings handler's device calls, so the
        /// subscriber can pause and resume whatever it drives around them.
        /// </summary>
        public event EventHandler_SetTimerEnable SetTimerEnable;
        public event EventHandler_AppendErrorMessage AppendErrorMessage;
        public event EventHandler_ShowErrorMessage ShowErrorMessage;

        /// <summary>
        /// The slave index used for module lookup, Modbus table matching and PDO offset summing.
        /// </summary>
        ECatSys m_eCatSys;
        int m_slaveId;
        BrilatiaDiModule m_brilatiaDiModule;
        IBrilatiaModuleInfoData m_infoDataView;
        ISettingBrilatiaDI m_settingDiView;

        /// <summary>
        /// Support flags set once by InitialPage; they choose which columns exist, which panel
        /// sections are visible and which settings are read or written anywhere else.
        /// </summary>
        bool m_isSupportFilter;
        bool m_isSupportSoftDiCounter;
        /// <summary>
        /// Last counter start state pushed to the panel by RefreshData; it starts false, so the
        /// panel is only updated when the device reports a change.
        /// </summary>
        bool m_bStartCount;

        /// <summary>
        /// Module-wide filter settings cached by RefreshDiFilterSetting and shown for whichever
        /// channel is selected.
        /// </summary>
        UInt16 m_filterTime;
        bool m_filterEnable;
        /// <summary>
        /// Only appears in the boundary conversion error text; the entered value itself is limited
        /// by UInt32 parsing.
        /// </summary>
        uint CounterBoundaryMax = 0XFFFFFFFF;

        /// <summary>
        /// Per-channel caches indexed by channel number; they are replaced wholesale by the arrays
        /// the device returns in the Refresh* methods.
        /// </summary>
        byte[] m_diMode;
        UInt32[] m_uiCntStartupValue;
        UInt32[] m_uiCntBoundary;

        /// <summary>
        /// FieldDefine value to column position. With counter support the map is Type 0, Value 1,
        /// Mode 2 through LatchState 6; without it only Type 0 and Value 1 exist, so lookups of
        /// counter fields throw KeyNotFoundException.
        /// </summary>
        private Dictionary<int, int> m_fieldIndexMap = new Dictionary<int, int>();
        /// <summary>
        /// Header text per field; the same names are also matched against "Value" and appended as
        /// suffixes to build Modbus symbols such as "DI3_CounterBoundary".
        /// </summary>
        private Dictionary<int, string> m_fieldNameMap = new Dictionary<int, string>()
        {
            {(int)FieldDefine.IDX_COLUMN_TYPE, "Type"},
            {(int)FieldDefine.IDX_COLUMN_VALUE, "Value"},
            {(int)FieldDefine.IDX_COLUMN_MODE, "Mode"},
            {(int)FieldDefine.IDX_COLUMN_COUNTER_VALUE, "CounterValue"},
            {(int)FieldDefine.IDX_COLUMN_COUNTER_BOUNDARY, "CounterBoundary"},
            {(int)FieldDefine.IDX_COLUMN_FUNCTION_FLAG, "FunctionState"},
            {(int)FieldDefine.IDX_COLUMN_LATCH_STATE, "LatchState"},
        };
        /// <summary>
        /// ecatSys is taken by ref but only its current reference is stored, so this page shares
        /// that ECatSys instance with the caller.
        /// </summary>
        public TabBrilatiaDiPage(ref ECatSys ecatSys, int slaveId, IBrilatiaModuleInfoData infoDataView, ISettingBrilatiaDI settingDiView)
        {
            this.m_eCatSys = ecatSys;
            this.m_slaveId = slaveId;
            // The cast assumes the module registered for the DI function is an BrilatiaDiModule.
            // Otherwise construction throws.
            this.m_brilatiaDiModule = (BrilatiaDiModule)this.m_eCatSys.GetModule(slaveId, FunctionBitMap.FUNC_IDX_MAP_DI);
            this.m_infoDataView = infoDataView;
            this.m_settingDiView = settingDiView;
            // Everything from device probing to event subscription happens here, so a page exists
            // only in an initialised state.
            InitialPage(ref m_brilatiaDiModule);
        }

        #region public member function
        /// <summary>
        /// Reloads all cached settings from the device for the supported features before the panel
        /// is refreshed, so switching to this tab never shows stale per-channel values.
        /// </summary>
        public void TabSelectedIndexChanged()
        {
            if (this.m_isSupportFilter)
                RefreshDiFilterSetting();
            if (this.m_isSupportSoftDiCounter)
            {
                RefreshCntStartupValues();
                RefreshCntBoundarySetting();
                RefreshDiMode();
            }

            // With no selection, channel 0 is chosen through the view property; otherwise the
            // selection handler is called directly to push the freshly read values for the current
            // channel into the panel.
            if (m_infoDataView.SelectedRootNodeIndex == -1)
            {
                m_infoDataView.SelectedRootNodeIndex = 0;
            }
            else
            {
                BrilatiaModuleInfoData_LvChInfo_SelectedIndexChanged(m_infoDataView.SelectedRootNodeIndex);
            }
        }

        /// <summary>
        /// Returns false on any read failure or exception, after posting a status-bar message for
        /// the read failures it checks; any exception, including a missing column key or an
        /// out-of-range index, is swallowed by the catch and also yields false.
        /// </summary>
        public bool RefreshData()
        {
            UInt32 channelCount = 0;
            string[] szData;

            try
            {
                channelCount = m_brilatiaDiModule.GetChannelCount();

                // An unselected view (-1) falls back to channel 0 for the panel status, latch and
                // start indicators.
                int idxSel;
                if (m_infoDataView.SelectedRootNodeIndex == -1)
                    idxSel = 0;
                else
                    idxSel = m_infoDataView.SelectedRootNodeIndex;

                DiInputData[] diInputData;
                // The remaining loops index diInputData by channel number, so the device must
                // return at least GetChannelCount entries.
                if (m_brilatiaDiModule.ReadInputData(out diInputData) == false)
                {
                    AppendStatusBarMesage("Read DI Data Error");
                    return false;
                }

                // Each status is rendered with ToString, so a value of 1 appears as "1" in the
                // Value column.
                szData = new string[diInputData.Length];
                for (int i = 0; i < szData.Length; i++)
                {
                    szData[i] = diInputData[i].diStatus.ToString();
                }

                // The panel only shows the selected channel's input state; all channels go to the
                // tree view below.
                m_settingDiView.SetDiStatus(diInputData[idxSel].diStatus);

                // BeginUpdate/EndUpdate wrap the per-channel writes so the tree view repaints once
                // instead of per node.
                m_infoDataView.DataListTreeView.BeginUpdate();
                int idxCol = (int)BrilatiaModuleInfoData.ColumnDef.IDX_COLUMN_TYPE;
                for (int i = 0; i < channelCount; i++)
                {
                    // The value text is written into the tree view's main data column at the
                    // column position mapped for the Value field, one node per channel.
                    m_infoDataView.UpdateColumnTreeViewNodeMainData(i, idxCol, m_fieldIndexMap[(int)FieldDefine.IDX_COLUMN_VALUE], szData[i]);
                }
                m_infoDataView.DataListTreeView.EndUpdate();

                // Flag and counter columns only exist when counter support was detected, matching
                // the column map built in InitialPage.
                if (m_isSupportSoftDiCounter)
                {
                    UInt32[] cnt = new UInt32[channelCount];
                    Byte[] cntStatus;

                    // One flag byte per channel; the byte is both displayed raw and split into its
                    // flags by GetDiFlagStatus.
                    if (m_brilatiaDiModule.GetDiChannelFlag(out cntStatus) != BrilatiaErr.BRILATIA_SUCCESS)
                    {
                        AppendStatusBarMesage("Read DI Channel Flag Failed");
                        return false;
                    }

                    string[] cntStatusDisplay = new string[channelCount];
                    string[] latchStatusDisplay = new string[channelCount];
                    bool isCntStart = false, isClrCtrl = false, isCntOvf = false, isDiLatch = false;

                    // isCntStart and the other flags are overwritten for every channel, so only
                    // the values decoded at i == idxSel reach the panel.
                    for (int i = 0; i < channelCount; i++)
                    {
                        cntStatusDisplay[i] = cntStatus[i].ToString();
                        GetDiFlagStatus(cntStatus[i], ref isCntStart, ref isClrCtrl, ref isCntOvf, ref isDiLatch);

                        latchStatusDisplay[i] = isDiLatch.ToString();
                        if (i == idxSel)
                        {
                            m_settingDiView.SetDiLatchStatus(isDiLatch);
                            // Comparing with the cached state keeps the panel from being reset on
                            // every call; a start or stop issued through settingDI_StartCountClick
                            // is picked up here on the next call.
                            if (m_bStartCount != isCntStart)
                            {
                                m_bStartCount = isCntStart;
                                // Update cnt stratus (start/stop)
                                m_settingDiView.SetCntStartStatus(m_bStartCount);
                            }

                        }
                    }

                    // The cnt array allocated above is replaced by the array the call returns
                    // through out.
                    if (m_brilatiaDiModule.GetDiCounterValueAllChannel(out cnt) != BrilatiaErr.BRILATIA_SUCCESS)
                    {
                        AppendStatusBarMesage("Read Counter Value Failed");
                        return false;
                    }

                    string[] szCntVal = new string[channelCount];

                    for (int i = 0; i < channelCount; i++)
                        szCntVal[i] = cnt[i].ToString();

                    m_infoDataView.DataListTreeView.BeginUpdate();
                    // Three columns are refreshed in one update block: counter values, the raw
                    // flag byte in decimal and the decoded latch flag as True/False.
                    m_infoDataView.UpdateChannelInfoListView(m_fieldIndexMap[(int)FieldDefine.IDX_COLUMN_COUNTER_VALUE], szCntVal);
                    m_infoDataView.UpdateChannelInfoListView(m_fieldIndexMap[(int)FieldDefine.IDX_COLUMN_FUNCTION_FLAG], cntStatusDisplay);
                    m_infoDataView.UpdateChannelInfoListView(m_fieldIndexMap[(int)FieldDefine.IDX_COLUMN_LATCH_STATE], latchStatusDisplay);
                    m_infoDataView.DataListTreeView.EndUpdate();
                }

                return true;
            }
            catch
            {
                // The bare catch turns every exception into a false result without a message.
                return false;
            }
        }
        #endregion


        #region private member function

        /// <summary>
        /// Order matters: support probing first, since the flags decide the combo contents, panel
        /// visibility and column layout; then event wiring; then the column map; and only then node
        /// creation and address filling, which read that map.
        /// </summary>
        private void InitialPage(ref BrilatiaDiModule brilatiaDiModule)
        {
            int cntCol;
            UInt32 channelCount = brilatiaDiModule.GetChannelCount();
            bool enable = false;
            // Allocated at channel size so the selection handler can index them before the first
            // device refresh; until then every entry reads 0.
            m_uiCntStartupValue = new UInt32[channelCount];
            m_uiCntBoundary = new UInt32[channelCount];

            // The filter-enable read doubles as the support probe; its value is discarded here and
            // reread by RefreshDiFilterSetting.
            BrilatiaErr err = brilatiaDiModule.GetFilterEnable(ref enable);

            // Only BRILATIA_NOT_SUPPORT aborts. Any other failure code leaves m_isSupportFilter false
            // and continues, so filter controls stay hidden but the rest of the page is still
            // built.
            if (err == BrilatiaErr.BRILATIA_NOT_SUPPORT)
            {
                // return if not support DI filter setting
                string szMsg;
                szMsg = BrilatiaHelperFunc.BuildErrorMessage("Initial DI Page", err);
                ShowMesageByMessageBox(true, "Error", szMsg);
                // Returning here leaves the panel handlers unsubscribed, the column map empty and
                // no tree nodes created.
                return;
            }
            else if (err == BrilatiaErr.BRILATIA_SUCCESS)
            {
                m_isSupportFilter = true;
            }

            // init DI mode combo box display
            List<string> diModeList = new List<string>();
            // A successful mode read also marks the module as having software counters; its array
            // becomes the initial m_diMode.
            err = brilatiaDiModule.GetDiMode(out m_diMode);
            if (err == BrilatiaErr.BRILATIA_SUCCESS)
            {
                m_isSupportSoftDiCounter = true;
                foreach (DiCounterMode mode in Enum.GetValues(typeof(DiCounterMode)))
                    diModeList.Add(GetDescription(mode));
            }
            else
            {
                m_isSupportSoftDiCounter = false;
                // Without counter support every channel reports mode 0 and the combo offers only
                // the plain DI entry.
                m_diMode = new byte[channelCount];
                diModeList.Add(GetDescription(DiCounterMode.DiMode));
            }
            // Element 0 seeds the combo, so at least one channel is required here.
            m_settingDiView.InitDiModeComboBox(diModeList.ToArray(), m_diMode[0]);
            m_settingDiView.UpdateDiModeView(m_diMode[0]);

            // The module settings section is shown if either feature is present.
            m_settingDiView.VisibleFilterSetting(m_isSupportFilter);
            m_settingDiView.VisableKeepAdvancedSetting(m_isSupportSoftDiCounter);
            m_settingDiView.VisableModuleSetting(m_isSupportFilter || m_isSupportSoftDiCounter);

            string[] filterTimeList;
            int[] filterTimeIntList;
            // The combo is filled from the same enumeration that
            // settingDI_ApplySetFilterSettingClick indexes with the selected position, so combo
            // position and list index line up.
            if (m_isSupportFilter && brilatiaDiModule.GetFilterTimeEnum(out filterTimeList, out filterTimeIntList))
            {
                m_settingDiView.SetFilterTimeComboBox(filterTimeList);
            }

            // Each handler is subscribed once here; they all run on the panel's event and write to
            // the device immediately.
            m_settingDiView.ApplyFilterSettingClick += new SettingBrilatiaDI.EventHandler_ApplyFilterSettingClick(settingDI_ApplySetFilterSettingClick);
            m_settingDiView.ApplySetCntStartupValueClick += new SettingBrilatiaDI.EventHandler_ApplyCntSetValueClick(settingDI_ApplySetStartupValueClick);
            m_settingDiView.ApplyCntBoundaryClick += new SettingBrilatiaDI.EventHandler_ApplyCntBoundaryClick(settingDI_ApplyCntBoundaryClick);
            m_settingDiView.ApplyDiModeClick += new SettingBrilatiaDI.EventHandler_ApplyDiMode(settingDI_ApplyDiModeClick);
            m_settingDiView.ApplyKeepAdvancedSettingClick += new SettingBrilatiaDI.EventHandler_ApplyKeepAdvancedSettingClick(settingDI_ApplyKeepAdvancedSettingClick);
            m_settingDiView.StartCountClick += new SettingBrilatiaDI.EventHandler_StartCountClick(settingDI_StartCountClick);
            m_settingDiView.ClearCountClick += new SettingBrilatiaDI.EventHandler_ClearCountClick(settingDI_ClearCountClick);

            // Selecting a channel in the tree view reloads the panel from the cached per-channel
            // arrays without touching the device.
            m_infoDataView.CboTreeViewChInfo_SelectedIndexChanged += new BrilatiaModuleInfoData.EventHandler_CboTreeViewChInfo_SelectedIndexChanged(BrilatiaModuleInfoData_LvChInfo_SelectedIndexChanged);

            // Positions are handed out in FieldDefine order, so every column index equals its
            // field's enum value in both layouts.
            cntCol = 0;
            ArrayList fieldNames = new ArrayList();
            m_fieldIndexMap.Add((int)FieldDefine.IDX_COLUMN_TYPE, cntCol++);
            m_fieldIndexMap.Add((int)FieldDefine.IDX_COLUMN_VALUE, cntCol++);
            if (m_isSupportSoftDiCounter)
            {
                m_fieldIndexMap.Add((int)FieldDefine.IDX_COLUMN_MODE, cntCol++);
                m_fieldIndexMap.Add((int)FieldDefine.IDX_COLUMN_COUNTER_VALUE, cntCol++);
                m_fieldIndexMap.Add((int)FieldDefine.IDX_COLUMN_COUNTER_BOUNDARY, cntCol++);
                m_fieldIndexMap.Add((int)FieldDefine.IDX_COLUMN_FUNCTION_FLAG, cntCol++);
                m_fieldIndexMap.Add((int)FieldDefine.IDX_COLUMN_LATCH_STATE, cntCol++);
            }

            // Because each map value equals its key, looking up the name by pair.Value yields that
            // field's own header, in column order.
            foreach (var pair in m_fieldIndexMap)
            {
                fieldNames.Add(m_fieldNameMap[pair.Value]);
            }
            string[] szFieldName = (string[])fieldNames.ToArray(typeof(string));
            
            // Init treeview layout
            // Begin layout
            m_infoDataView.DataListTreeView.BeginUpdate();

            // set data and sub channel nodes
            for (int i = 0; i < brilatiaDiModule.GetChannelCount(); i++)
            {
                // One root node per channel, named "Ch0", "Ch1" and so on, each with a column per
                // mapped field.
                m_infoDataView.InitColumnTreeViewNode("Ch" + i.ToString(), szFieldName);
            }

            // The Type column of every channel shows the DI function enum name.
            int idxCol = (int)BrilatiaModuleInfoData.ColumnDef.IDX_COLUMN_TYPE;
            for (int i = 0; i < channelCount; i++)
            {
                m_infoDataView.UpdateColumnTreeViewNode(i, idxCol, m_fieldIndexMap[(int)FieldDefine.IDX_COLUMN_TYPE], FunctionBitMap.FUNC_IDX_MAP_DI.ToString());
            }

            // This type gets Modbus addresses from the 4x and 0x tables; the other branch derives
            // input address offsets instead.
            if (m_eCatSys.m_adamType == Advantech.Adam.AdamType.Brilatia5070)
            {
                List<SlaveModbusTable> modbusTableB;
                m_eCatSys.GetModbusTable4x(out modbusTableB);
                // The 4x addresses go into the DATA1 column and the 0x addresses into DATA2.
                AddModbusAddressToColumnTree(modbusTableB, (int)BrilatiaModuleInfoData.ColumnDef.IDX_COLUMN_DATA1, (int)channelCount);
                m_eCatSys.GetModbusTable0x(out modbusTableB);
                AddModbusAddressToColumnTree(modbusTableB, (int)BrilatiaModuleInfoData.ColumnDef.IDX_COLUMN_DATA2, (int)channelCount);

                // The counter table also writes into DATA1, so any address it provides replaces
                // the one written from the general 4x table.
                if (m_isSupportSoftDiCounter)
                {
                    m_eCatSys.GetModbusTableDiCounter4x(out modbusTableB);
                    if (modbusTableB != null && modbusTableB.Count > 0)
                    {
                        AddModbusAddressToColumnTree(modbusTableB, (int)BrilatiaModuleInfoData.ColumnDef.IDX_COLUMN_DATA1, (int)brilatiaDiModule.GetChannelCount());
                    }
                }
            }
            else
            {
                // Offsets are only filled when the mapping mode can be read and equals 0.
                int mappingMode = 0;
                if (m_eCatSys.Brilatia5072GetMappingMode(ref mappingMode) && mappingMode == 0)
                {
                    BrilatiaModuleInfoData.ColumnDef ipAddrOffsetColIdx = BrilatiaModuleInfoData.ColumnDef.IDX_COLUMN_DATA1;
                    ECatModule ecatModule = m_eCatSys.GetEcatModule(m_slaveId);
                    int offset = 0;
                    // The byte offset is the local input block size plus the input PDO sizes of
                    // every slave before this one; with a 4-byte block and earlier slaves of 2 and
                    // 6 bytes, slave 2 starts at 12.
                    offset += Marshal.SizeOf(typeof(Brilatia5072HelperFunc.Brilatia5072LocalInput));
                    for (int i = 0; i < m_slaveId; i++)
                        offset += m_eCatSys.GetEcatModule(i).GetInputPdoSize();

                    for (int i = 0; i < brilatiaDiModule.GetChannelCount(); i++)
                    {
                        // Only the Value field gets an address; its column position is taken from
                        // the map entry whose name is "Value".
                        foreach (var pair in m_fieldIndexMap)
                        {
                            if (m_fieldNameMap[pair.Key] == "Value")
                            {
                                string szFullIdxSymbol = string.Format("DI{0}", i);
                                EcatOdEntry pdoOdEntry = ecatModule.GetEcatInPdoOdEntry(szFullIdxSymbol);
                                if (pdoOdEntry != null)
                                {
                                    // The entry's bit offset and size are combined with the
                                    // slave's byte offset into the displayed address text;
                                    // channels without a "DI{i}" entry are left blank.
                                    string szIoAddr = Brilatia5072HelperFunc.BuildEthernetIpAddressOffsetString(offset, pdoOdEntry.BitOffs,
                                        pdoOdEntry.BitSize, Brilatia5072HelperFunc.EthernetIpInputTitle);
                                    m_infoDataView.UpdateColumnTreeViewNode(i, (int)ipAddrOffsetColIdx, m_fieldIndexMap[pair.Key], szIoAddr);
                                }
                            }
                        }
                    }
                }
            }

            // End layout
            m_infoDataView.DataListTreeView.EndUpdate();
            // Column widths and docking are set after EndUpdate so they account for all filled
            // nodes.
            m_infoDataView.AdjustListViewColumns();
            m_infoDataView.SetDockingModeFill();
        }

        /// <summary>
        /// Resets the selected channel: a counter-mode channel gets its counter set to 0, any other
        /// mode clears a flag bit via ClearDiChannelFlag.
        /// </summary>
        private void settingDI_ClearCountClick()
        {
            // disable timer first
            if (SetTimerEnable != null)
                SetTimerEnable.Invoke(false);

            bool noError = true;

            // Without a selection nothing is written, but the timer is still re-enabled at the
            // end.
            if (m_infoDataView.SelectedRootNodeIndex == -1)
            {
                ShowMesageByMessageBox(false, "Information", "Please select the target channel in the listview!");
                noError = false;
            }

            if (noError)
            {
                BrilatiaErr err = BrilatiaErr.BRILATIA_SUCCESS;
                int ch = m_infoDataView.SelectedRootNodeIndex;
                // The decision uses the cached mode, which is only as current as the last
                // RefreshDiMode or InitialPage.
                if (m_diMode[ch] == (byte)DiCounterMode.CNTMode)
                {
                    err = m_brilatiaDiModule.SetDiCounterValue(ch, 0);
                }
                else
                {
                    // 00000010
                    int bitNum = 2;
                    err = m_brilatiaDiModule.ClearDiChannelFlag(ch, bitNum);
                }
                if (err != BrilatiaErr.BRILATIA_SUCCESS)
                {
                    string szMsg;
                    szMsg = BrilatiaHelperFunc.BuildErrorMessage("Clear", err);
                    ShowMesageByMessageBox(true, "Error", szMsg);
                }
            }

            // Re-enable timer
            if (SetTimerEnable != null)
                SetTimerEnable.Invoke(true);
        }

        /// <summary>
        /// Starts or stops the selected channel's counter; the panel's start indicator is not
        /// changed here but follows on the next RefreshData through m_bStartCount.
        /// </summary>
        private void settingDI_StartCountClick(bool start)
        {
            // disable timer first
            if (SetTimerEnable != null)
                SetTimerEnable.Invoke(false);

            bool noError = true;
            BrilatiaErr err = BrilatiaErr.BRILATIA_SUCCESS;

            if (m_infoDataView.SelectedRootNodeIndex == -1)
            {
                ShowMesageByMessageBox(false, "Information", "Please select the target channel in the listview!");
                noError = false;
            }

            if (noError)
            {
                err = m_brilatiaDiModule.SetDiCounterStart(m_infoDataView.SelectedRootNodeIndex, start);
                if (err == BrilatiaErr.BRILATIA_SUCCESS)
                {
                    // The same information box reports both directions, worded by start.
                    ShowMesageByMessageBox(false, "Information", "Counter " + (start ? "started" : "stopped") + " successfully!");
                }
                else
                {
                    string szMsg;
                    szMsg = BrilatiaHelperFunc.BuildErrorMessage("Set counter " + (start ? "start" : "stop"), err);
                    ShowMesageByMessageBox(true, "Error", szMsg);
                }
            }

            // Re-enable timer
            if (SetTimerEnable != null)
                SetTimerEnable.Invoke(true);
        }

        /// <summary>
        /// Asks the module to check and load its DI configuration file, with a wait cursor shown
        /// for the duration.
        /// </summary>
        private void settingDI_ApplyKeepAdvancedSettingClick()
        {
            // disable timer first
            if (SetTimerEnable != null)
                SetTimerEnable.Invoke(false);

            Cursor.Current = Cursors.WaitCursor;
            // Any non-success code is reported with the operation name through BuildErrorMessage.
            BrilatiaErr err = m_brilatiaDiModule.CheckAndLoadDiConfigFile();

            if (err == BrilatiaErr.BRILATIA_SUCCESS)
            {
                // Delay for 1000ms waitting device reset finished
                System.Threading.Thread.Sleep(1000);

                // The sleep runs on the handler's thread, so the caller is blocked for the whole
                // second before this message.
                ShowMesageByMessageBox(false, "Information", "Keep DI advanced settings succeeded.");
            }
            else
            {
                string szMsg;
                szMsg = BrilatiaHelperFunc.BuildErrorMessage("Keep DI advanced settings", err);
                ShowMesageByMessageBox(true, "Error", szMsg);
            }

            // The cursor is restored on both outcomes because no early return happens between
            // setting and resetting it.
            Cursor.Current = Cursors.Default;


            // Re-enable timer
            if (SetTimerEnable != null)
                SetTimerEnable.Invoke(true);
        }

        /// <summary>
        /// selectedIndex is the combo position and is sent unchanged to the device as the mode
        /// number; i_bApplyAll writes every channel and does not need a selection.
        /// </summary>
        private void settingDI_ApplyDiModeClick(int selectedIndex, bool i_bApplyAll)
        {
            // Returns before disabling the timer, so no enable/disable pair is raised when
            // counters are unsupported.
            if (!m_isSupportSoftDiCounter)
                return;

            BrilatiaErr err = BrilatiaErr.BRILATIA_SUCCESS;
            // disable timer first
            if (SetTimerEnable != null)
                SetTimerEnable.Invoke(false);

            bool noErr = true;

            int selNodeIdach = m_infoDataView.SelectedRootNodeIndex;
            // Both checks run, so a missing channel and a missing mode can each produce a box in
            // one click.
            if (selNodeIdach == -1 && !i_bApplyAll)
            {
                ShowMesageByMessageBox(false, "Information", "Please select the target channel in the listview!");
                noErr = false;
            }

            if (selectedIndex == -1)
            {
                ShowMesageByMessageBox(true, "Error", "Please select the DO mode first!");
                noErr = false;
            }

            if (noErr)
            {
                // The handler stops at the first failing call, and its error code is the one
                // reported.
                if (i_bApplyAll)
                {
                    if ((err = m_brilatiaDiModule.SetDiChannelModeAllChannel((uint)selectedIndex)) != BrilatiaErr.BRILATIA_SUCCESS) noErr = false;
                }
                else
                {
                    if ((err = m_brilatiaDiModule.SetDiChannelMode(selNodeIdach, (uint)selectedIndex)) != BrilatiaErr.BRILATIA_SUCCESS) noErr = false;
                }

                if (noErr)
                {
                    // The mode column and m_diMode are reread from the device before the panel
                    // refresh uses m_diMode.
                    RefreshDiMode();
                    // After an apply-all with no selection, the panel is refreshed for channel 0.
                    if (selNodeIdach == -1) selNodeIdach = 0;
                    SettingBrilatiaDI_ReflashChannelSettings(m_brilatiaDiModule, m_settingDiView, selNodeIdach);

                    ShowMesageByMessageBox(false, "Information", "DI mode settins applied successfully!");
                }
                else
                {
                    string szMsg;
                    szMsg = BrilatiaHelperFunc.BuildErrorMessage("DI mode setting", err);
                    ShowMesageByMessageBox(true, "Error", szMsg);
                }
            }

            // Re-enable timer
            if (SetTimerEnable != null)
                SetTimerEnable.Invoke(true);
        }

        /// <summary>
        /// The module parameter shadows the field of the same name; only the cached arrays are
        /// read.
        /// </summary>
        private void SettingBrilatiaDI_ReflashChannelSettings(BrilatiaDiModule m_brilatiaDiModule, ISettingBrilatiaDI settingDiView, int idxSel)
        {
            // An index outside the cached arrays is silently ignored by the empty catch, leaving
            // the panel unchanged.
            try
            {
                settingDiView.UpdateDiModeView(m_diMode[idxSel]);
                settingDiView.RefreshDiMode(m_diMode[idxSel]);
                settingDiView.RefreshCNTBoundary(m_uiCntBoundary[idxSel]);
                settingDiView.RefreshCntStartupValue(m_uiCntStartupValue[idxSel]);
            }
            catch
            {
            }
        }


        /// <summary>
        /// Replaces m_diMode with the device's array and writes each channel's mode description
        /// into the Mode column; on failure the old cache is kept and an error box is shown.
        /// </summary>
        private void RefreshDiMode()
        {
            if (m_infoDataView.SelectedRootNodeIndex != -1)
            {
                int selNodeIdach = m_infoDataView.SelectedRootNodeIndex;
            }

            BrilatiaErr err = BrilatiaErr.BRILATIA_SUCCESS;
            byte[] szGetValue;

            // A failed read returns before m_diMode is touched, so ClearCount and the panel keep
            // the previous modes.
            err = m_brilatiaDiModule.GetDiMode(out szGetValue);
            if (err != BrilatiaErr.BRILATIA_SUCCESS)
            {
                string szMsg;
                szMsg = BrilatiaHelperFunc.BuildErrorMessage("DI mode setting", err);
                ShowMesageByMessageBox(true, "Error", szMsg);
                return;
            }

            m_diMode = szGetValue;

            // Each byte is cast to DiCounterMode and shown by its description text.
            string[] msg = new string[m_diMode.Length];
            for (int i = 0; i < m_diMode.Length; i++)
                msg[i] = GetDescription((DiCounterMode)m_diMode[i]);
 
            m_infoDataView.UpdateChannelInfoListView(m_fieldIndexMap[(int)FieldDefine.IDX_COLUMN_MODE], msg);
        }

        
        /// <summary>
        /// Reads the enum member's DescriptionAttribute through reflection on the field whose name
        /// equals value.ToString().
        /// </summary>
        private string GetDescription(Enum value)
        {
            DescriptionAttribute attribute = value.GetType().GetField(value.ToString())
                .GetCustomAttribute(typeof(DescriptionAttribute)) as DescriptionAttribute;
            // Members without the attribute fall back to their name.
            return attribute?.Description ?? value.ToString();
        }
        
        /// <summary>
        /// Called with the tree view's selected channel; exceptions from the panel update are shown
        /// as an "Exception" box.
        /// </summary>
        private void BrilatiaModuleInfoData_LvChInfo_SelectedIndexChanged(int idxSel)
        {
            try
            {
                m_settingDiView.SetChannelTextBox(idxSel);
                // This only reads cached values; the device is not queried when the selection
                // changes.
                SettingBrilatiaDi_ReflashSetting(m_brilatiaDiModule, m_settingDiView, idxSel);
            }
            catch (Exception ex)
            {
                ShowMesageByMessageBox(true, "Exception", ex.Message);
            }
        }

        /// <summary>
        /// Filter values are module-wide and always come from the single cached pair; counter
        /// values come from the arrays at idxSel.
        /// </summary>
        private void SettingBrilatiaDi_ReflashSetting(BrilatiaDiModule brilatiaDiModule, ISettingBrilatiaDI settingDiView, int idxSel)
        {
            // Sections are refreshed only for supported features, matching what InitialPage made
            // visible.
            if (m_isSupportFilter)
                settingDiView.RefreshFilterSetting(m_filterTime, m_filterEnable);
            if (m_isSupportSoftDiCounter)
            {
                settingDiView.RefreshCntStartupValue(m_uiCntStartupValue[idxSel]);
                settingDiView.RefreshCNTBoundary(m_uiCntBoundary[idxSel]);
                settingDiView.RefreshDiMode(m_diMode[idxSel]);
                settingDiView.UpdateDiModeView(m_diMode[idxSel]);
            }
        }

        /// <summary>
        /// Parses the boundary text and writes it to the selected channel or, with i_bApplyAll, to
        /// all channels.
        /// </summary>
        private void settingDI_ApplyCntBoundaryClick(string i_szCounterBoundry, bool i_bApplyAll)
        {
            // disable timer first
            if (SetTimerEnable != null)
                SetTimerEnable.Invoke(false);

            UInt32 setValue = 0;
            bool noErr = true;
            BrilatiaErr err = BrilatiaErr.BRILATIA_SUCCESS;

            // Parsing only runs once a target exists, so a missing selection is reported before a
            // bad value.
            if (m_infoDataView.SelectedRootNodeIndex == -1 && !i_bApplyAll)
            {
                ShowMesageByMessageBox(false, "Information", "Please select the target channel in the listview!");
                noErr = false;
            }
            else
            {
                bool convertErr = false;
                try
                {
                    // Non-numeric, negative or too large text fails here; "4294967296" overflows
                    // and shows the boundary error.
                    setValue = Convert.ToUInt32(i_szCounterBoundry);
                }
                catch
                {
                    convertErr = true;
                }

                if (convertErr)
                {
                    string msg = string.Format("Please check the configuration values for Counter Boundary. The upper limit for Channel 0 is {0}.", CounterBoundaryMax);
                    ShowMesageByMessageBox(true, "Error", msg);
                    noErr = false;
                }
            }

            // Without a selection or with a bad value nothing is written, yet the timer is
            // re-enabled below.
            if (noErr)
            {
                UInt32 channelCount = m_brilatiaDiModule.GetChannelCount();
                if (i_bApplyAll)
                {
                    err = m_brilatiaDiModule.SetDiMaxCounterValueAllChannel(setValue);
                }
                else
                {
                    err = m_brilatiaDiModule.SetDiMaxCounterValue(m_infoDataView.SelectedRootNodeIndex, setValue);
                }

                // On success the boundary column is reread from the device, while the panel shows
                // the entered value itself.
                if (err == BrilatiaErr.BRILATIA_SUCCESS)
                {
                    // Update infoLV field UI
                    RefreshCntBoundarySetting();
                    // Update setting tab UI
                    m_settingDiView.RefreshCNTBoundary(setValue);

                    ShowMesageByMessageBox(false, "Information", "Counter Boundary settings applied successfully!");
                }
                else
                {
                    string szMsg;
                    szMsg = BrilatiaHelperFunc.BuildErrorMessage("Set counter Boundary", err);
                    ShowMesageByMessageBox(true, "Error", szMsg);
                }
            }

            // Re-enable timer
            if (SetTimerEnable != null)
                SetTimerEnable.Invoke(true);
        }

        /// <summary>
        /// Reloads m_uiCntBoundary from the device and writes every channel's boundary into the
        /// CounterBoundary column; a failure goes to the status bar, not a box.
        /// </summary>
        private void RefreshCntBoundarySetting()
        {
            string[] szMsg;
            UInt32 ChannelCount;
            BrilatiaErr err = BrilatiaErr.BRILATIA_SUCCESS;
            try
            {
                ChannelCount = m_brilatiaDiModule.GetChannelCount();
                // The out argument replaces the cached array even before the result code is
                // checked.
                err = m_brilatiaDiModule.GetDiMaxCounterValueAllChannel(out m_uiCntBoundary);
                if (err == BrilatiaErr.BRILATIA_SUCCESS)
                {
                    // With no view the cache is still updated; only the column write is skipped.
                    if (null == m_infoDataView)
                        return;
                    szMsg = new string[ChannelCount];
                    for (int i = 0; i < szMsg.Length; i++)
                    {
                        szMsg[i] = m_uiCntBoundary[i].ToString();
                    }
                    m_infoDataView.UpdateChannelInfoListView(m_fieldIndexMap[(int)FieldDefine.IDX_COLUMN_COUNTER_BOUNDARY], szMsg);
                }
                else
                {
                    // Exceptions from the read or the column write are dropped by the empty catch
                    // below.
                    string msg = BrilatiaHelperFunc.BuildErrorMessage("Get CntBoundary setting", err);
                    AppendStatusBarMesage(msg);
                }
            }
            catch { }
        }

        /// <summary>
        /// Unlike the boundary handler, the value is parsed first and a bad value ends the handler
        /// immediately, re-enabling the timer itself.
        /// </summary>
        private void settingDI_ApplySetStartupValueClick(string i_szStartupVal, bool i_bApplyAll)
        {
            // disable timer first
            if (SetTimerEnable != null)
                SetTimerEnable.Invoke(false);

            UInt32 setValue = 0;
            bool noErr = true;
            BrilatiaErr err = BrilatiaErr.BRILATIA_SUCCESS;

            // Convert cnt startup value
            try
            {
                // Accepts 0 through 4294967295; anything else lands in the catch.
                setValue = Convert.ToUInt32(i_szStartupVal);
            }
            catch
            {
                ShowMesageByMessageBox(true, "Error", "Invalid counter startup value!");
                if (SetTimerEnable != null)
                    SetTimerEnable.Invoke(true);
                return;
            }

            // A missing selection only matters when applying to a single channel.
            if (m_infoDataView.SelectedRootNodeIndex == -1 && !i_bApplyAll)
            {
                ShowMesageByMessageBox(false, "Information", "Please select the target channel in the listview!");
                noErr = false;
            }

            if (noErr)
            {
                UInt32 channelCount = m_brilatiaDiModule.GetChannelCount();
                if (i_bApplyAll)
                {
                    err = m_brilatiaDiModule.SetDiStartupCounterValueAllChannel(setValue);
                }
                else
                {
                    err = m_brilatiaDiModule.SetDiStartupCounterValue(m_infoDataView.SelectedRootNodeIndex, setValue);
                }

                // After success the cache is reread from the device, and the panel shows the
                // entered value.
                if (err == BrilatiaErr.BRILATIA_SUCCESS)
                {
                    // Update infoLV field UI
                    RefreshCntStartupValues();
                    // Update setting tab UI
                    m_settingDiView.RefreshCntStartupValue(setValue);
                    ShowMesageByMessageBox(false, "Information", "Counter startup values settings applied successfully");
                }
                else
                {
                    string szMsg;
                    szMsg = BrilatiaHelperFunc.BuildErrorMessage("Set Counter startup value", err);
                    ShowMesageByMessageBox(true, "Error", szMsg);
                }
            }

            // Re-enable timer
            if (SetTimerEnable != null)
                SetTimerEnable.Invoke(true);
        }

        /// <summary>
        /// Reloads m_uiCntStartupValue from the device and writes it into the tree view; exceptions
        /// are swallowed and failure only reaches the status bar.
        /// </summary>
        private void RefreshCntStartupValues()
        {

            try
            {
                string[] szMsg;
                UInt32 ChannelCount = m_brilatiaDiModule.GetChannelCount();

                // As in RefreshCntBoundarySetting, the out argument replaces the cache before the
                // view check.
                if (m_brilatiaDiModule.GetDiStartupCounterValueAllChannel(out m_uiCntStartupValue) == BrilatiaErr.BRILATIA_SUCCESS)
                {
                    if (null == m_infoDataView)
                        return;
                    szMsg = new string[ChannelCount];
                    for (int i = 0; i < szMsg.Length; i++)
                        szMsg[i] = m_uiCntStartupValue[i].ToString();
                    m_infoDataView.UpdateChannelInfoListView(m_fieldIndexMap[(int)FieldDefine.IDX_COLUMN_COUNTER_VALUE], szMsg);
                }
                else AppendStatusBarMesage("GetCntValue Failed! ");
            }
            catch { }
        }

        /// <summary>
        /// Fills one address column for each channel and mapped field, using this slave's Modbus
        /// table.
        /// </summary>
        private void AddModbusAddressToColumnTree(List<SlaveModbusTable> modbusTableList, int dataColumnIdx, int channelCnt)
        {
            // If several tables match m_slaveId, the last one found wins; with no match the
            // freshly created table is kept.
            SlaveModbusTable modbusTable = new SlaveModbusTable();
            foreach (SlaveModbusTable table in modbusTableList)
            {
                if (table.SubDeviceId == m_slaveId)
                {
                    modbusTable = table;
                }
            }
            // Nothing is written unless the chosen table carries a ModbusInfoArray.
            if (null != modbusTable.ModbusInfoArray)
            {
                int idxCol = dataColumnIdx;
                for (int i = 0; i < channelCnt; i++)
                {
                    string szFullIdxSymbol;
                    // Symbols are "DI{i}" for the Value field and "DI{i}_" plus the field name
                    // otherwise, e.g. channel 3 CounterBoundary gives "DI3_CounterBoundary".
                    foreach (var pair in m_fieldIndexMap)
                    {
                        if (m_fieldNameMap[pair.Key] == "Value")
                            szFullIdxSymbol = string.Format("DI{0}", i);
                        else
                            szFullIdxSymbol = string.Format("DI{0}_", i) + m_fieldNameMap[pair.Key];

                        // Every mapped field, including Type, gets whatever address text the
                        // lookup returns for its symbol.
                        string modbusAddr = BrilatiaModbusTableGen.GetModbusAddress(ref modbusTable, szFullIdxSymbol);
                        m_infoDataView.UpdateColumnTreeViewNode(i, idxCol, m_fieldIndexMap[pair.Key], modbusAddr);
                    }
                }
            }

        }

        /// <summary>
        /// Raises ShowErrorMessage when anything is subscribed; with no subscriber the message is
        /// dropped.
        /// </summary>
        private void ShowMesageByMessageBox(bool isError, string title, string szMsg)
        {
            if (ShowErrorMessage != null)
                ShowErrorMessage(isError, title, szMsg);
        }

        /// <summary>
        /// Public so other code can post to the same status bar; without a subscriber the text is
        /// dropped.
        /// </summary>
        public void AppendStatusBarMesage(string szMsg)
        {
            if (AppendErrorMessage != null)
                AppendErrorMessage(szMsg);
        }

        /// <summary>
        /// Writes the filter time chosen by combo position, then the enable flag, and rereads both
        /// into the cache on success.
        /// </summary>
        private void settingDI_ApplySetFilterSettingClick(bool i_bEnable, int filterIdx)
        {
            // disable timer first
            if (SetTimerEnable != null)
                SetTimerEnable.Invoke(false);

            bool match = false;
            // This starting code is the one reported when the filter time enumeration cannot be
            // read.
            BrilatiaErr err = BrilatiaErr.BRILATIA_CHANNEL_INFO_MISMATCH;

            string[] filterTimeList;
            int[] filterTimeIntList;
            // The enumeration is fetched again so filterIdx indexes the same list that filled the
            // combo; an index outside it throws out of this handler.
            match = m_brilatiaDiModule.GetFilterTimeEnum(out filterTimeList, out filterTimeIntList);
            if (match)
            {
                // The enable flag is only written after the time write succeeds, so a failed time
                // leaves enable unchanged.
                err = m_brilatiaDiModule.SetFilterTime((ushort)filterTimeIntList[filterIdx]);
                if (err == BrilatiaErr.BRILATIA_SUCCESS)
                {
                    err = m_brilatiaDiModule.SetFilterEnable(i_bEnable);
                }
            }

            // Both the enumeration and the last write must succeed for the success message and the
            // cache refresh.
            if (match && err == BrilatiaErr.BRILATIA_SUCCESS)
            {
                // Update infoLV field UI
                ShowMesageByMessageBox(false, "Information", "Set filter setting succeeded.");
                RefreshDiFilterSetting();
            }
            else
            {
                string szMsg;
                szMsg = BrilatiaHelperFunc.BuildErrorMessage("Set filter setting", err);
                ShowMesageByMessageBox(true, "Error", szMsg);
            }

            // Re-enable timer
            if (SetTimerEnable != null)
                SetTimerEnable.Invoke(true);
        }

        /// <summary>
        /// Reloads the cached filter time and enable flag; an error box is shown for the first
        /// failing read.
        /// </summary>
        private void RefreshDiFilterSetting()
        {
            BrilatiaErr err = BrilatiaErr.BRILATIA_SUCCESS;

            // Enable is only read after the time read succeeds, so a failure can leave the two
            // cached values from different reads.
            err = m_brilatiaDiModule.GetFilterTime(ref m_filterTime);
            if (err == BrilatiaErr.BRILATIA_SUCCESS)
            {
                err = m_brilatiaDiModule.GetFilterEnable(ref m_filterEnable);
            }

            if (err != BrilatiaErr.BRILATIA_SUCCESS)
            {
                string szMsg;
                szMsg = BrilatiaHelperFunc.BuildErrorMessage("Get Filter Setting", err);
                ShowMesageByMessageBox(true, "Error", szMsg);
            }
        }        

        /// <summary>
        /// Each flag is true only when every bit of its mask is set in status.
        /// </summary>
        public void GetDiFlagStatus(byte status, ref bool cntStart, ref bool clrCtrl, ref bool cntOvf, ref bool diLatch)
        {
            // The four tests are independent, so any combination of flags can be reported from one
            // byte.
            cntStart = ((status & (byte)DiFlagStatusMap.DI_FLAG_CNT_START) == (byte)DiFlagStatusMap.DI_FLAG_CNT_START);
            clrCtrl = ((status & (byte)DiFlagStatusMap.DI_FLAG_CLR_CTRL) == (byte)DiFlagStatusMap.DI_FLAG_CLR_CTRL);
            cntOvf = ((status & (byte)DiFlagStatusMap.DI_FLAG_CNT_OVF) == (byte)DiFlagStatusMap.DI_FLAG_CNT_OVF);
            diLatch = ((status & (byte)DiFlagStatusMap.DI_FLAG_DI_LATCH) == (byte)DiFlagStatusMap.DI_FLAG_DI_LATCH);
        }

        /// <summary>
        /// The inverse of GetDiFlagStatus: ORs the mask of each true flag into a zero byte;
        /// cntStart and diLatch true yield a byte on which GetDiFlagStatus reports both as true.
        /// </summary>
        public byte FormDiFlagStatus(bool cntStart, bool clrCtrl, bool cntOvf, bool diLatch)
        {
            byte status = 0;
            if (cntStart == true) status |= (byte)DiFlagStatusMap.DI_FLAG_CNT_START;
            if (clrCtrl == true) status |= (byte)DiFlagStatusMap.DI_FLAG_CLR_CTRL;
            if (cntOvf == true) status |= (byte)DiFlagStatusMap.DI_FLAG_CNT_OVF;
            if (diLatch == true) status |= (byte)DiFlagStatusMap.DI_FLAG_DI_LATCH;
            return status;
        }

        /// <summary>
        /// Fills moduleIOConfig with freshly read device settings for the supported features; it
        /// returns true even when a refresh fails, in which case the cached values are copied.
        /// </summary>
        public bool GetConfigFromDevice(ref ModuleIOConfig moduleIOConfig)
        {
            moduleIOConfig.IsDiModule = true;
            moduleIOConfig.Di = new DI();
            // DiTotal comes from the module's channel count and sizes the per-channel counter
            // array below.
            moduleIOConfig.Di.DiTotal = (int)this.m_brilatiaDiModule.GetChannelCount();

            if (m_isSupportFilter)
            {
                RefreshDiFilterSetting();
                moduleIOConfig.Di.DiFilterTime = m_filterTime;
                moduleIOConfig.Di.DiFilterEnable = m_filterEnable;
            }

            // All three caches are reread before copying, so each entry combines one channel's
            // startup value, boundary and mode.
            if (m_isSupportSoftDiCounter)
            {
                RefreshCntStartupValues();
                RefreshCntBoundarySetting();
                RefreshDiMode();
                moduleIOConfig.Di.CntSetting = new DiCntSetting[moduleIOConfig.Di.DiTotal];
                for (int i = 0; i < moduleIOConfig.Di.DiTotal; i++)
                {
                    moduleIOConfig.Di.CntSetting[i] = new DiCntSetting();
                    moduleIOConfig.Di.CntSetting[i].DiCntStartupValue = m_uiCntStartupValue[i];
                    moduleIOConfig.Di.CntSetting[i].DiCntBoundary = m_uiCntBoundary[i];
                    moduleIOConfig.Di.CntSetting[i].DiMode = m_diMode[i];
                }
            }

            // The result never signals failure; read errors only surface as boxes or status-bar
            // text.
            return true;
        }

        /// <summary>
        /// Writes filter and per-channel counter settings from moduleIOConfig, stopping each stage
        /// at its first failure; the result is true when the last device call made succeeded.
        /// </summary>
        public bool SetConfigToDevice(ref ModuleIOConfig moduleIOConfig)
        {
            UInt16 filterTime = 0;
            Boolean filterEnable=false;
            BrilatiaErr err = BrilatiaErr.BRILATIA_SUCCESS;
            string szMsg = "";

            filterTime = moduleIOConfig.Di.DiFilterTime;
            filterEnable = moduleIOConfig.Di.DiFilterEnable;

            // Filter time is written before enable, and enable is skipped if the time write
            // failed.
            if (m_isSupportFilter)
            {
                if (err == BrilatiaErr.BRILATIA_SUCCESS)
                {
                    err = m_brilatiaDiModule.SetFilterTime(filterTime);
                    if (err != BrilatiaErr.BRILATIA_SUCCESS)
                    {
                        szMsg = BrilatiaHelperFunc.BuildErrorMessage("Set Filter Time", err);
                        AppendStatusBarMesage(szMsg);
                    }
                }
                if (err == BrilatiaErr.BRILATIA_SUCCESS)
                {
                    err = m_brilatiaDiModule.SetFilterEnable(filterEnable);
                    if (err != BrilatiaErr.BRILATIA_SUCCESS)
                    {
                        szMsg = BrilatiaHelperFunc.BuildErrorMessage("Set Filter Enable Setting", err);
                        AppendStatusBarMesage(szMsg);
                    }
                }
            }

            // Per channel the order is mode, boundary, startup value; a failure breaks out of the
            // loop, leaving earlier channels already written.
            if (m_isSupportSoftDiCounter)
            {
                uint[] tmpMode = new uint[moduleIOConfig.Di.DiTotal];
                uint[] tmpCntBoundary = new uint[moduleIOConfig.Di.DiTotal];
                uint[] tmpStartupValue = new uint[moduleIOConfig.Di.DiTotal];
                for (int i = 0; i < moduleIOConfig.Di.DiTotal; i++)
                {
                    tmpMode[i] = moduleIOConfig.Di.CntSetting[i].DiMode;
                    err = m_brilatiaDiModule.SetDiChannelMode(i, tmpMode[i]);
                    if (err != BrilatiaErr.BRILATIA_SUCCESS)
                    {
                        szMsg = BrilatiaHelperFunc.BuildErrorMessage("Set DI Mode", err);
                        AppendStatusBarMesage(szMsg);
                        break;
                    }

                    tmpCntBoundary[i] = moduleIOConfig.Di.CntSetting[i].DiCntBoundary;
                    err = m_brilatiaDiModule.SetDiMaxCounterValue(i, tmpCntBoundary[i]);
                    if (err != BrilatiaErr.BRILATIA_SUCCESS)
                    {
                        szMsg = BrilatiaHelperFunc.BuildErrorMessage("Set Counter Boundary", err);
                        AppendStatusBarMesage(szMsg);
                        break;
                    }

                    tmpStartupValue[i] = moduleIOConfig.Di.CntSetting[i].DiCntStartupValue;
                    err = m_brilatiaDiModule.SetDiStartupCounterValue(i, tmpStartupValue[i]);
                    if (err != BrilatiaErr.BRILATIA_SUCCESS)
                    {
                        szMsg = BrilatiaHelperFunc.BuildErrorMessage("Set Counter Startup Value", err);
                        AppendStatusBarMesage(szMsg);
                        break;
                    }
                }

                // The configuration file is loaded only after every channel was written, followed
                // by a one-second block of the calling thread.
                if (err == BrilatiaErr.BRILATIA_SUCCESS)
                {
                    err = m_brilatiaDiModule.CheckAndLoadDiConfigFile();
                    // Delay for 1000ms waitting device reset finished
                    System.Threading.Thread.Sleep(1000);
                }
            }

            // err holds the code of the last device call, so a counter-stage result overwrites an
            // earlier filter result.
            return err == BrilatiaErr.BRILATIA_SUCCESS ? true : false;
        }

        /// <summary>
        /// Load and save only apply when at least one of the optional features was detected.
        /// </summary>
        public bool IsSupportLoadSaveConfig()
        {
            if (m_isSupportFilter || m_isSupportSoftDiCounter)
                return true;

            return false;
        }
        #endregion
    }
}
