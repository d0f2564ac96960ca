namespace Advantech.Adam
{
    /// <summary>
    /// Whether an APAX alarm watches the low or the high limit; Low first, as the page's list has it.
    /// </summary>
    public enum AlarmTypeCode
    {
        LowAlarm = 0,
        HighAlarm = 1,
    }
}
