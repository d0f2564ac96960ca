namespace Advantech.Adam
{
    public enum Adam6024_OutputRange
    {
        OutRange_0_20mA = 0,
        OutRange_4_20mA = 1,
        OutRange_0_10V = 2,
    }
}
