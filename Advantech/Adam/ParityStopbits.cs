namespace Advantech.Adam
{
    /// <summary>
    /// The serial setting of a module's COM port, in the order of the page's list: 0 none/1 stop, 1 even, 2 odd, 3 none/2 stop (8 data bits).
    /// </summary>
    public enum ParityStopbits
    {
        N81 = 0,
        E81 = 1,
        O81 = 2,
        N82 = 3,
    }
}
