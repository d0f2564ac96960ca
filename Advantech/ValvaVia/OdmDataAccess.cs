/*
 * Builds text commands for the counter channels of one slot in one group, sends each through the
 * shared AdamSocket transaction, and decodes the hexadecimal reply. Every public method returns
 * false when the transaction fails or the reply lacks the expected marker: '>' for reads and '!'
 * for writes. Each command starts with "@01" and a command code, then the group and slot as two
 * uppercase hex digits each, then optional channel and value fields, and ends with a carriage
 * return. The group and slot are fixed at construction, so an instance always addresses the same
 * slot.
 */
using System;
using System.Text;
using Advantech.Adam;

namespace Advantech.ValvaVia
{
    // Data Access Module
    public class OdmDataAccess
    {
        private AdamSocket m_adamUDP;
        private int m_slotNum;
        private int m_groupId;

        private System.Text.Encoding m_textEncoder = System.Text.Encoding.GetEncoding("ISO-8859-1"); //00-FF

        /// <summary>
        /// Only the socket reference is stored, so this object and the caller use the same socket.
        /// Note that the group comes before the slot in the parameter list.
        /// </summary>
        public OdmDataAccess(ref AdamSocket adamUDP, int groudId, int slotNum)
        {
            m_adamUDP = adamUDP;
            m_slotNum = slotNum;
            m_groupId = groudId;
        }

        // Counter
        public bool GetCntValue(int channel, ref uint value)
        {
            string cmd = "";
            string rsp = "";
            string data = "";
            // For example, group 1, slot 2 and channel 3 give "@01RCV010203\r".
            cmd = "@01RCV" + m_groupId.ToString("X02") + m_slotNum.ToString("X02") + channel.ToString("X02") + "\r";
            if (m_adamUDP.AdamTransaction(cmd, out rsp))
            {
                try
                {
                    if (rsp.IndexOf(">") != -1)
                    {
                        // Drops the first three characters and the last one, then parses the rest
                        // as hex. A 12-character reply yields an 8-digit value.
                        data = rsp.Substring(3, rsp.Length - 4);
                        value = System.Convert.ToUInt32(data, 16);
                        return true;
                    }
                }
                catch (Exception)
                {
                    // A reply shorter than four characters or one with non-hex digits throws, and
                    // that exception becomes false here.
                    return false;
                }
                return false;
            }
            return false;
        }

        public bool GetCntValueAll(ref uint[] value)
        {
            string cmd = "";
            string rsp = "";
            string data = "";
            uint len = 0;

            cmd = "@01RALLCV" + m_groupId.ToString("X02") + m_slotNum.ToString("X02") + "\r";
            if (m_adamUDP.AdamTransaction(cmd, out rsp))
            {
                try
                {
                    if (rsp.IndexOf(">") != -1)
                    {
                        // Reply characters 3 and 4 hold the channel count in hex. If it differs
                        // from the caller's array length, the method returns false and leaves the
                        // array unchanged.
                        data = rsp.Substring(3, 2);
                        len = System.Convert.ToUInt32(data, 16);
                        if (len == value.Length)
                        {
                            data = rsp.Substring(5, rsp.Length - 6);
                            for (int k = 0; k < len; k++)
                            {
                                // Each channel takes 8 hex digits, with channel k at offset k*8,
                                // so four channels need 32 digits. If the data is short, the
                                // substring call throws and the method returns false, but elements
                                // already parsed remain written.
                                value[k] = System.Convert.ToUInt32(data.Substring(k * 8, 8), 16);
                            }

                            return true;
                        }
                    }
                }
                catch (Exception)
                {
                    return false;
                }
                return false;
            }
            return false;
        }

        public bool SetCntValue(int channel, uint value)
        {
            string cmd = "";
            string rsp = "";

            // The value is sent as 8 uppercase hex digits. For example, 255 becomes "000000FF".
            cmd = "@01COV" + m_groupId.ToString("X02") + m_slotNum.ToString("X02") + channel.ToString("X02") + value.ToString("X08") + "\r";
            if (m_adamUDP.AdamTransaction(cmd, out rsp))
            {
                // A write counts as acknowledged when '!' appears anywhere in the reply. No
                // parsing happens, so no exception handling is needed.
                if (rsp.IndexOf("!") != -1)
                {
                    return true;
                }
                return false;
            }
            return false;
        }

        public bool GetCntBoundaryValue(int channel, ref uint value)
        {
            string cmd = "";
            string rsp = "";
            string data = "";
            cmd = "@01RVM" + m_groupId.ToString("X02") + m_slotNum.ToString("X02") + channel.ToString("X02") + "\r";
            if (m_adamUDP.AdamTransaction(cmd, out rsp))
            {
                try
                {
                    if (rsp.IndexOf(">") != -1)
                    {
                        // Uses the same slicing as the counter read: skip three characters, drop
                        // the last one, then parse as hex.
                        data = rsp.Substring(3, rsp.Length - 4);
                        value = System.Convert.ToUInt32(data, 16);
                        return true;
                    }
                }
                catch (Exception)
                {
                    return false;
                }
                return false;
            }
            return false;
        }

        public bool SetCntBoundaryValue(int channel, uint value)
        {
            string cmd = "";
            string rsp = "";

            // Built like the counter write, with an 8-digit hex value appended after the channel.
            cmd = "@01CMV" + m_groupId.ToString("X02") + m_slotNum.ToString("X02") + channel.ToString("X02") + value.ToString("X08") + "\r";
            if (m_adamUDP.AdamTransaction(cmd, out rsp))
            {
                if (rsp.IndexOf("!") != -1)
                {
                    return true;
                }
                return false;
            }
            return false;
        }

        public bool GetCntOverflowState(int channel, ref bool state)
        {
            string cmd = "";
            string rsp = "";
            cmd = "@01ROV" + m_groupId.ToString("X02") + m_slotNum.ToString("X02") + channel.ToString("X02") + "\r";
            if (m_adamUDP.AdamTransaction(cmd, out rsp))
            {
                try
                {
                    if (rsp.IndexOf(">") != -1)
                    {
                        // Only a payload of exactly "1" sets true. Any other payload sets false,
                        // and the method still returns true.
                        if (rsp.Substring(3, rsp.Length - 4) == "1")
                        {
                            state = true;
                        }
                        else
                        {
                            state = false;
                        }
                        return true;
                    }
                }
                catch (Exception)
                {
                    return false;
                }
                return false;
            }
            return false;
        }

        public bool GetCntOverflowStateAll(ref bool[] state)
        {
            string cmd = "";
            string rsp = "";
            string data = "";
            uint len = 0;

            cmd = "@01RALLOV" + m_groupId.ToString("X02") + m_slotNum.ToString("X02") + "\r";
            if (m_adamUDP.AdamTransaction(cmd, out rsp))
            {
                try
                {
                    if (rsp.IndexOf(">") != -1)
                    {
                        // The layout matches the all-counter read, with the channel count in hex
                        // at characters 3 and 4.
                        data = rsp.Substring(3, 2);
                        len = System.Convert.ToUInt32(data, 16);
                        if (len == state.Length)
                        {
                            data = rsp.Substring(5, rsp.Length - 6);
                            for (int k = 0; k < len; k++)
                            {
                                // Each channel uses one character, and any character other than
                                // '1' counts as no overflow. For example, "0100" gives false,
                                // true, false, false.
                                if (data[k] == '1')
                                {
                                    state[k] = true;
                                }
                                else
                                {
                                    state[k] = false;
                                }
                            }
                            return true;
                        }
                    }
                }
                catch (Exception)
                {
                    return false;
                }
                return false;
            }
            return false;
        }

        public bool SaveCntConfig()
        {
            string cmd = "";
            string rsp = "";

            // Unlike the other commands, this one carries no group, slot or channel fields.
            cmd = "@01SCF\r";
            if (m_adamUDP.AdamTransaction(cmd, out rsp))
            {
                if (rsp.IndexOf("!") != -1)
                {
                    return true;
                }
                return false;
            }
            return false;
        }
    }
}
