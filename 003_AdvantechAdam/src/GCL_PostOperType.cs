namespace Advantech.Adam
{
    /// <summary>
    /// The comparison of a GCL input (byPostOperationType): 0 greater or equal, 1 less or equal, 2 equal; a digital input is true at 4 and false (inverted) at 5.
    /// </summary>
    public enum GCL_PostOperType
    {
        OperatorGE = 0,
        OperatorLE = 1,
        OperatorEQ = 2,
        True = 4,
        False = 5,
    }
}
