using System.Globalization;

namespace Advantech.Adam
{
    /// <summary>
    /// The counter/frequency channels of a serial module (ADAM-4080/4080D; an ADAM-4150's
    /// inputs' counts) over ASCII: "#AAi"
    /// reads channel i's count or frequency, ">" and eight hex digits; "$AA6i" clears channel
    /// i's count, "!AA". Not from the tree.
    /// </summary>
    public partial class Counter
    {
        public bool GetValue(int i_iChannel, out long o_lValue)
        {
            o_lValue = 0;
            string szData;
            if (!AsciiCommand(Cmd("#", i_iChannel.ToString("X")), false, out szData))
                return false;
            if (!long.TryParse(szData, NumberStyles.HexNumber, null, out o_lValue))
            {
                SetError(ERR_INVALID_REPLY);
                return false;
            }
            return true;
        }

        public bool SetClear(int i_iChannel)
        {
            return AsciiSend("$", "6" + i_iChannel.ToString("X"));
        }
    }
}
