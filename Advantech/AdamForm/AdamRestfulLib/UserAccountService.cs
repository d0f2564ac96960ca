/*
 * Wraps a device's account REST endpoints behind an injected HTTP client. Each request method
 * builds its URL from the prefix and host set by Initialize, sends JSON or a plain GET, and
 * reduces the JSON reply to a bool, an out status or a parsed list. Login needs the seed from
 * GetLoginSeedData; on an accepted status it records the user name and login flag, then reads the
 * account list to derive LevelType. Logout and SetHttpAuthorization act on state held in the
 * shared client (cookies, authorization). Reply status text may be hex with a "0x" prefix or
 * decimal, and each operation checks for its own success code.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Advantech.EdgeHub.Library;
using Newtonsoft.Json.Linq;
using System.Net;

namespace Advantech.AdamForm.AdamRestfulLib
{
    public class UserAccountService
    {
        /// <summary>
        /// Logout clears this client's cookies and SetHttpAuthorization sets credentials on it, so
        /// the session state lives in this shared client rather than in this class.
        /// </summary>
        private IAdvHttpClient m_advHttpClient;
        /// <summary>
        /// Prefix and host are joined with no separator, so any scheme separator must be part of
        /// the prefix, and the host must not end with a slash because every appended path starts
        /// with one.
        /// </summary>
        private string m_urlPrefix;
        private string m_host;

        /// <summary>
        /// Becomes true only in Login when the reply status is 0, 1 or 2. A parsed reply with any
        /// other status sets it false, a failed request leaves it unchanged, and Logout clears it.
        /// </summary>
        private bool m_isLogin = false;
        public bool IsLogin
        {
            get { return m_isLogin; }
        }

        private string m_userName;
        public string UserName
        {
            get { return m_userName; }
        }

        /// <summary>
        /// Defaults to User; Login recomputes it from the account list, and SetHttpAuthorization
        /// forces it to Admin.
        /// </summary>
        public AccountLevelType LevelType { get; set; } = AccountLevelType.User;

        public UserAccountService(IAdvHttpClient iadvHttpClient)
        {
            m_advHttpClient = iadvHttpClient;
        }

        /// <summary>
        /// Must run before any request method; otherwise both strings are null, which concatenate
        /// as empty, and the URL becomes only the endpoint path.
        /// </summary>
        public void Initialize(string host, string urlPrefix)
        {
            m_host = host;
            m_urlPrefix = urlPrefix;
        }

        /// <summary>
        /// Fetches the login seed with a GET on the login endpoint. Returns true only when the
        /// request succeeded, the body parses as JSON and it has a "seeddata" key, whose token text
        /// is copied out. Every failure, including exceptions from the client or parser, yields
        /// false with an empty seed.
        /// </summary>
        public bool GetLoginSeedData(out string loginSeedData)
        {
            loginSeedData = string.Empty;
            try
            {
                string url = (m_urlPrefix + m_host + "/account/login");
                HttpResponse response = m_advHttpClient.Get(url);
                if (response.IsSuccess && !string.IsNullOrEmpty(response.Content))
                {
                    try
                    {
                        JObject jject = JObject.Parse(response.Content);
                        if (jject["seeddata"] != null)
                        {
                            loginSeedData = jject["seeddata"].ToString();
                            return true;
                        }
                    }
                    catch (Exception exception)
                    {
                        return false;
                    }
                }
            }
            catch (Exception exception)
            {
            }
            return false;
        }

        /// <summary>
        /// Status 0, 1 and 2 are the accepted results. The out status keeps the parsed code even
        /// when it is rejected, so the caller can report it, and stays -1 when the request or parse
        /// failed. On success the account list is read back to set LevelType, which makes a second
        /// request.
        /// </summary>
        public bool Login(string seedData, string userName, string password, out int status)
        {
            status = -1;
            if (PostLoginRequest(seedData, userName, password, out status))
            {
                // Reset before the check so that a rejected login also clears any earlier
                // logged-in state.
                m_isLogin = false;
                if (status == 0 || status == 1 || status == 2)
                {
                    m_isLogin = true;
                    m_userName = userName;
                    // Needs m_userName assigned first, because the lookup matches accounts by that
                    // name.
                    UpdateAccountLevel();
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Posts the seed with the credentials under the keys "seeddata", "UN" and "PW". Returns
        /// true whenever a status could be parsed, whatever its value, and leaves acceptance to
        /// Login.
        /// </summary>
        private bool PostLoginRequest(string seedData, string userName, string password, out int status)
        {
            status = -1;
            try
            {
                string url = (m_urlPrefix + m_host + "/account/login");
                JObject jObjectBody = new JObject
                {
                    new JProperty("seeddata", seedData),
                    new JProperty("UN", userName),
                    new JProperty("PW", password),
                };
                string jsonBody = jObjectBody.ToString();
                HttpResponse response = m_advHttpClient.Post(url, jsonBody);
                if (response.IsSuccess && !string.IsNullOrEmpty(response.Content))
                {
                    try
                    {
                        JObject jject = JObject.Parse(response.Content);
                        if (jject["status"] != null)
                        {
                            string strStatus = jject["status"].ToString();
                            // Status may arrive as hex or decimal text: "0x0B" gives 11 and "11"
                            // also gives 11. Non-numeric text throws, and the inner catch turns
                            // that into false.
                            if (strStatus.StartsWith("0x"))
                            {
                                status = Convert.ToInt32(strStatus, 16);
                            }else
                            {
                                status = Convert.ToInt32(strStatus);
                            }
                            return true;
                        }
                    }
                    catch (Exception exception)
                    {
                        return false;
                    }
                }
            }
            catch (Exception exception)
            {
            }
            return false;
        }

        /// <summary>
        /// Scans every level for an account with the logged-in name and takes that level's name.
        /// The break leaves only the inner loop, so if the name appears under several levels, the
        /// last one scanned wins. If the list cannot be read or the name is absent, "Unknown" is
        /// passed on, which GetLevelCode maps to User.
        /// </summary>
        private void UpdateAccountLevel()
        {
            List<AccountLevel> levels;
            string acountLevel = "Unknown";
            if(GetAccountList(out levels))
            {
                foreach (var level in levels)
                {
                    foreach (var account in level.Accounts)
                    {
                        if(account.Username == m_userName)
                        {
                            acountLevel = level.Level;
                            break;
                        }
                    }
                }
            }
            LevelType = AccountLevel.GetLevelCode(acountLevel);
        }

        /// <summary>
        /// Skips the logout request when the client's last reply was a 500, but always clears
        /// cookies and local login state. The object is therefore logged out locally even when the
        /// server call fails or is skipped, and status stays -1 in those cases.
        /// </summary>
        public void Logout(out int status)
        {
            status = -1;

            if (m_advHttpClient.LastStatusCode != HttpStatusCode.InternalServerError)
                PostLogoutRequest(out status);
            m_advHttpClient.ClearCookies();
            m_isLogin = false;
            m_userName = string.Empty;
        }

        /// <summary>
        /// GETs the logout endpoint and parses its status the same way as login. True means only
        /// that a status was read, not that logout was accepted. Local state is untouched; Logout
        /// is the path that clears it.
        /// </summary>
        public bool PostLogoutRequest(out int status)
        {
            status = -1;
            try
            {
                string url = (m_urlPrefix + m_host + "/account/logout");
                HttpResponse response = m_advHttpClient.Get(url);
                if (response.IsSuccess && !string.IsNullOrEmpty(response.Content))
                {
                    try
                    {
                        JObject jject = JObject.Parse(response.Content);
                        if (jject["status"] != null)
                        {
                            string strStatus = jject["status"].ToString();
                            if (strStatus.StartsWith("0x"))
                            {
                                status = Convert.ToInt32(strStatus, 16);
                            }else
                            {
                                status = Convert.ToInt32(strStatus);
                            }
                            return true;
                        }
                    }
                    catch (Exception exception)
                    {
                        return false;
                    }
                }
            }
            catch (Exception exception)
            {
            }
            return false;
        }

        /// <summary>
        /// Posts the old and new credentials plus the confirmation. IsSuccess is not checked, so a
        /// status in an error reply is still parsed. Only status 11 counts as success; any other
        /// code, a missing status or a failure gives false, and the code itself is not returned.
        /// </summary>
        public bool UpdateAccount(string oldUserName, string newUserName, string oldPassword, string newPassword, string newConformPassword)
        {
            try
            {
                string url = (m_urlPrefix + m_host + "/account/update");
                JObject jObjectBody = new JObject
                {
                    new JProperty("UN", oldUserName),
                    new JProperty("PW", oldPassword),
                    new JProperty("New_UN", newUserName),
                    new JProperty("New_PW", newPassword),
                    new JProperty("Re_PW", newConformPassword),
                };
                string jsonBody = jObjectBody.ToString();
                HttpResponse response = m_advHttpClient.Post(url, jsonBody);
                string content = response.Content;
                if (!string.IsNullOrEmpty(content))
                {
                    try
                    {
                        JObject jject = JObject.Parse(content);
                        if (jject["status"] != null)
                        {
                            string strStatus = jject["status"].ToString();
                            int status;
                            if (strStatus.StartsWith("0x"))
                            {
                                status = Convert.ToInt32(strStatus, 16);
                            }
                            else
                            {
                                 status = Convert.ToInt32(strStatus);
                            }

                            return status == 11;
                        }
                    }
                    catch (Exception exception)
                    {
                        return false;
                    }
                }
            }
            catch (Exception exception)
            {
            }
            return false;
        }

        /// <summary>
        /// Creates an account at the numeric level given. Success is status 8 only, and, as in
        /// UpdateAccount, the reply body is read even when the HTTP request did not succeed.
        /// </summary>
        public bool CreateAccount(int level, string newUsername, string newPassword, string newConformPassword)
        {
            try
            {
                string url = (m_urlPrefix + m_host + "/account/create");
                JObject jObjectBody = new JObject
                {
                    new JProperty("Level", level),
                    new JProperty("New_UN", newUsername),
                    new JProperty("New_PW", newPassword),
                    new JProperty("Re_PW", newConformPassword),
                };
                string jsonBody = jObjectBody.ToString();
                HttpResponse response = m_advHttpClient.Post(url, jsonBody);
                string content = response.Content;
                if (!string.IsNullOrEmpty(content))
                {
                    try
                    {
                        JObject jject = JObject.Parse(content);
                        if (jject["status"] != null)
                        {
                            string strStatus = jject["status"].ToString();
                            int status;
                            if (strStatus.StartsWith("0x"))
                            {
                                status = Convert.ToInt32(strStatus, 16);
                            }
                            else
                            {
                                status = Convert.ToInt32(strStatus);
                            }
                            return status == 8;
                        }
                    }
                    catch (Exception exception)
                    {
                        return false;
                    }
                }
            }
            catch (Exception exception)
            {
            }
            return false;
        }

        /// <summary>
        /// Deletes the named account after verifying its password; success is signalled by status
        /// 14 alone.
        /// </summary>
        public bool DeleteAccount(string username, string password)
        {
            try
            {
                string url = (m_urlPrefix + m_host + "/account/delete");
                JObject jObjectBody = new JObject
                {
                    new JProperty("UN", username),
                    new JProperty("PW", password),
                };
                string jsonBody = jObjectBody.ToString();
                HttpResponse response = m_advHttpClient.Post(url, jsonBody);
                string content = response.Content;
                if (!string.IsNullOrEmpty(content))
                {
                    try
                    {
                        JObject jject = JObject.Parse(content);
                        if (jject["status"] != null)
                        {
                            string strStatus = jject["status"].ToString();
                            int status;
                            if (strStatus.StartsWith("0x"))
                            {
                                status = Convert.ToInt32(strStatus, 16);
                            }
                            else
                            {
                                status = Convert.ToInt32(strStatus);
                            }
                            return status == 14;
                        }
                    }
                    catch (Exception exception)
                    {
                        return false;
                    }
                }
            }
            catch (Exception exception)
            {
            }
            return false;
        }

        /// <summary>
        /// Returns the whole reply text when it parses as JSON with a "Levels" or a "Roles" key,
        /// and leaves interpretation to the caller.
        /// </summary>
        public bool GetAccountList(out string accountList)
        {
            accountList = string.Empty;
            try
            {
                string url = (m_urlPrefix + m_host + "/account/list");
                HttpResponse response = m_advHttpClient.Get(url);
                string content = response.Content;
                if (!string.IsNullOrEmpty(content))
                {
                    try
                    {
                        JObject jject = JObject.Parse(content);
                        if (jject["Levels"] != null || jject["Roles"] != null)
                        {
                            accountList = content;
                            return true;
                        }
                    }
                    catch (Exception exception)
                    {
                        return false;
                    }
                }
            }
            catch (Exception exception)
            {
            }
            return false;
        }

        /// <summary>
        /// Accepts either a "Levels" array whose items name the level under "Level", or a "Roles"
        /// array whose items name it under "Role"; "Levels" wins when both are present. Accounts
        /// come from each item's "Accs" array, with "UN" and "ED" becoming Username and ExpiryDate,
        /// and missing keys becoming empty strings.
        /// </summary>
        public bool GetAccountList(out List<AccountLevel> levels)
        {
            levels = new List<AccountLevel>();
            try
            {
                string url = (m_urlPrefix + m_host + "/account/list");
                HttpResponse response = m_advHttpClient.Get(url);
                string content = response.Content;
                if (!string.IsNullOrEmpty(content))
                {
                    try
                    {
                        JObject jject = JObject.Parse(content);
                        if (jject["Levels"] != null)
                        {
                            // The casts throw if "Levels" is not an array or an element is not an
                            // object. The inner catch then returns false, but levels keeps
                            // whatever was added before the exception.
                            foreach (JObject jLevel in (JArray)jject["Levels"])
                            {
                                AccountLevel level = new AccountLevel();
                                level.Level = jLevel["Level"]?.ToString() ?? string.Empty;
                                level.Accounts = new List<AccountInfo>();
                                if (jLevel["Accs"] != null)
                                {
                                    foreach (JObject jAcc in (JArray)jLevel["Accs"])
                                    {
                                        AccountInfo account = new AccountInfo()
                                        {
                                            Username = jAcc["UN"]?.ToString() ?? string.Empty,
                                            ExpiryDate = jAcc["ED"]?.ToString() ?? string.Empty
                                        };
                                        level.Accounts.Add(account);
                                    }
                                }
                                levels.Add(level);
                            }
                            return true;
                        }
                        else if(jject["Roles"] != null)
                        {
                            foreach (JObject jLevel in (JArray)jject["Roles"])
                            {
                                AccountLevel level = new AccountLevel();
                                level.Level = jLevel["Role"]?.ToString() ?? string.Empty;
                                level.Accounts = new List<AccountInfo>();
                                if (jLevel["Accs"] != null)
                                {
                                    foreach (JObject jAcc in (JArray)jLevel["Accs"])
                                    {
                                        AccountInfo account = new AccountInfo()
                                        {
                                            Username = jAcc["UN"]?.ToString() ?? string.Empty,
                                            ExpiryDate = jAcc["ED"]?.ToString() ?? string.Empty
                                        };
                                        level.Accounts.Add(account);
                                    }
                                }
                                levels.Add(level);
                            }
                            return true;
                        }
                    }
                    catch (Exception exception)
                    {
                        return false;
                    }
                }
            }
            catch (Exception exception)
            {
            }
            return false;
        }

        /// <summary>
        /// LevelType becomes Admin whatever the client returns; IsLogin and UserName are left as
        /// they were.
        /// </summary>
        public bool SetHttpAuthorization(string user, string password)
        {
            LevelType = AccountLevelType.Admin;
            return m_advHttpClient.SetAuthorization(user, password);
        }
    }

    public static class AuthStatusExtensions
    {
        /// <summary>
        /// Looks up the enum field named by the value and returns its Description attribute text,
        /// falling back to the plain name. A value with no named member, such as an out-of-range
        /// number, finds no field and also falls back to ToString.
        /// </summary>
        public static string GetDescription(this AuthStatus authStatus)
        {
            System.Reflection.FieldInfo fi = authStatus.GetType().GetField(authStatus.ToString());

            if (fi != null)
            {
                System.ComponentModel.DescriptionAttribute attribute = System.Reflection.CustomAttributeExtensions.GetCustomAttribute<System.ComponentModel.DescriptionAttribute>(fi);
                if (attribute != null)
                {
                    return attribute.Description;
                }
            }

            return authStatus.ToString();
        }
    }

    public class AccountInfo
    {
        public string Username { get; set; }
        public string ExpiryDate { get; set; }
    }

    public class AccountLevel
    {
        public string Level { get; set; }
        public List<AccountInfo> Accounts { get; set; }

        /// <summary>
        /// Compares after ToLower, so case is ignored. "admin" and "administrator" map to Admin,
        /// while null, empty, "user", "Unknown" and every other name map to User.
        /// </summary>
        public static AccountLevelType GetLevelCode(string levelName)
        {
            if (string.IsNullOrEmpty(levelName))
            {
                return AccountLevelType.User;
            }

            switch (levelName.ToLower())
            {
                case "admin":
                case "administrator":
                    return AccountLevelType.Admin;
                case "user":
                default:
                    return AccountLevelType.User;
            }
        }
    }
}
