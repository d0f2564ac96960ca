namespace Advantech.Adam
{
    public enum PID_ControlMode
    {
        AUTO = 0,
    }
}
