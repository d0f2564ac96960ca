using System;
using System.Windows.Forms;

namespace Advantech.IOUserCtl
{
    /// <summary>
    /// setting user control for DO operation
    /// </summary>
    public partial class SettingDO : UserControl
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="SettingDO"/> class.
        /// </summary>
        public SettingDO()
        {
            InitializeComponent();
        }

        #endregion

        #region Events

        /// <summary>
        /// These carry no data; the host decides which outputs count as selected and acts on them.
        /// </summary>
        public delegate void EventHandler_SetTrueClick();
        public delegate void EventHandler_SetFalseClick();
        public delegate void EventHandler_ApplySetSafetyValueClick();
        public delegate void EventHandler_EnableSafetyFcnChecked(Boolean bEnable);

        /// <summary>
        /// set true button clicked event
        /// </summary>
        public event EventHandler_SetTrueClick SetTrueClick;
        /// <summary>
        /// set false button clicked event
        /// </summary>
        public event EventHandler_SetFalseClick SetFalseClick;
        /// <summary>
        /// set safety value button clicked event
        /// </summary>
        public event EventHandler_ApplySetSafetyValueClick ApplySetSafetyValueClick;

        /// <summary>
        /// Raised on every change of the Enable box, whether by the user or through
        /// RefreshSafetySetting.
        /// </summary>
        public event EventHandler_EnableSafetyFcnChecked EnableSafetyFcnChecked;

        #endregion

        #region Safety function

        /// <summary>
        /// Refresh the safety function enable state
        /// </summary>
        /// <param name="bEnable"></param>
        public void RefreshSafetySetting(Boolean bEnable)
        {
            // If this changes the state, CheckedChanged fires and raises EnableSafetyFcnChecked,
            // so a host refresh echoes back as if the user clicked.
            this.chbxEnableSafety.Checked = bEnable;
        }

        #endregion

        /// <summary>
        /// set true button clicked event
        /// </summary>
        private void btnTrue_Click(object sender, EventArgs e)
        {
            if (SetTrueClick != null)
            {
                SetTrueClick();
            }
        }
        /// <summary>
        /// set false button clicked event
        /// </summary>
        private void btnFalse_Click(object sender, EventArgs e)
        {
            if (SetFalseClick != null)
            {
                SetFalseClick();
            }
        }

        private void chbxEnableSafety_CheckedChanged(object sender, EventArgs e)
        {
            // Set Value works only while safety is enabled; the designer starts it disabled to
            // match the unchecked box.
            this.btnSetSafetyValue.Enabled = this.chbxEnableSafety.Checked;

            if (null != EnableSafetyFcnChecked)
                EnableSafetyFcnChecked(this.chbxEnableSafety.Checked);
        }

        private void btnApplySafetyFcn_Click(object sender, EventArgs e)
        {
        }

        private void btnSetSafetyValue_Click(object sender, EventArgs e)
        {
            if (ApplySetSafetyValueClick != null)
            {
                ApplySetSafetyValueClick();
            }
        }
    }
}
