/*
 * Digital output state as an integer code, with OFF 0 and ON 1.
 */
namespace Advantech.Adam
{
    public enum DO_STATUS
    {
        OFF = 0,
        ON = 1,
    }
}
