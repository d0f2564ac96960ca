namespace Advantech.Adam
{
    public enum Adam_LocalAlarmType
    {
        Lower = Low,
        LowerLimit = Low,
        Low = 0,
        Higher = High,
        High = 1,
        UpperLimit = High,
    }
}
