/*
 * Pairs one enumeration value with its display name.
 */
namespace Advantech.BrilatiaForm
{
    public class TypeEnumEntry
    {
        public int EnumValue;
        public string EnumName;
        public TypeEnumEntry()
        {
        }
    }
}
