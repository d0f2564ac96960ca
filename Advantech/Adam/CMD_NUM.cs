/*
 * Two command values: OFF as 0 and ON as 1.
 */
namespace Advantech.Adam
{
    public enum CMD_NUM
    {
        OFF = 0,
        ON = 1,
    }
}
