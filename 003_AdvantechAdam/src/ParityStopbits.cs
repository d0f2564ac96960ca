namespace Advantech.Adam
{
    public enum ParityStopbits
    {
        N81 = 0,
        N82 = 1,
        O81 = 2,
        E81 = 3,
    }
}
