/*
 * Plain holder for an unsigned TIM plus two integer settings, SChM and SLgD.
 */
namespace Advantech.WISE.VCOM
{
    public class DataOption
    {
        public uint TIM { get; set; }
        public int SChM { get; set; }
        public int SLgD { get; set; }
        public DataOption()
        {

        }
    }
}
