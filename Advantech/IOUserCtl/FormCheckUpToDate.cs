/*
 * Shows a dialog that checks an online XML update profile for the running application or for a
 * connected device's firmware, reports whether a newer release exists, and can download and launch
 * the update file. Each constructor picks the target: the entry assembly's version, or a firmware
 * version parsed from the device ID bytes and a firmware string. Each also sets mEntityType and
 * the profile URL. Load starts bgWorkGetRevisionInfoInternal, which downloads the profile, selects
 * XML nodes by entity type name and device or hardware IDs, deserializes them and compares
 * versions. It passes results to the controls through delegates run with Invoke.
 * mCommonRevisionInfo carries the result from the worker to the download button, and
 * CheckForUpdate runs the same check for the application without touching the controls.
 */
using Advantech.Adam;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Xml;
using System.Net;
using System.Security.Cryptography;

namespace Advantech.IOUserCtl
{
	public class FormCheckUpToDate : Form
	{
		/// <summary>
		/// WebClient whose Timeout, in milliseconds, is copied onto every WebRequest it creates,
		/// and which sends requests without a proxy.
		/// </summary>
		public class WebClientEx : WebClient
		{
			/// <summary>
			/// Milliseconds copied to WebRequest.Timeout in GetWebRequest; the default constructor
			/// sets 60000.
			/// </summary>
			public int Timeout { get; set; }

			/// <summary>
			/// Chains to the timeout constructor with 60 seconds, so init runs there and then once
			/// more here.
			/// </summary>
			public WebClientEx()
				: this(60 * 1000)
			{
				init();
			}

			public WebClientEx(int timeout)
			{
				init();
				Timeout = timeout;
			}

			/// <summary>
			/// Shared setup for both constructors.
			/// </summary>
			void init()
			{
				// A null Proxy makes WebClient connect directly instead of using the system proxy
				// settings.
				this.Proxy = null;

				// ServicePointManager.SecurityProtocol is static, so this choice of TLS versions
				// applies to every later HTTP request in the process, not just this client.
				ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls13 | SecurityProtocolType.Tls12 | SecurityProtocolType.Tls;
			}

			/// <summary>
			/// Every download method of WebClient obtains its request here, so this is the single
			/// point where the timeout is applied.
			/// </summary>
			protected override WebRequest GetWebRequest(Uri address)
			{
				var result = base.GetWebRequest(address);
				// base.GetWebRequest can return null, hence the check before setting the timeout.
				if (result != null) result.Timeout = this.Timeout;
				return result;
			}
		}

		/// <summary>
		/// Raised by bgWorkGetRevisionInfoExternal_DoWork on the worker thread, so a handler that
		/// touches controls must marshal to its own UI thread.
		/// </summary>
		public event EventHandler_ReturnRevisionInfoSafe ReturnRevisionInfoSafe;

		/// <summary>
		/// Version of the entry assembly, set only by the two application constructors; the
		/// application branches of both workers compare it against the profile.
		/// </summary>
		internal Version m_VersionInfo;
		internal string m_sModuleFwVersion, m_sDeviceId;
		/// <summary>
		/// Set true only by DownloadComplete after a successful bgWorkDownloadInternal run, and
		/// false when that run is cancelled.
		/// </summary>
		public bool m_bDownloadComplete;

		/// <summary>
		/// $TargetEntity$ is replaced with m_sTargetEntity to form the window title.
		/// </summary>
		internal const string STR_FORM_TITLE = "$TargetEntity$ Updater";
		internal const string STR_UPDATES_AVAILABLE = "Updates are available for $TargetEntity$.\nPlease download and install the latest version.";
		internal const string STR_AUTOUPDATE_REGISTRY = "SOFTWARE\\Advantech\\Adam.NET Utility";
		internal const string STR_REGISTRY_KEY_ITEM = "EnableAutomaticCheckUpdate";
		internal const string STR_WEB_EXCEPTION = "The connection is terminated or timeout.";
		internal const string STR_HTTP_GET = "GET";
		/// <summary>
		/// XPath for the single-profile overload: selects the child of the UpdateInformation root
		/// whose element name equals the C# type's Name.
		/// </summary>
		internal const string STR_XML_PATH_ENTITY = "/UpdateInformation/$TargetEntity$";
		/// <summary>
		/// Adds a substring test on the SupportModule attribute; contains() matches anywhere in the
		/// attribute text, so one attribute can list several modules.
		/// </summary>
		internal const string STR_XML_PATH_ENTITY_MODULE = "/UpdateInformation/$TargetEntity$[contains(@SupportModule, '$TargetModule$')]";
		/// <summary>
		/// Like the module path, but also requires the HardwareType attribute to contain the
		/// hardware hex string.
		/// </summary>
		internal const string STR_XML_PATH_ENTITY_MODULE_HARDWARE = "/UpdateInformation/$TargetEntity$[contains(@SupportModule, '$TargetModule$') and contains(@HardwareType, '$TargetHardwareType$')]";
		internal const string STR_TOKEN_TARGET_ENTITY = "$TargetEntity$";
		internal const string STR_TOKEN_TARGET_SUPPORTMODULE = "$TargetModule$";
		internal const string STR_TOKEN_TARGET_HARDWARETYPE = "$TargetHardwareType$";

		/// <summary>
		///		The address of the XML file with the latest version and download information
		/// </summary>
		string m_sUpdateProfileUrl = String.Empty;
		/// <summary>
		/// Profile address for the application check; every constructor passes such a constant
		/// through GetUpdateProfileUrl, which may replace its server part and always appends a
		/// random query value.
		/// </summary>
		internal const string STR_UTILITY_UPDATE_PROFILE_URL = "https://updates.example/ProductFile/CUtility/AdamApaxUtilityUpdateServiceProfile.xml";

		/// <summary>
		/// Firmware profile addresses; the device constructors choose one by the device ID bytes.
		/// </summary>
		internal const string STR_ADAM6200_UPDATE_PROFILE_URL = "https://updates.example/ProductFile/CUtility/Adam6200SeriesModuleFirmwareUpdateServiceProfile.xml";
		internal const string STR_ADAM6000_UPDATE_PROFILE_URL = "https://updates.example/ProductFile/CUtility/Adam6000SeriesModuleFirmwareUpdateServiceProfile.xml";
		internal const string STR_ADAM5000TCP_UPDATE_PROFILE_URL = "https://updates.example/ProductFile/CUtility/Adam5000TcpSeriesModuleFirmwareUpdateServiceProfile.xml";
		internal const string STR_APAX5070_UPDATE_PROFILE_URL = "https://updates.example/ProductFile/CUtility/Apax5070SeriesModuleUpdateServiceProfile.xml";

		/// <summary>
		/// The three prefixes all have length 3, so parsing offsets taken from STR_FW_CPU.Length or
		/// STR_FW_DSP.Length land in the same place whichever prefix the string carries.
		/// </summary>
		internal const string STR_FW_CPU = "CPU";
		internal const string STR_FW_DSP = "DSP";
		internal const string STR_FW_AIO = "AIO";
		/// <summary>
		/// Threshold on the second firmware version byte that GetUpdateServiceProfileInfo uses to
		/// split profiles into two groups for hardware type "0064".
		/// </summary>
		internal const int m_NewAdam6000FwVer = 5;

		/// <summary>
		/// Current version fields compared field by field with the profile in the firmware branches
		/// of bgWorkGetRevisionInfoInternal_DoWork.
		/// </summary>
		int m_iMajor;
		int m_iMinor;
		int m_iBuild;
		int m_iRevision;

		String m_sRevisionFileName = String.Empty;
		/// <summary>
		/// Target file of bgWorkDownloadInternal_DoWork; every constructor resets it to empty, so a
		/// caller must assign it before that worker runs.
		/// </summary>
		public String m_sRevisionSavePath = String.Empty;
		Advantech.Adam.AdamInformation m_adamObject;

		private UpdateCheckMsgAndTabPageCtrlSafe callBackUpdateCheckMsgAndTabPageCtrlSafe;
		private UpdateRevisionInfoSafe callBackUpdateRevisionInfoSafe;
		private DownloadCompleteSafe callBackDownloadCompleteSafe;
		private DownloadStatusSafe callBackDownloadStatusSafe;
		private ToggleUiCtrlEnableSafe callBackToggleUiCtrlEnableSafe;
		/// <summary>
		/// Latest profile result, written by both workers and read by btnUpdateApp_Click and
		/// wc_DownloadCompleted; null means no result is available yet.
		/// </summary>
		ClassAutomaticUpdateChecker.CommonRevisionInfo mCommonRevisionInfo = null;
		/// <summary>
		/// Selects which branch of bgWorkGetRevisionInfoInternal_DoWork parses the profile; a
		/// device whose ID matches no constructor branch leaves it null, and then no branch runs.
		/// </summary>
		Type mEntityType;
		Advantech.AdamForm.FormWait mFrmWait;
		/// <summary>
		/// Counts retries after a file-size mismatch in wc_DownloadCompleted; it is never reset, so
		/// each form instance retries at most once.
		/// </summary>
		int mDownloadCount = 0;

		/// <summary>
		/// Application mode without a preloaded result: reads the entry assembly version and shows
		/// it as Major.Minor.Build.Revision.
		/// </summary>
		public FormCheckUpToDate()
		{
			InitializeComponent();

			m_sTargetEntity = "I/O Module Utility";
			this.Text = STR_FORM_TITLE.Replace(STR_TOKEN_TARGET_ENTITY, m_sTargetEntity);
			m_sUpdateProfileUrl = GetUpdateProfileUrl(STR_UTILITY_UPDATE_PROFILE_URL);
			mCommonRevisionInfo = null;

			btnUpdateApp.Text = "Download Application";

			// GetEntryAssembly gives the version of the launching executable, not of this library.
			m_VersionInfo = System.Reflection.Assembly.GetEntryAssembly().GetName().Version;
			m_iMajor = m_VersionInfo.Major;
			m_iMinor = m_VersionInfo.Minor;
			m_iBuild = m_VersionInfo.Build;
			m_iRevision = m_VersionInfo.Revision;
			txtCurrentVersionNo.Text = m_VersionInfo.Major.ToString() + "." + m_VersionInfo.Minor.ToString() + "." + m_VersionInfo.Build.ToString() + "." + m_VersionInfo.Revision.ToString();

			m_sRevisionSavePath = String.Empty;
			m_sRevisionFileName = String.Empty;

			// The delegates wrap the UI-updating methods so the workers can run them on the UI
			// thread through Invoke.
			callBackUpdateCheckMsgAndTabPageCtrlSafe = new UpdateCheckMsgAndTabPageCtrlSafe(UpdateCheckMsgAndTabPageCtrl);
			callBackUpdateRevisionInfoSafe = new UpdateRevisionInfoSafe(UpdateRevisionInfo);
			callBackDownloadCompleteSafe = new DownloadCompleteSafe(DownloadComplete);
			callBackDownloadStatusSafe = new DownloadStatusSafe(DownloadStatus);
			callBackToggleUiCtrlEnableSafe = new ToggleUiCtrlEnableSafe(ToggleUiCtrlEnable);

			// Routes bgWorkGetRevisionInfoInternal_DoWork to the branch that compares
			// System.Version values.
			mEntityType = typeof(ClassAutomaticUpdateChecker.AdamApaxUtilityUpdateServiceProfile);
		}

		/// <summary>
		/// Same as the default constructor, but keeps a result already fetched elsewhere; Load
		/// displays it before the online check replaces it.
		/// </summary>
		public FormCheckUpToDate(ClassAutomaticUpdateChecker.CommonRevisionInfo i_commonRevisionInfo)
		{
			InitializeComponent();

			m_sTargetEntity = "I/O Module Utility";
			this.Text = STR_FORM_TITLE.Replace(STR_TOKEN_TARGET_ENTITY, m_sTargetEntity);
			m_sUpdateProfileUrl = GetUpdateProfileUrl(STR_UTILITY_UPDATE_PROFILE_URL);

			mCommonRevisionInfo = new ClassAutomaticUpdateChecker.CommonRevisionInfo();
			// The object created on the previous line is discarded, so mCommonRevisionInfo refers
			// to the caller's instance and later worker writes are not what mutate it, since the
			// worker assigns a new reference.
			mCommonRevisionInfo = i_commonRevisionInfo;

			btnUpdateApp.Text = "Download Application";
			m_VersionInfo = System.Reflection.Assembly.GetEntryAssembly().GetName().Version;
			m_iMajor = m_VersionInfo.Major;
			m_iMinor = m_VersionInfo.Minor;
			m_iBuild = m_VersionInfo.Build;
			m_iRevision = m_VersionInfo.Revision;
			txtCurrentVersionNo.Text = m_VersionInfo.Major.ToString() + "." + m_VersionInfo.Minor.ToString() + "." + m_VersionInfo.Build.ToString() + "." + m_VersionInfo.Revision.ToString();

			m_sRevisionSavePath = String.Empty;
			m_sRevisionFileName = String.Empty;
			callBackUpdateCheckMsgAndTabPageCtrlSafe = new UpdateCheckMsgAndTabPageCtrlSafe(UpdateCheckMsgAndTabPageCtrl);
			callBackUpdateRevisionInfoSafe = new UpdateRevisionInfoSafe(UpdateRevisionInfo);
			callBackDownloadCompleteSafe = new DownloadCompleteSafe(DownloadComplete);
			callBackDownloadStatusSafe = new DownloadStatusSafe(DownloadStatus);
			callBackToggleUiCtrlEnableSafe = new ToggleUiCtrlEnableSafe(ToggleUiCtrlEnable);

			mEntityType = typeof(ClassAutomaticUpdateChecker.AdamApaxUtilityUpdateServiceProfile);
		}
	    /// <summary>
	    /// Builds the profile request URL. A non-empty ADAM_UPDATE_SERVER value replaces the
	    /// scheme, host and port of the constant but keeps its path. Every call then appends
	    /// "?random=" plus a fresh 32-bit value, so successive requests never share a URL.
	    /// </summary>
	    string GetUpdateProfileUrl(string prefix)
	    {
	      // The ADAM_UPDATE_SERVER setting ("http://host:port") stands in for the server the
	      // address names, e.g. a stand-in update server on this machine.
	      string szServer = Environment.GetEnvironmentVariable("ADAM_UPDATE_SERVER");
	      // A trailing slash on the server value is trimmed because PathAndQuery already begins
	      // with '/', which avoids a doubled slash.
	      if (!String.IsNullOrEmpty(szServer))
	      {
	        prefix = szServer.TrimEnd('/') + new Uri(prefix).PathAndQuery;
	      }
	      // Four random bytes read as an Int32 can give any value, including a negative one such
	      // as "random=-17".
	      using (var rng = new RNGCryptoServiceProvider())
	      {
	        // Buffer storage.
	        byte[] data = new byte[4];

	        // Fill buffer.
	        rng.GetBytes(data);

	        // Convert to int 32.
	        int value = BitConverter.ToInt32(data, 0);
	        return prefix + "?random="+ value;
	      }
	    }

		/// <summary>
		/// Firmware mode for a device described by a separate device ID string. Only device ID
		/// bytes 0x50 0x70 are handled; for any other ID, the title, target name, entity type and
		/// profile URL stay unset.
		/// </summary>
		public FormCheckUpToDate(Advantech.Adam.AdamInformation i_adamObj, String i_szDeviceId, String i_szFwVersion)
		{
			InitializeComponent();

			mCommonRevisionInfo = null;
			m_sRevisionSavePath = String.Empty;
			m_sRevisionFileName = String.Empty;

			txtCurrentVersionNo.Text = i_szFwVersion;
			m_sDeviceId = i_szDeviceId;
			m_sModuleFwVersion = i_szFwVersion;
			cbxAutoCheckUpdate.Visible = false;

			m_adamObject = i_adamObj;
			btnUpdateApp.Text = "Download Firmware";
			// The string is read as a 3-character prefix followed by hex digits; for example
			// "CPU010203" gives m_iMajor 0x0102 = 258 from "0102" and, in the CPU branch,
			// m_iRevision 3 from "03".
			if (m_adamObject.DeviceID[0] == 0x50 && m_adamObject.DeviceID[1] == 0x70)
			{
				int index = 0;

				// Substring throws ArgumentOutOfRangeException if the string is shorter than 7
				// characters, and Convert.ToInt32 throws FormatException on non-hex digits;
				// nothing here catches either.
				m_iMajor = Convert.ToInt32(i_szFwVersion.Substring(STR_FW_CPU.Length + index, 4).ToUpper(), 16);
				index += 4;

				// Any prefix other than CPU, compared case-insensitively, is handled as the AIO
				// form.
				if (i_szFwVersion.Substring(0, 3).ToUpper() == STR_FW_CPU)
				{
					m_iRevision = Convert.ToInt32(i_szFwVersion.Substring(STR_FW_CPU.Length + index, 2).ToUpper(), 16);
					// The display inserts a dot after two digits and appends the revision as two
					// decimal digits: "CPU010203" shows "01.02 B03".
					txtCurrentVersionNo.Text = i_szFwVersion.Substring(STR_FW_CPU.Length, 4).Insert(2, ".") + " B" + m_iRevision.ToString("D2");
					m_sTargetEntity = "APAX-" + i_szDeviceId + " CPU";
					mEntityType = typeof(ClassAutomaticUpdateChecker.Apax5070Module_DeviceCpuFirmware_UpdateServiceProfile);
				}
				else
				{
					// For AIO Firmware , Revision is fixed to 1
					m_iRevision = 1;
					// The AIO form has no revision digits, so only the four hex digits are shown,
					// for example "01.02".
					txtCurrentVersionNo.Text = i_szFwVersion.Substring(STR_FW_AIO.Length, 4).Insert(2, ".");
					m_sTargetEntity = "APAX-" + i_szDeviceId + " AIO";
					mEntityType = typeof(ClassAutomaticUpdateChecker.Apax5070Module_DeviceAioFirmware_UpdateServiceProfile);
				}

				this.Text = STR_FORM_TITLE.Replace(STR_TOKEN_TARGET_ENTITY, m_sTargetEntity);
				m_sUpdateProfileUrl = GetUpdateProfileUrl(STR_APAX5070_UPDATE_PROFILE_URL);
			}

			callBackUpdateCheckMsgAndTabPageCtrlSafe = new UpdateCheckMsgAndTabPageCtrlSafe(UpdateCheckMsgAndTabPageCtrl);
			callBackUpdateRevisionInfoSafe = new UpdateRevisionInfoSafe(UpdateRevisionInfo);
			callBackDownloadCompleteSafe = new DownloadCompleteSafe(DownloadComplete);
			callBackDownloadStatusSafe = new DownloadStatusSafe(DownloadStatus);
			callBackToggleUiCtrlEnableSafe = new ToggleUiCtrlEnableSafe(ToggleUiCtrlEnable);
		}

		/// <summary>
		/// Firmware mode keyed only on the device ID bytes: 0x62 and 0x60 on the first byte, and
		/// 0x50 followed by 0x00 or 0x70. Each branch builds the target name from the bytes in hex
		/// and picks the profile URL and entity type. For other IDs these stay unset.
		/// </summary>
		public FormCheckUpToDate(Advantech.Adam.AdamInformation i_adamObj, String i_szFwVersion)
		{
			InitializeComponent();

			mCommonRevisionInfo = null;
			m_sRevisionSavePath = String.Empty;
			m_sRevisionFileName = String.Empty;

			txtCurrentVersionNo.Text = i_szFwVersion;
			m_sModuleFwVersion = i_szFwVersion;
			cbxAutoCheckUpdate.Visible = false;

			m_adamObject = i_adamObj;
			btnUpdateApp.Text = "Download Firmware";

			if (m_adamObject.DeviceID[0] == 0x62)
			{
				// ToString("X2") formats the second ID byte as two uppercase hex digits, so 0x0A
				// becomes "0A".
				m_sTargetEntity = "ADAM-62" + i_adamObj.DeviceID[1].ToString("X2");

				this.Text = STR_FORM_TITLE.Replace(STR_TOKEN_TARGET_ENTITY, m_sTargetEntity);
				m_sUpdateProfileUrl = GetUpdateProfileUrl(STR_ADAM6200_UPDATE_PROFILE_URL);
				mEntityType = typeof(ClassAutomaticUpdateChecker.Adam6200Module_Firmware_UpdateServiceProfile);
			}
			else if (m_adamObject.DeviceID[0] == 0x60)
			{
				m_sTargetEntity = "ADAM-60" + i_adamObj.DeviceID[1].ToString("X2");

				this.Text = STR_FORM_TITLE.Replace(STR_TOKEN_TARGET_ENTITY, m_sTargetEntity);
				m_sUpdateProfileUrl = GetUpdateProfileUrl(STR_ADAM6000_UPDATE_PROFILE_URL);
				mEntityType = typeof(ClassAutomaticUpdateChecker.Adam6000Module_Firmware_UpdateServiceProfile);
			}
			else if (m_adamObject.DeviceID[0] == 0x50 && m_adamObject.DeviceID[1] == 0x00)
			{
				// Both bytes are formatted, so bytes 0x50 0x00 give the target name "ADAM-5000
				// TCP".
				m_sTargetEntity = "ADAM-" + i_adamObj.DeviceID[0].ToString("X2") + i_adamObj.DeviceID[1].ToString("X2") + " TCP";

				this.Text = STR_FORM_TITLE.Replace(STR_TOKEN_TARGET_ENTITY, m_sTargetEntity);
				m_sUpdateProfileUrl = GetUpdateProfileUrl(STR_ADAM5000TCP_UPDATE_PROFILE_URL);
				mEntityType = typeof(ClassAutomaticUpdateChecker.Adam5000TCPModule_Firmware_UpdateServiceProfile);
			}
			else if (m_adamObject.DeviceID[0] == 0x50 && m_adamObject.DeviceID[1] == 0x70)
			{
				// Four 2-digit hex fields follow the 3-character prefix: "DSP01020304" gives Major
				// 1, Minor 2, Build 3 and Revision 4, and shows "01.02 B04". A string shorter than
				// 11 characters makes Substring throw.
				int index = 0;

				m_iMajor = Convert.ToInt32(i_szFwVersion.Substring(STR_FW_DSP.Length + index, 2).ToUpper(), 16);
				index += 2;
				m_iMinor = Convert.ToInt32(i_szFwVersion.Substring(STR_FW_DSP.Length + index, 2).ToUpper(), 16);
				index += 2;
				m_iBuild = Convert.ToInt32(i_szFwVersion.Substring(STR_FW_DSP.Length + index, 2).ToUpper(), 16);
				index += 2;
				m_iRevision = Convert.ToInt32(i_szFwVersion.Substring(STR_FW_DSP.Length + index, 2).ToUpper(), 16);
				txtCurrentVersionNo.Text = i_szFwVersion.Substring(STR_FW_DSP.Length, 4).Insert(2, ".") + " B" + m_iRevision.ToString("D2");

				// A "DSP" prefix, compared case-insensitively, selects the DSP profile type; every
				// other prefix uses the CPU profile type.
				if (i_szFwVersion.Substring(0, 3).ToUpper() == STR_FW_DSP)
				{
					m_sTargetEntity = "APAX-" + i_adamObj.DeviceID[0].ToString("X2") + i_adamObj.DeviceID[1].ToString("X2") + " DSP";
					mEntityType = typeof(ClassAutomaticUpdateChecker.Apax5070Module_CouplerDspFirmware_UpdateServiceProfile);
				}
				else
				{
					m_sTargetEntity = "APAX-" + i_adamObj.DeviceID[0].ToString("X2") + i_adamObj.DeviceID[1].ToString("X2") + " CPU";
					mEntityType = typeof(ClassAutomaticUpdateChecker.Apax5070Module_CouplerCpuFirmware_UpdateServiceProfile);
				}

				this.Text = STR_FORM_TITLE.Replace(STR_TOKEN_TARGET_ENTITY, m_sTargetEntity);
				m_sUpdateProfileUrl = GetUpdateProfileUrl(STR_APAX5070_UPDATE_PROFILE_URL);
			}

			// Wired after the branch so that every device ID, matched or not, gets working
			// callbacks before Load calls Invoke.
			callBackUpdateCheckMsgAndTabPageCtrlSafe = new UpdateCheckMsgAndTabPageCtrlSafe(UpdateCheckMsgAndTabPageCtrl);
			callBackUpdateRevisionInfoSafe = new UpdateRevisionInfoSafe(UpdateRevisionInfo);
			callBackDownloadCompleteSafe = new DownloadCompleteSafe(DownloadComplete);
			callBackDownloadStatusSafe = new DownloadStatusSafe(DownloadStatus);
			callBackToggleUiCtrlEnableSafe = new ToggleUiCtrlEnableSafe(ToggleUiCtrlEnable);
		}

		/// <summary>
		/// Runs on the UI thread, where Invoke calls each delegate directly. It first shows the
		/// idle state and fills any preloaded result, then loads the registry setting. It shows a
		/// preloaded positive result and finally calls btnCheckForUpdate_Click, which clears that
		/// result and starts the online check.
		/// </summary>
		private void FormCheckUpToDate_Load(object sender, EventArgs e)
		{
			// Passing false for the download flag also removes tabPageUpdateUtility from
			// tcUpdater, and nothing in this class adds it back.
			Invoke(callBackUpdateCheckMsgAndTabPageCtrlSafe, new object[] { false, false, String.Empty });
			Invoke(callBackToggleUiCtrlEnableSafe, new object[] { false });
			// A null result clears the version fields and shrinks the form; the preloaded-result
			// constructor passes a non-null one here instead.
			Invoke(callBackUpdateRevisionInfoSafe, new object[] { mCommonRevisionInfo });
			CheckAutomaticUpdateRegistrySetting();

			if (mCommonRevisionInfo != null)
			{
				if (mCommonRevisionInfo.bUpdatesAvailable == true)
				{
					Invoke(callBackUpdateCheckMsgAndTabPageCtrlSafe, new object[] { mCommonRevisionInfo.bUpdatesAvailable, mCommonRevisionInfo.bUpdatesAvailable, STR_UPDATES_AVAILABLE.Replace(STR_TOKEN_TARGET_ENTITY, m_sTargetEntity) });
				}
			}

			//Check manually
			btnCheckForUpdate_Click(null, null);
		}

		/// <summary>
		/// Mirrors the registry value into the checkbox, matching "TRUE" case-insensitively. A
		/// missing or blank value is written as "FALSE". Returns false only when that write fails.
		/// Setting Checked raises cbxAutoCheckUpdate_CheckedChanged when the value changes, which
		/// writes the value back.
		/// </summary>
		private bool CheckAutomaticUpdateRegistrySetting()
		{
			bool bResult = true;
			string szKeyContext = string.Empty;

			if (ClassBasicFcn.GetRegistryKeyContext(STR_AUTOUPDATE_REGISTRY, STR_REGISTRY_KEY_ITEM, out szKeyContext) == true)
			{
				// Whitespace-only content counts as blank and is replaced by "FALSE".
				if (szKeyContext.Trim() != string.Empty)
				{
					if (szKeyContext.ToUpper() == "TRUE")
					{
						cbxAutoCheckUpdate.Checked = true;
					}
					else
					{
						cbxAutoCheckUpdate.Checked = false;
					}
				}
				else
				{
					if (ClassBasicFcn.SetRegistryKeyContext(STR_AUTOUPDATE_REGISTRY, STR_REGISTRY_KEY_ITEM, "FALSE") == false)
					{
						bResult = false;
					}
					cbxAutoCheckUpdate.Checked = false;
				}
			}
			else
			{
				if (ClassBasicFcn.SetRegistryKeyContext(STR_AUTOUPDATE_REGISTRY, STR_REGISTRY_KEY_ITEM, "FALSE") == false)
				{
					bResult = false;
				}
				cbxAutoCheckUpdate.Checked = false;
			}

			return bResult;
		}

		/// <summary>
		/// Runs the application profile check without updating this form's controls; the result
		/// arrives only through ReturnRevisionInfoSafe. BackgroundWorker throws
		/// InvalidOperationException if it is started while still running.
		/// </summary>
		public void CheckForUpdate()
		{
			this.bgWorkGetRevisionInfoExternal.RunWorkerAsync(m_sUpdateProfileUrl);
		}

		/// <summary>
		/// Clears any earlier result and puts the controls in the busy state before starting the
		/// check. ToggleUiCtrlEnable(true) disables this button, which blocks a second start until
		/// the worker's final toggle, because RunWorkerAsync throws while the worker is busy.
		/// </summary>
		private void btnCheckForUpdate_Click(object sender, EventArgs e)
		{
			mCommonRevisionInfo = null;
			Invoke(callBackUpdateRevisionInfoSafe, new object[] { mCommonRevisionInfo });
			Invoke(callBackToggleUiCtrlEnableSafe, new object[] { true });
			this.bgWorkGetRevisionInfoInternal.RunWorkerAsync(m_sUpdateProfileUrl);
		}

		/// <summary>
		/// Downloads the file named in mCommonRevisionInfo into a subfolder of the user's temp
		/// directory as "update." plus its original extension, or reruns the installer if a
		/// download already succeeded. It does nothing while no result is loaded.
		/// </summary>
		private void btnUpdateApp_Click(object sender, EventArgs e)
		{
			String updateFilePath = Path.GetTempPath() + "Advantech\\";
			if (mCommonRevisionInfo == null)
			{
				return;
			}
			String updateFileExten = "";
			try
			{
				// Takes the text after the last dot: "setup.v2.exe" gives "exe". A name without a
				// dot yields the whole name, and a null sFileName is caught, leaving the extension
				// empty.
				updateFileExten = mCommonRevisionInfo.sFileName.Split('.')[mCommonRevisionInfo.sFileName.Split('.').Length - 1];
			}
			catch (Exception) { }
			// The button text doubles as state; wc_DownloadCompleted sets it to "Install update"
			// once a download passes the size check, so later clicks launch the saved file without
			// downloading again.
			if (btnUpdateApp.Text == "Install update")
			{
				RunInstallProcess(updateFilePath + "update." + updateFileExten);
				return;
			}
			DownloadUpdateFile(mCommonRevisionInfo.sDownloadURL, updateFilePath, "update." + updateFileExten);
		}

		/// <summary>
		/// Starts an asynchronous download to savePath plus saveName and blocks in a modal wait
		/// dialog until wc_DownloadCompleted disposes it. Only WebException is caught here, so
		/// other failures propagate to the caller.
		/// </summary>
		private void DownloadUpdateFile(String url, String savePath, String saveName)
		{
            // File.Exists is false for a directory path, so CreateDirectory is always called; it
            // does nothing when the folder already exists.
            if (!File.Exists(savePath)) Directory.CreateDirectory(savePath);
			try
			{
				mFrmWait = new Advantech.AdamForm.FormWait(false);
				mFrmWait.SetTitle("Download...");

				// The using disposes the client only after ShowDialog returns, which keeps it
				// alive for the whole asynchronous transfer.
				using (WebClientEx wc = new WebClientEx(60 * 1000))
				{
					wc.DownloadProgressChanged += new DownloadProgressChangedEventHandler(wc_DownloadProgressChanged);
					wc.DownloadFileCompleted += new AsyncCompletedEventHandler(wc_DownloadCompleted);
					// The path parts are stored in the client's QueryString so the completion
					// handler can read them back from the sender; WebClient also appends these
					// pairs to the request URL.
					wc.QueryString.Add("DownloadUpdateFilePath", savePath + saveName);
					wc.QueryString.Add("DownloadUpdateSavePath", savePath);
					wc.QueryString.Add("DownloadUpdateSaveName", saveName);
					wc.DownloadFileAsync(new Uri(url), savePath + saveName);

					// ShowDialog keeps the message loop running, so the progress and completion
					// events, which WebClient posts to the UI thread's context, are handled while
					// it waits.
					mFrmWait.ShowDialog();
				}
			}
			catch (WebException wcE)
			{
				MessageBox.Show(wcE.ToString());
			}
		}

		/// <summary>
		/// Runs on the UI thread; the percentage comes from WebClient and moves the wait dialog's
		/// progress bar.
		/// </summary>
		void wc_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
		{
			mFrmWait.SetProgressBarValue(e.ProgressPercentage);
		}

		/// <summary>
		/// Closes the wait dialog, then verifies the saved file's length against lFileSize from the
		/// profile. On a mismatch it retries once and otherwise reports an error; on a match it
		/// marks the button for install and offers to run the file.
		/// </summary>
		void wc_DownloadCompleted(object sender, AsyncCompletedEventArgs e)
		{
			try
			{
				// The try guards against mFrmWait already being null or disposed, for example
				// after a retry.
				mFrmWait.Dispose();
				mFrmWait = null;
			}
			catch (Exception) { }

			// A failed or cancelled transfer reports the error message and leaves the button text
			// unchanged, so the next click downloads again.
			if (e.Error != null)
			{
				MessageBox.Show(e.Error.Message);
				return;
			}
			// The saved path is read back from the QueryString stored in DownloadUpdateFile, since
			// the handler has no other link to its arguments.
			String filePath = ((WebClient)sender).QueryString["DownloadUpdateFilePath"];
			// For example, a 1000-byte file against an lFileSize of 1024 fails the check; the
			// first mismatch triggers a second download, and a second mismatch shows the error.
			if (new FileInfo(filePath).Length != mCommonRevisionInfo.lFileSize)
			{
				if (mDownloadCount < 1)
				{
					mDownloadCount++;
					DownloadUpdateFile(mCommonRevisionInfo.sDownloadURL, ((WebClient)sender).QueryString["DownloadUpdateSavePath"], ((WebClient)sender).QueryString["DownloadUpdateSaveName"]);
					return;
				}
				MessageBox.Show("update file size error!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			// Set before RunInstallProcess so that, if the user declines, a later click installs
			// the same file instead of downloading it again.
			btnUpdateApp.Text = "Install update";
			RunInstallProcess(filePath);
		}

		/// <summary>
		/// Asks for confirmation, then opens the file through the shell. If the process starts, it
		/// waits one second and terminates this application. A declined prompt or a failed start
		/// shows a message and leaves the application running.
		/// </summary>
		private void RunInstallProcess(String filePath)
		{
			if (MessageBox.Show("Do you want to close AdamApax .NET Utility and install update?", "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
			{
				try
				{
					// UseShellExecute lets the file be opened by its registered handler, so a
					// non-executable file can be launched too.
					using (Process p = new Process() { StartInfo = { FileName = filePath, UseShellExecute = true } })//Install Package
					{
						if (p.Start())
						{
							// The one-second pause gives the launched process time to start before
							// this one is killed.
							Thread.Sleep(1000);
							KillSelf();
						}
					}
				}
				catch (Exception) { MessageBox.Show("Install update error!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error); }
			}
			else MessageBox.Show("Update cancel!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

		/// <summary>
		/// Kills every other process with the name given here, then the current process itself.
		/// Process.Kill ends the process at once, so forms do not close normally and no later code
		/// runs.
		/// </summary>
		private void KillSelf()
		{
			try
			{
				Process[] processList = Process.GetProcessesByName("AdamNET");
				for (int i = 0; i < processList.Length; i++)
				{
					if (processList[i].Id != Process.GetCurrentProcess().Id)
					{
						processList[i].Kill();
					}
				}
				// GetProcessById throws ArgumentException when no such process runs, which the
				// catch below absorbs.
				Process.GetProcessById(Process.GetCurrentProcess().Id).Kill();
			}
			catch (ArgumentException) { }
		}

		/// <summary>
		/// Only raises the cancellation flag; bgWorkDownloadInternal_DoWork checks it before each
		/// 4096-byte read and then deletes the partial file.
		/// </summary>
		private void btnCancel_Click(object sender, EventArgs e)
		{
			bgWorkDownloadInternal.CancelAsync();
		}

		/// <summary>
		/// Streams the HTTP response into m_sRevisionSavePath in 4096-byte chunks, reporting size,
		/// position and percentage through DownloadStatus. A cancel deletes the file and reports an
		/// abort. Any exception is reported either by a message box or, once a positive length was
		/// known, by the status label.
		/// </summary>
		private void bgWorkDownloadInternal_DoWork(object sender, DoWorkEventArgs e)
		{
			HttpWebResponse txRes;
			long lFileSize = 0;
			string sSourceUrl = (string)e.Argument;

			try
			{
				// The cast with "as" gives null for a non-HTTP scheme, and the next line then
				// throws into the catch.
				HttpWebRequest txReq = WebRequest.Create(sSourceUrl) as HttpWebRequest;
				txReq.Method = STR_HTTP_GET;
				txRes = (HttpWebResponse)txReq.GetResponse();
				// ContentLength is -1 when the server sends no length, which keeps lFileSize at or
				// below zero for the catch's choice of message.
				lFileSize = txRes.ContentLength;

				Invoke(callBackDownloadStatusSafe, new object[] { lFileSize, 0, 0 });

				// An empty m_sRevisionSavePath makes FileStream throw, which ends in the catch;
				// nothing here sets the path.
				FileStream txStreamFile = new FileStream(m_sRevisionSavePath, FileMode.Create, FileAccess.Write);

				int iCurFilePosition = 0;
				int iBytesRead = 0;

				do
				{
					// Checked once per chunk, so a cancel takes effect before the next read.
					if (bgWorkDownloadInternal.CancellationPending) break;

					byte[] txBuffer = new byte[4096];
					iBytesRead = txRes.GetResponseStream().Read(txBuffer, 0, txBuffer.Length);

					iCurFilePosition += iBytesRead;
					// The product is computed as long because lFileSize is long, then narrowed:
					// 2048 bytes of 8192 gives 204800 / 8192 = 25 percent. A zero length makes
					// this division throw into the catch.
					Int16 iCurPercent = (Int16)((iCurFilePosition * 100) / lFileSize);

					Invoke(callBackDownloadStatusSafe, new object[] { lFileSize, iCurFilePosition, (int)iCurPercent });

					// The status is reported before the end test, so the final 100 percent update
					// is sent even on the zero-byte read that ends the loop.
					if (iBytesRead == 0)
						break;
					txStreamFile.Write(txBuffer, 0, iBytesRead);
				}
				while (iBytesRead > 0);

				txRes.GetResponseStream().Close();
				txStreamFile.Close();

				// Read again after the streams are closed, so a cancel during the last chunk still
				// deletes the file.
				if (bgWorkDownloadInternal.CancellationPending)
				{
					File.Delete(m_sRevisionSavePath);
					Invoke(callBackDownloadCompleteSafe, new object[] { true });
					Invoke(callBackToggleUiCtrlEnableSafe, new object[] { false });
					return;
				}

				Invoke(callBackDownloadCompleteSafe, new object[] { false });
			}
			catch (Exception ex)
			{
				// With no positive length the failure happened before data arrived, and the
				// generic connection message is shown directly from the worker thread; otherwise
				// the exception text goes to the status label.
				if (lFileSize <= 0)
				{
					MessageBox.Show(STR_WEB_EXCEPTION);
				}
				else
				{
					Invoke(callBackUpdateCheckMsgAndTabPageCtrlSafe, new object[] { true, true, ex.Message });
				}
				Invoke(callBackDownloadCompleteSafe, new object[] { true });
				Invoke(callBackToggleUiCtrlEnableSafe, new object[] { false });
				return;
			}
		}

		private string m_sTargetEntity = string.Empty;

		/// <summary>
		/// Runs on a worker thread. It downloads the profile and runs the branch chosen by
		/// mEntityType, which sets mCommonRevisionInfo and its bUpdatesAvailable flag. It then
		/// reports the result to the controls. Every path ends with ToggleUiCtrlEnable(false),
		/// which restores the idle state.
		/// </summary>
		private void bgWorkGetRevisionInfoInternal_DoWork(object sender, DoWorkEventArgs e)
		{
            string strUrl = (string)e.Argument;
			String updateProfileCollection = String.Empty;
			// The arguments are: show the message, show the download button, and the message text;
			// false for the second argument also removes the download tab.
			Invoke(callBackUpdateCheckMsgAndTabPageCtrlSafe, new object[] { true, false, "Check for updates..." });

			//To displaying message, Update status time Tick
			Thread.Sleep(1000);

			try
			{
				// A 10-second timeout, shorter than the 60 seconds used for file downloads.
				using (WebClientEx wc = new WebClientEx(10 * 1000))
				{
					if (!wc.IsBusy)
					{
						try
						{
							// Download our update profile XML file
							Byte[] pageData;
							// Prepared before the download so that the branches below can leave it
							// as the update message.
							String msgUpdatesAvailable = STR_UPDATES_AVAILABLE.Replace(STR_TOKEN_TARGET_ENTITY, m_sTargetEntity);
							pageData = wc.DownloadData(new Uri(strUrl));

							// Convert byte[] to string
							updateProfileCollection = System.Text.Encoding.UTF8.GetString(pageData);
							
							#region Get the AdamApaxUtilityUpdateServiceProfile
							// Each branch deserializes the profile class named by mEntityType;
							// only one runs. If none matches, or no node is found,
							// mCommonRevisionInfo stays null from btnCheckForUpdate_Click, the
							// flag read below throws, and the general catch shows the connection
							// message.
							if (mEntityType == typeof(ClassAutomaticUpdateChecker.AdamApaxUtilityUpdateServiceProfile))
							{
								ClassAutomaticUpdateChecker.AdamApaxUtilityUpdateServiceProfile UpdateServiceProfile = null;
								if (GetUpdateServiceProfileInfo<ClassAutomaticUpdateChecker.AdamApaxUtilityUpdateServiceProfile>(updateProfileCollection, out UpdateServiceProfile))
								{
									if (UpdateServiceProfile != null)
									{
										mCommonRevisionInfo = new ClassAutomaticUpdateChecker.CommonRevisionInfo();
										// mCommonRevisionInfo becomes the same object as the
										// profile's CRevisionInfo, so the version string built
										// next is also what onlineVersion parses below.
										mCommonRevisionInfo = UpdateServiceProfile.CRevisionInfo;
										mCommonRevisionInfo.sVersion = UpdateServiceProfile.iMajor.ToString() +
																						"." + UpdateServiceProfile.iMinor.ToString() +
																						"." + UpdateServiceProfile.iBuild.ToString() +
																						"." + UpdateServiceProfile.iRevision.ToString();


										// Check if there is a newer version available
										Version nowVersion = new Version(m_VersionInfo.ToString());
										Version onlineVersion = new Version(UpdateServiceProfile.CRevisionInfo.sVersion);
										mCommonRevisionInfo.bUpdatesAvailable = false;
										if (nowVersion < onlineVersion)
										{
											mCommonRevisionInfo.bUpdatesAvailable = true;
										}
									}
								}
							}
							#endregion
							#region Get the Apax5070Module_CouplerCpuFirmware_UpdateServiceProfile
							else if (mEntityType == typeof(ClassAutomaticUpdateChecker.Apax5070Module_CouplerCpuFirmware_UpdateServiceProfile))
							{
								// The profile lookup uses the device ID and hardware type hex
								// strings from m_adamObject; only the first matching node, element
								// 0, is compared.
								ClassAutomaticUpdateChecker.Apax5070Module_CouplerCpuFirmware_UpdateServiceProfile[] UpdateServiceProfileCollection = null;
								if (GetUpdateServiceProfileInfo<ClassAutomaticUpdateChecker.Apax5070Module_CouplerCpuFirmware_UpdateServiceProfile>(updateProfileCollection, m_adamObject, out UpdateServiceProfileCollection))
								{
									if (UpdateServiceProfileCollection != null && UpdateServiceProfileCollection.Length >= 1)
									{
										mCommonRevisionInfo = new ClassAutomaticUpdateChecker.CommonRevisionInfo();
										mCommonRevisionInfo = UpdateServiceProfileCollection[0].CRevisionInfo;
										// The fields are tested in the order Major, Minor, Build,
										// Revision, each with a strict less-than, and the first
										// one where the current value is lower marks an update.
										// Equal values in every field report no update.
										if (m_iMajor < UpdateServiceProfileCollection[0].iMajor)
										{
											mCommonRevisionInfo.bUpdatesAvailable = true;
										}
										else if (m_iMinor < UpdateServiceProfileCollection[0].iMinor)
										{
											mCommonRevisionInfo.bUpdatesAvailable = true;
										}
										else if (m_iBuild < UpdateServiceProfileCollection[0].iBuild)
										{
											mCommonRevisionInfo.bUpdatesAvailable = true;
										}
										else if (m_iRevision < UpdateServiceProfileCollection[0].iRevision)
										{
											mCommonRevisionInfo.bUpdatesAvailable = true;
										}
										else
										{
											mCommonRevisionInfo.bUpdatesAvailable = false;
										}
									}
								}
							}
							#endregion
							#region Get the Apax5070Module_CouplerDspFirmware_UpdateServiceProfile
							else if (mEntityType == typeof(ClassAutomaticUpdateChecker.Apax5070Module_CouplerDspFirmware_UpdateServiceProfile))
							{
								ClassAutomaticUpdateChecker.Apax5070Module_CouplerDspFirmware_UpdateServiceProfile[] UpdateServiceProfileCollection = null;
								// Same lookup and field order as the CPU branch, applied to the
								// DSP profile type.
								if (GetUpdateServiceProfileInfo<ClassAutomaticUpdateChecker.Apax5070Module_CouplerDspFirmware_UpdateServiceProfile>(updateProfileCollection, m_adamObject, out UpdateServiceProfileCollection))
								{
									if (UpdateServiceProfileCollection != null && UpdateServiceProfileCollection.Length >= 1)
									{
										mCommonRevisionInfo = new ClassAutomaticUpdateChecker.CommonRevisionInfo();
										mCommonRevisionInfo = UpdateServiceProfileCollection[0].CRevisionInfo;
										if (m_iMajor < UpdateServiceProfileCollection[0].iMajor)
										{
											mCommonRevisionInfo.bUpdatesAvailable = true;
										}
										else if (m_iMinor < UpdateServiceProfileCollection[0].iMinor)
										{
											mCommonRevisionInfo.bUpdatesAvailable = true;
										}
										else if (m_iBuild < UpdateServiceProfileCollection[0].iBuild)
										{
											mCommonRevisionInfo.bUpdatesAvailable = true;
										}
										else if (m_iRevision < UpdateServiceProfileCollection[0].iRevision)
										{
											mCommonRevisionInfo.bUpdatesAvailable = true;
										}
										else
										{
											mCommonRevisionInfo.bUpdatesAvailable = false;
										}
									}
								}
							}
							#endregion
							#region Get the Apax5070Module_DeviceCpuFirmware_UpdateServiceProfile
							else if (mEntityType == typeof(ClassAutomaticUpdateChecker.Apax5070Module_DeviceCpuFirmware_UpdateServiceProfile))
							{
								ClassAutomaticUpdateChecker.Apax5070Module_DeviceCpuFirmware_UpdateServiceProfile[] UpdateServiceProfileCollection = null;
								// These profiles are looked up by the device ID string passed to
								// the constructor rather than by the ID bytes.
								if (GetUpdateServiceProfileInfo<ClassAutomaticUpdateChecker.Apax5070Module_DeviceCpuFirmware_UpdateServiceProfile>(updateProfileCollection, m_sDeviceId, out UpdateServiceProfileCollection))
								{
									if (UpdateServiceProfileCollection != null && UpdateServiceProfileCollection.Length >= 1)
									{
										mCommonRevisionInfo = new ClassAutomaticUpdateChecker.CommonRevisionInfo();
										mCommonRevisionInfo = UpdateServiceProfileCollection[0].CRevisionInfo;

										// The 4-digit firmware number parsed in the constructor,
										// for example 0x0102 = 258, is compared with iFwVerNo,
										// then the revision.
										if (m_iMajor < UpdateServiceProfileCollection[0].iFwVerNo)
										{
											mCommonRevisionInfo.bUpdatesAvailable = true;
										}
										else if (m_iRevision < UpdateServiceProfileCollection[0].iRevision)
										{
											mCommonRevisionInfo.bUpdatesAvailable = true;
										}
										else
										{
											mCommonRevisionInfo.bUpdatesAvailable = false;
										}
									}
								}
							}
							#endregion

							#region Get the Apax5070Module_DeviceAioFirmware_UpdateServiceProfile
							else if (mEntityType == typeof(ClassAutomaticUpdateChecker.Apax5070Module_DeviceAioFirmware_UpdateServiceProfile))
							{
								ClassAutomaticUpdateChecker.Apax5070Module_DeviceAioFirmware_UpdateServiceProfile[] UpdateServiceProfileCollection = null;
								if (GetUpdateServiceProfileInfo<ClassAutomaticUpdateChecker.Apax5070Module_DeviceAioFirmware_UpdateServiceProfile>(updateProfileCollection, m_sDeviceId, out UpdateServiceProfileCollection))
								{
									if (UpdateServiceProfileCollection != null && UpdateServiceProfileCollection.Length >= 1)
									{
										mCommonRevisionInfo = new ClassAutomaticUpdateChecker.CommonRevisionInfo();
										mCommonRevisionInfo = UpdateServiceProfileCollection[0].CRevisionInfo;//this load FileName, Downloadable URL ....

										if (m_iMajor < UpdateServiceProfileCollection[0].iFwVerNo)//comparing version XXXX.(Formatted) 
										{
											mCommonRevisionInfo.bUpdatesAvailable = true;
										}
										else if (m_iRevision < UpdateServiceProfileCollection[0].iRevision)
										{
											mCommonRevisionInfo.bUpdatesAvailable = true;
										}
										else
										{
											mCommonRevisionInfo.bUpdatesAvailable = false;
										}
									}
								}
							}
							#endregion

							#region Get the Adam6200Module_Firmware_UpdateServiceProfile
							else if (mEntityType == typeof(ClassAutomaticUpdateChecker.Adam6200Module_Firmware_UpdateServiceProfile))
							{
								ClassAutomaticUpdateChecker.Adam6200Module_Firmware_UpdateServiceProfile[] UpdateServiceProfileCollection = null;
								// This and the next two branches parse the stored firmware string
								// with ParseVersion into a prefix, a main version and a build
								// number, then compare them in that order.
								if (GetUpdateServiceProfileInfo<ClassAutomaticUpdateChecker.Adam6200Module_Firmware_UpdateServiceProfile>(updateProfileCollection, m_adamObject, out UpdateServiceProfileCollection))
								{
									if (UpdateServiceProfileCollection != null && UpdateServiceProfileCollection.Length >= 1)
									{
										string szVersionPrefix = string.Empty;
										float fMainVer = 0.0f;
										int iBuild = 0;
										mCommonRevisionInfo = new ClassAutomaticUpdateChecker.CommonRevisionInfo();
										mCommonRevisionInfo = UpdateServiceProfileCollection[0].CRevisionInfo;
										// m_sModuleFwVersion is passed by ref, so ParseVersion may
										// alter the stored string.
										Advantech.Adam.Configuration.ParseVersion(ref m_sModuleFwVersion, out szVersionPrefix, out fMainVer, out iBuild);

										// string.Compare is culture-sensitive; a profile prefix
										// that sorts after the device's prefix counts as newer,
										// before the main version is consulted.
										if (string.Compare(UpdateServiceProfileCollection[0].sPrefix, szVersionPrefix) > 0)
										{
											mCommonRevisionInfo.bUpdatesAvailable = true;
										}
										else if (fMainVer < UpdateServiceProfileCollection[0].fMainVer)
										{
											mCommonRevisionInfo.bUpdatesAvailable = true;
										}
										else if (iBuild < UpdateServiceProfileCollection[0].iBuildNum)
										{
											mCommonRevisionInfo.bUpdatesAvailable = true;
										}
										else
										{
											mCommonRevisionInfo.bUpdatesAvailable = false;
										}
									}
								}
							}
							#endregion
							#region Get the Adam6000Module_Firmware_UpdateServiceProfile
							else if (mEntityType == typeof(ClassAutomaticUpdateChecker.Adam6000Module_Firmware_UpdateServiceProfile))
							{
								ClassAutomaticUpdateChecker.Adam6000Module_Firmware_UpdateServiceProfile[] UpdateServiceProfileCollection = null;
								ClassAutomaticUpdateChecker.Adam6000Module_Firmware_UpdateServiceProfile UpdateServiceProfile = null;
								// For this family the matching nodes are narrowed further by the
								// firmware-group overload of GetUpdateServiceProfileInfo, which
								// may match none and leave the result unset.
								if (GetUpdateServiceProfileInfo<ClassAutomaticUpdateChecker.Adam6000Module_Firmware_UpdateServiceProfile>(updateProfileCollection, m_adamObject, out UpdateServiceProfileCollection))
								{
									if (UpdateServiceProfileCollection != null && UpdateServiceProfileCollection.Length >= 1)
									{
										// Picks one profile from the list using the device's
										// hardware type and firmware version bytes.
										if(this.GetUpdateServiceProfileInfo(UpdateServiceProfileCollection, m_adamObject, out UpdateServiceProfile))
										{
											string szVersionPrefix = string.Empty;
											float fMainVer = 0.0f;
											int iBuild = 0;
											mCommonRevisionInfo = new ClassAutomaticUpdateChecker.CommonRevisionInfo();
											mCommonRevisionInfo = UpdateServiceProfile.CRevisionInfo;

											Advantech.Adam.Configuration.ParseVersion(ref m_sModuleFwVersion, out szVersionPrefix, out fMainVer, out iBuild);

											if (string.Compare(UpdateServiceProfile.sPrefix, szVersionPrefix) > 0)
											{
												mCommonRevisionInfo.bUpdatesAvailable = true;
											}
											else if (fMainVer < UpdateServiceProfile.fMainVer)
											{
												mCommonRevisionInfo.bUpdatesAvailable = true;
											}
											else if (iBuild < UpdateServiceProfile.iBuildNum)
											{
												mCommonRevisionInfo.bUpdatesAvailable = true;
											}
											else
											{
												mCommonRevisionInfo.bUpdatesAvailable = false;
											}
										}
									}
								}
							}
							#endregion
							#region Get the Adam5000TCPModule_Firmware_UpdateServiceProfile
							else if (mEntityType == typeof(ClassAutomaticUpdateChecker.Adam5000TCPModule_Firmware_UpdateServiceProfile))
							{
								ClassAutomaticUpdateChecker.Adam5000TCPModule_Firmware_UpdateServiceProfile[] UpdateServiceProfileCollection = null;
								// Uses only the first node that matches the device ID and hardware
								// type.
								if (GetUpdateServiceProfileInfo<ClassAutomaticUpdateChecker.Adam5000TCPModule_Firmware_UpdateServiceProfile>(updateProfileCollection, m_adamObject, out UpdateServiceProfileCollection))
								{
									if (UpdateServiceProfileCollection != null && UpdateServiceProfileCollection.Length >= 1)
									{
										string szVersionPrefix = string.Empty;
										float fMainVer = 0.0f;
										int iBuild = 0;
										mCommonRevisionInfo = new ClassAutomaticUpdateChecker.CommonRevisionInfo();
										mCommonRevisionInfo = UpdateServiceProfileCollection[0].CRevisionInfo;
										Advantech.Adam.Configuration.ParseVersion(ref m_sModuleFwVersion, out szVersionPrefix, out fMainVer, out iBuild);

										if (string.Compare(UpdateServiceProfileCollection[0].sPrefix, szVersionPrefix) > 0)
										{
											mCommonRevisionInfo.bUpdatesAvailable = true;
										}
										else if (fMainVer < UpdateServiceProfileCollection[0].fMainVer)
										{
											mCommonRevisionInfo.bUpdatesAvailable = true;
										}
										else if (iBuild < UpdateServiceProfileCollection[0].iBuildNum)
										{
											mCommonRevisionInfo.bUpdatesAvailable = true;
										}
										else
										{
											mCommonRevisionInfo.bUpdatesAvailable = false;
										}
									}
								}
							}
							#endregion

							//Assign Values To Form Designed Variable
							Invoke(callBackUpdateRevisionInfoSafe, new object[] { mCommonRevisionInfo });

							// With no update the message stays visible, but the download button
							// and tab are hidden; with an update both flags are true, so the
							// update text and download button show.
							if (mCommonRevisionInfo.bUpdatesAvailable == false)
							{
								msgUpdatesAvailable = "No update is available.";
								Invoke(callBackUpdateCheckMsgAndTabPageCtrlSafe, new object[] { true, mCommonRevisionInfo.bUpdatesAvailable, msgUpdatesAvailable });
							}
							else
							{
								Invoke(callBackUpdateCheckMsgAndTabPageCtrlSafe, new object[] { mCommonRevisionInfo.bUpdatesAvailable, mCommonRevisionInfo.bUpdatesAvailable, msgUpdatesAvailable });
							}
						}
						catch (WebException exWeb)
						{
							// A WebException, such as a timeout or an HTTP error status, reports
							// its own message; any other failure falls to the generic connection
							// message.
							Invoke(callBackUpdateCheckMsgAndTabPageCtrlSafe, new object[] { true, false, exWeb.Message});
						}
						catch
						{
							Invoke(callBackUpdateCheckMsgAndTabPageCtrlSafe, new object[] { true, false, STR_WEB_EXCEPTION});
						}
					}
					else
					{
						Invoke(callBackUpdateCheckMsgAndTabPageCtrlSafe, new object[] { true, false, "Remote server busy , please try again." });
					}
				}
			}
			catch
			{
				Invoke(callBackUpdateCheckMsgAndTabPageCtrlSafe, new object[] { true, false, STR_WEB_EXCEPTION});
			}

			// Reached on every path, including failures, so the button and fields are always
			// re-enabled.
			Invoke(callBackToggleUiCtrlEnableSafe, new object[] { false });
		}

		/// <summary>
		/// Headless version of the application check: no controls are touched and failures are
		/// swallowed silently. Only a profile that deserializes produces a result, which goes to
		/// ReturnRevisionInfoSafe.
		/// </summary>
		private void bgWorkGetRevisionInfoExternal_DoWork(object sender, DoWorkEventArgs e)
		{
			
			string strUrl = (string)e.Argument;
			String updateProfileCollection = String.Empty;
			
			try
			{
                using (WebClientEx wc = new WebClientEx(10 * 1000))
				{
					if (!wc.IsBusy)
					{
						try
						{
							// Download our update profile XML file
							Byte[] pageData = wc.DownloadData(new Uri(strUrl));

							// Convert byte[] to string
							updateProfileCollection = System.Text.Encoding.UTF8.GetString(pageData);

							// Get the ClassAutomaticUpdateChecker.AdamApaxUtilityUpdateServiceProfile
							ClassAutomaticUpdateChecker.AdamApaxUtilityUpdateServiceProfile UpdateServiceProfile = null;
							// The result is a new CommonRevisionInfo with only the version string,
							// URL, file name and notes copied, so bUpdatesAvailable is the only
							// field set later.
							if (GetUpdateServiceProfileInfo<ClassAutomaticUpdateChecker.AdamApaxUtilityUpdateServiceProfile>(updateProfileCollection, out UpdateServiceProfile))
							{
								mCommonRevisionInfo = new ClassAutomaticUpdateChecker.CommonRevisionInfo();
								mCommonRevisionInfo.sVersion = UpdateServiceProfile.iMajor.ToString() +
																				"." + UpdateServiceProfile.iMinor.ToString() +
																				"." + UpdateServiceProfile.iBuild.ToString() +
																				"." + UpdateServiceProfile.iRevision.ToString();

								// lFileSize is not copied, so wc_DownloadCompleted's size check
								// would compare against the default value if this result were used
								// to download here.
								mCommonRevisionInfo.sDownloadURL = UpdateServiceProfile.CRevisionInfo.sDownloadURL;
								mCommonRevisionInfo.sFileName = UpdateServiceProfile.CRevisionInfo.sFileName;
								mCommonRevisionInfo.sRevisionInfo = UpdateServiceProfile.CRevisionInfo.sRevisionInfo;

								// Check if there is a newer version available
								if (m_VersionInfo.Major < UpdateServiceProfile.iMajor)
								{
									// Only Major, Minor and Build are tested here, each with a
									// strict less-than in turn; Revision is not compared in this
									// path.
									mCommonRevisionInfo.bUpdatesAvailable = true;
								}
								else if (m_VersionInfo.Minor < UpdateServiceProfile.iMinor)
								{
									mCommonRevisionInfo.bUpdatesAvailable = true;
								}
								else if (m_VersionInfo.Build < UpdateServiceProfile.iBuild)
								{
									mCommonRevisionInfo.bUpdatesAvailable = true;
								}
								else
								{
									mCommonRevisionInfo.bUpdatesAvailable = false;
								}

								//Send Parameter to parent form
								ReturnRevisionInfoSafe(mCommonRevisionInfo);
							}
						}
						catch
						{

						}
					}
				}
			}
			catch
			{

			}
		}

		/// <summary>
		/// Runs on the UI thread through Invoke. A successful download records completion and
		/// closes the form; an aborted one leaves the form open with the flag false.
		/// </summary>
		private void DownloadComplete(bool bCancelled)
		{
			if (bCancelled == true)
			{
				MessageBox.Show("Download aborted", "Aborted", MessageBoxButtons.OK, MessageBoxIcon.Information);
				m_bDownloadComplete = false;
			}
			else
			{
				MessageBox.Show("Successfully downloaded!", "All OK", MessageBoxButtons.OK, MessageBoxIcon.Information);
				m_bDownloadComplete = true;
				this.Close();
			}
		}

		/// <summary>
		/// Shows whole kilobytes only, because the division by 1024 is done in integers before the
		/// cast: 1536 bytes shows "1 KB". iPercent must fall within the progress bar's range, or
		/// setting Value throws.
		/// </summary>
		private void DownloadStatus(long lFileLen, int iFilePosition, int iPercent)
		{
			txtFileSize.Text = Math.Round((double)(lFileLen / 1024), 2).ToString() + " KB";
			progressBar1.Value = iPercent;
			labDownloadedPercent.Text = "Downloaded " + Math.Round((double)(iFilePosition / 1024), 2).ToString() + " " + "KB" + " of " + Math.Round((double)(lFileLen / 1024), 2).ToString() + "KB" + " (" + progressBar1.Value + "%)";
		}

		/// <summary>
		/// true puts the form in the busy state, disabling the URL field and both action buttons
		/// and enabling Cancel; false reverses each setting.
		/// </summary>
		private void ToggleUiCtrlEnable(bool bToggle)
		{
			txtFileToDw.Enabled = !bToggle;
			btnCheckForUpdate.Enabled = !bToggle;
			btnUpdateApp.Enabled = !bToggle;
			labDownloadedPercent.Visible = bToggle;
			btnCancel.Enabled = bToggle;
		}

		/// <summary>
		/// Sets the status label and the download button's visibility. Hiding the download also
		/// removes tabPageUpdateUtility from tcUpdater; a later true argument shows the button but
		/// does not restore the tab.
		/// </summary>
		private void UpdateCheckMsgAndTabPageCtrl(bool bShowMsg, bool bShowTabDownload, String sMsg)
		{
			labConnectStatus.Visible = bShowMsg;
			btnUpdateApp.Visible = bShowTabDownload;
			labConnectStatus.Text = sMsg;
            // The Contains check makes repeated calls harmless once the tab is gone.
            if (!bShowTabDownload && tcUpdater.Controls.Contains(tabPageUpdateUtility))
            {
                tcUpdater.Controls.Remove(tabPageUpdateUtility);
            }
		}

		/// <summary>
		/// A non-null result fills the version, bullet list, URL and file name and grows the form;
		/// null clears those fields and the download status, and shrinks the form. With the
		/// designer's 238-pixel tab control the step is 253 pixels.
		/// </summary>
		private void UpdateRevisionInfo(ClassAutomaticUpdateChecker.CommonRevisionInfo commonRevisionInfo)
		{
			if (commonRevisionInfo != null)
			{
				txtRecentReleaseNo.Text = commonRevisionInfo.sVersion;
				richTxtRevisionInfo.Text = String.Empty;
				// sRevisionInfo is a sequence of string arrays; every string in every array
				// becomes its own bullet followed by a blank line.
				foreach (String[] infoDetail in commonRevisionInfo.sRevisionInfo)
				{
					foreach (String infoDetailItem in infoDetail)
					{
						richTxtRevisionInfo.AppendText(" * " + infoDetailItem + "\n\n");
					}
				}
				txtFileToDw.Text = commonRevisionInfo.sDownloadURL;
				m_sRevisionFileName = commonRevisionInfo.sFileName;
				// Grows only while the form is shorter than the tab control, so two non-null
				// results in a row change the height once.
				if (this.Height < tcUpdater.Height)
				{
					this.Height += tcUpdater.Height + 15;
				}
			}
			else
			{
				txtRecentReleaseNo.Text = String.Empty;
				richTxtRevisionInfo.Text = String.Empty;
				txtSavePath.Text = String.Empty;
				txtFileSize.Text = String.Empty;
				progressBar1.Value = 0;
				// Shrinks only while the form is taller than the tab control; paired with the
				// growth step above, the height moves between two sizes.
				if (this.Height > tcUpdater.Height)
				{
					this.Height -= tcUpdater.Height + 15;
				}
			}
		}

		/// <summary>
		/// Stores the checkbox state as "TRUE" or "FALSE"; the result of the write is ignored. It
		/// also fires when CheckAutomaticUpdateRegistrySetting changes Checked.
		/// </summary>
		private void cbxAutoCheckUpdate_CheckedChanged(object sender, EventArgs e)
		{
			if (cbxAutoCheckUpdate.Checked == true)
			{
				ClassBasicFcn.SetRegistryKeyContext(STR_AUTOUPDATE_REGISTRY, STR_REGISTRY_KEY_ITEM, "TRUE");
			}
			else
			{
				ClassBasicFcn.SetRegistryKeyContext(STR_AUTOUPDATE_REGISTRY, STR_REGISTRY_KEY_ITEM, "FALSE");
			}
		}

		//Get UpdateServiceProfile By Device Id info from xml url
		private bool GetUpdateServiceProfileInfo<EntityType>(string i_sXmlUpdateServiceProfileMsg, String i_sDeviceId, out EntityType[] o_UpdateServiceProfileCollection)
				where EntityType : class
		{
			// Returns every node under the root whose element name equals EntityType's Name and
			// whose SupportModule attribute contains i_sDeviceId, each deserialized to EntityType.
			// No match gives an empty array and true. Any parse or deserialization failure gives
			// false, and the output may then be a partly filled array.
			bool bResult = true;
			o_UpdateServiceProfileCollection = null;
			EntityType UpdateServiceProfile;
			Type tEntityType = typeof(EntityType);
			XmlSerializer UpdateServiceProfileSerializer;
			System.IO.Stream streamFile = new MemoryStream();
			string szTagUpdateServiceResponse = "<UpdateInformation ";
			string szTagUpdateServiceResponseReplaced = "";

			// Removes each occurrence of the literal text "<UpdateInformation " before parsing,
			// with a two-second timeout. This runs outside the try, so a
			// RegexMatchTimeoutException reaches the caller instead of returning false.
			i_sXmlUpdateServiceProfileMsg = System.Text.RegularExpressions.Regex.Replace(i_sXmlUpdateServiceProfileMsg, szTagUpdateServiceResponse, szTagUpdateServiceResponseReplaced, System.Text.RegularExpressions.RegexOptions.None, TimeSpan.FromSeconds(2));

			// For EntityType named T and device ID "5070", the path becomes
			// /UpdateInformation/T[contains(@SupportModule, '5070')].
			string strPath = STR_XML_PATH_ENTITY_MODULE;
			strPath = strPath.Replace(STR_TOKEN_TARGET_ENTITY, tEntityType.Name);
			strPath = strPath.Replace(STR_TOKEN_TARGET_SUPPORTMODULE, i_sDeviceId);

			try
			{
				UpdateServiceProfileSerializer = new XmlSerializer(typeof(EntityType));

				//Read string to xml
				using (XmlReader xmlRead = XmlReader.Create(new StringReader(i_sXmlUpdateServiceProfileMsg))) 
				{
					XmlDocument m_doc = new XmlDocument();
					m_doc.Load(xmlRead);
					//Replace XmlDocument To Stream
					XmlNodeList nodeList = m_doc.SelectNodes(strPath);
					// Sized to the node count before the loop, so an exception in the middle
					// leaves later entries null.
					o_UpdateServiceProfileCollection = new EntityType[nodeList.Count];
					for (int iIndex = 0; iIndex < nodeList.Count; iIndex++)
					{
						// Each node's OuterXml is deserialized alone, so its element name must be
						// the root name the XmlSerializer for EntityType expects.
						streamFile = new MemoryStream(System.Text.Encoding.UTF8.GetBytes(nodeList[iIndex].OuterXml));
						//Deserialize Read Stream And Map To Entity
						UpdateServiceProfile = (EntityType)UpdateServiceProfileSerializer.Deserialize(streamFile);
						o_UpdateServiceProfileCollection[iIndex] = UpdateServiceProfile;
						streamFile.Close();
					}
				}
			}
			catch (Exception)
			{
				bResult = false;
			}
			finally
			{
				// Forces a full garbage collection on every call, whether it succeeded or failed.
				GC.Collect();
			}
			return bResult;
		}

		//Get UpdateServiceProfile info from xml url
		private bool GetUpdateServiceProfileInfo<EntityType>(string i_sXmlUpdateServiceProfileMsg, out EntityType o_UpdateServiceProfile) where EntityType : class
		{
			// Deserializes the first node at /UpdateInformation/ followed by EntityType's Name. A
			// missing node makes SelectSingleNode return null, which throws into the catch, so the
			// method returns false with the output left null.
			bool bResult = true;
			o_UpdateServiceProfile = default(EntityType);
			Type tEntityType = typeof(EntityType);
			XmlSerializer UpdateServiceProfileSerializer;
			System.IO.Stream streamFile = new MemoryStream();
			string szTagUpdateServiceResponse = "<UpdateInformation ";
			string szTagUpdateServiceResponseReplaced = "";

			i_sXmlUpdateServiceProfileMsg = System.Text.RegularExpressions.Regex.Replace(i_sXmlUpdateServiceProfileMsg, szTagUpdateServiceResponse, szTagUpdateServiceResponseReplaced, System.Text.RegularExpressions.RegexOptions.None, TimeSpan.FromSeconds(2));

			string strPath = STR_XML_PATH_ENTITY;
			strPath = strPath.Replace(STR_TOKEN_TARGET_ENTITY, tEntityType.Name);

			try
			{
				UpdateServiceProfileSerializer = new XmlSerializer(typeof(EntityType));

				//Read string to xml
				using (XmlReader xmlRead = XmlReader.Create(new StringReader(i_sXmlUpdateServiceProfileMsg)))
				{
					// The document loads the edited text, so the XPath sees the XML as it stands
					// after the removal step.
					XmlDocument m_doc = new XmlDocument();
					m_doc.Load(xmlRead);
					//Replace XmlDocument To Stream
					streamFile = new MemoryStream(System.Text.Encoding.UTF8.GetBytes(m_doc.SelectSingleNode(strPath).OuterXml));
					//Deserialize Read Stream And Map To Entity
					o_UpdateServiceProfile = (EntityType)UpdateServiceProfileSerializer.Deserialize(streamFile);
				}
			}
			catch (Exception)
			{
				bResult = false;
			}
			finally
			{
				GC.Collect();
			}
			return bResult;
		}

		//Get UpdateServiceProfile By adam ID and HardwareType info from xml url
		private bool GetUpdateServiceProfileInfo<EntityType>(string i_sXmlUpdateServiceProfileMsg, Advantech.Adam.AdamInformation i_adamObj, out EntityType[] o_UpdateServiceProfileCollection)
				where EntityType : class
		{
			// Like the device ID overload, but the SupportModule and HardwareType strings come
			// from the first two bytes of the device's DeviceID and HardwareType arrays, and both
			// must be contained in the node's attributes.
			bool bResult = true;
			o_UpdateServiceProfileCollection = null;
			EntityType UpdateServiceProfile;
			Type tEntityType = typeof(EntityType);
			XmlSerializer UpdateServiceProfileSerializer;
			System.IO.Stream streamFile = new MemoryStream();
			// "X02" gives two uppercase hex digits per byte, so DeviceID bytes 0x50 0x70 give
			// "5070" and HardwareType bytes 0x00 0x64 give "0064".
			string strSupportModuleString = i_adamObj.DeviceID[0].ToString("X02") + i_adamObj.DeviceID[1].ToString("X02");
			string strHardwareTypeString = i_adamObj.HardwareType[0].ToString("X02") + i_adamObj.HardwareType[1].ToString("X02");
			string szTagUpdateServiceResponse = "<UpdateInformation ";
			string szTagUpdateServiceResponseReplaced = "";

			// As in the other overloads, a regex timeout here escapes to the caller, because it
			// runs before the try.
			i_sXmlUpdateServiceProfileMsg = System.Text.RegularExpressions.Regex.Replace(i_sXmlUpdateServiceProfileMsg, szTagUpdateServiceResponse, szTagUpdateServiceResponseReplaced, System.Text.RegularExpressions.RegexOptions.None, TimeSpan.FromSeconds(2));

			string strPath = STR_XML_PATH_ENTITY_MODULE_HARDWARE;
			strPath = strPath.Replace(STR_TOKEN_TARGET_ENTITY, tEntityType.Name);
			strPath = strPath.Replace(STR_TOKEN_TARGET_SUPPORTMODULE, strSupportModuleString);
			strPath = strPath.Replace(STR_TOKEN_TARGET_HARDWARETYPE, strHardwareTypeString);

			try
			{
				UpdateServiceProfileSerializer = new XmlSerializer(typeof(EntityType));

				//Read string to xml
				using (XmlReader xmlRead = XmlReader.Create(new StringReader(i_sXmlUpdateServiceProfileMsg)))
				{
					XmlDocument m_doc = new XmlDocument();
					m_doc.Load(xmlRead);
					//Replace XmlDocument To Stream
					XmlNodeList nodeList = m_doc.SelectNodes(strPath);
					// An empty node list yields an empty array and true; callers check Length
					// before reading element 0.
					o_UpdateServiceProfileCollection = new EntityType[nodeList.Count];
					for (int iIndex = 0; iIndex < nodeList.Count; iIndex++)
					{
						streamFile = new MemoryStream(System.Text.Encoding.UTF8.GetBytes(nodeList[iIndex].OuterXml));
						//Deserialize Read Stream And Map To Entity
						UpdateServiceProfile = (EntityType)UpdateServiceProfileSerializer.Deserialize(streamFile);
						o_UpdateServiceProfileCollection[iIndex] = UpdateServiceProfile;
						streamFile.Close();
					}
				}
			}
			catch (Exception)
			{
				bResult = false;
			}
			finally
			{
				GC.Collect();
			}
			return bResult;
		}

		//Get UpdateServiceProfile By adam ID and HardwareType info from xml url
		private bool GetUpdateServiceProfileInfo(ClassAutomaticUpdateChecker.Adam6000Module_Firmware_UpdateServiceProfile[] i_Adam6000Module_Firmware_UpdateServiceProfileAry, Advantech.Adam.AdamInformation i_AdamObj, out ClassAutomaticUpdateChecker.Adam6000Module_Firmware_UpdateServiceProfile o_Adam6000Module_Firmware_UpdateServiceProfile)
		{
			// Picks one profile from the deserialized list. For hardware type "0064" with more
			// than one profile, it takes the first profile in the device's firmware group and
			// returns false if none qualifies. Otherwise it returns element 0, so the array must
			// not be empty.
			bool bResult = false;
			o_Adam6000Module_Firmware_UpdateServiceProfile = null;

			// The hardware bytes are formatted as in the XPath overload, so bytes 0x00 0x64 give
			// "0064".
			if ((i_AdamObj.HardwareType[0].ToString("X02") + i_AdamObj.HardwareType[1].ToString("X02")) == "0064" && i_Adam6000Module_Firmware_UpdateServiceProfileAry.Length > 1)
			{
				foreach (ClassAutomaticUpdateChecker.Adam6000Module_Firmware_UpdateServiceProfile temp in i_Adam6000Module_Firmware_UpdateServiceProfileAry)
				{
					// A device whose second firmware byte is at least the threshold takes the
					// first profile whose byte is not lower than its own: device 6 with profiles
					// 4, 6, 7 skips 4 and picks 6.
					if (i_AdamObj.FwVer[1] >=  m_NewAdam6000FwVer)//New adam 6000 firmware version
					{
						//Filt Adam FML 6000 Firmware version to get FML firmware
						if (temp.CDeviceInfo.byFirmwareVersion[1] < i_AdamObj.FwVer[1])
						{
							continue;
						}
					}
					else//Old adam 6000 firmware version
					{
						//Filt Old adam 6000 Firmware version to get Old adam 6000 firmware
						if (temp.CDeviceInfo.byFirmwareVersion[1] >= m_NewAdam6000FwVer)
						{
							// A device below the threshold skips every profile at or above it:
							// device 3 with profiles 5, 4 skips 5 and picks 4.
							continue;
						}
					}
					bResult = true;
					o_Adam6000Module_Firmware_UpdateServiceProfile = temp;
					break;
				}

			}
			else
			{
				// A single profile, or any other hardware type, uses element 0 without filtering.
				bResult = true;
				o_Adam6000Module_Firmware_UpdateServiceProfile = i_Adam6000Module_Firmware_UpdateServiceProfileAry[0];
			}

			return bResult;
		}

		/// <summary>
		/// Invoke receives arguments as an object array whose order and types must match this
		/// signature: show message, show download, text.
		/// </summary>
		private delegate void UpdateCheckMsgAndTabPageCtrlSafe(bool bShowMsg, bool  bShowTabDownload, String szMsg);
		private delegate void UpdateRevisionInfoSafe(ClassAutomaticUpdateChecker.CommonRevisionInfo revisionInfo);
        /// <summary>
        ///		We use 'EventHandler_ReturnRevisionInfoSafe' to pass the revision info to the caller outside this form.
        /// </summary>
		public delegate void EventHandler_ReturnRevisionInfoSafe(ClassAutomaticUpdateChecker.CommonRevisionInfo commonRevisionInfo);
		/// <summary>
		/// true means the download was aborted or failed; false means it completed.
		/// </summary>
		private delegate void DownloadCompleteSafe(bool bCancelled);
		/// <summary>
		/// File length, bytes written so far and percentage, in the order
		/// bgWorkDownloadInternal_DoWork packs them.
		/// </summary>
		private delegate void DownloadStatusSafe(Int64 longFileLen, int iFilePosition, int iPercent);
		/// <summary>
		/// true selects the busy state in ToggleUiCtrlEnable.
		/// </summary>
		private delegate void ToggleUiCtrlEnableSafe(bool bToggle);

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Disposes the designer's container only during explicit disposal; the base Form then
			// releases its controls.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormCheckUpToDate));
            this.label3 = new System.Windows.Forms.Label();
            this.txtFileSize = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.labStatusFileSize = new System.Windows.Forms.Label();
            this.txtFileToDw = new System.Windows.Forms.TextBox();
            this.labSaveTo = new System.Windows.Forms.Label();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.labConnectStatus = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.txtSavePath = new System.Windows.Forms.TextBox();
            this.flPanelDownloadStatus = new System.Windows.Forms.FlowLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.labDownloadedPercent = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.bgWorkGetRevisionInfoInternal = new System.ComponentModel.BackgroundWorker();
            this.tabPageUpdateUtility = new System.Windows.Forms.TabPage();
            this.tabPageRevisionInfo = new System.Windows.Forms.TabPage();
            this.richTxtRevisionInfo = new System.Windows.Forms.RichTextBox();
            this.btnUpdateApp = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.tcUpdater = new System.Windows.Forms.TabControl();
            this.txtCurrentVersionNo = new System.Windows.Forms.TextBox();
            this.txtRecentReleaseNo = new System.Windows.Forms.TextBox();
            this.bgWorkDownloadInternal = new System.ComponentModel.BackgroundWorker();
            this.flowLayoutPanelTabCtrl = new System.Windows.Forms.FlowLayoutPanel();
            this.btnCheckForUpdate = new System.Windows.Forms.Button();
            this.flPanelUpdater = new System.Windows.Forms.FlowLayoutPanel();
            this.tbPanelVersionNoINfo = new System.Windows.Forms.TableLayoutPanel();
            this.cbxAutoCheckUpdate = new System.Windows.Forms.CheckBox();
            this.bgWorkGetRevisionInfoExternal = new System.ComponentModel.BackgroundWorker();
            this.flowLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.flPanelDownloadStatus.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.tabPageUpdateUtility.SuspendLayout();
            this.tabPageRevisionInfo.SuspendLayout();
            this.tcUpdater.SuspendLayout();
            this.flowLayoutPanelTabCtrl.SuspendLayout();
            this.flPanelUpdater.SuspendLayout();
            this.tbPanelVersionNoINfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(3, 10);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(94, 14);
            this.label3.TabIndex = 3;
            this.label3.Text = "File to download : ";
            // 
            // txtFileSize
            // 
            this.txtFileSize.BackColor = System.Drawing.Color.White;
            this.txtFileSize.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtFileSize.Location = new System.Drawing.Point(103, 73);
            this.txtFileSize.Name = "txtFileSize";
            this.txtFileSize.ReadOnly = true;
            this.txtFileSize.Size = new System.Drawing.Size(434, 20);
            this.txtFileSize.TabIndex = 5;
            this.txtFileSize.TabStop = false;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 46);
            this.label2.Name = "label2";
            this.label2.Padding = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.label2.Size = new System.Drawing.Size(109, 14);
            this.label2.TabIndex = 2;
            this.label2.Text = "New Version:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labStatusFileSize
            // 
            this.labStatusFileSize.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labStatusFileSize.AutoSize = true;
            this.labStatusFileSize.Location = new System.Drawing.Point(3, 80);
            this.labStatusFileSize.Name = "labStatusFileSize";
            this.labStatusFileSize.Size = new System.Drawing.Size(94, 14);
            this.labStatusFileSize.TabIndex = 1;
            this.labStatusFileSize.Text = "File Size : ";
            // 
            // txtFileToDw
            // 
            this.txtFileToDw.BackColor = System.Drawing.Color.White;
            this.txtFileToDw.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtFileToDw.Location = new System.Drawing.Point(103, 3);
            this.txtFileToDw.Name = "txtFileToDw";
            this.txtFileToDw.Size = new System.Drawing.Size(434, 20);
            this.txtFileToDw.TabIndex = 4;
            this.txtFileToDw.TabStop = false;
            // 
            // labSaveTo
            // 
            this.labSaveTo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labSaveTo.AutoSize = true;
            this.labSaveTo.Location = new System.Drawing.Point(3, 45);
            this.labSaveTo.Name = "labSaveTo";
            this.labSaveTo.Size = new System.Drawing.Size(94, 14);
            this.labSaveTo.TabIndex = 0;
            this.labSaveTo.Text = "Save To :";
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.labConnectStatus);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(3, 3);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(559, 47);
            this.flowLayoutPanel1.TabIndex = 8;
            // 
            // labConnectStatus
            // 
            this.labConnectStatus.AutoSize = true;
            this.labConnectStatus.Location = new System.Drawing.Point(3, 0);
            this.labConnectStatus.Name = "labConnectStatus";
            this.labConnectStatus.Padding = new System.Windows.Forms.Padding(3, 6, 0, 0);
            this.labConnectStatus.Size = new System.Drawing.Size(41, 20);
            this.labConnectStatus.TabIndex = 0;
            this.labConnectStatus.Text = "Status";
            this.labConnectStatus.Visible = false;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.label3, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.txtFileSize, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.labStatusFileSize, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.txtFileToDw, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.labSaveTo, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.txtSavePath, 1, 1);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(6, 7);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(540, 105);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // txtSavePath
            // 
            this.txtSavePath.BackColor = System.Drawing.Color.White;
            this.txtSavePath.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtSavePath.Location = new System.Drawing.Point(103, 38);
            this.txtSavePath.Name = "txtSavePath";
            this.txtSavePath.ReadOnly = true;
            this.txtSavePath.Size = new System.Drawing.Size(434, 20);
            this.txtSavePath.TabIndex = 2;
            this.txtSavePath.TabStop = false;
            // 
            // flPanelDownloadStatus
            // 
            this.flPanelDownloadStatus.Controls.Add(this.tableLayoutPanel2);
            this.flPanelDownloadStatus.Controls.Add(this.tableLayoutPanel4);
            this.flPanelDownloadStatus.Location = new System.Drawing.Point(3, 119);
            this.flPanelDownloadStatus.Name = "flPanelDownloadStatus";
            this.flPanelDownloadStatus.Size = new System.Drawing.Size(550, 83);
            this.flPanelDownloadStatus.TabIndex = 8;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.progressBar1, 0, 0);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(544, 35);
            this.tableLayoutPanel2.TabIndex = 1;
            // 
            // progressBar1
            // 
            this.progressBar1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.progressBar1.Location = new System.Drawing.Point(3, 3);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(538, 29);
            this.progressBar1.TabIndex = 1;
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 2;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel4.Controls.Add(this.flowLayoutPanel2, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.btnCancel, 1, 0);
            this.tableLayoutPanel4.Location = new System.Drawing.Point(3, 44);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 1;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 41F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(544, 41);
            this.tableLayoutPanel4.TabIndex = 2;
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.Controls.Add(this.labDownloadedPercent);
            this.flowLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel2.Location = new System.Drawing.Point(3, 3);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new System.Drawing.Size(458, 35);
            this.flowLayoutPanel2.TabIndex = 0;
            // 
            // labDownloadedPercent
            // 
            this.labDownloadedPercent.AutoSize = true;
            this.labDownloadedPercent.Location = new System.Drawing.Point(3, 0);
            this.labDownloadedPercent.Name = "labDownloadedPercent";
            this.labDownloadedPercent.Padding = new System.Windows.Forms.Padding(0, 6, 0, 0);
            this.labDownloadedPercent.Size = new System.Drawing.Size(68, 20);
            this.labDownloadedPercent.TabIndex = 2;
            this.labDownloadedPercent.Text = "Downloaded";
            this.labDownloadedPercent.Visible = false;
            // 
            // btnCancel
            // 
            this.btnCancel.Enabled = false;
            this.btnCancel.Location = new System.Drawing.Point(467, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(74, 27);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // bgWorkGetRevisionInfoInternal
            // 
            this.bgWorkGetRevisionInfoInternal.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgWorkGetRevisionInfoInternal_DoWork);
            // 
            // tabPageUpdateUtility
            // 
            this.tabPageUpdateUtility.Controls.Add(this.tableLayoutPanel1);
            this.tabPageUpdateUtility.Controls.Add(this.flPanelDownloadStatus);
            this.tabPageUpdateUtility.Location = new System.Drawing.Point(4, 22);
            this.tabPageUpdateUtility.Name = "tabPageUpdateUtility";
            this.tabPageUpdateUtility.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageUpdateUtility.Size = new System.Drawing.Size(552, 212);
            this.tabPageUpdateUtility.TabIndex = 1;
            this.tabPageUpdateUtility.Text = "Update Utility";
            this.tabPageUpdateUtility.UseVisualStyleBackColor = true;
            // 
            // tabPageRevisionInfo
            // 
            this.tabPageRevisionInfo.Controls.Add(this.richTxtRevisionInfo);
            this.tabPageRevisionInfo.Location = new System.Drawing.Point(4, 23);
            this.tabPageRevisionInfo.Name = "tabPageRevisionInfo";
            this.tabPageRevisionInfo.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageRevisionInfo.Size = new System.Drawing.Size(552, 211);
            this.tabPageRevisionInfo.TabIndex = 0;
            this.tabPageRevisionInfo.Text = "New Version Information";
            this.tabPageRevisionInfo.UseVisualStyleBackColor = true;
            // 
            // richTxtRevisionInfo
            // 
            this.richTxtRevisionInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTxtRevisionInfo.Location = new System.Drawing.Point(3, 3);
            this.richTxtRevisionInfo.Name = "richTxtRevisionInfo";
            this.richTxtRevisionInfo.ReadOnly = true;
            this.richTxtRevisionInfo.Size = new System.Drawing.Size(546, 205);
            this.richTxtRevisionInfo.TabIndex = 5;
            this.richTxtRevisionInfo.TabStop = false;
            this.richTxtRevisionInfo.Text = "";
            // 
            // btnUpdateApp
            // 
            this.btnUpdateApp.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnUpdateApp.Location = new System.Drawing.Point(441, 40);
            this.btnUpdateApp.Margin = new System.Windows.Forms.Padding(3, 3, 5, 3);
            this.btnUpdateApp.Name = "btnUpdateApp";
            this.btnUpdateApp.Size = new System.Drawing.Size(121, 27);
            this.btnUpdateApp.TabIndex = 1;
            this.btnUpdateApp.Text = "Download Application";
            this.btnUpdateApp.UseVisualStyleBackColor = true;
            this.btnUpdateApp.Visible = false;
            this.btnUpdateApp.Click += new System.EventHandler(this.btnUpdateApp_Click);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 10);
            this.label1.Name = "label1";
            this.label1.Padding = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.label1.Size = new System.Drawing.Size(109, 14);
            this.label1.TabIndex = 0;
            this.label1.Text = "Current Version:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tcUpdater
            // 
            this.tcUpdater.Controls.Add(this.tabPageRevisionInfo);
            this.tcUpdater.Controls.Add(this.tabPageUpdateUtility);
            this.tcUpdater.Location = new System.Drawing.Point(3, 56);
            this.tcUpdater.Name = "tcUpdater";
            this.tcUpdater.SelectedIndex = 0;
            this.tcUpdater.Size = new System.Drawing.Size(560, 238);
            this.tcUpdater.TabIndex = 0;
            // 
            // txtCurrentVersionNo
            // 
            this.txtCurrentVersionNo.BackColor = System.Drawing.Color.White;
            this.txtCurrentVersionNo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCurrentVersionNo.Font = new System.Drawing.Font("Arial", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.txtCurrentVersionNo.Location = new System.Drawing.Point(118, 3);
            this.txtCurrentVersionNo.Name = "txtCurrentVersionNo";
            this.txtCurrentVersionNo.ReadOnly = true;
            this.txtCurrentVersionNo.Size = new System.Drawing.Size(74, 21);
            this.txtCurrentVersionNo.TabIndex = 1;
            this.txtCurrentVersionNo.TabStop = false;
            // 
            // txtRecentReleaseNo
            // 
            this.txtRecentReleaseNo.BackColor = System.Drawing.Color.White;
            this.txtRecentReleaseNo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRecentReleaseNo.Font = new System.Drawing.Font("Arial", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.txtRecentReleaseNo.Location = new System.Drawing.Point(118, 38);
            this.txtRecentReleaseNo.Name = "txtRecentReleaseNo";
            this.txtRecentReleaseNo.ReadOnly = true;
            this.txtRecentReleaseNo.Size = new System.Drawing.Size(74, 21);
            this.txtRecentReleaseNo.TabIndex = 3;
            this.txtRecentReleaseNo.TabStop = false;
            // 
            // bgWorkDownloadInternal
            // 
            this.bgWorkDownloadInternal.WorkerReportsProgress = true;
            this.bgWorkDownloadInternal.WorkerSupportsCancellation = true;
            this.bgWorkDownloadInternal.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgWorkDownloadInternal_DoWork);
            // 
            // flowLayoutPanelTabCtrl
            // 
            this.flowLayoutPanelTabCtrl.Controls.Add(this.flowLayoutPanel1);
            this.flowLayoutPanelTabCtrl.Controls.Add(this.tcUpdater);
            this.flowLayoutPanelTabCtrl.Location = new System.Drawing.Point(3, 87);
            this.flowLayoutPanelTabCtrl.Name = "flowLayoutPanelTabCtrl";
            this.flowLayoutPanelTabCtrl.Size = new System.Drawing.Size(567, 299);
            this.flowLayoutPanelTabCtrl.TabIndex = 6;
            // 
            // btnCheckForUpdate
            // 
            this.btnCheckForUpdate.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnCheckForUpdate.Location = new System.Drawing.Point(441, 4);
            this.btnCheckForUpdate.Margin = new System.Windows.Forms.Padding(3, 3, 5, 3);
            this.btnCheckForUpdate.Name = "btnCheckForUpdate";
            this.btnCheckForUpdate.Size = new System.Drawing.Size(121, 27);
            this.btnCheckForUpdate.TabIndex = 3;
            this.btnCheckForUpdate.Text = "Check For Update";
            this.btnCheckForUpdate.UseVisualStyleBackColor = true;
            this.btnCheckForUpdate.Visible = false;
            this.btnCheckForUpdate.Click += new System.EventHandler(this.btnCheckForUpdate_Click);
            // 
            // flPanelUpdater
            // 
            this.flPanelUpdater.Controls.Add(this.tbPanelVersionNoINfo);
            this.flPanelUpdater.Controls.Add(this.flowLayoutPanelTabCtrl);
            this.flPanelUpdater.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flPanelUpdater.Location = new System.Drawing.Point(0, 0);
            this.flPanelUpdater.Name = "flPanelUpdater";
            this.flPanelUpdater.Size = new System.Drawing.Size(570, 399);
            this.flPanelUpdater.TabIndex = 2;
            // 
            // tbPanelVersionNoINfo
            // 
            this.tbPanelVersionNoINfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbPanelVersionNoINfo.ColumnCount = 4;
            this.tbPanelVersionNoINfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 115F));
            this.tbPanelVersionNoINfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tbPanelVersionNoINfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tbPanelVersionNoINfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 130F));
            this.tbPanelVersionNoINfo.Controls.Add(this.btnUpdateApp, 3, 1);
            this.tbPanelVersionNoINfo.Controls.Add(this.btnCheckForUpdate, 3, 0);
            this.tbPanelVersionNoINfo.Controls.Add(this.label1, 0, 0);
            this.tbPanelVersionNoINfo.Controls.Add(this.label2, 0, 1);
            this.tbPanelVersionNoINfo.Controls.Add(this.txtCurrentVersionNo, 1, 0);
            this.tbPanelVersionNoINfo.Controls.Add(this.txtRecentReleaseNo, 1, 1);
            this.tbPanelVersionNoINfo.Controls.Add(this.cbxAutoCheckUpdate, 2, 0);
            this.tbPanelVersionNoINfo.Location = new System.Drawing.Point(3, 9);
            this.tbPanelVersionNoINfo.Margin = new System.Windows.Forms.Padding(3, 9, 3, 3);
            this.tbPanelVersionNoINfo.Name = "tbPanelVersionNoINfo";
            this.tbPanelVersionNoINfo.RowCount = 2;
            this.tbPanelVersionNoINfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tbPanelVersionNoINfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tbPanelVersionNoINfo.Size = new System.Drawing.Size(567, 72);
            this.tbPanelVersionNoINfo.TabIndex = 7;
            // 
            // cbxAutoCheckUpdate
            // 
            this.cbxAutoCheckUpdate.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.cbxAutoCheckUpdate.AutoSize = true;
            this.cbxAutoCheckUpdate.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbxAutoCheckUpdate.Location = new System.Drawing.Point(253, 8);
            this.cbxAutoCheckUpdate.Name = "cbxAutoCheckUpdate";
            this.cbxAutoCheckUpdate.Size = new System.Drawing.Size(181, 18);
            this.cbxAutoCheckUpdate.TabIndex = 4;
            this.cbxAutoCheckUpdate.Text = "Automatically check for updates";
            this.cbxAutoCheckUpdate.UseVisualStyleBackColor = true;
            this.cbxAutoCheckUpdate.Visible = false;
            this.cbxAutoCheckUpdate.CheckedChanged += new System.EventHandler(this.cbxAutoCheckUpdate_CheckedChanged);
            // 
            // bgWorkGetRevisionInfoExternal
            // 
            this.bgWorkGetRevisionInfoExternal.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgWorkGetRevisionInfoExternal_DoWork);
            // 
            // FormCheckUpToDate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(570, 399);
            this.Controls.Add(this.flPanelUpdater);
            this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormCheckUpToDate";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "I/O Module (Win32) Updater";
            this.Load += new System.EventHandler(this.FormCheckUpToDate_Load);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.flPanelDownloadStatus.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.flowLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel2.PerformLayout();
            this.tabPageUpdateUtility.ResumeLayout(false);
            this.tabPageRevisionInfo.ResumeLayout(false);
            this.tcUpdater.ResumeLayout(false);
            this.flowLayoutPanelTabCtrl.ResumeLayout(false);
            this.flPanelUpdater.ResumeLayout(false);
            this.tbPanelVersionNoINfo.ResumeLayout(false);
            this.tbPanelVersionNoINfo.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion

		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox txtFileSize;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label labStatusFileSize;
		private System.Windows.Forms.TextBox txtFileToDw;
		private System.Windows.Forms.Label labSaveTo;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
		private System.Windows.Forms.Label labConnectStatus;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private System.Windows.Forms.TextBox txtSavePath;
		private System.Windows.Forms.FlowLayoutPanel flPanelDownloadStatus;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
		private System.Windows.Forms.ProgressBar progressBar1;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
		private System.Windows.Forms.Label labDownloadedPercent;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.SaveFileDialog saveFileDialog1;
		/// <summary>
		/// Runs bgWorkGetRevisionInfoInternal_DoWork, which updates the controls through Invoke.
		/// </summary>
		private System.ComponentModel.BackgroundWorker bgWorkGetRevisionInfoInternal;
		/// <summary>
		/// Removed from tcUpdater the first time UpdateCheckMsgAndTabPageCtrl is called with the
		/// download flag false.
		/// </summary>
		private System.Windows.Forms.TabPage tabPageUpdateUtility;
		private System.Windows.Forms.TabPage tabPageRevisionInfo;
		private System.Windows.Forms.RichTextBox richTxtRevisionInfo;
		/// <summary>
		/// Its Text is read back by btnUpdateApp_Click to choose between downloading and
		/// installing.
		/// </summary>
		private System.Windows.Forms.Button btnUpdateApp;
		private System.Windows.Forms.Label label1;
		/// <summary>
		/// Its Height sets the step by which UpdateRevisionInfo grows or shrinks the form.
		/// </summary>
		private System.Windows.Forms.TabControl tcUpdater;
		private System.Windows.Forms.TextBox txtCurrentVersionNo;
		private System.Windows.Forms.TextBox txtRecentReleaseNo;
		/// <summary>
		/// The only worker created with cancellation support; btnCancel_Click targets it.
		/// </summary>
		private System.ComponentModel.BackgroundWorker bgWorkDownloadInternal;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelTabCtrl;
		private System.Windows.Forms.Button btnCheckForUpdate;
		private System.Windows.Forms.FlowLayoutPanel flPanelUpdater;
		private System.Windows.Forms.TableLayoutPanel tbPanelVersionNoINfo;
		private System.Windows.Forms.CheckBox cbxAutoCheckUpdate;
		/// <summary>
		/// Runs the check behind CheckForUpdate, which reports only through ReturnRevisionInfoSafe.
		/// </summary>
		private System.ComponentModel.BackgroundWorker bgWorkGetRevisionInfoExternal;
	}
}
