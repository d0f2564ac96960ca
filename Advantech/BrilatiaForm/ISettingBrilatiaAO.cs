/*
 * View contract for an AO settings panel: six apply events, channel, range and slew rate
 * selectors, an output panel bounded by high and low values, and safety and under 4 mA settings.
 * Its AOValueModified and EnableSafety flags can be set by the caller as well as read.
 */
namespace Advantech.BrilatiaForm
{
    public interface ISettingBrilatiaAO
    {
        bool AOValueModified { get; set; }
        bool EnableSafety { get; set; }
        int SelectedChannels { get; }

        event SettingBrilatiaAO.EventHandler_ApplySafetySettingClick ApplySafetySettingClick;
        event SettingBrilatiaAO.EventHandler_ApplySetAsSafetyClick ApplySetAsSafetyClick;
        event SettingBrilatiaAO.EventHandler_ApplySetOutputClick ApplySetOutputClick;
        event SettingBrilatiaAO.EventHandler_ApplySetRangeClick ApplySetRangeClick;
        event SettingBrilatiaAO.EventHandler_ApplySlewRateClick ApplySlewRateClick;
        event SettingBrilatiaAO.EventHandler_ApplyOutUnder4mASettingClick ApplyOutUnder4mASettingClick;

        int GetCurrentChannel();
        void RefreshOutputPanel(float fHigh, float fLow, float fOutputVal, string szAoDataFormat);
        void RefreshRange(int index);
        void RefreshSafetyFcn(bool bEnable, string safetyValue);
        void RefreshSlewRate(bool enabled, int slewRateindex);
        void RefreshOutputUnder4mASetting(bool bEnable, string value);
        /// <summary>
        /// SetChannelComboBox takes a channel count, while SetChannelTextBox below takes one
        /// channel number.
        /// </summary>
        void SetChannelComboBox(int iChNum);
        void SetChannelTextBox(int iChannel);
        void SetHighLowInfo(float fHigh, float fLow);
        void SetRangeComboBox(string[] strRanges);
        void SetSlewRateComboBox(string[] strSlewRate);
        void VisibleOutputUnder4mASetting(bool bVisible);
    }
}
