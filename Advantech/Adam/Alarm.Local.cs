using System;
using Advantech.Common;

namespace Advantech.Adam
{
    /// <summary>The counter alarms of a local controller's slot (AdamControl, through ApaxAPI / AdsdioAPI).</summary>
    public partial class Alarm
    {
        public Alarm(AdamControl i_adamCtl)
            : base(i_adamCtl)
        {
        }

        /// <summary>
        /// An APAX alarm: on or off, auto reload, its type, the counter it watches, the limit, what
        /// the output does (its DO type) and the pulse width.
        /// </summary>
        public bool GetLocalAlarmConfiguration(int i_iSlot, int i_iAlarm, out bool o_bEnable, out bool o_bAutoReload, out byte o_byType,
            out int o_iMappingCh, out uint o_uiLimit, out byte o_byDoType, out uint o_uiPulseWidth)
        {
            bool bEnable = false, bReload = false;
            byte byType = 0, byMap = 0, byDo = 0;
            uint uiLimit = 0, uiWidth = 0;
            uint[] uiValues = null;
            bool bRet = (m_adamCtl == null && m_adamSocket != null) ? SlotCommand(i_iSlot, CMD_GET_ALARM_CONFIG, new uint[] { (uint)i_iAlarm }, out uiValues) :
                Api(h => ApaxAPI.CNT_GetAlarmConfig(h, (ushort)i_iSlot, (ushort)i_iAlarm, out bEnable, out bReload, out byType, out byMap, out uiLimit, out byDo, out uiWidth));
            if (bRet && uiValues != null)
            {
                bEnable = (byte)uiValues[0] != 0;
                bReload = (byte)(uiValues[0] >> 8) != 0;
                byType = (byte)(uiValues[0] >> 16);
                byMap = (byte)(uiValues[0] >> 24);
                byDo = (byte)uiValues[1];
                uiLimit = uiValues[2];
                uiWidth = uiValues[3];
            }
            o_bEnable = bEnable;
            o_bAutoReload = bReload;
            o_byType = byType;
            o_iMappingCh = byMap;
            o_uiLimit = uiLimit;
            o_byDoType = byDo;
            o_uiPulseWidth = uiWidth;
            return bRet;
        }

        public bool SetLocalAlarmConfiguration(int i_iSlot, int i_iAlarm, bool i_bEnable, bool i_bAutoReload, byte i_byType,
            int i_iMappingCh, uint i_uiLimit, byte i_byDoType, uint i_uiPulseWidth)
        {
            if (m_adamCtl == null && m_adamSocket != null)
                return SlotSet(i_iSlot, CMD_SET_ALARM_CONFIG, (uint)i_iAlarm, (i_bEnable ? 1u : 0u) | (i_bAutoReload ? 0x100u : 0u) | (uint)i_byType << 16 | (uint)(byte)i_iMappingCh << 24,
                    i_byDoType, i_uiLimit, i_uiPulseWidth);
            return Api(h => ApaxAPI.CNT_SetAlarmConfig(h, (ushort)i_iSlot, (ushort)i_iAlarm, i_bEnable, i_bAutoReload, i_byType, (byte)i_iMappingCh, i_uiLimit, i_byDoType, i_uiPulseWidth));
        }

        /// <summary>The alarm flags of an APAX slot, alarm i as bit i.</summary>
        public bool GetAlarmFlags(int i_iSlot, out uint o_uiFlags)
        {
            uint dw = 0;
            int[] iRegs;
            if (m_adamCtl == null && m_adamSocket != null)
            {
                bool bOK = m_adamSocket.Modbus().ReadHoldingRegs(AnalogOutput.ApaxStatusRegStart(i_iSlot) + AlarmFlagRegOffset, 2, out iRegs);
                o_uiFlags = bOK ? (uint)(iRegs[0] & 0xFFFF) | (uint)iRegs[1] << 16 : 0;
                return bOK;
            }
            bool bRet = Api(h => ApaxAPI.CNT_GetAlarmFlags(h, (ushort)i_iSlot, out dw));
            o_uiFlags = dw;
            return bRet;
        }

        public bool ClearAlarmFlags(int i_iSlot, uint i_uiMask)
        {
            if (m_adamCtl == null && m_adamSocket != null)
                return SlotSet(i_iSlot, CMD_CLEAR_ALARM_FLAGS, i_uiMask);
            return Api(h => ApaxAPI.CNT_ClearAlarmFlags(h, (ushort)i_iSlot, i_uiMask));
        }

        /// <summary>Whether an ADAM-5550 counter alarm is set (CNT_GetAlarmFlag); an ADAM-5000's through GetSlotAlarmStatus.</summary>
        public bool GetLocalAlarmStatus(int i_iSlot, int i_iAlarm, out bool o_bStatus)
        {
            if (m_adamCtl == null)
                return GetSlotAlarmStatus(i_iSlot, i_iAlarm, out o_bStatus);
            bool b = false;
            bool bRet = Api(h => AdsdioAPI.CNT_GetAlarmFlag(h, (ushort)i_iSlot, (ushort)i_iAlarm, out b));
            o_bStatus = b;
            return bRet;
        }

        /// <summary>The alarm outputs of an ADAM-5550 counter slot (CNT_GetDoValues), output i as bit i.</summary>
        public bool GetAlarmDO(int i_iSlot, out bool[] o_bValues)
        {
            o_bValues = null;
            byte by = 0;
            if (!Api(h => AdsdioAPI.CNT_GetDoValues(h, (ushort)i_iSlot, out by)))
                return false;
            o_bValues = DigitalInput.ToBits(0, by, 8);
            return true;
        }
    
        /// <summary>
        /// An ADAM-5550 counter alarm: its mode, which limit it watches (the driver's alarm type),
        /// the counter it maps to and the limit. The driver tells an alarm that is on from one that
        /// is off: an alarm that is off leaves the output a plain DO (mode DO), one that is on
        /// latches (mode Alarm).
        /// </summary>
        public bool GetLocalAlarmConfiguration(int i_iSlot, int i_iAlarm, out Adam5000_CounterAlarmMode o_mode, out Adam_LocalAlarmType o_type, out int o_iChannel, out long o_lLimit)
        {
            o_mode = Adam5000_CounterAlarmMode.DO;
            o_type = Adam_LocalAlarmType.Low;
            o_iChannel = 0;
            o_lLimit = 0;
            bool bEnable = false;
            byte byType = 0, byMap = 0;
            uint uiLimit = 0;
            ushort usSlot = (ushort)i_iSlot, usAlarm = (ushort)i_iAlarm;
            if (m_adamCtl == null)
                return GetSlotAlarmConfiguration(i_iSlot, i_iAlarm, out o_mode, out o_type, out o_iChannel, out o_lLimit);
            if (!Api(h => AdsdioAPI.CNT_GetAlarmEnable(h, usSlot, usAlarm, out bEnable)) ||
                !Api(h => AdsdioAPI.CNT_GetAlarmType(h, usSlot, usAlarm, out byType)) ||
                !Api(h => AdsdioAPI.CNT_GetAlarmMap(h, usSlot, usAlarm, out byMap)) ||
                !Api(h => AdsdioAPI.CNT_GetAlarmLimit(h, usSlot, usAlarm, out uiLimit)))
                return false;
            o_mode = bEnable ? Adam5000_CounterAlarmMode.Alarm : Adam5000_CounterAlarmMode.DO;
            o_type = (Adam_LocalAlarmType)byType;
            o_iChannel = byMap;
            o_lLimit = uiLimit;
            return true;
        }

        public bool SetLocalAlarmConfiguration(int i_iSlot, int i_iAlarm, Adam5000_CounterAlarmMode i_mode, Adam_LocalAlarmType i_type, int i_iChannel, long i_lLimit)
        {
            ushort usSlot = (ushort)i_iSlot, usAlarm = (ushort)i_iAlarm;
            if (m_adamCtl == null)
                return AsciiSend("@", Slot(i_iSlot) + "A" + i_iAlarm.ToString("X") + ((int)i_mode).ToString("X") + ((int)i_type).ToString("X") +
                    i_iChannel.ToString("X") + ((uint)i_lLimit).ToString("X08"));
            return Api(h => AdsdioAPI.CNT_SetAlarmType(h, usSlot, usAlarm, (byte)i_type)) &&
                Api(h => AdsdioAPI.CNT_SetAlarmMap(h, usSlot, usAlarm, (byte)i_iChannel)) &&
                Api(h => AdsdioAPI.CNT_SetAlarmLimit(h, usSlot, usAlarm, (uint)i_lLimit)) &&
                Api(h => AdsdioAPI.CNT_SetAlarmEnable(h, usSlot, usAlarm, i_mode != Adam5000_CounterAlarmMode.DO));
        }
    }
}
