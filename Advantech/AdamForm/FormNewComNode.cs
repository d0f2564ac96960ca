/*
 * Adds a COM port number typed by the user to the port tree. Add builds the name "COMn" and keeps
 * the roots from m_iRoots that exist and have no child with that text. It appends a new node,
 * tagged with the number, to each of those roots. The dialog closes with OK only if some node was
 * added.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace Advantech.AdamForm
{
    /// <summary>
    /// Adds a COM port that the start-up probe did not list (it probes COM1 to COM4) to the tree:
    /// a node "COMn" with the port number as its Tag under each of the Serial, ADAM4500_5510Series
    /// and Wireless Sensor Networks roots (roots 0, 3 and 4) that does not hold it yet, as the main
    /// window adds the ports it finds.
    /// </summary>
    public class FormNewComNode : System.Windows.Forms.Form
    {
        /// <summary>
        /// Top-level node indexes that get the port; an index not below the tree's root count is
        /// skipped.
        /// </summary>
        private static readonly int[] m_iRoots = { 0, 3, 4 };
        private TreeView m_TreeView;

        private System.Windows.Forms.Label labelPort;
        private System.Windows.Forms.NumericUpDown numPort;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnCancel;

        public FormNewComNode(ref TreeView i_TreeView)
        {
            InitializeComponent();
            m_TreeView = i_TreeView;
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            int iPort = (int)numPort.Value;
            string szPort = "COM" + iPort.ToString();
            // the roots that do not hold the port yet
            int[] iRoots = m_iRoots.Where(iRoot => iRoot < m_TreeView.Nodes.Count && !m_TreeView.Nodes[iRoot].Nodes.Cast<TreeNode>().Any(node => node.Text == szPort)).ToArray();
            // Example: COM5 is already under roots 0 and 3 of a four-root tree, and root 4 does
            // not exist, so no root is left; only the message shows and the dialog stays open.
            if (iRoots.Length == 0)
            {
                MessageBox.Show(szPort + " is in the list already.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            m_TreeView.BeginUpdate();
            foreach (int iRoot in iRoots)
            {
                TreeNode tn = new TreeNode(szPort);
                tn.Tag = iPort;
                tn.ImageIndex = 5;
                tn.SelectedImageIndex = 6;
                m_TreeView.Nodes[iRoot].Nodes.Add(tn);
            }
            m_TreeView.EndUpdate();
            // Setting DialogResult closes the modal dialog.
            this.DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.labelPort = new System.Windows.Forms.Label();
            this.numPort = new System.Windows.Forms.NumericUpDown();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.labelPort.Location = new System.Drawing.Point(12, 16);
            this.labelPort.Size = new System.Drawing.Size(80, 20);
            this.labelPort.Text = "COM port";
            this.numPort.Location = new System.Drawing.Point(96, 12);
            this.numPort.Name = "numPort";
            this.numPort.Minimum = 1;
            this.numPort.Maximum = 255;
            this.numPort.Value = 5;
            this.numPort.Size = new System.Drawing.Size(80, 20);
            this.btnAdd.Location = new System.Drawing.Point(12, 48);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(80, 24);
            this.btnAdd.Text = "Add";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(100, 48);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 24);
            this.btnCancel.Text = "Cancel";
            this.AcceptButton = this.btnAdd;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(196, 84);
            this.Controls.Add(this.labelPort);
            this.Controls.Add(this.numPort);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Add COM Port";
            this.ResumeLayout(false);
        }
    }
}
