namespace Advantech.Adam
{
    public enum Adam_AIAlarmMode
    {
        DOSafeValueUpperLower = 0,
        DOUpperHolding = 1,
        Momentary = 2,
        Latching = 3,
    }
}
