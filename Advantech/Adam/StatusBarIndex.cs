namespace Advantech.Adam
{
    /// <summary>
    /// The items of a GCL page's status strip: 1 the polling state of the logic (PLC).
    /// </summary>
    public enum StatusBarIndex
    {
        PLC = 1,
    }
}
