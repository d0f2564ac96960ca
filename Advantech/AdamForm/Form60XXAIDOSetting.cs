using System.Collections;
using System.Windows.Forms;
using Advantech.Adam;

namespace Advantech.AdamForm
{
    /// <summary>
    /// Analog input (and digital output) page of the ADAM-6015/6017/6018 from firmware 5, on the
    /// module's address table: FormAdam6024's page with this module's channels and its two-byte
    /// range codes.
    /// </summary>
    public class Form60XXAIDOSetting : FormAdam6024
    {
        public Form60XXAIDOSetting(ref StatusStrip statusBarMain, ref TreeView tree, int i_iIndex, ref ArrayList adamList,
            ref AdamSocket adamUDP, ref AdamSocket adamModbus, Adam6000Type i_Adam6000Type, int[] i_iTimeout, string i_szXmlContent)
            : base(ref statusBarMain, ref tree, i_iIndex, ref adamList, ref adamUDP, ref adamModbus, i_Adam6000Type, i_iTimeout, i_szXmlContent, null)
        {
            UseWordRanges();
        }
    }
}
