/*
 * Holds one PWM channel's frequency and duty cycle as text and passes them unparsed to the host
 * through an event, together with the apply-to-all check box. The host fills the boxes back
 * through RefreshOutputPanel. The mask buttons raise their own events, which carry only that check
 * box state.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Advantech.IOUserCtl
{
    /// <summary>
    /// setting user control for PWM output: frequency and duty cycle of the selected channel (or
    /// all), and its mask. The host checks the values and writes them to the module.
    /// </summary>
    public class SettingPWM : UserControl
    {
        /// <summary>
        /// Both values arrive as the raw text in the boxes, so parsing and range checks belong to
        /// the handler.
        /// </summary>
        public delegate void EventHandler_ApplySettingClick(string i_strFrequency, string i_strDutyCycle, bool i_bApplyAll);
        public delegate void EventHandler_MaskEnableClick(bool i_bApplyAll);
        public delegate void EventHandler_MaskDisableClick(bool i_bApplyAll);

        public event EventHandler_ApplySettingClick ApplySettingClick;
        public event EventHandler_MaskEnableClick MaskEnableClick;
        public event EventHandler_MaskDisableClick MaskDisableClick;

        private GroupBox gbxOutput;
        private Label labFrequency;
        private TextBox txtFrequency;
        private Label labDutyCycle;
        private TextBox txtDutyCycle;
        private Button btnApply;
        private GroupBox gbxMask;
        private Button btnMaskEnable;
        private Button btnMaskDisable;
        private CheckBox chkApplyAll;

        public SettingPWM()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the selected channel's output, as the host read it.
        /// </summary>
        public void RefreshOutputPanel(string i_strFrequency, string i_strDutyCycle)
        {
            txtFrequency.Text = i_strFrequency;
            txtDutyCycle.Text = i_strDutyCycle;
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            // With no subscriber the click does nothing, and nothing is written or shown here.
            if (ApplySettingClick != null)
                ApplySettingClick(txtFrequency.Text, txtDutyCycle.Text, chkApplyAll.Checked);
        }

        private void btnMaskEnable_Click(object sender, EventArgs e)
        {
            if (MaskEnableClick != null)
                MaskEnableClick(chkApplyAll.Checked);
        }

        private void btnMaskDisable_Click(object sender, EventArgs e)
        {
            if (MaskDisableClick != null)
                MaskDisableClick(chkApplyAll.Checked);
        }

        /// <summary>
        /// chkApplyAll sits outside both group boxes because all three events read it.
        /// </summary>
        private void InitializeComponent()
        {
            this.gbxOutput = new GroupBox();
            this.labFrequency = new Label();
            this.txtFrequency = new TextBox();
            this.labDutyCycle = new Label();
            this.txtDutyCycle = new TextBox();
            this.btnApply = new Button();
            this.gbxMask = new GroupBox();
            this.btnMaskEnable = new Button();
            this.btnMaskDisable = new Button();
            this.chkApplyAll = new CheckBox();
            this.gbxOutput.SuspendLayout();
            this.gbxMask.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbxOutput
            // 
            this.gbxOutput.Controls.Add(this.labFrequency);
            this.gbxOutput.Controls.Add(this.txtFrequency);
            this.gbxOutput.Controls.Add(this.labDutyCycle);
            this.gbxOutput.Controls.Add(this.txtDutyCycle);
            this.gbxOutput.Controls.Add(this.btnApply);
            this.gbxOutput.Location = new Point(8, 8);
            this.gbxOutput.Name = "gbxOutput";
            this.gbxOutput.Size = new Size(260, 110);
            this.gbxOutput.Text = "PWM Output";
            this.labFrequency.Location = new Point(10, 24);
            this.labFrequency.Size = new Size(110, 20);
            this.labFrequency.Text = "Frequency (Hz):";
            this.txtFrequency.Location = new Point(130, 22);
            this.txtFrequency.Name = "txtFrequency";
            this.txtFrequency.Size = new Size(110, 20);
            this.labDutyCycle.Location = new Point(10, 52);
            this.labDutyCycle.Size = new Size(110, 20);
            this.labDutyCycle.Text = "Duty Cycle (%):";
            this.txtDutyCycle.Location = new Point(130, 50);
            this.txtDutyCycle.Name = "txtDutyCycle";
            this.txtDutyCycle.Size = new Size(110, 20);
            this.btnApply.Location = new Point(165, 78);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new Size(75, 24);
            this.btnApply.Text = "Apply";
            this.btnApply.Click += new EventHandler(this.btnApply_Click);
            // 
            // gbxMask
            // 
            this.gbxMask.Controls.Add(this.btnMaskEnable);
            this.gbxMask.Controls.Add(this.btnMaskDisable);
            this.gbxMask.Location = new Point(8, 124);
            this.gbxMask.Name = "gbxMask";
            this.gbxMask.Size = new Size(260, 56);
            this.gbxMask.Text = "Channel Mask";
            this.btnMaskEnable.Location = new Point(10, 22);
            this.btnMaskEnable.Name = "btnMaskEnable";
            this.btnMaskEnable.Size = new Size(110, 24);
            this.btnMaskEnable.Text = "Enable";
            this.btnMaskEnable.Click += new EventHandler(this.btnMaskEnable_Click);
            this.btnMaskDisable.Location = new Point(130, 22);
            this.btnMaskDisable.Name = "btnMaskDisable";
            this.btnMaskDisable.Size = new Size(110, 24);
            this.btnMaskDisable.Text = "Disable";
            this.btnMaskDisable.Click += new EventHandler(this.btnMaskDisable_Click);
            // 
            // chkApplyAll
            // 
            this.chkApplyAll.Location = new Point(12, 186);
            this.chkApplyAll.Name = "chkApplyAll";
            this.chkApplyAll.Size = new Size(200, 20);
            this.chkApplyAll.Text = "Apply to all channels";
            // 
            // SettingPWM
            // 
            this.Controls.Add(this.gbxOutput);
            this.Controls.Add(this.gbxMask);
            this.Controls.Add(this.chkApplyAll);
            this.Name = "SettingPWM";
            this.Size = new Size(280, 214);
            this.gbxOutput.ResumeLayout(false);
            this.gbxOutput.PerformLayout();
            this.gbxMask.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
