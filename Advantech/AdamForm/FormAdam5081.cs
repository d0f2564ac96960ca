/*
 * Shows and configures a counter/frequency module in one rack slot. It talks to the module either
 * over a UDP socket paired with a Modbus TCP socket, or over a serial COM link that uses either
 * the module's own commands or raw Modbus. Each constructor works out the channel count and
 * address layout, builds the register and coil rows, and sizes the per-channel mode and startup
 * caches. Load then reads every channel and starts timer1, whose ticks refresh whatever the open
 * tab shows and count failures in a row. Button handlers pause the timer, write to the module,
 * read the result back and resume polling.
 */
using System;
using System.Drawing;
using System.Threading;
using System.ComponentModel;
using System.Net.Sockets;
using System.Windows.Forms;
using Advantech.Adam;
using Advantech.IOUserCtl;

namespace Advantech.AdamForm
{
	/// <summary>
	/// Summary description for FormAdam5081.
	/// </summary>
	public class FormAdam5081 : System.Windows.Forms.Form
	{
		/// <summary>
		/// Holds the slot-wide digital filter and frequency acquisition controls. The Modbus COM
		/// constructor disables the whole panel because those settings are not written over that
		/// path.
		/// </summary>
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.Button btnApplyFilter;
		private System.Windows.Forms.TextBox txtFilter;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.ComboBox cbxDataFormat;
		private System.Windows.Forms.Label labelDataFormat;
		private System.Windows.Forms.Button btnApplyConfig;
		/// <summary>
		/// Item positions equal mode codes. The constructors add mode names for codes 0 upward,
		/// RefreshConfiguration selects the index equal to the code it reads, and ApplyConfig sends
		/// the selected index back as the code.
		/// </summary>
		private System.Windows.Forms.ComboBox cbxMode;
		private System.Windows.Forms.Label label3;
		/// <summary>
		/// The pages are, in order, channel, register and coil. The constructors remove pages
		/// depending on the path and address mode, and timer1_Tick picks its refresh from
		/// SelectedIndex, so index 1 is the register page whenever it exists.
		/// </summary>
		private System.Windows.Forms.TabControl tabControlChannel;
		private System.Windows.Forms.TabPage tabPageChannel;
		/// <summary>
		/// Its Enabled state also acts as a flag: RefreshLight returns at once when the panel is
		/// disabled, as it is in mode 3.
		/// </summary>
		private System.Windows.Forms.Panel panelLight;
		private Advantech.Graph.AdamLight adamLight2;
		/// <summary>
		/// Lit while the selected channel is counting; adamLight2 below it shows the channel's
		/// overflow flag.
		/// </summary>
		private Advantech.Graph.AdamLight adamLight1;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		/// <summary>
		/// Disabled on the Modbus COM path and in mode 3. RefreshConfiguration sets its state every
		/// time it reads a mode.
		/// </summary>
		private System.Windows.Forms.Panel panelStartup;
		private System.Windows.Forms.Button btnApplyStartup;
		/// <summary>
		/// Shows one channel's startup value. RefreshStartup writes it only when asked, so bulk
		/// reads can fill the cache without changing the box.
		/// </summary>
		private System.Windows.Forms.TextBox txtOutputValue;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Panel panelStatus;
		private System.Windows.Forms.Button btnClearCounter;
		private System.Windows.Forms.Button btnStart;
		private System.Windows.Forms.Button btnStop;
		/// <summary>
		/// Read-only display of the selected channel's value, with the number format and unit of
		/// the channel's cached mode.
		/// </summary>
		private System.Windows.Forms.TextBox txtCurrentValue;
		private System.Windows.Forms.Label label1;
		/// <summary>
		/// SelectedIndex is the channel number for every read and write in the form. Items are
		/// added as 0 to m_iChTotal - 1 in order.
		/// </summary>
		private System.Windows.Forms.ComboBox cbxChannel;
        private System.Windows.Forms.Label label4;
        private TabPage tabPageModbusReg;
        /// <summary>
        /// Rows are addressed only by position. RefreshModbusReg writes into indexes that the
        /// constructors' row-building loops must produce in the same order and count.
        /// </summary>
        private ListView listViewModbusReg;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeaderValHex;
        private ColumnHeader columnHeader4;
        private TabPage tabPageModbusCoil;
        /// <summary>
        /// Four rows per channel, one per coil, built only when the coil page is kept.
        /// RefreshModbusCoil fills the first 16 rows by index.
        /// </summary>
        private ListView listViewModbusCoil;
        private ColumnHeader columnHeaderLocation;
        private ColumnHeader columnHeaderType;
        private ColumnHeader columnHeaderValDec;
        private ColumnHeader columnHeaderDescription;
		/// <summary>
		/// The polling timer. It is created inside components, so Dispose releases it, and each
		/// handler that writes to the module switches it off and then back on.
		/// </summary>
		private System.Windows.Forms.Timer timer1;
		private System.ComponentModel.IContainer components;

		/** @brief Status bar of AdamApax.NET utility main form. */
		private System.Windows.Forms.StatusStrip m_statusBarMain;

		/** @brief The UDP socket of Adam-5000 series I/O module. */
		private AdamSocket adamUDP;

		/** @brief The TCP socket of Adam-5000 series I/O module in Modbus. */
		private AdamSocket adamModbus;

		/** @brief The COM socket of Adam-5000 series I/O module in Modbus. */
		private AdamCom adamCom;

		/** @brief The model type of the selected module. */
		private Adam5000Type m_Adam5000Type;

		/** @brief The Modbus address of the selected module. */
		private int m_iAddr;

		/** @brief The selected slot of the module rack. */
		private int m_iSlot;

		/** @brief Total channels of the module. */
		private int m_iChTotal;

		/** @brief Total digital outputs of the module. */
		private int m_iDOTotal;

		/** @brief The current counting mode. */
		byte m_byMode;

		/** @brief Save the modes of each channels. */
		byte[] m_byModes;

		/** @brief The scan interval for controling the indicator lights. */
		private int m_iInterval;

		/** @brief The fail times of module scan. */
		int m_iFailCount;

		/** @brief The scan times of module scan. */
		int m_iScanCount;

		/** @brief The start address of the module in rack. */
		int m_StarAddr;

		/** @brief The end address of the module in rack. */
		int m_EndAddr;

		/** @brief Set TRUE when the module support Modbus protocol. */
		bool m_bModbus;

		/** @brief The fixed Modbus address mode of the module. */
		int m_iFixedModAddr;
        private Label label8;
        /// <summary>
        /// Shows the channel index, or the even partner with "(appendant)" when
        /// RefreshConfiguration finds an odd channel in a paired mode.
        /// </summary>
        private TextBox txtChannel;
		private Button btnClearOverflow;
		/// <summary>
		/// True only on the UDP path when the firmware reports flexible address support. It selects
		/// the configured start address over slot*8 + 1 in RefreshChannelValue and
		/// RefreshModbusReg.
		/// </summary>
		bool m_bIsFW_SupportModbus;
        private ColumnHeader columnHeader5;
        private ColumnHeader columnHeader6;
        private ColumnHeader columnHeader7;
        private ColumnHeader columnHeader8;
        /// <summary>
        /// Hidden and disabled on the Modbus COM path. On the other paths it holds the DO list that
        /// RefreshLocalDOAlarm fills.
        /// </summary>
        private TabControl tabControlLocalAlarm;
        private TabPage tabPageLAlarm;
        private ColumnHeader columnHeader9;
        private ColumnHeader columnHeader10;
        /// <summary>
        /// Its columns are channel, mode, status, type, mapping and limit value. The status column
        /// is SubItems[2], which the periodic refresh overwrites.
        /// </summary>
        private ListView listViewDO;
        private Panel panel2;
        /// <summary>
        /// While checked, ApplyConfig writes the chosen mode to every channel instead of only the
        /// selected one.
        /// </summary>
        private CheckBox cbRangeFollowCH0;
		/** @brief TRUE when initial process is complete. */
        private bool m_bIsInitial;
        /** @brief Save the startup values of each channels. */
        private long[] m_lStartup;
        private GroupBox gbxConfig;
        private Button btnSave;
        private Button btnLoad;
        private Button btnFreqAcqTime;
        /// <summary>
        /// Disabled by the designer. A firmware version check in the constructor enables it, and
        /// Load reads the module value only when it is enabled.
        /// </summary>
        private TextBox txtFreqAcqTime;
        private Label label9;
        /// <summary>
        /// Shows modeWarningInfo when the four-channel fixed address mode is in use.
        /// </summary>
        private Label labNote;

        // Set to true if the Modbus channel setup of 5081 in not normal
		bool m_bIsModbusAddrError;
        /// <summary>
        /// Assigned to labNote by both constructors. The label is made visible only in the branches
        /// that also set the four-channel fixed layout.
        /// </summary>
        private const string modeWarningInfo = "BRILATIA-5081 is only applicable in flexible mode." +
            "Please ensure that Node ID 8 is set to ON and repower the device to switch to flexible mode.";
		
		/** 
		* @brief Constructor for UDP socket.
		* @param statusBarMain The status bar of main application.
		* @param adamUDP The UDP socket of selected module.
		* @param adamModbus The Modbus socket of selected module.
		* @param i_iSlot The slot of selected module.
		* @param i_Adam5000Type The type of selected module.
		* @param i_iTimeout The timeout elements.
		*/				
		public FormAdam5081(ref System.Windows.Forms.StatusStrip statusBarMain,
							ref AdamSocket adamUDP, ref AdamSocket adamModbus,
							int i_iSlot, Adam5000Type i_Adam5000Type, int[] i_iTimeout )
		{
			// Load puts the default cursor back once the initial reads are done.
			System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			
			m_bIsInitial = false;
			// Items[0] of this shared status bar gets the module label, Items[1] the polling
			// state, and Items[2] collects failure messages appended with +=.
			m_statusBarMain = statusBarMain;
			// Both sockets are kept. adamUDP carries counter, alarm and ASCII commands; adamModbus
			// carries the Modbus register and coil reads.
			this.adamUDP = adamUDP;
			this.adamModbus = adamModbus;
			// Every other method checks for a null adamCom to know it is on the UDP/TCP path.
			adamCom = null;

			m_iSlot = i_iSlot;
			m_Adam5000Type = i_Adam5000Type;
			// Only the fourth timeout element is used, as the polling interval Load gives timer1,
			// so the array needs at least four entries.
			m_iInterval = i_iTimeout[3];

			lblTitle.Text = "ADAM-5081 (MODBUS)";

			int i;
			int j;

			//Fill items to combobox of mode..
			int iListSize = Counter.GetModeTotal(m_Adam5000Type);

			for (i=0; i<iListSize; i++)
			{
				// Adding the names in code order keeps each combo index equal to its mode code.
				cbxMode.Items.Add(Counter.GetModeName(m_Adam5000Type, Convert.ToByte(i)));
			}
			
			m_statusBarMain.Items[0].Text = "ADAM-5081:";

            // The channel total here is provisional; every path through the block below replaces
            // it. The DO total is kept and sizes the local alarm list.
            m_iChTotal = Counter.GetChannelTotal(m_Adam5000Type);
            m_iDOTotal = DigitalOutput.GetChannelTotal(m_Adam5000Type);
            m_StarAddr = 0;
            m_EndAddr = 0;
			m_bIsFW_SupportModbus = false;

            // This is the default fixed layout of eight registers per slot. Example: slot 2 gives
            // 17 to 25.
            m_StarAddr = m_iSlot * 8 + 1;
            m_EndAddr = m_StarAddr + 8;
            // Fixed mode is the default. It remains when the firmware check fails or reports no
            // flexible support, because only the flexible branch reads the mode.
            m_iFixedModAddr = 1;
			m_bIsModbusAddrError = false;
            labNote.Text = modeWarningInfo;
			// Return value 1 means the firmware supports flexible addresses. -1 means the version
			// read failed, and the slot-based defaults stay in place.
			int iFwSupport = UtClass.ChkFwSup_5kTCP(ref adamUDP, 1.41f);
			if (iFwSupport != -1)
			{
				// An exception inside this block is swallowed, leaving the fields with whatever
				// values were set before it was thrown.
				try
				{
					if (iFwSupport == 1) 
					{
						// GetAddrMode returns 0 for flexible mode and 1 for fixed mode, or -1 if
						// the read fails. Anything other than 0 is treated like fixed below.
						m_iFixedModAddr = GetAddrMode() ;
						m_bIsFW_SupportModbus = true;

						// On success the slot defaults are replaced by the module's own range. On
						// failure they keep the slot-based values.
						if (GetModStartAndEndAddress(ref this.adamUDP, ref m_StarAddr, ref m_EndAddr)==false)
						{
							// Messages are appended, so several failures stay visible side by side
							// in the status bar.
							m_statusBarMain.Items[2].Text += "GetModStartAndEndAddress() failed;";
						}
						// A zero start and end means no flexible range is set; the Load handler
						// then shows the error on the first tick and closes the form.
						if ((m_StarAddr == 0) && (m_EndAddr == 0))
						{
							m_bIsModbusAddrError = true;
						}
					}
					else
					{
						// Firmware without flexible address support keeps the slot layout and
						// reports no Modbus flexibility.
						m_bIsFW_SupportModbus = false;
						m_StarAddr = m_iSlot * 8 + 1;
						m_EndAddr = m_StarAddr + 8;
					}										
				}
				catch
				{ 
				}
			}
			else
			{
				m_statusBarMain.Items[2].Text += "GetFirmwareVer() failed;";
			}
           
            // Freq Acq time
            if (UtClass.ChkFwSup_5kTCP(ref adamUDP, 1.426f) == 1)
            {
                txtFreqAcqTime.Enabled = true;
                btnFreqAcqTime.Enabled = true;
            }
            

            // Running row address. Each row-building loop below increments it before labelling a
            // row.
            int StarAddrDI;

            // Polling address set in rack
            if (m_bIsFW_SupportModbus)
            {
                // This is one below the first register because the row loop increments before each
                // use.
                StarAddrDI = m_StarAddr - 1;
            }
            else
            {
                // Without flexible firmware the rows show 4xxxx-style numbers based on the slot.
                // Example: slot 1 starts at 40009, so the first row is 40009 + 1.
                StarAddrDI = 40000 + m_iSlot * 8;
            }
             
            // The flexible or fixed choice only matters when the firmware reports flexible
            // support. Otherwise the layout stays four channels.
            if (m_bIsFW_SupportModbus)
            {
                if (m_iFixedModAddr == 1)
                {
                    // The fixed address mode exposes only four channels. This count sizes the
                    // channel combo and the m_byModes and m_lStartup arrays.
                    m_iChTotal = 4;
                    labNote.Visible = true;
                }
                else
                {
                    m_iChTotal = 8;
                    labNote.Visible = false;
                }
            }
            else
            {
                // Without flexible firmware four channels are shown and the note stays hidden,
                // even though m_iFixedModAddr is still 1.
                m_iChTotal = 4;
                labNote.Visible = false;
            }

            // Updata List of channels combobox
            for (j = 0; j < m_iChTotal; j++)
            {
                int index;
                index = j * 2;

                cbxChannel.Items.Add(j.ToString());
                // Example: with a flexible start of 17, channel 0 is labelled 17 and 18 and
                // channel 1 is labelled 19 and 20.
                StarAddrDI++;
                listViewModbusReg.Items.Add(new ListViewItem(StarAddrDI.ToString()));
                listViewModbusReg.Items[index].SubItems.Add("Word");
                // The placeholder value columns are overwritten by RefreshModbusReg once the
                // register page is polled.
                listViewModbusReg.Items[index].SubItems.Add("*****");
                listViewModbusReg.Items[index].SubItems.Add("****");
                // On the high-word row RefreshModbusReg replaces this label with one that includes
                // the 32-bit sum.
                listViewModbusReg.Items[index].SubItems.Add("Ch-" + j.ToString() + " : LWord");
                StarAddrDI++;
                listViewModbusReg.Items.Add(new ListViewItem(StarAddrDI.ToString()));
                listViewModbusReg.Items[index + 1].SubItems.Add("Word");
                listViewModbusReg.Items[index + 1].SubItems.Add("*****");
                listViewModbusReg.Items[index + 1].SubItems.Add("****");
                listViewModbusReg.Items[index + 1].SubItems.Add("Ch-" + j.ToString() + " : HWord");

            }

            // Polling Modbus Reg
            if (m_iFixedModAddr == 0)
            {
                    // This is one extra row past the per-channel flags for the local alarm word.
                    // Its index must match the one RefreshModbusReg writes into.
                    for (j = 0; j < m_iChTotal + 1; j++)
                    {
                        StarAddrDI++;
                        int index;
                        // Example with eight channels: the flag rows sit at 16 to 23 and the local
                        // alarm row at 24.
                        index = j + m_iChTotal * 2;

                        listViewModbusReg.Items.Add(new ListViewItem(StarAddrDI.ToString()));
                        listViewModbusReg.Items[index].SubItems.Add("Word");
                        listViewModbusReg.Items[index].SubItems.Add("*****");
                        listViewModbusReg.Items[index].SubItems.Add("****");
                        // The last pass labels the extra row instead of a channel.
                        if (j == m_iChTotal)
						{
							// Local alarm function
                            listViewModbusReg.Items[index].SubItems.Add("Local DO(Alarm) Value");
						}
                        else
                        {
                            listViewModbusReg.Items[index].SubItems.Add("Ch-" + j.ToString() + " : ");
                        }
                    }

					// Only allow Modbus if fixed flAdd
					tabControlChannel.Controls.Remove(tabPageModbusCoil);

					// With the coil page gone only the channel and register pages remain, so there
					// is no tab index 2 for timer1_Tick to reach.
					tabControlChannel.SelectedIndex = 0;
                }
            else  // m_iFixedModAddr == 1
                {
                    // Coil numbering restarts at slot*16, with four coils per channel, and does
                    // not follow the register rows.
                    StarAddrDI = m_iSlot * 16;
                    // Four coil rows per channel at positions 4j to 4j + 3. RefreshModbusCoil
                    // fills 16 of them, which covers four channels.
                    for (j = 0; j < m_iChTotal; j++)
                    {
                        int index;
                        index = j * 4;
                        StarAddrDI++;
                        // Five-digit zero padding. Example: slot 1 labels channel 0's coils 00017
                        // to 00020.
                        listViewModbusCoil.Items.Add(new ListViewItem(StarAddrDI.ToString("00000")));
                        listViewModbusCoil.Items[index].SubItems.Add("Bit");
                        listViewModbusCoil.Items[index].SubItems.Add("*");
                        listViewModbusCoil.Items[index].SubItems.Add("Ch-" + j.ToString() + " : Start/Stop counting");
                        StarAddrDI++;
                        listViewModbusCoil.Items.Add(new ListViewItem(StarAddrDI.ToString("00000")));
                        listViewModbusCoil.Items[index + 1].SubItems.Add("Bit");
                        listViewModbusCoil.Items[index + 1].SubItems.Add("*");
                        listViewModbusCoil.Items[index + 1].SubItems.Add("Ch-" + j.ToString() + " : Clear counter flag");
                        StarAddrDI++;
                        listViewModbusCoil.Items.Add(new ListViewItem(StarAddrDI.ToString("00000")));
                        listViewModbusCoil.Items[index + 2].SubItems.Add("Bit");
                        listViewModbusCoil.Items[index + 2].SubItems.Add("*");
                        listViewModbusCoil.Items[index + 2].SubItems.Add("Ch-" + j.ToString() + " : Overflow flag");
                        StarAddrDI++;
                        listViewModbusCoil.Items.Add(new ListViewItem(StarAddrDI.ToString("00000")));
                        listViewModbusCoil.Items[index + 3].SubItems.Add("Bit");
                        listViewModbusCoil.Items[index + 3].SubItems.Add("*");
                        listViewModbusCoil.Items[index + 3].SubItems.Add("Ch-" + j.ToString() + " : Reserved");
                    }

                    // Both Modbus pages stay in fixed mode, and the view opens on the channel
                    // page.
                    tabControlChannel.SelectedIndex = 0;
            }
			// Both arrays are sized after m_iChTotal is final. The Load, Save and refresh code
			// index them by channel.
			m_byModes = new byte[ m_iChTotal ];
            m_lStartup = new long[m_iChTotal];
            // The tab change handler does nothing until this flag is set, so the tab changes made
            // above do not start the timer early.
            m_bIsInitial = true;
		}

        /**
		* @brief Constructor for COM socket.
		* @param statusBarMain The status bar of main application.
		* @param adamCom The COM socket of selected module.
		* @param i_iAddr The Modbus address of selected module.
		* @param i_iSlot The slot of selected module.
		* @param i_Adam5000Type The type of selected module.
		* @param i_iInterval The scan interval.
		* @param i_bModbus TRUE when the module also support Modbus protocol.
		*/		
		public FormAdam5081(ref System.Windows.Forms.StatusStrip statusBarMain,
							ref AdamCom adamCom,
							int i_iAddr,
							int i_iSlot, Adam5000Type i_Adam5000Type,
							int i_iInterval, bool i_bModbus )
		{
			// As in the UDP constructor, Load restores the cursor.
			System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
				
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			

			m_bIsInitial = false;
			m_statusBarMain = statusBarMain;
			// With the UDP and Modbus sockets null, every method takes its adamCom branch, and the
			// reconnect step in timer1_Tick, which needs adamModbus, does not run.
			adamUDP = null;
			adamModbus = null;
			this.adamCom = adamCom;

			// The bus address passed to every adamCom call this form makes.
			m_iAddr = i_iAddr;
			m_iSlot = i_iSlot;
			m_Adam5000Type = i_Adam5000Type;
			m_iInterval = i_iInterval;
			// Chooses between the module's own command set (false) and raw Modbus register access
			// (true) for the whole life of the form.
			m_bModbus = i_bModbus;
            m_StarAddr = 0;
            m_EndAddr = 0;
			m_bIsModbusAddrError = false;
            labNote.Text = modeWarningInfo;
			int i;
			int j;
			int k;
			// The modulo removes the 4xxxx prefix; see the conversion below.
			int iStartAddr;//Register address as 4xxxx then %10000 to get the start address

			if (m_bModbus == false)
			{
				lblTitle.Text = "ADAM-5081";
				//Fill items to combobox of mode..
				int iModeTotal = Counter.GetModeTotal(m_Adam5000Type);

				for (i=0; i<iModeTotal; i++)
				{
					cbxMode.Items.Add(Counter.GetModeName(m_Adam5000Type, Convert.ToByte(i)));
				}
				
				int iDataFormatTotal = Counter.GetDataFormatTotal(m_Adam5000Type);

				// Sets the status bar label for the non-Modbus COM path.
				m_statusBarMain.Items[0].Text = "ADAM-5081:";

				bool btmpValue;
                // On the non-Modbus COM path the channel count comes from the module's address
                // mode. If the query fails, the type's default count is used.
                if (adamCom.Configuration(i_iAddr).GetModbusAddressMode(out btmpValue))
                {
                    if (btmpValue)
                    {
                        m_iChTotal = 4;
                        labNote.Visible = true;
                    }
                    else
                    {
                        m_iChTotal = 8;
                        labNote.Visible = false;
                    }
                }
                else
                {
					m_iChTotal = Counter.GetChannelTotal(m_Adam5000Type);
                    labNote.Visible = false;
				}

                // Only this path sizes the DO list. On the Modbus COM path m_iDOTotal stays 0, so
                // the local alarm refresh on each tick loops over nothing.
                m_iDOTotal = DigitalOutput.GetChannelTotal(m_Adam5000Type);
                for (j = 0; j < m_iChTotal; j++)
                {
                    cbxChannel.Items.Add(j.ToString());
                }

                // Both Modbus pages go, leaving only the channel page, so every tick takes the
                // channel branch of timer1_Tick.
                tabControlChannel.Controls.Remove(tabPageModbusCoil);
                tabControlChannel.Controls.Remove(tabPageModbusReg);

                // COM firmware has its own version threshold for the acquisition-time controls.
                if (UtClass.ChkFwSup(ref adamCom, m_iAddr, 3.25f) == 1)
                {
                    txtFreqAcqTime.Enabled = true;
                    btnFreqAcqTime.Enabled = true;
                }
			}
            else    // m_bModbus == true
			{
				// Over Modbus only mode reads, value reads, start, stop and clear are offered, so
				// the configuration apply, filter, startup and local alarm controls are turned
				// off.
				btnApplyConfig.Enabled = false;
				cbRangeFollowCH0.Enabled = false;
				labelDataFormat.Enabled = true;
				cbxDataFormat.Enabled = true;
				panel4.Enabled = false;
				panelStartup.Enabled = false;
				tabControlLocalAlarm.Enabled = false;
                tabControlLocalAlarm.Visible = false;

                lblTitle.Text = "ADAM-5081 (Modbus)";

                //Fill items to combobox of mode..
                int iModeTotal = Counter.GetModeTotal(m_Adam5000Type);
                for (i = 0; i < iModeTotal; i++)
                {
                    cbxMode.Items.Add(Counter.GetModeName(m_Adam5000Type, Convert.ToByte(i)));
                }

                int iDataFormatTotal = Counter.GetDataFormatTotal(m_Adam5000Type);
                for (i = 0; i < iDataFormatTotal; i++)
                {
                    // Each entry's name comes from the format code at that position, so the combo
                    // order follows the library's code order.
                    cbxDataFormat.Items.Add(Counter.GetDataFormatName(m_Adam5000Type, Counter.GetDataFormatCode(m_Adam5000Type, i)));
                }

                m_statusBarMain.Items[0].Text = "ADAM-5081 (Modbus):";

                // Replaced just below by the channel count that matches the address mode.
                m_iChTotal = Counter.GetChannelTotal(m_Adam5000Type);
                // Read once here. timer1_Tick compares each later read with this value and stops
                // if they differ.
                m_iFixedModAddr = GetAddrMode();
                if (m_iFixedModAddr == 1)
                {
                    m_iChTotal = 4;
                    labNote.Visible = true;
                }
                else
                {
                    m_iChTotal = 8;
                    labNote.Visible = false;
                }

                for (j = 0; j < m_iChTotal; j++)
                {
                    cbxChannel.Items.Add(j.ToString());
                }
        

                // Fills m_StarAddr and m_EndAddr from the module. If the read fails both stay 0.
                GetSatrtEndAddress();
                // Cause Automation manager originlly write addresses start with 40001 to 49999 
                // It also write with end 400xx rather than 40xxx	(The 400 is the nomination of input reg)
                if (m_StarAddr >= 40000 && m_StarAddr < 50000)
                {
                    // A 4xxxx start is shown in six-digit 400xxx form. Example: 40017 gives 17 +
                    // 400000 = 400017.
                    iStartAddr = m_StarAddr % 10000 + 400000;
                }
                else if (m_StarAddr < 10000)
                {
                    // Example: a start of 17 keeps row numbering at 17. A failed address read
                    // leaves 0, so the rows start at 0.
                    iStartAddr = m_StarAddr % 10000;
                }
                else
                {
                    // Starts of 10000 to 39999, or 50000 and above, fall back to a first row
                    // numbered 1.
                    iStartAddr = 1;
                }
                // Same two-rows-per-channel layout as the UDP constructor, labelled from
                // iStartAddr upward.
                for (j = 0; j < m_iChTotal; j++)
                {
                    k = j * 2;
                    listViewModbusReg.Items.Add(new ListViewItem(iStartAddr.ToString()));
                    listViewModbusReg.Items[k].SubItems.Add("Word");
                    listViewModbusReg.Items[k].SubItems.Add("*****");
                    listViewModbusReg.Items[k].SubItems.Add("****");
                    listViewModbusReg.Items[k].SubItems.Add("Ch-" + j.ToString() + " : LWord");
                    iStartAddr = iStartAddr + 1;

                    listViewModbusReg.Items.Add(new ListViewItem(iStartAddr.ToString()));
                    listViewModbusReg.Items[k + 1].SubItems.Add("Word");
                    listViewModbusReg.Items[k + 1].SubItems.Add("*****");
                    listViewModbusReg.Items[k + 1].SubItems.Add("****");
                    listViewModbusReg.Items[k + 1].SubItems.Add("Ch-" + j.ToString() + " : HWord");
                    iStartAddr = iStartAddr + 1;
                }

                // Unlike the UDP layout there is no extra alarm row, which matches
                // RefreshModbusReg's COM branch reading only count and flag words.
                if (m_iFixedModAddr == 0)
                {
                    for (j = 0; j < m_iChTotal; j++)
                    {
                        // Example with eight channels: the flag rows sit at 16 to 23.
                        k = j + m_iChTotal * 2;
                        listViewModbusReg.Items.Add(new ListViewItem(iStartAddr.ToString()));
                        listViewModbusReg.Items[k].SubItems.Add("Word");
                        listViewModbusReg.Items[k].SubItems.Add("*****");
                        listViewModbusReg.Items[k].SubItems.Add("****");
                        listViewModbusReg.Items[k].SubItems.Add("Ch-" + j.ToString() + " : ");
                        iStartAddr = iStartAddr + 1;
                    }

                    // Only allow Modbus if fixed addr
                    tabControlChannel.Controls.Remove(tabPageModbusCoil);

                    tabControlChannel.SelectedIndex = 0;
                }
                else    // m_iFixedModAddr == 1
                {
                    // Coil labels restart from the slot base and do not follow the register rows.
                    iStartAddr = m_iSlot * 16;
                    for (j = 0; j < m_iChTotal; j++)
                    {
                        k = j * 4;
                        iStartAddr++;
                        // Six-digit padding here, against five in the UDP constructor. Example:
                        // slot 2 labels channel 0's coils 000033 to 000036.
                        listViewModbusCoil.Items.Add(new ListViewItem(iStartAddr.ToString("000000")));
                        listViewModbusCoil.Items[k].SubItems.Add("Bit");
                        listViewModbusCoil.Items[k].SubItems.Add("*");
                        listViewModbusCoil.Items[k].SubItems.Add("Ch-" + j.ToString() + " : Start/Stop counting");
                        iStartAddr++;
                        listViewModbusCoil.Items.Add(new ListViewItem(iStartAddr.ToString("000000")));
                        listViewModbusCoil.Items[k + 1].SubItems.Add("Bit");
                        listViewModbusCoil.Items[k + 1].SubItems.Add("*");
                        listViewModbusCoil.Items[k + 1].SubItems.Add("Ch-" + j.ToString() + " : Clear counter flag");
                        iStartAddr++;
                        listViewModbusCoil.Items.Add(new ListViewItem(iStartAddr.ToString("000000")));
                        listViewModbusCoil.Items[k + 2].SubItems.Add("Bit");
                        listViewModbusCoil.Items[k + 2].SubItems.Add("*");
                        listViewModbusCoil.Items[k + 2].SubItems.Add("Ch-" + j.ToString() + " : Overflow flag");
                        iStartAddr++;
                        listViewModbusCoil.Items.Add(new ListViewItem(iStartAddr.ToString("000000")));
                        listViewModbusCoil.Items[k + 3].SubItems.Add("Bit");
                        listViewModbusCoil.Items[k + 3].SubItems.Add("*");
                        listViewModbusCoil.Items[k + 3].SubItems.Add("Ch-" + j.ToString() + " : Reserved");
                    }

                    tabControlChannel.SelectedIndex = 0;
                }
            }

			// Allocated after the branches so both arrays match the final channel count. Load,
			// Save and the refresh methods index them by channel.
			m_byModes = new byte[ m_iChTotal ];
            m_lStartup = new long[m_iChTotal];
            // Tab handling starts only now, after the constructor's own tab changes.
            m_bIsInitial = true;
		}
		
		/** @brief Clean up any resources being used. */
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					// Disposing components also disposes timer1, which was created inside that
					// container.
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/** @brief Set the components for FormAdam5081. */
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAdam5081));
			this.panel4 = new System.Windows.Forms.Panel();
			this.btnFreqAcqTime = new System.Windows.Forms.Button();
			this.txtFreqAcqTime = new System.Windows.Forms.TextBox();
			this.label9 = new System.Windows.Forms.Label();
			this.btnApplyFilter = new System.Windows.Forms.Button();
			this.txtFilter = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.lblTitle = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.labNote = new System.Windows.Forms.Label();
			this.cbRangeFollowCH0 = new System.Windows.Forms.CheckBox();
			this.cbxDataFormat = new System.Windows.Forms.ComboBox();
			this.labelDataFormat = new System.Windows.Forms.Label();
			this.btnApplyConfig = new System.Windows.Forms.Button();
			this.cbxMode = new System.Windows.Forms.ComboBox();
			this.label3 = new System.Windows.Forms.Label();
			this.cbxChannel = new System.Windows.Forms.ComboBox();
			this.label8 = new System.Windows.Forms.Label();
			this.tabControlChannel = new System.Windows.Forms.TabControl();
			this.tabPageChannel = new System.Windows.Forms.TabPage();
			this.gbxConfig = new System.Windows.Forms.GroupBox();
			this.btnSave = new System.Windows.Forms.Button();
			this.btnLoad = new System.Windows.Forms.Button();
			this.tabControlLocalAlarm = new System.Windows.Forms.TabControl();
			this.tabPageLAlarm = new System.Windows.Forms.TabPage();
			this.listViewDO = new System.Windows.Forms.ListView();
			this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
			this.btnClearOverflow = new System.Windows.Forms.Button();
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
			this.label4 = new System.Windows.Forms.Label();
			this.txtChannel = new System.Windows.Forms.TextBox();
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
			this.panel4.SuspendLayout();
			this.panel1.SuspendLayout();
			this.tabControlChannel.SuspendLayout();
			this.tabPageChannel.SuspendLayout();
			this.gbxConfig.SuspendLayout();
			this.tabControlLocalAlarm.SuspendLayout();
			this.tabPageLAlarm.SuspendLayout();
			this.panelLight.SuspendLayout();
			this.panelStartup.SuspendLayout();
			this.panelStatus.SuspendLayout();
			this.tabPageModbusReg.SuspendLayout();
			this.tabPageModbusCoil.SuspendLayout();
			this.panel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel4
			// 
			this.panel4.BackColor = System.Drawing.Color.SkyBlue;
			this.panel4.Controls.Add(this.btnFreqAcqTime);
			this.panel4.Controls.Add(this.btnApplyFilter);
			this.panel4.Controls.Add(this.txtFreqAcqTime);
			this.panel4.Controls.Add(this.txtFilter);
			this.panel4.Controls.Add(this.label9);
			this.panel4.Controls.Add(this.label2);
			this.panel4.Location = new System.Drawing.Point(350, 0);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(218, 105);
			this.panel4.TabIndex = 4;
			// 
			// btnFreqAcqTime
			// 
			this.btnFreqAcqTime.BackColor = System.Drawing.SystemColors.Control;
			this.btnFreqAcqTime.Enabled = false;
			this.btnFreqAcqTime.Location = new System.Drawing.Point(128, 64);
			this.btnFreqAcqTime.Name = "btnFreqAcqTime";
			this.btnFreqAcqTime.Size = new System.Drawing.Size(72, 24);
			this.btnFreqAcqTime.TabIndex = 7;
			this.btnFreqAcqTime.Text = "Apply";
			this.btnFreqAcqTime.UseVisualStyleBackColor = false;
			this.btnFreqAcqTime.Click += new System.EventHandler(this.btnFreqAcqTime_Click);
			// 
			// txtFreqAcqTime
			// 
			this.txtFreqAcqTime.Enabled = false;
			this.txtFreqAcqTime.Location = new System.Drawing.Point(16, 64);
			this.txtFreqAcqTime.MaxLength = 4;
			this.txtFreqAcqTime.Name = "txtFreqAcqTime";
			this.txtFreqAcqTime.Size = new System.Drawing.Size(104, 20);
			this.txtFreqAcqTime.TabIndex = 6;
			this.txtFreqAcqTime.Text = "1000";
			this.txtFreqAcqTime.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
			// 
			// label9
			// 
			this.label9.Location = new System.Drawing.Point(16, 47);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(190, 24);
			this.label9.TabIndex = 2;
			this.label9.Text = "Freq. Acquisition Time (1~1000 ms):";
			// 
			// btnApplyFilter
			// 
			this.btnApplyFilter.BackColor = System.Drawing.SystemColors.Control;
			this.btnApplyFilter.Location = new System.Drawing.Point(128, 20);
			this.btnApplyFilter.Name = "btnApplyFilter";
			this.btnApplyFilter.Size = new System.Drawing.Size(72, 24);
			this.btnApplyFilter.TabIndex = 7;
			this.btnApplyFilter.Text = "Apply";
			this.btnApplyFilter.UseVisualStyleBackColor = false;
			this.btnApplyFilter.Click += new System.EventHandler(this.btnApplyFilter_Click);
			// 
			// txtFilter
			// 
			this.txtFilter.Location = new System.Drawing.Point(16, 20);
			this.txtFilter.MaxLength = 5;
			this.txtFilter.Name = "txtFilter";
			this.txtFilter.Size = new System.Drawing.Size(104, 20);
			this.txtFilter.TabIndex = 6;
			this.txtFilter.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(16, 4);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(136, 24);
			this.label2.TabIndex = 2;
			this.label2.Text = "Digital filter (1~65000 us):";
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
			this.panel1.Controls.Add(this.labNote);
			this.panel1.Controls.Add(this.cbRangeFollowCH0);
			this.panel1.Controls.Add(this.cbxDataFormat);
			this.panel1.Controls.Add(this.labelDataFormat);
			this.panel1.Controls.Add(this.btnApplyConfig);
			this.panel1.Controls.Add(this.cbxMode);
			this.panel1.Controls.Add(this.label3);
			this.panel1.Controls.Add(this.cbxChannel);
			this.panel1.Controls.Add(this.label8);
			this.panel1.Location = new System.Drawing.Point(8, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(336, 105);
			this.panel1.TabIndex = 6;
			// 
			// labNote
			// 
			this.labNote.Location = new System.Drawing.Point(5, 58);
			this.labNote.Name = "labNote";
			this.labNote.Size = new System.Drawing.Size(323, 55);
			this.labNote.TabIndex = 7;
			this.labNote.Text = "mode info";
			this.labNote.Visible = false;
			// 
			// cbRangeFollowCH0
			// 
			this.cbRangeFollowCH0.Location = new System.Drawing.Point(136, 33);
			this.cbRangeFollowCH0.Name = "cbRangeFollowCH0";
			this.cbRangeFollowCH0.Size = new System.Drawing.Size(112, 24);
			this.cbRangeFollowCH0.TabIndex = 4;
			this.cbRangeFollowCH0.Text = "All follow CH0";
			this.cbRangeFollowCH0.CheckedChanged += new System.EventHandler(this.cbRangeFollowCH0_CheckedChanged);
			// 
			// cbxDataFormat
			// 
			this.cbxDataFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxDataFormat.Location = new System.Drawing.Point(78, 33);
			this.cbxDataFormat.Name = "cbxDataFormat";
			this.cbxDataFormat.Size = new System.Drawing.Size(40, 22);
			this.cbxDataFormat.TabIndex = 3;
			this.cbxDataFormat.Visible = false;
			// 
			// labelDataFormat
			// 
			this.labelDataFormat.Location = new System.Drawing.Point(4, 38);
			this.labelDataFormat.Name = "labelDataFormat";
			this.labelDataFormat.Size = new System.Drawing.Size(88, 24);
			this.labelDataFormat.TabIndex = 1;
			this.labelDataFormat.Text = "Data format:";
			this.labelDataFormat.Visible = false;
			// 
			// btnApplyConfig
			// 
			this.btnApplyConfig.BackColor = System.Drawing.SystemColors.Control;
			this.btnApplyConfig.Location = new System.Drawing.Point(256, 31);
			this.btnApplyConfig.Name = "btnApplyConfig";
			this.btnApplyConfig.Size = new System.Drawing.Size(72, 24);
			this.btnApplyConfig.TabIndex = 5;
			this.btnApplyConfig.Text = "Apply";
			this.btnApplyConfig.UseVisualStyleBackColor = false;
			this.btnApplyConfig.Click += new System.EventHandler(this.btnApplyConfig_Click);
			// 
			// cbxMode
			// 
			this.cbxMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxMode.Location = new System.Drawing.Point(184, 4);
			this.cbxMode.Name = "cbxMode";
			this.cbxMode.Size = new System.Drawing.Size(144, 22);
			this.cbxMode.TabIndex = 2;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(134, 7);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(40, 24);
			this.label3.TabIndex = 4;
			this.label3.Text = "Mode:";
			// 
			// cbxChannel
			// 
			this.cbxChannel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxChannel.Location = new System.Drawing.Point(56, 4);
			this.cbxChannel.Name = "cbxChannel";
			this.cbxChannel.Size = new System.Drawing.Size(62, 22);
			this.cbxChannel.TabIndex = 1;
			this.cbxChannel.SelectedIndexChanged += new System.EventHandler(this.cbxChannel_SelectedIndexChanged);
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(4, 7);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(104, 24);
			this.label8.TabIndex = 6;
			this.label8.Text = "Channel:";
			// 
			// tabControlChannel
			// 
			this.tabControlChannel.Controls.Add(this.tabPageChannel);
			this.tabControlChannel.Controls.Add(this.tabPageModbusReg);
			this.tabControlChannel.Controls.Add(this.tabPageModbusCoil);
			this.tabControlChannel.Location = new System.Drawing.Point(8, 108);
			this.tabControlChannel.Name = "tabControlChannel";
			this.tabControlChannel.SelectedIndex = 0;
			this.tabControlChannel.Size = new System.Drawing.Size(560, 422);
			this.tabControlChannel.TabIndex = 7;
			this.tabControlChannel.SelectedIndexChanged += new System.EventHandler(this.tabControlChannel_SelectedIndexChanged);
			// 
			// tabPageChannel
			// 
			this.tabPageChannel.Controls.Add(this.gbxConfig);
			this.tabPageChannel.Controls.Add(this.tabControlLocalAlarm);
			this.tabPageChannel.Controls.Add(this.btnClearOverflow);
			this.tabPageChannel.Controls.Add(this.panelLight);
			this.tabPageChannel.Controls.Add(this.panelStartup);
			this.tabPageChannel.Controls.Add(this.panelStatus);
			this.tabPageChannel.Controls.Add(this.txtCurrentValue);
			this.tabPageChannel.Controls.Add(this.label1);
			this.tabPageChannel.Controls.Add(this.label4);
			this.tabPageChannel.Controls.Add(this.txtChannel);
			this.tabPageChannel.Location = new System.Drawing.Point(4, 23);
			this.tabPageChannel.Name = "tabPageChannel";
			this.tabPageChannel.Size = new System.Drawing.Size(552, 395);
			this.tabPageChannel.TabIndex = 0;
			this.tabPageChannel.Text = "Channel setting";
			// 
			// gbxConfig
			// 
			this.gbxConfig.Controls.Add(this.btnSave);
			this.gbxConfig.Controls.Add(this.btnLoad);
			this.gbxConfig.Location = new System.Drawing.Point(392, 83);
			this.gbxConfig.Name = "gbxConfig";
			this.gbxConfig.Size = new System.Drawing.Size(148, 110);
			this.gbxConfig.TabIndex = 29;
			this.gbxConfig.TabStop = false;
			this.gbxConfig.Text = "Save/Load Configuration";
			// 
			// btnSave
			// 
			this.btnSave.BackColor = System.Drawing.SystemColors.Control;
			this.btnSave.Location = new System.Drawing.Point(10, 29);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(118, 27);
			this.btnSave.TabIndex = 11;
			this.btnSave.Text = "Save";
			this.btnSave.UseVisualStyleBackColor = false;
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// btnLoad
			// 
			this.btnLoad.BackColor = System.Drawing.SystemColors.Control;
			this.btnLoad.Location = new System.Drawing.Point(10, 65);
			this.btnLoad.Name = "btnLoad";
			this.btnLoad.Size = new System.Drawing.Size(118, 27);
			this.btnLoad.TabIndex = 12;
			this.btnLoad.Text = "Load";
			this.btnLoad.UseVisualStyleBackColor = false;
			this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
			// 
			// tabControlLocalAlarm
			// 
			this.tabControlLocalAlarm.Controls.Add(this.tabPageLAlarm);
			this.tabControlLocalAlarm.Location = new System.Drawing.Point(9, 83);
			this.tabControlLocalAlarm.Name = "tabControlLocalAlarm";
			this.tabControlLocalAlarm.SelectedIndex = 0;
			this.tabControlLocalAlarm.Size = new System.Drawing.Size(377, 114);
			this.tabControlLocalAlarm.TabIndex = 11;
			// 
			// tabPageLAlarm
			// 
			this.tabPageLAlarm.Controls.Add(this.listViewDO);
			this.tabPageLAlarm.Location = new System.Drawing.Point(4, 23);
			this.tabPageLAlarm.Name = "tabPageLAlarm";
			this.tabPageLAlarm.Size = new System.Drawing.Size(369, 87);
			this.tabPageLAlarm.TabIndex = 0;
			this.tabPageLAlarm.Text = "DO";
			// 
			// listViewDO
			// 
			this.listViewDO.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader10,
            this.columnHeader5,
            this.columnHeader7,
            this.columnHeader6,
            this.columnHeader9,
            this.columnHeader8});
			this.listViewDO.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listViewDO.FullRowSelect = true;
			this.listViewDO.HideSelection = false;
			this.listViewDO.Location = new System.Drawing.Point(0, 0);
			this.listViewDO.Name = "listViewDO";
			this.listViewDO.Size = new System.Drawing.Size(369, 87);
			this.listViewDO.TabIndex = 8;
			this.listViewDO.UseCompatibleStateImageBehavior = false;
			this.listViewDO.View = System.Windows.Forms.View.Details;
			// 
			// columnHeader10
			// 
			this.columnHeader10.Text = "Ch";
			this.columnHeader10.Width = 30;
			// 
			// columnHeader5
			// 
			this.columnHeader5.Text = "Mode";
			this.columnHeader5.Width = 74;
			// 
			// columnHeader7
			// 
			this.columnHeader7.Text = "Status";
			this.columnHeader7.Width = 71;
			// 
			// columnHeader6
			// 
			this.columnHeader6.Text = "Type";
			this.columnHeader6.Width = 40;
			// 
			// columnHeader9
			// 
			this.columnHeader9.Text = "Mapping";
			this.columnHeader9.Width = 57;
			// 
			// columnHeader8
			// 
			this.columnHeader8.Text = "Limit Value";
			this.columnHeader8.Width = 90;
			// 
			// btnClearOverflow
			// 
			this.btnClearOverflow.BackColor = System.Drawing.SystemColors.Control;
			this.btnClearOverflow.Enabled = false;
			this.btnClearOverflow.Location = new System.Drawing.Point(410, 47);
			this.btnClearOverflow.Name = "btnClearOverflow";
			this.btnClearOverflow.Size = new System.Drawing.Size(72, 24);
			this.btnClearOverflow.TabIndex = 10;
			this.btnClearOverflow.Text = "Clear O.F.";
			this.btnClearOverflow.UseVisualStyleBackColor = false;
			this.btnClearOverflow.Visible = false;
			this.btnClearOverflow.Click += new System.EventHandler(this.btnClearOverflow_Click);
			// 
			// panelLight
			// 
			this.panelLight.Controls.Add(this.adamLight2);
			this.panelLight.Controls.Add(this.adamLight1);
			this.panelLight.Controls.Add(this.label5);
			this.panelLight.Controls.Add(this.label6);
			this.panelLight.Location = new System.Drawing.Point(262, 6);
			this.panelLight.Name = "panelLight";
			this.panelLight.Size = new System.Drawing.Size(140, 71);
			this.panelLight.TabIndex = 0;
			// 
			// adamLight2
			// 
			this.adamLight2.BackColor = System.Drawing.SystemColors.Control;
			this.adamLight2.LightOffColor = System.Drawing.Color.LightGray;
			this.adamLight2.LightOnColor = System.Drawing.Color.Yellow;
			this.adamLight2.Location = new System.Drawing.Point(92, 41);
			this.adamLight2.Name = "adamLight2";
			this.adamLight2.Registration = "";
			this.adamLight2.Size = new System.Drawing.Size(24, 24);
			this.adamLight2.Style = Advantech.Graph.LightStyle.Circular;
			this.adamLight2.TabIndex = 0;
			this.adamLight2.Value = false;
			// 
			// adamLight1
			// 
			this.adamLight1.BackColor = System.Drawing.SystemColors.Control;
			this.adamLight1.LightOffColor = System.Drawing.Color.LightGray;
			this.adamLight1.LightOnColor = System.Drawing.Color.Yellow;
			this.adamLight1.Location = new System.Drawing.Point(92, 6);
			this.adamLight1.Name = "adamLight1";
			this.adamLight1.Registration = "";
			this.adamLight1.Size = new System.Drawing.Size(24, 24);
			this.adamLight1.Style = Advantech.Graph.LightStyle.Circular;
			this.adamLight1.TabIndex = 1;
			this.adamLight1.Value = false;
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(8, 44);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(78, 24);
			this.label5.TabIndex = 2;
			this.label5.Text = "Overflow:";
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(8, 9);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(78, 24);
			this.label6.TabIndex = 3;
			this.label6.Text = "Counting:";
			// 
			// panelStartup
			// 
			this.panelStartup.BackColor = System.Drawing.Color.SkyBlue;
			this.panelStartup.Controls.Add(this.btnApplyStartup);
			this.panelStartup.Controls.Add(this.txtOutputValue);
			this.panelStartup.Controls.Add(this.label7);
			this.panelStartup.Location = new System.Drawing.Point(8, 201);
			this.panelStartup.Name = "panelStartup";
			this.panelStartup.Size = new System.Drawing.Size(264, 64);
			this.panelStartup.TabIndex = 1;
			// 
			// btnApplyStartup
			// 
			this.btnApplyStartup.BackColor = System.Drawing.SystemColors.Control;
			this.btnApplyStartup.Location = new System.Drawing.Point(170, 36);
			this.btnApplyStartup.Name = "btnApplyStartup";
			this.btnApplyStartup.Size = new System.Drawing.Size(88, 24);
			this.btnApplyStartup.TabIndex = 14;
			this.btnApplyStartup.Text = "Apply startup";
			this.btnApplyStartup.UseVisualStyleBackColor = false;
			this.btnApplyStartup.Click += new System.EventHandler(this.btnApplyStartup_Click);
			// 
			// txtOutputValue
			// 
			this.txtOutputValue.Location = new System.Drawing.Point(18, 36);
			this.txtOutputValue.MaxLength = 10;
			this.txtOutputValue.Name = "txtOutputValue";
			this.txtOutputValue.Size = new System.Drawing.Size(112, 20);
			this.txtOutputValue.TabIndex = 13;
			this.txtOutputValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(16, 9);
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
			this.panelStatus.Location = new System.Drawing.Point(280, 201);
			this.panelStatus.Name = "panelStatus";
			this.panelStatus.Size = new System.Drawing.Size(264, 64);
			this.panelStatus.TabIndex = 2;
			// 
			// btnClearCounter
			// 
			this.btnClearCounter.BackColor = System.Drawing.SystemColors.Control;
			this.btnClearCounter.Location = new System.Drawing.Point(130, 36);
			this.btnClearCounter.Name = "btnClearCounter";
			this.btnClearCounter.Size = new System.Drawing.Size(112, 24);
			this.btnClearCounter.TabIndex = 17;
			this.btnClearCounter.Text = "Clear to startup";
			this.btnClearCounter.UseVisualStyleBackColor = false;
			this.btnClearCounter.Click += new System.EventHandler(this.btnClearCounter_Click);
			// 
			// btnStart
			// 
			this.btnStart.BackColor = System.Drawing.SystemColors.Control;
			this.btnStart.Location = new System.Drawing.Point(10, 9);
			this.btnStart.Name = "btnStart";
			this.btnStart.Size = new System.Drawing.Size(112, 24);
			this.btnStart.TabIndex = 15;
			this.btnStart.Text = "Start counting";
			this.btnStart.UseVisualStyleBackColor = false;
			this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
			// 
			// btnStop
			// 
			this.btnStop.BackColor = System.Drawing.SystemColors.Control;
			this.btnStop.Location = new System.Drawing.Point(10, 36);
			this.btnStop.Name = "btnStop";
			this.btnStop.Size = new System.Drawing.Size(112, 24);
			this.btnStop.TabIndex = 16;
			this.btnStop.Text = "Stop counting";
			this.btnStop.UseVisualStyleBackColor = false;
			this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
			// 
			// txtCurrentValue
			// 
			this.txtCurrentValue.Location = new System.Drawing.Point(128, 50);
			this.txtCurrentValue.Name = "txtCurrentValue";
			this.txtCurrentValue.ReadOnly = true;
			this.txtCurrentValue.Size = new System.Drawing.Size(128, 20);
			this.txtCurrentValue.TabIndex = 9;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(16, 50);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(96, 24);
			this.label1.TabIndex = 4;
			this.label1.Text = "Current value:";
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(16, 15);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(104, 24);
			this.label4.TabIndex = 6;
			this.label4.Text = "Channel index:";
			// 
			// txtChannel
			// 
			this.txtChannel.Location = new System.Drawing.Point(128, 15);
			this.txtChannel.MaxLength = 5;
			this.txtChannel.Name = "txtChannel";
			this.txtChannel.ReadOnly = true;
			this.txtChannel.Size = new System.Drawing.Size(72, 20);
			this.txtChannel.TabIndex = 8;
			// 
			// tabPageModbusReg
			// 
			this.tabPageModbusReg.Controls.Add(this.listViewModbusReg);
			this.tabPageModbusReg.Location = new System.Drawing.Point(4, 22);
			this.tabPageModbusReg.Name = "tabPageModbusReg";
			this.tabPageModbusReg.Size = new System.Drawing.Size(552, 396);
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
			this.listViewModbusReg.HideSelection = false;
			this.listViewModbusReg.Location = new System.Drawing.Point(5, 8);
			this.listViewModbusReg.Name = "listViewModbusReg";
			this.listViewModbusReg.Size = new System.Drawing.Size(544, 367);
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
			this.tabPageModbusCoil.Location = new System.Drawing.Point(4, 22);
			this.tabPageModbusCoil.Name = "tabPageModbusCoil";
			this.tabPageModbusCoil.Size = new System.Drawing.Size(552, 396);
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
			this.listViewModbusCoil.HideSelection = false;
			this.listViewModbusCoil.Location = new System.Drawing.Point(6, 8);
			this.listViewModbusCoil.Name = "listViewModbusCoil";
			this.listViewModbusCoil.Size = new System.Drawing.Size(544, 268);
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
			this.panel2.Controls.Add(this.panel4);
			this.panel2.Controls.Add(this.panel1);
			this.panel2.Controls.Add(this.tabControlChannel);
			this.panel2.Location = new System.Drawing.Point(0, 32);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(576, 533);
			this.panel2.TabIndex = 8;
			// 
			// FormAdam5081
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(576, 572);
			this.Controls.Add(this.lblTitle);
			this.Controls.Add(this.panel2);
			this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "FormAdam5081";
			this.Text = "FormAdam5081";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Closing += new System.ComponentModel.CancelEventHandler(this.FormAdam5081_Closing);
			this.Load += new System.EventHandler(this.FormAdam5081_Load);
			this.panel4.ResumeLayout(false);
			this.panel4.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.tabControlChannel.ResumeLayout(false);
			this.tabPageChannel.ResumeLayout(false);
			this.tabPageChannel.PerformLayout();
			this.gbxConfig.ResumeLayout(false);
			this.tabControlLocalAlarm.ResumeLayout(false);
			this.tabPageLAlarm.ResumeLayout(false);
			this.panelLight.ResumeLayout(false);
			this.panelStartup.ResumeLayout(false);
			this.panelStartup.PerformLayout();
			this.panelStatus.ResumeLayout(false);
			this.tabPageModbusReg.ResumeLayout(false);
			this.tabPageModbusCoil.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		
		/// <summary>
		/// Reads every channel's configuration, fills the display for channel 0 and starts polling.
		/// With an address error pending it only starts the timer.
		/// </summary>
		private void FormAdam5081_Load(object sender, System.EventArgs e)
		{
            // Only the timer is started, so the error message shows on the first tick and not from
            // inside Load.
            if (m_bIsModbusAddrError)
            {
                // The interval is not set on this path, so the timer runs at its default 100 ms
                // until the first tick stops it.
                timer1.Enabled = true;
                return;
            }
			// The UDP constructor never sets m_bModbus, so UDP forms take this branch along with
			// non-Modbus COM forms.
			if (m_bModbus == false)
			{
				//Local alarm function
                RefreshLocalDOAlarm(true);
                // Runs once at load so that alarms mapped to mode 3 channels are switched to DO
                // before polling starts.
                CheckIsLocalDOAlarmMapFrequencyCh();
				
				// Channels are read from last to first so that channel 0 is read last and its mode
				// stays selected in the mode combo and panels.
				for (int i=m_iChTotal-1; i>0; i--)
				{
					// Each call also sets the mode combo, panels and channel text, which is why
					// the loop order matters.
					RefreshConfiguration(i);
					// This fills m_lStartup for every channel without touching the text box;
					// channel 0 fills the text box at the end.
					RefreshStartup(i, false);
				}

				RefreshConfiguration(0);
				// The filter is slot-wide, so it is read once rather than for each channel.
				RefreshFilter();
                if (txtFreqAcqTime.Enabled)
                    RefreshFreqAcqTime();
				// Changing the selection from none to 0 runs cbxChannel_SelectedIndexChanged. That
				// handler reads channel 0 again and enables the timer before the interval below is
				// set.
				cbxChannel.SelectedIndex = 0;
				RefreshChannelValue(0);
				RefreshLight(0);
				RefreshStartup(0, true);

				m_iFailCount = 0;
				m_iScanCount = 0;
				// The interval comes from the constructor's timeout array or interval argument.
				timer1.Interval = m_iInterval;
				Cursor.Current = Cursors.Default;
				
				timer1.Enabled = true;

			}
			else
			{

				// Over Modbus COM only the modes are read. Startup, filter and local alarm values
				// are not read on this path.
				for (int i=m_iChTotal-1; i>0; i--)
				{
					RefreshConfiguration(i);
				}

				RefreshConfiguration(0);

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

		/// <summary>
		/// Stopping the timer keeps ticks from reading the module while the form closes.
		/// </summary>
		private void FormAdam5081_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			timer1.Enabled = false;
		}
		
		/// <summary>
		/// Reads one channel's mode, stores it in m_byMode and m_byModes, and sets the mode combo,
		/// panels and channel text from it. If the read fails, only the status bar changes.
		/// </summary>
		private void RefreshConfiguration(int i_iChannel)
		{
			byte byValue = 0;
			bool btmpValue;

			if (adamCom != null)
			{
				if (m_bModbus == false)
				{
					// On the native command path the mode byte comes back directly.
					btmpValue = adamCom.Counter(m_iAddr).GetMode(m_iSlot, i_iChannel, out byValue);
				}
				else
				{
					// Mode registers pack two channels per word, so channel pairs share one
					// register: channels 0 and 1 read 10201 + slot*8, channels 2 and 3 the next.
					// Example: slot 2, channel 5 gives 10201 + 16 + 2 = 10219.
					int adReg = 10201 + m_iSlot*8 + i_iChannel/2;
					byte[] wdReg;
					btmpValue = adamCom.Modbus(m_iAddr).ReadHoldingRegs(adReg, 1, out wdReg);
					if (btmpValue == true)
					{
						// Even channels take byte 1 of the returned word and odd channels take
						// byte 0, so the order of the two bytes in wdReg decides which channel
						// sees which mode.
						if (i_iChannel%2 == 0)
						{
							byValue = wdReg[1];
						}
						else
						{
							byValue = wdReg[0];						
						}
					}
				}
			}
			else
			{
				// On the UDP path the mode is read through the counter commands on adamUDP.
				btmpValue = adamUDP.Counter().GetMode(m_iSlot, i_iChannel, out byValue);
			}

			if (btmpValue == true)
			{
				byte byMode;
				int iChanel;
				// Codes 1 to 6 select the combo index equal to the code. Code 0 and any code above
				// 6 fall to the final branch and select index 0. Example: a code of 7 shows index
				// 0 while m_byModes keeps 7.
				if (byValue == 1)
				{
					cbxMode.SelectedIndex = 1;
					panelLight.Enabled = true;
					// Startup values are not reachable over the Modbus COM path, so the startup
					// panel stays disabled there for every mode.
					if (m_bModbus == true && adamCom != null)
					{
						panelStartup.Enabled = false;
					}
					else
					{
						panelStartup.Enabled = true;
					}
					panelStatus.Enabled = true;
				}
				else if (byValue == 2)
				{
					cbxMode.SelectedIndex = 2;
					panelLight.Enabled = true;
					if (m_bModbus == true && adamCom != null)
					{
						panelStartup.Enabled = false;
					}
					else
					{
						panelStartup.Enabled = true;
					}
					panelStatus.Enabled = true;
				}
				else if (byValue == 3)
				{
					// Mode 3 disables the light, startup and status panels.
					// CheckIsLocalDOAlarmMapFrequencyCh treats the same code as frequency mode.
					cbxMode.SelectedIndex = 3;
					panelLight.Enabled = false;
					panelStartup.Enabled = false;
					panelStatus.Enabled = false;
				}
				else if (byValue == 4)
				{
					cbxMode.SelectedIndex = 4;
					panelLight.Enabled = true;
					if (m_bModbus == true && adamCom != null)
					{
						panelStartup.Enabled = false;
					}
					else
					{
						panelStartup.Enabled = true;
					}
					panelStatus.Enabled = true;
				}
				else if (byValue == 5)
				{
					cbxMode.SelectedIndex = 5;
					panelLight.Enabled = true;
					if (m_bModbus == true && adamCom != null)
					{
						panelStartup.Enabled = false;
					}
					else
					{
						panelStartup.Enabled = true;
					}
					panelStatus.Enabled = true;
				}
				else if (byValue == 6)
				{
					cbxMode.SelectedIndex = 6;
					panelLight.Enabled = true;
					if (m_bModbus == true && adamCom != null)
					{
						panelStartup.Enabled = false;
					}
					else
					{
						panelStartup.Enabled = true;
					}
					panelStatus.Enabled = true;
				}
				else
				{
					cbxMode.SelectedIndex = 0;
					panelLight.Enabled = true;
					if (m_bModbus == true && adamCom != null)
					{
						panelStartup.Enabled = false;
					}
					else
					{
						panelStartup.Enabled = true;
					}
					panelStatus.Enabled = true;
				}

				m_byMode = byValue;
				// RefreshChannelValue uses this entry to scale and format values, and btnSave
				// writes it to the file.
				m_byModes[i_iChannel] = byValue;

				// In these modes an odd channel is shown as belonging to the even channel before
				// it.
				if ((i_iChannel % 2) == 1)
				{
					// Even channels leave txtChannel as the caller set it. Odd channels in any
					// other mode show their own index.
					if ((byValue == 4)
						||(byValue == 5)
						||(byValue == 6)
						||(byValue == 0)
						||(byValue == 1))
					{
						// Example: channel 3 read in mode 4 shows "2(appendant)".
						iChanel = i_iChannel - 1;
						txtChannel.Text = iChanel.ToString() + "(appendant)";
					}
					else
					{
						txtChannel.Text = i_iChannel.ToString();
					}
				}
			}		
			else
			{
				// A failed read leaves the combo, panels and caches unchanged.
				m_statusBarMain.Items[2].Text += "GetConfiguration() failed;";
			}
		}

		/// <summary>
		/// Reads the slot-wide digital filter into txtFilter. A failed read leaves the box
		/// unchanged and adds a status message.
		/// </summary>
		private void RefreshFilter()
		{
			int iFilter;
			bool btmpValue;

			if (adamCom != null)
			{
				btmpValue = adamCom.Counter(m_iAddr).GetDigitalFilter(m_iSlot, out iFilter);
			}
			else
			{
				btmpValue = adamUDP.Counter().GetDigitalFilter(m_iSlot, out iFilter);
			}

			if (btmpValue == true)
			{
				txtFilter.Text = iFilter.ToString();
			}
			else
			{
				m_statusBarMain.Items[2].Text += "GetDigitalFilter() failed;";
			}
		}
        /// <summary>
        /// Reads the slot's frequency acquisition time into its box. Load calls it only when the
        /// firmware check enabled that box.
        /// </summary>
        private void RefreshFreqAcqTime()
        {
            int iFreqAcqTime;
            bool btmpValue;

            if (adamCom != null)
            {
                btmpValue = adamCom.Counter(m_iAddr).GetFreqAcqTime(m_iSlot, out iFreqAcqTime);
            }
            else
            {
                btmpValue = adamUDP.Counter().GetFreqAcqTime(m_iSlot, out iFreqAcqTime);
            }

            if (btmpValue == true)
            {
                txtFreqAcqTime.Text = iFreqAcqTime.ToString();
            }
            else
            {
                m_statusBarMain.Items[2].Text += "GetFreqAcqTime() failed;";
            }
        }

		/// <summary>
		/// Reads one channel's startup value into m_lStartup and, when bRefresh is true, into
		/// txtOutputValue. A negative channel, such as the -1 of an empty selection, does nothing.
		/// </summary>
		private void RefreshStartup(int i_iChannel, bool bRefresh)
		{
			if (i_iChannel > -1)
			{
				long lValue;
				bool btmpValue;

				if (adamCom != null)
				{
					btmpValue = adamCom.Counter(m_iAddr).GetStartupValue(m_iSlot, i_iChannel, out lValue);
				}
				else
				{
					btmpValue = adamUDP.Counter().GetStartupValue(m_iSlot, i_iChannel, out lValue);
				}

				if (btmpValue == true)
				{
					// btnSave writes this cache, so it is updated on every successful read even
					// when the box is not.
					m_lStartup[ i_iChannel ] = lValue;
					if (bRefresh == true)
					{
						txtOutputValue.Text = lValue.ToString();
					}
				}		
				else
				{
					m_statusBarMain.Items[2].Text += "GetStartupValue() failed;";
				}
			}
		}

		/// <summary>
		/// Reads one channel's current value and shows it with the channel's format and unit. It
		/// returns false when the read fails, which timer1_Tick counts as a failure.
		/// </summary>
		private bool RefreshChannelValue(int i_iChannel)
		{
            // This value is overwritten on every path before it is used.
            int StarAddrDI = m_iSlot * 8 + i_iChannel * 2 + 1;

			bool btmpValue;
			int iL;
			int iH;
			double dValue;
			int[] wdValue;
			long value;

			if (adamCom != null)
			{
				if (m_bModbus == false)
				{
					// The native call is given the cached mode, so the channel's mode must have
					// been read by RefreshConfiguration; otherwise the entry is 0.
					if (adamCom.Counter(m_iAddr).GetValue(m_iSlot, i_iChannel, m_byModes[i_iChannel], out value) == true)
					{
						dValue = (double)value;
                        txtCurrentValue.Text = dValue.ToString(Counter.GetFormat(m_Adam5000Type, m_byModes[i_iChannel])) + " " + Counter.GetUnitName(m_Adam5000Type, m_byModes[i_iChannel]);
						return true;
					}
				}
				else
				{
					// Only the offset below 10000 of the configured start address is used here, so
					// a 4xxxx start address and a plain address give the same register. Example:
					// 40017 gives 17, and channel 3 reads 17 + 6 = 23.
					StarAddrDI = m_StarAddr % 10000 + i_iChannel*2;
					// Two holding registers together form the channel's 32-bit value.
					if (adamCom.Modbus(m_iAddr).ReadHoldingRegs(StarAddrDI, 2, out wdValue))
					{
						// The high word is wdValue[1] and the low word wdValue[0]. Example: low
						// 0x0010 and high 0x0002 give 2*65536 + 16 = 131088. The cast to float
						// rounds counts above 2^24.
						dValue = (float)((wdValue[1] * 65536L) + wdValue[0]);
                        txtCurrentValue.Text = dValue.ToString(Counter.GetFormat(m_Adam5000Type, m_byModes[i_iChannel])) + " " + Counter.GetUnitName(m_Adam5000Type, m_byModes[i_iChannel]);
						return true;
					}
				}
			}
			else
			{
				// Example without flexible firmware: slot 2, channel 1 reads from 16 + 2 + 1 = 19.
				if (m_bIsFW_SupportModbus == true)
				{
					StarAddrDI = m_StarAddr % 10000 + i_iChannel*2;
				}
                else
				{
					StarAddrDI = m_iSlot * 8 + i_iChannel * 2 + 1;
				}

				// Input registers are read on the Modbus TCP socket, not on adamUDP.
				if (adamModbus.Modbus().ReadInputRegs(StarAddrDI, 2, out wdValue))
				{
					iL = wdValue[0];
					iH = wdValue[1];
					// Scaling is left to the library, which receives the mode and both words.
					dValue = Counter.GetScaledValue(m_Adam5000Type, m_byModes[i_iChannel],iH, iL);
                    txtCurrentValue.Text = dValue.ToString(Counter.GetFormat(m_Adam5000Type, m_byModes[i_iChannel])) + " " + Counter.GetUnitName(m_Adam5000Type, m_byModes[i_iChannel]);
					return true;
				}
			}
	
			return false;
		}
		
        /// <summary>
        /// Sets the counting and overflow lights of one channel from native status calls, a flag
        /// register or four coils, depending on the path and address mode. It returns false when
        /// the read fails.
        /// </summary>
        private bool RefreshLight(int i_iChannel)
        {
            // A disabled light panel counts as success so that modes without lights do not raise
            // the poll failure count.
            if (panelLight.Enabled == false)
                return true;

            bool btmpValue;
            bool[] btmpValues;
            // Only the UDP fixed-mode branch uses this value, and it recomputes it the same way.
            int iStarAddr_Coil = m_iSlot * 16 + i_iChannel * 4 + 1;

            if (adamCom != null)
            {
                if (m_bModbus == false)
                {
                    // Both calls must succeed. The overflow flags come back for all channels and
                    // are indexed by channel.
                    if ((adamCom.Counter(m_iAddr).GetStatus(m_iSlot, i_iChannel, out btmpValue) == true)
                        && adamCom.Counter(m_iAddr).GetOverflowFlag(m_Adam5000Type, m_iSlot, m_iChTotal, out btmpValues) == true)
                    {
                        adamLight1.Value = btmpValue;
                        adamLight2.Value = btmpValues[i_iChannel];
                        return true;
                    }
                }
                else
                {
                    if (m_iFixedModAddr == 0)
                    {
                        // In flexible mode the per-channel flag registers follow the 16 count
                        // registers (8 channels * 2 words). Bit 0 is counting and bit 2 is
                        // overflow.
                        int iAddress = m_StarAddr % 10000 + 16 + i_iChannel;
                        int[] bdValue;
                        // Example: with start 17, channel 2 reads register 17 + 16 + 2 = 35.
                        if (adamCom.Modbus(m_iAddr).ReadHoldingRegs(iAddress, 1, out bdValue))
                        {
                            // An odd word has bit 0 set, so the counting light is on.
                            if ((bdValue[0] %2) == 0)
                            {
                                adamLight1.Value = false;
                            }
                            else
                            {
                                adamLight1.Value = true;
                            }
                            
                            // Shifting by two and testing for odd isolates bit 2. Example: a word
                            // of 5 lights both lights.
                            if (((bdValue[0]>>2) %2) == 0)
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
                    else
                    {
                        // In fixed mode each channel owns four coils starting at slot*16 + 1. Coil
                        // 0 is start/stop and coil 2 is overflow. Example: slot 1, channel 2
                        // starts at 16 + 8 + 1 = 25.
                        int iAddress = 1 + m_iSlot * 16 + i_iChannel * 4;
                        if (adamCom.Modbus(m_iAddr).ReadCoilStatus(iAddress, 4, out btmpValues))
                        {
                            // Of the four coils read, only the first (start/stop) and third
                            // (overflow) are shown.
                            adamLight1.Value = btmpValues[0];
                            adamLight2.Value = btmpValues[2];
                            return true;
                        }
                    }
                }
            }
            else    // ADAM-E5000
            {
                // On the UDP path m_iFixedModAddr stays 1 unless flexible firmware reported
                // flexible mode, so forms without that firmware use the coil branch.
                if (m_iFixedModAddr == 0)
                {
                    int iAddress = m_StarAddr % 10000 + 16 + i_iChannel;
                    int[] bdValue;

                    // Same flag register layout as the COM branch, read over the TCP socket.
                    if (adamModbus.Modbus().ReadHoldingRegs(iAddress, 1, out bdValue))
                    {
                        if ((bdValue[0] % 2) == 0)
                        {
                            adamLight1.Value = false;
                        }
                        else
                        {
                            adamLight1.Value = true;
                        }

                        if (((bdValue[0] >> 2) % 2) == 0)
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
                else
                {
                    iStarAddr_Coil = m_iSlot * 16 + i_iChannel*4+1;
                    if (adamModbus.Modbus().ReadCoilStatus(iStarAddr_Coil, 4, out btmpValues))
                    {
                        adamLight1.Value = btmpValues[0];
                        adamLight2.Value = btmpValues[2];
                        return true;
                    }
                }
            }
            // Reached only when the read on the chosen path failed.
            return false;
        }

        /// <summary>
        /// Reads the slot's whole register block in one request and writes decimal, hex and decoded
        /// text into listViewModbusReg by row index. It returns false only when the read fails.
        /// </summary>
        private bool RefreshModbusReg()
        {
            // This slot-based start is used only on the UDP path without flexible firmware. The
            // COM branch and the flexible UDP case use the configured start offset.
            int StarAddrDI = m_iSlot * 8 + 1;

            // Four channels in fixed mode; flexible mode doubles it to eight.
            const int	REG_LENGTH_TYPE1 = 4;

            int		iRegLength;
            int[]   wdValueDI;
		    int		i = 0;
		    int		j = 0;
		    int		iIdx = 0;
		    int		iL;
		    int		iH;
		    int		iStatus;
		    int		iReset;
		    int     iOverFlow;
		    int     iLocalDoAlarm;
            long        lSum;
            int     iRegTotal;

            if (adamCom != null)
            {
                if (m_iFixedModAddr == 0)
                {
                    // This covers 8 channels * 2 count words plus 8 flag words: 4*6 = 24
                    // registers. The fixed case reads only the 8 count words of 4 channels.
                    iRegTotal = REG_LENGTH_TYPE1 * 6;     //CH COnunt and flag and local alarm , 2 reg for each ch
                    iRegLength = REG_LENGTH_TYPE1 * 2;
                }
                else
                {
                    iRegTotal = REG_LENGTH_TYPE1 * 2;     // Flag only, 1 reg for each ch
                    iRegLength = REG_LENGTH_TYPE1;
                }
                // As elsewhere, only the offset below 10000 of the configured start is used.
                int iStarAddr = m_StarAddr % 10000;
                if (adamCom.Modbus(m_iAddr).ReadHoldingRegs(iStarAddr, iRegTotal, out wdValueDI))
                {
                    // Each pass fills one low/high row pair.
                    for (i = 0; i < iRegLength; i++)
                    {
                        iIdx = i * 2;
                        iL = wdValueDI[iIdx];
                        listViewModbusReg.Items[iIdx].SubItems[2].Text = iL.ToString();
                        listViewModbusReg.Items[iIdx].SubItems[3].Text = iL.ToString("X04");
                        iH = wdValueDI[iIdx + 1];
                        listViewModbusReg.Items[iIdx + 1].SubItems[2].Text = iH.ToString();
                        listViewModbusReg.Items[iIdx + 1].SubItems[3].Text = iH.ToString("X04");
                        // Example: high 1 and low 5 give 65536 + 5 = 65541.
                        lSum = iH;
                        lSum = lSum * 65536 + iL;
                        // The sum replaces the high row's description that the constructor set.
                        listViewModbusReg.Items[iIdx + 1].SubItems[4].Text = "Ch-" + i.ToString() + " : HWord(Sum=" + lSum.ToString() + ")";
                    }
                    // Channel_Flag 
                    if (m_iFixedModAddr == 0)
                    {
                        for (i = 0; i < iRegLength; i++)
                        {
                            // Flag registers follow the 2*iRegLength count words, so the flags for
                            // channel i sit at index 16 + i. This index lines up with the list
                            // rows built by the constructor.
                            iIdx = iRegLength * 2 + i;
                            iL = wdValueDI[iIdx];
                            if ((iL % 2) == 0)
                            {
                                iStatus = 0;
                            }
                            else
                            {
                                iStatus = 1;
                            }

                            // Bit 1 is reported as the reset flag.
                            if (((wdValueDI[iIdx] >> 1) % 2) == 0)
                            {
                                iReset = 0;
                            }
                            else
                            {
                                iReset = 1;
                            }

                            if (((wdValueDI[iIdx] >> 2) % 2) == 0)
                            {
                                iOverFlow = 0;
                            }
                            else
                            {
                                iOverFlow = 1;
                            }

                            listViewModbusReg.Items[iIdx].SubItems[2].Text = iL.ToString();
                            listViewModbusReg.Items[iIdx].SubItems[3].Text = iL.ToString("X04");
                            listViewModbusReg.Items[iIdx].SubItems[4].Text = "Ch-" + i.ToString() + " :" +
                                "[Status bit0:" + iStatus.ToString() + "]" +
                                "[Reset bit1:" + iReset.ToString() + "]" +
                                "[OverFlow bit2:" + iOverFlow.ToString() + "]";
                        }
                    }
                    // Success is reported even in fixed mode, where only the count words were
                    // decoded.
                    return true;
                }
            }
            else // adamModbus != null
            {
                if (m_iFixedModAddr == 0)
                {
                    // The extra register over the COM read holds the local DO alarm word, which is
                    // decoded after the flag loop.
                    iRegTotal = REG_LENGTH_TYPE1 * 6 + 1;     //CH COnunt and flag and local alarm , 2 reg for each ch
                    iRegLength = REG_LENGTH_TYPE1 * 2;
                }
                else
                {
                    iRegTotal = REG_LENGTH_TYPE1 * 2;     // Flag only, 1 reg for each ch
                    iRegLength = REG_LENGTH_TYPE1;
                }
                if (m_bIsFW_SupportModbus)
                {
                    StarAddrDI = m_StarAddr % 10000;
                }
                
                // On the UDP/TCP path without flexible-address firmware, the read starts at slot*8
                // + 1. With that firmware it starts at the configured start address offset.
                if (adamModbus.Modbus().ReadInputRegs(StarAddrDI, iRegTotal, out wdValueDI))
                {

                    // The count rows are decoded exactly as in the COM branch.
                    for (i = 0; i < iRegLength; i++)
                    {
                        iIdx = i * 2;
                        iL = wdValueDI[iIdx];
                        listViewModbusReg.Items[iIdx].SubItems[2].Text = iL.ToString();
                        listViewModbusReg.Items[iIdx].SubItems[3].Text = iL.ToString("X04");
                        iH = wdValueDI[iIdx + 1];
                        listViewModbusReg.Items[iIdx + 1].SubItems[2].Text = iH.ToString();
                        listViewModbusReg.Items[iIdx + 1].SubItems[3].Text = iH.ToString("X04");
                        lSum = iH;
                        lSum = lSum * 65536 + iL;
                        listViewModbusReg.Items[iIdx + 1].SubItems[4].Text = "Ch-" + i.ToString() + " : HWord(Sum=" + lSum.ToString() + ")";
                    }
                    // Channel_Flag 
                    if (m_iFixedModAddr == 0)
                    {
                        for (i = 0; i < iRegLength; i++)
                        {
                            iIdx = iRegLength * 2 + i;
                            iL = wdValueDI[iIdx];
                            if ((iL % 2) == 0)
                            {
                                iStatus = 0;
                            }
                            else
                            {
                                iStatus = 1;
                            }

                            if (((wdValueDI[iIdx] >> 1) % 2) == 0)
                            {
                                iReset = 0;
                            }
                            else
                            {
                                iReset = 1;
                            }

                            if (((wdValueDI[iIdx] >> 2) % 2) == 0)
                            {
                                iOverFlow = 0;
                            }
                            else
                            {
                                iOverFlow = 1;
                            }

                            listViewModbusReg.Items[iIdx].SubItems[2].Text = iL.ToString();
                            listViewModbusReg.Items[iIdx].SubItems[3].Text = iL.ToString("X04");
                            listViewModbusReg.Items[iIdx].SubItems[4].Text = "Ch-" + i.ToString() + " :" +
                                "[Status bit0:" + iStatus.ToString() + "]" +
                                "[Reset bit1:" + iReset.ToString() + "]" +
                                "[OverFlow bit2:" + iOverFlow.ToString() + "]";
                        }

                        // Local alarm 
                        iIdx++;
                        // Only the low four bits are shown, one per alarm output. The variable
                        // names are reused from the flag decode but the bits stand for DO 0 to DO
                        // 3.
                        iL = (wdValueDI[iIdx] & 0xF);     // Only useful 4 ch local alarm
                        // Example: an alarm word of 0x0A shows [DO 0:0][DO 1:1][DO 2:0][DO 3:1].
                        if ((iL & 1) == 0)
                        {
                            iStatus = 0;
                        }
                        else
                        {
                            iStatus = 1;
                        }

                        if ((((iL >> 1) & 1) % 2) == 0)
                        {
                            iReset = 0;
                        }
                        else
                        {
                            iReset = 1;
                        }

                        if ((((iL >> 2) & 1) % 2) == 0)
                        {
                            iOverFlow = 0;
                        }
                        else
                        {
                            iOverFlow = 1;
                        }
                        if ((((iL >> 3) & 1) % 2) == 0)
                        {
                            iLocalDoAlarm = 0;
                        }
                        else
                        {
                            iLocalDoAlarm = 1;
                        }

                        // The value columns show the masked word, not the raw register.
                        listViewModbusReg.Items[iIdx].SubItems[2].Text = iL.ToString();
                        listViewModbusReg.Items[iIdx].SubItems[3].Text = iL.ToString("X04");
                        listViewModbusReg.Items[iIdx].SubItems[4].Text =
                            "[DO 0:" + iStatus.ToString() + "]" +
                            "[DO 1:" + iReset.ToString() + "]" +
                            "[DO 2:" + iOverFlow.ToString() + "]" +
                            "[DO 3:" + iLocalDoAlarm.ToString() + "]";

                    }
                    return true;
                }
            }
            // Reached when the register read fails on either path.
            return false;
        }
        /// <summary>
        /// Reads 16 coils from slot*16 + 1 and writes 1 or 0 into the coil list's value column by
        /// row index.
        /// </summary>
        private bool RefreshModbusCoil()
        {
            // Fixed mode has four coils for each of four channels, so 16 coils fill the rows built
            // for the coil tab.
            int iRegTotal = 16;
            // Example: slot 2 reads coils 33 to 48.
            int iAddress = m_iSlot * 16 + 1;
            int i;
            bool[] bdValueDO;
            if (adamCom != null)
            {
                if (m_iFixedModAddr == 1)
                {
                    int iStarAddr = m_iSlot * 16 + 1;
                    if (adamCom.Modbus(m_iAddr).ReadCoilStatus(iStarAddr, iRegTotal, out bdValueDO))
                    {
                        for (i = 0; i < iRegTotal; i++)
                        {
                            if (bdValueDO[i])
                            {
                                listViewModbusCoil.Items[i].SubItems[2].Text = "1";
                            }
                            else
                            {
                                listViewModbusCoil.Items[i].SubItems[2].Text = "0";
                            }

                        }
                        return true;
                    }
                    // A failed coil read in fixed mode still reports success, so it does not raise
                    // the failure count. In flexible mode the coil tab is removed and the result
                    // is false.
                    return true;
                }
                // On COM outside fixed mode there are no coils to read, so the result is false.
                return false;
            }
            else
            {
                // This branch does not check the address mode. The coil page is removed in
                // flexible mode, so that mode does not reach it.
                if (adamModbus.Modbus().ReadCoilStatus(iAddress, iRegTotal, out bdValueDO))
                {
                    for (i = 0; i < iRegTotal; i++)
                    {
                        if (bdValueDO[i])
                        {
                            listViewModbusCoil.Items[i].SubItems[2].Text = "1";
                        }
                        else
                        {
                            listViewModbusCoil.Items[i].SubItems[2].Text = "0";
                        }
                    }
                    return true;
                }
            }
            return false;
        }


        /// <summary>
        /// Runs on the UI thread for each poll. It handles a pending address error, rechecks the
        /// address mode on Modbus COM, refreshes what the open tab shows, and keeps the scan and
        /// failure counts in the status bar.
        /// </summary>
        private void timer1_Tick(object sender, System.EventArgs e)
        {
            // Starts false, so a tick that finds a changed address mode skips the refresh block
            // even when polling resumes.
            bool btmpValue = false;
			if (m_bIsModbusAddrError)
			{
				// The timer stops before the message box, whose modal loop would otherwise let
				// more ticks run and open further boxes.
				timer1.Enabled = false;
				MessageBox.Show("Modbuss address setting error!\n" +
					"Please check flexible modbus address setting and NodeID 8.","Error",
					MessageBoxButtons.OK,MessageBoxIcon.Hand,MessageBoxDefaultButton.Button1);
				// Closing also runs FormAdam5081_Closing, which stops the timer again.
				Close();
				return;
			}
            if (m_bModbus == true && adamCom != null)
            {
                // On the Modbus COM path the address mode is read again on every tick. If it
                // differs from the mode the lists were built for, the register layout no longer
                // matches the rows, so polling stops.
                if (GetAddrMode() == m_iFixedModAddr)
                    btmpValue = true;
                else
                {
                    // Stopped before the message box for the same reason as the address error
                    // above.
                    timer1.Enabled = false;
                    MessageBox.Show("FixedAddressMode is changed! Please reconnect the device or modify the mode.", "Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
				
				    // The mode is read once more after the message box. Polling resumes only if
				    // the mode is back to the value used at startup; otherwise the form closes.
				    if (GetAddrMode() == m_iFixedModAddr)
                    {
                        // This tick still skips the refresh; polling continues from the next tick.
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
                btmpValue = true;
            }
            if (btmpValue)
            {
                m_statusBarMain.Items[1].ForeColor = Color.Black;
                // The text is rebuilt on each tick, and the outcome below is appended to it.
                m_statusBarMain.Items[1].Text = "Polling (Interval=" + timer1.Interval.ToString() + "ms): ";

                // On the channel page the local alarm status is refreshed as well, but its result
                // does not affect the failure count.
                if (tabControlChannel.SelectedIndex == 0)
                {
                    //Local alarm
                    RefreshLocalDOAlarm(false);

                    // The single & makes both refreshes run even when the first fails.
                    btmpValue = (RefreshChannelValue(cbxChannel.SelectedIndex)
                        & RefreshLight(cbxChannel.SelectedIndex));
                }
                else if (tabControlChannel.SelectedIndex == 1)
                {
                    btmpValue = RefreshModbusReg();
                }
                else
                {
                    // Any other index means the coil page.
                    btmpValue = RefreshModbusCoil();
                }

                if (btmpValue == true)
                {
                    // A success resets the failure count, so only failures in a row add up.
                    m_iScanCount++;
                    m_iFailCount = 0;
                    m_statusBarMain.Items[1].BackColor = Color.Lime;
                    m_statusBarMain.Items[1].Text += m_iScanCount.ToString() + " times...";
                }
                else
                {
                    // Only the TCP Modbus socket is checked and reconnected. COM forms have a null
                    // adamModbus and go straight to counting the failure.
                    if ((adamModbus != null)
                        && (adamModbus.Connected == false))
                    {
                        //try to Reconnect
                        adamModbus.Disconnect();

                        // After a successful reconnect the tick returns early, so neither the
                        // failure count nor the scan count changes.
                        if (adamModbus.Connect(AdamType.AdamNone, adamModbus.GetIP(), ProtocolType.Tcp) == true)
                        {
                            m_statusBarMain.Items[1].BackColor = Color.Lime;
                            m_statusBarMain.Items[1].Text += "Reconnect() done.";
                            return;     // Don't add the failure times
                        }
                        else
                        {
                            m_statusBarMain.Items[1].BackColor = Color.Yellow;
                            // A failed reconnect falls through and is counted as a failure.
                            m_statusBarMain.Items[1].Text += "Reconnect() failed!";
                        }
                    }
                    m_iFailCount++;
                    m_statusBarMain.Items[1].BackColor = Color.Yellow;
                    m_statusBarMain.Items[1].Text += m_iFailCount.ToString() + " failures...";
                }

                // More than five failures in a row stop the timer. Any successful tick resets the
                // count to zero.
                if (m_iFailCount > 5)
                {
                    // Only the timer stops. Choosing another channel or pressing a button turns it
                    // back on, and the tab handler also resets the count.
                    timer1.Enabled = false;


                    m_statusBarMain.Items[1].BackColor = Color.Red;
                    m_statusBarMain.Items[1].ForeColor = Color.White;
                    m_statusBarMain.Items[1].Text += " polling suspended!!";

                    MessageBox.Show("Failed more than 5 times! Please check the physical connection!", "Error",
                        MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                }

                // This also fires while m_iScanCount is still 0, so failing ticks before the first
                // success trigger a collection each time.
                if ((m_iScanCount % 50) == 0)
                {
                    GC.Collect();
                }
            }
        }
		
		/// <summary>
		/// Reads the newly selected channel's value, lights, startup value and mode at once, so the
		/// display does not wait for a tick.
		/// </summary>
		private void cbxChannel_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// The timer is stopped while the new channel is read, so a tick cannot refresh with
			// the old selection in between.
			timer1.Enabled = false;

			int iChannel=cbxChannel.SelectedIndex;
			// RefreshConfiguration runs last so its "(appendant)" text for odd channels replaces
			// this plain index.
			txtChannel.Text = iChannel.ToString();
			RefreshChannelValue(iChannel);
			RefreshLight(iChannel);
			// The startup value is not read over Modbus COM, where that panel stays disabled.
			if (adamCom == null || m_bModbus == false)
			{
				RefreshStartup(iChannel, true);
			}
			RefreshConfiguration(iChannel);
			
			// The timer is always switched back on, which also resumes polling after a suspension.
			timer1.Enabled = true;
		}

		/// <summary>
		/// Refreshes the channel page at once when it is shown. The other pages wait for the next
		/// tick.
		/// </summary>
		private void tabControlChannel_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (m_bIsInitial)
			{
				timer1.Enabled = false;

				if (tabControlChannel.SelectedIndex == 0)
				{
					int iChannel=cbxChannel.SelectedIndex;
					RefreshChannelValue(iChannel);
					RefreshLight(iChannel);
					if (adamCom == null || m_bModbus == false)
					{
						RefreshStartup(iChannel, true);
					}
				}

				// The failure count is reset because the new tab polls different registers.
				m_iFailCount = 0;

				timer1.Enabled = true;
			}
		}

		
		/// <summary>
		/// Writes a mode to one channel or to every channel, reports the outcome, and rereads the
		/// configuration and local alarm mappings. idxRange is the mode combo index, which equals
		/// the mode code.
		/// </summary>
		private void ApplyConfig(bool bAllFollowCH0,int idxChannel, int idxRange, bool bShowDone)
		{
			int i;
			bool btmpValue = false;
			if (bAllFollowCH0 == true)
			{	
				// In follow-CH0 mode every channel gets the same mode, with a 500 ms pause after
				// each write. The loop stops at the first failure.
				cbxChannel.SelectedIndex = 0;
				int iChannel = idxChannel;
				// Convert.ToByte throws for a negative index, such as when no mode is selected.
				byte bySel = Convert.ToByte( idxRange );
				// A progress prompt is shown because the write loop blocks the UI thread.
				FormPrompt formPrompt = new FormPrompt();
				formPrompt.label1.Text = "Set counter mode.....";
				formPrompt.Show();
				formPrompt.IncreaseBar(5);
				formPrompt.Update();
				for (i=0; i<m_iChTotal; i++)
				{
					if (adamCom != null)
					{
						btmpValue = adamCom.Counter(m_iAddr).SetMode(m_iSlot, i, bySel);
					}
					else
					{
						btmpValue = adamUDP.Counter().SetMode(m_iSlot, i, bySel);
					}

					// The pause follows every write. Eight channels take about four seconds.
					Thread.Sleep(500);
					// Example: after channel 3 the bar moves to 10 + 30 = 40.
					formPrompt.IncreaseBar(10+10*i);
					formPrompt.Update();

					if (btmpValue == false)
					{
						break;
					}
				}

				// The prompt closes on both outcomes; only success fills the bar first.
				if (btmpValue == true)
				{
					formPrompt.IncreaseBar(100);
					formPrompt.Update();
					formPrompt.Close();
					formPrompt=null;
				}
				else
				{
					formPrompt.Close();
					formPrompt=null;
				}

				if (btmpValue == true)
				{
					MessageBox.Show("Change counter mode done!","Information");
					// Only channel 0 is reread, so the m_byModes entries for the other channels
					// keep their earlier values until those channels are read again.
					RefreshConfiguration(0);
                    // Runs after the mode change because a channel now in mode 3 can turn mapped
                    // local alarms back into DO.
                    CheckIsLocalDOAlarmMapFrequencyCh();
				}
				else
				{
					MessageBox.Show("Change counter mode failed!","Error",
						MessageBoxButtons.OK,MessageBoxIcon.Hand,MessageBoxDefaultButton.Button1);
				}
			}
			else
			{
				int iChannel = idxChannel;
				byte bySel = Convert.ToByte( idxRange );

				if (adamCom != null)
				{
					btmpValue = adamCom.Counter(m_iAddr).SetMode(m_iSlot, iChannel, bySel);
				}
				else
				{
					btmpValue = adamUDP.Counter().SetMode(m_iSlot, iChannel, bySel);
				}
				
				if (btmpValue == true)
				{
					if (bShowDone == true)
					{
						MessageBox.Show("Change counter mode done!","Information");
					}
					// The startup value is read again here because the module resets it after a
					// mode change.
					RefreshStartup(iChannel, true);	// After change mode. The startup valiue are reset.
					// Rereading the mode updates the combo, the panels and m_byModes for this
					// channel.
					RefreshConfiguration(iChannel);
                    CheckIsLocalDOAlarmMapFrequencyCh();
				}
				else
				{
					MessageBox.Show("Change counter mode failed!","Error",
						MessageBoxButtons.OK,MessageBoxIcon.Hand,MessageBoxDefaultButton.Button1);
				}
			}
		}
		/// <summary>
		/// Polling pauses so no tick reads the module during the mode writes and their message
		/// boxes.
		/// </summary>
		private void btnApplyConfig_Click(object sender, System.EventArgs e)
		{
			timer1.Enabled = false;
			ApplyConfig(cbRangeFollowCH0.Checked, cbxChannel.SelectedIndex, cbxMode.SelectedIndex, true);
			timer1.Enabled = true;
		}
		/// <summary>
		/// Parses the filter text, writes it for the whole slot, shows the resulting frequency and
		/// reads the filter back. Any parse or conversion error is reported as an invalid value.
		/// </summary>
		private void ApplyFilter(string strFilter)
		{
			int iFilter;
			try
			{
				bool btmpValue;

				// Empty or non-numeric text throws FormatException and values beyond int throw
				// OverflowException; both are caught below. This method does not check the 1 to
				// 65000 range on the label.
				iFilter = Convert.ToInt32(strFilter);
				if (adamCom != null)
				{
					btmpValue = adamCom.Counter(m_iAddr).SetDigitalFilter(m_Adam5000Type, m_iSlot, iFilter);
				}
				else
				{
					btmpValue = adamUDP.Counter().SetDigitalFilter(m_Adam5000Type, m_iSlot, iFilter);
				}

				if (btmpValue == true)
				{
					// This is integer division, so the frequency is truncated before it becomes a
					// float. Example: a 3 us filter shows 333333 Hz. A value of 0 throws and is
					// reported as invalid input.
					float fFreq = 1000000/iFilter;
					MessageBox.Show("Set digital filter done!\nDigital filter frequency: "+fFreq.ToString()+" Hz","Information");
					// The read-back shows the value the module actually holds.
					RefreshFilter();
				}
				else
				{
					MessageBox.Show("Set digital filter failed!","Error",
						MessageBoxButtons.OK,MessageBoxIcon.Hand,MessageBoxDefaultButton.Button1);

				}
			
			}
			catch
			{
				MessageBox.Show("Invalid digital filter value!","Error",
					MessageBoxButtons.OK,MessageBoxIcon.Hand,MessageBoxDefaultButton.Button1);
			}
		
		}
		/// <summary>
		/// Pauses polling while the filter is written and read back.
		/// </summary>
		private void btnApplyFilter_Click(object sender, System.EventArgs e)
		{
			timer1.Enabled = false;
			ApplyFilter(txtFilter.Text);
			timer1.Enabled = true;
		}
		
		/// <summary>
		/// Parses and writes one channel's startup value, then reads it back into the cache and
		/// text box. bShowDone false suppresses the success message for bulk loads.
		/// </summary>
		private void ApplyStartup(int idxChannel, string strStartup, bool bShowDone)
		{
			try
			{
				bool btmpValue;
				int iChannel = idxChannel;
				// The value is not range-checked here. The text box MaxLength of 10 and the
				// digits-only key filter limit what the user can type.
				long lStartup = Convert.ToInt64(strStartup);
				if (adamCom != null)
				{
					btmpValue = adamCom.Counter(m_iAddr).SetStartupValue(m_iSlot, iChannel, lStartup);
				}
				else
				{
					btmpValue = adamUDP.Counter().SetStartupValue(m_iSlot, iChannel, lStartup);
				}

				if (btmpValue == true)
				{
					if (bShowDone == true)
					{
						MessageBox.Show("Set startup value done!","Information");
					}
					// The read-back writes txtOutputValue with this channel's value even when
					// another channel is selected; btnLoad restores the selected channel
					// afterwards.
					RefreshStartup(iChannel, true);
				}
				else
				{
					MessageBox.Show("Set startup value failed!","Error",
						MessageBoxButtons.OK,MessageBoxIcon.Hand,MessageBoxDefaultButton.Button1);
				}
			
			}
			catch
			{
				MessageBox.Show("Invalid startup value!","Error",
					MessageBoxButtons.OK,MessageBoxIcon.Hand,MessageBoxDefaultButton.Button1);
			}
		}
		/// <summary>
		/// Pauses polling while the selected channel's startup value is written.
		/// </summary>
		private void btnApplyStartup_Click(object sender, System.EventArgs e)
		{	
			timer1.Enabled = false;
			ApplyStartup(cbxChannel.SelectedIndex, txtOutputValue.Text, true);
			timer1.Enabled = true;
		}

		/// <summary>
		/// Starts counting on the selected channel through the native call, a flag register or a
		/// coil, depending on the path and address mode.
		/// </summary>
		private void btnStart_Click(object sender, System.EventArgs e)
		{
			timer1.Enabled = false;
			int iChannel = cbxChannel.SelectedIndex;
			bool btmpValue;

			if (adamCom != null)
			{
				if (m_bModbus == false)
				{
					btmpValue = adamCom.Counter(m_iAddr).SetStatus(m_iSlot, iChannel, true);
				}
				else
				{
					if (m_iFixedModAddr == 0)
					{
						// Writing 1 to the channel flag register sets bit 0, which starts
						// counting; writing 0 stops it.
						int wKey = m_StarAddr % 10000 + 16 + iChannel;
						int wOnOff = 0x0001;
						// The whole word is written, so the reset and overflow bits are written as
						// 0 at the same time.
						btmpValue = adamCom.Modbus(m_iAddr).PresetSingleReg(wKey, wOnOff);
					}
					else
					{
						// In fixed mode the first coil of a channel's four-coil block is
						// start/stop.
						int wKey = 1 + m_iSlot * 16 + iChannel * 4;
						bool wState = true;
						btmpValue = adamCom.Modbus(m_iAddr).ForceSingleCoil(wKey, wState);
					}
				}
			}
			else
			{
				btmpValue = adamUDP.Counter().SetStatus(m_iSlot, iChannel, true);
			}

			if (btmpValue == false)
			{
				MessageBox.Show("Set counter start failed!","Error",
					MessageBoxButtons.OK,MessageBoxIcon.Hand,MessageBoxDefaultButton.Button1);
			}

			// Polling resumes whatever the outcome.
			timer1.Enabled = true;
		}

		/// <summary>
		/// Stops counting on the selected channel, mirroring btnStart_Click with the on value
		/// cleared.
		/// </summary>
		private void btnStop_Click(object sender, System.EventArgs e)
		{
			timer1.Enabled = false;
			int iChannel = cbxChannel.SelectedIndex;
			bool btmpValue;

			if (adamCom != null)
			{
				if (m_bModbus == false)
				{
					btmpValue = adamCom.Counter(m_iAddr).SetStatus(m_iSlot, iChannel, false);
				}
				else
				{
					if (m_iFixedModAddr == 0)
					{
						// Example: with start 17, channel 1 writes register 17 + 16 + 1 = 34.
						int wKey = m_StarAddr % 10000 + 16 + iChannel;
						int wOnOff = 0x0000;
						btmpValue = adamCom.Modbus(m_iAddr).PresetSingleReg(wKey, wOnOff);
					}
					else
					{
						int wKey = 1 + m_iSlot * 16 + iChannel * 4;
						bool wState = false;
						btmpValue = adamCom.Modbus(m_iAddr).ForceSingleCoil(wKey, wState);
					}
				}
			}
			else
			{
				btmpValue = adamUDP.Counter().SetStatus(m_iSlot, iChannel, false);
			}

			if (btmpValue == false)
			{
				MessageBox.Show("Set counter stop failed!","Error",
					MessageBoxButtons.OK,MessageBoxIcon.Hand,MessageBoxDefaultButton.Button1);
			}

			timer1.Enabled = true;
		}

		/// <summary>
		/// Returns the selected channel's count to its startup value, using the native call, two
		/// flag register writes or two coil writes.
		/// </summary>
		private void btnClearCounter_Click(object sender, System.EventArgs e)
		{
			timer1.Enabled = false;
			int iChannel = cbxChannel.SelectedIndex;
			bool btmpValue;

			if (adamCom != null)
			{
				if (m_bModbus == false)
				{
					btmpValue = adamCom.Counter(m_iAddr).SetToStartup(m_iSlot, iChannel);
				}
				else
				{
					if (m_iFixedModAddr == 0)
					{
						// Writing 3 (start and reset bits) and then 1 (start only) clears the
						// counter and leaves it counting. Only the second write's result is kept.
						int wKey = m_StarAddr % 10000 + 16 + iChannel;
						int wOnOff = 0x0003;
						btmpValue = adamCom.Modbus(m_iAddr).PresetSingleReg(wKey, wOnOff);
						wKey = m_StarAddr % 10000 + 16 + iChannel;
						wOnOff = 0x0001;
						btmpValue = adamCom.Modbus(m_iAddr).PresetSingleReg(wKey, wOnOff);
					}
					else
					{
						// Coil offset 2 is the clear flag and offset 3 the overflow flag for the
						// channel. Only the result of the overflow write is checked.
						int wKey = 2 + m_iSlot * 16 + iChannel * 4;
						bool wState = true;
						btmpValue = adamCom.Modbus(m_iAddr).ForceSingleCoil(wKey, wState);
						wKey = 3 + m_iSlot * 16 + iChannel * 4;
						wState = false;
						btmpValue = adamCom.Modbus(m_iAddr).ForceSingleCoil(wKey, wState);
					}
				}
			}
			else
			{
				// The UDP path uses the same native call as non-Modbus COM.
				btmpValue = adamUDP.Counter().SetToStartup(m_iSlot, iChannel);
			}

			if (btmpValue == false)
			{
				MessageBox.Show("Set counter to startup value failed!","Error",
					MessageBoxButtons.OK,MessageBoxIcon.Hand,MessageBoxDefaultButton.Button1);
			}

			timer1.Enabled = true;
		}

		/// <summary>
		/// Shared key filter for the filter, acquisition time and startup boxes.
		/// </summary>
		private void txt_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Only digits and backspace get through, so pasted text can still contain other
			// characters and is caught by the Convert calls.
			if ((e.KeyChar.CompareTo('0')>=0) && (e.KeyChar.CompareTo('9')<=0))
			{
				e.Handled = false;
			}
			else if (e.KeyChar == 0x08)
			{
				e.Handled = false;
			}
			else
			{
				// Setting Handled drops the keystroke.
				e.Handled = true;
			}
		}

		/// <summary>
		/// Reads this slot's start and end address registers over Modbus COM into m_StarAddr and
		/// m_EndAddr. It uses adamCom, so only the Modbus COM constructor calls it.
		/// </summary>
		private void GetSatrtEndAddress()
		{
			// The byte overload returns the two registers as four bytes.
			byte[] _dValue;
			int iAddr = 0;

			// Each slot has two registers holding its start and end address, starting at 10021.
			// Example: slot 3 reads 10027 and 10028.
			int adReg = 10021 + m_iSlot*2;
			if (adamCom.Modbus(m_iAddr).ReadHoldingRegs(adReg, 2, out _dValue))
			{
                string v;
                // Each address is rebuilt from two bytes, high byte first, through hex text.
                // Example: bytes 0x9C and 0x41 give 0x9C41 = 40001.
                v = _dValue[0].ToString("X02") +
                    _dValue[1].ToString("X02");
                iAddr = int.Parse(v, System.Globalization.NumberStyles.HexNumber);
                m_StarAddr = iAddr;
                v = _dValue[2].ToString("X02") +
                    _dValue[3].ToString("X02");
                iAddr = int.Parse(v, System.Globalization.NumberStyles.HexNumber);
                m_EndAddr = iAddr;
			}
			else
			{
				// On failure both fields keep their previous values, which the constructor set to
				// 0.
				m_statusBarMain.Items[2].Text += "Modbus:GetAddressCondition() failed;";
			}
		}
	
		/** @brief Get which range the mudulue use. */
		private int GetAddrMode()
		{
			int[] wdValue;
			// Returned when either read fails.
			int iAddrMode = -1;
			int tmpAddr;

			if (adamCom != null)
			{
				// On COM the register value itself is the mode: 1 means fixed and 0 means
				// flexible. Any other value is passed on unchanged.
				tmpAddr = 10013;
				if (adamCom.Modbus(m_iAddr).ReadHoldingRegs(tmpAddr, 1, out wdValue))
				{
					return wdValue[0];

				}
				else
				{
					m_statusBarMain.Items[2].Text += "Modbus:ReadHoldingRegs(GetAddressMode) failed;";
				}
			}
			else
			{
				// The UDP path asks through an ASCII command instead of a register.
				if (ReadModType(ref iAddrMode)==true)
				{
					// The reply value is the reverse of this form's flag: 1 from the module
					// becomes flexible (0) and 0 becomes fixed (1).
					if (iAddrMode == 1)
					{
						return 0;
					}
					else
					{
						return 1;
					}
					
				}
				else
				{
					m_statusBarMain.Items[2].Text += "ReadModType() failed;";
				}

			}
			return -1;
		}

		/** @brief Read MOD type of module. */
		private bool ReadModType(ref int iModbusMode)
		{
			string strCmd;
			string strResp;
			strCmd = "";
			strResp = "";

			// The command text is sent as is, and the reply is parsed by position.
			strCmd = "$01PD\r";

			// A failed transaction leaves iModbusMode unchanged and returns false.
			if (adamUDP.AdamTransaction(strCmd, out strResp) == true)
			{
				// Only the fourth character of the reply is read. A reply shorter than four
				// characters throws here.
				strCmd = strResp.Substring(3,1);
				
				if (strCmd == "1")
				{
					iModbusMode = 1;
				}
				else if (strCmd == "0")
				{
					iModbusMode = 0;
				}
				else
				{
					// Any other character counts as an unrecognised reply, and iModbusMode is left
					// unchanged.
					return false;
				}
				return true;
				
			}

			return false;
		}

		/** @brief Read MOD address of module. */
		private bool ReadModAddr(int iSlot, ref int iFourDigits, ref int iLen, ref AdamSocket i_adamUDP)
		{
			string strCmd;
			string strResp;

			string s;

			strCmd = "";
			strResp = "";

			// The slot is inserted as two upper-case hex digits. Example: slot 10 gives 0A.
			strCmd = "$01PN" + iSlot.ToString("X02") + "FF\r";

				if (i_adamUDP.AdamTransaction(strCmd, out strResp) == true)
				{
					// Replies without '>' are treated as failure.
					if (strResp.IndexOf(">") != -1)
					{					
						// Characters 3 to 6 give the start address in hex and the rest give a
						// length code.
						s = strResp.Substring(3,4);
						// Example: if those four characters are 0011, the start address is 17.
						iFourDigits = int.Parse( s , System.Globalization.NumberStyles.HexNumber );

						s = strResp.Substring(7);
						// A reply whose tail is not hex throws; in the UDP constructor the
						// surrounding try block swallows it.
						iLen = int.Parse( s , System.Globalization.NumberStyles.HexNumber );
										
						return true;
					}
				}

			return false;
		}
		/** @brief Get a modules modbus address setting by UDP. */
		private bool GetModStartAndEndAddress(ref AdamSocket i_adamUDP ,ref int i_StartAddr,ref int i_EndAddr)
		{
			int _Len = 0;
			// ReadModAddr writes the start straight into the caller's variable before the end is
			// derived.
			if (ReadModAddr(this.m_iSlot, ref i_StartAddr, ref _Len ,ref  i_adamUDP) == true)
			{
				// Length codes 1 to 7 give ranges of 1, 2, 4, 8, 16, 32 and 64 addresses, so the
				// end is start + 2^(code-1) - 1. Code 0 or anything above 7 clears both to 0,
				// which the constructor treats as an address setup error.
				if (_Len == 0)
				{
					i_StartAddr = 0;
					i_EndAddr = 0;
				}
				else if (_Len == 1)
				{
					i_EndAddr = i_StartAddr;
				}
				else if (_Len == 2)
				{
					i_EndAddr = i_StartAddr + 1;
				}
				else if (_Len == 3)
				{
					i_EndAddr = i_StartAddr + 3;
				}
				else if (_Len == 4)
				{
					// Example: start 17 with code 4 gives end 24.
					i_EndAddr = i_StartAddr + 7;
				}
				else if (_Len == 5)
				{
					i_EndAddr = i_StartAddr + 15;
				}
				else if (_Len == 6)
				{
					i_EndAddr = i_StartAddr + 31;
				}
				else if (_Len == 7)
				{
					i_EndAddr = i_StartAddr + 63;
				}
				else
				{
					i_StartAddr = 0;
					i_EndAddr = 0;
				}
				// True means the module answered, even when the range was cleared to 0.
				return true;
			}
			return false;
		}
       
		private void btnClearOverflow_Click(object sender, System.EventArgs e)
		{
		
		}

        //Local alarm
        private void RefreshLocalDOAlarm(bool bInitial)
        {

            // With bInitial true the DO list is rebuilt with one row per output holding mode,
            // status, alarm type, source channel and limit. Otherwise only the status column of
            // Alarm rows is read again.
            Adam5000_CounterAlarmMode clocalAlamMode;
            Adam_LocalAlarmType clocalAlarmType;
            int ilocalAlarmSrcChannel;
            long llocalAlarmValue;
            if (adamCom != null)
            {
                if (bInitial)
                {
                    // Clearing first lets CheckIsLocalDOAlarmMapFrequencyCh rebuild the list after
                    // it changes a mapping.
                    listViewDO.Items.Clear();
                    for (int i = 0; i < m_iDOTotal; i++)
                    {
                        listViewDO.Items.Add(i.ToString());


                        // If this read fails, the row keeps only its channel text, so the refresh
                        // pass below skips it.
                        if (adamCom.Alarm(m_iAddr).GetLocalAlarmConfiguration(m_iSlot, i,
                            out clocalAlamMode, out clocalAlarmType,
                            out ilocalAlarmSrcChannel, out llocalAlarmValue))
                        {


                            if (clocalAlamMode == Adam5000_CounterAlarmMode.DO)
                            {
                                listViewDO.Items[i].SubItems.Add("DO");
                            }
                            else if (clocalAlamMode == Adam5000_CounterAlarmMode.ALARM)
                            {
                                listViewDO.Items[i].SubItems.Add("Alarm");
                            }
                            else if (clocalAlamMode == Adam5000_CounterAlarmMode.AUTO_CLEAR)
                            {
                                listViewDO.Items[i].SubItems.Add("Auto Clear");
                            }
                            else
                            {
                                listViewDO.Items[i].SubItems.Add("****");
                            }

                            if (clocalAlamMode == Adam5000_CounterAlarmMode.ALARM
                                || clocalAlamMode == Adam5000_CounterAlarmMode.AUTO_CLEAR)
                            {
                                bool bOnOff;
                                if (adamCom.Alarm(m_iAddr).GetLocalAlarmStatus(m_iSlot, i, out bOnOff))
                                {
                                    if (bOnOff)
                                    {
                                        listViewDO.Items[i].SubItems.Add("ON");
                                    }
                                    else
                                    {
                                        listViewDO.Items[i].SubItems.Add("OFF");
                                    }
                                }
                                else
                                {
                                    listViewDO.Items[i].SubItems.Add("****");
                                    m_statusBarMain.Items[2].Text += "GetLocalAlarmStatus() failed;";
                                }

                                if (clocalAlarmType == Adam_LocalAlarmType.Low)
                                {
                                    listViewDO.Items[i].SubItems.Add("Low");
                                }
                                else if (clocalAlarmType == Adam_LocalAlarmType.High)
                                {
                                    listViewDO.Items[i].SubItems.Add("High");
                                }
                                else
                                {
                                    listViewDO.Items[i].SubItems.Add("****");
                                }

                                // The source channel and limit fill the mapping and limit value
                                // columns.
                                listViewDO.Items[i].SubItems.Add(ilocalAlarmSrcChannel.ToString());
                                listViewDO.Items[i].SubItems.Add(llocalAlarmValue.ToString());
                            }
                            else
                            {
                                bool[] bDOValues;
                                // Plain DO rows show the output state, read for all outputs and
                                // indexed by this row.
                                if (adamCom.DigitalOutput(m_iAddr).GetValues(m_iSlot, m_iDOTotal, out bDOValues))
                                {
                                    if (bDOValues[i])
                                    {
                                        listViewDO.Items[i].SubItems.Add("ON");
                                    }
                                    else
                                    {
                                        listViewDO.Items[i].SubItems.Add("OFF");
                                    }
                                }
                                // Placeholders fill type, mapping and limit so every DO row has
                                // the same column count.
                                listViewDO.Items[i].SubItems.Add("****");
                                listViewDO.Items[i].SubItems.Add("****");
                                listViewDO.Items[i].SubItems.Add("****");
                            }
                        }

                        else
                        {
                            m_statusBarMain.Items[2].Text += "GetLocalAlarmConfiguration() failed;";
                        }
                    }
                }
                else
                {
                    for (int i = 0; i < m_iDOTotal; i++)
                    {
                        // Only rows labelled Alarm are refreshed. Auto Clear rows keep the status
                        // read when the list was built.
                        if (listViewDO.Items[i].SubItems.Count > 2 && listViewDO.Items[i].SubItems[1].Text == "Alarm")
                        {
                            bool bOnOff;
                            if (adamCom.Alarm(m_iAddr).GetLocalAlarmStatus(m_iSlot, i, out bOnOff))
                            {
                                if (bOnOff)
                                {
                                    // SubItems[2] is the status column.
                                    listViewDO.Items[i].SubItems[2].Text = "ON";
                                }
                                else
                                {
                                    listViewDO.Items[i].SubItems[2].Text = "OFF";
                                }
                            }
                            else
                            {
                                listViewDO.Items[i].SubItems[2].Text = "****";
                                m_statusBarMain.Items[2].Text += "GetLocalAlarmStatus() failed;";
                            }

                        }
                    }
                }
            }
            else
            {
                // The UDP branch builds the same layout through adamUDP.
                if (bInitial)
                {
                    listViewDO.Items.Clear();
                    for (int i = 0; i < m_iDOTotal; i++)
                    {
                        listViewDO.Items.Add(i.ToString());


                        if (adamUDP.Alarm().GetLocalAlarmConfiguration(m_iSlot, i,
                            out clocalAlamMode, out clocalAlarmType,
                            out ilocalAlarmSrcChannel, out llocalAlarmValue))
                        {


                            if (clocalAlamMode == Adam5000_CounterAlarmMode.DO)
                            {
                                listViewDO.Items[i].SubItems.Add("DO");
                            }
                            else if (clocalAlamMode == Adam5000_CounterAlarmMode.ALARM)
                            {
                                listViewDO.Items[i].SubItems.Add("Alarm");
                            }
                            else if (clocalAlamMode == Adam5000_CounterAlarmMode.AUTO_CLEAR)
                            {
                                listViewDO.Items[i].SubItems.Add("Auto Clear");
                            }
                            else
                            {
                                listViewDO.Items[i].SubItems.Add("****");
                            }

                            if (clocalAlamMode == Adam5000_CounterAlarmMode.ALARM
                                || clocalAlamMode == Adam5000_CounterAlarmMode.AUTO_CLEAR)
                            {
                                bool bOnOff;
                                if (adamUDP.Alarm().GetLocalAlarmStatus(m_iSlot, i, out bOnOff))
                                {
                                    if (bOnOff)
                                    {
                                        listViewDO.Items[i].SubItems.Add("ON");
                                    }
                                    else
                                    {
                                        listViewDO.Items[i].SubItems.Add("OFF");
                                    }
                                }
                                else
                                {
                                    listViewDO.Items[i].SubItems.Add("****");
                                    m_statusBarMain.Items[2].Text += "GetLocalAlarmStatus() failed;";
                                }

                                if (clocalAlarmType == Adam_LocalAlarmType.Low)
                                {
                                    listViewDO.Items[i].SubItems.Add("Low");
                                }
                                else if (clocalAlarmType == Adam_LocalAlarmType.High)
                                {
                                    listViewDO.Items[i].SubItems.Add("High");
                                }
                                else
                                {
                                    listViewDO.Items[i].SubItems.Add("****");
                                }

                                listViewDO.Items[i].SubItems.Add(ilocalAlarmSrcChannel.ToString());
                                listViewDO.Items[i].SubItems.Add(llocalAlarmValue.ToString());
                            }
                            else
                            {
                                bool[] bDOValues;
                                if (adamUDP.DigitalOutput().GetValues(m_iSlot, m_iDOTotal, out bDOValues))
                                {
                                    if (bDOValues[i])
                                    {
                                        listViewDO.Items[i].SubItems.Add("ON");
                                    }
                                    else
                                    {
                                        listViewDO.Items[i].SubItems.Add("OFF");
                                    }
                                }
                                listViewDO.Items[i].SubItems.Add("****");
                                listViewDO.Items[i].SubItems.Add("****");
                                listViewDO.Items[i].SubItems.Add("****");
                            }
                        }

                        else
                        {
                            m_statusBarMain.Items[2].Text += "GetLocalAlarmConfiguration() failed;";
                        }
                    }
                }
                else
                {
                    for (int i = 0; i < m_iDOTotal; i++)
                    {
                        if (listViewDO.Items[i].SubItems.Count > 2 && listViewDO.Items[i].SubItems[1].Text == "Alarm")
                        {
                            bool bOnOff;
                            if (adamUDP.Alarm().GetLocalAlarmStatus(m_iSlot, i, out bOnOff))
                            {
                                if (bOnOff)
                                {
                                    listViewDO.Items[i].SubItems[2].Text = "ON";
                                }
                                else
                                {
                                    listViewDO.Items[i].SubItems[2].Text = "OFF";
                                }
                            }
                            else
                            {
                                listViewDO.Items[i].SubItems[2].Text = "****";
                                m_statusBarMain.Items[2].Text += "GetLocalAlarmStatus() failed;";
                            }

                        }

                    }
                }
            }
        }

        /// <summary>
        /// If follow CH0 checked, disable channel selection
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbRangeFollowCH0_CheckedChanged(object sender, System.EventArgs e)
        {
            if (cbRangeFollowCH0.Checked)
            {
                // Selecting channel 0 runs the channel handler, so the display shows channel 0
                // while follow mode is on.
                cbxChannel.SelectedIndex = 0;
                // With the combo locked, btnApplyConfig passes channel 0 while the box is checked.
                cbxChannel.Enabled = false;
            }
            else
            {
                cbxChannel.Enabled = true;
            }
        }

        /// <summary>
        /// For each local alarm output in Alarm or Auto Clear mode, reads its source channel's
        /// mode. When that mode is 3, it rewrites the output as plain DO, tells the user and
        /// rebuilds the DO list.
        /// </summary>
        private void CheckIsLocalDOAlarmMapFrequencyCh()
        {
            Adam5000_CounterAlarmMode clocalAlamMode;
            Adam_LocalAlarmType clocalAlarmType;
            int ilocalAlarmSrcChannel;
            long llocalAlarmValue;

            if (adamCom != null)
            {

                for (int i = 0; i < m_iDOTotal; i++)
                {
                    if (adamCom.Alarm(m_iAddr).GetLocalAlarmConfiguration(m_iSlot, i, out clocalAlamMode, out clocalAlarmType, out ilocalAlarmSrcChannel, out llocalAlarmValue))
                    {
                        if (clocalAlamMode == Adam5000_CounterAlarmMode.ALARM
                            || clocalAlamMode == Adam5000_CounterAlarmMode.AUTO_CLEAR)
                        {
                            byte byTmp;
                            // A local alarm whose source channel is in mode 3 is switched back to
                            // plain DO while keeping its other settings, and the DO list is
                            // rebuilt.
                            if (adamCom.Counter(m_iAddr).GetMode(m_iSlot, ilocalAlarmSrcChannel, out byTmp))
                            {
                                if (byTmp == 3)
                                {
                                    if (adamCom.Alarm(m_iAddr).SetLocalAlarmConfiguration(m_iSlot, i,
                                       Adam5000_CounterAlarmMode.DO, clocalAlarmType, ilocalAlarmSrcChannel, llocalAlarmValue))
                                    {
                                        MessageBox.Show("Frequency mode do not support local alarm.\n" +
                                            "The local alarm " + i + " function is disable!", "Information");
                                        // The list is rebuilt inside the loop, once for each
                                        // output that was switched.
                                        RefreshLocalDOAlarm(true);
                                    }
                                    else
                                    {
                                        m_statusBarMain.Items[2].Text += "SetLocalAlarmConfiguration() failed;";
                                    }
                                }
                            }
                            else
                            {
                                // A failed mode read leaves that output's mapping as it was.
                                m_statusBarMain.Items[2].Text += "Counter().GetMode() failed;";
                            }
                        }
                    }
                    else
                    {
                        m_statusBarMain.Items[2].Text += "GetLocalAlarmConfiguration() failed;";

                    }
                }
            }
            else
            {
                for (int i = 0; i < m_iDOTotal; i++)
                {
                    if (adamUDP.Alarm().GetLocalAlarmConfiguration(m_iSlot, i, out clocalAlamMode, out clocalAlarmType, out ilocalAlarmSrcChannel, out llocalAlarmValue))
                    {
                        if (clocalAlamMode == Adam5000_CounterAlarmMode.ALARM
                            || clocalAlamMode == Adam5000_CounterAlarmMode.AUTO_CLEAR)
                        {
                            byte byTmp;
                            if (adamUDP.Counter().GetMode(m_iSlot, ilocalAlarmSrcChannel, out byTmp))
                            {
                                if (byTmp == 3)
                                {
                                    if (adamUDP.Alarm().SetLocalAlarmConfiguration(m_iSlot, i,
                                       Adam5000_CounterAlarmMode.DO, clocalAlarmType, ilocalAlarmSrcChannel, llocalAlarmValue))
                                    {
                                        MessageBox.Show("Frequency mode do not support local alarm.\n" +
                                            "The local alarm " + i + " function is disable!", "Information");
                                        RefreshLocalDOAlarm(true);
                                    }
                                    else
                                    {
                                        m_statusBarMain.Items[2].Text += "SetLocalAlarmConfiguration() failed;";
                                    }
                                }
                            }
                            else
                            {
                                m_statusBarMain.Items[2].Text += "Counter().GetMode() failed;";
                            }
                        }
                    }
                    else
                    {
                        m_statusBarMain.Items[2].Text += "GetLocalAlarmConfiguration() failed;";
                    }
                }
            }

        }

        /// <summary>
        /// Writes the filter and acquisition time texts, plus each channel's cached mode and
        /// startup value, to an XML dataset named after the module type.
        /// </summary>
        private void btnSave_Click(object sender, System.EventArgs e)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "xml files (*.xml)|*.xml";
            // The filter has only one entry, so index 2 falls back to the first.
            saveFileDialog.FilterIndex = 2;
            saveFileDialog.RestoreDirectory = true;
            saveFileDialog.FileName = "CFG_" + this.m_Adam5000Type.ToString();

            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    //Create the DataSet
                    System.Data.DataSet myDataSet = new System.Data.DataSet("CFG_" + this.m_Adam5000Type.ToString());

                    //Create the DataTable
                    System.Data.DataTable myDataTable = new System.Data.DataTable("Module");
                    // The module table stores the text boxes' contents, not a fresh read from the
                    // module.
                    myDataTable.Columns.Add("DigitalFilter");
                    myDataTable.Columns.Add("FreqAcqTime");

                    System.Data.DataRow _dtr = myDataTable.NewRow();
                    _dtr["DigitalFilter"] = this.txtFilter.Text;
                    _dtr["FreqAcqTime"] = this.txtFreqAcqTime.Text;
                    myDataTable.Rows.Add(_dtr);
                    myDataSet.Tables.Add(myDataTable);

                    //Create the DataTable
                    myDataTable = new System.Data.DataTable("CntRange");
                    for (int i = 0; i < this.m_iChTotal; i++)
                        myDataTable.Columns.Add("Ch" + i.ToString());
                    _dtr = myDataTable.NewRow();
                    // There is one column per channel, so m_byModes and m_lStartup must hold
                    // m_iChTotal entries.
                    for (int i = 0; i < myDataTable.Columns.Count; i++)
                    {
                        // These are the modes cached by the last RefreshConfiguration of each
                        // channel.
                        _dtr[i] = m_byModes[i].ToString();
                    }
                    myDataTable.Rows.Add(_dtr);
                    myDataSet.Tables.Add(myDataTable);

                    //Create the DataTable
                    myDataTable = new System.Data.DataTable("CntStartup");
                    for (int i = 0; i < this.m_iChTotal; i++)
                        myDataTable.Columns.Add("Ch" + i.ToString());
                    _dtr = myDataTable.NewRow();
                    for (int i = 0; i < myDataTable.Columns.Count; i++)
                    {
                        // These are the values cached by the last RefreshStartup of each channel,
                        // which stay 0 for channels never read.
                        _dtr[i] = m_lStartup[i].ToString();
                    }
                    myDataTable.Rows.Add(_dtr);
                    myDataSet.Tables.Add(myDataTable);

                    Cursor.Current = Cursors.WaitCursor;
                    ClassBasicFcn.SaveXmlDataset(saveFileDialog.FileName, ref myDataSet);
                    Cursor.Current = Cursors.Default;
                }
                catch (Exception E)
                {
                    // Any exception from building or writing the file is shown as a message, and
                    // nothing is retried.
                    string msg = E.Message;
                    string title = ("Exception");
                    MessageBox.Show(msg, title, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                }
            }
        }

        /// <summary>
        /// Reads a saved XML configuration and checks that it belongs to this module type. It then
        /// applies the filter, acquisition time, each channel's mode and each channel's startup
        /// value in that order, without pausing the timer.
        /// </summary>
        private void btnLoad_Click(object sender, System.EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();

            openFileDialog.Filter = "xml files (*.xml)|*.xml";
            openFileDialog.FilterIndex = 0;
            openFileDialog.RestoreDirectory = true;

            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    System.Data.DataSet myDataSet;
                    if (ClassBasicFcn.GetXmlDataset(openFileDialog.FileName, out myDataSet))
                    {
                        // The DataSet name stores the module type, so a file saved for another
                        // type is rejected.
                        if (myDataSet.DataSetName != "CFG_" + this.m_Adam5000Type.ToString())
                        {
                            MessageBox.Show("The file is illegal!\n" +
                                "Please select the configuration file of " + this.m_Adam5000Type.ToString(), "Error",
                                MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                            return;
                        }

                        // Update repaints the form between steps, since the applies below show
                        // message boxes and block the UI thread.
                        this.Update();

                        //I layer table
                        System.Data.DataTable myDataTable = myDataSet.Tables["Module"];
                        if (myDataTable != null)
                        {
                            // Each apply shows its own message and refreshes from the module. An
                            // empty filter or acquisition time throws and is reported as an
                            // invalid value.
                            this.ApplyFilter(myDataTable.Rows[0]["DigitalFilter"].ToString());
                            this.ApplyFreqAcqTime(myDataTable.Rows[0]["FreqAcqTime"].ToString());
                        }

                        this.Update();

                        myDataTable = myDataSet.Tables["CntRange"];
                        if (myDataTable != null)
                        {
                            // Rows[0] throws on an empty table; the catch below reports it.
                            System.Data.DataRow myDataRow = myDataTable.Rows[0];
                            Cursor.Current = Cursors.WaitCursor;
                            // Columns beyond this form's channel count are skipped. The startup
                            // refresh below only touches the selected channel.
                            int iChCount = Math.Min(myDataTable.Columns.Count, m_iChTotal);
                            for (int i = 0; i < iChCount; i++)
                            {
                                // Only the last channel shows the done message, so loading eight
                                // channels does not pop up eight messages. Failures are still
                                // reported for each channel.
                                if (i == (iChCount - 1))
                                {
                                    // A successful apply rereads channel i's configuration, so
                                    // after the loop the mode combo and panels show the last
                                    // channel written.
                                    this.ApplyConfig(false, i, Convert.ToInt32(myDataRow[i].ToString()), true);
                                }
                                else
                                {
                                    this.ApplyConfig(false, i, Convert.ToInt32(myDataRow[i].ToString()), false);
                                }
                            }
                            // Puts the startup box back to the selected channel after the
                            // per-channel reads changed it.
                            this.RefreshStartup(this.cbxChannel.SelectedIndex, true);
                            Cursor.Current = Cursors.Default;
                        }

                        this.Update();

                        // Startup values are applied after the modes, so each channel's startup
                        // write follows any mode change applied above.
                        myDataTable = myDataSet.Tables["CntStartup"];
                        if (myDataTable != null)
                        {
                            System.Data.DataRow myDataRow = myDataTable.Rows[0];
                            Cursor.Current = Cursors.WaitCursor;
                            int iChCount = Math.Min(myDataTable.Columns.Count, m_iChTotal);
                            for (int i = 0; i < iChCount; i++)
                            {
                                if (i == (iChCount - 1))
                                {
                                    this.ApplyStartup(i, myDataRow[i].ToString(), true);
                                }
                                else
                                {
                                    this.ApplyStartup(i, myDataRow[i].ToString(), false);
                                }
                            }
                            // As above, the box is restored to the selected channel after
                            // ApplyStartup filled it for each channel in turn.
                            this.RefreshStartup(this.cbxChannel.SelectedIndex, true);
                            Cursor.Current = Cursors.Default;
                        }
                    }
                }
                catch (Exception E)
                {
                    string msg = E.Message;
                    string title = ("Exception");
                    MessageBox.Show(msg, title, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                }
            }
        }

        // Apply the Frequency acquisition time
        private void ApplyFreqAcqTime(string strFreqAcqTime)
        {
            try
            {
                bool btmpValue;
                int iFreqAcqTime;

                // Empty or non-numeric text throws and is caught below before anything is written.
                iFreqAcqTime = Convert.ToInt32(strFreqAcqTime);
                // This limit matches the 1 to 1000 ms range on the label. Values outside it are
                // rejected before anything is written to the module.
                if ( iFreqAcqTime < 1 || iFreqAcqTime > 1000 )
                {
                    MessageBox.Show("Invalid frequency acquisition time value! (1~1000)", "Error",
                        MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                    return;
                }

                if (adamCom != null)
                {
                    // The acquisition time is slot-wide and takes the module type, as the filter
                    // does.
                    btmpValue = adamCom.Counter(m_iAddr).SetFreqAcqTime(m_Adam5000Type, m_iSlot, iFreqAcqTime);
                }
                else
                {
                    btmpValue = adamUDP.Counter().SetFreqAcqTime(m_Adam5000Type, m_iSlot, iFreqAcqTime);
                }

                if (btmpValue == true)
                {
                    MessageBox.Show("Set frequency acquisition time done!\n", "Information");
                    // The read-back shows the value the module actually holds.
                    RefreshFreqAcqTime();
                }
                else
                {
                    MessageBox.Show("Set frequency acquisition time failed!", "Error",
                        MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                }

            }
            catch
            {
                MessageBox.Show("Invalid frequency acquisition time value!", "Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
            }

        }

        /// <summary>
        /// Pauses polling while the acquisition time is written and read back.
        /// </summary>
        private void btnFreqAcqTime_Click(object sender, EventArgs e)
        {
            timer1.Enabled = false;

            ApplyFreqAcqTime(txtFreqAcqTime.Text);

            timer1.Enabled = true;
        }

    }
}
