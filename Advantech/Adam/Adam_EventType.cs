/*
 * Numbers eight event kinds from 0 to 7: sensor-state and digital-value readings in hardware and
 * software forms, then signal levels and alarm limits.
 */
namespace Advantech.Adam
{
    public enum Adam_EventType
    {
        AllSensorStateHardware = 0,
        AllSensorStateSoftware = 1,
        AllDigitalValueHardware = 2,
        AllDigitalValueSoftware = 3,
        ADAM_LOW_SIGNAL = 4,
        ADAM_HIGH_SIGNAL = 5,
        ADAM_ALARM_LOW = 6,
        ADAM_ALARM_HIGH = 7,
    }
}
