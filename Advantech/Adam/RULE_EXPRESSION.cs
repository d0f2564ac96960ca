namespace Advantech.Adam
{
    /// <summary>
    /// How a GCL rule joins its inputs: 0 AND, 1 OR, 4 NAND, 5 NOR.
    /// </summary>
    public enum RULE_EXPRESSION
    {
        AND = 0,
        OR = 1,
        NAND = 4,
        NOR = 5,
    }
}
