namespace Advantech.Common
{
    /// <summary>
    /// Off is 0, so a default or zeroed FlagSetting reads as Off.
    /// </summary>
    public enum FlagSetting : byte
    {
        Off = 0,
        On = 1
    }

    public enum FlowControl : byte
    {
        None = 0,
        XonXoff = 1,
        Hardware = 2
    }

    public interface IComPort
    {
        bool OpenComPort();
        bool CloseComPort();
        bool SetComPortState(Baudrate i_i32Baudrate, Databits i_btDataBits, Parity i_btParity, Stopbits i_btStop);
        bool SetComPortTimeout(int i_i32ReadInterval, int i_i32ReadTotalConstant, int i_i32ReadTotalMultiplier, int i_i32WriteTotalConstant, int i_i32WriteTotalMultiplier);
        bool SetPurge(int i_iFlags);
        int Send(int i_i32Len, byte[] i_btData);
        int Send(string i_szData);
        /// <summary>
        /// The caller must assign this ref buffer first; the other Recv overloads return theirs
        /// through out.
        /// </summary>
        int Recv(int i_i32Len, ref byte[] o_btData);
        int Recv(out string o_szData);
        int Recv(out byte[] o_byData);
    }

} // namespace Advantech.Common
