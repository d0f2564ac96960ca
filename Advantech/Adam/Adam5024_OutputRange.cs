namespace Advantech.Adam
{
    // Members that share a value stand in the order that makes ToString give the one holding
    // the number under Mono, which finds a name by a binary search over the values.
    /// <summary>
    /// Output range codes of the ADAM-5024 (0x32 is 0~10 V).
    /// </summary>
    public enum Adam5024_OutputRange
    {
        ImA_0_20mA = C0_20mA,
        C0_20mA = 0x30,
        C4_20mA = 0x31,
        ImA_4_20mA = C4_20mA,
    }
}
