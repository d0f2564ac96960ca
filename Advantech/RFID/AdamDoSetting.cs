/*
 * Holds one digital-output channel's configuration as public fields, including pulse and delay
 * timing. It is filled either with defaults for a channel number or with every value supplied by
 * the caller.
 */
namespace Advantech.RFID
{
    public class AdamDoSetting
    {
        public int channel;
        public int mode;
        public bool FSV;
        public int PulseLowWidth;
        public int PulseHighWidth;
        public int PulseMode;
        public int PulseCount;
        public int LowDelayWidth;
        public int HighDelayWidth;

        // Default setting
        public AdamDoSetting(int channelNumber)
        {
            channel = channelNumber;
            // Mode 0 matches AdamIoConstant.DO_MODE_DO, the plain output mode.
            mode = 0;
            FSV = false;
            PulseLowWidth = 500;
            PulseHighWidth = 500;
            // PulseMode is never assigned here, so it stays 0, which equals
            // AdamIoConstant.DO_PULSE_OUTPUT_MODE_CONTINUE. PulseCount is still preset to 100.
            PulseCount = 100;
            LowDelayWidth = 500;
            HighDelayWidth = 500;
        }

        // New setting
        public AdamDoSetting(int channel, int mode, bool FSV, int PulseLowWidth, int PulseHighWidth, int PulseMode, int PulseCount, int LowDelayWidth, int HighDelayWidth)
        {
            this.channel = channel;
            this.mode = mode;
            this.FSV = FSV;
            this.PulseLowWidth = PulseLowWidth;
            this.PulseHighWidth = PulseHighWidth;
            this.PulseMode = PulseMode;
            this.PulseCount = PulseCount;
            this.LowDelayWidth = LowDelayWidth;
            this.HighDelayWidth = HighDelayWidth;
        }
    }
}
