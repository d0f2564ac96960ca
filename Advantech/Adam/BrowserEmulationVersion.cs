namespace Advantech.Adam
{
    /// <summary>
    /// Values of the FEATURE_BROWSER_EMULATION registry setting: the Internet Explorer mode a
    /// hosted web browser control renders in; Default is the control's own (IE7) mode.
    /// </summary>
    public enum BrowserEmulationVersion
    {
        Default = 7000,
        Version9 = 9000,
        Version10 = 10000,
        Version11 = 11000,
    }
}
