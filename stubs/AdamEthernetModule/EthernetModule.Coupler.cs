// Part of the Ethernet module stand-in (see EthernetModule.cs; a device that is not on this
// machine): as an EtherCAT coupler, the ESC registers of its sub-devices (the communication
// error counters the diagnostics page reads: "#iiRGT" + address + a length byte gives ">ii" and
// the bytes, "$iiRGTS" + address + length + bytes writes them), its FTP service (on while
// "$01FTP1" has switched it on, until "$01FTP0"), which keeps the coupler's configuration files
// in memory, and the write of those files to non-volatile memory ("$01SYNC").
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace AdamEthernetModule
{
    public partial class EthernetModule
    {
        // each sub-device's ESC register space, 4 KB, by sub-device id
        public readonly Dictionary<int, byte[]> SubDeviceRegisters = new Dictionary<int, byte[]>();
        // the files of the FTP service, by name
        // The files the module keeps (FTP and the file explorer), names in any letter case.
        public readonly Dictionary<string, byte[]> Files = new Dictionary<string, byte[]>(StringComparer.OrdinalIgnoreCase);
        public volatile bool FtpEnabled;
        // 0: no FTP service; the data connections take FtpDataPort (0: any free port)
        public int FtpPort, FtpDataPort;
        private TcpListener m_ftp;
        private static readonly Encoding s_latin1 = Encoding.GetEncoding("ISO-8859-1");

        private byte[] SubDeviceRegisterSpace(int i_iId)
        {
            byte[] byRegs;
            if (!SubDeviceRegisters.TryGetValue(i_iId, out byRegs))
                SubDeviceRegisters[i_iId] = byRegs = new byte[0x1000];
            return byRegs;
        }

        /// <summary>The reply to a coupler command of this part, null for another.</summary>
        private byte[] AnswerCoupler(byte[] i_byData)
        {
            string szCmd = s_latin1.GetString(i_byData).TrimEnd('\r');
            string szAddr = Address.ToString("X02");
            int iId, iReg;
            if (szCmd == "$" + szAddr + "FTP1" || szCmd == "$" + szAddr + "FTP0")
                FtpEnabled = szCmd.EndsWith("1");
            else if (szCmd != "$" + szAddr + "SYNC")
            {
                bool bRead = szCmd.Length == 11 && szCmd[0] == '#' && szCmd.Substring(3, 3) == "RGT";
                bool bWrite = szCmd.Length >= 12 && szCmd[0] == '$' && szCmd.Substring(3, 4) == "RGTS";
                if (!(bRead || bWrite) || !int.TryParse(szCmd.Substring(1, 2), NumberStyles.HexNumber, null, out iId)
                    || !int.TryParse(szCmd.Substring(bRead ? 6 : 7, 4), NumberStyles.HexNumber, null, out iReg))
                    return null;
                int iLen = szCmd[bRead ? 10 : 11];
                lock (SubDeviceRegisters)
                {
                    byte[] byRegs = SubDeviceRegisterSpace(iId);
                    if (iReg + iLen > byRegs.Length)
                        return s_latin1.GetBytes("?" + szCmd.Substring(1, 2) + "\r");
                    if (bRead)
                        return s_latin1.GetBytes(">" + szCmd.Substring(1, 2) + s_latin1.GetString(byRegs, iReg, iLen) + "\r");
                    Array.Copy(s_latin1.GetBytes(szCmd.Substring(12)), 0, byRegs, iReg, Math.Min(iLen, szCmd.Length - 12));
                }
                return s_latin1.GetBytes("!" + szCmd.Substring(1, 2) + "\r");
            }
            return s_latin1.GetBytes("!" + szAddr + "\r");
        }

        private void StartFtp()
        {
            if (FtpPort == 0)
                return;
            m_ftp = new TcpListener(IPAddress.Parse(IP), FtpPort);
            m_ftp.Server.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            m_ftp.Start();
            Run(() =>
            {
                while (m_bRun)
                {
                    try
                    {
                        if (!m_ftp.Pending())
                        {
                            Thread.Sleep(10);
                            continue;
                        }
                        TcpClient client = m_ftp.AcceptTcpClient();
                        Run(() => ServeFtp(client));
                    }
                    catch (Exception)
                    {
                        return;
                    }
                }
            });
        }

        private void StopFtp()
        {
            if (m_ftp != null)
                m_ftp.Stop();
        }

        /// <summary>
        /// One FTP session: login (any user), passive data connections, and STOR, RETR, SIZE,
        /// DELE, NLST/LIST and MKD on the files kept by name (folders are not kept).
        /// </summary>
        private void ServeFtp(TcpClient i_client)
        {
            using (i_client)
            {
                StreamReader reader = new StreamReader(i_client.GetStream(), Encoding.ASCII);
                StreamWriter writer = new StreamWriter(i_client.GetStream(), Encoding.ASCII) { AutoFlush = true, NewLine = "\r\n" };
                if (!FtpEnabled)
                {
                    writer.WriteLine("421 Service not available");
                    return;
                }
                writer.WriteLine("220 Coupler FTP");
                TcpListener data = null;
                try
                {
                    string szLine;
                    while (m_bRun && (szLine = reader.ReadLine()) != null)
                    {
                        int iSpace = szLine.IndexOf(' ');
                        string szVerb = (iSpace < 0 ? szLine : szLine.Substring(0, iSpace)).ToUpperInvariant();
                        string szName = iSpace < 0 ? "" : szLine.Substring(iSpace + 1);
                        szName = szName.Substring(szName.LastIndexOf('/') + 1);
                        byte[] byFile;
                        lock (Files)
                            Files.TryGetValue(szName, out byFile);
                        switch (szVerb)
                        {
                            case "USER": writer.WriteLine("331 Password required"); break;
                            case "PASS": writer.WriteLine("230 Logged in"); break;
                            case "PWD": writer.WriteLine("257 \"/\""); break;
                            case "CWD": writer.WriteLine("250 OK"); break;
                            case "MKD": writer.WriteLine("257 \"/" + szName + "\""); break;
                            case "QUIT": writer.WriteLine("221 Bye"); return;
                            case "SIZE": writer.WriteLine(byFile != null ? "213 " + byFile.Length : "550 No such file"); break;
                            case "DELE":
                                lock (Files)
                                    writer.WriteLine(Files.Remove(szName) ? "250 Deleted" : "550 No such file");
                                break;
                            case "PASV":
                                if (data != null)
                                    data.Stop();
                                data = new TcpListener(IPAddress.Parse(IP), FtpDataPort);
                                data.Server.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
                                data.Start();
                                int iPort = ((IPEndPoint)data.LocalEndpoint).Port;
                                writer.WriteLine("227 Entering Passive Mode (" + IP.Replace('.', ',') + "," + (iPort >> 8) + "," + (iPort & 0xFF) + ")");
                                break;
                            case "STOR":
                            case "RETR":
                            case "NLST":
                            case "LIST":
                                if (data == null || (szVerb == "RETR" && byFile == null))
                                {
                                    writer.WriteLine("550 Not available");
                                    break;
                                }
                                writer.WriteLine("150 Opening data connection");
                                using (TcpClient conn = data.AcceptTcpClient())
                                {
                                    NetworkStream stream = conn.GetStream();
                                    if (szVerb == "STOR")
                                    {
                                        MemoryStream received = new MemoryStream();
                                        stream.CopyTo(received);
                                        lock (Files)
                                            Files[szName] = received.ToArray();
                                    }
                                    else
                                    {
                                        byte[] bySend = byFile;
                                        if (szVerb != "RETR")
                                            lock (Files)
                                                bySend = Encoding.ASCII.GetBytes(string.Join("\r\n", new List<string>(Files.Keys).ToArray()) + "\r\n");
                                        stream.Write(bySend, 0, bySend.Length);
                                    }
                                }
                                data.Stop();
                                data = null;
                                writer.WriteLine("226 Transfer complete");
                                break;
                            // Any other verb, known or not, gets 200 OK in this stub; an FTP
                            // server answers a verb it does not recognise with 500 or 502 instead.
                            default: writer.WriteLine("200 OK"); break;
                        }
                    }
                }
                catch (Exception)
                {
                }
                finally
                {
                    if (data != null)
                        data.Stop();
                }
            }
        }

        /// <summary>
        /// The coupler's options: --ftp-port P (21 for the coupler's FTP service), --ftp-data-port
        /// P, --esc ID:ADDR=HEX,HEX,... (bytes of a sub-device's ESC registers from ADDR, hex).
        /// </summary>
        private bool CouplerArg(string i_szName, string i_szValue)
        {
            switch (i_szName)
            {
                case "--ftp-port": FtpPort = int.Parse(i_szValue); return true;
                case "--ftp-data-port": FtpDataPort = int.Parse(i_szValue); return true;
                case "--esc":
                    string[] kv = i_szValue.Split('='), idAddr = kv[0].Split(':');
                    byte[] byValues = Array.ConvertAll(kv[1].Split(','), b => byte.Parse(b, NumberStyles.HexNumber));
                    Array.Copy(byValues, 0, SubDeviceRegisterSpace(int.Parse(idAddr[0])), int.Parse(idAddr[1], NumberStyles.HexNumber), byValues.Length);
                    return true;
            }
            return false;
        }
    }
}
