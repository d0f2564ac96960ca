using System;

namespace Advantech.Adam
{
    /// <summary>
    /// The gate trigger flags of an APAX counter slot, on a local controller (AdamControl) and on
    /// an APAX-5070 (AdamSocket), as a slot command: the tree reads a counter slot's status
    /// with command 118 (status bits in its first value) and clears the flags of the channels
    /// in a mask with command 120 (the APAX-5070 page's "clear trigger", channel i as bit i).
    /// That the gate trigger flags are those first-value bits is this library's reading.
    /// On an APAX-5070 the counts are the slot's registers from slot x 32 + 1, two a channel, high
    /// word first, as its page names them (the channel count the configuration block's); the mode,
    /// the started channels (dwChMask), the filter and the frequency acquisition time are read
    /// back from the slot's configuration block; the settings are slot commands from 206,
    /// "set" two below "get". The registers and message types are this library's choice. Not
    /// from the tree.
    /// </summary>
    public partial class Counter
    {
        private const ushort CMD_GET_CNT_STATUS = 118;
        private const ushort CMD_SET_FREQ_ACQ_TIME = 206, CMD_SET_MODES = 208;
        private const ushort CMD_SET_STARTUP_VALUES = 210, CMD_GET_STARTUP_VALUES = 212;
        private const ushort CMD_SET_CNT_TYPE = 214, CMD_GET_CNT_TYPE = 216;
        private const ushort CMD_SET_GATE = 218, CMD_GET_GATE = 220;
        private const ushort CMD_CLEAR_OVERFLOWS = 222, CMD_SET_TO_STARTUP = 224, CMD_SET_CHANNEL_MASK = 226;
        private const ushort CMD_SET_PWM_CONFIG = 228, CMD_GET_PWM_CONFIG = 230;

        /// <summary>Whether channel i's gate has triggered (bit i of command 118's first value) since its flag was last cleared.</summary>
        public bool GetGateTriggerStatus(int i_iSlot, int i_iChannel, out bool o_bTriggered)
        {
            o_bTriggered = false;
            uint[] uiValues;
            bool bRet = SlotCommand(i_iSlot, CMD_GET_CNT_STATUS, null, out uiValues);
            if (bRet)
                o_bTriggered = (uiValues[0] & (1u << i_iChannel)) != 0;
            return bRet;
        }

        /// <summary>
        /// The counts of an APAX-5070 slot's channels: as many as its configuration block's byChTotal
        /// (the low byte of the block's ninth register), two registers each from slot x 32 + 1, high word first.
        /// </summary>
        private bool GetSocketValues(int i_iSlot, out uint[] o_uiValues)
        {
            o_uiValues = null;
            int[] iTotal, iRegs;
            if (!m_adamSocket.Modbus().ReadHoldingRegs(i_iSlot * Configuration.SlotRegBlock + 1 + 8, 1, out iTotal) ||
                !m_adamSocket.Modbus().ReadHoldingRegs(i_iSlot * 32 + 1, 2 * Math.Min(iTotal[0] & 0xFF, 16), out iRegs))
            {
                m_lastError = m_adamSocket.Modbus().LastError;
                return false;
            }
            o_uiValues = new uint[iRegs.Length / 2];
            for (int i = 0; i < o_uiValues.Length; i++)
                o_uiValues[i] = ((uint)iRegs[2 * i] << 16) | (uint)(iRegs[2 * i + 1] & 0xFFFF);
            return true;
        }

        /// <summary>Up to four 32-bit values of the first i_iTotal channels from i_iChannel, in a command's parameters after the first.</summary>
        private bool SlotChannelsCommand(int i_iSlot, ushort i_usMsgType, uint[] i_uiValues, int i_iChannel, uint i_uiFirst)
        {
            uint[] uiParams = { i_uiFirst, 0, 0, 0, 0 }, uiValues;
            for (int i = 0; i < 4 && i_iChannel + i < i_uiValues.Length; i++)
                uiParams[1 + i] = i_uiValues[i_iChannel + i];
            return SlotCommand(i_iSlot, i_usMsgType, uiParams, out uiValues);
        }

        /// <summary>The startup values of an APAX-5070 slot: command 212 with the first channel, answering ten values from it.</summary>
        private bool GetSocketStartupValues(int i_iSlot, int i_iTotal, out uint[] o_uiValues)
        {
            o_uiValues = new uint[i_iTotal];
            for (int i = 0; i < i_iTotal; i += 10)
            {
                uint[] uiValues;
                if (!SlotCommand(i_iSlot, CMD_GET_STARTUP_VALUES, new uint[] { (uint)i }, out uiValues))
                {
                    o_uiValues = null;
                    return false;
                }
                Array.Copy(uiValues, 0, o_uiValues, i, Math.Min(10, i_iTotal - i));
            }
            return true;
        }

        /// <summary>Sets them: command 210 with the first channel and four values from it.</summary>
        private bool SetSocketStartupValues(int i_iSlot, uint[] i_uiValues)
        {
            for (int i = 0; i < i_uiValues.Length; i += 4)
                if (!SlotChannelsCommand(i_iSlot, CMD_SET_STARTUP_VALUES, i_uiValues, i, (uint)i))
                    return false;
            return true;
        }

        /// <summary>A channel's command answering values (count type, gate, PWM): the first parameter the channel.</summary>
        private bool SocketGet(int i_iSlot, ushort i_usMsgType, int i_iChannel, out uint[] o_uiValues)
        {
            return SlotCommand(i_iSlot, i_usMsgType, new uint[] { (uint)i_iChannel }, out o_uiValues);
        }
    }
}
