/*
 * Tries each COM port from the lower to the upper number, opening it and asking for reader info,
 * and stops at the first port that answers. The found reader's port is left open. The reader
 * object becomes the Tag of a new node under the RFID root, which is created if absent and emptied
 * of older readers first.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Advantech.RFID
{
    /// <summary>
    /// Finds the RFID reader on the COM ports of a range and adds it to the device tree under the
    /// RFID root, as "Reader ..."; the reader's port stays open for its pages.
    /// </summary>
    public class FormSearchReader : Form
    {
        private TreeView m_tree;
        private RFIDReaderObj m_reader;
        private NumericUpDown nudFrom;
        private NumericUpDown nudTo;
        private Button btnSearch;
        private Label lblResult;

        public FormSearchReader(ref TreeView tree, ref RFIDReaderObj reader)
        {
            m_tree = tree;
            m_reader = reader;
            InitializeComponent();
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            bool bFound = false;
            // The loop stops once a reader is found. If From exceeds To, the loop never runs and
            // "No reader found." is shown. For example, with a range of 1 to 16 and the reader on
            // COM5, ports 1 to 4 are tried and closed, and the loop ends at 5.
            for (int port = (int)nudFrom.Value; port <= (int)nudTo.Value && !bFound; port++)
            {
                lblResult.Text = "Searching COM" + port + "...";
                // Refresh repaints the label at once, since the loop blocks the UI thread.
                lblResult.Refresh();
                // Closing before each try releases the port held by the previous attempt or an
                // earlier search.
                RFIDReaderLib.CloseRfidComPort(ref m_reader);
                m_reader.comPort = port;
                if (RFIDReaderLib.OpenRfidComPort(ref m_reader) != RFIDReaderLib.RFID_SUCCESS)
                    continue;
                // An open port alone is not enough: only a port whose device answers GetReaderInfo
                // stays open.
                if (RFIDReaderLib.GetReaderInfo(ref m_reader) == RFIDReaderLib.RFID_SUCCESS)
                    bFound = true;
                else
                    RFIDReaderLib.CloseRfidComPort(ref m_reader);
            }
            Cursor = Cursors.Default;
            if (!bFound)
            {
                lblResult.Text = "No reader found.";
                return;
            }
            lblResult.Text = "Found " + m_reader.readerName + " on COM" + m_reader.comPort + ".";
            TreeNode root = null;
            foreach (TreeNode node in m_tree.Nodes)
                if (node.Text == "RFID")
                    root = node;
            if (root == null)
                root = m_tree.Nodes.Add("RFID");
            // Clearing removes earlier reader nodes and their tag nodes, leaving only this reader.
            root.Nodes.Clear();
            TreeNode readerNode = root.Nodes.Add("Reader " + m_reader.readerName + " (COM" + m_reader.comPort + ")");
            readerNode.ImageIndex = 2;
            readerNode.SelectedImageIndex = 2;
            readerNode.Tag = m_reader;
            root.Expand();
        }

        private void InitializeComponent()
        {
            Label lblFrom = new Label { Text = "COM port from", Location = new Point(12, 15), Size = new Size(90, 20) };
            Label lblTo = new Label { Text = "to", Location = new Point(172, 15), Size = new Size(20, 20) };
            this.nudFrom = new NumericUpDown { Name = "nudFrom", Minimum = 1, Maximum = 255, Value = 1, Location = new Point(104, 12), Size = new Size(60, 20) };
            this.nudTo = new NumericUpDown { Name = "nudTo", Minimum = 1, Maximum = 255, Value = 16, Location = new Point(196, 12), Size = new Size(60, 20) };
            this.btnSearch = new Button { Name = "btnSearch", Text = "Search", Location = new Point(266, 10), Size = new Size(80, 24) };
            this.btnSearch.Click += new EventHandler(this.btnSearch_Click);
            this.lblResult = new Label { Name = "lblResult", Location = new Point(12, 48), Size = new Size(334, 40) };
            this.ClientSize = new Size(360, 100);
            this.Controls.AddRange(new Control[] { lblFrom, lblTo, this.nudFrom, this.nudTo, this.btnSearch, this.lblResult });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "FormSearchReader";
            this.Text = "Search RFID Reader";
        }
    }
}
