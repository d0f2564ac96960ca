namespace Advantech.Adam
{
    public enum TIMER_TYPE
    {
        OFFDELAY = 0,
    }
}
