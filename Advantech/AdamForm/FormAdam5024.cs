/*
 * Shows and drives the analog output channels of one slot of a modular I/O unit, over either a
 * serial link (adamCom, command or Modbus mode) or a UDP command socket paired with a Modbus
 * socket. Each constructor picks the transport, fills the range, slew and channel lists, and works
 * out where the slot's Modbus registers start. Load then reads every channel's range code into
 * m_byRange and starts timer1 to poll values. Every value conversion, format string and slider
 * scale is keyed on m_byRange. Each handler that talks to the device turns timer1 off first and
 * back on afterwards, so its calls never interleave with a poll.
 */
using Advantech.Adam;
using Advantech.Common;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Advantech.IOUserCtl;
using System.Net.Sockets;
using System.Threading;

namespace Advantech.AdamForm
{
	/// <summary>
	/// Borderless, maximized, auto-scrolling page. The transport is chosen per call by testing
	/// adamCom for null: non-null means the serial link, null means the UDP and Modbus sockets.
	/// Status bar item 0 names the module, item 1 shows polling state and item 2 collects error
	/// text, so the bar passed in needs at least three items.
	/// </summary>
	public class FormAdam5024 : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Timer timer1;
		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.TabControl tabControlChannel;
		private System.Windows.Forms.TabPage tabPageChannel;
		private System.Windows.Forms.ComboBox cbxSlewrate;
		private System.Windows.Forms.Label labelSlew;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Button btnSetAsStartup;
		private System.Windows.Forms.Button btnApplyOutput;
		private System.Windows.Forms.TextBox txtOutputValue;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label lblHigh;
		private System.Windows.Forms.Label lblLow;
		private System.Windows.Forms.TrackBar trackBar1;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button btnTrim4mA;
		private System.Windows.Forms.Button btnTrim20mA;
		private System.Windows.Forms.Button btnApplyConfig;
		private System.Windows.Forms.ComboBox cbxOutputRange;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.ComboBox cbxChannel;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox txtStartupValue;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.TextBox txtCurrentValue;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TabPage tabPageModbus;
		private System.Windows.Forms.ListView listViewModbus;
		private System.Windows.Forms.ColumnHeader columnHeaderLocation;
		private System.Windows.Forms.ColumnHeader columnHeaderType;
		private System.Windows.Forms.ColumnHeader columnHeaderValDec;
		private System.Windows.Forms.ColumnHeader columnHeaderValHex;
		private System.Windows.Forms.ColumnHeader columnHeaderDescription;
		private System.ComponentModel.IContainer components;

		private StatusStrip m_statusBarMain;
		/// <summary>
		/// Command socket for configuration, startup and output calls; set only by the UDP
		/// constructor.
		/// </summary>
		private AdamSocket adamUDP;
		/// <summary>
		/// Modbus socket used to read values in UDP mode; the timer also reconnects it when it
		/// drops.
		/// </summary>
		private AdamSocket adamModbus;
		/// <summary>
		/// Serial link; every method branches on whether this is null.
		/// </summary>
		private AdamCom adamCom;
		private Adam5000Type m_Adam5000Type;
        /// <summary>
        /// Device address for adamCom calls; only the serial constructor sets it.
        /// </summary>
        private int m_iAddr;
		private int m_iSlot;
		private int m_iChTotal;
		/// <summary>
		/// Poll period in milliseconds, copied into timer1.Interval on Load.
		/// </summary>
		private int m_iInterval;
		
		/// <summary>
		/// Consecutive failed polls; a success or a tab change resets it, and more than 5 suspends
		/// polling.
		/// </summary>
		private int m_iFailCount;
		/// <summary>
		/// Successful polls since Load, shown in the status bar; every multiple of 50 triggers a
		/// collection.
		/// </summary>
		private int m_iScanCount;
		/// <summary>
		/// Range code per channel, indexed by channel number and cast to Adam5024_OutputRange
		/// wherever a value is scaled.
		/// </summary>
		private byte[] m_byRange;
		/// <summary>
		/// Slew code per channel; only the serial command path of RefreshConfiguration writes it,
		/// so elsewhere it stays 0 and is saved as 0.
		/// </summary>
		private byte[] m_bySlew;
		/// <summary>
		/// First Modbus register of this slot. Reads use it modulo 10000, so 40017 and 17 address
		/// the same register.
		/// </summary>
		private int m_StarAddr;
		private int m_EndAddr;
        private System.Windows.Forms.ListView listViewChannel;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private CheckBox cbRangeFollowCH0;
		/// <summary>
		/// Always true in the UDP constructor; in the serial constructor it selects Modbus over the
		/// command protocol.
		/// </summary>
		private bool m_bModbus;
        private GroupBox gbxConfig;
        private Button btnSave;
        private Button btnLoad;
		/// <summary>
		/// Set when the firmware check returns 1; m_StarAddr then comes from the device instead of
		/// slot*8+1.
		/// </summary>
		private bool m_bIsFW_SupportModbus;
        private Label label2;
        private TextBox txtCurrentValueForStartup;
        /// <summary>
        /// Set when the device reports a start and end address of 0; Load then skips all reads, and
        /// the first tick reports the error and closes the form.
        /// </summary>
        private bool m_bIsModbusAddrError;

		/// <summary>
		/// Constructor for UDP device (support both protocol and modbus).
		/// </summary>
		public FormAdam5024(ref StatusStrip statusBarMain, 
			                ref AdamSocket adamUDP, 
							ref AdamSocket adamModbus, 
							int i_iSlot,
							Adam5000Type i_Adam5000Type, 
							int[] i_iTimeout)
		{
			// Stays a wait cursor until FormAdam5024_Load resets it.
			Cursor.Current = Cursors.WaitCursor;

			InitializeComponent();

			// Save
			m_statusBarMain = statusBarMain;
			this.adamUDP = adamUDP;
			this.adamModbus = adamModbus;
			adamCom = null;

			m_iSlot = i_iSlot;
			m_Adam5000Type = i_Adam5000Type;
			// Only element 3 of the timeout array is used, so the array needs at least four
			// entries.
			m_iInterval = i_iTimeout[3];

			// Keeps the Modbus tab; this constructor never removes it.
			m_bModbus = true;
			lblTitle.Text = "ADAM-5024 (MODBUS)";

			int i;

			// Range names are added in index order, so a combo index maps back to a code through
			// GetRangeCode and GetRangeIndex.
			int iTotal = AnalogOutput.GetRangeTotal(m_Adam5000Type);
			for (i = 0; i < iTotal; i++)
			{
				cbxOutputRange.Items.Add(AnalogOutput.GetRangeName(m_Adam5000Type, AnalogOutput.GetRangeCode(m_Adam5000Type, i)));
			}

			m_statusBarMain.Items[0].Text = "ADAM-5024:";

			m_iChTotal = AnalogOutput.GetChannelTotal(m_Adam5000Type);

			m_StarAddr =  0;
			m_EndAddr = 0;
			m_bIsFW_SupportModbus = false;
			// Default layout gives each slot eight registers: slot 2 starts at 17 and m_EndAddr is
			// 25.
			m_StarAddr =  m_iSlot * 8 + 1;
			m_EndAddr = m_StarAddr + 8;
			m_bIsModbusAddrError = false;


			int iReg;

			// Get Addr
			int iVer = UtClass.ChkFwSup_5kTCP(ref adamUDP, 1.41f);
			if (iVer != -1)
			{

				try
				{
					if (iVer == 1)
					{
						m_bIsFW_SupportModbus = true;
						// Overwrites both addresses from the device's flexible Modbus setting;
						// when it returns false they keep the slot defaults.
						if (!GetModStartAndEndAddress(ref this.adamUDP, ref m_StarAddr, ref m_EndAddr))
							m_statusBarMain.Items[2].Text += "GetModStartAndEndAddress() failed;";

						// check m_StarAddr
						if (m_StarAddr==0 && m_EndAddr==0)
							m_bIsModbusAddrError =true;
					}
					else
					{
						m_bIsFW_SupportModbus = false;
						m_StarAddr =  m_iSlot * 8 + 1;
						m_EndAddr = m_StarAddr + 8;
					}
				}
				catch
				{
				}
			}
			else
				m_statusBarMain.Items[2].Text += "GetFirmwareVer() failed;";


			// iReg is incremented before each row is added, so starting one below makes the first
			// row show m_StarAddr itself. Without firmware support slot 1 starts at 40008, and
			// four channels show 40009 to 40012.
			if (m_bIsFW_SupportModbus)
			{
				iReg = m_StarAddr - 1; // 1-base to 0-base
			}
			else
			{
				iReg = 40000 + m_iSlot * 8;
			}
			for (i = 0; i < m_iChTotal; i++)
			{
				cbxChannel.Items.Add(i.ToString());

				iReg++;
				listViewModbus.Items.Add(new ListViewItem(iReg.ToString()));
				listViewModbus.Items[i].SubItems.Add("Word");
				listViewModbus.Items[i].SubItems.Add("*****");
				listViewModbus.Items[i].SubItems.Add("****");
				listViewModbus.Items[i].SubItems.Add("----");
			}
			
			// Sized per channel. This constructor never fills m_bySlew, so it stays zero.
			m_byRange = new byte[m_iChTotal];
			m_bySlew = new byte[m_iChTotal];
			for (i = 0; i < m_iChTotal; i++)
			{
				listViewChannel.Items.Add(new ListViewItem(i.ToString()));
				listViewChannel.Items[i].SubItems.Add("*****");
				listViewChannel.Items[i].SubItems.Add("*****");
			}
		}

		/// <summary>
		/// Constructor for COM device (support both protocol and modbus).
		/// </summary>
		public FormAdam5024(ref StatusStrip statusBarMain, 
			                ref AdamCom adamCom, 
							int i_iAddr,
							int i_iSlot,
							Adam5000Type i_Adam5000Type, 
							int i_iInterval,
							bool i_bModbus)
		{
			Cursor.Current = Cursors.WaitCursor;

			InitializeComponent();

			// Save
			m_statusBarMain = statusBarMain;
			adamUDP = null;
			adamModbus = null;
			this.adamCom = adamCom;

			m_iAddr = i_iAddr;
			m_iSlot = i_iSlot;
			m_Adam5000Type = i_Adam5000Type;
			m_iInterval = i_iInterval;
			m_bModbus = i_bModbus;

			m_StarAddr =  0;
			m_EndAddr =  0;

			m_bIsModbusAddrError = false;

			int i;
			// Command mode shows the slew-rate controls and removes the Modbus tab, since there
			// are no register values to list.
			if (!m_bModbus)
			{
				lblTitle.Text = "ADAM-5024";

				int iTotal = AnalogOutput.GetRangeTotal(m_Adam5000Type);
				for (i = 0; i < iTotal; i++)
				{
					cbxOutputRange.Items.Add(AnalogOutput.GetRangeName(m_Adam5000Type, AnalogOutput.GetRangeCode(m_Adam5000Type, i)));
				}

				m_statusBarMain.Items[0].Text = "ADAM-5024:";

				labelSlew.Visible = true;

				iTotal = AnalogOutput.GetSlewRateTotal(m_Adam5000Type);
				for (i = 0; i < iTotal; i++)
				{
					cbxSlewrate.Items.Add(AnalogOutput.GetSlewRateName(m_Adam5000Type, AnalogOutput.GetSlewRateCode(m_Adam5000Type, i)));
				}
				cbxSlewrate.Visible = true;

				tabControlChannel.Controls.Remove(tabPageModbus);
				m_iChTotal = AnalogOutput.GetChannelTotal(m_Adam5000Type);
			
				for (i = 0; i < m_iChTotal; i++)
				{
					cbxChannel.Items.Add(i.ToString());
				}
			
				m_byRange = new byte[m_iChTotal];
				m_bySlew = new byte[m_iChTotal];
			}
			else
			{
				// startup value
				txtStartupValue.Enabled = false;
				// In serial Modbus mode the startup, slew, calibration and range controls are
				// disabled, leaving only output value entry.
				label8.Enabled = false;
				cbxSlewrate.Enabled = false;
				labelSlew.Enabled = false;
				panel1.Enabled = false;
				btnSetAsStartup.Enabled = false;
				cbxOutputRange.Enabled = false;
				btnApplyConfig.Enabled = false;	
				cbRangeFollowCH0.Enabled = false;

				lblTitle.Text = "ADAM-5024 (Modbus)";

				int iTotal = AnalogOutput.GetRangeTotal(m_Adam5000Type);
				for (i = 0; i < iTotal; i++)
				{
					cbxOutputRange.Items.Add(AnalogOutput.GetRangeName(m_Adam5000Type, AnalogOutput.GetRangeCode(m_Adam5000Type, i)));
				}

				m_statusBarMain.Items[0].Text = "ADAM-5024 (Modbus):";

				m_iChTotal = AnalogOutput.GetChannelTotal(m_Adam5000Type);
				m_byRange = new byte[m_iChTotal];
				m_bySlew = new byte[m_iChTotal];

				// get modbus start address
				GetSatrtEndAddress();

				// In this constructor iReg is incremented after each row, so the first row shows
				// the mapped start address itself.
				int iReg;

				// Display mapping: 40017 shows as 400017, 17 stays 17, and any other start (10000
				// to 39999, or 50000 and up) falls back to 1. If the address read failed,
				// m_StarAddr is 0 and rows start at 0.
				if (m_StarAddr >= 40000 && m_StarAddr < 50000)
				{
					iReg = m_StarAddr % 10000 + 400000;
				}
				else if (m_StarAddr <  10000)
				{
					iReg = m_StarAddr % 10000;
				}
				else
				{
					iReg = 1;
				}

				for (i = 0; i < m_iChTotal; i++)
				{
					cbxChannel.Items.Add(i.ToString());

					listViewModbus.Items.Add(new ListViewItem(iReg.ToString()));
					listViewModbus.Items[i].SubItems.Add("Word");
					listViewModbus.Items[i].SubItems.Add("*****");
					listViewModbus.Items[i].SubItems.Add("****");
					listViewModbus.Items[i].SubItems.Add("----");

					iReg++;
				}
			}

			// Both serial modes and the UDP constructor end with one channel-list row per channel,
			// holding placeholders until the first refresh.
			for (i = 0; i < m_iChTotal; i++)
			{
				listViewChannel.Items.Add(new ListViewItem(i.ToString()));
				listViewChannel.Items[i].SubItems.Add("*****");
				listViewChannel.Items[i].SubItems.Add("*****");
			}
		}
		/// <summary>
		/// panel1 holds the 4 mA and 20 mA trim buttons; the designer creates it disabled.
		/// </summary>
		public void EnableCalibration(bool bEnable)
		{
			panel1.Enabled = bEnable;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if(components != null)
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
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAdam5024));
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.lblTitle = new System.Windows.Forms.Label();
			this.tabControlChannel = new System.Windows.Forms.TabControl();
			this.tabPageChannel = new System.Windows.Forms.TabPage();
            this.gbxConfig = new System.Windows.Forms.GroupBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnLoad = new System.Windows.Forms.Button();
            this.cbRangeFollowCH0 = new System.Windows.Forms.CheckBox();
            this.listViewChannel = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.cbxSlewrate = new System.Windows.Forms.ComboBox();
            this.labelSlew = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.txtCurrentValueForStartup = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.btnSetAsStartup = new System.Windows.Forms.Button();
            this.btnApplyOutput = new System.Windows.Forms.Button();
            this.txtOutputValue = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lblHigh = new System.Windows.Forms.Label();
            this.lblLow = new System.Windows.Forms.Label();
            this.trackBar1 = new System.Windows.Forms.TrackBar();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnTrim4mA = new System.Windows.Forms.Button();
            this.btnTrim20mA = new System.Windows.Forms.Button();
            this.btnApplyConfig = new System.Windows.Forms.Button();
            this.cbxOutputRange = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cbxChannel = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtStartupValue = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtCurrentValue = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tabPageModbus = new System.Windows.Forms.TabPage();
            this.listViewModbus = new System.Windows.Forms.ListView();
            this.columnHeaderLocation = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderType = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderValDec = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderValHex = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderDescription = new System.Windows.Forms.ColumnHeader();
            this.tabControlChannel.SuspendLayout();
            this.tabPageChannel.SuspendLayout();
            this.gbxConfig.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar1)).BeginInit();
            this.panel1.SuspendLayout();
            this.tabPageModbus.SuspendLayout();
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // lblTitle
            // 
            this.lblTitle.Location = new System.Drawing.Point(8, 8);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(184, 24);
            this.lblTitle.TabIndex = 2;
            this.lblTitle.Text = "ADAM-50XX (MODBUS)";
            // 
            // tabControlChannel
            // 
            this.tabControlChannel.Controls.Add(this.tabPageChannel);
            this.tabControlChannel.Controls.Add(this.tabPageModbus);
            this.tabControlChannel.Location = new System.Drawing.Point(8, 32);
            this.tabControlChannel.Name = "tabControlChannel";
            this.tabControlChannel.SelectedIndex = 0;
            this.tabControlChannel.Size = new System.Drawing.Size(556, 384);
            this.tabControlChannel.TabIndex = 0;
            // 
            // tabPageChannel
            // 
            this.tabPageChannel.Controls.Add(this.gbxConfig);
            this.tabPageChannel.Controls.Add(this.cbRangeFollowCH0);
            this.tabPageChannel.Controls.Add(this.listViewChannel);
            this.tabPageChannel.Controls.Add(this.cbxSlewrate);
            this.tabPageChannel.Controls.Add(this.labelSlew);
            this.tabPageChannel.Controls.Add(this.panel2);
            this.tabPageChannel.Controls.Add(this.panel1);
            this.tabPageChannel.Controls.Add(this.btnApplyConfig);
            this.tabPageChannel.Controls.Add(this.cbxOutputRange);
            this.tabPageChannel.Controls.Add(this.label5);
            this.tabPageChannel.Controls.Add(this.cbxChannel);
            this.tabPageChannel.Controls.Add(this.label4);
            this.tabPageChannel.Controls.Add(this.txtStartupValue);
            this.tabPageChannel.Controls.Add(this.label8);
            this.tabPageChannel.Controls.Add(this.txtCurrentValue);
            this.tabPageChannel.Controls.Add(this.label3);
            this.tabPageChannel.Location = new System.Drawing.Point(4, 23);
            this.tabPageChannel.Name = "tabPageChannel";
            this.tabPageChannel.Size = new System.Drawing.Size(548, 357);
            this.tabPageChannel.TabIndex = 0;
            this.tabPageChannel.Text = "Channel setting";
            // 
            // gbxConfig
            // 
            this.gbxConfig.Controls.Add(this.btnSave);
            this.gbxConfig.Controls.Add(this.btnLoad);
            this.gbxConfig.Location = new System.Drawing.Point(398, 255);
            this.gbxConfig.Name = "gbxConfig";
            this.gbxConfig.Size = new System.Drawing.Size(147, 97);
            this.gbxConfig.TabIndex = 28;
            this.gbxConfig.TabStop = false;
            this.gbxConfig.Text = "Save/Load Configuration";
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.SystemColors.Control;
            this.btnSave.Location = new System.Drawing.Point(10, 25);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(118, 27);
            this.btnSave.TabIndex = 12;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnLoad
            // 
            this.btnLoad.BackColor = System.Drawing.SystemColors.Control;
            this.btnLoad.Location = new System.Drawing.Point(10, 61);
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.Size = new System.Drawing.Size(118, 27);
            this.btnLoad.TabIndex = 13;
            this.btnLoad.Text = "Load";
            this.btnLoad.UseVisualStyleBackColor = false;
            this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
            // 
            // cbRangeFollowCH0
            // 
            this.cbRangeFollowCH0.Location = new System.Drawing.Point(304, 11);
            this.cbRangeFollowCH0.Name = "cbRangeFollowCH0";
            this.cbRangeFollowCH0.Size = new System.Drawing.Size(112, 24);
            this.cbRangeFollowCH0.TabIndex = 4;
            this.cbRangeFollowCH0.Text = "All follow CH0";
            this.cbRangeFollowCH0.CheckedChanged += new System.EventHandler(this.cbRangeFollowCH0_CheckedChanged);
            // 
            // listViewChannel
            // 
            this.listViewChannel.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3});
            this.listViewChannel.Location = new System.Drawing.Point(8, 176);
            this.listViewChannel.Name = "listViewChannel";
            this.listViewChannel.Size = new System.Drawing.Size(384, 176);
            this.listViewChannel.TabIndex = 14;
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
            this.columnHeader3.Text = "OutputRange";
            this.columnHeader3.Width = 187;
            // 
            // cbxSlewrate
            // 
            this.cbxSlewrate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxSlewrate.Location = new System.Drawing.Point(99, 141);
            this.cbxSlewrate.Name = "cbxSlewrate";
            this.cbxSlewrate.Size = new System.Drawing.Size(112, 22);
            this.cbxSlewrate.TabIndex = 3;
            this.cbxSlewrate.Visible = false;
            // 
            // labelSlew
            // 
            this.labelSlew.Location = new System.Drawing.Point(12, 142);
            this.labelSlew.Name = "labelSlew";
            this.labelSlew.Size = new System.Drawing.Size(76, 24);
            this.labelSlew.TabIndex = 1;
            this.labelSlew.Text = "Slew rate:";
            this.labelSlew.Visible = false;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.SkyBlue;
            this.panel2.Controls.Add(this.txtCurrentValueForStartup);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.btnSetAsStartup);
            this.panel2.Controls.Add(this.btnApplyOutput);
            this.panel2.Controls.Add(this.txtOutputValue);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.lblHigh);
            this.panel2.Controls.Add(this.lblLow);
            this.panel2.Controls.Add(this.trackBar1);
            this.panel2.Location = new System.Drawing.Point(222, 41);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(314, 127);
            this.panel2.TabIndex = 2;
            // 
            // txtCurrentValueForStartup
            // 
            this.txtCurrentValueForStartup.Location = new System.Drawing.Point(82, 97);
            this.txtCurrentValueForStartup.Name = "txtCurrentValueForStartup";
            this.txtCurrentValueForStartup.ReadOnly = true;
            this.txtCurrentValueForStartup.Size = new System.Drawing.Size(93, 20);
            this.txtCurrentValueForStartup.TabIndex = 11;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(7, 103);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(76, 20);
            this.label2.TabIndex = 10;
            this.label2.Text = "Current Value:";
            // 
            // btnSetAsStartup
            // 
            this.btnSetAsStartup.BackColor = System.Drawing.SystemColors.Control;
            this.btnSetAsStartup.Location = new System.Drawing.Point(186, 97);
            this.btnSetAsStartup.Name = "btnSetAsStartup";
            this.btnSetAsStartup.Size = new System.Drawing.Size(121, 24);
            this.btnSetAsStartup.TabIndex = 9;
            this.btnSetAsStartup.Text = "Set current as startup";
            this.btnSetAsStartup.UseVisualStyleBackColor = false;
            this.btnSetAsStartup.Click += new System.EventHandler(this.btnSetAsStartup_Click);
            // 
            // btnApplyOutput
            // 
            this.btnApplyOutput.BackColor = System.Drawing.SystemColors.Control;
            this.btnApplyOutput.Location = new System.Drawing.Point(186, 62);
            this.btnApplyOutput.Name = "btnApplyOutput";
            this.btnApplyOutput.Size = new System.Drawing.Size(121, 24);
            this.btnApplyOutput.TabIndex = 8;
            this.btnApplyOutput.Text = "Apply output";
            this.btnApplyOutput.UseVisualStyleBackColor = false;
            this.btnApplyOutput.Click += new System.EventHandler(this.btnApplyOutput_Click);
            // 
            // txtOutputValue
            // 
            this.txtOutputValue.Location = new System.Drawing.Point(82, 64);
            this.txtOutputValue.Name = "txtOutputValue";
            this.txtOutputValue.Size = new System.Drawing.Size(93, 20);
            this.txtOutputValue.TabIndex = 7;
            this.txtOutputValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtOutputValue_KeyPress);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(7, 72);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(42, 24);
            this.label1.TabIndex = 3;
            this.label1.Text = "Value:";
            // 
            // lblHigh
            // 
            this.lblHigh.Location = new System.Drawing.Point(256, 40);
            this.lblHigh.Name = "lblHigh";
            this.lblHigh.Size = new System.Drawing.Size(54, 24);
            this.lblHigh.TabIndex = 4;
            this.lblHigh.Text = "high";
            this.lblHigh.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblLow
            // 
            this.lblLow.Location = new System.Drawing.Point(3, 40);
            this.lblLow.Name = "lblLow";
            this.lblLow.Size = new System.Drawing.Size(54, 24);
            this.lblLow.TabIndex = 5;
            this.lblLow.Text = "low";
            this.lblLow.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // trackBar1
            // 
            this.trackBar1.LargeChange = 16;
            this.trackBar1.Location = new System.Drawing.Point(3, 8);
            this.trackBar1.Maximum = 4095;
            this.trackBar1.Name = "trackBar1";
            this.trackBar1.Size = new System.Drawing.Size(308, 45);
            this.trackBar1.TabIndex = 6;
            this.trackBar1.TickFrequency = 256;
            this.trackBar1.ValueChanged += new System.EventHandler(this.trackBar1_ValueChanged);
            this.trackBar1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.trackBar1_MouseDown);
            this.trackBar1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.trackBar1_MouseUp);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.SkyBlue;
            this.panel1.Controls.Add(this.btnTrim4mA);
            this.panel1.Controls.Add(this.btnTrim20mA);
            this.panel1.Enabled = false;
            this.panel1.Location = new System.Drawing.Point(400, 176);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(136, 73);
            this.panel1.TabIndex = 3;
            // 
            // btnTrim4mA
            // 
            this.btnTrim4mA.BackColor = System.Drawing.SystemColors.Control;
            this.btnTrim4mA.Location = new System.Drawing.Point(14, 5);
            this.btnTrim4mA.Name = "btnTrim4mA";
            this.btnTrim4mA.Size = new System.Drawing.Size(112, 26);
            this.btnTrim4mA.TabIndex = 10;
            this.btnTrim4mA.Text = "Trim for 4 mA";
            this.btnTrim4mA.UseVisualStyleBackColor = false;
            this.btnTrim4mA.Click += new System.EventHandler(this.btnTrim4mA_Click);
            // 
            // btnTrim20mA
            // 
            this.btnTrim20mA.BackColor = System.Drawing.SystemColors.Control;
            this.btnTrim20mA.Location = new System.Drawing.Point(14, 36);
            this.btnTrim20mA.Name = "btnTrim20mA";
            this.btnTrim20mA.Size = new System.Drawing.Size(112, 26);
            this.btnTrim20mA.TabIndex = 11;
            this.btnTrim20mA.Text = "Trim for 20 mA";
            this.btnTrim20mA.UseVisualStyleBackColor = false;
            this.btnTrim20mA.Click += new System.EventHandler(this.btnTrim20mA_Click);
            // 
            // btnApplyConfig
            // 
            this.btnApplyConfig.Location = new System.Drawing.Point(416, 3);
            this.btnApplyConfig.Name = "btnApplyConfig";
            this.btnApplyConfig.Size = new System.Drawing.Size(112, 32);
            this.btnApplyConfig.TabIndex = 5;
            this.btnApplyConfig.Text = "Apply";
            this.btnApplyConfig.Click += new System.EventHandler(this.btnApplyConfig_Click);
            // 
            // cbxOutputRange
            // 
            this.cbxOutputRange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxOutputRange.Location = new System.Drawing.Point(99, 43);
            this.cbxOutputRange.Name = "cbxOutputRange";
            this.cbxOutputRange.Size = new System.Drawing.Size(112, 22);
            this.cbxOutputRange.TabIndex = 2;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(12, 44);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(76, 24);
            this.label5.TabIndex = 6;
            this.label5.Text = "Output range:";
            // 
            // cbxChannel
            // 
            this.cbxChannel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxChannel.Location = new System.Drawing.Point(99, 11);
            this.cbxChannel.Name = "cbxChannel";
            this.cbxChannel.Size = new System.Drawing.Size(112, 22);
            this.cbxChannel.TabIndex = 1;
            this.cbxChannel.SelectedIndexChanged += new System.EventHandler(this.cbxChannel_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(12, 12);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(76, 24);
            this.label4.TabIndex = 8;
            this.label4.Text = "Channel index:";
            // 
            // txtStartupValue
            // 
            this.txtStartupValue.Location = new System.Drawing.Point(99, 109);
            this.txtStartupValue.Name = "txtStartupValue";
            this.txtStartupValue.ReadOnly = true;
            this.txtStartupValue.Size = new System.Drawing.Size(112, 20);
            this.txtStartupValue.TabIndex = 9;
            this.txtStartupValue.TabStop = false;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(12, 110);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(76, 24);
            this.label8.TabIndex = 10;
            this.label8.Text = "Startup value:";
            // 
            // txtCurrentValue
            // 
            this.txtCurrentValue.Location = new System.Drawing.Point(99, 76);
            this.txtCurrentValue.Name = "txtCurrentValue";
            this.txtCurrentValue.ReadOnly = true;
            this.txtCurrentValue.Size = new System.Drawing.Size(112, 20);
            this.txtCurrentValue.TabIndex = 11;
            this.txtCurrentValue.TabStop = false;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(12, 77);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(76, 24);
            this.label3.TabIndex = 12;
            this.label3.Text = "Current value:";
            // 
            // tabPageModbus
            // 
            this.tabPageModbus.Controls.Add(this.listViewModbus);
            this.tabPageModbus.Location = new System.Drawing.Point(4, 23);
            this.tabPageModbus.Name = "tabPageModbus";
            this.tabPageModbus.Size = new System.Drawing.Size(548, 357);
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
            this.listViewModbus.Size = new System.Drawing.Size(528, 176);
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
            this.columnHeaderDescription.Width = 200;
            // 
            // FormAdam5024
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(576, 430);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.tabControlChannel);
            this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormAdam5024";
            this.Text = "FormAdam5024";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Closing += new System.ComponentModel.CancelEventHandler(this.FormAdam5024_Closing);
            this.Load += new System.EventHandler(this.FormAdam5024_Load);
            this.tabControlChannel.ResumeLayout(false);
            this.tabPageChannel.ResumeLayout(false);
            this.tabPageChannel.PerformLayout();
            this.gbxConfig.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.tabPageModbus.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

		private void FormAdam5024_Load(object sender, System.EventArgs e)
		{
			// Device reads are skipped. The timer still starts so that the first tick shows the
			// address error and closes the form.
			if (m_bIsModbusAddrError)
			{
				timer1.Enabled = true;
				return;
			}

			// Serial Modbus skips RefreshStartup, because startup values are not read over Modbus,
			// and it unlocks calibration only when ClassBasicFcn.GetEnableCalibrationKey returns
			// true.
			if (m_bModbus && adamCom != null)
			{
				// Initialize Channel setting (avoid SI Value changed event handler)
				cbxChannel.SelectedIndex = -1;
				// Channels 3 to 1 are read without updating the combo boxes. Setting SelectedIndex
				// to 0 next raises cbxChannel_SelectedIndexChanged, which reads channel 0 with the
				// UI update. For serial Modbus, one call already reads every channel's range.
				RefreshConfiguration(3, false);
				RefreshConfiguration(2, false);
				RefreshConfiguration(1, false);

				// Set channel index (selected item)
				cbxChannel.SelectedIndex = 0;
				m_iFailCount = 0;
				m_iScanCount = 0;
				// The interval is set only here, so any earlier enable by the channel-change
				// handler runs at the timer's default period.
				timer1.Interval = m_iInterval;
				RefreshChannelValue(0);

				RefreshOutputValue(0);

				// Enable Calibration
				EnableCalibration(ClassBasicFcn.GetEnableCalibrationKey());

				Cursor.Current = Cursors.Default;
				timer1.Enabled = true;
			}
			else
			{
				// Initialize Channel setting (avoid SI Value changed event handler)
				cbxChannel.SelectedIndex = -1;
				RefreshConfiguration(3, false);
				RefreshConfiguration(2, false);
				RefreshConfiguration(1, false);

				// Set channel index (selected item)
				cbxChannel.SelectedIndex = 0;
				m_iFailCount = 0;
				m_iScanCount = 0;
				timer1.Interval = m_iInterval;
				RefreshChannelValue(0);
				RefreshStartup(0);
				RefreshOutputValue(0);

				Cursor.Current = Cursors.Default;
				timer1.Enabled = true;
			}

		}

		/// <summary>
		/// Stops polling so that no tick runs against a closing form.
		/// </summary>
		private void FormAdam5024_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			timer1.Enabled = false;
		}

		/// <summary>
		/// Reads range codes into m_byRange and shows each range name in the channel list. When
		/// i_bRefresh is true, the combo boxes and trim buttons also follow the channel. Failures
		/// only append to status item 2 and leave the previous codes in place.
		/// </summary>
		private void RefreshConfiguration(int i_iChannel, bool i_bRefresh)
		{
            bool bRet;
			byte byRange;
			byte bySlew;
		
			if (adamCom != null)
			{
				if (!m_bModbus)
				{
					// The serial command path returns both the range and slew code for a single
					// channel.
					if (adamCom.AnalogOutput(m_iAddr).GetConfiguration(m_iSlot, i_iChannel, out byRange, out bySlew))
					{
						m_byRange[i_iChannel] = byRange;
                        m_bySlew[i_iChannel] = bySlew;

						string sTmp = AnalogOutput.GetRangeName(m_Adam5000Type, byRange);
						listViewChannel.Items[i_iChannel].SubItems[2].Text = sTmp;
				
						if (i_bRefresh)
						{
							cbxOutputRange.SelectedIndex = AnalogOutput.GetRangeIndex(m_Adam5000Type, byRange);
							cbxSlewrate.SelectedIndex = AnalogOutput.GetSlewRateIndex(m_Adam5000Type, bySlew);

							// Trimming applies only to current ranges, so the trim buttons are
							// enabled only when the range unit is "mA".
							if (AnalogOutput.GetUnitName(m_Adam5000Type, byRange) == "mA")
							{
								btnTrim4mA.Enabled = true;
								btnTrim20mA.Enabled = true;
							}
							else
							{
								btnTrim4mA.Enabled = false;
								btnTrim20mA.Enabled = false;
							}
						}
					}
					else
						m_statusBarMain.Items[2].Text += "GetConfiguration() failed;";
				}
				else
				{
					int iRegAdd;
					// Refresh output range
					iRegAdd = 10201 + m_iSlot * 8;
					byte[] buf;
					if(adamCom.Modbus(m_iAddr).ReadHoldingRegs(iRegAdd, 8, out buf))
					{

						for(int i = 0; i < m_iChTotal; i++)
						{
							// Bytes are swapped in pairs: channel 0 takes buf[1], channel 1 takes
							// buf[0], channel 2 takes buf[3], channel 3 takes buf[2].
							if(i % 2 == 0)
							{
								m_byRange[i] = buf[i+1];
							}
							else
							{
								m_byRange[i] = buf[i-1];
							}
							string sTmp = AnalogOutput.GetRangeName(m_Adam5000Type, m_byRange[i]);
							listViewChannel.Items[i].SubItems[2].Text = sTmp;
						}
						// This path sets the range combo whatever i_bRefresh is, and it leaves the
						// trim buttons unchanged.
						cbxOutputRange.SelectedIndex = AnalogOutput.GetRangeIndex(m_Adam5000Type, m_byRange[i_iChannel]);
					}
					else
						m_statusBarMain.Items[2].Text += "ReadHoldingRegs(GetOutputRange) failed;";
				}
			}
			else
			{
				// The UDP overload returns only the range code, so m_bySlew is not updated here.
				bRet = adamUDP.AnalogOutput().GetConfiguration(m_iSlot, i_iChannel, out byRange);

				if (bRet == true)
				{
					m_byRange[i_iChannel] = byRange;

					string sTmp = AnalogOutput.GetRangeName(m_Adam5000Type, byRange);
					listViewChannel.Items[i_iChannel].SubItems[2].Text = sTmp;
				
					if (i_bRefresh)
					{
						cbxOutputRange.SelectedIndex = AnalogOutput.GetRangeIndex(m_Adam5000Type, byRange);

						if (AnalogOutput.GetUnitName(m_Adam5000Type, byRange) == "mA")
						{
							btnTrim4mA.Enabled = true;
							btnTrim20mA.Enabled = true;
						}
						else
						{
							btnTrim4mA.Enabled = false;
							btnTrim20mA.Enabled = false;
						}
					}
				}
				else
					m_statusBarMain.Items[2].Text += "GetConfiguration() failed;";
			}
		}

		/// <summary>
		/// Updates the Value column for every channel plus both current-value boxes for i_iChannel.
		/// It returns true only when the whole read succeeded, and timer1_Tick counts successes and
		/// failures from that result.
		/// </summary>
		private bool RefreshChannelValue(int i_iChannel)
		{
			int iRegAdd = m_iSlot * 8 + i_iChannel + 1;
			string sTmp;

			// Refresh 5024 channel value
			if (adamCom != null)
			{
				if (!m_bModbus)
				{
					float fCurVal;
					float[] fCurValue = new float[m_iChTotal];
					bool bRet = false;
					// Channels are read one at a time. The first failure stops the loop, nothing
					// on screen changes and false is returned.
					for(int i = 0; i < m_iChTotal; ++i)
					{
						bRet = adamCom.AnalogOutput(m_iAddr).GetCurrentValue(m_iSlot, i, out fCurVal);
						if(!bRet)
						{
							break;
						}
						fCurValue[i] = fCurVal;
					}
					if(bRet)
					{
						for(int i = 0; i < m_iChTotal; ++i)
						{
							// The number of decimals depends on each channel's own range code.
							sTmp = AnalogOutput.GetFloatFormat(m_Adam5000Type, m_byRange[i]);
							listViewChannel.Items[i].SubItems[1].Text = fCurValue[i].ToString(sTmp);
						}
						sTmp = AnalogOutput.GetFloatFormat(m_Adam5000Type, m_byRange[i_iChannel]);
						txtCurrentValue.Text = fCurValue[i_iChannel].ToString(sTmp) + " " + AnalogOutput.GetUnitName(m_Adam5000Type, m_byRange[i_iChannel]);

                        // The startup panel mirrors the same text so the value can be compared
                        // before it is stored as startup.
                        txtCurrentValueForStartup.Text = txtCurrentValue.Text;
						return true;
					}
				}
				else
				{
					// The serial Modbus read starts at m_StarAddr modulo 10000 (40017 becomes 17).
					// GetScaledValue turns each raw register into engineering units for that
					// channel's range.
					iRegAdd = m_StarAddr % 10000;
					int[] buf;
					if(adamCom.Modbus(m_iAddr).ReadHoldingRegs(iRegAdd, m_iChTotal, out buf))
					{
						float[] fValue = new float[m_iChTotal];
						for(int i = 0; i < m_iChTotal; ++i)
						{
							fValue[i] = AnalogOutput.GetScaledValue(m_Adam5000Type, m_byRange[i], buf[i]);
							sTmp = AnalogOutput.GetFloatFormat(m_Adam5000Type, m_byRange[i]);
							listViewChannel.Items[i].SubItems[1].Text = fValue[i].ToString(sTmp);
						}
						sTmp = AnalogOutput.GetFloatFormat(m_Adam5000Type, m_byRange[i_iChannel]);
						txtCurrentValue.Text = fValue[i_iChannel].ToString(sTmp) + " " + AnalogOutput.GetUnitName(m_Adam5000Type, m_byRange[i_iChannel]);

                        txtCurrentValueForStartup.Text = txtCurrentValue.Text;
						return true;
					}
				}
			}
			else	// UDP control 
			{
				// In UDP mode values come from input registers on the Modbus socket. Without
				// flexible addressing they start at slot*8+1, so slot 0 starts at 1.
				if(m_bIsFW_SupportModbus)
				{
					iRegAdd =  m_StarAddr % 10000;
				}
				else
				{
					iRegAdd = m_iSlot * 8 + 1;
				}
				int[] buf;
				if(adamModbus.Modbus().ReadInputRegs(iRegAdd, m_iChTotal, out buf))
				{
					float[] fValue = new float[m_iChTotal];
					for(int i = 0; i < m_iChTotal; ++i)
					{
						fValue[i] = AnalogOutput.GetScaledValue(m_Adam5000Type, m_byRange[i], buf[i]);
						sTmp = AnalogOutput.GetFloatFormat(m_Adam5000Type, m_byRange[i]);
						listViewChannel.Items[i].SubItems[1].Text = fValue[i].ToString(sTmp);
					}
					sTmp = AnalogOutput.GetFloatFormat(m_Adam5000Type, m_byRange[i_iChannel]);
					txtCurrentValue.Text = fValue[i_iChannel].ToString(sTmp) + " " + AnalogOutput.GetUnitName(m_Adam5000Type, m_byRange[i_iChannel]);

                    txtCurrentValueForStartup.Text = txtCurrentValue.Text;
					return true;
				}
			}

			return false;
		}
		
		/// <summary>
		/// Fills the Modbus tab with raw register values in decimal and four-digit hex (2047 shows
		/// as 07FF), each labelled with its channel and range name. Returns false when the read
		/// fails.
		/// </summary>
		private bool RefreshModbusValue()
		{
			// Used only in UDP mode without flexible addressing; every other path reads from
			// m_StarAddr modulo 10000.
			int iRegAdd = m_iSlot * 8 + 1; // 1-based address
			int iVal;
			
			if (adamCom != null)
			{
				int iRegPos = m_StarAddr % 10000;
				int[] iTmp;
				if(adamCom.Modbus(m_iAddr).ReadHoldingRegs(iRegPos, m_iChTotal, out iTmp))
				{
					
					// Output range line
					for(int i = 0; i < m_iChTotal; ++i)
					{
						string sTmp = AnalogOutput.GetRangeName(m_Adam5000Type, m_byRange[i]);
						iVal = iTmp[i];
						listViewModbus.Items[i].SubItems[2].Text = iVal.ToString();
						listViewModbus.Items[i].SubItems[3].Text = iVal.ToString("X04");
						listViewModbus.Items[i].SubItems[4].Text = "Ch-" + i.ToString() + " : " + sTmp;
					}
					return true;
				}
				return false;
			}
			else
			{
				if(m_bIsFW_SupportModbus)
				{
					iRegAdd = m_StarAddr % 10000;
				}
				int[] iTmp;
				if(adamModbus.Modbus().ReadInputRegs(iRegAdd, m_iChTotal, out iTmp))
				{
					
					// Output range line
					for(int i = 0; i < m_iChTotal; ++i)
					{
						string sTmp = AnalogOutput.GetRangeName(m_Adam5000Type, m_byRange[i]);
						iVal = iTmp[i];
						listViewModbus.Items[i].SubItems[2].Text = iVal.ToString();
						listViewModbus.Items[i].SubItems[3].Text = iVal.ToString("X04");
						listViewModbus.Items[i].SubItems[4].Text = "Ch-" + i.ToString() + " : " + sTmp;
					}
					return true;
				}
			}
			return false;
		}

		
		/// <summary>
		/// Startup values are read with AnalogOutput calls on either transport. On failure the text
		/// box keeps its old value and status item 2 gets the error.
		/// </summary>
		private void RefreshStartup(int i_iChannel)
		{
			float fValue;
			string sText;

			if (adamCom != null)
			{
				if (adamCom.AnalogOutput(m_iAddr).GetStartupValue(m_iSlot, i_iChannel, out fValue))
				{
					sText = AnalogOutput.GetFloatFormat(m_Adam5000Type, m_byRange[i_iChannel]);
					txtStartupValue.Text = fValue.ToString(sText) + " " + AnalogOutput.GetUnitName(m_Adam5000Type, m_byRange[i_iChannel]);
				}
				else
					m_statusBarMain.Items[2].Text += "GetStartupValue() failed;";
			}
			else
			{
				if (adamUDP.AnalogOutput().GetStartupValue(m_iSlot, i_iChannel, out fValue))
				{
					sText = AnalogOutput.GetFloatFormat(m_Adam5000Type, m_byRange[i_iChannel]);
					txtStartupValue.Text = fValue.ToString(sText) + " " + AnalogOutput.GetUnitName(m_Adam5000Type, m_byRange[i_iChannel]);
				}
				else
					m_statusBarMain.Items[2].Text += "GetStartupValue() failed;";
			}
		}

		/// <summary>
		/// Moves the slider and its end labels to match the channel's current output, and writes
		/// the value into txtOutputValue. Ranges other than 0-20 mA and 4-20 mA are all drawn as 0
		/// to 10 V.
		/// </summary>
		private void RefreshOutputValue(int i_iChannel)
		{
			int iRegAdd = m_iSlot * 8 + i_iChannel + 1;
			
			if (adamCom != null)
			{
				if (!m_bModbus)
				{
					float fValue;
					if (adamCom.AnalogOutput(m_iAddr).GetCurrentValue(m_iSlot, i_iChannel, out fValue))
					{
						// Setting trackBar1.Value outside 0..4095 throws. It is caught here and
						// reported as a GetCurrentValue failure, and the text box keeps its old
						// value.
						try
						{
							string sTmp = AnalogOutput.GetFloatFormat(m_Adam5000Type, m_byRange[i_iChannel]);
							Adam5024_OutputRange opr = (Adam5024_OutputRange)m_byRange[i_iChannel];
							if (opr == Adam5024_OutputRange.C0_20mA)
							{
								lblLow.Text = "0 mA";
								lblHigh.Text = "20 mA";
								// Slider position is value*4095/20. For 10 mA that is 2047.5,
								// which Convert.ToInt32 rounds to the even 2048.
								trackBar1.Value = System.Convert.ToInt32(fValue * (trackBar1.Maximum / 20.0));
							}
							else if (opr == Adam5024_OutputRange.C4_20mA)
							{
								lblLow.Text = "4 mA";
								lblHigh.Text = "20 mA";
								// A 4-20 mA value is offset by 4 first, so 12 mA gives 8*4095/16 =
								// 2047.5, which rounds to 2048.
								trackBar1.Value = System.Convert.ToInt32((fValue - 4.0) * (trackBar1.Maximum / 16.0));
							}
							else
							{
								lblLow.Text = "0 V";
								lblHigh.Text = "10 V";
								trackBar1.Value = System.Convert.ToInt32(fValue * (trackBar1.Maximum / 10.0));
							}
							txtOutputValue.Text = fValue.ToString(sTmp);
						}
						catch
						{
							m_statusBarMain.Items[2].Text += "GetCurrentValue() failed;";
						}
					}
					else
					{
						m_statusBarMain.Items[2].Text += "GetCurrentValue() failed;";
						return;
					}
				}
				else	// Modbus
				{
					float fValue;
					// Reads one holding register per channel, at the start address plus the
					// channel index.
					int address = m_StarAddr % 10000 + i_iChannel;
					byte[] buf; 
					if(adamCom.Modbus(m_iAddr).ReadHoldingRegs(address, 1, out buf))
					{
						// The two bytes are joined high byte first through a hex string: 0x07 and
						// 0xFF give "07FF", which is 2047.
						fValue = int.Parse(buf[0].ToString("X02") + buf[1].ToString("X02"), System.Globalization.NumberStyles.HexNumber);
						string sTmp = AnalogOutput.GetFloatFormat(m_Adam5000Type, m_byRange[i_iChannel]);
						Adam5024_OutputRange opr = (Adam5024_OutputRange)m_byRange[i_iChannel];
						int iOutHi = 0;
						int iOutLo = 0;
						try
						{
							if(opr == Adam5024_OutputRange.C0_20mA)
							{
								const int iScaleHi = 20;
								iOutLo = 0;
								// Raw 0..4095 maps linearly onto the range. On 4-20 mA, raw 2047
								// gives 16*2047/4095+4, about 11.998 mA.
								fValue = ((iScaleHi - iOutLo) * (float)fValue / 4095) + iOutLo;
								lblLow.Text = "0 mA";
								lblHigh.Text = "20 mA";
								trackBar1.Value = System.Convert.ToInt32(fValue * (trackBar1.Maximum / 20.0));

							}
							else if(opr == Adam5024_OutputRange.C4_20mA)
							{
								const int iScaleHi = 20;
								iOutLo = 4;
								fValue = ((iScaleHi - iOutLo) * (float)fValue / 4095) + iOutLo;
								lblLow.Text = "4 mA";
								lblHigh.Text = "20 mA";
								trackBar1.Value = System.Convert.ToInt32((fValue - 4.0) * (trackBar1.Maximum / 16.0));
							}
							else
							{
								const int iScaleHi = 10;
								iOutLo = 0;
								fValue = ((iScaleHi - iOutLo) * (float)fValue / 4095) + iOutLo;
								lblLow.Text = "0 V";
								lblHigh.Text = "10 V";
								trackBar1.Value = System.Convert.ToInt32(fValue * (trackBar1.Maximum / 10.0));		
							}
							txtOutputValue.Text = fValue.ToString(sTmp);

						}
						catch
						{
							m_statusBarMain.Items[2].Text += "GetCurrentValue() failed;";
						}
					}
					else
					{
						m_statusBarMain.Items[2].Text += "GetCurrentValue() failed;";
						return;
					}
				}
			}
			else 	// Modubs TCP/UDP
			{
				// With flexible addressing the register is the start address plus the channel;
				// otherwise slot*8+channel+1 from above.
				if (m_bIsFW_SupportModbus)
				{
					iRegAdd = m_StarAddr % 10000 + i_iChannel;
				}

				int[] buf;
				if(adamModbus.Modbus().ReadInputRegs(iRegAdd, 1, out buf))
				{
						// GetScaledValue converts the raw register, so only the slider mapping and
						// labels are done here.
						float fValue = AnalogOutput.GetScaledValue(m_Adam5000Type, m_byRange[i_iChannel], buf[0]);
						string sTmp = AnalogOutput.GetFloatFormat(m_Adam5000Type, m_byRange[i_iChannel]);
						Adam5024_OutputRange opr = (Adam5024_OutputRange)m_byRange[i_iChannel];
						try
						{
							if(opr == Adam5024_OutputRange.C0_20mA)
							{
								lblLow.Text = "0 mA";
								lblHigh.Text = "20 mA";
								trackBar1.Value = System.Convert.ToInt32(fValue * (trackBar1.Maximum / 20.0));
							}
							else if(opr == Adam5024_OutputRange.C4_20mA)
							{
								lblLow.Text = "4 mA";
								lblHigh.Text = "20 mA";
								trackBar1.Value = System.Convert.ToInt32((fValue - 4.0) * (trackBar1.Maximum / 16.0));
							}
							else
							{
								lblLow.Text = "0 V";
								lblHigh.Text = "10 V";
								trackBar1.Value = System.Convert.ToInt32(fValue * (trackBar1.Maximum / 10.0));
							}
							txtOutputValue.Text = fValue.ToString(sTmp);

						}
						catch
						{
							m_statusBarMain.Items[2].Text += "GetCurrentValue() failed;";
						}
				}
				else
				{
					m_statusBarMain.Items[2].Text += "ReadInputRegs() failed;";
				}
			}
		}

		/// <summary>
		/// Refreshes everything shown for the newly selected channel, with polling paused during
		/// the reads.
		/// </summary>
		private void cbxChannel_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			timer1.Enabled = false;

			int iChannel = cbxChannel.SelectedIndex;
		
			RefreshConfiguration(iChannel, true);
			RefreshChannelValue(iChannel);
			// Startup is read unless the link is serial Modbus, the one mode without a startup
			// read.
			if (!m_bModbus || adamCom == null)
			{
				// NOTE: Modbus cannot read startup value from 5024
				RefreshStartup(iChannel);
			}
			RefreshOutputValue(iChannel);

			timer1.Enabled = true;
		}

		/// <summary>
		/// Turns the slider position into engineering units in the text box. Nothing is sent to the
		/// device until Apply output runs. On 4-20 mA, position 2048 gives 4+2048*16/4095 and shows
		/// "12.002".
		/// </summary>
		private void trackBar1_ValueChanged(object sender, System.EventArgs e)
		{
			timer1.Enabled = false;

			int iChannel = cbxChannel.SelectedIndex;

			float fValue = System.Convert.ToSingle(trackBar1.Value);
			// This also fires when RefreshOutputValue moves the slider. That method writes
			// txtOutputValue afterwards, so the device value with its own format is what stays
			// shown.
			Adam5024_OutputRange opr = (Adam5024_OutputRange)m_byRange[iChannel];
			
			if (opr == Adam5024_OutputRange.C0_20mA)
				fValue = fValue * 20 / trackBar1.Maximum;
			else if (opr == Adam5024_OutputRange.C4_20mA)
				fValue = 4 + fValue * 16 / trackBar1.Maximum;
			else
				fValue = fValue * 10 / trackBar1.Maximum;
			txtOutputValue.Text = fValue.ToString("0.000");

			timer1.Enabled = true;
		}

		private void timer1_Tick(object sender, System.EventArgs e)
		{
			// Runs once: the timer stops before the modal box, so no second tick repeats the
			// message while it is open.
			if (m_bIsModbusAddrError)
			{
				timer1.Enabled = false;
				MessageBox.Show(
					"Modbuss address setting error!\n" +
					"Please check flexible modbus address setting and NodeID 8.",
					"Error",
					MessageBoxButtons.OK,
					MessageBoxIcon.Error,
					MessageBoxDefaultButton.Button1);

				Close();

				return;
			}

			m_statusBarMain.Items[1].ForeColor = Color.Black;
			m_statusBarMain.Items[1].Text = "Polling (Interval=" + timer1.Interval.ToString() + "ms): ";

			bool bRet;
			// Only the visible tab is polled: index 0 refreshes the selected channel, any other
			// tab refreshes the Modbus list.
			if (tabControlChannel.SelectedIndex == 0)
				bRet = RefreshChannelValue(cbxChannel.SelectedIndex);
			else
				bRet = RefreshModbusValue();

			if (bRet)
			{
				m_iScanCount++;
				m_iFailCount = 0;
				m_statusBarMain.Items[1].BackColor = Color.Lime;
				m_statusBarMain.Items[1].Text += m_iScanCount.ToString() + " times...";
			}
			else
			{
				// Attempt to reconnect on disconnect problem
				if (adamModbus != null)
				{
					if (!adamModbus.Connected)
					{
						adamModbus.Disconnect();
						if (adamModbus.Connect(AdamType.Adam5000TCP, adamModbus.GetIP(), ProtocolType.Tcp))
						{
							m_statusBarMain.Items[1].BackColor = Color.Lime;
							m_statusBarMain.Items[1].Text += "Reconnect() done.";
							return;
						}
						else
						{
							m_statusBarMain.Items[1].BackColor = Color.Yellow;
							m_statusBarMain.Items[1].Text += "Reconnect() failed!";
						}
					}
				}

				m_iFailCount++;
				m_statusBarMain.Items[1].BackColor = Color.Yellow;
				m_statusBarMain.Items[1].Text += m_iFailCount.ToString() + " failures...";
			}

			// Stop() Polling due to more than 5 times failure
			if (m_iFailCount > 5)
			{
				timer1.Enabled = false;

				m_statusBarMain.Items[1].BackColor = Color.Red;
				m_statusBarMain.Items[1].ForeColor = Color.White;
				m_statusBarMain.Items[1].Text += " polling suspended!!";

				MessageBox.Show("Failed more than 5 times! Please check the physical connection!", 
					"Error",
					MessageBoxButtons.OK,
					MessageBoxIcon.Error,
					MessageBoxDefaultButton.Button1);
			}


			// m_iScanCount stays 0 while every poll fails, so in that case this collects on every
			// tick.
			if (m_iScanCount % 50 == 0)
			{
				GC.Collect();
			}
		}

		/// <summary>
		/// Returning to the channel tab re-reads the selected channel in full. Any tab switch
		/// clears the failure count and restarts polling.
		/// </summary>
		private void tabControlChannel_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			timer1.Enabled = false;

			if (tabControlChannel.SelectedIndex == 0)
			{
				int iChannel = cbxChannel.SelectedIndex;

				RefreshConfiguration(iChannel, true);
				RefreshChannelValue(iChannel);

				if (!m_bModbus || adamCom == null)
				{
					// NOTE: Modbus cannot read startup value from 5024
					RefreshStartup(iChannel);
				}

				RefreshOutputValue(iChannel);
			}

			m_iFailCount = 0;
			timer1.Enabled = true;
		}

		/// <summary>
		/// Writes a range, and a slew code on serial links, to one channel or to all channels, then
		/// re-reads what changed. bShowDone only controls the success message; failures always show
		/// an error box.
		/// </summary>
		private void ApplyConfig(bool bAllFollowCH0, int idxChannel, int idxRange, int idxSlewrate, bool bShowDone) 
		{
			int i;
			byte OutputSlewRate;
			bool bRet = false;

			// Follow mode writes channel 0's chosen range to every channel in order, pausing 500
			// ms after each write and stopping at the first failure.
			if (bAllFollowCH0)
			{
				// All channel are set with the same range as channel-0
				cbxChannel.SelectedIndex = 0;

				byte uchOutputRange = AnalogOutput.GetRangeCode(m_Adam5000Type, idxRange);

				FormPrompt fp = new FormPrompt();
				fp.label1.Text = "Set OutputRange.....";
				fp.Show();
				fp.IncreaseBar(5);
				fp.Update();

				for (i = 0; i < m_iChTotal; ++i)
				{
					if (adamCom != null)
					{
						// Serial links send range and slew for every channel, whether or not the
						// range changes.
						OutputSlewRate = AnalogOutput.GetSlewRateCode(m_Adam5000Type, idxSlewrate);
						bRet = adamCom.AnalogOutput(m_iAddr).SetConfiguration(m_iSlot, i, uchOutputRange, OutputSlewRate);
					}
					else
					{
						// UDP sends a channel only if its range differs from m_byRange. An
						// unchanged channel counts as success without a call.
						if (uchOutputRange != m_byRange[i])
							bRet = adamUDP.AnalogOutput().SetConfiguration(m_iSlot, i, uchOutputRange);
						else
							bRet = true;
					}

					Thread.Sleep(500);
				
					// Progress is 20, 35, 50, 65 for channels 0 to 3, then 100 when all writes
					// succeed.
					fp.IncreaseBar(20 + 15 * i);
					fp.Update();

					if (!bRet)
						break;
				}

				if (bRet)
				{
					fp.IncreaseBar(100);
					fp.Update();

					fp.Close();
					fp = null;
				}
				else
				{
					fp.Close();
					fp = null;
				}

				if (bRet)
				{
					i = cbxChannel.SelectedIndex;
					
					MessageBox.Show("Change output range done!", "Information");
				
					// Every channel is re-read with UI update. Channel 0 is read last, so the
					// combo and trim buttons end up matching the selected channel 0.
					RefreshConfiguration(3, true);
					RefreshConfiguration(2, true);
					RefreshConfiguration(1, true);
					RefreshConfiguration(0, true);
					RefreshChannelValue(i);

					if (!m_bModbus || adamCom == null)
					{
						// NOTE: Modbus cannot read startup value from 5024
						RefreshStartup(i);
					}

					RefreshOutputValue(i);
				}
				else
				{
					MessageBox.Show("Change output range failed!", "Error", 
						MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
				}
			}
			else
			{
				// Each channel can be set with different ranges
				i = idxChannel;

				// Single-channel path used by the Apply button and, channel by channel, by
				// btnLoad_Click.
				byte uchOutputRange = AnalogOutput.GetRangeCode(m_Adam5000Type, idxRange);
				if (adamCom != null)
				{
					OutputSlewRate = AnalogOutput.GetSlewRateCode(m_Adam5000Type, idxSlewrate);
					bRet = adamCom.AnalogOutput(m_iAddr).SetConfiguration(m_iSlot, i, uchOutputRange, OutputSlewRate);
				}
				else
				{
					if (uchOutputRange != m_byRange[i])
						bRet = adamUDP.AnalogOutput().SetConfiguration(m_iSlot, i, uchOutputRange);
					else
						bRet = true;
				}

				if (bRet)
				{
					if (bShowDone)
						MessageBox.Show("Change output range done!", "Information");
				
					RefreshConfiguration(i, true);
					RefreshChannelValue(i);
					if (!m_bModbus || adamCom == null)
					{
						// NOTE: Modbus cannot read startup value from 5024
						RefreshStartup(i);
					}
					RefreshOutputValue(i);
				}
				else
				{
					MessageBox.Show("Change output range failed!", "Error", 
						MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
				}
			}
		}

		/// <summary>
		/// Sends the combo-box selections; the follow-CH0 box decides whether one channel or all
		/// are written.
		/// </summary>
		private void btnApplyConfig_Click(object sender, System.EventArgs e)
		{
			timer1.Enabled = false;

			ApplyConfig(
				cbRangeFollowCH0.Checked, cbxChannel.SelectedIndex, cbxOutputRange.SelectedIndex, cbxSlewrate.SelectedIndex,
				true
				);

			timer1.Enabled = true;
		}

		private void btnApplyOutput_Click(object sender, System.EventArgs e)
		{
			ApplyOutput();
		}

		/// <summary>
		/// Parses txtOutputValue, clamps it to the channel's range, writes it and reads the channel
		/// back. Text that fails to parse shows an error and writes nothing.
		/// </summary>
		private void ApplyOutput()
		{
			int iChannel;
			float fValue;
			bool bRet;
            int iTmp = 0;
            Adam5024_OutputRange opr;
            int iMaxOut = 0;
            int iMinOut = 0;

			timer1.Enabled = false;

			iChannel = cbxChannel.SelectedIndex;

			try
			{
				fValue = Advantech.IOUserCtl.ClassBasicFcn.ConvertUSSingle(txtOutputValue.Text);
				// Limits per range: 0-20 mA clamps to 0..20, 4-20 mA to 4..20, every other range
				// to 0..10. Typing 25 on 4-20 mA sends 20.
				opr = (Adam5024_OutputRange)m_byRange[cbxChannel.SelectedIndex];

				if (opr == Adam5024_OutputRange.C0_20mA)
				{
					if (fValue > 20)
						fValue = 20;
					else if (fValue < 0)
						fValue = 0;

					iMaxOut = 20;
					iMinOut = 0;
				}
				else if (opr == Adam5024_OutputRange.C4_20mA)
				{
					if (fValue > 20)
						fValue = 20;
					else if (fValue < 4)
						fValue = 4;

					iMaxOut = 20;
					iMinOut = 4;
				}
				else
				{
					if (fValue > 10)
						fValue = 10;
					else if (fValue < 0)
						fValue = 0;

					iMaxOut = 10;
					iMinOut = 0;
				}
			}
			catch
			{
				MessageBox.Show("Output value is illegal!", "Error", 
					MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
				timer1.Enabled = true;
				return;
			}
			
			// The clamped value is shown with three decimals before it is sent.
			txtOutputValue.Text = fValue.ToString("F3");
			if (fValue > iMaxOut)
			{
				MessageBox.Show("Output value must be between " + 
							iMinOut.ToString() + " and " +
							iMaxOut.ToString() + ".",
                            "Information");
				txtOutputValue.Text = iMaxOut.ToString();
				fValue = iMaxOut;
				trackBar1.Value = trackBar1.Maximum;
			}
			else if (fValue < iMinOut)
			{
				MessageBox.Show("Output value must be between " + 
							iMinOut.ToString() + " and " +
							iMaxOut.ToString() + ".",
							"Information");
				txtOutputValue.Text = iMinOut.ToString();
				fValue = iMinOut;
				trackBar1.Value = trackBar1.Minimum;
			}

			if (adamCom != null)
			{
				if (!m_bModbus)
				{
					bRet = adamCom.AnalogOutput(m_iAddr).SetCurrentValue(m_iSlot, iChannel , fValue);
				}
				else
				{
					int address = m_StarAddr % 10000 + iChannel;
					opr = (Adam5024_OutputRange)m_byRange[iChannel];
					if(opr == Adam5024_OutputRange.C0_20mA)
					{
						iMaxOut = 20;
						iMinOut = 0;
					}
					else if(opr == Adam5024_OutputRange.C4_20mA)
					{
						iMaxOut = 20;
						iMinOut = 4;
					}
					else
					{
						iMaxOut = 10;
						iMinOut = 0;
					}
					// Serial Modbus sends raw counts: (value-min)/(max-min)*4095, truncated by the
					// cast. 12 mA on 4-20 mA gives 2047.5 and sends 2047.
					fValue = (((fValue - iMinOut) / (iMaxOut - iMinOut)) * 4095);
					iTmp = (int)fValue;
					bRet = adamCom.Modbus(m_iAddr).PresetSingleReg( address, iTmp);
				}
			}
			else
			{
				// In UDP mode a value at the top of the range is sent 0.001 below it, so 20 mA
				// goes out as 19.999.
				if (fValue >= iMaxOut)
					fValue = System.Convert.ToSingle(iMaxOut - 0.001);

				bRet = adamUDP.AnalogOutput().SetCurrentValue(m_iSlot, iChannel, fValue);
			}
			
			if (bRet)
			{
				// Waits 500 ms before the read-back. Only the value columns and boxes refresh; the
				// slider is not moved here.
				System.Threading.Thread.Sleep(500);
				RefreshChannelValue(iChannel);
			}
			else
			{
				MessageBox.Show("Change current value failed!", "Error", 
					MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
			}

			timer1.Enabled = true;
		}

		/// <summary>
		/// Stores the channel's present output as its startup value with an AnalogOutput call on
		/// either transport, then re-reads the startup box.
		/// </summary>
		private void btnSetAsStartup_Click(object sender, System.EventArgs e)
		{
			timer1.Enabled = false;

			int idxChannel = cbxChannel.SelectedIndex;
			bool bRet;

			if (adamCom != null)
			{
				bRet = adamCom.AnalogOutput(m_iAddr).SetCurrentToStartup(m_iSlot, idxChannel);
			}
			else
			{
				bRet = adamUDP.AnalogOutput().SetCurrentToStartup(m_iSlot, idxChannel);
			}

			if (bRet)
			{
				MessageBox.Show("Set to startup value done!", "Information");
                
				RefreshStartup(idxChannel);
			}
			else
			{
				MessageBox.Show("Set to startup value failed!", "Error", 
					MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
			}

			timer1.Enabled = true;
		}

		/// <summary>
		/// Opens the calibration dialog modally in mode 0 with the range's zero-calibration name.
		/// Polling stays off until the dialog closes.
		/// </summary>
		private void btnTrim4mA_Click(object sender, System.EventArgs e)
		{
			timer1.Enabled = false;

			int idxChannel = cbxChannel.SelectedIndex;
			byte byRange = m_byRange[idxChannel];

			string sCaption;
			string sDescription;

			sDescription = AnalogOutput.GetZeroCalibrationName(m_Adam5000Type, byRange);
			sCaption = "ADAM-5024 trim for " + sDescription;

			FormAOCalibration fc;

			if (adamCom != null)
				fc = new FormAOCalibration(ref adamCom, 0, m_iAddr, m_iSlot, idxChannel, sCaption, sDescription);
			else
				fc = new FormAOCalibration(ref adamUDP, 0, m_iSlot, idxChannel, sCaption, sDescription);
			
			fc.ShowDialog();
			
			fc.Dispose();
			fc = null;

			timer1.Enabled = true;
		}

		/// <summary>
		/// Same as the 4 mA trim, but in mode 1 with the span-calibration name.
		/// </summary>
		private void btnTrim20mA_Click(object sender, System.EventArgs e)
		{
			timer1.Enabled = false;

			int idxChannel = cbxChannel.SelectedIndex;
			byte byRange = m_byRange[idxChannel];

			string sCaption;
			string sDescription;

			sDescription = AnalogOutput.GetSpanCalibrationName(m_Adam5000Type, byRange);
			sCaption = "ADAM-5024 trim for " + sDescription;

			FormAOCalibration fc;

			if (adamCom != null)
				fc = new FormAOCalibration(ref adamCom, 1, m_iAddr, m_iSlot, idxChannel, sCaption, sDescription);
			else
				fc = new FormAOCalibration(ref adamUDP, 1, m_iSlot, idxChannel, sCaption, sDescription);

			fc.ShowDialog();
			
			fc.Dispose();
			fc = null;

			timer1.Enabled = true;
		}

		// Get modbus start and end address.
		private void GetSatrtEndAddress()
		{
			byte[] buf;
			int iAddr = 0;
			int iReg = 10021 + m_iSlot * 2;

			if (adamCom.Modbus(m_iAddr).ReadHoldingRegs(iReg, 2, out buf))
			{
				iAddr = int.Parse(buf[0].ToString("X02") + buf[1].ToString("X02"), System.Globalization.NumberStyles.HexNumber);
				m_StarAddr = iAddr;
				iAddr = int.Parse(buf[2].ToString("X02") + buf[3].ToString("X02"), System.Globalization.NumberStyles.HexNumber);
				m_EndAddr = iAddr;
			}
			else
				m_statusBarMain.Items[2].Text += "Modbus:GetAddressCondition() failed;";
		}

		/// <summary>
		/// Follow mode pins the channel combo to 0 and locks it, because ApplyConfig then writes
		/// channel 0's range to every channel.
		/// </summary>
		private void cbRangeFollowCH0_CheckedChanged(object sender, System.EventArgs e)
		{
			if (cbRangeFollowCH0.Checked)
			{
				cbxChannel.SelectedIndex = 0;
				cbxChannel.Enabled = false;
			}
			else
				cbxChannel.Enabled = true;
		}

		// Allow only numeric
		private void txtOutputValue_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Only digits, '.', ',' and backspace (char 8) get through. Pasted text and repeated
			// separators are not blocked here; ApplyOutput catches what fails to parse.
			if (e.KeyChar.CompareTo('0') >= 0 && e.KeyChar.CompareTo('9') <= 0)
				e.Handled = false;
			else if (e.KeyChar.CompareTo('.') == 0 || e.KeyChar.CompareTo(',') == 0)
				e.Handled = false;
			else if (e.KeyChar == 8)
				e.Handled = false;
			else
				e.Handled = true;
		}

		private void trackBar1_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
		}

		/// <summary>
		/// Sends the flexible-address query for one slot: slot 3 gives "$01PN03FF\r". A reply
		/// containing '&gt;' is parsed as four hex characters from index 3 for the start address,
		/// then everything from index 7 as a hex length code. A malformed reply makes int.Parse
		/// throw, which the constructor's catch absorbs.
		/// </summary>
		private bool ReadModAddr(int iSlot,
								 ref int iFourDigits, 
								 ref int iLen,
								 ref AdamSocket i_adamUDP)
		{
			string strCmd = "";
			string strRsp = "";
			string strVal = "";

			// Read Flex Modbus Address
			strCmd = "$01PN" + iSlot.ToString("X02") + "FF\r";
			
			if(i_adamUDP.AdamTransaction(strCmd, out strRsp))
			{
				if(strRsp.IndexOf(">") != -1)
				{
					strVal = strRsp.Substring(3, 4);
					iFourDigits = int.Parse(strVal, System.Globalization.NumberStyles.HexNumber);

					strVal = strRsp.Substring(7);
					iLen = int.Parse(strVal, System.Globalization.NumberStyles.HexNumber);

					return true;
				}
				else
				{
					return false;
				}
			}
			return false;

		}

		/// <summary>
		/// The length code selects 1, 2, 4, 8, 16, 32 or 64 words, and the end address is start +
		/// words - 1. Code 4 with start 17 gives end 24. Code 0 or any unknown code sets both
		/// addresses to 0, which the constructor treats as an address error. The method still
		/// returns true whenever the reply was parsed.
		/// </summary>
		private bool GetModStartAndEndAddress(ref AdamSocket i_adamUDP,ref int i_StartAddr, ref int i_EndAddr)
		{
			int len = 0;
			
			// Read Flex Modbus Address
			if(ReadModAddr(m_iSlot, ref i_StartAddr, ref len, ref i_adamUDP))
			{
				if(len == 0)
				{
					i_StartAddr = 0;
					i_EndAddr = 0;
				}
				else if(len == 1)		// 1 words
				{
					i_EndAddr = i_StartAddr;
				}
				else if(len == 2)		// 2 words
				{
					i_EndAddr = i_StartAddr + 1;
				}
				else if(len == 3)		// 4 words
				{
					i_EndAddr = i_StartAddr + 3;
				}
				else if(len == 4)		// 8 words
				{
					i_EndAddr = i_StartAddr + 7;
				}
				else if(len == 5)		// 16 words
				{
					i_EndAddr = i_StartAddr + 15;
				}
				else if(len == 6)		// 32 words
				{
					i_EndAddr = i_StartAddr + 31;
				}
				else if(len == 7)		// 64 words
				{
					i_EndAddr = i_StartAddr + 63;
				}
				else					// N/A
				{
					i_StartAddr = 0;
					i_EndAddr = 0;
				}
				return true;
			}
			
			return false;
		}

		private void trackBar1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{

		}

		/// <summary>
		/// Writes m_bySlew and m_byRange to XML as a dataset named "CFG_" plus the module type. The
		/// dataset has tables "SlewRate" and "AoRange", each with one row and one column per
		/// channel ("Ch0", "Ch1", ...). Exceptions appear in a message box.
		/// </summary>
		private void btnSave_Click(object sender, System.EventArgs e)
		{
            System.Windows.Forms.SaveFileDialog saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
			saveFileDialog1.Filter = "xml files (*.xml)|*.xml";
			saveFileDialog1.FilterIndex = 2 ;
			saveFileDialog1.RestoreDirectory = true;
			saveFileDialog1.FileName = "CFG_" + m_Adam5000Type.ToString();

			if (saveFileDialog1.ShowDialog() == DialogResult.OK)
			{
                try
				{
                    // dataset
					DataSet myDataSet = new DataSet("CFG_" + m_Adam5000Type.ToString());

                    // slew rate
					DataTable myTable = new DataTable("SlewRate");
					for (int i=0; i<m_iChTotal; i++)
						myTable.Columns.Add("Ch" + i.ToString());

					DataRow myRow = myTable.NewRow();
					for (int i=0; i<myTable.Columns.Count; i++)
						myRow[i] = m_bySlew[i].ToString();
					myTable.Rows.Add(myRow);

					// insert table into dataset
					myDataSet.Tables.Add(myTable);


                    // output range
					myTable = new DataTable("AoRange");
					for (int i=0; i<m_iChTotal; i++)
						myTable.Columns.Add("Ch" + i.ToString());

					myRow = myTable.NewRow();
					for (int i=0; i<myTable.Columns.Count; i++)
						myRow[i] = m_byRange[i].ToString();
					myTable.Rows.Add(myRow);

					// insert table into dataset
					myDataSet.Tables.Add(myTable);

					// Cursor to WaitCursor
					Cursor.Current = Cursors.WaitCursor;

					ClassBasicFcn.SaveXmlDataset(saveFileDialog1.FileName, ref myDataSet);

					// Cursor to Default
					Cursor.Current = Cursors.Default;
				}
				catch (Exception ex)
				{
					string str = ex.Message;
					string s="Exception";

					MessageBox.Show(str, s, 
						MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
				}
			}
		}

		/// <summary>
		/// Reads a file written by btnSave_Click and applies it one channel at a time through
		/// ApplyConfig. Only the last channel shows the done message.
		/// </summary>
		private void btnLoad_Click(object sender, System.EventArgs e)
		{
			OpenFileDialog openFileDialog1 = new OpenFileDialog();
			openFileDialog1.Filter = "xml files (*.xml)|*.xml";
			openFileDialog1.FilterIndex = 0;
			openFileDialog1.RestoreDirectory =true;

			if (openFileDialog1.ShowDialog() == DialogResult.OK)
			{
				try
				{
					DataSet myDataSet;

					if (ClassBasicFcn.GetXmlDataset(openFileDialog1.FileName, out myDataSet))
					{
						// The dataset name must match this module type exactly, so files from
						// other module types are rejected before anything is written.
						if (myDataSet.DataSetName != "CFG_" + m_Adam5000Type.ToString())
						{
							MessageBox.Show("The file is illegal!\n" +
											"Please select the configuration file of " + m_Adam5000Type.ToString(),
                                            "Error",
								MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);

							return;						
						}

						DataTable dataTableAoRange = myDataSet.Tables["AoRange"];
						DataTable dataTableSlewRate = myDataSet.Tables["SlewRate"];
						// Both tables must exist with equal column counts, otherwise nothing is
						// applied and no message is shown. Only row 0 is used; a table with no
						// rows throws and the error is shown by the catch.
						if ((dataTableAoRange != null) && (dataTableSlewRate != null) && (dataTableAoRange.Columns.Count == dataTableSlewRate.Columns.Count))
						{
							DataRow rowAoRange = dataTableAoRange.Rows[0];
							DataRow rowSlewRate = dataTableSlewRate.Rows[0];

							Cursor.Current = Cursors.WaitCursor;

							for (int i=0; i<dataTableAoRange.Columns.Count; i++)
							{
								// Each channel's stored codes are turned back into combo indexes.
								// In UDP mode the slew index is passed but not sent, because the
								// UDP path of ApplyConfig writes only the range.
								if (i == (dataTableAoRange.Columns.Count - 1))
								{
									ApplyConfig(false, i, 
										AnalogOutput.GetRangeIndex(m_Adam5000Type, System.Convert.ToByte(rowAoRange[i])),
										AnalogOutput.GetSlewRateIndex(m_Adam5000Type, System.Convert.ToByte(rowSlewRate[i])),
										true
										);
								}
								else
								{
									ApplyConfig(false, i,
										AnalogOutput.GetRangeIndex(m_Adam5000Type, System.Convert.ToByte(rowAoRange[i])),
										AnalogOutput.GetSlewRateIndex(m_Adam5000Type, System.Convert.ToByte(rowSlewRate[i])),
										false
										);
								}
							}

							Cursor.Current = Cursors.Default;
						}
						
						// Update UI
						Update();
					}
				}
				catch (Exception ex)
				{
					string str = ex.Message;
					string s = "Exception";

					MessageBox.Show(str, s, 
						MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
				}
			}
		}
	}
}
