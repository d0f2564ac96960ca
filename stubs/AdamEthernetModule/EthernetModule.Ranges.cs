// Stand-in for an ADAM-6000/6200 Ethernet module (a device that is not on this machine): the
// range setting of its analog channels, "$AA7CiRrr" (a four-digit "rrrr" on an ADAM-6200),
// kept in Ranges, which "$AA8Ci" reads; its outputs' ("$AA7OCiRrr", "$AA8OCi") in AoRanges. An
// ADAM-6015/6017/6018 from firmware 5 holds two-byte codes (a 6217, 6218, 6315 or 6317 at any
// firmware), before it one-byte codes (as a 6024), its channels and its average channel 8 from its
// start the first range of its list (its channels enabled), a 6024's or 6224's outputs the first of
// theirs (PutFreshRanges), unless --range, --channel-mask or --ao-range gives another.
// An ADAM-518E's moving average sample counts, one a channel, its thermocouple mode and burnout
// value and detection (Answer518E).
using System.Collections.Generic;
using System.Globalization;

namespace AdamEthernetModule
{
    public partial class EthernetModule
    {
        public readonly Dictionary<int, ushort> AoRanges = new Dictionary<int, ushort>();
        // the first two-byte range of a firmware 5 module's list: Pt100 -100~100 'C, 4~20 mA, T/C J 0~760 'C, +/- 10 V, 0~1 V, Pt100 -100~100 'C, 4~20 mA
        private static readonly Dictionary<string, ushort> s_freshWordRanges = new Dictionary<string, ushort> { { "6015", 0x0301 }, { "6017", 0x0180 }, { "6018", 0x0200 }, { "6217", 0x0143 }, { "6218", 0x0141 }, { "6315", 0x0301 }, { "6317", 0x0180 } };
        // the first one-byte range of the list before firmware 5 (a 6024's at any): Pt100 -100~100 'C, 4~20 mA, T/C J 0~760 'C, 4~20 mA
        private static readonly Dictionary<string, ushort> s_freshByteRanges = new Dictionary<string, ushort> { { "6015", 0x20 }, { "6017", 0x07 }, { "6018", 0x0E }, { "6024", 0x07 } };
        // the first range of an output's list: 0~20 mA (one byte on a 6024, two on a 6224)
        private static readonly Dictionary<string, ushort> s_freshAoRanges = new Dictionary<string, ushort> { { "6024", 0x30 }, { "6224", 0x0182 } };

        private void PutFreshRanges()
        {
            ushort usRange;
            for (int i = 0; i < 4 && s_freshAoRanges.TryGetValue(ModuleName, out usRange); i++)
                if (!AoRanges.ContainsKey(i))
                    AoRanges[i] = usRange;
            if (((FirmwareBytes()[1] < 5 && ModuleName.StartsWith("60")) || !s_freshWordRanges.TryGetValue(ModuleName, out usRange))
                && !s_freshByteRanges.TryGetValue(ModuleName, out usRange))
                return;
            for (int i = 0; i < 9; i++)
                if (!Ranges.ContainsKey(i))
                    Ranges[i] = usRange;
            // and its channels enabled, where --channel-mask names none
            if (ChannelMask == 0)
                ChannelMask = 0xFF;
        }

        // an ADAM-518E's moving average sample count of each channel, 0 (none) from its start
        public readonly ushort[] MovingAverages = new ushort[8];

        /// <summary>
        /// An ADAM-518E's settings (the command's body after "$AA"): its moving averages, "V" gives
        /// every channel's count, four hex digits a channel, "VCi" channel i's, "V(data)" and
        /// "VCinnnn" set them; its thermocouple mode "T", burnout value "U" and burnout detection "B",
        /// one hex digit each in Settings, set by "Tm", "Um" and "Bb" (from its start 0, 0 down scale
        /// and 1 on, as the serial 518's); a set answers "!AA"; null for another command or module.
        /// </summary>
        private string Answer518E(string i_szBody, string i_szAddr)
        {
            if (!ModuleName.EndsWith("518") || i_szBody.Length == 0)
                return null;
            string szReply = "!" + i_szAddr;
            if ("TUB".IndexOf(i_szBody[0]) >= 0 && i_szBody.Length <= 2)
                lock (Settings)
                {
                    string szKey = i_szBody.Substring(0, 1), szValue;
                    if (!Settings.TryGetValue(szKey, out szValue))
                        szValue = szKey == "B" ? "1" : "0";
                    if (i_szBody.Length == 2)
                        Settings[szKey] = i_szBody.Substring(1);
                    else
                        szReply += szValue;
                    return szReply;
                }
            if (i_szBody[0] != 'V')
                return null;
            lock (MovingAverages)
            {
                if (i_szBody == "V")
                    foreach (ushort usCount in MovingAverages)
                        szReply += usCount.ToString("X04");
                else if (i_szBody.Length == 3 && i_szBody[1] == 'C')
                    szReply += MovingAverages[int.Parse(i_szBody.Substring(2), NumberStyles.HexNumber)].ToString("X04");
                else if (i_szBody.Length == 7 && i_szBody[1] == 'C')
                    MovingAverages[int.Parse(i_szBody.Substring(2, 1), NumberStyles.HexNumber)] = ushort.Parse(i_szBody.Substring(3), NumberStyles.HexNumber);
                else if (i_szBody.Length == 1 + 4 * MovingAverages.Length)
                    for (int i = 0; i < MovingAverages.Length; i++)
                        MovingAverages[i] = ushort.Parse(i_szBody.Substring(1 + 4 * i, 4), NumberStyles.HexNumber);
                else
                    return null;
            }
            return szReply;
        }

        /// <summary>The ranges a "7C"/"8C" body is kept in (a 6217's/6218's channel 8 as it averages, PutAverageRange): AoRanges for an output's ("7OC"/"8OC"), whose "O" it drops.</summary>
        private Dictionary<int, ushort> RangesOf(ref string io_szBody)
        {
            if (io_szBody.Length < 3 || io_szBody[1] != 'O' || io_szBody[2] != 'C')
            {
                PutAverageRange();
                return Ranges;
            }
            io_szBody = io_szBody.Remove(1, 1);
            return AoRanges;
        }

        /// <summary>Sets the range of "7CiRrr" (the command's body after "$AA"); false for another command.</summary>
        private bool SetRange(string i_szBody)
        {
            Dictionary<int, ushort> ranges = RangesOf(ref i_szBody);
            int iR = i_szBody.IndexOf('R'), iCh;
            ushort usRange;
            if (!i_szBody.StartsWith("7C") || iR < 3
                || !int.TryParse(i_szBody.Substring(2, iR - 2), NumberStyles.HexNumber, null, out iCh)
                || !ushort.TryParse(i_szBody.Substring(iR + 1), NumberStyles.HexNumber, null, out usRange))
                return false;
            ranges[iCh] = usRange;
            return true;
        }
    }
}
