namespace Advantech.Adam
{
    /// <summary>
    /// Digital inputs: channel totals, the I/O configuration byte of a channel (its mode and
    /// options) and the scaling of the counter and frequency values that a DI in such a mode
    /// gives. The instance members (reading a device) are in DigitalInput.Device.cs.
    /// </summary>
    public partial class DigitalInput
    {
        // The I/O configuration byte: the mode (DI_Mode: 0 DI, 1 counter, 2 low-to-high latch,
        // 3 high-to-low latch, 4 frequency) in the low nibble, then one bit for each option.
        internal const byte IOCFG_MODE_MASK = 0x0F;
        internal const byte IOCFG_RECORD_LAST_COUNT = 0x10;
        internal const byte IOCFG_DIGITAL_FILTER = 0x20;
        internal const byte IOCFG_INVERT = 0x40;

        public static int GetChannelTotal(Adam4000Type i_type) { return AdamRanges.Io(i_type).Di; }
        public static int GetChannelTotal(Adam5000Type i_type) { return AdamRanges.Io(i_type).Di; }
        public static int GetChannelTotal(Adam6000Type i_type) { return AdamRanges.Io(i_type).Di; }

        /// <summary>The first channel whose mode can be set; the channels below it are plain inputs.</summary>
        public static int GetDIConfigurableChannelStartIndex(Adam6000Type i_type)
        {
            // The ADAM-6300 DIO modules keep their first two channels fixed; the pages show them
            // read-only.
            switch (i_type)
            {
                case Adam6000Type.Adam6350:
                case Adam6000Type.Adam16360:
                case Adam6000Type.Adam6366:
                    return 2;
                default:
                    return 0;
            }
        }

        /// <summary>Builds the I/O configuration byte of a channel from its mode and options.</summary>
        public static void FormIOConfig(byte i_byMode, bool i_bRecordLastCount, bool i_bDigitalFilter, bool i_bInvert, out byte o_byConfig)
        {
            o_byConfig = (byte)(i_byMode & IOCFG_MODE_MASK);
            if (i_bRecordLastCount)
                o_byConfig |= IOCFG_RECORD_LAST_COUNT;
            if (i_bDigitalFilter)
                o_byConfig |= IOCFG_DIGITAL_FILTER;
            if (i_bInvert)
                o_byConfig |= IOCFG_INVERT;
        }

        /// <summary>Splits the I/O configuration byte of a channel into its mode and options.</summary>
        public static void ParseIOConfig(byte i_byConfig, out byte o_byMode, out bool o_bRecordLastCount, out bool o_bDigitalFilter, out bool o_bInvert)
        {
            o_byMode = (byte)(i_byConfig & IOCFG_MODE_MASK);
            o_bRecordLastCount = (i_byConfig & IOCFG_RECORD_LAST_COUNT) != 0;
            o_bDigitalFilter = (i_byConfig & IOCFG_DIGITAL_FILTER) != 0;
            o_bInvert = (i_byConfig & IOCFG_INVERT) != 0;
        }

        /// <summary>A 32-bit count from its high and low 16-bit registers.</summary>
        public static double GetCounterScaledValue(int i_iHigh, int i_iLow)
        {
            return (double)(((long)(i_iHigh & 0xFFFF) << 16) | (long)(i_iLow & 0xFFFF));
        }

        /// <summary>
        /// A frequency from its high and low registers, which count in steps of i_dPrecise Hz;
        /// e.g. 0x0000,0x03E8 in steps of 0.1 Hz gives 100 Hz.
        /// </summary>
        public static double GetFrequencyScaledValue(int i_iHigh, int i_iLow, double i_dPrecise)
        {
            return GetCounterScaledValue(i_iHigh, i_iLow) * i_dPrecise;
        }
    }
}
