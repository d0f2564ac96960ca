// Stand-in for an ADAM Ethernet I/O module (a device that is not on this machine): the network
// settings it keeps (Ethernet mode, IP address, subnet mask, gateway; host idle time), which its
// search reply gives and the setup commands IP (0x0203), ClientIP (0x0204) and Set (0x020B)
// change (HostTime, 0x0205, and Set the host idle time), a WISE module's SSID and channel, which the
// setup commands Wireless (0x0040 with its settings) and InitWireless (0x020A) change at the
// wireless reply's offsets, and a change of its password
// (the old password, then the new one, written from register 62031), which it takes only with
// its present password. The stand-in stays on the address it was started on: a new IP address
// shows in the search reply, as the module would give it after its restart. Its RS-485 port
// (an ADAM-5000/TCP's) and Modbus RTU frame timeout, which the search's serial (0x0020) and
// timeout (0x0030) replies give and the setup commands RS485 (0x0206) and Modbus (0x0207)
// change, and its host watchdog ("~AA2" reads it, "~AA3EVVV" sets it: on/off and tenths of a
// second in hex).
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
        // the host idle time in seconds (search reply bytes 70-71; 10 from the start, as a module
        // with host idle on), a WISE module's channel (97 of its wireless reply)
        public int HostIdleTime = 10;
        public byte WirelessChannel = AP_CHANNEL;
        public const int PASSWORD_CHANGE_REG = 62030;
        // the RS-485 port as the serial reply carries it (9600, N, 8, 1: stop bits 0 one, 2 two),
        // the frame timeout in ms, and the host watchdog as "~AA2" answers it (E then VVV: off)
        public byte Databits = 8, Parity, Stopbits, FlowControl;
        public int Baudrate = 9600, FrameTimeout = 100;
        public string HostWatchdog = "0000";

        /// <summary>Puts the frame timeout (92) and the serial settings (96-103) into a serial or timeout reply.</summary>
        private void PutSerialSettings(byte[] io_byReply)
        {
            io_byReply[92] = (byte)(FrameTimeout >> 8);
            io_byReply[93] = (byte)FrameTimeout;
            io_byReply[96] = Databits;
            io_byReply[97] = Parity;
            io_byReply[98] = Stopbits;
            io_byReply[99] = FlowControl;
            for (int i = 0; i < 4; i++)
                io_byReply[100 + i] = (byte)(Baudrate >> (24 - 8 * i));
        }

        /// <summary>"~AA2" gives the host watchdog, "~AA3EVVV" keeps it; null for another "~" command.</summary>
        private string AnswerWatchdog(string i_szBody, string i_szAddr)
        {
            if (i_szBody == "2")
                return "!" + i_szAddr + HostWatchdog;
            if (i_szBody.Length != 5 || i_szBody[0] != '3')
                return null;
            HostWatchdog = i_szBody.Substring(1);
            return "!" + i_szAddr;
        }

        /// <summary>Puts the Ethernet mode (68), host idle time (70), IP (80), mask (84) and gateway (88) into a basic search reply.</summary>
        private void PutNetworkSettings(byte[] io_byReply)
        {
            byte[] byOwn = IPAddress.Parse(IP).GetAddressBytes();
            io_byReply[68] = EthernetMode;
            io_byReply[70] = (byte)(HostIdleTime >> 8);
            io_byReply[71] = (byte)HostIdleTime;
            Array.Copy(NetworkIP ?? byOwn, 0, io_byReply, 80, 4);
            Array.Copy(SubnetMask ?? new byte[] { 255, 0, 0, 0 }, 0, io_byReply, 84, 4);
            Array.Copy(Gateway ?? byOwn, 0, io_byReply, 88, 4);
        }

        /// <summary>Takes the settings a setup command for this module carries (IP, ClientIP and Set: the Ethernet mode and addresses, HostTime and Set the host idle time, at the basic reply's offsets; RS485 the serial settings, Modbus the frame timeout, at the serial reply's; Wireless and InitWireless the SSID and channel, at the wireless reply's).</summary>
        private void TakeSetup(int i_iCode, byte[] i_byData)
        {
            if (i_iCode == 0x0206 && i_byData.Length >= 104)
            {
                Databits = i_byData[96];
                Parity = i_byData[97];
                Stopbits = i_byData[98];
                FlowControl = i_byData[99];
                Baudrate = (i_byData[100] << 24) | (i_byData[101] << 16) | (i_byData[102] << 8) | i_byData[103];
            }
            if (i_iCode == 0x0207 && i_byData.Length >= 94)
                FrameTimeout = (i_byData[92] << 8) | i_byData[93];
            if ((i_iCode == 0x0205 || i_iCode == 0x020B) && i_byData.Length >= 72)
                HostIdleTime = (i_byData[70] << 8) | i_byData[71];
            if ((i_iCode == 0x0040 || i_iCode == 0x020A) && i_byData.Length >= 132)
            {
                Ssid = Encoding.ASCII.GetString(i_byData, 100, Math.Min((int)i_byData[99], 32));
                WirelessChannel = i_byData[97];
            }
            if ((i_iCode != 0x0203 && i_iCode != 0x0204 && i_iCode != 0x020B) || i_byData.Length < 92)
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
