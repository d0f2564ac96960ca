namespace Advantech.Adam
{
    /// <summary>
    /// The burnout state of a PV input: 0 while it reads within its range.
    /// </summary>
    public enum PV_Burnout
    {
        ValidRange = 0,
    }
}
