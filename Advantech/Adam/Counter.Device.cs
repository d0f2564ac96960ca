using System;

namespace Advantech.Adam
{
    public partial class Counter : AdamBase
    {
        public Counter(AdamSocket i_adamSocket)
            : base(i_adamSocket)
        {
        }

        public Counter(AdamCom i_adamCom, int i_iAddr)
            : base(i_adamCom, i_iAddr)
        {
        }
    
        /// <summary>"@AARE" on an ADAM-4011/4012/4013: the event counter of the digital input, "!AA(data)" (decimal).</summary>
        public bool GetValue(out long o_lValue)
        {
            o_lValue = 0;
            string szData;
            if (!AsciiCommand(Cmd("@", "RE"), true, out szData))
                return false;
            if (!long.TryParse(szData, out o_lValue))
            {
                SetError(ERR_INVALID_REPLY);
                return false;
            }
            return true;
        }

        /// <summary>"@AACE": clears the event counter; the module answers "!AA".</summary>
        public bool SetClear()
        {
            string szData;
            return AsciiCommand(Cmd("@", "CE"), true, out szData);
        }
    }
}
