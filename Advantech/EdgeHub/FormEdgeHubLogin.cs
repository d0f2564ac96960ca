/*
 * Runs an EdgeHub sign-in form that restores remembered credentials from a per-user JSON file and
 * logs in through a shared EdgeHubLib against a chosen station. On load, the form either shows the
 * logged-in view from the library's state or fetches the station list and preselects a default
 * station. A successful login opens FormSelectTenant. Only OK there saves the remember choices
 * through SettingsManager and calls SetTenantIndex, which sets the tenant, fetches the org and
 * support lists, switches the controls to logged-in and raises EdgeHubDeviceTreeNodeChanged.
 * Logout raises the same event with a null org, and the login button's caption decides which of
 * the two paths a click takes.
 */
using Advantech.Cloud.EdgeHubEntry;
using Advantech.EdgeHub.Library;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Management;
using System.Resources;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using Advantech.AdamForm;

namespace Advantech.EdgeHub
{
    /// <summary>
    /// Sign-in panel for EdgeHub. Login state is read from m_edgeHubLib, and the button text
    /// mirrors it.
    /// </summary>
    public class FormEdgeHubLogin : Form
    {
        /// <summary>
        /// btnLogin_Click compares the button caption with this constant, and InitializeComponent
        /// writes the literal "Login". If this constant changed alone, the first click on a fresh
        /// form would take the logout branch.
        /// </summary>
        private const string LoginText = "Login";
        private const string LogoutText = "Logout";
        /// <summary>
        /// When true, the form closes after every login-button click, and the tree-node event is
        /// raised with its expand flag set to false.
        /// </summary>
        private bool m_floatingForm;
        /// <summary>
        /// The caller supplies this instance, and it is the only source of login state. The form
        /// reads credentials, station and tenant indices, tenant and org lists and the last error
        /// content from it instead of keeping its own copies.
        /// </summary>
        private EdgeHubLib m_edgeHubLib;
        /// <summary>
        /// Matched as a substring against each station name on load. For example, "Master Station
        /// A" would match.
        /// </summary>
        private const string DefaultStation = "Master Station";
        /// <summary>
        /// Increments on each click of the password icon and is never reset, so the station
        /// selector appears once and stays visible.
        /// </summary>
        private int m_passwordClickCount = 0;
        /// <summary>
        /// The first argument is an org name, or null on logout. The second is the negation of
        /// m_floatingForm.
        /// </summary>
        public delegate void EventHandler_EdgeHubDeviceTreeNodeChanged(string org, bool expendTree);
        public event EventHandler_EdgeHubDeviceTreeNodeChanged EdgeHubDeviceTreeNodeChanged;
        /// <summary>
        /// m_DisplayMode and m_Scaling decide whether child dialogs get their fonts resized. That
        /// happens only in DPIAware mode with a factor other than 1.
        /// </summary>
        private DisplayMode m_DisplayMode;
        private float m_Scaling = 1f;
        private ResourceManager m_resourceManager;

        private IContainer components = null;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label labelStation;
        private PictureBox pbUserName;
        private PictureBox pbPassword;
        private TextBox txtUserName;
        private TextBox txtPassword;
        private ComboBox cbxStation;
        private Button btnLogin;
        private CheckBox chbxRememberUsername;
        private CheckBox chbxRememberPassword;
        private Label label4;
        private Label labelClearSavedInfo;
        private Label label5;
        private Label label6;
        private PictureBox pbTenant;
        private Label labelTenant;
        private ComboBox cbxTenant;
        private Panel panel1;
        private PictureBox pbxFree;
        private PictureBox pbxLearnTips;
        private Button btnTips;
        private Button btnSupportList;
        private Button btnCreateAccount;
        private PictureBox pbxFreeInfo;
        private PictureBox pbxEdge365;
        private Label labForgotPwd;

        /// <summary>
        /// Assigned by LoadUserSettings during Load and reused by SaveAccountInfo. Any property
        /// that a save does not overwrite keeps the value read from the file.
        /// </summary>
        UserSettings userSettings;
        /// <summary>
        /// Serialized to JSON as is. Password is plain text in memory after LoadSettings and base64
        /// ciphertext in the file.
        /// </summary>
        public class UserSettings
        {
            public bool RememberUsername { get; set; }
            public bool RememberPassword { get; set; }
            public string Username { get; set; }
            public string Password { get; set; }
        }

        /// <summary>
        /// Static helpers that read, write and delete one JSON file under the local application
        /// data folder. The password is DPAPI-protected on save and decrypted on load, with an AES
        /// path for data that DPAPI rejects.
        /// </summary>
        public class SettingsManager
        {
            /// <summary>
            /// Its UTF-8 bytes are the DPAPI entropy and, resized to 16 bytes, the AES key. If the
            /// value changes, files written under the old value no longer pass DPAPI Unprotect.
            /// </summary>
            private const string EncryptionKey = "ENCRYPTION_KEY_PLACEHOLDER";
            private const int SALT_LENGTH = 32;
            /// <summary>
            /// Save, Load and Clear each rebuild the same full path from LocalAppDataPath, the
            /// subfolder and this name.
            /// </summary>
            private static string settingsFileName = "edgeHubUserSettings.json";
            /// <summary>
            /// Per-user local application data folder, matching the CurrentUser scope of the
            /// encryption: each Windows account has its own settings file.
            /// </summary>
            public static string LocalAppDataPath => Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
            /// <summary>
            /// Joined as &lt;LocalAppData&gt;\Advantech\IoModuleUtility\edgeHubUserSettings.json;
            /// Path.Combine supplies the separators.
            /// </summary>
            private const string path = @"Advantech\IoModuleUtility";

            /// <summary>
            /// Exceptions from DPAPI, directory creation or the file write are not caught here.
            /// They propagate through SaveAccountInfo into Login.
            /// </summary>
            public static void SaveSettings(UserSettings settings)
            {
                // SaveSettings overwrites settings.Password with the base64 ciphertext, so the
                // caller's object holds ciphertext afterwards. SaveAccountInfo reloads the text
                // box value or null before each save, so a second save does not encrypt twice. A
                // null or empty password is written as is.
                if (settings.Password != null && settings.Password.Length>0)
                {
                    var encryptedPassword = Encrypt(settings.Password, EncryptionKey);
                    settings.Password = encryptedPassword;
                }
                var filePath= Path.Combine(LocalAppDataPath, path, settingsFileName);



                // File.WriteAllText does not create folders, so the directory is created first;
                // CreateDirectory does nothing when it already exists.
                Directory.CreateDirectory(Path.Combine(LocalAppDataPath, path));
                // All four properties are serialized. A Username left in the object while
                // RememberUsername is false is therefore still written to the file.
                var json = JsonConvert.SerializeObject(settings, Formatting.Indented);
                // The whole file is replaced on every save.
                File.WriteAllText(filePath, json);
            }

            /// <summary>
            /// Exceptions from reading, parsing or decrypting are not caught here and reach
            /// LoadUserSettings, which runs inside the form's Load handler.
            /// </summary>
            public static UserSettings LoadSettings()
            {
                var filePath = Path.Combine(LocalAppDataPath, path, settingsFileName);
                if (File.Exists(filePath))
                {
                    var json = File.ReadAllText(filePath);
                    // Properties missing from the JSON keep their defaults, false for the flags
                    // and null for the strings.
                    var settings= JsonConvert.DeserializeObject<UserSettings>(json);
                    // Any non-null password, including an empty string, is passed to Decrypt.
                    if (settings != null && settings.Password!=null)
                    {
                        var decryptedPassword = Decrypt(settings.Password, EncryptionKey);
                        settings.Password = decryptedPassword;
                    }
                    return settings;
                }
                // When no file exists, the result has both flags false and null strings, so
                // LoadUserSettings leaves the text boxes untouched.
                return new UserSettings();
            }

            /// <summary>
            /// Removes only the file; the Advantech\IoModuleUtility folder is left in place.
            /// </summary>
            public static void ClearSettings()
            {
                var filePath = Path.Combine(LocalAppDataPath, path, settingsFileName);
                if (File.Exists(filePath))
                {
                    File.Delete(filePath);
                }
            }

            private static string GenerateSalt(int length)
            {
                using (var rng = new System.Security.Cryptography.RNGCryptoServiceProvider())
                {
                    var saltBytes = new byte[length];
                    rng.GetBytes(saltBytes);
                    // Substring counts base64 characters, not bytes: 32 random bytes give 44
                    // base64 characters, cut to the first 32.
                    return Convert.ToBase64String(saltBytes).Substring(0, length);
                }
            }

            /// <summary>
            /// Produces base64 text so the ciphertext fits in a JSON string. Decrypt undoes the
            /// base64 step first and then the DPAPI step.
            /// </summary>
            private static string Encrypt(string plainText, string key)
            {
                byte[] entropy = Encoding.UTF8.GetBytes(key);
                // DPAPI with CurrentUser scope ties the ciphertext to the Windows account that
                // wrote it. The key bytes act as extra entropy, so Unprotect succeeds only for the
                // same user with the same key string.
                byte[] protectedBytes = ProtectedData.Protect(Encoding.UTF8.GetBytes(plainText), entropy, DataProtectionScope.CurrentUser);
                return Convert.ToBase64String(protectedBytes);
            }

            private static string Decrypt(string cipherText, string key)
            {
                // The stored password must be base64. Convert.FromBase64String throws
                // FormatException before the try, so that failure is not routed to the AES path.
                byte[] data = Convert.FromBase64String(cipherText);
                byte[] entropy = Encoding.UTF8.GetBytes(key);
                try
                {
                    // Unprotect throws CryptographicException when the data was protected by
                    // another user, with other entropy, or is not DPAPI output at all; that case
                    // goes to the AES path.
                    byte[] plainBytes = ProtectedData.Unprotect(data, entropy, DataProtectionScope.CurrentUser);
                    return Encoding.UTF8.GetString(plainBytes);
                }
                catch (CryptographicException)
                {
                    // Settings written by earlier versions hold an AES-encrypted password.
                    return DecryptAes(data, key);
                }
            }

            private static string DecryptAes(byte[] data, string key)
            {
                using (var aes = System.Security.Cryptography.Aes.Create())
                {
                    byte[] keyBytes = Encoding.UTF8.GetBytes(key);
                    // Array.Resize zero-pads or truncates the UTF-8 key to exactly 16 bytes, an
                    // AES-128 key. A 10-byte key gets six zero bytes; a 26-byte key keeps only its
                    // first 16.
                    Array.Resize(ref keyBytes, 16);
                    aes.Key = keyBytes;
                    aes.IV = new byte[16]; // Initialize IV with all-zero bytes

                    var decryptor = aes.CreateDecryptor(aes.Key, aes.IV);

                    // StreamReader decodes the plaintext as UTF-8 by default and reads it to the
                    // end, so the whole decrypted buffer becomes the returned string.
                    using (var ms = new MemoryStream(data))
                    using (var cs = new CryptoStream(ms, decryptor, CryptoStreamMode.Read))
                    using (var sr = new StreamReader(cs))
                    {
                        // Aes defaults to CBC with PKCS7 padding. Data whose length is not a
                        // multiple of 16, or that usually does not decrypt under this key, throws
                        // CryptographicException; it is not caught here and leaves LoadSettings.
                        return sr.ReadToEnd();
                    }
                }
            }
        }

        #region *** UI State Control ***
        /// <summary>
        /// With true, it copies credentials from m_edgeHubLib, locks the inputs, reloads both
        /// lists, restores their selections and shows the tenant row. With false, it unlocks the
        /// inputs and hides the tenant row but leaves the text boxes and station list as they are.
        /// Load, login, logout and token expiry call it.
        /// </summary>
        private void SetUIState(bool isLogin)
        {
            if (isLogin)
            {
                txtUserName.Enabled = false;
                // The boxes are filled from the library, not from the settings file. They
                // therefore show the logged-in account even when the Remember boxes are unchecked.
                txtUserName.Text = m_edgeHubLib.UserName;
                txtPassword.Enabled = false;
                txtPassword.Text = m_edgeHubLib.Password;
                cbxStation.Enabled = false;
                btnCreateAccount.Enabled = false;
                btnLogin.Text = LogoutText;
                labelClearSavedInfo.Enabled = false;
                labForgotPwd.Visible= false;

                // RefreshStationList clears the items, which resets the selection to -1, so the
                // index has to be restored after it. GetStationIdx must return a value from -1 to
                // Items.Count - 1, or the setter throws.
                RefreshStationList();
                // Setting SelectedIndex on an empty ComboBox throws ArgumentOutOfRangeException,
                // hence the count check.
                if (cbxStation.Items.Count > 0)
                {
                    cbxStation.SelectedIndex = m_edgeHubLib.GetStationIdx();
                }

                // RefreshTenantList runs before the tenant controls are made visible, and the
                // selection is restored afterwards for the same reason as the station list.
                RefreshTenantList();
                labelTenant.Visible = true;
                cbxTenant.Visible = true;
                pbTenant.Visible = true;
                if (cbxTenant.Items.Count > 0)
                {
                    // Setting SelectedIndex raises cbxTenant_SelectedIndexChanged. The handler
                    // compares with GetSelectedTenantIdx, so restoring the current tenant here
                    // does not call HttpSetTenant again.
                    cbxTenant.SelectedIndex = m_edgeHubLib.GetSelectedTenantIdx();
                }
            }
            else
            {
                txtUserName.Enabled = true;
                txtPassword.Enabled = true;
                cbxStation.Enabled = true;

                btnCreateAccount.Enabled = true;
                btnLogin.Text = LoginText;
                labelClearSavedInfo.Enabled = true;
                labForgotPwd.Visible = true;

                labelTenant.Visible = false;
                cbxTenant.Visible = false;
                pbTenant.Visible = false;
            }
        }

        /// <summary>
        /// Replaces userSettings with the file's contents and copies both flags to the check boxes.
        /// A text box is filled only when its flag is set, so an unchecked flag leaves that box
        /// with its current text.
        /// </summary>
        private void LoadUserSettings()
        {
            userSettings = SettingsManager.LoadSettings();

            chbxRememberUsername.Checked = userSettings.RememberUsername;
            chbxRememberPassword.Checked = userSettings.RememberPassword;

            if (userSettings.RememberUsername)
            {
                txtUserName.Text = userSettings.Username;
            }

            if (userSettings.RememberPassword)
            {
                txtPassword.Text = userSettings.Password;
            }
        }

        /// <summary>
        /// Rebuilds cbxStation from the list cached in m_edgeHubLib, keeping its order. That order
        /// matters because the selected index is later passed back to the library as the station
        /// index.
        /// </summary>
        private void RefreshStationList()
        {
            List<string> stationList;
            m_edgeHubLib.GetStationList(out stationList);
            cbxStation.Items.Clear();
            foreach (string stationName in stationList)
            {
                cbxStation.Items.Add(stationName);
            }
        }

        /// <summary>
        /// Works like RefreshStationList for tenants. cbxTenant indices are compared with
        /// GetSelectedTenantIdx and passed to HttpSetTenant, so the order must match the library's
        /// list.
        /// </summary>
        private void RefreshTenantList()
        {
            List<string> tenantList;
            m_edgeHubLib.GetTenantList(out tenantList);
            cbxTenant.Items.Clear();
            foreach (string tenantName in tenantList)
            {
                cbxTenant.Items.Add(tenantName);
            }
        }
        #endregion

        /// <summary>
        /// Stores the shared library and display settings only. Nothing is read from disk or the
        /// server until the Load event fires.
        /// </summary>
        public FormEdgeHubLogin(EdgeHubLib edgeHubLib, bool floatingForm, DisplayMode displayMode, float Scaling)
        {
            InitializeComponent();
            StartPosition = FormStartPosition.CenterParent;
            m_edgeHubLib = edgeHubLib;
            m_floatingForm = floatingForm;
            m_DisplayMode = displayMode;
            m_Scaling = Scaling;

            m_resourceManager = new ResourceManager("Advantech.Cloud.Properties.Resources", typeof(FormChangePwd).Assembly);

            UtClass.SetToolTip(pbxFreeInfo, "Information", "Sign up EdgeHub NOW to Manage Cross-site ADAMs for FREE!");
        }

        private void FormEdgeHubLogin_Load(object sender, EventArgs e)
        {
            // Settings are loaded first so that, when already logged in, SetUIState overwrites the
            // text boxes with the credentials held by m_edgeHubLib.
            LoadUserSettings();

            if (m_edgeHubLib.IsLogin == true)
            {
                SetUIState(m_edgeHubLib.IsLogin);
            }
            else
            {
                // The combo box is filled only when the fetch succeeds. On failure it stays empty,
                // so Login and Create Account later stop with "Invalid Station."
                if (m_edgeHubLib.HttpGetStationList() == true)
                {
                    RefreshStationList();
                    if (cbxStation.Items.Count > 0)
                    {
                        foreach (var stationName in cbxStation.Items)
                        {
                            // Substring match: the first station whose name contains
                            // DefaultStation is chosen, otherwise index 0. With duplicate names,
                            // Items.IndexOf returns the first equal one.
                            if (stationName.ToString().IndexOf(DefaultStation) != -1)
                            {
                                cbxStation.SelectedIndex = cbxStation.Items.IndexOf(stationName);
                                break;
                            }
                        }
                        // Reached when no name contains DefaultStation. For example, stations
                        // "Asia" and "Europe" leave the index at -1, and it becomes 0.
                        if (cbxStation.SelectedIndex == -1)
                            cbxStation.SelectedIndex = 0;
                    }
                }
                else
                {
                    Version myVersion = Environment.OSVersion.Version;
                    // The OS check runs only after the request fails, to tell an unsupported OS
                    // apart from an unreachable server.
                    if (CheckOSSupported(myVersion) == false)
                    {
                        string requiredVersion = GetSupportedOs();
                        MessageBox.Show("The current OS is not supported. Please update the OS to version " + requiredVersion + " or higher.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        MessageBox.Show("Unable to access EdgeHub Server.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    return;
                }
            }
        }

        private void btnLogin_Click(object sender, EventArgs e)
        {
            // The button text is the login/logout state flag. It must match LoginText and
            // LogoutText as written by SetUIState and InitializeComponent.
            if (btnLogin.Text == LoginText)
            {
                Login();
            }
            else
            {
                if (EdgeHubDeviceTreeNodeChanged != null)
                {
                    // Logout raises the event with a null org, while SetTenantIndex raises it with
                    // the first org. The tree flag is the opposite of floating mode.
                    bool expendTree = !m_floatingForm;
                    EdgeHubDeviceTreeNodeChanged(null, expendTree);
                }

                // The event is raised before Logout is called, so handlers run while the library
                // has not yet been logged out.
                m_edgeHubLib.Logout();
                // The text boxes keep the logged-out account's credentials, because
                // SetUIState(false) does not clear them.
                SetUIState(false);
            }

            // A floating form closes after every click, whether login succeeded or not.
            if (m_floatingForm)
            {
                this.Close();
            }
        }

        /// <summary>
        /// Validates the station, calls HttpLogin with the text as typed, and on failure shows one
        /// of three messages: an OS message, the activation prompt for code 4200, or the generic
        /// failure. On success it asks for a tenant and hands the choice to SetTenantIndex.
        /// </summary>
        private void Login()
        {
            var title = "Login Infomation";
            string userName = txtUserName.Text;
            string password = txtPassword.Text;

            // -1 when no station list was loaded or none is selected.
            int stationIdx = cbxStation.SelectedIndex;
            if (stationIdx == -1)
            {
                MessageBox.Show("Invalid Station.", title, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            if (m_edgeHubLib.HttpLogin(userName, password, stationIdx) == false)
            {
                Version myVersion = Environment.OSVersion.Version;
                // On failure the OS check comes first. On an unsupported OS, the server error body
                // is never inspected.
                if (CheckOSSupported(myVersion) == false)
                {
                    string requiredVersion = GetSupportedOs();
                    MessageBox.Show("The current OS is not supported. Please update the OS to version " + requiredVersion + " or higher.", title, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                else
                {
                    // The last error content is parsed as JSON next. For example, {"code":4200}
                    // gives the activation prompt, and {"code":401} falls through to "Sign-in
                    // failed."
                    string lastError = m_edgeHubLib.GetLastErrorContent();
                    int code = -1;
                    try
                    {
                        // A body that is not JSON or has no integer "code" leaves code at -1 and
                        // ends in the generic sign-in failure message. Code 4200 leads to the
                        // activation prompt.
                        code = JObject.Parse(lastError)["code"].Value<int>();
                    }
                    catch (Exception)
                    {
                    }

                    if (code == 4200)
                    {
                        var dr= MessageBox.Show("The user account is inactive. Would you like to activate it?", title, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                        if (dr == DialogResult.Yes)
                        {
                            // The verify dialog appears only when the activation code was sent. It
                            // is disposed as soon as it closes.
                            if (m_edgeHubLib.HttpSendActivationCodeToUserEmail(stationIdx, userName))
                            {
                                FormVerifyAccount frmVerifyAccount = new FormVerifyAccount(m_edgeHubLib, userName, stationIdx, VerifyAccountType.InactiveAccount);
                                frmVerifyAccount.ShowDialog();
                                frmVerifyAccount.Dispose();
                            }
                            else
                            {
                                // Read again after the activation request. A JSON body with a
                                // "message" field adds that text to the warning; a non-JSON body
                                // or one without "message" gives the plain warning.
                                lastError = m_edgeHubLib.GetLastErrorContent();
                                JToken jtoken = null;
                                try
                                {
                                    JObject.Parse(lastError).TryGetValue("message", out jtoken);
                                }
                                catch (Exception)
                                {
                                }
                                if (jtoken != null)
                                {
                                    MessageBox.Show("Failed to send activation code to your email. More info: " + jtoken.ToString(), "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                }
                                else
                                {
                                    MessageBox.Show("Failed to send activation code to your email.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                }
                            }
                        } 
                        // Returns whether or not the user agreed, so the generic failure message
                        // is not shown after the activation prompt.
                        return;
                    }
                }
                MessageBox.Show("Sign-in failed.", title, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // The tenant list is taken from the library after HttpLogin returns true, and the same
            // list is handed to the selection dialog.
            List<string> tenantList;
            m_edgeHubLib.GetTenantList(out tenantList);
            // An empty tenant list stops before anything is saved.
            if (tenantList.Count == 0)
            {
                MessageBox.Show("Can't retrieve Tenant list.", title, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // The dialog's SelectedIndex indexes this list, and it is passed unchanged as the
            // tenant index.
            FormSelectTenant frmSelectTenant = new FormSelectTenant(tenantList);

            // Fonts are scaled before ShowDialog, only in DPIAware mode with a scaling other than
            // 1.
            if (m_DisplayMode == DisplayMode.DPIAware && m_Scaling != 1)
                UtClass.ResizeFont(frmSelectTenant.Controls, m_Scaling);

            // Modal, so the code below runs only after the dialog closes.
            frmSelectTenant.ShowDialog();

            // Settings are saved and the tenant set only after a successful login and OK in the
            // tenant dialog; cancelling saves nothing.
            if (frmSelectTenant.DialogResult == DialogResult.OK)
            {
                SaveAccountInfo();

                // Passed straight to SetTenantIndex, so it must follow the order that
                // GetTenantList returned.
                int tenantIdx = frmSelectTenant.SelectedIndex;
                SetTenantIndex(tenantIdx);
            }
        }
        
        /// <summary>
        /// Chooses the minimum version quoted in the unsupported-OS message. A caption such as
        /// "Microsoft Windows Server 2012 R2 Standard" gives "Windows Server 2016"; "Microsoft
        /// Windows 8.1 Pro" gives the default. The match is case-sensitive.
        /// </summary>
        private string GetSupportedOs()
        {
            string productName = GetOSProductName();
            var requiredVersion = "Windows 10 v1607";
            // The WMI caption decides which minimum is quoted: any caption containing "Server"
            // gets Windows Server 2016.
            if (productName.IndexOf("Server") != -1)
            {
                requiredVersion = "Windows Server 2016";
            }
            return requiredVersion;
        }

        /// <summary>
        /// Queries WMI for the operating-system caption. WMI errors are not caught and reach the
        /// caller while it is building an error message.
        /// </summary>
        private static string GetOSProductName()
        {
            string productName = "Unknown OS";

            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT * FROM Win32_OperatingSystem"))
            {
                // With several instances the last caption wins; with none the result stays
                // "Unknown OS".
                foreach (ManagementObject caption in searcher.Get())
                    productName = caption["Caption"].ToString();
            }

            return productName;
        }

        /// <summary>
        /// Environment.OSVersion reports 10.0 only when the application manifest declares Windows
        /// 10 compatibility; without it, Windows 8.1 and later report 6.2, which this rejects.
        /// </summary>
        private bool CheckOSSupported(Version version)
        {
            if (version.Major == 10)
            {
                if (version.Minor == 0)
                {
                    // Build 14393 is Windows 10 version 1607 and Windows Server 2016. Only 10.0
                    // with build 14393 or later passes: 10.0.19045 is supported, while 10.0.10586
                    // and 6.3.9600 are not. Windows 11 also reports 10.0, with builds from 22000.
                    if(version.Build >= 14393)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Runs only after a successful login and OK in the tenant dialog. It copies the two
        /// check-box states into the shared userSettings before writing the file.
        /// </summary>
        private void SaveAccountInfo()
        {
            userSettings.RememberUsername = chbxRememberUsername.Checked;
            userSettings.RememberPassword = chbxRememberPassword.Checked;
            // An unchecked username box leaves the previously stored Username in place, but
            // LoadUserSettings ignores it while RememberUsername is false. An unchecked password
            // box writes null, so no password is stored.
            if (chbxRememberUsername.Checked)
            {
                userSettings.Username = txtUserName.Text;
            }
            if (chbxRememberPassword.Checked)
            {
                userSettings.Password = txtPassword.Text;
            }
            else
            {
                userSettings.Password= null;
            }
            SettingsManager.SaveSettings(userSettings);
        }

        /// <summary>
        /// Sets the tenant, then needs a non-empty org list and the ADAM support list before it
        /// switches to the logged-in view. A set-tenant failure without expiry, or an empty org
        /// list, returns without logging out. An expired token or a support-list failure logs out.
        /// Login and a change of tenant in cbxTenant call it.
        /// </summary>
        private void SetTenantIndex(int tenantIdx)
        {
            string title = "Set Tenant";
            if (!m_edgeHubLib.HttpSetTenant(tenantIdx))
            {
                if (m_edgeHubLib.IsTokenExpired())
                {
                    m_edgeHubLib.Logout();
                    MessageBox.Show("Token expired, please login again.", title, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // After expiry the inputs are re-enabled and the button reads "Login" again,
                    // so the next click starts a fresh login.
                    SetUIState(false);
                }
                else
                {
                    MessageBox.Show("Set tenant failed.", title, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                return;
            }

            List<string> orgList;
            m_edgeHubLib.GetOrgList(out orgList);
            // This guard keeps the orgList[0] access at the end of the method in range.
            if (orgList.Count == 0)
            {
                MessageBox.Show("Org list is empty.", title, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            if (!m_edgeHubLib.HttpGetAdamSupportList())
            {
                if (m_edgeHubLib.IsTokenExpired())
                {
                    m_edgeHubLib.Logout();
                    MessageBox.Show("Token expired, please login again.", title, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    SetUIState(false);
                    return;
                }
                else
                {
                    // This branch logs out even though the token is still valid, before reading
                    // the error body.
                    m_edgeHubLib.Logout();
                    JObject jsonMessage = null;
                    try
                    {
                        // A body that is not JSON throws here, which leaves jsonMessage null and
                        // selects the plain message.
                        jsonMessage = JObject.Parse(m_edgeHubLib.GetLastErrorContent());
                    }
                    catch (Exception)
                    {
                    }
                    JToken code;
                    JToken result;
                    // The error body's "result" is shown only when it is JSON with both "code"
                    // and "result".
                    if (jsonMessage != null && jsonMessage.TryGetValue("code", out code) && jsonMessage.TryGetValue("result", out result))
                    {
                        MessageBox.Show("Get Adam support list failed because " + result.ToString(), title, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        MessageBox.Show("Get Adam support list failed.", title, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    return;
                }
            }

            // The form switches to the logged-in state only after the org list and the support
            // list were fetched; the event then carries the first org.
            SetUIState(true);

            if (EdgeHubDeviceTreeNodeChanged != null)
            {
                bool expendTree = !m_floatingForm;
                EdgeHubDeviceTreeNodeChanged(orgList[0], expendTree);
            }
        }

        private void pbPassword_Click(object sender, EventArgs e)
        {
            m_passwordClickCount++;
            // Exactly the third click on the password icon reveals the station selector. The
            // counter is never reset, so later clicks change nothing.
            if (m_passwordClickCount == 3)
            {
                cbxStation.Visible = true;
                labelStation.Visible = true;
            }
        }

        /// <summary>
        /// Clears both text boxes and check boxes, then deletes the file. SetUIState disables this
        /// label while logged in, so the action is reached only from the logged-out view.
        /// </summary>
        private void labelClearSavedInfo_Click(object sender, EventArgs e)
        {
            txtUserName.Text = "";
            txtPassword.Text = "";
            chbxRememberUsername.Checked = false;
            chbxRememberPassword.Checked = false;

            // ClearSettings does nothing when no file exists.
            SettingsManager.ClearSettings();

            MessageBox.Show("Saved information cleared.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void cbxTenant_SelectedIndexChanged(object sender, EventArgs e)
        {
            int tenantIdx = cbxTenant.SelectedIndex;
            // Only a real change of tenant goes to the server; programmatic selection of the
            // current index in SetUIState is filtered out here.
            if (tenantIdx != m_edgeHubLib.GetSelectedTenantIdx())
            {
                SetTenantIndex(tenantIdx);
            }
        }

        private void labelSupportedModelList_Click(object sender, EventArgs e)
        {
            FormEdgeHubModuleSupportList frmEdgeHubModuleSupportList = new FormEdgeHubModuleSupportList();
            frmEdgeHubModuleSupportList.ShowDialog();
            frmEdgeHubModuleSupportList.Dispose();
        }

        /// <summary>
        /// Fonts are resized before the dialog is shown, and the dialog is disposed as soon as it
        /// closes.
        /// </summary>
        private void btnSupportList_Click(object sender, EventArgs e)
        {
            FormEdgeHubModuleSupportList frmEdgeHubModuleSupportList = new FormEdgeHubModuleSupportList();

            if (m_DisplayMode == DisplayMode.DPIAware && m_Scaling != 1)
                UtClass.ResizeFont(frmEdgeHubModuleSupportList.Controls, m_Scaling);

            frmEdgeHubModuleSupportList.ShowDialog();
            frmEdgeHubModuleSupportList.Dispose();
            frmEdgeHubModuleSupportList = null;
        }

        /// <summary>
        /// Shows the tips dialog modally, with no font scaling.
        /// </summary>
        private void btnTips_Click(object sender, EventArgs e)
        {
            FormTips frmTips = new FormTips();
            frmTips.ShowDialog();
        }

        /// <summary>
        /// Like Login, this needs a selected station, so it cannot proceed while the station list
        /// failed to load. SetUIState disables the button while logged in.
        /// </summary>
        private void btnCreateAccount_Click(object sender, EventArgs e)
        {
            string title = "Create Account";
            int stationIdx = cbxStation.SelectedIndex;
            if (stationIdx == -1)
            {
                MessageBox.Show("Invalid Station.", title, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            FormEdgeHubCreateAccount frmEdgeHubCreateAccount = new FormEdgeHubCreateAccount(m_edgeHubLib, stationIdx);

            if (m_DisplayMode == DisplayMode.DPIAware && m_Scaling != 1)
                UtClass.ResizeFont(frmEdgeHubCreateAccount.Controls, m_Scaling);

            frmEdgeHubCreateAccount.ShowDialog();
            if (frmEdgeHubCreateAccount.DialogResult == DialogResult.OK)
            {
                // The new account's password is not passed back, so the field is emptied.
                txtUserName.Text = frmEdgeHubCreateAccount.UserName;
                txtPassword.Text = "";
            }
        }

        private void labForgotPwd_Click(object sender, EventArgs e)
        {
            int stationIdx = cbxStation.SelectedIndex;
            // The current station index is passed as it stands, which is -1 when the station list
            // is empty.
            FormForgotPwd frmForgotPwd = new FormForgotPwd(m_edgeHubLib, stationIdx);

            if (m_DisplayMode == DisplayMode.DPIAware && m_Scaling != 1)
                UtClass.ResizeFont(frmForgotPwd.Controls, m_Scaling);
            frmForgotPwd.ShowDialog();

            frmForgotPwd.Dispose();
            frmForgotPwd = null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out every control inside panel1 on a borderless form with AutoScaleMode None. The
        /// station row starts hidden until the third click on the password icon, and the tenant row
        /// until SetUIState(true). btnLogin starts with the literal "Login" that btnLogin_Click
        /// compares with LoginText. Click, Load and SelectedIndexChanged handlers are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormEdgeHubLogin));
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.labelStation = new Label();
            this.txtUserName = new TextBox();
            this.txtPassword = new TextBox();
            this.cbxStation = new ComboBox();
            this.btnLogin = new Button();
            this.chbxRememberUsername = new CheckBox();
            this.chbxRememberPassword = new CheckBox();
            this.label4 = new Label();
            this.labelClearSavedInfo = new Label();
            this.label5 = new Label();
            this.label6 = new Label();
            this.labelTenant = new Label();
            this.cbxTenant = new ComboBox();
            this.panel1 = new Panel();
            this.pbxEdge365 = new PictureBox();
            this.pbxFreeInfo = new PictureBox();
            this.btnCreateAccount = new Button();
            this.btnSupportList = new Button();
            this.btnTips = new Button();
            this.pbxFree = new PictureBox();
            this.pbxLearnTips = new PictureBox();
            this.pbTenant = new PictureBox();
            this.labForgotPwd = new Label();
            this.pbUserName = new PictureBox();
            this.pbPassword = new PictureBox();
            this.panel1.SuspendLayout();
            ((ISupportInitialize)(this.pbxEdge365)).BeginInit();
            ((ISupportInitialize)(this.pbxFreeInfo)).BeginInit();
            ((ISupportInitialize)(this.pbxFree)).BeginInit();
            ((ISupportInitialize)(this.pbxLearnTips)).BeginInit();
            ((ISupportInitialize)(this.pbTenant)).BeginInit();
            ((ISupportInitialize)(this.pbUserName)).BeginInit();
            ((ISupportInitialize)(this.pbPassword)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Arial", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = SystemColors.WindowText;
            this.label1.Location = new Point(131, 298);
            this.label1.Name = "label1";
            this.label1.Size = new Size(530, 24);
            this.label1.TabIndex = 0;
            this.label1.Text = "“Seamlessly interact with your edge device anywhere.”";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new Point(134, 338);
            this.label2.Name = "label2";
            this.label2.Size = new Size(82, 17);
            this.label2.TabIndex = 1;
            this.label2.Text = "User Name";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new Point(133, 379);
            this.label3.Name = "label3";
            this.label3.Size = new Size(74, 17);
            this.label3.TabIndex = 1;
            this.label3.Text = "Password";
            // 
            // labelStation
            // 
            this.labelStation.AutoSize = true;
            this.labelStation.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelStation.Location = new Point(81, 540);
            this.labelStation.Name = "labelStation";
            this.labelStation.Size = new Size(53, 17);
            this.labelStation.TabIndex = 1;
            this.labelStation.Text = "Station";
            this.labelStation.Visible = false;
            // 
            // txtUserName
            // 
            this.txtUserName.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtUserName.Location = new Point(135, 355);
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Size = new Size(249, 25);
            this.txtUserName.TabIndex = 0;
            // 
            // txtPassword
            // 
            this.txtPassword.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtPassword.Location = new Point(135, 396);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '●';
            this.txtPassword.Size = new Size(249, 25);
            this.txtPassword.TabIndex = 1;
            // 
            // cbxStation
            // 
            this.cbxStation.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbxStation.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cbxStation.FormattingEnabled = true;
            this.cbxStation.Location = new Point(137, 538);
            this.cbxStation.Name = "cbxStation";
            this.cbxStation.Size = new Size(333, 25);
            this.cbxStation.TabIndex = 2;
            this.cbxStation.Visible = false;
            // 
            // btnLogin
            // 
            this.btnLogin.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnLogin.Location = new Point(547, 394);
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.Size = new Size(113, 26);
            this.btnLogin.TabIndex = 3;
            this.btnLogin.Text = "Login";
            this.btnLogin.UseVisualStyleBackColor = true;
            this.btnLogin.Click += new EventHandler(this.btnLogin_Click);
            // 
            // chbxRememberUsername
            // 
            this.chbxRememberUsername.AutoSize = true;
            this.chbxRememberUsername.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.chbxRememberUsername.Location = new Point(389, 359);
            this.chbxRememberUsername.Name = "chbxRememberUsername";
            this.chbxRememberUsername.Size = new Size(104, 21);
            this.chbxRememberUsername.TabIndex = 5;
            this.chbxRememberUsername.Text = "Remember";
            this.chbxRememberUsername.UseVisualStyleBackColor = true;
            // 
            // chbxRememberPassword
            // 
            this.chbxRememberPassword.AutoSize = true;
            this.chbxRememberPassword.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.chbxRememberPassword.Location = new Point(389, 400);
            this.chbxRememberPassword.Name = "chbxRememberPassword";
            this.chbxRememberPassword.Size = new Size(104, 21);
            this.chbxRememberPassword.TabIndex = 5;
            this.chbxRememberPassword.Text = "Remember";
            this.chbxRememberPassword.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new Point(137, 421);
            this.label4.Name = "label4";
            this.label4.Size = new Size(444, 16);
            this.label4.TabIndex = 6;
            this.label4.Text = "Please do not check the 'Remember' box on publicly used computers.";
            // 
            // labelClearSavedInfo
            // 
            this.labelClearSavedInfo.AutoSize = true;
            this.labelClearSavedInfo.Font = new Font("Arial", 9F, FontStyle.Underline, GraphicsUnit.Point, ((byte)(0)));
            this.labelClearSavedInfo.Location = new Point(383, 442);
            this.labelClearSavedInfo.Name = "labelClearSavedInfo";
            this.labelClearSavedInfo.Size = new Size(115, 17);
            this.labelClearSavedInfo.TabIndex = 7;
            this.labelClearSavedInfo.Text = "Clear Saved Info";
            this.labelClearSavedInfo.Click += new EventHandler(this.labelClearSavedInfo_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = Color.Transparent;
            this.label5.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = SystemColors.WindowText;
            this.label5.Location = new Point(31, 318);
            this.label5.Name = "label5";
            this.label5.Size = new Size(798, 19);
            this.label5.TabIndex = 0;
            this.label5.Text = "EdgeHub allows you to securely onboard and remote manage IoT devices at scale across different networks.";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = SystemColors.WindowText;
            this.label6.Location = new Point(31, 512);
            this.label6.Name = "label6";
            this.label6.Size = new Size(634, 19);
            this.label6.TabIndex = 0;
            this.label6.Text = "Click EdgeHub icon to start binding and experience device management via EdgeHub.";
            // 
            // labelTenant
            // 
            this.labelTenant.AutoSize = true;
            this.labelTenant.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelTenant.Location = new Point(133, 468);
            this.labelTenant.Name = "labelTenant";
            this.labelTenant.Size = new Size(94, 17);
            this.labelTenant.TabIndex = 18;
            this.labelTenant.Text = "Tenant Name";
            this.labelTenant.Visible = false;
            // 
            // cbxTenant
            // 
            this.cbxTenant.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbxTenant.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cbxTenant.FormattingEnabled = true;
            this.cbxTenant.Location = new Point(135, 484);
            this.cbxTenant.Name = "cbxTenant";
            this.cbxTenant.Size = new Size(245, 25);
            this.cbxTenant.TabIndex = 2;
            this.cbxTenant.Visible = false;
            this.cbxTenant.SelectedIndexChanged += new EventHandler(this.cbxTenant_SelectedIndexChanged);
            // 
            // panel1
            // 
            this.panel1.BorderStyle = BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.pbxEdge365);
            this.panel1.Controls.Add(this.pbxFreeInfo);
            this.panel1.Controls.Add(this.btnCreateAccount);
            this.panel1.Controls.Add(this.btnSupportList);
            this.panel1.Controls.Add(this.btnTips);
            this.panel1.Controls.Add(this.pbxFree);
            this.panel1.Controls.Add(this.pbxLearnTips);
            this.panel1.Controls.Add(this.pbTenant);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.labelTenant);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.labelClearSavedInfo);
            this.panel1.Controls.Add(this.labForgotPwd);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.labelStation);
            this.panel1.Controls.Add(this.chbxRememberPassword);
            this.panel1.Controls.Add(this.pbUserName);
            this.panel1.Controls.Add(this.chbxRememberUsername);
            this.panel1.Controls.Add(this.pbPassword);
            this.panel1.Controls.Add(this.btnLogin);
            this.panel1.Controls.Add(this.txtUserName);
            this.panel1.Controls.Add(this.cbxTenant);
            this.panel1.Controls.Add(this.txtPassword);
            this.panel1.Controls.Add(this.cbxStation);
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(695, 572);
            this.panel1.TabIndex = 20;
            // 
            // pbxEdge365
            // 
            this.pbxEdge365.Image = ((Image)(resources.GetObject("pbxEdge365.Image")));
            this.pbxEdge365.Location = new Point(35, 3);
            this.pbxEdge365.Name = "pbxEdge365";
            this.pbxEdge365.Size = new Size(625, 293);
            this.pbxEdge365.SizeMode = PictureBoxSizeMode.Zoom;
            this.pbxEdge365.TabIndex = 24;
            this.pbxEdge365.TabStop = false;
            // 
            // pbxFreeInfo
            // 
            this.pbxFreeInfo.Image = ((Image)(resources.GetObject("pbxFreeInfo.Image")));
            this.pbxFreeInfo.Location = new Point(362, 442);
            this.pbxFreeInfo.Name = "pbxFreeInfo";
            this.pbxFreeInfo.Size = new Size(22, 19);
            this.pbxFreeInfo.SizeMode = PictureBoxSizeMode.CenterImage;
            this.pbxFreeInfo.TabIndex = 23;
            this.pbxFreeInfo.TabStop = false;
            // 
            // btnCreateAccount
            // 
            this.btnCreateAccount.Location = new Point(135, 442);
            this.btnCreateAccount.Name = "btnCreateAccount";
            this.btnCreateAccount.Size = new Size(170, 23);
            this.btnCreateAccount.TabIndex = 22;
            this.btnCreateAccount.Text = "Create EdgeHub Account";
            this.btnCreateAccount.UseVisualStyleBackColor = true;
            this.btnCreateAccount.Click += new EventHandler(this.btnCreateAccount_Click);
            // 
            // btnSupportList
            // 
            this.btnSupportList.FlatStyle = FlatStyle.Flat;
            this.btnSupportList.Font = new Font("Arial", 7.8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnSupportList.Location = new Point(569, 534);
            this.btnSupportList.Name = "btnSupportList";
            this.btnSupportList.Size = new Size(91, 26);
            this.btnSupportList.TabIndex = 21;
            this.btnSupportList.Text = "Support List";
            this.btnSupportList.UseVisualStyleBackColor = true;
            this.btnSupportList.Click += new EventHandler(this.btnSupportList_Click);
            // 
            // btnTips
            // 
            this.btnTips.FlatStyle = FlatStyle.Flat;
            this.btnTips.Font = new Font("Arial", 7.8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnTips.Location = new Point(569, 504);
            this.btnTips.Name = "btnTips";
            this.btnTips.Size = new Size(91, 26);
            this.btnTips.TabIndex = 21;
            this.btnTips.Text = "Learn Tips";
            this.btnTips.UseVisualStyleBackColor = true;
            this.btnTips.Click += new EventHandler(this.btnTips_Click);
            // 
            // pbxFree
            // 
            this.pbxFree.Image = ((Image)(resources.GetObject("pbxFree.Image")));
            this.pbxFree.Location = new Point(306, 435);
            this.pbxFree.Name = "pbxFree";
            this.pbxFree.Size = new Size(57, 31);
            this.pbxFree.SizeMode = PictureBoxSizeMode.Zoom;
            this.pbxFree.TabIndex = 20;
            this.pbxFree.TabStop = false;
            // 
            // pbxLearnTips
            // 
            this.pbxLearnTips.Image = ((Image)(resources.GetObject("pbxLearnTips.Image")));
            this.pbxLearnTips.Location = new Point(531, 501);
            this.pbxLearnTips.Name = "pbxLearnTips";
            this.pbxLearnTips.Size = new Size(32, 32);
            this.pbxLearnTips.SizeMode = PictureBoxSizeMode.Zoom;
            this.pbxLearnTips.TabIndex = 19;
            this.pbxLearnTips.TabStop = false;
            // 
            // pbTenant
            // 
            this.pbTenant.Image = ((Image)(resources.GetObject("pbTenant.Image")));
            this.pbTenant.Location = new Point(90, 477);
            this.pbTenant.Name = "pbTenant";
            this.pbTenant.Size = new Size(32, 32);
            this.pbTenant.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pbTenant.TabIndex = 19;
            this.pbTenant.TabStop = false;
            this.pbTenant.Visible = false;
            // 
            // labForgotPwd
            // 
            this.labForgotPwd.AutoSize = true;
            this.labForgotPwd.Font = new Font("Arial", 9F, FontStyle.Underline, GraphicsUnit.Point, ((byte)(0)));
            this.labForgotPwd.Location = new Point(196, 378);
            this.labForgotPwd.Name = "labForgotPwd";
            this.labForgotPwd.Size = new Size(130, 17);
            this.labForgotPwd.TabIndex = 1;
            this.labForgotPwd.Text = "(Forgot Password)";
            this.labForgotPwd.Click += new EventHandler(this.labForgotPwd_Click);
            // 
            // pbUserName
            // 
            this.pbUserName.Image = ((Image)(resources.GetObject("pbUserName.Image")));
            this.pbUserName.Location = new Point(91, 345);
            this.pbUserName.Name = "pbUserName";
            this.pbUserName.Size = new Size(32, 32);
            this.pbUserName.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pbUserName.TabIndex = 2;
            this.pbUserName.TabStop = false;
            // 
            // pbPassword
            // 
            this.pbPassword.Image = ((Image)(resources.GetObject("pbPassword.Image")));
            this.pbPassword.Location = new Point(90, 387);
            this.pbPassword.Name = "pbPassword";
            this.pbPassword.Size = new Size(32, 32);
            this.pbPassword.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pbPassword.TabIndex = 2;
            this.pbPassword.TabStop = false;
            this.pbPassword.Click += new EventHandler(this.pbPassword_Click);
            // 
            // FormEdgeHubLogin
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.AutoScroll = true;
            this.ClientSize = new Size(696, 572);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "FormEdgeHubLogin";
            this.ShowIcon = false;
            this.Text = "Setting and Information";
            this.Load += new EventHandler(this.FormEdgeHubLogin_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((ISupportInitialize)(this.pbxEdge365)).EndInit();
            ((ISupportInitialize)(this.pbxFreeInfo)).EndInit();
            ((ISupportInitialize)(this.pbxFree)).EndInit();
            ((ISupportInitialize)(this.pbxLearnTips)).EndInit();
            ((ISupportInitialize)(this.pbTenant)).EndInit();
            ((ISupportInitialize)(this.pbUserName)).EndInit();
            ((ISupportInitialize)(this.pbPassword)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
