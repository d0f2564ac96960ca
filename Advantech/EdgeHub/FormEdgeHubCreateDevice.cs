/*
 * Registers an ADAM module with EdgeHub as a device, then writes the MQTT settings that EdgeHub
 * returns back into the module. The constructor reads the organization list and always uses the
 * first one. It proposes a unique, filtered default name and opens a UDP socket to the module,
 * which the config helper uses for every module read and write. Clicking Bind gathers the name,
 * MAC and optional photo, confirms before MQTT settings are overwritten, and creates the device
 * over HTTP. It then fetches the device credential and pushes it to the module. Server error
 * bodies are mapped to Success, Fail or AllowRetry, and only AllowRetry keeps the dialog open.
 */
using Advantech.Adam;
using Advantech.EdgeHub.Library;
using Newtonsoft.Json.Linq;
using Svg;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Windows.Forms;

namespace Advantech.EdgeHub
{
    public class FormEdgeHubCreateDevice : Form
    {
        /// <summary>
        /// Result of one bind attempt. btnBind_Click closes the dialog on Success or Fail, and
        /// keeps it open only on AllowRetry so the user can change the device name and press Bind
        /// again.
        /// </summary>
        private enum CreateDeviceStatus { Success, Fail, AllowRetry }
        /// <summary>
        /// Session object shared by every HTTP call here; CurrentDevCredential and
        /// CurrentCertProfile are read from it right after the calls that fill them.
        /// </summary>
        private EdgeHubLib m_edgeHubLib;
        private AdamInformation m_adamObject;
        private string m_moduleType;
        /// <summary>
        /// Opened in the constructor and disconnected in FormClosed; stays null if the constructor
        /// returns early because no organization was found.
        /// </summary>
        private AdamSocket adamUDP;

        /// <summary>
        /// Organization index passed to every EdgeHub call; set to 0, the first entry returned by
        /// GetOrgList.
        /// </summary>
        private int m_orgIdx;
        /// <summary>
        /// Photo chosen by btnSelectImage_Click; while null, PrepareDeviceInformation sends no
        /// image string.
        /// </summary>
        private Image m_adamImage;

        private EdgeHubDeviceCfgHelper m_edgeHubDeviceCfgHelper;

        private IContainer components;
        private Button btnSelectImage;
        private TextBox txbImagePath;
        private Label label9;
        private Label label2;
        private TextBox txtDeviceName;
        private Button btnBind;
        private PictureBox pictureBox2;
        private PictureBox pictureBox3;
        private PictureBox pbxImageInfo;
        private GroupBox gbxX509Enable;
        private RadioButton rdoX509Disable;
        private RadioButton rdoX509Enable;

        /// <summary>
        /// Becomes true only when creation, credential fetch and MQTT setup all succeed, so the
        /// owner can read it after the dialog closes.
        /// </summary>
        public bool IsBindSuccessful { get; set; }
        public delegate void EventHandler_EdgeHubSwitchToLogoutState();
        /// <summary>
        /// Raised after a detected token expiry has logged the session out, so the owner can switch
        /// its own UI to the logged-out state.
        /// </summary>
        public event EventHandler_EdgeHubSwitchToLogoutState EdgeHubSwitchToLogoutState;

        /// <summary>
        /// Field bundle for one create request, built from the form and module by
        /// PrepareDeviceInformation.
        /// </summary>
        private class DeviceInformation
        {
            public string ProductType { get; set; }
            public string DeviceName { get; set; }
            public string Catalog { get; set; }
            public string MacAddress { get; set; }
            public string ImageString { get; set; }
        }

        public FormEdgeHubCreateDevice(EdgeHubLib edgeHubLib, AdamInformation adamObject, string moduleName)
        {
            InitializeComponent();

            this.StartPosition = FormStartPosition.CenterParent;
            m_edgeHubLib = edgeHubLib;
            m_adamObject = adamObject;
            // For example, moduleName "6050" gives the product type "ADAM-6050".
            m_moduleType = $"ADAM-{moduleName}";
            IsBindSuccessful = false;

            List<string> orgNames;
            m_edgeHubLib.GetOrgList(out orgNames);
            // With no organization the dialog closes, and the return skips the socket setup below,
            // which is why FormClosed checks adamUDP for null.
            if (orgNames.Count == 0)
            {
                MessageBox.Show("No organization found. Please check if the account status is correct.");
                this.Close();
                return;
            }
            m_orgIdx = 0;

            // Needs a logged-in m_edgeHubLib, because the default name is checked against the
            // device list already in EdgeHub.
            AssignDefaultDeviceName();

            adamUDP = new AdamSocket();
            adamUDP.SetTimeout(1000, 1000, 1000);
            // The four elements of the module's IP array are joined with dots into a dotted host
            // string.
            string host = $"{m_adamObject.IP[0]}.{m_adamObject.IP[1]}.{m_adamObject.IP[2]}.{m_adamObject.IP[3]}";
            adamUDP.Connect(host, ProtocolType.Udp, 1025);

            // The helper talks to the module through this socket, so the socket must be connected
            // before the helper is used.
            m_edgeHubDeviceCfgHelper = new EdgeHubDeviceCfgHelper(adamUDP);

            AdamForm.UtClass.SetToolTip(pbxImageInfo, "Upload Device Photo", "Accepted file formats: JPG/PNG/SVG. Photo file size should be no larger than 5MB.\r\nThe recommended photo size for the dashboard is 640x640 pixels.");
        }

        /// <summary>
        /// Builds the default name in three steps: truncate the module name to the text box
        /// MaxLength (32), drop disallowed characters, then add _1, _2 and so on until the name is
        /// not in EdgeHub's list. Example: "ADAM 6050#A" filters to "ADAM 6050A"; if that name and
        /// "ADAM 6050A_1" both exist, the result is "ADAM 6050A_2".
        /// </summary>
        private void AssignDefaultDeviceName()
        {
            //get device name
            string deviceName = "";
            int maxDeviceNameLength = txtDeviceName.MaxLength;
            if (m_adamObject.DeviceName.Length > maxDeviceNameLength)
            {
                deviceName = m_adamObject.DeviceName.Substring(0, maxDeviceNameLength);
            }
            else
            {
                deviceName = m_adamObject.DeviceName;
            }
            // Rule of allowed characters: letters (a-z, A-Z), digits (0-9), spaces, hyphens (-), and underscores (_)
            deviceName = new string(deviceName.Where(c => Char.IsLetterOrDigit(c) || Char.IsWhiteSpace(c) || c == '_' || c == '-').ToArray());

            //check if device name is duplicated
            List<AdvDevice> devices;
            m_edgeHubLib.GetDeviceList(out devices);   //get device list from EdgeHub
            // A null or empty device list keeps the filtered name unchanged.
            if ((devices != null) && (devices.Count > 0))
            {
                List<string> deviceNameList = new List<string>();
                foreach (var item in devices)
                {
                    deviceNameList.Add(item.Name);
                }
                deviceNameList.Sort();
                int idx = 1;
                string tempName = deviceName;
                // Contains compares exact, case-sensitive strings, so a name that differs only in
                // case counts as free.
                while (deviceNameList.Contains(tempName))
                {
                    tempName = deviceName + "_" + idx.ToString();
                    idx++;
                }
                deviceName = tempName;
            }

            txtDeviceName.Text = deviceName;
        }

        private void btnSelectImage_Click(object sender, EventArgs e)
        {
            // Cleared first so that a cancelled dialog or a failed load leaves the path box empty.
            txbImagePath.Text = "";
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "Image files (*.jpg, *.png, *.svg)|*.jpg;*.png;*.svg|All files (*.*)|*.*";
            dlg.FilterIndex = 1;
            dlg.RestoreDirectory = true;

            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                txbImagePath.Text = dlg.FileName;

                try
                {
                    // The extension is lower-cased, so ".SVG" files also go through the SVG
                    // renderer rather than Image.FromFile.
                    if (Path.GetExtension(txbImagePath.Text).ToLower() == ".svg")
                    {
                        m_adamImage = ConvertSvgToImage(txbImagePath.Text);
                    }
                    else
                    {
                        // Image.FromFile keeps the file open for as long as the returned Image is
                        // alive.
                        m_adamImage = Image.FromFile(txbImagePath.Text);
                    }
                }
                catch (System.Exception ex)
                {
                    MessageBox.Show("Error: Could not read file from disk. Original error: " + ex.Message);
                    txbImagePath.Text = "";
                }
            }
        }

        /// <summary>
        /// Swallows only the listed punctuation keys; letters, digits, space, hyphen, underscore
        /// and control keys such as Backspace still reach the text box.
        /// </summary>
        private void txtDeviceName_KeyPress(object sender, KeyPressEventArgs e)
        {
            string BanStrings = @"!@#$%^&*()+=[]{}|;:'"",.<>?/~`";
            if (BanStrings.Contains(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Throws FileNotFoundException for a missing file, which btnSelectImage_Click catches;
        /// otherwise renders the SVG to a bitmap with Draw.
        /// </summary>
        Image ConvertSvgToImage(string svgFilePath)
        {
            if (!File.Exists(svgFilePath))
            {
                throw new FileNotFoundException("The specified SVG file could not be found.", svgFilePath);
            }

            SvgDocument svgDocument = SvgDocument.Open(svgFilePath);
            return svgDocument.Draw();
        }

        /// <summary>
        /// On a successful create it continues to the credential and MQTT steps; on failure it
        /// checks token expiry first, then parses the server's error body.
        /// </summary>
        private CreateDeviceStatus CreateDevice(string catalog, string productType, string deviceName, string macAddress, string imageString, string csrString)
        {
            if (!m_edgeHubLib.HttpCreateDevice(m_orgIdx, catalog, productType, deviceName, macAddress, imageString))
            {
                return HandleDeviceCreationFailure(macAddress);
            }

            return HandleSuccessfulDeviceCreation(macAddress);
        }

        /// <summary>
        /// The credential fetch stores its result in CurrentDevCredential, and that value is what
        /// gets written to the module. A helper failure returns Fail without a message from this
        /// method.
        /// </summary>
        private CreateDeviceStatus HandleSuccessfulDeviceCreation(string macAddress)
        {
            if (!m_edgeHubLib.HttpGetDeviceCredential(m_orgIdx, macAddress))
            {
                MessageBox.Show("Get device credential failed.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return CreateDeviceStatus.Fail;
            }

            if(!m_edgeHubDeviceCfgHelper.SetupMqttSettingToDevice(m_edgeHubLib.CurrentDevCredential))
            {
                return CreateDeviceStatus.Fail;
            }

            return CreateDeviceStatus.Success;
        }

        private CreateDeviceStatus HandleDeviceCreationFailure(string macAddress)
        {
            // Token expiry is tested before the error body is parsed, so an expired session always
            // logs out and returns Fail.
            if (m_edgeHubLib.IsTokenExpired())
            {
                HandleTokenExpiration();
                return CreateDeviceStatus.Fail;
            }

            return HandleDeviceCreationError(macAddress);
        }

        private void HandleTokenExpiration()
        {
            // Logs out before the message and the event, so listeners see the session already
            // ended.
            m_edgeHubLib.Logout();
            MessageBox.Show("Token expired, please login again!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Information);
            EdgeHubSwitchToLogoutState?.Invoke();
        }

        private CreateDeviceStatus HandleDeviceCreationError(string macAddress)
        {
            try
            {
                // Expects a JSON object that has both "code" and "result". Invalid JSON or a
                // non-numeric code throws and lands in the catch, which returns Fail.
                var errorObject = JObject.Parse(m_edgeHubLib.GetLastErrorContent());
                if (errorObject.TryGetValue("code", out JToken codeToken) && errorObject.TryGetValue("result", out JToken resultToken))
                {
                    int errorCode = Convert.ToInt32(codeToken);
                    return ProcessSpecificErrorCode(errorCode, resultToken, macAddress);
                }

                MessageBox.Show("Bind device failed.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return CreateDeviceStatus.Fail;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error parsing server response: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return CreateDeviceStatus.Fail;
            }
        }

        private CreateDeviceStatus ProcessSpecificErrorCode(int errorCode, JToken resultToken, string macAddress)
        {
            // 4002 is the only code that returns AllowRetry. 4001 is handed to
            // HandleMacAddressRepeatedError. 4003 shows the server's result text as it is, and any
            // other code shows it after a generic prefix.
            switch (errorCode)
            {
                case 4001:
                    return HandleMacAddressRepeatedError(macAddress);

                case 4002:
                    MessageBox.Show("The device name already exists in EdgeHub. Please enter a different device name.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return CreateDeviceStatus.AllowRetry;

                case 4003:
                    MessageBox.Show(resultToken.ToString(), "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return CreateDeviceStatus.Fail;

                default:
                    MessageBox.Show($"Bind device failed. The reason could be: {resultToken}", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return CreateDeviceStatus.Fail;
            }
        }

        /// <summary>
        /// If a credential can still be fetched for this MAC, the user may reuse the existing
        /// EdgeHub record and only MQTT settings are written. Answering No returns Fail, which
        /// closes the dialog.
        /// </summary>
        private CreateDeviceStatus HandleMacAddressRepeatedError(string macAddress)
        {            
            if (m_edgeHubLib.HttpGetDeviceCredential(m_orgIdx, macAddress))
            {
                if (MessageBox.Show("The device already exists in EdgeHub. Do you want to bind to this device and retain its device name and photo?", "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    if (!m_edgeHubDeviceCfgHelper.SetupMqttSettingToDevice(m_edgeHubLib.CurrentDevCredential))
                    {
                        return CreateDeviceStatus.Fail;
                    }
                    return CreateDeviceStatus.Success;
                }
                return CreateDeviceStatus.Fail;
            }
            else
            {
                MessageBox.Show("Failed to obtain device credentials. The device might already be bound to another account or tenant.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return CreateDeviceStatus.Fail;
            }
        }

        private void btnBind_Click(object sender, EventArgs e)
        {
            // Starts as Fail, so an early return (MQTT overwrite declined, X509 step failed) or an
            // exception still closes the dialog in the finally block.
            CreateDeviceStatus createDeviceStatus = CreateDeviceStatus.Fail;

            try
            {
                // Runs before the MQTT prompt, so the photo is resized and encoded even if the
                // user then cancels.
                DeviceInformation deviceInfo = PrepareDeviceInformation();

                if (!ValidateMqttConfiguration())
                {
                    return;
                }

                // The wait cursor is set only after the user has confirmed the MQTT overwrite.
                Cursor.Current = Cursors.WaitCursor;

                string csrString = null;
                // The X509 group is hidden and Disable is checked at startup, so this branch is
                // skipped and csrString stays null unless those controls change.
                if (rdoX509Enable.Checked && !ProcessX509Certificate(deviceInfo.DeviceName, out csrString))
                {
                    Cursor.Current = Cursors.Default;
                    return;
                }

                createDeviceStatus = CreateDevice(deviceInfo.Catalog, deviceInfo.ProductType, deviceInfo.DeviceName, deviceInfo.MacAddress, deviceInfo.ImageString, csrString);

                ProcessCreateDeviceResult(createDeviceStatus);
            }
            catch (Exception ex)
            {
                MessageBox.Show("An unexpected error occurred: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
                // AllowRetry is the only status that leaves the dialog open.
                if (createDeviceStatus is CreateDeviceStatus.Success || createDeviceStatus is CreateDeviceStatus.Fail)
                {
                    Close();
                }
            }
        }

        /// <summary>
        /// The MAC bytes become uppercase hex with the separators removed, e.g. bytes 00 D0 C9 12
        /// 34 56 give "00D0C9123456". Catalog is always sent as null.
        /// </summary>
        private DeviceInformation PrepareDeviceInformation()
        {
            return new DeviceInformation
            {
                ProductType = m_moduleType,
                DeviceName = txtDeviceName.Text,
                Catalog = null,
                MacAddress = BitConverter.ToString(m_adamObject.Mac).Replace("-", ""),
                ImageString = m_adamImage != null ? GetImageString(m_adamImage) : null
            };
        }

        /// <summary>
        /// Returns true with no prompt when MQTT is off. When MQTT is already on, it returns the
        /// user's Yes/No answer, and No cancels the bind.
        /// </summary>
        private bool ValidateMqttConfiguration()
        {
            if (m_edgeHubDeviceCfgHelper.IsMqttEnabled())
            {
                return MessageBox.Show("To bind the device to EdgeHub, the MQTT function is required. However, MQTT has already been enabled.\r\n\r\nWould you like to overwrite the original settings? \r\n\r\nNote: You can check the \"Cloud/IOT/Pub Sub Service\" settings under the \"ethernet/your module node\" to review your current configuration.", "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes;
            }
            return true;
        }

        /// <summary>
        /// Order matters: fetch the certificate profile from EdgeHub for this name, write it to the
        /// module, then read the module's CSR. When the profile fetch fails, token expiry is told
        /// apart from other errors.
        /// </summary>
        private bool ProcessX509Certificate(string deviceName, out string csrString)
        {
            csrString = null;

            if (m_edgeHubLib.HttpGetCertProfile(deviceName))
            {
                if (!m_edgeHubDeviceCfgHelper.SetModuleCertProfile(m_edgeHubLib.CurrentCertProfile))
                {
                    MessageBox.Show("Failed to set device certificate profile.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                if (!m_edgeHubDeviceCfgHelper.GetModuleCsr(out csrString))
                {
                    MessageBox.Show("Failed to get CSR from device.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                return true;
            }

            if (m_edgeHubLib.IsTokenExpired())
            {
                HandleTokenExpiration();
            }
            else
            {
                MessageBox.Show("Failed to get certificate profile from EdgeHub.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return false;
        }

        private void ProcessCreateDeviceResult(CreateDeviceStatus status)
        {
            // Only Success has an effect: it sets the flag and runs the time check. Fail and
            // AllowRetry are left to btnBind_Click's finally block.
            switch (status)
            {
                case CreateDeviceStatus.Success:
                    IsBindSuccessful = true;
                    ValidateDeviceTimeSync();
                    break;
                case CreateDeviceStatus.Fail:
                case CreateDeviceStatus.AllowRetry:
                    break;
            }
        }

        private void ValidateDeviceTimeSync()
        {
            DateTime devDateTime = new DateTime();
            if (m_edgeHubDeviceCfgHelper.GetModuleSntpTime(ref devDateTime))
            {
                // Positive means the device clock is behind the host. Example: device 200 s behind
                // gives 200 > 180 and a warning, while device 30 s ahead gives -30 and no warning.
                var tsDev = DateTime.Now - devDateTime;
                // check the device time with in 3 minutes + 60s offset
                if (tsDev.TotalSeconds > 180 || tsDev.TotalSeconds < -60)
                {
                    MessageBox.Show("The device time is not synchronized with the system time, which could cause the device disconnected from EdgeHub. Please check the device time settings.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            else
            {
                MessageBox.Show("Failed to get device time.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Scales the photo to fit 640x640 with its aspect kept, encodes it as PNG and returns it
        /// as Base64.
        /// </summary>
        private static string GetImageString(Image image)
        {
            int resizedWidth = 640;
            int resizedHeight = 640;
            Image resizedImage = ResizeImage(image, resizedWidth, resizedHeight);
            byte[] imageData;
            using (var ms = new MemoryStream())
            {
                resizedImage.Save(ms, ImageFormat.Png);
                imageData = ms.ToArray();
            }
            return Convert.ToBase64String(imageData);
        }

        /// <summary>
        /// Uses the smaller of the two scale ratios so the whole image fits; small images are
        /// enlarged too. Example: 1280x960 gives ratios 0.5 and 0.667, so the result is 640x480;
        /// 320x200 gives 2 and 3.2, so the result is 640x400. The int casts truncate fractional
        /// pixels.
        /// </summary>
        public static Image ResizeImage(Image image, int maxWidth, int maxHeight)
        {
            // 计算缩放比例
            double ratioX = (double)maxWidth / image.Width;
            double ratioY = (double)maxHeight / image.Height;
            double ratio = Math.Min(ratioX, ratioY);

            // 计算新的宽度和高度
            int newWidth = (int)(image.Width * ratio);
            int newHeight = (int)(image.Height * ratio);

            // 创建新的图像对象
            Bitmap resizedImage = new Bitmap(newWidth, newHeight);

            using (Graphics graphics = Graphics.FromImage(resizedImage))
            {
                graphics.CompositingQuality = CompositingQuality.HighQuality;
                graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
                graphics.SmoothingMode = SmoothingMode.HighQuality;

                graphics.DrawImage(image, 0, 0, newWidth, newHeight);
            }

            return resizedImage;
        }

        private void FormEdgeHubCreateDevice_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The null check covers the early close from the constructor, where the socket was
            // never created.
            if (adamUDP != null)
            {
                adamUDP.Disconnect();
            }
        }

        /// <summary>
        /// Disposes designer components when disposing managed resources, then lets Form release
        /// the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls. The name box's MaxLength of 32 drives the truncation in
        /// AssignDefaultDeviceName, the path box is read-only so only the file dialog sets it, and
        /// the X509 group starts hidden with Disable checked.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormEdgeHubCreateDevice));
            this.btnSelectImage = new Button();
            this.txbImagePath = new TextBox();
            this.label9 = new Label();
            this.label2 = new Label();
            this.txtDeviceName = new TextBox();
            this.btnBind = new Button();
            this.pictureBox2 = new PictureBox();
            this.pictureBox3 = new PictureBox();
            this.pbxImageInfo = new PictureBox();
            this.gbxX509Enable = new GroupBox();
            this.rdoX509Disable = new RadioButton();
            this.rdoX509Enable = new RadioButton();
            ((ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((ISupportInitialize)(this.pbxImageInfo)).BeginInit();
            this.gbxX509Enable.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnSelectImage
            // 
            this.btnSelectImage.Location = new Point(268, 133);
            this.btnSelectImage.Margin = new Padding(4);
            this.btnSelectImage.Name = "btnSelectImage";
            this.btnSelectImage.Size = new Size(88, 29);
            this.btnSelectImage.TabIndex = 10;
            this.btnSelectImage.Text = "Select";
            this.btnSelectImage.UseVisualStyleBackColor = true;
            this.btnSelectImage.Click += new EventHandler(this.btnSelectImage_Click);
            // 
            // txbImagePath
            // 
            this.txbImagePath.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txbImagePath.Location = new Point(57, 138);
            this.txbImagePath.Margin = new Padding(4);
            this.txbImagePath.Name = "txbImagePath";
            this.txbImagePath.ReadOnly = true;
            this.txbImagePath.Size = new Size(194, 21);
            this.txbImagePath.TabIndex = 9;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new Point(52, 108);
            this.label9.Margin = new Padding(4, 0, 4, 0);
            this.label9.Name = "label9";
            this.label9.Size = new Size(134, 15);
            this.label9.TabIndex = 8;
            this.label9.Text = "Device Photo(optional):";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new Point(54, 30);
            this.label2.Margin = new Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new Size(84, 15);
            this.label2.TabIndex = 0;
            this.label2.Text = "Device Name:";
            // 
            // txtDeviceName
            // 
            this.txtDeviceName.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtDeviceName.Location = new Point(55, 60);
            this.txtDeviceName.Margin = new Padding(4);
            this.txtDeviceName.MaxLength = 32;
            this.txtDeviceName.Name = "txtDeviceName";
            this.txtDeviceName.Size = new Size(196, 21);
            this.txtDeviceName.TabIndex = 11;
            this.txtDeviceName.KeyPress += new KeyPressEventHandler(this.txtDeviceName_KeyPress);
            // 
            // btnBind
            // 
            this.btnBind.Location = new Point(268, 184);
            this.btnBind.Margin = new Padding(4);
            this.btnBind.Name = "btnBind";
            this.btnBind.Size = new Size(88, 29);
            this.btnBind.TabIndex = 10;
            this.btnBind.Text = "Bind";
            this.btnBind.UseVisualStyleBackColor = true;
            this.btnBind.Click += new EventHandler(this.btnBind_Click);
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = ((Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new Point(10, 49);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new Size(32, 32);
            this.pictureBox2.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureBox2.TabIndex = 12;
            this.pictureBox2.TabStop = false;
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = ((Image)(resources.GetObject("pictureBox3.Image")));
            this.pictureBox3.Location = new Point(11, 130);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new Size(32, 32);
            this.pictureBox3.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureBox3.TabIndex = 12;
            this.pictureBox3.TabStop = false;
            // 
            // pbxImageInfo
            // 
            this.pbxImageInfo.Image = ((Image)(resources.GetObject("pbxImageInfo.Image")));
            this.pbxImageInfo.Location = new Point(229, 108);
            this.pbxImageInfo.Name = "pbxImageInfo";
            this.pbxImageInfo.Size = new Size(22, 19);
            this.pbxImageInfo.SizeMode = PictureBoxSizeMode.CenterImage;
            this.pbxImageInfo.TabIndex = 13;
            this.pbxImageInfo.TabStop = false;
            // 
            // gbxX509Enable
            // 
            this.gbxX509Enable.Controls.Add(this.rdoX509Disable);
            this.gbxX509Enable.Controls.Add(this.rdoX509Enable);
            this.gbxX509Enable.Location = new Point(13, 177);
            this.gbxX509Enable.Name = "gbxX509Enable";
            this.gbxX509Enable.Size = new Size(200, 36);
            this.gbxX509Enable.TabIndex = 14;
            this.gbxX509Enable.TabStop = false;
            this.gbxX509Enable.Text = "X509";
            this.gbxX509Enable.Visible = false;
            // 
            // rdoX509Disable
            // 
            this.rdoX509Disable.AutoSize = true;
            this.rdoX509Disable.Checked = true;
            this.rdoX509Disable.Location = new Point(94, 14);
            this.rdoX509Disable.Name = "rdoX509Disable";
            this.rdoX509Disable.Size = new Size(68, 19);
            this.rdoX509Disable.TabIndex = 0;
            this.rdoX509Disable.TabStop = true;
            this.rdoX509Disable.Text = "Disable";
            this.rdoX509Disable.UseVisualStyleBackColor = true;
            // 
            // rdoX509Enable
            // 
            this.rdoX509Enable.AutoSize = true;
            this.rdoX509Enable.Location = new Point(15, 14);
            this.rdoX509Enable.Name = "rdoX509Enable";
            this.rdoX509Enable.Size = new Size(64, 19);
            this.rdoX509Enable.TabIndex = 0;
            this.rdoX509Enable.Text = "Enable";
            this.rdoX509Enable.UseVisualStyleBackColor = true;
            // 
            // FormEdgeHubCreateDevice
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(373, 222);
            this.Controls.Add(this.gbxX509Enable);
            this.Controls.Add(this.pbxImageInfo);
            this.Controls.Add(this.pictureBox3);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.txtDeviceName);
            this.Controls.Add(this.btnBind);
            this.Controls.Add(this.btnSelectImage);
            this.Controls.Add(this.txbImagePath);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label2);
            this.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new Padding(4);
            this.Name = "FormEdgeHubCreateDevice";
            this.Text = "Bind to EdgeHub";
            this.FormClosed += new FormClosedEventHandler(this.FormEdgeHubCreateDevice_FormClosed);
            ((ISupportInitialize)(this.pictureBox2)).EndInit();
            ((ISupportInitialize)(this.pictureBox3)).EndInit();
            ((ISupportInitialize)(this.pbxImageInfo)).EndInit();
            this.gbxX509Enable.ResumeLayout(false);
            this.gbxX509Enable.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
