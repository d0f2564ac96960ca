using System.Collections;
using System.Windows.Forms;
using Advantech.Adam;
using Advantech.AdamForm;

namespace Advantech.OpcUa
{
    /// <summary>
    /// Digital I/O page of the ADAM-6300 modules: the ADAM-6000 DIO page on their fixed coil
    /// layout (DI from 00001, DO from 00017).
    /// </summary>
    public class FormAdam63XXDIO : FormAdam60XXDIO
    {
        public FormAdam63XXDIO(ref StatusStrip statusBarMain, ref TreeView tree, int i_iIndex, ref ArrayList adamList,
            ref AdamSocket adamUDP, ref AdamSocket adamModbus, Adam6000Type i_Adam6000Type, int[] i_iTimeout)
            : base(ref statusBarMain, ref tree, i_iIndex, ref adamList, ref adamUDP, ref adamModbus, i_Adam6000Type, i_iTimeout, null)
        {
        }
    }
}
