namespace Advantech.Adam
{
    /// <summary>
    /// The output type byte of a GCL rule: 0 none, 1 DO, 2 AO, 3 DI counter, 4 DO pulse, 5 remote message, 6 timer, 7 auxiliary flag, 8 counter.
    /// </summary>
    public enum RULE_OUTPUT
    {
        NOA = 0,
        DO = 1,
        AO = 2,
        DICNT = 3,
        PULSE = 4,
        REMOTE_MESSAGE = 5,
        TIMER = 6,
        AUXILIARY = 7,
        CNT = 8,
    }
}
