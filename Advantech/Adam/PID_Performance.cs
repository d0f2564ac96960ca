namespace Advantech.Adam
{
    /// <summary>
    /// The PV alarm state of a PID loop.
    /// </summary>
    public enum PID_Performance
    {
        NORMAL = 0,
        H_HIGH_ALARM = 1,
        HIGH_ALARM = 2,
        LOW_ALARM = 3,
    }
}
