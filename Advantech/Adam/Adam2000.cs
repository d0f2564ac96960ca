namespace Advantech.Adam
{
    /// <summary>
    /// Wireless sensor network (ADAM-2000) messages: the message types (the function code of a
    /// frame), the command codes, the network roles and the download modes of the coordinator's
    /// CC2530 firmware. The instance members (talking to a node) are in Adam2000.Device.cs.
    /// </summary>
    public partial class Adam2000
    {
        /// <summary>The function code of a frame: 00h reads the registers, 04h carries a command, 06h a CC2530 firmware block.
        /// 01h writes a register block (Not from the tree).</summary>
        public enum MessageType : byte
        {
            RegisterRead = 0x00,
            RegisterWrite = 0x01,
            Command = 0x04,
            CC2530 = 0x06,
        }

        /// <summary>Command codes of a Command frame (bytes 12-13, low byte first).</summary>
        public enum CmdCode : ushort
        {
            Reset = 0x0001,
            Baudrate = 0x0002,
            Ready = 0x0003,
            RxOn = 0x0004,
            SetCfgMode = 0x0005,
            SetNormalMode = 0x0006,
            SetDownloadMode = 0x0007,
        }

        /// <summary>The role of a node (Adam2000Config.wDevType).</summary>
        public enum NetworkType : ushort
        {
            Coordinator = 0,
        }

        /// <summary>How firmware blocks are sent: each waits for its acknowledge, or all are sent in a row.</summary>
        public enum CC2530DownloadMode
        {
            WaitForAck = 0,
            KeepOnSend = 1,
        }
    }
}
