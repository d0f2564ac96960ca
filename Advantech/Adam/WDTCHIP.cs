/*
 * Gives names to the integer chipset codes a watchdog can report.
 */
namespace Advantech.Adam
{
    public enum WDTCHIP : int
    {
        Unknown = 0,
        Chip_443 = 1,
        Chip_W83977AF = 2,
        Chip_W83627HF = 4,
        Chip_ADAM5550 = 5
    }
}
