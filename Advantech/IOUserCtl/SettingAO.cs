using System;
using System.Windows.Forms;

namespace Advantech.IOUserCtl
{
    /// <summary>
    /// setting user control for AO operation: output value of the current channel, ranges,
    /// startup and safety values, trim calibration and slew rate
    /// </summary>
    public partial class SettingAO : UserControl
    {
        #region Events
        public delegate void EventHandler_ApplySetOutputClick(int idxChannel, string strVal);
        public delegate void EventHandler_ApplySetRangeClick(ref ComboBox i_cbxRange, bool i_bApplyAll);
        public delegate void EventHandler_ApplySetStartupClick(int idxChannel, String strVal);
        public delegate void EventHandler_ApplySetAsSafetyClick(int idxChannel, String strVal);
        public delegate void EventHandler_ApplySetSafetyValueClick();
        public delegate void EventHandler_EnableSafetyFcnChecked(bool bEnable);
        public delegate void EventHandler_CalTrim4Click();
        public delegate void EventHandler_CalTrim20Click();
        public delegate void EventHandler_ApplySlewRateClick(ref ComboBox i_cbxSlewRate, bool i_bSlewRateApplyAll);

        /// <summary>
        /// Apply button of the output value: current channel and the text of the value box
        /// </summary>
        public event EventHandler_ApplySetOutputClick ApplySetOutputClick;
        public event EventHandler_ApplySetRangeClick ApplySetRangeClick;
        /// <summary>
        /// The value box is written as startup value of the current channel
        /// </summary>
        public event EventHandler_ApplySetStartupClick ApplySetStartupClick;
        /// <summary>
        /// The value box is written as safety value of the current channel
        /// </summary>
        public event EventHandler_ApplySetAsSafetyClick ApplySetAsSafetyClick;
        public event EventHandler_ApplySetSafetyValueClick ApplySetSafetyValueClick;
        /// <summary>
        /// Raised when the user checks or unchecks the safety function, not by RefreshSafetyFcn
        /// </summary>
        public event EventHandler_EnableSafetyFcnChecked EnableSafetyFcnChecked;
        public event EventHandler_CalTrim4Click CalTrim4Click;
        public event EventHandler_CalTrim20Click CalTrim20Click;
        public event EventHandler_ApplySlewRateClick ApplySlewRateClick;
        #endregion

        private int m_iChannel;
        /// <summary>
        /// True once the user typed in the value box: the host then stops overwriting it with the
        /// polled output value until it sets this back to false.
        /// </summary>
        public bool AOValueModified;

        public SettingAO()
        {
            InitializeComponent();
            m_iChannel = 0;
            AOValueModified = false;
        }

        #region Public methods
        public void SetRangeComboBox(string[] strRanges)
        {
            cbxRange.Items.Clear();
            cbxRange.Items.AddRange(strRanges);
            if (cbxRange.Items.Count > 0)
                cbxRange.SelectedIndex = 0;
        }

        /// <summary>
        /// Shows the slew rate setting with the first iTotal names.
        /// </summary>
        public void SetSlewRateComboBox(string[] strSlewRate, int iTotal)
        {
            cbxSlewRate.Items.Clear();
            for (int i = 0; i < iTotal && i < strSlewRate.Length; i++)
                cbxSlewRate.Items.Add(strSlewRate[i]);
            if (cbxSlewRate.Items.Count > 0)
                cbxSlewRate.SelectedIndex = 0;
            gbxSlewRate.Visible = true;
        }

        public void SetChannelTextBox(int idxChannel)
        {
            m_iChannel = idxChannel;
            txtChannel.Text = idxChannel.ToString();
        }

        public int GetCurrentChannel()
        {
            return m_iChannel;
        }

        /// <summary>
        /// Shows the range limits and the output value of the current channel.
        /// </summary>
        public void RefreshOutputPanel(float fHigh, float fLow, float fValue)
        {
            lblHighVal.Text = fHigh.ToString();
            lblLowVal.Text = fLow.ToString();
            txtOutputValue.Text = fValue.ToString("0.000", System.Globalization.CultureInfo.GetCultureInfo("en-US"));
        }

        public void RefreshSafetyFcn(bool bEnable)
        {
            chbxEnableSafety.Checked = bEnable;
            btnSetAsSafety.Enabled = bEnable;
            btnSetSafetyValue.Enabled = bEnable;
        }

        public void EnableCalibration(bool bEnable)
        {
            gbxCalibration.Visible = bEnable;
        }
        #endregion

        #region Event handlers
        private void txtOutputValue_KeyDown(object sender, KeyEventArgs e)
        {
            AOValueModified = true;
        }

        private void btnApplyOutput_Click(object sender, EventArgs e)
        {
            if (ApplySetOutputClick != null)
                ApplySetOutputClick(m_iChannel, txtOutputValue.Text);
            AOValueModified = false;
        }

        private void btnSetStartup_Click(object sender, EventArgs e)
        {
            if (ApplySetStartupClick != null)
                ApplySetStartupClick(m_iChannel, txtOutputValue.Text);
        }

        private void btnApplyRange_Click(object sender, EventArgs e)
        {
            if (ApplySetRangeClick != null && cbxRange.SelectedIndex >= 0)
                ApplySetRangeClick(ref cbxRange, chbxApplyAll.Checked);
        }

        private void chbxEnableSafety_Click(object sender, EventArgs e)
        {
            btnSetAsSafety.Enabled = chbxEnableSafety.Checked;
            btnSetSafetyValue.Enabled = chbxEnableSafety.Checked;
            if (EnableSafetyFcnChecked != null)
                EnableSafetyFcnChecked(chbxEnableSafety.Checked);
        }

        private void btnSetAsSafety_Click(object sender, EventArgs e)
        {
            if (ApplySetAsSafetyClick != null)
                ApplySetAsSafetyClick(m_iChannel, txtOutputValue.Text);
        }

        private void btnSetSafetyValue_Click(object sender, EventArgs e)
        {
            if (ApplySetSafetyValueClick != null)
                ApplySetSafetyValueClick();
        }

        private void btnTrim4_Click(object sender, EventArgs e)
        {
            if (CalTrim4Click != null)
                CalTrim4Click();
        }

        private void btnTrim20_Click(object sender, EventArgs e)
        {
            if (CalTrim20Click != null)
                CalTrim20Click();
        }

        private void btnApplySlewRate_Click(object sender, EventArgs e)
        {
            if (ApplySlewRateClick != null && cbxSlewRate.SelectedIndex >= 0)
                ApplySlewRateClick(ref cbxSlewRate, chbxSlewRateApplyAll.Checked);
        }
        #endregion
    }
}
