/*
 * Describes one array dimension by its lower bound and element count.
 */
namespace Advantech.BrilatiaForm
{
    public class ArrayInfoEntry
    {
        public int LowBound;
        public int Count;
        public ArrayInfoEntry(){
        }
    }
}
