/*
 * Renumbers Modbus slave IDs so that no two of a coordinator's nodes share one. RefreshList reads
 * each node under the coordinator's first two folders and keeps the answering ones in two parallel
 * lists. It tags each list row with that node's index in the lists. Apply walks the rows in order:
 * the first node holding an ID keeps it. Each later holder gets the lowest ID from 1 to 240 that
 * no node uses yet, written to the node and shown in its tree text.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Advantech.Adam;

namespace Advantech.WsnForm
{
    /// <summary>
    /// Auto Config Device Slave ID (the coordinator's menu): lists the coordinator's nodes with
    /// their Modbus slave IDs; Apply gives every node whose ID an earlier node already holds the
    /// lowest free ID (1~240) and writes it to the node.
    /// </summary>
    public class FormAutoConfigSlaveId : Form
    {
        private const int SLAVEID_MIN = 1;
        private const int SLAVEID_MAX = 240;
        private TreeNode m_coordinatorNode;
        private AdamCom m_adamCom;
        private int m_iCoordinatorId;
        /// <summary>
        /// Kept in the same order as m_configs, so a row's Tag indexes both lists.
        /// </summary>
        private List<TreeNode> m_treeNodes = new List<TreeNode>();
        private List<Adam2000Config> m_configs = new List<Adam2000Config>();
        private ListView listViewNodes;
        private Button btnApply;

        public FormAutoConfigSlaveId(ref TreeView i_tree, int i_iComPort, int i_iCoordinatorId, ref AdamCom i_adamCom)
        {
            m_coordinatorNode = i_tree.SelectedNode;
            m_iCoordinatorId = i_iCoordinatorId;
            m_adamCom = i_adamCom;
            InitializeComponent();
            Text = "Auto Config Device Slave ID (COM" + i_iComPort + ")";
            RefreshList();
        }

        private void InitializeComponent()
        {
            listViewNodes = new ListView { Name = "listViewNodes", View = View.Details, FullRowSelect = true, Left = 12, Top = 12, Width = 460, Height = 220 };
            listViewNodes.Columns.Add("Module", 120);
            listViewNodes.Columns.Add("Short Addr", 80);
            listViewNodes.Columns.Add("Slave ID", 70);
            listViewNodes.Columns.Add("New Slave ID", 90);
            listViewNodes.Columns.Add("Status", 90);
            btnApply = new Button { Name = "btnApply", Text = "Apply", Left = 397, Top = 240, Width = 75 };
            btnApply.Click += btnApply_Click;
            Controls.AddRange(new Control[] { listViewNodes, btnApply });
            ClientSize = new System.Drawing.Size(484, 275);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = MinimizeBox = false;
        }

        private void RefreshList()
        {
            m_treeNodes.Clear();
            m_configs.Clear();
            listViewNodes.Items.Clear();
            // Only the first two folders are read, and fewer when the coordinator node has fewer
            // children.
            for (int iFolder = 0; iFolder < 2 && iFolder < m_coordinatorNode.Nodes.Count; iFolder++)
            {
                foreach (TreeNode tn in m_coordinatorNode.Nodes[iFolder].Nodes)
                {
                    Adam2000Config cfg = new Adam2000Config();
                    bool bRead = m_adamCom.Adam2000(m_iCoordinatorId).GetFixInformation(Convert.ToUInt16(tn.Tag), ref cfg);
                    ListViewItem item = new ListViewItem(new[] { tn.Text, "0x" + Convert.ToUInt16(tn.Tag).ToString("X4"),
                        bRead ? cfg.wMBSlaveID.ToString() : "", "", bRead ? "" : "No answer" });
                    listViewNodes.Items.Add(item);
                    // Rows of nodes that did not answer get no Tag, so Apply skips them.
                    if (bRead)
                    {
                        m_treeNodes.Add(tn);
                        m_configs.Add(cfg);
                        item.Tag = m_configs.Count - 1;
                    }
                }
            }
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            // Holds every ID currently in use, so a new ID never collides with a node further down
            // the list.
            HashSet<int> used = new HashSet<int>();
            foreach (Adam2000Config cfg in m_configs)
                used.Add(cfg.wMBSlaveID);
            HashSet<int> kept = new HashSet<int>();
            foreach (ListViewItem item in listViewNodes.Items)
            {
                if (item.Tag == null)
                    continue;
                int idx = (int)item.Tag;
                Adam2000Config cfg = m_configs[idx];
                // The first row with an ID keeps it. For example, IDs 1, 1, 3 keep the first 1 and
                // the 3, and move the second 1 to 2.
                if (kept.Add(cfg.wMBSlaveID))
                {
                    item.SubItems[4].Text = "Kept";
                    continue;
                }
                int iNewId = SLAVEID_MIN;
                while (iNewId <= SLAVEID_MAX && used.Contains(iNewId))
                    iNewId++;
                // Every ID from 1 to 240 is taken.
                if (iNewId > SLAVEID_MAX)
                {
                    item.SubItems[4].Text = "No free ID";
                    continue;
                }
                ushort usOldId = cfg.wMBSlaveID;
                cfg.wMBSlaveID = (ushort)iNewId;
                if (m_adamCom.Adam2000(m_iCoordinatorId).SetFixInformation(cfg.wShortAddr, ref cfg))
                {
                    // Marking the new ID as used keeps the next duplicate from getting it too.
                    used.Add(iNewId);
                    kept.Add(iNewId);
                    TreeNode tn = m_treeNodes[idx];
                    // Replaces the last four characters, the two hex digits and "h)". For example,
                    // "ADAM-2017Z(01h)" becomes "ADAM-2017Z(02h)"; IDs up to 240 (F0h) always fit
                    // in two digits.
                    tn.Text = tn.Text.Substring(0, tn.Text.Length - 4) + iNewId.ToString("X2") + "h)";
                    item.SubItems[3].Text = iNewId.ToString();
                    item.SubItems[4].Text = "Done";
                }
                else
                {
                    // Restores the ID the node still holds.
                    cfg.wMBSlaveID = usOldId;
                    item.SubItems[4].Text = "Failed";
                }
            }
        }
    }
}
