/*
 * Plain holder for two integer settings, En and Avg.
 */
namespace Advantech.WISE.VCOM
{
    public class Sensor_Measure
    {
        public int En { get; set; }
        public int Avg { get; set; }
        public Sensor_Measure()
        {

        }
    }
}
