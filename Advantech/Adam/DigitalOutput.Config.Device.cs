namespace Advantech.Adam
{
    /// <summary>
    /// The I/O configuration bytes of an Ethernet module: the same list of all its channels as
    /// DigitalInput reads (see DigitalInput.Config.Device.cs); the outputs' bytes start at
    /// DigitalOutput.GetChannelStart. Then an ADAM-6200's pulse and delay times and its keep
    /// last value mask, over Modbus. The tree shows no register layout for those: the blocks
    /// are this library's own choice, eight holding registers an output from 40401 (pulse high
    /// width, pulse low width, low-to-high delay, high-to-low delay, each 32 bits low word first,
    /// as the 62XX pulse registers hold counts) and one coil an output from 00201 for the mask;
    /// the watchdog settings in coils from 00501 (the communication watchdog, its fail-safe
    /// flag, then one a output, relays first).
    /// </summary>
    public partial class DigitalOutput
    {
        internal const int PULSE_TIME_REG_START = 401;
        internal const int KLV_COIL_START = 201;
        internal const int KLV_TOTAL = 16;
        internal const int WDT_COIL_START = 501;

        public bool GetIOConfig(out byte[] o_byConfig)
        {
            if (m_adamCom != null)
            {
                byte[] byConfig = null;
                bool bRet = Read(di => di.GetSerialConfig("OC", out byConfig));
                o_byConfig = byConfig;
                return bRet;
            }
            return DigitalInput.GetIOConfig(m_adamSocket, out o_byConfig);
        }

        public bool SetIOConfig(byte[] i_byConfig)
        {
            if (m_adamCom != null)
                return Read(di => di.SetSerialConfig("OC", i_byConfig));
            return DigitalInput.SetIOConfig(m_adamSocket, i_byConfig);
        }

        /// <summary>An output's pulse widths and delay times (on a serial module GetSerialPulse's).</summary>
        public bool GetPulseOutputWidthAndDelayTime(int i_iChannel, out long o_lPulseHigh, out long o_lPulseLow, out long o_lDelayHigh, out long o_lDelayLow)
        {
            if (m_adamCom != null)
                return GetSerialPulse(i_iChannel, out o_lPulseHigh, out o_lPulseLow, out o_lDelayHigh, out o_lDelayLow);
            int[] iData;
            o_lPulseHigh = o_lPulseLow = o_lDelayHigh = o_lDelayLow = 0;
            if (m_adamSocket == null || !m_adamSocket.Modbus().ReadHoldingRegs(PULSE_TIME_REG_START + i_iChannel * 8, 8, out iData))
                return false;
            o_lPulseHigh = (long)DigitalInput.GetCounterScaledValue(iData[1], iData[0]);
            o_lPulseLow = (long)DigitalInput.GetCounterScaledValue(iData[3], iData[2]);
            o_lDelayHigh = (long)DigitalInput.GetCounterScaledValue(iData[5], iData[4]);
            o_lDelayLow = (long)DigitalInput.GetCounterScaledValue(iData[7], iData[6]);
            return true;
        }

        public bool SetPulseOutputWidthAndDelayTime(int i_iChannel, long i_lPulseHigh, long i_lPulseLow, long i_lDelayHigh, long i_lDelayLow)
        {
            if (m_adamCom != null)
                return AsciiSend("$", "PT" + i_iChannel.ToString("X") + i_lPulseHigh.ToString("X08") + i_lPulseLow.ToString("X08") + i_lDelayHigh.ToString("X08") + i_lDelayLow.ToString("X08"));
            if (m_adamSocket == null)
                return false;
            int[] iData = new int[8];
            long[] lValues = { i_lPulseHigh, i_lPulseLow, i_lDelayHigh, i_lDelayLow };
            for (int i = 0; i < 4; i++)
            {
                iData[2 * i] = (int)(lValues[i] & 0xFFFF);
                iData[2 * i + 1] = (int)((lValues[i] >> 16) & 0xFFFF);
            }
            return m_adamSocket.Modbus().PresetMultiRegs(PULSE_TIME_REG_START + i_iChannel * 8, iData);
        }

        /// <summary>The form the pages use on modules with more than 16 outputs; the registers are the same.</summary>
        public bool GetPulseOutputWidthAndDelayTimeEx(int i_iChannel, out long o_lPulseHigh, out long o_lPulseLow, out long o_lDelayHigh, out long o_lDelayLow)
        {
            return GetPulseOutputWidthAndDelayTime(i_iChannel, out o_lPulseHigh, out o_lPulseLow, out o_lDelayHigh, out o_lDelayLow);
        }

        public bool SetPulseOutputWidthAndDelayTimeEx(int i_iChannel, long i_lPulseHigh, long i_lPulseLow, long i_lDelayHigh, long i_lDelayLow)
        {
            return SetPulseOutputWidthAndDelayTime(i_iChannel, i_lPulseHigh, i_lPulseLow, i_lDelayHigh, i_lDelayLow);
        }

        /// <summary>Which outputs keep their last value (one flag an output).</summary>
        public bool GetKLVMask(out bool[] o_bMask)
        {
            o_bMask = null;
            if (m_adamSocket == null)
                return false;
            return m_adamSocket.Modbus().ReadCoilStatus(KLV_COIL_START, KLV_TOTAL, out o_bMask);
        }

        public bool SetKLVMask(bool[] i_bMask)
        {
            if (m_adamSocket == null)
                return false;
            return m_adamSocket.Modbus().ForceMultiCoils(KLV_COIL_START, i_bMask);
        }

        /// <summary>The communication watchdog, its fail-safe flag and the outputs' watchdog mask (relays first).</summary>
        public bool GetWDTMask(out bool o_bCommWdt, out bool o_bCommFsv, out bool[] o_bMask)
        {
            bool[] bData;
            o_bCommWdt = o_bCommFsv = false;
            o_bMask = null;
            if (m_adamSocket == null || !m_adamSocket.Modbus().ReadCoilStatus(WDT_COIL_START, 2 + KLV_TOTAL, out bData))
                return false;
            o_bCommWdt = bData[0];
            o_bCommFsv = bData[1];
            o_bMask = new bool[KLV_TOTAL];
            System.Array.Copy(bData, 2, o_bMask, 0, KLV_TOTAL);
            return true;
        }

        public bool SetWDTMask(bool i_bCommWdt, bool i_bCommFsv, bool[] i_bMask)
        {
            if (m_adamSocket == null)
                return false;
            bool[] bData = new bool[2 + i_bMask.Length];
            bData[0] = i_bCommWdt;
            bData[1] = i_bCommFsv;
            i_bMask.CopyTo(bData, 2);
            return m_adamSocket.Modbus().ForceMultiCoils(WDT_COIL_START, bData);
        }
    }
}
