using System;
using static Advantech.Adam.AdamRanges;

namespace Advantech.Adam
{
    /// <summary>
    /// Analog inputs: the ranges each module offers, their names, units, ends and number
    /// formats, the scaling of raw counts, data formats and integration times. The instance
    /// members (reading a device) are in AnalogInput.Device.cs.
    /// </summary>
    public partial class AnalogInput
    {
        #region ranges of each module
        private static readonly byte[] m_byTcRanges = { 0x0E, 0x0F, 0x10, 0x11, 0x12, 0x13, 0x14 };

        /// <summary>The 1-byte range codes of a module, in the order the pages list them.</summary>
        internal static byte[] GetRanges(Adam4000Type i_type)
        {
            switch (i_type)
            {
                case Adam4000Type.Adam4011:
                case Adam4000Type.Adam4011D:
                case Adam4000Type.Adam4018:
                case Adam4000Type.Adam4018M:
                    return new byte[] { 0x00, 0x01, 0x02, 0x03, 0x04, 0x05, 0x06, 0x0E, 0x0F, 0x10, 0x11, 0x12, 0x13, 0x14 };
                case Adam4000Type.Adam4012:
                case Adam4000Type.Adam4017:
                    return new byte[] { 0x08, 0x09, 0x0A, 0x0B, 0x0C, 0x0D };
                case Adam4000Type.Adam4013:
                    return new byte[] { 0x20, 0x21, 0x22, 0x23, 0x24, 0x25, 0x26, 0x27, 0x28, 0x29 };
                case Adam4000Type.Adam4015:
                case Adam4000Type.Adam4115:
                    return new byte[] { 0x20, 0x21, 0x22, 0x23, 0x24, 0x25, 0x26, 0x27, 0x28, 0x29, 0x2A, 0x2B, 0x2C, 0x36 };
                case Adam4000Type.Adam4015T:
                    return new byte[] { 0x30, 0x31, 0x32, 0x33 };
                case Adam4000Type.Adam4016:
                    return new byte[] { 0x00, 0x01, 0x02, 0x03, 0x06 };
                case Adam4000Type.Adam4017P:
                case Adam4000Type.Adam4117:
                    return new byte[] { 0x07, 0x08, 0x09, 0x0A, 0x0B, 0x0C, 0x0D, 0x15 };
                case Adam4000Type.Adam4018P:
                case Adam4000Type.Adam4118:
                    return new byte[] { 0x06, 0x07, 0x0E, 0x0F, 0x10, 0x11, 0x12, 0x13, 0x14, 0x18 };
                case Adam4000Type.Adam4019:
                case Adam4000Type.Adam4019P:
                    return new byte[] { 0x02, 0x03, 0x04, 0x05, 0x07, 0x08, 0x09, 0x0D, 0x0E, 0x0F, 0x10, 0x11, 0x12, 0x13, 0x14, 0x15, 0x18 };
                case Adam4000Type.Adam4022T:
                    return new byte[] { 0x07, 0x0A, 0x15, 0x16 };
                default:
                    return AdamRanges.None;
            }
        }

        internal static byte[] GetRanges(Adam5000Type i_type)
        {
            switch (i_type)
            {
                case Adam5000Type.Adam5013:
                    return new byte[] { 0x20, 0x21, 0x22, 0x23, 0x24, 0x25, 0x26, 0x27, 0x28, 0x29 };
                case Adam5000Type.Adam5017:
                    return new byte[] { 0x08, 0x09, 0x0A, 0x0B, 0x0C, 0x0D };
                case Adam5000Type.Adam5017P:
                case Adam5000Type.Adam5017H:
                case Adam5000Type.Adam5017UH:
                    return new byte[] { 0x07, 0x08, 0x09, 0x0A, 0x0B, 0x0C, 0x0D, 0x15 };
                case Adam5000Type.Adam5018:
                    return new byte[] { 0x00, 0x01, 0x02, 0x03, 0x04, 0x05, 0x06, 0x0E, 0x0F, 0x10, 0x11, 0x12, 0x13, 0x14 };
                case Adam5000Type.Adam5018P:
                    return new byte[] { 0x06, 0x07, 0x0E, 0x0F, 0x10, 0x11, 0x12, 0x13, 0x14, 0x18 };
                default:
                    return AdamRanges.None;
            }
        }

        internal static byte[] GetRanges(Adam6000Type i_type)
        {
            switch (i_type)
            {
                case Adam6000Type.Adam6015:
                case Adam6000Type.Adam6315:
                    return new byte[] { 0x20, 0x21, 0x22, 0x23, 0x24, 0x25, 0x26, 0x27, 0x28, 0x29, 0x2A, 0x2B };
                case Adam6000Type.Adam6017:
                case Adam6000Type.Adam6317:
                case Adam6000Type.Adam6024:
                case Adam6000Type.Adam6024D:
                    return new byte[] { 0x07, 0x08, 0x09, 0x0A, 0x0B, 0x0C, 0x0D, 0x15 };
                case Adam6000Type.Adam6018:
                case Adam6000Type.Adam6018P:
                    return new byte[] { 0x0E, 0x0F, 0x10, 0x11, 0x12, 0x13, 0x14, 0x18 };
                case Adam6000Type.Adam6022:
                    return new byte[] { 0x07, 0x08, 0x15, 0x16 };
                default:
                    return AdamRanges.None;
            }
        }

        internal static byte[] GetRanges(Adam500Type i_type)
        {
            return (i_type == Adam500Type.Adam518) ? m_byTcRanges : AdamRanges.None;
        }

        /// <summary>The 2-byte codes of the ADAM-500 ranges, in the order of its 1-byte list.</summary>
        private static ushort Word500(byte i_byCode)
        {
            return (ushort)(0x0200 + (i_byCode - 0x0E));
        }
        #endregion

        #region range total, code and index
        public static byte GetRangeTotal(Adam5000Type i_type) { return (byte)GetRanges(i_type).Length; }
        public static byte GetRangeTotal(Adam6000Type i_type) { return (byte)GetRanges(i_type).Length; }
        public static byte GetRangeTotal(Adam500Type i_type) { return (byte)GetRanges(i_type).Length; }

        /// <summary>
        /// The ranges a module's page lists, on a 4017+, 4019+ and 4118 those of firmware before
        /// 4.00: without the 0~20 mA and T/C N extensions, which GetRangeTotalEx adds.
        /// </summary>
        public static byte GetRangeTotal(Adam4000Type i_type)
        {
            int iTotal = 0;
            foreach (byte byCode in GetRanges(i_type))
            {
                if ((byCode != 0x15 && byCode != 0x18) || (i_type != Adam4000Type.Adam4017P && i_type != Adam4000Type.Adam4019P && i_type != Adam4000Type.Adam4118))
                    iTotal++;
            }
            return (byte)iTotal;
        }

        /// <summary>The ranges of a module at firmware 4.00 or later: all of them, with the extensions.</summary>
        public static byte GetRangeTotalEx(Adam4000Type i_type) { return (byte)GetRanges(i_type).Length; }

        /// <summary>The ranges of a module at its newest firmware (a 4118's 4.10, a 4115's 4.13): all of them.</summary>
        public static byte GetRangeTotalEx2(Adam4000Type i_type) { return GetRangeTotalEx(i_type); }

        private static byte CodeAt(byte[] i_byRanges, int i_iIndex)
        {
            return (i_iIndex >= 0 && i_iIndex < i_byRanges.Length) ? i_byRanges[i_iIndex] : (byte)0xFF;
        }

        private static int IndexOf(byte[] i_byRanges, byte i_byCode)
        {
            return Array.IndexOf(i_byRanges, i_byCode);
        }

        /// <summary>The code of the i_iIndex-th range of the module; 0xFF past its list.</summary>
        public static byte GetRangeCode(Adam4000Type i_type, int i_iIndex) { return CodeAt(GetRanges(i_type), i_iIndex); }
        public static byte GetRangeCode(Adam5000Type i_type, int i_iIndex) { return CodeAt(GetRanges(i_type), i_iIndex); }
        public static byte GetRangeCode(Adam6000Type i_type, int i_iIndex) { return CodeAt(GetRanges(i_type), i_iIndex); }
        public static byte GetRangeCode(Adam500Type i_type, int i_iIndex) { return CodeAt(GetRanges(i_type), i_iIndex); }

        /// <summary>The 2-byte code of the i_iIndex-th range of an ADAM-500 module; 0xFFFF past its list.</summary>
        public static ushort GetRangeCode2Byte(Adam500Type i_type, int i_iIndex)
        {
            byte[] byRanges = GetRanges(i_type);
            return (i_iIndex >= 0 && i_iIndex < byRanges.Length) ? Word500(byRanges[i_iIndex]) : (ushort)0xFFFF;
        }

        /// <summary>The 2-byte code of a range name (as GetRangeName(ushort) gives it); 0xFFFF for an unknown name.</summary>
        public static ushort GetRangeCode2Byte(string i_szName)
        {
            AdamRangeInfo info = AdamRanges.FindName(AdamRanges.Word, i_szName);
            return (info != null) ? info.Code : (ushort)0xFFFF;
        }

        /// <summary>The index of a range code in the module's list; -1 when the module has no such range.</summary>
        public static int GetRangeIndex(Adam4000Type i_type, byte i_byCode) { return IndexOf(GetRanges(i_type), i_byCode); }
        public static int GetRangeIndex(Adam5000Type i_type, byte i_byCode) { return IndexOf(GetRanges(i_type), i_byCode); }
        public static int GetRangeIndex(Adam6000Type i_type, byte i_byCode) { return IndexOf(GetRanges(i_type), i_byCode); }
        public static int GetRangeIndex(Adam500Type i_type, byte i_byCode) { return IndexOf(GetRanges(i_type), i_byCode); }
        #endregion

        #region range name, unit, ends, format
        private static AdamRangeInfo Info(byte i_byCode)
        {
            return AdamRanges.Find(AdamRanges.AiByte, i_byCode);
        }

        private static AdamRangeInfo Info(ushort i_usCode)
        {
            return AdamRanges.Find(AdamRanges.Word, i_usCode);
        }

        /// <summary>The name of a range, e.g. "+/- 10 V"; "Unknown" for a code the module does not have.</summary>
        public static string GetRangeName(Adam4000Type i_type, byte i_byCode) { return Name(Info(i_byCode)); }
        public static string GetRangeName(Adam5000Type i_type, byte i_byCode) { return Name(Info(i_byCode)); }
        public static string GetRangeName(Adam6000Type i_type, byte i_byCode) { return Name(Info(i_byCode)); }
        public static string GetRangeName(Adam500Type i_type, byte i_byCode) { return Name(Info(i_byCode)); }
        public static string GetRangeName(Adam500Type i_type, ushort i_usCode) { return Name(Info(i_usCode)); }
        /// <summary>The name of a 2-byte range code.</summary>
        public static string GetRangeName(ushort i_usCode) { return Name(Info(i_usCode)); }

        public static string GetUnitName(Adam4000Type i_type, byte i_byCode) { return Unit(Info(i_byCode)); }
        public static string GetUnitName(Adam5000Type i_type, byte i_byCode) { return Unit(Info(i_byCode)); }
        public static string GetUnitName(Adam6000Type i_type, byte i_byCode) { return Unit(Info(i_byCode)); }
        public static string GetUnitName(Adam500Type i_type, byte i_byCode) { return Unit(Info(i_byCode)); }
        public static string GetUnitName(ushort i_usCode) { return Unit(Info(i_usCode)); }

        /// <summary>The high and low end of a range; both 0 for an unknown code.</summary>
        public static void GetRangeHighLow(Adam4000Type i_type, byte i_byCode, out float o_fHigh, out float o_fLow) { HighLow(Info(i_byCode), out o_fHigh, out o_fLow); }
        public static void GetRangeHighLow(Adam5000Type i_type, byte i_byCode, out float o_fHigh, out float o_fLow) { HighLow(Info(i_byCode), out o_fHigh, out o_fLow); }
        public static void GetRangeHighLow(Adam6000Type i_type, byte i_byCode, out float o_fHigh, out float o_fLow) { HighLow(Info(i_byCode), out o_fHigh, out o_fLow); }
        public static void GetRangeHighLow(Adam500Type i_type, byte i_byCode, out float o_fHigh, out float o_fLow) { HighLow(Info(i_byCode), out o_fHigh, out o_fLow); }
        public static void GetRangeHighLow(byte i_byCode, out float o_fHigh, out float o_fLow) { HighLow(Info(i_byCode), out o_fHigh, out o_fLow); }
        public static void GetRangeHighLow(ushort i_usCode, out float o_fHigh, out float o_fLow) { HighLow(Info(i_usCode), out o_fHigh, out o_fLow); }

        /// <summary>The number format that shows a value of the range to its resolution, e.g. "0.000".</summary>
        public static string GetFloatFormat(Adam4000Type i_type, byte i_byCode) { return Format(Info(i_byCode)); }
        public static string GetFloatFormat(Adam5000Type i_type, byte i_byCode) { return Format(Info(i_byCode)); }
        public static string GetFloatFormat(Adam6000Type i_type, byte i_byCode) { return Format(Info(i_byCode)); }
        public static string GetFloatFormat(Adam500Type i_type, byte i_byCode) { return Format(Info(i_byCode)); }
        public static string GetFloatFormat(ushort i_usCode) { return Format(Info(i_usCode)); }
        #endregion

        #region scaling
        /// <summary>
        /// Scales a 16-bit raw value (0 to 65535 over the range, low to high) to the range's unit.
        /// For example 0x8000 in +/- 10 V gives about 0 V, 0xFFFF gives 10 V.
        /// </summary>
        public static float GetScaledValue(Adam4000Type i_type, byte i_byCode, int i_iRaw) { return Scale(Info(i_byCode), i_iRaw & 0xFFFF, 0xFFFF); }
        public static float GetScaledValue(Adam5000Type i_type, byte i_byCode, int i_iRaw) { return Scale(Info(i_byCode), i_iRaw & 0xFFFF, 0xFFFF); }
        public static float GetScaledValue(Adam6000Type i_type, byte i_byCode, int i_iRaw) { return Scale(Info(i_byCode), i_iRaw & 0xFFFF, 0xFFFF); }
        public static float GetScaledValue(Adam500Type i_type, byte i_byCode, int i_iRaw) { return Scale(Info(i_byCode), i_iRaw & 0xFFFF, 0xFFFF); }
        public static float GetScaledValue(Adam500Type i_type, ushort i_usCode, ushort i_usRaw) { return Scale(Info(i_usCode), i_usRaw, 0xFFFF); }
        /// <summary>Scales a 16-bit raw value of a 2-byte range code.</summary>
        public static float GetScaledValue(ushort i_usCode, ushort i_usRaw) { return Scale(Info(i_usCode), i_usRaw, 0xFFFF); }

        /// <summary>
        /// Scales a raw value of i_iResolution bits (0 to 2^bits - 1 over the range), e.g. 2048 of
        /// 12 bits in 0~10 V gives 5.001 V. A resolution of 0 or above 16 counts as 16 bits.
        /// </summary>
        public static float GetScaledValueWithResolution(ushort i_usCode, ushort i_usRaw, int i_iResolution)
        {
            if (i_iResolution <= 0 || i_iResolution > 16)
                i_iResolution = 16;
            long lFull = (1L << i_iResolution) - 1;
            return Scale(Info(i_usCode), Math.Min((long)i_usRaw, lFull), lFull);
        }

        #endregion

        #region channel total
        public static int GetChannelTotal(Adam4000Type i_type) { return AdamRanges.Io(i_type).Ai; }
        public static int GetChannelTotal(Adam5000Type i_type) { return AdamRanges.Io(i_type).Ai; }
        public static int GetChannelTotal(Adam6000Type i_type) { return AdamRanges.Io(i_type).Ai; }
        public static int GetChannelTotal(Adam500Type i_type) { return AdamRanges.Io(i_type).Ai; }
        #endregion

        #region data format
        // Engineering units, percent of full scale, two's complement hex, ohms (RTD modules only).
        private static readonly byte[] m_byFormats = { 0, 1, 2 };
        private static readonly byte[] m_byFormatsOhm = { 0, 1, 2, 3 };
        private static readonly string[] m_szFormatNames = { "Engineering unit", "% of FSR", "Two's complement", "Ohms" };

        private static byte[] Formats(Adam4000Type i_type)
        {
            return (i_type == Adam4000Type.Adam4013 || i_type == Adam4000Type.Adam4015) ? m_byFormatsOhm : m_byFormats;
        }

        public static byte GetDataFormatTotal(Adam4000Type i_type) { return (byte)Formats(i_type).Length; }
        public static byte GetDataFormatTotal(Adam500Type i_type) { return (byte)m_byFormats.Length; }
        public static byte GetDataFormatCode(Adam4000Type i_type, int i_iIndex) { return CodeAt(Formats(i_type), i_iIndex); }
        public static byte GetDataFormatCode(Adam500Type i_type, int i_iIndex) { return CodeAt(m_byFormats, i_iIndex); }
        public static int GetDataFormatIndex(Adam4000Type i_type, byte i_byCode) { return IndexOf(Formats(i_type), i_byCode); }
        public static int GetDataFormatIndex(Adam500Type i_type, byte i_byCode) { return IndexOf(m_byFormats, i_byCode); }
        public static string GetDataFormatName(Adam4000Type i_type, byte i_byCode) { return (i_byCode < m_szFormatNames.Length) ? m_szFormatNames[i_byCode] : "Unknown"; }
        public static string GetDataFormatName(Adam500Type i_type, byte i_byCode) { return (i_byCode < 3) ? m_szFormatNames[i_byCode] : "Unknown"; }
        #endregion

        #region integration time
        /// <summary>
        /// Integration (filter) times: serial modules take 0 for 60 Hz and 1 for 50 Hz; ADAM-5000
        /// and APAX modules also take 2, which follows the mains by itself.
        /// </summary>
        private static byte[] Integrations(AdamType i_type)
        {
            switch (i_type)
            {
                case AdamType.Adam5000E:
                case AdamType.Adam5000TCP:
                case AdamType.Adam5000:
                case AdamType.Apax5000:
                case AdamType.Apax5070:
                    return new byte[] { 0, 1, 2 };
                case AdamType.Adam500:
                    return new byte[] { 0, 1, 2 };
                default:
                    return new byte[] { 0, 1 };
            }
        }

        public static byte GetIntegrationTotal(AdamType i_type) { return (byte)Integrations(i_type).Length; }
        public static byte GetIntegrationCode(AdamType i_type, int i_iIndex) { return CodeAt(Integrations(i_type), i_iIndex); }
        public static int GetIntegrationIndex(AdamType i_type, byte i_byCode) { return IndexOf(Integrations(i_type), i_byCode); }

        public static string GetIntegrationName(AdamType i_type, byte i_byCode)
        {
            if (i_type == AdamType.Adam500)
                return Get500IntegrationName(i_byCode);
            switch (i_byCode)
            {
                case 0: return "60 Hz";
                case 1: return "50 Hz";
                case 2: return "Auto";
                default: return "Unknown";
            }
        }

        public static string GetIntegrationName(AdamType i_type, int i_iCode)
        {
            return (i_iCode >= 0 && i_iCode <= 0xFF) ? GetIntegrationName(i_type, (byte)i_iCode) : "Unknown";
        }

        public static string Get4100IntegrationName(byte i_byCode)
        {
            return GetIntegrationName(AdamType.Adam4000, i_byCode);
        }

        /// <summary>ADAM-500: 0 the 60 Hz filter, 1 the 50 Hz filter, 2 the normal (100 ms) sampling.</summary>
        public static string Get500IntegrationName(byte i_byCode)
        {
            switch (i_byCode)
            {
                case 0: return "60 Hz";
                case 1: return "50 Hz";
                case 2: return "Normal";
                default: return "Unknown";
            }
        }
        #endregion

        #region calibration
        /// <summary>
        /// What the zero calibration of a range needs at the input, e.g. "0 mV" or "4 mA".
        /// </summary>
        private static string ZeroName(AdamRangeInfo i_info)
        {
            if (i_info == null)
                return "Unknown";
            if (i_info.Unit == "'C" || i_info.Unit == "'F")
                return "0 mV";
            float fZero = (i_info.Low > 0) ? i_info.Low : 0F;
            return fZero.ToString() + " " + i_info.Unit;
        }

        /// <summary>
        /// What the span calibration of a range needs at the input: its high end, e.g. "10 V";
        /// thermocouple ranges are calibrated by voltage.
        /// </summary>
        private static string SpanName(AdamRangeInfo i_info)
        {
            if (i_info == null)
                return "Unknown";
            if (i_info.Unit == "'C" || i_info.Unit == "'F")
                return (i_info.Code >= 0x20 && i_info.Code < 0x0200) || i_info.Code >= 0x0300 ? "375 Ohm" : "50 mV";
            return i_info.High.ToString() + " " + i_info.Unit;
        }

        public static string GetZeroCalibrationName(Adam4000Type i_type, byte i_byCode) { return ZeroName(Info(i_byCode)); }
        public static string GetZeroCalibrationName(Adam5000Type i_type, byte i_byCode) { return ZeroName(Info(i_byCode)); }
        public static string GetZeroCalibrationName(Adam6000Type i_type, byte i_byCode) { return ZeroName(Info(i_byCode)); }
        public static string GetZeroCalibrationName(Adam500Type i_type, byte i_byCode) { return ZeroName(Info(i_byCode)); }
        public static string GetZeroCalibrationName(Adam6000Type i_type, ushort i_usCode) { return ZeroName(Info(i_usCode)); }
        public static string GetZeroCalibrationName(Adam500Type i_type, ushort i_usCode) { return ZeroName(Info(i_usCode)); }
        /// <summary>For an APAX module named by its dwModName.</summary>
        public static string GetZeroCalibrationName(uint i_uiModName, ushort i_usCode) { return ZeroName(Info(i_usCode)); }

        public static string GetSpanCalibrationName(Adam4000Type i_type, byte i_byCode) { return SpanName(Info(i_byCode)); }
        public static string GetSpanCalibrationName(Adam5000Type i_type, byte i_byCode) { return SpanName(Info(i_byCode)); }
        public static string GetSpanCalibrationName(Adam6000Type i_type, byte i_byCode) { return SpanName(Info(i_byCode)); }
        public static string GetSpanCalibrationName(Adam500Type i_type, byte i_byCode) { return SpanName(Info(i_byCode)); }
        public static string GetSpanCalibrationName(Adam6000Type i_type, ushort i_usCode) { return SpanName(Info(i_usCode)); }
        public static string GetSpanCalibrationName(Adam500Type i_type, ushort i_usCode) { return SpanName(Info(i_usCode)); }
        public static string GetSpanCalibrationName(uint i_uiModName, ushort i_usCode) { return SpanName(Info(i_usCode)); }

        /// <summary>
        /// The ADAM-4015 revision E calibrates its RTD ranges with a fixed resistor: 0 Ohm for
        /// zero, 375 Ohm for span, whatever the range.
        /// </summary>
        public static string GetZeroCalibrationName_Adam4015E(Adam4000Type i_type, byte i_byCode) { return (Info(i_byCode) != null) ? "0 Ohm" : "Unknown"; }
        public static string GetSpanCalibrationName_Adam4015E(Adam4000Type i_type, byte i_byCode) { return (Info(i_byCode) != null) ? "375 Ohm" : "Unknown"; }
        #endregion
    }
}
