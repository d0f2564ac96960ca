namespace Advantech.Adam
{
    /// <summary>
    /// Input range codes of the ADAM-4015 that its page tells apart.
    /// </summary>
    public enum Adam4015_InputRange
    {
        mV_150 = 0x0C,
    }
}
