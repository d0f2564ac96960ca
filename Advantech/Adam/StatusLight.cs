/*
 * Numbers the three status lights I, C and O as 0, 1 and 2.
 */
namespace Advantech.Adam
{
    public enum StatusLight
    {
        eI = 0,
        eC = 1,
        eO = 2,
    }
}
