/*
 * Integer codes 0 to 3 for the DF, DF2, CNT and PGM3 modes.
 */
namespace Advantech.Adam
{
    public enum IOMODE
    {
        DF = 0,
        DF2 = 1,
        CNT = 2,
        PGM3 = 3,
    }
}
