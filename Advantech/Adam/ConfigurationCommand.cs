/*
 * Two configuration commands, numbered 0 and 1 in the order declared.
 */
namespace Advantech.Adam
{
    public enum ConfigurationCommand
    {
        CNT_CLR_LATCH = 0,
        CAL_AI_AUTO = 1,
    }
}
