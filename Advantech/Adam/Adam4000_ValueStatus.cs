/*
 * A value status with a single member, normal, equal to zero.
 */
namespace Advantech.Adam
{
    public enum Adam4000_ValueStatus
    {
        normal = 0,
    }
}
