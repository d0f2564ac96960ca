using System;
using System.Windows.Forms;

namespace Advantech.IOUserCtl
{
    /// <summary>
    /// setting user control for DI filter
    /// </summary>
    public partial class SettingDI : UserControl
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="SettingDI"/> class.
        /// </summary>
        public SettingDI()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Process text boxes key press event (only accept number input)
        /// </summary>
        /// <param name="sender">Key press object</param>
        /// <param name="e">Key press event</param>
        private void txtInt_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits and backspace (char 8) get through; every other key is swallowed, so no
            // sign or decimal point can be typed.
            if ((e.KeyChar.CompareTo('0') >= 0 && e.KeyChar.CompareTo('9') <= 0)
                 || 8 == e.KeyChar)//backspace
            {
                //Not suppress the key press event
                e.Handled = false;
            }
            else
            {
                //Suppress the key press event until key pressed is in (0,1,2,....9)
                e.Handled = true;
            }
        }
        #endregion

        #region Events

        public delegate void EventHandler_ApplySettingClick(bool bDiFilterEnable, String strDiFilterWidth);
        
        /// <summary>
        /// apply setting button clicked event
        /// </summary>
        public event EventHandler_ApplySettingClick ApplySettingClick;

        #endregion


        private void btnApplySetting_Click(object sender, EventArgs e)
        {
            if (null != ApplySettingClick)
            {
                // The text goes out unparsed: it may be empty, and with MaxLength 10 it can reach
                // 9999999999, past int range, so the handler must check it.
                ApplySettingClick(chkBoxDiFilterEnable.Checked, txtCntMin.Text);
            }
        }

        /// <summary>
        /// update Di Filter
        /// </summary>
        public void RefreshDiFilter(Boolean bEnable, String strCntMin)
        {
            // Checked raises CheckedChanged only when it changes, which keeps the text box's
            // enabled state in step.
            this.chkBoxDiFilterEnable.Checked = bEnable;

            this.txtCntMin.Text = strCntMin;
        }

        /// <summary>
        ///  Update DI Filter Range
        /// </summary>
        public void RefreshDiFilterRange(int iMin, int iMax)
        {
            // Label only, no limit is enforced: (5, 400) shows "Minimum signal width (5~400)".
            this.labelCntMin.Text = "Minimum signal width (" + iMin.ToString() + "~" + iMax.ToString() + ")";
        }

        /// <summary>
        /// Change DI Filter Unit
        /// </summary>
        public void ChangeDiFilterUnit(String szUnit)
        {
            this.labUnit.Text = szUnit;
        }
        
        private void chkBoxDiFilterEnable_CheckedChanged(object sender, EventArgs e)
        {
            this.txtCntMin.Enabled = this.chkBoxDiFilterEnable.Checked;
        }


    }
}
