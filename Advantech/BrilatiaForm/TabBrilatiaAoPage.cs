/*
 * Runs the analog-output tab for one EtherCAT slave. The constructor gets the slave's AO module
 * from ECatSys, and InitialPage builds the combo boxes and a per-channel tree of columns and
 * subscribes to the settings panel and info view events. Each event handler checks the user's
 * input, writes to the module and then calls a Refresh method. The Refresh methods re-read ranges,
 * slew rates, safety and below-4 mA settings into per-channel caches, which feed the settings
 * panel and GetConfigFromDevice. RefreshData reads input and output data on each call and fills
 * the live columns, and SetConfigToDevice writes a saved configuration back in fixed stages.
 */
using Advantech.ValvaVia;
using Advantech.IOUserCtl;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Advantech.BrilatiaForm
{
    /// <summary>
    /// Every per-channel array below is indexed by channel number from 0 to GetChannelCount() - 1
    /// and is sized once in InitialPage.
    /// </summary>
    class TabBrilatiaAoPage : TabBrilatiaPageBase
    {
        /// <summary>
        /// Shared system object that supplies this slave's modules, its PDO sizes and its Modbus
        /// tables.
        /// </summary>
        private ECatSys m_eCatSys;
        private int m_slaveId;
        /// <summary>
        /// Range code per channel, filled by RefreshRanges. It also chooses the number format of
        /// scaled and safety values, so entries stay 0 until the first refresh.
        /// </summary>
        private int[] m_iRanges;
        /// <summary>
        /// Slew rate value per channel as the device reports it. SettingBrilatiaAO_ReflashSettings
        /// and RefreshSlewRate look it up in the slew rate enum values.
        /// </summary>
        private int[] m_iAOSlewRates;
        /// <summary>
        /// Per-channel safety enable flags. RefreshSafetySetting replaces this array with a new one
        /// only after the read succeeds for every channel.
        /// </summary>
        private bool[] m_bIsEnableSafetyFcn;
        /// <summary>
        /// Per-channel safety values. They are replaced as a whole by RefreshSafetySetting, like
        /// the enable flags.
        /// </summary>
        private double[] m_fSafetyValue;
        /// <summary>
        /// Set to true only when reading channel 0's below-4 mA value succeeds in InitialPage. It
        /// controls the two extra columns, the panel section, RefreshOutUnder4mASetting and the
        /// last two write stages of SetConfigToDevice.
        /// </summary>
        private bool m_isSupportOutUnder4mA;
        /// <summary>
        /// Per-channel below-4 mA output values, replaced as a whole by RefreshOutUnder4mASetting.
        /// Shown with three decimals.
        /// </summary>
        private float[] m_fOutUnder4mAValue;
        private bool[] m_bIsEnableOutUnder4mA;
        private bool[] m_bIsEnableSlewRate;

        /// <summary>
        /// Module that performs every read and write on this page. The constructor obtains it by
        /// casting the module registered for the slave under AO_MODULE.
        /// </summary>
        private BrilatiaAoModule m_brilatiaAoModule;
        private BrilatiaGeneralModule m_brilatiaGeneralModule;

        // Upper tab UI View
        IBrilatiaModuleInfoData m_infoDataView;

        // Settings panel View
        ISettingBrilatiaAO m_settingAoView;

        /// <summary>
        /// Maps a FieldDefine value to its column position in the tree. InitialPage fills it in
        /// enum order, so each position equals the enum value. The two below-4 mA keys are added
        /// only when the feature is supported, so indexing them otherwise throws
        /// KeyNotFoundException.
        /// </summary>
        Dictionary<int, int> m_fieldIndexMap = new Dictionary<int, int>();
        /// <summary>
        /// Identifies each per-channel field. NUM_DATACOLUMN comes after the twelve fields, so its
        /// value is 12.
        /// </summary>
        private enum FieldDefine
        {
            TYPE = 0,
            RAW_VALUE,
            SCALE_VALUE,
            OUTPUT_VALUE,
            BURNOUT,
            RANGE,
            SAFETYVALUE_ENABLE,
            SAFETYVALUE,
            GETSLEWRATE_ENABLE,
            GETSLEWRATE,
            OUT_VALUE_UNDER_4MA_ENABLE,
            OUT_VALUE_UNDER_4MA,
            NUM_DATACOLUMN
        }

        /// <summary>
        /// Column titles keyed by FieldDefine. The same strings also form PDO and Modbus variable
        /// names, such as "AO0_" + "Range". "Output" and "ReadBack" are handled separately where
        /// those names are built.
        /// </summary>
        Dictionary<int, string> m_fieldNameMap = new Dictionary<int, string>
        {
            { (int)FieldDefine.TYPE, "Type" },
            { (int)FieldDefine.RAW_VALUE, "ReadBack" },
            { (int)FieldDefine.SCALE_VALUE, "ReadBack_Scale" },
            { (int)FieldDefine.OUTPUT_VALUE, "Output" },
            { (int)FieldDefine.BURNOUT, "BurnOut" },
            { (int)FieldDefine.RANGE, "Range" },
            { (int)FieldDefine.SAFETYVALUE_ENABLE, "Safety Value Enable" },
            { (int)FieldDefine.SAFETYVALUE, "Safety Value" },
            { (int)FieldDefine.GETSLEWRATE_ENABLE, "Slew Rate Enable" },
            { (int)FieldDefine.GETSLEWRATE, "Slew Rate" },
            { (int)FieldDefine.OUT_VALUE_UNDER_4MA_ENABLE, "EnOutputCurrentUnder4mA" },
            { (int)FieldDefine.OUT_VALUE_UNDER_4MA, "OutputCurrentUnder4mA" },
        };

        /// <summary>
        /// Stores the system and slave id and looks up the modules before InitialPage runs. The
        /// cast to BrilatiaAoModule throws InvalidCastException if the registered module is of
        /// another type.
        /// </summary>
        public TabBrilatiaAoPage(ref ECatSys ecatSys, int slaveId, IBrilatiaModuleInfoData infoDataView, ISettingBrilatiaAO settingAoView)
        {
            m_eCatSys = ecatSys;
            m_slaveId = slaveId;
            // Module
            m_brilatiaAoModule = (BrilatiaAoModule)m_eCatSys.GetModule(slaveId, FunctionBitMap.AO_MODULE);
            // The general module is returned through an out parameter rather than by a cast like
            // the AO module.
            m_eCatSys.GetGeneralModule(slaveId, out m_brilatiaGeneralModule);

            // UI
            m_infoDataView = infoDataView;
            m_settingAoView = settingAoView;
            // InitialPage uses both view fields, so it must stay after the two assignments above.
            InitialPage(ref m_brilatiaAoModule);
        }

        /// <summary>
        /// Sets up the page in this order: allocate the caches, fill the combo boxes, probe the
        /// below-4 mA feature, subscribe to events, build the column map and the tree, and finally
        /// fill the address columns. An early return after the probe skips everything after it.
        /// </summary>
        private void InitialPage(ref BrilatiaAoModule brilatiaAoModule)
        {
            // Get channel count
            uint cntCh = brilatiaAoModule.GetChannelCount();
            // Get Current Ranges
            m_iRanges = new int[cntCh];
            // All caches take the channel count, so later loops over GetChannelCount() stay inside
            // these arrays.
            m_bIsEnableSlewRate = new bool[cntCh];
            m_iAOSlewRates = new int[cntCh];
            m_bIsEnableSafetyFcn = new bool[cntCh];
            m_fSafetyValue = new double[cntCh];
            m_fOutUnder4mAValue = new float[cntCh];
            m_bIsEnableOutUnder4mA = new bool[cntCh];
            // Get Range Enum
            string[] szRanges;
            int[] iRanges;
            // The range combo is filled only when the enum read succeeds. The same two locals are
            // then reused for the slew rate enum.
            if (brilatiaAoModule.GetRangeEnum(out szRanges, out iRanges))
                m_settingAoView.SetRangeComboBox(szRanges);
            
            // Get Ao Slew
            if (brilatiaAoModule.GetSlewRateEnum(out szRanges, out iRanges))
                m_settingAoView.SetSlewRateComboBox(szRanges);
            // Reads channel 0's below-4 mA value to detect support. ERROR_OPERATION_NOT_PERMIT
            // aborts, SUCCESS enables the feature, and any other error continues without it.
            float fVal = 0f;
            BrilatiaErr errMaxErr = brilatiaAoModule.GetOutUnder4mAValue(0, ref fVal);
            if (errMaxErr == BrilatiaErr.ERROR_OPERATION_NOT_PERMIT)
            {
                string sMsg = BrilatiaHelperFunc.BuildErrorMessage("Initial AO Page,GetOutUnder4mAValue", errMaxErr);
                ShowMesageByMessageBox(true, "Error", sMsg);
                // This return comes before the event subscriptions and the tree are built, so the
                // page has no columns and reacts to no panel events.
                return;
            }
            else if (errMaxErr == BrilatiaErr.SUCCESS)
            {
                m_isSupportOutUnder4mA = true;
                m_settingAoView.VisibleOutputUnder4mASetting(m_isSupportOutUnder4mA);
            }

            // Each panel button is routed to the matching handler below. Those handlers write to
            // the module and refresh the caches.
            m_settingAoView.ApplySetOutputClick += new SettingBrilatiaAO.EventHandler_ApplySetOutputClick(settingAO_ApplySetOutputClick);
            m_settingAoView.ApplySetRangeClick += new SettingBrilatiaAO.EventHandler_ApplySetRangeClick(settingAO_ApplySetRangeClick);

            m_settingAoView.ApplySetAsSafetyClick += new SettingBrilatiaAO.EventHandler_ApplySetAsSafetyClick(settingAO_ApplySetAsSafetyClick);
            m_settingAoView.ApplySafetySettingClick += new SettingBrilatiaAO.EventHandler_ApplySafetySettingClick(settingAO_ApplySafeySettingClick);
            m_settingAoView.ApplyOutUnder4mASettingClick += new SettingBrilatiaAO.EventHandler_ApplyOutUnder4mASettingClick(settingAO_ApplyOutUnder4mASettingClick);
            m_settingAoView.ApplySlewRateClick += new SettingBrilatiaAO.EventHandler_ApplySlewRateClick(settingAO_ApplySlewRateClick);
            // A change of channel selection in the info tree reloads the settings panel for that
            // channel.
            m_infoDataView.CboTreeViewChInfo_SelectedIndexChanged += new BrilatiaModuleInfoData.EventHandler_CboTreeViewChInfo_SelectedIndexChanged(BrilatiaModuleInfoData_LvChInfo_SelectedIndexChanged);

            // Column positions are given out in sequence. Without below-4 mA support TYPE gets 0
            // and GETSLEWRATE gets 9, and with support the two extra fields get 10 and 11.
            int index = 0;
            ArrayList fieldNames = new ArrayList();

            m_fieldIndexMap.Add((int)FieldDefine.TYPE, index++);
            m_fieldIndexMap.Add((int)FieldDefine.RAW_VALUE, index++);
            m_fieldIndexMap.Add((int)FieldDefine.SCALE_VALUE, index++);
            m_fieldIndexMap.Add((int)FieldDefine.OUTPUT_VALUE, index++);
            m_fieldIndexMap.Add((int)FieldDefine.BURNOUT, index++);
            m_fieldIndexMap.Add((int)FieldDefine.RANGE, index++);
            m_fieldIndexMap.Add((int)FieldDefine.SAFETYVALUE_ENABLE, index++);
            m_fieldIndexMap.Add((int)FieldDefine.SAFETYVALUE, index++);
            m_fieldIndexMap.Add((int)FieldDefine.GETSLEWRATE_ENABLE, index++);
            m_fieldIndexMap.Add((int)FieldDefine.GETSLEWRATE, index++);
            if (m_isSupportOutUnder4mA)
            {
                m_fieldIndexMap.Add((int)FieldDefine.OUT_VALUE_UNDER_4MA_ENABLE, index++);
                m_fieldIndexMap.Add((int)FieldDefine.OUT_VALUE_UNDER_4MA, index++);
            }

            // Builds the column titles by walking the map, so their order follows the map's
            // enumeration order.
            foreach (KeyValuePair<int, int> f in m_fieldIndexMap)
            {
                fieldNames.Add(m_fieldNameMap[f.Key]);
            }

            // Converts the ArrayList to string[], the form InitColumnTreeViewNode takes.
            string[] fieldList = (string[])fieldNames.ToArray(typeof(string));

            // Suspends redrawing of the tree until the EndUpdate call at the end of this method,
            // which covers both address branches.
            m_infoDataView.DataListTreeView.BeginUpdate();
            // initial root node
            for (int i = 0; i < (int)brilatiaAoModule.GetChannelCount(); i++)
                m_infoDataView.InitColumnTreeViewNode("Ch" + i.ToString(), fieldList);

            // Column 1 holds the live values. Columns 2 and 3 hold addresses in the Modbus branch,
            // and column 2 holds the offsets in the PDO mapping branch.
            int idx = 1;
            for (int x = 0; x < (int)cntCh; ++x)
            {
                // Writes the enum name "AO_MODULE" into the Type row of each channel.
                m_infoDataView.UpdateColumnTreeViewNode(x, idx, m_fieldIndexMap[(int)FieldDefine.TYPE], FunctionBitMap.AO_MODULE.ToString());
            }

            // Update Modbus Address
            if ((int)m_eCatSys.m_adamType == 35070)
            {
                //ADAM-3507 with ECAT firmware
                List<SlaveModbusTable> lsSlaveModbusTable;
                // Update Modbus Table 4x
                m_eCatSys.GetModbusTable4x(out lsSlaveModbusTable);
                // Column 2 gets the addresses from Modbus table 4x.
                AddModbusAddressToColumnTree(lsSlaveModbusTable, 2, (int)cntCh);

                // Update Modbus Table 0x
                m_eCatSys.GetModbusTable0x(out lsSlaveModbusTable);
                // Column 3 gets the addresses from Modbus table 0x.
                AddModbusAddressToColumnTree(lsSlaveModbusTable, 3, (int)cntCh);
            }
            else
            {
                int iMappingMode = 0;
                // Runs only when the mapping mode read succeeds and returns 0. In any other case
                // no address column is filled.
                if (m_eCatSys.Brilatia5072GetMappingMode(ref iMappingMode) && iMappingMode == 0)
                {
                    // The offset strings go into column 2.
                    idx = 2;
                    var prefix = "AO{0}_";
                    ECatModule brilatiaModule = m_eCatSys.GetEcatModule(m_slaveId);
                    int localInputOffs = 0;
                    // The input offset starts after the local input structure and adds the input
                    // PDO size of every slave with a lower id. For example, with a 4-byte local
                    // structure and slaves 0 and 1 at 6 and 10 bytes, slave 2 starts at 20.
                    localInputOffs += Marshal.SizeOf(typeof(Brilatia5072HelperFunc.Brilatia5072LocalInput));
                    for(int i=0; i< m_slaveId; ++i)
                    {
                        localInputOffs += m_eCatSys.GetEcatModule(i).GetInputPdoSize();
                    }

                    // The output offset is built the same way from the local output structure and
                    // the output PDO sizes of the lower slaves.
                    int localOutputOffs = 0;
                    localOutputOffs += Marshal.SizeOf(typeof(Brilatia5072HelperFunc.Brilatia5072LocalOutput));
                    for (int i = 0; i < m_slaveId; ++i)
                    {
                        localOutputOffs += m_eCatSys.GetEcatModule(i).GetOutputPdoSize();
                    }

                    for (int i=0; i< (int)cntCh;++i)
                    {
                        foreach (KeyValuePair<int, int> f in m_fieldIndexMap)
                        {
                            // Default PDO variable name: channel 1's "Range" field becomes
                            // "AO1_Range".
                            string variableNameInPdoMap = string.Format(prefix, i) + m_fieldNameMap[f.Key];

                            // The output value is looked up in the output PDO as plain "AO{i}" and
                            // uses the output offset and title.
                            if (m_fieldNameMap[f.Key] == "Output")
                            {
                                variableNameInPdoMap = string.Format("AO{0}", i);
                                EcatOdEntry odEntry = brilatiaModule.GetEcatOutPdoOdEntry(variableNameInPdoMap);
                                if (odEntry!=null)
                                {
                                    string address = Brilatia5072HelperFunc.BuildEthernetIpAddressOffsetString(localOutputOffs, odEntry.BitOffs, odEntry.BitSize, Brilatia5072HelperFunc.EthernetIpOutputTitle);
                                    m_infoDataView.UpdateColumnTreeViewNode(i, idx, m_fieldIndexMap[f.Key], address);
                                }
                            }
                            else
                            {
                                // The readback also uses plain "AO{i}", but it is looked up in the
                                // input PDO with the input offset.
                                if (m_fieldNameMap[f.Key] == "ReadBack")
                                {
                                    variableNameInPdoMap = string.Format("AO{0}", i);
                                }
                                
                                EcatOdEntry odEntry = brilatiaModule.GetEcatInPdoOdEntry(variableNameInPdoMap);
                                // Fields with no matching PDO entry, such as Type, keep an empty
                                // address cell.
                                if (odEntry != null)
                                {
                                    string address = Brilatia5072HelperFunc.BuildEthernetIpAddressOffsetString(localInputOffs, odEntry.BitOffs, odEntry.BitSize, Brilatia5072HelperFunc.EthernetIpInputTitle);
                                    m_infoDataView.UpdateColumnTreeViewNode(i, idx, m_fieldIndexMap[f.Key], address);
                                }
                            }
                        }
                    }
                }

            }

            // Ends the batch update started before the tree nodes were created, then sizes the
            // columns and docks the view.
            m_infoDataView.DataListTreeView.EndUpdate();
            m_infoDataView.AdjustListViewColumns();
            m_infoDataView.SetDockingModeFill();
        }

        /// <summary>
        /// Writes one address column from the Modbus table of this slave. If several tables share
        /// the slave id, the last one wins. If none matches, the newly created table stays in place
        /// and the null check below decides whether anything is written.
        /// </summary>
        private void AddModbusAddressToColumnTree(List<SlaveModbusTable> modbusTableList, int dataColumnIdx, int channelCnt)
        {
            string prefix = "AO{0}_";
            // Use m_iSlaveID to find Modbus Table
            SlaveModbusTable thisSlaveModbusTable = new SlaveModbusTable();
            foreach (SlaveModbusTable ms in modbusTableList)
            {
                if (ms.SubDeviceId == m_slaveId)
                {
                    thisSlaveModbusTable = ms;
                }
            }

            if (thisSlaveModbusTable.ModbusInfoArray != null)
            {
                string variableName;
                for (int i = 0; i < channelCnt; ++i)
                {
                    foreach (KeyValuePair<int, int> f in m_fieldIndexMap)
                    {
                        // Every field, including Type, gets a lookup. For example, channel 0's
                        // Range becomes "AO0_Range".
                        variableName = string.Format(prefix, i) + m_fieldNameMap[f.Key];

                        // In the Modbus table the output is named "AO{i}_Raw" instead of
                        // "AO{i}_Output".
                        if (m_fieldNameMap[f.Key] == "Output")
                            variableName = string.Format("AO{0}_Raw", i);


                        string address = BrilatiaModbusTableGen.GetModbusAddress(ref thisSlaveModbusTable, variableName);
                        m_infoDataView.UpdateColumnTreeViewNode(i, dataColumnIdx, m_fieldIndexMap[f.Key], address);
                    }
                }
            }
        }

        /// <summary>
        /// Clears AOValueModified so that RefreshData may update the output panel again. The
        /// channel text box takes the tree's selected root index, while the settings reload uses
        /// idxSel. Any exception, for example from an index of -1 into the caches, is shown as an
        /// "Exception" message.
        /// </summary>
        private void BrilatiaModuleInfoData_LvChInfo_SelectedIndexChanged(int idxSel)
        {
            try
            {
                m_settingAoView.AOValueModified = false;
                int i_idexOfCh = m_infoDataView.SelectedRootNodeIndex;
                m_settingAoView.SetChannelTextBox(i_idexOfCh);

                SettingBrilatiaAO_ReflashSettings(m_brilatiaAoModule, m_settingAoView, idxSel);
            }
            catch (Exception ex)
            {
                ShowErrorMessage(true, "Exception", ex.Message);
            }
        }

        /// <summary>
        /// Forwards the message only when the event has a subscriber.
        /// </summary>
        private void ShowMesageByMessageBox(bool isError, string title, string szMsg)
        {
            if (this.ShowErrorMessage != null)
                ShowErrorMessage(isError, title, szMsg);
        }

        /// <summary>
        /// Appends to the status bar only when the event has a subscriber. The Refresh methods and
        /// SetConfigToDevice report read and write errors through this method.
        /// </summary>
        public void AppendStatusBarMesage(string szMsg)
        {
            if (this.AppendErrorMessage != null)
                AppendErrorMessage(szMsg);
        }

        #region Value setting controls event handling
        /// <summary>
        /// Fills the settings panel for one channel. The output value is read live from the module;
        /// range, slew rate, safety and below-4 mA settings come from the caches, so they match the
        /// last Refresh call rather than the device.
        /// </summary>
        private void SettingBrilatiaAO_ReflashSettings(BrilatiaAoModule brilatiaAoModule, ISettingBrilatiaAO settingAO, int channel)
        {
            float maxValue = 0f;
            float minValue = 0f;
            string unit = "";
            AoOutputData[] currentDatas;
            // The output panel shows the channel's output, as the poll does, and is updated only
            // when the output read succeeds. Range, slew rate and safety settings are still shown
            // from the cache.
            if (brilatiaAoModule.ReadOutputData(out currentDatas))
            {
                // The range limits are needed here because RefreshOutputPanel takes the maximum,
                // the minimum and the value together.
                brilatiaAoModule.GetRangeHighLow(channel, ref maxValue, ref minValue, ref unit);
                settingAO.RefreshOutputPanel(maxValue, minValue, (float)currentDatas[channel].scaledData, BrilatiaHelperFunc.GetValueFormatByRange(m_iRanges[channel]));
            }
            else
            {
                AppendStatusBarMesage("GetValues() filed!");
            }

            // Update Range
            string szRange = null;
            // Converts the cached range code to its name and then to its combo position. A name
            // that is missing from the enum gives -1.
            brilatiaAoModule.GetRangeName(m_iRanges[channel], ref szRange);
            string[] szRanges;
            int[] iRanges;
            brilatiaAoModule.GetRangeEnum(out szRanges, out iRanges);
            int index1 = Array.IndexOf(szRanges, szRange);
            settingAO.RefreshRange(index1);

            // Update Slew Rate
            brilatiaAoModule.GetSlewRateEnum(out szRanges, out iRanges);
            // Locates the cached slew rate in the enum values. A value that isn't listed gives -1.
            int index2 = Array.IndexOf(iRanges, m_iAOSlewRates[channel]);
            settingAO.RefreshSlewRate(m_bIsEnableSlewRate[channel], index2);

            settingAO.RefreshSafetyFcn(m_bIsEnableSafetyFcn[channel], m_fSafetyValue[channel].ToString(BrilatiaHelperFunc.GetValueFormatByRange(m_iRanges[channel])));
            // "F3" gives three decimals, so 3.5 is shown as "3.500".
            settingAO.RefreshOutputUnder4mASetting(m_bIsEnableOutUnder4mA[channel], m_fOutUnder4mAValue[channel].ToString("F3"));
        }

        /// <summary>
        /// Writes one output value. SetTimerEnable is raised with false on entry and with true on
        /// every exit path, including each early return and the exception path.
        /// </summary>
        private void settingAO_ApplySetOutputClick(int idxChannel, string strVal)
        {
            if (this.SetTimerEnable != null)
                SetTimerEnable(false);

            float newValue = 0f;
            float maxValue = 0f;
            float minValue = 0f;
            string unit = "";

            //Check the text box is not empty and valid value.
            if(strVal.Length==0)
            {
                ShowErrorMessage(true, "Error", "Illegal value!");
                if (this.SetTimerEnable != null)
                    SetTimerEnable(true);
                return;
            }
            try
            {
                //Convert data type.
                newValue = ClassBasicFcn.ConvertUSSingle(strVal);

                // A zero span between the range limits is treated as a failed range read, and
                // nothing is written.
                m_brilatiaAoModule.GetRangeHighLow(idxChannel, ref maxValue, ref minValue, ref unit);
                if (maxValue - minValue == 0f)
                {
                    ShowErrorMessage(true, "Error", "GetRangeHighLow() failed!");
                    if (this.SetTimerEnable != null)
                        SetTimerEnable(true);
                    return;
                }
                // The limits are inclusive. With limits 0 and 20, an entry of 20 is accepted and
                // 20.5 is rejected with the message "0 ~ 20".
                if (newValue > maxValue || newValue < minValue)
                {
                    ShowErrorMessage(true, "Error", "Illegal value! Please enter the value "
                        + minValue.ToString() + " ~ " + maxValue.ToString() + ".");
                    if (this.SetTimerEnable != null)
                        SetTimerEnable(true);
                    return;
                }

                BrilatiaErr err = BrilatiaErr.SUCCESS;
                // On success the panel shows the value just written without reading it back. On
                // failure the handler returns before RefreshData.
                err = m_brilatiaAoModule.SetCurrentValue(idxChannel, (double)newValue);
                if (err == BrilatiaErr.SUCCESS)
                {
                    m_settingAoView.RefreshOutputPanel(maxValue, minValue, newValue, BrilatiaHelperFunc.GetValueFormatByRange(m_iRanges[idxChannel]));
                }
                else
                {
                    string szErr = BrilatiaHelperFunc.BuildErrorMessage("Change current value", err);
                    ShowErrorMessage(true, "Error", szErr);
                    if (this.SetTimerEnable != null)
                        SetTimerEnable(true);
                    return;
                }
            }
            catch (Exception ex)
            {
                ShowErrorMessage(true, "Exception", ex.ToString());
                if (this.SetTimerEnable != null)
                    SetTimerEnable(true);
                return;
            }

            // Refresh Data view
            RefreshData();
            ShowErrorMessage(false, "Information", "Set output value done!");
            if (this.SetTimerEnable != null)
                SetTimerEnable(true);
        }

        /// <summary>
        /// Writes a range chosen in the combo box, either to every channel or only to the selected
        /// one. Without apply-all, nothing is written until a channel is selected.
        /// </summary>
        private void settingAO_ApplySetRangeClick(ref ComboBox i_cbxRange, bool i_bApplyAll)
        {
            if (this.SetTimerEnable != null)
                SetTimerEnable(false);
            bool bIsNeedToSetting = true;
            BrilatiaErr err = BrilatiaErr.SUCCESS;

            if (i_bApplyAll == false && m_infoDataView.SelectedRootNodeIndex == -1)
            {
                ShowErrorMessage(false, "Information", "Please select the target channel in the listview!");
                bIsNeedToSetting = false;
            }

            //Get input value to update range code.
            if (bIsNeedToSetting)
            {
                // The codes are written through a copy, so m_iRanges changes only when
                // RefreshRanges reads the device back after a successful write.
                int[] iRanges = new int[m_iRanges.Length];
                Array.Copy(m_iRanges, 0, iRanges, 0, m_iRanges.Length);
                string[] szRanges; int[] iAoRanges;
                m_brilatiaAoModule.GetRangeEnum(out szRanges, out iAoRanges);
                if (i_bApplyAll == true)
                {
                    for (var i = 0; i < iRanges.Length; ++i)
                    {
                        // The combo position indexes the enum codes. For example, SelectedIndex 2
                        // writes iAoRanges[2] to each channel in turn. The loop stops at the first
                        // failure, and the channels written before it keep the new range.
                        iRanges[i] = iAoRanges[i_cbxRange.SelectedIndex];
                        err = m_brilatiaAoModule.SetRange(i, iRanges[i]);
                        if (err != BrilatiaErr.SUCCESS) break;
                    }
                }
                else
                {
                    int iCh = m_infoDataView.SelectedRootNodeIndex;
                    iRanges[iCh] = iAoRanges[i_cbxRange.SelectedIndex];
                    err = m_brilatiaAoModule.SetRange(iCh, iRanges[iCh]);
                }

                if (err == BrilatiaErr.SUCCESS)
                {
                    ShowErrorMessage(false, "Information", "Set ranges done!");
                    // After a successful write, the range and safety caches and their columns are
                    // re-read, and then the panel for the selected channel is redrawn from the
                    // refreshed caches.
                    RefreshRanges();
                    RefreshSafetySetting();
                    int idxSel = m_infoDataView.SelectedRootNodeIndex;
                    SettingBrilatiaAO_ReflashSettings(this.m_brilatiaAoModule, this.m_settingAoView, idxSel);
                }
                else
                {
                    var szMsg = BrilatiaHelperFunc.BuildErrorMessage("Set ranges", err);
                    ShowErrorMessage(true, "Error", szMsg);
                }
            }
            if (this.SetTimerEnable != null)
                SetTimerEnable(true);
        }

        /// <summary>
        /// Converts, checks and writes one safety value. Both a zero range span and an out-of-range
        /// value return ERROR_OUT_OF_RANGE after showing their own message. A caller that also
        /// reports a non-success code therefore shows a second message.
        /// </summary>
        private BrilatiaErr SetAOSafetyValue(int idxChannel, string strVal)
        {
            float newValue = 0f;
            float maxValue = 0f;
            float minValue = 0f;
            string unit = "";

            uint ch = m_brilatiaAoModule.GetChannelCount();
            // ConvertUSSingle may throw on text it cannot parse. Both callers catch that.
            newValue = ClassBasicFcn.ConvertUSSingle(strVal);

            m_brilatiaAoModule.GetRangeHighLow(idxChannel, ref maxValue, ref minValue, ref unit);
            if (maxValue - minValue == 0f)
            {
                ShowErrorMessage(true, "Error", "GetRangeHighLow() failed!");
                return BrilatiaErr.ERROR_OUT_OF_RANGE;
            }
            if (newValue > maxValue || newValue < minValue)
            {
                ShowErrorMessage(true, "Error", "Illegal value! Please enter the value " + minValue.ToString() + " ~ "
                    + maxValue.ToString() + ".");
                return BrilatiaErr.ERROR_OUT_OF_RANGE;
            }

            BrilatiaErr err = BrilatiaErr.SUCCESS;
            // The single-precision input is widened to double for the module call.
            err = m_brilatiaAoModule.SetSafetyValueFloat(idxChannel, (double)newValue);

            if (err != BrilatiaErr.SUCCESS)
            {
                string szErr = BrilatiaHelperFunc.BuildErrorMessage("Set safety value", err);
                ShowErrorMessage(true, "Error", szErr);
            }

            return err;
        }

        /// <summary>
        /// Sets the safety value of the given channel, then re-reads all safety settings and
        /// redraws that channel's safety controls. The write result is not checked, so the panel
        /// shows whatever the device reports afterwards. Exceptions end the handler without any
        /// message.
        /// </summary>
        private void settingAO_ApplySetAsSafetyClick(int idxChannel, string strVal)
        {
            try
            {
                SetAOSafetyValue(idxChannel, strVal);
                RefreshSafetySetting();
                m_settingAoView.RefreshSafetyFcn(m_bIsEnableSafetyFcn[idxChannel], m_fSafetyValue[idxChannel].ToString(BrilatiaHelperFunc.GetValueFormatByRange(m_iRanges[idxChannel])));
            }
            catch
            {
                return;
            }
            return;
        }

        /// <summary>
        /// Writes the enable flag first and then the value, for every channel or only for the
        /// selected one. Processing stops at the first failure. The single-channel case takes its
        /// index from SelectedRootNodeIndex.
        /// </summary>
        private void settingAO_ApplySafeySettingClick(int idxChannel, bool enabled, string strVal, bool i_bApplyAll)
        {
            BrilatiaErr err = BrilatiaErr.SUCCESS;
            try
            {
                uint cnt = m_brilatiaAoModule.GetChannelCount();
                if (i_bApplyAll == true)
                {
                    for (var i = 0; i < cnt; ++i)
                    {
                        err = m_brilatiaAoModule.SetSafetyValueEnable(i, enabled);
                        if (err != BrilatiaErr.SUCCESS)
                            break;
                        err = SetAOSafetyValue(i, strVal);
                        if (err != BrilatiaErr.SUCCESS)
                            break;
                    }
                }
                else
                {
                    err = m_brilatiaAoModule.SetSafetyValueEnable(m_infoDataView.SelectedRootNodeIndex, enabled);
                    if (err == BrilatiaErr.SUCCESS)
                        err = SetAOSafetyValue(m_infoDataView.SelectedRootNodeIndex, strVal);
                }

                if (err != BrilatiaErr.SUCCESS)
                {
                    string szErr = BrilatiaHelperFunc.BuildErrorMessage("Set safety setting", err);
                    ShowErrorMessage(true, "Error", szErr);
                }
                // The safety columns are re-read even after a failed write, so they show the
                // device's state rather than the requested values.
                RefreshSafetySetting();
            }
            catch
            {
                return;
            }
            return;
        }

        /// <summary>
        /// Writes the below-4 mA value and then its enable flag, for every channel or only for the
        /// selected one. Convert.ToSingle parses with the current culture. Any exception, including
        /// a parse error, ends the handler without a message.
        /// </summary>
        private void settingAO_ApplyOutUnder4mASettingClick(int idxChannel, bool enabled, string strVal, bool i_bApplyAll)
        {
            BrilatiaErr err = BrilatiaErr.SUCCESS;
            try
            {
                uint cnt = m_brilatiaAoModule.GetChannelCount();
                float newValue = Convert.ToSingle(strVal);
                // Only an upper bound is checked here: 3.999 passes and 4 is rejected.
                if (newValue >= 4)
                {
                    ShowErrorMessage(true, "Error", "Illegal value! Please enter a value below " + 4);
                    return;
                }
                if (i_bApplyAll == true)
                {
                    for (var i = 0; i < cnt; ++i)
                    {
                        err = m_brilatiaAoModule.SetOutUnder4mAValue(i, newValue);
                        if (err != BrilatiaErr.SUCCESS)
                            break;
                        err = m_brilatiaAoModule.SetOutUnder4mAValueEnable(i, enabled);
                        if (err != BrilatiaErr.SUCCESS)
                            break;
                    }
                }
                else
                {
                    err = m_brilatiaAoModule.SetOutUnder4mAValue(m_infoDataView.SelectedRootNodeIndex, newValue);
                    if (err == BrilatiaErr.SUCCESS)
                        err = m_brilatiaAoModule.SetOutUnder4mAValueEnable(m_infoDataView.SelectedRootNodeIndex, enabled);
                }

                if (err != BrilatiaErr.SUCCESS)
                {
                    string szErr = BrilatiaHelperFunc.BuildErrorMessage("Set output current under 4mA setting", err);
                    ShowErrorMessage(true, "Error", szErr);
                }
                // Re-reads the below-4 mA settings after either outcome. The refresh does nothing
                // when the feature is unsupported.
                RefreshOutUnder4mASetting();
            }
            catch
            {
                return;
            }
            return;
        }

        /// <summary>
        /// Writes the slew rate enable flag and then the rate chosen in the combo box, with the
        /// timer event turned off for the duration. The combo position indexes the enum values in
        /// the same way as in the range handler.
        /// </summary>
        private void settingAO_ApplySlewRateClick(bool slewRateEnabled, ref ComboBox i_cbxSlewRate, bool i_bSlewRateApplyAll)
        {
            if (this.SetTimerEnable != null)
                SetTimerEnable(false);
            uint cnt = m_brilatiaAoModule.GetChannelCount();
            string[] szNames; int[] iValues;
            BrilatiaErr err = BrilatiaErr.SUCCESS;
            m_brilatiaAoModule.GetSlewRateEnum(out szNames, out iValues);
            if (i_bSlewRateApplyAll == true)
            {
                for (var i = 0; i < cnt; ++i)
                {
                    err = this.m_brilatiaAoModule.SetSlewRateEnable(i, slewRateEnabled);
                    if (err != BrilatiaErr.SUCCESS)
                        break;
                    err = this.m_brilatiaAoModule.SetSlewRate(i, iValues[i_cbxSlewRate.SelectedIndex]);
                    if (err != BrilatiaErr.SUCCESS)
                        break;
                }
            }
            else
            {
                err = this.m_brilatiaAoModule.SetSlewRateEnable(m_infoDataView.SelectedRootNodeIndex, slewRateEnabled);
                if (err == BrilatiaErr.SUCCESS)
                    err = this.m_brilatiaAoModule.SetSlewRate(m_infoDataView.SelectedRootNodeIndex, iValues[i_cbxSlewRate.SelectedIndex]);
            }
            if (err != BrilatiaErr.SUCCESS)
            {
                string szErr = BrilatiaHelperFunc.BuildErrorMessage("Set slew rate setting", err);
                ShowErrorMessage(true, "Error", szErr);
            }

            // The cache and the columns are re-read after either outcome.
            RefreshSlewRate();

            if (this.SetTimerEnable != null)
                SetTimerEnable(true);
        }

        #endregion

        #region Refresh Data
        /// <summary>
        /// Reads each channel's range code directly into m_iRanges. If a read fails partway, the
        /// channels before it already hold new codes, and the column is not redrawn. Exceptions are
        /// swallowed.
        /// </summary>
        private void RefreshRanges()
        {
            string[] szRangedName;
            uint cntChannel;
            BrilatiaErr err = BrilatiaErr.SUCCESS;
            try
            {
                cntChannel = m_brilatiaAoModule.GetChannelCount();
                for (var i = 0; i < cntChannel; ++i)
                {
                    err = m_brilatiaAoModule.GetRange(i, ref m_iRanges[i]);
                    if (err != BrilatiaErr.SUCCESS)
                        break;
                }

                if (err == BrilatiaErr.SUCCESS)
                {
                    // Without an info view, the cache is updated but nothing is displayed.
                    if (m_infoDataView == null)
                        return;
                    szRangedName = new string[cntChannel];
                    for (int i = 0; i < szRangedName.Length; ++i)
                    {
                        m_brilatiaAoModule.GetRangeName(m_iRanges[i], ref szRangedName[i]);
                    }
                    m_infoDataView.UpdateChannelInfoListView(m_fieldIndexMap[(int)FieldDefine.RANGE], szRangedName);
                }
                else
                {
                    var szMsg = BrilatiaHelperFunc.BuildErrorMessage("Get Value Range", err);
                    ShowErrorMessage(true, "Error", szMsg);
                }
            }
            catch
            {
                return;
            }

        }

        /// <summary>
        /// Reads the slew rate and its enable flag for each channel into the caches in place, then
        /// redraws both columns. Unlike the other Refresh methods, it does not catch exceptions.
        /// </summary>
        private void RefreshSlewRate()
        {
            string[] szSlewRateRange;
            uint cntChannel;
            BrilatiaErr err = BrilatiaErr.SUCCESS;

            cntChannel = m_brilatiaAoModule.GetChannelCount();
            int i;
            for (i = 0; i < cntChannel; ++i)
            {
                err = m_brilatiaAoModule.GetSlewRate(i, ref m_iAOSlewRates[i]);
                if (err != BrilatiaErr.SUCCESS)
                    break;

                err = m_brilatiaAoModule.GetSlewRateEnable(i, ref m_bIsEnableSlewRate[i]);
                if (err != BrilatiaErr.SUCCESS)
                    break;
            }
            if (err == BrilatiaErr.SUCCESS)
            {
                string[] szRates;
                int[] iRates;
                m_brilatiaAoModule.GetSlewRateEnum(out szRates, out iRates);

                szSlewRateRange = new string[cntChannel];
                string[] szSlewRateRangeEnable = new string[cntChannel];

                for (i = 0; i < cntChannel; i++)
                {
                    int idx = Array.IndexOf(iRates, m_iAOSlewRates[i]);
                    // A rate the enum doesn't list produces a message and is shown as the first
                    // enum name, so the column never indexes szRates with -1.
                    if (idx == -1)
                    {
                        ShowErrorMessage(false, "Error", "The value of GetSlewRate is incorrect");
                        idx = 0;
                    }

                    szSlewRateRange[i] = szRates[idx];
                    szSlewRateRangeEnable[i] = m_bIsEnableSlewRate[i].ToString();
                }

                m_infoDataView.UpdateChannelInfoListView(m_fieldIndexMap[(int)FieldDefine.GETSLEWRATE], szSlewRateRange);
                m_infoDataView.UpdateChannelInfoListView(m_fieldIndexMap[(int)FieldDefine.GETSLEWRATE_ENABLE], szSlewRateRangeEnable);
                return;
            }
            var szMsg = BrilatiaHelperFunc.BuildErrorMessage("Get Slew Rate Setting", err);
            ShowErrorMessage(true, "Error", szMsg);

        }

        /// <summary>
        /// Reads the enable flags and then the values into temporary arrays. Each cache array is
        /// replaced only after every channel was read successfully, so a failure leaves the
        /// previous array in place. Errors go to the status bar rather than a dialog.
        /// </summary>
        private void RefreshSafetySetting()
        {
            BrilatiaErr err = BrilatiaErr.SUCCESS;
            string szMsg = "";
            try
            {
                uint cntChannel = m_brilatiaAoModule.GetChannelCount();
                bool[] isEnableSafetyValue = new bool[cntChannel];
                for (var i = 0; i < cntChannel; ++i)
                {
                    err = m_brilatiaAoModule.GetSafetyValueEnable(i, ref isEnableSafetyValue[i]);
                    if (err != BrilatiaErr.SUCCESS) break;
                }
                if (err != BrilatiaErr.SUCCESS)
                {
                    szMsg = BrilatiaHelperFunc.BuildErrorMessage("Get Safety Enable Setting", err);
                    AppendStatusBarMesage(szMsg);
                    return;
                }
                else
                    m_bIsEnableSafetyFcn = isEnableSafetyValue;

                double[] fSafetyValues = new double[cntChannel];
                for (var i = 0; i < cntChannel; ++i)
                {
                    err = m_brilatiaAoModule.GetSaftyValueFloat(i, ref fSafetyValues[i]);
                    if (err != BrilatiaErr.SUCCESS) break;
                }
                if (err == BrilatiaErr.SUCCESS)
                {
                    m_fSafetyValue = fSafetyValues;
                    string[] strSafetyValues = new string[cntChannel];
                    string[] strEnableSafetyValue = new string[cntChannel];
                    double tmpfSafetyValues = 0;

                    for (var i = 0; i < cntChannel; ++i)
                    {
                        // The displayed value comes from a second read rather than from
                        // fSafetyValues. The format "0.000;-0.000" rounds to three decimals, so
                        // 1.23456 is shown as "1.235". A negative value that rounds to zero, such
                        // as -0.0004, uses the first section and is shown as "0.000".
                        m_brilatiaAoModule.GetSaftyValueFloat(i, ref tmpfSafetyValues);
                        strSafetyValues[i] = tmpfSafetyValues.ToString("0.000;-0.000");
                        strEnableSafetyValue[i] = m_bIsEnableSafetyFcn[i].ToString();
                    }
                    m_infoDataView.UpdateChannelInfoListView(m_fieldIndexMap[(int)FieldDefine.SAFETYVALUE_ENABLE], strEnableSafetyValue);
                    m_infoDataView.UpdateChannelInfoListView(m_fieldIndexMap[(int)FieldDefine.SAFETYVALUE], strSafetyValues);
                }
                else
                {
                    szMsg = BrilatiaHelperFunc.BuildErrorMessage("Get Safety Values", err);
                    AppendStatusBarMesage(szMsg);
                }
            }
            catch
            {
                return;
            }

        }

        /// <summary>
        /// Follows the same pattern as RefreshSafetySetting for the below-4 mA settings. It returns
        /// at once when the feature is unsupported, because the column keys it uses exist only in
        /// that case.
        /// </summary>
        private void RefreshOutUnder4mASetting()
        {
            BrilatiaErr err = BrilatiaErr.SUCCESS;
            string szMsg = "";
            if (m_isSupportOutUnder4mA == false)
                return;
            try
            {
                uint cntChannel = m_brilatiaAoModule.GetChannelCount();
                bool[] isEnable = new bool[cntChannel];
                for (var i = 0; i < cntChannel; ++i)
                {
                    err = m_brilatiaAoModule.GetOutUnder4mAValueEnable(i, ref isEnable[i]);
                    if (err != BrilatiaErr.SUCCESS) break;
                }
                if (err != BrilatiaErr.SUCCESS)
                {
                    szMsg = BrilatiaHelperFunc.BuildErrorMessage("Get Output Current Under 4mA Setting", err);
                    AppendStatusBarMesage(szMsg);
                    return;
                }
                else
                    m_bIsEnableOutUnder4mA = isEnable;

                float[] fValue = new float[cntChannel];
                for (var i = 0; i < cntChannel; ++i)
                {
                    err = m_brilatiaAoModule.GetOutUnder4mAValue(i, ref fValue[i]);
                    if (err != BrilatiaErr.SUCCESS) break;
                }
                if (err == BrilatiaErr.SUCCESS)
                {
                    m_fOutUnder4mAValue = fValue;
                    string[] strValue = new string[cntChannel];
                    string[] strEnableValue = new string[cntChannel];
                    for (var i = 0; i < cntChannel; ++i)
                    {
                        strValue[i] = m_fOutUnder4mAValue[i].ToString("F3");
                        strEnableValue[i] = m_bIsEnableOutUnder4mA[i].ToString();
                    }
                    m_infoDataView.UpdateChannelInfoListView(m_fieldIndexMap[(int)FieldDefine.OUT_VALUE_UNDER_4MA_ENABLE], strEnableValue);
                    m_infoDataView.UpdateChannelInfoListView(m_fieldIndexMap[(int)FieldDefine.OUT_VALUE_UNDER_4MA], strValue);
                }
                else
                {
                    szMsg = BrilatiaHelperFunc.BuildErrorMessage("Get Output Current Under 4mA", err);
                    AppendStatusBarMesage(szMsg);
                }
            }
            catch
            {
                return;
            }

        }
        #endregion

        #region Override function
        public event EventHandler_SetTimerEnable SetTimerEnable;
        public event EventHandler_AppendErrorMessage AppendErrorMessage;
        public event EventHandler_ShowErrorMessage ShowErrorMessage;
        /// <summary>
        /// When the tab is shown, all four caches are re-read first, so the panel refresh below
        /// uses current data. Without a selection, the first channel is selected. With a selection,
        /// the panel is reloaded for it directly.
        /// </summary>
        public void TabSelectedIndexChanged()
        {
            RefreshRanges();
            RefreshSlewRate();
            RefreshSafetySetting();
            RefreshOutUnder4mASetting();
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
        /// Called on each refresh and after an output write. It reads the input and output data,
        /// fills the scaled, readback, output and burnout columns, and returns false if either read
        /// fails or anything throws.
        /// </summary>
        public bool RefreshData()
        {
            string[] szVal, szValue, szBurnoutStatus, szOutputVal;
            string strUnit = "";
            uint cntChannel = 0;
            try
            {
                float maxValue = 0f;
                float minValue = 0f;
                cntChannel = m_brilatiaAoModule.GetChannelCount();
                // Get Values
                AoInputData[] currentDatas;
                if (!m_brilatiaAoModule.ReadInputData(out currentDatas))
                {
                    AppendStatusBarMesage("Read AO Data Error");
                    return false;
                }
                AoOutputData[] currentOutputDatas;
                if (!m_brilatiaAoModule.ReadOutputData(out currentOutputDatas))
                {
                    AppendStatusBarMesage("Read AO Output Data Error");
                    return false;
                }

                szOutputVal = new string[currentDatas.Length];
                szValue = new string[currentDatas.Length];
                szVal = new string[currentDatas.Length];
                szBurnoutStatus = new string[currentDatas.Length];

                for (var i = 0; i < szValue.Length; ++i)
                {
                    // Raw values are shown as four-digit uppercase hex, so 4095 becomes "0FFF".
                    szOutputVal[i] = currentOutputDatas[i].rawData.ToString("X04");
                    szValue[i] = currentDatas[i].rawData.ToString("X04");
                    // The scaled value's format depends on the channel's cached range code.
                    szVal[i] = currentDatas[i].scaledData.ToString(BrilatiaHelperFunc.GetValueFormatByRange(m_iRanges[i]));
                    szBurnoutStatus[i] = currentDatas[i].burnoutStatus.ToString();
                }
                // UI panel
                if (m_settingAoView.AOValueModified == false)
                {
                    m_brilatiaAoModule.GetRangeHighLow(m_settingAoView.GetCurrentChannel(), ref maxValue, ref minValue, ref strUnit);
                    m_settingAoView.RefreshOutputPanel(maxValue, minValue, (float)currentOutputDatas[m_settingAoView.GetCurrentChannel()].scaledData, BrilatiaHelperFunc.GetValueFormatByRange(m_iRanges[m_settingAoView.GetCurrentChannel()]));
                }

                m_infoDataView.DataListTreeView.BeginUpdate();
                int idx = 1;
                for (int i = 0; i < cntChannel; ++i)
                {
                    // The scaled value goes through the main-data update, and the other three
                    // fields go through the normal node update.
                    m_infoDataView.UpdateColumnTreeViewNodeMainData(i, idx, m_fieldIndexMap[(int)FieldDefine.SCALE_VALUE], szVal[i]);
                    m_infoDataView.UpdateColumnTreeViewNode(i, idx, m_fieldIndexMap[(int)FieldDefine.RAW_VALUE], szValue[i]);
                    m_infoDataView.UpdateColumnTreeViewNode(i, idx, m_fieldIndexMap[(int)FieldDefine.OUTPUT_VALUE], szOutputVal[i]);
                    m_infoDataView.UpdateColumnTreeViewNode(i, idx, m_fieldIndexMap[(int)FieldDefine.BURNOUT], szBurnoutStatus[i]);
                }
                m_infoDataView.DataListTreeView.EndUpdate();

                return true;
            }
            catch
            {
                return false;
            }
        }
        #endregion

        #region  MWModuleIOConfig Interface
        /// <summary>
        /// Re-reads all caches and copies them into a new AO section of the configuration, one
        /// entry per channel. It returns true even when a Refresh call failed. In that case the
        /// entries hold the cache values left from earlier reads.
        /// </summary>
        public bool GetConfigFromDevice(ref ModuleIOConfig moduleIOConfig)
        {
            moduleIOConfig.IsAoModule = true;
            moduleIOConfig.Ao = new AO();
            moduleIOConfig.Ao.AoTotal = (int)m_brilatiaAoModule.GetChannelCount();

            RefreshRanges();
            RefreshSlewRate();
            RefreshSafetySetting();
            RefreshOutUnder4mASetting();

            moduleIOConfig.Ao.ChannelStatus = new AoChannelStatus[moduleIOConfig.Ao.AoTotal];
            int channel = 0;
            for (channel = 0; channel < moduleIOConfig.Ao.AoTotal; channel++)
            {
                moduleIOConfig.Ao.ChannelStatus[channel] = new AoChannelStatus();
                moduleIOConfig.Ao.ChannelStatus[channel].ChannelNum = channel;
                moduleIOConfig.Ao.ChannelStatus[channel].SlewRate = m_iAOSlewRates[channel];
                moduleIOConfig.Ao.ChannelStatus[channel].EnableSlewRate = m_bIsEnableSlewRate[channel];
                moduleIOConfig.Ao.ChannelStatus[channel].SafetyValue = m_fSafetyValue[channel];
                moduleIOConfig.Ao.ChannelStatus[channel].EnableSafetyValue = m_bIsEnableSafetyFcn[channel];
                moduleIOConfig.Ao.ChannelStatus[channel].RangeCode = m_iRanges[channel];
                moduleIOConfig.Ao.ChannelStatus[channel].OutputCurrentUnder4mA = m_fOutUnder4mAValue[channel];
                moduleIOConfig.Ao.ChannelStatus[channel].EnableOutputCurrentUnder4mA = m_bIsEnableOutUnder4mA[channel];
            }
            return true;
        }

        /// <summary>
        /// Writes a saved configuration in stages: ranges, slew rates, slew enable flags, safety
        /// values, safety enable flags, and, when supported, the below-4 mA values and their enable
        /// flags. Each stage runs only if every earlier write succeeded. The result is true when
        /// the last write made succeeded. The caches are not updated here.
        /// </summary>
        public bool SetConfigToDevice(ref ModuleIOConfig moduleIOConfig)
        {
            int[] iRanges = new int[moduleIOConfig.Ao.AoTotal];
            int[] iSlewRanges = new int[moduleIOConfig.Ao.AoTotal];
            bool[] isEnableSlewRange = new bool[moduleIOConfig.Ao.AoTotal];
            double[] fSafetyVal = new double[moduleIOConfig.Ao.AoTotal];
            bool[] isEnableSafetyFcn = new bool[moduleIOConfig.Ao.AoTotal];
            bool[] isEnableOutUnder4mA = new bool[moduleIOConfig.Ao.AoTotal];
            float[] isOutUnder4mAValue = new float[moduleIOConfig.Ao.AoTotal];
            bool bIsSuccess = true;
            BrilatiaErr brilatiaErr = BrilatiaErr.SUCCESS;
            string strTemp = "";

            if (bIsSuccess)
            {
                int channel = 0;
                // Unpacks the per-channel entries into parallel arrays sized by AoTotal, which the
                // write stages below then use.
                for (channel = 0; channel < moduleIOConfig.Ao.AoTotal; channel++)
                {
                    iRanges[channel] = moduleIOConfig.Ao.ChannelStatus[channel].RangeCode;
                    iSlewRanges[channel] = moduleIOConfig.Ao.ChannelStatus[channel].SlewRate;
                    isEnableSlewRange[channel] = moduleIOConfig.Ao.ChannelStatus[channel].EnableSlewRate;
                    fSafetyVal[channel] = moduleIOConfig.Ao.ChannelStatus[channel].SafetyValue;
                    isEnableSafetyFcn[channel] = moduleIOConfig.Ao.ChannelStatus[channel].EnableSafetyValue;
                    isEnableOutUnder4mA[channel] = moduleIOConfig.Ao.ChannelStatus[channel].EnableOutputCurrentUnder4mA;
                    isOutUnder4mAValue[channel] = moduleIOConfig.Ao.ChannelStatus[channel].OutputCurrentUnder4mA;
                }

                for (channel = 0; channel < moduleIOConfig.Ao.AoTotal; channel++)
                {
                    // Ranges are written first, before the slew rate and safety stages.
                    brilatiaErr = m_brilatiaAoModule.SetRange(channel, iRanges[channel]);
                    if (brilatiaErr != BrilatiaErr.SUCCESS)
                        break;
                }

                if (brilatiaErr != BrilatiaErr.SUCCESS)
                {
                    strTemp = BrilatiaHelperFunc.BuildErrorMessage("Set ranges", brilatiaErr);
                    AppendStatusBarMesage(strTemp);
                }
            }

            if (brilatiaErr == BrilatiaErr.SUCCESS)
            {
                int channel = 0;
                for (channel = 0; channel < moduleIOConfig.Ao.AoTotal; channel++)
                {
                    brilatiaErr = m_brilatiaAoModule.SetSlewRate(channel, iSlewRanges[channel]);
                    if (brilatiaErr != BrilatiaErr.SUCCESS)
                        break;
                }
                if (brilatiaErr != BrilatiaErr.SUCCESS)
                {
                    strTemp = BrilatiaHelperFunc.BuildErrorMessage("Set AO Slew Rate", brilatiaErr);
                    AppendStatusBarMesage(strTemp);
                }
            }

            if (brilatiaErr == BrilatiaErr.SUCCESS)
            {
                int channel = 0;
                for (channel = 0; channel < moduleIOConfig.Ao.AoTotal; channel++)
                {
                    brilatiaErr = m_brilatiaAoModule.SetSlewRateEnable(channel, isEnableSlewRange[channel]);
                    if (brilatiaErr != BrilatiaErr.SUCCESS)
                        break;
                }
                if (brilatiaErr != BrilatiaErr.SUCCESS)
                {
                    strTemp = BrilatiaHelperFunc.BuildErrorMessage("Enable AO Slew Rate", brilatiaErr);
                    AppendStatusBarMesage(strTemp);
                }
            }

            if (brilatiaErr == BrilatiaErr.SUCCESS)
            {
                int channel = 0;
                for (channel = 0; channel < moduleIOConfig.Ao.AoTotal; channel++)
                {
                    brilatiaErr = m_brilatiaAoModule.SetSafetyValueFloat(channel, fSafetyVal[channel]);
                    if (brilatiaErr != BrilatiaErr.SUCCESS)
                        break;
                }
                if (bIsSuccess == false)
                {
                    strTemp = BrilatiaHelperFunc.BuildErrorMessage("Set AO Safety Value", brilatiaErr);
                    AppendStatusBarMesage(strTemp);
                }
            }

            if (brilatiaErr == BrilatiaErr.SUCCESS)
            {
                int channel = 0;
                for (channel = 0; channel < moduleIOConfig.Ao.AoTotal; channel++)
                {
                    brilatiaErr = m_brilatiaAoModule.SetSafetyValueEnable(channel, isEnableSafetyFcn[channel]);
                    if (brilatiaErr != BrilatiaErr.SUCCESS)
                        break;
                }
                if (bIsSuccess == false)
                {
                    strTemp = BrilatiaHelperFunc.BuildErrorMessage("Enable AO Safety Value", brilatiaErr);
                    AppendStatusBarMesage(strTemp);
                }
            }

            // Below-4 mA values are written only when the feature was detected, and before their
            // enable flags.
            if (brilatiaErr == BrilatiaErr.SUCCESS && m_isSupportOutUnder4mA)
            {
                int channel = 0;
                for (channel = 0; channel < moduleIOConfig.Ao.AoTotal; channel++)
                {
                    // These writes run only when the module supports the below-4 mA feature.
                    brilatiaErr = m_brilatiaAoModule.SetOutUnder4mAValue(channel, isOutUnder4mAValue[channel]);
                    if (brilatiaErr != BrilatiaErr.SUCCESS)
                        break;
                }
                if (bIsSuccess == false)
                {
                    strTemp = BrilatiaHelperFunc.BuildErrorMessage("Set Output Current Under 4mA", brilatiaErr);
                    AppendStatusBarMesage(strTemp);
                }
            }

            if (brilatiaErr == BrilatiaErr.SUCCESS && m_isSupportOutUnder4mA)
            {
                int channel = 0;
                for (channel = 0; channel < moduleIOConfig.Ao.AoTotal; channel++)
                {
                    brilatiaErr = m_brilatiaAoModule.SetOutUnder4mAValueEnable(channel, isEnableOutUnder4mA[channel]);
                    if (brilatiaErr != BrilatiaErr.SUCCESS)
                        break;
                }
                if (bIsSuccess == false)
                {
                    strTemp = BrilatiaHelperFunc.BuildErrorMessage("Enable Output Current Under 4mA", brilatiaErr);
                    AppendStatusBarMesage(strTemp);
                }
            }

            return (brilatiaErr == BrilatiaErr.SUCCESS);
        }

        /// <summary>
        /// Tells the host that this page supports loading and saving its configuration.
        /// </summary>
        public bool IsSupportLoadSaveConfig()
        {
            return true;
        }
        #endregion
        
    }
}
