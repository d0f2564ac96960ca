/*
 * Sets up a Windows Forms editor for sixteen rule slots, each wired as three inputs through a
 * logic box and a condition box to outputs, for a module reached over shared sockets. Each full
 * constructor first builds the designer controls, then takes the channel totals from the module
 * type, then calls InitializeCommon. InitializeCommon stores the shared sockets, list, index and
 * timeouts, and maps the numbered controls into indexable arrays. It also creates per-rule state
 * and per-channel arrays sized from those totals. InitialGCLLine reads the placed controls' bounds
 * to compute the connector segments and to position the three inversion boxes, so it needs the
 * layout to be settled first.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Advantech.Adam;

namespace Advantech.AdamForm
{
	/// <summary>
	///    Summary description for FormGCL.
	/// </summary>
	public partial class FormGCL : System.Windows.Forms.Form
	{
		/// <summary>
		/// Designer-created controls follow; InitializeCommon gathers the numbered ones into arrays
		/// so code can address them by rule or line index.
		/// </summary>
		private System.Windows.Forms.Label labTimeUnit;
		private System.Windows.Forms.NumericUpDown numUD_TimeUnit;
		private System.Windows.Forms.ToolBar toolBar1;
		private System.Windows.Forms.CheckBox chbxEnable;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel panelUp;
		private System.Windows.Forms.Panel panelStatus;
		private System.Windows.Forms.PictureBox pictureBox_Status;
		private System.Windows.Forms.Panel panelRun;
		private System.Windows.Forms.Panel panelProg;
		private System.Windows.Forms.Button btnRun;
		private System.Windows.Forms.Button btnProg;
		private System.Windows.Forms.Panel panelTool;
		private System.Windows.Forms.ToolBarButton tBarBtnEnable;
		private System.Windows.Forms.ToolBarButton tBarBtnDisable;
		private System.Windows.Forms.ToolBarButton tBarSeparator1;
		private System.Windows.Forms.ToolBarButton tBarBtnIPtable;
		private System.Windows.Forms.ToolBarButton tBarBtnMonitoring;
		private System.Windows.Forms.ToolBarButton tBarSeparator2;
		private System.Windows.Forms.ToolBarButton tBarBtnUploadProj;
		private System.Windows.Forms.ToolBarButton tBarBtnDownloadProj;

		#region variables definition
		private System.Windows.Forms.PictureBox pBoxRule1;
		private System.Windows.Forms.PictureBox pBoxRule2;
		private System.Windows.Forms.PictureBox pBoxRule3;
		private System.Windows.Forms.PictureBox pBoxRule4;
		private System.Windows.Forms.PictureBox pBoxRule5;
		private System.Windows.Forms.PictureBox pBoxRule6;
		private System.Windows.Forms.PictureBox pBoxRule7;
		private System.Windows.Forms.PictureBox pBoxRule8;
		private System.Windows.Forms.PictureBox pBoxRule9;
		private System.Windows.Forms.PictureBox pBoxRule10;
		private System.Windows.Forms.PictureBox pBoxRule11;
		private System.Windows.Forms.PictureBox pBoxRule12;
		private System.Windows.Forms.PictureBox pBoxRule13;
		private System.Windows.Forms.PictureBox pBoxRule14;
		private System.Windows.Forms.PictureBox pBoxRule15;
		private System.Windows.Forms.PictureBox pBoxRule16;
		private System.Windows.Forms.PictureBox pBoxLogic;
		private System.Windows.Forms.PictureBox pBoxCondition;
		private System.Windows.Forms.ImageList imageList1;
		private System.Windows.Forms.Panel panelRule;
		/// <summary>
		/// Starts false in InitializeCommon, so the form begins in the non-configurable state.
		/// </summary>
		private bool m_bCanConfig;
		/// <summary>
		/// Fixes the length of every per-rule array built in InitializeCommon: rules, address
		/// bytes, rule boxes, line boxes, rule labels and notes.
		/// </summary>
		private const int NUM_RULE = 16;
		private const int m_NewAdam6000FwVer = 5;

		/// <summary>
		/// Both sockets arrive by ref from the caller and are kept as references, so this form
		/// shares them with its owner rather than opening its own.
		/// </summary>
		private AdamSocket adamUDP;
		private AdamSocket adamModbus;

		/// <summary>
		/// One RuleClass per slot; InitializeCommon fills all NUM_RULE entries, so none is null
		/// afterwards.
		/// </summary>
		private RuleClass[] m_Rules;
		/// <summary>
		/// Jagged array of NUM_RULE rows, each a fresh 4-byte array, so each rule slot has its own
		/// address bytes.
		/// </summary>
		private byte[][] m_byIPs = null;
		private byte m_GCL_Status;
		/// <summary>
		/// Holds the sixteen pBoxRuleN controls; index 0 is pBoxRule1.
		/// </summary>
		private System.Windows.Forms.PictureBox[] pBoxRuleAll;
		private System.Windows.Forms.Label[] pBoxInputAll;
		private System.Windows.Forms.Label[] pBoxOutputAll;

		/// <summary>
		/// Index of the rule slot in focus; InitializeCommon sets it to 0, the first rule.
		/// </summary>
		private int m_IdxRule;

		private Adam6000Type m_Adam6000Type;
		private Adam500Type m_Adam500Type;

		/// <summary>
		/// Created only when the module reports analog inputs; otherwise it stays null.
		/// </summary>
		private ushort[] m_usAiRange;
		/// <summary>
		/// Created only when the module reports analog outputs; otherwise it stays null.
		/// </summary>
		private ushort[] m_usAoRange;
		private string m_szXmlContent;
		private System.Windows.Forms.StatusStrip m_statusBarMain;
		private System.Windows.Forms.Panel panelSingle;
		private System.Windows.Forms.Panel panelRulerSetting;
		private System.Windows.Forms.Panel panelGCL;
		/// <summary>
		/// The channel totals are set by each full constructor before InitializeCommon runs,
		/// because InitializeCommon sizes the per-channel arrays from them.
		/// </summary>
		private int m_iAiTotal;
		private int m_iAoTotal;
		private int m_iDiTotal;
		private int m_iDoTotal;
		private int m_iAiStart;
		private int m_iAoStart;
		private int m_iDiStart;
		private int m_iDoStart;
		private int m_iCounterFrequencyStart;
		private int m_iBurnStart;
		private int m_iCntTotal;
		private double[] m_fFrequencyPrecise;
		#endregion

		private System.Collections.ArrayList adamList;

		private int m_iIndex;
		private System.Windows.Forms.PictureBox pBoxSLight1;
		private System.Windows.Forms.PictureBox pBoxSLight2;
		private System.Windows.Forms.PictureBox pBoxSLight3;
		private System.Windows.Forms.PictureBox pBoxSLight4;
		private System.Windows.Forms.PictureBox pBoxSLight5;
		private System.Windows.Forms.PictureBox pBoxSLight6;
		private System.Windows.Forms.PictureBox pBoxSLight7;
		private System.Windows.Forms.Timer timer1;
		/// <summary>
		/// Array handed in by the caller, stored as is; the parameter comment describes it as UDP,
		/// Telnet and Modbus timeouts.
		/// </summary>
		private int[] m_iTimeout;
		private int m_iFailCount;
		private int m_iScanCount;
		/// <summary>
		/// Eight slots but only seven light boxes are mapped, so index 7 stays null and loops over
		/// this array must stop at 7 or test for null.
		/// </summary>
		private System.Windows.Forms.PictureBox[] pBoxSLight_All;

		private System.Windows.Forms.Label labInput1;
		private System.Windows.Forms.Label labInput2;
		private System.Windows.Forms.Label labInput3;
		private System.Windows.Forms.Label labInputS1;
		private System.Windows.Forms.Label labInputS2;
		private System.Windows.Forms.Label labInputS3;
		/// <summary>
		/// First index is the rule (0 to 15), second the input line (0 to 2); for example [4][2] is
		/// pBoxR5L3.
		/// </summary>
		private System.Windows.Forms.PictureBox[][] pBoxRL_All;
		private System.Windows.Forms.Label[] labInput_All;
		private System.Windows.Forms.Label[] labInputS_All;
		private System.Windows.Forms.Label[] labOutputIP_All;
		private bool[] m_bChEnabled;
		private System.Windows.Forms.Label pBoxInput1;
		private System.Windows.Forms.Label pBoxInput2;
		private System.Windows.Forms.Label pBoxInput3;
		private System.Windows.Forms.Label pBoxOutput3;
		private System.Windows.Forms.Label pBoxOutput2;
		private System.Windows.Forms.Label pBoxOutput1;
		private System.Windows.Forms.ImageList imgList_Logic;
		private System.Windows.Forms.ImageList imgList_Condition;
		private System.Windows.Forms.PictureBox pBoxR16L1;
		private System.Windows.Forms.PictureBox pBoxR16L2;
		private System.Windows.Forms.PictureBox pBoxR16L3;
		private System.Windows.Forms.PictureBox pBoxR15L3;
		private System.Windows.Forms.PictureBox pBoxR15L2;
		private System.Windows.Forms.PictureBox pBoxR15L1;
		private System.Windows.Forms.PictureBox pBoxR14L1;
		private System.Windows.Forms.PictureBox pBoxR14L2;
		private System.Windows.Forms.PictureBox pBoxR14L3;
		private System.Windows.Forms.PictureBox pBoxR13L1;
		private System.Windows.Forms.PictureBox pBoxR13L2;
		private System.Windows.Forms.PictureBox pBoxR13L3;
		private System.Windows.Forms.PictureBox pBoxR12L3;
		private System.Windows.Forms.PictureBox pBoxR12L2;
		private System.Windows.Forms.PictureBox pBoxR12L1;
		private System.Windows.Forms.PictureBox pBoxR11L1;
		private System.Windows.Forms.PictureBox pBoxR11L2;
		private System.Windows.Forms.PictureBox pBoxR11L3;
		private System.Windows.Forms.PictureBox pBoxR10L3;
		private System.Windows.Forms.PictureBox pBoxR10L2;
		private System.Windows.Forms.PictureBox pBoxR10L1;
		private System.Windows.Forms.PictureBox pBoxR9L2;
		private System.Windows.Forms.PictureBox pBoxR9L3;
		private System.Windows.Forms.PictureBox pBoxR9L1;
		private System.Windows.Forms.PictureBox pBoxR8L2;
		private System.Windows.Forms.PictureBox pBoxR8L3;
		private System.Windows.Forms.PictureBox pBoxR8L1;
		private System.Windows.Forms.PictureBox pBoxR7L1;
		private System.Windows.Forms.PictureBox pBoxR7L3;
		private System.Windows.Forms.PictureBox pBoxR7L2;
		private System.Windows.Forms.PictureBox pBoxR6L2;
		private System.Windows.Forms.PictureBox pBoxR6L3;
		private System.Windows.Forms.PictureBox pBoxR6L1;
		private System.Windows.Forms.PictureBox pBoxR5L1;
		private System.Windows.Forms.PictureBox pBoxR5L3;
		private System.Windows.Forms.PictureBox pBoxR5L2;
		private System.Windows.Forms.PictureBox pBoxR4L2;
		private System.Windows.Forms.PictureBox pBoxR4L3;
		private System.Windows.Forms.PictureBox pBoxR4L1;
		private System.Windows.Forms.PictureBox pBoxR3L2;
		private System.Windows.Forms.PictureBox pBoxR3L3;
		private System.Windows.Forms.PictureBox pBoxR3L1;
		private System.Windows.Forms.PictureBox pBoxR2L1;
		private System.Windows.Forms.PictureBox pBoxR2L2;
		private System.Windows.Forms.PictureBox pBoxR2L3;
		private System.Windows.Forms.PictureBox pBoxR1L2;
		private System.Windows.Forms.PictureBox pBoxR1L1;
		private System.Windows.Forms.PictureBox pBoxR1L3;
		private System.Windows.Forms.ImageList imgList_Rule;
		private bool m_bIsModified;
		private bool[][] m_bStatus;
		private byte[] m_byStatusChangeNum;
		private int[] m_iStatusChange;
		private System.Windows.Forms.Label labRule1;
		private System.Windows.Forms.Label labRule2;
		private System.Windows.Forms.Label labRule3;
		private System.Windows.Forms.Label labRule4;
		private System.Windows.Forms.Label labRule5;
		private System.Windows.Forms.Label labRule6;
		private System.Windows.Forms.Label labRule7;
		private System.Windows.Forms.Label labRule8;
		private System.Windows.Forms.Label labRule9;
		private System.Windows.Forms.Label labRule10;
		private System.Windows.Forms.Label labRule11;
		private System.Windows.Forms.Label labRule12;
		private System.Windows.Forms.Label labRule13;
		private System.Windows.Forms.Label labRule14;
		private System.Windows.Forms.Label labRule15;
		private System.Windows.Forms.Label labRule16;
		private int m_TimerStage;
		private System.Windows.Forms.Label[] labRule_All;
		private byte[] m_byDiMode;
		private byte[] m_byDoMode;
		private bool[] m_bRecordLastCount;
		private bool[] m_bDigitalFilter;
		private System.Windows.Forms.ToolBarButton tBarBtnProjContent;
		private System.Windows.Forms.ToolBarButton tBarSeparator3;
		private System.Windows.Forms.PictureBox pBoxBaseGCLDisable;
		private System.Windows.Forms.ImageList imageListIO;
		private System.Windows.Forms.Button btnDisable;
		private System.Windows.Forms.Panel panelDisable;
		private System.Windows.Forms.GroupBox gbxRuleSetting;
		private System.Windows.Forms.CheckBox chbxReverseDigitalVal;
		private System.Windows.Forms.Label labRuleNote;
		private System.Windows.Forms.RichTextBox txtRuleNote;
		private System.Windows.Forms.Button btnNoteEdit;
		private bool[] m_bInvert;
		private System.Windows.Forms.Label labOutputIP3;
		private System.Windows.Forms.Label labOutputIP2;
		private System.Windows.Forms.Label labOutputIP1;
		private System.Windows.Forms.Label labLogic;
		private System.Windows.Forms.Label labCondition;
		private System.Windows.Forms.ContextMenu ctxMenuRule;
		private System.Windows.Forms.MenuItem mItemEnableAllRules;
		private System.Windows.Forms.MenuItem mItemDisableAllRules;
		private System.Windows.Forms.ContextMenu ctxMenuSingle;
		private System.Windows.Forms.MenuItem mItem_ClearSetting;
		private string[] m_strRuleNoteAll;
		private System.Drawing.PointF[] ptLS;
		private System.Drawing.PointF[] ptLE;
		private System.Windows.Forms.PictureBox pBoxNot3;
		private System.Windows.Forms.PictureBox pBoxNot2;
		private System.Windows.Forms.PictureBox pBoxNot1;
		private System.Windows.Forms.Label labConditionTime;
		private System.Windows.Forms.PictureBox[] pBoxNotAll;

        /// <summary>
        /// Stores only the status strip and UDP socket; it does not build controls or call
        /// InitializeCommon, so every array and control field stays null.
        /// </summary>
        public FormGCL(ref StatusStrip statusBarMain, ref AdamSocket i_adamUDP)
        {
            m_statusBarMain = statusBarMain;
            adamUDP = i_adamUDP;
        }
		/// <summary>
		/// Order matters here. InitializeComponent must run first, because InitializeCommon copies
		/// control fields into arrays and sets pictureBox_Status.Image, which would throw on null
		/// controls. The totals must be set before InitializeCommon, which sizes the DI, DO,
		/// counter and AI arrays from them.
		/// </summary>
		public FormGCL(ref System.Windows.Forms.StatusStrip statusBarMain, ref AdamSocket i_adamUDP, ref AdamSocket i_adamModbus, Adam6000Type i_Adam6000Type, int i_iIndex, ref System.Collections.ArrayList i_adamList, int[] i_iTimeout)
		{
			InitializeComponent(); 
			
			m_Adam6000Type = i_Adam6000Type;
			m_iAiTotal = AnalogInput.GetChannelTotal(m_Adam6000Type);
			m_iAoTotal = AnalogOutput.GetChannelTotal(m_Adam6000Type);
			m_iDiTotal = DigitalInput.GetChannelTotal(m_Adam6000Type);
			m_iDoTotal = DigitalOutput.GetChannelTotal(m_Adam6000Type);
			m_iCntTotal = Counter.GetChannelTotal(m_Adam6000Type);
			InitializeCommon(ref statusBarMain, ref i_adamUDP, ref i_adamModbus, i_iIndex, ref i_adamList, i_iTimeout);
		}
		/// <summary>
		/// Same sequence as the previous constructor, but it also keeps the XML content string
		/// supplied by the caller.
		/// </summary>
		public FormGCL(ref System.Windows.Forms.StatusStrip statusBarMain, ref AdamSocket i_adamUDP, ref AdamSocket i_adamModbus, Adam6000Type i_Adam6000Type, int i_iIndex, ref System.Collections.ArrayList i_adamList, int[] i_iTimeout, string i_szXmlContent)
		{
			InitializeComponent(); 
			m_Adam6000Type = i_Adam6000Type;
			m_szXmlContent = i_szXmlContent;
			m_Adam6000Type = i_Adam6000Type;
			m_iAiTotal = AnalogInput.GetChannelTotal(m_Adam6000Type);
			m_iAoTotal = AnalogOutput.GetChannelTotal(m_Adam6000Type);
			m_iDiTotal = DigitalInput.GetChannelTotal(m_Adam6000Type);
			m_iDoTotal = DigitalOutput.GetChannelTotal(m_Adam6000Type);
			m_iCntTotal = Counter.GetChannelTotal(m_Adam6000Type);
			InitializeCommon(ref statusBarMain, ref i_adamUDP, ref i_adamModbus, i_iIndex, ref i_adamList, i_iTimeout);
		}
		/// <summary>
		/// For this module family only the analog input total comes from the type; the others are
		/// forced to 0. InitializeCommon therefore creates zero-length DI, counter and DO arrays
		/// and leaves m_usAoRange null.
		/// </summary>
		public FormGCL(ref System.Windows.Forms.StatusStrip statusBarMain, ref AdamSocket i_adamUDP, ref AdamSocket i_adamModbus, Adam500Type i_Adam500Type, int i_iIndex, ref System.Collections.ArrayList i_adamList, int[] i_iTimeout)
		{
			InitializeComponent();
			m_Adam500Type = i_Adam500Type;
			m_iAiTotal = AnalogInput.GetChannelTotal(m_Adam500Type);
			m_iAoTotal = 0;
			m_iDiTotal = 0;
			m_iDoTotal = 0;
			m_iCntTotal = 0;
			InitializeCommon(ref statusBarMain, ref i_adamUDP, ref i_adamModbus, i_iIndex, ref i_adamList, i_iTimeout);
		}
		/// <summary>
		/// Common Initialize Function
		/// </summary>
		/// <param name="i_adamUDP">UDP adam module</param>
		/// <param name="i_iIndex">adamUDP List index</param>
		/// <param name="i_adamList">list for adamUDP module</param>
		/// <param name="i_iTimeout">UDP Telnet Modbus timeout value</param>
		private void InitializeCommon(ref System.Windows.Forms.StatusStrip statusBarMain, ref AdamSocket i_adamUDP, ref AdamSocket i_adamModbus, int i_iIndex, ref System.Collections.ArrayList i_adamList, int[] i_iTimeout)
		{
            // Keeps the caller's references; later changes the owner makes to these objects are
            // seen here too.
            m_statusBarMain = statusBarMain;
			adamUDP			= i_adamUDP;
			adamModbus		= i_adamModbus;
			adamList		= i_adamList;
			m_iIndex		= i_iIndex;
			m_iTimeout		= i_iTimeout;

			pBoxRuleAll		= new PictureBox[NUM_RULE];
			pBoxRuleAll[0]	= pBoxRule1;
			pBoxRuleAll[1]	= pBoxRule2;
			pBoxRuleAll[2]	= pBoxRule3;
			pBoxRuleAll[3]	= pBoxRule4;
			pBoxRuleAll[4]	= pBoxRule5;
			pBoxRuleAll[5]	= pBoxRule6;
			pBoxRuleAll[6]	= pBoxRule7;
			pBoxRuleAll[7]	= pBoxRule8;
			pBoxRuleAll[8]	= pBoxRule9;
			pBoxRuleAll[9]	= pBoxRule10;
			pBoxRuleAll[10]	= pBoxRule11;
			pBoxRuleAll[11]	= pBoxRule12;
			pBoxRuleAll[12]	= pBoxRule13;
			pBoxRuleAll[13]	= pBoxRule14;
			pBoxRuleAll[14]	= pBoxRule15;
			pBoxRuleAll[15]	= pBoxRule16;
			// Input and output label arrays are fixed at three, matching the three lines drawn per
			// rule.
			pBoxInputAll = new Label[3];
			pBoxInputAll[0] = pBoxInput1;
			pBoxInputAll[1] = pBoxInput2;
			pBoxInputAll[2] = pBoxInput3;
			pBoxOutputAll = new Label[3];
			pBoxOutputAll[0] = pBoxOutput1;
			pBoxOutputAll[1] = pBoxOutput2;
			pBoxOutputAll[2] = pBoxOutput3;

			m_Rules			= new RuleClass[NUM_RULE];

			// Each slot gets a new RuleClass whose condition parameter starts at 100, the top of
			// its range.
			for(int i=0; i < m_Rules.Length; i++)
			{
				m_Rules[i]							= new RuleClass();
				m_Rules[i].iConditionParameter		= 100; //0 ~ 100; %
			}

			m_byIPs			= new byte[NUM_RULE][];
			for(int i=0; i < m_byIPs.Length; i++)
				m_byIPs[i]						= new byte[4];

			m_GCL_Status	= 0x33; // Default Disable

			m_bCanConfig	= false;

			pictureBox_Status.Image = imageList1.Images[8];

			m_IdxRule		= 0;

			// Each DI-side array has one entry per digital input plus one per counter; for
			// example, 6 DI and 2 counters give 8 entries. With both totals 0, the arrays are
			// empty rather than null.
			m_byDiMode = new byte[m_iDiTotal + m_iCntTotal];
			m_byDoMode = new byte[m_iDoTotal];
			m_bRecordLastCount = new bool[m_iDiTotal + m_iCntTotal];
			m_bDigitalFilter = new bool[m_iDiTotal + m_iCntTotal];
			m_bInvert = new bool[m_iDiTotal + m_iCntTotal];
			m_fFrequencyPrecise = new double[m_iDiTotal + m_iCntTotal];

			// The analog input range and enable arrays are built together and share the same
			// length, so one index covers both.
			if(m_iAiTotal>0)
			{
				m_usAiRange = new ushort[m_iAiTotal];
				m_bChEnabled = new bool[m_iAiTotal];
			}
			if(m_iAoTotal>0)
				m_usAoRange = new ushort[m_iAoTotal];

			m_iFailCount = 0;
			m_iScanCount = 0;

			// The timer stage restarts at 0, and the tick comes every 150 milliseconds, since
			// Windows Forms timers count in milliseconds.
			m_TimerStage = 0;
			timer1.Interval = 150;
			pBoxSLight_All = new PictureBox[8];
			pBoxSLight_All[0] = pBoxSLight1;
			pBoxSLight_All[1] = pBoxSLight2;
			pBoxSLight_All[2] = pBoxSLight3;
			pBoxSLight_All[3] = pBoxSLight4;
			pBoxSLight_All[4] = pBoxSLight5;
			pBoxSLight_All[5] = pBoxSLight6;
			pBoxSLight_All[6] = pBoxSLight7;

			// Each rule row gets its own three-element array before the designer boxes are
			// assigned into it.
			pBoxRL_All = new PictureBox[NUM_RULE][];
			for(int i=0;i<NUM_RULE;i++)
				pBoxRL_All[i] = new PictureBox[3];

			pBoxRL_All[0][0] = pBoxR1L1;
			pBoxRL_All[0][1] = pBoxR1L2;
			pBoxRL_All[0][2] = pBoxR1L3;
			pBoxRL_All[1][0] = pBoxR2L1;
			pBoxRL_All[1][1] = pBoxR2L2;
			pBoxRL_All[1][2] = pBoxR2L3;
			pBoxRL_All[2][0] = pBoxR3L1;
			pBoxRL_All[2][1] = pBoxR3L2;
			pBoxRL_All[2][2] = pBoxR3L3;
			pBoxRL_All[3][0] = pBoxR4L1;
			pBoxRL_All[3][1] = pBoxR4L2;
			pBoxRL_All[3][2] = pBoxR4L3;
			pBoxRL_All[4][0] = pBoxR5L1;
			pBoxRL_All[4][1] = pBoxR5L2;
			pBoxRL_All[4][2] = pBoxR5L3;
			pBoxRL_All[5][0] = pBoxR6L1;
			pBoxRL_All[5][1] = pBoxR6L2;
			pBoxRL_All[5][2] = pBoxR6L3;
			pBoxRL_All[6][0] = pBoxR7L1;
			pBoxRL_All[6][1] = pBoxR7L2;
			pBoxRL_All[6][2] = pBoxR7L3;
			pBoxRL_All[7][0] = pBoxR8L1;
			pBoxRL_All[7][1] = pBoxR8L2;
			pBoxRL_All[7][2] = pBoxR8L3;
			pBoxRL_All[8][0] = pBoxR9L1;
			pBoxRL_All[8][1] = pBoxR9L2;
			pBoxRL_All[8][2] = pBoxR9L3;
			pBoxRL_All[9][0] = pBoxR10L1;
			pBoxRL_All[9][1] = pBoxR10L2;
			pBoxRL_All[9][2] = pBoxR10L3;
			pBoxRL_All[10][0] = pBoxR11L1;
			pBoxRL_All[10][1] = pBoxR11L2;
			pBoxRL_All[10][2] = pBoxR11L3;
			pBoxRL_All[11][0] = pBoxR12L1;
			pBoxRL_All[11][1] = pBoxR12L2;
			pBoxRL_All[11][2] = pBoxR12L3;
			pBoxRL_All[12][0] = pBoxR13L1;
			pBoxRL_All[12][1] = pBoxR13L2;
			pBoxRL_All[12][2] = pBoxR13L3;
			pBoxRL_All[13][0] = pBoxR14L1;
			pBoxRL_All[13][1] = pBoxR14L2;
			pBoxRL_All[13][2] = pBoxR14L3;
			pBoxRL_All[14][0] = pBoxR15L1;
			pBoxRL_All[14][1] = pBoxR15L2;
			pBoxRL_All[14][2] = pBoxR15L3;
			pBoxRL_All[15][0] = pBoxR16L1;
			pBoxRL_All[15][1] = pBoxR16L2;
			pBoxRL_All[15][2] = pBoxR16L3;

			labInput_All = new Label[3];
			labInput_All[0] = labInput1;
			labInput_All[1] = labInput2;
			labInput_All[2] = labInput3;
			labInputS_All = new Label[3];
			labInputS_All[0] = labInputS1;
			labInputS_All[1] = labInputS2;
			labInputS_All[2] = labInputS3;
			labOutputIP_All = new Label[3];
			labOutputIP_All[0] = labOutputIP1;
			labOutputIP_All[1] = labOutputIP2;
			labOutputIP_All[2] = labOutputIP3;

			// Clears the three input texts so no designer placeholder shows before data is loaded.
			for(int i=0;i<3;i++)
			{
				labInput_All[i].Text = "";
				labInputS_All[i].Text = "";
			}

			m_bIsModified = false;

			labRule_All = new Label[NUM_RULE];
			labRule_All[0] = labRule1;
			labRule_All[1] = labRule2;
			labRule_All[2] = labRule3;
			labRule_All[3] = labRule4;
			labRule_All[4] = labRule5;
			labRule_All[5] = labRule6;
			labRule_All[6] = labRule7;
			labRule_All[7] = labRule8;
			labRule_All[8] = labRule9;
			labRule_All[9] = labRule10;
			labRule_All[10] = labRule11;
			labRule_All[11] = labRule12;
			labRule_All[12] = labRule13;
			labRule_All[13] = labRule14;
			labRule_All[14] = labRule15;
			labRule_All[15] = labRule16;

			// Every slot gets a note before any editing; for example, index 0 gets "< Rule1 >"
			// because the label counts from i+1.
			m_strRuleNoteAll = new string[NUM_RULE];
			for(int i=0;i<m_strRuleNoteAll.Length;i++)
			{	// initial default value
				m_strRuleNoteAll[i] = "< Rule" + Convert.ToString(i+1) + " >";
			}

			// Order matches the input lines: index 0 sits on the first input's segment and index 2
			// on the third's.
			pBoxNotAll = new PictureBox[3];
			pBoxNotAll[0] = this.pBoxNot1;
			pBoxNotAll[1] = this.pBoxNot2;
			pBoxNotAll[2] = this.pBoxNot3;


		}
		/// <summary>
		/// Initial picture box top & left for different module
		/// </summary>
		private void InitialGCLLine()
		{
			// Centers the logic box vertically on the second input, so the second input's
			// connector can run level into it.
			pBoxLogic.Top = pBoxInput2.Top + pBoxInput2.Height/2 - pBoxLogic.Height/2;
			pBoxCondition.Top = pBoxCondition.Top + pBoxCondition.Height/2 - pBoxCondition.Height/2 ;

			// Segment i runs from ptLS[i] to ptLE[i]; twelve segments cover the three input paths,
			// the logic-to-output path and the output fan.
			ptLS = new PointF[12];
			ptLE = new PointF[12];

			// input + slight card 1
			ptLS[0] = new PointF(pBoxInput1.Right,
								pBoxInput1.Top + pBoxInput1.Height /2);

			// The first input path turns 5 pixels to the right of light 1's right edge. From there
			// it drops to a quarter of the logic box's height, then runs level into the logic
			// box's left edge.
			ptLE[0] = new PointF(pBoxSLight1.Right +5,
								 pBoxInput1.Top + pBoxInput1.Height /2);

			// Each segment's start copies the previous end, so the path has no gaps.
			ptLS[1] = new PointF(ptLE[0].X,ptLE[0].Y);

			ptLE[1] = new PointF(ptLE[0].X, 
								pBoxLogic.Top + pBoxLogic.Height / 4);

			ptLS[2] = new PointF(ptLE[1].X,ptLE[1].Y);

			ptLE[2] = new PointF(pBoxLogic.Left,
								 ptLE[1].Y);

			// The inversion box sits just left of the logic box, centered on the line end. For
			// example, an end point of (200, 150) with a 12 by 10 box gives Left 188 and Top 145.
			// Control bounds and halvings are integers, so the (int) casts lose nothing.
			pBoxNot1.Top = (int)ptLE[2].Y - pBoxNot1.Height/2;
			pBoxNot1.Left = (int)ptLE[2].X- pBoxNot1.Width;

			// input 2 + slight card 2
            ptLS[3] = new PointF(pBoxInput2.Right,
                                pBoxInput2.Top + pBoxInput2.Height / 2);

            // This is a single segment to the logic box's vertical middle. It stays level because
            // the logic box was centered on this input, apart from a pixel of difference when the
            // halving rounds down.
            ptLE[3] = new PointF(pBoxLogic.Left,
                                pBoxLogic.Top + pBoxLogic.Height / 2);


			pBoxNot2.Top = (int)ptLE[3].Y - pBoxNot2.Height/2;
			pBoxNot2.Left = (int)ptLE[3].X- pBoxNot2.Width;

			// input 3 + slight card 3
			ptLS[4] = new PointF(pBoxInput3.Right,
								pBoxInput3.Top + pBoxInput3.Height /2);

			// Mirrors the first input path, using light 3 for the turn and meeting the logic box a
			// quarter of its height above its bottom.
			ptLE[4] = new PointF(pBoxSLight3.Right +5,
								pBoxInput3.Top + pBoxInput3.Height /2);

			ptLS[5] = new PointF(ptLE[4].X, ptLE[4].Y);

			ptLE[5] = new PointF(ptLE[4].X, 
								pBoxLogic.Bottom - pBoxLogic.Height / 4);

			ptLS[6] = new PointF(ptLE[5].X, ptLE[5].Y);

			ptLE[6] = new PointF(pBoxLogic.Left,
								 ptLE[5].Y);

			// Placed the same way as the first inversion box, on the third path's end.
			pBoxNot3.Top = (int)ptLE[6].Y - pBoxNot3.Height/2;
			pBoxNot3.Left = (int)ptLE[6].X- pBoxNot3.Width;

			// output 2 + slight card 5
			ptLS[7] = new PointF(pBoxLogic.Right,
								 ptLE[3].Y);

			// Leaves the logic box at the second input's height and reaches the condition box's
			// left edge.
			ptLE[7] = new PointF(pBoxCondition.Left,
								 ptLE[3].Y);

			ptLS[8] = new PointF(ptLE[7].X,ptLE[7].Y);

			// Continues level from the condition box's left edge to the second output's left edge.
			ptLE[8] = new PointF(pBoxOutput2.Left, ptLE[7].Y);

			// output 1 + slight card 6
			ptLS[9] = new PointF(pBoxSLight6.Left -5,
								 pBoxSLight5.Top + pBoxSLight5.Height/2);

			// Forms a vertical bus 5 pixels left of light 6. It runs from the middle height of
			// light 5 down to the middle height of light 7.
			ptLE[9] = new PointF(ptLS[9].X, 
								 pBoxSLight7.Top + pBoxSLight7.Height/2);

			ptLS[10] = new PointF(ptLS[9].X,ptLS[9].Y);

			// The top of the bus branches level to the first output's left edge.
			ptLE[10] = new PointF(pBoxOutput1.Left,
								 ptLS[9].Y);

			// output 3 + slight card 7
			ptLS[11] = new PointF(ptLE[9].X,ptLE[9].Y);

			// The bottom of the bus branches level to the third output's left edge, so all three
			// outputs share one bus.
			ptLE[11] = new PointF(pBoxOutput3.Left,
								  ptLE[9].Y);




		}

		/// <summary>
		/// Designer components are released only on an explicit dispose. The base form call then
		/// runs in both the disposing and finalizer paths.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
