namespace Advantech.Adam
{
    public enum Adam4100_HighSpeed
    {
        Adam4100_Disable = Disable,
        Disable = 0,
        Enable = 1,
        Adam4100_Enable = Enable,
    }
}
