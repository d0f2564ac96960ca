/*
 * Plain holder for one channel reading: integer CHANNEL, string TIME and TYPE, and double DATA.
 */
namespace Advantech.WISE.VCOM
{
    public class RawChannelData
    {
        public int CHANNEL { get; set; }
        public string TIME { get; set; }
        public string TYPE { get; set; }
        public double DATA { get; set; }
        public RawChannelData()
        {

        }
    }
}
