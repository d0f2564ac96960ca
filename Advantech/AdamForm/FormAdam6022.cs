/*
 * Polls one of the ADAM-6022's two PID loops over Modbus: each tick refreshes the loop's register
 * buffer in Pid and shows its process value, set point, output and mode, using the PV0 or PV1
 * fields as the loop's PV source selects. Each read also keeps the loop's PV engineering ranges
 * for the tuning dialog. Set point writes are checked against limits in the last-read buffer, and
 * the timer is stopped around writes and the tuning dialog. SaveConfig and LoadConfig move both
 * loops' set points and mode to and from a configuration file over the ASCII commands.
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
    /// Page of the ADAM-6022 PID module: a loop's process value (of the PV source the loop
    /// uses), set point and output, polled from the loop's register block over Modbus/TCP
    /// (Pid), a new set point within the loop's set point limits, and the loop's tuning
    /// dialog (FormAdam6022Tune), whose graph spans each PV's engineering range.
    /// </summary>
    public class FormAdam6022 : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Timer timer1;
        private Label lblTitle, lblLoop, lblPV, lblSV, lblMV, lblMode;
        private ComboBox cbxLoop;
        private TextBox txtPV, txtSV, txtMV, txtMode, txtNewSV;
        private Button btnApplySV, btnTune;

        private StatusStrip m_statusBarMain;
        private AdamSocket adamModbus;
        /// <summary>
        /// Element 3 is the polling interval, set on load.
        /// </summary>
        private int[] m_iTimeout;
        /// <summary>
        /// Set only by cbxLoop_SelectedIndexChanged; every Pid call on this page addresses this
        /// loop.
        /// </summary>
        private PID_Loop m_loop;
        private int m_iFailCount, m_iScanCount;
        // the tuning dialog's graph ranges, by loop, and its set point slider position
        private float[] m_pv1LblHigh = new float[2], m_pv1LblLow = new float[2];
        private float[] m_pv2LblHigh = new float[2], m_pv2LblLow = new float[2];
        /// <summary>
        /// Passed by reference, so whatever the tuning dialog stores in it is still there when the
        /// dialog is opened again.
        /// </summary>
        private int m_iTrackSVValue;

        public FormAdam6022(ref StatusStrip statusBarMain, ref TreeView tree, int i_iIndex, ref ArrayList adamList,
            ref AdamSocket adamUDP, ref AdamSocket adamModbus, Adam6000Type i_Adam6000Type, int[] i_iTimeout, TlsServer tlsServer)
        {
            Cursor.Current = Cursors.WaitCursor;
            InitializeComponent();
            m_statusBarMain = statusBarMain;
            this.adamModbus = adamModbus;
            m_iTimeout = i_iTimeout;
            lblTitle.Text = UtClass.GetAdam6000Description(i_Adam6000Type);
            m_statusBarMain.Items[0].Text = "ADAM-6022:";
            // Combo index 1 selects Loop_1, and anything else selects Loop_0.
            cbxLoop.Items.Add("Loop 0");
            cbxLoop.Items.Add("Loop 1");
        }

        /// <summary>
        /// The page as the device page makes it to save and load the loops' set points and
        /// modes (over the ASCII commands).
        /// </summary>
        public FormAdam6022(ref StatusStrip statusBarMain, ref TreeView tree, int i_iIndex, ref ArrayList adamList,
            ref AdamSocket adamUDP, Adam6000Type i_Adam6000Type, int[] i_iTimeout, Form owner, TlsServer tlsServer)
            : this(ref statusBarMain, ref tree, i_iIndex, ref adamList, ref adamUDP, ref adamUDP, i_Adam6000Type, i_iTimeout, tlsServer)
        {
            // Both socket arguments are adamUDP here, so adamModbus carries the ASCII Pid calls of
            // SaveConfig and LoadConfig; m_owner goes to PageConfigFile and stays null under the
            // other constructor.
            m_owner = owner;
        }

        private Form m_owner;

        /// <summary>Saves both loops' set points and control mode to a configuration file.</summary>
        public void SaveConfig()
        {
            Pid pid = adamModbus.Pid();
            DataTable table = new DataTable("PID");
            table.Columns.Add("Loop");
            table.Columns.Add("Item");
            table.Columns.Add("Value");
            foreach (PID_Loop loop in new[] { PID_Loop.Loop_0, PID_Loop.Loop_1 })
            {
                // If either loop fails to read, the save ends before any file is written.
                if (!pid.AsciiRefreshBuffer(loop))
                {
                    MessageBox.Show("Failed to read the PID loop!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // Values are written in the invariant culture so that LoadConfig's parse matches;
                // Item holds the PID_Addr that LoadConfig turns back with Enum.Parse.
                table.Rows.Add((int)loop, PID_Addr.PID_SV0, pid.GetBufferFloat(loop, PID_Addr.PID_SV0).ToString(CultureInfo.InvariantCulture));
                table.Rows.Add((int)loop, PID_Addr.PID_SV1, pid.GetBufferFloat(loop, PID_Addr.PID_SV1).ToString(CultureInfo.InvariantCulture));
                table.Rows.Add((int)loop, PID_Addr.PID_ControlMode, pid.GetBufferInt(loop, PID_Addr.PID_ControlMode));
            }
            PageConfigFile.Save(m_owner, Adam6000Type.Adam6022.ToString(), table);
        }

        /// <summary>Sets the loops' set points and control mode of a configuration file.</summary>
        public void LoadConfig()
        {
            DataTable table = PageConfigFile.Load(m_owner, Adam6000Type.Adam6022.ToString(), "PID");
            // A null table ends the load with no write and no message.
            if (table == null)
                return;
            Pid pid = adamModbus.Pid();
            bool bOk = true;
            foreach (DataRow row in table.Rows)
            {
                PID_Loop loop = (PID_Loop)Convert.ToInt32(row["Loop"]);
                PID_Addr addr = (PID_Addr)Enum.Parse(typeof(PID_Addr), row["Item"].ToString());
                // Control mode is written as an integer and the set points as floats; bOk &= lets
                // every row be tried, and one message sums up the result.
                if (addr == PID_Addr.PID_ControlMode)
                    bOk &= pid.AsciiSetValue(loop, addr, Convert.ToInt32(row["Value"]));
                else
                    bOk &= pid.AsciiSetValue(loop, addr, float.Parse(row["Value"].ToString(), CultureInfo.InvariantCulture));
            }
            MessageBox.Show(bOk ? "Load configuration done." : "Load configuration failed!", "Information", MessageBoxButtons.OK, bOk ? MessageBoxIcon.Information : MessageBoxIcon.Error);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.lblTitle = NewLabel("lblTitle", "ADAM-6022", 5);
            this.lblLoop = NewLabel("lblLoop", "Loop", 36);
            this.lblPV = NewLabel("lblPV", "PV", 64);
            this.lblSV = NewLabel("lblSV", "SV", 92);
            this.lblMV = NewLabel("lblMV", "MV (%)", 120);
            this.lblMode = NewLabel("lblMode", "Control mode", 148);
            this.cbxLoop = new ComboBox();
            this.txtPV = NewBox("txtPV", 64, true);
            this.txtSV = NewBox("txtSV", 92, true);
            this.txtMV = NewBox("txtMV", 120, true);
            this.txtMode = NewBox("txtMode", 148, true);
            this.txtNewSV = NewBox("txtNewSV", 180, false);
            this.btnApplySV = new Button();
            this.btnTune = new Button();
            this.SuspendLayout();
            this.timer1.Tick += new EventHandler(this.timer1_Tick);
            this.lblTitle.Size = new Size(400, 22);
            this.cbxLoop.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbxLoop.Location = new Point(120, 36);
            this.cbxLoop.Name = "cbxLoop";
            this.cbxLoop.Size = new Size(120, 21);
            this.cbxLoop.SelectedIndexChanged += new EventHandler(this.cbxLoop_SelectedIndexChanged);
            this.btnApplySV.Location = new Point(8, 178);
            this.btnApplySV.Name = "btnApplySV";
            this.btnApplySV.Size = new Size(104, 23);
            this.btnApplySV.Text = "Apply SV";
            this.btnApplySV.Click += new EventHandler(this.btnApplySV_Click);
            this.btnTune.Location = new Point(120, 212);
            this.btnTune.Name = "btnTune";
            this.btnTune.Size = new Size(120, 23);
            this.btnTune.Text = "Tuning...";
            this.btnTune.Click += new EventHandler(this.btnTune_Click);
            this.AutoScroll = true;
            this.ClientSize = new Size(604, 300);
            this.Controls.AddRange(new Control[] { lblTitle, lblLoop, lblPV, lblSV, lblMV, lblMode, cbxLoop, txtPV, txtSV, txtMV, txtMode, txtNewSV, btnApplySV, btnTune });
            this.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "FormAdam6022";
            this.Text = "FormAdam6022";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.FormAdam6022_Closing);
            this.Load += new EventHandler(this.FormAdam6022_Load);
            this.ResumeLayout(false);
        }

        private static Label NewLabel(string i_szName, string i_szText, int i_iTop)
        {
            // The label sits 3 pixels below its box's top, for example lblPV at 67 beside txtPV at
            // 64.
            return new Label { Name = i_szName, Text = i_szText, Location = new Point(8, i_iTop + 3), Size = new Size(104, 18) };
        }

        private static TextBox NewBox(string i_szName, int i_iTop, bool i_bReadOnly)
        {
            return new TextBox { Name = i_szName, Location = new Point(120, i_iTop), Size = new Size(120, 20), ReadOnly = i_bReadOnly };
        }

        private void FormAdam6022_Load(object sender, EventArgs e)
        {
            m_iFailCount = 0;
            m_iScanCount = 0;
            // This fires cbxLoop_SelectedIndexChanged, so the first read happens before the timer
            // starts.
            cbxLoop.SelectedIndex = 0;
            timer1.Interval = m_iTimeout[3];
            Cursor.Current = Cursors.Default;
            timer1.Enabled = true;
        }

        private void FormAdam6022_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            timer1.Enabled = false;
        }

        private void cbxLoop_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_loop = (cbxLoop.SelectedIndex == 1) ? PID_Loop.Loop_1 : PID_Loop.Loop_0;
            RefreshLoop();
        }

        private bool IsPV0
        {
            // Reads the buffer from the last refresh, not the device; any source other than PV_0
            // counts as PV1.
            get { return adamModbus.Pid().GetBufferInt(m_loop, PID_Addr.PID_Source_Sel) == (int)PV_Source.PV_0; }
        }

        /// <summary>Reads the loop's block and shows its values.</summary>
        private bool RefreshLoop()
        {
            Pid pid = adamModbus.Pid();
            // A failed read returns false and leaves the boxes and stored ranges as they were.
            if (!pid.ModbusRefreshBuffer(m_loop))
                return false;
            int iLoop = (int)m_loop;
            // Both PV ranges are kept whichever source is selected, for the tuning dialog's graph.
            m_pv1LblHigh[iLoop] = pid.GetBufferFloat(m_loop, PID_Addr.PID_PV0EUHI);
            m_pv1LblLow[iLoop] = pid.GetBufferFloat(m_loop, PID_Addr.PID_PV0EULO);
            m_pv2LblHigh[iLoop] = pid.GetBufferFloat(m_loop, PID_Addr.PID_PV1EUHI);
            m_pv2LblLow[iLoop] = pid.GetBufferFloat(m_loop, PID_Addr.PID_PV1EULO);
            txtPV.Text = pid.GetBufferFloat(m_loop, IsPV0 ? PID_Addr.PID_PV0 : PID_Addr.PID_PV1).ToString("#0.000");
            txtSV.Text = pid.GetBufferFloat(m_loop, IsPV0 ? PID_Addr.PID_SV0 : PID_Addr.PID_SV1).ToString("#0.000");
            txtMV.Text = pid.GetBufferFloat(m_loop, PID_Addr.PID_OpValue).ToString("#0.000");
            // Any mode other than AutoMode shows as Manual.
            txtMode.Text = (pid.GetBufferInt(m_loop, PID_Addr.PID_ControlMode) == (int)PidMode.AutoMode) ? "Auto" : "Manual";
            return true;
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Unlike the AI page, this ShowPolling overload also gets the scan count.
            UtClass.ShowPolling(m_statusBarMain, timer1, RefreshLoop(), ref m_iScanCount, ref m_iFailCount, false);
        }

        /// <summary>Writes the set point typed, when it is within the loop's SV limits.</summary>
        private void btnApplySV_Click(object sender, EventArgs e)
        {
            Pid pid = adamModbus.Pid();
            float fValue;
            // Limits come from the last-read buffer; with limits 0 and 100, "150" is refused, and
            // so is "12,5", which NumberStyles.Float in the invariant culture cannot parse.
            float fLow = pid.GetBufferFloat(m_loop, IsPV0 ? PID_Addr.PID_SVL0 : PID_Addr.PID_SVL1);
            float fHigh = pid.GetBufferFloat(m_loop, IsPV0 ? PID_Addr.PID_SVH0 : PID_Addr.PID_SVH1);
            if (!float.TryParse(txtNewSV.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out fValue) || fValue < fLow || fValue > fHigh)
            {
                MessageBox.Show("SV value is out of range!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The timer is stopped only once the value passes, and a successful write is read back
            // so the boxes show it.
            timer1.Enabled = false;
            if (pid.ModbusSetValue(m_loop, IsPV0 ? PID_Addr.PID_SV0 : PID_Addr.PID_SV1, fValue))
                RefreshLoop();
            else
                MessageBox.Show("Failed to set data!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            timer1.Enabled = true;
        }

        private void btnTune_Click(object sender, EventArgs e)
        {
            timer1.Enabled = false;
            // Reading first updates the current loop's ranges before the dialog gets them; the
            // dialog also gets the timer by reference.
            if (RefreshLoop())
            {
                FormAdam6022Tune formTune = new FormAdam6022Tune(ref m_iTrackSVValue, ref m_pv1LblHigh, ref m_pv1LblLow,
                    ref m_pv2LblHigh, ref m_pv2LblLow, ref timer1, ref adamModbus, m_loop);
                formTune.ShowDialog();
                formTune.Dispose();
            }
            else
                MessageBox.Show("Failed to read the PID loop!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            // The timer restarts whether or not the dialog opened.
            timer1.Enabled = true;
        }
    }
}
