/*
 * Builds a model of one EtherCAT slave from its parsed ESI description and gives named access to
 * the slave's process data and configuration objects over a UDP link. The constructor picks the
 * highest-revision device entry with the given type name and loads its data types. It then tries
 * the AI, AO, DI, DO, counter and power-diagnosis layouts in that order; the first that matches
 * sets the function type, the channel count and the input/output PDO maps. Configuration keywords
 * are resolved to object-dictionary entries in a feature map. Cyclic I/O works in two steps:
 * RetriveInputPdo refreshes a local input bit image that GetInputPdoField reads, and
 * SetOutputPdoField edits a local output image that TransmitOutputPdo sends. Named SDO access and
 * direct per-entry PDO access convert values through the type map and go through EcatDataAccess.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections;

using Advantech.Common;
using Advantech.Adam;
using EthercatTool.EtherCAT.ESI;

namespace Advantech.BrilatiaForm
{
    /// <summary>
    /// One instance per slave. Every lookup map is filled once, inside the constructor, and nothing
    /// here rebuilds or clears them afterwards.
    /// </summary>
    public class ECatModule
    {
        #region AIO_CNT_Function_Definition

        /// <summary>
        /// Pairs each BrilatiaValueRange code with the lower (fLow) and upper (fHigh) bound of its
        /// span. Each of the 39 codes appears once; for example mA_4To20 spans 4.0 to 20.0 and
        /// Rtype_500To1800C-style entries start above zero, at 500.0.
        /// </summary>
        static public readonly ValueRangeInfo[] valueRangeTable = new ValueRangeInfo[]{
            new ValueRangeInfo(){ iGainCode = BrilatiaValueRange.mV_Neg50To50, fLow = -0.05, fHigh = 0.05 },
            new ValueRangeInfo(){ iGainCode = BrilatiaValueRange.mV_Neg100To100, fLow = -0.1, fHigh = 0.1 },
            new ValueRangeInfo(){ iGainCode = BrilatiaValueRange.mV_Neg150To150, fLow = -0.15, fHigh = 0.15 },
            new ValueRangeInfo(){ iGainCode = BrilatiaValueRange.mV_Neg500To500, fLow = -0.5, fHigh = 0.5 },
            new ValueRangeInfo(){ iGainCode = BrilatiaValueRange.V_Neg1To1, fLow = -1.0, fHigh = 1.0 },
            new ValueRangeInfo(){ iGainCode = BrilatiaValueRange.V_Neg2pt5To2pt5, fLow = -2.5, fHigh = 2.5},
            new ValueRangeInfo(){ iGainCode = BrilatiaValueRange.V_Neg5To5, fLow = -5.0, fHigh = 5.0},
            new ValueRangeInfo(){ iGainCode = BrilatiaValueRange.V_Neg10To10, fLow = -10.0, fHigh = 10.0 },
            new ValueRangeInfo(){ iGainCode = BrilatiaValueRange.mV_0To150, fLow = 0.0, fHigh = 0.15 },
            new ValueRangeInfo(){ iGainCode = BrilatiaValueRange.mV_0To500, fLow = 0.0, fHigh = 0.5 },
            new ValueRangeInfo(){ iGainCode = BrilatiaValueRange.V_0To1, fLow = 0.0, fHigh = 1.0 },
            new ValueRangeInfo(){ iGainCode = BrilatiaValueRange.V_0To5, fLow = 0.0, fHigh = 5.0 },
            new ValueRangeInfo(){ iGainCode = BrilatiaValueRange.V_0To10, fLow = 0.0, fHigh = 10.0 },
            new ValueRangeInfo(){ iGainCode = BrilatiaValueRange.Pt100_Neg50To150, fLow = -50.0, fHigh = 150.0 },
            new ValueRangeInfo(){ iGainCode = BrilatiaValueRange.Pt100_0To100, fLow = 0.0, fHigh = 100.0 },
            new ValueRangeInfo(){ iGainCode = BrilatiaValueRange.Pt100_0To200, fLow = 0.0, fHigh = 200.0 },
            new ValueRangeInfo(){ iGainCode = BrilatiaValueRange.Pt100_0To400, fLow = 0.0, fHigh = 400.0 },
            new ValueRangeInfo(){ iGainCode = BrilatiaValueRange.Pt100_Neg200To200, fLow = -200.0, fHigh =200.0 },
            new ValueRangeInfo(){ iGainCode = BrilatiaValueRange.Pt392_Neg50To150, fLow = -50.0, fHigh = 150.0 },
            new ValueRangeInfo(){ iGainCode = BrilatiaValueRange.Pt392_0To100, fLow = 0.0, fHigh = 100.0 },
            new ValueRangeInfo(){ iGainCode = BrilatiaValueRange.Pt392_0To200, fLow = 0.0, fHigh = 200.0 },
            new ValueRangeInfo(){ iGainCode = BrilatiaValueRange.Pt392_0To400, fLow = 0.0, fHigh = 400.0 },
            new ValueRangeInfo(){ iGainCode = BrilatiaValueRange.Pt392_Neg200To200, fLow = -200.0, fHigh = 200.0 },
            new ValueRangeInfo(){ iGainCode = BrilatiaValueRange.Pt1000_Neg40To160, fLow = -40.0, fHigh= 160.0 },
            new ValueRangeInfo(){ iGainCode = BrilatiaValueRange.Balcon500_Neg30To120, fLow = -30.0, fHigh = 120.0 },
            new ValueRangeInfo(){ iGainCode = BrilatiaValueRange.Ni518_Neg80To100, fLow = -80.0, fHigh = 100.0 },
            new ValueRangeInfo(){ iGainCode = BrilatiaValueRange.Ni518_0To100, fLow = 0.0, fHigh = 100.0 },
            new ValueRangeInfo(){ iGainCode = BrilatiaValueRange.Jtype_0To760C, fLow = 0.0, fHigh = 760.0 },
            new ValueRangeInfo(){ iGainCode = BrilatiaValueRange.Ktype_0To1370C, fLow = 0.0, fHigh = 1370.0 },
            new ValueRangeInfo(){ iGainCode = BrilatiaValueRange.Ttype_Neg100To400C, fLow = -100.0, fHigh = 400.0 },
            new ValueRangeInfo(){ iGainCode = BrilatiaValueRange.Etype_0To1000C, fLow = 0.0, fHigh = 1000.0 },
            new ValueRangeInfo(){ iGainCode = BrilatiaValueRange.Rtype_500To1750C, fLow = 500.0, fHigh = 1750.0 },
            new ValueRangeInfo(){ iGainCode = BrilatiaValueRange.Stype_500To1750C, fLow = 500.0, fHigh = 1750.0 },
            new ValueRangeInfo(){ iGainCode = BrilatiaValueRange.Btype_500To1800C, fLow = 500.0, fHigh = 1800.0 },
            new ValueRangeInfo(){ iGainCode = BrilatiaValueRange.mA_4To20, fLow = 4.0, fHigh = 20.0 },
            new ValueRangeInfo(){ iGainCode = BrilatiaValueRange.mA_Neg20To20, fLow = -20.0, fHigh = 20.0 },
            new ValueRangeInfo(){ iGainCode = BrilatiaValueRange.mA_0To20, fLow = 0.0, fHigh = 20.0 },
            new ValueRangeInfo(){ iGainCode = BrilatiaValueRange.V_0To30, fLow = 0.0, fHigh = 30.0 },
            new ValueRangeInfo(){ iGainCode = BrilatiaValueRange.A_0To3, fLow = 0.0, fHigh = 3.0 },
        };

        /// <summary>
        /// These are the endpoints of the temperature codes in BrilatiaValueRange. Any span between
        /// them follows the enum's numeric order, not the order of this table.
        /// </summary>
        static public readonly BrilatiaValueRange Temperature_Gain_Start = BrilatiaValueRange.Balcon500_Neg30To120;
        static public readonly BrilatiaValueRange Temperature_Gain_End = BrilatiaValueRange.Btype_500To1800C;

        /// <summary>
        /// Substring looked for in the first name of each TxPdo. Every TxPdo whose name contains it
        /// is mapped into the input image and counts as one AI channel.
        /// </summary>
        const string AiFeatureString = "Analog Input Channel";
        static readonly string[] AiFeaturePdoInKeyWord = {
            "AI{0}_BurnOut",
            "AI{0}_OverRange",
            "AI{0}_UnderRange",
            "AI{0}",
            "AI{0}_Raw",
            "AI{0}_Scale"
        };
        /// <summary>
        /// Channel n's AI configuration object is expected at 0x8000 + n * 0x10, so channel 2 is
        /// looked for at index 0x8020.
        /// </summary>
        static readonly uint AiFeatureCfgObjIndexStart = 0x8000;
        static readonly uint AiFeatureCfgObjIndexOffset = 0x10;
        /// <summary>
        /// Formatted with the channel number before matching, so channel 1 looks for sub-items
        /// named exactly "AI1_Range", "AI1_EnBurnOut" and so on. A sub-item whose name does not
        /// match a keyword exactly is not mapped.
        /// </summary>
        static readonly string[] AiFeatureCfgKeyWord = {
            "AI{0}_EnBurnOut",
            "AI{0}_Range",
            "AI{0}_ZeroCalibration",
            "AI{0}_SpanCalibration",
            "AI{0}_BurnOutValue",
        };
        /// <summary>
        /// Matched against both RxPdo and TxPdo names. Only the RxPdo matches count toward the AO
        /// channel count.
        /// </summary>
        const string AoFeatureString = "Analog Output Channel";
        static readonly string[] AoFeaturePdoInKeyWord = {
            "AO{0}_BurnOut",
            "AO{0}"
        };
        static readonly string[] AoFeaturePdoOutKeyWord = {
            "AO{0}"
        };
        /// <summary>
        /// AO configuration objects use the same per-channel layout as AI: base 0x8000, stride 0x10
        /// per channel.
        /// </summary>
        static readonly uint AoFeatureCfgObjIndexStart = 0x8000;
        static readonly uint AoFeatureCfgObjIndexOffset = 0x10;
        static readonly string[] AoFeatureCfgKeyWord = {
            "AO{0}_EnSlewRate",
            "AO{0}_EnSafeState",
            "AO{0}_EnStartupState",
            "AO{0}_Range",
            "AO{0}_SlewRate",
            "AO{0}_SafeStateValue"
        };
        /// <summary>
        /// For DI and DO the channel count is the number of entries in the matching PDOs, not the
        /// number of PDOs.
        /// </summary>
        const string DiFeatureString = "Digital Input";
        static readonly string[] DiFeaturePdoInKeyWord = {
            "DI{0}"
        };
        const string DoFeatureString = "Digital Output";
        static readonly string[] DoFeaturePdoOutKeyWord = {
            "DO{0}"
        };
        /// <summary>
        /// Each TxPdo whose name contains this text counts as one counter channel. Its RxPdo
        /// counterpart is mapped into the output image without adding to the count.
        /// </summary>
        const string CounterInFeatureString = "ENC Input Channel";
        static readonly string[] CntFeaturePdoInKeyWord = {
            "CI{0}_Set_Counter_Done",
            "CI{0}_Latch_Z_Valid",
            "CI{0}_Latch_External_Valid",
            "CI{0}_Over_Flow",
            "CI{0}_Under_Flow",
            "CI{0}_Status_of_Input_A",
            "CI{0}_Status_of_Input_B",
            "CI{0}_Status_of_Input_Z",
            "CI{0}_Status_of_external_Latch",
            "CI{0}_Counter_Value",
            "CI{0}_Latch_Value",
            "CI{0}_Frequency_Value"
        };
        const string CounterOutFeatureString = "ENC Output Channel";
        static readonly string[] CntFeaturePdoOutKeyWord = {
            "CO{0}_Set_Counter",
            "CO{0}_Enable_Latch_Z",
            "CO{0}_Enable_Latch_External",
            "CO{0}_Set_Counter_Value"
        };
        static readonly uint CntFeatureCfgObjIndexStart = 0x8000;
        static readonly uint CntFeatureCfgObjIndexOffset = 0x10;
        /// <summary>
        /// Counter configuration keywords use the "C{0}" prefix. They are filled from objects at
        /// 0x8000 + n * 0x10, the same as AI and AO.
        /// </summary>
        static readonly string[] CntFeatureCfgKeyWord = {
            "C{0}_Mode_Select",
            "C{0}_Enable_Z_Pulse_Reset",
            "C{0}_Z_Pulse_Active_Polarity",
            "C{0}_Enable_External_Reset",
            "C{0}_External_Latch_Active_Polarity",
            "C{0}_Enable_Register_Reload",
            "C{0}_Reload_Counter_Values",
            "C{0}_Input_Filter_Time"
        };
        /// <summary>
        /// The common settings live in a single object at 0xF600. Its keywords are used literally,
        /// with no channel formatting, and are searched only in that one object.
        /// </summary>
        static readonly uint CommonFeatureCfgObjIndexStart = 0xF600;
        static readonly string[] CommonFeatureCfgKeyWord = {
            "LocateModule",
            "AllowCalibration",
            "UnderWindFlow",
            "Encoder_Firmware_Version",
            "Alarm_Ststus",
            "LED_Trigger",
            "AI_SamplingRate",
            "CJC_Offset"
        };
        /// <summary>
        /// Only the first TxPdo whose name contains this text is mapped. The channel count is then
        /// the number of mapped entry names that contain "DI".
        /// </summary>
        const string PowerDiagnosisFeatureString = "Inputs process data mapping";
        static readonly string[] PowerFeaturePdoInAuxKeyWord = {
            "Over_Voltage_1",
            "Under_Voltage_1",
            "Over_Voltage_2",
            "Under_Voltage_2",
            "Over_Current",
            "DI0",
            "DI1",
            "DI2",
            "DI3",
        };
        
        private DeviceInfo m_deviceInfo;              //slave device Info.
        private FunctionType m_functionType;          //slave device function type.
        /// <summary>
        /// Set by whichever Init*Function succeeds. It stays 0 when no layout matches, and its
        /// meaning depends on the function type (see the Init functions).
        /// </summary>
        private uint m_channelCount;
        /// <summary>
        /// Keyed by the keyword as matched, such as "AI0_Range" or "LocateModule". Each value holds
        /// the object index, sub-index, bit layout and type name used for SDO transfers.
        /// </summary>
        private Dictionary<string, EcatOdEntry> m_featureMap = new Dictionary<string, EcatOdEntry>();
        /// <summary>
        /// Keyed by ESI data type name. The PDO and feature maps refer to types by name, so a type
        /// missing here makes the reads and writes for that entry return false.
        /// </summary>
        private Dictionary<string, TypeInfo> m_typeMap = new Dictionary<string, TypeInfo>();
        /// <summary>
        /// Keyed by PDO entry name, with reserved gaps named Reserve0, Reserve1, and so on. BitOffs
        /// is each entry's position in the concatenated input image.
        /// </summary>
        private Dictionary<string, EcatOdEntry> m_inputPdoMap = new Dictionary<string, EcatOdEntry>();
        private byte[] m_inputPdoBuf;
        /// <summary>
        /// Holds the input image bit by bit. Bit 0 is the least significant bit of the first byte,
        /// which matches the BitOffs values computed when the map was built.
        /// </summary>
        private BitArray m_inputPdoBufBitArray;
        private Dictionary<string, EcatOdEntry> m_outputPdoMap = new Dictionary<string, EcatOdEntry>();
        private byte[] m_outputPdoBuf;
        /// <summary>
        /// The local output image. SetOutputPdoField edits it and TransmitOutputPdo packs it into
        /// m_outputPdoBuf before sending.
        /// </summary>
        private BitArray m_outputPdoBufBitArray;
        private EtherCATInfo m_etherCatInfo;
        /// <summary>
        /// Position of the chosen device within etherCatInfo.Descriptions.Devices. Every Init
        /// function reads the device through this index.
        /// </summary>
        private int m_deviceIndex;
        private int m_slaveId;
        private AdamSocket m_adamUDP;
        /// <summary>
        /// Performs the UDP transfers addressed to m_slaveId for PDO and SDO reads and writes.
        /// </summary>
        private EcatDataAccess m_ecatDataAccess;
        #endregion

        #region constructor
        /// <summary>
        /// Sums BitSize over every map entry, reserved gaps included, so the result is the full
        /// image length in bits. An empty map gives 0.
        /// </summary>
        private int GetPdoBitLenth(ref Dictionary<string, EcatOdEntry> pdoMap)
        {
            int retSize = 0;
            foreach (KeyValuePair<string, EcatOdEntry> entry in pdoMap)
            {
                retSize += entry.Value.BitSize;
            }
            return retSize;
        }

        /// <summary>
        /// The order of steps matters. The type map must exist before EvaluateFunctionType, because
        /// feature-map building looks up types by name. The buffers can only be sized after the PDO
        /// maps are filled.
        /// </summary>
        public ECatModule(EtherCATInfo etherCatInfo, ref AdamSocket adamUDP, string deviceName, int slaveId)
        {
            m_etherCatInfo = etherCatInfo;
            // If no device has this type name the index is -1, and the array access on the next
            // line throws.
            m_deviceIndex = GetLatestDeviceIndex(etherCatInfo, deviceName);
            m_deviceInfo = new DeviceInfo();
            m_deviceInfo.ProductType = etherCatInfo.Descriptions.Devices[m_deviceIndex].Type.Value;
            m_deviceInfo.ProductCode = HexStringToUint((etherCatInfo.Descriptions.Devices[m_deviceIndex].Type.ProductCode));
            m_deviceInfo.Revision = HexStringToUint((etherCatInfo.Descriptions.Devices[m_deviceIndex].Type.RevisionNo));
            // The description is taken from the first Name element, if there is one; otherwise it
            // is left unset.
            if (etherCatInfo.Descriptions.Devices[m_deviceIndex].Name.Length > 0)
            {
                m_deviceInfo.Description = etherCatInfo.Descriptions.Devices[m_deviceIndex].Name[0].Value;
            }
            m_slaveId = slaveId;
            m_functionType = FunctionType.General;
            InitBrilatiaTypeMap();
            EvaluateFunctionType();
            m_adamUDP = adamUDP;
            int bitLength = GetPdoBitLenth(ref m_inputPdoMap);
            // Rounds up to whole bytes. For example, 34 bits gives Ceiling(4.25) = 5 bytes; an
            // empty map gives a zero-length buffer.
            int bufLength = Convert.ToInt32(Math.Ceiling(bitLength / 8.0));
            m_inputPdoBufBitArray = new BitArray(bitLength);
            m_inputPdoBuf = new byte[bufLength];
            bitLength = GetPdoBitLenth(ref m_outputPdoMap);
            bufLength = Convert.ToInt32(Math.Ceiling(bitLength / 8.0));
            m_outputPdoBufBitArray = new BitArray(bitLength);
            m_outputPdoBuf = new byte[bufLength];
            m_ecatDataAccess = new EcatDataAccess(ref adamUDP, slaveId);
        }

        ~ECatModule()
        {
        }

        /// <summary>
        /// Returns false only when the name is not in the feature map or its type is unknown. A
        /// non-enum type, or an enum with no items, still returns true with both arrays left null.
        /// </summary>
        public bool GetEnumItems(string OdName, out string[] enumItems, out int[] ids)
        {
            enumItems = null;
            ids = null;
            EcatOdEntry odEntry = GetEcatSdoOdEntry(OdName);
            if (odEntry == null)
                return false;
            TypeInfo typeInfo = GetEcatDataType(odEntry.Type);
            if (typeInfo == null)
                return false;
            if ((typeInfo.TypeClass == TypeInfoClass.EnumType) && (typeInfo.Enums.Count() != 0))
            {
                int count = typeInfo.Enums.Count();
                enumItems = new string[count];
                ids = new int[count];
                int eIndex = 0;
                // The names and values come out in the enum dictionary's enumeration order, and
                // enumItems[i] pairs with ids[i].
                foreach (KeyValuePair<string, TypeEnumEntry> enumEntry in typeInfo.Enums)
                {
                    enumItems[eIndex] = enumEntry.Value.EnumName;
                    ids[eIndex] = enumEntry.Value.EnumValue;
                    ++eIndex;
                }
            }
            return true;
        }
        #endregion

        #region Utiltiy
        /// <summary>
        /// Looks up a configuration entry by its feature-map key and writes it as an SDO. It
        /// returns false for an unknown name, a sub-item type, or a failed transfer.
        /// </summary>
        public bool SetConfigByName(string entryName, object setting)
        {
            EcatOdEntry ecatSdoEntry = GetEcatSdoOdEntry(entryName);
            if (ecatSdoEntry == null)
                return false;
            return SetSdo(ecatSdoEntry, setting);
        }

        /// <summary>
        /// Reads a configuration entry as an SDO. setting is null whenever false is returned.
        /// </summary>
        public bool GetConfigByName(string entryName, out object setting)
        {
            EcatOdEntry ecatSdoEntry = GetEcatSdoOdEntry(entryName);
            setting = null;
            if (ecatSdoEntry == null)
                return false;
            return GetSdo(ecatSdoEntry, out setting);
        }

        /// <summary>
        /// Writes one output PDO entry straight to the slave by index and sub-index. This bypasses
        /// m_outputPdoBufBitArray, so the local image does not reflect the value.
        /// </summary>
        public bool SetOutputPdoByName(string entryName, object setting)
        {
            EcatOdEntry ecatOutPdoEntry = GetEcatOutPdoOdEntry(entryName);
            if (ecatOutPdoEntry == null)
                return false;
            return SetOutPdoPartical(ecatOutPdoEntry, setting);
        }

        /// <summary>
        /// Reads one output PDO entry from the slave, not from the local output image.
        /// </summary>
        public bool GetOutputPdoByName(string entryName, out object setting)
        {
            EcatOdEntry ecatOutPdoEntry = GetEcatOutPdoOdEntry(entryName);
            setting = null;
            if (ecatOutPdoEntry == null)
                return false;
            return GetPdoPartical(ecatOutPdoEntry, out setting);
        }

        #endregion

        #region inner tool funcition

        /// <summary>
        /// Picks the matching entry with the highest revision number. On equal revisions the first
        /// one found is kept. For example, revisions #x00010000 and #x00020000 select the second
        /// entry.
        /// </summary>
        private int GetLatestDeviceIndex(EtherCATInfo etherCatInfo, string deviceName)
        {
            uint latestRevision = 0;
            int deviceIndex = -1;
            for (int i = 0, length_i = etherCatInfo.Descriptions.Devices.Length; i < length_i; ++i)
            {
                // The deviceIndex == -1 test makes the first match win even when its revision
                // parses as 0.
                if ((etherCatInfo.Descriptions.Devices[i].Type.Value == deviceName) && (deviceIndex == -1 || String_2_Uint(etherCatInfo.Descriptions.Devices[i].Type.RevisionNo) > latestRevision))
                {
                    latestRevision = String_2_Uint(etherCatInfo.Descriptions.Devices[i].Type.RevisionNo);
                    deviceIndex = i;
                }
            }
            return deviceIndex;
        }
        #endregion

        #region Public function

        /// <summary>
        /// For AI and counter devices this is the number of matching PDOs; for DI and DO it is the
        /// number of PDO entries; for power diagnosis it is the number of entry names containing
        /// "DI".
        /// </summary>
        public uint GetChannelCount()
        {
            return m_channelCount;
        }

        public FunctionType GetFunctionType()
        {
            return m_functionType;

        }

        /// <summary>
        /// Same test as IsCfgSupported. The name must be the matched keyword, already formatted
        /// with its channel number where that applies.
        /// </summary>
        public bool IsFeatureSupported(string featureName)
        {
            return m_featureMap.ContainsKey(featureName);
        }

        /// <summary>
        /// Returns null rather than throwing for an unknown name. Callers in this class treat null
        /// as failure.
        /// </summary>
        public EcatOdEntry GetEcatSdoOdEntry(string eCatOdName)
        {
            if (m_featureMap.ContainsKey(eCatOdName))
            {
                return m_featureMap[eCatOdName];
            }
            return null;
        }

        public EcatOdEntry GetEcatInPdoOdEntry(string eCatOdName)
        {
            if (m_inputPdoMap.ContainsKey(eCatOdName))
            {
                return m_inputPdoMap[eCatOdName];
            }
            return null;
        }

        public EcatOdEntry GetEcatOutPdoOdEntry(string eCatOdName)
        {
            if (m_outputPdoMap.ContainsKey(eCatOdName))
            {
                return m_outputPdoMap[eCatOdName];
            }
            return null;
        }

        /// <summary>
        /// Returns null for an unknown type name. The enum and SDO paths then report failure.
        /// </summary>
        public TypeInfo GetEcatDataType(string typeName)
        {
            if (m_typeMap.ContainsKey(typeName))
            {
                return m_typeMap[typeName];
            }
            return null;
        }

        public bool SetFeatureValue(string featureName, int dataLength, ref byte[] data)
        {
            return true;
        }

        public bool GetFeatureValue(string featureName, int dataLength, ref byte[] data)
        {
            return true;
        }

        #endregion

        /// <summary>
        /// The name must be the mapped PDO entry name or a generated ReserveN name.
        /// </summary>
        public bool IsInputPdoSupported(string pdoFieldName)
        {
            return m_inputPdoMap.ContainsKey(pdoFieldName);
        }

        public bool IsOutputPdoSupported(string pdoFieldName)
        {
            return m_outputPdoMap.ContainsKey(pdoFieldName);
        }

        public bool IsCfgSupported(string cfgName)
        {
            return m_featureMap.ContainsKey(cfgName);
        }

        /// <summary>
        /// Replaces the input image with one built from the received bytes. After a successful call
        /// its length is 8 bits per received byte, whatever size the constructor allocated. On
        /// failure the previous bit image is kept.
        /// </summary>
        public bool RetriveInputPdo()
        {
            bool res = m_ecatDataAccess.UdpGetInputPdo(out m_inputPdoBuf);
            if (res == true)
            {
                m_inputPdoBufBitArray = new BitArray(m_inputPdoBuf);
            }
            return res;
        }

        /// <summary>
        /// Only reads the local image, so RetriveInputPdo must be called first to get current
        /// values. Only basic types are converted; enum and sub-item types return false.
        /// </summary>
        public bool GetInputPdoField(string keyName, out object value)
        {
            value = null;
            if (m_inputPdoMap.ContainsKey(keyName))
            {
                EcatOdEntry odEntry = m_inputPdoMap[keyName];
                bool[] retBitVal = new bool[odEntry.BitSize];
                // Copies BitSize bits starting at BitOffs. For example, an entry at offset 17 with
                // size 16 takes bits 17 to 32 of the image.
                if (DataTransferHelper.GetPartialBitFromBitArray(ref m_inputPdoBufBitArray, odEntry.BitOffs, retBitVal))
                {
                    if (!m_typeMap.ContainsKey(odEntry.Type))
                        return false;
                    TypeInfo typeInfo = m_typeMap[odEntry.Type];

                    switch (typeInfo.TypeClass)
                    {
                        case TypeInfoClass.BasicType:
                            DataTransferHelper.TransferBoolArrayToData(typeInfo.Name, retBitVal, ref value);
                            break;
                        case TypeInfoClass.EnumType:
                            return false;
                        case TypeInfoClass.SubItemType:
                            return false;
                    }
                    return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// Changes only the local output image. Nothing reaches the slave until TransmitOutputPdo
        /// is called. Enum and sub-item types are rejected here, although SetOutPdoPartical accepts
        /// enums.
        /// </summary>
        public bool SetOutputPdoField(string keyName, object value)
        {
            if (m_outputPdoMap.ContainsKey(keyName))
            {
                EcatOdEntry odEntry = m_outputPdoMap[keyName];
                bool[] retBitVal = new bool[odEntry.BitSize];
                if (!m_typeMap.ContainsKey(odEntry.Type))
                    return false;
                TypeInfo typeInfo = m_typeMap[odEntry.Type];

                switch (typeInfo.TypeClass)
                {
                    case TypeInfoClass.BasicType:
                        DataTransferHelper.TransferDataToBoolArray(typeInfo.Name, value, ref retBitVal);
                        break;
                    case TypeInfoClass.EnumType:
                        return false;
                    case TypeInfoClass.SubItemType:
                        return false;
                }
                // Writes the converted bits back at the entry's BitOffs. Other fields in the image
                // keep their values.
                return DataTransferHelper.SetPartialBitToBitArray(odEntry.BitOffs, retBitVal, ref m_outputPdoBufBitArray);
            }
            return false;
        }

        public bool InitOutputPdo(string featureName, out object value)
        {
            value = null;
            return false;
        }

        /// <summary>
        /// Sends the whole output image in one transfer, so every field set with SetOutputPdoField
        /// since the last call goes out together.
        /// </summary>
        public bool TransmitOutputPdo()
        {
            // Packs the bits into bytes in the same least-significant-bit-first order the offsets
            // assume.
            m_outputPdoBuf = DataTransferHelper.BitArrayToByteArray(m_outputPdoBufBitArray);
            return m_ecatDataAccess.UdpSetOutputPDO(m_outputPdoBuf);
        }


        /// <summary>
        /// Enum values are converted using the enum's base type, because the enum type name itself
        /// is not a basic type the converter handles.
        /// </summary>
        public bool SetOutPdoPartical(EcatOdEntry entry, object setting)
        {
            if (!m_typeMap.ContainsKey(entry.Type))
                return false;
            TypeInfo typeInfo = m_typeMap[entry.Type];
            byte[] retData = null;
            switch (typeInfo.TypeClass)
            {
                case TypeInfoClass.BasicType:
                    DataTransferHelper.TransferDataToByteArray(typeInfo.Name, setting, out retData);
                    break;
                case TypeInfoClass.EnumType:
                    DataTransferHelper.TransferDataToByteArray(typeInfo.BasicType, setting, out retData);
                    break;
                case TypeInfoClass.SubItemType:
                    return false;
            }
            return m_ecatDataAccess.UdpSetOutputPdoPartial(entry.Index, entry.SubIndex, retData);
        }


        /// <summary>
        /// Asks the slave for the entry's data and converts it according to its type. For a
        /// sub-item type the transfer still happens, but false is returned.
        /// </summary>
        public bool GetPdoPartical(EcatOdEntry entry, out object setting)
        {
            setting = null;
            if (!m_typeMap.ContainsKey(entry.Type))
                return false;
            TypeInfo typeInfo = m_typeMap[entry.Type];
            // The byte count is the type's bit size rounded up: 1 bit gives 1 byte, 12 bits gives
            // 2, and 32 bits gives 4.
            byte dataLength = (byte)Math.Ceiling(typeInfo.BitSize / 8.0);
            byte[] dataToRetrive;
            if (m_ecatDataAccess.UdpGetPdoPartial(entry.Index, entry.SubIndex, dataLength, out dataToRetrive))
            {
                switch (typeInfo.TypeClass)
                {
                    case TypeInfoClass.BasicType:
                        DataTransferHelper.TransferByteArrayToData(typeInfo.Name, dataToRetrive, ref setting);
                        break;
                    case TypeInfoClass.EnumType:
                        DataTransferHelper.TransferByteArrayToData(typeInfo.BasicType, dataToRetrive, ref setting);
                        break;
                    case TypeInfoClass.SubItemType:
                        return false;
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Same conversion as SetOutPdoPartical, but sent as an SDO write to the entry's object
        /// index and sub-index.
        /// </summary>
        public bool SetSdo(EcatOdEntry entry, object setting)
        {
            if (!m_typeMap.ContainsKey(entry.Type))
                return false;
            TypeInfo typeInfo = m_typeMap[entry.Type];
            byte[] retData = null;
            switch (typeInfo.TypeClass)
            {
                case TypeInfoClass.BasicType:
                    DataTransferHelper.TransferDataToByteArray(typeInfo.Name, setting, out retData);
                    break;
                case TypeInfoClass.EnumType:
                    DataTransferHelper.TransferDataToByteArray(typeInfo.BasicType, setting, out retData);
                    break;
                case TypeInfoClass.SubItemType:
                    return false;
            }
            return m_ecatDataAccess.UdpSetSdo(entry.Index, entry.SubIndex, retData);
        }

        /// <summary>
        /// Reads the rounded-up byte length of the type through an SDO upload, then converts it the
        /// same way GetPdoPartical does.
        /// </summary>
        public bool GetSdo(EcatOdEntry entry, out object setting)
        {
            setting = null;
            if (!m_typeMap.ContainsKey(entry.Type))
                return false;
            TypeInfo typeInfo = m_typeMap[entry.Type];
            byte dataLength = (byte)Math.Ceiling(typeInfo.BitSize / 8.0);
            byte[] dataToRetrive;
            if (m_ecatDataAccess.UdpGetSdo(entry.Index, entry.SubIndex, dataLength, out dataToRetrive))
            {
                switch (typeInfo.TypeClass)
                {
                    case TypeInfoClass.BasicType:
                        DataTransferHelper.TransferByteArrayToData(typeInfo.Name, dataToRetrive, ref setting);
                        break;
                    case TypeInfoClass.EnumType:
                        DataTransferHelper.TransferByteArrayToData(typeInfo.BasicType, dataToRetrive, ref setting);
                        break;
                    case TypeInfoClass.SubItemType:
                        return false;
                }
                return true;
            }
            return false;
        }

        #region Inner Function

        /// <summary>
        /// The first Init function that succeeds decides the device's function type. A failed
        /// attempt adds nothing to the PDO maps, so the power-diagnosis check starts from an empty
        /// input map. If nothing matches, the type stays General and m_channelCount is 0.
        /// </summary>
        public void EvaluateFunctionType()
        {
            if (InitAiFunction(out m_channelCount))
            {
                return;
            }
            if (InitAoFunction(out m_channelCount)) 
            {
                return;
            }
            if (InitDIFunction(out m_channelCount))
            {
                return;
            }
            if (InitDOFunction(out m_channelCount))
            {
                return;
            }
            if (InitCounterFunction(out m_channelCount))
            {
                return;
            }
            if (InitPowerDiagnosisFunction(out m_channelCount))
            {
                return;
            }
            return ;
        }

        public DeviceInfo GetDeviceInfo()
        {
            return m_deviceInfo;
        }

        /// <summary>
        /// An ESI value starting with '#' is hex with a two-character prefix: "#x1A" parses "1A" as
        /// 26. Any other string is read as decimal. An empty string throws on s[0].
        /// </summary>
        private static uint String_2_Uint(string s)
        {
            if (s[0] == '#')
                return Convert.ToUInt32(s.Substring(2, s.Length - 2), 16);
            return Convert.ToUInt32(s);
        }

        /// <summary>
        /// Identical parsing to String_2_Uint. For example, "#x00010000" gives 65536 and "5" gives
        /// 5.
        /// </summary>
        private static uint HexStringToUint(string s)
        {
            if (s[0] == '#')
                return Convert.ToUInt32(s.Substring(2, s.Length - 2), 16);
            return Convert.ToUInt32(s);
        }

        /// <summary>
        /// reserveIndex and bitOffset are passed by reference so they carry across calls. Several
        /// PDOs mapped in turn form one continuous image: two PDOs of 1+16 bits each give offsets
        /// 0, 1, 17 and 18.
        /// </summary>
        private void InitBrilatiaPdoMapHelper(ref Dictionary<string, EcatOdEntry> pdoMap, PdoType pdoType, ref int reserveIndex, ref int bitOffset)
        {
            if (pdoType.Entry == null)
                return;
            string reserveWord = "Reserve";
            foreach (PdoTypeEntry entry in pdoType.Entry)
            {
                EcatOdEntry odEntry = new EcatOdEntry();
                string odName;
                // An unnamed entry, or one whose first name contains "Reserve", keeps its place
                // and size in the image under a generated name, with no index or type.
                if ((entry.Name == null) || (entry.Name[0].Value.Contains(reserveWord)))
                {
                    odName = reserveWord + reserveIndex.ToString();
                    odEntry.Name = odName;
                    odEntry.BitOffs = bitOffset;
                    odEntry.BitSize = entry.BitLen;
                    reserveIndex++;
                }
                else
                {
                    odName = entry.Name[0].Value;
                    // Index and SubIndex are stored only for named entries. They address the entry
                    // for the per-entry UDP reads and writes.
                    odEntry.Index = HexStringToUint(entry.Index.Value);
                    odEntry.Name = odName;
                    odEntry.BitOffs = bitOffset;
                    odEntry.BitSize = entry.BitLen;
                    odEntry.SubIndex = Convert.ToUInt32(entry.SubIndex);
                    odEntry.Type = entry.DataType.Value;
                }
                // Dictionary.Add throws if two entries have the same name, so PDO entry names must
                // be unique within one image.
                pdoMap.Add(odName, odEntry);
                // The offset advances even for reserved entries, so fields after a gap keep their
                // true bit positions.
                bitOffset += entry.BitLen;
            }
        }

        /// <summary>
        /// Maps the sub-items of one object whose names appear in featureKeyWord. Each entry takes
        /// the object's index and the sub-item's sub-index, bit layout and type.
        /// </summary>
        private void InitBrilatiaFeatureMapHelper(ObjectType objType, ref List<string> featureKeyWord)
        {
            string typeName = objType.Type;
            TypeInfo typeInfo = null;
            if (m_typeMap.ContainsKey(typeName))
            {
                typeInfo = m_typeMap[typeName];
            }
            else
            {
                return;
            }
            if (typeInfo.SubItems == null)
                return;
            foreach (KeyValuePair<string, TypeSubItemEntry> subItem in typeInfo.SubItems)
            {
                foreach (string keyItem in featureKeyWord)
                {
                    if (subItem.Value.Name == keyItem)
                    {
                        EcatOdEntry odEntry = new EcatOdEntry();
                        odEntry.Index = HexStringToUint(objType.Index.Value);
                        odEntry.Name = subItem.Value.Name;
                        odEntry.BitOffs = subItem.Value.BitOffs;
                        odEntry.BitSize = subItem.Value.BitSize;
                        odEntry.SubIndex = subItem.Value.SubIndex;
                        odEntry.Type = subItem.Value.Type;
                        // Dictionary.Add throws if the same key was already mapped from another
                        // object.
                        m_featureMap.Add(keyItem, odEntry);
                        // Removes the keyword so it cannot match again in this object. The break
                        // right after leaves the inner loop before the modified list is enumerated
                        // again.
                        featureKeyWord.Remove(subItem.Value.Name);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// With no Profile, only a 1-bit BOOL type is registered. Otherwise every data type in the
        /// first profile's dictionary is loaded.
        /// </summary>
        private void InitBrilatiaTypeMap()
        {
            #region initBoolBasicType
            EtherCATInfoDescriptionsDevice devInfo = m_etherCatInfo.Descriptions.Devices[m_deviceIndex];
            if (devInfo.Profile == null)
            {
                string typeName = "BOOL";
                if (!m_typeMap.ContainsKey(typeName))
                {
                    TypeInfo typeInfo = new TypeInfo();
                    typeInfo.BitSize = 1;
                    typeInfo.Name = typeName;
                    m_typeMap.Add(typeName, typeInfo);
                }
                return;
            }
            #endregion
            if (devInfo.Profile.Length > 0)
            {
                // Only the first profile entry is read, and its Item must be a DictionaryType for
                // this cast to succeed.
                DictionaryType dictType = (DictionaryType)devInfo.Profile[0].Item;
                if (dictType == null)
                    return;

                foreach (DataTypeType dataType in dictType.DataTypes)
                {
                    TypeInfo typeInfo = new TypeInfo();
                    typeInfo.BitSize = dataType.BitSize;
                    typeInfo.Name = dataType.Name;
                    typeInfo.TypeClass = TypeInfoClass.BasicType;
                    if (dataType.Items != null)
                    {
                        // The kind of the first item decides the class for the whole type:
                        // sub-item records make a structured type, enum records make an enum, and
                        // a type with no items stays basic.
                        if (dataType.Items[0] is SubItemType)
                        {
                            typeInfo.SubItems = new Dictionary<string, TypeSubItemEntry>();
                            typeInfo.TypeClass = TypeInfoClass.SubItemType;
                            foreach (SubItemType subItem in dataType.Items)
                            {
                                TypeSubItemEntry typeSubItem = new TypeSubItemEntry();
                                typeSubItem.BitSize = subItem.BitSize;
                                typeSubItem.BitOffs = subItem.BitOffs;
                                typeSubItem.Name = subItem.Name;
                                typeSubItem.Type = subItem.Type;
                                if (subItem.SubIdx != null)
                                {
                                    typeSubItem.SubIndex = HexStringToUint(subItem.SubIdx);
                                }
                                typeInfo.SubItems.Add(typeSubItem.Name, typeSubItem);
                            }
                        }
                        else if (dataType.Items[0] is EnumInfoType)
                        {
                            // Stored so enum values can be converted as the underlying basic type
                            // during SDO and PDO transfers.
                            typeInfo.BasicType = dataType.BaseType;
                            typeInfo.Enums = new Dictionary<string, TypeEnumEntry>();
                            typeInfo.TypeClass = TypeInfoClass.EnumType;
                            foreach (EnumInfoType enumInfo in dataType.Items)
                            {
                                TypeEnumEntry typeEnum = new TypeEnumEntry();
                                // Enum items without text are skipped. A repeated name throws in
                                // Dictionary.Add.
                                if (enumInfo.Text.Length > 0)
                                {
                                    typeEnum.EnumName = enumInfo.Text[0].Value;
                                    typeEnum.EnumValue = Convert.ToInt32(enumInfo.Enum);
                                    typeInfo.Enums.Add(typeEnum.EnumName, typeEnum);
                                }
                            }
                        }
                    }
                    // A repeated data type name throws here, so type names in the dictionary must
                    // be unique.
                    m_typeMap.Add(dataType.Name, typeInfo);
                }
            }
        }
        /// <summary>
        /// With byCh true, matches a series of per-channel objects; otherwise it matches one object
        /// at objIdxStart. Either way it does nothing when the device has no profile or dictionary.
        /// </summary>
        private void InitBrilatiaFeatureMap(uint objIdxStart, uint objIdxOffs, string[] featureKeyWor, bool byCh)
        {
            EtherCATInfoDescriptionsDevice devInfo = m_etherCatInfo.Descriptions.Devices[m_deviceIndex];
            if (devInfo.Profile == null || devInfo.Profile.Length <= 0)
            {
                return;
            }
            DictionaryType dictType = (DictionaryType)devInfo.Profile[0].Item;
            if (dictType == null)
                return; 
            if (byCh)
            {
                InitBrilatiaFeatureMapWithChIndex(dictType.Objects, objIdxStart, objIdxOffs, featureKeyWor);
            }
            else
            {
                InitBrilatiaFeatureMapWithKeyList(dictType.Objects, objIdxStart, featureKeyWor);
            }
        }

        /// <summary>
        /// Only the first object whose index equals objIdxStart is used, and its keywords are
        /// matched unformatted.
        /// </summary>
        private void InitBrilatiaFeatureMapWithKeyList(ObjectType[] objects, uint objIdxStart, string[] featureKeyWord)
        {
            uint objIndex = objIdxStart;
            foreach(ObjectType obj in objects)
            {
                if (HexStringToUint(obj.Index.Value) == objIndex)
                {
                    // Works on a copy, because the helper removes matched keywords and the static
                    // array must stay intact for later devices.
                    List<string> listFeature = new List<string>();
                    foreach (string item in featureKeyWord)
                    {
                        listFeature.Add(item);
                    }
                    InitBrilatiaFeatureMapHelper(obj, ref listFeature);
                    return;
                }
            }
            return;
        }

        /// <summary>
        /// Walks the objects in array order looking for objIdxStart, then objIdxStart + objIdxOffs,
        /// and so on. Each hit becomes the next channel, so objects must appear in ascending index
        /// order to be found.
        /// </summary>
        private void InitBrilatiaFeatureMapWithChIndex(ObjectType[] objects, uint objIdxStart, uint objIdxOffs, string[] featureKeyWord)
        {
            uint objIndex = objIdxStart;
            uint chIdx = 0;
            foreach (ObjectType obj in objects)
            {
                // For example, with start 0x8000 and stride 0x10, the hit at 0x8000 resolves
                // "AI0_Range", the next looks for 0x8010 and resolves "AI1_Range", and so on.
                if (HexStringToUint(obj.Index.Value) == objIndex)
                {
                    List<string> listFeature = new List<string>();
                    foreach (string item in featureKeyWord)
                    {
                        listFeature.Add(string.Format(item, chIdx));
                    }
                    InitBrilatiaFeatureMapHelper(obj, ref listFeature);
                    objIndex += objIdxOffs;
                    chIdx++;
                }
            }
        }

        /// <summary>
        /// Maps every TxPdo containing the AI marker into the input image, counting one channel per
        /// PDO. Only when at least one matches does it also map the per-channel and common
        /// configuration objects.
        /// </summary>
        private bool InitAiFunction(out uint channelCount)
        {
            channelCount = 0;
            EtherCATInfoDescriptionsDevice devInfo = m_etherCatInfo.Descriptions.Devices[m_deviceIndex];
            int reserveIndex = 0;
            int bitOffset = 0;
            foreach (PdoType pdoType in devInfo.TxPdo)
            {
                if (pdoType.Name.Length > 0 && pdoType.Name[0].Value.Contains(AiFeatureString))
                {
                    // All matching PDOs share reserveIndex and bitOffset, so their entries follow
                    // one another in a single input image.
                    InitBrilatiaPdoMapHelper(ref m_inputPdoMap, pdoType, ref reserveIndex, ref bitOffset);
                    ++channelCount;
                }
            }
            if (channelCount == 0)
            {
                return false;
            }
            else
            {
                m_functionType = FunctionType.AI;
            }
            InitBrilatiaFeatureMap(AiFeatureCfgObjIndexStart, AiFeatureCfgObjIndexOffset, AiFeatureCfgKeyWord, true);
            InitBrilatiaFeatureMap(CommonFeatureCfgObjIndexStart, 0, CommonFeatureCfgKeyWord, false);
            return true;
        }

        /// <summary>
        /// Output PDOs are mapped first and decide success. Matching TxPdo entries are then mapped
        /// into the input image, and configuration is mapped after both.
        /// </summary>
        private bool InitAoFunction(out uint channelCount)
        {
            channelCount = 0;
            EtherCATInfoDescriptionsDevice devInfo = m_etherCatInfo.Descriptions.Devices[m_deviceIndex];
            int reserveIndex = 0;
            int bitOffset = 0;
            foreach (PdoType pdoType in devInfo.RxPdo)
            {
                if (pdoType.Name.Length > 0 && pdoType.Name[0].Value.Contains(AoFeatureString))
                {
                    InitBrilatiaPdoMapHelper(ref m_outputPdoMap, pdoType, ref reserveIndex, ref bitOffset);
                    ++channelCount;
                }
            }
            if (channelCount == 0)
            {
                return false;
            }
            // Restarts the offset and reserve counters because the input image is separate from
            // the output image, so its first entry begins at bit 0.
            reserveIndex = 0;
            bitOffset = 0;
            foreach (PdoType pdoType in devInfo.TxPdo)
            {
                if (pdoType.Name.Length > 0 && pdoType.Name[0].Value.Contains(AoFeatureString))
                {
                    InitBrilatiaPdoMapHelper(ref m_inputPdoMap, pdoType, ref reserveIndex, ref bitOffset);
                }
            }
            m_functionType = FunctionType.AO;
            InitBrilatiaFeatureMap(AoFeatureCfgObjIndexStart, AoFeatureCfgObjIndexOffset, AoFeatureCfgKeyWord, true);
            InitBrilatiaFeatureMap(CommonFeatureCfgObjIndexStart, 0, CommonFeatureCfgKeyWord, false);
            return (channelCount != 0);
        }

        /// <summary>
        /// Counts every entry of the matching PDOs, reserved ones included. A single PDO with 16
        /// entries gives 16 channels. No configuration objects are mapped for DI.
        /// </summary>
        private bool InitDIFunction(out uint channelCount)
        {
            channelCount = 0;
            EtherCATInfoDescriptionsDevice devInfo = m_etherCatInfo.Descriptions.Devices[m_deviceIndex];
            int reserveIndex = 0;
            int bitOffset = 0;
            foreach (PdoType pdoType in devInfo.TxPdo)
            {
                if (pdoType.Name.Length > 0 && pdoType.Name[0].Value.Contains(DiFeatureString))
                {
                    // Reads Entry.Length before the helper runs. A matching PDO with no Entry
                    // array throws here, because Entry.Length is read without a null check.
                    channelCount += Convert.ToUInt32(pdoType.Entry.Length);
                    InitBrilatiaPdoMapHelper(ref m_inputPdoMap, pdoType, ref reserveIndex, ref bitOffset);
                }
            }
            if (channelCount == 0)
            {
                return false;
            }
            m_functionType = FunctionType.DI;
            return true;
        }

        /// <summary>
        /// Same as InitDIFunction but over RxPdo and the output image. DO devices get no
        /// configuration mapping either.
        /// </summary>
        private bool InitDOFunction(out uint channelCount)
        {
            channelCount = 0;
            EtherCATInfoDescriptionsDevice devInfo = m_etherCatInfo.Descriptions.Devices[m_deviceIndex];
            int reserveIndex = 0;
            int bitOffset = 0;
            foreach (PdoType pdoType in devInfo.RxPdo)
            {
                if (pdoType.Name.Length > 0 && pdoType.Name[0].Value.Contains(DoFeatureString))
                {
                    channelCount += Convert.ToUInt32(pdoType.Entry.Length);
                    InitBrilatiaPdoMapHelper(ref m_outputPdoMap, pdoType, ref reserveIndex, ref bitOffset);
                }
            }
            if (channelCount == 0)
            {
                return false;
            }
            m_functionType = FunctionType.DO;
            return true;
        }

        /// <summary>
        /// Input PDOs decide success and the channel count. Output PDOs are then mapped with
        /// counters restarted at 0, followed by the counter and common configuration objects.
        /// </summary>
        private bool InitCounterFunction(out uint channelCount)
        {
            channelCount = 0;
            EtherCATInfoDescriptionsDevice devInfo = m_etherCatInfo.Descriptions.Devices[m_deviceIndex];
            int reserveIndex = 0;
            int bitOffset = 0;
            foreach (PdoType pdoType in devInfo.TxPdo)
            {
                if (pdoType.Name.Length > 0 && pdoType.Name[0].Value.Contains(CounterInFeatureString))
                {
                    InitBrilatiaPdoMapHelper(ref m_inputPdoMap, pdoType, ref reserveIndex, ref bitOffset);
                    ++channelCount;
                }
            }
            if (channelCount == 0)
            {
                return false;
            }
            reserveIndex = 0;
            bitOffset = 0;
            foreach (PdoType pdoType in devInfo.RxPdo)
            {
                if (pdoType.Name.Length > 0 && pdoType.Name[0].Value.Contains(CounterOutFeatureString))
                {
                    InitBrilatiaPdoMapHelper(ref m_outputPdoMap, pdoType, ref reserveIndex, ref bitOffset);
                }
            }
            m_functionType = FunctionType.Counter;
            InitBrilatiaFeatureMap(CntFeatureCfgObjIndexStart, CntFeatureCfgObjIndexOffset, CntFeatureCfgKeyWord, true);
            InitBrilatiaFeatureMap(CommonFeatureCfgObjIndexStart, 0, CommonFeatureCfgKeyWord, false);
            return true;
        }

        /// <summary>
        /// Maps at most one PDO and sets no configuration entries. It relies on m_inputPdoMap being
        /// empty beforehand, which holds because every earlier Init function that failed left the
        /// map untouched.
        /// </summary>
        private bool InitPowerDiagnosisFunction(out uint channelCount)
        {
            channelCount = 0;
            EtherCATInfoDescriptionsDevice devInfo = m_etherCatInfo.Descriptions.Devices[m_deviceIndex];
            int reserveIndex = 0;
            int bitOffset = 0;
            foreach (PdoType pdoType in devInfo.TxPdo)
            {
                if (pdoType.Name.Length > 0 && pdoType.Name[0].Value.Contains(PowerDiagnosisFeatureString))
                {
                    InitBrilatiaPdoMapHelper(ref m_inputPdoMap, pdoType, ref reserveIndex, ref bitOffset);
                    break;
                }
            }
            // An empty map means no matching PDO, or a matching PDO with no entries.
            if (m_inputPdoMap.Count == 0)
            {
                return false;
            }
            else
            {
                // Any entry name containing "DI" counts. For example, DI0 to DI3 give 4.
                foreach (KeyValuePair<string, EcatOdEntry> pdoEntry in m_inputPdoMap)
                {
                    if (pdoEntry.Key.Contains("DI"))
                        ++channelCount;
                }

                m_functionType = FunctionType.PowerDiagnosis;
            }
            return true;
        }

        #endregion
    }
}
