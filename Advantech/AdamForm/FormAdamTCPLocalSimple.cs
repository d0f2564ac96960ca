/*
 * Shows and changes the settings of one module from a caller-owned list, and talks to that module
 * through the caller's socket. ReInitialize must run first. It stores the shared status bar, tree,
 * list, socket and timeouts, fits the tabs to the module's DeviceID and HardwareType bytes, and
 * loads the selected tab. Each later tab switch reloads through
 * tabControlMain_SelectedIndexChanged. Network changes are made on a copy of the list entry, sent
 * as Set and then Reboot, and copied back into the list, tree and socket only when the module
 * accepts them. Firmware and configuration uploads are checked against file-end markers or a
 * 128-byte header with a CRC16, and exported configuration files are stamped with that same
 * header.
 */
using Advantech.Adam;
using Advantech.Common;
using Advantech.IOUserCtl;
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace Advantech.AdamForm
{
	/// <summary>
	/// Every field below describes the single module at adamList[m_iIndex]. The list, socket, tree
	/// and status bar are the caller's own objects and are not copied, so changes made here are
	/// seen by the caller.
	/// </summary>
	public class FormAdamTCPLocalSimple : System.Windows.Forms.Form
	{
		/// <summary>
		/// Raised with a 6-byte copy of the module's MAC after a network change that involves DHCP.
		/// </summary>
		public delegate void EventHandler_NetworkSettingChanged(byte[] byMac);
		/// <summary>
		/// Raised from btnApplyNetwork_Click after a successful apply while DHCP is selected. It is
		/// invoked directly, so a subscriber should be attached before the Apply button can be
		/// used.
		/// </summary>
		public event FormAdamTCPLocalSimple.EventHandler_NetworkSettingChanged NetworkSettingChanged;

		/// <summary>
		/// Status items 0 and 2 are written here: item 0 takes the module name and item 2 collects
		/// error text from failed reads.
		/// </summary>
		private System.Windows.Forms.StatusStrip m_statusBarMain;
		private System.Windows.Forms.TreeView tcpTree;
		private ArrayList adamList;
		private Advantech.Adam.AdamSocket adamUDP;
		/// <summary>
		/// Index into adamList. Every method re-reads the entry at this index instead of caching
		/// it, so a list update is seen by the next refresh.
		/// </summary>
		private int m_iIndex;
		/// <summary>
		/// Only element 2 is read, as the timeout for the Set and Reboot calls in ApplyNetwork, so
		/// the caller's array needs at least three entries.
		/// </summary>
		private int[] m_iTimeout;
		/// <summary>
		/// Derived once in ReInitialize. VerifyConfigFile compares a file's stamped type against
		/// it, and RefreshModuleInfo uses it to look up the description text.
		/// </summary>
		private Advantech.Adam.Adam6000Type m_adam6000Type;
		/// <summary>
		/// Mirrors the checked radio button. The CheckedChanged handlers update it,
		/// ChangeIpConfigOption reads it to lock or unlock the address panel, and ApplyNetwork
		/// turns it into the module's mode number.
		/// </summary>
		private Advantech.AdamForm.EthernetMode m_EthernetMode;
		/// <summary>
		/// Set from the DHCP radio button when the network tab loads and again after a successful
		/// apply.
		/// </summary>
		private bool m_bIsDhcpMode;
		/// <summary>
		/// These three hold the dotted address text last loaded from the list entry or last
		/// applied.
		/// </summary>
		private string m_IPAddress;
		private string m_SubnetAddress;
		private string m_DefaultGateway;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
		/// <summary>
		/// Counts double-clicks on the MAC label toward unlocking MAC editing. It starts at 0 and
		/// only ever increases.
		/// </summary>
		private int m_iMacDoubleClickCount;
		/// <summary>
		/// Set only in ReInitialize. When true, RefreshFirmware offers firmware upload alone and
		/// hides the export group.
		/// </summary>
		private bool m_bootLoaderMode;
		/// <summary>
		/// Becomes true only through label4_DoubleClick. While it is false, ApplyNetwork sends the
		/// MAC it already holds and ignores the MAC text box.
		/// </summary>
		private bool m_bCanChangeMac;
		private const ushort m_FwHideInfo_Offset = 244;
		private const ushort m_FwHideInfo_Offset_DE = 516;
		private const ushort m_AioFwHideInfo_6017_Offset = 54;
		private const ushort m_AioFwHideInfo_6217_Offset = 54;
		private const ushort m_AioFwHideInfo_6224_Offset = 184;
		/// <summary>
		/// The header indices written in AddExternalHeaderInfo and read in VerifyConfigFile match
		/// these offsets. The header is 128 bytes long.
		/// </summary>
		private const ushort m_ExternalHeaderMsg_CRC = 0;
		private const ushort m_ExternalHeaderMsg_SpecVersion = 4;
		private const ushort m_ExternalHeaderMsg_YearInfo = 6;
		private const ushort m_ExternalHeaderMsg_MonthInfo = 8;
		private const ushort m_ExternalHeaderMsg_DayInfo = 9;
		private const ushort m_ExternalHeaderMsg_HourInfo = 10;
		private const ushort m_ExternalHeaderMsg_MinuteInfo = 11;
		private const ushort m_ExternalHeaderMsg_SecondInfo = 12;
		/// <summary>
		/// Four bytes in this order: DeviceID[0], DeviceID[1], HardwareType[0], HardwareType[1].
		/// VerifyConfigFile feeds them back to GetAdam6000Type in the same order.
		/// </summary>
		private const ushort m_ExternalHeaderMsg_ModuleDeviceInfo = 13;
		private const ushort m_ExternalHeaderMsg_FwInfoLength = 17;
		private const ushort m_ExternalHeaderMsg_FwVersionInfo = 18;
		/// <summary>
		/// Also the size limit. Both the writer and the checker require a file strictly longer than
		/// this, so a file of exactly 128 bytes is rejected.
		/// </summary>
		private const ushort m_ExternalHeaderMsg_Length = 128;

		/// <summary>
		/// InitializeComponent never assigns this, so Dispose skips it while it is null.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.TabControl tabControlMain;
		private System.Windows.Forms.TabPage tabPageModuleInfo;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private System.Windows.Forms.TableLayoutPanel tblyPanelModuleInfo;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Panel panelLocateFunction;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox txtName;
		private System.Windows.Forms.FlowLayoutPanel flyFwInfoPanel;
		private System.Windows.Forms.TextBox txtFwVersion;
		private System.Windows.Forms.TabControl tabControlInfo;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.ListView listView1;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.ColumnHeader columnHeader3;
		private System.Windows.Forms.TabPage tabPageNetwork;
		private System.Windows.Forms.GroupBox gbxNet;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel9;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Panel panelNetworkSettingInfo;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel14;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox txtDefaultGateway;
		private System.Windows.Forms.TextBox txtIPAddress;
		private System.Windows.Forms.TextBox txtMacAddress;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.TextBox txtSubnetAddress;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel13;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.TextBox txtHostIdle;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel10;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
		private System.Windows.Forms.RadioButton rdobtStatic;
		private System.Windows.Forms.RadioButton rdobtDhcp;
		private System.Windows.Forms.RadioButton rdobtApipa;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel11;
		private System.Windows.Forms.Button btnApplyNetwork;
		private System.Windows.Forms.TabPage tabPageFirmware;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel19;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
		private System.Windows.Forms.Panel panelBackDoor1;
		private System.Windows.Forms.Panel panelBackDoor2;
		private System.Windows.Forms.Panel panelHtmlJar;
		private System.Windows.Forms.TextBox txtJar;
		private System.Windows.Forms.TextBox txtHtml;
		private System.Windows.Forms.Label label46;
		private System.Windows.Forms.Button btnLoadJar;
		private System.Windows.Forms.Button btnLoadHtml;
		private System.Windows.Forms.Label label45;
		private System.Windows.Forms.Button btnEditHtml;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel20;
		private System.Windows.Forms.GroupBox gbxFileExport;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
		private System.Windows.Forms.Label label66;
		private System.Windows.Forms.ComboBox cbxDownloadType;
		private System.Windows.Forms.Button btnSaveAs;
		private System.Windows.Forms.Label label67;
		private System.Windows.Forms.TextBox txtSavePath;
		private System.Windows.Forms.Button btnDownload;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel21;
		private System.Windows.Forms.GroupBox gbxFileImport;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
		private System.Windows.Forms.Label label65;
		private System.Windows.Forms.ComboBox cbxUploadType;
		private System.Windows.Forms.Panel panelBackDoor3;
		private System.Windows.Forms.Button btnUpgrade;
		private System.Windows.Forms.Label label44;
		private System.Windows.Forms.Button btnLoadFirmware;
		private System.Windows.Forms.TextBox txtFirmware;
		private System.Windows.Forms.Label lblFwDownWarning;
		private System.Windows.Forms.Label label68;
		private System.Windows.Forms.Button btnEnableLocate;
		private System.Windows.Forms.GroupBox gbxGenericNetwork;
		private System.Windows.Forms.Panel panelAppNetSetting;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelAppNetSetting;
		private System.Windows.Forms.Panel panelNetworkDiagSetting;
		private System.Windows.Forms.Button btnApplyProfinetEnSetting;
		private System.Windows.Forms.CheckBox chbxProfinetPortEnable;
		private System.Windows.Forms.Panel panelModbusTcpEnableSetting;
		private System.Windows.Forms.Button btnModbusTcpEnSetting;
		private System.Windows.Forms.CheckBox chbxModbusTcpSrvEn;
		private System.Windows.Forms.Panel panelModbusTcpPortSetting;
		private System.Windows.Forms.Button btnApplyModbusTcpPort;
		private System.Windows.Forms.TextBox txtModbusTcpPort;
		private System.Windows.Forms.Label lblModbusTcpPort;

		/// <summary>
		/// One entry of the upload or export combo box. It pairs the display name returned by
		/// ToString with the command sent to the module, the dialog file filter, a reset time in
		/// milliseconds and the download type.
		/// </summary>
		protected class ComboItem
		{
			protected string m_Name;
			protected string m_Command;
			protected string m_FileFilter;
			/// <summary>
			/// Each item carries a reset time, but btnUpgrade_Click passes its own fixed 20000 ms
			/// to the upgrade routine instead.
			/// </summary>
			protected int m_ResetMilliSecond;
			protected Advantech.AdamForm.DownloadType m_DownloadType;
			/// <summary>
			/// All five values are stored as given, with no checks. RefreshFirmware is the only
			/// place in this form that creates items.
			/// </summary>
			public ComboItem(string name, string command, string fileFilter, int milliSecond, Advantech.AdamForm.DownloadType downloadType)
			{
				this.m_Name = name;
				this.m_Command = command;
				this.m_FileFilter = fileFilter;
				this.m_ResetMilliSecond = milliSecond;
				this.m_DownloadType = downloadType;
			}
			public Advantech.AdamForm.DownloadType GetDownloadType()
			{
				return this.m_DownloadType;
			}
			public int GetResetMilliSecond()
			{
				return this.m_ResetMilliSecond;
			}
			public string GetCommand()
			{
				return this.m_Command;
			}
			public string GetFileFilter()
			{
				return this.m_FileFilter;
			}
			/// <summary>
			/// The combo boxes show items through ToString, so the name is the text the user picks
			/// from.
			/// </summary>
			public override string ToString()
			{
				return this.m_Name;
			}
		}

		/// <summary>
		/// Builds the controls only. Nothing is read from a module until ReInitialize supplies the
		/// list and the socket.
		/// </summary>
		public FormAdamTCPLocalSimple()
		{
			this.InitializeComponent();
		}
		/// <summary>
		/// Must be called before the form is used. It stores references to the caller's status bar,
		/// tree, module list and socket, and refreshes whichever tab is selected.
		/// adamList[i_iIndex] must be an AdamInformation.
		/// </summary>
		public void ReInitialize(ref System.Windows.Forms.StatusStrip statusBarMain, ref System.Windows.Forms.TreeView tree, int i_iIndex, ref ArrayList adamList, ref Advantech.Adam.AdamSocket adamUDP, int[] i_iTimeout)
		{
			this.m_statusBarMain = statusBarMain;
			this.m_iIndex = i_iIndex;
			// The cast runs before the list, socket and tree fields are stored, so a wrong index
			// or entry type throws and leaves those fields unset.
			Advantech.Adam.AdamInformation adamInformation = (Advantech.Adam.AdamInformation)adamList[this.m_iIndex];
			this.adamList = adamList;
			this.adamUDP = adamUDP;
            this.m_iTimeout = i_iTimeout;
			this.tcpTree = tree;
			// Uses the first two DeviceID bytes and the first two HardwareType bytes, the same
			// four bytes that AddExternalHeaderInfo stamps into a configuration file.
			Advantech.Adam.Adam6000Type adam6000Type = UtClass.GetAdam6000Type(adamInformation.DeviceID[0], adamInformation.DeviceID[1], adamInformation.HardwareType[0], adamInformation.HardwareType[1]);
			this.m_adam6000Type = adam6000Type;
			// HardwareType bytes 5 and 0 set boot-loader mode, in which RefreshFirmware offers
			// firmware upload only.
			if (adamInformation.HardwareType[0] == 5 && adamInformation.HardwareType[1] == 0)
			{
				this.m_bootLoaderMode = true;
			}
			// For DeviceID bytes 2 and 23, the firmware tab and locate button are removed.
			if (adamInformation.DeviceID[0] == 2 && adamInformation.DeviceID[1] == 23)
			{
				this.tabControlMain.TabPages.Remove(this.tabPageFirmware);
				this.panelLocateFunction.Visible = false;                
			}
			// Only for DeviceID bytes 2 and 80 is the fieldbus and Modbus TCP group shown.
			// RefreshNetwork reads those settings only when this group is visible.
			if (adamInformation.DeviceID[0] == 2 && adamInformation.DeviceID[1] == 80)
			{
				this.gbxGenericNetwork.Visible = true;
			}
			// Only the visible tab is loaded. Unlike the tab-change handler, this path does not
			// catch exceptions from the refresh methods.
			if (this.tabControlMain.SelectedTab == this.tabPageNetwork)
			{
				this.RefreshNetwork();
				return;
			}
			if (this.tabControlMain.SelectedTab == this.tabPageFirmware)
			{
				this.RefreshFirmware();
				return;
			}
			this.RefreshModuleInfo();
		}
		private void RefreshNetwork()
		{
			// The refresh helpers append to status item 2 with +=, so it is cleared first to keep
			// only this refresh's errors.
			this.m_statusBarMain.Items[2].Text = string.Empty;
			// Every value shown on this tab comes from the cached list entry, except the fieldbus
			// and Modbus TCP settings, which are read live from the module.
			Advantech.Adam.AdamInformation adamInformation = (Advantech.Adam.AdamInformation)this.adamList[this.m_iIndex];
			byte[] mac = adamInformation.Mac;
			// Two-digit uppercase hex joined by '-'. ApplyNetwork parses this text back when a new
			// MAC is set.
			this.txtMacAddress.Text = mac[0].ToString("X02") + "-" + mac[1].ToString("X02") + "-" + mac[2].ToString("X02") + "-" + mac[3].ToString("X02") + "-" + mac[4].ToString("X02") + "-" + mac[5].ToString("X02");
			// The module's raw mode number is cast straight to the enum. A number outside the
			// three known modes checks no radio button, and ChangeIpConfigOption then leaves the
			// panel as it was.
			this.m_EthernetMode = (Advantech.AdamForm.EthernetMode)adamInformation.EthernetMode;
			switch (this.m_EthernetMode)
			{
				case Advantech.AdamForm.EthernetMode.Static:
					// Setting Checked raises the CheckedChanged handlers, which store the same
					// mode again and call ChangeIpConfigOption before the switch ends.
					this.rdobtStatic.Checked = true;
					break;
				case Advantech.AdamForm.EthernetMode.DHCP:
					this.rdobtDhcp.Checked = true;
					break;
				case Advantech.AdamForm.EthernetMode.AutoIP:
					this.rdobtApipa.Checked = true;
					break;
			}
			// Records the device's current DHCP state before the user edits the radio buttons.
			this.m_bIsDhcpMode = this.rdobtDhcp.Checked;
			byte[] ip = adamInformation.IP;
			this.txtIPAddress.Text = string.Format("{0}.{1}.{2}.{3}", new object[]
			{
				ip[0],
				ip[1],
				ip[2],
				ip[3]
			});
			this.m_IPAddress = this.txtIPAddress.Text;
			ip = adamInformation.Subnet;
			this.txtSubnetAddress.Text = string.Format("{0}.{1}.{2}.{3}", new object[]
			{
				ip[0],
				ip[1],
				ip[2],
				ip[3]
			});
			this.m_SubnetAddress = this.txtSubnetAddress.Text;
			ip = adamInformation.Gateway;
			this.txtDefaultGateway.Text = string.Format("{0}.{1}.{2}.{3}", new object[]
			{
				ip[0],
				ip[1],
				ip[2],
				ip[3]
			});
			this.m_DefaultGateway = this.txtDefaultGateway.Text;
			// Locks or unlocks the address panel to match the mode just loaded. The device check
			// below can then lock the boxes again, whatever the mode.
			this.ChangeIpConfigOption();
			// For DeviceID bytes 2 and 80, DHCP is hidden and the address boxes are locked.
			if (adamInformation.DeviceID[0] == 2 && adamInformation.DeviceID[1] == 80)
			{
				this.rdobtDhcp.Visible = false;
				this.txtIPAddress.Enabled = false;
				this.txtSubnetAddress.Enabled = false;
				this.txtDefaultGateway.Enabled = false;
			}
			// Host idle is editable only when the module reports it. Otherwise the box is emptied
			// and made read-only, and ApplyNetwork then skips its check.
			if (adamInformation.HostIdle && adamInformation.DeviceID[0] != 80)
			{
				this.txtHostIdle.Text = string.Format("{0}", adamInformation.HostIdleTime);
				this.txtHostIdle.ReadOnly = false;
			}
			else
			{
				this.txtHostIdle.Text = "";
				this.txtHostIdle.ReadOnly = true;
			}
			// The group's visibility is set in ReInitialize, so the live reads run only for
			// modules that show the group.
			if (this.gbxGenericNetwork.Visible)
			{
				this.RefreshGenericNetworkSettings();
			}
		}
		/// <summary>
		/// Each helper adds its own failure text to the status bar, so one failed read does not
		/// stop the others.
		/// </summary>
		private void RefreshGenericNetworkSettings()
		{
			// The three reads run in this fixed order and each one talks to the module separately,
			// so a slow or absent module can delay the tab three times over.
			RefreshProfinetPortEnable();
			RefreshModbusTcpPort();
			RefreshModbusTcpEnable();
		}
		private void RefreshProfinetPortEnable()
		{
			bool bEnable;
			// The check box changes only on a successful read. After a failure it keeps whatever
			// it showed before.
			if (this.adamUDP.Configuration().GetProfinetEnable(out bEnable))
			{
				chbxProfinetPortEnable.Checked = bEnable;
			}
			else
			{
				this.m_statusBarMain.Items[2].Text += "GetProfinetEnable() failed! ";
			}
		}
		private void RefreshModbusTcpEnable()
		{
			bool bEnable;
			if (this.adamUDP.Configuration().GetModbusTcpEnable(out bEnable))
			{
				chbxModbusTcpSrvEn.Checked = bEnable;
			}
			else
			{
				this.m_statusBarMain.Items[2].Text += "GetModbusTcpEnable() failed! ";
			}
		}
		private void RefreshModbusTcpPort()
		{
			int modbusPort;
			// On failure the port box keeps its earlier text, which is "502" from the designer if
			// no read has ever succeeded.
			if (this.adamUDP.Configuration().GetModbusTcpPort(out modbusPort))
			{
				this.txtModbusTcpPort.Text = modbusPort.ToString();
			}
			else
			{
				this.m_statusBarMain.Items[2].Text += "GetModbusTcpPort() failed! ";
			}
		}
		/// <summary>
		/// Clears the status text and refreshes the selected tab. A refresh exception raises a
		/// message box only for the information and network tabs.
		/// </summary>
		private void tabControlMain_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The wait cursor is put back after the try block, so it is reset whether or not a
			// refresh throws.
			Cursor.Current = Cursors.WaitCursor;
			this.m_statusBarMain.Items[2].Text = string.Empty;
			try
			{
				if (this.tabControlMain.SelectedTab == this.tabPageNetwork)
				{
					this.RefreshNetwork();
				}
				else if (this.tabControlMain.SelectedTab == this.tabPageFirmware)
				{
					this.RefreshFirmware();
				}
				else
				{
					this.RefreshModuleInfo();
				}
			}
			catch
			{
				if (this.tabControlMain.SelectedTab == this.tabPageModuleInfo)
				{
					System.Windows.Forms.MessageBox.Show("RefreshModuleInfo() failed!", "Information");
				}
				else if (this.tabControlMain.SelectedTab == this.tabPageNetwork)
				{
					System.Windows.Forms.MessageBox.Show("RefreshNetwork() failed!", "Information");
				}
			}
			Cursor.Current = Cursors.Default;
		}
		/// <summary>
		/// CheckedChanged fires on both the radio button being cleared and the one being set. Only
		/// the one being set changes the mode, but each refreshes the panel.
		/// </summary>
		private void rdobtStatic_CheckedChanged(object sender, EventArgs e)
		{
			// The handler of the button being cleared does nothing to the mode. The handler of the
			// button being set records the new mode.
			if (this.rdobtStatic.Checked)
			{
				this.m_EthernetMode = Advantech.AdamForm.EthernetMode.Static;
			}
			this.ChangeIpConfigOption();
		}
		private void rdobtDhcp_CheckedChanged(object sender, EventArgs e)
		{
			if (this.rdobtDhcp.Checked)
			{
				this.m_EthernetMode = Advantech.AdamForm.EthernetMode.DHCP;
			}
			this.ChangeIpConfigOption();
		}
		private void rdobtApipa_CheckedChanged(object sender, EventArgs e)
		{
			if (this.rdobtApipa.Checked)
			{
				this.m_EthernetMode = Advantech.AdamForm.EthernetMode.AutoIP;
			}
			this.ChangeIpConfigOption();
		}
		private void btnApplyNetwork_Click(object sender, EventArgs e)
		{
			// The ReadOnly flag of the host idle box tells ApplyNetwork whether to validate it.
			// RefreshNetwork makes the box read-only when the module reports no host idle support.
			if (this.ApplyNetwork(this.txtIPAddress.Text, this.txtSubnetAddress.Text, this.txtDefaultGateway.Text, this.txtHostIdle.Text, this.txtHostIdle.ReadOnly))
			{
				// The stored DHCP flag and address texts are updated only after the module
				// accepted the change.
				this.m_bIsDhcpMode = this.rdobtDhcp.Checked;
				this.m_IPAddress = this.txtIPAddress.Text;
				this.m_SubnetAddress = this.txtSubnetAddress.Text;
				this.m_DefaultGateway = this.txtDefaultGateway.Text;
				// When DHCP is selected, the caller is told with a copy of the MAC, and the method
				// returns before the host idle time is written into the list entry.
				if (this.rdobtDhcp.Checked || this.m_bIsDhcpMode != this.rdobtDhcp.Checked)
				{
					Advantech.Adam.AdamInformation adamInformation = (Advantech.Adam.AdamInformation)this.adamList[this.m_iIndex];
					byte[] byMac = new byte[6];
					// Exactly six bytes are copied, so the subscriber cannot change the list entry
					// through the array it receives.
					Array.Copy(adamInformation.Mac, byMac, 6);
					this.NetworkSettingChanged(byMac);
					return;
				}
				// The list entry gets the new host idle time only when the box was editable. In
				// that case the text has already passed IsValidIdle inside ApplyNetwork.
				if (!this.txtHostIdle.ReadOnly)
				{
					((Advantech.Adam.AdamInformation)this.adamList[this.m_iIndex]).HostIdleTime = int.Parse(this.txtHostIdle.Text.ToString());
				}
			}
		}
		/// <summary>
		/// Edits a copy of the list entry. The shared AdamInformation is overwritten only after the
		/// module accepts the Set command, so a rejected or invalid change leaves the list
		/// untouched.
		/// </summary>
		private bool ApplyNetwork(string strIP, string strSubnet, string strGateway, string strHostIdle, bool bHostIdleReadOnly)
		{
			// The original entry in the list. It is overwritten by CopyTo only after the module
			// accepts both the Set and the Reboot sequence.
			Advantech.Adam.AdamInformation adamInformation = (Advantech.Adam.AdamInformation)this.adamList[this.m_iIndex];
			Advantech.Adam.AdamInformation adamInformation2 = new Advantech.Adam.AdamInformation();
			adamInformation.CopyTo(ref adamInformation2);
			// The typed IP text is kept so the socket can reconnect to it if the address changes.
			string strNewIP = strIP;
			// The split runs even when MAC editing is locked. Its result is used only when
			// m_bCanChangeMac is true.
			string[] strMacParts = this.txtMacAddress.Text.Split(new char[]
			{
				'-'
			});
			bool bValid = true;
			// Addresses are validated only in Static mode. Each check runs only while the earlier
			// ones passed, so at most one error box appears. The IP-class question may also cancel
			// the change.
			if (this.m_EthernetMode == Advantech.AdamForm.EthernetMode.Static)
			{
				// The validators take the copy by ref. They appear to write the parsed bytes into
				// it, since the IP comparison after Set reads adamInformation2.IP.
				if (!UtClass.IsValidIP(strIP, ref adamInformation2))
				{
					MessageBox.Show("The IP address is invalid!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
					bValid = false;
				}
				if (bValid && !UtClass.IsValidSubnet(strSubnet, ref adamInformation2))
				{
					MessageBox.Show("The subnet address is invalid!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
					bValid = false;
				}
				if (bValid && !ClassBasicFcn.IsValidIPClassWithYesNoQuestion(strIP, strSubnet))
				{
					bValid = false;
				}
				if (bValid && !UtClass.IsValidGateway(strGateway, ref adamInformation2))
				{
					MessageBox.Show("The default gateway is invalid!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
					bValid = false;
				}
			}
			// Maps the enum to the module's mode numbers: Static becomes 0, DHCP becomes 1 and
			// Auto IP becomes 2. These are the numbers RefreshNetwork casts back when the tab
			// loads.
			switch (this.m_EthernetMode)
			{
				case Advantech.AdamForm.EthernetMode.Static:
					adamInformation2.EthernetMode = 0;
					break;
				case Advantech.AdamForm.EthernetMode.DHCP:
					adamInformation2.EthernetMode = 1;
					break;
				case Advantech.AdamForm.EthernetMode.AutoIP:
					adamInformation2.EthernetMode = 2;
					break;
			}
			// The host idle value is checked only when its box is editable. The accepted range is
			// 5–4095 seconds.
			if (!bHostIdleReadOnly && !UtClass.IsValidIdle(strHostIdle, ref adamInformation2))
			{
				MessageBox.Show("The host idle time must be between 5~4095!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
				bValid = false;
			}
			// The MAC text is split on '-' and each part is parsed as hex. It is the same form
			// that RefreshNetwork writes, for example "0A-1B-2C-3D-4E-5F". A part that is not
			// hex, or more than six parts, shows an error and stops the apply.
			if (this.m_bCanChangeMac)
			{
				// Parts missing from the text leave their bytes at 0. For example, the five parts
				// "0A-1B-2C-3D-4E" give the MAC 0A-1B-2C-3D-4E-00.
				byte[] byNewMac = new byte[6];
				try
				{
					for (int i = 0; i < strMacParts.Length; i++)
					{
						byNewMac[i] = Convert.ToByte(strMacParts[i], 16);
					}
				}
				catch
				{
					MessageBox.Show("The MAC address is invalid!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
					bValid = false;
				}
				// NewMac is assigned even after a parse failure, but bValid is then false, so no
				// Set is sent.
				adamInformation2.NewMac = byNewMac;
				byNewMac = null;
			}
			// From here on, one flag holds the result: it is false if validation failed or if the
			// module rejected the Set.
			bool bResult = bValid;
			if (bResult)
			{
				Cursor.Current = Cursors.WaitCursor;
				// m_iTimeout[2] serves as the timeout for both Set and Reboot. The Reboot call's
				// result is not checked.
				bResult = UtClass.SetAdamInformationEx(Advantech.Adam.AdamInfoType.Set, this.m_iTimeout[2], adamInformation2);
				if (bResult)
				{
					// The module is asked to reboot after a successful Set. The modal wait comes
					// before the completion message and any reconnect.
					UtClass.SetAdamInformationEx(Advantech.Adam.AdamInfoType.Reboot, this.m_iTimeout[2], adamInformation2);
                    // The wait form is shown modally for 8000 ms. This gives the module time to
                    // restart before the list, tree and socket are updated.
                    FormWait formWait = new FormWait(8000);
					formWait.ShowDialog();
					formWait.Dispose();
					System.Windows.Forms.MessageBox.Show("Change network done!", "Information");
					// When the IP changed, the tree is rebuilt from the whole list and the socket
					// reconnects to the typed address. Otherwise only the list entry is updated.
					if (adamInformation2.IP[0] != adamInformation.IP[0] || adamInformation2.IP[1] != adamInformation.IP[1] || adamInformation2.IP[2] != adamInformation.IP[2] || adamInformation2.IP[3] != adamInformation.IP[3])
					{
						// The shared entry is updated before the tree rebuild, so the rebuilt node
						// shows the new address.
						adamInformation2.CopyTo(ref adamInformation);
						this.tcpTree.BeginUpdate();
						// The whole tree is cleared and every list entry is inserted again under
						// its own index. The other modules' nodes are rebuilt as well.
						FormUDPSearch.ClearNodes(ref this.tcpTree);
						for (int i = 0; i < this.adamList.Count; i++)
						{
							Advantech.Adam.AdamInformation adamInformation3 = (Advantech.Adam.AdamInformation)this.adamList[i];
							FormUDPSearch.InsertNode(ref this.tcpTree, i, adamInformation3);
						}
						this.tcpTree.EndUpdate();
						// The series type is read before Disconnect so the same type is used for
						// the new connection.
						Advantech.Adam.AdamType adamSeriesType = this.adamUDP.AdamSeriesType;
						this.adamUDP.Disconnect();
						// Reconnects over UDP to the typed IP text, which passed IsValidIP because
						// a changed IP is only possible in Static mode.
						this.adamUDP.Connect(adamSeriesType, strNewIP, System.Net.Sockets.ProtocolType.Udp);
					}
					else
					{
						adamInformation2.CopyTo(ref adamInformation);
					}
					bResult = true;
				}
				else
				{
					bResult = false;
					System.Windows.Forms.MessageBox.Show("Change network failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
				}
				Cursor.Current = Cursors.Default;
			}
			// Only the local reference is dropped. The shared list keeps its own object, which
			// CopyTo has already updated.
			adamInformation2 = null;
			return bResult;
		}
		/// <summary>
		/// MAC editing unlocks on the fourth double-click of the label. The counter goes 0→3 on the
		/// first three double-clicks and is not reset here, so every later double-click also
		/// re-enables it.
		/// </summary>
		private void label4_DoubleClick(object sender, EventArgs e)
		{
			if (this.m_iMacDoubleClickCount == 3)
			{
				this.m_bCanChangeMac = true;
				this.txtMacAddress.ReadOnly = false;
				// The Apply button is enabled here as well, so a new MAC can be sent even if the
				// button had been disabled.
				this.btnApplyNetwork.Enabled = true;
				return;
			}
			this.m_iMacDoubleClickCount++;
		}
		/// <summary>
		/// Address fields are enabled only in Static mode. DHCP and Auto IP take their addresses
		/// from the network.
		/// </summary>
		private void ChangeIpConfigOption()
		{
			switch (this.m_EthernetMode)
			{
				case Advantech.AdamForm.EthernetMode.Static:
					// Static mode is the only one that unlocks the address panel. In this mode
					// ApplyNetwork validates the typed addresses before sending them.
					this.panelNetworkSettingInfo.Enabled = true;
					return;
				case Advantech.AdamForm.EthernetMode.DHCP:
					this.panelNetworkSettingInfo.Enabled = false;
					return;
				case Advantech.AdamForm.EthernetMode.AutoIP:
					this.panelNetworkSettingInfo.Enabled = false;
					return;
				// An unknown mode number changes nothing, and the panel keeps its current Enabled
				// state.
				default:
					return;
			}
		}
		private void RefreshModuleInfo()
		{
			// The box is widened from its designer width of 110 on each refresh, so long version
			// strings are visible.
			this.txtFwVersion.Width = 390;
			this.m_statusBarMain.Items[2].Text = string.Empty;
			string strFwVer = string.Empty;
			string strModuleName;
			// The firmware version and the module name are read live from the module. The device
			// name comes from the cached list entry.
			if (this.adamUDP.Configuration().GetFirmwareVer(out strFwVer))
			{
				string strModel;
				float fFwVer;
				int iReleaseVer;
				// ParseVersion takes the version by ref, so the text shown is whatever it leaves
				// in the string.
				Advantech.Adam.Configuration.ParseVersion(ref strFwVer, out strModel, out fFwVer, out iReleaseVer);
				this.txtFwVersion.Text = strFwVer;
			}
			else
			{
				this.m_statusBarMain.Items[2].Text += "GetFirmwareVer() failed;";
			}
			Advantech.Adam.AdamInformation adamInformation = (Advantech.Adam.AdamInformation)this.adamList[this.m_iIndex];
			byte[] ip = adamInformation.IP;
			// The device name is taken from the list entry even when both module reads fail.
			this.txtName.Text = adamInformation.DeviceName;
			if (this.adamUDP.Configuration().GetModuleName(out strModuleName))
			{
				// Leading zeros are dropped from the module name, so "0123" is shown as
				// "ADAM-123:".
				strModuleName = strModuleName.TrimStart(new char[]
				{
					'0'
				});
				this.m_statusBarMain.Items[0].Text = "ADAM-" + strModuleName + ":";
				// The list is rebuilt with one row: an empty Slot cell, then the module name, then
				// the description.
				this.listView1.Items.Clear();
				this.listView1.Items.Add(new ListViewItem());
				this.listView1.Items[0].SubItems.Add(strModuleName);
				string strDescription = UtClass.GetAdam6000Description(this.m_adam6000Type);
				// These two module names replace the description looked up from the Adam6000Type.
				if (strModuleName == "250PN")
				{
					strDescription = "ADAM-250PN 16DIO profinet I/O device module";
				}
				else if (strModuleName == "518E")
				{
					strDescription = "ADAM-518E 24-ch thermocouple input";
				}
				this.listView1.Items[0].SubItems.Add(strDescription);
				return;
			}
			// If the name read fails, the list view and status item 0 keep their earlier contents.
			this.m_statusBarMain.Items[2].Text += "GetModuleName() failed;";
		}
		/// <summary>
		/// The button text tracks the locate state and flips only when the module answers. For
		/// address 1, the command sent is "#01FQ1\r" to enable or "#01FQ0\r" to disable.
		/// </summary>
		private void btnEnableLocate_Click(object sender, EventArgs e)
		{
			// The module address comes from the socket's Modbus settings, formatted as two
			// uppercase hex digits.
			string strCmd = "#" + this.adamUDP.Modbus().Address.ToString("X02") + "FQ";
			string strRecv;
			// The current locate state is taken from the button's own text, not read from the
			// module, so the first click always sends the enable command.
			if (this.btnEnableLocate.Text == "Enable")
			{
				strCmd += "1\r";
				if (this.adamUDP.AdamTransaction(strCmd, out strRecv))
				{
					this.btnEnableLocate.Text = "Disable";
					return;
				}
				MessageBox.Show("Locate module failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return;
			}
			else
			{
				strCmd += "0\r";
				if (this.adamUDP.AdamTransaction(strCmd, out strRecv))
				{
					this.btnEnableLocate.Text = "Enable";
					return;
				}
				MessageBox.Show("Locate module failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return;
			}
		}
		/// <summary>
		/// The dialog filter comes from the selected upload type, so the upload combo must have a
		/// selection.
		/// </summary>
		private void btnLoadFirmware_Click(object sender, EventArgs e)
		{
			// A new dialog is created on each click and replaces the field's earlier instance.
			this.openFileDialog1 = new OpenFileDialog();
			// Throws if nothing is selected. RefreshFirmware always adds the firmware item and
			// selects it, so after any firmware-tab refresh there is a selection.
			this.openFileDialog1.Filter = ((FormAdamTCPLocalSimple.ComboItem)this.cbxUploadType.SelectedItem).GetFileFilter();
			this.openFileDialog1.FilterIndex = 1;
			this.openFileDialog1.RestoreDirectory = true;
			if (this.openFileDialog1.ShowDialog() == DialogResult.OK)
			{
				this.txtFirmware.Text = this.openFileDialog1.FileName;
			}
		}
		/// <summary>
		/// Checks that a file is chosen, that its extension matches the selected type and that its
		/// content verifies. It then asks for confirmation and passes the module IP, path, type,
		/// command and 20000 ms to the upgrade routine.
		/// </summary>
		private void btnUpgrade_Click(object sender, EventArgs e)
		{
			string strMessage = "Download file(s)?";
			string caption = "Confirm";
			MessageBoxButtons buttons = MessageBoxButtons.YesNo;
			int iResetMilliSecond = 20000;
			string strIP;
			DownloadType downloadType;
			// fwType stays Firmware unless VerifyFwFile finds a boot-mode marker. Configuration
			// uploads never change it, so they always use the combo item's command.
			DownloadType fwType = Advantech.AdamForm.DownloadType.Firmware;
			if (this.txtFirmware.Text.Length == 0)
			{
				MessageBox.Show("Please select a file to download!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
				return;
			}
			try
			{
				// The upgrade target is the address in the cached list entry, not the socket's
				// current address.
				byte[] ip = ((Advantech.Adam.AdamInformation)this.adamList[this.m_iIndex]).IP;
				strIP = string.Format("{0}.{1}.{2}.{3}", new object[]
				{
					ip[0],
					ip[1],
					ip[2],
					ip[3]
				});
				// FileInfo throws ArgumentException for malformed paths, and the catch below turns
				// that into an "Invalid file path" message.
				FileInfo fileInfo = new FileInfo(this.txtFirmware.Text);
				downloadType = ((FormAdamTCPLocalSimple.ComboItem)this.cbxUploadType.SelectedItem).GetDownloadType();
				// Types other than Firmware and ConfigurationFile skip every file check here and
				// go straight to confirmation.
				switch (downloadType)
				{
					case Advantech.AdamForm.DownloadType.Firmware:
						string strError;
						// The comparison uses ToLower, so ".BIN" and ".Hex" are accepted as well.
						if (fileInfo.Extension.ToLower() != ".bin" && fileInfo.Extension.ToLower() != ".hex")
						{
							MessageBox.Show("Please select a firmware file (*.bin | *.hex) to download!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
							return;
						}
						try
						{
							// An exception inside VerifyFwFile is caught there and reported
							// through a false result. This catch covers anything that escapes it.
							if (!this.VerifyFwFile(out fwType, out strError))
							{
								MessageBox.Show("Failed to verify firmware file.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
								return;
							}
						}
						catch
						{
							MessageBox.Show("The firmware file is invalid!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
							return;
						}
						break;
					case Advantech.AdamForm.DownloadType.ConfigurationFile:
						if (fileInfo.Extension.ToLower() != ".cfg")
						{
							MessageBox.Show("Please select a configuration file (*cfg) to setting!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
							return;
						}
						// The header is checked against the connected module's type, so a file
						// exported from another module type is refused before anything is sent.
						if (!this.VerifyConfigFile(this.m_adam6000Type))
						{
							MessageBox.Show("The configuration file is invalid!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
							return;
						}
						break;
				}
			}
			catch (ArgumentException)
			{
				MessageBox.Show("Invalid file path!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
				return;
			}
			// The confirmation is shown only after every check has passed. Answering No leaves the
			// module untouched.
			if (System.Windows.Forms.MessageBox.Show(this, strMessage, caption, buttons, MessageBoxIcon.Question) != DialogResult.Yes)
			{
				return;
			}
			string commandSet = "";
			// The boot-mode marker found by VerifyFwFile replaces the combo item's command with
			// the fixed string below.
			if (fwType == Advantech.AdamForm.DownloadType.BootMode_Firmware)
			{
				commandSet = "$01DB2\r";
			}
			else
			{
				commandSet = ((FormAdamTCPLocalSimple.ComboItem)this.cbxUploadType.SelectedItem).GetCommand();
			}
			// Passes downloadType from the combo item, not fwType, so a boot-mode file differs
			// from a normal one only in the command string.
			Advantech.AdamForm.FirmwareUpgrade.Upgrade6300Firmware(strIP, this.txtFirmware.Text, downloadType, commandSet, iResetMilliSecond);
		}
		/// <summary>
		/// Accepts a .cfg file only if it is longer than the 128-byte header, its bytes 13–16 map
		/// to the connected module's Adam6000Type, and bytes 0–1 equal the CRC16 of everything
		/// after them. This is the same layout that AddExternalHeaderInfo writes.
		/// </summary>
		private bool VerifyConfigFile(Advantech.Adam.Adam6000Type a6type)
		{
			int iLength = 0;
			bool result = false;
			byte[] fileBytes = null;
			byte[] crcData = null;
			try
			{
				string strPath = this.txtFirmware.Text.ToString().Trim();
				FileInfo fileInfo = new FileInfo(strPath);
				// Convert.ToInt32 throws for files of 2 GB or more. The catch below turns that
				// into a false result, as it does for a missing file.
				iLength = Convert.ToInt32(fileInfo.Length);
				FileStream input = new FileStream(strPath, FileMode.Open, FileAccess.Read);
				BinaryReader binaryReader = new BinaryReader(input);
				fileBytes = binaryReader.ReadBytes(iLength);
				binaryReader.Close();
				input.Close();
			}
			catch
			{
				return result;
			}
			// A null or too-short read fails here before any header byte is indexed, so the
			// indexing below cannot go out of range.
			if (fileBytes == null || fileBytes.Length <= m_ExternalHeaderMsg_Length)
			{
				return result;
			}
			// Uses the four bytes from offset 13 in the same order as ReInitialize: two DeviceID
			// bytes, then two HardwareType bytes.
			Advantech.Adam.Adam6000Type adam6000Type = UtClass.GetAdam6000Type(fileBytes[m_ExternalHeaderMsg_ModuleDeviceInfo], fileBytes[m_ExternalHeaderMsg_ModuleDeviceInfo + 1], fileBytes[m_ExternalHeaderMsg_ModuleDeviceInfo + 2], fileBytes[m_ExternalHeaderMsg_ModuleDeviceInfo + 3]);
			// An Adam16018 module is compared as Adam6018, so files stamped either way are
			// accepted for it.
			if (a6type == Advantech.Adam.Adam6000Type.Adam16018)
			{
				a6type = Advantech.Adam.Adam6000Type.Adam6018;
			}
			if (adam6000Type != a6type)
			{
				return result;
			}
			// The length check above guarantees this copy is at least 127 bytes long.
			crcData = new byte[fileBytes.Length - 2];
			Array.Copy(fileBytes, 2, crcData, 0, crcData.Length);
			byte[] first;
			// Same CRC16 routine and input range that AddExternalHeaderInfo uses. Byte 0 of the
			// result is compared with file byte 0, and byte 1 with file byte 1.
			Tool.CRC16(crcData, crcData.Length, out first);
			if (first[0] != fileBytes[0] || first[1] != fileBytes[1])
			{
				return result;
			}
			result = true;
			return result;
		}
		private void btnSaveAs_Click(object sender, EventArgs e)
		{
			// The filter comes from the export combo, which RefreshFirmware fills only when
			// DeviceID[0] is 5. For other modules the export group is hidden.
			SaveFileDialog saveFileDialog = new SaveFileDialog();
			saveFileDialog.Filter = ((FormAdamTCPLocalSimple.ComboItem)this.cbxDownloadType.SelectedItem).GetFileFilter();
			saveFileDialog.FilterIndex = 1;
			saveFileDialog.RestoreDirectory = true;
			if (saveFileDialog.ShowDialog() == DialogResult.OK)
			{
				this.txtSavePath.Text = saveFileDialog.FileName;
			}
		}
		/// <summary>
		/// The save path must exist and end in .cfg before the export command is sent.
		/// </summary>
		private void btnDownload_Click(object sender, EventArgs e)
		{
			// Only the path text is checked here. Whether the folder exists is not checked before
			// the command is sent.
			if (this.txtSavePath.Text.Length == 0)
			{
				MessageBox.Show("Please specify save location while downloading configuration file!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
				return;
			}
			try
			{
				FileInfo fileInfo = new FileInfo(this.txtSavePath.Text);
				if (fileInfo.Extension.ToLower() != ".cfg")
				{
					MessageBox.Show("Please specify a Configuration file (*.cfg) to download!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
					return;
				}
			}
			catch (ArgumentException)
			{
				MessageBox.Show("Invalid file path!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
				return;
			}
			// The export command comes from the selected export item. For that item
			// RefreshFirmware sets "$01UGC\r".
			this.Download6000_6200TCPFirmware(((FormAdamTCPLocalSimple.ComboItem)this.cbxDownloadType.SelectedItem).GetCommand());
		}
		/// <summary>
		/// After the module accepts the command, the code waits one second, FormDownload2 saves the
		/// file to txtSavePath, and the header is stamped onto the saved file.
		/// </summary>
		private void Download6000_6200TCPFirmware(string i_szCommandSet)
		{
			string strRecv;
			// The module must accept the command before anything is transferred. On rejection no
			// file is created or changed.
			if (this.adamUDP.AdamTransaction(i_szCommandSet, out strRecv))
			{
				// A fixed one-second pause before the transfer form opens.
				Thread.Sleep(1000);
				// The transfer form receives the save path and the socket's current IP, and runs
				// modally until the transfer ends.
				FormDownload2 formDownload = new FormDownload2(this.txtSavePath.Text, this.adamUDP.GetIP(), false, 0);
				formDownload.ShowDialog();
				formDownload.Dispose();
				// The header uses the IDs from the cached list entry. If the saved file is 128
				// bytes or smaller, a message appears and the file is left as is.
				this.AddExternalHeaderInfo((Advantech.Adam.AdamInformation)this.adamList[this.m_iIndex]);
				return;
			}
			MessageBox.Show("Failed to send init command!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
		}
		/// <summary>
		/// Stamps a 128-byte header into a file already saved at txtSavePath, then rewrites it in
		/// place. Byte 4 gets 1, bytes 6–7 the year in machine byte order (little-endian on
		/// Windows), 8–12 month, day, hour, minute and second, 13–16 the device ID and hardware
		/// type, 17 the firmware version length and 18 onward its ASCII text. Bytes 0–1 get a CRC16
		/// over everything from byte 2 to the end.
		/// </summary>
		private void AddExternalHeaderInfo(Advantech.Adam.AdamInformation adamObject)
		{
			string strPath = string.Empty;
			string strFwVer = string.Empty;
			byte[] verBytes = null;
			// The version is read from the module again at export time rather than taken from the
			// information tab.
			if (this.adamUDP.Configuration().GetFirmwareVer(out strFwVer))
			{
				verBytes = Encoding.ASCII.GetBytes(strFwVer);
			}
			else
			{
				this.m_statusBarMain.Items[2].Text += "GetFirmwareVer() failed;";
			}
			strPath = this.txtSavePath.Text.ToString().Trim();
			FileInfo fileInfo = new FileInfo(strPath);
			// Files of 2 GB or more throw here. Unlike the checkers, this method has no catch
			// around its file access.
			int length = Convert.ToInt32(fileInfo.Length);
			FileStream input = new FileStream(strPath, FileMode.Open, FileAccess.Read);
			BinaryReader binaryReader = new BinaryReader(input);
			byte[] src = binaryReader.ReadBytes(length);
			binaryReader.Close();
			input.Close();
			// Files of 128 bytes or fewer cannot hold the header, so nothing is stamped or
			// written.
			if (src != null && src.Length > m_ExternalHeaderMsg_Length)
			{
				// The spec version is always 1, and VerifyConfigFile does not check it.
				src[m_ExternalHeaderMsg_SpecVersion] = 1;
				DateTime now = DateTime.Now;
				// Each later field is cast to a byte. The values fit because month, day, hour,
				// minute and second are all below 256.
				byte[] bytes = BitConverter.GetBytes((ushort)now.Year);
				src[m_ExternalHeaderMsg_YearInfo] = bytes[0];
				src[m_ExternalHeaderMsg_YearInfo + 1] = bytes[1];
				src[m_ExternalHeaderMsg_MonthInfo] = (byte)now.Month;
				src[m_ExternalHeaderMsg_DayInfo] = (byte)now.Day;
				src[m_ExternalHeaderMsg_HourInfo] = (byte)now.Hour;
				src[m_ExternalHeaderMsg_MinuteInfo] = (byte)now.Minute;
				src[m_ExternalHeaderMsg_SecondInfo] = (byte)now.Second;
				src[m_ExternalHeaderMsg_ModuleDeviceInfo] = adamObject.DeviceID[0];
				src[m_ExternalHeaderMsg_ModuleDeviceInfo + 1] = adamObject.DeviceID[1];
				src[m_ExternalHeaderMsg_ModuleDeviceInfo + 2] = adamObject.HardwareType[0];
				src[m_ExternalHeaderMsg_ModuleDeviceInfo + 3] = adamObject.HardwareType[1];
				if (verBytes != null)
				{
					// A 10-character version string writes 10 into byte 17 and fills bytes 18–27.
					// If no version was read, bytes 17 onward keep what the downloaded file held.
					src[m_ExternalHeaderMsg_FwInfoLength] = (byte)verBytes.Length;
					Array.Copy(verBytes, 0, src, m_ExternalHeaderMsg_FwVersionInfo, verBytes.Length);
				}
			}
			else
			{
				MessageBox.Show("Failed to append header message!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return;
			}
			// The CRC covers the file without its first two bytes, so it has to be computed after
			// every header byte is stamped. For a 300-byte file it runs over the 298 bytes from
			// offset 2, and its two bytes land in bytes 0 and 1.
			byte[] crcData = new byte[src.Length - 2];
			Array.Copy(src, 2, crcData, 0, crcData.Length);
			byte[] crc;
			Tool.CRC16(crcData, crcData.Length, out crc);
			src[0] = crc[0];
			src[1] = crc[1];
			// FileMode.Open with write access overwrites the existing bytes in place. The array
			// has the same length as the file, so the file size does not change.
			FileStream output = new FileStream(strPath, FileMode.Open, FileAccess.Write);
			BinaryWriter binaryWriter = new BinaryWriter(output);
			binaryWriter.Write(src);
			binaryWriter.Close();
			output.Close();
		}
		/// <summary>
		/// After a successful set, the wait runs before the setting is read back from the module.
		/// </summary>
		private void btnModbusTcpEnSetting_Click(object sender, EventArgs e)
		{
			// The check box state is sent as the new flag. Only a successful set triggers the wait
			// and the read-back.
			if (this.adamUDP.Configuration().SetModbusTcpEnable(chbxModbusTcpSrvEn.Checked))
			{
				// Waits 5000 ms in a modal form before reading the flag back, so the refreshed
				// check box shows the module's new value.
				FormWait formWait = new FormWait(5000);
				formWait.ShowDialog();
				formWait.Dispose();
				System.Windows.Forms.MessageBox.Show("Set modbus tcp enable flag done!", "Information");
				this.RefreshModbusTcpEnable();
				return;
			}
			MessageBox.Show("SetModbusTcpEnable() failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
		}
		/// <summary>
		/// The port is written only when it differs from the value the module reports. Text that
		/// fails to convert shows a message and leaves the port at 502.
		/// </summary>
		private void btnApplyModbusTcpPort_Click(object sender, EventArgs e)
		{
			try
			{
				// Defaults to 502, the value the designer puts in the box and the label names as
				// the default.
				int iPort = 502;
				try
				{
					// Text that is not a whole number, or is outside the int range, fails here.
					// The box allows at most five characters.
					iPort = Convert.ToInt32(this.txtModbusTcpPort.Text);
				}
				catch
				{
					MessageBox.Show("Invalid value!", "Error");
				}
				int iCurrentPort = 0;
				// The result of the read is ignored. The comparison below then uses whatever value
				// was placed in iCurrentPort.
				this.adamUDP.Configuration().GetModbusTcpPort(out iCurrentPort);
				// When the ports are equal, nothing is sent and no message appears.
				if (iCurrentPort != iPort)
				{
					if (this.adamUDP.Configuration().SetModbusTcpPort(iPort))
					{
						MessageBox.Show("Set ModbusTcp port done!", "Information");
					}
					else
					{
						MessageBox.Show("SetModbusTcpPort() failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					}
				}
			}
			catch
			{
				MessageBox.Show("SetModbusTcpPort(Exception) failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}
		private void btnApplyProfinetEnSetting_Click(object sender, EventArgs e)
		{
			if (this.adamUDP.Configuration().SetProfinetEnable(chbxProfinetPortEnable.Checked))
			{
				// The same wait-then-confirm sequence as the Modbus TCP enable button, with a 5000
				// ms wait.
				FormWait formWait = new FormWait(5000);
				formWait.ShowDialog();
				formWait.Dispose();
				System.Windows.Forms.MessageBox.Show("Set profinet enable flag done!", "Information");
				this.RefreshModbusTcpEnable();
				return;
			}
			MessageBox.Show("SetProfinetEnable() failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
		}
		/// <summary>
		/// Decides from the module's DeviceID and HardwareType bytes which marker the file must
		/// carry near its end. Any combination not handled below returns false. Read failures and
		/// exceptions while matching, such as a version string too short to take a substring from,
		/// also return false and fill szError.
		/// </summary>
		private bool VerifyFwFile(out DownloadType fwType, out string szError)
		{
			Advantech.Adam.AdamInformation adamInformation;
			string text = string.Empty;
			int num = 0;
			byte[] array = null;
			// The default type is Firmware. Only the B2 markers below change it to
			// BootMode_Firmware.
			fwType = Advantech.AdamForm.DownloadType.Firmware;
			szError = "";
			adamInformation = (Advantech.Adam.AdamInformation)this.adamList[this.m_iIndex];
			try
			{
				string text2 = this.txtFirmware.Text.ToString().Trim();
				FileInfo fileInfo = new FileInfo(text2);
				num = Convert.ToInt32(fileInfo.Length);
				FileStream input = new FileStream(text2, FileMode.Open, FileAccess.Read);
				BinaryReader binaryReader = new BinaryReader(input);
				// The whole file is read into memory, because only its tail is inspected below.
				array = binaryReader.ReadBytes(num);
				binaryReader.Close();
				input.Close();
			}
			catch
			{
				szError = "Read file failed";
				return false;
			}
			try
			{
				// Modules with DeviceID bytes 2 and 80 accept only HardwareType bytes 65 and 0,
				// and are checked for the 250PN markers.
				if (adamInformation.DeviceID[0] == 2 && adamInformation.DeviceID[1] == 80)
				{
					if (adamInformation.HardwareType[0] == 65 && adamInformation.HardwareType[1] == 0)
					{
						// Reads the last 64 bytes as ASCII and skips their first 10 characters
						// before matching the marker. Files no longer than 64 bytes fall through
						// to false.
						int num2 = 64;
						byte[] array3 = new byte[num2];
						if (num > num2)
						{
							Array.Copy(array, num - num2, array3, 0, num2);
							text = Encoding.ASCII.GetString(array3);
							// The 64-character tail is cut at index 10, so each marker must begin
							// exactly 10 bytes into the tail, which is 54 bytes before the end of
							// the file.
							text = text.Substring(10);
							if (text.StartsWith("ADAM250PNAP"))
							{
								return true;
							}
							if (text.StartsWith("ADAM250PNB2"))
							{
								// A file with the B2 marker is flagged BootMode_Firmware.
								// btnUpgrade_Click then sends its fixed command instead of the
								// combo item's command.
								fwType = Advantech.AdamForm.DownloadType.BootMode_Firmware;
								return true;
							}
						}
					}
					else
					{
						return false;
					}
				}
				else if ((adamInformation.HardwareType[0] == 65 && adamInformation.HardwareType[1] == 0) || (adamInformation.HardwareType[0] == 5 && adamInformation.HardwareType[1] == 0))
				{
					string text3;
					// This is a live read. If the module does not answer, the file is rejected
					// before it is examined.
					if (this.adamUDP.Configuration().GetFirmwareVer(out text3))
					{
						// Only the second character of the module's firmware version is kept. For
						// example, "X3..." gives "3". It selects which file layout is checked
						// below.
						text3 = text3.Substring(1, 1);
						text3 = text3.ToLower();
					}
					else
					{
						return false;
					}
					if (text3 == "2")
					{
						// With version character "2", the marker must end the last 16 bytes of the
						// file.
						int num2 = 16;
						byte[] array3 = new byte[num2];
						if (num > num2)
						{
							Array.Copy(array, num - num2, array3, 0, num2);
							text = Encoding.ASCII.GetString(array3);

							if (text.EndsWith("ADAM518EAP"))
							{
								return true;
							}
							if (text.EndsWith("ADAM518EB2"))
							{
								fwType = Advantech.AdamForm.DownloadType.BootMode_Firmware;
								return true;
							}
						}
					}
					else
					{
						// Any version character other than "2" uses the 64-byte layout: a matching
						// version character at tail index 1 and the marker starting at tail index
						// 10.
						int num2 = 64;
						byte[] array3 = new byte[num2];
						if (num > num2)
						{
							Array.Copy(array, num - num2, array3, 0, num2);
							text = Encoding.ASCII.GetString(array3);
							// In the 64-byte tail, the second character must match the module's
							// version character before the marker at offset 10 is accepted. A file
							// for the other version family is rejected even if its marker matches.
							if (text.Substring(1, 1).ToLower() != text3)
							{
								return false;
							}
							text = text.Substring(10);
							if (text.StartsWith("ADAM518EAP"))
							{
								return true;
							}
							if (text.StartsWith("ADAM518EB2"))
							{
								fwType = Advantech.AdamForm.DownloadType.BootMode_Firmware;
								return true;
							}
						}
					}
				}
				else
				{
					return false;
				}
				// Reached when the file is no longer than the tail being read, or when no marker
				// matches.
				return false;
			}
			catch
			{
				// Catches, for example, a firmware version string shorter than two characters,
				// where Substring(1, 1) throws.
				szError = "Firmware file content error";
				return false;
			}
		}
		/// <summary>
		/// The upload list is rebuilt on each visit, with firmware always first and selected. In
		/// boot-loader mode nothing else is added. Configuration import and export appear only when
		/// DeviceID[0] is 5.
		/// </summary>
		private void RefreshFirmware()
		{
			Advantech.Adam.AdamInformation adamInformation = (Advantech.Adam.AdamInformation)this.adamList[this.m_iIndex];
			this.m_statusBarMain.Items[2].Text = string.Empty;
			// The items are rebuilt on every visit, so there are never duplicates and the
			// selection always goes back to firmware.
			this.cbxUploadType.Items.Clear();
			// The firmware item allows both .bin and .hex, the same two extensions
			// btnUpgrade_Click accepts for firmware.
			this.cbxUploadType.Items.Add(new FormAdamTCPLocalSimple.ComboItem("Firmware File", "$01DC\r", "Firmware files (*.bin)|*.bin|Core firmware files(*.hex)|*.hex", 5000, Advantech.AdamForm.DownloadType.Firmware));
			this.cbxUploadType.SelectedIndex = 0;
			// In boot-loader mode only firmware can be uploaded. The export group is hidden, and
			// the export combo is not refilled.
			if (this.m_bootLoaderMode)
			{
				this.gbxFileExport.Visible = false;
				return;
			}
            if (adamInformation.DeviceID[0] == 0x5)
            {
                this.cbxUploadType.Items.Add(new FormAdamTCPLocalSimple.ComboItem("Configuration files", "$01DGC0\r", "Configuration files (*.cfg)|*.cfg", 5000, Advantech.AdamForm.DownloadType.ConfigurationFile));
                this.gbxFileExport.Visible = true;
                // The export list is rebuilt with one item and selected, so btnSaveAs_Click and
                // btnDownload_Click always find a selection.
                this.cbxDownloadType.Items.Clear();
                this.cbxDownloadType.Items.Add(new FormAdamTCPLocalSimple.ComboItem("Configuration File", "$01UGC\r", "Configuration files (*.cfg)|*.cfg", 5000, Advantech.AdamForm.DownloadType.ConfigurationFile));
                this.cbxDownloadType.SelectedIndex = 0;
            }
            else
            {
                this.gbxFileExport.Visible = false;
            }
		}
		protected override void Dispose(bool disposing)
		{
			// Only components created through the container are disposed here. The controls are
			// disposed by base.Dispose as children of the form.
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// Builds the three tabs and connects the tab switch, the radio buttons, the MAC label
		/// double-click and the buttons to the handlers above. Values the code depends on are set
		/// here: the Static radio button starts checked, the Auto IP button and the fieldbus group
		/// start hidden, the MAC box starts read-only, host idle allows four characters, and the
		/// Modbus port allows five with "502" as the default. The export button is labelled
		/// "Upload" and the import button "Download".
		/// </summary>
		private void InitializeComponent()
		{
			this.tabControlMain = new System.Windows.Forms.TabControl();
			this.tabPageModuleInfo = new System.Windows.Forms.TabPage();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.tblyPanelModuleInfo = new System.Windows.Forms.TableLayoutPanel();
			this.label1 = new System.Windows.Forms.Label();
			this.panelLocateFunction = new System.Windows.Forms.Panel();
			this.label68 = new System.Windows.Forms.Label();
			this.btnEnableLocate = new System.Windows.Forms.Button();
			this.flyFwInfoPanel = new System.Windows.Forms.FlowLayoutPanel();
			this.txtFwVersion = new System.Windows.Forms.TextBox();
			this.txtName = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.tabControlInfo = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.listView1 = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
			this.tabPageNetwork = new System.Windows.Forms.TabPage();
			this.gbxNet = new System.Windows.Forms.GroupBox();
			this.gbxGenericNetwork = new System.Windows.Forms.GroupBox();
			this.panelAppNetSetting = new System.Windows.Forms.Panel();
			this.flowLayoutPanelAppNetSetting = new System.Windows.Forms.FlowLayoutPanel();
			this.panelNetworkDiagSetting = new System.Windows.Forms.Panel();
			this.btnApplyProfinetEnSetting = new System.Windows.Forms.Button();
			this.chbxProfinetPortEnable = new System.Windows.Forms.CheckBox();
			this.panelModbusTcpEnableSetting = new System.Windows.Forms.Panel();
			this.btnModbusTcpEnSetting = new System.Windows.Forms.Button();
			this.chbxModbusTcpSrvEn = new System.Windows.Forms.CheckBox();
			this.panelModbusTcpPortSetting = new System.Windows.Forms.Panel();
			this.btnApplyModbusTcpPort = new System.Windows.Forms.Button();
			this.txtModbusTcpPort = new System.Windows.Forms.TextBox();
			this.lblModbusTcpPort = new System.Windows.Forms.Label();
			this.tableLayoutPanel9 = new System.Windows.Forms.TableLayoutPanel();
			this.label11 = new System.Windows.Forms.Label();
			this.panelNetworkSettingInfo = new System.Windows.Forms.Panel();
			this.tableLayoutPanel14 = new System.Windows.Forms.TableLayoutPanel();
			this.label4 = new System.Windows.Forms.Label();
			this.txtDefaultGateway = new System.Windows.Forms.TextBox();
			this.txtIPAddress = new System.Windows.Forms.TextBox();
			this.txtMacAddress = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.txtSubnetAddress = new System.Windows.Forms.TextBox();
			this.tableLayoutPanel13 = new System.Windows.Forms.TableLayoutPanel();
			this.label9 = new System.Windows.Forms.Label();
			this.txtHostIdle = new System.Windows.Forms.TextBox();
			this.label8 = new System.Windows.Forms.Label();
			this.tableLayoutPanel10 = new System.Windows.Forms.TableLayoutPanel();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
			this.rdobtStatic = new System.Windows.Forms.RadioButton();
			this.rdobtDhcp = new System.Windows.Forms.RadioButton();
			this.rdobtApipa = new System.Windows.Forms.RadioButton();
			this.tableLayoutPanel11 = new System.Windows.Forms.TableLayoutPanel();
			this.btnApplyNetwork = new System.Windows.Forms.Button();
			this.tabPageFirmware = new System.Windows.Forms.TabPage();
			this.tableLayoutPanel19 = new System.Windows.Forms.TableLayoutPanel();
			this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
			this.panelBackDoor1 = new System.Windows.Forms.Panel();
			this.panelBackDoor2 = new System.Windows.Forms.Panel();
			this.panelHtmlJar = new System.Windows.Forms.Panel();
			this.txtJar = new System.Windows.Forms.TextBox();
			this.txtHtml = new System.Windows.Forms.TextBox();
			this.label46 = new System.Windows.Forms.Label();
			this.btnLoadJar = new System.Windows.Forms.Button();
			this.btnLoadHtml = new System.Windows.Forms.Button();
			this.label45 = new System.Windows.Forms.Label();
			this.btnEditHtml = new System.Windows.Forms.Button();
			this.tableLayoutPanel20 = new System.Windows.Forms.TableLayoutPanel();
			this.gbxFileExport = new System.Windows.Forms.GroupBox();
			this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
			this.label66 = new System.Windows.Forms.Label();
			this.cbxDownloadType = new System.Windows.Forms.ComboBox();
			this.btnSaveAs = new System.Windows.Forms.Button();
			this.label67 = new System.Windows.Forms.Label();
			this.txtSavePath = new System.Windows.Forms.TextBox();
			this.btnDownload = new System.Windows.Forms.Button();
			this.tableLayoutPanel21 = new System.Windows.Forms.TableLayoutPanel();
			this.gbxFileImport = new System.Windows.Forms.GroupBox();
			this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
			this.label65 = new System.Windows.Forms.Label();
			this.cbxUploadType = new System.Windows.Forms.ComboBox();
			this.panelBackDoor3 = new System.Windows.Forms.Panel();
			this.btnUpgrade = new System.Windows.Forms.Button();
			this.label44 = new System.Windows.Forms.Label();
			this.btnLoadFirmware = new System.Windows.Forms.Button();
			this.txtFirmware = new System.Windows.Forms.TextBox();
			this.lblFwDownWarning = new System.Windows.Forms.Label();
			this.tabControlMain.SuspendLayout();
			this.tabPageModuleInfo.SuspendLayout();
			this.tableLayoutPanel1.SuspendLayout();
			this.tblyPanelModuleInfo.SuspendLayout();
			this.panelLocateFunction.SuspendLayout();
			this.flyFwInfoPanel.SuspendLayout();
			this.tabControlInfo.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.tabPageNetwork.SuspendLayout();
			this.gbxNet.SuspendLayout();
			this.gbxGenericNetwork.SuspendLayout();
			this.panelAppNetSetting.SuspendLayout();
			this.flowLayoutPanelAppNetSetting.SuspendLayout();
			this.panelNetworkDiagSetting.SuspendLayout();
			this.panelModbusTcpEnableSetting.SuspendLayout();
			this.panelModbusTcpPortSetting.SuspendLayout();
			this.tableLayoutPanel9.SuspendLayout();
			this.panelNetworkSettingInfo.SuspendLayout();
			this.tableLayoutPanel14.SuspendLayout();
			this.tableLayoutPanel13.SuspendLayout();
			this.tableLayoutPanel10.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.flowLayoutPanel1.SuspendLayout();
			this.tableLayoutPanel11.SuspendLayout();
			this.tabPageFirmware.SuspendLayout();
			this.tableLayoutPanel19.SuspendLayout();
			this.flowLayoutPanel2.SuspendLayout();
			this.panelHtmlJar.SuspendLayout();
			this.tableLayoutPanel20.SuspendLayout();
			this.gbxFileExport.SuspendLayout();
			this.tableLayoutPanel3.SuspendLayout();
			this.tableLayoutPanel21.SuspendLayout();
			this.gbxFileImport.SuspendLayout();
			this.tableLayoutPanel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabControlMain
			// 
			this.tabControlMain.Controls.Add(this.tabPageModuleInfo);
			this.tabControlMain.Controls.Add(this.tabPageNetwork);
			this.tabControlMain.Controls.Add(this.tabPageFirmware);
			this.tabControlMain.Location = new System.Drawing.Point(5, 5);
			this.tabControlMain.Name = "tabControlMain";
			this.tabControlMain.SelectedIndex = 0;
			this.tabControlMain.Size = new System.Drawing.Size(664, 560);
			this.tabControlMain.TabIndex = 2;
			this.tabControlMain.SelectedIndexChanged += new System.EventHandler(this.tabControlMain_SelectedIndexChanged);
			// 
			// tabPageModuleInfo
			// 
			this.tabPageModuleInfo.Controls.Add(this.tableLayoutPanel1);
			this.tabPageModuleInfo.Location = new System.Drawing.Point(4, 22);
			this.tabPageModuleInfo.Name = "tabPageModuleInfo";
			this.tabPageModuleInfo.Size = new System.Drawing.Size(656, 534);
			this.tabPageModuleInfo.TabIndex = 0;
			this.tabPageModuleInfo.Text = "Information";
			this.tabPageModuleInfo.UseVisualStyleBackColor = true;
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.ColumnCount = 1;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.Controls.Add(this.tblyPanelModuleInfo, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.tabControlInfo, 0, 1);
			this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 3;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 51.41388F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 48.58612F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
			this.tableLayoutPanel1.Size = new System.Drawing.Size(656, 534);
			this.tableLayoutPanel1.TabIndex = 38;
			// 
			// tblyPanelModuleInfo
			// 
			this.tblyPanelModuleInfo.ColumnCount = 3;
			this.tblyPanelModuleInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 109F));
			this.tblyPanelModuleInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tblyPanelModuleInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
			this.tblyPanelModuleInfo.Controls.Add(this.label1, 0, 0);
			this.tblyPanelModuleInfo.Controls.Add(this.panelLocateFunction, 2, 0);
			this.tblyPanelModuleInfo.Controls.Add(this.flyFwInfoPanel, 1, 0);
			this.tblyPanelModuleInfo.Controls.Add(this.txtName, 1, 1);
			this.tblyPanelModuleInfo.Controls.Add(this.label2, 0, 1);
			this.tblyPanelModuleInfo.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tblyPanelModuleInfo.Location = new System.Drawing.Point(3, 3);
			this.tblyPanelModuleInfo.Name = "tblyPanelModuleInfo";
			this.tblyPanelModuleInfo.RowCount = 4;
			this.tblyPanelModuleInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
			this.tblyPanelModuleInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
			this.tblyPanelModuleInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
			this.tblyPanelModuleInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tblyPanelModuleInfo.Size = new System.Drawing.Size(650, 264);
			this.tblyPanelModuleInfo.TabIndex = 0;
			// 
			// label1
			// 
			this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.label1.Location = new System.Drawing.Point(3, 7);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(103, 24);
			this.label1.TabIndex = 6;
			this.label1.Text = "Firmware Version:";
			// 
			// panelLocateFunction
			// 
			this.panelLocateFunction.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.panelLocateFunction.Controls.Add(this.label68);
			this.panelLocateFunction.Controls.Add(this.btnEnableLocate);
			this.panelLocateFunction.Location = new System.Drawing.Point(513, 7);
			this.panelLocateFunction.Name = "panelLocateFunction";
			this.panelLocateFunction.Size = new System.Drawing.Size(134, 24);
			this.panelLocateFunction.TabIndex = 6;
			// 
			// label68
			// 
			this.label68.AutoSize = true;
			this.label68.Location = new System.Drawing.Point(8, 5);
			this.label68.Name = "label68";
			this.label68.Size = new System.Drawing.Size(36, 12);
			this.label68.TabIndex = 5;
			this.label68.Text = "Locate";
			// 
			// btnEnableLocate
			// 
			this.btnEnableLocate.Location = new System.Drawing.Point(52, 1);
			this.btnEnableLocate.Name = "btnEnableLocate";
			this.btnEnableLocate.Size = new System.Drawing.Size(75, 23);
			this.btnEnableLocate.TabIndex = 6;
			this.btnEnableLocate.Text = "Enable";
			this.btnEnableLocate.UseVisualStyleBackColor = true;
			this.btnEnableLocate.Click += new System.EventHandler(this.btnEnableLocate_Click);
			// 
			// flyFwInfoPanel
			// 
			this.flyFwInfoPanel.Controls.Add(this.txtFwVersion);
			this.flyFwInfoPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.flyFwInfoPanel.Location = new System.Drawing.Point(112, 3);
			this.flyFwInfoPanel.Name = "flyFwInfoPanel";
			this.flyFwInfoPanel.Size = new System.Drawing.Size(395, 32);
			this.flyFwInfoPanel.TabIndex = 10;
			// 
			// txtFwVersion
			// 
			this.txtFwVersion.Location = new System.Drawing.Point(3, 3);
			this.txtFwVersion.Name = "txtFwVersion";
			this.txtFwVersion.ReadOnly = true;
			this.txtFwVersion.Size = new System.Drawing.Size(110, 22);
			this.txtFwVersion.TabIndex = 2;
			// 
			// txtName
			// 
			this.txtName.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.txtName.Location = new System.Drawing.Point(112, 42);
			this.txtName.MaxLength = 64;
			this.txtName.Name = "txtName";
			this.txtName.ReadOnly = true;
			this.txtName.Size = new System.Drawing.Size(395, 22);
			this.txtName.TabIndex = 3;
			// 
			// label2
			// 
			this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.label2.Location = new System.Drawing.Point(3, 41);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(103, 24);
			this.label2.TabIndex = 4;
			this.label2.Text = "Device Name:";
			// 
			// tabControlInfo
			// 
			this.tabControlInfo.Controls.Add(this.tabPage1);
			this.tabControlInfo.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControlInfo.Location = new System.Drawing.Point(3, 273);
			this.tabControlInfo.Name = "tabControlInfo";
			this.tabControlInfo.SelectedIndex = 0;
			this.tabControlInfo.Size = new System.Drawing.Size(650, 249);
			this.tabControlInfo.TabIndex = 6;
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.listView1);
			this.tabPage1.Location = new System.Drawing.Point(4, 22);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Size = new System.Drawing.Size(642, 223);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "Description";
			// 
			// listView1
			// 
			this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.columnHeader1,
			this.columnHeader2,
			this.columnHeader3});
			this.listView1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listView1.FullRowSelect = true;
			this.listView1.HideSelection = false;
			this.listView1.Location = new System.Drawing.Point(0, 0);
			this.listView1.Name = "listView1";
			this.listView1.Size = new System.Drawing.Size(642, 223);
			this.listView1.TabIndex = 7;
			this.listView1.UseCompatibleStateImageBehavior = false;
			this.listView1.View = System.Windows.Forms.View.Details;
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "Slot";
			this.columnHeader1.Width = 50;
			// 
			// columnHeader2
			// 
			this.columnHeader2.Text = "Module";
			this.columnHeader2.Width = 110;
			// 
			// columnHeader3
			// 
			this.columnHeader3.Text = "Description";
			this.columnHeader3.Width = 300;
			// 
			// tabPageNetwork
			// 
			this.tabPageNetwork.Controls.Add(this.gbxNet);
			this.tabPageNetwork.Location = new System.Drawing.Point(4, 22);
			this.tabPageNetwork.Name = "tabPageNetwork";
			this.tabPageNetwork.Size = new System.Drawing.Size(656, 534);
			this.tabPageNetwork.TabIndex = 1;
			this.tabPageNetwork.Text = "Network";
			this.tabPageNetwork.UseVisualStyleBackColor = true;
			// 
			// gbxNet
			// 
			this.gbxNet.Controls.Add(this.gbxGenericNetwork);
			this.gbxNet.Controls.Add(this.tableLayoutPanel9);
			this.gbxNet.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gbxNet.Location = new System.Drawing.Point(0, 0);
			this.gbxNet.Name = "gbxNet";
			this.gbxNet.Size = new System.Drawing.Size(656, 534);
			this.gbxNet.TabIndex = 1;
			this.gbxNet.TabStop = false;
			this.gbxNet.Text = "Network Setting";
			// 
			// gbxGenericNetwork
			// 
			this.gbxGenericNetwork.Controls.Add(this.panelAppNetSetting);
			this.gbxGenericNetwork.Location = new System.Drawing.Point(3, 225);
			this.gbxGenericNetwork.Name = "gbxGenericNetwork";
			this.gbxGenericNetwork.Size = new System.Drawing.Size(650, 220);
			this.gbxGenericNetwork.TabIndex = 16;
			this.gbxGenericNetwork.TabStop = false;
			this.gbxGenericNetwork.Text = "Application Network Setting";
			this.gbxGenericNetwork.Visible = false;
			// 
			// panelAppNetSetting
			// 
			this.panelAppNetSetting.AutoScroll = true;
			this.panelAppNetSetting.Controls.Add(this.flowLayoutPanelAppNetSetting);
			this.panelAppNetSetting.Location = new System.Drawing.Point(5, 14);
			this.panelAppNetSetting.Name = "panelAppNetSetting";
			this.panelAppNetSetting.Size = new System.Drawing.Size(443, 190);
			this.panelAppNetSetting.TabIndex = 0;
			// 
			// flowLayoutPanelAppNetSetting
			// 
			this.flowLayoutPanelAppNetSetting.AutoSize = true;
			this.flowLayoutPanelAppNetSetting.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.flowLayoutPanelAppNetSetting.Controls.Add(this.panelNetworkDiagSetting);
			this.flowLayoutPanelAppNetSetting.Controls.Add(this.panelModbusTcpEnableSetting);
			this.flowLayoutPanelAppNetSetting.Controls.Add(this.panelModbusTcpPortSetting);
			this.flowLayoutPanelAppNetSetting.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			this.flowLayoutPanelAppNetSetting.Location = new System.Drawing.Point(6, 1);
			this.flowLayoutPanelAppNetSetting.Margin = new System.Windows.Forms.Padding(1);
			this.flowLayoutPanelAppNetSetting.Name = "flowLayoutPanelAppNetSetting";
			this.flowLayoutPanelAppNetSetting.Size = new System.Drawing.Size(403, 97);
			this.flowLayoutPanelAppNetSetting.TabIndex = 2;
			// 
			// panelNetworkDiagSetting
			// 
			this.panelNetworkDiagSetting.Controls.Add(this.btnApplyProfinetEnSetting);
			this.panelNetworkDiagSetting.Controls.Add(this.chbxProfinetPortEnable);
			this.panelNetworkDiagSetting.Location = new System.Drawing.Point(3, 3);
			this.panelNetworkDiagSetting.Name = "panelNetworkDiagSetting";
			this.panelNetworkDiagSetting.Size = new System.Drawing.Size(397, 26);
			this.panelNetworkDiagSetting.TabIndex = 1;
			// 
			// btnApplyProfinetEnSetting
			// 
			this.btnApplyProfinetEnSetting.Location = new System.Drawing.Point(290, 2);
			this.btnApplyProfinetEnSetting.Name = "btnApplyProfinetEnSetting";
			this.btnApplyProfinetEnSetting.Size = new System.Drawing.Size(101, 24);
			this.btnApplyProfinetEnSetting.TabIndex = 7;
			this.btnApplyProfinetEnSetting.Text = "Apply";
			this.btnApplyProfinetEnSetting.UseVisualStyleBackColor = true;
			this.btnApplyProfinetEnSetting.Click += new System.EventHandler(this.btnApplyProfinetEnSetting_Click);
			// 
			// chbxProfinetPortEnable
			// 
			this.chbxProfinetPortEnable.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.chbxProfinetPortEnable.AutoSize = true;
			this.chbxProfinetPortEnable.Location = new System.Drawing.Point(3, 5);
			this.chbxProfinetPortEnable.Name = "chbxProfinetPortEnable";
			this.chbxProfinetPortEnable.Size = new System.Drawing.Size(145, 16);
			this.chbxProfinetPortEnable.TabIndex = 1;
			this.chbxProfinetPortEnable.Text = "Profinet Port (Default:On)";
			this.chbxProfinetPortEnable.UseVisualStyleBackColor = true;
			// 
			// panelModbusTcpEnableSetting
			// 
			this.panelModbusTcpEnableSetting.Controls.Add(this.btnModbusTcpEnSetting);
			this.panelModbusTcpEnableSetting.Controls.Add(this.chbxModbusTcpSrvEn);
			this.panelModbusTcpEnableSetting.Location = new System.Drawing.Point(3, 35);
			this.panelModbusTcpEnableSetting.Name = "panelModbusTcpEnableSetting";
			this.panelModbusTcpEnableSetting.Size = new System.Drawing.Size(397, 26);
			this.panelModbusTcpEnableSetting.TabIndex = 1;
			// 
			// btnModbusTcpEnSetting
			// 
			this.btnModbusTcpEnSetting.Location = new System.Drawing.Point(290, 2);
			this.btnModbusTcpEnSetting.Name = "btnModbusTcpEnSetting";
			this.btnModbusTcpEnSetting.Size = new System.Drawing.Size(101, 24);
			this.btnModbusTcpEnSetting.TabIndex = 7;
			this.btnModbusTcpEnSetting.Text = "Apply";
			this.btnModbusTcpEnSetting.UseVisualStyleBackColor = true;
			this.btnModbusTcpEnSetting.Click += new System.EventHandler(this.btnModbusTcpEnSetting_Click);
			// 
			// chbxModbusTcpSrvEn
			// 
			this.chbxModbusTcpSrvEn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.chbxModbusTcpSrvEn.AutoSize = true;
			this.chbxModbusTcpSrvEn.Location = new System.Drawing.Point(3, 5);
			this.chbxModbusTcpSrvEn.Name = "chbxModbusTcpSrvEn";
			this.chbxModbusTcpSrvEn.Size = new System.Drawing.Size(203, 16);
			this.chbxModbusTcpSrvEn.TabIndex = 1;
			this.chbxModbusTcpSrvEn.Text = "Modbus TCP Server Port (Default:On)";
			this.chbxModbusTcpSrvEn.UseVisualStyleBackColor = true;
			// 
			// panelModbusTcpPortSetting
			// 
			this.panelModbusTcpPortSetting.Controls.Add(this.btnApplyModbusTcpPort);
			this.panelModbusTcpPortSetting.Controls.Add(this.txtModbusTcpPort);
			this.panelModbusTcpPortSetting.Controls.Add(this.lblModbusTcpPort);
			this.panelModbusTcpPortSetting.Location = new System.Drawing.Point(3, 67);
			this.panelModbusTcpPortSetting.Name = "panelModbusTcpPortSetting";
			this.panelModbusTcpPortSetting.Size = new System.Drawing.Size(397, 27);
			this.panelModbusTcpPortSetting.TabIndex = 1;
			// 
			// btnApplyModbusTcpPort
			// 
			this.btnApplyModbusTcpPort.Location = new System.Drawing.Point(290, 2);
			this.btnApplyModbusTcpPort.Name = "btnApplyModbusTcpPort";
			this.btnApplyModbusTcpPort.Size = new System.Drawing.Size(101, 24);
			this.btnApplyModbusTcpPort.TabIndex = 7;
			this.btnApplyModbusTcpPort.Text = "Apply";
			this.btnApplyModbusTcpPort.UseVisualStyleBackColor = true;
			this.btnApplyModbusTcpPort.Click += new System.EventHandler(this.btnApplyModbusTcpPort_Click);
			// 
			// txtModbusTcpPort
			// 
			this.txtModbusTcpPort.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.txtModbusTcpPort.Location = new System.Drawing.Point(230, 4);
			this.txtModbusTcpPort.MaxLength = 5;
			this.txtModbusTcpPort.Name = "txtModbusTcpPort";
			this.txtModbusTcpPort.Size = new System.Drawing.Size(54, 22);
			this.txtModbusTcpPort.TabIndex = 6;
			this.txtModbusTcpPort.Text = "502";
			// 
			// lblModbusTcpPort
			// 
			this.lblModbusTcpPort.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.lblModbusTcpPort.AutoSize = true;
			this.lblModbusTcpPort.Location = new System.Drawing.Point(3, 6);
			this.lblModbusTcpPort.Name = "lblModbusTcpPort";
			this.lblModbusTcpPort.Size = new System.Drawing.Size(188, 12);
			this.lblModbusTcpPort.TabIndex = 0;
			this.lblModbusTcpPort.Text = "Modbus TCP Server Port(Default:502):";
			// 
			// tableLayoutPanel9
			// 
			this.tableLayoutPanel9.ColumnCount = 2;
			this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 59.71787F));
			this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40.28213F));
			this.tableLayoutPanel9.Controls.Add(this.label11, 1, 1);
			this.tableLayoutPanel9.Controls.Add(this.panelNetworkSettingInfo, 0, 0);
			this.tableLayoutPanel9.Controls.Add(this.tableLayoutPanel13, 0, 1);
			this.tableLayoutPanel9.Controls.Add(this.tableLayoutPanel10, 1, 0);
			this.tableLayoutPanel9.Location = new System.Drawing.Point(3, 18);
			this.tableLayoutPanel9.Name = "tableLayoutPanel9";
			this.tableLayoutPanel9.RowCount = 2;
			this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 130F));
			this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
			this.tableLayoutPanel9.Size = new System.Drawing.Size(638, 201);
			this.tableLayoutPanel9.TabIndex = 0;
			// 
			// label11
			// 
			this.label11.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.label11.Location = new System.Drawing.Point(384, 145);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(251, 41);
			this.label11.TabIndex = 8;
			this.label11.Text = "Note:   The 'Host Idle' will affect TCP connection.  Please make sure the value is applicable.\r\n";
			// 
			// panelNetworkSettingInfo
			// 
			this.panelNetworkSettingInfo.Controls.Add(this.tableLayoutPanel14);
			this.panelNetworkSettingInfo.Location = new System.Drawing.Point(3, 3);
			this.panelNetworkSettingInfo.Name = "panelNetworkSettingInfo";
			this.panelNetworkSettingInfo.Size = new System.Drawing.Size(372, 124);
			this.panelNetworkSettingInfo.TabIndex = 15;
			// 
			// tableLayoutPanel14
			// 
			this.tableLayoutPanel14.ColumnCount = 2;
			this.tableLayoutPanel14.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 130F));
			this.tableLayoutPanel14.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel14.Controls.Add(this.label4, 0, 0);
			this.tableLayoutPanel14.Controls.Add(this.txtDefaultGateway, 1, 3);
			this.tableLayoutPanel14.Controls.Add(this.txtIPAddress, 1, 1);
			this.tableLayoutPanel14.Controls.Add(this.txtMacAddress, 1, 0);
			this.tableLayoutPanel14.Controls.Add(this.label5, 0, 1);
			this.tableLayoutPanel14.Controls.Add(this.label6, 0, 2);
			this.tableLayoutPanel14.Controls.Add(this.label7, 0, 3);
			this.tableLayoutPanel14.Controls.Add(this.txtSubnetAddress, 1, 2);
			this.tableLayoutPanel14.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel14.Name = "tableLayoutPanel14";
			this.tableLayoutPanel14.RowCount = 4;
			this.tableLayoutPanel14.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
			this.tableLayoutPanel14.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
			this.tableLayoutPanel14.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
			this.tableLayoutPanel14.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
			this.tableLayoutPanel14.Size = new System.Drawing.Size(366, 122);
			this.tableLayoutPanel14.TabIndex = 13;
			// 
			// label4
			// 
			this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.label4.Location = new System.Drawing.Point(3, 3);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(124, 24);
			this.label4.TabIndex = 12;
			this.label4.Text = "MAC Address:";
			this.label4.DoubleClick += new System.EventHandler(this.label4_DoubleClick);
			// 
			// txtDefaultGateway
			// 
			this.txtDefaultGateway.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.txtDefaultGateway.Location = new System.Drawing.Point(133, 95);
			this.txtDefaultGateway.Name = "txtDefaultGateway";
			this.txtDefaultGateway.Size = new System.Drawing.Size(230, 22);
			this.txtDefaultGateway.TabIndex = 5;
			// 
			// txtIPAddress
			// 
			this.txtIPAddress.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.txtIPAddress.Location = new System.Drawing.Point(133, 34);
			this.txtIPAddress.Name = "txtIPAddress";
			this.txtIPAddress.Size = new System.Drawing.Size(230, 22);
			this.txtIPAddress.TabIndex = 3;
			// 
			// txtMacAddress
			// 
			this.txtMacAddress.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.txtMacAddress.Location = new System.Drawing.Point(133, 4);
			this.txtMacAddress.Name = "txtMacAddress";
			this.txtMacAddress.ReadOnly = true;
			this.txtMacAddress.Size = new System.Drawing.Size(230, 22);
			this.txtMacAddress.TabIndex = 2;
			// 
			// label5
			// 
			this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.label5.Location = new System.Drawing.Point(3, 33);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(124, 24);
			this.label5.TabIndex = 11;
			this.label5.Text = "IP Address:";
			// 
			// label6
			// 
			this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.label6.Location = new System.Drawing.Point(3, 63);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(124, 24);
			this.label6.TabIndex = 10;
			this.label6.Text = "Subnet Address:";
			// 
			// label7
			// 
			this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.label7.Location = new System.Drawing.Point(3, 94);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(124, 24);
			this.label7.TabIndex = 9;
			this.label7.Text = "Default Gateway:";
			// 
			// txtSubnetAddress
			// 
			this.txtSubnetAddress.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.txtSubnetAddress.Location = new System.Drawing.Point(133, 64);
			this.txtSubnetAddress.Name = "txtSubnetAddress";
			this.txtSubnetAddress.Size = new System.Drawing.Size(230, 22);
			this.txtSubnetAddress.TabIndex = 4;
			// 
			// tableLayoutPanel13
			// 
			this.tableLayoutPanel13.ColumnCount = 3;
			this.tableLayoutPanel13.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 130F));
			this.tableLayoutPanel13.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel13.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 86F));
			this.tableLayoutPanel13.Controls.Add(this.label9, 2, 0);
			this.tableLayoutPanel13.Controls.Add(this.txtHostIdle, 1, 0);
			this.tableLayoutPanel13.Controls.Add(this.label8, 0, 0);
			this.tableLayoutPanel13.Location = new System.Drawing.Point(3, 133);
			this.tableLayoutPanel13.Name = "tableLayoutPanel13";
			this.tableLayoutPanel13.RowCount = 2;
			this.tableLayoutPanel13.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
			this.tableLayoutPanel13.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
			this.tableLayoutPanel13.Size = new System.Drawing.Size(375, 65);
			this.tableLayoutPanel13.TabIndex = 9;
			// 
			// label9
			// 
			this.label9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.label9.Location = new System.Drawing.Point(292, 3);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(80, 24);
			this.label9.TabIndex = 2;
			this.label9.Text = "second(s)";
			// 
			// txtHostIdle
			// 
			this.txtHostIdle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.txtHostIdle.Location = new System.Drawing.Point(133, 4);
			this.txtHostIdle.MaxLength = 4;
			this.txtHostIdle.Name = "txtHostIdle";
			this.txtHostIdle.Size = new System.Drawing.Size(153, 22);
			this.txtHostIdle.TabIndex = 6;
			// 
			// label8
			// 
			this.label8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.label8.Location = new System.Drawing.Point(3, 3);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(124, 24);
			this.label8.TabIndex = 8;
			this.label8.Text = "Host Idle (Timeout):";
			// 
			// tableLayoutPanel10
			// 
			this.tableLayoutPanel10.ColumnCount = 1;
			this.tableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel10.Controls.Add(this.groupBox2, 0, 1);
			this.tableLayoutPanel10.Controls.Add(this.tableLayoutPanel11, 0, 0);
			this.tableLayoutPanel10.Location = new System.Drawing.Point(384, 3);
			this.tableLayoutPanel10.Name = "tableLayoutPanel10";
			this.tableLayoutPanel10.RowCount = 2;
			this.tableLayoutPanel10.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
			this.tableLayoutPanel10.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
			this.tableLayoutPanel10.Size = new System.Drawing.Size(250, 124);
			this.tableLayoutPanel10.TabIndex = 16;
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.flowLayoutPanel1);
			this.groupBox2.Location = new System.Drawing.Point(3, 53);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(244, 68);
			this.groupBox2.TabIndex = 14;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "IP Mode";
			// 
			// flowLayoutPanel1
			// 
			this.flowLayoutPanel1.Controls.Add(this.rdobtStatic);
			this.flowLayoutPanel1.Controls.Add(this.rdobtDhcp);
			this.flowLayoutPanel1.Controls.Add(this.rdobtApipa);
			this.flowLayoutPanel1.Location = new System.Drawing.Point(3, 18);
			this.flowLayoutPanel1.Name = "flowLayoutPanel1";
			this.flowLayoutPanel1.Size = new System.Drawing.Size(238, 48);
			this.flowLayoutPanel1.TabIndex = 3;
			// 
			// rdobtStatic
			// 
			this.rdobtStatic.AutoSize = true;
			this.rdobtStatic.Checked = true;
			this.rdobtStatic.Location = new System.Drawing.Point(3, 3);
			this.rdobtStatic.Name = "rdobtStatic";
			this.rdobtStatic.Size = new System.Drawing.Size(48, 16);
			this.rdobtStatic.TabIndex = 0;
			this.rdobtStatic.TabStop = true;
			this.rdobtStatic.Text = "Static";
			this.rdobtStatic.UseVisualStyleBackColor = true;
			this.rdobtStatic.CheckedChanged += new System.EventHandler(this.rdobtStatic_CheckedChanged);
			// 
			// rdobtDhcp
			// 
			this.rdobtDhcp.AutoSize = true;
			this.rdobtDhcp.Location = new System.Drawing.Point(57, 3);
			this.rdobtDhcp.Name = "rdobtDhcp";
			this.rdobtDhcp.Size = new System.Drawing.Size(53, 16);
			this.rdobtDhcp.TabIndex = 1;
			this.rdobtDhcp.Text = "DHCP";
			this.rdobtDhcp.UseVisualStyleBackColor = true;
			this.rdobtDhcp.CheckedChanged += new System.EventHandler(this.rdobtDhcp_CheckedChanged);
			// 
			// rdobtApipa
			// 
			this.rdobtApipa.AutoSize = true;
			this.rdobtApipa.Location = new System.Drawing.Point(116, 3);
			this.rdobtApipa.Name = "rdobtApipa";
			this.rdobtApipa.Size = new System.Drawing.Size(59, 16);
			this.rdobtApipa.TabIndex = 2;
			this.rdobtApipa.Text = "Auto IP";
			this.rdobtApipa.UseVisualStyleBackColor = true;
			this.rdobtApipa.Visible = false;
			this.rdobtApipa.CheckedChanged += new System.EventHandler(this.rdobtApipa_CheckedChanged);
			// 
			// tableLayoutPanel11
			// 
			this.tableLayoutPanel11.ColumnCount = 2;
			this.tableLayoutPanel11.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel11.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel11.Controls.Add(this.btnApplyNetwork, 0, 0);
			this.tableLayoutPanel11.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel11.Location = new System.Drawing.Point(3, 3);
			this.tableLayoutPanel11.Name = "tableLayoutPanel11";
			this.tableLayoutPanel11.RowCount = 1;
			this.tableLayoutPanel11.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel11.Size = new System.Drawing.Size(244, 44);
			this.tableLayoutPanel11.TabIndex = 0;
			// 
			// btnApplyNetwork
			// 
			this.btnApplyNetwork.Location = new System.Drawing.Point(3, 3);
			this.btnApplyNetwork.Name = "btnApplyNetwork";
			this.btnApplyNetwork.Size = new System.Drawing.Size(97, 32);
			this.btnApplyNetwork.TabIndex = 8;
			this.btnApplyNetwork.Text = "Apply";
			this.btnApplyNetwork.Click += new System.EventHandler(this.btnApplyNetwork_Click);
			// 
			// tabPageFirmware
			// 
			this.tabPageFirmware.Controls.Add(this.tableLayoutPanel19);
			this.tabPageFirmware.Location = new System.Drawing.Point(4, 22);
			this.tabPageFirmware.Name = "tabPageFirmware";
			this.tabPageFirmware.Size = new System.Drawing.Size(656, 534);
			this.tabPageFirmware.TabIndex = 2;
			this.tabPageFirmware.Text = "Firmware";
			this.tabPageFirmware.UseVisualStyleBackColor = true;
			// 
			// tableLayoutPanel19
			// 
			this.tableLayoutPanel19.ColumnCount = 1;
			this.tableLayoutPanel19.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel19.Controls.Add(this.flowLayoutPanel2, 0, 2);
			this.tableLayoutPanel19.Controls.Add(this.panelHtmlJar, 0, 3);
			this.tableLayoutPanel19.Controls.Add(this.tableLayoutPanel20, 0, 1);
			this.tableLayoutPanel19.Controls.Add(this.tableLayoutPanel21, 0, 0);
			this.tableLayoutPanel19.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel19.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel19.Name = "tableLayoutPanel19";
			this.tableLayoutPanel19.RowCount = 4;
			this.tableLayoutPanel19.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 38F));
			this.tableLayoutPanel19.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 38F));
			this.tableLayoutPanel19.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
			this.tableLayoutPanel19.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 24F));
			this.tableLayoutPanel19.Size = new System.Drawing.Size(656, 534);
			this.tableLayoutPanel19.TabIndex = 15;
			// 
			// flowLayoutPanel2
			// 
			this.flowLayoutPanel2.Controls.Add(this.panelBackDoor1);
			this.flowLayoutPanel2.Controls.Add(this.panelBackDoor2);
			this.flowLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.flowLayoutPanel2.Location = new System.Drawing.Point(3, 369);
			this.flowLayoutPanel2.Name = "flowLayoutPanel2";
			this.flowLayoutPanel2.Size = new System.Drawing.Size(650, 44);
			this.flowLayoutPanel2.TabIndex = 0;
			// 
			// panelBackDoor1
			// 
			this.panelBackDoor1.Location = new System.Drawing.Point(3, 3);
			this.panelBackDoor1.Name = "panelBackDoor1";
			this.panelBackDoor1.Size = new System.Drawing.Size(42, 40);
			this.panelBackDoor1.TabIndex = 11;
			// 
			// panelBackDoor2
			// 
			this.panelBackDoor2.Location = new System.Drawing.Point(51, 3);
			this.panelBackDoor2.Name = "panelBackDoor2";
			this.panelBackDoor2.Size = new System.Drawing.Size(43, 40);
			this.panelBackDoor2.TabIndex = 11;
			// 
			// panelHtmlJar
			// 
			this.panelHtmlJar.Controls.Add(this.txtJar);
			this.panelHtmlJar.Controls.Add(this.txtHtml);
			this.panelHtmlJar.Controls.Add(this.label46);
			this.panelHtmlJar.Controls.Add(this.btnLoadJar);
			this.panelHtmlJar.Controls.Add(this.btnLoadHtml);
			this.panelHtmlJar.Controls.Add(this.label45);
			this.panelHtmlJar.Controls.Add(this.btnEditHtml);
			this.panelHtmlJar.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelHtmlJar.Enabled = false;
			this.panelHtmlJar.Location = new System.Drawing.Point(3, 419);
			this.panelHtmlJar.Name = "panelHtmlJar";
			this.panelHtmlJar.Size = new System.Drawing.Size(650, 112);
			this.panelHtmlJar.TabIndex = 10;
			this.panelHtmlJar.Visible = false;
			// 
			// txtJar
			// 
			this.txtJar.Location = new System.Drawing.Point(104, 48);
			this.txtJar.Name = "txtJar";
			this.txtJar.Size = new System.Drawing.Size(280, 22);
			this.txtJar.TabIndex = 7;
			this.txtJar.Visible = false;
			// 
			// txtHtml
			// 
			this.txtHtml.Location = new System.Drawing.Point(104, 8);
			this.txtHtml.Name = "txtHtml";
			this.txtHtml.Size = new System.Drawing.Size(280, 22);
			this.txtHtml.TabIndex = 4;
			this.txtHtml.Visible = false;
			// 
			// label46
			// 
			this.label46.Location = new System.Drawing.Point(0, 48);
			this.label46.Name = "label46";
			this.label46.Size = new System.Drawing.Size(100, 23);
			this.label46.TabIndex = 2;
			this.label46.Text = "JAR file:";
			this.label46.Visible = false;
			// 
			// btnLoadJar
			// 
			this.btnLoadJar.Location = new System.Drawing.Point(392, 48);
			this.btnLoadJar.Name = "btnLoadJar";
			this.btnLoadJar.Size = new System.Drawing.Size(56, 23);
			this.btnLoadJar.TabIndex = 8;
			this.btnLoadJar.Text = "Open";
			this.btnLoadJar.Visible = false;
			// 
			// btnLoadHtml
			// 
			this.btnLoadHtml.Location = new System.Drawing.Point(392, 8);
			this.btnLoadHtml.Name = "btnLoadHtml";
			this.btnLoadHtml.Size = new System.Drawing.Size(56, 23);
			this.btnLoadHtml.TabIndex = 5;
			this.btnLoadHtml.Text = "Open";
			this.btnLoadHtml.Visible = false;
			// 
			// label45
			// 
			this.label45.Location = new System.Drawing.Point(0, 8);
			this.label45.Name = "label45";
			this.label45.Size = new System.Drawing.Size(100, 23);
			this.label45.TabIndex = 1;
			this.label45.Text = "HTML file:";
			this.label45.Visible = false;
			// 
			// btnEditHtml
			// 
			this.btnEditHtml.Location = new System.Drawing.Point(448, 8);
			this.btnEditHtml.Name = "btnEditHtml";
			this.btnEditHtml.Size = new System.Drawing.Size(56, 23);
			this.btnEditHtml.TabIndex = 6;
			this.btnEditHtml.Text = "Edit";
			this.btnEditHtml.Visible = false;
			// 
			// tableLayoutPanel20
			// 
			this.tableLayoutPanel20.ColumnCount = 1;
			this.tableLayoutPanel20.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel20.Controls.Add(this.gbxFileExport, 0, 0);
			this.tableLayoutPanel20.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel20.Location = new System.Drawing.Point(3, 186);
			this.tableLayoutPanel20.Name = "tableLayoutPanel20";
			this.tableLayoutPanel20.RowCount = 1;
			this.tableLayoutPanel20.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel20.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 185F));
			this.tableLayoutPanel20.Size = new System.Drawing.Size(650, 177);
			this.tableLayoutPanel20.TabIndex = 11;
			// 
			// gbxFileExport
			// 
			this.gbxFileExport.Controls.Add(this.tableLayoutPanel3);
			this.gbxFileExport.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gbxFileExport.Location = new System.Drawing.Point(3, 3);
			this.gbxFileExport.Name = "gbxFileExport";
			this.gbxFileExport.Size = new System.Drawing.Size(644, 171);
			this.gbxFileExport.TabIndex = 12;
			this.gbxFileExport.TabStop = false;
			this.gbxFileExport.Text = "File Export";
			// 
			// tableLayoutPanel3
			// 
			this.tableLayoutPanel3.ColumnCount = 3;
			this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 85F));
			this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 110F));
			this.tableLayoutPanel3.Controls.Add(this.label66, 0, 0);
			this.tableLayoutPanel3.Controls.Add(this.cbxDownloadType, 1, 0);
			this.tableLayoutPanel3.Controls.Add(this.btnSaveAs, 2, 1);
			this.tableLayoutPanel3.Controls.Add(this.label67, 0, 1);
			this.tableLayoutPanel3.Controls.Add(this.txtSavePath, 1, 1);
			this.tableLayoutPanel3.Controls.Add(this.btnDownload, 2, 2);
			this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel3.Location = new System.Drawing.Point(3, 18);
			this.tableLayoutPanel3.Name = "tableLayoutPanel3";
			this.tableLayoutPanel3.RowCount = 4;
			this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 33F));
			this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 33F));
			this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 33F));
			this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 15F));
			this.tableLayoutPanel3.Size = new System.Drawing.Size(638, 150);
			this.tableLayoutPanel3.TabIndex = 0;
			// 
			// label66
			// 
			this.label66.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.label66.AutoSize = true;
			this.label66.Location = new System.Drawing.Point(3, 10);
			this.label66.Name = "label66";
			this.label66.Size = new System.Drawing.Size(79, 12);
			this.label66.TabIndex = 12;
			this.label66.Text = "Type:";
			// 
			// cbxDownloadType
			// 
			this.cbxDownloadType.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.cbxDownloadType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxDownloadType.FormattingEnabled = true;
			this.cbxDownloadType.Location = new System.Drawing.Point(88, 6);
			this.cbxDownloadType.Name = "cbxDownloadType";
			this.cbxDownloadType.Size = new System.Drawing.Size(160, 20);
			this.cbxDownloadType.TabIndex = 13;
			// 
			// btnSaveAs
			// 
			this.btnSaveAs.Dock = System.Windows.Forms.DockStyle.Fill;
			this.btnSaveAs.Location = new System.Drawing.Point(531, 36);
			this.btnSaveAs.Name = "btnSaveAs";
			this.btnSaveAs.Size = new System.Drawing.Size(104, 27);
			this.btnSaveAs.TabIndex = 16;
			this.btnSaveAs.Text = "Save as ...";
			this.btnSaveAs.UseVisualStyleBackColor = true;
			this.btnSaveAs.Click += new System.EventHandler(this.btnSaveAs_Click);
			// 
			// label67
			// 
			this.label67.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.label67.Location = new System.Drawing.Point(3, 40);
			this.label67.Name = "label67";
			this.label67.Size = new System.Drawing.Size(79, 19);
			this.label67.TabIndex = 14;
			this.label67.Text = "File:";
			// 
			// txtSavePath
			// 
			this.txtSavePath.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.txtSavePath.Location = new System.Drawing.Point(88, 38);
			this.txtSavePath.Name = "txtSavePath";
			this.txtSavePath.Size = new System.Drawing.Size(437, 22);
			this.txtSavePath.TabIndex = 15;
			// 
			// btnDownload
			// 
			this.btnDownload.Dock = System.Windows.Forms.DockStyle.Fill;
			this.btnDownload.Location = new System.Drawing.Point(531, 69);
			this.btnDownload.Name = "btnDownload";
			this.btnDownload.Size = new System.Drawing.Size(104, 27);
			this.btnDownload.TabIndex = 13;
			this.btnDownload.Text = "Upload";
			this.btnDownload.Click += new System.EventHandler(this.btnDownload_Click);
			// 
			// tableLayoutPanel21
			// 
			this.tableLayoutPanel21.ColumnCount = 1;
			this.tableLayoutPanel21.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel21.Controls.Add(this.gbxFileImport, 0, 0);
			this.tableLayoutPanel21.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel21.Location = new System.Drawing.Point(3, 3);
			this.tableLayoutPanel21.Name = "tableLayoutPanel21";
			this.tableLayoutPanel21.RowCount = 1;
			this.tableLayoutPanel21.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel21.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 185F));
			this.tableLayoutPanel21.Size = new System.Drawing.Size(650, 177);
			this.tableLayoutPanel21.TabIndex = 12;
			// 
			// gbxFileImport
			// 
			this.gbxFileImport.BackColor = System.Drawing.Color.Transparent;
			this.gbxFileImport.Controls.Add(this.tableLayoutPanel2);
			this.gbxFileImport.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gbxFileImport.Location = new System.Drawing.Point(3, 3);
			this.gbxFileImport.Name = "gbxFileImport";
			this.gbxFileImport.Size = new System.Drawing.Size(644, 171);
			this.gbxFileImport.TabIndex = 11;
			this.gbxFileImport.TabStop = false;
			this.gbxFileImport.Text = "File Import";
			// 
			// tableLayoutPanel2
			// 
			this.tableLayoutPanel2.ColumnCount = 3;
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 85F));
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 110F));
			this.tableLayoutPanel2.Controls.Add(this.label65, 0, 0);
			this.tableLayoutPanel2.Controls.Add(this.cbxUploadType, 1, 0);
			this.tableLayoutPanel2.Controls.Add(this.panelBackDoor3, 0, 3);
			this.tableLayoutPanel2.Controls.Add(this.btnUpgrade, 2, 2);
			this.tableLayoutPanel2.Controls.Add(this.label44, 0, 1);
			this.tableLayoutPanel2.Controls.Add(this.btnLoadFirmware, 2, 1);
			this.tableLayoutPanel2.Controls.Add(this.txtFirmware, 1, 1);
			this.tableLayoutPanel2.Controls.Add(this.lblFwDownWarning, 1, 2);
			this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 18);
			this.tableLayoutPanel2.Name = "tableLayoutPanel2";
			this.tableLayoutPanel2.RowCount = 4;
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 33F));
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 33F));
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 33F));
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 15F));
			this.tableLayoutPanel2.Size = new System.Drawing.Size(638, 150);
			this.tableLayoutPanel2.TabIndex = 0;
			// 
			// label65
			// 
			this.label65.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.label65.AutoSize = true;
			this.label65.Location = new System.Drawing.Point(3, 10);
			this.label65.Name = "label65";
			this.label65.Size = new System.Drawing.Size(79, 12);
			this.label65.TabIndex = 11;
			this.label65.Text = "Type:";
			// 
			// cbxUploadType
			// 
			this.cbxUploadType.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.cbxUploadType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxUploadType.FormattingEnabled = true;
			this.cbxUploadType.Location = new System.Drawing.Point(88, 6);
			this.cbxUploadType.Name = "cbxUploadType";
			this.cbxUploadType.Size = new System.Drawing.Size(155, 20);
			this.cbxUploadType.TabIndex = 10;
			// 
			// panelBackDoor3
			// 
			this.panelBackDoor3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelBackDoor3.Location = new System.Drawing.Point(3, 102);
			this.panelBackDoor3.Name = "panelBackDoor3";
			this.panelBackDoor3.Size = new System.Drawing.Size(79, 45);
			this.panelBackDoor3.TabIndex = 12;
			// 
			// btnUpgrade
			// 
			this.btnUpgrade.Dock = System.Windows.Forms.DockStyle.Fill;
			this.btnUpgrade.Location = new System.Drawing.Point(531, 69);
			this.btnUpgrade.Name = "btnUpgrade";
			this.btnUpgrade.Size = new System.Drawing.Size(104, 27);
			this.btnUpgrade.TabIndex = 9;
			this.btnUpgrade.Text = "Download";
			this.btnUpgrade.Click += new System.EventHandler(this.btnUpgrade_Click);
			// 
			// label44
			// 
			this.label44.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.label44.Location = new System.Drawing.Point(3, 40);
			this.label44.Name = "label44";
			this.label44.Size = new System.Drawing.Size(79, 19);
			this.label44.TabIndex = 0;
			this.label44.Text = "File:";
			// 
			// btnLoadFirmware
			// 
			this.btnLoadFirmware.Dock = System.Windows.Forms.DockStyle.Fill;
			this.btnLoadFirmware.Location = new System.Drawing.Point(531, 36);
			this.btnLoadFirmware.Name = "btnLoadFirmware";
			this.btnLoadFirmware.Size = new System.Drawing.Size(104, 27);
			this.btnLoadFirmware.TabIndex = 3;
			this.btnLoadFirmware.Text = "Browse...";
			this.btnLoadFirmware.Click += new System.EventHandler(this.btnLoadFirmware_Click);
			// 
			// txtFirmware
			// 
			this.txtFirmware.Location = new System.Drawing.Point(88, 36);
			this.txtFirmware.Name = "txtFirmware";
			this.txtFirmware.Size = new System.Drawing.Size(360, 22);
			this.txtFirmware.TabIndex = 2;
			// 
			// lblFwDownWarning
			// 
			this.lblFwDownWarning.AutoSize = true;
			this.lblFwDownWarning.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblFwDownWarning.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
			this.lblFwDownWarning.ForeColor = System.Drawing.Color.Crimson;
			this.lblFwDownWarning.Location = new System.Drawing.Point(88, 66);
			this.lblFwDownWarning.Name = "lblFwDownWarning";
			this.lblFwDownWarning.Size = new System.Drawing.Size(437, 33);
			this.lblFwDownWarning.TabIndex = 13;
			// 
			// FormAdamTCPLocalSimple
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.ClientSize = new System.Drawing.Size(674, 569);
			this.Controls.Add(this.tabControlMain);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "FormAdamTCPLocalSimple";
			this.Text = "Form217PNDevice";
			this.tabControlMain.ResumeLayout(false);
			this.tabPageModuleInfo.ResumeLayout(false);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tblyPanelModuleInfo.ResumeLayout(false);
			this.tblyPanelModuleInfo.PerformLayout();
			this.panelLocateFunction.ResumeLayout(false);
			this.panelLocateFunction.PerformLayout();
			this.flyFwInfoPanel.ResumeLayout(false);
			this.flyFwInfoPanel.PerformLayout();
			this.tabControlInfo.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.tabPageNetwork.ResumeLayout(false);
			this.gbxNet.ResumeLayout(false);
			this.gbxGenericNetwork.ResumeLayout(false);
			this.panelAppNetSetting.ResumeLayout(false);
			this.panelAppNetSetting.PerformLayout();
			this.flowLayoutPanelAppNetSetting.ResumeLayout(false);
			this.panelNetworkDiagSetting.ResumeLayout(false);
			this.panelNetworkDiagSetting.PerformLayout();
			this.panelModbusTcpEnableSetting.ResumeLayout(false);
			this.panelModbusTcpEnableSetting.PerformLayout();
			this.panelModbusTcpPortSetting.ResumeLayout(false);
			this.panelModbusTcpPortSetting.PerformLayout();
			this.tableLayoutPanel9.ResumeLayout(false);
			this.panelNetworkSettingInfo.ResumeLayout(false);
			this.tableLayoutPanel14.ResumeLayout(false);
			this.tableLayoutPanel14.PerformLayout();
			this.tableLayoutPanel13.ResumeLayout(false);
			this.tableLayoutPanel13.PerformLayout();
			this.tableLayoutPanel10.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.flowLayoutPanel1.ResumeLayout(false);
			this.flowLayoutPanel1.PerformLayout();
			this.tableLayoutPanel11.ResumeLayout(false);
			this.tabPageFirmware.ResumeLayout(false);
			this.tableLayoutPanel19.ResumeLayout(false);
			this.flowLayoutPanel2.ResumeLayout(false);
			this.panelHtmlJar.ResumeLayout(false);
			this.panelHtmlJar.PerformLayout();
			this.tableLayoutPanel20.ResumeLayout(false);
			this.gbxFileExport.ResumeLayout(false);
			this.tableLayoutPanel3.ResumeLayout(false);
			this.tableLayoutPanel3.PerformLayout();
			this.tableLayoutPanel21.ResumeLayout(false);
			this.gbxFileImport.ResumeLayout(false);
			this.tableLayoutPanel2.ResumeLayout(false);
			this.tableLayoutPanel2.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
