// Part of the Ethernet module stand-in (see EthernetModule.cs; a device that is not on this
// machine): the I/O modules in the slots of an ADAM-5000/TCP ("$01I" gives "!01" and their names,
// comma separated, "" for an empty slot, as the serial stand-in's "$I" setting does), and the
// Modbus frames an APAX-5072 coupler takes on its search port (UDP 5048), answered from the same
// registers as on port 502, and its slot command frames there (as an APAX-5070's, SlotCommands).
using System;
using System.Text;

namespace AdamEthernetModule
{
    public partial class EthernetModule
    {
        // the module names by slot (--slots 5017,5051,,5060); null: no slots
        public string[] Slots;

        /// <summary>The reply to "$01I" when the module has slots, null for another command.</summary>
        private byte[] AnswerSlots(byte[] i_byData)
        {
            string szAddr = Address.ToString("X02");
            if (Slots == null || Encoding.ASCII.GetString(i_byData).TrimEnd('\r') != "$" + szAddr + "I")
                return null;
            return Encoding.ASCII.GetBytes("!" + szAddr + string.Join(",", Slots) + new string(',', Math.Max(0, 8 - Slots.Length)) + "\r");
        }

        /// <summary>A datagram on the search port: a Modbus frame (protocol id 0), an APAX-5072's slot command frame or a search command.</summary>
        private byte[] AnswerSearchPort(byte[] i_byData)
        {
            if (ModuleName == "5072" && IsSlotCommandFrame(i_byData, i_byData.Length) && i_byData.Length >= SLOT_COMMAND_FRAME_SIZE)
                return AnswerSlotCommand(i_byData);
            return i_byData.Length >= 8 && i_byData[2] == 0 && i_byData[3] == 0 ? AnswerAscii(i_byData) : AnswerSearch(i_byData);
        }
    }
}
