namespace Advantech.Adam
{
    /// <summary>
    /// The items of a page's status strip: 0 the device name, 1 the polling result (counts,
    /// failures, "polling suspended"), 2 the status of the last calls ("... failed").
    /// </summary>
    public enum StatusItemIndex
    {
        ItemDeviceName = 0,
        ItemResult = 1,
        ItemStatus = 2,
    }
}
