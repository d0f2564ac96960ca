// Part of the Ethernet module stand-in (see EthernetModule.cs; a device that is not on this
// machine): as an EtherCAT coupler, its topology ("$01GTS": total, ring 0 and ring 1 counts of the
// sub-devices, eight hex digits each, and the scan busy flag), its information block ("#01MINFO":
// hex words, the sub-device count in eight digits), its alarm states ("$01ALS": one digit an
// alarm), its sub-devices' output process data ("#iiPDOOUT" the image, "#iiPDO" + index +
// subindex + a length byte reads one entry, "$iiPDO" ... + bytes writes it) and their objects
// ("#iiSDO" + index + subindex + a length byte reads, "$iiSDO" ... + bytes writes; unwritten
// objects read as zeros). An entry's place in the output image is the one the coupler's ENI
// file (ENI.xml of its files) gives: its RxPdo entries in order, bit after bit.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace AdamEthernetModule
{
    public partial class EthernetModule
    {
        // the output image of each sub-device, by sub-device id
        public readonly Dictionary<int, byte[]> SubDeviceOutputs = new Dictionary<int, byte[]>();
        // the objects of the sub-devices, by "id:index:subindex" (hex)
        public readonly Dictionary<string, byte[]> SubDeviceObjects = new Dictionary<string, byte[]>();
        // the alarm states ("1": triggered), in the alarms' order
        public string AlarmStates = "";
        // the information block's words before the sub-device count (limits, voltages, current,
        // ID switch) and after it (cable redundancy state and link)
        public ushort[] CouplerInfo = new ushort[11];

        /// <summary>The reply to an EtherCAT command of this part, null for another.</summary>
        private byte[] AnswerEthercat(byte[] i_byData)
        {
            // one CR ends the command: a value's last byte may be one too
            string szCmd = s_latin1.GetString(i_byData);
            if (szCmd.EndsWith("\r"))
                szCmd = szCmd.Substring(0, szCmd.Length - 1);
            string szAddr = Address.ToString("X02");
            if (szCmd == "$" + szAddr + "GTS")
                return s_latin1.GetBytes("!" + szAddr + SubDeviceStates.Count.ToString("X08") + SubDeviceStates.Count.ToString("X08") + "0000000000\r");
            if (szCmd == "#" + szAddr + "MINFO")
                return s_latin1.GetBytes(">" + szAddr + string.Concat(CouplerInfo.Take(9).Select(w => w.ToString("X04")))
                    + SubDeviceStates.Count.ToString("X08") + CouplerInfo[9].ToString("X04") + CouplerInfo[10].ToString("X04") + "\r");
            if (szCmd == "$" + szAddr + "ALS")
                return s_latin1.GetBytes("!" + szAddr + AlarmStates + "\r");
            int iId, iIndex, iSub;
            if (szCmd.Length < 6 || !int.TryParse(szCmd.Substring(1, 2), NumberStyles.HexNumber, null, out iId))
                return null;
            string szId = szCmd.Substring(1, 2), szBody = szCmd.Substring(3);
            if (szCmd[0] == '#' && szBody == "PDOOUT")
                return s_latin1.GetBytes(">" + szId + s_latin1.GetString(OutputImage(iId)) + "\r");
            string szKind = szBody.Length >= 10 ? szBody.Substring(0, 3) : "";
            if ((szKind != "PDO" && szKind != "SDO") || !int.TryParse(szBody.Substring(3, 4), NumberStyles.HexNumber, null, out iIndex)
                || !int.TryParse(szBody.Substring(7, 2), NumberStyles.HexNumber, null, out iSub))
                return null;
            int iLen = szBody[9];
            byte[] byValue = s_latin1.GetBytes(szBody.Substring(10, Math.Min(iLen, szBody.Length - 10)));
            if (szKind == "SDO")
            {
                string szKey = iId.ToString("X02") + ":" + iIndex.ToString("X04") + ":" + iSub.ToString("X02");
                lock (SubDeviceObjects)
                {
                    if (szCmd[0] == '$')
                        SubDeviceObjects[szKey] = byValue;
                    else if (!SubDeviceObjects.TryGetValue(szKey, out byValue))
                        byValue = new byte[iLen];
                }
            }
            else
            {
                int iBitOffset, iBitLen;
                if (!FindOutputEntry(iId, iIndex, iSub, out iBitOffset, out iBitLen))
                    return s_latin1.GetBytes("?" + szId + "\r");
                lock (SubDeviceOutputs)
                {
                    byte[] byImage = OutputImage(iId);
                    if (szCmd[0] == '#')
                        byValue = new byte[iLen];
                    for (int i = 0; i < iBitLen && i < 8 * byValue.Length; i++)
                    {
                        int iBit = iBitOffset + i;
                        if (szCmd[0] == '#')
                            byValue[i / 8] |= (byte)(((byImage[iBit / 8] >> (iBit % 8)) & 1) << (i % 8));
                        else if ((byValue[i / 8] & (1 << (i % 8))) != 0)
                            byImage[iBit / 8] |= (byte)(1 << (iBit % 8));
                        else
                            byImage[iBit / 8] &= (byte)~(1 << (iBit % 8));
                    }
                }
            }
            return s_latin1.GetBytes((szCmd[0] == '$' ? "!" + szId : ">" + szId + s_latin1.GetString(byValue)) + "\r");
        }

        /// <summary>The RxPdo entries of sub-device i_iId in the ENI file: index, subindex, bit length.</summary>
        private List<int[]> OutputEntries(int i_iId)
        {
            List<int[]> entries = new List<int[]>();
            byte[] byEni;
            lock (Files)
                Files.TryGetValue("ENI.xml", out byEni);
            if (byEni == null)
                return entries;
            XElement slave = XDocument.Load(new MemoryStream(byEni)).Root.Element("Config").Elements("Slave").ElementAtOrDefault(i_iId);
            if (slave == null || slave.Element("ProcessData") == null)
                return entries;
            foreach (XElement entry in slave.Element("ProcessData").Elements("RxPdo").Elements("Entry"))
                entries.Add(new[] { Number((string)entry.Element("Index")), Number((string)entry.Element("SubIndex") ?? "0"), Number((string)entry.Element("BitLen")) });
            return entries;
        }

        private static int Number(string i_szText)
        {
            return i_szText.StartsWith("#x") ? int.Parse(i_szText.Substring(2), NumberStyles.HexNumber) : int.Parse(i_szText);
        }

        private bool FindOutputEntry(int i_iId, int i_iIndex, int i_iSub, out int o_iBitOffset, out int o_iBitLen)
        {
            o_iBitOffset = o_iBitLen = 0;
            foreach (int[] entry in OutputEntries(i_iId))
            {
                if (entry[0] == i_iIndex && entry[1] == i_iSub)
                {
                    o_iBitLen = entry[2];
                    return true;
                }
                o_iBitOffset += entry[2];
            }
            return false;
        }

        /// <summary>Sub-device i_iId's output image, as long as its ENI entries need (or as given).</summary>
        private byte[] OutputImage(int i_iId)
        {
            lock (SubDeviceOutputs)
            {
                byte[] byImage;
                if (!SubDeviceOutputs.TryGetValue(i_iId, out byImage))
                    SubDeviceOutputs[i_iId] = byImage = new byte[(OutputEntries(i_iId).Sum(e => e[2]) + 7) / 8];
                return byImage;
            }
        }

        /// <summary>
        /// The EtherCAT options: --file NAME=PATH (a file the coupler keeps, e.g. its ENI.xml),
        /// --alarm STATES (e.g. 0100), --minfo HEX,HEX,... (the information block's words but the
        /// sub-device count), --sdo ID:INDEX:SUB=HEX,HEX,... (an object's bytes, hex).
        /// </summary>
        private bool EthercatArg(string i_szName, string i_szValue)
        {
            string[] kv = i_szValue.Split('=');
            switch (i_szName)
            {
                case "--file":
                    lock (Files)
                        Files[kv[0]] = File.ReadAllBytes(kv[1]);
                    return true;
                case "--alarm": AlarmStates = i_szValue; return true;
                case "--minfo": CouplerInfo = Array.ConvertAll(i_szValue.Split(','), w => ushort.Parse(w, NumberStyles.HexNumber)); return true;
                case "--sdo":
                    string[] key = kv[0].Split(':');
                    SubDeviceObjects[int.Parse(key[0]).ToString("X02") + ":" + int.Parse(key[1], NumberStyles.HexNumber).ToString("X04") + ":" + int.Parse(key[2], NumberStyles.HexNumber).ToString("X02")]
                        = Array.ConvertAll(kv[1].Split(','), b => byte.Parse(b, NumberStyles.HexNumber));
                    return true;
            }
            return false;
        }
    }
}
