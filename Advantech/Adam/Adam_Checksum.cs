namespace Advantech.Adam
{
    // Members that share a value stand in the order that makes ToString give the one holding
    // the number under Mono, which finds a name by a binary search over the values.
    public enum Adam_Checksum
    {
        Disable = Disabled,
        Adam_Checksum_disable = Disabled,
        Disabled = 0,
        Enable = Enabled,
        Enabled = 1,
        Adam_Checksum_enable = Enabled,
    }
}
