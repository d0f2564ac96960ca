/*
 * Lets a user save and reload a digital I/O module's settings as an XML file, and runs a few
 * direct device commands from the same form. Every device exchange goes through adamCom, either as
 * library calls for the module at m_iAddr or as raw ASCII command strings whose reply counts as
 * success when it contains or starts with '!'. Saving builds a DataSet named "CFG_" plus the
 * module type, with one single-row table per setting group. For the 4150 and 4168 types it first
 * fills the cached DIO arrays from the device through RefreshDIOConfiguration. Loading checks that
 * name, then pushes each table it finds back to the device through the Apply helpers, in a fixed
 * order. After a successful DIO write it clears m_bIsRefreshDIOConfiguration, so the next save
 * reads the values from the device again.
 */
using Advantech.Adam;
using Advantech.IOUserCtl;
using NLog;
using System;
using System.Data;
using System.Windows.Forms;

namespace Advantech.AdamForm
{
    public partial class FormAdam40XXDIO : Form
    {
        #region control UI handling by program

        /// <summary>
        /// Toggles the module locate state on the device, using the button's own caption as the
        /// only record of which state was requested last.
        /// </summary>
        private void btnLocatModule_Click(object sender, EventArgs e)
        {
            bool bLocated;

            // "Locate Module" means location is currently off, so this click asks the device to
            // turn it on and flips the caption for the next click.
            if (this.btnLocatModule.Text == "Locate Module")
            {
                bLocated = true;
                this.btnLocatModule.Text = "Unlocate Module";
            }
            else
            {
                bLocated = false;
                this.btnLocatModule.Text = "Locate Module";
            }

            // The caption has already been switched when this call runs and keeps its new text
            // whatever the result. A false return is reported only in status bar item index 2.
            if (!adamCom.Configuration(m_iAddr).SetModuleLocated(bLocated))
            {
                // Set module located failed!
                m_statusBarMain.Items[2].Text = "SetModuleLocated() failed!";
            }            
        }

        /// <summary>
        /// Asks for confirmation before sending the command that switches the module to download
        /// mode. Only a Yes answer reaches the device.
        /// </summary>
        private void btnFWUpdate_Click(object sender, EventArgs e)
        {
            string msg = "This action will switch the module \nto the download mode, continue?";
            string caption = "Confirm";
            MessageBoxButtons button = MessageBoxButtons.YesNo;

            if (MessageBox.Show(this, msg, caption, button, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // On success the form closes itself, because the module has to be found again by a
                // new search before it can be used.
                if (SwitchNormalDownloadMode())
                {
                    MessageBox.Show("Please search again!", "Information");
                    this.Close();
                }
                else
                {
                    // On failure the form stays open and nothing else changes.
                    MessageBox.Show("Failed to send request!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        #endregion

        /// <summary>
        /// Sends the raw mode-switch command and reports whether the module acknowledged it. For
        /// example, m_iAddr = 10 gives "#0AOS\r", since the address is written as two uppercase hex
        /// digits.
        /// </summary>
        private bool SwitchNormalDownloadMode()
        {
            string sendString = "";
            string receiveString = "";
            sendString = "#" + m_iAddr.ToString("X02") + "OS" + "\r";
            // Every raw command in this file waits 100 ms on the UI thread before its transaction,
            // so the form does not respond during that time.
            System.Threading.Thread.Sleep(100);
            if (adamCom.AdamTransaction(sendString, out receiveString))
            {
                // A '!' anywhere in the reply counts as success here. The grouping helpers below
                // require it at index 0 instead.
                if (receiveString.IndexOf("!") != (-1))
                    return true;
                else
                    return false;
            }
            else
                return false;
        }

        #region load configuration stuffs

        /// <summary>
        /// Reads the DI and DO setup of a 4150 or 4168 from the device into the member arrays that
        /// btnSave_Click writes out. It returns true only if every read in the sequence succeeds,
        /// and false at once for any other module type.
        /// </summary>
        private bool RefreshDIOConfiguration()
        {
            bool bReturn = false;

            if ((m_Adam4000Type != Adam4000Type.Adam4150) &&
                (m_Adam4000Type != Adam4000Type.Adam4168))
                return bReturn;

            // This fills m_byDIConfig for both types, even though ApplyDIOConfiguration writes DI
            // settings only for the 4150.
            bReturn = adamCom.DigitalInput(m_iAddr).GetIOConfig(out m_byDIConfig);
            if (bReturn)
            {
                // Each DI channel's filter widths are written straight into m_lHigh[i] and
                // m_lLow[i], so both arrays must already hold at least m_iDITotal entries. The
                // first failed channel ends the loop and leaves the later entries as they were.
                for (int i = 0; i < m_iDITotal; i++)
                {
                    bReturn = adamCom.DigitalInput(m_iAddr).GetDigitalFilterMiniSignalWidth(i, out m_lHigh[i], out m_lLow[i]);
                    if (!bReturn)
                        break;
                }
            }

            // The DO reads are attempted only when every DI read succeeded.
            if (bReturn)
                bReturn = adamCom.DigitalOutput(m_iAddr).GetIOConfig(out m_byDOConfig);

            if (bReturn)
            {
                for (int i = 0; i < m_iDOTotal; i++)
                {
                    // Locals receive the four values so that the member arrays change only for
                    // channels whose read succeeds.
                    Int64 lPulseHigh, lPulseLow, lDelayHigh, lDelayLow;
                    if (adamCom.DigitalOutput(m_iAddr).GetPulseOutputWidthAndDelayTime(i, out lPulseHigh, out lPulseLow, out lDelayHigh, out lDelayLow))
                    {
                        m_lPulseHigh[i] = lPulseHigh;
                        m_lPulseLow[i] = lPulseLow;
                        m_lDelayHigh[i] = lDelayHigh;
                        m_lDelayLow[i] = lDelayLow;
                    }
                    else
                    {
                        bReturn = false;
                        break;
                    }
                }
            }

            // This block runs even when earlier reads failed. It can only turn a true result into
            // false, never the other way round.
            if ((m_Adam4000Type == Adam4000Type.Adam4150) && (UtClass.ChkFwSup(ref adamCom, m_iAddr, 4.08f) == 1))
            {
                bool[] bData;

                if (adamCom.DigitalOutput(m_iAddr).GetKLVMask(m_iDOTotal, out bData))
                {
                    // A new array replaces any earlier mask. The copy needs bData to hold at least
                    // m_iDOTotal entries.
                    m_bKeepLastValue = new bool[m_iDOTotal];
                    Array.Copy(bData, m_bKeepLastValue, m_bKeepLastValue.Length);
                }
                else
                    bReturn = false;
            }

            // Same KLV read as the 4150 block, but gated by the 4.04f check instead of 4.08f.
            if ((m_Adam4000Type == Adam4000Type.Adam4168) && (UtClass.ChkFwSup(ref adamCom, m_iAddr, 4.04f) == 1))
            {
                bool[] bData;

                if (adamCom.DigitalOutput(m_iAddr).GetKLVMask(m_iDOTotal, out bData))
                {
                    m_bKeepLastValue = new bool[m_iDOTotal];
                    Array.Copy(bData, m_bKeepLastValue, m_bKeepLastValue.Length);
                }
                else
                    bReturn = false;
            }

            return bReturn;
        }

        /// <summary>
        /// Writes a loaded DI/DO setup back to a 4150 or 4168 and shows a message box for each
        /// failed step. Any other type returns false with no writes. For the 4150, lHigh and lLow
        /// need at least m_iDITotal entries; every DO array needs at least m_iDOTotal entries.
        /// </summary>
        private bool ApplyDIOConfiguration(byte[] byDIConfig, Int64[] lHigh, Int64[] lLow, byte[] byDOConfig, Int64[] lPulseHigh, Int64[] lPulseLow, Int64[] lDelayHigh, Int64[] lDelayLow)
        {
            bool bReturn = false;

            DigitalOutput.GetChannelTotal(m_Adam4000Type);

            if ((m_Adam4000Type != Adam4000Type.Adam4150) &&
                (m_Adam4000Type != Adam4000Type.Adam4168))
                return bReturn;

            // DI settings are written only for the 4150, so callers working with a 4168 may pass
            // null for all three DI arrays.
            if (m_Adam4000Type == Adam4000Type.Adam4150)
            {
                // For the 4150 a missing DI array ends the call before anything is written.
                if ((byDIConfig == null) || (lHigh == null) || (lLow == null))
                    return false;

                bReturn = adamCom.DigitalInput(m_iAddr).SetIOConfig(byDIConfig);
                if (!bReturn)
                {
                    MessageBox.Show("DigitalInput().SetIOConfig() failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                if (bReturn)
                {
                    // Channels are written in order, and the first failure stops the loop, leaving
                    // the later channels unchanged on the device.
                    for (int i = 0; i < m_iDITotal; i++)
                    {
                        bReturn = adamCom.DigitalInput(m_iAddr).SetDigitalFilterMiniSignalWidth(i, lHigh[i], lLow[i]);
                        if (bReturn)
                            continue;
                        else
                        {
                            MessageBox.Show("SetDigitalFilterMiniSignalWidth() failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        }
                    }
                }
            }

            // This check runs after any DI writes, so a call with DI arrays but no DO arrays has
            // already written DI settings when it returns false.
            if ((byDOConfig == null) || (lPulseHigh == null) || (lPulseLow == null) || (lDelayHigh == null) || (lDelayLow == null))
                return false;

            // bReturn is reassigned here, so the returned value reflects only the DO steps. A DI
            // failure shows up only through its own message box.
            bReturn = adamCom.DigitalOutput(m_iAddr).SetIOConfig(byDOConfig);
            if (!bReturn)
                MessageBox.Show("DigitalOutput().SetIOConfig() failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);

            if (bReturn)
            {
                for (int i = 0; i < m_iDOTotal; i++)
                {
                    // Each channel's pulse widths and delay times go in one call. The message
                    // names the first channel that failed, after which the loop stops.
                    if (!adamCom.DigitalOutput(m_iAddr).SetPulseOutputWidthAndDelayTime(i, lPulseHigh[i], lPulseLow[i], lDelayHigh[i], lDelayLow[i]))
                    {
                        MessageBox.Show("Change pulse signal width failed! (Ch" + i.ToString() + ")", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        bReturn = false;
                        break;
                    }
                }
            }

            return bReturn;
        }

        #endregion

        #region save/load configurations

        /// <summary>
        /// Writes the form's current settings to a user-chosen XML file, adding one single-row
        /// table per setting group that applies to the module type. For the 4150 and 4168 it may
        /// read from the device first. If that read fails, it returns without writing any file.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "xml files (*.xml)|*.xml";
            saveFileDialog.FilterIndex = 2;
            saveFileDialog.RestoreDirectory = true;
            // The suggested file name and the DataSet name below use the same string, "CFG_" plus
            // the type name. btnLoad_Click rejects any file whose DataSet name does not match its
            // own module type.
            saveFileDialog.FileName = "CFG_" + m_Adam4000Type.ToString();
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    DataSet xmlDataset = new DataSet("CFG_" + m_Adam4000Type.ToString());
                    DataTable dt = new DataTable("Module");
                    // The Module table stores the selected indices of the combo boxes and the
                    // checkbox state as strings, not the displayed values. btnLoad_Click feeds
                    // them back to ApplyModule as indices.
                    dt.Columns.Add("Baudrate", typeof(string));
                    dt.Columns.Add("Checksum", typeof(string));
                    dt.Columns.Add("Protocol", typeof(string));
                    dt.Columns.Add("ModbusOnly", typeof(string));
                    // This list of nine types appears three times in this method and again in
                    // btnLoad_Click. It decides which types carry a watchdog timeout and a WDTMask
                    // table, so all copies must stay the same.
                    if ((m_Adam4000Type == Adam4000Type.Adam4050) ||
                        (m_Adam4000Type == Adam4000Type.Adam4055) ||
                        (m_Adam4000Type == Adam4000Type.Adam4056S) ||
                        (m_Adam4000Type == Adam4000Type.Adam4056SO) ||
                        (m_Adam4000Type == Adam4000Type.Adam4060) ||
                        (m_Adam4000Type == Adam4000Type.Adam4068) ||
                        (m_Adam4000Type == Adam4000Type.Adam4069) ||
                        (m_Adam4000Type == Adam4000Type.Adam4150) ||
                        (m_Adam4000Type == Adam4000Type.Adam4168))
                    {
                        dt.Columns.Add("WDTTimeout", typeof(string));
                    }
                    DataRow dr = dt.NewRow();
                    dr["Baudrate"] = cbxBaud.SelectedIndex.ToString();
                    dr["Checksum"] = chkboxChecksum.Checked.ToString();
                    dr["Protocol"] = cbxProtocol.SelectedIndex.ToString();
                    dr["ModbusOnly"] = cbxCOMSetting.SelectedIndex.ToString();
                    if ((m_Adam4000Type == Adam4000Type.Adam4050) ||
                        (m_Adam4000Type == Adam4000Type.Adam4055) ||
                        (m_Adam4000Type == Adam4000Type.Adam4056S) ||
                        (m_Adam4000Type == Adam4000Type.Adam4056SO) ||
                        (m_Adam4000Type == Adam4000Type.Adam4060) ||
                        (m_Adam4000Type == Adam4000Type.Adam4068) ||
                        (m_Adam4000Type == Adam4000Type.Adam4069) ||
                        (m_Adam4000Type == Adam4000Type.Adam4150) ||
                        (m_Adam4000Type == Adam4000Type.Adam4168))
                    {
                        // m_strWDT is written as stored; load passes it to ApplyWDT unchanged, and
                        // uses "0" when the column is missing.
                        dr["WDTTimeout"] = m_strWDT;
                    }

                    dt.Rows.Add(dr);
                    xmlDataset.Tables.Add(dt);

                    if ((m_Adam4000Type == Adam4000Type.Adam4050) ||
                        (m_Adam4000Type == Adam4000Type.Adam4055) ||
                        (m_Adam4000Type == Adam4000Type.Adam4056S) ||
                        (m_Adam4000Type == Adam4000Type.Adam4056SO) ||
                        (m_Adam4000Type == Adam4000Type.Adam4060) ||
                        (m_Adam4000Type == Adam4000Type.Adam4068) ||
                        (m_Adam4000Type == Adam4000Type.Adam4069) ||
                        (m_Adam4000Type == Adam4000Type.Adam4150) ||
                        (m_Adam4000Type == Adam4000Type.Adam4168))
                    {
                        // There is one column per DO channel, named DO0, DO1 and so on, so m_bWDT
                        // must hold at least m_iDOTotal entries.
                        dt = new DataTable("WDTMask");
                        for (int i = 0; i < m_iDOTotal; i++)
                        {
                            dt.Columns.Add("DO" + i.ToString(), typeof(string));
                        }

                        dr = dt.NewRow();
                        for (int i = 0; i < dt.Columns.Count; i++)
                        {
                            // bool.ToString gives "True" or "False", which Convert.ToBoolean
                            // parses back on load.
                            dr[i] = m_bWDT[i].ToString();
                        }

                        dt.Rows.Add(dr);
                        xmlDataset.Tables.Add(dt);
                    }

                    if (m_Adam4000Type == Adam4000Type.Adam4051)
                    {
                        // The invert mask always has 16 columns, Ch0 to Ch15, whatever the channel
                        // count, so m_bInvert needs at least 16 entries.
                        dt = new DataTable("InvertMask");
                        for (int i = 0; i < 16; i++)
                        {
                            dt.Columns.Add("Ch" + i.ToString(), typeof(string));
                        }

                        dr = dt.NewRow();
                        for (int i = 0; i < dt.Columns.Count; i++)
                        {
                            dr[i] = m_bInvert[i].ToString();
                        }

                        dt.Rows.Add(dr);
                        xmlDataset.Tables.Add(dt);
                    }

                    if ((m_Adam4000Type == Adam4000Type.Adam4150) ||
                        (m_Adam4000Type == Adam4000Type.Adam4168))
                    {
                        // The DIO arrays are read from the device only when the cached flag is
                        // false. A failed read gets one more attempt before the save gives up.
                        if (m_bIsRefreshDIOConfiguration == false)
                        {
                            m_bIsRefreshDIOConfiguration = RefreshDIOConfiguration();
                            if (m_bIsRefreshDIOConfiguration == false)
                                m_bIsRefreshDIOConfiguration = RefreshDIOConfiguration();
                        }

                        if (m_bIsRefreshDIOConfiguration)
                        {
                            if (m_Adam4000Type == Adam4000Type.Adam4150)
                            {
                                dt = new DataTable("DIConfig");
                                // Column counts in these tables come from each array's length
                                // rather than the channel totals, so whatever size the arrays have
                                // is saved and later reloaded.
                                for (int i = 0; i < m_byDIConfig.Length; i++)
                                {
                                    dt.Columns.Add("DI" + i.ToString(), typeof(string));
                                }

                                dr = dt.NewRow();
                                for (int i = 0; i < dt.Columns.Count; i++)
                                {
                                    dr[i] = m_byDIConfig[i].ToString();
                                }

                                dt.Rows.Add(dr);
                                xmlDataset.Tables.Add(dt);

                                // DI_lHigh and DI_lLow hold the per-channel filter widths as Int64
                                // text. Load parses them with Convert.ToInt64.
                                dt = new DataTable("DI_lHigh");
                                for (int i = 0; i < m_lHigh.Length; i++)
                                {
                                    dt.Columns.Add("DI" + i.ToString(), typeof(string));
                                }

                                dr = dt.NewRow();
                                for (int i = 0; i < dt.Columns.Count; i++)
                                {
                                    dr[i] = m_lHigh[i].ToString();
                                }

                                dt.Rows.Add(dr);
                                xmlDataset.Tables.Add(dt);

                                dt = new DataTable("DI_lLow");
                                for (int i = 0; i < m_lLow.Length; i++)
                                {
                                    dt.Columns.Add("DI" + i.ToString(), typeof(string));
                                }

                                dr = dt.NewRow();
                                for (int i = 0; i < dt.Columns.Count; i++)
                                {
                                    dr[i] = m_lLow[i].ToString();
                                }

                                dt.Rows.Add(dr);
                                xmlDataset.Tables.Add(dt);
                            }

                            // The DO tables are written for both the 4150 and the 4168. The three
                            // DI tables are written only for the 4150.
                            dt = new DataTable("DOConfig");
                            for (int i = 0; i < m_byDOConfig.Length; i++)
                            {
                                dt.Columns.Add("DO" + i.ToString(), typeof(string));
                            }

                            dr = dt.NewRow();
                            for (int i = 0; i < dt.Columns.Count; i++)
                            {
                                dr[i] = m_byDOConfig[i].ToString();
                            }

                            dt.Rows.Add(dr);
                            xmlDataset.Tables.Add(dt);

                            dt = new DataTable("DO_lPulseHigh");
                            for (int i = 0; i < m_lPulseHigh.Length; i++)
                            {
                                dt.Columns.Add("DO" + i.ToString(), typeof(string));
                            }

                            dr = dt.NewRow();
                            for (int i = 0; i < dt.Columns.Count; i++)
                            {
                                dr[i] = m_lPulseHigh[i].ToString();
                            }

                            dt.Rows.Add(dr);
                            xmlDataset.Tables.Add(dt);

                            dt = new DataTable("DO_lPulseLow");
                            for (int i = 0; i < m_lPulseLow.Length; i++)
                            {
                                dt.Columns.Add("DO" + i.ToString(), typeof(string));
                            }

                            dr = dt.NewRow();
                            for (int i = 0; i < dt.Columns.Count; i++)
                            {
                                dr[i] = m_lPulseLow[i].ToString();
                            }

                            dt.Rows.Add(dr);
                            xmlDataset.Tables.Add(dt);

                            dt = new DataTable("DO_lDelayHigh");
                            for (int i = 0; i < m_lDelayHigh.Length; i++)
                            {
                                dt.Columns.Add("DO" + i.ToString(), typeof(string));
                            }

                            dr = dt.NewRow();
                            for (int i = 0; i < dt.Columns.Count; i++)
                            {
                                dr[i] = m_lDelayHigh[i].ToString();
                            }

                            dt.Rows.Add(dr);
                            xmlDataset.Tables.Add(dt);

                            dt = new DataTable("DO_lDelayLow");
                            for (int i = 0; i < m_lDelayLow.Length; i++)
                            {
                                dt.Columns.Add("DO" + i.ToString(), typeof(string));
                            }

                            dr = dt.NewRow();
                            for (int i = 0; i < dt.Columns.Count; i++)
                            {
                                dr[i] = m_lDelayLow[i].ToString();
                            }

                            dt.Rows.Add(dr);
                            xmlDataset.Tables.Add(dt);

                            // Each flag covers a pair of DO channels, so index i is named
                            // "DO(2i)-(2i+1)". For example, i = 0 gives "DO0-1" and i = 3 gives
                            // "DO6-7".
                            dt = new DataTable("DO_GroupEnabled");
                            for (int i = 0; i < m_bDoGroupEnabled.Length; i++)
                            {
                                dt.Columns.Add("DO" + (i * 2).ToString() + "-" + (i * 2 + 1).ToString(), typeof(string));
                            }

                            dr = dt.NewRow();
                            for (int i = 0; i < dt.Columns.Count; i++)
                            {
                                dr[i] = m_bDoGroupEnabled[i].ToString();
                            }

                            dt.Rows.Add(dr);
                            xmlDataset.Tables.Add(dt);

                            // The KLV table is written only when a mask is held, for example after
                            // a successful KLV read in RefreshDIOConfiguration.
                            if (m_bKeepLastValue != null)
                            {
                                dt = new DataTable("DO_KeepLastValue");
                                for (int i = 0; i < m_bKeepLastValue.Length; i++)
                                {
                                    dt.Columns.Add("DO" + i.ToString(), typeof(string));
                                }

                                dr = dt.NewRow();
                                for (int i = 0; i < dt.Columns.Count; i++)
                                {
                                    dr[i] = m_bKeepLastValue[i].ToString();
                                }

                                dt.Rows.Add(dr);
                                xmlDataset.Tables.Add(dt);
                            }

                            // Update repaints the form's invalidated areas while the method is
                            // still busy.
                            Update();
                        }
                        else
                        {
                            // Nothing has been saved at this point. timer1 is enabled and the
                            // method returns before the file is written.
                            MessageBox.Show("RefreshDIOConfiguration() failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            timer1.Enabled = true;
                            return;
                        }
                    }

                    // The 4050 and 4060 get their KLV table here, outside the DIO refresh path,
                    // and only when a mask is held.
                    if ((m_Adam4000Type == Adam4000Type.Adam4050) ||
                        (m_Adam4000Type == Adam4000Type.Adam4060))
                    {
                        if (m_bKeepLastValue != null)
                        {
                            dt = new DataTable("DO_KeepLastValue");
                            for (int i = 0; i < m_bKeepLastValue.Length; i++)
                            {
                                dt.Columns.Add("DO" + i.ToString(), typeof(string));
                            }

                            dr = dt.NewRow();
                            for (int i = 0; i < dt.Columns.Count; i++)
                            {
                                dr[i] = m_bKeepLastValue[i].ToString();
                            }

                            dt.Rows.Add(dr);
                            xmlDataset.Tables.Add(dt);
                        }
                    }

                    // The wait cursor is set only around the file write itself.
                    System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                    ClassBasicFcn.SaveXmlDataset(saveFileDialog.FileName, ref xmlDataset);
                    System.Windows.Forms.Cursor.Current = Cursors.Default;
                }
                catch (Exception exc)
                {
                    // Any exception from building or writing the dataset is shown as its message
                    // alone, and no file result is reported.
                    string showMsg = exc.Message;
                    string caption = "Exception";
                    MessageBox.Show(showMsg, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Loads an XML file saved by btnSave_Click and applies each group it contains to the
        /// device in a fixed order: module settings, WDT, invert mask, DIO setup, DO grouping, then
        /// KLV. Groups whose tables are missing are skipped. Exceptions, including a table with no
        /// rows, end the whole load with one message box.
        /// </summary>
        private void btnLoad_Click(object sender, EventArgs e)
        {
            // The progress prompt is created now but shown only after the module settings have
            // been applied. It is closed at the end of the load or in the catch block.
            FormPrompt frmPrompt = new FormPrompt();
            frmPrompt.label1.Text = "Loading configuration.....";

            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "xml files (*.xml)|*.xml";
            openFileDialog.FilterIndex = 0;
            openFileDialog.RestoreDirectory = true;
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                Update();

                try
                {
                    DataSet xmlDataset;
                    // When GetXmlDataset returns false, the method ends with no message.
                    if (ClassBasicFcn.GetXmlDataset(openFileDialog.FileName, out xmlDataset))
                    {
                        Update();

                        // The file is accepted only when its DataSet name matches this form's
                        // module type exactly. A 4150 file, for example, is refused by a 4168
                        // form.
                        if (xmlDataset.DataSetName != "CFG_" + m_Adam4000Type.ToString())
                        {
                            MessageBox.Show("The file is illegal!\nPlease select the configuration file of " + m_Adam4000Type.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }

                        DataTable dt;
                        DataRow dr;
                        // "0" is the timeout passed to ApplyWDT when the Module table has no
                        // WDTTimeout column.
                        string WDTTimeout = "0";

                        dt = xmlDataset.Tables["Module"];
                        if (dt != null)
                        {
                            if (dt.Columns.Contains("WDTTimeout"))
                                WDTTimeout = dt.Rows[0]["WDTTimeout"].ToString();

                            // Baud rate, checksum, protocol and Modbus setting are taken from the
                            // file only when m_iAddr is 0. Otherwise the current UI selections are
                            // applied again and the file's values are ignored.
                            if (m_iAddr == 0)
                            {
                                ApplyModule(Convert.ToInt32(dt.Rows[0]["Baudrate"].ToString()),
                                    Convert.ToBoolean(dt.Rows[0]["Checksum"].ToString()),
                                    Convert.ToInt32(dt.Rows[0]["Protocol"].ToString()),
                                    Convert.ToInt32(dt.Rows[0]["ModbusOnly"].ToString()),
                                    false);
                            }
                            else
                            {
                                MessageBox.Show("Basic module setting can only be set at initial mode.\nEx: Baudrate, Checksum, Protocol, Dataformat", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                ApplyModule(cbxBaud.SelectedIndex,
                                    chkboxChecksum.Checked,
                                    cbxProtocol.SelectedIndex,
                                    cbxCOMSetting.SelectedIndex,
                                    false);
                            }
                        }

                        Update();

                        // The bar steps through 20, 40, 60, 80 and 100 between the groups. These
                        // are progress markers only, not a measure of work done.
                        frmPrompt.Show();
                        frmPrompt.IncreaseBar(20);
                        frmPrompt.Update();
                        frmPrompt.IncreaseBar(40);
                        frmPrompt.Update();

                        if ((m_Adam4000Type == Adam4000Type.Adam4050) ||
                            (m_Adam4000Type == Adam4000Type.Adam4055) ||
                            (m_Adam4000Type == Adam4000Type.Adam4056S) ||
                            (m_Adam4000Type == Adam4000Type.Adam4056SO) ||
                            (m_Adam4000Type == Adam4000Type.Adam4060) ||
                            (m_Adam4000Type == Adam4000Type.Adam4068) ||
                            (m_Adam4000Type == Adam4000Type.Adam4069) ||
                            (m_Adam4000Type == Adam4000Type.Adam4150) ||
                            (m_Adam4000Type == Adam4000Type.Adam4168))
                        {
                            // The mask length comes from the file's column count, not from
                            // m_iDOTotal.
                            dt = xmlDataset.Tables["WDTMask"];
                            if (dt != null)
                            {
                                bool[] bData = new bool[dt.Columns.Count];
                                dr = dt.Rows[0];
                                for (int i = 0; i < dt.Columns.Count; i++)
                                {
                                    // Convert.ToBoolean accepts the "True" and "False" strings
                                    // written on save. Any other text throws and ends the load in
                                    // the catch block.
                                    bData[i] = Convert.ToBoolean(dr[i]);
                                }

                                ApplyWDT(WDTTimeout, bData, false);
                            }

                            Update();
                        }

                        frmPrompt.IncreaseBar(60);
                        frmPrompt.Update();

                        if (m_Adam4000Type == Adam4000Type.Adam4051)
                        {
                            // For the 4051 the 16-entry invert mask is applied. A file without an
                            // InvertMask table leaves the device as it is.
                            dt = xmlDataset.Tables["InvertMask"];
                            if (dt != null)
                            {
                                bool[] bData = new bool[dt.Columns.Count];
                                dr = dt.Rows[0];
                                for (int i = 0; i < dt.Columns.Count; i++)
                                {
                                    bData[i] = Convert.ToBoolean(dr[i]);
                                }

                                ApplyInvert(bData, false);
                            }
                        }

                        frmPrompt.IncreaseBar(80);
                        frmPrompt.Update();

                        if ((m_Adam4000Type == Adam4000Type.Adam4150) ||
                            (m_Adam4000Type == Adam4000Type.Adam4168))
                        {
                            // These flags record which groups are complete in the file. The arrays
                            // stay null for groups the file lacks.
                            bool applyDio = false;
                            bool applyDOIO = false;
                            byte[] byDIConfig = null;
                            Int64[] lHigh = null;
                            Int64[] lLow = null;
                            byte[] byDOConfig = null;
                            Int64[] lPulseHigh = null;
                            Int64[] lPulseLow = null;
                            Int64[] lDelayHigh = null;
                            Int64[] lDelayLow = null;

                            // All three DI tables must be present before any of them is parsed. If
                            // any is missing, the DI arrays stay null.
                            if ((xmlDataset.Tables["DIConfig"] != null) &&
                                (xmlDataset.Tables["DI_lHigh"] != null) &&
                                (xmlDataset.Tables["DI_lLow"] != null))
                            {
                                applyDio = true;
                                dt = xmlDataset.Tables["DIConfig"];
                                if (dt != null)
                                {
                                    byDIConfig = new byte[dt.Columns.Count];
                                    dr = dt.Rows[0];
                                    for (int i = 0; i < dt.Columns.Count; i++)
                                    {
                                        byDIConfig[i] = Convert.ToByte(dr[i]);
                                    }
                                }

                                dt = xmlDataset.Tables["DI_lHigh"];
                                if (dt != null)
                                {
                                    lHigh = new Int64[dt.Columns.Count];
                                    dr = dt.Rows[0];
                                    for (int i = 0; i < dt.Columns.Count; i++)
                                    {
                                        lHigh[i] = Convert.ToInt64(dr[i]);
                                    }
                                }

                                dt = xmlDataset.Tables["DI_lLow"];
                                if (dt != null)
                                {
                                    lLow = new Int64[dt.Columns.Count];
                                    dr = dt.Rows[0];
                                    for (int i = 0; i < dt.Columns.Count; i++)
                                    {
                                        lLow[i] = Convert.ToInt64(dr[i]);
                                    }
                                }
                            }

                            // The five DO tables work the same way: all or nothing.
                            if ((xmlDataset.Tables["DOConfig"] != null) &&
                                (xmlDataset.Tables["DO_lPulseHigh"] != null) &&
                                (xmlDataset.Tables["DO_lPulseLow"] != null) &&
                                (xmlDataset.Tables["DO_lDelayHigh"] != null) &&
                                (xmlDataset.Tables["DO_lDelayLow"] != null))
                            {
                                applyDOIO = true;

                                dt = xmlDataset.Tables["DOConfig"];
                                if (dt != null)
                                {
                                    byDOConfig = new byte[dt.Columns.Count];
                                    dr = dt.Rows[0];
                                    for (int i = 0; i < dt.Columns.Count; i++)
                                    {
                                        byDOConfig[i] = Convert.ToByte(dr[i]);
                                    }
                                }

                                dt = xmlDataset.Tables["DO_lPulseHigh"];
                                if (dt != null)
                                {
                                    lPulseHigh = new Int64[dt.Columns.Count];
                                    dr = dt.Rows[0];
                                    for (int i = 0; i < dt.Columns.Count; i++)
                                    {
                                        lPulseHigh[i] = Convert.ToInt64(dr[i]);
                                    }
                                }

                                dt = xmlDataset.Tables["DO_lPulseLow"];
                                if (dt != null)
                                {
                                    lPulseLow = new Int64[dt.Columns.Count];
                                    dr = dt.Rows[0];
                                    for (int i = 0; i < dt.Columns.Count; i++)
                                    {
                                        lPulseLow[i] = Convert.ToInt64(dr[i]);
                                    }
                                }

                                dt = xmlDataset.Tables["DO_lDelayHigh"];
                                if (dt != null)
                                {
                                    lDelayHigh = new Int64[dt.Columns.Count];
                                    dr = dt.Rows[0];
                                    for (int i = 0; i < dt.Columns.Count; i++)
                                    {
                                        lDelayHigh[i] = Convert.ToInt64(dr[i]);
                                    }
                                }

                                dt = xmlDataset.Tables["DO_lDelayLow"];
                                if (dt != null)
                                {
                                    lDelayLow = new Int64[dt.Columns.Count];
                                    dr = dt.Rows[0];
                                    for (int i = 0; i < dt.Columns.Count; i++)
                                    {
                                        lDelayLow[i] = Convert.ToInt64(dr[i]);
                                    }
                                }
                            }

                            // When only the DI group is present, the DO arrays are null.
                            // ApplyDIOConfiguration then writes the DI settings for a 4150 and
                            // returns false.
                            if (applyDio || applyDOIO)
                            {
                                if (this.ApplyDIOConfiguration(byDIConfig, lHigh, lLow, byDOConfig, lPulseHigh, lPulseLow, lDelayHigh, lDelayLow))
                                    m_bIsRefreshDIOConfiguration = false;
                                else
                                    MessageBox.Show("ApplyDIOConfiguration() failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }

                            Update();

                            // Each grouping flag becomes one '0' or '1' in the PD command. After a
                            // successful write, RefreshGroupingStatus updates the display.
                            if (xmlDataset.Tables["DO_GroupEnabled"] != null)
                            {
                                dt = xmlDataset.Tables["DO_GroupEnabled"];
                                if (dt != null)
                                {
                                    bool[] bData = new bool[dt.Columns.Count];
                                    dr = dt.Rows[0];
                                    for (int i = 0; i < dt.Columns.Count; i++)
                                    {
                                        bData[i] = Convert.ToBoolean(dr[i]);
                                    }

                                    if (SetDoGroupingStatus(bData))
                                    {
                                        RefreshGroupingStatus();
                                    }
                                    else
                                        MessageBox.Show("SetDoGroupingStatus() failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }

                            Update();
                        }

                        // KLV is restored for these four types only, and only when the file has a
                        // DO_KeepLastValue table.
                        if ((m_Adam4000Type == Adam4000Type.Adam4150) ||
                            (m_Adam4000Type == Adam4000Type.Adam4050) ||
                            (m_Adam4000Type == Adam4000Type.Adam4168) ||
                            (m_Adam4000Type == Adam4000Type.Adam4060))
                        {
                            bool[] bKeepLastValue = null;
                            if (xmlDataset.Tables["DO_KeepLastValue"] != null)
                            {
                                dt = xmlDataset.Tables["DO_KeepLastValue"];
                                bKeepLastValue = new bool[dt.Columns.Count];
                                dr = dt.Rows[0];
                                for (int i = 0; i < dt.Columns.Count; i++)
                                {
                                    bKeepLastValue[i] = Convert.ToBoolean(dr[i]);
                                }
                            }

                            if (bKeepLastValue != null)
                            {
                                // Each type has its own gate: the 4050 needs
                                // m_keepLastValueControl to exist; the 4150 needs UtClass.ChkFwSup
                                // to return 1 for 4.08f; the 4060 and 4168 need it to return 1 for
                                // 4.04f.
                                if (m_Adam4000Type == Adam4000Type.Adam4050)
                                {
                                    if (m_keepLastValueControl != null)
                                    {
                                        ApplyKLV(bKeepLastValue, false);
                                    }
                                }
                                else if (m_Adam4000Type == Adam4000Type.Adam4150)
                                {
                                    if (UtClass.ChkFwSup(ref adamCom, m_iAddr, 4.08f) == 1)
                                        this.ApplyKLV(bKeepLastValue, false);
                                }
                                else if (m_Adam4000Type == Adam4000Type.Adam4060)
                                {
                                    if (UtClass.ChkFwSup(ref adamCom, m_iAddr, 4.04f) == 1)
                                        this.ApplyKLV(bKeepLastValue, false);
                                }
                                else if (m_Adam4000Type == Adam4000Type.Adam4168)
                                {
                                    if (UtClass.ChkFwSup(ref adamCom, m_iAddr, 4.04f) == 1)
                                        this.ApplyKLV(bKeepLastValue, false);
                                }

                            }

                            Update();
                        }

                        // The prompt is closed only on the success path. The catch block does the
                        // same after an exception.
                        frmPrompt.IncreaseBar(100);
                        frmPrompt.Update();

                        if (frmPrompt != null)
                        {
                            frmPrompt.Close();
                            frmPrompt = null;
                        }
                    }
                }
                catch (Exception exc)
                {
                    // Parse errors, missing rows and device exceptions all end up here. Groups
                    // already applied before the exception stay applied.
                    string showMsg = exc.Message;
                    string caption = "Exception";
                    MessageBox.Show(showMsg, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);

                    if (frmPrompt != null)
                    {
                        frmPrompt.Close();
                        frmPrompt = null;
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// Reads one diagnostic flag per DO group with the raw "$aa7" command. It returns false,
        /// with a null array, when the reply does not start with '!' or carries no flags.
        /// </summary>
        private bool GetDoDiagnosticStatus(out bool[] o_bAbnormal)
        {
            string sendString = "";
            string receiveString = "";
            o_bAbnormal = null;

            sendString = "$" + m_iAddr.ToString("X02") + "7" + "\r";
            System.Threading.Thread.Sleep(100);
            if (adamCom.AdamTransaction(sendString, out receiveString))
            {
                if (receiveString.IndexOf("!") == 0)
                {
                    // The first three characters and one trailing character are not flags. For
                    // example, the 8-character reply "!011010\r" gives iLen 4, and indices 3 to 6
                    // give true, false, true, false.
                    int iLen = receiveString.Length - 4;
                    if (iLen > 0)
                    {
                        o_bAbnormal = new bool[(iLen)];
                        for (int i = 0; i < iLen; i++)
                        {
                            o_bAbnormal[i] = (receiveString.Substring(i + 3, 1) == "1");
                        }

                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Reads the grouping flags with "$aaPD". The reply is decoded the same way as in
        /// GetDoDiagnosticStatus: skip three leading characters and one trailing character, and
        /// treat each "1" as true.
        /// </summary>
        private bool GetDoGroupingStatus(out bool[] o_bGrouping)
        {
            string sendString = "";
            string receiveString = "";
            o_bGrouping = null;

            sendString = "$" + m_iAddr.ToString("X02") + "PD" + "\r";
            System.Threading.Thread.Sleep(100);
            if (adamCom.AdamTransaction(sendString, out receiveString))
            {
                if (receiveString.IndexOf("!") == 0)
                {
                    int iLen = receiveString.Length - 4;
                    if (iLen > 0)
                    {
                        o_bGrouping = new bool[(iLen)];
                        for (int i = 0; i < iLen; i++)
                        {
                            o_bGrouping[i] = (receiveString.Substring(i + 3, 1) == "1");
                        }

                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Writes one '0' or '1' per entry after "#aaPD". For example, address 2 with true, false,
        /// true, true sends "#02PD1011\r". A null array throws before anything is sent.
        /// </summary>
        private bool SetDoGroupingStatus(bool[] i_bGrouping)
        {
            string sendString = "";
            string receiveString = "";
            sendString = "#" + m_iAddr.ToString("X02") + "PD";
            for (int i = 0; i < i_bGrouping.Length; i++)
            {
                if (i_bGrouping[i])
                    sendString += "1";
                else
                    sendString += "0";
            }
            sendString += "\r";
            System.Threading.Thread.Sleep(100);
            if (adamCom.AdamTransaction(sendString, out receiveString))
            {
                // Only a reply starting with '!' counts as success.
                if (receiveString.IndexOf("!") == 0)
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Reads one digit per position with "$aaPC". Only the leading '!' and one trailing
        /// character are skipped. For example, "!0312\r" gives iLen 4 and the values 0, 3, 1, 2.
        /// </summary>
        private bool GetDioGroupingValue(out int[] o_iValue)
        {
            string sendString = "";
            string receiveString = "";
            o_iValue = null;

            sendString = "$" + m_iAddr.ToString("X02") + "PC" + "\r";
            System.Threading.Thread.Sleep(100);
            if (adamCom.AdamTransaction(sendString, out receiveString))
            {
                if (receiveString.IndexOf("!") == 0)
                {
                    int iLen = receiveString.Length - 2; // 2 = !\r
                    if (iLen > 0)
                    {
                        o_iValue = new int[(iLen)];
                        for (int i = 0; i < iLen; i++)
                        {
                            // Each character is parsed as an integer on its own, so any non-digit
                            // in the reply throws a FormatException instead of returning false.
                            o_iValue[i] = System.Convert.ToInt32(receiveString.Substring(i + 1, 1));
                        }

                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Builds the same kind of bit string as SetDoGroupingStatus but with the PC command. For
        /// example, address 1 with false, true sends "#01PC01\r".
        /// </summary>
        private bool SetDoGroupingValue(bool[] i_bValue)
        {
            string sendString = "";
            string receiveString = "";
            sendString = "#" + m_iAddr.ToString("X02") + "PC";
            for (int i = 0; i < i_bValue.Length; i++)
            {
                if (i_bValue[i])
                    sendString += "1";
                else
                    sendString += "0";
            }
            sendString += "\r";
            System.Threading.Thread.Sleep(100);
            if (adamCom.AdamTransaction(sendString, out receiveString))
            {
                if (receiveString.IndexOf("!") == 0)
                    return true;
            }

            return false;
        }

        //Keep last value*******************************

        private void btnApplyKLV_Click(object sender, System.EventArgs e)
        {
            // The KLV mask gets one entry per control in m_keepLastValueControl, so its length
            // follows the controls on the form, not m_iDOTotal.
            bool[] bKeepLastValue = new bool[m_keepLastValueControl.Count];

            // timer1 is stopped before the apply and started again afterward.
            this.timer1.Enabled = false;
            for (int i = 0; i < m_keepLastValueControl.Count; i++)
            {
                // Every entry in m_keepLastValueControl must be a CheckBox, or this cast throws.
                bKeepLastValue[i] = ((CheckBox)m_keepLastValueControl[i]).Checked;
            }
            ApplyKLV(bKeepLastValue, true);
            this.timer1.Enabled = true;
        }

        /// <summary>
        /// Turns four per-pair diagnostic flags into one status line for display. Any other array
        /// length gives an empty status and false.
        /// </summary>
        private bool CheckGroupingDoDiagnosticStatus(bool[] bData, out string status)
        {
            string strChanngels = "";
            bool bReturn = false;

            if (bData.Length == 4)
            {
                // Each true flag adds the label of its channel pair, separated by commas. For
                // example, true, false, false, true gives "[DO0~DO1,DO6~DO7] abnormal".
                if (bData[0])
                    strChanngels = "DO0~DO1";
                if (bData[1])
                {
                    if (strChanngels.Length > 0)
                        strChanngels += ",";
                    strChanngels += "DO2~DO3";
                }
                if (bData[2])
                {
                    if (strChanngels.Length > 0)
                        strChanngels += ",";
                    strChanngels += "DO4~DO5";
                }
                if (bData[3])
                {
                    if (strChanngels.Length > 0)
                        strChanngels += ",";
                    strChanngels += "DO6~DO7";
                }

                // "All normal" appears only when all four flags are false.
                if (strChanngels.Length > 0)
                    strChanngels = "[" + strChanngels + "] abnormal";
                else
                    strChanngels = "All normal";

                bReturn = true;
            }

            status = strChanngels;
            return bReturn;
        }
    }
}
