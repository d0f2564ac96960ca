namespace Advantech.Adam
{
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
