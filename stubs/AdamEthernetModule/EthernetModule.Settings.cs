// Stand-in for an ADAM Ethernet I/O module (a device that is not on this machine): the network
// settings it keeps (Ethernet mode, IP address, subnet mask, gateway), which its search reply
// gives and the setup commands IP (0x0203) and Set (0x020B) change, and a change of its password
// (the old password, then the new one, written from register 62031), which it takes only with
// its present password. The stand-in stays on the address it was started on: a new IP address
// shows in the search reply, as the module would give it after its restart.
using System;
using System.Net;
using System.Text;

namespace AdamEthernetModule
{
    public partial class EthernetModule
    {
        // the network settings the search reply gives; null: the module's own address, mask
        // 255.0.0.0 and its own address as gateway
        public byte EthernetMode;
        public byte[] NetworkIP, SubnetMask, Gateway;
        public const int PASSWORD_CHANGE_REG = 62030;

        /// <summary>Puts the Ethernet mode (68), IP (80), mask (84) and gateway (88) into a basic search reply.</summary>
        private void PutNetworkSettings(byte[] io_byReply)
        {
            byte[] byOwn = IPAddress.Parse(IP).GetAddressBytes();
            io_byReply[68] = EthernetMode;
            Array.Copy(NetworkIP ?? byOwn, 0, io_byReply, 80, 4);
            Array.Copy(SubnetMask ?? new byte[] { 255, 0, 0, 0 }, 0, io_byReply, 84, 4);
            Array.Copy(Gateway ?? byOwn, 0, io_byReply, 88, 4);
        }

        /// <summary>Takes the settings a setup command for this module carries (IP and Set: the Ethernet mode and addresses, at the basic reply's offsets).</summary>
        private void TakeSetup(int i_iCode, byte[] i_byData)
        {
            if ((i_iCode != 0x0203 && i_iCode != 0x020B) || i_byData.Length < 92)
                return;
            EthernetMode = i_byData[68];
            NetworkIP = new byte[4];
            SubnetMask = new byte[4];
            Gateway = new byte[4];
            Array.Copy(i_byData, 80, NetworkIP, 0, 4);
            Array.Copy(i_byData, 84, SubnetMask, 0, 4);
            Array.Copy(i_byData, 88, Gateway, 0, 4);
        }

        /// <summary>
        /// A write of i_iCount registers from 62031: the old password and the new one, each in
        /// half of them (ASCII, NUL-padded); the new one is taken when the old one is the
        /// module's password.
        /// </summary>
        private bool ChangePassword(byte[] i_byPdu, int i_iCount)
        {
            int iLength = 2 * (i_iCount / 2);
            if (!IsPassword(i_byPdu, 6, iLength))
                return false;
            Password = Encoding.ASCII.GetString(i_byPdu, 6 + iLength, iLength).TrimEnd('\0');
            return true;
        }
    }
}
