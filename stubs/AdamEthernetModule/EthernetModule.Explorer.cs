// Stand-in for a controller's file server (a device that is not on this machine), as the file
// explorer (Graph's FormExplorer and FormTransfer) reaches it over TCP (ExplorerPort, --explorer-port):
// 32-byte heads (code at 0, packet number at 1, a value at 5, a data length at 30). It hands out a
// session key (encrypted with the base phrase the program and the controller share,
// ExplorerPhrase), checks the password sent under it against Password, lists its drives and
// folders (folder and file entries in 1460-byte blocks), makes and removes folders, and keeps the
// files sent to it (Files, Folders: "D:", "D:\SUB", "D:\SUB\A.TXT") and sends them back.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading;

namespace AdamEthernetModule
{
    public partial class EthernetModule
    {
        public int ExplorerPort;
        public string ExplorerPhrase = "";
        public readonly HashSet<string> Folders = new HashSet<string>(StringComparer.OrdinalIgnoreCase) { "C:", "D:" };
        private TcpListener m_explorer;

        private void StartExplorer(IPAddress i_address)
        {
            m_explorer = new TcpListener(i_address, ExplorerPort);
            m_explorer.Server.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            m_explorer.Start();
            Run(() =>
            {
                while (m_bRun)
                {
                    if (!m_explorer.Pending())
                    {
                        Thread.Sleep(10);
                        continue;
                    }
                    TcpClient client = m_explorer.AcceptTcpClient();
                    Run(() => ServeExplorer(client));
                }
                m_explorer.Stop();
            });
        }

        private static byte[] Head(byte i_byCode, byte[] i_byRequest, int i_iValue, int i_iLength)
        {
            byte[] byHead = new byte[32];
            byHead[0] = i_byCode;
            Array.Copy(i_byRequest, 1, byHead, 1, 4);
            BitConverter.GetBytes(i_iValue).CopyTo(byHead, 5);
            BitConverter.GetBytes((short)i_iLength).CopyTo(byHead, 30);
            return byHead;
        }

        private static byte[] Crypt(string i_szPhrase, byte[] i_byData, bool i_bEncrypt)
        {
            // AES-256-CBC, the key the SHA-256 of the phrase, the IV before the cipher text, as the
            // program's Crypto does
            using (Aes aes = Aes.Create())
            {
                aes.Key = SHA256.Create().ComputeHash(Encoding.UTF8.GetBytes(i_szPhrase));
                if (i_bEncrypt)
                    return aes.IV.Concat(aes.CreateEncryptor().TransformFinalBlock(i_byData, 0, i_byData.Length)).ToArray();
                aes.IV = i_byData.Take(16).ToArray();
                return aes.CreateDecryptor().TransformFinalBlock(i_byData, 16, i_byData.Length - 16);
            }
        }

        private List<string> Children(string i_szPath, bool i_bFolders)
        {
            string szPrefix = i_szPath == "\\" ? "" : i_szPath + "\\";
            IEnumerable<string> names = i_bFolders ? Folders : (IEnumerable<string>)Files.Keys;
            return names.Where(n => n.StartsWith(szPrefix, StringComparison.OrdinalIgnoreCase) && n.IndexOf('\\', szPrefix.Length) < 0)
                .Select(n => n.Substring(szPrefix.Length)).OrderBy(n => n).ToList();
        }

        private static byte[] Entry(byte i_byCode, uint i_uiAttr, long i_lSize, long i_lDate, string i_szName)
        {
            byte[] byName = Encoding.Unicode.GetBytes(i_szName);
            byte[] byHead = new byte[32];
            byHead[0] = i_byCode;
            BitConverter.GetBytes(i_uiAttr).CopyTo(byHead, 5);
            BitConverter.GetBytes(i_lSize).CopyTo(byHead, 9);
            BitConverter.GetBytes(i_lDate).CopyTo(byHead, 17);
            BitConverter.GetBytes((short)byName.Length).CopyTo(byHead, 30);
            return byHead.Concat(byName).ToArray();
        }

        private void ServeExplorer(TcpClient i_client)
        {
            string szKey = Guid.NewGuid().ToString("N");
            string szPath = "\\";
            bool bAuth = false;
            string szRecv = null;
            NetworkStream stream = i_client.GetStream();
            byte[] byHead = new byte[32];
            try
            {
                while (m_bRun && Read(stream, byHead))
                {
                    byte[] byData = new byte[BitConverter.ToUInt16(byHead, 30)];
                    if (!Read(stream, byData))
                        break;
                    string szArg = Encoding.Unicode.GetString(byData);
                    byte byCode = byHead[0];
                    int iValue = BitConverter.ToInt32(byHead, 5);
                    byte[] byReply;
                    lock (Files)
                    {
                        if (byCode == 0x01)
                        {
                            byte[] byKey = Crypt(ExplorerPhrase, Encoding.ASCII.GetBytes(szKey), true);
                            byReply = Head(21, byHead, 0, byKey.Length).Concat(byKey).ToArray();
                        }
                        else if (byCode == 0x02 || (bAuth && byCode == 0x65))
                        {
                            if (byCode == 0x02)
                                bAuth = Password == null || Encoding.ASCII.GetString(Crypt(szKey, byData, false)) == Password;
                            else
                                szPath = szArg;
                            if (!bAuth || (szPath != "\\" && !Folders.Contains(szPath)))
                                byReply = Head(0x68, byHead, 0, 0);
                            else
                            {
                                byReply = Head(0x66, byHead, Children(szPath, true).Count, 0);
                                BitConverter.GetBytes(Children(szPath, false).Count).CopyTo(byReply, 9);
                            }
                        }
                        else if (bAuth && (byCode == 0x67 || byCode == 0x6B))
                        {
                            List<byte> block = new List<byte>();
                            List<string> names = Children(szPath, byCode == 0x67);
                            int iCount = 0;
                            for (int i = iValue; i < names.Count && block.Count + 64 + 2 * names[i].Length < 1460 - 32; i++, iCount++)
                            {
                                if (byCode == 0x67)
                                    block.AddRange(Entry(0x69, szPath == "\\" ? 0x50u : 0x10u, 0, szPath == "\\" ? 0 : DateTime.Now.Ticks, names[i]));
                                else
                                    block.AddRange(Entry(0x6D, 0x20, Files[szPath + "\\" + names[i]].Length, DateTime.Now.Ticks, names[i]));
                            }
                            byReply = Head((byte)(byCode + 1), byHead, 0, iCount).Concat(block).ToArray();
                            byReply = byReply.Concat(new byte[1460 - byReply.Length]).ToArray();
                        }
                        else if (bAuth && (byCode == 0xB5 || byCode == 0xB9))
                        {
                            string szParent = szArg.Contains("\\") ? szArg.Substring(0, szArg.LastIndexOf('\\')) : "\\";
                            string szName = szArg.Substring(szArg.LastIndexOf('\\') + 1);
                            string szError = null;
                            if (byCode == 0xB5 && (Folders.Contains(szArg) || !Folders.Contains(szParent)))
                                szError = "Failed to create a folder!";
                            else if (byCode == 0xB9 && (!Folders.Contains(szArg) || Folders.Concat(Files.Keys).Any(n => n.StartsWith(szArg + "\\", StringComparison.OrdinalIgnoreCase))))
                                szError = "The folder is not empty!";
                            if (szError != null)
                                byReply = Head((byte)(byCode + 3), byHead, 0, 2 * szError.Length).Concat(Encoding.Unicode.GetBytes(szError)).ToArray();
                            else if (byCode == 0xB5)
                            {
                                Folders.Add(szArg);
                                byReply = Entry(0xB6, 0x10, 0, DateTime.Now.Ticks, szName);
                                Array.Copy(byHead, 1, byReply, 1, 4);
                            }
                            else
                            {
                                Folders.Remove(szArg);
                                byReply = Head(0xBA, byHead, 0, 0);
                            }
                        }
                        else if (bAuth && byCode == 0xC1 && Folders.Contains(szArg.Substring(0, Math.Max(0, szArg.LastIndexOf('\\')))))
                        {
                            szRecv = szArg;
                            Files[szRecv] = new byte[0];
                            byReply = Head(0xC2, byHead, 0, 0);
                        }
                        else if (bAuth && byCode == 0xC5 && szRecv != null && iValue == Files[szRecv].Length)
                        {
                            Files[szRecv] = Files[szRecv].Concat(byData).ToArray();
                            byReply = Head(0xC6, byHead, 0, 0);
                        }
                        else if (bAuth && byCode == 0xC9 && Files.ContainsKey(szArg))
                        {
                            szRecv = szArg;
                            byReply = Head(0xCA, byHead, Files[szArg].Length, 0);
                        }
                        else if (bAuth && byCode == 0xCD && szRecv != null && iValue < Files[szRecv].Length)
                        {
                            byte[] byPart = Files[szRecv].Skip(iValue).Take(1460 - 32).ToArray();
                            byReply = Head(0xCE, byHead, 0, byPart.Length).Concat(byPart).ToArray();
                        }
                        else
                        {
                            string szError = bAuth ? "The request failed!" : "No access!";
                            byReply = Head((byte)(byCode + 3), byHead, 0, 2 * szError.Length).Concat(Encoding.Unicode.GetBytes(szError)).ToArray();
                        }
                    }
                    stream.Write(byReply, 0, byReply.Length);
                }
            }
            catch (Exception)
            {
            }
            i_client.Close();
        }

        private bool Read(NetworkStream i_stream, byte[] o_byData)
        {
            int iRead = 0;
            while (iRead < o_byData.Length)
            {
                if (!m_bRun)
                    return false;
                if (!i_stream.DataAvailable)
                {
                    Thread.Sleep(5);
                    continue;
                }
                int iGot = i_stream.Read(o_byData, iRead, o_byData.Length - iRead);
                if (iGot <= 0)
                    return false;
                iRead += iGot;
            }
            return true;
        }
    }
}
