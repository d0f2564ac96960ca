namespace Advantech.Adam
{
    /// <summary>
    /// Control mode of a PID loop, in the order of the page's list: 0 free, 1 auto, 2 manual.
    /// </summary>
    public enum PidMode
    {
        AutoMode = 1,
    }
}
