/*
 * Builds Modbus requests and decodes their replies for a module reached through a socket, or
 * through a serial port with a station address. Each method turns a 1-based address into a frame
 * offset with Offset and packs the function code, the offset and a count or value, high byte
 * first. It then passes the bytes to ModbusRequest. Reads check that the reply is long enough and
 * set ERR_INVALID_REPLY if not, then unpack coils low bit first and registers high byte first.
 * Every method returns false on failure and leaves any out array null.
 */
using System;

namespace Advantech.Adam
{
    /// <summary>
    /// The Modbus functions of a module. Addresses are those of the pages and the manuals,
    /// counted from 1 in each table (coil 00017 is 17, register 40001 is 1); the frame carries
    /// the address less one.
    /// </summary>
    public partial class Modbus : AdamBase
    {
        public Modbus(AdamSocket i_adamSocket)
            : base(i_adamSocket)
        {
        }

        public Modbus(AdamCom i_adamCom, int i_iAddr)
            : base(i_adamCom, i_iAddr)
        {
        }

        /// <summary>
        /// For example, 17 becomes offset 16, sent as the bytes 0x00 0x10. An address of 0 wraps in
        /// the ushort cast to 65535.
        /// </summary>
        private static ushort Offset(int i_iAddr)
        {
            return (ushort)(i_iAddr - 1);
        }

        /// <summary>
        /// Converts the 1-based start itself. ReadRegs does not, so its callers pass an offset that
        /// is already converted.
        /// </summary>
        private bool ReadBits(byte i_byFun, int i_iStart, int i_iTotal, out bool[] o_bData)
        {
            o_bData = null;
            ushort usStart = Offset(i_iStart);
            byte[] byRecv;
            if (!ModbusRequest(new byte[] { i_byFun, (byte)(usStart >> 8), (byte)usStart, (byte)(i_iTotal >> 8), (byte)i_iTotal }, out byRecv))
                return false;
            // The coil data starts at index 2, after the reply's function code and byte count, and
            // needs one byte for every eight coils, rounded up. For example, 10 coils need 2 data
            // bytes, so a reply shorter than 4 bytes is rejected.
            if (byRecv.Length < 2 + (i_iTotal + 7) / 8)
            {
                SetError(ERR_INVALID_REPLY);
                return false;
            }
            o_bData = new bool[i_iTotal];
            // Coil i is bit i % 8 of data byte i / 8, lowest bit first, so coil 9 is bit 1 of
            // byRecv[3].
            for (int i = 0; i < i_iTotal; i++)
                o_bData[i] = (byRecv[2 + i / 8] & (1 << (i % 8))) != 0;
            return true;
        }

        /// <summary>
        /// i_usStart must already be an offset, and every caller passes Offset of its 1-based
        /// address. The reply needs two bytes per register after its first two.
        /// </summary>
        private bool ReadRegs(byte i_byFun, ushort i_usStart, int i_iTotal, out int[] o_iData)
        {
            o_iData = null;
            byte[] byRecv;
            if (!ModbusRequest(new byte[] { i_byFun, (byte)(i_usStart >> 8), (byte)i_usStart, (byte)(i_iTotal >> 8), (byte)i_iTotal }, out byRecv))
                return false;
            if (byRecv.Length < 2 + 2 * i_iTotal)
            {
                SetError(ERR_INVALID_REPLY);
                return false;
            }
            o_iData = new int[i_iTotal];
            // Each register joins a high byte and a low byte into a value from 0 to 65535, so the
            // int is never negative. For example, 0x12 and 0x34 give 4660.
            for (int i = 0; i < i_iTotal; i++)
                o_iData[i] = (byRecv[2 + 2 * i] << 8) | byRecv[3 + 2 * i];
            return true;
        }

        /// <summary>The registers' bytes as the reply carries them, two a register, high byte first.</summary>
        private bool ReadRegBytes(byte i_byFun, ushort i_usStart, int i_iTotal, out byte[] o_byData)
        {
            o_byData = null;
            int[] iData;
            if (!ReadRegs(i_byFun, i_usStart, i_iTotal, out iData))
                return false;
            // The array is always twice i_iTotal long, so 3 registers give 6 bytes.
            o_byData = new byte[2 * i_iTotal];
            for (int i = 0; i < i_iTotal; i++)
            {
                o_byData[2 * i] = (byte)(iData[i] >> 8);
                o_byData[2 * i + 1] = (byte)iData[i];
            }
            return true;
        }

        public bool ReadHoldingRegs(int i_iStart, int i_iTotal, out byte[] o_byData)
        {
            // Function 0x03 reads holding registers and 0x04 reads input registers. The byte and
            // int overloads send the same request and differ only in the form of the result.
            return ReadRegBytes(0x03, Offset(i_iStart), i_iTotal, out o_byData);
        }

        public bool ReadInputRegs(int i_iStart, int i_iTotal, out byte[] o_byData)
        {
            return ReadRegBytes(0x04, Offset(i_iStart), i_iTotal, out o_byData);
        }

        public bool ReadCoilStatus(int i_iStart, int i_iTotal, out bool[] o_bData)
        {
            return ReadBits(0x01, i_iStart, i_iTotal, out o_bData);
        }

        public bool ReadInputStatus(int i_iStart, int i_iTotal, out bool[] o_bData)
        {
            return ReadBits(0x02, i_iStart, i_iTotal, out o_bData);
        }

        public bool ReadHoldingRegs(int i_iStart, int i_iTotal, out int[] o_iData)
        {
            return ReadRegs(0x03, Offset(i_iStart), i_iTotal, out o_iData);
        }

        public bool ReadInputRegs(int i_iStart, int i_iTotal, out int[] o_iData)
        {
            return ReadRegs(0x04, Offset(i_iStart), i_iTotal, out o_iData);
        }

        /// <summary>Reads the module's own registers (60001 and up), held as holding registers of that number.</summary>
        public bool ReadAdvantechRegs(int i_iStart, int i_iTotal, out int[] o_iData)
        {
            // Sends the same 0x03 request as ReadHoldingRegs, and only the address the caller
            // passes differs.
            return ReadRegs(0x03, Offset(i_iStart), i_iTotal, out o_iData);
        }

        /// <summary>The module's own registers as bytes, each register high byte first (e.g. the ASCII name of an ADAM-5000 slot).</summary>
        public bool ReadAdvantechRegs(int i_iStart, int i_iTotal, out byte[] o_byData)
        {
            return ReadRegBytes(0x03, Offset(i_iStart), i_iTotal, out o_byData);
        }

        /// <summary>Writes the module's own registers (60001 and up), as ReadAdvantechRegs reads them.</summary>
        public bool WriteAdvantechRegs(int i_iStart, int[] i_iData)
        {
            // Uses function 0x10 through the int overload of PresetMultiRegs, with the same
            // 1-based start.
            return PresetMultiRegs(i_iStart, i_iData);
        }

        public bool ForceSingleCoil(int i_iAddr, bool i_bOn)
        {
            ushort usAddr = Offset(i_iAddr);
            byte[] byRecv;
            // Function 0x05 carries the coil state as a two-byte value, 0xFF00 to set the coil and
            // 0x0000 to clear it.
            return ModbusRequest(new byte[] { 0x05, (byte)(usAddr >> 8), (byte)usAddr, (byte)(i_bOn ? 0xFF : 0x00), 0x00 }, out byRecv);
        }

        /// <summary>Any value other than 0 sets the coil.</summary>
        public bool ForceSingleCoil(int i_iAddr, int i_iValue)
        {
            return ForceSingleCoil(i_iAddr, i_iValue != 0);
        }

        public bool ForceMultiCoils(int i_iStart, bool[] i_bData)
        {
            ushort usStart = Offset(i_iStart);
            // One byte for every eight coils, rounded up, so 10 coils give 2 data bytes in an
            // 8-byte frame.
            int iBytes = (i_bData.Length + 7) / 8;
            byte[] bySend = new byte[6 + iBytes];
            bySend[0] = 0x0F;
            bySend[1] = (byte)(usStart >> 8);
            bySend[2] = (byte)usStart;
            bySend[3] = (byte)(i_bData.Length >> 8);
            bySend[4] = (byte)i_bData.Length;
            bySend[5] = (byte)iBytes;
            // The new array starts at zero, so only true coils set bits, lowest bit first. For
            // example, coil 9 sets bit 1 of bySend[7].
            for (int i = 0; i < i_bData.Length; i++)
                if (i_bData[i])
                    bySend[6 + i / 8] |= (byte)(1 << (i % 8));
            byte[] byRecv;
            return ModbusRequest(bySend, out byRecv);
        }

        public bool PresetSingleReg(int i_iAddr, int i_iValue)
        {
            ushort usAddr = Offset(i_iAddr);
            byte[] byRecv;
            // Only the low 16 bits of the value are sent, so 0x12345 goes out as 0x23 0x45.
            return ModbusRequest(new byte[] { 0x06, (byte)(usAddr >> 8), (byte)usAddr, (byte)(i_iValue >> 8), (byte)i_iValue }, out byRecv);
        }

        public bool PresetMultiRegs(int i_iStart, int[] i_iData)
        {
            ushort usStart = Offset(i_iStart);
            // Six header bytes come first, then two bytes per register. For example, 3 registers
            // make a 12-byte frame with a byte count of 6.
            byte[] bySend = new byte[6 + 2 * i_iData.Length];
            bySend[0] = 0x10;
            bySend[1] = (byte)(usStart >> 8);
            bySend[2] = (byte)usStart;
            bySend[3] = (byte)(i_iData.Length >> 8);
            bySend[4] = (byte)i_iData.Length;
            bySend[5] = (byte)(2 * i_iData.Length);
            for (int i = 0; i < i_iData.Length; i++)
            {
                // Only the low 16 bits of each value are sent, so -1 goes out as 0xFF 0xFF.
                bySend[6 + 2 * i] = (byte)(i_iData[i] >> 8);
                bySend[7 + 2 * i] = (byte)i_iData[i];
            }
            byte[] byRecv;
            return ModbusRequest(bySend, out byRecv);
        }

        /// <summary>
        /// Writes i_iTotal registers from i_byData as the request carries them (i_iByteCount
        /// bytes, two a register, high byte first).
        /// </summary>
        public bool PresetMultiRegs(int i_iStart, int i_iTotal, int i_iByteCount, byte[] i_byData)
        {
            // Nothing here ties i_iTotal to i_iByteCount, so the caller keeps them consistent.
            // Array.Copy throws if i_byData holds fewer than i_iByteCount bytes.
            ushort usStart = Offset(i_iStart);
            byte[] bySend = new byte[6 + i_iByteCount];
            bySend[0] = 0x10;
            bySend[1] = (byte)(usStart >> 8);
            bySend[2] = (byte)usStart;
            bySend[3] = (byte)(i_iTotal >> 8);
            bySend[4] = (byte)i_iTotal;
            bySend[5] = (byte)i_iByteCount;
            System.Array.Copy(i_byData, 0, bySend, 6, i_iByteCount);
            byte[] byRecv;
            return ModbusRequest(bySend, out byRecv);
        }
    }
}
