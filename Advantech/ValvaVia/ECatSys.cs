using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using Advantech.Adam;
using EthercatTool.EtherCAT.ENI;
using EthercatTool.EtherCAT.ESI;
using Advantech.IOUserCtl;
using BrilatiaEthernetIpTableGen = ValvaVia.BrilatiaEthernetIpTableGen;

namespace Advantech.ValvaVia
{
    /// <summary>
    /// An EtherCAT coupler and the sub-devices behind it: the coupler connection, the ESI files the
    /// sub-devices are described by, and one ECatModule per sub-device in bus order.
    /// </summary>
    public class ECatSys
    {
        public static string productNameOfBrilatia5070 = "BRILATIA-5070";
        public const string productNameOfBrilatia5072 = "BRILATIA-5072";
        public static string productNameOfBrilatia5074 = "BRILATIA-5074";
        public const string productNameOfBrilatia5001 = "BRILATIA-5001";
        public const string productNameOfBrilatia5051 = "BRILATIA-5051";
        public const string productNameOfBrilatia5052 = "BRILATIA-5052";
        public const string productNameOfBrilatia5056 = "BRILATIA-5056";
        public const string productNameOfBrilatia5056SO = "BRILATIA-5056SO";
        public const string productNameOfBrilatia5057 = "BRILATIA-5057";
        public const string productNameOfBrilatia5057SO = "BRILATIA-5057SO";
        public const string productNameOfBrilatia5060 = "BRILATIA-5060";
        // Group ids: the lead coupler's group, the reserved id and the id of an unset group.
        public const int GroupIdOfLeadCoupler = 1;
        public const int ReservedGroupId = 0;
        public const int InvalidGroupId = -1;
        // The sub-device id that addresses the coupler's own (local) I/O.
        public const int SLAVEID_LOCALIO = -1;

        public AdamType m_adamType;
        private AdamSocket m_adamUDP;
        private string m_szIP = "";
        private int[] m_iTimeout;
        private EtherCATConfig m_eniConfig;
        private readonly List<string> m_esiFolders = new List<string>();
        private readonly List<EtherCATInfo> m_esiList = new List<EtherCATInfo>();
        private readonly List<ECatModule> m_ecatModules = new List<ECatModule>();
        private readonly List<BrilatiaModuleCollection> m_moduleCollections = new List<BrilatiaModuleCollection>();
        private readonly List<GroupInfo> m_groupInfoList = new List<GroupInfo>();
        private BrilatiaModbusTableGen m_modbusTableGen = new BrilatiaModbusTableGen();
        private BrilatiaEthernetIpTableGen m_eipTableGen = new BrilatiaEthernetIpTableGen();
        private ECatModule m_leadCouplerModule;

        public ECatSys(AdamType i_adamType)
        {
            m_adamType = i_adamType;
            m_adamUDP = new AdamSocket(i_adamType);
        }

        public string IpAddress
        {
            get { return m_szIP; }
        }

        /// <summary>
        /// Whether the coupler lets the output PDO of a sub-device be switched off.
        /// </summary>
        public bool IsSupportDisableOutputPdo { get; private set; }

        /// <summary>
        /// Adds the ESI files of i_szFolder (*.xml) to the descriptions the sub-devices are looked
        /// up in. A file that is no ESI file is skipped.
        /// </summary>
        public void AppendEsiFolder(string i_szFolder)
        {
            if (!Directory.Exists(i_szFolder) || m_esiFolders.Contains(i_szFolder))
                return;
            m_esiFolders.Add(i_szFolder);
            foreach (string file in Directory.GetFiles(i_szFolder, "*.xml"))
            {
                EtherCATInfo esi = EsiUtilities.LoadEsi(file);
                if (esi != null && esi.Descriptions != null && esi.Descriptions.Devices != null)
                    m_esiList.Add(esi);
            }
        }

        /// <summary>
        /// Takes the sub-device configuration from an ENI file (the one the coupler holds). The
        /// next RefreshSystem builds the sub-devices from it.
        /// </summary>
        public void SetEniFile(string i_szFilePath)
        {
            m_eniConfig = EniUtilities.LoadEni(i_szFilePath);
        }

        /// <summary>
        /// Rebuilds the sub-devices, in bus order, from the configured ENI slaves: each gets the ESI
        /// description of its product code and revision (an "Unknown" device when no ESI file has
        /// it). They form the lead coupler's group, slots numbered from 1. Returns false when no
        /// ENI configuration is set.
        /// </summary>
        public bool RefreshSystem()
        {
            m_ecatModules.Clear();
            m_moduleCollections.Clear();
            m_groupInfoList.Clear();
            m_modbusTableGen = new BrilatiaModbusTableGen();
            m_eipTableGen = new BrilatiaEthernetIpTableGen();
            if (m_eniConfig == null || m_eniConfig.Config == null || m_eniConfig.Config.Slave == null)
                return false;
            EtherCATConfigConfigSlave[] slaves = m_eniConfig.Config.Slave;
            for (int i = 0; i < slaves.Length; i++)
            {
                ECatModule module = CreateEcatModule(i);
                m_ecatModules.Add(module);
                m_moduleCollections.Add(CreateModuleCollection(module));
            }
            GroupInfo group = new GroupInfo();
            group.GroupId = GroupIdOfLeadCoupler;
            group.FirstSubDeviceId = 0;
            group.LastSubDeviceId = slaves.Length - 1;
            m_groupInfoList.Add(group);
            return true;
        }

        /// <summary>
        /// The sub-device i_iSubDeviceId of the ENI configuration with its ESI description (an
        /// "Unknown" device when no ESI file has it), in the lead coupler's group, slot i_iSubDeviceId + 1.
        /// </summary>
        private ECatModule CreateEcatModule(int i_iSubDeviceId)
        {
            EtherCATConfigConfigSlave slave = m_eniConfig.Config.Slave[i_iSubDeviceId];
            ModuleEsiInfo esiInfo = FindModuleEsiInfo(slave.Info.ProductCode, slave.Info.RevisionNo);
            esiInfo.EniSubDeviceCfg = slave;
            DeviceInfo deviceInfo = new DeviceInfo();
            deviceInfo.SubDeviceId = i_iSubDeviceId;
            deviceInfo.ProductType = esiInfo.EtherCatDeviceInfoRef == null ? "Unknown" : esiInfo.EtherCatDeviceInfoRef.Type.Value;
            deviceInfo.ProductCode = (uint)slave.Info.ProductCode;
            deviceInfo.Revision = (uint)slave.Info.RevisionNo;
            if (esiInfo.EtherCatDeviceInfoRef != null && esiInfo.EtherCatDeviceInfoRef.Name != null && esiInfo.EtherCatDeviceInfoRef.Name.Length > 0)
                deviceInfo.Description = esiInfo.EtherCatDeviceInfoRef.Name[0].Value;
            string vendorId = "#x" + slave.Info.VendorId.ToString("X8");
            ECatModule module = new ECatModule(vendorId, esiInfo, ref m_adamUDP, deviceInfo);
            module.SetSubDeviceGroupInfo(GroupIdOfLeadCoupler, i_iSubDeviceId + 1, false);
            return module;
        }

        private static BrilatiaModuleCollection CreateModuleCollection(ECatModule i_module)
        {
            BrilatiaModuleCollection collection = new BrilatiaModuleCollection();
            foreach (FunctionBitMap function in new[] { FunctionBitMap.AI, FunctionBitMap.AO, FunctionBitMap.DI,
                FunctionBitMap.DO, FunctionBitMap.CNT, FunctionBitMap.Power, FunctionBitMap.COM })
            {
                if ((i_module.GetFunctionBitMap() & function) != 0)
                    collection.SetModule(i_module, function);
            }
            return collection;
        }

        /// <summary>
        /// Builds the sub-device's module again from the configuration and the ESI files (after its
        /// firmware or EEPROM was downloaded), in its group and slot as before.
        /// </summary>
        public bool RenewEcatModule(int i_iSubDeviceId)
        {
            ECatModule old = GetEcatModule(i_iSubDeviceId);
            if (old == null || m_eniConfig == null)
                return false;
            DeviceInfo info = old.GetDeviceInfo();
            ECatModule module = CreateEcatModule(i_iSubDeviceId);
            module.SetSubDeviceGroupInfo(info.GroupId, info.SlotId, false);
            m_ecatModules[i_iSubDeviceId] = module;
            m_moduleCollections[i_iSubDeviceId] = CreateModuleCollection(module);
            return true;
        }

        /// <summary>
        /// The device with the given product code whose revision matches; failing that, the one
        /// with the highest revision.
        /// </summary>
        private ModuleEsiInfo FindModuleEsiInfo(long i_lProductCode, long i_lRevisionNo)
        {
            ModuleEsiInfo info = new ModuleEsiInfo();
            long bestRevision = -1;
            foreach (EtherCATInfo esi in m_esiList)
            {
                foreach (EtherCATInfoDescriptionsDevice device in esi.Descriptions.Devices)
                {
                    if (device.Type == null || EsiUtilities.ParseHexDecString(device.Type.ProductCode) != i_lProductCode)
                        continue;
                    long revision = device.Type.RevisionNo == null ? 0 : EsiUtilities.ParseHexDecString(device.Type.RevisionNo);
                    if (revision == i_lRevisionNo)
                        revision = Int64.MaxValue;
                    if (revision > bestRevision)
                    {
                        bestRevision = revision;
                        info.EtherCatInfoRef = esi;
                        info.EtherCatDeviceInfoRef = device;
                    }
                }
            }
            return info;
        }

        /// <summary>
        /// The coupler this system is connected to, as the head of the lead group.
        /// </summary>
        public DeviceInfo GetLeadCouplerDeviceInfo()
        {
            DeviceInfo info = new DeviceInfo();
            info.SubDeviceId = SLAVEID_LOCALIO;
            info.ProductType = m_adamType == AdamType.BRILATIA_5070 ? productNameOfBrilatia5070 : m_adamType == AdamType.BRILATIA_5072 ? productNameOfBrilatia5072 : m_adamType.ToString();
            info.GroupId = GroupIdOfLeadCoupler;
            info.IsCoupler = true;
            info.UniqueDeviceName = string.Format("{0}(G{1})", info.ProductType, info.GroupId);
            return info;
        }

        /// <summary>
        /// Connects to the coupler's ASCII port with the program's socket timeouts (connect, send,
        /// receive).
        /// </summary>
        public bool Connect(string i_szIP, int[] i_iTimeout)
        {
            m_szIP = i_szIP;
            m_iTimeout = i_iTimeout;
            m_adamUDP.SetTimeout(i_iTimeout[0], i_iTimeout[1], i_iTimeout[2]);
            return m_adamUDP.Connect(i_szIP, ProtocolType.Udp, AdamSocket.AsciiUdpPort);
        }

        public void Disconnect()
        {
            if (m_adamUDP != null)
                m_adamUDP.Disconnect();
        }

        /// <summary>
        /// Reads the topology counts from the coupler ("$01GTS").
        /// </summary>
        public bool GetTopologyStatus(ref TopologyStatus status)
        {
            string strRecv;
            if (m_adamUDP == null || !m_adamUDP.AdamTransaction("$01GTS\r", out strRecv) || strRecv.IndexOf('!') == -1)
                return false;
            int hexLength = System.Runtime.InteropServices.Marshal.SizeOf(typeof(TopologyStatus)) * 2;
            if (strRecv.Length < 4 + hexLength)
                return false;
            try
            {
                status.TotalSlaveCount = Convert.ToUInt32(strRecv.Substring(3, 8), 16);
                status.Ring0SlaveCcount = Convert.ToUInt32(strRecv.Substring(11, 8), 16);
                status.Ring1SlaveCcount = Convert.ToUInt32(strRecv.Substring(19, 8), 16);
                status.ScanBusy = Convert.ToByte(strRecv.Substring(27, 2), 16);
            }
            catch (FormatException)
            {
                return false;
            }
            return true;
        }

        public int GetSubDeviceCount()
        {
            return m_ecatModules.Count;
        }

        public ECatModule GetEcatModule(int i_iSubDeviceId)
        {
            // SLAVEID_LOCALIO: the coupler's own I/O, one module kept for the system
            if (i_iSubDeviceId == SLAVEID_LOCALIO)
                return m_leadCouplerModule ?? (m_leadCouplerModule = new ECatModule("", new ModuleEsiInfo(), ref m_adamUDP, GetLeadCouplerDeviceInfo()));
            if (i_iSubDeviceId < 0 || i_iSubDeviceId >= m_ecatModules.Count)
                return null;
            return m_ecatModules[i_iSubDeviceId];
        }

        public bool GetDeviceInfo(int i_iSubDeviceId, ref DeviceInfo o_deviceInfo)
        {
            ECatModule module = GetEcatModule(i_iSubDeviceId);
            if (module == null)
                return false;
            o_deviceInfo = module.GetDeviceInfo();
            return true;
        }

        /// <summary>
        /// The product names of the sub-devices in bus order.
        /// </summary>
        public string[] GetSubDeviceList()
        {
            string[] list = new string[m_ecatModules.Count];
            for (int i = 0; i < list.Length; i++)
                list[i] = m_ecatModules[i].GetDeviceInfo().ProductType;
            return list;
        }

        public List<GroupInfo> GetGroupInfoList()
        {
            return m_groupInfoList;
        }

        public FunctionBitMap GetFunctionBitMap(int i_iSubDeviceId)
        {
            ECatModule module = GetEcatModule(i_iSubDeviceId);
            return module == null ? 0 : module.GetFunctionBitMap();
        }

        public bool GetGeneralModule(int i_iSubDeviceId, out BrilatiaGeneralModule o_module)
        {
            o_module = null;
            ECatModule module = GetEcatModule(i_iSubDeviceId);
            if (module == null)
                return false;
            o_module = new BrilatiaGeneralModule(ref module);
            return true;
        }

        /// <summary>
        /// The wrapper of one function of a sub-device, or null when the sub-device lacks it.
        /// </summary>
        public IBrilatiaModule GetModule(int i_iSubDeviceId, FunctionBitMap i_function)
        {
            if (i_iSubDeviceId < 0 || i_iSubDeviceId >= m_moduleCollections.Count)
                return null;
            return m_moduleCollections[i_iSubDeviceId].GetModule(i_function);
        }

        /// <summary>
        /// The coupler itself as a module (its power and status block), on the sub-device id
        /// SLAVEID_LOCALIO.
        /// </summary>
        public bool GetLeadCouplerModule(out BrilatiaCouplerModule o_module)
        {
            ECatModule module = GetEcatModule(SLAVEID_LOCALIO);
            o_module = new BrilatiaCouplerModule(ref module);
            return true;
        }

        /// <summary>
        /// The Modbus address tables of the sub-devices in fixed mapping (4x registers, 0x coils,
        /// the DO pulse and DI counter registers), built once per topology.
        /// </summary>
        public void GetModbusTable4x(out List<SlaveModbusTable> o_modbusTable)
        {
            m_modbusTableGen.GenerateModbusAddressTable(this, out o_modbusTable, ModbusCommandType.HoldRegister);
        }

        public void GetModbusTable0x(out List<SlaveModbusTable> o_modbusTable)
        {
            m_modbusTableGen.GenerateModbusAddressTable(this, out o_modbusTable, ModbusCommandType.Coil);
        }

        public void GetModbusTableDoPulse4x(out List<SlaveModbusTable> o_modbusTable)
        {
            m_modbusTableGen.GenerateModbusAddressTableDoPulse4x(this, out o_modbusTable);
        }

        public void GetModbusTableDiCounter4x(out List<SlaveModbusTable> o_modbusTable)
        {
            m_modbusTableGen.GenerateModbusAddressTableDiCounter4x(this, out o_modbusTable);
        }

        /// <summary>
        /// The EtherNet/IP mapping mode of a BRILATIA-5072 ("$01GMM": "!01" and the mode in hex,
        /// 0 fixed, 1 flexible). False when the coupler does not answer.
        /// </summary>
        public bool Brilatia5072GetMappingMode(ref int o_mode)
        {
            string strRecv;
            if (m_adamUDP == null || !m_adamUDP.AdamTransaction("$01GMM\r", out strRecv) || !strRecv.StartsWith("!") || strRecv.Length < 4)
                return false;
            try
            {
                o_mode = Convert.ToInt32(strRecv.Substring(3).TrimEnd('\r'), 16);
            }
            catch (FormatException)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// The EtherNet/IP input and output tables of the sub-devices in fixed mapping, built once per
        /// topology.
        /// </summary>
        public void GetEthernetIpInputTable(out List<EthernetIpTable> o_table)
        {
            m_eipTableGen.GenerateEipAddressTable(this, out o_table, BrilatiaHelperFunc.DataSourceType.PdoInput);
        }

        public void GetEthernetIpOutputTable(out List<EthernetIpTable> o_table)
        {
            m_eipTableGen.GenerateEipAddressTable(this, out o_table, BrilatiaHelperFunc.DataSourceType.PdoOutput);
        }

        /// <summary>
        /// Sets the EtherNet/IP mapping mode of a BRILATIA-5072 ("$01SMM" and the mode in hex, as
        /// "$01GMM" reads it). Not from the tree.
        /// </summary>
        public bool Brilatia5072SetMappingMode(int i_mode)
        {
            return CouplerCommand(string.Format("$01SMM{0:X}\r", i_mode));
        }

        /// <summary>
        /// Has a BRILATIA-5072 build its flexible map again from the files sent to it ("$01RFMM").
        /// Not from the tree.
        /// </summary>
        public bool Brilatia5072ReMapFlexibleMode()
        {
            return CouplerCommand("$01RFMM\r");
        }

        /// <summary>
        /// Whether the flexible map of a BRILATIA-5072 matches its sub-devices ("$01GFMS": "!01" and
        /// 1 or 0). Not from the tree.
        /// </summary>
        public bool Brilatia5072GetFlexibleModeMapState(ref FlexibleModeState o_state)
        {
            uint value = 0;
            if (!CouplerQueryHex("$01GFMS\r", ref value))
                return false;
            o_state = value != 0 ? FlexibleModeState.Match : FlexibleModeState.NotMatch;
            return true;
        }

        /// <summary>
        /// Whether a BRILATIA-5072 is still building its flexible map ("$01GFMB": "!01" and 1 or 0).
        /// Not from the tree.
        /// </summary>
        public bool Brilatia5072CheckFlexibleModeMappingBusy(ref bool o_bBusy)
        {
            uint value = 0;
            if (!CouplerQueryHex("$01GFMB\r", ref value))
                return false;
            o_bBusy = value != 0;
            return true;
        }

        /// <summary>
        /// The sub-device in the given slot of the given group, or -1 when none is there.
        /// </summary>
        public int GetSubDeviceId(int i_iGroupId, int i_iSlotId)
        {
            for (int i = 0; i < m_ecatModules.Count; i++)
            {
                DeviceInfo info = m_ecatModules[i].GetDeviceInfo();
                if (info.GroupId == i_iGroupId && info.SlotId == i_iSlotId)
                    return i;
            }
            return -1;
        }

        /// <summary>
        /// Starts ("$01FTP1") or stops ("$01FTP0") the coupler's FTP service, through which the
        /// pages read and write its configuration files.
        /// </summary>
        public bool SetFtpState(bool i_bEnable)
        {
            return CouplerCommand(i_bEnable ? "$01FTP1\r" : "$01FTP0\r");
        }

        /// <summary>
        /// Has the coupler write the files it received to its non-volatile memory ("$01SYNC").
        /// </summary>
        public bool SyncSystemMemory()
        {
            return CouplerCommand("$01SYNC\r");
        }

        /// <summary>
        /// Has the coupler load the TCP watchdog / safety value file again ("$01LWDT").
        /// </summary>
        public bool LoadWdtConfiFile()
        {
            return CouplerCommand("$01LWDT\r");
        }

        /// <summary>
        /// The state of each alarm of the coupler ("$01ALS": "!01" and one digit per alarm, 1 for
        /// an alarm that has triggered).
        /// </summary>
        public bool GetAlarmStatus(ref List<bool> o_status)
        {
            string strRecv;
            if (m_adamUDP == null || !m_adamUDP.AdamTransaction("$01ALS\r", out strRecv) || !strRecv.StartsWith("!") || strRecv.Length < 3)
                return false;
            o_status.Clear();
            foreach (char c in strRecv.Substring(3).TrimEnd('\r'))
                o_status.Add(c == '1');
            return true;
        }

        /// <summary>
        /// Clears the state of one alarm ("$01ALRnn", the alarm's index in hex).
        /// </summary>
        public bool ResetSingleAlarmStatus(int i_iAlarmIndex)
        {
            return CouplerCommand(string.Format("$01ALR{0:X2}\r", i_iAlarmIndex));
        }

        /// <summary>
        /// Has the coupler read its alarm file again ("$01ALC") after it was changed.
        /// </summary>
        public bool NotifyCheckAlarmConfig()
        {
            return CouplerCommand("$01ALC\r");
        }

        /// <summary>
        /// Connects again, to i_szIP, after the coupler's network settings were changed.
        /// </summary>
        public bool RenewConnection(string i_szIP)
        {
            Disconnect();
            return Connect(i_szIP, m_iTimeout);
        }

        /// <summary>
        /// Whether the coupler answers its name command ("$01M"). Not from the tree.
        /// </summary>
        public bool IsCommunicable
        {
            get { string szName; return CouplerQuery("$01M\r", out szName); }
        }

        /// <summary>
        /// The coupler's firmware version ("$01F"; "!01" and the version), "" when it does not
        /// answer. Not from the tree.
        /// </summary>
        public string GetFwVersion()
        {
            string szVersion;
            return CouplerQuery("$01F\r", out szVersion) ? szVersion : "";
        }

        /// <summary>
        /// Whether the coupler's firmware is i_szVersion or later: the numbers of both are compared
        /// in order ("v1.3.3_70.1.024" is 1, 3, 3, 70, 1, 24; a missing number counts as 0). False
        /// when the firmware version cannot be read.
        /// </summary>
        public bool CheckFwSupport(string i_szVersion)
        {
            string szFw = GetFwVersion();
            if (szFw.Length == 0)
                return false;
            string[] fw = System.Text.RegularExpressions.Regex.Split(szFw, @"\D+");
            string[] required = System.Text.RegularExpressions.Regex.Split(i_szVersion, @"\D+");
            List<long> fwNumbers = new List<long>(), requiredNumbers = new List<long>();
            foreach (string part in fw)
                if (part.Length > 0) fwNumbers.Add(long.Parse(part));
            foreach (string part in required)
                if (part.Length > 0) requiredNumbers.Add(long.Parse(part));
            for (int i = 0; i < Math.Max(fwNumbers.Count, requiredNumbers.Count); i++)
            {
                long have = i < fwNumbers.Count ? fwNumbers[i] : 0;
                long need = i < requiredNumbers.Count ? requiredNumbers[i] : 0;
                if (have != need)
                    return have > need;
            }
            return true;
        }

        /// <summary>
        /// The product name of the coupler this system is connected to.
        /// </summary>
        public string GetCouplerDeviceName()
        {
            return GetLeadCouplerDeviceInfo().ProductType;
        }

        /// <summary>
        /// The sub-devices this system can describe: product type and name of each device of the
        /// ESI files, in the order they were loaded.
        /// </summary>
        public void GetSupportList(out List<KeyValuePair<string, string>> o_list)
        {
            o_list = new List<KeyValuePair<string, string>>();
            foreach (EtherCATInfo esi in m_esiList)
            {
                foreach (EtherCATInfoDescriptionsDevice device in esi.Descriptions.Devices)
                {
                    if (device.Type == null)
                        continue;
                    string szName = device.Name != null && device.Name.Length > 0 ? device.Name[0].Value : "";
                    o_list.Add(new KeyValuePair<string, string>(device.Type.Value, szName));
                }
            }
        }

        /// <summary>
        /// Restarts the coupler; it scans its topology again afterwards. Not from the tree: "$01RSYS".
        /// </summary>
        public bool ResetSystem()
        {
            return CouplerCommand("$01RSYS\r");
        }

        /// <summary>
        /// Has the coupler update itself from the image file sent to it before ("$01IFWU1" erases
        /// the data it keeps, "$01IFWU0" keeps them); it restarts when done. Not from the tree.
        /// </summary>
        public bool ImageFwUpdate(bool i_bErasePreviousData)
        {
            return CouplerCommand(i_bErasePreviousData ? "$01IFWU1\r" : "$01IFWU0\r");
        }

        /// <summary>
        /// Whether cable redundancy is enabled, from the coupler's information block ("#01MINFO").
        /// </summary>
        public bool GetCableRedundancyStatus(ref bool o_bEnable)
        {
            CouplerData data;
            if (!GetCouplerData(out data))
                return false;
            o_bEnable = data.Cable_Redundancy_Status != 0;
            return true;
        }

        /// <summary>
        /// Whether the redundancy cable links the ring, from the coupler's information block ("#01MINFO").
        /// </summary>
        public bool GetCableRedundancyLinkStatus(ref bool o_bLinked)
        {
            CouplerData data;
            if (!GetCouplerData(out data))
                return false;
            o_bLinked = data.Cable_Redundancy_Linking != 0;
            return true;
        }

        private bool GetCouplerData(out CouplerData o_data)
        {
            BrilatiaCouplerModule module;
            GetLeadCouplerModule(out module);
            return module.GetCouplerData(out o_data);
        }

        /// <summary>
        /// Enables ("$01CRED1") or disables ("$01CRED0") cable redundancy; the coupler restarts.
        /// Not from the tree.
        /// </summary>
        public bool SetCableRedundancyEnable(bool i_bEnable)
        {
            return CouplerCommand(i_bEnable ? "$01CRED1\r" : "$01CRED0\r");
        }

        /// <summary>
        /// Whether the coupler keeps a host idle timeout: it answers the read.
        /// </summary>
        public bool IsSupportHostIdleTime
        {
            get { uint timeout = 0; return GetHostIdleTimeout(ref timeout); }
        }

        /// <summary>
        /// The host idle timeout in seconds ("$01HIDT": "!01" and four hex digits; 0 is off).
        /// Not from the tree.
        /// </summary>
        public bool GetHostIdleTimeout(ref uint o_timeout)
        {
            return CouplerQueryHex("$01HIDT\r", ref o_timeout);
        }

        /// <summary>
        /// Sets the host idle timeout ("$01HIDT" and four hex digits). Not from the tree.
        /// </summary>
        public bool SetHostIdleTimeout(uint i_timeout)
        {
            return CouplerCommand(string.Format("$01HIDT{0:X4}\r", i_timeout));
        }

        /// <summary>
        /// Whether the coupler has the safety value watchdog: it answers the read of its state.
        /// </summary>
        public bool IsSupportFsvWdt
        {
            get { bool enable = false; return GetFsvWdtEnable(ref enable); }
        }

        /// <summary>
        /// Whether the safety value watchdog is on ("$01FSVE": "!01" and 1 or 0). Not from the tree.
        /// </summary>
        public bool GetFsvWdtEnable(ref bool o_bEnable)
        {
            uint value = 0;
            if (!CouplerQueryHex("$01FSVE\r", ref value))
                return false;
            o_bEnable = value != 0;
            return true;
        }

        public bool SetFsvWdtEnable(bool i_bEnable)
        {
            return CouplerCommand(i_bEnable ? "$01FSVE1\r" : "$01FSVE0\r");
        }

        /// <summary>
        /// The safety value watchdog's timeout ("$01FSVT": "!01" and four hex digits). Not from the tree.
        /// </summary>
        public bool GetFsvWdtTimeoutValue(ref int o_timeout)
        {
            uint value = 0;
            if (!CouplerQueryHex("$01FSVT\r", ref value))
                return false;
            o_timeout = (int)value;
            return true;
        }

        public bool SetFsvWdtTimeoutValue(int i_timeout)
        {
            return CouplerCommand(string.Format("$01FSVT{0:X4}\r", i_timeout));
        }

        /// <summary>
        /// Whether the coupler can restart one sub-device: firmware of the level the alarm page
        /// asks for. Not from the tree.
        /// </summary>
        public bool IsSupportResetModule
        {
            get { return CheckFwSupport("v1.3.3_70.1.024"); }
        }

        /// <summary>
        /// Restarts one sub-device ("#iiRST", ii its id in hex, as "#iiSS"). Not from the tree.
        /// </summary>
        public bool ResetModule(int i_iSubDeviceId)
        {
            return SubDeviceCommand(i_iSubDeviceId, "RST");
        }

        /// <summary>
        /// Has the coupler write the firmware file i_szFileName (sent to it before) into one
        /// sub-device ("#iiFWDL", the password and the file name). Not from the tree.
        /// </summary>
        public bool DeviceFwDownload(int i_iSubDeviceId, string i_szFileName, string i_szPassword)
        {
            return SubDeviceCommand(i_iSubDeviceId, "FWDL" + i_szPassword + "," + i_szFileName);
        }

        /// <summary>
        /// The same for an EEPROM file ("#iiEPDL" and the file name). Not from the tree.
        /// </summary>
        public bool DeviceEepromDownload(int i_iSubDeviceId, string i_szFileName)
        {
            return SubDeviceCommand(i_iSubDeviceId, "EPDL" + i_szFileName);
        }

        /// <summary>
        /// The state of a firmware download ("#iiFWST": "&gt;ii" and 0 failed, 1 finished, 2
        /// busy). False while it is busy or when the coupler does not answer. Not from the tree.
        /// </summary>
        public bool GetDeviceFwDownloadStatus(int i_iSubDeviceId, ref DeviceFwDownloadStatus o_status)
        {
            return SubDeviceDownloadStatus(i_iSubDeviceId, "FWST", ref o_status);
        }

        /// <summary>
        /// The same for an EEPROM download ("#iiEPST"). Not from the tree.
        /// </summary>
        public bool GetDeviceEepromDownloadStatus(int i_iSubDeviceId, ref DeviceFwDownloadStatus o_status)
        {
            return SubDeviceDownloadStatus(i_iSubDeviceId, "EPST", ref o_status);
        }

        private bool SubDeviceDownloadStatus(int i_iSubDeviceId, string i_szCode, ref DeviceFwDownloadStatus o_status)
        {
            string strRecv;
            if (m_adamUDP == null || !m_adamUDP.AdamTransaction("#" + i_iSubDeviceId.ToString("X02") + i_szCode + "\r", out strRecv)
                || !strRecv.StartsWith(">") || strRecv.Length < 4)
                return false;
            if (strRecv[3] == '0')
                o_status = DeviceFwDownloadStatus.Failed;
            else if (strRecv[3] == '1')
                o_status = DeviceFwDownloadStatus.Finished;
            else
                return false;
            return true;
        }

        private bool SubDeviceCommand(int i_iSubDeviceId, string i_szBody)
        {
            string strRecv;
            return m_adamUDP != null && m_adamUDP.AdamTransaction("#" + i_iSubDeviceId.ToString("X02") + i_szBody + "\r", out strRecv)
                && strRecv.StartsWith(">");
        }

        /// <summary>
        /// The text after "!01" of the coupler's reply to a read.
        /// </summary>
        private bool CouplerQuery(string i_szCommand, out string o_szValue)
        {
            string strRecv;
            o_szValue = "";
            if (m_adamUDP == null || !m_adamUDP.AdamTransaction(i_szCommand, out strRecv) || !strRecv.StartsWith("!") || strRecv.Length < 3)
                return false;
            o_szValue = strRecv.Substring(3).TrimEnd('\r');
            return true;
        }

        private bool CouplerQueryHex(string i_szCommand, ref uint o_value)
        {
            string szValue;
            if (!CouplerQuery(i_szCommand, out szValue) || szValue.Length == 0)
                return false;
            try
            {
                o_value = Convert.ToUInt32(szValue, 16);
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        private bool CouplerCommand(string i_szCommand)
        {
            string strRecv;
            return m_adamUDP != null && m_adamUDP.AdamTransaction(i_szCommand, out strRecv) && strRecv.StartsWith("!");
        }
    }
}
