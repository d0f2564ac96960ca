namespace Advantech.Adam
{
    public enum GCLConditionType
    {
        LatchOn = 0,
    }
}
