// Stand-in for an ADAM-6000/6200 Ethernet module (a device that is not on this machine): the
// range setting of its analog channels, "$AA7CiRrr" (a four-digit "rrrr" on an ADAM-6200),
// kept in Ranges, which "$AA8Ci" reads; its outputs' ("$AA7OCiRrr", "$AA8OCi") in AoRanges.
using System.Collections.Generic;
using System.Globalization;

namespace AdamEthernetModule
{
    public partial class EthernetModule
    {
        public readonly Dictionary<int, ushort> AoRanges = new Dictionary<int, ushort>();

        /// <summary>The ranges a "7C"/"8C" body is kept in: AoRanges for an output's ("7OC"/"8OC"), whose "O" it drops.</summary>
        private Dictionary<int, ushort> RangesOf(ref string io_szBody)
        {
            if (io_szBody.Length < 3 || io_szBody[1] != 'O' || io_szBody[2] != 'C')
                return Ranges;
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
