/*
 * Data shapes and a view contract for alarm settings. AlarmSettingInfo links an input group, slot,
 * channel and value to an output group, slot, channel and value. IAlarmView fills its table from a
 * list of these and hands them back through GetAllAlarmSetting.
 */
using System.Collections.Generic;

using Advantech.ValvaVia;

using System;

namespace Advantech.BrilatiaForm.ConfigPages.Alarm
{
    public enum AlarmTopologyState
    {
        Unmatched,
        Matched
    }

    public struct AlarmDeviceInfo
    {
        public int groupId;
        public int slot;
        public string slotName;
        public int channelCount;
        public FunctionBitMap type;
        public string valueFormat;
    }

    public struct AlarmSettingInfo
    {
        public int index;
        public bool isEnable;
        public int alarmType;
        public int inputGroupId;
        public int inputSlot;
        public string inputSlotName;
        public int inputChannel;
        public double inputValue;
        public string inputValueFormat;
        public int outputGroupId;
        public int outputSlot;
        public string outputSlotName;
        public int outputChannel;
        public double outputValue;
        public string outputValueFormat;
    }

    public struct IOSettingInfo
    {
        public SettingType settingType;
        public int typeIndex;
        public int alarmIndex;
        /// <summary>
        /// Group, slot and channel are strings here but ints in AlarmSettingInfo, so moving values
        /// between the two needs parsing.
        /// </summary>
        public string groupId;
        public string slot;
        public string channel;
    }

    public enum SettingType
    {
        /// <summary>
        /// none is 0, so a default IOSettingInfo has settingType none.
        /// </summary>
        none = 0,
        Input,
        Output
    }

    public interface IAlarmView
    {
        event AlarmView.EventHandler_InputDevice InputDevice;
        event AlarmView.EventHandler_OutputDevice OutputDevice;
        event AlarmView.EventHandler_InputValue InputValue;
        event AlarmView.EventHandler_OutputValue OutputValue;

        /// <summary>
        /// Carries an int, the same type ResetSingleAlarmStatus takes as alarmIndex.
        /// </summary>
        event EventHandler<int> ResetSingleAlarm;
        event EventHandler UpdateTopology;
        event EventHandler ShowDevicesRecord;

        event EventHandler SaveAlarmSetting;
        event EventHandler LoadAlarmSetting;

        event EventHandler TimerTick;

        void ShowMessage(bool isError, string message);
        void UpdateTopologyStatus(string status);

        /// <summary>
        /// inputInfo and outputInfo are typed object, so the implementation must cast them to
        /// whatever type the caller passes.
        /// </summary>
        void InitialAlarmTable(int alarmCount, object inputInfo, object outputInfo);
        void UpdateAlarmTable(List<AlarmSettingInfo> settings);
        void ResetAlarmTable(object inputInfo, object outputInfo);

        void UpdateIOButtonInfo(int rowIndex, int columnIndex, string info, string valueFormat);
        void ResetSeletedCell(int rowIndex, int columnIndex);
        void UpdateAlarmStatus(List<bool> listStatus);
        void ResetSingleAlarmStatus(int alarmIndex);

        List<AlarmSettingInfo> GetAllAlarmSetting();

        /// <summary>
        /// These two setters pair with the TimerTick event declared above.
        /// </summary>
        void SetTimerInterval(int interval);
        void SetTimerStatus(bool enable);
    }
}
