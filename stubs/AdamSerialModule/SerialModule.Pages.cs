// Stand-in for the ADAM-4000/5000 serial modules (devices) that the serial module pages of 005
// talk to: what SerialModule.cs's answers and its Settings do not cover, from plain in-memory
// state. The counts of an ADAM-4080 ("#AAi", cleared by "$AA6i"), the ten-digit configuration
// of an ADAM-4521 ("%AANN" + eight digits), an analog input module's enabled channels ("$AA5mm",
// read back by "$AA6", once the setting "$5" is given), and each set command of SetReads kept
// in Settings where the command that reads it back reads it.
using System;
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
            { @"^#(C.)([+-].*)$", "$6{1}", "{2}" },	// an output's value "#AACn(data)": "$AA6Cn"
        };

        // The reply to one of these commands; null for any other.
        private string AnswerPages(char i_cLead, string i_szBody, string i_szAddr)
        {
            bool bHex1 = i_szBody.Length == 1 && Uri.IsHexDigit(i_szBody[0]);
            if (i_cLead == '#' && bHex1 && ModuleName.StartsWith("4080"))
                return ">" + Counters[int.Parse(i_szBody, NumberStyles.HexNumber) % 8].ToString("X08");
            if (i_cLead == '$' && i_szBody.Length == 2 && i_szBody[0] == '6' && ModuleName.StartsWith("4080"))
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
            if (i_cLead == '$' && i_szBody == "6" && Settings.ContainsKey("$5"))
                return "!" + i_szAddr + Settings["$5"];
            for (int i = 0; i < SetReads.GetLength(0); i++)
            {
                Match m = Regex.Match(i_cLead + i_szBody, SetReads[i, 0]);
                if (!m.Success)
                    continue;
                object[] groups = new object[m.Groups.Count];
                for (int g = 0; g < groups.Length; g++)
                    groups[g] = m.Groups[g].Value;
                Settings[string.Format(SetReads[i, 1], groups)] = string.Format(SetReads[i, 2], groups);
                return i_cLead == '#' ? ">" : "!" + i_szAddr;
            }
            return null;
        }
    }
}
