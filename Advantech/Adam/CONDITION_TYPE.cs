namespace Advantech.Adam
{
    /// <summary>
    /// The condition type of a GCL rule: 1 runs it every execution period, 5 passes its result to the next rule.
    /// </summary>
    public enum CONDITION_TYPE
    {
        EXECUTION_PERIOD = 1,
        SND_TO_NEXT_RULE = 5,
    }
}
