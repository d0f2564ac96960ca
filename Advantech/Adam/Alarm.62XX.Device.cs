using System;

namespace Advantech.Adam
{
    /// <summary>
    /// The high and low alarms of an Ethernet module's analog input channels (ADAM-6015/6017/6018
    /// and ADAM-6200), over Modbus through AdamSocket. The tree shows no register layout for them:
    /// the blocks are this library's own choice, two holding registers a channel from 40901 for
    /// the modes (high, low; an Adam_AIAlarmMode code), four a channel from 40981 for the limits
    /// (high, low: each an IEEE single in engineering units, low word first), two a channel from
    /// 41141 for the DO channels the alarms drive (high, low; 0xFFFF: none) and two coils a
    /// channel from 00701 for the alarm states (high, low), which a latched alarm keeps on until
    /// the coil is cleared.
    /// </summary>
    public partial class Alarm
    {
        internal const int AI_MODE_REG_START = 901;
        internal const int AI_LIMIT_REG_START = 981;
        internal const int AI_MAPPING_REG_START = 1141;
        internal const int AI_STATUS_COIL_START = 701;

        public bool GetHighMode(int i_iChannel, out Adam_AIAlarmMode o_mode)
        {
            return GetMode(AI_MODE_REG_START + i_iChannel * 2, out o_mode);
        }

        public bool GetLowMode(int i_iChannel, out Adam_AIAlarmMode o_mode)
        {
            return GetMode(AI_MODE_REG_START + i_iChannel * 2 + 1, out o_mode);
        }

        public bool SetHighMode(int i_iChannel, Adam_AIAlarmMode i_mode)
        {
            return SetReg(AI_MODE_REG_START + i_iChannel * 2, (int)i_mode);
        }

        public bool SetLowMode(int i_iChannel, Adam_AIAlarmMode i_mode)
        {
            return SetReg(AI_MODE_REG_START + i_iChannel * 2 + 1, (int)i_mode);
        }

        public bool GetHighLimit(int i_iChannel, out float o_fValue)
        {
            return GetLimit(AI_LIMIT_REG_START + i_iChannel * 4, out o_fValue);
        }

        public bool GetLowLimit(int i_iChannel, out float o_fValue)
        {
            return GetLimit(AI_LIMIT_REG_START + i_iChannel * 4 + 2, out o_fValue);
        }

        public bool SetHighLimit(int i_iChannel, float i_fValue)
        {
            return SetLimit(AI_LIMIT_REG_START + i_iChannel * 4, i_fValue);
        }

        public bool SetLowLimit(int i_iChannel, float i_fValue)
        {
            return SetLimit(AI_LIMIT_REG_START + i_iChannel * 4 + 2, i_fValue);
        }

        /// <summary>The DO channel the alarm drives; -1 when it drives none.</summary>
        public bool GetHighMapping(int i_iChannel, out int o_iDoChannel)
        {
            return GetMapping(AI_MAPPING_REG_START + i_iChannel * 2, out o_iDoChannel);
        }

        public bool GetLowMapping(int i_iChannel, out int o_iDoChannel)
        {
            return GetMapping(AI_MAPPING_REG_START + i_iChannel * 2 + 1, out o_iDoChannel);
        }

        public bool SetHighMapping(int i_iChannel, int i_iDoChannel)
        {
            return SetReg(AI_MAPPING_REG_START + i_iChannel * 2, (ushort)(short)i_iDoChannel);
        }

        public bool SetLowMapping(int i_iChannel, int i_iDoChannel)
        {
            return SetReg(AI_MAPPING_REG_START + i_iChannel * 2 + 1, (ushort)(short)i_iDoChannel);
        }

        /// <summary>Whether the high and the low alarm of a channel are on.</summary>
        public bool GetStatus(int i_iChannel, out bool o_bHigh, out bool o_bLow)
        {
            bool[] bData;
            o_bHigh = o_bLow = false;
            if (m_adamSocket == null || !m_adamSocket.Modbus().ReadCoilStatus(AI_STATUS_COIL_START + i_iChannel * 2, 2, out bData))
                return false;
            o_bHigh = bData[0];
            o_bLow = bData[1];
            return true;
        }

        /// <summary>Clears a latched high (low) alarm: its state coil goes off.</summary>
        public bool SetHighLatchClear(int i_iChannel)
        {
            return m_adamSocket != null && m_adamSocket.Modbus().ForceSingleCoil(AI_STATUS_COIL_START + i_iChannel * 2, false);
        }

        public bool SetLowLatchClear(int i_iChannel)
        {
            return m_adamSocket != null && m_adamSocket.Modbus().ForceSingleCoil(AI_STATUS_COIL_START + i_iChannel * 2 + 1, false);
        }

        private bool GetMode(int i_iReg, out Adam_AIAlarmMode o_mode)
        {
            int[] iData;
            o_mode = Adam_AIAlarmMode.Momentary;
            if (m_adamSocket == null || !m_adamSocket.Modbus().ReadHoldingRegs(i_iReg, 1, out iData))
                return false;
            o_mode = (Adam_AIAlarmMode)iData[0];
            return true;
        }

        private bool GetMapping(int i_iReg, out int o_iDoChannel)
        {
            int[] iData;
            o_iDoChannel = -1;
            if (m_adamSocket == null || !m_adamSocket.Modbus().ReadHoldingRegs(i_iReg, 1, out iData))
                return false;
            o_iDoChannel = (short)iData[0];
            return true;
        }

        private bool GetLimit(int i_iReg, out float o_fValue)
        {
            int[] iData;
            o_fValue = 0;
            if (m_adamSocket == null || !m_adamSocket.Modbus().ReadHoldingRegs(i_iReg, 2, out iData))
                return false;
            byte[] byValue = BitConverter.GetBytes((iData[1] << 16) | (iData[0] & 0xFFFF));
            o_fValue = BitConverter.ToSingle(byValue, 0);
            return true;
        }

        private bool SetLimit(int i_iReg, float i_fValue)
        {
            if (m_adamSocket == null)
                return false;
            int iBits = BitConverter.ToInt32(BitConverter.GetBytes(i_fValue), 0);
            return m_adamSocket.Modbus().PresetMultiRegs(i_iReg, new int[] { iBits & 0xFFFF, (iBits >> 16) & 0xFFFF });
        }

        private bool SetReg(int i_iReg, int i_iValue)
        {
            return m_adamSocket != null && m_adamSocket.Modbus().PresetSingleReg(i_iReg, i_iValue);
        }
    }
}
