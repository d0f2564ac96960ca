using System;
using System.Text;

namespace Advantech.Adam
{
    /// <summary>
    /// An Ethernet module's password and access control list, over Modbus through AdamSocket (a
    /// Modbus/TCP connection, or Modbus frames in the datagrams of the ASCII port, as the pages
    /// connect either way). The tree shows no register layout for them: the block is this
    /// library's own choice, in the module's own registers. 62001 the password's maximum length,
    /// 62002 the password reset (1 asks for it), from 62011 the password to check and from 62031
    /// the old password and then the new one. A password goes as the search replies carry it:
    /// its ASCII characters in a field of the maximum length, NUL-padded, two characters a
    /// register (the first in the high byte). The module answers a write of a wrong password
    /// with an exception. 62101 the access control method of the whole list (0 IP, 1 MAC), and
    /// from 62111 four registers an entry (eight entries): enabled (0/1), then the six address
    /// bytes (an IP address in the first four).
    /// </summary>
    public partial class Configuration
    {
        internal const int PASSWORD_MAXLEN_REG = 62001;
        internal const int PASSWORD_RESET_REG = 62002;
        internal const int PASSWORD_CHECK_REG_START = 62011;
        internal const int PASSWORD_CHANGE_REG_START = 62031;
        internal const int ACCESS_METHOD_REG = 62101;
        internal const int ACCESS_ENTRY_REG_START = 62111;
        internal const int ACCESS_ENTRY_TOTAL = 8;

        private Modbus SettingModbus()
        {
            if (m_adamSocket == null)
                SetError(ERR_NOT_CONNECTED);
            return (m_adamSocket != null) ? m_adamSocket.Modbus() : null;
        }

        /// <summary>The password's field in registers; null (with LastError set) when it is longer than the field.</summary>
        private int[] PasswordRegs(string i_szPassword, int i_iMaxLength)
        {
            byte[] byText = Encoding.ASCII.GetBytes(i_szPassword ?? "");
            if (byText.Length > i_iMaxLength)
            {
                SetError(ERR_COMMAND_FAILED);
                return null;
            }
            byte[] byField = new byte[i_iMaxLength + (i_iMaxLength & 1)];
            Array.Copy(byText, byField, byText.Length);
            int[] iRegs = new int[byField.Length / 2];
            for (int i = 0; i < iRegs.Length; i++)
                iRegs[i] = (byField[2 * i] << 8) | byField[2 * i + 1];
            return iRegs;
        }

        /// <summary>The longest password the module takes (characters); false when it does not tell one.</summary>
        public bool GetPasswordMaxLength(out int o_iMaxLength)
        {
            o_iMaxLength = 0;
            int[] iData;
            Modbus modbus = SettingModbus();
            if (modbus == null || !modbus.ReadAdvantechRegs(PASSWORD_MAXLEN_REG, 1, out iData))
                return false;
            if (iData[0] == 0)
            {
                SetError(ERR_INVALID_REPLY);
                return false;
            }
            o_iMaxLength = iData[0];
            return true;
        }

        /// <summary>Whether i_szPassword is the module's password (the module refuses a wrong one).</summary>
        public bool IsValidPasswordEx(string i_szPassword, int i_iMaxLength)
        {
            Modbus modbus = SettingModbus();
            int[] iRegs = PasswordRegs(i_szPassword, i_iMaxLength);
            return modbus != null && iRegs != null && modbus.WriteAdvantechRegs(PASSWORD_CHECK_REG_START, iRegs);
        }

        /// <summary>Gives the module a new password; the module takes it only with its present one.</summary>
        public bool ChangePasswordEx(string i_szOldPassword, string i_szNewPassword, int i_iMaxLength)
        {
            Modbus modbus = SettingModbus();
            int[] iOld = PasswordRegs(i_szOldPassword, i_iMaxLength);
            int[] iNew = PasswordRegs(i_szNewPassword, i_iMaxLength);
            if (modbus == null || iOld == null || iNew == null)
                return false;
            int[] iRegs = new int[iOld.Length + iNew.Length];
            iOld.CopyTo(iRegs, 0);
            iNew.CopyTo(iRegs, iOld.Length);
            return modbus.WriteAdvantechRegs(PASSWORD_CHANGE_REG_START, iRegs);
        }

        /// <summary>Asks the module to take its default password back; it does so when it is powered off within 10 seconds.</summary>
        public bool ResetPassword()
        {
            Modbus modbus = SettingModbus();
            return modbus != null && modbus.PresetSingleReg(PASSWORD_RESET_REG, 1);
        }

        /// <summary>Reads the access control list; o_bEnabled is true when one of its entries is enabled (the list is in force).</summary>
        public bool VerifyAccessControl(out bool o_bEnabled)
        {
            o_bEnabled = false;
            int[] iData;
            Modbus modbus = SettingModbus();
            if (modbus == null || !modbus.ReadAdvantechRegs(ACCESS_ENTRY_REG_START, ACCESS_ENTRY_TOTAL * 4, out iData))
                return false;
            for (int i = 0; i < ACCESS_ENTRY_TOTAL; i++)
                o_bEnabled |= iData[i * 4] != 0;
            return true;
        }

        /// <summary>
        /// One entry (0-7) of the access control list: whether it is enabled, the list's method
        /// (0 IP, 1 MAC) and the entry's six bytes as the module holds them (an IP address in
        /// the first four).
        /// </summary>
        public bool GetAccessControl_Config(int i_iIndex, out bool o_bEnable, out int o_iControlMethod, out byte[] o_byAccessData)
        {
            o_bEnable = false;
            o_iControlMethod = -1;
            o_byAccessData = null;
            int[] iMethod, iEntry;
            Modbus modbus = SettingModbus();
            if (modbus == null || !modbus.ReadAdvantechRegs(ACCESS_METHOD_REG, 1, out iMethod) ||
                !modbus.ReadAdvantechRegs(ACCESS_ENTRY_REG_START + i_iIndex * 4, 4, out iEntry))
                return false;
            o_bEnable = iEntry[0] != 0;
            o_iControlMethod = iMethod[0];
            o_byAccessData = new byte[6];
            for (int i = 0; i < o_byAccessData.Length; i++)
                o_byAccessData[i] = (byte)(iEntry[1 + i / 2] >> ((i & 1) == 0 ? 8 : 0));
            return true;
        }

        /// <summary>
        /// Writes one entry (0-7) of the access control list with its address (up to six bytes);
        /// index 0xFF sets the method of the whole list (0 IP, 1 MAC) instead.
        /// </summary>
        public bool SetAccessControl_Config(int i_iIndex, bool i_bEnable, int i_iControlMethod, byte[] i_byAccessData)
        {
            Modbus modbus = SettingModbus();
            if (modbus == null)
                return false;
            if (i_iIndex == 0xFF)
                return modbus.PresetSingleReg(ACCESS_METHOD_REG, i_iControlMethod);
            byte[] byAddr = new byte[6];
            if (i_byAccessData != null)
                Array.Copy(i_byAccessData, byAddr, Math.Min(i_byAccessData.Length, 6));
            return modbus.WriteAdvantechRegs(ACCESS_ENTRY_REG_START + i_iIndex * 4,
                new int[] { i_bEnable ? 1 : 0, (byAddr[0] << 8) | byAddr[1], (byAddr[2] << 8) | byAddr[3], (byAddr[4] << 8) | byAddr[5] });
        }
    }
}
