/*
 * Shows the children of the selected tree node in a details ListView, using one of three column
 * layouts: a monitor list of servers, a server's groups with their state, or a group's items with
 * live values. OnSelectedNodeChanged rebuilds the rows. It also detaches the DataChanged handler
 * from the previously shown group and attaches it to the new one. OnDataChange then writes
 * incoming values into the matching rows on the UI thread. Each row's Tag holds the object behind
 * it (the child node's tag, a Subscription or an Item). The context-menu handlers pass those
 * objects to OpcDaComponent.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;

using Opc;
using Opc.Da;

namespace Advantech.OPC.Client
{
    public partial class UCtl_UpdatesListView : UserControl
    {
        /// <summary>
        /// ListVIew Columns for initial
        /// </summary>
        readonly private string[] ColumnNames_Initial = new string[] { "     " };
        /// <summary>
        /// ListVIew Columns for main monitor
        /// </summary>
        readonly private string[] ColumnNames_MainMonitor = new string[] { "OPC Server" };
        /// <summary>
        /// ListVIew Columns for initial 
        /// </summary>
        const int Initial = 0;
        /// <summary>
        /// Initial, MainMonitor_SERVERID and Server_GROUPNAME are all 0, so AdjustColumns always
        /// auto-sizes column 0 in every layout and never hides it.
        /// </summary>
        const int MainMonitor_SERVERID = 0;
        /// <summary>
        /// ListVIew Columns for OPC Server
        /// </summary>
        readonly private string[] ColumnNames_Server = new string[] {"Group Name","Active","Update Rate",
               "Keep Alive Rate","Deadband" };
        /// <summary>
        /// These indices match the positions in ColumnNames_Server and the order in which
        /// OnSelectedNodeChanged adds Active, UpdateRate, KeepAlive and Deadband as subitems.
        /// Reordering either one without the other puts values under the wrong header.
        /// </summary>
        const int Server_GROUPNAME = 0;
        const int Server_ACTIVE = 1;
        const int Server_UPDATERATE = 2;
        const int Server_KEEPALIVERATE = 3;
        const int Server_DEADBAND = 4;
        /// <summary>
        /// ListVIew Columns for groups
        /// </summary>
        readonly private string[] ColumnNames_Subscription = new string[] {"Item ID", "Value",
        "DataType", "Timestamp", "Quality", "Subquality", "Limit", "Result", "Active"};
#region

        /// <summary>
        /// These indices address the nine cells of a group-view row. Subscription_ERROR is the
        /// "Result" column. OnDataChange writes cells 1 to 7, and SetActive writes cell 8.
        /// </summary>
        const int Subscription_ITEMID = 0;
        const int Subscription_VALUE = 1;
        const int Subscription_DATATYPE = 2;
        const int Subscription_TIMESTAMP = 3;
        const int Subscription_QUALITY = 4;
        const int Subscription_SUBQUALITY = 5;
        const int Subscription_LIMIT = 6;
        const int Subscription_ERROR = 7;
        const int Subscription_ACTIVESTATUS = 8;
#endregion
        /// <summary>
        /// Cleared on every node change and set after the first data callback has resized the
        /// columns. Later callbacks therefore leave the column widths alone.
        /// </summary>
        private bool IsColumnAdjusted = false;
        /// <summary>
        /// The node whose children are currently listed. The menu handlers use it to decide whether
        /// selected rows are connections, groups or items.
        /// </summary>
        TreeNode m_TargetNode = null;
        /// <summary>
        /// The group whose DataChanged event this control is attached to. The delete handler
        /// removes items from it.
        /// </summary>
        Subscription m_subscription = null;

        public UCtl_UpdatesListView()
        {
            InitializeComponent();
            // The shared image list must be set before rows are added, because rows carry image
            // indices rather than images.
            ItemListLV.SmallImageList = Resources.Instance.ImageList;
            IsColumnAdjusted = false; // true: an item is selected when startup.
            // Starts with a single blank-header column, so the control shows an empty list until a
            // node is chosen.
            this.SetColumns(ColumnNames_Initial);
            this.AdjustColumns();
        }

        /// <summary>
        /// Adjust columns for its context, just show columns which contain data. 
        /// </summary>
        private void AdjustColumns()
        {
            // Each row must have at least as many cells as there are columns, because SubItems[i]
            // is read for every column. Server rows have 5 cells and group rows have 9, matching
            // their layouts.
            for (int i = 0; i < ItemListLV.Columns.Count; i++)
            {
                if (i == Initial || i == MainMonitor_SERVERID || i == Server_GROUPNAME)
                {
                    // A width of -2 makes WinForms size the column to fit both its header and its
                    // contents.
                    this.ItemListLV.Columns[i].Width = -2;
                }
                else
                {
                    // A column stays visible if any row has text in it. For example, in a group
                    // view before any data arrives, only Item ID and Active have text, so Value
                    // through Result get width 0.
                    bool bNull = true;
                    foreach (ListViewItem lvItem in ItemListLV.Items)
                    {
                        if (lvItem.SubItems[i].Text != "")
                        {
                            bNull = false;
                            this.ItemListLV.Columns[i].Width = -2;
                            break;
                        }
                    }
                    if (bNull)
                    {
                        // hidden if all data are null.
                        this.ItemListLV.Columns[i].Width = 0;
                    }
                }

            }
        }

        /// <summary>
        /// Clear columns and add new columns.
        /// </summary>
        /// <param name="columns"></param>
        private void SetColumns(String[] columns)
        {
            // ListView.Clear removes both rows and columns, so the old layout is gone before the
            // new headers are added.
            ItemListLV.Clear();
            for (int i = 0; i < columns.Length; i++)
            {
                ColumnHeader colHeader = new ColumnHeader();
                colHeader.Text = columns[i];
                this.ItemListLV.Columns.Add(colHeader);
            }
            // No rows exist yet at this point, so every column except the first ends up at width
            // 0. The AdjustColumns call at the end of OnSelectedNodeChanged reveals the ones that
            // have data.
            this.AdjustColumns();
        }

        /// <summary>
        /// Show when the item on TreeView is selected.
        /// </summary>
        /// <param name="node"></param>
        public void OnSelectedNodeChanged(TreeNode node)
        {
            try
            {
                if (OpcDaComponent.IsSubscriptionNode(node))
                {
                    // Shows the wait cursor for 350 ms before a group is displayed.
                    Cursor = Cursors.WaitCursor;
                    Thread.Sleep(350);
                    Cursor = Cursors.Default;
                }
                IsColumnAdjusted = false; // true: an item is selected when startup.

                // set to a new target node
                TreeNode oldNode = m_TargetNode;
                // The previous node is kept so the column layout is rebuilt only when the node
                // kind changes. Selecting another node of the same kind only clears the rows.
                m_TargetNode = node;
                // Detaches from the group shown before. Removing a delegate built from the same
                // method and target removes the earlier subscription. Reselecting the same group
                // first detaches and then reattaches, so the handler is never registered twice.
                if (OpcDaComponent.IsSubscriptionNode(oldNode) && oldNode.Parent != null)
                {
                    Subscription subscription = (Subscription)oldNode.Tag;
                    m_subscription = subscription;
                    m_subscription.DataChanged -= new DataChangedEventHandler(OnDataChange);
                    Cursor = Cursors.WaitCursor;
                    Thread.Sleep(350);
                    Cursor = Cursors.Default;
                }

                // For the monitor node, each row mirrors a child node's text, image and tag. The
                // delete handler later finds a child node by comparing its Tag reference with the
                // row's Tag.
                if (OpcDaComponent.IsDaMonitorNode(node))
                {
                    if (!OpcDaComponent.IsDaMonitorNode(oldNode))
                    {
                        // set the columns from others to main monitor
                        this.SetColumns(ColumnNames_MainMonitor);
                    }
                    else
                    {
                        this.ItemListLV.Items.Clear();
                    }

                    // DA-Monitor
                    for (int i = 0; i < node.Nodes.Count; i++)
                    {
                        ListViewItem lvItem = new ListViewItem(node.Nodes[i].Text.ToString(), node.Nodes[i].ImageIndex);
                        lvItem.Tag = node.Nodes[i].Tag;
                        this.ItemListLV.Items.Add(lvItem);
                    }
                }
                else if (OpcDaComponent.IsServerNode(node))
                {
                    // Switching from any other layout rebuilds the five server columns. Moving
                    // between two servers keeps the headers and only clears the rows.
                    if (!OpcDaComponent.IsServerNode(oldNode))
                    {
                        // set the columns from others to opc server
                        this.SetColumns(ColumnNames_Server);
                    }
                    else
                    {
                        this.ItemListLV.Items.Clear();
                    }

                    // OPC Server
                    for (int i = 0; i < node.Nodes.Count; i++)
                    {
                        ListViewItem lvItem = new ListViewItem(node.Nodes[i].Text.ToString(), node.Nodes[i].ImageIndex);
                        lvItem.Tag = node.Nodes[i].Tag;
                        // Every child of a server node is expected to carry a Subscription in its
                        // Tag; its State supplies the four extra cells.
                        Subscription subscription = (Subscription)node.Nodes[i].Tag;
                        SubscriptionState sbscriptionState = subscription.State;
                        lvItem.SubItems.Add(sbscriptionState.Active.ToString());
                        lvItem.SubItems.Add(sbscriptionState.UpdateRate.ToString());
                        lvItem.SubItems.Add(sbscriptionState.KeepAlive.ToString());
                        lvItem.SubItems.Add(sbscriptionState.Deadband.ToString());
                        this.ItemListLV.Items.Add(lvItem);
                    }
                }
                else if (OpcDaComponent.IsSubscriptionNode(node))
                {
                    // subscription group
                    if (!OpcDaComponent.IsSubscriptionNode(oldNode))
                    {
                        // set the columns from others to opc group
                        this.SetColumns(ColumnNames_Subscription);
                    }
                    else
                    {
                        this.ItemListLV.Items.Clear();
                    }
                    // m_subscription is overwritten here after the detach above, so from now on it
                    // refers to the group being shown.
                    Subscription subscription = (Subscription)node.Tag;
                    m_subscription = subscription; // for update
                    ItemValueResult[] values = null;
                    for (int i = 0; i < subscription.Items.Length; i++)
                    {
                        Item subItem = m_subscription.Items[i];
                        // All value cells start as empty strings and are filled by OnDataChange.
                        // The first AdjustColumns call therefore shows only Item ID and Active.
                        string tmpValue = "";
                        string strType = "";
                        string strDateTime = "";
                        string quality = "";
                        string subQuality = "";
                        string limit = "";
                        string error = "";
                        if (values != null)
                        {
                            ItemValueResult value = values[i];
                            // get the text from value
                            OpcDaComponent.GetStrQuality(value, out tmpValue, out strDateTime, out quality, out subQuality, out limit, out error, out strType);
                        }
                        // added item to grid                        
                        ListViewItem objItem = new ListViewItem((((ItemIdentifier)subscription.Items[i]).ItemName), Resources.IMAGE_YELLOW_SCROLL);
                        // The row's Tag is the Item itself. OnDataChange matches rows to results
                        // by this Item's ClientHandle, and SetActive and the delete and read/write
                        // handlers cast it back to an Item.
                        objItem.Tag = subscription.Items[i];
                        objItem.SubItems.Add(tmpValue);
                        objItem.SubItems.Add(strType);
                        objItem.SubItems.Add(strDateTime);
                        objItem.SubItems.Add(quality);
                        objItem.SubItems.Add(subQuality);
                        objItem.SubItems.Add(limit);
                        objItem.SubItems.Add(error);
                        objItem.SubItems.Add(subItem.Active.ToString());
                        ItemListLV.Items.Add(objItem);
                    }
                    // The handler is attached only after all rows exist, so a callback never
                    // arrives for rows that have not been added yet.
                    m_subscription.DataChanged += new DataChangedEventHandler(OnDataChange);
                }
                // Resizes columns for the rows just built. In a server view, for example, a
                // Deadband of 0 still shows as the text "0", so that column stays visible.
                this.AdjustColumns();
            }
            catch (Exception exc)
            {
                // Any failure while rebuilding is shown to the user and swallowed, which can leave
                // the list partly filled.
                MessageBox.Show(exc.Message);
            }
        }

        /// <summary>
        /// Update the value, quality and timestamp for items. It is a call-back function.
        /// </summary>
        /// <param name="subscriptionHandle"></param>
        /// <param name="requestHandle"></param>
        /// <param name="values"></param>
        private void OnDataChange(object subscriptionHandle, object requestHandle, ItemValueResult[] values)
        {
            // Callbacks can arrive on a non-UI thread. BeginInvoke queues the same call on the UI
            // thread without blocking the caller, and the early return stops the cross-thread path
            // from touching the ListView.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new DataChangedEventHandler(OnDataChange), subscriptionHandle, requestHandle, values);
                return;
            }
            try
            {
                // Results with no ClientHandle are ignored. Every other result is formatted once
                // and then written to each row whose Item has the same handle.
                foreach (ItemValueResult value in values)
                {
                    // check if the change is for a valid item.
                    if (value.ClientHandle != null)
                    {
                        string strValue;
                        string strDatatype;
                        string strTimestamp;
                        string strQuality;
                        string strSubQuality;
                        string strLimit;
                        string strError;
                        // get the text from value
                        OpcDaComponent.GetStrQuality(value, out strValue, out strTimestamp, out strQuality, out strSubQuality, out strLimit, out strError, out strDatatype);
                        // This is a linear scan of all rows for each result, so an update of n
                        // results over m rows does n times m comparisons.
                        foreach (ListViewItem subItem in ItemListLV.Items)
                        {
                            // Rows that do not hold an Item in Tag are skipped. Only a group view
                            // has rows holding an Item.
                            Opc.Da.Item opcDaItem = subItem.Tag as Opc.Da.Item;
                            if (opcDaItem != null && opcDaItem.ClientHandle == value.ClientHandle)
                            {
                                subItem.SubItems[Subscription_VALUE].Text = strValue;
                                subItem.SubItems[Subscription_DATATYPE].Text = strDatatype;
                                subItem.SubItems[Subscription_TIMESTAMP].Text = strTimestamp;
                                subItem.SubItems[Subscription_QUALITY].Text = strQuality;
                                subItem.SubItems[Subscription_SUBQUALITY].Text = strSubQuality;
                                subItem.SubItems[Subscription_LIMIT].Text = strLimit;
                                subItem.SubItems[Subscription_ERROR].Text = strError;
                            }
                        }
                    }
                }
                // After the first batch of values, columns that now hold text are shown. This
                // happens once per node selection.
                if (!IsColumnAdjusted)
                {
                    AdjustColumns();
                    IsColumnAdjusted = true;
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message);
            }
        }

        /// <summary>
        /// Deletes the selected rows according to the kind of node being shown. In monitor view,
        /// the matching child node is disconnected and removed. In server view, the group is
        /// removed from the server. In group view, the item is removed from m_subscription.
        /// </summary>
        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // called delete
            if (OpcDaComponent.IsDaMonitorNode(m_TargetNode))
            {
                // Main Monitor                
                foreach (ListViewItem lvItem in ItemListLV.SelectedItems)
                {
                    // The child node is found by reference equality between its Tag and the row's
                    // Tag. A row with no matching node is left in place.
                    foreach (TreeNode node in m_TargetNode.Nodes)
                    {
                        if (node.Tag == lvItem.Tag)
                        {
                            OpcDaComponent.Disconnect(node);
                            node.Remove();
                            ItemListLV.Items.Remove(lvItem);
                            break;
                        }
                    }
                }
            }
            else if (OpcDaComponent.IsServerNode(m_TargetNode))
            {
                // if target is Server node.
                foreach (ListViewItem lvItem in ItemListLV.SelectedItems)
                {
                    foreach (TreeNode node in m_TargetNode.Nodes)
                    {
                        if (node.Tag == lvItem.Tag)
                        {
                            // The server comes from the shown node's Tag and the group from the
                            // row's Tag. The tree node and the row are removed regardless of what
                            // this call does.
                            OpcDaComponent.UndoCreateSubscription((Opc.Da.Server)m_TargetNode.Tag, (Opc.Da.Subscription)lvItem.Tag);
                            node.Remove();
                            ItemListLV.Items.Remove(lvItem);
                            break;
                        }
                    }
                }
            }
            else if (OpcDaComponent.IsSubscriptionNode(m_TargetNode))
            {
                // if target is subscription.
                foreach (ListViewItem lvItem in ItemListLV.SelectedItems)
                {
                    // In group view a row disappears only when RemoveItem reports success, so rows
                    // for items that could not be removed stay listed.
                    Item item = (Item)lvItem.Tag;
                    if (OpcDaComponent.RemoveItem(m_subscription, item))
                    {
                        ItemListLV.Items.Remove(lvItem);
                    }
                }
            }
        }

        /// <summary>
        /// Chooses the visible menu entries for the current view. Read/Write appears only in a
        /// group view with exactly one selected row. The menu is cancelled in any other view, and
        /// also whenever nothing is selected, even in a server or group view.
        /// </summary>
        private void ctxMenu_Opening(object sender, CancelEventArgs e)
        {
            if (OpcDaComponent.IsServerNode(m_TargetNode))
            {
                activeToolStripMenuItem.Visible = true;
                inactiveToolStripMenuItem.Visible = true;
                toolStripSeparator1.Visible = true;
                readwriteItemToolStripMenuItem.Visible = false;
                toolStripSeparator2.Visible = false;
                deleteToolStripMenuItem.Visible = true;
            }
            else if (OpcDaComponent.IsSubscriptionNode(m_TargetNode))
            {
                activeToolStripMenuItem.Visible = true;
                inactiveToolStripMenuItem.Visible = true;
                toolStripSeparator1.Visible = true;
                if (ItemListLV.SelectedItems.Count == 1)
                {
                    readwriteItemToolStripMenuItem.Visible = true;
                    toolStripSeparator2.Visible = true;
                }
                else
                {
                    readwriteItemToolStripMenuItem.Visible = false;
                    toolStripSeparator2.Visible = false;
                }

                deleteToolStripMenuItem.Visible = true;
            }
            else
            {
                // The monitor view and the blank initial view get no menu at all, so their rows
                // can be deleted only through other code.
                e.Cancel = true;
            }
            if (ItemListLV.SelectedItems.Count == 0)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Active a subscriotion
        /// </summary>
        private void activeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Applies to every selected row: groups in a server view, items in a group view.
            SetActive(true);
        }

        /// <summary>
        /// Deactive a subscriotion
        /// </summary>
        private void inactiveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same path as Set Active, with false.
            SetActive(false);
        }

        /// <summary>
        /// Active/Deactive the subscription or items
        /// </summary>
        /// <param name="bIsActive"></param>
        private void SetActive(bool bIsActive)
        {
            // Rows already in the requested state are skipped, and the Active cell changes only
            // when the OpcDaComponent call reports success. The list therefore never shows a state
            // that was not applied.
            if (OpcDaComponent.IsServerNode(m_TargetNode))
            {
                // sebscribed
                foreach (ListViewItem lvItem in ItemListLV.SelectedItems)
                {
                    if (((Subscription)(lvItem.Tag)).Active != bIsActive)
                    {
                        if (OpcDaComponent.SetActiveSubscription((Subscription)(lvItem.Tag), bIsActive))
                        {
                            lvItem.SubItems[Server_ACTIVE].Text = bIsActive.ToString();
                        }
                    }
                }
            }
            else if (OpcDaComponent.IsSubscriptionNode(m_TargetNode))
            {
                // items
                foreach (ListViewItem lvItem in ItemListLV.SelectedItems)
                {
                    if (((Item)(lvItem.Tag)).Active != bIsActive)
                    {
                        // The shown node's Tag supplies the group, and the row itself is passed
                        // along with its Item.
                        if (OpcDaComponent.SetActiveItem(lvItem, (Subscription)m_TargetNode.Tag, (Item)lvItem.Tag, bIsActive))
                        {
                            lvItem.SubItems[Subscription_ACTIVESTATUS].Text = bIsActive.ToString();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Opens a modal read/write dialog for the first selected row. The DataType cell's text is
        /// passed as the type hint, and it is empty until a data callback has filled it.
        /// </summary>
        private void readwriteItemToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // fix 1017. read/write must execute only when select one row now
            if (OpcDaComponent.IsSubscriptionNode(m_TargetNode))
            {

                // The menu entry is offered only for a single selection, but this check still
                // stops SelectedItems[0] from failing if the handler runs with no selection.
                if (ItemListLV.SelectedItems.Count == 0)
                {
                    MessageBox.Show("Please select an item.");
                    return;
                }
                Subscription subscription = (Subscription)m_TargetNode.Tag;
                Item item = (Item)ItemListLV.SelectedItems[0].Tag;
                string datatype = ItemListLV.SelectedItems[0].SubItems[Subscription_DATATYPE].Text;
                if (subscription == null)
                {
                    MessageBox.Show("Null exception: subscription");
                    return;
                }
                if (item == null)
                {
                    MessageBox.Show("Null exception: item");
                    return;
                }
                // ShowDialog blocks until the dialog closes. Data callbacks keep updating the list
                // meanwhile, because they are queued onto the UI thread that the modal loop still
                // pumps.
                FormReadWriteItemValue form = new FormReadWriteItemValue(subscription, item, datatype);
                form.ShowDialog();
                form = null;
            }
        }
    }
}
