namespace Advantech.Adam
{
    /// <summary>
    /// The counter alarms of an APAX-5070 slot: the alarm flags are two of the slot's status words
    /// from its status words + 20 (AnalogOutput.ApaxStatusRegStart), alarm i as bit i % 16 of word
    /// i / 16; an alarm's configuration is command 232 (the alarm; on, auto reload, type and mapped
    /// counter a byte each, lowest first; the DO type; the limit; the pulse width), which command
    /// 234 with the alarm answers as its first four values, and command 236 clears the flags in a mask.
    /// The registers and the message types are this library's choice. Not from the tree.
    /// </summary>
    public partial class Alarm
    {
        private const ushort CMD_SET_ALARM_CONFIG = 232, CMD_GET_ALARM_CONFIG = 234, CMD_CLEAR_ALARM_FLAGS = 236;
        internal const int AlarmFlagRegOffset = 20;
    }
}
