// Part of the serial module stand-in (a device that is not on this machine): an ADAM-4022T's two
// PID loops. Each loop's parameters are kept in Settings, parameter xx of loop l under "$PRlxx"
// (eight hex digits, a float's bits or an integer), as a fresh module holds them where no setting
// is given (PutPidSettings; and in the loop's Modbus registers); "$AAPRl" reads the loop's parameters in one exchange, as the library's
// Pid part reads them, and "$AAPWlxx" + eight hex digits writes one.
using System;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

namespace AdamSerialModule
{
    public partial class SerialModule
    {
        private const int PID_PARAMS = 80;
        // what a fresh loop holds, by parameter number (floats): its set point (10), the PV range's
        // high and low (12, 13), the output's high and low (16, 17), PV (18), present MV (20), KP,
        // KI and KD (31-33), the MV's limits (69, 70) and the labels of PV1 (76, 77, the set
        // point's limits) and PV2 (78, 79); its control mode (0) is 1 (auto), the others 0
        private const string PID_FRESH = "10=50,12=150,13=-50,16=20,17=4,18=25,20=12,31=1,32=0.1,33=0,69=20,70=4,76=100,77=0,78=100,79=0";
        // the words of the loop's Modbus block (from 40001 + 200 x loop, two words a value, high
        // word first) that hold the same values, by parameter number: MODE (0), SET_POINT,
        // PV_HI_LIM and PV_LO_LIM, HI_ANGLE and LO_ANGLE, CURRENT_PV, CURRENT_OP, the gains,
        // OP_HI_LIM and OP_LO_LIM, SV_HI_LIM and PID00_SVH (76), SV_LO_LIM and PID00_SVL (77),
        // HI_SCALE and LO_SCALE (78, 79)
        private const string PID_WORDS = "0=62,10=52,12=48,13=50,16=42,17=44,18=46,20=56,31=114,32=116,33=118,69=64,70=66,76=34 76,77=36 78,78=38,79=40";

        /// <summary>Puts what a fresh ADAM-4022T's loops hold where no setting is given, also in their Modbus words (PID_WORDS).</summary>
        public void PutPidSettings()
        {
            if (!ModuleName.StartsWith("4022"))
                return;
            for (int iLoop = 0; iLoop < 2; iLoop++)
                for (int i = 0; i < PID_PARAMS; i++)
                {
                    string szKey = "$PR" + iLoop + i.ToString("X02");
                    Match m = Regex.Match(PID_FRESH, "(^|,)" + i + "=([^,]+)");
                    if (!Settings.ContainsKey(szKey))
                        Settings[szKey] = m.Success ? BitConverter.ToUInt32(BitConverter.GetBytes(float.Parse(m.Groups[2].Value, CultureInfo.InvariantCulture)), 0).ToString("X08") : (i == 0 ? 1 : 0).ToString("X08");
                    uint uiValue = uint.Parse(Settings[szKey], NumberStyles.HexNumber);
                    foreach (string szWord in Regex.Match(PID_WORDS, "(^|,)" + i + "=([^,]+)").Groups[2].Value.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
                    {
                        Registers[200 * iLoop + int.Parse(szWord)] = (ushort)(uiValue >> 16);
                        Registers[200 * iLoop + int.Parse(szWord) + 1] = (ushort)uiValue;
                    }
                }
        }

        // The reply to a loop's read "$AAPRl" or a parameter's write "$AAPWlxx(data)"; null for another command.
        private string AnswerPid(char i_cLead, string i_szBody, string i_szAddr)
        {
            if (i_cLead != '$' || !ModuleName.StartsWith("4022"))
                return null;
            Match m = Regex.Match(i_szBody, "^PR([01])$");
            if (m.Success)
            {
                StringBuilder sb = new StringBuilder("!" + i_szAddr);
                for (int i = 0; i < PID_PARAMS; i++)
                    sb.Append(Settings["$PR" + m.Groups[1].Value + i.ToString("X02")]);
                return sb.ToString();
            }
            m = Regex.Match(i_szBody, "^PW([01][0-9A-F]{2})([0-9A-F]{8})$");
            if (!m.Success)
                return null;
            Settings["$PR" + m.Groups[1].Value] = m.Groups[2].Value;
            return "!" + i_szAddr;
        }
    }
}
