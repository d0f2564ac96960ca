/*
 * Shows a dialog where the user enters a cold-junction offset and sends it to a device through two
 * caller-supplied delegates, one to write and one to read back. With a channel list, the combo box
 * index picks the channel; without one, the channel controls are hidden and channel -1 is used.
 * Offsets cross the delegates as integers in tenths of a degree. After a successful write, or
 * whenever the channel changes, the text box is reloaded from GetCJCSetting.
 */
namespace Advantech.BrilatiaForm
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Advantech.BrilatiaForm;

    public class FormBrilatiaCJCCalibration : Form
    {
        private TextBox txtCJCOffset;
        private Label label2;
        private Button btnApply;
        private Container components;
        private Label lblChannel;
        private ComboBox cbxChannel;
        /// <summary>
        /// Set once the user accepts the accuracy warning, so later Apply clicks on the same form
        /// skip the prompt.
        /// </summary>
        private bool m_bIsContinue;

        public event EventHandler_ApplyCJCSetting ApplyCJCSetting;

        public event EventHandler_GetCJCSetting GetCJCSetting;

        /// <summary>
        /// Single-channel mode: the channel controls stay hidden, so Load and Apply use channel -1.
        /// </summary>
        public FormBrilatiaCJCCalibration(string i_szTitle)
        {
            this.InitializeComponent();
            base.Text = i_szTitle;
            this.lblChannel.Visible = false;
            this.cbxChannel.Visible = false;
            this.m_bIsContinue = false;
        }

        /// <summary>
        /// Multi-channel mode: the list index becomes the channel number passed to the handlers,
        /// and the list should not be empty, since Load selects index 0.
        /// </summary>
        public FormBrilatiaCJCCalibration(string i_szTitle, List<string> channelList)
        {
            this.InitializeComponent();
            base.Text = i_szTitle;
            this.cbxChannel.Items.Clear();
            foreach (string str in channelList)
            {
                this.cbxChannel.Items.Add(str);
            }
            this.m_bIsContinue = false;
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            float offset;
            if (!this.m_bIsContinue)
            {
                string text = "You have to use accurate instrument to calibrate the module, otherwise the channel value will be not accurate.\nContinue?";
                string caption = "Confirm";
                MessageBoxButtons buttons = MessageBoxButtons.YesNo;
                DialogResult result = MessageBox.Show(this, text, caption, buttons, MessageBoxIcon.Question);
                this.Update();
                if (result == DialogResult.No)
                {
                    return;
                }
                this.m_bIsContinue = true;
            }
            try
            {
                // Parsing follows the current culture, and text that fails to parse, such as "1-2"
                // which the key filter lets through, lands in the catch below.
                offset = Convert.ToSingle(this.txtCJCOffset.Text);
                if ((offset < -99.9f) || (offset > 99.9f))
                {
                    MessageBox.Show("The CJC offset must be between -99.9~99.9!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                    return;
                }
                if (this.ApplyCJCSetting != null)
                {
                    int cjcOffsetReadBack = 0;
                    int channel = -1;
                    if (this.cbxChannel.Visible)
                    {
                        channel = this.cbxChannel.SelectedIndex;
                    }
                    // The offset is sent in tenths: 12.3 becomes 123, and the cast truncates
                    // toward zero, so 12.34 also gives 123. The read-back value is ignored, and on
                    // success the box is reloaded through GetCJCSetting.
                    if (this.ApplyCJCSetting(channel, (int)(offset * 10f), ref cjcOffsetReadBack))
                    {
                        this.RefreshCjcCalibrationSetting(channel);
                    }
                }
            }
            catch
            {
                // Any exception, whether from parsing or from either handler, shows this same
                // range message.
                MessageBox.Show("The CJC offset must be between -99.9~99.9!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
            }
        }

        private void cbxChannel_SelectedIndexChanged(object sender, EventArgs e)
        {
            int channel = this.cbxChannel.SelectedIndex;
            if (this.GetCJCSetting != null)
            {
                this.RefreshCjcCalibrationSetting(channel);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void FormBrilatiaCJCCalibration_Load(object sender, EventArgs e)
        {
            if (this.cbxChannel.Visible)
            {
                // Setting the index raises SelectedIndexChanged, which performs the initial read
                // for the first channel.
                this.cbxChannel.SelectedIndex = 0;
            }
            else
            {
                int channel = -1;
                if (this.GetCJCSetting != null)
                {
                    this.RefreshCjcCalibrationSetting(channel);
                }
            }
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Advantech.BrilatiaForm.FormBrilatiaCJCCalibration));
            this.txtCJCOffset = new TextBox();
            this.label2 = new Label();
            this.btnApply = new Button();
            this.lblChannel = new Label();
            this.cbxChannel = new ComboBox();
            base.SuspendLayout();
            this.txtCJCOffset.Location = new Point(0xd7, 0x34);
            this.txtCJCOffset.MaxLength = 5;
            this.txtCJCOffset.Name = "txtCJCOffset";
            this.txtCJCOffset.Size = new Size(80, 20);
            this.txtCJCOffset.TabIndex = 5;
            this.txtCJCOffset.KeyPress += new KeyPressEventHandler(this.txtCJCOffset_KeyPress);
            this.label2.Location = new Point(0x30, 0x34);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0xa1, 0x18);
            this.label2.TabIndex = 6;
            this.label2.Text = "Input CJC offset (-99.9~99.9'C):";
            this.btnApply.Location = new Point(0x67, 0x5c);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new Size(0x80, 0x20);
            this.btnApply.TabIndex = 7;
            this.btnApply.Text = "Apply";
            this.btnApply.Click+=new EventHandler(this.btnApply_Click);
            this.lblChannel.AutoSize = true;
            this.lblChannel.Location = new Point(0x30, 20);
            this.lblChannel.Name = "lblChannel";
            this.lblChannel.Size = new Size(0x31, 14);
            this.lblChannel.TabIndex = 8;
            this.lblChannel.Text = "Channel:";
            this.cbxChannel.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbxChannel.FormattingEnabled = true;
            this.cbxChannel.Location = new Point(0xd7, 12);
            this.cbxChannel.Name = "cbxChannel";
            this.cbxChannel.Size = new Size(80, 22);
            this.cbxChannel.TabIndex = 9;
            this.cbxChannel.SelectedIndexChanged+=new EventHandler(this.cbxChannel_SelectedIndexChanged);
            base.AutoScaleBaseSize = new Size(5, 13);
            base.ClientSize = new Size(0x150, 0x93);
            base.Controls.Add(this.cbxChannel);
            base.Controls.Add(this.lblChannel);
            base.Controls.Add(this.txtCJCOffset);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.btnApply);
            this.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.Icon = (Icon) resources.GetObject("$this.Icon");
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "FormBrilatiaCJCCalibration";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "FormCJCCalibration";
            base.Load += new EventHandler(this.FormBrilatiaCJCCalibration_Load);
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Invokes GetCJCSetting without a null check, so callers must make sure a handler is
        /// attached. A read-back of -5 is shown as "-0.5".
        /// </summary>
        private void RefreshCjcCalibrationSetting(int channel)
        {
            int cjcOffsetReadBack = 0;
            if (this.GetCJCSetting(channel, ref cjcOffsetReadBack))
            {
                float offset = ((float) cjcOffsetReadBack) / 10f;
                this.txtCJCOffset.Text = offset.ToString("0.0");
            }
            else
            {
                MessageBox.Show("Get CJC calibration offset failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Allows digits, '.', ',', '-' and backspace anywhere in the text, without checking their
        /// order or count, so parsing does the final validation.
        /// </summary>
        private void txtCJCOffset_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar.CompareTo('0') >= 0)
            {
                if (e.KeyChar.CompareTo('9') <= 0)
                {
                    e.Handled = false;
                    return;
                }
            }
            if (((e.KeyChar.CompareTo('.') == 0) || (e.KeyChar.CompareTo(',') == 0)) || (e.KeyChar.CompareTo('-') == 0))
            {
                e.Handled = false;
                return;
            }
            if (e.KeyChar == '\b')
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// cjcOffset is in tenths of a degree, channel is -1 when no channel list is used, and the
        /// return value reports success.
        /// </summary>
        public delegate bool EventHandler_ApplyCJCSetting(int channel, int cjcOffset, ref int cjcOffsetReadBack);

        public delegate bool EventHandler_GetCJCSetting(int channel, ref int cjcOffsetReadBack);
    }
}
