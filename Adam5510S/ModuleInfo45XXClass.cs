/*
 * Holds one module's firmware version, identifier and per-kind channel counts as plain public
 * fields.
 */
namespace Adam5510S
{
    public class ModuleInfo45XXClass
    {
        public uint uiFirmwareVersion;
        public byte ucModuleID;
        /// <summary>
        /// Each channel count is a byte, so 0 to 255.
        /// </summary>
        public byte ucCounterChannelNumber;
        public byte ucAIChannelNumber;
        public byte ucAOChannelNumber;
        public byte ucDIChannelNumber;
        public byte ucDOChannelNumber;
    }
}
