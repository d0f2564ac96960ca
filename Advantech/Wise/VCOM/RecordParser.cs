/*
 * Holds Record, a jagged array of doubles that is set as a whole.
 */
namespace Advantech.WISE.VCOM
{
    public class RecordParser
    {
        public RecordParser()
        {

        }
        public double[][] Record { get; set; }

    }
}
