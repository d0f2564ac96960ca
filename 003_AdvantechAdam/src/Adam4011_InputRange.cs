namespace Advantech.Adam
{
    public enum Adam4011_InputRange
    {
        Range15mV = 0,
        Range50mV = 1,
        Range100mV = 2,
        Range500mV = 3,
        Range1V = 4,
        Range2dot5V = 5,
        Range20mA = 6,
        TypeJ_0_760 = 7,
        TypeK_0_1370 = 8,
        TypeT_MINUS100_400 = 9,
        TypeE_0_1000 = 10,
        TypeR_500_1750 = 11,
        TypeS_500_1750 = 12,
        TypeB_500_1800 = 13,
    }
}
