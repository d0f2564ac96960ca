namespace Advantech.Adam
{
    /// <summary>
    /// Output range codes of the ADAM-4021: 0x30 0~20 mA, 0x31 4~20 mA, 0x32 0~10 V.
    /// </summary>
    public enum Adam4021_OutputRange
    {
        Milli_0_20 = 0x30,
        RangeCurrent_0_20 = Milli_0_20,
        Milli_4_20 = 0x31,
        RangeCurrent_4_20 = Milli_4_20,
        Volt_0_10 = 0x32,
    }
}
