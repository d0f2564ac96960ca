namespace Advantech.Adam
{
    public enum Adam4015_InputRange
    {
        mV_150 = 150,
    }
}
