/*
 * Module series as numbered values, with None as the zero default.
 */
namespace Advantech.Adam
{
    public enum AdamSeriesType
    {
        None = 0,
        ADAMSERIES_ADAM6200 = 6200,
    }
}
