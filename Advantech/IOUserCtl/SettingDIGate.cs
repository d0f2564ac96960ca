/*
 * A user control that collects DI or gate mode, gate active type, retrigger, mapping channel and
 * apply-to-all choices, and hands them out through the ApplySettingClick event when Apply is
 * clicked. Callers fill the two combo boxes with SetGateTypeComboBox and SetMappingChComboBox
 * first; until then the event reports -1 for both indexes.
 */
using System;
using System.Windows.Forms;
using Advantech.Adam;
using Advantech.IOUserCtl;

namespace Advantech.IOUserCtl
{
    public partial class SettingDIGate : UserControl
    {
        public SettingDIGate()
        {
            InitializeComponent();
        }

        //-----------------------------------------------------------------------
        public delegate void EventHandler_ApplySettingClick(bool i_bIsGate, int i_iGateType, Boolean i_bRetrigger, int i_iMappingCh, Boolean i_bApplyAll);
        public event EventHandler_ApplySettingClick ApplySettingClick;

        //-------------------------------------------------------------------
        private void btnApplySetting_Click(object sender, EventArgs e)
        {
            // With no subscriber the click does nothing.
            if (ApplySettingClick != null)
            {
                // The first argument is true only when Gate is checked; DI starts checked, so it
                // defaults to false. Combo indexes are passed rather than text.
                ApplySettingClick(rbtnGate.Checked, cbxGateType.SelectedIndex, chbxRetrigger.Checked, cbxLocalGateMapCh.SelectedIndex, chbxApplyAll.Checked);
            }
        }

        //-----------------------------------------------------------------
        public void SetGateTypeComboBox(string[] strTypes)
        {
            cbxGateType.BeginUpdate();
            cbxGateType.Items.Clear();

            for (int i = 0; i < strTypes.Length; i++) // Load Gate Type Data to ComboBox
                cbxGateType.Items.Add(strTypes[i]);

            // An empty array leaves no selection, so the event then reports -1.
            if (cbxGateType.Items.Count > 0)
                cbxGateType.SelectedIndex = 0;

            this.cbxGateType.EndUpdate();
        }

        //-------------------------------------------------------------------
        public void SetMappingChComboBox(int iChNum)
        {
            cbxLocalGateMapCh.BeginUpdate();
            cbxLocalGateMapCh.Items.Clear();

            // Items are "0" to iChNum-1, so the index equals the channel number; 4 gives 0,1,2,3,
            // and zero or less adds none.
            for (int i = 0; i < iChNum; i++)
                cbxLocalGateMapCh.Items.Add(i.ToString());

            if (cbxLocalGateMapCh.Items.Count > 0)
                cbxLocalGateMapCh.SelectedIndex = 0;

            this.cbxLocalGateMapCh.EndUpdate();
        }
    }
}
