// Stand-in for an ADAM-6000/6200 Ethernet module (a device that is not on this machine): the
// range setting of its analog channels, "$AA7CiRrr" (a four-digit "rrrr" on an ADAM-6200),
// kept in Ranges, which "$AA8Ci" reads.
using System.Globalization;

namespace AdamEthernetModule
{
    public partial class EthernetModule
    {
        /// <summary>Sets the range of "7CiRrr" (the command's body after "$AA"); false for another command.</summary>
        private bool SetRange(string i_szBody)
        {
            int iR = i_szBody.IndexOf('R'), iCh;
            ushort usRange;
            if (!i_szBody.StartsWith("7C") || iR < 3
                || !int.TryParse(i_szBody.Substring(2, iR - 2), NumberStyles.HexNumber, null, out iCh)
                || !ushort.TryParse(i_szBody.Substring(iR + 1), NumberStyles.HexNumber, null, out usRange))
                return false;
            Ranges[iCh] = usRange;
            return true;
        }
    }
}
