namespace Advantech.Adam
{
    /// <summary>
    /// The input type byte of a GCL rule (byInputType): 0 none, 1 DI, 2 DI counter, 3 DI frequency, 4 AI, 6 the previous rule's result, 7 timer, 8 DO, 9 auxiliary flag, 10 counter, 11 AO.
    /// </summary>
    public enum InputType
    {
        NOP = 0,
        DI = 1,
        DiCtr = 2,
        DiFreq = 3,
        AI = 4,
        RuleInput = 6,
        Aux_Timer = 7,
        DO = 8,
        Aux_Flag = 9,
        Aux_Counter = 10,
        AO = 11,
    }
}
