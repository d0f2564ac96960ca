// Stand-in for an ADAM-2000 wireless coordinator (a device): its list of the nodes that joined
// the network, read as its register block 0004h, made from the nodes the stand-in holds.
using System;

namespace AdamSerialModule
{
    public partial class WsnCoordinator
    {
        /// <summary>The count, then the short address of each node but the coordinator (0000h).</summary>
        private byte[] NodeList()
        {
            byte[] byBlock = new byte[64];
            int iCount = 0;
            lock (Nodes)
            {
                foreach (ushort usAddr in Nodes.Keys)
                {
                    if (usAddr != 0 && iCount < 31)
                        BitConverter.GetBytes(usAddr).CopyTo(byBlock, 2 + 2 * iCount++);
                }
            }
            BitConverter.GetBytes((ushort)iCount).CopyTo(byBlock, 0);
            return byBlock;
        }
    }
}
