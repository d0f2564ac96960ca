/*
 * Reads and writes device configuration for the selected module, which is the adamList entry at
 * m_iIndex, over the adamUDP connection, and saves or restores it as an XML DataSet.
 * SaveLoadProcess picks the path from the DeviceID bytes: one family goes through Save_5000Tcp and
 * Load_5000Tcp in this class, and others are handed to a per-model form that is built for the call
 * and disposed right after. Save collects serial, watchdog, stream, event and network settings
 * into named tables, and Load reads the same tables back and pushes them through the Apply
 * methods. m_bIsRefreshStreamEvent records whether the stream and event fields already hold device
 * values: Save fills them on demand, and a successful Load clears the flag so the next Save reads
 * the device again. The remaining handlers each write one setting, read it back to refresh the
 * screen, and report failures through message boxes or the status bar.
 */
using Advantech.Adam;
using Advantech.Common;
using Advantech.IOUserCtl;
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace Advantech.AdamForm
{
    public partial class FormAdamTCPLocal : Form
    {
        /// <summary>
        /// Sends a raw ASCII command to device address 1 and returns true only when the reply
        /// starts with "&gt;01". The command is the fixed text with "1\r" appended to turn the
        /// state on or "0\r" to turn it off. Any exception is swallowed and gives false, including
        /// the one Substring throws when the reply is shorter than three characters.
        /// </summary>
        private bool SetP2P_PeriodTimeState(bool i_bTon_Foff)
        {
            string cmd;
            try
            {
                byte destAdr = 1;
                // Formatting destAdr with "X02" gives the two hex digits "01", so the command
                // begins "#01".
                cmd = "#" + destAdr.ToString("X02") + "SaFFFFFFFFFFFFFFFFFFGGG";
                if (i_bTon_Foff)
                {
                    cmd += "1\r";
                }
                else
                {
                    cmd += "0\r";
                }
                string cmdAck;
                // The && short-circuits, so the reply is inspected only after AdamTransaction
                // reports success.
                if (adamUDP.AdamTransaction(cmd, out cmdAck) && cmdAck.Substring(0, 3) == ">01")
                {
                    return true;
                }
            }
            catch
            {
                return false;
            }
            return false;
        }

        /// <summary>
        /// Queries the same state with a "$01" command. It returns true only when the transaction
        /// succeeds and the reply has at least four characters. The fourth character (index 3) sets
        /// the output: "1" means on and anything else means off. On failure or exception
        /// o_bTon_Foff stays false, so callers must check the return value before trusting it.
        /// </summary>
        private bool GetP2P_PeriodTimeState(out bool o_bTon_Foff)
        {
            // This is assigned before the try so the out parameter is set on every path, including
            // the catch.
            o_bTon_Foff = false;
            string cmdAck;
            try
            {
                var destAdr = (byte)1;
                var cmd = "$" + destAdr.ToString("X02") + "SaFFFFGGG\r";
                // The length check guards Substring(3, 1), which would throw on a reply of three
                // characters or fewer.
                if (adamUDP.AdamTransaction(cmd, out cmdAck) && cmdAck.Length >= 4)
                {
                    if (cmdAck.Substring(3, 1) == "1")
                    {
                        o_bTon_Foff = true;
                    }
                    else
                    {
                        o_bTon_Foff = false;
                    }
                    return true;
                }
            }
            catch
            {
                return false;
            }
            return false;
        }

        /// <summary>
        /// Turns the state on and then reads it back. The operation counts as done only if the
        /// write succeeds, the read succeeds and the read reports on. On success the info group box
        /// is hidden; otherwise a message box reports the failure and the box stays visible.
        /// </summary>
        private void btnTurnOnPeriodTime_Click(object sender, EventArgs e)
        {
            var bDone = false;
            bool bOn;
            // The order matters because of short-circuiting: the read-back runs only after a
            // successful write, and bOn is tested only when the read succeeded.
            if (SetP2P_PeriodTimeState(true) && GetP2P_PeriodTimeState(out bOn) && bOn)
            {
                bDone = true;
            }
            if (bDone)
            {
                gbxPeriodTimeInfo.Visible = false;
                return;
            }
            MessageBox.Show("Failed to turn on period time state.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// Hidden gesture that exposes the host-idle reset. It acts only for entries whose first
        /// DeviceID byte is 96 and whose second byte is 80, 81, 82, 96, 102 or 36, and only from
        /// the third double-click on.
        /// </summary>
        private void labHostIdleTurnOff_DoubleClick(object sender, EventArgs e)
        {
            var adamInformation = (AdamInformation)adamList[m_iIndex];
            // && binds tighter than ||, so this returns when the first byte is not 96, or when the
            // second byte matches none of the listed values. For example, bytes 96 and 81 pass,
            // while bytes 96 and 21, or 80 and 81, return here.
            if (adamInformation.DeviceID[0] != 96 || adamInformation.DeviceID[1] != 80 && adamInformation.DeviceID[1] != 81 && adamInformation.DeviceID[1] != 82 && adamInformation.DeviceID[1] != 96 && adamInformation.DeviceID[1] != 102 && adamInformation.DeviceID[1] != 36)
            {
                return;
            }
            // The counter is a field, so clicks accumulate across calls until
            // btnHostIdleTurnOn_Click resets it to 0. The first and second clicks return below;
            // the third and later ones reach the UI changes.
            m_cntHostIdleTurnOff++;
            if (m_cntHostIdleTurnOff <= 2)
            {
                return;
            }
            labHostIdleTurnOff.Text = "HostIdle Turn Off (0)";
            // Only the text box changes here. Nothing is sent to the device until the button
            // revealed on the next line is clicked.
            txtHostIdle.Text = "0";
            btnHostIdleTurnOn.Visible = true;
        }

        /// <summary>
        /// Writes 720 into the host-idle box and applies it through ApplyNetwork together with the
        /// current IP, subnet and gateway text. The box's ReadOnly flag is passed as the last
        /// argument. The click counter, label and button are then reset whatever ApplyNetwork
        /// returns, so the hidden gesture starts over from zero.
        /// </summary>
        private void btnHostIdleTurnOn_Click(object sender, EventArgs e)
        {
            txtHostIdle.Text = "720";
            ApplyNetwork(txtIPAddress.Text, txtSubnetAddress.Text, txtDefaultGateway.Text, txtHostIdle.Text, txtHostIdle.ReadOnly);
            m_cntHostIdleTurnOff = 0;
            labHostIdleTurnOff.Text = "";
            btnHostIdleTurnOn.Visible = false;
        }

        /// <summary>
        /// Reads the streaming interval, eight stream slots and four event trigger masks from the
        /// device into m_StreamInterval, m_StreamMask, m_StreamIP and m_EventMask. Each stage runs
        /// only if the earlier ones succeeded, and each loop stops at the first failure, making the
        /// method return false. Values read before a failure stay in the fields, so after a false
        /// result the arrays can hold a mix of new and older entries. Save_5000Tcp uses them only
        /// when this returns true.
        /// </summary>
        private bool RefreshStreamEvent_Config()
        {
            var bRet = false;
            int dataStreamingInterval;
            if (adamUDP.Configuration().GetDataStreamingInterval(out dataStreamingInterval))
            {
                m_StreamInterval = dataStreamingInterval;
                bRet = true;
            }
            if (bRet)
            {
                // Slot indices 0 to 7 are written, so m_StreamMask and m_StreamIP must hold at
                // least eight entries. A slot is stored only when both its mask and its IP are
                // read.
                for (var i = 0; i < 8; i++)
                {
                    bool dataStreamingMask;
                    string dataStreamingIP;
                    if (adamUDP.Configuration().GetDataStreamingMask(i, out dataStreamingMask) && adamUDP.Configuration().GetDataStreamingIP(i, out dataStreamingIP))
                    {
                        m_StreamMask[i] = dataStreamingMask;
                        m_StreamIP[i] = dataStreamingIP;
                    }
                    else
                    {
                        bRet = false;
                    }
                    if (!bRet)
                    {
                        break;
                    }
                }
            }
            if (bRet)
            {
                for (var j = 0; j < 4; j++)
                {
                    Adam_EventType evtType;
                    // The chain maps j to the event type with the same numeric value: 0, 1, 2 and
                    // 3.
                    if (j == 0)
                    {
                        evtType = 0;
                    }
                    else if (j == 1)
                    {
                        evtType = (Adam_EventType)1;
                    }
                    else if (j == 2)
                    {
                        evtType = (Adam_EventType)2;
                    }
                    else
                    {
                        evtType = (Adam_EventType)3;
                    }
                    string strMask;
                    // A mask shorter than 32 characters counts as a failed read. A short reply
                    // therefore stops the loop, and the method returns false without storing that
                    // mask.
                    if (adamUDP.Configuration().GetEventTriggerMask(evtType, out strMask) && strMask.Length >= 32)
                    {
                        m_EventMask[j] = strMask;
                    }
                    else
                    {
                        bRet = false;
                    }
                    if (!bRet)
                    {
                        break;
                    }
                }
            }
            return bRet;
        }

        /// <summary>
        /// Writes the interval, then eight stream slots, then the event masks to the device,
        /// stopping at the first failure. A null array returns false before any device call or
        /// message. A failed write shows its own error box and returns false, and earlier writes
        /// stay applied on the device. StreamMask and StreamIP are indexed 0 to 7, so arrays
        /// shorter than eight throw IndexOutOfRangeException, which reaches the caller.
        /// </summary>
        private bool ApplyStreamEvent_Config(int iInterval, bool[] StreamMask, string[] StreamIP, string[] EvenMask)
        {
            var bRet = false;
            bool result;
            if (StreamMask == null || StreamIP == null || EvenMask == null)
            {
                result = false;
            }
            else
            {
                if (adamUDP.Configuration().SetDataStreamingInterval(iInterval))
                {
                    bRet = true;
                }
                else
                {
                    MessageBox.Show("Change interval failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                }
                // bRet gates each stage, so a failed interval write skips all slot and mask
                // writes.
                if (bRet)
                {
                    for (var i = 0; i < 8; i++)
                    {
                        // The IP write runs only when the mask write succeeded, and either one
                        // failing ends the loop.
                        if (adamUDP.Configuration().SetDataStreamingMask(i, StreamMask[i]) && adamUDP.Configuration().SetDataStreamingIP(i, StreamIP[i]))
                        {
                            continue;
                        }
                        MessageBox.Show("Change Host information failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                        bRet = false;
                        break;
                    }
                }
                if (bRet)
                {
                    // Unlike the slot loop, this loop follows EvenMask.Length. Every index from 3
                    // upward falls into the final else and maps to event type 3. With five masks,
                    // entries 3 and 4 both write type 3 and the later one is sent last. An empty
                    // array writes nothing and the method still returns true.
                    for (var j = 0; j < EvenMask.Length; j++)
                    {
                        Adam_EventType evtType;
                        if (j == 0)
                        {
                            evtType = 0;
                        }
                        else if (j == 1)
                        {
                            evtType = (Adam_EventType)1;
                        }
                        else if (j == 2)
                        {
                            evtType = (Adam_EventType)2;
                        }
                        else
                        {
                            evtType = (Adam_EventType)3;
                        }
                        if (adamUDP.Configuration().SetEventTriggerMask(evtType, EvenMask[j]))
                        {
                            continue;
                        }
                        MessageBox.Show("Change Event trigger mask failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                        bRet = false;
                        break;
                    }
                }
                result = bRet;
            }
            return result;
        }

        /// <summary>
        /// Builds a DataSet of the module's settings and writes it to the XML file the user picks.
        /// The tables are RS485, Timeout and WDTMask, then Stream, StreamIP, StreamMask and
        /// EventMask, plus Network when m_bIsLocalLanModule is set. Load_5000Tcp expects this
        /// DataSet name and these table names, and it reads columns by position. No file is written
        /// if the serial refresh leaves fields empty or the stream and event read fails. Exceptions
        /// are shown in a message box and the cursor is restored.
        /// </summary>
        private void Save_5000Tcp()
        {
            var saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "xml files (*.xml)|*.xml";
            saveFileDialog.FilterIndex = 2;
            saveFileDialog.RestoreDirectory = true;
            // The default file name and the DataSet name both use the "CFG_" prefix plus the enum
            // name of AdamType 15000. Load_5000Tcp rejects files whose DataSet name differs.
            saveFileDialog.FileName = "CFG_" + ((AdamType)15000).ToString();
            if (saveFileDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            try
            {
                var dataSet = new DataSet("CFG_" + ((AdamType)15000).ToString());
                // Update repaints the form so the closed dialog is cleared before the blocking
                // device reads below.
                Update();
                Cursor.Current = Cursors.WaitCursor;
                // RefreshRS485WDT fills the serial and timeout controls. Its success is judged by
                // reading those controls back below, not by a return value.
                RefreshRS485WDT();
                Cursor.Current = Cursors.Default;
                // Empty timeout text, or any combo box with no selection, counts as a failed
                // refresh, and saving stops before any file is written.
                if (txtRTUTimeout.Text.Length <= 0 || txtWDTTimeout.Text.Length <= 0 || cbxBaudrate.SelectedIndex < 0 || cbxParity.SelectedIndex < 0 || cbxDatabits.SelectedIndex < 0 || cbxStopbits.SelectedIndex < 0)
                {
                    MessageBox.Show("RefreshRS485WDT() failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                    return;
                }
                var dataTable = new DataTable("RS485");
                dataTable.Columns.Add("Baudrate");
                dataTable.Columns.Add("Parity");
                dataTable.Columns.Add("Databits");
                dataTable.Columns.Add("Stopbits");
                var dataRow = dataTable.NewRow();
                // The combo boxes' selected indices are stored, not the displayed values. A file
                // therefore restores correctly only against combo lists with the same item order.
                dataRow["Baudrate"] = cbxBaudrate.SelectedIndex.ToString();
                dataRow["Parity"] = cbxParity.SelectedIndex.ToString();
                dataRow["Databits"] = cbxDatabits.SelectedIndex.ToString();
                dataRow["Stopbits"] = cbxStopbits.SelectedIndex.ToString();
                dataTable.Rows.Add(dataRow);
                dataSet.Tables.Add(dataTable);
                dataTable = new DataTable("Timeout");
                dataTable.Columns.Add("ModbusRTU");
                dataTable.Columns.Add("WDT");
                dataRow = dataTable.NewRow();
                dataRow["ModbusRTU"] = txtRTUTimeout.Text;
                dataRow["WDT"] = txtWDTTimeout.Text;
                dataTable.Rows.Add(dataRow);
                dataSet.Tables.Add(dataTable);
                dataTable = new DataTable("WDTMask");
                // Eight columns, Slot0 to Slot7, are created, and the fill loop below runs over
                // that column count, so m_WDTMask needs at least eight entries.
                for (var i = 0; i < 8; i++)
                {
                    dataTable.Columns.Add("Slot" + i);
                }
                dataRow = dataTable.NewRow();
                for (var j = 0; j < dataTable.Columns.Count; j++)
                {
                    dataRow[j] = m_WDTMask[j].ToString();
                }
                dataTable.Rows.Add(dataRow);
                dataSet.Tables.Add(dataTable);
                // The stream and event fields are read from the device only when the flag is
                // false, with one retry on failure. Once the flag is true, later saves reuse the
                // stored values until Load_5000Tcp clears it.
                if (!m_bIsRefreshStreamEvent)
                {
                    m_bIsRefreshStreamEvent = RefreshStreamEvent_Config();
                    if (!m_bIsRefreshStreamEvent)
                    {
                        m_bIsRefreshStreamEvent = RefreshStreamEvent_Config();
                    }
                }
                if (m_bIsRefreshStreamEvent)
                {
                    dataTable = new DataTable("Stream");
                    dataTable.Columns.Add("Interval");
                    dataRow = dataTable.NewRow();
                    dataRow["Interval"] = m_StreamInterval.ToString();
                    dataTable.Rows.Add(dataRow);
                    dataSet.Tables.Add(dataTable);
                    // Column counts follow the field arrays' lengths, so each table gets exactly
                    // as many columns as the array it is filled from.
                    dataTable = new DataTable("StreamIP");
                    for (var k = 0; k < m_StreamIP.Length; k++)
                    {
                        dataTable.Columns.Add("IP" + k);
                    }
                    dataRow = dataTable.NewRow();
                    for (var l = 0; l < dataTable.Columns.Count; l++)
                    {
                        dataRow[l] = m_StreamIP[l].ToString();
                    }
                    dataTable.Rows.Add(dataRow);
                    dataSet.Tables.Add(dataTable);
                    // These columns are named IP0, IP1 and so on, like the StreamIP table. The
                    // load side reads them by position, so the names only need to be unique within
                    // this table.
                    dataTable = new DataTable("StreamMask");
                    for (var m = 0; m < m_StreamMask.Length; m++)
                    {
                        dataTable.Columns.Add("IP" + m);
                    }
                    dataRow = dataTable.NewRow();
                    for (var n = 0; n < dataTable.Columns.Count; n++)
                    {
                        dataRow[n] = m_StreamMask[n].ToString();
                    }
                    dataTable.Rows.Add(dataRow);
                    dataSet.Tables.Add(dataTable);
                    dataTable = new DataTable("EventMask");
                    for (var num = 0; num < m_EventMask.Length; num++)
                    {
                        dataTable.Columns.Add("EventMask" + num);
                    }
                    dataRow = dataTable.NewRow();
                    for (var num2 = 0; num2 < dataTable.Columns.Count; num2++)
                    {
                        dataRow[num2] = m_EventMask[num2].ToString();
                    }
                    dataTable.Rows.Add(dataRow);
                    dataSet.Tables.Add(dataTable);
                }
                else
                {
                    // If the stream and event read fails twice, the whole save is abandoned, the
                    // tables built so far are discarded and no file is written.
                    MessageBox.Show("RefreshStreamEvent() failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                    return;
                }
                if (m_bIsLocalLanModule)
                {
                    // Network values come from the adamList entry at m_iIndex, and no device read
                    // is made here. Each four-byte array becomes a string of its four values
                    // joined with dots.
                    var network = (AdamInformation)adamList[m_iIndex];
                    dataTable = new DataTable("Network");
                    dataTable.Columns.Add("IP");
                    dataTable.Columns.Add("Subnet");
                    dataTable.Columns.Add("Gateway");
                    dataTable.Columns.Add("HostIdle");
                    dataRow = dataTable.NewRow();
                    dataRow["IP"] = $"{network.IP[0]}.{network.IP[1]}.{network.IP[2]}.{network.IP[3]}";
                    dataRow["Subnet"] = $"{network.Subnet[0]}.{network.Subnet[1]}.{network.Subnet[2]}.{network.Subnet[3]}";
                    dataRow["Gateway"] = $"{network.Gateway[0]}.{network.Gateway[1]}.{network.Gateway[2]}.{network.Gateway[3]}";
                    dataRow["HostIdle"] = network.HostIdleTime.ToString();
                    dataTable.Rows.Add(dataRow);
                    dataSet.Tables.Add(dataTable);
                }
                Cursor.Current = Cursors.WaitCursor;
                ClassBasicFcn.SaveXmlDataset(saveFileDialog.FileName, ref dataSet);
                Cursor.Current = Cursors.Default;
            }
            catch (Exception ex)
            {
                var text = ex.Message;
                var caption = "Exception";
                MessageBox.Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Restores settings from an XML file written by Save_5000Tcp and applies three groups
        /// independently after checking the DataSet name. Serial port, Modbus timeout and watchdog
        /// are applied when RS485, Timeout and WDTMask are all present. Stream and event settings
        /// are applied when Stream, StreamIP and StreamMask are present. The Network table is
        /// applied for a local LAN module after the user confirms. Only the first row of each table
        /// is read. If GetXmlDataset fails, the method returns without a message here. Conversion
        /// errors or missing columns throw into the catch, which shows the message and skips any
        /// later group.
        /// </summary>
        private void Load_5000Tcp()
        {
            var openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "xml files (*.xml)|*.xml";
            openFileDialog.FilterIndex = 0;
            openFileDialog.RestoreDirectory = true;
            if (openFileDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            try
            {
                DataSet dataSet;
                if (!ClassBasicFcn.GetXmlDataset(openFileDialog.FileName, out dataSet))
                {
                    return;
                }
                // The name must match the one Save_5000Tcp gives its DataSet, which rejects files
                // saved for other models.
                if (dataSet.DataSetName != "CFG_" + ((AdamType)15000).ToString())
                {
                    MessageBox.Show("The file is illegal!\nPlease select the configuration file of " + ((AdamType)15000).ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                    return;
                }
                Update();
                // All three tables must exist for this group to run. The inner null checks repeat
                // this test, so the file's values replace the defaults assigned inside.
                if (dataSet.Tables["RS485"] != null && dataSet.Tables["Timeout"] != null && dataSet.Tables["WDTMask"] != null)
                {
                    var table = dataSet.Tables["RS485"];
                    if (table != null)
                    {
                        // These are the combo-box indices Save_5000Tcp stored. Convert.ToInt16
                        // throws FormatException on non-numeric text, which ends the whole load in
                        // the catch.
                        var idxBaudrate = Convert.ToInt16(table.Rows[0]["Baudrate"].ToString());
                        var idxParity = Convert.ToInt16(table.Rows[0]["Parity"].ToString());
                        var idxStopbits = Convert.ToInt16(table.Rows[0]["Stopbits"].ToString());
                        ApplyRS485(idxBaudrate, idxParity, idxStopbits, bShowDone: false);
                    }
                    var strRTUTimeout = "1";
                    var iWdtTime = 1;
                    table = dataSet.Tables["Timeout"];
                    if (table != null)
                    {
                        strRTUTimeout = table.Rows[0]["ModbusRTU"].ToString();
                        // The watchdog time is read here but applied below, together with the
                        // mask, in a single ApplyWDT call.
                        iWdtTime = Convert.ToInt16(table.Rows[0]["WDT"].ToString());
                        ApplyModbus(strRTUTimeout, bShowDone: false);
                    }
                    bool[] bWdtMask = null;
                    table = dataSet.Tables["WDTMask"];
                    if (table != null)
                    {
                        // The mask length follows the file's column count. Each cell is parsed
                        // with Convert.ToBoolean, which accepts the "True" and "False" text
                        // Save_5000Tcp writes.
                        bWdtMask = new bool[table.Columns.Count];
                        var dataRow = table.Rows[0];
                        for (var i = 0; i < table.Columns.Count; i++)
                        {
                            bWdtMask[i] = Convert.ToBoolean(dataRow[i]);
                        }
                    }
                    ApplyWDT(iWdtTime, bWdtMask, bShowDone: false);
                }
                if (dataSet.Tables["Stream"] != null && dataSet.Tables["StreamIP"] != null && dataSet.Tables["StreamMask"] != null)
                {
                    // The interval and arrays take the file's values, and array lengths follow the
                    // column counts. ApplyStreamEvent_Config needs at least eight stream entries.
                    var iInterval = 50;
                    var table = dataSet.Tables["Stream"];
                    if (table != null)
                    {
                        iInterval = Convert.ToInt32(table.Rows[0]["Interval"].ToString());
                    }
                    string[] strStreamIP = null;
                    table = dataSet.Tables["StreamIP"];
                    if (table != null)
                    {
                        strStreamIP = new string[table.Columns.Count];
                        var dataRow = table.Rows[0];
                        for (var j = 0; j < table.Columns.Count; j++)
                        {
                            strStreamIP[j] = dataRow[j].ToString();
                        }
                    }
                    bool[] bStreamMask = null;
                    table = dataSet.Tables["StreamMask"];
                    if (table != null)
                    {
                        bStreamMask = new bool[table.Columns.Count];
                        var dataRow = table.Rows[0];
                        for (var k = 0; k < table.Columns.Count; k++)
                        {
                            bStreamMask[k] = Convert.ToBoolean(dataRow[k]);
                        }
                    }
                    // EventMask is not part of the guard. If it is absent, strEventMask stays null,
                    // ApplyStreamEvent_Config returns false, and the failure message appears.
                    string[] strEventMask = null;
                    table = dataSet.Tables["EventMask"];
                    if (table != null)
                    {
                        strEventMask = new string[table.Columns.Count];
                        var dataRow = table.Rows[0];
                        for (var l = 0; l < table.Columns.Count; l++)
                        {
                            strEventMask[l] = dataRow[l].ToString();
                        }
                    }
                    if (ApplyStreamEvent_Config(iInterval, bStreamMask, strStreamIP, strEventMask))
                    {
                        // Clearing the flag makes the next Save_5000Tcp read the stream and event
                        // settings from the device again instead of reusing the fields.
                        m_bIsRefreshStreamEvent = false;
                    }
                    else
                    {
                        MessageBox.Show("ApplyStreamEvent() failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                    }
                    Update();
                }
                // The confirmation is asked for every local LAN module, even when the file has no
                // Network table; in that case a Yes answer changes nothing.
                if (m_bIsLocalLanModule)
                {
                    var caption = "This action will change the Network setting, continue?";
                    var caption2 = "Confirm";
                    var messageBoxButtons = MessageBoxButtons.YesNo;
                    if (MessageBox.Show(this, caption, caption2, messageBoxButtons, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        var table = dataSet.Tables["Network"];
                        if (table != null)
                        {
                            var ip = table.Rows[0]["IP"].ToString();
                            var subnetMask = table.Rows[0]["Subnet"].ToString();
                            var gateway = table.Rows[0]["Gateway"].ToString();
                            var hostIdle = table.Rows[0]["HostIdle"].ToString();
                            // The last argument is passed as true here, while
                            // btnHostIdleTurnOn_Click passes the text box's ReadOnly flag.
                            if (!ApplyNetwork(ip, subnetMask, gateway, hostIdle, true))
                            {
                                MessageBox.Show("ApplyNetwork() failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                var text2 = ex.Message;
                var caption3 = "Exception";
                MessageBox.Show(text2, caption3, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            SaveLoadProcess(bTsaveFload: true);
        }

        private void btnLoad_Click(object sender, EventArgs e)
        {
            SaveLoadProcess(bTsaveFload: false);
        }

        /// <summary>
        /// Dispatches save or load by the selected entry's DeviceID bytes. A first byte of 80 uses
        /// this class's own XML methods. A first byte of 96 picks a per-model form by the second
        /// byte and builds it with the shared status bar, tree, list, connection and timeout. That
        /// form is used only for its SaveConfig or LoadConfig, then disposed and its field set to
        /// null. A first byte of 97 shows a not-supported message. Any other first byte, or a first
        /// byte of 96 with an unlisted second byte, does nothing.
        /// </summary>
        private void SaveLoadProcess(bool bTsaveFload)
        {
            var adamInformation = (AdamInformation)adamList[m_iIndex];
            if (adamInformation.DeviceID[0] == 80)
            {
                if (bTsaveFload)
                {
                    Save_5000Tcp();
                    return;
                }
                Load_5000Tcp();
                return;
            }
            if (adamInformation.DeviceID[0] == 96)
            {
                if (adamInformation.DeviceID[1] == 21 || adamInformation.DeviceID[1] == 23 || adamInformation.DeviceID[1] == 24)
                {
                    Adam6000Type modelType;
                    // Second byte 21 maps to model value 6015, 23 to 6017 and 24 to 6018, and all
                    // three share one form type.
                    if (adamInformation.DeviceID[1] == 21)
                    {
                        modelType = (Adam6000Type)6015;
                    }
                    else if (adamInformation.DeviceID[1] == 23)
                    {
                        modelType = (Adam6000Type)6017;
                    }
                    else
                    {
                        modelType = (Adam6000Type)6018;
                    }
                    frmConfig6015_17_18 = new FormAdam6015_17_18(ref m_statusBarMain, ref tcpTree, m_iIndex, ref adamList, ref adamUDP, modelType, m_iTimeout, this, null);
                    if (bTsaveFload)
                    {
                        frmConfig6015_17_18.SaveConfig();
                    }
                    else
                    {
                        frmConfig6015_17_18.LoadConfig();
                    }
                    frmConfig6015_17_18.Dispose();
                    frmConfig6015_17_18 = null;
                    return;
                }
                if (adamInformation.DeviceID[1] == 36)
                {
                    var modelType2 = (Adam6000Type)6024;
                    frmConfig6024 = new FormAdam6024(ref m_statusBarMain, ref tcpTree, m_iIndex, ref adamList, ref adamUDP, modelType2, m_iTimeout, this, null);
                    if (bTsaveFload)
                    {
                        frmConfig6024.SaveConfig();
                    }
                    else
                    {
                        frmConfig6024.LoadConfig();
                    }
                    frmConfig6024.Dispose();
                    frmConfig6024 = null;
                    return;
                }
                if (adamInformation.DeviceID[1] == 34)
                {
                    var modelType3 = (Adam6000Type)6022;
                    frmConfig6022 = new FormAdam6022(ref m_statusBarMain, ref tcpTree, m_iIndex, ref adamList, ref adamUDP, modelType3, m_iTimeout, this, null);
                    if (bTsaveFload)
                    {
                        frmConfig6022.SaveConfig();
                    }
                    else
                    {
                        frmConfig6022.LoadConfig();
                    }
                    frmConfig6022.Dispose();
                    frmConfig6022 = null;
                    return;
                }
                // For second bytes 80, 81 and 96, a HardwareType[1] of 2 selects the value 20000
                // higher; for example, 81 gives 26051 instead of 6051. Second bytes 82 and 102
                // each have a single value.
                if (adamInformation.DeviceID[1] == 80 || adamInformation.DeviceID[1] == 81 || adamInformation.DeviceID[1] == 82 || adamInformation.DeviceID[1] == 96 || adamInformation.DeviceID[1] == 102)
                {
                    Adam6000Type adam6000Type;
                    if (adamInformation.DeviceID[1] == 80)
                    {
                        if (adamInformation.HardwareType[1] == 2)
                        {
                            adam6000Type = (Adam6000Type)26050;
                        }
                        else
                        {
                            adam6000Type = (Adam6000Type)6050;
                        }
                    }
                    else if (adamInformation.DeviceID[1] == 81)
                    {
                        if (adamInformation.HardwareType[1] == 2)
                        {
                            adam6000Type = (Adam6000Type)26051;
                        }
                        else
                        {
                            adam6000Type = (Adam6000Type)6051;
                        }
                    }
                    else if (adamInformation.DeviceID[1] == 82)
                    {
                        adam6000Type = (Adam6000Type)6052;
                    }
                    else if (adamInformation.DeviceID[1] == 96)
                    {
                        if (adamInformation.HardwareType[1] == 2)
                        {
                            adam6000Type = (Adam6000Type)26060;
                        }
                        else
                        {
                            adam6000Type = (Adam6000Type)6060;
                        }
                    }
                    else
                    {
                        adam6000Type = (Adam6000Type)6066;
                    }
                    frmConfig60XXDIO = new FormAdam60XXDIO(ref m_statusBarMain, ref tcpTree, m_iIndex, ref adamList, ref adamUDP, adam6000Type, m_iTimeout, this, null);
                    if (bTsaveFload)
                    {
                        frmConfig60XXDIO.SaveConfig();
                    }
                    else
                    {
                        frmConfig60XXDIO.LoadConfig();
                    }
                    frmConfig60XXDIO.Dispose();
                    frmConfig60XXDIO = null;
                    return;
                }
            }
            else if (adamInformation.DeviceID[0] == 97)
            {
                MessageBox.Show("ADAM-6100MB not support yet!!");
            }
        }

        /// <summary>
        /// Shows the device's datastream port in its text box. A failed read appends a message to
        /// status bar item 2 without clearing it, so repeated failures accumulate text there.
        /// </summary>
        private void RefreshDatastreamPort()
        {
            int datastreamPort;
            if (adamUDP.Configuration().GetDatastreamPort(out datastreamPort))
            {
                txtDatastreamPort.Text = datastreamPort.ToString();
            }
            else
            {
                m_statusBarMain.Items[2].Text += "GetDatastreamPort() failed! ";
            }
        }

        /// <summary>
        /// Parses the port text, writes it to the device and, on success, reads it back into the
        /// box. Text that is not a valid Int32 shows "Invalid value!" and sends nothing. The
        /// version suffix in the failure message depends on DeviceID: one text for a first byte of
        /// 80, another for second bytes 80, 81, 82, 96 or 102, and a third otherwise.
        /// </summary>
        private void btnApplyDatastreamPort_Click(object sender, EventArgs e)
        {
            var network = (AdamInformation)adamList[m_iIndex];
            string arg;
            try
            {
                var portNo = 5168;
                try
                {
                    portNo = Convert.ToInt32(txtDatastreamPort.Text);
                }
                catch
                {
                    MessageBox.Show("Invalid value!", "Error");
                    return;
                }
                if (network.DeviceID[0] == 80)
                {
                    arg = "1.427";
                }
                else if (network.DeviceID[1] == 80 || network.DeviceID[1] == 81 || network.DeviceID[1] == 82 || network.DeviceID[1] == 96 || network.DeviceID[1] == 102)
                {
                    arg = "4.10";
                }
                else
                {
                    arg = "4.05";
                }
                // The outer catch covers exceptions from the device call and from the refresh, and
                // shows a separate failure message for them.
                if (adamUDP.Configuration().SetDatastreamPort(portNo))
                {
                    MessageBox.Show("Set datastream port done!", "Information");
                    RefreshDatastreamPort();
                }
                else
                {
                    MessageBox.Show("SetDatastreamPort() failed! Support version: V" + arg, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                }
            }
            catch
            {
                MessageBox.Show("SetDatastreamPort(Exception) failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Fills the shared port box from one of two device settings: the event trigger port for a
        /// first DeviceID byte of 80, and the P2P/GCL port otherwise. Failures append to status bar
        /// item 2, as in RefreshDatastreamPort.
        /// </summary>
        private void RefreshP2pGclPort()
        {
            int p2pGclPort;
            if (((AdamInformation)adamList[m_iIndex]).DeviceID[0] == 80)
            {
                if (adamUDP.Configuration().GetEventTriggerPort(out p2pGclPort))
                {
                    txtP2pGclPort.Text = p2pGclPort.ToString();
                }
                else
                {
                    m_statusBarMain.Items[2].Text += "SetEventTriggerPort() failed! ";
                }
            }
            else if (adamUDP.Configuration().GetP2pGclPort(out p2pGclPort))
            {
                txtP2pGclPort.Text = p2pGclPort.ToString();
            }
            else
            {
                m_statusBarMain.Items[2].Text += "GetP2pGclPort() failed! ";
            }
        }

        /// <summary>
        /// Writes the port from the shared box, choosing the setter the same way RefreshP2pGclPort
        /// chooses its getter, so the box is read back from the setting just written. Each path
        /// parses first and returns with "Invalid value!" on bad text. On success it reports done
        /// and refreshes the box.
        /// </summary>
        private void btnApplyP2pGclPort_Click(object sender, EventArgs e)
        {
            string arg;
            var portNo = 1025;
            var network = (AdamInformation)adamList[m_iIndex];
            if (network.DeviceID[0] == 80)
            {
                arg = "1.427";
                try
                {
                    var iPort = 8168;
                    try
                    {
                        iPort = Convert.ToInt32(txtP2pGclPort.Text);
                    }
                    catch
                    {
                        MessageBox.Show("Invalid value!", "Error");
                        return;
                    }
                    if (adamUDP.Configuration().SetEventTriggerPort(iPort))
                    {
                        MessageBox.Show("Set event trigger port done!", "Information");
                        RefreshP2pGclPort();
                        return;
                    }
                    MessageBox.Show("SetEventTriggerPort() failed! Support version: V" + arg, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                    return;
                }
                catch
                {
                    MessageBox.Show("SetEventTriggerPort(Exception) failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                    return;
                }
            }
            // On this path the version suffix stays empty unless the first byte is 96, so for
            // other families the failure message ends right after the "V".
            arg = "";
            try
            {
                portNo = 1025;
                try
                {
                    portNo = Convert.ToInt32(txtP2pGclPort.Text);
                }
                catch
                {
                    MessageBox.Show("Invalid value!", "Error");
                    return;
                }
                if (network.DeviceID[0] == 96)
                {
                    if (network.DeviceID[1] == 80 || network.DeviceID[1] == 81 || network.DeviceID[1] == 82 || network.DeviceID[1] == 96 || network.DeviceID[1] == 102)
                    {
                        arg = "4.10";
                    }
                    else
                    {
                        arg = "4.05";
                    }
                }
                if (adamUDP.Configuration().SetP2pGclPort(portNo))
                {
                    MessageBox.Show("Set P2P/GCL port done!", "Information");
                    RefreshP2pGclPort();
                }
                else
                {
                    MessageBox.Show("SetP2pGclPort() failed! Support version: V" + arg, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                }
            }
            catch
            {
                MessageBox.Show("SetP2pGclPort(Exception) failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Sets the diagnostic checkbox from the device. On a failed read the box keeps its
        /// previous state and a message is appended to status bar item 2.
        /// </summary>
        private void RefreshNetworkDiag()
        {
            bool networkDiagEnable;
            if (adamUDP.Configuration().GetNetworkDiagEnable(out networkDiagEnable))
            {
                chbxNetworkDiag.Checked = networkDiagEnable;
            }
            else
            {
                m_statusBarMain.Items[2].Text += "GetNetworkDiagEnable() failed! ";
            }
        }

        /// <summary>
        /// Writes the checkbox state as the network diagnostic flag and reads it back to refresh
        /// the box. Entries with a first DeviceID byte of 80 return at once, so nothing is sent for
        /// them. The failure message's version suffix is chosen from the second byte, as in
        /// btnApplyDatastreamPort_Click.
        /// </summary>
        private void btnApplyNetworkDiag_Click(object sender, EventArgs e)
        {
            var adamInformation = (AdamInformation)adamList[m_iIndex];
            if (adamInformation.DeviceID[0] == 80)
            {
                return;
            }
            string arg;
            try
            {
                if (adamInformation.DeviceID[1] == 80 || adamInformation.DeviceID[1] == 81 || adamInformation.DeviceID[1] == 82 || adamInformation.DeviceID[1] == 96 || adamInformation.DeviceID[1] == 102)
                {
                    arg = "4.10";
                }
                else
                {
                    arg = "4.05";
                }
                if (adamUDP.Configuration().SetNetworkDiagEnable(chbxNetworkDiag.Checked))
                {
                    MessageBox.Show("Set network diagnostic enable flag done!", "Information");
                    RefreshNetworkDiag();
                }
                else
                {
                    MessageBox.Show("SetNetworkDiagEnable() failed! Support version: V" + arg, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                }
            }
            catch
            {
                MessageBox.Show("SetNetworkDiagEnable(Exception) failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Sets the upper-half checkbox from the device's P2P value status. A failed read leaves
        /// the box unchanged and appends a message to status bar item 2.
        /// </summary>
        private void RefreshUpperHalfValue()
        {
            bool p2PValueStatus;
            if (adamUDP.Configuration().GetP2PValueStatus(out p2PValueStatus))
            {
                chbxEnableUpperHelfValue.Checked = p2PValueStatus;
            }
            else
            {
                m_statusBarMain.Items[2].Text += "GetP2PValueStatus() failed! ";
            }
        }
    }
}
