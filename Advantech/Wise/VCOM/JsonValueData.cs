/*
 * Plain settable holder of eight values: unsigned TSt, TEnd, TLst and TFst, and signed Fltr, TmF,
 * Amt and Total.
 */
namespace Advantech.WISE.VCOM
{
    public class JsonValueData
    {
        public int Fltr { get; set; }
        public uint TSt { get; set; }
        public uint TEnd { get; set; }
        public int TmF { get; set; }
        public uint TLst { get; set; }
        public uint TFst { get; set; }
        public int Amt { get; set; }
        public int Total { get; set; }
        public JsonValueData()
        {

        }
    }
}
