/*
 * Listens for UDP datagrams on a chosen port, lists each recognised message as a row and shows
 * analysis rows for the row the user selects. The Start button validates the port, opens a
 * UDPSocketServer and a SocketStream on its socket, and starts a background thread running
 * ThreadProc. For each datagram, that thread calls ReadMessage and then AddListviewItem, which
 * builds a row and passes it to the UI thread through the m_lvItems field and a blocking Invoke.
 * Stop raises a flag and waits briefly for the thread's own flag. Selecting a row raises
 * DataLvClick, and UpdataAnalysisListView adds analysis rows the same marshalled way.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using Advantech.Common;
using Advantech.IOUserCtl;

using System.Net;
using System.Net.Sockets;
using System.Threading;              // for Thread

namespace Advantech.ApaxForm
{
    public partial class uCtl_UdpServer : UserControl
    {
        /// <summary>
        /// Sub-item positions in a package row: 0 is the item's own Text (the receive counter), and
        /// AddListviewItem adds source, timestamp, type, summary and raw data in this order.
        /// </summary>
        public static int IDX_INDEX = 0;
        public static int IDX_SOURCE = 1;
        public static int IDX_TIMESTAMP = 2;
        public static int IDX_TYPE = 3;
        public static int IDX_SUMMARY = 4;
        public static int IDX_RAWDATA = 5;

        /// <summary>
        /// Raised once for each selected package row when the selection changes. No analysis rows
        /// appear unless something handles it.
        /// </summary>
        public delegate void EventHandler_DataLvClick(ListViewItem selItem);
        public event EventHandler_DataLvClick DataLvClick;

        /// <summary>
        /// Cross-thread handshake: the UI sets m_bStreamThreadStop to ask the loop to end, and
        /// ThreadProc sets m_bStreamThreadTerminate when it has left the loop.
        /// </summary>
        bool m_bStreamThreadStop;
        bool m_bStreamThreadTerminate;

        /// <summary>
        /// Index given to the next listed row; only rows that pass the alarm filter use a number,
        /// and Stop and Clear reset it to 0.
        /// </summary>
        int m_cntRecv;
        Thread m_StreamThread = null;
        Advantech.Common.UDPSocketServer udpServer;
        Advantech.Common.SocketStream udpStream;

        /// <summary>
        /// Single-slot hand-off from worker to UI thread; one slot is enough because Control.Invoke
        /// blocks the caller until the handler has run.
        /// </summary>
        ListViewItem m_lvItems;
        ListViewItem m_lvPackageItem;

        readonly string[] DataAreaColumnNames;
        readonly string[] AnalysisDataAreaColumnNames;

        public uCtl_UdpServer()
        {
            // Header order must match the order in which AddListviewItem adds sub-items.
            DataAreaColumnNames = new string[] { "Index", "Source", "Timestamp", "Type", "Summary", "Raw Data" };
            AnalysisDataAreaColumnNames = new string[] { "Slot", "Module Name", "Data Type", "Data" };

            InitializeComponent();

            // Must come after InitializeComponent, which creates both list views.
            ClassBasicFcn.SetListViewColumns(ref lvPackage, DataAreaColumnNames);
            ClassBasicFcn.SetListViewColumns(ref lvAnalysis, AnalysisDataAreaColumnNames);

            m_bStreamThreadStop = false;
            m_bStreamThreadTerminate = false;

            m_cntRecv = 0;
        }

        /// <summary>
        /// Worker loop: each pass sleeps 5 ms, then waits a bounded time for data, so a stop
        /// request is noticed within one pass unless a call blocks longer.
        /// </summary>
        private void ThreadProc()
        {
            EndPoint ep;
            // One buffer reused for every datagram; only the first len bytes belong to the current
            // one.
            byte[] tmp = new byte[1700];
            int len;

            while (!m_bStreamThreadStop)          // 以無窮迴圈進行封包等待
            {
                try
                {
                    Thread.Sleep(5);

                    if (udpStream.DataArrive(100))      // 等待接收資料到達
                    {
                        if (udpStream.RecvUDP(out ep, tmp, out len))
                        {
                            AddListviewItem(tmp, ep, len);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any exception ends receiving for this run: the message box shows on the
                    // worker thread and the terminate flag releases Stop's wait.
                    MessageBox.Show(ex.Message);
                    m_bStreamThreadTerminate = true;
                    break;
                }
            }
            // Set on normal exit so the wait loop in Stop or the closing process can finish.
            m_bStreamThreadTerminate = true;
        }

        private void btnStart_Click(object sender, EventArgs e)
        {
            int port;
            // Only 1 to 65535 is accepted; this check also runs when the button reads "Stop".
            if (!int.TryParse(txtPort.Text, out port) || port > 65535 || port <= 0)
            {
                MessageBox.Show("The value of port number is from 0 to 65535, please check value is correct.",
                                "Error",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error,
                                MessageBoxDefaultButton.Button1);
                return;
            }

            // The button caption is the only running/stopped state this method checks.
            if (btnStart.Text == "Start")
            {
                txtPort.Enabled = false;
                udpServer = new UDPSocketServer();
                udpServer.Create(port);
                Socket skFromServer = udpServer.ServerSocket();
                udpStream = new SocketStream(ref skFromServer, 2000, 2000);

                btnStart.Text = "Stop";

                // Both flags are cleared before the thread starts, so a terminate flag left from
                // the previous run cannot end a later wait early.
                m_bStreamThreadStop = false;
                m_bStreamThreadTerminate = false;

                m_StreamThread = new Thread(new ThreadStart(ThreadProc));
                m_StreamThread.Start();
            }
            else
            {
                txtPort.Enabled = true;

                if (m_StreamThread != null)
                {
                    m_bStreamThreadStop = true;
                    int count = 0;
                    // Waits up to 51 polls of 10 ms, about 510 ms, and then drops the thread
                    // reference even if the thread has not reported termination.
                    while (m_bStreamThreadTerminate == false)
                    {
                        Thread.Sleep(10);
                        count++;
                        if (count > 50)
                        {
                            break;
                        }
                    }
                    m_StreamThread = null;
                }
                udpServer.Terminate();
                udpServer = null;
                udpStream = null;

                btnStart.Text = "Start";

                // Numbering restarts at 0 on the next run, while the rows already listed are kept.
                m_cntRecv = 0;
            }
        }

        /// <summary>
        /// Same shutdown as Stop, for the host to call when closing; the null checks let it run
        /// when listening never started or was already stopped.
        /// </summary>
        public void uCtl_UdpServerClosingProcess()
        {
            if (m_StreamThread != null)
            {
                m_bStreamThreadStop = true;
                int count = 0;
                while (m_bStreamThreadTerminate == false)
                {
                    Thread.Sleep(10);
                    count++;
                    if (count > 50)
                    {
                        break;
                    }
                }
                m_StreamThread = null;
            }

            if (udpServer != null)
            {
                udpServer.Terminate();
                udpServer = null;
            }
            if (udpStream != null)
            {
                udpStream = null;
            }
        }

        /// <summary>
        /// Runs on the UI thread via Invoke; BeginUpdate/EndUpdate batch the redraw of the add and
        /// the column resize.
        /// </summary>
        public void lvPackage_ThreadUpdate(object sender, EventArgs e)
        {
            lvPackage.BeginUpdate();
            lvPackage.Items.Add(m_lvItems);

            // control the must select the last one
            if (chbxAlwaysTheLast.Checked)
            {
                lvPackage.EnsureVisible(lvPackage.Items.Count - 1);

                // With auto scroll on, the previous selection is cleared and the newest row
                // selected. These changes raise SelectedIndexChanged, which refreshes the analysis
                // for the new row.
                for (int i = 0; i < lvPackage.SelectedIndices.Count; i++)
                {
                    if (lvPackage.SelectedItems[i].Selected)
                    {
                        lvPackage.SelectedItems[i].Selected = false;
                    }
                }
                lvPackage.Items[lvPackage.Items.Count - 1].Selected = true;
            }

            ClassBasicFcn.AdjustListViewColumns(ref lvPackage);
            lvPackage.EndUpdate();
        }

        public void lvAnalysis_ThreadUpdate(object sender, EventArgs e)
        {
            lvAnalysis.Items.Add(m_lvPackageItem);
            ClassBasicFcn.AdjustListViewColumns(ref lvAnalysis);
        }

        /// <summary>
        /// Runs on the worker thread: builds the whole row here and touches the control only
        /// through Invoke.
        /// </summary>
        private void AddListviewItem(byte[] i_byData, System.Net.EndPoint i_RemoteEP, int iLen)
        {
            string type;
            string dataCol4 /* col 4 in list view of package data */;
            bool bKeepRaw;
            if (ReadMessage(i_byData, iLen, out type, out dataCol4, out bKeepRaw))
            {
                string assemble = "";

                // process the data format and create a item for the insert of the List view

                // col 1: source
                ListViewItem lvItem = new ListViewItem();
                lvItem.SubItems.Add(i_RemoteEP.ToString());

                // col 2: timestamp => get system data and time
                DateTime dtCurrentTime = DateTime.Now;
                // Parts are not zero-padded, so 09:05:03.007 shows as 9:5:3.7.
                lvItem.SubItems.Add(dtCurrentTime.Hour.ToString() + ":" + dtCurrentTime.Minute.ToString() + ":" + dtCurrentTime.Second.ToString() + "." + dtCurrentTime.Millisecond.ToString());

                // col 3: type
                lvItem.SubItems.Add(type);

                lvItem.SubItems.Add(dataCol4);

                // col 5: raw data
                if (bKeepRaw)
                {
                    // Hex of each received byte with no separators, e.g. bytes 0x23 0x41 give
                    // "2341"; this stops at iLen because the buffer is reused.
                    for (int i = 0; i < iLen; i++)
                    {
                        assemble = assemble + i_byData[i].ToString("X2");
                    }
                }
                lvItem.SubItems.Add(assemble);

                // && binds tighter than ||, so a row is listed when the filter is off, or when it
                // is on and the type is "Alarm".
                if (chbxAlarmOnly.Checked && (type == "Alarm") || chbxAlarmOnly.Checked != true)
                {
                    if (type == "Alarm")
                    {
                        lvItem.ForeColor = System.Drawing.Color.Red;
                    }

                    lvItem.Text = m_cntRecv.ToString();
                    m_cntRecv++;

                    m_lvItems = lvItem;

                    lvPackage.Invoke(new EventHandler(lvPackage_ThreadUpdate));
                }
            }
        }

        /// <summary>
        /// Whether a datagram is a message this page lists, with its type, summary and whether its
        /// raw data is kept: here the APAX messages, the header "#APAXMSG" followed by 0x55 0xAA.
        /// </summary>
        protected virtual bool ReadMessage(byte[] i_byData, int iLen, out string type, out string dataCol4, out bool bKeepRaw)
        {
            // Defaults that a caller receives when the datagram is rejected.
            type = "";
            dataCol4 = "";
            bKeepRaw = false;
            // the message has the header "#APAXMSG" followed by 0x55 0xAA
            if (!(Encoding.ASCII.GetString(i_byData, 0, 8) == "#APAXMSG" && i_byData[8] == 0x55 && i_byData[9] == 0xAA))
            {
                return false;
            }
            // Byte 12 picks the type: 1 gives Stream, 2 gives Alarm, and any other value leaves
            // the type empty but still accepts the message.
            if (i_byData[12] == 0x01)
            {
                type = "Stream";
            }
            else if (i_byData[12] == 0x02)
            {
                type = "Alarm";
            }

            string dataSeqNum;
            string dataSlotMask;
            string dataEventTriMask;
            string dataSlotAmount;

            // Bytes 10 and 11 form the sequence number high byte first, e.g. 0x01 0x02 gives 258.
            dataSeqNum = Convert.ToString(i_byData[10] * 256 + i_byData[11]);
            // Masks are printed as 8 hex digits in byte order, e.g. bytes 00 00 00 05 give
            // 00000005.
            dataSlotMask = i_byData[17].ToString("X2") + i_byData[18].ToString("X2") + i_byData[19].ToString("X2") + i_byData[20].ToString("X2");
            dataEventTriMask = i_byData[21].ToString("X2") + i_byData[22].ToString("X2") + i_byData[23].ToString("X2") + i_byData[24].ToString("X2");
            dataSlotAmount = i_byData[25].ToString();

            dataCol4 = "SeqNum= " + dataSeqNum + ",SlotMask= 0x " + dataSlotMask + ",EventTriMask= 0x " + dataEventTriMask + ",SlotAmount= " + dataSlotAmount;

            // Raw hex is kept only when byte 25, the slot count, is non-zero.
            bKeepRaw = Convert.ToInt32(dataSlotAmount) > 0;
            return true;
        }

        /// <summary>The port the page listens on, as its box shows it.</summary>
        public int ListenPort
        {
            // Write-only: changes the text box only, and a listener that is already running keeps
            // its port.
            set { txtPort.Text = value.ToString(); }
        }

        private void lvPackage_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Cleared first so the analysis shows only rows for the current selection.
            lvAnalysis.Items.Clear();

            if (DataLvClick != null)
            {
                for (int i = 0; i < lvPackage.SelectedIndices.Count; i++)
                {
                    if (lvPackage.SelectedItems[i].Selected)
                    {
                        // Substring(0, 8) keeps "Analysis" and replaces any earlier suffix, e.g.
                        // "Analysis (Package: 12)"; this relies on the title starting with that
                        // word.
                        gbxAnalysed.Text = gbxAnalysed.Text.Substring(0, 8) + " (Package: " + lvPackage.SelectedItems[i].SubItems[uCtl_UdpServer.IDX_INDEX].Text + ")";
                        DataLvClick(lvPackage.SelectedItems[i]);
                    }
                }
            }
        }

        /// <summary>
        /// Can be called from any thread; the row goes through the single m_lvPackageItem slot, and
        /// Invoke adds it on the UI thread.
        /// </summary>
        public void UpdataAnalysisListView(ListViewItem i_lvItem)
        {
            m_lvPackageItem = i_lvItem;
            lvAnalysis.Invoke(new EventHandler(lvAnalysis_ThreadUpdate));
        }

        /// <summary>
        /// Empties both lists and restarts numbering at 0 without stopping the listener.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            lvPackage.Items.Clear();
            lvAnalysis.Items.Clear();

            gbxAnalysed.Text = "Analysis";

            m_cntRecv = 0;
        }
    }
}
