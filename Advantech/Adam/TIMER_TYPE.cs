namespace Advantech.Adam
{
    /// <summary>
    /// The timer type of a GCL timer output (byTargetRange[1]): 0 on-delay, 1 off-delay.
    /// </summary>
    public enum TIMER_TYPE
    {
        OFFDELAY = 1,
    }
}
