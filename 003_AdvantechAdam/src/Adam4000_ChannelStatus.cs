namespace Advantech.Adam
{
    public enum Adam4000_ChannelStatus
    {
        Normal = 0,
        GOOD = Normal,
        AD_Valid = Normal,
        OverRange = 1,
        Overrange = OverRange,
        OVER = OverRange,
        OVER_RANGE = OverRange,
        UnderRange = 2,
        Underrange = UnderRange,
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
