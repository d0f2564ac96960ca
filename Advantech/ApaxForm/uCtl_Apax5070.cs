/*
 * Displays one controller's identity, firmware versions, address mode and data streaming state in
 * a WinForms panel, and lets the user reflash firmware by double-clicking a version label.
 * SetInformation copies the device name, description, IP and first firmware version out of an
 * AdamInformation object and keeps it and the socket. If the module status is normal, it also
 * scans the I/O slots and starts two one-second timers. The status poll timer reads the device
 * into fields, and the display timer copies those fields onto labels. DownloadClickProcedure
 * pauses both timers, downloads over its own UDP socket, then writes the new version back and
 * raises the reconnect flag for the owner.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Net.Sockets;

using Advantech.Adam;
using Advantech.IOUserCtl;
using Advantech.AdamForm;

namespace Advantech.ApaxForm
{
	/// <summary>
	/// Status panel for one controller: shows name, description and firmware versions, and polls
	/// address mode and data streaming once a second after SetInformation has run.
	/// </summary>
	public class uCtl_Apax5070 : UserControl
    {
        #region "Data member"
        /// <summary>
        /// Each value is an index into imageList; the order must match the SetKeyName entries in
        /// InitializeComponent.
        /// </summary>
        public static int LED_YELLOW_OFF = 0;
        public static int LED_YELLOW_ON = 1;
        public static int LED_AMBER_OFF = 2;
        public static int LED_AMBER_ON = 3;
        public static int LED_BLUE_OFF = 4;
        public static int LED_BLUE_ON = 5;
        public static int LED_GREEN_OFF = 6;
        public static int LED_GREEN_ON = 7;
        public static int LED_RED_OFF = 8;
        public static int LED_RED_ON = 9;
        public static int LED_PURPLE_OFF = 10;
        public static int LED_PURPLE_ON = 11;
        public static int LED_WHITE_OFF = 12;
        public static int LED_WHITE_ON = 13;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ImageList imageList;
        private System.Windows.Forms.PictureBox pbMS;
        private System.Windows.Forms.PictureBox pbNS;
        private System.Windows.Forms.PictureBox pbIO;
        private System.Windows.Forms.Label labMS;
        private System.Windows.Forms.Label labNS;
        private System.Windows.Forms.Label labIO;
        private System.Windows.Forms.Label labNK;
        private System.Windows.Forms.Label labDSP;
        private System.Windows.Forms.Label labFPGA;
        private System.Windows.Forms.Label labNKVal;
        private System.Windows.Forms.Label labDSPVal;
        private System.Windows.Forms.Label labFPGAVal;
        private System.Windows.Forms.Label labDeviceName;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.GroupBox gbxDescription;
        private System.Windows.Forms.TextBox txtDescription;
        private System.Windows.Forms.Timer timerLEDDisplay;
        private System.Windows.Forms.Timer timerStatusPoll;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label labAddMode;
        private System.Windows.Forms.Label labDataStreaming;

        /// <summary>
        /// Dotted IP text built in SetInformation; it is the only target the download socket
        /// connects to.
        /// </summary>
        private string m_szIP;
        /// <summary>
        /// Kept from SetInformation; DownloadClickProcedure writes the cleared status and the
        /// rebuilt firmware bytes back into this object.
        /// </summary>
        private AdamInformation m_adamObject = null;
        private AdamSocket m_adamSocket = null;
        /// <summary>
        /// Set only when SetInformation finds a non-zero module status, and passed to
        /// FormApaxDownload so the dialog knows the device state.
        /// </summary>
        private bool m_bIsBootLoader = false;
        private bool m_bIsDownloading = false;
        private bool m_bNeedReconnect = false;

        /// <summary>
        /// Written by timerStatusPoll_Tick and read by timerLEDDisplay_Tick, so these two fields
        /// carry the polled state from one timer to the other.
        /// </summary>
        bool m_bIsFixedMode = false;
        bool m_bStreamingEnable = false;
        /// <summary>
        /// Filled by RefreshAllIOConfiguration; the flag is only ever set to true and the count
        /// only grows.
        /// </summary>
        bool m_bHasBootLoaderIO = false;
        int m_iTotalIO = 0;
        int m_iTick = 0;
        /// <summary>
        /// Download index passed for the 5070 firmware label; the kernel label passes 210 instead.
        /// </summary>
        int m_iIdxID = 112;


        /// <summary>
        /// Read by the owner to see whether a download is in progress and whether a reconnect is
        /// due; the owner can clear bNeedReconnect through its setter.
        /// </summary>
        public bool bIsDownloading { get { return m_bIsDownloading; } }
        public bool bNeedReconnect { get { return m_bNeedReconnect; } 
                                       set { m_bNeedReconnect = value; } }
        public bool bHasBootLoadIO { get { return m_bHasBootLoaderIO; } }
        #endregion

		public uCtl_Apax5070()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// Indexes come from the LED_ constants, which follow the image key order set in
			// InitializeComponent.
			pbMS.Image = this.imageList.Images[LED_GREEN_OFF];
			pbNS.Image = this.imageList.Images[LED_GREEN_ON];
			pbIO.Image = this.imageList.Images[LED_GREEN_OFF];
		}

		/// <summary>
		/// Must be called before any timer runs, since the tick handlers use m_adamSocket without a
		/// null check.
		/// </summary>
		public void SetInformation(ref AdamInformation adamObject, ref AdamSocket i_adamSocket)
		{
			m_adamObject = adamObject;
			m_adamSocket = i_adamSocket;

			txtDescription.Text  = m_adamObject.Description;
			labDeviceName.Text   = m_adamObject.DeviceName;
			// Firmware bytes are shown in hex, e.g. FwVer {0x01, 0x2A} gives "01.2A".
			labNKVal.Text = m_adamObject.FwVer[0].ToString("X2") + "." + m_adamObject.FwVer[1].ToString("X2");
			m_szIP = m_adamObject.IP[0] + "." + m_adamObject.IP[1] + "." + m_adamObject.IP[2] + "." + m_adamObject.IP[3];

			// Both status words zero means normal firmware is running; otherwise the device is
			// treated as in boot loader, and no polling or kernel download is set up.
			if(m_adamObject.ModuleStatus[0] == 0 && m_adamObject.ModuleStatus[1] == 0)
			{
				// The kernel label is hooked up here and not in the designer, so kernel download
				// is offered only while normal firmware runs.
				labDSPVal.DoubleClick += new EventHandler(this.labDSPVal_DoubleClick);
				this.toolTip.SetToolTip(this.labDSPVal, "Double click to download firmware.");

				// Runs synchronous Modbus reads before the timers start, so the slot flags are set
				// before the first tick.
				RefreshAllIOConfiguration();

				this.timerLEDDisplay.Start();
				this.timerStatusPoll.Start();
			}
			else
			{
				m_bIsBootLoader = true;
			}
		}

        /// <summary>
        /// Reads the slot mask, then reads a block for each occupied slot to look for boot loader
        /// markers. If the mask read fails, nothing is changed.
        /// </summary>
        void RefreshAllIOConfiguration()
        {
            int[] iData;
            if (m_adamSocket.Modbus().ReadHoldingRegs(20001, 2, out iData))
            {
                // Two 16-bit registers are joined into one slot mask, high word first, e.g.
                // {0x0001, 0x0003} gives 65539, so bits 0, 1 and 16 are set.
                int module_map = iData[0] * 65536 + iData[1];

                // Only bits below AdamControl.APAX_MaxSlot are tested; higher bits in the mask are
                // ignored.
                for (int i = 0; i < AdamControl.APAX_MaxSlot; i++)
                {
                    if ((module_map & (1 << i)) != 0)
                    {
                        // Each slot has its own 1800-register block; offset 3 holds the word
                        // checked against the boot loader markers.
                        m_adamSocket.Modbus().ReadAdvantechRegs(i * 1800 + 3, 2, out iData);
                        // Any one of the three marker values is enough to flag a slot as being in
                        // boot loader.
                        if (iData[0] == 0xFAAF || iData[0] == 0xFBBF || iData[0] == 0xFDDF)
                            m_bHasBootLoaderIO = true;
                        m_iTotalIO++;
                    }
                }
            }
        }

		/// <summary>
		/// Lets the owner overwrite a version label directly, without touching m_adamObject.
		/// </summary>
		public void SetFWVer (string i_szFWVer, int i_iFWIdx)
		{
			// Index 0 is the 5070 label, 1 the kernel label, 2 the FPGA label; other values are
			// ignored.
			if (i_iFWIdx == 0)
				this.labNKVal.Text = i_szFWVer;
			else if (i_iFWIdx == 1)
				this.labDSPVal.Text = i_szFWVer;
			else if (i_iFWIdx == 2)
				this.labFPGAVal.Text = i_szFWVer;
		}

        private void labNKVal_DoubleClick(object sender, System.EventArgs e)
        {
            // This label's handler is wired in InitializeComponent, so 5070 firmware download
            // stays available even in boot loader.
            DownloadClickProcedure(m_iIdxID, 0x50700000u, "bin files (*.bin)|*.bin");
        }

        private void labDSPVal_DoubleClick(object sender, System.EventArgs e)
        {
            DownloadClickProcedure(210, 0x50700000u, "ldr files (*.ldr)|*.ldr");
        }

        /// <summary>
        /// Polling is stopped for the whole download so the status reads don't run on the device
        /// while it is being reflashed; every return path turns both timers back on.
        /// </summary>
        bool DownloadClickProcedure(int i_idx, uint uiModuleName, string szFilter)
        {
            this.timerStatusPoll.Enabled = false;
            this.timerLEDDisplay.Enabled = false;

            string szFirmwareFile;
            AdamSocket adam_NK_socket = new AdamSocket(AdamType.Apax5070);
            // The result has three outcomes: success goes on to the download, an incorrect file
            // shows an error, and any other code falls through silently to the common exit.
            int iFileErr = ClassBasicFcn.OpenFileProcessYN("Download firmware?", "Confirm", szFilter, out szFirmwareFile);
            if (iFileErr == ClassBasicFcn.FILE_ERROR_SUCCESS)
            {
                // Stays true from file selection until the method returns, so bIsDownloading
                // reports the whole download.
                m_bIsDownloading = true;

                // The download uses its own UDP socket on port 5222, separate from m_adamSocket
                // used for polling.
                if (adam_NK_socket.Connect(this.m_szIP, ProtocolType.Udp, 5222) == true)
                {
                    // Set Time out value to 5 sec.
                    adam_NK_socket.SetTimeout(5000, 5000, 5000);
					// The dialog gets the download index, the module code, the separate socket,
					// the chosen file and the boot loader flag.
					FormApaxDownload dlgDownload = new FormApaxDownload(i_idx, uiModuleName, ref adam_NK_socket, szFirmwareFile, m_bIsBootLoader, false);
                    if (dlgDownload.ShowDialog() == DialogResult.OK)
                    {
                        MessageBox.Show("Download firmware done!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        // Zeroing the status marks the device as out of boot loader in the shared
                        // information object.
                        this.m_adamObject.ModuleStatus[0] = 0;
                        this.m_adamObject.ModuleStatus[1] = 0;
						// Get the new firmware version.
                        byte[] byData;
                        // Asks the device for its ready reply using the same index as the
                        // download; the version is read out of that reply.
                        adam_NK_socket.SYS_CheckReady(i_idx, out byData);
						// Bytes 7 and 8 of the ready reply carry the new version, formatted like
						// the initial one.
						string szNewFWVer = byData[7].ToString("X2") + "." + byData[8].ToString("X2");

						// Index 210 is the kernel label path; every other index takes the 5070
						// label path.
						if (i_idx == 210)
							this.labDSPVal.Text = szNewFWVer;
						else
						{
							// Rebuilds the four-byte version for SetFwVer: reply bytes 7..9 go to
							// slots 0..2, byte 9 moves to slot 3, and slot 2 is set to 11.
							byte[] byFW = {0x00, 0x00, 0x00, 0x00};
							// Example: reply bytes 7..9 = {0x01, 0x2A, 0x05} give {0x01, 0x2A,
							// 0x05, 0x00}, then slot 3 becomes 0x05 and slot 2 becomes 11, for
							// {0x01, 0x2A, 0x0B, 0x05}.
							Array.Copy(byData, 7, byFW, 0, 3);
							byFW[3] = byFW[2];
							byFW[2] = 11;
							this.m_adamObject.SetFwVer(byFW, 0);
							this.labNKVal.Text = szNewFWVer;
						}
						
						m_bIsDownloading = false;

                        // Tells the owner that m_adamSocket should be reconnected after the device
                        // restarts.
                        this.m_bNeedReconnect = true;

                        this.timerStatusPoll.Enabled = true;
                        this.timerLEDDisplay.Enabled = true;
                        return true;
                    }
                    else
                    {
                        // A failed dialog falls through to the common exit, which turns the timers
                        // back on and returns false.
                        MessageBox.Show("Download firmware failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        dlgDownload.Dispose();
                        dlgDownload = null;
                    }
                }
                else
                {
                    // If the UDP connect fails, no dialog is shown; the socket is disconnected and
                    // the common exit runs.
                    MessageBox.Show("Fail to connect!");
                    if (adam_NK_socket != null)
                    {
                        adam_NK_socket.Disconnect();
                        adam_NK_socket = null;
                    }
                }
            }
            else if(iFileErr == ClassBasicFcn.FILE_ERROR_INCORRECT_FILE)
            {
                MessageBox.Show("Incorrect file!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            // Common exit for cancel, incorrect file, connect failure and failed download; each of
            // these returns false.
            m_bIsDownloading = false;
            this.timerStatusPoll.Enabled = true;
            this.timerLEDDisplay.Enabled = true;
            return false;
        }

        #region "Timer"
        /// <summary>
        /// Does no device I/O; it only shows the fields set by the last status poll, so a label can
        /// be one tick behind the device.
        /// </summary>
        private void timerLEDDisplay_Tick(object sender, System.EventArgs e)
        {
            if (this.m_bIsFixedMode)
                labAddMode.Text = "Fixed";
            else
                labAddMode.Text = "Flex.";

            if (m_bStreamingEnable)
                this.labDataStreaming.Text = "ON";
            else
                this.labDataStreaming.Text = "OFF";

            // The counter wraps at 120 so that it stays evenly divisible by flash patterns of
            // length 2, 3, 4, 5 or 6.
            m_iTick = (m_iTick + 1) % 120;
        }

        /// <summary>
        /// iFlashColor holds imageList indices (LED_ constants), one per frame, and m_iTick picks
        /// which frame to show.
        /// </summary>
        void FlashLED(PictureBox pbLED, int[] iFlashColor)
        {
            // Picks the pattern frame for this tick, e.g. m_iTick 7 with {GREEN_ON, GREEN_OFF}
            // gives GREEN_OFF.
            pbLED.Image = this.imageList.Images[iFlashColor[m_iTick % iFlashColor.Length]];
        }

        /// <summary>
        /// WinForms timers raise Tick on the UI thread, so these two device reads run there every
        /// second while polling is enabled.
        /// </summary>
        private void timerStatusPoll_Tick(object sender, System.EventArgs e)
        {
            // Address Mode
            bool bGetAddressMode;
            // On a failed read the previous value is kept, so the label shows the last known mode.
            if (m_adamSocket.Configuration().GetModbusAddressMode(out bGetAddressMode))
            {
                m_bIsFixedMode = bGetAddressMode;
            }

            int[] aiValue;
            // Reads one register; if the read fails, the previous streaming state is kept, the
            // same as for address mode.
            if (m_adamSocket.Modbus().ReadAdvantechRegs(60021, 1, out aiValue))
            {
                // Any non-zero register value counts as streaming on.
                if (aiValue[0] != 0)
                {
                    m_bStreamingEnable = true;
                }
                else
                {
                    m_bStreamingEnable = false;
                }
            }
        }
        #endregion

        #region Component Designer generated code
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					// The components container owns imageList, toolTip and both timers, since they
					// were constructed with it in InitializeComponent.
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Designer layout. The imageList key order must match the LED_ constants. Both timers are
		/// set to 1000 ms but not started here; they start only in SetInformation.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uCtl_Apax5070));
			this.imageList = new System.Windows.Forms.ImageList(this.components);
			this.pbMS = new System.Windows.Forms.PictureBox();
			this.pbNS = new System.Windows.Forms.PictureBox();
			this.pbIO = new System.Windows.Forms.PictureBox();
			this.labMS = new System.Windows.Forms.Label();
			this.labNS = new System.Windows.Forms.Label();
			this.labIO = new System.Windows.Forms.Label();
			this.labNK = new System.Windows.Forms.Label();
			this.labDSP = new System.Windows.Forms.Label();
			this.labFPGA = new System.Windows.Forms.Label();
			this.labNKVal = new System.Windows.Forms.Label();
			this.labDSPVal = new System.Windows.Forms.Label();
			this.labFPGAVal = new System.Windows.Forms.Label();
			this.labDeviceName = new System.Windows.Forms.Label();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.gbxDescription = new System.Windows.Forms.GroupBox();
			this.txtDescription = new System.Windows.Forms.TextBox();
			this.timerLEDDisplay = new System.Windows.Forms.Timer(this.components);
			this.timerStatusPoll = new System.Windows.Forms.Timer(this.components);
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.labAddMode = new System.Windows.Forms.Label();
			this.labDataStreaming = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.pbMS)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pbNS)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pbIO)).BeginInit();
			this.gbxDescription.SuspendLayout();
			this.SuspendLayout();
			// 
			// imageList
			// 
			this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
			this.imageList.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList.Images.SetKeyName(0, "yellow-off");
			this.imageList.Images.SetKeyName(1, "yellow-on");
			this.imageList.Images.SetKeyName(2, "amber-off");
			this.imageList.Images.SetKeyName(3, "amber-on");
			this.imageList.Images.SetKeyName(4, "blue-off");
			this.imageList.Images.SetKeyName(5, "blue-on");
			this.imageList.Images.SetKeyName(6, "green-off");
			this.imageList.Images.SetKeyName(7, "green-on");
			this.imageList.Images.SetKeyName(8, "red-off");
			this.imageList.Images.SetKeyName(9, "red-on");
			this.imageList.Images.SetKeyName(10, "purple-off");
			this.imageList.Images.SetKeyName(11, "purple-on");
			this.imageList.Images.SetKeyName(12, "white-off");
			this.imageList.Images.SetKeyName(13, "white-on");
			// 
			// pbMS
			// 
			this.pbMS.Location = new System.Drawing.Point(40, 56);
			this.pbMS.Name = "pbMS";
			this.pbMS.Size = new System.Drawing.Size(16, 16);
			this.pbMS.TabIndex = 0;
			this.pbMS.TabStop = false;
			this.pbMS.Visible = false;
			// 
			// pbNS
			// 
			this.pbNS.Location = new System.Drawing.Point(40, 78);
			this.pbNS.Name = "pbNS";
			this.pbNS.Size = new System.Drawing.Size(16, 16);
			this.pbNS.TabIndex = 2;
			this.pbNS.TabStop = false;
			this.pbNS.Visible = false;
			// 
			// pbIO
			// 
			this.pbIO.Location = new System.Drawing.Point(40, 100);
			this.pbIO.Name = "pbIO";
			this.pbIO.Size = new System.Drawing.Size(16, 16);
			this.pbIO.TabIndex = 4;
			this.pbIO.TabStop = false;
			this.pbIO.Visible = false;
			// 
			// labMS
			// 
			this.labMS.AutoSize = true;
			this.labMS.ForeColor = System.Drawing.SystemColors.ControlText;
			this.labMS.Location = new System.Drawing.Point(12, 58);
			this.labMS.Name = "labMS";
			this.labMS.Size = new System.Drawing.Size(21, 12);
			this.labMS.TabIndex = 6;
			this.labMS.Text = "MS";
			this.labMS.Visible = false;
			// 
			// labNS
			// 
			this.labNS.AutoSize = true;
			this.labNS.ForeColor = System.Drawing.SystemColors.ControlText;
			this.labNS.Location = new System.Drawing.Point(12, 80);
			this.labNS.Name = "labNS";
			this.labNS.Size = new System.Drawing.Size(19, 12);
			this.labNS.TabIndex = 7;
			this.labNS.Text = "NS";
			this.labNS.Visible = false;
			// 
			// labIO
			// 
			this.labIO.AutoSize = true;
			this.labIO.ForeColor = System.Drawing.SystemColors.ControlText;
			this.labIO.Location = new System.Drawing.Point(13, 102);
			this.labIO.Name = "labIO";
			this.labIO.Size = new System.Drawing.Size(17, 12);
			this.labIO.TabIndex = 8;
			this.labIO.Text = "IO";
			this.labIO.Visible = false;
			// 
			// labNK
			// 
			this.labNK.AutoSize = true;
			this.labNK.ForeColor = System.Drawing.SystemColors.ControlText;
			this.labNK.Location = new System.Drawing.Point(9, 72);
			this.labNK.Name = "labNK";
			this.labNK.Size = new System.Drawing.Size(76, 12);
			this.labNK.TabIndex = 9;
			this.labNK.Text = "5070 Firmware";
			// 
			// labDSP
			// 
			this.labDSP.AutoSize = true;
			this.labDSP.ForeColor = System.Drawing.SystemColors.ControlText;
			this.labDSP.Location = new System.Drawing.Point(9, 93);
			this.labDSP.Name = "labDSP";
			this.labDSP.Size = new System.Drawing.Size(83, 12);
			this.labDSP.TabIndex = 10;
			this.labDSP.Text = "Kernel Firmware";
			// 
			// labFPGA
			// 
			this.labFPGA.AutoSize = true;
			this.labFPGA.ForeColor = System.Drawing.SystemColors.ControlText;
			this.labFPGA.Location = new System.Drawing.Point(9, 114);
			this.labFPGA.Name = "labFPGA";
			this.labFPGA.Size = new System.Drawing.Size(80, 12);
			this.labFPGA.TabIndex = 11;
			this.labFPGA.Text = "FPGA Firmware";
			// 
			// labNKVal
			// 
			this.labNKVal.AutoSize = true;
			this.labNKVal.ForeColor = System.Drawing.SystemColors.ControlText;
			this.labNKVal.Location = new System.Drawing.Point(98, 72);
			this.labNKVal.Name = "labNKVal";
			this.labNKVal.Size = new System.Drawing.Size(24, 12);
			this.labNKVal.TabIndex = 12;
			this.labNKVal.Text = "N/A";
			this.toolTip.SetToolTip(this.labNKVal, "Double click to download firmware.");
			this.labNKVal.DoubleClick += new System.EventHandler(this.labNKVal_DoubleClick);
			// 
			// labDSPVal
			// 
			this.labDSPVal.AutoSize = true;
			this.labDSPVal.ForeColor = System.Drawing.SystemColors.ControlText;
			this.labDSPVal.Location = new System.Drawing.Point(98, 93);
			this.labDSPVal.Name = "labDSPVal";
			this.labDSPVal.Size = new System.Drawing.Size(24, 12);
			this.labDSPVal.TabIndex = 13;
			this.labDSPVal.Text = "N/A";
			// 
			// labFPGAVal
			// 
			this.labFPGAVal.AutoSize = true;
			this.labFPGAVal.ForeColor = System.Drawing.SystemColors.ControlText;
			this.labFPGAVal.Location = new System.Drawing.Point(98, 114);
			this.labFPGAVal.Name = "labFPGAVal";
			this.labFPGAVal.Size = new System.Drawing.Size(24, 12);
			this.labFPGAVal.TabIndex = 14;
			this.labFPGAVal.Text = "N/A";
			// 
			// labDeviceName
			// 
			this.labDeviceName.AutoSize = true;
			this.labDeviceName.ForeColor = System.Drawing.SystemColors.ControlText;
			this.labDeviceName.Location = new System.Drawing.Point(4, 4);
			this.labDeviceName.Name = "labDeviceName";
			this.labDeviceName.Size = new System.Drawing.Size(67, 12);
			this.labDeviceName.TabIndex = 2;
			this.labDeviceName.Text = "Device Name";
			// 
			// gbxDescription
			// 
			this.gbxDescription.Controls.Add(this.txtDescription);
			this.gbxDescription.ForeColor = System.Drawing.SystemColors.ControlText;
			this.gbxDescription.Location = new System.Drawing.Point(3, 236);
			this.gbxDescription.Name = "gbxDescription";
			this.gbxDescription.Size = new System.Drawing.Size(135, 111);
			this.gbxDescription.TabIndex = 16;
			this.gbxDescription.TabStop = false;
			this.gbxDescription.Text = "Device Description";
			// 
			// txtDescription
			// 
			this.txtDescription.ForeColor = System.Drawing.SystemColors.ControlText;
			this.txtDescription.Location = new System.Drawing.Point(6, 16);
			this.txtDescription.Multiline = true;
			this.txtDescription.Name = "txtDescription";
			this.txtDescription.ReadOnly = true;
			this.txtDescription.Size = new System.Drawing.Size(123, 89);
			this.txtDescription.TabIndex = 1;
			this.txtDescription.TabStop = false;
			// 
			// timerLEDDisplay
			// 
			this.timerLEDDisplay.Interval = 1000;
			this.timerLEDDisplay.Tick += new System.EventHandler(this.timerLEDDisplay_Tick);
			// 
			// timerStatusPoll
			// 
			this.timerStatusPoll.Interval = 1000;
			this.timerStatusPoll.Tick += new System.EventHandler(this.timerStatusPoll_Tick);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label1.Location = new System.Drawing.Point(9, 153);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(72, 12);
			this.label1.TabIndex = 9;
			this.label1.Text = "Address Mode";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label2.Location = new System.Drawing.Point(9, 174);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(76, 12);
			this.label2.TabIndex = 9;
			this.label2.Text = "Data Streaming";
			// 
			// labAddMode
			// 
			this.labAddMode.AutoSize = true;
			this.labAddMode.ForeColor = System.Drawing.SystemColors.ControlText;
			this.labAddMode.Location = new System.Drawing.Point(98, 153);
			this.labAddMode.Name = "labAddMode";
			this.labAddMode.Size = new System.Drawing.Size(24, 12);
			this.labAddMode.TabIndex = 14;
			this.labAddMode.Text = "N/A";
			// 
			// labDataStreaming
			// 
			this.labDataStreaming.AutoSize = true;
			this.labDataStreaming.ForeColor = System.Drawing.SystemColors.ControlText;
			this.labDataStreaming.Location = new System.Drawing.Point(98, 174);
			this.labDataStreaming.Name = "labDataStreaming";
			this.labDataStreaming.Size = new System.Drawing.Size(24, 12);
			this.labDataStreaming.TabIndex = 14;
			this.labDataStreaming.Text = "N/A";
			// 
			// uCtl_Apax5070
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Control;
			this.Controls.Add(this.gbxDescription);
			this.Controls.Add(this.labDeviceName);
			this.Controls.Add(this.labDataStreaming);
			this.Controls.Add(this.labAddMode);
			this.Controls.Add(this.labFPGAVal);
			this.Controls.Add(this.labDSPVal);
			this.Controls.Add(this.labNKVal);
			this.Controls.Add(this.labFPGA);
			this.Controls.Add(this.labDSP);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.labNK);
			this.Controls.Add(this.labIO);
			this.Controls.Add(this.labNS);
			this.Controls.Add(this.labMS);
			this.Controls.Add(this.pbIO);
			this.Controls.Add(this.pbNS);
			this.Controls.Add(this.pbMS);
			this.Name = "uCtl_Apax5070";
			this.Size = new System.Drawing.Size(141, 350);
			((System.ComponentModel.ISupportInitialize)(this.pbMS)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pbNS)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pbIO)).EndInit();
			this.gbxDescription.ResumeLayout(false);
			this.gbxDescription.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
