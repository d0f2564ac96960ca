/*
 * Polls ADAM hardware segments through either a COM-port component or a controller component, and
 * moves values between those segments and the data tags of a tag pool. DaqProc first sorts each
 * segment into read, write or both, based on the tags that point at it. It then blocks in one of
 * two loops, chosen by the exact type of AdamCommunication. Each 10 ms pass sends the fetched tag
 * values for one segment and, once enough ticks have built up, reads one readable segment and
 * hands the result to its tags through AssignData. StopDaq clears m_bRunning, which each loop
 * checks at the top of every pass before closing the port or device and returning.
 */
using System;
using System.ComponentModel;

using System.Threading;

using System.Windows.Forms;

using Advantech.Adam;

using Advantech.Protocol;

namespace Advantech.Graph
{
    /// <summary>
    /// This component is used to reading data from data acquisition hardwares (ADAM4000/base on RS232/485,or ADAM5000 series)
    /// </summary>
    public class AdamAdvantechDaq : AdamDaqBase
    {
        #region Private Members

        /// <summary>
        /// Starts true, so InitDaq shows the debug window as soon as it creates it, unless
        /// ShowDebugWindow was set false first.
        /// </summary>
        bool m_bShowDebugWin = true;

        /// <summary>
        /// 設定Daq更新畫會的時間
        /// </summary>
        private int     m_iScanInterval     = 50;
        
        /// <summary>
        /// Ordered segment list that both loops walk by index. m_iSegDataMode is sized from its
        /// Count when DaqProc starts, so the collection is to keep that size while a loop is
        /// running.
        /// </summary>
        private AdvantechDataSegCollection  m_advantechDataSegs;
        /// <summary>
        /// Source of the DataTag objects; each tag names its segment through DataSegment, matched
        /// with Equals. When this is null, every segment gets mode 0 and nothing is read or
        /// written.
        /// </summary>
        private AdamDataTagPool             m_dataTagPool;
        /// <summary>
        /// Holds an AdamComComponent or AdamControlComponent. The loops cast it on every use, so
        /// its concrete type at DaqProc start decides which loop runs.
        /// </summary>
        private AdamCommunicationBase       m_commuComp;

        /// <summary>
        /// Created by InitDaq only when WithDebugWindow is true; while it is null, every debug
        /// message is dropped.
        /// </summary>
        private DaqDebugWin m_frmDebug;

        /// <summary>
        /// Built in InitSegDataMode from every tag that is not read-only. It stays null when
        /// no such tag exists, and then no segment gets a write mode.
        /// </summary>
        private DataTag[]   m_tagWrite;

        /// <summary>
        /// Read only by InitDaq, so setting it after InitDaq has run creates no window until
        /// InitDaq is called again.
        /// </summary>
        private bool        m_bWithDebugWin;

        /// <summary>
        /// One entry per segment, at the same index as m_advantechDataSegs. 0 means no tag uses the
        /// segment, 1 only read tags, 2 only write tags, and 3 both kinds or a read/write tag.
        /// </summary>
        private int[]       m_iSegDataMode;

        private System.ComponentModel.IContainer components;

        #endregion

        #region Constructor

        /// <summary>
        /// Daq constructor
        /// </summary>
        public AdamAdvantechDaq()
            : base()
        {
            InitializeComponent(); 
            
            // Starts empty, and DaqProc refuses to run until segments have been added.
            m_advantechDataSegs = new AdvantechDataSegCollection();
        }

        #endregion

        #region Public Properties
        /// <summary>
        /// The communication component, input as AdamComComponent or AdamControlComponent for communicate with devices.
        /// </summary>
        public AdamCommunicationBase AdamCommunication
        {
            get { return m_commuComp; }
            set 
            {
                // A null value is ignored and the previous component is kept.
                if (value != null)
                {
                    Type type = value.GetType();

                    // This is an exact type comparison, so only AdamSocketComponent itself is
                    // refused here. DaqProc likewise runs a loop only for the exact types
                    // AdamComComponent and AdamControlComponent.
                    if (type == typeof(AdamSocketComponent))
                        throw new Exception("The AdamSocketComponent is not supported in this Daq!");
                    else
                        m_commuComp = value;
                }
                    
            }
        }

        /// <summary>
        /// The DataTagPool used to assign data.
        /// </summary>
        public AdamDataTagPool DataTagPool
        {
            get
            {
                return m_dataTagPool;
            }
            set
            {
                m_dataTagPool = value;
            }
        }
        
        /// <summary>
        /// 代表這些設備的資料類型結構
        /// </summary>
        public AdvantechDataSegCollection AdvantechDataSegs
        {
            get { return m_advantechDataSegs; }
            set { m_advantechDataSegs = value; }
        }

        /// <summary>
        /// 向設備更新資料的間隔時間，單位：ms
        /// </summary>
        public int SegScanInterval
        {
            get { return m_iScanInterval; }
            set
            {
                // The loops sleep in 10 ms steps and add 10 to a tick count, so a read fires at
                // the first multiple of 10 at or above this value. For example, 55 behaves like
                // 60, and 50 lets a read happen after five passes.
                if (value >= 10)
                    m_iScanInterval = value;
                else
                    throw new Exception("The SegScanInterval must be greater or equal 10!");
            }
        }

        /// <summary>
        /// 設置是否需要除錯窗口
        /// </summary>
        public bool WithDebugWindow
        {
            get { return m_bWithDebugWin; }
            set { m_bWithDebugWin = value; }
        }

        /// <summary>
        /// 設置是否顯示除錯窗口
        /// </summary>
        public bool ShowDebugWindow
        {
            get { return m_bShowDebugWin; }

            set
            {
                m_bShowDebugWin = value;
                // Only an existing window is shown or hidden; before InitDaq creates one, the
                // value is just stored and applied there.
                if (m_frmDebug != null)
                {
                    if (m_bShowDebugWin)
                        m_frmDebug.Show();
                    else
                        m_frmDebug.Hide();
                }
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Lets both loops log without checking for a window each time; messages are lost when no
        /// window exists.
        /// </summary>
        private void InsertDebugMessage(string szMsg)
        {
            if (m_frmDebug != null)
                m_frmDebug.SetText(szMsg);
        }

        /// <summary>
        /// Hands one segment's analog values to every tag of that segment except write-only ones,
        /// so DataRead and DataReadWrite tags both receive them. A tag that throws is logged, and
        /// the remaining tags still get the data.
        /// </summary>
        private void AssignData(AdvantechDataSeg dataSeg, float[] i_fData)
        {
            if (m_dataTagPool != null)
            {
                foreach (DataTag tag in m_dataTagPool.DataTags)
                {
                    // This is the same Equals match InitSegDataMode uses, so the tags fed here are
                    // the ones that made the segment readable.
                    if (tag.DataSegment.Equals(dataSeg) && tag.DataMode != DataMode.DataWrite)
                    {
                        try
                        {
                            tag.AssignData(i_fData);
                        }
                        catch (Exception ex)
                        {
                            InsertDebugMessage("Exception : " + ex.Message);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same as the float overload, for the digital states read from DigitalInput or
        /// DigitalOutput segments.
        /// </summary>
        private void AssignData(AdvantechDataSeg dataSeg, bool[] i_bData)
        {
            if (m_dataTagPool != null)
            {
                foreach (DataTag tag in m_dataTagPool.DataTags)
                {
                    if (tag.DataSegment.Equals(dataSeg) && tag.DataMode != DataMode.DataWrite)
                    {
                        try
                        {
                            tag.AssignData(i_bData);
                        }
                        catch (Exception ex)
                        {
                            InsertDebugMessage("Exception : " + ex.Message);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Fills m_iSegDataMode and m_tagWrite from the current tag pool. It does any work only
        /// when m_iSegDataMode is null, which is why DaqProc clears that field before calling it.
        /// </summary>
        private void InitSegDataMode()
        {
            if (m_iSegDataMode == null)
            {
                m_iSegDataMode = new int[m_advantechDataSegs.Count];

                //
                //	取出所有write tags
                //

                int iTotalWrite = 0;
                // Counts DataWrite and DataReadWrite tags first, so m_tagWrite can be sized
                // exactly before it is filled in pool order.
                if (m_dataTagPool != null)
                {
                    foreach (DataTag tag in m_dataTagPool.DataTags)
                    {
                        if (tag.DataMode != DataMode.DataRead)
                            iTotalWrite++;
                    }
                }

                if (iTotalWrite > 0)
                {
                    // Second pass over the same pool with the same test, so i ends equal to
                    // iTotalWrite and every slot is filled.
                    m_tagWrite = new DataTag[iTotalWrite];
                    int i = 0;
                    foreach (DataTag tag in m_dataTagPool.DataTags)
                    {
                        if (tag.DataMode != DataMode.DataRead)
                            m_tagWrite[i++] = tag;
                    }
                }
         
                // 1 : read ; 2 : write ; 3 : read/write

                for (int i=0; i<m_advantechDataSegs.Count; i++)
                {
                    // For each segment, the tags that match it push the mode upward. Read tags
                    // keep 0 or 1 at 1, write tags keep 0 or 2 at 2, and any mix or a
                    // DataReadWrite tag gives 3. Example: a Read tag then a Write tag on one
                    // segment give 1, then 3, and the scan stops.
                    m_iSegDataMode[i] = 0;

                    if (m_dataTagPool != null)
                    {
                        foreach (DataTag tag in m_dataTagPool.DataTags)
                        {
                            if (tag.DataSegment.Equals(m_advantechDataSegs[i]))
                            {
                                if (tag.DataMode == DataMode.DataRead)
                                {
                                    if (m_iSegDataMode[i] == 0 || m_iSegDataMode[i] == 1)
                                        m_iSegDataMode[i] = 1;
                                    else
                                    {
                                        m_iSegDataMode[i] = 3;
                                        // 3 is the highest value and no later tag can change it,
                                        // so the remaining tags are skipped.
                                        break;
                                    }
                                }
                                else if (tag.DataMode == DataMode.DataWrite)
                                {
                                    if (m_iSegDataMode[i] == 0 || m_iSegDataMode[i] == 2)
                                        m_iSegDataMode[i] = 2;
                                    else
                                    {
                                        m_iSegDataMode[i] = 3;
                                        break;
                                    }
                                }
                                else
                                {
                                    m_iSegDataMode[i] = 3;
                                    break;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// COM-port loop that runs until m_bRunning is false. When the port is closed it tries to
        /// open it; otherwise it does one write step and at most one read step per pass. Any
        /// exception in a pass is caught and logged, and the next pass follows.
        /// </summary>
        private void ComDaqProc()
        {
            // iDask is the segment to read next, iTask is the segment whose writes are checked
            // next, and iTick counts the milliseconds slept since the last read.
            int iDask = 0;
            int iTask = 0;
            int iTick = 0;

            if (m_frmDebug != null)
                m_frmDebug.SetTitle("DebugDAQ-COM" + ((AdamComComponent)m_commuComp).Port.ToString());

            // Endless loop; the only exit is the break after m_bRunning goes false.
            for (; ; )
            {
                try
                {

                    // Checked at the start of each pass, so StopDaq takes effect once the current
                    // pass ends. The port is closed only if it is open; then the loop exits and
                    // DaqProc returns.
                    if (m_bRunning == false)
                    {
                        if (((AdamComComponent)m_commuComp).IsOpen)
                        {
                            ((AdamComComponent)m_commuComp).CloseComPort();
                            InsertDebugMessage(string.Format("COM {0} closed!", ((AdamComComponent)m_commuComp).Port));
                        }
                        break;
                    }

                    // Holds the outcome of the last device call made in this pass.
                    bool bResult = false;

                    if (((AdamComComponent)m_commuComp).IsOpen)
                    {
                        // Mode 2 or 3 means at least one non-read tag points at this segment,
                        // which also means m_tagWrite was built, so the loop below has an array to
                        // walk.
                        if (m_iSegDataMode[iTask] >= 2)
                        {
                            AdvantechDataSeg segW = m_advantechDataSegs[iTask];
                            // Every write tag of this segment whose FetchData yields a value is
                            // sent in this pass. Only DigitalOutput and AnalogOutput segments have
                            // a write path.
                            foreach (DataTag tag in m_tagWrite)
                            {
                                if (tag.DataSegment.Equals(segW))
                                {
                                    if (segW.AdvantechDataType == AdvantechDataType.DigitalOutput)
                                    {
                                        bool bData;
                                        // When FetchData returns false, nothing is sent for this
                                        // tag in this pass.
                                        if (tag.FetchData(out bData))
                                        {
                                            // StartIndex is treated as counting from 1 within the
                                            // segment. For example, StartAddress 4 with StartIndex
                                            // 3 targets channel 6, and StartAddress 0 with
                                            // StartIndex 1 targets channel 0.
                                            int nChannel = segW.StartAddress + tag.StartIndex - 1;
                                            if (segW.Adam4000Type != Adam4000Type.None)
                                            {
                                                // These two module types are set through SetSValue;
                                                // every other Adam4000Type uses SetValue on the same
                                                // channel.
                                                if (segW.Adam4000Type == Adam4000Type.EXP_P8056 || segW.Adam4000Type == Adam4000Type.ADAM_4056S)
                                                    bResult = ((AdamComComponent)m_commuComp).DigitalOutput(segW.SlaveAddress).SetSValue(nChannel, bData);
                                                else
                                                    bResult = ((AdamComComponent)m_commuComp).DigitalOutput(segW.SlaveAddress).SetValue(nChannel, bData);

                                                InsertDebugMessage(string.Format("{0}[{1},{2}] write DO = {3}", segW.Adam4000Type, nChannel, bData, bResult));
                                            }         

                                            else if (segW.Adam5000Type != Adam5000Type.None)
                                            {
                                                bResult = ((AdamComComponent)m_commuComp).DigitalOutput(segW.SlaveAddress).SetValue(segW.SlotIndex, nChannel, bData);
                                                InsertDebugMessage(string.Format("{0}[{1},{2},{3}] write DO = {4}", segW.Adam5000Type,
                                                                                                     segW.SlotIndex, nChannel, bData, bResult));
                                            }
                                        }
                                    }
                                    else if (segW.AdvantechDataType == AdvantechDataType.AnalogOutput)
                                    {
                                        float fData;
                                        if (tag.FetchData(out fData))
                                        {
                                            int nChannel = segW.StartAddress + tag.StartIndex - 1;
                                            if (segW.Adam4000Type != Adam4000Type.None)
                                            {
                                                // ADAM_4021 is written on channel 0 whatever the tag
                                                // index; ADAM_4022S goes through SetValue; other
                                                // modules use SetCurrentValue on the computed
                                                // channel.
                                                if (segW.Adam4000Type == Adam4000Type.ADAM_4021)
                                                    bResult = ((AdamComComponent)m_commuComp).AnalogOutput(segW.SlaveAddress).SetCurrentValue(0 , fData);
                                                else if (segW.Adam4000Type == Adam4000Type.ADAM_4022S)
                                                    bResult = ((AdamComComponent)m_commuComp).AnalogOutput(segW.SlaveAddress).SetValue(nChannel , fData);
                                                else
                                                    bResult = ((AdamComComponent)m_commuComp).AnalogOutput(segW.SlaveAddress).SetCurrentValue(nChannel , fData);
                                                InsertDebugMessage(string.Format("{0}[{1},{2}] write AO = {3}", segW.Adam4000Type, nChannel, fData, bResult));
                                            }

                                            else if (segW.Adam5000Type != Adam5000Type.None)
                                            {
                                                bResult = ((AdamComComponent)m_commuComp).AnalogOutput(segW.SlaveAddress).SetCurrentValue(segW.SlotIndex , nChannel, fData);
                                                InsertDebugMessage(string.Format("{0}[{1},{2},{3}] write AO = {4}", segW.Adam5000Type,
                                                                                                     segW.SlotIndex, nChannel, fData, bResult));
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        // The write index moves one segment per pass whatever the mode. With three
                        // segments, each segment's writes are checked every third pass, about
                        // every 30 ms plus device time.
                        if (iTask == (m_advantechDataSegs.Count - 1))
                            iTask = 0;
                        else
                            iTask++;

                        // This sleep is the only time base: iTick counts passes times 10, not
                        // measured time, so slow device calls stretch the real interval.
                        Thread.Sleep(10);
                        iTick += 10;

                        // Segments with mode 0 or 2 are skipped in the else branch right away,
                        // while a readable segment waits until iTick reaches the interval. Example
                        // with interval 50 and modes 1, 2, 1: segment 0 is read on pass 5, segment
                        // 1 is skipped on pass 6 with iTick at 10, and segment 2 is read on pass
                        // 9.
                        if (m_iSegDataMode[iDask] == 1 || m_iSegDataMode[iDask] == 3)
                        {
                            if (iTick >= m_iScanInterval)
                            {
                                iTick = 0;
                                // Only this one segment is read in this pass, so reading every
                                // readable segment takes one interval each.
                                AdvantechDataSeg seg = m_advantechDataSegs[iDask];

                                // Left null and filled by the read calls. Which array is filled
                                // depends on the data type and module.
                                bool[] bData = null;
                                bool[] bData2 = null;
                                float[] fData = null;
                                float[] fData2 = null;

                                Adam4000_ChannelStatus[] channelMode = null;

                                if (seg.AdvantechDataType == AdvantechDataType.DigitalInput)
                                {
                                    if (seg.Adam4000Type != Adam4000Type.None)
                                    {
                                        if (seg.Adam4000Type == Adam4000Type.ADAM_4011 || 
                                            seg.Adam4000Type == Adam4000Type.EXP_P011 ||
                                            seg.Adam4000Type == Adam4000Type.ADAM_4012S)
                                        {
                                            // These modules give a single state, stored in a
                                            // one-element array so it can pass through the
                                            // array-based AssignData.
                                            bData = new bool[1];
                                            bResult = ((AdamComComponent)m_commuComp).DigitalInput(seg.SlaveAddress).GetValue(out bData[0]);
                                        }
                                        else if (seg.Adam4000Type == Adam4000Type.EXP_P8056 ||
                                                 seg.Adam4000Type == Adam4000Type.ADAM_4056S)
                                        {
                                            // Two arrays come back here; bData is the one that
                                            // AssignData receives for DigitalInput.
                                            bResult = ((AdamComComponent)m_commuComp).DigitalInput(seg.SlaveAddress).GetValues(out bData, out bData2);
                                        }
                                        else if (seg.Adam4000Type == Adam4000Type.ADAM_4050)
                                        {
                                            bResult = ((AdamComComponent)m_commuComp).DigitalInput(seg.SlaveAddress).GetValues(out bData);
                                        }
                                        else                                       
                                        {
                                            // Other modules are read using counts from
                                            // DigitalInput.GetChannelTotal and
                                            // DigitalOutput.GetChannelTotal for the module type.
                                            // bData gets the first array and bData2 the second.
                                            int nDI = DigitalInput.GetChannelTotal(seg.Adam4000Type);
                                            int nDO = DigitalOutput.GetChannelTotal(seg.Adam4000Type);
                                            bResult = ((AdamComComponent)m_commuComp).DigitalInput(seg.SlaveAddress).GetValues(nDI, nDO, out bData, out bData2);
                                        }

                                        InsertDebugMessage(string.Format("{0} read DI = {1}", seg.Adam4000Type, bResult));
                                    }

                                    else if (seg.Adam5000Type != Adam5000Type.None)
                                    {
                                        // Adam5000Type segments read TotalPoint states from the
                                        // slot in SlotIndex.
                                        bResult = ((AdamComComponent)m_commuComp).DigitalInput(seg.SlaveAddress).GetValues(
                                                                seg.SlotIndex, seg.TotalPoint, out bData);
                                        InsertDebugMessage(string.Format("{0}[{1},{2}] read DI = {3}", seg.Adam5000Type,
                                                                                             seg.SlotIndex, seg.TotalPoint, bResult));
                                    }
                                }
                                else if (seg.AdvantechDataType == AdvantechDataType.DigitalOutput)
                                {
                                    if (seg.Adam4000Type != Adam4000Type.None)
                                    {
                                        if (seg.Adam4000Type == Adam4000Type.EXP_P8056 ||
                                                 seg.Adam4000Type == Adam4000Type.ADAM_4056S)
                                        {
                                            // For DigitalOutput, the assignment step uses bData2,
                                            // the second array, in both Adam4000Type branches.
                                            bResult = ((AdamComComponent)m_commuComp).DigitalOutput(seg.SlaveAddress).GetValues(out bData, out bData2);
                                        }
                                        else
                                        {
                                            int nDI = DigitalInput.GetChannelTotal(seg.Adam4000Type);
                                            int nDO = DigitalOutput.GetChannelTotal(seg.Adam4000Type);
                                            bResult = ((AdamComComponent)m_commuComp).DigitalOutput(seg.SlaveAddress).GetValues(nDI, nDO, out bData, out bData2);
                                        }
                                        InsertDebugMessage(string.Format("{0} read DO = {1}", seg.Adam4000Type, bResult));
                                    }

                                    else if (seg.Adam5000Type != Adam5000Type.None)
                                    {
                                        // The single result array is bData2 here, so that every
                                        // DigitalOutput segment is assigned from bData2.
                                        bResult = ((AdamComComponent)m_commuComp).DigitalOutput(seg.SlaveAddress).GetValues(
                                                                    seg.SlotIndex, seg.TotalPoint, out bData2);
                                        InsertDebugMessage(string.Format("{0}[{1},{2}] read DO = {3}", seg.Adam5000Type,
                                                                                             seg.SlotIndex, seg.TotalPoint, bResult));
                                    }
                                }
                                else if (seg.AdvantechDataType == AdvantechDataType.AnalogInput)
                                {
                                    if (seg.Adam4000Type != Adam4000Type.None)
                                    {
                                        // The channel modes returned with the values are not used
                                        // further.
                                        bResult = ((AdamComComponent)m_commuComp).AnalogInput(seg.SlaveAddress).GetValues(
                                                                seg.TotalPoint, out fData, out channelMode);

                                        InsertDebugMessage(string.Format("{0} read AI = {1}", seg.Adam4000Type, bResult));
                                    }
                                        
                                    else if (seg.Adam5000Type != Adam5000Type.None)
                                    {
                                        bResult = ((AdamComComponent)m_commuComp).AnalogInput(seg.SlaveAddress).GetValues(
                                                                seg.SlotIndex , seg.TotalPoint, out fData);
                                        InsertDebugMessage(string.Format("{0}[{1},{2}] read AI = {3}", seg.Adam5000Type,
                                                                                             seg.SlotIndex, seg.TotalPoint, bResult));
                                    }
                                }
                                else if (seg.AdvantechDataType == AdvantechDataType.AnalogOutput)
                                {
                                    // An analog output readback covers one channel, stored in a
                                    // one-element array. It reads StartAddress, except for
                                    // ADAM_4021, which is read on channel 0.
                                    fData2 = new float[1];
                                    if (seg.Adam4000Type != Adam4000Type.None)
                                    {
                                        if (seg.Adam4000Type == Adam4000Type.ADAM_4021)
                                            bResult = ((AdamComComponent)m_commuComp).AnalogOutput(seg.SlaveAddress).GetCurrentValue((byte)0, out fData2[0]);
                                        else if (seg.Adam4000Type == Adam4000Type.ADAM_4022S)
                                            bResult = ((AdamComComponent)m_commuComp).AnalogOutput(seg.SlaveAddress).GetValue(seg.StartAddress, out fData2[0]);
                                        else
                                            bResult = ((AdamComComponent)m_commuComp).AnalogOutput(seg.SlaveAddress).GetCurrentValue(seg.StartAddress, out fData2[0]);
                                        InsertDebugMessage(string.Format("{0} read AO = {1}", seg.Adam4000Type, bResult));
                                    }

                                    else if (seg.Adam5000Type != Adam5000Type.None)
                                    {
                                        bResult = ((AdamComComponent)m_commuComp).AnalogOutput(seg.SlaveAddress).GetCurrentValue(
                                                                seg.SlotIndex , seg.StartAddress, out fData2[0]);
                                        InsertDebugMessage(string.Format("{0}[{1},{2}] read AO = {3}", seg.Adam5000Type,
                                                                                             seg.SlotIndex, seg.StartAddress, bResult));
                                    }
                                }
                                else if (seg.AdvantechDataType == AdvantechDataType.Counter)
                                {
                                    // Counter segments are neither read nor assigned, and setting
                                    // bResult to false here keeps a write result from this pass
                                    // from causing an assignment.
                                    bResult = false;

                                    InsertDebugMessage("Counter is not supported yet!");
                                }

                                // Tags are updated only after a successful read. On failure they
                                // keep their last values, and the segment is still passed over.
                                if (bResult == true)
                                {
                                    if (seg.AdvantechDataType == AdvantechDataType.DigitalInput)
                                        AssignData(seg, bData);
                                    else if (seg.AdvantechDataType == AdvantechDataType.DigitalOutput)
                                        AssignData(seg, bData2);
                                    else if (seg.AdvantechDataType == AdvantechDataType.AnalogInput)
                                        AssignData(seg, fData);
                                    else if (seg.AdvantechDataType == AdvantechDataType.AnalogOutput)
                                        AssignData(seg, fData2);
                                }

                                // The index wraps to 0 after the last segment; with 3 segments it
                                // runs 0, 1, 2, 0.
                                if (iDask == (m_advantechDataSegs.Count - 1))
                                    iDask = 0;
                                else
                                    iDask++;
                            }
                        }
                        else
                        {
                            // Unreadable segments advance without resetting iTick, so ticks
                            // already counted carry over to the next segment.
                            if (iDask == (m_advantechDataSegs.Count - 1))
                                iDask = 0;
                            else
                                iDask++;
                        }
                    }
                        
                    else if (((AdamComComponent)m_commuComp).OpenComPort())
                    {
                        // After a successful open, the next pass starts the write and read steps.
                        InsertDebugMessage(string.Format("Open COM {0} OK!", ((AdamComComponent)m_commuComp).Port));
                    }
                    else
                    {
                        // On failure the port is closed and the loop waits one second, so open
                        // attempts repeat about once per second.
                        InsertDebugMessage(string.Format("Open COM {0} failed!", ((AdamComComponent)m_commuComp).Port));
                        ((AdamComComponent)m_commuComp).CloseComPort();

                        System.Threading.Thread.Sleep(1000);
                    }
                }
                catch (System.Exception ex)
                {
                    // Logging the exception here and continuing keeps a failing call from ending
                    // the loop; only m_bRunning stops it.
                    InsertDebugMessage("Exception : " + ex.Message);
                }
            }
        }

        /// <summary>
        /// Controller loop with the same schedule as ComDaqProc. It addresses modules by slot only,
        /// with no slave address, and handles only Adam5000Type segments, so an Adam4000Type
        /// segment is passed over without any device call. The device is opened through OpenDevice,
        /// with one-second waits after a failure.
        /// </summary>
        private void CtrlDaqProc()
        {
            int iDask = 0;
            int iTask = 0;
            int iTick = 0;

            if (m_frmDebug != null)
                m_frmDebug.SetTitle("DebugDAQ-Controller");

            for (; ; )
            {
                try
                {

                    // CloseDevice is called here without an IsOpen check before the loop exits.
                    if (m_bRunning == false)
                    {
                        ((AdamControlComponent)m_commuComp).CloseDevice();
                        InsertDebugMessage(string.Format("Device closed!"));
                        break;
                    }

                    bool bResult = false;

                    if (((AdamControlComponent)m_commuComp).IsOpen)
                    {
                        // Same write step as the COM-port loop, reached only when the segment has
                        // write tags and m_tagWrite is therefore built.
                        if (m_iSegDataMode[iTask] >= 2)
                        {
                            AdvantechDataSeg segW = m_advantechDataSegs[iTask];
                            foreach (DataTag tag in m_tagWrite)
                            {
                                if (tag.DataSegment.Equals(segW))
                                {
                                    if (segW.AdvantechDataType == AdvantechDataType.DigitalOutput)
                                    {
                                        bool bData;
                                        if (tag.FetchData(out bData))
                                        {
                                            int nChannel = segW.StartAddress + tag.StartIndex - 1;

                                            // The channel is StartAddress + StartIndex - 1, as in
                                            // the COM-port loop, written into the module at
                                            // SlotIndex.
                                            if (segW.Adam5000Type != Adam5000Type.None)
                                            {
                                                bResult = ((AdamControlComponent)m_commuComp).DigitalOutput().SetValue(segW.SlotIndex, nChannel, bData);
                                                InsertDebugMessage(string.Format("{0}[{1},{2},{3}] write DO = {4}", segW.Adam5000Type,
                                                                                                     segW.SlotIndex, nChannel, bData, bResult));
                                            }
                                        }
                                    }
                                    else if (segW.AdvantechDataType == AdvantechDataType.AnalogOutput)
                                    {
                                        float fData;
                                        if (tag.FetchData(out fData))
                                        {
                                            int nChannel = segW.StartAddress + tag.StartIndex - 1;
                                           
                                            if (segW.Adam5000Type != Adam5000Type.None)
                                            {
                                                bResult = ((AdamControlComponent)m_commuComp).AnalogOutput().SetCurrentValue(segW.SlotIndex, nChannel, fData);
                                                InsertDebugMessage(string.Format("{0}[{1},{2},{3}] write AO = {4}", segW.Adam5000Type,
                                                                                                     segW.SlotIndex, nChannel, fData, bResult));
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        // iTask and iDask wrap and step exactly as in ComDaqProc, which gives the
                        // same timing.
                        if (iTask == (m_advantechDataSegs.Count - 1))
                            iTask = 0;
                        else
                            iTask++;

                        Thread.Sleep(10);
                        iTick += 10;

                        if (m_iSegDataMode[iDask] == 1 || m_iSegDataMode[iDask] == 3)
                        {
                            if (iTick >= m_iScanInterval)
                            {
                                iTick = 0;
                                AdvantechDataSeg seg = m_advantechDataSegs[iDask];

                                bool[] bData = null;
                                bool[] bData2 = null;
                                float[] fData = null;
                                float[] fData2 = null;

                                // Each data type reads into the array the assignment step uses:
                                // bData for DigitalInput, bData2 for DigitalOutput, fData for
                                // AnalogInput and fData2 for AnalogOutput.
                                if (seg.AdvantechDataType == AdvantechDataType.DigitalInput)
                                {
                                    if (seg.Adam5000Type != Adam5000Type.None)
                                    {
                                        bResult = ((AdamControlComponent)m_commuComp).DigitalInput().GetValues(seg.SlotIndex, seg.TotalPoint, out bData);
                                        InsertDebugMessage(string.Format("{0}[{1},{2}] read DI = {3}", seg.Adam5000Type,
                                                                                             seg.SlotIndex, seg.TotalPoint, bResult));
                                    }
                                }
                                else if (seg.AdvantechDataType == AdvantechDataType.DigitalOutput)
                                {
                                    if (seg.Adam5000Type != Adam5000Type.None)
                                    {
                                        bResult = ((AdamControlComponent)m_commuComp).DigitalOutput().GetValues(seg.SlotIndex, seg.TotalPoint, out bData2);
                                        InsertDebugMessage(string.Format("{0}[{1},{2}] read DO = {3}", seg.Adam5000Type,
                                                                                             seg.SlotIndex, seg.TotalPoint, bResult));
                                    }
                                }
                                else if (seg.AdvantechDataType == AdvantechDataType.AnalogInput)
                                {
                                    if (seg.Adam5000Type != Adam5000Type.None)
                                    {
                                        bResult = ((AdamControlComponent)m_commuComp).AnalogInput().GetValues(seg.SlotIndex, seg.TotalPoint, out fData);
                                        InsertDebugMessage(string.Format("{0}[{1},{2}] read AI = {3}", seg.Adam5000Type,
                                                                                             seg.SlotIndex, seg.TotalPoint, bResult));
                                    }
                                }
                                else if (seg.AdvantechDataType == AdvantechDataType.AnalogOutput)
                                {
                                    // One analog output channel, StartAddress at SlotIndex, is
                                    // read back into a one-element array.
                                    fData2 = new float[1];
                                    if (seg.Adam5000Type != Adam5000Type.None)
                                    {
                                        bResult = ((AdamControlComponent)m_commuComp).AnalogOutput().GetCurrentValue(seg.SlotIndex, seg.StartAddress, out fData2[0]);
                                        InsertDebugMessage(string.Format("{0}[{1},{2}] read AO = {3}", seg.Adam5000Type,
                                                                                             seg.SlotIndex, seg.StartAddress, bResult));
                                    }
                                }
                                else if (seg.AdvantechDataType == AdvantechDataType.Counter)
                                {
                                    bResult = false;
                                    InsertDebugMessage("Counter is not supported yet!");
                                }

                                if (bResult == true)
                                {
                                    if (seg.AdvantechDataType == AdvantechDataType.DigitalInput)
                                        AssignData(seg, bData);
                                    else if (seg.AdvantechDataType == AdvantechDataType.DigitalOutput)
                                        AssignData(seg, bData2);
                                    else if (seg.AdvantechDataType == AdvantechDataType.AnalogInput)
                                        AssignData(seg, fData);
                                    else if (seg.AdvantechDataType == AdvantechDataType.AnalogOutput)
                                        AssignData(seg, fData2);
                                }

                                if (iDask == (m_advantechDataSegs.Count - 1))
                                    iDask = 0;
                                else
                                    iDask++;
                            }
                        }
                        else
                        {
                            if (iDask == (m_advantechDataSegs.Count - 1))
                                iDask = 0;
                            else
                                iDask++;
                        }
                    }
                        
                    else if (((AdamControlComponent)m_commuComp).OpenDevice())
                    {
                        // The title changes to the controller's series type only once the device
                        // has opened.
                        if (m_frmDebug != null)
                            m_frmDebug.SetTitle("DebugDAQ-" + ((AdamControlComponent)m_commuComp).AdamControlObject.AdamSeriesType.ToString());

                        InsertDebugMessage(string.Format("Open device OK!"));
                    }
                    else
                    {
                        // A failed open closes the device and waits one second, as the COM-port
                        // loop does with its port.
                        InsertDebugMessage(string.Format("Open device failed!"));
                        ((AdamControlComponent)m_commuComp).CloseDevice();

                        System.Threading.Thread.Sleep(1000);
                    }
                }
                catch (System.Exception ex)
                {
                    // An exception ends only the current pass; the loop continues until m_bRunning
                    // is false.
                    InsertDebugMessage("Exception : " + ex.Message);
                }
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// [For Port Object] Init Daq process
        /// </summary>
        public override void InitDaq()
        {
            // Meant to be called before DaqProc; it creates the debug window once and reuses it on
            // later calls.
            if (m_bWithDebugWin)
            {
                if (m_frmDebug == null)
                {
                    m_frmDebug = new DaqDebugWin();
                }

                // A window created hidden here can still be shown later through ShowDebugWindow.
                if (m_bShowDebugWin)
                    m_frmDebug.Show();
            }
        }

        /// <summary>
        /// [For Port Object] Stop Daq process
        /// </summary>
        public override void StopDaq()
        {
            // Only clears the flag. The running loop sees it at the start of its next pass, closes
            // the port or device, and DaqProc then returns.
            m_bRunning = false;
        }

        /// <summary>
        /// [For Port Object] The Daq process
        /// </summary>
        public override void DaqProc()
        {
            // Both guards return before m_bRunning is set, so nothing is opened and no stop is
            // needed.
            if (m_commuComp == null)
            {
                InsertDebugMessage("The communication component is null, DAQ stopped!");
                return;
            }

            if (m_advantechDataSegs.Count == 0)
            {
                InsertDebugMessage("The AdvantechDataSegs has no member, DAQ stopped!");
                return;
            }
            // Must come before the loop starts, because both loops index m_iSegDataMode. Cleared
            // first, so segments or tags added since an earlier run are picked up.
            m_iSegDataMode = null;
            InitSegDataMode();

            // Set only after the mode table exists, because the loop reads m_iSegDataMode from its
            // first pass.
            m_bRunning = true;

            InsertDebugMessage("DAQ started!");

            // GetType gives the exact type, so a subclass of either component runs neither loop,
            // and DaqProc just logs start and stop.
            Type type = m_commuComp.GetType();
            if (type == typeof(AdamComComponent))
                ComDaqProc();
            else if (type == typeof(AdamControlComponent))
                CtrlDaqProc();

            InsertDebugMessage("DAQ stopped!");
            // Cleared again on the way out, so the flag reads as stopped however the loop ended.
            m_bRunning = false;

        }

        #endregion

        #region Dispose

        /// <summary> 
        /// 清除任何使用中的資源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The debug window is disposed only here, together with the container, because it was
            // not added to components.
            if (disposing && (components != null))
            {
                if (m_frmDebug != null)
                {
                    m_frmDebug.Dispose();
                }
                components.Dispose();
            }
            
            base.Dispose(disposing);
        }

        #endregion

        #region 元件設計工具產生的程式碼

        /// <summary> 
        /// 此為設計工具支援所必須的方法 - 請勿使用程式碼編輯器修改
        /// 這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }

        #endregion
        
    }
}
