/*
 * Turns clicks on the designer's Set True and Set False buttons into two parameterless events. The
 * control holds no state and leaves what each click does to its subscribers.
 */
using System;
using System.Windows.Forms;
using Advantech.Graph;

namespace Advantech.IOUserCtl
{
    public partial class SettingBrilatiaDO : UserControl
    {
        public delegate void EventHandler_SetTrueClick();
        public event EventHandler_SetTrueClick SetTrueClick;

        public delegate void EventHandler_SetFalseClick();
        public event EventHandler_SetFalseClick SetFalseClick;

       
        public SettingBrilatiaDO()
        {
            InitializeComponent();
        }

        private void btnTrue_Click(object sender, EventArgs e)
        {
            // With no subscriber attached, the click does nothing.
            if (SetTrueClick != null)
            {
                SetTrueClick();
            }
        }

        private void btnFalse_Click(object sender, EventArgs e)
        {
            if (SetFalseClick != null)
            {
                SetFalseClick();
            }
        }

      
    }
}
