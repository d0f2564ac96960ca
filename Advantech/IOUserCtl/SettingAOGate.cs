/*
 * Shows mode strings in a drop-down and, when Apply is clicked, passes that combo box and the
 * apply-to-all check state to ApplySettingClick subscribers. SetDIMode refills the list, so
 * subscribers read whatever item is then selected.
 */
using System;
using System.Windows.Forms;

namespace Advantech.IOUserCtl
{
    public partial class SettingAOGate : UserControl
    {
        //Define event delegate
        public delegate void EventHandler_ApplySettingClick(ref System.Windows.Forms.ComboBox i_cbxModeSetting, bool bApplyAll);
        public event EventHandler_ApplySettingClick ApplySettingClick;

        public SettingAOGate()
        {
            InitializeComponent();
        }

        private void btnApplySetting_Click(object sender, EventArgs e)
        {
            // With no subscriber the click does nothing.
            if (ApplySettingClick != null)
            {
                ApplySettingClick(ref this.cbxModeSetting, this.chbxApplyAll.Checked);
            }
        }

        public void SetDIMode(string[] strDIMode)
        {
            cbxModeSetting.BeginUpdate();
            cbxModeSetting.Items.Clear();
            for (int i = 0; i < strDIMode.Length; i++)
            {
                cbxModeSetting.Items.Add(strDIMode[i]);
            }
            // Preselects the first mode; an empty array leaves the list empty with nothing
            // selected.
            if(cbxModeSetting.Items.Count > 0)
            {
                cbxModeSetting.SelectedIndex = 0;
            }
            cbxModeSetting.EndUpdate();
        }
    }
}
