/*
 * Scans a range of coordinator ids on the COM port and adds each coordinator that answers to the
 * tree. They go under the COM node that was selected when the form opened. Each coordinator found
 * replaces any earlier node with the same id and gets its folders. Its end devices and routers are
 * then read and filled in.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Advantech.Adam;

namespace Advantech.WsnForm
{
    /// <summary>
    /// Search of a COM port under Wireless: asks each coordinator id of the range for its
    /// information and adds the ones that answer, with their end devices and routers, under the
    /// selected COM node.
    /// </summary>
    public class FormWSNSearch : Form
    {
        private TreeView m_tree;
        private TreeNode m_comNode;
        private AdamCom m_adamCom;
        private NumericUpDown nudFrom;
        private NumericUpDown nudTo;
        private Button btnSearch;
        private ListBox lbxFound;
        private Label labelStatus;

        public FormWSNSearch(ref TreeView i_tree, ref AdamCom i_adamCom)
        {
            m_tree = i_tree;
            m_comNode = i_tree.SelectedNode;
            m_adamCom = i_adamCom;
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            Label labelFrom = new Label { Text = "Coordinator ID from (hex)", Left = 12, Top = 15, Width = 150 };
            nudFrom = new NumericUpDown { Name = "nudFrom", Hexadecimal = true, Maximum = 255, Left = 165, Top = 12, Width = 50 };
            Label labelTo = new Label { Text = "to", Left = 225, Top = 15, Width = 20 };
            nudTo = new NumericUpDown { Name = "nudTo", Hexadecimal = true, Maximum = 255, Value = 255, Left = 250, Top = 12, Width = 50 };
            btnSearch = new Button { Name = "btnSearch", Text = "Search", Left = 310, Top = 10, Width = 75 };
            btnSearch.Click += btnSearch_Click;
            lbxFound = new ListBox { Name = "lbxFound", Left = 12, Top = 45, Width = 373, Height = 150 };
            labelStatus = new Label { Name = "labelStatus", Left = 12, Top = 205, Width = 373 };
            Controls.AddRange(new Control[] { labelFrom, nudFrom, labelTo, nudTo, btnSearch, lbxFound, labelStatus });
            ClientSize = new System.Drawing.Size(400, 235);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = MinimizeBox = false;
            Text = "Search Coordinator";
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            // The button stays off while DoEvents runs, so a second click cannot start a nested
            // search.
            btnSearch.Enabled = false;
            lbxFound.Items.Clear();
            // Both ends of the range are included; when From is above To, nothing is queried and 0
            // are reported.
            for (int iId = (int)nudFrom.Value; iId <= (int)nudTo.Value; iId++)
            {
                labelStatus.Text = "Searching coordinator " + iId.ToString("X2") + "h...";
                // Lets the status text repaint between the blocking queries.
                Application.DoEvents();
                Adam2000Config cfg = new Adam2000Config();
                if (m_adamCom.Adam2000(iId).GetCoordinator(ref cfg))
                    AddCoordinator(iId, cfg);
            }
            labelStatus.Text = lbxFound.Items.Count + " coordinator(s) found.";
            btnSearch.Enabled = true;
        }

        private void AddCoordinator(int i_iId, Adam2000Config i_cfg)
        {
            // Bit 0x0001 clear in the module status marks initial mode.
            bool bInitialMode = (i_cfg.wModuleStatus & 0x0001) == 0;
            foreach (TreeNode old in m_comNode.Nodes)
            {
                // A repeated search replaces the coordinator's node instead of adding a second
                // one.
                if (old.Tag is int && (int)old.Tag == i_iId)
                {
                    m_comNode.Nodes.Remove(old);
                    break;
                }
            }
            TreeNode node = new TreeNode(A2kTree.NodeText("Coordinator", i_iId, bInitialMode));
            node.Tag = i_iId;
            m_comNode.Nodes.Add(node);
            // The folders must exist before FillFolder writes into folders 0 and 1.
            A2kTree.InsertFolders(node);
            List<Adam2000Config> nodes;
            if (A2kTree.ReadNodes(m_adamCom, i_iId, out nodes))
            {
                A2kTree.FillFolder(node, 0, nodes, bInitialMode);
                A2kTree.FillFolder(node, 1, nodes, bInitialMode);
            }
            m_comNode.Expand();
            // A null node list is reported as 0 nodes.
            lbxFound.Items.Add(node.Text + ": " + (nodes == null ? 0 : nodes.Count) + " node(s)");
        }
    }
}
