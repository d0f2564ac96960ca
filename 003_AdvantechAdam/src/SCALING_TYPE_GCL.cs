namespace Advantech.Adam
{
    public enum SCALING_TYPE_GCL
    {
        ON = 0,
        OFF = 1,
        GREATER_THAN = 2,
        LESS_THAN = 3,
        IGNORE = 4,
    }
}
