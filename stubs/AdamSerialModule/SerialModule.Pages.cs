// Stand-in for the ADAM-4000/5000 serial modules (devices) that the serial module pages of AdamForm
// talk to: what SerialModule.cs's answers and its Settings do not cover, from plain in-memory
// state. The counts of an ADAM-4080 or 4150 ("#AAi", cleared by "$AA6i"; a 4150's also over
// Modbus RTU, PutCounterRegs and ClearCount), the ten-digit configuration
// of an ADAM-4521 ("%AANN" + eight digits), an analog input module's enabled channels ("$AA5mm",
// read back by "$AA6", once the setting "$5" is given), and each set command of SetReads kept
// in Settings where the command that reads it back reads it; an ADAM-5000's slot settings as a
// fresh module holds them (PutSlotSettings), and its ADAM-5081 outputs' alarm status from their
// alarms and counters (AnswerOutputAlarm); what a fresh ADAM-4150/4168, 4050-4069, 4115/4117/4118 (a 4018P's, 4019P's, 518's burnout) holds for its
// page (PutPageSettings) and a 4150's or 4168's output groups (AnswerGrouping).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;

namespace AdamSerialModule
{
    public partial class SerialModule
    {
        public readonly long[] Counters = new long[8];

        // A set command and the read that reads it back: the set's pattern (lead and body), then
        // the read's setting key and the value it answers, {1}, {2}... the pattern's groups.
        private static readonly string[,] SetReads =
        {
            { @"^\$7(O?)(C.)(R.+)$", "$8{1}{2}", "{2}{3}" },	// a range "$AA7CiRrr" ("$AA7OCiRrr" an output's): "$AA8Ci" ("!AACiRrr")
            { @"^\$(S.)7(C.)(R.+)$", "${1}8{2}", "{3}" },	// an ADAM-5000 slot channel's "$AASi7CjRrr": "$AASi8Cj" ("!AARrr")
            { @"^@(C.)?HI(.+)$", "@{1}RH", "{2}" },	// an alarm's high limit "@AAHI(data)" (a channel's "@AACjHI"): "@AARH"
            { @"^@(C.)?LO(.+)$", "@{1}RL", "{2}" },	// its low limit: "@AARL"
            { @"^@SM(.+)$", "@GM", "{1}" },	// the data logger's configuration "@AASM...": "@AAGM"
            { @"^@SO(.)$", "@GO", "{1}" },	// its start and stop "@AASOo": "@AAGO"
            { @"^@CE$", "@RE", "00000" },	// the event counter's clear "@AACE": "@AARE"
            { @"^#(C.)([+-].*)$", "$6{1}", "{2}" },	// an output's value "#AACn(data)": "$AA6Cn"
            { @"^#(\d\d\.\d{3}|[+-]\d{3}\.\d\d|[0-9A-F]{3})$", "$6", "{1}" },	// the ADAM-4021's output "#AA(data)" (units, percent of span or hex): "$AA6" ("!AA(data)")
            { @"^~3(.{4})$", "~2", "{1}" },	// the host watchdog "~AA3EVVV": "~AA2" ("!AAEVVV")
        };

        // the same for an ADAM-5000's slot settings (the Ethernet stand-in's 5000/TCP keeps them too)
        public static readonly string[,] SlotSetReads =
        {
            { @"^@(S.C.)HI(.+)$", "@{1}RH", "{2}" },	// a slot channel's alarm limits "@AASiCjHI(data)": "@AASiCjRH"
            { @"^@(S.C.)LO(.+)$", "@{1}RL", "{2}" },	// and "@AASiCjLO(data)": "@AASiCjRL"
            { @"^@(S.C.)P(.+)$", "@{1}G", "{2}" },	// a slot counter's startup value "@AASiCjP(data)": "@AASiCjG"
            { @"^%(S.C.)(..)$", "${1}2", "{2}" },	// its mode "%AASiCjmm": "$AASiCj2"
            { @"^%(S.)(.{4})$", "${1}2", "{2}" },	// a counter slot's mode and data format "%AASimmff": "$AASi2"
            { @"^#(S.C.)([+-].*)$", "${1}6", "{2}" },	// an ADAM-5024 output "#AASiCj(data)": "$AASiCj6"
        };

        // what a fresh ADAM-5000 holds for each channel of an analog input or counter slot: its
        // alarms' modes, limits ({0}), status and the outputs they drive (none); a counter's also
        // its mode, run state, overflow flag and startup value; an analog input's also its value
        private const string SLOT_ALARMS = "@AH=0,@AL=0,@RH={0},@RL={0},@RS=00,@MH=FFFF,@ML=FFFF", SLOT_COUNTER = ",$2=00,$5=0,$7=0,@G=00000000", SLOT_INPUT = ",#=+00.000";
        // and for each channel of an ADAM-5024: its range (0~20 mA) and slew rate (immediate), output and startup value
        private const string SLOT_OUTPUT = "$8=R30S00,$6=+00.000,$PV=+00.000";
        // the range a fresh analog input slot's channels start on, the first of its module's list: an
        // ADAM-5013's Pt100 -100~100 'C, a 5017's +/- 10 V, a 5018's +/- 15 mV, a 5018P's +/- 20 mA
        // (the Ethernet stand-in's too); SlotFreshRange finds a module not named here by the first
        // four characters of its name (a 5017H's is the 5017's)
        public static readonly Dictionary<string, string> SlotFreshRanges = new Dictionary<string, string> { { "5013", "20" }, { "5017", "08" }, { "5018", "00" }, { "5018P", "06" } };

        public static string SlotFreshRange(string i_szModule)
        {
            return SlotFreshRanges.ContainsKey(i_szModule) ? SlotFreshRanges[i_szModule] : SlotFreshRanges[i_szModule.Substring(0, 4)];
        }

        /// <summary>
        /// Puts what a fresh ADAM-5000 holds where no setting is given: for the slots of its
        /// setting "$I", PutFreshSlot's settings, a counter slot's counts, and the channels of a digital slot (an
        /// ADAM-505x/506x's, an ADAM-5081's outputs) off, "$AASi6" (eight hex digits for a 5053's 32); its Modbus address mode
        /// ("$AAPD", 0: the fixed layout).
        /// </summary>
        public void PutSlotSettings()
        {
            string szSlots;
            if (!Settings.TryGetValue("$I", out szSlots))
                return;
            Action<string, string> put = (k, v) => { if (!Settings.ContainsKey(k)) Settings[k] = v; };
            put("$PD", "0");
            string[] slots = szSlots.Split(',');
            for (int i = 0; i < slots.Length; i++)
            {
                PutFreshSlot(i, slots[i], put);
                // a counter slot's counts ("#AASiCj") at their startup values, as the clear "$AASiCj6" leaves them
                for (int j = 0; slots[i].StartsWith("508") && j < 8; j++)
                    put("#S" + i + "C" + j, Address.ToString("X02") + Settings["@S" + i + "C" + j + "G"]);
                if (Regex.IsMatch(slots[i], "^50(5.|6.|81)$"))
                    put("$S" + i + "6", slots[i] == "5053" ? "00000000" : "0000");
            }
        }

        /// <summary>
        /// What a fresh ADAM-5000 holds for slot i_iSlot, an analog input, 5024 output, counter or digital module, given
        /// to i_put by the command that reads it: the slot's mode and format, an analog input slot's
        /// enabled channels and its channels' range ("$AASi8Cj", the slot's range of "$AASi2", SlotFreshRanges),
        /// an ADAM-5018's or 5018P's seven channels' CJC offsets ("$AASi9", all 0),
        /// a counter slot's digital filter, the channels' settings above, an
        /// ADAM-5081's output alarms (none: plain outputs, mode 2) and frequency acquisition time
        /// ("$AASiFT", 1000 ms), and a digital slot's input invert mask ("$AASiIV", a 5053's inputs 16-31 "$AASiIH"), digital filter
        /// widths ("$AASiFW") and watchdog mask ("~AASiWM"), all none.
        /// </summary>
        public static void PutFreshSlot(int i_iSlot, string i_szModule, Action<string, string> i_put)
        {
            bool bCounter = i_szModule.StartsWith("508");
            if (Regex.IsMatch(i_szModule, "^50[56]"))
            {
                i_put("$S" + i_iSlot + "IV", "0000");
                i_put("$S" + i_iSlot + "FW", "00000000");
                i_put("~S" + i_iSlot + "WM", "0000");
                if (i_szModule == "5053")
                    i_put("$S" + i_iSlot + "IH", "0000");
            }
            Action<int, string> putChannel = (j, szSettings) =>
            {
                foreach (string szSetting in szSettings.Split(','))
                    i_put(szSetting[0] + "S" + i_iSlot + "C" + j + szSetting.Substring(1, szSetting.IndexOf('=') - 1), szSetting.Substring(szSetting.IndexOf('=') + 1));
            };
            for (int j = 0; i_szModule == "5024" && j < 4; j++)
                putChannel(j, SLOT_OUTPUT);
            if (!bCounter && !Regex.IsMatch(i_szModule, "^50(13|17|18)"))
                return;
            i_put("$S" + i_iSlot + "2", (bCounter ? "00" : SlotFreshRange(i_szModule)) + "00");
            i_put("$S" + i_iSlot + (bCounter ? "4" : "6"), bCounter ? "0000" : "FF");
            if (i_szModule.StartsWith("5018"))
                i_put("$S" + i_iSlot + "9", new System.Text.StringBuilder().Insert(0, "+00.000", 7).ToString());
            for (int j = 0; j < 8; j++)
            {
                putChannel(j, string.Format(SLOT_ALARMS + (bCounter ? SLOT_COUNTER : SLOT_INPUT), bCounter ? "0" : "+00.000"));
                if (!bCounter)
                    i_put("$S" + i_iSlot + "8C" + j, "R" + SlotFreshRange(i_szModule));
            }
            for (int j = 0; i_szModule == "5081" && j < 4; j++)
                i_put("@S" + i_iSlot + "A" + j, "20000000000");
            if (i_szModule == "5081")
                i_put("$S" + i_iSlot + "FT", "03E8");
        }

        /// <summary>
        /// The reply to "@AASiAjRS", the status of output j's alarm of an ADAM-5081 in slot i, from
        /// that alarm ("@SiAj" in i_settings: mode, type, counter, limit): "!AA1" while it is on, its
        /// counter (i_counter, by slot and channel) at or above a High limit or at or below a Low
        /// one, else "!AA0" (and for a plain output); null for another command.
        /// </summary>
        public static string AnswerOutputAlarm(IDictionary<string, string> i_settings, string i_szCmd, string i_szAddr, Func<int, int, long> i_counter)
        {
            string szAlarm;
            Match m = Regex.Match(i_szCmd, @"^(@S(.)A.)RS$");
            if (!m.Success || !i_settings.TryGetValue(m.Groups[1].Value, out szAlarm))
                return null;
            long lLimit = long.Parse(szAlarm.Substring(3), NumberStyles.HexNumber), lCount = i_counter(m.Groups[2].Value[0] - '0', int.Parse(szAlarm.Substring(2, 1), NumberStyles.HexNumber));
            return "!" + i_szAddr + (szAlarm[0] != '2' && (szAlarm[1] == '1' ? lCount >= lLimit : lCount <= lLimit) ? "1" : "0");
        }

        // "$AA6": the digital states in the layout of the module's type, channel 0 in the lowest
        // bit: a module with only inputs (4051-4053) or only outputs (4056S/SO, 406x, 4168) gives them
        // all four digits, another the outputs' byte before the inputs'
        private string DigitalStates()
        {
            if (Regex.IsMatch(ModuleName, "^405[1-3]"))
                return DigitalInputs.ToString("X04");
            if (Regex.IsMatch(ModuleName, "^4(0(56|6)|168)"))
                return DigitalOutputs.ToString("X04");
            return DigitalOutputs.ToString("X02") + DigitalInputs.ToString("X02");
        }

        // sixteen coils from i_iFirst (0: 00001) as the bits of the states, channel 0 in the lowest bit
        private ushort CoilBits(int i_iFirst)
        {
            int iBits = 0;
            for (int i = 0; i < 16; i++)
                iBits |= (Coils[i_iFirst + i] ? 1 : 0) << i;
            return (ushort)iBits;
        }

        private void PutCoilBits(int i_iFirst, ushort i_usBits)
        {
            for (int i = 0; i < 16; i++)
                Coils[i_iFirst + i] = (i_usBits >> i & 1) != 0;
        }

        /// <summary>
        /// Puts what a fresh module holds for these pages where no setting is given: an ADAM-4150's
        /// or 4168's inputs' and outputs' configuration bytes ("$AADC", "$AAOC", a byte a channel),
        /// its inputs' filter widths ("$AAFWc") and outputs' pulse widths and delays ("$AAPTc"), all
        /// 0, its keep-last-value and watchdog masks ("$AAKL", "~AAWM", none), output groups ("$AAPD",
        /// none grouped; AnswerGrouping) and outputs' diagnosis ("$AA7", a flag an output pair, a 4150's
        /// from firmware 4 a flag an output; none abnormal); the other digital output modules' watchdog
        /// masks and a 4050's or 4060's keep-last-value mask (none), a 4051's invert mask ("$AAIV", none); an ADAM-4115/4117/4118's auto filter's sample rate ("$AAAR", 10 Hz) and progress
        /// ("$AAAP", 100%, done; "$AAAS" starts it), software filter ("$AAAE", no channel, rate 1),
        /// burnout detection ("$AAB", on), value ("$AAU", 0 down scale) and thermocouple mode ("$AAT", 0);
        /// a 4018P's, 4019P's and 518's burnout detection, a 518's value.
        /// </summary>
        public void PutPageSettings()
        {
            Action<string, string> put = (k, v) => { if (!Settings.ContainsKey(k)) Settings[k] = v; };
            int iDI = ModuleName.StartsWith("4150") ? 7 : 0;
            if (Regex.IsMatch(ModuleName, "^4(150|168)"))
            {
                put("$DC", new string('0', 2 * iDI));
                put("$OC", new string('0', 16));
                for (int i = 0; i < 8; i++)
                {
                    if (i < iDI)
                        put("$FW" + i, "00000000");
                    put("$PT" + i, new string('0', 32));
                }
                put("$KL", "0000");
                put("~WM", "0000");
                put("$PD", "0000");
                put("$7", iDI > 0 && int.Parse(Regex.Match(Firmware, @"\d+").Value) >= 4 ? "00000000" : "0000");
            }
            // the watchdog mask of a 4050, 4055, 4056S/SO, 4060, 4068 or 4069, a 4050's and 4060's keep-last-value mask, a 4051's invert mask "$AAIV" (none)
            if (Regex.IsMatch(ModuleName, "^40(5[056]|6[089])"))
                put("~WM", "0000");
            if (Regex.IsMatch(ModuleName, "^40[56]0"))
                put("$KL", "0000");
            if (ModuleName.StartsWith("4051"))
                put("$IV", "0000");
            if (Regex.IsMatch(ModuleName, "^411[578]"))
                foreach (string szSetting in "$AR=000A,$AP=64,$AS=,$AE=001,$B=1,$U=0,$T=0".Split(','))
                    put(szSetting.Substring(0, szSetting.IndexOf('=')), szSetting.Substring(szSetting.IndexOf('=') + 1));
            // the burnout detection of a 4018P, 4019P or 518 (on) and a 518's burnout value (down scale)
            if (Regex.IsMatch(ModuleName, "^(401[89]P|518)"))
                put("$B", "1");
            if (ModuleName.StartsWith("518"))
                put("$U", "0");
        }

        /// <summary>
        /// An ADAM-4150's or 4168's output groups as FormAdam40XXDIO reads them, two outputs a
        /// group: "#AAPDgggg" groups them ('1' a group, read by "$AAPD"), "#AAPCvvvv" switches both
        /// outputs of each grouped pair, "!AA"; "$AAPC" gives "!" and a digit a pair (1 both on, 0
        /// both off, 2 apart), the outputs', then a 4150's inputs'; null for another command.
        /// </summary>
        private string AnswerGrouping(char i_cLead, string i_szBody, string i_szAddr)
        {
            if (!Regex.IsMatch(ModuleName, "^4(150|168)"))
                return null;
            Func<int, string> pairs = iStates =>
            {
                string szPairs = "";
                for (int g = 0; g < 4; g++)
                    szPairs += (iStates >> 2 * g & 3) == 3 ? "1" : (iStates >> 2 * g & 3) == 0 ? "0" : "2";
                return szPairs;
            };
            if (i_cLead == '$' && i_szBody == "PC")
                return "!" + pairs(DigitalOutputs) + (ModuleName.StartsWith("4150") ? pairs(DigitalInputs) : "");
            if (i_cLead == '#' && Regex.IsMatch(i_szBody, "^PD[01]{4}$"))
                Settings["$PD"] = i_szBody.Substring(2);
            else if (i_cLead == '#' && Regex.IsMatch(i_szBody, "^PC[01]{4}$"))
            {
                for (int g = 0; g < 4; g++)
                    if (Settings["$PD"][g] == '1')
                        DigitalOutputs = (ushort)(i_szBody[2 + g] == '1' ? DigitalOutputs | 3 << 2 * g : DigitalOutputs & ~(3 << 2 * g));
            }
            else
                return null;
            return "!" + i_szAddr;
        }

        // a clear counter coil over Modbus RTU (00034 + 4 x channel, i_iCoil from 0) clears the
        // channel's count: an ADAM-4080's, the two registers from 40001 + 2 x channel; an
        // ADAM-4150's (the coil switched on), its count that PutCounterRegs puts in them
        private void ClearCount(int i_iCoil, bool i_bOn)
        {
            int iCh = (i_iCoil - 33) / 4;
            if (i_iCoil < 33 || (i_iCoil - 33) % 4 != 0)
                return;
            if (ModuleName.StartsWith("4080") && iCh < 2)
                Registers[2 * iCh] = Registers[2 * iCh + 1] = 0;
            else if (ModuleName.StartsWith("4150") && i_bOn && iCh < Counters.Length)
                Counters[iCh] = 0;
        }

        /// <summary>Keeps a set command of i_table (lead and body) in io_settings where its read reads it; false for another command.</summary>
        public static bool KeepSet(string[,] i_table, string i_szCmd, IDictionary<string, string> io_settings)
        {
            for (int i = 0; i < i_table.GetLength(0); i++)
            {
                Match m = Regex.Match(i_szCmd, i_table[i, 0]);
                if (!m.Success)
                    continue;
                object[] groups = new object[m.Groups.Count];
                for (int g = 0; g < groups.Length; g++)
                    groups[g] = m.Groups[g].Value;
                io_settings[string.Format(i_table[i, 1], groups)] = string.Format(i_table[i, 2], groups);
                return true;
            }
            return false;
        }

        /// <summary>
        /// An ADAM-4150's counts over Modbus RTU, before a frame is answered: they stand in the input
        /// registers from 30001, two a channel, low word first (ClearCount clears one).
        /// </summary>
        private void PutCounterRegs()
        {
            if (!ModuleName.StartsWith("4150"))
                return;
            for (int i = 0; i < Counters.Length; i++)
            {
                Registers[2 * i] = (ushort)Counters[i];
                Registers[2 * i + 1] = (ushort)(Counters[i] >> 16);
            }
        }

        /// <summary>
        /// Keeps an ADAM-5000 slot set that changes part of what the slot holds, in io_settings
        /// where its read reads it: an output "#AASi1c0d" (an ADAM-5056's, a 5081's) as bit c of
        /// "$AASi6", an ADAM-5024 channel's range "$AASiCj7Rrr" (with its slew rate "Sss" after
        /// it, or keeping the one it has) in "$AASiCj8", and its present output ("$AASiCj6") as
        /// its startup value "$AASiCj4" in "$AASiCjPV", and an analog input channel's range
        /// "$AASi7CjRrr" in "$AASi8Cj" and as the slot's range in "$AASi2" (its integration kept),
        /// and a channel's CJC offset "$AASi9Cj(data)" in its place in "$AASi9"; false for another command.
        /// </summary>
        public static bool KeepSlotSet(string i_szCmd, IDictionary<string, string> io_settings)
        {
            string szHeld;
            Match m = Regex.Match(i_szCmd, @"^\$(S.)7(C.)(R(..))$");
            if (m.Success && io_settings.TryGetValue("$" + m.Groups[1].Value + "2", out szHeld))
            {
                io_settings["$" + m.Groups[1].Value + "8" + m.Groups[2].Value] = m.Groups[3].Value;
                io_settings["$" + m.Groups[1].Value + "2"] = m.Groups[4].Value + szHeld.Substring(2);
                return true;
            }
            m = Regex.Match(i_szCmd, @"^#(S.)1(.)0([01])$");
            if (m.Success && io_settings.TryGetValue("$" + m.Groups[1].Value + "6", out szHeld))
            {
                int iHeld = int.Parse(szHeld, NumberStyles.HexNumber), iBit = 1 << int.Parse(m.Groups[2].Value, NumberStyles.HexNumber);
                io_settings["$" + m.Groups[1].Value + "6"] = (m.Groups[3].Value == "1" ? iHeld | iBit : iHeld & ~iBit).ToString("X04");
                return true;
            }
            m = Regex.Match(i_szCmd, @"^\$(S.C.)7(R..)(S..)?$");
            if (m.Success && io_settings.TryGetValue("$" + m.Groups[1].Value + "8", out szHeld))
            {
                io_settings["$" + m.Groups[1].Value + "8"] = m.Groups[2].Value + (m.Groups[3].Success ? m.Groups[3].Value : szHeld.Substring(3));
                return true;
            }
            m = Regex.Match(i_szCmd, @"^\$(S.)9C([0-7])([+-]\d\d\.\d{3})$");
            int iAt = m.Success ? 7 * (m.Groups[2].Value[0] - '0') : 0;
            if (m.Success && io_settings.TryGetValue("$" + m.Groups[1].Value + "9", out szHeld) && iAt < szHeld.Length)
            {
                io_settings["$" + m.Groups[1].Value + "9"] = szHeld.Remove(iAt, 7).Insert(iAt, m.Groups[3].Value);
                return true;
            }
            m = Regex.Match(i_szCmd, @"^\$(S.C.)4$");
            if (m.Success && io_settings.TryGetValue("$" + m.Groups[1].Value + "6", out szHeld))
            {
                io_settings["$" + m.Groups[1].Value + "PV"] = szHeld;
                return true;
            }
            return false;
        }

        // The reply to one of these commands; null for any other.
        private string AnswerPages(char i_cLead, string i_szBody, string i_szAddr)
        {
            string szPid = AnswerPid(i_cLead, i_szBody, i_szAddr) ?? AnswerGrouping(i_cLead, i_szBody, i_szAddr);
            if (szPid != null)
                return szPid;
            bool bHex1 = i_szBody.Length == 1 && Uri.IsHexDigit(i_szBody[0]);
            if (i_cLead == '#' && bHex1 && (ModuleName.StartsWith("4080") || ModuleName.StartsWith("4150")))
                return ">" + Counters[int.Parse(i_szBody, NumberStyles.HexNumber) % 8].ToString("X08");
            if (i_cLead == '$' && i_szBody.Length == 2 && i_szBody[0] == '6' && (ModuleName.StartsWith("4080") || ModuleName.StartsWith("4150")))
            {
                Counters[int.Parse(i_szBody.Substring(1), NumberStyles.HexNumber) % 8] = 0;
                return "!" + i_szAddr;
            }
            if (i_cLead == '%' && i_szBody.Length == 10)
            {
                Address = int.Parse(i_szBody.Substring(0, 2), NumberStyles.HexNumber);
                Config = i_szBody.Substring(2);
                return "!" + i_szBody.Substring(0, 2);
            }
            // a slot counter's clear "$AASiCj6": its count ("#AASiCj", read past "!AA") to its startup value
            string szStartup;
            if (i_cLead == '$' && Regex.IsMatch(i_szBody, "^S.C.6$") && Settings.TryGetValue("@" + i_szBody.Substring(0, 4) + "G", out szStartup))
            {
                Settings["#" + i_szBody.Substring(0, 4)] = i_szAddr + szStartup;
                return "!" + i_szAddr;
            }
            if (KeepSlotSet(i_cLead + i_szBody, Settings))
                return i_cLead == '#' ? ">" : "!" + i_szAddr;
            // an analog input module's enabled channels (a digital module's "$AA6", a 405x/406x/415x/416x's, gives its states)
            if (i_cLead == '$' && i_szBody == "6" && Settings.ContainsKey("$5") && !Regex.IsMatch(ModuleName, "^4(0[56]|1[56])"))
                return "!" + i_szAddr + Settings["$5"];
            if (i_cLead == '$' && i_szBody == "6" && Settings.ContainsKey("$6"))
                return "!" + i_szAddr + Settings["$6"];
            string szAlarm = AnswerOutputAlarm(Settings, i_cLead + i_szBody, i_szAddr, (iSlot, iCh) => Settings.ContainsKey("#S" + iSlot + "C" + iCh) ? long.Parse(Settings["#S" + iSlot + "C" + iCh].Substring(2), NumberStyles.HexNumber) : 0);
            if (szAlarm != null)
                return szAlarm;
            if (KeepSet(SetReads, i_cLead + i_szBody, Settings) || KeepSet(SlotSetReads, i_cLead + i_szBody, Settings))
                return i_cLead == '#' ? ">" : "!" + i_szAddr;
            return null;
        }
    }
}
