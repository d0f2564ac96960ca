using System;

namespace Advantech.Adam
{
    public partial class Alarm : AdamBase
    {
        public Alarm(AdamSocket i_adamSocket)
            : base(i_adamSocket)
        {
        }

        public Alarm(AdamCom i_adamCom, int i_iAddr)
            : base(i_adamCom, i_iAddr)
        {
        }
    }
}
