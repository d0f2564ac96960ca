// Part of the serial module stand-in (a device that is not on this machine): the alarm of an
// ADAM-4011/4012 in the library's commands (Advantech.Adam's Alarm): "@AAEAm" sets its mode
// (M momentary, L latching, S DO safe value at the upper/lower limit, H DO holding at the upper
// limit), "@AADO0D" its outputs, "@AACA" clears the latch and the outputs it holds, and "@AADI"
// reads them ("!AASOOII": the mode, 1 to 4 in that order, the outputs and the inputs).
// The calibration commands of the analog modules: a zero, span or trim step is acknowledged
// (nothing the stand-in holds changes), an ADAM-4021's "$AA4"/"$AA5" keep its present output
// ("$6") as its startup value "$AAPV" and its safety value "$AAFV" (the ADAM-4024's reads without
// the channel), the cold junction temperature "$AA3" (an ADAM-5000 slot's "$AASi3") is answered as
// ">+0025.0" (the setting "$3", 25 degrees where none is given, plus the offset "$AA9(data)"
// keeps in "$9"), and an ADAM-4022T's trim counts "$AARZCn"/"$AARSCn" are held from their first
// read at a fresh module's ends of the scale (000, FFF) in Settings, where "$AARZCnhhh" stores them.
// What a fresh module holds where no setting is given (PutFreshSettings): its COM port's setting
// and host watchdog, an analog input module's channel ranges and name registers, and an ADAM-4021's
// range, output, startup and safety values and startup mode.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;

namespace AdamSerialModule
{
    public partial class SerialModule
    {
        public char AlarmMode = 'M';

        // the range a fresh analog input module's channels start on ("$AA8Ci", "!AACiRrr"), the first
        // of its module's list as SlotFreshRanges a slot's: an ADAM-4015/4115's Pt100 -100~100 'C, a
        // 4015T's thermistor, a 4017P/4117's and the 4022T's 4~20 mA, a 4018P/4118's +/- 20 mA, a
        // 4019/4019P's +/- 100 mV (the 4022T's outputs, "$AA8OCi", start on 0~20 mA, 00)
        public static readonly Dictionary<string, string> FreshRanges = new Dictionary<string, string> { { "4015", "20" }, { "4015T", "30" }, { "4017P", "07" }, { "4018P", "06" },
            { "4019", "02" }, { "4019P", "02" }, { "4022T", "07" }, { "4115", "20" }, { "4117", "07" }, { "4118", "06" } };

        // the type code a fresh module's "$AA2" gives where its range is the module's one (--config
        // gives another), the first of its module's list: an ADAM-4011/4011D/4016/4018/4018M's
        // +/- 15 mV, a 4012/4017's +/- 10 V, a 4013's Pt100 -100~100 'C (any other module's 08)
        public static readonly Dictionary<string, string> FreshTypes = new Dictionary<string, string> { { "4011", "00" }, { "4011D", "00" }, { "4012", "08" }, { "4013", "20" },
            { "4016", "00" }, { "4017", "08" }, { "4018", "00" }, { "4018M", "00" } };

        // The reply to one of these commands; null for any other.
        private string AnswerAlarm(char i_cLead, string i_szBody, string i_szAddr)
        {
            if (i_cLead != '@')
                return null;
            if (i_szBody.Length == 3 && i_szBody.StartsWith("EA") && "MLSH".IndexOf(i_szBody[2]) >= 0)
                AlarmMode = i_szBody[2];
            else if (i_szBody.Length == 4 && i_szBody.StartsWith("DO0"))
                DigitalOutputs = byte.Parse(i_szBody.Substring(3), NumberStyles.HexNumber);
            else if (i_szBody == "CA")
                DigitalOutputs = 0;
            else if (i_szBody == "DI")
                return "!" + i_szAddr + ("MLSH".IndexOf(AlarmMode) + 1) + DigitalOutputs.ToString("X02") + DigitalInputs.ToString("X02");
            else
                return null;
            return "!" + i_szAddr;
        }

        // an input's zero and span "$AA1"/"$AA0" (a channel's "$AA1Ci", its negative full scale
        // "$AA0NCi", an A/D converter's "$AA1Ai"), an output's trim "$AA3hh" ("$AA3Cnhh"), the
        // 4022T's trimmed count driven "$AAROCnhhh"; an ADAM-5000 slot output's and the 4016's
        // excitation's the same after "SiCj" and "EX" ("$AASiCj3hh", "$AAEX0"), an ADAM-5000 slot
        // input's after "Si" ("$AASi1")
        private static readonly Regex m_calibrationStep = new Regex(@"^\$(S.(C.)?|EX)?((0N?|1)([CA].)?|3(C.)?[0-9A-F]{2}|ROC.[0-9A-F]{3})$");

        /// <summary>
        /// Puts what a fresh module holds where no setting is given: its COM port's setting
        /// "$AAXP" (0: no parity, one stop bit; set by "$AAXPp") and its host watchdog "~AA2" (off);
        /// an ADAM-4021's output range (0~20 mA, where its type code is none of its own), its
        /// keep-last-value mask "$AAKL" (off: it loads its startup value) and, at the range's low
        /// end in its data format, its output "$AA6" and its startup and safety values; an analog
        /// input module's channels' ranges (FreshRanges, where a range set "$AA7CiRrr" keeps them)
        /// (a 4022T's outputs at 0 mA, "$AA6Cn", set by "#AACn(data)")
        /// and, but for the 4022T's, its channels all enabled ("$AA6" reads "$5", set by "$AA5mm"; a 4017's, 4018's, 4018M's too, where --di/--do give no digital states);
        /// its configuration "$AA2" (FreshTypes' type code, 9600 bps, engineering units; an ADAM-4521's
        /// ten digits: 9600 bps on both sides, addressable, 8 data bits, no parity, one stop bit);
        /// an ADAM-4011/4011D/4012's alarm limits "@AARH"/"@AARL" and event count "@AARE", a 4016's limits,
        /// as after a clear (0), and a 4016's excitation "$AAEX" (0 V, set by "$AAEX(data)"); a 4018M's and a 4117's channels'
        /// limits "@AACjRH"/"RL" (0; set by "@AACjHI"/"LO"), a 4018M's data logger's configuration "@AAGM" (no channel, interval 2 s),
        /// operation "@AAGO" (stopped) and record counts "@AAGS"/"@AAGE" (none); an ADAM-4024's outputs
        /// at the first range of its list (0~20 mA, "$AA8Ci"), their values "$AA6Ci", startup "$AAPVCi",
        /// fail-safe "$AAFVCi" and emergency values "$AAEVCi" at 0 mA, emergency flags "$AAEFCi" off
        /// and emergency inputs "$AAED" low;
        /// an ADAM-4000's name in input registers 30211-30212 (a Modbus RTU search reads it there:
        /// the model number's four hex digits, then up to two suffix letters), where no --reg gives them.
        /// </summary>
        public void PutFreshSettings()
        {
            Action<string, string> put = (k, v) => { if (!Settings.ContainsKey(k)) Settings[k] = v; };
            put("$XP", "0");
            put("~2", "0000");
            if (Config == null)
                Config = ModuleName == "4521" ? "40660003" : (FreshTypes.ContainsKey(ModuleName) ? FreshTypes[ModuleName] : "08") + "0600";
            // (a 4017's, 4018's, 4018M's where --di/--do give no states for "$AA6" to read)
            if ((FreshRanges.ContainsKey(ModuleName) && ModuleName != "4022T") || (Regex.IsMatch(ModuleName, "^401[78]M?$") && DigitalInputs == 0 && DigitalOutputs == 0))
                put("$5", "FF");
            if (Regex.IsMatch(ModuleName, "^401(1D?|2|6)$"))
            {
                put("@RH", "+00.000");
                put("@RL", "+00.000");
                if (ModuleName != "4016")
                    put("@RE", "00000");
                else
                    put("$EX", "+00.000");
            }
            for (int i = 0; (ModuleName == "4018M" || ModuleName == "4117") && i < 8; i++)
            {
                put("@C" + i + "RH", "+00.000");
                put("@C" + i + "RL", "+00.000");
            }
            if (ModuleName == "4018M")
                foreach (string szSetting in "@GM=000000002,@GO=0,@GS=0000,@GE=0000".Split(','))
                    put(szSetting.Substring(0, szSetting.IndexOf('=')), szSetting.Substring(szSetting.IndexOf('=') + 1));
            for (int i = 0; ModuleName == "4024" && i < 4; i++)
            {
                put("$8C" + i, "C" + i + "R30");
                foreach (string szKey in new[] { "$6C", "$PVC", "$FVC", "$EVC" })
                    put(szKey + i, "+00.000");
                put("$EFC" + i, "0");
            }
            if (ModuleName == "4024")
                put("$ED", "00");
            for (int i = 0; FreshRanges.ContainsKey(ModuleName) && i < AnalogValues.Length; i++)
            {
                put("$8C" + i.ToString("X"), "C" + i.ToString("X") + "R" + FreshRanges[ModuleName]);
                if (ModuleName == "4022T")
                {
                    put("$8OC" + i.ToString("X"), "C" + i.ToString("X") + "R00");
                    put("$6C" + i.ToString("X"), "+00.000");
                }
            }
            Match m = Regex.Match(ModuleName, "^(4[0-9]{3})([A-Z]{0,2})$");
            string szSuffix = m.Groups[2].Value + "\0\0";
            if (m.Success && Registers[210] == 0 && Registers[211] == 0)
            {
                Registers[210] = ushort.Parse(m.Groups[1].Value, NumberStyles.HexNumber);
                Registers[211] = (ushort)(szSuffix[0] << 8 | szSuffix[1]);
            }
            if (!ModuleName.StartsWith("4021"))
                return;
            if (!Regex.IsMatch(Config, "^3[0-2]"))
                Config = "30" + Config.Substring(2);
            int iFormat = int.Parse(Config.Substring(4, 2), NumberStyles.HexNumber) & 0x03;
            string szLow = iFormat == 1 ? "+000.00" : iFormat == 2 ? "000" : Config.StartsWith("31") ? "04.000" : "00.000";
            put("$KL", "0000");
            foreach (string szKey in new[] { "$6", "$PV", "$FV" })
                put(szKey, szLow);
        }

        // The reply to one of these commands; null for any other.
        private string AnswerCalibration(char i_cLead, string i_szBody, string i_szAddr)
        {
            // a step, and an ADAM-4016's "$AAEX4" (its excitation as it is becomes its startup value, which its page reads with "$AAEX")
            if (m_calibrationStep.IsMatch(i_cLead + i_szBody) || i_cLead + i_szBody == "$EX4")
                return "!" + i_szAddr;
            string szOutput;
            if (i_cLead == '$' && (i_szBody == "4" || i_szBody == "5") && ModuleName.StartsWith("4021") && Settings.TryGetValue("$6", out szOutput))
            {
                Settings[i_szBody == "4" ? "$PV" : "$FV"] = szOutput;
                return "!" + i_szAddr;
            }
            if (i_cLead == '$' && Regex.IsMatch(i_szBody, "^9[+-]"))
            {
                Settings["$9"] = i_szBody.Substring(1);
                return "!" + i_szAddr;
            }
            if (i_cLead == '$' && Regex.IsMatch(i_szBody, "^(S.)?3$"))
            {
                string szCjc, szOffset;
                float fCjc = float.Parse(Settings.TryGetValue("$3", out szCjc) ? szCjc : "+0025.0", CultureInfo.InvariantCulture)
                    + float.Parse(Settings.TryGetValue("$9", out szOffset) ? szOffset : "0", CultureInfo.InvariantCulture);
                return ">" + (fCjc < 0 ? "-" : "+") + Math.Abs(fCjc).ToString("0000.0", CultureInfo.InvariantCulture);
            }
            if (i_cLead == '$' && Regex.IsMatch(i_szBody, "^R[ZS]C.$") && !Settings.ContainsKey("$" + i_szBody))
                Settings["$" + i_szBody] = i_szBody[1] == 'Z' ? "000" : "FFF";
            return null;
        }
    }
}
