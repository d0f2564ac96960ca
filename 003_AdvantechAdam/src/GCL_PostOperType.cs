namespace Advantech.Adam
{
    public enum GCL_PostOperType
    {
        False = 0,
        True = 1,
        OperatorEQ = 2,
        OperatorGE = 3,
        OperatorLE = 4,
    }
}
