/*
 * Network type codes, one member valued 0 and the other 0x60.
 */
namespace Advantech.Adam
{
    public enum NetworkType
    {
        EKI_I7000 = 0,
        WISE_ADAM6000 = 0x60,
    }
}
