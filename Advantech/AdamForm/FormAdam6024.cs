/*
 * Shows and drives the analog and digital channels of one module: the constructor sizes the lists
 * from the module type and resolves the register and coil bases, then the Load handler reads the
 * ranges over the ASCII socket and starts a timer that polls the values over Modbus. The range
 * arrays, the cached DO states and the AI code width are shared by the polling, the scaling
 * helpers and the button handlers. Each button stops the timer while it writes and restarts it
 * afterwards. SaveConfig and LoadConfig move the ranges between the module and a configuration
 * file and need the owner form set by the second constructor.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Advantech.Adam;

namespace Advantech.AdamForm
{
    /// <summary>
    /// Analog I/O page of an ADAM-6000 module (ADAM-6024: AI, AO, DI and DO; its subclasses the
    /// other analog modules): the channels of each kind the module has, polled over Modbus/TCP,
    /// the input ranges read and set with the ASCII commands, an output value and a digital
    /// output set. The register and coil bases come from the module's address table ("AI value",
    /// "AO value", "DI status", "DO status"); without one, this page's own defaults: AI from
    /// 40001, AO from 40011 (40001 on a module without inputs), DI from 00001, DO from 00017.
    /// </summary>
    public class FormAdam6024 : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Timer timer1;
        private Label lblTitle;
        private ListView listViewAI, listViewAO, listViewDIO;
        private ComboBox cbxAiRange;
        private Button btnApplyAiRange, btnApplyAo, btnDo;
        private TextBox txtAoValue;

        private StatusStrip m_statusBarMain;
        private AdamSocket adamUDP;
        private AdamSocket adamModbus;
        private Adam6000Type m_Adam6000Type;
        /// <summary>
        /// Timeouts handed in by the caller; only index 3 is used here, as the poll interval in
        /// milliseconds.
        /// </summary>
        private int[] m_iTimeout;
        /// <summary>
        /// Channel counts per kind, from the module type; a zero hides that kind's controls and
        /// skips its Modbus read.
        /// </summary>
        private int m_iAiTotal, m_iAoTotal, m_iDiTotal, m_iDoTotal;
        /// <summary>
        /// One-based Modbus start addresses, taken from the address table or the defaults set in
        /// the constructor.
        /// </summary>
        private int m_iAiStart, m_iAoStart, m_iDiStart, m_iDoStart;
        /// <summary>
        /// One entry per input channel, holding the range code as last read or set; until a read
        /// succeeds it stays 0.
        /// </summary>
        private ushort[] m_usAiRange;
        // an ADAM-6015/6017/6018 from firmware 5 holds two-byte input range codes (UseWordRanges)
        private bool m_bAiWord;
        private ushort[] m_usAoRange;
        /// <summary>
        /// Last polled state of each digital output; btnDo_Click writes the inverse of this cache,
        /// so a switch relies on a prior successful poll.
        /// </summary>
        private bool[] m_bDo;
        /// <summary>
        /// Poll counters that the shared status routine updates on every tick; both are reset when
        /// the page loads.
        /// </summary>
        private int m_iFailCount, m_iScanCount;
        /// <summary>
        /// Parent form for the configuration file dialogs; it is only set by the second
        /// constructor.
        /// </summary>
        private Form m_owner;

        public FormAdam6024(ref StatusStrip statusBarMain, ref TreeView tree, int i_iIndex, ref ArrayList adamList,
            ref AdamSocket adamUDP, ref AdamSocket adamModbus, Adam6000Type i_Adam6000Type, int[] i_iTimeout,
            string i_szXmlContent, TlsServer tlsServer)
        {
            Cursor.Current = Cursors.WaitCursor;
            InitializeComponent();
            m_statusBarMain = statusBarMain;
            this.adamUDP = adamUDP;
            this.adamModbus = adamModbus;
            m_Adam6000Type = i_Adam6000Type;
            m_iTimeout = i_iTimeout;

            m_iAiTotal = AnalogInput.GetChannelTotal(m_Adam6000Type);
            m_iAoTotal = AnalogOutput.GetChannelTotal(m_Adam6000Type);
            m_iDiTotal = DigitalInput.GetChannelTotal(m_Adam6000Type);
            m_iDoTotal = DigitalOutput.GetChannelTotal(m_Adam6000Type);
            // Each lookup that fails leaves its base at this page's default; for example, a module
            // with 8 inputs and no "AO value" entry reads its outputs from register 11.
            if (!UtClass.GetFlexibleModbusAddressInfo(i_szXmlContent, "ref4x", "AI value", FlexibleModbusAddr_QueryType.Base, out m_iAiStart))
                m_iAiStart = 1;
            if (!UtClass.GetFlexibleModbusAddressInfo(i_szXmlContent, "ref4x", "AO value", FlexibleModbusAddr_QueryType.Base, out m_iAoStart))
                m_iAoStart = (m_iAiTotal > 0) ? 11 : 1;
            if (!UtClass.GetFlexibleModbusAddressInfo(i_szXmlContent, "ref0x", "DI status", FlexibleModbusAddr_QueryType.Base, out m_iDiStart))
                m_iDiStart = 1;
            if (!UtClass.GetFlexibleModbusAddressInfo(i_szXmlContent, "ref0x", "DO status", FlexibleModbusAddr_QueryType.Base, out m_iDoStart))
                m_iDoStart = 17;

            // The arrays are sized before the list rows are added so that row i and array entry i
            // always refer to the same channel.
            m_usAiRange = new ushort[m_iAiTotal];
            m_usAoRange = new ushort[m_iAoTotal];
            m_bDo = new bool[m_iDoTotal];
            lblTitle.Text = UtClass.GetAdam6000Description(m_Adam6000Type);
            m_statusBarMain.Items[0].Text = lblTitle.Text + ":";
            for (int i = 0; i < m_iAiTotal; i++)
                listViewAI.Items.Add(new ListViewItem(new string[] { "AI " + i, "", "" }));
            // The combo's indexes line up with the range table's indexes, which is what
            // btnApplyAiRange_Click relies on when codes are one byte wide.
            for (int i = 0; i < AnalogInput.GetRangeTotal(m_Adam6000Type); i++)
            {
                byte byCode = AnalogInput.GetRangeCode(m_Adam6000Type, i);
                cbxAiRange.Items.Add(AnalogInput.GetRangeName(m_Adam6000Type, byCode));
            }
            for (int i = 0; i < m_iAoTotal; i++)
                listViewAO.Items.Add(new ListViewItem(new string[] { "AO " + i, "", "" }));
            // DI rows come first and DO rows after them in the same list, so DO channel i is row
            // m_iDiTotal + i.
            for (int i = 0; i < m_iDiTotal; i++)
                listViewDIO.Items.Add(new ListViewItem(new string[] { "DI " + i, "" }));
            for (int i = 0; i < m_iDoTotal; i++)
                listViewDIO.Items.Add(new ListViewItem(new string[] { "DO " + i, "" }));
            listViewAI.Visible = cbxAiRange.Visible = btnApplyAiRange.Visible = (m_iAiTotal > 0);
            listViewAO.Visible = txtAoValue.Visible = btnApplyAo.Visible = (m_iAoTotal > 0);
            btnDo.Visible = (m_iDoTotal > 0);
        }

        /// <summary>
        /// The page as the device page makes it to save and load the module's ranges (no Modbus
        /// connection: the ranges go over the ASCII commands).
        /// </summary>
        public FormAdam6024(ref StatusStrip statusBarMain, ref TreeView tree, int i_iIndex, ref ArrayList adamList,
            ref AdamSocket adamUDP, Adam6000Type i_Adam6000Type, int[] i_iTimeout, Form owner, TlsServer tlsServer)
            : this(ref statusBarMain, ref tree, i_iIndex, ref adamList, ref adamUDP, ref adamUDP, i_Adam6000Type, i_iTimeout, null, tlsServer)
        {
            // Passing adamUDP as the Modbus socket as well means this page has no separate Modbus
            // connection; only the range methods are used through it.
            m_owner = owner;
        }

        /// <summary>Saves the inputs' and outputs' ranges to a configuration file.</summary>
        public void SaveConfig()
        {
            // Reads the ranges fresh so the file matches the module; if any channel fails to read,
            // nothing is saved.
            if (!RefreshRanges())
            {
                MessageBox.Show("Failed to read the ranges!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            DataTable table = new DataTable("Range");
            table.Columns.Add("Type");
            table.Columns.Add("Channel");
            table.Columns.Add("Code");
            for (int i = 0; i < m_iAiTotal; i++)
                table.Rows.Add("AI", i, m_usAiRange[i]);
            for (int i = 0; i < m_iAoTotal; i++)
                table.Rows.Add("AO", i, m_usAoRange[i]);
            // The module type's name keys the file, and LoadConfig uses the same key, so a file is
            // only offered back to the same module type.
            PageConfigFile.Save(m_owner, m_Adam6000Type.ToString(), table);
        }

        /// <summary>Sets the ranges of a configuration file to the module.</summary>
        public void LoadConfig()
        {
            DataTable table = PageConfigFile.Load(m_owner, m_Adam6000Type.ToString(), "Range");
            if (table == null)
                return;
            bool bOk = true;
            // `&=` on bool evaluates its right side every time, so every row is written even after
            // one fails, and bOk ends false if any write failed.
            foreach (DataRow row in table.Rows)
            {
                int iCh = Convert.ToInt32(row["Channel"]);
                ushort usCode = Convert.ToUInt16(row["Code"]);
                // Any row whose type is not "AI" is treated as an output range and sent as a
                // one-byte code.
                if (row["Type"].ToString() == "AI")
                    bOk &= SetAiRange(iCh, usCode);
                else
                    bOk &= adamUDP.AnalogOutput().SetOutputRange(iCh, (byte)usCode);
            }
            MessageBox.Show(bOk ? "Load configuration done." : "Load configuration failed!", "Information", MessageBoxButtons.OK, bOk ? MessageBoxIcon.Information : MessageBoxIcon.Error);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the three lists, the range and output controls and the DO button, and wires Load
        /// to start polling and Closing to stop it.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.lblTitle = new Label();
            this.listViewAI = NewList("listViewAI", new Point(8, 32), "Channel", "Range", "Value");
            this.cbxAiRange = new ComboBox();
            this.btnApplyAiRange = new Button();
            this.listViewAO = NewList("listViewAO", new Point(8, 248), "Channel", "Range", "Value");
            this.txtAoValue = new TextBox();
            this.btnApplyAo = new Button();
            this.listViewDIO = NewList("listViewDIO", new Point(304, 32), "Channel", "Value");
            this.btnDo = new Button();
            this.SuspendLayout();
            this.timer1.Tick += new EventHandler(this.timer1_Tick);
            this.lblTitle.Location = new Point(8, 5);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new Size(584, 22);
            this.cbxAiRange.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbxAiRange.Location = new Point(8, 216);
            this.cbxAiRange.Name = "cbxAiRange";
            this.cbxAiRange.Size = new Size(180, 21);
            this.btnApplyAiRange.Location = new Point(196, 214);
            this.btnApplyAiRange.Name = "btnApplyAiRange";
            this.btnApplyAiRange.Size = new Size(90, 23);
            this.btnApplyAiRange.Text = "Apply range";
            this.btnApplyAiRange.Click += new EventHandler(this.btnApplyAiRange_Click);
            this.txtAoValue.Location = new Point(8, 432);
            this.txtAoValue.Name = "txtAoValue";
            this.txtAoValue.Size = new Size(180, 20);
            this.btnApplyAo.Location = new Point(196, 430);
            this.btnApplyAo.Name = "btnApplyAo";
            this.btnApplyAo.Size = new Size(90, 23);
            this.btnApplyAo.Text = "Apply output";
            this.btnApplyAo.Click += new EventHandler(this.btnApplyAo_Click);
            this.btnDo.Location = new Point(304, 216);
            this.btnDo.Name = "btnDo";
            this.btnDo.Size = new Size(120, 23);
            this.btnDo.Text = "Switch DO";
            this.btnDo.Click += new EventHandler(this.btnDo_Click);
            this.AutoScroll = true;
            this.ClientSize = new Size(604, 470);
            this.Controls.AddRange(new Control[] { lblTitle, listViewAI, cbxAiRange, btnApplyAiRange, listViewAO, txtAoValue, btnApplyAo, listViewDIO, btnDo });
            this.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "FormAdam6024";
            this.Text = "FormAdam6024";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.FormAdam6024_Closing);
            this.Load += new EventHandler(this.FormAdam6024_Load);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Creates a details-view list with single full-row selection; each column is 88 px wide,
        /// so three columns (264 px) fit within the 280 px width.
        /// </summary>
        private static ListView NewList(string i_szName, Point i_location, params string[] i_szColumns)
        {
            ListView list = new ListView();
            list.Name = i_szName;
            list.Location = i_location;
            list.Size = new Size(280, 176);
            list.View = View.Details;
            list.FullRowSelect = true;
            list.HideSelection = false;
            list.MultiSelect = false;
            foreach (string szColumn in i_szColumns)
                list.Columns.Add(szColumn, 88);
            return list;
        }

        private void FormAdam6024_Load(object sender, EventArgs e)
        {
            // The ranges must be known before the first tick, because AiValueText and AoScaled
            // pick the scaling from them.
            RefreshRanges();
            m_iFailCount = 0;
            m_iScanCount = 0;
            timer1.Interval = m_iTimeout[3];
            Cursor.Current = Cursors.Default;
            timer1.Enabled = true;
        }

        private void FormAdam6024_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Stops polling before the controls are torn down.
            timer1.Enabled = false;
        }

        /// <summary>The input and output ranges, "$AA8Ci" and "$AA8OCi"; false when one was not read.</summary>
        private bool RefreshRanges()
        {
            bool bRet = true;
            for (int i = 0; i < m_iAiTotal; i++)
            {
                ushort usRange;
                if (adamUDP.AnalogInput().GetInputRange(i, out usRange))
                {
                    // In one-byte mode only the low byte of the reply is kept, so the stored code
                    // matches the per-type range table.
                    m_usAiRange[i] = m_bAiWord ? usRange : (byte)usRange;
                    listViewAI.Items[i].SubItems[1].Text = AiRangeName(i);
                }
                else
                {
                    bRet = false;
                    // A failure is appended to the third status-bar field and does not clear
                    // earlier messages; a failed channel keeps its previous code and range text.
                    m_statusBarMain.Items[2].Text += "GetInputRange(" + i + ") failed;";
                }
            }
            for (int i = 0; i < m_iAoTotal; i++)
            {
                // Output codes are stored as read; AoRangeName and AoScaled decide whether to
                // treat them as one or two bytes.
                if (adamUDP.AnalogOutput().GetOutputRange(i, out m_usAoRange[i]))
                    listViewAO.Items[i].SubItems[1].Text = AoRangeName(i);
                else
                {
                    bRet = false;
                    m_statusBarMain.Items[2].Text += "GetOutputRange(" + i + ") failed;";
                }
            }
            return bRet;
        }

        /// <summary>
        /// Takes the inputs' ranges as two-byte codes, those of the one-byte list's names (08h
        /// "+/- 10 V" is 0143h); the list offers the names that have one.
        /// </summary>
        protected void UseWordRanges()
        {
            m_bAiWord = true;
            // After this the combo no longer follows the range table's order, so applying a range
            // looks the code up by name instead of by index.
            cbxAiRange.Items.Clear();
            for (int i = 0; i < AnalogInput.GetRangeTotal(m_Adam6000Type); i++)
            {
                string szName = AnalogInput.GetRangeName(m_Adam6000Type, AnalogInput.GetRangeCode(m_Adam6000Type, i));
                if (AnalogInput.GetRangeCode2Byte(szName) != 0xFFFF)
                    cbxAiRange.Items.Add(szName);
            }
        }

        // "$AA7CiRrr" with the input range code as the module holds it (two bytes or one)
        private bool SetAiRange(int i_iCh, ushort i_usCode)
        {
            // In one-byte mode the code is cut to its low byte before it is sent.
            return m_bAiWord ? adamUDP.AnalogInput().SetInputRange(i_iCh, i_usCode) : adamUDP.AnalogInput().SetInputRange(i_iCh, (byte)i_usCode);
        }

        private string AiRangeName(int i_iCh)
        {
            return m_bAiWord ? AnalogInput.GetRangeName(m_usAiRange[i_iCh]) : AnalogInput.GetRangeName(m_Adam6000Type, (byte)m_usAiRange[i_iCh]);
        }

        private string AiValueText(int i_iCh, int i_iRaw)
        {
            // The range code chooses the scale, display format and unit; the register's raw count
            // is converted with them.
            ushort usCode = m_usAiRange[i_iCh];
            if (m_bAiWord)
                return AnalogInput.GetScaledValue(usCode, (ushort)i_iRaw).ToString(AnalogInput.GetFloatFormat(usCode)) + " " + AnalogInput.GetUnitName(usCode);
            float fValue = AnalogInput.GetScaledValue(m_Adam6000Type, (byte)usCode, i_iRaw);
            return fValue.ToString(AnalogInput.GetFloatFormat(m_Adam6000Type, (byte)usCode)) + " " + AnalogInput.GetUnitName(m_Adam6000Type, (byte)usCode);
        }

        // An ADAM-6000 output range is a one-byte code on 12-bit counts; the ADAM-6200's a
        // two-byte code on 16-bit counts.
        private bool IsAo16Bit
        {
            // A type with no one-byte output range table is treated as 16-bit.
            get { return AnalogOutput.GetRangeTotal(m_Adam6000Type) == 0; }
        }

        private string AoRangeName(int i_iCh)
        {
            return IsAo16Bit ? AnalogOutput.GetRangeName(m_usAoRange[i_iCh]) : AnalogOutput.GetRangeName(m_Adam6000Type, (byte)m_usAoRange[i_iCh]);
        }

        private void AoRangeHighLow(int i_iCh, out float o_fHigh, out float o_fLow)
        {
            if (IsAo16Bit)
                AnalogOutput.GetRangeHighLow(m_usAoRange[i_iCh], out o_fHigh, out o_fLow);
            else
                AnalogOutput.GetRangeHighLow(m_Adam6000Type, (byte)m_usAoRange[i_iCh], out o_fHigh, out o_fLow);
        }

        private float AoScaled(int i_iCh, int i_iRaw)
        {
            return IsAo16Bit ? AnalogOutput.GetScaledValue(m_usAoRange[i_iCh], (ushort)i_iRaw) : AnalogOutput.GetScaledValue(m_Adam6000Type, (byte)m_usAoRange[i_iCh], i_iRaw);
        }

        /// <summary>
        /// Reads AI, AO, DI and DO in that order and stops at the first failed read, leaving the
        /// later lists showing their previous values; the result feeds the poll statistics.
        /// </summary>
        private bool RefreshValues()
        {
            int[] iValues;
            bool[] bValues;
            if (m_iAiTotal > 0)
            {
                if (!adamModbus.Modbus().ReadHoldingRegs(m_iAiStart, m_iAiTotal, out iValues))
                    return false;
                for (int i = 0; i < m_iAiTotal; i++)
                    listViewAI.Items[i].SubItems[2].Text = AiValueText(i, iValues[i]);
            }
            if (m_iAoTotal > 0)
            {
                if (!adamModbus.Modbus().ReadHoldingRegs(m_iAoStart, m_iAoTotal, out iValues))
                    return false;
                for (int i = 0; i < m_iAoTotal; i++)
                    listViewAO.Items[i].SubItems[2].Text = AoScaled(i, iValues[i]).ToString("0.000", CultureInfo.InvariantCulture);
            }
            if (m_iDiTotal > 0)
            {
                if (!adamModbus.Modbus().ReadCoilStatus(m_iDiStart, m_iDiTotal, out bValues))
                    return false;
                for (int i = 0; i < m_iDiTotal; i++)
                    listViewDIO.Items[i].SubItems[1].Text = bValues[i] ? "1" : "0";
            }
            if (m_iDoTotal > 0)
            {
                if (!adamModbus.Modbus().ReadCoilStatus(m_iDoStart, m_iDoTotal, out bValues))
                    return false;
                for (int i = 0; i < m_iDoTotal; i++)
                {
                    // Caches each output state so the DO button can invert it.
                    m_bDo[i] = bValues[i];
                    listViewDIO.Items[m_iDiTotal + i].SubItems[1].Text = bValues[i] ? "1" : "0";
                }
            }
            return true;
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Runs one poll on every tick and passes its success to the shared status routine
            // together with the counters.
            UtClass.ShowPolling(m_statusBarMain, timer1, RefreshValues(), ref m_iScanCount, ref m_iFailCount, false);
        }

        private int SelectedRow(ListView i_list)
        {
            // With nothing selected this gives row 0, so the buttons act on the first channel.
            return (i_list.SelectedIndices.Count > 0) ? i_list.SelectedIndices[0] : 0;
        }

        /// <summary>"$AA7CiRrr": the range chosen for the selected input channel.</summary>
        private void btnApplyAiRange_Click(object sender, EventArgs e)
        {
            if (cbxAiRange.SelectedIndex < 0)
                return;
            int iCh = SelectedRow(listViewAI);
            // In two-byte mode the code comes from the selected name; otherwise it comes from the
            // table entry at the combo's index.
            ushort usCode = m_bAiWord ? AnalogInput.GetRangeCode2Byte((string)cbxAiRange.SelectedItem) : AnalogInput.GetRangeCode(m_Adam6000Type, cbxAiRange.SelectedIndex);
            // Stopping the timer keeps a poll from ticking during the write or while the error
            // box's message loop runs.
            timer1.Enabled = false;
            if (SetAiRange(iCh, usCode))
            {
                // The cache and the range text change only after the module accepts the range, and
                // the values are re-read at once with the new scaling.
                m_usAiRange[iCh] = usCode;
                listViewAI.Items[iCh].SubItems[1].Text = AiRangeName(iCh);
                RefreshValues();
            }
            else
                MessageBox.Show("Set input range failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            timer1.Enabled = true;
        }

        /// <summary>Writes the value typed (in the range's unit) to the selected output's register as counts.</summary>
        private void btnApplyAo_Click(object sender, EventArgs e)
        {
            int iCh = SelectedRow(listViewAO);
            float fValue, fHigh, fLow;
            AoRangeHighLow(iCh, out fHigh, out fLow);
            // The text is parsed with the invariant culture, so a comma decimal is rejected; a
            // value outside the range's low to high span is also refused.
            if (!float.TryParse(txtAoValue.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out fValue) || fValue < fLow || fValue > fHigh)
            {
                MessageBox.Show("The output value must be between " + fLow + " and " + fHigh + "!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            int iFull = IsAo16Bit ? 0xFFFF : 4095;
            // The value is mapped linearly from the range onto full scale; for example, 2.5 in a 0
            // to 10 range on a 12-bit output gives 2.5 / 10 × 4095 = 1023.75, which rounds to
            // 1024.
            int iRaw = (int)Math.Round((fValue - fLow) / (fHigh - fLow) * iFull);
            timer1.Enabled = false;
            // The register for output channel iCh is its base plus iCh, the same layout
            // RefreshValues reads.
            if (adamModbus.Modbus().PresetSingleReg(m_iAoStart + iCh, iRaw))
                RefreshValues();
            else
                MessageBox.Show("Set analog output failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            timer1.Enabled = true;
        }

        /// <summary>Switches the selected digital output (the DO rows follow the DI rows).</summary>
        private void btnDo_Click(object sender, EventArgs e)
        {
            // A selected DI row gives a negative channel and does nothing; with no DI channels and
            // no selection, DO 0 is switched.
            int iCh = SelectedRow(listViewDIO) - m_iDiTotal;
            if (iCh < 0)
                return;
            timer1.Enabled = false;
            // Writes the inverse of the last polled state, then re-reads so the list and the cache
            // show the result.
            if (adamModbus.Modbus().ForceSingleCoil(m_iDoStart + iCh, !m_bDo[iCh]))
                RefreshValues();
            else
                MessageBox.Show("Set digital output failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            timer1.Enabled = true;
        }
    }
}
