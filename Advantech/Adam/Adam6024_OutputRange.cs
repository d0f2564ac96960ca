namespace Advantech.Adam
{
    /// <summary>
    /// Output range codes of the ADAM-6024-D on the cloud, as its page reads them
    /// (AoRangeCodeConverter's codes of EdgeHub's 386, 384 and 328).
    /// </summary>
    public enum Adam6024_OutputRange
    {
        OutRange_0_20mA = 0,
        OutRange_4_20mA = 1,
        OutRange_0_10V = 2,
    }
}
