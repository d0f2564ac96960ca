/*
 * Verifies or sets the password of a device of the given AdamType at an IP address. It goes
 * through a TLS server when the security mode is Enable and through a plain password form
 * otherwise. Each check first tries known passwords, a cached or supplied one and then an optional
 * super password. It opens a dialog only while the result is still an invalid password. Results
 * come back as the bool return plus two static fields, the last error message and a cancelled
 * flag, which every call shares, so callers read them straight after the call.
 */
using System;
using System.Windows.Forms;
using Advantech.Adam;

namespace Advantech.AdamForm
{
    public class UtPasswordUtility
    {
        /// <summary>
        /// The TLS methods set this only on failure, so after a TLS success it still holds earlier
        /// text. The plain methods always set it, to an empty string on success.
        /// </summary>
        private static string m_lastErrorMessage = null;
        /// <summary>
        /// Reset to false at the start of each dialog-based call, and set to true when the password
        /// dialog closes without OK.
        /// </summary>
        private static bool m_isCancelled = false;

        /// <summary>Get last error message against last function called</summary>
        /// <returns>Last error message</returns>
        public static string GetLastErrorMessage()
        {
            return m_lastErrorMessage;
        }

        public static bool isCancelled()
        {
            return m_isCancelled;
        }

        /// <summary>
        /// Routes to the TLS check when securityMode is Enable and to the plain check for any other
        /// mode. The password that works ends up in adamObject.PasswordCache.
        /// </summary>
        public static bool ValidatePasswordWithPreSetValue(ref TlsServer tlsServer, string szIP, AdamType i_aType, ref AdamInformation adamObject, TlsSecurityMode securityMode, string[] szSuperPwd)
        {
            bool ret = false;
            if (securityMode == TlsSecurityMode.Enable)
            {
                ret = Tool_TlsVerifyPassword(ref tlsServer, i_aType, szIP, ref adamObject, szSuperPwd);
            }
            else
            {
                ret = Tool_VerifyPassword(i_aType, szIP, ref adamObject, szSuperPwd);
            }
            return ret;
        }
        /// <summary>
        /// Same routing for a caller-held password string. isInputBoxShown decides whether a dialog
        /// may open when the given password fails, and a password accepted in the dialog is written
        /// back through the ref parameter. i_iMaxLength reaches only the plain form.
        /// </summary>
        public static bool ValidatePassword(ref TlsServer tlsServer, string szIP, AdamType i_aType, TlsSecurityMode securityMode, ref string password, int i_iMaxLength, bool isInputBoxShown)
        {
            bool ret = false;
            if (securityMode == TlsSecurityMode.Enable)
            {
                if (isInputBoxShown)
                {
                    ret = Tool_TlsVerifyPassword(ref tlsServer, i_aType, szIP, ref password, true);
                }
                else
                {
                    ret = Tool_TlsVerifyPassword(ref tlsServer, i_aType, szIP, ref password, false);
                }
            }
            else
            {
                if (isInputBoxShown)
                {
                    ret = Tool_VerifyPassword(i_aType, szIP, ref password, i_iMaxLength, true);
                }
                else
                {
                    ret = Tool_VerifyPassword(i_aType, szIP, ref password, i_iMaxLength, false);
                }
            }
            return ret;
        }
        public static bool GetTlsSecurityModeEnable(ref AdamSocket adamUDP, out TlsSecurityMode securityMode)
        {
            string szSend = "%01GETSECEN\r";
            string szRead;
            // Preset so that a failed transaction leaves the out value at Disable.
            securityMode = TlsSecurityMode.Disable;
            bool ret = adamUDP.AdamTransaction(szSend, out szRead);
            if (ret == false)
            {
                return false;
            }
            // The two characters at index 1 and 2 of the reply are read as a hex byte and cast to
            // the mode; for example "1F" yields 31. A reply shorter than three characters throws
            // ArgumentOutOfRangeException, and non-hex text throws FormatException.
            szRead = szRead.Substring(1, 2);
            securityMode = (TlsSecurityMode)Convert.ToByte(szRead, 16);
            return ret;
        }

        /// <summary>
        /// Opens the TLS form in set-password mode. Cancelling only marks m_isCancelled; the return
        /// value and the error text come from the form's LastResult, whatever the dialog result.
        /// </summary>
        public static bool SetTlsSecurityModePassword(AdamType i_aType, string i_szIP, ref TlsServer tlsServer)
        {
            m_isCancelled = false;

            FormTlsPassword ftlsPassword = new FormTlsPassword(i_aType, i_szIP, ref tlsServer, TlsPasswordOperation.SetPassword);
            ftlsPassword.ShowDialog();
            if (ftlsPassword.DialogResult != DialogResult.OK)
            {
                m_isCancelled = true;
            }

            bool bRet = true;
            if (ftlsPassword.LastResult != PasswordResult.PasswordOK)
            {
                m_lastErrorMessage = TransferErrorToMsg(ftlsPassword.LastResult);
                bRet = false;
            }
            // Disposed explicitly, because a form shown with ShowDialog is not disposed when it
            // closes.
            ftlsPassword.Dispose();
            ftlsPassword = null;

            return bRet;
        }

        public static bool Tool_TlsVerifyPassword(ref TlsServer tlsServer, AdamType i_aType, string i_szIP, ref AdamInformation i_adamObject, string[] szSuperPwd)
        {
            m_isCancelled = false;

            // Without a started TLS server, no form is created and the call fails at once with a
            // fixed message.
            if (!tlsServer.IsStarted)
            {
                m_lastErrorMessage = "Because of security issues, security mode is only supported in the utility that is opened for the first time.";
                return false;
            }
            PasswordResult ret = PasswordResult.PasswordInvalid;
            FormTlsPassword ftlsPassword = new FormTlsPassword(i_aType, i_szIP, ref tlsServer, TlsPasswordOperation.VerifyPassword);
            // Step one: the cached password, skipped when it is an empty string.
            if (i_adamObject.PasswordCache != "")
            {
                ret = ftlsPassword.VerifyPassword(i_adamObject.PasswordCache);
            }
            // Step two, only while the result is still invalid: the first super password, if the
            // array is given and its first entry is non-empty. A working super password replaces
            // the cache. A non-null array needs a non-null first entry, or this throws.
            if (ret == PasswordResult.PasswordInvalid)
            {
                if (szSuperPwd != null)
                {
                    if (szSuperPwd[0].Length > 0)
                    {
                        ret = ftlsPassword.VerifyPassword(szSuperPwd[0]);
                        if (ret == PasswordResult.PasswordOK)
                        {
                            i_adamObject.PasswordCache = szSuperPwd[0];
                        }
                    }

                }
            }
            // Step three: the dialog opens only for PasswordInvalid. Results such as ConectFail or
            // ReachedMaxConnections end the attempt without asking the user.
            if (ret == PasswordResult.PasswordInvalid)
            {
                if (ftlsPassword.ShowDialog() == DialogResult.OK)
                {
                    ret = ftlsPassword.LastResult;
                    if (ret == PasswordResult.PasswordOK)
                    {
                        i_adamObject.PasswordCache = ftlsPassword.LastPassword;
                    }
                }
                else
                {
                    m_isCancelled = true;
                }
            }

            bool bRet = true;
            // The return value and the error text follow the form's LastResult, not the local ret.
            if (ftlsPassword.LastResult != PasswordResult.PasswordOK)
            {
                m_lastErrorMessage = TransferErrorToMsg(ftlsPassword.LastResult);
                bRet = false;
            }
            ftlsPassword.Dispose();
            ftlsPassword = null;

            return bRet;
        }

        /// <summary>
        /// Like the overload above, but with a caller-held password and no super password. The
        /// dialog may open only when isInputBoxShown is true.
        /// </summary>
        public static bool Tool_TlsVerifyPassword(ref TlsServer tlsServer, AdamType i_aType, string i_szIP, ref string i_szPassword, bool isInputBoxShown)
        {
            m_isCancelled = false;

            if (!tlsServer.IsStarted)
            {
                m_lastErrorMessage = "Because of security issues, security mode is only supported in the utility that is opened for the first time.";
                return false;
            }
            PasswordResult ret = PasswordResult.PasswordInvalid;
            FormTlsPassword ftlsPassword = new FormTlsPassword(i_aType, i_szIP, ref tlsServer, TlsPasswordOperation.VerifyPassword);
            // An empty password is never sent for verification.
            if (i_szPassword != "")
            {
                ret = ftlsPassword.VerifyPassword(i_szPassword);
            }
            if (isInputBoxShown)
            {
                if (ret == PasswordResult.PasswordInvalid)
                {
                    if (ftlsPassword.ShowDialog() == DialogResult.OK)
                    {
                        ret = ftlsPassword.LastResult;
                        if (ret == PasswordResult.PasswordOK)
                        {
                            i_szPassword = ftlsPassword.LastPassword;
                        }
                    }
                    else
                    {
                        m_isCancelled = true;
                    }
                }
            }
            bool bRet = true;
            if (ftlsPassword.LastResult != PasswordResult.PasswordOK)
            {
                m_lastErrorMessage = TransferErrorToMsg(ftlsPassword.LastResult);
                bRet = false;
            }
            ftlsPassword.Dispose();
            ftlsPassword = null;

            return bRet;
        }

        /// <summary>
        /// Maps a failure result to user-facing text. PasswordOK and any unlisted value give an
        /// empty string.
        /// </summary>
        private static string TransferErrorToMsg(PasswordResult result)
        {
            string szMsg = "";
            if (result == PasswordResult.ConectFail)
            {
                szMsg = "Communication failed!";
            }
            else if (result == PasswordResult.ReachedMaxConnections)
            {
                szMsg = "Connect module failed! Reached maximum number of connections.";
            }
            else if (result == PasswordResult.PasswordInvalid)
            {
                szMsg = "Invalid password!";
            }
            return szMsg;
        }

        /// <summary>
        /// Plain counterpart of the TLS device-object check, with the same order: cache, first
        /// super password, then dialog. The form is limited to the device's PasswordMaxLength, and
        /// the outcome follows the local ret.
        /// </summary>
        public static bool Tool_VerifyPassword(AdamType i_aType, string i_szIP, ref AdamInformation i_adamObject, string[] szSuperPwd)
        {
            m_isCancelled = false;

            FormPassword fPassword;
            PasswordResult ret = PasswordResult.PasswordInvalid;
            fPassword = new FormPassword(i_aType, i_szIP, i_adamObject.PasswordMaxLength);
            if (i_adamObject.PasswordCache != "")
            {
                ret = fPassword.VerifyPassword(i_adamObject.PasswordCache);
            }
            if (ret == PasswordResult.PasswordInvalid)
            {
                if (szSuperPwd != null)
                {
                    if (szSuperPwd[0].Length > 0)
                    {
                        ret = fPassword.VerifyPassword(szSuperPwd[0]);
                        if (ret == PasswordResult.PasswordOK)
                        {
                            i_adamObject.PasswordCache = szSuperPwd[0];
                        }
                    }

                }
            }
            if (ret == PasswordResult.PasswordInvalid)
            {
                if (fPassword.ShowDialog() == DialogResult.OK)
                {
                    ret = fPassword.LastResult;
                    if (ret == PasswordResult.PasswordOK)
                    {
                        i_adamObject.PasswordCache = fPassword.LastPassword;
                    }
                }
                else
                {
                    m_isCancelled = true;
                }
            }
            // Written on every path, so a success leaves an empty message.
            m_lastErrorMessage = TransferErrorToMsg(ret);
            fPassword.Dispose();
            fPassword = null;

            return (ret == PasswordResult.PasswordOK) ? true : false;
        }

        /// <summary>
        /// Shared body of both string-based plain overloads. It returns true only when the final
        /// result is PasswordOK.
        /// </summary>
        private static bool Tool_VerifyPasswordHelper(AdamType i_aType, string i_szIP, ref string i_szPassword, int iMaxLength, bool isInputBoxShown)
        {
            m_isCancelled = false;

            FormPassword fPassword;
            PasswordResult ret = PasswordResult.PasswordInvalid;
            fPassword = new FormPassword(i_aType, i_szIP, iMaxLength);
            if (i_szPassword != "")
            {
                ret = fPassword.VerifyPassword(i_szPassword);
            }
            if (isInputBoxShown)
            {
                if (ret == PasswordResult.PasswordInvalid)
                {
                    if (fPassword.ShowDialog() == DialogResult.OK)
                    {
                        ret = fPassword.LastResult;
                        if (ret == PasswordResult.PasswordOK)
                        {
                            i_szPassword = fPassword.LastPassword;
                        }
                    }
                    else
                    {
                        m_isCancelled = true;
                    }
                }
            }
            m_lastErrorMessage = TransferErrorToMsg(ret);
            fPassword.Dispose();
            fPassword = null;

            return (ret == PasswordResult.PasswordOK) ? true : false;
        }


        public static bool Tool_VerifyPassword(AdamType i_aType, string i_szIP, ref string i_szPassword)
        {
            // Defaults to a maximum length of 8 and always allows the dialog.
            return Tool_VerifyPasswordHelper(i_aType, i_szIP, ref i_szPassword, 8, true);
        }

        public static bool Tool_VerifyPassword(AdamType i_aType, string i_szIP, ref string i_szPassword, int iMaxLength, bool isInputBoxShown)
        {
            return Tool_VerifyPasswordHelper(i_aType, i_szIP, ref i_szPassword, iMaxLength, isInputBoxShown);
        }
    }
}
