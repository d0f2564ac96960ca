namespace Advantech.Adam
{
    /// <summary>
    /// The GCL pages' input pictures. Not from the tree: the order of the pictures in the pages'
    /// input image list (16 images).
    /// </summary>
    public class Relay
    {
        public enum GCLInputType
        {
            NOP = 0,
            DICHANNEL = 1,
            DICOUNTER = 2,
            DIFREQUENCY = 3,
            AICHANNEL = 4,
            ADAM6018AICHANNEL = 5,
            DIASSIGNRULE = 6,
            ADAM6066TIMER = 7,
            DOCHANNEL = 8,
            ADAM6066AUX = 9,
            ADAM6066COUNTER = 10,
            UNKNOWN = 12,
        }
    }
}
