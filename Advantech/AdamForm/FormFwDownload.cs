/*
 * Shows a small progress dialog while a file or byte array is sent to a networked module, or a
 * file is received from it, over TCP through AdamSocket and the momcom2 ROM monitor calls. Once
 * the dialog is positioned, it starts one worker thread that connects, transfers, stores an
 * outcome code in m_Result and sets m_bThreadFinish. A one-millisecond UI timer polls that flag,
 * reports the outcome in a message box and closes the form. The worker never touches the controls
 * itself but calls delegates that marshal to the UI thread with Invoke. Two constructors skip the
 * designer setup so that UpgradeInfoToDevice and the GetXmlModbusAddrTable methods can run without
 * showing the form. A separate path parses colon-prefixed hex records and sends them as
 * checksummed 'W' packets, moving on only after an ACK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using System.Data;
using Advantech.Adam;
using Advantech.Common;
using Advantech.Graph;
using Advantech.IOUserCtl;

namespace Advantech.AdamForm
{
    /// <summary>
    /// Summary description for FormDownload.
    /// </summary>
    public class FormFwDownload : System.Windows.Forms.Form
    {
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Label labelPercent;
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// Set once ConnectModule has opened m_adam; while it is true, later calls reuse the open
        /// socket instead of connecting again.
        /// </summary>
        bool m_bConnected;
        /// <summary>
        /// Characters consumed so far by readRecordFromFile; used as the progress value while hex
        /// records are sent, against a maximum of m_FileLen.
        /// </summary>
        long m_iReadLen;
        long m_FileLen;
        string m_szFileName;
        string m_szIP;
        private System.Windows.Forms.Timer timer1;
        /// <summary>
        /// Opened by FormDownload2_Load or UpgradeInfoToDevice and released by the Closing handler
        /// or Clear; the reader feeds sends to the module, the writer stores data received from it.
        /// </summary>
        FileStream m_fileStream;
        BinaryReader m_binaryReader;
        BinaryWriter m_binaryWriter;
        Advantech.Adam.AdamSocket m_adam;
        /// <summary>
        /// Payload for ByteArray mode, handed in by the first constructor and sent as is.
        /// </summary>
        byte[] m_byFile;
        /// <summary>
        /// Set by timer1_Tick only when m_Result is 0; exposed through Succeed.
        /// </summary>
        bool bSucceed;
        /// <summary>
        /// True sends data to the module and connects on port 5450; false receives a file from it
        /// on port 5452 (see ConnectModule).
        /// </summary>
        bool bUpgradeMode;
        /// <summary>
        /// Number of leading file bytes that the file-stream upload paths drop before sending.
        /// </summary>
        ushort m_usStartIndex;
        /// <summary>
        /// Chooses between the file and the byte-array payload when the worker starts, and picks
        /// the wording of the result message.
        /// </summary>
        TransferMode m_transferMode;

        /// <summary>
        /// Set after a worker has been started, so that repeated LocationChanged events do not
        /// start another one.
        /// </summary>
        bool bThreadRunning;         // for thread collision

        /// <summary>
        /// Size of the zeroed header block written at the start of a received file; byte 3 of that
        /// block holds this length.
        /// </summary>
        private const UInt16 m_ExternalHeaderMsg_Length = 128;
        private const UInt16 m_ExternalHeaderMsg_HeaderInfo = 3;
        /// <summary>
        /// Outcome written by the worker and read by timer1_Tick: 0 success, -1 send failure, -2
        /// receive failure, -3 no ACK after retries, -4 no connection; other values come from the
        /// momcom2 calls. Upload_6000_6200FirmwareProcess2 stores 1 for success instead.
        /// </summary>
        public int m_Result;
        /// <summary>
        /// Completion flag raised by the worker and polled by timer1_Tick.
        /// </summary>
        bool m_bThreadFinish;

        /// <summary>
        /// The internal delegates point at the Invoke-marshalling methods at the end of the class.
        /// The public External ones must be assigned by the caller before UpgradeInfoToDevice,
        /// because EVA_UploadCMD2 invokes them without a null check.
        /// </summary>
        public delegate void SetProgressBarMaximumCallback(int iMax);
        SetProgressBarMaximumCallback SetProgressBarMaximumUpdate;
        public SetProgressBarMaximumCallback SetExternalProgressBarMaximumUpdate;
        delegate void SetTitleCallback(string strTitle);
        SetTitleCallback SetTitleUpdate;
        public delegate void labPercentCallback(int iVal);
        labPercentCallback UpdateLabPercent;
        public labPercentCallback UpdateExternalLabPercent;
        public delegate void progressBarCallback(int iVal);
        progressBarCallback UpdateProgressBar;
        public progressBarCallback UpdateExternalProgressBar;

        /// <summary>
        /// ADU internal use via socket
        /// </summary>
        public FormFwDownload(byte[] byFile, string i_szIP, bool i_bUpgradeMode)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // FormDownload2_Load always runs the upload sequence in ByteArray mode, whatever
            // i_bUpgradeMode says. The flag still picks the port and the result message.
            m_transferMode = TransferMode.ByteArray;
            bUpgradeMode = i_bUpgradeMode;
            this.Text = "Modbus address table applying...";
            labelPercent.Visible = true;

            // The worker calls these delegates directly, so they must be wired before the form is
            // shown.
            SetProgressBarMaximumUpdate = new SetProgressBarMaximumCallback(SetProgressBarMaximum_ThreadUpdate);
            UpdateProgressBar = new progressBarCallback(progressBarUpdate);
            UpdateLabPercent = new labPercentCallback(labPercentUpdate);
            SetTitleUpdate = new SetTitleCallback(SetTitle_ThreadUpdate);

            m_szIP = i_szIP;
            m_byFile = byFile;
            m_bConnected = false;
            m_adam = null;
            bSucceed = false;
            m_bThreadFinish = false;
        }

        /// <summary>
        /// ADU internal use via socket
        /// </summary>
        public FormFwDownload(string i_szFileName, string i_szIP, bool i_bUpgradeMode, ushort i_intStartIndex)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // In FileStream mode the upgrade flag sets the direction: true opens m_szFileName for
            // reading and sends it, false creates the file and writes what the module sends.
            m_transferMode = TransferMode.FileStream;
            bUpgradeMode = i_bUpgradeMode;
            // Both branches wire the same delegates; only the window title differs.
            if (bUpgradeMode)
            {
                this.Text = "File downloading...";
                labelPercent.Visible = true;

                SetProgressBarMaximumUpdate = new SetProgressBarMaximumCallback(SetProgressBarMaximum_ThreadUpdate);
                UpdateProgressBar = new progressBarCallback(progressBarUpdate);
                UpdateLabPercent = new labPercentCallback(labPercentUpdate);
                SetTitleUpdate = new SetTitleCallback(SetTitle_ThreadUpdate);
            }
            else
            {
                this.Text = "File uploading...";
                labelPercent.Visible = true;

                SetProgressBarMaximumUpdate = new SetProgressBarMaximumCallback(SetProgressBarMaximum_ThreadUpdate);
                UpdateProgressBar = new progressBarCallback(progressBarUpdate);
                UpdateLabPercent = new labPercentCallback(labPercentUpdate);
                SetTitleUpdate = new SetTitleCallback(SetTitle_ThreadUpdate);
            }

            m_bConnected = false;
            m_iReadLen = 0;
            m_FileLen = 0;
            m_szFileName = i_szFileName;
            m_usStartIndex = i_intStartIndex;
            m_szIP = i_szIP;
            m_adam = null;
            m_binaryReader = null;
            m_binaryWriter = null;
            m_fileStream = null;
            bSucceed = false;
            m_bThreadFinish = false;
        }

        /// <summary>
        /// InitializeComponent is not called, so the controls, the timer and the internal delegates
        /// stay null. GetXmlModbusAddrTable and GetXmlModbusAddrTable2 need only the address and
        /// the flag that picks the port.
        /// </summary>
        public FormFwDownload(string i_szIP, bool i_bUpgradeMode)
        {
            bUpgradeMode = i_bUpgradeMode;
            m_szIP = i_szIP;
            m_bConnected = false;
        }

        /// <summary>
        /// Also skips InitializeComponent. UpgradeInfoToDevice needs the file name and start index
        /// set here, and reports progress only through the External delegates.
        /// </summary>
        public FormFwDownload(string i_szIP, bool i_bUpgradeMode, string i_szFileName, ushort i_intStartIndex)
        {
            bUpgradeMode = i_bUpgradeMode;
            m_szIP = i_szIP;
            m_szFileName = i_szFileName;
            m_usStartIndex = i_intStartIndex;
            m_bConnected = false;
            m_Result = 0;
        }

        /// <summary>
        /// ADU for external application
        /// </summary>
        public void UpgradeInfoToDevice(ref bool bUpgradeResult)
        {
            // The file is opened and its length recorded before connecting, so the stream stays
            // open even when the connection fails; Clear releases it.
            System.IO.FileInfo fileName = new System.IO.FileInfo(m_szFileName);
            m_fileStream = new FileStream(m_szFileName, FileMode.Open, FileAccess.Read);
            m_binaryReader = new BinaryReader(m_fileStream);
            m_FileLen = fileName.Length;

            //Open module
            if (ConnectModule())
                bUpgradeResult = Upload_6000_6200FirmwareProcess2();
            else
            {
                // -4 is the same connection-failure code that the worker threads use.
                bUpgradeResult = false;
                m_Result = -4;
            }
        }

        /// <summary>
        /// ADU for external application
        /// </summary>
        public string GetXmlModbusAddrTable()
        {
            string strReceive = string.Empty;
            // Placeholder only; it is passed by reference, so the receive call can hand back a
            // different array.
            byte[] byReceiveData = new byte[1];

            if (ConnectModule())
            {
                EVA_ROMMON_CTX2 c = new EVA_ROMMON_CTX2();
                momcom2.AdvRomMonInit(ref c, m_adam);
                int sum = 0;
                // Keeps calling AdvRomMonRecv while it returns 0; any nonzero result, positive or
                // negative, ends the loop.
                do
                {
                    sum = momcom2.AdvRomMonRecv(ref c, ref byReceiveData);
                }
                while (sum == 0);

                if (byReceiveData.Length != 0)
                {
                    strReceive = System.Text.Encoding.ASCII.GetString(byReceiveData);

                    // The text is parsed only to check that it is well-formed XML. The parsed
                    // document is discarded, and a parse error turns the result into an empty
                    // string.
                    if (strReceive != string.Empty)
                    {
                        try
                        {
                            XmlDocument doc = new XmlDocument();
                            doc.LoadXml(strReceive);
                        }
                        catch (XmlException xmlExep)
                        {
                            string strError = xmlExep.Message;
                            strReceive = string.Empty;
                        }
                    }
                }
                else
                {
                    strReceive = string.Empty;
                }
            }
            else
            {
                // On connection failure an error box is shown and the empty string is returned.
                MessageBox.Show("Failed to connect module at " + m_szIP, "Information", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return strReceive;
        }

        public string GetXmlModbusAddrTable2()
        {
            string strReceive = string.Empty;
            List<byte[]> byReceiveDatas = new List<byte[]>();            
            int totalLen = 0;

            if (ConnectModule())
            {
                EVA_ROMMON_CTX2 c2 = new EVA_ROMMON_CTX2();
                momcom2.AdvRomMonInit(ref c2, m_adam);
                int sum = 0;
                int i = 0;
                do
                {
                    // Here the reply arrives as a list of chunks instead of a single array.
                    sum = momcom2.AdvRomMonRecv(ref c2, ref byReceiveDatas);
                }
                while (sum == 0);

                for(i=0; i < byReceiveDatas.Count; i++)
                {
                    totalLen += byReceiveDatas[i].Length;
                }

                if (totalLen > 0)
                {
                    // The chunks are joined in order into one buffer of totalLen bytes: chunks of
                    // 3 and 5 bytes give 8 bytes, copied at offsets 0 and 3.
                    int startIndex = 0;
                    byte[] xmlByteAry = new byte[totalLen];
                    foreach (byte[] xmlReceiveData in byReceiveDatas)
                    {
                        Array.Copy(xmlReceiveData, 0, xmlByteAry, startIndex, xmlReceiveData.Length);
                        startIndex += xmlReceiveData.Length;
                    }
                    // Unlike GetXmlModbusAddrTable, no XML check is made on the joined text.
                    strReceive = System.Text.Encoding.ASCII.GetString(xmlByteAry);
                }
                else
                {
                    strReceive = string.Empty;
                }
            }
            else
            {
                MessageBox.Show("Failed to connect module at " + m_szIP, "Information", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return strReceive;
        }


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; the file and socket handles are
            // released in FormDownload2_Closing or Clear.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();                    
                }
            }
            base.Dispose(disposing);
        }

        public bool Succeed
        {
            // True only after timer1_Tick has seen m_Result equal to 0.
            get { return bSucceed; }
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.labelPercent = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(16, 40);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(336, 23);
            this.progressBar1.TabIndex = 0;
            // 
            // labelPercent
            // 
            this.labelPercent.Location = new System.Drawing.Point(360, 40);
            this.labelPercent.Name = "labelPercent";
            this.labelPercent.Size = new System.Drawing.Size(56, 23);
            this.labelPercent.TabIndex = 1;
            this.labelPercent.Tag = "";
            this.labelPercent.Text = "0 %";
            this.labelPercent.Visible = false;
            // 
            // timer1
            // 
            this.timer1.Interval = 1;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // FormFwDownload
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(424, 110);
            this.ControlBox = false;
            this.Controls.Add(this.labelPercent);
            this.Controls.Add(this.progressBar1);
            this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormFwDownload";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Firmware download...";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.FormDownload2_Closing);
            this.LocationChanged += new System.EventHandler(this.FormDownload2_Load);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Wired to LocationChanged rather than Load, so it can run more than once; bThreadRunning
        /// lets only the first call start a worker. The timer is enabled on every call.
        /// </summary>
        private void FormDownload2_Load(object sender, System.EventArgs e)
        {
            if (m_transferMode == TransferMode.FileStream)
            {
                // The file length becomes the progress maximum for hex records and the byte count
                // for uploads.
                System.IO.FileInfo fileName = new System.IO.FileInfo(m_szFileName);

                if (bUpgradeMode)
                {
                    if (!bThreadRunning)
                    {
                        lock (this)
                        {
                            // The stream must be open before the thread starts, because the upload
                            // code reads m_binaryReader without opening anything itself.
                            m_fileStream = new FileStream(m_szFileName, FileMode.Open, FileAccess.Read);
                            m_binaryReader = new BinaryReader(m_fileStream);
                            m_FileLen = fileName.Length;

                            Thread oThread = new Thread(Upload_6000_6200FirmwareFunction);
                            oThread.Start();
                            bThreadRunning = true;
                        }
                    }
                }
                else
                {
                    if (!bThreadRunning)
                    {
                        lock (this)
                        {
                            // FileMode.Create replaces any existing file with the data received
                            // from the module.
                            m_fileStream = new FileStream(m_szFileName, FileMode.Create);
                            m_binaryWriter = new BinaryWriter(m_fileStream);

                            Thread oThread = new Thread(Download_6000_6200FirmwareFunction);
                            oThread.Start();
                            bThreadRunning = true;
                        }
                    }
                }
            }
            else if (m_transferMode == TransferMode.ByteArray)
            {
                if (!bThreadRunning)
                {
                    lock (this)
                    {
                        Thread oThread = new Thread(Upload_6000_6200FirmwareFunction);                       
                        oThread.Start();
                        bThreadRunning = true;
                    }
                }
            }

            // Starts polling for completion; timer1_Tick rearms the timer until m_bThreadFinish is
            // set.
            timer1.Enabled = true;
        }

        private void FormDownload2_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Closing the reader or writer also closes the stream it wraps, so the later Close on
            // m_fileStream has nothing left to do.
            if (m_binaryReader != null) m_binaryReader.Close();
            if (m_binaryWriter != null) m_binaryWriter.Close();
            if (m_fileStream != null) m_fileStream.Close();
            if (m_adam != null) m_adam.Disconnect();
        }

        public void Clear()
        {
            // Same cleanup as the Closing handler, for objects that are used without being shown
            // as a dialog.
            if (m_binaryReader != null) m_binaryReader.Close();
            if (m_binaryWriter != null) m_binaryWriter.Close();
            if (m_fileStream != null) m_fileStream.Close();
            if (m_adam != null) m_adam.Disconnect();
        }
        
        /// <summary>
        /// Opens the TCP socket at most once per object, with 5000 for each timeout. A failed
        /// connect leaves m_bConnected false, so the next call tries again with a new socket.
        /// </summary>
        bool ConnectModule()
        {
            Int32 port;
            if (bUpgradeMode)
                port = 5450;
            else
                port = 5452;

            if (!m_bConnected)
            {
                m_adam = new AdamSocket();
                m_adam.SetTimeout(5000, 5000, 5000);
                if (m_adam.Connect(m_szIP, ProtocolType.Tcp, port))
                    m_bConnected = true;
                else
                    return false;
            }

            return true;
        }

        private void timer1_Tick(object sender, System.EventArgs e)
        {
            string szTemp = "";
            // The timer is stopped while a tick is handled. A modal MessageBox keeps pumping
            // messages, and further ticks would otherwise show more boxes.
            timer1.Enabled = false;

            if (m_bThreadFinish)
            {
                // The success text depends on direction and mode: sending a file, applying an
                // address table, or receiving a file.
                if (m_Result == 0)      //ok
                {
                    bSucceed = true;
                    if (bUpgradeMode)
                    {
                        if (m_transferMode == TransferMode.FileStream)
                            MessageBox.Show("Download file done!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        else
                            MessageBox.Show("Apply Modbus address table done!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                        MessageBox.Show("Upload file done!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    // Known codes get fixed texts; any other value falls through to a message with
                    // the raw code, worded by direction and mode.
                    if (m_Result == -1)
                        szTemp = "Send data failed! Please check network connection!";
                    else if (m_Result == -2)
                        szTemp = "Receive data failed! Please check network connection!";
                    else if (m_Result == -4)
                        szTemp = "Failed to connect module at " + m_szIP;
                    else if (m_Result == -5)
                        szTemp = "Upload firmware failed! Please check firmware version!";
                    else if (m_Result == -9)
                        szTemp = "Upload firmware failed! Please check if System firmware file is correct!";
                    else if (m_Result == -10)
                        szTemp = "Upload firmware failed! Please check if IO firmware file is correct!";
                    else
                    {
                        if (bUpgradeMode)
                        {
                            if (m_transferMode == TransferMode.FileStream)
                                szTemp = "Upload firmware failed! Error Code: " + m_Result.ToString();
                            else
                                szTemp = "Upload modbus address table failed! Error Code: " + m_Result.ToString();
                        }
                        else
                            szTemp = "Download firmware failed! Error Code: " + m_Result.ToString();
                    }

                    MessageBox.Show(szTemp, "Information", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                // Closing fires FormDownload2_Closing, which releases the file and the socket.
                this.Close();
            }
            else
            {
                // The worker is still running, so the timer is rearmed to poll again.
                timer1.Enabled = true;
            }
        }

        /// <summary>
        /// Worker wrapper for the hex-record sender: it connects, runs DnADU824Firmware and raises
        /// the finish flag. On connection failure it stores -4.
        /// </summary>
        void TDnADU824Firmware()
        {
            if (ConnectModule())
            {
                DnADU824Firmware();
                m_bThreadFinish = true;
            }
            else
            {
                m_Result = -4;
                m_bThreadFinish = true;
                Thread.Sleep(100);
            }
        }

        void DnADU824Firmware()
        {
            // Sends the hex-record file block by block. A new block is read only after the
            // previous one was acknowledged; otherwise the same packet is rebuilt and sent again.
            // iSentryCount restarts with each new block, so 21 passes in a row without an ACK end
            // the loop with m_Result -3.
            byte[] Tcp_Data = new byte[32000];
            bool bRetry;
            bool EndOfFile = false;
            byte[] Buf = new byte[128];
            Int32 iAddr = 0;
            Int32 iLen = 0;
            int i;
            int iRecvLen;
            int iReadLen = 0;
            int iSentryCount = 0;
            byte[] szCMD = new byte[128];

            // Progress counts characters read, so the maximum is the file length in bytes.
            SetProgressBarMaximumUpdate((int)m_FileLen);

            bRetry = true;

            do
            {
                if (bRetry)
                {
                    iSentryCount = 0;
                    // Any false return is treated as end of file, whether it comes from an empty
                    // line, a checksum mismatch or an unknown record type.
                    if (readBlockFromFile(ref iAddr, ref iLen, ref Buf, ref iReadLen))
                        EndOfFile = false;
                    else
                        EndOfFile = true;

                    UpdateProgressBar((int)m_iReadLen);
                    // The percent label is computed from the bar's current value, not from
                    // m_iReadLen, so it follows the clamping in progressBarUpdate.
                    UpdateLabPercent(progressBar1.Value);
                    Thread.Sleep(1);
                }

                Thread.Sleep(30);

                // At end of file a single zero byte is sent as the closing packet, and the run
                // counts as successful.
                if (EndOfFile)
                {
                    Tcp_Data[0] = (byte)0x00;
                    m_adam.Send(Tcp_Data, 1);

                    m_Result = 0;
                    Thread.Sleep(100);
                    timer1.Enabled = true;
                    return;
                }

                // A type 1 record yields length 0, so nothing is sent; bRetry is still true, so
                // the next pass reads the following record.
                if (iLen > 0)
                {
                    // Payload: the letter W, the address as three big-endian bytes, then the data.
                    // Address 0x1234 gives 0x00, 0x12, 0x34, because readBlockFromFile yields at
                    // most four hex digits.
                    szCMD[0] = System.Convert.ToByte('W');
                    szCMD[1] = System.Convert.ToByte((iAddr >> 16) % 256);
                    szCMD[2] = System.Convert.ToByte((iAddr >> 8) % 256);
                    szCMD[3] = System.Convert.ToByte(iAddr % 256);
                    for (i = 0; i < iLen; i++)
                    {
                        szCMD[i + 4] = Buf[i];
                    }

                    int len = iLen + 4;

                    sendLoaderPacket(ref len, szCMD, ref Tcp_Data);

                    // Up to 11 sends are tried; on the twelfth pass iSend is 11 and the loop gives
                    // up with m_Result -1.
                    int iSend = 0;
                    do
                    {
                        if (iSend++ > 10)
                        {
                            m_Result = -1;
                            return;
                        }
                    } while (!m_adam.Send(Tcp_Data, len));

                    if (!m_adam.Receive(Tcp_Data, out iRecvLen))
                    {
                        m_Result = -2;
                        return;
                    }

                    // Only a reply that starts with the letters ACK moves on to the next block;
                    // anything else resends this one.
                    if (Tcp_Data[0] == 'A' && Tcp_Data[1] == 'C' && Tcp_Data[2] == 'K')
                        bRetry = true;
                    else
                        bRetry = false;
                }

                iSentryCount++;

            } while (iSentryCount <= 20);

            m_Result = -3;
        }

        bool readBlockFromFile(ref int addr, ref int len, ref byte[] data, ref int iReadLen)
        {
            // Parses one record: ':', two hex digits of byte count, four of address, two of record
            // type, the data bytes, then a checksum byte. Every decoded byte, checksum included,
            // is added into an 8-bit sum that must wrap to 0. Example: count 0x02, address 0x0010,
            // type 0 and data 0xAA 0xBB sum to 0x177, so the checksum must be 0x89.
            char[] Record = new char[128];
            int c;
            byte sum = 0;
            if (readRecordFromFile(ref Record))
            {
                string str = Record[1].ToString() + Record[2].ToString();
                c = int.Parse(str, System.Globalization.NumberStyles.HexNumber);
                sum = (byte)(sum + System.Convert.ToByte(c));

                str = Record[3].ToString() + Record[4].ToString() + Record[5].ToString() + Record[6].ToString();
                addr = int.Parse(str, System.Globalization.NumberStyles.HexNumber);
                // The address is added as its high and low byte, the two bytes it occupies in the
                // record.
                sum = (byte)(sum + System.Convert.ToByte(addr / 256));
                sum = (byte)(sum + System.Convert.ToByte(addr % 256));

                str = Record[7].ToString() + Record[8].ToString();
                int nCtrl = int.Parse(str, System.Globalization.NumberStyles.HexNumber);
                sum = (byte)(sum + System.Convert.ToByte(nCtrl ));

                for (int i = 0; i < c; i++)
                {
                    str = Record[9 + i * 2].ToString() + Record[9 + i * 2 + 1].ToString();
                    data[i] = System.Convert.ToByte(int.Parse(str, System.Globalization.NumberStyles.HexNumber));
                    sum = (byte)(sum + data[i]);
                }

                str = Record[9 + c * 2].ToString() + Record[9 + c * 2 + 1].ToString();
                int iCtrl = int.Parse(str, System.Globalization.NumberStyles.HexNumber);

                sum = (byte)(sum + iCtrl);

                if (sum != 0) return false;

                // Type 0 returns its data length; type 1 returns length 0; any other type fails.
                if (nCtrl == 0)
                {
                    len = c;
                }
                else if (nCtrl == 1)
                {
                    len = 0;
                }
                else
                    return false;

                iReadLen = Record.Length;
                return true;
            }
            else
                return false;
        }

        bool sendLoaderPacket(ref int len, byte[] data, ref byte[] Tcp_Data)
        {
            // Frames a payload as total length, 0x07, 0x0e, payload length, payload and a check
            // byte, and returns the framed size through len. The check byte makes the 8-bit sum of
            // the payload length, the payload and itself wrap to 0. Tcp_Data must hold len + 5
            // bytes.
            byte sum;
            int i;
            byte crc = 255;

            Tcp_Data[1] = 0x07;
            Tcp_Data[2] = 0x0e;
            Tcp_Data[3] = System.Convert.ToByte(len);
            for (i = 0; i < len; i++)
            {
                Tcp_Data[4 + i] = data[i];
            }
            // calculate crc
            sum = System.Convert.ToByte(len);
            for (i = 0; i < len; i++)
            {
                sum = (byte)(sum + System.Convert.ToByte(Tcp_Data[4 + i]));
            }
            // Worked example: len 5 and payload bytes summing to 100 give sum 105 and crc 255 -
            // 105 + 1 = 151; 105 + 151 wraps to 0. len comes back as 10, which is stored in byte
            // 0.
            crc = (byte)(crc - sum);
            crc++;
            Tcp_Data[len + 4] = crc;
            len = len + 5;
            // Convert.ToByte throws OverflowException if the framed length exceeds 255.
            Tcp_Data[0] = System.Convert.ToByte(len);

            return true;
        }


        bool readRecordFromFile(ref char[] Record)
        {
            // Copies characters into Record up to a newline or NUL, then ends it with '\0'. A
            // carriage return before the newline stays in Record but is never parsed, since
            // readBlockFromFile reads by position. m_iReadLen grows once per character read and
            // once more per record.
            int i = 0;
            char ch;

            ch = m_binaryReader.ReadChar();
            m_iReadLen++;
            while (ch != '\n' && ch != '\0')
            {
                Record[i++] = ch;
                ch = m_binaryReader.ReadChar();
                m_iReadLen++;
            }
            Record[i] = '\0';
            m_iReadLen++;

            // An empty line or one not starting with ':' counts as no record.
            if (i == 0) return false;

            if (Record[0] != ':') return false;

            return true;
        }

        void Download_6000_6200FirmwareFunction()
        {
            // Receive worker: after connecting, it writes a 128-byte zero header whose byte 3
            // holds 128, then appends whatever the module sends. Any receive failure is stored as
            // -2.
            if (ConnectModule())
            {
                byte[] tmpData = new byte[m_ExternalHeaderMsg_Length];
                tmpData[3] = (byte)tmpData.Length;
                m_binaryWriter.Write(tmpData, 0, tmpData.Length);

                if (!Download_6000_6200FirmwareProcess())
                    m_Result = -2;
                m_bThreadFinish = true;
            }
            else
            {
                m_Result = -4;
                m_bThreadFinish = true;
                Thread.Sleep(100);
            }
        }

        bool Download_6000_6200FirmwareProcess()
        {
            bool bResult;

            bResult = EVA_DownloadCMD();

            // Closing the writer flushes the received data to the file before the UI reports the
            // outcome, and also closes m_fileStream.
            m_binaryWriter.Close();

            return bResult;
        }

        bool EVA_DownloadCMD()
        {
            // Receives into m_binaryWriter until AdvRomMonRecv returns nonzero; a positive value
            // means success, zero or less means failure.
            bool iResult;
            bool isInitProressBar = false;
            EVA_ROMMON_CTX2 c = new EVA_ROMMON_CTX2();
            momcom2.AdvRomMonInit(ref c, m_adam);
            int sum = 0;
            Int32 TotalSpotCnt = 0, FileLength;
            Int32 writeByteCnt = 0, PourCnt;

            do
            {
                sum = momcom2.AdvRomMonRecv(ref c, ref m_binaryWriter);

                // The progress maximum is set once, as soon as c.total_len is known. With
                // total_len 1455 + 2048: FileLength is 2048, PourCnt is (2048 / 512) * 2 = 8, and
                // the maximum is 6 + 8 = 14. A remainder of any size adds one more step.
                if (c.total_len > 0 && isInitProressBar == false)
                {
                    FileLength = System.Convert.ToInt32(c.total_len) - 1455;
                    PourCnt = (FileLength / 512) * 2;
                    if ((FileLength % 512) > 0)
                        TotalSpotCnt = 6 + PourCnt + 1;
                    else
                        TotalSpotCnt = 6 + PourCnt;

                    SetProgressBarMaximumUpdate(TotalSpotCnt);
                    isInitProressBar = true;
                }

                // From then on, each receive call advances the bar by one step.
                if (c.total_len > 0)
                {
                    if (isInitProressBar)
                    {
                        writeByteCnt = writeByteCnt + 1;
                        UpdateProgressBar(writeByteCnt);
                        UpdateLabPercent(writeByteCnt);
                        Thread.Sleep(1);
                    }
                }
            }
            while (sum == 0);

            if (sum <= 0)
            {
                iResult = false;
            }
            else
            {
                iResult = true;
                // On success the bar and label are forced to the maximum, since the per-call count
                // need not land on it exactly.
                UpdateProgressBar(TotalSpotCnt);
                UpdateLabPercent(TotalSpotCnt);
            }

            return iResult;
        }

        /// <summary>
        /// This function did not use, because does not display the progress of current download file.
        //  Keep this code, for reference.
        /// </summary>
        /// <returns></returns>
        bool EVA_DownloadCMD2()
        {
            // Same receive loop without progress updates; this one closes m_binaryWriter itself.
            bool iResult;
            EVA_ROMMON_CTX2 c = new EVA_ROMMON_CTX2();
            momcom2.AdvRomMonInit(ref c, m_adam);
            int sum = 0;
            do
            {
                sum = momcom2.AdvRomMonRecv(ref c, ref m_binaryWriter);
            }
            while (sum == 0);

            if (sum <= 0)
            {
                iResult = false;
            }
            else
            {
                iResult = true;
            }

            m_binaryWriter.Close();

            return iResult;
        }

        void Upload_6000_6200FirmwareFunction()
        {
            // Send worker for both modes; Upload_FirmwareProcess stores the outcome in m_Result
            // before the finish flag is raised.
            if (ConnectModule())
            {
                Upload_FirmwareProcess(m_transferMode);
                m_bThreadFinish = true;
            }
            else
            {
                m_Result = -4;
                m_bThreadFinish = true;
                Thread.Sleep(100);
            }
        }

        bool Upload_FirmwareProcess(TransferMode transferMode)
        {
            bool bResult = false;

            // FileStream sends from m_binaryReader and ByteArray sends m_byFile. Any other mode
            // leaves bResult false and m_Result unchanged.
            switch (transferMode)
            {
                case TransferMode.FileStream:
                    bResult = Upload_6000_6200FirmwareProcess();
                    break;
                case TransferMode.ByteArray:
                    bResult = Upload_6000_6200FirmwareProcess(m_byFile);
                    break;
            }

            return bResult;
        }

        bool Upload_6000_6200FirmwareProcess2()
        {
            bool bResult = false;
            Int32 iResult = 0;

            // For the external path: hello, upload, set active partition and reboot run in that
            // order, stopping at the first nonzero code.
            iResult = EVA_UploadCMD2(1);
            if (iResult == 0) iResult = EVA_UploadCMD2(0x20);
            if (iResult == 0) iResult = EVA_UploadCMD2(0x11);
            if (iResult == 0) iResult = EVA_UploadCMD2(0x10);

            if (iResult == 0)
            {
                bResult = true;
            }

            // Unlike Upload_6000_6200FirmwareProcess, success is stored as 1 and failure as the
            // failing code.
            if (iResult == 0)
            {
                m_Result = 1;       //success
            }
            else
            {
                m_Result = iResult;
            }

            return bResult;
        }        

        bool Upload_6000_6200FirmwareProcess()
        {
            bool bResult = false;
            Int32 iResult = 0;

            // The four steps run in order, each only if every earlier step returned 0; the first
            // nonzero code becomes m_Result.
            iResult = EVA_UploadCMD(1);
            if (iResult == 0) iResult = EVA_UploadCMD(0x20);
            if (iResult == 0) iResult = EVA_UploadCMD(0x11);
            if (iResult == 0) iResult = EVA_UploadCMD(0x10);

            if (iResult == 0)
            {
                bResult = true;
            }

            m_Result = iResult;

            return bResult;
        }

        bool Upload_6000_6200FirmwareProcess(byte[] byFile)
        {
            bool bResult = false;
            Int32 iResult = 0;

            // Same sequence, with the payload taken from byFile instead of the open file.
            iResult = EVA_UploadCMD(1, byFile);
            if (iResult == 0) iResult = EVA_UploadCMD(0x20, byFile);
            if (iResult == 0) iResult = EVA_UploadCMD(0x11, byFile);
            if (iResult == 0) iResult = EVA_UploadCMD(0x10, byFile);

            if (iResult == 0)
            {
                bResult = true;
            }

            m_Result = iResult;

            return bResult;
        }

        // Download using byte array
        int EVA_UploadCMD(int commandType, byte[] byFile)
        {
            // Each call builds a fresh momcom2 context over the shared socket and performs one
            // step. A failing step returns its code before AdvRomMonFinal, while a completed step
            // calls it.
            int iReturn = 0;
            int i;
            int iResult = 0;
            EVA_ROMMON_CTX2 c = new EVA_ROMMON_CTX2();
            int iActualSize;
            byte[] pBuff = new byte[1024];
            momcom2.AdvRomMonInit(ref c, m_adam);
            int TotalSpotCnt;

            switch (commandType)
            {
                case 0x01:          //momcom2.ADV_ROMMON_CMD_HELLO          //send (0x81 + 0x82)
                    momcom2.AdvRomMonCmdSetHelloA(ref c);
                    iReturn = momcom2.AdvRomMonSend(ref c);
                    if (iReturn != 0)
                    {
                        return iReturn;
                    }
                    break;
                case 0x20:          // momcom2.ADV_ROMMON_CMD_UPLOAD        //Send firmware file          
                    // The bar counts 1024-byte chunks, rounded up and at least one: 2500 bytes is
                    // 2 full chunks with 452 left over, so 3 steps.
                    Int32 nCnt = Convert.ToInt32(byFile.Length);

                    TotalSpotCnt = nCnt;
                    if (nCnt / 1024 > 0)
                        SetProgressBarMaximumUpdate((nCnt % 1024) == 0 ? nCnt / 1024 : nCnt / 1024 + 1);
                    else
                        SetProgressBarMaximumUpdate(1);
                    // The transfer is announced with 0x10000 and the total byte count before any
                    // chunk is sent.
                    momcom2.AdvRomMonCmdSetDownloadInit(ref c, 0x10000, (uint)nCnt);
                    iReturn = momcom2.AdvRomMonSend(ref c);

                    if (iReturn != 0)
                    {
                        return iReturn;
                    }

                    iActualSize = 1024;
                    int nPours = 0;
                    // For 2500 bytes TotalSpotCnt goes 2500, 1476, 452, then -572, sending 1024,
                    // 1024 and 452 bytes. iActualSize drops to the remainder only for the short
                    // last chunk.
                    while (TotalSpotCnt > 0)
                    {
                        if (TotalSpotCnt >= 1024)
                        {
                            for (i = 0; i < 1024; i++)
                            {
                                pBuff[i] = byFile[nPours * 1024 + i];
                            }
                        }
                        else
                        {
                            try
                            {
                                for (i = 0; i < TotalSpotCnt; i++)
                                {
                                    pBuff[i] = byFile[nPours * 1024 + i];
                                    iActualSize = TotalSpotCnt;
                                }
                            }
                            catch (Exception e)
                            {
                                MessageBox.Show(e.ToString());
                            }
                        }
                        nPours = nPours + 1;
                        TotalSpotCnt = TotalSpotCnt - 1024;
                        // pBuff is reused, so bytes past iActualSize can still hold data from the
                        // previous chunk; only iActualSize is given as the length.
                        iResult = momcom2.AdvRomMonCmdSetDownloadUpdate(ref c, pBuff, (UInt16)iActualSize);

                        if (iResult == 0)
                            iResult = momcom2.AdvRomMonSend(ref c);

                        if (iResult != 0)
                            break;

                        UpdateProgressBar(nPours);
                        UpdateLabPercent(nPours);
                        Thread.Sleep(1);
                    }

                    if (iResult != 0)
                    {
                        iReturn = iResult;
                        return iReturn;
                    }

                    // The final message is sent only after every chunk has gone out without error.
                    momcom2.AdvRomMonCmdSetDownloadFinal(ref c);
                    iResult = momcom2.AdvRomMonSend(ref c);

                    if (iResult != 0)
                    {
                        iReturn = iResult;
                        return iReturn;
                    }

                    break;

                case 0x11:          //momcom2.ADV_ROMMON_CMD_ACTIVE        //Send (80 + 7002330 + 0x11)
                    // Partition 0 is made active; in the sequence this step comes after the upload
                    // and before the reboot.
                    momcom2.AdvRomMonCmdSetActivePartition(ref c, 0);
                    iResult = momcom2.AdvRomMonSend(ref c);
                    if (iResult != 0)
                    {
                        iReturn = iResult;
                        return iReturn;
                    }

                    break;

                case 0x10:           //momcom2.ADV_ROMMON_CMD_BOOT         
                    momcom2.AdvRomMonCmdSetReboot(ref c);
                    iResult = momcom2.AdvRomMonSend(ref c);
                    if (iResult != 0)
                    {
                        iReturn = iResult;
                        return iReturn;
                    }

                    break;
            }

            iReturn = 0;

            momcom2.AdvRomMonFinal(ref c);

            return iReturn;
        }

        // Download using file stream
        int EVA_UploadCMD(int commandType)
        {
            byte[] Tcp_Data = new byte[20];
            int iReturn = 0;
            int i;
            int iResult = 0;
            EVA_ROMMON_CTX2 c = new EVA_ROMMON_CTX2();
            int iActualSize;
            byte[] pBuff = new byte[1024];
            momcom2.AdvRomMonInit(ref c, m_adam);
            int TotalSpotCnt;

            switch (commandType)
            {
                case 0x01:                  //momcom2.ADV_ROMMON_CMD_HELLO      //send (0x81 + 0x82)
                    momcom2.AdvRomMonCmdSetHelloA(ref c);
                    iReturn = momcom2.AdvRomMonSend(ref c);
                    if (iReturn != 0)
                    {
                        return iReturn;
                    }
                    break;

                case 0x20:          // momcom2.ADV_ROMMON_CMD_UPLOAD        //Send firmware file          
                    // When the file is longer than m_usStartIndex, the first m_usStartIndex bytes
                    // are left out: a 5000-byte file with start index 128 sends 4872 bytes, which
                    // is 4 full chunks plus 776, so 5 steps.
                    Int32 nCnt = Convert.ToInt32(m_FileLen);

                    if (nCnt > m_usStartIndex)
                    {
                        nCnt = nCnt - m_usStartIndex;                       
                    }

                    TotalSpotCnt = nCnt;
                    if (nCnt / 1024 > 0)
                        SetProgressBarMaximumUpdate((nCnt % 1024) == 0 ? nCnt / 1024 : nCnt / 1024 + 1);
                    else
                        SetProgressBarMaximumUpdate(1);
                    momcom2.AdvRomMonCmdSetDownloadInit(ref c, 0x10000, (uint)nCnt);
                    iReturn = momcom2.AdvRomMonSend(ref c);

                    if (iReturn != 0)
                    {
                        return iReturn;
                    }

                    byte[] filebytes;

                    // The rest of the stream is read in one call; a skipped prefix is removed by
                    // copying the tail into a shorter array.
                    if (m_usStartIndex <= 0)
                    {
                        filebytes = m_binaryReader.ReadBytes((int)m_FileLen);
                    }
                    else
                    {
                        byte[] filebytes2 = m_binaryReader.ReadBytes((int)m_FileLen);
                        filebytes = new byte[filebytes2.Length - m_usStartIndex];
                        Array.Copy(filebytes2, m_usStartIndex, filebytes, 0, filebytes.Length);
                    }

                    iActualSize = 1024;
                    int nPours = 0;
                    // Same chunking as the byte-array version, indexed into filebytes, where index
                    // 0 is the first byte after the skipped prefix.
                    while (TotalSpotCnt > 0)
                    {
                        if (TotalSpotCnt >= 1024)
                        {
                            for (i = 0; i < 1024; i++)
                            {
                                pBuff[i] = filebytes[nPours * 1024 + i];
                            }
                        }
                        else
                        {
                            try {
                                for (i = 0; i < TotalSpotCnt; i++)
                                {
                                    pBuff[i] = filebytes[nPours * 1024 + i];
                                    iActualSize = TotalSpotCnt;
                                }
                            }
                            catch (Exception e)
                            {
                                MessageBox.Show(e.ToString());
                            }
                        }
                        nPours = nPours + 1;
                        TotalSpotCnt = TotalSpotCnt - 1024;
                        iResult = momcom2.AdvRomMonCmdSetDownloadUpdate(ref c, pBuff, (UInt16)iActualSize);
                        
                        if (iResult == 0)
                            iResult = momcom2.AdvRomMonSend(ref c);

                        if (iResult != 0)
                            break;

                        UpdateProgressBar(nPours);
                        UpdateLabPercent(nPours);
                        Thread.Sleep(1);                        
                    }                    

                    if (iResult != 0)
                    {
                        iReturn = iResult;
                        return iReturn;
                    }

                    // The transfer is closed only after all chunks succeeded; a failure here
                    // returns the momcom2 code.
                    momcom2.AdvRomMonCmdSetDownloadFinal(ref c);
                    iResult = momcom2.AdvRomMonSend(ref c);

                    if (iResult != 0)
                    {
                        iReturn = iResult;
                        return iReturn;
                    }
                    break;

                case 0x11:          //momcom2.ADV_ROMMON_CMD_ACTIVE        //Send (80 + 7002330 + 0x11)
                    momcom2.AdvRomMonCmdSetActivePartition(ref c, 0);
                    iResult = momcom2.AdvRomMonSend(ref c);
                    if (iResult != 0)
                    {
                        iReturn = iResult;
                        return iReturn;
                    }
                    
                    break;

                case 0x10:           //momcom2.ADV_ROMMON_CMD_BOOT         
                    momcom2.AdvRomMonCmdSetReboot(ref c);
                    iResult = momcom2.AdvRomMonSend(ref c);
                    if (iResult != 0)
                    {
                        iReturn = iResult;
                        return iReturn;
                    }

                    break;
            }

            iReturn = 0;

            momcom2.AdvRomMonFinal(ref c);

            return iReturn;
        }
        
        /// <summary>
        /// Same steps as the file-stream EVA_UploadCMD, but progress goes to the caller-supplied
        /// External delegates. A failure while sending chunks, finishing, activating or rebooting
        /// is reported as -1, while failures of hello and of the transfer start still return the
        /// momcom2 code.
        /// </summary>
        int EVA_UploadCMD2(int commandType)
        {
            byte[] Tcp_Data = new byte[20];
            int iReturn = 0;
            int i;
            int iResult = 0;
            EVA_ROMMON_CTX2 c = new EVA_ROMMON_CTX2();
            int iActualSize;
            byte[] pBuff = new byte[1024];
            momcom2.AdvRomMonInit(ref c, m_adam);
            int TotalSpotCnt;

            switch (commandType)
            {
                case 0x01:                  //momcom2.ADV_ROMMON_CMD_HELLO      //send (0x81 + 0x82)
                    momcom2.AdvRomMonCmdSetHelloA(ref c);
                    iReturn = momcom2.AdvRomMonSend(ref c);
                    if (iReturn != 0)
                    {
                        return iReturn;
                    }
                    break;

                case 0x20:          // momcom2.ADV_ROMMON_CMD_UPLOAD        //Send firmware file          
                    Int32 nCnt = Convert.ToInt32(m_FileLen);

                    if (nCnt > m_usStartIndex)
                    {
                        nCnt = nCnt - m_usStartIndex;
                    }

                    TotalSpotCnt = nCnt;
                    if (nCnt / 1024 > 0)
                        SetExternalProgressBarMaximumUpdate((nCnt % 1024) == 0 ? nCnt / 1024 : nCnt / 1024 + 1);
                    else
                        SetExternalProgressBarMaximumUpdate(1);
                    momcom2.AdvRomMonCmdSetDownloadInit(ref c, 0x10000, (uint)nCnt);
                    iReturn = momcom2.AdvRomMonSend(ref c);

                    if (iReturn != 0)
                    {
                        return iReturn;
                    }

                    byte[] filebytes;

                    if (m_usStartIndex <= 0)
                    {
                        filebytes = m_binaryReader.ReadBytes((int)m_FileLen);
                    }
                    else
                    {
                        byte[] filebytes2 = m_binaryReader.ReadBytes((int)m_FileLen);
                        filebytes = new byte[filebytes2.Length - m_usStartIndex];
                        Array.Copy(filebytes2, m_usStartIndex, filebytes, 0, filebytes.Length);
                    }


                    iActualSize = 1024;
                    int nPours = 0;
                    while (TotalSpotCnt > 0)
                    {
                        if (TotalSpotCnt >= 1024)
                        {
                            for (i = 0; i < 1024; i++)
                            {
                                pBuff[i] = filebytes[nPours * 1024 + i];
                            }
                        }
                        else
                        {
                            try
                            {
                                for (i = 0; i < TotalSpotCnt; i++)
                                {
                                    pBuff[i] = filebytes[nPours * 1024 + i];
                                    iActualSize = TotalSpotCnt;
                                }
                            }
                            catch (Exception e)
                            {
                                MessageBox.Show(e.ToString());
                            }
                        }
                        nPours = nPours + 1;
                        TotalSpotCnt = TotalSpotCnt - 1024;
                        iResult = momcom2.AdvRomMonCmdSetDownloadUpdate(ref c, pBuff, (UInt16)iActualSize);

                        if (iResult == 0)
                            iResult = momcom2.AdvRomMonSend(ref c);

                        if (iResult != 0)
                            break;

                        UpdateExternalProgressBar(nPours);
                        UpdateExternalLabPercent(nPours);
                        Thread.Sleep(1);
                    }

                    if (iResult != 0)
                    {
                        iReturn = -1;       //External send error
                        return iReturn;
                    }

                    momcom2.AdvRomMonCmdSetDownloadFinal(ref c);
                    iResult = momcom2.AdvRomMonSend(ref c);

                    if (iResult != 0)
                    {
                        iReturn = -1;        //External send error
                        return iReturn;
                    }
                    break;

                case 0x11:          //momcom2.ADV_ROMMON_CMD_ACTIVE        //Send (80 + 7002330 + 0x11)
                    momcom2.AdvRomMonCmdSetActivePartition(ref c, 0);
                    iResult = momcom2.AdvRomMonSend(ref c);
                    if (iResult != 0)
                    {
                        iReturn = -1;        //External send error
                        return iReturn;
                    }

                    break;

                case 0x10:           //momcom2.ADV_ROMMON_CMD_BOOT         
                    momcom2.AdvRomMonCmdSetReboot(ref c);
                    iResult = momcom2.AdvRomMonSend(ref c);
                    if (iResult != 0)
                    {
                        iReturn = -1;        //External send error
                        return iReturn;
                    }

                    break;
            }

            iReturn = 0;

            momcom2.AdvRomMonFinal(ref c);

            return iReturn;
        }

        /// <summary>
        /// Called from the worker. Invoke runs it again on the UI thread and waits for it to
        /// finish; it then resets the value and the label so the new maximum starts from zero.
        /// </summary>
        private void SetProgressBarMaximum_ThreadUpdate(int iMax)
        {
            if (progressBar1.InvokeRequired)
            {
                // Switch to the main thread
                progressBar1.Invoke(new SetProgressBarMaximumCallback(
                     SetProgressBarMaximum_ThreadUpdate), iMax);
                return;
            }

            labelPercent.Text = "0%";
            progressBar1.Value = 0;
            progressBar1.Minimum = 0;
            progressBar1.Maximum = iMax;
        }

        private void SetTitle_ThreadUpdate(String strTitle)
        {
            // Refresh repaints right away, so a new title shows during a long transfer.
            if (this.InvokeRequired)
            {
                // Switch to the main thread
                this.Invoke(new SetTitleCallback(
                     SetTitle_ThreadUpdate), strTitle);
                return;
            }

            this.Text = strTitle;
            this.Refresh();
        }

        private void progressBarUpdate(int iVal) {
            // Values from the worker are marshalled to the UI thread the same way as in
            // SetProgressBarMaximum_ThreadUpdate.
            if (progressBar1.InvokeRequired) {
                // Switch to the main thread
                progressBar1.Invoke(new progressBarCallback(progressBarUpdate), 
                    iVal);
                return;
            }

            // Values above the maximum are clamped, because ProgressBar.Value throws
            // ArgumentOutOfRangeException outside Minimum to Maximum.
            if (iVal > progressBar1.Maximum) {
                progressBar1.Value = progressBar1.Maximum;
                return ;
            }
            progressBar1.Value = iVal;
        }

        private void labPercentUpdate(int iVal) {
            float x;
            if (labelPercent.InvokeRequired) {
                labelPercent.Invoke(new labPercentCallback(labPercentUpdate), iVal);
                return;
            }
            // The percent uses the maximum set by SetProgressBarMaximum_ThreadUpdate: value 3 with
            // maximum 7 gives 42.857, shown as 42.86 %.
            x = (float)(iVal * 100) / (float)progressBar1.Maximum;
            labelPercent.Text = x.ToString("#0.00") + " %";
            // Update repaints the label at once instead of waiting for the next paint message.
            labelPercent.Update();
        }
    }
}
