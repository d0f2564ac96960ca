/*
 * Reads and sets the alarms of ADAM-5000 slot channels (modes, limits, status, latch clears, DO
 * mapping) and the output alarms of a counter slot, all as "@" ASCII commands. Each body is a slot
 * or slot-and-channel prefix followed by a two-letter command, with data appended when setting.
 * Replies come back through AlarmCommand or AsciiHex and are then parsed; a reply of the wrong
 * shape sets ERR_INVALID_REPLY and returns false. The two private slot-alarm readers at the end
 * are what GetLocalAlarmConfiguration and GetLocalAlarmStatus call when no AdamControl is set.
 */
using System.Globalization;

namespace Advantech.Adam
{
    /// <summary>
    /// The high and low alarms of a channel of an ADAM-5000 analog input or counter module (over
    /// AdamCom, or the ADAM-5000/TCP's ASCII port through AdamSocket). "@AASiCj" names channel j
    /// of slot i, as the counter's "@AASiCjG"; the limits follow the module's "@AARH"/"@AAHI(data)"
    /// and the others the same pattern, the command alone reading ("!AA" and the data), the
    /// command with data setting it. Not from the tree.
    /// </summary>
    public partial class Alarm
    {
        /// <summary>
        /// Every body in this class goes through here, so each one gets the same "@" prefix and
        /// reply handling; the parsers below treat o_szData as the data part only.
        /// </summary>
        private bool AlarmCommand(string i_szBody, out string o_szData)
        {
            return AsciiCommand(Cmd("@", i_szBody), true, out o_szData);
        }

        #region modes: "@AASiCjAH"/"@AASiCjAL", "!AAm" (hex)
        public bool GetHighMode(int i_iSlot, int i_iChannel, out Adam_AIAlarmMode o_mode)
        {
            int iValue;
            bool bRet = AsciiHex("@", SlotCh(i_iSlot, i_iChannel) + "AH", out iValue);
            // o_mode is assigned even when the read fails, so check the return value before using
            // it. The number is cast to the enum without a range check.
            o_mode = (Adam_AIAlarmMode)iValue;
            return bRet;
        }

        public bool GetLowMode(int i_iSlot, int i_iChannel, out Adam_AIAlarmMode o_mode)
        {
            int iValue;
            bool bRet = AsciiHex("@", SlotCh(i_iSlot, i_iChannel) + "AL", out iValue);
            o_mode = (Adam_AIAlarmMode)iValue;
            return bRet;
        }

        /// <summary>
        /// The counter overloads send exactly the same "AH"/"AL" bodies as the analog ones; only
        /// the enum the code is cast to differs, so the caller picks the overload that matches the
        /// module kind.
        /// </summary>
        public bool GetHighMode(int i_iSlot, int i_iChannel, out Adam5000_CounterAlarmMode o_mode)
        {
            int iValue;
            bool bRet = AsciiHex("@", SlotCh(i_iSlot, i_iChannel) + "AH", out iValue);
            o_mode = (Adam5000_CounterAlarmMode)iValue;
            return bRet;
        }

        public bool GetLowMode(int i_iSlot, int i_iChannel, out Adam5000_CounterAlarmMode o_mode)
        {
            int iValue;
            bool bRet = AsciiHex("@", SlotCh(i_iSlot, i_iChannel) + "AL", out iValue);
            o_mode = (Adam5000_CounterAlarmMode)iValue;
            return bRet;
        }

        public bool SetHighMode(int i_iSlot, int i_iChannel, Adam_AIAlarmMode i_mode)
        {
            string szData;
            // The mode goes out as hex with no padding; for example, mode 2 on slot 1 channel 0
            // becomes the SlotCh prefix plus "AH2".
            return AlarmCommand(SlotCh(i_iSlot, i_iChannel) + "AH" + ((int)i_mode).ToString("X"), out szData);
        }

        public bool SetLowMode(int i_iSlot, int i_iChannel, Adam_AIAlarmMode i_mode)
        {
            string szData;
            return AlarmCommand(SlotCh(i_iSlot, i_iChannel) + "AL" + ((int)i_mode).ToString("X"), out szData);
        }

        public bool SetHighMode(int i_iSlot, int i_iChannel, Adam5000_CounterAlarmMode i_mode)
        {
            string szData;
            return AlarmCommand(SlotCh(i_iSlot, i_iChannel) + "AH" + ((int)i_mode).ToString("X"), out szData);
        }

        public bool SetLowMode(int i_iSlot, int i_iChannel, Adam5000_CounterAlarmMode i_mode)
        {
            string szData;
            return AlarmCommand(SlotCh(i_iSlot, i_iChannel) + "AL" + ((int)i_mode).ToString("X"), out szData);
        }
        #endregion

        #region limits: "@AASiCjRH"/"RL" read, "@AASiCjHI(data)"/"LO(data)" set; a counter's in counts (decimal)
        public bool GetHighLimit(int i_iSlot, int i_iChannel, out float o_fValue)
        {
            // Float limits reuse the single-module GetLimit, so the reply is parsed as an
            // invariant-culture float.
            return GetLimit(SlotCh(i_iSlot, i_iChannel) + "RH", out o_fValue);
        }

        public bool GetLowLimit(int i_iSlot, int i_iChannel, out float o_fValue)
        {
            return GetLimit(SlotCh(i_iSlot, i_iChannel) + "RL", out o_fValue);
        }

        /// <summary>
        /// Counter limits are whole counts, read through GetCount rather than the float parser.
        /// </summary>
        public bool GetHighLimit(int i_iSlot, int i_iChannel, out long o_lValue)
        {
            return GetCount(SlotCh(i_iSlot, i_iChannel) + "RH", out o_lValue);
        }

        public bool GetLowLimit(int i_iSlot, int i_iChannel, out long o_lValue)
        {
            return GetCount(SlotCh(i_iSlot, i_iChannel) + "RL", out o_lValue);
        }

        public bool SetHighLimit(int i_iSlot, int i_iChannel, float i_fValue)
        {
            // SetLimit writes a sign plus "00.000" in invariant culture: -3.5 becomes "HI-03.500",
            // and 123.4 becomes "+123.400", growing past two integer digits.
            return SetLimit(SlotCh(i_iSlot, i_iChannel) + "HI", i_fValue);
        }

        public bool SetLowLimit(int i_iSlot, int i_iChannel, float i_fValue)
        {
            return SetLimit(SlotCh(i_iSlot, i_iChannel) + "LO", i_fValue);
        }

        public bool SetHighLimit(int i_iSlot, int i_iChannel, long i_lValue)
        {
            string szData;
            // Counts are written in plain decimal with no padding and a sign only when negative;
            // for example, 1500 becomes "HI1500".
            return AlarmCommand(SlotCh(i_iSlot, i_iChannel) + "HI" + i_lValue.ToString(CultureInfo.InvariantCulture), out szData);
        }

        public bool SetLowLimit(int i_iSlot, int i_iChannel, long i_lValue)
        {
            string szData;
            return AlarmCommand(SlotCh(i_iSlot, i_iChannel) + "LO" + i_lValue.ToString(CultureInfo.InvariantCulture), out szData);
        }

        private bool GetCount(string i_szBody, out long o_lValue)
        {
            string szData;
            o_lValue = 0;
            if (!AlarmCommand(i_szBody, out szData))
                return false;
            // Only a leading sign is allowed. "+1500" parses, but "1500.0", a hex reply or
            // surrounding spaces fail here and set ERR_INVALID_REPLY.
            if (!long.TryParse(szData, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out o_lValue))
            {
                SetError(ERR_INVALID_REPLY);
                return false;
            }
            return true;
        }
        #endregion

        #region status, latch clear, mapping
        /// <summary>"@AASiCjRS": "!AAhl", h 1 while the high alarm is on, l the low.</summary>
        public bool GetStatus(int i_iSlot, int i_iChannel, out bool o_bHigh, out bool o_bLow)
        {
            string szData;
            o_bHigh = o_bLow = false;
            if (!AlarmCommand(SlotCh(i_iSlot, i_iChannel) + "RS", out szData))
                return false;
            // The reply must be exactly two characters; after that, any character other than '1'
            // counts as off, so "10" means high on and low off.
            if (szData.Length != 2)
            {
                SetError(ERR_INVALID_REPLY);
                return false;
            }
            o_bHigh = szData[0] == '1';
            o_bLow = szData[1] == '1';
            return true;
        }

        /// <summary>"@AASiCjCH"/"CL": clears a latched high/low alarm.</summary>
        public bool SetHighLatchClear(int i_iSlot, int i_iChannel)
        {
            string szData;
            return AlarmCommand(SlotCh(i_iSlot, i_iChannel) + "CH", out szData);
        }

        public bool SetLowLatchClear(int i_iSlot, int i_iChannel)
        {
            string szData;
            return AlarmCommand(SlotCh(i_iSlot, i_iChannel) + "CL", out szData);
        }

        /// <summary>"@AASiCjMH"/"ML": the DO slot and channel the alarm drives, "!AAsscc" (hex); FF (-1) for none.</summary>
        public bool GetHighMapping(int i_iSlot, int i_iChannel, out int o_iDoSlot, out int o_iDoChannel)
        {
            return GetMapping(SlotCh(i_iSlot, i_iChannel) + "MH", out o_iDoSlot, out o_iDoChannel);
        }

        public bool GetLowMapping(int i_iSlot, int i_iChannel, out int o_iDoSlot, out int o_iDoChannel)
        {
            return GetMapping(SlotCh(i_iSlot, i_iChannel) + "ML", out o_iDoSlot, out o_iDoChannel);
        }

        public bool SetHighMapping(int i_iSlot, int i_iChannel, int i_iDoSlot, int i_iDoChannel)
        {
            string szData;
            // Each part is masked to a byte and sent as two hex digits. Slot 2 channel 3 gives
            // "MH0203", and -1 (no mapping) gives "MHFFFF".
            return AlarmCommand(SlotCh(i_iSlot, i_iChannel) + "MH" + (i_iDoSlot & 0xFF).ToString("X02") + (i_iDoChannel & 0xFF).ToString("X02"), out szData);
        }

        public bool SetLowMapping(int i_iSlot, int i_iChannel, int i_iDoSlot, int i_iDoChannel)
        {
            string szData;
            return AlarmCommand(SlotCh(i_iSlot, i_iChannel) + "ML" + (i_iDoSlot & 0xFF).ToString("X02") + (i_iDoChannel & 0xFF).ToString("X02"), out szData);
        }

        private bool GetMapping(string i_szBody, out int o_iDoSlot, out int o_iDoChannel)
        {
            int iValue;
            // Both are preset to -1 so that a failed read reports no mapping.
            o_iDoSlot = o_iDoChannel = -1;
            if (!AsciiHex("@", i_szBody, out iValue))
                return false;
            // The high byte is the DO slot and the low byte the channel. The sbyte cast turns FF
            // back into -1, so 0x0203 gives slot 2 channel 3 and 0xFFFF gives -1, -1; bytes 0x80
            // to 0xFE also come out negative.
            o_iDoSlot = (sbyte)(iValue >> 8);
            o_iDoChannel = (sbyte)iValue;
            return true;
        }
        #endregion

        /// <summary>
        /// "@AASiAj": the alarm of output j of a counter slot (ADAM-5081) of an ADAM-5000 over
        /// ASCII, "!AAmtcllllllll": its mode m (Adam5000_CounterAlarmMode), the limit it watches t
        /// (Adam_LocalAlarmType), its counter c and the limit (hex); the same with them after it
        /// sets them. Not from the tree.
        /// </summary>
        private bool GetSlotAlarmConfiguration(int i_iSlot, int i_iAlarm, out Adam5000_CounterAlarmMode o_mode, out Adam_LocalAlarmType o_type, out int o_iChannel, out long o_lLimit)
        {
            string szData;
            uint uiLimit;
            o_mode = Adam5000_CounterAlarmMode.DO;
            o_type = Adam_LocalAlarmType.Low;
            o_iChannel = 0;
            o_lLimit = 0;
            // The body is the slot prefix, "A" and the alarm number as hex, with no channel part.
            if (!AlarmCommand(Slot(i_iSlot) + "A" + i_iAlarm.ToString("X"), out szData))
                return false;
            // Eleven characters: mode, type and counter at positions 0 to 2, then eight hex digits
            // of limit from index 3.
            if (szData.Length != 11 || !uint.TryParse(szData.Substring(3), NumberStyles.HexNumber, null, out uiLimit))
            {
                SetError(ERR_INVALID_REPLY);
                return false;
            }
            // Mode and type are taken as single decimal digits by subtracting '0'.
            o_mode = (Adam5000_CounterAlarmMode)(szData[0] - '0');
            o_type = (Adam_LocalAlarmType)(szData[1] - '0');
            // The counter is one hex digit; for example, 'A' gives channel 10.
            o_iChannel = System.Convert.ToInt32(szData.Substring(2, 1), 16);
            o_lLimit = uiLimit;
            return true;
        }

        /// <summary>
        /// "@AASiAjRS": whether the alarm of output j of a counter slot (ADAM-5081) of an ADAM-5000
        /// is on, "!AA1" (on) or "!AA0", as "@AASiCjRS" a channel's. Not from the tree.
        /// </summary>
        private bool GetSlotAlarmStatus(int i_iSlot, int i_iAlarm, out bool o_bStatus)
        {
            string szData;
            o_bStatus = false;
            if (!AlarmCommand(Slot(i_iSlot) + "A" + i_iAlarm.ToString("X") + "RS", out szData))
                return false;
            // Only "0" or "1" is accepted; anything else, including an empty reply, is treated as
            // invalid.
            if (szData != "0" && szData != "1")
            {
                SetError(ERR_INVALID_REPLY);
                return false;
            }
            o_bStatus = szData == "1";
            return true;
        }
    }
}
