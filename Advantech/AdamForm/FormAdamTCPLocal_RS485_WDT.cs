/*
 * Shows and applies the RS-485 serial setting, the Modbus RTU frame timeout and the communication
 * watchdog for one entry of a shared device list, on a borderless form with no control box.
 * SetReference must come first, because it supplies the list, the index, the sockets, the status
 * bar and the timeout array that every other method reads. RefreshRS485WDT fills the serial and
 * RTU controls from the cached AdamInformation entry, and reads the watchdog timeout and mask from
 * the device through adamUDP. Each Apply button writes one group. The serial and RTU groups edit a
 * copy of the entry and send it with the static AdamSocket.SetAdamInformation. The watchdog group
 * goes through adamUDP.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Advantech.Common;
using Advantech.Adam;

namespace Advantech.AdamForm
{
	/// <summary>
	/// This settings page shows and applies the RS-485 port, the Modbus RTU frame timeout and the
	/// communication watchdog for the device selected by m_iIndex in adamList.
	/// </summary>
	public class FormAdamTCPLocal_RS485_WDT: System.Windows.Forms.Form
    {
	    /// <summary>
	    /// Disabled here and enabled by RefreshRS485WDT. btnApplyRS485_Click reads nothing from it,
	    /// so the databits sent are the ones copied from the cached entry.
	    /// </summary>
	    private System.Windows.Forms.ComboBox cbxDatabits;
	    private System.Windows.Forms.Button btnApplyWDT;
	    private System.Windows.Forms.CheckBox chkboxWDT7;
	    private System.Windows.Forms.CheckBox chkboxWDT6;
	    private System.Windows.Forms.CheckBox chkboxWDT5;
	    private System.Windows.Forms.CheckBox chkboxWDT4;
	    private System.Windows.Forms.CheckBox chkboxWDT3;
	    private System.Windows.Forms.CheckBox chkboxWDT2;
	    private System.Windows.Forms.CheckBox chkboxWDT1;
	    /// <summary>
	    /// chkboxWDT0 to chkboxWDT7 map one to one to mask entries 0 to 7, both when the mask is
	    /// read and when it is written.
	    /// </summary>
	    private System.Windows.Forms.CheckBox chkboxWDT0;
	    private System.Windows.Forms.Label label19;
	    /// <summary>
	    /// Limited to four typed digits by MaxLength and by txtTime_KeyPress, which matches the 1
	    /// to 9999 range that btnApplyWDT_Click accepts.
	    /// </summary>
	    private System.Windows.Forms.TextBox txtWDTTimeout;
	    private System.Windows.Forms.Label label20;
	    private System.Windows.Forms.Label label18;
	    private System.Windows.Forms.Label label17;
	    /// <summary>
	    /// MaxLength 5 lets up to 99999 be typed, so the 65535 upper limit is enforced only by
	    /// IsValidFrameTimeout.
	    /// </summary>
	    private System.Windows.Forms.TextBox txtRTUTimeout;
	    private System.Windows.Forms.Label label15;
	    private System.Windows.Forms.Button btnApplyModbus;
	    private System.Windows.Forms.Label label16;
	    private System.Windows.Forms.Button btnApplyRS485;
	    private System.Windows.Forms.ComboBox cbxStopbits;
	    private System.Windows.Forms.ComboBox cbxParity;
	    /// <summary>
	    /// The item order here must match both index chains: the baud-rate-to-index chain in
	    /// RefreshRS485WDT and the index-to-baud-rate chain in btnApplyRS485_Click. Inserting an
	    /// item shifts every later index.
	    /// </summary>
	    private System.Windows.Forms.ComboBox cbxBaudrate;
	    private System.Windows.Forms.Label label14;
	    private System.Windows.Forms.Label label13;
	    private System.Windows.Forms.Label label12;
	    private System.Windows.Forms.Label label11;
	    private System.Windows.Forms.Label label10;
        private TreeView tcpTree;
        /// <summary>
        /// RefreshRS485WDT overwrites this text and then appends one message for each failed
        /// watchdog read.
        /// </summary>
        private StatusBar m_statusBarMain;
        /// <summary>
        /// Holds AdamInformation entries. Every method casts adamList[m_iIndex], so an index out of
        /// range throws ArgumentOutOfRangeException.
        /// </summary>
        private ArrayList adamList;
        /// <summary>
        /// Watchdog reads and writes go through this socket, not through the cached list entry.
        /// </summary>
        private AdamSocket adamUDP;
        private int m_iIndex;
        private int m_iTopWidth, m_iTopHeight;
        private System.Windows.Forms.Panel panelRS485;
        private int[] m_iTimeout;
        /// <summary>
        /// When true, RefreshRS485WDT disables the serial and RTU controls but still reads and
        /// applies the watchdog settings.
        /// </summary>
        private bool b5000TCPmanual;

        public FormAdamTCPLocal_RS485_WDT()
		{
			// Only builds the controls; no device value is shown until SetReference and
			// RefreshRS485WDT have run.
			InitializeComponent();
		}// END CONSTRUCTOR

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
        protected override void Dispose(bool disposing)
		{
			// No component container is created in this form, so only the base disposal runs.
			base.Dispose( disposing );
		}// END PROTECTED FUNCTION
		/// <summary>
		/// Lays out every control on panelRS485 and wires the three Apply buttons and the shared
		/// key filter. Load and Click are both routed to the same empty handler.
		/// </summary>
		private void InitializeComponent()
		{
            this.cbxDatabits = new System.Windows.Forms.ComboBox();
            this.btnApplyWDT = new System.Windows.Forms.Button();
            this.chkboxWDT7 = new System.Windows.Forms.CheckBox();
            this.chkboxWDT6 = new System.Windows.Forms.CheckBox();
            this.chkboxWDT5 = new System.Windows.Forms.CheckBox();
            this.chkboxWDT4 = new System.Windows.Forms.CheckBox();
            this.chkboxWDT3 = new System.Windows.Forms.CheckBox();
            this.chkboxWDT2 = new System.Windows.Forms.CheckBox();
            this.chkboxWDT1 = new System.Windows.Forms.CheckBox();
            this.chkboxWDT0 = new System.Windows.Forms.CheckBox();
            this.label19 = new System.Windows.Forms.Label();
            this.txtWDTTimeout = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.txtRTUTimeout = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.btnApplyModbus = new System.Windows.Forms.Button();
            this.label16 = new System.Windows.Forms.Label();
            this.btnApplyRS485 = new System.Windows.Forms.Button();
            this.cbxStopbits = new System.Windows.Forms.ComboBox();
            this.cbxParity = new System.Windows.Forms.ComboBox();
            this.cbxBaudrate = new System.Windows.Forms.ComboBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.panelRS485 = new System.Windows.Forms.Panel();
            this.panelRS485.SuspendLayout();
            this.SuspendLayout();
            // 
            // cbxDatabits
            // 
            this.cbxDatabits.Enabled = false;
            this.cbxDatabits.Items.Add("4");
            this.cbxDatabits.Items.Add("5");
            this.cbxDatabits.Items.Add("6");
            this.cbxDatabits.Items.Add("7");
            this.cbxDatabits.Items.Add("8");
            this.cbxDatabits.Location = new System.Drawing.Point(287, 41);
            this.cbxDatabits.Name = "cbxDatabits";
            this.cbxDatabits.Size = new System.Drawing.Size(96, 23);
            this.cbxDatabits.TabIndex = 26;
            // 
            // btnApplyWDT
            // 
            this.btnApplyWDT.Location = new System.Drawing.Point(391, 305);
            this.btnApplyWDT.Name = "btnApplyWDT";
            this.btnApplyWDT.Size = new System.Drawing.Size(128, 32);
            this.btnApplyWDT.TabIndex = 27;
            this.btnApplyWDT.Text = "Apply WDT";
            this.btnApplyWDT.Click += new System.EventHandler(this.btnApplyWDT_Click);
            // 
            // chkboxWDT7
            // 
            this.chkboxWDT7.Location = new System.Drawing.Point(223, 313);
            this.chkboxWDT7.Name = "chkboxWDT7";
            this.chkboxWDT7.Size = new System.Drawing.Size(160, 24);
            this.chkboxWDT7.TabIndex = 0;
            this.chkboxWDT7.Text = "Enable slot-7 WDT";
            // 
            // chkboxWDT6
            // 
            this.chkboxWDT6.Location = new System.Drawing.Point(223, 281);
            this.chkboxWDT6.Name = "chkboxWDT6";
            this.chkboxWDT6.Size = new System.Drawing.Size(160, 24);
            this.chkboxWDT6.TabIndex = 25;
            this.chkboxWDT6.Text = "Enable slot-6 WDT";
            // 
            // chkboxWDT5
            // 
            this.chkboxWDT5.Location = new System.Drawing.Point(223, 249);
            this.chkboxWDT5.Name = "chkboxWDT5";
            this.chkboxWDT5.Size = new System.Drawing.Size(160, 24);
            this.chkboxWDT5.TabIndex = 24;
            this.chkboxWDT5.Text = "Enable slot-5 WDT";
            // 
            // chkboxWDT4
            // 
            this.chkboxWDT4.Location = new System.Drawing.Point(223, 217);
            this.chkboxWDT4.Name = "chkboxWDT4";
            this.chkboxWDT4.Size = new System.Drawing.Size(160, 24);
            this.chkboxWDT4.TabIndex = 23;
            this.chkboxWDT4.Text = "Enable slot-4 WDT";
            // 
            // chkboxWDT3
            // 
            this.chkboxWDT3.Location = new System.Drawing.Point(31, 313);
            this.chkboxWDT3.Name = "chkboxWDT3";
            this.chkboxWDT3.Size = new System.Drawing.Size(160, 24);
            this.chkboxWDT3.TabIndex = 22;
            this.chkboxWDT3.Text = "Enable slot-3 WDT";
            // 
            // chkboxWDT2
            // 
            this.chkboxWDT2.Location = new System.Drawing.Point(31, 281);
            this.chkboxWDT2.Name = "chkboxWDT2";
            this.chkboxWDT2.Size = new System.Drawing.Size(160, 24);
            this.chkboxWDT2.TabIndex = 21;
            this.chkboxWDT2.Text = "Enable slot-2 WDT";
            // 
            // chkboxWDT1
            // 
            this.chkboxWDT1.Location = new System.Drawing.Point(31, 249);
            this.chkboxWDT1.Name = "chkboxWDT1";
            this.chkboxWDT1.Size = new System.Drawing.Size(160, 24);
            this.chkboxWDT1.TabIndex = 20;
            this.chkboxWDT1.Text = "Enable slot-1 WDT";
            // 
            // chkboxWDT0
            // 
            this.chkboxWDT0.Location = new System.Drawing.Point(31, 217);
            this.chkboxWDT0.Name = "chkboxWDT0";
            this.chkboxWDT0.Size = new System.Drawing.Size(160, 24);
            this.chkboxWDT0.TabIndex = 19;
            this.chkboxWDT0.Text = "Enable slot-0 WDT";
            // 
            // label19
            // 
            this.label19.Location = new System.Drawing.Point(303, 185);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(64, 24);
            this.label19.Text = "(seconds)";
            // 
            // txtWDTTimeout
            // 
            this.txtWDTTimeout.Location = new System.Drawing.Point(225, 187);
            this.txtWDTTimeout.MaxLength = 4;
            this.txtWDTTimeout.Name = "txtWDTTimeout";
            this.txtWDTTimeout.Size = new System.Drawing.Size(72, 23);
            this.txtWDTTimeout.TabIndex = 17;
            this.txtWDTTimeout.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTime_KeyPress);
            // 
            // label20
            // 
            this.label20.Location = new System.Drawing.Point(159, 185);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(56, 24);
            this.label20.Text = "Timeout";
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(7, 185);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(144, 24);
            this.label18.Text = "Communication WDT:";
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(183, 145);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(40, 24);
            this.label17.Text = "(ms)";
            // 
            // txtRTUTimeout
            // 
            this.txtRTUTimeout.Location = new System.Drawing.Point(105, 147);
            this.txtRTUTimeout.MaxLength = 5;
            this.txtRTUTimeout.Name = "txtRTUTimeout";
            this.txtRTUTimeout.Size = new System.Drawing.Size(72, 23);
            this.txtRTUTimeout.TabIndex = 13;
            this.txtRTUTimeout.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTime_KeyPress);
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(23, 145);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(72, 24);
            this.label15.Text = "Timeout:";
            // 
            // btnApplyModbus
            // 
            this.btnApplyModbus.Location = new System.Drawing.Point(391, 137);
            this.btnApplyModbus.Name = "btnApplyModbus";
            this.btnApplyModbus.Size = new System.Drawing.Size(128, 32);
            this.btnApplyModbus.TabIndex = 11;
            this.btnApplyModbus.Text = "Apply Modbus";
            this.btnApplyModbus.Click += new System.EventHandler(this.btnApplyModbus_Click);
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(7, 113);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(136, 24);
            this.label16.Text = "Modbus RTU Frame:";
            // 
            // btnApplyRS485
            // 
            this.btnApplyRS485.Location = new System.Drawing.Point(391, 65);
            this.btnApplyRS485.Name = "btnApplyRS485";
            this.btnApplyRS485.Size = new System.Drawing.Size(128, 32);
            this.btnApplyRS485.TabIndex = 9;
            this.btnApplyRS485.Text = "Apply RS-485";
            this.btnApplyRS485.Click += new System.EventHandler(this.btnApplyRS485_Click);
            // 
            // cbxStopbits
            // 
            this.cbxStopbits.Items.Add("1");
            this.cbxStopbits.Items.Add("2");
            this.cbxStopbits.Location = new System.Drawing.Point(287, 73);
            this.cbxStopbits.Name = "cbxStopbits";
            this.cbxStopbits.Size = new System.Drawing.Size(96, 23);
            this.cbxStopbits.TabIndex = 8;
            // 
            // cbxParity
            // 
            this.cbxParity.Items.Add("None");
            this.cbxParity.Items.Add("Odd");
            this.cbxParity.Items.Add("Even");
            this.cbxParity.Location = new System.Drawing.Point(103, 73);
            this.cbxParity.Name = "cbxParity";
            this.cbxParity.Size = new System.Drawing.Size(96, 23);
            this.cbxParity.TabIndex = 7;
            // 
            // cbxBaudrate
            // 
            this.cbxBaudrate.Items.Add("300");
            this.cbxBaudrate.Items.Add("600");
            this.cbxBaudrate.Items.Add("1200");
            this.cbxBaudrate.Items.Add("1800");
            this.cbxBaudrate.Items.Add("2400");
            this.cbxBaudrate.Items.Add("4800");
            this.cbxBaudrate.Items.Add("7200");
            this.cbxBaudrate.Items.Add("9600");
            this.cbxBaudrate.Items.Add("14400");
            this.cbxBaudrate.Items.Add("19200");
            this.cbxBaudrate.Items.Add("38400");
            this.cbxBaudrate.Items.Add("57600");
            this.cbxBaudrate.Items.Add("115200");
            this.cbxBaudrate.Location = new System.Drawing.Point(103, 41);
            this.cbxBaudrate.Name = "cbxBaudrate";
            this.cbxBaudrate.Size = new System.Drawing.Size(96, 23);
            this.cbxBaudrate.TabIndex = 6;
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(207, 73);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(72, 24);
            this.label14.Text = "Stopbits:";
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(207, 41);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(72, 24);
            this.label13.Text = "Databits:";
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(23, 73);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(72, 24);
            this.label12.Text = "Parity:";
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(7, 9);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(144, 24);
            this.label11.Text = "RS-485 Port Setting:";
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(23, 41);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(72, 24);
            this.label10.Text = "Baudrate:";
            // 
            // panelRS485
            // 
            this.panelRS485.Controls.Add(this.chkboxWDT7);
            this.panelRS485.Controls.Add(this.label10);
            this.panelRS485.Controls.Add(this.label11);
            this.panelRS485.Controls.Add(this.label12);
            this.panelRS485.Controls.Add(this.label13);
            this.panelRS485.Controls.Add(this.label14);
            this.panelRS485.Controls.Add(this.cbxBaudrate);
            this.panelRS485.Controls.Add(this.cbxParity);
            this.panelRS485.Controls.Add(this.cbxStopbits);
            this.panelRS485.Controls.Add(this.btnApplyRS485);
            this.panelRS485.Controls.Add(this.label16);
            this.panelRS485.Controls.Add(this.btnApplyModbus);
            this.panelRS485.Controls.Add(this.label15);
            this.panelRS485.Controls.Add(this.txtRTUTimeout);
            this.panelRS485.Controls.Add(this.label17);
            this.panelRS485.Controls.Add(this.label18);
            this.panelRS485.Controls.Add(this.label20);
            this.panelRS485.Controls.Add(this.txtWDTTimeout);
            this.panelRS485.Controls.Add(this.label19);
            this.panelRS485.Controls.Add(this.chkboxWDT0);
            this.panelRS485.Controls.Add(this.chkboxWDT1);
            this.panelRS485.Controls.Add(this.chkboxWDT2);
            this.panelRS485.Controls.Add(this.chkboxWDT3);
            this.panelRS485.Controls.Add(this.chkboxWDT4);
            this.panelRS485.Controls.Add(this.chkboxWDT5);
            this.panelRS485.Controls.Add(this.chkboxWDT6);
            this.panelRS485.Controls.Add(this.cbxDatabits);
            this.panelRS485.Controls.Add(this.btnApplyWDT);
            this.panelRS485.Location = new System.Drawing.Point(6, 6);
            this.panelRS485.Name = "panelRS485";
            this.panelRS485.Size = new System.Drawing.Size(528, 352);
            // 
            // FormAdamTCPLocal_RS485_WDT
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(543, 359);
            this.ControlBox = false;
            this.Controls.Add(this.panelRS485);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormAdamTCPLocal_RS485_WDT";
            this.Text = "FormAdamTCPLocal_RS485_WDT";
            this.Load += new System.EventHandler(this.FormAdamTCPLocal_RS485_WDT_Load);
            this.Click += new System.EventHandler(this.FormAdamTCPLocal_RS485_WDT_Load);
            this.panelRS485.ResumeLayout(false);
            this.ResumeLayout(false);

		}// END PRIVATE FUNCTION

		/// <summary>
		/// Empty, so neither loading nor clicking the form refreshes anything; a refresh happens
		/// only through RefreshRS485WDT.
		/// </summary>
		private void FormAdamTCPLocal_RS485_WDT_Load(object sender, System.EventArgs e)
		{
		}// END PRIVATE FUNCTION

        /// <summary>
        /// This must be called before RefreshRS485WDT or any Apply button, because they all use
        /// these references and the list index.
        /// </summary>
        public void SetReference(ref StatusBar statusBarMain, ref TreeView tree, int i_iIndex, ref ArrayList adamList, ref AdamSocket adamUDP, int[] i_iTimeout, int i_ParentWidth, int i_ParentHeight, bool i_b5000TCPmanual)
        {
            // The fields take the values the ref arguments hold at this moment; a later
            // reassignment of the caller's variables does not reach them.
            this.m_statusBarMain = statusBarMain;
            this.tcpTree = tree;
            this.adamList = adamList;
            this.adamUDP = adamUDP;
            m_iTimeout = i_iTimeout;
            m_iIndex = i_iIndex;
            m_iTopWidth = i_ParentWidth;
            m_iTopHeight = i_ParentHeight;
            b5000TCPmanual = i_b5000TCPmanual;
        }// END PUBLIC FUNCTION

        /// <summary>
        /// Reads the serial values from the cache and the watchdog values from the device. A serial
        /// setting applied elsewhere appears here only once the list entry holds it.
        /// </summary>
        public void RefreshRS485WDT()
        {
            // The status text is reset here, and each failed read below appends its own message.
            m_statusBarMain.Text = "RefreshRS485WDT:";
            // The serial and RTU values below come from this cached entry; no device read is made
            // for them.
            AdamInformation node = (AdamInformation)adamList[m_iIndex];
            // Only a device whose first DeviceID byte is 0x50 gets the serial and watchdog
            // settings; any other device clears and disables the whole panel.
            if (node.DeviceID[0] == 0x50)
            {
                // RS-485 & Watch-dog
                this.panelRS485.Enabled = true;
                // In this mode the serial and RTU controls are disabled and not refilled, but the
                // watchdog part below is still read from the device.
                if (!b5000TCPmanual)
                {
                    // These are enabled again here because the else branch, or a call in manual
                    // mode, may have left them disabled.
                    cbxBaudrate.Enabled = true;
                    cbxParity.Enabled = true;
                    cbxDatabits.Enabled = true;
                    cbxStopbits.Enabled = true;
                    btnApplyRS485.Enabled = true;
                    txtRTUTimeout.Enabled = true;
                    btnApplyModbus.Enabled = true;
                    // 9600 has no branch of its own. It and any baud rate not in the list fall to
                    // the final else and show index 7 (9600).
                    if (node.Baudrate == 300)
                        cbxBaudrate.SelectedIndex = 0;
                    else if (node.Baudrate == 600)
                        cbxBaudrate.SelectedIndex = 1;
                    else if (node.Baudrate == 1200)
                        cbxBaudrate.SelectedIndex = 2;
                    else if (node.Baudrate == 1800)
                        cbxBaudrate.SelectedIndex = 3;
                    else if (node.Baudrate == 2400)
                        cbxBaudrate.SelectedIndex = 4;
                    else if (node.Baudrate == 4800)
                        cbxBaudrate.SelectedIndex = 5;
                    else if (node.Baudrate == 7200)
                        cbxBaudrate.SelectedIndex = 6;
                    else if (node.Baudrate == 14400)
                        cbxBaudrate.SelectedIndex = 8;
                    else if (node.Baudrate == 19200)
                        cbxBaudrate.SelectedIndex = 9;
                    else if (node.Baudrate == 38400)
                        cbxBaudrate.SelectedIndex = 10;
                    else if (node.Baudrate == 57600)
                        cbxBaudrate.SelectedIndex = 11;
                    else if (node.Baudrate == 115200)
                        cbxBaudrate.SelectedIndex = 12;
                    else
                        cbxBaudrate.SelectedIndex = 7;//9600;
                    // The parity value is used directly as the index, so the list order None, Odd,
                    // Even must match the values 0, 1, 2.
                    cbxParity.SelectedIndex = node.Parity;
                    // The databits list starts at "4", so 8 data bits maps to index 8 - 4 = 4.
                    cbxDatabits.SelectedIndex = node.Databits - 4;
                    // The stored stop-bit value is twice the combo index, so a stored 0 selects
                    // "1" and a stored 2 selects "2". btnApplyRS485_Click writes index * 2 back,
                    // so both sides must change together.
                    cbxStopbits.SelectedIndex = (int)node.Stopbits / 2;
                    // The frame timeout is shown as read from the cache, with no range check.
                    txtRTUTimeout.Text = node.FrameTimeout.ToString();
                }
                else
                {
                    // Only Enabled changes here, so the serial and RTU controls keep whatever
                    // values they last showed.
                    cbxBaudrate.Enabled = false;
                    cbxParity.Enabled = false;
                    cbxDatabits.Enabled = false;
                    cbxStopbits.Enabled = false;
                    btnApplyRS485.Enabled = false;
                    txtRTUTimeout.Enabled = false;
                    btnApplyModbus.Enabled =false;
                }
                // The value 15 is shown only if GetWDTTimeout succeeds and overwrites it. On
                // failure the text box keeps its previous contents.
                int i_iTimeout = 15;
                // The watchdog part is read through adamUDP whatever the serial mode is, so a slow
                // or failing socket delays the refresh even in manual mode.
                if (adamUDP.Configuration().GetWDTTimeout(out i_iTimeout))
                {
                    txtWDTTimeout.Text = i_iTimeout.ToString();
                }
                else
                {
                    m_statusBarMain.Text += "GetWDTTimeout() failed;";
                }
                bool[] i_baWatchDogMask = null;
                // The length check runs only after GetWDTMask succeeds, so the array is not read
                // while still null. Fewer than eight entries counts as a failure.
                if (adamUDP.Configuration().GetWDTMask(out i_baWatchDogMask) && i_baWatchDogMask.Length >= 8)
                {
                    this.chkboxWDT0.Checked = i_baWatchDogMask[0];
                    this.chkboxWDT1.Checked = i_baWatchDogMask[1];
                    this.chkboxWDT2.Checked = i_baWatchDogMask[2];
                    this.chkboxWDT3.Checked = i_baWatchDogMask[3];
                    this.chkboxWDT4.Checked = i_baWatchDogMask[4];
                    this.chkboxWDT5.Checked = i_baWatchDogMask[5];
                    this.chkboxWDT6.Checked = i_baWatchDogMask[6];
                    this.chkboxWDT7.Checked = i_baWatchDogMask[7];
                }
                else
                {
                    // On failure the eight check boxes keep their previous states.
                    m_statusBarMain.Text += "GetWDTMask() failed;";
                }
            }
            else
            {
                // Clean RS-485 & Watch-dog
                this.panelRS485.Enabled = false;
                // An index of -1 clears the selection so that no stale value from the previous
                // device is shown.
                cbxBaudrate.SelectedIndex = -1;
                cbxParity.SelectedIndex = -1;
                cbxDatabits.SelectedIndex = -1;
                cbxStopbits.SelectedIndex = -1;
                txtRTUTimeout.Text = "";

                // The watchdog controls are cleared as well as the serial ones, because the
                // disabled panel would otherwise still show the previous device's states.
                txtWDTTimeout.Text = "";
                this.chkboxWDT0.Checked = false;
                this.chkboxWDT1.Checked = false;
                this.chkboxWDT2.Checked = false;
                this.chkboxWDT3.Checked = false;
                this.chkboxWDT4.Checked = false;
                this.chkboxWDT5.Checked = false;
                this.chkboxWDT6.Checked = false;
                this.chkboxWDT7.Checked = false;
            }
        }// END PUBLIC FUNCTION

        /// <summary>
        /// Builds the new serial setting on a copy of the cached entry from the three enabled combo
        /// boxes and sends it as Port2Setting.
        /// </summary>
        private void btnApplyRS485_Click(object sender, System.EventArgs e)
        {
            AdamInformation format = (AdamInformation)adamList[m_iIndex];
            AdamInformation temp = new AdamInformation();
            // The change is made on a copy, and the cached list entry is updated only after the
            // device accepts it.
            format.CopyTo(ref temp);
            // The wait cursor covers the blocking SetAdamInformation call and is reset after
            // either message.
            Cursor.Current = Cursors.WaitCursor;
            // If no baud rate is selected (index -1), the baud rate copied from the cached entry
            // is kept.
            if (cbxBaudrate.SelectedIndex == 0)
                temp.Baudrate = 300;
            else if (cbxBaudrate.SelectedIndex == 1)
                temp.Baudrate = 600;
            else if (cbxBaudrate.SelectedIndex == 2)
                temp.Baudrate = 1200;
            else if (cbxBaudrate.SelectedIndex == 3)
                temp.Baudrate = 1800;
            else if (cbxBaudrate.SelectedIndex == 4)
                temp.Baudrate = 2400;
            else if (cbxBaudrate.SelectedIndex == 5)
                temp.Baudrate = 4800;
            else if (cbxBaudrate.SelectedIndex == 6)
                temp.Baudrate = 7200;
            else if (cbxBaudrate.SelectedIndex == 7)
                temp.Baudrate = 9600;
            else if (cbxBaudrate.SelectedIndex == 8)
                temp.Baudrate = 14400;
            else if (cbxBaudrate.SelectedIndex == 9)
                temp.Baudrate = 19200;
            else if (cbxBaudrate.SelectedIndex == 10)
                temp.Baudrate = 38400;
            else if (cbxBaudrate.SelectedIndex == 11)
                temp.Baudrate = 57600;
            else if (cbxBaudrate.SelectedIndex == 12)
                temp.Baudrate = 115200;
            // With no selection, -1 is written for parity and -2 for stop bits.
            temp.Parity = cbxParity.SelectedIndex;
            temp.Stopbits = cbxStopbits.SelectedIndex * 2;
            // The third entry of the timeout array is passed, so it must hold at least three
            // values.
            if (AdamSocket.SetAdamInformation(AdamInfoType.Port2Setting, m_iTimeout[2], temp))
            {
                temp.CopyTo(ref format);
                // The message box is shown only after the cache has been updated, so a refresh
                // started afterwards sees the new values.
                MessageBox.Show("Change RS-485 port setting done!", "Information");
            }
            else
                MessageBox.Show("Change RS-485 port setting failed!", "Error");
            Cursor.Current = Cursors.Default;
            temp = null;
        }// END PRIVATE FUNCTION

        /// <summary>
        /// Sends only the frame timeout, as Port2Mode, from a copy of the cached entry.
        /// </summary>
        private void btnApplyModbus_Click(object sender, System.EventArgs e)
        {
            AdamInformation format = (AdamInformation)adamList[m_iIndex];
            AdamInformation temp = new AdamInformation();
            // If validation fails, the copy is dropped and the cached entry keeps its old timeout.
            format.CopyTo(ref temp);
            // IsValidFrameTimeout sets FrameTimeout on the copy only when it returns true.
            if (IsValidFrameTimeout(txtRTUTimeout.Text, ref temp))
            {
                Cursor.Current = Cursors.WaitCursor;
                // The same timeout entry m_iTimeout[2] used by the RS-485 apply is used here.
                if (AdamSocket.SetAdamInformation(AdamInfoType.Port2Mode, m_iTimeout[2], temp))
                {
                    temp.CopyTo(ref format);
                    MessageBox.Show("Change RTU frame timeout done!", "Information");
                }
                else
                    MessageBox.Show("Change RTU frame timeout failed!", "Error");
                Cursor.Current = Cursors.Default;
            }
            else
                MessageBox.Show("The timeout value must be between 1~65535!", "Error");
            temp = null;
        }// END PRIVATE FUNCTION

        /// <summary>
        /// Takes the watchdog timeout in seconds and the eight slot flags, and writes them to the
        /// device through adamUDP.
        /// </summary>
        private void btnApplyWDT_Click(object sender, System.EventArgs e)
        {
            // Entry i holds the checkbox state for slot i.
            bool[] i_baWatchDogMask = new bool[8];
            // An empty box is rejected with the same range message as an out-of-range value.
            if (txtWDTTimeout.Text.Length > 0)
            {
                // MaxLength 4 already caps the text at 9999, so this check mainly rejects 0;
                // pasted text that is not a number leaves 0 as well.
                int.TryParse(txtWDTTimeout.Text, out int i_iRegVar);
                if (i_iRegVar >= 1 && i_iRegVar <= 9999)
                {
                    // The mask is built only after the timeout passes the range check, so a
                    // rejected timeout sends nothing.
                    Cursor.Current = Cursors.WaitCursor;
                    i_baWatchDogMask[0] = this.chkboxWDT0.Checked;
                    i_baWatchDogMask[1] = this.chkboxWDT1.Checked;
                    i_baWatchDogMask[2] = this.chkboxWDT2.Checked;
                    i_baWatchDogMask[3] = this.chkboxWDT3.Checked;
                    i_baWatchDogMask[4] = this.chkboxWDT4.Checked;
                    i_baWatchDogMask[5] = this.chkboxWDT5.Checked;
                    i_baWatchDogMask[6] = this.chkboxWDT6.Checked;
                    i_baWatchDogMask[7] = this.chkboxWDT7.Checked;
                    // The && stops the mask from being sent if setting the timeout fails. If the
                    // timeout is set and the mask then fails, the new timeout stays on the device
                    // even though the failure message is shown.
                    if(adamUDP.Configuration().SetWDTTimeout(i_iRegVar)
                        && adamUDP.Configuration().SetWDTMask(i_baWatchDogMask))
                        MessageBox.Show("Change WDT setting done!", "Information");
                    else
                        MessageBox.Show("Change WDT setting failed!", "Error");
                    Cursor.Current = Cursors.Default;
                }
                else
                    MessageBox.Show("The timeout value must be between 1~9999!", "Error");
            }
            else
                MessageBox.Show("The timeout value must be between 1~9999!", "Error");
        }// END PRIVATE FUNCTION

        /// <summary>
        /// An empty string returns false without touching adamObject.
        /// </summary>
        internal static bool IsValidFrameTimeout(string i_szTime, ref AdamInformation adamObject)
        {
            // A non-empty string that is not a whole number makes Convert.ToInt32 throw
            // FormatException instead of returning false; typed input can only be digits because
            // of txtTime_KeyPress.
            if (i_szTime.Length > 0)
            {
                int i_iRegVar = Convert.ToInt32(i_szTime);
                // MaxLength 5 allows up to 99999, so this upper bound matters. For example, 70000
                // is rejected and 0 is rejected.
                if (i_iRegVar >= 1 && i_iRegVar <= 65535)
                {
                    adamObject.FrameTimeout = i_iRegVar;
                    return true;
                }
            }
            // Reached for empty text and for a value of 0 or above 65535; adamObject is left
            // unchanged in each case.
            return false;
        }// END PRIVATE FUNCTION

        /// <summary>
        /// Both timeout text boxes share this handler, which lets through only the digits 0 to 9
        /// and Backspace.
        /// </summary>
        private void txtTime_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Handled true cancels the character and false lets the text box insert it. For
            // example '7' is kept but '-' and '.' are dropped, so negative or fractional timeouts
            // cannot be typed.
            char ch = e.KeyChar;

            // Check for a digit. 
            if ((ch >= '0') && (e.KeyChar <= '9'))
            {
                // If the variable ch contains a digit, 
                // then set the property. 
                e.Handled = false;
            }

            // Check for a Backspace character. 
            else if (e.KeyChar == '\b')
            {
                // If the variable ch contains the Backspace character, 
                // then do not set the Handled property so 
                // that the character will be processed. 
                e.Handled = false;
            }

            // If the KeyChar property does not contain a digit 
            // or a Backspace character, then cancel 
            // the character.
            else
            {
                // If the variable ch does not contain the 
                // Backspace character, then cancel the character. 
                e.Handled = true;
            }
        }// END PRIVATE FUNCTION
	}// END CLASS DEFINITION FormAdamTCPLocal_RS485_WDT
}// END NAMESPACE Advantech.AdamForm
