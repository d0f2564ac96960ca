namespace Advantech.Adam
{
    public enum RULE_EXPRESSION
    {
        AND = 0,
        OR = 1,
        NAND = 2,
        NOR = 3,
    }
}
