// Part of the Ethernet module stand-in (see EthernetModule.cs; a device that is not on this
// machine): as an EtherCAT coupler, its topology ("$01GTS": total, ring 0 and ring 1 counts of the
// sub-devices, eight hex digits each, and the scan busy flag), its information block ("#01MINFO":
// hex words, the sub-device count in eight digits), its alarm states ("$01ALS": one digit an
// alarm), its sub-devices' process data ("#iiPDOOUT" the output image, "#iiPDOIN" the input
// image, "#iiPDO" + index + subindex + a length byte reads one entry, "$iiPDO" ... + bytes writes
// an output entry) and their objects ("#iiSDO" + index + subindex + a length byte reads, "$iiSDO"
// ... + bytes writes; unwritten objects read as zeros). An entry's place in the output image is
// the one the coupler's ENI file (ENI.xml of its files) gives: its RxPdo entries in order, bit
// after bit; in the input image (as --pdoin gives it, else zeros), its TxPdo entries'. As a
// counter it does the counter's part of setting a channel's counter value: Set_Counter's rising
// edge loads Set_Counter_Value into the channel's Counter_Value input and raises Set_Counter_Done,
// which falls with Set_Counter. It rescans its sub-devices from its ENI file ("$01RST"), answers a
// restart ("$01RSYS"), loads the safety value files its FTP service keeps ("$01LWDT") and holds
// its safety value watchdog and host idle timeout from its start (PutCouplerSettings). As a
// BRILATIA-5072 it keeps its EtherNet/IP mapping mode ("$01GMM", set by "$01SMMm": 0 fixed from
// its start, 1 flexible) and its flexible map's state ("$01GFMS": 1 once "$01RFMM" has built it
// from the files sent; "$01GFMB", never busy: it builds at once), and answers an alarm file
// reload ("$01ALC").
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
        public int MappingMode, FlexibleMapState;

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
            int iMode;
            if (szCmd.StartsWith("$" + szAddr + "SMM") && int.TryParse(szCmd.Substring(6), NumberStyles.HexNumber, null, out iMode))
                MappingMode = iMode;
            if (szCmd == "$" + szAddr + "RFMM")
                FlexibleMapState = 1;
            if (szCmd == "$" + szAddr + "GMM" || szCmd == "$" + szAddr + "GFMS" || szCmd == "$" + szAddr + "GFMB")
                return s_latin1.GetBytes("!" + szAddr + (szCmd.EndsWith("GMM") ? MappingMode : szCmd.EndsWith("GFMS") ? FlexibleMapState : 0).ToString("X") + "\r");
            if (szCmd.StartsWith("$" + szAddr + "SMM") || szCmd == "$" + szAddr + "RFMM" || szCmd == "$" + szAddr + "ALC")
                return s_latin1.GetBytes("!" + szAddr + "\r");
            // a rescan of its topology ("$01RST") and a restart ("$01RSYS"), which keeps its settings
            if (szCmd == "$" + szAddr + "RST")
                Rescan();
            if (szCmd == "$" + szAddr + "RST" || szCmd == "$" + szAddr + "RSYS")
                return s_latin1.GetBytes("!" + szAddr + "\r");
            // a load of its safety value files ("$01LWDT", the FSV view's SafetyCtr<group>.json),
            // refused while one it holds is no JSON object
            if (szCmd == "$" + szAddr + "LWDT")
                lock (Files)
                    return s_latin1.GetBytes((Files.Where(f => f.Key.StartsWith("SafetyCtr", StringComparison.OrdinalIgnoreCase))
                        .Select(f => s_latin1.GetString(f.Value).Trim()).All(t => t.StartsWith("{") && t.EndsWith("}")) ? "!" : "?") + szAddr + "\r");
            int iId, iIndex, iSub;
            if (szCmd.Length < 6 || !int.TryParse(szCmd.Substring(1, 2), NumberStyles.HexNumber, null, out iId))
                return null;
            string szId = szCmd.Substring(1, 2), szBody = szCmd.Substring(3);
            if (szCmd[0] == '#' && szBody == "PDOOUT")
                return s_latin1.GetBytes(">" + szId + s_latin1.GetString(Image(SubDeviceOutputs, iId, "RxPdo")) + "\r");
            if (szCmd[0] == '#' && szBody == "PDOIN" && PdoEntries(iId, "TxPdo").Count > 0)
                return s_latin1.GetBytes(">" + szId + s_latin1.GetString(Image(SubDeviceInputs, iId, "TxPdo")) + "\r");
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
                // a read finds an output entry, else an input entry; a write an output entry
                string szPdo = "RxPdo";
                PdoEntry entry = PdoEntries(iId, szPdo).Find(e => e.Index == iIndex && e.SubIndex == iSub);
                if (entry == null && szCmd[0] == '#' && (entry = PdoEntries(iId, "TxPdo").Find(e => e.Index == iIndex && e.SubIndex == iSub)) != null)
                    szPdo = "TxPdo";
                if (entry == null)
                    return s_latin1.GetBytes("?" + szId + "\r");
                lock (SubDeviceOutputs)
                {
                    byte[] byImage = Image(szPdo == "RxPdo" ? SubDeviceOutputs : SubDeviceInputs, iId, szPdo);
                    if (szCmd[0] == '#')
                        CopyBits(byImage, entry.BitOffset, byValue = new byte[iLen], 0, Math.Min(entry.BitLen, 8 * iLen));
                    else
                    {
                        bool bWasSet = (byImage[entry.BitOffset / 8] & (1 << (entry.BitOffset % 8))) != 0;
                        CopyBits(byValue, 0, byImage, entry.BitOffset, Math.Min(entry.BitLen, 8 * byValue.Length));
                        if (entry.Name.StartsWith("CO") && entry.Name.EndsWith("_Set_Counter"))
                            SetCounter(iId, entry.Name.Substring(2, entry.Name.Length - 14), bWasSet, byValue.Length > 0 && (byValue[0] & 1) != 0);
                    }
                }
            }
            return s_latin1.GetBytes((szCmd[0] == '$' ? "!" + szId : ">" + szId + s_latin1.GetString(byValue)) + "\r");
        }

        /// <summary>
        /// As a coupler (a BRILATIA name) it holds from its start its safety value watchdog off
        /// ("FSVE" 0) with a timeout of 1 ("FSVT") and no host idle timeout ("HIDT" 0), each kept
        /// as set from then on.
        /// </summary>
        private void PutCouplerSettings()
        {
            if (!ModuleName.StartsWith("BRILATIA"))
                return;
            lock (Settings)
            {
                Settings["FSVE"] = "0";
                Settings["FSVT"] = "0001";
                Settings["HIDT"] = "0000";
            }
        }

        /// <summary>Reads its sub-devices again from its ENI file: one a Slave entry, a new one in operation (state 0).</summary>
        private void Rescan()
        {
            byte[] byEni;
            lock (Files)
                Files.TryGetValue("ENI.xml", out byEni);
            int iCount = byEni == null ? 0 : XDocument.Load(new MemoryStream(byEni)).Root.Element("Config").Elements("Slave").Count();
            for (int i = 0; i < iCount; i++)
                if (!SubDeviceStates.ContainsKey(i))
                    SubDeviceStates[i] = 0;
            foreach (int iId in SubDeviceStates.Keys.Where(k => k >= iCount).ToList())
                SubDeviceStates.Remove(iId);
        }

        private class PdoEntry
        {
            public int Index, SubIndex, BitLen, BitOffset;
            public string Name;
        }

        /// <summary>The i_szPdo (RxPdo or TxPdo) entries of sub-device i_iId in the ENI file, placed bit after bit.</summary>
        private List<PdoEntry> PdoEntries(int i_iId, string i_szPdo)
        {
            List<PdoEntry> entries = new List<PdoEntry>();
            byte[] byEni;
            lock (Files)
                Files.TryGetValue("ENI.xml", out byEni);
            if (byEni == null)
                return entries;
            XElement slave = XDocument.Load(new MemoryStream(byEni)).Root.Element("Config").Elements("Slave").ElementAtOrDefault(i_iId);
            if (slave == null || slave.Element("ProcessData") == null)
                return entries;
            int iBitOffset = 0;
            foreach (XElement entry in slave.Element("ProcessData").Elements(i_szPdo).Elements("Entry"))
            {
                entries.Add(new PdoEntry { Index = Number((string)entry.Element("Index")), SubIndex = Number((string)entry.Element("SubIndex")),
                    BitLen = Number((string)entry.Element("BitLen")), BitOffset = iBitOffset, Name = (string)entry.Element("Name") ?? "" });
                iBitOffset += entries[entries.Count - 1].BitLen;
            }
            return entries;
        }

        private static int Number(string i_szText)
        {
            if (string.IsNullOrEmpty(i_szText))
                return 0;
            return i_szText.StartsWith("#x") ? int.Parse(i_szText.Substring(2), NumberStyles.HexNumber) : int.Parse(i_szText);
        }

        private static void CopyBits(byte[] i_byFrom, int i_iFromBit, byte[] o_byTo, int i_iToBit, int i_iCount)
        {
            for (int i = 0; i < i_iCount; i++)
            {
                int iFrom = i_iFromBit + i, iTo = i_iToBit + i;
                if (((i_byFrom[iFrom / 8] >> (iFrom % 8)) & 1) != 0)
                    o_byTo[iTo / 8] |= (byte)(1 << (iTo % 8));
                else
                    o_byTo[iTo / 8] &= (byte)~(1 << (iTo % 8));
            }
        }

        /// <summary>
        /// Sub-device i_iId's image of i_szPdo entries (outputs or inputs, as i_images holds them), at least as
        /// long as its ENI entries need.
        /// </summary>
        private byte[] Image(Dictionary<int, byte[]> i_images, int i_iId, string i_szPdo)
        {
            lock (SubDeviceOutputs)
            {
                byte[] byImage;
                int iBytes = (PdoEntries(i_iId, i_szPdo).Sum(e => e.BitLen) + 7) / 8;
                if (!i_images.TryGetValue(i_iId, out byImage) || byImage.Length < iBytes)
                {
                    Array.Resize(ref byImage, iBytes);
                    i_images[i_iId] = byImage;
                }
                return byImage;
            }
        }

        /// <summary>Counter channel i_szCh's part of setting its counter value, on a write of its Set_Counter bit.</summary>
        private void SetCounter(int i_iId, string i_szCh, bool i_bWasSet, bool i_bSet)
        {
            List<PdoEntry> outputs = PdoEntries(i_iId, "RxPdo"), inputs = PdoEntries(i_iId, "TxPdo");
            PdoEntry value = outputs.Find(e => e.Name == "CO" + i_szCh + "_Set_Counter_Value"), counter = inputs.Find(e => e.Name == "CI" + i_szCh + "_Counter_Value"),
                done = inputs.Find(e => e.Name == "CI" + i_szCh + "_Set_Counter_Done");
            byte[] byInputs = Image(SubDeviceInputs, i_iId, "TxPdo");
            if (i_bSet && !i_bWasSet && value != null && counter != null)
                CopyBits(Image(SubDeviceOutputs, i_iId, "RxPdo"), value.BitOffset, byInputs, counter.BitOffset, Math.Min(value.BitLen, counter.BitLen));
            if (done != null)
                CopyBits(new[] { (byte)(i_bSet ? 1 : 0) }, 0, byInputs, done.BitOffset, 1);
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
