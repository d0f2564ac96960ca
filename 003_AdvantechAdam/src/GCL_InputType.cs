namespace Advantech.Adam
{
    /// <summary>
    /// The input type byte of a GCL rule (byInputType): 0 none, 1 DI, 2 DI counter, 3 DI frequency, 4 AI, 6 the previous rule's result, 7 timer, 8 DO, 9 auxiliary flag, 10 counter, 11 AO.
    /// </summary>
    public enum GCL_InputType
    {
        NoOperation = 0,
        DI = 1,
        DI_Counter = 2,
        DI_Frequency = 3,
        AI = 4,
        PreRuleResult = 6,
        Timer = 7,
        DO = 8,
        AuxFlag = 9,
        Counter = 10,
        AO = 11,
        Disable = NoOperation,
        Rule_Is_Matched = PreRuleResult,
        Auxiliary_Flag_Status = AuxFlag,
    }
}
