namespace Advantech.Adam
{
    /// <summary>
    /// The startup values and reload flags of an Ethernet module's counter channels, over Modbus
    /// through AdamSocket. The tree shows no register layout for them: as for the DI counters
    /// (DigitalInput.Config.Device.cs), this library's own blocks, two holding registers a
    /// channel from 40701 (low word first) and one coil a channel from 00401.
    /// </summary>
    public partial class Counter
    {
        internal const int STARTUP_REG_START = 701;
        internal const int RELOAD_COIL_START = 401;

        public bool GetStartupValue(int i_iChannel, out long o_lValue)
        {
            long[] lValues;
            o_lValue = 0;
            if (!DigitalInput.ReadValues(m_adamSocket, STARTUP_REG_START + i_iChannel * 2, 1, true, out lValues))
                return false;
            o_lValue = lValues[0];
            return true;
        }

        public bool SetStartupValue(long[] i_lValues)
        {
            return DigitalInput.WriteValues(m_adamSocket, STARTUP_REG_START, i_lValues, true);
        }

        public bool SetCntTypeConfiguration(bool[] i_bReload)
        {
            return m_adamSocket != null && m_adamSocket.Modbus().ForceMultiCoils(RELOAD_COIL_START, i_bReload);
        }
    }
}
