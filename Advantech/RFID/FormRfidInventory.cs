/*
 * Runs a tag inventory on an open reader and shows each tag's EPC and module in the list. It then
 * rebuilds the device tree under the RFID root, so every reader node holds one node per tag plus
 * "Batch". GetTagList returns null until StartTagInventory has succeeded once.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Advantech.RFID
{
    /// <summary>
    /// Lists the tags in the reader's field and puts them under the reader's node in the device
    /// tree (each with the tag as its Tag), with a "Batch" node for writing several at once.
    /// </summary>
    public class FormRfidInventory : Form
    {
        private TreeView m_tree;
        private RFIDReaderObj m_reader;
        private List<RFIDTagObj> m_tagList;
        private ListView lvTags;
        private Button btnOK;

        public FormRfidInventory(ref TreeView tree, ref RFIDReaderObj reader)
        {
            m_tree = tree;
            m_reader = reader;
            InitializeComponent();
        }

        /// <summary>
        /// Reads the tags; false, after saying why, when the reader is not found or does not
        /// answer.
        /// </summary>
        public bool StartTagInventory()
        {
            // A zero portHandler is treated as no open reader, so no inventory is tried.
            if (m_reader == null || m_reader.portHandler == 0)
            {
                MessageBox.Show("Please search the RFID reader first.", "Search Tags", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            List<RFIDTagObj> tagList;
            int ret = RFIDReaderLib.TagInventory(m_reader, out tagList);
            if (ret != RFIDReaderLib.RFID_SUCCESS)
            {
                MessageBox.Show("Failed to search tags." + RFIDReaderLib.GetErrorDesc(ret, m_reader.comPort), "Search Tags", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            // m_tagList is replaced only after a successful inventory, so a failed retry keeps the
            // previous list.
            m_tagList = tagList;
            lvTags.Items.Clear();
            foreach (RFIDTagObj tag in tagList)
                lvTags.Items.Add(new ListViewItem(new[] { tag.epc, "ADAM-" + tag.moduleId }));
            // Only roots whose text is exactly "RFID" are touched. Every reader node under them
            // gets the same tag list, and each is cleared first so that repeated searches do not
            // duplicate nodes.
            foreach (TreeNode root in m_tree.Nodes)
            {
                if (root.Text != "RFID")
                    continue;
                foreach (TreeNode readerNode in root.Nodes)
                {
                    readerNode.Nodes.Clear();
                    foreach (RFIDTagObj tag in tagList)
                        readerNode.Nodes.Add(new TreeNode("ADAM-" + tag.moduleId + " (" + tag.epc + ")") { Tag = tag, ImageIndex = 2, SelectedImageIndex = 2 });
                    // "Batch" is added only when at least one tag was found, so an empty field
                    // leaves the reader node with no children.
                    if (tagList.Count > 0)
                        readerNode.Nodes.Add("Batch");
                    readerNode.Expand();
                }
            }
            return true;
        }

        public List<RFIDTagObj> GetTagList()
        {
            // Null before the first successful StartTagInventory.
            return m_tagList;
        }

        private void InitializeComponent()
        {
            this.lvTags = new ListView { Name = "lvTags", View = View.Details, FullRowSelect = true, Location = new Point(12, 12), Size = new Size(360, 200) };
            this.lvTags.Columns.Add("EPC", 240);
            this.lvTags.Columns.Add("Module", 100);
            this.btnOK = new Button { Name = "btnOK", Text = "OK", DialogResult = DialogResult.OK, Location = new Point(292, 220), Size = new Size(80, 24) };
            this.AcceptButton = this.btnOK;
            this.ClientSize = new Size(384, 256);
            this.Controls.AddRange(new Control[] { this.lvTags, this.btnOK });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "FormRfidInventory";
            this.Text = "RFID Tags";
        }
    }
}
