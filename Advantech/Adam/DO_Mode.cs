/*
 * Gives each digital output mode a fixed integer code from 0 to 3.
 */
namespace Advantech.Adam
{
    public enum DO_Mode
    {
        DO = 0,
        PulseOutput = 1,
        LowHighDelay = 2,
        HighLowDelay = 3,
    }
}
