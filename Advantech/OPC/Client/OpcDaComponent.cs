/*
 * Wraps the OPC .NET client library for a Windows Forms tree view that browses servers, connects
 * to them, reads data access (DA) items and manages subscriptions. Each tree node's Tag decides
 * what the node is: marker strings such as "local", "network" and "host", or OPC objects such as
 * servers, browse elements, subscriptions and connect data. Expanding a node goes through
 * GetExpandChilds, which calls BrowseServers, BrowseNetwork, Connect, Browse or FetchChildren
 * depending on that Tag. Nodes that can still be expanded carry one blank placeholder child, which
 * is replaced with real children on first expansion. Almost every member is static and shares the
 * specification held in m_specification.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Opc;
using Opc.Da;
using Ae = Opc.Ae;

namespace Advantech.OPC.Client
{
    /// <summary>
    /// Summary description for OpcDaComponent.
    /// </summary>
    public class OpcDaComponent : System.ComponentModel.Component
    {
        #region Private Members
        /// <summary>
        /// Required designer variable. 
        /// </summary>
        private System.ComponentModel.IContainer components;
        #endregion Private Members

        #region System Generated Code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Standard dispose pattern: the designer container is released only on an explicit
            // Dispose, not from a finalizer, and the base component is always told.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OpcDaComponent));
        }
        #endregion System Generated Code

        #region Public Members

        /// <summary>
        /// Class constructor.
        /// </summary> 
        public OpcDaComponent()
        {
            // The designer container is created first; the parameter hook runs after it.
            InitializeComponent();
            InitialParameters();
        }

        /// <summary>
        /// Constructor to require that component be sited.
        /// </summary>
        public OpcDaComponent(System.ComponentModel.IContainer container)
        {
            // Siting the component in the given container makes the container dispose it along
            // with its other components.
            container.Add(this);
            InitializeComponent();
            InitialParameters();
        }

        #endregion Public Members

        #region Initail Private Members
        /// <summary>
        /// Hook run by both constructors after InitializeComponent; the component keeps no instance
        /// state to set up, so the body is empty.
        /// </summary>
        private void InitialParameters()
        {
        }

        #endregion Initail Private Members

        #region Read Data (DA)
        /// <summary>
        /// Read an item of the selected subscription.
        /// </summary>
        public static ItemValueResult ReadDaData(Subscription subscription, Item i_Item)
        {
            // Wraps the single item in a one-element array and returns the first result of the
            // array overload, so it follows the same null rules and exceptions as that overload.
            ItemValueResult[] rValue = null;
            Item[] items = new Item[1];
            items[0] = i_Item;
            rValue = ReadDaData(subscription, items);
            return rValue[0];
        }

        /// <summary>
        /// Read an item array of the selected subscription.
        /// </summary>
        public static ItemValueResult[] ReadDaData(Subscription subscription, Item[] i_Items)
        {
            ItemValueResult[] rValue = null;
            // A null subscription or item array gives null rather than an exception; an empty
            // array is passed on to the subscription unchanged.
            if (subscription == null || i_Items == null)
                return null;

            try 
            {
                rValue = subscription.Read(i_Items);
            }
            catch (Exception excep)
            {
                throw excep;
            }
            return rValue;
        }

        /// <summary>
        /// Read an item array of the selected subscription.
        /// </summary>
        public static ItemValueResult[] ReadDaData(Subscription subscription)
        {
            ItemValueResult[] rValue = null;
            // Reads every item currently in the subscription; a missing subscription or item list
            // gives null.
            if (subscription == null || subscription.Items == null)
                return null;

            try 
            {
                // An empty item list also gives null, so callers can treat null as "nothing to
                // read" without checking the array length.
                if (subscription.Items.Length == 0)
                    return null;
                
                rValue = subscription.Read(subscription.Items);
            }
            catch (Exception excep)
            {
                throw excep;
            }
            return rValue;
        }

        /// <summary>
        /// Read an item array of the selected server.
        /// </summary>
        public static ItemValueResult[] ReadDaData(Opc.Da.Server server, Item[] i_Items)
        {
            ItemValueResult[] rValue = null;
            // Reads straight through the server without a subscription; null server, null array
            // and empty array all give null before any server call.
            if (server == null || i_Items == null)
                return null;
            try
            {
                if (i_Items.Length == 0)
                    return null;

                rValue = server.Read(i_Items);
            }
            catch (Exception excep)
            {
                throw excep;
            }
            return rValue;
        }

        /// <summary>
        /// Read selected node's all item array of the selected server.
        /// </summary>
        public static ItemValueResult[] ReadChildDaData(TreeNode node)
        {
            // Reads only the direct item children of an expanded DA browse node in one server
            // call. Example: a folder whose children are A (item), B (folder) and C (item) yields
            // a read of A and C only, and B's own children are not visited.
            ItemValueResult[] rValue = null;
            Item[] i_Items;
            System.Collections.ArrayList arrItem = new System.Collections.ArrayList();
            try
            {
                // Only DA or AE browse element nodes pass; an AE element would then fail the
                // BrowseElement cast below and the exception is rethrown.
                if (!IsBrowseElementNode(node))
                    return null;
                BrowseElement be = (BrowseElement)node.Tag;
                if (!be.HasChildren)
                    return null;
                // Children are taken from the tree, not from the server, so the node must already
                // have been expanded; an unexpanded node holds only the placeholder, whose null
                // Tag is skipped below.
                for (int i = 0; i < node.Nodes.Count; i++)
                {
                    // A placeholder child has a null Tag, which casts to null and is filtered out
                    // by the check on the next line.
                    BrowseElement beChild = (BrowseElement)node.Nodes[i].Tag;
                    if (beChild != null && beChild.IsItem)
                    {
                        Item newItem = new Item();
                        newItem.ItemName = beChild.ItemName;
                        // The item name is used as the client handle so each returned result can
                        // be matched back to its item by name.
                        newItem.ClientHandle = newItem.ItemName;
                        arrItem.Add(newItem);
                    }
                }
                if (arrItem.Count == 0)
                    return null;
                i_Items = (Item[])arrItem.ToArray(typeof(Item));
                // The server is found by walking up the parent chain; if the nearest server node
                // holds an AE server, nothing is read and null is returned.
                Opc.Server server = FindServer(node);
                if (!(server is Opc.Da.Server))
                    return null;
                Opc.Da.Server daSrv = (Opc.Da.Server)server;
                if (daSrv == null)
                    return null;
                if (i_Items.Length == 0)
                    return null;

                rValue = daSrv.Read(i_Items);
            }
            catch (Exception excep)
            {
                throw excep;
            }
            return rValue;
        }
        /// <summary>
        /// Get ItemValueResult's statement
        /// </summary>
        public static void GetStrQuality(ItemValueResult value, 
            out string strValue, out string strTimesamp, out string strQuality, 
            out string strSubQuality, out string strLimit, out string strResult, 
            out string strDataType)
        {
            strValue = "";
            strTimesamp = "";
            strQuality = "";
            strSubQuality = "";
            strLimit = "";
            strResult = "";
            strDataType = "";
            try
            {
                // A null result leaves every output as an empty string; all outputs are set before
                // this point because out parameters must be assigned on every path.
                if (value == null)
                    return;

                // Quality and limit bits are read once and then turned into display text by the
                // branches below.
                qualityBits q = value.Quality.QualityBits;
                limitBits l = value.Quality.LimitBits;
                // value
                if (value.Value != null)
                {
                    strValue = value.Value.ToString();
                    strDataType = value.Value.GetType().Name.ToString();
                }
                else
                {
                    // A missing value is shown as "???" for both value and type, but timestamp,
                    // quality and result are still filled in.
                    strValue = "???";
                    strDataType = "???";
                }
                // timestamp
                strTimesamp = value.Timestamp.ToString();
                // result
                strQuality = "Good";
                strSubQuality = "Not-specific";
                strLimit = "Not Limited";
                // These defaults hold for the result text; the quality and limit texts are
                // overwritten by the branches below.
                strResult = value.ResultID.ToString();
                // quality bits
                if (q == qualityBits.good || q == qualityBits.goodLocalOverride)
                {	//Good
                    strQuality = "Good";
                    // The plain quality value has no sub-status; any other member of the group is
                    // shown as its enum name minus the group prefix.
                    if (q == qualityBits.good)
                        strSubQuality = "Not-specific";
                    else
                    {
                        // Example: goodLocalOverride becomes the string "goodLocalOverride", and
                        // cutting the first four characters leaves "LocalOverride".
                        strSubQuality = q.ToString();
                        strSubQuality = strSubQuality.Substring("good".Length);
                    }
                }
                else if (q == qualityBits.uncertain || q == qualityBits.uncertainEUExceeded || 
                    q == qualityBits.uncertainLastUsableValue || q == qualityBits.uncertainSensorNotAccurate ||
                    q == qualityBits.uncertainSubNormal)
                {	//Uncertain 
                    strQuality = "Uncertain";
                    if (q == qualityBits.uncertain)
                        strSubQuality = "Not-specific";
                    else
                    {
                        // Example: uncertainEUExceeded becomes "EUExceeded" after the
                        // nine-character "uncertain" prefix is cut off.
                        strSubQuality = q.ToString();
                        strSubQuality = strSubQuality.Substring("uncertain".Length);
                    }			
                }
                else if (q == qualityBits.bad || q == qualityBits.badCommFailure || 
                    q == qualityBits.badConfigurationError || q == qualityBits.badDeviceFailure ||
                    q == qualityBits.badLastKnownValue || q == qualityBits.badNotConnected || 
                    q == qualityBits.badOutOfService || q == qualityBits.badSensorFailure ||
                    q == qualityBits.badWaitingForInitialData)
                {	// Bad
                    strQuality = "Bad";
                    if (q == qualityBits.bad)
                        strSubQuality = "Not-specific";
                    else
                    {
                        // Example: badCommFailure becomes "CommFailure" after the three-character
                        // "bad" prefix is removed.
                        strSubQuality = q.ToString();
                        strSubQuality = strSubQuality.Substring("bad".Length);
                    }			
                }
                else
                {	//Unknown
                    // Any quality value outside the three groups listed above is reported as
                    // unknown with no sub-status.
                    strQuality = "???";
                    strSubQuality = "Not-specific";
                }
                // limit bits
                if (l == limitBits.constant)
                    strLimit = "Constant";
                else if (l == limitBits.high)
                    strLimit = "High";
                else if (l == limitBits.low)
                    strLimit = "Low";
                else
                    strLimit = "Not Limited";
            }
            catch (Exception excep)
            {
                // On any failure while formatting, every output becomes "???" so the caller never
                // sees a half-filled set of texts.
                strValue = "???";
                strTimesamp = "???";
                strQuality = "???";
                strSubQuality = "???";
                strLimit = "???";
                strResult = "???";
                strDataType = "???";
                // The error is shown to the user instead of being passed to the caller, so this
                // method never throws from inside its try block.
                MessageBox.Show(excep.Message);
            }
        }

        #endregion Read Data (DA)

        #region Server Nodes
        /// <summary>
        /// Searches up the parent chain until it finds the server node.
        /// </summary>
        /// <param name="node">The node.</param>
        /// <returns></returns>
        public static Opc.Server FindServer(TreeNode node)
        {
            // Recursion ends at the tree root, where Parent is null, so a node with no server
            // ancestor gives null.
            if (node == null)
                return null;

            if (IsServerNode(node))
                return (Opc.Server)node.Tag;
            // The node itself is tested first, so a server node returns its own server; otherwise
            // the search moves one level up.
            return FindServer(node.Parent);
        }

        /// <summary>
        /// Connects to the server of the node and optionally browses its elements.
        /// </summary>
        /// <param name="node">The node.</param>
        /// <param name="IsBrowserElements">if set to <c>true</c> [is browser elements].</param>
        /// <returns></returns>
        public static bool Connect(TreeNode node, bool IsBrowserElements)
        {
            try
            {
                // Only nodes whose Tag is an Opc.Server (DA or AE) can be connected; any other
                // node returns false without a message.
                if (!IsServerNode(node))
                    return false;
                Opc.Server server = (Opc.Server)node.Tag;
                // Connecting is skipped when the server is already connected, so repeated calls
                // only redo the optional browse step.
                if (!server.IsConnected)
                {
                    server.Connect(FindConnectData(node));
                    // The connected icon is set only after Connect returns without throwing, so a
                    // failed connect keeps the old icon.
                    node.ImageIndex = node.SelectedImageIndex = Resources.IMAGE_LOCAL_SERVER_On;
                }
                // With browsing on, the server node's children are rebuilt: DA servers get their
                // top-level browse elements, AE servers their areas and sources.
                if (IsBrowserElements)
                {
                    if (IsDaServerNode(node))
                    {
                        Browse(node);
                    }
                    else if (IsAeServerNode(node))
                    {
                        // Areas are added before sources, so in the tree the top-level areas are
                        // listed above the sources.
                        BrowseArea(node, Ae.BrowseType.AREA,   null);
                        BrowseArea(node, Ae.BrowseType.SOURCE, null);
                    }
                }
            }
            catch (Exception excep)
            {
                MessageBox.Show(excep.Message);

                return false;
            }
            return true;
        }

        /// <summary>
        /// Disconnects from the node
        /// </summary>
        /// <param name="node">The node.</param>
        public static void Disconnect(TreeNode node)
        {
            try
            {
                // Non-server nodes are ignored; a server that is already disconnected is left as
                // it is, including its children.
                if (!IsServerNode(node))
                    return;

                Opc.Server server = (Opc.Server)node.Tag;
                if (server.IsConnected)
                {
                    // remove browser elements
                    if (node.Nodes.Count > 0)
                    {
                        // Only the first child is tested to decide how to clean up, so children
                        // are expected to be all browse elements or all subscriptions.
                        if (IsBrowseElementNode(node.Nodes[0]))
                        {
                            node.Nodes.Clear();
                        }
                        else if (IsSubscriptionNode(node.Nodes[0]))
                        {
                            // The count is taken before the loop because each RemoveSubscription
                            // call removes the node, shrinking the collection. Example: three
                            // subscription nodes give a count of 3, and each pass removes whatever
                            // is then at index 0.
                            int i_NodeCount = node.Nodes.Count;
                            for (int i = 0; i < i_NodeCount; i++)
                            {
                                // Each subscription is cancelled on the server and disposed before
                                // its node leaves the tree, so the server is disconnected only
                                // afterwards.
                                RemoveSubscription(node.Nodes[0], 
                                    (Opc.Da.Subscription)node.Nodes[0].Tag);
                            }
                        }
                    }
                    // The disconnected icon is restored only when Disconnect succeeds; on failure
                    // the message is shown and the icon stays.
                    server.Disconnect();
                    node.ImageIndex = node.SelectedImageIndex = Resources.IMAGE_LOCAL_SERVER;
                }
            }
            catch (Exception excep)
            {
                MessageBox.Show(excep.Message);
            }
        }

        #endregion Server Nodes

        #region TreeNode Check They're DA Monitor, AE Monitor, Local Servers, Local Network Or OPC Server etc.
        /// <summary>
        /// Determines whether [is da monitor node] [the specified node].
        /// </summary>
        /// <param name="node">The node.</param>
        /// <returns>
        /// 	<c>true</c> if [is da monitor node] [the specified node]; otherwise, <c>false</c>.
        /// </returns>
        public static bool IsDaMonitorNode(TreeNode node)
        {
            // The marker checks below all follow one pattern: a node matches only when its Tag is
            // a String equal to a fixed marker text, so null nodes, null Tags and non-string Tags
            // give false.
            if (node == null)
                return false;
            if (node.Tag == null)
                return false;
            if (node.Tag.GetType() != typeof(String))
                return false;
            if ((String)node.Tag == "DAmonitor")
                return true;
            return false;
        }
        /// <summary>
        /// Determines whether [is ae monitor node] [the specified node].
        /// </summary>
        /// <param name="node">The node.</param>
        /// <returns>
        /// 	<c>true</c> if [is ae monitor node] [the specified node]; otherwise, <c>false</c>.
        ///</returns>
        public static bool IsAeMonitorNode(TreeNode node)
        {
            if (node == null)
                return false;
            if (node.Tag == null)
                return false;
            if (node.Tag.GetType() != typeof(String))
                return false;
            if ((String)node.Tag == "AEmonitor")
                return true;
            return false;
        }
        /// <summary>
        /// Determines whether [is host node] [the specified node].
        /// </summary>
        /// <param name="node">The node.</param>
        /// <returns>
        /// 	<c>true</c> if [is host node] [the specified node]; otherwise, <c>false</c>.
        ///</returns>
        public static bool IsHostNode(TreeNode node)
        {
            if (node == null)
                return false;
            if (node.Tag == null)
                return false;
            if (node.Tag.GetType() != typeof(String))
                return false;
            if ((String)node.Tag == "host")
                return true;
            return false;
        }

        /// <summary>
        /// Determines whether [is local SRV node] [the specified node].
        /// </summary>
        /// <param name="node">The node.</param>
        /// <returns>
        /// 	<c>true</c> if [is local SRV node] [the specified node]; otherwise, <c>false</c>.
        ///</returns>
        public static bool IsLocalSrvNode(TreeNode node)
        {
            if (node == null)
                return false;
            if (node.Tag == null)
                return false;
            if (node.Tag.GetType() != typeof(String))
                return false;
            if ((String)node.Tag == "local")
                return true;
            return false;
        }

        /// <summary>
        /// Determines whether [is network node] [the specified node].
        /// </summary>
        /// <param name="node">The node.</param>
        /// <returns>
        /// 	<c>true</c> if [is network node] [the specified node]; otherwise, <c>false</c>.
        ///</returns>
        public static bool IsNetworkNode(TreeNode node)
        {
            if (node == null)
                return false;
            if (node.Tag == null)
                return false;
            if (node.Tag.GetType() != typeof(String))
                return false;
            if ((String)node.Tag == "network")
                return true;
            return false;
        }

        /// <summary>
        /// Determines whether [is server node] [the specified node].
        /// </summary>
        /// <param name="node">The node.</param>
        /// <returns>
        /// 	<c>true</c> if [is server node] [the specified node]; otherwise, <c>false</c>.
        /// </returns>
        public static bool IsServerNode(TreeNode node)
        {
            // Uses "is", so a DA or AE server tag, or any other Opc.Server subclass, counts as a
            // server node.
            if (node == null || node.Tag == null)
                return false;
            // FindServer, Connect, Disconnect and Clear all rely on this test before casting Tag
            // to Opc.Server.
            return (node.Tag is Opc.Server);
        }

        /// <summary>
        /// Determines whether [is da server node] [the specified node].
        /// </summary>
        /// <param name="node">The node.</param>
        /// <returns>
        /// 	<c>true</c> if [is da server node] [the specified node]; otherwise, <c>false</c>.
        ///</returns>
        public static bool IsDaServerNode(TreeNode node)
        {
            if (node == null || node.Tag == null)
                return false;
            return (node.Tag is Opc.Da.Server);
        }

        /// <summary>
        /// Determines whether [is ae server node] [the specified node].
        /// </summary>
        /// <param name="node">The node.</param>
        /// <returns>
        /// 	<c>true</c> if [is ae server node] [the specified node]; otherwise, <c>false</c>.
        ///</returns>
        public static bool IsAeServerNode(TreeNode node)
        {
            if (node == null || node.Tag == null)
                return false;
            return (node.Tag is Ae.Server);
        }

        /// <summary>
        /// Determines whether [is browse element node] [the specified node].
        /// </summary>
        /// <param name="node">The node.</param>
        /// <returns>
        /// 	<c>true</c> if [is browse element node] [the specified node]; otherwise, <c>false</c>.
        ///</returns>
        public static bool IsBrowseElementNode(TreeNode node)
        {
            if (node == null || node.Tag == null)
                return false;
            // Exact type comparison is used here, unlike the server checks, so subclasses of
            // either BrowseElement type do not match.
            return (node.Tag.GetType() == typeof(BrowseElement) || node.Tag.GetType() == typeof(Ae.BrowseElement));
        }

        /// <summary>
        /// Determines whether [is da browse element node] [the specified node].
        /// </summary>
        /// <param name="node">The node.</param>
        /// <returns>
        /// 	<c>true</c> if [is da browse element node] [the specified node]; otherwise, <c>false</c>.
        ///</returns>
        public static bool IsDaBrowseElementNode(TreeNode node)
        {
            if (node == null || node.Tag == null)
                return false;
            return (node.Tag.GetType() == typeof(BrowseElement));
        }

        /// <summary>
        /// Determines whether [is ae browse element node] [the specified node].
        /// </summary>
        /// <param name="node">The node.</param>
        /// <returns>
        /// 	<c>true</c> if [is ae browse element node] [the specified node]; otherwise, <c>false</c>.
        ///</returns>
        public static bool IsAeBrowseElementNode(TreeNode node)
        {
            if (node == null || node.Tag == null)
                return false;
            return (node.Tag.GetType() == typeof(Ae.BrowseElement));
        }

        /// <summary>
        /// Determines whether [is subscription node] [the specified node].
        /// </summary>
        /// <param name="node">The node.</param>
        /// <returns>
        /// 	<c>true</c> if [is subscription node] [the specified node]; otherwise, <c>false</c>.
        ///</returns>
        public static bool IsSubscriptionNode(TreeNode node)
        {
            if (node == null || node.Tag == null)
                return false;
            // Matches only a Tag whose runtime type is exactly Subscription; Disconnect and
            // RemoveSubscription use it before touching the subscription.
            return (node.Tag.GetType() == typeof(Subscription));
        }

        /// <summary>
        /// Determines whether [is item node] [the specified node].
        /// </summary>
        /// <param name="node">The node.</param>
        /// <returns>
        /// 	<c>true</c> if [is item node] [the specified node]; otherwise, <c>false</c>.
        ///</returns>
        private bool IsItemNode(TreeNode node)
        {
            if (node == null || node.Tag == null)
                return false;
            // Both a plain Item and an ItemResult tag count as an item node.
            return (node.Tag.GetType() == typeof(Item) || node.Tag.GetType() == typeof(ItemResult));
        }
        #endregion TreeNode Check They're DA Monitor, AE Monitor, Local Servers, Local Network Or OPC Server etc.

        #region Create Node
        /// <summary>
        /// Gets the tree node clone_ da monitor.
        /// </summary>
        public static TreeNode GetTreeNodeClone_DaMonitor()
        {
            return GetTreeNodeClone_DaMonitor("OPC DA Monitor");
        }

        /// <summary>
        /// Gets the tree node clone_ da monitor.
        /// </summary>
        public static TreeNode GetTreeNodeClone_DaMonitor(string strName)
        {
            // The "DAmonitor" tag is what IsDaMonitorNode looks for, and the image is used for
            // both normal and selected states.
            TreeNode node = new TreeNode(strName);
            node.Tag = "DAmonitor";
            node.ImageIndex = Resources.IMAGE_DA_MONITOR;
            node.SelectedImageIndex = Resources.IMAGE_DA_MONITOR;
            // A clone is returned, so each call gives a node that is not attached to any tree.
            return (TreeNode)node.Clone();
        }

        /// <summary>
        /// Gets the tree node clone_ ae monitor.
        /// </summary>
        public static TreeNode GetTreeNodeClone_AeMonitor()
        {
            return GetTreeNodeClone_AeMonitor("OPC AE Monitor");
        }

        /// <summary>
        /// Gets the tree node clone_ ae monitor.
        /// </summary>
        public static TreeNode GetTreeNodeClone_AeMonitor(string strName)
        {
            TreeNode node = new TreeNode(strName);
            node.Tag = "AEmonitor";
            node.ImageIndex = Resources.IMAGE_AE_MONITOR;
            node.SelectedImageIndex = Resources.IMAGE_AE_MONITOR;
            return (TreeNode)node.Clone();
        }

        /// <summary>
        /// Creates a new server node.
        /// </summary>
        public static TreeNode GetTreeNodeClone_SingleServer(Opc.Server server)
        {
            // A null server is rejected before a node is built, since its name is needed for the
            // node text.
            if (server == null)
                throw new ArgumentNullException("server");

            TreeNode node = new TreeNode(server.Name);
            // The node holds the server's Duplicate result rather than the server passed in, so
            // connecting or disconnecting the node is done on that returned object.
            node.Tag = server.Duplicate();
            node.ImageIndex = node.SelectedImageIndex = Resources.IMAGE_LOCAL_SERVER;
            return (TreeNode)node.Clone();
        }

        /// <summary>
        /// Creates a new subscription node.
        /// </summary>
        public static TreeNode GetTreeNodeClone_Subscription(Subscription subscription)
        {
            if (subscription == null)
                throw new ArgumentNullException("subscription");

            TreeNode node = new TreeNode(subscription.Name);
            node.Tag = subscription;
            // The subscription object itself is stored as the Tag, which is the exact type
            // IsSubscriptionNode checks for.
            node.ImageIndex = node.SelectedImageIndex = Resources.IMAGE_ENVELOPE;
            return (TreeNode)node.Clone();
        }

        /// <summary>
        /// Create and Initializes the local server.
        /// </summary>
        public static TreeNode GetTreeNodeClone_LocalServer()
        {
            return GetTreeNodeClone_LocalServer("Local Servers");
        }

        /// <summary>
        /// Create and Initializes the local server.
        /// </summary>
        public static TreeNode GetTreeNodeClone_LocalServer(string strName)
        {
            TreeNode node = new TreeNode(strName);
            node.Tag = "local";
            node.ImageIndex = Resources.IMAGE_LOCAL_COMPUTER;
            node.SelectedImageIndex = Resources.IMAGE_LOCAL_COMPUTER;
            // The blank child makes the node expandable; GetExpandChilds sees this single
            // placeholder and replaces it with the browsed servers.
            node.Nodes.Add(new TreeNode());
            return (TreeNode)node.Clone();
        }

        /// <summary>
        /// Create and Initializes the local network.
        /// </summary>
        public static TreeNode GetTreeNodeClone_LocalNetwork()
        {
            return GetTreeNodeClone_LocalNetwork("Local Network");
        }

        /// <summary>
        /// Create and Initializes the local network.
        /// </summary>
        public static TreeNode GetTreeNodeClone_LocalNetwork(string strName)
        {
            TreeNode node = new TreeNode(strName);
            node.Tag = "network";
            node.ImageIndex = Resources.IMAGE_LOCAL_NETWORK;
            node.SelectedImageIndex = Resources.IMAGE_LOCAL_NETWORK;
            // Same placeholder rule as the local servers node: first expansion calls BrowseNetwork
            // to replace it with host nodes.
            node.Nodes.Add(new TreeNode());
            return (TreeNode)node.Clone();
        }

        #endregion Create Node

        #region Expand Nodes
        /// <summary>
        /// Fills the specified node when it expands.
        /// </summary>
        /// <param name="node">The node.</param>
        public static void GetExpandChilds(TreeNode node)
        {
            if (node == null)
                throw new ArgumentNullException("node");

            // check for host node.
            if (IsHostNode(node) || IsLocalSrvNode(node))
            {
                // Browsing runs only while the sole child is the placeholder, so expanding an
                // already filled node does not browse again.
                if (node.Nodes.Count == 1 && node.Nodes[0].Text == "")
                    BrowseServers(node);
            }
            // check for network node.
            else if (IsNetworkNode(node))
            {
                // The network is enumerated only on first expansion, when the placeholder is still
                // the only child.
                if (node.Nodes.Count == 1 && node.Nodes[0].Text == "")
                    BrowseNetwork(node);
            }
            // check for server node.
            else if (IsServerNode(node))
            {
                // Expanding an unconnected server node connects and browses it; once real children
                // exist this branch does nothing.
                if (node.Nodes.Count == 1 && node.Nodes[0].Text == "")
                    Connect(node, true);
            }
            // check for browse node.
            else
            {
                // Browse element nodes test at least one child, not exactly one; DA elements are
                // browsed on the server, and every other node type goes to the AE fetch logic.
                if (node.Nodes.Count >= 1 && node.Nodes[0].Text == "")
                {
                    if (IsDaBrowseElementNode(node))
                    {
                        Browse(node);
                    }
                    else 
                    {
                        FetchChildren(node);
                    }
                }
            }	
        }

        /// <summary>
        /// Meant to be wired to a TreeView's BeforeExpand event so children are filled in just
        /// before the node opens.
        /// </summary>
        public static void treeView_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            GetExpandChilds(e.Node);
        }
        #endregion

        #region Update Tree
        /// <summary>
        /// Displays the available servers.
        /// </summary>
        public static void GetServers(TreeNode rootNode)
        {
            if (rootNode == null)
                throw new ArgumentNullException("rootNode");

            // Existing children are removed before browsing, so the node shows only the servers
            // found for the current specification.
            rootNode.Nodes.Clear();
            BrowseServers(rootNode);
        }

        /// <summary>
        /// Displays the local network.
        /// </summary>
        public static void GetNetwork(TreeNode rootNode)
        {
            if (rootNode == null)
                throw new ArgumentNullException("rootNode");

            rootNode.Nodes.Clear();
            BrowseNetwork(rootNode);
        }

        /// <summary>
        /// Searches up the parent chain until it finds the connect data.
        /// </summary>
        /// <param name="node">The node.</param>
        /// <returns></returns>
        public static ConnectData FindConnectData(TreeNode node)
        {
            // A null node, including the parent of the tree root, ends the search with null, which
            // is then passed on as "no connect data".
            if (node == null)
                return null;

            if (node.Tag != null)
            {
                if (node.Tag.GetType() == typeof(ConnectData))
                {
                    return (ConnectData)node.Tag;
                }
            }
            // Recurses one level up until a node whose Tag is exactly ConnectData is found.
            return FindConnectData(node.Parent);
        }

        /// <summary>
        /// Browses the available servers.
        /// </summary>
        public static void BrowseServers(TreeNode node)
        {
            // Uses the shared m_specification, so ChangeSpecification decides which server type
            // every later browse lists.
            BrowseServers(node, m_specification);
        }

        /// <summary>
        /// Browses the available servers.
        /// </summary>
        public static void BrowseServers(TreeNode node, Specification specification)
        {
            try
            {
                // clear the existing child nodes.
                node.Nodes.Clear();

                // check if browsing a specific host - null for localhost.
                string host = null;

                // Only a node tagged "host" supplies a host name, taken from its text; for the
                // local servers node the host stays null, meaning the local machine.
                if (node.Tag != null && node.Tag.GetType() == typeof(string) && ((string)node.Tag == "host"))
                {
                    host = node.Text;
                }

                // the connect data.
                ConnectData data = FindConnectData(node);

                // get the available servers.
                OpcCom.ServerEnumerator browser = new OpcCom.ServerEnumerator();
                IDiscovery discovery = browser;

                // The enumerator lists servers of the given specification on the host, using any
                // connect data found above this node.
                Opc.Server[] servers = discovery.GetAvailableServers(specification, host, data);

                // release the com catgory manager.
                if (browser != null)
                {
                    ((IDisposable)browser).Dispose();
                }

                // update the tree.
                if (servers != null)
                {
                    // Each server gets its own node tagged with the server object, so IsServerNode
                    // and Connect can work with it later.
                    foreach (Opc.Server server in servers)
                    {
                        TreeNode serverNode = new TreeNode(server.Name);
                        serverNode.ImageIndex = serverNode.SelectedImageIndex = Resources.IMAGE_LOCAL_SERVER;
                        serverNode.Tag = server;
                        node.Nodes.Add(serverNode);
                    }

                    // make sure the node is visible.   
                    node.Expand();
                    // sort the row.
                    if (node.TreeView != null)
                    {
                        // Setting a sorter and calling Sort reorders the whole tree view, not just
                        // this node's children.
                        node.TreeView.TreeViewNodeSorter = new NodeSorter(node, "Ascending");
                        node.TreeView.Sort();
                    }
                }
            }
            catch (Exception excep)
            {
                MessageBox.Show(excep.Message);
            }
        }

        /// <summary>
        /// Browses the local network.
        /// </summary>
        public static void BrowseNetwork(TreeNode node)
        {
            try
            {
                // clear the existing child nodes.
                node.Nodes.Clear();

                OpcCom.ServerEnumerator browser = new OpcCom.ServerEnumerator();
                // Returns host names from the network; the enumerator is disposed right after,
                // before any nodes are created.
                string[] hosts = browser.EnumerateHosts();

                // release the Com Category enumerator.
                if (browser != null)
                {
                    ((IDisposable)browser).Dispose();
                }

                // add the hosts node into the tree.
                if (hosts != null)
                {
                    foreach (string host in hosts)
                    {
                        // Host nodes are tagged "host", which makes BrowseServers use the node
                        // text as the host to query.
                        TreeNode hostNode = new TreeNode(host);
                        hostNode.ImageIndex = hostNode.SelectedImageIndex = Resources.IMAGE_LOCAL_COMPUTER;
                        hostNode.Tag = "host";
                        // Each host gets a placeholder so its servers are looked up only when the
                        // host is expanded.
                        hostNode.Nodes.Add(new TreeNode());
                        node.Nodes.Add(hostNode);
                    }

                    // make sure the node is visible.
                    node.Expand();
                }
            }
            catch (Exception excep)
            {
                MessageBox.Show(excep.Message);
            }
        }

        /// <summary>
        /// Change the specification to the specified server.
        /// </summary>
        public static bool ChangeSpecification(Opc.Specification i_Specification, TreeNode i_localServers, TreeNode i_localNetwork)
        {
            // Both nodes must carry the expected marker tags; otherwise false is returned and
            // nothing changes.
            if (!IsLocalSrvNode(i_localServers))
                return false;
            if (!IsNetworkNode(i_localNetwork))
                return false;
            // Nothing is rebuilt when the specification is unchanged, but true is still returned
            // because the nodes were valid.
            if (m_specification != i_Specification)
            {
                m_specification = i_Specification;
                // Clear disconnects any connected servers under the node before its children are
                // thrown away.
                Clear(i_localServers);
                i_localServers.Nodes.Clear();
                // Putting back a single placeholder makes the following GetExpandChilds call
                // browse again under the new specification.
                i_localServers.Nodes.Add(new TreeNode());
                GetExpandChilds(i_localServers);
                Clear(i_localNetwork);
                i_localNetwork.Nodes.Clear();
                i_localNetwork.Nodes.Add(new TreeNode());
                GetExpandChilds(i_localNetwork);
            }
            // True means the node types were valid, whether or not the specification changed.
            return true;
        }

        /// <summary>
        /// Clears the specified parent.
        /// </summary>
        public static void Clear(TreeNode parent)
        {
            if (parent == null)
                throw new ArgumentNullException("parent");

            // Children are cleared depth first, so servers anywhere below the parent are
            // disconnected; the nodes themselves stay in the tree.
            foreach (TreeNode node in parent.Nodes)
            {
                Clear(node);
            }

            // After the children, the parent itself is disconnected if it holds a connected
            // server.
            if (IsServerNode(parent))
            {
                Opc.Server server = (Opc.Server)parent.Tag;

                if (server.IsConnected)
                {
                    server.Disconnect();
                }
            }
        }
        #endregion Update Tree

        #region Browse OPC specifiction

        #region OPC DA 2.05
        /// <summary>
        /// Browses the elements below the node.
        /// </summary>
        private static void Browse(TreeNode node)
        {
            if (node == null)
                throw new ArgumentNullException("node");

            try
            {
                Opc.Server server = FindServer(node);
                if (!(server is Opc.Da.Server))
                    return;
                Opc.Da.Server daSrv = (Opc.Da.Server)server;

                // find the element id.
                BrowseElement element = null;
                ItemIdentifier iid = null;

                // A server node has no BrowseElement tag, so the item identifier stays null and
                // the browse starts at the server's root.
                if (node.Tag != null)
                {
                    if (node.Tag.GetType() == typeof(BrowseElement))
                    {
                        element = (BrowseElement)node.Tag;
                        iid = new ItemIdentifier(element.ItemPath, element.ItemName);
                    }
                }

                // clear any existing items.
                node.Nodes.Clear();

                // browse for items.
                BrowsePosition position = null;
                // Empty filters are passed and the returned continuation position is not used, so
                // only the first batch the server returns is shown.
                BrowseElement[] elements = daSrv.Browse(iid, new BrowseFilters(), out position);

                // process results.
                if (elements != null)
                {
                    // Every returned element becomes a child node; a null result leaves the node
                    // with no children.
                    foreach (BrowseElement browseElement in elements)
                    {
                        AddBrowseElement(node, browseElement);
                    }

                    // make sure the children are visible.
                    node.Expand();
                }
            }
            catch (Exception excep)
            {
                MessageBox.Show(excep.Message);
            }
        }

        /// <summary>
        /// Adds the browse element to the children of the specified parent.
        /// </summary>
        private static void AddBrowseElement(TreeNode parent, BrowseElement element)
        {
            if (parent == null)
                throw new ArgumentNullException("parent");

            if (element == null)
                throw new ArgumentNullException("element");

            TreeNode node = new TreeNode(element.Name);
            if (element.IsItem)
                node.ImageIndex = node.SelectedImageIndex = Resources.IMAGE_YELLOW_SCROLL;
            else
                node.ImageIndex = node.SelectedImageIndex = Resources.IMAGE_CLOSED_YELLOW_FOLDER;
            node.Tag = element;

            // Elements with children get a placeholder so GetExpandChilds browses them only when
            // they are expanded.
            if (element.HasChildren)
            {
                node.Nodes.Add(new TreeNode());
            }
            parent.Nodes.Add(node);
        }
        #endregion OPC DA 2.05

        #region OPC AE 1.10
        /// <summary>
        /// Browses AE areas or sources under an area, or at the top level when area is null, and
        /// appends them to the node. Results come in batches: after each batch the user is asked
        /// whether to continue, and the continuation position is always disposed.
        /// </summary>
        private static void BrowseArea(TreeNode i_node, Ae.BrowseType browseType, Ae.BrowseElement area)
        {
            IBrowsePosition position = null;
            TreeNodeCollection collection = i_node.Nodes;
            try
            {
                Opc.Server server = FindServer(i_node);
                if (!(server is Opc.Ae.Server))
                    return;
                Opc.Ae.Server aeSrv = (Opc.Ae.Server)server;

                Ae.BrowseElement[] areas = aeSrv.Browse(
                    (area != null) ? area.QualifiedName : null, 
                    browseType, 
                    null, 
                    0,
                    out position);

                // Loops over result batches until the server returns no continuation position or
                // the user declines.
                while (true)
                {
                    // construct list of nodes
                    for (int ii = 0; ii < areas.Length; ii++)
                    {
                        TreeNode node = new TreeNode(areas[ii].Name);
                        // Areas get a closed folder icon with an open folder when selected;
                        // sources use the same green scroll for both states.
                        node.ImageIndex = (browseType == Ae.BrowseType.AREA) ? Resources.IMAGE_CLOSED_BLUE_FOLDER : Resources.IMAGE_GREEN_SCROLL;
                        node.SelectedImageIndex = (browseType == Ae.BrowseType.AREA) ? Resources.IMAGE_OPEN_BLUE_FOLDER : Resources.IMAGE_GREEN_SCROLL;
                        node.Tag = areas[ii];
                        // Both areas and sources get a placeholder so expanding them reaches
                        // FetchChildren.
                        node.Nodes.Add(new TreeNode());
                        collection.Add(node);
                    }
                    // A null position means the server has no more results, so no prompt is shown.
                    if (position == null)
                        break;
                    // The dialog title uses the browse type's name, so it reads like "Browse
                    // AREAs" or "Browse SOURCEs".
                    DialogResult result = MessageBox.Show("More elements meeting search criteria exist. Continue browse?", "Browse " + browseType + "s", MessageBoxButtons.YesNo);
                    if (result == System.Windows.Forms.DialogResult.No)
                        break;
                    areas = aeSrv.BrowseNext(0, ref position);
                }
            }
            finally
            {
                // Runs even when a browse call throws, so a pending continuation position is
                // always disposed.
                if (position != null)
                {
                    ((IDisposable)position).Dispose();
                    position = null;
                }
            }
        }
        /// <summary>
        /// Lists the condition names of one AE source as expandable nodes, each tagged with a
        /// Condition that holds its name.
        /// </summary>
        private static void BrowseSource(TreeNode i_node, Ae.BrowseElement source)
        {
            TreeNodeCollection collection = i_node.Nodes;
            Opc.Server server = FindServer(i_node);
            if (!(server is Opc.Ae.Server))
                return;
            Opc.Ae.Server aeSrv = (Opc.Ae.Server)server;
            // Queries by the source's qualified name; the server is taken from the nearest server
            // ancestor, and nothing happens unless it is an AE server.
            string[] names = aeSrv.QueryConditionNames(source.QualifiedName);
            for (int ii = 0; ii < names.Length; ii++)
            {
                TreeNode node = new TreeNode(names[ii]);
                node.ImageIndex = Resources.IMAGE_EXPLODING_BOX;
                node.SelectedImageIndex = Resources.IMAGE_EXPLODING_BOX;
                // The Condition tag is what FetchChildren checks to send the node's expansion to
                // BrowseCondition.
                node.Tag = new Condition(names[ii]);
                node.Nodes.Add(new TreeNode());
                collection.Add(node);
            }
        }

        /// <summary>
        /// Lists the sub-condition names of a condition as leaf nodes with no placeholder, so they
        /// cannot be expanded further.
        /// </summary>
        private static void BrowseCondition(TreeNode i_node, Condition condition)
        {
            TreeNodeCollection collection = i_node.Nodes;
            Opc.Server server = FindServer(i_node);
            if (!(server is Opc.Ae.Server))
                return;
            Opc.Ae.Server aeSrv = (Opc.Ae.Server)server;
            // Sub-conditions are looked up by the condition's name alone, which the Condition tag
            // carries.
            string[] names = aeSrv.QuerySubConditionNames(condition.Name);
            for (int ii = 0; ii < names.Length; ii++)
            {
                TreeNode node = new TreeNode(names[ii]);
                node.ImageIndex = Resources.IMAGE_LIST_BOX;
                node.SelectedImageIndex = Resources.IMAGE_LIST_BOX;
                // The plain string tag is not one of the marker texts, so these nodes match none
                // of the type checks.
                node.Tag = names[ii];
                collection.Add(node);
            }
        }

        /// <summary>
        /// Lists the condition names of an AE event category, building the same expandable
        /// Condition nodes as BrowseSource.
        /// </summary>
        private static void BrowseCategory(TreeNode i_node, Ae.Category category)
        {
            TreeNodeCollection collection = i_node.Nodes;
            Opc.Server server = FindServer(i_node);
            if (!(server is Opc.Ae.Server))
                return;
            Opc.Ae.Server aeSrv = (Opc.Ae.Server)server;
            // The category is identified by its numeric ID rather than by a qualified name.
            string[] names = aeSrv.QueryConditionNames(category.ID);
            for (int ii = 0; ii < names.Length; ii++)
            {
                TreeNode node = new TreeNode(names[ii]);
                node.ImageIndex = Resources.IMAGE_EXPLODING_BOX;
                node.SelectedImageIndex = Resources.IMAGE_EXPLODING_BOX;
                node.Tag = new Condition(names[ii]);
                node.Nodes.Add(new TreeNode());
                collection.Add(node);
            }
        }

        /// <summary>
        /// Fetchs all children of the node
        /// </summary>
        /// <param name="node">The node.</param>
        private static void FetchChildren(TreeNode node)
        {
            // AE browse elements are checked first; each branch clears the placeholder before
            // adding the real children.
            if (typeof(Ae.BrowseElement).IsInstanceOfType(node.Tag))
            {
                Ae.BrowseElement browseElement = (Ae.BrowseElement)node.Tag;
                node.Nodes.Clear();
                // Only areas have sub-levels: an area gets its sub-areas first and then its
                // sources, both under the same node.
                if (browseElement.NodeType == Ae.BrowseType.AREA)
                {
                    BrowseArea(node, Ae.BrowseType.AREA,   browseElement);
                    BrowseArea(node, Ae.BrowseType.SOURCE, browseElement);
                }
                else
                {
                    // A source just loses its placeholder, so it shows no children after
                    // expansion.
                    node.Nodes.Clear();
                }
                return;
            }
            // A category node is filled with the condition names of that category.
            if (typeof(Ae.Category).IsInstanceOfType(node.Tag))
            {
                node.Nodes.Clear();
                BrowseCategory(node, (Ae.Category)node.Tag);
                return;
            }
            // A condition node is filled with its sub-condition names; any other tag type leaves
            // the node unchanged.
            if (typeof(Condition).IsInstanceOfType(node.Tag))
            {
                node.Nodes.Clear();
                BrowseCondition(node, (Condition)node.Tag);
            }
        }
        #endregion OPC AE 1.10
        #endregion Browse OPC specifiction

        #region Subscription and Items
        /// <summary>
        /// Default DA subscription settings: active, no handles or name, and no keep-alive,
        /// deadband or locale.
        /// </summary>
        public static SubscriptionState GetDefaultState()
        {
            SubscriptionState state = new SubscriptionState();

            state.ClientHandle = null;
            state.ServerHandle = null;
            state.Name = null;
            state.Active = true;
            // The update rate handed to the server when the subscription is created.
            state.UpdateRate = 1000;
            state.KeepAlive = 0;
            state.Deadband = 0.0f;
            state.Locale = null;
            return (state);
        }
        /// <summary>
        /// Default AE subscription settings: active, with buffer time, keep-alive and maximum size
        /// all zero.
        /// </summary>
        public static Ae.SubscriptionState GetAeDefaultState()
        {
            Ae.SubscriptionState state = new Ae.SubscriptionState();

            state.Active = true;
            state.BufferTime = 0;
            state.KeepAlive = 0;
            state.MaxSize = 0;
            return (state);
        }
        /// <summary>
        /// Creates a new subscription.
        /// </summary>
        public static void DoCreateSubscription(Opc.Da.Server server, ref Subscription subscription, SubscriptionState state)
        {
            try
            {
                if (state == null)
                {
                    state = OpcDaComponent.GetDefaultState();
                    // When no state is given, the default state is used with a new GUID string as
                    // its client handle, so each such subscription gets its own handle.
                    state.ClientHandle = Guid.NewGuid().ToString();
                }

                // create a new subscription.
                subscription = server.CreateSubscription(state);
            }
            catch (Exception excep)
            {
                MessageBox.Show(excep.Message);
            }
        }

        /// <summary>
        /// Releases the subscription.
        /// </summary>
        public static void UndoCreateSubscription(Opc.Da.Server server, Opc.Da.Subscription subscription)
        {
            // The subscription is cancelled on the server and then disposed in the finally block,
            // so it is disposed even when cancelling fails.
            try
            {
                // cancel the new subscription.
                server.CancelSubscription(subscription);
            }
            catch (Exception excep)
            {
                MessageBox.Show(excep.Message);
            }
            finally
            {
                // The null check protects the Dispose call when no subscription was passed.
                if (subscription != null)
                {
                    subscription.Dispose();
                }

                subscription = null;
            }
        }

        /// <summary>
        /// Cancels the subscription and removes its node.
        /// </summary>
        public static void RemoveSubscription(TreeNode node, Opc.Da.Subscription subscription)
        {
            // Nothing happens unless the node holds a Subscription; the server is taken from the
            // subscription itself, not from the tree.
            if (IsSubscriptionNode(node))
            {
                try
                {					
                    Opc.Da.Server server = subscription.Server;
                    server.CancelSubscription(subscription);
                    subscription.Dispose();
                }
                catch (Exception excep)
                {
                    MessageBox.Show(excep.Message);
                }

                // The node leaves the tree even when cancelling or disposing failed, which lets
                // Disconnect's loop keep moving forward.
                node.Remove();
            }
        }

        /// <summary>
        /// Removes the item from the subscription.
        /// </summary>
        public static bool RemoveItem(Subscription subscription, Item item)
        {
            // The item is passed as an ItemIdentifier; any failure is shown to the user and
            // reported as false.
            try
            {
                subscription.RemoveItems(new ItemIdentifier[]{item});
            }
            catch (Exception excep)
            {
                MessageBox.Show(excep.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Turns the whole subscription on or off by sending a state where only Active is set,
        /// together with the mask value shown.
        /// </summary>
        public static bool SetActiveSubscription(Opc.Da.Subscription subscription, bool active)
        {
            try
            {
                SubscriptionState state = new SubscriptionState();
                state.Active = active;
                // Only the state object built above is sent, so no other setting is taken from the
                // defaults of a new SubscriptionState.
                subscription.ModifyState(8, state);
            }
            catch (Exception excep)
            {
                MessageBox.Show(excep.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Turns one item on or off in the subscription and stores the server's returned item in
        /// the list view item's Tag.
        /// </summary>
        public static bool SetActiveItem(ListViewItem listViewItem, Subscription subscription, Item item, bool active)
        {
            Item[] results = null;
            try
            {
                item.Active = active;
                // ActiveSpecified must be true for the Active value to count as set on the item.
                item.ActiveSpecified = true;
                results = subscription.ModifyItems(8, new Item[]{item});
                if (results != null)
                {
                    // The caller's client handle is copied onto the returned item so the list view
                    // entry can still be matched to it.
                    results[0].ClientHandle = item.ClientHandle;
                    listViewItem.Tag = results[0];
                }
            }
            catch (Exception excep)
            {
                MessageBox.Show(excep.Message);
                return false;
            }
            return true;
        }
        #endregion Subscription and Items

        #region Constants
        /// <summary>
        /// Shared, changeable specification used by BrowseServers; ChangeSpecification replaces it
        /// and browses again.
        /// </summary>
        public static Opc.Specification m_specification = Specification.COM_DA_20;

        #endregion Constants

        #region Condition subobject
        /// <summary>
        /// Small value type stored in tree node tags to mark a condition node and carry its name
        /// for BrowseCondition.
        /// </summary>
        private struct Condition
        {
            public string Name;
            public Condition(string name)
            {
                Name = name;
            }
        }
        #endregion
    }
}
