namespace Advantech.Adam
{
    /// <summary>
    /// Output range codes of the ADAM-6024.
    /// </summary>
    public enum Adam6024_OutputRange
    {
        OutRange_0_20mA = 0x30,
        OutRange_4_20mA = 0x31,
        OutRange_0_10V = 0x32,
    }
}
