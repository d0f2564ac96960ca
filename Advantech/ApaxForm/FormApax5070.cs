/*
 * Configuration form for a slotted network I/O controller. It reads device, network, data-stream,
 * alarm, Modbus address, serial COM-to-TCP and fail-safe settings, and writes the user's edits
 * back. There are three constructors, and each decides which tab pages stay: a full device view,
 * an Information-only view built from versions the caller supplies, and a Setting-only view.
 * Device calls create an AdamSocket, connect to the text in txtIPAddress over Modbus TCP port 502
 * or over UDP, do their reads or writes, and disconnect, so the IP box must be filled before the
 * first device call. The alarm, Modbus address and tooltip code share two lists, both indexed by
 * slot number: the slot names in m_szSlotInfo, and the per-slot configs that GetAvailableSlot
 * appends to m_ConfigList while the alarm table loads, so that load has to happen before any of
 * them reads a config.
 */
#region Using
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Collections;
using System.Diagnostics;
using System.ComponentModel;
using System.Data;
using System.Net.Sockets;
using Advantech.Adam;
using Advantech.IOUserCtl;
using Advantech.AdamForm;
#endregion

namespace Advantech.ApaxForm
{
    public class FormApax5070 : Form
    {
        #region Fields
        private const char STAR_CHAR = '*';
        /// <summary>
        /// Module names as they appear in m_szSlotInfo. "5045" changes how alarm outputs, tooltips
        /// and input checks treat its channels. "5080" and "5082" get 17 registers in both
        /// automatic Modbus layouts, "5080" keeps its full channel list, and "5090" is what brings
        /// up the Serial tab.
        /// </summary>
        private const string APAX_5045 = "5045";
        private const string APAX_5080 = "5080";
        private const string APAX_5082 = "5082";
        private const string APAX_5090 = "5090";
        /// <summary>
        /// Modbus TCP port used by most reads and writes in this form, including every register
        /// access through ReadAdvantechRegs and WriteAdvantechRegs and the stream, alarm and latch
        /// calls.
        /// </summary>
        private const int TCP_MODBUS_PORT = 502;
        /// <summary>
        /// UDP port for the per-slot serial COM-to-TCP mapping reads and writes, and for the
        /// "$01WDT" ASCII command that btnApplySerialComPortTcpPortSetting_Click sends after all
        /// writes succeed.
        /// </summary>
        private const int ASCII_CMD_UDP_PORT = 1025;
        private const int DIRECT_ACCESS_SLAVE_PORT = 5222;

        /// <summary>
        /// Prefix joined with "-5090" to build the text in the module name column of the serial
        /// grid.
        /// </summary>
        public static string APAX_INFO_NAME = "APAX";
        /// <summary>
        /// Name of the table read from the local XML dataset. Its rows supply the ModuleType and
        /// Description columns for both the supported-module list and the per-slot description
        /// list.
        /// </summary>
        public static string APAX_INFO_PRODUCT = "APAX-5000";
        /// <summary>
        /// Column positions in gvAlarmTable, 0 to 9, in the designer's column order.
        /// gvAlarmTable_EditingControlShowing reads the slot from the column just left of a channel
        /// column, so mapping slot (4) must stay next to mapping channel (5), and target slot (7)
        /// next to target channel (8).
        /// </summary>
        public static int ALARM_ENABLE = 0;
        public static int ALARM_IDX = 1;
        public static int ALARM_STATUS = 2;
        public static int ALARM_TYPE = 3;
        public static int ALARM_MAPPING_SLOT = 4;
        public static int ALARM_MAPPING_CH = 5;
        public static int ALARM_LIMIT_VALUE = 6;
        public static int ALARM_TARGET_SLOT = 7;
        public static int ALARM_TARGET_CH = 8;
        public static int ALARM_TARGET_OUTPUT_VALUE = 9;

        /// <summary>
        /// Dataset read from the local XML at construction. If the read fails it stays null. It is
        /// used again after a firmware download to rebuild the current module descriptions.
        /// </summary>
        private DataSet m_dsInfoLocalSys;
        /// <summary>
        /// Per-slot Apax5000Config objects, or null for empty slots, stored untyped so each reader
        /// casts. RefreshAlarmInfo calls GetAvailableSlot twice and each call appends a full set,
        /// so reads by slot index always land in the set from the earliest call.
        /// </summary>
        private ArrayList m_ConfigList;
        /// <summary>
        /// Device record that supplies the IP, MAC, firmware, status and hardware bytes. Network
        /// and device-info applies write the edited values into it, and a successful firmware
        /// download changes its status and firmware bytes.
        /// </summary>
        private AdamInformation adamObject;
        /// <summary>
        /// Tree node of this device. Its text is rewritten after a network or name change, its
        /// children are rebuilt after a bootloader download, and an IP change moves it under
        /// another subnet group.
        /// </summary>
        private TreeNode selNode;
        private TreeView m_TreeView;
        /// <summary>
        /// Main status bar. Failure text from the backup and stream reads goes to item 2, so the
        /// strip must hold at least three items.
        /// </summary>
        private StatusStrip m_statusBarMain;
        private AdamCom m_adamCom;
        private int m_idxID;
        /// <summary>
        /// True when the device reported bootloader status at construction. It is passed to the
        /// download dialog and cleared once a successful download from that state is handled.
        /// </summary>
        private bool m_bIsBootLoader;
        /// <summary>
        /// Set by label4_DoubleClick. While it is false, btnApplyNetwork_Click ignores the MAC text
        /// and sends no new MAC.
        /// </summary>
        private bool m_bCanChangeMac;
        /// <summary>
        /// Counts double-clicks on the MAC label. It stops at 3, and the next double-click unlocks
        /// the box.
        /// </summary>
        private int m_iMacDoubleClickCount;
        /// <summary>
        /// Module names per slot index, null for an empty slot. Alarm, Modbus and tooltip code
        /// index it with slot numbers read from the device or from grid cells, so those numbers
        /// must stay below its length.
        /// </summary>
        private string[] m_szSlotInfo;
        /// <summary>
        /// Slot list exposed through ModuleSlotInfo. RefreshCurrentModules sets it either to the
        /// list or to null.
        /// </summary>
        private string[] o_szSlotInfo;
        /// <summary>
        /// Slot numbers whose name contains "5090", in slot order. Only the first constructor
        /// builds it, and only when the Serial tab is kept.
        /// </summary>
        private List<int> m_listIndexOfApax5090;
        /// <summary>
        /// TCP port arrays per slot, indexed by slot number. The serial refresh fills them and
        /// CheckSerialComPortTcpPortInfo edits them before each write. Slot numbers used here must
        /// be below AdamControl.APAX_MaxSlot.
        /// </summary>
        private int[][] m_iApax5090TcpPorVals;
        /// <summary>
        /// Device name shortened by GetDisplayName. It is shown in the info box and in the
        /// reset-password prompt.
        /// </summary>
        private string m_szDisplayName;
        /// <summary>
        /// IP text captured once by the first constructor. The other two constructors leave it
        /// empty.
        /// </summary>
        private string o_szIP = string.Empty;
        /// <summary>
        /// Names compared whole against a slot name by IsModuleSupportAlarmFun. A match keeps the
        /// slot in the alarm combo lists but labels it "INVALID".
        /// </summary>
        private readonly string[] DisableAlarmFunApaxModule = new string[] { "5080", "5090" };

        /// <summary>
        /// Designer container. It owns the timer and is disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TabControl tabControlMain;
        private System.Windows.Forms.TabPage tabInfomation;
        private System.Windows.Forms.TabPage tabSetting;
        private System.Windows.Forms.Button button1;
        /// <summary>
        /// Information box control. Its download, apply and label double-click events are
        /// subscribed only on the non-bootloader path of the first constructor.
        /// </summary>
        private PlatformInfoSetting platformInfoSetting;
        /// <summary>
        /// Holds the supported-module list filled by RefreshSupportModules and the per-slot
        /// description list filled by RefreshCurrentModules.
        /// </summary>
        private PlatformInfoDescription platformInfoDescription;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox gbxNetwork;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtMacAddress;
        /// <summary>
        /// Device address box. Every socket in this form connects to the text read from it, through
        /// Text or GetText.
        /// </summary>
        private IPTextBox txtIPAddress;
        private IPTextBox txtSubnetAddress;
        private IPTextBox txtDefaultGateway;
        /// <summary>
        /// Address grid control. Its load, auto-assign, radio, file and apply events are wired in
        /// InitializeComponent to the modbusAddressSetting_ handlers in this form.
        /// </summary>
        private ModbusAddressSetting modbusAddressSetting;
        private System.Windows.Forms.Button btnApplyNetwork;
        private System.Windows.Forms.GroupBox gbxPwd;
        private System.Windows.Forms.TextBox txtVerifypass;
        private System.Windows.Forms.TextBox txtNewpass;
        private System.Windows.Forms.TextBox txtOldpass;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnRstpass;
        private System.Windows.Forms.Button btnApplyChangePass;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TabPage tabAddressSetting;
        private System.Windows.Forms.TabPage tabStream;
        private System.Windows.Forms.GroupBox gbxStreamingPortSetting;
        private System.Windows.Forms.Button btnApplyDatastreamPort;
        private System.Windows.Forms.Label labDatastreamPort;
        private System.Windows.Forms.TextBox txtDatastreamPort;
        private System.Windows.Forms.GroupBox gbxSendingInterval;
        private System.Windows.Forms.TextBox txtSendingHour;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txtSendingSec;
        private System.Windows.Forms.Button btnApplySendingInterval;
        private System.Windows.Forms.TextBox txtSendingMin;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox txtSendingmS;
        private System.Windows.Forms.GroupBox gbxHosttoRecData;
        private IPTextBox ipHost0;
        private IPTextBox ipHost7;
        private IPTextBox ipHost6;
        private IPTextBox ipHost5;
        private IPTextBox ipHost4;
        private IPTextBox ipHost3;
        private IPTextBox ipHost2;
        private IPTextBox ipHost1;
        private System.Windows.Forms.Button btnApplyHosttoRecData;
        private System.Windows.Forms.CheckBox chkboxIP0;
        private System.Windows.Forms.CheckBox chkboxIP7;
        private System.Windows.Forms.CheckBox chkboxIP6;
        private System.Windows.Forms.CheckBox chkboxIP5;
        private System.Windows.Forms.CheckBox chkboxIP4;
        private System.Windows.Forms.CheckBox chkboxIP3;
        private System.Windows.Forms.CheckBox chkboxIP2;
        private System.Windows.Forms.CheckBox chkboxIP1;
        private System.Windows.Forms.TabPage tabAlarm;
        /// <summary>
        /// Host idle seconds, 0 to 32768 from the designer. btnApplyNetwork_Click also requires at
        /// least 5 and rejects fractions.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numHostIdle;
        private System.Windows.Forms.GroupBox gbxAlarmSetting;
        /// <summary>
        /// Alarm grid, 16 rows once loaded. Cells are set by column index, not through data
        /// binding.
        /// </summary>
        private System.Windows.Forms.DataGridView gvAlarmTable;
        private System.Windows.Forms.Button btnApplyAlarm;
        /// <summary>
        /// Latch poll timer, 1000 ms, enabled only while the Alarm tab is selected.
        /// </summary>
        private System.Windows.Forms.Timer timer;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colEnabled;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIdx;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStatus;
        private System.Windows.Forms.DataGridViewComboBoxColumn colAlarmType;
        private System.Windows.Forms.DataGridViewComboBoxColumn colMapSlot;
        private System.Windows.Forms.DataGridViewComboBoxColumn colMapCh;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLimitValue;
        private System.Windows.Forms.DataGridViewComboBoxColumn colTargetSlot;
        private System.Windows.Forms.DataGridViewComboBoxColumn colTargetCh;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTargetOutput;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        /// <summary>
        /// Fail-safe box. RefreshSettingInfo hides it when register 60004 cannot be read or its low
        /// 12 bits are under 261.
        /// </summary>
        private System.Windows.Forms.GroupBox gupBoxFSV;
        private System.Windows.Forms.Button btnSetCommFSV;
        private System.Windows.Forms.TextBox txtCommFSVtimeout;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.CheckBox chbxEnCommFSV;
        /// <summary>
        /// Module-group box. It is shown only when the UDP module-group read succeeds.
        /// </summary>
        private System.Windows.Forms.GroupBox gupBoxModuleGroup;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.CheckBox chbxEnModuleGroup;
        private System.Windows.Forms.Button btnSetModuleGroup;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TabPage tabSerial;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.GroupBox gbxComTcpPortSetting;
        /// <summary>
        /// Serial mapping grid. Each row's Tag holds the slot, the COM index and the original port,
        /// joined by '*'.
        /// </summary>
        private System.Windows.Forms.DataGridView gvSerialComPortTable;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Button btnApplySerialComPortTcpPortSetting;
        private System.Windows.Forms.Button btnRefreshSerialComPortTcpPortInfo;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmSlotId;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmModuleName;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmComPortNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmTcpPort;
        #endregion

        #region Properties
        /// <summary>
        /// Returns the IP text held in o_szIP. That is what the first constructor saw at open time,
        /// or an empty string for forms built by the other constructors.
        /// </summary>
        public string ModuleIpAddrInfo
        {
            get { return o_szIP; }
        }

        /// <summary>
        /// Null until RefreshCurrentModules runs with at least one occupied slot. It stays null on
        /// the bootloader path and in the third constructor. Callers can also assign it.
        /// </summary>
        public string[] ModuleSlotInfo
        {
            get { return o_szSlotInfo; }
            set { o_szSlotInfo = value; }
        }
        #endregion

        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="m_sDSPFWVer"></param>
        /// <param name="i_statusBarMain"></param>
        /// <param name="adamObject"></param>
        /// <param name="e"></param>
        /// <param name="m_szSlotInfo"></param>
        /// <param name="tree"></param>
        public FormApax5070(string m_sDSPFWVer, ref StatusStrip i_statusBarMain, ref AdamInformation adamObject, ref TreeNode e, ref string[] m_szSlotInfo, ref TreeView tree)
        {
            // Required for Windows Form Designer support
            InitializeComponent();

            this.adamObject = adamObject;
            this.m_statusBarMain = i_statusBarMain;
            this.selNode = e;
            this.m_TreeView = tree;

            this.m_szSlotInfo = m_szSlotInfo;

            // The Serial tab is kept only when slot info exists, at least one slot holds exactly
            // "5090", and the hardware type bytes are not both 1. Otherwise the 5090 index list
            // and port table stay null, and every Serial-tab method depends on them.
            if (m_szSlotInfo == null || 
                Array.IndexOf(m_szSlotInfo, APAX_5090) == -1 || 
                ( adamObject.HardwareType[0] == 1 && 
                  adamObject.HardwareType[1] == 1))
            {
                tabControlMain.TabPages.Remove(this.tabSerial);
            }
            else
            {
                m_listIndexOfApax5090 = new List<int>();
                // Collects every slot index whose name contains "5090". The tab check above needs
                // an exact match, but this list accepts any name containing it.
                for (int i = 0; i < m_szSlotInfo.Length; i++)
                {
                    if (m_szSlotInfo[i] != null && m_szSlotInfo[i].Contains(APAX_5090))
                        m_listIndexOfApax5090.Add(i);
                }
                // One port array per slot index, so a slot number from m_listIndexOfApax5090 can
                // be used directly as the index. Slots without a 5090 keep a null entry.
                m_iApax5090TcpPorVals = new int[AdamControl.APAX_MaxSlot][];
               
            }

            // Other code indexes this list by slot number. GetAvailableSlot fills it, one entry
            // per slot, in slot order, while RefreshAlarmInfo binds the slot combo boxes.
            m_ConfigList = new ArrayList();

            #region Network Setting Tab
            // The IP box is filled first because the backup, FPGA, stream, alarm and setting reads
            // below all connect to the address read back from it.
            this.txtIPAddress.SetText(adamObject.IP);
            // Keeps the IP shown at open time. ModuleIpAddrInfo returns it, and later edits to the
            // text box do not change it.
            o_szIP = txtIPAddress.Text;
            this.txtSubnetAddress.SetText(adamObject.Subnet);
            this.txtDefaultGateway.SetText(adamObject.Gateway);
            // Formats the six MAC bytes as two-digit upper-case hex joined by '-', for example
            // 00-D0-C9-12-34-56. btnApplyNetwork_Click splits on '-' and parses each part as base
            // 16, so the two formats must stay matched.
            this.txtMacAddress.Text = string.Format("{0:X02}-{1:X02}-{2:X02}-{3:X02}-{4:X02}-{5:X02}",
                    adamObject.Mac[0], adamObject.Mac[1],
                    adamObject.Mac[2], adamObject.Mac[3],
                    adamObject.Mac[4], adamObject.Mac[5]);
            // NumericUpDown.Value throws if HostIdleTime is outside the control's range. The
            // designer sets the maximum to 32768, and the minimum is the default 0.
            this.numHostIdle.Value = adamObject.HostIdleTime;
            #endregion

            #region Information Tab
            // The name and description boxes start with the device values.
            // platformInfoSetting_ApplyDeviceInfClick later sends whatever the user leaves in
            // them.
            this.platformInfoSetting.GBXSetDeviceName(adamObject.DeviceName);
            this.platformInfoSetting.GBXSetDeviceDesc(adamObject.Description);
            // Backup settings start hidden and are shown again only after the bootloader check, so
            // a device in bootloader mode never shows them.
            this.platformInfoSetting.GBXVisibleBackupSystemSetting(false);
            this.platformInfoSetting.GBXVisibleScanIntervalSetting(false);
            this.platformInfoSetting.GBXVisibleDeviceInf(true);
            this.platformInfoSetting.GBXVisibleDSPFW(true);
            // The shortened name is computed before the bootloader check because both paths show
            // it.
            m_szDisplayName = GetDisplayName(adamObject.DeviceName);
            
            // Read xml
            ClassBasicFcn.GetXmlDataset(out m_dsInfoLocalSys);

            // When the XML read fails, the dataset is null and the supported-module list is left
            // untouched.
            if (m_dsInfoLocalSys != null)
            {
                // Refresh Support Modules
                RefreshSupportModules(ref m_dsInfoLocalSys);
            }

            // This id is passed to the firmware download as its first argument. 112 is used here,
            // 115 in the second constructor, and 210 for the second firmware image.
            this.m_idxID = 112;
            // Check is bootloader mode or not
            string szVersion = string.Format(
                "{0:X2}.{1:X2}",
                adamObject.FwVer[0],
                adamObject.FwVer[1]);
            // Status bytes 0 then 1 put the form in bootloader mode. The I/O tabs are removed, the
            // second firmware download is disabled, and the constructor returns early. Stream,
            // alarm, backup and setting refreshes are all skipped, as are the event handler
            // subscriptions below.
            if ((this.adamObject.ModuleStatus[0] == 0) && (this.adamObject.ModuleStatus[1] == 1))
            {
                this.m_bIsBootLoader = true;
                szVersion += " (Bootloader Mode)";
                this.tabControlMain.Controls.Remove(this.tabAddressSetting);
                this.tabControlMain.Controls.Remove(this.tabStream);
                this.tabControlMain.Controls.Remove(this.tabAlarm);
                // The Serial tab may already have been removed above. TabPages.Remove on a page
                // that is not present has no effect.
                this.tabControlMain.TabPages.Remove(this.tabSerial);
                // The bootloader suffix is added to both the product name and the version text.
                this.platformInfoSetting.SetInfoString(m_szDisplayName + " (Bootloader Mode)", szVersion);
                this.platformInfoSetting.btnFw2Download.Enabled = false;
                return;
            }

            // Must run before any alarm or Modbus code uses the slot list. It also sets
            // o_szSlotInfo to null when every slot is empty.
            if (null != m_szSlotInfo)
            {
                // Refresh Current Modules
                RefreshCurrentModules(m_szSlotInfo, m_dsInfoLocalSys);
            }

            // Only reached outside bootloader mode. The backup box becomes visible again, without
            // its checkbox.
            this.platformInfoSetting.GBXVisibleBackupSystemSetting(true);
            this.platformInfoSetting.VisibleBackupCheckbox(false);
            // GetBackupSettingID opens its own TCP connection. It returns -1 and writes a
            // status-bar message if the read fails, and that -1 is passed on here.
            this.platformInfoSetting.SetBackupSetting(false, this.GetBackupSettingID()); 
            // Each subscription is made once per form. The handlers read adamObject and the IP box
            // when the events fire, not now.
            this.platformInfoSetting.ApplyBackupSettingClick += 
                new PlatformInfoSetting.EventHandler_ApplyBackupSettingClick(platformInfoSetting_ApplyBackupSettingClick);
            this.platformInfoSetting.ApplyDeviceInfClick += 
                new PlatformInfoSetting.EventHandler_ApplyDeviceInfClick(platformInfoSetting_ApplyDeviceInfClick);
            this.platformInfoSetting.LabelFwDoubleClick += 
                new PlatformInfoSetting.EventHandler_LabelFwDoubleClick(platformInfoSetting_LabelFwDoubleClick);
            this.platformInfoSetting.DownloadClick +=
                new PlatformInfoSetting.EventHandler_DownloadClick(platformInfoSetting_DownloadClick);

            // This one client serves the UDP FPGA query below and is then handed to
            // RefreshStreamInfo, which reconnects it over TCP.
            AdamSocket client = new AdamSocket(AdamType.Apax_5070);
            // Two hardware type pairs, 0x42 0x45 and 0x50 0x30, take the firmware-only path. It
            // shows a single version and no FPGA row, and the second firmware handlers are not
            // subscribed. DownloadClick uses the same pairs to choose the .ldr filter and a data
            // offset of 4.
            if ((adamObject.HardwareType[0] == 0x42 && adamObject.HardwareType[1] == 0x45) || (adamObject.HardwareType[0] == 0x50 && adamObject.HardwareType[1] == 0x30))
            {
                // Firmware-only layout, with one version line and no FPGA or second-firmware row.
                this.platformInfoSetting.GBXVisibleFwOnly();
                // A non-empty DSP string replaces the version taken from the firmware bytes. A dot
                // goes after its first two characters, so a string starting "1234" gives "12.34",
                // and a non-empty string shorter than four characters throws.
                if (m_sDSPFWVer != "")
                    szVersion = m_sDSPFWVer.Substring(0, 4).Insert(2, ".");
                // The two-string call fills the product name and the single version row.
                this.platformInfoSetting.SetInfoString(this.m_szDisplayName, szVersion);                   
            }
            else 
            {
                // "0" is shown as the FPGA text when no DSP version string was supplied.
                string szFPGA ="0";
                // Same four-character rule as the firmware-only branch, but here the result
                // becomes the FPGA text instead of the version.
                if (m_sDSPFWVer != "")
                    szFPGA = m_sDSPFWVer.Substring(0, 4).Insert(2, "."); 
                // The three-string call fills the name, version and FPGA rows. The FPGA row is
                // overwritten below once a device read gives a value.
                this.platformInfoSetting.SetInfoString(this.m_szDisplayName, szVersion, szFPGA);
                // This Connect overload takes the device type and no port. If it fails, the FPGA
                // text stays as set above and no message is shown.
                if (client.Connect(AdamType.Apax_5070, this.txtIPAddress.GetText(), ProtocolType.Udp))
                {
                    uint iNumVar;
                    // The FPGA version is asked for first over the UDP configuration channel. On
                    // failure it falls back to reading two registers from 60014 over Modbus TCP on
                    // port 502. Only the first register is shown, as four hex digits with a dot,
                    // for example 0x0105 gives "01.05".
                    if (client.Configuration().GetFpgaVersion(out iNumVar))
                    {
                        // The int overload replaces one info row. Row 3 is the FPGA row, as in the
                        // other FPGA reads in this form.
                        this.platformInfoSetting.SetInfoString(iNumVar.ToString("X4").Insert(2, "."), 3);
                    }
                    else
                    {
                        // The UDP session must be closed before the same client reconnects over
                        // TCP.
                        client.Disconnect();
                        // The register fallback uses the same client over Modbus TCP on port 502.
                        if (client.Connect(this.txtIPAddress.Text, ProtocolType.Tcp, TCP_MODBUS_PORT))
                        {
                            int[] arrFpgaVersion;
                            if (client.Modbus().ReadAdvantechRegs(60014, 2, out arrFpgaVersion))
                            {
                                this.platformInfoSetting.SetInfoString(arrFpgaVersion[0].ToString("X4").Insert(2, "."), 3);
                                arrFpgaVersion = null;
                            }
                            else
                            {
                                // The error code shown comes from the client's configuration
                                // object.
                                MessageBox.Show("Get FPGA version failed. ( Err : " + client.Configuration().LastError + " )",
                                    "Error",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Error,
                                    MessageBoxDefaultButton.Button1);
                            }
                        }
                        else
                        {
                            MessageBox.Show("Get FPGA version failed. ( Err : " + client.Configuration().LastError + " )",
                                "Error",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error,
                                MessageBoxDefaultButton.Button1);
                        }
                    }
                }
                // The second-firmware events are wired only on this branch, so the firmware-only
                // layout never reaches platformInfoSetting_Fw2DownloadClick or the second build
                // label handler.
                this.platformInfoSetting.Fw2DownloadClick += new PlatformInfoSetting.EventHandler_Fw2DownloadClick(platformInfoSetting_Fw2DownloadClick);
                this.platformInfoSetting.LabelFw2DoubleClick += new PlatformInfoSetting.EventHandler_LabelFw2DoubleClick(platformInfoSetting_LabelFw2DoubleClick);
            }
            // RefreshStreamInfo connects the client given here over TCP 502. When this block ran,
            // the client may be connected from the UDP attempt above, or may not be connected at
            // all.
            if(false == this.RefreshStreamInfo(client))
            {
                MessageBox.Show("Refresh stream info error.",
                                "Error",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error,
                                MessageBoxDefaultButton.Button1);
                // Only the Data Stream page is dropped on failure. The status bar already names
                // the read that failed.
                this.tabControlMain.Controls.Remove(this.tabStream);
            }

            // Any exception while filling the alarm table removes the Alarm tab, so the rest of
            // the form can still open.
            try
            {
                this.RefreshAlarmInfo();
            }
            catch
            {
                MessageBox.Show("Refresh alarm info error.",
                                "Error",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error,
                                MessageBoxDefaultButton.Button1);
                this.tabControlMain.Controls.Remove(this.tabAlarm);
            }

            // Closes whatever connection RefreshStreamInfo left open on the shared client. The
            // alarm and setting reads use their own sockets.
            client.Disconnect();
            client = null;

            // Reads the fail-safe and module-group state. This needs the IP text box already
            // filled, and it opens its own connections.
            this.RefreshSettingInfo();
            #endregion
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="i_adamCom"></param>
        /// <param name="i_strPlatformFwVer"></param>
        /// <param name="i_strDSPFWVer"></param>
        /// <param name="i_statusBarMain"></param>
        /// <param name="e"></param>
        /// <param name="m_szSlotInfo"></param>
        /// <param name="tree"></param>
        public FormApax5070(AdamCom i_adamCom, 
                            string i_strPlatformFwVer, 
                            string i_strDSPFWVer, 
                            ref StatusStrip i_statusBarMain, 
                            ref TreeNode e,
                            ref string[] m_szSlotInfo,
                            ref TreeView tree)
        {
            // Required for Windows Form Designer support
            InitializeComponent();
            
            // The status bar, tree node, tree and slot names are kept the same way as in the first
            // constructor, but no device record comes from the caller.
            this.m_statusBarMain = i_statusBarMain;
            this.selNode = e;
            this.m_TreeView = tree;

            this.m_szSlotInfo = m_szSlotInfo;

            this.m_adamCom = i_adamCom;

            #region Information Tab
            // The config list stays empty because the Alarm page, whose refresh fills it, is
            // removed below.
            this.m_ConfigList = new ArrayList();
            // This constructor has no device data and uses a new, empty AdamInformation. Name and
            // description come from its defaults, and network fields are never filled.
            this.adamObject = new AdamInformation();
            this.platformInfoSetting.GBXSetDeviceName(adamObject.DeviceName);
            this.platformInfoSetting.GBXSetDeviceDesc(adamObject.Description);
            this.platformInfoSetting.GBXVisibleBackupSystemSetting(false);
            this.platformInfoSetting.GBXVisibleScanIntervalSetting(false);
            this.platformInfoSetting.GBXVisibleDeviceInf(true);
            this.platformInfoSetting.GBXVisibleDSPFW(true);
            this.m_szDisplayName = GetDisplayName(this.adamObject.DeviceName);

            ClassBasicFcn.GetXmlDataset(out this.m_dsInfoLocalSys);

            if (null != this.m_dsInfoLocalSys)
            {
                RefreshSupportModules(ref this.m_dsInfoLocalSys);
            }

            this.m_idxID = 115;

            // The product label and both versions come from the caller and are not read from the
            // device.
            this.platformInfoSetting.SetInfoString("APAX-5073", i_strPlatformFwVer, i_strDSPFWVer);

            // This also sets o_szSlotInfo, so ModuleSlotInfo reflects the caller's slot list for
            // this form too.
            if (null != m_szSlotInfo)
            {
                RefreshCurrentModules(m_szSlotInfo, this.m_dsInfoLocalSys);
            }
            #endregion Information Tab

            #region Removed Tab Page
            // Only the Information tab stays. The Setting, Stream, Address, Alarm and Serial pages
            // are all removed, so their handlers cannot be reached from this form.
            this.tabControlMain.Controls.Remove(this.tabSetting);
            this.tabControlMain.Controls.Remove(this.tabStream);
            this.tabControlMain.Controls.Remove(this.tabAddressSetting);
            this.tabControlMain.Controls.Remove(this.tabAlarm);

            this.tabControlMain.TabPages.Remove(this.tabSerial);
            #endregion Removed Tab Page
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="i_statusBarMain"></param>
        /// <param name="adamObject"></param>
        /// <param name="e"></param>
        /// <param name="tree"></param>
        public FormApax5070(ref StatusStrip i_statusBarMain, ref AdamInformation adamObject, ref TreeNode e, ref TreeView tree)
        {
            // Required for Windows Form Designer support
            InitializeComponent();

            // Keeps the caller's device record and tree references like the first constructor, but
            // reads nothing from the device and leaves the slot fields unset.
            this.adamObject = adamObject;
            this.m_statusBarMain = i_statusBarMain;
            this.selNode = e;
            this.m_TreeView = tree;

            // Only the network box is filled. o_szIP is not set, so ModuleIpAddrInfo returns an
            // empty string for this form.
            this.txtIPAddress.SetText(adamObject.IP);
            this.txtSubnetAddress.SetText(adamObject.Subnet);
            this.txtDefaultGateway.SetText(adamObject.Gateway);
            this.txtMacAddress.Text = 
                string.Format("{0:X02}-{1:X02}-{2:X02}-{3:X02}-{4:X02}-{5:X02}",
                                    adamObject.Mac[0], adamObject.Mac[1],
                                    adamObject.Mac[2], adamObject.Mac[3],
                                    adamObject.Mac[4], adamObject.Mac[5]);
            // Same range rule as the first constructor: the designer limits the box to 0 through
            // 32768.
            this.numHostIdle.Value = adamObject.HostIdleTime;

            // The password box is hidden, so the network, fail-safe and module-group boxes remain.
            // RefreshSettingInfo is not called here, so the last two keep their designer state.
            this.gbxPwd.Visible = false;

            // The Information page goes too, which leaves the Setting page as the only one.
            this.tabControlMain.Controls.Remove(this.tabInfomation);
            this.tabControlMain.Controls.Remove(this.tabStream);
            this.tabControlMain.Controls.Remove(this.tabAddressSetting);
            this.tabControlMain.Controls.Remove(this.tabAlarm);
            this.tabControlMain.TabPages.Remove(this.tabSerial);

            // Computed last. btnRstpass_Click shows it in its confirmation text.
            m_szDisplayName = GetDisplayName(adamObject.DeviceName);
        }
        #endregion

        #region private method
        /// <summary>
        /// This method is used to check if module supports alarm function
        /// </summary>
        /// <param name="szModuleName"></param>
        /// <returns></returns>
        private bool IsModuleSupportAlarmFun(string szModuleName)
        {
            // Starts as supported, and only an exact match in DisableAlarmFunApaxModule turns it
            // off, so a name with extra characters still counts as supported.
            bool bIsSupported=true;
            if (Array.IndexOf(DisableAlarmFunApaxModule, szModuleName) > -1)
            {
                bIsSupported = false; //not supported
            }
            return bIsSupported;
        }

        /// <summary>
        /// When the name has more than one '-', everything from the last '-' is dropped. For
        /// example "APAX-5070-ABC" gives "APAX-5070", while "APAX-5070" stays as it is.
        /// </summary>
        private string GetDisplayName(string szDeviceName)
        {
            string szDisplayName;
            // The piece count after Split minus one is the dash count. For example "A-B-C" splits
            // into 3 pieces, which means 2 dashes. A null name throws here.
            if ((szDeviceName.Split('-').Length - 1) > 1)
                szDisplayName = szDeviceName.Substring(0, szDeviceName.LastIndexOf('-'));
            else
                szDisplayName = szDeviceName;
            return szDisplayName;
        }
        #endregion private method

        /// <summary>
        /// Reads Advantech register 60042 over Modbus TCP. It returns -1 and writes to status-bar
        /// item 2 when the connection or the read fails.
        /// </summary>
        private int GetBackupSettingID()
        {
            int[] aryData;
            // Each call gets a new socket, separate from the constructor's client.
            AdamSocket client = new AdamSocket(AdamType.Apax_5070);
            if (client.Connect(this.txtIPAddress.Text, ProtocolType.Tcp, TCP_MODBUS_PORT))
            {
                // A single register is read, and its value is returned as the id.
                if (client.Modbus().ReadAdvantechRegs(60042, 1, out aryData))
                {
                    client.Disconnect();
                    client = null;
                    return System.Convert.ToInt32(aryData[0]);
                }
            }
            // Reached when either the connect or the read fails. Disconnect is called in both
            // cases.
            client.Disconnect();
            client = null;
            aryData = null;
            m_statusBarMain.Items[2].Text = "Get BackupSettingID failed.";
            return -1;
        }

        /// <summary>
        /// Writes the chosen id to register 60042. After success the device reboots, and the wait
        /// dialog blocks for 8000 ms before the result message. bEnableBackup is not used.
        /// </summary>
        private void platformInfoSetting_ApplyBackupSettingClick(bool bEnableBackup, int iID)
        {
            int[] aryData;
            AdamSocket client = new AdamSocket(AdamType.Apax_5070);
            if (client.Connect(this.txtIPAddress.Text, ProtocolType.Tcp, TCP_MODBUS_PORT))
            {
                // The id from the control is written as a single value to the same register that
                // GetBackupSettingID reads.
                aryData = new int[1];
                aryData[0] = iID;
                if (client.Modbus().WriteAdvantechRegs(60042, aryData))
                {
                    // The socket is closed before the modal wait, so no session stays open while
                    // the device reboots.
                    client.Disconnect();
                    client = null;
                    aryData = null;

                    FormWait frmWait = new FormWait("Rebooting...", "Reboot to apply new setting", 8000);
                    frmWait.ShowDialog();
                    frmWait.Dispose();
                    MessageBox.Show("Set BackupSettingID done.", "Backup setting",
                                                        MessageBoxButtons.OK,
                                                        MessageBoxIcon.Asterisk,
                                                        MessageBoxDefaultButton.Button1);
                    return;
                }
            }
            // Failure path shared by a failed connect and a failed write.
            client.Disconnect();
            client = null;
            aryData = null;
            MessageBox.Show("Set BackupSettingID failed.", "Backup setting",
                                                MessageBoxButtons.OK,
                                                MessageBoxIcon.Error,
                                                MessageBoxDefaultButton.Button1);
            return;
        }

        /// <summary>
        /// Only the network Apply button is disabled. The password, fail-safe and module-group
        /// buttons on the same page stay enabled.
        /// </summary>
        public void DisableButtonsOnNetworkTab()
        {
            this.btnApplyNetwork.Enabled = false;
        }

        #region private methods
        private bool RefreshSupportModules(ref DataSet ds)
        {
            // A null dataset leaves the supported-module list as it was.
            if (null == ds)
                return false;
            int idx;
            string module, description;
            // One list row per entry in the "APAX-5000" table of the local XML. A missing table
            // throws here, and the caller does not catch it.
            ListViewItem[] lvi = new ListViewItem[ds.Tables[APAX_INFO_PRODUCT].Rows.Count];
            for (idx = 0; idx < lvi.Length; idx++)
            {
                // get all acceptable modules
                module = "APAX-" + ds.Tables[APAX_INFO_PRODUCT].Rows[idx]["ModuleType"];
                description = ds.Tables[APAX_INFO_PRODUCT].Rows[idx]["Description"].ToString();
                lvi[idx] = new ListViewItem(module);
                lvi[idx].SubItems.Add(description);
            }                   
            // Replaces the control's whole supported list with these rows.
            this.platformInfoDescription.SetSupportModuleListView(lvi);
            return true;
        }

        /// <summary>
        /// Builds one row per slot with index, name and description. The description comes from the
        /// XML table when the name is found there, otherwise "Others", and is blank for an empty
        /// slot. Any exception is shown and returns false.
        /// </summary>
        private bool RefreshCurrentModules(string[] m_szSlotInfo, DataSet ds)
        {
            // idx is shared by all slots, and the table lookup overwrites it on each hit before it
            // is used.
            int idx = 0;
            int count = 0;
            try
            {
                ListViewItem[] lvi = new ListViewItem[m_szSlotInfo.Length];
                for (int i = 0; i < lvi.Length; i++)
                {
                    // The slot index is used as the row's first column text.
                    lvi[i] = new ListViewItem(i.ToString());  // slot id
                    // An empty slot adds a null name, which appears as an empty cell.
                    lvi[i].SubItems.Add(m_szSlotInfo[i]);     // module name

                    if (null != m_szSlotInfo[i])
                    {
                        // idx is filled by the lookup with the matching row number in the product
                        // table.
                        if (ClassBasicFcn.CheckDsTableStringExist(m_szSlotInfo[i], APAX_INFO_PRODUCT, "ModuleType", ref ds, ref idx))
                            lvi[i].SubItems.Add(ds.Tables[APAX_INFO_PRODUCT].Rows[idx]["Description"].ToString());   // description
                        else
                            lvi[i].SubItems.Add("Others"); // description
                    }
                    else
                    {
                        lvi[i].SubItems.Add(""); // description
                        // Counts empty slots, so the code below can tell when the whole slot list
                        // is empty.
                        count++;
                    }
                }
                
                // o_szSlotInfo is set to null when every slot is empty, so callers of
                // ModuleSlotInfo can treat null as "no modules".
                if (count == m_szSlotInfo.Length) // All slot is empty
                    o_szSlotInfo = null;
                else
                    o_szSlotInfo = m_szSlotInfo;

                // The description list is replaced only after every row was built. An exception
                // partway through skips this call.
                this.platformInfoDescription.SetDescriptionListView(lvi);

                return true;
            }
            catch (Exception ex)
            {
                string message = ex.Message;
                string caption = "Exception";
                MessageBox.Show(message, caption,
                                         MessageBoxButtons.OK,
                                         MessageBoxIcon.Error,
                                         MessageBoxDefaultButton.Button1);
                return false;
            }
        }

        /// <summary>
        /// Reads the TCP ports mapped to COM1 to COM4 of one slot over UDP 1025, with all timeouts
        /// set to 5000 ms. The output starts as four zeros in case the connection fails, but the
        /// library call may replace it.
        /// </summary>
        private bool GetSerialComPortTcpPortMapping(int i_intSlotId, out int[] o_tcpPortMappingAry)
        {
            AdamSocket client = new AdamSocket(AdamType.Apax_5070);
            bool bResult = false;
            o_tcpPortMappingAry = new int[4];
            
            //config apax5000
            if (client.Connect(this.txtIPAddress.Text, ProtocolType.Udp, ASCII_CMD_UDP_PORT))
            {
                // Every timeout-setting call in this form passes 5000 for all three values.
                client.SetTimeout(5000, 5000, 5000);
                // On success the out array holds the device's mapping for this slot, and that
                // array is what the grid later shows.
                bResult = client.Configuration().GetModuleCOMTcpPortMapping(i_intSlotId, out o_tcpPortMappingAry);
            }
            else
                bResult = false;

            // Disconnect runs on every path, including after a failed connect.
            client.Disconnect();
            client = null;

            return bResult;
        }

        /// <summary>
        /// Writes one slot's COM-to-TCP port array over UDP 1025, with 5000 ms timeouts. The client
        /// is always disconnected afterwards.
        /// </summary>
        private bool SetSerialComPortTcpPortMapping(int i_intSlotId, int[] i_tcpPortMappingAry)
        {
            AdamSocket client = new AdamSocket(AdamType.Apax_5070);
            bool bResult = false;
            if (client.Connect(this.txtIPAddress.Text, ProtocolType.Udp, ASCII_CMD_UDP_PORT))
            {
                client.SetTimeout(5000, 5000, 5000);
                // The slot's array is sent whole, at whatever length the earlier read gave it.
                bResult = client.Configuration().SetModuleCOMTcpPortMapping(i_intSlotId, i_tcpPortMappingAry);
        
            }
            else
                bResult = false;

            client.Disconnect();
            client = null;

            return bResult;
        }

        /// <summary>
        /// To get tcp port mapping of COM1~COM4 in Apax-5090 and refresh to datagridview
        /// </summary>
        private void RefreshSerialModulesComPortSetting()
        {
            // Shows one grid row per COM port of each 5090 slot whose mapping could be read. Slots
            // that fail are listed in one message box and left out of the grid.
            List<int> listResultPass = new List<int>();
            // Failure labels are collected as text and shown in one combined message.
            List<string> listResultFail = new List<string>();
            // The grid is emptied first, so after a refresh it shows only the slots read in this
            // pass.
            gvSerialComPortTable.Rows.Clear();

            string strMsg;

            // Both the list and the port array are created only in the first constructor. They are
            // null when the Serial tab was never set up.
            if (m_listIndexOfApax5090.Count <= 0)
            {
                return;
               
            }

            // One UDP round trip per "5090" slot, each over its own socket.
            for (int i = 0; i < m_listIndexOfApax5090.Count; i++)
            {
                // The output goes straight into the per-slot array, so a later Apply sends back
                // whatever this read stored.
                if (!GetSerialComPortTcpPortMapping(m_listIndexOfApax5090[i], out m_iApax5090TcpPorVals[m_listIndexOfApax5090[i]]))
                    listResultFail.Add(i.ToString());
                else
                    listResultPass.Add(m_listIndexOfApax5090[i]);
            }
            if (listResultFail.Count > 0)
            {           
                strMsg = string.Join(", ", listResultFail.ToArray());
                MessageBox.Show("Get Switch ID [ " + strMsg + " ] parameters failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
            }
            // If no slot could be read, the grid stays empty and the selection colors below are
            // not set.
            if (listResultPass.Count <= 0)
                return;
            DataGridViewRow tmpRow;
            DataGridViewCell tmpCell;
            Color tempColor;
            // i is the position in the pass list and only chooses the color. The slot number comes
            // from listResultPass[i].
            for (int i = 0; i < listResultPass.Count; i++)
            {
                // Alternate slots use alternating background colors, so all ports of one slot
                // share a color. The TCP port cell is left uncolored.
                if (i % 2 == 1)
                    tempColor = Color.LightBlue;
                else
                    tempColor = Color.LightGray;

                // One row per element of the slot's port array. A four-port array gives four rows
                // per slot, so two readable slots give eight rows.
                for (int j = 0; j < m_iApax5090TcpPorVals[listResultPass[i]].Length; j++)
                {
                    tmpRow = new DataGridViewRow();

                    tmpCell = new DataGridViewTextBoxCell();
                    tmpCell.Style.BackColor = tempColor;
                    // Column 0 shows the slot number as text.
                    tmpCell.Value = listResultPass[i].ToString();
                    tmpRow.Cells.Add(tmpCell);

                    tmpCell = new DataGridViewTextBoxCell();
                    tmpCell.Style.BackColor = tempColor;
                    tmpCell.Value = APAX_INFO_NAME + "-5090";
                    tmpRow.Cells.Add(tmpCell);

                    tmpCell = new DataGridViewTextBoxCell();
                    tmpCell.Style.BackColor = tempColor;
                    // COM numbers are one-based: index 0 shows as COM 1.
                    tmpCell.Value = "COM " + (j + 1).ToString();
                    tmpRow.Cells.Add(tmpCell);                  

                    tmpCell = new DataGridViewTextBoxCell();
                    // This cell has no color override. It is also the only column the designer
                    // leaves editable.
                    tmpCell.Value = m_iApax5090TcpPorVals[listResultPass[i]][j].ToString();
                    tmpRow.Cells.Add(tmpCell);

                    // The tag holds "slot*comIndex*port", for example "3*1*1030" for slot 3, COM2.
                    // CheckSerialComPortTcpPortInfo splits it on '*' to find where an edited value
                    // goes.
                    tmpRow.Tag = listResultPass[i].ToString() + '*' + j.ToString() + '*' + m_iApax5090TcpPorVals[listResultPass[i]][j].ToString();
                    gvSerialComPortTable.Rows.Add(tmpRow);
                }
            }


            // Selected cells get a light cyan background and keep the normal text color.
            this.gvSerialComPortTable.DefaultCellStyle.SelectionBackColor = Color.LightCyan;
            this.gvSerialComPortTable.DefaultCellStyle.SelectionForeColor = this.gvSerialComPortTable.DefaultCellStyle.ForeColor;
            // Focus moves to Apply after each refresh.
            this.btnApplySerialComPortTcpPortSetting.Focus();
            
        }

        private void btnRefreshSerialComPortTcpPortInfo_Click(object sender, EventArgs e)
        {
            // Reloads every "5090" slot from the device and replaces the grid, so unapplied edits
            // are lost.
            RefreshSerialModulesComPortSetting();
        }

        /// <summary>
        /// The order matters here. First check the grid, then write each changed slot, and stop if
        /// any write fails. Then re-read, and last send the "$01WDT" ASCII command over UDP 1025.
        /// After that a 9000 ms wait covers the reboot.
        /// </summary>
        private void btnApplySerialComPortTcpPortSetting_Click(object sender, EventArgs e)
        {
            AdamSocket client = new AdamSocket(AdamType.Apax_5070);
            // ASCII command sent once all writes succeed. It ends with a carriage return.
            string inputData = "$01WDT\r";
            string echoData;
            // Slots whose write failed, reported together in one message.
            List<int> listSetTcpPrtResultFail = new List<int>();
            List<int> listSetTcpPrtResultPass;

            // The check also copies the edited ports into m_iApax5090TcpPorVals and lists the
            // slots to write.
            if (!CheckSerialComPortTcpPortInfo(out listSetTcpPrtResultPass))
                return;

            // Each slot listed by the check is written once, with its whole port array.
            for (int i = 0; i < listSetTcpPrtResultPass.Count; i++)
            {
                if (!SetSerialComPortTcpPortMapping(listSetTcpPrtResultPass[i],m_iApax5090TcpPorVals[listSetTcpPrtResultPass[i]]))
                    listSetTcpPrtResultFail.Add(listSetTcpPrtResultPass[i]);
            }

            // Any failed slot stops here, before the re-read and before the command is sent.
            if (listSetTcpPrtResultFail.Count > 0)
            {
                string strMsg = string.Join(", ", listSetTcpPrtResultFail.ToArray());
                MessageBox.Show("Set Switch ID [ " + strMsg + " ] TCP port failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                return;
            }
            // The re-read shows what the device now holds before the command goes out.
            RefreshSerialModulesComPortSetting();

            //config apax5000
            if (client.Connect(this.txtIPAddress.Text, ProtocolType.Udp, ASCII_CMD_UDP_PORT))
            {
                client.SetTimeout(5000, 5000, 5000);
                // The echo text is not examined. A true return is enough to start the wait.
                if (client.AdamTransaction(inputData, out echoData))
                {
                    FormWait frmWait = new FormWait("Rebooting...", "Reboot to Serial TCP port setting", 9000);
                    frmWait.ShowDialog();
                    frmWait.Dispose();
                    MessageBox.Show("Set TCP port done!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                    return;
                }

            }
            else
            {
                MessageBox.Show("Failed to connect module!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Every port must be in 1026 to 2000 and must not repeat anywhere in the grid, across all
        /// slots. The first bad row stops the check with false, and rows already read keep their
        /// new values in the array.
        /// </summary>
        private bool CheckSerialComPortTcpPortInfo(out List<int> listSwitchIdInfo)
        {
            bool retVal = true;
            // Every port accepted so far, across all rows and slots, for the duplicate check.
            List<int> listGetValues = new List<int>();
            // Slot numbers that had at least one accepted row, in first-seen order. The apply
            // writes exactly these slots.
            listSwitchIdInfo = new List<int>();
            for (int i = 0; i < gvSerialComPortTable.Rows.Count; i++)
            {
                // Column 3 is the editable TCP port. A blank or non-numeric cell reads as 0,
                // which the range check below rejects.
                int iTcpPortSetting;
                int.TryParse(Convert.ToString(gvSerialComPortTable.Rows[i].Cells[(int)emSerialComPortParameters.MapTcpPort_].Value), out iTcpPortSetting);
                // The tag pieces are the slot number, the COM index and the port read at refresh
                // time.
                string[] strInfo = gvSerialComPortTable.Rows[i].Tag.ToString().Split(new char[] { '*' });
                // Examples: 1025 and 2001 are rejected, 1026 and 2000 pass, and a later row
                // repeating an earlier 1030 is rejected.
                if (listGetValues.Contains(iTcpPortSetting) || iTcpPortSetting < 1026 || iTcpPortSetting > 2000)
                {
                    // The message shows a one-based COM number built from the zero-based tag
                    // index.
                    MessageBox.Show("Switch ID " + strInfo[0] + " , COM " + (int.Parse(strInfo[1]) + 1) + " : Invalid TCP port setting !");
                    retVal = false;
                    break; 
                }
                else
                    listGetValues.Add(iTcpPortSetting);

                int intIndex1 = int.Parse(strInfo[0]);
                int intIndex2 = int.Parse(strInfo[1]);
                // The accepted port goes straight into the shared per-slot array that the apply
                // then sends.
                m_iApax5090TcpPorVals[intIndex1][intIndex2] = iTcpPortSetting;
                if (!listSwitchIdInfo.Contains(intIndex1))
                    listSwitchIdInfo.Add(intIndex1);
            }
            return retVal;
        }

        private void gvSerialComPortTable_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // A handler is added each time an editor opens on the port column and is never
            // removed, so a reused editor can collect several copies. They all make the same
            // decision.
            if(gvSerialComPortTable.CurrentCell.ColumnIndex == (int)emSerialComPortParameters.MapTcpPort_)
                gvSerialComPortTable.EditingControl.KeyPress += new KeyPressEventHandler(EditingControl_KeyPress);
        }

        private void EditingControl_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits, backspace and '\n' get through. Everything else is discarded before it
            // reaches the cell.
            if ((e.KeyChar < '0' || e.KeyChar > '9') &&
                e.KeyChar != '\b' && e.KeyChar != '\n')
            {
                e.Handled = true;
                return;
            }
            e.Handled = false;
        }

        /// <summary>
        /// Fills the stream tab in four reads: interval, eight host IPs, eight enable flags, then
        /// the port. The first failure appends to status-bar item 2 and returns false, and later
        /// fields keep their old text.
        /// </summary>
        private bool RefreshStreamInfo(AdamSocket i_adamSocket)
        {
            // The socket passed in is connected here, and the caller disconnects it afterwards.
            if (i_adamSocket.Connect(this.txtIPAddress.GetText(), ProtocolType.Tcp, TCP_MODBUS_PORT))
            {
                int iValue;
                // The device returns the interval as a single millisecond count.
                if (i_adamSocket.Configuration().GetDataStreamingInterval(out iValue))
                {
                    // Splits a millisecond total into fields. For example 3723456 ms gives 456 ms,
                    // 3 s, 2 min and 1 h. Hours are not wrapped, so anything from 24 h up still
                    // shows in the hour box.
                    this.txtSendingmS.Text = System.Convert.ToString(iValue % 1000);
                    this.txtSendingSec.Text = System.Convert.ToString((iValue / 1000) % 60);
                    this.txtSendingMin.Text = System.Convert.ToString((iValue / 60000) % 60);
                    this.txtSendingHour.Text = System.Convert.ToString(iValue / 3600000);
                }
                else
                {
                    // += appends to what item 2 already shows, so text from earlier steps stays.
                    m_statusBarMain.Items[2].Text += "GetDataStreamingInterval failed. ( Err : " + i_adamSocket.LastError + " )";
                    return false;
                }

                string[] aStrHostIP;
                if (i_adamSocket.Configuration().GetDataStreamingIP(out aStrHostIP))
                {
                    // Eight host fields are filled from indexes 0 to 7, so the returned array must
                    // hold at least eight entries.
                    this.ipHost0.SetText(aStrHostIP[0]);
                    this.ipHost1.SetText(aStrHostIP[1]);
                    this.ipHost2.SetText(aStrHostIP[2]);
                    this.ipHost3.SetText(aStrHostIP[3]);
                    this.ipHost4.SetText(aStrHostIP[4]);
                    this.ipHost5.SetText(aStrHostIP[5]);
                    this.ipHost6.SetText(aStrHostIP[6]);
                    this.ipHost7.SetText(aStrHostIP[7]);
                }
                else
                {
                    m_statusBarMain.Items[2].Text += "GetDataStreamingIP failed. ( Err : " + i_adamSocket.LastError + " )";
                    return false;
                }

                bool[] aIsHostIpEnabled;
                // Eight flags, one per host box, indexed 0 to 7 like the address list.
                if (i_adamSocket.Configuration().GetDataStreamingMask(out aIsHostIpEnabled))
                {
                    this.chkboxIP0.Checked = aIsHostIpEnabled[0];
                    this.chkboxIP1.Checked = aIsHostIpEnabled[1];
                    this.chkboxIP2.Checked = aIsHostIpEnabled[2];
                    this.chkboxIP3.Checked = aIsHostIpEnabled[3];
                    this.chkboxIP4.Checked = aIsHostIpEnabled[4];
                    this.chkboxIP5.Checked = aIsHostIpEnabled[5];
                    this.chkboxIP6.Checked = aIsHostIpEnabled[6];
                    this.chkboxIP7.Checked = aIsHostIpEnabled[7];
                }
                else
                {
                    m_statusBarMain.Items[2].Text += "GetDataStreamingMask failed. ( Err : " + i_adamSocket.LastError + " )";

                    return false;
                }

                int iPort;
                // The port is read last and replaces the designer default text.
                if (i_adamSocket.Configuration().GetDatastreamPort(out iPort))
                {
                    this.txtDatastreamPort.Text = iPort.ToString();
                }
                else
                {
                    m_statusBarMain.Items[2].Text += "GetDatastreamPort failed. ( Err : " + i_adamSocket.LastError + " )";

                    return false;
                }
            }
            else
            {
                // Text from a failed connect is appended in the same way as the read failures.
                m_statusBarMain.Items[2].Text += "Connection failed. ( Err : " + i_adamSocket.LastError + " )";

                return false;
            }

            // Returns true only when the connect and all four reads succeeded.
            return true;
        }

        /// <summary>
        /// Binds the five combo columns, then fills 16 alarm rows from the device. Analog limit and
        /// output values are scaled from raw counts to engineering units for display.
        /// </summary>
        private void RefreshAlarmInfo()
        {
            // Uses its own socket, separate from the one that filled the stream page.
            AdamSocket client = new AdamSocket(AdamType.Apax_5070);
            if (client.Connect(this.txtIPAddress.GetText(), ProtocolType.Tcp, TCP_MODBUS_PORT))
            {
                this.colAlarmType.DataPropertyName = "AlatmTypeCode";
                this.colAlarmType.DisplayMember = "Label";
                this.colAlarmType.ValueMember = "AlarmTypeCode";
                // The value member is "AlarmTypeCode", while the data property name is spelled
                // "AlatmTypeCode". Cells are set directly by index, so the property name is not
                // used for binding here.
                this.colAlarmType.DataSource = FindAlarmTypeCode();

                // Slot combos show "Label" and store the int "SlotID", so cells hold plain slot
                // numbers.
                this.colMapSlot.DataPropertyName = "ComboBoxSlot";
                this.colMapSlot.DisplayMember = "Label";
                this.colMapSlot.ValueMember = "SlotID";
                // GetAvailableSlot also fills m_ConfigList. That has to happen before the loop
                // below reads it by slot index.
                this.colMapSlot.DataSource = GetAvailableSlot(true);

                this.colTargetSlot.DataPropertyName = "ComboBoxSlot";
                this.colTargetSlot.DisplayMember = "Label";
                this.colTargetSlot.ValueMember = "SlotID";
                // This second call appends another full set to m_ConfigList after the first one.
                this.colTargetSlot.DataSource = GetAvailableSlot(false);

                // Channel combos store the int "ChID", which equals the entry's list position.
                this.colMapCh.DataPropertyName = "ComboBoxCh";
                this.colMapCh.DisplayMember = "Label";
                this.colMapCh.ValueMember = "ChID";
                // Both channel columns start with all APAX_MaxDIOCh channels. The list is narrowed
                // per module only when a cell is edited.
                this.colMapCh.DataSource = GetAvailableCh();

                this.colTargetCh.DataPropertyName = "ComboBoxCh";
                this.colTargetCh.DisplayMember = "Label";
                this.colTargetCh.ValueMember = "ChID";
                this.colTargetCh.DataSource = GetAvailableCh();

                bool[] bIsEnable;
                bool[] bIsHighAlarm;
                int[] iSlotID;
                int[] iCh;
                int[] iLimitValue;
                int[] iTargetSlotID;
                int[] iTargetCh;
                int[] iTargetValue;

                // Eight parallel arrays, one element per alarm, all indexed by the same alarm
                // number.
                if (client.Configuration().GetAlarmInfoSetting(out bIsEnable, out bIsHighAlarm,
                                                                    out iSlotID, out iCh, out iLimitValue,
                                                                    out iTargetSlotID, out iTargetCh, out iTargetValue))
                {
                    // A fixed 16 rows are added. The loop runs over the length of the returned
                    // arrays, so a device returning more than 16 entries would overrun the rows.
                    this.gvAlarmTable.Rows.Add(16);

                    // The loop variable is an alarm index, not a slot. The slot numbers are in
                    // iSlotID and iTargetSlotID.
                    for (int iSlotId = 0; iSlotId < bIsEnable.Length; iSlotId++)
                    {
                        this.gvAlarmTable[ALARM_ENABLE, iSlotId].Value = bIsEnable[iSlotId];
                        // The Idx column shows the alarm number, 0 to 15 for 16 entries.
                        this.gvAlarmTable[ALARM_IDX, iSlotId].Value = iSlotId;
                        if (bIsHighAlarm[iSlotId])
                            this.gvAlarmTable[ALARM_TYPE, iSlotId].Value = AlarmTypeCode.HighAlarm;
                        else
                            this.gvAlarmTable[ALARM_TYPE, iSlotId].Value = AlarmTypeCode.LowAlarm;
                        // Status starts as false. timer_Tick later fills in the latch state while
                        // the Alarm tab is selected.
                        this.gvAlarmTable[ALARM_STATUS, iSlotId].Value = false;
                        // A slot or channel number that is not in the combo's list makes the grid
                        // raise its DataError event when the cell is drawn.
                        this.gvAlarmTable[ALARM_MAPPING_SLOT, iSlotId].Value = iSlotID[iSlotId];
                        this.gvAlarmTable[ALARM_MAPPING_CH, iSlotId].Value = iCh[iSlotId];
                        this.gvAlarmTable[ALARM_TARGET_SLOT, iSlotId].Value = iTargetSlotID[iSlotId];
                        this.gvAlarmTable[ALARM_TARGET_CH, iSlotId].Value = iTargetCh[iSlotId];

                        // The mapped slot number picks both the slot name and the cached config.
                        // Both arrays are indexed by slot, so the slot must be inside the slot
                        // list.
                        if (null != this.m_szSlotInfo[iSlotID[iSlotId]])
                        {
                            // The cast reads the config that GetAvailableSlot stored at this slot
                            // index.
                            Apax5000Config apaxConfig = (Apax5000Config)this.m_ConfigList[iSlotID[iSlotId]];
                            byte byResolution;
                            // Resolution is 12 bits only for module code 0x50174800. Every other
                            // code, listed or not, uses 16.
                            if (apaxConfig.dwModName == 0x50130000
                                || apaxConfig.dwModName == 0x50170000
                                || apaxConfig.dwModName == 0x50180000)
                            {
                                byResolution = (byte)16;
                            }
                            else if (apaxConfig.dwModName == 0x50174800)
                            {
                                byResolution = (byte)12;
                            }
                            else if (apaxConfig.dwModName == 0x50280000)
                            {
                                byResolution = (byte)16;
                            }
                            else
                            {
                                byResolution = (byte)16;
                            }
                            // Device types 3 and 4 are treated as analog. The raw limit is scaled
                            // through the channel's range code, and the cell stays editable. Any
                            // other type shows the raw value read-only.
                            if ((3 == apaxConfig.wDevType) || (4 == apaxConfig.wDevType))
                            {
                                ushort wRange = apaxConfig.wChRange[iCh[iSlotId]];
                                // Convert.ToUInt16 throws if the raw limit is negative or above
                                // 65535.
                                ushort wValue = System.Convert.ToUInt16(iLimitValue[iSlotId]);
                                // The library turns the raw count into a value using the range
                                // code and the resolution, and the range's own float format sets
                                // the decimals.
                                this.gvAlarmTable[ALARM_LIMIT_VALUE, iSlotId].Value = AnalogInput.GetScaledValueWithResolution(wRange, wValue, byResolution).ToString(AnalogInput.GetFloatFormat(wRange));
                                this.gvAlarmTable[ALARM_LIMIT_VALUE, iSlotId].ReadOnly = false;
                            }
                            else
                            {
                                // Non-analog limits are shown as raw integers and locked against
                                // editing.
                                this.gvAlarmTable[ALARM_LIMIT_VALUE, iSlotId].Value = iLimitValue[iSlotId];
                                this.gvAlarmTable[ALARM_LIMIT_VALUE, iSlotId].ReadOnly = true;
                            }
                        }
                        else
                            this.gvAlarmTable[ALARM_LIMIT_VALUE, iSlotId].Value = iLimitValue[iSlotId];

                        // Same scaling for the output value of the target slot. The cell stays
                        // editable whatever the type.
                        if (null != this.m_szSlotInfo[iTargetSlotID[iSlotId]])
                        {
                            // Config of the output slot, looked up the same way as for the mapped
                            // slot.
                            Apax5000Config apaxConfig = (Apax5000Config)this.m_ConfigList[iTargetSlotID[iSlotId]];
                            byte byResolution;
                            if (apaxConfig.dwModName == 0x50130000
                                || apaxConfig.dwModName == 0x50170000
                                || apaxConfig.dwModName == 0x50180000)
                            {
                                byResolution = (byte)16;
                            }
                            else if (apaxConfig.dwModName == 0x50174800)
                            {
                                byResolution = (byte)12;
                            }
                            else if (apaxConfig.dwModName == 0x50280000)
                            {
                                byResolution = (byte)16;
                            }
                            else
                            {
                                byResolution = (byte)16;
                            }

                            if (3 == apaxConfig.wDevType || 4 == apaxConfig.wDevType)
                            {
                                // The range code comes from the target channel, so that channel
                                // must be within wChRange.
                                ushort wRange = apaxConfig.wChRange[iTargetCh[iSlotId]];
                                ushort wValue = System.Convert.ToUInt16(iTargetValue[iSlotId]);
                                this.gvAlarmTable[ALARM_TARGET_OUTPUT_VALUE, iSlotId].Value = AnalogInput.GetScaledValueWithResolution(wRange, wValue, byResolution).ToString(AnalogInput.GetFloatFormat(wRange));
                            }
                            else
                            {
                                // Non-analog outputs show the raw value and stay editable.
                                this.gvAlarmTable[ALARM_TARGET_OUTPUT_VALUE, iSlotId].Value = iTargetValue[iSlotId];
                            }
                        }
                        else
                            this.gvAlarmTable[ALARM_TARGET_OUTPUT_VALUE, iSlotId].Value = iTargetValue[iSlotId];
                    }
                }
                else
                {
                    MessageBox.Show("GetAlarmInfoSetting failed. ( Err : " + client.LastError + " )",
                                    "Error",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Error,
                                    MessageBoxDefaultButton.Button1);
                }
            }
            else
            {
                MessageBox.Show("Connection failed. ( Err : " + client.LastError + " )",
                                    "Error",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Error,
                                    MessageBoxDefaultButton.Button1);
            }
            // Disconnect runs on every path, even after a failed connect.
            client.Disconnect();
            client = null;
        }

        /// <summary>
        /// Low comes first and High second, so a combo SelectedIndex of 0 or 1 lines up with how
        /// comboBox_SelectionChangeCommitted builds AlarmTypeCode.
        /// </summary>
        private BindingList<AlarmType> FindAlarmTypeCode()
        {
            BindingList<AlarmType> comboBoxSource = new BindingList<AlarmType>()
                                                                        {
                                                                            new AlarmType("Low", AlarmTypeCode.LowAlarm),
                                                                            new AlarmType("High", AlarmTypeCode.HighAlarm),
                                                                        };
            return comboBoxSource;
        }

        /// <summary>
        /// Builds one slot entry per slot, labelled "S&lt;n&gt;: APAX-&lt;name&gt;", "S&lt;n&gt;:
        /// INVALID" for modules without alarm support, or "S&lt;n&gt;: N/A" for empty slots. At the
        /// same time it appends each slot's config, or null, to m_ConfigList. bIsInput is not used.
        /// </summary>
        private BindingList<ComboBoxSlot> GetAvailableSlot(bool bIsInput)
        {
            BindingList<ComboBoxSlot> comboBoxSource = new BindingList<ComboBoxSlot>();

            AdamSocket client = new AdamSocket(AdamType.Apax_5070);
            // With a failed connect the combo source comes back empty.
            if (client.Connect(this.txtIPAddress.GetText(), ProtocolType.Tcp, TCP_MODBUS_PORT))
            {
                // One combo entry per slot in slot order, so each entry's position equals its
                // SlotID.
                for (int i = 0; i < this.m_szSlotInfo.Length; i++)
                {
                    // Stays null for empty slots, and that null is what m_ConfigList receives for
                    // them.
                    Apax5000Config apaxConfig=null;
                    if (null != this.m_szSlotInfo[i])
                    {
                        // The config is read for every occupied slot, even one that does not
                        // support alarms, so m_ConfigList keeps a real config at that slot index.
                        client.Configuration().GetModuleConfig(i, out apaxConfig);

                        if (IsModuleSupportAlarmFun(this.m_szSlotInfo[i]))
                        {
                            // Range and channel mask are fetched only for analog types 3 and 4.
                            // They are what the alarm scaling and range checks read later.
                            if (apaxConfig.wDevType == 3 || apaxConfig.wDevType == 4)
                            {
                                client.Configuration().GetModuleCurrentRange(i, apaxConfig);
                                client.Configuration().GetModuleCurrentChMsk(i, apaxConfig);
                            }
                            comboBoxSource.Add(new ComboBoxSlot("S" + i.ToString() + ": APAX-" + this.m_szSlotInfo[i], i));
                        }
                        else
                            comboBoxSource.Add(new ComboBoxSlot("S" + i.ToString() + ": INVALID", i));
                    }
                    else
                    {
                        comboBoxSource.Add(new ComboBoxSlot("S" + i.ToString() + ": N/A", i));
                    }

                    // This add is what keeps m_ConfigList indexed by slot number. If the
                    // connection fails, nothing is added, and every later cast by slot index
                    // throws.
                    this.m_ConfigList.Add(apaxConfig);
                }
            }
            client.Disconnect();
            client = null;

            return comboBoxSource;
        }

        /// <summary>
        /// Starts from the full channel list and, unless the module is "5080", drops entries from
        /// the end down to byChTotal. For example a module with 8 channels and APAX_MaxDIOCh of 32
        /// keeps Ch0 to Ch7. A null config leaves the full list. bIsInput is not used.
        /// </summary>
        private BindingList<ComboBoxCh> GetAvailableCh(Apax5000Config i_apaxConfig, bool bIsInput)
        {
            // Starts from a newly built full list, so trimming never touches another combo's
            // source.
            BindingList<ComboBoxCh> comboBoxSource = GetAvailableCh();

            if (null != i_apaxConfig)
            {
                // A module named "5080" keeps all APAX_MaxDIOCh entries.
                if (i_apaxConfig.GetModuleName() != APAX_5080)
                {
                    // i counts how many to remove and j walks down from the last index. Each
                    // RemoveAt shortens the list, so removing from the end keeps the indexes still
                    // left valid.
                    for (int i = (int)i_apaxConfig.byChTotal, j = AdamControl.APAX_MaxDIOCh - 1; i < AdamControl.APAX_MaxDIOCh; j--, i++)
                    {
                        // When byChTotal is at or above APAX_MaxDIOCh, the loop makes no removals.
                        comboBoxSource.RemoveAt(j);
                    }
                }
            }

            return comboBoxSource;
        }

        private BindingList<ComboBoxCh> GetAvailableCh()
        {
            // Labels run Ch0, Ch1 and so on, with ChID equal to the position.
            // comboBox_SelectionChangeCommitted relies on this when it stores SelectedIndex.
            BindingList<ComboBoxCh> comboBoxSource = new BindingList<ComboBoxCh>();
            for (int i = 0; i < AdamControl.APAX_MaxDIOCh; i++)
            {
                comboBoxSource.Add(new ComboBoxCh("Ch" + i.ToString(), i));
            }
            return comboBoxSource;
        }
        #endregion

        #region Click
        /// <summary>
        /// The hardware type decides the firmware file. The two listed pairs take .ldr files with a
        /// 4-byte data offset, all others take .bin with offset 0.
        /// </summary>
        private void platformInfoSetting_DownloadClick()
        {
            // Stays false unless DownloadClickProcedure reports an OK dialog.
            bool bIsDownload = false;
            int i_FWDataOffSetvalue = 0;
            if ((adamObject.HardwareType[0] == 0x42 && adamObject.HardwareType[1] == 0x45)
             || (adamObject.HardwareType[0] == 0x50 && adamObject.HardwareType[1] == 0x30))
            {
                i_FWDataOffSetvalue = 4;
                // Both branches send the same module code and the id set by the constructor. Only
                // the file filter and the data offset differ.
                bIsDownload = DownloadClickProcedure(
                                 this.m_idxID,
                                 0x50700000,
                                 "ldr files (*.ldr)|*.ldr", i_FWDataOffSetvalue);
            }
            else
            {
                bIsDownload=DownloadClickProcedure(
                                 this.m_idxID,
                                 0x50700000,
                                 "bin files (*.bin)|*.bin", i_FWDataOffSetvalue);
            }            

            // After a successful download from bootloader mode, the form rebuilds itself. It
            // refreshes I/O, reloads slots and the tree node, shows the DSP and FPGA versions, and
            // puts back the address, stream and alarm tabs.
            if (bIsDownload && this.m_bIsBootLoader)
            {
                AdamSocket client = new AdamSocket(AdamType.Apax_5070);
                // The flag is cleared before connecting, so a failed connection still leaves the
                // form marked as not in bootloader mode.
                this.m_bIsBootLoader = false;
                // A failed connect goes to the else branch below, which shows a message. The flag
                // stays cleared.
                if (client.Connect(this.txtIPAddress.Text, ProtocolType.Tcp, TCP_MODBUS_PORT))
                {
                    // If the I/O refresh fails, nothing is rebuilt and the socket is just closed.
                    if (client.RefreshIOInfo())
                    {
                        string version = "";
                        // A 900 ms pause lets the device finish RefreshIOInfo before the slot list
                        // is read.
                        FormWait frmWait = new FormWait("Waiting", "Waiting refresh IO modules information", 900);
                        frmWait.ShowDialog();
                        frmWait.Dispose();
                        // This replaces the field's array reference. The caller's array that was
                        // passed by ref to the constructor is not updated.
                        client.Configuration().GetSlotInfo(out m_szSlotInfo);

                        //Modify Module of Slot on FormMain
                        selNode.Nodes.Clear();
                        // One child node per occupied slot. Empty slots get no node.
                        for (int i = 0; i < m_szSlotInfo.Length; i++)
                        {
                            if (m_szSlotInfo[i] != null)
                            {
                                // The text joins "APAX-", the slot name and "(S" slot ")". A
                                // module named "X" in slot 3 gives "APAX-X(S3)".
                                TreeNode modlue = new TreeNode("APAX-" + m_szSlotInfo[i] + "(S" + i.ToString() + ")");
                                // The slot index is stored as a byte in the node tag. Image
                                // indexes 35 and 36 are the module icons in the tree's image list.
                                modlue.Tag = (byte)i;
                                modlue.ImageIndex = 35;
                                modlue.SelectedImageIndex = 36;
                                selNode.Nodes.Add(modlue);
                            }
                        }
                        selNode.ExpandAll();
                        // The DSP version is read over the TCP socket opened above.
                        client.GetDSPFWVer(ref version);
                        // The first four characters become "xx.yy". A DSP version string shorter
                        // than four characters throws.
                        version = version.Substring(0, 4).Insert(2, ".");
                        // Row 2 holds the DSP version.
                        this.platformInfoSetting.SetInfoString(version, 2);
                        // Rebuilds the description list and o_szSlotInfo from the new slot list,
                        // using the dataset read at construction.
                        RefreshCurrentModules(m_szSlotInfo, m_dsInfoLocalSys);
                        // Re-enables the second firmware button, which the bootloader path of the
                        // constructor had disabled.
                        this.platformInfoSetting.btnFw2Download.Enabled = true;
                        uint value;
                        // A separate socket for the UDP FPGA read. It is later handed to the
                        // stream refresh.
                        AdamSocket adam5071 = new AdamSocket(AdamType.Apax_5070);
                        //Refresh Details
                        if (adam5071.Connect(AdamType.Apax_5070, this.txtIPAddress.GetText(), ProtocolType.Udp))
                        {
                            if (adam5071.Configuration().GetFpgaVersion(out value))
                            {
                                this.platformInfoSetting.SetInfoString(value.ToString("X4").Insert(2, "."), 3);
                            }
                            else
                            {
                                MessageBox.Show("Get FPGA version failed. ( Err : " + adam5071.Configuration().LastError + " )",
                                    "Error",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Error,
                                    MessageBoxDefaultButton.Button1);
                            }
                        }
                        else
                        {
                            MessageBox.Show("Connection failed. ( Err : " + adam5071.LastError + " )",
                                    "Error",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Error,
                                    MessageBoxDefaultButton.Button1);
                        }
                        // The tabs are added back at the end of the tab control, after any tabs
                        // still present.
                        this.tabControlMain.Controls.Add(this.tabAddressSetting);
                        this.tabControlMain.Controls.Add(this.tabStream);
                        this.tabControlMain.Controls.Add(this.tabAlarm);

                        // adam5071 may still be connected over UDP from the FPGA read.
                        // RefreshStreamInfo reconnects it over TCP 502.
                        if (false == this.RefreshStreamInfo(adam5071))
                        {
                            MessageBox.Show("Refresh stream info error.",
                                            "Error",
                                            MessageBoxButtons.OK,
                                            MessageBoxIcon.Error,
                                            MessageBoxDefaultButton.Button1);
                            this.tabControlMain.Controls.Remove(this.tabStream);
                        }

                        try
                        {
                            // The constructor's bootloader path skipped this refresh, so when that
                            // path was taken, m_ConfigList is filled here.
                            this.RefreshAlarmInfo();
                        }
                        catch
                        {
                            MessageBox.Show("Refresh alarm info error.",
                                            "Error",
                                            MessageBoxButtons.OK,
                                            MessageBoxIcon.Error,
                                            MessageBoxDefaultButton.Button1);
                            this.tabControlMain.Controls.Remove(this.tabAlarm);
                        }

                        adam5071.Disconnect();
                        adam5071 = null;

                    }
                    // Reached after the rebuild or after a failed I/O refresh. The method returns
                    // with no further message.
                    client.Disconnect();
                    client = null;
                    return;
                }
                else
                {
                    client.Disconnect();

                    // LastError is read after Disconnect.
                    MessageBox.Show("Connection error ( Err : " + client.LastError + " )",
                                                "Error");
                    client = null;
                }

            }
        }

        /// <summary>
        /// Asks the user for a file, connects over UDP 5222 with 5000 ms timeouts, and runs the
        /// download dialog. Returns true only when the dialog ends with OK. A cancelled file dialog
        /// returns false with no message.
        /// </summary>
        private bool DownloadClickProcedure(int i_idx, uint uiModuleName, string szFilter, int i_fwDataOffSetVal)
        {
            string strFilePath;
            AdamSocket client = new AdamSocket(AdamType.Apax_5070);
            // Shows a confirm-and-choose dialog with the given filter. The chosen path comes back
            // through strFilePath.
            int err = ClassBasicFcn.OpenFileProcessYN(
                                        "Download firmware?",
                                        "Confirm",
                                        szFilter,
                                        out strFilePath);
            // Only FILE_ERROR_SUCCESS and FILE_ERROR_INCORRECT_FILE are acted on. Any other code
            // goes straight to return false.
            if (err == ClassBasicFcn.FILE_ERROR_SUCCESS)
            {
                if (client.Connect(this.txtIPAddress.GetText(), ProtocolType.Udp, 5222))
                {
                    client.SetTimeout(5000, 5000, 5000);

                    #region Download FW UI
                    // The same connected client is passed by ref to the download dialog, and the
                    // status read below uses it after the dialog closes.
                    FormApaxDownload frmapaxDownload = new FormApaxDownload(i_idx, uiModuleName, ref client, strFilePath, m_bIsBootLoader, false, i_fwDataOffSetVal);
                    // The dialog's OK result is the only success signal this method checks.
                    if (frmapaxDownload.ShowDialog() == DialogResult.OK)
                    {
                        MessageBox.Show("Download firmware done!",
                                        "Information",
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Information,
                                        MessageBoxDefaultButton.Button1);

                        // Both status bytes are set to 0, so the form no longer counts as
                        // bootloader mode from that point.
                        this.adamObject.ModuleStatus[0] = 0;
                        this.adamObject.ModuleStatus[1] = 0;
                        byte[] byBufferStatus;
                        // get platform FW version and setting it
                        client.SYS_CheckReady(i_idx, out byBufferStatus);
                        // The version is taken from status bytes 7 and 8 as two hex pairs, for
                        // example 0x01 and 0x23 give "01.23". The status buffer must be at least 9
                        // bytes.
                        string szFwVer = String.Format("{0:X2}.{1:X2}", byBufferStatus[7], byBufferStatus[8]);

                        // Id 210 is the second firmware image. On the firmware-only hardware it
                        // replaces the single version line, and otherwise it fills info row 2.
                        if (i_idx == 210)
                        {
                            // The same two hardware pairs used in the constructor and in
                            // DownloadClick decide which row shows the new version.
                            if (adamObject.HardwareType[0] == 0x42 && adamObject.HardwareType[1] == 0x45 || adamObject.HardwareType[0] == 0x50 && adamObject.HardwareType[1] == 0x30)
                            {
                                this.platformInfoSetting.SetInfoString(m_szDisplayName, szFwVer);
                            }
                            else
                            {
                                this.platformInfoSetting.SetInfoString(szFwVer, 2);
                            }
                        }
                        else
                        {
                            // Builds the 4-byte FwVer from status bytes 7 to 9. Byte 9 moves to
                            // position 3 and position 2 is set to 0x0B.
                            // platformInfoSetting_LabelFwDoubleClick later shows positions 2 and 3
                            // as the build string.
                            byte[] tmp = new byte[4];
                            // For example, status bytes 7 to 9 of 0x01, 0x23, 0x05 give FwVer
                            // 0x01, 0x23, 0x0B, 0x05.
                            Array.Copy(byBufferStatus, 7, tmp, 0, 3);
                            tmp[3] = tmp[2];
                            tmp[2] = 0x0B;
                            // The four bytes are written into adamObject starting at offset 0.
                            this.adamObject.SetFwVer(tmp, 0);
                            this.platformInfoSetting.SetInfoString(m_szDisplayName, szFwVer);
                        }
                        return true;
                    }
                    else
                    {
                        MessageBox.Show("Download firmware failed!",
                                        "Error",
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Information,
                                        MessageBoxDefaultButton.Button1);
                    }
                    frmapaxDownload.Dispose();
                    frmapaxDownload = null;
                    #endregion
                }
                else
                {
                    MessageBox.Show("Fail to connect!");
                    if (null != client)
                    {
                        client.Disconnect();
                        client = null;
                    }
                }
            }
            else if (err == ClassBasicFcn.FILE_ERROR_INCORRECT_FILE)
            {
                MessageBox.Show("Incorrect file!",
                                "Error",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
            }

            return false;
        }


        /// <summary>
        /// Wired to the stream port and sending-interval boxes. Digits and backspace pass, and any
        /// other key is dropped without a message, unlike StreamSendingInterval_KeyPress, which
        /// warns on '.'.
        /// </summary>
        private void IntegerBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar >= '0' && e.KeyChar <= '9')
            {
                e.Handled = false;
                return;
            }
            else if (e.KeyChar == '\b')
            {
                e.Handled = false;
                return;
            }
            e.Handled = true;
        }

        /// <summary>
        /// Writes name, then description, each with a 1000 ms timeout. The second is sent only if
        /// the first succeeds, and the parent text of the selected tree node is passed with each
        /// write.
        /// </summary>
        private void platformInfoSetting_ApplyDeviceInfClick()
        {
            // The values go into adamObject before the writes, so they stay there even if a write
            // fails.
            adamObject.DeviceName = this.platformInfoSetting.GBXGetDeviceName();
            adamObject.Description = this.platformInfoSetting.GBXGetDeviceDesc();
            // This needs a selected tree node that has a parent, otherwise it throws. If either
            // write fails, no message appears.
            if( AdamSocket.SetAdamInformation( AdamInfoType.DeviceName, 1000, adamObject, this.m_TreeView.SelectedNode.Parent.Text) && 
                AdamSocket.SetAdamInformation( AdamInfoType.Description, 1000, adamObject, this.m_TreeView.SelectedNode.Parent.Text) )
            {
                // A 9000 ms modal wait follows the two writes.
                FormWait frmWait = new FormWait("Rebooting...", "Reboot to apply new setting", 9000);
                frmWait.ShowDialog();
                frmWait.Dispose();

                MessageBox.Show("Device description change success!",
                                "Device Description Setting",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Information);
                this.selNode.Text = string.Format("{0:X2}.{1:X2}.{2:X2}.{3:X2}",
                                                    adamObject.IP[0].ToString(),
                                                    adamObject.IP[1].ToString(),
                                                    adamObject.IP[2].ToString(),
                                                    adamObject.IP[3].ToString())
                                                    + "-[" + adamObject.DeviceName + "]";
            }
        }

        /// <summary>
        /// add & update build version
        /// </summary>
        private void platformInfoSetting_LabelFw2DoubleClick()
        {
            AdamSocket client = new AdamSocket(AdamType.Apax_5070);
            try
            {
                string szFw = "";
                // Opens Modbus TCP on port 502, and the DSP version text is read over it.
                client.Connect(this.txtIPAddress.Text, ProtocolType.Tcp, TCP_MODBUS_PORT);
                client.GetDSPFWVer(ref szFw);
                // Shows the part of the DSP version from the first 'B' to the end. A string
                // without 'B' makes IndexOf return -1, Substring throws, and the catch shows the
                // error.
                this.platformInfoSetting.AddBuild2String(szFw.Substring(szFw.IndexOf('B'), szFw.Length - szFw.IndexOf('B')));

                client.Disconnect();
                client = null;
            }
            catch
            {
                MessageBox.Show("Connection Failed ( Err : " + ((object)client).ToString() + " )", "Error");

                client.Disconnect();
                client = null;
            }
        }

        /// <summary>
        /// Checks fields, copies the form values into adamObject, writes the IP block and then the
        /// host idle time, and after a 9000 ms reboot wait updates the tree. The old copy is kept
        /// so an IP change can move the node.
        /// </summary>
        private void btnApplyNetwork_Click(object sender, EventArgs e)
        {
            AdamInformation adamInfOld = new AdamInformation();
            // Copy of the values before the edit. It is compared after the write to decide whether
            // the tree node must move.
            adamObject.CopyTo(ref adamInfOld);
            // All three address boxes are checked with IsValid before any of them is split and
            // parsed below.
            if (false == this.txtIPAddress.IsValid()
                    || false == this.txtDefaultGateway.IsValid()
                    || false == this.txtSubnetAddress.IsValid()
                    || null == this.numHostIdle)
            {
                MessageBox.Show("Please fill up all field", "Error");
                return;
            }

            // The helpers show their own messages, so a plain return is enough here.
            if (false == ClassBasicFcn.IsValidIPClass(this.txtIPAddress.GetText(), this.txtSubnetAddress.GetText()))
                return;

            if (false == ClassBasicFcn.IsValidGateway(this.txtIPAddress.GetText(), this.txtDefaultGateway.GetText()))
                return;

            // decimal % 1 leaves only the fraction, for example 7.5 gives 0.5, so any fractional
            // idle time is rejected.
            if (this.numHostIdle.Value % 1m > 0)
            {
                MessageBox.Show("Float point value is not allowed", "Error");
                return;
            }

            // Values below 5 are rejected, so the later negative check can only pass.
            if (this.numHostIdle.Value < 5m)
            {
                MessageBox.Show("The host idle must a least 5 sec.", "Error");
                return;
            }

            if (this.numHostIdle.Value < 0m)
            {
                MessageBox.Show("Negative value is not allowed", "Error");
                return;
            }

            // Cursor.Current goes back on its own once messages are processed again, so it is not
            // reset here.
            Cursor.Current = Cursors.WaitCursor;
            // Each dotted text splits into four parts, one per octet.
            string[] aStrHostIP = this.txtIPAddress.GetText().Split(new char[] { '.' });
            string[] aStrHostMask = this.txtSubnetAddress.GetText().Split(new char[] { '.' });
            string[] aStrHostGateWay = this.txtDefaultGateway.GetText().Split(new char[] { '.' });
            // The MAC text splits on '-', the separator the constructor wrote.
            string[] aStrHostMac = this.txtMacAddress.Text.Split(new char[] { '-' });

            // Each field has four octets. Convert.ToByte throws on an octet above 255, but IsValid
            // above is expected to keep that from happening.
            for (int j = 0; j < 4; j++)
            {
                adamObject.IP[j] = System.Convert.ToByte(aStrHostIP[j]);
                adamObject.Subnet[j] = System.Convert.ToByte(aStrHostMask[j]);
                adamObject.Gateway[j] = System.Convert.ToByte(aStrHostGateWay[j]);
            }

            // The new MAC is sent only after label4 has been double-clicked enough times to unlock
            // it. Each '-' separated part is parsed as hex. A part that is not hex, or more than
            // six parts, shows an error and stops the apply.
            if (m_bCanChangeMac)
            {
                // Six bytes. With fewer parts the rest stay 0, so "00-D0" gives 00 D0 00 00 00 00.
                byte[] aMac = new byte[6];
                try
                {
                    for (int i = 0; i < aStrHostMac.Length; i++)
                    {
                        // Each part is parsed as hex, so "C9" gives 201.
                        aMac[i] = Convert.ToByte(aStrHostMac[i], 16);
                    }
                }
                catch
                {
                    MessageBox.Show("The MAC address is invalid!", "Error");
                    return;
                }
                // The new MAC goes in NewMac, and Mac itself keeps the bytes read at open.
                adamObject.NewMac = aMac;
            }

            // The checks above leave a whole number of at least 5, which Convert.ToInt32 takes as
            // is.
            adamObject.HostIdleTime = Convert.ToInt32(this.numHostIdle.Value);

            // The IP block is written first and the host idle time second. If the first write
            // fails, the second is skipped and no message appears.
            if (UtClass.SetAdamInformationEx(AdamInfoType.ClientIP, 1000, adamObject)
                && UtClass.SetAdamInformationEx(AdamInfoType.HostTime, 1000, adamObject))
            {
                FormWait frmWait = new FormWait("Rebooting...", "Reboot to apply new setting", 9000);
                frmWait.ShowDialog();
                frmWait.Dispose();

                MessageBox.Show("Network change success!",
                                        "Network Setting",
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Information);

                // Same node text format as after a device-info change.
                this.selNode.Text = string.Format("{0:X2}.{1:X2}.{2:X2}.{3:X2}",
                                                    adamObject.IP[0].ToString(),
                                                    adamObject.IP[1].ToString(),
                                                    adamObject.IP[2].ToString(),
                                                    adamObject.IP[3].ToString())
                                                    + "-[" + adamObject.DeviceName + "]";

                // Only an IP change moves the node. A subnet or gateway change alone does not.
                if (adamObject.IP[0] != adamInfOld.IP[0] ||
                    adamObject.IP[1] != adamInfOld.IP[1] ||
                    adamObject.IP[2] != adamInfOld.IP[2] ||
                    adamObject.IP[3] != adamInfOld.IP[3])
                {
                    string szIP = string.Format("{0}.{1}.{2}.{3}",
                                                        adamObject.IP[0],
                                                        adamObject.IP[1],
                                                        adamObject.IP[2],
                                                        adamObject.IP[3]);

                    byte[] ipByteArray;
                    // Tree root 1 holds subnet groups and root 2 holds the node now. The search
                    // stops at the first group whose address matches the new IP under the new
                    // mask. If none matches, nNode ends at the last group, which is not tested.
                    int nNodeNum = this.m_TreeView.Nodes[1].Nodes.Count;
                    int nNode;
                    for (nNode = 0; nNode < nNodeNum - 1; nNode++)
                    {
                        // IPAddress.Parse throws if a group node's text is not a plain IP address.
                        ipByteArray = System.Net.IPAddress.Parse(this.m_TreeView.Nodes[1].Nodes[nNode].Text).GetAddressBytes();
                        if ((adamObject.IP[0] & adamObject.Subnet[0]) == (ipByteArray[0] & adamObject.Subnet[0]) &&
                            (adamObject.IP[1] & adamObject.Subnet[1]) == (ipByteArray[1] & adamObject.Subnet[1]) &&
                            (adamObject.IP[2] & adamObject.Subnet[2]) == (ipByteArray[2] & adamObject.Subnet[2]) &&
                            (adamObject.IP[3] & adamObject.Subnet[3]) == (ipByteArray[3] & adamObject.Subnet[3]))
                            break;
                    }

                    this.m_TreeView.BeginUpdate();
                    // The node is moved inside BeginUpdate and EndUpdate, so the tree draws once.
                    // Selecting it again keeps this form tied to the selected node.
                    this.m_TreeView.Nodes[2].Nodes.Remove(this.selNode);
                    // The same node object is re-parented, so its children and tag move with it.
                    this.m_TreeView.Nodes[1].Nodes[nNode].Nodes.Add(this.selNode);
                    this.m_TreeView.Nodes[1].Nodes[nNode].Expand();
                    this.m_TreeView.SelectedNode = this.selNode;
                    this.m_TreeView.EndUpdate();
                }
            }
        }

        /// <summary>
        /// All three fields must be filled and the new password must equal the verify field before
        /// any connection is made. The text boxes cap each entry at 8 characters, and the device's
        /// maximum length is passed as well.
        /// </summary>
        private void btnApplyChangePass_Click(object sender, EventArgs e)
        {
            if (txtOldpass.Text == "" || txtNewpass.Text == "" || txtVerifypass.Text == "")
            {
                MessageBox.Show("Please fill up all field", "Error");
                return;
            }
            if (txtNewpass.Text != txtVerifypass.Text)
            {
                MessageBox.Show("New password is not the same as verify password", "Error");
                return;
            }

            AdamSocket client = new AdamSocket(AdamType.Apax_5070);
            try
            {
                // A failed connection shows nothing. Only an exception reaches the error message.
                if (client.Connect(AdamType.Apax_5070, this.txtIPAddress.GetText(), ProtocolType.Udp))
                {
                    // The maximum length is read from adamObject, alongside the old and new texts.
                    if (client.Configuration().ChangePasswordEx(txtOldpass.Text, txtNewpass.Text, adamObject.PasswordMaxLength))
                    {

                        MessageBox.Show("Change password done!",
                                        "Change password",
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Information);
                    }
                    else
                    {
                        // Any false result from the library is reported as a wrong old password.
                        MessageBox.Show("Password incorrect!",
                                        "Change password",
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Error);
                    }
                }
            }
            catch
            {
                MessageBox.Show("Change password failed ( Err:" + client.LastError + " )",
                                        "Error",
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Error);
            }

            // Disconnect runs after success, failure or an exception.
            client.Disconnect();
            client = null;
        }

        /// <summary>
        /// Asks for confirmation first. The success message tells the user to power off within 10
        /// seconds, and no message is shown when ResetPassword returns false.
        /// </summary>
        private void btnRstpass_Click(object sender, EventArgs e)
        {
            // If the user declines, no connection is made.
            if (ClassBasicFcn.ShowConfirmDialog("It will reset " + this.m_szDisplayName + " password, are you sure ?"))
            {
                AdamSocket client = new AdamSocket(AdamType.Apax_5070);
                try
                {
                    // ResetPassword is called only after the UDP connect succeeds.
                    if (client.Connect(AdamType.Apax_5070, this.txtIPAddress.GetText(), ProtocolType.Udp)
                        && client.Configuration().ResetPassword())
                    {
                        MessageBox.Show("Reset password success! Please poweroff the module within 10 seconds.",
                                        "Reset password success",
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Information);
                    }
                }
                catch
                {
                    MessageBox.Show("Reset password failed ( Err:" + client.LastError + " )",
                                    "Error",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
                }
                client.Disconnect();
                client = null;
            }
        }
        #endregion

        #region Event
        private void platformInfoSetting_LabelFwDoubleClick()
        {
            // FwVer[2] is shown as one hex digit and FwVer[3] as two, for example 0x0B and 0x05
            // give "B05".
            this.platformInfoSetting.AddBuildString(this.adamObject.FwVer[2].ToString("X1") + this.adamObject.FwVer[3].ToString("X2"));
        }

        /// <summary>
        /// Always uses id 210, the .ldr filter and offset 0, whatever the hardware type.
        /// </summary>
        private void platformInfoSetting_Fw2DownloadClick()
        {
            int i_offValue = 0;
            DownloadClickProcedure(
                210, 
                0x50700000,
                "ldr files (*.ldr)|*.ldr", i_offValue);
        }

        private void modbusAddressSetting_LoadClick()
        {
            // The extension of the chosen file decides the parser. Only names ending exactly in
            // ".xml" or ".csv" are read, and the check is case-sensitive.
            string szFilter = @"XML Format (*.xml)|*.xml|Comma separated values (*.csv)|*.csv";
            string szFileName;

            int iErr = ClassBasicFcn.OpenFileProcessYN("Open modbus address setting", "Open file?", szFilter, out szFileName);
            if (iErr == ClassBasicFcn.FILE_ERROR_SUCCESS)
            {
                if (szFileName.Substring(szFileName.Length - 4) == ".xml")
                {
                    DataSet ds;

                    // A failed XML read leaves the grid unchanged.
                    if (ClassBasicFcn.GetXmlDataset(szFileName, out ds))
                    {
                        // The table name is the one modbusAddressSetting_SaveClick writes.
                        DataTable dtAddressSetting = ds.Tables["AddressSetting"];
                        // The file must have the same number of rows as the grid. Each row's
                        // switch id and module name must match as text before any address field is
                        // copied.
                        if (dtAddressSetting.Rows.Count != this.modbusAddressSetting.DataGridView.Rows.Count)
                        {
                            MessageBox.Show("The file is not correct.",
                                            "Error",
                                            MessageBoxButtons.OK,
                                            MessageBoxIcon.Error);
                            return;
                        }

                        for (int i = 0; i < dtAddressSetting.Rows.Count; i++)
                        {
                            DataRow dtRow = dtAddressSetting.Rows[i];
                            // DataRow columns are read by the grid's IDX_ positions, which line up
                            // with the column order SaveClick creates.
                            if ((dtRow[ModbusAddressSetting.IDX_SWITCHID].ToString() != this.modbusAddressSetting.DataGridView[ModbusAddressSetting.IDX_SWITCHID, i].Value.ToString())
                                || (dtRow[ModbusAddressSetting.IDX_MODULENAME].ToString() != this.modbusAddressSetting.DataGridView[ModbusAddressSetting.IDX_MODULENAME, i].Value.ToString()))
                            {
                                MessageBox.Show("The module switch id is not the same as file",
                                            "Error",
                                            MessageBoxButtons.OK,
                                            MessageBoxIcon.Error);
                                return;
                            }
                            // The address type is upper-cased, so "4x" in a file becomes "4X".
                            this.modbusAddressSetting.DataGridView[ModbusAddressSetting.IDX_ADDRESSTYPE, i].Value = dtRow[ModbusAddressSetting.IDX_ADDRESSTYPE].ToString().ToUpper();
                            // Start and length are copied as text. CheckSetting at the end of the
                            // method checks them.
                            this.modbusAddressSetting.DataGridView[ModbusAddressSetting.IDX_STARTADDRESS, i].Value = dtRow[ModbusAddressSetting.IDX_STARTADDRESS].ToString();
                            this.modbusAddressSetting.DataGridView[ModbusAddressSetting.IDX_LENGTH, i].Value = dtRow[ModbusAddressSetting.IDX_LENGTH].ToString();
                        }
                    }
                }
                else if (szFileName.Substring(szFileName.Length - 4) == ".csv")
                {
                    // The first CSV line is treated as the header and skipped. The buffer holds 32
                    // data lines, and a 33rd line throws.
                    System.IO.StreamReader sr = new System.IO.StreamReader(szFileName);
                    string[] arrayStr = new string[32];
                    int intIdx = 0;
                    sr.ReadLine();
                    while (true)
                    {
                        string str = sr.ReadLine();
                        if (str == null)
                        {
                            break;
                        }
                        arrayStr[intIdx] = str;
                        intIdx++;
                    }

                    // Only data lines are counted, since the header was skipped. A grid of 8 rows
                    // needs exactly 8 lines after the header.
                    if (intIdx != this.modbusAddressSetting.DataGridView.Rows.Count)
                    {
                        MessageBox.Show("The file is not correct.",
                                        "Error",
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Error);
                        return;
                    }
                    for (int i = 0; i < intIdx; i++)
                    {
                        // The CSV columns are used in the grid's IDX_ order. This matches the
                        // column order written by modbusAddressSetting_SaveClick.
                        string[] rowstring = arrayStr[i].Split(new char[] { ',' });
                        // Switch id and module name must match the grid text exactly, as in the
                        // XML branch.
                        if (rowstring[ModbusAddressSetting.IDX_SWITCHID] != this.modbusAddressSetting.DataGridView[ModbusAddressSetting.IDX_SWITCHID, i].Value.ToString()
                            || rowstring[ModbusAddressSetting.IDX_MODULENAME] != this.modbusAddressSetting.DataGridView[ModbusAddressSetting.IDX_MODULENAME, i].Value.ToString())
                        {
                            MessageBox.Show("The module switch id is not the same as file",
                                "Error",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
                            return;
                        }
                        this.modbusAddressSetting.DataGridView[ModbusAddressSetting.IDX_ADDRESSTYPE, i].Value = rowstring[ModbusAddressSetting.IDX_ADDRESSTYPE].ToUpper();
                        this.modbusAddressSetting.DataGridView[ModbusAddressSetting.IDX_STARTADDRESS, i].Value = rowstring[ModbusAddressSetting.IDX_STARTADDRESS];
                        this.modbusAddressSetting.DataGridView[ModbusAddressSetting.IDX_LENGTH, i].Value = rowstring[ModbusAddressSetting.IDX_LENGTH];
                    }
                    // The reader is closed only on this success path. The early returns above
                    // leave it open.
                    sr.Close();
                }
            }
            else if (iErr == ClassBasicFcn.FILE_ERROR_INCORRECT_FILE)
            {
                MessageBox.Show("Incorrect file!",
                        "Error",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
            }

            // The settings are re-checked even when the load was cancelled or failed, so the error
            // colors match the grid.
            this.modbusAddressSetting.CheckSetting();
        }

        /// <summary>
        /// Writes the grid as XML or CSV. Both formats use the column order SwitchID, ModuleName,
        /// AddressType, StartAddress, AddressLength, which is what LoadClick expects.
        /// </summary>
        private void modbusAddressSetting_SaveClick()
        {
            string szFilter = @"XML Format (*.xml)|*.xml|Comma separated values (*.csv)|*.csv";
            string szFileName;

            int iErr = ClassBasicFcn.SaveFileProcessYN("Saving modbus address setting to xls or xml file", "Save file?", szFilter, out szFileName);
            if (iErr == ClassBasicFcn.FILE_ERROR_SUCCESS)
            {
                if (szFileName.Substring(szFileName.Length - 4) == ".xml")
                {
                    // These dataset and table names are the ones LoadClick reads back.
                    DataSet ds = new DataSet("ModbusSetting");
                    DataTable dtAddressSetting = new DataTable("AddressSetting");
                    dtAddressSetting.Columns.Add("SwitchID");
                    dtAddressSetting.Columns.Add("ModuleName");
                    dtAddressSetting.Columns.Add("AddressType");
                    dtAddressSetting.Columns.Add("StartAddress");
                    dtAddressSetting.Columns.Add("AddressLength");

                    // One data row per grid row, with each cell value copied as it is.
                    for (int i = 0; i < this.modbusAddressSetting.DataGridView.Rows.Count; i++)
                    {
                        DataRow dtRow = dtAddressSetting.NewRow();
                        dtRow["SwitchID"] = this.modbusAddressSetting.DataGridView[ModbusAddressSetting.IDX_SWITCHID, i].Value;
                        dtRow["ModuleName"] = this.modbusAddressSetting.DataGridView[ModbusAddressSetting.IDX_MODULENAME, i].Value;
                        dtRow["AddressType"] = this.modbusAddressSetting.DataGridView[ModbusAddressSetting.IDX_ADDRESSTYPE, i].Value;
                        dtRow["StartAddress"] = this.modbusAddressSetting.DataGridView[ModbusAddressSetting.IDX_STARTADDRESS, i].Value;
                        dtRow["AddressLength"] = this.modbusAddressSetting.DataGridView[ModbusAddressSetting.IDX_LENGTH, i].Value;

                        dtAddressSetting.Rows.Add(dtRow);
                    }
                    ds.Tables.Add(dtAddressSetting);
                    Cursor.Current = Cursors.WaitCursor;
                    ClassBasicFcn.SaveXmlDataset(szFileName, ref ds);
                    Cursor.Current = Cursors.Default;
                }
                else if (szFileName.Substring(szFileName.Length - 4) == ".csv")
                {
                    // The false argument means an existing file is overwritten.
                    System.IO.StreamWriter sw = new System.IO.StreamWriter(szFileName, false);
                    // Header line, which LoadClick skips.
                    sw.WriteLine("SwitchID,ModuleName,AddressType,StartAddress,AddressLength");
                    for (int i = 0; i < this.modbusAddressSetting.DataGridView.Rows.Count; i++)
                    {
                        // Values are written with plain commas and no quoting, which is the form
                        // LoadClick's plain Split expects.
                        sw.Write(this.modbusAddressSetting.DataGridView[ModbusAddressSetting.IDX_SWITCHID, i].Value + ",");
                        sw.Write(this.modbusAddressSetting.DataGridView[ModbusAddressSetting.IDX_MODULENAME, i].Value + ",");
                        sw.Write(this.modbusAddressSetting.DataGridView[ModbusAddressSetting.IDX_ADDRESSTYPE, i].Value + ",");
                        sw.Write(this.modbusAddressSetting.DataGridView[ModbusAddressSetting.IDX_STARTADDRESS, i].Value + ",");
                        sw.Write(this.modbusAddressSetting.DataGridView[ModbusAddressSetting.IDX_LENGTH, i].Value);
                        sw.WriteLine();
                    }
                    sw.Close();
                }
            }
            else if (iErr == ClassBasicFcn.FILE_ERROR_SUCCESS)
            {
                MessageBox.Show("Incorrect file!",
                        "Error",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Packs every supported module into the 4X area with no gaps, starting at 1. Digital
        /// modules take one word per 16 channels, rounded up, for example 12 channels give 1 word
        /// and 20 give 2. Analog types 3, 4, 6 and 13 take one word per channel, and "5080" or
        /// "5082" take 17.
        /// </summary>
        private void modbusAddressSetting_AutoSetto4XClick()
        {
            // Only the connect result is used. The layout comes from m_ConfigList, not from device
            // reads.
            AdamSocket client = new AdamSocket(AdamType.Apax_5070);
            string[] mapTableString = new string[m_szSlotInfo.Length];
            string[] lengthString = new string[m_szSlotInfo.Length];
            string[] startAddress = new string[m_szSlotInfo.Length];
            // Next free 4X address. Each placed slot moves it on by its length.
            int endAddress = 1;

            if (client.Connect(this.txtIPAddress.Text, ProtocolType.Tcp, TCP_MODBUS_PORT))
            {
                for (int i = 0; i < m_szSlotInfo.Length; i++)
                {
                    // Empty or unsupported slots get "0X", start 0 and length 0. The apply step
                    // skips them, because it ignores rows whose start or length is zero.
                    if (m_szSlotInfo[i] != null && modbusAddressSetting.IsModuleSupportModbusSetting(m_szSlotInfo[i]))
                    {
                        int length = 0;
                        // Config read from m_ConfigList by slot index.
                        Apax5000Config apaxConfig = (Apax5000Config)m_ConfigList[i];
                        mapTableString[i] = "4X";
                        // The start is written before the type check, so it is the address reached
                        // so far.
                        startAddress[i] = endAddress.ToString();
                        if (apaxConfig.wDevType == 1 || apaxConfig.wDevType == 2)
                        {
                            // Example: 20 channels give 20 / 16 = 1, and the remainder of 4 adds
                            // one more, so 2 words.
                            int tmpval = apaxConfig.byChTotal / 16; // word

                            if ((apaxConfig.byChTotal % 16) != 0)
                                tmpval++;
                            length = tmpval;
                            lengthString[i] = length.ToString();


                            endAddress += length;
                        }
                        else if (apaxConfig.wDevType == 3 || apaxConfig.wDevType == 4 || apaxConfig.wDevType == 6 || apaxConfig.wDevType == 13)
                        {

                            // When the device type is none of 1, 2, 3, 4, 6 or 13, lengthString
                            // stays null. endAddress does not move, and the start value is still
                            // written.
                            if (m_szSlotInfo[i] == APAX_5080 || m_szSlotInfo[i] == APAX_5082)
                                length = 17;
                            else
                                length = apaxConfig.byChTotal;
                            lengthString[i] = length.ToString();


                            // Trace: a 16-channel digital slot 0 gets start 1 and length 1, an
                            // 8-channel analog slot 1 gets start 2 and length 8, and a "5080" slot
                            // 2 gets start 10 and length 17, so the next free address is 27.
                            endAddress += length;
                        }
                    }
                    else // emtpy or nonsupport
                    {
                        mapTableString[i] = "0X";
                        startAddress[i] = 0.ToString();
                        lengthString[i] = 0.ToString();
                    }
                }
                modbusAddressSetting.UpdateInfoString(ModbusAddressSetting.IDX_STARTADDRESS, startAddress);
                modbusAddressSetting.UpdateInfoString(ModbusAddressSetting.IDX_ADDRESSTYPE, mapTableString);
                modbusAddressSetting.UpdateInfoString(ModbusAddressSetting.IDX_LENGTH, lengthString);
                // Clears the red marks left by earlier checks.
                modbusAddressSetting.BackColorPaintToWhite();
            }
            client.Disconnect();
            client = null;
        }

        /// <summary>
        /// Keeps separate counters for the two areas, both starting at 1. Digital types 1 and 2 go
        /// to 0X, rounded up to whole bytes of bits, for example 12 channels give 16. Analog types
        /// go to 4X, one register per channel, or 17 for "5080" and "5082".
        /// </summary>
        private void modbusAddressSetting_AutoScanClick()
        {
            AdamSocket client = new AdamSocket(AdamType.Apax_5070);
            string[] mapTableString = new string[m_szSlotInfo.Length];
            string[] lengthString = new string[m_szSlotInfo.Length];
            string[] startAddress = new string[m_szSlotInfo.Length];
            // Next free 0X address.
            int endAddress1 = 1;
            // Next free 4X address.
            int endAddress2 = 1;
            if (client.Connect(this.txtIPAddress.Text, ProtocolType.Tcp, TCP_MODBUS_PORT))
            {
                for (int i = 0; i < m_szSlotInfo.Length; i++)
                {
                    if (m_szSlotInfo[i] != null && modbusAddressSetting.IsModuleSupportModbusSetting(m_szSlotInfo[i]))
                    {
                        int length = 0;
                        Apax5000Config apaxConfig = (Apax5000Config)m_ConfigList[i];
                        if (apaxConfig.wDevType == 1 || apaxConfig.wDevType == 2)
                        {
                            mapTableString[i] = "0X";
                            startAddress[i] = endAddress1.ToString();
                            // Example: 16 channels stay 16, while 12 channels give (12 / 8 + 1) ×
                            // 8 = 16.
                            if (apaxConfig.byChTotal % 8 == 0)
                                length = apaxConfig.byChTotal;
                            else
                                length = (apaxConfig.byChTotal / 8 + 1) * 8;
                            lengthString[i] = length.ToString();
                            endAddress1 += length;
                        }
                        else if (apaxConfig.wDevType == 3 || apaxConfig.wDevType == 4 || apaxConfig.wDevType == 6 || apaxConfig.wDevType == 13)
                        {
                            mapTableString[i] = "4X";
                            startAddress[i] = endAddress2.ToString();

                            if (m_szSlotInfo[i] == APAX_5080||  m_szSlotInfo[i] == APAX_5082)
                                length = 17;
                            else
                                length = apaxConfig.byChTotal;
                            lengthString[i] = length.ToString();

                            // Trace: a 12-channel digital slot gets 0X start 1 and length 16, so
                            // the next 0X slot starts at 17, while a 4-channel analog slot gets 4X
                            // start 1 and length 4.
                            endAddress2 += length;
                        }
                    }
                    else // emtpy or nonsupport
                    {
                        mapTableString[i] = "0X";
                        startAddress[i] = 0.ToString();
                        lengthString[i] = 0.ToString();
                    }
                }
                modbusAddressSetting.UpdateInfoString(ModbusAddressSetting.IDX_STARTADDRESS, startAddress);
                modbusAddressSetting.UpdateInfoString(ModbusAddressSetting.IDX_ADDRESSTYPE, mapTableString);
                modbusAddressSetting.UpdateInfoString(ModbusAddressSetting.IDX_LENGTH, lengthString);
                modbusAddressSetting.BackColorPaintToWhite();
            }
            client.Disconnect();
            client = null;
        }

        /// <summary>
        /// In flexible mode each slot becomes two values: area code times 10000 plus start, then
        /// the length. These go to register 60101, for example a 4X start of 5 is sent as 40005.
        /// Then 60009 is set to 1. In fixed mode only 60009 is written, as 0.
        /// </summary>
        private void modbusAddressSetting_ApplyAddressSettingClick()
        {
            AdamSocket client = new AdamSocket(AdamType.Apax_5070);
            // Two values per slot, in slot order: the encoded start, then the length.
            int[] wValue = new int[m_szSlotInfo.Length * 2];
            int[] wFlexibleMode = new int[1];
            int intStartAddress = 0;
            // Last start seen in the 0X area, for the ascending-order check.
            int intModbusMapIoAddress = 0; //for fix mode
            // Last start seen in the 4X area, for the same check.
            int intModbusMapAiAddress = 0;  //for fix mode
            int intCalAddress;
            // Cleared by any failed write. It decides which of the two messages appears.
            bool bValue = true;

            // A failed connect shows no message.
            if (client.Connect(this.txtIPAddress.Text, ProtocolType.Tcp, TCP_MODBUS_PORT))
            {
                if (modbusAddressSetting.IsFlexible)
                {
                    for (int i = 0; i < m_szSlotInfo.Length; i++)
                    {
                        // The check for red-marked errors sits inside the loop but always reads
                        // the same flag, so it acts on the first pass.
                        if (modbusAddressSetting.ModbusSettingError)
                        {
                            MessageBox.Show("Please correct modbus setting with red color",
                                                        "Error",
                                                        MessageBoxButtons.OK,
                                                         MessageBoxIcon.Error);
                            return;
                        }
                        int iTableType;

                        // Any address type text other than "0X" is handled as 4X.
                        if (this.modbusAddressSetting.DataGridView[ModbusAddressSetting.IDX_ADDRESSTYPE, i].Value.ToString()=="0X")
                        {
                            int iLength = System.Convert.ToInt32(this.modbusAddressSetting.DataGridView[ModbusAddressSetting.IDX_LENGTH, i].Value);
                            iTableType = 0;
                            intStartAddress = System.Convert.ToInt32(this.modbusAddressSetting.DataGridView[ModbusAddressSetting.IDX_STARTADDRESS, i].Value);
                            // Within each area, non-empty rows must start in slot order. A start
                            // lower than the previous one in the same area is marked red and stops
                            // the apply.
                            if (intModbusMapIoAddress > intStartAddress && iLength != 0 && intStartAddress != 0)
                            {
                                this.modbusAddressSetting.DataGridView[ModbusAddressSetting.IDX_STARTADDRESS, i].Style.BackColor = Color.Red;
                                MessageBox.Show("Address must be set from small to big.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }
                            // The tracker always takes the current start, so an empty row with
                            // start 0 resets it and the next row in this area is compared against
                            // 0.
                            intModbusMapIoAddress = intStartAddress;
                        }
                        else 
                        {
                            int iLength = System.Convert.ToInt32(this.modbusAddressSetting.DataGridView[ModbusAddressSetting.IDX_LENGTH, i].Value);
                            iTableType = 4;
                            intStartAddress = System.Convert.ToInt32(this.modbusAddressSetting.DataGridView[ModbusAddressSetting.IDX_STARTADDRESS, i].Value);
                            if (intModbusMapAiAddress > intStartAddress && iLength != 0 && intStartAddress != 0)
                            {
                                this.modbusAddressSetting.DataGridView[ModbusAddressSetting.IDX_STARTADDRESS, i].Style.BackColor = Color.Red;
                                MessageBox.Show("Address must be set from small to big.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }
                            intModbusMapAiAddress = intStartAddress;
                        }
                        // The start address is read again from the grid cell rather than from
                        // intStartAddress, and the result is the same. 0X rows use area code 0, so
                        // a start of 17 is sent as 17.
                        intCalAddress = iTableType * 10000 + System.Convert.ToInt32(this.modbusAddressSetting.DataGridView[ModbusAddressSetting.IDX_STARTADDRESS, i].Value);
                        // Slot i fills positions 2i and 2i+1, so slot 3 uses 6 and 7.
                        wValue[i*2] = intCalAddress;
                        wValue[i*2+1] = System.Convert.ToInt32(this.modbusAddressSetting.DataGridView[ModbusAddressSetting.IDX_LENGTH, i].Value);
                    }

                    //3x, 4x enable
                    wFlexibleMode[0] = 1;
                    // Both writes are attempted even if the first fails. One combined message then
                    // reports success only when both worked.
                    if (!client.Modbus().WriteAdvantechRegs(60101, wValue))
                    {
                        bValue = false;
                    }

                    if (!client.Modbus().WriteAdvantechRegs(60009, wFlexibleMode))
                    {
                        bValue = false;
                    }

                    if (bValue)
                    {
                        MessageBox.Show("Successfully update modbus address setting.",
                                                        "Success",
                                                        MessageBoxButtons.OK);
                    }
                    else
                    {
                        MessageBox.Show("Failed to update modbus address setting. (Err:" + client.LastError + ")",
                                                        "Error",
                                                        MessageBoxButtons.OK,
                                                        MessageBoxIcon.Error);
                    }
                }
                else
                {
                    // Fixed mode sends only the mode flag. The grid values are not written.
                    wFlexibleMode[0] = 0;
                    if (!client.Modbus().WriteAdvantechRegs(60009, wFlexibleMode))
                    {
                        bValue = false;
                    }
                    if (bValue)
                    {
                        MessageBox.Show("Successfully update modbus address setting.",
                                                        "Success",
                                                        MessageBoxButtons.OK);
                    }
                    else
                    {
                        MessageBox.Show("Failed to update modbus address setting. (Err:" + client.LastError + ")",
                                                        "Error",
                                                        MessageBoxButtons.OK,
                                                        MessageBoxIcon.Error);
                    }
                }
            }
            client.Disconnect();
            client = null;
        }

        /// <summary>
        /// Runs when the address control loads. Register 60009 chooses the mode. With 0, the fixed
        /// layout is computed locally. Otherwise 64 registers are read from 60101 and decoded per
        /// slot.
        /// </summary>
        private void modbusAddressSetting_ModbusAddressSettingLoad()
        {
            AdamSocket client = new AdamSocket(AdamType.Apax_5070);
            try
            {
                // The grid rows have to exist before the UpdateInfoString calls below fill them.
                modbusAddressSetting.InitGridViewRow(m_szSlotInfo);
                int[] wValue;
                // A failed connect or mode read leaves the freshly created rows unfilled, with no
                // message.
                if (client.Connect(this.txtIPAddress.Text, ProtocolType.Tcp, TCP_MODBUS_PORT)
                    && client.Modbus().ReadAdvantechRegs(60009, 1, out wValue))
                {
                    string[] mapTableString = new string[m_szSlotInfo.Length];
                    string[] lengthString = new string[m_szSlotInfo.Length];
                    string[] startString = new string[m_szSlotInfo.Length];

                    // 0 means fixed mode, and any other value is taken as flexible.
                    if (wValue[0] == 0)
                    {
                        this.modbusAddressSetting.SetAddressMode(false);

                        for (int i = 0; i < m_szSlotInfo.Length; i++)
                        {
                            if (m_szSlotInfo[i] != null && modbusAddressSetting.IsModuleSupportModbusSetting(m_szSlotInfo[i]))
                            {
                                // If m_ConfigList has no entry at this slot, the index throws and
                                // the catch below shows its message.
                                Apax5000Config apaxConfig = (Apax5000Config)m_ConfigList[i];
                                int start;
                                if (apaxConfig.wDevType == 1 || apaxConfig.wDevType == 2)
                                {
                                    lengthString[i] = Convert.ToString(64);
                                    // Fixed layout gives digital slots 64 bits at 64 × slot + 1
                                    // and analog slots 32 registers at 32 × slot + 1. For example
                                    // slot 2 starts at 129 or 65.
                                    start = 64 * i + 1;
                                    mapTableString[i] = "0X";
                                    // Digital slots keep the area combo editable, and analog slots
                                    // lock it.
                                    this.modbusAddressSetting.SetComboBoxReadOnly(i, false);
                                }
                                else
                                {
                                    lengthString[i] = Convert.ToString(32);
                                    start = 32 * i + 1;
                                    mapTableString[i] = "4X";
                                    this.modbusAddressSetting.SetComboBoxReadOnly(i, true);
                                }
                                startString[i] = start.ToString();
                            }
                            else // emtpy or nonsupport
                            {
                                mapTableString[i] = "0X";
                                startString[i] = 0.ToString();
                                lengthString[i] = 0.ToString();
                            }
                        }
                    }
                    else
                    {
                        this.modbusAddressSetting.SetAddressMode(true);

                        // 64 registers cover 32 slots, two each. A slot list longer than 32 would
                        // read past the returned array.
                        client.Modbus().ReadAdvantechRegs(60101, 64, out wValue);

                        for (int i = 0; i < m_szSlotInfo.Length; i++)
                        {
                            int intStartAddress;
                            if (m_szSlotInfo[i] != null && modbusAddressSetting.IsModuleSupportModbusSetting(m_szSlotInfo[i]))
                            {
                                Apax5000Config apaxConfig = (Apax5000Config)m_ConfigList[i];
                                if (apaxConfig.wDevType == 1 || apaxConfig.wDevType == 2)
                                {
                                    this.modbusAddressSetting.SetComboBoxReadOnly(i, false);
                                }
                                else
                                {
                                    this.modbusAddressSetting.SetComboBoxReadOnly(i, true);
                                }
                            }
                            // Decoding reverses the apply step. For example 40005 gives start 5
                            // (40005 % 10000) in area 4X, because 40005 / 40000 is 1. Empty slots
                            // are decoded the same way from whatever the device returns.
                            intStartAddress = wValue[i * 2];
                            intStartAddress = intStartAddress % 10000;

                            // Integer division: 40000 to 79999 count as 4X and anything lower as
                            // 0X, so 129 gives 0X start 129.
                            if (wValue[i * 2] / 40000 == 1) //4x
                            {
                                mapTableString[i] = "4X";
                            }
                            else
                            {
                                mapTableString[i] = "0X";
                            }
                            startString[i] = intStartAddress.ToString();
                            // The second value of each pair is the length.
                            lengthString[i] = wValue[i * 2 + 1].ToString();

                        }
                    }
                    modbusAddressSetting.UpdateInfoString(ModbusAddressSetting.IDX_STARTADDRESS, startString);
                    modbusAddressSetting.UpdateInfoString(ModbusAddressSetting.IDX_ADDRESSTYPE, mapTableString);
                    modbusAddressSetting.UpdateInfoString(ModbusAddressSetting.IDX_LENGTH, lengthString);
                }
            }
            catch
            {
                MessageBox.Show("Initialize UI Modbus address setting failed.",
                                            "Error",
                                            MessageBoxButtons.OK,
                                            MessageBoxIcon.Error,
                                            MessageBoxDefaultButton.Button1);
            }
            client.Disconnect();
            client = null;
        }

        /// <summary>
        /// Shows the fixed layout locally without contacting the device, using the same rule as the
        /// load step. Digital slots get length 64 from 64 × slot + 1, analog slots get 32 from 32 ×
        /// slot + 1.
        /// </summary>
        private void modbusAddressSetting_RadioBtnFixedClick()
        {
            string[] mapTableString = new string[m_szSlotInfo.Length];
            string[] lengthString = new string[m_szSlotInfo.Length];
            string[] startString = new string[m_szSlotInfo.Length];
            for (int i = 0; i < m_szSlotInfo.Length; i++)
            {
                if (m_szSlotInfo[i] != null && modbusAddressSetting.IsModuleSupportModbusSetting(m_szSlotInfo[i]))
                {
                    Apax5000Config apaxConfig = (Apax5000Config)m_ConfigList[i];
                    if (apaxConfig.wDevType == 1 || apaxConfig.wDevType == 2)
                    {
                        lengthString[i] = Convert.ToString(64);
                        // The length 64 is parsed back to a number, so slot 3 starts at 193.
                        int start = (Convert.ToUInt16(lengthString[i])) * i + 1;
                        mapTableString[i] = "0X";
                        startString[i] = start.ToString();
                    }
                    else
                    {
                        lengthString[i] = Convert.ToString(32);
                        // With length 32, slot 3 starts at 97.
                        int start = (Convert.ToUInt16(lengthString[i])) * i + 1;
                        mapTableString[i] = "4X";
                        startString[i] = start.ToString();
                    }
                }
                else // emtpy or nonsupport
                {
                    mapTableString[i] = "0X";
                    startString[i] = 0.ToString();
                    lengthString[i] = 0.ToString();
                }
            }

            modbusAddressSetting.UpdateInfoString(ModbusAddressSetting.IDX_STARTADDRESS, startString);
            modbusAddressSetting.UpdateInfoString(ModbusAddressSetting.IDX_ADDRESSTYPE, mapTableString);
            modbusAddressSetting.UpdateInfoString(ModbusAddressSetting.IDX_LENGTH, lengthString);
        }

        /// <summary>
        /// Switching to flexible mode shows what the device currently holds at 60101. It does not
        /// recompute anything, and the read result is not checked before wValue is indexed.
        /// </summary>
        private void modbusAddressSetting_RadioBtnFlexClick()
        {
            AdamSocket client = new AdamSocket(AdamType.Apax_5070);
            if (client.Connect(this.txtIPAddress.Text, ProtocolType.Tcp, TCP_MODBUS_PORT))
            {
                int[] wValue;
                client.Modbus().ReadAdvantechRegs(60101, 64, out wValue);
                string[] mapTableString = new string[m_szSlotInfo.Length];
                string[] lengthString = new string[m_szSlotInfo.Length];
                string[] startString = new string[m_szSlotInfo.Length];

                for (int i = 0; i < m_szSlotInfo.Length; i++)
                {
                    int intStartAddress;
                    if (m_szSlotInfo[i] != null && modbusAddressSetting.IsModuleSupportModbusSetting(m_szSlotInfo[i]))
                    {
                        Apax5000Config apaxConfig = (Apax5000Config)m_ConfigList[i];
                        if (apaxConfig.wDevType == 1 || apaxConfig.wDevType == 2)
                        {
                            this.modbusAddressSetting.SetComboBoxReadOnly(i, false);
                        }
                        else
                        {
                            this.modbusAddressSetting.SetComboBoxReadOnly(i, true);
                        }
                    }
                    // Same decoding as the load step, so 40033 gives 4X start 33.
                    intStartAddress = wValue[i * 2];
                    intStartAddress = intStartAddress % 10000;

                    if ((wValue[i * 2] / 40000) == 1) //4x
                    {
                        mapTableString[i] = "4X";
                    }
                    else
                    {
                        mapTableString[i] = "0X";
                    }
                    startString[i] = intStartAddress.ToString();
                    lengthString[i] = wValue[i * 2 + 1].ToString();

                }
                modbusAddressSetting.UpdateInfoString(ModbusAddressSetting.IDX_STARTADDRESS, startString);
                modbusAddressSetting.UpdateInfoString(ModbusAddressSetting.IDX_ADDRESSTYPE, mapTableString);
                modbusAddressSetting.UpdateInfoString(ModbusAddressSetting.IDX_LENGTH, lengthString);
            }
            client.Disconnect();
            client = null;
        }
        /// <summary>
        /// Sends the typed port over Modbus TCP. The box holds up to five digits, so values up to
        /// 99999 reach the library with no range check here.
        /// </summary>
        private void btnApplyDatastreamPort_Click(object sender, EventArgs e)
        {
            AdamSocket client = new AdamSocket(AdamType.Apax_5070);
            if (client.Connect(this.txtIPAddress.GetText(), ProtocolType.Tcp, TCP_MODBUS_PORT))
            {
                // The port text goes to Convert.ToInt32 unchecked. An empty box throws, and the
                // key filter allows only digits, so it cannot be negative.
                if (client.Configuration().SetDatastreamPort(System.Convert.ToInt32(this.txtDatastreamPort.Text)))
                {
                    MessageBox.Show("SetDatastreamPort done!",
                                            "Information",
                                            MessageBoxButtons.OK,
                                            MessageBoxIcon.Information,
                                            MessageBoxDefaultButton.Button1);
                }
                else
                {
                    MessageBox.Show("SetDatastreamPort failed. ( Err : " + client.LastError + " )",
                                            "Error",
                                            MessageBoxButtons.OK,
                                            MessageBoxIcon.Error,
                                            MessageBoxDefaultButton.Button1);
                    return;
                }
            }
            else
            {
                MessageBox.Show("Connection failed. ( Err : " + client.LastError + " )",
                                        "Error",
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Error,
                                        MessageBoxDefaultButton.Button1);
                return;
            }
        }

        /// <summary>
        /// The four fields are combined into milliseconds, for example 1 h 2 min 3 s 456 ms gives
        /// 3723456. The allowed range is 50 ms to 36000000 ms (10 hours). An empty field makes
        /// Convert.ToInt32 throw.
        /// </summary>
        private void btnApplySendingInterval_Click(object sender, EventArgs e)
        {
            // The boxes hold two digits for hour, minute and second and three for ms, so minutes
            // or seconds above 59 are taken as typed: 0 h 90 min gives 5400000.
            int iTimeValue = Convert.ToInt32(this.txtSendingHour.Text) * 3600000 +
                                        Convert.ToInt32(this.txtSendingMin.Text) * 60000 +
                                        Convert.ToInt32(this.txtSendingSec.Text) * 1000 +
                                        Convert.ToInt32(this.txtSendingmS.Text);
            // The upper limit is checked first, then the 1 to 49 ms band, then zero. Each has its
            // own message.
            if (iTimeValue > 36000000)
            {
                // Exactly 10 h, 36000000, passes. 36000001 is rejected.
                MessageBox.Show("The value of sending interval is over 10 hours.",
                                        "Error",
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Error,
                                        MessageBoxDefaultButton.Button1);
                return;
            }
            // 1 to 49 ms is rejected, so 50 is the smallest value sent.
            if (iTimeValue < 50 && iTimeValue > 0)
            {
                MessageBox.Show("The value of sending interval is under 50 ms.",
                                        "Error",
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Error,
                                        MessageBoxDefaultButton.Button1);
                return;
            }
            // Because the boxes take only digits, this is reached only for a total of 0.
            if (iTimeValue <= 0)
            {
                MessageBox.Show("Nagtive or zero value is not allowed.",
                                        "Error",
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Error,
                                        MessageBoxDefaultButton.Button1);
                return;
            }

            AdamSocket client = new AdamSocket(AdamType.Apax_5070);
            if (client.Connect(this.txtIPAddress.GetText(), ProtocolType.Tcp, TCP_MODBUS_PORT))
            {
                if (client.Configuration().SetDataStreamingInterval(iTimeValue))
                {
                    MessageBox.Show("SetDataStreamingInterval done!",
                                            "Information",
                                            MessageBoxButtons.OK,
                                            MessageBoxIcon.Information,
                                            MessageBoxDefaultButton.Button1);
                }
                else
                {
                    MessageBox.Show("SetDataStreamingInterval failed. ( Err : " + client.LastError + " )",
                                        "Error",
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Error,
                                        MessageBoxDefaultButton.Button1);
                    return;
                }
            }
            else
            {
                MessageBox.Show("Connection failed. ( Err : " + client.LastError + " )",
                                    "Error",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Error,
                                    MessageBoxDefaultButton.Button1);
                return;
            }
        }

        /// <summary>
        /// Sends the eight host addresses and then the eight-flag mask over Modbus TCP port 502.
        /// </summary>
        private void btnApplyHosttoRecData_Click(object sender, EventArgs e)
        {
            AdamSocket client = new AdamSocket(AdamType.Apax_5070);
            if (client.Connect(this.txtIPAddress.GetText(), ProtocolType.Tcp, TCP_MODBUS_PORT))
            {
                // The raw text of all eight host boxes is sent, including hosts whose box is
                // unchecked. The enable state goes separately as the mask.
                string[] aStrHostIP = { this.ipHost0.Text,
                                        this.ipHost1.Text,
                                        this.ipHost2.Text,
                                        this.ipHost3.Text,
                                        this.ipHost4.Text,
                                        this.ipHost5.Text,
                                        this.ipHost6.Text,
                                        this.ipHost7.Text};
                // Flags in the same 0 to 7 order as the address list.
                bool[] aIsHostIpEnabled = { this.chkboxIP0.Checked, this.chkboxIP1.Checked, this.chkboxIP2.Checked, this.chkboxIP3.Checked, this.chkboxIP4.Checked, this.chkboxIP5.Checked, this.chkboxIP6.Checked, this.chkboxIP7.Checked };

                if (!client.Configuration().SetDataStreamingIP(aStrHostIP))
                {
                    MessageBox.Show("SetDatastreamPort failed. ( Err : " + client.LastError + " )",
                                            "Error",
                                            MessageBoxButtons.OK,
                                            MessageBoxIcon.Error,
                                            MessageBoxDefaultButton.Button1);
                }
                // The mask write runs even if the address write failed.
                if (!client.Configuration().SetDataStreamingMask(aIsHostIpEnabled))
                {
                    MessageBox.Show("SetDataStreamingMask failed. ( Err : " + client.LastError + " )",
                                            "Error",
                                            MessageBoxButtons.OK,
                                            MessageBoxIcon.Error,
                                            MessageBoxDefaultButton.Button1);
                }
                // The done message appears even when one of the two writes above failed and showed
                // an error.
                MessageBox.Show("SetDataStreamingHost done!",
                                "Information",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Information,
                                MessageBoxDefaultButton.Button1);
            }
            else
            {
                MessageBox.Show("Connection failed. ( Err : " + client.LastError + " )",
                                    "Error",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Error,
                                    MessageBoxDefaultButton.Button1);
            }
            client.Disconnect();
            client = null;
        }

        /// <summary>
        /// Also handles the host idle box. It accepts digits and backspace, warns on '.', and
        /// discards every other key.
        /// </summary>
        private void StreamSendingInterval_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar >= '0' && e.KeyChar <= '9')
            {
                e.Handled = false;
                return;
            }
            else if (e.KeyChar == '\b')
            {
                e.Handled = false;
                return;
            }
            else if (e.KeyChar == '.')
            {
                MessageBox.Show("Float point value is not allowed", "Error");
                e.Handled = true;
                return;
            }
            e.Handled = true;
        }

        /// <summary>
        /// Turns all 16 grid rows into raw arrays and sends them in one write, then clears every
        /// latch. For analog slots, limit and output are converted from engineering units to
        /// counts. Declining either out-of-range prompt leaves the method before anything is sent.
        /// </summary>
        private void btnApplyAlarm_Click(object sender, EventArgs e)
        {
            // Stays true until the alarm write or the latch clear fails.
            bool bIsSuccessful = true;
            // Arrays sized by the grid row count, which is 16 after a normal load.
            bool[] bABTmpIsEnable = new bool[this.gvAlarmTable.RowCount];
            bool[] bABTmpIsHighAlarm = new bool[this.gvAlarmTable.RowCount];
            int[] iABTmpSlotID = new int[this.gvAlarmTable.RowCount];
            int[] iABTmpCh = new int[this.gvAlarmTable.RowCount];
            int[] iABTmpLimitValue = new int[this.gvAlarmTable.RowCount];
            int[] iABTmpTargetSlotID = new int[this.gvAlarmTable.RowCount];
            int[] iABTmpTargetCh = new int[this.gvAlarmTable.RowCount];
            int[] iABTmpTargetValue = new int[this.gvAlarmTable.RowCount];

            for (int iSlotID = 0; iSlotID < this.gvAlarmTable.RowCount; iSlotID++)
            {
                // The cast needs the enable cell to hold a bool. RefreshAlarmInfo always sets it,
                // so the cell is never null after a successful load.
                bABTmpIsEnable[iSlotID] = (bool)this.gvAlarmTable[ALARM_ENABLE, iSlotID].Value;
                // Type cells hold an AlarmTypeCode, set at load or by the combo commit, so Equals
                // compares enum values.
                if (this.gvAlarmTable[ALARM_TYPE, iSlotID].Value.Equals(AlarmTypeCode.HighAlarm))
                    bABTmpIsHighAlarm[iSlotID] = true;
                else
                    bABTmpIsHighAlarm[iSlotID] = false;

                // Slot and channel cells hold ints placed there by the load or the combo commit.
                iABTmpSlotID[iSlotID] = Convert.ToInt32(this.gvAlarmTable[ALARM_MAPPING_SLOT, iSlotID].Value);
                iABTmpCh[iSlotID] = Convert.ToInt32(this.gvAlarmTable[ALARM_MAPPING_CH, iSlotID].Value);
                iABTmpTargetSlotID[iSlotID] = Convert.ToInt32(this.gvAlarmTable[ALARM_TARGET_SLOT, iSlotID].Value);
                iABTmpTargetCh[iSlotID] = Convert.ToInt32(this.gvAlarmTable[ALARM_TARGET_CH, iSlotID].Value);

                Apax5000Config apaxConfig;
                // The mapped slot picks the config, which decides whether the limit is scaled or
                // taken raw.
                if (null != this.m_szSlotInfo[iABTmpSlotID[iSlotID]])
                {
                    apaxConfig = (Apax5000Config)this.m_ConfigList[iABTmpSlotID[iSlotID]];
                    if ((3 == apaxConfig.wDevType || 4 == apaxConfig.wDevType))
                    {
                        // These defaults are replaced in every branch below.
                        ushort
                            iConvertingValue = 0x0000,//default
                            i_AnalogIORange = 0xffff;
                        float i_AnalogIORangeFloatVal = 65535;
                        string i_AnalogIORangeStr = "0xFFFF";

                        // Full scale is 4095 (12 bit) for module code 0x50174800 and 65535 for all
                        // other codes. These match the display resolutions in RefreshAlarmInfo.
                        if (apaxConfig.dwModName == 0x50130000
                            || apaxConfig.dwModName == 0x50170000
                            || apaxConfig.dwModName == 0x50180000)
                        {
                            i_AnalogIORange = (ushort)65535;
                            i_AnalogIORangeFloatVal = 65535;
                            i_AnalogIORangeStr = "0xFFFF";
                        }
                        else if (apaxConfig.dwModName == 0x50174800)
                        {
                            i_AnalogIORange = (ushort)4095;
                            i_AnalogIORangeFloatVal = 4095;
                            i_AnalogIORangeStr = "0xFFF";
                        }
                        else if (apaxConfig.dwModName == 0x50280000)
                        {
                            i_AnalogIORange = (ushort)65535;
                            i_AnalogIORangeFloatVal = 65535;
                            i_AnalogIORangeStr = "0xFFFF";
                        }
                        else
                        {
                            i_AnalogIORange = (ushort)65535;
                            i_AnalogIORangeFloatVal = 65535;
                            i_AnalogIORangeStr = "0xFFFF";
                        }

                        float
                            fRangeLimitHigh, fRangeLimitLow,
                            fInputVal = ClassBasicFcn.ConvertUSSingle(this.gvAlarmTable[ALARM_LIMIT_VALUE, iSlotID].Value.ToString());

                        // Engineering limits for this channel's range code.
                        AnalogOutput.GetRangeHighLow(apaxConfig.wChRange[iABTmpCh[iSlotID]],
                            out fRangeLimitHigh, out fRangeLimitLow);

                        // An out-of-range value needs two confirmations and is then sent as full
                        // scale, not as the typed value.
                        if (fInputVal > fRangeLimitHigh || fInputVal < fRangeLimitLow)
                        {
                            if (ClassBasicFcn.ShowConfirmDialog("At Alarm: " + iSlotID.ToString() + "\nValue still out of range: " + fRangeLimitLow.ToString() + " ~ " + fRangeLimitHigh.ToString() + ".\nAre you sure proceed anyway?"))
                            {
                                if (ClassBasicFcn.ShowConfirmDialog("This procedure will set value to full scale (" + i_AnalogIORangeStr + ").\nAre you sure proceed?"))
                                {
                                    // Full scale is sent in place of the typed value.
                                    iConvertingValue = i_AnalogIORange;
                                }
                                else
                                    return;
                            }
                            else
                                return;
                        }
                        else
                        {
                            // Linear scale from the range to counts. For example range -10 to 10
                            // with input 5 and full scale 65535 gives 65535 / 20 × 15 = 49151.25,
                            // which Convert.ToUInt16 rounds to 49151.
                            iConvertingValue = System.Convert.ToUInt16((i_AnalogIORangeFloatVal / (fRangeLimitHigh - fRangeLimitLow)) * (fInputVal - fRangeLimitLow));
                        }
                        // The ushort count is stored widened in the int array. A 12-bit example:
                        // range 0 to 10 with input 2.5 gives 4095 / 10 × 2.5 = 1023.75, which
                        // rounds to 1024.
                        iABTmpLimitValue[iSlotID] = iConvertingValue;
                    }
                    else
                        iABTmpLimitValue[iSlotID] = System.Convert.ToInt32(this.gvAlarmTable[ALARM_LIMIT_VALUE, iSlotID].Value);
                }
                else
                    iABTmpLimitValue[iSlotID] = System.Convert.ToInt32(this.gvAlarmTable[ALARM_LIMIT_VALUE, iSlotID].Value);

                // The output uses the target slot's config. Analog targets are scaled. Type 2 and
                // "5045" targets send the typed integer, and other occupied types leave the value
                // at 0.
                if (null != this.m_szSlotInfo[iABTmpTargetSlotID[iSlotID]])
                {
                    // The output side uses the target slot's config, looked up the same way.
                    apaxConfig = (Apax5000Config)this.m_ConfigList[iABTmpTargetSlotID[iSlotID]];
                    if ((4 == apaxConfig.wDevType || 3 == apaxConfig.wDevType))
                    {
                        ushort
                            iConvertingValue = 0x0000,//default
                             i_AnalogIORange = 0xffff;
                        float i_AnalogIORangeFloatVal = 65535;
                        string i_AnalogIORangeStr = "0xFFFF";

                        if (apaxConfig.dwModName == 0x50130000
                            || apaxConfig.dwModName == 0x50170000
                            || apaxConfig.dwModName == 0x50180000)
                        {
                            i_AnalogIORange = (ushort)65535;
                            i_AnalogIORangeFloatVal = 65535;
                            i_AnalogIORangeStr = "0xFFFF";
                        }
                        else if (apaxConfig.dwModName == 0x50174800)
                        {
                            i_AnalogIORange = (ushort)4095;
                            i_AnalogIORangeFloatVal = 4095;
                            i_AnalogIORangeStr = "0xFFF";
                        }
                        else if (apaxConfig.dwModName == 0x50280000)
                        {
                            i_AnalogIORange = (ushort)65535;
                            i_AnalogIORangeFloatVal = 65535;
                            i_AnalogIORangeStr = "0xFFFF";
                        }
                        else
                        {
                            i_AnalogIORange = (ushort)65535;
                            i_AnalogIORangeFloatVal = 65535;
                            i_AnalogIORangeStr = "0xFFFF";
                        }

                        float
                            fRangeLimitHigh, fRangeLimitLow,
                            fInputVal = ClassBasicFcn.ConvertUSSingle(this.gvAlarmTable[ALARM_TARGET_OUTPUT_VALUE, iSlotID].Value.ToString());
                       
                        AnalogOutput.GetRangeHighLow(apaxConfig.wChRange[iABTmpTargetCh[iSlotID]], 
                            out fRangeLimitHigh, out fRangeLimitLow);

                        if (fInputVal > fRangeLimitHigh || fInputVal < fRangeLimitLow)
                        {
                            if (ClassBasicFcn.ShowConfirmDialog("At Alarm: " + iSlotID.ToString() + "\nValue out of range: " + fRangeLimitLow.ToString() + " ~ " + fRangeLimitHigh.ToString() + ".\nAre you sure proceed anyway?"))
                            {
                                if (ClassBasicFcn.ShowConfirmDialog("This procedure will set value to full scale (" + i_AnalogIORangeStr + ").\nAre you sure proceed?"))
                                {
                                    iConvertingValue = i_AnalogIORange;
                                }
                                else
                                    return;
                            }
                            else
                                return;
                        }
                        else
                        {
                            // Same linear scaling as the limit, but against the output channel's
                            // range.
                            iConvertingValue = System.Convert.ToUInt16((i_AnalogIORangeFloatVal / (fRangeLimitHigh - fRangeLimitLow)) * (fInputVal - fRangeLimitLow));
                        }
                        iABTmpTargetValue[iSlotID] =iConvertingValue;
                    }
                    else if (2 == apaxConfig.wDevType || apaxConfig.GetModuleName() == APAX_5045)
                    {
                        // Type 2 and "5045" outputs send the cell as an integer. Decimal text such
                        // as "1.5" throws in Convert.ToInt32.
                        iABTmpTargetValue[iSlotID] = System.Convert.ToInt32(this.gvAlarmTable[ALARM_TARGET_OUTPUT_VALUE, iSlotID].Value);
                    }
                }
                else
                    iABTmpTargetValue[iSlotID] = System.Convert.ToInt32(this.gvAlarmTable[ALARM_TARGET_OUTPUT_VALUE, iSlotID].Value);
            }
            // The connection opens only after every row was converted and every prompt accepted.
            AdamSocket client = new AdamSocket(AdamType.Apax_5070);
            if (client.Connect(this.txtIPAddress.GetText(), ProtocolType.Tcp, TCP_MODBUS_PORT))
            {
                if (!client.Configuration().SetAlarmInfoSetting(bABTmpIsEnable, bABTmpIsHighAlarm,
                                                                    iABTmpSlotID, iABTmpCh, iABTmpLimitValue,
                                                                    iABTmpTargetSlotID, iABTmpTargetCh, iABTmpTargetValue))
                {
                    MessageBox.Show("SetAlarmInfoSetting failed. ( Err : " + client.LastError + " )",
                                            "Error",
                                            MessageBoxButtons.OK,
                                            MessageBoxIcon.Error,
                                            MessageBoxDefaultButton.Button1);
                    bIsSuccessful = false;
                }

                // Every latch is cleared after the write, whether or not the write worked, and all
                // status cells go back to white.
                bool[] clear = new bool[this.gvAlarmTable.Rows.Count];
                for (int i = 0; i < clear.Length; i++)
                {
                    clear[i] = true;
                    this.gvAlarmTable[ALARM_STATUS, i].Style.BackColor = Color.White;
                }
                if (!client.Configuration().ClearAlarmLatch(clear))
                {
                    MessageBox.Show("ClearAlarmLatch failed. ( Err : " + client.LastError + " )",
                                            "Error",
                                            MessageBoxButtons.OK,
                                            MessageBoxIcon.Error,
                                            MessageBoxDefaultButton.Button1);
                    bIsSuccessful = false;
                }

                if (bIsSuccessful)
                {
                    MessageBox.Show("Set alarm configuration success!",
                                            "Device Setting",
                                            MessageBoxButtons.OK,
                                            MessageBoxIcon.Information);
                }
            }
            else
            {
                MessageBox.Show("Connection failed. ( Err : " + client.LastError + " )",
                                    "Error",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Error,
                                    MessageBoxDefaultButton.Button1);
            }
            client.Disconnect();
            client = null;
        }

        /// <summary>
        /// Channel combos are rebuilt from the slot chosen one column to the left, so MapCh follows
        /// MapSlot and OutCh follows OutSlot. The column order set in the designer must keep each
        /// slot column just before its channel column.
        /// </summary>
        private void gvAlarmTable_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (this.gvAlarmTable.CurrentCell.ColumnIndex == colMapCh.Index
                || this.gvAlarmTable.CurrentCell.ColumnIndex == colTargetCh.Index)
            {
                // The editor for a combo column is a DataGridViewComboBoxEditingControl. For any
                // other editor the as-cast gives null.
                DataGridViewComboBoxEditingControl tempComboBox = e.Control as DataGridViewComboBoxEditingControl;
                // Reads the slot number from the column to the left. Despite its name the value is
                // a slot index, and it picks the config from m_ConfigList.
                int iRowIndex = (int)this.gvAlarmTable[this.gvAlarmTable.CurrentCell.ColumnIndex - 1, this.gvAlarmTable.CurrentCell.RowIndex].Value;
                if (this.gvAlarmTable.CurrentCell.ColumnIndex == colMapCh.Index)
                {
                    // An empty slot has a null config, so the full channel list is kept.
                    BindingList<ComboBoxCh> comboBoxCh = GetAvailableCh((Apax5000Config)this.m_ConfigList[iRowIndex], true);
                    tempComboBox.DataSource = comboBoxCh;
                    // A stored channel beyond the shortened list falls back to index 0.
                    if ((int)this.gvAlarmTable.CurrentCell.Value >= tempComboBox.Items.Count)
                        tempComboBox.SelectedIndex = 0;
                    else
                        tempComboBox.SelectedIndex = (int)this.gvAlarmTable.CurrentCell.Value;
                }
                else if (this.gvAlarmTable.CurrentCell.ColumnIndex == colTargetCh.Index)
                {
                    BindingList<ComboBoxCh> comboBoxCh = GetAvailableCh((Apax5000Config)this.m_ConfigList[iRowIndex], false);
                    tempComboBox.DataSource = comboBoxCh;
                    if ((int)this.gvAlarmTable.CurrentCell.Value >= tempComboBox.Items.Count)
                        tempComboBox.SelectedIndex = 0;
                    else
                        tempComboBox.SelectedIndex = (int)this.gvAlarmTable.CurrentCell.Value;
                }
                // Remove an existing event-handler, if present, to avoid 
                // adding multiple handlers when the editing control is reused.
                tempComboBox.SelectionChangeCommitted -=
                    new EventHandler(comboBox_SelectionChangeCommitted);
                // Add the event handler. 
                tempComboBox.SelectionChangeCommitted +=
                    new EventHandler(comboBox_SelectionChangeCommitted);
            }
            else if (this.gvAlarmTable.CurrentCell.ColumnIndex == colMapSlot.Index
                || this.gvAlarmTable.CurrentCell.ColumnIndex == colTargetSlot.Index)
            {
                // Slot columns keep their bound list. Only the commit handler is attached here.
                DataGridViewComboBoxEditingControl tempComboBox = e.Control as DataGridViewComboBoxEditingControl;
                // Remove an existing event-handler, if present, to avoid 
                // adding multiple handlers when the editing control is reused.
                tempComboBox.SelectionChangeCommitted -=
                    new EventHandler(comboBox_SelectionChangeCommitted);
                // Add the event handler. 
                tempComboBox.SelectionChangeCommitted +=
                    new EventHandler(comboBox_SelectionChangeCommitted);
            }
            else if (this.gvAlarmTable.CurrentCell.ColumnIndex == colAlarmType.Index)
            {
                DataGridViewComboBoxEditingControl tempComboBox = e.Control as DataGridViewComboBoxEditingControl;
                // Remove an existing event-handler, if present, to avoid 
                // adding multiple handlers when the editing control is reused.
                tempComboBox.SelectionChangeCommitted -=
                    new EventHandler(comboBox_SelectionChangeCommitted);
                // Add the event handler. 
                tempComboBox.SelectionChangeCommitted +=
                    new EventHandler(comboBox_SelectionChangeCommitted);
            }
        }

        /// <summary>
        /// The MAC box unlocks on the double-click after the count reaches 3, which is the fourth
        /// double-click. After that it stays editable for the life of the form.
        /// </summary>
        private void label4_DoubleClick(object sender, EventArgs e)
        {
            if (this.m_iMacDoubleClickCount == 3)
            {
                this.m_bCanChangeMac = true;
                this.txtMacAddress.ReadOnly = false;
                return;
            }

            // Counting stops at 3, and the next double-click unlocks the box.
            this.m_iMacDoubleClickCount++;
        }

        /// <summary>
        /// A double-click on a Status cell clears only that row's latch. All other flags are sent
        /// as false, and the cell turns white only if the clear works.
        /// </summary>
        private void gvAlarmTable_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == ALARM_STATUS)
            {
                AdamSocket client = new AdamSocket(AdamType.Apax_5070);
                if (client.Connect(this.txtIPAddress.GetText(), ProtocolType.Tcp, TCP_MODBUS_PORT))
                {
                    // Every flag is false except the clicked row's, so only that latch is cleared.
                    bool[] clear = new bool[this.gvAlarmTable.Rows.Count];
                    for (int i = 0; i < this.gvAlarmTable.Rows.Count; i++)
                    {
                        clear[i] = false;
                    }
                    clear[e.RowIndex] = true;
                    // A failed clear leaves the color as it was, with no message.
                    if (client.Configuration().ClearAlarmLatch(clear))
                    {
                        this.gvAlarmTable[e.ColumnIndex, e.RowIndex].Style.BackColor = Color.White;
                    }
                }
                else
                {
                    MessageBox.Show("Connection failed. ( Err : " + client.LastError + " )",
                                        "Error",
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Error,
                                        MessageBoxDefaultButton.Button1);
                }
                client.Disconnect();
                client = null;
            }
        }

        /// <summary>
        /// The latch poll runs only while the tab captioned "Alarm" is selected. Selecting the tab
        /// captioned "Serial" reloads the port mapping every time, so edits not yet applied are
        /// lost.
        /// </summary>
        private void tabControlMain_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Pages are matched by caption text, so renaming "Alarm" or "Serial" in the designer
            // changes which page starts the poll or the reload.
            if (this.tabControlMain.SelectedTab.Text == "Alarm")
            {
                this.timer.Enabled = true;
            }
            else
            {
                this.timer.Enabled = false;
            }

            if (this.tabControlMain.SelectedTab.Text == "Serial")
            {
                RefreshSerialModulesComPortSetting();
            }
        }

        /// <summary>
        /// Runs every 1000 ms on the UI thread, with a new TCP connection each tick. A set latch
        /// turns the status cell red, a cleared one turns it white.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            // A new socket each second. A failed connect or read skips the update without a
            // message.
            AdamSocket client = new AdamSocket(AdamType.Apax_5070);
            bool[] alarmLatch;
            if (client.Connect(this.txtIPAddress.GetText(), ProtocolType.Tcp, TCP_MODBUS_PORT)
                    && client.Configuration().GetAlarmLatchStatus(out alarmLatch))
            {
                // One grid row is addressed per returned flag, so the device must return no more
                // than the 16 rows added at load.
                for (int i = 0; i < alarmLatch.Length; i++)
                {
                    // The Status cell holds the latch flag itself as well as showing its color.
                    this.gvAlarmTable[ALARM_STATUS, i].Value = alarmLatch[i];
                    if (alarmLatch[i])
                        this.gvAlarmTable[ALARM_STATUS, i].Style.BackColor = Color.Red;
                    else
                        this.gvAlarmTable[ALARM_STATUS, i].Style.BackColor = Color.White;
                }
            }
            client.Disconnect();
            client = null;
        }

        /// <summary>
        /// Tooltips are built when the mouse enters a cell. They show the analog range name, DO
        /// on/off help for digital outputs or "5045" channels at or above its input count, and the
        /// latch-clear hint for Status.
        /// </summary>
        private void gvAlarmTable_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Header cells have row index -1 and are skipped.
            if (e.RowIndex >= 0)
            {
                if (e.ColumnIndex == ALARM_LIMIT_VALUE)
                {
                    // Limit tooltips follow the mapped slot and channel of the row.
                    int iSlotID = Convert.ToInt32(this.gvAlarmTable[ALARM_MAPPING_SLOT, e.RowIndex].Value);
                    Apax5000Config apaxConfig;
                    if (null != this.m_szSlotInfo[iSlotID])
                    {
                        apaxConfig = (Apax5000Config)this.m_ConfigList[iSlotID];
                        int iCh = Convert.ToInt32(this.gvAlarmTable[ALARM_MAPPING_CH, e.RowIndex].Value);
                        if ((3 == apaxConfig.wDevType || 4 == apaxConfig.wDevType))
                        {
                            // The range name comes from the channel's range code.
                            string toolTipText = "Range: "

                                            + AnalogInput.GetRangeName(apaxConfig.wChRange[iCh]);
                            this.gvAlarmTable[ALARM_LIMIT_VALUE, e.RowIndex].ToolTipText = toolTipText;
                        }
                        else if (apaxConfig.wDevType == 1 || apaxConfig.wDevType == 2)
                        {
                            this.gvAlarmTable[ALARM_LIMIT_VALUE, e.RowIndex].ToolTipText = "Limit values only use for analog io";

                        }
                        else
                            this.gvAlarmTable[ALARM_LIMIT_VALUE, e.RowIndex].ToolTipText = "";

                    }
                    else
                        this.gvAlarmTable[ALARM_LIMIT_VALUE, e.RowIndex].ToolTipText = "";
                }
                else if (e.ColumnIndex == ALARM_TARGET_OUTPUT_VALUE)
                {
                    // Output tooltips follow the target slot and channel of the row.
                    int iSlotID = Convert.ToInt32(this.gvAlarmTable[ALARM_TARGET_SLOT, e.RowIndex].Value);
                    Apax5000Config apaxConfig;
                    if (null != this.m_szSlotInfo[iSlotID])
                    {
                        apaxConfig = (Apax5000Config)this.m_ConfigList[iSlotID];
                        int iCh = Convert.ToInt32(this.gvAlarmTable[ALARM_TARGET_CH, e.RowIndex].Value);
                        if ((3 == apaxConfig.wDevType || 4 == apaxConfig.wDevType))
                        {
                            string toolTipText = "Range: "

                                            + AnalogInput.GetRangeName(apaxConfig.wChRange[iCh]);
                            this.gvAlarmTable[ALARM_TARGET_OUTPUT_VALUE, e.RowIndex].ToolTipText = toolTipText;
                        }
                        else if (apaxConfig.wDevType == 2
                            || (apaxConfig.GetModuleName() == APAX_5045 && (iCh >= (int)apaxConfig.byHwIoTotal_0)))
                        {
                            this.gvAlarmTable[ALARM_TARGET_OUTPUT_VALUE, e.RowIndex].ToolTipText = "0 to set DO off\n1 to set DO on";
                        }
                        else
                            this.gvAlarmTable[ALARM_TARGET_OUTPUT_VALUE, e.RowIndex].ToolTipText = "";
                    }
                    else
                        this.gvAlarmTable[ALARM_LIMIT_VALUE, e.RowIndex].ToolTipText = "";
                }
                else if (e.ColumnIndex == ALARM_STATUS)
                    this.gvAlarmTable[e.ColumnIndex, e.RowIndex].ToolTipText = "Double click this block to clear alarm latch";
            }
        }

        /// <summary>
        /// Writes the chosen index into the cell at once and ends editing, so the CellEndEdit
        /// checks run on every combo pick. For the alarm type, index 0 or 1 becomes an
        /// AlarmTypeCode.
        /// </summary>
        private void comboBox_SelectionChangeCommitted(Object sender, EventArgs e)
        {
            ComboBox tempComboBox = (ComboBox)sender;
            // For slot and channel combos, SelectedIndex equals the stored id because each list
            // holds one entry per id in order. A trimmed channel list still starts at Ch0, so this
            // also holds there.
            if (this.gvAlarmTable.CurrentCell.ColumnIndex == colAlarmType.Index)
                this.gvAlarmTable.CurrentCell.Value = (AlarmTypeCode)tempComboBox.SelectedIndex;
            else
                this.gvAlarmTable.CurrentCell.Value = tempComboBox.SelectedIndex;
            // EndEdit raises CellEndEdit, which runs the row checks.
            this.gvAlarmTable.EndEdit();
        }

        /// <summary>
        /// Checks a row after an edit. A digital mapped slot forces the limit to 0 and read-only.
        /// Input-type targets mark the channel red. Analog values outside the channel range are
        /// marked red. Digital outputs accept only 0 or 1.
        /// </summary>
        private void gvAlarmTable_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == ALARM_MAPPING_SLOT)
            {
                // The slot cell holds the SlotID int from the combo.
                int iSlotID = Convert.ToInt32(this.gvAlarmTable[e.ColumnIndex, e.RowIndex].Value);
                if (null != this.m_szSlotInfo[iSlotID])
                {
                    Apax5000Config apaxConfig = (Apax5000Config)this.m_ConfigList[iSlotID];
                    if (apaxConfig.wDevType == 1 || apaxConfig.wDevType == 2)
                    {
                        this.gvAlarmTable[ALARM_LIMIT_VALUE, e.RowIndex].ReadOnly = true;
                        // A digital mapped slot locks the limit at 0.
                        this.gvAlarmTable[ALARM_LIMIT_VALUE, e.RowIndex].Value = 0;
                    }
                    else
                        this.gvAlarmTable[ALARM_LIMIT_VALUE, e.RowIndex].ReadOnly = false;
                }
                else
                {
                    // Empty slot: the limit is reset to 0 and its read-only state is left
                    // unchanged.
                    this.gvAlarmTable[ALARM_LIMIT_VALUE, e.RowIndex].Value = 0;
                }
            }
            else if (e.ColumnIndex == ALARM_TARGET_SLOT || e.ColumnIndex == ALARM_TARGET_CH)
            {
                // An edit to either the target slot or the target channel re-checks the pair.
                int iSlotID = Convert.ToInt32(this.gvAlarmTable[ALARM_TARGET_SLOT, e.RowIndex].Value);
                if (null != this.m_szSlotInfo[iSlotID])
                {
                    Apax5000Config apaxConfig = (Apax5000Config)this.m_ConfigList[iSlotID];
                    int iCh = Convert.ToInt32(this.gvAlarmTable[ALARM_TARGET_CH, e.RowIndex].Value);
                    // Types 1 and 3, and "5045" channels below byHwIoTotal_0, count as inputs.
                    // They are marked red here, but nothing stops Apply from sending them.
                    if (apaxConfig.wDevType == 1 || apaxConfig.wDevType == 3
                        || (apaxConfig.GetModuleName() == APAX_5045 && (iCh < (int)apaxConfig.byHwIoTotal_0)))
                    {
                        MessageBox.Show("Input functional IOs can not apply to behavior setting.",
                                            "Error",
                                            MessageBoxButtons.OK,
                                            MessageBoxIcon.Error,
                                            MessageBoxDefaultButton.Button1);
                        // This only marks the cell. The chosen channel stays in it.
                        this.gvAlarmTable[ALARM_TARGET_CH, e.RowIndex].Style.BackColor = Color.Red;
                    }
                    else
                        this.gvAlarmTable[ALARM_TARGET_CH, e.RowIndex].Style.BackColor = Color.White;
                }
                else
                {
                    // Empty target slot: the output is reset to 0 and any red mark is cleared.
                    this.gvAlarmTable[ALARM_TARGET_OUTPUT_VALUE, e.RowIndex].Value = 0;
                    this.gvAlarmTable[ALARM_TARGET_CH, e.RowIndex].Style.BackColor = Color.White;
                }
            }
            else if (e.ColumnIndex == ALARM_LIMIT_VALUE)
            {
                int iSlotID = Convert.ToInt32(this.gvAlarmTable[ALARM_MAPPING_SLOT, e.RowIndex].Value);
                if (null != this.m_szSlotInfo[iSlotID])
                {
                    Apax5000Config apaxConfig = (Apax5000Config)this.m_ConfigList[iSlotID];
                    float fRangeLimitHigh, fRangeLimitLow, fInputVal;
                    int iCh = Convert.ToInt32(this.gvAlarmTable[ALARM_MAPPING_CH, e.RowIndex].Value);
                    // The text is parsed with ClassBasicFcn.ConvertUSSingle before the range
                    // check.
                    fInputVal = ClassBasicFcn.ConvertUSSingle(this.gvAlarmTable[ALARM_LIMIT_VALUE, e.RowIndex].Value.ToString());

                    // The channel must be inside wChRange. A channel index beyond it throws.
                    AnalogOutput.GetRangeHighLow(apaxConfig.wChRange[iCh], out fRangeLimitHigh, out fRangeLimitLow);
                    if (fInputVal > fRangeLimitHigh || fInputVal < fRangeLimitLow)
                    {
                        MessageBox.Show("Illegal value! Please check the value is between " + fRangeLimitLow.ToString() + " ~ " + fRangeLimitHigh.ToString() + ".",
                                        "Error",
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Information,
                                        MessageBoxDefaultButton.Button1);
                        this.gvAlarmTable[ALARM_LIMIT_VALUE, e.RowIndex].Style.BackColor = Color.Red;
                        return;
                    }
                    // In range, so any earlier red mark is cleared.
                    this.gvAlarmTable[ALARM_LIMIT_VALUE, e.RowIndex].Style.BackColor = Color.White;
                }
            }
            else if (e.ColumnIndex == ALARM_TARGET_OUTPUT_VALUE)
            {
                int iSlotID = Convert.ToInt32(this.gvAlarmTable[ALARM_TARGET_SLOT, e.RowIndex].Value);
                if (null != this.m_szSlotInfo[iSlotID])
                {
                    Apax5000Config apaxConfig = (Apax5000Config)this.m_ConfigList[iSlotID];
                    int iCh = Convert.ToInt32(this.gvAlarmTable[ALARM_TARGET_CH, e.RowIndex].Value);

                    // An empty output cell is marked red and the remaining checks are skipped.
                    if (null == this.gvAlarmTable[ALARM_TARGET_OUTPUT_VALUE, e.RowIndex].Value)
                    {
                        MessageBox.Show("Output value field can not empty.",
                        "Error",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Information,
                        MessageBoxDefaultButton.Button1);
                        this.gvAlarmTable[ALARM_TARGET_OUTPUT_VALUE, e.RowIndex].Style.BackColor = Color.Red;
                        return;
                    }

                    if (apaxConfig.wDevType == 1 || apaxConfig.wDevType == 2)
                    {
                        // Text such as "1.0" converts to 1 and passes.
                        float fInputVal = Convert.ToSingle(this.gvAlarmTable[ALARM_TARGET_OUTPUT_VALUE, e.RowIndex].Value);
                        if (0 == fInputVal || 1 == fInputVal)
                            this.gvAlarmTable[ALARM_TARGET_OUTPUT_VALUE, e.RowIndex].Style.BackColor = Color.White;
                        else
                        {
                            MessageBox.Show("Value must be set to 0 or 1.",
                                            "Error",
                                            MessageBoxButtons.OK,
                                            MessageBoxIcon.Information,
                                            MessageBoxDefaultButton.Button1);
                            this.gvAlarmTable[ALARM_TARGET_OUTPUT_VALUE, e.RowIndex].Style.BackColor = Color.Red;
                        }
                    }
                    else
                    {
                        float fRangeLimitHigh, fRangeLimitLow, fInputVal;
                        fInputVal = ClassBasicFcn.ConvertUSSingle(this.gvAlarmTable[ALARM_TARGET_OUTPUT_VALUE, e.RowIndex].Value.ToString());
                        AnalogOutput.GetRangeHighLow(apaxConfig.wChRange[iCh], out fRangeLimitHigh, out fRangeLimitLow);
                        if (fInputVal > fRangeLimitHigh || fInputVal < fRangeLimitLow)
                        {
                            MessageBox.Show("Illegal value! Please check the value is between " + fRangeLimitLow.ToString() + " ~ " + fRangeLimitHigh.ToString() + ".",
                                                "Error",
                                                MessageBoxButtons.OK,
                                                MessageBoxIcon.Information,
                                                MessageBoxDefaultButton.Button1);
                            this.gvAlarmTable[ALARM_TARGET_OUTPUT_VALUE, e.RowIndex].Style.BackColor = Color.Red;
                            return;
                        }
                        this.gvAlarmTable[ALARM_TARGET_OUTPUT_VALUE, e.RowIndex].Style.BackColor = Color.White;
                    }
                }
            }
        }

        /// <summary>
        /// Writes the enable flag to register 60301 first, then the timeout to 60302. The timeout
        /// must be 1 to 65535 seconds when enabled. When disabled, the same buffer (0) is written
        /// to 60302.
        /// </summary>
        private void btnSetCommFSV_Click(object sender, EventArgs e)
        {
            int[] intBuffer = new int[1];
            AdamSocket client = new AdamSocket(AdamType.Apax_5070);
            // The enable register first. The same variable is then moved to the timeout register
            // for the second write.
            int intAddress = 60301;

            if (chbxEnCommFSV.Checked) intBuffer[0] = 1;
            else intBuffer[0] = 0;

            if (client.Connect(this.txtIPAddress.Text, ProtocolType.Tcp, TCP_MODBUS_PORT))
            {
                if (client.Modbus().WriteAdvantechRegs(intAddress, intBuffer))
                {
                    if (chbxEnCommFSV.Checked)
                    {
                        try
                        {
                            intBuffer[0] = System.Convert.ToInt32(txtCommFSVtimeout.Text);
                            // The range check runs after the enable flag is already written. A
                            // rejected timeout leaves FSV enabled on the device with its old
                            // timeout.
                            if (1 > intBuffer[0] || 65535 < intBuffer[0])
                            {
                                // Rejected before the second write. The socket is still closed at
                                // the end of the method.
                                MessageBox.Show("Input value not acceptable,\nplease enter value from 1~65535");
                                return;
                            }
                            intAddress = 60302;
                            if (client.Modbus().WriteAdvantechRegs(intAddress, intBuffer))
                            {
                                MessageBox.Show("Set Communication FSV Done.");
                            }
                            else
                            {
                                MessageBox.Show("Set Communication FSV failed.");
                            }

                        }
                        catch
                        {
                            // Convert.ToInt32 throws on empty or non-numeric text, and on values
                            // outside the int range.
                            MessageBox.Show("Input fromat not correct,\nplease enter value from 1~65535");
                        }
                    }
                    else
                    {
                        // Greys out the timeout box to match the disabled state.
                        this.txtCommFSVtimeout.Enabled = false;
                        intAddress = 60302;
                        if (client.Modbus().WriteAdvantechRegs(intAddress, intBuffer))
                        {
                            MessageBox.Show("Set Communication FSV Done.");
                        }
                        else
                        {
                            MessageBox.Show("Set Communication FSV failed.");
                        }
                    }

                }
                else
                {
                    // The enable write failed, so no timeout write is tried.
                    MessageBox.Show("Set Communication FSV Setting failed.");
                }
            }
            client.Disconnect();
            client = null;
        }

        /// <summary>
        /// Shows fail-safe settings only when register 60004 has 10 in its top 4 bits and a low
        /// 12-bit value of at least 261. For example 0xA105 has 10 and 0x105 = 261, so it passes.
        /// The module-group box is shown only if the UDP read works.
        /// </summary>
        private void RefreshSettingInfo()
        {
            //read FSV
            int[] arrData;
            AdamSocket client = new AdamSocket(AdamType.Apax_5070);
            if (client.Connect(this.txtIPAddress.Text, ProtocolType.Tcp, TCP_MODBUS_PORT))
            {
                // Two registers are read, but only the first is examined.
                if (client.Modbus().ReadAdvantechRegs(60004, 2, out arrData))
                {
                    // If the top 4 bits are not 10, the FSV box keeps its designer visibility and
                    // its controls keep their defaults.
                    if ((arrData[0] >> 12) == 10)
                    {
                        // Example: 0xA0FF has 10 in the top bits and 255 in the low bits, which is
                        // below 261, so the box is hidden.
                        if (261 > (arrData[0] & 0xFFF))
                        {
                            gupBoxFSV.Visible = false;
                        }
                        else
                        {
                            // Two registers from 60301 hold the enable flag and then the timeout
                            // in seconds. The timeout is shown only when the flag is exactly 1.
                            if (client.Modbus().ReadAdvantechRegs(60301, 2, out arrData))
                            {
                                // A flag of 0, or any value other than 1, leaves the box
                                // unchecked.
                                if (1 == arrData[0])
                                {
                                    chbxEnCommFSV.Checked = true;
                                    txtCommFSVtimeout.Enabled = true;
                                    txtCommFSVtimeout.Text = arrData[1].ToString();
                                }
                                else
                                {
                                    // The timeout box keeps its designer state, which is disabled.
                                    chbxEnCommFSV.Checked = false;
                                }
                            }
                        }
                    }
                }
                else
                {
                    // A failed read hides the box. A failed connect leaves it as designed.
                    gupBoxFSV.Visible = false;
                }
            }

            // The TCP session is closed before the same client reconnects over UDP for the
            // module-group query.
            client.Disconnect();

            //Check Module Group Setting
            if (client.Connect(AdamType.Apax_5070, this.txtIPAddress.GetText(), ProtocolType.Udp))
            {
                bool bValue;
                if (client.Configuration().GetModuleGroupSetting(out bValue))
                {
                    // Made visible here because the other paths hide it.
                    gupBoxModuleGroup.Visible = true;
                    chbxEnModuleGroup.Checked = bValue;
                }
                else
                {
                    gupBoxModuleGroup.Visible = false;
                }
            }
            else
            {
                gupBoxModuleGroup.Visible = false;
            }

            client.Disconnect();
            client = null;
        }

        /// <summary>
        /// Keeps the timeout box enabled only while fail-safe is checked. It also fires when
        /// RefreshSettingInfo checks the box.
        /// </summary>
        private void chbxEnCommFSV_CheckedChanged(object sender, EventArgs e)
        {
            if (chbxEnCommFSV.Checked)
            {
                this.txtCommFSVtimeout.Enabled = true;
            }
            else
            {
                this.txtCommFSVtimeout.Enabled = false;
            }
        }

        private void FormApax5070_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Sends the checkbox state over UDP. A failed connection gives no message.
        /// </summary>
        private void btnSetModuleGroup_Click(object sender, EventArgs e)
        {
            AdamSocket client = new AdamSocket(AdamType.Apax_5070);

            if (client.Connect(AdamType.Apax_5070, this.txtIPAddress.GetText(), ProtocolType.Udp))
            {
                bool bValue = chbxEnModuleGroup.Checked;
                // The checked state is sent as is. A failure gives a short message.
                if (client.Configuration().SetModuleGroupSetting(bValue))
                {
                    MessageBox.Show("Set Module Group Done.");
                }
                else
                {
                    MessageBox.Show("Set Module Group failed.");
                }
            }

            client.Disconnect();
            client = null;
        }

        #endregion

        #region Dispose
        /// <summary>
        /// Only designer components are disposed here. Sockets are created per call and
        /// disconnected in each method.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Creates the controls, adds the six pages in the order Information, Setting, Modbus
        /// Address Setting, Data Stream, Alarm and Serial, and wires the event handlers of this
        /// form. The constructors call it first and then remove pages.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabControlMain = new System.Windows.Forms.TabControl();
            this.tabInfomation = new System.Windows.Forms.TabPage();
            this.platformInfoDescription = new Advantech.IOUserCtl.PlatformInfoDescription();
            this.platformInfoSetting = new Advantech.IOUserCtl.PlatformInfoSetting();
            this.tabSetting = new System.Windows.Forms.TabPage();
            this.panel1 = new System.Windows.Forms.Panel();
            this.gupBoxModuleGroup = new System.Windows.Forms.GroupBox();
            this.btnSetModuleGroup = new System.Windows.Forms.Button();
            this.label18 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.chbxEnModuleGroup = new System.Windows.Forms.CheckBox();
            this.gupBoxFSV = new System.Windows.Forms.GroupBox();
            this.btnSetCommFSV = new System.Windows.Forms.Button();
            this.txtCommFSVtimeout = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.chbxEnCommFSV = new System.Windows.Forms.CheckBox();
            this.gbxPwd = new System.Windows.Forms.GroupBox();
            this.btnRstpass = new System.Windows.Forms.Button();
            this.btnApplyChangePass = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtVerifypass = new System.Windows.Forms.TextBox();
            this.txtNewpass = new System.Windows.Forms.TextBox();
            this.txtOldpass = new System.Windows.Forms.TextBox();
            this.gbxNetwork = new System.Windows.Forms.GroupBox();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.numHostIdle = new System.Windows.Forms.NumericUpDown();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.txtMacAddress = new System.Windows.Forms.TextBox();
            this.txtIPAddress = new IPTextBox();
            this.txtSubnetAddress = new IPTextBox();
            this.txtDefaultGateway = new IPTextBox();
            this.btnApplyNetwork = new System.Windows.Forms.Button();
            this.tabAddressSetting = new System.Windows.Forms.TabPage();
            this.modbusAddressSetting = new ModbusAddressSetting();
            this.tabStream = new System.Windows.Forms.TabPage();
            this.gbxHosttoRecData = new System.Windows.Forms.GroupBox();
            this.chkboxIP0 = new System.Windows.Forms.CheckBox();
            this.chkboxIP7 = new System.Windows.Forms.CheckBox();
            this.chkboxIP6 = new System.Windows.Forms.CheckBox();
            this.chkboxIP5 = new System.Windows.Forms.CheckBox();
            this.chkboxIP4 = new System.Windows.Forms.CheckBox();
            this.chkboxIP3 = new System.Windows.Forms.CheckBox();
            this.chkboxIP2 = new System.Windows.Forms.CheckBox();
            this.chkboxIP1 = new System.Windows.Forms.CheckBox();
            this.btnApplyHosttoRecData = new System.Windows.Forms.Button();
            this.ipHost7 = new IPTextBox();
            this.ipHost6 = new IPTextBox();
            this.ipHost5 = new IPTextBox();
            this.ipHost4 = new IPTextBox();
            this.ipHost3 = new IPTextBox();
            this.ipHost2 = new IPTextBox();
            this.ipHost1 = new IPTextBox();
            this.ipHost0 = new IPTextBox();
            this.gbxSendingInterval = new System.Windows.Forms.GroupBox();
            this.label13 = new System.Windows.Forms.Label();
            this.txtSendingmS = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txtSendingMin = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtSendingHour = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtSendingSec = new System.Windows.Forms.TextBox();
            this.btnApplySendingInterval = new System.Windows.Forms.Button();
            this.gbxStreamingPortSetting = new System.Windows.Forms.GroupBox();
            this.btnApplyDatastreamPort = new System.Windows.Forms.Button();
            this.labDatastreamPort = new System.Windows.Forms.Label();
            this.txtDatastreamPort = new System.Windows.Forms.TextBox();
            this.tabAlarm = new System.Windows.Forms.TabPage();
            this.gbxAlarmSetting = new System.Windows.Forms.GroupBox();
            this.gvAlarmTable = new System.Windows.Forms.DataGridView();
            this.colEnabled = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colIdx = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAlarmType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colMapSlot = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colMapCh = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colLimitValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTargetSlot = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colTargetCh = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colTargetOutput = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnApplyAlarm = new System.Windows.Forms.Button();
            this.tabSerial = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.gbxComTcpPortSetting = new System.Windows.Forms.GroupBox();
            this.gvSerialComPortTable = new System.Windows.Forms.DataGridView();
            this.clmSlotId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmModuleName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmComPortNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmTcpPort = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.btnRefreshSerialComPortTcpPortInfo = new System.Windows.Forms.Button();
            this.btnApplySerialComPortTcpPortSetting = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.tabControlMain.SuspendLayout();
            this.tabInfomation.SuspendLayout();
            this.tabSetting.SuspendLayout();
            this.panel1.SuspendLayout();
            this.gupBoxModuleGroup.SuspendLayout();
            this.gupBoxFSV.SuspendLayout();
            this.gbxPwd.SuspendLayout();
            this.gbxNetwork.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numHostIdle)).BeginInit();
            this.tabAddressSetting.SuspendLayout();
            this.tabStream.SuspendLayout();
            this.gbxHosttoRecData.SuspendLayout();
            this.gbxSendingInterval.SuspendLayout();
            this.gbxStreamingPortSetting.SuspendLayout();
            this.tabAlarm.SuspendLayout();
            this.gbxAlarmSetting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvAlarmTable)).BeginInit();
            this.tabSerial.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.gbxComTcpPortSetting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvSerialComPortTable)).BeginInit();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControlMain
            // 
            this.tabControlMain.Controls.Add(this.tabInfomation);
            this.tabControlMain.Controls.Add(this.tabSetting);
            this.tabControlMain.Controls.Add(this.tabAddressSetting);
            this.tabControlMain.Controls.Add(this.tabStream);
            this.tabControlMain.Controls.Add(this.tabAlarm);
            this.tabControlMain.Controls.Add(this.tabSerial);
            this.tabControlMain.Location = new System.Drawing.Point(16, 16);
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.Size = new System.Drawing.Size(598, 613);
            this.tabControlMain.TabIndex = 0;
            this.tabControlMain.SelectedIndexChanged += new System.EventHandler(this.tabControlMain_SelectedIndexChanged);
            // 
            // tabInfomation
            // 
            this.tabInfomation.Controls.Add(this.platformInfoDescription);
            this.tabInfomation.Controls.Add(this.platformInfoSetting);
            this.tabInfomation.Location = new System.Drawing.Point(4, 23);
            this.tabInfomation.Name = "tabInfomation";
            this.tabInfomation.Padding = new System.Windows.Forms.Padding(3);
            this.tabInfomation.Size = new System.Drawing.Size(590, 586);
            this.tabInfomation.TabIndex = 0;
            this.tabInfomation.Text = "Information";
            this.tabInfomation.UseVisualStyleBackColor = true;
            // 
            // platformInfoDescription
            // 
            this.platformInfoDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.platformInfoDescription.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.platformInfoDescription.Location = new System.Drawing.Point(3, 328);
            this.platformInfoDescription.Name = "platformInfoDescription";
            this.platformInfoDescription.Size = new System.Drawing.Size(584, 255);
            this.platformInfoDescription.TabIndex = 1;
            // 
            // platformInfoSetting
            // 
            this.platformInfoSetting.Dock = System.Windows.Forms.DockStyle.Top;
            this.platformInfoSetting.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.platformInfoSetting.Location = new System.Drawing.Point(3, 3);
            this.platformInfoSetting.Name = "platformInfoSetting";
            this.platformInfoSetting.Size = new System.Drawing.Size(584, 325);
            this.platformInfoSetting.TabIndex = 0;
            // 
            // tabSetting
            // 
            this.tabSetting.Controls.Add(this.panel1);
            this.tabSetting.Location = new System.Drawing.Point(4, 23);
            this.tabSetting.Name = "tabSetting";
            this.tabSetting.Padding = new System.Windows.Forms.Padding(3);
            this.tabSetting.Size = new System.Drawing.Size(590, 586);
            this.tabSetting.TabIndex = 1;
            this.tabSetting.Text = "Setting";
            this.tabSetting.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.gupBoxModuleGroup);
            this.panel1.Controls.Add(this.gupBoxFSV);
            this.panel1.Controls.Add(this.gbxPwd);
            this.panel1.Controls.Add(this.gbxNetwork);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(584, 580);
            this.panel1.TabIndex = 21;
            // 
            // gupBoxModuleGroup
            // 
            this.gupBoxModuleGroup.Controls.Add(this.btnSetModuleGroup);
            this.gupBoxModuleGroup.Controls.Add(this.label18);
            this.gupBoxModuleGroup.Controls.Add(this.label17);
            this.gupBoxModuleGroup.Controls.Add(this.chbxEnModuleGroup);
            this.gupBoxModuleGroup.Location = new System.Drawing.Point(4, 386);
            this.gupBoxModuleGroup.Name = "gupBoxModuleGroup";
            this.gupBoxModuleGroup.Size = new System.Drawing.Size(360, 90);
            this.gupBoxModuleGroup.TabIndex = 24;
            this.gupBoxModuleGroup.TabStop = false;
            this.gupBoxModuleGroup.Text = "Module Group Setting";
            // 
            // btnSetModuleGroup
            // 
            this.btnSetModuleGroup.Location = new System.Drawing.Point(278, 16);
            this.btnSetModuleGroup.Name = "btnSetModuleGroup";
            this.btnSetModuleGroup.Size = new System.Drawing.Size(75, 23);
            this.btnSetModuleGroup.TabIndex = 64;
            this.btnSetModuleGroup.Text = "Apply";
            this.btnSetModuleGroup.UseVisualStyleBackColor = true;
            this.btnSetModuleGroup.Click += new System.EventHandler(this.btnSetModuleGroup_Click);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(104, 65);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(156, 14);
            this.label18.TabIndex = 63;
            this.label18.Text = "you will get Modbus Exception.";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(5, 48);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(236, 14);
            this.label17.TabIndex = 62;
            this.label17.Text = "The \"Enable\" mean: When some IO module fail , ";
            // 
            // chbxEnModuleGroup
            // 
            this.chbxEnModuleGroup.AutoSize = true;
            this.chbxEnModuleGroup.Location = new System.Drawing.Point(5, 20);
            this.chbxEnModuleGroup.Name = "chbxEnModuleGroup";
            this.chbxEnModuleGroup.Size = new System.Drawing.Size(128, 18);
            this.chbxEnModuleGroup.TabIndex = 2;
            this.chbxEnModuleGroup.Text = "Enable Module Group";
            this.chbxEnModuleGroup.UseVisualStyleBackColor = true;
            // 
            // gupBoxFSV
            // 
            this.gupBoxFSV.Controls.Add(this.btnSetCommFSV);
            this.gupBoxFSV.Controls.Add(this.txtCommFSVtimeout);
            this.gupBoxFSV.Controls.Add(this.label16);
            this.gupBoxFSV.Controls.Add(this.chbxEnCommFSV);
            this.gupBoxFSV.Location = new System.Drawing.Point(3, 302);
            this.gupBoxFSV.Name = "gupBoxFSV";
            this.gupBoxFSV.Size = new System.Drawing.Size(361, 77);
            this.gupBoxFSV.TabIndex = 23;
            this.gupBoxFSV.TabStop = false;
            this.gupBoxFSV.Text = "Fail Safe Value Setting";
            // 
            // btnSetCommFSV
            // 
            this.btnSetCommFSV.Location = new System.Drawing.Point(279, 15);
            this.btnSetCommFSV.Name = "btnSetCommFSV";
            this.btnSetCommFSV.Size = new System.Drawing.Size(75, 23);
            this.btnSetCommFSV.TabIndex = 4;
            this.btnSetCommFSV.Text = "Apply";
            this.btnSetCommFSV.UseVisualStyleBackColor = true;
            this.btnSetCommFSV.Click += new System.EventHandler(this.btnSetCommFSV_Click);
            // 
            // txtCommFSVtimeout
            // 
            this.txtCommFSVtimeout.Enabled = false;
            this.txtCommFSVtimeout.Location = new System.Drawing.Point(148, 47);
            this.txtCommFSVtimeout.MaxLength = 5;
            this.txtCommFSVtimeout.Name = "txtCommFSVtimeout";
            this.txtCommFSVtimeout.Size = new System.Drawing.Size(125, 20);
            this.txtCommFSVtimeout.TabIndex = 3;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(6, 50);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(67, 14);
            this.label16.TabIndex = 2;
            this.label16.Text = "Timout (sec)";
            // 
            // chbxEnCommFSV
            // 
            this.chbxEnCommFSV.AutoSize = true;
            this.chbxEnCommFSV.Location = new System.Drawing.Point(6, 22);
            this.chbxEnCommFSV.Name = "chbxEnCommFSV";
            this.chbxEnCommFSV.Size = new System.Drawing.Size(160, 18);
            this.chbxEnCommFSV.TabIndex = 1;
            this.chbxEnCommFSV.Text = "Enable Communication FSV ";
            this.chbxEnCommFSV.UseVisualStyleBackColor = true;
            this.chbxEnCommFSV.CheckedChanged += new System.EventHandler(this.chbxEnCommFSV_CheckedChanged);
            // 
            // gbxPwd
            // 
            this.gbxPwd.Controls.Add(this.btnRstpass);
            this.gbxPwd.Controls.Add(this.btnApplyChangePass);
            this.gbxPwd.Controls.Add(this.label3);
            this.gbxPwd.Controls.Add(this.label2);
            this.gbxPwd.Controls.Add(this.label1);
            this.gbxPwd.Controls.Add(this.txtVerifypass);
            this.gbxPwd.Controls.Add(this.txtNewpass);
            this.gbxPwd.Controls.Add(this.txtOldpass);
            this.gbxPwd.Location = new System.Drawing.Point(3, 196);
            this.gbxPwd.Name = "gbxPwd";
            this.gbxPwd.Size = new System.Drawing.Size(361, 100);
            this.gbxPwd.TabIndex = 21;
            this.gbxPwd.TabStop = false;
            this.gbxPwd.Text = "Password";
            // 
            // btnRstpass
            // 
            this.btnRstpass.Location = new System.Drawing.Point(279, 69);
            this.btnRstpass.Name = "btnRstpass";
            this.btnRstpass.Size = new System.Drawing.Size(75, 23);
            this.btnRstpass.TabIndex = 10;
            this.btnRstpass.Text = "Reset";
            this.btnRstpass.UseVisualStyleBackColor = true;
            this.btnRstpass.Click += new System.EventHandler(this.btnRstpass_Click);
            // 
            // btnApplyChangePass
            // 
            this.btnApplyChangePass.Location = new System.Drawing.Point(279, 42);
            this.btnApplyChangePass.Name = "btnApplyChangePass";
            this.btnApplyChangePass.Size = new System.Drawing.Size(75, 23);
            this.btnApplyChangePass.TabIndex = 9;
            this.btnApplyChangePass.Text = "Change";
            this.btnApplyChangePass.UseVisualStyleBackColor = true;
            this.btnApplyChangePass.Click += new System.EventHandler(this.btnApplyChangePass_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(8, 74);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(89, 14);
            this.label3.TabIndex = 1;
            this.label3.Text = "Verify password";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 46);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(83, 14);
            this.label2.TabIndex = 1;
            this.label2.Text = "New password";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(76, 14);
            this.label1.TabIndex = 1;
            this.label1.Text = "Old password";
            // 
            // txtVerifypass
            // 
            this.txtVerifypass.Location = new System.Drawing.Point(145, 71);
            this.txtVerifypass.MaxLength = 8;
            this.txtVerifypass.Name = "txtVerifypass";
            this.txtVerifypass.PasswordChar = '*';
            this.txtVerifypass.Size = new System.Drawing.Size(128, 20);
            this.txtVerifypass.TabIndex = 8;
            // 
            // txtNewpass
            // 
            this.txtNewpass.Location = new System.Drawing.Point(145, 43);
            this.txtNewpass.MaxLength = 8;
            this.txtNewpass.Name = "txtNewpass";
            this.txtNewpass.PasswordChar = '*';
            this.txtNewpass.Size = new System.Drawing.Size(128, 20);
            this.txtNewpass.TabIndex = 7;
            // 
            // txtOldpass
            // 
            this.txtOldpass.Location = new System.Drawing.Point(145, 15);
            this.txtOldpass.MaxLength = 8;
            this.txtOldpass.Name = "txtOldpass";
            this.txtOldpass.PasswordChar = '*';
            this.txtOldpass.Size = new System.Drawing.Size(128, 20);
            this.txtOldpass.TabIndex = 6;
            // 
            // gbxNetwork
            // 
            this.gbxNetwork.Controls.Add(this.label15);
            this.gbxNetwork.Controls.Add(this.label14);
            this.gbxNetwork.Controls.Add(this.numHostIdle);
            this.gbxNetwork.Controls.Add(this.label9);
            this.gbxNetwork.Controls.Add(this.label8);
            this.gbxNetwork.Controls.Add(this.label4);
            this.gbxNetwork.Controls.Add(this.label5);
            this.gbxNetwork.Controls.Add(this.label6);
            this.gbxNetwork.Controls.Add(this.label7);
            this.gbxNetwork.Controls.Add(this.txtMacAddress);
            this.gbxNetwork.Controls.Add(this.txtIPAddress);
            this.gbxNetwork.Controls.Add(this.txtSubnetAddress);
            this.gbxNetwork.Controls.Add(this.txtDefaultGateway);
            this.gbxNetwork.Controls.Add(this.btnApplyNetwork);
            this.gbxNetwork.Location = new System.Drawing.Point(3, 3);
            this.gbxNetwork.Name = "gbxNetwork";
            this.gbxNetwork.Size = new System.Drawing.Size(361, 187);
            this.gbxNetwork.TabIndex = 20;
            this.gbxNetwork.TabStop = false;
            this.gbxNetwork.Text = "Network";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(57, 168);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(204, 14);
            this.label15.TabIndex = 62;
            this.label15.Text = "Please make sure the value is applicable.";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(9, 151);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(255, 14);
            this.label14.TabIndex = 61;
            this.label14.Text = "Warning: The \"Host Idle\" will affect TCP connection.";
            // 
            // numHostIdle
            // 
            this.numHostIdle.Location = new System.Drawing.Point(145, 122);
            this.numHostIdle.Maximum = new decimal(new int[] {
            32768,
            0,
            0,
            0});
            this.numHostIdle.Name = "numHostIdle";
            this.numHostIdle.Size = new System.Drawing.Size(75, 20);
            this.numHostIdle.TabIndex = 4;
            this.numHostIdle.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.StreamSendingInterval_KeyPress);
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(220, 127);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(59, 17);
            this.label9.TabIndex = 60;
            this.label9.Text = "( Second )";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(9, 127);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(105, 14);
            this.label8.TabIndex = 58;
            this.label8.Text = "Host Idle (Min: 5sec)";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(9, 21);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(74, 14);
            this.label4.TabIndex = 56;
            this.label4.Text = "MAC Address";
            this.label4.DoubleClick += new System.EventHandler(this.label4_DoubleClick);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(9, 48);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(59, 14);
            this.label5.TabIndex = 55;
            this.label5.Text = "IP Address";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(9, 75);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(69, 14);
            this.label6.TabIndex = 54;
            this.label6.Text = "Subnet Mask";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(9, 100);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(89, 14);
            this.label7.TabIndex = 53;
            this.label7.Text = "Default Gateway";
            // 
            // txtMacAddress
            // 
            this.txtMacAddress.Location = new System.Drawing.Point(145, 16);
            this.txtMacAddress.Name = "txtMacAddress";
            this.txtMacAddress.ReadOnly = true;
            this.txtMacAddress.Size = new System.Drawing.Size(128, 20);
            this.txtMacAddress.TabIndex = 0;
            // 
            // txtIPAddress
            // 
            this.txtIPAddress.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtIPAddress.Location = new System.Drawing.Point(145, 44);
            this.txtIPAddress.Name = "txtIPAddress";
            this.txtIPAddress.Size = new System.Drawing.Size(128, 20);
            this.txtIPAddress.TabIndex = 1;
            this.txtIPAddress.ToolTipText = "";
            // 
            // txtSubnetAddress
            // 
            this.txtSubnetAddress.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSubnetAddress.Location = new System.Drawing.Point(145, 70);
            this.txtSubnetAddress.Name = "txtSubnetAddress";
            this.txtSubnetAddress.Size = new System.Drawing.Size(128, 20);
            this.txtSubnetAddress.TabIndex = 2;
            this.txtSubnetAddress.ToolTipText = "";
            // 
            // txtDefaultGateway
            // 
            this.txtDefaultGateway.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDefaultGateway.Location = new System.Drawing.Point(145, 96);
            this.txtDefaultGateway.Name = "txtDefaultGateway";
            this.txtDefaultGateway.Size = new System.Drawing.Size(128, 20);
            this.txtDefaultGateway.TabIndex = 3;
            this.txtDefaultGateway.ToolTipText = "";
            // 
            // btnApplyNetwork
            // 
            this.btnApplyNetwork.Location = new System.Drawing.Point(279, 121);
            this.btnApplyNetwork.Name = "btnApplyNetwork";
            this.btnApplyNetwork.Size = new System.Drawing.Size(75, 23);
            this.btnApplyNetwork.TabIndex = 5;
            this.btnApplyNetwork.Text = "Apply";
            this.btnApplyNetwork.Click += new System.EventHandler(this.btnApplyNetwork_Click);
            // 
            // tabAddressSetting
            // 
            this.tabAddressSetting.Controls.Add(this.modbusAddressSetting);
            this.tabAddressSetting.Location = new System.Drawing.Point(4, 22);
            this.tabAddressSetting.Name = "tabAddressSetting";
            this.tabAddressSetting.Padding = new System.Windows.Forms.Padding(3);
            this.tabAddressSetting.Size = new System.Drawing.Size(590, 587);
            this.tabAddressSetting.TabIndex = 2;
            this.tabAddressSetting.Text = "Modbus Address Setting";
            this.tabAddressSetting.UseVisualStyleBackColor = true;
            // 
            // modbusAddressSetting
            // 
            this.modbusAddressSetting.AutoSize = true;
            this.modbusAddressSetting.Location = new System.Drawing.Point(0, 0);
            this.modbusAddressSetting.Name = "modbusAddressSetting";
            this.modbusAddressSetting.Size = new System.Drawing.Size(611, 587);
            this.modbusAddressSetting.TabIndex = 1;
            this.modbusAddressSetting.ApplyAddressSettingClick += new ModbusAddressSetting.EventHandler_ApplyAddressSettingClick(this.modbusAddressSetting_ApplyAddressSettingClick);
            this.modbusAddressSetting.AutoScanClick += new ModbusAddressSetting.EventHandler_AutoScanClick(this.modbusAddressSetting_AutoScanClick);
            this.modbusAddressSetting.AutoSetto4XClick += new ModbusAddressSetting.EventHandler_AutoSetto4XClick(this.modbusAddressSetting_AutoSetto4XClick);
            this.modbusAddressSetting.SaveClick += new ModbusAddressSetting.EventHandler_SaveClick(this.modbusAddressSetting_SaveClick);
            this.modbusAddressSetting.LoadClick += new ModbusAddressSetting.EventHandler_LoadClick(this.modbusAddressSetting_LoadClick);
            this.modbusAddressSetting.ModbusAddressSettingLoad += new ModbusAddressSetting.EventHandler_ModbusAddressSetting_Load(this.modbusAddressSetting_ModbusAddressSettingLoad);
            this.modbusAddressSetting.RadioBtnFixedClick += new ModbusAddressSetting.EventHandler_RadioBtnFixedClick(this.modbusAddressSetting_RadioBtnFixedClick);
            this.modbusAddressSetting.RadioBtnFlexClick += new ModbusAddressSetting.EventHandler_RadioBtnFlexClick(this.modbusAddressSetting_RadioBtnFlexClick);
            // 
            // tabStream
            // 
            this.tabStream.Controls.Add(this.gbxHosttoRecData);
            this.tabStream.Controls.Add(this.gbxSendingInterval);
            this.tabStream.Controls.Add(this.gbxStreamingPortSetting);
            this.tabStream.Location = new System.Drawing.Point(4, 22);
            this.tabStream.Name = "tabStream";
            this.tabStream.Padding = new System.Windows.Forms.Padding(3);
            this.tabStream.Size = new System.Drawing.Size(590, 587);
            this.tabStream.TabIndex = 3;
            this.tabStream.Text = "Data Stream";
            this.tabStream.UseVisualStyleBackColor = true;
            // 
            // gbxHosttoRecData
            // 
            this.gbxHosttoRecData.Controls.Add(this.chkboxIP0);
            this.gbxHosttoRecData.Controls.Add(this.chkboxIP7);
            this.gbxHosttoRecData.Controls.Add(this.chkboxIP6);
            this.gbxHosttoRecData.Controls.Add(this.chkboxIP5);
            this.gbxHosttoRecData.Controls.Add(this.chkboxIP4);
            this.gbxHosttoRecData.Controls.Add(this.chkboxIP3);
            this.gbxHosttoRecData.Controls.Add(this.chkboxIP2);
            this.gbxHosttoRecData.Controls.Add(this.chkboxIP1);
            this.gbxHosttoRecData.Controls.Add(this.btnApplyHosttoRecData);
            this.gbxHosttoRecData.Controls.Add(this.ipHost7);
            this.gbxHosttoRecData.Controls.Add(this.ipHost6);
            this.gbxHosttoRecData.Controls.Add(this.ipHost5);
            this.gbxHosttoRecData.Controls.Add(this.ipHost4);
            this.gbxHosttoRecData.Controls.Add(this.ipHost3);
            this.gbxHosttoRecData.Controls.Add(this.ipHost2);
            this.gbxHosttoRecData.Controls.Add(this.ipHost1);
            this.gbxHosttoRecData.Controls.Add(this.ipHost0);
            this.gbxHosttoRecData.Location = new System.Drawing.Point(6, 108);
            this.gbxHosttoRecData.Name = "gbxHosttoRecData";
            this.gbxHosttoRecData.Size = new System.Drawing.Size(433, 260);
            this.gbxHosttoRecData.TabIndex = 27;
            this.gbxHosttoRecData.TabStop = false;
            this.gbxHosttoRecData.Text = "Hosts to receive data";
            // 
            // chkboxIP0
            // 
            this.chkboxIP0.Location = new System.Drawing.Point(16, 18);
            this.chkboxIP0.Name = "chkboxIP0";
            this.chkboxIP0.Size = new System.Drawing.Size(40, 24);
            this.chkboxIP0.TabIndex = 7;
            this.chkboxIP0.Text = "0.";
            // 
            // chkboxIP7
            // 
            this.chkboxIP7.Location = new System.Drawing.Point(16, 228);
            this.chkboxIP7.Name = "chkboxIP7";
            this.chkboxIP7.Size = new System.Drawing.Size(40, 24);
            this.chkboxIP7.TabIndex = 21;
            this.chkboxIP7.Text = "7.";
            // 
            // chkboxIP6
            // 
            this.chkboxIP6.Location = new System.Drawing.Point(16, 198);
            this.chkboxIP6.Name = "chkboxIP6";
            this.chkboxIP6.Size = new System.Drawing.Size(40, 24);
            this.chkboxIP6.TabIndex = 19;
            this.chkboxIP6.Text = "6.";
            // 
            // chkboxIP5
            // 
            this.chkboxIP5.Location = new System.Drawing.Point(16, 168);
            this.chkboxIP5.Name = "chkboxIP5";
            this.chkboxIP5.Size = new System.Drawing.Size(40, 24);
            this.chkboxIP5.TabIndex = 17;
            this.chkboxIP5.Text = "5.";
            // 
            // chkboxIP4
            // 
            this.chkboxIP4.Location = new System.Drawing.Point(16, 138);
            this.chkboxIP4.Name = "chkboxIP4";
            this.chkboxIP4.Size = new System.Drawing.Size(40, 24);
            this.chkboxIP4.TabIndex = 15;
            this.chkboxIP4.Text = "4.";
            // 
            // chkboxIP3
            // 
            this.chkboxIP3.Location = new System.Drawing.Point(16, 108);
            this.chkboxIP3.Name = "chkboxIP3";
            this.chkboxIP3.Size = new System.Drawing.Size(40, 24);
            this.chkboxIP3.TabIndex = 13;
            this.chkboxIP3.Text = "3.";
            // 
            // chkboxIP2
            // 
            this.chkboxIP2.Location = new System.Drawing.Point(16, 78);
            this.chkboxIP2.Name = "chkboxIP2";
            this.chkboxIP2.Size = new System.Drawing.Size(40, 24);
            this.chkboxIP2.TabIndex = 11;
            this.chkboxIP2.Text = "2.";
            // 
            // chkboxIP1
            // 
            this.chkboxIP1.Location = new System.Drawing.Point(16, 48);
            this.chkboxIP1.Name = "chkboxIP1";
            this.chkboxIP1.Size = new System.Drawing.Size(40, 24);
            this.chkboxIP1.TabIndex = 9;
            this.chkboxIP1.Text = "1.";
            // 
            // btnApplyHosttoRecData
            // 
            this.btnApplyHosttoRecData.Location = new System.Drawing.Point(346, 230);
            this.btnApplyHosttoRecData.Name = "btnApplyHosttoRecData";
            this.btnApplyHosttoRecData.Size = new System.Drawing.Size(77, 22);
            this.btnApplyHosttoRecData.TabIndex = 23;
            this.btnApplyHosttoRecData.Text = "Apply";
            this.btnApplyHosttoRecData.UseVisualStyleBackColor = true;
            this.btnApplyHosttoRecData.Click += new System.EventHandler(this.btnApplyHosttoRecData_Click);
            // 
            // ipHost7
            // 
            this.ipHost7.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ipHost7.Location = new System.Drawing.Point(69, 228);
            this.ipHost7.Name = "ipHost7";
            this.ipHost7.Size = new System.Drawing.Size(128, 20);
            this.ipHost7.TabIndex = 22;
            this.ipHost7.ToolTipText = "";
            // 
            // ipHost6
            // 
            this.ipHost6.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ipHost6.Location = new System.Drawing.Point(69, 198);
            this.ipHost6.Name = "ipHost6";
            this.ipHost6.Size = new System.Drawing.Size(128, 20);
            this.ipHost6.TabIndex = 20;
            this.ipHost6.ToolTipText = "";
            // 
            // ipHost5
            // 
            this.ipHost5.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ipHost5.Location = new System.Drawing.Point(69, 168);
            this.ipHost5.Name = "ipHost5";
            this.ipHost5.Size = new System.Drawing.Size(128, 20);
            this.ipHost5.TabIndex = 18;
            this.ipHost5.ToolTipText = "";
            // 
            // ipHost4
            // 
            this.ipHost4.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ipHost4.Location = new System.Drawing.Point(69, 138);
            this.ipHost4.Name = "ipHost4";
            this.ipHost4.Size = new System.Drawing.Size(128, 20);
            this.ipHost4.TabIndex = 16;
            this.ipHost4.ToolTipText = "";
            // 
            // ipHost3
            // 
            this.ipHost3.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ipHost3.Location = new System.Drawing.Point(69, 108);
            this.ipHost3.Name = "ipHost3";
            this.ipHost3.Size = new System.Drawing.Size(128, 20);
            this.ipHost3.TabIndex = 14;
            this.ipHost3.ToolTipText = "";
            // 
            // ipHost2
            // 
            this.ipHost2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ipHost2.Location = new System.Drawing.Point(69, 78);
            this.ipHost2.Name = "ipHost2";
            this.ipHost2.Size = new System.Drawing.Size(128, 20);
            this.ipHost2.TabIndex = 12;
            this.ipHost2.ToolTipText = "";
            // 
            // ipHost1
            // 
            this.ipHost1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ipHost1.Location = new System.Drawing.Point(69, 48);
            this.ipHost1.Name = "ipHost1";
            this.ipHost1.Size = new System.Drawing.Size(128, 20);
            this.ipHost1.TabIndex = 10;
            this.ipHost1.ToolTipText = "";
            // 
            // ipHost0
            // 
            this.ipHost0.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ipHost0.Location = new System.Drawing.Point(69, 18);
            this.ipHost0.Name = "ipHost0";
            this.ipHost0.Size = new System.Drawing.Size(128, 20);
            this.ipHost0.TabIndex = 8;
            this.ipHost0.ToolTipText = "";
            // 
            // gbxSendingInterval
            // 
            this.gbxSendingInterval.Controls.Add(this.label13);
            this.gbxSendingInterval.Controls.Add(this.txtSendingmS);
            this.gbxSendingInterval.Controls.Add(this.label12);
            this.gbxSendingInterval.Controls.Add(this.txtSendingMin);
            this.gbxSendingInterval.Controls.Add(this.label11);
            this.gbxSendingInterval.Controls.Add(this.txtSendingHour);
            this.gbxSendingInterval.Controls.Add(this.label10);
            this.gbxSendingInterval.Controls.Add(this.txtSendingSec);
            this.gbxSendingInterval.Controls.Add(this.btnApplySendingInterval);
            this.gbxSendingInterval.Location = new System.Drawing.Point(6, 57);
            this.gbxSendingInterval.Name = "gbxSendingInterval";
            this.gbxSendingInterval.Size = new System.Drawing.Size(433, 45);
            this.gbxSendingInterval.TabIndex = 16;
            this.gbxSendingInterval.TabStop = false;
            this.gbxSendingInterval.Text = "Sending Interval (50ms ~ 10 hours)";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(245, 20);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(59, 14);
            this.label13.TabIndex = 16;
            this.label13.Text = "Millisecond";
            // 
            // txtSendingmS
            // 
            this.txtSendingmS.Location = new System.Drawing.Point(310, 15);
            this.txtSendingmS.MaxLength = 3;
            this.txtSendingmS.Name = "txtSendingmS";
            this.txtSendingmS.Size = new System.Drawing.Size(30, 20);
            this.txtSendingmS.TabIndex = 5;
            this.txtSendingmS.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.IntegerBox_KeyPress);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(164, 20);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(44, 14);
            this.label12.TabIndex = 14;
            this.label12.Text = "Second";
            // 
            // txtSendingMin
            // 
            this.txtSendingMin.Location = new System.Drawing.Point(128, 15);
            this.txtSendingMin.MaxLength = 2;
            this.txtSendingMin.Name = "txtSendingMin";
            this.txtSendingMin.Size = new System.Drawing.Size(30, 20);
            this.txtSendingMin.TabIndex = 3;
            this.txtSendingMin.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.IntegerBox_KeyPress);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(83, 20);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(44, 14);
            this.label11.TabIndex = 12;
            this.label11.Text = "Minutes";
            // 
            // txtSendingHour
            // 
            this.txtSendingHour.Location = new System.Drawing.Point(47, 15);
            this.txtSendingHour.MaxLength = 2;
            this.txtSendingHour.Name = "txtSendingHour";
            this.txtSendingHour.Size = new System.Drawing.Size(30, 20);
            this.txtSendingHour.TabIndex = 2;
            this.txtSendingHour.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.IntegerBox_KeyPress);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(8, 20);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(36, 14);
            this.label10.TabIndex = 10;
            this.label10.Text = "Hours";
            // 
            // txtSendingSec
            // 
            this.txtSendingSec.Location = new System.Drawing.Point(209, 15);
            this.txtSendingSec.MaxLength = 2;
            this.txtSendingSec.Name = "txtSendingSec";
            this.txtSendingSec.Size = new System.Drawing.Size(30, 20);
            this.txtSendingSec.TabIndex = 4;
            this.txtSendingSec.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.IntegerBox_KeyPress);
            // 
            // btnApplySendingInterval
            // 
            this.btnApplySendingInterval.Location = new System.Drawing.Point(346, 15);
            this.btnApplySendingInterval.Name = "btnApplySendingInterval";
            this.btnApplySendingInterval.Size = new System.Drawing.Size(77, 22);
            this.btnApplySendingInterval.TabIndex = 6;
            this.btnApplySendingInterval.Text = "Apply";
            this.btnApplySendingInterval.UseVisualStyleBackColor = true;
            this.btnApplySendingInterval.Click += new System.EventHandler(this.btnApplySendingInterval_Click);
            // 
            // gbxStreamingPortSetting
            // 
            this.gbxStreamingPortSetting.Controls.Add(this.btnApplyDatastreamPort);
            this.gbxStreamingPortSetting.Controls.Add(this.labDatastreamPort);
            this.gbxStreamingPortSetting.Controls.Add(this.txtDatastreamPort);
            this.gbxStreamingPortSetting.Location = new System.Drawing.Point(6, 6);
            this.gbxStreamingPortSetting.Name = "gbxStreamingPortSetting";
            this.gbxStreamingPortSetting.Size = new System.Drawing.Size(433, 45);
            this.gbxStreamingPortSetting.TabIndex = 15;
            this.gbxStreamingPortSetting.TabStop = false;
            this.gbxStreamingPortSetting.Text = "Data Streaming Port Setting";
            // 
            // btnApplyDatastreamPort
            // 
            this.btnApplyDatastreamPort.Location = new System.Drawing.Point(346, 15);
            this.btnApplyDatastreamPort.Name = "btnApplyDatastreamPort";
            this.btnApplyDatastreamPort.Size = new System.Drawing.Size(77, 22);
            this.btnApplyDatastreamPort.TabIndex = 1;
            this.btnApplyDatastreamPort.Text = "Apply";
            this.btnApplyDatastreamPort.UseVisualStyleBackColor = true;
            this.btnApplyDatastreamPort.Click += new System.EventHandler(this.btnApplyDatastreamPort_Click);
            // 
            // labDatastreamPort
            // 
            this.labDatastreamPort.AutoSize = true;
            this.labDatastreamPort.Location = new System.Drawing.Point(8, 20);
            this.labDatastreamPort.Name = "labDatastreamPort";
            this.labDatastreamPort.Size = new System.Drawing.Size(162, 14);
            this.labDatastreamPort.TabIndex = 0;
            this.labDatastreamPort.Text = "Datastream Port (Default : 5168)";
            // 
            // txtDatastreamPort
            // 
            this.txtDatastreamPort.Location = new System.Drawing.Point(180, 15);
            this.txtDatastreamPort.MaxLength = 5;
            this.txtDatastreamPort.Name = "txtDatastreamPort";
            this.txtDatastreamPort.Size = new System.Drawing.Size(49, 20);
            this.txtDatastreamPort.TabIndex = 0;
            this.txtDatastreamPort.Text = "5168";
            this.txtDatastreamPort.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.IntegerBox_KeyPress);
            // 
            // tabAlarm
            // 
            this.tabAlarm.Controls.Add(this.gbxAlarmSetting);
            this.tabAlarm.Location = new System.Drawing.Point(4, 22);
            this.tabAlarm.Name = "tabAlarm";
            this.tabAlarm.Padding = new System.Windows.Forms.Padding(3);
            this.tabAlarm.Size = new System.Drawing.Size(590, 587);
            this.tabAlarm.TabIndex = 4;
            this.tabAlarm.Text = "Alarm";
            this.tabAlarm.UseVisualStyleBackColor = true;
            // 
            // gbxAlarmSetting
            // 
            this.gbxAlarmSetting.Controls.Add(this.gvAlarmTable);
            this.gbxAlarmSetting.Controls.Add(this.btnApplyAlarm);
            this.gbxAlarmSetting.Location = new System.Drawing.Point(0, 3);
            this.gbxAlarmSetting.Name = "gbxAlarmSetting";
            this.gbxAlarmSetting.Size = new System.Drawing.Size(587, 515);
            this.gbxAlarmSetting.TabIndex = 2;
            this.gbxAlarmSetting.TabStop = false;
            this.gbxAlarmSetting.Text = "Alarm Setting";
            // 
            // gvAlarmTable
            // 
            this.gvAlarmTable.AllowUserToAddRows = false;
            this.gvAlarmTable.AllowUserToDeleteRows = false;
            this.gvAlarmTable.AllowUserToResizeColumns = false;
            this.gvAlarmTable.AllowUserToResizeRows = false;
            this.gvAlarmTable.BackgroundColor = System.Drawing.SystemColors.ControlLightLight;
            this.gvAlarmTable.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gvAlarmTable.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colEnabled,
            this.colIdx,
            this.colStatus,
            this.colAlarmType,
            this.colMapSlot,
            this.colMapCh,
            this.colLimitValue,
            this.colTargetSlot,
            this.colTargetCh,
            this.colTargetOutput});
            this.gvAlarmTable.Location = new System.Drawing.Point(3, 16);
            this.gvAlarmTable.MultiSelect = false;
            this.gvAlarmTable.Name = "gvAlarmTable";
            this.gvAlarmTable.RowHeadersVisible = false;
            this.gvAlarmTable.RowTemplate.Height = 24;
            this.gvAlarmTable.Size = new System.Drawing.Size(581, 410);
            this.gvAlarmTable.TabIndex = 2;
            this.gvAlarmTable.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gvAlarmTable_CellDoubleClick);
            this.gvAlarmTable.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.gvAlarmTable_CellEndEdit);
            this.gvAlarmTable.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.gvAlarmTable_CellMouseEnter);
            this.gvAlarmTable.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.gvAlarmTable_EditingControlShowing);
            // 
            // colEnabled
            // 
            this.colEnabled.HeaderText = "";
            this.colEnabled.Name = "colEnabled";
            this.colEnabled.Width = 20;
            // 
            // colIdx
            // 
            this.colIdx.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colIdx.HeaderText = "Idx";
            this.colIdx.Name = "colIdx";
            this.colIdx.ReadOnly = true;
            this.colIdx.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colIdx.Width = 25;
            // 
            // colStatus
            // 
            this.colStatus.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colStatus.HeaderText = "Status";
            this.colStatus.Name = "colStatus";
            this.colStatus.ReadOnly = true;
            this.colStatus.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colStatus.Width = 40;
            // 
            // colAlarmType
            // 
            this.colAlarmType.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colAlarmType.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.ComboBox;
            this.colAlarmType.HeaderText = "AlarmType";
            this.colAlarmType.Name = "colAlarmType";
            this.colAlarmType.Width = 65;
            // 
            // colMapSlot
            // 
            this.colMapSlot.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colMapSlot.HeaderText = "MapSlot";
            this.colMapSlot.Name = "colMapSlot";
            this.colMapSlot.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colMapSlot.Width = 110;
            // 
            // colMapCh
            // 
            this.colMapCh.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colMapCh.HeaderText = "MapCh";
            this.colMapCh.Name = "colMapCh";
            this.colMapCh.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colMapCh.Width = 54;
            // 
            // colLimitValue
            // 
            this.colLimitValue.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colLimitValue.HeaderText = "LimitVal";
            this.colLimitValue.MaxInputLength = 10;
            this.colLimitValue.Name = "colLimitValue";
            this.colLimitValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colLimitValue.Width = 50;
            // 
            // colTargetSlot
            // 
            this.colTargetSlot.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colTargetSlot.HeaderText = "OutSlot";
            this.colTargetSlot.Name = "colTargetSlot";
            this.colTargetSlot.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colTargetSlot.Width = 110;
            // 
            // colTargetCh
            // 
            this.colTargetCh.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colTargetCh.HeaderText = "OutCh";
            this.colTargetCh.Name = "colTargetCh";
            this.colTargetCh.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colTargetCh.Width = 54;
            // 
            // colTargetOutput
            // 
            this.colTargetOutput.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colTargetOutput.HeaderText = "OutVal";
            this.colTargetOutput.MaxInputLength = 10;
            this.colTargetOutput.Name = "colTargetOutput";
            this.colTargetOutput.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colTargetOutput.Width = 50;
            // 
            // btnApplyAlarm
            // 
            this.btnApplyAlarm.Location = new System.Drawing.Point(506, 432);
            this.btnApplyAlarm.Name = "btnApplyAlarm";
            this.btnApplyAlarm.Size = new System.Drawing.Size(75, 23);
            this.btnApplyAlarm.TabIndex = 1;
            this.btnApplyAlarm.Text = "Apply";
            this.btnApplyAlarm.UseVisualStyleBackColor = true;
            this.btnApplyAlarm.Click += new System.EventHandler(this.btnApplyAlarm_Click);
            // 
            // tabSerial
            // 
            this.tabSerial.Controls.Add(this.tableLayoutPanel1);
            this.tabSerial.Location = new System.Drawing.Point(4, 22);
            this.tabSerial.Name = "tabSerial";
            this.tabSerial.Size = new System.Drawing.Size(590, 587);
            this.tabSerial.TabIndex = 5;
            this.tabSerial.Text = "Serial";
            this.tabSerial.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 505F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.gbxComTcpPortSetting, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel1, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 445F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(590, 587);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // gbxComTcpPortSetting
            // 
            this.gbxComTcpPortSetting.Controls.Add(this.gvSerialComPortTable);
            this.gbxComTcpPortSetting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbxComTcpPortSetting.Location = new System.Drawing.Point(3, 3);
            this.gbxComTcpPortSetting.Name = "gbxComTcpPortSetting";
            this.gbxComTcpPortSetting.Size = new System.Drawing.Size(499, 439);
            this.gbxComTcpPortSetting.TabIndex = 0;
            this.gbxComTcpPortSetting.TabStop = false;
            this.gbxComTcpPortSetting.Text = "TCP Port Setting : ";
            // 
            // gvSerialComPortTable
            // 
            this.gvSerialComPortTable.AllowUserToAddRows = false;
            this.gvSerialComPortTable.AllowUserToDeleteRows = false;
            this.gvSerialComPortTable.AllowUserToResizeColumns = false;
            this.gvSerialComPortTable.AllowUserToResizeRows = false;
            this.gvSerialComPortTable.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gvSerialComPortTable.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmSlotId,
            this.clmModuleName,
            this.clmComPortNum,
            this.clmTcpPort});
            this.gvSerialComPortTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gvSerialComPortTable.Location = new System.Drawing.Point(3, 16);
            this.gvSerialComPortTable.Name = "gvSerialComPortTable";
            this.gvSerialComPortTable.RowTemplate.Height = 24;
            this.gvSerialComPortTable.Size = new System.Drawing.Size(493, 420);
            this.gvSerialComPortTable.TabIndex = 0;
            this.gvSerialComPortTable.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.gvSerialComPortTable_EditingControlShowing);
            // 
            // clmSlotId
            // 
            this.clmSlotId.FillWeight = 60F;
            this.clmSlotId.HeaderText = "Switch ID";
            this.clmSlotId.Name = "clmSlotId";
            this.clmSlotId.ReadOnly = true;
            this.clmSlotId.Width = 60;
            // 
            // clmModuleName
            // 
            this.clmModuleName.FillWeight = 98F;
            this.clmModuleName.HeaderText = "Module Name";
            this.clmModuleName.Name = "clmModuleName";
            this.clmModuleName.ReadOnly = true;
            this.clmModuleName.Width = 98;
            // 
            // clmComPortNum
            // 
            this.clmComPortNum.FillWeight = 78F;
            this.clmComPortNum.HeaderText = "COM Port";
            this.clmComPortNum.Name = "clmComPortNum";
            this.clmComPortNum.ReadOnly = true;
            this.clmComPortNum.Width = 78;
            // 
            // clmTcpPort
            // 
            this.clmTcpPort.FillWeight = 195F;
            this.clmTcpPort.HeaderText = "TCP Port Mapping ( 1026~2000 )";
            this.clmTcpPort.Name = "clmTcpPort";
            this.clmTcpPort.Width = 195;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.flowLayoutPanel1.Controls.Add(this.btnRefreshSerialComPortTcpPortInfo);
            this.flowLayoutPanel1.Controls.Add(this.btnApplySerialComPortTcpPortSetting);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(335, 448);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(167, 64);
            this.flowLayoutPanel1.TabIndex = 1;
            // 
            // btnRefreshSerialComPortTcpPortInfo
            // 
            this.btnRefreshSerialComPortTcpPortInfo.Location = new System.Drawing.Point(3, 3);
            this.btnRefreshSerialComPortTcpPortInfo.Name = "btnRefreshSerialComPortTcpPortInfo";
            this.btnRefreshSerialComPortTcpPortInfo.Size = new System.Drawing.Size(75, 23);
            this.btnRefreshSerialComPortTcpPortInfo.TabIndex = 1;
            this.btnRefreshSerialComPortTcpPortInfo.Text = "Refresh";
            this.btnRefreshSerialComPortTcpPortInfo.UseVisualStyleBackColor = true;
            this.btnRefreshSerialComPortTcpPortInfo.Click += new System.EventHandler(this.btnRefreshSerialComPortTcpPortInfo_Click);
            // 
            // btnApplySerialComPortTcpPortSetting
            // 
            this.btnApplySerialComPortTcpPortSetting.Location = new System.Drawing.Point(84, 3);
            this.btnApplySerialComPortTcpPortSetting.Name = "btnApplySerialComPortTcpPortSetting";
            this.btnApplySerialComPortTcpPortSetting.Size = new System.Drawing.Size(75, 23);
            this.btnApplySerialComPortTcpPortSetting.TabIndex = 0;
            this.btnApplySerialComPortTcpPortSetting.Text = "Apply";
            this.btnApplySerialComPortTcpPortSetting.UseVisualStyleBackColor = true;
            this.btnApplySerialComPortTcpPortSetting.Click += new System.EventHandler(this.btnApplySerialComPortTcpPortSetting_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(161, 103);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 0;
            this.button1.Text = "button1";
            this.button1.UseVisualStyleBackColor = true;
            // 
            // timer
            // 
            this.timer.Interval = 1000;
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // FormApax5070
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(626, 632);
            this.Controls.Add(this.tabControlMain);
            this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormApax5070";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.FormApax5070_Load);
            this.tabControlMain.ResumeLayout(false);
            this.tabInfomation.ResumeLayout(false);
            this.tabSetting.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.gupBoxModuleGroup.ResumeLayout(false);
            this.gupBoxModuleGroup.PerformLayout();
            this.gupBoxFSV.ResumeLayout(false);
            this.gupBoxFSV.PerformLayout();
            this.gbxPwd.ResumeLayout(false);
            this.gbxPwd.PerformLayout();
            this.gbxNetwork.ResumeLayout(false);
            this.gbxNetwork.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numHostIdle)).EndInit();
            this.tabAddressSetting.ResumeLayout(false);
            this.tabAddressSetting.PerformLayout();
            this.tabStream.ResumeLayout(false);
            this.gbxHosttoRecData.ResumeLayout(false);
            this.gbxSendingInterval.ResumeLayout(false);
            this.gbxSendingInterval.PerformLayout();
            this.gbxStreamingPortSetting.ResumeLayout(false);
            this.gbxStreamingPortSetting.PerformLayout();
            this.tabAlarm.ResumeLayout(false);
            this.gbxAlarmSetting.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gvAlarmTable)).EndInit();
            this.tabSerial.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.gbxComTcpPortSetting.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gvSerialComPortTable)).EndInit();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Column positions in gvSerialComPortTable. MapTcpPort_ = 3 must match the index of
        /// clmTcpPort in the designer's column list.
        /// </summary>
        private enum emSerialComPortParameters : int
        {
            SwitchId_ = 0,
            ModuleName_ = 1,
            ComPort_ = 2,
            MapTcpPort_ = 3,
        }
    }
}
