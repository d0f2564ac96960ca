namespace Advantech.Adam
{
    public enum StatusBarIndex
    {
        PLC = 0,
    }
}
