namespace Advantech.Adam
{
    /// <summary>
    /// The I/O configuration bytes of an Ethernet module's channels and the DI filter widths,
    /// over Modbus through AdamSocket. The tree shows no register layout for them: the blocks
    /// are this library's own choice, one holding register a channel from 40201 for the
    /// configuration (the byte in the low half; the list covers the inputs, counters and outputs
    /// in the order DigitalOutput.GetChannelStart counts them) and two a channel from 40301 for
    /// the minimum high and low signal widths (0.1 ms steps). For a DI in counter mode, the
    /// startup values (two holding registers a channel from 40601, low word first) and whether
    /// the count reloads its startup value (one coil a channel from 00301); the lists cover
    /// IOCONFIG_TOTAL channels.
    /// </summary>
    public partial class DigitalInput
    {
        internal const int IOCONFIG_REG_START = 201;
        internal const int IOCONFIG_TOTAL = 32;
        internal const int FILTER_WIDTH_REG_START = 301;
        internal const int STARTUP_REG_START = 601;
        internal const int RELOAD_COIL_START = 301;

        /// <summary>The configuration byte of each channel of the module (of each input on a serial module, GetSerialConfig).</summary>
        public bool GetIOConfig(out byte[] o_byConfig)
        {
            if (m_adamCom != null)
                return GetSerialConfig("DC", out o_byConfig);
            return GetIOConfig(m_adamSocket, out o_byConfig);
        }

        public bool SetIOConfig(byte[] i_byConfig)
        {
            if (m_adamCom != null)
                return SetSerialConfig("DC", i_byConfig);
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

        /// <summary>The minimum high and low signal widths of every channel.</summary>
        public bool GetDigitalFilterMiniSignalWidth(out long[] o_lHigh, out long[] o_lLow)
        {
            long[] lValues;
            o_lHigh = o_lLow = null;
            if (!ReadValues(m_adamSocket, FILTER_WIDTH_REG_START, IOCONFIG_TOTAL * 2, false, out lValues))
                return false;
            o_lHigh = new long[IOCONFIG_TOTAL];
            o_lLow = new long[IOCONFIG_TOTAL];
            for (int i = 0; i < IOCONFIG_TOTAL; i++)
            {
                o_lHigh[i] = lValues[2 * i];
                o_lLow[i] = lValues[2 * i + 1];
            }
            return true;
        }

        public bool SetDigitalFilterMiniSignalWidth(long[] i_lHigh, long[] i_lLow)
        {
            long[] lValues = new long[2 * i_lHigh.Length];
            for (int i = 0; i < i_lHigh.Length; i++)
            {
                lValues[2 * i] = i_lHigh[i];
                lValues[2 * i + 1] = i_lLow[i];
            }
            return WriteValues(m_adamSocket, FILTER_WIDTH_REG_START, lValues, false);
        }

        public bool GetStartupValue(int i_iChannel, out long o_lValue)
        {
            long[] lValues;
            o_lValue = 0;
            if (!ReadValues(m_adamSocket, STARTUP_REG_START + i_iChannel * 2, 1, true, out lValues))
                return false;
            o_lValue = lValues[0];
            return true;
        }

        public bool GetStartupValue(out long[] o_lValues)
        {
            return ReadValues(m_adamSocket, STARTUP_REG_START, IOCONFIG_TOTAL, true, out o_lValues);
        }

        public bool SetStartupValue(long[] i_lValues)
        {
            return WriteValues(m_adamSocket, STARTUP_REG_START, i_lValues, true);
        }

        /// <summary>Whether each channel's count reloads its startup value.</summary>
        public bool GetCntTypeConfiguration(out bool[] o_bReload)
        {
            o_bReload = null;
            return m_adamSocket != null && m_adamSocket.Modbus().ReadCoilStatus(RELOAD_COIL_START, IOCONFIG_TOTAL, out o_bReload);
        }

        public bool SetCntTypeConfiguration(bool[] i_bReload)
        {
            return m_adamSocket != null && m_adamSocket.Modbus().ForceMultiCoils(RELOAD_COIL_START, i_bReload);
        }

        // i_iTotal values from i_iStart: 32-bit ones (two registers, low word first) or one register each.
        internal static bool ReadValues(AdamSocket i_adamSocket, int i_iStart, int i_iTotal, bool i_b32Bit, out long[] o_lValues)
        {
            int[] iData;
            o_lValues = null;
            int iWidth = i_b32Bit ? 2 : 1;
            if (i_adamSocket == null || !i_adamSocket.Modbus().ReadHoldingRegs(i_iStart, i_iTotal * iWidth, out iData))
                return false;
            o_lValues = new long[i_iTotal];
            for (int i = 0; i < i_iTotal; i++)
                o_lValues[i] = i_b32Bit ? (long)GetCounterScaledValue(iData[2 * i + 1], iData[2 * i]) : iData[i];
            return true;
        }

        internal static bool WriteValues(AdamSocket i_adamSocket, int i_iStart, long[] i_lValues, bool i_b32Bit)
        {
            if (i_adamSocket == null)
                return false;
            int iWidth = i_b32Bit ? 2 : 1;
            int[] iData = new int[i_lValues.Length * iWidth];
            for (int i = 0; i < i_lValues.Length; i++)
            {
                iData[i * iWidth] = (int)(i_lValues[i] & 0xFFFF);
                if (i_b32Bit)
                    iData[i * iWidth + 1] = (int)((i_lValues[i] >> 16) & 0xFFFF);
            }
            return i_adamSocket.Modbus().PresetMultiRegs(i_iStart, iData);
        }
    }
}
