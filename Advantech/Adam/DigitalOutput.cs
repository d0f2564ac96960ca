namespace Advantech.Adam
{
    /// <summary>
    /// Digital outputs: channel totals, where the output channels start in a module's I/O
    /// configuration, which of them are relays, and the I/O configuration byte of a channel (its
    /// mode). The instance members (writing a device) are in DigitalOutput.Device.cs.
    /// </summary>
    public partial class DigitalOutput
    {
        /// <summary>The mode of an output channel, in the order the pages list them.</summary>
        public enum DigitalOutputMode
        {
            DO = 0,
            PULSE_OUT = 1,
            LTH_DELAY = 2,
            HTL_DELAY = 3,
        }

        internal const byte IOCFG_MODE_MASK = 0x0F;

        public static int GetChannelTotal(Adam4000Type i_type) { return AdamRanges.Io(i_type).Do; }
        public static int GetChannelTotal(Adam5000Type i_type) { return AdamRanges.Io(i_type).Do; }
        public static int GetChannelTotal(Adam6000Type i_type) { return AdamRanges.Io(i_type).Do; }
        public static int GetChannelTotal(Adam200Type i_type) { return AdamRanges.Io(i_type).Do; }

        /// <summary>Where the outputs start in the module's channel (and I/O configuration) list: after its inputs and counters.</summary>
        public static int GetChannelStart(Adam6000Type i_type)
        {
            AdamRanges.IoTotal io = AdamRanges.Io(i_type);
            return io.Di + io.Cnt;
        }

        /// <summary>The first output whose mode can be set; the outputs below it only switch.</summary>
        public static int GetDOConfigurableChannelStartIndex(Adam6000Type i_type)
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

        /// <summary>The outputs of the module that are not relays.</summary>
        public static int GetDoChannelTotal(AdamType i_adamType, Adam6000Type i_type)
        {
            AdamRanges.IoTotal io = AdamRanges.Io(i_type);
            return io.Do - io.Relay;
        }

        /// <summary>The relay outputs of the module.</summary>
        public static int GetRelayChannelTotal(AdamType i_adamType, Adam6000Type i_type)
        {
            return AdamRanges.Io(i_type).Relay;
        }

        public static void FormIOConfig(byte i_byMode, out byte o_byConfig)
        {
            o_byConfig = (byte)(i_byMode & IOCFG_MODE_MASK);
        }

        public static void ParseIOConfig(byte i_byConfig, out byte o_byMode)
        {
            o_byMode = (byte)(i_byConfig & IOCFG_MODE_MASK);
        }
    }
}
