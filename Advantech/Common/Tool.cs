namespace Advantech.Common
{
    /// <summary>
    /// Modbus function codes. ModbusErrorFun is the parser's "no event" code.
    /// </summary>
    public enum enumModbusFun : byte
    {
        ReadCoilStatus = 0x01,
        ReadInputStatus = 0x02,
        ReadHoldingRegs = 0x03,
        ReadInputRegs = 0x04,
        ForceSingleCoil = 0x05,
        PresetSingleReg = 0x06,
        ForceMultiCoils = 0x0F,
        PresetMultiRegs = 0x10,
        ModbusErrorFun = 0xFF
    }

    public enum ErrorCode
    {
        Win32_Error_None = 0
    }

    public static class Tool
    {
        /// <summary>
        /// The Modbus RTU CRC of the first i_iLen bytes: o_byCRC[0] is the low byte, sent first.
        /// </summary>
        public static void CRC16(byte[] i_byData, int i_iLen, out byte[] o_byCRC)
        {
            ushort usCRC = 0xFFFF;
            for (int i = 0; i < i_iLen; i++)
            {
                usCRC ^= i_byData[i];
                for (int j = 0; j < 8; j++)
                {
                    if ((usCRC & 0x0001) != 0)
                        usCRC = (ushort)((usCRC >> 1) ^ 0xA001);
                    else
                        usCRC >>= 1;
                }
            }
            o_byCRC = new byte[] { (byte)(usCRC & 0xFF), (byte)(usCRC >> 8) };
        }

        /// <summary>
        /// True when the last two of io_iLen bytes are the CRC of those before them; io_iLen is
        /// then the length without the CRC.
        /// </summary>
        public static bool ValidateCRC(ref byte[] io_byData, ref int io_iLen)
        {
            if (io_byData == null || io_iLen < 3 || io_iLen > io_byData.Length)
                return false;
            byte[] byCRC;
            CRC16(io_byData, io_iLen - 2, out byCRC);
            if (byCRC[0] != io_byData[io_iLen - 2] || byCRC[1] != io_byData[io_iLen - 1])
                return false;
            io_iLen -= 2;
            return true;
        }
    }
}
