/*
 * Declares the view for one DI/counter channel. It covers title and mode text, the value with
 * counting and latch flags, frequency, a panel and mode that depend on Adam6000Type, filter and
 * inversion settings, and the selectable modes.
 */
using Advantech.Adam;
using System.Collections.Generic;

namespace Advantech.Cloud.CloudIoPage.CloudDIO
{
    public interface IFormCloudDiCntChView
    {
        void ReflashTitle(string title, string mode);
        void RefreshChannelValue(int type, byte mode, double value, bool startCount, bool highLatch, bool lowLatch);
        void RefreshMode(int type, byte mode, Adam6000Type a6kType);
        void RefreshPanel(int m_iType, byte m_byMode, Adam6000Type a6kType);
        void RefreshSetting(bool bInvert, bool bRecordLast, bool bDigitalFilter, uint lowSignalWidth, uint highSignalWidth);
        void SetModeItem(List<string> modeList);
        void RefreshChannelFreq(int type, double value, double freqMux);
    }
}
