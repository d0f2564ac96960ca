/*
 * View contract for a DO settings panel: events for safety value, on and off, mode, pulse output
 * setting, start, stop and keep pulse out, with calls that show the controls for a mode and
 * refresh pulse counts.
 */
namespace Advantech.BrilatiaForm
{
    public interface ISettingBrilatiaDO
    {
        event SettingBrilatiaDO.EventHandler_ApplySetSafetyValueClick ApplySetSafetyValueClick;
        event SettingBrilatiaDO.EventHandler_SetFalseClick SetFalseClick;
        event SettingBrilatiaDO.EventHandler_SetTrueClick SetTrueClick;
        event SettingBrilatiaDO.EventHandler_ApplyDoMode ApplyDoModeClick;
        event SettingBrilatiaDO.EventHandler_ApplyDoPulseOutSettingClick ApplyDoPulseOutSettingClick;
        event SettingBrilatiaDO.EventHandler_PulseOutStartClick PulseOutStartClick;
        event SettingBrilatiaDO.EventHandler_PulseOutStopClick PulseOutStopClick;
        event SettingBrilatiaDO.EventHandler_ApplyKeepPulseOutSettingClick ApplyKeepPulseOutSettingClick;

        void InitDoModeComboBox(string[] doModeList, int selectedIndex);
        /// <summary>
        /// Two flags together choose which pulse output controls appear.
        /// </summary>
        void ShowPulseOutControlByMode(bool bIsPulseOutMode, bool bIsSingleOut);
        void VisibleSafetyValueSetting(bool bVisible);
        void VisableKeepPulseOutSetting(bool bVisible);
        void RefreshDoMode(int doMode);
        void SetChannelTextBox(int iChannel);
        void RefreshPulseOutCount(uint pulseOutCount);
        void RefreshRemainPulseOutCount(uint remainCount);
        void RefreshPulseOutStartButton(bool enable);
        /// <summary>
        /// Widths and count arrive as int here, while RefreshPulseOutCount and
        /// RefreshRemainPulseOutCount take uint counts.
        /// </summary>
        void RefreshPulseOutSetting(int pulseHighWidth, int pulseLowWidth, int pulseCount);
    }
}
