/*
 * Reads and sets digital-input counters, counter limits, startup counter values, channel modes and
 * channel flags on one sub-device by exchanging ASCII command strings over a shared AdamSocket.
 * Most methods build a command from "$", the sub-device id as two hex digits, a mnemonic, optional
 * channel and value fields, and a closing carriage return, then pass it to AdamTransaction. A
 * reply containing "!" counts as success. Getters parse hex from the reply after dropping its
 * first three characters and its last one, and channel FF addresses all channels. No state is kept
 * beyond the socket and id, so calls need no order.
 */
using System;
using System.Linq;
using System.Text;
using Advantech.Adam;

namespace Advantech.ValvaVia
{
    public class SoftDiCnt
    {
        AdamSocket m_adamUDP;
        private int m_subDeviceId;
        Encoding m_textEncoder = Encoding.GetEncoding("ISO-8859-1");

        /// <summary>
        /// The field receives the caller's socket object, so every command goes over the connection
        /// the caller owns. The ref only affects this assignment: if the caller later reassigns its
        /// own variable, this field still points to the original socket.
        /// </summary>
        public SoftDiCnt(ref AdamSocket adamUDP, int subDeviceId)
        {
            m_adamUDP = adamUDP;
            m_subDeviceId = subDeviceId;
        }

        public bool GetDiCounterValue(int channel, ref UInt32 value)
        {
            // With sub-device 1 and channel 3 this produces "$01DCNTVC03\r", because both numbers
            // are padded to two uppercase hex digits.
            string s = String.Format("${0:X2}DCNTVC{1:X2}\r", m_subDeviceId, channel);
            string r = "", strValue = "";

            if (m_adamUDP.AdamTransaction(s, out r))
            {
                try
                {
                    // Any "!" anywhere in the reply is taken as acknowledgement. A reply without
                    // one falls through and returns false, leaving value unchanged.
                    if (r.IndexOf("!") != -1)
                    {
                        // This drops three leading characters and the trailing one, so a
                        // 12-character reply leaves 8 hex digits. A reply shorter than 4
                        // characters makes Substring throw, and Convert throws on non-hex text or
                        // more than 8 digits. The catch turns both into false.
                        strValue = r.Substring(3, r.Length - 4);
                        value = Convert.ToUInt32(strValue, 16);
                        return true;
                    }
                }
                catch (Exception ex)
                {
                    return false;
                }
                return false;
            }
            return false;
        }

        public bool GetDiCounterValueAllChannel(out UInt32[] values)
        {
            // FF in the channel field requests every channel in one reply instead of one request
            // per channel.
            string s = String.Format("${0:X2}DCNTVCFF\r", m_subDeviceId);
            string r = "";
            // Assigned up front because an out parameter must be set on every path, including the
            // plain false returns.
            values = null;

            if (m_adamUDP.AdamTransaction(s, out r))
            {
                try
                {
                    if (r.IndexOf("!") != -1)
                    {
                        string strValue = r.Substring(3, r.Length - 4);
                        // Integer division decides the count: 32 payload digits give 4 channels,
                        // and a 20-digit payload gives 2 channels with its last 4 digits ignored.
                        int nValue = strValue.Length / 8;                //1Channel = 8 digits
                        values = new UInt32[nValue];
                        for (int i = 0; i < nValue; i++)
                        {
                            string tmpString = strValue.Substring(i * 8, 8);
                            values[i] = Convert.ToUInt32(tmpString, 16);
                        }
                        return true;
                    }
                }
                catch (Exception ex)
                {
                    return false;
                }
                return false;
            }
            return false;
        }

        public bool GetDiMaxCounterValue(int channel, ref UInt32 value)
        {
            // Same reply handling as the counter read; only the DCNTMVC mnemonic differs,
            // selecting the counter limit instead of the current count.
            string s = String.Format("${0:X2}DCNTMVC{1:X2}\r", m_subDeviceId, channel);
            string r = "", strValue = "";

            if (m_adamUDP.AdamTransaction(s, out r))
            {
                try
                {
                    if (r.IndexOf("!") != -1)
                    {
                        strValue = r.Substring(3, r.Length - 4);
                        value = Convert.ToUInt32(strValue, 16);
                        return true;
                    }
                }
                catch (Exception ex)
                {
                    return false;
                }
                return false;
            }
            return false;
        }

        public bool GetDiMaxCounterValueAllChannel(out UInt32[] values)
        {
            // All-channel limit read, split into 8-digit fields exactly like the all-channel
            // counter read.
            string s = String.Format("${0:X2}DCNTMVCFF\r", m_subDeviceId);
            string r = "";
            values = null;

            if (m_adamUDP.AdamTransaction(s, out r))
            {
                try
                {
                    if (r.IndexOf("!") != -1)
                    {
                        string strValue = r.Substring(3, r.Length - 4);
                        int nValue = strValue.Length / 8;                //1Channel = 8 digits
                        values = new UInt32[nValue];
                        for (int i = 0; i < nValue; i++)
                        {
                            string tmpString = strValue.Substring(i * 8, 8);
                            values[i] = Convert.ToUInt32(tmpString, 16);
                        }
                        return true;
                    }
                }
                catch (Exception ex)
                {
                    return false;
                }
                return false;
            }
            return false;
        }

        public bool GetDiMode(out byte[] mode)
        {
            string s = String.Format("${0:X2}DIM\r", m_subDeviceId);
            string r = "", temp = "";
            mode = null;
            if (m_adamUDP.AdamTransaction(s, out r))
            {
                try
                {
                    // The length check requires at least one payload character after the
                    // 3-character prefix and closing character are removed.
                    if ((r.IndexOf("!") != -1) && (r.Length > 4))
                    {
                        temp = r.Substring(3, r.Length - 4);
                        int len = temp.Length;
                        mode = new byte[len];
                        for (int i = 0; i < len; i++)
                        {
                            // Each character becomes a separate byte holding 0 to 15, so a payload
                            // "0A1" yields {0, 10, 1}. A non-hex character throws and the method
                            // returns false.
                            mode[i] = Convert.ToByte(temp.Substring(i, 1), 16);
                        }
                        return true;
                    }
                }
                catch (Exception ex)
                {
                    return false;
                }
                return false;
            }
            return false;
        }

        public bool GetDiChannelFlag(out byte[] flag)
        {
            // DSF reads the flag digits, parsed one digit per channel like the mode reply.
            string s = String.Format("${0:X2}DSF\r", m_subDeviceId);
            string r = "", temp = "";
            flag = null;
            if (m_adamUDP.AdamTransaction(s, out r))
            {
                try
                {
                    if ((r.IndexOf("!") != -1) && (r.Length > 4))
                    {
                        temp = r.Substring(3, r.Length - 4);
                        int len = temp.Length;                    //1Channel = 1 digits
                        flag = new byte[len];
                        for (int i = 0; i < len; i++)
                        {
                            flag[i] = Convert.ToByte(temp.Substring(i, 1), 16);
                        }
                        return true;
                    }
                }
                catch (Exception ex)
                {
                    return false;
                }
                return false;
            }
            return false;
        }

        public bool SetDiCounterStart(int channel, bool start)
        {
            // Sub-device 1, channel 2 and start = true produce "$01DCSC1C02\r". The start flag
            // becomes the single digit before the second "C".
            string s = String.Format("${0:X2}DCSC{1}C{2:X2}\r", m_subDeviceId, start ? "1" : "0", channel);
            string r;
            // Short-circuit evaluation means r is only examined once the transaction has reported
            // success.
            return ((m_adamUDP.AdamTransaction(s, out r)) && (r.Contains("!")));
        }

        public bool SetDiCounterValue(int channel, UInt32 value)
        {
            // X08 pads the value to eight hex digits, so 255 is sent as "000000FF". This matches
            // the 8-digit field width used when reading values back.
            string s = String.Format("${0:X2}DCNTVC{1:X2}{2:X08}\r", m_subDeviceId, channel, value);
            string r;
            return ((m_adamUDP.AdamTransaction(s, out r)) && (r.Contains("!")));
        }

        public bool SetDiCounterValueAllChannel(UInt32 value)
        {
            // 0xff formats as "FF", the same all-channels selector the reads use, so one command
            // writes the value to every channel.
            string s = String.Format("${0:X2}DCNTVC{1:X2}{2:X08}\r", m_subDeviceId, 0xff, value);
            string r;
            return ((m_adamUDP.AdamTransaction(s, out r)) && (r.Contains("!")));
        }

        public bool SetDiMaxCounterValue(int channel, UInt32 value)
        {
            string s = String.Format("${0:X2}DCNTMVC{1:X2}{2:X08}\r", m_subDeviceId, channel, value);
            string r;
            return ((m_adamUDP.AdamTransaction(s, out r)) && (r.Contains("!")));
        }

        public bool SetDiMaxCounterValueAllChannel(UInt32 value)
        {
            // All-channel form of the limit write, selecting every channel through the same FF
            // field.
            string s = String.Format("${0:X2}DCNTMVC{1:X2}{2:X08}\r", m_subDeviceId, 0xff, value);
            string r;
            return ((m_adamUDP.AdamTransaction(s, out r)) && (r.Contains("!")));
        }

        public bool ClearDiChannelFlag(int channel, int flagType)
        {
            // flagType is formatted in plain decimal without padding, so flag type 1 on channel 3
            // of sub-device 1 gives "$01DSFC1C03\r".
            string s = String.Format("${0:X2}DSFC{1}C{2:X2}\r", m_subDeviceId, flagType, channel);
            string r;
            return ((m_adamUDP.AdamTransaction(s, out r)) && (r.Contains("!")));
        }

        public bool ClearDiChannelFlagAllChannel(int flagType)
        {
            // All-channel form of the flag clear, with FF in the channel field.
            string s = String.Format("${0:X2}DSFC{1}C{2:X2}\r", m_subDeviceId, flagType, 0xff);
            string r;
            return ((m_adamUDP.AdamTransaction(s, out r)) && (r.Contains("!")));
        }

        public bool SetDiChannelMode(int channel, uint mode)
        {
            // mode is also written in unpadded decimal, so its character count in the command
            // depends on its value.
            string s = String.Format("${0:X2}DIM{1}C{2:X2}\r", m_subDeviceId, mode, channel);
            string r;
            return ((m_adamUDP.AdamTransaction(s, out r)) && (r.Contains("!")));
        }


        public bool SetDiChannelModeAllChannel(uint mode)
        {
            // Sends one mode to every channel using the FF selector.
            string s = String.Format("${0:X2}DIM{1}C{2:X2}\r", m_subDeviceId, mode, 0xff);
            string r;
            return ((m_adamUDP.AdamTransaction(s, out r)) && (r.Contains("!")));
        }

        public bool GetDiStartupCounterValue(int channel, ref UInt32 value)
        {
            // CSPVC addresses the startup counter value, which is read back with the same 3-plus-1
            // character trimming and hex parse as the live counter.
            string s = String.Format("${0:X2}CSPVC{1:X2}\r", m_subDeviceId, channel);
            string r = "", strValue = "";
            if (m_adamUDP.AdamTransaction(s, out r))
            {
                try
                {
                    if (r.IndexOf("!") != -1)
                    {
                        strValue = r.Substring(3, r.Length - 4);
                        value = Convert.ToUInt32(strValue, 16);
                        return true;
                    }
                }
                catch (Exception ex)
                {
                    return false;
                }
                return false;
            }
            return false;
        }

        public bool GetDiStartupCounterValueAllChannel(out UInt32[] values)
        {
            // Reply is split into 8-digit hex fields per channel, as in the other all-channel
            // reads.
            string s = String.Format("${0:X2}CSPVCFF\r", m_subDeviceId);
            string r = "";
            values = null;

            if (m_adamUDP.AdamTransaction(s, out r))
            {
                try
                {
                    if (r.IndexOf("!") != -1)
                    {
                        string strValue = r.Substring(3, r.Length - 4);
                        int nValue = strValue.Length / 8;                //1Channel = 8 digits
                        values = new UInt32[nValue];
                        for (int i = 0; i < nValue; i++)
                        {
                            string tmpString = strValue.Substring(i * 8, 8);
                            values[i] = Convert.ToUInt32(tmpString, 16);
                        }
                        return true;
                    }
                }
                catch (Exception ex)
                {
                    return false;
                }
                return false;
            }
            return false;
        }

        public bool SetDiStartupCounterValue(int channel, UInt32 value)
        {
            // Writes an 8-digit hex startup value to one channel. Success requires both a
            // completed transaction and a "!" in the reply.
            string s = String.Format("${0:X2}CSPVC{1:X2}{2:X08}\r", m_subDeviceId, channel, value);
            string r;
            return ((m_adamUDP.AdamTransaction(s, out r) && (r.Contains("!"))));
        }

        public bool SetDiStartupCounterValueAllChannel(UInt32 value)
        {
            // Writes the same startup value to every channel through the FF selector.
            string s = String.Format("${0:X2}CSPVC{1:X2}{2:X08}\r", m_subDeviceId, 0xff, value);
            string r;
            return ((m_adamUDP.AdamTransaction(s, out r)) && (r.Contains("!")));

        }

        public bool CheckAndLoadDiConfigFile()
        {
            // Unlike the other commands, this one uses a "%" prefix and a fixed "01" address
            // instead of m_subDeviceId. Success depends only on a "!" appearing in the response.
            string request = "%01MCHKDIF\r";
            string response = "";
            if (m_adamUDP.AdamTransaction(request, out response))
            {
                if (response.IndexOf("!") != -1)
                    return true;
                else
                    return false;
            }
            else
                return false;
        }


    }
}
