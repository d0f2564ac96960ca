namespace Advantech.Adam
{
    /// <summary>
    /// Counters: channel totals and starts, the modes of the counter modules and their names,
    /// units and formats, the data formats, and the scaling of the two 16-bit registers of a
    /// count or frequency. The instance members (reading a device) are in Counter.Device.cs.
    /// </summary>
    public partial class Counter
    {
        // The 2-byte counter mode codes (APAX) are the 0x01Cx codes of the range table.
        private const ushort MODE_FREQUENCY = 0x01C3;

        private static readonly string[] m_sz5080Modes = { "Up/Down Counter", "Bi-direction Counter", "Frequency" };
        private static readonly string[] m_sz5081Modes = { "Up/Down Counter", "Pulse/Dir Counter", "Up Counter", "Frequency", "AB-1X Counter", "AB-2X Counter", "AB-4X Counter" };

        private static string[] Modes(Adam5000Type i_type)
        {
            switch (i_type)
            {
                case Adam5000Type.Adam5080: return m_sz5080Modes;
                case Adam5000Type.Adam5081: return m_sz5081Modes;
                default: return new string[0];
            }
        }

        private static bool IsFrequency(Adam5000Type i_type, byte i_byMode)
        {
            string[] szModes = Modes(i_type);
            return i_byMode < szModes.Length && szModes[i_byMode] == "Frequency";
        }

        /// <summary>Counter modes of ADAM-6000 DI channels (DI_Mode): 1 counter, 4 frequency.</summary>
        private static bool IsFrequency(Adam6000Type i_type, byte i_byMode)
        {
            return i_byMode == (byte)DI_Mode.Frequency;
        }

        public static int GetChannelTotal(Adam4000Type i_type) { return AdamRanges.Io(i_type).Cnt; }
        public static int GetChannelTotal(Adam5000Type i_type) { return AdamRanges.Io(i_type).Cnt; }
        public static int GetChannelTotal(Adam6000Type i_type) { return AdamRanges.Io(i_type).Cnt; }

        /// <summary>Where the counters start in the module's channel list: right after its digital inputs.</summary>
        public static int GetChannelStart(Adam6000Type i_type)
        {
            return AdamRanges.Io(i_type).Di;
        }

        public static int GetModeTotal(Adam5000Type i_type) { return Modes(i_type).Length; }

        public static string GetModeName(Adam5000Type i_type, byte i_byMode)
        {
            string[] szModes = Modes(i_type);
            return (i_byMode < szModes.Length) ? szModes[i_byMode] : "Unknown";
        }

        /// <summary>The name of a 2-byte counter mode code.</summary>
        public static string GetModeName(ushort i_usCode)
        {
            AdamRangeInfo info = AdamRanges.Find(AdamRanges.Word, i_usCode);
            return (info != null) ? info.Name : "Unknown";
        }

        /// <summary>The 2-byte code of a counter mode name; 0xFFFF for an unknown name.</summary>
        public static ushort GetRangeCode2Byte(string i_szName)
        {
            AdamRangeInfo info = AdamRanges.FindName(AdamRanges.Word, i_szName);
            return (info != null) ? info.Code : (ushort)0xFFFF;
        }

        public static string GetUnitName(Adam4000Type i_type, byte i_byMode) { return (i_byMode == 1) ? "Hz" : ""; }
        public static string GetUnitName(Adam5000Type i_type, byte i_byMode) { return IsFrequency(i_type, i_byMode) ? "Hz" : ""; }
        public static string GetUnitName(Adam6000Type i_type, byte i_byMode) { return IsFrequency(i_type, i_byMode) ? "Hz" : ""; }

        /// <summary>Counts show whole, frequencies to a tenth of a hertz.</summary>
        public static string GetFormat(Adam5000Type i_type, byte i_byMode) { return IsFrequency(i_type, i_byMode) ? "0.0" : "0"; }
        public static string GetFormat(Adam6000Type i_type, byte i_byMode) { return IsFrequency(i_type, i_byMode) ? "0.0" : "0"; }

        /// <summary>A count (or frequency in Hz) from its high and low 16-bit registers.</summary>
        public static double GetScaledValue(Adam5000Type i_type, byte i_byMode, int i_iHigh, int i_iLow)
        {
            return DigitalInput.GetCounterScaledValue(i_iHigh, i_iLow);
        }

        public static double GetScaledValue(Adam6000Type i_type, byte i_byMode, int i_iHigh, int i_iLow)
        {
            return DigitalInput.GetCounterScaledValue(i_iHigh, i_iLow);
        }

        /// <summary>A frequency from its registers, which count in steps of i_dPrecise Hz.</summary>
        public static double GetFrequencyScaledValue(Adam6000Type i_type, int i_iHigh, int i_iLow, double i_dPrecise)
        {
            return DigitalInput.GetFrequencyScaledValue(i_iHigh, i_iLow, i_dPrecise);
        }

        // Data formats of the ADAM-5000 counter modules.
        private static readonly string[] m_szFormats = { "Decimal", "Hexadecimal" };

        public static int GetDataFormatTotal(Adam5000Type i_type) { return m_szFormats.Length; }
        public static byte GetDataFormatCode(Adam5000Type i_type, int i_iIndex) { return (i_iIndex >= 0 && i_iIndex < m_szFormats.Length) ? (byte)i_iIndex : (byte)0xFF; }
        public static int GetDataFormatIndex(Adam5000Type i_type, byte i_byCode) { return (i_byCode < m_szFormats.Length) ? i_byCode : -1; }
        public static string GetDataFormatName(Adam5000Type i_type, byte i_byCode) { return (i_byCode < m_szFormats.Length) ? m_szFormats[i_byCode] : "Unknown"; }

        /// <summary>A counter channel's I/O configuration byte is that of a digital input.</summary>
        public static void ParseIOConfig(byte i_byConfig, out byte o_byMode, out bool o_bRecordLastCount, out bool o_bDigitalFilter, out bool o_bInvert)
        {
            DigitalInput.ParseIOConfig(i_byConfig, out o_byMode, out o_bRecordLastCount, out o_bDigitalFilter, out o_bInvert);
        }
    }
}
