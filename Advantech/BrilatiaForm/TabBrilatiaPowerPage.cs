/*
 * Builds and refreshes a data tree for a power module's current, two voltages and its
 * digital-input channels. The constructor picks the module interface from the slave id, then
 * InitialPage creates root nodes in a fixed order (Current, Voltage1, Voltage2, then one DI root
 * per channel). Each field row is labelled with a Modbus 4x address on BRILATIA_35070 and, on
 * other products in the fixed mapping mode, with an EtherNet/IP input offset. The per-field
 * row-index maps built during this setup are the shared state that RefreshData and its Update
 * methods later use to place live values. WaitFormFunc separately shows a wait form on its own
 * thread and closes it from another.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Advantech.ValvaVia;
using System.Threading;
using Advantech.IOUserCtl;

namespace Advantech.BrilatiaForm
{
    internal class TabBrilatiaPowerPage : TabBrilatiaPageBase
    {
        private ECatSys m_eCatSys = null;
        /// <summary>
        /// Holds the lead coupler for local IO or the power module for any other slave. RefreshData
        /// casts it back to the concrete type picked by the same slave-id test, so that test and
        /// the constructor's branch must stay in step.
        /// </summary>
        private IBrilatiaModule m_pwrInterface = null;

        public new event EventHandler_SetTimerEnable SetTimerEnable
        {
            add
            {
            }
            remove
            {
            }
        }
        public event EventHandler_AppendErrorMessage AppendErrorMessage;
        public event EventHandler_ShowErrorMessage ShowErrorMessage;

        private readonly List<string[]> DataAreaSpecialChannels = new List<string[]>
        {
            new string[] {"Current", "Voltage_1", "Voltage_2"},             //DATA_AREA_DEFAULT.
            new string[] {"Over_Current", "Over_Volrage_1", "Over_Volrage_2"},    //DATA_AREA_SPECIAL.
            new string[] {null, "Under_Volrage_1", "Under_Volrage_2"},              //DATA_AREA_SPECIAL
        };


        private int m_slaveId = 0; 
        private BrilatiaGeneralModule m_brilatiaGeneralModule = null;

        /// <summary>
        /// Map each field enum value to its row under that field's root node. They are filled once
        /// during InitialPage and read on every refresh. Add throws on a repeated key because the
        /// maps are never cleared, so the Initial*Field methods can run only once per page.
        /// </summary>
        private Dictionary<int, int> m_currentFieldIndexMap = new Dictionary<int, int>();
        private Dictionary<int, int> m_voltage1FieldIndexMap = new Dictionary<int, int>();
        private Dictionary<int, int> m_voltage2FieldIndexMap = new Dictionary<int, int>();
        private Dictionary<int, int> m_diFieldIndexMap = new Dictionary<int, int>();

        /// <summary>
        /// These names are row labels and also the keys for Modbus table and PDO entry lookups, so
        /// renaming one changes which address or offset is found for that row.
        /// </summary>
        private readonly Dictionary<int, string> m_currentFieldNameMap = 
            new Dictionary<int,string>(){ { 
                           (int)CurrentField.Type, "Type"},
                          { (int)CurrentField.Current, "Current"},
                          {(int)CurrentField.OverCurrent, "Over_Current"},
                          
            };

        private readonly Dictionary<int, string> m_voltage1FieldNameMap =
            new Dictionary<int, string>(){ { 
                           (int)Voltage1Field.Type, "Type"},
                          { (int)Voltage1Field.Voltage1, "Voltage_1"},
                          {(int)Voltage1Field.OverVoltage1, "Over_Voltage_1"},
                          {(int)Voltage1Field.UnderVoltage1, "Under_Voltage_1"}
            };

        private readonly Dictionary<int, string> m_voltage2FieldNameMap =
            new Dictionary<int, string>(){ { 
                           (int)Voltage2Field.Type, "Type"},
                          { (int)Voltage2Field.Voltage2, "Voltage_2"},
                          {(int)Voltage2Field.OverVoltage2, "Over_Voltage_2"},
                          {(int)Voltage2Field.UnderVoltage2, "Under_Voltage_2"}
            };

        private readonly Dictionary<int, string> m_diFieldNameMap =
		new Dictionary<int, string>(){ { 
                           (int)DiField.Type, "Type"},
                          { (int)DiField.DiStatus, "Status"}
            };

        enum CurrentField
        {
            Type = 0,
            Current = 1,
            OverCurrent = 2,
        }

        enum Voltage1Field
        {
            Type = 0,
            Voltage1 = 1,
            OverVoltage1 = 2,
            UnderVoltage1 = 3,
        }

        enum Voltage2Field
        {
            Type = 0,
            Voltage2 = 1,
            OverVoltage2 = 2,
            UnderVoltage2 = 3,
        }

        enum DiField
        {
            Type = 0,
            DiStatus = 1,
        }

        readonly string[] DataAreaColumnNames = new string[] {
	        "Type",
	        "Value"
	        };

        private IBrilatiaModuleInfoData m_infoDataView = null;
        private ISettingBrilatiaPower m_settingPwrView = null;

        /// <summary>
        /// The module lookup must finish and both views must be stored before InitialPage runs,
        /// since the page build reads all of them.
        /// </summary>
        public TabBrilatiaPowerPage(ref ECatSys ecatSys, int slaveId, IBrilatiaModuleInfoData infoDataView, ISettingBrilatiaPower settingPwrView)
        {
            m_eCatSys = ecatSys;
            m_slaveId = slaveId;

            // Local IO is served by the lead coupler. Any other slave id is looked up as a
            // power-function module, and its general module is fetched as well.
            if (slaveId == ECatSys.SLAVEID_LOCALIO)
            {
                BrilatiaCouplerModule couplerModule = null;
                m_eCatSys.GetLeadCouplerModule(out couplerModule);
                m_pwrInterface = couplerModule;
  
            }
            else
            {
                BrilatiaPowerModule brilatiaPowerModule = (BrilatiaPowerModule)m_eCatSys.GetModule(slaveId, FunctionBitMap.CATAPLT_PWR);
                m_pwrInterface = brilatiaPowerModule;
                m_eCatSys.GetGeneralModule(slaveId, out m_brilatiaGeneralModule);
            }

            m_infoDataView = infoDataView;
            m_settingPwrView = settingPwrView;
            InitialPage(ref m_pwrInterface);   //Initialization Main Panel UI.

        }

        /// <summary>
        /// Mapping mode 0 is treated as fixed. Only in that mode do BRILATIA-5072 fields get
        /// EtherNet/IP offsets. The field keeps 0 unless the device reports another mode.
        /// </summary>
        private const int brilatia5072ModeFixed = 0;
        /// <summary>
        /// The Initial*Field methods branch on this value, so InitialPage reads it from the device
        /// before it builds any field.
        /// </summary>
        private int m_brilatia5072CurrentMappingMode = 0;
 

        /// <summary>
        /// These indexes match the order in which InitialPage creates root nodes. Current is root 0
        /// and the voltages are roots 1 and 2. DI channel n sits at root 3 + n, so DI0 is root 3
        /// and DI1 is root 4.
        /// </summary>
        const int CurrentRootIndex = 0;
        const int Voltage1RootIndex = 1;
        const int Voltage2RootIndex = 2;
        const int DiRootIndex = 3;
        /// <summary>
        /// Live readings are shown with three decimals, for example 12.3456 becomes "12.346" and 5
        /// becomes "5.000".
        /// </summary>
        const string digitalFormat = "0.000";

        private const string PowerModulePageText = "Power";

        /// <summary>
        /// Creates the Current root with one row per name-map entry, puts the page label on the
        /// Type row, and then fills the address column by the product rule.
        /// </summary>
        private void InitialCurrentField(ref SlaveModbusTable slaveModbusTable)
        {
            // Rows are numbered in the order the name map enumerates, starting at 0. With Type
            // enumerated first, Type gets row 0, Current row 1 and OverCurrent row 2.
            int idxFlag = 0;
            ArrayList fieldListArray = new ArrayList();
            foreach (KeyValuePair<int, string> fieldPair in m_currentFieldNameMap)
            {
                m_currentFieldIndexMap.Add(fieldPair.Key, idxFlag++);
                fieldListArray.Add(fieldPair.Value);
            }

            string[] currentFieldArray = (string[])fieldListArray.ToArray(typeof(string));
            m_infoDataView.InitColumnTreeViewNode("Current", currentFieldArray);
            // The NormalChannel column of the Type row gets the fixed "Power" label. The live
            // update methods write that same column only on other rows.
            int NormalChannelColumnIndex = (int)InformationDataPage.DataAreaListColumns.NormalChannel;
            m_infoDataView.UpdateColumnTreeViewNode(CurrentRootIndex, NormalChannelColumnIndex, m_currentFieldIndexMap[(int)CurrentField.Type], PowerModulePageText.ToString());
            // From here the same variable holds the ModbusTable4x column index, so both address
            // and offset strings land in that column.
            NormalChannelColumnIndex = (int)InformationDataPage.DataAreaListColumns.ModbusTable4x;
            // BRILATIA-35070 shows Modbus 4x addresses. Any other product gets EtherNet/IP input
            // offsets, and only in the fixed mapping mode.
            if ((int)m_eCatSys.m_adamType == (int)CATALOG_PRODUCT_ID.BRILATIA_35070)
            {
                // If InitialPage found no matching table, its fallback table is used. When that
                // table has a null ModbusInfoArray, the address cells stay empty.
                if (slaveModbusTable.ModbusInfoArray != null)
                {
                    foreach (KeyValuePair<int, int> fieldPair in m_currentFieldIndexMap)
                    {
                        string modbusFieldValue = BrilatiaModbusTableGen.GetModbusAddress(ref slaveModbusTable, m_currentFieldNameMap[fieldPair.Key]);
                        m_infoDataView.UpdateColumnTreeViewNode(CurrentRootIndex, NormalChannelColumnIndex, m_currentFieldIndexMap[fieldPair.Key], modbusFieldValue);
                    }
                }
            }
            else if (m_brilatia5072CurrentMappingMode == brilatia5072ModeFixed)
            {
                InitFieldForBrilatia5072Module(m_currentFieldIndexMap, m_currentFieldNameMap,
                CurrentRootIndex, NormalChannelColumnIndex);
            }
        }

        /// <summary>
        /// Writes an EtherNet/IP input offset string into dataColumnIdx for every field that has a
        /// matching PDO entry. The base offset is 0 for local IO. For other slaves it is the size
        /// of the local input struct plus the input PDO size of every module with a lower slave id.
        /// Each entry's own bit offset and bit size are then passed to the string builder.
        /// </summary>
        private void InitFieldForBrilatia5072Module(Dictionary<int, int> fieldIndexMap,
             Dictionary<int, string> fieldNameMap,
             int rootNodeIdx,
             int dataColumnIdx)
        {
            ECatModule ecatModule = m_eCatSys.GetEcatModule(m_slaveId);
            // Stays 0 for local IO, because the local PDO list already describes the first input
            // block.
            int totalInputOffset = 0;
            List<EcatOdEntry> brilatia5072EcatOdEntryList = null;
            try
            {
                string modbusTablePdoKey = null;
                if (m_slaveId == ECatSys.SLAVEID_LOCALIO)
                {
                    Brilatia5072HelperFunc.GenerateBrilatia5072LocalIOPdoList(BrilatiaHelperFunc.DataSourceType.DataFromLiveInfo, out brilatia5072EcatOdEntryList);
                }
                else
                {
                    // Worked example with assumed sizes: if the local input struct is 4 and slaves
                    // 0 and 1 report input PDO sizes 6 and 10, then slave 2 gets a base of 4 + 6 +
                    // 10 = 20.
                    int offsetSize = System.Runtime.InteropServices.Marshal.SizeOf(typeof(Brilatia5072HelperFunc.Brilatia5072LocalInput));
                    totalInputOffset += offsetSize;
                    for (int jj = 0; jj < m_slaveId; ++jj)
                    {
                        totalInputOffset += m_eCatSys.GetEcatModule(jj).GetInputPdoSize();
                    }
                }

                // The row label also serves as the PDO entry name. A field with no matching entry,
                // such as Type here, keeps an empty cell.
                foreach (KeyValuePair<int, int> fieldPair in fieldIndexMap)
                {
                    modbusTablePdoKey = fieldNameMap[fieldPair.Key];
                    EcatOdEntry ecatOdEntry = null;
                    if (m_slaveId == ECatSys.SLAVEID_LOCALIO)
                    {
                        ecatOdEntry = GetBrilatia5072LocalIoEcatOdEntry(brilatia5072EcatOdEntryList, modbusTablePdoKey);
                    }
                    else
                    {
                        ecatOdEntry = ecatModule.GetEcatInPdoOdEntry(modbusTablePdoKey);
                    }
                    if (ecatOdEntry != null)
                    {
                        string ethernetIpOffsetValue = Brilatia5072HelperFunc.BuildEthernetIpAddressOffsetString(totalInputOffset,
                            ecatOdEntry.BitOffs, ecatOdEntry.BitSize,
                            Brilatia5072HelperFunc.EthernetIpInputTitle);
                        m_infoDataView.UpdateColumnTreeViewNode(rootNodeIdx, dataColumnIdx, fieldIndexMap[fieldPair.Key], ethernetIpOffsetValue);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure during lookup or formatting is shown through ShowErrorMessage and
                // not rethrown. Fields after the failing one stay without an offset.
                ShowMesageByMessageBox(true, "Error", ex.Message);
            }
        }

        /// <summary>
        /// Does a linear search with exact, case-sensitive name equality and returns the first
        /// match. It returns null when the list is null or has no entry of that name.
        /// </summary>
        private EcatOdEntry GetBrilatia5072LocalIoEcatOdEntry(List<EcatOdEntry> brilatia5072EcatOdEntryList, string pdoKeyName)
        {
            if (brilatia5072EcatOdEntryList == null)
            {
                return null;
            }
            foreach (EcatOdEntry pdoEntry in brilatia5072EcatOdEntryList)
            {
                if (pdoEntry.Name == pdoKeyName)
                {
                    return pdoEntry;
                }
            }
            return null;
        }

        /// <summary>
        /// Follows the same steps as InitialCurrentField for the Voltage1 root, which has four rows
        /// because it includes UnderVoltage1.
        /// </summary>
        private void InitialVoltage1Field(ref SlaveModbusTable slaveModbusTable)
        {
            int idxFlag = 0;
            ArrayList fieldListArray = new ArrayList();
            foreach (KeyValuePair<int, string> fieldPair in m_voltage1FieldNameMap)
            {
                m_voltage1FieldIndexMap.Add(fieldPair.Key, idxFlag++);
                fieldListArray.Add(fieldPair.Value);
            }

            string[] voltage1FieldArray = (string[])fieldListArray.ToArray(typeof(string));
            m_infoDataView.InitColumnTreeViewNode("Voltage1", voltage1FieldArray);
            int NormalChannelColumnIndex = (int)InformationDataPage.DataAreaListColumns.NormalChannel;
            m_infoDataView.UpdateColumnTreeViewNode(Voltage1RootIndex, NormalChannelColumnIndex, m_voltage1FieldIndexMap[(int)Voltage1Field.Type], PowerModulePageText.ToString());
            NormalChannelColumnIndex = (int)InformationDataPage.DataAreaListColumns.ModbusTable4x;
            if ((int)m_eCatSys.m_adamType == (int)CATALOG_PRODUCT_ID.BRILATIA_35070)
            {
                if (slaveModbusTable.ModbusInfoArray != null)
                {
                    foreach (KeyValuePair<int, int> fieldPair in m_voltage1FieldIndexMap)
                    {
                        string modbusFieldValue = BrilatiaModbusTableGen.GetModbusAddress(ref slaveModbusTable, m_voltage1FieldNameMap[fieldPair.Key]);
                        m_infoDataView.UpdateColumnTreeViewNode(Voltage1RootIndex, NormalChannelColumnIndex, m_voltage1FieldIndexMap[fieldPair.Key], modbusFieldValue);
                    }
                }
            }
            else if (m_brilatia5072CurrentMappingMode == brilatia5072ModeFixed)
            {
                InitFieldForBrilatia5072Module(m_voltage1FieldIndexMap,
                    m_voltage1FieldNameMap,
                    Voltage1RootIndex,
                    NormalChannelColumnIndex);
            }
        }

        /// <summary>
        /// Follows the same steps as InitialVoltage1Field for the Voltage2 root at index 2.
        /// </summary>
        private void InitialVoltage2Field(ref SlaveModbusTable slaveModbusTable)
        {
            int idxFlag = 0;
            ArrayList fieldListArray = new ArrayList();
            foreach (KeyValuePair<int, string> fieldPair in m_voltage2FieldNameMap)
            {
                m_voltage2FieldIndexMap.Add(fieldPair.Key, idxFlag++);
                fieldListArray.Add(fieldPair.Value);
            }

            string[] voltage2FieldArray = (string[])fieldListArray.ToArray(typeof(string));
            m_infoDataView.InitColumnTreeViewNode("Voltage2", voltage2FieldArray);
            int NormalChannelColumnIndex = (int)InformationDataPage.DataAreaListColumns.NormalChannel;
            m_infoDataView.UpdateColumnTreeViewNode(Voltage2RootIndex, NormalChannelColumnIndex, m_voltage2FieldIndexMap[(int)Voltage2Field.Type], PowerModulePageText.ToString());
            NormalChannelColumnIndex = (int)InformationDataPage.DataAreaListColumns.ModbusTable4x;
            if ((int)m_eCatSys.m_adamType == (int)CATALOG_PRODUCT_ID.BRILATIA_35070)
            {
                if (slaveModbusTable.ModbusInfoArray != null)
                {
                    foreach (KeyValuePair<int, int> fieldPair in m_voltage2FieldIndexMap)
                    {
                        string modbusFieldValue = BrilatiaModbusTableGen.GetModbusAddress(ref slaveModbusTable, m_voltage2FieldNameMap[fieldPair.Key]);
                        m_infoDataView.UpdateColumnTreeViewNode(Voltage2RootIndex, NormalChannelColumnIndex, m_voltage2FieldIndexMap[fieldPair.Key], modbusFieldValue);
                    }
                }
            }
            else if (m_brilatia5072CurrentMappingMode == brilatia5072ModeFixed)
            {
                InitFieldForBrilatia5072Module(m_voltage2FieldIndexMap,
                    m_voltage2FieldNameMap,
                    Voltage2RootIndex,
                    NormalChannelColumnIndex);
            }
        }
        /// <summary>
        /// Creates one root per DI channel, each with a Type row and a Status row. When
        /// channelCount is 0, no DI roots are made and the later DI updates have nowhere to write.
        /// </summary>
        private void InitialDiField(uint channelCount, ref SlaveModbusTable slaveModbusTable)
        {
            int idxFlag = 0;
            ArrayList fieldListArray = new ArrayList();
            foreach (KeyValuePair<int, string> fieldPair in m_diFieldNameMap)
            {
                m_diFieldIndexMap.Add(fieldPair.Key, idxFlag++);
                fieldListArray.Add(fieldPair.Value);
            }

            string[] diFieldArray = (string[])fieldListArray.ToArray(typeof(string));
            // The channel tag "DI" + index is both the root caption and the name used for Modbus
            // and PDO lookups. For example, channel 2 is "DI2" at root 5.
            for (uint idx = 0; idx < channelCount; ++idx)
            {
                // DI root index: 3+
                string diTag = $"DI{idx}";
                m_infoDataView.InitColumnTreeViewNode(diTag,diFieldArray);
                int NormalChannelColumnIndex = (int)InformationDataPage.DataAreaListColumns.NormalChannel;
                // The Type cell shows the name of the DI function flag rather than the page label
                // used by the other roots.
                string diTypeValue = FunctionBitMap.CATAPLT_DIO_DI.ToString();
                m_infoDataView.UpdateColumnTreeViewNode(DiRootIndex + (int)idx, NormalChannelColumnIndex, m_diFieldIndexMap[(int)DiField.Type], diTypeValue); 
                NormalChannelColumnIndex = (int)InformationDataPage.DataAreaListColumns.ModbusTable4x;
                if ((int)m_eCatSys.m_adamType == (int)CATALOG_PRODUCT_ID.BRILATIA_35070)
                {
                    if (slaveModbusTable.ModbusInfoArray != null)
                    {
                        // The address goes on the Status row, because that is where UpdateDiData
                        // writes the live state.
                        string fieldModbusAddr = BrilatiaModbusTableGen.GetModbusAddress(ref slaveModbusTable, diTag);
                        m_infoDataView.UpdateColumnTreeViewNode(DiRootIndex + (int)idx, NormalChannelColumnIndex, m_diFieldIndexMap[(int)DiField.DiStatus], fieldModbusAddr);
                    }
                        
                }
                else if (m_brilatia5072CurrentMappingMode == brilatia5072ModeFixed)
                {
                    // Same offset rule as InitFieldForBrilatia5072Module, but there is no exception
                    // handling here.
                    ECatModule ecatModule = m_eCatSys.GetEcatModule(m_slaveId);
                    int totalInputOffset = 0;
                    string diStatusKeyName = diTag;
                    EcatOdEntry ecatOdEntry = null;
                    // The local IO PDO list is regenerated on every channel iteration, and the
                    // base offset stays 0.
                    if (m_slaveId == ECatSys.SLAVEID_LOCALIO)
                    {
                        List<EcatOdEntry> localIoEcatOdEntryList = null;
                        Brilatia5072HelperFunc.GenerateBrilatia5072LocalIOPdoList(BrilatiaHelperFunc.DataSourceType.DataFromLiveInfo, out localIoEcatOdEntryList);
                        ecatOdEntry = GetBrilatia5072LocalIoEcatOdEntry(localIoEcatOdEntryList, diStatusKeyName);
                    }
                    else
                    {
                        int offsetSize = System.Runtime.InteropServices.Marshal.SizeOf(typeof(Brilatia5072HelperFunc.Brilatia5072LocalInput));
                        totalInputOffset += offsetSize;
                        for (int jj = 0; jj < m_slaveId; ++jj)
                        {
                            totalInputOffset += m_eCatSys.GetEcatModule(jj).GetInputPdoSize();
                        }
                        ecatOdEntry = ecatModule.GetEcatInPdoOdEntry(diStatusKeyName);
                    }
                    if (ecatOdEntry != null)
                    {
                        string ethernetIpOffsetValue = Brilatia5072HelperFunc.BuildEthernetIpAddressOffsetString(totalInputOffset,
                            ecatOdEntry.BitOffs, ecatOdEntry.BitSize,
                            Brilatia5072HelperFunc.EthernetIpInputTitle);
                        m_infoDataView.UpdateColumnTreeViewNode(DiRootIndex + (int)idx, NormalChannelColumnIndex, m_diFieldIndexMap[(int)DiField.DiStatus], ethernetIpOffsetValue);
                    }
                }
            }
        }
        /// <summary>
        /// Picks this slave's Modbus table, sets up the DI LEDs, and reads the mapping mode where
        /// it applies. It then builds all roots inside one tree-view update batch and finally sizes
        /// and docks the list.
        /// </summary>
        private void InitialPage(ref IBrilatiaModule ipwrModule)
        {
            List<SlaveModbusTable> slaveModbusTableList = null;
            m_eCatSys.GetModbusTable4x(out slaveModbusTableList);
            SlaveModbusTable slaveModbusTable = new SlaveModbusTable();
            // There is no break, so if several tables share this SubDeviceId the last one wins. If
            // none match, the freshly constructed table is kept.
            foreach (SlaveModbusTable slaveTable in slaveModbusTableList)
            {
                if (slaveTable.SubDeviceId == m_slaveId)
                {
                    slaveModbusTable = slaveTable;
                }
            }

            // The same count sets the number of LEDs and the number of DI roots, so the two views
            // line up channel for channel.
            uint channelCount = ipwrModule.GetChannelCount();
            if (channelCount > 0)
            {
                m_settingPwrView.InitialDiLed(channelCount);
            }

            // Mapping mode is read only for BRILATIA-35072. A failed read leaves the fixed mode in
            // place.
            if ((int)m_eCatSys.m_adamType == (int)CATALOG_PRODUCT_ID.BRILATIA_35072)
            {
                // The -1 is only a placeholder. It is copied into the field only when the read
                // succeeds, so a failed read keeps mode 0.
                int curMappingMode = -1;
                bool getModeResult = m_eCatSys.Brilatia5072GetMappingMode(ref curMappingMode);
                if (getModeResult)
                {
                    m_brilatia5072CurrentMappingMode = curMappingMode;
                }
            }
            int nuRow = this.DataAreaSpecialChannels.Count;
            // BeginUpdate and EndUpdate batch all node inserts into one redraw.
            m_infoDataView.DataListTreeView.BeginUpdate();
            // The call order fixes the root indexes. Reordering these calls would misplace every
            // value written later through the *RootIndex constants.
            this.InitialCurrentField(ref slaveModbusTable);
            InitialVoltage1Field(ref slaveModbusTable);
            InitialVoltage2Field(ref slaveModbusTable);
            InitialDiField(channelCount, ref slaveModbusTable);
            m_infoDataView.DataListTreeView.EndUpdate();
            
            // Column sizing runs after EndUpdate, so it measures the fully populated tree.
            m_infoDataView.AdjustListViewColumns();
            m_infoDataView.SetDockingModeFill();
        }

        /// <summary>
        /// Raises ShowErrorMessage when a handler is attached. With no subscriber the message is
        /// silently dropped.
        /// </summary>
        private void ShowMesageByMessageBox(bool isError, string title, string szMsg)
        {
            if (ShowErrorMessage != null)
            {
                ShowErrorMessage(isError, title, szMsg);
            }
        }

        /// <summary>
        /// Forwards the text to AppendErrorMessage subscribers. With none attached nothing happens.
        /// </summary>
        public void AppendStatusBarMesage(string szMsg)
        {
            if (AppendErrorMessage != null)
            {
                AppendErrorMessage(szMsg);
            }
        }

        public void TabSelectedIndexChanged()
        {

        }

        /// <summary>
        /// Writes the formatted current to the settings view and the main list. It passes the
        /// over-current flag as true when any bit in MaskValueForStatus is set, and writes the raw
        /// Over_Current number into the detail column.
        /// </summary>
        void UpdateCurrentData(ISettingBrilatiaPower settingPower, ref PowerInputData powerInputData)
        {
            int channelForValueIndexInMainListView = (int)InformationDataPage.DataAreaMainListViewColumns.OneChannel; //--> index 1 
            int NormalChannelColumnIndex = (int)InformationDataPage.DataAreaListColumns.NormalChannel;
            string fieldValue = powerInputData.Current.ToString(digitalFormat);
            // The alarm is a bit test. For example, if the mask were 1, a raw value of 3 gives
            // true and 2 gives false.
            settingPower.SetCurrentInfo(fieldValue, (powerInputData.Over_Current & PowerInputData.MaskValueForStatus) != 0);
            m_infoDataView.UpdateColumnTreeViewNodeMainData(CurrentRootIndex, channelForValueIndexInMainListView, m_currentFieldIndexMap[(int)CurrentField.Current], fieldValue); //--> main listView
            // The raw integer is shown here, not the masked flag, so any bits outside the mask
            // stay visible in the tree.
            m_infoDataView.UpdateColumnTreeViewNode(CurrentRootIndex, NormalChannelColumnIndex, m_currentFieldIndexMap[(int)CurrentField.OverCurrent], powerInputData.Over_Current.ToString()); //--> current listView
        }

        /// <summary>
        /// Same steps as UpdateCurrentData for voltage input 0, with over- and under-voltage flags
        /// each masked separately.
        /// </summary>
        void UpdateVoltage1Data(ISettingBrilatiaPower settingPower, ref PowerInputData powerInputData)
        {
            int channelForValueIndexInMainListView = (int)InformationDataPage.DataAreaMainListViewColumns.OneChannel; //--> index 1 
            int NormalChannelColumnIndex = (int)InformationDataPage.DataAreaListColumns.NormalChannel;
            string fieldValue = powerInputData.Voltage_1.ToString(digitalFormat);
            settingPower.SetVoltageInfo(0, fieldValue, (powerInputData.Over_Voltage_1 & PowerInputData.MaskValueForStatus) != 0, (powerInputData.Under_Voltage_1 & PowerInputData.MaskValueForStatus) != 0);
            m_infoDataView.UpdateColumnTreeViewNodeMainData(Voltage1RootIndex, channelForValueIndexInMainListView, m_voltage1FieldIndexMap[(int)Voltage1Field.Voltage1], fieldValue); //--> main listView
            m_infoDataView.UpdateColumnTreeViewNode(Voltage1RootIndex, NormalChannelColumnIndex, m_voltage1FieldIndexMap[(int)Voltage1Field.OverVoltage1], powerInputData.Over_Voltage_1.ToString()); //--> current listView
            m_infoDataView.UpdateColumnTreeViewNode(Voltage1RootIndex, NormalChannelColumnIndex, m_voltage1FieldIndexMap[(int)Voltage1Field.UnderVoltage1], powerInputData.Under_Voltage_1.ToString()); //--> current listView
        }

        /// <summary>
        /// Same as UpdateVoltage1Data, but it updates voltage input 1 in the settings view and the
        /// Voltage2 root.
        /// </summary>
        void UpdateVoltage2Data(ISettingBrilatiaPower settingPower, ref PowerInputData powerInputData)
        {
            int channelForValueIndexInMainListView = (int)InformationDataPage.DataAreaMainListViewColumns.OneChannel; //--> index 1 
            int NormalChannelColumnIndex = (int)InformationDataPage.DataAreaListColumns.NormalChannel;
            string fieldValue = powerInputData.Voltage_2.ToString(digitalFormat);
            settingPower.SetVoltageInfo(1, fieldValue, (powerInputData.Over_Voltage_2 & PowerInputData.MaskValueForStatus) != 0, (powerInputData.Under_Voltage_2 & PowerInputData.MaskValueForStatus) != 0);
            m_infoDataView.UpdateColumnTreeViewNodeMainData(Voltage2RootIndex, channelForValueIndexInMainListView, m_voltage2FieldIndexMap[(int)Voltage2Field.Voltage2], fieldValue); //--> main listView
            m_infoDataView.UpdateColumnTreeViewNode(Voltage2RootIndex, NormalChannelColumnIndex, m_voltage2FieldIndexMap[(int)Voltage2Field.OverVoltage2], powerInputData.Over_Voltage_2.ToString()); //--> current listView
            m_infoDataView.UpdateColumnTreeViewNode(Voltage2RootIndex, NormalChannelColumnIndex, m_voltage2FieldIndexMap[(int)Voltage2Field.UnderVoltage2], powerInputData.Under_Voltage_2.ToString()); //--> current listView
        }

        /// <summary>
        /// Converts each DI status to a boolean with the status mask and shows it on that channel's
        /// Status row. It then pushes the whole array to the LED view in one call.
        /// </summary>
        void UpdateDiData(ISettingBrilatiaPower settingPower, ref PowerInputData powerInputData)
        {
            int channelForValueIndexInMainListView = (int)InformationDataPage.DataAreaMainListViewColumns.OneChannel; //--> index 1 
            // The loop length comes from the data, not the channel count. Row DiRootIndex + idx is
            // expected to exist for each entry, so DiStatus should not be longer than the channel
            // count used at startup.
            int diLength = powerInputData.DiStatus.Length;
            bool[] powerDiArray = new bool[diLength];
            for (int idx = 0; idx < diLength; ++idx)
            {
                powerDiArray[idx] = (powerInputData.DiStatus[idx] & PowerInputData.MaskValueForStatus) != 0;
                m_infoDataView.UpdateColumnTreeViewNodeMainData(DiRootIndex+idx, channelForValueIndexInMainListView, m_diFieldIndexMap[(int)DiField.DiStatus], powerDiArray[idx].ToString()); //--> main listView
            }

            settingPower.SetDiStatus(powerDiArray);
        }


        /// <summary>
        /// Reads one power-data sample and pushes it to both views. A read failure posts a
        /// status-bar message and returns false before any view is touched. Any exception also
        /// returns false, with no message.
        /// </summary>
        public bool RefreshData()
        {
                try
                {
                    PowerInputData powerInputData;
                    // The cast must match the type stored by the constructor for this slave id.
                    // Otherwise an InvalidCastException is thrown and the catch returns false.
                    if (m_slaveId == ECatSys.SLAVEID_LOCALIO)
                    {
                        BrilatiaCouplerModule lm = (BrilatiaCouplerModule)m_pwrInterface;
                        if (!lm.ReadInputData(out powerInputData))
                        {
                            AppendStatusBarMesage("Read Power Data Error!");
                            return false;
                        }
                    }
                    else
                    {
                        BrilatiaPowerModule xm = (BrilatiaPowerModule)m_pwrInterface;
                        if (!xm.ReadInputData(out powerInputData))
                        {
                            AppendStatusBarMesage("Read Power Data Error!");
                            return false;
                        }
                    }

                    uint channelCount = m_pwrInterface.GetChannelCount();

                    m_infoDataView.DataListTreeView.BeginUpdate();
                    UpdateCurrentData(m_settingPwrView, ref powerInputData);
                    UpdateVoltage1Data(m_settingPwrView, ref powerInputData);
                    UpdateVoltage2Data(m_settingPwrView, ref powerInputData);
                    // DI rows are updated only when the module reports channels, which matches the
                    // condition under which InitialPage created DI roots.
                    if (m_pwrInterface.GetChannelCount() != 0)
                    {
                        UpdateDiData(m_settingPwrView, ref powerInputData);
                    }
                    m_infoDataView.DataListTreeView.EndUpdate();
                    return true;
                }
                catch
                {
                    return false;
                }
        }

        public bool GetConfigFromDevice(ref ModuleIOConfig moduleIOConfig)
        {
            return false;
        }

        public bool SetConfigToDevice(ref ModuleIOConfig moduleIOConfig)
        {
            return false;
        }

        /// <summary>
        /// Reports that this page has no configuration load or save, consistent with the get and
        /// set methods both returning false.
        /// </summary>
        public bool IsSupportLoadSaveConfig()
        {
            return false;
        }
    }

    /// <summary>
    /// Runs a WaitForm on a dedicated thread whose ShowDialog loop keeps the form responsive while
    /// the calling thread works. Show must be paired with Close, which ends the form through that
    /// thread.
    /// </summary>
    public class WaitFormFunc
    {
        /// <summary>
        /// Marked volatile so the polling loop in Close sees the form reference written by the
        /// loader thread.
        /// </summary>
        volatile WaitForm wait = null;

        Thread loadthread = null;


        /// <summary>
        /// Returns immediately. The form appears once the new thread has created it and entered
        /// ShowDialog.
        /// </summary>
        public void Show()
        {
            loadthread = new Thread(new ThreadStart(LoadingProcess));
            loadthread.Start();
        }

        /// <summary>
        /// The parent goes to the loader thread as an object and is cast back to a Form there.
        /// </summary>
        public void Show(System.Windows.Forms.Form parent)
        {
            loadthread = new Thread(new ParameterizedThreadStart(LoadingProcess));
            loadthread.Start(parent);
        }

        /// <summary>
        /// The form belongs to the loader thread, so closing is marshalled to it through
        /// BeginInvoke. If the loader thread has not created the form yet, this call waits for it.
        /// </summary>
        public void Close()
        {
            // Polls every 10 ms until the form has a handle. The loop stops early if the loader
            // thread has ended or was never started.
            while (loadthread != null && loadthread.IsAlive && (wait == null || !wait.IsHandleCreated))
            {
                Thread.Sleep(10);
            }
            if (wait != null && wait.IsHandleCreated)
            {
                wait.BeginInvoke(new ThreadStart(wait.CloseWaitForm));
                // Clearing both fields lets a later Show start a new thread and form. If the loop
                // ended without a handle, they are left as they were and nothing is closed.
                wait = null;
                loadthread = null;
            }
        }

        /// <summary>
        /// ShowDialog blocks this thread and runs its message loop until CloseWaitForm runs on it,
        /// and then the thread ends.
        /// </summary>
        void LoadingProcess()
        {

            wait = new WaitForm();

            wait.ShowDialog();

        }

        void LoadingProcess(Object parent)
        {
            // A parent that is not a Form becomes null through the as cast and is passed on as
            // null.
            System.Windows.Forms.Form pf = parent as System.Windows.Forms.Form;
            wait = new WaitForm(pf);
            wait.ShowDialog();
        }
    }


}
