namespace Advantech.Adam
{
    /// <summary>
    /// Operation codes of a GCL input: Normal (byOperationType 1, the input dialog's channel value); InverseDigital (byPostOperationType 5) inverts a digital input.
    /// </summary>
    public enum OperationType
    {
        Normal = 1,
        InverseDigital = 5,
    }
}
