/*
 * FormMain is the main window's partial class, and this part declares its state and builds the
 * window. Its fields hold device connection objects, device lists, child forms that stay null
 * until created, and the tree, menu, tool strip and custom header controls. The constructor
 * creates the controls, caps the window at the screen's working area and maximizes it, and picks
 * the title from an optional JSON settings file. It then reads the user-assigned local port
 * settings, starts a TLS server on a background task and initializes NLog logging. Dispose stops
 * that TLS server, drops the device lists and releases the designer components.
 */
using Advantech.Adam;
using Advantech.AdamForm;
using Advantech.AdamForm.AdamRestfulLib;
using Advantech.BrilatiaForm;
using Advantech.ValvaVia;
using Advantech.ApaxForm;
using Advantech.Cloud;
using Advantech.Common;
using Advantech.IOUserCtl;
using Advantech.OpcUa;
using Advantech.RFID;
using Advantech.Wise;
using Microsoft.Win32;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace AdamNET
{
    // FormMain partial class related with EdgeHub feature
    public partial class FormMain
    {
        //--------------- EdgeHub forms ---------------------
        Advantech.EdgeHub.FormEdgeHubLogin frmEdgeHubLogin = null;
        Advantech.EdgeHub.FormDeviceStatusInOrg formDeviceStatusInOrg = null;

        private Advantech.EdgeHub.Library.EdgeHubLib m_edgeHubLib;
        /// <summary>
        /// Fixed tree node names for the EdgeHub, Ethernet and User Cloud branches; as const
        /// strings they are compiled into each place that uses them.
        /// </summary>
        private const string EdgeHubTreeNodeName = "EdgeHub";
        private const string EthernetTreeNodeName = "Ethernet";
        private const string UserCloudTreeNodeName = "User Cloud";
        /// <summary>
        /// Untyped ArrayList with no initializer, so it is null until assigned and its elements
        /// must be cast when read.
        /// </summary>
        private System.Collections.ArrayList m_edgeHubDeviceInfoList;
    }

    /// <summary>
    /// RfidFrom
    /// </summary>
    public partial class FormMain
    {
        /// <summary>
        /// RFID reader handle, null until a reader is assigned.
        /// </summary>
        RFIDReaderObj m_RfidReader = null;

        FormRfidDesc frmRfidDesc = null;
        FormCFRU5202 frmCfRu5202 = null;
        FormRfidModuleNotSupport frmRfidNotSupport = null;
        FormAdamIO frmRfidAdam41XX = null;

        /// <summary>
        /// Tag list with no initializer; it is null until assigned, so readers must check before
        /// enumerating.
        /// </summary>
        private List<RFIDTagObj> lstTagList;
        FormRfidBatch frmRfidBatch = null;
        /// <summary>
        /// No initializer, so like the other form fields it starts as null.
        /// </summary>
        Advantech.AdamForm.AdamRestfulLib.FormAdamTCPLocalSecure formAdamTCPLocalSecure;

        Advantech.IOUserCtl.FormHtmlFilesPackager frmHtmlFilesPackager = null;

        Advantech.IOUserCtl.FormCheckUpToDate frmUtilityCheckUpToDate = null;

    }


    /// <summary>
    /// FormMain
    /// </summary>
    public partial class FormMain : Form
    {
        /// <summary>
        /// Lower bound used for the main tool strip height.
        /// </summary>
        const int mainToolStripMinHeigh = 38;
        /// <summary>
        /// Upper bound used for the main tool strip height.
        /// </summary>
        const int mainToolStripMaxHeigh = 60;
        /// <summary>
        /// Starts at 1, meaning no scaling factor is applied until it is changed.
        /// </summary>
        float m_Scaling = 1;
        /// <summary>
        /// Created in the constructor before the title is set, because both title branches call it.
        /// </summary>
        Advantech.AdamForm.UtClass m_UTC = null;
        private const string m_DataSetTitle = "AdvAdamNETUtility";
        private Advantech.AdamForm.DisplayMode m_DisplayMode;
        /// <summary>
        /// Display scaling buckets; the numbers are not in scale order (Rate175 = 5 comes after
        /// Rate200 = 4), so comparing values numerically does not rank the scales.
        /// </summary>
        private enum ScalingDPI
        {
            Other = 0,
            Rate100 = 1,
            Rate125 = 2,
            Rate150 = 3,
            Rate200 = 4,
            Rate175 = 5
        }
        /// <summary>
        /// Starts as Other until a scaling rate is chosen.
        /// </summary>
        private ScalingDPI m_ScalingDPI = ScalingDPI.Other;
        DataSet dsUserDfd = null;
        /// <summary>
        /// Firmware major version of the new ADAM-6000 (which stores its e-mail password encrypted): from
        /// it on, the tree opens the new ADAM-6000 pages and Modbus table.
        /// </summary>
        const int m_NewAdam6000FwVer = 5;					// new Adam-6000 (with encrypted email password) .

        #region ..::[ Customized Settings ]::..

        // customized settings data structure
        private UtCustomizedSetting m_customizedSettings = null;

        #endregion

        #region ..::[ Tree Images ]::..

        private System.Windows.Forms.ImageList imageList1;
        public System.Windows.Forms.ImageList imageList2;
        /// <summary>
        /// Designer component container; Dispose releases it only when disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion

        #region ..::[ Window Control ]::..

        /// <summary>
        /// Starts false; nothing in the shown code sets it to true.
        /// </summary>
        bool m_bDataSetChanged = false;
        /// <summary>
        /// Set to false in the constructor.
        /// </summary>
        bool m_bIsSwitchAccessCtlTab;
        /// <summary>
        /// Single-element array whose only slot the constructor sets to string.Empty.
        /// </summary>
        string[] m_szSuperPwd = new string[1];
        #endregion

        #region ..::[ Adam Object Control ]::..

        // ADAM Setting
        AdamControl adamCtl;
        /// <summary>
        /// Array with no initializer, so it is null until assigned.
        /// </summary>
        int[] m_ScanTime_LocalSys;
        DataSet m_dsInfoLocalSys;
        /// <summary>
        /// Set to false in the constructor along with m_bIsLocalSystemAdam.
        /// </summary>
        bool m_bIsApax;
        bool m_bIsLocalSystemAdam;

        #endregion

        #region ..::[ WSN Control ]::..

        // WSN setting
        System.Collections.ArrayList CoorList;
        bool m_bLeftMouseClickOnCoordinator;
        /// <summary>
        /// Starts true in the constructor, as the default WSN mode.
        /// </summary>
        bool m_bWsnUnderInitialMode;
        /// <summary>
        /// No initializer, so it starts at 0.
        /// </summary>
        int m_iCoordinatorSlaveId_Auto;
        #endregion

        #region ..::[ Adam Connections ]::..

        // For COM setting
        ComSetting[] comSet;
        /// <summary>
        /// Serial connection object, null until assigned.
        /// </summary>
        AdamCom m_adamCom;
        // For LAN setting
        AdamSocket m_adamUDP;
        /// <summary>
        /// Socket with no initializer, held separately from m_adamUDP.
        /// </summary>
        AdamSocket m_adamModbusSocket;
        // for parsing
        ArrayList m_adamList;
        /// <summary>
        /// Untyped ArrayList; elements are objects and must be cast when read.
        /// </summary>
        ArrayList m_adamList_Group;
        // All Adam Net
        ArrayList m_adamNetList;
        ArrayList m_adamNetList_Group;
        // All Adam cloud
        ArrayList m_adamCloudList;
        // For Reading			
        AdamInformation m_adamObject_Group;

        /// <summary>
        /// No initializer, so it starts as null, unlike the two Modbus strings below.
        /// </summary>
        string m_szAdapters;
        int[] m_iTimeout;
        int[] m_iFavoriteTimeout;
        /// <summary>
        /// Starts as an empty string rather than null, so comparing it against a new IP needs no
        /// null check on this side.
        /// </summary>
        string m_szLastModbusIP = "";
        /// <summary>
        /// Also starts empty, for the same reason as m_szLastModbusIP.
        /// </summary>
        string m_szLastModbusXml = "";
        /// <summary>
        /// Unsigned 64-bit id that starts at 0.
        /// </summary>
        ulong m_ReceiveUlongId;
        /// <summary>
        /// Created by its field initializer, which runs before the constructor body, so the
        /// constructor can write into it directly.
        /// </summary>
        Advantech.AdamForm.UserAssignedLocalPort m_userAssignedPort = new Advantech.AdamForm.UserAssignedLocalPort();

        /// <summary>
        /// Keyed by string with the default comparer, so lookups are ordinal and case-sensitive and
        /// a duplicate key throws on Add.
        /// </summary>
        Dictionary<String, AdamRestfulClient> m_adamRestfulClientDict = new Dictionary<String, AdamRestfulClient>();
        #endregion

        /// <summary>
        /// EtherCAT systems found for BRILATIA devices.
        /// </summary>
        List<Advantech.ValvaVia.ECatSys> m_ecatSysList;

        #region ..::[ Form Variables ]::..

        /// <summary>
        /// Null until a child form is chosen.
        /// </summary>
        private System.Windows.Forms.Form m_frmActive = null;
        #endregion

        #region ..::[ Form members ]::..
        /// <summary>
        /// Panel declared among the child forms; assigned outside this constructor.
        /// </summary>
        private System.Windows.Forms.Panel panelActive;
        /// <summary>
        /// Every child form field in this block starts as null, so code using one must create it or
        /// check for null first.
        /// </summary>
        private Advantech.AdamForm.FormComPort frmCom = null;
        private Advantech.AdamForm.FormTCPIP frmTCP = null;
        private Advantech.AdamForm.FormAdamTCPLocal frmAdamTCPLocal = null;
        private Advantech.AdamForm.FormAdamTCPLocal2 frmAdamTCPLocal2 = null;
        private Advantech.AdamForm.FormAdamTCPLocalSimple formAdamTCPLocalSimple = null;
        private Advantech.AdamForm.FormAdamTCPOther frmAdamTCPOther = null;
        private Advantech.AdamForm.FormAdamTCPOther2 frmAdamTCPOther2 = null;
        private Advantech.AdamForm.FormCOMCommander frmCOMCommander = null;
        private Advantech.AdamForm.FormTCPCommander frmTCPCommander = null;
        private Advantech.AdamForm.FormAdam4011_12_13 frmAdam4011_12_13 = null;
        private Advantech.AdamForm.FormAdam4015_15T frmAdam4015_15T = null;
        private Advantech.AdamForm.FormAdam4016 frmAdam4016 = null;
        private Advantech.AdamForm.FormAdam4017_18 frmAdam4017_18 = null;
        private Advantech.AdamForm.FormAdam4017P_18P frmAdam4017P_18P = null;
        private Advantech.AdamForm.FormAdam518 frmAdam518 = null;
        private Advantech.AdamForm.FormAdam4018M frmAdam4018M = null;
        private Advantech.AdamForm.FormAdam4019 frmAdam4019 = null;
        private Advantech.AdamForm.FormAdam4019P frmAdam4019P = null;
        private Advantech.AdamForm.FormAdam4021 frmAdam4021 = null;
        private Advantech.AdamForm.FormAdam4021Mod frmAdam4021Mod = null;
        private Advantech.AdamForm.FormAdam4022T frmAdam4022T = null;
        private Advantech.AdamForm.FormAdam4024 frmAdam4024 = null;
        private Advantech.AdamForm.FormAdam40XXDIO frmAdam40XXDIO = null;
        private Advantech.AdamForm.FormAdam4080 frmAdam4080 = null;
        private Advantech.AdamForm.FormAdam4080D frmAdam4080D = null;
        private Advantech.AdamForm.FormAdam4115 frmAdam4115 = null;
        private Advantech.AdamForm.FormAdam4521 frmAdam4521 = null;
        private Advantech.AdamForm.FormAdam4015_15TMod frmAdam4015_15TMod = null;
        private Advantech.AdamForm.FormAdam518Mod frmAdam518Mod = null;
        private Advantech.AdamForm.FormAdam4017P_18P_19PMod frmAdam4017P_18P_19PMod = null;
        private Advantech.AdamForm.FormAdam4022TMod frmAdam4022TMod = null;
        private Advantech.AdamForm.FormAdam4024Mod frmAdam4024Mod = null;
        private Advantech.AdamForm.FormAdam40XXDIOMod frmAdam40XXDIOMod = null;
        private Advantech.AdamForm.FormAdam4080Mod frmAdam4080Mod = null;
        private Advantech.AdamForm.FormAdam4115Mod frmAdam4115Mod = null;
        private Advantech.AdamForm.FormAdam5000 frmAdam5000 = null;
        private Advantech.AdamForm.FormAdam5013_17_18 frmAdam5013_17_18 = null;
        private Advantech.AdamForm.FormAdam5017H_17UH_18P frmAdam5017H_17UH_18P = null;
        private Advantech.AdamForm.FormAdam5024 frmAdam5024 = null;
        private Advantech.AdamForm.FormAdam50XXDIO frmAdam50XXDIO = null;
        private Advantech.AdamForm.FormAdam5080 frmAdam5080 = null;
        private Advantech.AdamForm.FormAdam5081 frmAdam5081 = null;
        private Advantech.AdamForm.FormAdam5000AI frmAdam5000AI = null;
        private Advantech.Adam5550.FormAdam5550 frmAdam5550 = null;
        private Advantech.Adam5550.FormAdam5013_17_18_A5550 frmAdam5013_17_18_A5550 = null;
        private Advantech.Adam5550.FormAdam5017H_17UH_18P_A5550 frmAdam5017H_17UH_18P_A5550 = null;
        private Advantech.Adam5550.FormAdam5024_A5550 frmAdam5024_A5550 = null;
        private Advantech.Adam5550.FormAdam50XXDIO_A5550 frmAdam50XXDIO_A5550 = null;
        private Advantech.Adam5550.FormAdam5081_A5550 frmAdam5081_A5550 = null;
        private Advantech.AdamForm.FormAdamRESTfulEmbedHtml frmAdamRESTfulEmbedHtml = null;
        private Advantech.AdamForm.FormWiseUDPOther frmWiseUDPOther = null;
        private Advantech.AdamForm.FormAdam6015_17_18 frmAdam6015_17_18 = null;
        private Advantech.AdamForm.Form60XXAIDOSetting frm60XXAIDOSetting = null;
        private Advantech.AdamForm.Form518EAISetting frm518EAISetting = null;
        private Advantech.AdamForm.FormAdam6022 frmAdam6022 = null;
        private Advantech.AdamForm.FormAdam6024 frmAdam6024 = null;
        private Advantech.AdamForm.FormAdam60XXDIO frmAdam60XXDIO = null;
        private Advantech.AdamForm.FormAdam62XXDIO frmAdam62XXDIO = null;
        private Advantech.AdamForm.FormAdam62XXDIO_Extended frmAdam62XXDIO_Extended = null;
        private Advantech.OpcUa.FormAdam63XXDIO frmAdam63XXDIO = null;
        private Advantech.AdamForm.Form217AISetting form217AISetting = null;
        private Advantech.AdamForm.Form250pnSetting frm250pnSetting = null;
        private Advantech.AdamForm.Form62XXAISetting frmAdam62XXAISetting = null;
        private Advantech.AdamForm.Form62XXAODISetting frmAdam62XXAODISetting = null;
        private Advantech.AdamForm.FormAlarmSetting frmAlarmSetting = null;
        private Advantech.AdamForm.FormAdam41XXAlarmSetting frm41XXAlarmSetting = null;
        private Advantech.AdamForm.Form62XXAlarmSetting frm62XXAlarmSetting = null;
        private Advantech.OpcUa.Form63XXAlarmSetting frm63XXAlarmSetting = null;
        private Advantech.AdamForm.FormDICounterSetting frmDICounterSetting = null;
        private Advantech.AdamForm.Form62XXDICounterSetting frm62XXDICounterSetting = null;
        private Advantech.AdamForm.FormDOSetting frmDOSetting = null;
        private Advantech.AdamForm.Form62XXDOSetting frm62XXDOSetting = null;
        private Advantech.AdamForm.FormDataStream frmDataStream = null;
        private Advantech.AdamForm.FormDOAlarmSetting frmDOAlarmSetting = null;
        private Advantech.AdamForm.FormGCL frmGCL = null;
        private Advantech.AdamForm.FormAdam5000TCP_GCL frmAdam5000TCP_GCL = null;
        private Advantech.ApaxForm.FormApax5000 frmApax5000 = null;
        private Advantech.ApaxForm.FormApaxIOModule frmApaxIOModule = null;
        private Advantech.ApaxForm.FormApax5070 frmApax5070 = null;
        private Advantech.ApaxForm.FormApax5070IOModule frmApax5070IOModule = null;
        private Advantech.ApaxForm.FormApax5072 frmApax5072 = null;
        private Advantech.BrilatiaForm.FormBrilatia5070 frmBrilatia5070 = null;
        private Advantech.BrilatiaForm.FormBrilatia5070IOModule frmBrilatia5070IOModule = null;
        /// <summary>
        /// The only field in this block created eagerly, so it is never null after construction.
        /// </summary>
        private Advantech.BrilatiaForm.WaitFormFunc waitFormFunc = new WaitFormFunc();
        private Advantech.AdamForm.Form4k5k frm4k5k = null;
        private Advantech.AdamForm.FormAdam41XX_DL frmAdam41XX_DL = null;
        private Advantech.WsnForm.FormInformation frmInformation = null;
        private Advantech.WsnForm.FormAdamCoordinator frmAdamCoordinator = null;
        private Advantech.WsnForm.FormGroupModule frmGroupModule = null;
        private Advantech.WsnForm.FormAdamEndDevice frmAdamEndDevice = null;
        private Advantech.WsnForm.FormAdamTopology frmAdamTopology = null;
        private Advantech.AdamForm.FormGroupInfo frmGroupInfo = null;
        private Advantech.WsnForm.FormAutoConfigSlaveId frmAutoConfigSlaveId = null;
        private Advantech.Cloud.FormCloudMqttSetting frmCloudMqttSetting = null;
        private Advantech.Cloud.FormCloudDeviceSetting frmCloudDeviceSetting = null;

        #endregion

        #region ..::[ Form Controls ]::..

        /// <summary>
        /// Designer-created tree view; like every control field here it has no initializer and
        /// depends on InitializeComponent.
        /// </summary>
        private System.Windows.Forms.TreeView treeView1;
        /// <summary>
        /// Context menus for the tree, one per kind of node: device, group root, group, COM/LAN,
        /// main root and WSN.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip ctxMenuDevice;
        private System.Windows.Forms.ToolStripMenuItem modifyTheDeviceToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteTheDeviceToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem sortUpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sortDownToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem diagnoseToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip ctxMenuGroupRoot;
        private System.Windows.Forms.ToolStripMenuItem addNewGroupToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteAllGroupsToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip ctxMenuGroup;
        private System.Windows.Forms.ToolStripMenuItem addNewDeviceToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem modifyTheGroupToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteTheGroupToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem diagnoseConnectionToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip ctxMenuComLan;
        private System.Windows.Forms.ToolStripMenuItem searchDeviceToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addDevicesToGroupToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteTheCOMPortToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip ctxMenuMainRoot;
        private System.Windows.Forms.ToolStripMenuItem searchDeviceToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem refreshSubnodesToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip ctxMenuWsn;
        private System.Windows.Forms.ToolStripMenuItem autoConfigDeviceSlaveIDToolStripMenuItem;
        /// <summary>
        /// Main menu bar; its items follow down to searchTagsToolStripMenuItem.
        /// </summary>
        private System.Windows.Forms.MenuStrip menuStripMain;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openFavoriteGroupToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveFavoriteGroupToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem autoInitialGroupToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem searchDeviceToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem addDevicesToGroupToolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem5;
        private System.Windows.Forms.ToolStripMenuItem terminalForCommandTestingToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem printScreenToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem6;
        private System.Windows.Forms.ToolStripMenuItem monitorStreamEventDataToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem monitorPeerToPeerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem monitorGCLIODataMessageToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem monitorAPAXToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem setupToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem favoriteGroupToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem newToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem modifyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem7;
        private System.Windows.Forms.ToolStripMenuItem deviceSortUpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deviceSortDownToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem8;
        private System.Windows.Forms.ToolStripMenuItem diagnoseToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem refreshSerialAndEthernetToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addCOMPortsToolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem9;
        private System.Windows.Forms.ToolStripMenuItem showTreeViewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem allowCalibrationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem checkUpToDateOnTheWebToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem10;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        /// <summary>
        /// Status bar with labels for action, message and mode text.
        /// </summary>
        private System.Windows.Forms.StatusStrip statusStripMain;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelAct;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelMsg;
        private System.Windows.Forms.ToolStripMenuItem groupConfigurationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem groupConfigurationToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem groupConfigurationToolStripMenuItem2;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelMod;
        /// <summary>
        /// Declared without the namespace prefix; this relies on the using System.Windows.Forms
        /// directive.
        /// </summary>
        private ToolStripMenuItem htmlFilesPackagerToolStripMenuItem;

        private ToolStripSeparator toolStripMenuItem12;

        private ToolStripMenuItem wISEToolStripMenuItem;

        private ToolStripMenuItem aPConfigurationToolStripMenuItem;

        private ToolStripMenuItem networkMonitoringToolStripMenuItem;

        private ToolStripMenuItem mQTTToolStripMenuItem;

        private ToolStripMenuItem searchRfidReaderToolStripMenuItem;

        private ToolStripMenuItem searchTagsToolStripMenuItem;

        #endregion

        #region ..::[ Toolstrip buttons ]::..

        /// <summary>
        /// Toolbar buttons; they are separate objects from the menu items with matching names, so
        /// enabling one does not change the other.
        /// </summary>
        private System.Windows.Forms.ToolStripButton toolBarButtonOpen;
        private System.Windows.Forms.ToolStripButton toolBarButtonSave;
        private System.Windows.Forms.ToolStripButton toolBarButtonSearch;
        private System.Windows.Forms.ToolStripButton toolBarButtonAddDvzToGroup;
        private System.Windows.Forms.ToolStripButton toolBarButtonTerminal;
        private System.Windows.Forms.ToolStripButton toolBarButtonGroupConfig;
        private System.Windows.Forms.ToolStripButton toolBarButtonDataStream;
        private System.Windows.Forms.ToolStripButton toolBarButtonPrintScreen;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton toolBarButtonApaxMonitor;

        #endregion

        // Win7 style buttons in Title Bar display
        private System.Windows.Forms.ToolStrip mainToolStrip;
        /// <summary>
        /// Buttons on the main tool strip drawn in the header area.
        /// </summary>
        private System.Windows.Forms.ToolStripButton toolStripButtonAdjSize;
        private System.Windows.Forms.ToolStripButton toolStripButtonNTP;
        /// <summary>
        /// Header panel and its own close, maximize and minimize buttons plus a title label; the
        /// constructor copies the window title into lblHeaderText.
        /// </summary>
        private System.Windows.Forms.Panel panelHeader;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Button btnWndClose;
        private System.Windows.Forms.Button btnWndMax;
        private System.Windows.Forms.Button btnWndMin;
        private System.Windows.Forms.Label lblHeaderText;

        #region ..::[ Windows native api ]::..

        /// <summary>
        /// Win32 message and hit-test codes; sending WM_NCLBUTTONDOWN with HT_CAPTION makes Windows
        /// treat a mouse press as one on the caption bar, which starts a window move.
        /// </summary>
        public const int WM_NCLBUTTONDOWN = 0xA1;
        public const int HT_CAPTION = 0x2;
        /// <summary>
        /// Window class style for a drop shadow; it equals WS_MINIMIZEBOX in value, but the two go
        /// into different fields (class style and window style), so they do not clash.
        /// </summary>
        private const int CS_DROPSHADOW = 0x20000;
        /// <summary>
        /// Window style that enables the minimize box.
        /// </summary>
        private const int WS_MINIMIZEBOX = 0x20000;
        /// <summary>
        /// Class style that lets the window receive double-click messages.
        /// </summary>
        private const int CS_DBLCLKS = 0x8;

        /// <summary>
        /// Win32 SendMessage, used to pass a raw message such as WM_NCLBUTTONDOWN to a window
        /// handle.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);

        /// <summary>
        /// Win32 ReleaseCapture; it frees the mouse capture so Windows can take over a drag.
        /// </summary>
        [DllImportAttribute("user32.dll")]
        public static extern bool ReleaseCapture();

        #endregion

        // Text size ajusting menu items
        private ToolStripMenuItem FontAdjustToolStripMenuItem;
        /// <summary>
        /// Text size choices, grouped under FontAdjustToolStripMenuItem.
        /// </summary>
        private ToolStripMenuItem TextSize100toolStripMenuItem;
        private ToolStripMenuItem TextSize120toolStripMenuItem;
        private ToolStripMenuItem autoFontSizeToolStripMenuItem;
        /// <summary>
        /// Its check mark is set in the constructor from the stored show-local-port setting.
        /// </summary>
        private ToolStripMenuItem showDeviceSearchLocalPortToolStripMenuItem;
        private ToolStripMenuItem CloudIoFileServerPortSettingToolStripMenuItem;
        private ToolStripMenuItem bindToEdgehubToolStripMenuItem;
        private ToolStripButton toolStripButtonBindToEdgeHub;
        private ToolStripMenuItem removeFromEdgeHubToolStripMenuItem;

        private ToolStripMenuItem associateDeviceToolStripMenuItem;
        private ToolStripMenuItem groupConfigurationToolStripMenuItem3;
        private ToolStripMenuItem addCOMPortsToolStripMenuItem;
        /// <summary>
        /// Created in the constructor and stopped in Dispose.
        /// </summary>
        private Advantech.AdamForm.TlsServer m_tlsServer;

        /// <summary>
        /// Builds the window. The control fields have no initializers, so InitializeComponent must
        /// run first; lblHeaderText and the menu item are used later in this constructor.
        /// </summary>
        public FormMain()
        {
            InitializeComponent();
            // Reading Handle forces the window handle to exist, so Screen.FromHandle finds the
            // monitor holding the window; the working area excludes the taskbar, so the maximized
            // form cannot grow over it.
            this.MaximumSize = Screen.FromHandle(this.Handle).WorkingArea.Size;
            WindowState = FormWindowState.Maximized;

            // Created before the settings load because both title branches call its methods.
            m_UTC = new Advantech.AdamForm.UtClass();

            // load customized settings
            m_customizedSettings = UtCustomizedSettingLoader.LoadFromFile("UtCustomizedSetting.json");

            // setup title text
            if (m_customizedSettings != null)
            {
                // Custom title built from the configured company name; the header label gets the
                // same text because the window draws its own header.
                this.Text = m_UTC.GetCustomizedUtilityTitle(m_customizedSettings.CustomCompanyName);
                lblHeaderText.Text = this.Text;
            }
            else
            {
                this.Text = m_UTC.GetUtilityTitle();
                lblHeaderText.Text = this.Text;
            }

            // Flag defaults; they must be set before any handler reads them.
            m_bIsSwitchAccessCtlTab = false;
            m_szSuperPwd[0] = string.Empty;
            m_bIsApax = false;
            m_bIsLocalSystemAdam = false;
            m_bLeftMouseClickOnCoordinator = false;		// for FormAdamCoordinator load, false: from treeview click, true: from mainmenu
            m_bWsnUnderInitialMode = true;				// default

            // Filled by the out call below; its value then sets the check mark on the local port
            // menu item.
            bool bShowUserSpecifiedLocalPort = false;

            UserAssignedLocalPort.GetShowUserSpecifiedLocalPortRegistrySetting(out bShowUserSpecifiedLocalPort);

            // The field initializer already created this object, so this check passes here.
            if (m_userAssignedPort != null)
            {
                // Passing port and enabled as out arguments means they are fields of
                // UserAssignedLocalPort, since properties cannot be out arguments.
                UserAssignedLocalPort.GetUserSpecifiedLocalPortValueRegistrySetting(out m_userAssignedPort.port);
                UserAssignedLocalPort.GetEnableUserSpecifiedLocalPortRegistrySetting(out m_userAssignedPort.enabled);
            }

            showDeviceSearchLocalPortToolStripMenuItem.Checked = bShowUserSpecifiedLocalPort;
            
            // Starts the TLS server's ServiceThread on the thread pool without waiting; the Task
            // is kept only in a local, so later control goes through m_tlsServer, whose Stop is
            // called in Dispose.
            m_tlsServer = new TlsServer();
            var thread = new System.Threading.Tasks.Task(m_tlsServer.ServiceThread);
            thread.Start();

            // Logging setup is wrapped so that any exception shows a message box and the
            // constructor still finishes; the form opens either way.
            try {
                LoggerInitializer.NLogInit();
                // The logger is named after FormMain and is used here only to write the start
                // line.
                IMyLogger logger = new NLogAdapter(typeof(FormMain));
                logger.Info("Utility Start ========================================");
            } catch {
                MessageBox.Show("NLog initialization failed, please check the NLog.config file.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Stops the TLS server and drops the list references whether or not disposing is true; the
        /// designer components are released only when disposing is true.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (m_tlsServer != null)
            {
                // Runs on both dispose paths, so the background server is told to stop even when
                // called with disposing false.
                m_tlsServer.Stop();
            }
            // Setting the field to null only drops this form's reference; other holders of the
            // list keep it.
            if (CoorList != null)
            {
                CoorList = null;
            }
            if (m_adamList != null)
            {
                m_adamList = null;
            }
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // Called last, so the form's own cleanup runs before the base Form releases its handle
            // and controls.
            base.Dispose(disposing);
        }
    }
}
