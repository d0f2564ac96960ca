namespace Advantech.Adam
{
    public enum LOGIC_STATUS
    {
        INVALID_PROJECT = 0,
        DISABLE = 1,
        ENABLE = 2,
        RUN = 3,
        PROGRAM = 4,
    }
}
