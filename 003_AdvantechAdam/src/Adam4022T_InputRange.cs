namespace Advantech.Adam
{
    public enum Adam4022T_InputRange
    {
        N10001000mV = 0,
    }
}
