/*
 * Describes the analog-output side of each module type: which range codes it offers, what a code
 * means (name, unit, ends, number format, calibration points), how raw counts scale, and the
 * data-format and slew-rate choices. GetRanges picks a static byte array per type, and the total,
 * index-to-code and code-to-index methods all read that array. A range's meaning comes from
 * AdamRanges table lookups through the private Info overloads. For the ADAM-4022T and 6024D, Info
 * first translates their 0–2 codes into the byte codes the other modules use. Channel totals also
 * come from AdamRanges.
 */
using System;
using static Advantech.Adam.AdamRanges;

namespace Advantech.Adam
{
    /// <summary>
    /// Analog outputs: the ranges each module offers, their names, units, ends and number
    /// formats, the scaling of raw counts (12-bit, 0 to 4095 over the range), data formats and
    /// slew rates. The instance members (writing a device) are in AnalogOutput.Device.cs.
    /// </summary>
    public partial class AnalogOutput
    {
        #region ranges of each module
        /// <summary>
        /// The three-code list is the four-code list without its last code, and a UI index refers
        /// to a position in these arrays, not to a code.
        /// </summary>
        private static readonly byte[] m_byRanges3 = { 0x30, 0x31, 0x32 };
        private static readonly byte[] m_byRanges4 = { 0x30, 0x31, 0x32, 0x33 };
        /// <summary>
        /// Info turns these codes into 0x30–0x32 before any table lookup, so only the list
        /// positions and stored codes differ from m_byRanges3.
        /// </summary>
        private static readonly byte[] m_byRanges4022T = { 0, 1, 2 };	// its page's codes: 0~20 mA, 4~20 mA, 0~10 V

        /// <summary>
        /// Any 4000 type not listed gets AdamRanges.None, so its totals and lookups all work
        /// against that shared array.
        /// </summary>
        internal static byte[] GetRanges(Adam4000Type i_type)
        {
            switch (i_type)
            {
                case Adam4000Type.Adam4021:
                case Adam4000Type.Adam4016:
                    return m_byRanges3;
                case Adam4000Type.Adam4022T:
                    return m_byRanges4022T;
                case Adam4000Type.Adam4024:
                    return m_byRanges4;
                default:
                    return AdamRanges.None;
            }
        }

        /// <summary>
        /// Among the 5000 types, only the ADAM-5024 has an output range list.
        /// </summary>
        internal static byte[] GetRanges(Adam5000Type i_type)
        {
            return (i_type == Adam5000Type.Adam5024) ? m_byRanges3 : AdamRanges.None;
        }

        internal static byte[] GetRanges(Adam6000Type i_type)
        {
            switch (i_type)
            {
                case Adam6000Type.Adam6022:
                case Adam6000Type.Adam6024:
                    return m_byRanges3;
                case Adam6000Type.Adam6024D:
                    return m_byRanges4022T;	// the cloud page's codes (Adam6024_OutputRange), in the 4022T's order
                default:
                    return AdamRanges.None;
            }
        }

        /// <summary>
        /// An index outside the list gives 0xFF instead of throwing, as in the alarm lists.
        /// </summary>
        private static byte CodeAt(byte[] i_byCodes, int i_iIndex)
        {
            return (i_iIndex >= 0 && i_iIndex < i_byCodes.Length) ? i_byCodes[i_iIndex] : (byte)0xFF;
        }

        public static int GetRangeTotal(Adam4000Type i_type) { return GetRanges(i_type).Length; }
        public static int GetRangeTotal(Adam5000Type i_type) { return GetRanges(i_type).Length; }
        public static int GetRangeTotal(Adam6000Type i_type) { return GetRanges(i_type).Length; }
        /// <summary>The ranges the page lists for the module's own (non-Modbus) protocol: the current and 0~10 V ranges.</summary>
        public static int GetRangeTotalEx(Adam4000Type i_type) { return Math.Min(GetRanges(i_type).Length, 3); }

        public static byte GetRangeCode(Adam4000Type i_type, int i_iIndex) { return CodeAt(GetRanges(i_type), i_iIndex); }
        public static byte GetRangeCode(Adam5000Type i_type, int i_iIndex) { return CodeAt(GetRanges(i_type), i_iIndex); }
        public static byte GetRangeCode(Adam6000Type i_type, int i_iIndex) { return CodeAt(GetRanges(i_type), i_iIndex); }
        /// <summary>
        /// Gives -1 when the code is not in the list. The 4022T's list holds 0–2, so asking it for
        /// 0x30 gives -1 even though 0x30 names the same range.
        /// </summary>
        public static int GetRangeIndex(Adam4000Type i_type, byte i_byCode) { return Array.IndexOf(GetRanges(i_type), i_byCode); }
        public static int GetRangeIndex(Adam5000Type i_type, byte i_byCode) { return Array.IndexOf(GetRanges(i_type), i_byCode); }
        public static int GetRangeIndex(Adam6000Type i_type, byte i_byCode) { return Array.IndexOf(GetRanges(i_type), i_byCode); }

        /// <summary>The 2-byte code of a range name (as GetRangeName(ushort) gives it); 0xFFFF for an unknown name.</summary>
        public static ushort GetRangeCode2Byte(string i_szName)
        {
            // A name that the Word table does not hold gives 0xFFFF.
            AdamRangeInfo info = AdamRanges.FindName(AdamRanges.Word, i_szName);
            return (info != null) ? info.Code : (ushort)0xFFFF;
        }
        #endregion

        #region range name, unit, ends, format
        /// <summary>
        /// Byte codes are looked up in the AoByte table and 2-byte codes in the Word table; the two
        /// code spaces are never mixed.
        /// </summary>
        private static AdamRangeInfo Info(byte i_byCode) { return AdamRanges.Find(AdamRanges.AoByte, i_byCode); }
        private static AdamRangeInfo Info(ushort i_usCode) { return AdamRanges.Find(AdamRanges.Word, i_usCode); }
        /// <summary>
        /// For the 4022T, codes 0, 1 and 2 become 0x30, 0x31 and 0x32 before the AoByte lookup, so
        /// code 1 is looked up as 0x31. Codes 3 and up, and the codes of every other type, pass
        /// through unchanged.
        /// </summary>
        private static AdamRangeInfo Info(Adam4000Type i_type, byte i_byCode) { return Info((i_type == Adam4000Type.Adam4022T && i_byCode < 3) ? (byte)(0x30 + i_byCode) : i_byCode); }
        /// <summary>
        /// The ADAM-6024D gets the same translation, because its list holds the same 0–2 codes as
        /// the 4022T.
        /// </summary>
        private static AdamRangeInfo Info(Adam6000Type i_type, byte i_byCode) { return Info((i_type == Adam6000Type.Adam6024D && i_byCode < 3) ? (byte)(0x30 + i_byCode) : i_byCode); }
        public static string GetRangeName(Adam4000Type i_type, byte i_byCode) { return Name(Info(i_type, i_byCode)); }
        /// <summary>
        /// The 5000 overloads skip the translation, since the 5024's list already holds the
        /// 0x30-based codes.
        /// </summary>
        public static string GetRangeName(Adam5000Type i_type, byte i_byCode) { return Name(Info(i_byCode)); }
        public static string GetRangeName(Adam6000Type i_type, byte i_byCode) { return Name(Info(i_type, i_byCode)); }
        /// <summary>
        /// The type is not used; this is the same Word-table lookup as the overload that takes no
        /// type.
        /// </summary>
        public static string GetRangeName(Adam6000Type i_type, ushort i_usCode) { return Name(Info(i_usCode)); }
        public static string GetRangeName(ushort i_usCode) { return Name(Info(i_usCode)); }

        public static string GetUnitName(Adam4000Type i_type, byte i_byCode) { return Unit(Info(i_type, i_byCode)); }
        public static string GetUnitName(Adam5000Type i_type, byte i_byCode) { return Unit(Info(i_byCode)); }
        public static string GetUnitName(Adam6000Type i_type, byte i_byCode) { return Unit(Info(i_type, i_byCode)); }
        public static string GetUnitName(ushort i_usCode) { return Unit(Info(i_usCode)); }

        public static void GetRangeHighLow(Adam4000Type i_type, byte i_byCode, out float o_fHigh, out float o_fLow) { HighLow(Info(i_type, i_byCode), out o_fHigh, out o_fLow); }
        public static void GetRangeHighLow(Adam5000Type i_type, byte i_byCode, out float o_fHigh, out float o_fLow) { HighLow(Info(i_byCode), out o_fHigh, out o_fLow); }
        public static void GetRangeHighLow(Adam6000Type i_type, byte i_byCode, out float o_fHigh, out float o_fLow) { HighLow(Info(i_type, i_byCode), out o_fHigh, out o_fLow); }
        public static void GetRangeHighLow(ushort i_usCode, out float o_fHigh, out float o_fLow) { HighLow(Info(i_usCode), out o_fHigh, out o_fLow); }

        public static string GetFloatFormat(Adam4000Type i_type, byte i_byCode) { return Format(Info(i_type, i_byCode)); }
        public static string GetFloatFormat(Adam5000Type i_type, byte i_byCode) { return Format(Info(i_byCode)); }
        public static string GetFloatFormat(Adam6000Type i_type, byte i_byCode) { return Format(Info(i_type, i_byCode)); }
        public static string GetFloatFormat(ushort i_usCode) { return Format(Info(i_usCode)); }
        #endregion

        #region scaling

        /// <summary>
        /// Scales a 12-bit output count (0 to 4095 over the range). For example 2048 in 4~20 mA
        /// gives 2048 * 16 / 4095 + 4, about 12.002 mA.
        /// </summary>
        public static float GetScaledValue(Adam4000Type i_type, byte i_byCode, int i_iRaw) { return Scale(Info(i_type, i_byCode), i_iRaw, 4095); }
        /// <summary>
        /// Same 4095 full scale as the 4000 overload, but without the 0–2 code translation.
        /// </summary>
        public static float GetScaledValue(Adam5000Type i_type, byte i_byCode, int i_iRaw) { return Scale(Info(i_byCode), i_iRaw, 4095); }
        public static float GetScaledValue(Adam6000Type i_type, byte i_byCode, int i_iRaw) { return Scale(Info(i_type, i_byCode), i_iRaw, 4095); }
        /// <summary>Scales a 16-bit output value of a 2-byte range code.</summary>
        public static float GetScaledValue(ushort i_usCode, ushort i_usRaw) { return Scale(Info(i_usCode), i_usRaw, 0xFFFF); }

        /// <summary>Scales an output value of i_iResolution bits; 0 or above 16 counts as 16 bits.</summary>
        public static float GetScaledValueWithResolution(ushort i_usCode, ushort i_usRaw, int i_iResolution)
        {
            // A resolution of zero, below zero or above 16 becomes 16, so full scale never exceeds
            // what a ushort raw value can hold.
            if (i_iResolution <= 0 || i_iResolution > 16)
                i_iResolution = 16;
            // Full scale is 2^bits − 1: 12 bits gives 4095 and 16 bits gives 65535.
            long lFull = (1L << i_iResolution) - 1;
            // Raw values above full scale are clamped first, so a raw 5000 at 12 bits is scaled as
            // 4095.
            return Scale(Info(i_usCode), Math.Min((long)i_usRaw, lFull), lFull);
        }
        #endregion

        #region channel total
        /// <summary>
        /// Channel counts come from the shared per-type I/O table in AdamRanges, not from the range
        /// lists above.
        /// </summary>
        public static int GetChannelTotal(Adam4000Type i_type) { return AdamRanges.Io(i_type).Ao; }
        public static int GetChannelTotal(Adam5000Type i_type) { return AdamRanges.Io(i_type).Ao; }
        public static int GetChannelTotal(Adam6000Type i_type) { return AdamRanges.Io(i_type).Ao; }
        #endregion

        #region data format
        // Engineering units, percent of span, hex.
        private static readonly byte[] m_byFormats = { 0, 1, 2 };
        /// <summary>
        /// These names are indexed by the format code itself, which works only because the codes
        /// equal their positions 0 to 2.
        /// </summary>
        private static readonly string[] m_szFormatNames = { "Engineering unit", "% of span", "Hexadecimal" };

        public static int GetDataFormatTotal(Adam4000Type i_type) { return m_byFormats.Length; }
        public static byte GetDataFormatCode(Adam4000Type i_type, int i_iIndex) { return CodeAt(m_byFormats, i_iIndex); }
        public static int GetDataFormatIndex(Adam4000Type i_type, byte i_byCode) { return Array.IndexOf(m_byFormats, i_byCode); }
        /// <summary>
        /// Codes 3 and up give "Unknown".
        /// </summary>
        public static string GetDataFormatName(Adam4000Type i_type, byte i_byCode) { return (i_byCode < m_szFormatNames.Length) ? m_szFormatNames[i_byCode] : "Unknown"; }
        #endregion

        #region slew rate
        // Code n (1 to 11) ramps at 0.0625 * 2^(n-1) V/s (twice that in mA/s); 0 changes at once.
        private const int SLEW_RATE_TOTAL = 12;

        /// <summary>
        /// Every slew rate code equals its own position, so the code and index methods below pass
        /// the number through with bounds checks.
        /// </summary>
        public static int GetSlewRateTotal(Adam4000Type i_type) { return SLEW_RATE_TOTAL; }
        public static int GetSlewRateTotal(Adam5000Type i_type) { return SLEW_RATE_TOTAL; }
        /// <summary>
        /// An index outside 0 to 11 gives code 0, the immediate-change code, not a 0xFF marker.
        /// </summary>
        public static byte GetSlewRateCode(Adam4000Type i_type, int i_iIndex) { return (i_iIndex >= 0 && i_iIndex < SLEW_RATE_TOTAL) ? (byte)i_iIndex : (byte)0; }
        public static byte GetSlewRateCode(Adam5000Type i_type, int i_iIndex) { return (i_iIndex >= 0 && i_iIndex < SLEW_RATE_TOTAL) ? (byte)i_iIndex : (byte)0; }
        /// <summary>
        /// Codes 12 and up give -1.
        /// </summary>
        public static int GetSlewRateIndex(Adam4000Type i_type, byte i_byCode) { return (i_byCode < SLEW_RATE_TOTAL) ? i_byCode : -1; }
        public static int GetSlewRateIndex(Adam5000Type i_type, byte i_byCode) { return (i_byCode < SLEW_RATE_TOTAL) ? i_byCode : -1; }

        private static string SlewRateName(byte i_byCode)
        {
            if (i_byCode == 0)
                return "Immediate change";
            if (i_byCode >= SLEW_RATE_TOTAL)
                return "Unknown";
            // Code 3 gives 0.0625 × 2² = 0.25, shown as "0.25 V/s (0.5 mA/s)"; code 11 gives 64
            // V/s (128 mA/s).
            double dVolt = 0.0625 * (1 << (i_byCode - 1));
            // The "0.####" format drops trailing zeros and keeps up to four decimals, so code 1
            // prints as "0.0625".
            return dVolt.ToString("0.####") + " V/s (" + (dVolt * 2).ToString("0.####") + " mA/s)";
        }

        public static string GetSlewRateName(Adam4000Type i_type, byte i_byCode) { return SlewRateName(i_byCode); }
        public static string GetSlewRateName(Adam5000Type i_type, byte i_byCode) { return SlewRateName(i_byCode); }

        // ADAM-6124: code n of 0 to 7 ramps in n steps of the table below, 0 at once.
        private static readonly string[] m_sz6124SlewRates = { "Immediate change", "0.1 mA/ms", "0.2 mA/ms", "0.5 mA/ms", "1 mA/ms", "2 mA/ms", "5 mA/ms", "10 mA/ms" };

        /// <summary>
        /// The 6124's eight codes, 0 to 7, are separate from the 4000/5000 slew codes and come
        /// straight from this table.
        /// </summary>
        public static int Get6124SlewRateTotal() { return m_sz6124SlewRates.Length; }
        /// <summary>
        /// Codes 8 and up give "Unknown".
        /// </summary>
        public static string Get6124SlewRateName(byte i_byCode) { return (i_byCode < m_sz6124SlewRates.Length) ? m_sz6124SlewRates[i_byCode] : "Unknown"; }
        #endregion

        #region calibration
        /// <summary>
        /// Calibration point names use the range entry's ends and unit, with the same 4022T code
        /// translation as the other 4000 lookups.
        /// </summary>
        public static string GetZeroCalibrationName(Adam4000Type i_type, byte i_byCode) { return Zero(Info(i_type, i_byCode)); }
        public static string GetZeroCalibrationName(Adam5000Type i_type, byte i_byCode) { return Zero(Info(i_byCode)); }
        public static string GetSpanCalibrationName(Adam4000Type i_type, byte i_byCode) { return Span(Info(i_type, i_byCode)); }
        public static string GetSpanCalibrationName(Adam5000Type i_type, byte i_byCode) { return Span(Info(i_byCode)); }

        /// <summary>Zero trims the output to the low end of its range (0 V, 0 mA or 4 mA).</summary>
        private static string Zero(AdamRangeInfo i_info) { return (i_info != null) ? i_info.Low.ToString() + " " + i_info.Unit : "Unknown"; }
        /// <summary>
        /// Joins the range's high end and its unit with a space; a code not found in the table
        /// gives "Unknown".
        /// </summary>
        private static string Span(AdamRangeInfo i_info) { return (i_info != null) ? i_info.High.ToString() + " " + i_info.Unit : "Unknown"; }
        #endregion
    }
}
