/*
 * Finds one ADAM device by MAC address on the local network and pushes EdgeHub MQTT settings to
 * it. When the form is shown, it builds an off-screen tree of local network adapters and runs the
 * modal UDP search form. It then scans the results for the entry whose dash-free MAC equals the
 * target, adds one grid row for it and records its IP. The Associate button requires that match
 * first. It then fetches a device credential from EdgeHubLib and sends it through
 * EdgeHubDeviceCfgHelper over a UDP socket to port 1025 on the found IP. The socket is
 * disconnected in FormClosing.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Net.Sockets;
using System.Windows.Forms;

using Advantech.AdamForm;
using Advantech.Adam;
using Advantech.EdgeHub.Library;

namespace Advantech.EdgeHub
{
    public class FormEdgeHubAssociateDevice : Form
    {
        private FormUDPSearch udpSearch;
        private ArrayList m_adamList;
        private ArrayList m_adamNetList;
        private EdgeHubLib m_edgeHubLib;
        private int m_iDevSearchSrcPort = 502;
        private int m_iRecvTimeout = 1000;
        private string m_szAdapters;
        private int m_orgIdx;
        private string m_targetMac;
        private string m_targetIP;
        /// <summary>
        /// Set only when the search turns up the target MAC; Associate refuses to run while it is
        /// false.
        /// </summary>
        private bool m_isTargetDeviceFound;
        /// <summary>
        /// Created on each Associate click and disconnected when the form closes.
        /// </summary>
        private AdamSocket adamUDP;
        private EdgeHubDeviceCfgHelper m_edgeHubDeviceCfgHelper;

        private IContainer components = null;
        private DataGridView dgvDeviceInfo;
        private Button btnOk;
        private Button btnClose;

        /// <summary>
        /// targetMac is compared to BitConverter.ToString output with dashes removed, so it must be
        /// uppercase hex with no separators, e.g. "00D0C9123456".
        /// </summary>
        public FormEdgeHubAssociateDevice(EdgeHubLib edgeHubLib, string targetMac, int iDevSearchSrcPort, int i_iRecvTimeout)
        {
            InitializeComponent();

            StartPosition = FormStartPosition.CenterScreen;
            m_edgeHubLib = edgeHubLib;
            m_iDevSearchSrcPort = iDevSearchSrcPort;
            m_iRecvTimeout = i_iRecvTimeout;
            m_targetMac = targetMac;

            InitDataGridView();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (m_isTargetDeviceFound == false)
            {
                MessageBox.Show("The target device is not found." , "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // No path below returns early, so the cursor is always restored at the end.
            this.Cursor = Cursors.WaitCursor;

            // MQTT setting to device UDP port 1025
            adamUDP = new AdamSocket();
            adamUDP.SetTimeout(1000, 1000, 1000);
            adamUDP.Connect(m_targetIP, ProtocolType.Udp, 1025);
            m_edgeHubDeviceCfgHelper = new EdgeHubDeviceCfgHelper(adamUDP);

            // The credential must be fetched before anything is sent; on failure the device is
            // left untouched.
            if (m_edgeHubLib.HttpGetDeviceCredential(m_orgIdx, m_targetMac))
            {
                // setup device
                if (m_edgeHubDeviceCfgHelper.SetupMqttSettingToDevice(m_edgeHubLib.CurrentDevCredential))
                {
                    MessageBox.Show("Associate device successfully.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // Closing raises FormClosing, which disconnects the UDP socket.
                    this.Close();
                }
                else
                {
                    MessageBox.Show("Associate device failed.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                // After an expired-token logout the dialog stays open, and no state change is
                // raised to the owner.
                if (m_edgeHubLib.IsTokenExpired() == true)
                {
                    m_edgeHubLib.Logout();

                    MessageBox.Show("Token expired, please login again!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Information);                    
                }
                else
                {
                    MessageBox.Show("Get device credential failed.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }


            this.Cursor = Cursors.Default;
        }

        private void InitDataGridView()
        {
            dgvDeviceInfo.Rows.Clear();
            dgvDeviceInfo.Columns.Clear();

            dgvDeviceInfo.Columns.Add("DeviceName", "Device Name");
            dgvDeviceInfo.Columns.Add("DeviceModel", "Device Model");
            dgvDeviceInfo.Columns.Add("IPAddress", "IP");
            dgvDeviceInfo.Columns.Add("MacAddress", "MAC");

            foreach (DataGridViewColumn col in dgvDeviceInfo.Columns)
                col.SortMode = DataGridViewColumnSortMode.NotSortable;

            dgvDeviceInfo.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgvDeviceInfo.AllowUserToAddRows = false;
            dgvDeviceInfo.AllowUserToDeleteRows = false;
            dgvDeviceInfo.AllowUserToResizeRows = false;
            dgvDeviceInfo.AllowUserToResizeColumns = true;
            dgvDeviceInfo.AllowUserToOrderColumns = false;
            dgvDeviceInfo.ReadOnly = true;
            dgvDeviceInfo.MultiSelect = false;
            dgvDeviceInfo.RowHeadersVisible = false;
            dgvDeviceInfo.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("Arial", 8, System.Drawing.FontStyle.Regular);
            dgvDeviceInfo.RowsDefaultCellStyle.Font = new System.Drawing.Font("Arial", 8, System.Drawing.FontStyle.Regular);
        }

        #region >>> Private Function Member <<<
        /// <summary>
        /// Adds "Serial" and "Ethernet" roots, then, only if GetLocalNetwork succeeds, one child
        /// under Ethernet per adapter plus an "Others" node; adapter names are also appended to
        /// m_szAdapters.
        /// </summary>
        private void InitTreeView(TreeView treeView1)
        {
            int i;
            int adapterNum;
            string[] output;

            TreeNode nodeSerial = new TreeNode("Serial");
            TreeNode nodeEther = new TreeNode("Ethernet");
            treeView1.Nodes.Add(nodeSerial);
            treeView1.Nodes.Add(nodeEther);

            // >>> ethernet <<<
            if (AdamSocket.GetLocalNetwork(out output))
            {
                // A null array is treated as zero adapters, so only the "Others" node is added.
                if (output != null)
                    adapterNum = output.Length;
                else
                    adapterNum = 0;

                for (i = 0; i < adapterNum; i++)
                {
                    // The separator goes before every name but the first, e.g. two adapters give
                    // "A;  B".
                    if (i > 0)
                        m_szAdapters += ";  ";

                    m_szAdapters += output[i];
                    //create one node of tree view
                    TreeNode node = new TreeNode(output[i]);
                    node.ImageIndex = 7;          //default tree
                    node.SelectedImageIndex = 8;  //default selected tree
                    node.Tag = i;                 //adapter index
                    treeView1.Nodes[1].Nodes.Add(node);
                }

                TreeNode node1 = new TreeNode("Others");
                node1.ImageIndex = 9;          //default tree
                node1.SelectedImageIndex = 10; //default selected tree
                // Adapter nodes carry an int index as Tag, while this node carries the string
                // "Others".
                node1.Tag = node1.Text.ToString();
                treeView1.Nodes[1].Nodes.Add(node1);
            }
        }
        #endregion

        /// <summary>
        /// The search runs on every Shown event and blocks until the search form closes.
        /// </summary>
        private void FormEdgeHubAssociateDevice_Shown(object sender, EventArgs e)
        {
            // searching device            
            TreeView tvwNetAdapter = new TreeView();
            InitTreeView(tvwNetAdapter);
            m_adamList = new ArrayList();
            m_adamNetList = new ArrayList();

            // The search form receives the tree and the two lists; once it closes, m_adamList is
            // read for its results.
            udpSearch = new FormUDPSearch(ref tvwNetAdapter, ref m_adamList, ref m_adamNetList, m_iRecvTimeout,
                SearchType.AdvancedWithSetting, (byte[])null, m_iDevSearchSrcPort, (UtCustomizedSetting)null);
            udpSearch.ShowDialog();
            udpSearch.Dispose();
            udpSearch = null;

            // Leaves m_isTargetDeviceFound false, so Associate will only report that the device is
            // missing.
            if (m_adamList.Count == 0)
            {
                MessageBox.Show("Unable to find a matching module.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            foreach(AdamInformation adamAttr in m_adamList)
            {
                // For example, a MAC of bytes 00 D0 C9 12 34 56 becomes "00-D0-C9-12-34-56" and
                // then "00D0C9123456".
                string macAddress = BitConverter.ToString(adamAttr.Mac).Replace("-", "");
                if (macAddress == m_targetMac)
                {
                    m_targetIP = adamAttr.IP[0].ToString() + "." + adamAttr.IP[1].ToString() + "." + adamAttr.IP[2].ToString() + "." + adamAttr.IP[3].ToString();
                    Adam6000Type type = UtClass.GetAdam6000Type(adamAttr.DeviceID[0], adamAttr.DeviceID[1], adamAttr.HardwareType[0], adamAttr.HardwareType[1]);
                    // Enum.GetName returns null when the value has no named member, leaving the
                    // model cell blank.
                    string modelName = Enum.GetName(typeof(Adam6000Type), type);

                    dgvDeviceInfo.Rows.Add(adamAttr.DeviceName, modelName, m_targetIP, macAddress);
                    m_isTargetDeviceFound = true;
                    // Only the first matching entry is shown and used as the target.
                    break;
                }
            }
        }

        private void FormEdgeHubAssociateDevice_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (adamUDP != null)
                adamUDP.Disconnect();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.dgvDeviceInfo = new System.Windows.Forms.DataGridView();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDeviceInfo)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvDeviceInfo
            // 
            this.dgvDeviceInfo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDeviceInfo.Location = new System.Drawing.Point(1, 0);
            this.dgvDeviceInfo.Name = "dgvDeviceInfo";
            this.dgvDeviceInfo.RowHeadersWidth = 51;
            this.dgvDeviceInfo.RowTemplate.Height = 24;
            this.dgvDeviceInfo.Size = new System.Drawing.Size(498, 201);
            this.dgvDeviceInfo.TabIndex = 1;
            // 
            // btnOk
            // 
            this.btnOk.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOk.Location = new System.Drawing.Point(311, 228);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 2;
            this.btnOk.Text = "Associate";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnClose
            // 
            this.btnClose.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.Location = new System.Drawing.Point(413, 228);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "Cancel";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // FormEdgeHubAssociateDevice
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(500, 263);
            this.ControlBox = false;
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.dgvDeviceInfo);
            this.Name = "FormEdgeHubAssociateDevice";
            this.Text = "Device Search";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormEdgeHubAssociateDevice_FormClosing);
            this.Shown += new System.EventHandler(this.FormEdgeHubAssociateDevice_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.dgvDeviceInfo)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
