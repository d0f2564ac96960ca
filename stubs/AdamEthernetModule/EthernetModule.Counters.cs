// Part of the Ethernet module stand-in (see EthernetModule.cs; a device that is not on this
// machine): the DI counters. A 1 written to a counter's clear coil clears its count, the two
// registers (low word first) the counter pages read: counter k's clear coil is the Modbus address
// table's "Clear counter" base + k and its count the "Counter frequency" base + 2k (from 40001
// without one); an ADAM-6051, whose table has no such entry, clears counter k at 00034 + 4k. A
// 6200 module with DI counters holds from its start, where no table was given, the blocks of its
// counters in its table besides those of its DI and DO status: "Counter switch" from 00033, "Clear
// counter" from 00041, "DI latch status" from 00057, eight coils each, and "Counter frequency" from 40001;
// a 6250, 6256, 6260 or 6266, which have pulse outputs, "Set absolute pulse" from 40033, each DO
// channel's pulse count in two registers (low word first, as its DO page writes and reads them).
using System.Linq;
using System.Xml.Linq;

namespace AdamEthernetModule
{
    public partial class EthernetModule
    {
        private void PutCounterTable()
        {
            if (ModbusTable != PLAIN_MODBUS_TABLE)
                return;
            if (ModuleName == "6250" || ModuleName == "6251" || ModuleName == "6266")
                ModbusTable = "<ModbusAddress><ref0x><item name=\"DI status\" base=\"1\"/><item name=\"DO status\" base=\"17\"/>"
                    + "<item name=\"Counter switch\" base=\"33\"/><item name=\"Clear counter\" base=\"41\"/><item name=\"DI latch status\" base=\"57\"/></ref0x>"
                    + "<ref4x><item name=\"Counter frequency\" base=\"1\"/></ref4x></ModbusAddress>";
            // and one with pulse outputs the block of their pulse counts
            if (ModuleName == "6250" || ModuleName == "6256" || ModuleName == "6260" || ModuleName == "6266")
                ModbusTable = ModbusTable.Replace("</ref0x></ModbusAddress>", "</ref0x><ref4x></ref4x></ModbusAddress>").Replace("</ref4x>", "<item name=\"Set absolute pulse\" base=\"33\"/></ref4x>");
        }

        /// <summary>Clears the count of the counter whose clear coil i_iCoil is (00001 is 0), if it is one.</summary>
        private void ClearCounter(int i_iCoil)
        {
            int iClear = TableBase("ref0x", "Clear counter"), iStep = 1, iTotal = 8, iCount = TableBase("ref4x", "Counter frequency");
            if (iClear == 0 && ModuleName == "6051")
            {
                iClear = 34;
                iStep = 4;
                iTotal = 2;
            }
            int iAt = i_iCoil + 1 - iClear;
            if (iClear == 0 || iAt < 0 || iAt % iStep != 0 || iAt / iStep >= iTotal)
                return;
            int iReg = (iCount == 0 ? 0 : iCount - 1) + 2 * (iAt / iStep);
            Registers[iReg] = Registers[iReg + 1] = 0;
        }

        // The base of the table's block of that name, 0 where it has none.
        private int TableBase(string i_szRef, string i_szName)
        {
            XElement item = XDocument.Parse(ModbusTable).Descendants(i_szRef).Elements().FirstOrDefault(e => (string)e.Attribute("name") == i_szName);
            return item == null ? 0 : (int)item.Attribute("base");
        }
    }
}
