// Part of the Ethernet module stand-in (see EthernetModule.cs; a device that is not on this
// machine): as an APAX-5070 coupler, the slot commands of its digital, counter and alarm slots
// (message types 118, 120 and 200-236, the library's choice; answered through SlotCommands, see
// EthernetModule.ApaxSlotCommand.cs), each kept where its read takes it from: the DO safety values
// (200, read by 202); the digital filter (204: width, on) as the function of type 1 in the slot's
// configuration block, the counter frequency acquisition time (206, in ms) as the function of type
// 3 (in us), the counter modes (208, sent as the ranges, 148) as wChRange and the started counters (226: mask) as dwChMask; the startup values
// (210, read by 212 from a first channel), count type (214/216), gate (218/220), PWM (228/230) and
// alarm (232/234) of a channel or alarm as sent. Reset (224: mask) puts the startup values into
// the counts (two registers a channel from slot x 32 + 1, high word first, as the slot page names them); 236 clears the alarm
// flags, Clear Flag (222) the overflow flags and 120 the gate trigger flags, which 118 answers
// (registers 1045-1046, 1047-1048 and 1049-1050 of the slot's block, bit i for alarm or channel
// i). An alarm that is on latches its flag when its counter is past its limit (type 1 at or above
// it, 0 at or below) as the alarm is applied or the counts reset.
namespace AdamEthernetModule
{
    public partial class EthernetModule
    {
        // the function types of the digital filter and of the counter frequency in a configuration block
        private const byte APAX_FUN_FILTER = 1, APAX_FUN_FREQ = 3;
        // the flags' registers, from register 1025 of the slot's block
        private const int APAX_ALARM_FLAGS = 20, APAX_OVERFLOW_FLAGS = 22, APAX_GATE_FLAGS = 24;

        /// <summary>Adds the digital, counter and alarm slots' commands to SlotCommands.</summary>
        private void PutSlotDioCommands()
        {
            SlotCommands[118] = (s, p, v) => { v[0] = RegPair(ApaxFlagsReg(s, APAX_GATE_FLAGS)); return true; };
            SlotCommands[120] = (s, p, v) => ClearApaxFlags(s, APAX_GATE_FLAGS, p[0]);
            SlotCommands[200] = Keep(202);            // DO safety values
            SlotCommands[202] = Kept(202);
            SlotCommands[204] = (s, p, v) => PutApaxFilter(s, p[0], p[1] != 0);
            SlotCommands[206] = (s, p, v) => PutApaxFunction(s, APAX_FUN_FREQ, p[0] * 1000);
            SlotCommands[208] = (s, p, v) => PutChannelValues(s, p, (i, us) => PutApaxConfig(s, 21 + 2 * i, us, 2));     // counter modes, as the ranges (148)
            SlotCommands[210] = (s, p, v) =>         // startup values
            {
                for (uint i = 0; i < 4; i++)
                    SlotCommandValues[s + "/212/" + (p[0] + i)] = new[] { p[1 + i], 0u, 0u, 0u, 0u };
                return true;
            };
            SlotCommands[212] = (s, p, v) =>
            {
                for (uint i = 0; i < 10; i++)
                    v[i] = KeptByChannelValues(s, 212, p[0] + i)[0];
                return true;
            };
            SlotCommands[214] = KeepByChannel(216);   // count type
            SlotCommands[216] = KeptByChannel(216);
            SlotCommands[218] = KeepByChannel(220);   // gate
            SlotCommands[220] = KeptByChannel(220);
            SlotCommands[222] = (s, p, v) => ClearApaxFlags(s, APAX_OVERFLOW_FLAGS, p[0]);
            SlotCommands[224] = (s, p, v) =>         // Reset: the startup values into the counts
            {
                for (int i = 0; i < 16; i++)
                    if ((p[0] & (1u << i)) != 0)
                        PutRegPair(s * 32 + 2 * i, KeptByChannelValues(s, 212, (uint)i)[0], true);
                return LatchApaxAlarms(s);
            };
            SlotCommands[226] = (s, p, v) => PutApaxConfig(s, 17, p[0], 4);     // started counters
            SlotCommands[228] = KeepByChannel(230);   // PWM
            SlotCommands[230] = KeptByChannel(230);
            SlotCommands[232] = (s, p, v) => KeepByChannel(234)(s, p, v) && LatchApaxAlarms(s);
            SlotCommands[234] = KeptByChannel(234);
            SlotCommands[236] = (s, p, v) => ClearApaxFlags(s, APAX_ALARM_FLAGS, p[0]);
        }

        // the digital filter on (its width kept as the function of type 1) or off (the function taken away)
        private bool PutApaxFilter(int i_iSlot, uint i_uiWidth, bool i_bOn)
        {
            if (i_bOn)
                return PutApaxFunction(i_iSlot, APAX_FUN_FILTER, i_uiWidth);
            for (int i = 0; i < 5; i++)
                if (ApaxConfigByte(i_iSlot, 422 + i) == APAX_FUN_FILTER)
                    PutApaxConfig(i_iSlot, 422 + i, 0, 1);
            return true;
        }

        // a value in two registers from i_iReg, low word first (a slot's flag words) or high word
        // first (a counter's count, as the slot page names its registers, "[H]" then "[L]")
        private uint RegPair(int i_iReg, bool i_bHighFirst = false)
        {
            int iLow = i_bHighFirst ? 1 : 0;
            return Registers[i_iReg + iLow] | (uint)Registers[i_iReg + 1 - iLow] << 16;
        }

        private bool PutRegPair(int i_iReg, uint i_uiValue, bool i_bHighFirst = false)
        {
            int iLow = i_bHighFirst ? 1 : 0;
            Registers[i_iReg + iLow] = (ushort)i_uiValue;
            Registers[i_iReg + 1 - iLow] = (ushort)(i_uiValue >> 16);
            return true;
        }

        // the flag words i_iWord: from register 1025 of the slot's block + i_iWord
        private static int ApaxFlagsReg(int i_iSlot, int i_iWord)
        {
            return i_iSlot * 1800 + 1024 + i_iWord;
        }

        private bool ClearApaxFlags(int i_iSlot, int i_iWord, uint i_uiMask)
        {
            return PutRegPair(ApaxFlagsReg(i_iSlot, i_iWord), RegPair(ApaxFlagsReg(i_iSlot, i_iWord)) & ~i_uiMask);
        }

        // latches the flag of each alarm that is on (its first value: on, auto reload, type, counter a
        // byte each; its third the limit) whose counter is past its limit
        private bool LatchApaxAlarms(int i_iSlot)
        {
            uint uiFlags = RegPair(ApaxFlagsReg(i_iSlot, APAX_ALARM_FLAGS));
            for (int i = 0; i < 32; i++)
            {
                uint[] uiAlarm = KeptByChannelValues(i_iSlot, 234, (uint)i);
                int iCh = (int)(uiAlarm[0] >> 24);
                uint uiCount = RegPair(i_iSlot * 32 + 2 * iCh, true);
                if ((uiAlarm[0] & 0xFF) != 0 && (((uiAlarm[0] >> 16) & 0xFF) == 1 ? uiCount >= uiAlarm[2] : uiCount <= uiAlarm[2]))
                    uiFlags |= 1u << i;
            }
            return PutRegPair(ApaxFlagsReg(i_iSlot, APAX_ALARM_FLAGS), uiFlags);
        }
    }
}
