/*
 * Describes one member of a type: subindex, name, type name, bit size, bit offset and an access
 * flag.
 */
using System;

namespace Advantech.BrilatiaForm
{
    public class TypeSubItemEntry
    {
        public uint SubIndex;
        public string Name;
        public string Type;
        public int BitSize;
        public int BitOffs;
        public bool Access;
        public TypeSubItemEntry()
        {
        }
    }
}
