/*
 * Shows one APAX I/O module as a tile: a name label whose colour gives the module status and, for
 * each channel, a value label paired with a channel-name label. The module is reached through a
 * serial AdamControl or through an AdamSocket tied to a shared 5070 tile. The constructor that is
 * used decides which link is set, and every device call tests the two fields to pick its path. On
 * load the configuration is read, the channel labels are built and the timer is started. Each tick
 * then calls RefreshData, which reads values by hardware type and paints the labels. Double-clicks
 * write outputs or download firmware, and the timer is paused around these so polls do not
 * interleave with the writes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Timers;
using Advantech.IOUserCtl;
using Advantech.Adam;

namespace Advantech.ApaxForm
{
    public partial class uCtl_ApaxIOModule : UserControl
    {
        #region = Default Member =
        /// <summary>
        /// Status colours for labName. labName_MouseEnter compares the label's BackColor against
        /// each of them to pick its tooltip text, so these five colours must stay distinct from one
        /// another.
        /// </summary>
        static Color crRUN = Color.Green;
        static Color crStop = Color.Red;
        static Color crGETINFO_ERR = Color.DarkRed;
        static Color crDOWNLOADMODE = Color.White;
        static Color crUNKNOWN_ERR = Color.Gray;

        /// <summary>
        /// Value-label colours. label_DoubleClick reads crLED_ON back from a digital output label
        /// to decide the new state, so ON must differ from OFF. Disabled, burnout and off share one
        /// colour and look the same on screen.
        /// </summary>
        static Color crLED_ON = Color.Gold;
        static Color crLED_OFF = Color.DarkSlateGray;
        static Color crLED_Disable = Color.DarkSlateGray;
        static Color crLED_Burnout = Color.DarkSlateGray;
        static Color crLED_Over = Color.Red;
        static Color crLED_Under = Color.Blue;

        /// <summary>
        /// Poll period copied into timer1.Interval; the same number is used as the timer interval.
        /// </summary>
        private int m_iInterval;
        /// <summary>
        /// Module index sent with every device call and shown in parentheses at the start of the
        /// name label.
        /// </summary>
        private byte m_idxID;
        /// <summary>
        /// Only one of adamCtl and adamSocket is set by each constructor. Every path test checks
        /// that one is non-null and the other is null, so with both null no device call is made.
        /// </summary>
        private AdamControl adamCtl;
        private AdamSocket adamSocket;

        /// <summary>
        /// Null until RefreshConfiguration succeeds. After that it supplies block totals and types
        /// to GetChannelName, RefreshData, RefreshData_5080 and label_DoubleClick.
        /// </summary>
        private Apax5000Config m_aConf;
        /// <summary>
        /// Number of consecutive failed polls; the tick sets it to zero on any success.
        /// </summary>
        private int m_iFailCount;
        /// <summary>
        /// Number of successful polls. It sets the garbage-collection period in the tick.
        /// </summary>
        private int m_iScanCount;
        /// <summary>
        /// Range code per channel, indexed by overall channel number. It drives analog scaling, the
        /// number formats and the tooltip range names.
        /// </summary>
        private ushort[] m_usRanges;
        /// <summary>
        /// Raw channel-enable bit mask as read from the module.
        /// </summary>
        private uint m_uiChMask;
        /// <summary>
        /// Per-channel enable flags expanded from m_uiChMask. The array holds APAX_MaxAIOCh entries
        /// whatever the module's channel count.
        /// </summary>
        private bool[] m_bChMask = new bool[AdamControl.APAX_MaxAIOCh];
        /// <summary>
        /// Set from the device type in RefreshConfiguration. While it is true, the next tick stops
        /// the timer. It is also handed to the download form.
        /// </summary>
        private bool m_bIsDownloadMode;
        /// <summary>
        /// Set true only for the span of a firmware download in labName_DoubleClick. It is cleared
        /// again when that download ends, including after a failed connect.
        /// </summary>
        private bool m_bIsDownloading; // if user is downloading, program will not get datas 

        /// <summary>
        /// Channel count from the configuration. It sets how many label pairs are built and how
        /// many values each read asks for. It stays zero until the configuration is read.
        /// </summary>
        private int m_iChannelTotal;
        /// <summary>
        /// Type byte of the first hardware block. RefreshData uses it to pick the read branch for
        /// the whole module: 1 DI, 2 DO, 3 AI, 4 AO, 5 counter.
        /// </summary>
        private byte m_byHwIoType;

        /// <summary>
        /// Address captured from the socket at construction, so the tick can reconnect without
        /// asking the socket.
        /// </summary>
        private string m_szIP;

        /// <summary>
        /// Set each time the analog output dialog is opened. RefreshData and the channel-change
        /// handler read it to push values into the dialog.
        /// </summary>
        private FormAOApplyOutput frmAOApplyOutput;

        /// <summary>
        /// Shared 5070 tile on the socket path. The tick reads its download and reconnect flags,
        /// and clears the reconnect flag after a successful connect.
        /// </summary>
        uCtl_Apax5070 m_uCtl_5070;
        #endregion

        #region = Default function=

        /// <summary>
        /// Builds only the child controls. With both links null, RefreshConfiguration reads nothing
        /// and does not start the timer.
        /// </summary>
        public uCtl_ApaxIOModule()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Serial constructor. It stores the link and resets the counters and flags, but it does
        /// not start polling; RefreshConfiguration does that on load.
        /// </summary>
        public uCtl_ApaxIOModule(int i_iInterval, ref AdamControl i_adamCtl, byte i_idxID)
        {
            InitializeComponent();

            this.m_idxID = i_idxID;
            this.m_iInterval = i_iInterval;
            // The interval is set before any Start call, so the first tick already uses the given
            // period.
            timer1.Interval = m_iInterval;
            adamCtl = i_adamCtl;

            m_aConf = null;
            m_iScanCount = 0;
            m_iFailCount = 0;
            m_iChannelTotal = 0;
            m_byHwIoType = 0;
            m_bIsDownloadMode = false;
        }

        /// <summary>
        /// Socket constructor. It also keeps the 5070 tile, whose flags the tick consults before
        /// each poll on this path.
        /// </summary>
        public uCtl_ApaxIOModule(int i_iInterval, ref AdamSocket i_adamSocket, byte i_idxID, ref uCtl_Apax5070 uCtl_5070)
        {
            InitializeComponent();

            this.m_idxID = i_idxID;
            this.m_iInterval = i_iInterval;
            timer1.Interval = m_iInterval;
            adamSocket = i_adamSocket;
            // The address is read once here, and the tick later reconnects to this same address.
            m_szIP = adamSocket.GetIP();
            m_uCtl_5070 = uCtl_5070;

            m_aConf = null;
            m_iScanCount = 0;
            m_iFailCount = 0;
            m_iChannelTotal = 0;
            m_byHwIoType = 0;
            m_bIsDownloadMode = false;
        }
        #endregion

        /// <summary>
        /// Reads the configuration, builds the channel labels and, on success, starts polling.
        /// </summary>
        private void uCtl_ApaxIOModule_Load(object sender, EventArgs e)
        {
            RefreshConfiguration();
        }

        /// <summary>
        /// Stops polling. Only Start or a successful RefreshConfiguration starts the timer again.
        /// </summary>
        private void labName_ControlRemoved(object sender, ControlEventArgs e)
        {
            timer1.Stop();
        }

        /// <summary>
        /// Each tick polls once. Download mode stops polling for good, a running download skips the
        /// tick, and on the socket path a reconnect is tried first when the shared 5070 tile asks
        /// for it.
        /// </summary>
        private void timerData_Tick(object sender, EventArgs e)
        {
            // Download mode is checked first, so neither the download flag nor the reconnect logic
            // runs once it is set.
            if (m_bIsDownloadMode)
            {
                timer1.Stop();
                return;
            }
            else if (m_bIsDownloading)
            {
                return;
            }
            else if (adamCtl == null && adamSocket != null) // Socket
            {

                // While the shared 5070 tile is downloading, this tile skips its poll.
                if (m_uCtl_5070.bIsDownloading)
                {
                    return;
                }
                else if (m_uCtl_5070.bNeedReconnect)
                {
                    // Modbus TCP port 502; the reconnect flag is only cleared when the connect
                    // succeeds, so a failed attempt is retried on the next tick.
                    if (adamSocket.Connect(m_szIP, System.Net.Sockets.ProtocolType.Tcp, 502))
                    {
                        m_uCtl_5070.bNeedReconnect = false;
                    }
                }

            }

            // Get Data
            if (RefreshData())
            {
                // Only successful polls advance the scan count and clear the failure streak.
                m_iScanCount++;
                m_iFailCount = 0;

                // Success paints the run colour even if an earlier failure had painted red or the
                // unknown-error grey.
                labName.BackColor = crRUN;

            }
            else
            {
                // A failed poll leaves the name colour as it was, unless RefreshData's catch has
                // already painted it grey.
                m_iFailCount++;
            }

            // The status turns red only after more than five failed polls in a row; a single
            // success resets the count and turns it green again.
            if (m_iFailCount > 5)
            {
                labName.BackColor = crStop;
            }

            // GC.Collect runs once every 50 successful scans; while scans fail, m_iScanCount stays
            // put, so a count already at a multiple of 50 collects on every failed tick.
            if (m_iScanCount % 50 == 0)
            {
                GC.Collect();
            }

        }

        /// <summary>
        /// Loads the module configuration through whichever link is set and copies the channel
        /// count, first block type, ranges and mask. It then names the tile, builds channel labels
        /// unless the module is in download mode, and starts the timer. A failed read paints dark
        /// red and stops the timer. It is called on load and again after a firmware download.
        /// </summary>
        private void RefreshConfiguration()
        {
            if (adamCtl != null && adamSocket == null) // serial
            {
                if (adamCtl.Configuration().GetModuleConfig(m_idxID, out m_aConf))
                {
                    m_iChannelTotal = m_aConf.byChTotal;
                    // Only the first block's type is kept, so every module except the 5080 is read
                    // as if all its channels had that type.
                    m_byHwIoType = m_aConf.HwIoType[0];
                    // On the serial path the ranges and mask already come back inside the module
                    // configuration; no further calls are made.
                    m_usRanges = m_aConf.wChRange;
                    m_uiChMask = m_aConf.dwChMask;
                    // Example: a mask of 0x5 sets channels 0 and 2 to true and leaves channel 1
                    // false.
                    for (int i = 0; i < m_bChMask.Length; i++)
                    {
                        // Bit i of the mask enables channel i; only the first APAX_MaxAIOCh bits
                        // are copied, and a cleared bit shows the channel as disabled in the
                        // analog input view.
                        m_bChMask[i] = ((m_uiChMask & (1 << i)) > 0);
                    }

                    string str = m_aConf.GetModuleName();
                    // Example: index 3 and module name 5017 give "(3) ", then APAX_INFO_NAME, then
                    // "-5017".
                    labName.Text = "(" + m_idxID.ToString() + ") " + FormApax5000.APAX_INFO_NAME + "-" + str;
                    // Each successful refresh adds this handler again; after a firmware download
                    // the tooltip handler runs once per refresh.
                    labName.MouseEnter += new EventHandler(labName_MouseEnter);

                    // These two device types mean the module is in download mode, so no channel
                    // labels are built and the first tick stops the timer.
                    if (m_aConf.wDevType == 64175 || m_aConf.wDevType == 64447)
                    {
                        // No channel labels are built in this mode. The tick stops the timer
                        // before RefreshData can index the empty panel.
                        m_bIsDownloadMode = true;
                        labName.BackColor = crDOWNLOADMODE;
                    }
                    else
                    {
                        m_bIsDownloadMode = false;
                        InitialComponents();
                    }

                    // The timer is started in both modes; in download mode its first tick stops it
                    // again.
                    timer1.Start();
                }
                else
                {
                    // Dark red shows that the configuration could not be read. The tooltip maps
                    // this colour to GETINFO_ERR.
                    labName.BackColor = crGETINFO_ERR;
                    timer1.Stop();
                }
            }
            else if (adamCtl == null && adamSocket != null)
            {
                // Same sequence as the serial path, except that ranges and mask are fetched by
                // extra calls.
                if (adamSocket.Configuration().GetModuleConfig(m_idxID, out m_aConf))
                {
                    m_iChannelTotal = m_aConf.byChTotal;
                    m_byHwIoType = m_aConf.HwIoType[0];
                    // The socket path reads range and channel mask in separate calls that fill
                    // m_aConf, so they must come after GetModuleConfig has created it.
                    adamSocket.Configuration().GetModuleCurrentRange(m_idxID, m_aConf);
                    m_usRanges = m_aConf.wChRange;
                    adamSocket.Configuration().GetModuleCurrentChMsk(m_idxID, m_aConf);
                    m_uiChMask = m_aConf.dwChMask;
                    for (int i = 0; i < m_bChMask.Length; i++)
                    {
                        m_bChMask[i] = ((m_uiChMask & (1 << i)) > 0);
                    }

                    string str = m_aConf.GetModuleName();
                    labName.Text = "(" + m_idxID.ToString() + ") " + FormApax5000.APAX_INFO_NAME + "-" + str;
                    labName.MouseEnter += new EventHandler(labName_MouseEnter);

                    if (m_aConf.wDevType == 64175 || m_aConf.wDevType == 64447)
                    {
                        m_bIsDownloadMode = true;
                        labName.BackColor = crDOWNLOADMODE;
                    }
                    else
                    {
                        m_bIsDownloadMode = false;
                        InitialComponents();
                    }
                    // As on the serial path, the timer starts even in download mode and the first
                    // tick stops it.
                    timer1.Start();
                }
                else
                {
                    labName.BackColor = crGETINFO_ERR;
                    timer1.Stop();
                }
            }
        }

        /// <summary>
        /// Adds one value label to the left panel and one name label to the right panel for each
        /// channel, in channel order. RefreshData and RefreshData_5080 rely on that order when they
        /// index Controls by channel number.
        /// </summary>
        private void InitialComponents()
        {
            Panel pBaseVal = scRL.Panel1;
            Panel pBaseLogo = scRL.Panel2;

            for (int i = 0; i < m_iChannelTotal; i++)
            {
                InitialSingleComponent(i, ref pBaseVal, ref pBaseLogo);
            }

        }

        /// <summary>
        /// Creates the value and name labels for one channel. Both share the same row position, and
        /// both carry the channel index in Tag.
        /// </summary>
        private void InitialSingleComponent(int idxCh, ref Panel pBaseVal, ref Panel pBaseLogo)
        {
            // A fixed 1 px offset from the panel's top-left corner; iTagH is the gap between rows.
            int tagX = 1;
            int tagY = 1;
            int iTagH = 2;
            int iTagW = 10;

            // Label height is the panel height shared by all channels less the gap; e.g. a 324 px
            // panel with 8 channels gives 324 / 8 - 2 = 38 px, and rows start at y = 1 + idx * 40.
            iTagW = pBaseVal.Height / m_iChannelTotal - iTagH;

            // The value label is bordered and left-aligned, and its text stays empty until the
            // first poll fills it.
            Label lab = new Label();
            lab.BorderStyle = BorderStyle.FixedSingle;
            lab.Location = new Point(tagX, tagY + idxCh * (iTagH + iTagW));
            lab.Name = "labVal" + idxCh.ToString();
            // Width fills the value panel, and iTagW is used as the label height.
            lab.Size = new Size(pBaseVal.Width, iTagW);
            lab.TabIndex = idxCh;
            lab.Text = "";
            lab.TextAlign = ContentAlignment.MiddleLeft;
            lab.Tag = idxCh;
            // The double-click reads Tag back as the overall channel index.
            lab.DoubleClick += new EventHandler(label_DoubleClick);

            // Adding in channel order makes Controls[idxCh] of this panel the label for channel
            // idxCh.
            pBaseVal.Controls.Add(lab);


            // The name label mirrors the value label's row in the right panel, and its text comes
            // from the block layout.
            Label labTag = new Label();
            labTag.Location = new Point(tagX, tagY + idxCh * (iTagH + iTagW));
            labTag.Name = "labLogo" + idxCh.ToString();
            labTag.Size = new Size(pBaseLogo.Width, iTagW);
            labTag.TabIndex = idxCh;
            labTag.Text = GetChannelName(idxCh);
            labTag.TextAlign = ContentAlignment.MiddleLeft;
            labTag.Tag = idxCh;
            // Hovering shows the range or counter mode worked out from this label's text.
            labTag.MouseEnter += new EventHandler(Control_MouseEnter);
            pBaseLogo.Controls.Add(labTag);

        }

        /// <summary>
        /// Builds a label such as "AI3" from the hardware type name and the channel's index inside
        /// its own block. Example: blocks of 4 DI then 4 DO make channel 5 into DO1 (5 - 4).
        /// </summary>
        private string GetChannelName(int idxCh)
        {
            // tmp starts as the overall index and is reduced to the index inside the block that
            // holds the channel.
            int tmp = idxCh;
            // "Ch" is returned unchanged when the index lies beyond the sum of all block totals.
            string str = "Ch";
            _HardwareIOType t = new _HardwareIOType();
            int total = 0;

            // Block totals are accumulated until the running sum first exceeds the index; that
            // block holds the channel.
            for (int i = 0; i < m_aConf.HwIoTotal.Length; i++)
            {
                total += m_aConf.HwIoTotal[i];
                if (idxCh < total)
                {
                    try
                    {
                        // An out-of-range type byte falls back to type 0 rather than failing the
                        // whole label build.
                        t = (_HardwareIOType)m_aConf.HwIoType[i];
                    }
                    catch
                    {
                        t = (_HardwareIOType)0;
                    }

                    // Subtracts the sizes of all earlier blocks. Example: totals 8 and 4 with
                    // index 10 give 10 - 8 = 2.
                    for (int j = 0; j < i; j++)
                    {
                        tmp -= m_aConf.HwIoTotal[j];
                    }


                    // The enum name is joined with the local index, for example "AI2".
                    str = t.ToString() + tmp.ToString();
                    break;
                }
            }
            return str;
        }

        /// <summary>
        /// Reads every channel once using the branch picked by m_byHwIoType and paints the value
        /// labels. It returns true only when the read and the painting both complete. A device
        /// failure, an unknown type or any exception returns false. It is called from the tick and
        /// right after each output write.
        /// </summary>
        private bool RefreshData()
        {
            // Value labels live in Panel1 in channel order, as InitialSingleComponent added them.
            Panel pBaseVal = scRL.Panel1;

            try
            {
                #region = APAX-5080 =
                // The 5080 mixes digital and counter blocks in one module, so it is read by its
                // own routine instead of by the first block's type.
                if (m_aConf.GetModuleName() == "5080")
                {
                    return RefreshData_5080();
                }
                #endregion

                else
                {
                    Label lab;
                    #region = DIN =
                    // Digital input: one boolean per channel is painted gold for on and slate grey
                    // for off, with no text.
                    if (m_byHwIoType == 1) // DIN
                    {
                        bool[] tmpVals = null;

                        if (adamCtl != null && adamSocket == null)
                        {
                            // If the read fails, false is returned and the labels keep the colours
                            // of the last good poll.
                            if (!adamCtl.DigitalInput().GetValues(m_idxID, m_iChannelTotal, out tmpVals))
                            {
                                return false;
                            }
                        }
                        else if (adamCtl == null && adamSocket != null)
                        {
                            if (!adamSocket.DigitalInput().GetValues(m_idxID, m_iChannelTotal, out tmpVals))
                            {
                                return false;
                            }
                        }

                        for (int i = 0; i < m_iChannelTotal; i++)
                        {
                            // Value labels were added to Panel1 in channel order, so Controls[i]
                            // is channel i's label; this depends on InitialComponents having run
                            // once in normal mode.
                            lab = (Label)(pBaseVal.Controls[i]);

                            // Each value from the device sets the colour of its channel label
                            // directly.
                            if (tmpVals[i])
                            {
                                lab.BackColor = crLED_ON;
                            }
                            else
                            {
                                lab.BackColor = crLED_OFF;
                            }
                        }

                        return true;
                    }
                    #endregion

                    #region = DOUT =
                    else if (m_byHwIoType == 2) // DOUT
                    {
                        // Digital output is read back the same way as input. The colour set here
                        // is what label_DoubleClick inverts on the next toggle.
                        bool[] tmpVals = null;

                        #region = Get values from IO modules =

                        if (adamCtl != null && adamSocket == null)
                        {
                            if (!adamCtl.DigitalOutput().GetValues(m_idxID, m_iChannelTotal, out tmpVals))
                            {
                                return false;
                            }
                        }
                        else if (adamCtl == null && adamSocket != null)
                        {
                            if (!adamSocket.DigitalOutput().GetValues(m_idxID, m_iChannelTotal, out tmpVals))
                            {
                                return false;
                            }
                        }

                        #endregion

                        for (int i = 0; i < m_iChannelTotal; i++)
                        {
                            lab = (Label)(pBaseVal.Controls[i]);

                            if (tmpVals[i])
                            {
                                lab.BackColor = crLED_ON;
                            }
                            else
                            {
                                lab.BackColor = crLED_OFF;
                            }
                        }

                        return true;
                    }
                    #endregion

                    #region = AIN =
                    else if (m_byHwIoType == 3) // AIN
                    {
                        // Analog input needs both the channel status and the raw value; if either
                        // read fails, false is returned before any label changes.
                        ushort[] tmpVals = null;
                        Apax5000_ChannelStatus[] tmpStatus = null;

                        #region = Get values from IO modules =

                        if (adamCtl != null && adamSocket == null)
                        {
                            if (!adamCtl.AnalogInput().GetChannelStatus(m_idxID, m_iChannelTotal, out tmpStatus))
                            {
                                return false;
                            }
                            if (!adamCtl.AnalogInput().GetValues(m_idxID, m_iChannelTotal, out tmpVals))
                            {
                                return false;
                            }
                        }
                        else if (adamCtl == null && adamSocket != null)
                        {
                            if (!adamSocket.AnalogInput().GetChannelStatus(m_idxID, m_iChannelTotal, out tmpStatus))
                            {
                                return false;
                            }
                            if (!adamSocket.AnalogInput().GetValues(m_idxID, m_iChannelTotal, out tmpVals))
                            {
                                return false;
                            }
                        }

                        #endregion

                        string[] atmp;
                        // The loop runs over the returned values. Each one needs a label at
                        // Controls[i], a mask flag and a status entry at the same index.
                        atmp = new string[tmpVals.Length];
                        #region = Handle the gotten values =
                        for (int i = 0; i < atmp.Length; i++)
                        {
                            lab = (Label)(pBaseVal.Controls[i]);

                            // A channel whose mask bit is clear shows "******" and the disabled
                            // colour whatever its status is.
                            if (m_bChMask[i])
                            {
                                if (tmpStatus[i] == Apax5000_ChannelStatus.Normal)
                                {
                                    lab.BackColor = crLED_ON;
                                    // The raw count is scaled with the channel's range code and
                                    // formatted with that range's own format string.
                                    atmp[i] = AnalogInput.GetScaledValue(m_usRanges[i], tmpVals[i]).ToString(AnalogInput.GetFloatFormat(m_usRanges[i]));

                                }
                                else if (tmpStatus[i] == Apax5000_ChannelStatus.OvertripAlarm)
                                {
                                    lab.BackColor = crLED_Over;
                                    atmp[i] = tmpStatus[i].ToString();
                                }
                                else if (tmpStatus[i] == Apax5000_ChannelStatus.UndertripAlarm)
                                {
                                    lab.BackColor = crLED_Under;
                                    atmp[i] = tmpStatus[i].ToString();
                                }
                                else
                                {
                                    // Any status other than normal, over-trip or under-trip shows
                                    // the burnout colour together with the status name.
                                    lab.BackColor = crLED_Burnout;
                                    atmp[i] = tmpStatus[i].ToString();
                                }
                            }
                            else
                            {
                                lab.BackColor = crLED_Disable;
                                atmp[i] = "******";
                            }
                            // Text is written on every path, so a disabled or alarmed channel
                            // never keeps an old reading.
                            lab.Text = atmp[i];
                        }
                        #endregion


                        return true;

                    }
                    #endregion

                    #region = AOUT =
                    else if (m_byHwIoType == 4) // AOUT
                    {
                        // Analog output is read back as raw counts. Unlike the digital and analog
                        // input branches, a failed read marks every label "Fail".
                        ushort[] tmpVals = null;

                        #region = Get values from IO modules =

                        if (adamCtl != null && adamSocket == null)
                        {
                            if (!adamCtl.AnalogOutput().GetValues(m_idxID, m_iChannelTotal, out tmpVals))
                            {
                                for (int i = 0; i < m_iChannelTotal; i++)
                                {
                                    lab = (Label)(pBaseVal.Controls[i]);
                                    lab.Text = "Fail";
                                    lab.BackColor = crLED_OFF;
                                }

                                return false;
                            }
                        }
                        else if (adamCtl == null && adamSocket != null)
                        {
                            if (!adamSocket.AnalogOutput().GetValues(m_idxID, m_iChannelTotal, out tmpVals))
                            {
                                for (int i = 0; i < m_iChannelTotal; i++)
                                {
                                    lab = (Label)(pBaseVal.Controls[i]);
                                    lab.Text = "Fail";
                                    lab.BackColor = crLED_OFF;
                                }

                                return false;
                            }
                        }
                        #endregion

                        #region = Handle the gotten values =
                        string[] atmp;
                        atmp = new string[tmpVals.Length];
                        for (int i = 0; i < atmp.Length; i++)
                        {
                            // Each raw value is scaled with its own channel's range code, the same
                            // conversion the output dialog uses.
                            atmp[i] = AnalogOutput.GetScaledValue(m_usRanges[i], tmpVals[i]).ToString(AnalogOutput.GetFloatFormat(m_usRanges[i]));
                        }

                        for (int i = 0; i < m_iChannelTotal; i++)
                        {
                            lab = (Label)(pBaseVal.Controls[i]);
                            lab.Text = atmp[i];
                            // Every output label is painted gold after a good read, because analog
                            // outputs carry no status here.
                            lab.BackColor = crLED_ON;
                        }
                        #endregion

                        #region = Set values to form =
                        // While the AO dialog is open and the user has not typed a value, each
                        // poll refreshes the dialog with the live value of its starting channel.
                        if (frmAOApplyOutput != null)
                        {
                            if (!frmAOApplyOutput.AOValueModified) //No input value
                            {
                                float fRangeHi = 0, fRangeLo = 0, fValue = 0;
                                // iInitialChannel indexes both the range array and the values just
                                // read, so it must be below the channel count.
                                AnalogOutput.GetRangeHighLow(m_usRanges[frmAOApplyOutput.iInitialChannel], out fRangeHi, out fRangeLo);
                                fValue = AnalogOutput.GetScaledValue(m_usRanges[frmAOApplyOutput.iInitialChannel], tmpVals[frmAOApplyOutput.iInitialChannel]);
                                frmAOApplyOutput.RefreshOutputPanel(fRangeHi, fRangeLo, fValue);
                            }
                        }
                        #endregion

                        return true;
                    }
                    #endregion

                    #region = CNT =
                    else if (m_byHwIoType == 5) // CNT
                    {
                        // Counter: raw values are shown in decimal. A failed read marks all
                        // counter labels "Fail".
                        uint[] tmpVals = null;

                        #region = Get values from IO modules =

                        if (adamCtl != null && adamSocket == null)
                        {
                            if (!adamCtl.Counter().GetValues(m_idxID, out tmpVals))
                            {
                                for (int i = 0; i < m_iChannelTotal; i++)
                                {
                                    lab = (Label)(pBaseVal.Controls[i]);
                                    lab.Text = "Fail";
                                    lab.BackColor = crLED_OFF;
                                }

                                return false;
                            }
                        }
                        else if (adamCtl == null && adamSocket != null)
                        {
                            if (!adamSocket.Counter().GetValues(m_idxID, out tmpVals))
                            {
                                for (int i = 0; i < m_iChannelTotal; i++)
                                {
                                    lab = (Label)(pBaseVal.Controls[i]);
                                    lab.Text = "Fail";
                                    lab.BackColor = crLED_OFF;
                                }

                                return false;
                            }
                        }
                        #endregion

                        #region = Handle the gotten values =
                        string[] atmp;
                        atmp = new string[tmpVals.Length];
                        // The counter read does not take a channel count, so the number of
                        // returned values, not m_iChannelTotal, sets the text array size.
                        for (int i = 0; i < tmpVals.Length; i++)
                        {
                            atmp[i] = tmpVals[i].ToString();
                        }

                        for (int i = 0; i < m_iChannelTotal; i++)
                        {
                            lab = (Label)(pBaseVal.Controls[i]);
                            // atmp needs at least m_iChannelTotal entries, so the device must
                            // return one value per configured channel.
                            lab.Text = atmp[i];
                            lab.BackColor = crLED_ON;
                        }
                        #endregion

                        return true;
                    }
                    #endregion

                    // An unrecognised type byte reads nothing and counts toward the failure limit
                    // on each tick.
                    return false;

                }
            }
            catch
            {
                // Any exception paints grey, and the tick counts the poll as failed. After more
                // than five failures the red colour replaces the grey.
                labName.BackColor = crUNKNOWN_ERR;
                return false;
            }
        }

        /// <summary>
        /// Reads the 5080 layout in two parts, digital then counter, and writes each part into its
        /// own range of value labels. Both parts must succeed for it to return true.
        /// </summary>
        private bool RefreshData_5080()
        {
            Panel pBaseVal = scRL.Panel1;
            Label lab;

            // A 5080 is read as one block of digital input followed by digital output (types 1 and
            // 2 in slots 0 and 1), then a counter block in slot 2; both digital blocks are read
            // together through the digital input call.
            int total_DIO = m_aConf.HwIoTotal[0] + m_aConf.HwIoTotal[1];
            int total_CNT = m_aConf.HwIoTotal[2];

            try
            {
                // If the first two blocks are not DI followed by DO, nothing is read and the poll
                // fails.
                if (m_aConf.HwIoType[0] == 1 && m_aConf.HwIoType[1] == 2)
                {
                    bool[] tmpVals = null;

                    if (adamCtl != null && adamSocket == null)
                    {
                        // Example: 8 DI and 8 DO give total_DIO 16, and one read returns 16
                        // booleans painted into Controls[0] to Controls[15].
                        if (!adamCtl.DigitalInput().GetValues(m_idxID, total_DIO, out tmpVals))
                        {
                            return false;
                        }
                    }
                    else if (adamCtl == null && adamSocket != null)
                    {
                        if (!adamSocket.DigitalInput().GetValues(m_idxID, total_DIO, out tmpVals))
                        {
                            return false;
                        }
                    }


                    for (int i = 0; i < total_DIO; i++)
                    {
                        lab = (Label)(pBaseVal.Controls[i]);

                        if (tmpVals[i])
                        {
                            lab.BackColor = crLED_ON;
                        }
                        else
                        {
                            lab.BackColor = crLED_OFF;
                        }
                    }
                }
                else
                {
                    // The counter part is skipped when the digital layout does not match.
                    return false;
                }

                #region counter
                // Counter labels follow the digital ones in the value panel, so counter i sits at
                // control index i + total_DIO.
                if (m_aConf.HwIoType[2] == 5) // CNT
                {
                    uint[] tmpVals = null;

                    #region = Get values from IO modules =

                    if (adamCtl != null && adamSocket == null)
                    {
                        if (!adamCtl.Counter().GetValues(m_idxID, out tmpVals))
                        {
                            for (int i = 0; i < total_CNT; i++)
                            {
                                // Example: with total_DIO 16, counter 0 goes to Controls[16] and
                                // counter 1 to Controls[17].
                                int j = i + total_DIO;
                                lab = (Label)(pBaseVal.Controls[j]);
                                lab.Text = "Fail";
                                lab.BackColor = crLED_OFF;
                            }

                            return false;
                        }
                    }
                    else if (adamCtl == null && adamSocket != null)
                    {
                        if (!adamSocket.Counter().GetValues(m_idxID, out tmpVals))
                        {
                            for (int i = 0; i < total_CNT; i++)
                            {
                                int j = i + total_DIO;
                                lab = (Label)(pBaseVal.Controls[j]);
                                lab.Text = "Fail";
                                lab.BackColor = crLED_OFF;
                            }

                            return false;
                        }
                    }
                    #endregion

                    #region = Handle the gotten values =
                    string[] atmp;
                    atmp = new string[tmpVals.Length];
                    for (int i = 0; i < tmpVals.Length; i++)
                    {
                        atmp[i] = tmpVals[i].ToString();
                    }

                    // Only the first total_CNT counter values are shown, even if the device
                    // returns more.
                    for (int i = 0; i < total_CNT; i++)
                    {
                        int j = i + total_DIO;
                        lab = (Label)(pBaseVal.Controls[j]);
                        lab.Text = atmp[i];
                        lab.BackColor = crLED_ON;
                    }
                    #endregion
                    return true;
                }
                else
                {
                    // A 5080 whose third block is not a counter reports failure, so the poll
                    // counts it toward the fail limit even though the digital labels were already
                    // updated.
                    return false;
                }
                #endregion
            }
            catch
            {
                labName.BackColor = crUNKNOWN_ERR;
                return false;
            }

        }

        /// <summary>
        /// Restarts polling. In download mode the next tick stops the timer again.
        /// </summary>
        public void Start()
        {
            timer1.Start();
        }

        /// <summary>
        /// Stops polling without changing any flag or label.
        /// </summary>
        public void Stop()
        {
            timer1.Stop();
        }

        /// <summary>
        /// Double-clicking a value label toggles a digital output, or opens the analog output
        /// dialog for an analog output channel; other types do nothing.
        /// </summary>
        private void label_DoubleClick(object sender, EventArgs e)
        {
            // Tag was set to the overall channel index when the label was built.
            Label lab = (Label)sender;
            int idxCh = (int)(lab.Tag);

            bool bData = false;
            byte byHwIOType = 0;
            // After the loop, total is the running sum through the block holding the channel. If
            // the index lies past every block, idxInSlot stays 0.
            int total = 0;
            int idxInSlot = 0;


            // Finds the block holding the clicked channel; total ends as the running sum through
            // that block, so total - HwIoTotal[idxInSlot] is the block's first channel.
            for (int i = 0; i < m_aConf.HwIoTotal.Length; i++)
            {
                total += m_aConf.HwIoTotal[i];
                if (idxCh < total)
                {
                    idxInSlot = i;
                    break;
                }
            }
            // The type comes from the clicked channel's block, not from m_byHwIoType, so mixed
            // modules act per block.
            byHwIOType = m_aConf.HwIoType[idxInSlot];

            #region = Digital Out =
            if (byHwIOType == 2)
            {
                // A refusal already showed a message inside CheckControllable, so this returns
                // without one.
                if (!CheckControllable())
                {
                    return;
                }

                // Polling is paused so a tick does not overwrite the label while the write is in
                // progress; it is restarted after the attempt whether or not it worked.
                timer1.Stop();

                // The new output state is the inverse of the colour shown, so the label's colour
                // is taken as the current output value.
                if (lab.BackColor == crLED_ON)
                {
                    // Gold means the output is on, so the write turns it off; any other colour
                    // turns it on.
                    bData = false;

                }
                else
                {
                    bData = true;
                }

                if (adamCtl != null && adamSocket == null)
                {
                    // The serial path writes the index inside the block, while the socket path
                    // below writes the overall channel index.
                    if (adamCtl.DigitalOutput().SetValue(m_idxID, idxCh - (total - m_aConf.HwIoTotal[idxInSlot]), bData))
                    {
                        // On a successful write the tile is repainted at once, so the label shows
                        // the new state that the next double-click will read. Example: blocks of 8
                        // DI and 8 DO with channel 10 give total 16, and 10 - (16 - 8) = 2.
                        RefreshData();
                    }
                }
                else if (adamCtl == null && adamSocket != null)
                {
                    // Here channel 10 from the same example is sent as 10.
                    if (adamSocket.DigitalOutput().SetValue(m_idxID, idxCh, bData))
                    {
                        RefreshData();
                    }
                }
                else
                {
                    MessageBox.Show("Set digital output failed! ID:" + m_idxID.ToString() + " ,CH:" + idxCh.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                }
                // Polling resumes even when the write failed.
                timer1.Start();
            }
            #endregion

            #region = Analog Out

            else if (byHwIOType == 4)
            {

                // Dialog position in screen pixels, with a 5 px gap from the tile.
                int mp_Left = 0;
                int mp_Top = 0;
                int iGap = 5;

                string frmTextCaption = "AO ApplyOutput -- " + labName.Text;
                // A new dialog is built on each double-click and replaces the earlier reference.
                // The clicked channel is its starting channel.
                frmAOApplyOutput = new FormAOApplyOutput(frmTextCaption, idxCh);
                // Both dialog events call back into this tile: changing the channel reads that
                // channel's current value, and apply writes the value.
                frmAOApplyOutput.SelectedIndexChanged += new FormAOApplyOutput.EventHandler_SelectedIndexChanged(frmAOApplyOutput_SelectedIndexChanged);
                frmAOApplyOutput.ApplySetOutputClick += new FormAOApplyOutput.EventHandler_ApplySetOutputClick(frmAOApplyOutput_ApplySetOutputClick);
                // The channel list covers every channel of the module, not only the analog output
                // block.
                frmAOApplyOutput.SetChannelComboBox(m_iChannelTotal);

                // Manual placement makes the Left and Top values set below take effect.
                frmAOApplyOutput.StartPosition = FormStartPosition.Manual;

                // The dialog is placed right of the tile, or left if it would go past the primary
                // screen's width, and at the clicked label's height, or above it if it would go
                // past the bottom.
                mp_Left = (this.Parent.Left + this.Left);
                mp_Top = (this.Parent.Top + this.Top);

                //RIGHT
                if ((this.Parent.Left + this.Right + frmAOApplyOutput.Width + iGap) < Screen.PrimaryScreen.Bounds.Width)
                {
                    // Example: parent left 0, tile right 300 and dialog width 400 need 705 to be
                    // less than the screen width, and then the dialog goes at x = 305.
                    mp_Left = this.Parent.Left + this.Right + iGap;
                }
                else
                {
                    // Otherwise the dialog sits left of the tile, its right edge 5 px before the
                    // tile's left edge.
                    mp_Left = this.Parent.Left + this.Left - frmAOApplyOutput.Width - iGap;
                }

                if ((mp_Top + lab.Top + frmAOApplyOutput.Height) < Screen.PrimaryScreen.Bounds.Height)
                {
                    // The dialog's top lines up with the clicked label when it fits above the
                    // screen bottom.
                    mp_Top = mp_Top + lab.Top;
                }
                else
                {
                    // Otherwise the dialog's bottom edge sits at the label's top.
                    mp_Top = mp_Top + lab.Top - frmAOApplyOutput.Height;
                }

                frmAOApplyOutput.Left = mp_Left;
                frmAOApplyOutput.Top = mp_Top;

                // Modal, so this handler returns only when the dialog closes.
                frmAOApplyOutput.ShowDialog();

            }

            #endregion
        }

        /// <summary>
        /// When the dialog's channel changes, reads that channel's current raw value, scales it
        /// with the channel's range and refreshes the dialog with range and value. A failed read
        /// shows a message.
        /// </summary>
        private void frmAOApplyOutput_SelectedIndexChanged(int idx)
        {
            ushort rawVal;
            float fRangeHigh = 0, fRangeLow = 0, fVal = 0;

            if (frmAOApplyOutput != null)
            {
                if (adamCtl != null && adamSocket == null)
                {
                    // idx also indexes m_usRanges, so it must be an overall channel index below
                    // the channel count.
                    if (adamCtl.AnalogOutput().GetCurrentValue(m_idxID, idx, out rawVal))
                    {
                        AnalogOutput.GetRangeHighLow(m_usRanges[idx], out fRangeHigh, out fRangeLow);
                        fVal = AnalogOutput.GetScaledValue(m_usRanges[idx], rawVal);
                        frmAOApplyOutput.RefreshOutputPanel(fRangeHigh, fRangeLow, fVal);
                    }
                    else
                    {
                        MessageBox.Show("GetValues() filed!");
                    }
                }
                else if (adamCtl == null && adamSocket != null)
                {
                    if (adamSocket.AnalogOutput().GetCurrentValue(m_idxID, idx, out rawVal))
                    {
                        AnalogOutput.GetRangeHighLow(m_usRanges[idx], out fRangeHigh, out fRangeLow);
                        fVal = AnalogOutput.GetScaledValue(m_usRanges[idx], rawVal);
                        frmAOApplyOutput.RefreshOutputPanel(fRangeHigh, fRangeLow, fVal);
                    }
                    else
                    {
                        MessageBox.Show("GetValues() filed!");
                    }
                }
            }
        }

        /// <summary>
        /// Checks the entered value against the channel's range before writing; an empty string, a
        /// parse error, a zero-width range or an out-of-range value shows a message and writes
        /// nothing.
        /// </summary>
        private void frmAOApplyOutput_ApplySetOutputClick(int idxChannel, string strVal)
        {
            // A refusal leaves the timer as it is, because it is not stopped until after
            // validation.
            if (!CheckControllable())
            {
                return;
            }

            if (strVal.Length == 0)
            {
                MessageBox.Show("Illegal value!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                // Only this early exit starts the timer; the other rejections return without
                // touching it.
                timer1.Start();
                return;
            }

            float fVal;

            try
            {
                // Parse errors throw into the catch below, which shows the same "Illegal value!"
                // message.
                fVal = ClassBasicFcn.ConvertUSSingle(strVal);

                float fRangeHigh = 0, fRangeLow = 0;
                // Example: for a range of 0 to 10, 12 is rejected with "0 ~ 10" and 10 itself is
                // accepted, since both bounds are inclusive.
                AnalogOutput.GetRangeHighLow(m_usRanges[idxChannel], out fRangeHigh, out fRangeLow);

                // A zero-width range is taken to mean the range lookup failed for this range code.
                if ((fRangeHigh - fRangeLow) == 0)
                {
                    MessageBox.Show("GetRangeHighLow() failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    return;
                }

                if ((fVal > fRangeHigh) || (fVal < fRangeLow))
                {
                    MessageBox.Show("Illegal value! Please enter the value " + fRangeLow.ToString() + " ~ " + fRangeHigh.ToString() + ".", "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    return;
                }

            }
            catch
            {
                MessageBox.Show("Illegal value!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                return;
            }

            // Polling stops only once the value has passed all checks, just before the write.
            timer1.Stop();

            if (adamCtl != null && adamSocket == null)
            {
                // The engineering value is sent with the channel's range code, and a success
                // repaints the tile at once.
                if (adamCtl.AnalogOutput().SetCurrentValue(m_idxID, idxChannel, m_usRanges[idxChannel], fVal))
                {
                    RefreshData();
                }
            }
            else if (adamCtl == null && adamSocket != null)
            {
                if (adamSocket.AnalogOutput().SetCurrentValue(m_idxID, idxChannel, m_usRanges[idxChannel], fVal))
                {
                    RefreshData();
                }
            }
            else
            {
                MessageBox.Show("Change current value failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
            }

            // Polling resumes whatever the write returned.
            timer1.Start();
        }


        /// <summary>
        /// The tooltip comes from the label text: the first two letters pick the type and the rest
        /// is used as an index into m_usRanges. Counter labels use the same array to look up a mode
        /// name.
        /// </summary>
        private void Control_MouseEnter(object sender, EventArgs e)
        {
            // Reads the label text, such as "AI3", to pick the tooltip.
            Control c = (Control)sender;
            string type = ""; // AI, AO ...
            int ch = 0; // channel number

            // Before the configuration is read there are no ranges, so no tooltip is set.
            if (m_usRanges == null || m_usRanges.Length == 0)
            {
                return;
            }
            // Texts of two characters or fewer, such as the "Ch" fallback, get no tooltip.
            if (c.Text.Length > 2)
            {
                try
                {
                    // "AI3" splits into "AI" and 3. Text that is not numeric after two letters
                    // throws, and the handler returns.
                    type = c.Text.Substring(0, 2);
                    ch = Convert.ToInt32(c.Text.Substring(2));
                }
                catch
                {
                    return;
                }
                if (type == "AI")
                {
                    // ch is the index inside the block as written by GetChannelName, and it is
                    // used directly as the index into m_usRanges.
                    toolTip1.SetToolTip(c, (AnalogInput.GetRangeName(m_usRanges[ch])));
                }
                else if (type == "AO")
                {
                    toolTip1.SetToolTip(c, (AnalogOutput.GetRangeName(m_usRanges[ch])));
                }
                else if (type == "CN")
                {

                    // Counter labels start with "CN", so the same range array is read as a counter
                    // mode code.
                    toolTip1.SetToolTip(c, (Counter.GetModeName(m_usRanges[ch])));
                }

            }
        }

        /// <summary>
        /// Picks the tooltip from labName's current colour, so the text matches whatever the tick
        /// or refresh last painted.
        /// </summary>
        private void labName_MouseEnter(object sender, EventArgs e)
        {
            Control c = (Control)sender;

            if (labName.BackColor == crRUN)
            {
                // Firmware version shown as four hex digits with a dot after the second, e.g.
                // 0x0105 becomes "01.05".
                toolTip1.SetToolTip(c, "[RUN] -- Ver:" + m_aConf.wFwVerNo.ToString("X04").Insert(2, "."));
            }
            else if (labName.BackColor == crDOWNLOADMODE)
            {
                toolTip1.SetToolTip(c, "[DOWNLOADMODE] -- Ver:" + m_aConf.wFwVerNo.ToString("X04").Insert(2, "."));
            }
            else if (labName.BackColor == crGETINFO_ERR)
            {
                toolTip1.SetToolTip(c, "[GETINFO_ERR]");
            }
            else if (labName.BackColor == crStop)
            {
                toolTip1.SetToolTip(c, "[STOP] -- Polling failed.");
            }
            else
            {
                // Any colour not matched above, including the unknown-error grey, falls here.
                toolTip1.SetToolTip(c, "[UNKNOWN_ERR]");
            }
        }

        /// <summary>
        /// On the serial path output is allowed only when the global active status reads 1; on the
        /// socket path it is always allowed.
        /// </summary>
        private bool CheckControllable()
        {
            // Serial path: asks the module whether this utility holds control before any output is
            // written.
            if (adamCtl != null && adamSocket == null)
            {
                ushort systemActiveStus;


                // If the query itself fails, a warning with the link's last error is shown and
                // output is refused.
                if (adamCtl.Configuration().SYS_GetGlobalActive(out systemActiveStus))
                {
                    if (systemActiveStus == 1)
                    {
                        return true;
                    }
                    else
                    {
                        MessageBox.Show("There is another controller taking control, so you only can monitor IO data.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    }
                }
                else
                {
                    MessageBox.Show("Checking controllable failed, utility only could monitor io data now. (" + adamCtl.LastError.ToString() + ")", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                }
            }
            else if (adamCtl == null && adamSocket != null)
            {
                return true;
            }
            // Reached on the serial path when another controller is active or the query failed,
            // and when neither link is set.
            return false;
        }

        /// <summary>
        /// Double-clicking the module name downloads firmware; m_bIsDownloading makes the timer
        /// skip polls until the download ends.
        /// </summary>
        private void labName_DoubleClick(object sender, EventArgs e)
        {
            // Firmware download needs the same control check as output writes.
            if (!CheckControllable())
            {
                return;
            }

            if (adamCtl != null && adamSocket == null) // Serial
            {
                string strFilename;
                bool BA;

                // Asks for confirmation and a .bin file. Only success or an incorrect file gets a
                // response; any other code does nothing.
                int rc = ClassBasicFcn.OpenFileProcessYN("Download firmware?", "Confirm", "bin files (*.bin)|*.bin", out strFilename);
                if (rc == ClassBasicFcn.FILE_ERROR_SUCCESS)
                {
                    // Set before the dialog so ticks during the download skip their poll.
                    m_bIsDownloading = true;

                    // BA is true for device types 1, 2 and 64175, but is always false for the 5045
                    // and 5080.
                    if ((m_aConf.wDevType == 1) || (m_aConf.wDevType == 2) || (m_aConf.wDevType == 64175))
                    {
                        BA = true;
                    }
                    else
                    {
                        BA = false;
                    }

                    if ((m_aConf.GetModuleName() == "5045") || (m_aConf.GetModuleName() == "5080"))
                    {
                        BA = false; //5080, firmware does not support
                    }

                    // The download form gets the link, module name code, file, current
                    // download-mode flag and BA.
                    FormApaxDownload frmDownload = new FormApaxDownload(m_idxID, m_aConf.dwModName, ref adamCtl, strFilename, m_bIsDownloadMode, BA);

                    if (frmDownload.ShowDialog() == DialogResult.OK)
                    {
                        // The serial device is closed and reopened after every download, whether
                        // it succeeded or not, before configuration is read again.
                        adamCtl.CloseDevice();
                        adamCtl.OpenDevice();
                        // Rereading the configuration picks up a change of device type, so the
                        // tile can leave or enter download mode.
                        RefreshConfiguration();
                        MessageBox.Show("Download firmware done!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    }
                    else
                    {
                        adamCtl.CloseDevice();
                        adamCtl.OpenDevice();
                        MessageBox.Show("Download firmware failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    }
                    frmDownload.Dispose();

                    // Cleared whichever way the download ended, so polling resumes.
                    m_bIsDownloading = false;
                }
                else if (rc == ClassBasicFcn.FILE_ERROR_INCORRECT_FILE)
                {
                    MessageBox.Show("Incorrect file!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }

            else if (adamCtl == null && adamSocket != null)// UDP
            {
                string strFilename;
                bool BA;
                // Firmware goes over a separate UDP link on port 5222 with 5 s timeouts, while the
                // polling link stays as it is.
                AdamSocket adamSocket_temp = new AdamSocket(AdamType.Apax5070);

                // The temporary socket is created before the file prompt, and it is used only when
                // the user confirms.
                int rc = ClassBasicFcn.OpenFileProcessYN("Download firmware?", "Confirm", "bin files (*.bin)|*.bin", out strFilename);

                if (rc == ClassBasicFcn.FILE_ERROR_SUCCESS)
                {
                    m_bIsDownloading = true;

                    // Uses the polling socket's address for the separate download link.
                    if (adamSocket_temp.Connect(adamSocket.GetIP(), System.Net.Sockets.ProtocolType.Udp, 5222))
                    {
                        // All three timeouts are set to 5000 ms for the download link.
                        adamSocket_temp.SetTimeout(5000, 5000, 5000);

                        if ((m_aConf.wDevType == 1) || (m_aConf.wDevType == 2) || (m_aConf.wDevType == 64175))
                        {
                            BA = true;
                        }
                        else
                        {
                            BA = false;
                        }

                        if ((m_aConf.GetModuleName() == "5045") || (m_aConf.GetModuleName() == "5080"))
                        {
                            BA = false;//5080, firmware does not support
                        }

                        FormApaxDownload frmDownload = new FormApaxDownload(m_idxID, m_aConf.dwModName, ref adamSocket_temp, strFilename, m_bIsDownloadMode, BA);

                        if (frmDownload.ShowDialog() == DialogResult.OK)
                        {
                            // The polling socket reloads its I/O information before the
                            // configuration is read again.
                            if (adamSocket.RefreshIOInfo())
                            {
                                RefreshConfiguration();
                                MessageBox.Show("Download firmware done!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                            }
                            else
                            {
                                MessageBox.Show("RefreshIOInfo (Error:" + adamSocket.LastError.ToString() + ") Failed! ", "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                            }
                        }
                        else
                        {
                            MessageBox.Show("Download firmware failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                        }
                        // The form is disposed once its result has been handled.
                        frmDownload.Dispose();
                    }
                    else
                    {
                        // If the UDP connect fails, the polling socket is dropped and set to null,
                        // so this tile makes no more I/O calls until it is built again.
                        MessageBox.Show("Fail to connect!");
                        if (adamSocket != null)
                        {
                            adamSocket.Disconnect();
                            adamSocket = null;
                        }
                    }

                    // Cleared after both a finished download and a failed connect.
                    m_bIsDownloading = false;
                }
                else if (rc == ClassBasicFcn.FILE_ERROR_INCORRECT_FILE)
                {
                    MessageBox.Show("Incorrect file!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }

    }
}
