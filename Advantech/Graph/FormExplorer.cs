/*
 * Shows a two-pane file transfer window: the left pane browses the local disk through the Shell32
 * helper, and the right pane lists folders on a remote device over one TCP socket. A background
 * thread runs FolderProc, a state machine driven by the shared field m_Statue. The UI thread makes
 * a request through RefreshListView2: it sets m_Statue to a *_SEND state, then sleeps in 10 ms
 * steps until the worker reaches FTP_WAIT, FTP_BACKROOT or FTP_TERMINATE. The worker fills the
 * shell's remote item list, and the UI thread then copies that list into listView2. timer1_Tick
 * starts the worker and runs the handshake once, after the form has loaded. The send and receive
 * buttons pass the same socket and shell to a modal FormTransfer.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using Advantech.Adam;
using System.Net;
using System.Net.Sockets;
using System.IO;
using System.Text;

namespace Advantech.Graph
{
    internal class FormExplorer : Form
    {
        /// <summary>
        /// Marks a failure the form can recover from. FolderProc catches it, keeps its message and
        /// switches to FTP_BACKROOT without closing the socket. RefreshListView2 then shows the
        /// message and reloads the remote root "\\" instead of closing the form.
        /// </summary>
        public class FolderFileNotFoundException : System.Exception
        {
            public FolderFileNotFoundException()
            {
            }

            public FolderFileNotFoundException(string message)
                : base(message)
            {
            }

            public FolderFileNotFoundException(string message, Exception inner)
                : base(message, inner)
            {
            }
        }

        /// <summary>
        /// Pass phrase given to Crypto.Decrypt to unwrap the key carried by the reply to the first
        /// request. The decrypted text becomes m_szPassPhrase, which then encrypts the password.
        /// </summary>
        private const string m_basePhrase = "BASE-PASSPHRASE-PLACEHOLDER";

        /// <summary>
        /// State codes for m_Statue. Each *_SEND state writes one 32-byte header, plus a payload
        /// for some commands, and moves to its *_RECV state. The *_RECV state waits for and parses
        /// the reply. The values are state labels and are not sent; FTP_ROOT_RECV is also compared
        /// against byte 0 of the key reply.
        /// </summary>
        private const int FTP_INIT_SEND = 0;
        private const int FTP_INIT_RECV = 1;
        private const int FTP_AUTH_SEND = 2;
        private const int FTP_AUTH_RECV = 3;
        private const int FTP_ROOT_SEND = 20;
        private const int FTP_ROOT_RECV = 21;
        private const int FTP_FOLDER_SEND = 22;
        private const int FTP_FOLDER_RECV = 23;
        private const int FTP_FILE_SEND = 24;
        private const int FTP_FILE_RECV = 25;
        private const int FTP_NEWFOLDER_SEND = 26;
        private const int FTP_NEWFOLDER_RECV = 27;
        private const int FTP_DELFOLDER_SEND = 28;
        private const int FTP_DELFOLDER_RECV = 29;
        /// <summary>
        /// These three are the only states RefreshListView2 waits for. In any of them the worker's
        /// default branch just sleeps.
        /// </summary>
        private const int FTP_WAIT = 98;
        private const int FTP_TERMINATE = 99;
        private const int FTP_BACKROOT = 100;

        /// <summary>
        /// Folder and file listing replies are read as one fixed block of this many bytes. The
        /// block holds a header, then the entries, then padding that is drained. Example: three
        /// entries with 40-byte names use 32 + 3 × (32 + 40) = 248 bytes, so 1460 − 248 = 1212
        /// bytes of padding are read and thrown away.
        /// </summary>
        private const int SENDBUFFER = 1460;

        /// <summary>
        /// Holds both the local listing and the remote item list. The worker thread adds and
        /// removes remote items, and the UI thread renders them.
        /// </summary>
        private Shell32 shell;
        /// <summary>
        /// Item list of the drives folder, the first local view shown on load.
        /// </summary>
        private IntPtr m_desktopPDIL;
        /// <summary>
        /// Created by the worker and closed by the worker on a fatal error or by FormClosing. It is
        /// also lent to FormTransfer during a transfer.
        /// </summary>
        private System.Net.Sockets.Socket m_client;
        private string m_title;
        private string m_IPAddr;
        private string m_password;
        /// <summary>
        /// Session phrase decrypted from the key reply. It is used only to encrypt m_password in
        /// FTP_AUTH_SEND.
        /// </summary>
        private string m_szPassPhrase;
        /// <summary>
        /// Current remote folder, where "\\" stands for the drive list. RefreshListView2 sets it
        /// before each request because FTP_ROOT_SEND reads it.
        /// </summary>
        private string m_rootPath;
        /// <summary>
        /// Full remote path that the new-folder and delete-folder requests carry.
        /// </summary>
        private string m_newPath;
        /// <summary>
        /// Shared state of the worker. The UI thread writes it only when starting a request, and
        /// the worker writes it as each step completes.
        /// </summary>
        private int m_Statue;
        /// <summary>
        /// Sequence number written into bytes 1–4 of every request; each reply header is checked
        /// against it. It is raised before every request after the first and wraps to 0 once it
        /// exceeds 65535.
        /// </summary>
        private int m_iNumber;
        /// <summary>
        /// m_iListTotal is the folder count plus the file count from the last folder reply, and it
        /// is shown by RefreshFTPStatusBar.
        /// </summary>
        private int m_iListTotal;
        private int m_iFolderTotal;
        private int m_iFileTotal;
        /// <summary>
        /// Index of the next entry to request. It is advanced for each entry received, and set back
        /// to 0 before files are fetched.
        /// </summary>
        private int m_iListIndex;
        /// <summary>
        /// Index in the remote list of the folder being deleted. On success that item is removed
        /// from the shell's list; -1 means none has been chosen yet.
        /// </summary>
        private int m_iDelIndex;
        /// <summary>
        /// Sum of the file sizes in the current remote folder. FTP_ROOT_SEND resets it to 0, and
        /// FTP_FILE_RECV adds to it.
        /// </summary>
        private long m_lSize;
        /// <summary>
        /// One 32-byte buffer reused for every header sent and received. Byte 0 is the command,
        /// bytes 1–4 the sequence number, bytes 30–31 the payload length, and the remaining bytes
        /// depend on the command.
        /// </summary>
        private byte[] m_byPacketHead;
        private Thread m_FolderThread;
        /// <summary>
        /// Last message from the worker. RefreshListView2 shows it when a request ends in
        /// FTP_BACKROOT or FTP_TERMINATE.
        /// </summary>
        private string m_szMsg;
        private FormTransfer m_frmTrans;
        /// <summary>
        /// Starting places set by the caller before the form is shown: the local folder reopened on
        /// load, and the remote path reopened after the handshake.
        /// </summary>
        private IntPtr m_fileLastPidl;
        private string m_fileLastPath;
        /// <summary>
        /// Becomes true only after the handshake and any reopen of m_fileLastPath succeed. Until
        /// then, LastLocalPidl and LastRemotePath report IntPtr.Zero and null.
        /// </summary>
        private bool m_init;
        private int m_iFTPPort;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip2;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip3;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.Button buttonRecv;
        private System.Windows.Forms.Button buttonSend;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.StatusStrip statusStrip2;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel3;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel4;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.ListView listView2;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.ColumnHeader columnHeader8;
        private System.Windows.Forms.ToolStripMenuItem refreshToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem deleteFolderToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem newFolderToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem refreshToolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem newFolderToolStripMenuItem1;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox comboBox2;
        private System.Windows.Forms.Timer timer1;

        /// <summary>
        /// Only stores the connection arguments and prepares the shell helper. No network work
        /// happens here; the connection starts in timer1_Tick. Title should be set before the form
        /// is shown so the caption includes it.
        /// </summary>
        public FormExplorer(string ip, string pwd, int iFtpPort)
        {            
            InitializeComponent();

            m_title = "";
            m_iNumber = 0;
            m_szPassPhrase = "";
            m_rootPath = "\\";
            m_newPath = "";
            m_byPacketHead = new byte[32];

            m_IPAddr = ip;
            m_password = pwd;
            m_lSize = 0;
            m_iDelIndex = -1;

            shell = new Shell32();
            m_client = null;
            m_FolderThread = null;
            m_szMsg = "";
            m_fileLastPidl = IntPtr.Zero;
            m_fileLastPath = null;
            m_init = false;

            m_iFTPPort = iFtpPort;
        }

        /// <summary>
        /// Lists the drives, then reopens the caller's starting folder if one was given and it is
        /// not the local top. Finally it enables the timer that starts the remote connection.
        /// </summary>
        private void FormExplorer_Load(object sender, EventArgs e)
        {
            this.Text = "DiagAnywhere File Transfer - " + m_title + "(" + m_IPAddr + ")";

            // Initialize Shell
            shell.Initialize(this.Handle);
            // Drives list used as the first local view.
            m_desktopPDIL = shell.IDList(Shell32.CSIDL.CSIDL_DRIVES);

            shell.SetImageList(listView1.Handle);
            shell.SetListViewItems(ref listView1, ref comboBox1, m_desktopPDIL);

            if ((m_fileLastPidl != IntPtr.Zero) && (!shell.IsLocalTop(m_fileLastPidl)))
            {
                shell.SetListViewItems(ref listView1, ref comboBox1, m_fileLastPidl);
            }
            RefreshStatusBar();

            // Binds the shell's image list to the remote list too, so remote items can show icons.
            shell.SetImageList(listView2.Handle);

            // The timer handler disables itself on its first tick, so the connection and handshake
            // run once, after Load has finished.
            timer1.Enabled = true;
        }

        /// <summary>
        /// If the worker has already stopped, only its reference is dropped. Otherwise the worker
        /// is aborted and joined before the socket is closed, so the socket is not closed while the
        /// worker is still using it. The shell helper is released last.
        /// </summary>
        private void FormExplorer_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (m_Statue == FTP_TERMINATE)
            {
                m_FolderThread = null;
            }
            else
            {
                if (m_FolderThread != null)
                {
                    m_FolderThread.Abort();
                    m_FolderThread.Join();
                    m_FolderThread = null;
                }
            }
            if (m_client != null)
            {
                m_client.Close();
                m_client = null;
            }
            shell.Terminate();
        }

        /// <summary>
        /// The getter reports the shell's current local folder, but only after m_init is true. The
        /// setter only records the folder to reopen on load, so callers set it before showing the
        /// form and read it after closing.
        /// </summary>
        public IntPtr LastLocalPidl
        {
            get
            {
                if (m_init)
                {
                    return shell.LastLocalPidl;
                }
                else
                {
                    return IntPtr.Zero;
                }
            }

            set
            {
                m_fileLastPidl = value;
            }
        }

        /// <summary>
        /// Same pattern for the remote side: the getter gives the shell's last remote path after
        /// m_init is true, and the setter only records the path reopened in timer1_Tick.
        /// </summary>
        public string LastRemotePath
        {
            get
            {
                if (m_init)
                {
                    return shell.LastRemotePath;
                }
                else
                {
                    return null;
                }
            }

            set
            {
                m_fileLastPath = value;
            }
        }

        public string Title
        {
            set
            {
                m_title = value;
            }
        }

        /// <summary>
        /// Opens the double-clicked item through the shell helper. Any failure, including having no
        /// selected item, is shown in a message box instead of being thrown.
        /// </summary>
        private void listView1_DoubleClick(object sender, EventArgs e)
        {
            SetWaitCursor();
            try
            {
                shell.SetListViewItems(ref listView1, ref comboBox1, listView1.SelectedItems[0].Index);
                RefreshStatusBar();
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "File Transfer Error");
            }
            SetDefaultCursor();
        }        

        /// <summary>
        /// Both texts are produced by the shell helper for the folder it last listed.
        /// </summary>
        private void RefreshStatusBar()
        {
            toolStripStatusLabel1.Text = shell.TotalObject;
            toolStripStatusLabel2.Text = shell.TotalSize;
        }

        /// <summary>
        /// Moves the local view up one level and updates the local status bar.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            SetWaitCursor();
            try
            {
                shell.SetListViewMoveUp(ref listView1, ref comboBox1);
                RefreshStatusBar();
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "File Transfer Error");
            }
            SetDefaultCursor();
        }

        /// <summary>
        /// Lists the local folder picked in the path combo box.
        /// </summary>
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetWaitCursor();
            try
            {
                shell.SetListViewItemsByCombo(ref listView1, ref comboBox1, comboBox1.SelectedIndex);
                RefreshStatusBar();
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "File Transfer Error");
            }
            SetDefaultCursor();
        }

        /// <summary>
        /// Completes the asynchronous connect. If FolderProc has since cleared or replaced
        /// m_client, for example after giving up at 5 s, this socket is closed. Exceptions are
        /// ignored, because EndConnect can throw once the socket has already been closed.
        /// </summary>
        private void ConnectCallback(IAsyncResult ar)
        {
            try
            {
                System.Net.Sockets.Socket sck = (System.Net.Sockets.Socket)ar.AsyncState;
                sck.EndConnect(ar);
                if ((m_client == null) || (sck.Handle != m_client.Handle))
                {
                    sck.Close();
                }
            }
            catch
            {
            }
        }
     
        /// <summary>
        /// Reads exactly iLen bytes into byData, waiting before each Receive with Poll for
        /// ReceiveTimeout × 1000 microseconds (500 ms after FolderProc sets its options). It
        /// returns 0 if the peer closed the connection, or the partial count if a wait times out.
        /// Callers treat any result other than iLen as a failure. Example: iLen 32, the first
        /// Receive gets 20 bytes, then the poll times out, so 20 is returned.
        /// </summary>
        private int SocketReceive(ref byte[] byData, int iLen)
        {
            int iRead = 0;
            
            while (iRead < iLen)
            {
                if (m_client.Poll(m_client.ReceiveTimeout * 1000, SelectMode.SelectRead))
                {
                    int iHaveRead = m_client.Receive(byData, iRead, iLen - iRead, System.Net.Sockets.SocketFlags.None);
                    if (iHaveRead == 0)
                    {
                        return 0;
                    }
                    iRead += iHaveRead;
                }
                else
                {
                    return iRead;
                }
            }
            return iRead;
        }

        /// <summary>
        /// Worker thread body. It connects, sets socket options, then loops over the m_Statue state
        /// machine until a fatal error or an abort sets FTP_TERMINATE and breaks the loop. It
        /// communicates with the UI thread only through m_Statue, m_szMsg, the list counters and
        /// the shell's remote list.
        /// </summary>
        private void FolderProc()
        {
            int i;            
            int iSetOp;
            int iPackLen;
            int iHaveRec;
            int iWaitTimes;
            byte[] byCheck;
            byte[] byAsc;
            byte[] byData;
            byte[] byUnicode;
            DateTime dt;
            
            uint uiAttr;
            long lSize;
            long lDate;
            string szFile;
            string szLasrModify;
            IPEndPoint ipep;
            int rc = 0;

            ipep = new IPEndPoint(IPAddress.Parse(m_IPAddr), m_iFTPPort);
            try
            {
                m_client = new System.Net.Sockets.Socket(System.Net.Sockets.AddressFamily.InterNetwork, System.Net.Sockets.SocketType.Stream, System.Net.Sockets.ProtocolType.Tcp);
                // Connects asynchronously and checks Connected every 50 ms, for at most 100
                // checks, which is 5 seconds.
                m_client.BeginConnect(ipep, new AsyncCallback(ConnectCallback), m_client);
                while ((rc * 50) < 5000)
                {
                    Thread.Sleep(50);
                    rc++;
                    if (m_client.Connected)
                    {
                        break;
                    }
                }

                // If the connection fails, FTP_TERMINATE lets RefreshListView2 stop waiting, show
                // the error and close the form.
                if (!m_client.Connected)
                {
                    m_client.Close();
                    m_client = null;
                    m_Statue = FTP_TERMINATE;
                    return;
                }
                
                // Turns on keep-alive, a 1 MiB receive buffer and 500 ms send and receive
                // timeouts. The 500 ms receive timeout also sets the per-wait limit inside
                // SocketReceive.
                m_client.SetSocketOption(System.Net.Sockets.SocketOptionLevel.Tcp, System.Net.Sockets.SocketOptionName.Debug, true);
                m_client.SetSocketOption(System.Net.Sockets.SocketOptionLevel.Socket, System.Net.Sockets.SocketOptionName.KeepAlive, true);
                m_client.SetSocketOption(System.Net.Sockets.SocketOptionLevel.Socket, System.Net.Sockets.SocketOptionName.ReceiveBuffer, 1048576);
                m_client.SetSocketOption(System.Net.Sockets.SocketOptionLevel.Socket, System.Net.Sockets.SocketOptionName.SendTimeout, 500);
                m_client.SetSocketOption(System.Net.Sockets.SocketOptionLevel.Socket, System.Net.Sockets.SocketOptionName.ReceiveTimeout, 500);
            }
            catch (ThreadAbortException ex)
            {
                if (m_client != null)
                {
                    m_client.Close();
                    m_client = null;
                }
                m_szMsg = ex.Message;
                m_Statue = FTP_TERMINATE;
                return;
            }
            catch (System.Exception ex)
            {
                if (m_client != null)
                {
                    m_client.Close();
                    m_client = null;
                }
                m_szMsg = ex.Message;
                m_Statue = FTP_TERMINATE;
                return;
            }
            
            // Counts 5-second polls in a *_RECV state that ended with no data. Six misses, about
            // 30 seconds, fail the request. Every *_SEND state resets the count.
            iWaitTimes = 0;
            // The loop is left only through the break statements in the fatal catch blocks.
            while (true)
            {
                try
                {
                    switch (m_Statue)
                    {
                        // Key request: command 0x01 with the current sequence number (0 on a new
                        // connection) and no payload; the other bytes are zeroed.
                        case FTP_INIT_SEND:
                            m_byPacketHead[0] = 0x01;       // Get Key
                            Array.Copy(BitConverter.GetBytes(m_iNumber), 0, m_byPacketHead, 1, 4);
                            for (i = 5; i < 32; i++)
                            {
                                m_byPacketHead[i] = 0x00;   // reserved
                            }
                            m_client.Send(m_byPacketHead, 0, 32, System.Net.Sockets.SocketFlags.None);
                            iWaitTimes = 0;
                            m_Statue = FTP_INIT_RECV;
                            break;
                        // The reply must be a full 32-byte header whose byte 0 equals
                        // FTP_ROOT_RECV (21) and whose sequence number matches. Bytes 30–31 give
                        // the length of the encrypted key that follows. The decrypted bytes, read
                        // as ASCII, become the session phrase.
                        case FTP_INIT_RECV:
                            if (m_client.Poll(5000000, System.Net.Sockets.SelectMode.SelectRead))
                            {
                                if (!m_client.Connected)
                                {
                                    throw new System.Exception("Connection lost!!");
                                }
                                
                                if ((SocketReceive(ref m_byPacketHead, 32) == 32) && (m_byPacketHead[0] == FTP_ROOT_RECV) && (m_iNumber == BitConverter.ToInt32(m_byPacketHead, 1)))
                                {
                                    iPackLen = BitConverter.ToInt16(m_byPacketHead, 30);
                                    byData = new byte[iPackLen];
                                    if (SocketReceive(ref byData, iPackLen) == iPackLen)
                                    {
                                        byCheck = Crypto.Decrypt(m_basePhrase, byData);
                                        if (byCheck == null)
                                        {
                                            throw new System.Exception("DECRYPT failed");
                                        }
                                        m_szPassPhrase = System.Text.Encoding.ASCII.GetString(byCheck);
                                        m_Statue = FTP_AUTH_SEND;
                                    }
                                    else
                                    {
                                        throw new System.Exception("GET_KEY failed!!");
                                    }
                                }
                                else
                                {
                                    throw new System.Exception("GET_KEY failed!!");
                                }
                            }
                            else
                            {
                                iWaitTimes++;
                                if (iWaitTimes >= 6)
                                {
                                    throw new System.Exception("GET_KEY failed!!");
                                }
                            }
                            break;
                        // Clears the remote list, encrypts the ASCII password with the session
                        // phrase, and sends header 0x02 followed by the ciphertext. The next state
                        // is FTP_ROOT_RECV, so the reply to the password is read as the folder
                        // reply for m_rootPath, which is "\\" at this point.
                        case FTP_AUTH_SEND:
                            shell.ClearRemoteList();
                            byAsc = System.Text.Encoding.ASCII.GetBytes(m_password);
                            byData = Crypto.Encrypt(m_szPassPhrase, byAsc);
                            if (byData == null)
                            {
                                throw new System.Exception("ENCRYPTION failed");
                            }

                            // The wrap test is "greater than", so the sequence reaches 65536 once
                            // before going back to 0. Example: 65535 becomes 65536 on this
                            // request, and the next request sends 0.
                            if (m_iNumber > 65535)
                            {
                                m_iNumber = 0;
                            }
                            else
                            {
                                m_iNumber++;
                            }

                            m_byPacketHead[0] = 0x02;
                            Array.Copy(BitConverter.GetBytes(m_iNumber), 0, m_byPacketHead, 1, 4);
                            for (i = 5; i < 30; i++)
                            {
                                m_byPacketHead[i] = 0x00;   // reserved
                            }
                            // BitConverter uses the machine's byte order; on a little-endian
                            // machine the two bytes copied are the low 16 bits of the length.
                            Array.Copy(BitConverter.GetBytes(byData.Length), 0, m_byPacketHead, 30, 2);
                            m_client.Send(m_byPacketHead, 0, 32, System.Net.Sockets.SocketFlags.None);
                            m_client.Send(byData, 0, byData.Length, System.Net.Sockets.SocketFlags.None);
                            iWaitTimes = 0;
                            m_Statue = FTP_ROOT_RECV;
                            break;
                        // Asks for the contents of m_rootPath, sent as UTF-16LE text after header
                        // 0x65. It clears the remote list and the size total first, because the
                        // reply rebuilds both.
                        case FTP_ROOT_SEND:
                            shell.ClearRemoteList();
                            if (m_iNumber > 65535)
                            {
                                m_iNumber = 0;
                            }
                            else
                            {
                                m_iNumber++;
                            }
                            byUnicode = System.Text.Encoding.Unicode.GetBytes(m_rootPath);
                            m_byPacketHead[0] = 0x65;
                            Array.Copy(BitConverter.GetBytes(m_iNumber), 0, m_byPacketHead, 1, 4);
                            for (i = 5; i < 30; i++)
                            {
                                m_byPacketHead[i] = 0x00;   // reserved
                            }
                            Array.Copy(BitConverter.GetBytes(byUnicode.Length), 0, m_byPacketHead, 30, 2);
                            m_client.Send(m_byPacketHead, 0, 32, System.Net.Sockets.SocketFlags.None);
                            m_client.Send(byUnicode, 0, byUnicode.Length, System.Net.Sockets.SocketFlags.None);
                            iWaitTimes = 0;
                            m_lSize = 0;
                            m_Statue = FTP_ROOT_RECV;
                            break;
                        // Reply 0x66 carries the folder count in bytes 5–8 and the file count in
                        // bytes 9–12. All folders are fetched first, then files starting again
                        // from index 0, then the state becomes FTP_WAIT. A folder with neither
                        // goes straight to FTP_WAIT.
                        case FTP_ROOT_RECV:
                            if (m_client.Poll(5000000, System.Net.Sockets.SelectMode.SelectRead))
                            {
                                if (!m_client.Connected)
                                {
                                    throw new System.Exception("Connection lost!!");
                                }
                                
                                if ((SocketReceive(ref m_byPacketHead, 32) == 32) && (m_byPacketHead[0] == 0x66) && (m_iNumber == BitConverter.ToInt32(m_byPacketHead, 1)))
                                {
                                    m_iFolderTotal = BitConverter.ToInt32(m_byPacketHead, 5);
                                    m_iFileTotal = BitConverter.ToInt32(m_byPacketHead, 9);
                                    m_iListTotal = m_iFolderTotal + m_iFileTotal;
                                    if (m_iFolderTotal > 0)
                                    {
                                        m_iListIndex = 0;
                                        System.Threading.Thread.Sleep(10);
                                        m_Statue = FTP_FOLDER_SEND;
                                    }
                                    else if (m_iFileTotal > 0)
                                    {
                                        m_iListIndex = 0;
                                        System.Threading.Thread.Sleep(10);
                                        m_Statue = FTP_FILE_SEND;
                                    }
                                    else
                                    {
                                        // Empty folder or driver
                                        m_Statue = FTP_WAIT;
                                    }
                                }
                                else
                                {
                                    // A failure at the root is fatal, not FTP_BACKROOT. Otherwise
                                    // RefreshListView2 would retry the root after every failed
                                    // root request and never stop.
                                    if (m_rootPath == "\\")
                                    {
                                        throw new System.Exception("Failed to get drive list!");
                                    }
                                    else
                                    {
                                        throw new FolderFileNotFoundException("Failed to get file information!");
                                    }
                                }
                            }
                            else
                            {
                                iWaitTimes++;
                                if (iWaitTimes >= 6)
                                {
                                    throw new System.Exception("Failed to get file information!");
                                }
                            }
                            break;
                        // Asks for folder entries starting at m_iListIndex, which goes into bytes
                        // 5–8 of header 0x67.
                        case FTP_FOLDER_SEND:            
                            if (m_iNumber > 65535)
                            {
                                m_iNumber = 0;
                            }
                            else
                            {
                                m_iNumber++;
                            }

                            m_byPacketHead[0] = 0x67;
                            Array.Copy(BitConverter.GetBytes(m_iNumber), 0, m_byPacketHead, 1, 4);
                            Array.Copy(BitConverter.GetBytes(m_iListIndex), 0, m_byPacketHead, 5, 4);
                            for (i = 9; i < 32; i++)
                            {
                                m_byPacketHead[i] = 0x00;   // reserved
                            }

                            m_client.Send(m_byPacketHead, 0, 32, System.Net.Sockets.SocketFlags.None);
                            iWaitTimes = 0;
                            m_Statue = FTP_FOLDER_RECV;
                            break;
                        // The reply is header 0x68 with the entry count in bytes 30–31. Each entry
                        // follows as its own 32-byte 0x69 header (attributes in bytes 5–8, date
                        // ticks in bytes 17–24, name length in bytes 30–31) plus a UTF-16 name.
                        // Only the reply header's sequence number is checked. The reply takes one
                        // SENDBUFFER block in total.
                        case FTP_FOLDER_RECV:
                            if (m_client.Poll(5000000, System.Net.Sockets.SelectMode.SelectRead))
                            {
                                if (!m_client.Connected)
                                {
                                    throw new System.Exception("Connection lost!!");
                                }
                                
                                // iHaveRec counts bytes still unread in the 1460-byte block; the
                                // first 32 are taken off once the header is known to hold entries.
                                iSetOp = 0;
                                iHaveRec = SENDBUFFER;
                                if (SocketReceive(ref m_byPacketHead, 32) == 32)
                                {
                                    if (m_byPacketHead[0] == 0x68)
                                    {
                                        if (m_iNumber == BitConverter.ToInt32(m_byPacketHead, 1))
                                        {
                                            iSetOp = BitConverter.ToInt16(m_byPacketHead, 30);
                                        }
                                        else
                                        {
                                            throw new FolderFileNotFoundException("Failed to get file information!");
                                        }
                                    }
                                    else
                                    {
                                        throw new FolderFileNotFoundException("Failed to get file information!");
                                    }
                                }
                                else
                                {
                                    throw new FolderFileNotFoundException("Failed to get file information!");
                                }
                                // A reply with no entries is an error. Accepting it would leave
                                // m_iListIndex unchanged, and the same index would be requested
                                // forever.
                                if (iSetOp > 0)
                                {
                                    iHaveRec -= 32;
                                    while (iSetOp > 0)
                                    {
                                        if (SocketReceive(ref m_byPacketHead, 32) == 32)
                                        {
                                            if (m_byPacketHead[0] == 0x69)
                                            {
                                                iPackLen = BitConverter.ToInt16(m_byPacketHead, 30);
                                                byData = new byte[iPackLen];

                                                if (SocketReceive(ref byData, iPackLen) == iPackLen)
                                                {
                                                    szFile = System.Text.Encoding.Unicode.GetString(byData);
                                                    uiAttr = BitConverter.ToUInt32(m_byPacketHead, 5);
                                                    lSize = 0;

                                                    // A zero date gives a blank Modified column. Any
                                                    // other value is read as DateTime ticks of 100 ns.
                                                    lDate = BitConverter.ToInt64(m_byPacketHead, 17); 
                                                    if (lDate == 0)
                                                    {
                                                        szLasrModify = "";
                                                    }
                                                    else
                                                    {
                                                        dt = new DateTime(lDate);
                                                        szLasrModify = dt.ToString();
                                                    }
                                                    // Folder entries are added with size 0 and flagged
                                                    // as folders, which later lets the remote list treat
                                                    // them as openable.
                                                    shell.AddRemoteItems(szFile, true, (uint)lSize, szLasrModify, uiAttr);                                                      
                                                    m_iListIndex++;
                                                    iSetOp--;
                                                    iHaveRec = iHaveRec - 32 - iPackLen;                                                  
                                                }
                                                else
                                                {
                                                    throw new FolderFileNotFoundException("Failed to get file information!");
                                                }
                                            }
                                            else
                                            {
                                                throw new FolderFileNotFoundException("Failed to get file information!");
                                            }
                                        }
                                        else
                                        {
                                            throw new FolderFileNotFoundException("Failed to get file information!");
                                        }
                                    }
                                    // Drains the rest of the fixed block so the next reply header
                                    // starts at a block boundary. When the entries fill more than
                                    // the block, iHaveRec is negative and nothing is drained.
                                    if (iHaveRec > 0)
                                    {
                                        byData = new byte[iHaveRec];
                                        if (SocketReceive(ref byData, iHaveRec) != iHaveRec)
                                        {
                                            throw new FolderFileNotFoundException("Failed to get file information!");
                                        }
                                    }
                                    // Requests the next batch if folders remain. Otherwise it
                                    // moves on to files from index 0, or stops when there are
                                    // none.
                                    if (m_iListIndex < m_iFolderTotal)
                                    {
                                        m_Statue = FTP_FOLDER_SEND;
                                    }
                                    else if (m_iFileTotal > 0)
                                    {
                                        m_iListIndex = 0;
                                        System.Threading.Thread.Sleep(10);
                                        m_Statue = FTP_FILE_SEND;
                                    }
                                    else
                                    {
                                        m_Statue = FTP_WAIT;
                                    }
                                }
                                else
                                {
                                    throw new FolderFileNotFoundException("Failed to get file information!");
                                }
                            }
                            else
                            {
                                iWaitTimes++;
                                if (iWaitTimes >= 6)
                                {
                                    throw new System.Exception("Get folder information failed!!");
                                }
                            }
                            break;
                        // Asks for file entries starting at m_iListIndex, using header 0x6B, the
                        // same layout as the folder request.
                        case FTP_FILE_SEND:
                            if (m_iNumber > 65535)
                            {
                                m_iNumber = 0;
                            }
                            else
                            {
                                m_iNumber++;
                            }
                            
                            m_byPacketHead[0] = 0x6B;
                            Array.Copy(BitConverter.GetBytes(m_iNumber), 0, m_byPacketHead, 1, 4);
                            Array.Copy(BitConverter.GetBytes(m_iListIndex), 0, m_byPacketHead, 5, 4);
                            for (i = 9; i < 32; i++)
                            {
                                m_byPacketHead[i] = 0x00;   // reserved
                            }

                            m_client.Send(m_byPacketHead, 0, 32, System.Net.Sockets.SocketFlags.None);
                            iWaitTimes = 0;
                            m_Statue = FTP_FILE_RECV;
                            break;
                        // The reply is header 0x6C, then 0x6D entries that also carry a 64-bit
                        // size in bytes 9–16. The date is converted without a zero check, and the
                        // block padding is drained as for folders.
                        case FTP_FILE_RECV:
                            if (m_client.Poll(5000000, System.Net.Sockets.SelectMode.SelectRead))
                            {
                                if (!m_client.Connected)
                                {
                                    throw new System.Exception("Connection lost!!");
                                }
                                
                                iSetOp = 0;
                                iHaveRec = SENDBUFFER;
                                if ((SocketReceive(ref m_byPacketHead, 32) == 32) && (m_byPacketHead[0] == 0x6C) && (m_iNumber == BitConverter.ToInt32(m_byPacketHead, 1)))
                                {
                                    iSetOp = BitConverter.ToInt16(m_byPacketHead, 30);
                                }
                                else
                                {
                                    throw new FolderFileNotFoundException("Failed to get file information!");
                                }
                                if (iSetOp > 0)
                                {
                                    iHaveRec -= 32;
                                    while (iSetOp > 0)
                                    {
                                        if ((SocketReceive(ref m_byPacketHead, 32) == 32) && (m_byPacketHead[0] == 0x6D))
                                        {
                                            iPackLen = BitConverter.ToInt16(m_byPacketHead, 30);
                                            byData = new byte[iPackLen];

                                            if (SocketReceive(ref byData, iPackLen) == iPackLen)
                                            {
                                                szFile = System.Text.Encoding.Unicode.GetString(byData);
                                                uiAttr = BitConverter.ToUInt32(m_byPacketHead, 5);
                                                // The shell item receives the size cast to uint,
                                                // while m_lSize adds the full 64-bit value.
                                                lSize = BitConverter.ToInt64(m_byPacketHead, 9);
                                                dt = new DateTime(BitConverter.ToInt64(m_byPacketHead, 17)); 
                                                shell.AddRemoteItems(szFile, false, (uint)lSize, dt.ToString(), uiAttr);                                                                                          
                                                m_lSize += lSize;
                                                m_iListIndex++;
                                                iSetOp--;
                                                iHaveRec = iHaveRec - 32 - iPackLen;
                                            }
                                            else
                                            {
                                                throw new FolderFileNotFoundException("Failed to get file information!");
                                            }                                            
                                        }
                                        else
                                        {
                                            throw new FolderFileNotFoundException("Failed to get file information!");
                                        }
                                    }
                                    if (iHaveRec > 0)
                                    {
                                        byData = new byte[iHaveRec];
                                        if (SocketReceive(ref byData, iHaveRec) != iHaveRec)
                                        {
                                            throw new FolderFileNotFoundException("Failed to get file information!");
                                        }
                                    }
                                    // m_iListIndex was reset to 0 before files were fetched, so it
                                    // is compared with the file count alone.
                                    if (m_iListIndex < m_iFileTotal)
                                    {
                                        m_Statue = FTP_FILE_SEND;
                                    }
                                    else
                                    {
                                        m_Statue = FTP_WAIT;
                                    }
                                }
                                else
                                {                        
                                    throw new FolderFileNotFoundException("Failed to get file information!");
                                }
                            }
                            else
                            {
                                iWaitTimes++;
                                if (iWaitTimes >= 6)
                                {
                                    throw new System.Exception("Get folder information failed!!");
                                }
                            }
                            break;
                        // Asks the device to create m_newPath, sent as UTF-16LE after header 0xB5.
                        // The remote list is not cleared, so RefreshListView2 redraws the current
                        // entries plus the new one.
                        case FTP_NEWFOLDER_SEND:
                            if (m_iNumber > 65535)
                            {
                                m_iNumber = 0;
                            }
                            else
                            {
                                m_iNumber++;
                            }
                            byUnicode = System.Text.Encoding.Unicode.GetBytes(m_newPath);
                            m_byPacketHead[0] = 0xB5;
                            Array.Copy(BitConverter.GetBytes(m_iNumber), 0, m_byPacketHead, 1, 4);
                            for (i = 5; i < 30; i++)
                            {
                                m_byPacketHead[i] = 0x00;   // reserved
                            }
                            Array.Copy(BitConverter.GetBytes(byUnicode.Length), 0, m_byPacketHead, 30, 2);
                            m_client.Send(m_byPacketHead, 0, 32, System.Net.Sockets.SocketFlags.None);
                            m_client.Send(byUnicode, 0, byUnicode.Length, System.Net.Sockets.SocketFlags.None);
                            iWaitTimes = 0;
                            m_Statue = FTP_NEWFOLDER_RECV;
                            break;
                        // 0xB6 means success and carries an entry laid out like a folder entry,
                        // which is appended to the remote list. 0xB8 means failure and may carry a
                        // UTF-16 message, which becomes the exception text and leads to
                        // FTP_BACKROOT.
                        case FTP_NEWFOLDER_RECV:
                            if (m_client.Poll(5000000, System.Net.Sockets.SelectMode.SelectRead))
                            {
                                if (!m_client.Connected)
                                {
                                    throw new System.Exception("Connection lost!!");
                                }
                                
                                if (SocketReceive(ref m_byPacketHead, 32) == 32)
                                {
                                    if ((m_byPacketHead[0] == 0xB6) || (m_byPacketHead[0] == 0xB8))
                                    {
                                        if (m_iNumber == BitConverter.ToInt32(m_byPacketHead, 1))
                                        {
                                            if (m_byPacketHead[0] == 0xB6)
                                            {
                                                iPackLen = BitConverter.ToInt16(m_byPacketHead, 30);
                                                byData = new byte[iPackLen];

                                                if (SocketReceive(ref byData, iPackLen) == iPackLen)
                                                {
                                                    szFile = System.Text.Encoding.Unicode.GetString(byData);
                                                    uiAttr = BitConverter.ToUInt32(m_byPacketHead, 5);
                                                    lSize = 0;
                                                    dt = new DateTime(BitConverter.ToInt64(m_byPacketHead, 17)); 
                                                    shell.AddRemoteItems(szFile, true, (uint)lSize, dt.ToString(), uiAttr);
                                                    m_iListIndex++;
                                                }
                                                else
                                                {
                                                    throw new FolderFileNotFoundException("Failed to create a folder!");
                                                }
                                            }
                                            else
                                            {
                                                iPackLen = BitConverter.ToInt16(m_byPacketHead, 30);
                                                if (iPackLen > 0)
                                                {
                                                    byData = new byte[iPackLen];
                                                    if (SocketReceive(ref byData, iPackLen) == iPackLen)
                                                    {
                                                        throw new FolderFileNotFoundException(System.Text.Encoding.Unicode.GetString(byData));
                                                    }
                                                    else
                                                    {
                                                        throw new FolderFileNotFoundException("Failed to create a folder!");
                                                    }
                                                }
                                            }
                                            m_Statue = FTP_WAIT;
                                        }
                                        else
                                        {
                                            throw new FolderFileNotFoundException("Failed to create a folder!");
                                        }
                                    }
                                    else
                                    {
                                        throw new FolderFileNotFoundException("Failed to create a folder!");
                                    }
                                }
                                else
                                {
                                    throw new FolderFileNotFoundException("Failed to create a folder!");
                                }
                            }
                            else
                            {
                                iWaitTimes++;
                                if (iWaitTimes >= 6)
                                {
                                    throw new System.Exception("Failed to create a folder!");
                                }
                            }
                            break;
                        // Asks the device to delete m_newPath using header 0xB9. The list is kept,
                        // so only the deleted item disappears when it is redrawn.
                        case FTP_DELFOLDER_SEND:
                            if (m_iNumber > 65535)
                            {
                                m_iNumber = 0;
                            }
                            else
                            {
                                m_iNumber++;
                            }
                            byUnicode = System.Text.Encoding.Unicode.GetBytes(m_newPath);
                            m_byPacketHead[0] = 0xB9;
                            Array.Copy(BitConverter.GetBytes(m_iNumber), 0, m_byPacketHead, 1, 4);
                            for (i = 5; i < 30; i++)
                            {
                                m_byPacketHead[i] = 0x00;   // reserved
                            }
                            Array.Copy(BitConverter.GetBytes(byUnicode.Length), 0, m_byPacketHead, 30, 2);
                            m_client.Send(m_byPacketHead, 0, 32, System.Net.Sockets.SocketFlags.None);
                            m_client.Send(byUnicode, 0, byUnicode.Length, System.Net.Sockets.SocketFlags.None);
                            iWaitTimes = 0;
                            m_Statue = FTP_DELFOLDER_RECV;
                            break;
                        // 0xBA means success, and the item at m_iDelIndex is removed from the
                        // shell's list. 0xBC means failure, and an optional UTF-16 message becomes
                        // the error text shown before returning to the root.
                        case FTP_DELFOLDER_RECV:
                            if (m_client.Poll(5000000, System.Net.Sockets.SelectMode.SelectRead))
                            {
                                if (!m_client.Connected)
                                {
                                    throw new System.Exception("Connection lost!!");
                                }

                                if (SocketReceive(ref m_byPacketHead, 32) == 32)
                                {
                                    if ((m_byPacketHead[0] == 0xBA) || (m_byPacketHead[0] == 0xBC))
                                    {
                                        if (m_iNumber == BitConverter.ToInt32(m_byPacketHead, 1))
                                        {
                                            if (m_byPacketHead[0] == 0xBA)
                                            {
                                                // successful
                                                if (m_iDelIndex >= 0)
                                                {
                                                    shell.RemoveRemoteItems(m_iDelIndex);
                                                }
                                            }
                                            else
                                            {
                                                iPackLen = BitConverter.ToInt16(m_byPacketHead, 30);
                                                if (iPackLen > 0)
                                                {
                                                    byData = new byte[iPackLen];
                                                    if (SocketReceive(ref byData, iPackLen) == iPackLen)
                                                    {
                                                        throw new FolderFileNotFoundException(System.Text.Encoding.Unicode.GetString(byData));
                                                    }
                                                    else
                                                    {
                                                        throw new FolderFileNotFoundException("Failed to delete a folder!");
                                                    }
                                                }
                                            }
                                            m_Statue = FTP_WAIT;
                                        }
                                        else
                                        {
                                            throw new FolderFileNotFoundException("Failed to delete a folder!");
                                        }
                                    }
                                    else
                                    {
                                        throw new FolderFileNotFoundException("Failed to delete a folder!");
                                    }
                                }
                                else
                                {
                                    throw new FolderFileNotFoundException("Failed to delete a folder!");
                                }
                            }
                            else
                            {
                                iWaitTimes++;
                                if (iWaitTimes >= 6)
                                {
                                    throw new System.Exception("Failed to delete a folder!");
                                }
                            }
                            break;
                        // FTP_WAIT, FTP_BACKROOT and FTP_TERMINATE fall here and just idle until
                        // the UI thread sets a new request.
                        default:
                            Thread.Sleep(10);
                            break;
                    }
                }
                catch (ThreadAbortException ex)
                {
                    if (m_Statue != FTP_TERMINATE)
                    {
                        m_Statue = FTP_TERMINATE;
                        if (m_client != null)
                        {
                            m_client.Shutdown(System.Net.Sockets.SocketShutdown.Both);
                            m_client.Close();
                            m_client = null;
                        }
                        m_szMsg = ex.Message;
                        break;
                    }
                }
                catch (FolderFileNotFoundException ex)
                {
                    m_szMsg = ex.Message;
                    m_Statue = FTP_BACKROOT;
                }
                catch (System.Exception ex)
                {
                    if (m_Statue != FTP_TERMINATE)
                    {
                        m_Statue = FTP_TERMINATE;
                        if (m_client != null)
                        {
                            m_client.Shutdown(System.Net.Sockets.SocketShutdown.Both);
                            m_client.Close();
                            m_client = null;
                        }
                        m_szMsg = ex.Message;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Formats the worker's totals for the remote status bar. Examples: 1 gives "1 object" and
        /// 5 gives "5 objects"; m_lSize 1 gives "1 byte", 1536 gives "1.5 KB", and 3145728 gives
        /// "3.0 MB".
        /// </summary>
        private void RefreshFTPStatusBar()
        {
            string szTotal;
            string szSize;
            if (m_iListTotal > 1)
            {
                szTotal = m_iListTotal.ToString() + " objects";
            }
            else
            {
                szTotal = m_iListTotal.ToString() + " object";
            }

            if (m_lSize < 2)
            {
                szSize = m_lSize.ToString() + " byte";
            }
            else if (m_lSize < 1024)
            {
                szSize = m_lSize.ToString() + " bytes";
            }
            else if (m_lSize < (1024 * 1024))
            {
                szSize = ((double)m_lSize / (double)1024).ToString("0.0") + " KB";
            }
            else
            {
                szSize = ((double)m_lSize / (double)1024 / (double)1024).ToString("0.0") + " MB";
            }
            toolStripStatusLabel3.Text = szTotal;
            toolStripStatusLabel4.Text = szSize;            
        }

        /// <summary>
        /// Writes a loading message with the given percentage into the first remote status label.
        /// </summary>
        private void RefreshFTPStatusBarForLoad(int percent)
        {
            toolStripStatusLabel3.Text = "Loading folder information " + percent.ToString() + " %...";
        }

        /// <summary>
        /// A non-empty Size column marks a file, and double-clicking a file does nothing. At the
        /// drive list the drive name is the whole path; otherwise the name is appended, so "C:" and
        /// "Data" give C:\Data.
        /// </summary>
        private void listView2_DoubleClick(object sender, EventArgs e)
        {
            string newPath;
            if (listView2.SelectedItems[0].SubItems[1].Text.Length > 0)
            {
                return;
            }
            if (m_rootPath == "\\")
            {
                newPath = listView2.SelectedItems[0].Text;
            }
            else
            {
                newPath = m_rootPath + "\\" + listView2.SelectedItems[0].Text;
            }

            RefreshListView2(FTP_ROOT_SEND, newPath);
        }

        /// <summary>
        /// The request is sent only when the new index differs from the one the shell last
        /// recorded. A selection that already matches what was last listed does not trigger a
        /// reload.
        /// </summary>
        private void comboBox2_SelectedIndexChanged(object sender, EventArgs e)
        { 
            if ((comboBox2.SelectedIndex >= 0) && (shell.RemoteLastComboSelect != comboBox2.SelectedIndex))
            {
                string newPath = comboBox2.SelectedItem.ToString();         
                RefreshListView2(FTP_ROOT_SEND, newPath);
            }
        }

        /// <summary>
        /// Removes the last path segment of the remote path. C:\Data\Logs gives C:\Data, C:\Data
        /// gives C:, and C: has no backslash, so it goes back to the drive list "\\". At the drive
        /// list nothing happens.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            string newPath;
            string szPath;
            int i;

            szPath = m_rootPath;
            if (szPath == "\\")
            {
                return;
            }
            i = szPath.LastIndexOf("\\");
            if (i > 0)
            {
                newPath = szPath.Remove(i, szPath.Length - i);
            }
            else
            {
                newPath = "\\"; 
            }

            RefreshListView2(FTP_ROOT_SEND, newPath);
        }

        private void listView1_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            try
            {
                shell.SetListViewSort(ref listView1, e.Column);
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "File Transfer Error");
            }
        }

        /// <summary>
        /// Sorting is skipped when there are fewer than two items.
        /// </summary>
        private void listView2_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            if (listView2.Items.Count > 1)
            {
                shell.SetRemoteListViewSort(ref listView2, e.Column);
            }
        }

        /// <summary>
        /// The short sleeps around the cursor change hold the UI thread for 100 ms each.
        /// </summary>
        private void SetWaitCursor()
        {
            Cursor.Current = Cursors.WaitCursor;
            System.Threading.Thread.Sleep(100);
        }

        private void SetDefaultCursor()
        {
            System.Threading.Thread.Sleep(100);
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Uploads the selected local files. Folders stop the whole operation, and a remote list
        /// that contains an item named "C:" is treated as showing the drive list, which is refused
        /// as a target. Trailing backslashes are trimmed from both paths, so D:\ becomes D:. If the
        /// dialog returns Abort, this form closes; otherwise the remote folder is listed again so
        /// new files appear.
        /// </summary>
        private void buttonSend_Click(object sender, EventArgs e)
        {
            int i;
            int iCount;
            
            if (listView1.SelectedItems.Count > 0)
            { 
                long lfileSize;
                int[] iFileList;
                string szSource;
                string szTarget;

                iCount = listView1.SelectedItems.Count;
                iFileList = new int[iCount];
                lfileSize = 0;
                Shell32.PShellItem shellItem;

                for (i = 0; i < iCount; i++)
                {
                    shellItem = shell.GetShellItem(listView1.SelectedItems[i].Index);
                    if (shellItem.IsFolder)
                    {
                        MessageBox.Show("Only files can be transferred!!", "File Transfer Error");
                        return;
                    }
                    iFileList[i] = listView1.SelectedItems[i].Index;
                    lfileSize += shellItem.ByteSize;
                }

                iCount = listView2.Items.Count;
                for (i = 0; i < iCount; i++)
                {
                    if (listView2.Items[i].Text == "C:")
                    {
                        MessageBox.Show("The target path is invalid, please choose other path!", "File Transfer Error");
                        return;
                    }
                }

                // FormTransfer uses the same socket as the worker. This works because the worker
                // sits in FTP_WAIT and does not read while the modal dialog runs.
                m_frmTrans = new FormTransfer();
                m_frmTrans.ClientSocket = m_client;
                m_frmTrans.Shell = shell;
                m_frmTrans.SourceTarget = "From " + System.Net.Dns.GetHostName() + " to " + m_title + "(" + m_IPAddr + ")";

                szSource = comboBox1.SelectedItem.ToString();
                if (szSource.LastIndexOf("\\") == (szSource.Length - 1))
                {
                    m_frmTrans.SourcePath = szSource.Remove(szSource.Length - 1, 1);
                }
                else
                {
                    m_frmTrans.SourcePath = szSource;
                }

                szTarget = comboBox2.SelectedItem.ToString();
                if (szTarget.LastIndexOf("\\") == (szTarget.Length - 1))
                {
                    m_frmTrans.TargetPath = szTarget.Remove(szTarget.Length - 1, 1);
                }
                else
                {
                    m_frmTrans.TargetPath = szTarget;
                }
                m_frmTrans.TotalSize = lfileSize;
                m_frmTrans.FileList = iFileList;
                m_frmTrans.SendToRemote = true;

                DialogResult dr = m_frmTrans.ShowDialog(this);
                m_frmTrans.Dispose();
                m_frmTrans = null;
                if (dr == DialogResult.Abort)
                {
                    Close();
                    return;
                }
                RefreshListView2(FTP_ROOT_SEND, m_rootPath);
            }
            else
            {
                MessageBox.Show("No file was selected! Please select files to transfer!!", "File Transfer Error");
            }
        }

        private void listView2_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                contextMenuStrip2.Show(listView2, e.Location);
            }
        }

        /// <summary>
        /// Enables at most one of New Folder and Delete Folder, and neither while the remote view
        /// is at the drive list. New Folder needs no selection. Delete Folder needs exactly one
        /// selected folder whose attribute bit 0x100 is clear.
        /// </summary>
        private void contextMenuStrip2_Opening(object sender, CancelEventArgs e)
        {
            
            if ((comboBox2.Items.Count > 0) && (comboBox2.SelectedItem.ToString() != "\\"))
            {
                if (listView2.SelectedItems.Count == 0)
                {
                    deleteFolderToolStripMenuItem.Enabled = false;
                    newFolderToolStripMenuItem.Enabled = true;
                    return;
                }
                if (listView2.SelectedItems.Count == 1)
                {
                    Shell32.PShellItem shellItem = shell.GetRemoteShellItem(listView2.SelectedItems[0].Index);
                    if ((shellItem.IsFolder) && ((shellItem.Attributes & 0x00000100) == 0))
                    {
                        deleteFolderToolStripMenuItem.Enabled = true;
                    }
                    else
                    {
                        deleteFolderToolStripMenuItem.Enabled = false;
                    }
                    newFolderToolStripMenuItem.Enabled = false;
                    return;
                }
                deleteFolderToolStripMenuItem.Enabled = false;
                newFolderToolStripMenuItem.Enabled = false;
                return;
            }
            deleteFolderToolStripMenuItem.Enabled = false;
            newFolderToolStripMenuItem.Enabled = false;
        }

        /// <summary>
        /// Lists the current remote folder again.
        /// </summary>
        private void refreshToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RefreshListView2(FTP_ROOT_SEND, m_rootPath);
        }

        /// <summary>
        /// Deletes the selected remote folder after confirmation. It first removes that path and
        /// every path below it from the remote path combo box, using a trailing backslash in the
        /// prefix test. Example: deleting C:\Data\Old drops C:\Data\Old and C:\Data\Old\x but keeps
        /// C:\Data\Older. The request keeps m_rootPath, so the current folder is redrawn in place.
        /// </summary>
        private void deleteFolderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int i;
            int j;

            Shell32.PShellItem shellItem;
            string dir;
            string cmp;
            System.Windows.Forms.ComboBox tmpBox = new ComboBox();

            m_iDelIndex = listView2.SelectedItems[0].Index;
            shellItem = shell.GetRemoteShellItem(m_iDelIndex);
            if (MessageBox.Show("Are you sure you want to permanently delete '" + shellItem.DisplayName + "'?", "Confirm delete", MessageBoxButtons.YesNo) != DialogResult.Yes)
            {
                return;
            }

            m_newPath = m_rootPath + "\\" + shellItem.DisplayName;
            
  	        cmp = m_newPath + "\\";

	        for(i = 0; i < comboBox2.Items.Count; i++)
	        {
		        dir = comboBox2.Items[i].ToString();
	            if ((dir != m_newPath) && (!dir.StartsWith(cmp)))
		        {
			        tmpBox.Items.Add(dir);
                }
	        }

	        comboBox2.Items.Clear();

	        for(j = 0; j < tmpBox.Items.Count; j++)
	        {
		        comboBox2.Items.Add(tmpBox.Items[j]);
            }
            
            RefreshListView2(FTP_DELFOLDER_SEND, m_rootPath);        
        }

        /// <summary>
        /// Checks the name against the folders already listed, ignoring case, and creates the
        /// folder on the device only if no match is found.
        /// </summary>
        private void newFolderToolStripMenuItem_Click(object sender, EventArgs e)
        { 
            int i;
            int index;
            bool bFind = false;
            Shell32.PShellItem shellItem;
            FormNewFolder newForm = new FormNewFolder();

            if (newForm.ShowDialog(this) == DialogResult.OK)
            {
                index = shell.GetRemoteShellItemsTotal();
                for (i = 0; i < index; i++)
                {
                    shellItem = shell.GetRemoteShellItem(i);
                    if ((shellItem.IsFolder) && (string.Compare(newForm.PathName, shellItem.DisplayName, true) == 0))
                    {
                        bFind = true;
                        break;
                    }
                }

                if (!bFind)
                {
                    m_newPath = m_rootPath + "\\" + newForm.PathName;
                    RefreshListView2(FTP_NEWFOLDER_SEND, m_rootPath);
                }
                else
                {
                    MessageBox.Show("The folder '" + newForm.PathName + "' already exist!", "File Transfer Error");
                }
            }
            newForm.Dispose();
            newForm = null;
        }

        /// <summary>
        /// A right click with a selection opens the shell's item menu; one without a selection
        /// opens the local Refresh / New Folder menu.
        /// </summary>
        private void listView1_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                if (listView1.SelectedItems.Count > 0)
                {
                    contextMenuStrip1.Show(listView1, e.Location);
                }
                else
                {
                    contextMenuStrip3.Show(listView1, e.Location);
                }
            }
        }

        /// <summary>
        /// The shell helper builds the item menu for the current local selection.
        /// </summary>
        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
            shell.SetPopMenu(ref listView1, ref comboBox1);
        }

        /// <summary>
        /// Lists the current local folder again. Before m_init is true, LastLocalPidl is
        /// IntPtr.Zero and nothing happens.
        /// </summary>
        private void refreshToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            IntPtr lastPidl;

            lastPidl = LastLocalPidl;

            if (lastPidl != IntPtr.Zero)
            {
                SetWaitCursor();
                shell.SetListViewItems(ref listView1, ref comboBox1, lastPidl);
                SetDefaultCursor();
            }
        }

        /// <summary>
        /// Downloads the selected remote files into the current local folder. Folders are refused,
        /// and so is a local target that is unknown or at the local top. If the dialog returns
        /// Abort, this form closes; otherwise the local folder is listed again to show the new
        /// files.
        /// </summary>
        private void buttonRecv_Click(object sender, EventArgs e)
        {
            int i;
            int iCount;

            if (listView2.SelectedItems.Count > 0)
            {
                long lfileSize;                
                int[] iFileList;
                string szSource;
                string szTarget;
                Shell32.PShellItem shellItem;

                iCount = listView2.SelectedItems.Count;
                iFileList = new int[iCount];
                lfileSize = 0;

                for (i = 0; i < iCount; i++)
                {
                    shellItem = shell.GetRemoteShellItem(listView2.SelectedItems[i].Index);
                    if (shellItem.IsFolder)
                    {
                        MessageBox.Show("Only files can be transferred!!", "File Transfer Error");
                        return;
                    }
                    iFileList[i] = listView2.SelectedItems[i].Index;
                    lfileSize += shellItem.ByteSize;
                }

                IntPtr lastPidl = LastLocalPidl;
                if ((lastPidl == IntPtr.Zero) || (shell.IsLocalTop(lastPidl)))
                {
                    MessageBox.Show("The local path is invalid, please choose other path!", "File Transfer Error");
                    return;
                }

                m_frmTrans = new FormTransfer();
                m_frmTrans.ClientSocket = m_client;
                m_frmTrans.Shell = shell;
                m_frmTrans.SourceTarget = "From " + m_title + "(" + m_IPAddr + ") to " + System.Net.Dns.GetHostName();

                szSource = comboBox2.SelectedItem.ToString();
                if (szSource.LastIndexOf("\\") == (szSource.Length - 1))
                {
                    m_frmTrans.SourcePath = szSource.Remove(szSource.Length - 1, 1);
                }
                else
                {
                    m_frmTrans.SourcePath = szSource;
                }

                szTarget = comboBox1.SelectedItem.ToString();
                if (szTarget.LastIndexOf("\\") == (szTarget.Length - 1))
                {
                    m_frmTrans.TargetPath = szTarget.Remove(szTarget.Length - 1, 1);
                }
                else
                {
                    m_frmTrans.TargetPath = szTarget;
                }
                m_frmTrans.TotalSize = lfileSize;
                m_frmTrans.FileList = iFileList;
                m_frmTrans.SendToRemote = false;

                DialogResult dr = m_frmTrans.ShowDialog(this);
                m_frmTrans.Dispose();
                m_frmTrans = null;
                if (dr == DialogResult.Abort)
                {
                    Close();
                    return;
                }
                SetWaitCursor();
                shell.SetListViewItems(ref listView1, ref comboBox1, lastPidl);
                SetDefaultCursor();
            }
            else
            {
                MessageBox.Show("No file was selected! Please select files to transfer!!", "File Transfer Error");
            }
        }

        /// <summary>
        /// Creates a local folder under the path shown in the local combo box, or reports that it
        /// already exists. The local view is redrawn only when a current local folder is known.
        /// </summary>
        private void newFolderToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            IntPtr lastPidl;
            string newPath;
            FormNewFolder newForm = new FormNewFolder();

            if (newForm.ShowDialog(this) == DialogResult.OK)
            {
                newPath = comboBox1.SelectedItem.ToString() + "\\" + newForm.PathName;

                if (!Directory.Exists(newPath))
                {
                    Directory.CreateDirectory(newPath);
                    lastPidl = LastLocalPidl;
                    if (lastPidl != IntPtr.Zero)
                    {
                        SetWaitCursor();
                        shell.SetListViewItems(ref listView1, ref comboBox1, lastPidl);
                        SetDefaultCursor();
                    }
                }
                else
                {
                    MessageBox.Show("The folder '" + newForm.PathName + "' already exist!", "File Transfer Error");
                }
            }
            newForm.Dispose();
            newForm = null;
        }

        /// <summary>
        /// New Folder is disabled before m_init is true or while the local view is at the top.
        /// </summary>
        private void contextMenuStrip3_Opening(object sender, CancelEventArgs e)
        {
            IntPtr lastPidl;

            lastPidl = LastLocalPidl;
            if ((lastPidl == IntPtr.Zero) || (shell.IsLocalTop(lastPidl)))
            {
                newFolderToolStripMenuItem1.Enabled = false;
                return;
            }
            newFolderToolStripMenuItem1.Enabled = true;
        }

        /// <summary>
        /// Runs once, because the timer is disabled first. It starts the worker, then runs the
        /// handshake through FTP_INIT_SEND; the worker chains from the key request to the password
        /// and the drive list. It then reopens m_fileLastPath if one was given. m_init is set only
        /// when every step succeeds; on a false result RefreshListView2 has already closed the
        /// form.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            timer1.Enabled = false;           

            try
            {                
                // Keeps the worker idle until RefreshListView2 asks for FTP_INIT_SEND. The field's
                // default value 0 is FTP_INIT_SEND, so without this line the worker would begin on
                // its own.
                m_Statue = FTP_WAIT;
                m_FolderThread = new System.Threading.Thread(new System.Threading.ThreadStart(this.FolderProc));
                m_FolderThread.Start();

                if (RefreshListView2(FTP_INIT_SEND, m_rootPath))
                {
                    if ((m_fileLastPath != null) && (m_fileLastPath != "\\"))
                    {
                        if (RefreshListView2(FTP_ROOT_SEND, m_fileLastPath))
                        {
                            m_init = true;
                        }
                        else
                        {
                            return;
                        }
                    }
                    else
                    {
                        m_init = true;
                    }
                }
            }
            catch (System.Exception ex)
            {
                listView1.Enabled = false;
                listView2.Enabled = false;
                MessageBox.Show(ex.Message, "File Transfer Error");
                Close();
            }
        }

        /// <summary>
        /// The single path from the UI to the worker. It sets m_rootPath before the request,
        /// because FTP_ROOT_SEND reads it, and clears the visible list. It then blocks the UI
        /// thread until the worker settles. FTP_WAIT draws the shell's list and returns true.
        /// FTP_BACKROOT shows the error and retries at the root; a root failure is always fatal in
        /// the worker, so this recursion ends. FTP_TERMINATE shows the error, closes the form and
        /// returns false.
        /// </summary>
        private bool RefreshListView2(int iStatus, string szNewPath)
        {
            m_rootPath = szNewPath;
            listView2.Items.Clear();
                       
            SetWaitCursor();
            if (m_Statue != FTP_TERMINATE)
            {
                m_Statue = iStatus;
                // The wait has no limit of its own and relies on the worker's timeouts: up to six
                // 5-second polls per *_RECV state.
                while ((m_Statue != FTP_TERMINATE) && (m_Statue != FTP_WAIT) && (m_Statue != FTP_BACKROOT))
                {
                    System.Threading.Thread.Sleep(10);
                }
            }
            else
            {
                m_szMsg = "File thread terminated!";
            }

            if (m_Statue == FTP_WAIT)
            {
                shell.SetRemoteListViewItems(ref listView2, ref comboBox2, m_rootPath);
                RefreshFTPStatusBar(); 
                SetDefaultCursor();
                return true;
            }
            else if (m_Statue == FTP_BACKROOT)
            {
                SetDefaultCursor();
                MessageBox.Show(m_szMsg, "File Transfer Error");
                return RefreshListView2(FTP_ROOT_SEND, "\\");
            }
            else
            {
                SetDefaultCursor();
                MessageBox.Show(m_szMsg, "File Transfer Error");
                Close();
                return false;
            }
        }        

        /// <summary>
        /// Releases the designer's component container, which owns the timer and context menus.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form

        /// <summary>
        /// Creates the controls and connects every event handler used above. The local panel is
        /// docked left, followed by the splitter and the transfer button strip, and the remote list
        /// fills the rest. A handler not connected here is never called.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormExplorer));
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.refreshToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.deleteFolderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.newFolderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip3 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.refreshToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.newFolderToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1 = new System.Windows.Forms.Panel();
            this.listView1 = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.toolStripStatusLabel3 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel4 = new System.Windows.Forms.ToolStripStatusLabel();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.panel3 = new System.Windows.Forms.Panel();
            this.buttonRecv = new System.Windows.Forms.Button();
            this.buttonSend = new System.Windows.Forms.Button();
            this.panel4 = new System.Windows.Forms.Panel();
            this.comboBox2 = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.button4 = new System.Windows.Forms.Button();
            this.statusStrip2 = new System.Windows.Forms.StatusStrip();
            this.listView2 = new System.Windows.Forms.ListView();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.contextMenuStrip2.SuspendLayout();
            this.contextMenuStrip3.SuspendLayout();
            this.panel1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.statusStrip2.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(61, 4);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // contextMenuStrip2
            // 
            this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.refreshToolStripMenuItem,
            this.toolStripMenuItem1,
            this.deleteFolderToolStripMenuItem,
            this.toolStripMenuItem2,
            this.newFolderToolStripMenuItem});
            this.contextMenuStrip2.Name = "contextMenuStrip2";
            this.contextMenuStrip2.Size = new System.Drawing.Size(133, 82);
            this.contextMenuStrip2.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip2_Opening);
            // 
            // refreshToolStripMenuItem
            // 
            this.refreshToolStripMenuItem.Name = "refreshToolStripMenuItem";
            this.refreshToolStripMenuItem.Size = new System.Drawing.Size(132, 22);
            this.refreshToolStripMenuItem.Text = "Refresh";
            this.refreshToolStripMenuItem.Click += new System.EventHandler(this.refreshToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(129, 6);
            // 
            // deleteFolderToolStripMenuItem
            // 
            this.deleteFolderToolStripMenuItem.Name = "deleteFolderToolStripMenuItem";
            this.deleteFolderToolStripMenuItem.Size = new System.Drawing.Size(132, 22);
            this.deleteFolderToolStripMenuItem.Text = "Delete Folder";
            this.deleteFolderToolStripMenuItem.Click += new System.EventHandler(this.deleteFolderToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(129, 6);
            // 
            // newFolderToolStripMenuItem
            // 
            this.newFolderToolStripMenuItem.Name = "newFolderToolStripMenuItem";
            this.newFolderToolStripMenuItem.Size = new System.Drawing.Size(132, 22);
            this.newFolderToolStripMenuItem.Text = "New Folder";
            this.newFolderToolStripMenuItem.Click += new System.EventHandler(this.newFolderToolStripMenuItem_Click);
            // 
            // contextMenuStrip3
            // 
            this.contextMenuStrip3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.refreshToolStripMenuItem1,
            this.toolStripMenuItem3,
            this.newFolderToolStripMenuItem1});
            this.contextMenuStrip3.Name = "contextMenuStrip3";
            this.contextMenuStrip3.Size = new System.Drawing.Size(125, 54);
            this.contextMenuStrip3.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip3_Opening);
            // 
            // refreshToolStripMenuItem1
            // 
            this.refreshToolStripMenuItem1.Name = "refreshToolStripMenuItem1";
            this.refreshToolStripMenuItem1.Size = new System.Drawing.Size(124, 22);
            this.refreshToolStripMenuItem1.Text = "Refresh";
            this.refreshToolStripMenuItem1.Click += new System.EventHandler(this.refreshToolStripMenuItem1_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(121, 6);
            // 
            // newFolderToolStripMenuItem1
            // 
            this.newFolderToolStripMenuItem1.Name = "newFolderToolStripMenuItem1";
            this.newFolderToolStripMenuItem1.Size = new System.Drawing.Size(124, 22);
            this.newFolderToolStripMenuItem1.Text = "New Folder";
            this.newFolderToolStripMenuItem1.Click += new System.EventHandler(this.newFolderToolStripMenuItem1_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.listView1);
            this.panel1.Controls.Add(this.statusStrip1);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(376, 550);
            this.panel1.TabIndex = 3;
            // 
            // listView1
            // 
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4});
            this.listView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView1.Location = new System.Drawing.Point(0, 24);
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(376, 504);
            this.listView1.TabIndex = 2;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            this.listView1.DoubleClick += new System.EventHandler(this.listView1_DoubleClick);
            this.listView1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.listView1_MouseUp);
            this.listView1.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listView1_ColumnClick);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Name";
            this.columnHeader1.Width = 160;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Size";
            this.columnHeader2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Type";
            this.columnHeader3.Width = 100;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Modified";
            this.columnHeader4.Width = 160;
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.toolStripStatusLabel2});
            this.statusStrip1.Location = new System.Drawing.Point(0, 528);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(376, 22);
            this.statusStrip1.TabIndex = 1;
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(257, 17);
            this.toolStripStatusLabel1.Spring = true;
            this.toolStripStatusLabel1.Text = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // toolStripStatusLabel2
            // 
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            this.toolStripStatusLabel2.Size = new System.Drawing.Size(104, 17);
            this.toolStripStatusLabel2.Text = "toolStripStatusLabel2";
            this.toolStripStatusLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.comboBox1);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.button1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(376, 24);
            this.panel2.TabIndex = 0;
            // 
            // comboBox1
            // 
            this.comboBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new System.Drawing.Point(54, 0);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(290, 20);
            this.comboBox1.TabIndex = 3;
            this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Left;
            this.label1.Font = new System.Drawing.Font("PMingLiU", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(54, 24);
            this.label1.TabIndex = 2;
            this.label1.Text = "Local";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // button1
            // 
            this.button1.Dock = System.Windows.Forms.DockStyle.Right;
            this.button1.Image = global::Advantech.Graph.Properties.Resources.upfolder;
            this.button1.Location = new System.Drawing.Point(344, 0);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(32, 24);
            this.button1.TabIndex = 1;
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // toolStripStatusLabel3
            // 
            this.toolStripStatusLabel3.Name = "toolStripStatusLabel3";
            this.toolStripStatusLabel3.Size = new System.Drawing.Size(257, 17);
            this.toolStripStatusLabel3.Spring = true;
            this.toolStripStatusLabel3.Text = "toolStripStatusLabel3";
            this.toolStripStatusLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // toolStripStatusLabel4
            // 
            this.toolStripStatusLabel4.Name = "toolStripStatusLabel4";
            this.toolStripStatusLabel4.Size = new System.Drawing.Size(104, 17);
            this.toolStripStatusLabel4.Text = "toolStripStatusLabel4";
            this.toolStripStatusLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(376, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(3, 550);
            this.splitter1.TabIndex = 4;
            this.splitter1.TabStop = false;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.buttonRecv);
            this.panel3.Controls.Add(this.buttonSend);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel3.Location = new System.Drawing.Point(379, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(37, 550);
            this.panel3.TabIndex = 5;
            // 
            // buttonRecv
            // 
            this.buttonRecv.Image = global::Advantech.Graph.Properties.Resources.recvfile;
            this.buttonRecv.Location = new System.Drawing.Point(4, 208);
            this.buttonRecv.Name = "buttonRecv";
            this.buttonRecv.Size = new System.Drawing.Size(30, 32);
            this.buttonRecv.TabIndex = 1;
            this.buttonRecv.UseVisualStyleBackColor = true;
            this.buttonRecv.Click += new System.EventHandler(this.buttonRecv_Click);
            // 
            // buttonSend
            // 
            this.buttonSend.Image = global::Advantech.Graph.Properties.Resources.sendfile;
            this.buttonSend.Location = new System.Drawing.Point(4, 160);
            this.buttonSend.Name = "buttonSend";
            this.buttonSend.Size = new System.Drawing.Size(30, 32);
            this.buttonSend.TabIndex = 0;
            this.buttonSend.UseVisualStyleBackColor = true;
            this.buttonSend.Click += new System.EventHandler(this.buttonSend_Click);
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.comboBox2);
            this.panel4.Controls.Add(this.label2);
            this.panel4.Controls.Add(this.button4);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(416, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(376, 24);
            this.panel4.TabIndex = 6;
            // 
            // comboBox2
            // 
            this.comboBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox2.FormattingEnabled = true;
            this.comboBox2.Location = new System.Drawing.Point(54, 0);
            this.comboBox2.Name = "comboBox2";
            this.comboBox2.Size = new System.Drawing.Size(290, 20);
            this.comboBox2.TabIndex = 4;
            this.comboBox2.SelectedIndexChanged += new System.EventHandler(this.comboBox2_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.Dock = System.Windows.Forms.DockStyle.Left;
            this.label2.Font = new System.Drawing.Font("PMingLiU", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.label2.Location = new System.Drawing.Point(0, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(54, 24);
            this.label2.TabIndex = 3;
            this.label2.Text = "Remote";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // button4
            // 
            this.button4.Dock = System.Windows.Forms.DockStyle.Right;
            this.button4.Image = global::Advantech.Graph.Properties.Resources.upfolder;
            this.button4.Location = new System.Drawing.Point(344, 0);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(32, 24);
            this.button4.TabIndex = 2;
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // statusStrip2
            // 
            this.statusStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel3,
            this.toolStripStatusLabel4});
            this.statusStrip2.Location = new System.Drawing.Point(416, 528);
            this.statusStrip2.Name = "statusStrip2";
            this.statusStrip2.Size = new System.Drawing.Size(376, 22);
            this.statusStrip2.TabIndex = 7;
            this.statusStrip2.Text = "statusStrip2";
            // 
            // listView2
            // 
            this.listView2.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader5,
            this.columnHeader6,
            this.columnHeader7,
            this.columnHeader8});
            this.listView2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView2.Location = new System.Drawing.Point(416, 24);
            this.listView2.Name = "listView2";
            this.listView2.Size = new System.Drawing.Size(376, 504);
            this.listView2.TabIndex = 8;
            this.listView2.UseCompatibleStateImageBehavior = false;
            this.listView2.View = System.Windows.Forms.View.Details;
            this.listView2.DoubleClick += new System.EventHandler(this.listView2_DoubleClick);
            this.listView2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.listView2_MouseUp);
            this.listView2.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listView2_ColumnClick);
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Name";
            this.columnHeader5.Width = 160;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "Size";
            this.columnHeader6.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "Type";
            this.columnHeader7.Width = 100;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "Modified";
            this.columnHeader8.Width = 160;
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // FormExplorer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(792, 550);
            this.Controls.Add(this.listView2);
            this.Controls.Add(this.statusStrip2);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.panel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimizeBox = false;
            this.Name = "FormExplorer";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FormExplorer";
            this.Load += new System.EventHandler(this.FormExplorer_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormExplorer_FormClosing);
            this.contextMenuStrip2.ResumeLayout(false);
            this.contextMenuStrip3.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.statusStrip2.ResumeLayout(false);
            this.statusStrip2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }   
        #endregion
    }
}
