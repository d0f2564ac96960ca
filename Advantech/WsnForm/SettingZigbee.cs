/*
 * A WinForms user control that edits a Zigbee node's network settings and reports changes to its
 * host through two events. Three constructor flags decide the slave ID range, the transmit power
 * label text and, at Load, which boxes can be edited. Refresh_Zigbee fills the boxes from device
 * values. The Apply click checks PAN ID, slave ID, channel and data cycle in that order with
 * IsValid, and raises ZigbeeApplyClick only when all four pass. The non-volatile reset button asks
 * for confirmation in a dialog before it raises ResetNvApplyClick.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using Advantech.Adam;

namespace Advantech.WsnForm
{
    public class SettingZigbee : UserControl
    {
        /// <summary>
        /// The Apply handler fills these arguments in this order: PAN ID, slave ID, channel, data
        /// cycle, power, short address, parent address. Each is passed as text.
        /// </summary>
        public delegate void EventHandler_ZigbeeApplyClick(string i_strPanId, string i_strSlaveId, string i_strChannel, string i_strDataCycle, string i_strTxPow, string i_txtSAddr, string i_txtPAddr);

        /// <summary>
        /// Receives txtSAddr's text in the hex form that Refresh_Zigbee writes there.
        /// </summary>
        public delegate void EventHandler_ResetNvApplyClick(string i_strShortAddr);

        private IContainer components;

        private GroupBox gbxzigbee;

        private Label labChannel;

        private Label labPanId;

        private TextBox txtSAddr;

        private Label labSAddr;

        private Button btnZigbeeApply;

        private Label labTranmitPow;

        private Label labDataCycle;

        private TextBox txtPAddr;

        private Label labPAddr;

        private Label labSlaveId;

        private TextBox txtChannel;

        private TextBox txtDataCycle;

        private TextBox txtSlaveId;

        private TextBox txtPanId;

        private TextBox txtTxPow;

        private GroupBox gbxResetNV;

        private Button btnResetNVApply;

        /// <summary>
        /// Used only by the constructor, where it picks the transmit power label text.
        /// </summary>
        private bool m_bModuleWithAntenna;

        /// <summary>
        /// Picks the slave ID range for labels and validation: 245–248 when true, 1–240 when false.
        /// At Load it also decides, outside initial mode, whether Apply and the slave ID box are
        /// locked.
        /// </summary>
        private bool m_bIsCoordinator;

        /// <summary>
        /// Read only in SettingZigbee_Load. When true, every setting box is editable and Apply is
        /// enabled.
        /// </summary>
        private bool m_bInitialMode;

        /// <summary>
        /// Has no subscriber-free fallback: if nothing is attached, a valid Apply click simply does
        /// nothing.
        /// </summary>
        public event EventHandler_ZigbeeApplyClick ZigbeeApplyClick;

        public event EventHandler_ResetNvApplyClick ResetNvApplyClick;

        public SettingZigbee(bool bModuleWithAntenna, bool bIsCoordinator, bool bInitialMode)
        {
            // This call must come first, because the label texts set below replace the designer
            // defaults it assigns.
            InitializeComponent();
            m_bModuleWithAntenna = bModuleWithAntenna;
            m_bIsCoordinator = bIsCoordinator;
            m_bInitialMode = bInitialMode;
            // These labels only describe the ranges; the enforced limits are in
            // btnZigbeeApply_Click.
            if (bModuleWithAntenna)
            {
                labTranmitPow.Text = "Transmit Power (10 ~ 20 dBm)";
            }
            else
            {
                labTranmitPow.Text = "Transmit Power (-22 ~ 4 dBm)";
            }
            if (bIsCoordinator)
            {
                labSlaveId.Text = "Slave ID (245 ~ 248)";
            }
            else
            {
                labSlaveId.Text = "Slave ID (1 ~ 240)";
            }
        }

        /// <summary>
        /// Attached to the PAN ID, slave ID, channel and data cycle boxes; txtTxPow has no filter.
        /// Setting Handled to true discards the keystroke before it reaches the box.
        /// </summary>
        private void txt_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits and backspace are accepted, so negative values can't be typed.
            if ((e.KeyChar.CompareTo('0') >= 0 && e.KeyChar.CompareTo('9') <= 0) || e.KeyChar == '\b')
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        private void btnResetNVApply_Click(object sender, EventArgs e)
        {
            FormResetNvConfirm formResetNvConfirm = new FormResetNvConfirm();
            // Disabled while the dialog is open and re-enabled on both paths.
            btnResetNVApply.Enabled = false;
            // Any result other than Cancel counts as confirmation.
            if (formResetNvConfirm.ShowDialog() == DialogResult.Cancel)
            {
                btnResetNVApply.Enabled = true;
            }
            else
            {
                // With no subscriber, confirming the dialog only re-enables the button.
                if (this.ResetNvApplyClick != null)
                {
                    // The short address is passed exactly as displayed, including the "0x" prefix.
                    this.ResetNvApplyClick(txtSAddr.Text);
                }
                btnResetNVApply.Enabled = true;
            }
        }

        private void btnZigbeeApply_Click(object sender, EventArgs e)
        {
            btnZigbeeApply.Enabled = false;
            // Starts false, so a failed PAN ID check skips the remaining checks and blocks the
            // event. For example, PAN ID "0" fails against the minimum of 1.
            bool flag = false;
            // Checks run in order and stop at the first failure, so only one error box appears per
            // click. These limits must match the ranges shown in the constructor's labels.
            if (IsValid(txtPanId, 16300, 1))
            {
                if (m_bIsCoordinator)
                {
                    // On a coordinator "246" passes, while "1" fails and shows the Slave Id range
                    // message.
                    flag = IsValid(txtSlaveId, 248, 245);
                }
                else
                {
                    flag = IsValid(txtSlaveId, 240, 1);
                }
                if (flag)
                {
                    flag = IsValid(txtChannel, 26, 11);
                }
                if (flag)
                {
                    // txtDataCycle is checked even while Coordinator_invisible has hidden it. An
                    // empty hidden box therefore fails silently and stops the event.
                    flag = IsValid(txtDataCycle, 86400, 1);
                }
            }
            if (flag && this.ZigbeeApplyClick != null)
            {
                // The power argument is always "20", whatever txtTxPow holds; that box and its
                // label start hidden and the field is never range-checked here. All other values
                // go out as the raw text, so "011" stays "011".
                this.ZigbeeApplyClick(txtPanId.Text, txtSlaveId.Text, txtChannel.Text, txtDataCycle.Text, Convert.ToString(20), txtSAddr.Text, txtPAddr.Text);
            }
            // Re-enabled even when validation failed, so the user can correct and retry.
            btnZigbeeApply.Enabled = true;
        }

        /// <summary>
        /// Writes the integers as decimal text without range checks, so an out-of-range device
        /// value stays on screen until Apply rejects it.
        /// </summary>
        public void Refresh_Zigbee(int i_iPanId, int i_iSlaveID, int i_iChannel, int i_iDcycle, int i_iTransPow, string i_strSArr, string i_strPArr, bool i_bCoorflag)
        {
            txtPanId.Text = Convert.ToString(i_iPanId);
            txtSlaveId.Text = Convert.ToString(i_iSlaveID);
            txtChannel.Text = Convert.ToString(i_iChannel);
            txtDataCycle.Text = Convert.ToString(i_iDcycle);
            txtTxPow.Text = Convert.ToString(i_iTransPow);
            // When the flag is false, both address boxes keep their previous text.
            if (i_bCoorflag)
            {
                // The addresses arrive as decimal strings and are shown as hex with at least four
                // digits, e.g. "4660" becomes "0x1234". A non-numeric string throws here.
                uint num = Convert.ToUInt32(i_strPArr);
                // X4 pads to at least four digits but does not truncate, so "70000" becomes
                // "0x11170".
                txtPAddr.Text = "0x" + string.Format("{0:X4}", num);
                num = Convert.ToUInt32(i_strSArr);
                txtSAddr.Text = "0x" + string.Format("{0:X4}", num);
            }
        }

        /// <summary>
        /// Hides the parent and short address rows and the data cycle row. It does not change the
        /// values they hold.
        /// </summary>
        public void Coordinator_invisible(bool bYes)
        {
            // Passing false never makes the controls visible again.
            if (bYes)
            {
                labSAddr.Visible = false;
                labPAddr.Visible = false;
                txtSAddr.Visible = false;
                txtPAddr.Visible = false;
                labDataCycle.Visible = false;
                txtDataCycle.Visible = false;
            }
        }

        /// <summary>
        /// Both bounds are inclusive: with MinValue 11 and MaxValue 26, "26" passes and "27" shows
        /// the range message. The cast sits inside the try block, so passing anything that isn't a
        /// TextBox ends in the generic format message.
        /// </summary>
        private bool IsValid(object iObj, int MaxValue, int MinValue)
        {
            try
            {
                string text = ((TextBox)iObj).Text;
                // An empty box fails silently, with no message box.
                if (text == "")
                {
                    return false;
                }
                // Digits-only typing can still overflow Int32 (e.g. "99999999999"), and pasted
                // text can skip the key filter; both land in the catch.
                int num = Convert.ToInt32(text);
                // For the data cycle, "86400" is accepted and "86401" is rejected.
                if (num < MinValue || num > MaxValue)
                {
                    string strMessage;
                    // The message is picked by the control's Name, so a renamed TextBox falls
                    // through to the generic wording.
                    if ("txtPanId" == ((TextBox)iObj).Name)
                    {
                        strMessage = "Pan Id input value must between " + MinValue + " ~ " + MaxValue;
                    }
                    else if ("txtSlaveId" == ((TextBox)iObj).Name)
                    {
                        strMessage = "Slave Id input value must between " + MinValue + " ~ " + MaxValue;
                    }
                    else if ("txtChannel" == ((TextBox)iObj).Name)
                    {
                        strMessage = "RF Channel input value must between " + MinValue + " ~ " + MaxValue;
                    }
                    else if ("txtTxPow" == ((TextBox)iObj).Name)
                    {
                        strMessage = "Tx Power input value must between " + MinValue + " ~ " + MaxValue;
                    }
                    else if ("txtDataCycle" == ((TextBox)iObj).Name)
                    {
                        strMessage = "Data Cycle input value must between " + MinValue + " ~ " + MaxValue;
                    }
                    else
                    {
                        strMessage = "Input value must between " + MinValue + " ~ " + MaxValue;
                    }
                    MessageBox.Show(strMessage, "Invalid Range", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }
                return true;
            }
            catch
            {
                // Reached when Convert.ToInt32 fails on format or overflow, or when the cast
                // fails.
                MessageBox.Show("Please input correct value!", "Invalid range or format", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
        }

        /// <summary>
        /// Runs the same check chain as btnZigbeeApply_Click but only toggles the Apply button.
        /// Because IsValid shows message boxes, a failing field also pops its message here.
        /// </summary>
        private void My_KeyUp(object sender, KeyEventArgs e)
        {
            bool flag = false;
            if (IsValid(txtPanId, 16300, 1))
            {
                if (m_bIsCoordinator)
                {
                    flag = IsValid(txtSlaveId, 248, 245);
                }
                else
                {
                    flag = IsValid(txtSlaveId, 240, 1);
                }
                if (flag)
                {
                    flag = IsValid(txtChannel, 26, 11);
                }
                if (flag)
                {
                    flag = IsValid(txtDataCycle, 86400, 1);
                }
            }
            if (flag)
            {
                btnZigbeeApply.Enabled = true;
            }
            else
            {
                btnZigbeeApply.Enabled = false;
            }
        }

        private void SettingZigbee_Load(object sender, EventArgs e)
        {
            // A Load handler runs after the constructor, so the mode flag is already set by this
            // point. In initial mode the slave ID box is editable even on a coordinator.
            if (m_bInitialMode)
            {
                txtPanId.ReadOnly = false;
                txtSlaveId.ReadOnly = false;
                txtChannel.ReadOnly = false;
                txtTxPow.ReadOnly = false;
                txtDataCycle.ReadOnly = false;
                btnZigbeeApply.Enabled = true;
                return;
            }
            // Outside initial mode only the data cycle stays editable, plus the slave ID on a
            // non-coordinator; a coordinator cannot apply at all.
            txtPanId.ReadOnly = true;
            txtChannel.ReadOnly = true;
            txtTxPow.ReadOnly = true;
            txtDataCycle.ReadOnly = false;
            if (m_bIsCoordinator)
            {
                btnZigbeeApply.Enabled = false;
                txtSlaveId.ReadOnly = true;
            }
            else
            {
                btnZigbeeApply.Enabled = true;
                txtSlaveId.ReadOnly = false;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. txtTxPow, labTranmitPow and the whole non-volatile reset group start
        /// hidden, and both address boxes are read-only, so only code changes what they show. The
        /// labels assigned here are overwritten in the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            gbxzigbee = new System.Windows.Forms.GroupBox();
            txtTxPow = new System.Windows.Forms.TextBox();
            txtChannel = new System.Windows.Forms.TextBox();
            txtDataCycle = new System.Windows.Forms.TextBox();
            txtSlaveId = new System.Windows.Forms.TextBox();
            txtPanId = new System.Windows.Forms.TextBox();
            labSlaveId = new System.Windows.Forms.Label();
            btnZigbeeApply = new System.Windows.Forms.Button();
            txtPAddr = new System.Windows.Forms.TextBox();
            labPAddr = new System.Windows.Forms.Label();
            labDataCycle = new System.Windows.Forms.Label();
            labTranmitPow = new System.Windows.Forms.Label();
            txtSAddr = new System.Windows.Forms.TextBox();
            labSAddr = new System.Windows.Forms.Label();
            labChannel = new System.Windows.Forms.Label();
            labPanId = new System.Windows.Forms.Label();
            gbxResetNV = new System.Windows.Forms.GroupBox();
            btnResetNVApply = new System.Windows.Forms.Button();
            gbxzigbee.SuspendLayout();
            gbxResetNV.SuspendLayout();
            SuspendLayout();
            gbxzigbee.BackColor = System.Drawing.SystemColors.Control;
            gbxzigbee.Controls.Add(txtTxPow);
            gbxzigbee.Controls.Add(txtChannel);
            gbxzigbee.Controls.Add(txtDataCycle);
            gbxzigbee.Controls.Add(txtSlaveId);
            gbxzigbee.Controls.Add(txtPanId);
            gbxzigbee.Controls.Add(labSlaveId);
            gbxzigbee.Controls.Add(btnZigbeeApply);
            gbxzigbee.Controls.Add(txtPAddr);
            gbxzigbee.Controls.Add(labPAddr);
            gbxzigbee.Controls.Add(labDataCycle);
            gbxzigbee.Controls.Add(labTranmitPow);
            gbxzigbee.Controls.Add(txtSAddr);
            gbxzigbee.Controls.Add(labSAddr);
            gbxzigbee.Controls.Add(labChannel);
            gbxzigbee.Controls.Add(labPanId);
            gbxzigbee.Location = new System.Drawing.Point(5, 5);
            gbxzigbee.Name = "gbxzigbee";
            gbxzigbee.Size = new System.Drawing.Size(461, 169);
            gbxzigbee.TabIndex = 2;
            gbxzigbee.TabStop = false;
            gbxzigbee.Text = "Zigbee Information (for Normal mode setting)";
            txtTxPow.Location = new System.Drawing.Point(382, 44);
            txtTxPow.Name = "txtTxPow";
            txtTxPow.Size = new System.Drawing.Size(70, 22);
            txtTxPow.TabIndex = 101;
            txtTxPow.Visible = false;
            txtChannel.Location = new System.Drawing.Point(382, 16);
            txtChannel.Name = "txtChannel";
            txtChannel.Size = new System.Drawing.Size(70, 22);
            txtChannel.TabIndex = 100;
            txtChannel.KeyPress += new System.Windows.Forms.KeyPressEventHandler(txt_KeyPress);
            txtDataCycle.Location = new System.Drawing.Point(381, 107);
            txtDataCycle.Name = "txtDataCycle";
            txtDataCycle.Size = new System.Drawing.Size(71, 22);
            txtDataCycle.TabIndex = 99;
            txtDataCycle.KeyPress += new System.Windows.Forms.KeyPressEventHandler(txt_KeyPress);
            txtSlaveId.Location = new System.Drawing.Point(127, 44);
            txtSlaveId.Name = "txtSlaveId";
            txtSlaveId.Size = new System.Drawing.Size(70, 22);
            txtSlaveId.TabIndex = 97;
            txtSlaveId.KeyPress += new System.Windows.Forms.KeyPressEventHandler(txt_KeyPress);
            txtPanId.Location = new System.Drawing.Point(127, 15);
            txtPanId.Name = "txtPanId";
            txtPanId.Size = new System.Drawing.Size(70, 22);
            txtPanId.TabIndex = 96;
            txtPanId.KeyPress += new System.Windows.Forms.KeyPressEventHandler(txt_KeyPress);
            labSlaveId.AutoSize = true;
            labSlaveId.Location = new System.Drawing.Point(7, 47);
            labSlaveId.Name = "labSlaveId";
            labSlaveId.Size = new System.Drawing.Size(104, 12);
            labSlaveId.TabIndex = 94;
            labSlaveId.Text = "Slave ID (245 ~ 248)";
            btnZigbeeApply.Location = new System.Drawing.Point(382, 140);
            btnZigbeeApply.Name = "btnZigbeeApply";
            btnZigbeeApply.Size = new System.Drawing.Size(70, 23);
            btnZigbeeApply.TabIndex = 3;
            btnZigbeeApply.Text = "Apply";
            btnZigbeeApply.UseVisualStyleBackColor = true;
            btnZigbeeApply.Click += new System.EventHandler(btnZigbeeApply_Click);
            txtPAddr.Location = new System.Drawing.Point(127, 72);
            txtPAddr.Name = "txtPAddr";
            txtPAddr.ReadOnly = true;
            txtPAddr.Size = new System.Drawing.Size(70, 22);
            txtPAddr.TabIndex = 93;
            labPAddr.AutoSize = true;
            labPAddr.Location = new System.Drawing.Point(7, 75);
            labPAddr.Name = "labPAddr";
            labPAddr.Size = new System.Drawing.Size(108, 12);
            labPAddr.TabIndex = 92;
            labPAddr.Text = "Parent Address (HEX)";
            labDataCycle.AutoSize = true;
            labDataCycle.Location = new System.Drawing.Point(7, 110);
            labDataCycle.Name = "labDataCycle";
            labDataCycle.Size = new System.Drawing.Size(368, 12);
            labDataCycle.TabIndex = 85;
            labDataCycle.Text = "Data Cycle (1 ~ 86400s sec) (Note:This value only valid under Normal Mode)";
            labTranmitPow.AutoSize = true;
            labTranmitPow.Location = new System.Drawing.Point(221, 47);
            labTranmitPow.Name = "labTranmitPow";
            labTranmitPow.Size = new System.Drawing.Size(149, 12);
            labTranmitPow.TabIndex = 82;
            labTranmitPow.Text = "Transmit Power (-22~20 dBm)";
            labTranmitPow.Visible = false;
            txtSAddr.Location = new System.Drawing.Point(382, 72);
            txtSAddr.Name = "txtSAddr";
            txtSAddr.ReadOnly = true;
            txtSAddr.Size = new System.Drawing.Size(70, 22);
            txtSAddr.TabIndex = 79;
            labSAddr.AutoSize = true;
            labSAddr.Location = new System.Drawing.Point(221, 75);
            labSAddr.Name = "labSAddr";
            labSAddr.Size = new System.Drawing.Size(104, 12);
            labSAddr.TabIndex = 76;
            labSAddr.Text = "Short Address (HEX)";
            labChannel.AutoSize = true;
            labChannel.Location = new System.Drawing.Point(221, 19);
            labChannel.Name = "labChannel";
            labChannel.Size = new System.Drawing.Size(108, 12);
            labChannel.TabIndex = 62;
            labChannel.Text = "RF Channel (11 ~ 26)";
            labPanId.AutoSize = true;
            labPanId.Location = new System.Drawing.Point(7, 19);
            labPanId.Name = "labPanId";
            labPanId.Size = new System.Drawing.Size(101, 12);
            labPanId.TabIndex = 60;
            labPanId.Text = "PAN ID (1 ~ 16300)";
            gbxResetNV.Controls.Add(btnResetNVApply);
            gbxResetNV.Location = new System.Drawing.Point(5, 180);
            gbxResetNV.Name = "gbxResetNV";
            gbxResetNV.Size = new System.Drawing.Size(461, 53);
            gbxResetNV.TabIndex = 3;
            gbxResetNV.TabStop = false;
            gbxResetNV.Text = "Reset Zigbee Non-volatile Memory";
            gbxResetNV.Visible = false;
            btnResetNVApply.Location = new System.Drawing.Point(382, 21);
            btnResetNVApply.Name = "btnResetNVApply";
            btnResetNVApply.Size = new System.Drawing.Size(70, 23);
            btnResetNVApply.TabIndex = 0;
            btnResetNVApply.Text = "Apply";
            btnResetNVApply.UseVisualStyleBackColor = true;
            btnResetNVApply.Click += new System.EventHandler(btnResetNVApply_Click);
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.SystemColors.Control;
            Controls.Add(gbxResetNV);
            Controls.Add(gbxzigbee);
            base.Name = "SettingZigbee";
            base.Size = new System.Drawing.Size(469, 239);
            Load += new System.EventHandler(SettingZigbee_Load);
            gbxzigbee.ResumeLayout(false);
            gbxzigbee.PerformLayout();
            gbxResetNV.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
