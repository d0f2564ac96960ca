namespace Advantech.Adam
{
    // Members that share a value stand in the order that makes ToString give the one holding
    // the number under Mono, which finds a name by a binary search over the values.
    public enum Adam4000_ChannelStatus
    {
        GOOD = Normal,
        Normal = 0,
        AD_Valid = Normal,
        OverRange = 1,
        Overrange = OverRange,
        OVER = OverRange,
        OVER_RANGE = OverRange,
        Underrange = UnderRange,
        UnderRange = 2,
        underrange = UnderRange,
        UNDER = UnderRange,
        Burnout = 3,
        OutOfRange = 4,
        OverUnderRange = OutOfRange,
        Disable = 5,
        DISABLE = Disable,
        DISABLED = Disable,
    }
}
