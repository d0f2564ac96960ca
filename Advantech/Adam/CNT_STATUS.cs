/*
 * Two counter states: START as 0 and RESET as 1.
 */
namespace Advantech.Adam
{
    public enum CNT_STATUS
    {
        START = 0,
        RESET = 1,
    }
}
