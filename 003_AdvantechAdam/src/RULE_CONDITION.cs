namespace Advantech.Adam
{
    public enum RULE_CONDITION
    {
        EXPIRATION = 0,
        REMOTE_MESSAGE_RELAY_NEXT_RULE = 1,
    }
}
