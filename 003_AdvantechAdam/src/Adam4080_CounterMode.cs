namespace Advantech.Adam
{
    public enum Adam4080_CounterMode
    {
        COUNTER = 0,
        FREQUANCY = 1,
        NONE = 2,
    }
}
