namespace Advantech.Adam
{
    /// <summary>
    /// The output (MV) state of a PID loop.
    /// </summary>
    public enum PID_OutStatus
    {
        OUT_NORMAL = 0,
        OUT_HIGH_LIMIT = 1,
    }
}
