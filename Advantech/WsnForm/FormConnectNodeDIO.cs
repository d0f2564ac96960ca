/*
 * A dialog that reads one wireless node's configuration through EngToolAPI, shows it in editable
 * controls, and writes changes back. Reading runs in EndNode: it opens a serial or LAN link chosen
 * by the selected tree node, fills GetDoData with GetZBConfigThrough, decodes it with SetDataToUI,
 * then closes the link. Apply runs the same open step, then GetDataFromUI merges the control
 * values with the unedited bytes of GetDoData into SetDoData, and SetZBConfigThrough sends it. The
 * read and write buffers and EDinfo are shared between these steps, so what a save sends depends
 * on the most recent read.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;
using System.IO.Ports;
using Engineering_Tool;


namespace Advantech.WsnForm
{
    /// <summary>
    /// One EngToolAPI instance serves both reads and saves. In EndNode and btnSaveData_Click, a
    /// successful open is followed by the matching close on the same branch.
    /// </summary>
    public class FormConnectNodeDIO : System.Windows.Forms.Form
    {
        /// <summary>
        /// Holds the decoded fields of the last read. GetDataFromUI overwrites them from the
        /// controls before a save.
        /// </summary>
        private struct DeviceInfo
        {
            public byte u8Type;
            public UInt16 u16PANID;
            public byte u8Channel;
            public UInt16 u16Version;
            public UInt16 u16NodeID;
            public UInt16 u16SleepTime;
            public byte u8EndChar;
            /// <summary>
            /// Despite the prefix, this is a uint holding the value returned by
            /// GetModbusStartAddress. It is only displayed and is never written into SetDoData.
            /// </summary>
            public uint u8StartAddress;
        }
        private byte[] deviceip = new byte[4];
        private byte[] submask = new byte[4];
        private byte[] gateway = new byte[4];
        private byte[] localport = new byte[2];
        private byte[] remoteport = new byte[2];
        private byte[] remotehost = new byte[4];
        private byte[] mac = new byte[6];

        //Eng api data
        EngToolAPI Engtool = new EngToolAPI();
        /// <summary>
        /// The read buffer starts as 49 zero bytes. SetDataToUI decodes indices 13-17, 27-28 and
        /// 38-41. GetDataFromUI copies indices 13-42 back into the write buffer.
        /// </summary>
        byte[] GetDoData = new byte[49];
        /// <summary>
        /// GetDataFromUI writes indices 0 to 31. No shown code writes past index 31.
        /// </summary>
        byte[] SetDoData = new byte[50];
        //------------
        System.Windows.Forms.TreeView tcpTree;
        /// <summary>
        /// Each entry is cast to a byte array and picked by the selected node's Tag. Bytes 0-3 hold
        /// the IPv4 address and bytes 15-16 hold the port.
        /// </summary>
        System.Collections.ArrayList ConfigList;
        /// <summary>
        /// This receives GetModbusStartAddress's result through ref. It is not reset between reads.
        /// </summary>
        uint startaddress;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TabControl tabControlMain;
        private System.Windows.Forms.TabPage tabpageconfigure;
        private System.Windows.Forms.GroupBox GroupBoxInfo;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox txtDeviceType;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Button btnSaveData;
        private System.Windows.Forms.Button btnRead;
        private System.Windows.Forms.TextBox txtModbusAddress;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown nuId;
        private System.Windows.Forms.NumericUpDown nuChannel;
        private System.Windows.Forms.NumericUpDown nuSampleInterval;
        private System.Windows.Forms.NumericUpDown nuPanId;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtDescription;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtFwVersion;
        private System.Windows.Forms.ComboBox cbxInputType;
        private System.Windows.Forms.Label label4;

        /// <summary>
        /// The port number is stored before EndNode runs because the serial branch builds the port
        /// name from it. The tree is kept by reference, so each later Read uses whichever node is
        /// selected at that moment.
        /// </summary>
        public FormConnectNodeDIO(ref System.Windows.Forms.TreeView tree, ref System.Collections.ArrayList ConfigList, int i_iComPort)
        {
            // Serial port
            InitializeComponent();
            m_iComPort = i_iComPort;


            tcpTree = tree;
            this.ConfigList = ConfigList;
            // The configuration is read during construction, before the form is shown. Any error
            // box appears before the dialog does.
            EndNode();
        }


        /// <summary>
        /// m_iComPort is left at 0 here, so the serial path would open "COM0".
        /// </summary>
        public FormConnectNodeDIO(ref System.Windows.Forms.TreeView tree, ref System.Collections.ArrayList ConfigList)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();


            tcpTree = tree;
            this.ConfigList = ConfigList;
            EndNode();
        }

        private int m_iComPort;
        /// <summary>
        /// Holds the last firmware version formatted as "a.b.c".
        /// </summary>
        private string ShowData;

        /// <summary>
        /// Shared by SetDataToUI and GetDataFromUI. Before any read its fields are zero, so u8Type
        /// matches none of the four handled codes.
        /// </summary>
        DeviceInfo EDinfo;
        /// <summary>
        /// Performs one full read cycle: open, pause, read into GetDoData, update the controls on
        /// success, close. Failures are reported in message boxes and not returned. Exceptions from
        /// the tree lookup or the ConfigList casts are not caught here.
        /// </summary>
        private void EndNode()
        {
            int iCallrAPI = 0;

            // A parent tree node with image index 47 selects the serial path. Any other index
            // opens the LAN link using the ConfigList entry at the selected node's Tag. This
            // requires the selected node and its parent to be non-null.
            if (tcpTree.SelectedNode.Parent.ImageIndex == 47)
            {
                // serial port
                iCallrAPI = Engtool.OpenUART("COM" + m_iComPort.ToString(), UInt32.Parse("9600"), 8, System.IO.Ports.Parity.None, StopBits.One);
                // Both buttons stay disabled while the link opens. They are re-enabled on an open
                // failure and again after the transfer.
                btnRead.Enabled = false;
                btnSaveData.Enabled = false;
            }
            else
            {
                //Get Data
                byte[] deviceinfo = (byte[])ConfigList[(int)tcpTree.SelectedNode.Tag];
                String ip = String.Format("{0}.{1}.{2}.{3}", deviceinfo[0], deviceinfo[1], deviceinfo[2], deviceinfo[3]);
                // Unlike the node fields, the stored port is little-endian. Example: bytes
                // 15=0xF6, 16=0x01 give port 502.
                String port = String.Format("{0}", deviceinfo[16] * 256 + deviceinfo[15]);

                // The port is formatted and then parsed back. Its largest value, 255*256+255 =
                // 65535, still fits UInt16.
                iCallrAPI = Engtool.OpenLANInterface(1, ip, UInt16.Parse(port));
                btnRead.Enabled = false;
                btnSaveData.Enabled = false;
            }

            // A nonzero code means the open failed. The code is shown, and no read is attempted.
            if (iCallrAPI != 0)
            {
                btnRead.Enabled = true;
                btnSaveData.Enabled = true;
                System.Windows.Forms.MessageBox.Show("Open Error : " + iCallrAPI, "Information", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                return;
            }

            // Pauses 1.5 s on the UI thread before the read, so the dialog does not respond during
            // this time.
            System.Threading.Thread.Sleep(1500);

            // A nonzero result leaves the controls showing whatever they held before.
            iCallrAPI = Engtool.GetZBConfigThrough(ref GetDoData);
            btnRead.Enabled = true;
            btnSaveData.Enabled = true;

            if (iCallrAPI != 0)
            {
                System.Windows.Forms.MessageBox.Show("Get Config Fail : Please check the device setup and do not refresh so frequently.", "Information", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk, System.Windows.Forms.MessageBoxDefaultButton.Button1);
            }
            else
            {
                SetDataToUI();
            }

            // The link is closed whether or not the read succeeded, so each Read or Apply opens
            // its own connection.
            if (tcpTree.SelectedNode.Parent.ImageIndex == 47)
            {
                Engtool.CloseUART();
            }
            else
            {
                Engtool.CloseLANInterface();
            }
        }

        /// <summary>
        /// Decodes GetDoData into EDinfo and the controls. For an unknown type code, the device
        /// type and description texts keep their previous values. Nothing here sets Visible back to
        /// true, so controls hidden for a router stay hidden on later reads in the same dialog.
        /// </summary>
        private void SetDataToUI()
        {
            // Node fields in the read buffer are big-endian (high byte first). Example: bytes
            // 13=0x00, 14=0x3C give an interval of 60.
            EDinfo.u16SleepTime = (UInt16)(GetDoData[13] * 256 + GetDoData[14]);
            EDinfo.u16PANID = (UInt16)(GetDoData[15] * 256 + GetDoData[16]);
            EDinfo.u8Channel = GetDoData[17];
            EDinfo.u16NodeID = (UInt16)(GetDoData[27] * 256 + GetDoData[28]);
            EDinfo.u8Type = GetDoData[38];
            EDinfo.u8EndChar = GetDoData[39];

            // These four type codes are the ones GetDataFromUI maps back from the displayed text.
            if (EDinfo.u8Type == 138)
            {
                txtDeviceType.Text = "WSN-4061";
            }
            else if (EDinfo.u8Type == 135)
            {
                txtDeviceType.Text = "WSN-4051";
            }
            else if (EDinfo.u8Type == 201)
            {
                txtDeviceType.Text = "WSN-4510";
            }
            else if (EDinfo.u8Type == 133)
            {
                txtDeviceType.Text = "WSN-4011";
            }

            nuPanId.Text = Convert.ToString(EDinfo.u16PANID);
            nuChannel.Text = Convert.ToString(EDinfo.u8Channel);


            // Firmware version is little-endian (byte 41 high, byte 40 low) and packed as 4.6.6
            // bits: top nibble, bits 6-11, bits 0-5. Example: bytes 40=0x41, 41=0x10 give 0x1041,
            // shown as "1.1.1".
            EDinfo.u16Version = (UInt16)((GetDoData[41] * 256 & 0xFF00) + (GetDoData[40] & 0xFF));
            int iFWVersion1;
            int iFWVersion2;
            int iFWVersion3;
            iFWVersion1 = (EDinfo.u16Version >> 12) & 0xF;
            iFWVersion2 = (EDinfo.u16Version >> 6) & 0x3F;
            iFWVersion3 = EDinfo.u16Version & 0x3F;
            ShowData = iFWVersion1 + "." + iFWVersion2 + "." + iFWVersion3; ;
            txtFwVersion.Text = Convert.ToString(ShowData);


            nuId.Text = Convert.ToString(EDinfo.u16NodeID);

            // The analog node shows the interval and Modbus address, and also selects its input
            // type. Its combo box is not hidden by the branch below because 133 matches neither
            // condition there.
            if (EDinfo.u8Type == 133)
            {
                nuSampleInterval.Text = Convert.ToString(EDinfo.u16SleepTime);
                // The Modbus address is not read from the node. It is derived from the type and
                // node ID, and it is display-only.
                Engtool.GetModbusStartAddress((int)EDinfo.u8Type, EDinfo.u16NodeID, ref startaddress);

                EDinfo.u8StartAddress = startaddress;
                txtModbusAddress.Text = Convert.ToString(EDinfo.u8StartAddress);
                // Input-type codes map to combo indices as 1 -> 0 (0~10V), 2 -> 1 (0~5V) and 5 ->
                // 2 (4~20mA). GetDataFromUI applies the reverse mapping, so both places must
                // change together.
                if (EDinfo.u8EndChar == 0x05)
                {
                    // Example: code 5 gives index 2 ("4~20mA"), and code 2 gives index 1 ("0~5V").
                    cbxInputType.SelectedIndex = EDinfo.u8EndChar - 3;
                }
                else
                {
                    cbxInputType.SelectedIndex = EDinfo.u8EndChar - 1;
                }
            }

            // The relay and digital-input nodes show the interval and address but hide the
            // input-type row. The router hides the address, interval and input-type controls.
            if ((EDinfo.u8Type == 138) || (EDinfo.u8Type == 135))
            {
                nuSampleInterval.Text = Convert.ToString(EDinfo.u16SleepTime);
                Engtool.GetModbusStartAddress((int)EDinfo.u8Type, EDinfo.u16NodeID, ref startaddress);

                EDinfo.u8StartAddress = startaddress;
                txtModbusAddress.Text = Convert.ToString(EDinfo.u8StartAddress);
                label4.Visible = false;
                cbxInputType.Visible = false;
            }
            else if (EDinfo.u8Type == 201)
            {
                label1.Visible = false;
                label4.Visible = false;
                label12.Visible = false;
                txtModbusAddress.Visible = false;
                nuSampleInterval.Visible = false;
                cbxInputType.Visible = false;
            }

            // The description is chosen from the same type codes as the device type text.
            if (EDinfo.u8Type == 138)
                txtDescription.Text = "End Node: 3-ch Relay Output Node";
            else if (EDinfo.u8Type == 135)
                txtDescription.Text = "End Node: 4-ch Digital Input Node";
            else if (EDinfo.u8Type == 201)
                txtDescription.Text = "Router: WSN Router Node";
            else if (EDinfo.u8Type == 133)
                txtDescription.Text = "End Node: 3-ch Analog Input Node";
        }

        /// <summary>
        /// Rebuilds the 32-byte write buffer from EDinfo, refreshed from the controls, and from
        /// GetDoData. It is called only from btnSaveData_Click, after the link has opened.
        /// </summary>
        private void GetDataFromUI()
        {
            // This matches the exact strings set by SetDataToUI. An unrecognised text leaves
            // u8Type as it was after the last read.
            if (txtDeviceType.Text == "WSN-4061")
            {

                EDinfo.u8Type = 138;


            }
            else if (txtDeviceType.Text == "WSN-4051")
            {

                EDinfo.u8Type = 135;


            }
            else if (txtDeviceType.Text == "WSN-4510")
            {

                EDinfo.u8Type = 201;


            }
            else if (txtDeviceType.Text == "WSN-4011")
            {

                EDinfo.u8Type = 133;


            }

            // The NumericUpDown ranges (PAN 1-16300, node 1-32767, channel 11-26, interval
            // 1-65535) keep these conversions within UInt16 and byte.
            EDinfo.u16PANID = Convert.ToUInt16(nuPanId.Text);
            EDinfo.u8Channel = Convert.ToByte(nuChannel.Text);
            EDinfo.u16NodeID = Convert.ToUInt16(Convert.ToUInt16(nuId.Text));
            EDinfo.u16SleepTime = Convert.ToUInt16(nuSampleInterval.Text);

            // With no selection (index -1), u8EndChar keeps the value from the last read.
            if (cbxInputType.SelectedIndex == 0)
            {
                // Reverse of the read mapping. Example: index 2 gives code 5, and index 0 gives
                // code 1.
                EDinfo.u8EndChar = Convert.ToByte(cbxInputType.SelectedIndex + 1);
            }
            else if (cbxInputType.SelectedIndex == 1)
            {
                EDinfo.u8EndChar = Convert.ToByte(cbxInputType.SelectedIndex + 1);
            }
            else if (cbxInputType.SelectedIndex == 2)
            {
                EDinfo.u8EndChar = Convert.ToByte(cbxInputType.SelectedIndex + 3);
            }


            // Example: an interval of 60 is stored high byte first as 0x00, 0x3C.
            if ((EDinfo.u8Type == 138) || (EDinfo.u8Type == 135) || (EDinfo.u8Type == 133))
            {
                SetDoData[0] = (byte)(EDinfo.u16SleepTime / 256);
                SetDoData[1] = (byte)(EDinfo.u16SleepTime % 256);
            }
            else if (EDinfo.u8Type == 201)
            {
                // The router resends the interval bytes it reported, because SetDataToUI hides its
                // interval control.
                SetDoData[0] = GetDoData[13];
                SetDoData[1] = GetDoData[14];
            }


            // Write-buffer index i matches read-buffer index i+13, so fields not edited here are
            // copied back unchanged from the last read. A save therefore sends whatever GetDoData
            // held from the most recent EndNode, or zeros if no read has succeeded.
            SetDoData[2] = (byte)(EDinfo.u16PANID / 256);
            SetDoData[3] = (byte)(EDinfo.u16PANID % 256);
            SetDoData[4] = EDinfo.u8Channel;
            SetDoData[5] = GetDoData[18];
            SetDoData[6] = GetDoData[19];
            SetDoData[7] = GetDoData[20];
            // The type at index 8 comes from EDinfo, in place of read byte 21.
            SetDoData[8] = EDinfo.u8Type;
            SetDoData[9] = GetDoData[22];
            SetDoData[10] = GetDoData[23];
            SetDoData[11] = GetDoData[24];
            SetDoData[12] = GetDoData[25];
            // Index 13 is set to 0 rather than copied from read byte 26.
            SetDoData[13] = 0;
            // The node ID is written high byte first, matching how SetDataToUI reads bytes 27-28.
            SetDoData[14] = (byte)(EDinfo.u16NodeID / 256);
            SetDoData[15] = (byte)(EDinfo.u16NodeID % 256);
            SetDoData[16] = GetDoData[29];
            SetDoData[17] = GetDoData[30];
            SetDoData[18] = GetDoData[31];
            SetDoData[19] = GetDoData[32];
            SetDoData[20] = GetDoData[33];
            SetDoData[21] = GetDoData[34];
            SetDoData[22] = GetDoData[35];
            SetDoData[23] = GetDoData[36];
            SetDoData[24] = GetDoData[37];
            // Index 25 repeats the type byte exactly as it was read, independent of the value
            // placed at index 8.
            SetDoData[25] = GetDoData[38];


            // Only the analog node (133) takes the input type from the combo box. Other types send
            // the byte they reported.
            if (EDinfo.u8Type == 133)
            {
                SetDoData[26] = EDinfo.u8EndChar;
            }
            else
            {
                SetDoData[26] = GetDoData[39];
            }


            // Bytes 40-41 return the reported firmware version unchanged.
            SetDoData[27] = GetDoData[40];
            SetDoData[28] = GetDoData[41];
            SetDoData[29] = GetDoData[42];
            // Indices 30 and 31 are fixed constants, independent of the read and of the controls.
            SetDoData[30] = 0xa4;
            SetDoData[31] = 0xc2;
        }

        /// <summary>
        /// Mirrors EndNode's open and close logic but skips the 1.5 s pause before transferring.
        /// Only InvalidCastException is caught here, such as a failed cast of the ConfigList entry
        /// or the node Tag. Other exceptions propagate to the caller.
        /// </summary>
        private void btnSaveData_Click(object sender, EventArgs e)
        {
            int iCallrAPI = 0;

            try
            {
                if (tcpTree.SelectedNode.Parent.ImageIndex == 47)
                {
                    // serial port
                    iCallrAPI = Engtool.OpenUART("COM" + m_iComPort.ToString(), UInt32.Parse("9600"), 8, System.IO.Ports.Parity.None, StopBits.One);
                    btnRead.Enabled = false;
                    btnSaveData.Enabled = false;
                }
                else
                {
                    //Get Data
                    byte[] deviceinfo = (byte[])ConfigList[(int)tcpTree.SelectedNode.Tag];
                    String ip = String.Format("{0}.{1}.{2}.{3}", deviceinfo[0], deviceinfo[1], deviceinfo[2], deviceinfo[3]);
                    String port = String.Format("{0}", deviceinfo[16] * 256 + deviceinfo[15]);
                    iCallrAPI = Engtool.OpenLANInterface(1, ip, UInt16.Parse(port));
                    btnRead.Enabled = false;
                    btnSaveData.Enabled = false;
                }

                if (iCallrAPI != 0)
                {
                    btnRead.Enabled = true;
                    btnSaveData.Enabled = true;
                    System.Windows.Forms.MessageBox.Show("Open Error : " + iCallrAPI, "Information", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                    return;
                }

                // The write buffer is rebuilt only after the link has opened, so a failed open
                // sends nothing.
                GetDataFromUI();
                // The result code decides which message box is shown. The link is closed in either
                // case.
                iCallrAPI = Engtool.SetZBConfigThrough(ref SetDoData);
                btnRead.Enabled = true;
                btnSaveData.Enabled = true;
                if (iCallrAPI != 0)
                {
                    System.Windows.Forms.MessageBox.Show("Set Config Error : " + iCallrAPI, "Information", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Apply setting successfully.", "Information", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                }
                if (tcpTree.SelectedNode.Parent.ImageIndex == 47)
                {
                    Engtool.CloseUART();
                }
                else
                {
                    Engtool.CloseLANInterface();
                }
            }
            catch (InvalidCastException err)
            {
                System.Windows.Forms.MessageBox.Show("Set Data Fail, Error Code : " + err.ToString(), "Information", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk, System.Windows.Forms.MessageBoxDefaultButton.Button1);

            }
            
        }

        /// <summary>
        /// Repeats the constructor's read, opening a new link for it.
        /// </summary>
        private void btnRead_Click(object sender, EventArgs e)
        {
            EndNode();
        }

        /// <summary>
        /// Disposes the designer component container, if one exists, before the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-generated layout. The combo box item order here (0~10V, 0~5V, 4~20mA) is the
        /// index order assumed by the input-type mappings in SetDataToUI and GetDataFromUI.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControlMain = new System.Windows.Forms.TabControl();
            this.tabpageconfigure = new System.Windows.Forms.TabPage();
            this.btnRead = new System.Windows.Forms.Button();
            this.GroupBoxInfo = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cbxInputType = new System.Windows.Forms.ComboBox();
            this.txtFwVersion = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.nuSampleInterval = new System.Windows.Forms.NumericUpDown();
            this.nuPanId = new System.Windows.Forms.NumericUpDown();
            this.nuId = new System.Windows.Forms.NumericUpDown();
            this.nuChannel = new System.Windows.Forms.NumericUpDown();
            this.txtModbusAddress = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.txtDeviceType = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.btnSaveData = new System.Windows.Forms.Button();
            this.tabControlMain.SuspendLayout();
            this.tabpageconfigure.SuspendLayout();
            this.GroupBoxInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nuSampleInterval)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nuPanId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nuId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nuChannel)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControlMain
            // 
            this.tabControlMain.Controls.Add(this.tabpageconfigure);
            this.tabControlMain.Location = new System.Drawing.Point(12, 12);
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.Size = new System.Drawing.Size(429, 244);
            this.tabControlMain.TabIndex = 6;
            // 
            // tabpageconfigure
            // 
            this.tabpageconfigure.Controls.Add(this.btnRead);
            this.tabpageconfigure.Controls.Add(this.GroupBoxInfo);
            this.tabpageconfigure.Controls.Add(this.btnSaveData);
            this.tabpageconfigure.Location = new System.Drawing.Point(4, 21);
            this.tabpageconfigure.Name = "tabpageconfigure";
            this.tabpageconfigure.Padding = new System.Windows.Forms.Padding(3);
            this.tabpageconfigure.Size = new System.Drawing.Size(421, 219);
            this.tabpageconfigure.TabIndex = 3;
            this.tabpageconfigure.Text = "Configuration";
            this.tabpageconfigure.UseVisualStyleBackColor = true;
            // 
            // btnRead
            // 
            this.btnRead.Location = new System.Drawing.Point(259, 188);
            this.btnRead.Name = "btnRead";
            this.btnRead.Size = new System.Drawing.Size(70, 23);
            this.btnRead.TabIndex = 16;
            this.btnRead.Text = "Read";
            this.btnRead.UseVisualStyleBackColor = true;
            this.btnRead.Click += new System.EventHandler(this.btnRead_Click);
            // 
            // GroupBoxInfo
            // 
            this.GroupBoxInfo.Controls.Add(this.label4);
            this.GroupBoxInfo.Controls.Add(this.cbxInputType);
            this.GroupBoxInfo.Controls.Add(this.txtFwVersion);
            this.GroupBoxInfo.Controls.Add(this.label3);
            this.GroupBoxInfo.Controls.Add(this.label2);
            this.GroupBoxInfo.Controls.Add(this.txtDescription);
            this.GroupBoxInfo.Controls.Add(this.nuSampleInterval);
            this.GroupBoxInfo.Controls.Add(this.nuPanId);
            this.GroupBoxInfo.Controls.Add(this.nuId);
            this.GroupBoxInfo.Controls.Add(this.nuChannel);
            this.GroupBoxInfo.Controls.Add(this.txtModbusAddress);
            this.GroupBoxInfo.Controls.Add(this.label1);
            this.GroupBoxInfo.Controls.Add(this.label12);
            this.GroupBoxInfo.Controls.Add(this.label13);
            this.GroupBoxInfo.Controls.Add(this.label14);
            this.GroupBoxInfo.Controls.Add(this.label16);
            this.GroupBoxInfo.Controls.Add(this.txtDeviceType);
            this.GroupBoxInfo.Controls.Add(this.label17);
            this.GroupBoxInfo.Location = new System.Drawing.Point(3, 6);
            this.GroupBoxInfo.Name = "GroupBoxInfo";
            this.GroupBoxInfo.Size = new System.Drawing.Size(402, 176);
            this.GroupBoxInfo.TabIndex = 15;
            this.GroupBoxInfo.TabStop = false;
            this.GroupBoxInfo.Text = "Device Configuration";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(196, 148);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(80, 12);
            this.label4.TabIndex = 23;
            this.label4.Text = "Input Type(AI):";
            // 
            // cbxInputType
            // 
            this.cbxInputType.FormattingEnabled = true;
            this.cbxInputType.Items.AddRange(new object[] {
            "0~10V",
            "0~5V",
            "4~20mA"});
            this.cbxInputType.Location = new System.Drawing.Point(319, 145);
            this.cbxInputType.Name = "cbxInputType";
            this.cbxInputType.Size = new System.Drawing.Size(70, 20);
            this.cbxInputType.TabIndex = 22;
            // 
            // txtFwVersion
            // 
            this.txtFwVersion.Location = new System.Drawing.Point(319, 31);
            this.txtFwVersion.Name = "txtFwVersion";
            this.txtFwVersion.ReadOnly = true;
            this.txtFwVersion.Size = new System.Drawing.Size(70, 22);
            this.txtFwVersion.TabIndex = 21;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(196, 34);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(64, 12);
            this.label3.TabIndex = 20;
            this.label3.Text = "FW Version:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(17, 62);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(61, 12);
            this.label2.TabIndex = 19;
            this.label2.Text = "Description:";
            // 
            // txtDescription
            // 
            this.txtDescription.Location = new System.Drawing.Point(108, 59);
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.ReadOnly = true;
            this.txtDescription.Size = new System.Drawing.Size(281, 22);
            this.txtDescription.TabIndex = 18;
            // 
            // nuSampleInterval
            // 
            this.nuSampleInterval.Location = new System.Drawing.Point(319, 116);
            this.nuSampleInterval.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nuSampleInterval.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nuSampleInterval.Name = "nuSampleInterval";
            this.nuSampleInterval.Size = new System.Drawing.Size(70, 22);
            this.nuSampleInterval.TabIndex = 17;
            this.nuSampleInterval.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // nuPanId
            // 
            this.nuPanId.Location = new System.Drawing.Point(108, 88);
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
            this.nuPanId.TabIndex = 17;
            this.nuPanId.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // nuId
            // 
            this.nuId.Location = new System.Drawing.Point(108, 116);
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
            this.nuId.TabIndex = 17;
            this.nuId.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // nuChannel
            // 
            this.nuChannel.Location = new System.Drawing.Point(108, 144);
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
            this.nuChannel.TabIndex = 17;
            this.nuChannel.Value = new decimal(new int[] {
            11,
            0,
            0,
            0});
            // 
            // txtModbusAddress
            // 
            this.txtModbusAddress.Location = new System.Drawing.Point(319, 87);
            this.txtModbusAddress.Name = "txtModbusAddress";
            this.txtModbusAddress.ReadOnly = true;
            this.txtModbusAddress.Size = new System.Drawing.Size(70, 22);
            this.txtModbusAddress.TabIndex = 15;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(196, 90);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(86, 12);
            this.label1.TabIndex = 14;
            this.label1.Text = "Modbus Address:";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(196, 118);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(109, 12);
            this.label12.TabIndex = 12;
            this.label12.Text = "Update Interval(SEC):";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(17, 145);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(47, 12);
            this.label13.TabIndex = 11;
            this.label13.Text = "Channel:";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(17, 90);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(40, 12);
            this.label14.TabIndex = 8;
            this.label14.Text = "Pan ID:";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(17, 118);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(48, 12);
            this.label16.TabIndex = 4;
            this.label16.Text = "Node ID:";
            // 
            // txtDeviceType
            // 
            this.txtDeviceType.Location = new System.Drawing.Point(108, 31);
            this.txtDeviceType.Name = "txtDeviceType";
            this.txtDeviceType.ReadOnly = true;
            this.txtDeviceType.Size = new System.Drawing.Size(70, 22);
            this.txtDeviceType.TabIndex = 3;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(17, 34);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(63, 12);
            this.label17.TabIndex = 2;
            this.label17.Text = "Device type:";
            // 
            // btnSaveData
            // 
            this.btnSaveData.Location = new System.Drawing.Point(335, 188);
            this.btnSaveData.Name = "btnSaveData";
            this.btnSaveData.Size = new System.Drawing.Size(70, 23);
            this.btnSaveData.TabIndex = 3;
            this.btnSaveData.Text = "Apply";
            this.btnSaveData.UseVisualStyleBackColor = true;
            this.btnSaveData.Click += new System.EventHandler(this.btnSaveData_Click);
            // 
            // FormConnectNodeDIO
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(453, 268);
            this.Controls.Add(this.tabControlMain);
            this.Name = "FormConnectNodeDIO";
            this.Text = "FormConnectNodeDO";
            this.tabControlMain.ResumeLayout(false);
            this.tabpageconfigure.ResumeLayout(false);
            this.GroupBoxInfo.ResumeLayout(false);
            this.GroupBoxInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nuSampleInterval)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nuPanId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nuId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nuChannel)).EndInit();
            this.ResumeLayout(false);
        }
       
    }
}
