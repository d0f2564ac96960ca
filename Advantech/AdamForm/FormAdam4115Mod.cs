/*
 * Configures and polls an ADAM-4115 analog input module over Modbus RTU, using a connection and
 * status strip shared with the caller. The constructor builds the combo boxes and list rows, and
 * Load shows the address and firmware version. Selecting the data tab reads the range codes and
 * enable mask, then starts timer1. Each tick writes values into whichever inner list is showing.
 * m_byRange and m_bEnable cache the device's range codes and enable bits, and scaling,
 * descriptions and the trend window all read them, so they must be filled before they are relied
 * on. Every handler that talks to the device turns the timer off first and back on afterwards, so
 * polls never interleave with writes or dialogs.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Advantech.Adam;               // Reference Advantech.Adam.dll

namespace Advantech.AdamForm
{
	public class FormAdam4115Mod : System.Windows.Forms.Form
	{
        private System.Windows.Forms.TabControl tabControlChannel;

        private System.Windows.Forms.TabPage tabPageModule;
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
        private System.Windows.Forms.TabPage tabPageModbus;
        private System.Windows.Forms.ListView listViewModbus;
        private System.Windows.Forms.ColumnHeader columnHeaderLocation;
        private System.Windows.Forms.ColumnHeader columnHeaderType;
        private System.Windows.Forms.ColumnHeader columnHeaderValDec;
        private System.Windows.Forms.ColumnHeader columnHeaderValHex;
        private System.Windows.Forms.ColumnHeader columnHeaderDescription;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Timer timer1;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TreeView m_ComTree;
        private System.Windows.Forms.StatusStrip	m_statusBarMain;

		/// <summary>
		/// The connection comes in from the caller by ref. Every read and write goes through
		/// Modbus(m_iAddr) on it, so this form only ever addresses its one module.
		/// </summary>
		private Advantech.Adam.AdamCom adamCom;
		
		private Advantech.Adam.Adam4000Type m_Adam4000Type;
		/// <summary>
		/// Range code per channel, indexed by channel number. It stays all zeros until
		/// RefreshChannelRange or RefreshAllRange has run, and scaling, unit names and trend limits
		/// use whatever it holds.
		/// </summary>
		private byte[] m_byRange;
		/// <summary>
		/// Enable flag per channel, taken from the bit mask in register 221. It starts all false,
		/// so every value shows "*****" until the mask has been read.
		/// </summary>
		private bool[] m_bEnable;
		private int m_iAddr;
		private int m_iChTotal;
		private int m_iBaud;
		/// <summary>
		/// Polling period in milliseconds. It is applied in Load and reapplied after the trend
		/// window, which may change the timer's interval.
		/// </summary>
		private int m_iInterval;
		/// <summary>
		/// m_iFailCount counts consecutive failed ticks and is reset by any success or tab change.
		/// m_iScanCount counts successful ticks over the form's lifetime.
		/// </summary>
		private int m_iFailCount, m_iScanCount;
		private System.Windows.Forms.CheckBox cbEnableAll;
        private System.Windows.Forms.ListView listViewChannel;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.CheckBox cbRangeFollowCH0;
        private System.Windows.Forms.Button btnWaveScan;
        private ColumnHeader columnHeader3;
        /// <summary>
        /// Set only while the trend dialog is open, and RefreshAIValues feeds it only then.
        /// </summary>
        Advantech.IOUserCtl.FormWaveScan frmWaveScan = null;

		/// <summary>
		/// The status strip must have at least three items, because Items[0], Items[1] and Items[2]
		/// are written directly. The wait cursor set here is cleared at the end of Load.
		/// </summary>
		public FormAdam4115Mod(ref StatusStrip statusBarMain, ref TreeView tree, ref AdamCom adamCom, int i_iAddr, Adam4000Type i_Adam4000Type, int i_iBaud, int i_iInterval)
		{
			Cursor.Current = Cursors.WaitCursor;
			
			InitializeComponent();

			m_ComTree = tree;
			m_statusBarMain = statusBarMain;
			this.adamCom = adamCom;

			m_iAddr = i_iAddr;
			m_Adam4000Type = i_Adam4000Type;
			m_iBaud = i_iBaud;
			m_iInterval = i_iInterval;

			txtBaudrate.Text = i_iBaud.ToString() + " bps" ;
			txtProtocol.Text = Adam_Protocol.MODBUS_RTU.ToString();
			lblTitle.Text = "ADAM-4115 (MODBUS)";
			m_statusBarMain.Items[0].Text = "ADAM-4115:";

			// Both list views get exactly m_iChTotal rows and both arrays this length. This keeps
			// Items[i], m_byRange[i] and m_bEnable[i] indexing aligned everywhere else.
			m_iChTotal = AnalogInput.GetChannelTotal(m_Adam4000Type);
			//Create ComboBox Items
			int i;
			for( i = 0 ; i < m_iChTotal ; i++ )
			{
				cbxChannel.Items.Add(i.ToString());
			}
			int iTotal;
			// The newer threshold is tested first, so a module meeting both gets the larger range
			// table. cbxInputRange indexes this table, not range codes; GetRangeCode and
			// GetRangeIndex convert between them.
			if (UtClass.ModbusChkFwSup(ref adamCom, m_iAddr, 4.13f) == 1)
				iTotal = AnalogInput.GetRangeTotalEx2(m_Adam4000Type);
			else if (UtClass.ModbusChkFwSup(ref adamCom, m_iAddr, 4.00f) == 1)
				iTotal = AnalogInput.GetRangeTotalEx(m_Adam4000Type);
			else
				iTotal = AnalogInput.GetRangeTotal(m_Adam4000Type);
			for( i = 0 ; i < iTotal ; i++)
			{
				cbxInputRange.Items.Add(AnalogInput.GetRangeName(m_Adam4000Type, AnalogInput.GetRangeCode(m_Adam4000Type, i)));
			}
			// Initiate Modbus locations
			int j = 40000;  // Base address = 40001
			for( i = 0 ; i < m_iChTotal ; i++ )
			{
				// Incremented before use, so channel 0 shows 40001 and channel 3 shows 40004,
				// matching the reads that start at register 1.
				j++;
				listViewModbus.Items.Add(new ListViewItem(j.ToString()));
				listViewModbus.Items[i].SubItems.Add("Word");
				listViewModbus.Items[i].SubItems.Add("*****");
				listViewModbus.Items[i].SubItems.Add("****");
				listViewModbus.Items[i].SubItems.Add("----");
			}

            m_byRange = new byte[m_iChTotal];
			m_bEnable = new bool[m_iChTotal];
			for( i = 0 ; i < m_iChTotal ; i++ )
			{
				listViewChannel.Items.Add(new ListViewItem(i.ToString()));
				listViewChannel.Items[i].SubItems.Add("*****");
				listViewChannel.Items[i].SubItems.Add("*****");
			}
		}

		/// <summary>
		/// Clean up any resources being used.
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAdam4115Mod));
            this.tabControlChannel = new System.Windows.Forms.TabControl();
            this.tabPageModule = new System.Windows.Forms.TabPage();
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
            this.cbEnableAll = new System.Windows.Forms.CheckBox();
            this.listViewChannel = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.btnApplyCh = new System.Windows.Forms.Button();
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
            this.tabControlChannel.Location = new System.Drawing.Point(8, 32);
            this.tabControlChannel.Name = "tabControlChannel";
            this.tabControlChannel.SelectedIndex = 0;
            this.tabControlChannel.Size = new System.Drawing.Size(552, 384);
            this.tabControlChannel.TabIndex = 2;
            this.tabControlChannel.SelectedIndexChanged += new System.EventHandler(this.tabControlChannel_SelectedIndexChanged);
            // 
            // tabPageModule
            // 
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
            // txtBaudrate
            // 
            this.txtBaudrate.Location = new System.Drawing.Point(136, 48);
            this.txtBaudrate.Name = "txtBaudrate";
            this.txtBaudrate.ReadOnly = true;
            this.txtBaudrate.Size = new System.Drawing.Size(168, 20);
            this.txtBaudrate.TabIndex = 0;
            // 
            // txtProtocol
            // 
            this.txtProtocol.Location = new System.Drawing.Point(136, 112);
            this.txtProtocol.Name = "txtProtocol";
            this.txtProtocol.ReadOnly = true;
            this.txtProtocol.Size = new System.Drawing.Size(168, 20);
            this.txtProtocol.TabIndex = 1;
            // 
            // txtAddrDec
            // 
            this.txtAddrDec.Location = new System.Drawing.Point(232, 16);
            this.txtAddrDec.Name = "txtAddrDec";
            this.txtAddrDec.ReadOnly = true;
            this.txtAddrDec.Size = new System.Drawing.Size(40, 20);
            this.txtAddrDec.TabIndex = 2;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(16, 112);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(112, 24);
            this.label7.TabIndex = 3;
            this.label7.Text = "Protocol:";
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(184, 16);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(32, 24);
            this.label6.TabIndex = 4;
            this.label6.Text = "Hex";
            // 
            // txtAddrHex
            // 
            this.txtAddrHex.Location = new System.Drawing.Point(136, 16);
            this.txtAddrHex.Name = "txtAddrHex";
            this.txtAddrHex.ReadOnly = true;
            this.txtAddrHex.Size = new System.Drawing.Size(40, 20);
            this.txtAddrHex.TabIndex = 5;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(280, 16);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(32, 24);
            this.label5.TabIndex = 6;
            this.label5.Text = "Dec";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(16, 48);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(112, 24);
            this.label3.TabIndex = 7;
            this.label3.Text = "Baudrate:";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(16, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(112, 24);
            this.label2.TabIndex = 8;
            this.label2.Text = "Address:";
            // 
            // txtVersion
            // 
            this.txtVersion.Location = new System.Drawing.Point(136, 80);
            this.txtVersion.Name = "txtVersion";
            this.txtVersion.ReadOnly = true;
            this.txtVersion.Size = new System.Drawing.Size(168, 20);
            this.txtVersion.TabIndex = 9;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(16, 80);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(112, 24);
            this.label1.TabIndex = 10;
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
            this.cbRangeFollowCH0.Location = new System.Drawing.Point(264, 80);
            this.cbRangeFollowCH0.Name = "cbRangeFollowCH0";
            this.cbRangeFollowCH0.Size = new System.Drawing.Size(112, 24);
            this.cbRangeFollowCH0.TabIndex = 20;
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
            this.tabPageChannel.Controls.Add(this.cbEnableAll);
            this.tabPageChannel.Controls.Add(this.listViewChannel);
            this.tabPageChannel.Controls.Add(this.btnApplyCh);
            this.tabPageChannel.Location = new System.Drawing.Point(4, 23);
            this.tabPageChannel.Name = "tabPageChannel";
            this.tabPageChannel.Size = new System.Drawing.Size(520, 181);
            this.tabPageChannel.TabIndex = 0;
            this.tabPageChannel.Text = "Channel setting";
            // 
            // btnWaveScan
            // 
            this.btnWaveScan.Location = new System.Drawing.Point(408, 128);
            this.btnWaveScan.Name = "btnWaveScan";
            this.btnWaveScan.Size = new System.Drawing.Size(104, 32);
            this.btnWaveScan.TabIndex = 22;
            this.btnWaveScan.Text = "Trend Log";
            this.btnWaveScan.Click += new System.EventHandler(this.btnWaveScan_Click);
            // 
            // cbEnableAll
            // 
            this.cbEnableAll.Location = new System.Drawing.Point(408, 59);
            this.cbEnableAll.Name = "cbEnableAll";
            this.cbEnableAll.Size = new System.Drawing.Size(112, 24);
            this.cbEnableAll.TabIndex = 21;
            this.cbEnableAll.Text = "Enable all";
            this.cbEnableAll.CheckedChanged += new System.EventHandler(this.cbEnableAll_CheckedChanged);
            // 
            // listViewChannel
            // 
            this.listViewChannel.CheckBoxes = true;
            this.listViewChannel.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3});
            this.listViewChannel.Location = new System.Drawing.Point(8, 3);
            this.listViewChannel.Name = "listViewChannel";
            this.listViewChannel.Size = new System.Drawing.Size(384, 176);
            this.listViewChannel.TabIndex = 20;
            this.listViewChannel.UseCompatibleStateImageBehavior = false;
            this.listViewChannel.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Channel";
            this.columnHeader1.Width = 64;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Value";
            this.columnHeader2.Width = 102;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "IntputRange";
            this.columnHeader3.Width = 187;
            // 
            // btnApplyCh
            // 
            this.btnApplyCh.Location = new System.Drawing.Point(408, 24);
            this.btnApplyCh.Name = "btnApplyCh";
            this.btnApplyCh.Size = new System.Drawing.Size(104, 32);
            this.btnApplyCh.TabIndex = 4;
            this.btnApplyCh.Text = "Apply change";
            this.btnApplyCh.Click += new System.EventHandler(this.btnApplyCh_Click);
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
            // FormAdam4115Mod
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(576, 430);
            this.Controls.Add(this.tabControlChannel);
            this.Controls.Add(this.lblTitle);
            this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormAdam4115Mod";
            this.Text = "FormAdam4115Mod";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Closing += new System.ComponentModel.CancelEventHandler(this.FormAdam4115Mod_Closing);
            this.Load += new System.EventHandler(this.FormAdam4115Mod_Load);
            this.tabControlChannel.ResumeLayout(false);
            this.tabPageModule.ResumeLayout(false);
            this.tabPageModule.PerformLayout();
            this.tabPageDataArea.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.tabControlModbus.ResumeLayout(false);
            this.tabPageChannel.ResumeLayout(false);
            this.tabPageModbus.ResumeLayout(false);
            this.ResumeLayout(false);

        }

		/// <summary>
		/// Runs after the constructor, so the controls and the channel count exist before the first
		/// device read.
		/// </summary>
		private void FormAdam4115Mod_Load(object sender, System.EventArgs e)
		{

			// The timer is not started here; polling begins only when the data tab is selected.
			this.RefreshConfiguration();

			m_iFailCount = 0;
			m_iScanCount = 0;
			// Timer.Interval throws for values below 1, so m_iInterval must be positive.
			timer1.Interval = m_iInterval;
			Cursor.Current = Cursors.Default;
		}

		private void FormAdam4115Mod_Closing(object sender, CancelEventArgs e)
		{
			// Stops polling so no tick touches the shared status bar after the form closes.
			timer1.Enabled = false;
		}

		/// <summary>
		/// Reads four input registers from 211. The address boxes are filled only on success, so a
		/// failed read leaves the previous text in place. For example, address 10 shows "0A" and
		/// "10".
		/// </summary>
		private void RefreshConfiguration()
		{
			byte[] bufWord = null;

			// Four registers arrive as 8 bytes. Bytes 4 and 5 form the version in hex, e.g. 0x04,
			// 0x13 gives "4.13". Bytes 6 and 7 are appended directly after it only when byte 6 is
			// nonzero.
			if( adamCom.Modbus( m_iAddr ).ReadInputRegs( 211, 4, out bufWord ) )
			{
				txtAddrHex.Text = m_iAddr.ToString("X02");		// Address : hexadecimal
				txtAddrDec.Text = m_iAddr.ToString() ;         // Address : decimal
				txtVersion.Text = bufWord[4].ToString("X") + "." + bufWord[5].ToString("X02");
				if( bufWord[6] != 0 )
				{
					txtVersion.Text += bufWord[6].ToString("X") + "." + bufWord[7].ToString("X02");
				}
			}else
			{
				// Status item 2 keeps accumulating messages until a tab change clears it.
				m_statusBarMain.Items[2].Text += "ReadInputRegs() failed;" ;			
			}

		}

		/// <summary>
		/// Besides the list row, this sets cbxInputRange to the device's current range for that
		/// channel. btnApplyRange later reads the range to write from that combo.
		/// </summary>
		private void RefreshChannelRange(int i_iChannel)
		{
			int[] ch = null;
			string range = null;

			// The range code for channel n is at register 201+n, e.g. channel 2 reads 203.
			// Convert.ToByte throws if the value is outside 0-255.
			if( adamCom.Modbus( m_iAddr ).ReadInputRegs( 201+i_iChannel, 1, out ch ) )
			{
				m_byRange[i_iChannel] = Convert.ToByte(ch[0]);
				range = AnalogInput.GetRangeName(m_Adam4000Type, m_byRange[i_iChannel]);
				listViewChannel.Items[i_iChannel].SubItems[2].Text = range;
				cbxInputRange.SelectedIndex = AnalogInput.GetRangeIndex(m_Adam4000Type, m_byRange[i_iChannel]);
			}else
			{
				m_statusBarMain.Items[2].Text += "ReadInputRegs() failed;" ;			
			}
		}

		/// <summary>
		/// Reads all range codes in one request of m_iChTotal registers from 201. Unlike
		/// RefreshChannelRange, it leaves cbxInputRange untouched.
		/// </summary>
		private void RefreshAllRange()
		{
			int[] tmp = null;
			string range = null;

			if( adamCom.Modbus( m_iAddr ).ReadInputRegs( 201, m_iChTotal, out tmp ) )
			{
				for (int i=0; i<m_iChTotal; i++)
				{
					m_byRange[i] = Convert.ToByte(tmp[i]);
					range = AnalogInput.GetRangeName(m_Adam4000Type, m_byRange[i]);
					listViewChannel.Items[i].SubItems[2].Text = range;
				}
			}
			else
			{
				m_statusBarMain.Items[2].Text += "ReadInputRegs() failed;" ;			
			}
		}

		/// <summary>
		/// Reads raw values from input register 1 upward, the same registers listed as 40001
		/// onward. Disabled channels keep "*****" whatever the coil says.
		/// </summary>
		private bool RefreshAIValues()
		{
			int[] ch = null;
			bool[] status = null;
			string txtCh = "";
			int i,value;

			if ( adamCom.Modbus( m_iAddr ).ReadInputRegs( 1, m_iChTotal, out ch ) )
			{
				// The trend window gets scaled values for every channel, enabled or not, and gets
				// them even if the coil read below fails.
				if (frmWaveScan != null)
				{
					double[] scaleVal = new double[ch.Length];
					for (i=0; i<ch.Length; i++)
					{
						// m_byRange is indexed by the reply position, so the reply must hold no
						// more than m_iChTotal words.
						scaleVal[i] = AnalogInput.GetScaledValue(m_Adam4000Type, m_byRange[i], ch[i]);
					}
					frmWaveScan.RefreshWaveScanGraph(scaleVal);
				}
				// A set coil for channel n is shown as OVER_RANGE instead of a value. The poll
				// only counts as a success when both reads succeed.
				if( adamCom.Modbus( m_iAddr ).ReadCoilStatus( 201, m_iChTotal, out status ) )
				{
					for (i=0; i<m_iChTotal; i++)
					{
						if ( m_bEnable[i] )
						{
							value = ch[i];
							// txtCh is filled through ref and then copied into the Value column.
							RefreshValue(i, ref txtCh, status[i], value);
							listViewChannel.Items[i].SubItems[1].Text = txtCh;
						}
						else
						{
							listViewChannel.Items[i].SubItems[1].Text = "*****";
						}
					}
					return true;
				}
				else
				{
					m_statusBarMain.Items[2].Text += "ReadCoilStatus() failed;" ;
				}						
			}
			else
			{
				m_statusBarMain.Items[2].Text += "ReadInputRegs() failed;" ;			
			}
			return false;
		}

		/// <summary>
		/// Builds the display text for one channel through the ref string. An over-range flag gives
		/// "OVER_RANGE". Otherwise the raw value is scaled with the cached range code and shown
		/// with that range's number format and unit.
		/// </summary>
		private void RefreshValue(int i_iCh, ref string i_txtCh, bool i_bStatus, int i_iValue)
		{
			float scaleVal;

			if (m_bEnable[i_iCh])
			{
				if (i_bStatus)
				{
					i_txtCh = Adam4000_ChannelStatus.OVER_RANGE.ToString();
				}
				else
				{
					scaleVal = AnalogInput.GetScaledValue(m_Adam4000Type, m_byRange[i_iCh], i_iValue);
					i_txtCh = scaleVal.ToString(AnalogInput.GetFloatFormat(m_Adam4000Type, m_byRange[i_iCh]))+" "+ AnalogInput.GetUnitName(m_Adam4000Type, m_byRange[i_iCh]);
				}
			}
			else
			{
				i_txtCh = Adam4000_ChannelStatus.DISABLE.ToString();
			}
		}

		/// <summary>
		/// Reads register 221 as bytes. It updates both m_bEnable and the checkboxes. Callers
		/// ignore the returned bool; a failure only adds a status message.
		/// </summary>
		private bool RefreshChannelEnable()
		{
			int i;
			byte[] tmp = null;
			if( adamCom.Modbus( m_iAddr ).ReadInputRegs( 221, 1, out tmp ) )
			{
				for (i=0; i<m_iChTotal; i++)
				{
					// The mask's second byte holds bit i for channel i, e.g. 0x05 enables channels
					// 0 and 2. Only eight channels fit.
					m_bEnable[i] = ( (tmp[1]&(0x1<<i)) > 0 ) ;
				}
				// This overwrites any unapplied checkbox changes with the device's state.
				for (i=0; i<m_iChTotal; i++)
				{
					listViewChannel.Items[i].Checked = m_bEnable[i];
					if (!m_bEnable[i])
					{
						listViewChannel.Items[i].SubItems[1].Text = "*****";
					}
				}
				return true;
			}
			else
			{
				m_statusBarMain.Items[2].Text += "ReadInputRegs() failed;" ;			
			}
			return false;

		}

		/// <summary>
		/// Unlike the other reads, a failure here adds no status message; the timer still counts
		/// it.
		/// </summary>
		private bool RefreshModbusValue()
		{
			int Addr = 1;
			// The count is looked up again rather than taken from m_iChTotal, but it comes from
			// the same call on the same type.
			int Channel = Advantech.Adam.AnalogInput.GetChannelTotal(m_Adam4000Type);
			int val;
			int[] buf;

			string txtRange;
			if( adamCom.Modbus( m_iAddr ).ReadInputRegs( Addr, Channel, out buf ) )
			{
			
				for (int i=0; i<Channel; i++)
				{
					// The description is rebuilt every tick from the cached range code, so it
					// follows range changes made on the channel page.
					txtRange = AnalogInput.GetRangeName(m_Adam4000Type, m_byRange[i]);
					if ( m_bEnable[i] )
					{
						val = buf[i];
						listViewModbus.Items[i].SubItems[2].Text = val.ToString();			// decimal
						listViewModbus.Items[i].SubItems[3].Text = val.ToString("X04");	// hexadecimal
						listViewModbus.Items[i].SubItems[4].Text = "Ch-" + i.ToString() + " : " + txtRange;		// description
					}
					else
					{
						listViewModbus.Items[i].SubItems[2].Text = "*****";
						listViewModbus.Items[i].SubItems[3].Text = "****";
						listViewModbus.Items[i].SubItems[4].Text = "Ch-" + i.ToString() + " : " + txtRange;	
					}
				}

				return true;
			}else
			{
				return false;
			}

		}

		/// <summary>
		/// Every switch of the outer tab stops polling and clears the status items, so counts and
		/// messages from the other tab are not left showing.
		/// </summary>
		private void tabControlChannel_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			timer1.Enabled = false;
			m_statusBarMain.Items[1].BackColor = Color.White ;
			m_statusBarMain.Items[1].Text = "";
			m_statusBarMain.Items[2].Text = "";
			// The module tab returns before the timer is re-enabled, so nothing polls while it is
			// shown.
			if (tabControlChannel.SelectedIndex == 0)
			{
				this.RefreshConfiguration();
				return;
			}

			// A selected channel means the ranges were loaded on an earlier visit, so only that
			// channel is read again.
			if (cbxChannel.SelectedIndex >= 0)
			{
				RefreshChannelRange(cbxChannel.SelectedIndex);
			}else
			{
				// Setting SelectedIndex fires cbxChannel_SelectedIndexChanged, which reads channel
				// 0's range and turns the timer back on before the enable mask is read.
				RefreshAllRange();
				cbxChannel.SelectedIndex = 0;
			}

			// The enable mask is only read here, with no handler for switching the inner tabs.
			// m_bEnable starts all false, so the Modbus page shows "*****" for every channel until
			// the channel page has been read once.
			if (tabControlModbus.SelectedIndex == 0)
			{
				RefreshChannelEnable();
			}

			// Without this reset, a count left above 5 from an earlier suspension would stop
			// polling again on the first failure.
			m_iFailCount = 0;
			timer1.Enabled = true;
		}

		/// <summary>
		/// Runs on the UI thread, so device reads here block the form for their duration.
		/// </summary>
		private void timer1_Tick(object sender, System.EventArgs e)
		{
			// Ticks are ignored while the module tab is shown.
			if ( tabControlChannel.SelectedIndex == 1 )
			{
				m_statusBarMain.Items[1].ForeColor = Color.Black ;
				m_statusBarMain.Items[1].Text = "Polling (Interval=" + this.timer1.Interval.ToString() + "ms): " ;
				bool bResult ;
				// Only the inner page being shown is refreshed. Its success alone decides the pass
				// or failure counts.
				if (tabControlModbus.SelectedIndex == 0)
				{
					bResult = this.RefreshAIValues();				
				}
				else
				{
					bResult = this.RefreshModbusValue();
				}

				if( bResult )
				{
					this.m_iScanCount ++ ;
					m_iFailCount = 0 ;
					m_statusBarMain.Items[1].BackColor = Color.Lime ;
					m_statusBarMain.Items[1].Text += m_iScanCount.ToString() + " times..." ;
				}else
				{
					m_iFailCount ++ ;
					m_statusBarMain.Items[1].BackColor = Color.Yellow ;
					m_statusBarMain.Items[1].Text += m_iFailCount.ToString() + " failures..." ;
				}

				// Polling stops after six consecutive failures; any success resets the count. The
				// timer is disabled before the modal box, so ticks cannot stack further dialogs.
				if ( m_iFailCount > 5 )
				{
					this.timer1.Enabled = false ;
					this.m_statusBarMain.Items[1].BackColor = Color.Red ;
					this.m_statusBarMain.Items[1].ForeColor = Color.White ;				
					this.m_statusBarMain.Items[1].Text += " polling suspended!!" ;
					MessageBox.Show("Failed more than 5 times! Please check the physical connection!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
				}

				// m_iScanCount only rises on success, so this runs every 50th good poll and also
				// on every failed tick while the count sits on a multiple of 50, including 0
				// before the first success.
				if( m_iScanCount % 50 == 0 )
					GC.Collect() ;

			}
		
		}

		/// <summary>
		/// Builds the enable mask from the checkboxes and writes it to register 221. For example,
		/// channels 0, 1 and 3 checked give 1+2+8 = 11 (0x0B).
		/// </summary>
		private void btnApplyCh_Click(object sender, System.EventArgs e)
		{
			byte ee = 0;
			// MessageBox pumps messages, so a running timer would keep polling behind the dialog.
			timer1.Enabled = false;

			for (int i=0; i<m_iChTotal; i++)
			{
				if (listViewChannel.Items[i].Checked)
				{
					// Each bit is added at most once, so += acts as OR. The mask is a byte,
					// matching the eight bits read back from register 221.
					ee += Convert.ToByte( 0x1<<i );
				}
			}
			// On success the mask is read back, so the checkboxes and m_bEnable show what the
			// device actually stored.
			if( adamCom.Modbus(m_iAddr).PresetSingleReg( 221, ee ) )
			{
				MessageBox.Show("Set channels done!", "Information");
				this.RefreshChannelEnable();
			}else
			{
				MessageBox.Show("Set channels failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
			}

			// Polling resumes whether or not the write succeeded.
			timer1.Enabled = true;
		}

		/// <summary>
		/// This also fires when code sets SelectedIndex, in the tab handler, the follow-CH0
		/// checkbox and btnApplyRange, and each time it restarts the timer.
		/// </summary>
		private void cbxChannel_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			timer1.Enabled = false;

			RefreshChannelRange(cbxChannel.SelectedIndex);
			
			timer1.Enabled = true;
		}

		/// <summary>
		/// Writes the range chosen in cbxInputRange to register 201 plus the channel number. It
		/// writes either every channel or only the selected one, depending on cbRangeFollowCH0.
		/// </summary>
		private void btnApplyRange_Click(object sender, System.EventArgs e)
		{
			int i;
			byte bRange;
			bool bResult = false;
			timer1.Enabled = false;

			// The range is taken from whatever cbxInputRange shows. Changing to channel 0 only
			// reloads it from the device when the index actually changes.
			if(cbRangeFollowCH0.Checked)
			{
				cbxChannel.SelectedIndex = 0;
				//Get the range from ch0
				bRange = AnalogInput.GetRangeCode(m_Adam4000Type, cbxInputRange.SelectedIndex);

				// The progress window is shown modelessly. The explicit Update calls repaint it,
				// because this loop holds the UI thread until every write is done.
				FormPrompt frmPrompt = new FormPrompt();
				frmPrompt.label1.Text = "Set InputRange.....";
				frmPrompt.Show();
				frmPrompt.IncreaseBar(5);
				frmPrompt.Update();

				bRange = AnalogInput.GetRangeCode(m_Adam4000Type,cbxInputRange.SelectedIndex);
				// Writes stop at the first failed channel, leaving earlier channels already
				// changed.
				for (i=0; i<m_iChTotal; i++)
				{
					bResult = adamCom.Modbus(m_iAddr).PresetSingleReg(201+i, bRange);
					// Progress rises 10 per channel, e.g. 10, 20, 30, 40 for four channels, then
					// jumps to 100 on success.
					frmPrompt.IncreaseBar(10+10*i);
					frmPrompt.Update();
					if (!bResult)
					{
						break;
					}
					// Waits 50 ms after each successful write. The whole loop blocks the form for
					// at least 50 ms per channel.
					System.Threading.Thread.Sleep(50);
				}

				if (bResult)
				{
					frmPrompt.IncreaseBar(100);
					frmPrompt.Update();
					frmPrompt.Close();
					frmPrompt = null;
				}
				else
				{
					frmPrompt.Close();
					frmPrompt = null;
				}

				if (bResult)
				{
					MessageBox.Show("Change all slot configuration done!", "Information");
					// This refreshes the list's range column and m_byRange. The combo already
					// shows the written range.
					RefreshAllRange();
				}
				else
				{
					MessageBox.Show("Change slot configuration failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
				}
			}
			else
			{
				// The follow checkbox is off here, so this is whatever channel the user picked.
				i = cbxChannel.SelectedIndex;
				bRange = AnalogInput.GetRangeCode(m_Adam4000Type, cbxInputRange.SelectedIndex);
				if(adamCom.Modbus(m_iAddr).PresetSingleReg(201+i, bRange) )
				{
					MessageBox.Show("Change input range done!", "Information");
					// Reading the range back refreshes the list row, m_byRange and the combo from
					// the device.
					this.RefreshChannelRange(i);
				}else
				{
					MessageBox.Show("Change input range failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
				}
			}

			timer1.Enabled = true;

		}

		/// <summary>
		/// This only changes the checkboxes; nothing is written until "Apply change".
		/// </summary>
		private void cbEnableAll_CheckedChanged(object sender, System.EventArgs e)
		{
			int i = 0;

			// Every row is overwritten, so individual ticks made before toggling this box are
			// lost.
			if(cbEnableAll.Checked)
			{
                for (i = 0; i < m_iChTotal; i++)
                {
                    listViewChannel.Items[i].Checked = true;
                }
			}else
			{
                for (i = 0; i < m_iChTotal; i++)
                {
                    listViewChannel.Items[i].Checked = false;
                }
            }
        }

		/// <summary>
		/// While checked, the channel combo is locked to channel 0. Selecting it reloads channel
		/// 0's range into cbxInputRange, which btnApplyRange then writes to every channel.
		/// </summary>
		private void cbRangeFollowCH0_CheckedChanged(object sender, System.EventArgs e)
		{
			if(cbRangeFollowCH0.Checked)
			{
				cbxChannel.SelectedIndex = 0;
				cbxChannel.Enabled = false;
			}else
			{
				cbxChannel.Enabled = true;
			}
		}

		/// <summary>
		/// Opens the trend window modally, with per-channel limits and units derived from the
		/// cached range codes.
		/// </summary>
		private void btnWaveScan_Click(object sender, System.EventArgs e)
		{
			timer1.Enabled = false;
			float[] max = new float[m_iChTotal];
			float[] min = new float[m_iChTotal];
			string[] unitName = new string[m_iChTotal];

			for (int i=0; i<m_iChTotal; i++)
			{
				// A channel whose range has never been read gets the limits of range code 0.
				Advantech.Adam.AnalogInput.GetRangeHighLow(m_Adam4000Type, m_byRange[i], out max[i], out min[i]);
				unitName[i] = Advantech.Adam.AnalogInput.GetUnitName(m_Adam4000Type, m_byRange[i]);
			}

			if (frmWaveScan != null)
			{
				// The previous window was already disposed when its dialog closed, so only the
				// reference is dropped here.
				frmWaveScan = null;
			}
			// The timer goes to the trend window by reference, so its interval is restored
			// afterwards. The limits and units come from cached m_byRange, so the ranges must
			// already have been read.
			frmWaveScan = new Advantech.IOUserCtl.FormWaveScan(m_Adam4000Type.ToString(), ref timer1, ref m_bEnable, m_iChTotal, ref max, ref min, ref unitName, m_iInterval);
			// ShowDialog blocks until the trend window closes. If the timer runs meanwhile, ticks
			// on the channel page pass scaled values to it through RefreshAIValues.
			frmWaveScan.ShowDialog();
			// A form shown with ShowDialog is not disposed when it closes. Clearing the field
			// stops RefreshAIValues from feeding it.
			frmWaveScan.Dispose();
			frmWaveScan = null;

			timer1.Interval = m_iInterval;
			// Polling restarts at this form's own interval, whatever the trend window left set.
			timer1.Enabled = true;
		}
	}
}
