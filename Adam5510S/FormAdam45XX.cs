/*
 * Runs a window that polls one serial I/O module at a fixed address and lets the user view and
 * change its counter, analog and digital channels and its serial settings. The constructor sets
 * the shared AdamCom port to 9600 baud and asks the module for its channel counts. Only if that
 * reply parses does it build the channel list, combo boxes and tab pages, after which Load reads
 * the configuration and starts a one-second poll. List view rows are grouped counter, AI, AO, DI,
 * DO, and the m_iShift fields turn a row back into a channel number for the tick and the
 * multi-select buttons. Each change handler stops the timer, sends its command and restarts
 * polling. Closing sends an offline command, reopens the same port at 57600 baud, sends a command
 * line with per-character echo checking, and then releases the port.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Advantech.Common;
using Advantech.Adam;

using Advantech.AdamForm;

namespace Adam5510S
{
	public class FormAdam45XX : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TabControl tabCtlMain;
		private System.Windows.Forms.ListView listViewIO;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.ColumnHeader columnHeader3;
		private System.Windows.Forms.ColumnHeader columnHeader4;
		private System.Windows.Forms.NumericUpDown numAddrDec;
		private System.Windows.Forms.TextBox txtAddrHex;
		private System.Windows.Forms.ComboBox cbxBaud;
		private System.Windows.Forms.CheckBox chkboxChecksum;
		private System.Windows.Forms.TextBox txtVersion;
		private System.Windows.Forms.ComboBox cbxProtocol;
		private System.Windows.Forms.TabPage tabPageModuleInfo;
		private System.Windows.Forms.TabPage tabPageCounter;
		private System.Windows.Forms.TabPage tabPageDI;
		private System.Windows.Forms.TabPage tabPageDO;
		private System.Windows.Forms.TabPage tabPageAI;
		private System.Windows.Forms.TabPage tabPageAO;
		private System.Windows.Forms.Timer timerData;
		private System.Windows.Forms.Label labAddr;
		private System.Windows.Forms.Label labFirmware;
		private System.Windows.Forms.Label labHex;
		private System.Windows.Forms.Label labDec;
		private System.Windows.Forms.Label labChecksum;
		private System.Windows.Forms.Label labBaud;
		private System.Windows.Forms.Label labProtocol;
		private System.Windows.Forms.ComboBox cbxCh_DI;
		private System.Windows.Forms.Label labCh_DI;
		private Advantech.Graph.AdamLight adamLight_DI;
        private System.Windows.Forms.Label labVal_DI;
		private Advantech.Graph.AdamLight adamLight_DO;
		private System.Windows.Forms.ComboBox cbxCh_DO;
		private System.Windows.Forms.Label labCh_DO;
		private System.Windows.Forms.Label labVal_DO;
		private System.Windows.Forms.Button btnDO;
		private System.Windows.Forms.Button btnSelDO_On;
		private System.Windows.Forms.Button btnSelDO_Off;
		private System.Windows.Forms.ComboBox cbxCh_AI;
		private System.Windows.Forms.Label labCh_AI;
		private System.Windows.Forms.Label labVal_AI;
		private System.Windows.Forms.TextBox txtVal_AI;
		private System.Windows.Forms.Label labRange_AI;
		private System.Windows.Forms.ComboBox cbxRange_AI;
		private System.Windows.Forms.Button btnRange_AI;
		private System.Windows.Forms.Button btnSelRange_AI;
		private System.Windows.Forms.Button btnCalibration;
		private System.Windows.Forms.GroupBox gbxSel_DO;
		private System.Windows.Forms.GroupBox gbxSel_AI;
		private System.Windows.Forms.Button btnSelRange_AO;
		private System.Windows.Forms.Button btnRange_AO;
		private System.Windows.Forms.TextBox txtVal_AO;
		private System.Windows.Forms.ComboBox cbxCh_AO;
		private System.Windows.Forms.Label labCh_AO;
		private System.Windows.Forms.Label labVal_AO;
		private System.Windows.Forms.Label labRange_AO;
		private System.Windows.Forms.ComboBox cbxRange_AO;
		private System.Windows.Forms.GroupBox gbxSel_AO;
		private System.Windows.Forms.Button btnApplyOutput;
		private System.Windows.Forms.TextBox txtOutputValue;
		private System.Windows.Forms.Label labOutput;
		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.GroupBox gbxIOData;
		private System.Windows.Forms.StatusBar m_StatusBar;
		private System.Windows.Forms.StatusBarPanel staBarPnl1;
		private System.Windows.Forms.StatusBarPanel staBarPnl2;
		/// <summary>
		/// Port object handed in by the caller. The constructor reconfigures it, and the Closing
		/// handler closes it, replaces it with a new one on the same port number and finally sets
		/// it to null. The field holds its own copy of the reference, so replacing it does not
		/// change the caller's variable.
		/// </summary>
		private Advantech.Adam.AdamCom adamCom;

		/// <summary>
		/// Module address used in every command. The $..FZ, $..FE and $..S0 strings write it as two
		/// decimal digits, while the offline command writes it as two hex digits.
		/// </summary>
		private int m_iAddr=0;
		/// <summary>
		/// Range code last read for each AI channel, indexed by channel. It stays null when the
		/// module reports no AI channels, so the range loop at the end of InitialControl skips it.
		/// </summary>
		private byte []m_byAiRange=null;
		/// <summary>
		/// Range codes the module lists as supported for AI, in the same order as the items of
		/// cbxRange_AI, so a combo index selects the code to send.
		/// </summary>
		private byte []m_byAiRangeSup=null;
		/// <summary>
		/// Range code last read for each AO channel. RefreshAOValues uses it to choose the number
		/// format for the AO text box.
		/// </summary>
		private byte []m_byAoRange=null;
		/// <summary>
		/// Supported AO range codes, in the same order as the items of cbxRange_AO.
		/// </summary>
		private byte []m_byAoRangeSup=null;
		/// <summary>
		/// Filled by RefreshConfiguration. btnApplyConfig_Click overwrites its fields from the
		/// controls and writes the whole object back.
		/// </summary>
		private Advantech.Adam.Adam4000Config m_adamConfig;
		private System.Windows.Forms.TextBox txtModuleID;
		private System.Windows.Forms.Label labModuleID;
		private System.Windows.Forms.ComboBox cbxCh_Cnt;
		private System.Windows.Forms.Label labCh_Cnt;
		/// <summary>
		/// Identity and channel counts parsed from the FZ reply. Every loop that sizes list rows,
		/// value arrays and combo items uses these counts.
		/// </summary>
		private ModuleInfo45XXClass m_ModuleInfo;
		/// <summary>
		/// Number of consecutive failed polls. A successful tick resets it, and a value above 5
		/// ends polling.
		/// </summary>
		private int m_iFailCount=0;
		/// <summary>
		/// Number of successful polls since the form opened. It is shown in the status panel and
		/// also drives the periodic collection.
		/// </summary>
		private int m_iScanCount=0;
		/// <summary>
		/// First list view row of each channel group. Each shift is the previous shift plus the
		/// previous group's count, so for 2 counters, 4 AI, 2 AO and 3 DI the shifts are 0, 2, 6, 8
		/// and 11.
		/// </summary>
		private int m_iShiftCnt=0;
		private int m_iShiftAI=0;
		private int m_iShiftAO=0;
		private int m_iShiftDI=0;
		private int m_iShiftDO=0;
		private System.Windows.Forms.ComboBox cbxIntegration;
		private System.Windows.Forms.Button btnApplyConfig;
		private System.Windows.Forms.ContextMenu ctxtMenuData;
		private System.Windows.Forms.MenuItem mItem_Font;
		private System.Windows.Forms.Label labIntegration;
		private System.Windows.Forms.Label labCalVal;
		private System.Windows.Forms.TextBox txtCalVal;

		/// <summary>
		/// The form is usable only when the FZ query succeeds. Otherwise the tab control stays
		/// disabled, all shifts stay zero, InitialControl never runs and Load skips polling.
		/// </summary>
		public FormAdam45XX(ref Advantech.Adam.AdamCom i_adamCom,int i_address)
		{
			//
			// Required for Windows Form Designer support.
			//
			InitializeComponent();

			adamCom=i_adamCom;
			m_iAddr=i_address;

			// These tags let RemoveTabPage find a page by IO type rather than by position, because
			// positions shift as pages are removed.
			tabPageModuleInfo.Tag=IO_Type.Unknown;
			tabPageCounter.Tag=IO_Type.Cnt;
			tabPageAI.Tag=IO_Type.AI;
			tabPageAO.Tag=IO_Type.AO;
			tabPageDI.Tag=IO_Type.DI;
			tabPageDO.Tag=IO_Type.DO;

			// Sets 9600 baud, 8 data bits, no parity and one stop bit before the first query to
			// the module.
			adamCom.SetComPortState(Baudrate.Baud_9600, Databits.Eight, Parity.None, Stopbits.One);

			if(!GetModuleInfo(out m_ModuleInfo))
			{
				tabCtlMain.Enabled=false;
				staBarPnl1.Text+="GetModuleInfo() failed;";
				return;
			}

			m_iShiftCnt=0;
			// Shifts must follow the same group order in which InitialControl adds rows, or the
			// refresh methods write into the wrong rows.
			m_iShiftAI=m_iShiftCnt+m_ModuleInfo.ucCounterChannelNumber;
			m_iShiftAO=m_iShiftAI+m_ModuleInfo.ucAIChannelNumber;
			m_iShiftDI=m_iShiftAO+m_ModuleInfo.ucAOChannelNumber;
			m_iShiftDO=m_iShiftDI+m_ModuleInfo.ucDIChannelNumber;

			tabCtlMain.Enabled=true;
			InitialControl();
		}

		//2005.07.29 for Calibration
		public void EnableCalibration(bool bEnable)
		{
			// Called from outside the form; no code in this form changes this button's Enabled
			// state.
			btnCalibration.Enabled=bEnable;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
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
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAdam45XX));
			this.tabCtlMain = new System.Windows.Forms.TabControl();
			this.tabPageModuleInfo = new System.Windows.Forms.TabPage();
			this.cbxIntegration = new System.Windows.Forms.ComboBox();
			this.labIntegration = new System.Windows.Forms.Label();
			this.btnApplyConfig = new System.Windows.Forms.Button();
			this.cbxProtocol = new System.Windows.Forms.ComboBox();
			this.labProtocol = new System.Windows.Forms.Label();
			this.numAddrDec = new System.Windows.Forms.NumericUpDown();
			this.labHex = new System.Windows.Forms.Label();
			this.txtAddrHex = new System.Windows.Forms.TextBox();
			this.labDec = new System.Windows.Forms.Label();
			this.cbxBaud = new System.Windows.Forms.ComboBox();
			this.labChecksum = new System.Windows.Forms.Label();
			this.chkboxChecksum = new System.Windows.Forms.CheckBox();
			this.labBaud = new System.Windows.Forms.Label();
			this.labAddr = new System.Windows.Forms.Label();
			this.txtVersion = new System.Windows.Forms.TextBox();
			this.labFirmware = new System.Windows.Forms.Label();
			this.txtModuleID = new System.Windows.Forms.TextBox();
			this.labModuleID = new System.Windows.Forms.Label();
			this.tabPageCounter = new System.Windows.Forms.TabPage();
			this.cbxCh_Cnt = new System.Windows.Forms.ComboBox();
			this.labCh_Cnt = new System.Windows.Forms.Label();
			this.tabPageAI = new System.Windows.Forms.TabPage();
			this.gbxSel_AI = new System.Windows.Forms.GroupBox();
			this.btnSelRange_AI = new System.Windows.Forms.Button();
			this.btnRange_AI = new System.Windows.Forms.Button();
			this.txtVal_AI = new System.Windows.Forms.TextBox();
			this.cbxCh_AI = new System.Windows.Forms.ComboBox();
			this.labCh_AI = new System.Windows.Forms.Label();
			this.labVal_AI = new System.Windows.Forms.Label();
			this.labRange_AI = new System.Windows.Forms.Label();
			this.cbxRange_AI = new System.Windows.Forms.ComboBox();
			this.btnCalibration = new System.Windows.Forms.Button();
			this.labCalVal = new System.Windows.Forms.Label();
			this.txtCalVal = new System.Windows.Forms.TextBox();
			this.tabPageAO = new System.Windows.Forms.TabPage();
			this.btnApplyOutput = new System.Windows.Forms.Button();
			this.txtOutputValue = new System.Windows.Forms.TextBox();
			this.labOutput = new System.Windows.Forms.Label();
			this.gbxSel_AO = new System.Windows.Forms.GroupBox();
			this.btnSelRange_AO = new System.Windows.Forms.Button();
			this.btnRange_AO = new System.Windows.Forms.Button();
			this.txtVal_AO = new System.Windows.Forms.TextBox();
			this.cbxCh_AO = new System.Windows.Forms.ComboBox();
			this.labCh_AO = new System.Windows.Forms.Label();
			this.labVal_AO = new System.Windows.Forms.Label();
			this.labRange_AO = new System.Windows.Forms.Label();
			this.cbxRange_AO = new System.Windows.Forms.ComboBox();
			this.tabPageDI = new System.Windows.Forms.TabPage();
			this.adamLight_DI = new Advantech.Graph.AdamLight();
			this.cbxCh_DI = new System.Windows.Forms.ComboBox();
			this.labCh_DI = new System.Windows.Forms.Label();
			this.labVal_DI = new System.Windows.Forms.Label();
			this.tabPageDO = new System.Windows.Forms.TabPage();
			this.gbxSel_DO = new System.Windows.Forms.GroupBox();
			this.btnSelDO_On = new System.Windows.Forms.Button();
			this.btnSelDO_Off = new System.Windows.Forms.Button();
			this.btnDO = new System.Windows.Forms.Button();
			this.adamLight_DO = new Advantech.Graph.AdamLight();
			this.cbxCh_DO = new System.Windows.Forms.ComboBox();
			this.labCh_DO = new System.Windows.Forms.Label();
			this.labVal_DO = new System.Windows.Forms.Label();
			this.gbxIOData = new System.Windows.Forms.GroupBox();
			this.listViewIO = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
			this.ctxtMenuData = new System.Windows.Forms.ContextMenu();
			this.mItem_Font = new System.Windows.Forms.MenuItem();
			this.timerData = new System.Windows.Forms.Timer(this.components);
			this.m_StatusBar = new System.Windows.Forms.StatusBar();
			this.staBarPnl1 = new System.Windows.Forms.StatusBarPanel();
			this.staBarPnl2 = new System.Windows.Forms.StatusBarPanel();
			this.tabCtlMain.SuspendLayout();
			this.tabPageModuleInfo.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numAddrDec)).BeginInit();
			this.tabPageCounter.SuspendLayout();
			this.tabPageAI.SuspendLayout();
			this.gbxSel_AI.SuspendLayout();
			this.tabPageAO.SuspendLayout();
			this.gbxSel_AO.SuspendLayout();
			this.tabPageDI.SuspendLayout();
			this.tabPageDO.SuspendLayout();
			this.gbxSel_DO.SuspendLayout();
			this.gbxIOData.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.staBarPnl1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.staBarPnl2)).BeginInit();
			this.SuspendLayout();
			// 
			// tabCtlMain
			// 
			this.tabCtlMain.Controls.Add(this.tabPageModuleInfo);
			this.tabCtlMain.Controls.Add(this.tabPageCounter);
			this.tabCtlMain.Controls.Add(this.tabPageAI);
			this.tabCtlMain.Controls.Add(this.tabPageAO);
			this.tabCtlMain.Controls.Add(this.tabPageDI);
			this.tabCtlMain.Controls.Add(this.tabPageDO);
			this.tabCtlMain.Dock = System.Windows.Forms.DockStyle.Top;
			this.tabCtlMain.Location = new System.Drawing.Point(0, 0);
			this.tabCtlMain.Name = "tabCtlMain";
			this.tabCtlMain.SelectedIndex = 0;
			this.tabCtlMain.Size = new System.Drawing.Size(568, 152);
			this.tabCtlMain.TabIndex = 0;
			// 
			// tabPageModuleInfo
			// 
			this.tabPageModuleInfo.Controls.Add(this.cbxIntegration);
			this.tabPageModuleInfo.Controls.Add(this.labIntegration);
			this.tabPageModuleInfo.Controls.Add(this.btnApplyConfig);
			this.tabPageModuleInfo.Controls.Add(this.cbxProtocol);
			this.tabPageModuleInfo.Controls.Add(this.labProtocol);
			this.tabPageModuleInfo.Controls.Add(this.numAddrDec);
			this.tabPageModuleInfo.Controls.Add(this.labHex);
			this.tabPageModuleInfo.Controls.Add(this.txtAddrHex);
			this.tabPageModuleInfo.Controls.Add(this.labDec);
			this.tabPageModuleInfo.Controls.Add(this.cbxBaud);
			this.tabPageModuleInfo.Controls.Add(this.labChecksum);
			this.tabPageModuleInfo.Controls.Add(this.chkboxChecksum);
			this.tabPageModuleInfo.Controls.Add(this.labBaud);
			this.tabPageModuleInfo.Controls.Add(this.labAddr);
			this.tabPageModuleInfo.Controls.Add(this.txtVersion);
			this.tabPageModuleInfo.Controls.Add(this.labFirmware);
			this.tabPageModuleInfo.Controls.Add(this.txtModuleID);
			this.tabPageModuleInfo.Controls.Add(this.labModuleID);
			this.tabPageModuleInfo.Location = new System.Drawing.Point(4, 23);
			this.tabPageModuleInfo.Name = "tabPageModuleInfo";
			this.tabPageModuleInfo.Size = new System.Drawing.Size(560, 125);
			this.tabPageModuleInfo.TabIndex = 0;
			this.tabPageModuleInfo.Text = "Module Info";
			// 
			// cbxIntegration
			// 
			this.cbxIntegration.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxIntegration.Location = new System.Drawing.Point(108, 92);
			this.cbxIntegration.Name = "cbxIntegration";
			this.cbxIntegration.Size = new System.Drawing.Size(140, 22);
			this.cbxIntegration.TabIndex = 46;
			// 
			// labIntegration
			// 
			this.labIntegration.Location = new System.Drawing.Point(8, 92);
			this.labIntegration.Name = "labIntegration";
			this.labIntegration.Size = new System.Drawing.Size(92, 24);
			this.labIntegration.TabIndex = 47;
			this.labIntegration.Text = "Integration time:";
			// 
			// btnApplyConfig
			// 
			this.btnApplyConfig.Font = new System.Drawing.Font("PMingLiU", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnApplyConfig.Location = new System.Drawing.Point(464, 96);
			this.btnApplyConfig.Name = "btnApplyConfig";
			this.btnApplyConfig.Size = new System.Drawing.Size(68, 20);
			this.btnApplyConfig.TabIndex = 45;
			this.btnApplyConfig.Text = "Apply";
			this.btnApplyConfig.Click += new System.EventHandler(this.btnApplyConfig_Click);
			// 
			// cbxProtocol
			// 
			this.cbxProtocol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxProtocol.Enabled = false;
			this.cbxProtocol.Location = new System.Drawing.Point(404, 8);
			this.cbxProtocol.Name = "cbxProtocol";
			this.cbxProtocol.Size = new System.Drawing.Size(128, 22);
			this.cbxProtocol.TabIndex = 29;
			// 
			// labProtocol
			// 
			this.labProtocol.Location = new System.Drawing.Point(304, 8);
			this.labProtocol.Name = "labProtocol";
			this.labProtocol.Size = new System.Drawing.Size(92, 24);
			this.labProtocol.TabIndex = 30;
			this.labProtocol.Text = "Protocol:";
			// 
			// numAddrDec
			// 
			this.numAddrDec.Enabled = false;
			this.numAddrDec.Location = new System.Drawing.Point(196, 64);
			this.numAddrDec.Maximum = new System.Decimal(new int[] {
																	   255,
																	   0,
																	   0,
																	   0});
			this.numAddrDec.Name = "numAddrDec";
			this.numAddrDec.Size = new System.Drawing.Size(48, 20);
			this.numAddrDec.TabIndex = 18;
			// 
			// labHex
			// 
			this.labHex.Location = new System.Drawing.Point(156, 64);
			this.labHex.Name = "labHex";
			this.labHex.Size = new System.Drawing.Size(32, 24);
			this.labHex.TabIndex = 19;
			this.labHex.Text = "Hex";
			// 
			// txtAddrHex
			// 
			this.txtAddrHex.Location = new System.Drawing.Point(108, 64);
			this.txtAddrHex.Name = "txtAddrHex";
			this.txtAddrHex.ReadOnly = true;
			this.txtAddrHex.Size = new System.Drawing.Size(40, 20);
			this.txtAddrHex.TabIndex = 20;
			// 
			// labDec
			// 
			this.labDec.Location = new System.Drawing.Point(252, 64);
			this.labDec.Name = "labDec";
			this.labDec.Size = new System.Drawing.Size(32, 24);
			this.labDec.TabIndex = 21;
			this.labDec.Text = "Dec";
			// 
			// cbxBaud
			// 
			this.cbxBaud.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxBaud.Enabled = false;
			this.cbxBaud.Location = new System.Drawing.Point(404, 36);
			this.cbxBaud.Name = "cbxBaud";
			this.cbxBaud.Size = new System.Drawing.Size(128, 22);
			this.cbxBaud.TabIndex = 22;
			// 
			// labChecksum
			// 
			this.labChecksum.Location = new System.Drawing.Point(304, 64);
			this.labChecksum.Name = "labChecksum";
			this.labChecksum.Size = new System.Drawing.Size(92, 24);
			this.labChecksum.TabIndex = 23;
			this.labChecksum.Text = "Checksum:";
			// 
			// chkboxChecksum
			// 
			this.chkboxChecksum.Enabled = false;
			this.chkboxChecksum.Location = new System.Drawing.Point(404, 64);
			this.chkboxChecksum.Name = "chkboxChecksum";
			this.chkboxChecksum.Size = new System.Drawing.Size(128, 20);
			this.chkboxChecksum.TabIndex = 24;
            this.chkboxChecksum.Text = "Enabled";
            // 
			// labBaud
			// 
			this.labBaud.Location = new System.Drawing.Point(304, 36);
			this.labBaud.Name = "labBaud";
			this.labBaud.Size = new System.Drawing.Size(92, 24);
			this.labBaud.TabIndex = 25;
			this.labBaud.Text = "Baudrate:";
			// 
			// labAddr
			// 
			this.labAddr.Location = new System.Drawing.Point(8, 64);
			this.labAddr.Name = "labAddr";
			this.labAddr.Size = new System.Drawing.Size(92, 24);
			this.labAddr.TabIndex = 26;
			this.labAddr.Text = "Address:";
			// 
			// txtVersion
			// 
			this.txtVersion.Location = new System.Drawing.Point(108, 36);
			this.txtVersion.Name = "txtVersion";
			this.txtVersion.ReadOnly = true;
			this.txtVersion.Size = new System.Drawing.Size(168, 20);
			this.txtVersion.TabIndex = 27;
 			// 
			// labFirmware
			// 
			this.labFirmware.Location = new System.Drawing.Point(8, 36);
			this.labFirmware.Name = "labFirmware";
			this.labFirmware.Size = new System.Drawing.Size(92, 24);
			this.labFirmware.TabIndex = 28;
			this.labFirmware.Text = "FW Version:";
			// 
			// txtModuleID
			// 
			this.txtModuleID.Location = new System.Drawing.Point(108, 8);
			this.txtModuleID.Name = "txtModuleID";
			this.txtModuleID.ReadOnly = true;
			this.txtModuleID.Size = new System.Drawing.Size(168, 20);
			this.txtModuleID.TabIndex = 27;
			// 
			// labModuleID
			// 
			this.labModuleID.Location = new System.Drawing.Point(8, 8);
			this.labModuleID.Name = "labModuleID";
			this.labModuleID.Size = new System.Drawing.Size(92, 24);
			this.labModuleID.TabIndex = 28;
			this.labModuleID.Text = "Module ID:";
            // 
			// tabPageCounter
			// 
			this.tabPageCounter.Controls.Add(this.cbxCh_Cnt);
			this.tabPageCounter.Controls.Add(this.labCh_Cnt);
			this.tabPageCounter.Location = new System.Drawing.Point(4, 22);
			this.tabPageCounter.Name = "tabPageCounter";
			this.tabPageCounter.Size = new System.Drawing.Size(560, 126);
			this.tabPageCounter.TabIndex = 1;
			this.tabPageCounter.Text = "Counter";
			// 
			// cbxCh_Cnt
			// 
			this.cbxCh_Cnt.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxCh_Cnt.Location = new System.Drawing.Point(108, 8);
			this.cbxCh_Cnt.Name = "cbxCh_Cnt";
			this.cbxCh_Cnt.Size = new System.Drawing.Size(136, 22);
			this.cbxCh_Cnt.TabIndex = 40;
			// 
			// labCh_Cnt
			// 
			this.labCh_Cnt.Location = new System.Drawing.Point(8, 8);
			this.labCh_Cnt.Name = "labCh_Cnt";
			this.labCh_Cnt.Size = new System.Drawing.Size(92, 24);
			this.labCh_Cnt.TabIndex = 41;
			this.labCh_Cnt.Text = "Channel:";
			// 
			// tabPageAI
			// 
			this.tabPageAI.Controls.Add(this.gbxSel_AI);
			this.tabPageAI.Controls.Add(this.btnRange_AI);
			this.tabPageAI.Controls.Add(this.txtVal_AI);
			this.tabPageAI.Controls.Add(this.cbxCh_AI);
			this.tabPageAI.Controls.Add(this.labCh_AI);
			this.tabPageAI.Controls.Add(this.labVal_AI);
			this.tabPageAI.Controls.Add(this.labRange_AI);
			this.tabPageAI.Controls.Add(this.cbxRange_AI);
			this.tabPageAI.Controls.Add(this.btnCalibration);
			this.tabPageAI.Controls.Add(this.labCalVal);
			this.tabPageAI.Controls.Add(this.txtCalVal);
			this.tabPageAI.Location = new System.Drawing.Point(4, 22);
			this.tabPageAI.Name = "tabPageAI";
			this.tabPageAI.Size = new System.Drawing.Size(560, 126);
			this.tabPageAI.TabIndex = 4;
			this.tabPageAI.Text = "AI";
			// 
			// gbxSel_AI
			// 
			this.gbxSel_AI.Controls.Add(this.btnSelRange_AI);
			this.gbxSel_AI.Location = new System.Drawing.Point(344, 8);
			this.gbxSel_AI.Name = "gbxSel_AI";
			this.gbxSel_AI.Size = new System.Drawing.Size(124, 104);
			this.gbxSel_AI.TabIndex = 42;
			this.gbxSel_AI.TabStop = false;
			this.gbxSel_AI.Text = "Selected Items";
			// 
			// btnSelRange_AI
			// 
			this.btnSelRange_AI.Location = new System.Drawing.Point(12, 24);
			this.btnSelRange_AI.Name = "btnSelRange_AI";
			this.btnSelRange_AI.Size = new System.Drawing.Size(92, 24);
			this.btnSelRange_AI.TabIndex = 38;
			this.btnSelRange_AI.Text = "Apply Range";
			this.btnSelRange_AI.Click += new System.EventHandler(this.btnSelRange_AI_Click);
			// 
			// btnRange_AI
			// 
			this.btnRange_AI.Location = new System.Drawing.Point(264, 64);
			this.btnRange_AI.Name = "btnRange_AI";
			this.btnRange_AI.Size = new System.Drawing.Size(68, 20);
			this.btnRange_AI.TabIndex = 41;
			this.btnRange_AI.Text = "Apply";
			this.btnRange_AI.Click += new System.EventHandler(this.btnRange_AI_Click);
			// 
			// txtVal_AI
			// 
			this.txtVal_AI.Location = new System.Drawing.Point(108, 36);
			this.txtVal_AI.Name = "txtVal_AI";
			this.txtVal_AI.ReadOnly = true;
			this.txtVal_AI.Size = new System.Drawing.Size(136, 20);
			this.txtVal_AI.TabIndex = 40;
			// 
			// cbxCh_AI
			// 
			this.cbxCh_AI.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxCh_AI.Location = new System.Drawing.Point(108, 8);
			this.cbxCh_AI.Name = "cbxCh_AI";
			this.cbxCh_AI.Size = new System.Drawing.Size(136, 22);
			this.cbxCh_AI.TabIndex = 37;
			// 
			// labCh_AI
			// 
			this.labCh_AI.Location = new System.Drawing.Point(8, 8);
			this.labCh_AI.Name = "labCh_AI";
			this.labCh_AI.Size = new System.Drawing.Size(92, 24);
			this.labCh_AI.TabIndex = 39;
			this.labCh_AI.Text = "Channel:";
			// 
			// labVal_AI
			// 
			this.labVal_AI.Location = new System.Drawing.Point(8, 36);
			this.labVal_AI.Name = "labVal_AI";
			this.labVal_AI.Size = new System.Drawing.Size(92, 24);
			this.labVal_AI.TabIndex = 38;
			this.labVal_AI.Text = "Value:";
			// 
			// labRange_AI
			// 
			this.labRange_AI.Location = new System.Drawing.Point(8, 64);
			this.labRange_AI.Name = "labRange_AI";
			this.labRange_AI.Size = new System.Drawing.Size(92, 24);
			this.labRange_AI.TabIndex = 39;
			this.labRange_AI.Text = "Range:";
			// 
			// cbxRange_AI
			// 
			this.cbxRange_AI.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxRange_AI.Location = new System.Drawing.Point(108, 64);
			this.cbxRange_AI.Name = "cbxRange_AI";
			this.cbxRange_AI.Size = new System.Drawing.Size(140, 22);
			this.cbxRange_AI.TabIndex = 37;
			// 
			// btnCalibration
			// 
			this.btnCalibration.Location = new System.Drawing.Point(264, 92);
			this.btnCalibration.Name = "btnCalibration";
			this.btnCalibration.Size = new System.Drawing.Size(68, 20);
			this.btnCalibration.TabIndex = 38;
			this.btnCalibration.Text = "Calibration";
			this.btnCalibration.Click += new System.EventHandler(this.btnCalibration_Click);
			// 
			// labCalVal
			// 
			this.labCalVal.Location = new System.Drawing.Point(8, 92);
			this.labCalVal.Name = "labCalVal";
			this.labCalVal.Size = new System.Drawing.Size(92, 24);
			this.labCalVal.TabIndex = 39;
			this.labCalVal.Text = "Calibration Value:";
			// 
			// txtCalVal
			// 
			this.txtCalVal.Location = new System.Drawing.Point(108, 92);
			this.txtCalVal.Name = "txtCalVal";
			this.txtCalVal.ReadOnly = true;
			this.txtCalVal.Size = new System.Drawing.Size(136, 20);
			this.txtCalVal.TabIndex = 40;
			this.txtCalVal.Text = "100 mV";
			// 
			// tabPageAO
			// 
			this.tabPageAO.Controls.Add(this.btnApplyOutput);
			this.tabPageAO.Controls.Add(this.txtOutputValue);
			this.tabPageAO.Controls.Add(this.labOutput);
			this.tabPageAO.Controls.Add(this.gbxSel_AO);
			this.tabPageAO.Controls.Add(this.btnRange_AO);
			this.tabPageAO.Controls.Add(this.txtVal_AO);
			this.tabPageAO.Controls.Add(this.cbxCh_AO);
			this.tabPageAO.Controls.Add(this.labCh_AO);
			this.tabPageAO.Controls.Add(this.labVal_AO);
			this.tabPageAO.Controls.Add(this.labRange_AO);
			this.tabPageAO.Controls.Add(this.cbxRange_AO);
			this.tabPageAO.Location = new System.Drawing.Point(4, 22);
			this.tabPageAO.Name = "tabPageAO";
			this.tabPageAO.Size = new System.Drawing.Size(560, 126);
			this.tabPageAO.TabIndex = 5;
			this.tabPageAO.Text = "AO";
			// 
			// btnApplyOutput
			// 
			this.btnApplyOutput.BackColor = System.Drawing.SystemColors.Control;
			this.btnApplyOutput.Location = new System.Drawing.Point(264, 92);
			this.btnApplyOutput.Name = "btnApplyOutput";
			this.btnApplyOutput.Size = new System.Drawing.Size(68, 20);
			this.btnApplyOutput.TabIndex = 51;
			this.btnApplyOutput.Text = "Apply";
			this.btnApplyOutput.UseVisualStyleBackColor = false;
			this.btnApplyOutput.Click += new System.EventHandler(this.btnApplyOutput_Click);
			// 
			// txtOutputValue
			// 
			this.txtOutputValue.Location = new System.Drawing.Point(108, 92);
			this.txtOutputValue.Name = "txtOutputValue";
			this.txtOutputValue.Size = new System.Drawing.Size(136, 20);
			this.txtOutputValue.TabIndex = 52;
			this.txtOutputValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.val_KeyPress);
			// 
			// labOutput
			// 
			this.labOutput.Location = new System.Drawing.Point(8, 92);
			this.labOutput.Name = "labOutput";
			this.labOutput.Size = new System.Drawing.Size(104, 24);
			this.labOutput.TabIndex = 53;
			this.labOutput.Text = "Output:";
			// 
			// gbxSel_AO
			// 
			this.gbxSel_AO.Controls.Add(this.btnSelRange_AO);
			this.gbxSel_AO.Location = new System.Drawing.Point(344, 8);
			this.gbxSel_AO.Name = "gbxSel_AO";
			this.gbxSel_AO.Size = new System.Drawing.Size(124, 104);
			this.gbxSel_AO.TabIndex = 50;
			this.gbxSel_AO.TabStop = false;
			this.gbxSel_AO.Text = "Selected Items";
			// 
			// btnSelRange_AO
			// 
			this.btnSelRange_AO.Location = new System.Drawing.Point(12, 24);
			this.btnSelRange_AO.Name = "btnSelRange_AO";
			this.btnSelRange_AO.Size = new System.Drawing.Size(92, 24);
			this.btnSelRange_AO.TabIndex = 38;
			this.btnSelRange_AO.Text = "Apply Range";
			this.btnSelRange_AO.Click += new System.EventHandler(this.btnSelRange_AO_Click);
			// 
			// btnRange_AO
			// 
			this.btnRange_AO.Location = new System.Drawing.Point(264, 64);
			this.btnRange_AO.Name = "btnRange_AO";
			this.btnRange_AO.Size = new System.Drawing.Size(68, 20);
			this.btnRange_AO.TabIndex = 49;
			this.btnRange_AO.Text = "Apply";
			this.btnRange_AO.Click += new System.EventHandler(this.btnRange_AO_Click);
			// 
			// txtVal_AO
			// 
			this.txtVal_AO.Location = new System.Drawing.Point(108, 36);
			this.txtVal_AO.Name = "txtVal_AO";
			this.txtVal_AO.ReadOnly = true;
			this.txtVal_AO.Size = new System.Drawing.Size(136, 20);
			this.txtVal_AO.TabIndex = 48;
			// 
			// cbxCh_AO
			// 
			this.cbxCh_AO.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxCh_AO.Location = new System.Drawing.Point(108, 8);
			this.cbxCh_AO.Name = "cbxCh_AO";
			this.cbxCh_AO.Size = new System.Drawing.Size(136, 22);
			this.cbxCh_AO.TabIndex = 43;
			// 
			// labCh_AO
			// 
			this.labCh_AO.Location = new System.Drawing.Point(8, 8);
			this.labCh_AO.Name = "labCh_AO";
			this.labCh_AO.Size = new System.Drawing.Size(92, 24);
			this.labCh_AO.TabIndex = 47;
			this.labCh_AO.Text = "Channel:";
			// 
			// labVal_AO
			// 
			this.labVal_AO.Location = new System.Drawing.Point(8, 36);
			this.labVal_AO.Name = "labVal_AO";
			this.labVal_AO.Size = new System.Drawing.Size(92, 24);
			this.labVal_AO.TabIndex = 45;
			this.labVal_AO.Text = "Value:";
			// 
			// labRange_AO
			// 
			this.labRange_AO.Location = new System.Drawing.Point(8, 64);
			this.labRange_AO.Name = "labRange_AO";
			this.labRange_AO.Size = new System.Drawing.Size(92, 24);
			this.labRange_AO.TabIndex = 46;
			this.labRange_AO.Text = "Range:";
			// 
			// cbxRange_AO
			// 
			this.cbxRange_AO.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxRange_AO.Location = new System.Drawing.Point(108, 64);
			this.cbxRange_AO.Name = "cbxRange_AO";
			this.cbxRange_AO.Size = new System.Drawing.Size(140, 22);
			this.cbxRange_AO.TabIndex = 44;
			// 
			// tabPageDI
			// 
			this.tabPageDI.Controls.Add(this.adamLight_DI);
			this.tabPageDI.Controls.Add(this.cbxCh_DI);
			this.tabPageDI.Controls.Add(this.labCh_DI);
			this.tabPageDI.Controls.Add(this.labVal_DI);
			this.tabPageDI.Location = new System.Drawing.Point(4, 22);
			this.tabPageDI.Name = "tabPageDI";
			this.tabPageDI.Size = new System.Drawing.Size(560, 126);
			this.tabPageDI.TabIndex = 2;
			this.tabPageDI.Text = "DI";
			// 
			// adamLight_DI
			// 
			this.adamLight_DI.LightOffColor = System.Drawing.Color.LightGray;
			this.adamLight_DI.LightOnColor = System.Drawing.Color.Yellow;
			this.adamLight_DI.Location = new System.Drawing.Point(108, 32);
			this.adamLight_DI.Name = "adamLight_DI";
			this.adamLight_DI.Registration = "YOUR_REGISTRATION_KEY";
			this.adamLight_DI.Size = new System.Drawing.Size(28, 24);
			this.adamLight_DI.Style = Advantech.Graph.LightStyle.Elliptical3D;
			this.adamLight_DI.TabIndex = 33;
			this.adamLight_DI.Value = false;
			// 
			// cbxCh_DI
			// 
			this.cbxCh_DI.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxCh_DI.Location = new System.Drawing.Point(108, 8);
			this.cbxCh_DI.Name = "cbxCh_DI";
			this.cbxCh_DI.Size = new System.Drawing.Size(104, 22);
			this.cbxCh_DI.TabIndex = 31;
			// 
			// labCh_DI
			// 
			this.labCh_DI.Location = new System.Drawing.Point(8, 8);
			this.labCh_DI.Name = "labCh_DI";
			this.labCh_DI.Size = new System.Drawing.Size(92, 24);
			this.labCh_DI.TabIndex = 32;
			this.labCh_DI.Text = "Channel:";
			// 
			// labVal_DI
			// 
			this.labVal_DI.Location = new System.Drawing.Point(8, 36);
			this.labVal_DI.Name = "labVal_DI";
			this.labVal_DI.Size = new System.Drawing.Size(92, 24);
			this.labVal_DI.TabIndex = 32;
			this.labVal_DI.Text = "Value:";
			// 
			// tabPageDO
			// 
			this.tabPageDO.Controls.Add(this.gbxSel_DO);
			this.tabPageDO.Controls.Add(this.btnDO);
			this.tabPageDO.Controls.Add(this.adamLight_DO);
			this.tabPageDO.Controls.Add(this.cbxCh_DO);
			this.tabPageDO.Controls.Add(this.labCh_DO);
			this.tabPageDO.Controls.Add(this.labVal_DO);
			this.tabPageDO.Location = new System.Drawing.Point(4, 22);
			this.tabPageDO.Name = "tabPageDO";
			this.tabPageDO.Size = new System.Drawing.Size(560, 126);
			this.tabPageDO.TabIndex = 3;
			this.tabPageDO.Text = "DO";
			// 
			// gbxSel_DO
			// 
			this.gbxSel_DO.Controls.Add(this.btnSelDO_On);
			this.gbxSel_DO.Controls.Add(this.btnSelDO_Off);
			this.gbxSel_DO.Location = new System.Drawing.Point(432, 8);
			this.gbxSel_DO.Name = "gbxSel_DO";
			this.gbxSel_DO.Size = new System.Drawing.Size(124, 96);
			this.gbxSel_DO.TabIndex = 39;
			this.gbxSel_DO.TabStop = false;
			this.gbxSel_DO.Text = "Selected Items";
			// 
			// btnSelDO_On
			// 
			this.btnSelDO_On.Location = new System.Drawing.Point(12, 24);
			this.btnSelDO_On.Name = "btnSelDO_On";
			this.btnSelDO_On.Size = new System.Drawing.Size(92, 24);
			this.btnSelDO_On.TabIndex = 38;
			this.btnSelDO_On.Text = "DO On";
			this.btnSelDO_On.Click += new System.EventHandler(this.btnSelDO_On_Click);
			// 
			// btnSelDO_Off
			// 
			this.btnSelDO_Off.Location = new System.Drawing.Point(12, 64);
			this.btnSelDO_Off.Name = "btnSelDO_Off";
			this.btnSelDO_Off.Size = new System.Drawing.Size(92, 24);
			this.btnSelDO_Off.TabIndex = 38;
			this.btnSelDO_Off.Text = "DO Off";
			this.btnSelDO_Off.Click += new System.EventHandler(this.btnSelDO_Off_Click);
			// 
			// btnDO
			// 
			this.btnDO.Location = new System.Drawing.Point(156, 32);
			this.btnDO.Name = "btnDO";
			this.btnDO.Size = new System.Drawing.Size(56, 24);
			this.btnDO.TabIndex = 38;
			this.btnDO.Text = "DO";
			this.btnDO.Click += new System.EventHandler(this.btnDO_Click);
			// 
			// adamLight_DO
			// 
			this.adamLight_DO.LightOffColor = System.Drawing.Color.LightGray;
			this.adamLight_DO.LightOnColor = System.Drawing.Color.Yellow;
			this.adamLight_DO.Location = new System.Drawing.Point(108, 32);
			this.adamLight_DO.Name = "adamLight_DO";
			this.adamLight_DO.Registration = "YOUR_REGISTRATION_KEY";
			this.adamLight_DO.Size = new System.Drawing.Size(28, 24);
			this.adamLight_DO.Style = Advantech.Graph.LightStyle.Elliptical3D;
			this.adamLight_DO.TabIndex = 37;
			this.adamLight_DO.Value = false;
			// 
			// cbxCh_DO
			// 
			this.cbxCh_DO.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxCh_DO.Location = new System.Drawing.Point(108, 8);
			this.cbxCh_DO.Name = "cbxCh_DO";
			this.cbxCh_DO.Size = new System.Drawing.Size(104, 22);
			this.cbxCh_DO.TabIndex = 34;
			// 
			// labCh_DO
			// 
			this.labCh_DO.Location = new System.Drawing.Point(8, 8);
			this.labCh_DO.Name = "labCh_DO";
			this.labCh_DO.Size = new System.Drawing.Size(92, 24);
			this.labCh_DO.TabIndex = 36;
			this.labCh_DO.Text = "Channel:";
			// 
			// labVal_DO
			// 
			this.labVal_DO.Location = new System.Drawing.Point(8, 36);
			this.labVal_DO.Name = "labVal_DO";
			this.labVal_DO.Size = new System.Drawing.Size(92, 24);
			this.labVal_DO.TabIndex = 35;
			this.labVal_DO.Text = "Value:";
			// 
			// gbxIOData
			// 
			this.gbxIOData.Controls.Add(this.listViewIO);
			this.gbxIOData.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gbxIOData.Location = new System.Drawing.Point(0, 152);
			this.gbxIOData.Name = "gbxIOData";
			this.gbxIOData.Size = new System.Drawing.Size(568, 286);
			this.gbxIOData.TabIndex = 1;
			this.gbxIOData.TabStop = false;
			this.gbxIOData.Text = "IO Data Overview";
			// 
			// listViewIO
			// 
			this.listViewIO.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																						 this.columnHeader1,
																						 this.columnHeader2,
																						 this.columnHeader3,
																						 this.columnHeader4});
			this.listViewIO.ContextMenu = this.ctxtMenuData;
			this.listViewIO.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listViewIO.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(136)));
			this.listViewIO.FullRowSelect = true;
			this.listViewIO.GridLines = true;
            this.listViewIO.HideSelection = false;
			this.listViewIO.Location = new System.Drawing.Point(3, 16);
			this.listViewIO.Name = "listViewIO";
			this.listViewIO.Size = new System.Drawing.Size(562, 267);
			this.listViewIO.TabIndex = 0;
			this.listViewIO.UseCompatibleStateImageBehavior = false;
			this.listViewIO.View = System.Windows.Forms.View.Details;
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "Type";
			// 
			// columnHeader2
			// 
			this.columnHeader2.Text = "Index";
			// 
			// columnHeader3
			// 
			this.columnHeader3.Text = "Value";
			this.columnHeader3.Width = 140;
			// 
			// columnHeader4
			// 
			this.columnHeader4.Text = "Range";
			this.columnHeader4.Width = 169;
			// 
			// ctxtMenuData
			// 
			this.ctxtMenuData.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						 this.mItem_Font});
			// 
			// mItem_Font
			// 
			this.mItem_Font.Index = 0;
			this.mItem_Font.Text = "&Font";
			this.mItem_Font.Click += new System.EventHandler(this.mItem_Font_Click);
			// 
			// timerData
			// 
			this.timerData.Interval = 1000;
			this.timerData.Tick += new System.EventHandler(this.timerData_Tick);
			// 
			// m_StatusBar
			// 
			this.m_StatusBar.Location = new System.Drawing.Point(0, 406);
			this.m_StatusBar.Name = "m_StatusBar";
			this.m_StatusBar.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] {
																						   this.staBarPnl1,
																						   this.staBarPnl2});
			this.m_StatusBar.ShowPanels = true;
			this.m_StatusBar.Size = new System.Drawing.Size(568, 32);
			this.m_StatusBar.SizingGrip = false;
			this.m_StatusBar.TabIndex = 14;
			this.m_StatusBar.Text = "statusBar1";
			// 
			// staBarPnl1
			// 
			this.staBarPnl1.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Spring;
			this.staBarPnl1.MinWidth = 100;
			this.staBarPnl1.Name = "staBarPnl1";
			this.staBarPnl1.Width = 528;
			// 
			// staBarPnl2
			// 
			this.staBarPnl2.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Contents;
			this.staBarPnl2.MinWidth = 40;
			this.staBarPnl2.Name = "staBarPnl2";
			this.staBarPnl2.Width = 40;
			// 
			// FormAdam45XX
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(568, 438);
			this.Controls.Add(this.m_StatusBar);
			this.Controls.Add(this.gbxIOData);
			this.Controls.Add(this.tabCtlMain);
			this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormAdam45XX";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Adam45XX Simulation";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.FormAdam45XX_Closing);
			this.Closed += new System.EventHandler(this.FormAdam45XX_Closed);
			this.Load += new System.EventHandler(this.FormAdam45XX_Load);
			this.tabCtlMain.ResumeLayout(false);
			this.tabPageModuleInfo.ResumeLayout(false);
			this.tabPageModuleInfo.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numAddrDec)).EndInit();
			this.tabPageCounter.ResumeLayout(false);
			this.tabPageAI.ResumeLayout(false);
			this.tabPageAI.PerformLayout();
			this.gbxSel_AI.ResumeLayout(false);
			this.tabPageAO.ResumeLayout(false);
			this.tabPageAO.PerformLayout();
			this.gbxSel_AO.ResumeLayout(false);
			this.tabPageDI.ResumeLayout(false);
			this.tabPageDO.ResumeLayout(false);
			this.gbxSel_DO.ResumeLayout(false);
			this.gbxIOData.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.staBarPnl1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.staBarPnl2)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private void FormAdam45XX_Load(object sender, System.EventArgs e)
		{
			//
			//	refresh configuration
			//
			if(tabCtlMain.Enabled)
			{
				// Fills the Module Info tab before polling starts, so the first tick comes one
				// timer interval (1000 ms) after Load.
				RefreshConfiguration();
				timerData.Start();
			}
		}
	
		/// <summary>
		/// Runs on every close, including the one triggered by repeated poll failures. It never
		/// sets e.Cancel, so the form closes whether or not the module was released.
		/// </summary>
		private void FormAdam45XX_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			const string DEL_CMD_LINE = "del D:\\simu45XX.exe\r";		//for Adam_4500 ver_0105, 0106, 0108
		
			int iPortNum;
			string szResource, szCommand;

			//	Stop data refreshing
			//
			timerData.Stop();
	
			// For address 5 this builds "#05OL\r". Because the address is written in hex here,
			// address 10 becomes "0A", whereas the $ commands would write "10".
			szCommand = "#"+m_iAddr.ToString("X02")+"OL\r";	//change to normal mode (offline)

			//	Notice Message
			//
			staBarPnl1.Text="Releasing Adam-45XX Simulation program......Please wait!";

			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
			 
			//	Clear receive buffer
			//
			while(adamCom.Recv(out szResource) > 0)
			;
			// The port is replaced only when the whole offline command was written. If the send
			// comes up short, only the error message and the final close run.
			if(adamCom.Send(szCommand) == szCommand.Length)
			{
				// The port number is read before closing so that the new AdamCom opens the same
				// port.
				iPortNum = adamCom.GetPortNum();
				
				if(adamCom != null)
				{
					adamCom.CloseComPort();
					adamCom = null;
				}

				adamCom = new AdamCom(iPortNum);

				if(adamCom.OpenComPort())		//	Open COM port
				{
					//	Set COM port state
					//
					adamCom.SetComPortState(Baudrate.Baud_57600, Databits.Eight, Parity.None, Stopbits.One);		//for Adam_4500 ver_0105, 0106, 0108
					// Timeouts are set to 200 ms before draining, so the drain loop ends once the
					// port stays quiet.
					adamCom.SetComPortTimeout(200,200,0,200,0);	//Timeout 200ms

					while(adamCom.Recv(out szResource) > 0)
					;
				
					// Waits half a second between draining the buffer and sending the command
					// line.
					System.Threading.Thread.Sleep(500);

					szCommand = DEL_CMD_LINE;

					// SendAdamCommand sends the line character by character and checks each echo.
					// The two-second wait follows only when every character came back unchanged.
					if(SendAdamCommand(szCommand))		//Send command to Adam-4500
					{
						System.Threading.Thread.Sleep(2000);
					}
					else
					{
						MessageBox.Show("Unable send command to Adam-4500!", "Information", 
							MessageBoxButtons.OK, MessageBoxIcon.Error, 
							MessageBoxDefaultButton.Button1); 

						// This failure path closes the port itself and returns early, skipping the
						// shared cleanup below.
						if(adamCom != null)
						{
							adamCom.CloseComPort();
							adamCom = null;
						}

						System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;

						return ;
					}

					MessageBox.Show("Simulation program resource release Successfully!", "Information", 
						MessageBoxButtons.OK, MessageBoxIcon.Information, 
						MessageBoxDefaultButton.Button1); 

				}
				else
				{
					MessageBox.Show("Failed to reopen COM port!", "Information", 
						MessageBoxButtons.OK, MessageBoxIcon.Information, 
						MessageBoxDefaultButton.Button1); 
				}
			}
			else
			{
				 MessageBox.Show("Unable send command to Adam-4500!", "Information", 
					 MessageBoxButtons.OK, MessageBoxIcon.Error, 
					 MessageBoxDefaultButton.Button1); 
			}
			// Reached on every path except the early return above, so the port is closed and the
			// field cleared whether or not the offline command went out.
			if(adamCom != null)
			{
				adamCom.CloseComPort();
				adamCom = null;
			}
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
		}
		/// <summary>
		/// Sends the string one character at a time and expects each character to be echoed back
		/// unchanged. It returns false at the first mismatch, and the rest of the string is not
		/// sent. An empty string sends nothing and returns true. Each character costs at least 20
		/// ms of sleeps, so a 20-character line takes over 400 ms.
		/// </summary>
		private bool SendAdamCommand(string szCommand)
		{
			string szSend, szRecv;
			bool bSuccess=true;
			int i;

			adamCom.SetComPortTimeout(200,200,0,200,0);	//Timeout 200ms

			//	清除接收緩衝區內資料
			while(adamCom.Recv(out szRecv) > 0)
			;

			//	送出 Command string 並檢查 Echo
			for(i=0 ; i < szCommand.Length ; i++)
			{
				szSend = szCommand.Substring(i,1);
				adamCom.Send(szSend);
				System.Threading.Thread.Sleep(10);
				// A read that returns nothing, or more than one character, fails the comparison
				// just like a wrong echo.
				adamCom.Recv(out szRecv);
				System.Threading.Thread.Sleep(10);

				if(szSend != szRecv)
				{
					bSuccess=false;
					break;
				}
			}

			adamCom.SetComPortTimeout(200,200,0,200,0);	//Timeout 200ms

			return bSuccess;
		}
		private void FormAdam45XX_Closed(object sender, System.EventArgs e)
		{
		}

        #region Member Function

		/// <summary>
		/// Fills every combo box and the list view from m_ModuleInfo. It must run after the shifts
		/// are set, because the range reads at its end index list rows by those shifts.
		/// </summary>
		private void InitialControl()
		{
			int i;
			int iIndex=0;

			// Default text for the AO output box, so Enter or Apply has a parsable value before
			// the user types anything.
			txtOutputValue.Text="00.000";

			//	combobox for baudrate
			for(i=0 ; i < Advantech.Adam.Configuration.GetBaudrateTotal() ; i++)
			{
				cbxBaud.Items.Add(Advantech.Adam.Configuration.GetBaudrateName(Advantech.Adam.Configuration.GetBaudrateCode(i)));
			}
			// The protocol combo index is used directly as the protocol value in
			// RefreshConfiguration and btnApplyConfig_Click, so this add order ties index 0 and 1
			// to the enum's integer values.
			cbxProtocol.Items.Add(Adam_Protocol.AdamAscii.ToString());
			cbxProtocol.Items.Add(Adam_Protocol.Modbus.ToString());
			//	combobox for A/D integration time
			for(i=0 ; i < Advantech.Adam.AnalogInput.GetIntegrationTotal(AdamType.Adam4000) ; i++)
			{
				cbxIntegration.Items.Add(Advantech.Adam.AnalogInput.GetIntegrationName(AdamType.Adam4000, 
					Advantech.Adam.AnalogInput.GetIntegrationCode(AdamType.Adam4000, i)));
			}

			// One running row counter is shared across all five groups, which keeps rows in
			// counter, AI, AO, DI, DO order to match the shifts.
			iIndex=0;
			#region Set Counter channel
			//	Counter channel
			if(m_ModuleInfo.ucCounterChannelNumber > 0)
			{	
				for(i=0 ; i < m_ModuleInfo.ucCounterChannelNumber; i++)
				{					
					cbxCh_Cnt.Items.Add(i.ToString());		
					// Each row holds the type name, index, value and range, so SubItems[2] is the
					// value and SubItems[3] the range used by the refresh methods. The Tag marks
					// the row's group for the multi-select buttons.
					listViewIO.Items.Add(IO_Type.Cnt.ToString());
					listViewIO.Items[iIndex].SubItems.Add(i.ToString());
					// "*****" marks a value not yet read; the poll methods write the same text
					// back when a read fails.
					listViewIO.Items[iIndex].SubItems.Add("*****");
					listViewIO.Items[iIndex].SubItems.Add("*****");
					listViewIO.Items[iIndex].Tag=IO_Type.Cnt;
					iIndex++;
				}
				
				cbxCh_Cnt.SelectedIndex=0;
			}
			else
			{
				// A group with no channels loses its tab page and adds no rows, so the next
				// group's rows start at the same index.
				RemoveTabPage(IO_Type.Cnt);
			}
			#endregion

			#region Set AI channel
			//	AI channel
			string szRange;
			if(m_ModuleInfo.ucAIChannelNumber > 0)
			{
				// Allocated only when AI channels exist, so m_byAiRange stays null otherwise.
				m_byAiRange=new byte[m_ModuleInfo.ucAIChannelNumber];

				for(i=0;i < m_ModuleInfo.ucAIChannelNumber;i++)
				{
					cbxCh_AI.Items.Add(i.ToString());
					listViewIO.Items.Add(IO_Type.AI.ToString());
					listViewIO.Items[iIndex].SubItems.Add(i.ToString());
					listViewIO.Items[iIndex].SubItems.Add("*****");
					listViewIO.Items[iIndex].SubItems.Add("*****");
					listViewIO.Items[iIndex].Tag=IO_Type.AI;
					iIndex++;
				}

				cbxCh_AI.SelectedIndex=0;


				// Type code 1 asks for the AI ranges and 2 for the AO ranges. If the query fails
				// or returns no codes, the range combo stays empty with no selection.
				if(GetModuleSupportTypes(out m_byAiRangeSup, 1))	//get support types of AI from module
				{
					if(m_byAiRangeSup.Length > 0)			//has supported type
					{
						for(i=0 ; i < m_byAiRangeSup.Length ; i++)
						{
							szRange=Advantech.Adam.AnalogInput.GetRangeName(m_byAiRangeSup[i]);
							cbxRange_AI.Items.Add(szRange);					
						}

						cbxRange_AI.SelectedIndex=0;
					}
				}
			}
			else
			{
				RemoveTabPage(IO_Type.AI);
			
			}
			#endregion

			#region Set AO channel
			if(m_ModuleInfo.ucAOChannelNumber > 0)
			{
				//  AO range
				m_byAoRange=new byte[m_ModuleInfo.ucAOChannelNumber];

				for(i=0;i < m_ModuleInfo.ucAOChannelNumber;i++)
				{
					cbxCh_AO.Items.Add(i.ToString());
					listViewIO.Items.Add(IO_Type.AO.ToString());
					listViewIO.Items[iIndex].SubItems.Add(i.ToString());
					listViewIO.Items[iIndex].SubItems.Add("*****");
					listViewIO.Items[iIndex].SubItems.Add("*****");
					listViewIO.Items[iIndex].Tag=IO_Type.AO;
					iIndex++;
				}

				cbxCh_AO.SelectedIndex=0;

				if(GetModuleSupportTypes(out m_byAoRangeSup, 2))	//get support types of AO from module
				{
					if(m_byAoRangeSup.Length > 0)			//has supported type
					{
						for(i=0 ; i < m_byAoRangeSup.Length ; i++)
						{
							// AO range names come from AnalogInput.GetRangeName, the same lookup
							// the AI list uses.
							szRange=Advantech.Adam.AnalogInput.GetRangeName(m_byAoRangeSup[i]);
							cbxRange_AO.Items.Add(szRange);					
						}

						cbxRange_AO.SelectedIndex=0;
					}
				}
			}
			else
			{
				RemoveTabPage(IO_Type.AO);
			}
			#endregion
			
			#region Set DI channel
			//	DI channel
			if(m_ModuleInfo.ucDIChannelNumber > 0)
			{
				for(i=0 ; i < m_ModuleInfo.ucDIChannelNumber ; i++)
				{
					
					cbxCh_DI.Items.Add(i.ToString());
					listViewIO.Items.Add(IO_Type.DI.ToString());
					listViewIO.Items[iIndex].SubItems.Add(i.ToString());
					listViewIO.Items[iIndex].SubItems.Add("*****");
					listViewIO.Items[iIndex].SubItems.Add("*****");
					listViewIO.Items[iIndex].Tag=IO_Type.DI;
					iIndex++;
				}

				cbxCh_DI.SelectedIndex=0;
			}
			else
			{
				RemoveTabPage(IO_Type.DI);
			}
			#endregion

			#region Set DO channel
			//	DO channel
			if(m_ModuleInfo.ucDOChannelNumber > 0)
			{
				for(i=0 ; i < m_ModuleInfo.ucDOChannelNumber ; i++)
				{
					
					cbxCh_DO.Items.Add(i.ToString());
					listViewIO.Items.Add(IO_Type.DO.ToString());
					listViewIO.Items[iIndex].SubItems.Add(i.ToString());
					listViewIO.Items[iIndex].SubItems.Add("*****");
					listViewIO.Items[iIndex].SubItems.Add("*****");
					listViewIO.Items[iIndex].Tag=IO_Type.DO;
					iIndex++;
				}

				cbxCh_DO.SelectedIndex=0;
			}
			else
			{
				RemoveTabPage(IO_Type.DO);
			}
			#endregion

			// Reads every channel's current range once, which fills the Range column and leaves
			// the last channel's range selected in each range combo.
			if(m_byAiRange != null)
			{
				for(i=0 ; i < m_byAiRange.Length ; i++)
				{
					RefreshAiChannelRange(i,true);
				}
			}
			if(m_byAoRange != null)
			{
				for(i=0 ; i < m_byAoRange.Length ; i++)
				{
					RefreshAoChannelRange(i,true);
				}
			}
			// ucModuleID was parsed from hex, so 16 is the ID that the Module ID box shows as
			// "10".
			if(m_ModuleInfo.ucModuleID == 16)
			{
				//disable in adam-4016
				cbxIntegration.Visible=false;
				labIntegration.Visible=false;
				btnApplyConfig.Visible=false;
			}
			
		}

		/// <summary>
		/// Removes at most one page: the first one whose Tag equals type. Pages with a null Tag are
		/// skipped, and if nothing matches the tabs stay unchanged.
		/// </summary>
		private void RemoveTabPage(IO_Type type)
		{
			for(int i=0 ; i < tabCtlMain.TabPages.Count ; i++)
			{
				if(tabCtlMain.TabPages[i].Tag != null && 
					(IO_Type)tabCtlMain.TabPages[i].Tag == type)
				{
					tabCtlMain.TabPages.RemoveAt(i);
					return ;
				}
			}
		}

		/// <summary>
		/// Failures here only append to the status panel. Once polling runs, each tick rewrites
		/// that panel from the start, so these messages last for at most one interval.
		/// </summary>
		private void RefreshConfiguration()
		{
			string szVersion;

			//	Module ID		
			txtModuleID.Text=m_ModuleInfo.ucModuleID.ToString("X02");

			//	FW version	
			if(adamCom.Configuration(m_iAddr).GetFirmwareVer(out szVersion))
			{
				// Keeps only the first six characters of the version string; a shorter string is
				// shown whole.
				if(szVersion.Length >= 6)
				{
					txtVersion.Text=szVersion.Substring(0, 6);
				}
				else
				{
					txtVersion.Text=szVersion;
				}
			}
			else
			{
				staBarPnl1.Text+="GetFirmwareVer() failed;";
			}
			
			//	Get adam configuration
			if(adamCom.Configuration(m_iAddr).GetModuleConfig(out m_adamConfig))
			{

				//	address
				if(m_iAddr == 0)
				{
					//	show '*' before string if address=0
					txtAddrHex.Text="*"+m_adamConfig.Address.ToString("X02");
				}
				else
				{
					txtAddrHex.Text=m_adamConfig.Address.ToString("X02");
				}
				// The address is a byte, and numAddrDec allows up to 255, so any module address
				// fits the control.
				numAddrDec.Value=m_adamConfig.Address;
				//	baudrate
				cbxBaud.SelectedIndex=Advantech.Adam.Configuration.GetBaudrateIndex(m_adamConfig.Baudrate);
				//	Show Checksum
				chkboxChecksum.Checked=(m_adamConfig.Checksum==Adam_Checksum.Enable);
				//	Show integration
				cbxIntegration.SelectedIndex=Advantech.Adam.AnalogInput.GetIntegrationIndex(AdamType.Adam4000, (byte)(int)m_adamConfig.Integration);
				//	protocol
				cbxProtocol.SelectedIndex=(int)m_adamConfig.Protocol;

			}
			else
			{	
				staBarPnl1.Text+="GetModuleConfig() failed;";
			}
		}
		/// <summary>
		/// Always creates moduleInfo, even on failure, so the out value is never null. It returns
		/// false when the transaction fails or when the reply lacks '&gt;' followed by the address.
		/// </summary>
		private bool GetModuleInfo(out ModuleInfo45XXClass moduleInfo)
		{
			string szSend="";
			string szRecv="";	
			string szTemp="";

			moduleInfo=new ModuleInfo45XXClass ();

			// The address is written as two decimal digits, so address 1 gives "$01FZ\r".
			szSend="$"+m_iAddr.ToString("00")+"FZ\r";
			
			if(adamCom.AdamTransaction(szSend, out szRecv))
			{
				// The '>' and address may appear anywhere in the reply; the fields below are still
				// read from fixed positions.
				if(szRecv.IndexOf(">"+m_iAddr.ToString("00")) == -1)
				{
					return false;
				}
				// The layout after the three-character header is four hex digits at 3-6, then two
				// hex digits each for ID (7-8), counter (9-10), AI (11-12), AO (13-14), DI (15-16)
				// and DO (17-18); for example, "08" at 11-12 gives 8 AI channels. A reply shorter
				// than 19 characters makes Substring throw ArgumentOutOfRangeException, and a pair
				// that is not hex makes Convert throw FormatException; neither is caught in this
				// method.
				szTemp=szRecv.Substring(3,4);	//Firmware Version
				moduleInfo.uiFirmwareVersion=Convert.ToUInt16(szTemp,16);
				szTemp=szRecv.Substring(7,2);	//Module ID
				moduleInfo.ucModuleID=Convert.ToByte(szTemp,16);
				szTemp=szRecv.Substring(9,2);	//Counter channel
				moduleInfo.ucCounterChannelNumber=Convert.ToByte(szTemp,16);
				szTemp=szRecv.Substring(11,2);	//AI channel
				moduleInfo.ucAIChannelNumber=Convert.ToByte(szTemp,16);
				szTemp=szRecv.Substring(13,2);	//AO channel
				moduleInfo.ucAOChannelNumber=Convert.ToByte(szTemp,16);
				szTemp=szRecv.Substring(15,2);	//DI channel
				moduleInfo.ucDIChannelNumber=Convert.ToByte(szTemp,16);
				szTemp=szRecv.Substring(17,2);	//DO channel
				moduleInfo.ucDOChannelNumber=Convert.ToByte(szTemp,16);
				return true;
			}
			return false;
		}

		/// <summary>
		/// Returns the supported range codes of one channel kind, or false with null when the
		/// transaction fails or the reply lacks the address.
		/// </summary>
		private bool GetModuleSupportTypes(out byte []byRanges, int type)
		{
			string szSend="";
			string szRecv="";	
			string szTemp="";

			byRanges=null;

			// The type is written as two hex digits, so address 1 with type 2 gives "$01FE02\r".
			szSend="$"+m_iAddr.ToString("00")+"FE"+type.ToString("X02")+"\r";

			if(adamCom.AdamTransaction(szSend, out szRecv))
			{
				if(szRecv.IndexOf(">"+m_iAddr.ToString("00")) == -1)
				{
					return false;
				}
				//Get item total
				szTemp=szRecv.Substring(3,2);	
				// The count sits at 3-4 in hex and is followed by that many two-digit hex codes
				// starting at 5. A count of 3 reads the pairs at 5, 7 and 9, and a count of 0
				// yields an empty array and true.
				byte byCnt=Convert.ToByte(szTemp,16);
				byRanges=new byte[byCnt];

				for(int i=0 ; i < byCnt ; i++)
				{
					szTemp=szRecv.Substring(5+i*2, 2);	
					byRanges[i]=Convert.ToByte(szTemp,16);
				}


				return true;
			}
			return false;
		}

		/// <summary>
		/// Sends "$AAS0\r" with 3000 ms timeouts and succeeds when the reply contains '!' and the
		/// address. Only the first timeout is saved, and it is written back into the three
		/// read-related slots only after a completed transaction; after a failed transaction the
		/// 3000 ms setting stays.
		/// </summary>
		private bool  SetSystemCalibration()
		{
			string szSend="";
			string szRecv="";	
			int iReadTimeout, iTemp;

			//Get read Timeout
			adamCom.GetComPortTimeout(out iReadTimeout, out iTemp, out iTemp,out iTemp,out iTemp);

			//Set long timeout for Calibration
			adamCom.SetComPortTimeout(3000,3000,0,3000,0);

			szSend="$"+m_iAddr.ToString("00")+"S0\r";

			if(adamCom.AdamTransaction(szSend, out szRecv))
			{
				//Reset read Timeout
				adamCom.SetComPortTimeout(iReadTimeout,iReadTimeout,0,iReadTimeout,0);

				if(szRecv.IndexOf("!"+m_iAddr.ToString("00")) == -1)
				{
					return false;
				}

				return true;
			}
			return false;
		}

		/// <summary>
		/// Stores the channel's range code in m_byAiRange even when i_bRefresh is false. With
		/// i_bRefresh true it also selects the combo item with the same name and writes the name
		/// into column 3 of the channel's row. If several combo items share that name, the last one
		/// is selected.
		/// </summary>
		private void RefreshAiChannelRange(int i_iChannel, bool i_bRefresh)
		{
			byte byType;	
			//	Acquire AI range
			if( adamCom.AnalogInput(m_iAddr).GetInputRange(i_iChannel, out byType) )
			{
				m_byAiRange[i_iChannel]=byType;
				int j;
				string szRange = Advantech.Adam.AnalogInput.GetRangeName(byType);
						
				if(i_bRefresh)
				{
					for(j=0 ; j < cbxRange_AI.Items.Count ; j++)
					{	
						if(cbxRange_AI.Items[j].ToString() == szRange)
						{
							cbxRange_AI.SelectedIndex=j;
						}
					}
					listViewIO.Items[m_iShiftAI+i_iChannel].SubItems[3].Text=szRange;
				}
			}
			else
			{
				staBarPnl1.Text+="GetInputRange() failed;";
			}
		}

		/// <summary>
		/// AO ranges are read through the analog-input range call at index AI count plus channel,
		/// so with 4 AI channels AO channel 1 is queried as 5. The SetOutputRange calls in this
		/// form use the same offset.
		/// </summary>
		private void RefreshAoChannelRange(int i_iChannel, bool i_bRefresh)
		{
			byte byType;
			//	Acquire AO range
			
			if( adamCom.AnalogInput(m_iAddr).GetInputRange(m_ModuleInfo.ucAIChannelNumber+i_iChannel,
				out byType) )
			{
				m_byAoRange[i_iChannel]=byType;
				int j;
				string szRange = Advantech.Adam.AnalogInput.GetRangeName(byType);
						
				if(i_bRefresh)
				{
						for(j=0 ; j < cbxRange_AO.Items.Count ; j++)
						{	
							if(cbxRange_AO.Items[j].ToString() == szRange)
							{
								cbxRange_AO.SelectedIndex=j;
							}
						}
						listViewIO.Items[m_iShiftAO+i_iChannel].SubItems[3].Text=szRange;
				}
			}
			else
			{
				staBarPnl1.Text+="GetInputRange() failed;";
			}
		}

		#endregion

		/// <summary>
		/// Rebuilds the status text on every tick. AO is polled only if AI succeeded, and DI/DO
		/// only if both earlier steps succeeded, so after the first failure the later groups keep
		/// their previous values. BeginUpdate and EndUpdate batch the list redraws.
		/// </summary>
		private void timerData_Tick(object sender, System.EventArgs e)
		{
			bool bSuccess=true;
			staBarPnl1.Text="Polling (Interval="+timerData.Interval.ToString()+"ms): ";
			listViewIO.BeginUpdate();
			if(m_ModuleInfo.ucAIChannelNumber > 0)
			{
				bSuccess=RefreshAIValues();
			}
			if(m_ModuleInfo.ucAOChannelNumber > 0 & bSuccess)
			{
				bSuccess=RefreshAOValues();
			}
			// DI and DO come back from a single call, so the call runs when either count is
			// nonzero.
			if((m_ModuleInfo.ucDIChannelNumber > 0 | m_ModuleInfo.ucDOChannelNumber > 0) & bSuccess)
			{
				bSuccess=RefreshDIOValues();
			}
			listViewIO.EndUpdate();

			//if Poll succfully
			if(bSuccess)
			{
				m_iScanCount++;
				m_iFailCount=0;
				staBarPnl1.Text+=m_iScanCount.ToString()+" times...";
			}
			else
			{
				//Fail count add 1
				m_iFailCount++;
        		staBarPnl1.Text+=m_iFailCount.ToString()+" failures...";
			}

			//if fail count > 5, stop
			if(m_iFailCount > 5)
			{
				// Runs after six consecutive failing ticks. Close then triggers the Closing
				// handler, which tries to release the module.
				timerData.Stop();
				MessageBox.Show("Failed more than 5 times! Please check the physical connection!", "Error", 
					MessageBoxButtons.OK, MessageBoxIcon.Error, 
					MessageBoxDefaultButton.Button1); 
				staBarPnl1.Text+=" polling suspended!!";
				//Close adam simulation program
				this.Close();
			}

			//Clear memory every 50 times to prevent Memory Full problem
			if(m_iScanCount % 50 == 0)
			{
				// Runs whenever the scan count is a multiple of 50, including 0. That means every
				// tick before the first success also collects, as does every failing tick while
				// the count sits on a multiple of 50.
				GC.Collect();
			}
		}

		/// <summary>
		/// One call returns every AI value indexed by channel, so the selected index of cbxCh_AI
		/// picks the value for the text box. On failure all AI cells and the box show "*****".
		/// </summary>
		private bool RefreshAIValues()
		{
			
			float []fValues;
			Adam4000_ChannelStatus []statuses;
	
			//	AI
			if( adamCom.AnalogInput(m_iAddr).GetValues(m_ModuleInfo.ucAIChannelNumber, 
				out fValues, out statuses) )
			{
				for(int i=0 ; i < m_ModuleInfo.ucAIChannelNumber ; i++)
				{

					listViewIO.Items[m_iShiftAI + i].SubItems[2].Text=fValues[i].ToString();

				}


				txtVal_AI.Text=fValues[cbxCh_AI.SelectedIndex].ToString();  

				return true;
			}
			else
			{
				for(int i=0 ; i < m_ModuleInfo.ucAIChannelNumber ; i++)
				{
					listViewIO.Items[m_iShiftAI + i].SubItems[2].Text="*****";
				}
				txtVal_AI.Text="*****";
				staBarPnl1.Text+="GetAIValues() failed;";
			}
			return false;
		}
		/// <summary>
		/// Reads each AO channel separately and returns false at the first failure, leaving later
		/// rows with their old text. The list shows the raw float, while the text box uses the
		/// format GetFloatFormat gives for the channel's range code.
		/// </summary>
		private bool RefreshAOValues()
		{
			float fValue;
			string szFormat;
			for(int i=0 ; i < m_ModuleInfo.ucAOChannelNumber ; i++)
			{
				//Get current value of AO
				if(adamCom.AnalogOutput(m_iAddr).GetCurrentValue(i, out fValue))
				{
					szFormat=Advantech.Adam.AnalogOutput.GetFloatFormat(Adam4000Type.Adam4024,
						m_byAoRange[i]);
					listViewIO.Items[m_iShiftAO + i].SubItems[2].Text=fValue.ToString();
					if(cbxCh_AO.SelectedIndex == i)
					{
						txtVal_AO.Text=fValue.ToString(szFormat); 
					}
				}
				else
				{
					listViewIO.Items[m_iShiftAO + i].SubItems[2].Text="*****";
					txtVal_AO.Text="*****"; 
					staBarPnl1.Text+="GetAOCurrentValue("+i.ToString()+") failed;";

					return false;
				}
			}

			return true;
		}

		private bool RefreshDIOValues()
		{
			bool []bDIValues, bDOValues;
			string szTmp;

			// DI and DO states arrive together, each array indexed by channel within its own
			// group.
			if(adamCom.DigitalInput(m_iAddr).GetValues(m_ModuleInfo.ucDIChannelNumber,
				m_ModuleInfo.ucDOChannelNumber, out bDIValues, out bDOValues))
			{
				for(int i=0 ;   i < m_ModuleInfo.ucDIChannelNumber ; i++)
				{
					if(bDIValues[i])
					{
						szTmp="True";
					}
					else
					{
						szTmp="False";
					}
					listViewIO.Items[m_iShiftDI + i].SubItems[2].Text=szTmp;
					
					if(cbxCh_DI.SelectedIndex == i)
					{
						// The light follows only the channel chosen in the combo; the other
						// channels appear as "True"/"False" in the list.
						adamLight_DI.Value=bDIValues[i];
					}
				}

				for(int i=0 ; i < m_ModuleInfo.ucDOChannelNumber ; i++)
				{
					if(bDOValues[i])
					{
						szTmp="True";
					}
					else
					{
						szTmp="False";
					}
					listViewIO.Items[m_iShiftDO + i].SubItems[2].Text=szTmp;
				
					if(cbxCh_DO.SelectedIndex == i)
					{
						adamLight_DO.Value=bDOValues[i];
					}
				}
				return true;
			}
			else
			{
				szTmp="*****";
				for(int i=0 ; i < m_ModuleInfo.ucDIChannelNumber ; i++)
				{
					listViewIO.Items[m_iShiftDI+ i].SubItems[2].Text=szTmp;
				}
				for(int i=0 ; i < m_ModuleInfo.ucDOChannelNumber ; i++)
				{
					listViewIO.Items[m_iShiftDO + i].SubItems[2].Text=szTmp;
				}
				// On failure both lights are set off along with the "*****" text, so a read error
				// looks the same as an off state on the lights.
				adamLight_DI.Value=false;
				adamLight_DO.Value=false;
				return false;
			}
		}

		/// <summary>
		/// Lets digits, '.', '-' and backspace (8) through. Enter (13) applies the output and is
		/// consumed, and every other key is discarded. The count and position of '.' or '-' are not
		/// checked here; ApplyOutput's conversion rejects malformed text.
		/// </summary>
		private void val_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(e.KeyChar.CompareTo('0') >= 0)
			{
				if(e.KeyChar.CompareTo('9') <= 0)
				{
					e.Handled=false;
					return ;
				}
			}
			if(e.KeyChar.CompareTo('.') == 0 || e.KeyChar.CompareTo('-') == 0)
			{
				e.Handled= false;
				return;
			}
			if(e.KeyChar == (char)8)
			{
				e.Handled= false;
				return ;
			}
			if(e.KeyChar == (char)13)
			{
				ApplyOutput();
				e.Handled=true;
				return ;
			}
		
			e.Handled=true;
			return ;
		}

		private void btnDO_Click(object sender, System.EventArgs e)
		{
			timerData.Stop();

			// The DO light holds the selected channel's value from the last successful poll, so
			// this writes the opposite of that value.
			if(adamCom.DigitalOutput(
				m_iAddr).SetValue(cbxCh_DO.SelectedIndex, !adamLight_DO.Value))
			{
				RefreshDIOValues();
			}
			else
			{
				MessageBox.Show("Set digital output failed!", "Error", 
					MessageBoxButtons.OK, MessageBoxIcon.Error, 
					MessageBoxDefaultButton.Button1); 
			}
			timerData.Start();
		}

		private void btnSelDO_On_Click(object sender, System.EventArgs e)
		{
			btnSelDO(true);
		}

		private void btnSelDO_Off_Click(object sender, System.EventArgs e)
		{
			btnSelDO(false);
		}
		/// <summary>
		/// Writes only the selected rows tagged DO; row index minus m_iShiftDO gives the channel,
		/// so row 13 with shift 11 is DO channel 2. The first failed write stops the loop, leaving
		/// earlier channels already changed, and shows one error. With nothing selected no command
		/// is sent, and the timer restarts on every path.
		/// </summary>
		private void btnSelDO(bool bTon_Foff)
		{
			int i;
			int j;
			bool bRet=true;
			timerData.Stop();
			if(listViewIO.SelectedItems.Count > 0)
			{

				for(i=0 ; i < listViewIO.SelectedItems.Count ; i++)
				{
					if(listViewIO.SelectedItems[i].Tag != null && 
						(IO_Type)listViewIO.SelectedItems[i].Tag == IO_Type.DO)
					{
						j=listViewIO.SelectedItems[i].Index-m_iShiftDO;

						 bRet=adamCom.DigitalOutput(m_iAddr).SetValue(j, bTon_Foff);
						 if(!bRet)
						 {
							 break;
						 }
					}
				}

				if(bRet)
				{
					RefreshDIOValues();
				}
				else
				{
					MessageBox.Show("Set digital output failed!", "Error", 
						MessageBoxButtons.OK, MessageBoxIcon.Error, 
						MessageBoxDefaultButton.Button1); 
				}
			}
			timerData.Start();
		}

		private void btnRange_AO_Click(object sender, System.EventArgs e)
		{
			timerData.Stop();

			int	iCh = cbxCh_AO.SelectedIndex;
			// The range code comes from m_byAoRangeSup at the range combo's index, and the channel
			// is offset by the AI count, as in RefreshAoChannelRange.
			if(adamCom.AnalogOutput(m_iAddr).SetOutputRange(m_ModuleInfo.ucAIChannelNumber+iCh,
				m_byAoRangeSup[cbxRange_AO.SelectedIndex]))
			{
				MessageBox.Show("Change output range done!", "Information");

				// Re-reads the range so the list's Range column and m_byAoRange match what the
				// module now reports.
				RefreshAoChannelRange(iCh,true);
				RefreshAOValues();

			}
			else
			{
				MessageBox.Show("Change output range failed!", "Error", 
					MessageBoxButtons.OK, MessageBoxIcon.Error, 
					MessageBoxDefaultButton.Button1); 
			}
						
			
			timerData.Start();
		}

		/// <summary>
		/// Applies the one range chosen in cbxRange_AO to every selected AO row, re-reading each
		/// channel's range right after its write. It stops at the first failure, and channels
		/// written before it keep their new range.
		/// </summary>
		private void btnSelRange_AO_Click(object sender, System.EventArgs e)
		{
			int i;
			int j;
			bool bRet=true;
			timerData.Stop();
			if(listViewIO.SelectedItems.Count > 0)
			{

				for(i=0 ; i < listViewIO.SelectedItems.Count ; i++)
				{
					if(listViewIO.SelectedItems[i].Tag != null && 
						(IO_Type)listViewIO.SelectedItems[i].Tag == IO_Type.AO)
					{
						j=listViewIO.SelectedItems[i].Index-m_iShiftAO;

						bRet=adamCom.AnalogOutput(m_iAddr).SetOutputRange(
							m_ModuleInfo.ucAIChannelNumber+j,
							m_byAoRangeSup[cbxRange_AO.SelectedIndex]);

						 if(!bRet)
						 {
							 break;
						 }
						 RefreshAoChannelRange(j, true);
					}
				}

				if(bRet)
				{
					RefreshAOValues();
				}
				else
				{
					MessageBox.Show("Change output range failed!", "Error", 
						MessageBoxButtons.OK, MessageBoxIcon.Error, 
						MessageBoxDefaultButton.Button1); 
				}
			}
			timerData.Start();
		}

		private void btnApplyOutput_Click(object sender, System.EventArgs e)
		{
			ApplyOutput();
		}

		/// <summary>
		/// Reads the limits of the range selected in cbxRange_AO, which may differ from the
		/// channel's current range, and accepts a value only when low &lt;= value &lt;= high. Every
		/// early return restarts the timer. Convert.ToSingle parses with the current culture's
		/// decimal separator.
		/// </summary>
		private void ApplyOutput()
		{
			int iCh;
			float fVal, fHigh, fLow;


			AnalogInput.GetRangeHighLow(m_byAoRangeSup[cbxRange_AO.SelectedIndex],
				out fHigh, out fLow);

			timerData.Stop();
			try
			{
				iCh = cbxCh_AO.SelectedIndex;

				try
				{
					fVal = Convert.ToSingle(txtOutputValue.Text);

					if(fVal < fLow || fVal > fHigh)
					{
						MessageBox.Show("Illegal input value! Please enter the value between " + 
							fLow.ToString()+" ~ "+fHigh.ToString()
							, "Error", 
							MessageBoxButtons.OK, MessageBoxIcon.Error, 
							MessageBoxDefaultButton.Button1); 
						timerData.Start();
						return ;
					}
				}
				catch
				{
					MessageBox.Show("Illegal input value! Please enter the value between " + 
						fLow.ToString()+" ~ "+fHigh.ToString(), "Error", 
						MessageBoxButtons.OK, MessageBoxIcon.Error, 
						MessageBoxDefaultButton.Button1); 
					timerData.Start();
					return ;
				}

				if(adamCom.AnalogOutput(m_iAddr).SetCurrentValue(iCh, fVal))
				{
					// Waits 500 ms after a successful write before reading the AO values back.
					System.Threading.Thread.Sleep(500);
					RefreshAOValues();
				}
				else
				{
					MessageBox.Show("Change current value failed!", "Error", 
						MessageBoxButtons.OK, MessageBoxIcon.Error, 
						MessageBoxDefaultButton.Button1); 
				}
			}
			catch
			{
				MessageBox.Show("Change current value failed!", "Error", 
					MessageBoxButtons.OK, MessageBoxIcon.Error, 
					MessageBoxDefaultButton.Button1); 
			}

			timerData.Start();
		}

		/// <summary>
		/// Copies every Module Info control into m_adamConfig and writes the whole configuration in
		/// one call. The designer disables the address, baud, checksum and protocol controls, so
		/// only the integration choice can be edited there. After success it shows FormWait modally
		/// and then re-reads the configuration at m_iAddr.
		/// </summary>
		private void btnApplyConfig_Click(object sender, System.EventArgs e)
		{
			timerData.Stop();

			//	address
			m_adamConfig.Address=Convert.ToByte(numAddrDec.Value);
			//	baudrate
			m_adamConfig.Baudrate=Advantech.Adam.Configuration.GetBaudrateCode(cbxBaud.SelectedIndex);
			//	checksum
			if(chkboxChecksum.Checked)
			{
				m_adamConfig.Checksum=Adam_Checksum.Enable;
			}
			else
			{
				m_adamConfig.Checksum=Adam_Checksum.Disable;
			}
			//	integration
			m_adamConfig.Integration=(Adam4000_Integration)(int)Advantech.Adam.AnalogInput.GetIntegrationCode(AdamType.Adam4000, cbxIntegration.SelectedIndex);
			//	protocol
			m_adamConfig.Protocol=(Adam_Protocol)(int)(byte)cbxProtocol.SelectedIndex;

			if(adamCom.Configuration(m_iAddr).SetModuleConfig(m_adamConfig))
			{
				FormWait dlgWait=new FormWait(4000); 
				dlgWait.ShowDialog();
				dlgWait.Dispose();

				RefreshConfiguration();
			}	
			else
			{
				MessageBox.Show("Change configuration failed!", "Error", 
					MessageBoxButtons.OK, MessageBoxIcon.Error, 
					MessageBoxDefaultButton.Button1); 
			}
			timerData.Start();
		}

		private void btnCalibration_Click(object sender, System.EventArgs e)
		{
			timerData.Stop();

			
			// On success the FormWait dialog is shown modally before polling resumes.
			if(SetSystemCalibration())
			{		
				FormWait dlgWait=new FormWait(1000); 
				dlgWait.ShowDialog();
				dlgWait.Dispose();
			}	
			else
			{
				MessageBox.Show("Calibration failed!", "Error", 
					MessageBoxButtons.OK, MessageBoxIcon.Error, 
					MessageBoxDefaultButton.Button1); 
			}

			timerData.Start();
		}
		/// <summary>
		/// Set AI Range
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnRange_AI_Click(object sender, System.EventArgs e)
		{
			// AI channels are addressed directly by channel index, with no offset as used for AO.
			timerData.Stop();

			int	iCh = cbxCh_AI.SelectedIndex;

			if(adamCom.AnalogInput(m_iAddr).SetInputRange(iCh,
				m_byAiRangeSup[cbxRange_AI.SelectedIndex]))
			{
				MessageBox.Show("Change input range done!", "Information");

				RefreshAiChannelRange(iCh,true);
				RefreshAIValues();

			}
			else
			{
				MessageBox.Show("Change output range failed!", "Error", 
					MessageBoxButtons.OK, MessageBoxIcon.Error, 
					MessageBoxDefaultButton.Button1); 
			}

			
			timerData.Start();
		}

		/// <summary>
		/// Applies the range chosen in cbxRange_AI to every selected AI row, where the channel is
		/// the row index minus m_iShiftAI, and re-reads each channel's range after its write. The
		/// first failure stops the loop and shows one error.
		/// </summary>
		private void btnSelRange_AI_Click(object sender, System.EventArgs e)
		{
			int i;
			int j;
			bool bRet=true;
			timerData.Stop();
			if(listViewIO.SelectedItems.Count > 0)
			{

				for(i=0 ; i < listViewIO.SelectedItems.Count ; i++)
				{
					if(listViewIO.SelectedItems[i].Tag != null && 
						(IO_Type)listViewIO.SelectedItems[i].Tag == IO_Type.AI)
					{
						j=listViewIO.SelectedItems[i].Index-m_iShiftAI;

						bRet=adamCom.AnalogInput(m_iAddr).SetInputRange(j,
							m_byAiRangeSup[cbxRange_AI.SelectedIndex]);

						 if(!bRet)
						 {
							 break;
						 }
						 RefreshAiChannelRange(j,true);
					}
				}

				if(bRet)
				{
					RefreshAIValues();
				}
				else
				{
					MessageBox.Show("Change output range failed!", "Error", 
						MessageBoxButtons.OK, MessageBoxIcon.Error, 
						MessageBoxDefaultButton.Button1); 
				}
			}
			timerData.Start();
		}

		/// <summary>
		/// Applies the chosen font to the list view only; cancelling the dialog keeps the current
		/// font.
		/// </summary>
		private void mItem_Font_Click(object sender, System.EventArgs e)
		{
			FontDialog dlg=new FontDialog();

			if(dlg.ShowDialog() == DialogResult.OK)
			{
				listViewIO.Font=dlg.Font;
			}
			dlg=null;
		}
	}
}
