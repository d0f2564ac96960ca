/*
 * Reads and writes the settings of a wireless network coordinator through one EngToolAPI instance,
 * over a LAN link or a serial port chosen by the selected tree node's icon. The LAN constructor
 * first fetches the coordinator's LAN block with GetCoordinatorInfo, which fills the Ethernet text
 * boxes that SetDataToUI then uses to open the link; the COM constructor removes the Ethernet tab
 * and goes straight to SetDataToUI. SetDataToUI reads the radio block into byDeviceData and shows
 * it, and btnSaveData_Click later packs the edited controls with GetDataFromUI, echoing unedited
 * bytes from that same buffer. btnApply_Click runs the IsValid checks, which overwrite the LAN
 * byte arrays, and sends them back as one block. EndNode queries a node through the coordinator
 * and inserts it into the shared tree.
 */
using System;
using System.Collections;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using Engineering_Tool;

namespace Advantech.WsnForm
{
    /// <summary>
    /// Summary description for FormCoodinator.
    /// </summary>
    public class FormCoordinator : System.Windows.Forms.Form
    {
        /// <summary>
        /// The caller's tree, held by reference. Its selected node decides almost everything here:
        /// its ImageIndex picks UART or LAN, its Parent and grandparent icons pick the RTU or TCP
        /// layout, its Tag indexes WsnList, and EndNode adds discovered nodes under it.
        /// </summary>
        private System.Windows.Forms.TreeView tcpTree;
        /// <summary>
        /// Entries are byte arrays whose first four bytes are read as an IP address by
        /// GetCoordinatorInfo.
        /// </summary>
        private System.Collections.ArrayList WsnList;
        /// <summary>
        /// Holds the list passed to the LAN constructor. It stays null on the COM path.
        /// </summary>
        private System.Collections.ArrayList ConfigList;
        /// <summary>
        /// These arrays hold the LAN config in RxData order. GetCoordinatorInfo fills them, and the
        /// IsValid methods overwrite them from the text boxes.
        /// </summary>
        private byte[] deviceip = new byte[4];
        private byte[] submask = new byte[4];
        private byte[] gateway = new byte[4];
        private byte[] localport = new byte[2];
        private byte[] remoteport = new byte[2];
        private byte[] remotehost = new byte[4];
        private byte[] mac = new byte[6];
        /// <summary>
        /// Neither value is shown or edited on the form. Both are kept from GetCoordinatorInfo only
        /// so btnApply_Click can send them back in bytes 12 and 27.
        /// </summary>
        private byte protocol, xprotbaudrate;
        /// <summary>
        /// Assigned only in GetCoordinatorInfo, so it stays null on the COM path, where the
        /// Ethernet tab and its Apply button are removed.
        /// </summary>
        private string old_ip;
        /// <summary>
        /// Every link this form opens goes through this one instance. Each method opens its own
        /// link and closes it again before returning on its normal path.
        /// </summary>
        private Engineering_Tool.EngToolAPI Engtool = new Engineering_Tool.EngToolAPI();
        /// <summary>
        /// byDeviceData holds the last radio read (49 bytes). Only slots 0 to 31 of
        /// byDeviceDataToSet are ever written.
        /// </summary>
        private byte[] byDeviceData = new byte[49];
        private byte[] byDeviceDataToSet = new byte[50];
        /// <summary>
        /// EndNode fills this through GetZBConfigThrough. Only byte 38, the node type, is read from
        /// it.
        /// </summary>
        private byte[] byNodeData = new byte[49];
        /// <summary>
        /// This field is shared by the retry loops in EndNode and GetCoordinatorInfo, and EndNode
        /// passes its final value to InsertNode.
        /// </summary>
        private int i;
        /// <summary>
        /// Holds the last firmware version text built by SetDataToUI, such as "1.1.2".
        /// </summary>
        private string ShowData;
        /// <summary>
        /// This struct holds the decoded radio fields, sitting between byDeviceData and the UI.
        /// </summary>
        private struct DeviceInfo
        {   // radio module information
            public UInt64 MACAddress;   // 64 bits MAC address
            public Byte u8Type;         // device type
            public UInt16 u16PANID;     // PAN ID 
            public Byte u8Channel;      // radio channel
            public Byte u8Special;      // modbus id or web id
            public UInt16 u16Version;   // FW version
            /// <summary>
            /// Read big-endian from bytes 27 and 28 and written back the same way into slots 14 and
            /// 15.
            /// </summary>
            public UInt16 u16NodeID;
            /// <summary>
            /// This is the device's code, not a baud value. SetDataToUI and GetDataFromUI translate
            /// between the code and the combo index.
            /// </summary>
            public Byte u8BaudRate;
            public Byte u8Parity;
            /// <summary>
            /// Holds the combo index, which is the wire code minus 2, not the bit count itself.
            /// </summary>
            public Byte u8DataBit;
            public Byte u8StopBit;
        };

        /// <summary>
        /// Set only by the COM constructor, so it stays 0 on the LAN path and any UART open there
        /// would name "COM0".
        /// </summary>
        private int m_iComPort;
        public bool m_bDoneInitialization;
        /// <summary>
        /// SetDataToUI fills it from byDeviceData, and GetDataFromUI refills it from the controls.
        /// Fields that GetDataFromUI does not set, such as the type for an unnamed device, keep the
        /// value of the last read.
        /// </summary>
        private DeviceInfo deviceInfo;
        private System.Windows.Forms.TabControl tabControlMain;
        private System.Windows.Forms.TabPage tabpageethernet;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.TextBox txtRemotePort;
        private System.Windows.Forms.TextBox txtDeviceIp;
        private System.Windows.Forms.Label lab2;
        private System.Windows.Forms.TextBox txtGateway;
        private System.Windows.Forms.Label lab4;
        private System.Windows.Forms.TextBox txtSubnetMask;
        private System.Windows.Forms.Label lab3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TabPage tabpageconfigure;
        private System.Windows.Forms.Button btnRead;
        private System.Windows.Forms.GroupBox GroupBoxInfo;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtDescription;
        private System.Windows.Forms.NumericUpDown nuModbusDeviceId;
        private System.Windows.Forms.NumericUpDown nuId;
        private System.Windows.Forms.NumericUpDown nuChannel;
        private System.Windows.Forms.NumericUpDown nuPanId;
        private System.Windows.Forms.TextBox txtFwVersion;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox txtDeviceType;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Button btnSaveData;
        private System.Windows.Forms.TextBox txtMacAddress;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.ComboBox cbxBaudRate;
        private System.Windows.Forms.ComboBox cbxDataBit;
        private System.Windows.Forms.ComboBox cbxParity;
        private System.Windows.Forms.ComboBox cbxStopBit;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// LAN path. GetCoordinatorInfo fills txtDeviceIp and txtRemotePort, and SetDataToUI then
        /// opens the link with them, so this order must be kept.
        /// </summary>
        public FormCoordinator(ref System.Windows.Forms.TreeView tree, ref System.Collections.ArrayList WsnList,
            ref System.Collections.ArrayList ConfigList)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            tcpTree = tree;
            // This must be assigned before GetCoordinatorInfo runs, because that method indexes
            // the field, not the parameter.
            this.WsnList = WsnList;
            this.ConfigList = ConfigList;

            // Any LAN link left open is closed before this window opens its own.
            Engtool.CloseLANInterface();
            // ConfigList here is the constructor's ref parameter, not the field. The new list that
            // GetCoordinatorInfo builds therefore reaches the caller's variable, while
            // this.ConfigList still holds the list that was passed in.
            GetCoordinatorInfo(ref ConfigList);
            // Clearing before the read means a failed GetZBConfig leaves blank fields and default
            // combos instead of leftover designer values.
            Clean_UI_Parameter();
            // This must follow GetCoordinatorInfo, because the LAN open in SetDataToUI parses
            // txtDeviceIp and txtRemotePort.
            this.SetDataToUI();
        }

        /// <summary>
        /// COM path. The Ethernet tab (index 1) is removed, and the radio settings are read over
        /// COM m_iComPort.
        /// </summary>
        public FormCoordinator(ref System.Windows.Forms.TreeView tree, int i_iComPort)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            m_iComPort = i_iComPort;
            // WsnList and ConfigList stay null on this path. Nothing called from this constructor
            // reads them.
            tcpTree = tree;

            tabControlMain.TabPages.RemoveAt(1);
            // SetDataToUI uses the UART only when the selected node's icon is the SUBCOM model.
            // Any other node makes it parse the empty Ethernet text boxes.
            this.SetDataToUI();
        }

        /// <summary>
        /// Clears the grandchildren under one of two coordinator branches and then expands the
        /// branch. The branch is picked by icons, not by node text.
        /// </summary>
        void ClearCoordinatorNodes()
        {
            int count, i;
            TreeNode root;

            // The root is chosen by the selected node's icon (2) and its grandparent's icon (44)
            // under the fixed top-level Nodes[4]. A selected node without a parent and grandparent
            // throws NullReferenceException.
            if ((tcpTree.SelectedNode.ImageIndex == 2) && (tcpTree.SelectedNode.Parent.Parent.ImageIndex == 44))
                root = tcpTree.Nodes[4].Nodes[0];
            else
                root = tcpTree.Nodes[4].Nodes[1];

            // The count is taken once before the loop. Children are not removed, so it stays valid
            // for every index.
            count = root.Nodes.Count;

            tcpTree.BeginUpdate();
            // Only each child's subtree is cleared; the children themselves stay in the tree.
            for (i = 0; i < count; i++)
            {
                TreeNode child = root.Nodes[i];
                child.Nodes.Clear();
            }
            // Expanding inside BeginUpdate and EndUpdate lets the tree redraw once instead of on
            // each change.
            root.Expand();
            tcpTree.EndUpdate();
            tcpTree.Refresh();
        }

        /// <summary>
        /// The check is an inclusive range test. Empty or non-numeric text makes Convert.ToUInt32
        /// throw FormatException. On failure the box is focused with its text selected.
        /// </summary>
        private bool CheckUInt16(TextBox box, int min, int max)
        {
            if (System.Convert.ToUInt32(box.Text) > max || System.Convert.ToUInt32(box.Text) < min)
            {
                box.Focus();
                box.SelectAll();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Opens a link to the coordinator, reads one node's radio block through it, replaces the
        /// discovered nodes in the tree and closes the link. The caller passes the list that
        /// GetCoordinatorInfo built.
        /// </summary>
        public void EndNode(ref System.Collections.ArrayList ConfigList)
        {
            int rc = 0;
            // The SUBCOM model is reached over COM at fixed 9600 8N1. Every other model is reached
            // over LAN using the address stored in ConfigList[0].
            if (tcpTree.SelectedNode.ImageIndex == (int)DeviceInformation.ModelType.WSN_40001_SUBCOM)
                rc = (int)Engtool.OpenUART("COM" + m_iComPort.ToString(), (uint)System.Convert.ToInt32("9600"), 8, System.IO.Ports.Parity.None, System.IO.Ports.StopBits.One);
           else{
                // Only used on the LAN branch. An empty list throws ArgumentOutOfRangeException
                // here, and a null list throws NullReferenceException.
                byte[] device_ip = (byte[])ConfigList[0];
                string DeviceIp = device_ip[0] + "." + device_ip[1] + "." + device_ip[2] + "." + device_ip[3];
                // The port is little-endian in bytes 15 and 16. For example, 0xF6, 0x01 gives 502.
                string DevicePort = string.Format("{0}", device_ip[16] * 256 + device_ip[15]);
                // The port text is built from at most 255 * 256 + 255 = 65535, so it always fits
                // the UInt16 conversion.
                rc = (int)Engtool.OpenLANInterface(1, DeviceIp, System.Convert.ToUInt16(DevicePort));
            }

            // On an open failure nothing is closed and the tree is left as it was.
            if (rc != 0)
           {
               MessageBox.Show("Open Error");
               return;
           }

            // This is the same 1.5 s settle delay that SetDataToUI uses before its first request.
            Thread.Sleep(1500);
                // At most four attempts are made (i runs from 0 to 3). The loop stops at the first
                // reply that succeeds with a nonzero type in byte 38. If all four fail, byNodeData
                // keeps whatever the last attempt left.
                for (i = 0; i <= 3; i++)
                {
                    // The API writes into the form's own 49-byte buffer, so each attempt can
                    // overwrite what the one before it left.
                    rc = (int)Engtool.GetZBConfigThrough(ref byNodeData);
                    if ((rc == 0) && (byNodeData[38] != 0))
                        break;
                }     
  
                // Clearing first means a repeated discovery replaces the earlier results instead
                // of adding to them.
                ClearNodes();
                // this.i is the loop counter from above, either the break index or 4, and it
                // becomes the new node's Tag. An unknown type in byte 38 makes InsertNode add
                // nothing.
                InsertNode(this.i, byNodeData[38]);

            // This closes the same kind of link that was opened above.
            if (tcpTree.SelectedNode.ImageIndex == (int)DeviceInformation.ModelType.WSN_40001_SUBCOM)
                Engtool.CloseUART();
           else
                Engtool.CloseLANInterface();
        }
        /// <summary>
        /// Clears the subtrees of every child of one branch, chosen by the selected node's model
        /// icon. The children themselves stay.
        /// </summary>
        void ClearNodes()
        {
           
                int count, i;
                TreeNode root;

                // The SUBCOM model uses the second branch under Nodes[4].Nodes[0]; all others use
                // the first branch under Nodes[4].Nodes[1].
                if (tcpTree.SelectedNode.ImageIndex == (int)DeviceInformation.ModelType.WSN_40001_SUBCOM)
                    root = tcpTree.Nodes[4].Nodes[0].Nodes[1];
                else
                    root = tcpTree.Nodes[4].Nodes[1].Nodes[0];

                // The count is taken before the loop, which is fine because no child is removed.
                count = root.Nodes.Count;

                tcpTree.BeginUpdate();
                for (i = 0; i < count; i++)
                {
                    TreeNode child = root.Nodes[i];
                    child.Nodes.Clear();
                }
                root.Expand();
                tcpTree.EndUpdate();
                tcpTree.Refresh();
        }
        /// <summary>
        /// Builds a node labeled "[name]" for a known type, gives it the model icon and the
        /// caller's index as Tag, and appends it under the selected node.
        /// </summary>
        void InsertNode(int i_iIndex, byte i_byType)
        {
            TreeNode ParentNode, NowNode, NodeToInsert;
            string ModelName;

            ModelName = GetModuleName(i_byType);
            if (ModelName == "")
                return;

            // Both branches pick the selection, so the new node always goes under the selected
            // node.
            if (tcpTree.SelectedNode.ImageIndex == (int)DeviceInformation.ModelType.WSN_40001_SUBCOM)
                ParentNode = tcpTree.SelectedNode;
            else
                ParentNode = tcpTree.SelectedNode;
            // NowNode is only an alias for ParentNode. Nodes are appended at the end of its
            // children.
            NowNode = ParentNode;
            tcpTree.BeginUpdate();
            // Insert Node
            NodeToInsert = new TreeNode("[" + ModelName + "]");
            // These four types are the only ones GetModuleName names. Adding a model needs an
            // entry both here and there, or the node is never inserted.
            if ((DevicePropertyData.ModelQueryIndex)i_byType == DevicePropertyData.ModelQueryIndex.WSN_40011)
            {
                NodeToInsert.ImageIndex = (int)DeviceInformation.ModelType.WSN_40011;
                NodeToInsert.SelectedImageIndex = (int)DeviceInformation.ModelType.WSN_40011;
            }
            else if ((DevicePropertyData.ModelQueryIndex)i_byType == DevicePropertyData.ModelQueryIndex.WSN_40051)
            {
                NodeToInsert.ImageIndex = (int)DeviceInformation.ModelType.WSN_40051;
                NodeToInsert.SelectedImageIndex = (int)DeviceInformation.ModelType.WSN_40051;
            }
            else if ((DevicePropertyData.ModelQueryIndex)i_byType == DevicePropertyData.ModelQueryIndex.WSN_40061)
            {
                NodeToInsert.ImageIndex = (int)DeviceInformation.ModelType.WSN_40061;
                NodeToInsert.SelectedImageIndex = (int)DeviceInformation.ModelType.WSN_40061;
            }
            else if ((DevicePropertyData.ModelQueryIndex)i_byType == DevicePropertyData.ModelQueryIndex.WSN_40101)
            {
                NodeToInsert.ImageIndex = (int)DeviceInformation.ModelType.WSN_40101;
                NodeToInsert.SelectedImageIndex = (int)DeviceInformation.ModelType.WSN_40101;
            }
            // The Tag holds the index passed in by the caller.
            NodeToInsert.Tag = i_iIndex;
            // Add and Expand both run before EndUpdate, so the tree repaints only once.
            NowNode.Nodes.Add(NodeToInsert);
            NowNode.Expand();
            tcpTree.EndUpdate();
        }

        /// <summary>
        /// Resets the radio fields and the serial combos before a read. If the read then fails, no
        /// values from another device are left on screen.
        /// </summary>
        private void Clean_UI_Parameter()
        {
            //Zigbee UI
            txtMacAddress.Text = "";
            txtDeviceType.Text = "";
            nuPanId.Text = "";
            nuChannel.Text = "";
            nuModbusDeviceId.Text = "";
            txtFwVersion.Text = "";

            // These are the reset defaults: baud "1800", parity "None", data bits "7" and stop
            // bits "2".
            cbxBaudRate.SelectedIndex = 1;
            cbxParity.SelectedIndex = 0;
            cbxDataBit.SelectedIndex = 0;
            cbxStopBit.SelectedIndex = 0;
        }
        /// <summary>
        /// Opens the link chosen by the selected node's icon, reads the radio block once, decodes
        /// it into deviceInfo and the controls, and closes the link. btnRead_Click and both
        /// constructors call it, and btnSaveData_Click depends on the byDeviceData it leaves.
        /// </summary>
        private void SetDataToUI()
        {
            int rc = 0;
            if (tcpTree.SelectedNode.ImageIndex == (int)DeviceInformation.ModelType.WSN_40001_SUBCOM)
            {
                // The module is always opened at 9600 8N1. The baud, parity and bit combos on the
                // form do not affect this link.
                rc = (int)Engtool.OpenUART("COM" + m_iComPort.ToString(), (uint)System.Convert.ToInt32("9600"), 8, System.IO.Ports.Parity.None, System.IO.Ports.StopBits.One);
                // Both buttons stay disabled while the link is open. If opening fails, the method
                // returns here with them still disabled.
                btnRead.Enabled = false;
                btnSaveData.Enabled = false;
            }
            else
            {
                // The host and port come straight from the text boxes. Empty or non-numeric port
                // text makes Convert.ToUInt16 throw FormatException before anything is opened.
                rc = (int)Engtool.OpenLANInterface(1, txtDeviceIp.Text, System.Convert.ToUInt16(txtRemotePort.Text));
                btnRead.Enabled = false;
                btnSaveData.Enabled = false;
            }
                       
            if (rc != 0)
            {
                MessageBox.Show("Open Error", "Information", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                return;
            }

            // This waits 1.5 s on the UI thread after opening, before the first request; the
            // window does not repaint during the wait.
            Thread.Sleep(1500);

            // byDeviceData is kept after this call, because GetDataFromUI echoes its unedited
            // bytes on save.
            rc = (int)Engtool.GetZBConfig(ref byDeviceData);
            // The buttons come back after the request whether it succeeded or not.
            btnRead.Enabled = true;
            btnSaveData.Enabled = true;
            // On a failed read, deviceInfo and the controls keep their earlier values, and the
            // link is still closed at the end.
            if (rc != 0)
            {
                MessageBox.Show("Get Config Fail : Please check the device setup and do not refresh so frequently." + rc, "Information", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            }
            else
            {
                // Set device information to "deviceInfo"
                deviceInfo.MACAddress = byDeviceData[1];    //MACAddress
                // The MAC is read big-endian from bytes 1 to 8, with byte 1 as the most
                // significant. For example, bytes 00 12 4B 00 01 02 03 04 give 0x00124B0001020304.
                for (int i = 2; i < 9; i++)
                    deviceInfo.MACAddress = deviceInfo.MACAddress * 256 + byDeviceData[i];
                // The PAN ID is big-endian, with byte 15 high. For example, 0x12, 0x34 gives 4660.
                deviceInfo.u16PANID = (ushort)(byDeviceData[15] * 256 + byDeviceData[16]);
                // The channel is byte 17, and the Modbus or web ID is byte 24, each as a single
                // byte.
                deviceInfo.u8Channel = byDeviceData[17];
                deviceInfo.u8Special = byDeviceData[24];

                // Baud and parity are stored as raw device codes. They are mapped to combo indexes
                // further down.
                deviceInfo.u8BaudRate = byDeviceData[34];
                deviceInfo.u8Parity = byDeviceData[35];
                // On the wire the data-bit code is the combo index plus 2, so 2 means "7" and 3
                // means "8". GetDataFromUI adds the 2 back. If byte 36 is below 2, Convert.ToByte
                // throws OverflowException.
                deviceInfo.u8DataBit = System.Convert.ToByte(byDeviceData[36] - 2);
                // The stop-bit code is used unchanged as the combo index.
                deviceInfo.u8StopBit = System.Convert.ToByte(byDeviceData[37]);

                deviceInfo.u8Type = byDeviceData[38];
                // The version is little-endian: byte 41 is the high byte and byte 40 the low byte.
                // Each mask keeps its byte in its own half.
                deviceInfo.u16Version = (ushort)((byDeviceData[41] * 256 & 0xff00) + (byDeviceData[40] & 0x00ff));
                // The node ID is big-endian, with byte 27 high. For example, 0x00, 0x05 gives 5.
                deviceInfo.u16NodeID = (ushort)(byDeviceData[27] * 256 + byDeviceData[28]);
                // Show the data on UI
                if ((tcpTree.SelectedNode.Parent.ImageIndex == 2) && (tcpTree.SelectedNode.Parent.Parent.ImageIndex == 0))
                {
                    label6.Visible = false;
                    txtMacAddress.Visible = false;
                }
                else
                    txtMacAddress.Text = BitConverter.ToString(byDeviceData, 1, 8); //Mac Address 

                // Types 0xF4 and 0xF5 are shown by name; any other type is shown as a decimal
                // number.
                if (deviceInfo.u8Type == 0xf4)
                    txtDeviceType.Text = "WSN-4521";
                else if (deviceInfo.u8Type == 0xf5)
                    txtDeviceType.Text = "WSN-4520";
                else
                    txtDeviceType.Text = Convert.ToString(deviceInfo.u8Type);   //Device Type
                // The values are written through Text, so the controls show what the device sent
                // even when it lies outside the designer's Minimum and Maximum.
                nuPanId.Text = Convert.ToString(deviceInfo.u16PANID);           //PAN ID
                nuChannel.Text = Convert.ToString(deviceInfo.u8Channel);        //Channel
                nuModbusDeviceId.Text = Convert.ToString(deviceInfo.u8Special); //Modbus ID

                // The firmware version is packed as 4, 6 and 6 bits: bits 12 to 15, bits 6 to 11
                // and bits 0 to 5. For example, 0x1042 is shown as "1.1.2".
                int iFWVersion1 = (deviceInfo.u16Version >> 12) & (0x0f);           //FW Version
                int iFWVersion2 = (deviceInfo.u16Version >> 6) & (0x3f);           
                int iFWVersion3 = (deviceInfo.u16Version) & (0x3f);  
                ShowData = iFWVersion1 + "." + iFWVersion2 + "." + iFWVersion3;
                txtFwVersion.Text = Convert.ToString(ShowData);
                nuId.Text = Convert.ToString(deviceInfo.u16NodeID);             //Node ID Address
            
                // Serial settings are shown only for the RTU gateway. The baud codes 7, 8, 9, 0,
                // 1, 2 and 3 map to indexes 0 to 6 ("1200" to "38400"), so code 1 shows "9600".
                // Any other code leaves the earlier selection in place.
                if ((tcpTree.SelectedNode.Parent.ImageIndex == 2) && (tcpTree.SelectedNode.Parent.Parent.ImageIndex == 0))
                {
                    // COM Port Setting
                    if (deviceInfo.u8BaudRate == 7)              //Baud Rate
                        cbxBaudRate.SelectedIndex = 0;
                    else if (deviceInfo.u8BaudRate == 8)
                        cbxBaudRate.SelectedIndex = 1;
                    else if (deviceInfo.u8BaudRate == 9)
                        cbxBaudRate.SelectedIndex = 2;
                    else if (deviceInfo.u8BaudRate == 0)
                        cbxBaudRate.SelectedIndex = 3;
                    else if (deviceInfo.u8BaudRate == 1)
                        cbxBaudRate.SelectedIndex = 4;
                    else if (deviceInfo.u8BaudRate == 2)
                        cbxBaudRate.SelectedIndex = 5;
                    else if (deviceInfo.u8BaudRate == 3)
                        cbxBaudRate.SelectedIndex = 6;

                    // Parity and stop-bit codes are used directly as indexes. The stop-bit list is
                    // "2","1", so code 0 means two stop bits. A code past the end of a list throws
                    // ArgumentOutOfRangeException.
                    cbxParity.SelectedIndex = (int)deviceInfo.u8Parity;         //Parity
                    cbxDataBit.SelectedIndex = (int)deviceInfo.u8DataBit;       //Data Bit
                    cbxStopBit.SelectedIndex = (int)deviceInfo.u8StopBit;       //Stop Bit

                    // The serial group is visible only for the RTU gateway, so a TCP gateway never
                    // shows combo values from a previous read.
                    groupBox2.Visible = true;
                }
                else
                    groupBox2.Visible = false;

                // The description uses the same parent and grandparent test as the MAC and serial
                // sections above.
                if ((tcpTree.SelectedNode.Parent.ImageIndex == 2) 
                    && (tcpTree.SelectedNode.Parent.Parent.ImageIndex == 0))
                    txtDescription.Text = "Coordinator: WSN Modbus RTU Gateway ";
                else
                    txtDescription.Text = "Coordinator: WSN Modbus TCP Gateway";
            }

            // The link is closed on both the success and the failure path of GetZBConfig, but not
            // when the open failed, because the method has already returned then.
            if (tcpTree.SelectedNode.ImageIndex == (int)DeviceInformation.ModelType.WSN_40001_SUBCOM) 
                Engtool.CloseUART();
            else
                Engtool.CloseLANInterface();
        }

        /// <summary>
        /// Asks the coordinator at the selected entry's IP for its LAN block, stores the first 17
        /// bytes in a new ConfigList, and spreads the block into the LAN byte arrays and text
        /// boxes.
        /// </summary>
        private void GetCoordinatorInfo(ref ArrayList ConfigList)
        {
            // The selected node's Tag indexes WsnList, and that entry's first four bytes are the
            // IP address.
            byte[] arrDeviceInfot = (byte[])WsnList[(int)tcpTree.SelectedNode.Tag];
            string DeviceIp = arrDeviceInfot[0] + "." + arrDeviceInfot[1] + "." + arrDeviceInfot[2] + "." + arrDeviceInfot[3];
            uint rc;
            // This buffer is far larger than the 28 bytes read from it below. It is reused across
            // retries, so a later attempt overwrites the earlier reply.
            byte[] RxData = new byte[1700];
            // The new list replaces whatever the ref argument held, even if the read below then
            // fails.
            ConfigList = new ArrayList();

            try
            {
                rc = 0;
                // At most eleven attempts are made, stopping once the reply's first byte is
                // nonzero. rc reflects only the last attempt. The loop uses the shared field i.
                for (i = 0; i <= 10; i++)
                {
                    rc = Engtool.GetCoordinatorLANConfig(DeviceIp, ref RxData);
                    if (RxData[0] != 0)
                        break;
                }
                if (rc != 0)
                {
                    MessageBox.Show("Get Coordinator LAN Config Fail");
                    return;
                }
                // Only the first 17 bytes, from IP through remote port, are kept. EndNode reads
                // bytes 0 to 3 and 15 to 16 from them.
                byte[] configInfo = new byte[17];
                Array.Copy(RxData, 0, configInfo, 0, 17);
                ConfigList.Add(configInfo);
            }
            catch (InvalidCastException error)
            {
                MessageBox.Show("Get Coordinator LAN Config Fail" + error.ToString());
                return;
            }

            // RxData layout: 0-3 IP, 4-7 mask, 8-11 gateway, 12 protocol, 13-14 local port, 15-16
            // remote port, 17-20 remote host, 21-26 MAC, 27 baud. btnApply sends the same order
            // back.
            deviceip[0] = RxData[0];
            deviceip[1] = RxData[1];
            deviceip[2] = RxData[2];
            deviceip[3] = RxData[3];

            submask[0] = RxData[4];
            submask[1] = RxData[5];
            submask[2] = RxData[6];
            submask[3] = RxData[7];

            gateway[0] = RxData[8];
            gateway[1] = RxData[9];
            gateway[2] = RxData[10];
            gateway[3] = RxData[11];

            protocol = RxData[12];

            localport[0] = RxData[13];
            localport[1] = RxData[14];

            remoteport[0] = RxData[15];
            remoteport[1] = RxData[16];

            remotehost[0] = RxData[17];
            remotehost[1] = RxData[18];
            remotehost[2] = RxData[19];
            remotehost[3] = RxData[20];

            mac[0] = RxData[21];
            mac[1] = RxData[22];
            mac[2] = RxData[23];
            mac[3] = RxData[24];
            mac[4] = RxData[25];
            mac[5] = RxData[26];

            xprotbaudrate = RxData[27];

            txtDeviceIp.Text = deviceip[0] + "." + deviceip[1] + "." + deviceip[2] + "." + deviceip[3];
            txtSubnetMask.Text = submask[0] + "." + submask[1] + "." + submask[2] + "." + submask[3];
            txtGateway.Text = gateway[0] + "." + gateway[1] + "." + gateway[2] + "." + gateway[3];
            // The remote port is little-endian, with remoteport[1] as the high byte.
            txtRemotePort.Text = Convert.ToString(remoteport[1] * 256 + remoteport[0]);
            // SetCoordinatorLANConfig is addressed with old_ip, so the device is reached at its
            // current address even when the text box holds a new one.
            old_ip = txtDeviceIp.Text;

        }
        /// <summary>
        /// Reopens the same kind of link SetDataToUI used, packs the controls into
        /// byDeviceDataToSet, sends it, and reports the result. A read must have run first, because
        /// the packing echoes bytes from byDeviceData.
        /// </summary>
        private void btnSaveData_Click(object sender, System.EventArgs e)
        {
            int rc = 0;
            try
            {
                if (tcpTree.SelectedNode.ImageIndex == (int)DeviceInformation.ModelType.WSN_40001_SUBCOM)
                {
                    // The same fixed 9600 8N1 link as the read.
                    rc = (int)Engtool.OpenUART("COM" + m_iComPort.ToString(), (uint)System.Convert.ToInt32("9600"), 8, System.IO.Ports.Parity.None, System.IO.Ports.StopBits.One);
                    btnSaveData.Enabled = false;
                    btnRead.Enabled = false;
                }
                else
                {
                    // The LAN address and port are taken from the text boxes as they are now, so
                    // an unapplied edit on the Ethernet tab changes where this save goes.
                    rc = (int)Engtool.OpenLANInterface(1, txtDeviceIp.Text, System.Convert.ToUInt16(txtRemotePort.Text));
                    btnSaveData.Enabled = false;
                    btnRead.Enabled = false;
                }
                // As in SetDataToUI, an open failure returns with both buttons left disabled.
                if (rc != 0)
                {
                    MessageBox.Show("Open Error");
                    return;
                }
                // Packing must happen before SetZBConfig, and after the link is open. A conversion
                // error in it throws before anything is sent, but only InvalidCastException is
                // caught below.
                this.GetDataFromUI();
                rc = (int)Engtool.SetZBConfig(ref byDeviceDataToSet);
                // The 1.5 s wait follows the send and keeps both buttons disabled until it ends.
                Thread.Sleep(1500);
                btnSaveData.Enabled = true;
                btnRead.Enabled = true;
                if (rc != 0)
                {
                    MessageBox.Show("Set Config Error", "Information", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                }
                else
                    MessageBox.Show("Apply Setting Successfully", "Information", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);

                if (tcpTree.SelectedNode.ImageIndex == (int)DeviceInformation.ModelType.WSN_40001_SUBCOM) 
                    Engtool.CloseUART();
                else
                    Engtool.CloseLANInterface();
            }
            catch (InvalidCastException error)
            {
                MessageBox.Show("Set Data Fail" + error.ToString());
            }
        }
        /// <summary>
        /// Parses the controls into deviceInfo and writes the 32 used slots of byDeviceDataToSet.
        /// Output slot k lines up with read byte k + 13: edited fields go into their slots, and the
        /// other slots echo byDeviceData.
        /// </summary>
        private void GetDataFromUI()
        {
            // Get device info from UI
            if (txtDeviceType.Text == "WSN-4521")
                deviceInfo.u8Type = 0xf4;
            else if (txtDeviceType.Text == "WSN-4520")
                deviceInfo.u8Type = 0xf5;
            // Values are parsed from the controls' Text, so text that is not a number throws
            // FormatException and a value too large for the type throws OverflowException.
            deviceInfo.u16PANID = System.Convert.ToUInt16(nuPanId.Text);
            deviceInfo.u8Channel = System.Convert.ToByte(nuChannel.Text);
            deviceInfo.u8Special = System.Convert.ToByte(nuModbusDeviceId.Text);
            deviceInfo.u16NodeID = System.Convert.ToUInt16(System.Convert.ToUInt16(nuId.Text));
            
            // This is the inverse of the read mapping: index 4 ("9600") sends code 1. With no
            // selection (index -1), the code from the last read is kept.
            if (cbxBaudRate.SelectedIndex == 0)
                deviceInfo.u8BaudRate = 7;
            else if (cbxBaudRate.SelectedIndex == 1)
                deviceInfo.u8BaudRate = 8;
            else if (cbxBaudRate.SelectedIndex == 2)
                deviceInfo.u8BaudRate = 9;
            else if (cbxBaudRate.SelectedIndex == 3)
                deviceInfo.u8BaudRate = 0;
            else if (cbxBaudRate.SelectedIndex == 4)
                deviceInfo.u8BaudRate = 1;
            else if (cbxBaudRate.SelectedIndex == 5)
                deviceInfo.u8BaudRate = 2;
            else if (cbxBaudRate.SelectedIndex == 6)
                deviceInfo.u8BaudRate = 3;
    
            // The parity index is sent as the code: None 0, Even 1, Odd 2. With no selection,
            // Convert.ToByte(-1) throws OverflowException.
            deviceInfo.u8Parity = System.Convert.ToByte(cbxParity.SelectedIndex);
            // This is the inverse of the minus-2 on read: index 0 ("7") is sent as 2 and index 1
            // ("8") as 3.
            deviceInfo.u8DataBit = System.Convert.ToByte(2 + System.Convert.ToByte(cbxDataBit.SelectedIndex));
            // The stop-bit index goes out unchanged, so "2" (index 0) is sent as 0 and "1" as 1.
            deviceInfo.u8StopBit = System.Convert.ToByte(System.Convert.ToByte(cbxStopBit.SelectedIndex));

            // Set device info from deviceInfo to "byDeviceData" and send to module
            byDeviceDataToSet[0] = byDeviceData[13]; //WSN
            byDeviceDataToSet[1] = byDeviceData[14]; //WSN
            // PAN ID and node ID go out big-endian, matching how they are read. For example, 300
            // is sent as 0x01, 0x2C.
            byDeviceDataToSet[2] = System.Convert.ToByte(deviceInfo.u16PANID / 256);
            byDeviceDataToSet[3] = System.Convert.ToByte(deviceInfo.u16PANID % 256);
            byDeviceDataToSet[4] = deviceInfo.u8Channel; 
            byDeviceDataToSet[5] = byDeviceData[18];
            byDeviceDataToSet[6] = byDeviceData[19];
            byDeviceDataToSet[7] = byDeviceData[20];
            // Slot 8 carries the type value instead of echoing read byte 21, while slot 25 still
            // echoes the type byte 38 as read.
            byDeviceDataToSet[8] = deviceInfo.u8Type;
            byDeviceDataToSet[9] = byDeviceData[22];
            byDeviceDataToSet[10] = byDeviceData[23];
            byDeviceDataToSet[11] = deviceInfo.u8Special;
            byDeviceDataToSet[12] = byDeviceData[25];
            // This slot lines up with read byte 26 but is always sent as 0 instead of being
            // echoed.
            byDeviceDataToSet[13] = 0;
            byDeviceDataToSet[14] = System.Convert.ToByte(deviceInfo.u16NodeID / 256);
            byDeviceDataToSet[15] = System.Convert.ToByte(deviceInfo.u16NodeID % 256);
            byDeviceDataToSet[16] = byDeviceData[29];
            byDeviceDataToSet[17] = byDeviceData[30];
            byDeviceDataToSet[18] = byDeviceData[31];
            byDeviceDataToSet[19] = byDeviceData[32];
            byDeviceDataToSet[20] = byDeviceData[33];

            byDeviceDataToSet[21] = deviceInfo.u8BaudRate;
            byDeviceDataToSet[22] = deviceInfo.u8Parity;
            byDeviceDataToSet[23] = deviceInfo.u8DataBit;
            byDeviceDataToSet[24] = deviceInfo.u8StopBit;

            byDeviceDataToSet[25] = byDeviceData[38];
            byDeviceDataToSet[26] = byDeviceData[39];
            byDeviceDataToSet[27] = byDeviceData[40];
            byDeviceDataToSet[28] = byDeviceData[41];
            byDeviceDataToSet[29] = byDeviceData[42];
            // The last two bytes are constants. They are sent the same whatever the other 30 bytes
            // hold.
            byDeviceDataToSet[30] = 0xA4;
            byDeviceDataToSet[31] = 0xC2;                 //CRC
        }

        /// <summary>
        /// A full re-read. It overwrites unsaved edits in the controls and refreshes byDeviceData
        /// for the next save.
        /// </summary>
        private void btnRead_Click(object sender, System.EventArgs e)
        {
            this.SetDataToUI();
        }

        /// <summary>
        /// Validates the Ethernet fields in a fixed order, stopping at the first failure. It then
        /// builds the LAN block in the first 28 bytes of a 49-byte buffer and sends it to the
        /// coordinator at old_ip. Bytes 28 to 48 are sent as 0.
        /// </summary>
        private void btnApply_Click(object sender, System.EventArgs e)
        {
            byte[] config = new byte[49];
            uint rc;

            // The remote port must be between 1 and 65535.
            if (CheckUInt16(txtRemotePort, 1, 65535) == false)
            {
                MessageBox.Show("Over Range", "Information", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                return;
            }

            if (IsValidIP() == false)
            {
                MessageBox.Show("The IP address is invalid!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The mask must be contiguous ones, but a mask of all zeros passes here and is
            // rejected later by the class check.
            if (IsValidSubnet() == false)
            {
                MessageBox.Show("The subnet address is invalid!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // IsValidIP has just refilled deviceip from the text box, so this check must come
            // after it. A first octet of 254 or 255 is rejected.
            if (deviceip[0] == 0xff || deviceip[0] == 0xfe)
            {
                MessageBox.Show("Invalid IP Address and Please change domain (ex : 10.0.X.X)");
                return;
            }
            
            // IsValidIPClass shows its own message boxes, so no message is shown here.
            if (IsValidIPClass() == false)
                return;

            // The gateway is checked last, so an invalid gateway is reported only after the IP and
            // mask pass.
            if (IsValidGateway() == false)
            {
                MessageBox.Show("The default gateway is invalid!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The port is split low byte first. For example, 502 gives [0] = 0xF6 and [1] = 0x01.
            remoteport[1] = System.Convert.ToByte(System.Convert.ToUInt32(txtRemotePort.Text) / 256);
            remoteport[0] = System.Convert.ToByte(System.Convert.ToUInt32(txtRemotePort.Text) % 256);

            // Only IP, mask, gateway and remote port come from the UI. Protocol, local port,
            // remote host, MAC and baud are resent exactly as GetCoordinatorInfo read them.
            config[0] = deviceip[0];
            config[1] = deviceip[1];
            config[2] = deviceip[2];
            config[3] = deviceip[3];

            config[4] = submask[0];
            config[5] = submask[1];
            config[6] = submask[2];
            config[7] = submask[3];

            config[8] = gateway[0];
            config[9] = gateway[1];
            config[10] = gateway[2];
            config[11] = gateway[3];

            config[12] = protocol;

            config[13] = localport[0];
            config[14] = localport[1];

            config[15] = remoteport[0];
            config[16] = remoteport[1];

            config[17] = remotehost[0];
            config[18] = remotehost[1];
            config[19] = remotehost[2];
            config[20] = remotehost[3];

            config[21] = mac[0];
            config[22] = mac[1];
            config[23] = mac[2];
            config[24] = mac[3];
            config[25] = mac[4];
            config[26] = mac[5];

            config[27] = xprotbaudrate;
            //  Send config to ePort server


         try
         {
           // The block goes to old_ip, the address read when the form opened, even if the IP box
           // now holds a new one.
           rc = Engtool.SetCoordinatorLANConfig(old_ip, config);
           // On success the button is enabled again. A nonzero rc returns with the button left
           // disabled.
           btnApply.Enabled = false;           
           if (rc != 0)
            {
                MessageBox.Show("Set Coordinator LAN Config Fail", "Information", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                return;
            }
            else
            {
                MessageBox.Show("Apply setting successfully and Please wait 15 second and the system will restart", "Information", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                btnApply.Enabled = true;
            }
        }
         catch (InvalidCastException error)
         {
                
                MessageBox.Show("Set Coordinator LAN Config Fail" + error.ToString());
                btnApply.Enabled = true;
                return;
         }

        }
        /// <summary>
        /// Unknown types return "", which InsertNode treats as a signal to skip the insert.
        /// </summary>
        private string GetModuleName(byte i_byType)
        {
            if ((DevicePropertyData.ModelQueryIndex)i_byType == DevicePropertyData.ModelQueryIndex.WSN_40011)
                return "WSN-4011";
            else if ((DevicePropertyData.ModelQueryIndex)i_byType == DevicePropertyData.ModelQueryIndex.WSN_40051)
                return "WSN-4051";
            else if ((DevicePropertyData.ModelQueryIndex)i_byType == DevicePropertyData.ModelQueryIndex.WSN_40061)
                return "WSN-4061";
            else if ((DevicePropertyData.ModelQueryIndex)i_byType == DevicePropertyData.ModelQueryIndex.WSN_40101)
                return "WSN-4510";
            else
                return "";
        }

        #region Protocol
        #region setup
        /// <summary>
        /// Attached to the IP, mask, gateway and remote-port boxes. A comma passes this filter, but
        /// the parsers split only on '.', so text such as "10,0" makes Convert.ToInt32 throw
        /// FormatException.
        /// </summary>
        private void txtAddress_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Allowed keys are digits, backspace (8), '.' and ','; every other key is swallowed.
            if ((e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar == 8 || e.KeyChar == '.' || e.KeyChar == ',')
                e.Handled = false;
            else
                e.Handled = true;
        }
        /// <summary>
        /// Splits on '.', then needs exactly four parts of one to three characters, each 0..255. It
        /// writes each accepted octet into deviceip as it goes and rejects 0.0.0.0.
        /// </summary>
        private bool IsValidIP()
        {
            string[] wordData;
         
            wordData = txtDeviceIp.Text.Split('.');
            if (wordData.Length == 4)
            {
                for (int i = 0; i < 4; i++)
                {
                    if (wordData[i].Length > 0 && wordData[i].Length <= 3)
                    {
                        int x = Convert.ToInt32(wordData[i]);
                        if (x >= 0 && x <= 255)
                            deviceip[i] = Convert.ToByte(x);
                        else
                            return false;
                    }
                    else
                        return false;
                }

                if (deviceip[0] == 0 && deviceip[1] == 0 && deviceip[2] == 0 && deviceip[3] == 0)
                    return false;
            }
            else
                return false;
            return true;
        }
        private bool IsValidSubnet()
        {
            int x;
            bool bEnd = false;
            string[] wordData;

            wordData = txtSubnetMask.Text.Split('.');
            if (wordData.Length == 4)
            {
                for (int i = 0; i < 4; i++)
                {
                    if (wordData[i].Length > 0 && wordData[i].Length <= 3)
                    {
                        x = Convert.ToInt32(wordData[i]);
                        if (x >= 0 && x <= 255)
                        {
                            // Any mask whose last octet is 255 is rejected, which includes
                            // 255.255.255.255.
                            if (i == 3 && x == 255)    // xxx.xxx.xxx.xxx
                                return false;
                            submask[i] = Convert.ToByte(x);
                            // The bits are read from most to least significant. Once a zero is
                            // seen, any later one fails the mask.
                            for (int p = 0; p < 8; p++)
                            {
                                if (((x >> (7 - p)) & 1) > 0)
                                {
                                    if (bEnd)
                                        return false;
                                }
                                else
                                    bEnd = true;
                            }
                        }
                        else
                            return false;
                    }
                    else
                        return false;
                }
            }
            else
                return false;
            return true;
        }
        /// <summary>
        /// Re-parses the IP and mask boxes into deviceip and submask, then applies the class A to C
        /// rules and the host-bit checks. Unlike the other validators, it shows its own message box
        /// on each failure.
        /// </summary>
        private bool IsValidIPClass()
        {
            uint p1, subnetv;
            string[] subnet;
            int x;
            string []IP;

            IP = txtDeviceIp.Text.Split('.');
            subnet = txtSubnetMask.Text.Split('.');
            if (IP.Length == 4 && subnet.Length == 4)
            {

                for (int i = 0; i < 4; i++)
                {
                    if (IP[i].Length > 0 && IP[i].Length <= 3 && subnet[i].Length > 0 && subnet[i].Length <= 3)
                    {

                        x = Convert.ToInt32(IP[i]);
                        if (x >= 0 && x <= 255)
                            deviceip[i] = (byte)x;
                        else
                        {
                            MessageBox.Show("The address is invalid!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return false;
                        }

                        x = Convert.ToInt32(subnet[i]);
                        if (x >= 0 && x <= 255)
                            submask[i] = (byte)x;
                        else
                        {
                            MessageBox.Show("The address is invalid!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return false;
                        }
                    }
                    else
                    {
                        MessageBox.Show("The address is invalid!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return false;
                    }

                }
            }
            else
            {
                MessageBox.Show("The address is invalid!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }

            // Both values put octet 0 in the lowest byte. Since they share the same order, the
            // host-bit tests below are unaffected.
            p1 = deviceip[0];
            p1 |= (uint)deviceip[1] << 8; p1 |= (uint)deviceip[2] << 16; p1 |= (uint)deviceip[3] << 24;

            subnetv = submask[0];
            subnetv |= (uint)submask[1] << 8; subnetv |= (uint)submask[2] << 16; subnetv |= (uint)submask[3] << 24;

            // Class rules: a first octet of 1-126 is class A, 128-191 class B and 192-223 class C.
            // 0, 127 and 224 and above are rejected. The mask octets are compared as text against
            // "255".
            if ((deviceip[0] >= 1) && (deviceip[0]) <= 126)
            { //Class A
                if (subnet[0] != "255")
                {
                    MessageBox.Show("IP Address Classification Error: Class A" + 
                        "\nIP:1.0.0.0 ~ 126.255.255.255 " + 
                        "\nSubnet mask:255.X.X.X", "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }
            }
            else if ((deviceip[0] >= 128) && (deviceip[0]) <= 191)
            { //Class B
                if (subnet[0] != "255" || subnet[1] != "255")
                {
                    MessageBox.Show("IP Address Classification Error: Class B" +
                        "\nIP:128.0.0.0 ~ 191.255.255.255 " +
                        "\nSubnet mask:255.255.X.X", "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }
            }
            else if ((deviceip[0] >= 192) && (deviceip[0]) <= 223)
            { //Class C
                if (subnet[0] != "255" || subnet[1] != "255" || subnet[2] != "255")
                {
                    MessageBox.Show("IP Address Classification Error: Class C" + 
                        "\nIP:192.0.0.0 ~ 223.255.255.255 " +
                        "\nSubnet mask:255.255.255.X", "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }
            }
            else
            {
                MessageBox.Show("IP Address Classification Error: Please follow the class A~C rules", "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }

            if ((p1 & ~subnetv) == 0)
            {
                MessageBox.Show("The combination of IP and Subnet mask is incorrect. All Host ID bits are 0.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
            if ((p1 & ~subnetv) == ~subnetv)
            {
                MessageBox.Show("The combination of IP and Subnet mask is incorrect. All Host ID bits are 1.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Checks only the format, writing gateway octet by octet. A failure partway leaves the
        /// earlier octets already overwritten.
        /// </summary>
        private bool IsValidGateway()
        {
            string[] wordData;
            wordData = txtGateway.Text.Split('.');
            if (wordData.Length == 4)
            {
                // Any four octets from 0 to 255 pass here, including 0.0.0.0.
                for (int i = 0; i < 4; i++)
                {
                    if (wordData[i].Length > 0 && wordData[i].Length <= 3)
                    {
                        int x = Convert.ToInt32(wordData[i]);
                        if (x >= 0 && x <= 255)
                            gateway[i] = Convert.ToByte(x);
                        else
                            return false;
                    }
                    else
                        return false;
                }
            }
            else
                return false;
            return true;
        }
        #endregion
        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only when disposing is true, not when the finalizer calls
            // this with false.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControlMain = new System.Windows.Forms.TabControl();
            this.tabpageconfigure = new System.Windows.Forms.TabPage();
            this.btnRead = new System.Windows.Forms.Button();
            this.GroupBoxInfo = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.cbxBaudRate = new System.Windows.Forms.ComboBox();
            this.cbxDataBit = new System.Windows.Forms.ComboBox();
            this.cbxParity = new System.Windows.Forms.ComboBox();
            this.cbxStopBit = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.nuModbusDeviceId = new System.Windows.Forms.NumericUpDown();
            this.nuId = new System.Windows.Forms.NumericUpDown();
            this.nuChannel = new System.Windows.Forms.NumericUpDown();
            this.nuPanId = new System.Windows.Forms.NumericUpDown();
            this.txtFwVersion = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.txtDeviceType = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.btnSaveData = new System.Windows.Forms.Button();
            this.tabpageethernet = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtMacAddress = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.btnApply = new System.Windows.Forms.Button();
            this.txtRemotePort = new System.Windows.Forms.TextBox();
            this.txtDeviceIp = new System.Windows.Forms.TextBox();
            this.lab2 = new System.Windows.Forms.Label();
            this.txtGateway = new System.Windows.Forms.TextBox();
            this.lab4 = new System.Windows.Forms.Label();
            this.txtSubnetMask = new System.Windows.Forms.TextBox();
            this.lab3 = new System.Windows.Forms.Label();
            this.tabControlMain.SuspendLayout();
            this.tabpageconfigure.SuspendLayout();
            this.GroupBoxInfo.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nuModbusDeviceId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nuId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nuChannel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nuPanId)).BeginInit();
            this.tabpageethernet.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControlMain
            // 
            this.tabControlMain.Controls.Add(this.tabpageconfigure);
            this.tabControlMain.Controls.Add(this.tabpageethernet);
            this.tabControlMain.Location = new System.Drawing.Point(12, 12);
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.Size = new System.Drawing.Size(422, 300);
            this.tabControlMain.TabIndex = 1;
            // 
            // tabpageconfigure
            // 
            this.tabpageconfigure.Controls.Add(this.btnRead);
            this.tabpageconfigure.Controls.Add(this.GroupBoxInfo);
            this.tabpageconfigure.Controls.Add(this.btnSaveData);
            this.tabpageconfigure.Location = new System.Drawing.Point(4, 21);
            this.tabpageconfigure.Name = "tabpageconfigure";
            this.tabpageconfigure.Size = new System.Drawing.Size(414, 275);
            this.tabpageconfigure.TabIndex = 2;
            this.tabpageconfigure.Text = "Configuration";
            this.tabpageconfigure.UseVisualStyleBackColor = true;
            // 
            // btnRead
            // 
            this.btnRead.Location = new System.Drawing.Point(253, 242);
            this.btnRead.Name = "btnRead";
            this.btnRead.Size = new System.Drawing.Size(70, 23);
            this.btnRead.TabIndex = 15;
            this.btnRead.Text = "Read";
            this.btnRead.UseVisualStyleBackColor = true;
            this.btnRead.Click += new System.EventHandler(this.btnRead_Click);
            // 
            // GroupBoxInfo
            // 
            this.GroupBoxInfo.Controls.Add(this.groupBox2);
            this.GroupBoxInfo.Controls.Add(this.label1);
            this.GroupBoxInfo.Controls.Add(this.txtDescription);
            this.GroupBoxInfo.Controls.Add(this.nuModbusDeviceId);
            this.GroupBoxInfo.Controls.Add(this.nuId);
            this.GroupBoxInfo.Controls.Add(this.nuChannel);
            this.GroupBoxInfo.Controls.Add(this.nuPanId);
            this.GroupBoxInfo.Controls.Add(this.txtFwVersion);
            this.GroupBoxInfo.Controls.Add(this.label7);
            this.GroupBoxInfo.Controls.Add(this.label13);
            this.GroupBoxInfo.Controls.Add(this.label14);
            this.GroupBoxInfo.Controls.Add(this.label15);
            this.GroupBoxInfo.Controls.Add(this.label16);
            this.GroupBoxInfo.Controls.Add(this.txtDeviceType);
            this.GroupBoxInfo.Controls.Add(this.label17);
            this.GroupBoxInfo.Location = new System.Drawing.Point(7, 8);
            this.GroupBoxInfo.Name = "GroupBoxInfo";
            this.GroupBoxInfo.Size = new System.Drawing.Size(392, 228);
            this.GroupBoxInfo.TabIndex = 14;
            this.GroupBoxInfo.TabStop = false;
            this.GroupBoxInfo.Text = "Device Configuration";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.cbxBaudRate);
            this.groupBox2.Controls.Add(this.cbxDataBit);
            this.groupBox2.Controls.Add(this.cbxParity);
            this.groupBox2.Controls.Add(this.cbxStopBit);
            this.groupBox2.Controls.Add(this.label11);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Location = new System.Drawing.Point(6, 133);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(380, 76);
            this.groupBox2.TabIndex = 30;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "COM Port Setting";
            // 
            // cbxBaudRate
            // 
            this.cbxBaudRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxBaudRate.FormattingEnabled = true;
            this.cbxBaudRate.Items.AddRange(new object[] {
            "1200",
            "1800",
            "2400",
            "4800",
            "9600",
            "19200",
            "38400"});
            this.cbxBaudRate.Location = new System.Drawing.Point(109, 21);
            this.cbxBaudRate.Name = "cbxBaudRate";
            this.cbxBaudRate.Size = new System.Drawing.Size(70, 20);
            this.cbxBaudRate.TabIndex = 15;
            // 
            // cbxDataBit
            // 
            this.cbxDataBit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxDataBit.FormattingEnabled = true;
            this.cbxDataBit.Items.AddRange(new object[] {
            "7",
            "8"});
            this.cbxDataBit.Location = new System.Drawing.Point(302, 21);
            this.cbxDataBit.Name = "cbxDataBit";
            this.cbxDataBit.Size = new System.Drawing.Size(70, 20);
            this.cbxDataBit.TabIndex = 14;
            // 
            // cbxParity
            // 
            this.cbxParity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxParity.FormattingEnabled = true;
            this.cbxParity.Items.AddRange(new object[] {
            "None",
            "Even",
            "Odd"});
            this.cbxParity.Location = new System.Drawing.Point(109, 47);
            this.cbxParity.Name = "cbxParity";
            this.cbxParity.Size = new System.Drawing.Size(70, 20);
            this.cbxParity.TabIndex = 16;
            // 
            // cbxStopBit
            // 
            this.cbxStopBit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxStopBit.FormattingEnabled = true;
            this.cbxStopBit.Items.AddRange(new object[] {
            "2",
            "1"});
            this.cbxStopBit.Location = new System.Drawing.Point(302, 47);
            this.cbxStopBit.Name = "cbxStopBit";
            this.cbxStopBit.Size = new System.Drawing.Size(70, 20);
            this.cbxStopBit.TabIndex = 17;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(10, 24);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(57, 12);
            this.label11.TabIndex = 18;
            this.label11.Text = "Baud Rate:";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(188, 50);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(46, 12);
            this.label8.TabIndex = 21;
            this.label8.Text = "Stop Bit:";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(10, 51);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(35, 12);
            this.label10.TabIndex = 19;
            this.label10.Text = "Parity:";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(188, 24);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(46, 12);
            this.label9.TabIndex = 20;
            this.label9.Text = "Data Bit:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(11, 52);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(61, 12);
            this.label1.TabIndex = 29;
            this.label1.Text = "Description:";
            // 
            // txtDescription
            // 
            this.txtDescription.Location = new System.Drawing.Point(115, 49);
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.ReadOnly = true;
            this.txtDescription.Size = new System.Drawing.Size(263, 22);
            this.txtDescription.TabIndex = 28;
            // 
            // nuModbusDeviceId
            // 
            this.nuModbusDeviceId.Location = new System.Drawing.Point(308, 105);
            this.nuModbusDeviceId.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nuModbusDeviceId.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nuModbusDeviceId.Name = "nuModbusDeviceId";
            this.nuModbusDeviceId.Size = new System.Drawing.Size(70, 22);
            this.nuModbusDeviceId.TabIndex = 27;
            this.nuModbusDeviceId.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // nuId
            // 
            this.nuId.Location = new System.Drawing.Point(115, 105);
            this.nuId.Maximum = new decimal(new int[] {
            32767,
            0,
            0,
            0});
            this.nuId.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nuId.Name = "nuId";
            this.nuId.Size = new System.Drawing.Size(70, 22);
            this.nuId.TabIndex = 27;
            this.nuId.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // nuChannel
            // 
            this.nuChannel.Location = new System.Drawing.Point(308, 77);
            this.nuChannel.Maximum = new decimal(new int[] {
            26,
            0,
            0,
            0});
            this.nuChannel.Minimum = new decimal(new int[] {
            11,
            0,
            0,
            0});
            this.nuChannel.Name = "nuChannel";
            this.nuChannel.Size = new System.Drawing.Size(70, 22);
            this.nuChannel.TabIndex = 27;
            this.nuChannel.Value = new decimal(new int[] {
            11,
            0,
            0,
            0});
            // 
            // nuPanId
            // 
            this.nuPanId.Location = new System.Drawing.Point(115, 77);
            this.nuPanId.Maximum = new decimal(new int[] {
            16300,
            0,
            0,
            0});
            this.nuPanId.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nuPanId.Name = "nuPanId";
            this.nuPanId.Size = new System.Drawing.Size(70, 22);
            this.nuPanId.TabIndex = 27;
            this.nuPanId.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // txtFwVersion
            // 
            this.txtFwVersion.Location = new System.Drawing.Point(308, 21);
            this.txtFwVersion.Name = "txtFwVersion";
            this.txtFwVersion.ReadOnly = true;
            this.txtFwVersion.Size = new System.Drawing.Size(70, 22);
            this.txtFwVersion.TabIndex = 23;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(194, 24);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(64, 12);
            this.label7.TabIndex = 22;
            this.label7.Text = "FW Version:";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(194, 79);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(91, 12);
            this.label13.TabIndex = 11;
            this.label13.Text = "Channel:(11 ~ 26)";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(11, 79);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(96, 12);
            this.label14.TabIndex = 8;
            this.label14.Text = "Pan ID:(1 ~ 16300)";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(194, 107);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(105, 12);
            this.label15.TabIndex = 6;
            this.label15.Text = "Modbus ID:(1 ~ 255)";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(11, 107);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(104, 12);
            this.label16.TabIndex = 4;
            this.label16.Text = "Node ID:(1 ~ 32767)";
            // 
            // txtDeviceType
            // 
            this.txtDeviceType.Location = new System.Drawing.Point(115, 21);
            this.txtDeviceType.Name = "txtDeviceType";
            this.txtDeviceType.ReadOnly = true;
            this.txtDeviceType.Size = new System.Drawing.Size(70, 22);
            this.txtDeviceType.TabIndex = 3;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(11, 24);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(67, 12);
            this.label17.TabIndex = 2;
            this.label17.Text = "Device Type:";
            // 
            // btnSaveData
            // 
            this.btnSaveData.Location = new System.Drawing.Point(329, 242);
            this.btnSaveData.Name = "btnSaveData";
            this.btnSaveData.Size = new System.Drawing.Size(70, 23);
            this.btnSaveData.TabIndex = 11;
            this.btnSaveData.Text = "Apply";
            this.btnSaveData.UseVisualStyleBackColor = true;
            this.btnSaveData.Click += new System.EventHandler(this.btnSaveData_Click);
            // 
            // tabpageethernet
            // 
            this.tabpageethernet.Controls.Add(this.groupBox1);
            this.tabpageethernet.Location = new System.Drawing.Point(4, 21);
            this.tabpageethernet.Name = "tabpageethernet";
            this.tabpageethernet.Padding = new System.Windows.Forms.Padding(3);
            this.tabpageethernet.Size = new System.Drawing.Size(414, 275);
            this.tabpageethernet.TabIndex = 1;
            this.tabpageethernet.Text = "Ethernet Setup";
            this.tabpageethernet.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtMacAddress);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.btnApply);
            this.groupBox1.Controls.Add(this.txtRemotePort);
            this.groupBox1.Controls.Add(this.txtDeviceIp);
            this.groupBox1.Controls.Add(this.lab2);
            this.groupBox1.Controls.Add(this.txtGateway);
            this.groupBox1.Controls.Add(this.lab4);
            this.groupBox1.Controls.Add(this.txtSubnetMask);
            this.groupBox1.Controls.Add(this.lab3);
            this.groupBox1.Location = new System.Drawing.Point(6, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(359, 195);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Etherner Set up";
            // 
            // txtMacAddress
            // 
            this.txtMacAddress.Location = new System.Drawing.Point(104, 25);
            this.txtMacAddress.Name = "txtMacAddress";
            this.txtMacAddress.ReadOnly = true;
            this.txtMacAddress.Size = new System.Drawing.Size(152, 22);
            this.txtMacAddress.TabIndex = 27;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 28);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(65, 12);
            this.label6.TabIndex = 26;
            this.label6.Text = "MacAddress:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 61);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(58, 12);
            this.label2.TabIndex = 24;
            this.label2.Text = "IP Address:";
            // 
            // btnApply
            // 
            this.btnApply.Location = new System.Drawing.Point(277, 23);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(70, 23);
            this.btnApply.TabIndex = 19;
            this.btnApply.Text = "Apply";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // txtRemotePort
            // 
            this.txtRemotePort.Location = new System.Drawing.Point(104, 157);
            this.txtRemotePort.Name = "txtRemotePort";
            this.txtRemotePort.Size = new System.Drawing.Size(152, 22);
            this.txtRemotePort.TabIndex = 18;
            this.txtRemotePort.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAddress_KeyPress);
            // 
            // txtDeviceIp
            // 
            this.txtDeviceIp.Location = new System.Drawing.Point(104, 58);
            this.txtDeviceIp.Name = "txtDeviceIp";
            this.txtDeviceIp.Size = new System.Drawing.Size(152, 22);
            this.txtDeviceIp.TabIndex = 12;
            this.txtDeviceIp.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAddress_KeyPress);
            // 
            // lab2
            // 
            this.lab2.AutoSize = true;
            this.lab2.Location = new System.Drawing.Point(12, 127);
            this.lab2.Name = "lab2";
            this.lab2.Size = new System.Drawing.Size(48, 12);
            this.lab2.TabIndex = 13;
            this.lab2.Text = "Gateway:";
            // 
            // txtGateway
            // 
            this.txtGateway.Location = new System.Drawing.Point(104, 124);
            this.txtGateway.Name = "txtGateway";
            this.txtGateway.Size = new System.Drawing.Size(152, 22);
            this.txtGateway.TabIndex = 14;
            this.txtGateway.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAddress_KeyPress);
            // 
            // lab4
            // 
            this.lab4.AutoSize = true;
            this.lab4.Location = new System.Drawing.Point(12, 160);
            this.lab4.Name = "lab4";
            this.lab4.Size = new System.Drawing.Size(66, 12);
            this.lab4.TabIndex = 17;
            this.lab4.Text = "Remote Port:";
            // 
            // txtSubnetMask
            // 
            this.txtSubnetMask.Location = new System.Drawing.Point(104, 91);
            this.txtSubnetMask.Name = "txtSubnetMask";
            this.txtSubnetMask.Size = new System.Drawing.Size(152, 22);
            this.txtSubnetMask.TabIndex = 16;
            this.txtSubnetMask.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAddress_KeyPress);
            // 
            // lab3
            // 
            this.lab3.AutoSize = true;
            this.lab3.Location = new System.Drawing.Point(12, 94);
            this.lab3.Name = "lab3";
            this.lab3.Size = new System.Drawing.Size(68, 12);
            this.lab3.TabIndex = 15;
            this.lab3.Text = "Subnet Mask:";
            // 
            // FormCoordinator
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(462, 330);
            this.Controls.Add(this.tabControlMain);
            this.Name = "FormCoordinator";
            this.Text = "CoordinatorStekForm";
            this.tabControlMain.ResumeLayout(false);
            this.tabpageconfigure.ResumeLayout(false);
            this.GroupBoxInfo.ResumeLayout(false);
            this.GroupBoxInfo.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nuModbusDeviceId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nuId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nuChannel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nuPanId)).EndInit();
            this.tabpageethernet.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
