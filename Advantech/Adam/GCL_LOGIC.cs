namespace Advantech.Adam
{
    /// <summary>
    /// How a GCL rule joins its inputs: 0 AND, 1 OR, 4 NAND, 5 NOR.
    /// </summary>
    public enum GCL_LOGIC
    {
        AND = 0,
        OR = 1,
        AND_NOT = 4,
        OR_NOT = 5,
    }
}
