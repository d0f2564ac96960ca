// Part of the Ethernet module stand-in (see EthernetModule.cs; a device that is not on this
// machine): as a WISE module (device ID 56h or 6Ah-6Ch, e.g. --type 6A50), the search's wireless
// (0x0040) and Wi-Fi mode (0x0041) replies. It is in infrastructure mode, joined to the access
// point its SSID names (--ssid, "AP-1" from its start), which both replies give (the wireless
// reply as its initial and present SSID), and the Wi-Fi mode reply its own access point's SSID
// (its name and the last three bytes of its MAC). Its site survey ("%01GETAPNUM", "%01GETAPINF00")
// finds that access point from its start (PutWirelessSettings): on channel 6, without WEP, at
// 100 %, MAC 02-00-00-00-00-01.
using System;
using System.Text;

namespace AdamEthernetModule
{
    public partial class EthernetModule
    {
        public string Ssid = "AP-1";
        private const int AP_CHANNEL = 6;
        // its wireless region (1, the region list's first)
        private const int WIRELESS_REGION = 1;

        private bool IsWise
        {
            get { return Array.IndexOf(new[] { "56", "6A", "6B", "6C" }, (ModuleName.Substring(ModuleName.IndexOf('-') + 1) + "0000").Substring(0, 2).ToUpperInvariant()) >= 0; }
        }

        private void PutWirelessSettings()
        {
            if (!IsWise)
                return;
            lock (Settings)
                if (!Settings.ContainsKey("%GETAPNUM"))
                {
                    Settings["%GETAPNUM"] = "01";
                    Settings["%GETAPINF00"] = "020000000001" + AP_CHANNEL.ToString("X02") + "00" + 100.ToString("X02") + Ssid;
                }
        }

        /// <summary>The wireless or Wi-Fi mode reply (i_iCode 0x0040, 0x0041) on the search reply's header; null when it is no WISE module.</summary>
        private byte[] AnswerWireless(int i_iCode, byte[] i_byReply)
        {
            if (!IsWise)
                return null;
            byte[] bySsid = Encoding.ASCII.GetBytes(Ssid.Length > 32 ? Ssid.Substring(0, 32) : Ssid);
            byte[] byReply = i_byReply;
            Array.Resize(ref byReply, i_iCode == 0x0040 ? 420 : 292);
            if (i_iCode == 0x0040)
            {
                // the initial SSID (length at 60, text from 61), the channel (97) and the present SSID (99, 100)
                byReply[60] = byReply[99] = (byte)bySsid.Length;
                byReply[97] = WirelessChannel;
                Array.Copy(bySsid, 0, byReply, 61, bySsid.Length);
                Array.Copy(bySsid, 0, byReply, 100, bySsid.Length);
                return byReply;
            }
            // mode 0 (infrastructure) at 56, its SSID (57, 58), the access point mode's SSID (173, 174), its region (272) and channel (273)
            byte[] byApSsid = Encoding.ASCII.GetBytes(ModuleName + "_" + BitConverter.ToString(Mac, 3).Replace("-", ""));
            byReply[57] = (byte)bySsid.Length;
            Array.Copy(bySsid, 0, byReply, 58, bySsid.Length);
            byReply[173] = (byte)byApSsid.Length;
            Array.Copy(byApSsid, 0, byReply, 174, byApSsid.Length);
            byReply[272] = WIRELESS_REGION;
            byReply[273] = WirelessChannel;
            return byReply;
        }
    }
}
