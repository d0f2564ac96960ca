/*
 * Exchanges ASCII command strings with one addressed slave over an AdamSocket to read and write
 * registers and indexed data blocks. Each method builds one command from these parts: a prefix
 * character, the slave id in two hex digits, a command word, optional hex index fields, and a
 * single raw byte for the data length. Write commands also carry the data bytes. AdamTransaction
 * sends the command and returns the reply. Read commands start with '#' and succeed when the reply
 * contains '>'; write commands start with '$' and succeed when the reply contains '!' followed by
 * the slave id. Any failure returns false, and output buffers stay null.
 */
using System;
using System.Text;
using Advantech.Adam;   

namespace Advantech.ValvaVia
{
    public class EcatDataAccess
    {
        /// <summary>
        /// Socket supplied by the caller; this class never opens or closes it.
        /// </summary>
        private AdamSocket m_adamUDP;
        /// <summary>
        /// Written as two uppercase hex digits in every command (10 becomes "0A") and looked for
        /// after '!' in write replies.
        /// </summary>
        private int m_slaveId;

        /// <summary>
        /// ISO-8859-1 maps each byte 0–255 to one character and back, so the raw length byte and
        /// binary data survive the string-based transaction unchanged in both directions.
        /// </summary>
        System.Text.Encoding m_textEncoder = System.Text.Encoding.GetEncoding("ISO-8859-1");

        public EcatDataAccess(ref AdamSocket adamUDP, int slaveId)
        {
            m_adamUDP = adamUDP;
            m_slaveId = slaveId;
        }


        #region Common
        /// <summary>
        /// Example: slave 1, register 0x10 and length 4 send "#01RGT0010", then the byte 4 as one
        /// character, then a carriage return. The returned buffer is sized by the reply payload,
        /// not by dataLength.
        /// </summary>
        public bool UdpReadRegister(UInt32 registerAddr, byte dataLength, out byte[] buffer)
        {
            string sendStr = "", getReceiveStr = "", returnStr = "";
            buffer = null;

            // X04 pads to at least four hex digits but does not cut longer values, so an address
            // above 0xFFFF produces a wider field.
            sendStr = "#" + m_slaveId.ToString("X02") + "RGT" + registerAddr.ToString("X04") + m_textEncoder.GetString(new byte[] { dataLength }) + "\r";

            if (m_adamUDP.AdamTransaction(sendStr, out getReceiveStr))
            {
                if (getReceiveStr.IndexOf(">") != -1)
                {
                    // Drops the first three characters and the last one, so a six-character reply
                    // keeps only characters 3 and 4. A reply shorter than four characters makes
                    // Substring throw out of this method.
                    returnStr = getReceiveStr.Substring(3, getReceiveStr.Length - 4);
                    buffer = m_textEncoder.GetBytes(returnStr);                   
                    return true;
                }
                else
                {                
                    return false;
                }
            }
            else
            {            
                
                return false;
            }
        }
        /// <summary>
        /// The data length travels as one byte, so buffer must hold at most 255 bytes. Success
        /// needs "!" plus this slave's id in the reply, not just any '!'.
        /// </summary>
        public bool UdpWriteRegister(UInt32 registerAddr, byte[] buffer)
        {
            string queryStr = "",  getReceiveStr = "";
            byte dataLength = (byte)buffer.Length;

            queryStr = "$" + m_slaveId.ToString("X02") + "RGTS" + registerAddr.ToString("X04") + m_textEncoder.GetString(new byte[] { dataLength });
            queryStr += m_textEncoder.GetString(buffer);
            queryStr += "\r";

            if (m_adamUDP.AdamTransaction(queryStr, out getReceiveStr))
            {
                if (getReceiveStr.IndexOf("!" + m_slaveId.ToString("X02")) != -1)
                {                    
                    return true;
                }
                else
                {
                     return false;
                }
            }
            else
            {
                
                return false;
            }
        }
        /// <summary>
        /// Same layout as UdpSetSdo with the PDO command word: the index as four hex digits and
        /// subIndex as two, so index 0x7000 with subIndex 1 gives "70000001". The length byte and
        /// data follow.
        /// </summary>
        public bool UdpSetOutputPdoPartial(UInt32 index, UInt32 subIndex, byte[] buffer)
        {
            string queryStr = "", getReceiveStr = "";
            byte dataLength = (byte)buffer.Length;

            queryStr = "$" + m_slaveId.ToString("X02") + "PDO" + index.ToString("X04") + subIndex.ToString("X02") + m_textEncoder.GetString(new byte[] { dataLength });
            queryStr += m_textEncoder.GetString(buffer);
            queryStr += "\r";

            if (m_adamUDP.AdamTransaction(queryStr, out getReceiveStr))
            {
                if (getReceiveStr.IndexOf("!" + m_slaveId.ToString("X02")) != -1)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {

                return false;
            }
        }
        /// <summary>
        /// Read counterpart of UdpSetSdo. Its command differs from UdpGetPdoPartial only in the
        /// command word.
        /// </summary>
        public bool UdpGetSdo(UInt32 index, UInt32 subIndex, byte dataLength, out byte[] buffer)
        {
            string sendStr = "", getReceiveStr = "", returnStr = "";
            buffer = null;

            sendStr = "#" + m_slaveId.ToString("X02") + "SDO" + index.ToString("X04") + subIndex.ToString("X02") + m_textEncoder.GetString(new byte[] { dataLength }) + "\r";

            if (m_adamUDP.AdamTransaction(sendStr, out getReceiveStr))
            {
                if (getReceiveStr.IndexOf(">") != -1)
                {
                    returnStr = getReceiveStr.Substring(3, getReceiveStr.Length - 4);
                    buffer = m_textEncoder.GetBytes(returnStr);                   
                    return true;
                }
                else
                {                    
                    return false;
                }
            }
            else
            {
                
                return false;
            }
        }

        /// <summary>
        /// Carries no index or length field, so the reply payload alone decides the buffer size.
        /// </summary>
        public bool UdpGetInputPdo(out byte[] buffer)
        {
            string sendStr = "", getReceiveStr = "", returnStr = "";
            buffer = null;

            sendStr = "#" + m_slaveId.ToString("X02") + "PDOIN\r";

            if (m_adamUDP.AdamTransaction(sendStr, out getReceiveStr))
            {
                if (getReceiveStr.IndexOf(">") != -1)
                {
                    returnStr = getReceiveStr.Substring(3, getReceiveStr.Length - 4);
                    buffer = m_textEncoder.GetBytes(returnStr);
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {

                return false;
            }
        }

        public bool UdpGetOutputPdo(out byte[] buffer)
        {
            string sendStr = "", getReceiveStr = "", returnStr = "";
            buffer = null;

            sendStr = "#" + m_slaveId.ToString("X02") + "PDOOUT\r";

            if (m_adamUDP.AdamTransaction(sendStr, out getReceiveStr))
            {
                if (getReceiveStr.IndexOf(">") != -1)
                {
                    returnStr = getReceiveStr.Substring(3, getReceiveStr.Length - 4);
                    buffer = m_textEncoder.GetBytes(returnStr);
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {

                return false;
            }
        }

        /// <summary>
        /// Sends the whole buffer after the command word and a single length byte, with no index
        /// fields.
        /// </summary>
        public bool UdpSetOutputPDO(byte[] buffer)
        {
            string queryStr = "", getReceiveStr = "";
            byte dataLength = (byte)buffer.Length;

            queryStr = "$" + m_slaveId.ToString("X02") + "PDOSET" + m_textEncoder.GetString(new byte[] { dataLength });
            queryStr += m_textEncoder.GetString(buffer);            
            
            if (m_adamUDP.AdamTransaction(queryStr, out getReceiveStr))
            {
                if (getReceiveStr.IndexOf("!" + m_slaveId.ToString("X02")) != -1)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Same request layout as UdpGetSdo with the PDO command word; only the reply payload fills
        /// buffer.
        /// </summary>
        public bool UdpGetPdoPartial(uint index, uint subIndex, byte dataLength, out byte[] buffer)
        {
            string sendStr = "", getReceiveStr = "", returnStr = "";
            buffer = null;

            sendStr = "#" + m_slaveId.ToString("X02") + "PDO" + index.ToString("X04") + subIndex.ToString("X02") + m_textEncoder.GetString(new byte[] { dataLength }) + "\r";

            if (m_adamUDP.AdamTransaction(sendStr, out getReceiveStr))
            {
                if (getReceiveStr.IndexOf(">") != -1)
                {
                    returnStr = getReceiveStr.Substring(3, getReceiveStr.Length - 4);
                    buffer = m_textEncoder.GetBytes(returnStr);
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {

                return false;
            }
        }

        /// <summary>
        /// Builds '$', the id, "SDO", the index, the subIndex, the length byte, then the data bytes
        /// as ISO-8859-1 characters and a carriage return.
        /// </summary>
        public bool UdpSetSdo(UInt32 index, UInt32 subIndex, byte[] buffer)
        {
            string queryStr = "", getReceiveStr = "";
            byte dataLength = (byte)buffer.Length;

            queryStr = "$" + m_slaveId.ToString("X02") + "SDO" + index.ToString("X04") + subIndex.ToString("X02") + m_textEncoder.GetString(new byte[] { dataLength });
            queryStr += m_textEncoder.GetString(buffer);
            queryStr += "\r";

            if (m_adamUDP.AdamTransaction(queryStr, out getReceiveStr))
            {
                if (getReceiveStr.IndexOf("!" + m_slaveId.ToString("X02")) != -1)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        #endregion
    }
}
