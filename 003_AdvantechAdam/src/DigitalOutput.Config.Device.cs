namespace Advantech.Adam
{
    /// <summary>
    /// The I/O configuration bytes of an Ethernet module: the same list of all its channels as
    /// DigitalInput reads (see DigitalInput.Config.Device.cs); the outputs' bytes start at
    /// DigitalOutput.GetChannelStart.
    /// </summary>
    public partial class DigitalOutput
    {
        public bool GetIOConfig(out byte[] o_byConfig)
        {
            return DigitalInput.GetIOConfig(m_adamSocket, out o_byConfig);
        }

        public bool SetIOConfig(byte[] i_byConfig)
        {
            return DigitalInput.SetIOConfig(m_adamSocket, i_byConfig);
        }
    }
}
