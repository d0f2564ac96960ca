/*
 * Holds no device logic: each button click becomes a typed public event carrying the current UI
 * selections, such as the apply-all checkbox, a combo index or a burnout value, and each handler
 * raises its event only when a subscriber exists. The host drives the other direction through
 * public methods that fill the combo boxes, push device values back into the controls, and show or
 * hide groups of controls per module. Several visibility methods also shrink the control or the
 * calibration panel to fit what remains visible. The combo boxes must be filled before the Refresh
 * methods or SetChannelInfo select indices in them, because selecting a missing index throws.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Advantech.IOUserCtl
{
    public partial class SettingAI : UserControl
    {
        #region "Event Public Define"
        //Define delegate handle for Apply button of selected range
        public delegate void EventHandler_ApplySetRangeClick(ref ComboBox i_cbxRange, bool i_bApplyAll);
        //Define delegate handle for Apply button of selected integration
        public delegate void EventHandler_ApplySetIntegrationClick(int idxIntegration);
        //Define delegate handle for Calibration-Zero button
        public delegate void EventHandler_CalZeroClick();
        //Define delegate handle for Calibration-Span button
        public delegate void EventHandler_CalSpanClick();
        //Define delegate handle for Calibration-Default button
        public delegate void EventHandler_CalDefaultClick();
        //Define delegate handle for Calibration-Mid-Point button
        public delegate void EventHandler_CalMidPointClick();
        //Define delegate handle for Calibration-CJC button
        public delegate void EventHandler_CalCJCClick();
        //Define delegate handle for Calibration-Thermo button
        public delegate void EventHandler_CalThermoClick();
        //Define delegate handle for Calibration-Auto button
        public delegate void EventHandler_CalAutoClick();
        //Define delegate handle for Enable Mask button
        public delegate void EventHandler_MaskEnableClick(bool i_bApplyAll);
        //Define delegate handle for Disable Mask button
        public delegate void EventHandler_MaskDisableClick(bool i_bApplyAll);
        //Define delegate handle for Enable/Disable Burnout function button
        public delegate void EventHandler_ApplyEnableBurnoutFcnClick(bool bApplyAll, bool bEnable);
        //Define delegate handle for Burnout function detected value button
        public delegate void EventHandler_ApplyBurnoutValueClick(uint uiVal);
        //Define delegate handle for Trend Log button
        public delegate void EventHandler_TrendLogClick();
        //Define delegate handle for Apply SampleRate button
        public delegate void EventHandler_ApplySampleRateClick(int iIdx);





        //Define event handle for Apply button of selected range
        public event EventHandler_ApplySetRangeClick ApplySetRangeClick;
        //Define event handle for Apply button of selected integration
        public event EventHandler_ApplySetIntegrationClick ApplySetIntegrationClick;
        //Define event handle for Calibration-Zero button
        public event EventHandler_CalZeroClick CalZeroClick;
        //Define event handle for Calibration-Span button
        public event EventHandler_CalSpanClick CalSpanClick;
        //Define event handle for Calibration-Default button
        public event EventHandler_CalDefaultClick CalDefaultClick;
        //Define event handle for Calibration-Mid-Point button
        public event EventHandler_CalMidPointClick CalMidPointClick;
        //Define event handle for Calibration-CJC button
        public event EventHandler_CalCJCClick CalCJCClick;
        //Define event handle for Calibration-Thermo button
        public event EventHandler_CalThermoClick CalThermoClick;
        //Define event handle for Calibration-Auto button
        public event EventHandler_CalAutoClick CalAutoClick;
        //Define event handle for Enable Mask button
        public event EventHandler_MaskEnableClick MaskEnableClick;
        //Define event handle for Disable Mask button
        public event EventHandler_MaskDisableClick MaskDisableClick;
        //Define event handle for Apply Enable/Disable Burnout function button
        public event EventHandler_ApplyEnableBurnoutFcnClick ApplyEnableBurnoutFcnClick;
        //Define event handle for Burnout function detected value button
        public event EventHandler_ApplyBurnoutValueClick ApplyBurnoutValueClick;
        //Define event handle for Trend Log button
        public event EventHandler_TrendLogClick TrendLogClick;
        //Define event handle for Apply SampleRate button
        public event EventHandler_ApplySampleRateClick ApplySampleRateClick;
        #endregion

        #region Constructor
        /// <summary>
        /// SettingAI: constructor of class
        /// </summary>
        public SettingAI()
        {
            // InitializeComponent creates every child control, so it must run before anything
            // touches them; cbxTotalSample is given one designer item, which makes index 0 valid
            // here.
            InitializeComponent();
            cbxTotalSample.SelectedIndex = 0;
        }
        #endregion

        #region "Event of Controller/Class UI Panel"

        /// <summary>
        /// The range combo box is passed by reference, so a subscriber reads the selected range
        /// from the control itself. The apply-all flag tells the subscriber whether to target every
        /// channel or only the selected one.
        /// </summary>
        private void btnApplySelRange_Click(object sender, EventArgs e)
        {
            if (ApplySetRangeClick != null)
            {
                ApplySetRangeClick(ref cbxRange, chkApplyAll.Checked);
            }
        }

        /// <summary>
        /// Event action handler when apply device integration time.
        /// </summary>
        /// <param name="sender"> The object where the event handler is attached. </param>
        /// <param name="e"> The event data. </param>
        private void btnApplyIntegration_Click(object sender, EventArgs e)
        {
            if (ApplySetIntegrationClick != null)
            {
                // SelectedIndex is passed unchanged; it is -1 when nothing is selected, for
                // example after RefreshIntegration received an index past the end of the list.
                this.ApplySetIntegrationClick(cbxIntegration.SelectedIndex);
            }
        }

        /// <summary>
        /// The calibration buttons sit in gbxCalibration, which the designer disables, so these
        /// parameterless events can only fire after EnableCalibration(true).
        /// </summary>
        private void btnCalZero_Click(object sender, EventArgs e)
        {
            if (CalZeroClick != null)
            {
                this.CalZeroClick();
            }
        }
        private void btnCalSpan_Click(object sender, EventArgs e)
        {
            if (CalSpanClick != null)
            {
                this.CalSpanClick();
            }
        }
        private void btnCalDefault_Click(object sender, EventArgs e)
        {
            if (CalDefaultClick != null)
            {
                this.CalDefaultClick();
            }
        }
        private void btnCalCJC_Click(object sender, EventArgs e)
        {
            if (CalCJCClick != null)
            {
                this.CalCJCClick();
            }
        }
        private void btnThermo_Click(object sender, EventArgs e)
        {
            if (CalThermoClick != null)
            {
                this.CalThermoClick();
            }
        }
        private void btnCalAuto_Click(object sender, EventArgs e)
        {
            if (CalAutoClick != null)
            {
                this.CalAutoClick();
            }
        }

        /// <summary>
        /// Enable and Disable share the apply-all checkbox, so one flag decides whether the mask
        /// change targets all channels.
        /// </summary>
        private void btnMaskEnable_Click(object sender, EventArgs e)
        {
            if (MaskEnableClick != null)
            {
                MaskEnableClick(chkApplyAll.Checked);
            }
        }

        private void btnMaskDisable_Click(object sender, EventArgs e)
        {
            if (MaskDisableClick != null)
            {
                MaskDisableClick(chkApplyAll.Checked);
            }
        }

        /// <summary>
        /// Sends the apply-all flag together with the Enable checkbox state; that checkbox is set
        /// from device data by RefreshBurnoutMask or RefreshBurnout.
        /// </summary>
        private void btnApplyBurnoutFcn_Click(object sender, EventArgs e)
        {
            if (ApplyEnableBurnoutFcnClick != null)
            {
                ApplyEnableBurnoutFcnClick(chkApplyAll.Checked, chkBurnoutFcn.Checked);
            }
        }

        private void chbxApplyAll_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void btnBurnoutValue_Click(object sender, EventArgs e)
        {
            if (ApplyBurnoutValueClick != null)
            {
                uint uiVal;
                // Index 0 maps to 0x0, and any other index, including -1 with nothing selected,
                // maps to 0xFFFF. RefreshBurnoutValue applies the reverse mapping, so the list is
                // expected to hold two items in this order.
                if (cbxBurnoutValue.SelectedIndex == 0)
                    uiVal = 0x0;
                else
                    uiVal = 0xFFFF;

                ApplyBurnoutValueClick(uiVal);
            }
        }

        /// <summary>
        /// The index is passed as-is, -1 when no sample rate is selected.
        /// </summary>
        private void btnSampleRate_Click(object sender, EventArgs e)
        {
            if (ApplySampleRateClick != null)
                ApplySampleRateClick(cbxSampleRate.SelectedIndex);
        }

        #endregion

        #region "Event handle for event of Controller/Class UI Panel"

        /// <summary>
        /// The Trend Log button is hidden by the designer and appears only after
        /// VisibleWaveScan(true).
        /// </summary>
        private void btnWaveRec_Click(object sender, EventArgs e)
        {
            if (TrendLogClick != null)
                TrendLogClick();
        }

        private void btnMidPoint_Click(object sender, EventArgs e)
        {
            if (CalMidPointClick != null)
            {
                this.CalMidPointClick();
            }
        }
        #endregion

        #region "User Public Method"

        /// <summary>
        /// The index is applied directly. -1 clears the selection, and any value below -1 or past
        /// the last item throws from the ComboBox setter. The flag only enables or disables the two
        /// mask buttons.
        /// </summary>
        public void SetChannelInfo(int o_iRangeIdx, bool o_bChEnable)
        {
            cbxRange.SelectedIndex = o_iRangeIdx;
            btnMaskEnable.Enabled = o_bChEnable;
            btnMaskDisable.Enabled = o_bChEnable;
        }

        /// <summary>
        /// Hides or shows the whole mask row; the mask buttons' Enabled state from SetChannelInfo
        /// is left untouched.
        /// </summary>
        public void VisibleChMask(bool bVisible)
        {
            labChMask.Visible = bVisible;
            btnMaskEnable.Visible = bVisible;
            btnMaskDisable.Visible = bVisible;
        }

        public int GetChannelRangeIdx(string o_szRangeName)
        {

            // FindString does a case-insensitive prefix match and returns the first hit or -1, so
            // a short name can match a longer entry listed earlier.
            return cbxRange.FindString(o_szRangeName);
        }

        /// <summary>
        /// The panel height is the bottom of the lowest visible button plus an 8 px margin. The
        /// checks run in order and the Auto checks come last, so whenever bAuto is true their
        /// height overrides any Zero/Span result. With the designer positions: Zero and Span gives
        /// 45+27+8 = 80, adding Mid-Point gives 76+27+8 = 111, Default gives 77+27+8 = 112, Auto
        /// alone gives 15+27+8 = 50, and Auto with CJC gives 80. If no condition matches, the
        /// height stays as it was. Thermo never affects the height.
        /// </summary>
        public void VisibleCalibration(
            bool bAuto, 
            bool bZero, 
            bool bSpan,
            bool bCJC,
            bool bThermo,
            bool bMidPointCal,
            bool bCalDefault
        )
        {
            btnCalAuto.Visible = bAuto;
            btnCalZero.Visible = bZero;
            btnCalSpan.Visible = bSpan;
            btnCalCJC.Visible = bCJC;
            btnCalThermo.Visible = bThermo;
            btnMidPoint.Visible = bMidPointCal;
            btnCalDefault.Visible = bCalDefault;

            if (bZero & bSpan & !bMidPointCal & !bCalDefault)
                panelCalibration.Height = btnCalSpan.Location.Y + btnCalSpan.Height + 8;
            if (bZero & bSpan & bMidPointCal & !bCalDefault)
                panelCalibration.Height = btnMidPoint.Location.Y + btnMidPoint.Height + 8;
            if (bZero & bSpan & !bMidPointCal & bCalDefault)
                panelCalibration.Height = btnCalDefault.Location.Y + btnCalDefault.Height + 8;

            if (bAuto & !bCJC)
            {
                panelCalibration.Height = btnCalAuto.Location.Y + btnCalAuto.Height + 8;
            }
            else if (bAuto & bCJC)
            {
                panelCalibration.Height = btnCalCJC.Location.Y + btnCalCJC.Height + 8;
            }
        }

        /// <summary>
        /// Enabling or disabling the group box switches every calibration button at once.
        /// </summary>
        public void EnableCalibration(bool bEnable)
        {
            gbxCalibration.Enabled = bEnable;
        }

        public void VisibleTotalSampleRate(bool bVisible)
        {
            lblSampleRateTotal.Visible = bVisible;
            cbxTotalSample.Visible = bVisible;
        }

        /// <summary>
        /// VisibleBurnoutFcn reads btnIntegration.Visible when it packs the rows, so call this
        /// method first.
        /// </summary>
        public void VisibleIntegration(bool bIntegration)
        {
            labIntegration.Visible = bIntegration;
            cbxIntegration.Visible = bIntegration;
            btnIntegration.Visible = bIntegration;
        }

        /// <summary>
        /// Packs the integration, burnout-value and sample-rate rows upward, so visible rows fill
        /// the first slots in that order, then shrinks the control by the freed space. The height
        /// is reduced from its current value instead of being set outright, so each call subtracts
        /// again.
        /// </summary>
        public void VisibleBurnoutFcn(bool bBurnoutFcn, bool bBurnoutVal, bool bSampleRate)
        {
            int nCount = 0;

            labBurnout.Visible = bBurnoutFcn;
            chkBurnoutFcn.Visible = bBurnoutFcn;
            btnBurnoutFcn.Visible = bBurnoutFcn;

            labBurnoutValue.Visible = bBurnoutVal;
            cbxBurnoutValue.Visible = bBurnoutVal;
            btnBurnoutValue.Visible = bBurnoutVal;

            labSampleRate.Visible = bSampleRate;
            cbxSampleRate.Visible = bSampleRate;
            btnSampleRate.Visible = bSampleRate;

            // With all three rows hidden, the whole group box is hidden and the control loses the
            // box's full height, 129 px in the designer layout.
            if (!btnIntegration.Visible && !btnBurnoutValue.Visible && !btnSampleRate.Visible)
            {
                gbxBurnoutVal.Visible = false;
                this.Height -= gbxBurnoutVal.Height;
            }
            else
            {
                if (btnIntegration.Visible || btnBurnoutValue.Visible || btnSampleRate.Visible)
                {
                    // The row pitch is measured from the positions before anything moves; in the
                    // designer layout it is 52 - 22 = 30.
                    int iVerticalDistance = btnBurnoutValue.Location.Y - btnIntegration.Location.Y;

                    // The slot positions are captured before any row moves, so later rows always
                    // land on the original slots.
                    Point[] labPoint = {
                        labIntegration.Location,
                        labBurnoutValue.Location,
                        labSampleRate.Location
                    };
                    Point[] cbxPoint = {
                        cbxIntegration.Location,
                        cbxBurnoutValue.Location,
                        cbxSampleRate.Location
                    };
                    Point[] btnPoint = {
                        btnIntegration.Location,
                        btnBurnoutValue.Location,
                        btnSampleRate.Location
                    };

                    // The integration row never moves; when it is visible it keeps slot 0 and
                    // pushes the other rows down one slot.
                    if (btnIntegration.Visible)
                        nCount++;

                    if (btnBurnoutValue.Visible)
                    {
                        labBurnoutValue.Location = labPoint[nCount];
                        cbxBurnoutValue.Location = cbxPoint[nCount];
                        btnBurnoutValue.Location = btnPoint[nCount];

                        nCount++;
                    }

                    if (btnSampleRate.Visible)
                    {
                        labSampleRate.Location = labPoint[nCount];
                        cbxSampleRate.Location = cbxPoint[nCount];
                        btnSampleRate.Location = btnPoint[nCount];

                        nCount++;
                    }

                    // Example: integration hidden, the other two visible. Burnout value takes slot
                    // 0 and sample rate slot 1, so nCount is 2 and the height drops by (3 - 2) *
                    // 30 = 30.
                    this.Height -= (3 - nCount) * iVerticalDistance;
                }
            }
        }

        /// <summary>
        /// Only enables or disables the checkbox and its Apply button; visibility is set by
        /// VisibleBurnoutFcn.
        /// </summary>
        public void EnableBurnoutFcn(bool bBurnoutFcn)
        {
            chkBurnoutFcn.Enabled = bBurnoutFcn;
            btnBurnoutFcn.Enabled = bBurnoutFcn;
        }

        /// <summary>
        /// Set items.
        /// </summary>
        /// <param> strings for channel type. </param>
        public void SetRangeComboBox(string[] strRanges)
        {
            // BeginUpdate and EndUpdate suspend repainting while the items are replaced. The first
            // item is selected when the list is not empty; an empty array leaves no selection.
            cbxRange.BeginUpdate();
            cbxRange.Items.Clear();
            for (int i = 0; i < strRanges.Length; i++)
            {
                cbxRange.Items.Add(strRanges[i]);
            }
            if (cbxRange.Items.Count > 0)
            {
                cbxRange.SelectedIndex = 0;
            }
            cbxRange.EndUpdate();
        }


        /// <summary>
        /// Set items.
        /// </summary>
        /// <param> strings for integrations. </param>
        public void SetIntegrationComboBox(string[] strIntegration)
        {
            cbxIntegration.BeginUpdate();
            cbxIntegration.Items.Clear();
            for (int i = 0; i < strIntegration.Length; i++)
            {
                cbxIntegration.Items.Add(strIntegration[i]);
            }
            if (cbxIntegration.Items.Count > 0)
            {
                cbxIntegration.SelectedIndex = 0;
            }
            cbxIntegration.EndUpdate();
        }

        /// <summary>
        /// Unlike the other fillers this one skips BeginUpdate. The first item must stand for the
        /// 0x0 value, because btnBurnoutValue_Click and RefreshBurnoutValue map index 0 to 0x0.
        /// </summary>
        public void SetBurnoutFcnValueComboBox(string[] strBurnoutVal)
        {
            cbxBurnoutValue.Items.Clear();
            for (int i = 0; i < strBurnoutVal.Length; i++)
            {
                cbxBurnoutValue.Items.Add(strBurnoutVal[i]);
            }
            if (cbxBurnoutValue.Items.Count > 0)
            {
                cbxBurnoutValue.SelectedIndex = 0;
            }
        }

        public void SetSampleRateComboBox(string[] strSampleRate)
        {
            cbxSampleRate.BeginUpdate();
            cbxSampleRate.Items.Clear();
            for (int i = 0; i < strSampleRate.Length; i++)
            {
                cbxSampleRate.Items.Add(strSampleRate[i]);
            }
            if (cbxSampleRate.Items.Count > 0)
            {
                cbxSampleRate.SelectedIndex = 0;
            }
            cbxSampleRate.EndUpdate();
        }

        /// <summary>
        /// Refresh current selected index of the channel integration time.
        /// </summary>
        /// <param name="idxIntegration"> current selected index of the channel integration time. </param>
        /// <returns> void </returns>
        public void RefreshIntegration(int idxIntegration)
        {
            // An index past the end clears the selection instead of throwing. For example, with 3
            // items idx 3 gives -1, but idx -2 still throws from the setter.
            if (idxIntegration > (cbxIntegration.Items.Count - 1))
            {
                cbxIntegration.SelectedIndex = -1;
                return;
            }
            cbxIntegration.SelectedIndex = idxIntegration;
        }

        public void RefreshBurnoutValue(uint uiBurnoutVal)
        {
            // Any nonzero value selects index 1, so the list needs at least two items or this
            // setter throws.
            if (uiBurnoutVal == 0x00)
                cbxBurnoutValue.SelectedIndex = 0;
            else
                cbxBurnoutValue.SelectedIndex = 1;
        }

        public void RefreshSampleRate(int idx)
        {
            if (idx > (cbxSampleRate.Items.Count - 1))
            {
                cbxSampleRate.SelectedIndex = -1;
                return;
            }
            cbxSampleRate.SelectedIndex = idx;
        }

        public void RefreshBurnoutMask(int iChidx, uint uiBurnoutMask)
        {
            // Tests the channel's bit in the mask. Example: iChidx 2 with mask 4 gives 4 >> 2 = 1,
            // so the box is checked. C# uses only the low 5 bits of a uint shift count, so index
            // 33 reads bit 1.
            if (((uiBurnoutMask >> iChidx) & 0x01) > 0x00)
            {
                chkBurnoutFcn.Checked = true;
            }
            else
            {
                chkBurnoutFcn.Checked = false;
            }
        }

        /// <summary>
        /// Sets the checkbox directly from a flag, for callers that already hold a per-channel
        /// state instead of a mask.
        /// </summary>
        public void RefreshBurnout(bool bBurnout)
        {
            if (bBurnout)
            {
                chkBurnoutFcn.Checked = true;
            }
            else
            {
                chkBurnoutFcn.Checked = false;
            }
        }

        //某些模組不需要掃描
        public void VisibleWaveScan(bool bVisible)
        {
            // Toggles only the Trend Log button, which starts hidden; no layout is adjusted.
            btnWaveRec.Visible = bVisible;
        }

        #endregion

    }
}
