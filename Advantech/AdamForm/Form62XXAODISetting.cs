using System.Collections;
using System.Windows.Forms;
using Advantech.Adam;

namespace Advantech.AdamForm
{
    /// <summary>
    /// Analog output and digital input page of the ADAM-6224, on the module's address table:
    /// FormAdam6024's page with this module's channels.
    /// </summary>
    public class Form62XXAODISetting : FormAdam6024
    {
        public Form62XXAODISetting(ref StatusStrip statusBarMain, ref TreeView tree, int i_iIndex, ref ArrayList adamList,
            ref AdamSocket adamUDP, ref AdamSocket adamModbus, Adam6000Type i_Adam6000Type, int[] i_iTimeout, string i_szXmlContent)
            : base(ref statusBarMain, ref tree, i_iIndex, ref adamList, ref adamUDP, ref adamModbus, i_Adam6000Type, i_iTimeout, i_szXmlContent, null)
        {
        }
    }
}
