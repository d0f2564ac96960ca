namespace Advantech.Adam
{
    public enum Adam4016_InputRange
    {
        mV15 = 0,
        mV50 = 1,
        mV100 = 2,
        mV500 = 3,
        mA20 = 4,
    }
}
