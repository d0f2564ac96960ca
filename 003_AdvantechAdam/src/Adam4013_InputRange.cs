namespace Advantech.Adam
{
    public enum Adam4013_InputRange
    {
        PT100 = 0,
        PT1000_0_100 = 1,
        PT1000_0_200 = 2,
        PT1000_0_600 = 3,
        NI100 = 4,
        NI1000_0_100 = 5,
        NI1000_0_200 = 6,
        NI1000_0_600 = 7,
        NI1000_MINUS80_100 = 8,
        GENERIC = 9,
    }
}
