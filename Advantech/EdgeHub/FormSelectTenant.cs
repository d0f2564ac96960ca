/*
 * Shows the caller's tenant names in the order given, so after ShowDialog the caller reads
 * SelectedIndex and uses it as an index into the same list it passed in. OK and Cancel close the
 * dialog through their DialogResult values alone, with no click handlers.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace Advantech.EdgeHub
{
    /// <summary>
    /// Chooses the tenant to work in after sign-in; SelectedIndex is the chosen one (first by default).
    /// </summary>
    public class FormSelectTenant : Form
    {
        private ListBox lbxTenant;

        public FormSelectTenant(List<string> tenantList)
        {
            lbxTenant = new ListBox { Name = "lbxTenant", Left = 12, Top = 12, Width = 260, Height = 120 };
            lbxTenant.Items.AddRange(tenantList.ToArray());
            // Preselecting the first entry means OK returns index 0 unless the user picks another;
            // an empty list leaves SelectedIndex at -1.
            if (lbxTenant.Items.Count > 0)
                lbxTenant.SelectedIndex = 0;
            Button btnOK = new Button { Name = "btnOK", Text = "OK", Left = 116, Top = 140, Width = 75, DialogResult = DialogResult.OK };
            Button btnCancel = new Button { Name = "btnCancel", Text = "Cancel", Left = 197, Top = 140, Width = 75, DialogResult = DialogResult.Cancel };
            Controls.AddRange(new Control[] { lbxTenant, btnOK, btnCancel });
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            ClientSize = new System.Drawing.Size(284, 175);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = MinimizeBox = false;
            Text = "Select Tenant";
        }

        public int SelectedIndex
        {
            get { return lbxTenant.SelectedIndex; }
        }
    }
}
