/*
 * Shows a page for a digital I/O module with two tabs. The channel tab uses ControlDIO to light
 * and toggle DI, relay and DO channels. The Modbus tab lists each channel's coil address, value
 * and mode. Construction reads the DI and DO coil base addresses from the XML content, sizes the
 * mode arrays from the model's channel totals and adds one list row per channel, in DI, relay, DO
 * order. On Load the channel rows are set up, I/O modes are read over the UDP socket and timer1
 * starts polling coils over the Modbus socket for the selected tab, while button and WDT handlers
 * pause the timer during their writes. Relay coils start at the DO base address and DO coils
 * follow them, an order that every coil read and write here keeps.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Advantech.Adam;
using Advantech.IOUserCtl;

namespace Advantech.AdamForm
{
	/// <summary>
	/// Digital I/O channel page
	/// </summary>
	public class FormAdam62XXDIO_Extended : System.Windows.Forms.Form
	{
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.TabControl tabControlChannel;
        private System.Windows.Forms.TabPage tabPageChannel;
        private System.Windows.Forms.TabPage tabPageModbus;
        private System.Windows.Forms.ListView listViewModbus;
        private System.Windows.Forms.ColumnHeader columnHeaderLocation;
        private System.Windows.Forms.ColumnHeader columnHeaderType;
        private System.Windows.Forms.ColumnHeader columnHeaderValDec;
        private System.Windows.Forms.ColumnHeader columnHeaderDescription;
        private System.Windows.Forms.ColumnHeader ColumnHeaderMode;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.StatusStrip m_statusBarMain;
        /// <summary>
        /// The UDP socket carries I/O configuration and WDT mask requests; adamModbus carries every
        /// coil read and write, and the tick handler reconnects it when its Connected flag is
        /// false.
        /// </summary>
        private Advantech.Adam.AdamSocket adamUDP;
        private Advantech.Adam.AdamSocket adamModbus;
        private Advantech.Adam.Adam6000Type m_Adam6000Type;
        private string m_szXmlContent;
        protected int m_iDoTotal;
        protected int m_iDiTotal;
        private int m_iCntTotal;
        protected int m_iRelayTotal;
        /// <summary>
        /// First DI and DO coil addresses, read from the XML content by the first constructor; the
        /// second constructor leaves both at 0.
        /// </summary>
        private int m_iDiStart;
        private int m_iDoStart;
        /// <summary>
        /// Only element 3 is read here, as the polling interval in milliseconds set on Load.
        /// </summary>
        private int[] m_iTimeout;
        /// <summary>
        /// DI entries fill the first m_iDiTotal slots and counter entries follow them, as
        /// RefreshIOMode writes them; the three bool arrays below use the same layout.
        /// </summary>
        private byte[] m_byDiMode;
        private byte[] m_byDoMode;
        private bool[] m_bRecordLastCount;
        private bool[] m_bDigitalFilter;
        private bool[] m_bInvert;
        /// <summary>
        /// Counts consecutive failed ticks; a successful tick resets it, and a value above 5 stops
        /// polling.
        /// </summary>
        private int m_iFailCount;
        /// <summary>
        /// Counts successful ticks for the status text and for the collection run on every multiple
        /// of 50.
        /// </summary>
        private int m_iScanCount;
        private bool[] m_bWDT;
        private System.Windows.Forms.TreeView tcpTree;
        private System.Collections.ArrayList m_adamList;
        private int m_iIndex;
        private System.Windows.Forms.Form m_UpdateForm;
        /// <summary>
        /// Taken from element 1 of the FwVer array of the selected list entry, and only when a
        /// device list was passed in.
        /// </summary>
        private int m_iFwVer;
        /// <summary>
        /// Set only for the 6268 model, and gates the WDT mask read during construction.
        /// </summary>
        private bool m_isSupportWDT;
        private TlsServer m_tlsServer;
        protected Advantech.IOUserCtl.ControlDIO controlDIO;

        /// <summary>
        /// Row count that the ControlDIO set-up loops run over, whatever the model's real channel
        /// totals are.
        /// </summary>
        private const int MAX_CHANNEL_IN_GUI = 18;

        #region Constructor

        /// <summary>
        /// Used when the page belongs to an entry in the device list: i_iIndex selects the entry
        /// whose firmware version is read, and the XML content supplies the coil base addresses.
        /// </summary>
        public FormAdam62XXDIO_Extended(ref System.Windows.Forms.StatusStrip statusBarMain,
									    ref System.Windows.Forms.TreeView tree,
									    int i_iIndex,
                                        ref System.Collections.ArrayList adamList,
                                        ref AdamSocket adamUDP,
                                        ref AdamSocket adamModbus,
									    Advantech.Adam.Adam6000Type i_Adam6000Type,
                                        int[] i_iTimeout,
                                        string i_szXmlContent,
                                        TlsServer tlsServer)
		{
            // The wait cursor stays until the Load handler sets it back to default.
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

            InitializeComponent();	
			
			m_statusBarMain = statusBarMain;
			this.adamUDP = adamUDP;
            this.adamModbus = adamModbus;
			m_Adam6000Type = i_Adam6000Type;
			m_iTimeout = i_iTimeout;
            m_tlsServer = tlsServer;

            tcpTree = tree;
			m_iIndex = i_iIndex;
			m_adamList = adamList;
			m_UpdateForm = this;
            m_szXmlContent = i_szXmlContent;

            // Both bases must be known before InitialConstructor, because it numbers the Modbus
            // list rows from them.
            UtClass.GetFlexibleModbusAddressInfo(m_szXmlContent, "ref0x", "DI status", FlexibleModbusAddr_QueryType.Base, out m_iDiStart);
            UtClass.GetFlexibleModbusAddressInfo(m_szXmlContent, "ref0x", "DO status", FlexibleModbusAddr_QueryType.Base, out m_iDoStart);

            InitialConstructor();
		}

        /// <summary>
        /// Builds the page without a tree, device list or XML content, so m_iDiStart and m_iDoStart
        /// stay 0 and every row number and coil address counts from 0; m_iFwVer also stays 0.
        /// </summary>
        public FormAdam62XXDIO_Extended(ref System.Windows.Forms.StatusStrip statusBarMain,
                                        ref Advantech.Adam.AdamSocket adamUDP,
                                        ref Advantech.Adam.AdamSocket adamModbus,
                                        Advantech.Adam.Adam6000Type i_Adam6000Type,
                                        int[] i_iTimeout,
                                        TlsServer tlsServer)
        {
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

            InitializeComponent();

            m_statusBarMain = statusBarMain;
            this.adamUDP = adamUDP;
            this.adamModbus = adamModbus;
            m_Adam6000Type = i_Adam6000Type;
            m_iTimeout = i_iTimeout;
            m_tlsServer = tlsServer;

            tcpTree = null;
            m_iIndex = 0;
            m_adamList = null;
            m_UpdateForm = this;

            InitialConstructor();
        }

        /// <summary>
        /// Initial constructor
        /// </summary>
        private void InitialConstructor()
        {
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            
            //Get DI/DO/Cnt/Relay channel totals
            m_iDiTotal = Advantech.Adam.DigitalInput.GetChannelTotal(m_Adam6000Type);
            // DO and relay totals are both looked up with the Adam26200 family and the given
            // model.
            m_iDoTotal = Advantech.Adam.DigitalOutput.GetDoChannelTotal(AdamType.Adam26200, m_Adam6000Type);
            m_iRelayTotal = Advantech.Adam.DigitalOutput.GetRelayChannelTotal(AdamType.Adam26200, m_Adam6000Type);
            m_iCntTotal = Advantech.Adam.Counter.GetChannelTotal(m_Adam6000Type);

            if (m_adamList != null)
                m_iFwVer = ((AdamInformation)m_adamList[m_iIndex]).FwVer[1];

            lblTitle.Text = UtClass.GetAdam6000Description(m_Adam6000Type);
            // Only the 6268 model gets its status label, the WDT flag and the visible
            // communication WDT setting in the control.
            if (m_Adam6000Type == Advantech.Adam.Adam6000Type.Adam6268)
            {
                m_statusBarMain.Items[0].Text = "AMAT-6268:";
                m_isSupportWDT = true;
                controlDIO.SetCommWdtVisable(true);
            }

            //Initial I/O mode
            m_byDiMode = new byte[m_iDiTotal + m_iCntTotal];
            // Relays and DOs share one mode array, sized as their combined total.
            m_byDoMode = new byte[m_iDoTotal + m_iRelayTotal];
            m_bRecordLastCount = new bool[m_iDiTotal + m_iCntTotal];
            m_bDigitalFilter = new bool[m_iDiTotal + m_iCntTotal];
            m_bInvert = new bool[m_iDiTotal + m_iCntTotal];
            m_bWDT = new bool[MAX_CHANNEL_IN_GUI];

            //Display all Modbus mapping address
            int iAdrs = m_iDiStart;
            for (int i = 0; i < m_iDiTotal; i++)
            {
                listViewModbus.Items.Add(new System.Windows.Forms.ListViewItem(iAdrs.ToString("00000")));
                listViewModbus.Items[i].SubItems.Add("Bit");
                listViewModbus.Items[i].SubItems.Add("*");
                listViewModbus.Items[i].SubItems.Add("DI " + i.ToString());
                listViewModbus.Items[i].SubItems.Add("DI");
                iAdrs++;
            }
            iAdrs = m_iDoStart;
            for (int i = m_iDiTotal; i < (m_iDiTotal + m_iRelayTotal); i++)
            {
                listViewModbus.Items.Add(new System.Windows.Forms.ListViewItem(iAdrs.ToString("00000")));
                listViewModbus.Items[i].SubItems.Add("Bit");
                listViewModbus.Items[i].SubItems.Add("*");
                listViewModbus.Items[i].SubItems.Add("Relay " + (i - m_iDiTotal).ToString());
                listViewModbus.Items[i].SubItems.Add("DO");
                iAdrs++;
            }
            // iAdrs is not reset here, so DO addresses continue straight after the last relay
            // address.
            for (int i = (m_iDiTotal + m_iRelayTotal); i < (m_iDoTotal + m_iRelayTotal + m_iDiTotal); i++)
            {
                listViewModbus.Items.Add(new System.Windows.Forms.ListViewItem(iAdrs.ToString("00000")));
                listViewModbus.Items[i].SubItems.Add("Bit");
                listViewModbus.Items[i].SubItems.Add("*");
                listViewModbus.Items[i].SubItems.Add("DO " + (i - (m_iDiTotal + m_iRelayTotal)).ToString());
                listViewModbus.Items[i].SubItems.Add("DO");
                iAdrs++;
            }

            // Reads the current WDT mask into the control before polling starts.
            if (m_isSupportWDT)
            {
                RefreshWDT();
            }

            // Each constructor runs this once, so each handler is subscribed a single time per
            // form.
            controlDIO.OnBtnApplyWDT_Click += new ControlDIO.EventHandler_OnbtnApplyWDT_Click(btnApplyWDT_Click);
            controlDIO.OnBtnDIOCh_Click += new ControlDIO.EventHandler_OnbtnDIOCh_Click(btnDIOCh_Click);
        }

        /// <summary>
        /// iCh arrives relative to its own group; a DO index is shifted past the relays to reach
        /// its coil. Example: with 2 relays and DO base 17, DO channel 1 becomes iCh 3 and coil 20.
        /// A successful write is followed by RefreshLight so the control shows the read-back state.
        /// </summary>
        private void btnDIOCh_Click(ControlDIO.DIOType dioType, int iCh, bool bValue)
        {
            try
            {
                timer1.Enabled = false;
                if (dioType == ControlDIO.DIOType.DO) iCh += m_iRelayTotal;

                int iAddr = m_iDoStart + iCh;

                timer1.Enabled = false;
                if (adamModbus.Modbus().ForceSingleCoil(iAddr, bValue))
                {
                    RefreshLight();
                }
                else
                {
                    MessageBox.Show("Failed to set DO CH: " + iCh.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                }
            }
            catch (Exception)
            {
            }

            // Any exception is caught and ignored above, so this line always restarts polling.
            timer1.Enabled = true;
        }

        /// <summary>
        /// Builds the fail-safe value array in coil order, relays first and DOs after. Example: 2
        /// relays and 3 DOs give a length of 5, with the DO values at indexes 2 to 4.
        /// </summary>
        private void btnApplyWDT_Click(bool CommWdt)
        {
            bool[] fsv = new bool[m_iRelayTotal + m_iDoTotal];
            timer1.Enabled = false;
            if (m_iRelayTotal != 0)
            {
                bool[] bWdt = new bool[m_iRelayTotal];
                controlDIO.GetFsvUserAssignedValue(true, ref bWdt, ControlDIO.DIOType.Relay);
                Array.Copy(bWdt, fsv, bWdt.Length);
            }
            if (m_iDoTotal != 0)
            {
                bool[] bWdt = new bool[m_iDoTotal];
                controlDIO.GetFsvUserAssignedValue(false, ref bWdt, ControlDIO.DIOType.DO);
                Array.Copy(bWdt, 0, fsv, m_iRelayTotal, bWdt.Length);
            }
            ApplyWDT_Click(CommWdt, fsv, true);
            timer1.Enabled = true;
        }

        /// <summary>
        /// Apply WDT settings
        /// </summary>
        /// <param name="bCommFSV"></param>
        /// <param name="bWDT"></param>
        private void ApplyWDT_Click(bool bCommFSV, bool[] bWDT, bool bShowOk)
        {
            // On success the mask is read back through RefreshWDT so the control matches the
            // device; a failure shows an error whatever bShowOk is.
            if (adamUDP.DigitalOutput().SetWDTMask(bCommFSV, false, bWDT))
            {
                if (bShowOk == true) MessageBox.Show("Set WDT mask done!", "Information");
                RefreshWDT();
            }
            else
            {
                MessageBox.Show("Set WDT mask failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
        }
        #endregion Constructor

        #region Destructor
		protected override void Dispose(bool disposing)
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
        #endregion Destructor

        /// <summary>
		/// Initialize the channel items
		/// </summary>
		/// <param name="i_bVisable">true/false</param>
		/// <param name="i_bIsDI">Digital Input</param>
		/// <param name="i_iDI">DI index</param>
		/// <param name="i_iDO">DO index</param>
		/// <param name="panelCh">panelCh</param>
		/// <param name="btnCh">btnCh</param>
		/// <param name="cbxWDT">cbxWDT</param>
		protected void InitChannelItems(bool i_bVisable, bool i_bIsDI, ref int i_iDI, ref int i_iDO,
										ref System.Windows.Forms.Panel panelCh, ref System.Windows.Forms.Button btnCh, ref System.Windows.Forms.CheckBox cbxWDT)
		{
			// i_iDI and i_iDO are passed by ref and advanced here, so successive calls number
			// their channels one after another, and their sum gives the list row. Example: after
			// two DI calls i_iDI is 2, so the first DO call relabels row 2 as "DO 0".
			if(i_bVisable)
			{
                //Panel
				panelCh.Visible = true;
                int iIndex = i_iDI + i_iDO;

                if (i_bIsDI)
				{
					btnCh.Text = "DI " + i_iDI;
					// DI buttons are disabled and their WDT checkbox is hidden, because only
					// outputs can be written.
					btnCh.Enabled = false;
                    listViewModbus.Items[iIndex].SubItems[3].Text = "DI " + i_iDI;

                    i_iDI++;
					cbxWDT.Visible = false;
				}
				else
				{
					btnCh.Text = "DO " + i_iDO;
                    listViewModbus.Items[iIndex].SubItems[3].Text = "DO " + i_iDO;
                    i_iDO++;
				}
			}
			else	//Invisable
			{
				panelCh.Visible = false;
			}
		}


        #region Windows Form Designer generated code

        private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Advantech.AdamForm.FormAdam62XXDIO_Extended));
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.lblTitle = new System.Windows.Forms.Label();
            this.tabControlChannel = new System.Windows.Forms.TabControl();
            this.tabPageChannel = new System.Windows.Forms.TabPage();
            this.controlDIO = new Advantech.IOUserCtl.ControlDIO();
            this.tabPageModbus = new System.Windows.Forms.TabPage();
            this.listViewModbus = new System.Windows.Forms.ListView();
            this.columnHeaderLocation = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderType = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderValDec = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderDescription = new System.Windows.Forms.ColumnHeader();
            this.ColumnHeaderMode = new System.Windows.Forms.ColumnHeader();
            this.tabControlChannel.SuspendLayout();
            this.tabPageChannel.SuspendLayout();
            this.tabPageModbus.SuspendLayout();
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // lblTitle
            // 
            this.lblTitle.Location = new System.Drawing.Point(8, 5);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(584, 27);
            this.lblTitle.TabIndex = 2;
            this.lblTitle.Text = "ADAM-62XX (MODBUS)";
            // 
            // tabControlChannel
            // 
            this.tabControlChannel.Controls.Add(this.tabPageChannel);
            this.tabControlChannel.Controls.Add(this.tabPageModbus);
            this.tabControlChannel.Location = new System.Drawing.Point(8, 32);
            this.tabControlChannel.Name = "tabControlChannel";
            this.tabControlChannel.SelectedIndex = 0;
            this.tabControlChannel.Size = new System.Drawing.Size(584, 529);
            this.tabControlChannel.TabIndex = 0;
            // 
            // tabPageChannel
            // 
            this.tabPageChannel.Controls.Add(this.controlDIO);
            this.tabPageChannel.Location = new System.Drawing.Point(4, 23);
            this.tabPageChannel.Name = "tabPageChannel";
            this.tabPageChannel.Size = new System.Drawing.Size(576, 502);
            this.tabPageChannel.TabIndex = 0;
            this.tabPageChannel.Text = "Channel setting";
            // 
            // controlDIO
            // 
            this.controlDIO.Location = new System.Drawing.Point(3, 3);
            this.controlDIO.Name = "controlDIO";
            this.controlDIO.Size = new System.Drawing.Size(560, 496);
            this.controlDIO.TabIndex = 39;
            // 
            // tabPageModbus
            // 
            this.tabPageModbus.Controls.Add(this.listViewModbus);
            this.tabPageModbus.Location = new System.Drawing.Point(4, 22);
            this.tabPageModbus.Name = "tabPageModbus";
            this.tabPageModbus.Size = new System.Drawing.Size(576, 503);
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
            this.columnHeaderDescription,
            this.ColumnHeaderMode});
            this.listViewModbus.HideSelection = false;
            this.listViewModbus.Location = new System.Drawing.Point(8, 8);
            this.listViewModbus.Name = "listViewModbus";
            this.listViewModbus.Size = new System.Drawing.Size(528, 491);
            this.listViewModbus.TabIndex = 0;
            this.listViewModbus.UseCompatibleStateImageBehavior = false;
            this.listViewModbus.View = System.Windows.Forms.View.Details;
            // 
            // columnHeaderLocation
            // 
            this.columnHeaderLocation.Text = "Address";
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
            this.columnHeaderDescription.Width = 120;
            // 
            // ColumnHeaderMode
            // 
            this.ColumnHeaderMode.Text = "Mode";
            this.ColumnHeaderMode.Width = 160;
            // 
            // FormAdam62XXDIO_Extended
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(604, 567);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.tabControlChannel);
            this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormAdam62XXDIO_Extended";
            this.Text = "FormAdam62XXDIOEx";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Closing += new System.ComponentModel.CancelEventHandler(this.FormAdam62XXDIOEx_Closing);
            this.Load += new System.EventHandler(this.FormAdam62XXDIO_Extended_Load);
            this.tabControlChannel.ResumeLayout(false);
            this.tabPageChannel.ResumeLayout(false);
            this.tabPageModbus.ResumeLayout(false);
            this.ResumeLayout(false);

		} //InitializeComponent()

		#endregion Windows Form Designer generated code

        #region Event handlers

        /// <summary>
        /// InitChannels must run before RefreshIOMode and before the timer starts, so the control
        /// rows exist before the first lights update.
        /// </summary>
        private void FormAdam62XXDIO_Extended_Load(object sender, System.EventArgs e)
        {
            InitChannels();

            RefreshIOMode();

            System.Windows.Forms.Cursor.Current = Cursors.Default;

            // Both counters restart at 0 each time the form loads.
            m_iFailCount = 0;
            m_iScanCount = 0;
            timer1.Interval = m_iTimeout[3];
            timer1.Enabled = true;
        }

        /// <summary>
        /// Sets up the channel rows of the control; here only the 6268's (see InitAmat6268).
        /// </summary>
        protected virtual void InitChannels()
        {
            if (m_Adam6000Type == Advantech.Adam.Adam6000Type.Adam6268)
            {
                InitAmat6268();
            }
        }

        /// <summary>
        /// Each of the three loops covers all 18 GUI rows, and the group flag passed is true only
        /// for indexes below that group's channel total: the DIO rows are split at m_iDiTotal, the
        /// relay fail-safe rows at m_iRelayTotal and the DO fail-safe rows at m_iDoTotal.
        /// </summary>
        private void InitAmat6268()
        {
            for (int i = 0; i < MAX_CHANNEL_IN_GUI; i++)
            {
                if (i < m_iDiTotal)
                    controlDIO.InitDIOChannelItems(true, true, i, "btnCh", ControlDIO.DIOType.DIO);
                else
                    controlDIO.InitDIOChannelItems(true, false, i, "btnCh", ControlDIO.DIOType.DIO);
            }

            for (int i = 0; i < MAX_CHANNEL_IN_GUI; i++)
            {
                //Set relay fsv wdt items
                if (i < m_iRelayTotal)
                    controlDIO.InitRelayChannelItems(false, true, i, "btnChRelay", ControlDIO.DIOType.Relay);
                else
                    controlDIO.InitRelayChannelItems(false, false, i, "btnChRelay", ControlDIO.DIOType.Relay);
            }

            for (int i = 0; i < MAX_CHANNEL_IN_GUI; i++)
            {
                //Set DO fsv wdt items
                if (i < m_iDoTotal)
                    controlDIO.InitDIOChannelItems(false, true, i, "btnChDo", ControlDIO.DIOType.DO);
                else
                    controlDIO.InitDIOChannelItems(false, false, i, "btnChDo", ControlDIO.DIOType.DO);
            }
        }

        /// <summary>
        /// Refresh the DI/DO status
        /// </summary>
        private bool RefreshLight()
        {
            bool[] bDIO, bRelay;
            bool bResult = true;

            #region DI

            if (m_iDiTotal > 0)
            {
                bResult = adamModbus.Modbus().ReadCoilStatus(m_iDiStart, m_iDiTotal, out bDIO);
                if (bResult)
                {
                    controlDIO.UpdateDIOLight(true, bDIO, ControlDIO.DIOType.DIO);
                }
                else
                {
                    return bResult;
                }
            }
            #endregion DI

            #region Relay
            if (m_iRelayTotal > 0)
            {
                bResult = adamModbus.Modbus().ReadCoilStatus(m_iDoStart, m_iRelayTotal, out bRelay);
                if (bResult)
                {
                    controlDIO.UpdateRelayLight(false, bRelay, ControlDIO.DIOType.Relay);
                }
                else
                {
                    return bResult;
                }
            }
            #endregion Relay

            #region DO
            if (m_iDoTotal > 0)
            {
                // DO
                bResult = adamModbus.Modbus().ReadCoilStatus(m_iDoStart + m_iRelayTotal, m_iDoTotal, out bRelay);
                if (bResult)
                {
                    controlDIO.UpdateDIOLight(false, bRelay, ControlDIO.DIOType.DO);
                }
                else
                {
                    return bResult;
                }
            }
            #endregion DO
            return bResult;
        }

        /// <summary>
        /// unChecked timer
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormAdam62XXDIOEx_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            timer1.Enabled = false;
        }

        /// <summary>
        /// Reads one config byte per channel over UDP. DI bytes are split into mode and flags, and
        /// modes 0 to 4 are shown as text, while other values leave the row unchanged. DO bytes are
        /// copied from the model's DO start. Counter bytes are parsed into the slots after the DI
        /// ones. If the read fails, it returns false and the constructor's "DI" and "DO" mode texts
        /// stay.
        /// </summary>
        private bool RefreshIOMode()
        {
            if (adamUDP.DigitalInput().GetIOConfig(out byte[] ioMode))
            {
                int i, j, iModeTotal, iModeStart;
                int iDiTotal = Advantech.Adam.DigitalInput.GetChannelTotal(m_Adam6000Type);

                //DI+ Counter
                for (i = 0; i < iDiTotal; i++)
                {
                    Advantech.Adam.DigitalInput.ParseIOConfig(ioMode[i], out m_byDiMode[i], out m_bRecordLastCount[i], out m_bDigitalFilter[i], out m_bInvert[i]);
                    if (m_byDiMode[i] == 0) listViewModbus.Items[i].SubItems[4].Text = "DI";
                    else if (m_byDiMode[i] == 1) listViewModbus.Items[i].SubItems[4].Text = "Counter";
                    else if (m_byDiMode[i] == 2) listViewModbus.Items[i].SubItems[4].Text = "Low->High latch";
                    else if (m_byDiMode[i] == 3) listViewModbus.Items[i].SubItems[4].Text = "High->Low latch";
                    else if (m_byDiMode[i] == 4) listViewModbus.Items[i].SubItems[4].Text = "Frequency";
                }

                //DO
                iModeStart = Advantech.Adam.DigitalOutput.GetChannelStart(m_Adam6000Type);
                iModeTotal = Advantech.Adam.DigitalOutput.GetChannelTotal(m_Adam6000Type);
                for (i = 0; i < iModeTotal; i++)
                {
                    m_byDoMode[i] = ioMode[iModeStart + i];
                    // The DO mode text is written to the rows that follow the DI rows.
                    if (m_byDoMode[i] == 0) listViewModbus.Items[iDiTotal + i].SubItems[4].Text = "DO";
                    else if (m_byDoMode[i] == 1) listViewModbus.Items[iDiTotal + i].SubItems[4].Text = "Pulse output";
                    else if (m_byDoMode[i] == 2) listViewModbus.Items[iDiTotal + i].SubItems[4].Text = "Low->High delay";
                    else if (m_byDoMode[i] == 3) listViewModbus.Items[iDiTotal + i].SubItems[4].Text = "High->Low delay";
                }

                iModeStart = Advantech.Adam.Counter.GetChannelStart(m_Adam6000Type);
                iModeTotal = Advantech.Adam.Counter.GetChannelTotal(m_Adam6000Type);
                for (j = 0; j < iModeTotal; j++)
                {
                    Advantech.Adam.Counter.ParseIOConfig(ioMode[iModeStart + j], out m_byDiMode[iDiTotal + j], out m_bRecordLastCount[iDiTotal + j], out m_bDigitalFilter[iDiTotal + j], out m_bInvert[iDiTotal + j]);
                }

                return true;
            }
            return false;
        }

        /// <summary>
        /// Refresh the modbus value
        /// </summary>
        private bool RefreshModbusValue()
        {
            int iDIAddr = m_iDiStart;
            int iDOAddr = m_iDoStart;
            int i, iTotal;
            bool[] byValue, byValue2, ary;
            bool bResult = true;
            int iDOTotal = m_iDoTotal + m_iRelayTotal;
            iTotal = m_iDiTotal + iDOTotal;
            ary = new bool[iTotal];

                #region Modbus
                if (m_iDiTotal > 0)
                {
                    // DI
                    if (bResult = adamModbus.Modbus().ReadCoilStatus(iDIAddr, m_iDiTotal, out byValue))
                    {
                        Array.Copy(byValue, 0, ary, 0, m_iDiTotal);
                    }//if
                }//if

                // A failed DI read skips the output read, and on failure the list keeps its
                // previous values.
                if (bResult && iDOTotal > 0)
                {
                    // DO
                    if (bResult = adamModbus.Modbus().ReadCoilStatus(iDOAddr, iDOTotal, out byValue2))
                    {

                        Array.Copy(byValue2, 0, ary, m_iDiTotal, iDOTotal);
                    }//if

                }//if
                #endregion Modbus

            if (bResult)
            {
                // Fill to listview
                for (i = 0; i < iTotal; i++)
                {
                    if (ary[i])
                    {
                        listViewModbus.Items[i].SubItems[2].Text = "1";
                    }
                    else
                    {
                        listViewModbus.Items[i].SubItems[2].Text = "0";
                    }
                }//for
            }
            return bResult;
        }

        /// <summary>
        /// Refresh WDT
        /// </summary>
        /// <param name="i_iCh">i_iCh</param>
        /// <param name="iCount">iCount</param>
        /// <param name="cbxWDT">cbxWDT</param>
        private void RefreshWDTCheck(int i_iCh, ref int i_iCount, ref System.Windows.Forms.CheckBox cbxWDT, ref bool[] i_bWDT)
        {
            if (m_iDiTotal < i_iCh + 1 && i_iCount < 16)
            {
                cbxWDT.Checked = i_bWDT[i_iCount];
                i_iCount++;
            }
        }

        /// <summary>
        /// The mask holds relay entries first and DO entries after them. The DO slice is copied
        /// only when the mask is long enough, and otherwise a failure note is appended to the text
        /// of status item 2.
        /// </summary>
        private void RefreshWDT()
        {
            if (adamUDP.DigitalOutput().GetWDTMask(out bool bCommWdt, out bool bCommFsv, out bool[] wdtMask))
            {
                controlDIO.SetCommWdtValue(bCommWdt);
                if (m_iRelayTotal != 0)
                {
                    bool[] relay = new bool[m_iRelayTotal];
                    Array.Copy(wdtMask, 0, relay, 0, relay.Length);
                    controlDIO.UpdateFsv(true, relay, ControlDIO.DIOType.Relay);
                }

                if (m_iDoTotal != 0)
                {
                    if (wdtMask.Length >= m_iRelayTotal + m_iDoTotal)
                    {
                        bool[] digIO = new bool[m_iDoTotal];
                        Array.Copy(wdtMask, m_iRelayTotal, digIO, 0, digIO.Length);
                        controlDIO.UpdateFsv(false, digIO, ControlDIO.DIOType.DO);
                    }
                    else
                    {
                        m_statusBarMain.Items[2].Text += "GetWDTMask() failed;";
                    }
                }
            }
            else
            {
                m_statusBarMain.Items[2].Text += "GetWDTMask() failed;";
            }
        }//RefreshWDT()

        /// <summary>
        /// Timer event handle
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timer1_Tick(object sender, System.EventArgs e)
        {
            bool bResult;
            m_statusBarMain.Items[1].ForeColor = Color.Black;
            m_statusBarMain.Items[1].Text = "Polling (Interval=" + timer1.Interval + "ms): ";

            if (tabControlChannel.SelectedIndex == 0)
            {
                bResult = RefreshLight();
            }
            else
            {
                bResult = RefreshModbusValue();
            }

            if (bResult)
            {
                // A success resets the failure count, so only consecutive failures suspend
                // polling.
                m_iScanCount++;

                m_iFailCount = 0;
                m_statusBarMain.Items[1].BackColor = Color.Lime;
                m_statusBarMain.Items[1].Text += m_iScanCount + " times...";
            }
            else
            {
                // When the Modbus socket reports it is disconnected, the handler reconnects over
                // TCP to the same IP and port. A successful reconnect returns early, so it neither
                // counts as a failure nor reaches the collection check.
                if (adamModbus != null && adamModbus.Connected == false)
                {
                    adamModbus.Disconnect();
                    if (adamModbus.Connect(adamModbus.GetIP(), System.Net.Sockets.ProtocolType.Tcp, adamModbus.GetPort()))
                    {
                        m_statusBarMain.Items[1].BackColor = Color.Lime;
                        m_statusBarMain.Items[1].Text += "Reconnect() done.";
                        return;
                    }
                    else
                    {
                        m_statusBarMain.Items[1].BackColor = Color.Yellow;
                        m_statusBarMain.Items[1].Text += "Reconnect() failed!";
                    }//else
                }

                m_iFailCount++;
                m_statusBarMain.Items[1].BackColor = Color.Yellow;
                m_statusBarMain.Items[1].Text += m_iFailCount + " failures...";
            }

            // The sixth consecutive failure stops the timer. The channel button and WDT handlers
            // set it running again, and m_iFailCount is not reset then, so one more failure
            // suspends polling again.
            if (m_iFailCount > 5)
            {
                timer1.Enabled = false;
                m_statusBarMain.Items[1].BackColor = Color.Red;
                m_statusBarMain.Items[1].ForeColor = Color.White;
                m_statusBarMain.Items[1].Text += " polling suspended!!";
                MessageBox.Show("Failed more than 5 times! Please check the physical connection!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }

            // Also true while m_iScanCount is still 0, so ticks that fail before the first success
            // also force a collection.
            if (m_iScanCount % 50 == 0)
            {
                GC.Collect();
            }
        }

        /// <summary>
        /// The reverse of RefreshWDTCheck: it stores the checkbox state into the array only for
        /// channels past the DI count and while the counter is below m_iDoTotal, advancing the
        /// counter on each store.
        /// </summary>
        private void ApplyWDT(int i_iCh, ref int i_iCount, ref CheckBox cbxWDT, ref bool[] i_bWDT)
        {
            if (m_iDiTotal < (i_iCh + 1) && i_iCount < m_iDoTotal)
            {
                i_bWDT[i_iCount] = cbxWDT.Checked;
                i_iCount++;
            }
        }

        #endregion Event handlers

	}//class
}//namespace
