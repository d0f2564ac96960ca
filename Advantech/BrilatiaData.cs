using System;

namespace Advantech
{
    /// <summary>
    /// Input and output ranges of the analog modules. Temperature ranges lie together, from
    /// Balcon500_Neg30To120 to Ntype_Neg270To1300C, so a range test can compare the codes.
    /// </summary>
    public enum BrilatiaValueRange
    {
        mV_Neg50To50 = 0,
        mV_Neg100To100,
        mV_Neg150To150,
        mV_Neg500To500,
        V_Neg1To1,
        V_Neg2pt5To2pt5,
        V_Neg5To5,
        V_Neg10To10,
        mV_0To150,
        mV_0To500,
        V_0To1,
        V_0To5,
        V_0To10,
        Balcon500_Neg30To120,
        Ni518_Neg80To100,
        Ni518_0To100,
        Pt100_Neg200To420,
        Pt100_Neg50To150,
        Pt100_0To100,
        Pt100_0To200,
        Pt100_0To400,
        Pt100_Neg200To200,
        Pt392_Neg50To150,
        Pt392_0To100,
        Pt392_0To200,
        Pt392_0To400,
        Pt392_Neg200To200,
        Pt1000_Neg40To160,
        Jtype_0To760C,
        Ktype_0To1370C,
        Ttype_Neg100To400C,
        Etype_0To1000C,
        Rtype_500To1750C,
        Stype_500To1750C,
        Btype_500To1800C,
        Ntype_Neg270To1300C,
        Rtype_200To1300C,
        mA_4To20,
        mA_Neg20To20,
        mA_0To20,
        V_0To30,
        A_0To3
    }

    /// <summary>
    /// A range code with its limits and unit.
    /// </summary>
    public struct ValueRangeInfo
    {
        public BrilatiaValueRange iGainCode;
        public double fLow;
        public double fHigh;
        public string strUnit;
    }

    /// <summary>
    /// How an analog input channel turns its raw value into a value in the range's unit.
    /// </summary>
    public struct ChannelTransferInfo
    {
        public ValueRangeInfo rangeInfo;
        public int resolution;
        public double scaledFactor;
        public bool transferedFromScaledData;
    }

    /// <summary>
    /// Kind of an ESI data type: a basic type, an enumeration or a type with sub-items.
    /// </summary>
    public enum TypeInfoClass
    {
        BasicType,
        EnumType,
        SubItemType
    }

    public struct AiInputData
    {
        public ushort rawData;
        public double scaledData;
        public bool burnoutStatus;
        public bool burnoutOverRange;
        public bool burnoutUnderRange;
    }

    public struct AoInputData
    {
        public ushort rawData;
        public double scaledData;
        public bool burnoutStatus;
    }

    public struct DiInputData
    {
        public bool diStatus;
    }

    public struct CntInputData
    {
        public uint counterValue;
        public bool statusOfInputA;
        public bool statusOfInputB;
        public bool statusOfInputZ;
        public bool statusOfInputL;
        public uint frequencyValue;
        public bool underFlow;
        public bool overFlow;
        public uint latchValue;
        public bool latchZValid;
        public bool latchExternalValid;
        public bool setCounterDone;
        public bool resetLatchValueValid;
        public bool setPositionCompareOffsetDone;
        public bool enablePositionCompareDone;
        public bool enablePulseTrainOutputDone;
    }

    /// <summary>
    /// The power readings of a power module or the coupler: limit flags, voltages and current.
    /// </summary>
    public struct PowerInputData
    {
        /// <summary>
        /// Bit 0 of an over/under status word is the alarm.
        /// </summary>
        public const ushort MaskValueForStatus = 0x0001;

        public ushort Over_Voltage_1;
        public ushort Under_Voltage_1;
        public ushort Over_Voltage_2;
        public ushort Under_Voltage_2;
        public ushort Over_Current;
        public float Voltage_1;
        public float Voltage_2;
        public float Current;
        public ushort[] DiStatus;
    }
}

namespace Advantech.ValvaVia
{
    public struct AoOutputData
    {
        public ushort rawData;
        public double scaledData;
    }

    public struct DoOutputData
    {
        public bool doStatus;
    }

    public struct CntOutputData
    {
        public bool setCounter;
        public uint setCounterValue;
        public bool latchZEnable;
        public bool latchExternalEnable;
        public bool enableLatchExternalRising;
        public bool enableLatchExternalFalling;
        public bool enableResetLatchValue;
        public uint setCompareOffsetValue;
        public bool setCompareDirection;
        public bool enablePositionCompare;
        public bool setPositionCompareOffsetValue;
        public bool enablePulseTrainOutput;
    }
}

namespace Advantech.Adam
{
    /// <summary>
    /// How an analog output channel turns a value in the range's unit into its raw value.
    /// </summary>
    public struct AoChannelTransferInfo
    {
        public Advantech.ValueRangeInfo rangeInfo;
        public BrilatiaValueRange iGainCode;
        public int resolution;
        public double scaledFactor;
        public bool transferedFromScaledData;
    }

    /// <summary>
    /// The coupler's topology ("$01GTS"): sub-device counts and whether a scan is running.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1)]
    public struct TopologyStatus
    {
        public uint TotalSlaveCount;
        public uint Ring0SlaveCcount;
        public uint Ring1SlaveCcount;
        public byte ScanBusy;
    }
}
