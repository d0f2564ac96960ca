namespace Advantech.Adam
{
    public enum RULE_OUTPUT
    {
        NOA = 0,
        DO = 1,
        AUXILIARY = 2,
        DICNT = 3,
        CNT = 4,
        PULSE = 5,
        AO = 6,
        REMOTE_MESSAGE = 7,
        TIMER = 8,
    }
}
