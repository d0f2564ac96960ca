namespace Advantech.Adam
{
    /// <summary>
    /// The operation of a GCL input (byOperationType): 1 compares the channel value, 2 its deviation.
    /// </summary>
    public enum GCL_InputOperType
    {
        ChannelValue = 1,
        DeviationValue = 2,
    }
}
