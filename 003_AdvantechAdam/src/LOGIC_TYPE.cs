namespace Advantech.Adam
{
    public enum LOGIC_TYPE
    {
        AND = 0,
        OR = 1,
        NAND = 2,
        NOR = 3,
    }
}
