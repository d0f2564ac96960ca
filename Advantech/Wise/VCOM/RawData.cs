/*
 * Plain holder of one reading: string TIME and AXISTYPE, and double DATA.
 */
namespace Advantech.WISE.VCOM
{
    public class RawData
    {
        public string TIME { get; set; }
        public string AXISTYPE { get; set; }
        public double DATA { get; set; }
        public RawData()
        {

        }
    }
}
