namespace Advantech.Adam
{
    // Members that share a value stand in the order that makes ToString give the one holding
    // the number under Mono, which finds a name by a binary search over the values.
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
