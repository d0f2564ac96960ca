namespace Advantech.Adam
{
    public enum Adam4000_Integration
    {
        Hz60 = 0,
        Hz50 = 1,
    }
}
