/*
 * Gathers network and FTP/HTTP account settings in a dialog and turns them into two small ASCII
 * configuration files, SOCKET.CFG and SOCKET.UPW. It saves each file beside the executable and
 * then sends it over a serial port to D:\CONF on the device, using a modal transfer dialog. Each
 * Update button runs a validator first (CheckIP or CheckRights), which fills shared string fields,
 * then a saver that reads those fields, then TransferFile. That order is required: the savers only
 * format what the validators stored. A third path formats the device's D drive after confirmation,
 * then sends a fixed set of default files plus any server executables that are ticked. The paths
 * used by all three paths are computed in the Load handler, so the buttons depend on Load having
 * run first.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.ComponentModel;
using Advantech.Common;
using System.IO;
using Advantech.Graph;
using Advantech.IOUserCtl;
using Advantech.Adam;

namespace Adam5510S
{
	/// <summary>
	/// Summary description for FormAdamTCPConf.
	/// </summary>
	public class FormAdamTCPConf : System.Windows.Forms.Form
	{
		#region Data Members
		
		#region Form

		/// <summary>
		/// The controls below are created and placed in InitializeComponent. Edt_KeyPress compares
		/// the octet boxes' Name strings to fixed literals, so these designer names must match
		/// those literals.
		/// </summary>
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.GroupBox groupBox5;
		private System.Windows.Forms.RadioButton RBt_IP;
		private RadioButton RBt_DHCP;
		private TextBox Edt_IP0;
		private Label label5;
		private Label label6;
		private Label label7;
		private Label label8;
		private Label label9;
		private Label label10;
		private Label label11;
		private Label label12;
		private Label label13;
		private Label label14;
		private Label label15;
		private Label label16;
		private CheckBox chk_DNS;
		private TextBox Edt_IP1;
		private TextBox Edt_IP2;
		private TextBox Edt_IP3;
		private TextBox Edt_GW1;
		private TextBox Edt_GW3;
		private TextBox Edt_GW0;
		private TextBox Edt_GW2;
		private TextBox Edt_PD1;
		private TextBox Edt_PD3;
		private TextBox Edt_PD0;
		private TextBox Edt_PD2;
		private TextBox Edt_SD1;
		private TextBox Edt_SD3;
		private TextBox Edt_SD0;
		private TextBox Edt_SD2;
		private Button Bt_IPUpdate;
		private Label label17;
		private Label label18;
		private Label label19;
		private GroupBox groupBox6;
		private Label label20;
		private Label label21;
		private Label label22;
		private TextBox Edt_FTPID;
		private TextBox MEdt_FTPpwd;
		private CheckBox Chk_Change;
		private CheckBox Chk_Creat;
		private CheckBox Chk_Write;
		private CheckBox Chk_Read;
		private CheckBox Chk_GetFile;
		private TextBox Edt_HTPID;
		private TextBox MEdt_HTPpwd;
		private CheckBox Chk_PostFile;
		private CheckBox Chk_UseCGI;
		private CheckBox Chk_RC;
		private Button Bt_FTPUpdate;
		private CheckBox Chk_Default;
		private CheckBox Chk_HtpFtp;
		private CheckBox Chk_FTP;
		private CheckBox Chk_Http;
		private Button Bt_SystemInit;
		private Label labelAddress;
		private Label labelGateWay;
		private Label labelPDNS;
		private Label labelSDNS;

		#endregion

        /// <summary>
        /// Holds designer components released in Dispose. InitializeComponent never assigns it, so
        /// it stays null unless something else sets it.
        /// </summary>
        private System.ComponentModel.Container components;
        /// <summary>
        /// Startup folder with a trailing backslash. It is empty until the Load handler runs, and
        /// both Update buttons build their save paths from it.
        /// </summary>
        private string m_AppPath;
        /// <summary>
        /// Root folder of the default and extension files sent by System Initialization, computed
        /// in the Load handler.
        /// </summary>
        private string m_szSourcePath;
        #endregion

        /// <summary>
        /// Serial port object received from the constructor. TransferFile closes and replaces it,
        /// and the system-init dialog receives it by ref.
        /// </summary>
        AdamCom adamCom=null;
        /// <summary>
        /// Free space reported by the caller. TransferFile compares it with a fixed size and never
        /// updates it.
        /// </summary>
        int m_AdamFreeSize;
        RichTextBox rtbCmd;
        /// <summary>
        /// Dotted address strings produced by CheckIP and read by Set_Save_Conf. They are valid
        /// only right after a successful CheckIP.
        /// </summary>
        private string m_strIP, m_strSubnet, m_strPDNS, m_strSDNS, m_strGateWay;
        /// <summary>
        /// True only when CheckIP accepted a filled-in secondary DNS. It decides whether a second
        /// "domain server" line is written.
        /// </summary>
        private bool m_bSecondDNS;
        private string szErr;
        /// <summary>
        /// Stream and writer shared by both save methods. Sharing them works only because each save
        /// method closes and nulls both before it returns.
        /// </summary>
        private FileStream srcStream;
        private BinaryWriter srcWriter;
        /// <summary>
        /// Finished account lines produced by CheckRights and written by Set_Save_UPW.
        /// </summary>
        private string szFTP;
        private string szHTTP;
        /// <summary>
        /// Port number used both for the new AdamCom objects in TransferFile and for the
        /// system-init command dialog.
        /// </summary>
        private int m_Port;

        private TextBox Edt_SN1;
        private TextBox Edt_SN3;
        private Label label1;
        private TextBox Edt_SN0;
        private Label label2;
        private TextBox Edt_SN2;
        private Label label3;
        private Label labelSubnet;
        /// <summary>
        /// Startup folder without its trailing separator, set in the Load handler.
        /// </summary>
        private string m_InstallPath;
		#region Constructor & Destructor

        /// <summary>
        /// The ref parameters are copied into fields. When this form later replaces or nulls
        /// adamCom, the caller's variable is not changed.
        /// </summary>
        public FormAdamTCPConf(ref AdamCom i_adamCom, ref RichTextBox i_rtbCmd, int i_AdamFreeSize, int i_Port )
		{
            // Controls must exist before anything else touches them. The paths stay empty here and
            // are filled by the Load handler.
            this.InitializeComponent();
            this.m_AppPath = "";
            this.adamCom = i_adamCom;
            this.rtbCmd = i_rtbCmd;
            this.m_AdamFreeSize = i_AdamFreeSize;
            this.m_Port = i_Port;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed parts are released only on an explicit Dispose, not when called from a
			// finalizer.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAdamTCPConf));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.Edt_SN1 = new System.Windows.Forms.TextBox();
            this.Edt_SN3 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.Edt_SN0 = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.Edt_SN2 = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.labelSubnet = new System.Windows.Forms.Label();
            this.Bt_IPUpdate = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.Edt_IP0 = new System.Windows.Forms.TextBox();
            this.labelAddress = new System.Windows.Forms.Label();
            this.chk_DNS = new System.Windows.Forms.CheckBox();
            this.RBt_IP = new System.Windows.Forms.RadioButton();
            this.RBt_DHCP = new System.Windows.Forms.RadioButton();
            this.labelGateWay = new System.Windows.Forms.Label();
            this.labelPDNS = new System.Windows.Forms.Label();
            this.labelSDNS = new System.Windows.Forms.Label();
            this.Edt_IP1 = new System.Windows.Forms.TextBox();
            this.Edt_IP2 = new System.Windows.Forms.TextBox();
            this.Edt_IP3 = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.Edt_GW1 = new System.Windows.Forms.TextBox();
            this.Edt_GW3 = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.Edt_GW0 = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.Edt_GW2 = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.Edt_PD1 = new System.Windows.Forms.TextBox();
            this.Edt_PD3 = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.Edt_PD0 = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.Edt_PD2 = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.Edt_SD1 = new System.Windows.Forms.TextBox();
            this.Edt_SD3 = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.Edt_SD0 = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.Edt_SD2 = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.Chk_Change = new System.Windows.Forms.CheckBox();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.Edt_FTPID = new System.Windows.Forms.TextBox();
            this.MEdt_FTPpwd = new System.Windows.Forms.TextBox();
            this.Chk_Creat = new System.Windows.Forms.CheckBox();
            this.Chk_Write = new System.Windows.Forms.CheckBox();
            this.Chk_Read = new System.Windows.Forms.CheckBox();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.Chk_GetFile = new System.Windows.Forms.CheckBox();
            this.label20 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.Edt_HTPID = new System.Windows.Forms.TextBox();
            this.MEdt_HTPpwd = new System.Windows.Forms.TextBox();
            this.Chk_PostFile = new System.Windows.Forms.CheckBox();
            this.Chk_UseCGI = new System.Windows.Forms.CheckBox();
            this.Chk_RC = new System.Windows.Forms.CheckBox();
            this.Bt_FTPUpdate = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.Chk_Default = new System.Windows.Forms.CheckBox();
            this.Chk_HtpFtp = new System.Windows.Forms.CheckBox();
            this.Chk_FTP = new System.Windows.Forms.CheckBox();
            this.Chk_Http = new System.Windows.Forms.CheckBox();
            this.Bt_SystemInit = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.groupBox3);
            this.groupBox1.Controls.Add(this.groupBox4);
            this.groupBox1.Location = new System.Drawing.Point(8, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(560, 392);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = " System Configuration ";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.Edt_SN1);
            this.groupBox3.Controls.Add(this.Edt_SN3);
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Controls.Add(this.Edt_SN0);
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Controls.Add(this.Edt_SN2);
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Controls.Add(this.labelSubnet);
            this.groupBox3.Controls.Add(this.Bt_IPUpdate);
            this.groupBox3.Controls.Add(this.label5);
            this.groupBox3.Controls.Add(this.Edt_IP0);
            this.groupBox3.Controls.Add(this.labelAddress);
            this.groupBox3.Controls.Add(this.chk_DNS);
            this.groupBox3.Controls.Add(this.RBt_IP);
            this.groupBox3.Controls.Add(this.RBt_DHCP);
            this.groupBox3.Controls.Add(this.labelGateWay);
            this.groupBox3.Controls.Add(this.labelPDNS);
            this.groupBox3.Controls.Add(this.labelSDNS);
            this.groupBox3.Controls.Add(this.Edt_IP1);
            this.groupBox3.Controls.Add(this.Edt_IP2);
            this.groupBox3.Controls.Add(this.Edt_IP3);
            this.groupBox3.Controls.Add(this.label6);
            this.groupBox3.Controls.Add(this.label7);
            this.groupBox3.Controls.Add(this.Edt_GW1);
            this.groupBox3.Controls.Add(this.Edt_GW3);
            this.groupBox3.Controls.Add(this.label8);
            this.groupBox3.Controls.Add(this.Edt_GW0);
            this.groupBox3.Controls.Add(this.label9);
            this.groupBox3.Controls.Add(this.Edt_GW2);
            this.groupBox3.Controls.Add(this.label10);
            this.groupBox3.Controls.Add(this.Edt_PD1);
            this.groupBox3.Controls.Add(this.Edt_PD3);
            this.groupBox3.Controls.Add(this.label11);
            this.groupBox3.Controls.Add(this.Edt_PD0);
            this.groupBox3.Controls.Add(this.label12);
            this.groupBox3.Controls.Add(this.Edt_PD2);
            this.groupBox3.Controls.Add(this.label13);
            this.groupBox3.Controls.Add(this.Edt_SD1);
            this.groupBox3.Controls.Add(this.Edt_SD3);
            this.groupBox3.Controls.Add(this.label14);
            this.groupBox3.Controls.Add(this.Edt_SD0);
            this.groupBox3.Controls.Add(this.label15);
            this.groupBox3.Controls.Add(this.Edt_SD2);
            this.groupBox3.Controls.Add(this.label16);
            this.groupBox3.Location = new System.Drawing.Point(8, 16);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(544, 152);
            this.groupBox3.TabIndex = 0;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = " IP/DHCP ";
            // 
            // Edt_SN1
            // 
            this.Edt_SN1.Location = new System.Drawing.Point(120, 81);
            this.Edt_SN1.MaxLength = 3;
            this.Edt_SN1.Name = "Edt_SN1";
            this.Edt_SN1.Size = new System.Drawing.Size(40, 20);
            this.Edt_SN1.TabIndex = 8;
            // 
            // Edt_SN3
            // 
            this.Edt_SN3.Location = new System.Drawing.Point(216, 81);
            this.Edt_SN3.MaxLength = 3;
            this.Edt_SN3.Name = "Edt_SN3";
            this.Edt_SN3.Size = new System.Drawing.Size(40, 20);
            this.Edt_SN3.TabIndex = 10;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.label1.Location = new System.Drawing.Point(112, 89);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(8, 16);
            this.label1.TabIndex = 21;
            this.label1.Text = ".";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // Edt_SN0
            // 
            this.Edt_SN0.Location = new System.Drawing.Point(72, 81);
            this.Edt_SN0.MaxLength = 3;
            this.Edt_SN0.Name = "Edt_SN0";
            this.Edt_SN0.Size = new System.Drawing.Size(40, 20);
            this.Edt_SN0.TabIndex = 7;
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.label2.Location = new System.Drawing.Point(160, 89);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(8, 16);
            this.label2.TabIndex = 22;
            this.label2.Text = ".";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // Edt_SN2
            // 
            this.Edt_SN2.Location = new System.Drawing.Point(168, 81);
            this.Edt_SN2.MaxLength = 3;
            this.Edt_SN2.Name = "Edt_SN2";
            this.Edt_SN2.Size = new System.Drawing.Size(40, 20);
            this.Edt_SN2.TabIndex = 9;
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.label3.Location = new System.Drawing.Point(208, 89);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(8, 16);
            this.label3.TabIndex = 23;
            this.label3.Text = ".";
            this.label3.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // labelSubnet
            // 
            this.labelSubnet.Location = new System.Drawing.Point(8, 79);
            this.labelSubnet.Name = "labelSubnet";
            this.labelSubnet.Size = new System.Drawing.Size(56, 24);
            this.labelSubnet.TabIndex = 20;
            this.labelSubnet.Text = "Subnet :";
            this.labelSubnet.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Bt_IPUpdate
            // 
            this.Bt_IPUpdate.Location = new System.Drawing.Point(424, 119);
            this.Bt_IPUpdate.Name = "Bt_IPUpdate";
            this.Bt_IPUpdate.Size = new System.Drawing.Size(112, 24);
            this.Bt_IPUpdate.TabIndex = 23;
            this.Bt_IPUpdate.Text = "Update";
            this.Bt_IPUpdate.Click += new System.EventHandler(this.Bt_IPUpdate_Click);
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.label5.Location = new System.Drawing.Point(112, 56);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(8, 16);
            this.label5.TabIndex = 4;
            this.label5.Text = ".";
            this.label5.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // Edt_IP0
            // 
            this.Edt_IP0.Location = new System.Drawing.Point(72, 48);
            this.Edt_IP0.MaxLength = 3;
            this.Edt_IP0.Name = "Edt_IP0";
            this.Edt_IP0.Size = new System.Drawing.Size(40, 20);
            this.Edt_IP0.TabIndex = 3;
            this.Edt_IP0.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Edt_KeyPress);
            // 
            // labelAddress
            // 
            this.labelAddress.Location = new System.Drawing.Point(8, 48);
            this.labelAddress.Name = "labelAddress";
            this.labelAddress.Size = new System.Drawing.Size(56, 24);
            this.labelAddress.TabIndex = 2;
            this.labelAddress.Text = "Address :";
            this.labelAddress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chk_DNS
            // 
            this.chk_DNS.Location = new System.Drawing.Point(264, 16);
            this.chk_DNS.Name = "chk_DNS";
            this.chk_DNS.Size = new System.Drawing.Size(192, 24);
            this.chk_DNS.TabIndex = 2;
            this.chk_DNS.Text = "Obtain DNS address automaitcally";
            this.chk_DNS.CheckedChanged += new System.EventHandler(this.chk_DNS_CheckedChanged);
            // 
            // RBt_IP
            // 
            this.RBt_IP.Checked = true;
            this.RBt_IP.Location = new System.Drawing.Point(8, 16);
            this.RBt_IP.Name = "RBt_IP";
            this.RBt_IP.Size = new System.Drawing.Size(64, 24);
            this.RBt_IP.TabIndex = 0;
            this.RBt_IP.TabStop = true;
            this.RBt_IP.Text = "Static IP";
            this.RBt_IP.CheckedChanged += new System.EventHandler(this.RBt_IP_CheckedChanged);
            // 
            // RBt_DHCP
            // 
            this.RBt_DHCP.Location = new System.Drawing.Point(72, 16);
            this.RBt_DHCP.Name = "RBt_DHCP";
            this.RBt_DHCP.Size = new System.Drawing.Size(56, 24);
            this.RBt_DHCP.TabIndex = 1;
            this.RBt_DHCP.Text = "DHCP";
            this.RBt_DHCP.CheckedChanged += new System.EventHandler(this.RBt_DHCP_CheckedChanged);
            // 
            // labelGateWay
            // 
            this.labelGateWay.Location = new System.Drawing.Point(8, 112);
            this.labelGateWay.Name = "labelGateWay";
            this.labelGateWay.Size = new System.Drawing.Size(56, 24);
            this.labelGateWay.TabIndex = 2;
            this.labelGateWay.Text = "GateWay :";
            this.labelGateWay.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelPDNS
            // 
            this.labelPDNS.Location = new System.Drawing.Point(264, 48);
            this.labelPDNS.Name = "labelPDNS";
            this.labelPDNS.Size = new System.Drawing.Size(80, 24);
            this.labelPDNS.TabIndex = 2;
            this.labelPDNS.Text = "Primary DNS :";
            this.labelPDNS.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelSDNS
            // 
            this.labelSDNS.Enabled = false;
            this.labelSDNS.Location = new System.Drawing.Point(264, 81);
            this.labelSDNS.Name = "labelSDNS";
            this.labelSDNS.Size = new System.Drawing.Size(80, 24);
            this.labelSDNS.TabIndex = 2;
            this.labelSDNS.Text = "Sec. DNS :";
            this.labelSDNS.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelSDNS.Visible = false;
            // 
            // Edt_IP1
            // 
            this.Edt_IP1.Location = new System.Drawing.Point(120, 48);
            this.Edt_IP1.MaxLength = 3;
            this.Edt_IP1.Name = "Edt_IP1";
            this.Edt_IP1.Size = new System.Drawing.Size(40, 20);
            this.Edt_IP1.TabIndex = 4;
            this.Edt_IP1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Edt_KeyPress);
            // 
            // Edt_IP2
            // 
            this.Edt_IP2.Location = new System.Drawing.Point(168, 48);
            this.Edt_IP2.MaxLength = 3;
            this.Edt_IP2.Name = "Edt_IP2";
            this.Edt_IP2.Size = new System.Drawing.Size(40, 20);
            this.Edt_IP2.TabIndex = 5;
            this.Edt_IP2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Edt_KeyPress);
            // 
            // Edt_IP3
            // 
            this.Edt_IP3.Location = new System.Drawing.Point(216, 48);
            this.Edt_IP3.MaxLength = 3;
            this.Edt_IP3.Name = "Edt_IP3";
            this.Edt_IP3.Size = new System.Drawing.Size(40, 20);
            this.Edt_IP3.TabIndex = 6;
            this.Edt_IP3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Edt_KeyPress);
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.label6.Location = new System.Drawing.Point(160, 56);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(8, 16);
            this.label6.TabIndex = 4;
            this.label6.Text = ".";
            this.label6.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // label7
            // 
            this.label7.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.label7.Location = new System.Drawing.Point(208, 56);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(8, 16);
            this.label7.TabIndex = 4;
            this.label7.Text = ".";
            this.label7.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // Edt_GW1
            // 
            this.Edt_GW1.Location = new System.Drawing.Point(120, 115);
            this.Edt_GW1.MaxLength = 3;
            this.Edt_GW1.Name = "Edt_GW1";
            this.Edt_GW1.Size = new System.Drawing.Size(40, 20);
            this.Edt_GW1.TabIndex = 12;
            this.Edt_GW1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Edt_KeyPress);
            // 
            // Edt_GW3
            // 
            this.Edt_GW3.Location = new System.Drawing.Point(216, 115);
            this.Edt_GW3.MaxLength = 3;
            this.Edt_GW3.Name = "Edt_GW3";
            this.Edt_GW3.Size = new System.Drawing.Size(40, 20);
            this.Edt_GW3.TabIndex = 14;
            this.Edt_GW3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Edt_KeyPress);
            // 
            // label8
            // 
            this.label8.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.label8.Location = new System.Drawing.Point(112, 123);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(8, 16);
            this.label8.TabIndex = 4;
            this.label8.Text = ".";
            this.label8.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // Edt_GW0
            // 
            this.Edt_GW0.Location = new System.Drawing.Point(72, 115);
            this.Edt_GW0.MaxLength = 3;
            this.Edt_GW0.Name = "Edt_GW0";
            this.Edt_GW0.Size = new System.Drawing.Size(40, 20);
            this.Edt_GW0.TabIndex = 11;
            this.Edt_GW0.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Edt_KeyPress);
            // 
            // label9
            // 
            this.label9.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.label9.Location = new System.Drawing.Point(160, 123);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(8, 16);
            this.label9.TabIndex = 4;
            this.label9.Text = ".";
            this.label9.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // Edt_GW2
            // 
            this.Edt_GW2.Location = new System.Drawing.Point(168, 115);
            this.Edt_GW2.MaxLength = 3;
            this.Edt_GW2.Name = "Edt_GW2";
            this.Edt_GW2.Size = new System.Drawing.Size(40, 20);
            this.Edt_GW2.TabIndex = 13;
            this.Edt_GW2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Edt_KeyPress);
            // 
            // label10
            // 
            this.label10.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.label10.Location = new System.Drawing.Point(208, 123);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(8, 16);
            this.label10.TabIndex = 4;
            this.label10.Text = ".";
            this.label10.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // Edt_PD1
            // 
            this.Edt_PD1.Location = new System.Drawing.Point(392, 48);
            this.Edt_PD1.MaxLength = 3;
            this.Edt_PD1.Name = "Edt_PD1";
            this.Edt_PD1.Size = new System.Drawing.Size(40, 20);
            this.Edt_PD1.TabIndex = 16;
            this.Edt_PD1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Edt_KeyPress);
            // 
            // Edt_PD3
            // 
            this.Edt_PD3.Location = new System.Drawing.Point(488, 48);
            this.Edt_PD3.MaxLength = 3;
            this.Edt_PD3.Name = "Edt_PD3";
            this.Edt_PD3.Size = new System.Drawing.Size(40, 20);
            this.Edt_PD3.TabIndex = 18;
            this.Edt_PD3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Edt_KeyPress);
            // 
            // label11
            // 
            this.label11.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.label11.Location = new System.Drawing.Point(384, 56);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(8, 16);
            this.label11.TabIndex = 4;
            this.label11.Text = ".";
            this.label11.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // Edt_PD0
            // 
            this.Edt_PD0.Location = new System.Drawing.Point(344, 48);
            this.Edt_PD0.MaxLength = 3;
            this.Edt_PD0.Name = "Edt_PD0";
            this.Edt_PD0.Size = new System.Drawing.Size(40, 20);
            this.Edt_PD0.TabIndex = 15;
            this.Edt_PD0.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Edt_KeyPress);
            // 
            // label12
            // 
            this.label12.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.label12.Location = new System.Drawing.Point(432, 56);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(8, 16);
            this.label12.TabIndex = 4;
            this.label12.Text = ".";
            this.label12.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // Edt_PD2
            // 
            this.Edt_PD2.Location = new System.Drawing.Point(440, 48);
            this.Edt_PD2.MaxLength = 3;
            this.Edt_PD2.Name = "Edt_PD2";
            this.Edt_PD2.Size = new System.Drawing.Size(40, 20);
            this.Edt_PD2.TabIndex = 17;
            this.Edt_PD2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Edt_KeyPress);
            // 
            // label13
            // 
            this.label13.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.label13.Location = new System.Drawing.Point(480, 56);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(8, 16);
            this.label13.TabIndex = 4;
            this.label13.Text = ".";
            this.label13.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // Edt_SD1
            // 
            this.Edt_SD1.Enabled = false;
            this.Edt_SD1.Location = new System.Drawing.Point(392, 81);
            this.Edt_SD1.MaxLength = 3;
            this.Edt_SD1.Name = "Edt_SD1";
            this.Edt_SD1.Size = new System.Drawing.Size(40, 20);
            this.Edt_SD1.TabIndex = 20;
            this.Edt_SD1.Visible = false;
            this.Edt_SD1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Edt_KeyPress);
            // 
            // Edt_SD3
            // 
            this.Edt_SD3.Enabled = false;
            this.Edt_SD3.Location = new System.Drawing.Point(488, 81);
            this.Edt_SD3.MaxLength = 3;
            this.Edt_SD3.Name = "Edt_SD3";
            this.Edt_SD3.Size = new System.Drawing.Size(40, 20);
            this.Edt_SD3.TabIndex = 22;
            this.Edt_SD3.Visible = false;
            this.Edt_SD3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Edt_KeyPress);
            // 
            // label14
            // 
            this.label14.Enabled = false;
            this.label14.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.label14.Location = new System.Drawing.Point(384, 89);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(8, 16);
            this.label14.TabIndex = 4;
            this.label14.Text = ".";
            this.label14.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.label14.Visible = false;
            // 
            // Edt_SD0
            // 
            this.Edt_SD0.Enabled = false;
            this.Edt_SD0.Location = new System.Drawing.Point(344, 81);
            this.Edt_SD0.MaxLength = 3;
            this.Edt_SD0.Name = "Edt_SD0";
            this.Edt_SD0.Size = new System.Drawing.Size(40, 20);
            this.Edt_SD0.TabIndex = 19;
            this.Edt_SD0.Visible = false;
            this.Edt_SD0.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Edt_KeyPress);
            // 
            // label15
            // 
            this.label15.Enabled = false;
            this.label15.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.label15.Location = new System.Drawing.Point(432, 89);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(8, 16);
            this.label15.TabIndex = 4;
            this.label15.Text = ".";
            this.label15.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.label15.Visible = false;
            // 
            // Edt_SD2
            // 
            this.Edt_SD2.Enabled = false;
            this.Edt_SD2.Location = new System.Drawing.Point(440, 81);
            this.Edt_SD2.MaxLength = 3;
            this.Edt_SD2.Name = "Edt_SD2";
            this.Edt_SD2.Size = new System.Drawing.Size(40, 20);
            this.Edt_SD2.TabIndex = 21;
            this.Edt_SD2.Visible = false;
            this.Edt_SD2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Edt_KeyPress);
            // 
            // label16
            // 
            this.label16.Enabled = false;
            this.label16.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.label16.Location = new System.Drawing.Point(480, 89);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(8, 16);
            this.label16.TabIndex = 4;
            this.label16.Text = ".";
            this.label16.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.label16.Visible = false;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.groupBox5);
            this.groupBox4.Controls.Add(this.groupBox6);
            this.groupBox4.Controls.Add(this.Bt_FTPUpdate);
            this.groupBox4.Location = new System.Drawing.Point(8, 168);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(544, 216);
            this.groupBox4.TabIndex = 1;
            this.groupBox4.TabStop = false;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.Chk_Change);
            this.groupBox5.Controls.Add(this.label17);
            this.groupBox5.Controls.Add(this.label18);
            this.groupBox5.Controls.Add(this.label19);
            this.groupBox5.Controls.Add(this.Edt_FTPID);
            this.groupBox5.Controls.Add(this.MEdt_FTPpwd);
            this.groupBox5.Controls.Add(this.Chk_Creat);
            this.groupBox5.Controls.Add(this.Chk_Write);
            this.groupBox5.Controls.Add(this.Chk_Read);
            this.groupBox5.Location = new System.Drawing.Point(24, 8);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(232, 168);
            this.groupBox5.TabIndex = 0;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = " FTP ";
            // 
            // Chk_Change
            // 
            this.Chk_Change.Location = new System.Drawing.Point(88, 64);
            this.Chk_Change.Name = "Chk_Change";
            this.Chk_Change.Size = new System.Drawing.Size(104, 24);
            this.Chk_Change.TabIndex = 5;
            this.Chk_Change.Text = "Change Dir.";
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(8, 16);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(56, 24);
            this.label17.TabIndex = 2;
            this.label17.Text = "ID:";
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(8, 40);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(56, 24);
            this.label18.TabIndex = 2;
            this.label18.Text = "Password :";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label19
            // 
            this.label19.Location = new System.Drawing.Point(8, 64);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(56, 24);
            this.label19.TabIndex = 2;
            this.label19.Text = "Right :";
            this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Edt_FTPID
            // 
            this.Edt_FTPID.Location = new System.Drawing.Point(64, 16);
            this.Edt_FTPID.MaxLength = 15;
            this.Edt_FTPID.Name = "Edt_FTPID";
            this.Edt_FTPID.Size = new System.Drawing.Size(144, 20);
            this.Edt_FTPID.TabIndex = 3;
            // 
            // MEdt_FTPpwd
            // 
            this.MEdt_FTPpwd.Location = new System.Drawing.Point(64, 40);
            this.MEdt_FTPpwd.MaxLength = 10;
            this.MEdt_FTPpwd.Name = "MEdt_FTPpwd";
            this.MEdt_FTPpwd.Size = new System.Drawing.Size(144, 20);
            this.MEdt_FTPpwd.TabIndex = 4;
            // 
            // Chk_Creat
            // 
            this.Chk_Creat.Location = new System.Drawing.Point(88, 88);
            this.Chk_Creat.Name = "Chk_Creat";
            this.Chk_Creat.Size = new System.Drawing.Size(104, 24);
            this.Chk_Creat.TabIndex = 6;
            this.Chk_Creat.Text = "Creat/Del. Dir.";
            // 
            // Chk_Write
            // 
            this.Chk_Write.Location = new System.Drawing.Point(88, 112);
            this.Chk_Write.Name = "Chk_Write";
            this.Chk_Write.Size = new System.Drawing.Size(104, 24);
            this.Chk_Write.TabIndex = 7;
            this.Chk_Write.Text = "Write File";
            // 
            // Chk_Read
            // 
            this.Chk_Read.Location = new System.Drawing.Point(88, 136);
            this.Chk_Read.Name = "Chk_Read";
            this.Chk_Read.Size = new System.Drawing.Size(104, 24);
            this.Chk_Read.TabIndex = 8;
            this.Chk_Read.Text = "Read File";
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.Chk_GetFile);
            this.groupBox6.Controls.Add(this.label20);
            this.groupBox6.Controls.Add(this.label21);
            this.groupBox6.Controls.Add(this.label22);
            this.groupBox6.Controls.Add(this.Edt_HTPID);
            this.groupBox6.Controls.Add(this.MEdt_HTPpwd);
            this.groupBox6.Controls.Add(this.Chk_PostFile);
            this.groupBox6.Controls.Add(this.Chk_UseCGI);
            this.groupBox6.Controls.Add(this.Chk_RC);
            this.groupBox6.Location = new System.Drawing.Point(288, 8);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(232, 168);
            this.groupBox6.TabIndex = 1;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = " HTTP ";
            // 
            // Chk_GetFile
            // 
            this.Chk_GetFile.Location = new System.Drawing.Point(88, 64);
            this.Chk_GetFile.Name = "Chk_GetFile";
            this.Chk_GetFile.Size = new System.Drawing.Size(104, 24);
            this.Chk_GetFile.TabIndex = 5;
            this.Chk_GetFile.Text = "Get Files";
            // 
            // label20
            // 
            this.label20.Location = new System.Drawing.Point(8, 16);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(56, 24);
            this.label20.TabIndex = 2;
            this.label20.Text = "ID:";
            this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label21
            // 
            this.label21.Location = new System.Drawing.Point(8, 40);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(56, 24);
            this.label21.TabIndex = 2;
            this.label21.Text = "Password :";
            this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label22
            // 
            this.label22.Location = new System.Drawing.Point(8, 64);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(56, 24);
            this.label22.TabIndex = 2;
            this.label22.Text = "Right :";
            this.label22.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Edt_HTPID
            // 
            this.Edt_HTPID.Location = new System.Drawing.Point(64, 16);
            this.Edt_HTPID.MaxLength = 15;
            this.Edt_HTPID.Name = "Edt_HTPID";
            this.Edt_HTPID.Size = new System.Drawing.Size(144, 20);
            this.Edt_HTPID.TabIndex = 3;
            // 
            // MEdt_HTPpwd
            // 
            this.MEdt_HTPpwd.Location = new System.Drawing.Point(64, 40);
            this.MEdt_HTPpwd.MaxLength = 10;
            this.MEdt_HTPpwd.Name = "MEdt_HTPpwd";
            this.MEdt_HTPpwd.Size = new System.Drawing.Size(144, 20);
            this.MEdt_HTPpwd.TabIndex = 4;
            // 
            // Chk_PostFile
            // 
            this.Chk_PostFile.Location = new System.Drawing.Point(88, 88);
            this.Chk_PostFile.Name = "Chk_PostFile";
            this.Chk_PostFile.Size = new System.Drawing.Size(104, 24);
            this.Chk_PostFile.TabIndex = 6;
            this.Chk_PostFile.Text = "Post Files";
            // 
            // Chk_UseCGI
            // 
            this.Chk_UseCGI.Location = new System.Drawing.Point(88, 112);
            this.Chk_UseCGI.Name = "Chk_UseCGI";
            this.Chk_UseCGI.Size = new System.Drawing.Size(104, 24);
            this.Chk_UseCGI.TabIndex = 7;
            this.Chk_UseCGI.Text = "Use CGI";
            // 
            // Chk_RC
            // 
            this.Chk_RC.Location = new System.Drawing.Point(88, 136);
            this.Chk_RC.Name = "Chk_RC";
            this.Chk_RC.Size = new System.Drawing.Size(128, 24);
            this.Chk_RC.TabIndex = 8;
            this.Chk_RC.Text = "Use Remote Console";
            // 
            // Bt_FTPUpdate
            // 
            this.Bt_FTPUpdate.Location = new System.Drawing.Point(424, 184);
            this.Bt_FTPUpdate.Name = "Bt_FTPUpdate";
            this.Bt_FTPUpdate.Size = new System.Drawing.Size(112, 24);
            this.Bt_FTPUpdate.TabIndex = 2;
            this.Bt_FTPUpdate.Text = "Update";
            this.Bt_FTPUpdate.Click += new System.EventHandler(this.Bt_FTPUpdate_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.Chk_Default);
            this.groupBox2.Controls.Add(this.Chk_HtpFtp);
            this.groupBox2.Controls.Add(this.Chk_FTP);
            this.groupBox2.Controls.Add(this.Chk_Http);
            this.groupBox2.Controls.Add(this.Bt_SystemInit);
            this.groupBox2.Location = new System.Drawing.Point(8, 392);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(560, 48);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = " System Initialization ";
            // 
            // Chk_Default
            // 
            this.Chk_Default.Checked = true;
            this.Chk_Default.CheckState = System.Windows.Forms.CheckState.Checked;
            this.Chk_Default.Enabled = false;
            this.Chk_Default.Location = new System.Drawing.Point(16, 16);
            this.Chk_Default.Name = "Chk_Default";
            this.Chk_Default.Size = new System.Drawing.Size(88, 24);
            this.Chk_Default.TabIndex = 0;
            this.Chk_Default.Text = "System Files";
            // 
            // Chk_HtpFtp
            // 
            this.Chk_HtpFtp.Location = new System.Drawing.Point(112, 16);
            this.Chk_HtpFtp.Name = "Chk_HtpFtp";
            this.Chk_HtpFtp.Size = new System.Drawing.Size(112, 24);
            this.Chk_HtpFtp.TabIndex = 1;
            this.Chk_HtpFtp.Text = "HTTPFTP Server";
            this.Chk_HtpFtp.CheckedChanged += new System.EventHandler(this.Chk_HtpFtp_CheckedChanged);
            // 
            // Chk_FTP
            // 
            this.Chk_FTP.Location = new System.Drawing.Point(232, 16);
            this.Chk_FTP.Name = "Chk_FTP";
            this.Chk_FTP.Size = new System.Drawing.Size(80, 24);
            this.Chk_FTP.TabIndex = 2;
            this.Chk_FTP.Text = "FTP Server";
            this.Chk_FTP.CheckedChanged += new System.EventHandler(this.Chk_FTP_CheckedChanged);
            // 
            // Chk_Http
            // 
            this.Chk_Http.Location = new System.Drawing.Point(320, 16);
            this.Chk_Http.Name = "Chk_Http";
            this.Chk_Http.Size = new System.Drawing.Size(88, 24);
            this.Chk_Http.TabIndex = 3;
            this.Chk_Http.Text = "HTTP Server";
            this.Chk_Http.CheckedChanged += new System.EventHandler(this.Chk_Http_CheckedChanged);
            // 
            // Bt_SystemInit
            // 
            this.Bt_SystemInit.Enabled = false;
            this.Bt_SystemInit.Location = new System.Drawing.Point(432, 16);
            this.Bt_SystemInit.Name = "Bt_SystemInit";
            this.Bt_SystemInit.Size = new System.Drawing.Size(112, 24);
            this.Bt_SystemInit.TabIndex = 4;
            this.Bt_SystemInit.Text = "Go";
            this.Bt_SystemInit.Click += new System.EventHandler(this.Bt_SystemInit_Click);
            // 
            // FormAdamTCPConf
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(578, 448);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormAdamTCPConf";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ADAM-5510/TCP Configuration & Initialization";
            this.Load += new System.EventHandler(this.FormAdamTCPConf_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion

		#region Event Handlers

		/// <summary>
		/// Runs once, before the form is shown. The three derived paths feed the save paths of both
		/// Update buttons and the source paths of System Initialization.
		/// </summary>
		private void FormAdamTCPConf_Load(object sender, System.EventArgs e)
		{
            // With StartupPath "C:\App", m_AppPath is "C:\App\". The last separator is the one
            // just appended, so m_InstallPath is "C:\App" and m_szSourcePath is "C:\App\Source".
            this.m_AppPath = System.Windows.Forms.Application.StartupPath + "\\";
            int index = this.m_AppPath.LastIndexOf("\\");
            this.m_InstallPath = this.m_AppPath.Remove(index, this.m_AppPath.Length - index);
            this.m_szSourcePath = this.m_InstallPath + "\\Source";
		}
		
		/// <summary>
		/// The two radio buttons share a group, so this handler also runs when DHCP is chosen. That
		/// is why the DHCP handler can stay empty. Fields are enabled only in static mode.
		/// </summary>
		private void RBt_IP_CheckedChanged(object sender, System.EventArgs e)
		{
			// Each box follows the Static IP state directly. The subnet boxes are not toggled
			// here, and CheckIP reads them only in static mode.
			labelAddress.Enabled = RBt_IP.Checked;
			Edt_IP0.Enabled = RBt_IP.Checked;
			Edt_IP1.Enabled = RBt_IP.Checked;
			Edt_IP2.Enabled = RBt_IP.Checked;
			Edt_IP3.Enabled = RBt_IP.Checked;
			labelGateWay.Enabled = RBt_IP.Checked;
			Edt_GW0.Enabled = RBt_IP.Checked;
			Edt_GW1.Enabled = RBt_IP.Checked;
			Edt_GW2.Enabled = RBt_IP.Checked;
			Edt_GW3.Enabled = RBt_IP.Checked;

			// In static mode the primary DNS boxes stay disabled while automatic DNS is ticked.
			if(!chk_DNS.Checked)
			{
				labelPDNS.Enabled = RBt_IP.Checked;
				Edt_PD0.Enabled = RBt_IP.Checked;
				Edt_PD1.Enabled = RBt_IP.Checked;
				Edt_PD2.Enabled = RBt_IP.Checked;
				Edt_PD3.Enabled = RBt_IP.Checked;
			}
			else
			{
				labelPDNS.Enabled = false;
				Edt_PD0.Enabled = false;
				Edt_PD1.Enabled = false;
				Edt_PD2.Enabled = false;
				Edt_PD3.Enabled = false;
			}
			// The automatic-DNS box is usable only in static mode, so chk_DNS_CheckedChanged is
			// reached only then.
			chk_DNS.Enabled = RBt_IP.Checked;
		}

		private void RBt_DHCP_CheckedChanged(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Toggles only the primary DNS boxes. The secondary DNS boxes keep the hidden and disabled
		/// state set by the designer.
		/// </summary>
		private void chk_DNS_CheckedChanged(object sender, System.EventArgs e)
		{
			labelPDNS.Enabled = !chk_DNS.Checked;
			Edt_PD0.Enabled = !chk_DNS.Checked;
			Edt_PD1.Enabled = !chk_DNS.Checked;
			Edt_PD2.Enabled = !chk_DNS.Checked;
			Edt_PD3.Enabled = !chk_DNS.Checked;
		}

		/// <summary>
		/// Wired to the IP, gateway, primary DNS and secondary DNS boxes, but not to the subnet
		/// boxes. The subnet boxes accept any character, which is why CheckIP parses them with
		/// TryParse.
		/// </summary>
		private void Edt_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Holds the typed key at first. It is reused below to hold the group letter taken from
			// the control name.
			char p_kch = e.KeyChar;

			// Only digits and backspace (8) reach the text box. Every other key is discarded.
			if (((p_kch >= '0') && (p_kch <= '9')) || (e.KeyChar == 8))
			{
				e.Handled = false;
				return;
			}

			// '.' is always swallowed, never typed. It only moves focus to the next octet box. In
			// an octet-3 box it does nothing.
			if (e.KeyChar == '.')
			{
				string strEdt = ((TextBox)sender).Name;

				if(strEdt!=null)
				{
					int count = strEdt.Length;

					// Picks the field group from the control name: "Edt_" plus a two-letter group
					// plus an octet digit, 7 characters long. Index 4 is 'I', 'G', 'P' or 'S'.
					// Renaming these text boxes stops '.' from moving focus.
					if(count == 7)
					{
						// For example, "Edt_GW1" has 'G' at index 4, so a '.' typed in it moves
						// focus to Edt_GW2.
						p_kch = strEdt[4];

						switch(p_kch)
						{
							case 'I':
								switch(strEdt)
								{
									case "Edt_IP0":
										this.Edt_IP1.Focus();
										break;
									case "Edt_IP1":
										this.Edt_IP2.Focus();
										break;
									case "Edt_IP2":
										this.Edt_IP3.Focus();
										break;
								}
								break;

							case 'G':
								switch(strEdt)
								{
									case "Edt_GW0":
										this.Edt_GW1.Focus();
										break;
									case "Edt_GW1":
										this.Edt_GW2.Focus();
										break;
									case "Edt_GW2":
										this.Edt_GW3.Focus();
										break;
								}
								break;

							case 'P':
								switch(strEdt)
								{
									case "Edt_PD0":
										this.Edt_PD1.Focus();
										break;
									case "Edt_PD1":
										this.Edt_PD2.Focus();
										break;
									case "Edt_PD2":
										this.Edt_PD3.Focus();
										break;
								}
								break;

							case'S':
								switch(strEdt)
								{
									case "Edt_SD0":
										this.Edt_SD1.Focus();
										break;
									case "Edt_SD1":
										this.Edt_SD2.Focus();
										break;
									case "Edt_SD2":
										this.Edt_SD3.Focus();
										break;
								}
								break;
						}
					}			
				}

				e.Handled = true;
				return;
			}
			// Letters, spaces and any other keys are marked handled, so the box never shows them.
			e.Handled = true;
		}
		#endregion

		#region Utility Methods

		/// <summary>
		/// Returns true only when the port opened and the transfer dialog reported success. A
		/// missing local file or too little space shows a message and returns false.
		/// </summary>
		private bool TransferFile( string i_PathAdam, string i_PathLocal, string i_fileName )
		{
			// Starts as false. Only a successful transfer dialog sets it to true, so every message
			// path returns false.
			bool ret = false;
			
			string[] sourceList = new string[1];
			Int32 sourceSize = 0;

			bool is_sourceExist = true;
			
			sourceList[0]=i_fileName;
			
			// Only existence is checked here. The file is read later by the transfer dialog, not
			// by this method.
			FileInfo _file1 = new FileInfo(i_PathLocal+"\\"+sourceList[0]);
			if(!_file1.Exists)
			{
				is_sourceExist = false;
			}

            // The space check uses a fixed 11 * 1024 = 11264 bytes, not the file's length. It
            // compares against the free size given to the constructor, which this class never
            // changes.
            sourceSize = 11 * 1024;
			
			if(is_sourceExist)
			{
				// Strict comparison: a reported free size of exactly 11264 bytes is rejected with
				// the "no enough space" message.
				if(sourceSize<m_AdamFreeSize)
				{
					// Each transfer drops the current port object and opens a new one at 57600
					// baud, 8 data bits, no parity, 1 stop bit. On return adamCom is always null.
					if(adamCom!=null)
					{
						adamCom.CloseComPort();
						adamCom = null;
					}

                    // A fresh object is built for each file. During System Initialization, every
                    // file in the chain reopens the port.
                    adamCom = new AdamCom(this.m_Port);

                    if (adamCom.OpenComPort())
                    {
                        adamCom.SetComPortState(Baudrate.Baud57600, Databits.Eight, Parity.None, Stopbits.One);
                        adamCom.SetComPortTimeout(200, 200, 0, 200, 0);

                        // The dialog receives the adamCom field by ref, together with the local
                        // folder, the device folder and a one-item file list. Its m_bTranSuccess
                        // flag becomes this method's result.
                        FormAdamTran formAdamTran = new FormAdamTran(ref adamCom, ref this.rtbCmd, i_PathLocal, i_PathAdam, sourceList);
                        formAdamTran.ShowDialog();
                        if (formAdamTran.m_bTranSuccess)
                        {
                            ret = true;
                        }
                        else
                        {
                            ret = false;
                        }
                        formAdamTran.Dispose();
                        adamCom.CloseComPort();
                    }
                    else
                    {
                        MessageBox.Show("Unable to open COM port!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    }

					// Reached whether or not the port opened. The field is released here in both
					// cases.
					if(adamCom!=null)
					{
						adamCom.CloseComPort();
						adamCom = null;
					}
				}
				else
				{
					MessageBox.Show("There is no enough space on the ADAM-Series device.","Information",MessageBoxButtons.OK,MessageBoxIcon.Asterisk,MessageBoxDefaultButton.Button1);
				}
			}
			else
			{
				MessageBox.Show("Transfer file do not exist.\nPlease refresh the local system.","Information",MessageBoxButtons.OK,MessageBoxIcon.Asterisk,MessageBoxDefaultButton.Button1);
			}

			return ret;
		}
		#endregion

		#region Public Methods
		#endregion

		#region Implementation

		#endregion

		#region Scroll Event Handlers

		#endregion


        /// <summary>
        /// Writes SOCKET.CFG beside the executable, then sends it to D:\CONF. Nothing is sent if
        /// validation or saving fails.
        /// </summary>
        private void Bt_IPUpdate_Click(object sender, System.EventArgs e)
        {
            // Moves focus to the shared command log box before validation, save and transfer run.
            rtbCmd.Focus();
            if (!CheckIP())
            {
                return;
            }
            else
            {
                // With m_AppPath "C:\App\", this writes "C:\App\SOCKET.CFG". The same folder is
                // then handed to TransferFile as the local source.
                if (!Set_Save_Conf(m_AppPath + "SOCKET.CFG"))
                {
                    MessageBox.Show("Fail to save Conf. file!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    return;
                }
            }

            // The file is sent to D:\CONF and keeps its name.
            if (TransferFile("D:\\CONF", m_AppPath, "SOCKET.CFG"))
            {
                MessageBox.Show("Update IP address successfully!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
            }
            else
            {
                MessageBox.Show("Fail to transfer Conf. file!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Checks run in this order: IP, subnet, the IsValidIPClass check, gateway, primary DNS,
        /// secondary DNS. An IP or subnet failure shows one message and returns at once. A later
        /// failure only clears bRet, so the remaining checks still run and can show further
        /// messages.
        /// </summary>
        private bool CheckIP()
        {
            bool bRet = true, bNoGateway = false;
            // Reset on every check, so a secondary DNS from an earlier run is not written unless
            // it is entered again.
            this.m_bSecondDNS = false;
            int i = 0;
            int curbyte = 0;
            string[] strBuffer = new string[4];
            bool bSubnetExpandOK = false;

            if (this.RBt_IP.Checked)
            {
                strBuffer[0] = this.Edt_IP0.Text;
                strBuffer[1] = this.Edt_IP1.Text;
                strBuffer[2] = this.Edt_IP2.Text;
                strBuffer[3] = this.Edt_IP3.Text;
                // An empty octet anywhere rejects the address before any parsing, so int.Parse
                // below sees only digit strings.
                if (strBuffer[0] != string.Empty && strBuffer[1] != string.Empty && strBuffer[2] != string.Empty && strBuffer[3] != string.Empty)
                {
                    // Rejects an all-zero address typed as "0" in every box.
                    if (strBuffer[0] == "0" && strBuffer[1]== "0" && strBuffer[2]== "0" && strBuffer[3]== "0")
                    {
                        bRet=false;
                    }
                    else
                    {
                        for (i = 0; i < 4; i++)
                        {
                            // Octets are digits only and at most three long, so the real test here
                            // is the upper bound: for example, "256" fails.
                            if ((strBuffer[i] == string.Empty) || (int.Parse(strBuffer[i])>255) || (int.Parse(strBuffer[i])<0))       // Check if IP field is empty
                            {
                                bRet = false;
                                break;
                            }
                        }
                    }
                }
                else
                {
                    bRet = false;
                }
                if (!bRet)
                {
                    MessageBox.Show("IP Address Illegal!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    return false;
                }

                strBuffer[0] = this.Edt_SN0.Text;
                strBuffer[1] = this.Edt_SN1.Text;
                strBuffer[2] = this.Edt_SN2.Text;
                strBuffer[3] = this.Edt_SN3.Text;
                // The subnet is required in static mode. An empty box or all four "0" boxes
                // produce the subnet message.
                if (strBuffer[0] != string.Empty && strBuffer[1].ToString() != string.Empty && strBuffer[2] != string.Empty && strBuffer[3] != string.Empty)
                {
                    if (strBuffer[0] == "0" && strBuffer[1] == "0" && strBuffer[2] == "0" && strBuffer[3] == "0")
                    {
                        bRet=false;
                    }
                    else
                    {
                        for (i = 0; i < 4; i++)
                        {
                            int snbyte;
                            // TryParse protects against characters typed into the subnet boxes,
                            // which have no key filter.
                            if (((strBuffer[i] != string.Empty) && int.TryParse(strBuffer[i], out snbyte) && (snbyte<=255) && (snbyte>=0))) // Check if IP field is empty
                            {
                                curbyte = System.Convert.ToInt32(strBuffer[i]);
                                // A last octet of 255 is refused. Together with the contiguity
                                // test below, this rules out 255.255.255.255.
                                if (i == 3 && curbyte == 255)
                                {
                                    bRet = false;
                                    break;
                                }
                                for (int j = 0; j < 8; j++)
                                {
                                    int OneItem;
                                    OneItem = (curbyte >> (7 - j)) & 0x1;
                                    if (OneItem > 0)
                                    {
                                        if (!bSubnetExpandOK)
                                        {
                                            continue;
                                        }
                                        else
                                        {
                                            bRet = false;
                                            break;
                                        }
                                    }
                                    // Reached only for a 0 bit, because a 1 bit before the first 0
                                    // bit skips here through continue.
                                    bSubnetExpandOK = true;
                                }
                                if (bRet == false)
                                    break;
                            }
                            else
                            {
                                bRet = false;
                                break;
                            }
                        }
                    }
                }
                else    // Check if subnet parent is empty
                {
                    bRet = false;
                }
                if (!bRet)
                {
                    MessageBox.Show("Subnet Address Illegal!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    return false;
                }

                this.m_strIP = String.Format("{0}.{1}.{2}.{3}", this.Edt_IP0.Text.ToString(), this.Edt_IP1.Text.ToString(), this.Edt_IP2.Text.ToString(), this.Edt_IP3.Text.ToString());
                this.m_strSubnet = String.Format("{0}.{1}.{2}.{3}", this.Edt_SN0.Text.ToString(), this.Edt_SN1.Text.ToString(), this.Edt_SN2.Text.ToString(), this.Edt_SN3.Text.ToString());
                // The IP and subnet strings are built only after both pass the octet checks, so
                // this call gets four numeric parts each.
                if (!ClassBasicFcn.IsValidIPClass(this.m_strIP, this.m_strSubnet))
                    return false;
                strBuffer[0] = this.Edt_GW0.Text;
                strBuffer[1] = this.Edt_GW1.Text;
                strBuffer[2] = this.Edt_GW2.Text;
                strBuffer[3] = this.Edt_GW3.Text;
                // A gateway with any empty octet counts as no gateway and is written as "0" in the
                // route line.
                if (strBuffer[0] != string.Empty && strBuffer[1] != string.Empty && strBuffer[2] != string.Empty && strBuffer[3] != string.Empty)
                {
                    for (i = 0; i < 4; i++)
                    {
                        if ((strBuffer[i] == string.Empty) || (int.Parse(strBuffer[i])>255) || (int.Parse(strBuffer[i])<0))   // Check if IP field is empty
                        {
                            MessageBox.Show("GateWay Address Illegal!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                            bRet = false;
                            break;
                        }
                    }
                }
                else
                {
                    bNoGateway = true;
                }
                if(bRet) 
                { 
                    if(bNoGateway) 
                    {
                        this.m_strGateWay = "0";
                    }
                    else
                    {
                        this.m_strGateWay = String.Format("{0}.{1}.{2}.{3}", this.Edt_GW0.Text.ToString(), this.Edt_GW1.Text.ToString(), this.Edt_GW2.Text.ToString(), this.Edt_GW3.Text.ToString());
                        // The gateway is checked against the IP address only when all four gateway
                        // boxes are filled.
                        if (!ClassBasicFcn.IsValidGateway(this.m_strIP, this.m_strGateWay)) 
                            bRet = false; 
                    }
                }
                // When automatic DNS is ticked, neither DNS string is set. Set_Save_Conf skips the
                // DNS lines in that case as well.
                if (!this.chk_DNS.Checked)
                {
                    strBuffer[0] = this.Edt_PD0.Text;
                    strBuffer[1] = this.Edt_PD1.Text;
                    strBuffer[2] = this.Edt_PD2.Text;
                    strBuffer[3] = this.Edt_PD3.Text;
                    i = 0;
                    for (i = 0; i < 4; i++)
                    {
                        // The primary DNS is required: an empty box fails, unlike the optional
                        // secondary DNS.
                        if ((strBuffer[i] == string.Empty) || (int.Parse(strBuffer[i])>255) || (int.Parse(strBuffer[i]) < 0))     // Check if IP field is empty
                        {
                            MessageBox.Show("Primary DNS Address Illegal!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                            bRet = false;
                            break;
                        }
                    }
                    // Stored only if no earlier check failed. On failure the previous value
                    // remains, but the caller then stops before saving.
                    if (bRet) this.m_strPDNS = this.Edt_PD0.Text + "." + this.Edt_PD1.Text + "." + this.Edt_PD2.Text + "." + this.Edt_PD3.Text;
                    strBuffer[0] = this.Edt_SD0.Text;
                    strBuffer[1] = this.Edt_SD1.Text;
                    strBuffer[2] = this.Edt_SD2.Text;
                    strBuffer[3] = this.Edt_SD3.Text;
                    // The secondary DNS is optional. It is checked only if at least one of its
                    // boxes has text, and then all four must be filled. These boxes start hidden
                    // and disabled, so they are normally empty.
                    if (strBuffer[0] != string.Empty || strBuffer[1] != string.Empty || strBuffer[2] != string.Empty || strBuffer[3] != string.Empty)
                    {
                        for (i = 0; i < 4; i++)
                        {
                            if ((strBuffer[i] == string.Empty) || (int.Parse(strBuffer[i]) > 255) || (int.Parse(strBuffer[i]) < 0))    // Check if IP field is empty
                            {
                                MessageBox.Show("Sec. DNS Address Illegal!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                                bRet = false;
                                break;
                            }
                        }
                        if (bRet)
                        {
                            this.m_bSecondDNS = true;
                            this.m_strSDNS = this.Edt_SD0.Text + "." + this.Edt_SD1.Text + "." + this.Edt_SD2.Text + "." + this.Edt_SD3.Text;
                        }
                        else
                        {
                            this.m_bSecondDNS = false;
                        }
                    }
                }
            }
            else
            {
                // DHCP gives no mask of its own: the address line is written as 0.0.0.1/0.
                this.m_strIP = "0.0.0.1";
                this.m_strSubnet = "0.0.0.0";
            }
            return bRet;
        }

        /// <summary>
        /// Must follow a successful CheckIP, because it formats m_strIP, m_strSubnet, m_strGateWay
        /// and the DNS strings that CheckIP left behind. Returns false on any exception and keeps
        /// the exception text in szErr.
        /// </summary>
        private bool Set_Save_Conf(string i_FilePath)
        {
            try
            {
                int netmaskbin = 0;
                string strItem = "";

                // The stream and writer fields are created only when null and always nulled again
                // before returning. Each call therefore starts with a new file, which
                // FileMode.Create truncates.
                if (srcStream == null)
                {
                    srcStream = new FileStream(i_FilePath, FileMode.Create);
                }

                if (srcWriter == null)
                {
                    srcWriter = new BinaryWriter(srcStream);
                }

                foreach (string oneByte in m_strSubnet.Split(new char[] { '.' }))
                { 
                    for (byte n = byte.Parse(oneByte); n != 0; n >>= 1)
                    {
                        netmaskbin += n & 0x1;
                    }
                }

                strItem = "# Packet driver settings\n";
                strItem += "ip address " + m_strIP + "/" + netmaskbin.ToString() + "\n";
                // Fixed line, written the same way in both modes.
                strItem += "interface pdr if0 dix 1500 10 0x60\n";
                // Route and DNS lines are written only in static mode. DHCP output holds just the
                // address line and the TCP settings.
                if (this.RBt_IP.Checked)
                {
                    // Takes the dotted gateway, or "0" when no gateway was entered.
                    strItem += "route add default if0 " + this.m_strGateWay + "\n";
                    if (!this.chk_DNS.Checked)
                    {
                        strItem += "domain server " + m_strPDNS + "\n";
                        if (this.m_bSecondDNS)
                            strItem += "domain server " + this.m_strSDNS + "\n";
                    }
                }
                strItem += "\n# The following will cause SOCKETS to display IP status\n";
                strItem += "ip address\n\n";
                strItem += "# The following lines set TCP parameters\n";
                strItem += "ip ttl 64\n";
                strItem += "tcp mss 1460\n";
                strItem += "tcp window 2920\n";
                // Lines end in "\n" alone. ASCII encoding turns any non-ASCII character into '?'.
                // Write(byte[]) writes the raw bytes with no length prefix.
                srcWriter.Write(Encoding.ASCII.GetBytes(strItem));

                // Closing the writer flushes the bytes to the file before the transfer reads it.
                if (srcWriter != null)
                {
                    srcWriter.Close();
                    srcWriter = null;
                }

                if (srcStream != null)
                {
                    srcStream.Close();
                    srcStream = null;
                }

                return true;

            }
            catch (Exception ex)
            {
                // Covers failures to create the file as well as failures to write it. Whatever was
                // opened is closed and nulled, so the next save starts with a new stream.
                if (srcWriter != null)
                {
                    srcWriter.Close();
                    srcWriter = null;
                }

                if (srcStream != null)
                {
                    srcStream.Close();
                    srcStream = null;
                }

                this.szErr = ex.ToString();

                return false;
            }
        }

        /// <summary>
        /// Writes SOCKET.UPW beside the executable, then sends it to D:\CONF. Nothing is sent if
        /// validation or saving fails.
        /// </summary>
        private void Bt_FTPUpdate_Click(object sender, System.EventArgs e)
        {
            // Same sequence as the IP Update: validate, save beside the executable, then send to
            // D:\CONF.
            rtbCmd.Focus();
            if (!CheckRights())
            {
                return;
            }
            else
            {
                // Set_Save_UPW reads szFTP and szHTTP, which only the successful CheckRights above
                // has just set.
                if (!Set_Save_UPW(m_AppPath + "SOCKET.UPW"))
                {
                    MessageBox.Show("Fail to save Conf. file!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    return;
                }
            }

            if (TransferFile("D:\\CONF", m_AppPath, "SOCKET.UPW"))
            {
                MessageBox.Show("Update FTP & HTTP configuration successfully!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
            }
            else
            {
                MessageBox.Show("Fail to transfer Conf. file!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }        
        }

        /// <summary>
        /// Builds both account lines in one pass. It returns false with a message when any ID or
        /// password box is empty, and then leaves szFTP and szHTTP unchanged.
        /// </summary>
        private bool CheckRights()
        {
            bool bRet = true;
            string strFTP = "", strHTTP = "";

            // All four ID and password boxes must be filled, even to change only one of the two
            // accounts.
            if (this.Edt_FTPID.Text != "" && this.MEdt_FTPpwd.Text != "" && this.Edt_HTPID.Text != "" && this.MEdt_HTPpwd.Text != "")
            {
                // Right letters are always in a fixed order: FTP d, c, w, r and HTTP e, p, g, m.
                // For example, Change Dir. plus Read File gives "dr".
                if (this.Chk_Change.Checked)
                    strFTP = "d";
                if (this.Chk_Creat.Checked)
                    strFTP = strFTP + "c";
                if (this.Chk_Write.Checked)
                    strFTP = strFTP + "w";
                if (this.Chk_Read.Checked)
                    strFTP = strFTP + "r";
                if (this.Chk_GetFile.Checked)
                    strHTTP = "e";
                if (this.Chk_PostFile.Checked)
                    strHTTP = strHTTP + "p";
                if (this.Chk_UseCGI.Checked)
                    strHTTP = strHTTP + "g";
                if (this.Chk_RC.Checked)
                    strHTTP = strHTTP + "m";
                // The fields are space-separated: ID, password, root, rights. FTP uses root
                // "WebRoot" and HTTP uses "/". With no rights ticked, the line ends in a space.
                this.szFTP = this.Edt_FTPID.Text + " " + this.MEdt_FTPpwd.Text + " WebRoot " + strFTP;
                // For example, HTTP ID "web", password "pw", with Get Files and Post Files ticked,
                // gives "web pw / ep".
                this.szHTTP = this.Edt_HTPID.Text + " " + this.MEdt_HTPpwd.Text + " / " + strHTTP;
            }
            else
            {
                MessageBox.Show("ID or PASSWORD can not be blank!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                bRet = false;
            }
            return bRet;
        }

        /// <summary>
        /// Must follow a successful CheckRights. It shares the stream fields and cleanup rules with
        /// Set_Save_Conf and also returns false on any exception.
        /// </summary>
        private bool Set_Save_UPW(string i_FilePath)
        {
            try
            {
                string strRet = "";

                if (srcStream == null)
                {
                    srcStream = new FileStream(i_FilePath, FileMode.Create);
                }

                if (srcWriter == null)
                {
                    srcWriter = new BinaryWriter(srcStream);
                }
                
                // File layout is the FTP line, a blank line, then the HTTP line, with no newline
                // at the end.
                strRet = strRet + this.szFTP + "\n\n";
                strRet = strRet + this.szHTTP;
                // With the example lines above, the file holds "<FTP line>\n\n<HTTP line>" encoded
                // as ASCII.
                srcWriter.Write(Encoding.ASCII.GetBytes(strRet));

                if (srcWriter != null)
                {
                    srcWriter.Close();
                    srcWriter = null;
                }

                if (srcStream != null)
                {
                    srcStream.Close();
                    srcStream = null;
                }

                return true;
            }
            catch (Exception ex)
            {
                if (srcWriter != null)
                {
                    srcWriter.Close();
                    srcWriter = null;
                }

                if (srcStream != null)
                {
                    srcStream.Close();
                    srcStream = null;
                }

                this.szErr = ex.ToString();

                return false;
            }
        }

        /// <summary>
        /// Choosing No in the confirmation box does nothing. Choosing Yes runs the init command
        /// dialog, then the file transfers, and finally disposes the dialog whatever the outcome.
        /// </summary>
        private void Bt_SystemInit_Click(object sender, System.EventArgs e)
        {
            rtbCmd.Focus();
            bool bRet = false, bStatus = true;
            string str = "";
            str = "WARNING!!!WARNING!!!!\nThis action will format the D drive on ADAM-5510.\nAll the data on that drive will be erased.\nAre you sure?";
            string sCaption = "Confirm";
            MessageBoxButtons MsgButton = MessageBoxButtons.YesNo;

            if (MessageBox.Show(this, str, sCaption, MsgButton,MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // Repaints the form after the confirmation box closes, before the modal command
                // dialog opens.
                this.Update();
                // Receives the adamCom field by ref and the port number. TransferFile later closes
                // and replaces that same field for each file.
                FormSysIniSendCmdThread l_FormSysIniSendCmdThread = new FormSysIniSendCmdThread(ref adamCom, ref rtbCmd, m_Port);
                l_FormSysIniSendCmdThread.ShowDialog();
                // m_bRet reports whether the initial command was sent. File transfers start only
                // after it succeeds.
                if (l_FormSysIniSendCmdThread.m_bRet)
                {
                    // The default files are always sent, in this order. && stops at the first
                    // failed transfer, so later files are not attempted.
                    if (TransferFile("D:\\CONF", m_szSourcePath + "\\Drive_D\\Default_files\\CONF", "SOCKET.UPW") &&
                        TransferFile("D:\\CONF", m_szSourcePath + "\\Drive_D\\Default_files\\CONF", "SOCKET.CFG") &&
                        TransferFile("D:", m_szSourcePath +"\\Drive_D\\Default_files", "autorun.bat") &&
                        TransferFile("D:", m_szSourcePath + "\\Drive_D\\Default_files", "AX8796.COM") &&
                        TransferFile("D:", m_szSourcePath + "\\Drive_D\\Default_files", "CFGIO.EXE") &&
                        TransferFile("D:", m_szSourcePath + "\\Drive_D\\Default_files", "SOCKETP.EXE"))
                    {
                        // Each ticked server file is tried even if an earlier one failed. Any
                        // failure leaves bRet false and shows the failure message.
                        if (Chk_HtpFtp.Checked || Chk_FTP.Checked || Chk_Http.Checked)
                        {

                            if (Chk_HtpFtp.Checked)
                            {
                                // The three server files come from Extension_files\WebRoot under
                                // the source path and go to D:\WebRoot on the device.
                                if (!TransferFile("D:\\WebRoot", m_szSourcePath + "\\Drive_D\\Extension_files\\WebRoot", "httpftpd.exe"))
                                {
                                    bStatus = false;
                                }
                            }

                            if (Chk_FTP.Checked)
                            {
                                if (!TransferFile("D:\\WebRoot", m_szSourcePath + "\\Drive_D\\Extension_files\\WebRoot", "ftpd.exe"))
                                {
                                    bStatus = false;
                                }
                            }

                            if (Chk_Http.Checked)
                            {
                                if (!TransferFile("D:\\WebRoot", m_szSourcePath + "\\Drive_D\\Extension_files\\WebRoot", "httpd.exe"))
                                {
                                    bStatus = false;
                                }
                            }

                            if (bStatus)
                            {
                                MessageBox.Show("System initial Successfully!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                                bRet = true;
                            }
                        }
                        else
                        {
                            MessageBox.Show("System initial Successfully!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                            bRet = true;
                        }
                    }
                    // Also shown when one of the six default-file transfers failed, since bRet is
                    // still false then.
                    if (!bRet)
                    {
                        MessageBox.Show("System Initial fail! Please reboot ADAM-Series device and try again!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    }
                }
                else
                {
                    MessageBox.Show("Fail to send initial command!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                }
                
                // Runs after every transfer has finished, in both the success and the failure
                // branches.
                l_FormSysIniSendCmdThread.Dispose();
            }
        }

        /// <summary>
        /// Go is enabled only while at least one server option is ticked. The three handlers are
        /// identical so that any toggle re-evaluates all three.
        /// </summary>
        private void Chk_HtpFtp_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.Chk_HtpFtp.Checked || this.Chk_FTP.Checked || this.Chk_Http.Checked)
                this.Bt_SystemInit.Enabled = true;
            else
                this.Bt_SystemInit.Enabled = false;
        }

        /// <summary>
        /// Same test as Chk_HtpFtp_CheckedChanged, so ticking or clearing any of the three boxes
        /// gives the same result.
        /// </summary>
        private void Chk_FTP_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.Chk_HtpFtp.Checked || this.Chk_FTP.Checked || this.Chk_Http.Checked)
                this.Bt_SystemInit.Enabled = true;
            else
                this.Bt_SystemInit.Enabled = false;
        }

        /// <summary>
        /// Same test as the other two handlers. Clearing the last ticked box disables Go again.
        /// </summary>
        private void Chk_Http_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.Chk_HtpFtp.Checked || this.Chk_FTP.Checked || this.Chk_Http.Checked)
                this.Bt_SystemInit.Enabled = true;
            else
                this.Bt_SystemInit.Enabled = false;
        }
	}
}
