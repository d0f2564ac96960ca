/*
 * A user control that shows one counter channel's settings and turns each Apply or Clear click
 * into a typed event for the host, carrying the current control values and the "Apply to All
 * Channels" flag. The host first fills the drop-down lists through the Set…ComboBox methods and
 * shows or hides panels through the Set…Visable methods. It then pushes device state in through
 * the Refresh… methods. Most events pass list positions rather than text, so the host must read
 * each index against the same string array it supplied. Each Enable check box switches whether the
 * inputs in its group can be edited.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Advantech.Adam;
using Advantech.Graph;
using System.Runtime.InteropServices;

namespace Advantech.BrilatiaForm
{
	public partial class SettingBrilatiaCNT : UserControl, ISettingBrilatiaCNT
	{

		public SettingBrilatiaCNT()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Lets digits, backspace (character code 8) and '.' through and discards every other typed
		/// character by setting Handled. The number and position of dots are not limited. Text set
		/// from code or pasted in does not pass through this filter.
		/// </summary>
		private void txt_KeyPressfloat(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar >= '0' && e.KeyChar <= '9')
			{
				e.Handled = false;
			}
			//Bakcspace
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
        /// Filter hooked to the counter value, counter boundary and three pulse-out boxes: only
        /// digits and backspace are typed in. Those boxes can still end up empty, because backspace
        /// may remove every character.
        /// </summary>
        private void txt_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar >= '0' && e.KeyChar <= '9')
            {
                e.Handled = false;
            }
            //Bakcspace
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
		/// The combo box is passed by ref, so the handler receives the control itself and can read
		/// both its item list and its selection.
		/// </summary>
		public delegate void EventHandler_ApplySetRangeClick(ref ComboBox i_cbxRange, bool i_bApplyAll);
		public event EventHandler_ApplySetRangeClick ApplySetCntModeClick = null;
		/// <summary>
		/// Passes the counter mode combo box and the apply-all flag; raises nothing when no handler
		/// is attached.
		/// </summary>
		private void btnApplySelCntMode_Click(object sender, EventArgs e)
		{
			if (ApplySetCntModeClick != null)
				ApplySetCntModeClick(ref this.cbxCntMode, chbxApplyAll.Checked);
		}

        public delegate void EventHandler_ClearOFClick(bool i_bApplyAll);
		public event EventHandler_ClearOFClick ClearOFClick = null;
		/// <summary>
		/// Raises ClearOFClick carrying only the apply-all flag.
		/// </summary>
		private void btnClearOF_Click(object sender, EventArgs e)
		{
			if (ClearOFClick != null)
				ClearOFClick(chbxApplyAll.Checked);
		}

		/// <summary>
		/// The value is an unsigned 32-bit number, matching the 0~4294967295 range shown on the
		/// label next to the box.
		/// </summary>
		public delegate void EventHandler_ApplyCntSetValueClick(uint i_szStartupVal, bool i_bApplyAll);
		public event EventHandler_ApplyCntSetValueClick ApplySetCntValueClick = null;
		private void btnApplySetCntValue_Click(object sender, EventArgs e)
		{
			// Empty text or a value above 4294967295 does not parse, and then no event is raised.
			// The ten-character limit still lets "9999999999" through.
			uint cntValue;
			if (ApplySetCntValueClick != null && uint.TryParse(this.txtSetCntValue.Text, out cntValue))
				ApplySetCntValueClick(cntValue, chbxApplyAll.Checked);
		}

        /// <summary>
        /// The boundary travels as raw text, so the handler must parse it and deal with an empty
        /// string itself.
        /// </summary>
        public delegate void EventHandler_ApplyCntBoundaryClick(string i_szStartupVal, bool bCntBoundaryEnable, bool i_bApplyAll);
		public event EventHandler_ApplyCntBoundaryClick ApplyCntBoundaryClick = null;

		public delegate void EventHandler_ApplyFilterClick(int filterIdx, bool i_bApplyAll);
		public event EventHandler_ApplyFilterClick ApplyFilterClick = null;
		/// <summary>
		/// SelectedIndex is -1 when the filter list is empty, and that -1 is passed on unchanged.
		/// </summary>
		private void btnApplyFilter_Click(object sender, EventArgs e)
		{
			if (ApplyFilterClick != null)
				ApplyFilterClick(this.cbxDigitalFilter.SelectedIndex, chbxApplyAll.Checked);
		}

		/// <summary>
		/// Replaces the counter mode list and selects its first entry; a null array leaves the
		/// existing list as it is.
		/// </summary>
		public void SetCntModeComboBox(string[] strRanges)
		{
            InitComboBox(strRanges, this.cbxCntMode); 
		}

        public void SetDigitalFilterComboBox(string[] strDigitalFlt)
        {
            InitComboBox(strDigitalFlt, this.cbxDigitalFilter);
        }

        public void SetDigitalFilterVisable(bool visable)
        {
            this.panelDigitalFilter.Visible = visable;
        }

		public void SetCounterBoundaryVisable(bool visable)
		{
			this.panelCounterBoundary.Visible = visable;
		}

		/// <summary>
		/// The list is reloaded only when the panel is shown. Hiding the panel keeps whatever items
		/// were loaded before.
		/// </summary>
		public void SetFrequencyInputVisable(bool visable, string[] strFreqInput)
		{
			this.panelFreqMeasureInput.Visible = visable;
			if (visable)
			{
				InitComboBox(strFreqInput, this.cbxFreqMeasureInput);
			}
		}
		public void SetReverionOfRotationVisable(bool visable)
        {
			this.panelReverseRotation.Visible = visable;
		}

		public void SetReverionOfRotationComboBox(string[] strReversionOfRotation)
        {
			InitComboBox(strReversionOfRotation, this.cbxReversionOfRotation);
        }

		/// <summary>
		/// All four compare lists are reloaded together only when the group is shown. Each list
		/// keeps its previous items when the matching array is null.
		/// </summary>
		public void SetCompareOutSettingVisable(bool visable, string[] strSrc, string[] latchPolarity, string[] outPolarity, string[] strDir)
		{
			this.gbxCompareOut.Visible = visable;
			if (visable)
			{
				InitComboBox(strSrc, this.cbxCompareSrc);
				InitComboBox(latchPolarity, this.cbxCompareLatchPolar);
				InitComboBox(outPolarity, this.cbxCompareOutPolar);
				InitComboBox(strDir, this.cbxCompareDirection);
			}
		}

        public void SetZpinFunctionVisable(bool visable)
        {
            this.panelZpinSetting.Visible = visable;
        }

        public void SetZpinFunctionComboBox(string[] strFunction)
        {
            InitComboBox(strFunction, this.cbxZpinFunction);
        }

        public void SetLpinFunctionVisable(bool visable)
        {
			this.panelLpinSetting.Visible = visable;
		}

        public void SetExternalPinSettingVisable(bool visable)
        {
            this.gbxExternalPinSetting.Visible = visable;
        }

        public void SetLpinFunctionComboBox(string[] strFunction)
        {
			InitComboBox(strFunction, this.cbxLpinFunction); 
		}

        public void SetZpinPolarityComboBox(string[] strPolarity)
        {
			InitComboBox(strPolarity, this.cbxZpinPolarity);  
		}

        public void SetLpinPolarityComboBox(string[] strPolarity)
        {
			InitComboBox(strPolarity, this.cbxLpinPolarity);  
		}

		/// <summary>
		/// Checked is set before Enabled. CheckedChanged runs only when the value actually changes,
		/// so the explicit Enabled assignment covers the unchanged case. Each index must be -1 or
		/// inside the list the host loaded; otherwise ComboBox throws ArgumentOutOfRangeException.
		/// </summary>
		public void RefreshPositionCompareSetting(bool enabled, int srcIdx, int latchPolarityIdx, int outPolarityIdx, uint width, int dirIdx, uint offsetValue)
		{
			chbxCompareEnabled.Checked = enabled;
			cbxCompareSrc.Enabled = cbxCompareLatchPolar.Enabled = cbxCompareOutPolar.Enabled = txtCompareOutWidth.Enabled = cbxCompareDirection.Enabled = txtCompareOffsetValue.Enabled = enabled;
			cbxCompareSrc.SelectedIndex = srcIdx;
			cbxCompareLatchPolar.SelectedIndex = latchPolarityIdx;
			cbxCompareOutPolar.SelectedIndex = outPolarityIdx;
			txtCompareOutWidth.Text = width.ToString();
			cbxCompareDirection.SelectedIndex = dirIdx;
			txtCompareOffsetValue.Text = offsetValue.ToString();
		}
		/// <summary>
		/// Shows the pulse-train values as decimal text and locks the three boxes when output is
		/// disabled, in the same way as the compare refresh.
		/// </summary>
		public void RefreshPulseTrainOutputSetting(bool isEnable, uint pulseTrainPosiWidth, uint pulseTrainNegaWidth, uint pulseTrainNumber)
        {
			chbxPulseOutEnabled.Checked = isEnable;
			txtPulseOutPosiWidth.Enabled = txtPulseOutNegaWidth.Enabled = txtPulseOutTrainNumb.Enabled = isEnable;
			txtPulseOutPosiWidth.Text = pulseTrainPosiWidth.ToString();
			txtPulseOutNegaWidth.Text = pulseTrainNegaWidth.ToString();
			txtPulseOutTrainNumb.Text = pulseTrainNumber.ToString();
		}

        /// <summary>
        /// The mode and filter indices are positions in the lists loaded earlier, so those lists
        /// must be filled before this call.
        /// </summary>
        public void RefreshCNTInfo(int cntModeIdx, uint setCntValue, int digitalFltIdx)
        {
			this.cbxCntMode.SelectedIndex = cntModeIdx;
			this.txtSetCntValue.Text = setCntValue.ToString();
			this.cbxDigitalFilter.SelectedIndex = digitalFltIdx;
		}

		/// <summary>
		/// Sets only the boundary check box and text. It leaves the text box enabled whatever the
		/// flag is.
		/// </summary>
		public void RefreshCNTBoundary(bool cntBoundaryEnable, uint cntBoundary)
        {
			this.chkbCntBoundaryEnable.Checked = cntBoundaryEnable;
			this.txtCntBoundary.Text = cntBoundary.ToString();
		}

        /// <summary>
        /// The function is matched by exact text. If FindStringExact finds no match it returns -1,
        /// which clears the selection. The shared Apply handler then skips the Z pin because
        /// SelectedItem is null.
        /// </summary>
        public void RefreshZPinSetting(bool zpinEnable, int zpinPolarityIdx, string zPinFunction)
        {
            this.chbxZpinEnable.Checked = zpinEnable;
            this.cbxZpinPolarity.Enabled = this.cbxZpinFunction.Enabled = zpinEnable;
            this.cbxZpinPolarity.SelectedIndex = zpinPolarityIdx;
            this.cbxZpinFunction.SelectedIndex = this.cbxZpinFunction.FindStringExact(zPinFunction);
        }

        /// <summary>
        /// Same rule as the Z pin: a function name that is missing from the L-pin list leaves
        /// nothing selected, and that pin is then not applied.
        /// </summary>
        public void RefreshLPinSetting(bool lpinEnable, int lpinPolarityIdx, string lPinFunction)
        {
            this.chbxLpinEnable.Checked = lpinEnable;
            this.cbxLpinPolarity.Enabled = this.cbxLpinFunction.Enabled = lpinEnable;
            this.cbxLpinPolarity.SelectedIndex = lpinPolarityIdx;
            this.cbxLpinFunction.SelectedIndex = this.cbxLpinFunction.FindStringExact(lPinFunction);
        }

		public void RefreshPulseGateSetting(int pulseGatePolarityIdx)
        {
			this.cbxGatePolarity.SelectedIndex = pulseGatePolarityIdx;
		}

		public void RefreshFreqInputSetting(int freqInputIdx)
        {
			this.cbxFreqMeasureInput.SelectedIndex = freqInputIdx;
		}

		/// <summary>
		/// Writes the same text box that RefreshCNTInfo fills, for hosts that update only the
		/// counter value.
		/// </summary>
		public void RefreshSetCntValueSetting(uint cntValue)
		{
			txtSetCntValue.Text = cntValue.ToString();
		}

		public void SetCounterValueVisable(bool visable)
		{
			this.panelSetCounterValue.Visible = visable;
		}

		/// <summary>
		///  Display or hidden the control of Pulse train signal output
		/// </summary>
		/// <param name="visable"></param>
		public void SetPulseTrainOutputVisable(bool visable)
        {
            this.gbxPulseOutSetting.Visible = visable;
        }

        public void RefreshReversionOfRotationSetting(int reversionOfRotationIdx)
        {
			this.cbxReversionOfRotation.SelectedIndex = reversionOfRotationIdx;
		}
		
        public void SetPulseGatePanelVisable(bool visable)
        {
            this.panelGatePolarity.Visible = visable;
        }

		public void SetPulseGateComboBox(string[] strPolarity)
		{
			InitComboBox(strPolarity, this.cbxGatePolarity);
		}
		/// <summary>
		/// Shared list loader. A null array returns without touching the box. An empty array clears
		/// the items and leaves SelectedIndex at -1. Otherwise the first entry is selected, so a
		/// freshly filled list never reports -1. BeginUpdate and EndUpdate hold back redrawing
		/// while the items change.
		/// </summary>
		private void InitComboBox(string[] strings, ComboBox cbx)
        {
			if (strings == null)
			{
				return;
			}
			cbx.BeginUpdate();
			cbx.Items.Clear();
			cbx.Items.AddRange((object[])strings);

            if (cbx.Items.Count > 0)
            {
				cbx.SelectedIndex = 0;
			}
			cbx.EndUpdate();
        }
		/// <summary>
		/// Sends the boundary text as typed, together with the Enable state and the apply-all flag.
		/// </summary>
		private void btnApplyCntBoundary_Click(object sender, EventArgs e)
		{
			if (ApplyCntBoundaryClick != null)
				ApplyCntBoundaryClick(this.txtCntBoundary.Text, this.chkbCntBoundaryEnable.Checked, this.chbxApplyAll.Checked);
		}

		public delegate void EventHandler_ApplyResetCntSettingClick(bool bZpinResetCntEnable, bool bLpinResetCntEnable, bool i_bApplyAll);

        /// <summary>
        /// The function is passed as the selected item's text, while polarity is passed as an
        /// index.
        /// </summary>
        public delegate void EventHandler_ApplyZPinSettingClick(bool bZpinLatchEnable, int iZpinLatchPolarityIdx, string zpinFunctionStr, bool i_bApplyAll);
        public event EventHandler_ApplyZPinSettingClick ApplyZPinSettingClick = null;

        public delegate void EventHandler_ApplyLPinSettingClick(bool bLpinLatchEnable, int iLpinLatchPolarityIdx, string lpinFunctionStr, bool i_bApplyAll);
        public event EventHandler_ApplyLPinSettingClick ApplyLPinSettingClick = null;

        private void btnApplyExternalPinSetting_Click(object sender, EventArgs e)
		{
			// Only panels that are currently visible are applied, with Z before L, through the
			// shared Apply button. A pin whose function box has no selected item (a function the
			// refresh did not find in the list) is not applied, and no event is raised for it.
			if (panelZpinSetting.Visible && ApplyZPinSettingClick != null && cbxZpinFunction.SelectedItem != null)
				ApplyZPinSettingClick(chbxZpinEnable.Checked, cbxZpinPolarity.SelectedIndex, cbxZpinFunction.SelectedItem.ToString(), chbxApplyAll.Checked);
			if (panelLpinSetting.Visible && ApplyLPinSettingClick != null && cbxLpinFunction.SelectedItem != null)
				ApplyLPinSettingClick(chbxLpinEnable.Checked, cbxLpinPolarity.SelectedIndex, cbxLpinFunction.SelectedItem.ToString(), chbxApplyAll.Checked);
		}

        public delegate void EventHandler_ClearLatchClick(bool i_bApplyAll);
        public event EventHandler_ClearLatchClick ClearLatchClick = null;

        /// <summary>
        /// One Clear button serves the whole external pin group and sends only the apply-all flag.
        /// </summary>
        private void btnLatchResetClear_Click(object sender, EventArgs e)
        {
			if (ClearLatchClick != null)
				ClearLatchClick(chbxApplyAll.Checked);
		}

		/// <summary>
		/// Keeps the Z-pin function and polarity lists editable only while the pin is enabled; the
		/// L-pin handler below does the same for its lists.
		/// </summary>
		private void chbxZpinEnable_CheckedChanged(object sender, EventArgs e)
        {
            bool enabled = chbxZpinEnable.Checked;
			this.cbxZpinPolarity.Enabled = cbxZpinFunction.Enabled=enabled;
		}

		public delegate void EventHandler_ApplyCntTypeClick(bool i_bOnceRepeat, bool i_bReloadToStartup, bool i_bApplyAll);
		public delegate void EventHandler_ApplyCompareSettingClick(bool isEnable, int iSrcIdx, int iLatchPolarityIdx, int outPolarityIdx, uint iWidth, int iDirIdx, uint iOffset, bool i_bApplyAll);
		public event EventHandler_ApplyCompareSettingClick ApplyCompareSettingClick;
		/// <summary>
		/// Locks or unlocks all six compare inputs together; RefreshPositionCompareSetting applies
		/// the same rule when values come in.
		/// </summary>
		private void chbxCompareEnabled_CheckedChanged(object sender, EventArgs e)
		{
			var enabled = chbxCompareEnabled.Checked;
			this.cbxCompareSrc.Enabled = this.cbxCompareLatchPolar.Enabled = this.cbxCompareOutPolar.Enabled = this.txtCompareOutWidth.Enabled = this.cbxCompareDirection.Enabled = this.txtCompareOffsetValue.Enabled= enabled;
		}

		private void chbxLpinEnable_CheckedChanged(object sender, EventArgs e)
        {
            bool enabled = chbxLpinEnable.Checked;
            this.cbxLpinPolarity.Enabled = cbxLpinFunction.Enabled = enabled;
        }

		public delegate void EventHandler_ApplyFreqInputClick(int freqInputIdx, bool i_bApplyAll);
        public event EventHandler_ApplyFreqInputClick ApplyFreqInputClick;
        /// <summary>
        /// Passes the position of the chosen frequency input, or -1 when the list is empty.
        /// </summary>
        private void btnApplyFreqMeasureInput_Click(object sender, EventArgs e)
		{
			if (ApplyFreqInputClick != null)
				ApplyFreqInputClick(this.cbxFreqMeasureInput.SelectedIndex, chbxApplyAll.Checked);
		}

		public delegate void EventHandler_ApplyReverseRotationClick(int iReverseRotationIdx, bool i_bApplyAll);
		public event EventHandler_ApplyReverseRotationClick ApplyReverseRotationClick;
        /// <summary>
        /// Passes the selected rotation index together with the apply-all flag.
        /// </summary>
        private void btnApplyReverseRotation_Click(object sender, EventArgs e)
		{
			if (ApplyReverseRotationClick != null)
				ApplyReverseRotationClick(cbxReversionOfRotation.SelectedIndex, chbxApplyAll.Checked);
		}


		public delegate void EventHandler_ApplyPulseGatePolarityClick(int pulseGatePolarityIdx, bool i_bApplyAll);
		public event EventHandler_ApplyPulseGatePolarityClick ApplyPulseGatePolarityClick;

		/// <summary>
		/// The width and offset boxes have no key filter, so their text is converted here with
		/// Convert.ToUInt32. Empty or non-numeric text throws FormatException, and "-1" or
		/// "4294967296" throws OverflowException. In either case no event is raised.
		/// </summary>
		private void btnApplyCompare_Click(object sender, EventArgs e)
		{
			bool isEnable = this.chbxCompareEnabled.Checked;
			if (ApplyCompareSettingClick != null)
				ApplyCompareSettingClick(isEnable, cbxCompareSrc.SelectedIndex, cbxCompareLatchPolar.SelectedIndex, cbxCompareOutPolar.SelectedIndex, Convert.ToUInt32(txtCompareOutWidth.Text), cbxCompareDirection.SelectedIndex, Convert.ToUInt32(txtCompareOffsetValue.Text), chbxApplyAll.Checked);
		}


        public delegate void EventHandler_CompareClearClick(bool i_bApplyAll);
        public event EventHandler_CompareClearClick CompareClearClick;
        /// <summary>
        /// Sends only the apply-all flag; the compare inputs are left as they are.
        /// </summary>
        private void btnCompareClear_Click(object sender, EventArgs e)
        {
            if (CompareClearClick != null) CompareClearClick(chbxApplyAll.Checked);
        }
        /// <summary>
        /// The widths and count travel as int here, while RefreshPulseTrainOutputSetting takes
        /// uint.
        /// </summary>
        public delegate void EventHandler_ApplyPulseOutSettingClick(bool isEnable, int pulseTrainPosiWidth, int pulseTrainNegaWidth, int pulseTrainNumber, bool i_bApplyAll);
        public event EventHandler_ApplyPulseOutSettingClick ApplyPulseOutSettingClick;
        public delegate void EventHandler_ClearPulseOutSettingClick(bool i_bApplyAll);
        /// <summary>
        /// Apply button for Pulse Train Out Setting
        /// </summary>
        private void btnPulseOutApply_Click(object sender, EventArgs e)
        {
            // The boxes hold digits only but up to ten of them, so Convert.ToInt32 throws
            // OverflowException above 2147483647 (for example "2147483648"). It throws
            // FormatException when a box is empty. Any of these exceptions stops the event from
            // being raised.
            if (ApplyPulseOutSettingClick != null)
                ApplyPulseOutSettingClick(
                    this.chbxPulseOutEnabled.Checked,
                    Convert.ToInt32(this.txtPulseOutPosiWidth.Text),
                    Convert.ToInt32(this.txtPulseOutNegaWidth.Text),
                    Convert.ToInt32(this.txtPulseOutTrainNumb.Text),
                    this.chbxApplyAll.Checked);
        }
        public event EventHandler_ClearPulseOutSettingClick ClearPulseOutSettingClick;
        /// <summary>
        /// Clear button for Pulse Train Out Setting
        /// </summary>
        private void btnPulseOutClear_Click(object sender, EventArgs e)
        {
            // The null-conditional call skips raising the event when no handler is attached, the
            // same as the explicit null checks used elsewhere.
            ClearPulseOutSettingClick?.Invoke(chbxApplyAll.Checked);
        }

		/// <summary>
		/// Passes the gate polarity index together with the apply-all flag.
		/// </summary>
		private void btnApplyPulseGatePolarity_Click(object sender, EventArgs e)
		{
			if (ApplyPulseGatePolarityClick != null)
				ApplyPulseGatePolarityClick(cbxGatePolarity.SelectedIndex, chbxApplyAll.Checked);
		}
        /// <summary>
        /// Enables the three pulse-out boxes only while the Enable box is checked.
        /// </summary>
        private void chbxPulseOutEnabled_CheckedChanged(object sender, EventArgs e)
        {
            this.txtPulseOutPosiWidth.Enabled = this.txtPulseOutNegaWidth.Enabled = this.txtPulseOutTrainNumb.Enabled = this.chbxPulseOutEnabled.Checked;
        }
    }
}
