/*
 * Runs a small dialog that trims one analog output channel of a module against an external meter,
 * through either an AdamSocket or an AdamCom connection. A constructor records the transport, the
 * type and the slot and channel. The Load handler then drives the output to a starting point, the
 * four step buttons nudge it, and Apply stores the result as a zero or span calibration. m_iSlot
 * picks the command set: zero or above addresses a slot and channel, while negative values pick
 * channel-only, excitation or raw-count variants. In the raw modes, m_iRaw is read once at load,
 * then adjusted by the buttons and written back by Apply.
 */
namespace Advantech.AdamForm
{
    using Advantech.Adam;
    using Advantech.Common;
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Exactly one of adamUDP and adamCom is non-null after construction. Every handler tests
    /// adamCom first, so that check alone decides which transport a call uses.
    /// </summary>
    public class FormAOCalibration : Form
    {
        private Label lblSlot;
        private Label label4;
        private Button Apply;
        private Button btnPlus10;
        private Button btnPlus1;
        private Button btnMinus1;
        private Button btnMinus10;
        private TextBox txtCalibVal;
        private Label label3;
        private Label lblChannel;
        private TextBox txtChannel;
        private TextBox txtSlot;
        private Label label1;
        private System.ComponentModel.Container components;
        /// <summary>
        /// Set only by the socket constructor. It is the fallback in every handler whenever adamCom
        /// is null.
        /// </summary>
        private AdamSocket adamUDP;
        /// <summary>
        /// Set only by the serial constructor. When it is non-null, every device call goes through
        /// AnalogOutput(m_iAddr) on it.
        /// </summary>
        private AdamCom adamCom;
        /// <summary>
        /// 0 selects the low end: zero calibration, with a start value of 4, or 0 for excitation.
        /// Any other value selects the span end: span calibration, with 20 or 10.
        /// </summary>
        private int m_iType;
        /// <summary>
        /// Used only on COM paths. It stays 0 when the form is built with the socket constructor.
        /// </summary>
        private int m_iAddr;
        /// <summary>
        /// Mode selector. Zero or above addresses a slot and channel. On COM, -1 uses the
        /// Excitation calls, -2 uses calls with no channel, -3 works on raw counts, -4 uses
        /// channel-only calls, and any other negative value fails. With the socket, every negative
        /// value means raw counts.
        /// </summary>
        private int m_iSlot;
        private int m_iChannel;
        /// <summary>
        /// Raw count for the raw modes, filled by Load from the stored zero or span raw value. The
        /// step buttons never move it below 0 or above 4095 on their own.
        /// </summary>
        private int m_iRaw;
        /// <summary>
        /// Becomes true once the user answers Yes to Apply's warning, so the warning is shown at
        /// most once per dialog after a Yes.
        /// </summary>
        private bool m_bIsContinue;

        /// <summary>
        /// Socket variant. Nulling adamCom steers every handler to adamUDP, and m_iAddr keeps its
        /// default of 0. The given calibration value is only displayed; no device call happens
        /// until Load.
        /// </summary>
        public FormAOCalibration(ref AdamSocket adamUDP, int i_iType, int i_iSlot, int i_iChannel, string i_szTitle, string i_szCalibVal)
        {
            InitializeComponent();

            this.adamUDP = adamUDP;
            adamCom = null;

            m_iType = i_iType;
            m_iSlot = i_iSlot;
            m_iChannel = i_iChannel;
            Text = i_szTitle;

            txtSlot.Text = m_iSlot.ToString();
            txtChannel.Text = m_iChannel.ToString();
            txtCalibVal.Text = i_szCalibVal;
            m_bIsContinue = false;
        }

        /// <summary>
        /// Serial variant. adamUDP is null, and m_iAddr selects the module passed to each
        /// AnalogOutput(m_iAddr) call.
        /// </summary>
        public FormAOCalibration(ref AdamCom adamCom, int i_iType, int i_iAddr, int i_iSlot, int i_iChannel, string i_szTitle, string i_szCalibVal)
        {
            InitializeComponent();

            adamUDP = null;
            this.adamCom = adamCom;

            m_iType = i_iType;
            m_iAddr = i_iAddr;
            m_iSlot = i_iSlot;
            m_iChannel = i_iChannel;
            Text = i_szTitle;
            txtSlot.Text = m_iSlot.ToString();
            txtChannel.Text = m_iChannel.ToString();
            txtCalibVal.Text = i_szCalibVal;
            m_bIsContinue = false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the fixed-size layout and wires the four step buttons, Apply and the Load
        /// handler. The slot, channel and value boxes are read-only, so the selection shown cannot
        /// be edited after construction.
        /// </summary>
        private void InitializeComponent()
        {
            var componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(FormAOCalibration));
            lblSlot = new Label();
            label4 = new Label();
            Apply = new Button();
            btnPlus10 = new Button();
            btnPlus1 = new Button();
            btnMinus1 = new Button();
            btnMinus10 = new Button();
            txtCalibVal = new TextBox();
            label3 = new Label();
            lblChannel = new Label();
            txtChannel = new TextBox();
            txtSlot = new TextBox();
            label1 = new Label();
            SuspendLayout();

            lblSlot.Location = new Point(152, 12);
            lblSlot.Name = "lblSlot";
            lblSlot.Size = new Size(40, 24);
            lblSlot.TabIndex = 13;
            lblSlot.Text = "Slot";

            label4.Location = new Point(8, 92);
            label4.Name = "label4";
            label4.Size = new Size(136, 24);
            label4.TabIndex = 14;
            label4.Text = "Counts to trim:";

            Apply.Location = new Point(112, 132);
            Apply.Name = "Apply";
            Apply.Size = new Size(120, 32);
            Apply.TabIndex = 15;
            Apply.Text = "Apply";
            Apply.Click += new EventHandler(Apply_Click);

            btnPlus10.Location = new Point(272, 92);
            btnPlus10.Name = "btnPlus10";
            btnPlus10.Size = new Size(40, 24);
            btnPlus10.TabIndex = 16;
            btnPlus10.Text = "+10";
            btnPlus10.Click += new EventHandler(btnPlus10_Click);

            btnPlus1.Location = new Point(232, 92);
            btnPlus1.Name = "btnPlus1";
            btnPlus1.Size = new Size(40, 24);
            btnPlus1.TabIndex = 17;
            btnPlus1.Text = "+1";
            btnPlus1.Click += new EventHandler(btnPlus1_Click);

            btnMinus1.Location = new Point(192, 92);
            btnMinus1.Name = "btnMinus1";
            btnMinus1.Size = new Size(40, 24);
            btnMinus1.TabIndex = 18;
            btnMinus1.Text = "-1";
            btnMinus1.Click += new EventHandler(btnMinus1_Click);

            btnMinus10.Location = new Point(152, 92);
            btnMinus10.Name = "btnMinus10";
            btnMinus10.Size = new Size(40, 24);
            btnMinus10.TabIndex = 19;
            btnMinus10.Text = "-10";
            btnMinus10.Click += new EventHandler(btnMinus10_Click);

            txtCalibVal.Location = new Point(152, 52);
            txtCalibVal.Name = "txtCalibVal";
            txtCalibVal.ReadOnly = true;
            txtCalibVal.Size = new Size(120, 20);
            txtCalibVal.TabIndex = 20;

            label3.Location = new Point(8, 52);
            label3.Name = "label3";
            label3.Size = new Size(136, 24);
            label3.TabIndex = 21;
            label3.Text = "Startup output value:";

            lblChannel.Location = new Point(248, 12);
            lblChannel.Name = "lblChannel";
            lblChannel.Size = new Size(56, 24);
            lblChannel.TabIndex = 22;
            lblChannel.Text = "Channel";

            txtChannel.Location = new Point(312, 12);
            txtChannel.Name = "txtChannel";
            txtChannel.ReadOnly = true;
            txtChannel.Size = new Size(24, 20);
            txtChannel.TabIndex = 23;

            txtSlot.Location = new Point(216, 12);
            txtSlot.Name = "txtSlot";
            txtSlot.ReadOnly = true;
            txtSlot.Size = new Size(24, 20);
            txtSlot.TabIndex = 24;

            label1.Location = new Point(8, 12);
            label1.Name = "label1";
            label1.Size = new Size(136, 24);
            label1.TabIndex = 25;
            label1.Text = "Meter attachs to:";

            AutoScaleBaseSize = new Size(5, 13);
            ClientSize = new Size(344, 176);
            Controls.Add(lblSlot);
            Controls.Add(label4);
            Controls.Add(Apply);
            Controls.Add(btnPlus10);
            Controls.Add(btnPlus1);
            Controls.Add(btnMinus1);
            Controls.Add(btnMinus10);
            Controls.Add(txtCalibVal);
            Controls.Add(txtChannel);
            Controls.Add(txtSlot);
            Controls.Add(label3);
            Controls.Add(lblChannel);
            Controls.Add(label1);
            Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Icon = ((Icon)(componentResourceManager.GetObject("$this.Icon")));
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FormAOCalibration";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "FormAOCalibration";
            Load += new EventHandler(FormAOCalibration_Load);
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// Puts the output at its starting point before any trimming. On any failure it reports the
        /// error and closes the dialog, so the step buttons and Apply are not left usable after a
        /// failed start.
        /// </summary>
        private void FormAOCalibration_Load(object sender, EventArgs e)
        {
            bool bRet;

            if (m_iSlot >= 0)
            {
                // Example: m_iType 0 sends 4 to the given slot and channel; any other type sends
                // 20.
                float fValue = (m_iType == 0) ? 4f : 20f;
                if (adamCom != null)
                {
                    bRet = adamCom.AnalogOutput(m_iAddr).SetCurrentValue(m_iSlot, m_iChannel, fValue);
                }
                else
                {
                    bRet = adamUDP.AnalogOutput().SetCurrentValue(m_iSlot, m_iChannel, fValue);
                }
            }
            else
            {
                // Without a slot there is nothing to show in the slot controls, so they are
                // hidden.
                lblSlot.Visible = false;
                txtSlot.Visible = false;
                // Copying the hidden slot positions shifts the channel label and box left into the
                // freed space.
                lblChannel.Location = lblSlot.Location;
                txtChannel.Location = txtSlot.Location;
                if (adamCom != null)
                {
                    if (m_iSlot == -1)
                    {
                        // The excitation start value is 0 for type 0 and 10 otherwise, and the
                        // call takes no channel.
                        float fValue = (m_iType == 0) ? 0f : 10f;
                        bRet = adamCom.AnalogOutput(m_iAddr).SetExcitationValue(fValue);
                    }
                    else if (m_iSlot == -2)
                    {
                        float fValue = (m_iType == 0) ? 4f : 20f;
                        // The byte cast makes the call bind to the overload whose first argument
                        // is a byte, here 0, rather than the int channel overload used for -4.
                        bRet = adamCom.AnalogOutput(m_iAddr).SetCurrentValue((byte)0, fValue);
                    }
                    else if (m_iSlot == -3)
                    {
                        // Reads the stored zero or span raw count into m_iRaw. Only if that read
                        // succeeds is the same count sent as the raw output, so trimming starts
                        // from the current calibration.
                        bRet = (m_iType == 0) ? adamCom.AnalogOutput(m_iAddr).GetZeroCalibrationRaw(m_iChannel, out m_iRaw) : adamCom.AnalogOutput(m_iAddr).GetSpanCalibrationRaw(m_iChannel, out m_iRaw);
                        if (bRet)
                        {
                            bRet = adamCom.AnalogOutput(m_iAddr).SetCalibrationRawOutput(m_iChannel, m_iRaw);
                        }
                    }
                    else if (m_iSlot == -4)
                    {
                        float fValue = (m_iType == 0) ? 4f : 20f;
                        bRet = adamCom.AnalogOutput(m_iAddr).SetCurrentValue(m_iChannel, fValue);
                    }
                    else
                    {
                        // A negative slot outside -1 to -4 has no command, so it counts as a
                        // failure and closes the dialog below.
                        bRet = false;
                    }
                }
                else
                {
                    // The socket path treats every negative slot as raw mode, with the same
                    // read-then-output sequence as -3 on COM.
                    bRet = (m_iType == 0)
                        ? adamUDP.AnalogOutput().GetZeroCalibrationRaw(m_iChannel, out m_iRaw)
                        : adamUDP.AnalogOutput().GetSpanCalibrationRaw(m_iChannel, out m_iRaw);
                    if (bRet)
                    {
                        bRet = adamUDP.AnalogOutput().SetCalibrationRawOutput(m_iChannel, m_iRaw);
                    }
                }
            }

            if (!bRet)
            {
                MessageBox.Show("Set startup value failed!",
                    "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                Close();
            }
        }

        /// <summary>
        /// Steps the output down by 10. In the slot, excitation and channel modes the device is
        /// sent a relative step of -10. In the raw modes the form lowers m_iRaw itself and resends
        /// the whole count. The four step handlers differ only in the step size and the raw limits.
        /// </summary>
        private void btnMinus10_Click(object sender, EventArgs e)
        {
            bool bRet;

            if (m_iSlot >= 0)
            {
                // Both transports take the same slot, channel and step arguments; only the object
                // that receives the call differs.
                bRet = adamCom != null
                    ? adamCom.AnalogOutput(m_iAddr).SetCalibrationCounts(m_iSlot, m_iChannel, -10)
                    : adamUDP.AnalogOutput().SetCalibrationCounts(m_iSlot, m_iChannel, -10);
                if (!bRet)
                {
                    MessageBox.Show("Set calibration counts failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand,
                        MessageBoxDefaultButton.Button1);
                    return;
                }
            }
            else if (adamCom != null)
            {
                if (m_iSlot == -1)
                {
                    bRet = adamCom.AnalogOutput(m_iAddr).SetExcitationCalibrationCounts(-10);
                }
                else if (m_iSlot == -2)
                {
                    bRet = adamCom.AnalogOutput(m_iAddr).SetCalibrationCounts(-10);
                }
                else if (m_iSlot == -3)
                {
                    // Near the bottom the step is skipped, not clamped. With m_iRaw at 7 it stays
                    // 7 and 7 is sent again, so the count never goes negative.
                    if (m_iRaw >= 10)
                    {
                        m_iRaw -= 10;
                    }

                    if (!adamCom.AnalogOutput(m_iAddr).SetCalibrationRawOutput(m_iChannel, m_iRaw))
                    {
                        MessageBox.Show("Set calibration raw output failed!", "Error", MessageBoxButtons.OK,
                            MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                    }

                    // The raw-output failure has already been reported, so bRet is forced true to
                    // avoid a second "counts failed" box.
                    bRet = true;
                }
                else if (m_iSlot == -4)
                {
                    bRet = adamCom.AnalogOutput(m_iAddr).SetCalibrationCounts(m_iChannel, -10);
                }
                else
                {
                    // An unknown negative slot reports a counts failure on every click, without
                    // sending anything.
                    bRet = false;
                }

                if (!bRet)
                {
                    MessageBox.Show("Set calibration counts failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand,
                        MessageBoxDefaultButton.Button1);
                    return;
                }
            }
            else
            {
                // Same floor rule as the COM raw branch. If the send below fails, the error is
                // reported but m_iRaw keeps its new value, so the next click builds on it.
                if (m_iRaw >= 10)
                {
                    m_iRaw -= 10;
                }

                if (!adamUDP.AnalogOutput().SetCalibrationRawOutput(m_iChannel, m_iRaw))
                {
                    MessageBox.Show("Set calibration raw output failed!", "Error", MessageBoxButtons.OK,
                        MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                }
            }
        }

        /// <summary>
        /// Same as the -10 handler with a step of 1. In the raw modes the count drops only while it
        /// is at least 1, so 0 is resent unchanged.
        /// </summary>
        private void btnMinus1_Click(object sender, EventArgs e)
        {
            bool bRet;

            if (m_iSlot >= 0)
            {
                bRet = adamCom != null
                    ? adamCom.AnalogOutput(m_iAddr).SetCalibrationCounts(m_iSlot, m_iChannel, -1)
                    : adamUDP.AnalogOutput().SetCalibrationCounts(m_iSlot, m_iChannel, -1);
                if (!bRet)
                {
                    MessageBox.Show("Set calibration counts failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand,
                        MessageBoxDefaultButton.Button1);
                    return;
                }
            }
            else if (adamCom != null)
            {
                if (m_iSlot == -1)
                {
                    bRet = adamCom.AnalogOutput(m_iAddr).SetExcitationCalibrationCounts(-1);
                }
                else if (m_iSlot == -2)
                {
                    bRet = adamCom.AnalogOutput(m_iAddr).SetCalibrationCounts(-1);
                }
                else if (m_iSlot == -3)
                {
                    if (m_iRaw >= 1)
                    {
                        m_iRaw -= 1;
                    }

                    if (!adamCom.AnalogOutput(m_iAddr).SetCalibrationRawOutput(m_iChannel, m_iRaw))
                    {
                        MessageBox.Show("Set calibration raw output failed!", "Error", MessageBoxButtons.OK,
                            MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                    }

                    bRet = true;
                }
                else if (m_iSlot == -4)
                {
                    bRet = adamCom.AnalogOutput(m_iAddr).SetCalibrationCounts(m_iChannel, -1);
                }
                else
                {
                    bRet = false;
                }

                if (!bRet)
                {
                    MessageBox.Show("Set calibration counts failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand,
                        MessageBoxDefaultButton.Button1);
                    return;
                }
            }
            else
            {
                if (m_iRaw >= 1)
                {
                    m_iRaw -= 1;
                }

                // A failed raw send is only reported. m_iRaw has already been lowered, and Apply
                // would store that lowered count.
                if (!adamUDP.AnalogOutput().SetCalibrationRawOutput(m_iChannel, m_iRaw))
                {
                    MessageBox.Show("Set calibration raw output failed!", "Error", MessageBoxButtons.OK,
                        MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                }
            }
        }

        /// <summary>
        /// Raises the output by 1. In the raw modes m_iRaw stops at 4095: 4094 becomes 4095, and a
        /// further click resends 4095.
        /// </summary>
        private void btnPlus1_Click(object sender, EventArgs e)
        {
            bool bRet;

            if (m_iSlot >= 0)
            {
                bRet = adamCom != null
                    ? adamCom.AnalogOutput(m_iAddr).SetCalibrationCounts(m_iSlot, m_iChannel, 1)
                    : adamUDP.AnalogOutput().SetCalibrationCounts(m_iSlot, m_iChannel, 1);
                if (!bRet)
                {
                    MessageBox.Show("Set calibration counts failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand,
                        MessageBoxDefaultButton.Button1);
                    return;
                }
            }
            else if (adamCom != null)
            {
                if (m_iSlot == -1)
                {
                    bRet = adamCom.AnalogOutput(m_iAddr).SetExcitationCalibrationCounts(1);
                }
                else if (m_iSlot == -2)
                {
                    bRet = adamCom.AnalogOutput(m_iAddr).SetCalibrationCounts(1);
                }
                else if (m_iSlot == -3)
                {
                    if (m_iRaw < 4095)
                    {
                        m_iRaw += 1;
                    }

                    if (!adamCom.AnalogOutput(m_iAddr).SetCalibrationRawOutput(m_iChannel, m_iRaw))
                    {
                        MessageBox.Show("Set calibration raw output failed!", "Error", MessageBoxButtons.OK,
                            MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                    }

                    bRet = true;
                }
                else if (m_iSlot == -4)
                {
                    // Channel-only relative step, as in the other handlers for -4.
                    bRet = adamCom.AnalogOutput(m_iAddr).SetCalibrationCounts(m_iChannel, 1);
                }
                else
                {
                    bRet = false;
                }

                if (!bRet)
                {
                    MessageBox.Show("Set calibration counts failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand,
                        MessageBoxDefaultButton.Button1);
                    return;
                }
            }
            else
            {
                if (m_iRaw < 4095)
                {
                    m_iRaw += 1;
                }

                if (!adamUDP.AnalogOutput().SetCalibrationRawOutput(m_iChannel, m_iRaw))
                {
                    MessageBox.Show("Set calibration raw output failed!", "Error", MessageBoxButtons.OK,
                        MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                }
            }
        }

        /// <summary>
        /// Raises the output by 10, using the same branch structure as the other step handlers.
        /// </summary>
        private void btnPlus10_Click(object sender, EventArgs e)
        {
            bool bRet;

            if (m_iSlot >= 0)
            {
                bRet = adamCom != null
                    ? adamCom.AnalogOutput(m_iAddr).SetCalibrationCounts(m_iSlot, m_iChannel, 10)
                    : adamUDP.AnalogOutput().SetCalibrationCounts(m_iSlot, m_iChannel, 10);
                if (!bRet)
                {
                    MessageBox.Show("Set calibration counts failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand,
                        MessageBoxDefaultButton.Button1);
                    return;
                }
            }
            else if (adamCom != null)
            {
                if (m_iSlot == -1)
                {
                    bRet = adamCom.AnalogOutput(m_iAddr).SetExcitationCalibrationCounts(10);
                }
                else if (m_iSlot == -2)
                {
                    bRet = adamCom.AnalogOutput(m_iAddr).SetCalibrationCounts(10);
                }
                else if (m_iSlot == -3)
                {
                    // 4085 is the highest count that still fits a step of 10 within 4095. So 4085
                    // becomes 4095, while 4090 is left as it is and resent rather than capped at
                    // 4095.
                    if (m_iRaw <= 4085)
                    {
                        m_iRaw += 10;
                    }

                    if (!adamCom.AnalogOutput(m_iAddr).SetCalibrationRawOutput(m_iChannel, m_iRaw))
                    {
                        MessageBox.Show("Set calibration raw output failed!", "Error", MessageBoxButtons.OK,
                            MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                    }

                    bRet = true;
                }
                else if (m_iSlot == -4)
                {
                    bRet = adamCom.AnalogOutput(m_iAddr).SetCalibrationCounts(m_iChannel, 10);
                }
                else
                {
                    bRet = false;
                }

                if (!bRet)
                {
                    MessageBox.Show("Set calibration counts failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand,
                        MessageBoxDefaultButton.Button1);
                    return;
                }
            }
            else
            {
                // The socket raw path uses the same ceiling, and m_iRaw changes even if the send
                // below fails.
                if (m_iRaw <= 4085)
                {
                    m_iRaw += 10;
                }

                if (!adamUDP.AnalogOutput().SetCalibrationRawOutput(m_iChannel, m_iRaw))
                {
                    MessageBox.Show("Set calibration raw output failed!", "Error", MessageBoxButtons.OK,
                        MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                }
            }
        }

        /// <summary>
        /// Commits the trimmed output as the zero calibration for type 0, or as the span
        /// calibration otherwise. It picks the command using the same slot modes as Load. It asks
        /// for confirmation first and returns without touching the device on No.
        /// </summary>
        private void Apply_Click(object sender, EventArgs e)
        {
            bool bRet;

            if (!m_bIsContinue)
            {
                string msg = "You have to use accurate instrument to calibrate the module, otherwise the channel value will be not accurate.\nContinue?";
                string caption = "Confirm";
                MessageBoxButtons buttons = MessageBoxButtons.YesNo;
                var result = MessageBox.Show(this, msg, caption, buttons, MessageBoxIcon.Question);
                // Repaints the area the message box covered before the device call below runs on
                // the UI thread.
                Update();

                if (result == DialogResult.No)
                {
                    return;
                }

                // Set only after Yes, so declining shows the warning again on the next click.
                m_bIsContinue = true;
            }

            // Slot mode sends no count. It asks the device to store its current trimmed output for
            // that slot and channel.
            if (m_iSlot >= 0)
            {
                if (adamCom != null)
                {
                    bRet = (m_iType == 0)
                        ? adamCom.AnalogOutput(m_iAddr).SetZeroCalibration(m_iSlot, m_iChannel)
                        : adamCom.AnalogOutput(m_iAddr).SetSpanCalibration(m_iSlot, m_iChannel);
                }
                else
                {
                    bRet = (m_iType == 0)
                        ? adamUDP.AnalogOutput().SetZeroCalibration(m_iSlot, m_iChannel)
                        : adamUDP.AnalogOutput().SetSpanCalibration(m_iSlot, m_iChannel);
                }

                // Success and failure both return here, so slot mode never reaches the
                // channel-only or raw branches below.
                if (bRet)
                {
                    MessageBox.Show("Set calibration done!", "Information");
                    return;
                }

                MessageBox.Show("Set calibration failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand,
                    MessageBoxDefaultButton.Button1);
                return;
            }

            if (adamCom != null)
            {
                if (m_iSlot == -1)
                {
                    bRet = (m_iType == 0)
                        ? adamCom.AnalogOutput(m_iAddr).SetExcitationZeroCalibration()
                        : adamCom.AnalogOutput(m_iAddr).SetExcitationSpanCalibration();
                }
                else if (m_iSlot == -2)
                {
                    // Both -2 and -4 use the 4/20 calibration calls, -2 without a channel and -4
                    // with one.
                    bRet = (m_iType == 0)
                        ? adamCom.AnalogOutput(m_iAddr).Set4mACalibration()
                        : adamCom.AnalogOutput(m_iAddr).Set20mACalibration();
                }
                else if (m_iSlot == -3)
                {
                    // Raw mode writes m_iRaw, the count left by Load and the step buttons, as the
                    // new zero or span raw value.
                    bRet = m_iType == 0
                        ? adamCom.AnalogOutput(m_iAddr).SetZeroCalibrationRaw(m_iChannel, m_iRaw)
                        : adamCom.AnalogOutput(m_iAddr).SetSpanCalibrationRaw(m_iChannel, m_iRaw);
                }
                else if (m_iSlot == -4)
                {
                    bRet = (m_iType == 0)
                        ? adamCom.AnalogOutput(m_iAddr).Set4mACalibration(m_iChannel)
                        : adamCom.AnalogOutput(m_iAddr).Set20mACalibration(m_iChannel);
                }
                else
                {
                    // An unknown negative slot fails and shows the error box without contacting
                    // the device.
                    bRet = false;
                }

                if (bRet)
                {
                    MessageBox.Show("Set calibration done!", "Information");
                    return;
                }

                MessageBox.Show("Set calibration failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand,
                    MessageBoxDefaultButton.Button1);
                return;
            }

            // Reached only with the socket and a negative slot, which, as in Load, always means
            // raw mode.
            bRet = m_iType == 0
                ? adamUDP.AnalogOutput().SetZeroCalibrationRaw(m_iChannel, m_iRaw)
                : adamUDP.AnalogOutput().SetSpanCalibrationRaw(m_iChannel, m_iRaw);
            if (bRet)
            {
                MessageBox.Show("Set calibration done!", "Information");
                return;
            }

            MessageBox.Show("Set calibration failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand,
                MessageBoxDefaultButton.Button1);
        }
    }
}
