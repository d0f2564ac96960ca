namespace Advantech.Adam
{
    public enum CONDITION_TYPE
    {
        EXECUTION_PERIOD = 0,
        SND_TO_NEXT_RULE = 1,
    }
}
