/*
 * Holds one analog-input channel's configuration as public fields. It is filled either with
 * defaults for a channel number or with every value supplied by the caller.
 */
namespace Advantech.RFID
{
    public class AdamAiSetting
    {
        public int channel;
        public int range;
        public bool channelEnable;
        public bool bSoftwareFilter;
        public int filterRate;
        public bool bBurnOutEnable;
        public int BurnOutSetting;

        // Default setting
        public AdamAiSetting(int channelNumber)
        {
            channel = channelNumber;
            // By default the range is 7 and the channel starts enabled, with software filtering
            // and burn-out detection off.
            range = 7;
            channelEnable = true;
            bSoftwareFilter = false;
            filterRate = 1;
            bBurnOutEnable = false;
            BurnOutSetting = 0;
        }

        // New setting
        public AdamAiSetting(int channel, int range, bool channelEnable, bool bSoftwareFilter, int filterRate, bool bBurnOutEnable, int BurnOutSetting)
        {
            // Each argument is stored exactly as given, with no range or channel-number checks.
            this.channel = channel;
            this.range = range;
            this.channelEnable = channelEnable;
            this.bSoftwareFilter = bSoftwareFilter;
            this.filterRate = filterRate;
            this.bBurnOutEnable = bBurnOutEnable;
            this.BurnOutSetting = BurnOutSetting;
        }
    }
}
