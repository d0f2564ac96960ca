namespace Advantech.Adam
{
    public enum Adam6018P_BurnoutStatus
    {
        Disable = 0,
        UpScaleModule = 1,
        HaveTM = 2,
        Ch0IsNotTM = 3,
        IsUpScale = 4,
        AllEnableForThermocoupleType = 5,
    }
}
