/*
 * Runs a firmware upload to a module over adamCom as a dialog, advancing through its phases on two
 * Windows Forms timers. Loading the form starts timerFile, whose single tick reads the whole file
 * into m_byData through OpenFile and then enables timerDownload. Each timerDownload tick does one
 * step of a state machine kept in the m_ fields: set the start flag, wait for the flash erase,
 * send one packet through DownloadProcess, and after the last packet wait and query the module
 * until it answers. The Msg_ methods build little-endian frames that begin with m_u16SAddr and
 * check the replies, and all progress goes to the ProgressBar control.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Data.SqlTypes;
using System.Threading;
using System.IO;
using Advantech.Common;

namespace Advantech.WsnForm
{
    /// <summary>
    /// The fields below are the shared state of the tick state machine; they are only initialised
    /// in the constructor, so one instance runs one upload.
    /// </summary>
    public class FormDownload : Form
    {
        /// <summary>
        /// Counted in timerDownload ticks: the first post-reboot query runs on the 101st tick after
        /// the last packet, because the count must exceed 100.
        /// </summary>
        static int WAIT_RESET_READY = 100;
        /// <summary>
        /// Likewise the first query after the start flag runs on the 11th erase-wait tick, and
        /// every later tick queries again until the module answers.
        /// </summary>
        static int WAIT_ERASEFLASH_READY = 10;
        /// <summary>
        /// Payload bytes per packet; the file length must leave exactly 16 bytes over after the
        /// whole packets, see OpenFile.
        /// </summary>
        static int PACKET_SIZE = 64;
        /// <summary>
        /// The counter is compared before it is incremented, so counts 0 to 5 pass and the seventh
        /// failed check closes the form.
        /// </summary>
        static int RETRY_COUNT = 5;

        /// <summary>
        /// Every Msg_ method sends and receives on this port, and the tick changes its timeouts for
        /// each phase.
        /// </summary>
        ComPort adamCom;

        string m_FileName;
        bool m_bIsAtDownloadModule;
        FileInfo fInfo;
        int iFileSize;
        FileStream srcStream;       // stream for file to be copied
        BinaryReader srcReader;     // reader for file to be copied
        /// <summary>
        /// Whole file content; DownloadProcess copies each packet out of it at m_SequenceNum * 64.
        /// </summary>
        byte[] m_byData;

        /// <summary>
        /// Ticks since the last packet was acknowledged; it also drives the progress bar during the
        /// reset wait.
        /// </summary>
        int m_cntResetReady;
        bool m_bIsStartFlagDone;
        int m_cntEraseFlashReady;
        bool m_bIsCanDownload;
        /// <summary>
        /// Index of the next packet; it advances only after the module acknowledges, so a retry
        /// resends the same slice.
        /// </summary>
        int m_SequenceNum;
        /// <summary>
        /// Starts at 1; OpenFile sets it to file size / 64 + 1, which includes the short last
        /// packet.
        /// </summary>
        int m_SequenceTotal;
        int m_idxDownload;
        bool m_bIsDownloadFinish;
        /// <summary>
        /// Shared by all phases; reset when the start flag is accepted and when the last packet is
        /// acknowledged.
        /// </summary>
        int m_cntRetry;
        /// <summary>
        /// Written as the first two bytes of every frame; a value of 0 selects the shorter timeout
        /// after the start flag.
        /// </summary>
        UInt16 m_u16SAddr;
        System.ComponentModel.IContainer components;
        System.Windows.Forms.Timer timerFile;
        System.Windows.Forms.Timer timerDownload;
        ProgressBar progressBar;

        int m_TestTry;
        /// <summary>
        /// Only stores the port and settings; nothing is sent until the form loads. DialogResult
        /// stays None unless the module answers after rebooting, which sets OK.
        /// </summary>
        public FormDownload(ref ComPort i_adamCom, string i_strFileName, bool i_bIsAtDownloadModule, UInt16 i_u16SAddr)
        {
            InitializeComponent();
            this.progressBar.UpdateProcessString("");
            this.DialogResult = DialogResult.None;

            this.adamCom = i_adamCom;
            this.m_FileName = i_strFileName;
            this.m_bIsAtDownloadModule = i_bIsAtDownloadModule;
            this.m_u16SAddr = i_u16SAddr;

            // Overrides the 1 ms interval set in InitializeComponent.
            this.timerDownload.Interval = 10;

            this.m_cntResetReady = 0;
            this.m_bIsStartFlagDone = false;
            this.m_cntEraseFlashReady = 0;
            this.m_bIsCanDownload = false;
            this.m_SequenceNum = 0;
            this.m_SequenceTotal = 1;
            this.m_idxDownload = 0;
            this.m_bIsDownloadFinish = false;
            this.m_cntRetry = 0;
            this.m_TestTry = 0;
        }

        private void FormDownload_Load(object sender, EventArgs e)
        {
            // The file is opened on the first timerFile tick, 500 ms after load as set in
            // InitializeComponent, rather than here.
            this.timerFile.Enabled = true;
        }

        private void FormDownload_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Both timers stop before the reader and stream are closed, so no later tick runs
            // against a closed file.
            this.timerDownload.Enabled = false;
            this.timerFile.Enabled = false;
            if (srcReader != null)
            {
                srcReader.Close();
                srcReader = null;
            }
            if (srcStream != null)
            {
                srcStream.Close();
                srcStream = null;
            }
        }

        private void timerFile_Tick(object sender, EventArgs e)
        {
            // Disabled at once so the file is opened a single time; on success the download timer
            // takes over.
            this.timerFile.Enabled = false;
            if (OpenFile())
            {
                this.timerDownload.Enabled = true;
                return;
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("Open file failed! File: " + m_FileName.ToString(), "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                this.Close();
            }
        }

        private void timerDownload_Tick(object sender, EventArgs e)
        {
            // The timer stays off for the whole tick and is turned back on at its last line, so a
            // step that blocks or shows a MessageBox does not have another tick start during it;
            // paths that close the form return without turning it back on.
            this.timerDownload.Enabled = false; 
            int[] iStatus = new int[1] { 1 };

            if (m_bIsDownloadFinish == true)
            {
                // During the reset wait the bar shows m_cntResetReady against 100.
                UpdateValue(this.m_cntResetReady, WAIT_RESET_READY, 0);
                this.m_cntResetReady++;
                if (this.m_cntResetReady > WAIT_RESET_READY)
                {
                    // Long timeouts give the rebooting module time to answer the register query.
                    this.adamCom.SetComPortTimeout(5000, 5000, 0, 5000, 0);

                    // Succeeds when the module replies to the register query with at least 64
                    // bytes.
                    if (Msg_RegQuery())
                    {
                        MessageBox.Show("m_TestTry:" + this.m_TestTry.ToString());
                        this.DialogResult = DialogResult.OK;
                        this.Close();
                        return;
                    }
                    else
                    {
                        if (this.m_cntRetry++ > RETRY_COUNT)
                        {
                            System.Windows.Forms.MessageBox.Show("The module is not ready to restart the new firmware!", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                            this.Close();
                            return;
                        }
                    }
                }
            }
            else
            {
                if (this.m_bIsCanDownload == false)
                {
                    // Start-flag phase: a short 1000 timeout probe with a register query, then the
                    // start command with 5000 timeouts.
                    if (this.m_bIsStartFlagDone == false)
                    {
                        // Send "Set start download flag" to the module

                        if (m_bIsAtDownloadModule)
                        {
                            this.adamCom.SetComPortTimeout(1000, 1000, 0, 1000, 0);     // Set ComPort Timeout

                            if (Msg_RegQuery())
                            {
                                if (this.adamCom != null)
                                {
                                    this.adamCom.SetComPortTimeout(5000, 5000, 0, 5000, 0);     // Set ComPort Timeout

                                    if (Msg_StartToDownload())
                                    {
                                        m_cntRetry = 0;
                                        m_bIsStartFlagDone = true;
                                        this.progressBar.UpdateProcessString("Erasing flash...");

                                        // Once the flag is accepted, later exchanges use 100
                                        // timeouts when the address is 0 and 300 otherwise.
                                        if (this.m_u16SAddr == 0)
                                        {
                                            this.adamCom.SetComPortTimeout(100, 100, 0, 100, 0);     // Set ComPort Timeout
                                        }
                                        else
                                        {
                                            this.adamCom.SetComPortTimeout(300, 300, 0, 300, 0);     // Set ComPort Timeout
                                        }

                                    }
                                    else
                                    {
                                        System.Windows.Forms.MessageBox.Show("Set download start flag failed! (Error code:??)", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                                        this.Close();
                                        return;
                                    }
                                }
                            }
                            // Runs on every pass through this branch, including right after a
                            // successful start flag, so the counter carries over into the erase
                            // wait.
                            if (this.m_cntRetry++ > RETRY_COUNT)
                            {
                                System.Windows.Forms.MessageBox.Show("The module is not ready to set download start flag!", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                                this.Close();
                                return;
                            }
                        }
                    }
                    else
                    {
                        // Wait the flash erase completely
                        UpdateValue(this.m_cntEraseFlashReady, WAIT_ERASEFLASH_READY, 0);
                        // Erase wait: the bar shows the count against 10 until the count passes
                        // 10, after which each tick sends a register query.
                        this.m_cntEraseFlashReady++;
                        if (this.m_cntEraseFlashReady > WAIT_ERASEFLASH_READY)
                        {
                            if (Msg_RegQuery())
                            {
                                 this.m_bIsCanDownload = true;
                                 this.progressBar.UpdateProcessString("Downloading firmware...");
                            }
                            // Checked on each querying tick; the counter continues from the
                            // start-flag phase.
                            if (this.m_cntRetry++ > RETRY_COUNT)
                            {
                                System.Windows.Forms.MessageBox.Show("The module is not ready to set download file!", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                                this.Close();
                                return;
                            }
                        }
                    }
                }
                else
                {
                    // Up to three attempts at the same packet, with 500 ms and 1000 ms pauses on
                    // the UI thread in between; m_TestTry counts the repeats. A third failure with
                    // a port present closes the form.
                    if (!DownloadProcess())
                    {
                        System.Threading.Thread.Sleep(500);
                        m_TestTry++;

                        if (!DownloadProcess())
                        {

                            System.Threading.Thread.Sleep(1000);
                            m_TestTry++;

                            if (!DownloadProcess())
                            {
                                if (this.adamCom != null)
                                {
                                    System.Windows.Forms.MessageBox.Show("Download packet(" + m_SequenceNum.ToString() + ") failed! ApiErr:??", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                                    this.Close();
                                    return;
                                }
                            }
                        }
                    }
                    // After the final packet the bar is forced to 100 %; otherwise it shows the
                    // packet offset against the file size, e.g. offset 512 of 1040 bytes shows
                    // 49.23 %.
                    if (m_bIsDownloadFinish == true)
                    {
                        this.UpdateValue(100, 100, 0);
                    }
                    else
                    {
                        this.UpdateValue(m_idxDownload, this.iFileSize, 0);
                    }
                }
            }
            this.timerDownload.Enabled = true;
        }

        /// <summary>
        /// Returns false without a message when the file is missing, is 16 bytes or smaller, or its
        /// length mod 64 is not 16; the caller then reports the failure. Exceptions, such as a
        /// length beyond the int range, show their own message and also return false.
        /// </summary>
        bool OpenFile()
        {
            try
            {
                this.progressBar.UpdateProcessString("Opening file...");

                fInfo = new FileInfo(m_FileName);
                if (!fInfo.Exists)
                { 
                    return false;
                }
                this.iFileSize = Convert.ToInt32(this.fInfo.Length);

                if (this.iFileSize <= 16)
                { 
                    return false;
                }
                if (this.iFileSize % PACKET_SIZE != 16)
                { 
                    return false;
                }

                // Example: 1040 bytes gives 1040 / 64 + 1 = 17 packets, 16 full packets of 64
                // bytes followed by one of 16 bytes.
                this.m_SequenceTotal = this.iFileSize / PACKET_SIZE + 1;

                this.srcStream = new FileStream(this.m_FileName, FileMode.Open, FileAccess.Read);
                this.srcReader = new BinaryReader(this.srcStream);

                // The file is read into memory once, and the stream stays open until the form
                // closes.
                this.m_byData = this.srcReader.ReadBytes(this.iFileSize);

                this.progressBar.UpdateProcessString("Verify file format...");

                return true;
            }
            catch (Exception eEx)
            {
                MessageBox.Show("Exception: " + eEx.Message, "Error");
                return false;
            }
        }

        /// <summary>
        /// Sends packet m_SequenceNum and returns true when the module acknowledges it; false on a
        /// failed exchange or with no port.
        /// </summary>
        bool DownloadProcess()
        {
            int[] iStatus = new int[1] { 1 };

            int iSize = PACKET_SIZE;
            int iSeq = this.m_SequenceNum;
            bool bIsLast = false;

            this.m_idxDownload = this.m_SequenceNum * PACKET_SIZE;

            // The last index is treated as the final packet. For 1040 bytes, index 16 of 17 sends
            // 1040 - 16 * 64 = 16 bytes.
            if (iSeq + 1 >= this.m_SequenceTotal)
            {  // The last packet
                iSize = this.iFileSize - iSeq * PACKET_SIZE;
                bIsLast = true;
            }
            byte[] i_u16Data = new byte[iSize];
            Array.Copy(this.m_byData, this.m_idxDownload, i_u16Data, 0, i_u16Data.Length);

            if (this.adamCom != null)
            {
                if (bIsLast)
                {
                    // The final packet carries sequence 0xFFFF instead of its index. On success it
                    // switches the tick to the reset phase and then blocks the UI thread for 5 s.
                    if (Msg_DownloadPkg(0xFFFF, Convert.ToUInt16(i_u16Data.Length), i_u16Data))
                    {
                        this.m_bIsDownloadFinish = true;
                        this.m_cntRetry = 0;
                        this.m_cntResetReady = 0;
                        this.progressBar.UpdateProcessString("Module rebooting...");

                        Thread.Sleep(5000);
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    if (Msg_DownloadPkg(Convert.ToUInt16(iSeq), Convert.ToUInt16(i_u16Data.Length), i_u16Data))
                    {
                        this.m_SequenceNum++;
                    }
                    else
                    {
                        return false;
                    }
                }

                return true;
            }
            return false;
        }

        private void UpdateValue(int iVal, int iMax, int iMin)
        {
            progressBar.UpdateValue(iVal, iMax, iMin);
        }

        #region "Message"
        /// <summary>
        /// General request carrying command code 4; success follows the reply rule of
        /// Msg_GeneralQuery.
        /// </summary>
        bool Msg_StartToDownload()
        {
            return Msg_GeneralQuery(4);
        }

        /// <summary>
        /// Builds a 10-byte frame of 16-bit little-endian fields: source address, two fixed header
        /// words, the request type and the command code. Example: address 0x1234 and code 4 give
        /// bytes 34 12 at the start and 04 00 at the end.
        /// </summary>
        bool Msg_GeneralQuery(UInt16 i_u16CmdCode)
        {
            // Prepare "General request" message
            byte[] u8Cmd = new byte[10];
            byte[] u8Rcv = new byte[256];

            u8Cmd[0] = Convert.ToByte(this.m_u16SAddr & 0xFF);                       // Source Dev Address
            u8Cmd[1] = Convert.ToByte((this.m_u16SAddr >> 8) & 0xFF);                // Source Dev Address
            u8Cmd[2] = 4;
            u8Cmd[3] = 0x00;
            u8Cmd[4] = 0x01;                            // Data length
            u8Cmd[5] = 0x00;
            u8Cmd[6] = 1;   // "0x0001: General request"
            u8Cmd[7] = 0x00;
            u8Cmd[8] = Convert.ToByte(i_u16CmdCode & 0xFF);
            u8Cmd[9] = Convert.ToByte((i_u16CmdCode >> 8) & 0xFF);

            // The frame counts as sent only if Send reports all 10 bytes; the reply must have at
            // least 10 bytes, with bytes 8 and 9 both zero.
            if (u8Cmd.Length == this.adamCom.Send(u8Cmd.Length, u8Cmd))
            {
                if (this.adamCom.Recv(u8Rcv.Length, ref u8Rcv) >= 10)
                {
                    if ((u8Rcv[8] == 0x00) && (u8Rcv[9] == 0x00))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// The frame is an 8-byte header followed by the payload, so a 64-byte packet is 72 bytes;
        /// bytes 6 and 7 hold the sequence, and 0xFFFF becomes FF FF.
        /// </summary>
        bool Msg_DownloadPkg(UInt16 i_u16Seq, UInt16 i_u16Len, byte[] i_u16Data)
        {
            int retLength = 0;

            // Prepare "Download packet" message
            byte[] u8Cmd = new byte[8 + i_u16Len];
            byte[] u8Rcv = new byte[256];

            u8Cmd[0] = Convert.ToByte(this.m_u16SAddr & 0xFF);                          // Source Dev Address
            u8Cmd[1] = Convert.ToByte((this.m_u16SAddr >> 8) & 0xFF);                   // Source Dev Address
            u8Cmd[2] = 6;
            u8Cmd[3] = 0x00;
            u8Cmd[4] = 0x01;
            u8Cmd[5] = 0x00;
            u8Cmd[6] = Convert.ToByte(i_u16Seq & 0xFF);
            u8Cmd[7] = Convert.ToByte((i_u16Seq >> 8) & 0xFF);

            // Copies i_u16Len payload bytes; DownloadProcess passes the array's own length.
            Array.Copy(i_u16Data, 0, u8Cmd, 8, i_u16Len);

            if (u8Cmd.Length == this.adamCom.Send(u8Cmd.Length, u8Cmd))
            {
                // Acknowledged under the same rule as Msg_GeneralQuery: at least 10 bytes back,
                // with bytes 8 and 9 zero.
                retLength = this.adamCom.Recv(u8Rcv.Length, ref u8Rcv);
                if (retLength >= 10)
                {
                    if ((u8Rcv[8] == 0x00) && (u8Rcv[9] == 0x00))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Same header layout as Msg_GeneralQuery with byte 2 and the code left at zero; success
        /// depends only on getting at least 64 reply bytes, and their content is not read.
        /// </summary>
        bool Msg_RegQuery()
        {
            // Prepare "Register query" message
            byte[] u8Cmd = new byte[10];
            byte[] u8Rcv = new byte[256];

            u8Cmd[0] = Convert.ToByte(this.m_u16SAddr & 0xFF);                       // Source Dev Address
            u8Cmd[1] = Convert.ToByte((this.m_u16SAddr >> 8) & 0xFF);                // Source Dev Address
            u8Cmd[2] = 0;
            u8Cmd[3] = 0x00;
            u8Cmd[4] = 0x01;                            // Data length
            u8Cmd[5] = 0x00;
            u8Cmd[6] = 1;   // "0x0001: General request"
            u8Cmd[7] = 0x00;
            u8Cmd[8] = 0x00; 
            u8Cmd[9] = 0x00;  

            if (u8Cmd.Length == this.adamCom.Send(u8Cmd.Length, u8Cmd))
            {
                if (this.adamCom.Recv(u8Rcv.Length, ref u8Rcv) >= 64)
                {
                    return true;
                }
            }
            return false;
        }

        #endregion

        /// <summary>
        /// Disposing components also disposes both timers, which were created with it as their
        /// container.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.timerFile = new System.Windows.Forms.Timer(this.components);
            this.timerDownload = new System.Windows.Forms.Timer(this.components);
            this.progressBar = new Advantech.WsnForm.ProgressBar();
            this.SuspendLayout();
            this.timerFile.Interval = 500;
            this.timerFile.Tick += new System.EventHandler(this.timerFile_Tick);
            this.timerDownload.Interval = 1;
            this.timerDownload.Tick += new System.EventHandler(this.timerDownload_Tick);
            this.progressBar.Location = new System.Drawing.Point(29, 8);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(300, 68);
            this.progressBar.TabIndex = 0;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(366, 88);
            this.Controls.Add(this.progressBar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormDownload";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FormDownload";
            this.Load += new System.EventHandler(this.FormDownload_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormDownload_FormClosed);
            this.ResumeLayout(false);
        }

        #endregion
        #endregion
    }
}
