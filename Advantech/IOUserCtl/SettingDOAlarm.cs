/*
 * Hosts the settings for a digital output channel that can run either as a plain output or as a
 * local alarm. Every user action is forwarded to the host as a custom event carrying raw control
 * values. The host fills the three combo boxes first, then pushes current device values back in
 * through RefreshAlarmInfo, RefreshLabelnfo and RefreshDoBehavior. The Alarm radio button decides
 * which controls are enabled.
 */
using System.Windows.Forms;

namespace Advantech.IOUserCtl
{
    public partial class SettingDOAlarm : UserControl
    {
        /// <summary>
        /// Indices come straight from SelectedIndex, so -1 means nothing is selected; the limit and
        /// pulse width arrive as unparsed text and are sent whatever the mode.
        /// </summary>
        public delegate void EventHandler_ApplySettingClick(bool i_bIsAlarm, bool i_bAutoRL, int i_iAlarmType, int i_iMappingCh, string i_szLimitVal, int i_iDOBehavior, string i_szPulseWidth, bool i_bApplyAll);
        public delegate void EventHandler_SetTrueClick();
        public delegate void EventHandler_SetFalseClick();
        public delegate void EventHandler_AlarmClearClick();
        public delegate void EventHandler_SelectedIndexChanged(int idx, int i_iDOBehavior);
        public delegate void EventHandler_ClearAllClick();
        public delegate void EventHandler_DoBehaviorSelectedIndexChanged(int i_iDOBehavior);

        /// <summary>
        /// Each event is null until the host subscribes, and every raiser checks for null, so
        /// clicks with no subscriber do nothing.
        /// </summary>
        public event EventHandler_ApplySettingClick ApplySettingClick = null;
        public event EventHandler_SetTrueClick SetTrueClick = null;
        public event EventHandler_SetFalseClick SetFalseClick = null;
        public event EventHandler_AlarmClearClick AlarmClearClick = null;
        public event EventHandler_SelectedIndexChanged LocalAlarmMapCh_SelectedIndexChanged = null;
        public event EventHandler_ClearAllClick ClearAllClick = null;
        public event EventHandler_DoBehaviorSelectedIndexChanged DoBehavior_SelectedIndexChanged = null;
        

        public SettingDOAlarm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Lets through digits and backspace (0x08) only; any other key is marked handled and
        /// dropped, so typing '-' or '.' into the limit or pulse width box has no effect.
        /// </summary>
        private void txt_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar >= '0' && e.KeyChar <= '9')
            {
                e.Handled = false;
            }
            else if (e.KeyChar == 0x08)
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        private void btnTrue_Click(object sender, System.EventArgs e)
        {
            if (SetTrueClick != null)
            {
                SetTrueClick();
            }
        }

        private void btnFalse_Click(object sender, System.EventArgs e)
        {
            if (SetFalseClick != null)
            {
                SetFalseClick();
            }
        }

        private void btnAlarmClear_Click(object sender, System.EventArgs e)
        {
            if (AlarmClearClick != null)
            {
                AlarmClearClick();
            }
        }

        private void btnApplySetting_Click(object sender, System.EventArgs e)
        {
            if (ApplySettingClick != null)
            {
                ApplySettingClick(rbtnAlarm.Checked, chbxAutoRL.Checked, cbxAlarmType.SelectedIndex, cbxLocalAlarmMapCh.SelectedIndex, txtLocalAlarmLimit.Text, cbxDOBehavior.SelectedIndex, txtDOPulseWidth.Text, chbxApplyAll.Checked);
            }
        }

        /// <summary>
        /// Because the two radio buttons share a container, checking DO unchecks Alarm and also
        /// runs this handler. Alarm mode enables the alarm fields and latch buttons and disables
        /// Set True and Set False; DO mode does the reverse.
        /// </summary>
        private void rbtnAlarm_CheckedChanged(object sender, System.EventArgs e)
        {
            cbxAlarmType.Enabled = rbtnAlarm.Checked;
            cbxDOBehavior.Enabled = rbtnAlarm.Checked;
            cbxLocalAlarmMapCh.Enabled = rbtnAlarm.Checked;
            txtLocalAlarmLimit.Enabled = rbtnAlarm.Checked;
            txtDOPulseWidth.Enabled = rbtnAlarm.Checked;
            chbxAutoRL.Enabled = rbtnAlarm.Checked;
            btnAlarmClear.Enabled = rbtnAlarm.Checked;
            btnAlarmClearall.Enabled = rbtnAlarm.Checked;
            btnTrue.Enabled = !rbtnAlarm.Checked;
            btnFalse.Enabled = !rbtnAlarm.Checked;            
        }

        public void cbxLocalAlarmMapCh_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (LocalAlarmMapCh_SelectedIndexChanged != null)
            {
                LocalAlarmMapCh_SelectedIndexChanged(cbxLocalAlarmMapCh.SelectedIndex, cbxDOBehavior.SelectedIndex);
            }
        }
        public void SetAlarmTypeComboBox(string[] strTypes)
        {
            int j;
            cbxAlarmType.BeginUpdate();
            cbxAlarmType.Items.Clear();
            for (j = 0; j < strTypes.Length; j++)
            {
                cbxAlarmType.Items.Add(strTypes[j]);
            }
            if (cbxAlarmType.Items.Count > 0)
            {
                cbxAlarmType.SelectedIndex = 0;
            }
            cbxAlarmType.EndUpdate();
        }

        /// <summary>
        /// Fills the list with channel numbers as text, for example iChNum 4 gives 0 to 3, and
        /// selects 0, which raises LocalAlarmMapCh_SelectedIndexChanged; zero or less leaves it
        /// empty.
        /// </summary>
        public void SetMappingChComboBox(int iChNum, string[] strMode)
        {
            cbxLocalAlarmMapCh.BeginUpdate();
            cbxLocalAlarmMapCh.Items.Clear();
            for (int i = 0; i < iChNum; i++)
            {
                cbxLocalAlarmMapCh.Items.Add(i.ToString());
            }

            if (cbxLocalAlarmMapCh.Items.Count > 0)
            {
                cbxLocalAlarmMapCh.SelectedIndex = 0;
            }
            cbxLocalAlarmMapCh.EndUpdate();
        }

        public void SetDOBehaviorComboBox(string[] strTypes)
        {
            cbxDOBehavior.BeginUpdate();
            cbxDOBehavior.Items.Clear();
            for (int j = 0; j < strTypes.Length; j++)
            {
                cbxDOBehavior.Items.Add(strTypes[j]);
            }
            if (cbxDOBehavior.Items.Count > 0)
            {
                // Selecting the first behavior raises DoBehavior_SelectedIndexChanged to the host.
                cbxDOBehavior.SelectedIndex = 0;
            }
            cbxDOBehavior.EndUpdate();
        }

        public void SetApplyBtnStatus(bool bEnable)
        {
            btnApplySetting.Enabled = bEnable;
        }

        /// <summary>
        /// The combo boxes must already be filled, since an index outside their range throws
        /// ArgumentOutOfRangeException. A change of mode runs rbtnAlarm_CheckedChanged, and
        /// changing the mapping channel or behavior index raises their events back to the host.
        /// </summary>
        public void RefreshAlarmInfo(bool bEnable, bool bAutoRL, byte byAlarmtype, int iMappingCh, uint uiLimitVal, byte byDOBehavior, uint uiPulseWidth)
        {
            rbtnAlarm.Checked = bEnable;
            rbtnDO.Checked = !bEnable;
            chbxAutoRL.Checked = bAutoRL;
            cbxAlarmType.SelectedIndex = byAlarmtype;
            cbxLocalAlarmMapCh.SelectedIndex = iMappingCh;
            txtLocalAlarmLimit.Text = uiLimitVal.ToString();
            cbxDOBehavior.SelectedIndex = byDOBehavior;
            txtDOPulseWidth.Text = uiPulseWidth.ToString();
        }

        /// <summary>
        /// Shows or hides the (Hz) label and writes the given text into the read-only mapping
        /// channel box.
        /// </summary>
        public void RefreshLabelnfo(bool i_bVisibleLabHz, string i_strMode)
        {
            labHz.Visible = i_bVisibleLabHz;
            txtMappingChannel.Text = i_strMode;
        }

        private void btnClearall_Click(object sender, System.EventArgs e)
        {
            if (ClearAllClick != null)
            {
                ClearAllClick();
            }
        }

        private void cbxDoBehavior_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (DoBehavior_SelectedIndexChanged != null)
            {
                DoBehavior_SelectedIndexChanged(cbxDOBehavior.SelectedIndex);
            }
        }

        /// <summary>
        /// Sets only whether the pulse width box is enabled; a later mode change through the Alarm
        /// radio button resets it.
        /// </summary>
        public void RefreshDoBehavior(bool i_bVisibleLabWidth)
        {
            txtDOPulseWidth.Enabled = i_bVisibleLabWidth;
        }
    }
}
