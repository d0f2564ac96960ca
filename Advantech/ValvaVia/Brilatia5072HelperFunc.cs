/*
 * Builds the list of process-data (PDO) entries for a device's local I/O by reading the fields of
 * two packed structs through reflection, and formats bit ranges as address strings.
 * GenerateBrilatia5072LocalIOPdoList picks the input or the output struct and calls
 * GetBrilatia5072LocalIOEcatOdEntry for each field. That method maps the field's type name through
 * GetEtherCatType and sizes the entry with Marshal.SizeOf. A bit offset passed by ref is shared
 * state across these calls: each entry takes the current offset and then advances it, so the
 * entries lie back to back in the order GetFields returns.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Reflection;

namespace Advantech.ValvaVia
{
    public class Brilatia5072HelperFunc
    {
        public static string EthernetIpInputTitle = "(IN)";
        public static string EthernetIpOutputTitle = "(OUT)";

        /// <summary>
        /// With Pack = 2, the UInt32 field sits at byte 18, directly after the nine UInt16 fields,
        /// instead of being padded to byte 20. This keeps the marshalled layout matching the
        /// offsets that are summed from field sizes, which put that field at bit 144 with a width
        /// of 32.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 2)]
        public struct Brilatia5072LocalInput
        {
            public UInt16 Over_Voltage_1;
            public UInt16 Under_Voltage_1;
            public UInt16 Over_Voltage_2;
            public UInt16 Under_Voltage_2;
            public UInt16 Over_Current;
            public UInt16 Voltage_1;
            public UInt16 Voltage_2;
            public UInt16 Current;
            public UInt16 ID_Switch;
            public UInt32 Current_SubDevice_Count;
            public UInt16 Cable_Redundancy_Status;
            public UInt16 Cable_Redundancy_Linking;
            public UInt16 Module_Error;
        }

        [StructLayout(LayoutKind.Sequential, Pack = 2)]
        public struct Brilatia5072LocalOutput
        {
            public UInt16 Device_Control;
        }

        public static string GetEtherCatType(string cSharpType)
        {
            // Type names that are not listed below also come out as UINT. BitSize is worked out
            // separately from the field's real size.
            string ret = "UINT";
            switch (cSharpType)
            {
                case "UInt16":
                    ret = "UINT";
                    break;
                case "UInt32":
                    ret = "UDINT";
                    break;
                case "Int16":
                    ret = "INT";
                    break;
                case "Int32":
                    ret = "DINT";
                    break;
            }
            return ret;
        }

        /// <summary>
        /// Each call uses the caller's running bitOffset as this entry's start and then adds the
        /// entry's size to it. Calls must therefore be made in layout order, with the same variable
        /// each time.
        /// </summary>
        public static EcatOdEntry GetBrilatia5072LocalIOEcatOdEntry(FieldInfo field, UInt32 fieldIndex, ref int bitOffset)
        {
            EcatOdEntry odEntry = new EcatOdEntry();

            // Name and type
            odEntry.Name = field.Name;
            odEntry.Index = fieldIndex + 1; // index is not zero in our design.
            odEntry.SubIndex = 0;

            // Mapped EtherCat type
            odEntry.Type = GetEtherCatType(field.FieldType.Name);

            // Bit size and offset
            odEntry.BitSize = Marshal.SizeOf(field.FieldType) * 8;
            odEntry.BitOffs = bitOffset;
            odEntry.Access = false;
            bitOffset += odEntry.BitSize;
            return odEntry;
        }

        public static void GenerateBrilatia5072LocalIOPdoList(BrilatiaHelperFunc.DataSourceType dataSourceType, out List<EcatOdEntry> pdoList)
        {
            pdoList = new List<EcatOdEntry>();

            Type inputDef = typeof(Brilatia5072LocalInput);
            Type outputDef = typeof(Brilatia5072LocalOutput);

            UInt32 index = 0;
            int bitOffset = 0;
            if (dataSourceType == BrilatiaHelperFunc.DataSourceType.PdoInput)
            {
                // For Input, include local input fields
                FieldInfo[] fieldDefList = inputDef.GetFields();
                foreach (FieldInfo field in fieldDefList)
                {
                    // Insert it to PDO list
                    pdoList.Add(GetBrilatia5072LocalIOEcatOdEntry(field, index, ref bitOffset));
                    index++;
                }
            }
            else
            {
                // For Output, include local output fields only
                index = (UInt32)inputDef.GetFields().Length;
                FieldInfo[] fieldDefList = outputDef.GetFields();
                foreach (FieldInfo field in fieldDefList)
                {
                    // Insert it to PDO list
                    pdoList.Add(GetBrilatia5072LocalIOEcatOdEntry(field, index, ref bitOffset));
                    index++;
                }
            }
        }

        public static string BuildEthernetIpAddressOffsetString(int offsetBase, int bitOffs, int bitSize, string title)
        {
            // offsetBase is in bytes and bitOffs is in bits. Example: offsetBase 4, bitOffs 16 and
            // bitSize 16 give bits 48..63, printed as "0x006.0 ... 0x007.7 (IN)". The byte index
            // is padded to three digits, and the bit within that byte follows the dot.
            int bitOffsetStart = bitOffs + offsetBase * 8;
            int bitOffsetEnd = bitOffsetStart + bitSize - 1;

            return String.Format("0x{0}.{1} ... 0x{2}.{3} {4}", (bitOffsetStart / 8).ToString("D3"), (bitOffsetStart % 8).ToString(),
                                                                (bitOffsetEnd / 8).ToString("D3"), (bitOffsetEnd % 8).ToString(),
                                                                title);
        }
    }
}
