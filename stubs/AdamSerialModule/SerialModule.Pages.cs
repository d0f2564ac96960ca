// Stand-in for the ADAM-4000/5000 serial modules (devices) that the serial module pages of 005
// talk to: what SerialModule.cs's answers and its Settings do not cover, from plain in-memory
// state. The counts of an ADAM-4080 ("#AAi", cleared by "$AA6i"), the ten-digit configuration
// of an ADAM-4521 ("%AANN" + eight digits), the data logger's start and stop ("@AASOo", read
// back by "@AAGO"), an ADAM-5000 slot channel's range ("$AASi7CjRrr", read back by
// "$AASi8Cj") and an analog input module's enabled channels ("$AA5mm", read back by "$AA6",
// once the setting "$5" is given).
using System;
using System.Globalization;

namespace AdamSerialModule
{
    public partial class SerialModule
    {
        public readonly long[] Counters = new long[8];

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
            if (i_cLead == '@' && i_szBody.Length == 3 && i_szBody.StartsWith("SO"))
            {
                Settings["@GO"] = i_szBody.Substring(2);
                return "!" + i_szAddr;
            }
            if (i_cLead == '$' && i_szBody == "6" && Settings.ContainsKey("$5"))
                return "!" + i_szAddr + Settings["$5"];
            int iR = i_szBody.IndexOf("7C");
            if (i_cLead == '$' && i_szBody.StartsWith("S") && iR == 2 && i_szBody.Length == 8 && i_szBody[5] == 'R')
            {
                Settings["$" + i_szBody.Substring(0, 2) + "8" + i_szBody.Substring(3, 2)] = i_szBody.Substring(5);
                return "!" + i_szAddr;
            }
            return null;
        }
    }
}
