namespace Advantech.Adam
{
    /// <summary>
    /// Burnout detection bits of the ADAM-6018+ (and 518E): up-scale module, has thermocouple ranges, channel 0 not a thermocouple, up-scale set; AllEnableForThermocoupleType is all four.
    /// </summary>
    [System.Flags]
    public enum Adam6018P_BurnoutStatus
    {
        Disable = 0,
        UpScaleModule = 1,
        HaveTM = 2,
        Ch0IsNotTM = 4,
        IsUpScale = 8,
        AllEnableForThermocoupleType = UpScaleModule | HaveTM | Ch0IsNotTM | IsUpScale,
    }
}
