namespace Advantech.Adam
{
    /// <summary>
    /// The mode of an ADAM-4080 as its type code register holds it: 0x50 counter, 0x51 frequency;
    /// NONE until it has been read.
    /// </summary>
    public enum Adam4080_CounterMode
    {
        NONE = 0,
        COUNTER = 0x50,
        FREQUANCY = 0x51,
    }
}
