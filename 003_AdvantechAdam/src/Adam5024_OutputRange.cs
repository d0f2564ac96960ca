namespace Advantech.Adam
{
    public enum Adam5024_OutputRange
    {
        C0_20mA = 0,
        ImA_0_20mA = C0_20mA,
        C4_20mA = 1,
        ImA_4_20mA = C4_20mA,
    }
}
