namespace Advantech.Adam
{
    /// <summary>
    /// The status of an APAX channel, one byte a channel as the driver's AIO_GetChannelStatus and
    /// CNT_GetChannelStatus give it. The tree shows the names only; the codes follow their order.
    /// </summary>
    public enum Apax5000_ChannelStatus
    {
        Normal = 0,
        OvertripAlarm = 1,
        UndertripAlarm = 2,
        SensorFailure = 3,
        CJC_Failure = 4,
    }
}
