/*
 * Looks up analog range codes in fixed tables to get a range's display name, unit, number format
 * and ends, and scales raw counts into those units. A caller picks AiByte or AoByte for one-byte
 * codes and Word for two-byte codes, looks an entry up with Find by code or FindName by display
 * name, and passes the result to Name, Unit, Format, HighLow or Scale. These helpers take a null
 * result and give fixed fallbacks, so a failed lookup never throws there. Io maps each module type
 * enum to its channel totals, with all zeros for a type it does not list.
 */
using System;
using System.Collections.Generic;

namespace Advantech.Adam
{
    /// <summary>
    /// One input or output range: its code, the name that the pages show and look codes up by,
    /// its unit, its low and high end, and the number format of its values.
    /// </summary>
    internal class AdamRangeInfo
    {
        /// <summary>
        /// A one-byte code from AiByte or AoByte sits in the low byte, so the table passed to a
        /// lookup decides which code scheme applies.
        /// </summary>
        public ushort Code;
        /// <summary>
        /// FindName compares this text exactly, so changing a name here changes which lookups
        /// succeed.
        /// </summary>
        public string Name;
        /// <summary>
        /// Empty for the counter ranges, which have no unit.
        /// </summary>
        public string Unit;
        /// <summary>
        /// Low and High are the range ends in Unit; for the 4~20 mA ranges Low is 4, so a raw count
        /// of 0 maps to 4 mA, not 0.
        /// </summary>
        public float Low;
        public float High;
        /// <summary>
        /// A custom numeric format string with a positive and a negative section, as R builds it,
        /// for example "0.00;-0.00".
        /// </summary>
        public string Format;

        /// <summary>
        /// Stores the values as given; nothing checks that Low is below High.
        /// </summary>
        public AdamRangeInfo(ushort i_usCode, string i_szName, string i_szUnit, float i_fLow, float i_fHigh, string i_szFormat)
        {
            Code = i_usCode;
            Name = i_szName;
            Unit = i_szUnit;
            Low = i_fLow;
            High = i_fHigh;
            Format = i_szFormat;
        }

        /// <summary>
        /// Scales a raw count linearly: 0 is the low end, i_iFullScale the high end. For example
        /// 32768 of 65535 in +/- 10 V gives 0.0002 V.
        /// </summary>
        public float Scale(long i_lRaw, long i_lFullScale)
        {
            // A zero full scale would divide by zero and a negative one would flip the range, so
            // the low end is returned instead.
            if (i_lFullScale <= 0)
                return Low;
            // Works in double and rounds once to float; a raw count outside 0 to full scale is not
            // clamped and gives a value beyond Low or High. In 4~20 mA with full scale 65535, raw
            // 32768 gives 4 + 16 * 0.50001 = 12.0001 mA.
            return (float)(Low + (High - Low) * (double)i_lRaw / i_lFullScale);
        }
    }

    /// <summary>
    /// The range tables of the analog channels, and the channel totals of each module.
    /// Serial (ADAM-4000, ADAM-500), ADAM-5000 and the first ADAM-6000 modules carry 1-byte
    /// range codes (input and output codes are separate tables: 0x30 to 0x32 are the output codes
    /// 0~20 mA, 4~20 mA and 0~10 V); APAX, ADAM-6200/6100 and newer modules carry 2-byte codes,
    /// one table for inputs and outputs: 0x01xx for voltage (0x014x volts), 0x018x for current,
    /// 0x01Cx for counter modes, 0x02xx thermocouples, 0x03xx RTDs, 0x04xx thermocouples (CJC) and thermistors.
    /// </summary>
    internal static class AdamRanges
    {
        // name, unit, format and ends of a range; those of no range for a code no table holds
        internal static string Name(AdamRangeInfo i_info) { return (i_info != null) ? i_info.Name : "Unknown"; }
        internal static string Unit(AdamRangeInfo i_info) { return (i_info != null) ? i_info.Unit : ""; }
        /// <summary>
        /// The fallback format equals what R builds from "0.000": three decimals with a minus sign.
        /// </summary>
        internal static string Format(AdamRangeInfo i_info) { return (i_info != null) ? i_info.Format : "0.000;-0.000"; }

        /// <summary>
        /// The high end comes first, then the low, the reverse of the Low and High fields; with no
        /// range both are 0.
        /// </summary>
        internal static void HighLow(AdamRangeInfo i_info, out float o_fHigh, out float o_fLow)
        {
            o_fHigh = (i_info != null) ? i_info.High : 0F;
            o_fLow = (i_info != null) ? i_info.Low : 0F;
        }

        /// <summary>
        /// With no range the result is 0, whatever the raw count.
        /// </summary>
        internal static float Scale(AdamRangeInfo i_info, long i_lRaw, long i_lFull)
        {
            return (i_info != null) ? i_info.Scale(i_lRaw, i_lFull) : 0F;
        }

        /// <summary>
        /// Builds a table entry and appends a negative section to the format: "0.00" becomes
        /// "0.00;-0.00", so -3.456 shows as "-3.46".
        /// </summary>
        private static AdamRangeInfo R(int i_iCode, string i_szName, string i_szUnit, float i_fLow, float i_fHigh, string i_szFormat)
        {
            // the negative numbers' section after ';' (the ADAM-4011/4012 page pads each to send a limit)
            return new AdamRangeInfo((ushort)i_iCode, i_szName, i_szUnit, i_fLow, i_fHigh, i_szFormat + ";-" + i_szFormat);
        }

        /// <summary>
        /// Searched by linear scan, so order matters only for names that occur twice: "+/- 1 V" is
        /// both 0x04 and 0x0A, "+/- 500 mV" is 0x03 and 0x0B, "+/- 20 mA" is 0x06 and 0x0D, and
        /// FindName always returns the first. Codes with no entry, such as 0x19 to 0x1F, make Find
        /// return null.
        /// </summary>
        public static readonly AdamRangeInfo[] AiByte = new AdamRangeInfo[]
        {
            R(0x00, "+/- 15 mV", "mV", -15F, 15F, "0.000"),
            R(0x01, "+/- 50 mV", "mV", -50F, 50F, "0.000"),
            R(0x02, "+/- 100 mV", "mV", -100F, 100F, "0.00"),
            R(0x03, "+/- 500 mV", "mV", -500F, 500F, "0.0"),
            R(0x04, "+/- 1 V", "V", -1F, 1F, "0.0000"),
            R(0x05, "+/- 2.5 V", "V", -2.5F, 2.5F, "0.0000"),
            R(0x06, "+/- 20 mA", "mA", -20F, 20F, "0.000"),
            R(0x07, "4~20 mA", "mA", 4F, 20F, "0.000"),
            R(0x08, "+/- 10 V", "V", -10F, 10F, "0.000"),
            R(0x09, "+/- 5 V", "V", -5F, 5F, "0.0000"),
            R(0x0A, "+/- 1 V", "V", -1F, 1F, "0.0000"),
            R(0x0B, "+/- 500 mV", "mV", -500F, 500F, "0.0"),
            R(0x0C, "+/- 150 mV", "mV", -150F, 150F, "0.00"),
            R(0x0D, "+/- 20 mA", "mA", -20F, 20F, "0.000"),
            R(0x0E, "T/C J 0~760 'C", "'C", 0F, 760F, "0.0"),
            R(0x0F, "T/C K 0~1370 'C", "'C", 0F, 1370F, "0.0"),
            R(0x10, "T/C T -100~400 'C", "'C", -100F, 400F, "0.0"),
            R(0x11, "T/C E 0~1000 'C", "'C", 0F, 1000F, "0.0"),
            R(0x12, "T/C R 500~1750 'C", "'C", 500F, 1750F, "0.0"),
            R(0x13, "T/C S 500~1750 'C", "'C", 500F, 1750F, "0.0"),
            R(0x14, "T/C B 500~1800 'C", "'C", 500F, 1800F, "0.0"),
            R(0x15, "0~20 mA", "mA", 0F, 20F, "0.000"),
            R(0x16, "0~10 V", "V", 0F, 10F, "0.000"),
            R(0x17, "0~5 V", "V", 0F, 5F, "0.0000"),
            R(0x18, "T/C N -200~1300 'C", "'C", -200F, 1300F, "0.0"),
            R(0x20, "Pt100 -100~100 'C", "'C", -100F, 100F, "0.00"),
            R(0x21, "Pt100 0~100 'C", "'C", 0F, 100F, "0.00"),
            R(0x22, "Pt100 0~200 'C", "'C", 0F, 200F, "0.00"),
            R(0x23, "Pt100 0~600 'C", "'C", 0F, 600F, "0.0"),
            R(0x24, "Pt100(JIS) -100~100 'C", "'C", -100F, 100F, "0.00"),
            R(0x25, "Pt100(JIS) 0~100 'C", "'C", 0F, 100F, "0.00"),
            R(0x26, "Pt100(JIS) 0~200 'C", "'C", 0F, 200F, "0.00"),
            R(0x27, "Pt100(JIS) 0~600 'C", "'C", 0F, 600F, "0.0"),
            R(0x28, "Ni -80~100 'C", "'C", -80F, 100F, "0.00"),
            R(0x29, "Ni 0~100 'C", "'C", 0F, 100F, "0.00"),
            R(0x2A, "Pt1000 -40~160 'C", "'C", -40F, 160F, "0.00"),
            R(0x2B, "Balco500 -30~120 'C", "'C", -30F, 120F, "0.00"),
            R(0x2C, "Ni604 -80~100 'C", "'C", -80F, 100F, "0.00"),
            R(0x30, "Thermistor 3K 0~100 'C", "'C", 0F, 100F, "0.00"),
            R(0x31, "Thermistor 10K 0~100 'C", "'C", 0F, 100F, "0.00"),
            R(0x32, "Thermistor 3K 32~212 'F", "'F", 32F, 212F, "0.00"),
            R(0x33, "Thermistor 10K 32~212 'F", "'F", 32F, 212F, "0.00"),
            R(0x36, "Pt100 -60~280 'C", "'C", -60F, 280F, "0.00"),
        };

        /// <summary>
        /// Its codes 0x30 to 0x33 are also thermistor codes in AiByte, so the table must match the
        /// channel's direction: Find(AiByte, 0x30) gives "Thermistor 3K 0~100 'C", while
        /// Find(AoByte, 0x30) gives "0~20 mA".
        /// </summary>
        public static readonly AdamRangeInfo[] AoByte = new AdamRangeInfo[]
        {
            R(0x30, "0~20 mA", "mA", 0F, 20F, "0.000"),
            R(0x31, "4~20 mA", "mA", 4F, 20F, "0.000"),
            R(0x32, "0~10 V", "V", 0F, 10F, "0.000"),
            R(0x33, "+/- 10 V", "V", -10F, 10F, "0.000"),
            R(0x34, "0~5 V", "V", 0F, 5F, "0.000"),
            R(0x35, "+/- 5 V", "V", -5F, 5F, "0.000"),
        };

        /// <summary>
        /// Holds input and output codes together, and code 0x0144 has no entry. The counter entries
        /// run from 0 to 4294967295, the largest 32-bit unsigned count, with the whole-number
        /// format "0".
        /// </summary>
        public static readonly AdamRangeInfo[] Word = new AdamRangeInfo[]
        {
            R(0x0101, "+/- 15 mV", "mV", -15F, 15F, "0.000"),
            R(0x0102, "+/- 50 mV", "mV", -50F, 50F, "0.000"),
            R(0x0103, "+/- 150 mV", "mV", -150F, 150F, "0.00"),
            R(0x0104, "+/- 500 mV", "mV", -500F, 500F, "0.0"),
            R(0x0105, "0~150 mV", "mV", 0F, 150F, "0.00"),
            R(0x0106, "0~500 mV", "mV", 0F, 500F, "0.0"),
            R(0x0140, "+/- 1 V", "V", -1F, 1F, "0.0000"),
            R(0x0141, "0~1 V", "V", 0F, 1F, "0.0000"),
            R(0x0142, "+/- 5 V", "V", -5F, 5F, "0.0000"),
            R(0x0143, "+/- 10 V", "V", -10F, 10F, "0.000"),
            R(0x0145, "0~20 V", "V", 0F, 20F, "0.000"),
            R(0x0146, "+/- 2.5 V", "V", -2.5F, 2.5F, "0.0000"),
            R(0x0147, "0~5 V", "V", 0F, 5F, "0.0000"),
            R(0x0148, "0~10 V", "V", 0F, 10F, "0.000"),
            R(0x0180, "4~20 mA", "mA", 4F, 20F, "0.000"),
            R(0x0181, "+/- 20 mA", "mA", -20F, 20F, "0.000"),
            R(0x0182, "0~20 mA", "mA", 0F, 20F, "0.000"),
            R(0x01C0, "Up/Down Counter", "", 0F, 4294967295F, "0"),
            R(0x01C1, "Pulse/Dir Counter", "", 0F, 4294967295F, "0"),
            R(0x01C2, "Up Counter", "", 0F, 4294967295F, "0"),
            R(0x01C3, "Frequency", "Hz", 0F, 100000F, "0"),
            R(0x01C4, "AB-1X Counter", "", 0F, 4294967295F, "0"),
            R(0x01C5, "AB-2X Counter", "", 0F, 4294967295F, "0"),
            R(0x01C6, "AB-4X Counter", "", 0F, 4294967295F, "0"),
            R(0x0200, "T/C J 0~760 'C", "'C", 0F, 760F, "0.0"),
            R(0x0201, "T/C K 0~1370 'C", "'C", 0F, 1370F, "0.0"),
            R(0x0202, "T/C T -100~400 'C", "'C", -100F, 400F, "0.0"),
            R(0x0203, "T/C E 0~1000 'C", "'C", 0F, 1000F, "0.0"),
            R(0x0204, "T/C R 500~1750 'C", "'C", 500F, 1750F, "0.0"),
            R(0x0205, "T/C S 500~1750 'C", "'C", 500F, 1750F, "0.0"),
            R(0x0206, "T/C B 500~1800 'C", "'C", 500F, 1800F, "0.0"),
            R(0x0207, "T/C N -200~1300 'C", "'C", -200F, 1300F, "0.0"),
            R(0x0300, "Pt100 -200~850 'C", "'C", -200F, 850F, "0.0"),
            R(0x0301, "Pt100 -100~100 'C", "'C", -100F, 100F, "0.00"),
            R(0x0302, "Pt100 0~100 'C", "'C", 0F, 100F, "0.00"),
            R(0x0303, "Pt100 0~200 'C", "'C", 0F, 200F, "0.00"),
            R(0x0304, "Pt100 0~400 'C", "'C", 0F, 400F, "0.0"),
            R(0x0305, "Pt100 -50~150 'C", "'C", -50F, 150F, "0.00"),
            R(0x0310, "Pt1000 -40~160 'C", "'C", -40F, 160F, "0.00"),
            R(0x0320, "Balco500 -30~120 'C", "'C", -30F, 120F, "0.00"),
            R(0x0330, "Ni518 -80~100 'C", "'C", -80F, 100F, "0.00"),
            R(0x0331, "Ni518 0~100 'C", "'C", 0F, 100F, "0.00"),
            R(0x0400, "Thermistor 3K 0~100 'C", "'C", 0F, 100F, "0.00"),
            R(0x0401, "T/C J -210~1200 'C", "'C", -210F, 1200F, "0.0"),
            R(0x0421, "T/C K -270~1372 'C", "'C", -270F, 1372F, "0.0"),
            R(0x0441, "T/C T -270~400 'C", "'C", -270F, 400F, "0.0"),
            R(0x0461, "T/C E -270~1000 'C", "'C", -270F, 1000F, "0.0"),
            R(0x0481, "T/C R -50~1768 'C", "'C", -50F, 1768F, "0.0"),
            R(0x04A1, "T/C S -50~1768 'C", "'C", -50F, 1768F, "0.0"),
            R(0x04C1, "T/C B 0~1820 'C", "'C", 0F, 1820F, "0.0"),
        };

        /// <summary>
        /// Returns the first entry whose code equals i_iCode, or null: Find(Word, 0x0143) gives
        /// "+/- 10 V", and Find(Word, 0x0144) gives null, which Name turns into "Unknown". A code
        /// below 0 or above 0xFFFF never matches a ushort Code.
        /// </summary>
        public static AdamRangeInfo Find(AdamRangeInfo[] i_table, int i_iCode)
        {
            foreach (AdamRangeInfo info in i_table)
            {
                if (info.Code == i_iCode)
                    return info;
            }
            return null;
        }

        /// <summary>
        /// An exact, case-sensitive match on the display name where the first entry wins; a name
        /// written with different spacing, such as "+/-10 V", returns null.
        /// </summary>
        public static AdamRangeInfo FindName(AdamRangeInfo[] i_table, string i_szName)
        {
            foreach (AdamRangeInfo info in i_table)
            {
                if (info.Name == i_szName)
                    return info;
            }
            return null;
        }

        /// <summary>
        /// A shared empty array; with no elements, nothing a caller does can alter its contents.
        /// </summary>
        public static readonly byte[] None = new byte[0];

        #region channel totals
        /// <summary>Channel totals of a module: AI, AO, DI, DO, counters, relays (of the DO).</summary>
        public struct IoTotal
        {
            /// <summary>
            /// Relay counts how many of the Do channels are relays, so in every listed entry Relay
            /// is either 0 or equal to Do; Cnt is counted apart from Di and Do.
            /// </summary>
            public int Ai, Ao, Di, Do, Cnt, Relay;
            /// <summary>
            /// Arguments follow the summary's order: IoTotal(1, 0, 1, 2, 1, 0) means one AI, one
            /// DI, two DO and one counter.
            /// </summary>
            public IoTotal(int ai, int ao, int di, int dout, int cnt, int relay)
            {
                Ai = ai; Ao = ao; Di = di; Do = dout; Cnt = cnt; Relay = relay;
            }
        }

        /// <summary>
        /// Stacked case labels share one total, so Adam4011, Adam4011D and Adam4012 report the same
        /// counts; any type not listed, including an enum member added later, falls to default and
        /// gets all zeros.
        /// </summary>
        public static IoTotal Io(Adam4000Type i_type)
        {
            switch (i_type)
            {
                case Adam4000Type.Adam4011: case Adam4000Type.Adam4011D:
                case Adam4000Type.Adam4012: return new IoTotal(1, 0, 1, 2, 1, 0);
                case Adam4000Type.Adam4013: return new IoTotal(1, 0, 0, 0, 0, 0);
                case Adam4000Type.Adam4015: case Adam4000Type.Adam4015T: case Adam4000Type.Adam4115: return new IoTotal(6, 0, 0, 0, 0, 0);
                case Adam4000Type.Adam4016: return new IoTotal(1, 1, 0, 4, 0, 0);
                case Adam4000Type.Adam4017: case Adam4000Type.Adam4017P: case Adam4000Type.Adam4018:
                case Adam4000Type.Adam4018P: case Adam4000Type.Adam4018M: case Adam4000Type.Adam4019:
                case Adam4000Type.Adam4019P: case Adam4000Type.Adam4117: case Adam4000Type.Adam4118: return new IoTotal(8, 0, 0, 0, 0, 0);
                case Adam4000Type.Adam4021: return new IoTotal(0, 1, 0, 0, 0, 0);
                case Adam4000Type.Adam4022T: return new IoTotal(4, 2, 2, 2, 0, 0);
                case Adam4000Type.Adam4024: return new IoTotal(0, 4, 4, 0, 0, 0);
                case Adam4000Type.Adam4050: return new IoTotal(0, 0, 7, 8, 0, 0);
                case Adam4000Type.ADAM4050I: return new IoTotal(0, 0, 7, 8, 0, 0);
                case Adam4000Type.Adam4051: return new IoTotal(0, 0, 16, 0, 0, 0);
                case Adam4000Type.Adam4052: case Adam4000Type.ADAM4052I: return new IoTotal(0, 0, 8, 0, 0, 0);
                case Adam4000Type.Adam4053: return new IoTotal(0, 0, 16, 0, 0, 0);
                case Adam4000Type.Adam4055: return new IoTotal(0, 0, 8, 8, 0, 0);
                case Adam4000Type.Adam4056S: case Adam4000Type.Adam4056SO: return new IoTotal(0, 0, 0, 12, 0, 0);
                case Adam4000Type.Adam4060: return new IoTotal(0, 0, 0, 4, 0, 4);
                case Adam4000Type.Adam4062: return new IoTotal(0, 0, 0, 2, 0, 2);
                case Adam4000Type.Adam4064: return new IoTotal(0, 0, 0, 5, 0, 5);
                case Adam4000Type.Adam4068: return new IoTotal(0, 0, 0, 8, 0, 8);
                case Adam4000Type.Adam4069: return new IoTotal(0, 0, 0, 8, 0, 8);
                case Adam4000Type.Adam4080: case Adam4000Type.Adam4080D: return new IoTotal(0, 0, 0, 2, 2, 0);
                case Adam4000Type.Adam4150: return new IoTotal(0, 0, 7, 8, 7, 0);  // its inputs count: a counter an input
                case Adam4000Type.Adam4168: return new IoTotal(0, 0, 0, 8, 0, 8);
                default: return new IoTotal();
            }
        }

        /// <summary>
        /// Uses the same scheme: Adam5081, for example, reports four DO and eight counters, and an
        /// unlisted type gets all zeros.
        /// </summary>
        public static IoTotal Io(Adam5000Type i_type)
        {
            switch (i_type)
            {
                case Adam5000Type.Adam5013: return new IoTotal(3, 0, 0, 0, 0, 0);
                case Adam5000Type.Adam5017: case Adam5000Type.Adam5017P: case Adam5000Type.Adam5017H:
                case Adam5000Type.Adam5017UH: return new IoTotal(8, 0, 0, 0, 0, 0);
                case Adam5000Type.Adam5018: case Adam5000Type.Adam5018P: return new IoTotal(7, 0, 0, 0, 0, 0);
                case Adam5000Type.Adam5024: return new IoTotal(0, 4, 0, 0, 0, 0);
                case Adam5000Type.Adam5050: return new IoTotal(0, 0, 16, 16, 0, 0);
                case Adam5000Type.Adam5051: return new IoTotal(0, 0, 16, 0, 0, 0);
                case Adam5000Type.Adam5052: return new IoTotal(0, 0, 8, 0, 0, 0);
                case Adam5000Type.Adam5053: return new IoTotal(0, 0, 32, 0, 0, 0);
                case Adam5000Type.Adam5055: return new IoTotal(0, 0, 8, 8, 0, 0);
                case Adam5000Type.Adam5056: return new IoTotal(0, 0, 0, 16, 0, 0);
                case Adam5000Type.Adam5057: return new IoTotal(0, 0, 0, 32, 0, 0);
                case Adam5000Type.Adam5060: return new IoTotal(0, 0, 0, 6, 0, 6);
                case Adam5000Type.Adam5068: return new IoTotal(0, 0, 0, 8, 0, 8);
                case Adam5000Type.Adam5069: return new IoTotal(0, 0, 0, 8, 0, 8);
                case Adam5000Type.Adam5080: return new IoTotal(0, 0, 0, 0, 4, 0);
                case Adam5000Type.Adam5081: return new IoTotal(0, 0, 0, 4, 8, 0);
                default: return new IoTotal();
            }
        }

        /// <summary>
        /// Uses the same scheme: Adam6051 and Adam6051W report twelve DI, two DO and two counters,
        /// while Adam6050 has six DO and no counters.
        /// </summary>
        public static IoTotal Io(Adam6000Type i_type)
        {
            switch (i_type)
            {
                case Adam6000Type.Adam6015: case Adam6000Type.Adam6315: return new IoTotal(7, 0, 0, 0, 0, 0);
                case Adam6000Type.Adam6017: case Adam6000Type.Adam6317: return new IoTotal(8, 0, 0, 2, 0, 0);
                case Adam6000Type.Adam6018: case Adam6000Type.Adam6018P: return new IoTotal(8, 0, 0, 8, 0, 0);
                case Adam6000Type.Adam6022: return new IoTotal(2, 2, 2, 2, 0, 0);
                case Adam6000Type.Adam6024: case Adam6000Type.Adam6024D: return new IoTotal(6, 2, 2, 2, 0, 0);
                case Adam6000Type.Adam6050: case Adam6000Type.Adam6050W: case Adam6000Type.Adam6350: return new IoTotal(0, 0, 12, 6, 0, 0);
                case Adam6000Type.Adam6051: case Adam6000Type.Adam6051W: return new IoTotal(0, 0, 12, 2, 2, 0);
                case Adam6000Type.Adam6052: return new IoTotal(0, 0, 8, 8, 0, 0);
                case Adam6000Type.Adam6055: return new IoTotal(0, 0, 18, 0, 0, 0);
                case Adam6000Type.Adam6060: case Adam6000Type.Adam6060W: return new IoTotal(0, 0, 6, 6, 0, 6);
                case Adam6000Type.Adam6066: case Adam6000Type.Adam6366: return new IoTotal(0, 0, 6, 6, 0, 6);
                case Adam6000Type.Adam16360: return new IoTotal(0, 0, 6, 6, 0, 6);
                case Adam6000Type.Adam6217: case Adam6000Type.Adam6218: return new IoTotal(8, 0, 0, 0, 0, 0);
                case Adam6000Type.Adam6222: return new IoTotal(0, 2, 0, 0, 0, 0);
                case Adam6000Type.Adam6224: return new IoTotal(0, 4, 4, 0, 0, 0);
                case Adam6000Type.Adam6250: return new IoTotal(0, 0, 8, 7, 0, 0);
                case Adam6000Type.Adam6251: return new IoTotal(0, 0, 16, 0, 0, 0);
                case Adam6000Type.Adam6256: return new IoTotal(0, 0, 0, 16, 0, 0);
                case Adam6000Type.Adam6260: return new IoTotal(0, 0, 0, 6, 0, 6);
                case Adam6000Type.Adam6265: return new IoTotal(0, 0, 0, 8, 0, 8);
                case Adam6000Type.Adam6266: case Adam6000Type.Adam6266H: return new IoTotal(0, 0, 4, 4, 0, 4);
                case Adam6000Type.Adam6268: return new IoTotal(0, 0, 0, 8, 0, 8);
                default: return new IoTotal();
            }
        }

        /// <summary>
        /// Adam500_518 and ADAM518 have the same value as Adam518, so they match too; Non and any
        /// other value give zeros.
        /// </summary>
        public static IoTotal Io(Adam500Type i_type)
        {
            return (i_type == Adam500Type.Adam518) ? new IoTotal(8, 0, 0, 0, 0, 0) : new IoTotal();
        }

        /// <summary>
        /// Adam250 and Adam250PN share one total of eight DI and eight DO; Non gives zeros.
        /// </summary>
        public static IoTotal Io(Adam200Type i_type)
        {
            return (i_type == Adam200Type.Adam250 || i_type == Adam200Type.Adam250PN) ? new IoTotal(0, 0, 8, 8, 0, 0) : new IoTotal();
        }
        #endregion
    }
}
