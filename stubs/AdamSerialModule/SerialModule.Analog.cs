// Part of the serial module stand-in (a device that is not on this machine): the alarm of an
// ADAM-4011/4012 in the library's commands (Advantech.Adam's Alarm): "@AAEAm" sets its mode
// (M momentary, L latching, S DO safe value at the upper/lower limit, H DO holding at the upper
// limit), "@AADO0D" its outputs, "@AACA" clears the latch and the outputs it holds, and "@AADI"
// reads them ("!AASOOII": the mode, 1 to 4 in that order, the outputs and the inputs).
using System.Globalization;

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
    }
}
