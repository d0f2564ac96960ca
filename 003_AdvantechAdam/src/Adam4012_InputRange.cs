namespace Advantech.Adam
{
    public enum Adam4012_InputRange
    {
        Range10V = 0,
        Range5V = 1,
        Range1V = 2,
        Range500mV = 3,
        Range150mV = 4,
        Range20mA = 5,
    }
}
