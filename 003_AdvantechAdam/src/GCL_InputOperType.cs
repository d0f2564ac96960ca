namespace Advantech.Adam
{
    public enum GCL_InputOperType
    {
        ChannelValue = 0,
        DeviationValue = 1,
    }
}
