// Stand-in for an ADAM-4500/5510 controller (a device that is not on this machine), the serial
// module stand-in with --name 5510 (or 45xx): its DOS prompt on the COM line, as the plug-in page
// drives it. Every byte typed comes back as its echo; Enter runs the line and ends with the prompt
// ("D:\>", "D:\SUB>"). It keeps its D: disk in memory (Files, Folders) and answers d:/c:, cd,
// dir and dir/s (the listing's fixed columns, " Volume in drive D is ADAM-5510"), md, rd, del,
// copy, ver (name and firmware), and RECV file length: the library's receive command, acknowledged
// with "000" and a CRC16, then 64-byte packets with their CRC16, each acknowledged alike ("222" for
// a bad one), the file then held whole. It holds its I/O configuration (IoConfig, the adamio.cfg
// layout), which its cfgio program prints and takes from D:\ADAMIO.CFG. Anything else is a bad command.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace AdamSerialModule
{
    public partial class SerialModule
    {
        public readonly Dictionary<string, byte[]> Files = new Dictionary<string, byte[]>();
        public readonly HashSet<string> Folders = new HashSet<string>();
        public long DiskSize = 1474560;
        private char m_drive = 'D';
        private string m_cwd = "\\";
        private readonly StringBuilder m_line = new StringBuilder();
        private string m_recvName;
        private int m_recvLength;
        private List<byte> m_recvData;
        // the slots' modules (ID, channel count) and the channels' ranges, as adamio.cfg has them:
        // an ADAM-5017 (+/- 10 V) and an ADAM-5018 (T/C J) in slots 0 and 1, slots 2 and 3 empty
        public string IoConfig = "@ADAM5510MIOCFG-START 1 -1 -1\n@SLOT0 04 08 -1\n0 08 -1 -1\n1 08 -1 -1\n2 08 -1 -1\n3 08 -1 -1\n4 08 -1 -1\n5 08 -1 -1\n6 08 -1 -1\n7 08 -1 -1\n@SLOT0 -1 -1 -1\n"
            + "@SLOT1 05 07 -1\n0 14 -1 -1\n1 14 -1 -1\n2 14 -1 -1\n3 14 -1 -1\n4 14 -1 -1\n5 14 -1 -1\n6 14 -1 -1\n@SLOT1 -1 -1 -1\n"
            + "@SLOT2 99 -1 -1\n@SLOT2 -1 -1 -1\n@SLOT3 99 -1 -1\n@SLOT3 -1 -1 -1\n@ADAM5510MIOCFG-END -1 -1 -1\n";
        public int IoSlots = 4;

        // an ADAM-5510 or 4500 series controller; the ADAM-4521 converter answers as a module does
        public bool IsController
        {
            get { return ModuleName.StartsWith("55") || (ModuleName.StartsWith("45") && ModuleName != "4521"); }
        }

        private string Prompt
        {
            get { return m_drive + ":" + m_cwd + ">"; }
        }

        // Takes one typed byte (or, while a file comes, one packet) and makes its reply.
        private bool TakeControllerInput(out byte[] o_byReply)
        {
            o_byReply = null;
            lock (this)
            {
                if (m_recvName != null)
                {
                    if (m_buffer.Count < 66)
                        return false;
                    byte[] byPacket = m_buffer.GetRange(0, 66).ToArray();
                    m_buffer.RemoveRange(0, 66);
                    if (Crc(byPacket, 64) != (byPacket[64] | (byPacket[65] << 8)))
                    {
                        o_byReply = Ack('2');
                        return true;
                    }
                    m_recvData.AddRange(byPacket.Take(Math.Min(64, m_recvLength - m_recvData.Count)));
                    o_byReply = Ack('0');
                    if (m_recvData.Count >= m_recvLength)
                        o_byReply = o_byReply.Concat(EndReceive()).ToArray();
                    return true;
                }
                if (m_buffer.Count == 0)
                    return false;
                byte by = m_buffer[0];
                m_buffer.RemoveAt(0);
                if (by != '\r')
                {
                    if (by != '\n')
                        m_line.Append((char)by);
                    o_byReply = new[] { by };
                    return true;
                }
                string szLine = m_line.ToString().Trim();
                m_line.Length = 0;
                string szOut = RunLine(szLine);
                if (m_recvName != null)
                    o_byReply = Encoding.ASCII.GetBytes("\r\n").Concat(Ack('0')).ToArray();
                else
                    o_byReply = Encoding.ASCII.GetBytes("\r\n" + szOut + (szOut.Length > 0 ? "\r\n" : "") + Prompt);
                return true;
            }
        }

        private byte[] Ack(char i_c)
        {
            byte[] byAck = { (byte)i_c, (byte)i_c, (byte)i_c, 0, 0 };
            int iCrc = Crc(byAck, 3);
            byAck[3] = (byte)iCrc;
            byAck[4] = (byte)(iCrc >> 8);
            return byAck;
        }

        private byte[] EndReceive()
        {
            Files[m_recvName] = m_recvData.ToArray();
            m_recvName = null;
            m_recvData = null;
            return Encoding.ASCII.GetBytes("\r\n" + Prompt);
        }

        // A DOS path as the disk keys it: upper case, from the root, without the drive.
        private string FullPath(string i_szPath)
        {
            string szPath = i_szPath.ToUpperInvariant();
            if (szPath.Length >= 2 && szPath[1] == ':')
                szPath = szPath.Substring(2);
            if (!szPath.StartsWith("\\"))
                szPath = m_cwd.TrimEnd('\\') + "\\" + szPath;
            List<string> parts = new List<string>();
            foreach (string szPart in szPath.Split(new[] { '\\' }, StringSplitOptions.RemoveEmptyEntries))
            {
                if (szPart == "..")
                {
                    if (parts.Count > 0)
                        parts.RemoveAt(parts.Count - 1);
                }
                else if (szPart != ".")
                    parts.Add(szPart);
            }
            return "\\" + string.Join("\\", parts);
        }

        private bool IsFolder(string i_szFull)
        {
            return i_szFull == "\\" || Folders.Contains(i_szFull);
        }

        private static string Parent(string i_szFull)
        {
            int i = i_szFull.LastIndexOf('\\');
            return i <= 0 ? "\\" : i_szFull.Substring(0, i);
        }

        private string RunLine(string i_szLine)
        {
            if (i_szLine.Length == 0)
                return "";
            string szLow = i_szLine.ToLowerInvariant();
            if (szLow == "d:" || szLow == "c:")
            {
                m_drive = char.ToUpperInvariant(szLow[0]);
                m_cwd = "\\";
                return "";
            }
            string szCmd = szLow;
            string szArg = "";
            int iSplit = szLow.IndexOfAny(new[] { ' ', '\\', '/', '.' });
            if (iSplit > 0)
            {
                szCmd = szLow.Substring(0, iSplit);
                szArg = i_szLine.Substring(iSplit).Trim();
            }
            if (m_drive != 'D' && szCmd != "ver")
                return "Bad command or file name";
            string[] words = szLow.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            if (!szLow.StartsWith("c:") && (FullPath(words[0]) == "\\CFGIO" || FullPath(words[0]) == "\\CFGIO.EXE"))
                return Cfgio(string.Join(" ", words.Skip(1)));
            string szFull = FullPath(szArg);
            switch (szCmd)
            {
                case "ver":
                    return "ADAM-" + ModuleName + " firmware " + Firmware;
                case "cd":
                    if (szArg.Length == 0)
                        return m_drive + ":" + m_cwd;
                    if (!IsFolder(szFull))
                        return "Invalid directory";
                    m_cwd = szFull;
                    return "";
                case "dir":
                    if (szArg.StartsWith("/s", StringComparison.OrdinalIgnoreCase))
                        return Listing(FullPath(szArg.Substring(2).Trim()), true);
                    return Listing(szFull, false);
                case "md":
                    if (IsFolder(szFull) || Files.ContainsKey(szFull) || !IsFolder(Parent(szFull)))
                        return "Unable to create directory";
                    Folders.Add(szFull);
                    return "";
                case "rd":
                    if (!Folders.Contains(szFull) || Folders.Any(f => f.StartsWith(szFull + "\\")) || Files.Keys.Any(f => f.StartsWith(szFull + "\\")))
                        return "Invalid path, not directory,\r\nor directory not empty";
                    Folders.Remove(szFull);
                    return "";
                case "del":
                    return Files.Remove(szFull) ? "" : "File not found";
                case "copy":
                    string[] names = szArg.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                    if (names.Length != 2 || !Files.ContainsKey(FullPath(names[0])))
                        return "File not found";
                    string szTarget = FullPath(names[1]);
                    if (IsFolder(szTarget))
                        szTarget = szTarget.TrimEnd('\\') + "\\" + FullPath(names[0]).Substring(Parent(FullPath(names[0])).TrimEnd('\\').Length + 1);
                    Files[szTarget] = Files[FullPath(names[0])];
                    return "        1 file(s) copied";
                case "recv":
                    string[] recv = szArg.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                    int iLength;
                    if (recv.Length != 2 || !int.TryParse(recv[1], out iLength) || !IsFolder(Parent(FullPath(recv[0]))) || iLength > DiskSize - Used())
                        return "Unable to receive the file";
                    m_recvName = FullPath(recv[0]);
                    m_recvLength = iLength;
                    m_recvData = new List<byte>();
                    return "";
                default:
                    return "Bad command or file name";
            }
        }

        // cfgio: "1 1" gives the slot count, "1" prints IoConfig (the node ID in three digits), and
        // without arguments it takes D:\ADAMIO.CFG as the I/O configuration.
        private string Cfgio(string i_szArgs)
        {
            if (i_szArgs == "1 1")
                return "@NUMBEROFSLOT\r\n@SLOT " + IoSlots;
            if (i_szArgs == "1")
            {
                string[] lines = IoConfig.TrimEnd('\n').Split('\n');
                lines[0] = "@ADAM5510MIOCFG-START " + int.Parse(lines[0].Split(' ')[1]).ToString("000") + " -1 -1";
                return string.Join("\r\n", lines);
            }
            byte[] byFile;
            if (!Files.TryGetValue("\\ADAMIO.CFG", out byFile))
                return "File not found";
            IoConfig = Encoding.ASCII.GetString(byFile);
            return "";
        }

        private long Used()
        {
            return Files.Values.Sum(f => (long)f.Length);
        }

        // A folder's listing in the columns the page reads: name 0-7, extension 9-11, "<DIR>" at
        // 13-17, size 19-25, date and time from 27; the file count line (38 characters) and the
        // free bytes line. With i_bSub, the subfolders' listings follow.
        private string Listing(string i_szFolder, bool i_bSub)
        {
            if (!IsFolder(i_szFolder))
                return "File not found";
            StringBuilder sb = new StringBuilder();
            sb.Append(" Volume in drive D is ADAM-" + ModuleName + "\r\n");
            sb.Append(" Directory of D:" + i_szFolder + "\r\n\r\n");
            string szDate = DateTime.Now.ToString("MM-dd-yyyy", CultureInfo.InvariantCulture) + " " +
                (DateTime.Now.Hour % 12 == 0 ? 12 : DateTime.Now.Hour % 12).ToString().PadLeft(2) + ":" + DateTime.Now.ToString("mm") + (DateTime.Now.Hour < 12 ? "a" : "p");
            string szPrefix = i_szFolder.TrimEnd('\\') + "\\";
            List<string> subs = Folders.Where(f => f.StartsWith(szPrefix) && f.IndexOf('\\', szPrefix.Length) < 0).OrderBy(f => f).ToList();
            List<string> files = Files.Keys.Where(f => f.StartsWith(szPrefix) && f.IndexOf('\\', szPrefix.Length) < 0).OrderBy(f => f).ToList();
            long lTotal = 0;
            foreach (string szSub in subs)
                sb.Append(szSub.Substring(szPrefix.Length).PadRight(8) + " " + "   " + " " + "<DIR>" + " " + "".PadLeft(7) + " " + szDate + "\r\n");
            foreach (string szFile in files)
            {
                string szName = szFile.Substring(szPrefix.Length);
                int iDot = szName.IndexOf('.');
                string szExt = iDot < 0 ? "" : szName.Substring(iDot + 1);
                if (iDot >= 0)
                    szName = szName.Substring(0, iDot);
                lTotal += Files[szFile].Length;
                sb.Append(szName.PadRight(8) + " " + szExt.PadRight(3) + " " + "     " + " " +
                    Files[szFile].Length.ToString("N0", CultureInfo.InvariantCulture).PadLeft(7) + " " + szDate + "\r\n");
            }
            sb.Append(files.Count.ToString().PadLeft(9) + " file(s)" + lTotal.ToString("N0", CultureInfo.InvariantCulture).PadLeft(15) + " bytes\r\n");
            sb.Append((DiskSize - Used()).ToString("N0", CultureInfo.InvariantCulture).PadLeft(32) + " bytes free");
            if (i_bSub)
                foreach (string szSub in subs)
                    sb.Append("\r\n\r\n" + Listing(szSub, true));
            return sb.ToString();
        }
    }
}
