/*
 * Builds a grid with channel, safety value and range columns and one row per channel. The value
 * column holds check boxes for device types 2 and 13 and text otherwise. Input arrays that are
 * null or too short fall back to false, "0" or an empty range for the channels they don't cover.
 * Apply commits any open edit and returns every row twice, as text and as a bool. The second
 * constructor runs the same setup and then shows the trigger time.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Advantech.IOUserCtl
{
    /// <summary>
    /// Safety values of a module's outputs, one row per channel: a check box for a DO module
    /// (device types 2 and 13), a value in the channel's range for an AO module. Apply hands all
    /// rows to the page (ApplySafetyValueClick), which checks and writes them.
    /// </summary>
    public class FormSafetySetting : Form
    {
        public delegate void EventHandler_ApplySafetyValueClick(string[] szVal, bool[] bVal);
        public event EventHandler_ApplySafetyValueClick ApplySafetyValueClick;

        /// <summary>
        /// These positions match the order in which the constructor adds the columns, and they
        /// index each row's cells.
        /// </summary>
        private const int COL_CHANNEL = 0;
        private const int COL_VALUE = 1;
        private const int COL_RANGE = 2;

        private DataGridView dgvSafety;
        private Label labTrigTime;
        private Button btnApply;
        private Button btnClose;
        /// <summary>
        /// Set once in the constructor; it chooses the value column type and decides whether bVal
        /// carries real values.
        /// </summary>
        private bool m_bDigital;

        /// <param name="i_iChannelCount">channels of the module</param>
        /// <param name="i_iDevType">2 or 13: DO module; others: AO module</param>
        /// <param name="i_fValues">AO safety values in engineering units (null for DO)</param>
        /// <param name="i_szRangeNames">AO channel ranges (null for DO)</param>
        /// <param name="i_bDOSafetyVals">DO safety values</param>
        public FormSafetySetting(int i_iChannelCount, int i_iDevType, float[] i_fValues, string[] i_szRangeNames, bool[] i_bDOSafetyVals)
        {
            InitializeComponent();
            m_bDigital = (i_iDevType == 2) || (i_iDevType == 13);
            DataGridViewColumn colValue;
            if (m_bDigital)
                colValue = new DataGridViewCheckBoxColumn();
            else
                colValue = new DataGridViewTextBoxColumn();
            colValue.HeaderText = "Safety Value";
            dgvSafety.Columns.Add("colChannel", "Channel");
            dgvSafety.Columns.Add(colValue);
            dgvSafety.Columns.Add("colRange", "Range");
            dgvSafety.Columns[COL_CHANNEL].ReadOnly = true;
            dgvSafety.Columns[COL_RANGE].ReadOnly = true;
            // DO rows have no range, so the range column is hidden for them.
            dgvSafety.Columns[COL_RANGE].Visible = !m_bDigital;
            for (int i = 0; i < i_iChannelCount; i++)
            {
                object value;
                // A DO channel is true only when the array exists, covers index i and holds true
                // there.
                if (m_bDigital)
                    value = (i_bDOSafetyVals != null && i < i_bDOSafetyVals.Length) && i_bDOSafetyVals[i];
                else
                    value = (i_fValues != null && i < i_fValues.Length) ? i_fValues[i].ToString("0.000", System.Globalization.CultureInfo.GetCultureInfo("en-US")) : "0";
                string szRange = (i_szRangeNames != null && i < i_szRangeNames.Length) ? i_szRangeNames[i] : string.Empty;
                // Row i is labelled "Ch" plus i, so row index and channel number stay equal.
                dgvSafety.Rows.Add("Ch" + i.ToString(), value, szRange);
            }
        }

        /// <param name="i_iTrigTime">time without host communication that sets the safety values (ms)</param>
        public FormSafetySetting(int i_iChannelCount, int i_iDevType, float[] i_fValues, string[] i_szRangeNames, bool[] i_bDOSafetyVals, int i_iTrigTime)
            : this(i_iChannelCount, i_iDevType, i_fValues, i_szRangeNames, i_bDOSafetyVals)
        {
            // The trigger time is shown in milliseconds exactly as given.
            labTrigTime.Text = "Safety trigger time: " + i_iTrigTime.ToString() + " ms";
            labTrigTime.Visible = true;
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            // EndEdit commits the cell being edited, so a value typed or a box ticked just before
            // Apply is included.
            dgvSafety.EndEdit();
            int iCount = dgvSafety.Rows.Count;
            string[] szVal = new string[iCount];
            bool[] bVal = new bool[iCount];
            for (int i = 0; i < iCount; i++)
            {
                object value = dgvSafety.Rows[i].Cells[COL_VALUE].Value;
                // Empty cells give ""; DO cells give "True" or "False" through bool.ToString.
                szVal[i] = (value == null) ? string.Empty : value.ToString();
                // bVal is false for every AO row; only DO rows can set it.
                bVal[i] = m_bDigital && (value is bool) && (bool)value;
            }
            if (ApplySafetyValueClick != null)
                ApplySafetyValueClick(szVal, bVal);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            this.dgvSafety = new DataGridView();
            this.labTrigTime = new Label();
            this.btnApply = new Button();
            this.btnClose = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSafety)).BeginInit();
            this.SuspendLayout();
            this.dgvSafety.AllowUserToAddRows = false;
            this.dgvSafety.AllowUserToDeleteRows = false;
            this.dgvSafety.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvSafety.Location = new Point(12, 12);
            this.dgvSafety.Name = "dgvSafety";
            this.dgvSafety.RowHeadersVisible = false;
            this.dgvSafety.Size = new Size(360, 240);
            this.labTrigTime.Location = new Point(12, 262);
            this.labTrigTime.Size = new Size(200, 20);
            this.labTrigTime.Visible = false;
            this.btnApply.Location = new Point(216, 260);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new Size(75, 24);
            this.btnApply.Text = "Apply";
            this.btnApply.Click += new EventHandler(this.btnApply_Click);
            this.btnClose.Location = new Point(297, 260);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(75, 24);
            this.btnClose.Text = "Close";
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            this.CancelButton = this.btnClose;
            this.ClientSize = new Size(384, 296);
            this.Controls.Add(this.dgvSafety);
            this.Controls.Add(this.labTrigTime);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSafetySetting";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Safety Value Setting";
            ((System.ComponentModel.ISupportInitialize)(this.dgvSafety)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
