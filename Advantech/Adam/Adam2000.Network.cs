using System;

namespace Advantech.Adam
{
    /// <summary>
    /// The network a coordinator holds, for the WSN pages that list and draw it: the short
    /// addresses of the nodes that joined, and a node's I/O data.
    /// </summary>
    public partial class Adam2000
    {
        /// <summary>The coordinator's list of joined nodes. Not from the tree.</summary>
        private const ushort BLOCK_NODES = 0x0004;
        /// <summary>A node's I/O data ("Cyclic", as the pages name block 0001h).</summary>
        private const ushort BLOCK_CYCLIC = 0x0001;

        /// <summary>
        /// The short addresses of the nodes that joined the coordinator (its register block 0004h:
        /// the count, then one word an address, low byte first). Not from the tree.
        /// </summary>
        public bool GetNodeList(out ushort[] o_usShortAddrs)
        {
            o_usShortAddrs = null;
            byte[] byBlock;
            if (!ReadBlock(COORDINATOR_ADDR, BLOCK_NODES, out byBlock))
                return false;
            int iCount = Math.Min((int)BitConverter.ToUInt16(byBlock, 0), BLOCK_LEN / 2 - 1);
            o_usShortAddrs = new ushort[iCount];
            for (int i = 0; i < iCount; i++)
                o_usShortAddrs[i] = BitConverter.ToUInt16(byBlock, 2 + 2 * i);
            return true;
        }

        /// <summary>
        /// A node's analog inputs from its cyclic block (0001h): one signed word a channel, in
        /// thousandths of the range's unit, channel 0 first. Not from the tree.
        /// </summary>
        public bool GetAnalogInputs(ushort i_usShortAddr, int i_iTotal, out float[] o_fValues)
        {
            o_fValues = null;
            byte[] byBlock;
            if (!ReadBlock(i_usShortAddr, BLOCK_CYCLIC, out byBlock))
                return false;
            o_fValues = new float[Math.Min(i_iTotal, BLOCK_LEN / 2)];
            for (int i = 0; i < o_fValues.Length; i++)
                o_fValues[i] = BitConverter.ToInt16(byBlock, 2 * i) / 1000f;
            return true;
        }
    }
}
