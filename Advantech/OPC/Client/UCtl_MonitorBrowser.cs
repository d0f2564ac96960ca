/*
 * A user control that shows OPC monitors as a tree and drives them from a right-click menu. At
 * load it adds a DA monitor root and an AE monitor root. Servers go under these roots, and DA
 * subscriptions ("groups") go under DA servers. Each node's Tag holds its server or subscription,
 * and the handlers cast it according to the node kind. A right-click first selects the node under
 * the cursor; the menu's Opening handler then picks the items for that node kind, and each click
 * handler acts on the selected node, passing tree and server work to OpcDaComponent and reporting
 * changes to the host through the two events.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Advantech.OPC.Client
{
	public class UCtl_MonitorBrowser : System.Windows.Forms.UserControl
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.TreeView treeView;
		private System.Windows.Forms.ContextMenuStrip ctxMenu;
		private System.Windows.Forms.ToolStripMenuItem addOPCServerToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem addGroupToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem connectToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem disconnectToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem deleteServerToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem addItemsToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripMenuItem propertiesToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripMenuItem deleteGroupToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem enableToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem activeToolStripMenuItem;

        /// <summary>
        /// Raised with the affected node when the selection changes, and after a server, group or
        /// items are added or a server is disconnected, so the host can refresh its view of that
        /// node.
        /// </summary>
        public event SelectedNodeChangedCallback SelectedNodeChanged = null;
		/// <summary>
		/// Carries AE subscriptions, which get no tree node here. The flag is false when
		/// ConnectTargetServer creates a subscription and true when
		/// deleteServerToolStripMenuItem_Click reports one before the server is deleted.
		/// </summary>
		public event SubscriptionActionEventHandler SubscriptionAction = null;

        /// <summary>
        /// Counter used to name AE subscriptions. It is incremented before use, so the first name
        /// is "Subscription001". With the "{0,3:000}" format, 1 gives "001" and 1000 gives "1000",
        /// since the width is a minimum and digits are never cut.
        /// </summary>
        private int m_count;

        /// <summary>
        /// Disposing components also disposes ctxMenu, because InitializeComponent creates the menu
        /// with that container. The tree view is disposed by the base class as a child control.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.treeView = new System.Windows.Forms.TreeView();
            this.ctxMenu = new System.Windows.Forms.ContextMenuStrip( this.components );
            this.addOPCServerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addGroupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addItemsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.connectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.disconnectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.enableToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.propertiesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.deleteServerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteGroupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.activeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ctxMenu.SuspendLayout();
            this.SuspendLayout();
			// 
			// treeView
			// 
            this.treeView.ContextMenuStrip = this.ctxMenu;
            this.treeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView.HideSelection = false;
            this.treeView.Location = new System.Drawing.Point( 0, 0 );
            this.treeView.Name = "treeView";
            this.treeView.Size = new System.Drawing.Size( 236, 241 );
            this.treeView.TabIndex = 0;
            this.treeView.AfterSelect += new TreeViewEventHandler( this.treeView_AfterSelect );
            this.treeView.MouseDown += new MouseEventHandler( this.treeView_MouseDown );
			// 
			// ctxMenu
			// 
            this.ctxMenu.Items.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.addOPCServerToolStripMenuItem,
            this.addGroupToolStripMenuItem,
            this.addItemsToolStripMenuItem,
            this.toolStripSeparator1,
            this.connectToolStripMenuItem,
            this.disconnectToolStripMenuItem,
            this.enableToolStripMenuItem,
            this.activeToolStripMenuItem,
            this.propertiesToolStripMenuItem,
            this.toolStripSeparator2,
            this.deleteServerToolStripMenuItem,
            this.deleteGroupToolStripMenuItem} );
            this.ctxMenu.Name = "ctxMenu";
            this.ctxMenu.Size = new System.Drawing.Size( 153, 258 );
            this.ctxMenu.Opening += new System.ComponentModel.CancelEventHandler( this.ctxMenu_Opening );
			// 
			// addOPCServerToolStripMenuItem
			// 
            this.addOPCServerToolStripMenuItem.Name = "addOPCServerToolStripMenuItem";
            this.addOPCServerToolStripMenuItem.Size = new System.Drawing.Size( 152, 22 );
            this.addOPCServerToolStripMenuItem.Text = "Add OPC Server";
            this.addOPCServerToolStripMenuItem.Click += new EventHandler( this.addOPCServerToolStripMenuItem_Click );
			// 
			// addGroupToolStripMenuItem
			// 
            this.addGroupToolStripMenuItem.Name = "addGroupToolStripMenuItem";
            this.addGroupToolStripMenuItem.Size = new System.Drawing.Size( 152, 22 );
            this.addGroupToolStripMenuItem.Text = "Add Group";
            this.addGroupToolStripMenuItem.Click += new EventHandler( this.addGroupToolStripMenuItem_Click );
			// 
			// addItemsToolStripMenuItem
			// 
            this.addItemsToolStripMenuItem.Name = "addItemsToolStripMenuItem";
            this.addItemsToolStripMenuItem.Size = new System.Drawing.Size( 152, 22 );
            this.addItemsToolStripMenuItem.Text = "Add Items";
            this.addItemsToolStripMenuItem.Click += new EventHandler( this.addItemsToolStripMenuItem_Click );
			// 
			// toolStripSeparator1
			// 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size( 149, 6 );
			// 
			// connectToolStripMenuItem
			// 
            this.connectToolStripMenuItem.Name = "connectToolStripMenuItem";
            this.connectToolStripMenuItem.Size = new System.Drawing.Size( 152, 22 );
            this.connectToolStripMenuItem.Text = "Connect";
            this.connectToolStripMenuItem.Click += new EventHandler( this.connectToolStripMenuItem_Click );
			// 
			// disconnectToolStripMenuItem
			// 
            this.disconnectToolStripMenuItem.Name = "disconnectToolStripMenuItem";
            this.disconnectToolStripMenuItem.Size = new System.Drawing.Size( 152, 22 );
            this.disconnectToolStripMenuItem.Text = "Disconnect";
            this.disconnectToolStripMenuItem.Click += new EventHandler( this.disconnectToolStripMenuItem_Click );
			// 
			// enableToolStripMenuItem
			// 
            this.enableToolStripMenuItem.Name = "enableToolStripMenuItem";
            this.enableToolStripMenuItem.Size = new System.Drawing.Size( 152, 22 );
            this.enableToolStripMenuItem.Text = "Enabled";
            this.enableToolStripMenuItem.Click += new EventHandler( this.enableToolStripMenuItem_Click );
			// 
			// propertiesToolStripMenuItem
			// 
            this.propertiesToolStripMenuItem.Name = "propertiesToolStripMenuItem";
            this.propertiesToolStripMenuItem.Size = new System.Drawing.Size( 152, 22 );
            this.propertiesToolStripMenuItem.Text = "Properties";
            this.propertiesToolStripMenuItem.Click += new EventHandler( this.propertiesToolStripMenuItem_Click );
			// 
			// toolStripSeparator2
			// 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size( 149, 6 );
			// 
			// deleteServerToolStripMenuItem
			// 
            this.deleteServerToolStripMenuItem.Name = "deleteServerToolStripMenuItem";
            this.deleteServerToolStripMenuItem.Size = new System.Drawing.Size( 152, 22 );
            this.deleteServerToolStripMenuItem.Text = "Delete Server";
            this.deleteServerToolStripMenuItem.Click += new EventHandler( this.deleteServerToolStripMenuItem_Click );
			// 
			// deleteGroupToolStripMenuItem
			// 
            this.deleteGroupToolStripMenuItem.Name = "deleteGroupToolStripMenuItem";
            this.deleteGroupToolStripMenuItem.Size = new System.Drawing.Size( 152, 22 );
            this.deleteGroupToolStripMenuItem.Text = "Delete Group";
            this.deleteGroupToolStripMenuItem.Click += new EventHandler( this.deleteGroupToolStripMenuItem_Click );
			// 
			// activeToolStripMenuItem
			// 
            this.activeToolStripMenuItem.Name = "activeToolStripMenuItem";
            this.activeToolStripMenuItem.Size = new System.Drawing.Size( 152, 22 );
            this.activeToolStripMenuItem.Text = "Active";
            this.activeToolStripMenuItem.Click += new EventHandler( this.activeToolStripMenuItem_Click );
			// 
			// UCtl_MonitorBrowser
			// 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 12F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add( this.treeView );
            this.Name = "UCtl_MonitorBrowser";
            this.Size = new System.Drawing.Size( 236, 241 );
            this.Load += new EventHandler( this.UCtl_MonitorBrowser_Load );
            this.ctxMenu.ResumeLayout( false );
            this.ResumeLayout( false );
        }
		#endregion

        /// <summary>
        /// Returns the inner tree view itself, so the host can read or change its nodes directly
        /// without going through this control's handlers.
        /// </summary>
        public System.Windows.Forms.TreeView View
        {
            get { return this.treeView; }
        }

		public UCtl_MonitorBrowser()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            // Zero here makes the first AE subscription created by ConnectTargetServer number 1.
            m_count = 0;
		}

		/// <summary>
		/// Runs once, when the control is first loaded.
		/// </summary>
		private void UCtl_MonitorBrowser_Load(object sender, EventArgs e)
		{
			// The image list is set before any node is added so that the nodes' image indices
			// resolve against it.
			this.treeView.ImageList = Resources.Instance.ImageList;
            // add OPC DA Monitor node
            TreeNode node = OpcDaComponent.GetTreeNodeClone_DaMonitor();
            // The DA monitor root becomes Nodes[0] and the AE monitor root becomes Nodes[1]. Both
            // are clones supplied by OpcDaComponent.
            this.treeView.Nodes.Add( node );
            // add OPC AE Monitor node
            node = OpcDaComponent.GetTreeNodeClone_AeMonitor();
            this.treeView.Nodes.Add( node );
		}

        /// <summary>
        /// Hands each server node (a direct child of a monitor root) to OpcDaComponent.Clear, then
        /// removes every node, roots included. Only Load adds the roots, so nothing in this class
        /// puts them back after a Clear.
        /// </summary>
        public void Clear()
        {
            foreach (TreeNode node in this.treeView.Nodes)
            {
                foreach (TreeNode child_node in node.Nodes)
                {
                    OpcDaComponent.Clear(child_node);
                }
            }
            this.treeView.Nodes.Clear();
        }

		#region treeView_MouseDown
        /// <summary>
        /// Only the right button is handled. Selecting the clicked node first makes the context
        /// menu and its handlers act on that node. A click on empty space gives a null node, which
        /// clears the selection, and Opening then cancels the menu.
        /// </summary>
        private void treeView_MouseDown( object sender, MouseEventArgs e )
        {
            if( e.Button == MouseButtons.Right )
            {
				// Get the tree node at the location of the mouse click
                TreeNode node = this.treeView.GetNodeAt(e.X, e.Y);
                // Select that node
                this.treeView.SelectedNode = node;
            }
        }
		#endregion

        #region - add OPC server -
        /// <summary>
        /// The selected monitor root decides the specification. DA 2.0 is used under the DA root
        /// and AE 1.0 under the AE root; any other node only shows an error.
        /// </summary>
        private void addOPCServerToolStripMenuItem_Click( object sender, EventArgs e )
        {
            TreeNode node = this.treeView.SelectedNode;
            // Repaints the host before the modal selector dialog opens.
            this.Parent.Refresh();
            FormServerSelector dlg;
            if (OpcDaComponent.IsDaMonitorNode(node))
            {
                dlg = new FormServerSelector(Opc.Specification.COM_DA_20);
                // A null result means no server was chosen, and then nothing is added.
                Opc.Server server = dlg.ShowDialog(Opc.Specification.COM_DA_20);
                dlg = null;
                if (server != null)
                {
                    System.Windows.Forms.TreeNode serverNode = OpcDaComponent.GetTreeNodeClone_SingleServer(server);
                    this.treeView.SelectedNode.Nodes.Add(serverNode);
                    this.treeView.SelectedNode.Expand();
                    // The monitor root is still selected, so the event reports the root with its
                    // new child.
                    if (this.SelectedNodeChanged != null)
                    {
                        this.SelectedNodeChanged(this.treeView.SelectedNode);
                    }
                }
            }
            else if (OpcDaComponent.IsAeMonitorNode(node))
            {
                dlg = new FormServerSelector(Opc.Specification.COM_AE_10);
                Opc.Server server = dlg.ShowDialog(Opc.Specification.COM_AE_10);
                dlg = null;
                if (server != null)
                {
                    System.Windows.Forms.TreeNode serverNode = OpcDaComponent.GetTreeNodeClone_SingleServer(server);
                    this.treeView.SelectedNode.Nodes.Add(serverNode);
                    this.treeView.SelectedNode.Expand();
                    if (this.SelectedNodeChanged != null)
                    {
                        this.SelectedNodeChanged(this.treeView.SelectedNode);
                    }
                    // connect the target server
                    this.treeView.SelectedNode = serverNode;
                    // Selecting the new node fires AfterSelect, which raises SelectedNodeChanged
                    // again for the server. The cast relies on the AE selector returning an
                    // Opc.Ae.Server.
                    server = (Opc.Ae.Server)this.treeView.SelectedNode.Tag;
                    if (!server.IsConnected)
                    {
                        // ConnectTargetServer works on the selected node, which is why the
                        // selection moves to the new server first. For an AE server this call also
                        // creates its first subscription.
                        this.ConnectTargetServer();
                    }
                }
            }
            else
            {
                dlg = null;
                MessageBox.Show("Error! Can not find target monitor tree node.");
            }
        }
        #endregion

        #region - Context Menu -
        /// <summary>
        /// Every branch sets Visible on all twelve items, because the items keep their state from
        /// the last time the menu opened. Setting e.Cancel stops the menu from showing.
        /// </summary>
        private void ctxMenu_Opening( object sender, System.ComponentModel.CancelEventArgs e )
        {
            TreeNode node = this.treeView.SelectedNode;
            // No node is selected, for example after a right-click on empty space.
            if (node == null)
            {
                e.Cancel = true;
                return;
            }
            else if (OpcDaComponent.IsDaMonitorNode(node))
            {
                // initialize all menu items 
                this.addOPCServerToolStripMenuItem.Visible = true;
                this.addGroupToolStripMenuItem.Visible = false;
                this.addItemsToolStripMenuItem.Visible = false;
                this.toolStripSeparator1.Visible = false;
                this.connectToolStripMenuItem.Visible = false;
                this.disconnectToolStripMenuItem.Visible = false;
                this.enableToolStripMenuItem.Visible = false;
                this.activeToolStripMenuItem.Visible = false;
                this.propertiesToolStripMenuItem.Visible = false;
                this.toolStripSeparator2.Visible = false;
                this.deleteServerToolStripMenuItem.Visible = false;
                this.deleteGroupToolStripMenuItem.Visible = false;
            }
            else if (OpcDaComponent.IsAeMonitorNode(node))
            {
                // If any AE node exists, it is also a sink server. Do not support another sink server. Then, stop pop-up menu.
                if (node.Nodes.Count > 0) e.Cancel = true;

                // initialize all menu items 
                this.addOPCServerToolStripMenuItem.Visible = true;
                this.addGroupToolStripMenuItem.Visible = false;
                this.addItemsToolStripMenuItem.Visible = false;
                this.toolStripSeparator1.Visible = false;
                this.connectToolStripMenuItem.Visible = false;
                this.disconnectToolStripMenuItem.Visible = false;
                this.enableToolStripMenuItem.Visible = false;
                this.activeToolStripMenuItem.Visible = false;
                this.propertiesToolStripMenuItem.Visible = false;
                this.toolStripSeparator2.Visible = false;
                this.deleteServerToolStripMenuItem.Visible = false;
                this.deleteGroupToolStripMenuItem.Visible = false;
            }
            else if( OpcDaComponent.IsServerNode( node ) )
            {
                // Reaching this branch means node.Tag holds an Opc.Server, the base type of both
                // DA and AE servers.
                Opc.Server server = (Opc.Server)node.Tag;
                if( OpcDaComponent.IsDaServerNode( node ) )
                {
                    // initialize all menu items 
                    this.addOPCServerToolStripMenuItem.Visible = false;
                    this.addGroupToolStripMenuItem.Visible = true;
                    this.addItemsToolStripMenuItem.Visible = false;
                    this.toolStripSeparator1.Visible = true;
                    this.connectToolStripMenuItem.Visible = true;
                    this.disconnectToolStripMenuItem.Visible = true;
                    this.enableToolStripMenuItem.Visible = false;
                    this.activeToolStripMenuItem.Visible = false;
                    this.propertiesToolStripMenuItem.Visible = false;
                    this.toolStripSeparator2.Visible = true;
                    this.deleteServerToolStripMenuItem.Visible = true;
                    this.deleteGroupToolStripMenuItem.Visible = false;
                    // enable or disable menu items with the connection state
                    if( server.IsConnected )
                    {
                        // Add Group stays enabled while disconnected as well, because its handler
                        // connects on demand.
                        this.addGroupToolStripMenuItem.Enabled = true;
                        this.connectToolStripMenuItem.Enabled = false;
                        this.disconnectToolStripMenuItem.Enabled = true;
                    }
                    else
                    {
                        this.addGroupToolStripMenuItem.Enabled = true;
                        this.connectToolStripMenuItem.Enabled = true;
                        this.disconnectToolStripMenuItem.Enabled = false;
                    }
                }
                else if (OpcDaComponent.IsAeServerNode(node))
                {
                    // initialize all menu items 
                    this.addOPCServerToolStripMenuItem.Visible = false;
                    this.addGroupToolStripMenuItem.Visible = false;
                    this.addItemsToolStripMenuItem.Visible = false;
                    this.toolStripSeparator1.Visible = false;
                    this.connectToolStripMenuItem.Visible = false;
                    this.disconnectToolStripMenuItem.Visible = false;
                    this.enableToolStripMenuItem.Visible = false;
                    this.activeToolStripMenuItem.Visible = false;
                    this.propertiesToolStripMenuItem.Visible = false;
                    this.toolStripSeparator2.Visible = false;
                    this.deleteServerToolStripMenuItem.Visible = true;
                    this.deleteGroupToolStripMenuItem.Visible = false;
                    // enable or disable menu items with the connection state
                    if (server.IsConnected)
                    {
                        this.connectToolStripMenuItem.Enabled = false;
                        this.disconnectToolStripMenuItem.Enabled = true;
                    }
                    else
                    {
                        this.connectToolStripMenuItem.Enabled = true;
                        this.disconnectToolStripMenuItem.Enabled = false;
                    }
                }
                else
                {
                    // A server node that is neither DA nor AE gets no menu.
                    e.Cancel = true;
                }
            }
            else if( OpcDaComponent.IsSubscriptionNode( node ) )
            {
                // initialize all menu items 
                this.addOPCServerToolStripMenuItem.Visible = false;
                this.addGroupToolStripMenuItem.Visible = false;
                this.addItemsToolStripMenuItem.Visible = false;
                this.toolStripSeparator1.Visible = false;
                this.connectToolStripMenuItem.Visible = false;
                this.disconnectToolStripMenuItem.Visible = false;
                this.enableToolStripMenuItem.Visible = true;
                this.activeToolStripMenuItem.Visible = true;
                this.propertiesToolStripMenuItem.Visible = true;
                this.toolStripSeparator2.Visible = true;
                this.deleteServerToolStripMenuItem.Visible = false;
                this.deleteGroupToolStripMenuItem.Visible = true;
                // set the flags of "enable" and "active" from the subscription's state
                this.enableToolStripMenuItem.Checked = ((Opc.Da.Subscription)node.Tag).Enabled;
                this.activeToolStripMenuItem.Checked = ((Opc.Da.Subscription)node.Tag).Active;
            }
            else
            {
                e.Cancel = true;
            }
        }
        #endregion

        #region Connect OPC server
        /// <summary>
        /// Returns true when a connection or AE subscription was made, otherwise false. Two
        /// separate checks run on the selected node. Because AE server nodes also pass
        /// IsServerNode, an AE server is first connected and then gets a new subscription.
        /// </summary>
        private Boolean ConnectTargetServer()
        {
            Boolean connected = false;
            try
            {
                if (OpcDaComponent.IsServerNode(this.treeView.SelectedNode))
                {
                    // The wait cursor and BeginUpdate are undone in the finally, so a failed
                    // connect still restores the cursor and repainting.
                    this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                    this.treeView.BeginUpdate();
                    try
                    {
                        connected = OpcDaComponent.Connect(this.treeView.SelectedNode, false);
                    }
                    finally
                    {
                        this.treeView.EndUpdate();
                        this.Cursor = System.Windows.Forms.Cursors.Default;
                    }
                }
                if (OpcDaComponent.IsAeServerNode(this.treeView.SelectedNode))
                {
                    Opc.Ae.Server server = (Opc.Ae.Server)this.treeView.SelectedNode.Tag;
                    // Each new AE subscription gets a fresh GUID as its client handle and a
                    // counter-based name, so repeated connects produce distinct handles and names.
                    Opc.Ae.SubscriptionState state = OpcDaComponent.GetAeDefaultState();
                    state.ClientHandle = System.Guid.NewGuid().ToString();
                    state.Name = string.Format("Subscription{0,3:000}", ++this.m_count);
                    Opc.Ae.Subscription subscription = server.CreateSubscription(state);
                    // The subscription is created even when no listener is attached, but the
                    // method then leaves connected at its earlier value.
                    if (this.SubscriptionAction != null)
                    {
                        this.SubscriptionAction(subscription, false);
                        connected = true;
                    }
                }
            }
            catch
            {
                connected = false;
            }
            return connected;
        }

        private void connectToolStripMenuItem_Click( object sender, EventArgs e )
        {
            this.ConnectTargetServer();
        }
		#endregion

        #region Disconnect OPC server
        /// <summary>
        /// Disconnects the selected server and reports it, so the host can refresh its view of that
        /// server.
        /// </summary>
        private void disconnectToolStripMenuItem_Click( object sender, EventArgs e )
        {
            this.treeView.BeginUpdate();
            OpcDaComponent.Disconnect( this.treeView.SelectedNode );
            if (this.SelectedNodeChanged != null)
            {
                this.SelectedNodeChanged(this.treeView.SelectedNode);
            }
            this.treeView.EndUpdate();
        }
		#endregion

        #region Delete OPC Server
        /// <summary>
        /// An AE server first reports only its last subscription to the host with the remove flag.
        /// Then every server is disconnected, disposed and removed from its monitor root.
        /// </summary>
        private void deleteServerToolStripMenuItem_Click( object sender, EventArgs e )
        {
            // If this is a sink server node, remove the last sink subscription before deleting it.
            if (OpcDaComponent.IsAeServerNode(this.treeView.SelectedNode))
            {
                Opc.Ae.Server aeServer = (Opc.Ae.Server)this.treeView.SelectedNode.Tag;
                if (aeServer.Subscriptions.Count > 0)
                {
                    Opc.Ae.Subscription subscription = aeServer.Subscriptions[aeServer.Subscriptions.Count - 1];
                    if (this.SubscriptionAction != null)
                    {
                        this.SubscriptionAction(subscription, true);
                    }
                }
            }
            TreeNode serverNode = this.treeView.SelectedNode;
            // The parent is captured before the node is removed, because the removal is done
            // through the parent's node collection.
            TreeNode parentNode = serverNode.Parent;
            this.treeView.BeginUpdate();
            // Disconnecting comes before Dispose, so the server is released while its objects are
            // still usable.
            OpcDaComponent.Disconnect(serverNode);
            Opc.Server server = (Opc.Server)serverNode.Tag;
            server.Dispose();
            parentNode.Nodes.Remove( serverNode );
            this.treeView.EndUpdate();
        }
		#endregion

        #region Add group
        /// <summary>
        /// Add Group is only shown for DA server nodes, which is what makes the cast to
        /// Opc.Da.Server hold.
        /// </summary>
        private void addGroupToolStripMenuItem_Click( object sender, EventArgs e )
        {
            if (OpcDaComponent.IsServerNode( this.treeView.SelectedNode ))
            {
                Opc.Da.Server server = (Opc.Da.Server)this.treeView.SelectedNode.Tag;

                // Connects on demand. If connecting fails, the method returns before the dialog
                // opens, so a group is never created on a disconnected server.
                if (!server.IsConnected)
                {
                    // connect the target OPC server when this server is unavailable
                    if (!this.ConnectTargetServer())
                    {
                        // leave when this server is unavailable
                        return;
                    }
                }
                FormSubscriptionCreate dlg = new FormSubscriptionCreate();
                // The dialog returns null when no subscription was created, and then the tree is
                // left unchanged.
                Opc.Da.Subscription subscription = dlg.ShowDialog(server);
                dlg = null;
                if (subscription != null)
                {
                    System.Windows.Forms.TreeNode subNode = OpcDaComponent.GetTreeNodeClone_Subscription(subscription);
                    this.treeView.SelectedNode.Nodes.Add(subNode);
                    this.treeView.SelectedNode.Expand();
                    if (this.SelectedNodeChanged != null)
                    {
                        this.SelectedNodeChanged(this.treeView.SelectedNode);
                    }
                }
            }
        }
        #endregion

        #region Proerperty of group
        /// <summary>
        /// Opens the group dialog on the existing subscription together with its owning server,
        /// which FindServer looks up from the node.
        /// </summary>
        private void propertiesToolStripMenuItem_Click( object sender, EventArgs e )
        {
            if( OpcDaComponent.IsSubscriptionNode( this.treeView.SelectedNode ) )
            {
                Opc.Da.Server server = (Opc.Da.Server)OpcDaComponent.FindServer(this.treeView.SelectedNode);
                Opc.Da.Subscription subscription = (Opc.Da.Subscription)this.treeView.SelectedNode.Tag;
                FormSubscriptionCreate dlg = new FormSubscriptionCreate();
                if( dlg.ShowDialog( server, subscription ) == DialogResult.OK )
                {
                    // The dialog changes the subscription in place. On OK only the node text needs
                    // updating to the possibly new name.
                    this.treeView.SelectedNode.Text = subscription.Name;
                }
                dlg = null;
            }
        }
		#endregion

        #region Delete group
        /// <summary>
        /// Removal of both the subscription and its node is left to
        /// OpcDaComponent.RemoveSubscription, and no SelectedNodeChanged is raised here.
        /// </summary>
        private void deleteGroupToolStripMenuItem_Click( object sender, EventArgs e )
        {
            // remove the selected subscription
            OpcDaComponent.RemoveSubscription( this.treeView.SelectedNode, (Opc.Da.Subscription)this.treeView.SelectedNode.Tag );
        }
		#endregion

        #region Add item
        /// <summary>
        /// The dialog takes the subscription by ref. On OK the host is told so it can show the new
        /// items.
        /// </summary>
        private void addItemsToolStripMenuItem_Click( object sender, EventArgs e )
        {
            if( OpcDaComponent.IsSubscriptionNode( this.treeView.SelectedNode ) )
            {
                Opc.Da.Subscription subscription = (Opc.Da.Subscription)this.treeView.SelectedNode.Tag;
                FormSubscriptionAddItems dlg = new FormSubscriptionAddItems();
                if (dlg.ShowDialog( ref subscription ) == DialogResult.OK)
                {
                    if (this.SelectedNodeChanged != null)
                    {
                        this.SelectedNodeChanged(this.treeView.SelectedNode);
                    }
                }
                dlg = null;
            }
        }
		#endregion

        /// <summary>
        /// Forwards every selection change, including those made in code, such as the right-click
        /// selection and the move to a new AE server.
        /// </summary>
        private void treeView_AfterSelect( object sender, TreeViewEventArgs e )
        {
            if( this.SelectedNodeChanged != null )
            {
                this.SelectedNodeChanged( e.Node );
            }
        }

        #region Subscription Enable/Active Setting
        /// <summary>
        /// A failure to change the enabled state is shown in a message box instead of being thrown
        /// to the menu handler.
        /// </summary>
        private void SetSubscriptionEnabled(Opc.Da.Subscription subscription, Boolean enabled)
        {
            try
            {
                subscription.SetEnabled(enabled);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void enableToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TreeNode node = this.treeView.SelectedNode;
            if (OpcDaComponent.IsSubscriptionNode(node))
            {
                // The check mark is flipped before the subscription is changed. If the change
                // fails the mark may not match, but the next Opening rereads Enabled from the
                // subscription.
                this.enableToolStripMenuItem.Checked = !this.enableToolStripMenuItem.Checked;
                this.SetSubscriptionEnabled((Opc.Da.Subscription)node.Tag, this.enableToolStripMenuItem.Checked);
            }
        }

        private void activeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TreeNode node = this.treeView.SelectedNode;
            if (OpcDaComponent.IsSubscriptionNode(node))
            {
                this.activeToolStripMenuItem.Checked = !this.activeToolStripMenuItem.Checked;
                // The active state is set through OpcDaComponent instead of directly on the
                // subscription. As with Enabled, the next Opening reloads the check mark from the
                // subscription.
                OpcDaComponent.SetActiveSubscription((Opc.Da.Subscription)node.Tag, this.activeToolStripMenuItem.Checked);
            }
        }
        #endregion
    }
}
