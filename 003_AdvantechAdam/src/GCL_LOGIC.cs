namespace Advantech.Adam
{
    public enum GCL_LOGIC
    {
        AND = 0,
        OR = 1,
        AND_NOT = 2,
        OR_NOT = 3,
    }
}
