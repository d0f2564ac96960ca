namespace Advantech.Adam
{
    public enum GCL_StatusChange
    {
        eChangeFromI = 0,
        eChangeFromIC = 1,
        eChangeFromIO = 2,
        eChangeFromC = 3,
        eChangeFromCI = 4,
        eChangeFromCO = 5,
        eChangeFromO = 6,
        eChangeFromOI = 7,
        eChangeFromOIC = 8,
        eNoChange = 9,
        eTransient = 10,
        eError = 11,
    }
}
