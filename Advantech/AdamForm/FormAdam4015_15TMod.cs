/*
 * Configures and polls an analog-input module of type Adam_4015 or Adam_4015T over Modbus, through
 * a connection, address and status strip handed in by the caller. The constructor and
 * RefreshConfiguration read the firmware bytes from register 213, and those bytes decide which
 * input ranges are listed and how raw counts are scaled. Opening the data area tab reads range
 * codes and the enable mask into m_byRange and m_bEnable, then starts timer1. Each tick then polls
 * either scaled channel values or the raw register list, and polling stops after six failures in a
 * row. Handlers that write ranges or the enable mask pause the timer, read back what the module
 * stored, and turn the timer on again.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using Advantech.Adam;


namespace Advantech.AdamForm
{
	/// <summary>
	/// ADAM-4015
	/// </summary>
	public class FormAdam4015_15TMod : System.Windows.Forms.Form
	{
        /// <summary>
        /// This range code has no entry in AnalogInput's range table, so each place that maps a
        /// code to a list position, name, scale or chart bounds checks for it first and uses the
        /// fixed -60..280 'C handling instead.
        /// </summary>
        private const byte m_byPt385_Neg60To280_RangeCode = 0x36;   //Modify Pt100(385) max as 280 'C and extend low to -60 'C

		private System.Windows.Forms.TabControl tabControlChannel;
		private System.Windows.Forms.TabPage tabPageModule;
		private System.Windows.Forms.ComboBox cbxTemperature;
		private System.Windows.Forms.Label labelTemperature;
		private System.Windows.Forms.TextBox txtBaudrate;
		private System.Windows.Forms.TextBox txtProtocol;
		private System.Windows.Forms.TextBox txtAddrDec;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.TextBox txtAddrHex;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox txtVersion;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TabPage tabPageDataArea;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button btnApplyRange;
		private System.Windows.Forms.ComboBox cbxChannel;
		private System.Windows.Forms.ComboBox cbxInputRange;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.TabControl tabControlModbus;
		private System.Windows.Forms.TabPage tabPageChannel;
		private System.Windows.Forms.Button btnApplyCh;
		private System.Windows.Forms.CheckBox chkboxCh5;
		private System.Windows.Forms.TextBox txtAIValue5;
		private System.Windows.Forms.CheckBox chkboxCh4;
		private System.Windows.Forms.TextBox txtAIValue4;
		private System.Windows.Forms.CheckBox chkboxCh3;
		private System.Windows.Forms.TextBox txtAIValue3;
		private System.Windows.Forms.CheckBox chkboxCh2;
		private System.Windows.Forms.TextBox txtAIValue2;
		private System.Windows.Forms.CheckBox chkboxCh1;
		private System.Windows.Forms.TextBox txtAIValue1;
		private System.Windows.Forms.CheckBox chkboxCh0;
		private System.Windows.Forms.TextBox txtAIValue0;
		private System.Windows.Forms.TabPage tabPageModbus;
		private System.Windows.Forms.ListView listViewModbus;
		private System.Windows.Forms.ColumnHeader columnHeaderLocation;
		private System.Windows.Forms.ColumnHeader columnHeaderType;
		private System.Windows.Forms.ColumnHeader columnHeaderValDec;
		private System.Windows.Forms.ColumnHeader columnHeaderValHex;
		private System.Windows.Forms.ColumnHeader columnHeaderDescription;
		private System.Windows.Forms.Label lblTitle;
		/// <summary>
		/// Drives polling. Its Interval comes from the caller's interval, and it is enabled only
		/// from the data area tab, the button handlers and channel changes.
		/// </summary>
		private System.Windows.Forms.Timer timer1;
		private System.ComponentModel.IContainer components;

        private System.Windows.Forms.TreeView m_ComTree;
        /// <summary>
        /// Item 0 shows the module type and item 1 the polling state and colour. Item 2 collects
        /// appended error texts, and it is cleared only when the outer tab changes.
        /// </summary>
        private System.Windows.Forms.StatusStrip m_statusBarMain;
        /// <summary>
        /// Modbus connection from the caller. Every read and write goes through
        /// adamCom.Modbus(m_iAddr) for this module's address.
        /// </summary>
        private Advantech.Adam.AdamCom adamCom;
        private Advantech.Adam.Adam4000Type m_Adam4000Type;
        /// <summary>
        /// Firmware text from GetFirmwareVer. It is used only in the constructor, to decide whether
        /// to append the extended Pt100(385) entry.
        /// </summary>
        private string sz_FwVer;

        /// <summary>
        /// m_byRange holds each channel's range code as last read from registers 201 onward.
        /// m_byFwVersion holds the two bytes read from register 213, major then minor, and every
        /// firmware test reads it.
        /// </summary>
        private byte[] m_byRange, m_byFwVersion;
        /// <summary>
        /// Per-channel enable flags decoded from register 221. Disabled channels show the Disable
        /// text or masked cells, and the array is also handed to the trend chart by reference.
        /// </summary>
        private bool[] m_bEnable;
        /// <summary>
        /// m_iChkTimeThreshold is the fault hold time in milliseconds. RefreshAIValues compares it
        /// against m_iChkAiStatusTimeInterval.
        /// </summary>
        private int m_iAddr, m_iChTotal, m_iChkTimeThreshold = 3000, m_iBaud;

        /// <summary>
        /// Poll period in ms from the caller. It becomes timer1.Interval, and it is also the step
        /// added to the hold counters on each poll, so the counters advance in this step whatever
        /// interval the timer actually runs at.
        /// </summary>
        private int m_iInterval;
        /// <summary>
        /// Hold state for channels on the extended code: the last fault text, a 0/1 flag set while
        /// a fault is being held, and the ms counted since the fault coils cleared.
        /// </summary>
        private string[] m_szPreChkAiStatus;
        private int[] m_iChkAiStatusFlag;
        private int[] m_iChkAiStatusTimeInterval;

        /// <summary>
        /// m_iFailCount counts consecutive failed polls and resets on a success or on entering the
        /// data tab. m_iScanCount counts successful polls since Load and is used only for display
        /// and the GC cadence.
        /// </summary>
        private int m_iFailCount, m_iScanCount;

        private System.Windows.Forms.Button btnWaveScan;
        private System.Windows.Forms.CheckBox cbRangeFollowCH0;
        /// <summary>
        /// Trend chart dialog. It is non-null only while btnWaveScan_Click shows it, and
        /// RefreshAIValues tests that before feeding it values.
        /// </summary>
        private Advantech.IOUserCtl.FormWaveScan frmWaveScan;

        /// <summary>
        /// Stores the caller's connection, address, type, baud rate and interval, then shapes the
        /// controls for the type. Modbus traffic already happens here: register 213 and
        /// GetFirmwareVer are read to size the range list. Failed reads do not stop construction;
        /// they append status text, and the unadjusted table count is used.
        /// </summary>
        public FormAdam4015_15TMod(ref System.Windows.Forms.StatusStrip statusBarMain,
                                     ref System.Windows.Forms.TreeView tree,
                                     ref Advantech.Adam.AdamCom adamCom,
                                     int i_iAddr, Adam4000Type i_Adam4000Type,
                                     int i_iBaud,
                                     int i_iInterval)
		{
            // The wait cursor stays on until Load resets it after the first configuration read.
            Cursor.Current = Cursors.WaitCursor;
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

            m_ComTree = tree;
            m_statusBarMain = statusBarMain;
            this.adamCom = adamCom;

            m_iAddr = i_iAddr;
            m_Adam4000Type = i_Adam4000Type;
            m_iBaud = i_iBaud;

            m_iInterval = i_iInterval;

            // Display-only fields; the protocol box always shows Modbus.
            txtBaudrate.Text = i_iBaud.ToString() + " bps";
            txtProtocol.Text = Adam_Protocol.Modbus.ToString();

            //根據Type修改相關設定
            if (m_Adam4000Type == Adam4000Type.Adam_4015)
            {
                this.lblTitle.Text = "ADAM-4015 (MODBUS)";
                m_statusBarMain.Items[0].Text = "ADAM-4015:";

                //***v1.10 add***(b)
                m_byFwVersion = new byte[2];
            }
            else if (m_Adam4000Type == Adam4000Type.Adam_4015T)
            {
                this.lblTitle.Text = "ADAM-4015T (MODBUS)";
                m_statusBarMain.Items[0].Text = "ADAM-4015T:";

                this.labelTemperature.Visible = true;
                this.cbxTemperature.Visible = true;
                this.cbxTemperature.Items.Add(Adam_Temperature.Celsius.ToString());
                this.cbxTemperature.Items.Add(Adam_Temperature.Fahrenheit.ToString());
                // Setting SelectedIndex fires cbxTemperature_SelectedIndexChanged, which fills
                // cbxInputRange and reads register 213. The code below then clears that list and
                // builds its own.
                this.cbxTemperature.SelectedIndex = 0;

                //***v1.10 add***(b)
                m_byFwVersion = new byte[2];
                btnApplyRange.Enabled = false;
            }

            // The table's channel count sizes every per-channel array and list row. The six check
            // boxes and six text boxes used elsewhere need it to be at least six.
            m_iChTotal = AnalogInput.GetChannelTotal(m_Adam4000Type);

            //***v1.10 add***(b)
            m_iChkAiStatusFlag = new int[m_iChTotal];
            m_iChkAiStatusTimeInterval = new int[m_iChTotal];
            m_szPreChkAiStatus = new string[m_iChTotal];

            //Channel:
            for (int i = 0; i < m_iChTotal; i++)
            {
                // Combo item i is channel i, so RefreshChannelRange and btnApplyRange_Click use
                // SelectedIndex directly as the channel number.
                cbxChannel.Items.Add(i.ToString());
            }

            //***v1.10 add***(b)
            cbxInputRange.Items.Clear();

            //Range:
            int iRangeTotal = AnalogInput.GetRangeTotal(m_Adam4000Type);

            // The starting count is the full table; the branches below trim or extend it by one
            // depending on the firmware bytes.
            if (m_Adam4000Type == Adam4000Type.Adam_4015)
            {
                //Limit users to change back as +/-20mA for Adam-4015

                #region ***v1.10 add*** Only +-20mV (b)
                byte[] byFWVer;
                // Register 213 answers with two bytes, major then minor. A failed read leaves
                // iRangeTotal at the table value.
                if (adamCom.Modbus(m_iAddr).ReadInputRegs(213, 1, out byFWVer))
                {
                    try
                    {
                        // With bytes 0xD2 and 0x05 the text is "D2.05", whose second character is
                        // "2", so the list loses its last table entry. The empty catch covers any
                        // exception while formatting or cutting the text, and the count then stays
                        // unchanged.
                        string sFWVer = byFWVer[0].ToString("X") + "." + byFWVer[1].ToString("X2");
                        // Version text is "<major hex>.<minor two hex>". The second character is
                        // tested, so a major byte such as 0xA1 gives "A1.xx" and keeps the full
                        // list. Any other firmware drops the last table range.
                        if (sFWVer.Substring(1, 1) != "A")//. A.xx or 2.xx
                        {
                            iRangeTotal--;
                        }
                    }
                    catch { }
                }
                else
                {
                    // Errors accumulate in status item 2 until the next outer tab change clears
                    // it.
                    m_statusBarMain.Items[2].Text += "ReadInputRegs(213) failed;";
                }
                #endregion

            }
            else if (m_Adam4000Type == Adam4000Type.Adam_4015T)
            {
                #region ***v1.10 add***(d)
                byte[] byFWVer;
                if (adamCom.Modbus(m_iAddr).ReadInputRegs(213, 1, out byFWVer))
                {
                    try
                    {
                        string sFWVer = byFWVer[0].ToString("X") + "." + byFWVer[1].ToString("X2");
                        // On the 4015T the reverse applies: firmware whose second version
                        // character is "A" gets one extra table range and may change ranges.
                        // Without it, btnApplyRange stays disabled from above.
                        if (sFWVer.Substring(1, 1) == "A")
                        {
                            iRangeTotal++;

                            btnApplyRange.Enabled = true;
                        }
                    }
                    catch { }
                }
                else
                {
                    m_statusBarMain.Items[2].Text += "ReadInputRegs(213) failed;";
                }
                #endregion
            }

            // The names come from table codes 0 to iRangeTotal-1, so the firmware adjustment above
            // decides whether the last table entry is listed.
            for (int i = 0; i < iRangeTotal; i++)
            {
                // Combo index i maps to table range code i. btnApplyRange_Click relies on this
                // when it turns SelectedIndex back into a code with GetRangeCode.
                cbxInputRange.Items.Add(AnalogInput.GetRangeName(this.m_Adam4000Type, AnalogInput.GetRangeCode(this.m_Adam4000Type, (byte)i)));
            }

            //***v1.10.24 add***(i) [D][2003/8/6]
            if (adamCom.Configuration(m_iAddr).GetFirmwareVer(out sz_FwVer))
            {
                // D3 firmware gets the extended Pt100(385) entry last. RefreshConfiguration
                // rebuilds the list anyway once the form loads.
                if (sz_FwVer.IndexOf("D3.") != -1)
                {
                    // Appended after the table names so it stays the last item in the list.
                    cbxInputRange.Items.Add("Pt100(385) -60~280 ÀXC");
                }
            }

            //Listview
            int iLocation = 40000;
            // One row per channel, with register locations 40001 onward. Rows are addressed by
            // channel index in RefreshModbusValue, so the order must match.
            for (int i = 0; i < m_iChTotal; i++)
            {
                // Register numbers run upward from 40001: channel 0 is 40001 and channel 5 is
                // 40006.
                iLocation++;
                listViewModbus.Items.Add(new System.Windows.Forms.ListViewItem(iLocation.ToString()));
                listViewModbus.Items[i].SubItems.Add("Word");
                // Placeholders until RefreshModbusValue fills the row. Columns are location, type,
                // decimal, hex and description in that order, and RefreshModbusValue writes
                // sub-items 2 to 4 by index.
                listViewModbus.Items[i].SubItems.Add("*****");
                listViewModbus.Items[i].SubItems.Add("****");
                listViewModbus.Items[i].SubItems.Add("----");
            }

            //***v1.10 add***(b)
            m_byRange = new byte[m_iChTotal];
            // Both arrays start as zeros and false. They hold module data only after the range and
            // enable reads that run when the data area tab is opened.
            m_bEnable = new bool[m_iChTotal];
            
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// components owns timer1, because the timer was created with this container, so
			// disposing it also releases the timer.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAdam4015_15TMod));
			this.tabControlChannel = new System.Windows.Forms.TabControl();
			this.tabPageModule = new System.Windows.Forms.TabPage();
			this.cbxTemperature = new System.Windows.Forms.ComboBox();
			this.labelTemperature = new System.Windows.Forms.Label();
			this.txtBaudrate = new System.Windows.Forms.TextBox();
			this.txtProtocol = new System.Windows.Forms.TextBox();
			this.txtAddrDec = new System.Windows.Forms.TextBox();
			this.label7 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.txtAddrHex = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.txtVersion = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.tabPageDataArea = new System.Windows.Forms.TabPage();
			this.panel1 = new System.Windows.Forms.Panel();
			this.cbRangeFollowCH0 = new System.Windows.Forms.CheckBox();
			this.btnApplyRange = new System.Windows.Forms.Button();
			this.cbxChannel = new System.Windows.Forms.ComboBox();
			this.cbxInputRange = new System.Windows.Forms.ComboBox();
			this.label11 = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.tabControlModbus = new System.Windows.Forms.TabControl();
			this.tabPageChannel = new System.Windows.Forms.TabPage();
			this.btnWaveScan = new System.Windows.Forms.Button();
			this.btnApplyCh = new System.Windows.Forms.Button();
			this.chkboxCh5 = new System.Windows.Forms.CheckBox();
			this.txtAIValue5 = new System.Windows.Forms.TextBox();
			this.chkboxCh4 = new System.Windows.Forms.CheckBox();
			this.txtAIValue4 = new System.Windows.Forms.TextBox();
			this.chkboxCh3 = new System.Windows.Forms.CheckBox();
			this.txtAIValue3 = new System.Windows.Forms.TextBox();
			this.chkboxCh2 = new System.Windows.Forms.CheckBox();
			this.txtAIValue2 = new System.Windows.Forms.TextBox();
			this.chkboxCh1 = new System.Windows.Forms.CheckBox();
			this.txtAIValue1 = new System.Windows.Forms.TextBox();
			this.chkboxCh0 = new System.Windows.Forms.CheckBox();
			this.txtAIValue0 = new System.Windows.Forms.TextBox();
			this.tabPageModbus = new System.Windows.Forms.TabPage();
			this.listViewModbus = new System.Windows.Forms.ListView();
			this.columnHeaderLocation = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderType = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderValDec = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderValHex = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderDescription = new System.Windows.Forms.ColumnHeader();
			this.lblTitle = new System.Windows.Forms.Label();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.tabControlChannel.SuspendLayout();
			this.tabPageModule.SuspendLayout();
			this.tabPageDataArea.SuspendLayout();
			this.panel1.SuspendLayout();
			this.tabControlModbus.SuspendLayout();
			this.tabPageChannel.SuspendLayout();
			this.tabPageModbus.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabControlChannel
			// 
			this.tabControlChannel.Controls.Add(this.tabPageModule);
			this.tabControlChannel.Controls.Add(this.tabPageDataArea);
			this.tabControlChannel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.tabControlChannel.Location = new System.Drawing.Point(8, 32);
			this.tabControlChannel.Name = "tabControlChannel";
			this.tabControlChannel.SelectedIndex = 0;
			this.tabControlChannel.Size = new System.Drawing.Size(552, 384);
			this.tabControlChannel.TabIndex = 2;
			this.tabControlChannel.SelectedIndexChanged += new System.EventHandler(this.tabControlChannel_SelectedIndexChanged);
			// 
			// tabPageModule
			// 
			this.tabPageModule.Controls.Add(this.cbxTemperature);
			this.tabPageModule.Controls.Add(this.labelTemperature);
			this.tabPageModule.Controls.Add(this.txtBaudrate);
			this.tabPageModule.Controls.Add(this.txtProtocol);
			this.tabPageModule.Controls.Add(this.txtAddrDec);
			this.tabPageModule.Controls.Add(this.label7);
			this.tabPageModule.Controls.Add(this.label6);
			this.tabPageModule.Controls.Add(this.txtAddrHex);
			this.tabPageModule.Controls.Add(this.label5);
			this.tabPageModule.Controls.Add(this.label3);
			this.tabPageModule.Controls.Add(this.label2);
			this.tabPageModule.Controls.Add(this.txtVersion);
			this.tabPageModule.Controls.Add(this.label1);
			this.tabPageModule.Location = new System.Drawing.Point(4, 23);
			this.tabPageModule.Name = "tabPageModule";
			this.tabPageModule.Size = new System.Drawing.Size(544, 357);
			this.tabPageModule.TabIndex = 0;
			this.tabPageModule.Text = "Module setting";
			// 
			// cbxTemperature
			// 
			this.cbxTemperature.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxTemperature.Location = new System.Drawing.Point(136, 144);
			this.cbxTemperature.Name = "cbxTemperature";
			this.cbxTemperature.Size = new System.Drawing.Size(168, 22);
			this.cbxTemperature.TabIndex = 0;
			this.cbxTemperature.Visible = false;
			this.cbxTemperature.SelectedIndexChanged += new System.EventHandler(this.cbxTemperature_SelectedIndexChanged);
			// 
			// labelTemperature
			// 
			this.labelTemperature.Location = new System.Drawing.Point(16, 144);
			this.labelTemperature.Name = "labelTemperature";
			this.labelTemperature.Size = new System.Drawing.Size(112, 24);
			this.labelTemperature.TabIndex = 1;
			this.labelTemperature.Text = "Temperature unit:";
			this.labelTemperature.Visible = false;
			// 
			// txtBaudrate
			// 
			this.txtBaudrate.Location = new System.Drawing.Point(136, 48);
			this.txtBaudrate.Name = "txtBaudrate";
			this.txtBaudrate.ReadOnly = true;
			this.txtBaudrate.Size = new System.Drawing.Size(168, 20);
			this.txtBaudrate.TabIndex = 2;
			// 
			// txtProtocol
			// 
			this.txtProtocol.Location = new System.Drawing.Point(136, 112);
			this.txtProtocol.Name = "txtProtocol";
			this.txtProtocol.ReadOnly = true;
			this.txtProtocol.Size = new System.Drawing.Size(168, 20);
			this.txtProtocol.TabIndex = 3;
			// 
			// txtAddrDec
			// 
			this.txtAddrDec.Location = new System.Drawing.Point(232, 16);
			this.txtAddrDec.Name = "txtAddrDec";
			this.txtAddrDec.ReadOnly = true;
			this.txtAddrDec.Size = new System.Drawing.Size(40, 20);
			this.txtAddrDec.TabIndex = 4;
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(16, 112);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(112, 24);
			this.label7.TabIndex = 5;
			this.label7.Text = "Protocol:";
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(184, 16);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(32, 24);
			this.label6.TabIndex = 6;
			this.label6.Text = "Hex";
			// 
			// txtAddrHex
			// 
			this.txtAddrHex.Location = new System.Drawing.Point(136, 16);
			this.txtAddrHex.Name = "txtAddrHex";
			this.txtAddrHex.ReadOnly = true;
			this.txtAddrHex.Size = new System.Drawing.Size(40, 20);
			this.txtAddrHex.TabIndex = 7;
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(280, 16);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(32, 24);
			this.label5.TabIndex = 8;
			this.label5.Text = "Dec";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(16, 48);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(112, 24);
			this.label3.TabIndex = 9;
			this.label3.Text = "Baudrate:";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(16, 16);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(112, 24);
			this.label2.TabIndex = 10;
			this.label2.Text = "Address:";
			// 
			// txtVersion
			// 
			this.txtVersion.Location = new System.Drawing.Point(136, 80);
			this.txtVersion.Name = "txtVersion";
			this.txtVersion.ReadOnly = true;
			this.txtVersion.Size = new System.Drawing.Size(168, 20);
			this.txtVersion.TabIndex = 11;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(16, 80);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(112, 24);
			this.label1.TabIndex = 12;
			this.label1.Text = "Firmware version:";
			// 
			// tabPageDataArea
			// 
			this.tabPageDataArea.Controls.Add(this.panel1);
			this.tabPageDataArea.Controls.Add(this.tabControlModbus);
			this.tabPageDataArea.Location = new System.Drawing.Point(4, 23);
			this.tabPageDataArea.Name = "tabPageDataArea";
			this.tabPageDataArea.Size = new System.Drawing.Size(544, 357);
			this.tabPageDataArea.TabIndex = 1;
			this.tabPageDataArea.Text = "Data area";
			this.tabPageDataArea.Visible = false;
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.SkyBlue;
			this.panel1.Controls.Add(this.cbRangeFollowCH0);
			this.panel1.Controls.Add(this.btnApplyRange);
			this.panel1.Controls.Add(this.cbxChannel);
			this.panel1.Controls.Add(this.cbxInputRange);
			this.panel1.Controls.Add(this.label11);
			this.panel1.Controls.Add(this.label12);
			this.panel1.Location = new System.Drawing.Point(8, 8);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(528, 128);
			this.panel1.TabIndex = 0;
			// 
			// cbRangeFollowCH0
			// 
			this.cbRangeFollowCH0.Location = new System.Drawing.Point(264, 78);
			this.cbRangeFollowCH0.Name = "cbRangeFollowCH0";
			this.cbRangeFollowCH0.Size = new System.Drawing.Size(112, 24);
			this.cbRangeFollowCH0.TabIndex = 21;
			this.cbRangeFollowCH0.Text = "All follow CH0";
			this.cbRangeFollowCH0.CheckedChanged += new System.EventHandler(this.cbRangeFollowCH0_CheckedChanged);
			// 
			// btnApplyRange
			// 
			this.btnApplyRange.BackColor = System.Drawing.SystemColors.Control;
			this.btnApplyRange.Location = new System.Drawing.Point(264, 48);
			this.btnApplyRange.Name = "btnApplyRange";
			this.btnApplyRange.Size = new System.Drawing.Size(104, 24);
			this.btnApplyRange.TabIndex = 0;
			this.btnApplyRange.Text = "Apply";
			this.btnApplyRange.UseVisualStyleBackColor = false;
			this.btnApplyRange.Click += new System.EventHandler(this.btnApplyRange_Click);
			// 
			// cbxChannel
			// 
			this.cbxChannel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxChannel.Location = new System.Drawing.Point(16, 48);
			this.cbxChannel.Name = "cbxChannel";
			this.cbxChannel.Size = new System.Drawing.Size(56, 22);
			this.cbxChannel.TabIndex = 1;
			this.cbxChannel.SelectedIndexChanged += new System.EventHandler(this.cbxChannel_SelectedIndexChanged);
			// 
			// cbxInputRange
			// 
			this.cbxInputRange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxInputRange.Location = new System.Drawing.Point(80, 48);
			this.cbxInputRange.Name = "cbxInputRange";
			this.cbxInputRange.Size = new System.Drawing.Size(168, 22);
			this.cbxInputRange.TabIndex = 2;
			// 
			// label11
			// 
			this.label11.Location = new System.Drawing.Point(16, 16);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(56, 24);
			this.label11.TabIndex = 3;
			this.label11.Text = "Channel:";
			// 
			// label12
			// 
			this.label12.Location = new System.Drawing.Point(80, 16);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(104, 24);
			this.label12.TabIndex = 4;
			this.label12.Text = "Input range:";
			// 
			// tabControlModbus
			// 
			this.tabControlModbus.Controls.Add(this.tabPageChannel);
			this.tabControlModbus.Controls.Add(this.tabPageModbus);
			this.tabControlModbus.Location = new System.Drawing.Point(8, 144);
			this.tabControlModbus.Name = "tabControlModbus";
			this.tabControlModbus.SelectedIndex = 0;
			this.tabControlModbus.Size = new System.Drawing.Size(528, 208);
			this.tabControlModbus.TabIndex = 1;
			// 
			// tabPageChannel
			// 
			this.tabPageChannel.Controls.Add(this.btnWaveScan);
			this.tabPageChannel.Controls.Add(this.btnApplyCh);
			this.tabPageChannel.Controls.Add(this.chkboxCh5);
			this.tabPageChannel.Controls.Add(this.txtAIValue5);
			this.tabPageChannel.Controls.Add(this.chkboxCh4);
			this.tabPageChannel.Controls.Add(this.txtAIValue4);
			this.tabPageChannel.Controls.Add(this.chkboxCh3);
			this.tabPageChannel.Controls.Add(this.txtAIValue3);
			this.tabPageChannel.Controls.Add(this.chkboxCh2);
			this.tabPageChannel.Controls.Add(this.txtAIValue2);
			this.tabPageChannel.Controls.Add(this.chkboxCh1);
			this.tabPageChannel.Controls.Add(this.txtAIValue1);
			this.tabPageChannel.Controls.Add(this.chkboxCh0);
			this.tabPageChannel.Controls.Add(this.txtAIValue0);
			this.tabPageChannel.Location = new System.Drawing.Point(4, 23);
			this.tabPageChannel.Name = "tabPageChannel";
			this.tabPageChannel.Size = new System.Drawing.Size(520, 181);
			this.tabPageChannel.TabIndex = 0;
			this.tabPageChannel.Text = "Channel setting";
			// 
			// btnWaveScan
			// 
			this.btnWaveScan.Location = new System.Drawing.Point(408, 112);
			this.btnWaveScan.Name = "btnWaveScan";
			this.btnWaveScan.Size = new System.Drawing.Size(104, 32);
			this.btnWaveScan.TabIndex = 24;
			this.btnWaveScan.Text = "Trend Log";
			this.btnWaveScan.Click += new System.EventHandler(this.btnWaveScan_Click);
			// 
			// btnApplyCh
			// 
			this.btnApplyCh.Location = new System.Drawing.Point(408, 24);
			this.btnApplyCh.Name = "btnApplyCh";
			this.btnApplyCh.Size = new System.Drawing.Size(104, 32);
			this.btnApplyCh.TabIndex = 0;
			this.btnApplyCh.Text = "Apply change";
			this.btnApplyCh.Click += new System.EventHandler(this.btnApplyCh_Click);
			// 
			// chkboxCh5
			// 
			this.chkboxCh5.Location = new System.Drawing.Point(216, 56);
			this.chkboxCh5.Name = "chkboxCh5";
			this.chkboxCh5.Size = new System.Drawing.Size(64, 24);
			this.chkboxCh5.TabIndex = 1;
			this.chkboxCh5.Text = "Ch-5";
			// 
			// txtAIValue5
			// 
			this.txtAIValue5.Location = new System.Drawing.Point(288, 56);
			this.txtAIValue5.Name = "txtAIValue5";
			this.txtAIValue5.ReadOnly = true;
			this.txtAIValue5.Size = new System.Drawing.Size(104, 20);
			this.txtAIValue5.TabIndex = 2;
			// 
			// chkboxCh4
			// 
			this.chkboxCh4.Location = new System.Drawing.Point(216, 24);
			this.chkboxCh4.Name = "chkboxCh4";
			this.chkboxCh4.Size = new System.Drawing.Size(64, 24);
			this.chkboxCh4.TabIndex = 3;
			this.chkboxCh4.Text = "Ch-4";
			// 
			// txtAIValue4
			// 
			this.txtAIValue4.Location = new System.Drawing.Point(288, 24);
			this.txtAIValue4.Name = "txtAIValue4";
			this.txtAIValue4.ReadOnly = true;
			this.txtAIValue4.Size = new System.Drawing.Size(104, 20);
			this.txtAIValue4.TabIndex = 4;
			// 
			// chkboxCh3
			// 
			this.chkboxCh3.Location = new System.Drawing.Point(16, 120);
			this.chkboxCh3.Name = "chkboxCh3";
			this.chkboxCh3.Size = new System.Drawing.Size(64, 24);
			this.chkboxCh3.TabIndex = 5;
			this.chkboxCh3.Text = "Ch-3";
			// 
			// txtAIValue3
			// 
			this.txtAIValue3.Location = new System.Drawing.Point(88, 120);
			this.txtAIValue3.Name = "txtAIValue3";
			this.txtAIValue3.ReadOnly = true;
			this.txtAIValue3.Size = new System.Drawing.Size(104, 20);
			this.txtAIValue3.TabIndex = 6;
			// 
			// chkboxCh2
			// 
			this.chkboxCh2.Location = new System.Drawing.Point(16, 88);
			this.chkboxCh2.Name = "chkboxCh2";
			this.chkboxCh2.Size = new System.Drawing.Size(64, 24);
			this.chkboxCh2.TabIndex = 7;
			this.chkboxCh2.Text = "Ch-2";
			// 
			// txtAIValue2
			// 
			this.txtAIValue2.Location = new System.Drawing.Point(88, 88);
			this.txtAIValue2.Name = "txtAIValue2";
			this.txtAIValue2.ReadOnly = true;
			this.txtAIValue2.Size = new System.Drawing.Size(104, 20);
			this.txtAIValue2.TabIndex = 8;
			// 
			// chkboxCh1
			// 
			this.chkboxCh1.Location = new System.Drawing.Point(16, 56);
			this.chkboxCh1.Name = "chkboxCh1";
			this.chkboxCh1.Size = new System.Drawing.Size(64, 24);
			this.chkboxCh1.TabIndex = 9;
			this.chkboxCh1.Text = "Ch-1";
			// 
			// txtAIValue1
			// 
			this.txtAIValue1.Location = new System.Drawing.Point(88, 56);
			this.txtAIValue1.Name = "txtAIValue1";
			this.txtAIValue1.ReadOnly = true;
			this.txtAIValue1.Size = new System.Drawing.Size(104, 20);
			this.txtAIValue1.TabIndex = 10;
			// 
			// chkboxCh0
			// 
			this.chkboxCh0.Location = new System.Drawing.Point(16, 24);
			this.chkboxCh0.Name = "chkboxCh0";
			this.chkboxCh0.Size = new System.Drawing.Size(64, 24);
			this.chkboxCh0.TabIndex = 11;
			this.chkboxCh0.Text = "Ch-0";
			// 
			// txtAIValue0
			// 
			this.txtAIValue0.Location = new System.Drawing.Point(88, 24);
			this.txtAIValue0.Name = "txtAIValue0";
			this.txtAIValue0.ReadOnly = true;
			this.txtAIValue0.Size = new System.Drawing.Size(104, 20);
			this.txtAIValue0.TabIndex = 12;
			// 
			// tabPageModbus
			// 
			this.tabPageModbus.Controls.Add(this.listViewModbus);
			this.tabPageModbus.Location = new System.Drawing.Point(4, 22);
			this.tabPageModbus.Name = "tabPageModbus";
			this.tabPageModbus.Size = new System.Drawing.Size(520, 182);
			this.tabPageModbus.TabIndex = 1;
			this.tabPageModbus.Text = "Modbus";
			this.tabPageModbus.Visible = false;
			// 
			// listViewModbus
			// 
			this.listViewModbus.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																							 this.columnHeaderLocation,
																							 this.columnHeaderType,
																							 this.columnHeaderValDec,
																							 this.columnHeaderValHex,
																							 this.columnHeaderDescription});
			this.listViewModbus.Location = new System.Drawing.Point(8, 8);
			this.listViewModbus.Name = "listViewModbus";
			this.listViewModbus.Size = new System.Drawing.Size(504, 168);
			this.listViewModbus.TabIndex = 0;
			this.listViewModbus.UseCompatibleStateImageBehavior = false;
			this.listViewModbus.View = System.Windows.Forms.View.Details;
			// 
			// columnHeaderLocation
			// 
			this.columnHeaderLocation.Text = "Location";
			this.columnHeaderLocation.Width = 80;
			// 
			// columnHeaderType
			// 
			this.columnHeaderType.Text = "Type";
			// 
			// columnHeaderValDec
			// 
			this.columnHeaderValDec.Text = "Value[Dec]";
			this.columnHeaderValDec.Width = 90;
			// 
			// columnHeaderValHex
			// 
			this.columnHeaderValHex.Text = "Value[Hex]";
			this.columnHeaderValHex.Width = 90;
			// 
			// columnHeaderDescription
			// 
			this.columnHeaderDescription.Text = "Description";
			this.columnHeaderDescription.Width = 180;
			// 
			// lblTitle
			// 
			this.lblTitle.Location = new System.Drawing.Point(8, 8);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(184, 24);
			this.lblTitle.TabIndex = 3;
			this.lblTitle.Text = "ADAM-40XX";
			// 
			// timer1
			// 
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// FormAdam4015_15TMod
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(576, 430);
			this.Controls.Add(this.tabControlChannel);
			this.Controls.Add(this.lblTitle);
			this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "FormAdam4015_15TMod";
			this.Text = "FormAdam4015_15TMod";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Closing += new System.ComponentModel.CancelEventHandler(this.FormAdam4015_15TMod_Closing);
			this.Load += new System.EventHandler(this.FormAdam4015_15TMod_Load);
			this.tabControlChannel.ResumeLayout(false);
			this.tabPageModule.ResumeLayout(false);
			this.tabPageModule.PerformLayout();
			this.tabPageDataArea.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.tabControlModbus.ResumeLayout(false);
			this.tabPageChannel.ResumeLayout(false);
			this.tabPageChannel.PerformLayout();
			this.tabPageModbus.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion


        #region FormAdam4015_15TMod_Load
        /// <summary>
        /// Runs after the constructor. RefreshConfiguration reads register 213 again and may
        /// rebuild the range list for the firmware found. Polling is then prepared but not started.
        /// </summary>
        private void FormAdam4015_15TMod_Load(object sender, System.EventArgs e)
        {
            RefreshConfiguration();

            // Counters restart each time the form loads.
            m_iFailCount = 0;
            m_iScanCount = 0;

            // The timer is not started here; it starts when the data area tab is selected.
            timer1.Interval = m_iInterval;
            Cursor.Current = Cursors.Default;
        }
        #endregion

        #region FormAdam4015_15TMod_Closing (v1.10 modify)
        private void FormAdam4015_15TMod_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Stopping the timer keeps ticks from polling the module or writing to controls of a
            // closing form.
            this.timer1.Enabled = false;//***v1.10 modify***
        }
        #endregion

        #region RefreshConfiguration
        /// <summary>
        /// Reads register 213, stores the bytes in m_byFwVersion, and fills the address and version
        /// boxes. Two firmware cases rebuild cbxInputRange from the plain table total, without the
        /// constructor's adjustment. D2.05 relabels the Pt1000 entry, and D2 at minor 0x11 or
        /// later, or any D3, swaps the last table name for the extended entry. Other firmware keeps
        /// the current list. It also runs on every return to the module tab.
        /// </summary>
        private void RefreshConfiguration()
        {
            byte[] byFw;

            if (adamCom.Modbus(m_iAddr).ReadInputRegs(213, 1, out byFw))
            {
                // Every later firmware test reads m_byFwVersion, so it is refreshed on each call.
                // A failed read keeps the previous bytes.
                m_byFwVersion = byFw;

                // Example: address 10 shows "0A" in hex and "10" in decimal.
                txtAddrHex.Text = m_iAddr.ToString("X2");
                txtAddrDec.Text = m_iAddr.ToString();
                // The major byte is in hex without padding and the minor byte is padded to two
                // digits. The text is compared as a string here and in RefreshAIValues,
                // RefreshValue and RefreshModbusValue.
                txtVersion.Text = m_byFwVersion[0].ToString("X") + "." + m_byFwVersion[1].ToString("X2");

                #region ***v1.10 add*** [D][2003/1/21](i)
                // D2.05 firmware reports the Pt1000 range as -60..160 'C. Only the label changes;
                // the range code stays the one from the table.
                if (txtVersion.Text == "D2.05")
                {
                    cbxInputRange.Items.Clear();

                    //For 4015xD
                    int iRangeTotal = AnalogInput.GetRangeTotal(this.m_Adam4000Type);
                    for (int i = 0; i < iRangeTotal; i++)
                    {
                        // The name comparison is exact, so only a table name spelled "Pt1000
                        // -40~160 'C" is relabelled. List positions still match table codes.
                        if (AnalogInput.GetRangeName(this.m_Adam4000Type, AnalogInput.GetRangeCode(this.m_Adam4000Type, (byte)i)) == "Pt1000 -40~160 'C")
                        {
                            cbxInputRange.Items.Add("Pt1000 -60~160 'C");
                        }
                        else
                        {
                            cbxInputRange.Items.Add(AnalogInput.GetRangeName(this.m_Adam4000Type, AnalogInput.GetRangeCode(this.m_Adam4000Type, (byte)i)));
                        }
                    }
                }
                #endregion

                #region ***v1.10 add*** [D][2003/1/21](j)
                // D2 firmware at minor 0x11 or later, or any D3, drops the last table range and
                // appends the extended Pt100(385) entry. The early return keeps that entry last,
                // which later code relies on.
                if (m_byFwVersion[0].ToString("X") == "D2" && m_byFwVersion[1] >= 0x11 || txtVersion.Text.IndexOf("D3.") != -1)
                {
                    cbxInputRange.Items.Clear();

                    int iRangeTotal = AnalogInput.GetRangeTotal(this.m_Adam4000Type);
                    // Dropping one table name and appending the extended entry leaves the item
                    // count equal to the table total.
                    iRangeTotal--;

                    for (int i = 0; i < iRangeTotal; i++)
                    {
                        cbxInputRange.Items.Add(AnalogInput.GetRangeName(this.m_Adam4000Type, AnalogInput.GetRangeCode(this.m_Adam4000Type, (byte)i)));
                    }

                    cbxInputRange.Items.Add("Pt100(385) -60~280 'C");
                    return;
                }
                #endregion
            }
            else
            {
                // On failure the address and version boxes are not updated and the range list is
                // left as it was.
                m_statusBarMain.Items[2].Text += "ReadInputRegs() failed;";
            }
        }
        #endregion

        #region RefreshChannelRange
        /// <summary>
        /// Reads one channel's range register (201 + channel; channel 5 reads 206), stores the code
        /// in m_byRange, and selects its name in cbxInputRange.
        /// </summary>
        private void RefreshChannelRange(int i_iChannel)
        {
            int[] iRange;
            if (adamCom.Modbus(m_iAddr).ReadInputRegs(201 + i_iChannel, 1, out iRange))
            {
                #region ***v1.10 modify***
                // The range register value must fit in a byte; Convert.ToByte throws on values
                // above 255, and there is no catch around this line.
                this.m_byRange[i_iChannel] = Convert.ToByte(iRange[0]);
                try
                {
                    // Setting SelectedIndex to -1 clears the selection, and a value below -1 or
                    // past the end throws. The catch below turns a throw into the first entry.
                    cbxInputRange.SelectedIndex = AnalogInput.GetRangeIndex(this.m_Adam4000Type, this.m_byRange[i_iChannel]);

                    // The extended Pt100(385) code is not in the range table, so the index lookup
                    // comes back negative. The code then maps to the last combo entry, which is
                    // where the extended item is appended.
                    if (cbxInputRange.SelectedIndex < 0 && this.m_byRange[i_iChannel] == m_byPt385_Neg60To280_RangeCode)
                    {
                        cbxInputRange.SelectedIndex = cbxInputRange.Items.Count - 1;
                    }
                }
                catch
                {
                    // The status text records that the combo could not show the read code.
                    cbxInputRange.SelectedIndex = 0;
                    m_statusBarMain.Items[2].Text += "SelectedIndex() failed;";
                }
                #endregion
            }
            else
            {
                m_statusBarMain.Items[2].Text += "ReadInputRegs() failed;";
            }
        }
        #endregion

        #region RefreshAllRange (***v1.10 add***)
        /// <summary>
        /// Reads every channel's range code in one request starting at register 201 and updates
        /// only m_byRange; cbxInputRange is not touched. On failure the array keeps its earlier
        /// codes.
        /// </summary>
        private void RefreshAllRange()
        {
            int[] iRange;
            if (adamCom.Modbus(m_iAddr).ReadInputRegs(201, m_iChTotal, out iRange))
            {
                for (int i = 0; i < m_iChTotal; i++)
                {
                    m_byRange[i] = Convert.ToByte(iRange[i]);
                }
            }
            else
            {
                m_statusBarMain.Items[2].Text += "ReadInputRegs() failed;";
            }
        }
        #endregion

        #region RefreshAIValues (v1.10 modify)
        /// <summary>
        /// One poll of the channel page. It reads raw values from input registers 1 onward and
        /// burnout coils from 201, plus fault coils on newer firmware. It then writes each
        /// channel's text box and, while the trend dialog is open, its graph. It returns true only
        /// when every read succeeded, and timer1_Tick counts false as a failure.
        /// </summary>
        private bool RefreshAIValues()
        {
            int[] iRegs;
            bool bOk, bFWIsNewFlag;
            bool[] bStatus;

            #region ***v1.10 add***
            // All-false defaults; the out parameters replace them when the coil reads run.
            bool[] Short = new bool[m_iChTotal];
            bool[] Under = new bool[m_iChTotal];
            bool[] Over = new bool[m_iChTotal];
            bool[] Burn = new bool[m_iChTotal];
            string[] szStatus = new string[m_iChTotal];

            // Fixed mapping from channel index to text box; the six assignments need m_iChTotal of
            // at least six.
            System.Windows.Forms.TextBox[] txtValue = new System.Windows.Forms.TextBox[m_iChTotal];
                    txtValue[0] = txtAIValue0;
                    txtValue[1] = txtAIValue1;
                    txtValue[2] = txtAIValue2;
                    txtValue[3] = txtAIValue3;
                    txtValue[4] = txtAIValue4;
                    txtValue[5] = txtAIValue5;


            // On D2 (0x11 or later) and D3 firmware the four fault coil blocks (short, under,
            // over, burn) are read first. If any read fails, bFWIsNewFlag is false and the whole
            // poll is reported as failed, even when the value read below succeeds.
            if (m_byFwVersion[0].ToString("X") == "D2" && m_byFwVersion[1] >= 0x11 || txtVersion.Text.IndexOf("D3.") != -1)
            {
                // The && chain stops at the first failed read. Later fault arrays then keep the
                // all-false arrays allocated above, but they are not used because the flag goes
                // false.
                if (adamCom.Modbus(m_iAddr).ReadCoilStatus(211, m_iChTotal, out Short) &&
                    adamCom.Modbus(m_iAddr).ReadCoilStatus(221, m_iChTotal, out Under) &&
                    adamCom.Modbus(m_iAddr).ReadCoilStatus(231, m_iChTotal, out Over) &&
                    adamCom.Modbus(m_iAddr).ReadCoilStatus(241, m_iChTotal, out Burn))
                {
                    bFWIsNewFlag = true;
                }
                else//Read all CoilStatus failed
                {
                    bFWIsNewFlag = false;
                }
            }
            else
            {
                bFWIsNewFlag = true;
            }
            #endregion

            // Both reads must succeed. If the register read fails, the coil read is skipped.
            if (adamCom.Modbus(m_iAddr).ReadInputRegs(1, m_iChTotal, out iRegs) &&
                adamCom.Modbus(m_iAddr).ReadCoilStatus(201, m_iChTotal, out bStatus))
            {
                #region ***v1.10 modify***
                // A failed fault-coil read discards this poll without touching the text boxes.
                if (bFWIsNewFlag)
                {
                    #region ***v1.10.24 modify*** [M][2003/8/6](k)
                    if (frmWaveScan != null)
                    {
                        // Sized by the reply rather than by m_iChTotal, giving one value per
                        // returned register.
                        double[] dValue = new double[iRegs.Length];
                        for (int i = 0; i < iRegs.Length; i++)
                        {
                            // D2.05 is checked first, so on that firmware every channel uses the
                            // -60..160 'C span whatever its range code.
                            if (txtVersion.Text.StartsWith("D2.05"))
                            {
                                //-60 to +160 'C.
                                double dHigh = 160;//'C.
                                double dLow = -60;//'C.
                                // Same linear scaling as the display, but over -60..160 'C for
                                // firmware D2.05: 0 gives -60, 32768 gives 50, 65535 gives just
                                // under 160. Dividing by 65536 keeps the top count below the high
                                // end.
                                dValue[i] = ((dHigh - dLow) * Convert.ToDouble(iRegs[i])) / (0xffff + 1) + dLow;
                            }
                            else if ((m_byFwVersion[0].ToString("X") == "D2" && m_byFwVersion[1] >= 0x11 || txtVersion.Text.IndexOf("D3.") != -1) && m_byRange[i] == m_byPt385_Neg60To280_RangeCode)
                            {
                                //-60 to +280 'C.
                                double dHigh = 280;//'C.
                                double dLow = -60;//'C.
                                dValue[i] = ((dHigh - dLow) * Convert.ToDouble(iRegs[i])) / (0xffff + 1) + dLow;
                            }
                            else
                            {
                                // All other codes go through the table scaling for the channel's
                                // stored range.
                                dValue[i] = AnalogInput.GetScaledValue(m_Adam4000Type, m_byRange[i], iRegs[i]);
                            }
                        }
                        // The graph receives engineering values. The text boxes below get raw
                        // counts and scale them in RefreshValue.
                        frmWaveScan.RefreshWaveScanGraph(dValue);
                    }
                    #endregion

                    // Same firmware test as the fault-coil reads. Older firmware shows every
                    // channel through the burnout-only overload.
                    if (m_byFwVersion[0].ToString("X") == "D2" && m_byFwVersion[1] >= 0x11 || txtVersion.Text.IndexOf("D3.") != -1)
                    {
                        for (int i = 0; i < m_iChTotal; i++)
                        {
                            // Only channels on the extended Pt100(385) code get the named fault
                            // text. Other channels fall back to the plain burnout coil from
                            // address 201 and its generic status text.
                            if (m_byRange[i] == m_byPt385_Neg60To280_RangeCode)
                            {
                                // Each poll starts the channel clean; the checks below set its
                                // text and status from the fault coils and the hold state.
                                szStatus[i] = string.Empty;
                                bStatus[i] = false;

                                // The order sets priority when several coils are on: Short wins
                                // over Under, Over and Burn.
                                if (Short[i])
                                {
                                    m_szPreChkAiStatus[i] = szStatus[i] = "Short";
                                    bStatus[i] = true;
                                    m_iChkAiStatusFlag[i] = 1;
                                }
                                else if (Under[i])
                                {
                                    m_szPreChkAiStatus[i] = szStatus[i] = "Under";
                                    bStatus[i] = true;
                                    m_iChkAiStatusFlag[i] = 1;
                                }
                                else if (Over[i])
                                {
                                    m_szPreChkAiStatus[i] = szStatus[i] = "Over";
                                    bStatus[i] = true;
                                    m_iChkAiStatusFlag[i] = 1;
                                }
                                else if (Burn[i])
                                {
                                    m_szPreChkAiStatus[i] = szStatus[i] = "Burn";
                                    bStatus[i] = true;
                                    m_iChkAiStatusFlag[i] = 1;
                                }
                                else if (m_iChkAiStatusFlag[i] == 1)
                                {
                                    // The counter is only reset when the latch runs out. If a
                                    // fault comes back during the hold, the hold time already
                                    // counted carries over.
                                    if (m_iChkAiStatusTimeInterval[i] >= m_iChkTimeThreshold)
                                    {
                                        // The hold time is used up, so the flag and counter reset
                                        // and the real value shows on this poll.
                                        m_iChkAiStatusFlag[i] = 0;
                                        m_iChkAiStatusTimeInterval[i] = 0;

                                        bStatus[i] = false;
                                    }
                                    else
                                    {
                                        // Example with m_iInterval 500 and the 3000 ms threshold:
                                        // after the fault clears, six polls still show the old
                                        // text while the counter climbs from 500 to 3000, and the
                                        // seventh shows the value.
                                        m_iChkAiStatusTimeInterval[i] += m_iInterval;

                                        bStatus[i] = true;
                                        szStatus[i] = m_szPreChkAiStatus[i];
                                    }
                                }
                                else
                                {
                                    // No fault and no hold: the value is shown.
                                    bStatus[i] = false;
                                }

                                // Five-argument overload: shows the fault text or uses the fixed
                                // -60..280 'C scaling.
                                RefreshValue(i, ref txtValue[i], bStatus[i], szStatus[i], iRegs[i]);
                            }
                            else
                            {
                                // Four-argument overload: uses the burnout coil from address 201
                                // and the table scaling.
                                RefreshValue(i, ref txtValue[i], bStatus[i], iRegs[i]);
                            }
                        }
                    }
                    else
                    {
                        for (int i = 0; i < m_iChTotal; i++)
                        {
                            RefreshValue(i, ref txtValue[i], bStatus[i], iRegs[i]);
                        }
                    }

                    bOk = true;
                }
                else
                {
                    m_statusBarMain.Items[2].Text += "ReadInputRegs() or ReadCoilStatus() failed;";
                    bOk = false;
                }
                #endregion
            }
            else
            {
                m_statusBarMain.Items[2].Text += "ReadInputRegs() or ReadCoilStatus() failed;";
                bOk = false;
            }

            return bOk;
        }
        #endregion

        #region RefreshValue
        /// <summary>
        /// Text for a channel on the extended Pt100(385) code. A disabled channel shows Disable,
        /// and a set i_bStatus shows the fault name passed in. Otherwise the raw count is scaled
        /// over -60..280 'C and shown in the chosen unit.
        /// </summary>
        private void RefreshValue(int i_iCh, ref System.Windows.Forms.TextBox i_txtCh, bool i_bStatus, string i_szStatus, int i_iValue)
        {
            if (m_bEnable[i_iCh])
            {
                if (i_bStatus)
                {
                    i_txtCh.Text = i_szStatus;
                }
                else
                {
                    float fValue;
                    float fFahrenheit;

                    float fHigh = 280;//'C.
                    float fLow = -60;//'C.
                    // Raw 16-bit register scaled linearly over -60..280 'C: 0 gives -60, 32768
                    // gives 110, 65535 gives just under 280. This overload serves only channels on
                    // the extended Pt100(385) code, so the span is fixed and never taken from the
                    // range table.
                    fValue = ((fHigh - fLow) * Convert.ToSingle(i_iValue)) / 65536 + fLow;

                    // Visible also reads false while the module tab holding cbxTemperature is
                    // hidden. During polling on the data area tab, the else branch below therefore
                    // shows Celsius.
                    if (cbxTemperature.Visible)
                    {
                        if (this.cbxTemperature.SelectedIndex == 0)
                        {
                            i_txtCh.Text = fValue.ToString("#0.00") + " 'C";
                        }
                        else
                        {
                            // Example: -60 'C gives 32 + (-108) = -76 'F; 100 'C gives 212 'F.
                            fFahrenheit = 32 + fValue * 9 / 5;
                            i_txtCh.Text = fFahrenheit.ToString("#0.00") + " 'F";
                        }
                    }
                    else
                    {
                        i_txtCh.Text = fValue.ToString("#0.00") + " 'C";
                    }
                }
            }
            else
            {
                // Disable takes priority over any fault or value.
                i_txtCh.Text = Adam4000_ChannelStatus.Disable.ToString();
            }
        }

        /// <summary>
        /// Text for channels on table ranges, and for every channel on older firmware. A set
        /// i_bStatus comes from the burnout coil and shows Burnout. Values are scaled by the table,
        /// except on D2.05 firmware, which uses a fixed -60..160 'C span for every channel.
        /// </summary>
        private void RefreshValue(int i_iCh, ref System.Windows.Forms.TextBox i_txtCh, bool i_bStatus, int i_iValue)
        {
            if (m_bEnable[i_iCh])
            {
                if (i_bStatus)
                {
                    i_txtCh.Text = Adam4000_ChannelStatus.Burnout.ToString();
                }
                else
                {
                    float fValue, fFahrenheit;

                    #region ***v1.10 add***
                    if (txtVersion.Text.StartsWith("D2.05"))
                    {
                        //-60 to +160 'C.
                        float fHigh = 160;//'C.
                        float fLow = -60;//'C.
                        // Example: a raw 16384 gives 220 * 16384 / 65536 - 60 = -5 'C.
                        fValue = ((fHigh - fLow) * Convert.ToSingle(i_iValue)) / (0xffff + 1) + fLow;
                    }
                    else
                    {
                        fValue = AnalogInput.GetScaledValue(this.m_Adam4000Type, this.m_byRange[i_iCh], i_iValue);
                    }
                    #endregion

                    // The unit choice is repeated in the else branch because Visible also reads
                    // false while the module tab is hidden. Adam_4015 never shows this combo, so
                    // it always takes the else branch.
                    if (cbxTemperature.Visible)
                    {
                        //***D2.xx or D3.xx(begin)
                        if (this.cbxTemperature.SelectedIndex == 0)
                        {
                            i_txtCh.Text = fValue.ToString("#0.00") + " 'C";
                        }
                        else
                        {
                            fFahrenheit = 32 + fValue * 9 / 5;
                            i_txtCh.Text = fFahrenheit.ToString("#0.00") + " 'F";
                        }
                        //***D2.xx or D3.xx(end)
                    }
                    else
                    {
                        //***D1.xx(begin)
                        if (this.m_Adam4000Type == Adam4000Type.Adam_4015 && this.m_byRange[i_iCh] == 0x0B)
                        {
                            // For Adam_4015, range code 0x0B is shown in mV and every other code
                            // in 'C; that type has no Fahrenheit option.
                            i_txtCh.Text = fValue.ToString("#0.00") + " mV";
                        }
                        else if (this.m_Adam4000Type == Adam4000Type.Adam_4015)
                        {
                            i_txtCh.Text = fValue.ToString("#0.00") + " 'C";
                        }
                        else if (cbxTemperature.SelectedIndex == 0)
                        {
                            // The remaining types follow cbxTemperature, where index 0 is Celsius
                            // as filled by the constructor.
                            i_txtCh.Text = fValue.ToString("#0.00") + " 'C";
                        }
                        else
                        {
                            fFahrenheit = 32 + fValue * 9 / 5;
                            i_txtCh.Text = fFahrenheit.ToString("#0.00") + " 'F";
                        }
                        //***D1.xx(end)
                    }
                }
            }
            else
            {
                i_txtCh.Text = Adam4000_ChannelStatus.Disable.ToString();
            }
        }
        #endregion

        #region RefreshChannelEnable
        /// <summary>
        /// Reads the enable mask from register 221 into m_bEnable and mirrors it in the six check
        /// boxes, so the boxes show the module's state rather than unsaved clicks. When the read
        /// fails it returns false and leaves both unchanged.
        /// </summary>
        private bool RefreshChannelEnable()
        {
            int ch;
            byte[] byEnable;
            if( adamCom.Modbus(m_iAddr).ReadInputRegs(221 , 1 , out byEnable) )
            {
                // Example: a low byte of 0x05 enables Ch-0 and Ch-2; 0x3F enables all six.
                for(ch = 0; ch < this.m_iChTotal;ch++)
                {
                    // Register 221 holds the channel enable mask, one bit per channel with bit 0
                    // for Ch-0. Only the second returned byte is tested, so the mask must fit in
                    // the low byte; six channels use bits 0..5.
                    m_bEnable[ch] = ( ( byEnable[1] & (1 << ch) ) > 0 );
                }

                // The check boxes are fixed at six, so m_bEnable must have at least six entries.
                // With m_iChTotal below six this would index out of range.
                this.chkboxCh0.Checked = m_bEnable[0];
                this.chkboxCh1.Checked = m_bEnable[1];
                this.chkboxCh2.Checked = m_bEnable[2];
                this.chkboxCh3.Checked = m_bEnable[3];
                this.chkboxCh4.Checked = m_bEnable[4];
                this.chkboxCh5.Checked = m_bEnable[5];

                return true;
            }
            else
            {
                m_statusBarMain.Items[2].Text += "ReadInputRegs() failed;";
                return false;
            }
        }
        #endregion

        #region RefreshModbusValue – v1.10 modify
        /// <summary>
        /// Register view of one poll. It reads the raw values from register 1 onward and writes
        /// decimal, hex and a range description into each channel's row. Range codes and enable
        /// flags are the ones last read by the other refresh methods; this method reads neither.
        /// </summary>
        private bool RefreshModbusValue()
        {
            int iReg = 1;
            // The same table count the constructor used for m_iChTotal, so it matches the number
            // of list rows.
            int iCount = AnalogInput.GetChannelTotal(this.m_Adam4000Type);
            int ch, value;
            string szInputRange;
            int[] regs;
            if(adamCom.Modbus(m_iAddr).ReadInputRegs(iReg , iCount , out regs))
            {
                for (ch = 0; ch < iCount; ch++)
                {
                    szInputRange = AnalogInput.GetRangeName(this.m_Adam4000Type, this.m_byRange[ch]);
                    // Only the label is changed for D2.05; the range code and raw value shown are
                    // untouched.
                    if (szInputRange == "Pt1000 -40~160 'C" && txtVersion.Text == "D2.05")
                    {
                        szInputRange = "Pt1000 -60~160 'C";
                    }

                    #region ***v1.10 add*** [D][2003/7/25](r)
                    // The extended code has no table name, so an empty name together with that
                    // code gets its label here.
                    if (szInputRange == string.Empty && m_byRange[ch] == m_byPt385_Neg60To280_RangeCode)
                    {
                        szInputRange = "Pt100(385) -60~280 'C";
                    }
                    #endregion

                    if (this.m_bEnable[ch])
                    {
                        value = regs[ch];//v1.10 modify
                        listViewModbus.Items[ch].SubItems[2].Text = value.ToString();
                        // Example: a raw 32768 shows as 32768 and 8000.
                        listViewModbus.Items[ch].SubItems[3].Text = value.ToString("X4");
                        listViewModbus.Items[ch].SubItems[4].Text = "Ch-" + ch.ToString() + " : " + szInputRange;
                    }
                    else
                    {
                        // Disabled channels keep the placeholder values but still show their
                        // range.
                        listViewModbus.Items[ch].SubItems[2].Text = "*****";
                        listViewModbus.Items[ch].SubItems[3].Text = "****";
                        listViewModbus.Items[ch].SubItems[4].Text = "Ch-" + ch.ToString() + " : " + szInputRange;
                    }
                }

                return true;
            }

            // A failed read adds no status text here, but timer1_Tick still counts it as a
            // failure.
            return false;
        }
        #endregion


        #region tabControlChannel_SelectedIndexChanged (v1.10.32 modify)
        /// <summary>
        /// Entry point for polling. Changing tabs stops the timer and clears status items 1 and 2
        /// first, so no tick runs during the reads below and error text starts fresh on each visit.
        /// </summary>
        private void tabControlChannel_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            this.timer1.Enabled = false;//***v1.10 modify***
            this.m_statusBarMain.Items[1].BackColor = Color.White;//***v1.10 add*** [D][2003/1/15]
            this.m_statusBarMain.Items[1].Text = "";
            this.m_statusBarMain.Items[2].Text = "";

            // Tab 0 shows module settings and stops polling. Any other tab reloads ranges, and the
            // enable mask when the channel page is open, before polling starts again.
            if (tabControlChannel.SelectedIndex == 0)//***v1.10 modify*** [D][2003/1/21]
            {
                // Returning to the module tab reads the firmware again and may rebuild the range
                // list. Polling stays off.
                RefreshConfiguration();
            }
            else
            {
                #region ***v1.10 modify***
                if (cbxChannel.SelectedIndex >= 0)
                {
                    // Only the selected channel's code is refreshed here; the other entries of
                    // m_byRange keep what they held.
                    RefreshChannelRange(cbxChannel.SelectedIndex);
                }
                else
                {
                    RefreshAllRange();
                    // Setting the index fires cbxChannel_SelectedIndexChanged, which reads the
                    // channel 0 range and turns the timer back on.
                    cbxChannel.SelectedIndex = 0;
                }
                #endregion

                // The enable mask is read only when the channel page is the inner tab. Opening the
                // data area with the Modbus page showing uses the last mask read.
                if (tabControlModbus.SelectedIndex == 0)//***v1.10 add*** [D][2003/1/21]
                {
                    RefreshChannelEnable();
                }

                // A fresh fail count gives the module six more tries before timer1_Tick suspends
                // polling.
                this.m_iFailCount = 0;
                this.timer1.Enabled = true;
            }
        }
        #endregion


        #region timer1_Tick (v1.10 modify)
        /// <summary>
        /// Each tick polls once through the inner tab's reader and reports in status item 1.
        /// Success shows green with the scan count, and failure shows yellow with the current run
        /// of failures.
        /// </summary>
        private void timer1_Tick(object sender, System.EventArgs e)
        {
            #region ***v1.10.24 add*** [D][2003/8/6](m)
            // Ticks do nothing unless the data area tab is shown.
            if (this.tabControlChannel.SelectedIndex == 1)
            #endregion
            {
                m_statusBarMain.Items[1].ForeColor = Color.Black;//***v1.10 add*** [D][2003/1/15]
                this.m_statusBarMain.Items[1].Text = "Polling (Interval=" + this.timer1.Interval.ToString() + "ms): ";

                bool bScanOk;
                // Inner tab 0 is the channel page with scaled values; any other index is the
                // Modbus register list.
                if (tabControlModbus.SelectedIndex == 0)
                {
                    bScanOk = RefreshAIValues();
                }
                else
                {
                    bScanOk = RefreshModbusValue();
                }

                if (bScanOk)
                {
                    this.m_iScanCount++;
                    // One success ends a run of failures, so only consecutive failures lead to
                    // suspension.
                    this.m_iFailCount = 0;

                    m_statusBarMain.Items[1].BackColor = Color.Lime;
                    this.m_statusBarMain.Items[1].Text += this.m_iScanCount.ToString() + " times...";
                }
                else
                {
                    this.m_iFailCount++;

                    m_statusBarMain.Items[1].BackColor = Color.Yellow;
                    this.m_statusBarMain.Items[1].Text += this.m_iFailCount.ToString() + " failures...";
                }

                //***v1.10 add*** [D][2003/2/20](s)
                if (this.m_iFailCount > 5)
                {
                    // Example: failures 1 to 5 keep polling, and the sixth in a row stops the
                    // timer. It stays off until a tab change or a handler that re-enables it runs.
                    this.timer1.Enabled = false;
                    
                    this.m_statusBarMain.Items[1].BackColor = Color.Red;
                    this.m_statusBarMain.Items[1].ForeColor = Color.White;
                    this.m_statusBarMain.Items[1].Text += " polling suspended!!";

                    // The timer is already off, so no further ticks queue up while this modal box
                    // is open.
                    MessageBox.Show("Failed more than 5 times! Please check the physical connection!", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                }

                // This also runs on every tick while m_iScanCount is 0, for example during the
                // first failures.
                if (m_iScanCount % 50 == 0)
                {
                    GC.Collect();
                }
            }
        }
        #endregion

        #region btnApplyCh_Click
        /// <summary>
        /// Writes the check boxes to register 221 as a channel enable mask, then reads the mask
        /// back so m_bEnable and the boxes follow the module.
        /// </summary>
        private void btnApplyCh_Click(object sender, System.EventArgs e)
        {
            byte count = 0;

            // Polling pauses so no tick sends a Modbus request during the write or while a message
            // box is open.
            this.timer1.Enabled = false;
            
            // Builds the enable mask written back to register 221. Each box adds its bit weight,
            // for example Ch-0 + Ch-2 + Ch-5 = 1 + 4 + 32 = 37. The total is at most 63, so it
            // fits in a byte.
            if (this.chkboxCh0.Checked) count += Convert.ToByte(1);
            if (this.chkboxCh1.Checked) count += Convert.ToByte(2);
            if (this.chkboxCh2.Checked) count += Convert.ToByte(4);
            if (this.chkboxCh3.Checked) count += Convert.ToByte(8);
            if (this.chkboxCh4.Checked) count += Convert.ToByte(16);
            if (this.chkboxCh5.Checked) count += Convert.ToByte(32);
            
            if( adamCom.Modbus(m_iAddr).PresetSingleReg( 221 , Convert.ToInt32(count) ) )
            {
                System.Windows.Forms.MessageBox.Show("Set channels done!", "Information");
                // On failure nothing is read back, so m_bEnable keeps the earlier mask while the
                // boxes keep the user's clicks.
                RefreshChannelEnable();
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("Set channels failed!", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand, System.Windows.Forms.MessageBoxDefaultButton.Button1);
            }

            // Polling resumes whichever way the write went, even if it had been suspended after
            // repeated failures.
            this.timer1.Enabled = true;
        }
        #endregion

        #region cbxTemperature_SelectedIndexChanged (v1.10 modify)
        /// <summary>
        /// Rebuilds cbxInputRange for the chosen unit. The constructor sets SelectedIndex before it
        /// builds its own list, so this first runs during construction and reads register 213 while
        /// txtVersion is still empty. The constructor then clears that list and rebuilds it.
        /// </summary>
        private void cbxTemperature_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Rebuilding the list clears the current selection. The Fahrenheit branch lists only
            // thermistor names, so combo indexes there no longer match table codes.
            cbxInputRange.Items.Clear();

            //***D2.xx or D3.xx(begin)
            if (cbxTemperature.SelectedIndex == 0)
            {
                int iRangeTotal = AnalogInput.GetRangeTotal(this.m_Adam4000Type);

                #region ***v1.10 add*** [D][2003/1/21]
                // Same 4015T firmware test as the constructor: a second version character of "A"
                // adds one table range.
                if (m_Adam4000Type == Adam4000Type.Adam_4015T)
                {
                    byte[] byFWVer;
                    if (adamCom.Modbus(m_iAddr).ReadInputRegs(213, 1, out byFWVer))
                    {
                        try
                        {
                            string sFWVer = byFWVer[0].ToString("X") + "." + byFWVer[1].ToString("X2");
                            if (sFWVer.Substring(1, 1) == "A")
                            {
                                iRangeTotal++;
                            }
                        }
                        catch { }
                    }
                    else
                    {
                        m_statusBarMain.Items[2].Text += "ReadInputRegs(213) failed;";
                    }
                }
                #endregion

                for (int i = 0; i < iRangeTotal; i++)
                {
                    //v1.10 add[D][2003/2/20]
                    if (AnalogInput.GetRangeName(m_Adam4000Type, AnalogInput.GetRangeCode(m_Adam4000Type, (byte)i)) == "Pt1000 -40~160 'C" && txtVersion.Text == "D2.05")
                    {
                        // Same D2.05 relabel as RefreshConfiguration; list positions still match
                        // table codes.
                        cbxInputRange.Items.Add("Pt1000 -60~160 'C");
                    }
                    else
                    {
                        cbxInputRange.Items.Add(AnalogInput.GetRangeName(m_Adam4000Type, AnalogInput.GetRangeCode(m_Adam4000Type, (byte)i)));
                    }
                }
            }
            //***D2.xx or D3.xx(end)
            else
            {
                //***D1.xx(begin)
                cbxInputRange.Items.Add("Thermistor 3K 32~212 'F");
                // Fahrenheit lists fixed names only, whatever the range table holds.
                cbxInputRange.Items.Add("Thermistor 10K 32~212 'F");

                #region ***v1.10 add*** [D][2003/1/21]
                if (m_Adam4000Type == Adam4000Type.Adam_4015T)
                {
                    byte[] byFWVer;
                    if (adamCom.Modbus(m_iAddr).ReadInputRegs(213, 1, out byFWVer))
                    {
                        try
                        {
                            string sFWVer = byFWVer[0].ToString("X") + "." + byFWVer[1].ToString("X2");
                            if (sFWVer.Substring(1, 1) == "A")
                            {
                                // The firmware test that adds a table range in Celsius adds a
                                // third Fahrenheit name here.
                                this.cbxInputRange.Items.Add("Thermistor 10K -58~212 'F");
                            }
                        }
                        catch { }
                    }
                    else
                    {
                        m_statusBarMain.Items[2].Text += "ReadInputRegs(213) failed;";
                    }
                }
                #endregion
                //***D1.xx(end)
            }
        }
        #endregion


        #region cbxChannel_SelectedIndexChanged (v1.10 modify)
        /// <summary>
        /// Runs when the user picks a channel and whenever code sets cbxChannel.SelectedIndex to a
        /// different value, as the tab handler, btnApplyRange_Click and
        /// cbRangeFollowCH0_CheckedChanged do. It reads the new channel's range and selects it in
        /// cbxInputRange. Polling is paused for the read and always switched on afterwards.
        /// </summary>
        private void cbxChannel_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            //***v1.10 add***
            this.timer1.Enabled = false;
            RefreshChannelRange(this.cbxChannel.SelectedIndex);
            this.timer1.Enabled = true;
        }
        #endregion

        #region btnApplyRange_Click (v1.10 modify)
        /// <summary>
        /// Writes the range chosen in cbxInputRange to the module: to every channel in follow mode,
        /// otherwise to the selected channel. The list position becomes a code through
        /// GetRangeCode, except for the extended Pt100(385) entry on firmware that supports it.
        /// Polling is off during the writes and on again at the end.
        /// </summary>
        private void btnApplyRange_Click(object sender, System.EventArgs e)
        {
            #region ***v1.10 add***
            int ch;
            byte byRangeCode;
            bool bOk = false;

            this.timer1.Enabled = false;

            if (cbRangeFollowCH0.Checked)
            {
                // In follow mode every channel gets the range chosen while channel 0 is selected.
                // This setter also reloads channel 0 and restarts the timer before the writes
                // below.
                cbxChannel.SelectedIndex = 0;

                // The progress window stays open during the writes and is closed on both outcomes.
                FormPrompt fPrompt = new FormPrompt();

                fPrompt.label1.Text = "Set InputRange.....";
                fPrompt.Show();
                fPrompt.IncreaseBar(5);
                fPrompt.Update();
                // Mapping a position to a code holds only while list positions match table codes,
                // as the constructor and RefreshConfiguration build the list.
                byRangeCode = AnalogInput.GetRangeCode(this.m_Adam4000Type, cbxInputRange.SelectedIndex);
                // The last combo entry is the extended Pt100(385) item added after the table
                // ranges. On firmware that supports it, the entry carries no table code, so the
                // dedicated range code is written instead.
                if (cbxInputRange.SelectedIndex == cbxInputRange.Items.Count - 1 && cbxInputRange.Text == "Pt100(385) -60~280 'C")
                {
                    if (m_byFwVersion[0].ToString("X") == "D2" && m_byFwVersion[1] >= 0x11 || txtVersion.Text.IndexOf("D3.") != -1)
                    {
                        byRangeCode = m_byPt385_Neg60To280_RangeCode;
                    }
                }
                // Writes channels in order and stops at the first failed write. Channels before
                // the failure keep the new range, and later ones keep their old range.
                for (ch = 0; ch < m_iChTotal; ch++)
                {
                    bOk = adamCom.Modbus(m_iAddr).PresetSingleReg(201 + ch, byRangeCode);
                    // Progress goes 10, 20, ... with the channel index, then 100 on success. This
                    // assumes IncreaseBar takes an absolute position.
                    fPrompt.IncreaseBar(10 + 10 * ch);
                    fPrompt.Update();
                    if (!bOk)
                    {
                        break;
                    }
                }
                if (bOk)
                {
                    fPrompt.IncreaseBar(100);
                    fPrompt.Update();
                    fPrompt.Close();
                    fPrompt = null;
                }
                else
                {
                    fPrompt.Close();
                    fPrompt = null;
                }
                #region ***v1.10 add*** [D][2003/1/21]
                if (bOk)
                {
                    System.Windows.Forms.MessageBox.Show("Change all slot configuration done!", "Information");
                    // Reloads m_byRange for every channel; cbxInputRange keeps its current
                    // selection.
                    RefreshAllRange();
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Change slot configuration failed!", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                }
                #endregion
            }
            else
            {
                // The channel comes straight from the combo position, which equals the channel
                // number.
                ch = this.cbxChannel.SelectedIndex;
                byRangeCode = AnalogInput.GetRangeCode(this.m_Adam4000Type, cbxInputRange.SelectedIndex);
                if (cbxInputRange.SelectedIndex == cbxInputRange.Items.Count - 1 && cbxInputRange.Text == "Pt100(385) -60~280 'C")
                {
                    if (m_byFwVersion[0].ToString("X") == "D2" && m_byFwVersion[1] >= 0x11 || txtVersion.Text.IndexOf("D3.") != -1)
                    {
                        byRangeCode = m_byPt385_Neg60To280_RangeCode;
                    }
                }
                // Register 201 + ch holds that channel's range; channel 3 writes register 204.
                if (adamCom.Modbus(m_iAddr).PresetSingleReg(201 + ch, byRangeCode))
                {
                    System.Windows.Forms.MessageBox.Show("Change input range done!", "Information");
                    // Reading back selects the code the module actually stored.
                    RefreshChannelRange(ch);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Change input range failed!", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                }
            }
            #endregion

            this.timer1.Enabled = true;
        }
        #endregion


        #region cbRangeFollowCH0_CheckedChanged (v1.10.32 add)
        /// <summary>
        /// Follow mode locks the channel choice at 0. When the index changes,
        /// cbxChannel_SelectedIndexChanged reads channel 0's range and restarts polling.
        /// </summary>
        private void cbRangeFollowCH0_CheckedChanged(object sender, System.EventArgs e)
        {
            if (cbRangeFollowCH0.Checked)
            {
                cbxChannel.SelectedIndex = 0;
                cbxChannel.Enabled = false;
            }
            else
            {
                // Unchecking only unlocks the combo; ranges already written stay as they are.
                cbxChannel.Enabled = true;
            }
        }
        #endregion

        #region btnWaveScan_Click (v1.10.32 modify)
        /// <summary>
        /// Opens the trend chart for all channels with per-channel bounds and units.
        /// RefreshAIValues feeds the chart while it is shown.
        /// </summary>
        private void btnWaveScan_Click(object sender, System.EventArgs e)
        {
            this.timer1.Enabled = false;

            float[] fUpper = new float[m_iChTotal];
            float[] fLower = new float[m_iChTotal];
            string[] szUnit = new string[m_iChTotal];
            for (int ch = 0; ch < m_iChTotal; ch++)
            {
                // On D2 (0x11 or later) and D3 firmware only extended-code channels use the fixed
                // -60..280 'C bounds; the others take their range's bounds.
                if ((m_byFwVersion[0].ToString("X") == "D2" && m_byFwVersion[1] >= 0x11 || txtVersion.Text.IndexOf("D3.") != -1) && m_byRange[ch] == m_byPt385_Neg60To280_RangeCode)
                {
                    fUpper[ch] = 280;//---->'C.
                    fLower[ch] = -60;//---->'C.
                    szUnit[ch] = "'C";
                }
                else
                {
                    // Bounds and unit come from the range table for the channel's code as held in
                    // m_byRange.
                    AnalogInput.GetRangeHighLow(this.m_Adam4000Type, m_byRange[ch], out fUpper[ch], out fLower[ch]);
                    szUnit[ch] = AnalogInput.GetUnitName(this.m_Adam4000Type, m_byRange[ch]);
                }
            }

            // Drops any earlier reference; after each dialog the field is already reset to null.
            if (frmWaveScan != null)
                frmWaveScan = null;

            // The chart receives the timer and the enable array by reference and may change the
            // interval. The interval is restored after the modal dialog closes.
            frmWaveScan = new Advantech.IOUserCtl.FormWaveScan(m_Adam4000Type.ToString(), ref this.timer1, ref this.m_bEnable, this.m_iChTotal, ref fUpper, ref fLower, ref szUnit, this.m_iInterval);
            // Modal: the code after this call runs only once the chart is closed, and frmWaveScan
            // is non-null only during that time.
            frmWaveScan.ShowDialog();
            frmWaveScan.Dispose();
            frmWaveScan = null;

            timer1.Interval = this.m_iInterval;

            // Polling resumes after the chart closes, even if it was suspended before it opened.
            this.timer1.Enabled = true;
        }
        #endregion

    }
}
