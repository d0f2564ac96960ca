/*
 * Three counter alarm modes, 0 to 2, where several names alias one value.
 */
namespace Advantech.Adam
{
    public enum Adam5000_CounterAlarmMode
    {
        AUTO_CLEAR = 0,
        LocalAlarm = AUTO_CLEAR,
        ALARM = 1,
        Alarm = ALARM,
        UpperLimitAlarmAndAlarmLatching = ALARM,
        DO = 2,
    }
}
