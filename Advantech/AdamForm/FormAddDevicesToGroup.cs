/*
 * Copies child devices of the tree's selected node into a group, which is either an existing group
 * under the tree's third root node or a new one the dialog creates. On load it fills the source
 * list from the selected node's children and fills the group combo from the third root's children.
 * The arrow buttons move entries between the source and selected lists. OK runs AddDevicesOK,
 * which copies each chosen node under the group node and appends a matching row to the DataSet
 * table named after the group. The tree and DataSet are the caller's objects, so these changes
 * stay after the dialog closes, and m_addNum holds the count of chosen entries.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using Advantech.Adam;
using Advantech.Common;

namespace Advantech.AdamForm
{
    /// <summary>
    /// Summary description for FormAddDevicesToGroup.
    /// </summary>
    public class FormAddDevicesToGroup : Form
    {
        /// <summary>
        /// Lists the texts of the selected tree node's children that have not been chosen yet;
        /// MultiSimple selection lets several be toggled with single clicks.
        /// </summary>
        private System.Windows.Forms.ListBox listBoxSource;
        /// <summary>
        /// Holds the texts chosen for the group; AddDevicesOK matches each one back to a child node
        /// by exact text.
        /// </summary>
        private System.Windows.Forms.ListBox listBoxSelected;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.RadioButton radioBtnExist;
        private System.Windows.Forms.RadioButton radioBtnNew;
        /// <summary>
        /// Filled on load with the names of the group nodes under the third root node, in tree
        /// order.
        /// </summary>
        private System.Windows.Forms.ComboBox cbxExistedGroup;
        /// <summary>
        /// Starts as "NewGroup" and is raised to a name that no DataSet table uses yet, both on
        /// load and whenever the New group radio button is clicked.
        /// </summary>
        private System.Windows.Forms.TextBox txtNewGroup;
        private System.Windows.Forms.Button btnAddDevice;
        private System.Windows.Forms.Button btnRemoveDevice;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.GroupBox groupBox1;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components;
        /// <summary>
        /// The caller's tree. Root index 2 holds the group nodes, and SelectedNode is the parent
        /// whose children are offered as devices, so both must exist before Load runs.
        /// </summary>
        private System.Windows.Forms.TreeView m_Tree;
        /// <summary>
        /// The caller's DataSet, with one table per group named like the group node; new tables and
        /// rows are added to it directly.
        /// </summary>
        private DataSet dsUserDfd;
        /// <summary>
        /// Supplies baud rate, parity, data bits, stop bits, timeout and scan interval for rows
        /// built when the selected node's image index is 5; it is null when the second constructor
        /// is used.
        /// </summary>
        private ComSetting m_comSet;
        /// <summary>
        /// Read at indexes 0 to 3: indexes 0 to 2 set the UDP socket timeouts in GetModuleName, and
        /// all four fill the Timeout columns of rows built from m_adamList.
        /// </summary>
        private int[] m_iTimeout;
        /// <summary>
        /// Indexed by the integer in each device node's Tag to find the AdamInformation for that
        /// device.
        /// </summary>
        private ArrayList m_adamList;

        /// <summary>
        /// Leaves m_iTimeout and m_adamList unset, so it fits a selected node whose image index is
        /// 5, the one branch of AddDevicesOK that reads m_comSet instead of them.
        /// </summary>
        public FormAddDevicesToGroup(ref System.Windows.Forms.TreeView tree, ref DataSet i_dataset, ref ComSetting i_comSet)
        {
            InitializeComponent();
            m_Tree = tree;
            dsUserDfd = i_dataset;
            m_comSet = i_comSet;
        }

        /// <summary>
        /// Sets m_comSet to null, so the selected node must not have image index 5, because that
        /// branch of AddDevicesOK reads m_comSet.
        /// </summary>
        public FormAddDevicesToGroup(ref System.Windows.Forms.TreeView tree, ref DataSet i_dataset, ref int[] i_iTimeout, ref ArrayList i_adamList)
        {
            InitializeComponent();
            m_Tree = tree;
            dsUserDfd = i_dataset;
            m_comSet = null;
            m_iTimeout = i_iTimeout;
            m_adamList = i_adamList;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer components only on an explicit Dispose, not from a finalizer;
            // base.Dispose then releases the controls.
            if (disposing)
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// These buttons move every entry at once between the two lists.
        /// </summary>
        private System.Windows.Forms.Button btnAddDeviceAll;
        private System.Windows.Forms.Button btnRemoveDeviceAll;
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new ComponentResourceManager(typeof(FormAddDevicesToGroup));
            this.listBoxSource = new System.Windows.Forms.ListBox();
            this.listBoxSelected = new System.Windows.Forms.ListBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.radioBtnExist = new System.Windows.Forms.RadioButton();
            this.radioBtnNew = new System.Windows.Forms.RadioButton();
            this.cbxExistedGroup = new System.Windows.Forms.ComboBox();
            this.txtNewGroup = new System.Windows.Forms.TextBox();
            this.btnAddDevice = new System.Windows.Forms.Button();
            this.btnRemoveDevice = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnAddDeviceAll = new System.Windows.Forms.Button();
            this.btnRemoveDeviceAll = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // listBoxSource
            // 
            this.listBoxSource.HorizontalScrollbar = true;
            this.listBoxSource.ItemHeight = 14;
            this.listBoxSource.Location = new System.Drawing.Point(8, 40);
            this.listBoxSource.Name = "listBoxSource";
            this.listBoxSource.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
            this.listBoxSource.Size = new System.Drawing.Size(185, 158);
            this.listBoxSource.TabIndex = 0;
            // 
            // listBoxSelected
            // 
            this.listBoxSelected.HorizontalScrollbar = true;
            this.listBoxSelected.ItemHeight = 14;
            this.listBoxSelected.Location = new System.Drawing.Point(271, 40);
            this.listBoxSelected.Name = "listBoxSelected";
            this.listBoxSelected.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
            this.listBoxSelected.Size = new System.Drawing.Size(185, 158);
            this.listBoxSelected.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(6, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(128, 24);
            this.label1.TabIndex = 1;
            this.label1.Text = "Source devices";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(269, 8);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(128, 24);
            this.label2.TabIndex = 1;
            this.label2.Text = "Selected devices";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // radioBtnExist
            // 
            this.radioBtnExist.Location = new System.Drawing.Point(482, 22);
            this.radioBtnExist.Name = "radioBtnExist";
            this.radioBtnExist.Size = new System.Drawing.Size(136, 32);
            this.radioBtnExist.TabIndex = 2;
            this.radioBtnExist.Text = "Existed group";
            this.radioBtnExist.CheckedChanged += new System.EventHandler(this.radioBtnExist_CheckedChanged);
            this.radioBtnExist.Click += new System.EventHandler(this.radioBtnExist_Click);
            // 
            // radioBtnNew
            // 
            this.radioBtnNew.Location = new System.Drawing.Point(482, 78);
            this.radioBtnNew.Name = "radioBtnNew";
            this.radioBtnNew.Size = new System.Drawing.Size(136, 32);
            this.radioBtnNew.TabIndex = 2;
            this.radioBtnNew.Text = "New group";
            this.radioBtnNew.CheckedChanged += new System.EventHandler(this.radioBtnNew_CheckedChanged);
            this.radioBtnNew.Click += new System.EventHandler(this.radioBtnNew_Click);
            // 
            // cbxExistedGroup
            // 
            this.cbxExistedGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxExistedGroup.Location = new System.Drawing.Point(482, 54);
            this.cbxExistedGroup.Name = "cbxExistedGroup";
            this.cbxExistedGroup.Size = new System.Drawing.Size(136, 22);
            this.cbxExistedGroup.TabIndex = 3;
            // 
            // txtNewGroup
            // 
            this.txtNewGroup.Location = new System.Drawing.Point(482, 110);
            this.txtNewGroup.Name = "txtNewGroup";
            this.txtNewGroup.Size = new System.Drawing.Size(136, 20);
            this.txtNewGroup.TabIndex = 4;
            this.txtNewGroup.Text = "NewGroup";
            // 
            // btnAddDevice
            // 
            this.btnAddDevice.Location = new System.Drawing.Point(211, 74);
            this.btnAddDevice.Name = "btnAddDevice";
            this.btnAddDevice.Size = new System.Drawing.Size(40, 24);
            this.btnAddDevice.TabIndex = 5;
            this.btnAddDevice.Text = ">>";
            this.btnAddDevice.Click += new System.EventHandler(this.btnAddDevice_Click);
            // 
            // btnRemoveDevice
            // 
            this.btnRemoveDevice.Location = new System.Drawing.Point(211, 146);
            this.btnRemoveDevice.Name = "btnRemoveDevice";
            this.btnRemoveDevice.Size = new System.Drawing.Size(40, 24);
            this.btnRemoveDevice.TabIndex = 5;
            this.btnRemoveDevice.Text = "<<";
            this.btnRemoveDevice.Click += new System.EventHandler(this.btnRemoveDevice_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(9, 148);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(60, 32);
            this.btnOK.TabIndex = 6;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(84, 148);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(60, 32);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "Cancel";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnOK);
            this.groupBox1.Controls.Add(this.btnCancel);
            this.groupBox1.Location = new System.Drawing.Point(474, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(160, 200);
            this.groupBox1.TabIndex = 7;
            this.groupBox1.TabStop = false;
            // 
            // btnAddDeviceAll
            // 
            this.btnAddDeviceAll.Location = new System.Drawing.Point(211, 50);
            this.btnAddDeviceAll.Name = "btnAddDeviceAll";
            this.btnAddDeviceAll.Size = new System.Drawing.Size(40, 24);
            this.btnAddDeviceAll.TabIndex = 5;
            this.btnAddDeviceAll.Text = ">>>>";
            this.btnAddDeviceAll.Click += new System.EventHandler(this.btnAddDeviceAll_Click);
            // 
            // btnRemoveDeviceAll
            // 
            this.btnRemoveDeviceAll.Location = new System.Drawing.Point(211, 170);
            this.btnRemoveDeviceAll.Name = "btnRemoveDeviceAll";
            this.btnRemoveDeviceAll.Size = new System.Drawing.Size(40, 24);
            this.btnRemoveDeviceAll.TabIndex = 5;
            this.btnRemoveDeviceAll.Text = "<<<<";
            this.btnRemoveDeviceAll.Click += new System.EventHandler(this.btnRemoveDeviceAll_Click);
            // 
            // FormAddDevicesToGroup
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(644, 222);
            this.Controls.Add(this.btnAddDevice);
            this.Controls.Add(this.txtNewGroup);
            this.Controls.Add(this.cbxExistedGroup);
            this.Controls.Add(this.radioBtnExist);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.listBoxSource);
            this.Controls.Add(this.listBoxSelected);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.radioBtnNew);
            this.Controls.Add(this.btnRemoveDevice);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnAddDeviceAll);
            this.Controls.Add(this.btnRemoveDeviceAll);
            this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormAddDevicesToGroup";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Add devices to group";
            this.Load += new System.EventHandler(this.FormAddDevicesToGroup_Load);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// Setting Checked here fires CheckedChanged, so the text box and combo end up enabled to
        /// match the chosen radio button.
        /// </summary>
        private void FormAddDevicesToGroup_Load(object sender, System.EventArgs e)
        {
            int i = 0;
            int j = 0;
            // When groups exist, the first one is preselected; SelectedIndex 0 is valid because
            // the count is checked first.
            if (m_Tree.Nodes[2].Nodes.Count > 0)
            {
                radioBtnExist.Checked = true;
                for (i = 0; i < m_Tree.Nodes[2].Nodes.Count; i++)
                {
                    cbxExistedGroup.Items.Add(m_Tree.Nodes[2].Nodes[i].Text);
                }
                cbxExistedGroup.SelectedIndex = 0;
            }
            else
            {
                // With no groups only the new-group path is possible, so the existing-group
                // controls are disabled.
                radioBtnNew.Checked = true;
                radioBtnExist.Enabled = false;
                cbxExistedGroup.Enabled = false;
                int k = 0;
                // Tries "NewGroup", then "NewGroup1", "NewGroup2" and so on until no table has
                // that name; with tables NewGroup and NewGroup1 present, the box ends at
                // NewGroup2.
                while (dsUserDfd.Tables[txtNewGroup.Text] != null)
                {
                    k++;
                    txtNewGroup.Text = "NewGroup" + k.ToString();
                }
            }

            // Each child of the selected node becomes a source entry by its text only;
            // AddDevicesOK looks the node up again by that text.
            if (m_Tree.SelectedNode.Nodes.Count > 0)
            {
                for (j = 0; j < m_Tree.SelectedNode.Nodes.Count; j++)
                {
                    listBoxSource.Items.Add(m_Tree.SelectedNode.Nodes[j].Text);
                }
            }
            else
            {
                // Calling Close inside Load ends the dialog before it is shown, so nothing is
                // added.
                MessageBox.Show("There is no device to be added!");
                Close();
            }
        }
        /// <summary>
        /// Moves the selected source entries to the end of the selected list.
        /// </summary>
        private void btnAddDevice_Click(object sender, System.EventArgs e)
        {
            if (listBoxSource.SelectedIndex != -1)
            {
                if (listBoxSource.SelectedItems.Count == 1)
                {
                    listBoxSelected.Items.Add(listBoxSource.Items[listBoxSource.SelectedIndex].ToString());
                    listBoxSource.Items.RemoveAt(listBoxSource.SelectedIndex);
                }
                else
                {
                    // SelectedIndex is the lowest selected index. Once that entry is removed, the
                    // next selected one becomes the lowest, so taking the count first and removing
                    // m times moves them all in list order. With A, B, C, D and B and D selected,
                    // the loop moves B, then D.
                    int m = listBoxSource.SelectedItems.Count;
                    for (int i = 0; i < m; i++)
                    {
                        listBoxSelected.Items.Add(listBoxSource.Items[listBoxSource.SelectedIndex].ToString());
                        listBoxSource.Items.RemoveAt(listBoxSource.SelectedIndex);
                    }
                }
            }
            else
            {
                MessageBox.Show("Please select a source device!");
            }
        }
        /// <summary>
        /// Mirrors btnAddDevice_Click, moving chosen entries back to the source list; they go to
        /// the end, so the original order is not restored.
        /// </summary>
        private void btnRemoveDevice_Click(object sender, System.EventArgs e)
        {
            if (listBoxSelected.SelectedIndex != -1)
            {
                if (listBoxSelected.SelectedItems.Count == 1)
                {
                    listBoxSource.Items.Add(listBoxSelected.Items[listBoxSelected.SelectedIndex].ToString());
                    listBoxSelected.Items.RemoveAt(listBoxSelected.SelectedIndex);
                }
                else
                {
                    // Uses the same lowest-index-first loop as btnAddDevice_Click.
                    int m = listBoxSelected.SelectedItems.Count;
                    for (int i = 0; i < m; i++)
                    {
                        listBoxSource.Items.Add(listBoxSelected.Items[listBoxSelected.SelectedIndex].ToString());
                        listBoxSelected.Items.RemoveAt(listBoxSelected.SelectedIndex);
                    }
                }
            }
            else
            {
                MessageBox.Show("Please choose a 'selected device'!");
            }
        }
        /// <summary>
        /// Commits the selection by creating or picking the group, copying matching device nodes
        /// under it and appending one DataSet row per copied node. A new-group name that is already
        /// taken returns before anything changes and leaves the dialog open.
        /// </summary>
        private void AddDevicesOK()
        {
            string szGroupName;
            string szDevice;
            string szModuleType = "";
            string szDeviceType = "";
            string szIp = "";
            string szAddress = "";
            string szProtocol = "";
            string szComPort = "0";
            int iIndex;
            string szTitle;
            string szNodeText;
            string szDevice2;
            int j = 0;
            AdamInformation info = null;
            TreeNode devicenode = null;
            if (radioBtnNew.Checked) //Create new table(new group) in DataSet
            {
                szGroupName = txtNewGroup.Text;
                // The name check runs before any table or node is created, so a clash leaves both
                // the DataSet and the tree untouched.
                if (dsUserDfd.Tables[szGroupName] != null)
                {
                    MessageBox.Show("The group name has been used!", "Information");
                    return;
                }

                // Declare DataTable and DataColumn objects.
                DataTable dt = new DataTable(szGroupName);
                // Column order matters because rows below are filled by column index 0 to 25;
                // reordering these would put values under the wrong names.
                DataColumn dc1 = new DataColumn("AdamType");
                DataColumn dc2 = new DataColumn("Title");
                DataColumn dc3 = new DataColumn("ModuleType");
                DataColumn dc4 = new DataColumn("IP");
                DataColumn dc5 = new DataColumn("Timeout0");
                DataColumn dc6 = new DataColumn("Timeout1");
                DataColumn dc7 = new DataColumn("Timeout2");
                DataColumn dc8 = new DataColumn("Timeout3");
                DataColumn dc9 = new DataColumn("Password");
                DataColumn dc10 = new DataColumn("ComPort");
                DataColumn dc11 = new DataColumn("Address");
                DataColumn dc12 = new DataColumn("Baudrate");
                DataColumn dc13 = new DataColumn("Parity");
                DataColumn dc14 = new DataColumn("Databits");
                DataColumn dc15 = new DataColumn("Stopbits");
                DataColumn dc16 = new DataColumn("Protocol");
                DataColumn dc17 = new DataColumn("Buffer");
                DataColumn dc18 = new DataColumn("AccountType");
                DataColumn dc19 = new DataColumn("Subnet");
                DataColumn dc20 = new DataColumn("Gateway");
                DataColumn dc21 = new DataColumn("MAC");
                DataColumn dc22 = new DataColumn("ModuleStatus");
                DataColumn dc23 = new DataColumn("FWVer");
                DataColumn dc24 = new DataColumn("DeviceName");
                DataColumn dc25 = new DataColumn("DeviceDesc");
                DataColumn dc26 = new DataColumn("PortNumber");

                // Add the columns to the DataTable.
                dt.Columns.Add(dc1);
                dt.Columns.Add(dc2);
                dt.Columns.Add(dc3);
                dt.Columns.Add(dc4);
                dt.Columns.Add(dc5);
                dt.Columns.Add(dc6);
                dt.Columns.Add(dc7);
                dt.Columns.Add(dc8);
                dt.Columns.Add(dc9);
                dt.Columns.Add(dc10);
                dt.Columns.Add(dc11);
                dt.Columns.Add(dc12);
                dt.Columns.Add(dc13);
                dt.Columns.Add(dc14);
                dt.Columns.Add(dc15);
                dt.Columns.Add(dc16);
                dt.Columns.Add(dc17);
                dt.Columns.Add(dc18);
                dt.Columns.Add(dc19);
                dt.Columns.Add(dc20);
                dt.Columns.Add(dc21);
                dt.Columns.Add(dc22);
                dt.Columns.Add(dc23);
                dt.Columns.Add(dc24);
                dt.Columns.Add(dc25);
                dt.Columns.Add(dc26);

                // The table is named exactly as its tree node, which is how rows are found again
                // through dsUserDfd.Tables[szGroupName].
                dsUserDfd.Tables.Add(dt);

                m_Tree.BeginUpdate();
                TreeNode groupnode = new TreeNode(szGroupName);
                // Group nodes use image 28, and image 29 when selected.
                groupnode.ImageIndex = 28;
                groupnode.SelectedImageIndex = 29;
                m_Tree.Nodes[2].Nodes.Add(groupnode);
                m_Tree.Nodes[2].Expand();
                m_Tree.EndUpdate();
            }
            else
            {
                // Reads the chosen combo name; the combo items are the group node texts collected
                // on load.
                szGroupName = cbxExistedGroup.Items[cbxExistedGroup.SelectedIndex].ToString();
            }
            // Finds the first group node whose text equals the group name; for a new group this is
            // the node just added.
            for (int i = 0; i < m_Tree.Nodes[2].Nodes.Count; i++)
            {
                if (m_Tree.Nodes[2].Nodes[i].Text == szGroupName)
                {
                    devicenode = m_Tree.Nodes[2].Nodes[i];
                    break;
                }
            }
            m_Tree.BeginUpdate();
            // For each chosen entry, the inner loop finds the first child of the selected node
            // with the same text and stops there, so duplicate texts map to the first such node.
            for (int k = 0; k < listBoxSelected.Items.Count; k++)
            {
                szDevice = listBoxSelected.Items[k].ToString();
                for (int m = 0; m < m_Tree.SelectedNode.Nodes.Count; m++)
                {
                    if (m_Tree.SelectedNode.Nodes[m].Text == szDevice)
                    {
                        TreeNode newnode = new TreeNode();
                        // Image index 5 on the selected node chooses the branch that parses the
                        // entry text and uses m_comSet. The new node text joins the parent text
                        // and the entry: parent "COM3" and entry "4017P(0AH)" give
                        // "COM3-[4017P(0AH)]".
                        if (m_Tree.SelectedNode.ImageIndex == 5)
                        {
                            szTitle = szDevice;
                            szNodeText = m_Tree.SelectedNode.Text + "-[" + szDevice + "]";
                        }
                        else
                        {
                            // Otherwise the child's Tag holds an index into m_adamList, and that
                            // entry's DeviceName becomes the title.
                            j = Convert.ToInt32(m_Tree.SelectedNode.Nodes[m].Tag);
                            info = (AdamInformation)m_adamList[j];
                            szTitle = info.DeviceName;
                            szNodeText = szDevice;
                        }
                        newnode.Text = szNodeText;
                        // The copy keeps the original's images and Tag, so later code can still
                        // index m_adamList through it.
                        newnode.ImageIndex = m_Tree.SelectedNode.Nodes[m].ImageIndex;
                        newnode.SelectedImageIndex = m_Tree.SelectedNode.Nodes[m].SelectedImageIndex;
                        newnode.Tag = m_Tree.SelectedNode.Nodes[m].Tag;
                        devicenode.Nodes.Add(newnode);
                        if (m_Tree.SelectedNode.ImageIndex == 5)
                        {
                            // The entry text must contain "(" and a later ")". The part before "("
                            // picks the family: a leading "4" gives Adam4000 with "ADAM-" plus
                            // that part, except that 4017P, 4018P and 4019P drop the P and add
                            // "+", so "4017P" becomes "ADAM-4017+". A leading "5000" gives
                            // "ADAM-5000/485", and anything else is treated as APAX.
                            szDevice2 = szDevice.Substring(0, szDevice.IndexOf("("));
                            if (szDevice2.IndexOf("4") == 0)
                            {
                                szDeviceType = "Adam4000";
                                szModuleType = "ADAM-" + szDevice2;
                                if (szDevice2 == "4017P" || szDevice2 == "4018P" || szDevice2 == "4019P")
                                {
                                    szModuleType = "ADAM-" + szDevice2.Substring(0, 4) + "+";
                                }
                            }
                            else if (szDevice2.IndexOf("5000") == 0)
                            {
                                szDeviceType = "Adam5000";
                                szModuleType = "ADAM-5000/485";
                            }
                            else
                            {
                                szDeviceType = "Apax5000";
                                szModuleType = "APAX-" + szDevice2;
                            }

                            // The text between the brackets, minus its last character, is read as
                            // hex: "(0AH)" gives "0A", which is 10, so the Address column gets
                            // "10". A "*" gives address 0.
                            szDevice2 = szDevice.Substring(szDevice.IndexOf("(") + 1, szDevice.IndexOf(")") - szDevice.IndexOf("(") - 1);
                            if (szDevice2 == "*")
                            {
                                szDevice2 = "0";
                            }
                            else
                            {
                                szDevice2 = szDevice2.Remove(szDevice2.Length - 1);
                            }
                            iIndex = Convert.ToInt32(szDevice2, 16);
                            szAddress = iIndex.ToString();
                            szDevice2 = m_Tree.SelectedNode.Text;
                            // The com port is the parent node text after its first three
                            // characters, so "COM3" gives "3".
                            szComPort = szDevice2.Substring(3);
                            // Images 15 and 21 give MODBUS, image 13 on the new node or 19 on the
                            // source child gives ADVANTECH-CS, and other images give ADVANTECH.
                            // The new node's image equals the source child's, since it was copied
                            // above.
                            if (newnode.ImageIndex == 15)
                            {
                                szProtocol = "MODBUS";
                            }
                            else if (newnode.ImageIndex == 21)
                            {
                                szProtocol = "MODBUS";
                            }
                            else if (newnode.ImageIndex == 13 || m_Tree.SelectedNode.Nodes[m].ImageIndex == 19)
                            {
                                szProtocol = "ADVANTECH-CS";
                            }
                            else
                            {
                                szProtocol = "ADVANTECH";
                            }

                            // Timeout2 and Timeout3 receive m_comSet.Timeout and ScanInterval, the
                            // IP and the first two timeouts are "0", and columns 18 to 25 are left
                            // unset.
                            DataRow dr1 = dsUserDfd.Tables[szGroupName].NewRow();
                            dr1[dsUserDfd.Tables[szGroupName].Columns[0]] = szDeviceType;
                            dr1[dsUserDfd.Tables[szGroupName].Columns[1]] = szTitle;
                            dr1[dsUserDfd.Tables[szGroupName].Columns[2]] = szModuleType;
                            dr1[dsUserDfd.Tables[szGroupName].Columns[3]] = "0";
                            dr1[dsUserDfd.Tables[szGroupName].Columns[4]] = "0";
                            dr1[dsUserDfd.Tables[szGroupName].Columns[5]] = "0";
                            dr1[dsUserDfd.Tables[szGroupName].Columns[6]] = m_comSet.Timeout.ToString ();
                            dr1[dsUserDfd.Tables[szGroupName].Columns[7]] = m_comSet.ScanInterval.ToString ();
                            dr1[dsUserDfd.Tables[szGroupName].Columns[8]] = "0";
                            dr1[dsUserDfd.Tables[szGroupName].Columns[9]] = szComPort;
                            dr1[dsUserDfd.Tables[szGroupName].Columns[10]] = szAddress;
                            dr1[dsUserDfd.Tables[szGroupName].Columns[11]] = m_comSet.Baudrate.ToString ();
                            dr1[dsUserDfd.Tables[szGroupName].Columns[12]] = m_comSet.Parity.ToString ();
                            dr1[dsUserDfd.Tables[szGroupName].Columns[13]] = m_comSet.Databits.ToString ();
                            dr1[dsUserDfd.Tables[szGroupName].Columns[14]] = m_comSet.Stopbits.ToString ();
                            dr1[dsUserDfd.Tables[szGroupName].Columns[15]] = szProtocol.ToString();
                            dr1[dsUserDfd.Tables[szGroupName].Columns[16]] = "BUFFnull";
                            dr1[dsUserDfd.Tables[szGroupName].Columns[17]] = 0;
                            dsUserDfd.Tables[szGroupName].Rows.Add(dr1);
                        }
                        else
                        {
                            // Formats the IP as dotted decimal from the first four bytes of
                            // info.IP.
                            szIp = String.Format("{0}.{1}.{2}.{3}", info.IP[0], info.IP[1], info.IP[2], info.IP[3]);

                            String moduleName;
                            // A name read from the device is cut to its last four characters, or,
                            // when it starts with "6018P", to the four before the last, so "6018P"
                            // gives "6018". If the read fails or the name contains "3600", the two
                            // DeviceID bytes are used in hex instead, so 0x60 and 0x50 give
                            // "6050".
                            if (!GetModuleName(AdamType.Adam6000, szIp, out moduleName))
                            {
                                moduleName = string.Format("{0:X02}{1:X02}", info.DeviceID[0], info.DeviceID[1]);
                            }
                            else//kill some prefix
                            {
                                if (moduleName.IndexOf("3600") < 0)
                                {
                                    if (moduleName.IndexOf("6018P") == 0)
                                        moduleName = moduleName.Substring(moduleName.Length - 5, 4);
                                    else
                                        moduleName = moduleName.Substring(moduleName.Length - 4, 4);
                                }
                                else
                                {
                                    moduleName = string.Format("{0:X02}{1:X02}", info.DeviceID[0], info.DeviceID[1]);
                                }
                            }

                            // The first two characters of the cut name pick the device family; the
                            // checks run in order, and any name not matched falls to the 6200
                            // branch.
                            if (moduleName.IndexOf("36") == 0)
                            {
                                szDeviceType = "Adam3600";
                                szModuleType = "ADAM-3600-A1F";
                            }
                            else if (moduleName.IndexOf("50") == 0)
                            {
                                // For the 50 family the second DeviceID byte decides; any byte
                                // other than 0x00 or 0x70 is shown in hex, so 0x60 gives
                                // "APAX-5060".
                                if (info.DeviceID[1] == 0x00)
                                {
                                    szDeviceType = "Adam5000Tcp";
                                    szModuleType = "ADAM-5000/TCP";
                                }
                                else if (info.DeviceID[1] == 0x70)//0x70 -> for APAX 5070
                                {
                                    szDeviceType = "Apax5070";
                                    szModuleType = "APAX-5070";
                                }
                                else
                                {
                                    szDeviceType = "Apax5000";
                                    szModuleType = "APAX-50" + info.DeviceID[1].ToString("X02");
                                }
                            }
                            else if (moduleName.IndexOf("60") == 0)
                            {
                                // The first two HardwareType bytes, read as a 16-bit integer in
                                // machine byte order, go to UtClass.IsM4AdamHwardware; the W
                                // suffix for bytes 0x02, 0x02 takes precedence over the P suffix.
                                Int16 hardwareType = BitConverter.ToInt16(info.HardwareType, 0);
                                szDeviceType = "Adam6000";
                                szModuleType = "ADAM-" + moduleName;
                                if (info.HardwareType[0] == 0x02 && info.HardwareType[1] == 0x02)
                                    szModuleType += "W";
                                else if (info.DeviceID[1] == 0x18 && UtClass.IsM4AdamHwardware(hardwareType))
                                    szModuleType += "P";
                            }
                            else if (moduleName.IndexOf("6A") == 0)
                            {
                                // The three WISE variants differ only in their suffix, and the
                                // model digits come from the second DeviceID byte in hex, so 0x12
                                // under 6A gives "WISE-4012/LAN".
                                szDeviceType = "Wise4000L";
                                szModuleType = "WISE-40" + info.DeviceID[1].ToString("X02") + "/LAN";
                            }
                            else if (moduleName.IndexOf("6B") == 0)
                            {
                                szDeviceType = "Wise4000";
                                szModuleType = "WISE-40" + info.DeviceID[1].ToString("X02");
                            }
                            else if (moduleName.IndexOf("6C") == 0)
                            {
                                szDeviceType = "Wise4000E";
                                szModuleType = "WISE-40" + info.DeviceID[1].ToString("X02") + "E";
                            }
                            else if ((moduleName.IndexOf("63") == 0)
                                )
                            {
                                szDeviceType = "Adam6300";
                                szModuleType = "ADAM-" + moduleName;
                            }
                            else//6200
                            {
                                szDeviceType = "Adam6200";
                                szModuleType = "ADAM-" + moduleName;
                                // The HardwareType byte pair picks a suffix; the third case
                                // instead changes both the type and the prefix, and any other pair
                                // gives "MB".
                                if (info.HardwareType[0] == 0x45 && info.HardwareType[1] == 0x49)      //EtherNet/IP
                                    szModuleType += "EI";
                                else if (info.HardwareType[0] == 0x50 && info.HardwareType[1] == 0x41)      //PROFINET
                                    szModuleType += "PN";
                                else if (info.HardwareType[0] == 0xC1 && info.HardwareType[1] == 0x00)      //AMAT
                                {
                                    szDeviceType = "Amat6200";
                                    szModuleType = "AMAT-" + moduleName;
                                }
                                else
                                    szModuleType += "MB";
                            }

                            // Rows from m_adamList carry the IP, all four m_iTimeout values, the
                            // password and protocol "TCP", with the com-setting columns set to
                            // "0".
                            DataRow dr2 = dsUserDfd.Tables[szGroupName].NewRow();
                            dr2[dsUserDfd.Tables[szGroupName].Columns[0]] = szDeviceType;
                            dr2[dsUserDfd.Tables[szGroupName].Columns[1]] = szTitle;
                            dr2[dsUserDfd.Tables[szGroupName].Columns[2]] = szModuleType;
                            dr2[dsUserDfd.Tables[szGroupName].Columns[3]] = szIp;
                            dr2[dsUserDfd.Tables[szGroupName].Columns[4]] = m_iTimeout[0].ToString();
                            dr2[dsUserDfd.Tables[szGroupName].Columns[5]] = m_iTimeout[1].ToString(); ;
                            dr2[dsUserDfd.Tables[szGroupName].Columns[6]] = m_iTimeout[2].ToString(); ;
                            dr2[dsUserDfd.Tables[szGroupName].Columns[7]] = m_iTimeout[3].ToString(); ;
                            dr2[dsUserDfd.Tables[szGroupName].Columns[8]] = info.Password;
                            dr2[dsUserDfd.Tables[szGroupName].Columns[9]] = "0";
                            dr2[dsUserDfd.Tables[szGroupName].Columns[10]] = "0";
                            dr2[dsUserDfd.Tables[szGroupName].Columns[11]] = "0";
                            dr2[dsUserDfd.Tables[szGroupName].Columns[12]] = "0";
                            dr2[dsUserDfd.Tables[szGroupName].Columns[13]] = "0";
                            dr2[dsUserDfd.Tables[szGroupName].Columns[14]] = "0";
                            dr2[dsUserDfd.Tables[szGroupName].Columns[15]] = "TCP";
                            dr2[dsUserDfd.Tables[szGroupName].Columns[16]] = "BUFFnull";
                            // Any exception while filling columns 17 to 25, such as an existing
                            // group table with fewer columns, is swallowed, and the row is still
                            // added with the columns set before the failure.
                            try
                            {
                                dr2[dsUserDfd.Tables[szGroupName].Columns[17]] = 0;
                                dr2[dsUserDfd.Tables[szGroupName].Columns[18]] = info.Subnet[0].ToString() + "." + info.Subnet[1].ToString() + "." + info.Subnet[2].ToString() + "." + info.Subnet[3].ToString();
                                dr2[dsUserDfd.Tables[szGroupName].Columns[19]] = info.Gateway[0].ToString() + "." + info.Gateway[1].ToString() + "." + info.Gateway[2].ToString() + "." + info.Gateway[3].ToString();
                                // MAC bytes are written in decimal, not hex, so 0x0A appears as
                                // "10".
                                dr2[dsUserDfd.Tables[szGroupName].Columns[20]] = info.Mac[0].ToString() + ":" + info.Mac[1].ToString() + ":" + info.Mac[2].ToString() + ":" + info.Mac[3].ToString() + ":" + info.Mac[4].ToString() + ":" + info.Mac[5].ToString();
                                // The two status bytes become four hex digits, so 0x01 and 0xA0
                                // give "01A0".
                                dr2[dsUserDfd.Tables[szGroupName].Columns[21]] = info.ModuleStatus[0].ToString("X02") + info.ModuleStatus[1].ToString("X02");
                                // Packs the four firmware bytes big-endian into one integer: 1, 2,
                                // 3, 4 gives 0x01020304, which is 16909060.
                                dr2[dsUserDfd.Tables[szGroupName].Columns[22]] = info.FwVer[0] * 0x1000000 + info.FwVer[1] * 0x10000 + info.FwVer[2] * 0x100 + info.FwVer[3];
                                dr2[dsUserDfd.Tables[szGroupName].Columns[23]] = info.DeviceName;
                                dr2[dsUserDfd.Tables[szGroupName].Columns[24]] = info.Description;
                                dr2[dsUserDfd.Tables[szGroupName].Columns[25]] = info.PortNumber.ToString();
                            }
                            catch { }
                            dsUserDfd.Tables[szGroupName].Rows.Add(dr2);
                        }
                        break;
                    }
                }
            }
            // Expands the group root so the new nodes are visible; EndUpdate pairs with the
            // BeginUpdate before the loop, so the tree repaints once.
            m_Tree.Nodes[2].Expand();
            m_Tree.EndUpdate();
            // Callers read m_addNum after the dialog closes; it counts the chosen entries and
            // keeps its old value if the method returned early.
            m_addNum = listBoxSelected.Items.Count;
            Close();
        }
        /// <summary>
        /// A new socket is created on each GetModuleName call and disconnected in that call's
        /// finally block.
        /// </summary>
        AdamSocket m_adamUDP;
        /// <summary>
        /// Opens a UDP connection to i_szIp using the first three m_iTimeout values and asks the
        /// device for its module name. Any exception yields false, and the method returns true only
        /// when the configuration query reports success.
        /// </summary>
        private Boolean GetModuleName(AdamType i_AdamType, string i_szIp, out string o_szName)
        {
            Boolean bRet = false;
            o_szName = String.Empty;

            try
            {
                m_adamUDP = new AdamSocket();
                m_adamUDP.SetTimeout(m_iTimeout[0], m_iTimeout[1], m_iTimeout[2]);
                m_adamUDP.Connect(i_AdamType, i_szIp, System.Net.Sockets.ProtocolType.Udp);
                bRet = m_adamUDP.Configuration().GetModuleName(out o_szName);
            }
            catch
            {
                bRet = false;
            }
            finally
            {
                m_adamUDP.Disconnect();
            }
            return bRet;
        }
        /// <summary>
        /// Only calls AddDevicesOK, which closes the form itself on success.
        /// </summary>
        private void btnOK_Click(object sender, System.EventArgs e)
        {
            AddDevicesOK();
        }
        /// <summary>
        /// Fires whenever this button's state changes, including the Checked assignments in Load.
        /// </summary>
        private void radioBtnExist_CheckedChanged(object sender, System.EventArgs e)
        {
            txtNewGroup.Enabled = false;
            cbxExistedGroup.Enabled = true;
        }
        private void radioBtnNew_CheckedChanged(object sender, System.EventArgs e)
        {
            txtNewGroup.Enabled = true;
            cbxExistedGroup.Enabled = false;
        }
        /// <summary>
        /// Click runs after CheckedChanged. With no groups it switches back to New, which fires
        /// radioBtnNew_CheckedChanged and re-enables the text box.
        /// </summary>
        private void radioBtnExist_Click(object sender, System.EventArgs e)
        {
            if (cbxExistedGroup.Items.Count <= 0)
            {
                MessageBox.Show("There is no existing group!\n You have to create a new one.");
                radioBtnNew.Checked = true;
            }
        }
        /// <summary>
        /// Runs the same unique-name search as Load, starting from the current text, so a typed
        /// name is kept if no table uses it.
        /// </summary>
        private void radioBtnNew_Click(object sender, System.EventArgs e)
        {
            int k = 0;
            while (dsUserDfd.Tables[txtNewGroup.Text] != null)
            {
                k++;
                txtNewGroup.Text = "NewGroup" + k.ToString();
            }
        }
        /// <summary>
        /// Holds the number of entries chosen at the last commit; only AddDevicesOK sets it.
        /// </summary>
        public int m_addNum;
        /// <summary>
        /// Moves every source entry, in order, to the end of the selected list, ignoring which
        /// entries are selected.
        /// </summary>
        private void btnAddDeviceAll_Click(object sender, System.EventArgs e)
        {
            int m = listBoxSource.Items.Count;
            for (int i = 0; i < m; i++)
            {
                listBoxSelected.Items.Add(listBoxSource.Items[i].ToString());
            }
            listBoxSource.Items.Clear();
        }
        /// <summary>
        /// Does the reverse of btnAddDeviceAll_Click, moving every selected-list entry back to the
        /// source list.
        /// </summary>
        private void btnRemoveDeviceAll_Click(object sender, System.EventArgs e)
        {
            int m = listBoxSelected.Items.Count;
            for (int i = 0; i < m; i++)
            {
                listBoxSource.Items.Add(listBoxSelected.Items[i].ToString());
            }
            listBoxSelected.Items.Clear();
        }
    }
}
