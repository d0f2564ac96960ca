using System.Collections;
using System.Windows.Forms;

namespace Advantech.AdamForm
{
    /// <summary>
    /// The page of a WISE module under "Others" that is set up over UDP (its search and setup
    /// commands): FormAdamTCPOther2, made for its module at once.
    /// </summary>
    public class FormWiseUDPOther : FormAdamTCPOther2
    {
        public FormWiseUDPOther(ref StatusStrip statusBarMain, ref TreeView tree, int i_iIndex, ref ArrayList i_adamList, int[] i_iTimeout)
        {
            ReInitialize(ref statusBarMain, ref tree, i_iIndex, ref i_adamList, i_iTimeout);
        }
    }
}
