namespace Advantech.Adam
{
    /// <summary>
    /// The condition type of a GCL rule: 1 runs it every execution period, 5 passes its result to the next rule. LatchOn is the latter.
    /// </summary>
    public enum GCLConditionType
    {
        LatchOn = 5,
    }
}
