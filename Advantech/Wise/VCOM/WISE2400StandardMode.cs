/*
 * Two-valued mode choice: AmountFilter is stored as 0 and TimeFilter as 1.
 */
namespace Advantech.WISE.VCOM
{
    public enum WISE2400StandardMode
    {
        AmountFilter=0,
        TimeFilter=1
    }
}
