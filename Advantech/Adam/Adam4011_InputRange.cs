/*
 * Input range codes; each value equals the code of the AiByte entry for the same range, and the
 * codes 0x07 to 0x0D have no member here.
 */
namespace Advantech.Adam
{
    /// <summary>
    /// Input range codes of the ADAM-4011 (see AnalogInput).
    /// </summary>
    public enum Adam4011_InputRange
    {
        Range15mV = 0x00,
        Range50mV = 0x01,
        Range100mV = 0x02,
        Range500mV = 0x03,
        Range1V = 0x04,
        Range2dot5V = 0x05,
        Range20mA = 0x06,
        TypeJ_0_760 = 0x0E,
        TypeK_0_1370 = 0x0F,
        TypeT_MINUS100_400 = 0x10,
        TypeE_0_1000 = 0x11,
        TypeR_500_1750 = 0x12,
        TypeS_500_1750 = 0x13,
        TypeB_500_1800 = 0x14,
    }
}
