/*
 * Saves the module's digital input settings (filter widths, watchdog mask and invert mask) to an
 * XML file as a DataSet, and loads such a file back and writes its values to the device. Saving
 * builds one DataTable per setting group, and adds a high-word invert table only when the module
 * has more than 16 channels. Loading first checks that the DataSet name matches "CFG_" plus the
 * module type. It then applies the settings in order: the filter through ApplyDIFilter when its
 * group box is visible, the watchdog mask through ApplyWDT, and the invert mask through
 * ApplyInvert.
 */
namespace Advantech.AdamForm
{
    using Advantech.Adam;
    using Advantech.IOUserCtl;
    using System;
    using System.Data;
    using System.Threading;
    using System.Windows.Forms;

    public partial class FormAdam50XXDIO : Form
    {
        /// <summary>
        /// Parses both widths and writes them to the device only if each fits in 16 bits, since
        /// they are cast to ushort. Text like "70000" fails the range check, while "-1" or "abc"
        /// makes Convert.ToUInt32 throw, which is caught. Either way the range error is shown and
        /// the device is not touched.
        /// </summary>
        private void ApplyDIFilter(string strCntLow, string strCntHigh)
        {
            uint uCntLow = 0;
            uint uCntHigh = 0;
            bool bRet = false;
            try
            {
                uCntLow = Convert.ToUInt32(strCntLow);
                uCntHigh = Convert.ToUInt32(strCntHigh);
                if ((((uCntLow >= 0) && (uCntLow <= 0xffff)) && (uCntHigh >= 0)) && (uCntHigh <= 0xffff))
                {
                    bRet = true;
                }
                else
                {
                    bRet = false;
                }
            }
            catch
            {
                bRet = false;
            }
            if (bRet)
            {
                // A non-null adamCom selects the call addressed by m_iAddr; otherwise the adamUDP
                // connection is used. Both calls pass the slot, then the high width, then the low
                // width.
                if (this.adamCom != null)
                {
                    bRet = this.adamCom.DigitalInput(this.m_iAddr).SetDigitalFilterMiniSignalWidth(this.m_iSlot, (ushort) uCntHigh, (ushort) uCntLow);
                }
                else
                {
                    bRet = this.adamUDP.DigitalInput().SetDigitalFilterMiniSignalWidth(this.m_iSlot, (ushort) uCntHigh, (ushort) uCntLow);
                }
                if (bRet)
                {
                    // Waits 100 ms after a successful write before RefreshDiFilter runs.
                    Thread.Sleep(100);
                    MessageBox.Show("Set digital filter width done!", "Information");
                    this.RefreshDiFilter();
                }
                else
                {
                    MessageBox.Show("Set digital filter width failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                }
            }
            else
            {
                MessageBox.Show("Value range : 0 ~ 65535", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.Filter = "xml files (*.xml)|*.xml";
            dialog.FilterIndex = 2;
            dialog.RestoreDirectory = true;
            // The same "CFG_" plus module type string names the DataSet below, and btnLoad_Click
            // compares against that name to reject files from other module types.
            dialog.FileName = "CFG_" + this.m_Adam5000Type.ToString();
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    DataSet dataSet = new DataSet("CFG_" + this.m_Adam5000Type.ToString());
                    DataTable table = new DataTable("Module");
                    table.Columns.Add("DiFilterLow");
                    table.Columns.Add("DiFilterHigh");
                    DataRow row = table.NewRow();
                    // The widths are stored as text, and loading passes them back as strings to
                    // ApplyDIFilter for parsing.
                    row["DiFilterLow"] = this.m_iDiFilterLow.ToString();
                    row["DiFilterHigh"] = this.m_iDiFilterHigh.ToString();
                    table.Rows.Add(row);
                    dataSet.Tables.Add(table);
                    table = new DataTable("WDTMask");
                    // Always writes 16 watchdog columns, Ch0 to Ch15, so m_bWDT needs at least 16
                    // entries; a shorter array throws and is reported by the catch below.
                    for (int i = 0; i < 0x10; i++)
                    {
                        table.Columns.Add("Ch" + i.ToString());
                    }
                    row = table.NewRow();
                    for (int j = 0; j < table.Columns.Count; j++)
                    {
                        // bool.ToString gives "True" or "False", which Convert.ToBoolean parses
                        // back on load.
                        row[j] = this.m_bWDT[j].ToString();
                    }
                    table.Rows.Add(row);
                    dataSet.Tables.Add(table);
                    table = new DataTable("InvertMask");
                    for (int k = 0; k < 0x10; k++)
                    {
                        table.Columns.Add("Ch" + k.ToString());
                    }
                    row = table.NewRow();
                    for (int m = 0; m < table.Columns.Count; m++)
                    {
                        row[m] = this.m_bInvert[m].ToString();
                    }
                    table.Rows.Add(row);
                    dataSet.Tables.Add(table);
                    // With more than 16 channels, for example 32, entries 16 to 31 of m_bInvert go
                    // into columns Ch16 to Ch31 of a separate table.
                    if (this.m_iChTotal > 0x10)
                    {
                        table = new DataTable("InvertMaskHighWord");
                        for (int n = 0; n < 0x10; n++)
                        {
                            table.Columns.Add("Ch" + (n + 0x10).ToString());
                        }
                        row = table.NewRow();
                        for (int num6 = 0; num6 < table.Columns.Count; num6++)
                        {
                            row[num6] = this.m_bInvert[num6 + 0x10].ToString();
                        }
                        table.Rows.Add(row);
                        dataSet.Tables.Add(table);
                    }
                    Cursor.Current = Cursors.WaitCursor;
                    ClassBasicFcn.SaveXmlDataset(dialog.FileName, ref dataSet);
                    Cursor.Current = Cursors.Default;
                }
                catch (Exception exception)
                {
                    string message = exception.Message;
                    string caption = "Exception";
                    MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                }
            }
        }

        private void btnLoad_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "xml files (*.xml)|*.xml";
            dialog.FilterIndex = 0;
            dialog.RestoreDirectory = true;
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    DataSet dataSet;
                    // If GetXmlDataset returns false, nothing is applied and no message is shown
                    // here.
                    if (ClassBasicFcn.GetXmlDataset(dialog.FileName, out dataSet))
                    {
                        // A file saved for another module type has a different DataSetName, so it
                        // is rejected before any setting reaches the device.
                        if (dataSet.DataSetName != ("CFG_" + this.m_Adam5000Type.ToString()))
                        {
                            MessageBox.Show("The file is illegal!\nPlease select the configuration file of " + this.m_Adam5000Type.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                        }
                        else
                        {
                            DataTable table;
                            // The Module table is read only while the filter group box is visible;
                            // otherwise the saved widths are ignored.
                            if (this.gbxDIFIlter.Visible)
                            {
                                table = dataSet.Tables["Module"];
                                if (table != null)
                                {
                                    // Only the first row is used. An empty table makes Rows[0]
                                    // throw, and the catch at the end reports it.
                                    this.ApplyDIFilter(table.Rows[0]["DiFilterLow"].ToString(), table.Rows[0]["DiFilterHigh"].ToString());
                                }
                                // Repaints the form after the filter step, before the next device
                                // write begins.
                                this.Update();
                            }
                            table = dataSet.Tables["WDTMask"];
                            if (table != null)
                            {
                                // The array length follows the file's column count, not
                                // m_iChTotal, so ApplyWDT receives as many bits as the file holds.
                                bool[] bits = new bool[table.Columns.Count];
                                DataRow row = table.Rows[0];
                                for (int i = 0; i < table.Columns.Count; i++)
                                {
                                    bits[i] = Convert.ToBoolean(row[i]);
                                }
                                this.ApplyWDT(bits);
                            }
                            this.Update();
                            // sourceArray stays null when the module has 16 or fewer channels or
                            // the file has no high-word table, and ApplyInvert is then called with
                            // null as its second argument.
                            bool[] values = null;
                            bool[] sourceArray = null;
                            table = dataSet.Tables["InvertMask"];
                            if (table != null)
                            {
                                values = new bool[table.Columns.Count];
                                DataRow row2 = table.Rows[0];
                                for (int j = 0; j < table.Columns.Count; j++)
                                {
                                    values[j] = Convert.ToBoolean(row2[j]);
                                }
                            }
                            if (this.m_iChTotal > 0x10)
                            {
                                table = dataSet.Tables["InvertMaskHighWord"];
                                if (table != null)
                                {
                                    sourceArray = new bool[table.Columns.Count];
                                    DataRow row3 = table.Rows[0];
                                    for (int k = 0; k < table.Columns.Count; k++)
                                    {
                                        sourceArray[k] = Convert.ToBoolean(row3[k]);
                                    }
                                }
                            }
                            // The invert mask is applied only when the low-word table exists; a
                            // high-word table on its own is read but never applied.
                            if (values != null)
                            {
                                this.ApplyInvert(values, sourceArray);
                            }
                        }
                    }
                }
                catch (Exception exception)
                {
                    // Errors such as non-boolean text in a mask column land here. Any filter or
                    // watchdog write already made stays on the device, because the steps run one
                    // after another.
                    string message = exception.Message;
                    string caption = "Exception";
                    MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                }
            }
        }
    }
}
