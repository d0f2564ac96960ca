namespace Advantech.Adam
{
    // Members that share a value stand in the order that makes ToString give the one holding
    // the number under Mono, which finds a name by a binary search over the values.
    /// <summary>
    /// The input type byte of a GCL rule (byInputType): 0 none, 1 DI, 2 DI counter, 3 DI frequency, 4 AI, 6 the previous rule's result, 7 timer, 8 DO, 9 auxiliary flag, 10 counter, 11 AO.
    /// </summary>
    public enum GCL_InputType
    {
        NoOperation = 0,
        Disable = NoOperation,
        DI = 1,
        DI_Counter = 2,
        DI_Frequency = 3,
        AI = 4,
        PreRuleResult = 6,
        Rule_Is_Matched = PreRuleResult,
        Timer = 7,
        DO = 8,
        AuxFlag = 9,
        Auxiliary_Flag_Status = AuxFlag,
        Counter = 10,
        AO = 11,
    }
}
