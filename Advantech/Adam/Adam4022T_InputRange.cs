namespace Advantech.Adam
{
    /// <summary>
    /// Input range codes of the ADAM-4022T.
    /// </summary>
    public enum Adam4022T_InputRange
    {
        N10001000mV = 0x0A,
    }
}
