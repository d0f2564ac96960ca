/*
 * Ethernet mode codes, with Auto 0 and Static 1.
 */
namespace Advantech.Adam
{
    public enum EnEthernetMode
    {
        Auto = 0,
        Static = 1,
    }
}
