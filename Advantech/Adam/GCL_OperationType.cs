namespace Advantech.Adam
{
    /// <summary>
    /// The operation of a GCL input (byOperationType): 0 compares the channel value, 1 its deviation.
    /// </summary>
    public enum GCL_OperationType
    {
        ChannelValue = 0,
        Deviation = 1,
    }
}
