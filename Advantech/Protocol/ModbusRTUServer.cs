/*
 * Acts as a Modbus RTU slave on a serial port. Start opens the port at 9600 baud 8N1 and launches
 * a listener thread. That thread reads each request in pieces sized by its function code, drops
 * frames for other slave addresses or with a bad CRC, and passes valid ones to ModbusParser from
 * the base class. Coil and holding register writes raise the matching event on the listener
 * thread, and then the reply is sent back with a CRC appended. Stop ends the loop through a shared
 * flag and closes the port; the listener itself also calls Stop on an exception or a short write.
 */
using System;
using System.Threading;
using Advantech.Common;

namespace Advantech.Protocol
{
    public class ModbusRTUServer : ModbusServerBase
    {
        /// <summary>
        /// Start passes this as the read interval, read constant and write constant timeouts, with
        /// both multipliers set to 1.
        /// </summary>
        public static readonly int DEFAULT_TIMEOUT = 50;
        private IComPort m_ComPort;
        private Thread m_ThreadLinsten;
        /// <summary>
        /// Checked at the top of each listener pass; once Stop sets it, the thread leaves after its
        /// current read or reply.
        /// </summary>
        private bool m_stopListen;
        /// <summary>
        /// A frame whose first byte differs is still read in full and then dropped, so no reply is
        /// sent for it.
        /// </summary>
        private byte m_bySlaveAddr;

        // Summary:
        //     Occurs when the modbus rtu master write single/multiple coil(s).
        public event EventHandler_OnCoilChangedEvent OnCoilChangedEvent;
         // Summary:
        //     Occurs when the modbus rtu master write single/multiple Register(s).
        public event EventHandler_OnHoldRegChangedEvent OnHoldRegChangedEvent;

        /// <summary>
        /// Only looks up the port for this index; the port is opened in Start.
        /// </summary>
        public ModbusRTUServer(uint i_uiComIndex)
        {
            m_ComPort = ComPortProvider.GetComPort((int)i_uiComIndex);
            m_stopListen = false;
        }

        /// <summary>
        /// Returns MODERR_THREAD_RUNNING while a listener exists and MODERR_RTUCOM_INUSED when the
        /// port cannot be opened. Setting the port to 9600 8N1 after opening replaces any earlier
        /// SetRtuServerComm settings.
        /// </summary>
        public Int32 Start(byte i_bySlaveAddr)
        {
            if (null == m_ThreadLinsten)
            {
                if (m_ComPort.OpenComPort())
                {
                    m_ComPort.SetComPortState(Baudrate.eBaud_9600, Databits.eDataBits_8, Parity.eParity_No, Stopbits.eStopBits_One);
                    m_ComPort.SetComPortTimeout(DEFAULT_TIMEOUT, DEFAULT_TIMEOUT, 1, DEFAULT_TIMEOUT, 1);
                    m_bySlaveAddr = i_bySlaveAddr;
                    // Cleared again because an earlier Stop leaves it set to true.
                    m_stopListen = false;
                    m_ThreadLinsten = new Thread(ListenerThreadStart);
                    m_ThreadLinsten.Start();
                    return MODERR_SUCCESS;
                }
                else
                {
                    return MODERR_RTUCOM_INUSED;
                }
            }
            return MODERR_THREAD_RUNNING;
        }

        /// <summary>
        /// Each pass builds one frame in command. It takes two bytes of address and function, then
        /// five more bytes up to the byte count for functions 15 and 16, then the rest as given by
        /// CalculateCommandRemainByteLength. A function 3 read is 2 + 6 = 8 bytes; a function 16
        /// write of two registers has byte count 4, so it is 2 + 5 + (4 + 2) = 13 bytes.
        /// </summary>
        private void ListenerThreadStart()
        {
            Int32 iReadCnt = 0;
            Int32 iCommandLength = 0;
            byte[] sCommand, replyCommand;
            UInt32 uiCount, uiAddr, uiAddValue;
            byte byFun;

            // Sized for the longest frame: 7 header bytes, a byte count of at most 255 and 2 CRC
            // bytes make 264, which fits in 265.
            Byte[] buffer = new Byte[256 + 9];
            Byte[] command = new Byte[256 + 9];
            int iBytesToRead = 0;
            // Discards received input once, before the first frame is read.
            m_ComPort.SetPurge(Convert.ToInt32(Purge.eRxPurge));

            while (!m_stopListen)
            {
                try
                {
                    iCommandLength = 0;  // preset

                    iReadCnt = m_ComPort.Recv(2, ref buffer);

                    // Nothing read, so start over with a new frame.
                    if (iReadCnt == 0) { continue; }

                    Array.Copy(buffer, command, 2);
                    iCommandLength += iReadCnt;

                    // The Write Mutiple Holding Registers using extra 5 bytes which are different with write single coil & holdreg.
                    if (0x0f == command[1] || 0x10 == command[1])
                    {
                        iReadCnt = m_ComPort.Recv(5, ref buffer);
                        if (5 == iReadCnt)
                        {
                            Array.Copy(buffer, 0, command, 2, 5);
                            // The length calculation needs command[6], the byte count, which is
                            // now in place.
                            iBytesToRead = (CalculateCommandRemainByteLength(ref command));
                            iCommandLength += iReadCnt;
                        }
                        else { continue; }
                    }
                    else
                    {
                        iBytesToRead = (CalculateCommandRemainByteLength(ref command));
                    }

                    // skip the frame if error
                    if (iBytesToRead == 0) { continue; }

                    iReadCnt = m_ComPort.Recv(iBytesToRead, ref buffer);
                    if (iReadCnt != 0)
                    {
                        // The remainder goes after the header already stored: at offset 7 for
                        // multiple writes and at offset 2 otherwise.
                        if (0x0f == command[1] || 0x10 == command[1])
                            Array.Copy(buffer, 0, command, 7, iReadCnt);
                        else
                            Array.Copy(buffer, 0, command, 2, iReadCnt);
                        iCommandLength += iReadCnt;
                    }
                    else { continue; }


                    if (iReadCnt > 0)
                    {
                        if (m_bySlaveAddr != command[0]) { continue; }
                        // iCommandLength is the total of all bytes read for this frame.
                        bool bIsOK = Tool.ValidateCRC(ref command, ref iCommandLength);
                        if (bIsOK)
                        {
                            // Yields the reply in sCommand and its length in uiCount, plus the
                            // function, address and value that the events report.
                            ModbusParser(ref command, (uint)iCommandLength,
                                                          out sCommand, out uiCount, out byFun, out uiAddr, out uiAddValue);
                            // Events fire only for write functions 5 and 15 (coils) and 6 and 16
                            // (registers), and only when parsing did not return the error
                            // function; a reply is sent in either case.
                            if (byFun != (byte)enumModbusFun.ModbusErrorFun)
                            {
                                if (5 == byFun || 0xF == byFun)
                                {
                                    if (OnCoilChangedEvent != null)
                                    {
                                        OnCoilChangedEvent(uiAddr, uiAddValue);
                                    }
                                }
                                else if (6 == byFun || 0x10 == byFun)
                                {
                                    if (OnHoldRegChangedEvent != null)
                                    {
                                        OnHoldRegChangedEvent(uiAddr, uiAddValue);
                                    }
                                }
                            }

                            // The reply is the parsed response followed by the two CRC bytes, in
                            // the order Tool.CRC16 returns them.
                            replyCommand = new Byte[uiCount + 2];

                            byte[] holdRegCRC;
                            Tool.CRC16(sCommand, (int)uiCount, out holdRegCRC);
                            Array.Copy(sCommand, replyCommand, (int)uiCount);
                            replyCommand[uiCount] = holdRegCRC[0];
                            replyCommand[uiCount + 1] = holdRegCRC[1];

                            int iWriteLen = m_ComPort.Send(Convert.ToInt32(uiCount + 2), replyCommand);
                            // A short write stops the server; the loop then exits because Stop has
                            // set the flag.
                            if (iWriteLen != (uiCount + 2))
                            {
                                Stop();
                            }
                        }
                    }
                }
                catch
                {//can not read anything and abort modbus server
                    // Any exception stops the server. Stop is called here from the listener thread
                    // itself, so it skips the Join and the abort.
                    Stop();
                }
            }
        }

        /// <summary>
        /// When called from another thread, waits up to 500 ms for the listener to leave and then
        /// aborts it. Always returns MODERR_SUCCESS; when no listener exists it does nothing and
        /// leaves the port as is.
        /// </summary>
        public Int32 Stop()
        {
            if (m_ThreadLinsten != null)
            {
                m_stopListen = true;
                if (Thread.CurrentThread != m_ThreadLinsten)
                {
                    m_ThreadLinsten.Join(500);
                    if (m_ThreadLinsten.IsAlive)
                    {
                        m_ThreadLinsten.Abort();
                    }
                }
                m_ThreadLinsten = null;
                m_ComPort.CloseComPort();
            }
            return MODERR_SUCCESS;
        }
        /// <summary>
        /// Maps 1 (highest) through 5 (lowest), and any other value to normal. Fails with
        /// MODERR_SETPRIO_FAILED before Start or after Stop, since there is no thread then.
        /// </summary>
        public Int32 SetRtuServerPriority(uint i_uiPriority)
        {
            if (null != m_ThreadLinsten)
            {
                switch (i_uiPriority)
                {
                    case 1:
                        m_ThreadLinsten.Priority = ThreadPriority.Highest;
                        break;
                    case 2:
                        m_ThreadLinsten.Priority = ThreadPriority.AboveNormal;
                        break;
                    case 3:
                        m_ThreadLinsten.Priority = ThreadPriority.Normal;
                        break;
                    case 4:
                        m_ThreadLinsten.Priority = ThreadPriority.BelowNormal;
                        break;
                    case 5:
                        m_ThreadLinsten.Priority = ThreadPriority.Lowest;
                        break;
                    default:
                        m_ThreadLinsten.Priority = ThreadPriority.Normal;
                        break;
                }

                return MODERR_SUCCESS;
            }
            else
            {
                return MODERR_SETPRIO_FAILED;
            }
        }

        /// <summary>
        /// Applies at once to the port; a later Start resets it to 9600 8N1.
        /// </summary>
        public Int32 SetRtuServerComm(Common.Baudrate i_lBaudrate, Common.Databits i_iDataBits, Common.Parity i_iParity, Common.Stopbits i_iStop)
        {
            m_ComPort.SetComPortState(i_lBaudrate, i_iDataBits, i_iParity, i_iStop);

            return MODERR_SUCCESS;
        }

        /// <summary>
        /// Values go to the port in the same order; a later Start replaces them with its defaults.
        /// </summary>
        public Int32 SetRtuServerTimeout(Int32 i_iReadIntervalTimeout, Int32 i_iReadTotalTimeoutConstant,
                                         Int32 i_iReadTotalTimeoutMultiplier, Int32 i_iWriteTotalTimeoutConstant,
                                                                              Int32 i_iWriteTotalTimeoutMultiplier)
        {
            m_ComPort.SetComPortTimeout(i_iReadIntervalTimeout, i_iReadTotalTimeoutConstant,
                                        i_iReadTotalTimeoutMultiplier, i_iWriteTotalTimeoutConstant,
                                                                       i_iWriteTotalTimeoutMultiplier);

            return MODERR_SUCCESS;
        }

        /* SlaveAddr FnCode StartAddrHi StartAddrLo PointCountHi PointCountLo CRC CRC */
        public Int32 CalculateCommandRemainByteLength(ref byte[] Command)
        {
            Int32 ilength = 0;

            // Expects the function code in Command[1] and, for 15 and 16, the byte count in
            // Command[6]. Returns the bytes still to read: 6 for functions 1 to 6, the byte count
            // plus 2 CRC bytes for 15 and 16, and 0 for any other code, which the listener treats
            // as a frame to skip.
            switch (Command[1])
            {
                case 1:
                case 2:
                case 3:
                case 4:
                case 5:
                case 6:
                    ilength = 6;
                    break;
                case 15:
                case 16:
                    ilength = Command[6] + 2;
                    break;
                default:
                    break;
            }

            return ilength;
        }

    }
}
