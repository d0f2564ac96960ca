namespace Advantech.Adam
{
    public enum InputType
    {
        DI = 0,
        DO = 1,
        DiCtr = 2,
        DiFreq = 3,
        AI = 4,
        AO = 5,
        Aux_Timer = 6,
        Aux_Flag = 7,
        Aux_Counter = 8,
        NOP = 9,
        RuleInput = 10,
    }
}
