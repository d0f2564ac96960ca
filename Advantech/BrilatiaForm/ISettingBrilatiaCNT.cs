/*
 * View contract for a CNT settings panel covering mode, filter, boundary, Z and L pin latch,
 * frequency input, rotation direction, position compare, pulse train output and pulse gate
 * settings. Choices are prepared by Set calls, current values are shown by Refresh calls, and user
 * actions come back through the apply and clear events.
 */
namespace Advantech.BrilatiaForm
{
    public interface ISettingBrilatiaCNT
    {
        event SettingBrilatiaCNT.EventHandler_ApplyCntBoundaryClick ApplyCntBoundaryClick;
        event SettingBrilatiaCNT.EventHandler_ApplyZPinSettingClick ApplyZPinSettingClick;
        event SettingBrilatiaCNT.EventHandler_ApplyLPinSettingClick ApplyLPinSettingClick;
        event SettingBrilatiaCNT.EventHandler_ApplyFilterClick ApplyFilterClick;
        /// <summary>
        /// This event's delegate type is EventHandler_ApplySetRangeClick, and the next event's is
        /// EventHandler_ApplyCntSetValueClick; subscribers must match those types, not the event
        /// names.
        /// </summary>
        event SettingBrilatiaCNT.EventHandler_ApplySetRangeClick ApplySetCntModeClick;
        event SettingBrilatiaCNT.EventHandler_ApplyCntSetValueClick ApplySetCntValueClick;
        event SettingBrilatiaCNT.EventHandler_ClearOFClick ClearOFClick;
        event SettingBrilatiaCNT.EventHandler_ClearLatchClick ClearLatchClick;
        event SettingBrilatiaCNT.EventHandler_ApplyFreqInputClick ApplyFreqInputClick;
        event SettingBrilatiaCNT.EventHandler_ApplyReverseRotationClick ApplyReverseRotationClick;
        event SettingBrilatiaCNT.EventHandler_ApplyCompareSettingClick ApplyCompareSettingClick;
        event SettingBrilatiaCNT.EventHandler_CompareClearClick CompareClearClick;
        event SettingBrilatiaCNT.EventHandler_ApplyPulseOutSettingClick ApplyPulseOutSettingClick;
        event SettingBrilatiaCNT.EventHandler_ClearPulseOutSettingClick ClearPulseOutSettingClick;
        event SettingBrilatiaCNT.EventHandler_ApplyPulseGatePolarityClick ApplyPulseGatePolarityClick;

        /// <summary>
        /// cntModeIdx and digitalFltIdx are indices into the lists given to SetCntModeComboBox and
        /// SetDigitalFilterComboBox.
        /// </summary>
        void RefreshCNTInfo(int cntModeIdx, uint setCntValue, int digitalFltIdx);
        void RefreshCNTBoundary(bool cntBoundaryEnable, uint cntBoundary);
        void RefreshZPinSetting(bool zpinLatchEnable, int zpinPolarityIdx, string zPinFunction);
        void RefreshLPinSetting(bool lpinLatchEnable, int lpinPolarityIdx, string lPinFunction);

        void SetCntModeComboBox(string[] strRanges);
        void SetDigitalFilterComboBox(string[] strDigitalFlt);
        void SetLpinFunctionComboBox(string[] strFunction);
        void SetLpinPolarityComboBox(string[] strPolarity);
        void SetZpinFunctionComboBox(string[] strFunction);
        void SetZpinPolarityComboBox(string[] strPolarity);
        void SetZpinFunctionVisable(bool visable);
        void SetLpinFunctionVisable(bool visable);
        void SetCounterBoundaryVisable(bool visable);
        void SetExternalPinSettingVisable(bool visable);
        /// <summary>
        /// Shows or hides the frequency input area and supplies its choice list in the same call;
        /// RefreshFreqInputSetting then passes an index into that list.
        /// </summary>
        void SetFrequencyInputVisable(bool visable, string[] strFreqInput);
        void SetReverionOfRotationVisable(bool visable);
        void SetCompareOutSettingVisable(bool visable, string[] strSrc, string[] latchPolarity, string[] outPolarity, string[] strDir);
        /// <summary>
        /// srcIdx, latchPolarityIdx, outPolarityIdx and dirIdx match by name the four lists passed
        /// to SetCompareOutSettingVisable.
        /// </summary>
        void RefreshPositionCompareSetting(bool enabled, int srcIdx, int latchPolarityIdx, int outPolarityIdx, uint width, int dirIdx, uint offsetValue);
        void RefreshPulseTrainOutputSetting(bool isEnable, uint pulseTrainPosWidth, uint pulseTrainNegWidth, uint pulseTrainNumber);
        void SetPulseTrainOutputVisable(bool visable);
        void SetPulseGatePanelVisable(bool visable);
        /// <summary>
        /// The index matches the list passed to SetPulseGateComboBox.
        /// </summary>
        void RefreshPulseGateSetting(int pulseGatePolarityIdx);
        void SetCounterValueVisable(bool v);
        void RefreshFreqInputSetting(int freqInputIdx);
        void RefreshSetCntValueSetting(uint cntValue);
        void RefreshReversionOfRotationSetting(int reversionOfRotationIdx);
        void SetReverionOfRotationComboBox(string[] strReversionOfRotation);
        void SetDigitalFilterVisable(bool visable);
        void SetPulseGateComboBox(string[] strPolarity);
    }
}
