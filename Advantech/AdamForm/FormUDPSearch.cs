using System;
using System.Collections;
using System.Net;
using System.Windows.Forms;
using Advantech.Adam;

namespace Advantech.AdamForm
{
    /// <summary>
    /// The Ethernet device search: asks the modules on the network (the search query to the
    /// broadcast address, from the user-assigned local port where one is given) and lists each
    /// one that answers in the tree's Ethernet root (root 1): under the adapter node of its own
    /// network, or under "Others". A module's node has its index in the module list as Tag and
    /// the image of its family, by which the main window opens its page. The dialog searches
    /// when it is shown and closes when done.
    /// </summary>
    public class FormUDPSearch : System.Windows.Forms.Form
    {
        private const string SearchBroadcastIP = "255.255.255.255";

        private TreeView m_TreeView;
        private ArrayList m_adamList;
        private ArrayList m_adamNetList;
        private int m_iTimeout;
        private byte[] m_byMac;
        private int m_iLocalPort;
        private TreeNode m_MacNode;

        private System.Windows.Forms.Label labelStatus;

        /// <summary>
        /// i_iLocalPort 0: any local port. i_byMac: the module whose node MacNode gives after the
        /// search (null: none). The search type and the customized setting change nothing here:
        /// every search lists what it finds.
        /// </summary>
        public FormUDPSearch(ref TreeView i_TreeView, ref ArrayList io_adamList, ref ArrayList io_adamNetList, int i_iTimeout,
            SearchType i_searchType, byte[] i_byMac, int i_iLocalPort, UtCustomizedSetting i_customizedSetting)
        {
            InitializeComponent();
            m_TreeView = i_TreeView;
            m_adamList = io_adamList;
            m_adamNetList = io_adamNetList;
            m_iTimeout = i_iTimeout;
            m_byMac = i_byMac;
            m_iLocalPort = i_iLocalPort;
        }

        /// <summary>The node of the module with the MAC given, after the search; null when it did not answer.</summary>
        public TreeNode MacNode
        {
            get { return m_MacNode; }
        }

        private void FormUDPSearch_Shown(object sender, EventArgs e)
        {
            labelStatus.Update();
            Cursor.Current = Cursors.WaitCursor;
            Search();
            Cursor.Current = Cursors.Default;
            Close();
        }

        /// <summary>Searches and lists the modules found; false when the query cannot be sent (e.g. the local port is taken).</summary>
        public bool Search()
        {
            ArrayList found;
            AdamSocket.GetAdamDeviceList(SearchBroadcastIP, m_iTimeout, m_iLocalPort, out found);
            m_adamList.Clear();
            m_adamNetList.Clear();
            m_MacNode = null;
            m_TreeView.BeginUpdate();
            ClearNodes(ref m_TreeView);
            foreach (AdamInformation adamObject in found ?? new ArrayList())
            {
                AdamNetInfo netInfo = new AdamNetInfo();
                Array.Copy(adamObject.Mac, netInfo.Mac, netInfo.Mac.Length);
                m_adamList.Add(adamObject);
                m_adamNetList.Add(netInfo);
                TreeNode node = InsertNode(ref m_TreeView, m_adamList.Count - 1, adamObject);
                if (m_byMac != null && BitConverter.ToString(m_byMac) == BitConverter.ToString(adamObject.Mac))
                    m_MacNode = node;
            }
            m_TreeView.Nodes[1].ExpandAll();
            m_TreeView.EndUpdate();
            if (found == null)
                MessageBox.Show("Search failed! The local port " + m_iLocalPort.ToString() + " may be in use.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            return found != null;
        }

        /// <summary>Removes the module nodes under every adapter node of the Ethernet root.</summary>
        public static void ClearNodes(ref TreeView io_TreeView)
        {
            foreach (TreeNode adapter in io_TreeView.Nodes[1].Nodes)
                adapter.Nodes.Clear();
        }

        /// <summary>
        /// Adds the node of the module i_iIndex of the module list: under the adapter whose network
        /// (with the module's subnet mask) holds the module's address, else under "Others" (made
        /// where the tree has none).
        /// </summary>
        public static TreeNode InsertNode(ref TreeView io_TreeView, int i_iIndex, AdamInformation i_adamObject)
        {
            string szIP = string.Format("{0}.{1}.{2}.{3}", i_adamObject.IP[0], i_adamObject.IP[1], i_adamObject.IP[2], i_adamObject.IP[3]);
            TreeNode parent = null;
            TreeNode others = null;
            foreach (TreeNode adapter in io_TreeView.Nodes[1].Nodes)
            {
                IPAddress adapterIP;
                if (adapter.ImageIndex == 9)
                    others = adapter;
                else if (parent == null && IPAddress.TryParse(adapter.Text, out adapterIP) && IsSameNetwork(adapterIP.GetAddressBytes(), i_adamObject.IP, i_adamObject.Subnet))
                    parent = adapter;
            }
            if (parent == null && others == null)
            {
                others = new TreeNode("Others");
                others.ImageIndex = 9;
                others.SelectedImageIndex = 10;
                others.Tag = others.Text;
                io_TreeView.Nodes[1].Nodes.Add(others);
            }
            TreeNode node = new TreeNode(szIP + " (" + i_adamObject.DeviceName.TrimEnd('\0') + ")");
            node.ImageIndex = GetImageIndex(i_adamObject);
            node.SelectedImageIndex = (node.ImageIndex == 50 || node.ImageIndex == 74) ? 51 : node.ImageIndex;
            node.Tag = i_iIndex;
            (parent ?? others).Nodes.Add(node);
            return node;
        }

        private static bool IsSameNetwork(byte[] i_byAdapter, byte[] i_byIP, byte[] i_bySubnet)
        {
            for (int i = 0; i < 4; i++)
            {
                if ((i_byAdapter[i] & i_bySubnet[i]) != (i_byIP[i] & i_bySubnet[i]))
                    return false;
            }
            return true;
        }

        /// <summary>
        /// The family image by the device ID (the model number in hex digits): 0x5000 ADAM-5000/TCP
        /// (52), 0x5070/0x5071/0x5072 APAX-5070/5071/5072 (54/55/56), 0x56.. WISE (52, opened as a
        /// web page), 0x62.. ADAM-6200 (50; 0x6268 the 6200H, 74), 0x05.. ADAM-5024D/5028D (88),
        /// other ADAM-6000 (0x60.., 0x63.. ADAM-6300, 0x67.. IO-6000) 53; a module in secure mode
        /// (its hardware type marked 55h AAh, its device ID its own, as its page names it by) 92,
        /// 0x61.. ADAM-6100 with the EtherNet/IP or PROFINET hardware type 37/39, 0x6A.. WISE-4000/LAN
        /// 57, 0x6B../0x6C.. WISE-4000(E) 58, 0x36.. ADAM-3600 59, 0x25.. ADAM-25Z1 76, 0x02..
        /// ADAM-6300 TCP with its ADAM-200 module 90. The EtherCAT couplers are told apart from the
        /// APAX couplers by the name they give: BRILATIA-5070 (61), BRILATIA-5072 (62).
        /// </summary>
        private static int GetImageIndex(AdamInformation i_adamObject)
        {
            if (i_adamObject.DeviceName.StartsWith("BRILATIA-5070"))
                return 61;
            if (i_adamObject.DeviceName.StartsWith("BRILATIA-5072"))
                return 62;
            byte byID0 = i_adamObject.DeviceID[0], byID1 = i_adamObject.DeviceID[1];
            byte byHw0 = i_adamObject.HardwareType[0], byHw1 = i_adamObject.HardwareType[1];
            if (byHw0 == 0x55 && byHw1 == 0xAA)
                return 92;
            if (byID0 == 0x61 && byHw0 == 0x45 && byHw1 == 0x49)
                return 37;
            if (byID0 == 0x61 && byHw0 == 0x50 && byHw1 == 0x41)
                return 39;
            if (byID0 == 0x6A)
                return 57;
            if (byID0 == 0x6B || byID0 == 0x6C)
                return 58;
            if (byID0 == 0x36)
                return 59;
            if (byID0 == 0x25)
                return 76;
            if (byID0 == 0x02)
                return 90;
            if (byID0 == 0x50)
            {
                if (byID1 == 0x70)
                    return 54;
                if (byID1 == 0x71)
                    return 55;
                if (byID1 == 0x72)
                    return 56;
                return 52;
            }
            if (byID0 == 0x56)
                return 52;
            if (byID0 == 0x62)
                return (byID1 == 0x68) ? 74 : 50;
            if (byID0 == 0x05)
                return 88;
            return 53;
        }

        private void InitializeComponent()
        {
            this.labelStatus = new System.Windows.Forms.Label();
            this.SuspendLayout();
            this.labelStatus.Location = new System.Drawing.Point(16, 24);
            this.labelStatus.Name = "labelStatus";
            this.labelStatus.Size = new System.Drawing.Size(288, 24);
            this.labelStatus.Text = "Searching the modules on the network...";
            this.ClientSize = new System.Drawing.Size(320, 72);
            this.ControlBox = false;
            this.Controls.Add(this.labelStatus);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormUDPSearch";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Search Device";
            this.Shown += new System.EventHandler(this.FormUDPSearch_Shown);
            this.ResumeLayout(false);
        }
    }
}
