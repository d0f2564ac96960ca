/*
 * A settings panel for analog-input channels. Each Apply button reads the current combo box and
 * check box values and raises a typed event, but only when a handler is attached, so the owner can
 * apply them to a device. Public methods fill the combo boxes with display strings and push device
 * values back into the controls, so the lists must be filled before any method sets a
 * SelectedIndex. The Visible methods show or hide groups of controls and then call AdjustUiLayout,
 * which sizes the control from two flags that the constructor seeds.
 */
using System;
using System.Windows.Forms;

namespace Advantech.BrilatiaForm
{
	public partial class SettingBrilatiaAI : System.Windows.Forms.UserControl , ISettingBrilatiaAI
    {
		#region DELEGATES
		
		/// <summary>
		/// The combo box goes by ref, so the handler gets the range list itself and reads its
		/// selection there, not as an index.
		/// </summary>
		public delegate void EventHandler_ApplySetRangeClick(ref ComboBox i_cbxRange, bool i_bApplyAll);
		public delegate void EventHandler_CalAutoClick();
		public delegate void EventHandler_MaskEnableClick( bool i_bApplyAll);
		public delegate void EventHandler_MaskDisableClick( bool i_bApplyAll);
		/// <summary>
		/// idx is the burnout mode combo's SelectedIndex, which is -1 when nothing is selected.
		/// </summary>
		public delegate void EventHandler_ApplyEnableBurnoutFcnClick( bool bApplyAll, bool bEnable , int idx );
		public delegate void EventHandler_TrendLogClick();
		public delegate void EventHandler_ApplySampleRateClick(int idx);
		public delegate void EventHandler_ApplyUnderWindFlowClick(bool bEnable);
		public delegate void EventHandler_ApplySetCjcCalibrationClick();

		#endregion

		#region EVENTS

		public event EventHandler_ApplySetRangeClick ApplySetRangeClick;
		public event EventHandler_CalAutoClick CalAutoClick;
		public event EventHandler_MaskEnableClick MaskEnableClick;
		public event EventHandler_MaskDisableClick MaskDisableClick;
		public event EventHandler_ApplyEnableBurnoutFcnClick ApplyBurnoutDetectClick;
		public event EventHandler_TrendLogClick TrendLogClick; 
		public event EventHandler_ApplySampleRateClick ApplySampleRateClick;
		public event EventHandler_ApplyUnderWindFlowClick ApplyUnderWindFlowClick;
		public event EventHandler_ApplySetCjcCalibrationClick ApplySetCjcCalibrationClick;
		#endregion

        public SettingBrilatiaAI()
        {
            InitializeComponent();
			// Seeds the layout flags from the designer's button visibility, so AdjustUiLayout has
			// a starting state before any Visible method runs.
			m_bBurnoutVisible = btnBurnoutFcn.Visible;
			m_bSampleRateVisible = btnSampleRate.Visible;
        }

        #region BUTTON CLICK EVENTS

		private void btnApplySelRange_Click(object sender, EventArgs e)
		{
			if (ApplySetRangeClick != null)
			{
				// The apply-all check box state goes with the combo box, so one click can target
				// every channel or just the selected ones.
				ApplySetRangeClick(ref cbxRange, chkApplyAll.Checked);
			}
		}

		private void btnCalAuto_Click(object sender, EventArgs e)
		{
			if (CalAutoClick != null)
				CalAutoClick();
		}

		private void btnMaskEnable_Click(object sender, EventArgs e)
		{
			if (MaskEnableClick != null)
				MaskEnableClick(chkApplyAll.Checked);
		}

		private void btnMaskDisable_Click(object sender, EventArgs e)
		{
			if (MaskDisableClick != null)
				MaskDisableClick(chkApplyAll.Checked);
		}

        private void btnApplyBurnoutFcn_Click(object sender, EventArgs e)
        {
			if (ApplyBurnoutDetectClick != null)
			{
				// All three values are read at click time, and the mode index may be -1 if the
				// mode list is empty.
				ApplyBurnoutDetectClick(chkApplyAll.Checked, chkBurnoutFcn.Checked , cbxBurnoutDetectMode.SelectedIndex);
			}
        }
		#endregion

		private void chbxApplyAll_CheckedChanged(object sender, EventArgs e)
		{

		}

		private void btnUnderWindFlow_Click(object sender, EventArgs e)
		{
			if (ApplyUnderWindFlowClick != null)
			{
				ApplyUnderWindFlowClick(chkUnderWindFlow.Checked);
			}
		}
		#region PUBLIC METHOD
		/// <summary>
		/// Fill the range and burnout mode lists first, because an index of the list count or more,
		/// or below -1, makes SelectedIndex throw ArgumentOutOfRangeException.
		/// </summary>
		public void SetChannelInfo(int iRangeIdx, bool bBurnoutEnable ,int iBurnoutMode)
		{
			cbxRange.SelectedIndex = iRangeIdx;
			chkBurnoutFcn.Checked = bBurnoutEnable;
			cbxBurnoutDetectMode.SelectedIndex = iBurnoutMode;
		}

		/// <summary>
		/// Changes only whether the controls can be used; VisibleBurnoutSetting controls whether
		/// they are shown.
		/// </summary>
		public void EnableBurnoutFcn(bool bBurnoutFcn)
		{
			chkBurnoutFcn.Enabled = bBurnoutFcn;
			btnBurnoutFcn.Enabled = bBurnoutFcn;
		}


		/// <summary>
		/// BeginUpdate and EndUpdate hold off repainting during the refill. A non-empty array
		/// leaves the first entry selected; an empty one leaves the list blank with no selection.
		/// </summary>
		public void SetRangeComboBox(string[] strRanges)
		{
			cbxRange.BeginUpdate();
			cbxRange.Items.Clear();

			for (int i = 0; i < strRanges.Length; i++)
			{
				cbxRange.Items.Add(strRanges[i]);
			}
			if( cbxRange.Items.Count > 0 )
				cbxRange.SelectedIndex = 0;
			cbxRange.EndUpdate();
		}		

		private void btnSampleRate_Click(object sender, EventArgs e)
		{
			if (ApplySampleRateClick != null)
				ApplySampleRateClick(cbxSampleRate.SelectedIndex);
		}

		/// <summary>
		/// Same refill pattern as SetRangeComboBox, applied to the sampling-rate list.
		/// </summary>
		public void SetSampleRateComboBox(string[] strSampleRate)
		{
			cbxSampleRate.BeginUpdate();
			cbxSampleRate.Items.Clear();

			for (int i = 0; i < strSampleRate.Length; i++)
			{
				cbxSampleRate.Items.Add(strSampleRate[i]);
			}
			if (cbxSampleRate.Items.Count > 0)
				cbxSampleRate.SelectedIndex = 0;
			cbxSampleRate.EndUpdate();
		}

		/// <summary>
		/// Only indexes past the end are mapped to blank. With 4 items, idx 5 gives -1 and idx 2
		/// selects the third entry; idx below -1 is passed through and throws.
		/// </summary>
		public void RefreshSampleRate(int idx)
		{
			if(idx > cbxSampleRate.Items.Count-1)
			{
				cbxSampleRate.SelectedIndex = -1;
			}
			else
				cbxSampleRate.SelectedIndex = idx;
		}
		/// <summary>
		/// Same refill pattern, so a list of modes starts with mode 0 selected.
		/// </summary>
		public void SetBurnoutDetectModeComboBox(string[] strBurnoutDetectMode)
		{
			cbxBurnoutDetectMode.BeginUpdate();
			cbxBurnoutDetectMode.Items.Clear();

			for (int i = 0; i < strBurnoutDetectMode.Length; i++)
			{
				cbxBurnoutDetectMode.Items.Add(strBurnoutDetectMode[i]);
			}
			if (cbxBurnoutDetectMode.Items.Count > 0)
				cbxBurnoutDetectMode.SelectedIndex = 0;
			cbxBurnoutDetectMode.EndUpdate();
		}

		/// <summary>
		/// Sets only the display; nothing is sent until the burnout Apply button raises its event.
		/// </summary>
		public void RefreshBurnout(bool bBurnout)
		{
			if (bBurnout)
				chkBurnoutFcn.Checked = true;
			else
				chkBurnoutFcn.Checked = false;
		}

		/// <summary>
		/// Display only; the wind-flow Apply button is what raises ApplyUnderWindFlowClick.
		/// </summary>
		public void RefreshWindFlowEnable( bool bWindFlowEnable)
		{
			if (bWindFlowEnable)
				chkUnderWindFlow.Checked = true;
			else
				chkUnderWindFlow.Checked = false;

		}
		#endregion

		private void btnWaveRec_Click(object sender, EventArgs e)
		{
			if (TrendLogClick != null)
			{
				TrendLogClick();
			}
		}

		/// <summary>
		/// Also hides gbxModuleSetting, which holds the sample-rate and wind-flow controls, so
		/// those disappear with burnout whatever their own Visible methods set.
		/// </summary>
		public void VisibleBurnoutSetting( bool bVisible )
		{
			btnBurnoutFcn.Visible = bVisible;
			cbxBurnoutDetectMode.Visible = bVisible;
			labBurnoutDetectMode.Visible = bVisible;
			gbxModuleSetting.Visible = bVisible;
			chkBurnoutFcn.Visible = bVisible;
			gpxBurnoutDetect.Visible = bVisible;
			m_bBurnoutVisible = bVisible;
			// Runs after the visibility changes because AdjustUiLayout reads the requested
			// visibility.
			AdjustUiLayout();
		}

		const int rangeHight = 65;
		const int burnOutHight = 65;
		const int sampleRateOutHight = 65;
		const int windFlowOutHight = 65;
		private bool m_bBurnoutVisible;
		private bool m_bSampleRateVisible;
		private void AdjustUiLayout()
		{
			// The requested visibility is used because Visible reads false while any parent is
			// hidden.
			if (!m_bBurnoutVisible && !m_bSampleRateVisible)
			{
				this.Height = gbxSelItems.Height;
				return;
			}
			// With the designer sizes this is 90 + 135 = 225; the collapsed branch above gives
			// 135.
			this.Height = gbxModuleSetting.Height + gbxSelItems.Height;
		}

		public void VisibleSampleRateSetting( bool bVisible)
		{
			btnSampleRate.Visible = bVisible;
			cbxSampleRate.Visible = bVisible;
			labSampleRate.Visible = bVisible;
			m_bSampleRateVisible = bVisible;
			AdjustUiLayout();
		}

		/// <summary>
		/// No flag is stored here, so the resulting height depends only on the burnout and
		/// sample-rate flags.
		/// </summary>
		public void VisibleWindFlowSetting( bool bVisible)
		{
			btnUnderWindFlow.Visible = bVisible;
			chkUnderWindFlow.Visible = bVisible;
			labUnderWindFlow.Visible = bVisible;
			AdjustUiLayout();
		}

		public void VisibleWaveScan( bool bVisible)
		{
			btnWaveRec.Visible = bVisible;
		}

		public void VisibleCjcCalibration(bool bVisible)
		{
			btnSetCjcCalibration.Visible = bVisible;
		}

		private void btnSetCjcCalibration_Click(object sender, EventArgs e)
		{
			if (ApplySetCjcCalibrationClick != null)
			{
				ApplySetCjcCalibrationClick();
			}
		}
    }
}
