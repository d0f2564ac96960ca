/*
 * Shows a per-channel grid for adjusting a module's cold-junction offsets and writes the user's
 * entries back to the device. Each constructor records one of three routes: a slot on a serial
 * AdamCom, a 4000-series model on AdamCom with the slot set to -1, or a slot over an AdamSocket.
 * FormInitial then builds the grid, reads the stored offsets into m_offset and enables the
 * caller's timer. The offset column holds increments that Apply adds to m_offset before writing,
 * except on the 4118 route. After any successful write, RefreshOffsetValue re-reads the device and
 * resets every entry to zero, and closing the form disables the timer again.
 */
using Advantech.Adam;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Advantech.AdamForm
{
    // Cold Junction Calibration for any models with maxChCount and display format
    // iSlot - IO Module Slot No
    public class FormCJCCalibrationMultiCh5018 : Form
    {
        /// <summary>
        /// Limit on the sum of stored and entered bias for each channel on the Adam14018 route;
        /// Apply refuses any channel whose sum falls outside -25.5 to 25.5.
        /// </summary>
        private const float CJC5018MaxValue = 25.5f;

        /// <summary>
        /// Serial connection; when non-null it selects the AdamCom branches in every read and
        /// write, otherwise the AdamSocket branch is used.
        /// </summary>
        Adam.AdamCom m_adamCom;
        Adam.AdamSocket m_adamUDP;
        int m_iAddr;
        /// <summary>
        /// Slot of the module. The second constructor sets it to -1 to select the model-specific
        /// branches, and on the socket route a negative slot leaves every operation reporting
        /// failure.
        /// </summary>
        int m_iSlot;
        int m_maxChCount;
        /// <summary>
        /// Timer owned by the caller; FormInitial enables it and FormClosing disables it.
        /// </summary>
        Timer m_timer;
        /// <summary>
        /// Text of the offset cell captured in CellBeginEdit so that CellEndEdit can restore it.
        /// </summary>
        string originalOffsetValue;

        /// <summary>
        /// Offsets last read from or written to the device, one per channel; it is null after a
        /// failed read, which makes Apply stop with an error.
        /// </summary>
        float[] m_offset;
        /// <summary>
        /// Numeric format string used for every value shown in the grid, including the zero placed
        /// in each offset cell.
        /// </summary>
        string m_dataFormat;
        /// <summary>
        /// Read only when m_iSlot is -1; Adam4118 and Adam14018 are the two models with branches.
        /// </summary>
        Adam4000Type m_adam4000Type;

        private IContainer components = null;
        private DataGridView dgvCalibration;
        private Button btnApply;
        private Button btnClose;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private Button btnCopyToAll;
        private DataGridViewTextBoxColumn ColCh;
        private DataGridViewTextBoxColumn ColumnCjCTemp;
        private DataGridViewTextBoxColumn ColCurrDeg;
        private DataGridViewTextBoxColumn ColPostCorrectionValue;
        private Button btnResetToFactory;

        /// <summary>
        /// Column positions in the grid; they match the order in which InitializeComponent adds
        /// ColCh, ColumnCjCTemp, ColCurrDeg and ColPostCorrectionValue.
        /// </summary>
        private enum ColIdx
        {
            Ch = 0,
            CJCValue,
            MeasuredTemperature,
            Offset
        }

        /// <summary>
        /// The module in slot iSlot of an ADAM-5000 on a serial port: this form uses the slot-based AdamCom calls.
        /// </summary>
        public FormCJCCalibrationMultiCh5018(AdamCom adamCom, int iAddr, int iSlot, Timer timer, int chCount, string dataFormat)
        {
            m_adamCom = adamCom;
            m_iAddr = iAddr;
            m_iSlot = iSlot;
            m_timer = timer;
            m_maxChCount = chCount;
            m_dataFormat = dataFormat;

            FormInitial();
        }

        /// <summary>
        /// Constructor for a 4000-series module at iAddr on a serial port; m_iSlot is set to -1 so
        /// that every operation takes the model-specific branch.
        /// </summary>
        public FormCJCCalibrationMultiCh5018(AdamCom adamCom, Adam4000Type adam4000Type, int iAddr, Timer timer, int chCount, string dataFormat)
        {
            m_adamCom = adamCom;
            m_iAddr = iAddr;
            m_timer = timer;
            m_maxChCount = chCount;
            m_dataFormat = dataFormat;

            m_adam4000Type = adam4000Type;
            m_iSlot = -1;

            FormInitial();

            // Reset to Factory has no Adam4118 branch and would only report failure, so its button
            // is hidden for that model.
            if (m_adam4000Type == Adam4000Type.Adam4118)
            {
                btnResetToFactory.Visible = false;
            }
        }

        /// <summary>
        /// Constructor for a module in slot iSlot reached over an AdamSocket; m_iAddr stays 0 and
        /// is not used on this route.
        /// </summary>
        public FormCJCCalibrationMultiCh5018(AdamSocket adamUDP, int iSlot, Timer timer, int chCount, string dataFormat)
        {
            m_adamUDP = adamUDP;
            m_timer = timer;
            m_maxChCount = chCount;
            m_iSlot = iSlot;
            m_dataFormat = dataFormat;

            FormInitial();
        }

        /// <summary>
        /// The grid must have its columns and m_maxChCount rows before RefreshOffsetValue writes
        /// into them, and the timer is enabled last, after the grid exists.
        /// </summary>
        public void FormInitial()
        {
            InitializeComponent();

            InitializeFormTitleAndPosition();
            InitDataGridViewColumn();
            InitDataGridViewRow();

            RefreshOffsetValue();

            m_timer.Enabled = true;//start to get information of current degree
        }

        private void InitializeFormTitleAndPosition()
        {
            // Start Position
            this.StartPosition = FormStartPosition.CenterScreen;

            this.Text = "User offset Setting";
        }

        /// <summary>
        /// All rows are added first and then filled with the channel number and a zero formatted
        /// with m_dataFormat. As a result, GetOffsetValues can parse every row even when the device
        /// read fails.
        /// </summary>
        private void InitDataGridViewRow()
        {
            dgvCalibration.Rows.Clear();
            for (int i = 0; i < m_maxChCount; ++i)
            {
                dgvCalibration.Rows.Add();
            }
            for (int i = 0; i < m_maxChCount; ++i)
            {
                dgvCalibration.Rows[i].Cells[(int)ColIdx.Ch].Value = i;
                dgvCalibration.Rows[i].Cells[(int)ColIdx.Offset].Value = 0.ToString(m_dataFormat);
            }
        }

        /// <summary>
        /// dValue[i] goes to row i, so the array must be no longer than m_maxChCount.
        /// </summary>
        public void RefreshMeasuredValue(double[] dValue)
        {
            for (int i = 0; i < dValue.Length; ++i)
            {
                dgvCalibration.Rows[i].Cells[(int)ColIdx.MeasuredTemperature].Value = dValue[i].ToString(m_dataFormat);
            }
        }

        /// <summary>
        /// Same row-by-index rule as RefreshMeasuredValue, written to the CJC column.
        /// </summary>
        public void RefreshCjcTemperature(float[] dValue)
        {
            for (int i = 0; i < dValue.Length; ++i)
            {
                dgvCalibration.Rows[i].Cells[(int)ColIdx.CJCValue].Value = dValue[i].ToString(m_dataFormat);
            }
        }

        /// <summary>
        /// Reads the stored offsets into m_offset by route. A slot on either connection reads them
        /// in one GetCJCOffset call, the Adam4118 branch reads nothing and uses zeros, and the
        /// Adam14018 branch reads each channel's bias with GetBiasValue, stopping at the first
        /// failure. A serial connection with neither model, or a socket with a negative slot,
        /// leaves bRet false.
        /// </summary>
        private void RefreshOffsetValue()
        {
            bool bRet = false;
            if (m_adamCom != null)
            {
                if (m_iSlot >= 0)
                {
                     bRet = m_adamCom.AnalogInput(m_iAddr).GetCJCOffset(m_iSlot, out m_offset);
                }
                else
                {                   
                 if (m_adam4000Type == Adam4000Type.Adam4118)
                    {
                        m_offset = new float[m_maxChCount];
                        for (ushort i = 0; i < m_maxChCount; i++)
                        {
                            m_offset[i] = 0;
                        }
                        bRet = true;
                    }
                    else if (m_adam4000Type == Adam4000Type.Adam14018)
                    {
                        m_offset = new float[m_maxChCount];
                        for (ushort i = 0; i < m_maxChCount; i++)
                        {
                            bRet = m_adamCom.AnalogInput(m_iAddr).GetBiasValue(i, out m_offset[i]);
                            if (!bRet)
                                break;
                        }
                    }
                }                
            }
            else if (m_iSlot >= 0)
            {
                bRet = m_adamUDP.AnalogInput().GetCJCOffset(m_iSlot, out m_offset);
            }

            if (!bRet)
            {
                // Without the stored offsets Apply has nothing to add the entries to.
                m_offset = null;
                MessageBox.Show("GetCJCOffset failed", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                return;
            }

            // Each returned channel shows 0 rather than its stored value, because the offset
            // column holds the increment that Apply adds to m_offset. For example, with 1.5 stored
            // and 0.5 applied, the device holds 2.0 and the cell goes back to 0.
            int Offset = 0;
            for (int i = 0; i < m_offset.Length; ++i)
            {
                dgvCalibration.Rows[i].Cells[(int)ColIdx.Offset].Value = Offset.ToString(m_dataFormat);
            }
        }

        /// <summary>
        /// Runs after InitializeComponent, so these settings override the designer's: the CJC
        /// column becomes read-only and the offset column, read-only in the designer, becomes
        /// editable.
        /// </summary>
        private void InitDataGridViewColumn()
        {
            // appearance
            dgvCalibration.DefaultCellStyle.Font = new Font("Arial", 8, FontStyle.Regular);
            dgvCalibration.ColumnHeadersDefaultCellStyle.Font = new Font("Arial", 8, FontStyle.Regular);
            dgvCalibration.EnableHeadersVisualStyles = false;//important
            dgvCalibration.AllowUserToResizeColumns = false;
            dgvCalibration.AllowUserToAddRows = false;
            dgvCalibration.AllowUserToResizeRows = false;
            dgvCalibration.AllowUserToResizeColumns = false;
            dgvCalibration.Columns[(int)ColIdx.Ch].DefaultCellStyle.BackColor = Color.LightGray;
            dgvCalibration.Columns[(int)ColIdx.CJCValue].DefaultCellStyle.BackColor = Color.LightGray;
            dgvCalibration.Columns[(int)ColIdx.MeasuredTemperature].DefaultCellStyle.BackColor = Color.LightGray;
            dgvCalibration.Columns[(int)ColIdx.Offset].DefaultCellStyle.BackColor = Color.White;
            dgvCalibration.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.EnableResizing;
            dgvCalibration.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            // column's property
            dgvCalibration.Columns[(int)ColIdx.Ch].ReadOnly = true;
            dgvCalibration.Columns[(int)ColIdx.CJCValue].ReadOnly = true;
            dgvCalibration.Columns[(int)ColIdx.MeasuredTemperature].ReadOnly = true;
            dgvCalibration.Columns[(int)ColIdx.Offset].ReadOnly = false;


        }

        /// <summary>
        /// Uses the row of the first selected cell as the source channel and passes it to
        /// FormCJCCaliCopyTo with the current entries. On OK, it writes the dialog's Offset array
        /// into the offset column. Only the grid changes; nothing reaches the device until Apply,
        /// and nothing happens when no cell is selected.
        /// </summary>
        private void btnCopyToAll_Click(object sender, EventArgs e)
        {
            float[] iOffset = GetOffsetValues();

            if (dgvCalibration.SelectedCells.Count > 0)
            {
                int iSrcCh = dgvCalibration.SelectedCells[0].RowIndex;
                Advantech.AdamForm.FormCJCCaliCopyTo dlg = new Advantech.AdamForm.FormCJCCaliCopyTo(iOffset, iSrcCh);
                dlg.ShowDialog();
                if (dlg.DialogResult == DialogResult.OK)
                {
                    iOffset = dlg.Offset;
                    for (int i = 0; i < iOffset.Length; i++)
                    {
                        dgvCalibration.Rows[i].Cells[(int)ColIdx.Offset].Value = iOffset[i].ToString(m_dataFormat);
                    }
                }
                dlg.Dispose();
                dlg = null;
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Each route turns the grid entries into values to write and, when the write succeeds,
        /// keeps them in m_offset before the final re-read.
        /// </summary>
        private void btnApply_Click(object sender, EventArgs e)
        {
            if (m_offset == null)
            {
                MessageBox.Show("GetCJCOffset failed", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                return;
            }
            float[] iOffset = GetOffsetValues();

            bool bRet = false;
            if (m_adamCom != null)
            {
                if (m_iSlot >= 0)
                {
                    // For example, a stored 1.0 and an entry of 0.25 send 1.25 for that channel;
                    // m_offset takes the sums only when the whole array write succeeds.
                    for (int i = 0; i < m_maxChCount; ++i)
                    {
                        iOffset[i] += m_offset[i];
                    }
                    bRet = m_adamCom.AnalogInput(m_iAddr).SetCJCOffset(m_iSlot, iOffset);
                    if (bRet)
                    {
                        m_offset = iOffset;
                    }
                }
                else
                {
                    if (m_adam4000Type == Adam4000Type.Adam4118)
                    {
                        // Entries are written as they stand, one channel at a time, without adding
                        // m_offset, and bRet keeps only the last channel's result.
                        for (ushort i = 0; i < m_maxChCount; i++)
                        {
                            bRet = m_adamCom.AnalogInput(m_iAddr).SetCJCOffset(i, ref iOffset[i]);
                        }
                    }
                    else if (m_adam4000Type == Adam4000Type.Adam14018)
                    {
                        float offsetSum;
                        // For example, a stored 20.0 and an entry of 6.0 give 26.0, which is above
                        // 25.5, so a message names the channel and the method returns. Channels
                        // before it have already been written, later ones are not, and m_offset
                        // and the grid stay as they were.
                        for (int i = 0; i < m_maxChCount; ++i)
                        {
                            offsetSum = iOffset[i] + m_offset[i];
                            if (offsetSum > CJC5018MaxValue)
                            {
                                MessageBox.Show(string.Format("Channel {0}: Adding {1} results in ({2}), exceeding limit ({3})", i, iOffset[i], offsetSum, CJC5018MaxValue), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                                return;
                            }
                            else if (offsetSum < -CJC5018MaxValue)
                            {
                                MessageBox.Show(string.Format("Channel {0}: Adding {1} results in ({2}), exceeding limit ({3})", i, iOffset[i], offsetSum, -CJC5018MaxValue), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                                return;
                            }
                            else
                            {
                                iOffset[i] = offsetSum;
                            }

                            // The first failed write ends the loop with bRet false, so m_offset is
                            // not replaced and the failure message is shown.
                            bRet = m_adamCom.AnalogInput(m_iAddr).SetBiasValue(i, iOffset[i]);
                            if (!bRet)
                                break;
                        }
                    }

                    if (bRet)
                    {
                        m_offset = iOffset;
                    }
                }
            }
            else
            {
                if (m_iSlot >= 0)
                {
                    for (int i = 0; i < m_maxChCount; ++i)
                    {
                        iOffset[i] += m_offset[i];
                    }
                    bRet = m_adamUDP.AnalogInput().SetCJCOffset(m_iSlot, iOffset);
                    if (bRet)
                    {
                        m_offset = iOffset;
                    }
                }
            }

            // status
            if (bRet)
            {
                // Re-reading replaces m_offset with the device's values and puts 0 back in every
                // entry, so a second Apply click does not add the same entry again.
                RefreshOffsetValue();
                MessageBox.Show("Set CJC Offset successfully", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
            }
            else
            {
                MessageBox.Show("Set CJC Offset failed", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Only the offset column is tracked; the saved text is what CellEndEdit restores when
        /// validation fails.
        /// </summary>
        private void dgvCalibration_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            if (e.ColumnIndex == (int)ColIdx.Offset)
            {
                // Get the value before editing for the offset column
                originalOffsetValue = dgvCalibration.Rows[e.RowIndex].Cells[e.ColumnIndex].Value?.ToString();
            }
        }

        /// <summary>
        /// Accepts any decimal from -99.99 to 99.99 in the offset column and otherwise shows a
        /// message and restores the saved text. For example, 120 and "abc" both revert. This range
        /// is wider than the ±25.5 sum that Apply checks on the Adam14018 route.
        /// </summary>
        private void dgvCalibration_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == (int)ColIdx.Offset)
            {
                DataGridViewCell cell = dgvCalibration.Rows[e.RowIndex].Cells[e.ColumnIndex];
                string enteredValue = cell.Value?.ToString();

                // Try parsing the entered value to decimal for validation
                if (decimal.TryParse(enteredValue, out decimal result))
                {
                    if (result < -99.99m || result > 99.99m)
                    {
                        MessageBox.Show("Value out of range. Please enter a value between -99.99 and 99.99.", "Invalid Input", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        cell.Value = originalOffsetValue;
                    }
                }
                else
                {
                    MessageBox.Show("Invalid input format.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    cell.Value = originalOffsetValue; // Revert on error
                }
            }
        }

        /// <summary>
        /// Returns one float per channel in row order; Apply and Copy to All both start from this
        /// array.
        /// </summary>
        private float[] GetOffsetValues()
        {
            float[] iOffset = new float[m_maxChCount];
            for (int i = 0; i < m_maxChCount; ++i)
            {
                // Parses every offset cell with the current culture. This relies on
                // InitDataGridViewRow, RefreshOffsetValue or the copy dialog having filled every
                // row with text from m_dataFormat that float.Parse can read back.
                iOffset[i] = float.Parse(dgvCalibration.Rows[i].Cells[(int)ColIdx.Offset].Value.ToString());
            }

            return iOffset;
        }

        /// <summary>
        /// Writes zero to every channel. The slot routes send the zero array in one SetCJCOffset
        /// call and keep it in m_offset on success. The Adam14018 branch calls SetBiasValue per
        /// channel and keeps only the last result in bRet. Any other serial model leaves bRet
        /// false. On success, RefreshOffsetValue re-reads the device.
        /// </summary>
        private void btnResetToFactory_Click(object sender, EventArgs e)
        {
            float[] iOffset = new float[m_maxChCount];
            for (int i = 0; i < m_maxChCount; ++i)
            {
                iOffset[i] = 0;
            }

            bool bRet = false;
            if (m_adamCom != null)
            {
                if (m_iSlot >= 0)
                {
                    bRet = m_adamCom.AnalogInput(m_iAddr).SetCJCOffset(m_iSlot, iOffset);
                    if (bRet)
                    {
                        m_offset = iOffset;
                    }
                }
                else
                {
                    if (m_adam4000Type == Adam4000Type.Adam14018)
                    {
                        for (int i = 0; i < m_maxChCount; ++i)
                        {
                            bRet = m_adamCom.AnalogInput(m_iAddr).SetBiasValue(i, 0);
                        }

                    }
                }

            }
            else
            {
                if (m_iSlot >= 0)
                {
                    bRet = m_adamUDP.AnalogInput().SetCJCOffset(m_iSlot, iOffset);
                    if (bRet)
                    {
                        m_offset = iOffset;
                    }
                }
            }

            // status
            if (bRet)
            {
                RefreshOffsetValue();
                MessageBox.Show("Reset CJC Temperature offset to Factory successfully", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
            }
            else
            {
                MessageBox.Show("Reset CJC Temperature offset to Factory failed", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Stops the caller's timer as the form closes.
        /// </summary>
        private void FormCJCCalibrationMultiCh_FormClosing(object sender, FormClosingEventArgs e)
        {
            m_timer.Enabled = false;//stop timer
        }

        /// <summary>
        /// Releases the designer's component container before the base form disposes its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and connects the grid's edit events and the button handlers. The
        /// four columns added to the grid fix the positions that ColIdx refers to, and
        /// InitDataGridViewColumn later overrides several of the settings made here.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            this.dgvCalibration = new DataGridView();
            this.ColCh = new DataGridViewTextBoxColumn();
            this.ColumnCjCTemp = new DataGridViewTextBoxColumn();
            this.ColCurrDeg = new DataGridViewTextBoxColumn();
            this.ColPostCorrectionValue = new DataGridViewTextBoxColumn();
            this.btnApply = new Button();
            this.btnClose = new Button();
            this.dataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new DataGridViewTextBoxColumn();
            this.btnCopyToAll = new Button();
            this.btnResetToFactory = new Button();
            ((ISupportInitialize)(this.dgvCalibration)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvCalibration
            // 
            this.dgvCalibration.AllowUserToAddRows = false;
            this.dgvCalibration.AllowUserToDeleteRows = false;
            this.dgvCalibration.AllowUserToResizeColumns = false;
            this.dgvCalibration.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvCalibration.Columns.AddRange(new DataGridViewColumn[] {
                this.ColCh,
                this.ColumnCjCTemp,
                this.ColCurrDeg,
                this.ColPostCorrectionValue});
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = SystemColors.Window;
            dataGridViewCellStyle1.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.False;
            this.dgvCalibration.DefaultCellStyle = dataGridViewCellStyle1;
            this.dgvCalibration.Location = new Point(8, 7);
            this.dgvCalibration.Name = "dgvCalibration";
            this.dgvCalibration.RowTemplate.Height = 24;
            this.dgvCalibration.Size = new Size(422, 397);
            this.dgvCalibration.TabIndex = 6;
            this.dgvCalibration.CellBeginEdit += new DataGridViewCellCancelEventHandler(this.dgvCalibration_CellBeginEdit);
            this.dgvCalibration.CellEndEdit += new DataGridViewCellEventHandler(this.dgvCalibration_CellEndEdit);
            // 
            // ColCh
            // 
            this.ColCh.HeaderText = "Ch";
            this.ColCh.Name = "ColCh";
            this.ColCh.ReadOnly = true;
            this.ColCh.Resizable = DataGridViewTriState.True;
            this.ColCh.Width = 30;
            // 
            // ColumnCjCTemp
            // 
            this.ColumnCjCTemp.HeaderText = "CJC Temperature";
            this.ColumnCjCTemp.Name = "ColumnCjCTemp";
            this.ColumnCjCTemp.Width = 110;
            // 
            // ColCurrDeg
            // 
            this.ColCurrDeg.HeaderText = "Measured Temperature";
            this.ColCurrDeg.Name = "ColCurrDeg";
            this.ColCurrDeg.ReadOnly = true;
            this.ColCurrDeg.Width = 140;
            // 
            // ColPostCorrectionValue
            // 
            this.ColPostCorrectionValue.HeaderText = "Offset value";
            this.ColPostCorrectionValue.Name = "ColPostCorrectionValue";
            this.ColPostCorrectionValue.ReadOnly = true;
            this.ColPostCorrectionValue.Resizable = DataGridViewTriState.True;
            this.ColPostCorrectionValue.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.ColPostCorrectionValue.Width = 80;
            // 
            // btnApply
            // 
            this.btnApply.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnApply.Location = new Point(275, 410);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new Size(75, 23);
            this.btnApply.TabIndex = 7;
            this.btnApply.Text = "Apply";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new EventHandler(this.btnApply_Click);
            // 
            // btnClose
            // 
            this.btnClose.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.Location = new Point(356, 410);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(75, 23);
            this.btnClose.TabIndex = 7;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.HeaderText = "Ch";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Resizable = DataGridViewTriState.True;
            this.dataGridViewTextBoxColumn1.Width = 50;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.HeaderText = "Measured Temperature";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.Width = 150;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.HeaderText = "Offset value";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            this.dataGridViewTextBoxColumn3.Resizable = DataGridViewTriState.True;
            this.dataGridViewTextBoxColumn3.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn3.Width = 130;
            // 
            // btnCopyToAll
            // 
            this.btnCopyToAll.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnCopyToAll.Location = new Point(8, 410);
            this.btnCopyToAll.Name = "btnCopyToAll";
            this.btnCopyToAll.Size = new Size(75, 23);
            this.btnCopyToAll.TabIndex = 7;
            this.btnCopyToAll.Text = "Copy to All";
            this.btnCopyToAll.UseVisualStyleBackColor = true;
            this.btnCopyToAll.Click += new EventHandler(this.btnCopyToAll_Click);
            // 
            // btnResetToFactory
            // 
            this.btnResetToFactory.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnResetToFactory.Location = new Point(89, 410);
            this.btnResetToFactory.Name = "btnResetToFactory";
            this.btnResetToFactory.Size = new Size(120, 23);
            this.btnResetToFactory.TabIndex = 7;
            this.btnResetToFactory.Text = "Reset to Factory";
            this.btnResetToFactory.UseVisualStyleBackColor = true;
            this.btnResetToFactory.Click += new EventHandler(this.btnResetToFactory_Click);
            // 
            // FormCJCCalibrationMultiCh5018
            // 
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.ClientSize = new Size(437, 440);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnResetToFactory);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.btnCopyToAll);
            this.Controls.Add(this.dgvCalibration);
            this.Name = "FormCJCCalibrationMultiCh";
            this.Text = "User Offset";
            this.FormClosing += new FormClosingEventHandler(this.FormCJCCalibrationMultiCh_FormClosing);
            ((ISupportInitialize)(this.dgvCalibration)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
