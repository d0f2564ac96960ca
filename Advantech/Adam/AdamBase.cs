using System;
using System.Text;
using Advantech.Common;

namespace Advantech.Adam
{
    /// <summary>
    /// The common part of the device parts (Modbus, Configuration, DigitalInput, ...): the device
    /// they talk through, an Ethernet module's AdamSocket or a serial port's AdamCom, the module
    /// address on it and the last error. Parts send ADAM ASCII commands ("$01M\r") and Modbus
    /// PDUs; the device wraps them in UDP datagrams, Modbus/TCP frames or RTU frames.
    /// </summary>
    public class AdamBase
    {
        // Error codes of LastError: a Modbus exception reply is ERR_MODBUS_EXCEPTION plus its code.
        internal const int ERR_NOT_CONNECTED = 0x40010001;
        internal const int ERR_TIMEOUT = 0x40010002;
        internal const int ERR_INVALID_REPLY = 0x40010003;
        internal const int ERR_COMMAND_FAILED = 0x40010004;
        internal const int ERR_MODBUS_EXCEPTION = 0x40011000;

        protected AdamSocket m_adamSocket;
        protected AdamCom m_adamCom;
        protected AdamControl m_adamCtl;
        protected int m_iAddr;
        private int m_iApiLastError = ApaxAPI.ERR_SUCCESS;
        protected ErrorCode m_lastError = ErrorCode.Win32_Error_None;

        protected AdamBase()
        {
        }

        protected AdamBase(AdamSocket i_adamSocket)
        {
            m_adamSocket = i_adamSocket;
            m_iAddr = 1;
        }

        protected AdamBase(AdamCom i_adamCom, int i_iAddr)
        {
            m_adamCom = i_adamCom;
            m_iAddr = i_iAddr;
        }

        protected AdamBase(AdamControl i_adamCtl)
        {
            m_adamCtl = i_adamCtl;
        }

        /// <summary>The module address: "01" in the ASCII commands, the unit/slave id in Modbus.</summary>
        public int Address
        {
            get { return m_iAddr; }
            set { m_iAddr = value; }
        }

        public ErrorCode LastError
        {
            get { return m_lastError; }
        }

        /// <summary>The status code of the last local driver call (ApaxAPI.ERR_SUCCESS, a driver code, or ERR_ApiException).</summary>
        public int ApiLastError
        {
            get { return m_iApiLastError; }
        }

        /// <summary>
        /// One call of the local controller's driver (ApaxAPI / AdsdioAPI) with its handle; false,
        /// with ApiLastError and LastError set to its status, when it does not succeed.
        /// </summary>
        protected bool Api(Func<int, int> i_fnApi)
        {
            if (m_adamCtl == null)
            {
                SetError(ERR_NOT_CONNECTED);
                return false;
            }
            int iHandle = m_adamCtl.Handle;
            m_iApiLastError = m_adamCtl.Call(() => i_fnApi(iHandle));
            m_lastError = (ErrorCode)m_iApiLastError;
            return m_iApiLastError == ApaxAPI.ERR_SUCCESS;
        }

        /// <summary>A slot command through the part's Configuration; its ten values back.</summary>
        protected bool SlotCommand(int i_iSlot, ushort i_usMsgType, uint[] i_uiParams, out uint[] o_uiValues)
        {
            o_uiValues = null;
            Configuration config = (m_adamCtl != null) ? m_adamCtl.Configuration() : (m_adamSocket != null) ? m_adamSocket.Configuration() : null;
            if (config == null)
            {
                SetError(ERR_NOT_CONNECTED);
                return false;
            }
            bool bRet = config.TOOL_SetCmdWrite5Read10(i_iSlot, i_usMsgType, i_uiParams, out o_uiValues);
            m_lastError = config.LastError;
            return bRet;
        }

        // The APAX-5070 slot commands of the members that a local controller's driver does
        // (ApaxAPI): message types of this library's choice, even numbers after those of
        // AnalogOutput.Apax.cs, a setting's "set" two below its "get"; the ranges, the channel
        // mask and the integration time are read back from the slot's configuration block
        // (Configuration.GetModuleConfig). Not from the tree.
        protected const ushort CMD_SET_LOCATE = 142;
        protected const ushort CMD_SET_SAFETY_ENABLE = 144, CMD_GET_SAFETY_ENABLE = 146;
        protected const ushort CMD_SET_RANGES = 148, CMD_SET_CHANNEL_MASK = 150, CMD_SET_INTEGRATION = 152;
        protected const ushort CMD_SET_SAMPLE_RATE = 154, CMD_GET_SAMPLE_RATE = 156;
        protected const ushort CMD_SET_BURNOUT_ENABLE = 158, CMD_GET_BURNOUT_ENABLE = 160;
        protected const ushort CMD_SET_BURNOUT_VALUE = 162, CMD_GET_BURNOUT_VALUE = 164;
        protected const ushort CMD_SET_ZERO_CALIBRATION = 166, CMD_SET_SPAN_CALIBRATION = 168;
        protected const ushort CMD_GET_CJC_VALUE = 170;
        protected const ushort CMD_SET_STARTUP_VALUES = 172, CMD_GET_STARTUP_VALUES = 174;
        protected const ushort CMD_SET_SAFETY_VALUES = 176, CMD_GET_SAFETY_VALUES = 178;
        protected const ushort CMD_SET_CALIBRATION_MODE = 180;
        protected const ushort CMD_SET_DOWNLOAD_MODE = 182, CMD_SET_DOWNLOAD_PACKET = 184;
        // the download start: the message type the download page sends to a module already in download mode (from the tree)
        protected const ushort CMD_SET_DOWNLOAD_START = 26;

        /// <summary>Over an APAX-5070: a setting, a slot command whose answer is only its status. Not from the tree.</summary>
        protected bool SlotSet(int i_iSlot, ushort i_usMsgType, params uint[] i_uiParams)
        {
            uint[] uiValues;
            return SlotCommand(i_iSlot, i_usMsgType, i_uiParams, out uiValues);
        }

        /// <summary>Over an APAX-5070: a slot command whose first value is the answer. Not from the tree.</summary>
        protected bool SlotCommandValue(int i_iSlot, ushort i_usMsgType, out uint o_uiValue)
        {
            uint[] uiValues;
            bool bRet = SlotCommand(i_iSlot, i_usMsgType, null, out uiValues);
            o_uiValue = bRet ? uiValues[0] : 0;
            return bRet;
        }

        /// <summary>
        /// Over an APAX-5070: 16-bit values of a slot's first i_iTotal channels (range codes,
        /// startup or safety values) as slot commands of i_usMsgType, eight channels a command:
        /// the first channel, then the values two a parameter, the lower channel in the high
        /// word. Not from the tree.
        /// </summary>
        protected bool SlotSetChannelValues(int i_iSlot, ushort i_usMsgType, int i_iTotal, ushort[] i_usValues)
        {
            for (int iFirst = 0; iFirst < i_iTotal; iFirst += 8)
            {
                uint[] uiParams = new uint[5], uiValues;
                uiParams[0] = (uint)iFirst;
                for (int i = iFirst; i < i_iTotal && i < iFirst + 8; i++)
                    uiParams[1 + (i - iFirst) / 2] |= (uint)i_usValues[i] << (16 * (1 - i % 2));
                if (!SlotCommand(i_iSlot, i_usMsgType, uiParams, out uiValues))
                    return false;
            }
            return true;
        }

        /// <summary>
        /// The values SlotSetChannelValues sets, read with i_usMsgType: the first channel as the
        /// parameter, twenty channels a reply, two a value, the lower channel in the high word.
        /// Not from the tree.
        /// </summary>
        protected bool SlotGetChannelValues(int i_iSlot, ushort i_usMsgType, int i_iTotal, out ushort[] o_usValues)
        {
            o_usValues = null;
            ushort[] usValues = new ushort[i_iTotal];
            for (int iFirst = 0; iFirst < i_iTotal; iFirst += 20)
            {
                uint[] uiValues;
                if (!SlotCommand(i_iSlot, i_usMsgType, new uint[] { (uint)iFirst }, out uiValues))
                    return false;
                for (int i = iFirst; i < i_iTotal && i < iFirst + 20; i++)
                    usValues[i] = (ushort)(uiValues[(i - iFirst) / 2] >> (16 * (1 - i % 2)));
            }
            o_usValues = usValues;
            return true;
        }

        /// <summary>"Si": slot i of an ADAM-5000 in a command, after the address.</summary>
        protected static string Slot(int i_iSlot)
        {
            return "S" + i_iSlot.ToString("X");
        }

        /// <summary>"SiCj": channel j of slot i.</summary>
        protected static string SlotCh(int i_iSlot, int i_iChannel)
        {
            return Slot(i_iSlot) + "C" + i_iChannel.ToString("X");
        }

        /// <summary>i_szLead + address + i_szBody, answered by "!AA".</summary>
        protected bool AsciiSend(string i_szLead, string i_szBody)
        {
            string szData;
            return AsciiCommand(Cmd(i_szLead, i_szBody), true, out szData);
        }

        /// <summary>i_szLead + address + i_szBody, answered by "!AA" and a hex number.</summary>
        protected bool AsciiHex(string i_szLead, string i_szBody, out int o_iValue)
        {
            o_iValue = 0;
            string szData;
            if (!AsciiCommand(Cmd(i_szLead, i_szBody), true, out szData))
                return false;
            if (!int.TryParse(szData, System.Globalization.NumberStyles.HexNumber, null, out o_iValue))
            {
                SetError(ERR_INVALID_REPLY);
                return false;
            }
            return true;
        }

        /// <summary>i_szLead + address + i_szBody, answered by "!AA" and a decimal number.</summary>
        protected bool AsciiFloat(string i_szLead, string i_szBody, out float o_fValue)
        {
            o_fValue = 0;
            string szData;
            if (!AsciiCommand(Cmd(i_szLead, i_szBody), true, out szData))
                return false;
            if (!float.TryParse(szData, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out o_fValue))
            {
                SetError(ERR_INVALID_REPLY);
                return false;
            }
            return true;
        }

        /// <summary>
        /// The status of each of an APAX-5070 slot's first i_iTotal channels (Apax5000_ChannelStatus),
        /// one byte a channel from the slot's status words + 4 (past the input and burn-out status
        /// words, AnalogOutput.ApaxStatusRegStart), two channels a register, the first in the low byte as
        /// the slot's configuration block is packed. Not from the tree.
        /// </summary>
        protected bool GetSocketChannelStatus(int i_iSlot, int i_iTotal, out Apax5000_ChannelStatus[] o_status)
        {
            o_status = null;
            int[] iRegs;
            if (m_adamSocket == null)
            {
                SetError(ERR_NOT_CONNECTED);
                return false;
            }
            if (!m_adamSocket.Modbus().ReadHoldingRegs(AnalogOutput.ApaxStatusRegStart(i_iSlot) + 4, (i_iTotal + 1) / 2, out iRegs))
                return false;
            o_status = new Apax5000_ChannelStatus[i_iTotal];
            for (int i = 0; i < i_iTotal; i++)
                o_status[i] = (Apax5000_ChannelStatus)((iRegs[i / 2] >> (8 * (i % 2))) & 0xFF);
            return true;
        }

        /// <summary>The local controller is an APAX one (ApaxAPI); else an ADAM-5550 (AdsdioAPI).</summary>
        protected bool IsLocalApax
        {
            get { return m_adamCtl != null && m_adamCtl.IsApax; }
        }

        protected void SetError(int i_iCode)
        {
            m_lastError = (ErrorCode)i_iCode;
            if (m_adamSocket != null)
                m_adamSocket.SetLastError(i_iCode);
        }

        /// <summary>"$" + address in two hex digits + i_szBody, e.g. ("$", "M") gives "$01M".</summary>
        protected string Cmd(string i_szLead, string i_szBody)
        {
            return i_szLead + m_iAddr.ToString("X02") + i_szBody;
        }

        /// <summary>
        /// Sends one ASCII command (without "\r") and returns the reply without its lead
        /// character, address and "\r": "$01M" answered by "!01ADAM-6050" gives "ADAM-6050". A
        /// reply starting with "?" (invalid command) is a failure.
        /// </summary>
        protected bool AsciiCommand(string i_szCmd, bool i_bHasAddr, out string o_szData)
        {
            o_szData = "";
            string szRecv;
            bool bOK;
            if (m_adamSocket != null)
                bOK = m_adamSocket.AdamTransaction(i_szCmd + "\r", out szRecv);
            else if (m_adamCom != null)
                bOK = m_adamCom.AdamTransaction(i_szCmd + "\r", out szRecv);
            else
            {
                SetError(ERR_NOT_CONNECTED);
                return false;
            }
            if (!bOK)
            {
                SetError(ERR_TIMEOUT);
                return false;
            }
            szRecv = szRecv.TrimEnd('\r');
            if (szRecv.Length < 1 || (szRecv[0] != '!' && szRecv[0] != '>'))
            {
                SetError(ERR_COMMAND_FAILED);
                return false;
            }
            int iSkip = (i_bHasAddr && szRecv.Length >= 3) ? 3 : 1;
            o_szData = szRecv.Substring(iSkip);
            m_lastError = ErrorCode.Win32_Error_None;
            return true;
        }

        /// <summary>
        /// Sends one Modbus PDU (function code and data) to the module and returns the reply PDU.
        /// An exception reply sets LastError to ERR_MODBUS_EXCEPTION plus the exception code.
        /// </summary>
        protected bool ModbusRequest(byte[] i_byPdu, out byte[] o_byPdu)
        {
            bool bOK;
            if (m_adamSocket != null)
                bOK = m_adamSocket.ModbusTransaction((byte)m_iAddr, i_byPdu, out o_byPdu);
            else if (m_adamCom != null)
                bOK = m_adamCom.ModbusTransaction((byte)m_iAddr, i_byPdu, out o_byPdu);
            else
            {
                o_byPdu = null;
                SetError(ERR_NOT_CONNECTED);
                return false;
            }
            if (!bOK || o_byPdu == null || o_byPdu.Length < 2)
            {
                SetError(ERR_TIMEOUT);
                return false;
            }
            if (o_byPdu[0] == (i_byPdu[0] | 0x80))
            {
                SetError(ERR_MODBUS_EXCEPTION + o_byPdu[1]);
                return false;
            }
            if (o_byPdu[0] != i_byPdu[0])
            {
                SetError(ERR_INVALID_REPLY);
                return false;
            }
            m_lastError = ErrorCode.Win32_Error_None;
            return true;
        }

        /// <summary>The ADAM ASCII checksum: the sum of the characters, two hex digits.</summary>
        public static string GetChecksum(string i_szData)
        {
            int iSum = 0;
            foreach (byte by in Encoding.ASCII.GetBytes(i_szData))
                iSum += by;
            return (iSum & 0xFF).ToString("X02");
        }
    }
}
