// Part of the Ethernet module stand-in (see EthernetModule.cs; a device that is not on this
// machine): the ASCII commands an ADAM-5000/TCP's slot pages send for a slot's I/O, as the serial
// stand-in answers an ADAM-5000's: "#AASiCj" the value of channel j of slot i (">+01.234"),
// also in the slot's registers, "$AASi8Cj" its range ("!AASiCjRrr"), which "$AASi7CjRrr" sets
// (and the slot's range in "$AASi2"), "$AAPNssFF" slot ss's
// Modbus start and length code (">AA", four and two hex digits; from its start the slot's 16
// coils from ss x 16 + 1, code 5, where the DIO page reads its inputs, an analog slot's 16
// registers from 40001 + ss x 16), which "#AAPNssFFhhhhL"
// sets (start in hex, code in decimal), "$AAPD" the address mode ("!AA1": flexible, the map
// can be set), an input slot's zero "$AASi1" and span "$AASi0" calibration (acknowledged) and CJC
// temperature "$AASi3" (25 degrees, as the serial stand-in's); and the slots' counter and alarm
// settings and a 5018's CJC offsets (SlotSettings), each kept where the
// command that reads it back reads it, as the serial stand-in keeps an ADAM-5000's (an ADAM-5081
// output's alarm status from its counter's registers).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using AdamSerialModule;

namespace AdamEthernetModule
{
    public partial class EthernetModule
    {
        // the analog values and range codes of the slots' channels, slot x 8 + channel
        public readonly float[] SlotValues = new float[64];
        public readonly byte[] SlotRanges = new byte[64];
        // the slots' Modbus start addresses (4X ones from 40001) and length codes
        public readonly int[] SlotModbusStart = { 1, 17, 33, 49, 65, 81, 97, 113 };
        public readonly int[] SlotModbusLength = { 5, 5, 5, 5, 5, 5, 5, 5 };
        // the slots' counter and alarm settings by the command that reads them (lead and body after
        // the address: "$S14" slot 1's digital filter, "@S0C1RH" the high alarm limit of its channel
        // 1); the command with data after it sets the same one, or a set of the serial stand-in's
        // SlotSetReads another
        public readonly Dictionary<string, string> SlotSettings = new Dictionary<string, string>();

        // the high ends of the input ranges 00-0D (+/- 15 mV ... +/- 20 mA), whose low ends are their negatives (07: 4~20 mA)
        private static readonly float[] SLOT_AI_HIGH = { 15, 50, 100, 500, 1, 2.5F, 20, 20, 10, 5, 1, 500, 150, 20 };

        /// <summary>
        /// Puts what a fresh module holds for its slots into SlotSettings, as the serial stand-in's
        /// ADAM-5000 holds it, an analog input slot's ranges (SlotFreshRanges) into SlotRanges, and
        /// starts the Modbus map of an analog slot (any but an ADAM-505x/506x) on 4X registers.
        /// </summary>
        public void PutSlotSettings()
        {
            for (int i = 0; i < Slots.Length; i++)
            {
                SerialModule.PutFreshSlot(i, Slots[i], (k, v) => SlotSettings[k] = v);
                for (int j = 0; Regex.IsMatch(Slots[i], "^50(13|17|18)") && j < 8; j++)
                    SlotRanges[i * 8 + j] = byte.Parse(SerialModule.SlotFreshRange(Slots[i]), NumberStyles.HexNumber);
                if (Slots[i] != "" && !Regex.IsMatch(Slots[i], "^50[56]"))
                    SlotModbusStart[i] += 40000;
            }
        }

        /// <summary>The reply to a read or set of a slot setting (the command's lead and body), null for another command.</summary>
        private string AnswerSlotSetting(string i_szCmd, string i_szAddr)
        {
            // an output alarm's counter: its two registers, low word first, from the slot's Modbus start
            string szAlarm = SerialModule.AnswerOutputAlarm(SlotSettings, i_szCmd, i_szAddr, (iSlot, iCh) => Registers[SlotModbusStart[iSlot] % 10000 - 1 + 2 * iCh] | (long)Registers[SlotModbusStart[iSlot] % 10000 + 2 * iCh] << 16);
            if (szAlarm != null)
                return szAlarm;
            if (SerialModule.KeepSet(SerialModule.SlotSetReads, i_szCmd, SlotSettings))
                return "!" + i_szAddr;
            string szKey = SerialModule.Setting(SlotSettings, i_szCmd);
            if (szKey == null)
                return null;
            if (szKey.Length == i_szCmd.Length)
                return "!" + i_szAddr + SlotSettings[szKey];
            SlotSettings[szKey] = i_szCmd.Substring(szKey.Length);
            return "!" + i_szAddr;
        }

        /// <summary>
        /// Puts what slot i_iSlot holds and the pages read over Modbus into its registers, from its
        /// Modbus start (SlotModbusStart): a counter slot's status words after its counts (two
        /// registers a channel, low word first), bit 0 while the counter runs; an ADAM-5024's
        /// outputs, 0 to 4095 over the channel's range; an ADAM-5013/5017/5018's inputs
        /// (SlotValues), 0 to 65535 over the channel's range.
        /// </summary>
        private void PutSlotRegisters(int i_iSlot)
        {
            int iStart = SlotModbusStart[i_iSlot] % 10000 - 1, iChannels = Slots[i_iSlot] == "5081" ? 8 : 4;
            string szValue, szRange;
            for (int j = 0; Regex.IsMatch(Slots[i_iSlot], "^50(13|17|18)") && j < 8; j++)
            {
                int iRange = SlotRanges[i_iSlot * 8 + j];
                float fHigh = iRange < SLOT_AI_HIGH.Length ? SLOT_AI_HIGH[iRange] : 0, fLow = iRange == 7 ? 4 : -fHigh;
                if (fHigh != 0)
                    Registers[iStart + j] = (ushort)Math.Max(0, Math.Min(65535, Math.Round((SlotValues[i_iSlot * 8 + j] - fLow) * 65535 / (fHigh - fLow))));
            }
            for (int j = 0; j < iChannels; j++)
            {
                string szCh = "S" + i_iSlot + "C" + j;
                if (SlotSettings.TryGetValue("$" + szCh + "5", out szValue))
                    Registers[iStart + 2 * iChannels + j] = (ushort)(szValue == "1" ? 1 : 0);
                else if (SlotSettings.TryGetValue("$" + szCh + "6", out szValue) && SlotSettings.TryGetValue("$" + szCh + "8", out szRange))
                {
                    float fLow = szRange.StartsWith("R31") ? 4 : 0, fHigh = szRange.StartsWith("R32") ? 10 : 20;
                    float fValue = float.Parse(szValue, CultureInfo.InvariantCulture);
                    Registers[iStart + j] = (ushort)Math.Max(0, Math.Min(4095, Math.Round((fValue - fLow) * 4095 / (fHigh - fLow))));
                }
            }
        }

        /// <summary>The reply to a slot I/O command of an ADAM-5000/TCP, null for another command.</summary>
        private byte[] AnswerSlotIo(byte[] i_byData)
        {
            string szCmd = Encoding.ASCII.GetString(i_byData).TrimEnd('\r'), szAddr = Address.ToString("X02"), szReply = null;
            if (Slots == null || szCmd.Length < 4 || szCmd.Substring(1, 2) != szAddr)
                return null;
            string szBody = szCmd.Substring(3);
            int iSlot, iCh;
            bool bSlot = szBody.Length > 2 && szBody[0] == 'S' && int.TryParse(szBody.Substring(1, 1), out iSlot) && iSlot < 8;
            iSlot = bSlot ? szBody[1] - '0' : 0;
            lock (this)
            {
                if (szCmd[0] == '$' && szBody == "PD")
                    szReply = "!" + szAddr + "1";
                else if (szCmd[0] == '$' && szBody.Length == 6 && szBody.StartsWith("PN") && szBody.EndsWith("FF") && (iSlot = int.Parse(szBody.Substring(2, 2), NumberStyles.HexNumber)) < 8)
                    szReply = ">" + szAddr + SlotModbusStart[iSlot].ToString("X04") + SlotModbusLength[iSlot].ToString("X02");
                else if (szCmd[0] == '#' && szBody.Length == 11 && szBody.StartsWith("PN") && szBody.Substring(4, 2) == "FF" && (iSlot = int.Parse(szBody.Substring(2, 2), NumberStyles.HexNumber)) < 8)
                {
                    SlotModbusStart[iSlot] = int.Parse(szBody.Substring(6, 4), NumberStyles.HexNumber);
                    SlotModbusLength[iSlot] = szBody[10] - '0';
                    szReply = ">" + szAddr;
                }
                else if (szCmd[0] == '#' && bSlot && szBody.Length == 4 && szBody[2] == 'C' && (iCh = szBody[3] - '0') >= 0 && iCh < 8)
                {
                    float fValue = SlotValues[iSlot * 8 + iCh];
                    szReply = ">" + (fValue < 0 ? "-" : "+") + Math.Abs(fValue).ToString("00.000", CultureInfo.InvariantCulture);
                }
                else if (szCmd[0] == '$' && bSlot && szBody.Length == 5 && szBody.Substring(2, 2) == "8C" && (iCh = szBody[4] - '0') >= 0 && iCh < 8)
                    szReply = "!" + szAddr + szBody.Substring(0, 2) + "C" + iCh + "R" + SlotRanges[iSlot * 8 + iCh].ToString("X02");
                else if (szCmd[0] == '$' && bSlot && szBody.Length == 8 && szBody.Substring(2, 2) == "7C" && szBody[5] == 'R' && (iCh = szBody[4] - '0') >= 0 && iCh < 8)
                {
                    SlotRanges[iSlot * 8 + iCh] = byte.Parse(szBody.Substring(6), NumberStyles.HexNumber);
                    SerialModule.KeepSlotSet(szCmd[0] + szBody, SlotSettings);
                    PutSlotRegisters(iSlot);
                    szReply = "!" + szAddr;
                }
                else if (szCmd[0] == '$' && bSlot && szBody.Length == 3 && (szBody[2] == '0' || szBody[2] == '1'))
                    szReply = "!" + szAddr;
                else if (szCmd[0] == '$' && bSlot && szBody.Length == 3 && szBody[2] == '3')
                    szReply = ">+0025.0";
                // a counter's clear "$AASiCj6": its count registers to its startup value; an ADAM-5024's
                // output, range and startup value and the other slot settings kept as the serial
                // stand-in keeps them, those the pages read over Modbus also in the slot's registers
                else if (szCmd[0] == '$' && bSlot && szBody.Length == 5 && szBody[2] == 'C' && szBody[4] == '6' && SlotSettings.ContainsKey("@" + szBody.Substring(0, 4) + "G"))
                {
                    uint uiStartup = uint.Parse(SlotSettings["@" + szBody.Substring(0, 4) + "G"], NumberStyles.HexNumber);
                    iCh = SlotModbusStart[iSlot] % 10000 - 1 + 2 * (szBody[3] - '0');
                    Registers[iCh] = (ushort)uiStartup;
                    Registers[iCh + 1] = (ushort)(uiStartup >> 16);
                    szReply = "!" + szAddr;
                }
                else if (bSlot && (szReply = SerialModule.KeepSlotSet(szCmd[0] + szBody, SlotSettings) ? "!" + szAddr : AnswerSlotSetting(szCmd[0] + szBody, szAddr)) != null)
                    PutSlotRegisters(iSlot);
            }
            return szReply == null ? null : Encoding.ASCII.GetBytes(szReply + "\r");
        }
    }
}
