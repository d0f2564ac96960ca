namespace Advantech.Adam
{
    public enum Adam500_Integration
    {
        Hz60 = 0,
        HighSpeed = 1,
        Filter60Hz = 2,
        Filter50Hz = 3,
    }
}
