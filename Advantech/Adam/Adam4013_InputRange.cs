namespace Advantech.Adam
{
    /// <summary>
    /// Input range codes of the ADAM-4013, 0x20 to 0x29 in the order of its range list (the meter page gives each its ends).
    /// </summary>
    public enum Adam4013_InputRange
    {
        PT100 = 0x20,
        PT1000_0_100 = 0x21,
        PT1000_0_200 = 0x22,
        PT1000_0_600 = 0x23,
        NI100 = 0x24,
        NI1000_0_100 = 0x25,
        NI1000_0_200 = 0x26,
        NI1000_0_600 = 0x27,
        NI1000_MINUS80_100 = 0x28,
        GENERIC = 0x29,
    }
}
