namespace Advantech.Adam
{
    public enum Adam_LocalAlarmType
    {
        Low = 0,
        Lower = Low,
        LowerLimit = Low,
        High = 1,
        Higher = High,
        UpperLimit = High,
    }
}
