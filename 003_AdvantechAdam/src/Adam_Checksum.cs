namespace Advantech.Adam
{
    public enum Adam_Checksum
    {
        Disabled = 0,
        Disable = Disabled,
        Adam_Checksum_disable = Disabled,
        Enabled = 1,
        Enable = Enabled,
        Adam_Checksum_enable = Enabled,
    }
}
