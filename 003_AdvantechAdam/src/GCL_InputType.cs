namespace Advantech.Adam
{
    public enum GCL_InputType
    {
        NoOperation = 0,
        DI = 1,
        DO = 2,
        Timer = 3,
        AuxFlag = 4,
        Counter = 5,
        AI = 6,
        AO = 7,
        DI_Frequency = 8,
        DI_Counter = 9,
        PreRuleResult = 10,
        Auxiliary_Flag_Status = 11,
        Rule_Is_Matched = 12,
        Disable = 13,
    }
}
