/*
 * View contract for a DI settings panel: events to apply filter, counter startup value, boundary,
 * mode and keep advanced settings and to start and clear counting, with calls that refresh values,
 * status and visibility.
 */
namespace Advantech.BrilatiaForm
{
    public interface ISettingBrilatiaDI
    {
        event SettingBrilatiaDI.EventHandler_ApplyFilterSettingClick ApplyFilterSettingClick;
        /// <summary>
        /// Event named ApplySetCntStartupValueClick uses delegate
        /// EventHandler_ApplyCntSetValueClick; handlers match the delegate type.
        /// </summary>
        event SettingBrilatiaDI.EventHandler_ApplyCntSetValueClick ApplySetCntStartupValueClick;
        event SettingBrilatiaDI.EventHandler_ApplyCntBoundaryClick ApplyCntBoundaryClick;
        event SettingBrilatiaDI.EventHandler_ApplyDiMode ApplyDiModeClick;
        event SettingBrilatiaDI.EventHandler_ApplyKeepAdvancedSettingClick ApplyKeepAdvancedSettingClick;
        event SettingBrilatiaDI.EventHandler_StartCountClick StartCountClick;
        event SettingBrilatiaDI.EventHandler_ClearCountClick ClearCountClick;

        /// <summary>
        /// Sets the mode list and its starting selection in one call.
        /// </summary>
        void InitDiModeComboBox(string[] diModeList, int selectedIndex);
        void UpdateDiModeView(int diCntMode);
        void RefreshCNTBoundary(uint uiCurrentCntBoundaryVal);
        void RefreshFilterSetting(int filterTimeidx, bool filterEnable);
        void RefreshCntStartupValue(uint setCntValue);
        void SetDiStatus(bool status);
        void SetFilterTimeComboBox(string[] strFilterTimes);
        void VisibleFilterSetting(bool bVisible);
        /// <summary>
        /// Returns bool, unlike the other Refresh calls here, so the caller gets a result back.
        /// </summary>
        bool RefreshDiMode(int mode);
        void SetChannelTextBox(int iChannel);
        void SetDiLatchStatus(bool status);
        void SetCntStartStatus(bool startCount);
        void VisableKeepAdvancedSetting(bool bVisible);
        void VisableModuleSetting(bool bVisible);
    }
}
