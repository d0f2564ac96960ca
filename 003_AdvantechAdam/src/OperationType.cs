namespace Advantech.Adam
{
    /// <summary>
    /// Operation codes of a GCL input: Normal (byOperationType 0); InverseDigital (byPostOperationType 5) inverts a digital input.
    /// </summary>
    public enum OperationType
    {
        Normal = 0,
        InverseDigital = 5,
    }
}
