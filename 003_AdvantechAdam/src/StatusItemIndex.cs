namespace Advantech.Adam
{
    public enum StatusItemIndex
    {
        ItemDeviceName = 0,
        ItemStatus = 1,
        ItemResult = 2,
    }
}
