namespace Advantech.Adam
{
    /// <summary>
    /// Input range codes of the ADAM-4016.
    /// </summary>
    public enum Adam4016_InputRange
    {
        mV15 = 0x00,
        mV50 = 0x01,
        mV100 = 0x02,
        mV500 = 0x03,
        mA20 = 0x06,
    }
}
