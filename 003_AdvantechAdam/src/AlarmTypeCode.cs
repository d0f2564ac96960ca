namespace Advantech.Adam
{
    public enum AlarmTypeCode
    {
        HighAlarm = 0,
        LowAlarm = 1,
    }
}
