/*
 * Declares the view for one DO channel: title, value, mode, a panel depending on mode and mask,
 * and pulse and delay timing settings.
 */
namespace Advantech.Cloud.CloudIoPage.CloudDIO
{
    public interface IFormCloudDoChView
    {
        void ReflashTitle(string title);
        void RefreshDoValue(bool value);
        void RefreshMode(int mode);
        void RefreshPanel(int mode, bool klvMask);
        void RefreshPulseOutputSetting(bool isContinue, int pulseCount, int pulseValue);
        void RefreshSetting(int mode, uint pulseHigh, uint pulseLow, uint delayHigh, uint delayLow);
    }
}
