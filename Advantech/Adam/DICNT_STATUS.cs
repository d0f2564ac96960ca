/*
 * Three counter states: STOP 0, START 1, RESET 2. START here differs from its value in CNT_STATUS.
 */
namespace Advantech.Adam
{
    public enum DICNT_STATUS
    {
        STOP = 0,
        START = 1,
        RESET = 2,
    }
}
