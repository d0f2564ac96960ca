namespace Advantech.Adam
{
    /// <summary>
    /// The operation of a GCL input (byOperationType): 0 compares the channel value, 1 its deviation.
    /// </summary>
    public enum RuleOperationType
    {
        ReachSetPoint = 0,
    }
}
