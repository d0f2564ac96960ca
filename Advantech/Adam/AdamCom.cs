using System;
using System.Text;
using Advantech.Common;

namespace Advantech.Adam
{
    /// <summary>
    /// A serial port with ADAM modules on it (ADAM-4000, ADAM-5000 over RS-485, ADAM-500,
    /// ADAM-2000 coordinator, RFID reader): the ADAM ASCII commands ("$01M\r", with the two
    /// checksum characters before the "\r" when Checksum is set) and Modbus RTU frames. The parts
    /// (Configuration(address), AnalogInput(address), ...) send their requests through it.
    /// </summary>
    public partial class AdamCom : ComPort
    {
        private bool m_bChecksum;
        private readonly object m_lock = new object();

        public AdamCom(int i_iPort)
            : base(i_iPort)
        {
        }

        /// <summary>The ASCII commands and replies carry a checksum.</summary>
        public bool Checksum
        {
            get { return m_bChecksum; }
            set { m_bChecksum = value; }
        }

        /// <summary>
        /// Sends an ADAM ASCII command ("$01M\r") and returns the reply up to and with its "\r"
        /// ("!01ADAM-4017\r"); with Checksum set the checksum is added to the command and checked
        /// and taken off the reply. False when nothing (or a wrong checksum) comes back within the
        /// port's read timeout.
        /// </summary>
        public bool AdamTransaction(string i_szSend, out string o_szRecv)
        {
            o_szRecv = "";
            string szSend = i_szSend;
            if (m_bChecksum)
            {
                string szBody = szSend.TrimEnd('\r');
                szSend = szBody + AdamBase.GetChecksum(szBody) + "\r";
            }
            lock (m_lock)
            {
                SetPurge((int)(Purge.RXClear | Purge.TXClear));
                if (Send(szSend) != szSend.Length)
                    return false;
                StringBuilder sb = new StringBuilder();
                byte[] byBuf = new byte[256];
                while (sb.Length == 0 || sb[sb.Length - 1] != '\r')
                {
                    // a byte at a time, so that the read ends at the reply's "\r" and not after the port's read interval
                    int iLen = Recv(1, ref byBuf);
                    if (iLen <= 0)
                        return false;
                    sb.Append(Encoding.ASCII.GetString(byBuf, 0, iLen));
                    int iCR = sb.ToString().IndexOf('\r');
                    if (iCR >= 0)
                        sb.Length = iCR + 1;
                }
                o_szRecv = sb.ToString();
            }
            if (m_bChecksum)
            {
                string szBody = o_szRecv.TrimEnd('\r');
                if (szBody.Length < 3 || AdamBase.GetChecksum(szBody.Substring(0, szBody.Length - 2)) != szBody.Substring(szBody.Length - 2).ToUpper())
                    return false;
                o_szRecv = szBody.Substring(0, szBody.Length - 2) + "\r";
            }
            return true;
        }

        /// <summary>
        /// One Modbus RTU request: slave address, PDU, CRC (low byte first). Returns the reply PDU
        /// once its length (known from the function code) has come with a valid CRC.
        /// </summary>
        internal bool ModbusTransaction(byte i_bySlave, byte[] i_byPdu, out byte[] o_byPdu)
        {
            o_byPdu = null;
            byte[] byFrame = new byte[i_byPdu.Length + 3];
            byFrame[0] = i_bySlave;
            Array.Copy(i_byPdu, 0, byFrame, 1, i_byPdu.Length);
            byte[] byCRC;
            Tool.CRC16(byFrame, byFrame.Length - 2, out byCRC);
            byFrame[byFrame.Length - 2] = byCRC[0];
            byFrame[byFrame.Length - 1] = byCRC[1];
            lock (m_lock)
            {
                SetPurge((int)(Purge.RXClear | Purge.TXClear));
                if (Send(byFrame.Length, byFrame) != byFrame.Length)
                    return false;
                byte[] byRecv = new byte[260];
                byte[] byPart = new byte[260];
                int iLen = 0;
                int iWant = 5;
                while (iLen < iWant)
                {
                    int iRead = Recv(iWant - iLen, ref byPart);
                    if (iRead <= 0)
                        return false;
                    Array.Copy(byPart, 0, byRecv, iLen, iRead);
                    iLen += iRead;
                    if (iLen >= 3)
                    {
                        byte byFun = byRecv[1];
                        if ((byFun & 0x80) != 0)
                            iWant = 5;
                        else if (byFun <= 0x04)
                            iWant = 5 + byRecv[2];
                        else
                            iWant = 8;
                    }
                }
                if (byRecv[0] != i_bySlave || !Tool.ValidateCRC(ref byRecv, ref iLen))
                    return false;
                o_byPdu = new byte[iLen - 1];
                Array.Copy(byRecv, 1, o_byPdu, 0, o_byPdu.Length);
                return true;
            }
        }

        #region parts
        // One part of each kind per module address, so that what a part keeps (LastError, the
        // PID buffers) stays between the pages' calls.
        private readonly System.Collections.Generic.Dictionary<string, AdamBase> m_parts = new System.Collections.Generic.Dictionary<string, AdamBase>();

        private T Part<T>(int i_iAddr, Func<T> i_create) where T : AdamBase
        {
            string szKey = typeof(T).Name + i_iAddr;
            lock (m_parts)
            {
                AdamBase part;
                if (!m_parts.TryGetValue(szKey, out part))
                    m_parts[szKey] = part = i_create();
                return (T)part;
            }
        }

        public Modbus Modbus(int i_iAddr)
        {
            return Part(i_iAddr, () => new Modbus(this, i_iAddr));
        }

        public Configuration Configuration(int i_iAddr)
        {
            return Part(i_iAddr, () => new Configuration(this, i_iAddr));
        }

        public DigitalInput DigitalInput(int i_iAddr)
        {
            return Part(i_iAddr, () => new DigitalInput(this, i_iAddr));
        }

        public DigitalOutput DigitalOutput(int i_iAddr)
        {
            return Part(i_iAddr, () => new DigitalOutput(this, i_iAddr));
        }

        public AnalogInput AnalogInput(int i_iAddr)
        {
            return Part(i_iAddr, () => new AnalogInput(this, i_iAddr));
        }

        public AnalogOutput AnalogOutput(int i_iAddr)
        {
            return Part(i_iAddr, () => new AnalogOutput(this, i_iAddr));
        }

        public Counter Counter(int i_iAddr)
        {
            return Part(i_iAddr, () => new Counter(this, i_iAddr));
        }

        public Alarm Alarm(int i_iAddr)
        {
            return Part(i_iAddr, () => new Alarm(this, i_iAddr));
        }

        public Pid Pid(int i_iAddr)
        {
            return Part(i_iAddr, () => new Pid(this, i_iAddr));
        }
        #endregion
    }
}
