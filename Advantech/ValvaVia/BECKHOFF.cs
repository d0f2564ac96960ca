using System;
using System.Collections.Generic;

namespace Advantech.ValvaVia
{
    #region Type Define for Beckhoff

    /// <summary>
    /// An object dictionary entry. Index is the object index and SubIndex, inherited from the base
    /// class, selects the sub-item.
    /// </summary>
    public class EcatOdEntry : TypeSubItemEntry
    {
        public uint Index;
    }

    public class TypeEnumEntry
    {
        public int EnumValue;
        public string EnumName;
    }

    /// <summary>
    /// BitSize and BitOffs are in bits. The Modbus generator divides BitOffs by 16 for the register
    /// address and treats BitSize under 16 as a bit entry.
    /// </summary>
    public class TypeSubItemEntry
    {
        public uint SubIndex;
        public string Name;
        public string Type;
        public int BitSize;
        public int BitOffs;
        public bool Access;
    }

    /// <summary>
    /// Describes one array dimension: its lower bound and its number of elements.
    /// </summary>
    public class ArrayInfoEntry
    {
        public int LowBound;
        public int Count;
    }

    /// <summary>
    /// Describes a data type. Enums is keyed by enum name and SubItems by sub-element name.
    /// </summary>
    public class TypeInfo
    {
        public string Name;                                                         /* Type Name                                  */
        public string BasicType;                                                    /* Basic type of this type                    */
        public int BitSize;                                                         /* BitSize                                    */
        public TypeInfoClass TypeClass;                                             /* Type Class                                 */
        public Dictionary<string, TypeEnumEntry> Enums;       /* Enums and associated index                 */
        public Dictionary<string, TypeSubItemEntry> SubItems; /* Subelement Name to associated type name    */
        public List<ArrayInfoEntry> ArrayInfos;                                     /* More informations for an array Type        */       
    }//  TypeInfo

    #endregion

    #region Private Class

    // Twincat predefine for PDO assignment
    internal class TwinCatPredefine
    {
        public string Name;
        public int Index;
        public PdoAssignment[] PdoAssignmentList;
    }//class TwinCatPredefine

    /// <summary>
    /// A module that can be placed in a slot. Its rx and tx PDO assignments are kept separately.
    /// </summary>
    public class SlotModule
    {
        public string Name;
        public uint Identification;
        public string Description;
        public PdoAssignment[] rxPdoAssignment;
        public PdoAssignment[] txPdoAssignment;
    }//public class SlotModule

    public class SlotModuleClass
    {
        public string Name;
        public byte[] Image;
        public List<SlotModule> slotsModules;
    }//public class SlotModuleClass

    /// <summary>
    /// Slot data read from the device description file, including which module is currently
    /// selected.
    /// </summary>
    public class EtherCatSlot //save EsiFile info for UI management and option
    {
        public string SlotName;
        public byte[] DeviceImage;
        public SlotModuleClass[] moduleClass;
        public uint SelectedModuleIdent;
        public string SelectedModuleName;
    }//public class EtherCatSlot

    #endregion
}
