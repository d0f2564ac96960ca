using System.Collections;
using System.Windows.Forms;
using Advantech.Adam;

namespace Advantech.AdamForm
{
    /// <summary>
    /// Analog input page of the ADAM-6015/6017/6018 before firmware 5, which has no address
    /// table (the page's fixed registers): FormAdam6024's page with this module's channels.
    /// </summary>
    public class FormAdam6015_17_18 : FormAdam6024
    {
        public FormAdam6015_17_18(ref StatusStrip statusBarMain, ref TreeView tree, int i_iIndex, ref ArrayList adamList,
            ref AdamSocket adamUDP, ref AdamSocket adamModbus, Adam6000Type i_Adam6000Type, int[] i_iTimeout, TlsServer tlsServer)
            : base(ref statusBarMain, ref tree, i_iIndex, ref adamList, ref adamUDP, ref adamModbus, i_Adam6000Type, i_iTimeout, null, tlsServer)
        {
        }

        public FormAdam6015_17_18(ref StatusStrip statusBarMain, ref TreeView tree, int i_iIndex, ref ArrayList adamList,
            ref AdamSocket adamUDP, Adam6000Type i_Adam6000Type, int[] i_iTimeout, Form owner, TlsServer tlsServer)
            : base(ref statusBarMain, ref tree, i_iIndex, ref adamList, ref adamUDP, i_Adam6000Type, i_iTimeout, owner, tlsServer)
        {
            // the device page saves and loads a firmware 5 module's ranges through this page too
            if (((AdamInformation)adamList[i_iIndex]).FwVer[1] >= 0x05)
                UseWordRanges();
        }
    }
}
