namespace Advantech.Adam
{
    // Members that share a value stand in the order that makes ToString give the one holding
    // the number under Mono, which finds a name by a binary search over the values.
    /// <summary>
    /// The input types of an ADAM-5000/TCP GCL rule, by what they read: the same codes as GCL_InputType (GclCounterInput the DI counter, GcntInput and UpCounterInput the counter).
    /// </summary>
    public enum RuleEventType
    {
        GclDiInput = 1,
        GclCounterInput = 2,
        AiInput = 4,
        GclTimerInput = 7,
        GclDoInput = 8,
        GclAuxInput = 9,
        UpCounterInput = 10,
        GcntInput = UpCounterInput,
        AoInput = 11,
    }
}
