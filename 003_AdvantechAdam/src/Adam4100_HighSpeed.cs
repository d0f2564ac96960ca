namespace Advantech.Adam
{
    public enum Adam4100_HighSpeed
    {
        Disable = 0,
        Adam4100_Disable = Disable,
        Enable = 1,
        Adam4100_Enable = Enable,
    }
}
