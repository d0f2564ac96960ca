/*
 * Builds, once per direction, an EtherNet/IP table that lays the PDO bits of the coupler's local
 * I/O and then of every EtherCAT sub-device end to end in one bit address space.
 * GenerateEipAddressTable starts at bit 0 with the local I/O entry, then walks sub-devices in id
 * order, each step passing the advanced start bit to the next, so call order fixes every address.
 * Built tables are cached in the instance fields and reused. A Modbus 4x variant applies the same
 * naming rules but computes 16-bit word addresses.
 */
using Advantech.ValvaVia;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace ValvaVia
{
    public class BrilatiaEthernetIpTableGen
    {
        /// <summary>
        /// Cached tables, null until first built; once set, later calls return the same list even
        /// when a different ecatSys is passed.
        /// </summary>
        private List<EthernetIpTable> m_eipInputTable = null;
        private List<EthernetIpTable> m_eipOutputTable = null;

        public BrilatiaEthernetIpTableGen()
        {
        }


        /// <summary>
        /// Any dataSourceType other than PdoInput selects the output cache and output sizes.
        /// </summary>
        public void GenerateEipAddressTable(ECatSys ecatSys, out List<EthernetIpTable> eipTable, BrilatiaHelperFunc.DataSourceType dataSourceType)
        {
            if (BrilatiaHelperFunc.DataSourceType.PdoInput == dataSourceType)
                eipTable = m_eipInputTable;
            else
                eipTable = m_eipOutputTable;
            // A cached table is handed back as is, without re-reading the devices.
            if (eipTable != null)
                return;

            eipTable = new List<EthernetIpTable>();
            // Running bit address; the local I/O entry is added first, so it always occupies the
            // bits from 0.
            uint startAddress = 0;
            this.GenerateEipTableForBrilatia5072(eipTable, ref startAddress, dataSourceType);
            int deviceCount = ecatSys.GetSubDeviceCount();
            for (int subDeviceId = 0; subDeviceId < deviceCount; subDeviceId++)
            {
                DeviceInfo device = new DeviceInfo();
                ecatSys.GetDeviceInfo(subDeviceId, ref device);
                EthernetIpTable eipTableEntry = new EthernetIpTable();
                // A false result means the sub-device gets no row, and its bits are only reserved
                // when its PDO map was non-empty.
                if (this.BuildEdsInfo(ecatSys, subDeviceId, dataSourceType, device.UniqueDeviceName, ref startAddress, ref eipTableEntry))
                    eipTable.Add(eipTableEntry);
            }
            if (BrilatiaHelperFunc.DataSourceType.PdoInput == dataSourceType)
                m_eipInputTable = eipTable;
            else
                m_eipOutputTable = eipTable;
        }

        private bool BuildEdsInfo(ECatSys ecatSys, int subDeviceId, BrilatiaHelperFunc.DataSourceType dataSourceType, string uniqueDeviceName, ref uint startAddress, ref EthernetIpTable eipTable)
        {
            
            BrilatiaGeneralModule module;
            List<EipInfo> eipInfos = new List<EipInfo>();
            ecatSys.GetGeneralModule(subDeviceId, out module);

            ecatSys.GetSubDeviceList();
            FunctionBitMap functionMap = ecatSys.GetFunctionBitMap(subDeviceId);
            uint bitSize = 0;
            // bitSize stays 0 for a data source that is neither PdoInput nor PdoOutput.
            if (BrilatiaHelperFunc.DataSourceType.PdoInput == dataSourceType)
                bitSize = (uint)module.GetPdoInSize() * 8;
            else if (BrilatiaHelperFunc.DataSourceType.PdoOutput == dataSourceType)
                bitSize = (uint)module.GetPdoOutSize() * 8;
            // General modules still reserve their whole PDO size so later devices keep their
            // addresses, but get a row with an empty EipInfoArray.
            if (functionMap == FunctionBitMap.General)
            {
                //不支持
                startAddress = AppendEipOffset(startAddress, bitSize);
                eipTable.TotalBitSize = bitSize;
                eipTable.SubDeviceId = subDeviceId;
                eipTable.ModuleNameWithID = uniqueDeviceName;
                eipTable.EipInfoArray = new EipInfo[eipInfos.Count];
                return true;
            }
            // If every mapped entry is a "Reserve" entry, the address has already advanced here
            // yet the device is dropped below.
            startAddress = GenerateEipInfo(module, dataSourceType, startAddress, ref eipInfos);
            if(eipInfos.Count != 0)
            {
                eipTable.TotalBitSize = bitSize;
                eipTable.SubDeviceId = subDeviceId;
                eipTable.ModuleNameWithID = uniqueDeviceName;
                eipTable.EipInfoArray = new EipInfo[eipInfos.Count];
                for (int i = 0;i<eipInfos.Count;i++)
                    eipTable.EipInfoArray[i] = eipInfos[i];
                return true;
            }

            return false;
        }

        /// <summary>
        /// Advances by the module's full PDO byte size, not by the summed entry sizes, and only
        /// when the map has entries; e.g. start 48 with 4 input bytes returns 80.
        /// </summary>
        private static uint GenerateEipInfo(BrilatiaGeneralModule module, BrilatiaHelperFunc.DataSourceType dataSourceType, uint startAddress, ref List<EipInfo> eipInfos)
        {
            uint bytesLengthInput = (uint)module.GetPdoInSize();
            uint bytesLengthOutput = (uint)module.GetPdoOutSize();
            List<EcatOdEntry> pdoInfos = new List<EcatOdEntry>();
            if (BrilatiaHelperFunc.DataSourceType.PdoInput == dataSourceType)
            {
                module.GetInPdoMap(out pdoInfos);
                if (pdoInfos.Count != 0)
                {
                    GenerateEipInfoHelper(ref pdoInfos, startAddress, ref eipInfos, false);
                    startAddress += bytesLengthInput * 8;
                }
            }
            else
            {
                module.GetOutPdoMap(out pdoInfos);
                if (pdoInfos.Count != 0)
                {
                    GenerateEipInfoHelper(ref pdoInfos, startAddress, ref eipInfos, false);
                    startAddress += bytesLengthOutput * 8;
                }
            }

            return startAddress;
        }

        /// <summary>
        /// Maps each non-"Reserve" entry to a 4x register address where startAddress counts 16-bit
        /// words, not bits.
        /// </summary>
        private static void GenerateModbusInfo4x(ref List<EcatOdEntry> PdoInfos, uint startAddress, ref List<ModbusInfo> modbusInfos, bool isInput)
        {
            uint baseAddress = 0;
            string blockType = "4x";
            EcatOdEntry pdoInfo;
            ModbusInfo modbusInfo = new ModbusInfo();
            for (int i = 0; i < PdoInfos.Count; i++)
            {
                if (PdoInfos[i].Name.Contains("Reserve"))
                    continue;

                pdoInfo = PdoInfos[i];
                modbusInfo.name = pdoInfo.Name;
                modbusInfo.BitOffsetInByte = pdoInfo.BitOffs % 8;
                // Three-character names containing "AO" get a "_ReadBack" suffix for input and
                // "_Raw" for output.
                if (isInput && pdoInfo.Name.Contains("AO") && pdoInfo.Name.Length == 3)
                {
                    modbusInfo.name = pdoInfo.Name + "_ReadBack";
                }
                else if (!isInput && pdoInfo.Name.Contains("AO") && pdoInfo.Name.Length == 3)
                    modbusInfo.name = pdoInfo.Name + "_Raw";

                // E.g. BitOffs 35 gives word startAddress + 2; as BitSize 1 is under 16,
                // subAddress is 3 and the length is 1 bit.
                baseAddress = startAddress + (uint)(pdoInfo.BitOffs / 16);
                modbusInfo.addrInfo = new ModbusAddrInfo(blockType, baseAddress);

                modbusInfo.lengthInfo = new ModbusLengthInfo();
                if (pdoInfo.BitSize < 16)
                {
                    modbusInfo.addrInfo.subAddress = pdoInfo.BitOffs % 16;
                    modbusInfo.lengthInfo.length = pdoInfo.BitSize;
                    modbusInfo.lengthInfo.unit = "bit";
                }
                else
                {
                    // Wide entries are measured in whole words, e.g. BitSize 32 gives 2 words;
                    // sizes that are not multiples of 16 are rounded down.
                    modbusInfo.lengthInfo.length = pdoInfo.BitSize / 16;
                    modbusInfo.lengthInfo.unit = "word";
                }
                modbusInfo.dataType = pdoInfo.Type;
                modbusInfos.Add(modbusInfo);
            }
        }

        private static uint AppendEipOffset(uint startBitAddress, uint bitLength)
        {
            return startBitAddress + bitLength;
        }


        /// <summary>
        /// Adds the coupler's own local I/O row, whose PDO list comes from a fixed helper rather
        /// than from ecatSys.
        /// </summary>
        private void GenerateEipTableForBrilatia5072(List<EthernetIpTable> modbusTable, ref uint startAddress, BrilatiaHelperFunc.DataSourceType dataSourceType)
        {
            List<EcatOdEntry> pdoInfoList;
            Brilatia5072HelperFunc.GenerateBrilatia5072LocalIOPdoList(dataSourceType, out pdoInfoList);

            List<EipInfo> eipInfos = new List<EipInfo>();
            // isInput is true for both directions, so output names follow the input suffix rule.
            GenerateEipInfoHelper(ref pdoInfoList, startAddress, ref eipInfos, true);

            uint bitSize = 0;
            if (BrilatiaHelperFunc.DataSourceType.PdoInput == dataSourceType)

                bitSize = (uint)Marshal.SizeOf(typeof(Brilatia5072HelperFunc.Brilatia5072LocalInput)) * 8;
            else
                bitSize = (uint)Marshal.SizeOf(typeof(Brilatia5072HelperFunc.Brilatia5072LocalOutput)) *8;
            // The advance uses the marshalled size of the whole local input or output struct, so
            // gaps and skipped entries still take up address space.
            startAddress += bitSize;

            EthernetIpTable eipTableEntry = new EthernetIpTable();
            eipTableEntry.SubDeviceId = ECatSys.SLAVEID_LOCALIO;
            // The row name is the product name followed by the lead coupler group id in "(G...)".
            eipTableEntry.ModuleNameWithID = $"{ECatSys.productNameOfBrilatia5070}(G{ECatSys.GroupIdOfLeadCoupler})";
            eipTableEntry.TotalBitSize = bitSize;
            eipTableEntry.EipInfoArray = new EipInfo[eipInfos.Count];
            for (int i = 0; i < eipInfos.Count; i++)
                eipTableEntry.EipInfoArray[i] = eipInfos[i];
            modbusTable.Add(eipTableEntry);
        }

        /// <summary>
        /// Appends one EipInfo per non-"Reserve" entry with an absolute bit start; EipInfo is a
        /// value type here, so each Add stores a copy of the reused local.
        /// </summary>
        private static void GenerateEipInfoHelper(ref List<EcatOdEntry> PdoInfos, uint startAddress, ref List<EipInfo> eipInfos, bool isInput)
        {
            EcatOdEntry pdoInfo;
            EipInfo eipInfo;
            for (int i = 0; i < PdoInfos.Count; i++)
            {
                if (PdoInfos[i].Name.Contains("Reserve"))
                    continue;

                pdoInfo = PdoInfos[i];
                eipInfo.name = pdoInfo.Name;
                if (isInput && pdoInfo.Name.Contains("AO") && pdoInfo.Name.Length == 3)
                {
                    eipInfo.name = pdoInfo.Name + "_ReadBack";
                }
                else if (!isInput && pdoInfo.Name.Contains("AO") && pdoInfo.Name.Length == 3)
                    eipInfo.name = pdoInfo.Name + "_Raw";

                // E.g. startAddress 64 and BitOffs 8 with BitSize 16 give bitStart 72 and
                // bitLength 16.
                eipInfo.bitStart = startAddress + (uint)pdoInfo.BitOffs;
                eipInfo.bitLength = (uint)pdoInfo.BitSize;
                eipInfo.dataType = pdoInfo.Type;
                eipInfos.Add(eipInfo);

            }
        }
    }
}
