using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Threading;
using System.IO;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Advantech.Common;
using Advantech.Adam;
using Advantech.Graph;

namespace Adam5510S
{
	/// <summary>
	/// Summary description for FormAdam5510S.
	/// </summary>
    public class FormAdam5510S : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Panel pnlCmd;
        private System.Windows.Forms.Splitter splCmd;
        private System.Windows.Forms.Panel palBtn;
        private System.Windows.Forms.RichTextBox rtbCmd;
		private System.Windows.Forms.Panel pnlAdam;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

        // Shell32 instance pointer
        private Shell32     shell;

        private System.Windows.Forms.Panel pnlLocal;
		private System.Windows.Forms.Splitter splLocal;
		private System.Windows.Forms.ContextMenu contextMenu1;
		private System.Windows.Forms.ImageList imageList1;
		/// <summary>
		/// Shell ID list of the drives folder, fetched in Form1_Load; the local list view starts
		/// from it.
		/// </summary>
		private IntPtr m_desktopPDIL;
		/// <summary>
		/// Remote folder last listed, in the form sent after cd, such as "\" for the drive root or
		/// "\SUB\X" below it; handlers set it before calling SetAdamPath.
		/// </summary>
		private String m_rootPath;
		/// <summary>
		/// Object count and total byte size taken from the 38-character summary line of the last
		/// dir reply; RefreshFTPStatusBar turns them into status bar text.
		/// </summary>
		private int m_iListTotal;
		private long m_lSize;
		private byte[] m_byPacketHead = new byte[32];
		private System.Windows.Forms.Label labelLocal;
		private System.Windows.Forms.ListView listViewLocal;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.ColumnHeader columnHeader3;
		private System.Windows.Forms.ColumnHeader columnHeader4;
		private System.Windows.Forms.StatusBar staBarLocal;
		private System.Windows.Forms.StatusBarPanel staBarPnl1;
		private System.Windows.Forms.StatusBarPanel staBarPnl2;
		private System.Windows.Forms.ComboBox cbxLocal;
		private System.Windows.Forms.ToolBar toolBarLocal;
		private System.Windows.Forms.ToolBarButton toolBarButton1;
		private System.Windows.Forms.ToolBarButton toolBarButton2;
		private System.Windows.Forms.ToolBarButton toolBarButton8;
		private System.Windows.Forms.Label labelAdam;
		private System.Windows.Forms.ToolBarButton toolBarButton6;
		private System.Windows.Forms.ToolBarButton toolBarButton7;
		private System.Windows.Forms.ToolBarButton toolBarButton4;
		private System.Windows.Forms.ToolBarButton toolBarButton5;
        private System.Windows.Forms.ToolBarButton toolBarButton9;
		private System.Windows.Forms.ToolBarButton toolBarButton3;
		private System.Windows.Forms.ToolBar toolBarAdam;
		private System.Windows.Forms.ComboBox cbxAdam;
		private System.Windows.Forms.StatusBarPanel staBarPnl4;
		private System.Windows.Forms.StatusBarPanel staBarPnl3;
		private System.Windows.Forms.StatusBar staBarAdam;
		private System.Windows.Forms.ColumnHeader columnHeader8;
		private System.Windows.Forms.ColumnHeader columnHeader7;
		private System.Windows.Forms.ColumnHeader columnHeader5;
		private System.Windows.Forms.ListView listViewAdam;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.Button btnTransfer;

        /// <summary>
        /// The one serial connection used by the terminal threads, the command helpers and the
        /// dialogs. It is null while nothing holds the port, and every path that needs it closes
        /// the current instance and creates a new one on m_Port before use.
        /// </summary>
        private AdamCom adamCom;

        // For serial port receiving
        private System.Threading.Thread			TrdPrinter = null;
        /// <summary>
        /// Terminal-mode threads: TrdComRecv runs ComRecvFcn and TrdPrinter runs PrinterFcn. They
        /// are created only by the Start functions and are aborted, joined and set to null by the
        /// Stop functions.
        /// </summary>
        private System.Threading.Thread			TrdComRecv = null;

        /// <summary>
        /// Byte queue from the receive thread to the printer thread. DOScmdBtn wraps it with
        /// ArrayList.Synchronized so Add on one thread and RemoveAt(0) on the other are serialized.
        /// It is null outside terminal mode, and PrinterFcn and rtbCmd_MouseUp check for that.
        /// </summary>
        private ArrayList           m_RecvList = null;

		/// <summary>
		/// Loop flags of the two threads. The Stop functions clear them, and each thread clears its
		/// own flag when it leaves through an exception.
		/// </summary>
		private bool				m_bTComRecv = true;
		private bool				m_bTPrinter = true;
        /// <summary>
        /// Keystroke gate for the key handlers: it is cleared while one key is being sent and set
        /// again afterwards, so a key event that arrives inside that window is skipped. DOScmdBtn
        /// sets it once the port is open.
        /// </summary>
        private bool                m_Sent = false;
        /// <summary>
        /// Text that PrinterFcn has built from received bytes but not yet appended to rtbCmd.
        /// </summary>
        private String              m_strBuffer = "";
        /// <summary>
        /// Line cap for rtbCmd; past it, AchieveMaxLine keeps only the later half of the lines.
        /// </summary>
        private int                 m_lineMAX = 256;
        /// <summary>
        /// Set by ComRecvFcn after more than three empty reads in a row. It tells PrinterFcn, once
        /// the queue is empty, to flush its partial text and give rtbCmd its context menu back.
        /// </summary>
        private bool                m_bUpdate = false;
        /// <summary>
        /// Pause flags: while they are false both threads keep looping but only sleep, so another
        /// path can use the port without stopping them.
        /// </summary>
        private bool                m_bRecv = false;
        private bool                m_bPrint = false;
		private byte []				m_byBuffer = new byte[512];
        private String              m_szMsgBuffer;
		/// <summary>
		/// Becomes true the first time terminal mode opens the port; after that, dialogs and
		/// transfers clear the pause flags before they open the port themselves.
		/// </summary>
		private bool                m_bInitial = false;
        /// <summary>
        /// True between starting and ending terminal mode; rtbCmd_KeyDown and rtbCmd_KeyPress
        /// forward keys only while it is set.
        /// </summary>
        private bool                m_bTrdStart = false;
        /// <summary>
        /// Length of the terminal line being typed. rtbCmd_KeyDown raises it for each ordinary key
        /// up to 75, lowers it on Backspace and resets it on Return.
        /// </summary>
        private int					m_CmdNumber = 0;
        /// <summary>
        /// Free bytes from the last "bytes free" line, 0 until a listing succeeds. The simulation
        /// actions refuse to run while it is 0, and uploads must stay below it. m_strAdamFreeSize
        /// below holds the same figure with its commas for display.
        /// </summary>
        private int                 m_AdamFreeSize = 0;
        private String              m_strAdamFreeSize;
        /// <summary>
        /// Totals for the properties dialog, filled by ParseAdamProper from a dir/s reply.
        /// </summary>
        private int                 m_AdamSize = 0;
        private int                 m_AdamFolderNum = 0;
        private int                 m_AdamFileNum = 0;

        /// <summary>
        /// Startup, install and config folders set by GetAdamAppDir; the config folder holds the
        /// simulator executables and the adamio.cfg written by CreateIOConfig.
        /// </summary>
        private String              m_szAppPath;
        private String              m_szInstallPath;
        private String              m_szConfigPath;

		private System.Windows.Forms.ContextMenu contextMenu2;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem menuItem2;
		private System.Windows.Forms.MenuItem menuItem3;
		private System.Windows.Forms.MenuItem menuItem4;
		private System.Windows.Forms.MenuItem menuItem5;
		private System.Windows.Forms.MenuItem menuItem6;
        /// <summary>
        /// Set on every key down and cleared when the terminal line reaches its 75-character cap,
        /// which stops rtbCmd_KeyPress from sending more characters.
        /// </summary>
        private bool m_bCmdType = false;
		private System.Windows.Forms.ContextMenu contextMenu3;
		private System.Windows.Forms.MenuItem menuItem7;
		private System.Windows.Forms.MenuItem menuItem8;
		private System.Windows.Forms.MenuItem menuItem9;
		private System.Windows.Forms.MenuItem menuItem10;
		private System.Windows.Forms.MenuItem menuItem11;
		private System.Windows.Forms.MenuItem menuItem12;
		private System.Windows.Forms.MenuItem menuItem13;
		private System.Windows.Forms.MenuItem menuItem14;
		private System.Windows.Forms.MenuItem menuItem15;
		private System.Windows.Forms.MenuItem menuItem16;
		private System.Windows.Forms.MenuItem menuItem17;
		private System.Windows.Forms.MenuItem menuItem18;
		private System.Windows.Forms.MenuItem menuItem19;
		private System.Windows.Forms.MenuItem menuItem20;
		private System.Windows.Forms.MenuItem menuItem21;
		private System.Windows.Forms.MenuItem menuItem22;
        /// <summary>
        /// All reply text Sendcmd received for its last command; delete and properties parse it
        /// after Sendcmd returns.
        /// </summary>
        private String m_strCmdDirS;
        /// <summary>
        /// Full remote path and bare name remembered by "ADAM Copy" and used by "ADAM Paste" to
        /// build the copy command.
        /// </summary>
        private String m_ADAMcopyPath = "";
        private String m_ADAMpastePath = "";
        private String m_ADAMcopyName = "";
		private System.Windows.Forms.MenuItem menuItem23;
        /// <summary>
        /// Held around each one-byte send in rtbCmd_KeyPress.
        /// </summary>
        private Mutex m_mut = new Mutex();
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.ToolBarButton toolBarButton10;
        /// <summary>
        /// Serial port number passed to every new AdamCom. It is set through PORT and is 0 until
        /// then; its first use is in timer1_Tick, after the form has loaded.
        /// </summary>
        private int m_Port;

        /// <summary>
        /// Callback types for updating rtbCmd from a worker thread; each matching _ThreadUpdate
        /// method re-invokes itself on the UI thread when needed.
        /// </summary>
        public delegate void RichTextAppendCallback (String strAppend);
        public delegate void RichTextReturnCallback ();
        public delegate void RichTextSetContextMenuCallback (Boolean bSet);
        public delegate void RichTextCheckMaxLinesCallback ();
        public delegate void RichTextInsertBackSpaceCallback ();

        /// <summary>
        /// Bound once in the constructor. PrinterFcn calls RichTextReturnUpdate through its field
        /// and the other updates by calling the methods directly; both routes end on the UI thread.
        /// </summary>
        private RichTextAppendCallback           RichTextAppendUpdate;
        private RichTextReturnCallback           RichTextReturnUpdate;
        private RichTextSetContextMenuCallback   RichTextSetContextMenuUpdate;
        private RichTextCheckMaxLinesCallback    RichTextCheckMaxLinesUpdate;
        private RichTextInsertBackSpaceCallback  RichTextInsertBackSpaceUpdate;

        /// <summary>
        /// Win32 call that freezes drawing of the window with the given handle; passing 0 unfreezes
        /// it. Used around whole-text rewrites of rtbCmd.
        /// </summary>
        [DllImport("user32.dll", SetLastError = true)]
        public static extern bool LockWindowUpdate(int handle);

	    /// <summary>
	    /// Builds the controls, binds the rtbCmd callbacks and resets all shared state. No port is
	    /// opened and no thread is started here; the first remote listing happens in timer1_Tick
	    /// once Form1_Load has enabled the timer.
	    /// </summary>
	    public FormAdam5510S()
	    {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // The callbacks are bound before any path can start PrinterFcn, which calls them.
            RichTextAppendUpdate = new RichTextAppendCallback(RichTextAppend_ThreadUpdate);
            RichTextReturnUpdate = new RichTextReturnCallback(RichTextReturn_ThreadUpdate);
            RichTextSetContextMenuUpdate = new RichTextSetContextMenuCallback(RichTextSetContextMenu_ThreadUpdate);
            RichTextCheckMaxLinesUpdate = new RichTextCheckMaxLinesCallback(RichTextCheckMaxLines_ThreadUpdate);
            RichTextInsertBackSpaceUpdate = new RichTextInsertBackSpaceCallback(RichTextInsertBackSpace_ThreadUpdate);

            // init m_rootPath
            m_rootPath = "\\";
	        m_byPacketHead = new byte[32];
            m_lSize = 0;

           	// The shell helper backs both list views; it is initialized with the window handle in
           	// Form1_Load and released in FormAdam5510S_FormClosing.
           	shell = new Shell32();

            m_bTComRecv = true;
            m_bTPrinter = true;
            m_Sent = false;
            m_strBuffer = "";
            m_lineMAX = 256;
            m_bUpdate = false;

            m_byBuffer = new byte[512];
            m_bInitial = false;
            m_bTrdStart = false;
            m_CmdNumber = 0;
            m_bCmdType = false;
            m_strCmdDirS = "";
            m_AdamFreeSize = 0;
            m_AdamFolderNum = 0;
            m_AdamFileNum = 0;
            m_AdamSize = 0;

            m_ADAMcopyPath = "";
            m_ADAMpastePath = "";
            m_ADAMcopyName = "";

            // get application directories
            GetAdamAppDir();

            // Main does not set PORT, so in that path every AdamCom is created with port 0.
            m_Port = 0;

            TrdPrinter = null;
            TrdComRecv = null;
	    }

	    /// <summary>
	    /// Clean up any resources being used.
	    /// </summary>
	    protected override void Dispose( bool disposing )
	    {
		    // Only the designer container is disposed here; the shell, threads, port and queue are
		    // released in FormAdam5510S_FormClosing.
		    if( disposing )
		    {
			    if (components != null) 
			    {
				    components.Dispose();
			    }
		    }
		    base.Dispose( disposing );
	    }

	    #region Windows Form Designer generated code
	    /// <summary>
	    /// Required method for Designer support - do not modify
	    /// the contents of this method with the code editor.
	    /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAdam5510S));
            this.pnlCmd = new System.Windows.Forms.Panel();
            this.rtbCmd = new System.Windows.Forms.RichTextBox();
            this.contextMenu3 = new System.Windows.Forms.ContextMenu();
            this.menuItem7 = new System.Windows.Forms.MenuItem();
            this.menuItem8 = new System.Windows.Forms.MenuItem();
            this.menuItem11 = new System.Windows.Forms.MenuItem();
            this.menuItem9 = new System.Windows.Forms.MenuItem();
            this.menuItem23 = new System.Windows.Forms.MenuItem();
            this.menuItem12 = new System.Windows.Forms.MenuItem();
            this.menuItem10 = new System.Windows.Forms.MenuItem();
            this.splCmd = new System.Windows.Forms.Splitter();
            this.pnlLocal = new System.Windows.Forms.Panel();
            this.contextMenu1 = new System.Windows.Forms.ContextMenu();
            this.listViewLocal = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.staBarLocal = new System.Windows.Forms.StatusBar();
            this.staBarPnl1 = new System.Windows.Forms.StatusBarPanel();
            this.staBarPnl2 = new System.Windows.Forms.StatusBarPanel();
            this.cbxLocal = new System.Windows.Forms.ComboBox();
            this.toolBarLocal = new System.Windows.Forms.ToolBar();
            this.toolBarButton1 = new System.Windows.Forms.ToolBarButton();
            this.toolBarButton2 = new System.Windows.Forms.ToolBarButton();
            this.toolBarButton8 = new System.Windows.Forms.ToolBarButton();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.labelLocal = new System.Windows.Forms.Label();
            this.splLocal = new System.Windows.Forms.Splitter();
            this.palBtn = new System.Windows.Forms.Panel();
            this.btnTransfer = new System.Windows.Forms.Button();
            this.pnlAdam = new System.Windows.Forms.Panel();
            this.listViewAdam = new System.Windows.Forms.ListView();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.staBarAdam = new System.Windows.Forms.StatusBar();
            this.staBarPnl3 = new System.Windows.Forms.StatusBarPanel();
            this.staBarPnl4 = new System.Windows.Forms.StatusBarPanel();
            this.cbxAdam = new System.Windows.Forms.ComboBox();
            this.toolBarAdam = new System.Windows.Forms.ToolBar();
            this.toolBarButton3 = new System.Windows.Forms.ToolBarButton();
            this.toolBarButton9 = new System.Windows.Forms.ToolBarButton();
            this.toolBarButton5 = new System.Windows.Forms.ToolBarButton();
            this.toolBarButton4 = new System.Windows.Forms.ToolBarButton();
            this.toolBarButton7 = new System.Windows.Forms.ToolBarButton();
            this.toolBarButton6 = new System.Windows.Forms.ToolBarButton();
            this.toolBarButton10 = new System.Windows.Forms.ToolBarButton();
            this.labelAdam = new System.Windows.Forms.Label();
            this.contextMenu2 = new System.Windows.Forms.ContextMenu();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.menuItem3 = new System.Windows.Forms.MenuItem();
            this.menuItem20 = new System.Windows.Forms.MenuItem();
            this.menuItem21 = new System.Windows.Forms.MenuItem();
            this.menuItem22 = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.menuItem4 = new System.Windows.Forms.MenuItem();
            this.menuItem5 = new System.Windows.Forms.MenuItem();
            this.menuItem6 = new System.Windows.Forms.MenuItem();
            this.menuItem13 = new System.Windows.Forms.MenuItem();
            this.menuItem14 = new System.Windows.Forms.MenuItem();
            this.menuItem15 = new System.Windows.Forms.MenuItem();
            this.menuItem16 = new System.Windows.Forms.MenuItem();
            this.menuItem19 = new System.Windows.Forms.MenuItem();
            this.menuItem18 = new System.Windows.Forms.MenuItem();
            this.menuItem17 = new System.Windows.Forms.MenuItem();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.pnlCmd.SuspendLayout();
            this.pnlLocal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.staBarPnl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.staBarPnl2)).BeginInit();
            this.palBtn.SuspendLayout();
            this.pnlAdam.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.staBarPnl3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.staBarPnl4)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlCmd
            // 
            this.pnlCmd.Controls.Add(this.rtbCmd);
            this.pnlCmd.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlCmd.Location = new System.Drawing.Point(0, 480);
            this.pnlCmd.Name = "pnlCmd";
            this.pnlCmd.Size = new System.Drawing.Size(920, 192);
            this.pnlCmd.TabIndex = 0;
            // 
            // rtbCmd
            // 
            this.rtbCmd.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.rtbCmd.ContextMenu = this.contextMenu3;
            this.rtbCmd.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.rtbCmd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtbCmd.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.rtbCmd.ForeColor = System.Drawing.Color.Green;
            this.rtbCmd.Location = new System.Drawing.Point(0, 0);
            this.rtbCmd.Name = "rtbCmd";
            this.rtbCmd.ReadOnly = true;
            this.rtbCmd.Size = new System.Drawing.Size(920, 192);
            this.rtbCmd.TabIndex = 0;
            this.rtbCmd.Text = "";
            this.rtbCmd.KeyDown += new System.Windows.Forms.KeyEventHandler(this.rtbCmd_KeyDown);
            this.rtbCmd.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.rtbCmd_KeyPress);
            this.rtbCmd.MouseUp += new System.Windows.Forms.MouseEventHandler(this.rtbCmd_MouseUp);
            // 
            // contextMenu3
            // 
            this.contextMenu3.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem7,
            this.menuItem8,
            this.menuItem11,
            this.menuItem9,
            this.menuItem23,
            this.menuItem12,
            this.menuItem10});
            this.contextMenu3.Popup += new System.EventHandler(this.contextMenu3_Popup);
            // 
            // menuItem7
            // 
            this.menuItem7.Index = 0;
            this.menuItem7.Text = "Copy";
            this.menuItem7.Click += new System.EventHandler(this.menuItem7_Click);
            // 
            // menuItem8
            // 
            this.menuItem8.Index = 1;
            this.menuItem8.Text = "Paste to ADAM device";
            this.menuItem8.Click += new System.EventHandler(this.menuItem8_Click);
            // 
            // menuItem11
            // 
            this.menuItem11.Index = 2;
            this.menuItem11.Text = "-";
            // 
            // menuItem9
            // 
            this.menuItem9.Index = 3;
            this.menuItem9.Text = "Select all";
            this.menuItem9.Click += new System.EventHandler(this.menuItem9_Click);
            // 
            // menuItem23
            // 
            this.menuItem23.Index = 4;
            this.menuItem23.Text = "Clear all";
            this.menuItem23.Click += new System.EventHandler(this.menuItem23_Click);
            // 
            // menuItem12
            // 
            this.menuItem12.Index = 5;
            this.menuItem12.Text = "-";
            // 
            // menuItem10
            // 
            this.menuItem10.Index = 6;
            this.menuItem10.Text = "Font";
            this.menuItem10.Click += new System.EventHandler(this.menuItem10_Click);
            // 
            // splCmd
            // 
            this.splCmd.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splCmd.Location = new System.Drawing.Point(0, 472);
            this.splCmd.Name = "splCmd";
            this.splCmd.Size = new System.Drawing.Size(920, 8);
            this.splCmd.TabIndex = 1;
            this.splCmd.TabStop = false;
            // 
            // pnlLocal
            // 
            this.pnlLocal.ContextMenu = this.contextMenu1;
            this.pnlLocal.Controls.Add(this.listViewLocal);
            this.pnlLocal.Controls.Add(this.staBarLocal);
            this.pnlLocal.Controls.Add(this.cbxLocal);
            this.pnlLocal.Controls.Add(this.toolBarLocal);
            this.pnlLocal.Controls.Add(this.labelLocal);
            this.pnlLocal.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlLocal.Location = new System.Drawing.Point(0, 0);
            this.pnlLocal.Name = "pnlLocal";
            this.pnlLocal.Size = new System.Drawing.Size(400, 472);
            this.pnlLocal.TabIndex = 2;
            // 
            // contextMenu1
            // 
            this.contextMenu1.Popup += new System.EventHandler(this.contextMenu1_Popup);
            // 
            // listViewLocal
            // 
            this.listViewLocal.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4});
            this.listViewLocal.ContextMenu = this.contextMenu1;
            this.listViewLocal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewLocal.Location = new System.Drawing.Point(0, 74);
            this.listViewLocal.Name = "listViewLocal";
            this.listViewLocal.Size = new System.Drawing.Size(400, 376);
            this.listViewLocal.TabIndex = 11;
            this.listViewLocal.UseCompatibleStateImageBehavior = false;
            this.listViewLocal.View = System.Windows.Forms.View.Details;
            this.listViewLocal.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listViewLocal_ColumnClick);
            this.listViewLocal.DoubleClick += new System.EventHandler(this.listViewLocal_DoubleClick);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Name";
            this.columnHeader1.Width = 111;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Size";
            this.columnHeader2.Width = 135;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Type";
            this.columnHeader3.Width = 132;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Modified";
            this.columnHeader4.Width = 90;
            // 
            // staBarLocal
            // 
            this.staBarLocal.Location = new System.Drawing.Point(0, 450);
            this.staBarLocal.Name = "staBarLocal";
            this.staBarLocal.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] {
            this.staBarPnl1,
            this.staBarPnl2});
            this.staBarLocal.ShowPanels = true;
            this.staBarLocal.Size = new System.Drawing.Size(400, 22);
            this.staBarLocal.SizingGrip = false;
            this.staBarLocal.TabIndex = 12;
            this.staBarLocal.Text = "statusBar1";
            // 
            // staBarPnl1
            // 
            this.staBarPnl1.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Spring;
            this.staBarPnl1.MinWidth = 100;
            this.staBarPnl1.Name = "staBarPnl1";
            this.staBarPnl1.Width = 390;
            // 
            // staBarPnl2
            // 
            this.staBarPnl2.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Contents;
            this.staBarPnl2.Name = "staBarPnl2";
            this.staBarPnl2.Width = 10;
            // 
            // cbxLocal
            // 
            this.cbxLocal.Dock = System.Windows.Forms.DockStyle.Top;
            this.cbxLocal.Location = new System.Drawing.Point(0, 52);
            this.cbxLocal.Name = "cbxLocal";
            this.cbxLocal.Size = new System.Drawing.Size(400, 22);
            this.cbxLocal.TabIndex = 10;
            this.cbxLocal.SelectedIndexChanged += new System.EventHandler(this.cbxLocal_SelectedIndexChanged);
            this.cbxLocal.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbxLocal_KeyPress);
            // 
            // toolBarLocal
            // 
            this.toolBarLocal.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
            this.toolBarButton1,
            this.toolBarButton2,
            this.toolBarButton8});
            this.toolBarLocal.DropDownArrows = true;
            this.toolBarLocal.ImageList = this.imageList1;
            this.toolBarLocal.Location = new System.Drawing.Point(0, 24);
            this.toolBarLocal.Name = "toolBarLocal";
            this.toolBarLocal.ShowToolTips = true;
            this.toolBarLocal.Size = new System.Drawing.Size(400, 28);
            this.toolBarLocal.TabIndex = 9;
            this.toolBarLocal.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.toolBarLocal_ButtonClick);
            // 
            // toolBarButton1
            // 
            this.toolBarButton1.ImageIndex = 0;
            this.toolBarButton1.Name = "toolBarButton1";
            this.toolBarButton1.ToolTipText = "Open directory";
            // 
            // toolBarButton2
            // 
            this.toolBarButton2.ImageIndex = 1;
            this.toolBarButton2.Name = "toolBarButton2";
            this.toolBarButton2.ToolTipText = "Move up";
            // 
            // toolBarButton8
            // 
            this.toolBarButton8.ImageIndex = 7;
            this.toolBarButton8.Name = "toolBarButton8";
            this.toolBarButton8.ToolTipText = "Refresh folder";
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "");
            this.imageList1.Images.SetKeyName(1, "");
            this.imageList1.Images.SetKeyName(2, "");
            this.imageList1.Images.SetKeyName(3, "");
            this.imageList1.Images.SetKeyName(4, "");
            this.imageList1.Images.SetKeyName(5, "");
            this.imageList1.Images.SetKeyName(6, "");
            this.imageList1.Images.SetKeyName(7, "");
            this.imageList1.Images.SetKeyName(8, "");
            // 
            // labelLocal
            // 
            this.labelLocal.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelLocal.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(136)));
            this.labelLocal.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.labelLocal.Location = new System.Drawing.Point(0, 0);
            this.labelLocal.Name = "labelLocal";
            this.labelLocal.Size = new System.Drawing.Size(400, 24);
            this.labelLocal.TabIndex = 0;
            this.labelLocal.Text = "Local System";
            this.labelLocal.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // splLocal
            // 
            this.splLocal.Location = new System.Drawing.Point(400, 0);
            this.splLocal.Name = "splLocal";
            this.splLocal.Size = new System.Drawing.Size(3, 472);
            this.splLocal.TabIndex = 3;
            this.splLocal.TabStop = false;
            // 
            // palBtn
            // 
            this.palBtn.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.palBtn.Controls.Add(this.btnTransfer);
            this.palBtn.Dock = System.Windows.Forms.DockStyle.Left;
            this.palBtn.Location = new System.Drawing.Point(403, 0);
            this.palBtn.Name = "palBtn";
            this.palBtn.Size = new System.Drawing.Size(53, 472);
            this.palBtn.TabIndex = 8;
            // 
            // btnTransfer
            // 
            this.btnTransfer.Image = ((System.Drawing.Image)(resources.GetObject("btnTransfer.Image")));
            this.btnTransfer.Location = new System.Drawing.Point(8, 120);
            this.btnTransfer.Name = "btnTransfer";
            this.btnTransfer.Size = new System.Drawing.Size(32, 32);
            this.btnTransfer.TabIndex = 2;
            this.btnTransfer.Click += new System.EventHandler(this.btnTransfer_Click);
            // 
            // pnlAdam
            // 
            this.pnlAdam.BackColor = System.Drawing.SystemColors.Control;
            this.pnlAdam.Controls.Add(this.listViewAdam);
            this.pnlAdam.Controls.Add(this.staBarAdam);
            this.pnlAdam.Controls.Add(this.cbxAdam);
            this.pnlAdam.Controls.Add(this.toolBarAdam);
            this.pnlAdam.Controls.Add(this.labelAdam);
            this.pnlAdam.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlAdam.Location = new System.Drawing.Point(456, 0);
            this.pnlAdam.Name = "pnlAdam";
            this.pnlAdam.Size = new System.Drawing.Size(464, 472);
            this.pnlAdam.TabIndex = 9;
            // 
            // listViewAdam
            // 
            this.listViewAdam.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader5,
            this.columnHeader6,
            this.columnHeader7,
            this.columnHeader8});
            this.listViewAdam.Cursor = System.Windows.Forms.Cursors.Default;
            this.listViewAdam.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewAdam.Location = new System.Drawing.Point(0, 74);
            this.listViewAdam.MultiSelect = false;
            this.listViewAdam.Name = "listViewAdam";
            this.listViewAdam.Size = new System.Drawing.Size(464, 376);
            this.listViewAdam.TabIndex = 11;
            this.listViewAdam.UseCompatibleStateImageBehavior = false;
            this.listViewAdam.View = System.Windows.Forms.View.Details;
            this.listViewAdam.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listViewAdam_ColumnClick);
            this.listViewAdam.DoubleClick += new System.EventHandler(this.listViewAdam_DoubleClick);
            this.listViewAdam.MouseUp += new System.Windows.Forms.MouseEventHandler(this.listViewAdam_MouseUp);
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Name";
            this.columnHeader5.Width = 127;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "Size";
            this.columnHeader6.Width = 123;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "Type";
            this.columnHeader7.Width = 76;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "Modified";
            // 
            // staBarAdam
            // 
            this.staBarAdam.Location = new System.Drawing.Point(0, 450);
            this.staBarAdam.Name = "staBarAdam";
            this.staBarAdam.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] {
            this.staBarPnl3,
            this.staBarPnl4});
            this.staBarAdam.ShowPanels = true;
            this.staBarAdam.Size = new System.Drawing.Size(464, 22);
            this.staBarAdam.SizingGrip = false;
            this.staBarAdam.TabIndex = 10;
            // 
            // staBarPnl3
            // 
            this.staBarPnl3.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Spring;
            this.staBarPnl3.MinWidth = 100;
            this.staBarPnl3.Name = "staBarPnl3";
            this.staBarPnl3.Width = 454;
            // 
            // staBarPnl4
            // 
            this.staBarPnl4.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Contents;
            this.staBarPnl4.Name = "staBarPnl4";
            this.staBarPnl4.Width = 10;
            // 
            // cbxAdam
            // 
            this.cbxAdam.Dock = System.Windows.Forms.DockStyle.Top;
            this.cbxAdam.ItemHeight = 14;
            this.cbxAdam.Location = new System.Drawing.Point(0, 52);
            this.cbxAdam.Name = "cbxAdam";
            this.cbxAdam.Size = new System.Drawing.Size(464, 22);
            this.cbxAdam.TabIndex = 9;
            this.cbxAdam.SelectedIndexChanged += new System.EventHandler(this.cbxAdam_SelectedIndexChanged);
            this.cbxAdam.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbxAdam_KeyPress);
            // 
            // toolBarAdam
            // 
            this.toolBarAdam.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
            this.toolBarButton3,
            this.toolBarButton9,
            this.toolBarButton5,
            this.toolBarButton4,
            this.toolBarButton7,
            this.toolBarButton6,
            this.toolBarButton10});
            this.toolBarAdam.ButtonSize = new System.Drawing.Size(23, 22);
            this.toolBarAdam.DropDownArrows = true;
            this.toolBarAdam.ImageList = this.imageList1;
            this.toolBarAdam.Location = new System.Drawing.Point(0, 24);
            this.toolBarAdam.Name = "toolBarAdam";
            this.toolBarAdam.ShowToolTips = true;
            this.toolBarAdam.Size = new System.Drawing.Size(464, 28);
            this.toolBarAdam.TabIndex = 8;
            this.toolBarAdam.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.toolBarAdam_ButtonClick);
            // 
            // toolBarButton3
            // 
            this.toolBarButton3.ImageIndex = 1;
            this.toolBarButton3.Name = "toolBarButton3";
            this.toolBarButton3.ToolTipText = "Move up";
            // 
            // toolBarButton9
            // 
            this.toolBarButton9.ImageIndex = 7;
            this.toolBarButton9.Name = "toolBarButton9";
            this.toolBarButton9.ToolTipText = "Refresh folder";
            // 
            // toolBarButton5
            // 
            this.toolBarButton5.ImageIndex = 2;
            this.toolBarButton5.Name = "toolBarButton5";
            this.toolBarButton5.ToolTipText = "Config ADAM";
            // 
            // toolBarButton4
            // 
            this.toolBarButton4.ImageIndex = 4;
            this.toolBarButton4.Name = "toolBarButton4";
            this.toolBarButton4.ToolTipText = "Launch Terminal";
            // 
            // toolBarButton7
            // 
            this.toolBarButton7.ImageIndex = 3;
            this.toolBarButton7.Name = "toolBarButton7";
            this.toolBarButton7.ToolTipText = "Adam  Configuration";
            // 
            // toolBarButton6
            // 
            this.toolBarButton6.ImageIndex = 5;
            this.toolBarButton6.Name = "toolBarButton6";
            this.toolBarButton6.ToolTipText = "Advantech Image Worker";
            // 
            // toolBarButton10
            // 
            this.toolBarButton10.ImageIndex = 8;
            this.toolBarButton10.Name = "toolBarButton10";
            this.toolBarButton10.ToolTipText = "Simulation 5000";
            // 
            // labelAdam
            // 
            this.labelAdam.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelAdam.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(136)));
            this.labelAdam.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.labelAdam.Location = new System.Drawing.Point(0, 0);
            this.labelAdam.Name = "labelAdam";
            this.labelAdam.Size = new System.Drawing.Size(464, 24);
            this.labelAdam.TabIndex = 1;
            this.labelAdam.Text = "ADAM-Controller";
            this.labelAdam.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // contextMenu2
            // 
            this.contextMenu2.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem1,
            this.menuItem3,
            this.menuItem20,
            this.menuItem21,
            this.menuItem22,
            this.menuItem2,
            this.menuItem4,
            this.menuItem5,
            this.menuItem6,
            this.menuItem13,
            this.menuItem19,
            this.menuItem18,
            this.menuItem17});
            this.contextMenu2.Popup += new System.EventHandler(this.contextMenu2_Popup);
            // 
            // menuItem1
            // 
            this.menuItem1.Index = 0;
            this.menuItem1.Text = "Refresh";
            this.menuItem1.Click += new System.EventHandler(this.menuItem1_Click);
            // 
            // menuItem3
            // 
            this.menuItem3.Index = 1;
            this.menuItem3.Text = "-";
            // 
            // menuItem20
            // 
            this.menuItem20.Index = 2;
            this.menuItem20.Text = "ADAM Copy";
            this.menuItem20.Click += new System.EventHandler(this.menuItem20_Click);
            // 
            // menuItem21
            // 
            this.menuItem21.Index = 3;
            this.menuItem21.Text = "ADAM Paste";
            this.menuItem21.Click += new System.EventHandler(this.menuItem21_Click);
            // 
            // menuItem22
            // 
            this.menuItem22.Index = 4;
            this.menuItem22.Text = "-";
            // 
            // menuItem2
            // 
            this.menuItem2.Index = 5;
            this.menuItem2.Text = "Make Directory";
            this.menuItem2.Click += new System.EventHandler(this.menuItem2_Click);
            // 
            // menuItem4
            // 
            this.menuItem4.Index = 6;
            this.menuItem4.Text = "Rename";
            this.menuItem4.Click += new System.EventHandler(this.menuItem4_Click);
            // 
            // menuItem5
            // 
            this.menuItem5.Index = 7;
            this.menuItem5.Text = "Delete";
            this.menuItem5.Click += new System.EventHandler(this.menuItem5_Click);
            // 
            // menuItem6
            // 
            this.menuItem6.Index = 8;
            this.menuItem6.Text = "-";
            // 
            // menuItem13
            // 
            this.menuItem13.Index = 9;
            this.menuItem13.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem14,
            this.menuItem15,
            this.menuItem16});
            this.menuItem13.Text = "DOS command";
            // 
            // menuItem14
            // 
            this.menuItem14.Index = 0;
            this.menuItem14.Text = "ABORT";
            this.menuItem14.Click += new System.EventHandler(this.menuItem14_Click);
            // 
            // menuItem15
            // 
            this.menuItem15.Index = 1;
            this.menuItem15.Text = "FORMAT";
            this.menuItem15.Click += new System.EventHandler(this.menuItem15_Click);
            // 
            // menuItem16
            // 
            this.menuItem16.Index = 2;
            this.menuItem16.Text = "MEM";
            this.menuItem16.Click += new System.EventHandler(this.menuItem16_Click);
            // 
            // menuItem19
            // 
            this.menuItem19.Index = 10;
            this.menuItem19.Text = "Set to Autorun";
            this.menuItem19.Click += new System.EventHandler(this.menuItem19_Click);
            // 
            // menuItem18
            // 
            this.menuItem18.Index = 11;
            this.menuItem18.Text = "-";
            // 
            // menuItem17
            // 
            this.menuItem17.Index = 12;
            this.menuItem17.Text = "Properities";
            this.menuItem17.Click += new System.EventHandler(this.menuItem17_Click);
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // FormAdam5510S
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(920, 672);
            this.Controls.Add(this.pnlAdam);
            this.Controls.Add(this.palBtn);
            this.Controls.Add(this.splLocal);
            this.Controls.Add(this.pnlLocal);
            this.Controls.Add(this.splCmd);
            this.Controls.Add(this.pnlCmd);
            this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormAdam5510S";
            this.Text = "ADAM-5510_4500 Series";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormAdam5510S_FormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.pnlCmd.ResumeLayout(false);
            this.pnlLocal.ResumeLayout(false);
            this.pnlLocal.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.staBarPnl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.staBarPnl2)).EndInit();
            this.palBtn.ResumeLayout(false);
            this.pnlAdam.ResumeLayout(false);
            this.pnlAdam.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.staBarPnl3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.staBarPnl4)).EndInit();
            this.ResumeLayout(false);

        }
	    #endregion

	    /// <summary>
	    /// The main entry point for the application.
	    /// </summary>
	    [STAThread]
	    static void Main() 
	    {
		    // The form runs on this STA thread, which the clipboard and common dialogs used by the
		    // handlers require.
		    Application.Run(new FormAdam5510S());
	    }

        /// <summary>
        /// Shows the drives folder in the local list, fills its status bar and enables timer1,
        /// whose first tick lists the remote root over the serial port.
        /// </summary>
        private void Form1_Load(object sender, System.EventArgs e)
        {
            DialogResult = DialogResult.None;

		    // Init shell
            shell.Initialize(this.Handle);

            // CSIDL_DRIVES is the shell's drives folder, so the local side opens at the drive
            // list.
            m_desktopPDIL = shell.IDList(Shell32.CSIDL.CSIDL_DRIVES);
            shell.SetImageList(listViewLocal.Handle);
            shell.SetListViewItems (ref listViewLocal, ref cbxLocal, m_desktopPDIL);
            cbxLocal.Enabled = true;

            RefreshStatusBar();

            timer1.Enabled = true;
			return;
        }

        private void FormAdam5510S_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            DialogResult = DialogResult.No;

            // The shell helper is released first; the worker threads and the port follow.
            shell.Terminate();

            m_bUpdate = false;
            // m_bUpdate is cleared first so PrinterFcn does not start a flush, then both threads
            // are aborted and joined before adamCom is closed and set to null, since ComRecvFcn
            // reads through that field.
            StopComRecvFcn();
            StopPrinterFcn();

            if (adamCom != null)
            {
                adamCom.CloseComPort();
                adamCom = null;
            }
            if (m_RecvList != null)
            {
                m_RecvList.Clear();
                m_RecvList = null;
            }
        }
        // This thread call back will be turned into RichTextbox Update and AppendText
        void RichTextAppend_ThreadUpdate(String strAppend)
        {
            // From a worker thread the method calls itself again through Invoke, which waits until
            // the UI thread has run it, and returns; AppendText therefore only runs on the thread
            // that owns rtbCmd.
            if (this.rtbCmd.InvokeRequired)
            {
                this.rtbCmd.Invoke(new RichTextAppendCallback(RichTextAppend_ThreadUpdate), new object [] {strAppend});
                return;
            }
            rtbCmd.AppendText(strAppend);
        }
        // This thread call back will be turned into RichTextbox return
        void RichTextReturn_ThreadUpdate()
        {
            if (this.rtbCmd.InvokeRequired)
            {
                this.rtbCmd.Invoke(new RichTextReturnCallback(RichTextReturn_ThreadUpdate));
                return;
            }
            // Blanks the last line when it has text, so the characters that follow overwrite it;
            // an empty last line is left as it is. Example: lines {"abc","XYZ"} become {"abc",""}.
            String [] cLines = rtbCmd.Lines;

            if (cLines != null && cLines.Length > 0 && cLines[cLines.Length-1].Length > 0)
            {
                // Drawing is frozen while all lines are rewritten and the caret is put back at the
                // end.
                LockWindowUpdate(rtbCmd.Handle.ToInt32());
                cLines[cLines.Length-1] = "";
                rtbCmd.Lines = cLines;
                rtbCmd.SelectionStart = rtbCmd.Text.Length;
                LockWindowUpdate(0);
            }
        }
        // This thread call back will be turned into RichTextbox set context menu
        void RichTextSetContextMenu_ThreadUpdate(Boolean bSet)
        {
            if (this.rtbCmd.InvokeRequired)
            {
                this.rtbCmd.Invoke(new RichTextSetContextMenuCallback(RichTextSetContextMenu_ThreadUpdate), new object [] {bSet});
                return;
            }
            // PrinterFcn removes the menu while output is streaming and puts it back once the
            // queue is empty.
            if (bSet)
            {
                rtbCmd.ContextMenu = contextMenu3;
            }
            else
            {
                rtbCmd.ContextMenu = null;
            }
        }
        // This thread call back will trim the RichTextbox when it exceeds the maximum lines
        void RichTextCheckMaxLines_ThreadUpdate()
        {
            if (this.rtbCmd.InvokeRequired)
            {
                this.rtbCmd.Invoke(new RichTextCheckMaxLinesCallback(RichTextCheckMaxLines_ThreadUpdate));
                return;
            }
            // Trims only when the line count exceeds m_lineMAX, 256 by default; the check runs
            // after each processed byte.
            if (rtbCmd.Lines!=null && rtbCmd.Lines.Length >m_lineMAX)
            {
                AchieveMaxLine ();
            }
        }
        // This thread call back will remove the last character of the RichTextbox
        void RichTextInsertBackSpace_ThreadUpdate()
        {
            if (this.rtbCmd.InvokeRequired)
            {
                this.rtbCmd.Invoke(new RichTextInsertBackSpaceCallback(RichTextInsertBackSpace_ThreadUpdate));
                return;
            }
            // InsertBackSpace removes the last character of rtbCmd; it is reached when a backspace
            // arrives and PrinterFcn holds no buffered text to remove it from.
            InsertBackSpace();
        }

        private void listViewLocal_DoubleClick(object sender, System.EventArgs e)
        {
            // The index of the first selected item goes to shell, which opens that item in the
            // local list; the status bar is then refreshed from shell's totals.
            shell.SetListViewItems(ref listViewLocal, ref cbxLocal, listViewLocal.SelectedItems [0].Index);
            RefreshStatusBar();            
        }

        // Refresh Total object and size
        private void RefreshStatusBar() 
		{
            // Both texts are prepared by shell for the folder it last listed.
            staBarPnl1.Text = shell.TotalObject;
            staBarPnl2.Text = shell.TotalSize;
            return;
		}

        private void cbxLocal_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // The combo index is passed to shell, which lists that entry of the local path
            // history.
            shell.SetListViewItemsByCombo(ref listViewLocal, ref cbxLocal, cbxLocal.SelectedIndex);
            RefreshStatusBar();
        }
        // Get mouse click on the coloum
        private void listViewLocal_ColumnClick(object sender, System.Windows.Forms.ColumnClickEventArgs e)
        {
            // Sorting is left entirely to shell for the clicked column.
            shell.SetListViewSort(ref listViewLocal, e.Column);
        }
        // Event handler for right button popup
        private void contextMenu1_Popup(object sender, System.EventArgs e)
        {
            // Shell builds the local context menu from the current list and path.
            shell.SetPopMenu(ref listViewLocal, ref cbxLocal);
        }

        private void toolBarLocal_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
        {
            // The button index follows toolBarLocal's order: 0 browses for a folder, 1 moves up
            // one level, 2 relists the path shown in cbxLocal.
            switch(toolBarLocal.Buttons.IndexOf(e.Button))
            {
            case 0:
                {   // Open specific path
                    // The local list changes only when the folder dialog returns OK; the dialog is
                    // disposed in both cases.
                    FolderBrowserDialog dlg = new FolderBrowserDialog();
                    if (dlg.ShowDialog() == DialogResult.OK)
                    {
                        shell.SetListViewItems(ref listViewLocal, ref cbxLocal, dlg.SelectedPath);
                        RefreshStatusBar();
                    }
                    dlg.Dispose();
                    dlg=null;
                        
                }
                break;
            case 1:
                {            
                    shell.SetListViewMoveUp( ref listViewLocal, ref cbxLocal );
                    RefreshStatusBar();
                }
                break;
            case 2:
                {	// Refresh the current directory
                    // Relists the text of the current combo entry, which picks up files changed on
                    // disk.
                    shell.SetListViewItems(ref listViewLocal, ref cbxLocal, cbxLocal.SelectedItem.ToString());
                    RefreshStatusBar();
                }
                break;
            }

            return;
        }

        private void toolBarAdam_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
        {
            int len;
            int i=0;
            Boolean   bPushed;
            String    strSel;

            // The button index follows toolBarAdam's order: 0 moves up, 1 relists, 2 configures or
            // simulates, 3 toggles terminal mode, 4 and 5 open dialogs that receive adamCom by
            // reference, and 6 starts the 5000 simulation.
            switch(toolBarAdam.Buttons.IndexOf(e.Button))
            {
            case 0:
                {   
                    rtbCmd.Focus();
                    strSel = cbxAdam.SelectedItem.ToString();
                    // Scans the current remote path from its end for the last backslash and keeps
                    // the text before it. Example: "\SUB\A" keeps "\SUB"; "\SUB" finds the
                    // backslash at index 0, so len becomes 1 and the result is "\". Without any
                    // backslash m_rootPath keeps its earlier value.
                    for (i=0; i<strSel.Length; i++)
                    {
                        if (strSel.Substring(strSel.Length-1-i, 1)=="\\")
                        {
                            len = strSel.Length-1-i;
                            if (len==0)
                                len = 1;
                            m_rootPath = strSel.Substring(0, len);
                            break;
                        }
                    }

                    // SetAdamPath runs the serial listing and fills shell's remote items; shell
                    // then shows them for the same path in listViewAdam and cbxAdam.
                    SetAdamPath(m_rootPath);
                    shell.SetRemoteListViewItems(ref listViewAdam, ref cbxAdam, m_rootPath);
                    cbxAdam.Enabled = true;

                    // The counts shown were parsed from the dir reply during SetAdamPath.
                    RefreshFTPStatusBar();
                    toolBarAdam.Focus();
                }
                break;
            case 1:
                {            
                    RefreshFTP();
                }
                break;
            case 2:
                {	                    
                    // Once terminal mode has been used, its threads are paused before the
                    // chooser's actions open the port on their own.
                    if (m_bInitial)
                    {
                        m_bPrint = false;
                        m_bRecv = false;
                    }
                    FormChoose5510_4500 frmChoose = new FormChoose5510_4500();
                    if (frmChoose.ShowDialog() == DialogResult.OK)
                    {
                        // The chooser decides between the 5510 I/O configuration and the 4500
                        // simulator.
                        if (frmChoose.m_bAdam5510)
                            ConfigADAM_5510S();
                        else
                            Simulation_4500S();
                    }
                    frmChoose.Dispose();
                    frmChoose=null;
                }                
                break;
            case 3:
                {	
                    // bPushed is the state before this click: false starts terminal mode and true
                    // ends it. On success the button flips; on failure it is left raised.
                    bPushed = e.Button.Pushed;
                    if (DOScmdBtn(bPushed))
                    {
                        e.Button.Pushed = !e.Button.Pushed;
                    }
                    else
                    {
                        e.Button.Pushed = false;
                    }

                    // While terminal mode is on, every other control that could open the port is
                    // disabled, and only button 3 stays live so the mode can be ended.
                    if (e.Button.Pushed == true)
                    {
                        btnTransfer.Enabled = false;
                        listViewAdam.Enabled = false;
                        cbxAdam.Enabled = false;
                        for (i=0; i<toolBarAdam.Buttons.Count; i++)
                        {
                            if (i!=3)
                            {
                                toolBarAdam.Buttons[i].Enabled = false;
                            }
                        }
                    }
                    else
                    {
                        btnTransfer.Enabled = true;
                        listViewAdam.Enabled = true;
                        cbxAdam.Enabled = true;
                        for (i=0; i<toolBarAdam.Buttons.Count; i++)
                        {
                            if (i!=3)
                            {
                                toolBarAdam.Buttons[i].Enabled = true;
                            }
                        }
                    }
                    // The terminal context menu is restored whichever way the toggle went.
                    rtbCmd.ContextMenu = contextMenu3;
                }
                break;                
            case 4:
                {	   
                    if (m_bInitial)
                    {
                        m_bPrint = false;
                        m_bRecv = false;
                    }
                    // The dialog receives the shared adamCom and rtbCmd by reference, plus the
                    // free space and port number; the listing is read again after it closes.
                    FormAdamTCPConf frmAdamTCPConf = new FormAdamTCPConf(ref adamCom, ref rtbCmd, m_AdamFreeSize, m_Port);
                    frmAdamTCPConf.ShowDialog();
                    
                    frmAdamTCPConf.Dispose();
                    this.Update();
                    this.Update();
                    // The remote listing is reread after the dialog closes.
                    RefreshFTP();
                
                }
                break;
            case 5:
                {	                    
                    if (m_bInitial)
                    {
                        m_bPrint = false;
                        m_bRecv = false;
                    }
                    // Same pattern as the previous case: pause the threads, hand adamCom and
                    // rtbCmd to the dialog by reference, then repaint.
                    FormAdamGhost frmMdlConf = new FormAdamGhost(ref adamCom, ref rtbCmd, m_AdamFreeSize, m_Port);
                    frmMdlConf.ShowDialog();

                    frmMdlConf.Dispose();
                    this.Update();
                }
                break;
            case 6:
                {
                    if (m_bInitial)
                    {
                        m_bPrint = false;
                        m_bRecv = false;
                    }

                    // Simulation_5000 does its own confirmation, upload and messages.
                    Simulation_5000();
                    return;
                }                
            }
        }

        // refresh FTP status bar
        private void RefreshFTPStatusBar() 
		{
            String strObj, strSize;

			// The object text is plural only above 1, so 0 and 1 both read "object".
			strObj = m_iListTotal.ToString() + " object";

			if(m_iListTotal > 1)
				strObj += "s";

            // Unit by size: under 2 gives "byte", under 1024 "bytes", under 1048576 KB with one
            // decimal, otherwise MB. Example: 1536 gives "1.5 KB" and 3145728 gives "3.0 MB".
            if( m_lSize < 2 )
                strSize = m_lSize.ToString() + " byte";
			else if (m_lSize < 1024)
                strSize = m_lSize.ToString() + " bytes";
			else if(m_lSize < 1048576)
                strSize = ((double)m_lSize/1024.0).ToString("0.0") + " KB";
			else 
                strSize=((double)(m_lSize/1024.0)/1024.0).ToString("0.0") + " MB";

            staBarPnl3.Text = strObj;
            // Free space is shown as the text taken from the listing, with its commas kept.
            staBarPnl4.Text = strSize + " (" + m_strAdamFreeSize + " bytes free)";

			return;
		}
        /// <summary>
        /// Starts terminal mode when i_bStart is false and ends it when it is true, returning false
        /// only if the port cannot be opened or something throws. Starting closes any old
        /// connection, creates a new queue and AdamCom, sets 57600 baud 8N1, sends a lone carriage
        /// return and starts the receive and printer threads. Ending clears the flags, stops both
        /// threads, closes the port, drops the queue and restores the idle colours.
        /// </summary>
        private Boolean DOScmdBtn (Boolean i_bStart)
        {
            Boolean bSucceed = true;
            try
            {
                if (i_bStart == false)
                {
                    if (adamCom != null)
                    {
                        adamCom.CloseComPort();
                        adamCom = null;
                    }
                    m_bTrdStart = true;

                    rtbCmd.Focus();

                    // initialize receive array 
                    m_RecvList = ArrayList.Synchronized(new ArrayList());

                    // A fresh connection is made even when one exists, so settings left by other
                    // paths do not carry over.
                    adamCom = new AdamCom(m_Port);

                    if( adamCom.OpenComPort() == true)
                    {
                        if (m_bInitial == false)
                        {
                            m_bRecv = false;
                            m_bPrint = false;
                        }

                        // The same 57600 baud 8N1 settings are used by every path that opens the
                        // port.
                        adamCom.SetComPortState(Baudrate.baud_57600, Databits.eightDataBits, 	Parity.noParity, Stopbits.oneStopBit);
                        adamCom.SetComPortTimeout(200, 5, 0, 5, 0);

                        rtbCmd.BackColor = Color.Black;
                        rtbCmd.ForeColor = Color.Silver;

                        // The pause flags are raised before the threads start so they begin
                        // reading and printing at once.
                        m_bRecv = true;
                        m_bPrint = true;

                        // SEND "\r" 
                        adamCom.Send("\r");
                    
                        // Start Recv.
                        StartComRecvFcn();

                        // Start printer Thread.
                        StartPrinterFcn();
                        // Key forwarding becomes possible from here on.
                        m_Sent = true;

                        if (m_bInitial == false)
                        {
                            m_bInitial = true;
                        }
                    }
                    else
                    {
                        MessageBox.Show("Open COM"+m_Port.ToString()+" failed!","Error",MessageBoxButtons.OK,MessageBoxIcon.Hand,MessageBoxDefaultButton.Button1);
                        bSucceed = false;
                    }
                }
                else
                {
                    // The flags are cleared first, then both threads are aborted and joined, and
                    // only then is the port closed, so no thread is left reading adamCom once it
                    // is null.
                    m_bTrdStart = false;
                    m_bRecv = false;
                    m_bPrint = false;

                    // Stop and destroy printer thread
                    StopPrinterFcn();

                    // Stop and destroy receive thread
                    StopComRecvFcn();

                    m_Sent = false;
                    if (adamCom != null)
                    {
                        adamCom.CloseComPort();
                        adamCom = null;
                    }
                    // The queue is dropped so PrinterFcn and rtbCmd_MouseUp see terminal mode as
                    // off.
                    if (m_RecvList != null)
                    {
                        m_RecvList.Clear();
                        m_RecvList = null;
                    }
                    // White with green text marks the idle pane; black with silver text marks
                    // terminal mode.
                    rtbCmd.BackColor = Color.White;
                    rtbCmd.ForeColor = Color.Green;
                }
            }
            catch
            {
                bSucceed = false;
            }
            return (bSucceed);
        }
        /// <summary>
        /// Sends the lines "d:", "cd\" and "dir", each ended by a carriage return, as one 11-byte
        /// write while both terminal threads are stopped, then restarts the threads so the reply is
        /// shown in the terminal.
        /// </summary>
        private void SendInitialCmd ()
        {
            byte [] szTemp = new byte[11];

            StopPrinterFcn();
            // Stop and destroy receive thread
            StopComRecvFcn();

            // Both threads have been aborted and joined by this point, so no other code reads or
            // writes adamCom during the write.
            System.Threading.Thread.Sleep(1);

            szTemp[0] = Convert.ToByte('d');
            szTemp[1] = Convert.ToByte(':');
            szTemp[2] = Convert.ToByte('\r');
            szTemp[3] = Convert.ToByte('c');
            szTemp[4] = Convert.ToByte('d');
            szTemp[5] = Convert.ToByte('\\');
            szTemp[6] = Convert.ToByte('\r');
            szTemp[7] = Convert.ToByte('d');
            szTemp[8] = Convert.ToByte('i');
            szTemp[9] = Convert.ToByte('r');
            szTemp[10] = Convert.ToByte('\r');

            // All 11 bytes go out in one Send call rather than through SendAdamCommand's per-byte
            // echo check.
            adamCom.Send(11, szTemp);
            System.Threading.Thread.Sleep(1);

            StartComRecvFcn();
            StartPrinterFcn();

            return;
        }
        
        /// <summary>
        /// Printer thread body. Each pass takes the head byte of m_RecvList, applies it to
        /// m_strBuffer, appends the buffer to rtbCmd when it grows past a length that depends on
        /// the backlog, and only then removes the head. Empty passes sleep; when the receiver has
        /// reported silence through m_bUpdate, leftover text is flushed and the context menu is
        /// returned.
        /// </summary>
        private void PrinterFcn() 
        {
            int cnt=0;
            byte [] byBuffer=new byte[1];

            String strChar;
            m_strBuffer = "";
            int iCnt = 0;
            // Flush threshold, recomputed from the queue length after every byte.
            int iMinus = 50;	// default
            Boolean bUpdate=true;
            int iCountUpdate=0;
            
            try 
			{
				while(m_bTPrinter)
				{
                    // While paused, or while the queue is null, the thread only sleeps 20 ms per
                    // pass.
                    if (m_bPrint)
                    {
                        if (m_RecvList != null)
                        {

                            if (m_RecvList.Count > 0)
                            {	// display string
                                // The context menu is removed while bytes are still arriving.
                                RichTextSetContextMenu_ThreadUpdate(false);
                                // The queue holds boxed bytes; a null entry leaves the previous
                                // byte in byBuffer.
                                if (m_RecvList[0] != null)
                                    byBuffer[0] = (byte) m_RecvList [0];
                                strChar = System.Text.Encoding.ASCII.GetString(byBuffer);
                                
                                // A backspace removes the last buffered character; with an empty
                                // buffer the character is removed from rtbCmd itself.
                                if (strChar == "\b")
                                {	// BACK SPACE
                                    if (m_strBuffer.Length > 0)
                                    {
                                        if (m_strBuffer.Substring(m_strBuffer.Length-1)!="\n" ||
                                            m_strBuffer.Substring(m_strBuffer.Length-1)!="\r" ||
                                            m_strBuffer.Substring(m_strBuffer.Length-1)!="\x07")
                                        {
                                            m_strBuffer = m_strBuffer.Substring(0, m_strBuffer.Length-1);
                                        }
                                    }
                                    else
                                    {
                                        RichTextInsertBackSpace_ThreadUpdate();
                                    }
                                }
                                else if (strChar=="\r")
                                {	// cr 
                                    // A carriage return is not stored; cnt counts it so the next
                                    // printable character knows the line was sent back to its
                                    // start.
                                    cnt ++;
                                }
                                else if ( strChar == "\n")
                                {
                                    // A newline is kept and cancels any pending carriage return,
                                    // so the common "\r\n" pair just ends the line.
                                    m_strBuffer += strChar;
                                    cnt = 0;
                                }
                                else if ( strChar != "\x07")
                                {
                                    // Reached for any other character except the bell 0x07, which
                                    // is dropped. After carriage returns with no newline, the
                                    // current line is overwritten: text after the last newline in
                                    // the buffer is cut, or, if the buffer has no newline, the
                                    // last line of rtbCmd is blanked. Example: buffer "ab\ncd",
                                    // then "\r", then "x" gives "ab\nx".
                                    if (cnt > 0)
                                    {
                                        // take a break
                                        if (++iCountUpdate>10)
                                        {
                                            // On every eleventh such overwrite the buffer is
                                            // appended to rtbCmd first, so the cut below then
                                            // finds an empty buffer and blanks the screen line
                                            // instead.
                                            iCountUpdate = 0;
                                            UpdateRichTextBox(m_strBuffer);
                                            System.Threading.Thread.Sleep(1);
                                            m_strBuffer = "";
                                        }
                                        if (m_strBuffer.Length > 0)
                                        {
                                            if (m_strBuffer.IndexOf("\n") != -1)
                                            {
                                                m_strBuffer = m_strBuffer.Substring (0, (m_strBuffer.LastIndexOf("\n")+1));
                                            }
                                            else
                                            {
                                                m_strBuffer = "";
                                                RichTextReturnUpdate();
                                            }
                                        }
                                        else
                                        {
                                            RichTextReturnUpdate();
                                        }
                                        cnt = 0;
                                        m_strBuffer += strChar;
                                    }
                                    else
                                    {
                                        m_strBuffer += strChar;
                                    }
                                }
                                // Flush threshold from the backlog, where Count still includes the
                                // current byte: more than 10 queued gives Count/10 capped at 100,
                                // 6 to 10 gives 3, else 1. Example: 450 queued gives 45, so text
                                // is appended once the buffer holds 46 characters; with 1 queued
                                // it is appended at 2 characters.
                                if (m_RecvList.Count > 10)
                                    iMinus = m_RecvList.Count/10;
                                else if (m_RecvList.Count > 5)
                                    iMinus = 3;
                                else
                                    iMinus = 1;


                                if (iMinus > 100)
                                    iMinus = 100;
                                if (m_strBuffer.Length > iMinus)
                                {
                                    bUpdate = true;
                                }
                                else
                                {
                                    bUpdate = false;
                                }
                                if (bUpdate)
                                {
                                    UpdateRichTextBox(m_strBuffer);
                                    System.Threading.Thread.Sleep(1);
                                    m_strBuffer = "";
                                }
                            
                                // Remove Head
                                if (m_RecvList!=null && m_RecvList.Count > 0)
                                    m_RecvList.RemoveAt(0);

                                RichTextCheckMaxLines_ThreadUpdate();

                                // About every 258 processed bytes the thread sleeps 1 ms, so a
                                // long burst does not hold the CPU.
                                if (iCnt++ > 256)
                                {
                                    iCnt = 0;
                                    System.Threading.Thread.Sleep(1);
                                }
                            }	// if (m_RecvList.Count > 0)
                            else
                            {
                                // Queue empty: if the receiver has signalled silence, leftover
                                // text is appended and the menu restored. m_bUpdate is cleared
                                // only after a non-empty flush, and each pass on this path sleeps
                                // 50 ms instead of 1.
                                if (m_bUpdate)
                                {
                                    if (m_RecvList!=null)
                                    {
                                        if (m_RecvList.Count == 0)
                                        {
                                            if (m_strBuffer != "")
                                            {
                                                UpdateRichTextBox(m_strBuffer);
                                                m_strBuffer = "";
                                                m_bUpdate = false;
                                            }

                                            RichTextSetContextMenu_ThreadUpdate(true);
                                        }
                                        else
                                        {
                                            RichTextSetContextMenu_ThreadUpdate(false);
                                        }
                                    }
                                    System.Threading.Thread.Sleep(50);
                                }
                                else
                                {
                                    System.Threading.Thread.Sleep(1);
                                }
                            }
                        }
                        else
                        {
                            // Queue not yet created: wait 20 ms and look again.
                            System.Threading.Thread.Sleep(20);
                        }
                    }	// if (m_bPrint)
                    else
                    {
                        System.Threading.Thread.Sleep(20);
                    }
				}
			} 
			catch (System.Threading.ThreadAbortException threadAbortedException) { threadAbortedException.ToString(); m_bTPrinter = false; }
			catch (Exception ex) { ex.ToString(); m_bTPrinter = false; }
            return ;

        }

        /// <summary>
        /// Passes text to the UI thread through m_szMsgBuffer and a blocking Invoke. Because Invoke
        /// waits for rtbCmdStatus_ThreadUpdate to finish, the field is read before this caller can
        /// overwrite it. Called from the UI thread, Invoke runs the update directly.
        /// </summary>
        public void UpdateRichTextBox (String i_str)
        {
            m_szMsgBuffer = i_str;
            rtbCmd.Invoke(new EventHandler(rtbCmdStatus_ThreadUpdate));
            return;
        }
        // This thread call back will be updated to the RichTxtBox text
        public void rtbCmdStatus_ThreadUpdate(object sender, EventArgs e)
        {
            try
            {
                // Any exception from AppendText is discarded.
                rtbCmd.AppendText(m_szMsgBuffer);
            }
            catch
            {
            }
        }
        public void UpdateTextBox (int i_cnt)
        {
            return;
        }
        public void txtBox1Status_ThreadUpdate(object sender, EventArgs e)
        {
            return ;
        }

        /// <summary>
        /// Removes two characters from the end when i_cntBackSpace is 2, otherwise one, but only if
        /// the string is longer than that count. Example: "abc" with 2 becomes "a"; "ab" with 2
        /// stays "ab".
        /// </summary>
        private void InsertTestRamBack (ref String i_strBuffer, int i_cntBackSpace)
        {
            String strLines = i_strBuffer;
            if (i_cntBackSpace == 2)
            {
                if (strLines.Length > 2)
                {
                    i_strBuffer = strLines.Substring(0, strLines.Length-2);              // Remove two characters behind
                }
            }
            else
            {
                if (strLines.Length > 1)
                {
                    i_strBuffer = strLines.Substring(0, strLines.Length-1);              // Remove one charcteer behind
                }
            }
        }

        /// <summary>
        /// Rewrites the whole text without its last character while drawing is frozen, then puts
        /// the caret back at the end. An empty box is left unchanged.
        /// </summary>
        private void InsertBackSpace ()
        {
            LockWindowUpdate (rtbCmd.Handle.ToInt32());
            String str = rtbCmd.Text;
            if (str.Length > 0)
                rtbCmd.Text = str.Substring (0, rtbCmd.Text.Length-1);
            rtbCmd.SelectionStart = rtbCmd.Text.Length;
            LockWindowUpdate (0);
        }
        private void AchieveMaxLine ()
        {
            int lenArray = rtbCmd.Lines.Length;
            int half = lenArray/2;

            String [] arrAll = new String [lenArray];
            String [] arrHalf = new String[half];

            arrAll = rtbCmd.Lines;

            for (int i=0; i<half; i++)
            {
                arrHalf[i] = arrAll [i+half];
            }
            rtbCmd.Lines = arrHalf;
            rtbCmd.SelectionStart = rtbCmd.Text.Length;
        }

        /// <summary>
        /// Receive thread body. While m_bRecv is set it reads one byte at a time from adamCom and
        /// adds it to m_RecvList. After more than three empty reads in a row it sets m_bUpdate so
        /// the printer flushes. About every 258 stored bytes it sleeps Count/10 ms, so a growing
        /// backlog slows the reader; 600 queued bytes give a 60 ms pause.
        /// </summary>
        private void ComRecvFcn() 
        {
			int cntRecv=0;
            byte [] byBuffer=new byte[1];
			byte byBufferTem;
			int iCount=0;
            m_bUpdate = false;

            try
            {
                while(m_bTComRecv)
                {
                    if (m_bRecv)
                    {
                        // A result other than 1 counts as an empty poll, which also ends the
                        // current run of received bytes.
                        if( adamCom.Recv(1, ref byBuffer) == 1)
                        {
                            iCount = 0;
                            byBufferTem = byBuffer[0];
                            System.Text.ASCIIEncoding.ASCII.GetString (byBuffer);
                            if (m_RecvList != null)
                            {
                                m_RecvList.Add(byBufferTem);

                                if (cntRecv++ > 256)
                                {
                                    cntRecv = 0;
                                    // The pause grows with the queue length; with fewer than 10
                                    // queued bytes it is 0 ms.
                                    System.Threading.Thread.Sleep(m_RecvList.Count/10);
                                }
                            }
                        }
                        else
                        {

                            // iCount is reset by every received byte, so only consecutive empty
                            // reads of about 50 ms each count toward the silence signal.
                            iCount ++;
                            if (iCount > 3)
                                m_bUpdate = true;
                            System.Threading.Thread.Sleep(50);
                        }
                    }
                    else
                    {
                        System.Threading.Thread.Sleep(50);
                    }
				}
			} 
			catch (System.Threading.ThreadAbortException threadAbortedException) { threadAbortedException.ToString(); m_bTComRecv = false; }
			catch (Exception ex) { ex.ToString(); m_bTComRecv = false; }

            return ; 
        }

        /// <summary>
        /// Runs for every key and marks the event handled. While terminal mode is on it keeps
        /// rtbCmd read-only, sends the sequences for the arrow keys and F1 to F4, and keeps
        /// m_CmdNumber, the typed line length; ordinary characters are sent by rtbCmd_KeyPress.
        /// </summary>
        private void rtbCmd_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            m_bCmdType = true;
            e.Handled = true;
            if (m_bTrdStart == true)
            {
                // The box stays read-only so keys never edit its text; output only arrives through
                // the printer thread.
                rtbCmd.ReadOnly = true;

                if (adamCom == null)
                    return;

			    if (m_Sent == true)
			    {
                    // m_Sent is cleared for the duration of this key and set again at the end; a
                    // key that arrives while it is clear skips the switch.
                    m_Sent = false;

				    switch(e.KeyCode)
				    {
				    case Keys.Left:
				    case Keys.Up:
				    case Keys.Right:
				    case Keys.Down:
				    case Keys.F1:
				    case Keys.F2:
				    case Keys.F3:
				    case Keys.F4:
					    // send cursor and function key sequences
					    SendSpecialKey(e.KeyCode);
					    break;
				    // Backspace lowers the count but never below 0.
				    case Keys.Back:
                        if (m_CmdNumber>0)
                        {
                            m_CmdNumber--;
                        }
                        e.Handled = true;
                        break;
				    // Return starts a new line of 0 characters.
				    case Keys.Return:
                        m_CmdNumber = 0;
                        e.Handled = true;
                        break;
				    default:
                        // The count stops at 75. Example: after 75 typed characters the next key
                        // sets m_bCmdType to false, so rtbCmd_KeyPress drops it; Backspace or
                        // Return sets it true again.
                        if (m_CmdNumber+1 < 76)
                        {
                            m_CmdNumber ++;
                            m_bCmdType = true;
                        }
                        else
                        {
                            m_bCmdType = false;
                        }
					    break;
				    }
                    m_Sent = true;
				}
			}
            return;
        }

        /// <summary>
        /// Maps the four arrow keys and F1 to F4 to fixed three-byte sequences that start with 0x1b
        /// and sends them in one write. rtbCmd_KeyDown calls it only for these eight keys; for any
        /// other key the array would stay all zero.
        /// </summary>
        private void SendSpecialKey (System.Windows.Forms.Keys i_key)
        {
            byte [] bySend = new byte[3];
            switch(i_key)
            {
            case System.Windows.Forms.Keys.Up:
                bySend[0] = 0x1b;
                bySend[1] = 0x5b;
                bySend[2] = 0x41;
                break;
            case System.Windows.Forms.Keys.Down:
                bySend[0] = 0x1b;
                bySend[1] = 0x5b;
                bySend[2] = 0x42;
                break;
            case System.Windows.Forms.Keys.Right:
                bySend[0] = 0x1b;
                bySend[1] = 0x5b;
                bySend[2] = 0x43;
                break;
            case System.Windows.Forms.Keys.Left:
                bySend[0] = 0x1b;
                bySend[1] = 0x5b;
                bySend[2] = 0x44;
                break;
            case System.Windows.Forms.Keys.F1:
                bySend[0] = 0x1b;
                bySend[1] = 0x4f;
                bySend[2] = 0x50;
                break;
            case System.Windows.Forms.Keys.F2:
                bySend[0] = 0x1b;
                bySend[1] = 0x4f;
                bySend[2] = 0x51;
                break;
            case System.Windows.Forms.Keys.F3:
                bySend[0] = 0x1b;
                bySend[1] = 0x4f;
                bySend[2] = 0x52;
                break;
            case System.Windows.Forms.Keys.F4:
                bySend[0] = 0x1b;
                bySend[1] = 0x4f;
                bySend[2] = 0x53;
                break;
            }
            adamCom.Send (3, bySend);
        }

        /// <summary>
        /// Sends the typed character as one byte while terminal mode is on and the line cap has not
        /// been reached. A character above 255 makes Convert.ToByte throw, and the catch shows that
        /// message.
        /// </summary>
        private void rtbCmd_KeyPress (object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
		try
		{
			if (m_bCmdType && m_bTrdStart)
			{
                e.Handled = true;
				byte[] bySend=new byte[1];
                if (adamCom == null)
                    return;

			    if (m_Sent== true)
			    {
                    m_Sent = false;
                    // Each send runs under m_mut, and the Wait is matched by ReleaseMutex in
                    // finally even if Send throws.
                    m_mut.WaitOne();
                    try
                    {

                        System.Threading.Thread.Sleep(1);
                        // The character is sent as its single-byte code, and the short sleeps
                        // surround the write.
                        bySend[0] = Convert.ToByte (e.KeyChar);
                        adamCom.Send(1, bySend);
                        System.Threading.Thread.Sleep(1);
                    }
                    finally
                    {
                        m_mut.ReleaseMutex();
                    }

                    m_Sent = true;
			    }
			}
		}
		catch(Exception exc)
		{
			MessageBox.Show(exc.Message);
		}

            return ;
        }

        /// <summary>
        /// Lists remote folder i_Path. It clears shell's remote list, reopens the port and runs
        /// four steps, each only if the previous one succeeded: a lone carriage return, "d:", "cd"
        /// plus the path, and "dir". Replies are echoed into rtbCmd; the dir reply is also gathered
        /// in strTemp and passed to ParseAdamDir, which refills the remote items and the size
        /// fields. The port is closed at the end.
        /// </summary>
        private void SetAdamPath (String i_Path)
        {
            rtbCmd.Focus();
            shell.ClearRemoteList();

            byte[]  byBuffer=new byte[1024];
            string  strSend;
            string strRecv="";
			bool	bSucceed=false;
            int  cnt=0;
            string strTemp ="";
            // Number of read rounds each of the later steps allows.
            int iTime = 10;	// receive rounds
            int iIndex=0;

            // The wait cursor is reset only in the branch where the port opened.
            Cursor.Current = Cursors.WaitCursor;

            if (adamCom != null)
            {
                adamCom.CloseComPort();
                adamCom = null;
            }

            adamCom = new AdamCom(m_Port);

            if( adamCom.OpenComPort() == true)
			{
				// set com port state for 5000 module
				adamCom.SetComPortState(Baudrate.baud_57600, Databits.eightDataBits,	Parity.noParity, Stopbits.oneStopBit);

				// send break command
                strSend="\r";

				if (SendAdamCommand(strSend))
				{
                    bSucceed = true;
                    System.Threading.Thread.Sleep(10);
                    cnt = 0;
                    // After the echo, data still arriving is drained; more than 50 reads that
                    // return data make the step fail with the INIT-mode message.
                    while (adamCom.Recv(out strRecv)>0)
                    {
                        System.Threading.Thread.Sleep(1);
                        cnt ++;
                        if (cnt > 50)
                        {
                            bSucceed = false;
                            break;
                        }
                    }
                    if (bSucceed==false)
                    {
                        bSucceed = false;
                        MessageBox.Show("Unable to send command!\n\nPlease make sure the ADAM-5510 is in INIT mode\n\nand no program is running" , "Information", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                    }
                    
				}
                else
                {
                    bSucceed = false;
                    MessageBox.Show("Unable to send command!\n\nPlease make sure the ADAM-5510 is in INIT mode\n\nand no program is running" , "Information", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                }

                if (bSucceed==true)
                {
				    // Selects drive D before the cd and dir steps.
				    strSend = "d:\r";
				    if (SendAdamCommand(strSend))
				    {
                        System.Threading.Thread.Sleep(10);
                        bSucceed = false;
                        cnt = 0;
                        // Each round drains every pending 1024-byte read into rtbCmd. A round
                        // whose last chunk shows a drive prompt, "D:\" or "C:\", and whose next
                        // read is empty ends the step successfully; 10 rounds without that make it
                        // fail.
                        while (cnt < iTime)
                        {
                            while (adamCom.Recv(1024, ref byBuffer)>0)
                            {
                                strRecv = System.Text.ASCIIEncoding.ASCII.GetString(byBuffer);
                                // A "\r\n\r\n" pair is shortened to one line break by removing its
                                // first two characters.
                                iIndex = strRecv.IndexOf("\r\n\r\n");
                                if (iIndex != -1)
                                {
                                    strRecv = strRecv.Remove (iIndex, 2);
                                }
                                rtbCmd.AppendText(strRecv);
                                // A fresh zeroed buffer each time keeps bytes of a longer earlier
                                // chunk out of a shorter one; the unused zero bytes become '\0'
                                // characters, which ParseAdamDir skips.
                                byBuffer = null;
                                byBuffer=new byte[1024];
                                System.Threading.Thread.Sleep(5);
                            }

                            if (strRecv.IndexOf("D:\\") != -1 ||
                                strRecv.IndexOf("C:\\") != -1 )
                            {
                                if (adamCom.Recv(1024, ref byBuffer)>0)
                                {
                                    strRecv = System.Text.ASCIIEncoding.ASCII.GetString(byBuffer);
                                    rtbCmd.AppendText(strRecv);
                                    byBuffer = null;
                                    byBuffer=new byte[1024];
                                    System.Threading.Thread.Sleep(5);
                                }
                                else
                                {
                                    bSucceed = true;
                                    break;
                                }
                            }
                            System.Threading.Thread.Sleep(5);
                            cnt ++;
                        }
                    }
                    else
                    {
                        bSucceed = false;
                        MessageBox.Show("Unable to send command!\n\nPlease make sure the ADAM-5510 is in INIT mode\n\nand no program is running" , "Information", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                    }

                    if (bSucceed==true)
                    {
				        // No space is put after cd because the path begins with a backslash:
				        // "\SUB" gives "cd\SUB".
				        strSend = "cd" + i_Path + "\r";
				        if (SendAdamCommand(strSend))
				        {
                            System.Threading.Thread.Sleep(10);
                            bSucceed = false;
                            cnt = 0;
                            while (cnt < iTime)
                            {
                                while (adamCom.Recv(1024, ref byBuffer)>0)
                                {
                                    strRecv = System.Text.ASCIIEncoding.ASCII.GetString(byBuffer);
                                    iIndex = strRecv.IndexOf("\r\n\r\n");
                                    if (iIndex != -1)
                                    {
                                        strRecv = strRecv.Remove (iIndex, 2);
                                    }
                                    rtbCmd.AppendText(strRecv);
                                    rtbCmd.SelectionStart = rtbCmd.Text.Length;
                                    byBuffer = null;
                                    byBuffer=new byte[1024];
                                    System.Threading.Thread.Sleep(5);
                                }

                                if (strRecv.IndexOf("D:\\") != -1 ||
                                    strRecv.IndexOf("C:\\") != -1 )
                                {
                                    if (adamCom.Recv(1024, ref byBuffer)>0)
                                    {
                                        strRecv = System.Text.ASCIIEncoding.ASCII.GetString(byBuffer);
                                        rtbCmd.AppendText(strRecv);
                                        rtbCmd.SelectionStart = rtbCmd.Text.Length;
                                        byBuffer = null;
                                        byBuffer=new byte[1024];
                                        System.Threading.Thread.Sleep(5);
                                    }
                                    else
                                    {
                                        bSucceed = true;
                                        break;
                                    }
                                }
                                System.Threading.Thread.Sleep(5);
                                cnt ++;
                            }
                        }
                        else
                        {
                            bSucceed = false;
                            MessageBox.Show("Unable to send command 'cd'!\n\nPlease make sure the ADAM-5510 is in INIT mode\n\nand no program is running" , "Information", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                        }
                    }

                    // Unlike the earlier steps, dir counts as successful once sent. The loop ends
                    // after 10 rounds or, from the third round on, at a prompt followed by an
                    // empty read; the blank-line trim applies only when the pair starts a chunk.
                    if (bSucceed==true)
                    {
				        strSend = "dir\r";
				        if (SendAdamCommand(strSend))
				        {
                            System.Threading.Thread.Sleep(2);
                            bSucceed = true;
                            cnt = 0;
                            while (cnt < iTime)
                            {
                                while (adamCom.Recv(1024, ref byBuffer)>0)
                                {
                                    strRecv = System.Text.ASCIIEncoding.ASCII.GetString(byBuffer);
                                    iIndex = strRecv.IndexOf("\r\n\r\n");
                                    if (iIndex != -1 &&
                                        iIndex <1)
                                    {
                                        strRecv = strRecv.Remove (iIndex, 2);
                                    }
                                    rtbCmd.AppendText(strRecv);
                                    strTemp +=strRecv;
                                    byBuffer = null;
                                    byBuffer=new byte[1024];
                                    System.Threading.Thread.Sleep(10);
                                }
                                if (strRecv.IndexOf("D:\\") != -1 ||
                                    strRecv.IndexOf("C:\\") != -1 )
                                {
                                    // Earlier rounds ignore a prompt, so the echo of the command
                                    // line itself does not end the read.
                                    if (cnt > 1)
                                    {
                                        if (adamCom.Recv(1024, ref byBuffer)>0)
                                        {
                                            strRecv = System.Text.ASCIIEncoding.ASCII.GetString(byBuffer);
                                            rtbCmd.AppendText(strRecv);
                                            strTemp += strRecv;
                                            byBuffer = null;
                                            byBuffer=new byte[1024];
                                            System.Threading.Thread.Sleep(10);
                                        }
                                        else
                                        {
                                            break;
                                        }
                                    }
                                }
                                System.Threading.Thread.Sleep(10);
                                System.Threading.Thread.Sleep(1);
                                cnt ++;
                            }
                            // Everything gathered from the dir reply is parsed in one go after the
                            // loop.
                            ParseAdamDir (strTemp);

                        }
                        else
                        {
                            bSucceed = false;
                            MessageBox.Show("Unable to send command 'dir'!\n\nPlease make sure the ADAM-5510 is in INIT mode\n\nand no program is running" , "Information", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                        }
                    }
				    // Close com port
				    adamCom.CloseComPort();
                    adamCom = null;
                    Cursor.Current = Cursors.Default;
                }

			}	// if com port open
			else
			{
				// print error message
                bSucceed = false;
				MessageBox.Show("Unable to open COM port!" , "Information", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
			}
        }
        /// <summary>
        /// Splits the dir reply into lines at '\n', skipping '\r' and '\0', and reads each line by
        /// fixed columns. Lines of 43 or more characters that contain '-' are entries; such lines
        /// without '-' but with "bytes free" give the free space; a line of exactly 38 characters
        /// is the summary with the object count and total size. Entries other than ".", ".." and
        /// blank names are added to shell.
        /// </summary>
        private void ParseAdamDir (String szDir)
        {
	        int			cnt=0;
	        String		strHex, strWords="", strBuffer;
	        DateTime	tDateTime;
	        int			iMonth, iMonthDay, iYear, iHour, iMinute;
	        uint		uValue = 0;
            String      strAttr;
            String      strSize;
            String      strDate;
            String      strTime;
            String      strTemp;
            int         iSearch =0;

	        for (cnt=0;cnt<szDir.Length;cnt++)
	        {
		        // The reply is read one character at a time; only '\n' ends a line.
		        strHex = szDir.Substring(cnt, 1);
		        if (strHex !="\n" && strHex != "\r" && strHex != "\0")
		        {
			        strWords += strHex;
		        }
		        else if (strHex=="\n")
		        {
                    // 43 characters is the shortest line read as an entry; shorter lines, apart
                    // from the 38-character summary, are ignored.
                    if (strWords.Length >= 43)
                    {
                        if (strWords.IndexOf("-") != -1)
                        {
		                    strAttr = strWords.Substring (0, 8);	// name
		                    strAttr = strAttr.Trim();
		                    if (strAttr != "" &&
			                    strAttr != "." &&
			                    strAttr != "..")
		                    {
			                    // Here strSize receives the extension (columns 9 to 11), strDate
			                    // the type column (13 to 17) that holds "<DIR>" for folders, and
			                    // strTime the size (19 to 25).
			                    strSize = strWords.Substring (9, 3);	// extension
			                    strSize = strSize.Trim();
			                    strDate = strWords.Substring (13, 5);	// type
			                    strDate = strDate.Trim();
			                    strTime = strWords.Substring (19, 7);	// size
			                    strTime = strTime.Trim();
			                    // Commas are removed before parsing, so "1,234" becomes 1234; a
			                    // blank size column, as for folders, skips the parse.
			                    while (true)
			                    {	// trim ,
				                    iSearch = strTime.IndexOf(",");
				                    if (iSearch==-1)
					                    break;
				                    strTime = strTime.Remove (iSearch, 1);
			                    }
			                    if (strTime != "")
			                    {
				                    uValue = uint.Parse (strTime);
			                    }

			                    // The text after column 27 is read as month at 0 to 1, day at 3 to
			                    // 4 and year from up to four characters at 6, trimmed.
			                    strTemp = strWords.Substring (27).Trim();
			                    iMonth = int.Parse(strTemp.Substring (0, 2));
			                    iMonthDay = int.Parse(strTemp.Substring (3, 2));
			                    iYear = int.Parse(strTemp.Substring (6, 4).Trim ());
			                    // Only the last two digits of the year count: values below 70 go
			                    // to the 2000s, the rest to the 1900s.
			                    if (iYear % 100 < 70)
			                    {
				                    iYear = iYear %100 +2000; 
			                    }
			                    else
			                    {
				                    iYear = iYear %100 +1900;
			                    }
			                    if (iYear > 2800)
			                    {
				                    iYear = 2800;
			                    }
			                    // The hour is the two characters before the first ':' and the
			                    // minute the two after it. A final "p" adds 12 to hours below 12,
			                    // so "10:22p" gives 22; any other final character leaves the hour.
			                    iHour = int.Parse(strTemp.Substring (strTemp.IndexOf(":")-2, 2));
			                    if (strTemp.Substring (strTemp.Length-1, 1) == "p")
			                    {
				                    if (iHour < 12)
				                    {
					                    iHour += 12;
				                    }
			                    }
			                    iMinute = int.Parse(strTemp.Substring (strTemp.IndexOf(":")+1, 2));
			                    int iSecond = 0;
			                    tDateTime = new DateTime (iYear, iMonth,
					                    iMonthDay, iHour,
					                    iMinute, iSecond);
			                    // Folders are added under their bare name with the flag true;
			                    // files below get "NAME.EXT", so "README" and "TXT" become
			                    // "README.TXT".
			                    if (strDate == "<DIR>")
			                    {
				                    shell.AddRemoteItems(strAttr, true, uValue,
										                    tDateTime.ToString(), 0);
			                    }
			                    else
			                    {
				                    strAttr = strAttr + "." + strSize;
				                    shell.AddRemoteItems(strAttr, false, uValue,
										                    tDateTime.ToString(), 0);
			                    }
		                    }

		                    }
                        else if (strWords.IndexOf("bytes free") != -1)
                        {
                            // strip off the words "bytes free"
                            strBuffer = strWords.Substring (0, strWords.IndexOf("bytes free")-1);

                            // trim front and end space
                            strBuffer = strBuffer.Trim();

                            // remove all " "
                            while (true)
                            {
                                // Takes the text before " bytes free", trims it and removes spaces
                                // for m_strAdamFreeSize, then removes commas for m_AdamFreeSize.
                                // Example: "  1,234,567 bytes free" gives "1,234,567" and 1234567.
                                iSearch = strBuffer.IndexOf(" ");
                                if (iSearch == -1)
                                {
                                    break;
                                }

                                strBuffer = strBuffer.Remove (iSearch, 1);
                            }
                            m_strAdamFreeSize = strBuffer;
                            // remove all ","
                            while (true)
                            {
                                iSearch = strBuffer.IndexOf(",");
                                if (iSearch == -1)
                                {
                                    break;
                                }

                                strBuffer = strBuffer.Remove (iSearch, 1);
                            }

                            // then get number value
                            m_AdamFreeSize = int.Parse(strBuffer);
                        }
                    }
                    else if (strWords.Length == 38)
                    {
		                    // The summary's count is in columns 0 to 8 and its size in 17 to 31
		                    // with commas removed; the status bar is refreshed at once.
		                    strDate = strWords.Substring (0, 9);	// object count
		                    strDate = strDate.Trim();
		                    strTemp = strWords.Substring (17, 15);	// total size
		                    strTemp = strTemp.Trim();
			                while (true)
			                {	// trim ,
				                iSearch = strTemp.IndexOf(",");
				                if (iSearch==-1)
					                break;
				                strTemp = strTemp.Remove (iSearch, 1);
			                }
		                    m_iListTotal = int.Parse(strDate);
		                    m_lSize = int.Parse(strTemp);
   			            RefreshFTPStatusBar();
                    }
		            // The line buffer is cleared after every '\n', whichever branch handled it.
		            strWords = "";
		        }	
	        }	// for
        }

        private void TESTlgt()
	    {
            return;
	    }

        /// <summary>
        /// Sorting is requested only when there are at least two entries.
        /// </summary>
        private void listViewAdam_ColumnClick(object sender, System.Windows.Forms.ColumnClickEventArgs e)
        {
            if (listViewAdam.Items.Count>1)
            {
                shell.SetRemoteListViewSort(ref listViewAdam, e.Column);
            }

        }

        /// <summary>
        /// An empty size column marks a folder: the combo path is extended by its name and listed.
        /// Otherwise, a name containing ".EXE" or ".BAT" in upper case starts terminal mode through
        /// DOScmdBtn with the state of toolbar button 3 (toolBarButton4), and the name plus a
        /// carriage return are sent to run it. Other files do nothing.
        /// </summary>
        private void listViewAdam_DoubleClick(object sender, System.EventArgs e)
        {
            String strTemp;
            if (listViewAdam.SelectedItems [0].SubItems[1].Text =="")
            {
                rtbCmd.Focus();
                strTemp = cbxAdam.SelectedItem.ToString();
                // Joins without doubling the separator: "\" plus "SUB" gives "\SUB", and "\SUB"
                // plus "X" gives "\SUB\X".
                if (strTemp.Substring (strTemp.Length-1, 1) != "\\")
                {
                    strTemp = cbxAdam.SelectedItem.ToString() + "\\" + listViewAdam.SelectedItems [0].SubItems[0].Text;
                }
                else
                {
                    strTemp = cbxAdam.SelectedItem.ToString() + listViewAdam.SelectedItems [0].SubItems[0].Text;
                }
                m_rootPath=strTemp;
                SetAdamPath(strTemp);
                shell.SetRemoteListViewItems (ref listViewAdam, ref cbxAdam, m_rootPath);
                cbxAdam.Enabled = true;

                RefreshFTPStatusBar();
                listViewAdam.Focus();
            }
            else
            {
                strTemp = listViewAdam.SelectedItems [0].SubItems[0].Text;
                if (strTemp.IndexOf(".EXE") != -1 ||
                    strTemp.IndexOf (".BAT") != -1)
                {
                    // btnTransfer is disabled before terminal mode starts; leaving terminal mode
                    // through button 3 enables it again.
                    btnTransfer.Enabled = false;

                    if (DOScmdBtn(toolBarButton4.Pushed))
                    {
                        if (toolBarButton4.Pushed != true)
                        {
                            toolBarButton4.Pushed = true;
                        }
                    }
                    else
                    {
                        toolBarButton4.Pushed = false;
                    }

                    // Same lockout as toolbar button 3: everything but button 3 is disabled while
                    // the program runs in the terminal.
                    if (toolBarButton4.Pushed == true)
                    {
                        listViewAdam.Enabled = false;
                        cbxAdam.Enabled = false;
                        for (int i=0; i<toolBarAdam.Buttons.Count; i++)
                        {
                            if (i!=3)
                            {
                                toolBarAdam.Buttons[i].Enabled = false;
                            }
                        }
                        // The program name and the carriage return go out as separate sends 10 ms
                        // apart.
                        adamCom.Send (strTemp);
                        System.Threading.Thread.Sleep(10);
                        adamCom.Send ("\r");
                        System.Threading.Thread.Sleep(10);
                    }
                }
            }
        }

        private void cbxAdam_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Relists only when the index differs from the last selection recorded by shell, so
            // choosing the entry already shown does not start another serial exchange.
            if (shell.RemoteLastComboSelect != cbxAdam.SelectedIndex)
            {
                rtbCmd.Focus();
                m_rootPath = cbxAdam.SelectedItem.ToString();
                SetAdamPath(m_rootPath);
                shell.SetRemoteListViewItems (ref listViewAdam, ref cbxAdam, m_rootPath);
                cbxAdam.Enabled = true;

                RefreshFTPStatusBar();
                cbxAdam.Focus();
            }
        }

        private void listViewAdam_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // The menu opens on a right click with no item or one item selected; the list does not
            // allow multiple selection.
            if(e.Button == System.Windows.Forms.MouseButtons.Right && listViewAdam.SelectedItems.Count==0)	
            {
                contextMenu2.Show( listViewAdam, new Point(e.X, e.Y) ); 
            }
            else if (e.Button == System.Windows.Forms.MouseButtons.Right && listViewAdam.SelectedItems.Count==1)
            {
                contextMenu2.Show( listViewAdam, new Point(e.X, e.Y) ); 
            }
            return;
        }

        private void contextMenu2_Popup(object sender, System.EventArgs e)
        {
            // One item selected: Make Directory off and Delete on, Rename and ADAM Copy only for
            // files, ADAM Paste off, and Set to Autorun only for names containing ".EXE" or
            // ".BAT". Nothing selected: Make Directory and ADAM Paste on, the rest off.
            if (listViewAdam.SelectedItems.Count==1)
            {
                menuItem2.Enabled = false;
                menuItem5.Enabled = true;
                if (listViewAdam.SelectedItems [0].SubItems[1].Text =="")
                {
                    menuItem4.Enabled = false;

                    menuItem20.Enabled = false;
                    menuItem21.Enabled = false;
                }
                else
                {
                    menuItem4.Enabled = true;

                    menuItem20.Enabled = true;
                    menuItem21.Enabled = false;
                }
                String str = listViewAdam.SelectedItems[0].SubItems[0].Text;
                if (str.IndexOf(".EXE") != -1 ||
                    str.IndexOf (".BAT") != -1)
                {
                    menuItem19.Enabled = true;
                }
                else
                {
                    menuItem19.Enabled = false;
                }
            }
            else if (listViewAdam.SelectedItems.Count==0)
            {
                menuItem2.Enabled = true;
                menuItem4.Enabled = false;
                menuItem5.Enabled = false;

                menuItem19.Enabled = false;
                menuItem20.Enabled = false;
                menuItem21.Enabled = true;
            }
        }

        private void rtbCmd_MouseUp (object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // When no terminal output is pending, because there is no queue or it is empty, a
            // click without a selection puts the caret at the end of the text.
            if (m_RecvList == null)
            {
                if (rtbCmd.Text != "" || rtbCmd.Text != null)
                {
                    if (rtbCmd.SelectionLength == 0)
                    {
                        rtbCmd.SelectionStart = rtbCmd.Text.Length;
                    }
                }
            }
            else if (m_RecvList.Count == 0)
            {
                if (rtbCmd.Text != "" || rtbCmd.Text != null)
                {
                    if (rtbCmd.SelectionLength == 0)
                    {
                        rtbCmd.SelectionStart = rtbCmd.Text.Length;
                    }
                }
            }
            return;
        }

        private void menuItem1_Click(object sender, System.EventArgs e)
        {
            RefreshFTP();
        }

        /// <summary>
        /// Creates a folder with "md"; the dialog limits the name to 8 characters. The listing is
        /// refreshed after half a second only if Sendcmd reports success, and the dialog is
        /// disposed only after OK.
        /// </summary>
        private void menuItem2_Click(object sender, System.EventArgs e)
        {
            FormRename frmRename = new FormRename();
            frmRename.Text = "New folder";
            frmRename.textBox1.MaxLength = 8;
            if (frmRename.ShowDialog() == DialogResult.OK)
            {
                this.Update();
	            if (Sendcmd("md "+frmRename.m_fileName+"\r", 50))
	            {
                    System.Threading.Thread.Sleep(500);
                    RefreshFTP();
                }
                frmRename.Dispose();
                frmRename = null;
            }
            this.Update();
            return;
        }
        /// <summary>
        /// Runs one command on a freshly opened port, echoing the reply into rtbCmd and collecting
        /// it in m_strCmdDirS. Pending input is drained, the command is typed with
        /// SendAdamCommand's echo check, and up to count rounds are read; success means a round
        /// ended at a drive prompt followed by an empty read. The port is closed before returning.
        /// </summary>
        private Boolean Sendcmd(String i_strCmd, int count)
	    {
            rtbCmd.Focus();
            byte[]  byBuffer=new byte[1024];
            string  strSend;
            string strRecv="";
			bool	bSucceed=false;
            int  cnt=0;
            m_strCmdDirS = "";
            Cursor.Current = Cursors.WaitCursor;

            if (adamCom != null)
            {
                adamCom.CloseComPort();
                adamCom = null;
            }

            adamCom = new AdamCom(m_Port);

            if( adamCom.OpenComPort() == true)
			{
				// set com port state for 5000 module
				adamCom.SetComPortState(Baudrate.baud_57600, Databits.eightDataBits,	Parity.noParity, Stopbits.oneStopBit);

				// set com port timeout parameters
				adamCom.SetComPortTimeout(80, 80, 0, 80, 0);
				strSend = i_strCmd;
                // Input already waiting is drained first so the rounds below start from this
                // command's own echo.
                while (adamCom.Recv(out strRecv)>0)
                {
                    System.Threading.Thread.Sleep(1);
                }

				if (SendAdamCommand(strSend))
				{
                    System.Threading.Thread.Sleep(50);
				    bSucceed = false;
                    // A command without '\r' is only typed, not run, so it counts as successful at
                    // once and reads just 10 rounds; menuItem19_Click builds one command line from
                    // several such calls.
                    if (strSend.IndexOf("\r")==-1)
                    {
                        bSucceed = true;
                        count = 10;
                    }
				    for (cnt=0; cnt<count; cnt++)
				    {
                        // For copy commands each round first drains up to 10 times until "copied"
                        // appears in the collected reply, allowing for a copy that takes longer
                        // than one drain.
                        if (strSend.IndexOf("copy")!=-1)
                        {
                            int iAbort = 0;
                            while (iAbort++ < 10)
                            {
                                while (adamCom.Recv(1024, ref byBuffer)>0)
                                {
                                    strRecv = System.Text.ASCIIEncoding.ASCII.GetString(byBuffer);
                                    rtbCmd.AppendText(strRecv);

                                    byBuffer = null;
                                    byBuffer=new byte[1024];
                                    m_strCmdDirS += strRecv;
                                    System.Threading.Thread.Sleep(50);
                                }
                                if (m_strCmdDirS.IndexOf("copied") != -1)
                                    break;
                            }
                        }
                        while (adamCom.Recv(1024, ref byBuffer)>0)
                        {
                            strRecv = System.Text.ASCIIEncoding.ASCII.GetString(byBuffer);
                            rtbCmd.AppendText(strRecv);

                            byBuffer = null;
                            byBuffer=new byte[1024];
                            m_strCmdDirS += strRecv;
                            System.Threading.Thread.Sleep(50);
                        }
                        if (strRecv.IndexOf("D:\\") != -1 ||
                            strRecv.IndexOf("C:\\") != -1 )
                        {
                            if (adamCom.Recv(1024, ref byBuffer)>0)
                            {
                                strRecv = System.Text.ASCIIEncoding.ASCII.GetString(byBuffer);
                                rtbCmd.AppendText(strRecv);
                                byBuffer = null;
                                byBuffer=new byte[1024];
                                // The read that follows a prompt is added to m_strCmdDirS,
                                // trimmed, only for commands that start with "dir/s".
                                if (strSend.Length >= 5 &&
                                    strSend.Substring (0, 5) == "dir/s")
                                {
                                    m_strCmdDirS += strRecv.Trim ();
                                }

                                System.Threading.Thread.Sleep(150);
                            }
                            else
                            {
                                bSucceed = true;
                                break;
                            }
                        }
                        System.Threading.Thread.Sleep(1);
                    }
				}
				else
				{
                    bSucceed = false;
					MessageBox.Show("Unable to send the command!" , "Information", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
				}
				
				// Close com port
				adamCom.CloseComPort();
				adamCom = null;
                Cursor.Current = Cursors.Default;
			}
			else
			{
				// print error message
                bSucceed = false;
				MessageBox.Show("Unable to open COM port!" , "Information", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
			}

            return bSucceed;
        }
        /// <summary>
        /// Relists the folder shown in cbxAdam, not m_rootPath, and copies that path into
        /// m_rootPath first.
        /// </summary>
        private void RefreshFTP()
        {
            rtbCmd.Focus();
            m_rootPath = cbxAdam.SelectedItem.ToString();
            SetAdamPath(m_rootPath);
            
            shell.SetRemoteListViewItems (ref listViewAdam, ref cbxAdam, m_rootPath);
            cbxAdam.Enabled = true;

            RefreshFTPStatusBar();
            toolBarAdam.Focus();

        }

        /// <summary>
        /// Sends "ren old new"; the dialog allows up to 12 characters, which fits an 8.3 name. The
        /// listing is refreshed only if Sendcmd succeeds.
        /// </summary>
        private void menuItem4_Click(object sender, System.EventArgs e)
        {
            FormRename frmRename = new FormRename();
            frmRename.Text = frmRename.Text + " " + listViewAdam.SelectedItems [0].SubItems[0].Text;
            frmRename.textBox1.MaxLength = 12;
            if (frmRename.ShowDialog() == DialogResult.OK)
            {
                string strCmd = "ren " + listViewAdam.SelectedItems [0].SubItems[0].Text + " " +
                                frmRename.m_fileName + "\r";
	            if (Sendcmd(strCmd, 10))
	            {
                    System.Threading.Thread.Sleep(500);
                    RefreshFTP();
                }
                frmRename.Dispose();
                frmRename = null;
            }
            this.Update();
        }

        /// <summary>
        /// After a Yes to the confirmation, files are removed with "del". For a folder, "dir/s" on
        /// it is run first, and more than 2 counted files refuse the delete; otherwise the folder's
        /// entries in cbxAdam are removed and "rd" is sent, whatever Sendcmd then returns.
        /// </summary>
        private void menuItem5_Click(object sender, System.EventArgs e)
        {
            String strCmd;
            String strTemp="";
            int iFileNum=0;
	        	
            String szMessageBoxText = "Delete the file ?";
            String szCaption = "Confirm";
            MessageBoxButtons btnButton = MessageBoxButtons.YesNo;

            DialogResult result;

            result = MessageBox.Show( this, szMessageBoxText, szCaption, btnButton, MessageBoxIcon.Question );

            if ( result == DialogResult.Yes )
            {
                if (listViewAdam.SelectedItems [0].SubItems[1].Text =="")
                {	// the File type is Folder
                    strCmd = "dir/s " + listViewAdam.SelectedItems [0].SubItems[0].Text + "\r";
                    if (Sendcmd(strCmd, 10))
                    {
		                // The count comes from the four characters ending one place before the
		                // first "file(s)". Example: "   12 file(s)" gives "  12", trimmed to 12,
		                // and the delete is refused.
		                if (m_strCmdDirS.IndexOf("file(s)") >= 5)
		                {
			                strTemp = m_strCmdDirS.Substring (m_strCmdDirS.IndexOf("file(s)")-5, 4);
			                strTemp = strTemp.Trim();
			                if (strTemp != "\0\0\0\0")
			                {
				                iFileNum = int.Parse(strTemp);
			                }
			                else
				                iFileNum = 0;
		                }
		                else
			                iFileNum = 0;

                        if (iFileNum > 2)
                        {
                            MessageBox.Show("The directory " + listViewAdam.SelectedItems [0].SubItems[0].Text +" is not empty. Can not delete the directory!" , "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                            return;
                        }
                        else
                        {
                            String strName;
                            // At the root the name follows the backslash directly; elsewhere a
                            // separator is added.
                            if (cbxAdam.SelectedItem.ToString() == "\\")
                            {
                                strName = cbxAdam.SelectedItem.ToString() + listViewAdam.SelectedItems [0].SubItems[0].Text;
                            }
                            else
                            {
                                strName = cbxAdam.SelectedItem.ToString() + "\\" + listViewAdam.SelectedItems [0].SubItems[0].Text;
                            }
                            for (int i=0; i<cbxAdam.Items.Count; i++)
                            {
                                if (strName == cbxAdam.Items[i].ToString())
                                {
                                    cbxAdam.Items.RemoveAt(i);
                                }
                            }
                            // The rd result is not checked; the listing is refreshed after half a
                            // second either way.
                            strCmd = "rd " + listViewAdam.SelectedItems [0].SubItems[0].Text + "\r";
                            Sendcmd(strCmd, 50);

                            System.Threading.Thread.Sleep(500);
                            RefreshFTP();
                        }
                    }
                }
                else
                {	// file
                    // Files are deleted directly with no dir/s check.
                    strCmd = "del " + listViewAdam.SelectedItems [0].SubItems[0].Text + "\r";
                    if (Sendcmd(strCmd, 50))
                    {
                        System.Threading.Thread.Sleep(500);
                        RefreshFTP();
                    }
                    return;
                }

            }
            return;
        }

        /// <summary>
        /// Typed keys are swallowed, so the remote folder changes only by picking an entry.
        /// </summary>
        private void cbxAdam_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void cbxLocal_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void menuItem10_Click(object sender, System.EventArgs e)
        {
            FontDialog dlg = new FontDialog();
            dlg.Font = rtbCmd.Font;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                rtbCmd.Font = dlg.Font;
            }
            dlg.Dispose();
            dlg = null;
        }

        private void menuItem9_Click(object sender, System.EventArgs e)
        {
            rtbCmd.SelectAll();
        }

        /// <summary>
        /// Copy is enabled only with a selection in rtbCmd, and Paste only while terminal mode's
        /// toolbar button is pressed.
        /// </summary>
        private void contextMenu3_Popup(object sender, System.EventArgs e)
        {
            if (rtbCmd.SelectionLength > 0)
            {
                menuItem7.Enabled = true;
            }
            else
            {
                menuItem7.Enabled = false;
            }
            if (toolBarButton4.Pushed)
            {
                menuItem8.Enabled = true;
            }
            else
            {
                menuItem8.Enabled = false;
            }

        }

        /// <summary>
        /// Selections of up to 1024 characters go to the clipboard; a longer one empties the
        /// clipboard and shows a warning.
        /// </summary>
        private void menuItem7_Click(object sender, System.EventArgs e)
        {
            if (rtbCmd.SelectedText.Length < 1025)
            {
                Clipboard.SetDataObject(rtbCmd.SelectedText);
            }
            else
            {
                Clipboard.SetDataObject("");
                MessageBox.Show("The selected text exceeds 1024 bytes!" , "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Sends the clipboard text up to its first line break, one ASCII byte every 2 ms, with
        /// both terminal threads stopped, then restarts them so the device's echo appears as normal
        /// terminal output. Non-text clipboard data does nothing.
        /// </summary>
        private void menuItem8_Click(object sender, System.EventArgs e)
        {
            byte [] bySend;
            int cnt=0;
            IDataObject d = Clipboard.GetDataObject();
            if(d.GetDataPresent(DataFormats.Text))
            {
                String strTemp = d.GetData(DataFormats.Text).ToString();
                // Only the first line is sent, without its line break, so the pasted command is
                // not run until Return is typed.
                if (strTemp.IndexOf ("\n")!=-1)
                {
                    strTemp = strTemp.Substring (0, strTemp.IndexOf ("\n"));
                }
                StopPrinterFcn();
                StopComRecvFcn();
                System.Threading.Thread.Sleep(50);
                while (cnt< strTemp.Length)
                {
                    bySend = null;
                    if (cnt+1 > strTemp.Length)
                        bySend = System.Text.ASCIIEncoding.ASCII.GetBytes(strTemp.Substring (cnt));
                    else
                        bySend = System.Text.ASCIIEncoding.ASCII.GetBytes(strTemp.Substring (cnt, 1));
                    adamCom.Send(bySend.Length, bySend);
                    cnt++;
                    System.Threading.Thread.Sleep(2);
                }
                System.Threading.Thread.Sleep(50);
                StartComRecvFcn();
                StartPrinterFcn();
            }
        }

        /// <summary>
        /// Sends "A" plus a carriage return with up to 50 read rounds, then relists the current
        /// folder.
        /// </summary>
        private void menuItem14_Click(object sender, System.EventArgs e)
        {
            Sendcmd("A\r", 50);
            System.Threading.Thread.Sleep(500);
            RefreshFTP();
        }

        /// <summary>
        /// After confirmation, runs the D drive format command with up to 500 read rounds, lists
        /// the root, resets cbxAdam to the single entry "\" and relists.
        /// </summary>
        private void menuItem15_Click(object sender, System.EventArgs e)
        {
            String szMessageBoxText = "This action will format the D drive on ADAM-4500_5510 Series.\nAll the data on that drive will be erased.\nAre you sure?";
            String szCaption = "Confirm";
            MessageBoxButtons btnButton = MessageBoxButtons.YesNo;

            DialogResult result;

            result = MessageBox.Show( this, szMessageBoxText, szCaption, btnButton, MessageBoxIcon.Question );

            if ( result == DialogResult.Yes )
            {
                // The Sendcmd result is not checked; the remote state is reread below either way.
                Sendcmd("C:\\DLFMT D: /C\r", 500);
                m_rootPath = "\\";

                SetAdamPath(m_rootPath);
                System.Threading.Thread.Sleep(100);
                // Old folder entries are dropped because they no longer exist after the format.
                cbxAdam.Items.Clear();
                cbxAdam.Items.Add ("\\");
                cbxAdam.SelectedIndex = 0;
                System.Threading.Thread.Sleep(500);
                RefreshFTP();
            }
        }

        /// <summary>
        /// The reply only appears in rtbCmd; nothing is parsed.
        /// </summary>
        private void menuItem16_Click(object sender, System.EventArgs e)
        {
            Sendcmd ("C:\\mem\r", 50);
        }

        /// <summary>
        /// Fills the properties dialog. A selected folder runs "dir/s" on it and takes size and
        /// counts from ParseAdamProper; a selected file takes its byte size from shell's remote
        /// item; with nothing selected, "dir/s" on the current folder gives the totals, and the
        /// type reads as a disk at the root and a folder elsewhere.
        /// </summary>
        private void menuItem17_Click(object sender, System.EventArgs e)
        {
            Shell32.PShellItem pInfo;
            FormAdamProperties frmProper = new FormAdamProperties();
            frmProper.labelModule.Text = "ADAM-Series";
            if (listViewAdam.SelectedItems.Count == 1)
            {
                frmProper.labelName.Text = listViewAdam.SelectedItems [0].SubItems[0].Text;
                frmProper.labelPath.Text = cbxAdam.SelectedItem.ToString();
                if (listViewAdam.SelectedItems [0].SubItems[1].Text =="")
                {
                    // Counts and size come from the reply that Sendcmd stored in m_strCmdDirS.
                    Sendcmd ("dir/s " + listViewAdam.SelectedItems [0].SubItems[0].Text + "\r", 50);

                    ParseAdamProper(m_strCmdDirS);
                    frmProper.labelType.Text = listViewAdam.SelectedItems [0].SubItems[2].Text;
                    frmProper.labelSize.Text = m_AdamSize.ToString() + " byte(s)";
                    frmProper.labelDate.Text = listViewAdam.SelectedItems [0].SubItems[3].Text;

                    frmProper.labelContains.Text = m_AdamFileNum.ToString() + " file(s), " +
                                                    m_AdamFolderNum.ToString() + " folder(s)";
                }
                else
                {
                    // For files no serial exchange is needed; the size parsed during the last
                    // listing is reused.
                    pInfo = shell.GetRemoteShellItem (listViewAdam.SelectedItems[0].Index);

                    frmProper.labelType.Text = listViewAdam.SelectedItems [0].SubItems[2].Text;
                    frmProper.labelSize.Text = pInfo.ByteSize.ToString() + " byte(s)";
                    frmProper.labelDate.Text = listViewAdam.SelectedItems [0].SubItems[3].Text;
                    frmProper.labelContains.Text = "";

                }
            }
            else
            {
                Sendcmd ("dir/s\r", 50);

                ParseAdamProper(m_strCmdDirS);
                frmProper.labelName.Text = "";
                frmProper.labelPath.Text = cbxAdam.SelectedItem.ToString();
                if (cbxAdam.SelectedItem.ToString() == "\\")
                {
                    frmProper.labelType.Text = "ADAM disk (D:)";
                }
                else
                {
                    frmProper.labelType.Text = "Folder";
                }
                frmProper.labelSize.Text = m_AdamSize.ToString() + " byte(s)";
                frmProper.labelDate.Text = "";

                frmProper.labelContains.Text = m_AdamFileNum.ToString() + " file(s), " +
                                                m_AdamFolderNum.ToString() + " folder(s)";

                
            }
            frmProper.ShowDialog();

            frmProper.Dispose();
            frmProper = null;

            this.Update();
        }

        /// <summary>
        /// Uses the same fixed-column line reading as ParseAdamDir but only counts: each entry line
        /// adds to m_AdamFolderNum or m_AdamFileNum, a "bytes free" line sets m_AdamFreeSize, and a
        /// 38-character line sets m_AdamSize once a "Total files listed" line has been seen.
        /// </summary>
        private void ParseAdamProper (String szDir)
        {
            int cnt=0;
            String strHex, strWords="";
            bool bUpdateAppendCR = false;
            m_AdamFolderNum = 0;
            m_AdamFileNum = 0;
	        for (cnt=0;cnt<szDir.Length;cnt++)
	        {
		        strHex = szDir.Substring(cnt, 1);
		        if (strHex =="\n" || strHex =="\r" || strHex =="\0")
		        {
                    if (strHex =="\n")
                    {
                        // After this marker every later 38-character summary sets m_AdamSize, so
                        // the last one wins; summaries before it are ignored.
                        if (strWords.IndexOf ("Total files listed") != -1)
                        {
                            bUpdateAppendCR = true;
                        }


                        if (strWords.Length >= 43)
                        {
                            if (strWords.IndexOf("-") != -1)
                            {
                                String strName, strSize, strType;
                                strName = strWords.Substring (0, 8);	// name
                                strName = strName.Trim();
                                if (strName != "" &&
                                    strName != "." &&
                                    strName != "..")
                                {
                                    strSize = strWords.Substring (9, 3);	// extension
                                    strSize = strSize.Trim();
                                    strType = strWords.Substring (13, 5);	// type
                                    strType = strType.Trim();
                                    if (strType == "<DIR>")
                                    {
                                        m_AdamFolderNum ++;
                                    }
                                    else
                                    {
                                        m_AdamFileNum ++;
                                    }
                                }
                            }
                            else if (strWords.IndexOf("bytes free") != -1)
                            {
                                String strBuffer;
                                int	iSearch;
                                // strip off the words "bytes free"
                                strBuffer = strWords.Substring(0, strWords.IndexOf("bytes free")-1);

                                // trim front and end space
                                strBuffer = strBuffer.Trim();

                                // remove all ","
                                while (true)
                                {
                                    iSearch = strBuffer.IndexOf(",");
                                    if (iSearch == -1)
                                    {
                                        break;
                                    }

                                    strBuffer = strBuffer.Remove (iSearch, 1);
                                }

                                // then get number value
                                m_AdamFreeSize = int.Parse(strBuffer);
                            }

                        }
                        else if (strWords.Length == 38)
                        { 
                            String strBuffer, strSize;
                            int iSearch;
                            strBuffer = strWords.Substring (0, 9);	// object count
                            strBuffer = strBuffer.Trim();
                            strSize = strWords.Substring (17, 15);	// total size
                            strSize = strSize.Trim();
                            while (true)
                            {	// trim ,
                                iSearch = strSize.IndexOf(",");
                                if (iSearch==-1)
                                    break;
                                strSize = strSize.Remove (iSearch, 1);
                            }
                            // Example: a summary with "  1,024,000" in columns 17 to 31 gives
                            // 1024000 once the marker has been seen.
                            if (bUpdateAppendCR)
                            {
                                m_AdamSize = int.Parse(strSize);
                            }
                        }


                        strWords = "";
                    }
                }
                else
                {
                    strWords += strHex;
                }
            }	// for
        }
        /// <summary>
        /// Builds "echo PATH&gt;&gt;\AutoRun.bat" from four Sendcmd calls; the first three carry no
        /// carriage return, so only the final "\r" runs the line, appending PATH to AutoRun.bat in
        /// the root. At the root PATH is the bare name, elsewhere the folder plus "\" plus the
        /// name.
        /// </summary>
        private void menuItem19_Click(object sender, System.EventArgs e)
        {
            String strTemp;
	        
            if (cbxAdam.SelectedItem.ToString() == "\\")
            {
                strTemp = listViewAdam.SelectedItems [0].SubItems[0].Text;
            }
            else
            {
                strTemp = cbxAdam.SelectedItem.ToString() + "\\" + listViewAdam.SelectedItems [0].SubItems[0].Text;
            }
            Sendcmd("echo ", 5);
            Sendcmd(strTemp, 5);
            Sendcmd(">>\\AutoRun.bat", 5);
            Sendcmd("\r", 500);
            System.Threading.Thread.Sleep(500);
            RefreshFTP();

            return;
        }

        /// <summary>
        /// Remembers the selected file's name and full path for a later paste; nothing is sent to
        /// the device.
        /// </summary>
        private void menuItem20_Click(object sender, System.EventArgs e)
        {
            m_ADAMcopyName = listViewAdam.SelectedItems [0].SubItems[0].Text;
            if (cbxAdam.SelectedItem.ToString() == "\\")
            {
                m_ADAMcopyPath = cbxAdam.SelectedItem.ToString() + m_ADAMcopyName;
            }
            else
            {
                m_ADAMcopyPath = cbxAdam.SelectedItem.ToString() + "\\" + m_ADAMcopyName;
            }
            return;
        }

        /// <summary>
        /// The target is the current folder plus the copied name, and a target equal to the source
        /// is refused. If an entry of that name is listed here, Yes sends del, waits 1 s and
        /// copies, while No does nothing; otherwise the copy runs directly. The listing is
        /// refreshed only after a successful copy.
        /// </summary>
        private void menuItem21_Click(object sender, System.EventArgs e)
        {
            bool bExist = false;
            if (cbxAdam.SelectedItem.ToString() == "\\")
            {
                m_ADAMpastePath = cbxAdam.SelectedItem.ToString() + m_ADAMcopyName;
            }
            else
            {
                m_ADAMpastePath = cbxAdam.SelectedItem.ToString() + "\\" + m_ADAMcopyName;
            }
            // Example: source "\SUB\A.TXT" pasted in "\" gives "\A.TXT", which differs, so the
            // copy can go ahead.
            if (m_ADAMcopyPath !=m_ADAMpastePath)
            {
                String strTemp;
                for (int i=0; i<listViewAdam.Items.Count; i++)
                {
                    if (listViewAdam.Items[i].SubItems[0].Text == m_ADAMcopyName)
                    {
                        bExist = true;
                        String szMessageBoxText = "Overwrite the file ?";
                        String szCaption = "Confirm";
                        MessageBoxButtons btnButton = MessageBoxButtons.YesNo;

                        DialogResult result;

                        result = MessageBox.Show( this, szMessageBoxText, szCaption, btnButton, MessageBoxIcon.Question );

                        if ( result == DialogResult.Yes )
                        {
                            strTemp = "del " + m_ADAMpastePath + "\r";
                            if (Sendcmd(strTemp, 10))
                            {
                                System.Threading.Thread.Sleep(1000);
                                strTemp = "copy " + m_ADAMcopyPath + " " + m_ADAMpastePath + "\r";
                                if (Sendcmd (strTemp, 20))
                                {
                                    System.Threading.Thread.Sleep(500);
                                    RefreshFTP();
                                }
                                else
                                {
                                    MessageBox.Show("Fail to copy the file!" , "Information", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                                }
                            }
                            else
                            {
                                MessageBox.Show("Fail to delete the original file!" , "Information", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                            }
                        }
                        break;
                    }
                    bExist = false;
                }

                if (bExist == false)
                {
                    strTemp = "copy " + m_ADAMcopyPath + " " + m_ADAMpastePath + "\r";
                    if (Sendcmd (strTemp, 20))
                    {
                        System.Threading.Thread.Sleep(500);
                        RefreshFTP();
                    }
                    else
                    {
                        MessageBox.Show("Fail to copy the file!" , "Information", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                    }
                }
            }
            else
            {
                MessageBox.Show("File cannot be copied onto itself !" , "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
            }
            return;
        }

        private void menuItem23_Click(object sender, System.EventArgs e)
        {
            rtbCmd.Clear();
        }

        /// <summary>
        /// Uploads the selected local files to the current remote folder. It pauses the terminal
        /// threads, asks about each local name that matches a listed remote name, keeps only
        /// confirmed items selected, rejects folders, vanished files or a total not below
        /// m_AdamFreeSize, then opens the port and hands the names to FormAdamTran. The remote
        /// listing is reread after 1 s on success.
        /// </summary>
        private void btnTransfer_Click(object sender, System.EventArgs e)
        {
            if (m_bInitial)
            {
                m_bPrint = false;
                m_bRecv = false;
            }
            Boolean bTransfer = true;
            Boolean success = false;
            int cnt=0, idxAdam = 0;
            String strPathLocal;
            String strSelect;
            String [] arrFileName;
            Shell32.PShellItem shellInfo;
            long lFileSize = 0;
            Boolean bFileFormat = true;
            
            // The local folder always ends with a backslash, so names can be appended directly.
            strSelect = cbxLocal.SelectedItem.ToString();
            if (strSelect.Substring (strSelect.Length-1, 1) != "\\")
            {
                strSelect = strSelect + "\\";
            }
            strPathLocal = strSelect;

            String strMessageBoxText;
            String strFileLocal;
            String strFileAdam;
            String szCaption = "Confirm";
            MessageBoxButtons btnButton = MessageBoxButtons.YesNo;
            DialogResult result;

            try
            {
                // Tag marks the items to upload: every item starts at 0, selected ones get 1, and
                // declining an overwrite sets it back to 0.
                if (listViewLocal.SelectedItems.Count > 0)
                {
                    for (cnt=0; cnt<listViewLocal.Items.Count; cnt++)
                    {
                        listViewLocal.Items[cnt].Tag = 0;
                    }
                    for (cnt=0; cnt<listViewLocal.SelectedItems.Count; cnt++)
                    {
                        listViewLocal.Items[listViewLocal.SelectedItems [cnt].Index].Tag = 1;
                        for (idxAdam=0; idxAdam<listViewAdam.Items.Count; idxAdam++)
                        {
                            strFileLocal = listViewLocal.SelectedItems[cnt].SubItems[0].Text;
                            strFileAdam = listViewAdam.Items[idxAdam].SubItems[0].Text;
                            if (CheckFileNameSame (strFileLocal, strFileAdam) == true)
                            {	
                                strMessageBoxText = listViewAdam.Items[idxAdam].Text + " existed in the Adam device! Would you like to overwrite it ?";
                                result = MessageBox.Show( this, strMessageBoxText, szCaption, btnButton, MessageBoxIcon.Question );
                                if ( result != DialogResult.Yes )
                                {
                                    listViewLocal.Items[listViewLocal.SelectedItems [cnt].Index].Tag = 0;
                                }
                            }
                        }
                    }
                    // The selection is rebuilt from the tags, so only confirmed files remain
                    // selected.
                    listViewLocal.SelectedItems.Clear();
                    for (cnt=0; cnt<listViewLocal.Items.Count; cnt++)
                    {
                        if ((int)listViewLocal.Items[cnt].Tag == 1)
                        {
                            listViewLocal.Items[cnt].Selected = true;
                        }
                        else
                        {
                            listViewLocal.Items[cnt].Selected = false;
                        }
                    }
                    if (listViewLocal.SelectedItems.Count > 0)
                    {
                        arrFileName = new String[listViewLocal.SelectedItems.Count];
                        for (cnt=0; cnt<listViewLocal.SelectedItems.Count; cnt++)
                        {
                            shellInfo = shell.GetShellItem (listViewLocal.SelectedItems [cnt].Index);
                            // An empty size column marks a folder; one folder in the selection
                            // stops the whole transfer.
                            if (listViewLocal.SelectedItems [cnt].SubItems[1].Text =="")
                            {	
                                bTransfer = false;
                                break;
                            }

                            arrFileName [cnt] = listViewLocal.SelectedItems[cnt].SubItems[0].Text;
                            FileInfo pFile = new FileInfo (strPathLocal+"\\"+arrFileName[cnt]);
                            
                            if (pFile.Exists == false)
                            {
                                bFileFormat = false;
                                break;
                            }
                            
                            lFileSize += shellInfo.ByteSize;

                        }
                        if (bTransfer == true)
                        {	// transfer files
				            if (bFileFormat == true)
				            {
					            // The summed sizes must be strictly below the free space from the
					            // last listing.
					            if (lFileSize < m_AdamFreeSize)
					            {
                                    if (adamCom != null)
                                    {
                                        adamCom.CloseComPort();
                                        adamCom = null;
                                    }

                                    adamCom = new AdamCom(m_Port);

                                    if( adamCom.OpenComPort() == true)
                                    {
                                        // set com port state for 5000 module
                                        adamCom.SetComPortState(Baudrate.baud_57600, Databits.eightDataBits,	Parity.noParity, Stopbits.oneStopBit);

                                        // set com port timeout parameters
                                        adamCom.SetComPortTimeout(200, 200, 0, 200, 0);

					                    // The remote target is "D:" plus the current folder, so
					                    // "\SUB" gives "D:\SUB" and the root gives "D:".
					                    if (cbxAdam.SelectedItem.ToString() == "\\")
					                    {
						                    strMessageBoxText = "D:";
					                    }
					                    else
					                    {
						                    strMessageBoxText = "D:" + cbxAdam.SelectedItem.ToString();
					                    }
                                        FormAdamTran formTran = new FormAdamTran(ref adamCom,
                                                                                 ref rtbCmd,
                                                                                 strPathLocal,
                                                                                 strMessageBoxText,
                                                                                 arrFileName);
                                        formTran.ShowDialog();
                                        formTran.Dispose();
                                        this.Update();
                                        adamCom.CloseComPort();
                                        success = true;
                                    }
                                    else
                                    {
                                        MessageBox.Show("Unable to open COM port!" , "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                                    }
                                    if (adamCom != null)
                                    {
                                        adamCom.CloseComPort();
                                        adamCom = null;
                                    }
					            }
					            else
					            {
						            MessageBox.Show("There is no enough space on the ADAM-Series device." , "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
					            }
				            }
				            else
				            {
					            MessageBox.Show("Some files do not exist.\nPlease refresh the local system." , "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
				            }
                        }
                        else
                        {
                            MessageBox.Show("Only file can be transferred." , "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                        }
                    }
                }
                else
                {
                    MessageBox.Show("Please select a file." , "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                }

                // The listing is reread only when the transfer dialog was shown.
                if (success==true)
                {
                    System.Threading.Thread.Sleep(1000);
                    RefreshFTP();
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show("Exception:"+exc.ToString());
            }
        }

        /// <summary>
        /// True only when both names contain a dot, have equal length and the same text before the
        /// first dot, and their extensions match letter by letter, where a difference of 32 between
        /// character codes also counts as a match. Example: "data.txt" and "data.TXT" match;
        /// "DATA.txt" and "data.txt" do not, because the base part is compared exactly.
        /// </summary>
        Boolean CheckFileNameSame (String strTempLocal, String strTempAdam)
        {
            bool bSame = false;
	        
            Byte[] b = new Byte [1] ;
            Byte[] c = new Byte[1];
            int origin, compare, equal;
            int cnt;
            String strExtLocal="", strExtAdam="";

            // Without a dot IndexOf gives -1, so the whole name is taken; the dot checks below
            // then rule such names out.
            strExtLocal = strTempLocal.Substring (strTempLocal.IndexOf (".")+1);
            strExtAdam = strTempAdam.Substring (strTempAdam.IndexOf (".")+1);
            if (strTempLocal.Length == strTempAdam.Length                            // if file name len is equal
                && strTempLocal.IndexOf (".") != -1                                 // and target includes '.'
                && strTempAdam.IndexOf (".") != -1                                  // and origin includes '.'
                && strTempLocal.Substring (0, strTempLocal.IndexOf(".")) == strTempAdam.Substring (0, strTempAdam.IndexOf ("."))    // and original file base name are the same
                )
            {
                for (cnt=0; cnt< strExtLocal.Length; cnt++)
                {
                    b = System.Text.ASCIIEncoding.ASCII.GetBytes(strExtLocal.Substring (cnt, 1));
                    c = System.Text.ASCIIEncoding.ASCII.GetBytes(strExtAdam.Substring (cnt, 1));
                    origin = System.Convert.ToInt32(b[0]);
                    compare = System.Convert.ToInt32(c[0]);
                    equal = origin - compare;
                    // Upper and lower case ASCII letters differ by 32, so 't' and 'T' pass here.
                    // Names ending in a dot never match because this loop does not run.
                    if (equal == 0 || equal==32 || equal==-32)
                    {
                        bSame = true;
                    }
                    else
                    {
                        bSame = false;
                        break;
                    }
                }
            }
            return (bSame);
        }

        /// <summary>
        /// Types strSend in pieces of interval characters through separate Sendcmd calls, each
        /// without '\r', then sends a carriage return. Example: 25 characters with interval 10 go
        /// out as 10, 10 and 5.
        /// </summary>
        void Sendcmd_Long (String strSend, int interval)
        {
            int i=0;
            String strTemp="";
            while (i<strSend.Length)
            {
                if (i+interval<strSend.Length)
                {
                    strTemp = strSend.Substring (i, interval);
                }
                else
                {
                    strTemp = strSend.Substring (i);
                }
                i+=interval;
                Sendcmd (strTemp, 10);
            }
            Sendcmd("\r", 10);
            return;
        }
        /// <summary>
        /// Needs a prior listing (free space above 0) and a confirmation. Uploads SIMU5KE.EXE from
        /// the config folder to D:, reopens the port, drains waiting input, runs D:\SIMU5KE, waits
        /// 1.5 s and reads the reply, and shows a notice when it contains "Current Communication
        /// Port:".
        /// </summary>
        private void Simulation_5000()
        {
            String szMessageText="";
            String cmdstring;
            String recvstring="";
            bool bSuccess = true;
            int i=0;
            byte[] recvchar = new byte[1];
            byte[] szBuffer = new byte[1024];

            if (m_AdamFreeSize > 0)
            {
                String szMessageBoxText = "It needs at least 50 KB free space on Adam-5510\n D drive, Are you sure to continue?\n";
                String szCaption = "Confirm";
                MessageBoxButtons btnButton = MessageBoxButtons.YesNo;

                DialogResult result;

                result = MessageBox.Show( this, szMessageBoxText, szCaption, btnButton, MessageBoxIcon.Question );
                
                if ( result == DialogResult.Yes )
                {
                    if (TransferFile("D:", m_szConfigPath, "SIMU5KE.EXE") == true)
                    {

                        if( adamCom != null)
                        {
                            adamCom.CloseComPort();
                            adamCom = null;
                        }

                        adamCom = new AdamCom(m_Port);

                        if( adamCom.OpenComPort() == true)
                        {
                            // set com port state for 5000 module
                            adamCom.SetComPortState(Baudrate.baud_57600, Databits.eightDataBits,	Parity.noParity, Stopbits.oneStopBit);

                            // set com port timeout parameters
                            adamCom.SetComPortTimeout(200, 200, 0, 200, 0);

                            // clear buffer
                            i=0;
                            // Drains up to 513 waiting bytes so the command echo is not compared
                            // against old input.
                            while (i<=512)
                            {
                                if (adamCom.Recv(1, ref recvchar)!=1)
                                    break;
                                i ++;
                            }

                            cmdstring = "D:\\SIMU5KE\r";
                            if (SendAdamCommand(cmdstring))
                            {
                                System.Threading.Thread.Sleep(1500);
                                while (true)
                                {
                                    if (adamCom.Recv(512, ref szBuffer)<=0)
                                        break;
                                    recvstring += System.Text.ASCIIEncoding.ASCII.GetString (szBuffer);
                                }
                                // Only this text is checked; without it the method ends silently
                                // with the port closed.
                                if (recvstring.IndexOf ("Current Communication Port:") != -1)
                                {
                                    szMessageText = "Warning!!\nThe ADAM-5510 simulation is starting. Please select ADAM4000_5000 node to search the device.\n";
                                    MessageBox.Show(szMessageText , "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                                }

                            }
                            else
                            {
                                bSuccess = false;
                                szMessageText = "Unable to send command 'D:\\SIMU5KE'!\n\nPlease make sure the ADAM-5510 is in INIT mode,\n\nand no program is running";
                                adamCom.CloseComPort();
                            }

                        }
                        else
                        {
                            bSuccess = false;
                            szMessageText = "Unable to open COM" + m_Port.ToString() + "!\n\nPlease make sure there is no other application using the port!!";
                        }

                        if( adamCom != null)
                        {
                            adamCom.CloseComPort();
                            adamCom = null;
                        }
                        // if faild
                        if (bSuccess == false)
                        {
                            MessageBox.Show(szMessageText , "Information", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                            return;
                        }
                    }
                    else
                    {
                        szMessageText = "Please check your cable RS232 and reboot \nyour system, then try again.";
                        MessageBox.Show(szMessageText , "Information", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                        return;
                    }
                }
            }
            else
            {
                szMessageText = "Please press 'Refresh folder' button in the ADAM-4500 panel first.";
                MessageBox.Show(szMessageText , "Information", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
            }
            return;
        }
        /// <summary>
        /// Same sequence as Simulation_5000 for SIMU45XX.EXE, except that after running it and
        /// waiting 1 s the FormAdam45XX dialog takes over the open connection.
        /// </summary>
        private void Simulation_4500S()
        {
            String szMessageText = "";
            String cmdstring;
            bool bSuccess = true;
            int i=0;
            byte[] recvchar = new byte[1];

            if (m_AdamFreeSize > 0)
            {
                String szMessageBoxText = "It needs at least 40 KB free space on Adam-4500\n D drive, Are you sure to continue?\n";
                String szCaption = "Confirm";
                MessageBoxButtons btnButton = MessageBoxButtons.YesNo;

                DialogResult result;

                result = MessageBox.Show( this, szMessageBoxText, szCaption, btnButton, MessageBoxIcon.Question );
                
                if ( result == DialogResult.Yes )
                {
                    if (TransferFile("D:", m_szConfigPath, "SIMU45XX.EXE") == true)
                    {

                        if( adamCom != null)
                        {
                            adamCom.CloseComPort();
                            adamCom = null;
                        }

                        adamCom = new AdamCom(m_Port);

                        if( adamCom.OpenComPort() == true)
                        {
                            // set com port state for 5000 module
                            adamCom.SetComPortState(Baudrate.baud_57600, Databits.eightDataBits,	Parity.noParity, Stopbits.oneStopBit);

                            // set com port timeout parameters
                            adamCom.SetComPortTimeout(200, 200, 0, 200, 0);

                            // clear buffer
                            i=0;
                            while (i<=512)
                            {
                                if (adamCom.Recv(1, ref recvchar)!=1)
                                    break;
                                i ++;
                            }

                            cmdstring = "D:\\simu45XX\r";
                            if (SendAdamCommand(cmdstring))
                            {
                                System.Threading.Thread.Sleep(1000);
                                // The dialog receives adamCom by reference; the port is closed
                                // here only after the dialog has closed.
                                FormAdam45XX frmAdam45 = new FormAdam45XX(ref adamCom, 1);
                                frmAdam45.ShowDialog();
                                frmAdam45.Dispose();
                            }
                            else
                            {
                                bSuccess = false;
                                szMessageText = "Unable to send command 'D:\\simu45XX'!\n\nPlease make sure the ADAM-4500 is in INIT mode,\n\nand no program is running";
                            }

                        }
                        else
                        {
                            bSuccess = false;
                            szMessageText = "Unable to open COM" + m_Port.ToString() + "!\n\nPlease make sure there is no other application using the port!!";
                        }

                        if( adamCom != null)
                        {
                            adamCom.CloseComPort();
                            adamCom = null;
                        }
                        // if faild
                        if (bSuccess == false)
                        {
                            MessageBox.Show(szMessageText , "Information", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                            return;
                        }
                    }
                    else
                    {
                        szMessageText = "Please check your cable RS232 and reboot \nyour system, then try again.";
                        MessageBox.Show(szMessageText , "Information", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                        return;
                    }
                }
            }
            else
            {
                szMessageText = "Please press 'Refresh folder' button in the ADAM-4500 panel first.";
                MessageBox.Show(szMessageText , "Information", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
            }
            return;
        }

        /// <summary>
        /// Reads, edits and writes back the module I/O configuration. "D:\cfgio 1 1" is tried
        /// first, and a "Bad" reply switches all later commands to C:\. The reply decides whether
        /// the dialog shows eight slots; "cfgio 1" output is then parsed into the dialog. After OK,
        /// CreateIOConfig writes adamio.cfg, TransferFile uploads it to D:, cfgio is run without
        /// arguments and the uploaded file is deleted.
        /// </summary>
        private void ConfigADAM_5510S()
        {
            Cursor.Current = Cursors.WaitCursor;

            int i;

            bool bSuccess = false;
            bool b8slots = false;
            bool bWrongbs = false;

            byte[] recvchar = new byte[1];
            byte[] szRecvBuffer = new byte[1024];
            int cnt;
            String cmdstring;
            String szTemp;
            String szRecv;
            String strText = "";
            FormAdamAIOConf frmAdamAIOConf = null;
            if (adamCom != null)
            {
                adamCom.CloseComPort();
                adamCom = null;
            }

            adamCom = new AdamCom(m_Port);
            if( adamCom.OpenComPort() == true)
            {
                adamCom.SetComPortState(Baudrate.baud_57600, Databits.eightDataBits, 	Parity.noParity, Stopbits.oneStopBit);
                adamCom.SetComPortTimeout(80, 80, 0, 80, 0);
                cnt = 0;
                // Drains up to about 512 waiting bytes before the first command.
                while (true)
                {
                    if (adamCom.Recv(1, ref recvchar)!=1)
                        break;
                    cnt ++;
                    if (cnt > 512)
                        break;
                }
                cmdstring = "D:\\cfgio 1 1\r";
                if (SendAdamCommand(cmdstring))
                {
                    System.Threading.Thread.Sleep(100);
                    // The loop runs at least twice and continues while reads return data; the
                    // buffer is zeroed after each pass so old bytes do not repeat in the next
                    // string.
                    for (cnt=0; adamCom.Recv(1024, ref szRecvBuffer) > 0 || cnt <2; cnt++)
                    {
                        szTemp = System.Text.ASCIIEncoding.ASCII.GetString (szRecvBuffer);
                        if (szTemp.IndexOf ("Bad") != -1)
                        {
                            bWrongbs = true;
                        }
                        if (bWrongbs == false)
                        {

                            if (szTemp.IndexOf ("@NUMBEROFSLOT") != -1 &&
                                szTemp.IndexOf ("@SLOT") != -1)
                            {
                                // The character at offset 6 from "@SLOT" decides: a space keeps
                                // b8slots false, the digit 8 sets it true, and other digits leave
                                // it unchanged.
                                if (szTemp.Substring (szTemp.IndexOf("@SLOT")+6, 1) == " ")
                                {
                                    b8slots = false;
                                }
                                else
                                {
                                    if (int.Parse(szTemp.Substring (szTemp.IndexOf("@SLOT")+6, 1)) == 8)
                                    {
                                        b8slots = true;
                                    }
                                }
                                UpdateRichTextBox (szTemp);
                            }
                            if (szTemp.IndexOf ("D:\\") != -1)
                            {
                                bSuccess = true;
                            }
                        }
                        for (i=0; i<1024; i++)
                        {
                            szRecvBuffer[i] = 0;
                        }
                    }
                }
                else
                {
                    szTemp = "Unable to send command 'D:\\cfgio 1 1'!\n\nPlease make sure the ADAM-5510 is in INIT mode,\n\nand no program is running";
                    MessageBox.Show(szTemp , "Information", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                }
                if (bWrongbs == true)
                {
                    cmdstring = "C:\\cfgio 1 1\r";
                    if (SendAdamCommand(cmdstring))
                    {
                        System.Threading.Thread.Sleep(100);
                        for (cnt=0; adamCom.Recv(1024, ref szRecvBuffer)>0 || cnt <5; cnt++)
                        {
                            szTemp = System.Text.ASCIIEncoding.ASCII.GetString (szRecvBuffer);
                            if (szTemp.IndexOf ("Bad") != -1)
                            {
                                szTemp = "Unable to find'C:\\cfgio' file!\n\nPlease make sure the 'cfgio' file exists.";
                                MessageBox.Show(szTemp , "Information", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                            }
                            if (szTemp.IndexOf ("@NUMBEROFSLOT") != -1 &&
                                szTemp.IndexOf ("@SLOT") != -1)
                            {
                                if (szTemp.Substring (szTemp.IndexOf("@SLOT")+6, 1) == " ")
                                {
                                    b8slots = false;
                                }
                                else
                                {
                                    if (int.Parse(szTemp.Substring (szTemp.IndexOf("@SLOT")+6, 1)) == 8)
                                    {
                                        b8slots = true;
                                    }
                                }
                                UpdateRichTextBox (szTemp);
                            }
                            for (i=0; i<1024; i++)
                            {
                                szRecvBuffer[i] = 0;
                            }
                        }
                        // The C:\ fallback counts as successful once its command was sent, even if
                        // a "Bad" reply was shown.
                        bSuccess = true;
                    }
                    else
                    {
                        szTemp = "Unable to send command 'C:\\cfgio 1 1'!\n\nPlease make sure the ADAM-5510 is in INIT mode,\n\nand no program is running";
                        MessageBox.Show(szTemp , "Information", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                    }
                }
                // The dialog object is created whatever the earlier replies were, and
                // ParseIOConfig fills it below.
                frmAdamAIOConf = new FormAdamAIOConf();
                if (b8slots == true)
                {
                    frmAdamAIOConf.Is8Slots = true;
                }
                else
                {
                    frmAdamAIOConf.Is8Slots = false;
                }
                cnt = 0;
                while (true)
                {
                    if (adamCom.Recv(1, ref recvchar)!=1)
                        break;
                    cnt ++;
                    if (cnt > 512)
                        break;
                }
                
                if (bWrongbs==true)
                {
                    cmdstring = "C:\\cfgio 1\r";
                }
                else
                {
                    cmdstring = "D:\\cfgio 1\r";
                }
                if (SendAdamCommand(cmdstring))
                {
                    strText = "";
                    // At least 20 passes are made and every pass is echoed into rtbCmd; the
                    // collected text is parsed once the reads stop.
                    for (cnt=0; adamCom.Recv(1024, ref szRecvBuffer)>0 || cnt < 20; cnt++)
                    {
                        szTemp = System.Text.ASCIIEncoding.ASCII.GetString (szRecvBuffer);
                        UpdateRichTextBox (szTemp);
                        strText += szTemp;
                        for (i=0; i<1024; i++)
                        {
                            szRecvBuffer[i] = 0;
                        }

                    }
                    ParseIOConfig (ref frmAdamAIOConf, strText);

                    // cfgio OK
                    bSuccess = true;
                }
                else
                {
                    bSuccess = false;
                    if (bWrongbs==true)
                    {
                        szRecv = "Unable to send command 'C:\\cfgio 1'!\n\nPlease make sure the ADAM-5510 is in INIT mode,\n\nand no program is running";
                    }
                    else
                    {
                        szRecv = "Unable to send command 'D:\\cfgio 1'!\n\nPlease make sure the ADAM-5510 is in INIT mode,\n\nand no program is running";
                    }
                    MessageBox.Show(szRecv , "Information", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                }
            }
            else
            {
                MessageBox.Show("Unable to open COM" + m_Port.ToString() + "!\n\nPlease make sure there is no other application using the port!!" , "Information", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
            }
            // bSuccess gates each later stage in order: dialog OK and file written, then upload,
            // then running cfgio and deleting the file; the success message needs the del to
            // succeed.
            if (bSuccess == true)
            {
                bSuccess = false;
                if (frmAdamAIOConf.ShowDialog() == DialogResult.OK)
                {
                    if (CreateIOConfig( ref frmAdamAIOConf ))
                    {
                        bSuccess = true;
                    }
                    else
                    {
                        MessageBox.Show("Failed to create configuration!" , "Information", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                    }
                }
            }
            if (adamCom != null)
            {
                adamCom.CloseComPort();
                adamCom = null;
            }
            if (frmAdamAIOConf != null)
            {
                frmAdamAIOConf = null;
            }
            this.Update();
            if (bSuccess == true)
            {
                bSuccess = false;
                if (TransferFile("D:", m_szConfigPath, "adamio.cfg"))
                {
                    bSuccess = true;
                }
                else
                {
                    MessageBox.Show("Failed to transfer configuration!" , "Information", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                }
            }
            if (bSuccess == true)
            {
                if (bWrongbs)
                {
                    Sendcmd("C:\\cfgio\r", 30);
                }
                else
                {
                    Sendcmd("D:\\cfgio\r", 30);
                }
                // The local copy in the config folder is kept; only the uploaded file on D: is
                // deleted.
                if (Sendcmd ("del D:\\adamio.cfg\r", 10) == true)
                {
                    MessageBox.Show("Successful configuration!" , "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                }
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Types szCommand one byte at a time and requires each byte to come back as the echo. It
        /// stops at the first byte not sent, not echoed within the timeout, or echoed differently,
        /// and returns true only if every byte passed. Example: echoes of 'd' and 'i' then silence
        /// stop i at 2 for "dir\r", so false is returned.
        /// </summary>
        Boolean SendAdamCommand(String szCommand)
        {
            // send the command one character at a time and check the echo
	        int	i;
	        byte[]	byToSend;
	        byte[]	byToCompare= new byte[8];
	        int		lenCommand;

	        lenCommand = szCommand.Length;
	        if (szCommand != "\r")
	        {
		        rtbCmd.AppendText (szCommand);
	        }

	        // Timeouts are tightened for the per-byte exchange and set to 200 on exit, so callers
	        // continue with that setting whatever they set before.
	        adamCom.SetComPortTimeout(100, 100, 0, 100, 0);

	        for (i=0; i<lenCommand; i++)
	        {
		        byToSend = System.Text.ASCIIEncoding.ASCII.GetBytes(szCommand.Substring(i, 1));
		        if (adamCom.Send(1, byToSend) == 1
			        && adamCom.Recv(1, ref byToCompare) == 1
			        && byToSend[0] == byToCompare[0]
			        )
		        {
		        }
		        else
		        {
			        break;
		        }
	        }
	        adamCom.SetComPortTimeout(200, 200, 0, 200, 0);
	        // The loop index equals the length only when no break happened.
	        return i == lenCommand;
        }

        private void ParseIOConfig (ref FormAdamAIOConf frmAdamAIOConf,  String szCmd)
        {
            String szTemp = "@ADAM5510MIOCFG-START";
            String szEnd = "@ADAM5510MIOCFG-END";
            String szSlot = "@SLOT";

            String szBuffer = "";
            String szStr;
            int i=0, iRead;
            int iSlot = -1;
            int iMaxSlots = 8;
            for (i=0; i<szCmd.Length; i++)
            {
                szStr = szCmd.Substring (i, 1);
                if (szStr=="\n")
                {
                    // A START line also closes any slot left open.
                    if (szBuffer.IndexOf (szTemp) != -1)
                    {
                        iSlot = -1;
                        frmAdamAIOConf.NodeID = int.Parse(szBuffer.Substring (szBuffer.IndexOf (szTemp) + 22, 3));
                    }
                    else if (szBuffer.IndexOf (szEnd) == -1)
                    {
                        if (szBuffer.IndexOf (szSlot) != -1)
                        {
                            if (iSlot >= 0)
                            {
                                iSlot = -1;
                            }
                            else
                            {
                                iSlot = int.Parse(szBuffer.Substring (szBuffer.IndexOf (szSlot) + 5, 1));
                                if (iSlot>=0 && iSlot<=iMaxSlots-1)
                                {
                                    // A 16-character slot line carries a three-digit module ID, as
                                    // in "@SLOT0 129 08 -1"; shorter lines carry two digits, as in
                                    // "@SLOT0 05 08 -1". For module ID 56 the digit at offset 14
                                    // also goes to iAdamAiType.
                                    if (szBuffer.Length==16)
                                    {
                                        frmAdamAIOConf.clsSlot[iSlot].iModuleID = int.Parse(szBuffer.Substring (szBuffer.IndexOf (szSlot) + 7, 3));
                                        frmAdamAIOConf.clsSlot[iSlot].iChannel = int.Parse(szBuffer.Substring (szBuffer.IndexOf (szSlot) + 11, 2));
                                    }
                                    else
                                    {
                                        frmAdamAIOConf.clsSlot[iSlot].iModuleID = int.Parse(szBuffer.Substring (szBuffer.IndexOf (szSlot) + 7, 2));
                                        frmAdamAIOConf.clsSlot[iSlot].iChannel = int.Parse(szBuffer.Substring (szBuffer.IndexOf (szSlot) + 10, 2));
                                        if (frmAdamAIOConf.clsSlot[iSlot].iModuleID == 56)
                                        {
                                            frmAdamAIOConf.clsSlot[iSlot].iAdamAiType = int.Parse(szBuffer.Substring (szBuffer.IndexOf (szSlot) + 14, 1));
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Example: with slot 2 open, the line "3 07 -1 -1" sets iRange[3] of
                            // slot 2 to 7.
                            if (iSlot>=0 && iSlot <= iMaxSlots-1)
                            {
                                iRead = int.Parse(szBuffer.Substring (0, 1));
                                if (iRead>=0 && iRead <= 7)
                                {
                                    frmAdamAIOConf.clsSlot[iSlot].iRange[iRead] = int.Parse(szBuffer.Substring (2, 2));
                                }
                            }   // if iSlot >= 0
                        }
                    }
                    szBuffer = "";
                }
                else if (szStr!="\0" && szStr!="\r")
                {
                    szBuffer += szStr;
                }
            }   // for 
        }
        private bool CreateIOConfig(ref FormAdamAIOConf frmAdamAIOConf)
        {
            System.IO.FileStream outFile = null;
            System.IO.BinaryWriter writeFile = null;

            String strAdamIOCfg;
            String szBuffer = "";
            int i=0;
            int iChannel = 0;
            String iChannel_str = "";
            String iMod_str = "";
            try
            {
                strAdamIOCfg = m_szConfigPath + "\\adamio.cfg";
                outFile = new FileStream(strAdamIOCfg, FileMode.Create);
                writeFile = new BinaryWriter(outFile);
                // Lines end with '\n' only, and each ends with the "-1" fillers the parser
                // ignores.
                szBuffer += "@ADAM5510MIOCFG-START " + System.Convert.ToString(frmAdamAIOConf.NodeID) + " -1 -1" + "\n";
                for (i=0; i<8; i++)
                {
                    if (frmAdamAIOConf.clsSlot[i].iModuleID == 99)
                    {
                        szBuffer += "@SLOT" + i.ToString() + " 99 -1 -1\n";
                    }
                    else
                    {
                        int iatdIOID;
                        int iatdChannel;
                        int iatdRange;
                        iatdIOID = frmAdamAIOConf.clsSlot[i].iModuleID;
                        iatdChannel = frmAdamAIOConf.clsSlot[i].iChannel;
                        iMod_str = iatdIOID.ToString();
                        if (iMod_str.Length == 1)
                        {
                            iMod_str = "0"+iMod_str;
                        }
                        iChannel_str = iatdChannel.ToString();
                        if (iChannel_str.Length == 1)
                        {
                            iChannel_str = "0" + iChannel_str;
                        }

                        szBuffer += "@SLOT" + System.Convert.ToString(i) + " " + iMod_str + " " + iChannel_str + " -1\n";

                        // Range lines are written only for these module IDs and only for 1 to 8
                        // channels. Example: slot 2 with ID 5, 2 channels and ranges 3 and 12
                        // gives "@SLOT2 05 02 -1", "0 03 -1 -1", "1 12 -1 -1", then "@SLOT2 -1 -1
                        // -1".
                        if (iatdIOID == 4 ||
                            iatdIOID == 5 ||
                            iatdIOID == 6 ||
                            iatdIOID == 129 ||
                            iatdIOID == 56 ||
                                iatdIOID == 8 ||
                                iatdIOID == 9 ||
                                iatdIOID == 12 ||
                                iatdIOID == 23 ||
                                iatdIOID == 24
                            )
                        {
                            if (iatdChannel>0 &&
                                iatdChannel <=8)
                            {
                                for (iChannel=0; iChannel< iatdChannel; iChannel++)
                                {
                                    iatdRange = frmAdamAIOConf.clsSlot[i].iRange[iChannel];

                                    iChannel_str = iatdRange.ToString();
                                    if (iChannel_str.Length == 1)
                                    {
                                        iChannel_str = "0" + iChannel_str;
                                    }
                                    szBuffer += System.Convert.ToString(iChannel) + " " + iChannel_str + " -1 -1\n";
                                }
                            }
                        }
                    }
                    // Every slot, including an ID 99 slot, ends with this closing line, which the
                    // parser uses to close the slot.
                    szBuffer += "@SLOT" + System.Convert.ToString(i) + " -1 -1 -1\n";
                }
                szBuffer += "@ADAM5510MIOCFG-END -1 -1 -1\n";
                Byte [] sig;
                sig = System.Text.ASCIIEncoding.ASCII.GetBytes(szBuffer);
                // BinaryWriter.Write with a byte array writes the raw bytes with no length prefix,
                // so the file holds exactly the text built above.
                writeFile.Write(sig);
                
                if (outFile != null)
                {
                    outFile.Close();
                    outFile = null;
                }
                if (writeFile != null)
                {
                    writeFile.Close();
                    writeFile = null;
                }
                return true;
            }
            catch
            {
                if (outFile != null)
                {
                    outFile.Close();
                    outFile = null;
                }
                if (writeFile != null)
                {
                    writeFile.Close();
                    writeFile = null;
                }
                return false;
            }

        }

        /// <summary>
        /// The install path is the parent of the startup folder. For example, "C:\Tool\Bin" gives
        /// "C:\Tool" and a config path of "C:\Tool\Config". The startup path must contain a
        /// folder separator.
        /// </summary>
        private void GetAdamAppDir()
        {
            m_szAppPath = System.Windows.Forms.Application.StartupPath;
            int len = m_szAppPath.LastIndexOf (System.IO.Path.DirectorySeparatorChar);
            m_szInstallPath = m_szAppPath.Remove (len, m_szAppPath.Length-len);
            m_szConfigPath = m_szInstallPath+"\\Config";
        }
        /// <summary>
        /// Uploads the single file i_PathLocal\i_fileName to remote folder i_PathAdam through
        /// FormAdamTran and returns the dialog's m_bTranSuccess. It fails with a message when the
        /// local file is missing, the free-space check fails or the port cannot be opened, and it
        /// always leaves adamCom closed and null.
        /// </summary>
        private Boolean TransferFile (String i_PathAdam, String i_PathLocal, String i_fileName)
        {
	        Boolean		bSucceed = false;
            String []   szFileNames = new String [1];

	        long		lFileSize = 0;
	        Boolean		bFileExist = true;
	        
            szFileNames [0] = i_fileName;

            FileInfo pFile = new FileInfo (i_PathLocal +"\\"+ szFileNames[0]);
	        if (pFile.Exists == false)
		        bFileExist = false;

	        // The space check uses a fixed 11264 bytes, not the file's length, so it needs a prior
	        // listing that reported more free space than that.
	        lFileSize = 1024 * 11;
	        if (bFileExist == true)
	        {	// transfer files
		        if (lFileSize < m_AdamFreeSize)
		        {
			        if (adamCom != null)
			        {
                        adamCom.CloseComPort();
                        adamCom = null;
                    }

                    adamCom = new AdamCom(m_Port);

			        if( adamCom.OpenComPort() == true)
			        {
				        // set com port state for 5000 module
				        adamCom.SetComPortState(Baudrate.baud_57600, Databits.eightDataBits,	Parity.noParity, Stopbits.oneStopBit);

				        // set com port timeout parameters
				        adamCom.SetComPortTimeout(200, 200, 0, 200, 0);

				        // setup dialog
                        FormAdamTran formTran = new FormAdamTran(ref adamCom, ref rtbCmd, i_PathLocal, i_PathAdam, szFileNames);
				        formTran.ShowDialog();
                        this.Update();
				        // Success is whatever the transfer dialog reports after it closes.
				        if (formTran.m_bTranSuccess == true)
				        {
					        bSucceed = true;
				        }
				        else
				        {
					        bSucceed = false;
				        }
                        
                        formTran.Dispose();
				        adamCom.CloseComPort();
			        }
			        else
			        {
				        MessageBox.Show("Unable to open COM port!" , "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
			        }

                    if (adamCom != null)
                    {
                        adamCom.CloseComPort();
                        adamCom = null;
                    }
		        }
		        else
		        {
			        MessageBox.Show("There is no enough space on the ADAM-Series device." , "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
		        }
                
	        }
	        else
	        {
		        MessageBox.Show("Transfer file do not exist.\nPlease refresh the local system." , "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
	        }
	        
            return (bSucceed);
        }

        /// <summary>
        /// The timer switches itself off first, so no second tick runs during the blocking listing,
        /// even while its message boxes process window messages. It then lists the remote root and
        /// gives listViewAdam the shell image list before shell fills it.
        /// </summary>
        private void timer1_Tick(object sender, System.EventArgs e)
        {
            timer1.Enabled = false;
            // init Adam path = "\"

            m_rootPath = "\\";
            SetAdamPath(m_rootPath);

            shell.SetImageList (listViewAdam.Handle);
            shell.SetRemoteListViewItems (ref listViewAdam, ref cbxAdam, m_rootPath);
            cbxAdam.Enabled = true;

            RefreshFTPStatusBar();        
        }

        /// <summary>
        /// Serial port number for every later AdamCom; changing it does not reopen a connection
        /// already held in adamCom.
        /// </summary>
        public int PORT
        {
            get
            {
                return m_Port;
            }
            set
            {
                m_Port = value;
            }
        }

        /// <summary>
        /// Stops any running printer thread first, so at most one exists, then sets the loop flag
        /// and starts a new thread. The flag is set after the stop because stopping clears it.
        /// </summary>
        private void StartPrinterFcn()
		{
			try
			{
                StopPrinterFcn();
				m_bTPrinter = true;

                TrdPrinter = new Thread(new ThreadStart(PrinterFcn));
                TrdPrinter.Start();
			}
			catch (Exception exc)
			{
				MessageBox.Show(exc.Message);
			}

			return;
		}

        /// <summary>
        /// Same order as StartPrinterFcn for the receive thread: stop the old one, then set
        /// m_bTComRecv and start a new one.
        /// </summary>
        private void StartComRecvFcn()
		{
			try
			{
                StopComRecvFcn();
				m_bTComRecv = true;

                TrdComRecv = new Thread(new ThreadStart(ComRecvFcn));
                TrdComRecv.Start();
			}
			catch (Exception exc)
			{
				MessageBox.Show(exc.Message);
			}

            return;
		}

        /// <summary>
        /// Clears the loop flag, then aborts the thread and joins it, so PrinterFcn has finished
        /// before TrdPrinter is set to null. With no thread running only the flag changes.
        /// </summary>
        private void StopPrinterFcn()
		{
			try
			{
				m_bTPrinter = false;
				
				if (TrdPrinter != null)
				{
					TrdPrinter.Abort();		// stop Printer thread
					TrdPrinter.Join();
					TrdPrinter = null;
				}

				return;
			}
			catch (Exception exc)
			{
				MessageBox.Show(exc.Message);
			}

			return;
        }

        /// <summary>
        /// Same as StopPrinterFcn for the receive thread; after the join, ComRecvFcn no longer
        /// touches adamCom or m_RecvList.
        /// </summary>
        private void StopComRecvFcn()
		{
			try
			{
				m_bTComRecv = false;
				
				if (TrdComRecv != null)
				{
					TrdComRecv.Abort();		// stop receive thread
					TrdComRecv.Join();
					TrdComRecv = null;
				}
				
				return;
			}
			catch (Exception exc)
			{
				MessageBox.Show(exc.Message);
			}

			return;
        }	

    }
}
