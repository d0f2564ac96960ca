// Part of the Ethernet module stand-in (see EthernetModule.cs; a device that is not on this
// machine): as an APAX-5070 coupler, the slot commands of its digital, counter and alarm slots
// (message types 118, 120 and 200-236, the library's choice), each kept where its read takes it
// from: the DO safety values (200, read by 202); the digital filter (204: width, on) as the
// function of type 1 in the slot's configuration block (slot x 1800 + 1, two bytes a register, the
// first in the low byte), the counter frequency acquisition time (206, in ms) as the function of
// type 3 (in us), the counter modes (208: first channel and count, two modes a parameter) as
// wChRange and the started counters (226: mask) as dwChMask; the startup values (210, read by 212
// from a first channel), count type (214/216), gate (218/220), PWM (228/230) and alarm (232/234)
// of a channel or alarm as sent. Reset (224: mask) puts the startup values into the counts (two
// registers a channel from slot x 32 + 1, low word first); 236 clears the alarm flags, Clear Flag
// (222) the overflow flags and 120 the gate trigger flags, which 118 answers (registers 1045-1046,
// 1047-1048 and 1049-1050 of the slot's block, bit i for alarm or channel i). An alarm that is on
// latches its flag when its counter is past its limit (type 1 at or above it, 0 at or below) as
// the alarm is applied or the counts reset.
using System.Collections.Generic;
using System.Net.Sockets;

namespace AdamEthernetModule
{
    public partial class EthernetModule
    {
        // the settings sent by channel: slot, the message type that reads them and the channel
        private readonly Dictionary<long, uint[]> m_apaxSlotSettings = new Dictionary<long, uint[]>();
        // the function type of the digital filter and of the counter frequency in a configuration block
        private const byte APAX_FUN_FILTER = 1, APAX_FUN_FREQ = 3;

        private static long ApaxSettingKey(int i_iSlot, ushort i_usGet, uint i_uiChannel)
        {
            return ((long)i_iSlot << 40) | ((long)i_usGet << 32) | i_uiChannel;
        }

        private void PutApaxConfigByte(int i_iSlot, int i_iByte, byte i_byValue)
        {
            int iReg = i_iSlot * 1800 + i_iByte / 2;
            Registers[iReg] = (ushort)((i_iByte % 2 == 0) ? (Registers[iReg] & 0xFF00) | i_byValue : (Registers[iReg] & 0xFF) | i_byValue << 8);
        }

        private void PutApaxConfigBytes(int i_iSlot, int i_iByte, uint i_uiValue, int i_iCount)
        {
            for (int i = 0; i < i_iCount; i++)
                PutApaxConfigByte(i_iSlot, i_iByte + i, (byte)(i_uiValue >> (8 * i)));
        }

        // the slot's function of a type (byFunType_N at byte 422 + N, dwFunParam_N at 427 + 4N):
        // its parameter set, or the function taken away when i_bOn is false
        private void PutApaxFunction(int i_iSlot, byte i_byType, uint i_uiParam, bool i_bOn)
        {
            int iFun = -1;
            for (int i = 0; i < 5 && iFun < 0; i++)
                if (ApaxConfigByte(i_iSlot, 422 + i) == i_byType)
                    iFun = i;
            for (int i = 0; i < 5 && iFun < 0; i++)
                if (ApaxConfigByte(i_iSlot, 422 + i) == 0)
                    iFun = i;
            if (iFun < 0)
                return;
            PutApaxConfigByte(i_iSlot, 422 + iFun, i_bOn ? i_byType : (byte)0);
            PutApaxConfigBytes(i_iSlot, 427 + 4 * iFun, i_bOn ? i_uiParam : 0, 4);
        }

        // the two status words of the flags (from word 1045 of the slot's block + i_iWord)
        private uint ApaxFlags(int i_iSlot, int i_iWord)
        {
            int iReg = i_iSlot * 1800 + 1024 + i_iWord;
            return Registers[iReg] | (uint)Registers[iReg + 1] << 16;
        }

        private void PutApaxFlags(int i_iSlot, int i_iWord, uint i_uiFlags)
        {
            int iReg = i_iSlot * 1800 + 1024 + i_iWord;
            Registers[iReg] = (ushort)i_uiFlags;
            Registers[iReg + 1] = (ushort)(i_uiFlags >> 16);
        }

        private uint ApaxCount(int i_iSlot, int i_iChannel)
        {
            return Registers[i_iSlot * 32 + 2 * i_iChannel] | (uint)Registers[i_iSlot * 32 + 2 * i_iChannel + 1] << 16;
        }

        // latches the flag of each alarm that is on and whose counter is past its limit
        private void LatchApaxAlarms(int i_iSlot)
        {
            uint uiFlags = ApaxFlags(i_iSlot, 20);
            for (uint i = 0; i < 32; i++)
            {
                uint[] uiAlarm;
                if (!m_apaxSlotSettings.TryGetValue(ApaxSettingKey(i_iSlot, 234, i), out uiAlarm) || (uiAlarm[0] & 0xFF) == 0)
                    continue;
                uint uiCount = ApaxCount(i_iSlot, (int)(uiAlarm[0] >> 24));
                if (((uiAlarm[0] >> 16) & 0xFF) == 1 ? uiCount >= uiAlarm[2] : uiCount <= uiAlarm[2])
                    uiFlags |= 1u << (int)i;
            }
            PutApaxFlags(i_iSlot, 20, uiFlags);
        }

        /// <summary>
        /// A slot command of the digital, counter and alarm slots (message types 118, 120, 200-236): false
        /// when the message type is not one of them; o_uiValues the ten values of the reply.
        /// </summary>
        public bool ApaxSlotDioCommand(int i_iSlot, ushort i_usMsgType, uint[] i_uiParams, out uint[] o_uiValues)
        {
            o_uiValues = new uint[10];
            uint[] uiKept;
            lock (this)
            {
                switch (i_usMsgType)
                {
                    case 200:
                        m_apaxSlotSettings[ApaxSettingKey(i_iSlot, 202, 0)] = new[] { i_uiParams[0], i_uiParams[1] };
                        break;
                    case 204:
                        PutApaxFunction(i_iSlot, APAX_FUN_FILTER, i_uiParams[0], i_uiParams[1] != 0);
                        break;
                    case 206:
                        PutApaxFunction(i_iSlot, APAX_FUN_FREQ, i_uiParams[0] * 1000, true);
                        break;
                    case 208:
                        for (int i = 0; i < (i_uiParams[0] >> 16) && i < 8; i++)
                            PutApaxConfigBytes(i_iSlot, 21 + 2 * ((int)(i_uiParams[0] & 0xFFFF) + i), i_uiParams[1 + i / 2] >> (16 * (i % 2)), 2);
                        break;
                    case 210:
                        for (uint i = 0; i < 4; i++)
                            m_apaxSlotSettings[ApaxSettingKey(i_iSlot, 212, i_uiParams[0] + i)] = new[] { i_uiParams[1 + i] };
                        break;
                    case 212:
                        for (uint i = 0; i < 10; i++)
                            if (m_apaxSlotSettings.TryGetValue(ApaxSettingKey(i_iSlot, 212, i_uiParams[0] + i), out uiKept))
                                o_uiValues[i] = uiKept[0];
                        break;
                    case 214:
                    case 218:
                    case 228:
                    case 232:
                        m_apaxSlotSettings[ApaxSettingKey(i_iSlot, (ushort)(i_usMsgType + 2), i_uiParams[0])] = new[] { i_uiParams[1], i_uiParams[2], i_uiParams[3], i_uiParams[4] };
                        if (i_usMsgType == 232)
                            LatchApaxAlarms(i_iSlot);
                        break;
                    case 202:
                    case 216:
                    case 220:
                    case 230:
                    case 234:
                        if (m_apaxSlotSettings.TryGetValue(ApaxSettingKey(i_iSlot, i_usMsgType, i_usMsgType == 202 ? 0 : i_uiParams[0]), out uiKept))
                            uiKept.CopyTo(o_uiValues, 0);
                        break;
                    case 222:
                        PutApaxFlags(i_iSlot, 22, ApaxFlags(i_iSlot, 22) & ~i_uiParams[0]);
                        break;
                    case 224:
                        for (int i = 0; i < 16; i++)
                            if ((i_uiParams[0] & (1u << i)) != 0)
                            {
                                m_apaxSlotSettings.TryGetValue(ApaxSettingKey(i_iSlot, 212, (uint)i), out uiKept);
                                uint uiStart = uiKept == null ? 0 : uiKept[0];
                                Registers[i_iSlot * 32 + 2 * i] = (ushort)uiStart;
                                Registers[i_iSlot * 32 + 2 * i + 1] = (ushort)(uiStart >> 16);
                            }
                        LatchApaxAlarms(i_iSlot);
                        break;
                    case 226:
                        PutApaxConfigBytes(i_iSlot, 17, i_uiParams[0], 4);
                        break;
                    case 236:
                        PutApaxFlags(i_iSlot, 20, ApaxFlags(i_iSlot, 20) & ~i_uiParams[0]);
                        break;
                    case 118:
                        o_uiValues[0] = ApaxFlags(i_iSlot, 24);
                        break;
                    case 120:
                        PutApaxFlags(i_iSlot, 24, ApaxFlags(i_iSlot, 24) & ~i_uiParams[0]);
                        break;
                    default:
                        return false;
                }
            }
            return true;
        }

        // The frame of a slot command (27 bytes: slot, 00 01 00 01, message type, five parameters,
        // high byte first) whose first seven bytes came as a Modbus header, answered by
        // ApaxSlotDioCommand: the frame's first seven bytes, 00 01 at bytes 8-9 (00 00 for another
        // message type) and the ten values from byte 11; null for a Modbus frame (protocol 0).
        private byte[] ApaxSlotDioFrame(NetworkStream i_stream, byte[] i_byHeader)
        {
            byte[] byFrame = new byte[27], byRest = new byte[20];
            if (i_byHeader[2] != 1 || i_byHeader[3] != 0)
                return null;
            if (!ReadAll(i_stream, byRest, 20))
                return new byte[0];
            i_byHeader.CopyTo(byFrame, 0);
            byRest.CopyTo(byFrame, 7);
            uint[] uiParams = new uint[5], uiValues;
            for (int i = 0; i < 20; i++)
                uiParams[i / 4] = uiParams[i / 4] << 8 | byFrame[7 + i];
            bool bDone = ApaxSlotDioCommand(byFrame[0], (ushort)(byFrame[5] << 8 | byFrame[6]), uiParams, out uiValues);
            byte[] byReply = new byte[51];
            System.Array.Copy(byFrame, byReply, 7);
            byReply[9] = (byte)(bDone ? 1 : 0);
            for (int i = 0; i < 40; i++)
                byReply[11 + i] = (byte)(uiValues[i / 4] >> (24 - 8 * (i % 4)));
            return byReply;
        }
    }
}
