/*
 * Builds and drives a settings page for one digital-output module. At construction it probes
 * whether the module reports safety values and pulse-out modes, builds the per-channel tree
 * columns from the result, and labels the columns with Modbus or Ethernet/IP address text.
 * Settings-view events write to the module, then re-read it into cached per-channel arrays and the
 * tree. Most writes raise SetTimerEnable(false) before the module call and SetTimerEnable(true)
 * after it. GetConfigFromDevice and SetConfigToDevice copy the cached state to and from a
 * ModuleIOConfig, and all messages leave through the ShowErrorMessage and AppendErrorMessage
 * events.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Reflection;

using Advantech.ValvaVia;
using Advantech.IOUserCtl;

namespace Advantech.BrilatiaForm
{
    /// <summary>
    /// Holds per-channel caches and a field-to-column map. All hardware access goes through
    /// m_brilatiaDoModule, which the constructor obtains before InitialPage runs, so every handler
    /// assumes it is set.
    /// </summary>
    class TabBrilatiaDoPage : TabBrilatiaPageBase
    {
        /// <summary>
        /// Used for the module lookup, the Modbus address tables, the mapping-mode query and the
        /// output PDO sizes of the other slaves when offsets are computed.
        /// </summary>
        private ECatSys m_eCatSys;

        /// <summary>
        ///  EtherCAT slave Id
        /// </summary>
        private int m_slaveId;
        /// <summary>
        /// The module this page controls. The constructor casts it from m_eCatSys.GetModule, and
        /// every read and write on the page uses it.
        /// </summary>
        private BrilatiaDoModule m_brilatiaDoModule;
        /// <summary>
        /// Safety caches are allocated only when the channel-0 safety probe succeeds, so they stay
        /// null otherwise. RefreshSafetySetting fills them, and all readers are guarded by
        /// m_isSupportSafetyValue.
        /// </summary>
        private bool[] m_doSafetyVals;
        private bool[] m_doSafetyEnable;
        /// <summary>
        /// Both support flags are set once in InitialPage. They decide which columns exist in
        /// m_fieldIndexMap and which refresh and config steps run later.
        /// </summary>
        private bool m_isSupportSafetyValue;
        private bool m_isSupportDoPulseOut;
        /// <summary>
        /// Holds one mode byte per channel, compared against DoPulseOutMode values. It is either
        /// the array returned by GetOdmDoMode or a zero-filled array, and RefreshDoMode replaces it
        /// as a whole.
        /// </summary>
        private byte[] m_doMode;
        /// <summary>
        /// Start zero-filled and are replaced by the arrays from the all-channel getters. Channel
        /// selection and GetConfigFromDevice read them by channel index, so they show the last
        /// successful refresh.
        /// </summary>
        private uint[] m_pulseOutHighWidth, m_pulseOutLowWidth, m_pulseOutCount;

        private IBrilatiaModuleInfoData m_infoDataView;
        private ISettingBrilatiaDO m_settingDoView;

        /// <summary>
        /// Maps a FieldDefine key to the column index it got in InitialPage. Only supported
        /// features get keys, so looking up a missing key throws. Example with pulse-out support
        /// and no safety: Type 0, Value 1, Mode 2, PulseOutHighWidth 3, PulseOutLowWidth 4,
        /// PulseOutCount 5, RemainingCount 6.
        /// </summary>
        private Dictionary<int, int> m_fieldIndexMap = new Dictionary<int, int>();

        /// <summary>
        /// These are the header texts. "Value" is also compared by name to choose the address key,
        /// and the other names are appended to "DO&lt;n&gt;_" to form Modbus lookup keys, so
        /// renaming one changes which address is found.
        /// </summary>
        private Dictionary<int, string> m_fieldNameMap = new Dictionary<int, string>()
        {
            {(int)FieldDefine.IDX_COLUMN_TYPE, "Type"},
            {(int)FieldDefine.IDX_COLUMN_VALUE, "Value"},
            {(int)FieldDefine.IDX_COLUMN_MODE, "Mode"},
            {(int)FieldDefine.IDX_COLUMN_SAFETY_ENABLE, "SafetyEnable"},
            {(int)FieldDefine.IDX_COLUMN_SAFETY_VALUE, "SafetyValue"},
            {(int)FieldDefine.IDX_COLUMN_PULSE_OUT_HIGH_WIDTH, "PulseOutHighWidth"},
            {(int)FieldDefine.IDX_COLUMN_PULSE_OUT_LOW_WIDTH, "PulseOutLowWidth"},
            {(int)FieldDefine.IDX_COLUMN_PULSE_OUT_COUNT, "PulseOutCount"},
            {(int)FieldDefine.IDX_COLUMN_REMAIN_OUT_COUNT, "RemainingCount"},
        };

        /// <summary>
        /// Runs once from the constructor. Steps in order: probe safety support, probe pulse-out
        /// mode, size the pulse arrays, attach view handlers, assign column indices, create one
        /// tree node per channel, then write the type text and address labels.
        /// </summary>
        private void InitialPage(ref BrilatiaDoModule brilatiaDoModule)
        {
            int channel;

            // Sizes the safety and pulse arrays and bounds each node loop below.
            uint channelCnt = brilatiaDoModule.GetChannelCount();

            // Check safety value support
            bool b = false;
            // Channel 0 is the only probe for safety support. BRILATIA_NOT_SUPPORT is reported and
            // initialisation continues. Any other error
            // leaves both support flags false and the page continues without safety columns.
            BrilatiaErr ret = brilatiaDoModule.GetSafetyValueEnable(0, ref b); //some module may not support safety value
            if (ret == BrilatiaErr.BRILATIA_NOT_SUPPORT)
            {
                string szMsg = BrilatiaHelperFunc.BuildErrorMessage("Initial DO Page", ret);
                ShowMesageByMessageBox(true, "Error", szMsg);
            }
            else if (ret == BrilatiaErr.BRILATIA_SUCCESS)
            {
                m_isSupportSafetyValue = true;
                m_doSafetyVals = new bool[channelCnt];
                m_doSafetyEnable = new bool[channelCnt];
            }

            List<string> doPulseOutModeNameList = new List<string>();

            // check pulse out mode
            ret = brilatiaDoModule.GetOdmDoMode(out m_doMode);
            // On success m_doMode is whatever array the module returned, so its length, not
            // channelCnt, bounds loops over m_doMode elsewhere.
            if (ret == BrilatiaErr.BRILATIA_SUCCESS)
            {
                m_isSupportDoPulseOut = true;

                // visible pulse out related function and initialize the mode combo box
                m_settingDoView.VisableKeepPulseOutSetting(true);
                // Each DoPulseOutMode value becomes one combo entry in enum order.
                // ApplyDoModeClick sends the chosen index as the mode number, so entry order must
                // match the device's mode numbering.
                foreach (DoPulseOutMode enumMode in Enum.GetValues(typeof(DoPulseOutMode)))
                {
                    doPulseOutModeNameList.Add(GetDescription(enumMode));
                }
            }
            else
            {
                // not supported modes, fill mode as 0 (normal)
                m_doMode = new byte[channelCnt];
                // Without pulse-out support the combo offers only the Normal entry, matching the
                // all-zero m_doMode filled just above.
                doPulseOutModeNameList.Add(GetDescription(DoPulseOutMode.Normal));
            }

            // Channel 0's mode sets the initial combo selection. The first flag shows pulse
            // controls for any mode other than Normal, and the second is true only for Count mode.
            m_settingDoView.InitDoModeComboBox(doPulseOutModeNameList.ToArray(), m_doMode[0]); // show the current mode info
            m_settingDoView.ShowPulseOutControlByMode(m_doMode[0] != (byte)DoPulseOutMode.Normal, m_doMode[0] == (byte)DoPulseOutMode.Count);

            // These stay zero until the first RefreshPulseOut* call, so a channel selected before
            // then shows zeros.
            m_pulseOutHighWidth = new uint[channelCnt];
            m_pulseOutLowWidth = new uint[channelCnt];
            m_pulseOutCount = new uint[channelCnt];

            // Handlers are attached only once, when construction calls InitialPage. They are
            // attached whatever the safety probe above returned.
            m_settingDoView.SetTrueClick += settingDO_SetTrueClick;
            m_settingDoView.SetFalseClick += settingDO_SetFalseClick;
            m_settingDoView.ApplySetSafetyValueClick += settingDO_ApplySetSafetyValueClick;
            m_settingDoView.ApplyDoModeClick += settingDO_ApplyDoModeClick;
            m_settingDoView.ApplyDoPulseOutSettingClick += settingDO_ApplyDoPulseOutSettingClick;
            m_settingDoView.PulseOutStartClick += settingDo_PulseOutStartClick;
            m_settingDoView.PulseOutStopClick += settingDo_PulseOutStopClick;
            m_settingDoView.ApplyKeepPulseOutSettingClick += settingDO_ApplyKeepPulseOutSettingClick;

            // A change of tree selection routes to the handler that refreshes the settings view
            // for the chosen channel.
            m_infoDataView.CboTreeViewChInfo_SelectedIndexChanged += BrilatiaModuleInfoData_LvChInfo_SelectedIndexChanged;

            // The safety controls are shown only when the channel-0 probe returned success.
            m_settingDoView.VisibleSafetyValueSetting(m_isSupportSafetyValue);

            // Each Add takes the next value, so indices are consecutive in the order keys are
            // added. Type and Value always get 0 and 1.
            int subItemIndexCounter = 0;

            ArrayList viewColumnList = new ArrayList();

            // Add column according to Support functions
            m_fieldIndexMap.Add((int)FieldDefine.IDX_COLUMN_TYPE, subItemIndexCounter++);
            m_fieldIndexMap.Add((int)FieldDefine.IDX_COLUMN_VALUE, subItemIndexCounter++);
            if (m_isSupportDoPulseOut)
            {
                m_fieldIndexMap.Add((int)FieldDefine.IDX_COLUMN_MODE, subItemIndexCounter++);
                m_fieldIndexMap.Add((int)FieldDefine.IDX_COLUMN_PULSE_OUT_HIGH_WIDTH, subItemIndexCounter++);
                m_fieldIndexMap.Add((int)FieldDefine.IDX_COLUMN_PULSE_OUT_LOW_WIDTH, subItemIndexCounter++);
                m_fieldIndexMap.Add((int)FieldDefine.IDX_COLUMN_PULSE_OUT_COUNT, subItemIndexCounter++);
                m_fieldIndexMap.Add((int)FieldDefine.IDX_COLUMN_REMAIN_OUT_COUNT, subItemIndexCounter++);
            }
            if (m_isSupportSafetyValue)
            {
                m_fieldIndexMap.Add((int)FieldDefine.IDX_COLUMN_SAFETY_ENABLE, subItemIndexCounter++);
                m_fieldIndexMap.Add((int)FieldDefine.IDX_COLUMN_SAFETY_VALUE, subItemIndexCounter++);
            }

            // Build view column array
            foreach (KeyValuePair<int, int> viewColMapPair in m_fieldIndexMap)
            {
                // The headers are looked up by key from m_fieldNameMap for every key placed in
                // m_fieldIndexMap, so a key added without a name entry would throw here.
                viewColumnList.Add(m_fieldNameMap[viewColMapPair.Key]);
            }
            // ArrayList.ToArray with a type returns an Array of that element type, hence the cast
            // to string[].
            string[] viewCols = (string[])viewColumnList.ToArray(typeof(string));

            // The tree is cast so that BeginUpdate and EndUpdate can bracket the bulk node fills
            // below.
            TreeListView tree = (TreeListView)m_infoDataView.DataListTreeView;

            tree.BeginUpdate();

            for (channel = 0; channel < (long)channelCnt; channel++)
            {
                // Creates one root node per channel named "Ch0", "Ch1" and so on, each with the
                // column headers in viewCols. Later updates address these nodes by channel index.
                m_infoDataView.InitColumnTreeViewNode("Ch" + channel.ToString(), viewCols);
            }

            // Row 1 of each channel node holds the type text and, in RefreshData, the live value.
            // Rows 2 and 3 hold the address labels written below.
            int dataFirstColumnIndex = 1; // this is the type column
            for (int channelIndex = 0; channelIndex < (long)channelCnt; channelIndex++)
            {
                // Writes "DO", the enum member name, into the Type column for every channel.
                m_infoDataView.UpdateColumnTreeViewNode(channelIndex, dataFirstColumnIndex, m_fieldIndexMap[(int)FieldDefine.IDX_COLUMN_TYPE], FunctionBitMap.DO.ToString());
            }

            // Only this AdamType value gets Modbus address labels. Every other system is treated
            // as EtherCAT and gets Ethernet/IP offsets, and those only in mapping mode 0.
            if (m_eCatSys.m_adamType == Advantech.Adam.AdamType.Adam35070)
            {
                List<SlaveModbusTable> modbusTable4x, modbusTable0x;
                m_eCatSys.GetModbusTable4x(out modbusTable4x);
                // Addresses from the 4x (holding register) table go to row 2 and, on the next
                // call, those from the 0x (coil) table go to row 3.
                AddModbusAddressToColumnTree(modbusTable4x, 2, (int)brilatiaDoModule.GetChannelCount());

                m_eCatSys.GetModbusTable0x(out modbusTable0x);
                AddModbusAddressToColumnTree(modbusTable0x, 3, (int)brilatiaDoModule.GetChannelCount());

                if (m_isSupportDoPulseOut)
                {
                    // add configure register
                    m_eCatSys.GetModbusTableDoPulse4x(out modbusTable4x);
                    // A null or empty pulse table is skipped. Otherwise this second pass writes
                    // row 2 again for every column, so its results replace the earlier 4x labels.
                    if((modbusTable4x != null) && (modbusTable4x.Count > 0))
                    {
                        AddModbusAddressToColumnTree(modbusTable4x, 2, (int)brilatiaDoModule.GetChannelCount());
                    }
                }
            }
            else // EtherCAT
            {
                int mappingMode = 0;
                // Offsets are written only when the query returns true and reports mode 0. In any
                // other case the address rows stay empty.
                if (m_eCatSys.Brilatia5072GetMappingMode(ref mappingMode) && (mappingMode == 0))
                {
                    // Offsets go to row 2, the same row the Modbus branch uses for 4x addresses.
                    dataFirstColumnIndex = 2;
                    ECatModule slaveInfo = m_eCatSys.GetEcatModule(m_slaveId);

                    int pdoOffset = 0;
                    // The byte offset starts after the local output block and adds the output PDO
                    // size of every slave before this one. Example: a 4-byte block and slaves 0
                    // and 1 with 2 and 8 output bytes give slave 2 an offset of 14.
                    pdoOffset += System.Runtime.InteropServices.Marshal.SizeOf(typeof(Brilatia5072HelperFunc.Brilatia5072LocalOutput));
                    for (Int32 idx = 0; idx < m_slaveId; idx++)
                    {
                        pdoOffset += m_eCatSys.GetEcatModule(idx).GetOutputPdoSize();
                    }

                    for (int channel5072 = 0; channel5072 < (long)channelCnt; channel5072++)
                    {
                        foreach (KeyValuePair<int, int> viewColMapPair in m_fieldIndexMap)
                        {
                            // Only the Value column gets an offset, and the column is found by its
                            // header name.
                            if (m_fieldNameMap[viewColMapPair.Key] == "Value")
                            {
                                string odName = string.Format("DO{0}", channel5072);
                                // Looks up the output PDO entry named "DO<n>". A missing entry
                                // leaves that cell unchanged.
                                EcatOdEntry portOd = slaveInfo.GetEcatOutPdoOdEntry(odName);

                                if (portOd != null)
                                {
                                    // The entry's bit offset and bit size are combined with the
                                    // byte offset and the output title into the displayed text.
                                    string offsetStr = Brilatia5072HelperFunc.BuildEthernetIpAddressOffsetString(pdoOffset, portOd.BitOffs,
                                        portOd.BitSize, Brilatia5072HelperFunc.EthernetIpOutputTitle);

                                    m_infoDataView.UpdateColumnTreeViewNode(channel5072, dataFirstColumnIndex, viewColMapPair.Value, offsetStr);
                                }
                            }
                        }
                    }
                }
            }


            // Closes the BeginUpdate opened before the node creation. Both address branches run
            // inside it.
            tree.EndUpdate();

            // Adjust column
            m_infoDataView.AdjustListViewColumns();
            // The columns are resized to their content first, then the view is docked to fill its
            // parent.
            m_infoDataView.SetDockingModeFill();
        }

        /// <summary>
        /// Runs on tree selection and from TabSelectedIndexChanged. Any exception from the view
        /// calls is shown as a message instead of propagating into the event source.
        /// </summary>
        private void BrilatiaModuleInfoData_LvChInfo_SelectedIndexChanged(int idxSel)
        {
            try
            {
                m_settingDoView.SetChannelTextBox(idxSel);

                if (m_isSupportDoPulseOut == true)
                {
                    // The pulse controls exist only with pulse-out support, so the cached
                    // per-channel pulse values are shown only then.
                    SettingBrilatiaDo_ReflashChannelSettings(m_brilatiaDoModule, m_settingDoView, idxSel);
                }
            }
            catch (Exception ex)
            {
                ShowMesageByMessageBox(true, "Exception", ex.Message);
            }
        }

        /// <summary>
        /// Reads only the cached arrays, never the module, so it shows the state as of the last
        /// refresh. An index outside the caches throws inside the try, and the exception is
        /// discarded, leaving the view as it was.
        /// </summary>
        private void SettingBrilatiaDo_ReflashChannelSettings(BrilatiaDoModule m_brilatiaDoModule,
                                                          ISettingBrilatiaDO settingDoView, int idxSel)
        {
            try
            {
                // Pulse controls are shown for any mode other than Normal, and the count controls
                // only for Count mode, as in InitialPage.
                settingDoView.ShowPulseOutControlByMode(m_doMode[idxSel] != (byte)DoPulseOutMode.Normal,
                    m_doMode[idxSel] == (byte)DoPulseOutMode.Count);

                settingDoView.RefreshDoMode(m_doMode[idxSel]);

                settingDoView.RefreshPulseOutSetting(
                    (int)m_pulseOutHighWidth[idxSel], (int)m_pulseOutLowWidth[idxSel], (int)m_pulseOutCount[idxSel]);
            }
            catch { }
        }

        /// <summary>
        /// Clears the module's pulse-out flag for the channel. RefreshData later reads the start
        /// flags back to update the start button.
        /// </summary>
        private void settingDo_PulseOutStopClick(int channel)
        {
            if (SetTimerEnable != null)
            {
                SetTimerEnable(false);
            }

            BrilatiaErr ret = m_brilatiaDoModule.SetOdmPulseOutFlag(channel, false);
            if (ret != BrilatiaErr.BRILATIA_SUCCESS)
            {
                string szMsg = BrilatiaHelperFunc.BuildErrorMessage("Stop DO pulse out", ret);
                ShowMesageByMessageBox(true, "Error", szMsg);
            }

            if (SetTimerEnable != null)
            {
                SetTimerEnable(true);
            }
        }

        /// <summary>
        /// Sets the channel's pulse-out flag. The pulseCount argument is not sent, since the count
        /// is written by the pulse setting apply.
        /// </summary>
        private void settingDo_PulseOutStartClick(int channel, int pulseCount)
        {
            if (SetTimerEnable != null)
            {
                SetTimerEnable(false);
            }

            BrilatiaErr ret = m_brilatiaDoModule.SetOdmPulseOutFlag(channel, true);
            if (ret != BrilatiaErr.BRILATIA_SUCCESS)
            {
                string szMsg = BrilatiaHelperFunc.BuildErrorMessage("Start DO pulse out", ret);
                ShowMesageByMessageBox(true, "Error", szMsg);
            }

            if (SetTimerEnable != null)
            {
                SetTimerEnable(true);
            }
        }

        /// <summary>
        /// Asks the module to check and load its pulse configuration. A wait cursor is shown until
        /// the result message is raised.
        /// </summary>
        private void settingDO_ApplyKeepPulseOutSettingClick()
        {
            if (SetTimerEnable != null)
            {
                SetTimerEnable(false);
            }

            Cursor.Current = Cursors.WaitCursor;

            BrilatiaErr ret = m_brilatiaDoModule.OdmCheckAndLoadPulseConfigFile();
            if (ret == BrilatiaErr.BRILATIA_SUCCESS)
            {
                // On success the calling thread blocks for one second before the confirmation is
                // raised. SetConfigToDevice waits the same way after its own load.
                System.Threading.Thread.Sleep(1000);
                ShowMesageByMessageBox(false, "Information", "Keep DO advanced settings succeeded!");
            }
            else
            {
                string szMsg = BrilatiaHelperFunc.BuildErrorMessage("Keep DO advanced settings", ret);
                ShowMesageByMessageBox(true, "Error", szMsg);
            }

            Cursor.Current = Cursors.Default;

            if (SetTimerEnable != null)
            {
                SetTimerEnable(true);
            }
        }

        /// <summary>
        ///  for setting high-level width low-level width
        /// </summary>
        /// <param name="highLevelWidth"></param>
        private void settingDO_ApplyDoPulseOutSettingClick(int highLevelWidth, int lowLevelWidth, int pulseOutCnt, bool i_bApplyAll)
        {
            // ret carries the first failing module result into the error message. In apply-all
            // mode, high widths, then low widths, then per-channel counts are written, and the
            // first failure stops the chain, so earlier writes stay applied.
            BrilatiaErr ret = BrilatiaErr.BRILATIA_SUCCESS;

            if (SetTimerEnable != null)
            {
                SetTimerEnable(false);
            }

            bool bState = true;

            // -1 means no channel is selected, which is accepted only in apply-all mode. The
            // message is shown and no write is made.
            int selectChannel = m_infoDataView.SelectedRootNodeIndex;
            if ((selectChannel == -1) && (i_bApplyAll == false))
            {
                ShowMesageByMessageBox(false, "Information", "Please select the target channel in the listview!");
                bState = false;
            }

            if (bState)
            {
                if (i_bApplyAll)
                {
                    // The ints are cast to uint, so a negative width wraps. For example, -1 is
                    // sent as 4294967295.
                    ret = m_brilatiaDoModule.SetOdmPulseOutHighWidthAllChannel((uint)highLevelWidth);
                    if (ret != BrilatiaErr.BRILATIA_SUCCESS)
                    {
                        bState = false;
                    }
                    else
                    {
                        ret = m_brilatiaDoModule.SetOdmPulseOutLowWidthAllChannel((uint)lowLevelWidth);
                        if (ret != BrilatiaErr.BRILATIA_SUCCESS)
                        {
                            bState = false;
                        }
                        else
                        {
                            // Counts are written only to channels whose cached mode is Count. The
                            // mode cache comes from the last RefreshDoMode, so a device mode
                            // changed since then is not seen here.
                            for (int i = 0; i < m_doMode.Length; i++)
                            {
                                if (m_doMode[i] == (byte)DoPulseOutMode.Count)
                                {
                                    ret = m_brilatiaDoModule.SetOdmPulseOutCount(i, (uint)pulseOutCnt);
                                    if (ret != BrilatiaErr.BRILATIA_SUCCESS)
                                    {
                                        bState = false;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
                else
                { // apply to selected channel
                    // For the selected channel the same order applies: high width, low width, then
                    // the count only in Count mode.
                    ret = m_brilatiaDoModule.SetOdmPulseOutHighWidth(selectChannel, (uint)highLevelWidth);
                    if (ret != BrilatiaErr.BRILATIA_SUCCESS)
                    {
                        bState = false;
                    }
                    else
                    {
                        ret = m_brilatiaDoModule.SetOdmPulseOutLowWidth(selectChannel, (uint)lowLevelWidth);
                        if (ret != BrilatiaErr.BRILATIA_SUCCESS)
                        {
                            bState = false;
                        }
                        else if (m_doMode[selectChannel] == (byte)DoPulseOutMode.Count)
                        {
                            ret = m_brilatiaDoModule.SetOdmPulseOutCount(selectChannel, (uint)pulseOutCnt);
                            if (ret != BrilatiaErr.BRILATIA_SUCCESS)
                            {
                                bState = false;
                            }
                        }
                    }
                }

                // After success, all three pulse arrays are re-read from the module before the
                // settings view is redrawn, so it shows device values rather than the typed input.
                if (bState)
                {
                    ShowMesageByMessageBox(false, "Information", "Set DO pulse out setting ok!");

                    RefreshPulseOutCount();
                    RefreshPulseOutHighWidth();
                    RefreshPulseOutLowWidth();

                    // refresh control enable via mode
                    if (selectChannel == -1)
                    {
                        // In apply-all mode with no selection, channel 0 is used for the settings
                        // view redraw.
                        selectChannel = 0;
                    }
                    SettingBrilatiaDo_ReflashChannelSettings(m_brilatiaDoModule, m_settingDoView, selectChannel);
                }
                else
                {
                    string szMsg = BrilatiaHelperFunc.BuildErrorMessage("Set DO pulse out setting", ret);
                    ShowMesageByMessageBox(true, "Error", szMsg);
                }
            }
            if (SetTimerEnable != null)
            {
                SetTimerEnable(true);
            }
        }

        /// <summary>
        /// Returns at once without pulse-out support, before the timer event is raised, so no
        /// paired enable is needed.
        /// </summary>
        private void settingDO_ApplyDoModeClick(int selectedIndex, bool i_bApplyAll)
        {
            if (m_isSupportDoPulseOut == false)
            {
                return;
            }

            BrilatiaErr ret = BrilatiaErr.BRILATIA_SUCCESS;

            if (SetTimerEnable != null)
            {
                SetTimerEnable(false);
            }

            bool bState = true;

            int selectChannel = m_infoDataView.SelectedRootNodeIndex;
            if ((selectChannel == -1) && (i_bApplyAll == false))
            {
                ShowMesageByMessageBox(false, "Information", "Please select the target channel in the listview!");
                bState = false;
            }

            // -1 means the combo has no selection. Both checks run, so two messages can appear
            // together.
            if (selectedIndex == -1)
            {
                ShowMesageByMessageBox(true, "Error", "Please select the DO mode first!");
                bState = false;
            }

            if (bState)
            {
                if (i_bApplyAll)
                {
                    // The combo index is sent as the mode number. The same index order is used in
                    // DoPulseOutMode and in the combo filled by InitialPage.
                    ret = m_brilatiaDoModule.SetOdmPulseOutModeAllChannel((uint)selectedIndex);
                    if (ret != BrilatiaErr.BRILATIA_SUCCESS)
                    {
                        bState = false;
                    }
                }
                else
                {
                    ret = m_brilatiaDoModule.SetOdmPulseOutMode(selectChannel, (uint)selectedIndex);
                    if (ret != BrilatiaErr.BRILATIA_SUCCESS)
                    {
                        bState = false;
                    }
                }

                if (bState)
                {
                    // Re-reads m_doMode before the channel redraw so that the control visibility
                    // follows the new mode.
                    RefreshDoMode();
                    if (selectChannel == -1)
                    {
                        selectChannel = 0;
                    }
                    SettingBrilatiaDo_ReflashChannelSettings(m_brilatiaDoModule, m_settingDoView, selectChannel);
                    ShowMesageByMessageBox(false, "Information", "Set DO mode ok!");
                }
                else
                {
                    string szMsg = BrilatiaHelperFunc.BuildErrorMessage("Set DO mode", ret);
                    ShowMesageByMessageBox(true, "Error", szMsg);
                }
            }

            if (SetTimerEnable != null)
            {
                SetTimerEnable(true);
            }
        }

        /// <summary>
        /// Re-reads every channel's mode. On a read failure the error is shown and m_doMode keeps
        /// its old contents. On success the cache is replaced and each mode's description is
        /// written to the Mode column.
        /// </summary>
        private void RefreshDoMode()
        {
            if (m_infoDataView.SelectedRootNodeIndex != -1)
            {
                int selectChannel = m_infoDataView.SelectedRootNodeIndex;
            }

            BrilatiaErr ret = BrilatiaErr.BRILATIA_SUCCESS;

            byte[] tmpctrl;
            ret = m_brilatiaDoModule.GetOdmDoMode(out tmpctrl);
            if (ret != BrilatiaErr.BRILATIA_SUCCESS)
            {
                string szMsg = BrilatiaHelperFunc.BuildErrorMessage("Get DO mode", ret);
                ShowMesageByMessageBox(true, "Error", szMsg);
                return;
            }
            m_doMode = tmpctrl;

            string[] strData = new string[m_doMode.Length];
            for (int i = 0; i < (m_doMode.Length); i++)
            {
                // Each byte is cast to DoPulseOutMode so its Description text, or else its name,
                // is shown.
                strData[i] = GetDescription((DoPulseOutMode)m_doMode[i]);
            }
            m_infoDataView.UpdateChannelInfoListView(m_fieldIndexMap[(int)FieldDefine.IDX_COLUMN_MODE], strData);
        }

        /// <summary>
        /// Same pattern as RefreshDoMode: a failed read keeps the old cache, and a successful read
        /// replaces m_pulseOutCount and rewrites the PulseOutCount column.
        /// </summary>
        private void RefreshPulseOutCount()
        {
            BrilatiaErr ret = BrilatiaErr.BRILATIA_SUCCESS;

            uint[] uintData;
            ret = m_brilatiaDoModule.GetOdmPulseOutCountAllChannel(out uintData);
            if (ret != BrilatiaErr.BRILATIA_SUCCESS)
            {
                string szMsg = BrilatiaHelperFunc.BuildErrorMessage("Get DO pulse out count", ret);
                ShowMesageByMessageBox(true, "Error", szMsg);
                return;
            }
            m_pulseOutCount = uintData;

            string[] strData = new string[m_pulseOutCount.Length];
            for (int i = 0; i < (m_pulseOutCount.Length); i++)
            {
                strData[i] = m_pulseOutCount[i].ToString();
            }
            m_infoDataView.UpdateChannelInfoListView(m_fieldIndexMap[(int)FieldDefine.IDX_COLUMN_PULSE_OUT_COUNT], strData);
        }

        /// <summary>
        /// Replaces m_pulseOutHighWidth only when the all-channel read succeeds, then writes each
        /// value as decimal text to its column.
        /// </summary>
        private void RefreshPulseOutHighWidth()
        {
            BrilatiaErr ret = BrilatiaErr.BRILATIA_SUCCESS;
            uint[] uintData;
            ret = m_brilatiaDoModule.GetOdmPulseOutHighWidthAllChannel(out uintData);
            if (ret != BrilatiaErr.BRILATIA_SUCCESS)
            {
                string szMsg = BrilatiaHelperFunc.BuildErrorMessage("Get DO pulse out high width", ret);
                ShowMesageByMessageBox(true, "Error", szMsg);
                return;
            }
            m_pulseOutHighWidth = uintData;

            string[] strData = new string[m_pulseOutHighWidth.Length];
            for (int i = 0; i < (m_pulseOutHighWidth.Length); i++)
            {
                strData[i] = m_pulseOutHighWidth[i].ToString();
            }
            m_infoDataView.UpdateChannelInfoListView(m_fieldIndexMap[(int)FieldDefine.IDX_COLUMN_PULSE_OUT_HIGH_WIDTH], strData);
        }

        /// <summary>
        /// Replaces m_pulseOutLowWidth only when the all-channel read succeeds, then writes each
        /// value as decimal text to its column.
        /// </summary>
        private void RefreshPulseOutLowWidth()
        {
            BrilatiaErr ret = BrilatiaErr.BRILATIA_SUCCESS;

            uint[] uintData;
            ret = m_brilatiaDoModule.GetOdmPulseOutLowWidthAllChannel(out uintData);
            if (ret != BrilatiaErr.BRILATIA_SUCCESS)
            {
                string szMsg = BrilatiaHelperFunc.BuildErrorMessage("Get DO pulse out low width", ret);
                ShowMesageByMessageBox(true, "Error", szMsg);
                return;
            }
            m_pulseOutLowWidth = uintData;

            string[] strData = new string[m_pulseOutLowWidth.Length];
            for (int i = 0; i < (m_pulseOutLowWidth.Length); i++)
            {
                strData[i] = m_pulseOutLowWidth[i].ToString();
            }
            m_infoDataView.UpdateChannelInfoListView(m_fieldIndexMap[(int)FieldDefine.IDX_COLUMN_PULSE_OUT_LOW_WIDTH], strData);
        }

        //This function extracts information from the DescriptionAttribute of an enumeration value. 
        private string GetDescription(Enum value)
        {
            // Finds the enum field with the value's name by reflection and reads its
            // DescriptionAttribute. A member without the attribute falls back to its name, for
            // example "Normal".
            DescriptionAttribute attribute = value.GetType().GetField(value.ToString()).GetCustomAttribute(typeof(DescriptionAttribute)) as DescriptionAttribute;
            return attribute == null ? value.ToString() : attribute.Description;
        }

        /// <summary>
        /// Writes one address per column for each channel into the given data row. The Value column
        /// uses the key "DO&lt;n&gt;", and other columns use "DO&lt;n&gt;_" plus the header, so
        /// channel 3's count column looks up "DO3_PulseOutCount".
        /// </summary>
        private void AddModbusAddressToColumnTree(List<SlaveModbusTable> modbusTableList, int dataColumnIdx, int channelCnt)
        {
            string doPortAddrKey = "DO{0}_";
            // If no table matches this slave, this default instance is checked. The write loop
            // runs only when ModbusInfoArray is non-null.
            SlaveModbusTable modbusTable = new SlaveModbusTable();

            foreach (SlaveModbusTable tmpTable in modbusTableList)
            {
                // The whole list is scanned without stopping, so the last table with this slave's
                // id is the one used.
                if (tmpTable.SubDeviceId == m_slaveId)
                {
                    modbusTable = tmpTable;
                }
            }

            // A matched table with no entries leaves the row untouched for all channels.
            if (modbusTable.ModbusInfoArray != null)
            {
                for (int iChannel = 0; iChannel < channelCnt; iChannel++)
                {
                    foreach (KeyValuePair<int, int> viewColMapPair in m_fieldIndexMap)
                    {
                        if (m_fieldNameMap[viewColMapPair.Key] == "Value")
                        {
                            string doPortStr = string.Format("DO{0}", iChannel);

                            string modbusAddrStr =
                                BrilatiaModbusTableGen.GetModbusAddress(ref modbusTable, doPortStr);

                            m_infoDataView.UpdateColumnTreeViewNode(iChannel,
                                    dataColumnIdx,
                                    m_fieldIndexMap[viewColMapPair.Key],
                                    modbusAddrStr);
                        }
                        else
                        {
                            string modbusAddrStr = BrilatiaModbusTableGen.GetModbusAddress(ref modbusTable,
                                string.Format(doPortAddrKey, iChannel) + m_fieldNameMap[viewColMapPair.Key]);

                            m_infoDataView.UpdateColumnTreeViewNode(iChannel,
                                    dataColumnIdx,
                                    m_fieldIndexMap[viewColMapPair.Key],
                                    modbusAddrStr);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// SetTimerEnable is raised with false before module writes and with true after them.
        /// AppendErrorMessage carries status-bar text, and ShowErrorMessage carries dialog
        /// messages.
        /// </summary>
        public event EventHandler_SetTimerEnable SetTimerEnable;
        public event EventHandler_AppendErrorMessage AppendErrorMessage;
        public event EventHandler_ShowErrorMessage ShowErrorMessage;

        /// <summary>
        /// If no handler is attached, the message is dropped.
        /// </summary>
        private void ShowMesageByMessageBox(bool isError, string title, string szMsg)
        {
            if (ShowErrorMessage != null)
            {
                ShowErrorMessage(isError, title, szMsg);
            }
        }

        /// <summary>
        /// Toggles the output based on the displayed text: "True" writes false, and any other text,
        /// including "False" or an empty cell, writes true.
        /// </summary>
        private void moduleInfoData_DataLvDoubleClick(int idxSel, string strVal)
        {
            bool bState = false;
            if (strVal == "True")
            {
                bState = false;
            }
            else
            {
                bState = true;
            }
            settingDO_SetTF(idxSel, bState);
        }

        /// <summary>
        /// Forwards text to AppendErrorMessage handlers, if any. SetConfigToDevice reports its
        /// failures this way instead of through dialogs.
        /// </summary>
        public void AppendStatusBarMesage(string szMsg)
        {
            if (AppendErrorMessage != null)
            {
                AppendErrorMessage(szMsg);
            }
        }

        private void settingDO_SetTrueClick(int channel)
        {
            settingDO_SetTF(channel, true);
        }
        private void settingDO_SetFalseClick(int channel)
        {
            settingDO_SetTF(channel, false);
        }

        /// <summary>
        /// Reads every channel's current safety value and enable into new arrays, then opens the
        /// dialog modally. Its apply event is handled by formSafetySetting_ApplySafetyValueClick
        /// while the dialog is open.
        /// </summary>
        private void settingDO_ApplySetSafetyValueClick()
        {
            uint channelCnt = m_brilatiaDoModule.GetChannelCount();
            bool[] DoSafetyVals = new bool[channelCnt];
            bool[] DoSafetyEnable = new bool[channelCnt];

            for (int i = 0; i < channelCnt; i++)
            {
                m_brilatiaDoModule.GetSafetyValue(i, ref DoSafetyVals[i]);
                m_brilatiaDoModule.GetSafetyValueEnable(i, ref DoSafetyEnable[i]);
            }

            FormBrilatiaDoSafetySetting formSafetySetting =
                new FormBrilatiaDoSafetySetting(m_slaveId, (int)channelCnt, DoSafetyVals, DoSafetyEnable, false);
            formSafetySetting.ApplySafetyValueClick += new FormBrilatiaDoSafetySetting.EventHandler_ApplySafetyValueClick(formSafetySetting_ApplySafetyValueClick);
            formSafetySetting.ShowDialog();
        }

        /// <summary>
        /// For each channel, writes the value and then the enable, stopping at the first failure.
        /// Channels written before it stay changed. bVal and bEnable need at least as many entries
        /// as the module has channels.
        /// </summary>
        private void formSafetySetting_ApplySafetyValueClick(int subDeviceId, bool[] bVal, bool[] bEnable, bool bApplyToModuleFsv)
        {
            uint channelCnt = m_brilatiaDoModule.GetChannelCount();
            BrilatiaErr ret = BrilatiaErr.BRILATIA_SUCCESS;
            int i;
            for (i = 0; i < channelCnt; i++)
            {
                ret = m_brilatiaDoModule.SetSafetyValue(i, bVal[i]);
                if (ret != BrilatiaErr.BRILATIA_SUCCESS)
                {
                    break;
                }

                ret = m_brilatiaDoModule.SetSafetyValueEnable(i, bEnable[i]);
                if (ret != BrilatiaErr.BRILATIA_SUCCESS)
                {
                    break;
                }
            }
            if (ret == BrilatiaErr.BRILATIA_SUCCESS)
            {
                // Re-reads the safety caches and columns from the module before the confirmation,
                // so the tree shows stored values.
                this.RefreshSafetySetting();

                ShowMesageByMessageBox(false, "Infomation", "Set safety value ok!");
            }
            else
            {
                string szMsgLog = BrilatiaHelperFunc.BuildErrorMessage("Set safety value", ret);
                string szMsg = szMsgLog;
                ShowMesageByMessageBox(true, "Error", szMsg);
            }
        }

        /// <summary>
        /// Reads all values, then all enables, into the safety caches, stopping at the first
        /// failure. Only when both passes succeed are the two safety columns rewritten. Any
        /// exception is discarded.
        /// </summary>
        private void RefreshSafetySetting()
        {
            string[] strVal;
            string[] strEnable;
            uint channelCnt;

            BrilatiaErr ret = BrilatiaErr.BRILATIA_SUCCESS;

            try
            {
                channelCnt = m_brilatiaDoModule.GetChannelCount();
                for (int i = 0; i < channelCnt; i++)
                {
                    ret = m_brilatiaDoModule.GetSafetyValue(i, ref m_doSafetyVals[i]);
                    if (ret != BrilatiaErr.BRILATIA_SUCCESS)
                    {
                        break;
                    }
                }

                if (ret == BrilatiaErr.BRILATIA_SUCCESS)
                {
                    for (int i = 0; i < channelCnt; i++)
                    {
                        ret = m_brilatiaDoModule.GetSafetyValueEnable(i, ref m_doSafetyEnable[i]);
                        if (ret != BrilatiaErr.BRILATIA_SUCCESS)
                        {
                            break;
                        }
                    }
                }

                if (ret == BrilatiaErr.BRILATIA_SUCCESS)
                {
                    strVal = new string[channelCnt];
                    strEnable = new string[channelCnt];

                    // The caches are already updated at this point, so a null view skips only the
                    // column writes.
                    if (m_infoDataView == null)
                    {
                        return;
                    }

                    for (int i = 0; i < strVal.Length; i++)
                    {
                        strEnable[i] = m_doSafetyEnable[i].ToString();
                        strVal[i] = m_doSafetyVals[i].ToString();
                    }
                    m_infoDataView.UpdateChannelInfoListView(m_fieldIndexMap[(int)FieldDefine.IDX_COLUMN_SAFETY_ENABLE], strEnable);
                    m_infoDataView.UpdateChannelInfoListView(m_fieldIndexMap[(int)FieldDefine.IDX_COLUMN_SAFETY_VALUE], strVal);
                }
                else
                {
                    string szMsgLog = BrilatiaHelperFunc.BuildErrorMessage("Get input filter setting", ret);
                    string szMsg = szMsgLog;
                    ShowMesageByMessageBox(true, "Error", szMsg);
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Writes one channel's output. On success RefreshData redraws the Value column, and the
        /// timer is re-enabled only after that redraw.
        /// </summary>
        private void settingDO_SetTF(int channel, bool bState)
        {
            if (SetTimerEnable != null)
            {
                SetTimerEnable(false);
            }

            BrilatiaErr ret = m_brilatiaDoModule.SetCurrentValue(channel, bState);
            if (ret == BrilatiaErr.BRILATIA_SUCCESS)
            {
                RefreshData();
            }
            else
            {
                string szMsgLog = BrilatiaHelperFunc.BuildErrorMessage("Set digital output", ret);
                string szMsg = szMsgLog;
                ShowMesageByMessageBox(true, "Error", szMsg);
            }

            if (SetTimerEnable != null)
            {
                SetTimerEnable(true);
            }
        }

        /// <summary>
        /// The module is fetched by slave id and cast to BrilatiaDoModule. InitialPage then runs
        /// immediately, so the views must be ready before construction.
        /// </summary>
        public TabBrilatiaDoPage(ref ECatSys ecatSys, int slaveId, IBrilatiaModuleInfoData infoDataView, ISettingBrilatiaDO settingDoView)
        {
            m_eCatSys = ecatSys;
            m_slaveId = slaveId;
            // The cast throws InvalidCastException if GetModule returns another module type, so
            // construction fails before InitialPage.
            m_brilatiaDoModule = (BrilatiaDoModule)m_eCatSys.GetModule(slaveId, FunctionBitMap.DO);
            m_infoDataView = infoDataView;
            m_settingDoView = settingDoView;

            this.InitialPage(ref m_brilatiaDoModule);
        }

        /// <summary>
        /// Run when the tab is shown: refreshes the supported caches, then selects channel 0 if
        /// nothing is selected, or else replays the selection handler for the current channel.
        /// </summary>
        public void TabSelectedIndexChanged()
        {
            if (m_isSupportSafetyValue)
            {
                this.RefreshSafetySetting();
            }

            if (m_isSupportDoPulseOut)
            {
                RefreshDoMode();
                RefreshPulseOutCount();
                RefreshPulseOutHighWidth();
                RefreshPulseOutLowWidth();
            }

            if (m_infoDataView.SelectedRootNodeIndex == -1)
            {
                m_infoDataView.SelectedRootNodeIndex = 0;
            }
            else
            {
                this.BrilatiaModuleInfoData_LvChInfo_SelectedIndexChanged(m_infoDataView.SelectedRootNodeIndex);
            }
        }

        /// <summary>
        /// Reads the output states, the pulse running flags and the remaining counts, then updates
        /// the tree. It returns false only when the start-flag read fails for a non-Normal selected
        /// channel, and then it returns before touching the tree.
        /// </summary>
        public bool RefreshData()
        {
            string[] strData;
            uint channelCnt = 0;
            string[] remainingPulseCount = null;

            channelCnt = m_brilatiaDoModule.GetChannelCount();
            strData = new string[channelCnt];

            // Refresh data
            DoOutputData[] outputData;
            // If the read fails, strData stays all null and those nulls are still written to the
            // Value column below.
            if (m_brilatiaDoModule.ReadOutputData(out outputData))
            {
                for (int i = 0; i < (long)channelCnt; i++)
                {
                    strData[i] = outputData[i].doStatus.ToString();
                }
            }

            // With no selection, channel 0 drives the settings-view updates.
            int selectChannel = m_infoDataView.SelectedRootNodeIndex == -1 ? 0 : m_infoDataView.SelectedRootNodeIndex;
            if (m_isSupportDoPulseOut)
            {
                if (m_doMode[selectChannel] != (byte)DoPulseOutMode.Normal)
                {
                    bool[] bPulseOutRunning = new bool[channelCnt];
                    if (m_brilatiaDoModule.GetOdmPulseOutStartFlag(out bPulseOutRunning) == BrilatiaErr.BRILATIA_SUCCESS)
                    {
                        // The returned flag array can differ in length from channelCnt, so the
                        // index is checked first.
                        if (bPulseOutRunning.Length > selectChannel)
                        {
                            m_settingDoView.RefreshPulseOutStartButton(bPulseOutRunning[selectChannel]);
                        }
                    }
                    else
                    {
                        return false;
                    }
                }

                // Get remaining pulse count
                uint[] remainCntAll = new uint[channelCnt];
                // The RemainingCount column is updated for every channel, but the settings view
                // shows the selected channel's count only in Count mode.
                if (m_brilatiaDoModule.GetOdmRemainPulseOutCountAllChannel(out remainCntAll) == BrilatiaErr.BRILATIA_SUCCESS)
                {
                    remainingPulseCount = new string[channelCnt];
                    for (int i = 0; i < (long)channelCnt; i++)
                    {
                        remainingPulseCount[i] = remainCntAll[i].ToString();
                    }
                    if (m_doMode[selectChannel] == (byte)DoPulseOutMode.Count)
                    {
                        m_settingDoView.RefreshRemainPulseOutCount(remainCntAll[selectChannel]);
                    }
                }
            }

            TreeListView tree = (TreeListView)m_infoDataView.DataListTreeView;

            tree.BeginUpdate();

            // remainingPulseCount is null without pulse support or after a failed read, and then
            // that column is left as it was.
            if (remainingPulseCount != null)
            {
                m_infoDataView.UpdateChannelInfoListView(m_fieldIndexMap[(int)FieldDefine.IDX_COLUMN_REMAIN_OUT_COUNT], remainingPulseCount);
            }

            // The live output value goes into row 1 of each channel node, the same row that holds
            // the type text.
            int dataColMainDataIndex = 1;

            for (Int32 channelIndex = 0; channelIndex < (long)channelCnt; channelIndex++)
            {
                m_infoDataView.UpdateColumnTreeViewNodeMainData(
                        channelIndex,
                        dataColMainDataIndex,
                        m_fieldIndexMap[(int)FieldDefine.IDX_COLUMN_VALUE],
                        strData[channelIndex]);
            }

            tree.EndUpdate();

            return true;
        }

        /// <summary>
        /// These members are keys for m_fieldIndexMap and m_fieldNameMap, not column positions. The
        /// positions depend on which features are supported.
        /// </summary>
        private enum FieldDefine
        {
            IDX_COLUMN_TYPE = 0,
            IDX_COLUMN_VALUE,
            IDX_COLUMN_MODE,
            IDX_COLUMN_SAFETY_ENABLE,
            IDX_COLUMN_SAFETY_VALUE,
            IDX_COLUMN_PULSE_OUT_HIGH_WIDTH,
            IDX_COLUMN_PULSE_OUT_LOW_WIDTH,
            IDX_COLUMN_PULSE_OUT_COUNT,
            IDX_COLUMN_REMAIN_OUT_COUNT,

            NUM_DATACOLUMN,
        }

        /// <summary>
        /// Refreshes the supported caches from the module, then copies them per channel into
        /// moduleIOConfig. ChannelStatus is allocated only when at least one feature is supported.
        /// Refresh failures leave older cached values in the copy, and the return is true in every
        /// case.
        /// </summary>
        public bool GetConfigFromDevice(ref ModuleIOConfig moduleIOConfig)
        {
            moduleIOConfig.IsDoModule = true;
            moduleIOConfig.Do = new DO();
            moduleIOConfig.Do.DoTotal = (int)m_brilatiaDoModule.GetChannelCount();

            if (m_isSupportSafetyValue || m_isSupportDoPulseOut)
            {
                moduleIOConfig.Do.ChannelStatus = new DoChannelStatus[moduleIOConfig.Do.DoTotal];

                if (m_isSupportSafetyValue)
                {
                    RefreshSafetySetting();
                }

                if (m_isSupportDoPulseOut)
                {
                    RefreshDoMode();
                    RefreshPulseOutCount();
                    RefreshPulseOutHighWidth();
                    RefreshPulseOutLowWidth();
                }

                for (int i = 0; i < moduleIOConfig.Do.DoTotal; i++)
                {
                    moduleIOConfig.Do.ChannelStatus[i] = new DoChannelStatus();

                    if (m_isSupportSafetyValue)
                    {
                        // ChannelNum is set only in the safety branch, so on a module with
                        // pulse-out support only it keeps DoChannelStatus's default.
                        moduleIOConfig.Do.ChannelStatus[i].ChannelNum = i;
                        moduleIOConfig.Do.ChannelStatus[i].SafetyFunctionEnable = m_doSafetyEnable[i];
                        moduleIOConfig.Do.ChannelStatus[i].SafetyValue = m_doSafetyVals[i];
                    }

                    if (m_isSupportDoPulseOut)
                    {
                        moduleIOConfig.Do.ChannelStatus[i].DoMode = m_doMode[i];
                        moduleIOConfig.Do.ChannelStatus[i].PulseHighWidth = m_pulseOutHighWidth[i];
                        moduleIOConfig.Do.ChannelStatus[i].PulseLowWidth = m_pulseOutLowWidth[i];
                        moduleIOConfig.Do.ChannelStatus[i].PulseCount = m_pulseOutCount[i];
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Writes safety settings first, then pulse settings, then asks the module to load its
        /// pulse configuration. A failure in the safety block skips the pulse block, and each
        /// failure is reported on the status bar. ChannelStatus must hold at least DoTotal entries.
        /// </summary>
        public bool SetConfigToDevice(ref ModuleIOConfig moduleIOConfig)
        {
            bool ret = true;
            if (ret && m_isSupportSafetyValue)
            {
                bool[] DoSafetyEnable = new bool[moduleIOConfig.Do.DoTotal];
                bool[] DoSafetyVals = new bool[moduleIOConfig.Do.DoTotal];

                for (int i = 0; i < moduleIOConfig.Do.DoTotal; i++)
                {
                    DoSafetyEnable[i] = moduleIOConfig.Do.ChannelStatus[i].SafetyFunctionEnable;
                    DoSafetyVals[i] = moduleIOConfig.Do.ChannelStatus[i].SafetyValue;
                }

                BrilatiaErr ecatRet = BrilatiaErr.BRILATIA_SUCCESS;
                // The enable is written before the value here, which is the reverse of the order
                // used by the safety dialog's apply.
                for (int i = 0; i < moduleIOConfig.Do.DoTotal; i++)
                {
                    ecatRet = m_brilatiaDoModule.SetSafetyValueEnable(i, DoSafetyEnable[i]);
                    if (ecatRet != BrilatiaErr.BRILATIA_SUCCESS)
                    {
                        break;
                    }

                    ecatRet = m_brilatiaDoModule.SetSafetyValue(i, DoSafetyVals[i]);
                    if (ecatRet != BrilatiaErr.BRILATIA_SUCCESS)
                    {
                        break;
                    }
                }
                if (ecatRet != BrilatiaErr.BRILATIA_SUCCESS)
                {
                    string szMsgLog = BrilatiaHelperFunc.BuildErrorMessage("Set Safety Setting", ecatRet);
                    AppendStatusBarMesage(szMsgLog);
                    ret = false;
                }
            }

            if (ret && m_isSupportDoPulseOut)
            {
                byte[] doMode = new byte[moduleIOConfig.Do.DoTotal];
                uint[] pulseOutHighWidth = new uint[moduleIOConfig.Do.DoTotal];
                uint[] pulseOutLowWidth = new uint[moduleIOConfig.Do.DoTotal];
                uint[] pulseOutCount = new uint[moduleIOConfig.Do.DoTotal];

                for (int i = 0; i < moduleIOConfig.Do.DoTotal; i++)
                {
                    doMode[i] = moduleIOConfig.Do.ChannelStatus[i].DoMode;
                    pulseOutHighWidth[i] = moduleIOConfig.Do.ChannelStatus[i].PulseHighWidth;
                    pulseOutLowWidth[i] = moduleIOConfig.Do.ChannelStatus[i].PulseLowWidth;
                    pulseOutCount[i] = moduleIOConfig.Do.ChannelStatus[i].PulseCount;
                }

                BrilatiaErr ecatRet = BrilatiaErr.BRILATIA_SUCCESS;
                for (int i = 0; i < moduleIOConfig.Do.DoTotal; i++)
                {
                    // Per channel the order is mode, high width, low width, then the count only
                    // for Count mode, and the first failure stops the loop.
                    ecatRet = m_brilatiaDoModule.SetOdmPulseOutMode(i, doMode[i]);
                    if (ecatRet != BrilatiaErr.BRILATIA_SUCCESS)
                    {
                        break;
                    }

                    ecatRet = m_brilatiaDoModule.SetOdmPulseOutHighWidth(i, pulseOutHighWidth[i]);
                    if (ecatRet != BrilatiaErr.BRILATIA_SUCCESS)
                    {
                        break;
                    }

                    ecatRet = m_brilatiaDoModule.SetOdmPulseOutLowWidth(i, pulseOutLowWidth[i]);
                    if (ecatRet != BrilatiaErr.BRILATIA_SUCCESS)
                    {
                        break;
                    }

                    if (doMode[i] == (byte)DoPulseOutMode.Count)
                    {
                        ecatRet = m_brilatiaDoModule.SetOdmPulseOutCount(i, pulseOutCount[i]);
                        if (ecatRet != BrilatiaErr.BRILATIA_SUCCESS)
                        {
                            break;
                        }
                    }
                }
                if (ecatRet != BrilatiaErr.BRILATIA_SUCCESS)
                {
                    string szMsgLog = BrilatiaHelperFunc.BuildErrorMessage("Set DO Pulse Out Setting", ecatRet);
                    AppendStatusBarMesage(szMsgLog);
                    ret = false;
                }

                // do pulse out config update to odm
                if (ecatRet == BrilatiaErr.BRILATIA_SUCCESS)
                {
                    // The load is requested only after every pulse write succeeded. A one-second
                    // wait follows whatever the load returns.
                    ecatRet = m_brilatiaDoModule.OdmCheckAndLoadPulseConfigFile();
                    System.Threading.Thread.Sleep(1000);
                    if (ecatRet != BrilatiaErr.BRILATIA_SUCCESS)
                    {
                        string szMsgLog = BrilatiaHelperFunc.BuildErrorMessage("Load DO Pulse Out Setting", ecatRet);
                        AppendStatusBarMesage(szMsgLog);
                        ret = false;
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// Config load and save are offered only when safety values or pulse-out are supported,
        /// matching the cases in which GetConfigFromDevice fills ChannelStatus.
        /// </summary>
        public bool IsSupportLoadSaveConfig()
        {
            if (m_isSupportSafetyValue || m_isSupportDoPulseOut)
            {
                return true;
            }
            return false;
        }
    }
}
