/*
 * Enums for the input delay and reaction-to-CPU-stop choices; each member carries its display text
 * in a Description attribute.
 */
namespace Advantech.AdamForm.Adam200.Adam250PN
{
    using System.ComponentModel;

    /// <summary>
    /// The input delay of input module.
    /// </summary>
    public enum InputDelay
    {
        [Description("0.05 ms")]
        Delay0_05ms = 0,
        [Description("0.1 ms")]
        Delay0_1ms,
        [Description("0.4 ms")]
        Delay0_4ms,
        [Description("0.8 ms")]
        Delay0_8ms,
        [Description("1.6 ms")]
        Delay1_6ms,
        [Description("3.2 ms")]
        Delay3_2ms,
        [Description("12.8 ms")]
        Delay12_8ms,
        [Description("20 ms")]
        Delay20ms,
        /// <summary>
        /// DelayNone takes value 8, after Delay20ms at 7, so the values follow declaration order
        /// and zero is the shortest delay, not none.
        /// </summary>
        [Description("None")]
        DelayNone,
    }
    
    /// <summary>
    /// Module reaction to CPU reset or CPU stop.
    /// </summary>
    public enum ReactionToCpuStop
    {
        [Description("Shutdown")]
        HoldLastValue = 0,
        [Description("Keep last value")]
        SetToZero,
        /// <summary>
        /// Values run 0, 1 and 2 in declaration order.
        /// </summary>
        [Description("Output substitute value 1")]
        SetTo4mA,
    }
}
