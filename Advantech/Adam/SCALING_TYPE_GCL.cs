namespace Advantech.Adam
{
    /// <summary>
    /// The comparison of a GCL input (byPostOperationType): 0 greater or equal, 1 less or equal, 2 equal; a digital input is true at 4 and false (inverted) at 5. IGNORE is the equal comparison.
    /// </summary>
    public enum SCALING_TYPE_GCL
    {
        GREATER_THAN = 0,
        LESS_THAN = 1,
        IGNORE = 2,
        ON = 4,
        OFF = 5,
    }
}
