/*
 * Lets the user edit one counter channel's settings and hands each change to the host through
 * events, without touching hardware itself. Each Apply or Rearm click reads the relevant controls
 * and raises one event, always adding the "Apply to All Channels" check state. The host fills the
 * combo boxes through the Set*ComboBox methods and writes the device's current values back through
 * the Refresh* methods. The combo boxes must be filled before a Refresh call, because the indices
 * it sets must already exist.
 */
using System;
using System.Windows.Forms;

namespace Advantech.IOUserCtl
{
    public partial class SettingBrilatiaCNT : System.Windows.Forms.UserControl
    {
        public SettingBrilatiaCNT()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Same filter as txt_KeyPress, but it also lets '.' through, on every press and at any
        /// position.
        /// </summary>
        private void txt_KeyPressfloat(object sender, KeyPressEventArgs e)
        {
            // 48 to 57 are the character codes of '0' through '9'.
            if (e.KeyChar >= 48 && e.KeyChar <= 57)
            {
                e.Handled = false;
            }
            else if (e.KeyChar == 8)
            {
                e.Handled = false;
            }
            else if (e.KeyChar == '.')
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Wired to both numeric text boxes. Setting Handled to true drops the character, so only
        /// digits and Backspace reach the box. The text is still forwarded unparsed, so it can be
        /// empty.
        /// </summary>
        private void txt_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar >= 48 && e.KeyChar <= 57)
            {
                e.Handled = false;
            }
            else if (e.KeyChar == 8)
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Passing the ComboBox by ref lets a handler read its items and selection. A handler that
        /// assigns a new ComboBox to the parameter replaces this control's cbxCntMode field.
        /// </summary>
        public delegate void EventHandler_ApplySetRangeClick(ref System.Windows.Forms.ComboBox i_cbxRange, bool i_bApplyAll);
        private void btnApplySelCntMode_Click(object sender, System.EventArgs e)
        {
            // A null event means no subscriber, so the click does nothing.
            if (ApplySetCntModeClick != null)
            {
                ApplySetCntModeClick(ref cbxCntMode, chbxApplyAll.Checked);
            }
        }

        public delegate void EventHandler_ClearOFClick(bool i_bApplyAll);
        private void btnClearOF_Click(object sender, System.EventArgs e)
        {
            if (ClearOFClick != null)
            {
                ClearOFClick(chbxApplyAll.Checked);
            }
        }
        public delegate void EventHandler_ApplyCntSetValueClick(string i_szStartupVal, bool i_bApplyAll);
        private void btnApplySetCntValue_Click(object sender, System.EventArgs e)
        {
            if (ApplySetCntValueClick != null)
            {
                // Sends the raw text, for example "0" or "4294967295"; no parsing happens here.
                ApplySetCntValueClick(txtSetCntValue.Text, chbxApplyAll.Checked);
            }
        }
        public delegate void EventHandler_ApplyCntTypeClick(bool i_bOnceRepeat, bool i_bReloadToStartup, bool i_bApplyAll);

        /* Digital filter */
        public delegate void EventHandler_ApplyFilterClick(int filterIdx, bool i_bApplyAll);

        private void btnApplyFilter_Click(object sender, System.EventArgs e)
        {
            if (ApplyFilterClick != null)
            {
                // SelectedIndex is -1 when the filter list was never filled.
                ApplyFilterClick(cbxDigitalFilter.SelectedIndex, chbxApplyAll.Checked);
            }
        }

        /* Latch Counter */
        public delegate void EventHandler_ApplyLatchSettingClick(bool bZpinLatchEnable, int bZpinLatchPolarityIdx, bool bLpinLatchEnable, int bLpinLatchPolarityIdx, bool i_bApplyAll);
        public delegate void EventHandler_RearmLatchClick(bool i_bApplyAll);
        public void btnClrTriger_Click(object sender, System.EventArgs e)
        {
            if (RearmLatchClick != null)
            {
                RearmLatchClick(chbxApplyAll.Checked);
            }
        }

        /// <summary>
        /// BeginUpdate/EndUpdate suppress redrawing while the list is rebuilt. An empty array
        /// leaves the selection at -1, a non-empty one selects the first entry, and a null array
        /// throws on Length.
        /// </summary>
        public void SetCntModeComboBox(string[] strRanges)
        {
            this.cbxCntMode.BeginUpdate();
            this.cbxCntMode.Items.Clear();
            for (int i = 0; i < strRanges.Length; i++)
            {
                this.cbxCntMode.Items.Add(strRanges[i]);
            }
            if (this.cbxCntMode.Items.Count > 0)
            {
                this.cbxCntMode.SelectedIndex = 0;
            }
            this.cbxCntMode.EndUpdate();
        }

        /// <summary>
        /// Same rebuild as SetCntModeComboBox. The filter index later sent by ApplyFilterClick is a
        /// position in this array.
        /// </summary>
        public void SetDigitalFilterComboBox(string[] strDigitalFlt)
        {
            this.cbxDigitalFilter.BeginUpdate();
            this.cbxDigitalFilter.Items.Clear();
            for (int i = 0; i < strDigitalFlt.Length; i++)
            {
                this.cbxDigitalFilter.Items.Add(strDigitalFlt[i]);
            }
            if (this.cbxDigitalFilter.Items.Count > 0)
            {
                this.cbxDigitalFilter.SelectedIndex = 0;
            }
            this.cbxDigitalFilter.EndUpdate();

        }

        /// <summary>
        /// The index chosen here is what btnApplyLatchCounter_Click sends as the Z pin polarity.
        /// </summary>
        public void SetZpinLatchPolarityComboBox(string[] strPolarity)
        {
            this.cbxZpinPolarity.BeginUpdate();
            this.cbxZpinPolarity.Items.Clear();
            for (int i = 0; i < strPolarity.Length; i++)
            {
                this.cbxZpinPolarity.Items.Add(strPolarity[i]);
            }
            if (this.cbxZpinPolarity.Items.Count > 0)
            {
                this.cbxZpinPolarity.SelectedIndex = 0;
            }
            this.cbxZpinPolarity.EndUpdate();
        }

        /// <summary>
        /// The index chosen here is what btnApplyLatchCounter_Click sends as the L pin polarity.
        /// </summary>
        public void SetLpinLatchPolarityComboBox(string[] strPolarity)
        {
            this.cbxLpinPolarity.BeginUpdate();
            this.cbxLpinPolarity.Items.Clear();
            for (int i = 0; i < strPolarity.Length; i++)
            {
                this.cbxLpinPolarity.Items.Add(strPolarity[i]);
            }
            if (this.cbxLpinPolarity.Items.Count > 0)
            {
                this.cbxLpinPolarity.SelectedIndex = 0;
            }
            this.cbxLpinPolarity.EndUpdate();

        }

        /// <summary>
        /// Each index must be -1 or below the list's item count, otherwise the ComboBox throws
        /// ArgumentOutOfRangeException. The boundary-enable check box is not updated here.
        /// </summary>
        public void RefreshCNTInfo(int cntModeIdx, UInt32 setCntValue, UInt32 setCntBoundary, bool zpinResetCntEnable, bool lpinResetCntEnable, int digitalFltIdx)
        {
            // Assigning SelectedIndex can raise the combo box's selection-change event before the
            // remaining fields are written.
            cbxCntMode.SelectedIndex = cntModeIdx;
            txtSetCntValue.Text = setCntValue.ToString();
            txtCntBoundary.Text = setCntBoundary.ToString();
            chbxZpinResetCntEnable.Checked = zpinResetCntEnable;
            chbxLpinResetCntEnable.Checked = lpinResetCntEnable;
            cbxDigitalFilter.SelectedIndex = digitalFltIdx;
        }

        /// <summary>
        /// Both polarity combo boxes must be filled first, because their indices are range-checked
        /// in the same way as in RefreshCNTInfo.
        /// </summary>
        public void RefreshLatchSetting(bool zpinLatchEnable, bool lpinLatchEnable, int zpinPolarityIdx, int lpinPolarityIdx)
        {
            chbxZpinLatchEnable.Checked = zpinLatchEnable;
            chbxLpinLatchEnable.Checked = lpinLatchEnable;
            cbxZpinPolarity.SelectedIndex = zpinPolarityIdx;
            cbxLpinPolarity.SelectedIndex = lpinPolarityIdx;

        }

        /// <summary>
        /// Selects the mode whose text equals the name. For a name not in the list, IndexOf returns
        /// -1 and the selection is cleared.
        /// </summary>
        public void RefreshComboBoxRangeIdx(string o_szRangeName)
        {
            this.cbxCntMode.SelectedIndex = this.cbxCntMode.Items.IndexOf(o_szRangeName);
        }

        public delegate void EventHandler_ApplyCntBoundaryClick(string i_szStartupVal, bool bCntBoundaryEnable, bool i_bApplyAll);
        public event EventHandler_ApplyCntBoundaryClick ApplyCntBoundaryClick;
        private void btnApplyCntBoundary_Click(object sender, System.EventArgs e)
        {
            if (ApplyCntBoundaryClick != null)
            {
                // The boundary text is sent unparsed, together with the Enable check box that sits
                // beside it.
                ApplyCntBoundaryClick(txtCntBoundary.Text, chkbCntBoundaryEnable.Checked, chbxApplyAll.Checked);
            }
        }

        public delegate void EventHandler_ApplyResetCntSettingClick(bool bZpinResetCntEnable, bool bLpinResetCntEnable, bool i_bApplyAll);
        private void btnApplyResetCntSetting_Click(object sender, System.EventArgs e)
        {
            if (ApplyResetCntSettingClick != null)
            {
                // Sends the Z and L pin reset-enable flags of the "Reset Counter" group.
                ApplyResetCntSettingClick(chbxZpinResetCntEnable.Checked, chbxLpinResetCntEnable.Checked, chbxApplyAll.Checked);
            }
        }

        private void btnApplyLatchCounter_Click(object sender, System.EventArgs e)
        {
            if (ApplyLatchSettingClick != null)
            {
                // The arguments follow the delegate's order: Z enable, Z polarity index, L enable,
                // L polarity index, then apply-all.
                ApplyLatchSettingClick(
                    chbxZpinLatchEnable.Checked,
                    cbxZpinPolarity.SelectedIndex,
                    chbxLpinLatchEnable.Checked,
                    cbxLpinPolarity.SelectedIndex,
                    chbxApplyAll.Checked);
            }
        }

        /// <summary>
        /// The designer wires the Rearm button to this handler, which raises RearmLatchClick with
        /// only the apply-all flag.
        /// </summary>
        private void btnRearmLatchCounter_Click(object sender, System.EventArgs e)
        {
            if (RearmLatchClick != null)
            {
                RearmLatchClick(chbxApplyAll.Checked);
            }
        }
        public event EventHandler_ApplyFilterClick ApplyFilterClick;
        public event EventHandler_ApplyLatchSettingClick ApplyLatchSettingClick;
        public event EventHandler_RearmLatchClick RearmLatchClick;
    }
}
