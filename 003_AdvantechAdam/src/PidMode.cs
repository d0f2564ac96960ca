namespace Advantech.Adam
{
    public enum PidMode
    {
        AutoMode = 0,
    }
}
