/*
 * Builds the input and output address maps for an EtherNet/IP flexible mode from the local I/O PDO
 * entries and the PDO entries of each EtherCAT sub-device. Helper calls first fill fixed "key
 * view" catalog lists of catalogs, functions and keys. These are then deep-copied into "device
 * view" lists. Every PDO entry whose name matches a key's expected PDO name becomes an FmEntry,
 * sized in bits and bytes, under the matching device view function. Callers then set selection
 * flags and call RefreshStartAddress, which lays the selected entries out from address zero.
 * FlexibleModeGroupInfo separately holds a group's device list and catalog lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Advantech.ValvaVia;
using System.Windows.Forms;
using Newtonsoft.Json;

namespace Advantech.BrilatiaForm.ConfigPages
{
    /// <summary>
    /// Keeps one key view and one device view per direction. All matching runs once, in the
    /// constructor, so entries reflect the ECatSys modules as they were at construction; only
    /// selection and addresses change afterwards.
    /// </summary>
    internal class EtheretIpFlexibleMode
    {
        /// <summary>
        /// Key view lists are templates of catalogs, functions and auxiliary keys. No entries are
        /// added to them.
        /// </summary>
        private List<FmCatalog> m_keyViewInputCatalogList;
        private List<FmCatalog> m_keyViewOutputCatalogList;
        /// <summary>
        /// Device view lists are copies of the key view that receive matched entries, selection
        /// flags and computed addresses. They are the lists handed out by GetDeviceViewCatalogList.
        /// </summary>
        private List<FmCatalog> m_deviceViewInputCatalogList;
        private List<FmCatalog> m_deviceViewOutputCatalogList;
        /// <summary>
        /// UpdateStartAddress starts counting here for each direction, so the input and output maps
        /// both begin at zero.
        /// </summary>
        private const uint ethernetIpStartAddress = 0;

        private ECatSys m_currEcat;
        /// <summary>
        /// PDO entries of the local I/O. They are matched before any sub-device entries, so local
        /// entries come first in every function.
        /// </summary>
        private List<EcatOdEntry> m_brilatia5072LocalInputPdoList;
        private List<EcatOdEntry> m_brilatia5072LocalOutputPdoList;
        /// <summary>
        /// The order matters. The local PDO lists and m_currEcat must be set before the device view
        /// inits, because those inits run the matching. Each key view list must exist before its
        /// device view copy is made.
        /// </summary>
        public EtheretIpFlexibleMode(ECatSys currEcat)
        {
            m_currEcat = currEcat;
            Brilatia5072HelperFunc.GenerateBrilatia5072LocalIOPdoList(BrilatiaHelperFunc.DataSourceType.Input, out m_brilatia5072LocalInputPdoList);
            Brilatia5072HelperFunc.GenerateBrilatia5072LocalIOPdoList(BrilatiaHelperFunc.DataSourceType.Output, out m_brilatia5072LocalOutputPdoList);
            InitKeyViewInputCatalogList();
            InitKeyViewOutputCatalogList();
            InitDeviceViewInputCatalogList();
            InitDeviceViewOutputCatalogList();
        }

        private void InitDeviceViewInputCatalogList()
        {
            // The copy must be assigned to the field before RefreshGroupCatalogList runs, because
            // MatchKeyNameWithModuleEntry adds entries to m_deviceViewInputCatalogList, not to a
            // parameter.
            InitDeviceViewCatalogList(m_keyViewInputCatalogList, out m_deviceViewInputCatalogList);
            RefreshGroupCatalogList(BrilatiaHelperFunc.DataSourceType.Input);
        }

        private void InitDeviceViewOutputCatalogList()
        {
            InitDeviceViewCatalogList(m_keyViewOutputCatalogList, out m_deviceViewOutputCatalogList);
            RefreshGroupCatalogList(BrilatiaHelperFunc.DataSourceType.Output);
        }

        private void InitKeyViewInputCatalogList()
        {
            m_keyViewInputCatalogList = new List<FmCatalog>();

            //1. Di status catalog
            //2. Ao status catalog
            //3. Ai status catalog
            //4. Counter status catalog
            //5. System status catalog
            FlexibleModbusTableHelper.RegAddDiStatusCatalog(m_keyViewInputCatalogList);
            FlexibleModbusTableHelper.RegAddAoStatusCatalog(m_keyViewInputCatalogList, FlexAlignment.EightBits);
            FlexibleModbusTableHelper.RegAddAiStatusCatalog(m_keyViewInputCatalogList, FlexAlignment.EightBits);
            FlexibleModbusTableHelper.RegAddCounterStatusCatalog(m_keyViewInputCatalogList, FlexAlignment.EightBits);
            FlexibleModbusTableHelper.RegAddSystemStatusCatalog(m_keyViewInputCatalogList);
        }

        private void InitKeyViewOutputCatalogList()
        {
            m_keyViewOutputCatalogList = new List<FmCatalog>();

            //1. DO catalog
            //2. AO catalog
            //3. Counter catalog
            //4. System Command catalog
            FlexibleModbusTableHelper.RegAddDoControlCatalog(m_keyViewOutputCatalogList);
            FlexibleModbusTableHelper.RegAddAoControlCatalog(m_keyViewOutputCatalogList);
            FlexibleModbusTableHelper.RegAddCounterControlCatalog(m_keyViewOutputCatalogList, FlexAlignment.EightBits);
            FlexibleModbusTableHelper.RegAddSystemControlCatalog(m_keyViewOutputCatalogList);
        }

        /// <summary>
        /// Copies each catalog's name and type and each function's name, type, bit map and
        /// auxiliary keys into new objects. Entries added later therefore go only to the device
        /// view, and the key view stays a clean template.
        /// </summary>
        private void InitDeviceViewCatalogList(List<FmCatalog> keyViewCatalogList, out List<FmCatalog> deviceViewCatalogList)
        {
            deviceViewCatalogList = new List<FmCatalog>();
            foreach (var catalog in keyViewCatalogList)
            {
                var newCatalog = new FmCatalog(catalog.catalogName, catalog.catalogType);
                foreach (var func in catalog.functionList)
                {
                    var newFunc = new FmFunction(func.functionName, func.functionType, func.functionBitMap);
                    // Copying the keys gives the new function its own key list, so later changes
                    // to one view's keys do not show up in the other.
                    newFunc.auxiliaryKeyList.AddRange(func.auxiliaryKeyList.ToArray());
                    newCatalog.functionList.Add(newFunc);
                }
                deviceViewCatalogList.Add(newCatalog);
            }
        }

        /// <summary>
        /// Tests one PDO entry against one key view function. On a match it builds an FmEntry with
        /// the entry's index range and sizes and appends it to the same-named function in the
        /// device view. A non-match, a reserved entry or a failed name lookup adds nothing.
        /// </summary>
        private void MatchKeyNameWithModuleEntry(FmCatalog catalog, FmFunction function, EcatOdEntry entry, int subDeviceId, BrilatiaHelperFunc.DataSourceType dataSourceType)
        {
            string subDeviceName;
            // The local I/O gets a fixed display name. Any other id is resolved through
            // m_currEcat, so that id must name an existing module.
            if (subDeviceId == ECatSys.SLAVEID_LOCALIO)
                subDeviceName = "BRILATIA-5072(G1)";
            else
                subDeviceName = m_currEcat.GetEcatModule(subDeviceId).GetDeviceInfo().UniqueDeviceName;
            // Any entry whose name contains "Reserve" is padding and is never mapped.
            if (entry.Name.Contains("Reserve")) return;
            
            string inputPdoName;
            string newEntryName = entry.Name;
            if (dataSourceType == BrilatiaHelperFunc.DataSourceType.Input)
            {
                // A bare three-character AO name is renamed so it can match the key's PDO name.
                // For example, "AO0" becomes "AO0_ReadBack" on the input side and "AO0_Raw" on the
                // output side. Longer names such as "AO0_Status" are kept.
                if (newEntryName.Contains("AO") && entry.Name.Length == 3)
                {
                    newEntryName = entry.Name + "_ReadBack";
                }
            }
            else
            {
                if (newEntryName.Contains("AO") && entry.Name.Length == 3)
                {
                    newEntryName = entry.Name + "_Raw";
                }
            }
            var module = m_currEcat.GetModule(subDeviceId, function.functionBitMap);
            List<FmCatalog> allCatalogList;
            if (dataSourceType == BrilatiaHelperFunc.DataSourceType.Input)
            {
                allCatalogList = m_deviceViewInputCatalogList;
            }
            else
            {
                allCatalogList = m_deviceViewOutputCatalogList;
            }
            // The expected PDO name depends on the module found for this sub-device and function
            // bit map, the catalog type and the key. An entry matches only if its possibly renamed
            // name is exactly equal to this name.
            inputPdoName = FlexibleModbusTableHelper.GetPdoName(module, catalog.catalogType, function.key.keyName);
            if (newEntryName == inputPdoName)
            {
                if (function.functionType == FunctionType.SixteenBitAlignedKey || function.functionType == FunctionType.EightBitAlignedKey)
                {
                    //key index check
                    int keyIndex = function.auxiliaryKeyList.IndexOf(function.key.keyName);
                    // For bit-aligned keys the entry's bit position within its byte must equal the
                    // key's position in the auxiliary key list. For example, BitOffs 10 gives 10 %
                    // 8 = 2, so it matches only the third key. A key missing from the list gives
                    // IndexOf -1, which never matches.
                    if (entry.BitOffs % 8 != keyIndex)
                    {
                        return; //bitOffset is not match to keyIndex
                    }
                }
                //add entry to deviceView
                FmCatalog deviceViewCatalog;
                FmFunction deviceViewFunction;
                FmEntry flexEntry;
                // Catalogs and functions are looked up by name in the device view. This works
                // because InitDeviceViewCatalogList copied the names unchanged. If either lookup
                // fails, the entry is dropped.
                if (FlexibleModbusTableHelper.GetCatalogByName(catalog.catalogName, ref allCatalogList, out deviceViewCatalog))
                {
                    if (FlexibleModbusTableHelper.GetFunctionByName(function.functionName, ref deviceViewCatalog.functionList, out deviceViewFunction))
                    {
                        flexEntry = new FmEntry(subDeviceName, newEntryName);
                        flexEntry.subDeviceId = subDeviceId;
                        flexEntry.dataSourceType = dataSourceType;
                        flexEntry.indexStart = entry.Index;
                        flexEntry.indexSubStart = entry.SubIndex;
                        flexEntry.dataType = entry.Type;
                        // Only sub-devices get an instance count and a parameter interval, the
                        // interval returned through paraInterval. The local I/O entry keeps
                        // FmEntry's own values for both.
                        if (subDeviceId != ECatSys.SLAVEID_LOCALIO)
                        {
                            flexEntry.instantCount = FlexibleModbusTableHelper.GetInstantInfo(m_currEcat, subDeviceId, catalog.catalogName, FlexibleModbusTableHelper.InstantInfoType.InstantIndexOffset, ref flexEntry.paraInterval);
                        }
                        // Instance keys are sized from the instance count, while other keys are
                        // sized from the number of auxiliary keys. The paraInterval of zero takes
                        // the first branch below.
                        if (deviceViewFunction.functionType == FunctionType.InstantKey)
                        {
                            if (flexEntry.paraInterval == 0) //The0 Parameter
                            {
                                // One-bit instances are packed eight per index. For example,
                                // instantCount 10 gives 10/8 = 1 full group and 2 leftover bits,
                                // so there are 2 indexes, indexEnd is indexStart + 1 and
                                // indexSubEnd is indexSubStart + 1.
                                if (entry.BitSize == 1)
                                {
                                    uint reg16Count = flexEntry.instantCount / 8;
                                    uint bitCount = flexEntry.instantCount % 8;
                                    if (bitCount > 0)
                                    {
                                        ++reg16Count;
                                        flexEntry.indexSubEnd = flexEntry.indexSubStart + (bitCount - 1);
                                    }
                                    else
                                    {
                                        // When the count is an exact multiple of eight, the last
                                        // index is full and its sub-index end is set to 8. For
                                        // example, instantCount 16 gives indexEnd indexStart + 1
                                        // and indexSubEnd 8.
                                        flexEntry.indexSubEnd = 8;
                                    }
                                    flexEntry.indexEnd = flexEntry.indexStart + (reg16Count - 1);
                                    flexEntry.dataSizePerKey = (uint)entry.BitSize;
                                    flexEntry.instantDataSize = flexEntry.dataSizePerKey * flexEntry.instantCount;
                                    // After this point the whole parameter is one instance.
                                    // instantDataSize already holds all bits, and totalDataSize
                                    // counts bytes. Example: 10 one-bit instances give
                                    // instantDataSize 10 and totalDataSize 2, because a partial
                                    // byte is rounded up.
                                    flexEntry.instantCount = 1;
                                    flexEntry.totalDataSize = (flexEntry.instantDataSize + 7) / 8;
                                }
                                else
                                {
                                    // Wider instances sit as consecutive sub-indexes of one index,
                                    // and the byte count is truncated. For example, BitSize 16
                                    // with 4 instances gives indexSubEnd indexSubStart + 3,
                                    // instantDataSize 64 and totalDataSize 8.
                                    uint subIndexCount = flexEntry.instantCount;
                                    flexEntry.indexEnd = flexEntry.indexStart;
                                    flexEntry.indexSubEnd = flexEntry.indexSubStart + (subIndexCount - 1);
                                    flexEntry.dataSizePerKey = (uint)entry.BitSize;
                                    flexEntry.instantDataSize = flexEntry.dataSizePerKey * subIndexCount;
                                    flexEntry.instantCount = 1;
                                    flexEntry.totalDataSize = flexEntry.instantDataSize / 8;
                                }
                            }
                            else
                            {
                                uint reg16Count = 0;
                                // With a nonzero interval, each BOOL instance takes a whole byte.
                                // Because 8 × instantCount is always a multiple of eight,
                                // totalDataSize equals instantCount; for example, 3 instances take
                                // 3 bytes.
                                if (entry.Type == "BOOL")
                                {
                                    //bit
                                    flexEntry.indexEnd = flexEntry.indexStart;
                                    flexEntry.indexSubEnd = flexEntry.indexSubStart;
                                    flexEntry.dataSizePerKey = flexEntry.instantDataSize = 8;
                                    reg16Count = (flexEntry.instantDataSize * flexEntry.instantCount) / 8;
                                    if ((flexEntry.instantDataSize * flexEntry.instantCount) % 8 != 0) reg16Count++;
                                    flexEntry.totalDataSize = reg16Count;
                                }
                                else
                                {
                                    //byte
                                    flexEntry.indexEnd = flexEntry.indexStart;
                                    flexEntry.indexSubEnd = flexEntry.indexSubStart;
                                    // Non-BOOL instances keep their own bit size, and the total is
                                    // rounded up to whole bytes. For example, BitSize 16 with 3
                                    // instances gives 48 bits and totalDataSize 6, and BitSize 4
                                    // with 3 instances gives 12 bits and 2 bytes.
                                    flexEntry.dataSizePerKey = (uint)entry.BitSize;
                                    flexEntry.instantDataSize = flexEntry.dataSizePerKey; //The 1,2,3 Parameter must be 8 bit
                                    reg16Count = (flexEntry.instantDataSize* flexEntry.instantCount) / 8;
                                    if ((flexEntry.instantDataSize * flexEntry.instantCount) % 8 != 0) reg16Count++;
                                    flexEntry.totalDataSize = reg16Count;
                                }
                            }
                        }
                        else
                        {
                            // Group keys and the other non-instance kinds get the same range: one
                            // index whose sub-indexes run over all auxiliary keys. For example, 4
                            // keys give indexSubEnd indexSubStart + 3.
                            if (deviceViewFunction.functionType == FunctionType.GroupKey)
                            {
                                flexEntry.indexEnd = flexEntry.indexStart;
                                flexEntry.indexSubEnd = flexEntry.indexSubStart + (uint)function.auxiliaryKeyList.Count - 1;
                            }
                            else
                            {
                                flexEntry.indexEnd = flexEntry.indexStart;
                                flexEntry.indexSubEnd = flexEntry.indexSubStart + (uint)function.auxiliaryKeyList.Count - 1;
                            }
                            if (entry.BitSize == 1)
                            {
                                flexEntry.dataSizePerKey = (uint)entry.BitSize;
                                // One-bit keys reserve count/8 + 1 bytes per instance. For
                                // example, 5 keys give 1 byte (8 bits) and 10 keys give 2 bytes
                                // (16 bits). That byte count is then multiplied by instantCount.
                                var reserveDataLength = ((flexEntry.dataSizePerKey * deviceViewFunction.auxiliaryKeyList.Count) / 8) + 1;
                                flexEntry.instantDataSize = (uint)reserveDataLength * 8;
                                flexEntry.totalDataSize = (flexEntry.instantDataSize / 8) * flexEntry.instantCount;
                            }
                            else
                            {
                                // Wider keys take BitSize times the key count per instance. For
                                // example, 4 keys of 16 bits give 64 bits, which is 8 bytes per
                                // instance times instantCount.
                                flexEntry.dataSizePerKey = (uint)entry.BitSize;
                                flexEntry.instantDataSize = (uint)(flexEntry.dataSizePerKey * deviceViewFunction.auxiliaryKeyList.Count);
                                flexEntry.totalDataSize = (flexEntry.instantDataSize/8) * flexEntry.instantCount;
                            }
                        }
                        // Entries are appended in matching order. This order later sets their
                        // addresses in UpdateStartAddress.
                        deviceViewFunction.entryList.Add(flexEntry);
                    }
                }
            }
        }

        /// <summary>
        /// Offers every PDO entry of the given direction to one function. The local I/O entries
        /// come first, then each sub-device in index order.
        /// </summary>
        private void MatchKeyNameWithPdoEntries(FmCatalog catalog, FmFunction function, BrilatiaHelperFunc.DataSourceType dataSourceType)
        {
            //device view match
            int ecatSubDeviceCount;
            if (dataSourceType == BrilatiaHelperFunc.DataSourceType.Input)
            {
                foreach (var entry in m_brilatia5072LocalInputPdoList)
                {
                    // -1 is passed as the sub-device id for local I/O entries.
                    // MatchKeyNameWithModuleEntry checks this id to choose the fixed name and to
                    // skip the instance lookup.
                    MatchKeyNameWithModuleEntry(catalog, function, entry, -1, dataSourceType);
                }
            }
            else
            {
                foreach (var entry in m_brilatia5072LocalOutputPdoList)
                {
                    MatchKeyNameWithModuleEntry(catalog, function, entry, -1, dataSourceType);
                }
            }

            ecatSubDeviceCount = m_currEcat.GetSubDeviceCount();
            for (int i = 0; i < ecatSubDeviceCount; i++)
            {
                var subModule = m_currEcat.GetEcatModule(i);
                // A sub-device flagged with a group id conflict is skipped entirely, so none of
                // its entries appear in the map.
                if (!subModule.GetDeviceInfo().IsGroupIdComplict)
                {
                    List<EcatOdEntry> subModuleEntryList;
                    if (dataSourceType == BrilatiaHelperFunc.DataSourceType.Input)
                    {
                        subModule.GetInputPdoList(out subModuleEntryList);
                    }
                    else
                    {
                        subModule.GetOutputPdoList(out subModuleEntryList);
                    }

                    foreach (var subModuleEntry in subModuleEntryList)
                    {
                        MatchKeyNameWithModuleEntry(catalog, function, subModuleEntry, i, dataSourceType);
                    }
                }
            }
        }

        //This function only has one target. 
        //Refresh device view about the group catalog
        private void RefreshGroupCatalogList(BrilatiaHelperFunc.DataSourceType dataSourceType)
        {
            List<FmCatalog> keyViewCatalogList;

            if (dataSourceType == BrilatiaHelperFunc.DataSourceType.Input)
            {
                keyViewCatalogList = m_keyViewInputCatalogList;
            }
            else
            {
                keyViewCatalogList = m_keyViewOutputCatalogList;
            }
            // Every key view function is tested against every PDO entry of the direction. The work
            // grows with functions times entries, and it runs once per direction in the
            // constructor.
            foreach (var catalog in keyViewCatalogList)
            {
                foreach (var func in catalog.functionList)
                {
                    MatchKeyNameWithPdoEntries(catalog, func, dataSourceType);
                }
            }
        }

        /// <summary>
        /// Marks every catalog and function in both device views as selected. Entries have no flag;
        /// they follow their function in UpdateStartAddress.
        /// </summary>
        public void SelectAllNodes()
        {
            SelectAllNodesHelper(m_deviceViewInputCatalogList);
            SelectAllNodesHelper(m_deviceViewOutputCatalogList);
        }

        private void SelectAllNodesHelper(List<FmCatalog> deviceViewCatalogList)
        {
            foreach (var catalog in deviceViewCatalogList)
            {
                catalog.isSelected = true;
                foreach (var func in catalog.functionList)
                {
                    func.isSelected = true;
                }
            }
        }

        public void ClearSelectedNode()
        {
            CatalogProcess.ClearSelectedNode(m_deviceViewInputCatalogList);
            CatalogProcess.ClearSelectedNode(m_deviceViewOutputCatalogList);
        }

        /// <summary>
        /// Gives consecutive addresses to the entries of selected functions inside selected
        /// catalogs. Everything else gets uint.MaxValue. Selection flags must be set before this is
        /// called.
        /// </summary>
        private void UpdateStartAddress(List<FmCatalog> deviceViewCatalogList)
        {
            uint curStartAddress = ethernetIpStartAddress;
            foreach (var catalog in deviceViewCatalogList)
            {
                // uint.MaxValue marks "no address yet". A selected catalog with no selected
                // entries keeps it and a size of zero.
                catalog.starttAddress = uint.MaxValue;
                catalog.totalDataSize = 0;
                if (!catalog.isSelected)
                {
                    foreach (var func in catalog.functionList)
                    {
                        func.starttAddress = uint.MaxValue;
                        func.totalDataSize = 0;
                        foreach (var entry in func.entryList)
                        {
                            entry.flexStartAddr = uint.MaxValue;
                        }
                    }
                }
                else
                {
                    foreach (var func in catalog.functionList)
                    {
                        func.starttAddress = uint.MaxValue;
                        func.totalDataSize = 0;

                        // An unselected function inside a selected catalog gets no addresses. A
                        // selected function inside an unselected catalog is cleared by the branch
                        // above.
                        if (!func.isSelected)
                        {
                            foreach (var entry in func.entryList)
                            {
                                entry.flexStartAddr = uint.MaxValue;
                            }
                        }
                        else
                        {
                            foreach (var entry in func.entryList)
                            {
                                entry.flexStartAddr = curStartAddress;
                                // Addresses count bits, while totalDataSize counts bytes. For
                                // example, entries of 2 and 4 bytes get addresses 0 and 16, the
                                // next address is 48 and the function's size is 6.
                                curStartAddress += entry.totalDataSize * 8;
                                if (func.starttAddress == uint.MaxValue)
                                {
                                    func.starttAddress = entry.flexStartAddr;
                                }
                                func.totalDataSize += entry.totalDataSize;

                                // The start of a function and of a catalog is the address of its
                                // first placed entry, found through the sentinel check.
                                if (catalog.starttAddress == uint.MaxValue)
                                {
                                    catalog.starttAddress = entry.flexStartAddr;
                                }
                                catalog.totalDataSize += entry.totalDataSize;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Input and output are laid out separately, each starting at ethernetIpStartAddress.
        /// </summary>
        public void RefreshStartAddress()
        {
            UpdateStartAddress(m_deviceViewInputCatalogList);
            UpdateStartAddress(m_deviceViewOutputCatalogList);
        }

        /// <summary>
        /// Returns the internal list itself, so selection changes made by the caller take effect in
        /// the next RefreshStartAddress. Any direction other than Input returns the output list.
        /// </summary>
        public void GetDeviceViewCatalogList(EthernetIpDirection direction, out List<FmCatalog> deviceViewCatalogList)
        {
            if (direction == EthernetIpDirection.Input)
                deviceViewCatalogList = m_deviceViewInputCatalogList;
            else
                deviceViewCatalogList = m_deviceViewOutputCatalogList;
        }
    }


    /// <summary>
    /// Holds the device list of one group together with its catalog lists and group info. The
    /// catalog lists and group info are public and stay null until a caller assigns them.
    /// </summary>
    public class FlexibleModeGroupInfo
    {
        public List<FmCatalog> m_deviceViewRegCatalogList = null;
        public List<FmCatalog> m_deviceViewCoilCatalogList = null;
        private List<FmDeviceInfo> m_deviceInfo = null;
        public GroupInfo m_groupInfo = null;

        public FlexibleModeGroupInfo()
        {
            m_deviceViewRegCatalogList = null;
            m_deviceViewCoilCatalogList = null;

            m_deviceInfo = new List<FmDeviceInfo>();
        }

        public void AddDevice(FmDeviceInfo deviceInfo)
        {
            m_deviceInfo.Add(deviceInfo);
        }

        public int GetDeviceCount()
        {
            int deviceCount;

            deviceCount = m_deviceInfo.Count();
            return deviceCount;
        }

        /// <summary>
        /// An index at or beyond the count returns a new default FmDeviceInfo, so callers get an
        /// object instead of an exception for such an index.
        /// </summary>
        public FmDeviceInfo GetDeviceInfo(int index)
        {
            FmDeviceInfo deviceInfo = new FmDeviceInfo();

            if (index < m_deviceInfo.Count())
            {
                deviceInfo = m_deviceInfo[index];
            }
            return deviceInfo;
        }

        /// <summary>
        /// Compares the held device list with a list read from a file, using JsonDeviceInfoHelper,
        /// and returns its result.
        /// </summary>
        public bool VerifyDeviceListMatch(List<FmDeviceInfo> deviceInfoInFile)
        {
            bool success;
            success = JsonDeviceInfoHelper.VerifyDeviceListMatchHelper(m_deviceInfo, deviceInfoInFile);
            return success;
        }
    }
}
