namespace Advantech.Adam
{
    /// <summary>
    /// Alarm mode of an analog input: momentary or latching; the ADAM-4011/4012 also drive their
    /// DO from the alarm, to a safe value at the upper or lower limit, or holding at the upper one.
    /// </summary>
    public enum Adam_AIAlarmMode
    {
        Momentary = 0,
        Latching = 1,
        DOSafeValueUpperLower = 2,
        DOUpperHolding = 3,
    }
}
