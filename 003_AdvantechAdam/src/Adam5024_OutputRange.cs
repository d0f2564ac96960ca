namespace Advantech.Adam
{
    /// <summary>
    /// Output range codes of the ADAM-5024 (0x32 is 0~10 V).
    /// </summary>
    public enum Adam5024_OutputRange
    {
        C0_20mA = 0x30,
        ImA_0_20mA = C0_20mA,
        C4_20mA = 0x31,
        ImA_4_20mA = C4_20mA,
    }
}
