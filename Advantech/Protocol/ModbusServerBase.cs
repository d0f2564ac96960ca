/*
 * Keeps a Modbus slave's data tables in memory and answers Modbus requests against them.
 * ModbusParser takes a request whose first byte is echoed back as the unit identifier and whose
 * second byte is the function code. It checks the request's length and address range, then calls
 * the TOOLGet/TOOLSet helpers, which read or write the four shared static byte arrays while
 * holding a lock on the array in use. Rejected requests and failed helpers become three-byte
 * exception replies built by TOOLToModbusException. Only the constructor allocates the static
 * arrays, so an instance must exist before any static method runs; successful writes also report
 * the function code, start and count through out parameters.
 */
using System;
using System.IO.Ports;
using System.Net;
using System.Net.Sockets;

namespace Advantech.Protocol
{
    public class ModbusServerBase
    {

        public static readonly int MODERR_SUCCESS = 0;

        /// <summary>
        /// Driver error codes run from 801 to 821 above this base; exception codes sit above 900,
        /// so MODERR_MODEXCEPT_0n equals 900 + n and lines up with the MODBUS_EXCEP_0n byte of the
        /// same n, while MODERR_MODEXCEPT_99 is 999.
        /// </summary>
        public static readonly int MODERR_BASE = 800;
        public static readonly int MODEXCEPT_BASE = 900;
        public static readonly int MODERR_WSASTART_FAILED = (MODERR_BASE + 1);
        public static readonly int MODERR_WSACLEAN_FAILED = (MODERR_BASE + 2);
        public static readonly int MODERR_CREATESOCK_FAILED = (MODERR_BASE + 3);
        public static readonly int MODERR_CREATESVR_FAILED = (MODERR_BASE + 4);
        public static readonly int MODERR_PARAMETER_INVALID = (MODERR_BASE + 5);
        public static readonly int MODERR_WAIT_TIMEOUT = (MODERR_BASE + 6);
        public static readonly int MODERR_CONNECT_FAILED = (MODERR_BASE + 7);
        public static readonly int MODERR_CLOSESOCKET_FAILED = (MODERR_BASE + 8);
        public static readonly int MODERR_MEMALLOC_FAILED = (MODERR_BASE + 9);
        public static readonly int MODERR_CREATECLN_FAILED = (MODERR_BASE + 10);
        public static readonly int MODERR_TCPCLIENT_INVALID = (MODERR_BASE + 11);
        public static readonly int MODERR_TCPSEND_FAILED = (MODERR_BASE + 12);
        public static readonly int MODERR_TCPRECV_FAILED = (MODERR_BASE + 13);
        public static readonly int MODERR_SOCKET_CLOSED = (MODERR_BASE + 14);
        public static readonly int MODERR_THREAD_RUNNING = (MODERR_BASE + 15);
        public static readonly int MODERR_THREAD_STOP = (MODERR_BASE + 16);
        public static readonly int MODERR_THREAD_BUSY = (MODERR_BASE + 17);
        public static readonly int MODERR_RTUCLIENT_INVALID = (MODERR_BASE + 18);
        public static readonly int MODERR_RTUCOM_INUSED = (MODERR_BASE + 19);
        public static readonly int MODERR_RTUCRC_INVALID = (MODERR_BASE + 20);
        public static readonly int MODERR_SETPRIO_FAILED = (MODERR_BASE + 21);

        public static readonly int MODERR_MODEXCEPT_01 = (MODEXCEPT_BASE + 1);
        public static readonly int MODERR_MODEXCEPT_02 = (MODEXCEPT_BASE + 2);
        public static readonly int MODERR_MODEXCEPT_03 = (MODEXCEPT_BASE + 3);
        public static readonly int MODERR_MODEXCEPT_04 = (MODEXCEPT_BASE + 4);
        public static readonly int MODERR_MODEXCEPT_05 = (MODEXCEPT_BASE + 5);
        public static readonly int MODERR_MODEXCEPT_06 = (MODEXCEPT_BASE + 6);
        public static readonly int MODERR_MODEXCEPT_07 = (MODEXCEPT_BASE + 7);
        public static readonly int MODERR_MODEXCEPT_08 = (MODEXCEPT_BASE + 8);

        public static readonly int MODERR_MODEXCEPT_99 = (MODEXCEPT_BASE + 99);

        /// <summary>
        /// These bytes become the third byte of an exception reply; ModbusParser itself only sends
        /// codes 01, 03 and 04.
        /// </summary>
        public static readonly byte MODBUS_EXCEP_01 = 0x01; // MODBUS Exception : Illegal Function
        public static readonly byte MODBUS_EXCEP_02 = 0x02; // MODBUS Exception : Illegal Data Address
        public static readonly byte MODBUS_EXCEP_03 = 0x03; // MODBUS Exception : Illegal Data Value
        public static readonly byte MODBUS_EXCEP_04 = 0x04; // MODBUS Exception : Slaver Device Failure
        public static readonly byte MODBUS_EXCEP_05 = 0x05; // MODBUS Exception : Acknowledge
        public static readonly byte MODBUS_EXCEP_06 = 0x06; // MODBUS Exception : Slaver Devcie Busy
        public static readonly byte MODBUS_EXCEP_07 = 0x07; // MODBUS Exception : Negative Acknowledge
        public static readonly byte MODBUS_EXCEP_08 = 0x08; // MODBUS Exception : Memory Parity Error

        public static readonly int MAX_CLIENT = 8;

        public static readonly long DEFAULT_IDLETIMEOUT = 30000;

        public static readonly IPAddress DEFAULT_SERVER = IPAddress.Parse("127.0.0.1");
        /// <summary>
        /// 502 is the registered Modbus TCP port.
        /// </summary>
        public static readonly int DEFAULT_PORT = 502;

        /// <summary>
        /// Each table addresses 65536 points: registers take two bytes each (131072 bytes) and
        /// coils pack eight per byte (8192 bytes).
        /// </summary>
        public static readonly UInt32
            MaxRegistersNumber = 65536,
            MaxCoilNumber = 65536,
            MaxBytesOfRegister = MaxRegistersNumber * 2,
            MaxBytesOfCoil = (MaxCoilNumber / 8);

        // 0x00, 0x01, 0x03, 0x07, 0x0F, 0x1F, 0x3F, 0x7F This code is for moving LSB right shift.

        public static byte[] LoOnMask = { 0x00, 0x01, 0x03, 0x07, 0x0F, 0x1F, 0x3F, 0x7F };

        // 0xFF, 0xFE, 0xFC, 0xF8, 0xF0, 0xE0, 0xC0, 0x80 This code is for moving MSB left shift.

        public static byte[] HiOnMask = { 0xFF, 0xFE, 0xFC, 0xF8, 0xF0, 0xE0, 0xC0, 0x80 };

        /// <summary>
        /// Bit tables store point N at bit N % 8 of byte N / 8, and register tables store register
        /// N as bytes 2N and 2N + 1 in the order received in the request. Each array is also the
        /// lock object for its own table.
        /// </summary>
        private static byte[]
            m_byModbusReg0X, // declare coil (Bit type) byte array
            m_byModbusReg1X, // declare input status (Bit type) byte array
            m_byModbusReg3X, // declare input holding (Byte type) byte array
            m_byModbusReg4X; // declare output holding (Byte type) byte array

        /// <summary>
        /// Both delegate signatures take a start address and a count, the same pair ModbusParser
        /// returns in o_EvtStartAddress and o_EvtLength after a successful write.
        /// </summary>
        public delegate void EventHandler_OnCoilChangedEvent(UInt32 i_iStart, UInt32 i_iLen);

        public delegate void EventHandler_OnHoldRegChangedEvent(UInt32 i_iStart, UInt32 i_iLen);

        /// <summary>
        /// The static tables are assigned here, so each new instance replaces them with fresh
        /// zero-filled arrays. Static methods lock these arrays, and a lock on a null reference
        /// throws ArgumentNullException if no instance was created first.
        /// </summary>
        public ModbusServerBase()
        {
            // One spare byte past 8192 keeps shifted coil reads in bounds, because they also touch
            // the byte after each copied byte: start 65535 with length 1 reads bytes 8191 and
            // 8192.
            m_byModbusReg0X = new byte[MaxBytesOfCoil + 1];
            m_byModbusReg1X = new byte[MaxBytesOfCoil + 1];
            m_byModbusReg3X = new byte[MaxBytesOfRegister + 1];
            m_byModbusReg4X = new byte[MaxBytesOfRegister + 1];
        }

        /// <summary>
        /// ModbusCommandArray must hold at least two bytes even when LengthOfCommand is smaller,
        /// because every exception reply copies bytes 0 and 1. LengthOfCommand, not the array
        /// length, decides which bytes are read, and on every path o_ReturnLength equals
        /// o_Result.Length.
        /// </summary>
        public static void ModbusParser(ref byte[] ModbusCommandArray, UInt32 LengthOfCommand, out byte[] o_Result, out UInt32 o_ReturnLength, out byte o_byEvtCmd, out UInt32 o_EvtStartAddress, out UInt32 o_EvtLength)
        {

            // These no-event values stay unless a write succeeds; only functions 05, 06, 0F and 10
            // overwrite them.
            o_byEvtCmd = 0xFF; // 0xFF means no event.
            o_EvtStartAddress = 0xFFFFFFFF;
            o_EvtLength = 0xFFFFFFFF;

            // A shorter request can't carry an address and a count, so it gets exception 01 before
            // the function code is examined.
            if (LengthOfCommand < 6)
            {
                TOOLToModbusException(ref ModbusCommandArray, MODBUS_EXCEP_01, out o_Result, out o_ReturnLength);
                return;
            }

            o_ReturnLength = 0;
            UInt32 s_Start, s_Length, s_RepLen;
            Int32 i;
            bool s_bResult;
            // Set whenever a reply has been built, whether success or exception 04; any case left
            // unset by a bad length, range or value ends in exception 03 after the switch.
            bool s_bChecked = false;
            o_Result = null;

            // Bytes 2-3 hold the big-endian start address and bytes 4-5 the count or value, so
            // bytes 0x00 0x0A give start 10.
            switch (ModbusCommandArray[1]) // Function Code
            {
                case 0x01:	// Read Local Coil
                case 0x02:	// Read Input Status
                    if (LengthOfCommand == 6)
                    {
                        s_Start = Convert.ToUInt32(ModbusCommandArray[2] * 256 + ModbusCommandArray[3]);
                        s_Length = Convert.ToUInt32(ModbusCommandArray[4] * 256 + ModbusCommandArray[5]);
                        // 2032 coils pack into 254 bytes, the most that still fits the one-byte
                        // count field. Zero is rejected because the coil readers' byte-count
                        // formula wraps around for it. Example: start 10 and count 12 pass, give a
                        // 2-byte payload and so a 5-byte reply.
                        if (s_Length > 0 && s_Start + s_Length <= MaxCoilNumber && s_Length <= 2032)
                        {
                            byte[] s_byData;
                            if (ModbusCommandArray[1] == 0x01)
                                s_bResult = TOOLGetCoil(s_Start, s_Length, out s_byData, out s_RepLen);
                            else
                                s_bResult = TOOLGetInput(s_Start, s_Length, out s_byData, out s_RepLen);

                            if (s_bResult)
                            {
                                // The reply is the unit byte, the function code, the byte count,
                                // then the data.
                                o_ReturnLength = (s_RepLen + 3);
                                o_Result = new byte[o_ReturnLength];
                                o_Result[0] = ModbusCommandArray[0];
                                o_Result[1] = ModbusCommandArray[1];
                                o_Result[2] = (byte)s_RepLen;
                                for (i = 3; i < o_ReturnLength; i++)
                                    o_Result[i] = s_byData[i - 3];
                            }
                            else
                                TOOLToModbusException(ref ModbusCommandArray, MODBUS_EXCEP_04, out o_Result, out o_ReturnLength);

                            // A helper failure has already produced exception 04 above, so it must
                            // not fall through to exception 03.
                            s_bChecked = true;
                        }
                    }
                    break;

                case 0x03:	// Read Holding Register
                case 0x04:	// Read Input Register
                    if (LengthOfCommand == 6)
                    {
                        s_Start = Convert.ToUInt32(ModbusCommandArray[2] * 256 + ModbusCommandArray[3]);
                        s_Length = Convert.ToUInt32(ModbusCommandArray[4] * 256 + ModbusCommandArray[5]);
                        // The 127-register cap keeps the byte count, 254, within one byte. A count
                        // of 0 passes and yields a 3-byte reply with byte count 0.
                        if (s_Start + s_Length <= MaxRegistersNumber && s_Length <= 127)
                        {
                            byte[] s_byData;
                            if (ModbusCommandArray[1] == 0x03)
                                s_bResult = TOOLGetHoldReg(s_Start, s_Length, out s_byData, out s_RepLen);
                            else
                                s_bResult = TOOLGetInputReg(s_Start, s_Length, out s_byData, out s_RepLen);

                            if (s_bResult)
                            {
                                o_ReturnLength = (s_RepLen + 3);
                                o_Result = new byte[o_ReturnLength];
                                o_Result[0] = ModbusCommandArray[0];
                                o_Result[1] = ModbusCommandArray[1];
                                o_Result[2] = (byte)s_RepLen;
                                for (i = 3; i < o_ReturnLength; i++)
                                    o_Result[i] = s_byData[i - 3];
                            }
                            else
                                TOOLToModbusException(ref ModbusCommandArray, MODBUS_EXCEP_04, out o_Result, out o_ReturnLength);

                            s_bChecked = true;
                        }
                    }
                    break;

                case 0x05:	// Force One Local Coil
                    if (LengthOfCommand == 6)
                    {
                        s_Start = Convert.ToUInt32(ModbusCommandArray[2] * 256 + ModbusCommandArray[3]);
                        if (s_Start < MaxCoilNumber)
                        {
                            byte[] s_byData = { 0xFF };
                            // Only FF 00 (on) and 00 00 (off) are accepted; any other value leaves
                            // the 0xFF marker, the check below fails and exception 03 follows.
                            if (ModbusCommandArray[4] == 0xFF && ModbusCommandArray[5] == 0x00)
                                s_byData[0] = 0x01;
                            else if (ModbusCommandArray[4] == 0x00 && ModbusCommandArray[5] == 0x00)
                                s_byData[0] = 0x00;

                            if (s_byData[0] <= 0x01)
                            {
                                // The coil value sits in bit 0 of a one-byte buffer, the packed
                                // layout TOOLSetCoil reads.
                                s_bResult = TOOLSetCoil(s_Start, 1, ref s_byData);
                                if (s_bResult)
                                {
                                    o_byEvtCmd = 0x05;
                                    o_EvtStartAddress = (Convert.ToUInt32(s_Start));
                                    o_EvtLength = 1;
                                    o_ReturnLength = (6);
                                    o_Result = new byte[o_ReturnLength];
                                    // A successful write is answered by echoing the first six
                                    // request bytes.
                                    Array.Copy(ModbusCommandArray, o_Result, 6);
                                }
                                else
                                    TOOLToModbusException(ref ModbusCommandArray, MODBUS_EXCEP_04, out o_Result, out o_ReturnLength);

                                s_bChecked = true;
                            }
                        }
                    }
                    break;

                case 0x06:	// Write Register
                    if (LengthOfCommand == 6)
                    {
                        s_Start = Convert.ToUInt32(ModbusCommandArray[2] * 256 + ModbusCommandArray[3]);
                        if (s_Start < MaxRegistersNumber)
                        {
                            // The two value bytes are stored in the order they arrived in the
                            // request.
                            byte[] s_byData = { 0xFF, 0xFF };
                            s_byData[0] = ModbusCommandArray[4];
                            s_byData[1] = ModbusCommandArray[5];
                            s_bResult = TOOLSetHoldReg(s_Start, 1, ref s_byData);
                            if (s_bResult)
                            {
                                o_byEvtCmd = 0x06;
                                o_EvtStartAddress = (Convert.ToUInt32(s_Start));
                                o_EvtLength = 1;
                                o_ReturnLength = (6);
                                o_Result = new byte[o_ReturnLength];
                                Array.Copy(ModbusCommandArray, o_Result, 6);
                            }
                            else
                                TOOLToModbusException(ref ModbusCommandArray, MODBUS_EXCEP_04, out o_Result, out o_ReturnLength);

                            s_bChecked = true;
                        }
                    }
                    break;

                case 0x0F:	// Force Multi Local Coil
                    // Byte 6 is the data byte count, so the request must be exactly 7 header bytes
                    // plus that many data bytes; a count byte of 2 requires LengthOfCommand 9.
                    if (LengthOfCommand > 7 && LengthOfCommand == ModbusCommandArray[6] + 7)
                    {
                        s_Start = Convert.ToUInt32(ModbusCommandArray[2] * 256 + ModbusCommandArray[3]);
                        s_Length = Convert.ToUInt32(ModbusCommandArray[4] * 256 + ModbusCommandArray[5]);
                        s_RepLen = (uint)ModbusCommandArray[6];
                        // The data must cover (count + 7) / 8 bytes, so 10 coils need 2.
                        // TOOLSetCoil ignores any extra bytes, and because the count byte is at
                        // most 255, at most 2040 coils can be written at once.
                        if (s_Length > 0 && s_Start + s_Length <= MaxCoilNumber && s_RepLen >= (s_Length + 7) / 8)
                        {
                            byte[] s_byData = new byte[ModbusCommandArray[6]];
                            for (i = 0; i < ModbusCommandArray[6]; i++)
                                s_byData[i] = ModbusCommandArray[i + 7];

                            s_bResult = TOOLSetCoil(s_Start, s_Length, ref s_byData);
                            if (s_bResult)
                            {
                                o_byEvtCmd = 0x0F;
                                o_EvtStartAddress = (Convert.ToUInt32(s_Start));
                                o_EvtLength = (s_Length);
                                o_ReturnLength = (6);
                                o_Result = new byte[o_ReturnLength];
                                Array.Copy(ModbusCommandArray, o_Result, 6);
                            }
                            else
                                TOOLToModbusException(ref ModbusCommandArray, MODBUS_EXCEP_04, out o_Result, out o_ReturnLength);

                            s_bChecked = true;
                        }
                    }
                    break;

                case 0x10:	// Set Multi Holding Register
                    if (LengthOfCommand > 7 && LengthOfCommand == ModbusCommandArray[6] + 7)
                    {
                        s_Start = Convert.ToUInt32(ModbusCommandArray[2] * 256 + ModbusCommandArray[3]);
                        s_Length = Convert.ToUInt32(ModbusCommandArray[4] * 256 + ModbusCommandArray[5]);
                        s_RepLen = (uint)ModbusCommandArray[6];
                        // Two data bytes are required per register. A register count of 0 passes,
                        // writes nothing and still reports an event of length 0.
                        if (s_Start + s_Length <= MaxRegistersNumber && s_Length <= 127 && s_RepLen >= s_Length * 2)
                        {
                            byte[] s_byData = new byte[ModbusCommandArray[6]];
                            for (i = 0; i < ModbusCommandArray[6]; i++)
                                s_byData[i] = ModbusCommandArray[i + 7];

                            s_bResult = TOOLSetHoldReg(s_Start, s_Length, ref s_byData);
                            if (s_bResult)
                            {
                                o_byEvtCmd = 0x10;
                                o_EvtStartAddress = (Convert.ToUInt32(s_Start));
                                o_EvtLength = (s_Length);
                                o_ReturnLength = (6);
                                o_Result = new byte[o_ReturnLength];
                                Array.Copy(ModbusCommandArray, o_Result, 6);
                            }
                            else
                                TOOLToModbusException(ref ModbusCommandArray, MODBUS_EXCEP_04, out o_Result, out o_ReturnLength);

                            s_bChecked = true;
                        }
                    }
                    break;

                // Any function code not handled above is answered with exception 01.
                default:	// Invalid Function Code
                    TOOLToModbusException(ref ModbusCommandArray, MODBUS_EXCEP_01, out o_Result, out o_ReturnLength);
                    s_bChecked = true;
                    break;
            }
            // Reached with no reply built when a length, range or value check failed inside a
            // known function.
            if (!s_bChecked)
                TOOLToModbusException(ref ModbusCommandArray, MODBUS_EXCEP_03, out o_Result, out o_ReturnLength);
        }

        /// <summary>
        /// Builds the three-byte exception reply: unit byte, function code with its high bit set,
        /// then the exception byte. Function 0x03 with code 0x02 gives [unit, 0x83, 0x02].
        /// </summary>
        public static void TOOLToModbusException(ref byte[] ModbusCommandArray, byte i_byExceptCode, out byte[] o_Result, out UInt32 o_ReturnLength)
        {
            o_Result = new byte[3];
            o_Result[0] = ModbusCommandArray[0];
            o_Result[1] = (byte)(ModbusCommandArray[1] | 0x80);
            o_Result[2] = i_byExceptCode;
            o_ReturnLength = 3;
        }

        /// <summary>
        /// Copies i_uiLen coils starting at i_uiStart into a new packed buffer of (i_uiLen + 7) / 8
        /// bytes, with the lowest coil in bit 0. i_uiLen must be at least 1, since 0 makes (i_uiLen
        /// - 1) wrap around. Always returns true.
        /// </summary>
        public static bool TOOLGetCoil(UInt32 i_uiStart, UInt32 i_uiLen, out byte[] i_byBuf, out UInt32 o_ReturnLength)
        {
            lock (m_byModbusReg0X)
            {
                UInt32 i;
                UInt32 s_iLen = (i_uiLen - 1) / 8 + 1;
                UInt32 s_iStartByte = i_uiStart / 8;
                UInt32 s_iBitShift = i_uiStart % 8;
                // Number of valid bits in the last output byte, from 1 to 8: length 12 gives 19 %
                // 8 + 1 = 4, and length 8 gives 8.
                UInt32 s_iEndBits = (i_uiLen + 7) % 8 + 1;

                o_ReturnLength = s_iLen;
                i_byBuf = new byte[s_iLen];
                for (i = 0; i < s_iLen; i++)
                {
                    // With an unaligned start, each output byte joins one stored byte shifted down
                    // with the next stored byte shifted up. The two parts never overlap, so the
                    // addition works as a bitwise OR and the byte cast drops the overflow. Start
                    // 10 (byte 1, shift 2) builds output byte 0 from stored byte 1 >> 2 plus
                    // stored byte 2 << 6.
                    if (s_iBitShift == 0)
                        i_byBuf[i] = m_byModbusReg0X[s_iStartByte + i];
                    else
                    {
                        i_byBuf[i] = (byte)(m_byModbusReg0X[s_iStartByte + i] >> (byte)s_iBitShift);
                        i_byBuf[i] = (byte)((m_byModbusReg0X[s_iStartByte + i] >> (byte)s_iBitShift) + (m_byModbusReg0X[s_iStartByte + i + 1] << (8 - (byte)s_iBitShift)));
                    }
                }
                // LoOnMask[k] keeps the low k bits, clearing coils past the requested count; with
                // length 12 the last byte is ANDed with 0x0F.
                if (s_iEndBits < 8)
                    i_byBuf[s_iLen - 1] &= LoOnMask[s_iEndBits];
            }
            return true;
        }

        /// <summary>
        /// Applies the same bit extraction as TOOLGetCoil to the input-status table, including the
        /// length of at least 1 and the true result.
        /// </summary>
        public static bool TOOLGetInput(UInt32 i_uiStart, UInt32 i_uiLen, out byte[] i_byBuf, out UInt32 o_ReturnLength)
        {
            lock (m_byModbusReg1X)
            {
                UInt32 i;
                UInt32 s_iLen = (i_uiLen - 1) / 8 + 1;
                UInt32 s_iStartByte = i_uiStart / 8;
                UInt32 s_iBitShift = i_uiStart % 8;
                UInt32 s_iEndBits = (i_uiLen + 7) % 8 + 1;

                o_ReturnLength = s_iLen;
                i_byBuf = new byte[s_iLen];
                for (i = 0; i < s_iLen; i++)
                {
                    if (s_iBitShift == 0)
                        i_byBuf[i] = m_byModbusReg1X[s_iStartByte + i];
                    else
                        i_byBuf[i] = (byte)((m_byModbusReg1X[s_iStartByte + i] >> (byte)s_iBitShift) + (m_byModbusReg1X[s_iStartByte + i + 1] << (8 - (byte)s_iBitShift)));
                }
                if (s_iEndBits < 8)
                    i_byBuf[s_iLen - 1] &= LoOnMask[s_iEndBits];
            }
            return true;
        }

        /// <summary>
        /// Copies two bytes per register from offset 2 * i_uiStart. i_uiStart + i_uiLen must not
        /// exceed 65536, or the index runs past the array. Always returns true.
        /// </summary>
        public static bool TOOLGetInputReg(UInt32 i_uiStart, UInt32 i_uiLen, out byte[] i_byBuf, out UInt32 o_ReturnLength)
        {
            lock (m_byModbusReg3X)
            {
                UInt32 iByte;
                UInt32 byteCount = i_uiLen * 2;
                o_ReturnLength = byteCount;
                i_byBuf = new byte[byteCount];
                for (iByte = 0; iByte < byteCount; iByte++)
                    i_byBuf[iByte] = m_byModbusReg3X[i_uiStart * 2 + iByte];
            }
            return true;
        }

        /// <summary>
        /// Holding-register counterpart of TOOLGetInputReg, with the same offsets, bounds and
        /// result.
        /// </summary>
        public static bool TOOLGetHoldReg(UInt32 i_uiStart, UInt32 i_uiLen, out byte[] i_byBuf, out UInt32 o_ReturnLength)
        {
            lock (m_byModbusReg4X)
            {
                UInt32 iByte;
                UInt32 byteCount = i_uiLen * 2;
                o_ReturnLength = byteCount;
                i_byBuf = new byte[byteCount];
                for (iByte = 0; iByte < byteCount; iByte++)
                    i_byBuf[iByte] = m_byModbusReg4X[i_uiStart * 2 + iByte];
            }
            return true;
        }

        /// <summary>
        /// Writes i_uiLen packed coils from i_byBuf into the coil table at i_uiStart and keeps
        /// every other coil in the bytes it touches. New destination bytes are built in s_NewData
        /// and then copied back, all under the lock. i_uiLen must be at least 1, and i_byBuf must
        /// hold (i_uiLen + 7) / 8 bytes.
        /// </summary>
        public static bool TOOLSetCoil(UInt32 i_uiStart, UInt32 i_uiLen, ref byte[] i_byBuf)
        {
            UInt32 i, s_iLen, s_iRealLen, s_iStartByte, s_iBitShift, s_iTailShift, s_iEndBits;
            byte[] s_NewData = new byte[MaxBytesOfCoil];

            lock (m_byModbusReg0X)
            {
                s_iLen = (i_uiLen - 1) / 8 + 1;
                s_iStartByte = i_uiStart / 8;
                s_iBitShift = i_uiStart % 8;

                if (s_iBitShift == 0)
                {
                    s_iRealLen = (i_uiLen - 1) / 8 + 1;
                    s_iEndBits = (i_uiLen + 7) % 8 + 1;
                    for (i = 0; i < s_iRealLen; i++)
                        s_NewData[i] = i_byBuf[i];
                }
                else
                {
                    // With a bit offset, the written bits span s_iRealLen destination bytes, and
                    // s_iEndBits counts the used bits in the last one. Start 10 with length 12
                    // gives shift 2, s_iRealLen = 21 / 8 = 2 and s_iEndBits = 21 % 8 + 1 = 6,
                    // covering bits 2-7 of byte 1 and bits 0-5 of byte 2.
                    s_iRealLen = (i_uiLen + s_iBitShift + 7) / 8;
                    s_iEndBits = (i_uiLen + s_iBitShift + 7) % 8 + 1;

                    // The first byte keeps the stored coils below the start bit through
                    // LoOnMask[shift] and places the low bits of input byte 0, shifted up, above
                    // them.
                    s_NewData[0] = (byte)((m_byModbusReg0X[s_iStartByte] & (LoOnMask[s_iBitShift])) + (byte)(i_byBuf[0] << (byte)s_iBitShift));
                    s_iTailShift = (byte)(8 - s_iBitShift);
                    for (i = 1; i < s_iRealLen; i++)
                    {
                        // Each later byte takes the bits carried out of the previous input byte
                        // plus, while input bytes remain, the next input byte shifted up; the last
                        // byte may hold only carried bits.
                        s_NewData[i] = (byte)(i_byBuf[i - 1] >> (byte)s_iTailShift);
                        if (i < s_iLen)
                            s_NewData[i] += (byte)(i_byBuf[i] << (byte)s_iBitShift);
                    }
                }

                // HiOnMask[k] is the complement of LoOnMask[k], so stored coils above the range
                // are kept and new bits below it are taken. When one byte holds the whole write,
                // as with start 3 and length 2, both steps apply to that byte and keep bits 0-2
                // and 5-7.
                if (s_iEndBits < 8)
                    s_NewData[s_iRealLen - 1] = (byte)((m_byModbusReg0X[s_iStartByte + s_iRealLen - 1] & HiOnMask[s_iEndBits]) + (byte)(s_NewData[s_iRealLen - 1] & LoOnMask[s_iEndBits]));

                for (i = 0; i < (s_iRealLen); i++)
                    m_byModbusReg0X[s_iStartByte + i] = s_NewData[i];
            }
            return true;
        }

        /// <summary>
        /// Copies 2 * i_uiLen bytes from i_byBuf into the holding table at offset 2 * i_uiStart,
        /// keeping their order; i_byBuf must hold at least that many bytes. Always returns true.
        /// </summary>
        public static bool TOOLSetHoldReg(UInt32 i_uiStart, UInt32 i_uiLen, ref byte[] i_byBuf)
        {
            lock (m_byModbusReg4X)
            {
                UInt32 iByte;
                UInt32 byteCount = i_uiLen * 2;
                for (iByte = 0; iByte < byteCount; iByte++)
                    m_byModbusReg4X[i_uiStart * 2 + iByte] = i_byBuf[iByte];
            }
            return true;
        }
    }
}
