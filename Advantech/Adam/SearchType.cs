/*
 * Search type codes 0, 1 and 2, one for each member.
 */
namespace Advantech.Adam
{
    public enum SearchType
    {
        Specific = 0,
        SEARCH_DEVICE_ONLY = 1,
        AdvancedWithSetting = 2,
    }
}
