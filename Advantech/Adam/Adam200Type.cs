/*
 * Module type codes that Io maps to channel totals; Non, zero, gives an all-zero total.
 */
namespace Advantech.Adam
{
    public enum Adam200Type
    {
        Non = 0,
        Adam250 = 250,
        Adam250PN = 1250,
    }
}
