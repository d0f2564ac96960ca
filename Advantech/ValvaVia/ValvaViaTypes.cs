using System;

namespace Advantech.ValvaVia
{
    /// <summary>
    /// Result of the coupler and module calls.
    /// </summary>
    public enum BrilatiaErr
    {
        BrilatiaSuccess = 0,
        BrilatiaCommandFailed,
        BrilatiaEsiInfoNotMatch,
        BrilatiaFunctionNotSupported,
        BrilatiaParameterNotSupported,
        BrilatiaScanBusy,
        BrilatiaChannelInfoMismatch,
        BrilatiaOutOfRange,
        BrilatiaOperationNotPermitted,
        BrilatiaNoModule,
        NoError = BrilatiaSuccess,
        Ok = BrilatiaSuccess,
        NotSupport = BrilatiaFunctionNotSupported,
        // The names the pages (BrilatiaForm) use for the same results.
        SUCCESS = BrilatiaSuccess,
        NoErr = BrilatiaSuccess,
        BRILATIA_SUCCESS = BrilatiaSuccess,
        BRILATIA_ERR_OK = BrilatiaSuccess,
        cBrilatia_SUCCESS = BrilatiaSuccess,
        BRILATIA_NG = BrilatiaCommandFailed,
        BRILATIA_ERR_GENERIC = BrilatiaCommandFailed,
        OtherErrors = BrilatiaCommandFailed,
        BRILATIA_NOT_SUPPORT = BrilatiaFunctionNotSupported,
        UnknownFunction = BrilatiaFunctionNotSupported,
        cBrilatia_2ND_FUNC_NOT_SUPPORT = BrilatiaFunctionNotSupported,
        BRILATIA_CHANNEL_INFO_MISMATCH = BrilatiaChannelInfoMismatch,
        ERROR_OUT_OF_RANGE = BrilatiaOutOfRange,
        ERROR_OPERATION_NOT_PERMIT = BrilatiaOperationNotPermitted,
        cBrilatia_NO_MODULE = BrilatiaNoModule
    }

    /// <summary>
    /// The functions a sub-device offers; one bit each, ORed together.
    /// </summary>
    [Flags]
    public enum FunctionBitMap
    {
        General = 0x01,
        AI = 0x02,
        AO = 0x04,
        DI = 0x08,
        DO = 0x10,
        CNT = 0x20,
        Power = 0x40,
        COM = 0x80,
        ModbusRtu = COM,
        // The names the pages (BrilatiaForm) use for the same bits.
        Ai = AI,
        AO_SUPPORT = AO,
        FUNC_IDX_MAP_DI = DI,
        CATAPLT_DIO_DI = DI,
        DO_SUPPORT = DO,
        CntModule = CNT,
        CATAPLT_PWR = Power,
        IIOT_OPC_UA = Power,
        bit_64 = 0x40,
        FN_BM_COM = COM,
        cAI = AI,
        AiMask = AI,
        cAO = AO,
        AoMask = AO,
        AO_MODULE = AO,
        cDI = DI,
        DiMask = DI,
        cDO = DO,
        DoMask = DO,
        cCNT = CNT,
        CountMask = CNT,
        cPWR = Power,
        PowerDiMask = Power,
        cCOMPORT = COM,
        UartCom = COM
    }

    /// <summary>
    /// Error state of a sub-device as the coupler reports it ("#iiSS").
    /// </summary>
    public enum ErrSubDeviceState
    {
        NoError = 0,
        NoErrState = NoError,
        NoneError = NoError,
        NoStatus = NoError,
        Initing = 1,
        cPRE_OP = 2,
        ScanBusy = 0xFF
    }

    /// <summary>
    /// Module state read through the same error state code: 0 is a module in operation.
    /// </summary>
    public enum BrilatiaModuleState
    {
        Op = ErrSubDeviceState.NoError,
        Init = ErrSubDeviceState.Initing,
        PreOp = ErrSubDeviceState.cPRE_OP
    }

    /// <summary>
    /// What the external Z or L pin of a counter channel does.
    /// </summary>
    public enum ExternalPinFunction
    {
        Reset_Counter = 0,
        Latch_Counter = 1,
        RESET = Reset_Counter,
        LATCH = Latch_Counter
    }

    /// <summary>
    /// The mode of a DI channel with the soft counter ("$iiDIM" reads them): plain input, counter, or a
    /// latch on the rising or the falling edge. The DI page lists them in this order.
    /// </summary>
    public enum DiCounterMode
    {
        [System.ComponentModel.Description("DI")]
        DiMode = 0,
        [System.ComponentModel.Description("Counter")]
        CNTMode = 1,
        [System.ComponentModel.Description("Latch (rising edge)")]
        DiLatchPositiveEdge = 2,
        [System.ComponentModel.Description("Latch (falling edge)")]
        DiLatchNegetiveEdge = 3
    }

    /// <summary>
    /// The bits of a DI channel's flag digit (one hex digit per channel).
    /// </summary>
    [Flags]
    public enum DiFlagStatusMap : byte
    {
        DI_FLAG_CNT_START = 0x01,
        DI_FLAG_CLR_CTRL = 0x02,
        DI_FLAG_CNT_OVF = 0x04,
        DI_FLAG_DI_LATCH = 0x08
    }

    public enum ModbusCommandType
    {
        Coil,
        HoldRegister,
        // The names the pages (BrilatiaForm) use: the coil side and the register side of the mapping.
        Discrete_Output_Coils = Coil,
        Holding_Registers = HoldRegister,
        ReadInputRegister = HoldRegister
    }

    /// <summary>
    /// One sub-device as the coupler's topology lists it.
    /// </summary>
    public struct DeviceInfo
    {
        public int SubDeviceId;
        public int GroupId;
        public int SlotId;
        public string ProductType;
        public uint ProductCode;
        public uint Revision;
        public string Description;
        public string UniqueDeviceName;
        public bool IsCoupler;
        public bool IsGroupIdComplict;
        public bool IsPreDefineSupported;
        public bool IsPredefinePdoAssigned;
        public bool IsSlotsSupported;
        public bool IsSlotsPdoAssigned;
        public ErrSubDeviceState CurrentState;
    }

    /// <summary>
    /// A selectable PDO of a device: its index text ("#x1A00"), the sync manager it is assigned
    /// to, and whether it is selected.
    /// </summary>
    public struct PdoAssignment
    {
        public string Index;
        public int SmIdx;
        public bool Specified;
        public bool HasExclude;
    }

    /// <summary>
    /// One Modbus address entry of a PDO field.
    /// </summary>
    public struct ModbusInfo
    {
        public string name;
        public int BitOffsetInByte;
        public ModbusAddrInfo addrInfo;
        public ModbusLengthInfo lengthInfo;
        public string dataType;
    }

    /// <summary>
    /// The Modbus address entries of one sub-device.
    /// </summary>
    public struct SlaveModbusTable
    {
        public int SubDeviceId;
        public string ModuleNameWithID;
        public ModbusInfo[] ModbusInfoArray;
    }

    /// <summary>
    /// One EtherNet/IP assembly entry of a PDO field, in bits.
    /// </summary>
    public struct EipInfo
    {
        public string name;
        public uint bitStart;
        public uint bitLength;
        public string dataType;
    }

    /// <summary>
    /// The EtherNet/IP assembly entries of one sub-device.
    /// </summary>
    public struct EthernetIpTable
    {
        public int SubDeviceId;
        public string ModuleNameWithID;
        public uint TotalBitSize;
        public EipInfo[] EipInfoArray;
    }

    /// <summary>
    /// The calls every I/O module wrapper answers.
    /// </summary>
    public interface IBrilatiaModule
    {
        string GetModuleName();
        uint GetChannelCount();
        uint GetChannelInputDataSize();
        uint GetChannelOutputDataSize();
        uint GetChannelInputIndexOffset();
        uint GetChannelOutputIndexOffset();
        BrilatiaErr GetLocateModuleEnable(ref bool enabled);
        BrilatiaErr SetLocateModuleEnable(bool enabled);
        string GetInputPdoEntryName(string featureName, int channel);
        string GetOutputPdoEntryName(string featureName, int channel);
        string GetCfgEntryName(string featureName, int channel);
    }

    /// <summary>
    /// The coupler's own status block ("#01MINFO"): limits and readings in thousandths.
    /// </summary>
    public struct CouplerData
    {
        public ushort Over_Voltage_1;
        public ushort Under_Voltage_1;
        public ushort Over_Voltage_2;
        public ushort Under_Voltage_2;
        public ushort Over_Current;
        public ushort Voltage_1;
        public ushort Voltage_2;
        public ushort Current;
        public ushort ID_Switch;
        public int Current_Slave_Count;
        public ushort Cable_Redundancy_Status;
        public ushort Cable_Redundancy_Linking;
    }
}
