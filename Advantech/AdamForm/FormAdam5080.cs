/*
 * Shows and edits one ADAM-5080 counter module in a given slot. The module is reached either
 * through a pair of network sockets or through a serial link that uses ASCII counter commands or
 * Modbus. Each constructor stores the link, fills the mode, format and channel lists, and builds
 * placeholder rows for the Modbus register and coil tabs, numbered from the slot, the module's
 * address mode and its start address. The Load handler reads the mode and the first channel, then
 * starts timer1; each Tick refreshes whichever tab is selected, counts consecutive failures and
 * suspends polling after six. Button handlers stop the timer, write to the device, read the result
 * back and restart the timer, while Save and Load carry the mode, filter, format and startup
 * values through an XML data set.
 */
using System.Data;
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using Advantech.Adam;
using Advantech.IOUserCtl;
using Advantech.Graph;
using System.Net.Sockets;

namespace Advantech.AdamForm
{
	/// <summary>
	/// Summary description for Adam5080.
	/// </summary>
	public class FormAdam5080 : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.Button btnApplyFilter;
		private System.Windows.Forms.TextBox txtFilter;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.ComboBox cbxDataFormat;
		private System.Windows.Forms.Label labelDataFormat;
		private System.Windows.Forms.Button btnApplyConfig;
		private System.Windows.Forms.ComboBox cbxMode;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TabControl tabControlChannel;
		private System.Windows.Forms.TabPage tabPageChannel;
		private System.Windows.Forms.Panel panelLight;
		private Advantech.Graph.AdamLight adamLight2;
		private Advantech.Graph.AdamLight adamLight1;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Panel panelStartup;
		private System.Windows.Forms.Button btnApplyStartup;
		private System.Windows.Forms.TextBox txtOutputValue;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Panel panelStatus;
		private System.Windows.Forms.Button btnClearCounter;
		private System.Windows.Forms.Button btnStart;
		private System.Windows.Forms.Button btnStop;
		private System.Windows.Forms.TextBox txtCurrentValue;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox cbxChannel;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TabPage tabPageModbusReg;
		private System.Windows.Forms.ListView listViewModbusReg;
		private System.Windows.Forms.TabPage tabPageModbusCoil;
		private System.Windows.Forms.ListView listViewModbusCoil;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.ColumnHeader columnHeader3;
		private System.Windows.Forms.ColumnHeader columnHeaderValHex;
		private System.Windows.Forms.ColumnHeader columnHeader4;
		private System.Windows.Forms.ColumnHeader columnHeaderLocation;
		private System.Windows.Forms.ColumnHeader columnHeaderType;
		private System.Windows.Forms.ColumnHeader columnHeaderValDec;
		private System.Windows.Forms.ColumnHeader columnHeaderDescription;
		/// <summary>
		/// Drives polling through timer1_Tick; the Load handler sets its interval from m_iInterval
		/// before enabling it.
		/// </summary>
		private System.Windows.Forms.Timer timer1;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Status strip shared with the caller: item 0 shows the module title, item 1 the polling
		/// state rebuilt on each tick, and item 2 collects error notes appended with +=.
		/// </summary>
		private System.Windows.Forms.StatusStrip m_statusBarMain;

		// Adam Obj
		private Advantech.Adam.AdamSocket adamUDP, adamModbus;
		/// <summary>
		/// Null when the socket constructor is used, and the two sockets are null when the serial
		/// constructor is used; many methods branch on adamCom being null to pick the serial or
		/// socket path.
		/// </summary>
		private Advantech.Adam.AdamCom adamCom;
		private Advantech.Adam.Adam5000Type m_Adam5000Type;

		// Configuration	
		private int m_iAddr;		
		/// <summary>
		/// Slot index that every default address formula starts from, e.g. slot*8 for registers and
		/// slot*16 for coils.
		/// </summary>
		private int m_iSlot;
		/// <summary>
		/// Channel count from the library; it sizes the channel list, the register and coil rows,
		/// and m_lStartup.
		/// </summary>
		private int m_iChTotal;

		// Mode, Filter, Startup
		private byte m_byMode;
		/// <summary>
		/// Polling period in milliseconds; the socket constructor takes it from the fourth entry of
		/// the timeout array.
		/// </summary>
		private int m_iInterval;
		/// <summary>
		/// Consecutive failed ticks; a success or a tab change sets it back to 0, and a value above
		/// 5 suspends polling.
		/// </summary>
		private int m_iFailCount;
		/// <summary>
		/// Successful ticks, shown in the status text and used to pace GC.Collect every 50 ticks.
		/// </summary>
		private int m_iScanCount;
		/// <summary>
		/// Start address of the module's Modbus range; code uses only the last four digits (value %
		/// 10000) as the register offset.
		/// </summary>
		private int m_StarAddr;
		private int m_EndAddr;
		/// <summary>
		/// Set only by the serial constructor; true selects Modbus register access instead of the
		/// ASCII counter calls.
		/// </summary>
		private bool m_bModbus;
		/// <summary>
		/// 0 selects the layout with one status register per channel and no coil tab; other values,
		/// such as 1, build and read the coil layout.
		/// </summary>
		private int m_iFixedModAddr;
        private System.Windows.Forms.Button btnClearOverflow;
        private System.Windows.Forms.Panel panel2;
		/// <summary>
		/// Socket path only: true once the firmware check returned 1, after which m_StarAddr read
		/// from the module replaces the default slot formula.
		/// </summary>
		private bool m_bIsFW_SupportModbus;
		private System.Windows.Forms.GroupBox gbxConfig;
		private System.Windows.Forms.Button btnSave;
		private System.Windows.Forms.Button btnLoad;
		/// <summary>
		/// Stays false while a constructor runs, so tab-change events raised by removing tab pages
		/// are ignored.
		/// </summary>
		private bool m_bIsInitial;
		/// <summary>
		/// Startup value last read from the device for each channel; Save writes these, not the
		/// text box.
		/// </summary>
		private long[] m_lStartup;
		/// <summary>
		/// Set when the module reports a start and end of 0; the Load handler then lets the first
		/// tick show an error and close.
		/// </summary>
		private bool m_bIsModbusAddrError;

		/// <summary>
		/// Builds the form for the network link, where adamUDP carries ASCII and counter calls and
		/// adamModbus carries Modbus reads; i_iTimeout needs at least four entries.
		/// </summary>
		public FormAdam5080
			(
			ref System.Windows.Forms.StatusStrip statusBarMain,
			ref Advantech.Adam.AdamSocket adamUDP,
			ref Advantech.Adam.AdamSocket adamModbus,
			int i_iSlot,
			Advantech.Adam.Adam5000Type i_Adam5000Type,
			int[] i_iTimeout
			)
		{
			// The wait cursor stays until the Load handler sets the default back after the first
			// reads.
			Cursor.Current = Cursors.WaitCursor;
			// Must come first, since every control used below is created here.
			InitializeComponent();

			this.m_bIsInitial = false;

			m_statusBarMain = statusBarMain;
			this.adamUDP = adamUDP;
			this.adamModbus = adamModbus;
			this.adamCom = null;
			this.m_iSlot = i_iSlot;
			this.m_Adam5000Type = i_Adam5000Type;
			// Only the fourth timeout entry is used, as the polling interval.
			this.m_iInterval = i_iTimeout[3];

			// Set GUI
			this.lblTitle.Text = "ADAM-5080 (MODBUS)";

			int i;
			int total;

			// Mode names are added in code order, so a list index is also the mode byte sent to
			// the device.
			total = Advantech.Adam.Counter.GetModeTotal(this.m_Adam5000Type);
			for (i = 0; i < total; i++)
			{
				this.cbxMode.Items.Add(Advantech.Adam.Counter.GetModeName(this.m_Adam5000Type, Convert.ToByte(i)));
			}
			m_statusBarMain.Items[0].Text = "ADAM-5080:";

			// Fetch channel total
			m_iChTotal = Advantech.Adam.Counter.GetChannelTotal(m_Adam5000Type);
			m_StarAddr = 0;
			m_EndAddr = 0;
			m_bIsFW_SupportModbus = false;
			// The default layout gives each slot eight registers, e.g. slot 2 starts at 17.
			m_StarAddr = m_iSlot * 8 + 1;
			m_EndAddr = m_StarAddr + 8;
			// The coil layout is assumed unless the module reports the other address mode.
			m_iFixedModAddr = 1;
			m_bIsModbusAddrError = false;

			// The check is given 1.41; -1 is reported as a firmware read failure, 1 enables the
			// module-defined range, and any other result keeps the default slot layout.
			int iRet = UtClass.ChkFwSup_5kTCP(ref adamUDP,1.41f);
			if(iRet != -1)
			{
				// Any exception from the reads below is swallowed, leaving whichever addresses
				// were already set.
				try
				{
					if(iRet == 1)
					{
						// Over the socket this goes through ReadModType and inverts its answer,
						// giving 0, 1, or -1 on failure.
						m_iFixedModAddr = GetAddrMode();
						m_bIsFW_SupportModbus = true;
						// A failed read only adds a status note; the default start and end
						// addresses remain.
						if(GetModStartAndEndAddress(ref this.adamUDP, ref m_StarAddr, ref m_EndAddr) == false)
							m_statusBarMain.Items[2].Text += "GetModStartAndEndAddress() failed;";
						// A zero start and end means the module has no valid Modbus range; the
						// Load handler then shows an error and closes the form.
						if((m_StarAddr == 0) && (m_EndAddr == 0))
							m_bIsModbusAddrError = true;
					}
					else
					{
						m_bIsFW_SupportModbus = false;
						// Same default as above: eight registers per slot, so slot 1 gives 9 to
						// 17.
						m_StarAddr = m_iSlot * 8 + 1;
						m_EndAddr = m_StarAddr + 8; 
					}
				}
				catch
				{
				}
			}
			else
				m_statusBarMain.Items[2].Text += "GetFirmwareVer() failed;";

			// iHolding is the number shown in each register row and iStartData the list item index
			// being filled.
			int iHolding;
			int iStartData;

			// The list number is incremented before each row, so the first row shows the start
			// address itself.
			if (m_bIsFW_SupportModbus == true)
				iHolding = m_StarAddr - 1;
			else
				iHolding = 40000 + m_iSlot * 8;

			// Two rows per channel, low word first, at items i*2 and i*2+1; RefreshModbusReg fills
			// them in that order. With default numbering slot 1 starts at 40008+1, so channel 0
			// shows 40009 and 40010.
			for (i = 0; i < m_iChTotal; i++)
			{
				iStartData = i * 2;
				this.cbxChannel.Items.Add(i.ToString());
				iHolding++;
				listViewModbusReg.Items.Add(new ListViewItem(iHolding.ToString()));
				listViewModbusReg.Items[iStartData + 0].SubItems.Add("Word");
				// Placeholder value columns until the first register refresh writes real numbers.
				listViewModbusReg.Items[iStartData + 0].SubItems.Add("*****");
				listViewModbusReg.Items[iStartData + 0].SubItems.Add("****");
				listViewModbusReg.Items[iStartData + 0].SubItems.Add("Ch-" + i.ToString() + " : LWord");
				iHolding++;
				listViewModbusReg.Items.Add(new ListViewItem(iHolding.ToString()));
				listViewModbusReg.Items[iStartData + 1].SubItems.Add("Word");
				listViewModbusReg.Items[iStartData + 1].SubItems.Add("*****");
				listViewModbusReg.Items[iStartData + 1].SubItems.Add("****");
				listViewModbusReg.Items[iStartData + 1].SubItems.Add("Ch-" + i.ToString() + " : HWord");

                
			}

			// Status rows go after all count rows at item 2*m_iChTotal+i, and numbering continues:
			// 4 channels from 40001 give status rows 40009 to 40012.
			if (m_iFixedModAddr == 0)
			{
				for (i = 0; i < m_iChTotal; i++)
				{
					iHolding++;
					iStartData = i + m_iChTotal * 2;
					listViewModbusReg.Items.Add(new ListViewItem(iHolding.ToString()));
					listViewModbusReg.Items[iStartData + 0].SubItems.Add("Word");
					listViewModbusReg.Items[iStartData + 0].SubItems.Add("*****");
					listViewModbusReg.Items[iStartData + 0].SubItems.Add("****");
					listViewModbusReg.Items[iStartData + 0].SubItems.Add("Ch-" + i.ToString() + " : ");
				}


                // The coil tab is removed, so tab index 1 is the register tab and no coil refresh
                // can be reached.
                this.tabControlChannel.Controls.Remove(this.tabPageModbusCoil);
                this.tabControlChannel.SelectedIndex = 0;
			}
			else
			{
                // using coil 
				int iDiscrete;
				// Each slot has 16 coils, four per channel, so slot 1 starts at coil 17.
				iDiscrete = m_iSlot * 16;
				// Four coil rows per channel at items i*4 to i*4+3, shown with five digits; slot
				// 0, channel 1 gives 00005 to 00008.
				for (i = 0; i < m_iChTotal; i++)
				{
					iStartData = i * 4;

					iDiscrete++;
					listViewModbusCoil.Items.Add(new ListViewItem(iDiscrete.ToString("00000")));
					listViewModbusCoil.Items[iStartData + 0].SubItems.Add("Bit");
					listViewModbusCoil.Items[iStartData + 0].SubItems.Add("*");
					listViewModbusCoil.Items[iStartData + 0].SubItems.Add("Ch-" + i.ToString() + " : Start/Stop counting");

					iDiscrete++;
					listViewModbusCoil.Items.Add(new ListViewItem(iDiscrete.ToString("00000")));
					listViewModbusCoil.Items[iStartData + 1].SubItems.Add("Bit");
					listViewModbusCoil.Items[iStartData + 1].SubItems.Add("*");
					listViewModbusCoil.Items[iStartData + 1].SubItems.Add("Ch-" + i.ToString() + " : Clear counter flag");

					iDiscrete++;
					listViewModbusCoil.Items.Add(new ListViewItem(iDiscrete.ToString("00000")));
					listViewModbusCoil.Items[iStartData + 2].SubItems.Add("Bit");
					listViewModbusCoil.Items[iStartData + 2].SubItems.Add("*");
					listViewModbusCoil.Items[iStartData + 2].SubItems.Add("Ch-" + i.ToString() + " : Overflow flag");

					iDiscrete++;
					listViewModbusCoil.Items.Add(new ListViewItem(iDiscrete.ToString("00000")));
					listViewModbusCoil.Items[iStartData + 3].SubItems.Add("Bit");
					listViewModbusCoil.Items[iStartData + 3].SubItems.Add("*");
					listViewModbusCoil.Items[iStartData + 3].SubItems.Add("Ch-" + i.ToString() + " : Reserved");
				}
				this.tabControlChannel.SelectedIndex = 0;
			}
			this.m_bIsInitial = true;
			// Sized last; only the Load handler and later events write into it.
			this.m_lStartup = new long[m_iChTotal];
		}

		/// <summary>
		/// Builds the form for a serial link to the module at address i_iAddr; i_bModbus chooses
		/// Modbus register access over the ASCII counter calls.
		/// </summary>
		public FormAdam5080
			(
			ref System.Windows.Forms.StatusStrip statusBarMain,
			ref Advantech.Adam.AdamCom adamCom,
			int i_iAddr,
			int i_iSlot,
			Advantech.Adam.Adam5000Type i_Adam5000Type,
			int i_iInterval,
			bool i_bModbus
			)
		{
			Cursor.Current = Cursors.WaitCursor;
			InitializeComponent();
			this.m_bIsInitial = false;

			this.m_statusBarMain = statusBarMain;
			this.adamUDP = null;
			this.adamModbus = null;
			this.adamCom = adamCom;
			this.m_iAddr = i_iAddr;
			this.m_iSlot = i_iSlot;
			this.m_Adam5000Type = i_Adam5000Type;
			this.m_iInterval = i_iInterval;
			this.m_bModbus = i_bModbus;
			this.m_StarAddr = 0;
			this.m_EndAddr = 0;
			this.m_bIsModbusAddrError = false;

			int i, total;

			// ASCII path: the data format list is shown and both Modbus tabs are removed, leaving
			// only the channel tab.
			if (!this.m_bModbus)
			{
				// Set GUI
				this.lblTitle.Text = "ADAM-5080";

				total = Advantech.Adam.Counter.GetModeTotal(m_Adam5000Type);
				for (i = 0; i < total; i++)
				{
					this.cbxMode.Items.Add(Advantech.Adam.Counter.GetModeName(this.m_Adam5000Type, Convert.ToByte(i)));
				}

				// Each format name is looked up through its code, so the list index and the format
				// code are separate values; ApplyConfig converts back with GetDataFormatCode.
				total = Advantech.Adam.Counter.GetDataFormatTotal(m_Adam5000Type);
				for (i = 0; i < total; i++)
				{
					this.cbxDataFormat.Items.Add(Advantech.Adam.Counter.GetDataFormatName(this.m_Adam5000Type, Advantech.Adam.Counter.GetDataFormatCode(this.m_Adam5000Type, i)));
				}
				m_statusBarMain.Items[0].Text = "ADAM-5080:";

				// Fetch channel total
				m_iChTotal = Advantech.Adam.Counter.GetChannelTotal(this.m_Adam5000Type);
				labelDataFormat.Visible = true;
				cbxDataFormat.Visible = true;
	
				for (i = 0; i < m_iChTotal; i++)
				{
					this.cbxChannel.Items.Add(i.ToString());
				}

				this.tabControlChannel.Controls.Remove(this.tabPageModbusCoil);
				this.tabControlChannel.Controls.Remove(this.tabPageModbusReg);
			}
			else
			{
				// In Modbus mode the mode, filter and startup panels are disabled, so those
				// settings can be shown but not changed here.
				panel1.Enabled = false;
				panel4.Enabled = false;
				panelStartup.Enabled = false;


				// Set GUI
				this.lblTitle.Text = "ADAM-5080 (Modbus)";

				total = Advantech.Adam.Counter.GetModeTotal(m_Adam5000Type);
				for (i = 0; i < total; i++)
				{
					this.cbxMode.Items.Add(Advantech.Adam.Counter.GetModeName(this.m_Adam5000Type, Convert.ToByte(i)));
				}

				total = Advantech.Adam.Counter.GetDataFormatTotal(m_Adam5000Type);
				for (i = 0; i < total; i++)
				{
					this.cbxDataFormat.Items.Add(Advantech.Adam.Counter.GetDataFormatName(m_Adam5000Type, Advantech.Adam.Counter.GetDataFormatCode(this.m_Adam5000Type, i)));
				}
				m_statusBarMain.Items[0].Text = "ADAM-5080 (Modbus):";

				// Fetch channel total
				m_iChTotal = Advantech.Adam.Counter.GetChannelTotal(m_Adam5000Type);
				labelDataFormat.Visible = true;
				cbxDataFormat.Visible = true;

				for (i = 0; i < m_iChTotal; i++)
				{
					this.cbxChannel.Items.Add(i.ToString());
				}

				// Both reads must come before the rows are built, because the row numbering and
				// the status-or-coil choice depend on them.
				m_iFixedModAddr = GetAddrMode();
				GetSatrtEndAddress();
				int iAddr;
				// A holding address such as 40005 is shown as 400005; one below 10000 is kept as
				// is, and any other falls back to 1.
				if ((m_StarAddr >= 40000) && (m_StarAddr < 50000))
					iAddr = (m_StarAddr % 10000) + 400000;
				else if (m_StarAddr < 10000)
					iAddr = (m_StarAddr % 10000);
				else
					iAddr = 1;
				// iAddr advances after every row, so the numbers run on without gaps: start 40001
				// gives 400001 and 400002 for channel 0, then 400003 and 400004 for channel 1.
				for (i = 0; i < m_iChTotal; i++)
				{
					// 2 of Input Register
					int index = 0;
					index = i * 2 + 0;
					listViewModbusReg.Items.Add(new ListViewItem(iAddr.ToString()));
					listViewModbusReg.Items[index].SubItems.Add("Word");
					listViewModbusReg.Items[index].SubItems.Add("*****");
					listViewModbusReg.Items[index].SubItems.Add("****");
					listViewModbusReg.Items[index].SubItems.Add("Ch-" + i.ToString() + " : LWord");
					iAddr++;
					listViewModbusReg.Items.Add(new ListViewItem(iAddr.ToString()));
					listViewModbusReg.Items[index+1].SubItems.Add("Word");
					listViewModbusReg.Items[index+1].SubItems.Add("*****");
					listViewModbusReg.Items[index+1].SubItems.Add("****");
					listViewModbusReg.Items[index+1].SubItems.Add("Ch-" + i.ToString() + " : HWord");
					iAddr++;
				}
				// Status rows follow the count rows and keep counting from iAddr.
				if (m_iFixedModAddr == 0)
				{
					// 1 of Input Register
					for (i = 0; i < m_iChTotal; i++)
					{
						int index = 0;
						index = i + m_iChTotal * 2;
						listViewModbusReg.Items.Add(new ListViewItem(iAddr.ToString()));
						listViewModbusReg.Items[index].SubItems.Add("Word");
						listViewModbusReg.Items[index].SubItems.Add("*****");
						listViewModbusReg.Items[index].SubItems.Add("****");
						listViewModbusReg.Items[index].SubItems.Add("Ch-" + i.ToString() + " : ");
						iAddr++;
					}

					//hide coil
					this.tabControlChannel.Controls.Remove(this.tabPageModbusCoil);
					this.tabControlChannel.SelectedIndex = 0;
				}
				else
				{
                    // use Coil
					int iDiscrete;
					// Same four-coil layout as the socket path, but numbered with six digits; slot
					// 1, channel 0 gives 000017 to 000020.
					iDiscrete = m_iSlot * 16;
					for (i = 0; i < m_iChTotal; i++)
					{
						int index = 0;
						index = i * 4;

						iDiscrete++;
						listViewModbusCoil.Items.Add(new ListViewItem(iDiscrete.ToString("000000")));
						listViewModbusCoil.Items[index + 0].SubItems.Add("Bit");
						listViewModbusCoil.Items[index + 0].SubItems.Add("*");
						listViewModbusCoil.Items[index + 0].SubItems.Add("Ch-" + i.ToString() + " : Start/Stop counting");

						iDiscrete++;
						listViewModbusCoil.Items.Add(new ListViewItem(iDiscrete.ToString("000000")));
						listViewModbusCoil.Items[index + 1].SubItems.Add("Bit");
						listViewModbusCoil.Items[index + 1].SubItems.Add("*");
						listViewModbusCoil.Items[index + 1].SubItems.Add("Ch-" + i.ToString() + " : Clear counter flag");

						iDiscrete++;
						listViewModbusCoil.Items.Add(new ListViewItem(iDiscrete.ToString("000000")));
						listViewModbusCoil.Items[index + 2].SubItems.Add("Bit");
						listViewModbusCoil.Items[index + 2].SubItems.Add("*");
						listViewModbusCoil.Items[index + 2].SubItems.Add("Ch-" + i.ToString() + " : Overflow flag");

						iDiscrete++;
						listViewModbusCoil.Items.Add(new ListViewItem(iDiscrete.ToString("000000")));
						listViewModbusCoil.Items[index + 3].SubItems.Add("Bit");
						listViewModbusCoil.Items[index + 3].SubItems.Add("*");
						listViewModbusCoil.Items[index + 3].SubItems.Add("Ch-" + i.ToString() + " : Reserved");
					}
					this.tabControlChannel.SelectedIndex = 0;
				}

			}

			// Set only after all tab removals, so the tab-change handler starts acting from here
			// on.
			this.m_bIsInitial = true;
			this.m_lStartup = new long[m_iChTotal];
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Managed components such as timer1 are released only on an explicit dispose.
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
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAdam5080));
            this.panel4 = new System.Windows.Forms.Panel();
            this.btnApplyFilter = new System.Windows.Forms.Button();
            this.txtFilter = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cbxDataFormat = new System.Windows.Forms.ComboBox();
            this.labelDataFormat = new System.Windows.Forms.Label();
            this.btnApplyConfig = new System.Windows.Forms.Button();
            this.cbxMode = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tabControlChannel = new System.Windows.Forms.TabControl();
            this.tabPageChannel = new System.Windows.Forms.TabPage();
            this.panelLight = new System.Windows.Forms.Panel();
            this.adamLight2 = new Advantech.Graph.AdamLight();
            this.adamLight1 = new Advantech.Graph.AdamLight();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.panelStartup = new System.Windows.Forms.Panel();
            this.btnApplyStartup = new System.Windows.Forms.Button();
            this.txtOutputValue = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.panelStatus = new System.Windows.Forms.Panel();
            this.btnClearCounter = new System.Windows.Forms.Button();
            this.btnStart = new System.Windows.Forms.Button();
            this.btnStop = new System.Windows.Forms.Button();
            this.txtCurrentValue = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cbxChannel = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.btnClearOverflow = new System.Windows.Forms.Button();
            this.tabPageModbusReg = new System.Windows.Forms.TabPage();
            this.listViewModbusReg = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderValHex = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.tabPageModbusCoil = new System.Windows.Forms.TabPage();
            this.listViewModbusCoil = new System.Windows.Forms.ListView();
            this.columnHeaderLocation = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderType = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderValDec = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderDescription = new System.Windows.Forms.ColumnHeader();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.panel2 = new System.Windows.Forms.Panel();
            this.gbxConfig = new System.Windows.Forms.GroupBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnLoad = new System.Windows.Forms.Button();
            this.panel4.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tabControlChannel.SuspendLayout();
            this.tabPageChannel.SuspendLayout();
            this.panelLight.SuspendLayout();
            this.panelStartup.SuspendLayout();
            this.panelStatus.SuspendLayout();
            this.tabPageModbusReg.SuspendLayout();
            this.tabPageModbusCoil.SuspendLayout();
            this.panel2.SuspendLayout();
            this.gbxConfig.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.SkyBlue;
            this.panel4.Controls.Add(this.btnApplyFilter);
            this.panel4.Controls.Add(this.txtFilter);
            this.panel4.Controls.Add(this.label2);
            this.panel4.Location = new System.Drawing.Point(5, 60);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(384, 41);
            this.panel4.TabIndex = 4;
            // 
            // btnApplyFilter
            // 
            this.btnApplyFilter.BackColor = System.Drawing.SystemColors.Control;
            this.btnApplyFilter.Location = new System.Drawing.Point(303, 9);
            this.btnApplyFilter.Name = "btnApplyFilter";
            this.btnApplyFilter.Size = new System.Drawing.Size(72, 20);
            this.btnApplyFilter.TabIndex = 5;
            this.btnApplyFilter.Text = "Apply";
            this.btnApplyFilter.UseVisualStyleBackColor = false;
            this.btnApplyFilter.Click += new System.EventHandler(this.btnApplyFilter_Click);
            // 
            // txtFilter
            // 
            this.txtFilter.Location = new System.Drawing.Point(142, 9);
            this.txtFilter.MaxLength = 5;
            this.txtFilter.Name = "txtFilter";
            this.txtFilter.Size = new System.Drawing.Size(155, 20);
            this.txtFilter.TabIndex = 4;
            this.txtFilter.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(9, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(184, 24);
            this.label2.TabIndex = 2;
            this.label2.Text = "Digital filter (8~65000 us):";
            // 
            // lblTitle
            // 
            this.lblTitle.Location = new System.Drawing.Point(8, 8);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(184, 24);
            this.lblTitle.TabIndex = 5;
            this.lblTitle.Text = "ADAM-50XX (MODBUS)";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.SkyBlue;
            this.panel1.Controls.Add(this.cbxDataFormat);
            this.panel1.Controls.Add(this.labelDataFormat);
            this.panel1.Controls.Add(this.btnApplyConfig);
            this.panel1.Controls.Add(this.cbxMode);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Location = new System.Drawing.Point(5, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(384, 59);
            this.panel1.TabIndex = 6;
            // 
            // cbxDataFormat
            // 
            this.cbxDataFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxDataFormat.Location = new System.Drawing.Point(104, 33);
            this.cbxDataFormat.Name = "cbxDataFormat";
            this.cbxDataFormat.Size = new System.Drawing.Size(193, 22);
            this.cbxDataFormat.TabIndex = 2;
            this.cbxDataFormat.Visible = false;
            // 
            // labelDataFormat
            // 
            this.labelDataFormat.Location = new System.Drawing.Point(9, 33);
            this.labelDataFormat.Name = "labelDataFormat";
            this.labelDataFormat.Size = new System.Drawing.Size(88, 24);
            this.labelDataFormat.TabIndex = 1;
            this.labelDataFormat.Text = "Data format:";
            this.labelDataFormat.Visible = false;
            // 
            // btnApplyConfig
            // 
            this.btnApplyConfig.BackColor = System.Drawing.SystemColors.Control;
            this.btnApplyConfig.Location = new System.Drawing.Point(303, 33);
            this.btnApplyConfig.Name = "btnApplyConfig";
            this.btnApplyConfig.Size = new System.Drawing.Size(72, 20);
            this.btnApplyConfig.TabIndex = 3;
            this.btnApplyConfig.Text = "Apply";
            this.btnApplyConfig.UseVisualStyleBackColor = false;
            this.btnApplyConfig.Click += new System.EventHandler(this.btnApplyConfig_Click);
            // 
            // cbxMode
            // 
            this.cbxMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxMode.Location = new System.Drawing.Point(104, 7);
            this.cbxMode.Name = "cbxMode";
            this.cbxMode.Size = new System.Drawing.Size(193, 22);
            this.cbxMode.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(9, 7);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(88, 24);
            this.label3.TabIndex = 4;
            this.label3.Text = "Counter mode:";
            // 
            // tabControlChannel
            // 
            this.tabControlChannel.Controls.Add(this.tabPageChannel);
            this.tabControlChannel.Controls.Add(this.tabPageModbusReg);
            this.tabControlChannel.Controls.Add(this.tabPageModbusCoil);
            this.tabControlChannel.Location = new System.Drawing.Point(8, 103);
            this.tabControlChannel.Name = "tabControlChannel";
            this.tabControlChannel.SelectedIndex = 0;
            this.tabControlChannel.Size = new System.Drawing.Size(560, 288);
            this.tabControlChannel.TabIndex = 7;
            this.tabControlChannel.SelectedIndexChanged += new System.EventHandler(this.tabControlChannel_SelectedIndexChanged);
            // 
            // tabPageChannel
            // 
            this.tabPageChannel.Controls.Add(this.panelLight);
            this.tabPageChannel.Controls.Add(this.panelStartup);
            this.tabPageChannel.Controls.Add(this.panelStatus);
            this.tabPageChannel.Controls.Add(this.txtCurrentValue);
            this.tabPageChannel.Controls.Add(this.label1);
            this.tabPageChannel.Controls.Add(this.cbxChannel);
            this.tabPageChannel.Controls.Add(this.label4);
            this.tabPageChannel.Controls.Add(this.btnClearOverflow);
            this.tabPageChannel.Location = new System.Drawing.Point(4, 23);
            this.tabPageChannel.Name = "tabPageChannel";
            this.tabPageChannel.Size = new System.Drawing.Size(552, 261);
            this.tabPageChannel.TabIndex = 0;
            this.tabPageChannel.Text = "Channel setting";
            // 
            // panelLight
            // 
            this.panelLight.Controls.Add(this.adamLight2);
            this.panelLight.Controls.Add(this.adamLight1);
            this.panelLight.Controls.Add(this.label5);
            this.panelLight.Controls.Add(this.label6);
            this.panelLight.Location = new System.Drawing.Point(8, 72);
            this.panelLight.Name = "panelLight";
            this.panelLight.Size = new System.Drawing.Size(160, 72);
            this.panelLight.TabIndex = 0;
            // 
            // adamLight2
            // 
            this.adamLight2.BackColor = System.Drawing.SystemColors.Control;
            this.adamLight2.LightOffColor = System.Drawing.Color.LightGray;
            this.adamLight2.LightOnColor = System.Drawing.Color.Yellow;
            this.adamLight2.Location = new System.Drawing.Point(120, 40);
            this.adamLight2.Name = "adamLight2";
            this.adamLight2.Registration = "";
            this.adamLight2.Size = new System.Drawing.Size(24, 24);
            this.adamLight2.Style = Advantech.Graph.LightStyle.LED;
            this.adamLight2.TabIndex = 0;
            this.adamLight2.Value = false;
            // 
            // adamLight1
            // 
            this.adamLight1.BackColor = System.Drawing.SystemColors.Control;
            this.adamLight1.LightOffColor = System.Drawing.Color.LightGray;
            this.adamLight1.LightOnColor = System.Drawing.Color.Yellow;
            this.adamLight1.Location = new System.Drawing.Point(120, 8);
            this.adamLight1.Name = "adamLight1";
            this.adamLight1.Registration = "";
            this.adamLight1.Size = new System.Drawing.Size(24, 24);
            this.adamLight1.Style = Advantech.Graph.LightStyle.LED;
            this.adamLight1.TabIndex = 1;
            this.adamLight1.Value = false;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(8, 40);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(96, 24);
            this.label5.TabIndex = 2;
            this.label5.Text = "Overflow:";
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(8, 8);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(96, 24);
            this.label6.TabIndex = 3;
            this.label6.Text = "Counting:";
            // 
            // panelStartup
            // 
            this.panelStartup.BackColor = System.Drawing.Color.SkyBlue;
            this.panelStartup.Controls.Add(this.btnApplyStartup);
            this.panelStartup.Controls.Add(this.txtOutputValue);
            this.panelStartup.Controls.Add(this.label7);
            this.panelStartup.Location = new System.Drawing.Point(8, 152);
            this.panelStartup.Name = "panelStartup";
            this.panelStartup.Size = new System.Drawing.Size(264, 96);
            this.panelStartup.TabIndex = 1;
            // 
            // btnApplyStartup
            // 
            this.btnApplyStartup.BackColor = System.Drawing.SystemColors.Control;
            this.btnApplyStartup.Location = new System.Drawing.Point(168, 56);
            this.btnApplyStartup.Name = "btnApplyStartup";
            this.btnApplyStartup.Size = new System.Drawing.Size(88, 32);
            this.btnApplyStartup.TabIndex = 12;
            this.btnApplyStartup.Text = "Apply startup";
            this.btnApplyStartup.UseVisualStyleBackColor = false;
            this.btnApplyStartup.Click += new System.EventHandler(this.btnApplyStartup_Click);
            // 
            // txtOutputValue
            // 
            this.txtOutputValue.Location = new System.Drawing.Point(16, 64);
            this.txtOutputValue.MaxLength = 10;
            this.txtOutputValue.Name = "txtOutputValue";
            this.txtOutputValue.Size = new System.Drawing.Size(112, 20);
            this.txtOutputValue.TabIndex = 11;
            this.txtOutputValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(16, 16);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(232, 24);
            this.label7.TabIndex = 2;
            this.label7.Text = "Startup value (0~4294967295):";
            // 
            // panelStatus
            // 
            this.panelStatus.BackColor = System.Drawing.Color.SkyBlue;
            this.panelStatus.Controls.Add(this.btnClearCounter);
            this.panelStatus.Controls.Add(this.btnStart);
            this.panelStatus.Controls.Add(this.btnStop);
            this.panelStatus.Location = new System.Drawing.Point(280, 152);
            this.panelStatus.Name = "panelStatus";
            this.panelStatus.Size = new System.Drawing.Size(256, 96);
            this.panelStatus.TabIndex = 2;
            // 
            // btnClearCounter
            // 
            this.btnClearCounter.BackColor = System.Drawing.SystemColors.Control;
            this.btnClearCounter.Location = new System.Drawing.Point(136, 56);
            this.btnClearCounter.Name = "btnClearCounter";
            this.btnClearCounter.Size = new System.Drawing.Size(112, 32);
            this.btnClearCounter.TabIndex = 15;
            this.btnClearCounter.Text = "Clear to startup";
            this.btnClearCounter.UseVisualStyleBackColor = false;
            this.btnClearCounter.Click += new System.EventHandler(this.btnClearCounter_Click);
            // 
            // btnStart
            // 
            this.btnStart.BackColor = System.Drawing.SystemColors.Control;
            this.btnStart.Location = new System.Drawing.Point(16, 16);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(112, 32);
            this.btnStart.TabIndex = 13;
            this.btnStart.Text = "Start counting";
            this.btnStart.UseVisualStyleBackColor = false;
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // btnStop
            // 
            this.btnStop.BackColor = System.Drawing.SystemColors.Control;
            this.btnStop.Location = new System.Drawing.Point(16, 56);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(112, 32);
            this.btnStop.TabIndex = 14;
            this.btnStop.Text = "Stop counting";
            this.btnStop.UseVisualStyleBackColor = false;
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // txtCurrentValue
            // 
            this.txtCurrentValue.Location = new System.Drawing.Point(128, 48);
            this.txtCurrentValue.Name = "txtCurrentValue";
            this.txtCurrentValue.ReadOnly = true;
            this.txtCurrentValue.Size = new System.Drawing.Size(144, 20);
            this.txtCurrentValue.TabIndex = 9;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(16, 48);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(96, 24);
            this.label1.TabIndex = 4;
            this.label1.Text = "Current value:";
            // 
            // cbxChannel
            // 
            this.cbxChannel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxChannel.Location = new System.Drawing.Point(128, 16);
            this.cbxChannel.Name = "cbxChannel";
            this.cbxChannel.Size = new System.Drawing.Size(112, 22);
            this.cbxChannel.TabIndex = 8;
            this.cbxChannel.SelectedIndexChanged += new System.EventHandler(this.cbxChannel_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(16, 16);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(104, 24);
            this.label4.TabIndex = 6;
            this.label4.Text = "Channel index:";
            // 
            // btnClearOverflow
            // 
            this.btnClearOverflow.BackColor = System.Drawing.SystemColors.Control;
            this.btnClearOverflow.Enabled = false;
            this.btnClearOverflow.Location = new System.Drawing.Point(176, 112);
            this.btnClearOverflow.Name = "btnClearOverflow";
            this.btnClearOverflow.Size = new System.Drawing.Size(88, 32);
            this.btnClearOverflow.TabIndex = 10;
            this.btnClearOverflow.Text = "Clear overflow";
            this.btnClearOverflow.UseVisualStyleBackColor = false;
            this.btnClearOverflow.Visible = false;
            this.btnClearOverflow.Click += new System.EventHandler(this.btnClearOverflow_Click);
            // 
            // tabPageModbusReg
            // 
            this.tabPageModbusReg.Controls.Add(this.listViewModbusReg);
            this.tabPageModbusReg.Location = new System.Drawing.Point(4, 23);
            this.tabPageModbusReg.Name = "tabPageModbusReg";
            this.tabPageModbusReg.Size = new System.Drawing.Size(552, 261);
            this.tabPageModbusReg.TabIndex = 1;
            this.tabPageModbusReg.Text = "Modbus (Register)";
            this.tabPageModbusReg.Visible = false;
            // 
            // listViewModbusReg
            // 
            this.listViewModbusReg.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeaderValHex,
            this.columnHeader4});
            this.listViewModbusReg.Location = new System.Drawing.Point(8, 8);
            this.listViewModbusReg.Name = "listViewModbusReg";
            this.listViewModbusReg.Size = new System.Drawing.Size(544, 240);
            this.listViewModbusReg.TabIndex = 0;
            this.listViewModbusReg.UseCompatibleStateImageBehavior = false;
            this.listViewModbusReg.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Location";
            this.columnHeader1.Width = 70;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Type";
            this.columnHeader2.Width = 50;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Value[Dec]";
            this.columnHeader3.Width = 80;
            // 
            // columnHeaderValHex
            // 
            this.columnHeaderValHex.Text = "Value[Hex]";
            this.columnHeaderValHex.Width = 80;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Description";
            this.columnHeader4.Width = 258;
            // 
            // tabPageModbusCoil
            // 
            this.tabPageModbusCoil.Controls.Add(this.listViewModbusCoil);
            this.tabPageModbusCoil.Location = new System.Drawing.Point(4, 23);
            this.tabPageModbusCoil.Name = "tabPageModbusCoil";
            this.tabPageModbusCoil.Size = new System.Drawing.Size(552, 261);
            this.tabPageModbusCoil.TabIndex = 2;
            this.tabPageModbusCoil.Text = "Modbus (Coil)";
            this.tabPageModbusCoil.Visible = false;
            // 
            // listViewModbusCoil
            // 
            this.listViewModbusCoil.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderLocation,
            this.columnHeaderType,
            this.columnHeaderValDec,
            this.columnHeaderDescription});
            this.listViewModbusCoil.Location = new System.Drawing.Point(8, 8);
            this.listViewModbusCoil.Name = "listViewModbusCoil";
            this.listViewModbusCoil.Size = new System.Drawing.Size(544, 240);
            this.listViewModbusCoil.TabIndex = 0;
            this.listViewModbusCoil.UseCompatibleStateImageBehavior = false;
            this.listViewModbusCoil.View = System.Windows.Forms.View.Details;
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
            this.columnHeaderValDec.Text = "Value";
            this.columnHeaderValDec.Width = 90;
            // 
            // columnHeaderDescription
            // 
            this.columnHeaderDescription.Text = "Description";
            this.columnHeaderDescription.Width = 260;
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.gbxConfig);
            this.panel2.Controls.Add(this.tabControlChannel);
            this.panel2.Controls.Add(this.panel1);
            this.panel2.Controls.Add(this.panel4);
            this.panel2.Location = new System.Drawing.Point(0, 24);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(576, 398);
            this.panel2.TabIndex = 8;
            // 
            // gbxConfig
            // 
            this.gbxConfig.Controls.Add(this.btnSave);
            this.gbxConfig.Controls.Add(this.btnLoad);
            this.gbxConfig.Location = new System.Drawing.Point(407, 3);
            this.gbxConfig.Name = "gbxConfig";
            this.gbxConfig.Size = new System.Drawing.Size(141, 98);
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
            this.btnSave.TabIndex = 6;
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
            this.btnLoad.TabIndex = 7;
            this.btnLoad.Text = "Load";
            this.btnLoad.UseVisualStyleBackColor = false;
            this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
            // 
            // FormAdam5080
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(576, 430);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.lblTitle);
            this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormAdam5080";
            this.Text = "FormAdam5080";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Closing += new System.ComponentModel.CancelEventHandler(this.FormAdam5080_Closing);
            this.Load += new System.EventHandler(this.FormAdam5080_Load);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.tabControlChannel.ResumeLayout(false);
            this.tabPageChannel.ResumeLayout(false);
            this.tabPageChannel.PerformLayout();
            this.panelLight.ResumeLayout(false);
            this.panelStartup.ResumeLayout(false);
            this.panelStartup.PerformLayout();
            this.panelStatus.ResumeLayout(false);
            this.tabPageModbusReg.ResumeLayout(false);
            this.tabPageModbusCoil.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.gbxConfig.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Runs once after construction and makes the first reads before polling starts.
		/// </summary>
		private void FormAdam5080_Load(object sender, System.EventArgs e)
		{
			// With a bad address range nothing is read; the first tick shows the error and closes
			// the form.
			if (this.m_bIsModbusAddrError)
			{
				timer1.Enabled = true;
			}
			else
			{
				// The ASCII serial and socket paths also read the filter and every channel's
				// startup value; the Modbus serial path skips both.
				if (!this.m_bModbus)
				{
					RefreshConfiguration();
					RefreshFilter();
					// Setting the index raises cbxChannel_SelectedIndexChanged, which reads
					// channel 0 and switches timer1 on.
					cbxChannel.SelectedIndex = 0;
					RefreshChannelValue(0);
					RefreshLight(0);
					RefreshStartup(0, true);
					// Other channels fill m_lStartup only, leaving the text box on channel 0.
					for (int i=1 ; i<m_iChTotal ; i++)
						RefreshStartup(i, false);

					m_iFailCount = 0;
					m_iScanCount = 0;
					// The interval is set before the timer is enabled at the end of this branch.
					timer1.Interval = m_iInterval;

					Cursor.Current = Cursors.Default;
					timer1.Enabled = true;
				}
				else
				{
					RefreshConfiguration();

					cbxChannel.SelectedIndex = 0;
					RefreshChannelValue(0);
					RefreshLight(0);

					m_iFailCount = 0;
					m_iScanCount = 0;
					timer1.Interval = m_iInterval;

					Cursor.Current = Cursors.Default;
					timer1.Enabled = true;
				}
			}
		}

		/// <summary>
		/// Stops polling so that no tick reads the device while the form closes.
		/// </summary>
		private void FormAdam5080_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			timer1.Enabled = false;
		}
		
		/// <summary>
		/// Reads the counter mode, and on the ASCII serial path the data format too, then selects
		/// the mode in the list and enables the panels that the mode allows.
		/// </summary>
		private void RefreshConfiguration()
		{
			byte i_byMode=0, i_byDataFormat;
			bool bRet;

			if(adamCom != null)
			{
				if(this.m_bModbus == false)
				{
					// ASCII serial path: one call returns both the mode and the data format code.
					bRet = adamCom.Counter(m_iAddr).GetModeFormat(m_iSlot, out i_byMode, out i_byDataFormat);
					if (bRet == true)
					{
						// The format code is converted to its list index, the reverse of the
						// lookup used when filling the list.
						cbxDataFormat.SelectedIndex = Adam.Counter.GetDataFormatIndex(Adam5000Type.ADAM_5080, i_byDataFormat);
					}
				}
				else
				{
					//41001 0:Normal count, 1:Frequency
					int iStartRegister;
					// Slot 1 gives 10001+8+200 = 10209.
					iStartRegister = 10001 + m_iSlot * 8 + 200; 
					byte[] iReadBuff;
					bRet = adamCom.Modbus(m_iAddr).ReadHoldingRegs(iStartRegister, 1, out iReadBuff);
					if (bRet == true)
					{
						// The register returns two bytes; joining them as hex digits rebuilds the
						// 16-bit value big-endian first, e.g. bytes 0x00,0x02 give 2, and the cast
						// keeps only the low byte as the mode.
						i_byMode = (byte)(int.Parse(iReadBuff[0].ToString("X02") + iReadBuff[1].ToString("X02"),System.Globalization.NumberStyles.HexNumber));
					}
				}
			}
			else
			{
				// The socket path reads only the mode; the data format list keeps its current
				// selection.
				bRet = adamUDP.Counter().GetMode(m_iSlot, out i_byMode);
			}

			if (bRet == true)
			{
				// Mode 1 and the default mode are counting modes; mode 2 is frequency, with no
				// start/stop, overflow or startup value.
				if (i_byMode == 1)
				{
					this.cbxMode.SelectedIndex = 1;
					this.panelLight.Enabled = true;
					// The serial Modbus path keeps the startup panel off in every counting mode.
					if((this.m_bModbus == true) && (this.adamCom != null))
					{
						this.panelStartup.Enabled = false;
					}
					else
					{
						this.panelStartup.Enabled = true;
					}
					this.panelStatus.Enabled = true;
				}
				else if (i_byMode == 2)
				{
					// frequency mode
					this.cbxMode.SelectedIndex = 2;
					this.panelLight.Enabled = false;
					this.panelStartup.Enabled = false;
					this.panelStatus.Enabled = false;
				}
				else
				{
					this.cbxMode.SelectedIndex = 0;
					this.panelLight.Enabled = true;
					if((this.m_bModbus == true) && (this.adamCom != null))
					{
						this.panelStartup.Enabled = false;
					}
					else
					{
						this.panelStartup.Enabled = true;
					}
					this.panelStatus.Enabled = true;
				}
				// The mode is read back from the combo box, so a reply code not listed falls to 0.
				m_byMode = Convert.ToByte(cbxMode.SelectedIndex);
			}
			else
			{
				// On failure the list, the panels and m_byMode keep their previous state.
				m_statusBarMain.Items[2].Text += "GetConfiguration() failed;";
			}
		}

		/// <summary>
		/// Reads the digital filter setting into txtFilter; called at load and after a filter
		/// write.
		/// </summary>
		private void RefreshFilter()
		{
			int iFilter;
			bool bRet;

			if(adamCom != null)
			{
				bRet = adamCom.Counter(m_iAddr).GetDigitalFilter(m_iSlot, out iFilter);
			}
			else
			{
				bRet = adamUDP.Counter().GetDigitalFilter(m_iSlot, out iFilter);
			}

			if (bRet == true)
			{
				this.txtFilter.Text = iFilter.ToString();
			}
			else
			{
				m_statusBarMain.Items[2].Text += "GetDigitalFilter() failed;";
			}
		}

		/// <summary>
		/// Reads one channel's startup value into m_lStartup, and into the text box only when
		/// bRefresh is true; i_iChannel must be below m_iChTotal.
		/// </summary>
		private void RefreshStartup(int i_iChannel, bool bRefresh)
		{
			// Nothing is read when no channel is selected, i.e. index -1.
			if (i_iChannel > -1)
			{
				long lStartup;
				bool bRet;

				if(adamCom != null)
				{
					bRet = adamCom.Counter(m_iAddr).GetStartupValue(m_iSlot, i_iChannel, out lStartup);
				}
				else
				{
					bRet = adamUDP.Counter().GetStartupValue(m_iSlot, i_iChannel, out lStartup);
				}

				if (bRet == true)
				{
					// Cached even when not shown, so Save has a value for every channel.
					m_lStartup[i_iChannel] = lStartup;
					if (bRefresh == true)
					{
						this.txtOutputValue.Text = lStartup.ToString();
					}
				}
				else
				{
					// On failure the cached value and the text box keep their previous contents.
					m_statusBarMain.Items[2].Text += "GetStartupValue() failed;";
				}
			}
		}

		/// <summary>
		/// Reads one channel's current value and writes it with its unit to txtCurrentValue;
		/// returns true only when the read succeeded.
		/// </summary>
		private bool RefreshChannelValue(int i_iChannel)
		{
			// By default each slot has eight registers and each channel two, e.g. slot 0, channel
			// 1 gives 3.
			int iStart = m_iSlot * 8 + i_iChannel * 2 + 1;		//General ADAM ,ex:S1Ch1 = 1, Ch2 = 3 

			if(adamCom != null)
			{
				if(this.m_bModbus == false)
				{
					double dbValue;
					// ASCII serial path: the library returns the value, and its format string and
					// unit depend on the mode.
					if (adamCom.Counter(m_iAddr).GetValue(m_iSlot, i_iChannel, m_byMode, out dbValue))
					{
						this.txtCurrentValue.Text = dbValue.ToString(Advantech.Adam.Counter.GetFormat(m_Adam5000Type, m_byMode)) + " " + Advantech.Adam.Counter.GetUnitName(m_Adam5000Type, m_byMode);
						return true;
					}

				}
				else
				{
					int[] data;
					int iStartRegister;
					// 40001 0:Normal count, 1:Frequency
					iStartRegister = m_StarAddr % 10000  + i_iChannel * 2;
					if(adamCom.Modbus(m_iAddr).ReadHoldingRegs(iStartRegister, 2, out data))
					{
						ulong ul32Value ;
						// The high word comes second: data[1]=1 and data[0]=5 give 1*65536+5 =
						// 65541.
						ul32Value = (ulong)data[1]*65536 ;
						ul32Value += (ulong)data[0] ;
						if (m_byMode == 2)
						{
							// In frequency mode the 32-bit value is read as hundredths of a hertz,
							// so 12345 shows as "123.45 Hz".
							double dbFreq = (float)(ul32Value/100.0);
							this.txtCurrentValue.Text = dbFreq.ToString("0.00") + " Hz";
						}
						else
						{
							this.txtCurrentValue.Text = ul32Value.ToString() + " counts";
						}
						return true;
					}	
				}
			}
			else
			{
				// Socket path: the default slot formula holds unless the firmware defines its own
				// range.
				if (m_bIsFW_SupportModbus == true)
				{
					iStart = (m_StarAddr % 10000) + i_iChannel * 2;	// the HMI config addr
				}

				int[] data;
				// The first word is the decimal part and the second the integral part; the library
				// scales the pair according to the mode.
				if (adamModbus.Modbus().ReadInputRegs(iStart, 2, out data))
				{
					int iDecimal, iIntegral;
					double dbValue;

					iDecimal = data[0];
					iIntegral = data[1];

					dbValue = Advantech.Adam.Counter.GetScaledValue(m_Adam5000Type, m_byMode, iIntegral, iDecimal);
					
					this.txtCurrentValue.Text = dbValue.ToString(Advantech.Adam.Counter.GetFormat(m_Adam5000Type, m_byMode)) + " " + Advantech.Adam.Counter.GetUnitName(m_Adam5000Type, m_byMode);
					return true;
				}
			}

			// Reached on any failed read, which the tick counts as a failure.
			return false;
		}

		/// <summary>
		/// Sets the counting and overflow lights for one channel; returns true when they were read
		/// or when the panel is disabled.
		/// </summary>
		private bool RefreshLight(int i_iChannel)
		{
			int iStart = m_iSlot * 16 + i_iChannel * 4 + 1;		// general coil or discrete input addr ex: S1Ch1 = 1
			// The lights are off in frequency mode, so this counts as success and no read is made.
			if (!this.panelLight.Enabled)
			{
				return true;
			}

			bool[] bGetStatus;
			bool startstop;

			if(adamCom != null)
			{
				if(this.m_bModbus == false)
				{
					// Both calls must succeed; the overflow call returns flags for the whole slot,
					// indexed by channel.
					if (adamCom.Counter(m_iAddr).GetStatus(m_iSlot, i_iChannel, out startstop) &&
						adamCom.Counter(m_iAddr).GetOverflowFlag(m_Adam5000Type, m_iSlot, out bGetStatus))
					{
						adamLight1.Value = startstop;
						adamLight2.Value = bGetStatus[i_iChannel];
						return true;
					}
				}
				else
				{
					if (m_iFixedModAddr == 0) // use Input Register
					{
						int iAddr;
						int[] data;
						// The status word of each channel follows its eight count registers, e.g.
						// start 40001 and channel 2 give register 1+8+2 = 11.
						iAddr = m_StarAddr  % 10000  + 8 + i_iChannel;
						if (adamCom.Modbus(m_iAddr).ReadHoldingRegs(iAddr, 1, out data))
						{
							// Bit 0 of the status word is the counting flag; bit 2, tested below,
							// is the overflow flag.
							if (data[0] % 2 == 0)
							{
								adamLight1.Value = false;
							}
							else
							{
								adamLight1.Value = true;
							}
							if ((data[0] >> 2) % 2 == 0)
							{
								adamLight2.Value = false;
							}
							else
							{
								adamLight2.Value = true;
							}
							return true;
						}
					}
					else // use Coil
					{
						int iAddr;
						bool[] data;
						// Each channel owns four coils; the first is start/stop and the third is
						// overflow, e.g. slot 1, channel 2 gives 1+16+8 = 25.
						iAddr = 1 + m_iSlot * 16 + i_iChannel * 4;
						// Four coils are read from the channel's first one, and elements 0 and 2
						// drive the two lights.
						if (adamCom.Modbus(m_iAddr).ReadCoilStatus(iAddr, 4, out data))
						{
							adamLight1.Value = data[0];
							adamLight2.Value = data[2];
							return true;
						}
					}
				}
			}
			else
			{
				// Socket path, using the same status register and coil layouts as the serial
				// Modbus path.
				if (m_iFixedModAddr == 0) // use Input Register
				{
					//30013 ~ 30020    count start flag bit0 and -overflow bit2
					int iAddr;
					int[] data;
					iAddr = m_StarAddr  % 10000  + 8 + i_iChannel;
					if(adamModbus.Modbus().ReadHoldingRegs(iAddr, 1, out data))
					{
						if (data[0] % 2 == 0)
						{
							adamLight1.Value = false;
						}
						else
						{
							adamLight1.Value = true;
						}
						if ((data[0] >> 2) % 2 == 0)
						{
							adamLight2.Value = false;
						}
						else
						{
							adamLight2.Value = true;
						}
						return true;
					}
				}
				else // use Coil
				{
					// Same coil numbering as the serial path: slot 0, channel 1 gives 5.
					iStart = m_iSlot * 16 + i_iChannel * 4 + 1;
					if (adamModbus.Modbus().ReadCoilStatus(iStart, 4, out bGetStatus))
					{
						adamLight1.Value = bGetStatus[0];
						adamLight2.Value = bGetStatus[2];
						return true;
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Reads the count registers, and the status words when present, in one request, then fills
		/// the decimal and hex columns and adds the 32-bit sum to each high-word row.
		/// </summary>
		private bool RefreshModbusReg()
		{
			// Default socket start used when the firmware has no range of its own; slot 1 gives 9.
			int iStart = m_iSlot * 8 + 1;		// modbus addr ex: S1Ch1 = 1
			// Four channels, each with a low and a high word, give eight registers; the
			// fixed-address-off layout adds one status word per channel, so 12 registers are read
			// instead of 8.
			int iModbusRegs = 8 / 2;

			int iValue;
			int iValue2;
			int i;
			int iChIndex;
			long lSum;

			int iHeight;
			if (adamCom != null)
			{
				// Only the last four digits are kept as the offset, e.g. 40002 gives 2.
				int iRegTstart = m_StarAddr % 10000;		// modbus Register , if user define addr is 40002 then iStart = 2 and start from 40002 
				if (m_iFixedModAddr == 0)
					iHeight = iModbusRegs * 3;
				else
					iHeight = iModbusRegs * 2;

				int[] i_iReadBuff;

				// The serial path always starts from the module's own start address.
				if(adamCom.Modbus(m_iAddr).ReadHoldingRegs(iRegTstart, iHeight, out i_iReadBuff))
				{
					for (i = 0; i < iModbusRegs; i++)
					{
						// Item i*2 matches the row order the constructors built: low word, then
						// high word.
						iChIndex = i * 2;
						iValue = i_iReadBuff[iChIndex];
						listViewModbusReg.Items[iChIndex].SubItems[2].Text = iValue.ToString();
						// Hex is padded to four digits, e.g. 26 shows as 001A.
						listViewModbusReg.Items[iChIndex].SubItems[3].Text = iValue.ToString("X04");
						iValue2 = i_iReadBuff[iChIndex + 1];
						listViewModbusReg.Items[iChIndex + 1].SubItems[2].Text = iValue2.ToString();
						listViewModbusReg.Items[iChIndex + 1].SubItems[3].Text = iValue2.ToString("X04");
						lSum = iValue2;
						// The high word is shifted by 16 bits and the low word added, e.g. HWord 2
						// and LWord 3 give 131075.
						lSum = lSum * 65536 + iValue;
						listViewModbusReg.Items[iChIndex + 1].SubItems[4].Text = "Ch-" + i.ToString() + " : HWord(Sum=" + lSum.ToString() + ")";
					}
					if (m_iFixedModAddr == 0)
					{
						// read digital input
						for (i = 0; i < iModbusRegs; i++)
						{
							// The status words follow the eight count registers in the buffer and
							// in the list, so channel i is at item 8+i.
							iChIndex = iModbusRegs * 2 + i; // boolean input start at iModbusRegs * 2
							int iValueOrg = i_iReadBuff[iChIndex];
							iValue = iValueOrg;
							int iState, iReset, iOverflow;

							// Bits 0, 1 and 2 are taken in turn; a word of 5 gives state 1, reset
							// 0 and overflow 1.
							if (iValueOrg % 2 == 0)
								iState = 0;
							else
								iState = 1;
							iValueOrg = i_iReadBuff[iChIndex] >> 1;
							if (iValueOrg % 2 == 0)
								iReset = 0;
							else
								iReset = 1;
							iValueOrg = i_iReadBuff[iChIndex] >> 2;
							if (iValueOrg % 2 == 0)
								iOverflow = 0;
							else
								iOverflow = 1;
			
							listViewModbusReg.Items[iChIndex].SubItems[2].Text = iValue.ToString();
							listViewModbusReg.Items[iChIndex].SubItems[3].Text = iValue.ToString("X04");
							listViewModbusReg.Items[iChIndex].SubItems[4].Text = "Ch-" + i.ToString() + " :[Status bit0:" + iState.ToString() + "][Reset bit1:" + iReset.ToString() + "][OverFlow bit2:" + iOverflow.ToString() + "]";
							
						}
					}
					return true;
				}
			}
			else
			{                
				if (m_iFixedModAddr == 0)
					iHeight = iModbusRegs * 3;
				else
					iHeight = iModbusRegs * 2;

				// With a module-defined range the read starts at its offset instead of the slot
				// formula.
				if (m_bIsFW_SupportModbus == true)
				{
					iStart = m_StarAddr % 10000;
				}

				int[] i_iReadBuff;

				// The socket path reads the same block as input registers.
				if (adamModbus.Modbus().ReadInputRegs(iStart, iHeight, out i_iReadBuff))
				{
					for (i = 0; i < iModbusRegs; i++)
					{
						iChIndex = i * 2;
						iValue = i_iReadBuff[iChIndex];
						listViewModbusReg.Items[iChIndex].SubItems[2].Text = iValue.ToString();
						listViewModbusReg.Items[iChIndex].SubItems[3].Text = iValue.ToString("X04");
						iValue2 = i_iReadBuff[iChIndex + 1];
						listViewModbusReg.Items[iChIndex + 1].SubItems[2].Text = iValue2.ToString();
						listViewModbusReg.Items[iChIndex + 1].SubItems[3].Text = iValue2.ToString("X04");
						lSum = iValue2;
						lSum = lSum * 65536 + iValue;
						listViewModbusReg.Items[iChIndex + 1].SubItems[4].Text = "Ch-" + i.ToString() + " : HWord(Sum=" + lSum.ToString() + ")";
					}
					if (m_iFixedModAddr == 0)
					{
						// read digital input
						for (i = 0; i < iModbusRegs; i++)
						{
							iChIndex = iModbusRegs * 2 + i; // boolean input start at iModbusRegs * 2
							int iValueOrg = i_iReadBuff[iChIndex];
							iValue = iValueOrg;
							int iState, iReset, iOverflow;

							if (iValueOrg % 2 == 0)
								iState = 0;
							else
								iState = 1;
							iValueOrg = i_iReadBuff[iChIndex] >> 1;
							if (iValueOrg % 2 == 0)
								iReset = 0;
							else
								iReset = 1;
							iValueOrg = i_iReadBuff[iChIndex] >> 2;
							if (iValueOrg % 2 == 0)
								iOverflow = 0;
							else
								iOverflow = 1;

							listViewModbusReg.Items[iChIndex].SubItems[2].Text = iValue.ToString();
							listViewModbusReg.Items[iChIndex].SubItems[3].Text = iValue.ToString("X04");
							listViewModbusReg.Items[iChIndex].SubItems[4].Text = "Ch-" + i.ToString() + " :[Status bit0:" + iState.ToString() + "][Reset bit1:" + iReset.ToString() + "][OverFlow bit2:" + iOverflow.ToString() + "]";

						}
					}
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Reads the module's 16 coils into the Value column of the coil tab; returns false only
		/// when the socket read fails or the serial path is in a layout without coils.
		/// </summary>
		private bool RefreshModbusCoil()
		{

			// Only the fixed layout builds the coil tab, with 16 rows; a read of 16 coils fills it
			// row for row.
			int iDiscretes = 16;	// ADAM-5080 has 16 discretes (4 bits / 1 channel)
			int iStart = 1;		    // modbus addr ex: S1Ch1 = 1

			if (adamCom != null)
			{
				bool[] iReadBuff;
				if (this.m_iFixedModAddr == 1)
				{
					// Slot 1 gives coil 17, matching the first coil row built in the constructor.
					int iStart2 = m_iSlot * 16 + 1;
					if (adamCom.Modbus(m_iAddr).ReadCoilStatus(iStart2, iDiscretes, out iReadBuff))
					{
						for (int i = 0; i < iDiscretes; i++)
						{
							if (iReadBuff[i])
							{
								this.listViewModbusCoil.Items[i].SubItems[2].Text = "1";
							}
							else
							{
								this.listViewModbusCoil.Items[i].SubItems[2].Text = "0";
							}
						}
						return true;
					}
					else
					{
						// A failed coil read returns true, so it does not add to the failure
						// count.
						return true;
					}
				}

				// The coil tab is removed when m_iFixedModAddr is 0, so this tab is not reached on
				// that path.
				return false;

			}
			else
			{
				bool[] data;
				iStart = m_iSlot * 16 + 1;
				// The socket path reads the coils whatever the address mode.
				if (adamModbus.Modbus().ReadCoilStatus(iStart, iDiscretes, out data))
				{
					for (int i = 0; i < iDiscretes; i++)
					{
						if (data[i])
						{
							this.listViewModbusCoil.Items[i].SubItems[2].Text = "1";
						}
						else
						{
							this.listViewModbusCoil.Items[i].SubItems[2].Text = "0";
						}
					}
					return true;
				}

			}

			return false;
		}

		/// <summary>
		/// Each tick first checks for a bad address range or a changed address mode, then refreshes
		/// the selected tab and updates the success or failure count.
		/// </summary>
		private void timer1_Tick(object sender, System.EventArgs e)
		{
			bool bOK = false;

			// The first tick after a bad range stops the timer, reports the error and closes the
			// form.
			if (m_bIsModbusAddrError)
			{
				timer1.Enabled = false;
				MessageBox.Show("Modbuss address setting error!\nPlease check flexible modbus address setting and NodeID 8.",
					"Error",
					MessageBoxButtons.OK,
					MessageBoxIcon.Hand,
					MessageBoxDefaultButton.Button1);
				Close();
				return;
			}
			
			// Only the serial Modbus path checks the address mode; other paths go straight to the
			// refresh.
			if(this.m_bModbus == true && adamCom != null)
			{
				// The address mode is read again on every tick because the register and coil lists
				// were built for the mode read at start; a different mode would make them point at
				// the wrong addresses.
				if(this.GetAddrMode() == this.m_iFixedModAddr)
					bOK = true;
				else
				{
					timer1.Enabled = false;
					MessageBox.Show("FixedAddressMode is changed! Please reconnect the device or modify the mode.",
					"Error",
					MessageBoxButtons.OK,
					MessageBoxIcon.Hand,
					MessageBoxDefaultButton.Button1);
					
					// The mode is checked once more after the message box, so polling resumes only
					// if it has changed back meanwhile.
					if(this.GetAddrMode() == this.m_iFixedModAddr)
					{
						timer1.Enabled = true;
					}
					else
					{
						Close();
					}
				}
			}
			else
			{
				bOK = true;
			}

			if (bOK == true)
			{
				m_statusBarMain.Items[1].ForeColor = System.Drawing.Color.Black;
				// The status text is rebuilt each tick, and the result is appended below.
				m_statusBarMain.Items[1].Text = "Polling (Interval=" + timer1.Interval.ToString() + "ms): ";
				// Index 0 is the channel tab, 1 the register tab, and any other index the coil
				// tab, as left by the tab removals in the constructor.
				if (this.tabControlChannel.SelectedIndex == 0)
				{
					// A single & evaluates both calls, so the light is refreshed even when the
					// value read fails.
					bOK = this.RefreshChannelValue(cbxChannel.SelectedIndex) &
						  this.RefreshLight(cbxChannel.SelectedIndex);
				}
				else if (this.tabControlChannel.SelectedIndex == 1)
				{
					bOK = this.RefreshModbusReg();
				}
				else
				{
					bOK = this.RefreshModbusCoil();
				}

				if (bOK == true)
				{
					m_iScanCount++;
					m_iFailCount = 0;
					m_statusBarMain.Items[1].BackColor = System.Drawing.Color.Lime;
					m_statusBarMain.Items[1].Text += m_iScanCount.ToString() + " times...";
				}
				else
				{
					// On the serial path adamModbus is null, so a failure only adds to the count.
					if (adamModbus != null)
					{
						// Only a dropped TCP link triggers reconnection; a success returns early
						// and neither resets nor adds to the failure count.
						if (!adamModbus.Connected)
						{
							adamModbus.Disconnect();
							if (adamModbus.Connect(Advantech.Adam.AdamType.ADAM_5000TCP,
								adamModbus.GetIP(), ProtocolType.Tcp) == true)
							{
								m_statusBarMain.Items[1].BackColor = System.Drawing.Color.Lime;
								m_statusBarMain.Items[1].Text += "Reconnect() done.";
								return;
							}
							else
							{
								m_statusBarMain.Items[1].BackColor = System.Drawing.Color.Yellow;
								m_statusBarMain.Items[1].Text += "Reconnect() failed!";
							}
						// End of , if (!adamModbus.Connected) {...}
						}
					// End of , if (adamModbus != null) {...}
					}
					// A failed reconnect also lands here and counts as a failure.
					m_iFailCount++;
					m_statusBarMain.Items[1].BackColor = System.Drawing.Color.Yellow;
					m_statusBarMain.Items[1].Text += m_iFailCount.ToString() + " failures...";
				}

				// Polling stops after the sixth failure in a row; any success sets the count back
				// to zero.
				if (m_iFailCount > 5)
				{
					this.timer1.Enabled = false;
					m_statusBarMain.Items[1].BackColor = System.Drawing.Color.Red;
					m_statusBarMain.Items[1].ForeColor = System.Drawing.Color.White;
					m_statusBarMain.Items[1].Text += " polling suspended!!";
					MessageBox.Show("Failed more than 5 times! Please check the physical connection!",
						"Error",
						MessageBoxButtons.OK,
						MessageBoxIcon.Hand,
						MessageBoxDefaultButton.Button1);
				}
				// This also runs while the scan count is still 0, e.g. after failures only.
				if(m_iScanCount%50 == 0)
					GC.Collect();
			}
		}

		/// <summary>
		/// Reads the newly selected channel's value, lights and, where allowed, its startup value.
		/// </summary>
		private void cbxChannel_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// The timer is stopped so a tick cannot read the device while the new channel is being
			// read.
			timer1.Enabled = false;

			// The index is -1 when nothing is selected; RefreshStartup skips that case.
			int iChannel = cbxChannel.SelectedIndex;
			RefreshChannelValue(iChannel);
			RefreshLight(iChannel);
			// Startup values are not read when the serial link is used in Modbus mode.
			if((this.adamCom == null) || (this.m_bModbus == false))
			{
				RefreshStartup(iChannel, true);
			}

			timer1.Enabled = true;
		}

        /// <summary>
        /// Re-reads the channel tab at once when it is selected, and resets the failure count for
        /// any tab.
        /// </summary>
        private void tabControlChannel_SelectedIndexChanged(object sender, EventArgs e)
        {
			// Removing tabs in the constructor raises this event before the form is ready; the
			// flag ignores those calls.
			if (this.m_bIsInitial == true)
			{
				this.timer1.Enabled = false;
				if (this.tabControlChannel.SelectedIndex == 0)
				{
					int iChannel = this.cbxChannel.SelectedIndex;
					this.RefreshChannelValue(iChannel);
					this.RefreshLight(iChannel);
					if ((this.adamCom == null) || (this.m_bModbus == false))
					{
						this.RefreshStartup(iChannel, true);
					}
				}
				this.m_iFailCount = 0;
				this.timer1.Enabled = true;
			}               

        }

		/// <summary>
		/// Writes the counter mode, and on the serial path the data format too, then waits and
		/// reads the settings back.
		/// </summary>
		private void ApplyConfig(int idxMode, int idxDataFormat)
		{
			timer1.Enabled = false;
			// The mode byte is the list index, so the list order must match the library's mode
			// codes.
			byte mode = Convert.ToByte(idxMode);

			if(this.adamCom != null)
			{
				// The format list index is turned back into the format code sent to the module.
				byte dataFmt = Advantech.Adam.Counter.GetDataFormatCode(Advantech.Adam.Adam5000Type.ADAM_5080, idxDataFormat);
				if (adamCom.Counter(m_iAddr).SetModeFormat(m_iSlot, mode, dataFmt) == true) 
				{
					// The wait gives the module time to take on the new mode before it is read
					// back.
					System.Threading.Thread.Sleep(1500);
					MessageBox.Show("Change counter mode done!", "Information");
					RefreshConfiguration();
				}
				else
				{
					MessageBox.Show("Change counter mode failed!",
						"Error",
						MessageBoxButtons.OK,
						MessageBoxIcon.Hand,
						MessageBoxDefaultButton.Button1);
				}
			}
			else
			{
				// The socket path writes only the mode; the data format index is not used.
				if (adamUDP.Counter().SetMode(m_iSlot, mode) == true) 
				{
					System.Threading.Thread.Sleep(1500);
					MessageBox.Show("Change counter mode done!", "Information");
					RefreshConfiguration();
				}
				else
				{
					MessageBox.Show("Change counter mode failed!",
						"Error",
						MessageBoxButtons.OK,
						MessageBoxIcon.Hand,
						MessageBoxDefaultButton.Button1);
				}
			}
			// Polling restarts after a success or a failure alike.
			timer1.Enabled = true;
		}

		private void btnApplyConfig_Click(object sender, System.EventArgs e)
		{
			ApplyConfig(cbxMode.SelectedIndex, cbxDataFormat.SelectedIndex);
		}

		/// <summary>
		/// Parses the filter text and writes it, then reads it back; any parse or write exception
		/// shows the invalid-value message.
		/// </summary>
		private void ApplyFilter(string szFilter)
		{
			try
			{
				// No range check is made here; an empty box throws and is reported as invalid.
				int iValue = Convert.ToInt32(szFilter);
				bool bOK;
				if (adamCom != null)
				{
					bOK = adamCom.Counter(m_iAddr).SetDigitalFilter(m_Adam5000Type, m_iSlot, iValue);
				}
				else
				{
					bOK = adamUDP.Counter().SetDigitalFilter(m_Adam5000Type, m_iSlot, iValue);
				}
				if (bOK == true)
				{
					MessageBox.Show("Set digital filter done!", "Information");
					RefreshFilter();
				}
				else
				{
					MessageBox.Show("Set digital filter failed!",
						"Error",
						MessageBoxButtons.OK,
						MessageBoxIcon.Hand,
						MessageBoxDefaultButton.Button1);
				}
			}
			catch
			{
				MessageBox.Show("Invalid digital filter value!",
					"Error",
					MessageBoxButtons.OK,
					MessageBoxIcon.Hand,
					MessageBoxDefaultButton.Button1);
			}
		}

		/// <summary>
		/// The timer is off during the write so no tick reads the device between the message boxes.
		/// </summary>
		private void btnApplyFilter_Click(object sender, System.EventArgs e)
		{	
			timer1.Enabled = false;
			ApplyFilter(txtFilter.Text);
			timer1.Enabled = true;
		}

		/// <summary>
		/// Parses and writes one channel's startup value, then reads it back into m_lStartup and
		/// the text box; bShowDone chooses between a done message and a short pause.
		/// </summary>
		private void ApplyStartup(int idxChannel, string szStartup, bool bShowDone)
		{
			try
			{
				int iChannel = idxChannel;
				// A 64-bit parse holds the full range up to 4294967295 shown on the label.
				long ulValue = Convert.ToInt64(szStartup);
				bool bOK;
				if (adamCom != null)
				{
					bOK = adamCom.Counter(m_iAddr).SetStartupValue(m_iSlot, iChannel, ulValue);
				}
				else
				{
					bOK = adamUDP.Counter().SetStartupValue(m_iSlot, iChannel, ulValue);
				}
				if (bOK == true)
				{
					if (bShowDone == true)
					{
						MessageBox.Show("Set startup value done!", "Information");
					}
					else
					{
						// When loading a file, this pause paces the writes instead of a message
						// box after each channel.
						System.Threading.Thread.Sleep(500);
					}
					RefreshStartup(iChannel, true);
				}
				else
				{
					MessageBox.Show("Set startup value failed!",
						"Error",
						MessageBoxButtons.OK,
						MessageBoxIcon.Hand,
						MessageBoxDefaultButton.Button1);
				}
			}
			catch
			{
				MessageBox.Show("Invalid startup value!",
					"Error",
					MessageBoxButtons.OK,
					MessageBoxIcon.Hand,
					MessageBoxDefaultButton.Button1);
			}
		}

		/// <summary>
		/// Writes the typed value to the selected channel with the timer stopped.
		/// </summary>
		private void btnApplyStartup_Click(object sender, System.EventArgs e)
		{
			timer1.Enabled = false;
			ApplyStartup(cbxChannel.SelectedIndex, txtOutputValue.Text, true);
			timer1.Enabled = true;
		}

		/// <summary>
		/// Starts counting on the selected channel through the ASCII call, the channel's status
		/// register, or its first coil.
		/// </summary>
		private void btnStart_Click(object sender, System.EventArgs e)
		{
			timer1.Enabled = false; 
			int iChannel = this.cbxChannel.SelectedIndex;
			bool bOK;

			if(adamCom != null)
			{
				if(this.m_bModbus == false)
				{
					bOK = adamCom.Counter(m_iAddr).SetStatus(m_iSlot, iChannel, true);
				}
				else
				{
					int iAddr;

					if (m_iFixedModAddr == 0) // use Holding register
					{
						//40001 ~ 40032    Module bit0:st  bit1:reset  bit2:overflow
						//40008 , op code , bit0:1 start counter; bit1:1 reset counter
						iAddr = m_StarAddr % 10000 + 8 + iChannel;
						// Writing 1 sets only bit 0, the start bit, in the channel's status
						// register; start 40001 and channel 0 give register 9.
						int i_iWriteVal = 1;
						bOK = adamCom.Modbus(m_iAddr).PresetSingleReg(iAddr, i_iWriteVal);

					}
					else // use Coil
					{
						//0x0001 ~ 0x00 start/stop count   0x  clear couter flag 0x  overflow flag1 reserved
						iAddr = 1 + m_iSlot * 16 + iChannel * 4;
						// The first of the channel's four coils is its start/stop coil.
						bOK = adamCom.Modbus(m_iAddr).ForceSingleCoil(iAddr, true);
					}
				}
			}
			else
			{
				bOK = adamUDP.Counter().SetStatus(m_iSlot, iChannel, true);
			}

			if (bOK == false)
			{
				MessageBox.Show("Set counter start failed!",
					"Error",
					MessageBoxButtons.OK,
					MessageBoxIcon.Hand,
					MessageBoxDefaultButton.Button1);
			}
			timer1.Enabled = true;
		}

		/// <summary>
		/// Stops counting on the selected channel through the same three paths as starting.
		/// </summary>
		private void btnStop_Click(object sender, System.EventArgs e)
		{
			timer1.Enabled = false;
			int iChannel = this.cbxChannel.SelectedIndex;
			bool bOK;
			if(adamCom != null)
			{
				if(this.m_bModbus == false)
				{
					bOK = adamCom.Counter(m_iAddr).SetStatus(m_iSlot, iChannel, false);
				}
				else
				{
					int iAddr;

					if (m_iFixedModAddr == 0) // use Holding register
					{
						//30013 ~ 30020    count start flag bit0 and -overflow bit2
						//40008 , op code , bit0:0 start counter; bit1:0 reset counter

						iAddr = m_StarAddr % 10000 + 8 + iChannel;
						// Writing 0 clears every bit of the status word, stopping the counter.
						int i_iWriteVal = 0;
						bOK = adamCom.Modbus(m_iAddr).PresetSingleReg(iAddr, i_iWriteVal);
					}
					else // use Coil
					{
						//0x0001 ~ 0x00 start/stop count   0x  clear couter flag 0x  overflow flag1 reserved
						iAddr = 1 + m_iSlot * 16 + iChannel * 4;
						bOK = adamCom.Modbus(m_iAddr).ForceSingleCoil(iAddr, false);
					}
				
				}
			}
			else
			{
				bOK = adamUDP.Counter().SetStatus(m_iSlot, iChannel, false);
			}

			if (bOK == false)
			{
				MessageBox.Show("Set counter stop failed!",
					"Error",
					MessageBoxButtons.OK,
					MessageBoxIcon.Hand,
					MessageBoxDefaultButton.Button1);
			}
			timer1.Enabled = true;
		}

		/// <summary>
		/// Sets the selected channel's counter back to its startup value through the ASCII call,
		/// the status register or the coils.
		/// </summary>
		private void btnClearCounter_Click(object sender, System.EventArgs e)
		{
			timer1.Enabled = false;
			int iChannel = this.cbxChannel.SelectedIndex;
			bool bOK;
			if(adamCom != null)
			{
				if(this.m_bModbus == false)
				{
					bOK = adamCom.Counter(m_iAddr).SetToStartup(m_iSlot, iChannel);
				}
				else
				{
					if (m_iFixedModAddr == 0) // use Holding register
					{
						int iAddr;

						//30013 ~ 30020    count start flag bit0 and overflow bit2
						//40008 , op code , bit0:0 start counter; bit1:1 reset counter

						iAddr = m_StarAddr % 10000 + 8 + iChannel;
						// Writing 3 sets the start and reset bits; the second write of 1 leaves
						// only the start bit set, so the counter restarts from its startup value.
						int i_iWriteVal = 3;
						bOK = adamCom.Modbus(m_iAddr).PresetSingleReg(iAddr, i_iWriteVal);

						iAddr = m_StarAddr % 10000 + 8 + iChannel;
						i_iWriteVal = 1;
						bOK = adamCom.Modbus(m_iAddr).PresetSingleReg(iAddr, i_iWriteVal);

					}
					else // use Coil
					{
					    int iAddr;

						//0x0001 ~ 0x00 start/stop count   0x  clear couter flag 0x  overflow flag1 reserved
						iAddr = 2 + m_iSlot * 16 + iChannel * 4;
						// clear couter flag
						bOK = adamCom.Modbus(m_iAddr).ForceSingleCoil(iAddr, true);
						// overflow flag
						iAddr = 3 + m_iSlot * 16 + iChannel * 4;
						// The third coil of the channel is the overflow flag, so the overflow is
						// cleared with the counter.
						bOK = adamCom.Modbus(m_iAddr).ForceSingleCoil(iAddr, false);

					}
				
				}
			}
			else
			{
				bOK = adamUDP.Counter().SetToStartup(m_iSlot, iChannel);
			}

			if (bOK == false)
			{
				MessageBox.Show("Set counter to startup value failed!",
					"Error",
					MessageBoxButtons.OK,
					MessageBoxIcon.Hand,
					MessageBoxDefaultButton.Button1);
			}
			timer1.Enabled = true;
		}

		/// <summary>
		/// Shared key filter for the filter and startup boxes, which also cap input length at 5 and
		/// 10 characters.
		/// </summary>
		private void txt_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Only digits and backspace are let through, so no sign can be typed.
			if (e.KeyChar.CompareTo('0') >= 0 && e.KeyChar.CompareTo('9') <= 0)
			{
				e.Handled = false;
			}
			else if (e.KeyChar == (char)8)
			{
				e.Handled = false;
			}
			else
			{
				e.Handled = true;
			}
		}

		/// <summary>
		/// Reads the slot's start and end Modbus addresses over the serial link; only the serial
		/// Modbus constructor calls it, since it uses adamCom directly.
		/// </summary>
		private void GetSatrtEndAddress()
		{
			byte[] pAddress;	

			int iStart2 = 0;
			// Each slot holds two registers from 10021, holding its start and end Modbus address.
			int iStart3 = 10021 + m_iSlot * 2; 
			// Two registers give four bytes, two for each address.
			if (adamCom.Modbus(m_iAddr).ReadHoldingRegs(iStart3, 2, out pAddress))
			{
				// Each address is two bytes joined high byte first, e.g. 0x9C,0x41 gives 40001;
				// bytes 2 and 3 give the end address the same way.
				iStart2 = int.Parse(pAddress[0].ToString("X02") + pAddress[1].ToString("X02"),System.Globalization.NumberStyles.HexNumber);
				this.m_StarAddr = iStart2;

				iStart2 = int.Parse(pAddress[2].ToString("X02") + pAddress[3].ToString("X02"),System.Globalization.NumberStyles.HexNumber);
				this.m_EndAddr = iStart2;
			}
			else
			{
				// On failure both addresses stay 0, so row numbering starts from 0.
				m_statusBarMain.Items[2].Text += "Modbus:GetAddressCondition() failed;";
			}
		}

		/// <summary>
		/// Returns the address mode, 0 or 1, or -1 when the read fails; the serial path returns the
		/// raw register value.
		/// </summary>
		private int GetAddrMode()
		{
            int[] pAddress;
			int iFixedModAddr = -1;

			if (adamCom != null)
			{
				//iModbusMode 0:FixAddr 1:floating  (if this value = 31, then represent modbus tcp)
				int iStart = 10013; 

				// Register 10013 holds the mode on the serial path and is returned unchanged.
				if (adamCom.Modbus(m_iAddr).ReadHoldingRegs(iStart, 1, out pAddress))
				{
					return pAddress[0];
				}
				m_statusBarMain.Items[2].Text += "Modbus:ReadHoldingRegs(GetAddressMode) failed;";
			}
			else
			{
				if (this.ReadModType(ref iFixedModAddr))
				{
					// The reply uses the opposite numbering, 1 for Modbus defined, so it is
					// inverted to match the register value.
					if (iFixedModAddr == 1)
						return 0;
					else
						return 1;
				}
				m_statusBarMain.Items[2].Text += "ReadModType() failed;";
			}
			return -1;
		}
		/// <summary>
		/// Sends the mode query through adamUDP and accepts only a 0 or 1 in the fourth reply
		/// character; any other reply returns false and leaves iModbusMode unchanged.
		/// </summary>
		private bool ReadModType(ref int iModbusMode)
		{
			//0:User defined, 1:Modbus defined
			string request, response;
			request = "$01PD" + (char)(13);

			if (adamUDP.AdamTransaction(request, out response) == true)
			{
				string strMode;
				// The fourth character of the reply holds the mode digit.
				strMode=response.Substring(3, 1);//response:!01001F1C
				if (strMode == "1")
				{
					iModbusMode = 1;
					return true;

				}
				else if (strMode == "0")
				{
					iModbusMode = 0;
					return true;
				}
			}

			return false;
		}
		/// <summary>
		/// Asks the module for one slot's Modbus start address and length code; slot 2 sends
		/// "$01PN02FF" followed by a carriage return.
		/// </summary>
		private bool ReadModAddr(int iSlot, ref int iFourDigits, ref int iLen, ref Advantech.Adam.AdamSocket i_adamUDP)
		{
			string request, response, strData;
			request = "$01PN" + iSlot.ToString("X02") + "FF" + (char)(13);

			if (i_adamUDP.AdamTransaction(request, out response) == true)
			{		
				// A reply without '>' counts as a failed read.
				if (response.IndexOf(">") != -1)
				{
					// Characters 3 to 6 hold the start address in hex, and the rest give the
					// length code.
					strData = response.Substring(3, 4);
					// Both fields parse as hex; non-hex characters throw to the caller.
					iFourDigits = Int32.Parse(strData, System.Globalization.NumberStyles.HexNumber);
					strData = response.Substring(7);
					iLen = Int32.Parse(strData, System.Globalization.NumberStyles.HexNumber);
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
		/// Fills the start and end addresses from the module; returns true whenever the reply
		/// parsed, even when the range is unset and both end up 0.
		/// </summary>
		private bool GetModStartAndEndAddress(ref Advantech.Adam.AdamSocket i_adamUDP, ref int i_StartAddr, ref int i_EndAddr)
		{
			int modbusAddr=0;
			if (ReadModAddr(this.m_iSlot, ref i_StartAddr, ref modbusAddr, ref i_adamUDP))
			{		
				// Length codes 1 to 7 give 1, 2, 4, ... 64 registers, so code 4 and start 40001
				// give an end of 40008; any other code marks the address as unset.
				if (modbusAddr == 0)
				{
					// Code 0 marks an unset range, which the socket constructor treats as an
					// address error.
					i_StartAddr = 0;	
					i_EndAddr = 0;
				}
				else if (modbusAddr == 1)
				{	
					i_EndAddr = i_StartAddr;
				}
				else if (modbusAddr == 2)
				{	
					i_EndAddr = i_StartAddr + 1;				
				}
				else if (modbusAddr == 3)
				{	
					i_EndAddr = i_StartAddr + 3;			
				}
				else if (modbusAddr == 4)
				{	
					i_EndAddr = i_StartAddr + 7;
				}
				else if (modbusAddr == 5)
				{	
					i_EndAddr = i_StartAddr + 15;
				}
				else if (modbusAddr == 6)
				{	
					i_EndAddr = i_StartAddr + 31;
				}
				else if (modbusAddr == 7)
				{	
					i_EndAddr = i_StartAddr + 63;
				}
				else
				{	
					i_StartAddr = 0;
					i_EndAddr = 0;
				}
				return true;

			}

			return false;

		}

        private void btnClearOverflow_Click(object sender, System.EventArgs e)
        {

        }
		/// <summary>
		/// Saves the mode and format list indexes, the filter text and every channel's cached
		/// startup value as an XML data set named after the module type.
		/// </summary>
		private void btnSave_Click(object sender, EventArgs e)
		{
			SaveFileDialog fSave = new SaveFileDialog();
			fSave.Filter = "xml files (*.xml)|*.xml";
			// The filter list holds only one entry.
			fSave.FilterIndex = 2;
			fSave.RestoreDirectory = true;
			// Default name CFG_ plus the module type, which is also the data set name that Load
			// checks.
			fSave.FileName = "CFG_" + m_Adam5000Type.ToString();
			if (fSave.ShowDialog() == DialogResult.OK)
			{
				try
				{
					DataSet dsAdam = new DataSet("CFG_" + m_Adam5000Type.ToString());
					// One row holding the mode index, the filter text and the format index, all as
					// strings.
					DataTable dtModule = new DataTable("Module");
					dtModule.Columns.Add("CounterMode");
					dtModule.Columns.Add("DigitalFilter");
					dtModule.Columns.Add("Dataformat");
					DataRow drModule = dtModule.NewRow();
					drModule["CounterMode"] = cbxMode.SelectedIndex.ToString();
					drModule["DigitalFilter"] = txtFilter.Text;
					drModule["Dataformat"] = cbxDataFormat.SelectedIndex.ToString();
					dtModule.Rows.Add(drModule);
					dsAdam.Tables.Add(dtModule);

					// One column per channel, Ch0 onward, in a single row.
					DataTable dtStartup = new DataTable("CntStartup");
					for (int i = 0; i < m_iChTotal; i++)
					{
						dtStartup.Columns.Add("Ch" + i.ToString());
					}
					drModule = dtStartup.NewRow();
					for (int i = 0; i < dtStartup.Columns.Count; i++)
					{
						// Values saved are those last read from the device, not those typed in the
						// box.
						drModule[i] = m_lStartup[i].ToString();
					}
					dtStartup.Rows.Add(drModule);
					dsAdam.Tables.Add(dtStartup);

					Cursor.Current = Cursors.WaitCursor;
					// Any exception from building or writing the data set is shown in a message
					// box.
					ClassBasicFcn.SaveXmlDataset(fSave.FileName, ref dsAdam);
					Cursor.Current = Cursors.Default;
				}
				catch (Exception err)
				{
					string errMsg = err.Message;
					string str = "Exception";
					MessageBox.Show(errMsg, str,
						MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
				}
			}
		}

		/// <summary>
		/// Loads a saved data set and writes its mode, format, filter and startup values back to
		/// the device in that order.
		/// </summary>
		private void btnLoad_Click(object sender, EventArgs e)
		{
			OpenFileDialog fSave = new OpenFileDialog();
			fSave.Filter = "xml files (*.xml)|*.xml";
			fSave.FilterIndex = 0;
			fSave.RestoreDirectory = true;
			if (fSave.ShowDialog() == DialogResult.OK)
			{
				try
				{
					DataSet dsAdam;

					if (ClassBasicFcn.GetXmlDataset(fSave.FileName, out dsAdam))
					{
						// The data set name has the module type built in, so a file from another
						// module is refused.
						if (dsAdam.DataSetName != "CFG_" + m_Adam5000Type.ToString())
						{
							MessageBox.Show("The file is illegal!\nPlease select the configuration file of " + m_Adam5000Type.ToString(),
							"Error",
							MessageBoxButtons.OK,
							MessageBoxIcon.Hand,
							MessageBoxDefaultButton.Button1);
							return;
						}

						// Update repaints the form between steps, since this handler keeps the UI
						// thread busy through several writes and message boxes.
						this.Update();
						// Missing tables are skipped, so a file without a Module table still loads
						// its startup values.
						DataTable dtModule = dsAdam.Tables["Module"];
						if (dtModule != null)
						{
							// The mode is applied before the filter and the startup values.
							ApplyConfig(Convert.ToInt32(dtModule.Rows[0]["CounterMode"].ToString()),
										Convert.ToInt32(dtModule.Rows[0]["Dataformat"].ToString()));
							this.Update();
							ApplyFilter(dtModule.Rows[0]["DigitalFilter"].ToString());
						}
						this.Update();
						DataTable dtStartup = dsAdam.Tables["CntStartup"];
						if (dtStartup != null)
						{
							DataRow drStartup = dtStartup.Rows[0];
							Cursor.Current = Cursors.WaitCursor;
							// Column i is written to channel i, in the order the columns appear in
							// the file.
							for (int i = 0; i < dtStartup.Columns.Count; i++)
							{
								// Only the last channel shows a done message; the others pause
								// instead.
								if (i == (dtStartup.Columns.Count - 1))
								{
									ApplyStartup(i, drStartup[i].ToString(), true);
								}
								else
								{
									ApplyStartup(i, drStartup[i].ToString(), false);
								}
							}
							// Each write refreshes the text box with its own channel, so the
							// selected channel is shown again at the end.
							RefreshStartup(cbxChannel.SelectedIndex, true);
							Cursor.Current = Cursors.Default;
						}
					}
				}
				catch (Exception err)
				{
					string errMsg = err.Message;
					MessageBox.Show(errMsg, "Exception",
						MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
				}
			}
		}
	}
}
