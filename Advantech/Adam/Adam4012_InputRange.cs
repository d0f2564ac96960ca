namespace Advantech.Adam
{
    /// <summary>
    /// Input range codes of the ADAM-4012.
    /// </summary>
    public enum Adam4012_InputRange
    {
        Range10V = 0x08,
        Range5V = 0x09,
        Range1V = 0x0A,
        Range500mV = 0x0B,
        Range150mV = 0x0C,
        Range20mA = 0x0D,
    }
}
