namespace Advantech.Adam
{
    /// <summary>
    /// The I/O configuration bytes of an Ethernet module's channels and the DI filter widths,
    /// over Modbus through AdamSocket. The tree shows no register layout for them: the blocks
    /// are this library's own choice, one holding register a channel from 40201 for the
    /// configuration (the byte in the low half; the list covers the inputs, counters and outputs
    /// in the order DigitalOutput.GetChannelStart counts them) and two a channel from 40301 for
    /// the minimum high and low signal widths (0.1 ms steps).
    /// </summary>
    public partial class DigitalInput
    {
        internal const int IOCONFIG_REG_START = 201;
        internal const int IOCONFIG_TOTAL = 32;
        internal const int FILTER_WIDTH_REG_START = 301;

        /// <summary>The configuration byte of each channel of the module.</summary>
        public bool GetIOConfig(out byte[] o_byConfig)
        {
            return GetIOConfig(m_adamSocket, out o_byConfig);
        }

        public bool SetIOConfig(byte[] i_byConfig)
        {
            return SetIOConfig(m_adamSocket, i_byConfig);
        }

        internal static bool GetIOConfig(AdamSocket i_adamSocket, out byte[] o_byConfig)
        {
            int[] iData;
            o_byConfig = null;
            if (i_adamSocket == null || !i_adamSocket.Modbus().ReadHoldingRegs(IOCONFIG_REG_START, IOCONFIG_TOTAL, out iData))
                return false;
            o_byConfig = new byte[IOCONFIG_TOTAL];
            for (int i = 0; i < IOCONFIG_TOTAL; i++)
                o_byConfig[i] = (byte)iData[i];
            return true;
        }

        internal static bool SetIOConfig(AdamSocket i_adamSocket, byte[] i_byConfig)
        {
            if (i_adamSocket == null)
                return false;
            int[] iData = new int[i_byConfig.Length];
            for (int i = 0; i < i_byConfig.Length; i++)
                iData[i] = i_byConfig[i];
            return i_adamSocket.Modbus().PresetMultiRegs(IOCONFIG_REG_START, iData);
        }

        /// <summary>The minimum high and low signal widths (0.1 ms steps) that the filter of a DI channel passes.</summary>
        public bool GetDigitalFilterMiniSignalWidthEx(int i_iChannel, out long o_lHigh, out long o_lLow)
        {
            int[] iData;
            o_lHigh = o_lLow = 0;
            if (m_adamSocket == null || !m_adamSocket.Modbus().ReadHoldingRegs(FILTER_WIDTH_REG_START + i_iChannel * 2, 2, out iData))
                return false;
            o_lHigh = iData[0];
            o_lLow = iData[1];
            return true;
        }

        public bool SetDigitalFilterMiniSignalWidthEx(int i_iChannel, long i_lHigh, long i_lLow)
        {
            if (m_adamSocket == null)
                return false;
            return m_adamSocket.Modbus().PresetMultiRegs(FILTER_WIDTH_REG_START + i_iChannel * 2, new int[] { (int)i_lHigh, (int)i_lLow });
        }
    }
}
