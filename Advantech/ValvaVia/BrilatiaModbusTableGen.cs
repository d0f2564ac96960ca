/*
 * Builds and caches Modbus address tables that map the process data of EtherCAT sub-devices,
 * grouped by group ID, onto coil (0x) and holding-register (4x) addresses.
 * GenerateModbusAddressTable walks each group's sub-device range; for each device BuildModbusInfo
 * either reserves address space or calls GenerateModbusInfo, which turns the device's input and
 * output PDO entry lists into ModbusInfo records through GenerateModbusInfo4x or
 * GenerateModbusInfo0x. Separate passes build fixed-layout tables for DO pulse and DI counter
 * channels, and a coupler status block is put first in the holding-register table. Each generated
 * list is stored in an instance field, and later calls return the stored list instead of
 * rebuilding it.
 */
using System;
using System.Collections.Generic;

namespace Advantech.ValvaVia
{
    public class BrilatiaModbusTableGen
    {
        /// <summary>
        /// Cached results of GenerateModbusAddressTable. The 0x list serves ModbusCommandType.Coil
        /// and the 4x list serves every other command type; null means the list has not been
        /// generated yet.
        /// </summary>
        private List<SlaveModbusTable> m_modbusTable4x, m_modbusTable0x;
        /// <summary>
        /// Cached result of GenerateModbusAddressTableDoPulse4x. Once it is set, even to an empty
        /// list, later calls return it unchanged.
        /// </summary>
        private List<SlaveModbusTable> m_modbusTableDoPulse4x;
        /// <summary>
        /// Cached result of GenerateModbusAddressTableDiCounter4x. It is only set when at least one
        /// device table was produced, so an empty result is rebuilt on the next call.
        /// </summary>
        private List<SlaveModbusTable> m_modbusTableDiCounter4x;

        /// <summary>
        /// First address of each group's general table, used for coil numbering as well as register
        /// numbering. Every group restarts at this value, so an address is only unique within its
        /// group.
        /// </summary>
        const uint fixedModeSubModuleStartAddress = 5001;
        /// <summary>
        /// First register of each group's DI counter table. Each counter channel takes 5
        /// consecutive registers from here on.
        /// </summary>
        const uint fixedModeSubModuleDiCounterStartAddress = 7001;
        /// <summary>
        /// First register of each group's DO pulse table. Each pulse channel takes 5 consecutive
        /// registers from here on.
        /// </summary>
        const uint fixedModeSubModuleDoPulseStartAddress = 8001;
        /// <summary>
        /// Fixed register block for the BRILATIA-5070 coupler status. It is only added to the
        /// HoldRegister table.
        /// </summary>
        const uint fixedMode5070StartAddress = 9901;

        public BrilatiaModbusTableGen()
        {
        }

        /// <summary>
        /// Searches the table's entries in order for the first whose name equals modbusName
        /// exactly. It returns that entry's address as rendered by addrInfo.ToString(), or null
        /// when the entry array is null or nothing matches.
        /// </summary>
        public static string GetModbusAddress(ref SlaveModbusTable slaveModbusTable, string modbusName)
        {
            string addrStr = null;
            if (slaveModbusTable.ModbusInfoArray == null)
            {
                return addrStr;
            }
            int modbusInfoCount = slaveModbusTable.ModbusInfoArray.Length;
            for (int i = 0; i < modbusInfoCount; ++i)
            {
                if (slaveModbusTable.ModbusInfoArray[i].name == modbusName)
                {
                    addrStr = slaveModbusTable.ModbusInfoArray[i].addrInfo.ToString();
                    break;
                }
            }
            return addrStr;
        }

        /// <summary>
        /// Register offset for a block of bytes. The byte count is halved, and an odd byte count
        /// adds one more word. Example: 6 bytes gives start + 3, 5 bytes gives start + 3.
        /// 4 bytes gives start + 2.
        /// </summary>
        private static uint AppendModbusOffset(uint startAddress, uint offsetByteSize)
        {
            uint offsetWordSize = offsetByteSize / 2;
            if (offsetByteSize % 2 > 0)
            { offsetWordSize++;}
            return startAddress + offsetWordSize;
        }

        /// <summary>
        /// Coil-space counterpart of AppendModbusOffset. The byte count is rounded up to an even
        /// number and each byte takes 8 coil addresses. Example: 3 bytes becomes 4, giving start +
        /// 32; 4 bytes also gives start + 32; 0 bytes leaves start unchanged. This keeps coil
        /// blocks on the same word boundaries as the register layout.
        /// </summary>
        private static uint AppendModbusOffset0x(uint startAddress, uint offsetByteSize)
        {
            uint offsetWordSize = offsetByteSize;
            if (offsetByteSize % 2 > 0)
            { offsetWordSize++; }
            return startAddress + offsetWordSize*8;
        }
        //1. Append Pdo content.
        //2. If Pdo content need to append with reserve space for next pdo content alignment. Try to append it.
        private static uint GenerateModbusInfo(BrilatiaGeneralModule module, ModbusCommandType modbusCmdType, uint startAddress, bool isPdoOutEnabled, ref List<ModbusInfo> modbusInfos)
        {
            // After each direction, the start advances by the module's full PDO byte size, not by
            // the entries emitted, so reserved or skipped entries still occupy addresses and the
            // next module starts after them. Coil example: a 3-byte input moves the start by 24 +
            // 8 = 32 coils, the same as AppendModbusOffset0x. Register example: 3 bytes moves it
            // by 1 + 1 = 2 registers. If a direction's entry list is empty, the start does not
            // advance for that direction even when its size is non-zero.
            uint pdoInSize = (uint)module.GetPdoInSize();
            uint pdoOutSize = (uint)module.GetPdoOutSize();

            if (modbusCmdType == ModbusCommandType.Coil) // 0x
            {
                List<EcatOdEntry> PdoInfos;
                module.GetInPdoMap(out PdoInfos);
                if (PdoInfos.Count != 0)
                {
                    GenerateModbusInfo0x(ref PdoInfos, startAddress, ref modbusInfos, true);
                    //Set input pdo start address for next pdo content append.
                    startAddress = startAddress + pdoInSize*8;
                    //If need append with reserve space.
                    if (pdoInSize % 2 != 0)
                        startAddress = startAddress + 8;
                }

                module.GetOutPdoMap(out PdoInfos);
                // Output entries are mapped, and their space is reserved, only when output PDO is
                // enabled for this device. Otherwise the next module begins right after the padded
                // input block.
                if (PdoInfos.Count != 0 & isPdoOutEnabled)
                {
                    GenerateModbusInfo0x(ref PdoInfos, startAddress, ref modbusInfos, false);
                    //Set output pdo start address for next pdo content append.
                    startAddress = startAddress + pdoOutSize*8;
                    //If need append with reserve space.
                    if ((pdoOutSize % 2) != 0)
                        startAddress = startAddress + 8;
                }
            }
            else //4x
            {
                List<EcatOdEntry> PdoInfos;
                module.GetInPdoMap(out PdoInfos);
                if (PdoInfos.Count != 0)
                {
                    // Addresses inside this call come from each entry's own bit offset, so the
                    // block is laid out relative to startAddress without a running per-entry
                    // counter.
                    GenerateModbusInfo4x(ref PdoInfos, startAddress, ref modbusInfos, true);
                    //Set input pdo start address for next pdo content append.
                    startAddress = startAddress + (pdoInSize / 2);
                    //If need append with reserve space.
                    if ((pdoInSize % 2) !=0)
                    { startAddress++; }
                }

                module.GetOutPdoMap(out PdoInfos);
                if (PdoInfos.Count != 0 & isPdoOutEnabled)
                {
                    GenerateModbusInfo4x(ref PdoInfos, startAddress, ref modbusInfos, false);
                    //Set output pdo start address for next pdo content append.
                    startAddress = startAddress + (pdoOutSize / 2);
                    //If need append with reserve space.
                    if ((pdoOutSize % 2) !=0)
                    { startAddress++; }
                }
            }
            return startAddress;
        }
        /// <summary>
        /// Converts one direction's PDO entries into holding-register records at startAddress plus
        /// each entry's word offset. Entries narrower than 16 bits become bit fields inside a
        /// register; wider entries become whole registers.
        /// </summary>
        private static void GenerateModbusInfo4x(ref List<EcatOdEntry> PdoInfos, uint startAddress, ref List<ModbusInfo> modbusInfos, bool isInput)
        {
            int pdoInfosIndex;
            uint modbus4xAddr = 0;
            string cmdType = "4x";
            ModbusInfo tmpModbusInfo = new ModbusInfo();
            for (pdoInfosIndex = 0; pdoInfosIndex < PdoInfos.Count; pdoInfosIndex++)
            {   //Remove reserve entry
                // Entries whose name contains "Reserve" produce no record. Because addresses come
                // from BitOffs, their bits still occupy register space.
                if (PdoInfos[pdoInfosIndex].Name.Contains("Reserve") == true)
                {
                    continue;
                }

                tmpModbusInfo.name = PdoInfos[pdoInfosIndex].Name;
                tmpModbusInfo.BitOffsetInByte = PdoInfos[pdoInfosIndex].BitOffs % 8;
                // For 3-character names containing AO, such as "AO0", input entries become
                // "AO0_ReadBack" and output entries become "AO0_Raw", so the two directions of an
                // analog output get distinct names. Longer names keep their original form.
                if (isInput)
                {
                    //If it's a AO module. Modify it's feedback name.
                    if ((PdoInfos[pdoInfosIndex].Name.Contains("AO")) == true && PdoInfos[pdoInfosIndex].Name.Length == 3)
                    {
                        tmpModbusInfo.name = PdoInfos[pdoInfosIndex].Name+"_ReadBack";
                    }      
                }
                else
                {
                    //If it's a AO module. Modify it's output name.
                    if ((PdoInfos[pdoInfosIndex].Name.Contains("AO")) == true && PdoInfos[pdoInfosIndex].Name.Length == 3)
                    {
                        tmpModbusInfo.name = PdoInfos[pdoInfosIndex].Name+"_Raw";
                    }
                }

                // Each register holds 16 bits, so an entry's register is its bit offset divided by
                // 16. Example: start 5001 and BitOffs 35 give register 5003.
                modbus4xAddr = startAddress + (uint)PdoInfos[pdoInfosIndex].BitOffs / 16;
                tmpModbusInfo.addrInfo = new ModbusAddrInfo(cmdType, modbus4xAddr);
                tmpModbusInfo.lengthInfo = new ModbusLengthInfo();
                if (PdoInfos[pdoInfosIndex].BitSize < 16) // if pdo type is boolean
                {
                    // Continuing the example, a 1-bit entry at BitOffs 35 gets subAddress 3 (its
                    // bit within register 5003) and BitOffsetInByte 3 (its bit within its byte).
                    // Length is counted in bits.
                    tmpModbusInfo.addrInfo.subAddress = PdoInfos[pdoInfosIndex].BitOffs % 16;
                    tmpModbusInfo.lengthInfo.length = PdoInfos[pdoInfosIndex].BitSize;	//only length in bits
                    tmpModbusInfo.lengthInfo.unit = "bit";
                }
                else
                {
                    // Length is counted in whole registers, with any remainder dropped: 32 bits
                    // gives 2, 16 gives 1, and 24 would give 1.
                    tmpModbusInfo.lengthInfo.length = PdoInfos[pdoInfosIndex].BitSize / 16;	//only length in words
                    tmpModbusInfo.lengthInfo.unit = "word";
                }
                tmpModbusInfo.dataType = PdoInfos[pdoInfosIndex].Type;
                modbusInfos.Add(tmpModbusInfo);
            }
        }

        /// <summary>
        /// Coil counterpart of GenerateModbusInfo4x, using one coil address per bit at startAddress
        /// plus the entry's bit offset. Only entries narrower than 16 bits get a record. Wider
        /// entries are left out of the coil table but still occupy the coil addresses their bit
        /// offsets span.
        /// </summary>
        private static void GenerateModbusInfo0x(ref List<EcatOdEntry> PdoInfos, uint startAddress, ref List<ModbusInfo> modbusInfos, bool isInput)
        {
            int pdoInfosIndex;
            uint modbus0xAddr = 0;
            string cmdType = "0x";
            ModbusInfo tmpModbusInfo = new ModbusInfo();
            for (pdoInfosIndex = 0; pdoInfosIndex < PdoInfos.Count; pdoInfosIndex++)
            {   //Remove reserve entry
                if (PdoInfos[pdoInfosIndex].Name.Contains("Reserve") == true)
                {
                    continue;
                }

                tmpModbusInfo.name = PdoInfos[pdoInfosIndex].Name;
                tmpModbusInfo.BitOffsetInByte = PdoInfos[pdoInfosIndex].BitOffs % 8;
                if (PdoInfos[pdoInfosIndex].BitSize < 16) // if pdo type is boolean
                {
                    // Example: start 5001 and BitOffs 10 give coil 5011. A 2-bit entry there
                    // covers 5011 and 5012 and is recorded with length 2 in bits.
                    modbus0xAddr = startAddress + (uint)PdoInfos[pdoInfosIndex].BitOffs;
                    tmpModbusInfo.addrInfo = new ModbusAddrInfo(cmdType, modbus0xAddr);
                    tmpModbusInfo.lengthInfo = new ModbusLengthInfo();
                    tmpModbusInfo.lengthInfo.length = PdoInfos[pdoInfosIndex].BitSize;	//only length in bits
                    tmpModbusInfo.lengthInfo.unit = "bit";
                    tmpModbusInfo.dataType = PdoInfos[pdoInfosIndex].Type;
                    modbusInfos.Add(tmpModbusInfo);
                }
            }
        }

        /// <summary>
        /// Extracts the number from the first "(G&lt;digits&gt;)" in a name; for example,
        /// "name(G2)" yields "2". This is the format used for the coupler table's name. Returns an
        /// empty string when no such group tag is present. The regex has a 2-second match timeout,
        /// so a longer match throws RegexMatchTimeoutException.
        /// </summary>
        public static string GetGroupIdFromModuleNameWithId(string modbusModuleName)
        {
            string groupId = "";
            System.Text.RegularExpressions.Regex reGid = new System.Text.RegularExpressions.Regex(@"\((G\d+)\)", System.Text.RegularExpressions.RegexOptions.None, TimeSpan.FromSeconds(2));
            System.Text.RegularExpressions.Match mGId = reGid.Match(modbusModuleName);
            if (mGId.Success) { groupId = mGId.Groups[1].Value.Substring(1); }
            return groupId;
        }

        /// <summary>
        /// Builds the fixed status block of the coupler as a single table. Entries are laid end to
        /// end, each sized from the unmanaged size of the matching CouplerData field, so the
        /// register layout follows that struct's field sizes.
        /// </summary>
        void GenerateModbusAddressTableForBrilatia5070(List<SlaveModbusTable> modbusTable)
        {
            List<EcatOdEntry> PdoInfos = new List<EcatOdEntry>();
            int bitOffs, bitSize;
            List<ModbusInfo> modbusInfos;
            uint ModbusBaseAddr = fixedMode5070StartAddress;
            SlaveModbusTable slaveModbusTable;
            string name;
            CouplerData cpDat = new CouplerData();
            bitOffs = 0;
            // Marshal.SizeOf gives the field's unmanaged size in bytes, multiplied by 8 for bits.
            // For example, a 2-byte field becomes a 16-bit entry spanning one register, and the
            // next entry starts 16 bits later.
            bitSize = System.Runtime.InteropServices.Marshal.SizeOf(cpDat.Over_Voltage_1) * 8;
            PdoInfos.Add(new EcatOdEntry { Name = "Over_Voltage_1", BitOffs = bitOffs, BitSize = bitSize, Type = "UINT" });
            bitOffs += bitSize;

            bitSize = System.Runtime.InteropServices.Marshal.SizeOf(cpDat.Under_Voltage_1) * 8;
            PdoInfos.Add(new EcatOdEntry { Name = "Under_Voltage_1", BitOffs = bitOffs, BitSize = bitSize, Type = "UINT" });
            bitOffs += bitSize;

            bitSize = System.Runtime.InteropServices.Marshal.SizeOf(cpDat.Over_Voltage_2) * 8;
            PdoInfos.Add(new EcatOdEntry { Name = "Over_Voltage_2", BitOffs = bitOffs, BitSize = bitSize, Type = "UINT" });
            bitOffs += bitSize;

            bitSize = System.Runtime.InteropServices.Marshal.SizeOf(cpDat.Under_Voltage_2) * 8;
            PdoInfos.Add(new EcatOdEntry { Name = "Under_Voltage_2", BitOffs = bitOffs, BitSize = bitSize, Type = "UINT" });
            bitOffs += bitSize;

            bitSize = System.Runtime.InteropServices.Marshal.SizeOf(cpDat.Over_Current) * 8;
            PdoInfos.Add(new EcatOdEntry { Name = "Over_Current", BitOffs = bitOffs, BitSize = bitSize, Type = "UINT" });
            bitOffs += bitSize;

            bitSize = System.Runtime.InteropServices.Marshal.SizeOf(cpDat.Voltage_1) * 8;
            PdoInfos.Add(new EcatOdEntry { Name = "Voltage_1", BitOffs = bitOffs, BitSize = bitSize, Type = "UINT" });
            bitOffs += bitSize;

            bitSize = System.Runtime.InteropServices.Marshal.SizeOf(cpDat.Voltage_2) * 8;
            PdoInfos.Add(new EcatOdEntry { Name = "Voltage_2", BitOffs = bitOffs, BitSize = bitSize, Type = "UINT" });
            bitOffs += bitSize;

            bitSize = System.Runtime.InteropServices.Marshal.SizeOf(cpDat.Current) * 8;
            PdoInfos.Add(new EcatOdEntry { Name = "Current", BitOffs = bitOffs, BitSize = bitSize, Type = "UINT" });
            bitOffs += bitSize;

            bitSize = System.Runtime.InteropServices.Marshal.SizeOf(cpDat.ID_Switch) * 8;
            PdoInfos.Add(new EcatOdEntry { Name = "ID_Switch", BitOffs = bitOffs, BitSize = bitSize, Type = "UINT" });
            bitOffs += bitSize;

            bitSize = System.Runtime.InteropServices.Marshal.SizeOf(cpDat.Current_Slave_Count) * 8;
            // The CouplerData field Current_Slave_Count is published under the name
            // Current_SubDevice_Count with type DINT.
            PdoInfos.Add(new EcatOdEntry { Name = "Current_SubDevice_Count", BitOffs = bitOffs, BitSize = bitSize, Type = "DINT" });
            bitOffs += bitSize;

            bitSize = System.Runtime.InteropServices.Marshal.SizeOf(cpDat.Cable_Redundancy_Status) * 8;
            PdoInfos.Add(new EcatOdEntry { Name = "Cable_Redundancy_Status", BitOffs = bitOffs, BitSize = bitSize, Type = "UINT" });
            bitOffs += bitSize;

            bitSize = System.Runtime.InteropServices.Marshal.SizeOf(cpDat.Cable_Redundancy_Linking) * 8;
            PdoInfos.Add(new EcatOdEntry { Name = "Cable_Redundancy_Linking", BitOffs = bitOffs, BitSize = bitSize, Type = "UINT" });
            bitOffs += bitSize;

            modbusInfos = new List<ModbusInfo>();
            // The entries are passed as input entries, so none of them is renamed. Each lands at
            // 9901 plus its word offset.
            GenerateModbusInfo4x(ref PdoInfos, ModbusBaseAddr, ref modbusInfos, true);

            slaveModbusTable = new SlaveModbusTable();
            // The table is keyed to ECatSys.SLAVEID_LOCALIO and named "<product>(G<lead group>)",
            // the form that GetGroupIdFromModuleNameWithId parses back into a group ID.
            slaveModbusTable.SubDeviceId = ECatSys.SLAVEID_LOCALIO;
            name = String.Format("{0}(G{1})", ECatSys.productNameOfBrilatia5070, ECatSys.GroupIdOfLeadCoupler);
            slaveModbusTable.ModuleNameWithID = name;
            slaveModbusTable.ModbusInfoArray = new ModbusInfo[modbusInfos.Count];
            SlaveModbusTable tmpSlaveModbusTable = slaveModbusTable;
            for (int i = 0; i < modbusInfos.Count; i++)
            { tmpSlaveModbusTable.ModbusInfoArray[i] = modbusInfos[i]; }
            modbusTable.Add(slaveModbusTable);
        }

        private List<SlaveModbusTable> GetModbusTableDoPulse4x()    {   return m_modbusTableDoPulse4x;  }

        private void SetModbusTableDoPulse4x(List<SlaveModbusTable> modbusTable)     {  m_modbusTableDoPulse4x = modbusTable; }

        private List<SlaveModbusTable> GetModbusTableDiCounter4x() {   return m_modbusTableDiCounter4x; }

        private void SetModbusTableDiCounter4x(List<SlaveModbusTable> modbusTable) { m_modbusTableDiCounter4x = modbusTable; }

        /// <summary>
        /// Every command type other than Coil, not only HoldRegister, reads and writes the 4x
        /// cache, so all register types share one list. The coupler block is in that list only if
        /// HoldRegister was the type that built it.
        /// </summary>
        private List<SlaveModbusTable> GetModbusTable(ModbusCommandType modbusCmdType)
        {
            if (modbusCmdType == ModbusCommandType.Coil)    //0x
            {  return m_modbusTable0x;   }
            return m_modbusTable4x;//4x
        }
        private void SetModbusTable(ModbusCommandType modbusCmdType, List<SlaveModbusTable> modbusTable)
        {
            if (modbusCmdType == ModbusCommandType.Coil)    //0x
            { m_modbusTable0x = modbusTable; }
            else
            { m_modbusTable4x = modbusTable; }
        }

        /// <summary>
        /// For each group, builds one register table for every pulse-capable DO device in the
        /// group's sub-device range, then caches the combined list. Devices are visited in
        /// sub-device order, and each table continues from the addresses of the previous one in the
        /// same group.
        /// </summary>
        public void GenerateModbusAddressTableDoPulse4x(ECatSys ecatSys, out List<SlaveModbusTable> modbusTable)
        {
            modbusTable = GetModbusTableDoPulse4x();
            // Any list stored earlier, including an empty one, is returned as is.
            if (modbusTable != null)  //An already generated DO Pulse Modbus Table exists, avoid duplicate generation.
                return;

            modbusTable = new List<SlaveModbusTable>();
            int subDeviceCnt = ecatSys.GetSubDeviceCount();

            List<int> s_groupIds = new List<int>();
            foreach (GroupInfo groupInfo in ecatSys.GetGroupInfoList())
            {
                // The start address is reset for every group, so the first DO pulse device of each
                // group begins at 8001.
                uint tmpStartAddress = fixedModeSubModuleDoPulseStartAddress;
                // A group ID seen earlier is skipped, so only the first GroupInfo with each ID
                // defines that group's range.
                if (s_groupIds.Contains(groupInfo.GroupId) == false) //Only generate modbus table for un-parsed group id.
                {
                    s_groupIds.Add(groupInfo.GroupId);
                    for (int i = 0; i < subDeviceCnt; i++)
                    {
                        // Sub-device IDs from FirstSubDeviceId to LastSubDeviceId, inclusive,
                        // belong to the group. The loop scans all IDs and keeps only those.
                        if ((i >= groupInfo.FirstSubDeviceId) && (i <= groupInfo.LastSubDeviceId))
                        {
                            DeviceInfo deviceInfo = new DeviceInfo();
                            ecatSys.GetDeviceInfo(i, ref deviceInfo);
                            // Only these five product types get DO pulse registers. Every other
                            // device is skipped without consuming addresses.
                            if ((deviceInfo.ProductType != ECatSys.productNameOfBrilatia5056) &&
                                    (deviceInfo.ProductType != ECatSys.productNameOfBrilatia5056SO) &&
                                    (deviceInfo.ProductType != ECatSys.productNameOfBrilatia5057) &&
                                    (deviceInfo.ProductType != ECatSys.productNameOfBrilatia5057SO) &&
                                    (deviceInfo.ProductType != ECatSys.productNameOfBrilatia5060))
                            { continue; }

                            // The DO module is cast directly and its channel count sizes the
                            // table. tmpStartAddress comes back advanced past this device's
                            // registers.
                            BrilatiaDoModule brilatiaModule = (BrilatiaDoModule)(ecatSys.GetModule(i, FunctionBitMap.DO));
                            GenerateModbusAddressTableForDoPulse4x(ref tmpStartAddress, deviceInfo, brilatiaModule.GetChannelCount(), modbusTable);
                        }

                    }
                }

            }//By now, we have generated a ModbusAddressTableForDioPulse.
            SetModbusTableDoPulse4x(modbusTable);
        }
        /// <summary>
        /// Lays out 5 registers per DO channel: mode and start flag (1), pulse count (2), high
        /// width (1) and low width (1). Example: 2 channels starting at 8001 put DO0 at 8001–8005
        /// and DO1 at 8006–8010, and startAddress comes back as 8011 (bitOffset 160 / 16 = 10).
        /// </summary>
        private void GenerateModbusAddressTableForDoPulse4x(ref uint startAddress, DeviceInfo deviceInfo, uint doChCnt, List<SlaveModbusTable> modbusTable)
        {
            List<EcatOdEntry> PdoInfos = new List<EcatOdEntry>();
            int pdoEntrySize = 16;              //Set pdo entry size with 1 word (16 bits).
            int bitOffset = 0;
            int bitSize = 0;
            for (int channelIndex = 0; channelIndex < doChCnt; channelIndex++)
            {
                bitSize = pdoEntrySize;
                PdoInfos.Add(new EcatOdEntry { Name = String.Format("DO{0}_ModeAndStartFlag", channelIndex), BitOffs = bitOffset, BitSize = bitSize, Type = "USHORT" });
                bitOffset += bitSize;

                bitSize = 2 * pdoEntrySize;
                PdoInfos.Add(new EcatOdEntry { Name = String.Format("DO{0}_PulseOutCount", channelIndex), BitOffs = bitOffset, BitSize = bitSize, Type = "UINT" });
                bitOffset += bitSize;

                bitSize = pdoEntrySize;
                PdoInfos.Add(new EcatOdEntry { Name = String.Format("DO{0}_PulseOutHighWidth", channelIndex), BitOffs = bitOffset, BitSize = bitSize, Type = "USHORT" });
                bitOffset += bitSize;

                bitSize = pdoEntrySize;
                PdoInfos.Add(new EcatOdEntry { Name = String.Format("DO{0}_PulseOutLowWidth", channelIndex), BitOffs = bitOffset, BitSize = bitSize, Type = "USHORT" });
                bitOffset += bitSize;
            }//By now, we have built the struct of PdoOut.
            List<ModbusInfo> modbusInfos = new List<ModbusInfo>();
            // Passing false only affects AO renaming, which none of these names trigger.
            GenerateModbusInfo4x(ref PdoInfos, startAddress, ref modbusInfos, false);
            // bitOffset is always a multiple of 16 here, so the division gives the exact number of
            // registers used.
            startAddress = startAddress + (uint)(bitOffset/pdoEntrySize);
            SlaveModbusTable dio8patModuleModbusTable = new SlaveModbusTable();
            dio8patModuleModbusTable.SubDeviceId = deviceInfo.SubDeviceId;
            // A device with no unique name gets an empty name string rather than null.
            dio8patModuleModbusTable.ModuleNameWithID = deviceInfo.UniqueDeviceName ?? "";
            dio8patModuleModbusTable.ModbusInfoArray = new ModbusInfo[modbusInfos.Count];
            SlaveModbusTable tmpSlaveModbusTable = dio8patModuleModbusTable;

            for (int i = 0; i < modbusInfos.Count; i++)
            { tmpSlaveModbusTable.ModbusInfoArray[i] = modbusInfos[i]; }
            modbusTable.Add(dio8patModuleModbusTable);
        }

        /// <summary>
        /// Uses the same group walk as GenerateModbusAddressTableDoPulse4x, but for counter-capable
        /// DI product types, and starts each group at 7001.
        /// </summary>
        public void GenerateModbusAddressTableDiCounter4x(ECatSys ecatSys, out List<SlaveModbusTable> modbusTable)
        {
            modbusTable = GetModbusTableDiCounter4x();
            if (modbusTable != null)  //An already generated DiCounter Modbus Table exists,avoid duplicate generation.
                return;
            modbusTable = new List<SlaveModbusTable>();
            int subDeviceCnt = ecatSys.GetSubDeviceCount();

            List<int> s_groupIds = new List<int>();
            foreach (GroupInfo groupInfo in ecatSys.GetGroupInfoList())
            {
                uint tmpStartAddress = fixedModeSubModuleDiCounterStartAddress;
                if (s_groupIds.Contains(groupInfo.GroupId) == false) //Only generate modbus table for un-parsed group id.
                {
                    s_groupIds.Add(groupInfo.GroupId);
                    for (int i = 0; i < subDeviceCnt; i++)
                    {
                        if ((i >= groupInfo.FirstSubDeviceId) && (i <= groupInfo.LastSubDeviceId))
                        {
                            DeviceInfo deviceInfo = new DeviceInfo();
                            ecatSys.GetDeviceInfo(i, ref deviceInfo);
                            if ((deviceInfo.ProductType != ECatSys.productNameOfBrilatia5052) &&
                                (deviceInfo.ProductType != ECatSys.productNameOfBrilatia5051) &&
                                (deviceInfo.ProductType != ECatSys.productNameOfBrilatia5060) &&
                                (deviceInfo.ProductType != ECatSys.productNameOfBrilatia5001))
                            { continue; }

                            BrilatiaDiModule brilatiaModule = (BrilatiaDiModule)(ecatSys.GetModule(i, FunctionBitMap.DI));
                            // Devices for which GetModule returns null are skipped without
                            // consuming addresses.
                            if (brilatiaModule == null)
                            { continue; }
                            GenerateModbusAddressTableForDiCounter4x(ref tmpStartAddress, deviceInfo, brilatiaModule.GetChannelCount(), modbusTable);
                        }
                    }
                }
            }//By now, we have generated a ModbusAddressTableForDioCounter.
            // The result is cached only when it is non-empty, so a system with no counter devices
            // is scanned again on every call.
            if (modbusTable.Count > 0)
            { SetModbusTableDiCounter4x(modbusTable);}
        }
        /// <summary>
        /// Lays out 5 registers per DI channel: function state (1), counter boundary (2) and
        /// counter value (2). Example: 3 channels at 7001 put DI0 at 7001–7005, DI1 at 7006–7010
        /// and DI2 at 7011–7015, and startAddress comes back as 7016 (240 bits / 16 = 15).
        /// </summary>
        private void GenerateModbusAddressTableForDiCounter4x(ref uint startAddress, DeviceInfo deviceInfo, uint diChCnt, List<SlaveModbusTable> modbusTable)
        {
            List<EcatOdEntry> PdoInfos = new List<EcatOdEntry>();
            int pdoEntrySize = 16;              //Set pdo entry size with 1 word (16 bits).
            int bitOffset = 0;
            int bitSize = 0;
            for (int channelIndex = 0; channelIndex < diChCnt; channelIndex++)
            {
                bitSize = pdoEntrySize;
                PdoInfos.Add(new EcatOdEntry { Name = String.Format("DI{0}_FunctionState", channelIndex), BitOffs = bitOffset, BitSize = bitSize, Type = "USHORT" });
                bitOffset += bitSize;

                bitSize = 2 * pdoEntrySize;
                PdoInfos.Add(new EcatOdEntry { Name = String.Format("DI{0}_CounterBoundary", channelIndex), BitOffs = bitOffset, BitSize = bitSize, Type = "UINT" });
                bitOffset += bitSize;

                bitSize = 2 * pdoEntrySize;
                PdoInfos.Add(new EcatOdEntry { Name = String.Format("DI{0}_CounterValue", channelIndex), BitOffs = bitOffset, BitSize = bitSize, Type = "UINT" });
                bitOffset += bitSize;
            }//By now, we have built the struct of PdoOut.
            List<ModbusInfo> modbusInfos = new List<ModbusInfo>();
            GenerateModbusInfo4x(ref PdoInfos, startAddress, ref modbusInfos, false);
            startAddress = startAddress + (uint)(bitOffset / pdoEntrySize);
            SlaveModbusTable dio8patModuleModbusTable = new SlaveModbusTable();
            dio8patModuleModbusTable.SubDeviceId = deviceInfo.SubDeviceId;
            dio8patModuleModbusTable.ModuleNameWithID = deviceInfo.UniqueDeviceName ?? "";
            dio8patModuleModbusTable.ModbusInfoArray = new ModbusInfo[modbusInfos.Count];
            SlaveModbusTable tmpSlaveModbusTable = dio8patModuleModbusTable;
            for (int i = 0; i < modbusInfos.Count; i++)
            { tmpSlaveModbusTable.ModbusInfoArray[i] = modbusInfos[i]; }
                modbusTable.Add(dio8patModuleModbusTable);
    
        }

        /// <summary>
        /// Returns the cached general table for the command type, or builds it. For HoldRegister
        /// the coupler block is added first. Each group is then walked from 5001, and
        /// BuildModbusInfo runs for every sub-device in the group's range. tmpStartAddress is
        /// carried from one device to the next, so a device's addresses depend on the PDO sizes of
        /// all earlier devices in the same group.
        /// </summary>
        public void GenerateModbusAddressTable(ECatSys ecatSys, out List<SlaveModbusTable> modbusTable, ModbusCommandType modbusCmdType)
        {
            modbusTable = GetModbusTable(modbusCmdType);
            if (modbusTable != null)  //An already generated modbus table.
                return;

            modbusTable = new List<SlaveModbusTable>();
            if (modbusCmdType == ModbusCommandType.HoldRegister)
            {
                GenerateModbusAddressTableForBrilatia5070(modbusTable);
            }
            int subDeviceCnt = ecatSys.GetSubDeviceCount();

            List<int> s_groupIds = new List<int>();
            foreach (GroupInfo groupInfo in ecatSys.GetGroupInfoList())
            {
                // Every group restarts at 5001, for coils as well as registers.
                uint tmpStartAddress = fixedModeSubModuleStartAddress;
                if (s_groupIds.Contains(groupInfo.GroupId) == false) //Only generate modbus table for un-parsed group id.
                {
                    s_groupIds.Add(groupInfo.GroupId);
                    for (int i = 0; i < subDeviceCnt; i++)
                    {
                        if ((i >= groupInfo.FirstSubDeviceId) && (i <= groupInfo.LastSubDeviceId))
                        {
                            DeviceInfo deviceInfo = new DeviceInfo();
                            ecatSys.GetDeviceInfo(i, ref deviceInfo);
                            SlaveModbusTable slaveModbusTable = new SlaveModbusTable();
                            // BuildModbusInfo can advance tmpStartAddress even when it returns
                            // false. This keeps later devices at the same addresses whether or not
                            // the earlier ones are listed.
                            if (BuildModbusInfo(ecatSys, i, modbusCmdType, deviceInfo.UniqueDeviceName, ref tmpStartAddress, ref slaveModbusTable))
                            { modbusTable.Add(slaveModbusTable);}
                        }//if ((i >= groupInfo.FirstSubDeviceId) && (i <= groupInfo.LastSubDeviceId))
                    }//for (int i = 0; i < subDeviceCnt; i++)
                }//if (s_groupIds.Contains(groupInfo.GroupId) == false)
            }//foreach (GroupInfo groupInfo in ecatSys.GetGroupInfoList())
            // The list is stored in the 0x or 4x cache, following GetModbusTable's rule.
            SetModbusTable(modbusCmdType, modbusTable);
        }

        /// <summary>
        /// Fills modbusTable for one sub-device and advances startAddress past the device's PDO
        /// space. Returns true only when at least one entry was produced.
        /// </summary>
        private bool BuildModbusInfo(ECatSys ecatSys, int subDeviceId, ModbusCommandType modbusCmdType, string uniqueDeviceName , ref uint startAddress, ref SlaveModbusTable modbusTable)
        {
            BrilatiaGeneralModule brilatiaGeneralModule;
            List<ModbusInfo> modbusInfos =  new List<ModbusInfo>();
            ecatSys.GetGeneralModule(subDeviceId, out brilatiaGeneralModule);
            ecatSys.GetSubDeviceList();
            FunctionBitMap brilatiaFunctionId = ecatSys.GetFunctionBitMap(subDeviceId);
            // Output PDO is treated as enabled unless the system supports disabling it and the
            // device reports it disabled.
            bool isPdoOutEnabled = true;
            if (ecatSys.IsSupportDisableOutputPdo)
            { ecatSys.GetEcatModule(subDeviceId).GetOutPdoEnabled(ref isPdoOutEnabled); }

            // Modules that are General or carry the COM bit get no entries, but their input size,
            // and their output size when output is enabled, is still reserved.
            if ((brilatiaFunctionId == FunctionBitMap.General) || ((brilatiaFunctionId & FunctionBitMap.COM) == FunctionBitMap.COM))
            {   //If it's a non pdo type of module. It will be ignored by this process.
                uint ModuleSize = (uint)brilatiaGeneralModule.GetPdoInSize();
                uint pdoOutSize = (uint)brilatiaGeneralModule.GetPdoOutSize();
                // Example for such a device with 3 input bytes and 2 output bytes: registers go
                // 5001 → 5003 → 5004, and coils go 5001 → 5033 → 5049.
                if ((ModuleSize + pdoOutSize) != 0)
                {   //Append pdo space for these unsupported modbus data type of pdo.
                    if (modbusCmdType == ModbusCommandType.Coil)
                    {
                        startAddress = AppendModbusOffset0x(startAddress, ModuleSize);
                        if (isPdoOutEnabled)
                            startAddress = AppendModbusOffset0x(startAddress, pdoOutSize);
                    }
                    else
                    {
                        startAddress = AppendModbusOffset(startAddress, ModuleSize);
                        if (isPdoOutEnabled)
                            startAddress = AppendModbusOffset(startAddress, pdoOutSize);                       
                    }
                }
                return false;
            }
            else
            {   //Supported modbus data type of pdo.
                // GenerateModbusInfo returns the address just past this device's input and output
                // blocks.
                startAddress = GenerateModbusInfo(brilatiaGeneralModule, modbusCmdType, startAddress, isPdoOutEnabled, ref modbusInfos);
            }
            // A supported device can still yield no entries; for example, in a coil table every
            // entry may be 16 bits or wider. Its addresses are still advanced, but it is left out
            // of the table.
            if ((modbusInfos.Count != 0))
            {
                modbusTable.SubDeviceId = subDeviceId;
                modbusTable.ModuleNameWithID = uniqueDeviceName;
                modbusTable.ModbusInfoArray = new ModbusInfo[modbusInfos.Count];
                for (int i = 0; i < modbusInfos.Count; i++)
                { modbusTable.ModbusInfoArray[i]  = modbusInfos[i]; }
                return true;
            }
            return false;
        }

    }//public class BrilatiaModbusTableGen
}
