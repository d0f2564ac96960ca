/*
 * Change codes named after combinations of I, C and O, where 0 means no change, 10 transient and
 * 11 error.
 */
namespace Advantech.Adam
{
    public enum GCL_StatusChange
    {
        eChangeFromI = 1,
        eChangeFromIC = 2,
        eChangeFromIO = 3,
        eChangeFromC = 4,
        eChangeFromCI = 5,
        eChangeFromCO = 6,
        eChangeFromO = 7,
        eChangeFromOI = 8,
        eChangeFromOIC = 9,
        eNoChange = 0,
        eTransient = 10,
        eError = 11,
    }
}
