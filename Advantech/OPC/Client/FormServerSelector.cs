/*
 * A server picker: the tree starts with clones of the local-servers and local-network root nodes
 * from OpcDaComponent, which also fills nodes as they expand. ShowDialog(spec) retargets those
 * roots, lists the local servers, runs the dialog and returns the Opc.Server kept from the chosen
 * node's Tag. OK is enabled only while a server node is selected, and a double click on a server
 * node closes the dialog with OK.
 */
using System;
using System.Windows.Forms;

namespace Advantech.OPC.Client
{
    /// <summary>
    /// Dialog that lists the servers of one specification on this machine and on the network hosts,
    /// and returns the one the user picks.
    /// </summary>
    public class FormServerSelector : System.Windows.Forms.Form
    {
        private System.Windows.Forms.TreeView treeView;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private TreeNode m_localServers;
        private TreeNode m_localNetwork;
        private Opc.Server m_server = null;

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.treeView = new System.Windows.Forms.TreeView();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // treeView
            // 
            this.treeView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.treeView.HideSelection = false;
            this.treeView.Location = new System.Drawing.Point(8, 8);
            this.treeView.Name = "treeView";
            this.treeView.Size = new System.Drawing.Size(316, 280);
            this.treeView.TabIndex = 0;
            this.treeView.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(OpcDaComponent.treeView_BeforeExpand);
            this.treeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView_AfterSelect);
            this.treeView.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeView_NodeMouseDoubleClick);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Enabled = false;
            this.btnOK.Location = new System.Drawing.Point(168, 296);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(249, 296);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            // 
            // FormServerSelector
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(332, 327);
            this.Controls.Add(this.treeView);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.MinimizeBox = false;
            this.MaximizeBox = false;
            this.Name = "FormServerSelector";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// The specification sets only the title here; the roots stay unfilled until ShowDialog.
        /// </summary>
        public FormServerSelector(Opc.Specification i_specification)
        {
            InitializeComponent();
            this.Text = "Select " + i_specification.Description + " Server";
            this.treeView.ImageList = Resources.Instance.ImageList;
            m_localServers = OpcDaComponent.GetTreeNodeClone_LocalServer();
            m_localNetwork = OpcDaComponent.GetTreeNodeClone_LocalNetwork();
            this.treeView.Nodes.Add(m_localServers);
            this.treeView.Nodes.Add(m_localNetwork);
        }

        /// <summary>
        /// Shows the servers of the specification and returns the chosen one, or null on cancel.
        /// </summary>
        public Opc.Server ShowDialog(Opc.Specification i_specification)
        {
            // The roots browse again only when the specification differs from the last one; the
            // local servers are listed at once, the network hosts when expanded.
            OpcDaComponent.ChangeSpecification(i_specification, m_localServers, m_localNetwork);
            OpcDaComponent.GetExpandChilds(m_localServers);
            if (this.ShowDialog() != DialogResult.OK)
                return null;
            return m_server;
        }

        private void treeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // The choice is kept here: the tree may drop its selection when the dialog closes.
            m_server = OpcDaComponent.IsServerNode(e.Node) ? (Opc.Server)e.Node.Tag : null;
            this.btnOK.Enabled = (m_server != null);
        }

        private void treeView_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (OpcDaComponent.IsServerNode(e.Node))
            {
                // Selecting raises AfterSelect, which stores m_server before DialogResult closes
                // the form.
                this.treeView.SelectedNode = e.Node;
                this.DialogResult = DialogResult.OK;
            }
        }
    }
}
