/*
 * Lets the user pick items from a server's address space and adds them to an existing group.
 * ShowDialog builds a one-root tree for the group's server and shows the form modally; the
 * BeforeExpand handler in OpcDaComponent fills deeper levels as the user opens them. After OK,
 * GetCheckedItems walks the whole tree recursively and collects checked item nodes whose names the
 * group does not hold yet. All of them go to the server in one AddItems call. Items that fail on
 * their own are reported one by one, but the dialog still returns OK.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Opc.Da;

namespace Advantech.OPC.Client
{
    /// <summary>
    /// Dialog that browses the server of a group and adds the checked items to the group.
    /// </summary>
    public class FormSubscriptionAddItems : System.Windows.Forms.Form
    {
        private System.Windows.Forms.TreeView treeView;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;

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
            this.treeView.CheckBoxes = true;
            this.treeView.HideSelection = false;
            this.treeView.Location = new System.Drawing.Point(8, 8);
            this.treeView.Name = "treeView";
            this.treeView.Size = new System.Drawing.Size(316, 280);
            this.treeView.TabIndex = 0;
            this.treeView.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(OpcDaComponent.treeView_BeforeExpand);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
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
            // FormSubscriptionAddItems
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(332, 327);
            this.Controls.Add(this.treeView);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSubscriptionAddItems";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Add Items";
            this.ResumeLayout(false);
        }
        #endregion

        public FormSubscriptionAddItems()
        {
            InitializeComponent();
            // Set after InitializeComponent, because the tree view exists only from then on; image
            // indexes such as Resources.IMAGE_LOCAL_SERVER_On refer to this shared list.
            this.treeView.ImageList = Resources.Instance.ImageList;
        }

        /// <summary>
        /// Shows the address space of the group's server; on OK the checked items are added to
        /// the group.
        /// </summary>
        public DialogResult ShowDialog(ref Opc.Da.Subscription io_subscription)
        {
            Opc.Da.Server server = io_subscription.Server;
            TreeNode serverNode = new TreeNode(server.Name);
            serverNode.ImageIndex = serverNode.SelectedImageIndex = Resources.IMAGE_LOCAL_SERVER_On;
            serverNode.Tag = server;
            // The placeholder lets the first expansion browse the server.
            serverNode.Nodes.Add(new TreeNode());
            this.treeView.Nodes.Clear();
            this.treeView.Nodes.Add(serverNode);
            // Runs on the root before the form is shown, so its first level is in place when the
            // dialog opens; deeper levels go through the BeforeExpand handler.
            OpcDaComponent.GetExpandChilds(serverNode);

            // The base parameterless ShowDialog; OK comes from btnOK's DialogResult or from Enter
            // through AcceptButton.
            DialogResult result = this.ShowDialog();
            if (result != DialogResult.OK)
                return result;

            List<Item> items = new List<Item>();
            this.GetCheckedItems(serverNode, io_subscription, items);
            // If nothing is checked, or every checked item is already in the group, the result is
            // Cancel rather than OK.
            if (items.Count == 0)
                return DialogResult.Cancel;
            try
            {
                // One batch call with one ItemResult per item sent; a failed result only shows a
                // message, so OK means the call itself completed.
                ItemResult[] results = io_subscription.AddItems(items.ToArray());
                foreach (ItemResult itemResult in results)
                {
                    if (!itemResult.ResultID.Succeeded())
                        MessageBox.Show(itemResult.ItemName + ": " + itemResult.ResultID.ToString());
                }
            }
            catch (Exception excep)
            {
                // Any exception from the call is shown and turned into Cancel.
                MessageBox.Show(excep.Message);
                return DialogResult.Cancel;
            }
            return result;
        }

        /// <summary>
        /// Collects the checked item nodes below the node that the group does not hold yet.
        /// </summary>
        private void GetCheckedItems(TreeNode i_node, Opc.Da.Subscription i_subscription, List<Item> o_items)
        {
            // Every child is tested and then descended into, so checked items below unchecked
            // branches are still collected. Nodes never expanded hold only an empty node with a
            // null Tag, which the cast below skips.
            foreach (TreeNode node in i_node.Nodes)
            {
                BrowseElement element = node.Tag as BrowseElement;
                if (node.Checked && element != null && element.IsItem
                    && Array.Find(i_subscription.Items, held => held.ItemName == element.ItemName) == null)
                {
                    Item item = new Item();
                    item.ItemName = element.ItemName;
                    item.ItemPath = element.ItemPath;
                    // The item name doubles as the client handle, as in OpcDaComponent.ReadChildDaData.
                    item.ClientHandle = item.ItemName;
                    // Active only counts when ActiveSpecified is also set, so both are set
                    // together.
                    item.Active = true;
                    item.ActiveSpecified = true;
                    o_items.Add(item);
                }
                this.GetCheckedItems(node, i_subscription, o_items);
            }
        }
    }
}
