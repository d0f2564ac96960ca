namespace Advantech.Adam
{
    /// <summary>
    /// The comparison of a GCL input (byPostOperationType): 1 greater or equal, 2 less or equal, 3 equal; a digital input is true at 4 and false (inverted) at 5.
    /// </summary>
    public enum GCL_PostOperType
    {
        OperatorGE = 1,
        OperatorLE = 2,
        OperatorEQ = 3,
        True = 4,
        False = 5,
    }
}
