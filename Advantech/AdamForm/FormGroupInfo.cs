using System.Data;
using System.Windows.Forms;

namespace Advantech.AdamForm
{
    /// <summary>
    /// The favorite group page the main window opens on a group node: FormGroupInformation's
    /// lists of the group's modules, with its connection diagnosis.
    /// </summary>
    public class FormGroupInfo : FormGroupInformation
    {
        public FormGroupInfo(ref DataTable i_dsTable, ref TreeView i_TreeView)
            : base(ref i_dsTable, ref i_TreeView)
        {
        }
    }
}
