/*
 * View contract for an AI settings panel: nine apply or action events, combo box lists for range,
 * sample rate and burnout mode, refresh calls that show current values, and visibility switches
 * for optional sections such as wind flow, wave scan and Cjc calibration.
 */
namespace Advantech.BrilatiaForm
{
    public interface ISettingBrilatiaAI
    {
        event SettingBrilatiaAI.EventHandler_ApplyEnableBurnoutFcnClick ApplyBurnoutDetectClick;
        event SettingBrilatiaAI.EventHandler_ApplySampleRateClick ApplySampleRateClick;
        event SettingBrilatiaAI.EventHandler_ApplySetRangeClick ApplySetRangeClick;
        event SettingBrilatiaAI.EventHandler_ApplyUnderWindFlowClick ApplyUnderWindFlowClick;
        event SettingBrilatiaAI.EventHandler_CalAutoClick CalAutoClick;
        event SettingBrilatiaAI.EventHandler_MaskDisableClick MaskDisableClick;
        event SettingBrilatiaAI.EventHandler_MaskEnableClick MaskEnableClick;
        event SettingBrilatiaAI.EventHandler_TrendLogClick TrendLogClick;
        event SettingBrilatiaAI.EventHandler_ApplySetCjcCalibrationClick ApplySetCjcCalibrationClick;

        void EnableBurnoutFcn(bool bBurnoutFcn);
        void RefreshBurnout(bool bBurnout);
        /// <summary>
        /// idx selects from the list given to SetSampleRateComboBox.
        /// </summary>
        void RefreshSampleRate(int idx);
        void RefreshWindFlowEnable(bool bWindFlowEnable);
        void SetBurnoutDetectModeComboBox(string[] strBurnoutDetectMode);
        /// <summary>
        /// iRangeIdx indexes the list given to SetRangeComboBox.
        /// </summary>
        void SetChannelInfo(int iRangeIdx, bool bBurnoutEnable, int iBurnoutMode);
        void SetRangeComboBox(string[] strRanges);
        void SetSampleRateComboBox(string[] strSampleRate);
        void VisibleBurnoutSetting(bool bVisible);
        void VisibleSampleRateSetting(bool bVisible);
        void VisibleWaveScan(bool bVisible);
        void VisibleWindFlowSetting(bool bVisible);
        void VisibleCjcCalibration(bool bVisible);
    }
}
