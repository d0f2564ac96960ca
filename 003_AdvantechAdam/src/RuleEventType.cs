namespace Advantech.Adam
{
    public enum RuleEventType
    {
        GclDiInput = 0,
        GclDoInput = 1,
        AiInput = 2,
        AoInput = 3,
        UpCounterInput = 4,
        GclTimerInput = 5,
        GclAuxInput = 6,
        GclCounterInput = 7,
        GcntInput = 8,
    }
}
