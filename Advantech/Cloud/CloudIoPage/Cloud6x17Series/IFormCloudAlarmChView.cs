/*
 * Declares the view for one alarm-capable AI channel. It covers the channel value, range and
 * integration time, and the high and low alarm limit, DO mapping, mode and status, each with its
 * own method.
 */
namespace Advantech.Cloud.CloudIoPage.Cloud6x17Series
{
    public enum AlarmDrived
    {
        None = 0x00,
        HighAlarmDrived = 0x01,
        LowAlarmDrived = 0x02
    }
    public enum AlarmFunction
    {
        HighAlarm = 0x00,
        LowAlarm = 0x01
    }
    public enum AlarmMode
    {
        Momentary = 0x00,
        Latch = 0x01
    }

    public interface IFormCloudAlarmChView
    {
        /// <summary>
        /// Overloaded on the value type: the ushort form takes an unscaled reading and the float
        /// form takes a converted one, both with the range code.
        /// </summary>
        void RefreshChannelValue(ushort range, ushort value);
        void RefreshChannelValue(ushort range, float value);
        void RefreshIntegrationTime(byte byIntegration);
        void RefreshRange(ushort usRange);
        void RefreshHighAlarmLimit(float fLimit);
        void RefreshHighAlarmMapping(bool enable, int doChannel);
        void RefreshHighAlarmMode(bool enable, int alarmMode);
        void RefreshHighAlarmStatus(bool bHigh);
        void RefreshLowAlarmLimit(float fLimit);
        void RefreshLowAlarmMapping(bool enable, int doChannel);
        void RefreshLowAlarmMode(bool enable, int alarmMode);
        void RefreshLowAlarmStatus(bool bLow);
        void RefreshChannelEnabled(bool enable);
        void SetAiChannelNotUpdatedState(int channel);
    }
}
