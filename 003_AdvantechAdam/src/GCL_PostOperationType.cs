namespace Advantech.Adam
{
    public enum GCL_PostOperationType
    {
        isFalse = 0,
        isTrue = 1,
        EqualTo = 2,
        GreatorEqualTo = 3,
        LessEqualTo = 4,
        PrdRuleResults = 5,
    }
}
