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
    }
}
