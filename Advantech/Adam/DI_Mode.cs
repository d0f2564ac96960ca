/*
 * Five digital-input modes from 0 to 4: plain input, counter, two latch directions and frequency.
 */
namespace Advantech.Adam
{
    public enum DI_Mode
    {
        DI = 0,
        Counter = 1,
        LowHighLatch = 2,
        HighLowLatch = 3,
        Frequency = 4,
    }
}
