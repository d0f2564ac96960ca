/*
 * Chooses PV_0 or PV_1 as the source, coded 0 and 1.
 */
namespace Advantech.Adam
{
    public enum PV_Source
    {
        PV_0 = 0,
        PV_1 = 1,
    }
}
