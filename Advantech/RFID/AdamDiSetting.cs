/*
 * Holds one digital-input channel's configuration as auto-properties. It is filled either with
 * defaults for a channel number or with every value supplied by the caller.
 */
namespace Advantech.RFID
{
    public class AdamDiSetting
    {
        public int channel { get; set; }
        public int mode { get; set; }
        public bool bInvert { get; set; }
        public bool bDigitalFilter { get; set; }
        public int filterLowWidth { get; set; }
        public int filterHighWidth { get; set; }
        public bool bKeepLastValue { get; set; }

        // Default setting
        public AdamDiSetting(int channelNumber)
        {
            channel = channelNumber;
            // Mode 0 matches AdamIoConstant.DI_MODE_DI. bInvert, bDigitalFilter and bKeepLastValue
            // are never assigned here, so they keep the C# default of false.
            mode = 0;
            // Both filter widths default to 500 even though the digital filter itself stays off.
            filterLowWidth = 500;
            filterHighWidth = 500;
        }

        // New setting
        public AdamDiSetting(int channel, int mode, bool bInvert, bool bDigitalFilter, int filterLowWidth, int filterHighWidth, bool bKeepLastValue)
        {
            this.channel = channel;
            this.mode = mode;
            this.bInvert = bInvert;
            this.bDigitalFilter = bDigitalFilter;
            this.filterLowWidth = filterLowWidth;
            this.filterHighWidth = filterHighWidth;
            this.bKeepLastValue = bKeepLastValue;
        }
    }
}
