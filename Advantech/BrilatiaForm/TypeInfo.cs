/*
 * Describes a data type by name, basic type, bit size and class, plus lookups for its enum values,
 * named sub-items and array dimensions.
 */
using System.Collections.Generic;

namespace Advantech.BrilatiaForm
{
    public class TypeInfo
    {
        public string Name;
        public string BasicType;
        public int BitSize;
        public TypeInfoClass TypeClass;
        public Dictionary<string, TypeEnumEntry> Enums;
        public Dictionary<string, TypeSubItemEntry> SubItems;
        public List<ArrayInfoEntry> ArrayInfos;
    }
}
