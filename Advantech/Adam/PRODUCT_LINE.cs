/*
 * Product line codes, with a single member whose value is 5.
 */
namespace Advantech.Adam
{
    public enum PRODUCT_LINE
    {
        eAdam5Family = 5,
    }
}
