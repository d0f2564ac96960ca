/*
 * Builds, for each device group of an ECatSys, the catalog trees shown in a "device view" of the
 * flexible Modbus mode, one for coils and one for holding registers. The constructor records each
 * group's devices. Two key-view template lists are filled once from FlexibleModbusTableHelper. On
 * the first GetDeviceViewCatalogList call for a group and command type, the matching template is
 * deep-copied into the group, and RefreshGroupCatalogList fills it with entries. Control and
 * status catalogs take their entries from the rows of the 4x Modbus table (CMC source), and all
 * other catalogs take them from each module's feature-map object entries (SDO source). The filled
 * list is cached on the group, so later calls return it without matching again.
 */
using System;
using System.Collections.Generic;
using Advantech.ValvaVia;

namespace Advantech.BrilatiaForm.ConfigPages
{
    public partial class FlexibleModeHelper
    {
        /// <summary>
        /// Template catalogs for registers; they are read-only sources for every group's
        /// device-view copy and never receive entries themselves.
        /// </summary>
        private List<FmCatalog> m_keyViewRegCatalogList;
        private List<FmCatalog> m_keyViewCoilCatalogList;
        private ECatSys m_currEcat;
        /// <summary>
        /// One item per entry of GetGroupInfoList, in that order; each holds the group's device
        /// list and, once built, its cached device-view catalog lists.
        /// </summary>
        public List<FlexibleModeGroupInfo> m_flexibleModeGroupInfo;
        const uint flexibleModeSubModuleStartAddress = 0x0001;
        const uint flexibleModeSubModuleSdoStartAddress = 0x0FA1;
        const uint flexibleMode5070StartAddress = 0x1325;
        const uint fixedMode5070StartAddress = 0x26ad; //9901
        public FlexibleModeHelper(ECatSys currEcat)
        {
            m_currEcat = currEcat;
            InitKeyViewRegCatalogList();
            InitKeyViewCoilCatalogList();

            // The whole sub-device range is walked for every group, and only ids inside
            // [FirstSubDeviceId, LastSubDeviceId] are kept, so bounds outside 0..count-1 add
            // nothing. For example, a group 2..4 with 3 sub-devices gets only device 2.
            int subDeviceCount = m_currEcat.GetSubDeviceCount();
            m_flexibleModeGroupInfo = new List<FlexibleModeGroupInfo>();
            foreach (var groupInfo in m_currEcat.GetGroupInfoList())
            {
                FlexibleModeGroupInfo new_GroupInfo = new FlexibleModeGroupInfo();
                new_GroupInfo.m_groupInfo = groupInfo;
                for (int i = 0; i < subDeviceCount; i++)
                {
                    if ((i >= groupInfo.FirstSubDeviceId) && (i <= groupInfo.LastSubDeviceId))
                    {
                        FmDeviceInfo fmDeviceInfo = default(FmDeviceInfo);
                        DeviceInfo d = m_currEcat.GetEcatModule(i).GetDeviceInfo();
                        fmDeviceInfo.deviceName = d.ProductType;
                        fmDeviceInfo.productCode = d.ProductCode;
                        fmDeviceInfo.revisionNumber = d.Revision;
                        // pdoAssign is only filled for modules with predefined or slot PDO
                        // support; for other modules it keeps the default value of the struct.
                        if (d.IsPreDefineSupported || d.IsSlotsSupported)
                            fmDeviceInfo.pdoAssign = m_currEcat.GetEcatModule(i).GetPdoAssignment();
                        new_GroupInfo.AddDevice(fmDeviceInfo);
                    }
                }
                m_flexibleModeGroupInfo.Add(new_GroupInfo);
            }
        }

        private void InitKeyViewRegCatalogList()
        {
            m_keyViewRegCatalogList = new List<FmCatalog>();
            FlexibleModbusTableHelper.RegAddDoControlCatalog(m_keyViewRegCatalogList);
            FlexibleModbusTableHelper.RegAddAoControlCatalog(m_keyViewRegCatalogList);
            // The order of these calls sets the order of catalogs in the register key view and in
            // every device-view copy made from it.
            FlexibleModbusTableHelper.RegAddCounterControlCatalog(m_keyViewRegCatalogList, FlexAlignment.SixteenBits);
            FlexibleModbusTableHelper.RegAddDiStatusCatalog(m_keyViewRegCatalogList);
            FlexibleModbusTableHelper.RegAddAoStatusCatalog(m_keyViewRegCatalogList, FlexAlignment.SixteenBits);
            FlexibleModbusTableHelper.RegAddAiStatusCatalog(m_keyViewRegCatalogList, FlexAlignment.SixteenBits);
            FlexibleModbusTableHelper.RegAddCounterStatusCatalog(m_keyViewRegCatalogList, FlexAlignment.SixteenBits);
            FlexibleModbusTableHelper.RegAddSystemStatusCatalog(m_keyViewRegCatalogList);
            FlexibleModbusTableHelper.RegAddDoConfigCatalog(m_keyViewRegCatalogList, FlexAlignment.SixteenBits);
            FlexibleModbusTableHelper.RegAddAoConfigCatalog(m_keyViewRegCatalogList, FlexAlignment.SixteenBits);
            FlexibleModbusTableHelper.RegAddAiConfigCatalog(m_keyViewRegCatalogList, FlexAlignment.SixteenBits);
            FlexibleModbusTableHelper.RegAddCounterConfigCatalog(m_keyViewRegCatalogList);
            FlexibleModbusTableHelper.RegAddModuleConfigCatalog(m_keyViewRegCatalogList, FlexAlignment.SixteenBits);
        }

        private void InitKeyViewCoilCatalogList()
        {
            m_keyViewCoilCatalogList = new List<FmCatalog>();
            FlexibleModbusTableHelper.CoilAddDoControlCatalog(m_keyViewCoilCatalogList);
            FlexibleModbusTableHelper.CoilAddCounterControlCatalog(m_keyViewCoilCatalogList);
            FlexibleModbusTableHelper.CoilAddDiStatusCatalog(m_keyViewCoilCatalogList);
            FlexibleModbusTableHelper.CoilAddAoStatusCatalog(m_keyViewCoilCatalogList);
            FlexibleModbusTableHelper.CoilAddAiStatusCatalog(m_keyViewCoilCatalogList);
            FlexibleModbusTableHelper.CoilAddCounterStatusCatalog(m_keyViewCoilCatalogList);
        }

        /// <summary>
        /// Deep-copies the templates so each group can collect its own entries. A new list is made
        /// for every catalog and function, and each function gets its own auxiliary key list. Only
        /// the name, type, bitmap, selection flag and auxiliary keys are carried over, so entries,
        /// sizes and start addresses come only from the Match methods that run afterwards.
        /// </summary>
        private void InitDeviceViewCatalogList(List<FmCatalog> keyViewCatalogList, out List<FmCatalog>  deviceViewCatalogList)
        {
            deviceViewCatalogList = new List<FmCatalog>();
            foreach (FmCatalog c in keyViewCatalogList)
            {
                FmCatalog new_catalog = new FmCatalog(c.catalogName, c.catalogType);
                new_catalog.isSelected = c.isSelected;
                foreach (FmFunction f in c.functionList)
                {
                    FmFunction new_function = new FmFunction(f.functionName, f.functionType, f.functionBitMap);
                    new_function.isSelected = f.isSelected;
                    new_function.auxiliaryKeyList.AddRange(f.auxiliaryKeyList.ToArray());
                    new_catalog.functionList.Add(new_function);
                }
                deviceViewCatalogList.Add(new_catalog);
            }
        }

        /// <summary>
        /// Linear search by exact, case-sensitive name; it returns false for an empty list.
        /// </summary>
        private bool IsCatalogExisted(string catalogName, List<FmCatalog> catalogList)
        {
            foreach(FmCatalog c in catalogList)
            {
                if (c.catalogName == catalogName)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Adds one CMC entry to the device-view copy of the function for each group table that has
        /// a row named as the function's key would be named on that module. It skips the local I/O
        /// sub-device. It returns true if at least one entry was added. It returns false as soon as
        /// the device-view catalog or function cannot be found by name, even if entries were
        /// already added.
        /// </summary>
        private bool MatchKeyNameWithModuleModbusTable(FmCatalog catalog, FmFunction function, FlexibleModeGroupInfo groupInfo, List<SlaveModbusTable> modbusTable, ModbusCommandType modbusType)
        {
            bool ret = false;
            string pdo_name;
            List<FmCatalog> catalogList;
            if (modbusType == ModbusCommandType.Discrete_Output_Coils)
                catalogList = groupInfo.m_deviceViewCoilCatalogList;
            else
                catalogList = groupInfo.m_deviceViewRegCatalogList;
            foreach (var table in modbusTable)
            {
                if (
                    (table.SubDeviceId >= groupInfo.m_groupInfo.FirstSubDeviceId) &&
                     (table.SubDeviceId <= groupInfo.m_groupInfo.LastSubDeviceId) &&
                     (table.SubDeviceId != ECatSys.SLAVEID_LOCALIO)
                   )
                {
                    // The expected name depends on the module of this table's sub-device, so it is
                    // computed again for each table.
                    pdo_name = FlexibleModbusTableHelper.GetPdoName(m_currEcat.GetModule(table.SubDeviceId, function.functionBitMap), catalog.catalogType, function.key.keyName);
                    foreach (ModbusInfo m in table.ModbusInfoArray)
                    {
                        ModbusInfo i = m;
                        if (i.name == pdo_name)
                        {
                            // Aligned keys also need the bit position to match the key's index in
                            // auxiliaryKeyList. On a name match at the wrong bit, the scan goes on
                            // with the next row of this table.
                            if ((function.functionType == FunctionType.SixteenBitAlignedKey) || (function.functionType == FunctionType.EightBitAlignedKey))
                            {
                                int bit_offset = function.auxiliaryKeyList.IndexOf(function.key.keyName);
                                if (i.BitOffsetInByte != bit_offset)
                                    continue;
                            }

                            FmCatalog catalogInDeviceView;
                            if (!FlexibleModbusTableHelper.GetCatalogByName(catalog.catalogName, ref catalogList, out catalogInDeviceView))
                                return false;
                            FmFunction functionInDeviceView;
                            if (!FlexibleModbusTableHelper.GetFunctionByName(function.functionName, ref catalogInDeviceView.functionList, out functionInDeviceView))
                                return false;

                            ret = true;

                            FmEntry new_entry = new FmEntry(table.ModuleNameWithID, function.key.keyName);
                            new_entry.subDeviceId       = table.SubDeviceId;
                            new_entry.dataSourceType = BrilatiaHelperFunc.DataSourceType.DataSource_Cmc;
                            // Converts the 1-based word address into a 0-based byte offset, and
                            // moves to the high byte for sub-addresses 8 to 15. For example,
                            // address 5 with sub-address 9 gives (5-1)*2 = 8, then 9.
                            new_entry.fixStartAddr      = (i.addrInfo.address - 1) * 2;
                            if (i.addrInfo.subAddress >= 8)
                                new_entry.fixStartAddr++;
                                new_entry.dataType = i.dataType;
                            // instantCount is the number of repeats the catalog has on this
                            // sub-device; paraInterval is filled through ref by the same call.
                            new_entry.instantCount = FlexibleModbusTableHelper.GetInstantInfo(m_currEcat, table.SubDeviceId, catalog.catalogName, FlexibleModbusTableHelper.InstantInfoType.InstantDataSize, ref new_entry.paraInterval);


                            if (functionInDeviceView.functionType == FunctionType.Single)
                            {
                                //length needs to be changed per function
                                if (i.lengthInfo.unit != "bit")
                                {
                                    // Units other than "bit" are treated as 16-bit words. For
                                    // example, length 2 gives 32 bits per key, and totalDataSize
                                    // is 32/8 = 4 bytes times instantCount.
                                    new_entry.dataSizePerKey = (uint)i.lengthInfo.length * 16;
                                    new_entry.instantDataSize = new_entry.dataSizePerKey;
                                    new_entry.totalDataSize = new_entry.instantDataSize / 8 * new_entry.instantCount;
                                }
                                else
                                {
                                    new_entry.dataSizePerKey = (uint)i.lengthInfo.length;
                                    new_entry.instantDataSize = new_entry.dataSizePerKey;
                                    // The bit total is rounded up to whole bytes. For example, 1
                                    // bit times 10 instances is 10 bits, which gives 1 byte with a
                                    // remainder, so 2 bytes.
                                    uint tds = new_entry.instantDataSize * new_entry.instantCount / 8;
                                    if ((new_entry.instantDataSize * new_entry.instantCount) % 8 != 0)
                                        tds++;
                                    new_entry.totalDataSize = tds;
                                }
                            }
                            else
                            {
                                if (i.lengthInfo.unit != "bit")
                                {
                                    new_entry.dataSizePerKey = (uint)(i.lengthInfo.length * 16);
                                    // A multi-key function holds one slot per auxiliary key. For
                                    // example, a length of 1 word with 4 keys gives 16*4 = 64 bits
                                    // per instance, which is 8 bytes per instance.
                                    new_entry.instantDataSize = (uint)(new_entry.dataSizePerKey * functionInDeviceView.auxiliaryKeyList.Count);
                                    new_entry.totalDataSize = new_entry.instantDataSize / 8 * new_entry.instantCount;
                                }
                                else
                                {
                                    new_entry.dataSizePerKey = (uint)i.lengthInfo.length;
                                    if (functionInDeviceView.functionType == FunctionType.EightBitAlignedKey)
                                    {
                                        // The byte count is the integer quotient plus one. For
                                        // example, 1 bit times 3 keys gives 3/8 + 1 = 1 byte, so 8
                                        // bits per instance.
                                        uint byte_count = ((uint)(new_entry.dataSizePerKey * functionInDeviceView.auxiliaryKeyList.Count) / 8) + 1;
                                        new_entry.instantDataSize = byte_count * 8;
                                    }
                                    else
                                        new_entry.instantDataSize = new_entry.dataSizePerKey * 16;
                                    new_entry.totalDataSize = new_entry.instantDataSize * new_entry.instantCount / 8;
                                }
                            }
                            functionInDeviceView.entryList.Add(new_entry);
                            // uint.MaxValue marks an unset start address, so the function and
                            // catalog keep the flexStartAddr of their first entry.
                            if (functionInDeviceView.starttAddress == uint.MaxValue)
                                functionInDeviceView.starttAddress = new_entry.flexStartAddr;
                            uint total_len = new_entry.totalDataSize;
                            // Holding-register totals are padded to an even byte count, because a
                            // register is two bytes. For example, 5 bytes count as 6 in the
                            // function and catalog totals.
                            if ((modbusType==ModbusCommandType.Holding_Registers) && (total_len %2 > 0))
                                total_len++;
                            functionInDeviceView.totalDataSize += total_len;
                            catalogInDeviceView.totalDataSize += total_len;
                            if (catalogInDeviceView.starttAddress == uint.MaxValue)
                                catalogInDeviceView.starttAddress = new_entry.flexStartAddr;
                            // Only the first matching row of a table is used; the scan then moves
                            // on to the next table.
                            break;
                        }
                    }

                }
            }
            return ret;
        }

        /// <summary>
        /// Adds one SDO entry for a single feature-map object entry if its name equals the name the
        /// key would have on that sub-device. Entries whose name contains "Reserve" are ignored.
        /// Unlike the Modbus-table path, this only appends the entry, and the totals and start
        /// addresses of the function and catalog are left as they are.
        /// </summary>
        private void MatchKeyNameWithModuleEntry(FmCatalog catalog, FmFunction function, EcatOdEntry  entry, int subDeviceId, ModbusCommandType modbusType, FlexibleModeGroupInfo groupInfo)
        {
            ECatModule module = m_currEcat.GetEcatModule(subDeviceId);

            if (entry.Name.Contains("Reserve"))
                return;

            IBrilatiaModule am = m_currEcat.GetModule(subDeviceId, function.functionBitMap);
            string or_name = entry.Name;
            string pdo_name;

                pdo_name = FlexibleModbusTableHelper.GetPdoName(am, catalog.catalogType, function.key.keyName);

                //if they're the same, we found it
                if (or_name != pdo_name)
                    return;
                List<FmCatalog> catalogList;
                if (modbusType == ModbusCommandType.Discrete_Output_Coils)
                    catalogList = groupInfo.m_deviceViewCoilCatalogList;
                else
                    catalogList = groupInfo.m_deviceViewRegCatalogList;

                FmCatalog catalogInDeviceView;
                if (!FlexibleModbusTableHelper.GetCatalogByName(catalog.catalogName, ref catalogList, out catalogInDeviceView))
                    return;
                FmFunction functionInDeviceView;
                if (!FlexibleModbusTableHelper.GetFunctionByName(function.functionName, ref catalogInDeviceView.functionList, out functionInDeviceView))
                    return;

                FmEntry new_entry = new FmEntry(module.GetDeviceInfo().UniqueDeviceName, or_name);
                new_entry.subDeviceId             = subDeviceId;
                new_entry.dataSourceType = BrilatiaHelperFunc.DataSourceType.DataSource_Sdo;
                new_entry.indexStart              = entry.Index;
                new_entry.indexSubStart           = entry.SubIndex;
                new_entry.dataType                = entry.Type;
                // The fixed interval of 16 replaces whatever GetInstantInfo wrote through the ref
                // argument.
                new_entry.instantCount            = FlexibleModbusTableHelper.GetInstantInfo(m_currEcat, subDeviceId, catalog.catalogName, FlexibleModbusTableHelper.InstantInfoType.InstantIndexOffset, ref new_entry.paraInterval);
                new_entry.paraInterval            = 16;

                if (functionInDeviceView.functionType == FunctionType.Single)
                {
                    uint total_for_row                = 0;
                    // A single-key entry covers exactly one object entry, so the end index and
                    // sub-index equal the start.
                    new_entry.indexEnd                = new_entry.indexStart;
                    new_entry.indexSubEnd             = new_entry.indexSubStart;
                    new_entry.dataSizePerKey          = (uint)entry.BitSize;
                    new_entry.instantDataSize         = new_entry.dataSizePerKey;
                    // Same rounding up to whole bytes as the table path. For example, an 8-bit
                    // entry with 3 instances gives 24/8 = 3 bytes.
                    total_for_row                     = new_entry.instantDataSize * new_entry.instantCount / 8;
                    if ((new_entry.instantDataSize * new_entry.instantCount) % 8 != 0)
                        total_for_row++;
                    new_entry.totalDataSize           = total_for_row;
                }
                else
                {
                    new_entry.dataSizePerKey          = (uint)entry.BitSize;
                    // Multi-key entries reserve a fixed 8 or 16 keys instead of the auxiliary key
                    // count. For example, a 1-bit entry that is 16-bit aligned gives 16 bits,
                    // which is 2 bytes per instance.
                    if (functionInDeviceView.functionType == FunctionType.EightBitAlignedKey)
                        new_entry.instantDataSize = new_entry.dataSizePerKey * 8;
                    else
                        new_entry.instantDataSize = new_entry.dataSizePerKey * 16;
                    new_entry.totalDataSize = new_entry.instantDataSize * new_entry.instantCount / 8;
                }

                functionInDeviceView.entryList.Add(new_entry);
                return;
        }

        private void MatchKeyNameWithFeatureMap(FmCatalog catalog, FmFunction function, FlexibleModeGroupInfo groupInfo, ModbusCommandType modbusType)
        {
            for (int subDeviceId = groupInfo.m_groupInfo.FirstSubDeviceId; subDeviceId <= groupInfo.m_groupInfo.LastSubDeviceId; subDeviceId++)
            {
                // Negative sub-device ids in the group range are skipped, so a group whose range
                // starts below zero only scans ids from 0 up.
                if (subDeviceId >= 0)
                {
                    ECatModule module = m_currEcat.GetEcatModule(subDeviceId);
                    List<EcatOdEntry> featureMapEntryList;
                    module.GetFeatureList(out featureMapEntryList);
                    foreach (EcatOdEntry entry in featureMapEntryList)
                    {
                        MatchKeyNameWithModuleEntry(catalog, function, entry, subDeviceId, modbusType, groupInfo);
                    }
                }
            }
        }

        /// <summary>
        /// Runs every function of every template catalog of the chosen type against the group.
        /// Control and status catalogs are matched against the Modbus table, and all other catalog
        /// types against the feature maps. Entries go into the group's device-view copy, which must
        /// already exist.
        /// </summary>
        private void RefreshGroupCatalogList(List<SlaveModbusTable> modbusTable, FlexibleModeGroupInfo groupInfo, ModbusCommandType modbusType)
        {
            List<FmCatalog> keyViewCatalogList;
            if (modbusType == ModbusCommandType.Discrete_Output_Coils)
                keyViewCatalogList = m_keyViewCoilCatalogList;
            else
                keyViewCatalogList = m_keyViewRegCatalogList;
            foreach (FmCatalog c in keyViewCatalogList)
            {
                foreach (FmFunction f in c.functionList)
                {
                    if ((c.catalogType == CatalogType.catalogControl) || (c.catalogType == CatalogType.catalogStatus))
                        MatchKeyNameWithModuleModbusTable(c, f, groupInfo, modbusTable, modbusType);
                    else
                        MatchKeyNameWithFeatureMap(c, f, groupInfo, modbusType);
                }
            }
        }

        /// <summary>
        /// Returns the first group with that id, or null when none matches.
        /// </summary>
        public FlexibleModeGroupInfo GetGroupInfoById(int GroupId)
        {
            FlexibleModeGroupInfo fmGroupInfo = null;
            foreach (FlexibleModeGroupInfo info in m_flexibleModeGroupInfo)
            {
                if (info.m_groupInfo.GroupId == GroupId)
                {
                    fmGroupInfo = info;
                    break;
                }
            }
            return fmGroupInfo;
        }

        public int GetGroupCount()
        {
            return m_flexibleModeGroupInfo.Count;
        }

        /// <summary>
        /// Any command type other than Discrete_Output_Coils uses the register list.
        /// deviceViewCatalogList stays null for an unknown group id. The Modbus table is read on
        /// every call, even when the cached list is returned.
        /// </summary>
        public void GetDeviceViewCatalogList(int GroupId, ModbusCommandType modbusType, out List<FmCatalog> deviceViewCatalogList)
        {
            deviceViewCatalogList = null;
            FlexibleModeGroupInfo groupInfo = GetGroupInfoById(GroupId);
            if (groupInfo != null)
            {
                List<SlaveModbusTable> l_modbusTable4x;
                m_currEcat.GetModbusTable4x(out l_modbusTable4x);

                if (modbusType == ModbusCommandType.Discrete_Output_Coils)
                {
                    // A null list means this group has not been built for this type yet. Copying
                    // and refreshing happen only then, so entries are never added twice.
                    if (groupInfo.m_deviceViewCoilCatalogList == null)
                    {
                        InitDeviceViewCatalogList(m_keyViewCoilCatalogList, out groupInfo.m_deviceViewCoilCatalogList);
                        RefreshGroupCatalogList(l_modbusTable4x, groupInfo, modbusType);
                    }
                    deviceViewCatalogList = groupInfo.m_deviceViewCoilCatalogList;
                }
                else
                {
                    if (groupInfo.m_deviceViewRegCatalogList == null)
                    {
                        InitDeviceViewCatalogList(m_keyViewRegCatalogList, out groupInfo.m_deviceViewRegCatalogList);
                        RefreshGroupCatalogList(l_modbusTable4x, groupInfo, modbusType);
                    }
                    deviceViewCatalogList = groupInfo.m_deviceViewRegCatalogList;
                }
            }
        }

        /// <summary>
        /// Both lists are obtained first, so they are built and filled before their start addresses
        /// are updated. For an unknown group id, both are passed on as null.
        /// </summary>
        internal void RefreshStartAddress(int groupId)
        {
            List<FmCatalog> deviceViewCoilCatalogList = null, deviceViewRegCatalogList = null;
            GetDeviceViewCatalogList(groupId, ModbusCommandType.Discrete_Output_Coils, out deviceViewCoilCatalogList);
            GetDeviceViewCatalogList(groupId, ModbusCommandType.Holding_Registers, out deviceViewRegCatalogList);
            UpdateStartAddress(deviceViewCoilCatalogList, ModbusCommandType.Discrete_Output_Coils);
            UpdateStartAddress(deviceViewRegCatalogList, ModbusCommandType.Holding_Registers);
        }
    }
}
