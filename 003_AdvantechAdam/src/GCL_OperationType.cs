namespace Advantech.Adam
{
    public enum GCL_OperationType
    {
        ChannelValue = 0,
        Deviation = 1,
    }
}
