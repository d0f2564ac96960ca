namespace Advantech.Adam
{
    // Members that share a value stand in the order that makes ToString give the one holding
    // the number under Mono, which finds a name by a binary search over the values.
    /// <summary>
    /// The comparison of a GCL input (byPostOperationType): 0 greater or equal, 1 less or equal, 2 equal; a digital input is true at 4 and false (inverted) at 5. PrdRuleResults (5) is the condition type that passes a rule's result on.
    /// </summary>
    public enum GCL_PostOperationType
    {
        GreatorEqualTo = 0,
        LessEqualTo = 1,
        EqualTo = 2,
        isTrue = 4,
        isFalse = 5,
        PrdRuleResults = isFalse,
    }
}
