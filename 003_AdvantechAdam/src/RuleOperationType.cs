namespace Advantech.Adam
{
    public enum RuleOperationType
    {
        ReachSetPoint = 0,
    }
}
