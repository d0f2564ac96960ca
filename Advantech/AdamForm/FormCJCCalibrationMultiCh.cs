/*
 * A dialog that shows one grid row per channel with its CJC temperature, measured temperature and
 * an editable offset, and writes those offsets to an ADAM module over either a serial link
 * (AdamCom plus address) or a UDP link (AdamSocket). Construction runs FormInitial, which builds
 * the grid and enables the timer handed in by the caller, while FormClosing disables it again.
 * Live readings reach the grid only through the public RefreshMeasuredValue and
 * RefreshCjcTemperature methods. Apply reads the offset column and, in measured-temperature mode,
 * first converts each offset through CjcTempOffsetCalculator. A successful Apply or factory reset
 * sets the offset column back to zero.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Advantech.Adam;

namespace Advantech.AdamForm
{
    public partial class FormCJCCalibrationMultiCh : Form
    {
        /// <summary>
        /// Each constructor sets only one of these two links; Apply and Reset pick the serial link
        /// when m_adamCom is not null and the UDP link otherwise.
        /// </summary>
        private AdamCom m_adamCom = null;
        private AdamSocket m_adamUDP = null;
        /// <summary>
        /// Used only with the serial link; the UDP constructor leaves it at 0.
        /// </summary>
        private int m_iAddr;
        /// <summary>
        /// Number of grid rows and the length of every offset and flag array built here.
        /// </summary>
        private int m_maxChCount;

        /// <summary>
        /// Enabled in FormInitial and disabled in FormClosing; the form does not create it.
        /// </summary>
        private Timer m_timer;
        /// <summary>
        /// Text of the offset cell saved when an edit begins, restored by CellEndEdit when the new
        /// entry is rejected.
        /// </summary>
        private string originalOffsetValue;

        /// <summary>
        /// Format for every number written into the grid; GetOffsetValues and Apply parse that text
        /// back with float.Parse, so the format must produce text float.Parse accepts.
        /// </summary>
        private string m_dataFormat;
        /// <summary>
        /// Indexed by channel; Apply in measured mode reads one entry per row, so it needs at least
        /// m_maxChCount entries.
        /// </summary>
        private ThermocoupleHelper.ThermocoupleType[] m_thermocoupleTypes;

        public FormCJCCalibrationMultiCh(AdamCom adamCom, int iAddr, Timer timer, int chCount, string dataFormat, ThermocoupleHelper.ThermocoupleType[] thermocoupleTypes)
        {
            this.m_adamCom = adamCom;
            this.m_iAddr = iAddr;
            this.m_timer = timer;
            m_maxChCount = chCount;
            this.m_dataFormat = dataFormat;
            m_thermocoupleTypes = thermocoupleTypes;

            FormInitial();
        }

        public FormCJCCalibrationMultiCh(AdamSocket adamUDP, Timer timer, int chCount, string dataFormat, ThermocoupleHelper.ThermocoupleType[] thermocoupleTypes)
        {
            this.m_adamUDP = adamUDP;
            this.m_timer = timer;
            m_maxChCount = chCount;
            this.m_dataFormat = dataFormat;
            m_thermocoupleTypes = thermocoupleTypes;

            FormInitial();
        }

        /// <summary>
        /// Grid column positions, matching the order the columns are added in InitializeComponent;
        /// some methods use the literal indexes 1 to 3 instead.
        /// </summary>
        private enum ColIdx
        {
            Ch = 0,
            CJCValue = 1,
            MeasuredTemperature = 2,
            Offset = 3
        }

        /// <summary>
        /// Order matters: the controls must exist before styling, rows must exist before
        /// RefreshOffsetValue writes into them.
        /// </summary>
        public void FormInitial()
        {
            InitializeComponent();
            InitializeFormTitleAndPosition();
            InitDataGridViewColumn();
            InitDataGridViewRow();
            RefreshAdjustedTarget();
            RefreshOffsetValue();

            this.m_timer.Enabled = true;
        }

        /// <summary>
        /// Both radio buttons share groupBox1, so one switch raises both CheckedChanged handlers
        /// and this runs twice; it only sets visibility and text, so repeating is harmless.
        /// </summary>
        private void RefreshAdjustedTarget()
        {
            if (rbtnMeasuredTemp.Checked)
            {
                // 數值欄
                dgvCalibration.Columns[1].Visible = false;
                // 說明
                txbDescription.Text =
                       "Formula: Target Measured Temperature = Measured Temperature + Offset Value" + Environment.NewLine +
                       "Please compare the actual temperature value from your instrument with the Measured Temperature. " +
                       "Enter the difference in the Offset Value field, then press Apply.";
            }
            else
            {
                // 數值欄
                dgvCalibration.Columns[1].Visible = true;
                // 說明
                txbDescription.Text =
                    "Formula: Target CJC Temperature = CJC Temperature + Offset Value." + Environment.NewLine +
                    "Please note that the CJC Temperature affects the Measured Temperature, but the relationship is not proportional. " +
                    "Therefore, repeated adjustments are required to reach target Measured Temperature.";
            }
        }

        private void InitializeFormTitleAndPosition()
        {
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "User Offset Setting";
        }

        private void InitDataGridViewRow()
        {
            // Rows are rebuilt from scratch, and column 0 gets the channel numbers 0 to
            // m_maxChCount - 1.
            dgvCalibration.Rows.Clear();
            for (int i = 0; i < m_maxChCount; i++)
            {
                dgvCalibration.Rows.Add();
            }

            for (int i = 0; i < m_maxChCount; i++)
            {
                dgvCalibration.Rows[i].Cells[0].Value = i;
            }
        }

        /// <summary>
        /// Fills column 2 row by row; dValue must not be longer than the row count, since row i is
        /// indexed directly.
        /// </summary>
        public void RefreshMeasuredValue(double[] dValue)
        {
            for (int i = 0; i < dValue.Length; i++)
            {
                dgvCalibration.Rows[i].Cells[2].Value = dValue[i].ToString(this.m_dataFormat);
            }
        }

        /// <summary>
        /// Fills column 1; Apply in measured mode parses this column for every row, so it needs to
        /// have been filled first.
        /// </summary>
        public void RefreshCjcTemperature(float[] dValue)
        {
            for (int i = 0; i < dValue.Length; i++)
            {
                dgvCalibration.Rows[i].Cells[1].Value = dValue[i].ToString(this.m_dataFormat);
            }
        }


        /// <summary>
        /// Writes integer 0 formatted with m_dataFormat into each offset cell, so with "0.00" every
        /// cell shows "0.00"; the array only sets the loop count.
        /// </summary>
        private void RefreshOffsetValue()
        {
            float[] offset = new float[m_maxChCount];
            for (int i = 0; i < m_maxChCount; i++)
            {
                offset[i] = 0;
            }

            //default is 0
            int v = 0;
            for (int i = 0; i < offset.Length; i++)
            {
                dgvCalibration.Rows[i].Cells[3].Value = v.ToString(m_dataFormat);
            }
        }

        /// <summary>
        /// Only the offset column stays editable and white; the other three are grey and read-only.
        /// </summary>
        private void InitDataGridViewColumn()
        {
            this.dgvCalibration.DefaultCellStyle.Font = new System.Drawing.Font("Arial", 8, FontStyle.Regular);
            this.dgvCalibration.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("Arial", 8, FontStyle.Regular);

            this.dgvCalibration.EnableHeadersVisualStyles = false;
            this.dgvCalibration.AllowUserToResizeColumns = false;
            this.dgvCalibration.AllowUserToAddRows = false;
            this.dgvCalibration.AllowUserToResizeRows = false;

            this.dgvCalibration.AllowUserToResizeColumns = false;
            this.dgvCalibration.Columns[0].DefaultCellStyle.BackColor = Color.LightGray;
            this.dgvCalibration.Columns[1].DefaultCellStyle.BackColor = Color.LightGray;
            this.dgvCalibration.Columns[2].DefaultCellStyle.BackColor = Color.LightGray;
            this.dgvCalibration.Columns[3].DefaultCellStyle.BackColor = Color.White;

            this.dgvCalibration.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.EnableResizing;
            this.dgvCalibration.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            this.dgvCalibration.Columns[0].ReadOnly = true;
            this.dgvCalibration.Columns[1].ReadOnly = true;
            this.dgvCalibration.Columns[2].ReadOnly = true;
            this.dgvCalibration.Columns[3].ReadOnly = false;
        }

        /// <summary>
        /// Uses the row of the first selected cell as the source channel; with no cell selected
        /// nothing happens. On OK the dialog's Offset array replaces the whole offset column,
        /// indexed by row.
        /// </summary>
        private void btnCopyToAll_Click(object sender, EventArgs e)
        {
            float[] offset = GetOffsetValues();

            if (dgvCalibration.SelectedCells.Count > 0)
            {
                int iRowIndex = dgvCalibration.SelectedCells[0].RowIndex;

                FormCJCCaliCopyTo o = new FormCJCCaliCopyTo(offset, iRowIndex);
                o.ShowDialog();

                if (o.DialogResult == DialogResult.OK)
                {
                    offset = o.Offset;

                    for (int i = 0; i < offset.Length; i++)
                    {
                        dgvCalibration.Rows[i].Cells[3].Value = offset[i].ToString(this.m_dataFormat);
                    }
                }
                o.Dispose();
                o = null;
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// In CJC mode the grid offsets are sent unchanged. In measured mode each offset is treated
        /// as a change to the measured value and converted into a CJC offset: with measured 25.0
        /// and offset 1.5, GetCjcOffset gets 25.0, the target 26.5 and the row's CJC value, and its
        /// result replaces 1.5.
        /// </summary>
        private void btnApply_Click(object sender, EventArgs e)
        {
            float[] offset = GetOffsetValues();

            // 量測值
            if (rbtnMeasuredTemp.Checked)
            {
                float[] setting = new float[this.m_maxChCount];
                float[] measure = new float[this.m_maxChCount];

                for (int index = 0; index < this.m_maxChCount; index++)
                {
                    var helper = new CjcTempOffsetCalculator(this.m_thermocoupleTypes[index]);
                    setting[index] = float.Parse(dgvCalibration.Rows[index].Cells[(int)ColIdx.CJCValue].Value.ToString());
                    measure[index] = float.Parse(dgvCalibration.Rows[index].Cells[(int)ColIdx.MeasuredTemperature].Value.ToString());
                    offset[index] = (float)helper.GetCjcOffset(measure[index], measure[index] + offset[index], setting[index], false);
                }
            }

            // bRt stays false unless the chosen link reports success.
            bool bRt = false;
            if (m_adamCom != null)
            {
                bRt = m_adamCom.AnalogInput(m_iAddr).SetCJCOffset(offset);
            }
            else
            {
                bRt = m_adamUDP.AnalogInput().SetCJCOffset(offset);
            }

            if (bRt)
            {
                // After a successful write the grid shows zero again rather than the offsets just
                // sent.
                RefreshOffsetValue();

                MessageBox.Show("Set CJC Offset successfully", this.Text,
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
            }
            else
            {
                MessageBox.Show("Set CJC Offset failed", this.Text,
                    MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Only the offset column is tracked; the null-conditional keeps an empty cell from
        /// throwing here.
        /// </summary>
        private void dgvCalibration_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            if (e.ColumnIndex == (int)ColIdx.Offset)
            {
                // 記錄原始值
                originalOffsetValue = dgvCalibration.Rows[e.RowIndex].Cells[e.ColumnIndex].Value?.ToString();
            }
        }

        /// <summary>
        /// Accepts any decimal from -99.99 to 99.99 inclusive, so -99.99 passes and 100 is
        /// rejected. Bad text or an emptied cell (null fails TryParse) restores the saved original.
        /// </summary>
        private void dgvCalibration_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == (int)ColIdx.Offset)
            {
                DataGridViewCell currentCell = dgvCalibration.Rows[e.RowIndex].Cells[e.ColumnIndex];

                if (decimal.TryParse(currentCell.Value?.ToString(), out decimal value)) // value from -99.99 to 99.99
                {
                    // 比較區間
                    if (value < -99.99m || value > 99.99m)
                    {
                        MessageBox.Show("Value out of range. Please enter a value between -99.99 and 99.99.", "Invalid Input", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        currentCell.Value = originalOffsetValue;
                    }
                }
                else
                {
                    MessageBox.Show("Invalid input format.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    currentCell.Value = originalOffsetValue;
                }
            }
        }

        /// <summary>
        /// Parses every offset cell with float.Parse; shared by Copy to All and Apply, so an
        /// unparseable cell throws in both.
        /// </summary>
        private float[] GetOffsetValues()
        {
            float[] offset = new float[this.m_maxChCount];
            for (int i = 0; i < this.m_maxChCount; i++)
            {
                offset[i] = float.Parse(dgvCalibration.Rows[i].Cells[(int)ColIdx.Offset].Value.ToString());
            }

            return offset;
        }

        private void btnResetToFactory_Click(object sender, EventArgs e)
        {
            // Every channel is flagged, so the reset always covers all rows.
            bool[] apply = new bool[m_maxChCount];
            for (int i = 0; i < m_maxChCount; i++)
            {
                apply[i] = true;
            }

            bool bRt = false;
            if (m_adamCom != null)
            {
                bRt = m_adamCom.AnalogInput(m_iAddr).ClearCjcOffset(apply);
            }
            else
            {
                bRt = m_adamUDP.AnalogInput().ClearCjcOffset(apply);
            }

            if (bRt)
            {
                // Same zeroing as after Apply, keeping the grid in step with the cleared device
                // offsets.
                RefreshOffsetValue();

                MessageBox.Show("Reset CJC Temperature offset to Factory successfully", this.Text,
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
            }
            else
            {
                MessageBox.Show("Reset CJC Temperature offset to Factory failed", this.Text,
                    MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Both radio handlers just redraw the mode-dependent column and description.
        /// </summary>
        private void rbtnMeasuredTemp_CheckedChanged(object sender, EventArgs e)
        {
            RefreshAdjustedTarget();
        }

        private void rbtnCjcTemp_CheckedChanged(object sender, EventArgs e)
        {
            RefreshAdjustedTarget();
        }

        private void FormCJCCalibrationMultiCh_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Stops the shared timer that FormInitial started, whatever way the form is closed.
            this.m_timer.Enabled = false;
        }
    }
}
