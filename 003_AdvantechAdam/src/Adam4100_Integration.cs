namespace Advantech.Adam
{
    public enum Adam4100_Integration
    {
        Hz60 = 0,
        Hz50 = 1,
    }
}
