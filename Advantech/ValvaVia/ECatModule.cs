/*
 * Represents one EtherCAT sub-device whose ESI device description is used to build name-keyed maps
 * of process-data (PDO) entries, configurable objects (SDO features) and data types. From these
 * maps it works out which I/O function sets the module has, with their channel counts, sizes and
 * index steps. Construction runs a fixed chain: pick the PDO assignments, fill the type map, lay
 * out the PDO maps with bit offsets, then detect function sets and size the PDO buffers. Later
 * calls go through the shared socket and EcatDataAccess, using m_typeMap to turn values into bytes
 * or bits and back. Whole-image PDO access uses local bit arrays (RetriveInputPdo then
 * GetInputPdoField; SetOutputPdoField then TransmitOutputPdo), while per-entry SDO and PDO calls
 * talk to the device directly.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using Advantech.Adam;
using Advantech.ValvaVia;

namespace Advantech.ValvaVia
{
    /// <summary>
    /// One instance per sub-device. A SubDeviceId of -1, or an ESI module without a device
    /// description, gives an instance that has only function flags and device info: its maps stay
    /// empty and its PDO buffers stay null.
    /// </summary>
    public class ECatModule
    {
        #region Fields
        #region Core Keyword
        //Function Keyword
        private const string AiFeatureString             = "Analog Input Channel";
        /// <summary>
        /// These feature strings are matched with Contains against the first Name of each PDO:
        /// TxPdos for AI, DI, counter input and power diagnosis, RxPdos for AO and DO. A match
        /// marks the function set and counts channels.
        /// </summary>
        private const string AoFeatureString             = "Analog Output Channel";
        private const string DiFeatureString             = "Digital Input";
        private const string DoFeatureString             = "Digital Output";
        private const string CounterInFeatureString      = "ENC Input Channel";
        private const string CounterOutFeatureString     = "ENC Output Channel";
        private const string PowerDiagnosisFeatureString = "Inputs process data mapping";
        private const string ComFeatureString0 = "COM";
        private const string ComFeatureString1 = "Modbus";//COM Name of esi file.
        // Feature Keyword by Each Function Set
        private static readonly string[] AiFeaturePdoInKeyWord   = { "AI{0}_BurnOut", "AI{0}_OverRange", "AI{0}_UnderRange", "AI{0}", "AI{0}_Raw", "AI{0}_Scale"};
        /// <summary>
        /// The {0} placeholder takes a zero-based channel number through String.Format, the way
        /// InitBrilatiaFeatureMapWithChIndex builds its keyword lists; for channel 2, AI{0}_Range
        /// becomes AI2_Range.
        /// </summary>
        private static readonly string[] AiFeatureCfgKeyWord     = { "AI{0}_EnBurnOut", "AI{0}_Range", "AI{0}_ZeroCalibration", "AI{0}_SpanCalibration", "AI{0}_BurnOutValue"};

        private static readonly string[] AoFeaturePdoInKeyWord   = { "AO{0}_BurnOut", "AO{0}" };
        private static readonly string[] AoFeaturePdoOutKeyWord  = { "AO{0}" };
        private static readonly string[] AoFeatureCfgKeyWord     = { "AO{0}_EnSlewRate", "AO{0}_EnSafeState", "AO{0}_EnStartupState", "AO{0}_Range", 
                                                                    "AO{0}_SlewRate", "AO{0}_SafeStateValue", "AO{0}_OutputCurrentUnder4mA"};

        private static readonly string[] CntFeaturePdoInKeyWord  = { "CI{0}_Set_Counter_Done", "CI{0}_Latch_Z_Valid", "CI{0}_Latch_External_Valid", "CI{0}_Over_Flow",
                                                                    "CI{0}_Under_Flow", "CI{0}_Status_of_Input_A", "CI{0}_Status_of_Input_B", "CI{0}_Status_of_Input_Z",
                                                                    "CI{0}_Status_of_external_Latch", "CI{0}_Counter_Value", "CI{0}_Latch_Value", "CI{0}_Frequency_Value"};
        private static readonly string[] CntFeaturePdoOutKeyWord = { "CO{0}_Set_Counter" ,"CO{0}_Enable_Latch_Z" ,"CO{0}_Enable_Latch_External", "CO{0}_Set_Counter_Value"};
        private static readonly string[] CntFeatureCfgKeyWord    = { "C{0}_Mode_Select", "C{0}_Enable_Z_Pulse_Reset", "C{0}_Z_Pulse_Active_Polarity", "C{0}_Enable_External_Reset",
                                                                     "C{0}_External_Latch_Active_Polarity", "C{0}_Enable_Register_Reload", "C{0}_Reload_Counter_Values", "C{0}_Input_Filter_Time"};

        /// <summary>
        /// Keywords without a placeholder suit InitBrilatiaFeatureMapWithKeyList, which passes its
        /// keywords through unchanged and compares them exactly with object or sub-item names.
        /// </summary>
        private static readonly string[] CommonFeatureCfgKeyWord = { "LocateModule", "AllowCalibration", "UnderWindFlow", "Encoder_Firmware_Version", "Alarm_Ststus", "LED_Trigger", "AI_SamplingRate", "CJC_Offset", "DI_EnFilter", "DI_FilterTime" };
        private static readonly string[] CommonFeature2CfgKeyWord = { "Software version" };//20200122 Added to let FCS detect Fw version.
        private static readonly string[] DiFeaturePdoInKeyWord   = { "DI{0}" };
        private static readonly string[] DoFeaturePdoOutKeyWord  = { "DO{0}" };
        private static readonly string[] DoFeatureCfgKeyWord     = { "DO{0}_EnSafeState", "DO{0}_SafeStateValue" };

        //
        public static string UnitStrmV = "mV";
        public static string UnitStrV = "V";
        public static string UnitStrmA = "mA";
        public static string UnitStrA = "A";
        /// <summary>
        /// In valueRangeTable, millivolt ranges are stored in volts even though strUnit names mV:
        /// -50 * 1.0/1000 gives fLow = -0.05. Volt rows are in volts, temperature rows in degrees
        /// and current rows in mA.
        /// </summary>
        public static string UnitStrDegreeC = "°C";
        //
        public static readonly ValueRangeInfo[] valueRangeTable = new ValueRangeInfo[]
        {
            new ValueRangeInfo{iGainCode = BrilatiaValueRange.mV_Neg50To50,        fLow = -50        * 1.0/1000, fHigh = 50        * 1.0/1000, strUnit = UnitStrmV},
            new ValueRangeInfo{iGainCode = BrilatiaValueRange.mV_Neg100To100,      fLow = -100       * 1.0/1000, fHigh = 100       * 1.0/1000, strUnit = UnitStrmV},
            new ValueRangeInfo{iGainCode = BrilatiaValueRange.mV_Neg150To150,      fLow = -150       * 1.0/1000, fHigh = 150       * 1.0/1000, strUnit = UnitStrmV},
            new ValueRangeInfo{iGainCode = BrilatiaValueRange.mV_Neg500To500,      fLow = -500       * 1.0/1000, fHigh = 500       * 1.0/1000, strUnit = UnitStrmV},
            new ValueRangeInfo{iGainCode = BrilatiaValueRange.V_Neg1To1,           fLow = -1         * 1.0/1  , fHigh = 1         * 1.0/1  , strUnit = UnitStrV},
            new ValueRangeInfo{iGainCode = BrilatiaValueRange.V_Neg2pt5To2pt5,     fLow = -2.5       * 1.0/1  , fHigh = 2.5       * 1.0/1  , strUnit = UnitStrV},
            new ValueRangeInfo{iGainCode = BrilatiaValueRange.V_Neg5To5,           fLow = -5         * 1.0/1  , fHigh = 5         * 1.0/1  , strUnit = UnitStrV},
            new ValueRangeInfo{iGainCode = BrilatiaValueRange.V_Neg10To10,         fLow = -10        * 1.0/1  , fHigh = 10        * 1.0/1  , strUnit = UnitStrV},
            new ValueRangeInfo{iGainCode = BrilatiaValueRange.mV_0To150,           fLow = 0          * 1.0/1  , fHigh = 150       * 1.0/1000,strUnit = UnitStrmV},
            new ValueRangeInfo{iGainCode = BrilatiaValueRange.mV_0To500,           fLow = 0          * 1.0/1  , fHigh = 500       * 1.0/1000,strUnit = UnitStrmV},
            new ValueRangeInfo{iGainCode = BrilatiaValueRange.V_0To1,              fLow = 0          * 1.0/1  , fHigh = 1         * 1.0/1  , strUnit = UnitStrV},
            new ValueRangeInfo{iGainCode = BrilatiaValueRange.V_0To5,              fLow = 0          * 1.0/1  , fHigh = 5         * 1.0/1  , strUnit = UnitStrV},
            new ValueRangeInfo{iGainCode = BrilatiaValueRange.V_0To10,             fLow = 0          * 1.0/1  , fHigh = 10        * 1.0/1  , strUnit = UnitStrV},
            new ValueRangeInfo{iGainCode = BrilatiaValueRange.Balcon500_Neg30To120,fLow = -30       *1   , fHigh = 120        * 1       , strUnit = UnitStrDegreeC},
            new ValueRangeInfo{iGainCode = BrilatiaValueRange.Ni518_Neg80To100,    fLow = -80       *1   , fHigh = 100        * 1       , strUnit = UnitStrDegreeC},
            new ValueRangeInfo{iGainCode = BrilatiaValueRange.Ni518_0To100,        fLow = 0         *1   , fHigh = 100        * 1       , strUnit = UnitStrDegreeC},
            new ValueRangeInfo{iGainCode = BrilatiaValueRange.Pt100_Neg200To420,   fLow = -200      *1   , fHigh = 420        * 1       , strUnit = UnitStrDegreeC},
            new ValueRangeInfo{iGainCode = BrilatiaValueRange.Pt100_Neg50To150,    fLow = -50       *1   , fHigh = 150        * 1       , strUnit = UnitStrDegreeC},
            new ValueRangeInfo{iGainCode = BrilatiaValueRange.Pt100_0To100,        fLow = 0         *1   , fHigh = 100        * 1       , strUnit = UnitStrDegreeC},
            new ValueRangeInfo{iGainCode = BrilatiaValueRange.Pt100_0To200,        fLow = 0         *1   , fHigh = 200        * 1       , strUnit = UnitStrDegreeC},
            new ValueRangeInfo{iGainCode = BrilatiaValueRange.Pt100_0To400,        fLow = 0         *1   , fHigh = 400        * 1       , strUnit = UnitStrDegreeC},
            new ValueRangeInfo{iGainCode = BrilatiaValueRange.Pt100_Neg200To200,   fLow = -200      *1   , fHigh = 200        * 1       , strUnit = UnitStrDegreeC},
            new ValueRangeInfo{iGainCode = BrilatiaValueRange.Pt392_Neg50To150,    fLow = -50       *1   , fHigh = 150        * 1       , strUnit = UnitStrDegreeC},
            new ValueRangeInfo{iGainCode = BrilatiaValueRange.Pt392_0To100,        fLow = 0         *1   , fHigh = 100        * 1       , strUnit = UnitStrDegreeC},
            new ValueRangeInfo{iGainCode = BrilatiaValueRange.Pt392_0To200,        fLow = 0         *1   , fHigh = 200        * 1       , strUnit = UnitStrDegreeC},
            new ValueRangeInfo{iGainCode = BrilatiaValueRange.Pt392_0To400,        fLow = 0         *1   , fHigh = 400        * 1       , strUnit = UnitStrDegreeC},
            new ValueRangeInfo{iGainCode = BrilatiaValueRange.Pt392_Neg200To200,   fLow = -200      *1   , fHigh = 200        * 1       , strUnit = UnitStrDegreeC},
            new ValueRangeInfo{iGainCode = BrilatiaValueRange.Pt1000_Neg40To160,   fLow = -40       *1   , fHigh = 160        * 1       , strUnit = UnitStrDegreeC},
            new ValueRangeInfo{iGainCode = BrilatiaValueRange.Jtype_0To760C,       fLow = 0         *1   , fHigh = 760        * 1       , strUnit = UnitStrDegreeC},
            new ValueRangeInfo{iGainCode = BrilatiaValueRange.Ktype_0To1370C,      fLow = 0         *1   , fHigh = 1370       * 1       , strUnit = UnitStrDegreeC},
            new ValueRangeInfo{iGainCode = BrilatiaValueRange.Ttype_Neg100To400C,  fLow = -100      *1   , fHigh = 400        * 1       , strUnit = UnitStrDegreeC},
            new ValueRangeInfo{iGainCode = BrilatiaValueRange.Etype_0To1000C,      fLow = 0         *1   , fHigh = 1000       * 1       , strUnit = UnitStrDegreeC},
            new ValueRangeInfo{iGainCode = BrilatiaValueRange.Rtype_500To1750C,    fLow = 500       *1   , fHigh = 1750       * 1       , strUnit = UnitStrDegreeC},
            new ValueRangeInfo{iGainCode = BrilatiaValueRange.Stype_500To1750C,    fLow = 500       *1   , fHigh = 1750       * 1       , strUnit = UnitStrDegreeC},
            new ValueRangeInfo{iGainCode = BrilatiaValueRange.Btype_500To1800C,    fLow = 500       *1   , fHigh = 1800       * 1       , strUnit = UnitStrDegreeC},
            new ValueRangeInfo{iGainCode = BrilatiaValueRange.Ntype_Neg270To1300C, fLow = -270      *1   , fHigh = 1300       * 1       , strUnit = UnitStrDegreeC},
            new ValueRangeInfo{iGainCode = BrilatiaValueRange.Rtype_200To1300C,    fLow = 200       *1   , fHigh = 1300       * 1       , strUnit = UnitStrDegreeC},
            new ValueRangeInfo{iGainCode = BrilatiaValueRange.mA_4To20,            fLow = 4         * 1.0/1  , fHigh = 20         * 1.0/1  , strUnit = UnitStrmA},
            new ValueRangeInfo{iGainCode = BrilatiaValueRange.mA_Neg20To20,        fLow = -20       * 1.0/1  , fHigh = 20         * 1.0/1  , strUnit = UnitStrmA},
            new ValueRangeInfo{iGainCode = BrilatiaValueRange.mA_0To20,            fLow = 0         * 1.0/1  , fHigh = 20         * 1.0/1  , strUnit = UnitStrmA},
            new ValueRangeInfo{iGainCode = BrilatiaValueRange.V_0To30,             fLow = 0         * 1.0/1  , fHigh = 30         * 1.0/1  , strUnit = UnitStrV},
            new ValueRangeInfo{iGainCode = BrilatiaValueRange.A_0To3,              fLow = 0         * 1.0/1  , fHigh = 3          * 1.0/1  , strUnit = UnitStrA}
        };
        //
        private static readonly string[] PowerFeaturePdoInAuxKeyWord = {"Over_Voltage_1", "Under_Voltage_1", "Over_Voltage_2", "Under_Voltage_2", "Over_Current", "DI0", "DI1", "DI2", "DI3"};
        /// <summary>
        /// In valueRangeTable, Balcon500_Neg30To120 is the first row whose unit is °C;
        /// Temperature_Gain_End names the Ntype row further down.
        /// </summary>
        public static readonly BrilatiaValueRange Temperature_Gain_Start = BrilatiaValueRange.Balcon500_Neg30To120;
        public static readonly BrilatiaValueRange Temperature_Gain_End = BrilatiaValueRange.Ntype_Neg270To1300C;
        #endregion
        //Key Member
        private DeviceInfo m_deviceInfo;
        /// <summary>
        /// Flags are only ever OR-ed in. General is always set, Power is set for a SubDeviceId of
        /// -1, and one flag is added for each function set that EvaluateFunctionType finds.
        /// </summary>
        private FunctionBitMap m_functionBitMap;
        //Function-level channel Count
        private uint m_aiChannelCount;
        /// <summary>
        /// Channel counts are set through the out parameters of the Init*Function methods. AI, AO
        /// and counter count one channel per matching PDO, while DI and DO count one per PDO entry.
        /// </summary>
        private uint m_aoChannelCount;
        private uint m_diChannelCount;
        private uint m_doChannelCount;
        private uint m_cntChannelCount;
        private uint m_pwrDiChannelCount;
        private uint m_comPortChannelCount;
        //IO-Channel-level Data
        private uint  m_aiChannelInputDataSize;
        /// <summary>
        /// Data sizes are in bits: each is the sum of BitLen over the entries of the first TxPdo or
        /// RxPdo, so entries of 16 and 8 bits give 24.
        /// </summary>
        private uint  m_aoChannelInputDataSize;
        private uint  m_aoChannelOutputDataSize;
        private uint  m_cntChannelInputDataSize;
        private uint  m_cntChannelOutputDataSize;
        //IO-Channel-level Offset
        private uint  m_aiChannelInputIndexOffset;
        /// <summary>
        /// Index offsets are the step in object index from one channel to the next, taken from the
        /// first two matching PDOs: 0x6000 and 0x6010 give 0x10. They stay 0 when fewer than two
        /// channels are seen.
        /// </summary>
        private uint  m_aoChannelInputIndexOffset;
        private uint  m_aoChannelOutputIndexOffset;
        private uint  m_diChannelInputIndexOffset;
        private uint  m_doChannelOutputIndexOffset;
        private uint  m_cntChannelInputIndexOffset;
        private uint  m_cntChannelOutputIndexOffset;
        //PDO Buffer
        private byte[] m_inputPdoBuf;
        /// <summary>
        /// Field reads and writes work on the bit arrays. The byte buffers and bit arrays match
        /// only right after RetriveInputPdo, RetriveOutputPdo or TransmitOutputPdo.
        /// </summary>
        private BitArray m_inputPdoBufBitArray;
        private byte[] m_outputPdoBuf;
        private BitArray m_outputPdoBufBitArray;
        //Option Unit ESI-Info
        public ModuleEsiInfo m_moduleEsiInfo;
        //Vendors
        public string m_vendorId;

        //Core Class
        private AdamSocket m_adamUDP;
        private EcatDataAccess m_ecatDataAccess;
        public OdmDoPulseDataAccess m_odmDoPulseDataAccess;
        //Feature Map
        private Dictionary<string, EcatOdEntry>  m_featureMap = new Dictionary<string, EcatOdEntry>(StringComparer.OrdinalIgnoreCase);// By property name of every features
        /// <summary>
        /// Keyed by ESI data type name with the default, case-sensitive comparer. Every SDO and PDO
        /// conversion looks up an entry's Type here to get its bit size and class.
        /// </summary>
        private Dictionary<string, TypeInfo>     m_typeMap    = new Dictionary<string, TypeInfo>();
        private Dictionary<string, EcatOdEntry>  m_inputPdoMap  = new Dictionary<string, EcatOdEntry>(StringComparer.OrdinalIgnoreCase);
        /// <summary>
        /// Unlike the input map and the feature map, this map compares names case-sensitively, so
        /// SetOutputPdoField and GetEcatOutPdoOdEntry need the exact spelling.
        /// </summary>
        private Dictionary<string, EcatOdEntry>  m_outputPdoMap = new Dictionary<string, EcatOdEntry>();
        //PDO Assignment
        public PdoAssignment[] m_txPdoAssignments;
        public PdoAssignment[] m_rxPdoAssignments;
        //Soft Do
        public SoftDiCnt m_softDiCnt;
        //PreDefine
        private TwinCatPredefine[] m_twinCatPredefines;
        //Ethernetcat Slots module
        private EtherCatSlot[] m_ethernetCatSlots;

        #endregion

        /// <summary>
        /// Builds every map and buffer once. No later public call rebuilds them, not even one that
        /// changes the PDO selection.
        /// </summary>
        public ECatModule(string vendorId, ModuleEsiInfo moduleEsiInfo, ref AdamSocket adamUDP, DeviceInfo deviceInfo)
        {
            m_vendorId = vendorId;
            m_moduleEsiInfo = moduleEsiInfo;
            m_adamUDP = adamUDP;
            // Bound to this sub-device id; every SDO, PDO and register call below goes through
            // this object.
            m_ecatDataAccess = new EcatDataAccess(ref adamUDP, deviceInfo.SubDeviceId);

            // General is set before the early returns, so even an instance that stops here reports
            // it.
            m_functionBitMap |= FunctionBitMap.General;
            m_deviceInfo = deviceInfo;  //assign deviceInfo 
            // A sub-device id of -1 yields a power-only instance. No ESI data is read, the maps
            // stay empty and the PDO buffers and bit arrays stay null.
            if(deviceInfo.SubDeviceId == -1){
                m_functionBitMap |= FunctionBitMap.Power;
                return;
            }
            // Without an ESI device description there is nothing to map. The instance keeps only
            // the General flag, and its buffers stay null.
            if (m_moduleEsiInfo.EtherCatDeviceInfoRef == null){
                return;
            }
            // On success GetErrorState writes the reported state straight into CurrentState
            // through the ref. A failed query marks the device ScanBusy instead of keeping the old
            // state.
            if (GetErrorState(ref m_deviceInfo.CurrentState) == false){
                m_deviceInfo.CurrentState = ErrSubDeviceState.ScanBusy;
            }
            // Order matters here. ReflashPdoAssignmentSetting sets the PDO assignments and
            // IsPreDefineSupported, which ReflashPdoMap reads to decide which PDOs to map.
            // ReflashBrilatiaDataTypeMap must fill m_typeMap before EvaluateFunctionType builds the
            // feature map, because objects whose type is not in m_typeMap are skipped.
            // EvaluateFunctionType must come after ReflashPdoMap, because the power diagnosis
            // channel count is taken from m_inputPdoMap keys.
            ReflashPdoAssignmentSetting();
            ReflashBrilatiaDataTypeMap();
            ReflashPdoMap();
            EvaluateFunctionType();
            // Patch for BRILATIA-5410 Ai funtion.
            if ((this.m_functionBitMap & FunctionBitMap.AI) != 0){
                // The rename applies only when an input key is exactly "AI0". The == comparison is
                // case-sensitive even though the map itself ignores case.
                bool isAiModule = false;
                foreach (var pair in m_inputPdoMap){
                    if (pair.Key == "AI0"){
                        isAiModule = true;
                        break;
                    }
                }
                if (isAiModule == true){
                    // A new dictionary is built because keys cannot be changed while the map is
                    // being enumerated. It keeps the case-insensitive comparer, so later lookups
                    // behave the same.
                    var newMap = new Dictionary<string, EcatOdEntry>(StringComparer.OrdinalIgnoreCase);

                    foreach (var pair in m_inputPdoMap){
                        var key = pair.Key;
                        // Only three-character keys starting with AI, that is AI0 to AI9, are
                        // renamed: AI3 becomes AI3_Raw, and the entry's own Name changes to match.
                        // AI10 or AI0_Scale keep their names.
                        if (key.Length == 3 && key.Substring(0, 2) == "AI"){
                            key = key + "_Raw";
                            pair.Value.Name = key;
                        }

                        // If the input map already holds a key such as AI0_Raw beside AI0, this
                        // Add throws on the duplicate and construction fails.
                        newMap.Add(key, pair.Value);
                    }
                    m_inputPdoMap = newMap;
                }
            }
            // SoftDiCnt and OdmDoPulseDataAccess are created only for modules flagged DI or DO;
            // otherwise those fields stay null.
            if((this.m_functionBitMap & FunctionBitMap.DI) != 0)
                m_softDiCnt = new SoftDiCnt(ref adamUDP, m_deviceInfo.SubDeviceId);
            if((this.m_functionBitMap & FunctionBitMap.DO) != 0)
                m_odmDoPulseDataAccess = new OdmDoPulseDataAccess(ref adamUDP, m_deviceInfo.SubDeviceId);

            //PDO
            int iInputBits = GetPdoBitLenth(ref m_inputPdoMap);
            // Buffers are sized from the end of the last entry, padding included, rounded up to whole
            // bytes: 20 bits give 3 bytes.
            int iInputBytes = Convert.ToInt32(Math.Ceiling(iInputBits / 8.0));
            // The bit array starts all false and exactly iInputBits long. RetriveInputPdo later
            // replaces it with one built from the received bytes, whose length is then a multiple
            // of 8.
            m_inputPdoBufBitArray = new BitArray(iInputBits);
            m_inputPdoBuf = new Byte[iInputBytes];
            //
            int iOutputBits = GetPdoBitLenth(ref m_outputPdoMap);
            int iOutputBytes = Convert.ToInt32(Math.Ceiling(iOutputBits / 8.0));
            // This output bit array is the working copy that SetOutputPdoField edits and
            // TransmitOutputPdo packs into bytes.
            m_outputPdoBufBitArray = new BitArray(iOutputBits);
            m_outputPdoBuf = new Byte[iOutputBytes];
        }

        ~ECatModule()
        {
        }
        #region Public Property

        /// <summary>
        /// ReflashPdoAssignmentSetting fills this for slot-based devices.
        /// RefreshPdoAssignmentBySlotInfo rebuilds the PDO assignments from whatever is stored
        /// here.
        /// </summary>
        public EtherCatSlot[] EthernetCatSlots
        {
            get { return m_ethernetCatSlots;}
            set { m_ethernetCatSlots = value; }
        }
        #endregion
        #region Module Managemenet
        /// <summary>
        /// Queries the sub-device state again. On success CurrentState holds the reported value; on
        /// failure it becomes ScanBusy and false is returned.
        /// </summary>
        public bool RefreshModuleErrorState()
        {
            var result = GetErrorState(ref m_deviceInfo.CurrentState);
            if(result == false)
                m_deviceInfo.CurrentState = ErrSubDeviceState.ScanBusy;
            return result;
        }

        /// <summary>
        /// Returns the Index strings of all Specified TxPdo assignments, followed by the Specified
        /// RxPdo ones, joined with commas. Two selected tx and one rx give three items. The result
        /// is empty when nothing is selected or both arrays are null.
        /// </summary>
        public string GetPdoAssignment()
        {
            var pdoAssignment = "";

            var pList = new List<string>();
            if (m_txPdoAssignments != null)
            {
                for (int i = 0; i < m_txPdoAssignments.Length; i++)
                {
                    if (m_txPdoAssignments[i].Specified)
                    {
                        pList.Add(m_txPdoAssignments[i].Index);
                    }
                }
            }

            if (m_rxPdoAssignments != null)
            {
                for (int i = 0; i < m_rxPdoAssignments.Length; i++)
                {
                    if (m_rxPdoAssignments[i].Specified)
                    {
                        pList.Add(m_rxPdoAssignments[i].Index);
                    }
                }
            }

            for (int i = 0; i < pList.Count; i++)
            {
                pdoAssignment += pList[i];
                if (i != pList.Count - 1)
                {
                    pdoAssignment += ",";
                }
            }
            pdoAssignment = String.Join(",", pList);
            return pdoAssignment;
        }

        /// <summary>
        /// Same order as GetPdoAssignment, but each Index has "#x" removed and is parsed as hex, so
        /// "#x1A00" gives 6656. An index that is not valid hex makes Convert.ToInt32 throw.
        /// </summary>
        public List<int> GetPdoAssignmentInt()
        {
            var pList = new List<int>();
            if (m_txPdoAssignments != null)
            {
                for (int i = 0; i < m_txPdoAssignments.Length; i++)
                {
                    if (m_txPdoAssignments[i].Specified)
                    {
                        var indexStr = m_txPdoAssignments[i].Index.Replace("#x", "");
                        var index = Convert.ToInt32(indexStr, 16);
                        pList.Add(index);
                    }
                }
            }

            if (m_rxPdoAssignments != null)
            {
                for (int i = 0; i < m_rxPdoAssignments.Length; i++)
                {
                    if (m_rxPdoAssignments[i].Specified)
                    {
                        var indexStr = m_rxPdoAssignments[i].Index.Replace("#x", "");
                        var index = Convert.ToInt32(indexStr, 16);
                        pList.Add(index);
                    }
                }
            }
            return pList;
        }
        /*
         * basic format:
         * 1. reply end with '@' if there is no error
         * 2. reply end with '?' if there is error. 
        */
        public bool AdamTransaction(string i_szSend, out string o_szRecv)
        {
            // Passes the raw command through the shared socket unchanged; the reply is handed back
            // without any format check.
            return m_adamUDP.AdamTransaction(i_szSend, out o_szRecv);
        }

        /// <summary>
        /// Sends the topology query and reads the reply as fixed-width hex fields starting at
        /// character 3: three 8-digit counts, then a 2-digit busy flag, 26 characters in all.
        /// </summary>
        public bool GetTopologyStatus(ref TopologyStatus status)
        {
            string strSend = "";
            string strRecv = "";
            string substr = null;

            strSend = "$01GTS" + "\r";
            int iIndex = 3;

            //Calculate structure size in hex string
            int iStructureHexLength = System.Runtime.InteropServices.Marshal.SizeOf(typeof(TopologyStatus)) * 2;

            if (this.m_adamUDP.AdamTransaction(strSend, out strRecv) == true)
            {
                // A reply counts as valid when it contains '!' anywhere. Any other reply returns
                // false and leaves status untouched.
                if (strRecv.IndexOf('!') != -1)
                {
                    if (strRecv.Length >= 4 + iStructureHexLength)
                    {
                        int iStrLength = 0;

                        //General
                        iStrLength = 8;
                        substr = strRecv.Substring(iIndex, iStrLength);
                        iIndex += iStrLength;
                        // Fields are parsed as hex: "0000000C" gives 12.
                        status.TotalSlaveCount = Convert.ToUInt32(substr, 16);

                        substr = strRecv.Substring(iIndex, iStrLength);
                        iIndex += iStrLength;
                        status.Ring0SlaveCcount = Convert.ToUInt32(substr, 16);

                        substr = strRecv.Substring(iIndex, iStrLength);
                        iIndex += iStrLength;
                        status.Ring1SlaveCcount = Convert.ToUInt32(substr, 16);

                        iStrLength = 2;
                        substr = strRecv.Substring(iIndex, iStrLength);
                        iIndex += iStrLength;
                        // IsSdoCmdexecutable treats only a ScanBusy value of 1 as busy.
                        status.ScanBusy = Convert.ToByte(substr, 16);

                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;//recv string format error
                }
            }
            else
            {
                //transaction error
                return false;
            }
        }

        /// <summary>
        /// A reply containing '&gt;' whose character at index 3 is '0' gives enabled = true; any
        /// other character there gives false. Transport or format failures return false and leave
        /// enabled as passed in.
        /// </summary>
        internal bool GetOutPdoEnabled(ref bool enabled) //control by grouped dout
        {
            //#01ATRG{groupID}S{slotID} 
            //#01OK+0@
            //#01OK+0
            //#01OK-1?
            string strSend = "";
            string strRecv = "";

            // Group and slot are written as two uppercase hex digits each: group 1, slot 10 gives
            // "#01ATRG01S0A" followed by a carriage return.
            strSend = "#01ATRG" + m_deviceInfo.GroupId.ToString("X2") + "S" + m_deviceInfo.SlotId.ToString("X2") + '\r';

            if (this.m_adamUDP.AdamTransaction(strSend, out strRecv) == true)
            {
                if (strRecv.IndexOf(">") != -1)
                {
                    if (strRecv.Length >= 4)
                    {
                        enabled = (strRecv[3] == '0');
                        return true;
                    }
                    else
                    {
                        return false;   //recv string format error
                    }
                }
                else
                {
                    return false;       //transaction error 
                }
            }
            else
            {
                return false;           //transaction error
            }
        }
        #endregion

        #region Module Operation (Modbus TCP wrapper)
        /// <summary>
        /// Returns false only when the name is not a known feature or its type is not in m_typeMap.
        /// For a type that is not an enum, or an enum with no items, it returns true with both
        /// arrays still null.
        /// </summary>
        public bool GetEnumItems(string OdName, out string[] enumItems, out int[] ids)
        {
            enumItems = null;
            ids = null;
            var entry = GetEcatSdoOdEntry(OdName);
            if (entry == null)
            {
                return false; //Configuration not supported
            }
            var type = GetEcatDataType(entry.Type);
            if (type == null)
            {
                return false; //Invaid entry recorde :type not found
            }
            if(type.TypeClass == TypeInfoClass.EnumType)
            {
                if(type.Enums.Count() != 0)
                {
                    // Names and values are taken in the enum dictionary's enumeration order, so
                    // enumItems[i] and ids[i] always belong to the same item.
                    var enumCount = type.Enums.Count();
                    enumItems = new string[enumCount];
                    ids = new int[enumCount];
                    var cnt = 0;
                    foreach(var tItem in type.Enums)
                    {
                        enumItems[cnt] = tItem.Value.EnumName;
                        ids[cnt] = tItem.Value.EnumValue;
                        cnt++;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// The switch id becomes GroupId. SetSubDeviceGroupInfo later checks IsCoupler and leaves
        /// the slot part out of the unique name.
        /// </summary>
        public void SetModuleAsCoupler(int switchId)
        {
            m_deviceInfo.IsCoupler = true;
            m_deviceInfo.GroupId = switchId;
        }

        /// <summary>
        /// Looks the name up in the feature map, ignoring case, and writes the value as an SDO.
        /// SetSdo may return BrilatiaScanBusy or BrilatiaCommandFailed before anything is written.
        /// </summary>
        public BrilatiaErr SetConfigByName(string entryName, object setting)
        {
            //Read Config
            EcatOdEntry entry = GetEcatSdoOdEntry(entryName);
            if (entry == null)
            {
                return BrilatiaErr.BrilatiaEsiInfoNotMatch; //Configuration not supported
            }
            return SetSdo(entry, setting);
        }

        /// <summary>
        /// Reads the feature named "Software version". It works only when the ESI dictionary has an
        /// object or sub-item of that name whose type is in m_typeMap.
        /// </summary>
        public BrilatiaErr GetFwVersion(out object setting)
        {
            //Read Config
            EcatOdEntry entry = GetEcatSdoOdEntry("Software version");
            setting = null;
            if (entry == null)
            {
                return BrilatiaErr.BrilatiaEsiInfoNotMatch; //Configuration not supported
            }
            return GetSdo(entry, out setting);
        }
        /// <summary>
        /// Same path as GetFwVersion, using the feature named "Encoder_Firmware_Version".
        /// </summary>
        public BrilatiaErr GetEncoderFwVersion(out object setting)
        {
            //Read Config
            EcatOdEntry entry = GetEcatSdoOdEntry("Encoder_Firmware_Version");
            setting = null;
            if (entry == null)
            {
                return BrilatiaErr.BrilatiaEsiInfoNotMatch; //Configuration not supported
            }
            return GetSdo(entry, out setting);

        }

        /// <summary>
        /// On any failure setting stays null. A lookup miss gives BrilatiaEsiInfoNotMatch; a failed
        /// device read gives BrilatiaCommandFailed.
        /// </summary>
        public BrilatiaErr GetConfigByName(string entryName, out object setting)
        {
            //Read Config
            EcatOdEntry entry = GetEcatSdoOdEntry(entryName);
            setting = null;
            if (entry == null)
            {
                return BrilatiaErr.BrilatiaEsiInfoNotMatch; //Configuration not supported
            }
            return GetSdo(entry, out setting);
        }

        /// <summary>
        /// Writes one output entry directly on the device by index and subindex. It does not touch
        /// m_outputPdoBufBitArray, so a later TransmitOutputPdo can overwrite it with the local
        /// copy.
        /// </summary>
        public BrilatiaErr SetOutputPdoByName(string entryName, object setting)
        {
            EcatOdEntry entry = GetEcatOutPdoOdEntry(entryName);
            if (entry == null)
            {
                return BrilatiaErr.BrilatiaEsiInfoNotMatch; //Configuration not supported
            }
            return SetOutPdoPartical(entry, setting);
        }

        /// <summary>
        /// The value comes from the device through GetPdoPartical, not from the local output bit
        /// array.
        /// </summary>
        public BrilatiaErr GetOutputPdoByName(string entryName, out object setting)
        {           
            EcatOdEntry entry = GetEcatOutPdoOdEntry(entryName);
            setting = null;
            if (entry == null)
            {
                return BrilatiaErr.BrilatiaEsiInfoNotMatch; //Configuration not supported
            }
            return GetPdoPartical(entry, out setting);
        }
        #endregion

        #region Module information

        /// <summary>
        /// These getters return values computed once in the constructor. They stay 0 for a
        /// power-only instance or one without an ESI device description.
        /// </summary>
        public uint GetAiChannelCount()
        {
            return m_aiChannelCount;
        }

        public uint GetAiChannelIntputDataSize()
        {
            return m_aiChannelInputDataSize;
        }

        /// <summary>
        /// Stays 0 when fewer than two AI channels were found, because UpdateChannelIndexOffset
        /// sets it only on the second channel.
        /// </summary>
        public uint GetAiChannelIntputIndexOffset()
        {
            return m_aiChannelInputIndexOffset;
        }

        public uint GetAoChannelCount()
        {
            return m_aoChannelCount;
        }

        public uint GetAoChannelInputDataSize()
        {
            return m_aoChannelInputDataSize;
        }

        public uint GetAoChannelInputIndexOffset()
        {
            return m_aoChannelInputIndexOffset;
        }

        /// <summary>
        /// InitAoFunction copies this value into the AO input offset whenever the device has at
        /// least one TxPdo.
        /// </summary>
        public uint GetAoChannelOutputIndexOffset()
        {
            return m_aoChannelOutputIndexOffset;
        }

        public uint GetAoChannelOutputDataSize()
        {
            return m_aoChannelOutputDataSize;
        }

        public uint GetDiChannelCount()
        {
            return m_diChannelCount;
        }

        /// <summary>
        /// DI counts grow by whole PDO entry counts, and the offset is recorded only when the
        /// running count is exactly 1 and then 2. A first PDO of 8 entries jumps the count to 8, so
        /// the offset stays 0.
        /// </summary>
        public uint GetDiChannelInputIndexOffset()
        {
            return m_diChannelInputIndexOffset;
        }

        public uint GetDoChannelCount()
        {
            return m_doChannelCount;
        }

        public uint GetDoChannelOutputIndexOffset()
        {
            return m_doChannelOutputIndexOffset;
        }

        public uint GetCntChannelCount()
        {
            return m_cntChannelCount;
        }

        /// <summary>
        /// 1 only for the single product type checked in InitComPortFunction, otherwise 0.
        /// </summary>
        public uint GetComChannelCount()
        {
            return m_comPortChannelCount;
        }

        public uint GetCntChannelInputIndexOffset()
        {
            return m_cntChannelInputIndexOffset;
        }

        public uint GetCntChannelOutputIndexOffset()
        {
            return m_cntChannelOutputIndexOffset;
        }

        public uint GetCntChannelInputDataSize()
        {
            return m_cntChannelInputDataSize;
        }

        public uint GetCntChannelOutputDataSize()
        {
            return m_cntChannelOutputDataSize;
        }

        /// <summary>
        /// Counts input PDO keys containing "DI" (case-sensitive), so keys DI0 to DI3 give 4 while
        /// Over_Voltage_1 does not count.
        /// </summary>
        public uint GetPwrDiChannelCount()
        {
            return m_pwrDiChannelCount;
        }

        public FunctionBitMap GetFunctionBitMap()
        {
            return m_functionBitMap;
        }

        /// <summary>
        /// The lookup ignores case and returns null for unknown names; the public wrappers turn
        /// null into BrilatiaEsiInfoNotMatch.
        /// </summary>
        public EcatOdEntry GetEcatSdoOdEntry(string eCatOdName)
        {
            if (m_featureMap.ContainsKey(eCatOdName))
            {
                return m_featureMap[eCatOdName];
            }
            else
            {
                return null;
            }
        }


        /// <summary>
        /// Ignores case. For modules that got the AI rename in the constructor, the channel values
        /// are found under AI0_Raw, not AI0.
        /// </summary>
        public EcatOdEntry GetEcatInPdoOdEntry(string eCatOdName)
        {
            if (m_inputPdoMap.ContainsKey(eCatOdName))
            {
                return m_inputPdoMap[eCatOdName];
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Case-sensitive, unlike the other two entry lookups.
        /// </summary>
        public EcatOdEntry GetEcatOutPdoOdEntry(string eCatOdName)
        {
            if (m_outputPdoMap.ContainsKey(eCatOdName))
            {
                return m_outputPdoMap[eCatOdName];
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Case-sensitive, so type names must match the ESI spelling exactly.
        /// </summary>
        public TypeInfo GetEcatDataType(string typeName)
        {
            if (m_typeMap.ContainsKey(typeName))
            {
                return m_typeMap[typeName];
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Obsolute function
        /// </summary>
        public bool SetFeatureValue(string featureName, int dataLength, ref byte[] data)
        {
            return true;
        }

        /// <summary>
        /// Obsolute function
        /// </summary>
        public bool GetFeatureValue(string featureName, int dataLength, ref byte[] data)
        {
            return true;
        }

        #endregion

        #region Module Feature

        /// <summary>
        /// Performs the same check as IsCfgSupported: both ask the case-insensitive feature map.
        /// </summary>
        public bool IsFeatureSupported(string featureName)
        {
            return m_featureMap.ContainsKey(featureName);
        }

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

        public bool RetriveInputPdo()
        {
            // The out argument replaces m_inputPdoBuf whatever the result. Only on success is the
            // bit array rebuilt, with bit i taken from byte i / 8 at position i % 8, least
            // significant first, as BitArray(byte[]) orders them.
            bool ret = m_ecatDataAccess.UdpGetInputPdo(out m_inputPdoBuf);
            if (ret)
            {
                m_inputPdoBufBitArray = new BitArray(m_inputPdoBuf);
            }
            return ret;
        }

        /// <summary>
        /// Reads from the bit array filled by the last RetriveInputPdo, not from the device. Only
        /// basic types are converted; enum and sub-item types return false.
        /// </summary>
        public bool GetInputPdoField(string keyName, out object value)
        {
            value = null;
            if (m_inputPdoMap.ContainsKey(keyName))
            {
                var entry = m_inputPdoMap[keyName];
                // BitOffs and BitSize come from the PDO map. An entry at BitOffs 16 with BitSize
                // 16 takes bits 16 to 31, which are bytes 2 and 3 of the image.
                bool[] bits = new bool[entry.BitSize];
                if (DataTransferHelper.GetPartialBitFromBitArray(ref m_inputPdoBufBitArray, entry.BitOffs, bits))
                {
                    //Find Data-Type
                    if (!m_typeMap.ContainsKey(entry.Type))
                    {
                        return false;
                    }
                    var dataType = m_typeMap[entry.Type];

                    //Transfer-Array-To-DataType
                    switch (dataType.TypeClass)
                    {
                        case TypeInfoClass.BasicType:
                            DataTransferHelper.TransferBoolArrayToData(dataType.Name, bits, ref value);
                            break;
                        case TypeInfoClass.EnumType:
                            return false;
                        case TypeInfoClass.SubItemType:
                            return false;
                        default:
                            break;
                    }
                    return true;
                }
                else
                {
                    return true;
                }
            }
            else
            {
                return false;
            }
        }

        public bool RetriveOutputPdo()
        {
            // Reading the output image back from the device replaces the local bit array. Any
            // edits made by SetOutputPdoField since the last TransmitOutputPdo are lost.
            bool ret = m_ecatDataAccess.UdpGetOutputPdo(out m_outputPdoBuf);
            if (ret)
            {
                m_outputPdoBufBitArray = new BitArray(m_outputPdoBuf);
            }
            return ret;
        }

        /// <summary>
        /// Reads the local output bit array, so it shows unsent edits from SetOutputPdoField as
        /// well as the image from the last RetriveOutputPdo.
        /// </summary>
        public bool GetOutputPdoField(string keyName, out object value)
        {
            value = null;
            if (m_outputPdoMap.ContainsKey(keyName))
            {
                var entry = m_outputPdoMap[keyName];
                bool[] bits = new bool[entry.BitSize];
                if (DataTransferHelper.GetPartialBitFromBitArray(ref m_outputPdoBufBitArray, entry.BitOffs, bits))
                {
                    //Find Data-Type
                    if (!m_typeMap.ContainsKey(entry.Type))
                    {
                        return false;
                    }
                    var dataType = m_typeMap[entry.Type];

                    //Transfer-Array-To-DataType
                    switch (dataType.TypeClass)
                    {
                        case TypeInfoClass.BasicType:
                            DataTransferHelper.TransferBoolArrayToData(dataType.Name, bits, ref value);
                            break;
                        case TypeInfoClass.EnumType:
                            return false;
                        case TypeInfoClass.SubItemType:
                            return false;
                        default:
                            break;
                    }
                    return true;
                }
                else
                {
                    return true;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Only the local bit array changes; nothing reaches the device until TransmitOutputPdo.
        /// The key lookup is case-sensitive.
        /// </summary>
        public bool SetOutputPdoField(string keyName, object value)
        {
            //Read Config
            if (m_outputPdoMap.ContainsKey(keyName))
            {
                var entry = m_outputPdoMap[keyName];
                bool[] bits = new bool[entry.BitSize];
                //Find Data-Type
                if (!m_typeMap.ContainsKey(entry.Type))
                {
                    return false;
                }
                var dataType = m_typeMap[entry.Type];

                //Transfer-Array-To-DataType
                switch (dataType.TypeClass)
                {
                    case TypeInfoClass.BasicType:
                        // The value is converted to exactly BitSize bits, then
                        // SetPartialBitToBitArray copies them in starting at BitOffs.
                        DataTransferHelper.TransferDataToBoolArray(dataType.Name, value, ref bits);
                        break;
                    case TypeInfoClass.EnumType:
                        return false;
                    case TypeInfoClass.SubItemType:
                        return false;
                    default:
                        break;
                }
                return DataTransferHelper.SetPartialBitToBitArray(entry.BitOffs, bits, ref m_outputPdoBufBitArray);

            }
            else
            {
                return false;
            }
        }

        public bool TransmitOutputPdo()
        {
            // Packs the bit array back into bytes and sends the whole output image, so every field
            // is written, including ones that were not edited.
            m_outputPdoBuf = DataTransferHelper.BitArrayToByteArray(m_outputPdoBufBitArray);
            return this.m_ecatDataAccess.UdpSetOutputPDO(m_outputPdoBuf);
        }
        #endregion

        #region Common

        /// <summary>
        /// Fetches the image from the device only to measure its length. m_inputPdoBuf is not
        /// updated, and 0 is returned when the read fails.
        /// </summary>
        public int GetInputPdoSize()
        {
            byte[] buf;
            int size = 0;
            if (this.m_ecatDataAccess.UdpGetInputPdo(out buf))
            {
                size = buf.Length;
            }
            return size;
        }

        /// <summary>
        /// Same as GetInputPdoSize for the output image; the local output buffer and bit array are
        /// left as they are.
        /// </summary>
        public int GetOutputPdoSize()
        {
            byte[] buf;
            int size = 0;
            if (this.m_ecatDataAccess.UdpGetOutputPdo(out buf))
            {
                size = buf.Length;
            }
            return size;
        }

        /// <summary>
        /// Enum values are encoded with their base type and sub-item types are refused. The write
        /// goes by object index and subindex rather than bit offset, and unlike SetSdo it makes no
        /// topology check.
        /// </summary>
        public BrilatiaErr SetOutPdoPartical(EcatOdEntry entry, object setting)
        {
            //Find Data-Type
            if (!m_typeMap.ContainsKey(entry.Type))
            {
                return BrilatiaErr.BrilatiaEsiInfoNotMatch;
            }
            var dataType = m_typeMap[entry.Type];
            Byte[] buf = null;
            //Transfer-DataType-To-Array
            switch (dataType.TypeClass)
            {
                case TypeInfoClass.BasicType:
                    DataTransferHelper.TransferDataToByteArray(dataType.Name, setting, out buf);
                    break;
                case TypeInfoClass.EnumType:
                    DataTransferHelper.TransferDataToByteArray(dataType.BasicType, setting, out buf);
                    break;
                case TypeInfoClass.SubItemType:
                    return BrilatiaErr.BrilatiaEsiInfoNotMatch;
                default:
                    break;
            }
            if (!this.m_ecatDataAccess.UdpSetOutputPdoPartial(entry.Index, entry.SubIndex, buf))
            {
                return BrilatiaErr.BrilatiaCommandFailed;
            }
            return BrilatiaErr.BrilatiaSuccess;
        }

        public BrilatiaErr GetPdoPartical(EcatOdEntry entry, out object setting)
        {
            setting = null;

            //Find Data-Type
            if (!m_typeMap.ContainsKey(entry.Type))
            {
                return BrilatiaErr.BrilatiaEsiInfoNotMatch;
            }
            var dataType = m_typeMap[entry.Type];

            // The requested length is the type's bit size rounded up to whole bytes: 1 bit asks
            // for 1 byte, 12 or 16 bits ask for 2.
            byte dataLenth = (byte)Math.Ceiling((double)dataType.BitSize / 8);
            byte[] buf;
            if (this.m_ecatDataAccess.UdpGetPdoPartial(entry.Index, entry.SubIndex, dataLenth, out buf))
            {
                //Transfer-Array-To-DataType
                switch (dataType.TypeClass)
                {
                    case TypeInfoClass.BasicType:
                        DataTransferHelper.TransferByteArrayToData(dataType.Name, buf, ref setting);
                        break;
                    case TypeInfoClass.EnumType:
                        DataTransferHelper.TransferByteArrayToData(dataType.BasicType, buf, ref setting);
                        break;
                    case TypeInfoClass.SubItemType:
                        return BrilatiaErr.BrilatiaEsiInfoNotMatch;
                    default:
                        break;
                }
                return BrilatiaErr.BrilatiaSuccess;
            }
            return BrilatiaErr.BrilatiaCommandFailed;
        }

        /// <summary>
        /// Before writing, a topology query is made. It returns BrilatiaScanBusy while the controller
        /// reports a scan, and BrilatiaCommandFailed if that query itself fails, so no write is
        /// attempted without a good topology reply. Each call therefore costs two transactions.
        /// </summary>
        public BrilatiaErr SetSdo(EcatOdEntry entry, object setting)
        {
            //Find Data-Type
            if (!m_typeMap.ContainsKey(entry.Type))
            {
                return BrilatiaErr.BrilatiaEsiInfoNotMatch;
            }

            //
            BrilatiaErr err;
            // The busy check comes after the type check, so an unknown type reports
            // BrilatiaEsiInfoNotMatch without contacting the controller.
            if ((err = IsSdoCmdexecutable()) != BrilatiaErr.BrilatiaSuccess)
            {
                return err;
            }

            // The type entry is fetched only after the busy check passes, since the check returns
            // early on a busy or failed reply.
            var dataType = m_typeMap[entry.Type];
            Byte[] buf = null;
            //Transfer-DataType-To-Array
            switch (dataType.TypeClass)
            {
                case TypeInfoClass.BasicType:
                    DataTransferHelper.TransferDataToByteArray(dataType.Name, setting, out buf);
                    break;
                case TypeInfoClass.EnumType:
                    DataTransferHelper.TransferDataToByteArray(dataType.BasicType, setting, out buf);
                    break;
                case TypeInfoClass.SubItemType:
                    return BrilatiaErr.BrilatiaEsiInfoNotMatch;
                default:
                    break;
            }
            // Index and subindex come from the feature map entry. Objects without sub-items are
            // mapped with subindex 0.
            if (!this.m_ecatDataAccess.UdpSetSdo(entry.Index, entry.SubIndex, buf))
            {
                return BrilatiaErr.BrilatiaCommandFailed;
            }
            return BrilatiaErr.BrilatiaSuccess;
        }

        /// <summary>
        /// Unlike SetSdo, no topology query is made before reading, so a read can be attempted
        /// while the controller is scanning.
        /// </summary>
        public BrilatiaErr GetSdo(EcatOdEntry entry, out object setting)
        {
            setting = null;

            //Find Data-Type
            if (!m_typeMap.ContainsKey(entry.Type))
            {
                return BrilatiaErr.BrilatiaEsiInfoNotMatch;
            }
            var dataType = m_typeMap[entry.Type];

            // Same rounding as GetPdoPartical: a 32-bit type asks for 4 bytes.
            byte dataLenth = (byte)Math.Ceiling((double)dataType.BitSize / 8);
            byte[] buf;
            if (this.m_ecatDataAccess.UdpGetSdo(entry.Index, entry.SubIndex, dataLenth, out buf))
            {
                //Transfer-Array-To-DataType
                switch (dataType.TypeClass)
                {
                    case TypeInfoClass.BasicType:
                        DataTransferHelper.TransferByteArrayToData(dataType.Name, buf, ref setting);
                        break;
                    case TypeInfoClass.EnumType:
                        DataTransferHelper.TransferByteArrayToData(dataType.BasicType, buf, ref setting);
                        break;
                    case TypeInfoClass.SubItemType:
                        return BrilatiaErr.BrilatiaEsiInfoNotMatch;
                    default:
                        break;
                }
                return BrilatiaErr.BrilatiaSuccess;
            }
            return BrilatiaErr.BrilatiaCommandFailed;
        }

        /// <summary>
        /// Raw register access through EcatDataAccess, with no type conversion and no scan check.
        /// </summary>
        public bool WriteRegister(UInt32 registerAddr, byte[] buffer)
        {
            return this.m_ecatDataAccess.UdpWriteRegister(registerAddr, buffer);
        }

        public bool ReadRegister(UInt32 registerAddr, byte dataLength, out byte[] buffer)
        {
            return this.m_ecatDataAccess.UdpReadRegister(registerAddr, dataLength, out buffer);
        }

        public DeviceInfo GetDeviceInfo()
        {
            return m_deviceInfo;
        }

        /// <summary>
        /// Stores group and slot and rebuilds UniqueDeviceName: product type X with group 2 and
        /// slot 5 gives "X(G2)(S5)", or "X(G2)" for a coupler. For DI modules it also replaces the
        /// SoftDiCnt made in the constructor with a new one.
        /// </summary>
        public void SetSubDeviceGroupInfo(int groupId, int slotId, bool isGroupIdComplict)
        {
            m_deviceInfo.GroupId = groupId;
            m_deviceInfo.SlotId = slotId;
            m_deviceInfo.IsGroupIdComplict = isGroupIdComplict;
            if (m_deviceInfo.IsCoupler)
            {
                m_deviceInfo.UniqueDeviceName =
                    string.Format("{0}(G{1})", m_deviceInfo.ProductType, m_deviceInfo.GroupId);
            }
            else
            {
                m_deviceInfo.UniqueDeviceName =
                    string.Format("{0}(G{1})(S{2})", m_deviceInfo.ProductType, m_deviceInfo.GroupId, m_deviceInfo.SlotId);
            }
            //Create the SoftDiCnt Instance
            if ((m_functionBitMap & FunctionBitMap.DI) != 0)
                m_softDiCnt = new SoftDiCnt(ref m_adamUDP, m_deviceInfo.SubDeviceId);
        }

        /// <summary>
        /// Returns a new list sorted by BitOffs, which is image order. The entries are the map's
        /// own objects, so changing one changes the map entry as well.
        /// </summary>
        public void GetInputPdoList(out List<EcatOdEntry> pdoList)
        {
            pdoList = new List<EcatOdEntry>();
            foreach (var pair in m_inputPdoMap)
            {
                pdoList.Add(pair.Value);
            }
            pdoList.Sort((x, y) => x.BitOffs.CompareTo(y.BitOffs));
        }

        /// <summary>
        /// Output entries sorted by BitOffs. Offsets restart at 0 for outputs, independent of the
        /// input image.
        /// </summary>
        public void GetOutputPdoList(out List<EcatOdEntry> pdoList)
        {
            pdoList = new List<EcatOdEntry>();
            foreach (var pair in m_outputPdoMap)
            {
                pdoList.Add(pair.Value);
            }
            pdoList.Sort((x, y) => x.BitOffs.CompareTo(y.BitOffs));
        }

        /// <summary>
        /// Features of objects without sub-items all have BitOffs 0, and List.Sort is not stable,
        /// so the relative order of those entries is not fixed.
        /// </summary>
        public void GetFeatureList(out List<EcatOdEntry> featureList)
        {
            featureList = new List<EcatOdEntry>();
            foreach (var pair in m_featureMap)
            {
                featureList.Add(pair.Value);
            }
            featureList.Sort((x, y) => x.BitOffs.CompareTo(y.BitOffs));
        }

        #endregion

        #region PrivateMethod

        /// <summary>
        /// Appends one PDO's entries to pdoMap in ESI order, each at the running bitOffset.
        /// ReflashPdoMap shares reserveIndex and bitOffset across all PDOs of one direction, so
        /// offsets continue from PDO to PDO: entries of 16, 8 and 8 bits land at 0, 16 and 24, and
        /// the next PDO starts at 32.
        /// </summary>
        private void InitBrilatiaPdoMapHelper(ref Dictionary<string, EcatOdEntry> pdoMap, EthercatTool.EtherCAT.ESI.PdoType pdoType, ref int reserveIndex, ref int bitOffset)
        {
            if (pdoType.Entry == null)
            {
                return;
            }
            string tempReserveCase = "Reserve";
            try
            {
                string name;
                foreach (var entry in pdoType.Entry)
                {
                    EcatOdEntry tempEntry = new EcatOdEntry();
                    // An entry with no name or data type, or whose first name contains "Reserve",
                    // becomes a placeholder named Reserve0, Reserve1 and so on. It keeps its bit
                    // length and offset but has no index, subindex or type.
                    if (entry.Name == null || entry.DataType == null || entry.Name[0].Value.Contains(tempReserveCase))
                    {
                        name = tempReserveCase + reserveIndex.ToString();
                        tempEntry.Name = name;
                        tempEntry.BitOffs = bitOffset;
                        tempEntry.BitSize = entry.BitLen;
                        //Cycle
                        reserveIndex++;
                    }
                    else
                    {
                        name = entry.Name[0].Value;
                        tempEntry.Index = BrilatiaHelperFunc.HexStringToUint(entry.Index.Value);
                        tempEntry.Name = name;
                        tempEntry.BitOffs = bitOffset;
                        tempEntry.BitSize = entry.BitLen;
                        tempEntry.SubIndex = BrilatiaHelperFunc.HexStringToUint(entry.SubIndex);
                        tempEntry.Type = entry.DataType.Value;
                    }
                    // A repeated name keeps the first entry, but its bits still advance the offset.
                    if (!pdoMap.ContainsKey(name))
                        pdoMap.Add(name, tempEntry);
                    bitOffset += entry.BitLen;
                }
            }
            catch (Exception excep)
            {
                // A failure such as a malformed index ends the loop. The remaining
                // entries of this PDO are not added, and the exception is only written to the
                // console.
                Console.WriteLine(excep.Message);
            }
        }

        /// <summary>
        /// Adds feature entries for one ESI object whose names appear in featureKeyWord. A
        /// plain-typed object matches on its first name and gets subindex 0 and offset 0. A
        /// structured object contributes each sub-item whose name is in the list, with that
        /// sub-item's subindex, offset and type. Objects whose type is not in m_typeMap are
        /// skipped.
        /// </summary>
        private void InitBrilatiaFeatureMapHelper(EthercatTool.EtherCAT.ESI.ObjectType objType, ref List<string> featureKeyWord)
        {
            var typeIndex = objType.Type;
            //
            TypeInfo typeRef = null;
            if (m_typeMap.ContainsKey(typeIndex))
            {
                typeRef = m_typeMap[typeIndex];
            }
            else
            {
                return;
            }
            if (typeRef.SubItems == null)
            {
                //设置项仅支持单类型
                foreach (var keyWord in featureKeyWord)
                {
                    if (objType.Name[0].Value == keyWord)
                    {
                        EcatOdEntry entry = new EcatOdEntry();
                        entry.Index = BrilatiaHelperFunc.HexStringToUint(objType.Index.Value);
                        entry.Name = keyWord;
                        entry.BitOffs = 0;
                        entry.BitSize = objType.BitSize;
                        entry.SubIndex = 0;
                        entry.Type = objType.Type;
                        // Add throws if the keyword is already in the feature map, for example
                        // when an earlier object registered the same name.
                        m_featureMap.Add(keyWord, entry);
                        break;
                    }
                }
            }
            else
            {
                //设置项支持复合类型
                foreach (var subItem in typeRef.SubItems)
                {
                    foreach (var keyWord in featureKeyWord)
                    {
                        if (subItem.Value.Name == keyWord)
                        {
                            EcatOdEntry entry = new EcatOdEntry();
                            entry.Index = BrilatiaHelperFunc.HexStringToUint(objType.Index.Value);
                            entry.Name = subItem.Value.Name;
                            entry.BitOffs = subItem.Value.BitOffs;
                            entry.BitSize = subItem.Value.BitSize;
                            entry.SubIndex = subItem.Value.SubIndex;
                            entry.Type = subItem.Value.Type;
                            m_featureMap.Add(keyWord, entry);
                            // Removing the matched keyword from the caller's list stops it from
                            // matching a later sub-item. The break right after the removal ends
                            // the inner loop, so the list is no longer enumerated once it has
                            // changed.
                            featureKeyWord.Remove(subItem.Value.Name);
                            break;
                        }
                    }
                }
            }
            return;
        }

        /// <summary>
        /// Decides which PDOs count as selected. It starts from the ESI default assignments and
        /// then, for devices with CoE mailbox support, follows one of three paths: slot devices
        /// take their assignments from the ENI configuration, devices with predefined PDO sets have
        /// the ENI selection applied to the defaults, and the rest take their selection from the
        /// ESI.
        /// </summary>
        private void ReflashPdoAssignmentSetting()
        {
            EthercatTool.EtherCAT.ESI.EtherCATInfoDescriptionsDevice deviceData = m_moduleEsiInfo.EtherCatDeviceInfoRef;
            if (deviceData != null)
            {
                //Update SmAddr if existed
                var txSmAddr = 0;
                var rxSmAddr = 0;
                BrilatiaEsiHelper.UpdatePdoSmAddr(m_moduleEsiInfo.EtherCatDeviceInfoRef, ref txSmAddr, ref rxSmAddr);
                //Update TxPdo/RxPdo default
                BrilatiaEsiHelper.UpdatePdoAssignmentDefault(m_moduleEsiInfo.EtherCatDeviceInfoRef, out m_txPdoAssignments, out m_rxPdoAssignments);
                //
                if (m_txPdoAssignments != null)
                {
                    // Every tx assignment gets the single tx sync-manager address found above, and
                    // every rx assignment gets the rx one; IsPreDefineSelected later compares
                    // these SmIdx values.
                    for(int i=0 ; i< m_txPdoAssignments.Length ; i++)
                    {
                        m_txPdoAssignments[i].SmIdx = txSmAddr;
                    }
                }
                if (m_rxPdoAssignments != null)
                {
                    for (int i = 0; i < m_rxPdoAssignments.Length; i++)
                    {
                        m_rxPdoAssignments[i].SmIdx = rxSmAddr;
                    }
                }
                //Analyze PreDefine Settings
                if ((deviceData.Mailbox != null) && (deviceData.Mailbox.CoE != null))
                {
                    if (m_moduleEsiInfo.EtherCatDeviceInfoRef.Slots != null)
                    {
                        //Slot interface
                        m_txPdoAssignments = null;
                        m_rxPdoAssignments = null;
                        BrilatiaEsiHelper.UpdateEtherCatSlots(m_moduleEsiInfo, out m_ethernetCatSlots);
                        m_deviceInfo.IsSlotsSupported = (m_ethernetCatSlots != null);
                        if (m_moduleEsiInfo.EniSubDeviceCfg != null)
                        {
                            BrilatiaEsiHelper.GetPdoListFromEni(m_moduleEsiInfo.EniSubDeviceCfg, out m_txPdoAssignments, out m_rxPdoAssignments);
                            
                            BrilatiaEsiHelper.UpdateEtherCatSlotSelectedModule(m_txPdoAssignments, m_rxPdoAssignments, ref m_ethernetCatSlots);
                            m_deviceInfo.IsSlotsPdoAssigned = true;
                        }
                    }
                    else
                    {
                        //PreDefine interface
                        BrilatiaEsiHelper.UpdateTwincatPredefine(m_moduleEsiInfo.EtherCatDeviceInfoRef, out m_twinCatPredefines);
                        // IsPreDefineSupported controls ReflashPdoMap: when it is true, a PDO is
                        // mapped only if its index is among the Specified assignments.
                        m_deviceInfo.IsPreDefineSupported = (m_twinCatPredefines != null);
                        if (m_deviceInfo.IsPreDefineSupported)
                        {
                            if (m_moduleEsiInfo.EniSubDeviceCfg != null)
                            {
                                PdoAssignment[] dTxPdoAssignments;
                                PdoAssignment[] dRxPdoAssignments;
                                BrilatiaEsiHelper.GetPdoListFromEni(m_moduleEsiInfo.EniSubDeviceCfg, out dTxPdoAssignments, out dRxPdoAssignments);
                                // The ENI lists are matched against the default arrays passed by
                                // ref, and IsPredefinePdoAssigned records that an ENI selection
                                // was applied.
                                BrilatiaEsiHelper.UpdateSelectedPdoByEni(dTxPdoAssignments, ref m_txPdoAssignments);
                                BrilatiaEsiHelper.UpdateSelectedPdoByEni(dRxPdoAssignments, ref m_rxPdoAssignments);
                                m_deviceInfo.IsPredefinePdoAssigned = true;
                            }
                        }
                        else
                        {
                            //
                            BrilatiaEsiHelper.UpdateSelectedPdoListFromEsi(m_moduleEsiInfo.EtherCatDeviceInfoRef, ref m_txPdoAssignments, ref m_rxPdoAssignments);
                        }
                    }
                }
            }
            return;
        }

        /// <summary>
        /// Builds m_typeMap from the data types of the first profile's dictionary. A type is basic
        /// unless its first item is a sub-item, which makes it structured, or an enum entry; that
        /// first item decides the class of the whole type.
        /// </summary>
        private void ReflashBrilatiaDataTypeMap()
        {
            EthercatTool.EtherCAT.ESI.EtherCATInfoDescriptionsDevice deviceData = m_moduleEsiInfo.EtherCatDeviceInfoRef;

            if (deviceData.Profile == null)
            { //Profile may be null for slot modules.
                //Manually Added Type Info Item
                string boolString = "BOOL";
                // Without a profile, only a 1-bit BOOL type is registered, so only entries typed
                // BOOL can be converted.
                if (!m_typeMap.ContainsKey(boolString))
                {
                    TypeInfo tp = new TypeInfo();
                    tp.BitSize = 1;
                    tp.Name = boolString;
                    m_typeMap.Add(boolString, tp);
                }
                //
                return;
            }
            if (deviceData.Profile.Length != 0)
            {
                var objData = deviceData.Profile[0].Item as EthercatTool.EtherCAT.ESI.DictionaryType;
                if (objData == null)
                {
                    return;
                }
                foreach (var item in objData.DataTypes)
                {
                    TypeInfo tp = new TypeInfo();
                    //
                    tp.BitSize = item.BitSize;
                    tp.Name = item.Name;
                    tp.TypeClass = TypeInfoClass.BasicType;
                    //
                    if (item.Items != null)
                    {
                        if (item.Items[0] is EthercatTool.EtherCAT.ESI.SubItemType)
                        {
                            tp.SubItems = new Dictionary<string, TypeSubItemEntry>();
                            tp.TypeClass = TypeInfoClass.SubItemType;
                            foreach (EthercatTool.EtherCAT.ESI.SubItemType subItem in item.Items)
                            {
                                TypeSubItemEntry ent = new TypeSubItemEntry();
                                ent.BitSize = subItem.BitSize;
                                ent.BitOffs = subItem.BitOffs;
                                ent.Name = subItem.Name;
                                ent.Type = subItem.Type;
                                if (subItem.SubIdx != null)
                                {
                                    // A sub-item without SubIdx keeps the default subindex of
                                    // TypeSubItemEntry.
                                    ent.SubIndex = BrilatiaHelperFunc.HexStringToUint(subItem.SubIdx);
                                }
                                //
                                tp.SubItems.Add(ent.Name, ent);
                            }
                        }
                        else if (item.Items[0] is EthercatTool.EtherCAT.ESI.EnumInfoType)
                        {
                            tp.BasicType = item.BaseType;
                            tp.Enums = new Dictionary<string, TypeEnumEntry>();
                            tp.TypeClass = TypeInfoClass.EnumType;
                            foreach (EthercatTool.EtherCAT.ESI.EnumInfoType enumItem in item.Items)
                            {
                                TypeEnumEntry ent = new TypeEnumEntry();
                                // Enum entries without text are skipped. A repeated enum name
                                // makes Add throw.
                                if(enumItem.Text.Length !=0 )
                                {
                                    ent.EnumName = enumItem.Text[0].Value;
                                    ent.EnumValue = Convert.ToInt32(enumItem.Enum);
                                    tp.Enums.Add(ent.EnumName, ent);
                                }
                            }
                        }
                    }
                    //
                    m_typeMap.Add(item.Name, tp);
                }
            }
            return;
        }

        /// <summary>
        /// Registers every object of the first profile dictionary under its own name, or each
        /// sub-item of a structured object, without any keyword list. Objects whose type is missing
        /// from m_typeMap are skipped.
        /// </summary>
        private void InitBrilatiaFeatureMapEx()
        {
            EthercatTool.EtherCAT.ESI.EtherCATInfoDescriptionsDevice deviceData = m_moduleEsiInfo.EtherCatDeviceInfoRef;
            if (deviceData.Profile == null || deviceData.Profile.Length == 0)
            {
                return;
            }
            var objData = deviceData.Profile[0].Item as EthercatTool.EtherCAT.ESI.DictionaryType;
            if (objData == null)
            {
                return;
            }
            foreach (var item in objData.Objects)
            {
                InitBrilatiaFeatureMapHelperEx(item);
            }
            return;
        }

        /// <summary>
        /// Names containing "Reserve" or "SubIndex" (case-sensitive) are kept out of the feature
        /// map, so "Reserve1" and "SubIndex 000" are dropped.
        /// </summary>
        private bool IsFeatureFilitered(string featureName)
        {
            if (featureName.Contains("Reserve"))
            {
                return true;
            }

            if (featureName.Contains("SubIndex"))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// The first name wins: a later object or sub-item whose name is already mapped, ignoring
        /// case, is skipped. The ESI order therefore decides which index a shared name points to.
        /// </summary>
        private void InitBrilatiaFeatureMapHelperEx(EthercatTool.EtherCAT.ESI.ObjectType objType)
        {
            var typeIndex = objType.Type;
            //
            TypeInfo typeRef = null;
            if (m_typeMap.ContainsKey(typeIndex))
            {
                typeRef = m_typeMap[typeIndex];
            }
            else
            {
                return;
            }
            if (typeRef.SubItems == null)
            {
                //设置项仅支持单类型
                string name = objType.Name[0].Value;
                if (!IsFeatureFilitered(name) && !m_featureMap.ContainsKey(name))
                {
                    EcatOdEntry entry = new EcatOdEntry();
                    entry.Index = BrilatiaHelperFunc.HexStringToUint(objType.Index.Value);
                    entry.Name = name;
                    entry.BitOffs = 0;
                    entry.BitSize = objType.BitSize;
                    entry.SubIndex = 0;
                    entry.Type = objType.Type;
                    m_featureMap.Add(name, entry);
                }
            }
            else
            {
                foreach (var subItem in typeRef.SubItems)
                {
                    string name = subItem.Value.Name;
                    if (!IsFeatureFilitered(name) && !m_featureMap.ContainsKey(name))
                    {
                        EcatOdEntry entry = new EcatOdEntry();
                        entry.Index = BrilatiaHelperFunc.HexStringToUint(objType.Index.Value);
                        entry.Name = subItem.Value.Name;
                        entry.BitOffs = subItem.Value.BitOffs;
                        entry.BitSize = subItem.Value.BitSize;
                        entry.SubIndex = subItem.Value.SubIndex;
                        entry.Type = subItem.Value.Type;
                        m_featureMap.Add(name, entry);                       
                    }
                }
            }
            return;
        }

        /// <summary>
        /// byCh chooses between one object per channel, stepping by objIdxOffs, and a single object
        /// at objIdxStart. Nothing happens without a profile dictionary.
        /// </summary>
        private void InitBrilatiaFeatureMap(uint objIdxStart, uint objIdxOffs, string[] featureKeyWor, bool byCh)
        {
            EthercatTool.EtherCAT.ESI.EtherCATInfoDescriptionsDevice deviceData = m_moduleEsiInfo.EtherCatDeviceInfoRef;
            if (deviceData.Profile == null || deviceData.Profile.Length == 0)
            {
                return;
            }
            var objData = deviceData.Profile[0].Item as EthercatTool.EtherCAT.ESI.DictionaryType;
            if (objData == null)
            {
                return;
            }
            if (byCh)
            {
                InitBrilatiaFeatureMapWithChIndex(objData.Objects, objIdxStart, objIdxOffs, featureKeyWor);
            }
            else
            {
                InitBrilatiaFeatureMapWithKeyList(objData.Objects, objIdxStart, featureKeyWor);
            }
            return;
        }

        /// <summary>
        /// Only the first object whose index equals objIdxStart is used. A fresh copy of the
        /// keywords is made because the helper removes the names it matches.
        /// </summary>
        private void InitBrilatiaFeatureMapWithKeyList(EthercatTool.EtherCAT.ESI.ObjectType[] objects, uint objIdxStart, string[] featureKeyWord)
        {
            var currentIndex = objIdxStart;
            foreach (var item in objects)
            {
                if (BrilatiaHelperFunc.HexStringToUint(item.Index.Value) == currentIndex)
                {
                    List<string> keyList = new List<string>();
                    foreach (var str in featureKeyWord)
                    {
                        keyList.Add(str);
                    }
                    this.InitBrilatiaFeatureMapHelper(item, ref keyList);
                    break;
                }
            }
            return;
        }

        /// <summary>
        /// Walks the objects once in ESI order, expecting channel objects at objIdxStart,
        /// objIdxStart + objIdxOffs and so on. With start 0x8000 and step 0x10, 0x8000 becomes
        /// channel 0 and 0x8010 channel 1. An object listed before its predecessor is never
        /// revisited, so matching stops at the first gap.
        /// </summary>
        private void InitBrilatiaFeatureMapWithChIndex(EthercatTool.EtherCAT.ESI.ObjectType[] objects, uint objIdxStart, uint objIdxOffs, string[] featureKeyWord)
        {
          var currentIndex = objIdxStart;
          uint chCount = 0;
          foreach (var item in objects)
          {
              if (BrilatiaHelperFunc.HexStringToUint(item.Index.Value) == currentIndex)
              {
                  List<string> keyList = new List<string>();
                  foreach (var str in featureKeyWord)
                  {
                      keyList.Add(String.Format(str, chCount));
                  }
                  this.InitBrilatiaFeatureMapHelper(item, ref keyList);
                  currentIndex += objIdxOffs;
                  chCount++;
              }
          }
          return;
        }

        //新添加初始化COM口方法
        private bool InitComPortFunction(out uint channelCount)
        {
            channelCount = 0;
            // The COM function is decided by the product type string alone, not by PDO names; a
            // match gives one channel and sets the COM flag.
            if (m_deviceInfo.ProductType != "BRILATIA-5090")
                return false;
            channelCount = 1;
            m_functionBitMap |= FunctionBitMap.COM;
            return true;
        }
        /// <summary>
        /// Counts TxPdos whose first name contains the AI string, one channel per PDO. The data
        /// size is the bit total of the first TxPdo: entries of 1, 1, 1 and 16 bits give 19.
        /// </summary>
        private bool InitAiFunction(out uint channelCount)
        {
            channelCount = 0;
            uint addrOfFirstCh = 0;
            uint addrOfSecondCh = 0;
            //
            EthercatTool.EtherCAT.ESI.EtherCATInfoDescriptionsDevice deviceData = m_moduleEsiInfo.EtherCatDeviceInfoRef;
            //
            foreach (var item in deviceData.TxPdo)
            {
                if (item.Name.Length != 0 && item.Name[0].Value.Contains(AiFeatureString))
                {
                    channelCount++;
                    UpdateChannelIndexOffset(channelCount, item, ref m_aiChannelInputIndexOffset, ref addrOfFirstCh, ref addrOfSecondCh);
                }
            }
            if (channelCount == 0)
            {
                return false;
            }
            //
            if (deviceData.TxPdo.Length != 0)
            {
                int sum = 0;
                foreach (var item in deviceData.TxPdo[0].Entry)
                {
                    sum += item.BitLen;
                }
                m_aiChannelInputDataSize = (uint)sum;
            }
            //Reflash Functionlist
            m_functionBitMap |= FunctionBitMap.AI;

            return true;
        }

        /// <summary>
        /// Channels are counted over RxPdos. The input size is summed from the first TxPdo and the
        /// output size from the first RxPdo, both in bits.
        /// </summary>
        private bool InitAoFunction(out uint channelCount)
        {
            channelCount = 0;
            uint addrOfFirstCh = 0;
            uint addrOfSecondCh = 0;
            //
            EthercatTool.EtherCAT.ESI.EtherCATInfoDescriptionsDevice deviceData = m_moduleEsiInfo.EtherCatDeviceInfoRef;
            //
            foreach (var item in deviceData.RxPdo)
            {
                if (item.Name.Length != 0 && item.Name[0].Value.Contains(AoFeatureString))
                {
                    channelCount++;
                    UpdateChannelIndexOffset(channelCount, item, ref m_aoChannelOutputIndexOffset, ref addrOfFirstCh, ref addrOfSecondCh);
                }
            }
            if (channelCount == 0)
            {
                return false;
            }
            //
            if (deviceData.TxPdo.Length != 0)
            {
                int sum = 0;
                foreach (var item in deviceData.TxPdo[0].Entry)
                {
                    sum += item.BitLen;
                }
                m_aoChannelInputDataSize = (uint)sum;
                //
                m_aoChannelInputIndexOffset = m_aoChannelOutputIndexOffset;
            }
            //
            if (deviceData.RxPdo.Length != 0)
            {
                int sum = 0;
                foreach (var item in deviceData.RxPdo[0].Entry)
                {
                    sum += item.BitLen;
                }
                m_aoChannelOutputDataSize = (uint)sum;
            }
            //
            m_functionBitMap |= FunctionBitMap.AO;
            return (channelCount == 0) ? (false) : (true);
        }

        /// <summary>
        /// Called once per matching PDO with the running count. It records the index of the PDO's
        /// first named entry at count 1 and at count 2, then stores their difference: 0x6000 and
        /// 0x6010 give 0x10. Other counts change nothing, and a PDO with no named entry is ignored.
        /// </summary>
        private void UpdateChannelIndexOffset(uint chCount, EthercatTool.EtherCAT.ESI.PdoType pdoType, ref uint channelIndexOffset, ref uint indexAddrOfFirstCh, ref uint indexAddrOfSecondCh)
        {
            EthercatTool.EtherCAT.ESI.PdoTypeEntry targetEntry = null;
            foreach (var item2 in pdoType.Entry)
            {
                if (item2.Name != null)
                {
                    targetEntry = item2;
                    break;
                }
            }
            if (targetEntry == null)
            {
                return;
            }
            if (chCount == 1)
            {
                indexAddrOfFirstCh = BrilatiaHelperFunc.HexStringToUint(targetEntry.Index.Value);
            }
            else if (chCount == 2)
            {
                indexAddrOfSecondCh = BrilatiaHelperFunc.HexStringToUint(targetEntry.Index.Value);
                channelIndexOffset = (indexAddrOfSecondCh - indexAddrOfFirstCh);
            }
            return;
        }

        /// <summary>
        /// Channels are counted per PDO entry rather than per PDO, so a PDO with 8 entries adds 8
        /// channels. The running count is then passed to UpdateChannelIndexOffset, which acts only
        /// at counts 1 and 2.
        /// </summary>
        private bool InitDIFunction(out uint channelCount)
        {
            channelCount = 0;
            uint addrOfFirstCh = 0;
            uint addrOfSecondCh = 0;
            //
            EthercatTool.EtherCAT.ESI.EtherCATInfoDescriptionsDevice deviceData = m_moduleEsiInfo.EtherCatDeviceInfoRef;
            //
            foreach (var item in deviceData.TxPdo)
            {
                if (item.Name.Length != 0 && item.Name[0].Value.Contains(DiFeatureString))
                {
                    channelCount += (Convert.ToUInt32(item.Entry.Length));
                    UpdateChannelIndexOffset(channelCount, item, ref m_diChannelInputIndexOffset, ref addrOfFirstCh, ref addrOfSecondCh);
                }
            }
            if (channelCount == 0)
            {
                return false;
            }
            //Reflash Functionlist
            this.m_functionBitMap |= FunctionBitMap.DI;
            return true;
        }

        /// <summary>
        /// Mirrors InitDIFunction over RxPdos: one channel per entry of each PDO whose name
        /// contains the DO string.
        /// </summary>
        private bool InitDOFunction(out uint channelCount)
        {
            channelCount = 0;
            uint addrOfFirstCh = 0;
            uint addrOfSecondCh = 0;
            //
            EthercatTool.EtherCAT.ESI.EtherCATInfoDescriptionsDevice deviceData = m_moduleEsiInfo.EtherCatDeviceInfoRef;
            //
            foreach (var item in deviceData.RxPdo)
            {
                if (item.Name.Length != 0 && item.Name[0].Value.Contains(DoFeatureString))
                {
                    channelCount += (Convert.ToUInt32(item.Entry.Length));
                    UpdateChannelIndexOffset(channelCount, item, ref m_doChannelOutputIndexOffset, ref addrOfFirstCh, ref addrOfSecondCh);
                }
            }
            if (channelCount == 0)
            {
                return false;
            }
            //Reflash Functionlist
            m_functionBitMap |= FunctionBitMap.DO;
            return true;
        }

        /// <summary>
        /// Counts TxPdos named like counter inputs, one channel per PDO. When there are none,
        /// InitCounter5081Function reads the count from object info instead.
        /// </summary>
        private bool InitCounterFunction(out uint channelCount)
        {
            channelCount = 0;
            uint addrOfFirstCh = 0;
            uint addrOfSecondCh = 0;
            //
            EthercatTool.EtherCAT.ESI.EtherCATInfoDescriptionsDevice deviceData = m_moduleEsiInfo.EtherCatDeviceInfoRef;
            //
            foreach (var item in deviceData.TxPdo)
            {
                if (item.Name.Length != 0 && item.Name[0].Value.Contains(CounterInFeatureString))
                {
                    channelCount++;
                    UpdateChannelIndexOffset(channelCount, item, ref m_cntChannelInputIndexOffset, ref addrOfFirstCh, ref addrOfSecondCh);
                }
            }

            if (channelCount == 0) //try 5081 method
            {
                // InitCounter5081Function returns true whenever the device type matches, even if
                // the count it reads is 0, so such a module still gets the CNT flag.
                if(InitCounter5081Function(out channelCount))
                {
                    m_functionBitMap |= FunctionBitMap.CNT;
                    return true;
                }
                return false;
            }

            if (deviceData.TxPdo.Length != 0)
            {
                int sum = 0;
                foreach (var item in deviceData.TxPdo[0].Entry)
                {
                    sum += item.BitLen;
                }
                m_cntChannelInputDataSize = (uint)sum;
            }
            if (deviceData.RxPdo.Length != 0)
            {
                int sum = 0;
                foreach (var item in deviceData.RxPdo[0].Entry)
                {
                    sum += item.BitLen;
                }
                m_cntChannelOutputDataSize = (uint)sum;
                // The output offset copies the input offset whenever an RxPdo exists.
                m_cntChannelOutputIndexOffset = m_cntChannelInputIndexOffset;
            }
            m_functionBitMap |= FunctionBitMap.CNT;
            return true;
        }

        /// <summary>
        /// The function is detected from a TxPdo name, but channels are counted from m_inputPdoMap
        /// keys containing "DI".
        /// </summary>
        private bool InitPowerDiagnosisFunction(out uint channelCount)
        {
            channelCount = 0;
            //
            EthercatTool.EtherCAT.ESI.EtherCATInfoDescriptionsDevice deviceData = m_moduleEsiInfo.EtherCatDeviceInfoRef;
            //
            int count = 0;
            foreach (var item in deviceData.TxPdo)
            {
                if (item.Name.Length != 0 && item.Name[0].Value.Contains(PowerDiagnosisFeatureString))
                {
                    count++;
                }
            }
            if (count == 0)
            {
                return false;
            }
            //
            foreach (var item2 in m_inputPdoMap)
            {
                if (item2.Key.Contains("DI"))
                {
                    channelCount++;
                }
            }
            //Reflash Functionlist
            this.m_functionBitMap |= FunctionBitMap.Power;
            return true;
        }

        /// <summary>
        /// Returns the furthest end bit over the map, not a sum: entries at (0, 16) and (16, 8)
        /// give 24. An empty map gives 0, and the buffers are then created empty.
        /// </summary>
        private int GetPdoBitLenth(ref Dictionary<string, EcatOdEntry> pdoMap)
        {
            int bitLength = 0;
            foreach (var pair in pdoMap)
            {
                bitLength = Math.Max(bitLength, pair.Value.BitOffs + pair.Value.BitSize);
            }
            return bitLength;
        }

        /// <summary>
        /// Any ScanBusy value other than 1, including 0, counts as idle; a failed or malformed
        /// topology reply counts as a failure.
        /// </summary>
        private BrilatiaErr IsSdoCmdexecutable()
        {
            TopologyStatus topologyStatus = new TopologyStatus();
            if (this.GetTopologyStatus(ref topologyStatus))
            {
                if (topologyStatus.ScanBusy == 1)
                {
                    return BrilatiaErr.BrilatiaScanBusy;
                }
                else
                {
                    return BrilatiaErr.BrilatiaSuccess;
                }
            }
            else
            {
                return BrilatiaErr.BrilatiaCommandFailed;
            }
        }

        /// <summary>
        /// Both codes get a "#x" prefix and are compared case-sensitively. The loop does not stop
        /// at a match, so the last matching device wins, and -1 is returned when none matches.
        /// </summary>
        private int GetDeviceIndex(EthercatTool.EtherCAT.ESI.EtherCATInfo etherCatInfo, string productCode, string revision)
        {
            int targetIndex = -1;
            int totalCount = etherCatInfo.Descriptions.Devices.Length;
            productCode = "#x" + productCode;
            revision = "#x" + revision;
            for (int i = 0; i < totalCount; i++)
            {
                var deviceInfo = etherCatInfo.Descriptions.Devices[i];
                if ((deviceInfo.Type.ProductCode == productCode) && (deviceInfo.Type.RevisionNo == revision))
                {
                    targetIndex = i;
                }
            }
            return targetIndex;
        }

        /// <summary>
        /// Input and output maps each restart offsets and reserve numbering at 0. With predefined
        /// sets, a PDO is mapped only if its Index string exactly matches a Specified assignment
        /// (case-sensitive); otherwise only PDOs whose sync manager is given in the ESI are mapped.
        /// Skipped PDOs, including unnamed ones, add nothing to the offsets.
        /// </summary>
        private void ReflashPdoMap()
        {
            var deviceData = m_moduleEsiInfo.EtherCatDeviceInfoRef;
            //Reflash inputPdoMap
            var reserveCnt = 0;
            var odBitOffset = 0;
            foreach (var pdoItem in deviceData.TxPdo)
            {
                if (m_deviceInfo.IsPreDefineSupported)
                {
                    string pdoIndex = pdoItem.Index.Value;
                    //Check pdo-entry is enabled
                    if (!(GetPdoIndexList(m_txPdoAssignments).Contains(pdoIndex)))
                    {
                        continue;
                    }
                    if (pdoItem.Name.Length != 0)
                    {
                        InitBrilatiaPdoMapHelper(ref m_inputPdoMap, pdoItem, ref reserveCnt, ref odBitOffset);
                    }
                }
                else
                {
                    if (pdoItem.SmSpecified)
                    {
                        if (pdoItem.Name.Length != 0)
                        {
                            InitBrilatiaPdoMapHelper(ref m_inputPdoMap, pdoItem, ref reserveCnt, ref odBitOffset);
                        }
                    }
                }
            }
            //Reflash outputPdoMap
            reserveCnt = 0;
            odBitOffset = 0;
            foreach (var pdoItem in deviceData.RxPdo)
            {

                if (m_deviceInfo.IsPreDefineSupported)
                {
                    string pdoIndex = pdoItem.Index.Value;
                    //Check pdo-entry is enabled
                    if (!(GetPdoIndexList(m_rxPdoAssignments).Contains(pdoIndex)))
                    {
                        continue;
                    }
                    if (pdoItem.Name.Length != 0)
                    {
                        InitBrilatiaPdoMapHelper(ref m_outputPdoMap, pdoItem, ref reserveCnt, ref odBitOffset);
                    }
                }
                else
                {
                    if (pdoItem.SmSpecified)
                    {
                        if (pdoItem.Name.Length != 0)
                        {
                            InitBrilatiaPdoMapHelper(ref m_outputPdoMap, pdoItem, ref reserveCnt, ref odBitOffset);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The |= operator does not short-circuit, so every Init method runs even after one
        /// succeeds, and a module can carry several function flags. The feature map is filled last,
        /// after all function detection is done.
        /// </summary>
        private void EvaluateFunctionType()
        {
            bool hasOneOfFuncitonSet = false;
            // Added COM port functionSet, when refresh PDO.
            hasOneOfFuncitonSet |= InitAiFunction(out m_aiChannelCount);
            hasOneOfFuncitonSet |= InitAoFunction(out m_aoChannelCount);
            hasOneOfFuncitonSet |= InitDIFunction(out m_diChannelCount);
            hasOneOfFuncitonSet |= InitDOFunction(out m_doChannelCount);
            hasOneOfFuncitonSet |= InitCounterFunction(out m_cntChannelCount);
            hasOneOfFuncitonSet |= InitPowerDiagnosisFunction(out m_pwrDiChannelCount);
            InitComPortFunction(out m_comPortChannelCount);
            InitBrilatiaFeatureMapEx();
            //
        }

        /// <summary>
        /// Applies only when the ESI device type is exactly "BRILATIA-5081". The module count and index
        /// distance are read from the info items of object "#xF000"; both spellings of each name
        /// are accepted.
        /// </summary>
        private bool InitCounter5081Function(out uint channelCount)
        {
            channelCount = 0;
            //
            var deviceData = m_moduleEsiInfo.EtherCatDeviceInfoRef;
            if (deviceData.Type.Value != "BRILATIA-5081")
            {
                return false;
            }
            //
            if (deviceData.Profile.Length != 0)
            {
                var objData=deviceData.Profile[0].Item as EthercatTool.EtherCAT.ESI.DictionaryType;

                if ((objData != null) && (objData.Objects != null))
                {
                    foreach (var item in objData.Objects)
                    {
                        if (item.Index.Value == "#xF000" && item.Info != null)
                        {
                            foreach (var infoItem in item.Info.Items)
                            {
                                if ((infoItem.Name == "Maximum Number of Modules") || (infoItem.Name == "MaximumNumberofModules"))
                                {
                                    // The info value is read only when it is exactly two bytes
                                    // long, as a UInt16 in host byte order; on a little-endian
                                    // host the bytes 04 00 give 4.
                                    var byteArray = (byte[])infoItem.Info.Items[0];
                                    if (byteArray.Length == 2)
                                    {
                                        channelCount = BitConverter.ToUInt16(byteArray, 0);
                                    }
                                }
                                else if ((infoItem.Name == "Index distance") || (infoItem.Name == "IndexDistance"))
                                {
                                    var byteArray = (byte[])infoItem.Info.Items[0];
                                    if (byteArray.Length == 2)
                                    {
                                        // The index distance serves as both the input and the
                                        // output channel offset.
                                        m_cntChannelOutputIndexOffset = m_cntChannelInputIndexOffset = BitConverter.ToUInt16(byteArray, 0);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            
            if (channelCount > 0)
            {
                // Data sizes are added up only for devices with predefined sets, over every
                // Specified assignment whose PDO has a name. Two selected TxPdos of 32 bits each
                // make the input size 64; otherwise the sizes keep their earlier values.
                if (m_deviceInfo.IsPreDefineSupported)
                {
                    if(m_rxPdoAssignments != null)
                    {
                        foreach(var item in m_rxPdoAssignments)
                        {
                            if (item.Specified)
                            {
                                foreach(var item2 in deviceData.RxPdo)
                                {
                                    if ((item2.Index.Value == item.Index) && (item2.Name.Length != 0))
                                    {
                                        var sum = 0;
                                        foreach (var item3 in item2.Entry)
                                        {
                                            sum += item3.BitLen;
                                        }
                                        m_cntChannelOutputDataSize += (uint)sum;
                                    }
                                }
                            }
                        }
                    }
                    if (m_txPdoAssignments != null)
                    {
                        foreach (var item in m_txPdoAssignments)
                        {
                            if (item.Specified)
                            {
                                foreach (var item2 in deviceData.TxPdo)
                                {
                                    if ((item2.Index.Value == item.Index) && (item2.Name.Length != 0))
                                    {
                                        var sum = 0;
                                        foreach (var item3 in item2.Entry)
                                        {
                                            sum += item3.BitLen;
                                        }
                                        m_cntChannelInputDataSize += (uint)sum;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// Sends "#", the sub-device id as two hex digits, and "SS", then expects a reply
        /// containing "&gt;" followed by the same id. Everything from character 3 up to, but not
        /// including, the last character is parsed as a decimal state: for id 10, "&gt;0A3"
        /// followed by a carriage return gives 3. A non-numeric middle is caught, and the method
        /// returns false.
        /// </summary>
        private bool GetErrorState(ref ErrSubDeviceState errorState)
        {
            string strSend = "";
            string strRecv = "";
            string substr = "";
            strSend = "#" + m_deviceInfo.SubDeviceId.ToString("X02") + "SS" + '\r';

            if (this.m_adamUDP.AdamTransaction(strSend, out strRecv) == true)
            {
                if (strRecv.IndexOf(">" + m_deviceInfo.SubDeviceId.ToString("X02"))!=-1)
                {
                    substr = strRecv.Substring(3, strRecv.Length - 4); //for adam-6310, the trailing '?' are changed to be '\r'
                    try
                    {
                        errorState = (ErrSubDeviceState)Convert.ToInt32(substr);
                        return true;
                    }
                    catch
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// A null array gives an empty list, so with no assignments no PDO passes the
        /// predefined-set filter in ReflashPdoMap.
        /// </summary>
        private List<string> GetPdoIndexList(PdoAssignment[] pdoAssignments)
        {
            var pdoIndexList = new List<string>();
            if (pdoAssignments == null)
            {
                return pdoIndexList;
            }
            foreach (var pdoAssign in pdoAssignments)
            {
                if (pdoAssign.Specified)
                {
                    pdoIndexList.Add(pdoAssign.Index);
                }
            }
            return pdoIndexList;
        }
        #endregion
        #region Pre-Define Mapping configuration
        /// <summary>
        /// Returns null when the device has no predefined sets, otherwise the set names in ESI
        /// order.
        /// </summary>
        public String[] GetPreDefineOption()
        {
            String[] results = null;
            if (m_twinCatPredefines != null)
            {
                results = new String[m_twinCatPredefines.Length];
                for (int i = 0; i < m_twinCatPredefines.Length; i++)
                {
                    results[i] = m_twinCatPredefines[i].Name;
                }
            }
            return results;
        }

        /// <summary>
        /// Reports the first set all of whose assignments are currently selected, with the same
        /// index ignoring case and the same sync manager. A set whose assignments are a subset of
        /// the selection also matches, so earlier sets take precedence. A set with no assignments
        /// is the fallback; the result is empty when there are no sets or nothing matches.
        /// </summary>
        public string GetPreDefineSelected()
        {
            string result = "";
            TwinCatPredefine noneMapping = null;
            if (m_twinCatPredefines != null)
            {
                foreach (var item in m_twinCatPredefines)
                {
                    if (item.PdoAssignmentList.Count() == 0) //Find predefine "NONE" item
                    {
                        noneMapping = item;
                    }
                    else
                    {
                        var mappingMatched = true;
                        foreach (var entryItem in item.PdoAssignmentList)
                        {
                            if (!IsPreDefineSelected(entryItem))
                            {
                                mappingMatched = false;
                                break;
                            }
                        }
                        if (mappingMatched)
                        {
                            result = item.Name;
                            break;
                        }
                    }
                }
                if ((result == "") && (noneMapping != null))
                {
                    result = noneMapping.Name;
                }
            }
            return result;
        }

        /// <summary>
        /// An assignment with a null Index never matches. The tx array is searched before the rx
        /// array.
        /// </summary>
        private bool IsPreDefineSelected(PdoAssignment pdoAssignment)
        {
            if (m_txPdoAssignments != null)
            {
                foreach (var item in m_txPdoAssignments)
                {
                    if (item.Specified && (pdoAssignment.Index != null) && (item.Index.ToLower() == pdoAssignment.Index.ToLower()) && (item.SmIdx == pdoAssignment.SmIdx))
                    {
                        return true;
                    }
                }
            }

            if (m_rxPdoAssignments != null)
            {
                foreach (var item in m_rxPdoAssignments)
                {
                    if (item.Specified && (pdoAssignment.Index != null) && (item.Index.ToLower() == pdoAssignment.Index.ToLower()) && (item.SmIdx == pdoAssignment.SmIdx))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Marks the first assignment with the same index (ignoring case) and the same sync
        /// manager, then marks every assignment without HasExclude as well. This happens on each
        /// call, so the second step repeats for every entry of a set.
        /// </summary>
        private void UpdateSelectedPdoByPredefine(PdoAssignment preDefinedpdo, PdoAssignment[] pdoAssignments)
        {
            if (pdoAssignments != null)
            {
                for (int i = 0; i < pdoAssignments.Length; i++)
                {
                    if ((pdoAssignments[i].Index.ToLower() == preDefinedpdo.Index.ToLower()) && (pdoAssignments[i].SmIdx == preDefinedpdo.SmIdx))
                    {
                        pdoAssignments[i].Specified = true;
                        break;
                    }
                }
                for (int i = 0; i < pdoAssignments.Length; i++)
                {
                    if (!pdoAssignments[i].HasExclude)
                    {
                        pdoAssignments[i].Specified = true;
                    }
                }
            }
        }

        /// <summary>
        /// Clears every selection first, so an unknown name leaves nothing selected. The PDO maps
        /// and buffers built in the constructor are not rebuilt, so ReflashPdoMap's layout stays as
        /// it was.
        /// </summary>
        public void SetPreDefineSelected(string currentMapping)
        {
            if (m_twinCatPredefines != null)
            {
                if (m_txPdoAssignments != null)
                {
                    for (int i = 0; i < m_txPdoAssignments.Length; i++)
                    {
                        m_txPdoAssignments[i].Specified = false;
                    }
                }
                if (m_rxPdoAssignments != null)
                {
                    for (int i = 0; i < m_rxPdoAssignments.Length; i++)
                    {
                        m_rxPdoAssignments[i].Specified = false;
                    }
                }
                foreach (var item in m_twinCatPredefines)
                {
                    if (item.Name == currentMapping)
                    {
                        foreach (var item2 in item.PdoAssignmentList)
                        {
                            UpdateSelectedPdoByPredefine(item2, m_txPdoAssignments);
                            UpdateSelectedPdoByPredefine(item2, m_rxPdoAssignments);
                        }
                        break;
                    }                    
                }
            }
            return;
        }
        #endregion

        /// <summary>
        /// Replaces both assignment arrays from the current slot data. Nothing changes when there
        /// are no slots, and the PDO maps are not rebuilt.
        /// </summary>
        public void RefreshPdoAssignmentBySlotInfo()
        {
            if (m_ethernetCatSlots != null)
            {
                BrilatiaEsiHelper.GetPdoListBySlotInfo(EthernetCatSlots, out m_txPdoAssignments, out m_rxPdoAssignments);
            }
        }
    }
}
