/*
 * Binds a UDP socket on a port the user enters, receives packets on a background thread, and lists
 * each packet that starts with "#APAXMSG" followed by 0x55 0xAA. On load it reads a slot enable
 * mask over Modbus TCP from the device at the given IP and caches the module configuration of each
 * enabled slot, which is later used to decode bit data. The worker thread builds one row per
 * accepted packet and hands it to the UI thread through a shared field and a blocking Invoke.
 * Selecting a row turns its hex raw data back into bytes and fills the analysis list with one row
 * per slot. Start/Stop and form closing share two flags to end the thread with a bounded wait.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Advantech.IOUserCtl;
using Advantech.Adam;
using Advantech.Common;

namespace Advantech.ApaxForm
{
	public class FormApax5070UDPServer : System.Windows.Forms.Form
    {
        //***************************************************************
        // Public constants and enumerations
        //***************************************************************
        public static int IDX_INDEX = 0;
        /// <summary>
        /// Sub-item positions in a package row; position 0 is the item text, and the rest follow
        /// the order in which AddListviewItem adds sub-items.
        /// </summary>
        public static int IDX_SOURCE = 1;
        public static int IDX_TIMESTAMP = 2;
        public static int IDX_TYPE = 3;
        public static int IDX_SUMMARY = 4;
        public static int IDX_RAWDATA = 5;

        // data structure - header info
        public static int HEADERINFO_LENGTH = 30;
        /// <summary>
        /// Module records start right after the 30-byte header and are 16 bytes each; the offsets
        /// below are relative to a record's start, so for the second record (x=1) the data type
        /// byte is at 30+16+7 = 53.
        /// </summary>
        public static int MODULEINFO_LENGTH = 16;
        public static int STARTIDX_OFFSET = 4;
        public static int DATALENGTH_OFFSET = 6;
        public static int DATATYPE_OFFSET = 7;
        public static int RESERVED_OFFSET = 8;

        /// <summary>
        /// Column headers applied to the two list views in the constructor.
        /// </summary>
        private readonly string[] DataAreaColumnNames = { "Index", "Source", "Timestamp", "Type", "Summary", "Raw Data" };
        private readonly string[] AnalysisDataAreaColumnNames = { "Slot", "Module Name", "Data Type", "Data" };

		private System.Windows.Forms.Button btnStart;
		private System.Windows.Forms.TextBox txtPort;
		private System.Windows.Forms.ListView lvPackage;
		private System.Windows.Forms.Label labPackage;
		private System.Windows.Forms.Label labAnalysis;
		private System.Windows.Forms.ListView lvAnalysis;
		private System.Windows.Forms.CheckBox chbxAlwaysTheLast;
		private System.Windows.Forms.CheckBox chbxAlarmOnly;
		private System.Windows.Forms.Button btnClear;
		private System.Windows.Forms.Label label1;
		/// <summary>
		/// Stop is set by the UI thread to ask ThreadProc to leave its loop; Terminate is set by
		/// ThreadProc once it has left, and the UI polls it.
		/// </summary>
		private bool m_bStreamThreadStop;
        private bool m_bStreamThreadTerminate;
        /// <summary>
        /// Row number shown in the Index column; it counts only rows actually displayed and is
        /// reset by Stop and Clear.
        /// </summary>
        private int m_cntRecv;
        private string m_szIP;
        private Thread m_StreamThread;
        private UDPSocketServer udpServer;
        private SocketStream udpStream;

        /// <summary>
        /// Hand-off fields: each is assigned just before a blocking Invoke and read by the delegate
        /// on the UI thread, so one value is consumed before the next is written.
        /// </summary>
        private ListViewItem m_lvItems;
        private ListViewItem m_lvPackageItem;

        /// <summary>
        /// Indexed by slot number; an entry stays null when the slot is not enabled or when the
        /// Modbus read in Load fails.
        /// </summary>
        private Apax5000Config[] m_apaxConfig;
        /// <summary>
        /// Copy of the Alarm Only check box, kept so the worker thread reads a bool instead of the
        /// control.
        /// </summary>
        private bool m_bchbxAlarmOnlyChecked;

        /// <summary>
        /// Only stores the IP here; the device is contacted in the Load handler.
        /// </summary>
        public FormApax5070UDPServer(string szIP)
        {
            InitializeComponent();

            m_szIP = szIP;
            ClassBasicFcn.SetListViewColumns(ref lvPackage, DataAreaColumnNames);
            ClassBasicFcn.SetListViewColumns(ref lvAnalysis, AnalysisDataAreaColumnNames);

            m_bStreamThreadStop = false;
            m_bStreamThreadTerminate = false;
            m_cntRecv = 0;
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }
      
        #region EVENT HANDLERS
        private void FormApax5070UDPServer_Load(object sender, System.EventArgs e)
        {
            // Connects over Modbus TCP on port 502 and reads two holding registers from 20001,
            // joined high word first into a 32-bit slot mask. Example: Slot = {0, 5} gives mask 5,
            // so configs are read for slots 0 and 2. If the connect or the read fails, every entry
            // stays null.
            m_apaxConfig = new Apax5000Config[AdamControl.APAX_MaxSlot];
            AdamSocket adamSocket = new AdamSocket(AdamType.Apax_5070);
            int[] Slot = null;

            if (adamSocket.Connect(m_szIP, ProtocolType.Tcp, 502))
            {
                if (adamSocket.Modbus().ReadHoldingRegs(20001, 2, out Slot))
                {
                    int iSlotEnableMask = Slot[0] * 65536 + Slot[1];
                    for (int ii = 0; ii < AdamControl.APAX_MaxSlot; ii++)
                    {
                        // Bit ii of the mask enables slot ii.
                        if ((iSlotEnableMask & (1 << ii)) != 0)
                        {
                            adamSocket.Configuration().GetModuleConfig(ii, out m_apaxConfig[ii]);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Asks the thread to stop and polls the terminate flag every 10 ms, giving up after 51
        /// polls (about half a second), then terminates the server whether or not the thread has
        /// exited.
        /// </summary>
        private void FormApax5070UDPServer_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Stop thread
            if (m_StreamThread != null)
            {
                m_bStreamThreadStop = true;
                int cntWait = 0;
                while (!m_bStreamThreadTerminate)
                {
                    System.Threading.Thread.Sleep(10);
                    cntWait++;
                    if (cntWait > 50) 
                        break;
                }
                m_StreamThread = null;
            }

            // Close server
            if(udpServer != null)
            {
                udpServer.Terminate();
                udpServer = null;
            }
                
            if(udpStream != null)
                udpStream = null;
        }

        /// <summary>
        /// Receive loop on the worker thread. The stop flag is checked once per pass, and the
        /// 1700-byte buffer is reused for every packet because AddListviewItem turns it into
        /// strings before the next receive. Any exception shows a message box from this thread and
        /// ends the loop.
        /// </summary>
        private void ThreadProc()
        {
            EndPoint remoteEP;
            byte[] i_byData = new byte[1700];

            while (!m_bStreamThreadStop)
            {
                try
                {
                    System.Threading.Thread.Sleep(5);
                    if (udpStream.DataArrive(100))
                    {
                        int iLen;
                        if (udpStream.RecvUDP(out remoteEP, i_byData, out iLen))
                        {
                            AddListviewItem(i_byData, remoteEP, iLen);
                        }

                    }
                }
                catch (System.Exception ex)
                {
                    MessageBox.Show(ex.Message);
                    m_bStreamThreadTerminate = true;
                    break;
                }
            }

            // Also reached on a normal stop, so the UI's wait loop can end early.
            m_bStreamThreadTerminate = true;
        }
  
        private void btnStart_Click(object sender, System.EventArgs e)
        {
            // A port text that is not numeric is treated as 0, so this range check rejects it.
            int iPort;
            try { iPort = Convert.ToInt32(txtPort.Text); }
            catch (FormatException) { iPort = 0; }
            catch (OverflowException) { iPort = 0; }
            // Valid ports are 1 to 65535; zero, a negative value or unparsable text ends up here.
            if (iPort > 65535 || iPort <= 0)
            {
                MessageBox.Show("The value of port number is from 0 to 65535, please check value is correct.", "Error");
                return;
            }

            // The button caption doubles as the running/stopped state.
            if (btnStart.Text == "Start")
            {
                //Create server
                txtPort.Enabled = false;
                udpServer = new UDPSocketServer();
                udpServer.Create(Convert.ToInt32(txtPort.Text));

                //Start thread to receive packages
                Socket socket = udpServer.ServerSocket();
                udpStream = new SocketStream(ref socket, 2000, 2000);

                btnStart.Text = "Stop";
                // Flags are reset before the thread starts so a terminate flag left true by an
                // earlier run does not cut the next wait short.
                m_bStreamThreadStop = false;
                m_bStreamThreadTerminate = false;
                m_StreamThread = new Thread(new ThreadStart(ThreadProc));
                m_StreamThread.Start();
            }
            else
            {
                txtPort.Enabled = true;
                // Stop thread
                if (m_StreamThread != null)
                {
                    // Same bounded wait as in Closing (about half a second); the server is
                    // terminated afterwards even if the thread is still running.
                    m_bStreamThreadStop = true;
                    int cntWait = 0;
                    while (!m_bStreamThreadTerminate)
                    {
                        System.Threading.Thread.Sleep(10);
                        cntWait++;
                        if (cntWait > 50)
                            break;
                    }

                    m_StreamThread = null;
                }

                //Close server
                udpServer.Terminate();
                udpServer = null;
                udpStream = null;

                btnStart.Text = "Start";
                // Displayed rows are kept; only the numbering restarts at 0.
                m_cntRecv = 0;
            }
        }
        /// <summary>
        /// Runs on the UI thread through Invoke from AddListviewItem. With Auto Scroll on, it
        /// clears the current selection and selects the new last row, which raises
        /// SelectedIndexChanged and so refreshes the analysis list for the newest packet.
        /// </summary>
        public void lvPackage_ThreadUpdate(object sender, EventArgs e)
        {
            lvPackage.BeginUpdate();
            lvPackage.Items.Add(m_lvItems);

            //Add Auto scroll function
            if (chbxAlwaysTheLast.Checked)
            {
                
                lvPackage.EnsureVisible(lvPackage.Items.Count - 1);

                for (int index = 0; index < lvPackage.SelectedIndices.Count; ++index)
                {
                    if (lvPackage.Items[lvPackage.SelectedIndices[index]].Selected == true)
                    {
                        lvPackage.Items[lvPackage.SelectedIndices[index]].Selected = false;
                    }
                }

                lvPackage.Items[lvPackage.Items.Count - 1].Selected = true;

                
            }

            ClassBasicFcn.AdjustListViewColumns(ref lvPackage);
            lvPackage.EndUpdate();
        }

        public void lvAnalysis_ThreadUpdate(object sender, System.EventArgs e)
        {
            lvAnalysis.Items.Add(m_lvPackageItem);
            ClassBasicFcn.AdjustListViewColumns(ref lvAnalysis);
        }
        #endregion 

        /// <summary>
        /// Packet layout read here: bytes 0-7 are ASCII "#APAXMSG" and bytes 8-9 are 0x55 0xAA,
        /// otherwise the packet is dropped silently. Bytes 10-11 hold a big-endian sequence number
        /// (0x01, 0x02 gives 258), byte 12 is the type (1 Stream, 2 Alarm, any other value an empty
        /// type), bytes 17-20 the slot mask, bytes 21-24 the event trigger mask, and byte 25 the
        /// slot count.
        /// </summary>
        private void AddListviewItem(byte[] i_byData, EndPoint i_RemoteEP, int iLen)
        {
            string szMessageType;
            string szSeqNum;
            string szSlotMask;
            string szEventTriMask;
            string szSlotAmount;
            string szData = "";

            string temp = System.Text.Encoding.ASCII.GetString(i_byData, 0, 8);
            if (temp == "#APAXMSG" && i_byData[8] == 0x55 && i_byData[9] == 0xAA)
            {
                szMessageType = "";

                ListViewItem lvItem = new ListViewItem();

                lvItem.SubItems.Add(i_RemoteEP.ToString());

                DateTime now = DateTime.Now;
                // Fields are not zero-padded, so 09:05:03.007 shows as 9:5:3.7.
                lvItem.SubItems.Add(now.Hour.ToString() + ":" + now.Minute.ToString() + ":" + now.Second.ToString() + "." + now.Millisecond.ToString());

                if (i_byData[12] == (byte)0x01)
                {
                    szMessageType = "Stream";
                }
                else if (i_byData[12] == (byte)0x02)
                {
                    szMessageType = "Alarm";
                }

                lvItem.SubItems.Add(szMessageType);

                szSeqNum = Convert.ToString(i_byData[10] * 256 + i_byData[11]);
                szSlotMask = String.Format("{0:X2}", i_byData[17]) + String.Format("{0:X2}", i_byData[18])
                    + String.Format("{0:X2}", i_byData[19]) + String.Format("{0:X2}", i_byData[20]);

                szEventTriMask = String.Format("{0:X2}", i_byData[21]) + String.Format("{0:X2}", i_byData[22])
                + String.Format("{0:X2}", i_byData[23]) + String.Format("{0:X2}", i_byData[24]);
          
                szSlotAmount = Convert.ToString(i_byData[25]);
                
                string Summary = "SeqNum= " + szSeqNum + ",SlotMask= 0x " + szSlotMask + ",EventTriMask= 0x "
                    + szEventTriMask + ",SlotAmount= " + szSlotAmount;
                lvItem.SubItems.Add(Summary);

                // Raw data is kept only when the slot count is above zero; an empty raw data
                // string is shorter than the header, so the analysis skips such rows.
                if(Convert.ToInt32(szSlotAmount) > 0)
                {
                        for (int i = 0; i < iLen; i++)
                        {
                            szData += String.Format("{0:X2}", i_byData[i]);
                        }
                }

                lvItem.SubItems.Add(szData);

                // With Alarm Only checked, only Alarm packets are displayed and counted; otherwise
                // every packet that passed the header check is.
                if ((m_bchbxAlarmOnlyChecked == true && szMessageType == "Alarm") ||
                     m_bchbxAlarmOnlyChecked == false)
                {
                    lvItem.Text = m_cntRecv.ToString();
                    m_cntRecv++;
                    m_lvItems = lvItem;
                    // Invoke blocks this thread until the UI thread has added m_lvItems, so the
                    // next packet cannot overwrite it first.
                    lvPackage.Invoke(new EventHandler(lvPackage_ThreadUpdate));
                }
            }           
        }

        /// <summary>
        /// Does nothing once the receive thread has ended (after Stop or an error), so analysis
        /// only happens while receiving or before the first Start.
        /// </summary>
        private void lvPackage_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (m_bStreamThreadTerminate)
                return;

            lvAnalysis.Items.Clear();
            
            for (int i = 0; i < lvPackage.SelectedIndices.Count; i++)
            {
                ListViewItem lvItem = lvPackage.Items[lvPackage.SelectedIndices[i]];
                if (lvItem.Selected == true)
                {
                    // Keeps the first 8 characters, "Analysis", and appends the package index.
                    labAnalysis.Text = labAnalysis.Text.Substring(0, 8) + " (Package: " + lvItem.SubItems[IDX_INDEX].Text + ")";
                    string szTemp = lvItem.SubItems[IDX_RAWDATA].Text;
                    // Rebuilds the packet bytes from the hex text, two characters per byte.
                    int iLen = szTemp.Length / 2;
                    byte[] i_byData = new byte[iLen];

                    for (int index = 0; index < iLen; index++)
                        i_byData[index] = Convert.ToByte(szTemp.Substring(index * 2, 2), 16);

                    // Rows too short to hold the 30-byte header, including empty raw data, are
                    // skipped.
                    if (iLen < HEADERINFO_LENGTH)
                        continue;

                    //Amount
                    int iSlotAmount = i_byData[25];
                    
                    //Slot Mask
                    int iSlotMask = i_byData[17] * 16777216 + i_byData[18] * 65536 + i_byData[19] * 256 + i_byData[20];
   
                    //Event Trigger Mask
                    int iEventTrigerMask = i_byData[21] * 16777216 + i_byData[22] * 65536 + i_byData[23] * 256 + i_byData[24];

                    int[] arSlotIdx = new int[iSlotAmount];
                    int[] arEventTri = new int[iSlotAmount];

                    //Seperate slot idx and event trigger idx
                    int idxbit = 0;
                    int idx = 0;

                    // Collects the set bit positions of the slot mask in ascending order, up to
                    // the slot count. Example: mask 5 with slot count 2 gives arSlotIdx {0, 2}. If
                    // bit 31 is set, the shift is arithmetic and never reaches zero, so the idxbit
                    // < 32 bound is what ends the loop.
                    while (idxbit < 32 && (iSlotMask >> idxbit) != 0x00)
                    {
                        if (((iSlotMask >> idxbit) & 0x01) == 0x01 && idx < iSlotAmount)
                        {
                            arSlotIdx[idx] = idxbit;
                            idx++;
                        }

                        idxbit++;
                    }

                    while (idxbit < 32 && idx < iSlotAmount && (iEventTrigerMask >> idxbit) != 0x00)
                    {
                        arEventTri[idx] = -1; //Default value = -1
                        if (((iSlotMask >> idxbit) & 0x01) == 0x01)
                        {
                            arEventTri[idx] = idxbit;
                            idx++;
                        }

                        idxbit++;
                    }

                    // Stops early if record x would run past the packet. With iLen 62, x=0 needs
                    // 46 bytes and x=1 needs 62, so both run; x=2 would need 78 and is not
                    // processed.
                    for (int x = 0; x < iSlotAmount && HEADERINFO_LENGTH + MODULEINFO_LENGTH * (x + 1) <= iLen; x++)
                    {
                        ListViewItem lvItem2 = new ListViewItem(arSlotIdx[x].ToString());

                        string szModuleName;
                        string szDataType;
                        string szData = "";
                        int iStartIdx;
                        int iDataLen;

                        bool bDI = false;

                        // A second record byte of 0x40 or more, other than 0x80, selects the
                        // bit-per-channel decoding below; any other value selects byte-pair
                        // decoding.
                        if (i_byData[HEADERINFO_LENGTH + MODULEINFO_LENGTH * x + 1] >= 0x40 && i_byData[HEADERINFO_LENGTH + MODULEINFO_LENGTH * x + 1] != 0x80)
                            bDI = true;

                        // Bytes 50 17 00 00 give "50170000".
                        szModuleName = String.Format("{0:X2}", i_byData[HEADERINFO_LENGTH + MODULEINFO_LENGTH * x])
                            + String.Format("{0:X2}", i_byData[HEADERINFO_LENGTH + MODULEINFO_LENGTH * x + 1])
                            + String.Format("{0:X2}", i_byData[HEADERINFO_LENGTH + MODULEINFO_LENGTH * x + 2])
                            + String.Format("{0:X2}", i_byData[HEADERINFO_LENGTH + MODULEINFO_LENGTH * x + 3]);

                        // For the 8-character name this is Substring(4, 4), the last four
                        // characters; when they are "0000" they are trimmed, so "50170000" becomes
                        // "5017".
                        if(szModuleName.Substring(szModuleName.Length-4, szModuleName.Length-4) == "0000")
                            szModuleName = szModuleName.Substring(0, szModuleName.Length - 4);

                        lvItem2.SubItems.Add("APAX-" + szModuleName);

                        szDataType = String.Format("{0:X2}", i_byData[HEADERINFO_LENGTH + MODULEINFO_LENGTH * x + DATATYPE_OFFSET]);
                        lvItem2.SubItems.Add(szDataType);

                        // Big-endian absolute offset into the packet bytes, not relative to the
                        // module record.
                        iStartIdx = i_byData[HEADERINFO_LENGTH + MODULEINFO_LENGTH * x + STARTIDX_OFFSET] * 256
                            + i_byData[HEADERINFO_LENGTH + MODULEINFO_LENGTH * x + STARTIDX_OFFSET + 1];

                        iDataLen = i_byData[HEADERINFO_LENGTH + MODULEINFO_LENGTH * x + DATALENGTH_OFFSET];
                        
                        if (!bDI)
                        {
                            // Bytes are grouped two per channel: data 12 34 56 78 with length 4
                            // gives "Ch0=1234, Ch1=5678". The loop also stops at the end of the
                            // packet.
                            for (int y = 0; y < iDataLen && iStartIdx + y < iLen; y++)
                            {
                                if ((y % 2) == 0)
                                {
                                    szData = szData + "Ch" + Convert.ToString(y / 2) + "=";
                                }
                                szData += String.Format("{0:X2}", i_byData[iStartIdx + y]);
                                if (((y % 2) == 1) && (y != (iDataLen - 1)))
                                {
                                    szData += ", ";
                                }
                            }
                        }
                        else
                        {
                            // Channel count comes from the cached config for the slot; channel y
                            // is bit y%8 of byte iStartIdx + y/8, least significant bit first, so
                            // byte 0x05 gives Ch0=1, Ch1=0, Ch2=1. Without a config for the slot
                            // the data text stays empty.
                            if (arSlotIdx[x] < m_apaxConfig.Length && m_apaxConfig[arSlotIdx[x]] != null)
                            {
                                Apax5000Config cfg = m_apaxConfig[arSlotIdx[x]];
                                for (int y = 0; y < cfg.byChTotal && iStartIdx + (y / 8) < iLen; y++)
                                {
                                    if (((i_byData[iStartIdx + (y / 8)] >> (y % 8)) & 0x01) == 0x01)
                                        szData = szData + "Ch" + y.ToString() + "=1, ";
                                    else
                                        szData = szData + "Ch" + y.ToString() + "=0, ";
                                }
                            }

                            // Drops the trailing ", " left by the last channel.
                            if (szData.Length >= 2)
                                szData = szData.Substring(0, szData.Length - 2);
                        }

                        lvItem2.SubItems.Add(szData);
                        UpdataAnalysisListView(lvItem2);
                    }
                }
            }
        }

        /// <summary>
        /// Same hand-off pattern as the package list; here it is called from the UI thread, where
        /// Invoke runs the delegate synchronously.
        /// </summary>
        public void UpdataAnalysisListView(ListViewItem i_lvItem)
        {
            m_lvPackageItem = i_lvItem;
            lvAnalysis.Invoke(new EventHandler(lvAnalysis_ThreadUpdate));
        }


		//***************************************************************
		// INTERNAL FUNCTIONS AND EVENT HANDLER
		//***************************************************************
        #region INTERNAL FUNCTIONS & EVENT HANDLERS
		private void btnClear_Click(object sender, System.EventArgs e)
		{
			// Only the displayed rows, the label and the numbering are reset; reception continues
			// if running.
			lvPackage.Items.Clear();
			lvAnalysis.Items.Clear();
			labAnalysis.Text = "Analysis";
			
			m_cntRecv = 0;
		}

		/// <summary>
		/// Lays out the controls, sets the default port text to 5168, and wires the button, check
		/// box, list selection, Load and Closing handlers.
		/// </summary>
		private void InitializeComponent()
		{
			this.btnStart = new System.Windows.Forms.Button();
			this.txtPort = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.chbxAlwaysTheLast = new System.Windows.Forms.CheckBox();
			this.chbxAlarmOnly = new System.Windows.Forms.CheckBox();
			this.btnClear = new System.Windows.Forms.Button();
			this.labPackage = new System.Windows.Forms.Label();
			this.labAnalysis = new System.Windows.Forms.Label();
			this.lvPackage = new System.Windows.Forms.ListView();
			this.lvAnalysis = new System.Windows.Forms.ListView();
			this.SuspendLayout();
			// 
			// btnStart
			// 
			this.btnStart.Location = new System.Drawing.Point(138, 4);
			this.btnStart.Name = "btnStart";
			this.btnStart.Size = new System.Drawing.Size(72, 20);
			this.btnStart.TabIndex = 9;
			this.btnStart.Text = "Start";
			this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
			// 
			// txtPort
			// 
			this.txtPort.Location = new System.Drawing.Point(92, 2);
			this.txtPort.Name = "txtPort";
			this.txtPort.Size = new System.Drawing.Size(42, 23);
			this.txtPort.TabIndex = 8;
			this.txtPort.Text = "5168";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(4, 4);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(86, 15);
			this.label1.Text = "Port Binding";
			// 
			// chbxAlwaysTheLast
			// 
			this.chbxAlwaysTheLast.Location = new System.Drawing.Point(214, 4);
			this.chbxAlwaysTheLast.Name = "chbxAlwaysTheLast";
			this.chbxAlwaysTheLast.Size = new System.Drawing.Size(92, 20);
			this.chbxAlwaysTheLast.TabIndex = 6;
			this.chbxAlwaysTheLast.Text = "Auto Scroll";
			// 
			// chbxAlarmOnly
			// 
			this.chbxAlarmOnly.Location = new System.Drawing.Point(306, 4);
			this.chbxAlarmOnly.Name = "chbxAlarmOnly";
			this.chbxAlarmOnly.Size = new System.Drawing.Size(142, 20);
			this.chbxAlarmOnly.TabIndex = 5;
			this.chbxAlarmOnly.Text = "Alarm Message Only";
			this.chbxAlarmOnly.CheckStateChanged += new System.EventHandler(this.chbxAlarmOnly_CheckStateChanged);
			// 
			// btnClear
			// 
			this.btnClear.Location = new System.Drawing.Point(448, 4);
			this.btnClear.Name = "btnClear";
			this.btnClear.Size = new System.Drawing.Size(72, 20);
			this.btnClear.TabIndex = 4;
			this.btnClear.Text = "Clear";
			this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
			// 
			// labPackage
			// 
			this.labPackage.Location = new System.Drawing.Point(4, 34);
			this.labPackage.Name = "labPackage";
			this.labPackage.Size = new System.Drawing.Size(160, 15);
			this.labPackage.Text = "Packages";
			// 
			// labAnalysis
			// 
			this.labAnalysis.Location = new System.Drawing.Point(4, 208);
			this.labAnalysis.Name = "labAnalysis";
			this.labAnalysis.Size = new System.Drawing.Size(160, 15);
			this.labAnalysis.Text = "Analysis";
			// 
			// lvPackage
			// 
			this.lvPackage.FullRowSelect = true;
			this.lvPackage.Location = new System.Drawing.Point(4, 54);
			this.lvPackage.Name = "lvPackage";
			this.lvPackage.Size = new System.Drawing.Size(514, 150);
			this.lvPackage.TabIndex = 1;
			this.lvPackage.View = System.Windows.Forms.View.Details;
			this.lvPackage.SelectedIndexChanged += new System.EventHandler(this.lvPackage_SelectedIndexChanged);
			// 
			// lvAnalysis
			// 
			this.lvAnalysis.FullRowSelect = true;
			this.lvAnalysis.Location = new System.Drawing.Point(5, 228);
			this.lvAnalysis.Name = "lvAnalysis";
			this.lvAnalysis.Size = new System.Drawing.Size(514, 150);
			this.lvAnalysis.TabIndex = 0;
			this.lvAnalysis.View = System.Windows.Forms.View.Details;
			// 
			// FormApax5070UDPServer
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.ClientSize = new System.Drawing.Size(524, 388);
			this.Controls.Add(this.lvAnalysis);
			this.Controls.Add(this.lvPackage);
			this.Controls.Add(this.labAnalysis);
			this.Controls.Add(this.labPackage);
			this.Controls.Add(this.btnClear);
			this.Controls.Add(this.chbxAlarmOnly);
			this.Controls.Add(this.chbxAlwaysTheLast);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.txtPort);
			this.Controls.Add(this.btnStart);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "FormApax5070UDPServer";
			this.Text = "FormApax5070UDPServer";
			this.Load += new System.EventHandler(this.FormApax5070UDPServer_Load);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.FormApax5070UDPServer_Closing);
			this.ResumeLayout(false);
		}
		#endregion

		private void chbxAlarmOnly_CheckStateChanged(object sender, System.EventArgs e)
		{
			// Read by the worker thread in AddListviewItem for every packet.
			m_bchbxAlarmOnlyChecked = chbxAlarmOnly.Checked;
		}
    }
}
