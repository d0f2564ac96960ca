/*
 * Defines the view contract for an AI/DO page. The view is updated per channel with enable state,
 * range, live, max and min readings (raw data plus the range code) and DO status. Burn-out
 * detection and the filter mode are typed enums rather than raw bytes.
 */
using System.ComponentModel;

namespace Advantech.Cloud.CloudIoPage.Cloud6x17Series
{
    /// <summary>
    /// The Description attributes hold the display text, which differs from the member names, for
    /// example "Up scale" for UpScale.
    /// </summary>
    public enum AiBurnOutScaleMode
    {
        [Description("Down scale")]
        DownScale = 0,
        [Description("Up scale")]
        UpScale = 1
    }

    /// <summary>
    /// Explicit values 0 to 3 stand for the filter choice; the Description text gives the label for
    /// each, for example "High Speed" for HighSpeed.
    /// </summary>
    public enum AiFilterMode
    {
        [Description("Auto")]
        Auto = 0,
        [Description("50Hz")]
        Hz50 = 1,
        [Description("60Hz")]
        Hz60 = 2,
        [Description("High Speed")]
        HighSpeed = 3
    }

    public interface IFormCloudAiDoView
    {
        void RefreshBurnoutDetectionMode(bool enable, AiBurnOutScaleMode burnOutMode);
        void RefreshChannelEnabled(int channel, bool enabled);
        void RefreshChannelRange(int i_iChannel, ushort usRange, bool i_bRefresh);
        void RefreshDoStatus(int doChannelIdx, bool value);
        void RefreshIntegration(AiFilterMode integration);
        void RefreshAiModbusCurrentValue(int channel, ushort range, bool enable, int rawData);
        void RefreshAiMaxValue(int channel, ushort range, bool enable, int rawData);
        void RefreshAiMinValue(int channel, ushort range, bool enable, int rawData);
        void RefreshSingleChannel(int i_iIndex, int range, bool enable, float i_fValue, ushort i_iAiStatus);
        void SetAiChannelNotUpdatedState(int channel);
        void RefreshModbusInfo(string jsonPayload);
    }
}
