namespace Advantech.Adam
{
    public enum RULE_INPUT_TYPE
    {
        NOP = 0,
        DI = 1,
        DO = 2,
        AUX = 3,
        DICOUNTER = 4,
        INTERNAL_COUNTER = 5,
        DIPULSE = 6,
        AI = 7,
        AO = 8,
        CLOCK = 9,
        RULE = 10,
    }
}
