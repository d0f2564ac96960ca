namespace Advantech.Adam
{
    /// <summary>
    /// The condition type of a GCL rule: 1 runs it every execution period, 5 passes its result to the next rule.
    /// </summary>
    public enum RULE_CONDITION
    {
        EXPIRATION = 1,
        REMOTE_MESSAGE_RELAY_NEXT_RULE = 5,
    }
}
