/*
 * Talks to one module through a shared AdamCom, building each command from a lead character ($ or
 * %), the constructor's address as two uppercase hex digits, a command code and a carriage return,
 * and passing it to AdamTransaction. Getters first require the transaction to succeed and the
 * reply to be longer than four characters. Their fixed-position hex fields are then cut out and
 * parsed, returning false on a bad length or a parse error. Setters return only the transaction
 * result and never inspect the reply. GetModuleConfig and SetModuleConfig unpack and pack the same
 * fields, with Adam4521Config converting baud codes.
 */
using Advantech.Adam;
using Advantech.Common;
using System;

namespace Advantech.AdamForm
{
    public class AdamM4521
    {
        /// <summary>
        /// Every command in this class goes through this connection; it is stored, not created,
        /// here.
        /// </summary>
        private AdamCom adamCom;
        /// <summary>
        /// Formatted with "X02" in every command, e.g. 1 becomes "01" and 255 becomes "FF".
        /// </summary>
        private Int32 m_iAddr;
        public AdamM4521(ref AdamCom i_adamCom, Int32 i_iAddr)
        {
            adamCom = i_adamCom;
            m_iAddr = i_iAddr;
        }
        public bool GetModuleConfig(out Adam4521Config o_objCon)
        {
            o_objCon = new Adam4521Config();
            // For address 3 the finished command is "$032" followed by a carriage return.
            string cmd = "$" + m_iAddr.ToString("X02");
            cmd += "2" + '\r';
            string response, strModuleConfig;
            string temp;
            byte bytemp;
            // The length check runs only if the transaction succeeded, so a failed call never
            // reaches the Substring below.
            if (adamCom.AdamTransaction(cmd, out response) && response.Length > 4)
            {
                // Drops the reply's first and last characters; a 12-character reply leaves the 10
                // characters checked next.
                strModuleConfig = response.Substring(1, response.Length - 2);

                //Address step1 check
                if (strModuleConfig.Length == 10)
                {
                    // Convert.ToByte throws on a non-hex character; the catch returns false but
                    // leaves o_objCon holding whatever fields were set before it.
                    try
                    {
                        temp = strModuleConfig.Substring(0, 2);
                        o_objCon.Address = System.Convert.ToByte(temp, 16);

                        temp = strModuleConfig.Substring(4, 1);
                        // One hex digit; values outside 1 to 10, such as "0" or "F", become
                        // Baud9600.
                        o_objCon.Baudrate232 = o_objCon.GetBaudrateCode(System.Convert.ToByte(temp, 16));

                        temp = strModuleConfig.Substring(5, 1);
                        o_objCon.Baudrate485 = o_objCon.GetBaudrateCode(System.Convert.ToByte(temp, 16));


                        temp = strModuleConfig.Substring(6, 1);
                        // Digit "A" (1010 binary) gives IsAddressable false and IsT485F422 true;
                        // digit "0" gives true and false.
                        bytemp = System.Convert.ToByte(temp, 16);
                        if ((bytemp & 0x08) > 0)
                        {
                            o_objCon.IsAddressable = false;
                        }
                        else
                        {
                            o_objCon.IsAddressable = true;
                        }
                        if ((bytemp & 0x02) > 0)
                        {
                            o_objCon.IsT485F422 = true;
                        }
                        else
                        {
                            o_objCon.IsT485F422 = false;
                        }
                        temp = strModuleConfig.Substring(7, 1);
                        // Only the lowest bit of this digit is used; the others are ignored.
                        if ((System.Convert.ToByte(temp, 16) & 0x01) > 0)
                        {
                            o_objCon.IsAddcr = true;
                        }
                        else
                        {
                            o_objCon.IsAddcr = false;
                        }
                        temp = strModuleConfig.Substring(8, 2);
                        byte bytemp1 = System.Convert.ToByte(temp, 16);
                        // Bits 3-4 give parity, bit 2 stop bits, bits 0-1 data bits. For "1F":
                        // (0x1F >> 3) & 3 = 3 gives Odd, 0x1F & 4 gives Two, 0x1F & 3 = 3 gives
                        // Eight.
                        bytemp = (byte)((bytemp1 >> 3) & 0x03);
                        if (bytemp == 0x01)
                        {
                            o_objCon.parity = Parity.Even;
                        }
                        else if (bytemp == 0x03)
                        {
                            o_objCon.parity = Parity.Odd;
                        }
                        else
                        {
                            o_objCon.parity = Parity.None;
                        }
                        if ((bytemp1 & 0x04) > 0)
                        {
                            o_objCon.stopbits = Stopbits.Two;
                        }
                        else
                        {
                            o_objCon.stopbits = Stopbits.One;
                        }

                        bytemp = (byte)(bytemp1 & 0x03);
                        if (bytemp == 0x00)
                        {
                            o_objCon.databits = Databits.Five;
                        }
                        else if (bytemp == 0x01)
                        {
                            o_objCon.databits = Databits.Six;
                        }
                        else if (bytemp == 0x02)
                        {
                            o_objCon.databits = Databits.Seven;
                        }
                        else//0x03
                        {
                            o_objCon.databits = Databits.Eight;
                        }

                        return true;
                    }
                    catch
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            else
            {//Communication transaction fail
                return false;
            }
        }
        /// <summary>
        /// Packs the config into the same field layout GetModuleConfig reads, sent under the
        /// module's current address in m_iAddr, while Address carries the new one.
        /// </summary>
        public bool SetModuleConfig(Adam4521Config o_objCon)
        {
            string cmd;  // command string
            string response;  // get response string from module
            //BAUDRATE 232
            byte Baud232 = o_objCon.GetBaudrateCode(o_objCon.Baudrate232);

            byte Baud485 = o_objCon.GetBaudrateCode(o_objCon.Baudrate485);
            // 0x80 and 0x20 land in the high hex digit as 8 and 2, the bits GetModuleConfig tests
            // in digit 6; 0x01 lands in the low digit, the bit it tests in digit 7.
            byte Net485 = 0;
            // Same bit layout as parsed in GetModuleConfig; parity None and Databits.Five add
            // nothing, so they leave zero bits.
            byte Frming = 0;
            if (!o_objCon.IsAddressable)
            {
                Net485 |= 0x80;
            }
            if (o_objCon.IsT485F422)
            {
                Net485 |= 0x20;
            }
            if (o_objCon.IsAddcr)
            {
                Net485 |= 0x01;
            }
            if (o_objCon.parity == Parity.Even)
            {
                Frming |= 0x08;
            }
            else if (o_objCon.parity == Parity.Odd)
            {
                Frming |= 0x18;
            }
            if (o_objCon.stopbits == Stopbits.Two)
            {
                Frming |= 0x04;
            }
            if (o_objCon.databits == Databits.Six)
            {
                Frming |= 0x01;
            }
            else if (o_objCon.databits == Databits.Seven)
            {
                Frming |= 0x02;
            }
            else if (o_objCon.databits == Databits.Eight)
            {
                Frming |= 0x03;
            }
            cmd = "%" + m_iAddr.ToString("X02");
            cmd += o_objCon.Address.ToString("X02");
            // The fixed "40" fills the two positions GetModuleConfig skips; code 10 is written as
            // the single digit "A".
            cmd += "40" + Baud232.ToString("X01") + Baud485.ToString("X01");
            cmd += Net485.ToString("X02") + Frming.ToString("X02") + '\r';
            // For addresses 1 and 1, both rates 9600, addressable, no flags, no parity, one stop
            // bit and eight data bits, the command is "%010140660003" followed by a carriage
            // return.
            return adamCom.AdamTransaction(cmd, out response);
        }

        //FUNCTION 4-2
        public bool GetGateTime(out int o_iGateTime)
        {
            o_iGateTime = 0;
            string cmd = "$" + m_iAddr.ToString("X02");
            cmd += "4" + '\r';
            string response, strTmp;
            byte byTmp;
            if (adamCom.AdamTransaction(cmd, out response) && response.Length > 4)
            {
                // Drops the reply's first three and last characters, which must leave exactly four
                // hex digits: high byte then low byte.
                strTmp = response.Substring(3, response.Length - 4);
                //Address step1 check
                if (strTmp.Length == 4)
                {
                    try
                    {
                        byTmp = System.Convert.ToByte(strTmp.Substring(0, 2), 16);
                        // For "0190" the result is 0x01 << 8 | 0x90 = 400.
                        o_iGateTime = byTmp << 8;
                        byTmp = System.Convert.ToByte(strTmp.Substring(2, 2), 16);
                        o_iGateTime = o_iGateTime | byTmp;
                        return true;
                    }
                    catch
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            else
            {//Communication transaction fail
                return false;
            }
        }
        //FUNCTION 4-3
        public bool SetGateTime(int i_iGateTime)
        {
            string cmd = "$" + m_iAddr.ToString("X02") + "3";
            // "X04" zero-pads to at least four digits, e.g. 400 becomes "0190", the form
            // GetGateTime parses back.
            cmd += i_iGateTime.ToString("X04") + '\r';
            string response;
            return adamCom.AdamTransaction(cmd, out response);
        }

        //FUNTION 4-10
        public bool GetDelimiter(out string o_strDelimiter)
        {
            o_strDelimiter = "";
            string cmd = "$" + m_iAddr.ToString("X02");
            cmd += "D" + '\r';
            string response, strTmp;
            if (adamCom.AdamTransaction(cmd, out response) && response.Length > 4)
            {
                // Only the single character at index 3 is returned; anything after it is ignored.
                strTmp = response.Substring(3, 1);
                try
                {
                    o_strDelimiter = strTmp;
                    return true;
                }
                catch
                {
                    return false;
                }
            }
            else
            {//Communication transaction fail
                return false;
            }
        }
        //FUNCTION 4-11
        public bool SetDelimiter(string i_strDelimiter)
        {
            string cmd = "$" + m_iAddr.ToString("X02") + "C";
            // The delimiter string is appended as given, with no length check or conversion.
            cmd += i_strDelimiter + '\r';
            string response;
            return adamCom.AdamTransaction(cmd, out response);
        }

        //FUNTION 4-6
        public bool GetID(out string o_strID)
        {
            o_strID = "";
            string cmd = "$" + m_iAddr.ToString("X02");
            cmd += "7" + '\r';
            string response, strTmp;
            if (adamCom.AdamTransaction(cmd, out response) && response.Length > 4)
            {
                // Everything from index 3 to the end is returned; unlike GetGateTime, the trailing
                // character is not removed.
                strTmp = response.Substring(3);
                try
                {
                    o_strID = strTmp;
                    return true;
                }
                catch
                {
                    return false;
                }
            }
            else
            {//Communication transaction fail
                return false;
            }
        }
        //FUNCTION 4-7
        public bool SetID(string i_strID)
        {
            string cmd = "$" + m_iAddr.ToString("X02") + "6";
            // The ID is appended as given, with no length check or conversion.
            cmd += i_strID + '\r';
            string response;
            return adamCom.AdamTransaction(cmd, out response);
        }
    }
}
