/*
 * Configures and reads the pulse outputs of one sub-device by sending ASCII commands through an
 * AdamSocket. Most commands start with '$' and the sub-device id in two hex digits, followed by a
 * command word and a two-digit hex channel; channel 0xff ("FF") addresses all channels at once.
 * Setters succeed when the transaction succeeds and the reply contains '!'. Getters take the reply
 * text after its first three characters and before its last, parse it, and turn parsing exceptions
 * into false. The all-channel getters split that text into eight-digit hex fields. A getter and
 * its setter share one command prefix and differ only in whether a value follows the channel.
 */
using System;
using System.Text;
using Advantech.Adam;   


namespace Advantech.ValvaVia
{    
    public class OdmDoPulseDataAccess
    {
        /// <summary>
        /// Socket supplied by the caller; this class never opens or closes it.
        /// </summary>
        private AdamSocket m_adamUDP;
        /// <summary>
        /// Formatted as two uppercase hex digits at the start of each command except the one in
        /// CheckAndLoadPulseConfigFile.
        /// </summary>
        private int m_subDeviceId;
      
        System.Text.Encoding m_textEncoder = System.Text.Encoding.GetEncoding("ISO-8859-1");

        public OdmDoPulseDataAccess(ref AdamSocket adamUDP, int subDeviceId)
        {
            m_adamUDP = adamUDP;
            m_subDeviceId = subDeviceId;
        }

        /// <summary>
        /// Example: sub-device 1, channel 3 and mode 2 send "$01PSC03M2\r". X1 is a minimum width,
        /// so mode 17 becomes "11". Any '!' in the reply counts as success; the id in it is not
        /// compared.
        /// </summary>
        public bool SetPulseOutMode(int channel, uint mode)
        {
            string sendStr = string.Format("${0:X2}PSC{1:X2}M{2:X1}\r", m_subDeviceId, channel, mode);

            string receiveStr;
            return m_adamUDP.AdamTransaction(sendStr, out receiveStr) && receiveStr.Contains("!");
        }

        public bool SetPulseOutModeAllChannel(uint mode)
        {
            return SetPulseOutMode(0xff, mode);
        }

        /// <summary>
        /// Each payload character is parsed as one hex digit into its own byte, so a payload "0A1"
        /// gives {0, 10, 1}. A non-hex character throws FormatException, which is caught and
        /// returns false. The Length &gt; 4 test guarantees a payload of at least one character.
        /// </summary>
        public bool GetDoMode(out byte[] mode)
        {
            string sendStr = "", getReceiveStr = "", returnStr = "";
            sendStr = string.Format("${0:X2}PSM\r", m_subDeviceId);

            mode = null;
            if (m_adamUDP.AdamTransaction(sendStr, out getReceiveStr))
            {
                try
                {
                    if (getReceiveStr.IndexOf("!") != -1 && getReceiveStr.Length > 4)
                    {
                        returnStr = getReceiveStr.Substring(3, getReceiveStr.Length - 4);

                        int length = returnStr.Length;
                        mode = new byte[length];

                        for (int i = 0; i < length; i++)
                        {
                            mode[i] = Convert.ToByte(returnStr.Substring(i, 1), 16);
                        }
                        return true;
                    }
                }
                catch (Exception)
                {
                    return false;
                }
                // Reached when the reply has no '!' or is four characters or fewer; mode stays
                // null.
                return false;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// The flag is sent as the single character "1" or "0": enabling channel 2 on sub-device 1
        /// sends "$01PSFC02E1\r".
        /// </summary>
        public bool SetPulseOutFlag(int channel, bool flag)
        {            
            string sendStr = string.Format("${0:X2}PSFC{1:X2}E{2}\r", m_subDeviceId, channel, flag?"1":"0");
            
            string receiveStr;
            return m_adamUDP.AdamTransaction(sendStr, out receiveStr) && receiveStr.Contains("!");
        }

        /// <summary>
        /// Gives one entry per payload character, true only for '1'. Any other character, including
        /// '0', gives false rather than an error. A reply under four characters makes Substring
        /// throw, and the catch returns false with flag null.
        /// </summary>
        public bool GetPulseOutStartFlag(out bool[] flag)
        {
            string sendStr = string.Format("${0:X2}PSF\r", m_subDeviceId);
            string getReceiveStr = "";
            string returnStr = "";
            
            flag = null;
            if (m_adamUDP.AdamTransaction(sendStr, out getReceiveStr))
            {
                try
                {
                    if (getReceiveStr.IndexOf("!") != -1)
                    {
                        returnStr = getReceiveStr.Substring(3, getReceiveStr.Length - 4);

                        int length = returnStr.Length;
                        flag = new bool[length];

                        for (int i = 0; i < length; i++)
                            flag[i] = returnStr[i]=='1';

                        return true;
                    }
                }
                catch (Exception)
                {                                  
                    flag = null;
                    return false;
                }
                return false;
            }
            else
            {
                return false;
            }

        }
        /// <summary>
        /// The count is sent as eight uppercase hex digits: channel 2 and count 1000 on sub-device
        /// 1 send "$01PSCCNTC02000003E8\r".
        /// </summary>
        public bool SetPulseOutCount( int channel, uint count)
        {           
            string sendStr = string.Format("${0:X2}PSCCNTC{1:X2}{2:X08}\r", m_subDeviceId, channel, count);
           
            string receiveStr;
            return m_adamUDP.AdamTransaction(sendStr, out receiveStr) && receiveStr.Contains("!");
        }

        public bool SetPulseOutCountAllChannel( uint count)
        {            
            return SetPulseOutCount(0xff, count);
        }


        /// <summary>
        /// Sends the SetPulseOutCount prefix with nothing after the channel. count is written only
        /// on success and otherwise keeps the caller's value.
        /// </summary>
        public bool GetPulseOutCount( int channel, ref uint count)
        {
            string sendStr = string.Format("${0:X2}PSCCNTC{1:X2}\r", m_subDeviceId, channel);
            string getReceiveStr = "";
            string returnStr = "";
            if (m_adamUDP.AdamTransaction(sendStr, out getReceiveStr))
            {
                try
                {
                    if (getReceiveStr.IndexOf("!") != -1)
                    {
                        returnStr = getReceiveStr.Substring(3, getReceiveStr.Length - 4);

                        // The whole payload is parsed as hex. More than eight digits throws
                        // OverflowException and non-hex characters throw FormatException; both are
                        // caught as false.
                        count = Convert.ToUInt32(returnStr, 16);
                        return true;
                    }
                }
                catch (Exception )
                {                  
                    return false;
                }
                return false;
            }
            else
            {                             
               
                return false;
            }
        }

        /// <summary>
        /// Asks for channel 0xff and turns payload field i into countArray[i]. A 24-character
        /// payload gives three counts, and a trailing partial field is ignored because the division
        /// truncates: 20 characters give two.
        /// </summary>
        public bool GetPulseOutCountAllChannel(out uint[] countArray)
        {
            string sendStr = string.Format("${0:X2}PSCCNTC{1:X2}\r", m_subDeviceId, 0xff);
            string getReceiveStr = "";
            string returnStr = "";
            countArray = null;
            if (m_adamUDP.AdamTransaction(sendStr, out getReceiveStr))
            {
                try
                {
                    if (getReceiveStr.IndexOf("!") != -1)
                    {
                        returnStr = getReceiveStr.Substring(3, getReceiveStr.Length - 4);

                        int singleLength = 8;
                        int channelLength = returnStr.Length / singleLength;

                        countArray = new uint[channelLength];
                        for (int i = 0; i < channelLength; i++)
                        {
                            string singleBit = returnStr.Substring(i * singleLength, singleLength);
                            countArray[i] = Convert.ToUInt32(singleBit, 16);
                        }

                        return true;
                    }
                }
                catch (Exception )
                {                 
                    return false;
                }
                return false;
            }
            else
            {               
                return false;
            }
        }

        /// <summary>
        /// Same flow as GetPulseOutCount with the PSNCNTC command word; count keeps its prior value
        /// on any failure.
        /// </summary>
        public bool GetRemainPulseOutCount( int channel, ref uint count)
        {
            string sendStr = string.Format("${0:X2}PSNCNTC{1:X2}\r", m_subDeviceId, channel);
            string getReceiveStr = "";
            string returnStr = "";
            if (m_adamUDP.AdamTransaction(sendStr, out getReceiveStr))
            {
                try
                {
                    if (getReceiveStr.IndexOf("!") != -1)
                    {
                        returnStr = getReceiveStr.Substring(3, getReceiveStr.Length - 4);

                        count = Convert.ToUInt32(returnStr, 16);
                        return true;
                    }
                }
                catch (Exception )
                {                   
                    return false;
                }
                return false;
            }
            else
            {                              
                return false;
            }
        }

        /// <summary>
        /// Same splitting as GetPulseOutCountAllChannel, so 16 payload characters give two values.
        /// </summary>
        public bool GetRemainPulseOutCountAllChannel(out uint[] countArray)
        {
            string sendStr = string.Format("${0:X2}PSNCNTC{1:X2}\r", m_subDeviceId, 0xff);
            string getReceiveStr = "";
            string returnStr = "";
            countArray = null;
            if (m_adamUDP.AdamTransaction(sendStr, out getReceiveStr))
            {
                try
                {
                    if (getReceiveStr.IndexOf("!") != -1)
                    {
                        returnStr = getReceiveStr.Substring(3, getReceiveStr.Length - 4);

                        int singleLength = 8;
                        int channelLength = returnStr.Length / singleLength;

                        countArray = new uint[channelLength];
                        for (int i = 0; i < channelLength; i++)
                        {
                            string singleBit = returnStr.Substring(i * singleLength, singleLength);
                            countArray[i] = Convert.ToUInt32(singleBit, 16);
                        }

                        return true;
                    }
                }
                catch (Exception )
                {                   
                    return false;
                }
                return false;
            }
            else
            {                            
                return false;
            }
        }

        /// <summary>
        /// Read side of SetPulseOutLowWidth with no value after the channel; lowWidth keeps its
        /// prior value on failure.
        /// </summary>
        public bool GetPulseOutLowWidth( int channel, ref uint lowWidth)
        {
            string sendStr = string.Format("${0:X2}PSLWTC{1:X2}\r", m_subDeviceId, channel);
            string getReceiveStr = "";
            string returnStr = "";

            if (m_adamUDP.AdamTransaction(sendStr, out getReceiveStr))
            {
                try
                {
                    if (getReceiveStr.IndexOf("!") != -1)
                    {
                        returnStr = getReceiveStr.Substring(3, getReceiveStr.Length - 4);

                        lowWidth = Convert.ToUInt32(returnStr, 16);
                        return true;
                    }
                }
                catch (Exception)
                {
                    return false;
                }
                return false;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Same eight-digit splitting as the other all-channel getters, applied to the low-width
        /// command.
        /// </summary>
        public bool GetPulseOutLowWidthAllChannel(out uint[] widthArray)
        {
            string sendStr = string.Format("${0:X2}PSLWTC{1:X2}\r", m_subDeviceId, 0xff);
            string getReceiveStr = "";
            string returnStr = "";

            widthArray = null;
            if (m_adamUDP.AdamTransaction(sendStr, out getReceiveStr))
            {
                try
                {
                    if (getReceiveStr.IndexOf("!") != -1)
                    {
                        returnStr = getReceiveStr.Substring(3, getReceiveStr.Length - 4);

                        int singleLength = 8;
                        int channelLength = returnStr.Length / singleLength;

                        widthArray = new uint[channelLength];
                        for (int i = 0; i < channelLength; i++)
                        {
                            string singleBit = returnStr.Substring(i * singleLength, singleLength);
                            widthArray[i] = Convert.ToUInt32(singleBit, 16);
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
            else
            {
                return false;
            }
        }

        public bool SetPulseOutHighWidth( int channel, uint highWidth)
        {
            
            // highWidth goes out as eight hex digits, so 500 becomes "000001F4".
            string sendStr = string.Format("${0:X2}PSHWTC{1:X2}{2:X08}\r", m_subDeviceId, channel, highWidth);

            string receiveStr;
            return m_adamUDP.AdamTransaction(sendStr, out receiveStr) && receiveStr.Contains("!");
        }

        public bool SetPulseOutHighWidthAllChannel( uint highWidth)
        {
            return SetPulseOutHighWidth( 0xff, highWidth);
        }

        /// <summary>
        /// Read side of SetPulseOutHighWidth; highWidth is written only on success.
        /// </summary>
        public bool GetPulseOutHighWidth( int channel, ref uint highWidth)
        {
            string sendStr = string.Format("${0:X2}PSHWTC{1:X2}\r", m_subDeviceId, channel);
            string getReceiveStr = "";
            string returnStr = "";
            if (m_adamUDP.AdamTransaction(sendStr, out getReceiveStr))
            {
                try
                {
                    if (getReceiveStr.IndexOf("!") != -1)
                    {
                        returnStr = getReceiveStr.Substring(3, getReceiveStr.Length - 4);

                        highWidth = Convert.ToUInt32(returnStr, 16);
                        return true;
                    }
                }
                catch (Exception )
                {
                    return false;
                }
                return false;
            }
            else
            {

               
                return false;
            }
        }

        /// <summary>
        /// Splits the all-channel high-width payload into eight-digit fields; widthArray stays null
        /// on failure.
        /// </summary>
        public bool GetPulseOutHighWidthAllChannel(out uint[] widthArray)
        {
            string sendStr = string.Format("${0:X2}PSHWTC{1:X2}\r", m_subDeviceId, 0xff);
            string getReceiveStr = "";
            string returnStr = "";
            widthArray = null;
            if (m_adamUDP.AdamTransaction(sendStr, out getReceiveStr))
            {
                try
                {
                    if (getReceiveStr.IndexOf("!") != -1)
                    {
                        returnStr = getReceiveStr.Substring(3, getReceiveStr.Length - 4);

                        int singleLength = 8;
                        int channelLength = returnStr.Length / singleLength;

                        widthArray = new uint[channelLength];
                        for (int i = 0; i < channelLength; i++)
                        {
                            string singleBit = returnStr.Substring(i * singleLength, singleLength);
                            widthArray[i] = Convert.ToUInt32(singleBit, 16);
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
            else
            {


                return false;
            }
        }

        public bool SetPulseOutLowWidth( int channel, uint lowWidth)
        {
            // Same layout as SetPulseOutHighWidth with the PSLWTC command word;
            // GetPulseOutLowWidth uses that same prefix.
            string sendStr = string.Format("${0:X2}PSLWTC{1:X2}{2:X08}\r", m_subDeviceId, channel, lowWidth);
            
            string receiveStr;
            return m_adamUDP.AdamTransaction(sendStr, out receiveStr) && receiveStr.Contains("!");
        }

        public bool SetPulseOutLowWidthAllChannel( uint lowWidth)
        {          
            return SetPulseOutLowWidth( 0xff, lowWidth);
        }

        /// <summary>
        /// Sends a fixed query that does not include m_subDeviceId and succeeds when the reply
        /// contains '!'.
        /// </summary>
        public bool CheckAndLoadPulseConfigFile()
        {
            string queryStr;
            string getReceiveStr;

            queryStr = "%01MCHKPLS\r";
            if (m_adamUDP.AdamTransaction(queryStr, out getReceiveStr))
            {
                if (getReceiveStr.IndexOf("!") != -1)
                {
                    return true;
                }
                return false;
            }
            else
            {
                return false;
            }

        }
    }
}
