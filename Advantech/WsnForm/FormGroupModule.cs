/*
 * Lists every node of one coordinator folder with what that node reports about itself. All reads
 * happen on Load, with one GetFixInformation per child of the folder selected in the tree. A row
 * is added even when the node does not answer. The status strip then shows the module count and
 * how many did not answer.
 */
using System;
using System.Windows.Forms;
using Advantech.Adam;

namespace Advantech.WsnForm
{
    /// <summary>
    /// The page of a coordinator's End Device or Router folder: one row a node of the folder with
    /// its type, coordinator, slave ID and addresses, as each node reports them.
    /// </summary>
    public class FormGroupModule : Form
    {
        private StatusStrip m_statusStrip;
        private TreeNode m_folderNode;
        private AdamCom m_adamCom;
        private string m_szGroupName;
        private int m_iCoordinatorId;
        private SettingModuleInfo settingModuleInfo;

        public FormGroupModule(ref StatusStrip i_statusStrip, int i_iScanInterval, ref TreeView i_tree, string i_szGroupName,
            string i_szCoordinatorId, ref AdamCom i_adamCom)
        {
            m_statusStrip = i_statusStrip;
            m_folderNode = i_tree.SelectedNode;
            m_szGroupName = i_szGroupName;
            // The coordinator id arrives as hex text, so "0A" becomes 10, and it is shown back as
            // "0Ah".
            m_iCoordinatorId = Convert.ToInt32(i_szCoordinatorId, 16);
            m_adamCom = i_adamCom;
            settingModuleInfo = new SettingModuleInfo();
            settingModuleInfo.Dock = DockStyle.Fill;
            Controls.Add(settingModuleInfo);
            Text = i_szGroupName;
            Load += FormGroupModule_Load;
        }

        private void FormGroupModule_Load(object sender, EventArgs e)
        {
            ListView list = settingModuleInfo.DataListView;
            int iFailed = 0;
            // Suspends redrawing while the rows are added.
            list.BeginUpdate();
            list.Items.Clear();
            foreach (TreeNode tn in m_folderNode.Nodes)
            {
                Adam2000Config cfg = new Adam2000Config();
                ListViewItem item = new ListViewItem(tn.Text);
                // Pads each row to the full column count so that columns can be written by index.
                for (int i = 1; i < SettingModuleInfo.NUM_DATACOLUMN; i++)
                    item.SubItems.Add("");
                item.SubItems[SettingModuleInfo.IDX_COLUMN_COORDINATORID].Text = m_iCoordinatorId.ToString("X2") + "h";
                if (m_adamCom.Adam2000(m_iCoordinatorId).GetFixInformation(Convert.ToUInt16(tn.Tag), ref cfg))
                {
                    // Replaces the tree text with the reported model name. A row whose node does
                    // not answer keeps the tree text and has only its coordinator column filled.
                    item.Text = "ADAM-" + cfg.GetModuleName();
                    item.SubItems[SettingModuleInfo.IDX_COLUMN_SLAVEID].Text = cfg.wMBSlaveID.ToString("X2") + "h";
                    item.SubItems[SettingModuleInfo.IDX_COLUMN_SHORTADDRESS].Text = "0x" + cfg.wShortAddr.ToString("X4");
                    item.SubItems[SettingModuleInfo.IDX_COLUMN_PARENTADDRESS].Text = "0x" + cfg.wParentAddr.ToString("X4");
                    // The same slave ID as the hex column, in decimal: 0x0A shows as "0Ah" there
                    // and "10" here.
                    item.SubItems[SettingModuleInfo.IDX_COLUMN_MODBUSADD].Text = cfg.wMBSlaveID.ToString();
                }
                else
                {
                    iFailed++;
                }
                list.Items.Add(item);
            }
            list.EndUpdate();
            settingModuleInfo.AdjustListViewColumns();
            if (m_statusStrip != null && m_statusStrip.Items.Count > 0)
                m_statusStrip.Items[0].Text = m_szGroupName + ": " + m_folderNode.Nodes.Count + " module(s)" +
                    (iFailed > 0 ? ", " + iFailed + " not answering" : "");
        }
    }
}
