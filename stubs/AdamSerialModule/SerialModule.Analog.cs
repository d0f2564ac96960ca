// Part of the serial module stand-in (a device that is not on this machine): the alarm of an
// ADAM-4011/4012 in the library's commands (Advantech.Adam's Alarm): "@AAEAm" sets its mode
// (M momentary, L latching, S DO safe value at the upper/lower limit, H DO holding at the upper
// limit), "@AADO0D" its outputs, "@AACA" clears the latch and the outputs it holds, and "@AADI"
// reads them ("!AASOOII": the mode, 1 to 4 in that order, the outputs and the inputs).
// The calibration commands of the analog modules: a zero, span or trim step is acknowledged
// (nothing the stand-in holds changes), an ADAM-4021's "$AA4"/"$AA5" keep its present output
// ("$6") as its startup value "$AAPV" and its safety value "$AAFV" (the ADAM-4024's reads without
// the channel), the cold junction temperature "$AA3" is answered as
// ">+0025.0" (the setting "$3", 25 degrees where none is given, plus the offset "$AA9(data)"
// keeps in "$9"), and an ADAM-4022T's trim counts "$AARZCn"/"$AARSCn" are held from their first
// read at a fresh module's ends of the scale (000, FFF) in Settings, where "$AARZCnhhh" stores them.
// What a fresh module holds where no setting is given (PutFreshSettings): its COM port's setting
// and host watchdog, and an ADAM-4021's range, output, startup and safety values and startup mode.
using System;
using System.Globalization;
using System.Text.RegularExpressions;

namespace AdamSerialModule
{
    public partial class SerialModule
    {
        public char AlarmMode = 'M';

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
        // excitation's the same after "SiCj" and "EX" ("$AASiCj3hh", "$AAEX0")
        private static readonly Regex m_calibrationStep = new Regex(@"^\$(S.C.|EX)?((0N?|1)([CA].)?|3(C.)?[0-9A-F]{2}|ROC.[0-9A-F]{3})$");

        /// <summary>
        /// Puts what a fresh module holds where no setting is given: its COM port's setting
        /// "$AAXP" (0: no parity, one stop bit; set by "$AAXPp") and its host watchdog "~AA2" (off);
        /// an ADAM-4021's output range (0~20 mA, where its type code is none of its own), its
        /// keep-last-value mask "$AAKL" (off: it loads its startup value) and, at the range's low
        /// end in its data format, its output "$AA6" and its startup and safety values.
        /// </summary>
        public void PutFreshSettings()
        {
            Action<string, string> put = (k, v) => { if (!Settings.ContainsKey(k)) Settings[k] = v; };
            put("$XP", "0");
            put("~2", "0000");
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
            if (i_cLead == '$' && i_szBody == "3")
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
