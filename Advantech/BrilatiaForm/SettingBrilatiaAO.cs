/*
 * Builds the AO settings panel in code as five stacked group boxes. A presenter fills it through
 * the Refresh and Set methods and hears back through one event per Apply button. Every event
 * carries the channel held in m_iSelChannels, and only SetChannelTextBox changes that field, so
 * the channel must be set before an Apply means anything. The range and slew-rate events pass the
 * combo box itself by reference, and the handler reads the selection from it. The output box tells
 * user edits from refreshes through m_bRefreshing, and the under-4 mA group stays hidden until
 * VisibleOutputUnder4mASetting shows it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Advantech.BrilatiaForm
{
    /// <summary>
    /// The settings panel of an AO channel (the view of TabBrilatiaAoPage): the output value within
    /// the channel's range, the range, the slew rate, the safety value and, where the module has
    /// it, the output below 4 mA. Each Apply button raises its event with the channel shown.
    /// </summary>
    public partial class SettingBrilatiaAO : UserControl, ISettingBrilatiaAO
    {
        public delegate void EventHandler_ApplySetOutputClick(int idxChannel, string strVal);
        public event EventHandler_ApplySetOutputClick ApplySetOutputClick;

        public delegate void EventHandler_ApplySetAsSafetyClick(int idxChannel, string strVal);
        public event EventHandler_ApplySetAsSafetyClick ApplySetAsSafetyClick;

        public delegate void EventHandler_ApplySetRangeClick(ref ComboBox i_cbxRange, bool i_bApplyAll);
        public event EventHandler_ApplySetRangeClick ApplySetRangeClick;

        public delegate void EventHandler_ApplySlewRateClick(bool slewRateEnabled, ref ComboBox i_cbxSlewRate, bool i_bSlewRateApplyAll);
        public event EventHandler_ApplySlewRateClick ApplySlewRateClick;

        public delegate void EventHandler_ApplySafetySettingClick(int idxChannel, bool enabled, string strVal, bool i_bApplyAll);
        public event EventHandler_ApplySafetySettingClick ApplySafetySettingClick;

        public delegate void EventHandler_ApplyOutUnder4mASettingClick(int idxChannel, bool enabled, string strVal, bool i_bApplyAll);
        public event EventHandler_ApplyOutUnder4mASettingClick ApplyOutUnder4mASettingClick;

        private int m_iSelChannels;
        /// <summary>
        /// True only while RefreshOutputPanel writes the output box, so the TextChanged handler
        /// does not mistake that write for a user edit.
        /// </summary>
        private bool m_bRefreshing;

        private TextBox txtChannel, txtOutputValue, txtSafetyValue, txtUnder4mAValue;
        private Label lblHigh, lblLow;
        private ComboBox cbxRange, cbxSlewRate;
        private CheckBox chkRangeApplyAll, chkSlewRateEnable, chkSlewRateApplyAll, chkSafetyEnable, chkSafetyApplyAll,
            chkUnder4mAEnable, chkUnder4mAApplyAll;
        private GroupBox grpUnder4mA;

        public SettingBrilatiaAO()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Set when the user edits the output value, so that polling leaves the edit alone.
        /// </summary>
        public bool AOValueModified { get; set; }

        public bool EnableSafety
        {
            get { return chkSafetyEnable.Checked; }
            set { chkSafetyEnable.Checked = value; }
        }

        public int SelectedChannels
        {
            get { return m_iSelChannels; }
        }

        public int GetCurrentChannel()
        {
            return m_iSelChannels;
        }

        public void RefreshOutputPanel(float fHigh, float fLow, float fOutputVal, string szAoDataFormat)
        {
            SetHighLowInfo(fHigh, fLow);
            // Raising the flag around the write leaves AOValueModified unchanged. szAoDataFormat
            // is a numeric format string: "0.00", for example, turns 1.5 into 1.50 with the
            // current culture's decimal separator.
            m_bRefreshing = true;
            txtOutputValue.Text = fOutputVal.ToString(szAoDataFormat);
            m_bRefreshing = false;
        }

        public void RefreshRange(int index)
        {
            // An index past the end of the list leaves the current selection as it is, for example
            // an index sent before SetRangeComboBox filled the list.
            if (index < cbxRange.Items.Count)
                cbxRange.SelectedIndex = index;
        }

        public void RefreshSafetyFcn(bool bEnable, string safetyValue)
        {
            chkSafetyEnable.Checked = bEnable;
            txtSafetyValue.Text = safetyValue;
        }

        public void RefreshSlewRate(bool enabled, int slewRateindex)
        {
            chkSlewRateEnable.Checked = enabled;
            // The enable flag is applied even when the index is past the list and the selection
            // stays unchanged.
            if (slewRateindex < cbxSlewRate.Items.Count)
                cbxSlewRate.SelectedIndex = slewRateindex;
        }

        public void RefreshOutputUnder4mASetting(bool bEnable, string value)
        {
            chkUnder4mAEnable.Checked = bEnable;
            txtUnder4mAValue.Text = value;
        }

        public void SetChannelComboBox(int iChNum)
        {
            // Any channel count above zero selects channel 0, and zero or less clears the box. For
            // example, iChNum 4 shows "0", while iChNum 0 shows an empty box and the events still
            // send channel 0.
            SetChannelTextBox(iChNum > 0 ? 0 : -1);
        }

        public void SetChannelTextBox(int iChannel)
        {
            // A negative channel shows an empty box but leaves 0 as the channel the events report.
            m_iSelChannels = iChannel < 0 ? 0 : iChannel;
            txtChannel.Text = iChannel < 0 ? "" : iChannel.ToString();
        }

        public void SetHighLowInfo(float fHigh, float fLow)
        {
            lblHigh.Text = "High: " + fHigh.ToString();
            lblLow.Text = "Low: " + fLow.ToString();
        }

        public void SetRangeComboBox(string[] strRanges)
        {
            cbxRange.Items.Clear();
            cbxRange.Items.AddRange(strRanges);
        }

        public void SetSlewRateComboBox(string[] strSlewRate)
        {
            cbxSlewRate.Items.Clear();
            cbxSlewRate.Items.AddRange(strSlewRate);
        }

        public void VisibleOutputUnder4mASetting(bool bVisible)
        {
            grpUnder4mA.Visible = bVisible;
        }

        /// <summary>
        /// Lays out the Output, Range, Slew Rate, Safety Value and under-4 mA groups at tops 0, 96,
        /// 156, 216 and 276. Each Apply button raises its event only when someone has subscribed,
        /// and only typing in the output box sets AOValueModified. Nothing in this class clears
        /// that flag again.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            GroupBox grpOutput = NewGroup("Output", 0, 92);
            txtChannel = new TextBox { ReadOnly = true, Location = new Point(70, 18), Width = 40 };
            lblLow = new Label { Location = new Point(120, 21), AutoSize = true };
            lblHigh = new Label { Location = new Point(210, 21), AutoSize = true };
            txtOutputValue = new TextBox { Location = new Point(70, 48), Width = 80 };
            txtOutputValue.TextChanged += (s, e) => { if (!m_bRefreshing) AOValueModified = true; };
            Button btnApplyOutput = NewButton("Apply", 160, 46);
            btnApplyOutput.Click += (s, e) => { if (ApplySetOutputClick != null) ApplySetOutputClick(m_iSelChannels, txtOutputValue.Text); };
            Button btnSetAsSafety = NewButton("Set as Safety", 240, 46);
            btnSetAsSafety.Width = 90;
            btnSetAsSafety.Click += (s, e) => { if (ApplySetAsSafetyClick != null) ApplySetAsSafetyClick(m_iSelChannels, txtOutputValue.Text); };
            grpOutput.Controls.AddRange(new Control[] { NewLabel("Channel", 18), txtChannel, lblLow, lblHigh,
                NewLabel("Value", 48), txtOutputValue, btnApplyOutput, btnSetAsSafety });

            GroupBox grpRange = NewGroup("Range", 96, 56);
            cbxRange = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(8, 22), Width = 160 };
            chkRangeApplyAll = NewCheck("Apply all", 176, 22);
            Button btnApplyRange = NewButton("Apply", 260, 20);
            btnApplyRange.Click += (s, e) => { if (ApplySetRangeClick != null) ApplySetRangeClick(ref cbxRange, chkRangeApplyAll.Checked); };
            grpRange.Controls.AddRange(new Control[] { cbxRange, chkRangeApplyAll, btnApplyRange });

            GroupBox grpSlewRate = NewGroup("Slew Rate", 156, 56);
            chkSlewRateEnable = NewCheck("Enable", 8, 22);
            cbxSlewRate = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(76, 22), Width = 92 };
            chkSlewRateApplyAll = NewCheck("Apply all", 176, 22);
            Button btnApplySlewRate = NewButton("Apply", 260, 20);
            btnApplySlewRate.Click += (s, e) => { if (ApplySlewRateClick != null) ApplySlewRateClick(chkSlewRateEnable.Checked, ref cbxSlewRate, chkSlewRateApplyAll.Checked); };
            grpSlewRate.Controls.AddRange(new Control[] { chkSlewRateEnable, cbxSlewRate, chkSlewRateApplyAll, btnApplySlewRate });

            GroupBox grpSafety = NewGroup("Safety Value", 216, 56);
            chkSafetyEnable = NewCheck("Enable", 8, 22);
            txtSafetyValue = new TextBox { Location = new Point(76, 22), Width = 92 };
            chkSafetyApplyAll = NewCheck("Apply all", 176, 22);
            Button btnApplySafety = NewButton("Apply", 260, 20);
            btnApplySafety.Click += (s, e) => { if (ApplySafetySettingClick != null) ApplySafetySettingClick(m_iSelChannels, chkSafetyEnable.Checked, txtSafetyValue.Text, chkSafetyApplyAll.Checked); };
            grpSafety.Controls.AddRange(new Control[] { chkSafetyEnable, txtSafetyValue, chkSafetyApplyAll, btnApplySafety });

            grpUnder4mA = NewGroup("Output under 4 mA", 276, 56);
            chkUnder4mAEnable = NewCheck("Enable", 8, 22);
            txtUnder4mAValue = new TextBox { Location = new Point(76, 22), Width = 92 };
            chkUnder4mAApplyAll = NewCheck("Apply all", 176, 22);
            Button btnApplyUnder4mA = NewButton("Apply", 260, 20);
            btnApplyUnder4mA.Click += (s, e) => { if (ApplyOutUnder4mASettingClick != null) ApplyOutUnder4mASettingClick(m_iSelChannels, chkUnder4mAEnable.Checked, txtUnder4mAValue.Text, chkUnder4mAApplyAll.Checked); };
            grpUnder4mA.Controls.AddRange(new Control[] { chkUnder4mAEnable, txtUnder4mAValue, chkUnder4mAApplyAll, btnApplyUnder4mA });
            grpUnder4mA.Visible = false;

            this.Controls.AddRange(new Control[] { grpOutput, grpRange, grpSlewRate, grpSafety, grpUnder4mA });
            this.Name = "SettingBrilatiaAO";
            this.Size = new Size(344, 336);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Every group spans the full width at x 3, so only its top and height vary.
        /// </summary>
        private static GroupBox NewGroup(string text, int top, int height)
        {
            return new GroupBox { Text = text, Location = new Point(3, top), Size = new Size(338, height) };
        }

        private static Label NewLabel(string text, int top)
        {
            return new Label { Text = text, Location = new Point(8, top + 3), AutoSize = true };
        }

        private static CheckBox NewCheck(string text, int left, int top)
        {
            return new CheckBox { Text = text, Location = new Point(left, top), AutoSize = true };
        }

        private static Button NewButton(string text, int left, int top)
        {
            return new Button { Text = text, Location = new Point(left, top), Size = new Size(72, 24) };
        }
    }
}
