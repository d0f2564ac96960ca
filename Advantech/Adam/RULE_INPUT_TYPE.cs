namespace Advantech.Adam
{
    /// <summary>
    /// The input type byte of a GCL rule (byInputType): 0 none, 1 DI, 2 DI counter, 3 DI frequency, 4 AI, 6 the previous rule's result, 7 timer, 8 DO, 9 auxiliary flag, 10 counter, 11 AO. DIPULSE is the DI frequency (pulse) input, CLOCK the timer.
    /// </summary>
    public enum RULE_INPUT_TYPE
    {
        NOP = 0,
        DI = 1,
        DICOUNTER = 2,
        DIPULSE = 3,
        AI = 4,
        RULE = 6,
        CLOCK = 7,
        DO = 8,
        AUX = 9,
        INTERNAL_COUNTER = 10,
        AO = 11,
    }
}
