namespace Advantech.Adam
{
    public enum PID_OutStatus
    {
        OUT_NORMAL = 0,
        OUT_HIGH_LIMIT = 1,
    }
}
