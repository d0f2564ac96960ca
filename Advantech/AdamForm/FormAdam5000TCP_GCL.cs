/*
 * Builds a form that holds 32 rule records for an Adam 5000 TCP device, together with per-slot I/O
 * details read from that device. The full constructor first asks the UDP socket for each occupied
 * slot's channel counts, analog ranges, enabled channels and counter mode, and stores them in
 * SlotDetail objects. It then gathers the designer's numbered controls into indexed arrays, so
 * rules and their three inputs and outputs can be reached by position. The rule objects and notes
 * are sized for 32 rules, while the per-rule control arrays hold 16. ReadModAddr sends one ASCII
 * command over the same UDP socket and parses two hex fields from the reply, and GetAdam5000Type
 * turns a numeric module code into the library's module type.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.Threading;
using System.Net.NetworkInformation;
using System.Net.Sockets;

using Advantech.Adam;
namespace Advantech.AdamForm
{
	public partial class FormAdam5000TCP_GCL : System.Windows.Forms.Form
	{
        private System.Windows.Forms.Label labTimeUnit;
        private System.Windows.Forms.NumericUpDown numUD_TimeUnit;
        private System.Windows.Forms.ToolBar toolBar1;
        private System.Windows.Forms.CheckBox chbxEnable;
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
        private bool m_bCanConfig;
        /// <summary>
        /// Sizes the per-rule control arrays: rule boxes, rule labels, question labels and the 16x3
        /// grid of rule boxes. m_Rules and m_strRuleNoteAll use twice this, which is 32 entries.
        /// </summary>
        private const int NUM_RULE = 16;
        /// <summary>
        /// Number of input and output positions shown for one rule. It sizes the input, output,
        /// input-S, output-IP, question and NOT control arrays.
        /// </summary>
        private const int NUM_RULE_DETAILS = 3;

        /// <summary>
        /// Every device query in the full constructor and in ReadModAddr goes through this socket.
        /// </summary>
        private AdamSocket adamUDP;
        /// <summary>
        /// Only the full constructor stores this socket; after the UDP-only constructor it stays
        /// null.
        /// </summary>
        private AdamSocket adamModbus;
        /// <summary>
        /// Holds 32 rule objects. The full constructor creates them with iConditionParameter preset
        /// to 200.
        /// </summary>
        private Adam5000TCP_RuleClass[] m_Rules;
        /// <summary>
        /// Sixteen 4-byte entries, all zero after construction.
        /// </summary>
        private byte[][] m_byIPs;
        private byte m_GCL_Status;

        /// <summary>
        /// Designer rule boxes collected by position: index k holds pBoxRule(k+1).
        /// </summary>
        private PictureBox[] pBoxRuleAll;
        private Label[] pBoxInputAll;
        private Label[] pBoxOutputAll;

        private int m_IdxRuleBase;
        private int m_IdxRule;
        private Adam5000Type[] m_Adam5000TypeList;
        /// <summary>
        /// One SlotDetail per slot name, but entries are created only for indexes below
        /// m_Adam5000TypeList.Length.
        /// </summary>
        private SlotDetail[] m_SlotDetailList;
        private System.Windows.Forms.StatusStrip m_statusBarMain;
        private Panel panelSingle;
        private Panel panelRulerSetting;
        private Panel panelGCL;
        private ArrayList adamList;
        private int m_iIndex;
        private PictureBox pBoxSLight1;
        private PictureBox pBoxSLight2;
        private PictureBox pBoxSLight3;
        private PictureBox pBoxSLight4;
        private PictureBox pBoxSLight5;
        private PictureBox pBoxSLight6;
        private PictureBox pBoxSLight7;
        private System.Windows.Forms.Timer timer1;
        private int[] m_iTimeout;
        /// <summary>
        /// Both counters start at zero in the full constructor.
        /// </summary>
        private int m_iFailCount;
        private int m_iScanCount;
        private PictureBox[] pBoxSLight_All;
        private Label labInput1;
        private Label labInput2;
        private Label labInput3;
        private Label labInputS1;
        private Label labInputS2;
        private Label labInputS3;
        /// <summary>
        /// Sixteen rows of three boxes; row r, column c holds pBoxR(r+1)L(c+1).
        /// </summary>
        private PictureBox[][] pBoxRL_All;
        private Label[] labInput_All;
        private Label[] labInputQuestion_All;
        private Label[] labInputS_All;
        private Label[] labOutputIP_All;
        private Label[] labOutputQuestion_All;
        private Label pBoxInput1;
        private Label pBoxInput2;
        private Label pBoxInput3;
        private Label pBoxOutput3;
        private Label pBoxOutput2;
        private Label pBoxOutput1;
        private ImageList imgList_Logic;
        private ImageList imgList_Condition;
        private PictureBox pBoxR16L1;
        private PictureBox pBoxR16L2;
        private PictureBox pBoxR16L3;
        private PictureBox pBoxR15L3;
        private PictureBox pBoxR15L2;
        private PictureBox pBoxR15L1;
        private PictureBox pBoxR14L1;
        private PictureBox pBoxR14L2;
        private PictureBox pBoxR14L3;
        private PictureBox pBoxR13L1;
        private PictureBox pBoxR13L2;
        private PictureBox pBoxR13L3;
        private PictureBox pBoxR12L3;
        private PictureBox pBoxR12L2;
        private PictureBox pBoxR12L1;
        private PictureBox pBoxR11L1;
        private PictureBox pBoxR11L2;
        private PictureBox pBoxR11L3;
        private PictureBox pBoxR10L3;
        private PictureBox pBoxR10L2;
        private PictureBox pBoxR10L1;
        private PictureBox pBoxR9L2;
        private PictureBox pBoxR9L3;
        private PictureBox pBoxR9L1;
        private PictureBox pBoxR8L2;
        private PictureBox pBoxR8L3;
        private PictureBox pBoxR8L1;
        private PictureBox pBoxR7L1;
        private PictureBox pBoxR7L3;
        private PictureBox pBoxR7L2;
        private PictureBox pBoxR6L2;
        private PictureBox pBoxR6L3;
        private PictureBox pBoxR6L1;
        private PictureBox pBoxR5L1;
        private PictureBox pBoxR5L3;
        private PictureBox pBoxR5L2;
        private PictureBox pBoxR4L2;
        private PictureBox pBoxR4L3;
        private PictureBox pBoxR4L1;
        private PictureBox pBoxR3L2;
        private PictureBox pBoxR3L3;
        private PictureBox pBoxR3L1;
        private PictureBox pBoxR2L1;
        private PictureBox pBoxR2L2;
        private PictureBox pBoxR2L3;
        private PictureBox pBoxR1L2;
        private PictureBox pBoxR1L1;
        private PictureBox pBoxR1L3;
        private ImageList imgList_Rule;
        private bool m_bIsModified;
        private bool[][] m_bStatus;
        private byte[] m_byStatusChangeNum;
        private int[] m_iStatusChange;
        private Label labRule1;
        private Label labRule2;
        private Label labRule3;
        private Label labRule4;
        private Label labRule5;
        private Label labRule6;
        private Label labRule7;
        private Label labRule8;
        private Label labRule9;
        private Label labRule10;
        private Label labRule11;
        private Label labRule12;
        private Label labRule13;
        private Label labRule14;
        private Label labRule15;
        private Label labRule16;
        private int m_TimerStage;
        private Label[] labRule_All;
        private Label[] labRuleQuestion_All;
        private System.Windows.Forms.ToolBarButton tBarBtnProjContent;
        private System.Windows.Forms.ToolBarButton tBarSeparator3;
        private System.Windows.Forms.PictureBox pBoxBaseGCLDisable;
        private ImageList imageListIO;
        private Button btnDisable;
        private Panel panelDisable;
        private GroupBox gbxRuleSetting;
        private CheckBox chbxReverseDigitalVal;
        private Label labRuleNote;
        private RichTextBox txtRuleNote;
        private Button btnNoteEdit;
        private Label labOutputIP3;
        private Label labOutputIP2;
        private Label labOutputIP1;
        private Label labLogic;
        private Label labCondition;
        private ContextMenu ctxMenuRule;
        private MenuItem mItemEnableAllRules;
        private MenuItem mItemDisableAllRules;
        /// <summary>
        /// Display notes for all 32 rules. They default to "&lt; RuleN &gt;", with N counting from
        /// 1.
        /// </summary>
        private string[] m_strRuleNoteAll;
        private string[] m_szSlots;
        private ContextMenu ctxMenuSingle;
        private MenuItem mItem_ClearSetting;
        private PointF[] ptLS;
        private PointF[] ptLE;
        private PictureBox pBoxNot3;
        private PictureBox pBoxNot2;
        private PictureBox pBoxNot1;
        private Label labConditionTime;
        private Label labInputQuestion1;
        private Label labInputQuestion3;
        private Label labInputQuestion2;
        private Label labOutputQuestion1;
        private Label labOutputQuestion2;
        private Label labOutputQuestion3;
        private Label labRuleQuestion1;
        private Label labRuleQuestion2;
        private Label labRuleQuestion3;
        private Label labRuleQuestion4;
        private Label labRuleQuestion5;
        private Label labRuleQuestion8;
        private Label labRuleQuestion7;
        private Label labRuleQuestion6;
        private Label labRuleQuestion9;
        private Label labRuleQuestion16;
        private Label labRuleQuestion15;
        private Label labRuleQuestion14;
        private Label labRuleQuestion13;
        private Label labRuleQuestion12;
        private Label labRuleQuestion11;
        private Label labRuleQuestion10;
        private TableLayoutPanel tbPanelRuleSwitch;
        private Label labRule1to16Question;
        private Label labRule17to32Question;
        private RadioButton rdoBtnRule1to16;
        private RadioButton rdoBtnRule17to32;
        private MenuItem mItemEnable1to16;
        private MenuItem mItemDisable1to16;
        private MenuItem mItemEnable17to32;
        private MenuItem mItemDisable17to32;
        private PictureBox[] pBoxNotAll;

        /// <summary>
        /// Stores only the status strip and the UDP socket. It does not call InitializeComponent,
        /// and it builds none of the control arrays, rule objects or slot details that the full
        /// constructor sets up.
        /// </summary>
        public FormAdam5000TCP_GCL(ref StatusStrip statusBarMain, ref AdamSocket i_adamUDP) 
		{
			//UDP only
			m_statusBarMain = statusBarMain;
			adamUDP = i_adamUDP;
		}
        /// <summary>
        /// InitializeComponent runs first because every later step assigns or reads designer
        /// controls, such as pictureBox_Status, timer1 and the labels. Slot details are then read
        /// from the device through i_adamUDP, so this constructor makes device queries for each
        /// occupied slot before it returns.
        /// </summary>
        public FormAdam5000TCP_GCL(ref StatusStrip statusBarMain, ref AdamSocket i_adamUDP, ref AdamSocket i_adamModbus, Adam5000Type[] i_Adam5000TypeList, string[] i_szSlots, int i_iIndex, ref ArrayList i_adamList, int[] i_iTimeout)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

			// The form keeps the socket and list objects the caller passed in and works on those
			// same objects.
			m_statusBarMain = statusBarMain;
			adamUDP = i_adamUDP;
			adamModbus = i_adamModbus;
			adamList = i_adamList;
			m_iIndex = i_iIndex;
			// The length of i_Adam5000TypeList[] includes PAC. The length of m_iTimeout[] excludes PAC
			m_Adam5000TypeList = i_Adam5000TypeList;
			m_szSlots = i_szSlots;
			m_iTimeout = i_iTimeout;

			// This array is sized from the slot names. The loop below, however, indexes m_szSlots
			// and the address arrays by the type list's length, so both must be at least as long
			// as m_Adam5000TypeList.
			m_SlotDetailList = new SlotDetail[m_szSlots.Length];

			int[] iStartAddr;
			int[] iEndAddr;
			// Fills the per-slot start and end Modbus addresses; the loop reads them at index i
			// for each occupied slot.
			GetModbusAddr(ref m_szSlots, out iStartAddr, out iEndAddr);

			// Every slot gets a SlotDetail, empty ones included; only slots whose type is not NONE
			// are queried below.
			for(int i=0; i<m_Adam5000TypeList.Length ;i++)
			{
				m_SlotDetailList[i] = new SlotDetail(i, m_szSlots[i], m_Adam5000TypeList[i]);

				if(m_Adam5000TypeList[i] != Adam5000Type.NONE)
				{
                    //Obtain the total number of each I/O of each module
                    m_SlotDetailList[i].Ai_Total = AnalogInput.GetChannelTotal(m_SlotDetailList[i].GetAdam5000Type());
                    m_SlotDetailList[i].Ao_Total = AnalogOutput.GetChannelTotal(m_SlotDetailList[i].GetAdam5000Type());
                    m_SlotDetailList[i].Di_Total = DigitalInput.GetChannelTotal(m_SlotDetailList[i].GetAdam5000Type());
                    m_SlotDetailList[i].Do_Total = DigitalOutput.GetChannelTotal(m_SlotDetailList[i].GetAdam5000Type());
                    m_SlotDetailList[i].Cnt_Total = Counter.GetChannelTotal(m_SlotDetailList[i].GetAdam5000Type());

					// Addresses are stored only for occupied slots.
					m_SlotDetailList[i].StartModbusAddr = iStartAddr[i];
					m_SlotDetailList[i].EndModbusAddr = iEndAddr[i];
                    
                    //AI information
					if(m_SlotDetailList[i].Ai_Total > 0)
					{
						byte byAICurrentRange;
						byte[] byAIRange = new byte[m_SlotDetailList[i].Ai_Total];
						// These three types report one range for the whole module. It is read once
						// and copied to every channel, so an 8-channel module gets the same byte
						// in all 8 entries. The module range returned with it is not kept.
						if(m_SlotDetailList[i].GetAdam5000Type() == Adam5000Type.RTD_5pChs ||
							m_SlotDetailList[i].GetAdam5000Type() == Adam5000Type.TC_5pChs ||
							m_SlotDetailList[i].GetAdam5000Type() == Adam5000Type.V_mA_Sink_8ChsSingle)
						{
							byte byModuleRange = 0;
							adamUDP.AnalogInput().GetRangeIntegration(i, out byAICurrentRange, out byModuleRange);
							for (int j=0; j<m_SlotDetailList[i].Ai_Total; j++)
							{
								byAIRange[j] = byAICurrentRange;
							}
						}
						else if(m_SlotDetailList[i].GetAdam5000Type() == Adam5000Type.V_mA_Sink_8ChsDiff_2p ||
							m_SlotDetailList[i].GetAdam5000Type() == Adam5000Type.TC_8pChs ||
							m_SlotDetailList[i].GetAdam5000Type() == Adam5000Type.RTD_8pChs ||
							m_SlotDetailList[i].GetAdam5000Type() == Adam5000Type.V_mA_Sink_8ChsDiff
							)
						{
							for (int j=0; j<m_SlotDetailList[i].Ai_Total; j++)
							{
								adamUDP.AnalogInput().GetInputRange(i, j, out byAICurrentRange);
								byAIRange[j] = byAICurrentRange;			
							}
						}
                        

						// AI types outside both branches skip the queries, so their ranges stay as
						// the zero bytes a new array starts with.
						m_SlotDetailList[i].Analog_Range = byAIRange;
					}
                    //AO information
					if(m_SlotDetailList[i].Ao_Total > 0)
					{
						byte byAOCurrentRange;
						byte[] byAORange = new byte[m_SlotDetailList[i].Ao_Total];
						// Only this type has its output ranges read; other AO modules get an
						// all-zero array of Ao_Total bytes.
						if(m_SlotDetailList[i].GetAdam5000Type() == Adam5000Type.W_mA_4Chs)
						{
							for (int j=0; j<m_SlotDetailList[i].Ao_Total; j++)
							{
								adamUDP.AnalogOutput().GetConfiguration(i, j, out byAOCurrentRange);
								byAORange[j] = byAOCurrentRange;
							}
						}
						
						// Analog_Range is shared with the AI case. For a module with both AI and
						// AO channels, the output ranges assigned here replace the input ranges
						// stored above.
						m_SlotDetailList[i].Analog_Range = byAORange;
					}

                    //AI and counter (IAC) information
					if(m_SlotDetailList[i].Ai_Total > 0)
					{
						bool[] bAIEnabled;
						// Stores the flag array returned for this slot's Ai_Total channels as it
						// is.
						adamUDP.AnalogInput().GetChannelEnabled(i, m_SlotDetailList[i].Ai_Total, out bAIEnabled);
						m_SlotDetailList[i].Ch_Enabled = bAIEnabled;
					}

					// Counter mode is read once per slot, not per channel.
					if(m_SlotDetailList[i].Cnt_Total > 0)
					{   
						byte byMode = 0;
						adamUDP.Counter().GetMode(i, out byMode);
						m_SlotDetailList[i].Cnt_Mode = byMode;
					}
				}
			}

			// From here on, designer controls are gathered into arrays, so a rule or a detail
			// position can be reached by index instead of by field name.
			pBoxRuleAll = new PictureBox[NUM_RULE];
			pBoxRuleAll[0] = pBoxRule1;
			pBoxRuleAll[1] = pBoxRule2;
			pBoxRuleAll[2] = pBoxRule3;
			pBoxRuleAll[3] = pBoxRule4;
			pBoxRuleAll[4] = pBoxRule5;
			pBoxRuleAll[5] = pBoxRule6;
			pBoxRuleAll[6] = pBoxRule7;
			pBoxRuleAll[7] = pBoxRule8;
			pBoxRuleAll[8] = pBoxRule9;
			pBoxRuleAll[9] = pBoxRule10;
			pBoxRuleAll[10] = pBoxRule11;
			pBoxRuleAll[11] = pBoxRule12;
			pBoxRuleAll[12] = pBoxRule13;
			pBoxRuleAll[13] = pBoxRule14;
			pBoxRuleAll[
				14] = pBoxRule15;
			pBoxRuleAll[15] = pBoxRule16;
			
			// Three-entry arrays matching NUM_RULE_DETAILS; index 0 is the first input or output.
			pBoxInputAll = new Label[NUM_RULE_DETAILS];
			pBoxInputAll[0] = pBoxInput1;
			pBoxInputAll[1] = pBoxInput2;
			pBoxInputAll[2] = pBoxInput3;
			
			pBoxOutputAll = new Label[NUM_RULE_DETAILS];
            pBoxOutputAll[0] = this.pBoxOutput1;
            pBoxOutputAll[1] = this.pBoxOutput2;
            pBoxOutputAll[2] = this.pBoxOutput3;
			
			// Creates 32 rule objects, twice NUM_RULE; each starts with iConditionParameter 200.
			m_Rules = new Adam5000TCP_RuleClass[NUM_RULE*2];
			for(int i=0; i<m_Rules.Length; i++)
			{
				m_Rules[i] = new Adam5000TCP_RuleClass();
				m_Rules[i].iConditionParameter = 200;
			}

			//to reset m_byIPs to zeroes
            m_byIPs = new byte[NUM_RULE][];
			for(int i=0; i<m_byIPs.Length; i++)
			{
				m_byIPs[i] = new byte[4];
			}
			// These are fixed starting values; no status has been read from the device at this
			// point.
			m_GCL_Status = 0x33;
			m_bCanConfig = false;

			// imageList1 must hold at least nine images, because index 8 is used here.
			pictureBox_Status.Image = imageList1.Images[8];

			// Both rule indexes start at zero.
			m_IdxRuleBase = 0;
			m_IdxRule = 0;

			m_iFailCount = 0;
			m_iScanCount = 0;

			m_TimerStage = 0;
			// The timer ticks every 150 ms. The stage, scan and fail counters set just above all
			// start at zero, so the first tick begins from a known state.
			timer1.Interval = 150;

			// Collects the status light boxes by position.
			pBoxSLight_All = new PictureBox[8];
			pBoxSLight_All[0] = pBoxSLight1;
			pBoxSLight_All[1] = pBoxSLight2;
			pBoxSLight_All[2] = pBoxSLight3;
			pBoxSLight_All[3] = pBoxSLight4;
			pBoxSLight_All[4] = pBoxSLight5;
			pBoxSLight_All[5] = pBoxSLight6;
			pBoxSLight_All[6] = pBoxSLight7;

			//rule1
			pBoxRL_All = new PictureBox[NUM_RULE][];
			for(int i=0; i<NUM_RULE; i++)
				pBoxRL_All[i] = new PictureBox[3];

			pBoxRL_All[0][0] = pBoxR1L1;
			pBoxRL_All[0][1] = pBoxR1L2;
			pBoxRL_All[0][2] = pBoxR1L3;
		
			//rule2
			pBoxRL_All[1][0] = pBoxR2L1;
			pBoxRL_All[1][1] = pBoxR2L2;
			pBoxRL_All[1][2] = pBoxR2L3;

			//rule3
			pBoxRL_All[2][0] = pBoxR3L1;
			pBoxRL_All[2][1] = pBoxR3L2;
			pBoxRL_All[2][2] = pBoxR3L3;

			//rule4
			pBoxRL_All[3][0] = pBoxR4L1;
			pBoxRL_All[3][1] = pBoxR4L2;
			pBoxRL_All[3][2] = pBoxR4L3;

			//rule5
			pBoxRL_All[4][0] = pBoxR5L1;
			pBoxRL_All[4][1] = pBoxR5L2;
			pBoxRL_All[4][2] = pBoxR5L3;

			//rule6
			pBoxRL_All[5][0] = pBoxR6L1;
			pBoxRL_All[5][1] = pBoxR6L2;
			pBoxRL_All[5][2] = pBoxR6L3;

			//rule7
			pBoxRL_All[6][0] = pBoxR7L1;
			pBoxRL_All[6][1] = pBoxR7L2;
			pBoxRL_All[6][2] = pBoxR7L3;

			//rule8
			pBoxRL_All[7][0] = pBoxR8L1;
			pBoxRL_All[7][1] = pBoxR8L2;
			pBoxRL_All[7][2] = pBoxR8L3;

			//rule9
			pBoxRL_All[8][0] = pBoxR9L1;
			pBoxRL_All[8][1] = pBoxR9L2;
			pBoxRL_All[8][2] = pBoxR9L3;

			//rule10
			pBoxRL_All[9][0] = pBoxR10L1;
			pBoxRL_All[9][1] = pBoxR10L2;
			pBoxRL_All[9][2] = pBoxR10L3;

			//rule11
			pBoxRL_All[10][0] = pBoxR11L1;
			pBoxRL_All[10][1] = pBoxR11L2;
			pBoxRL_All[10][2] = pBoxR11L3;

			//rule12
			pBoxRL_All[11][0] = pBoxR12L1;
			pBoxRL_All[11][1] = pBoxR12L2;
			pBoxRL_All[11][2] = pBoxR12L3;

			//rule13
			pBoxRL_All[12][0] = pBoxR13L1;
			pBoxRL_All[12][1] = pBoxR13L2;
			pBoxRL_All[12][2] = pBoxR13L3;

			//rule14
			pBoxRL_All[13][0] = pBoxR14L1;
			pBoxRL_All[13][1] = pBoxR14L2;
			pBoxRL_All[13][2] = pBoxR14L3;

			//rule15
			pBoxRL_All[14][0] = pBoxR15L1;
			pBoxRL_All[14][1] = pBoxR15L2;
			pBoxRL_All[14][2] = pBoxR15L3;

			//rule16
			pBoxRL_All[15][0] = pBoxR16L1;
			pBoxRL_All[15][1] = pBoxR16L2;
			pBoxRL_All[15][2] = pBoxR16L3;

			// The input, question, input-S, output-IP and output-question labels are each gathered
			// into three-entry arrays indexed like pBoxInputAll.
			labInput_All = new Label[NUM_RULE_DETAILS];
			labInput_All[0] = labInput1;
			labInput_All[1] = labInput2;
			labInput_All[2] = labInput3;

			labInputQuestion_All = new Label[NUM_RULE_DETAILS];
			labInputQuestion_All[0] = labInputQuestion1;
			labInputQuestion_All[1] = labInputQuestion2;
			labInputQuestion_All[2] = labInputQuestion3;

			labInputS_All = new Label[NUM_RULE_DETAILS];
			labInputS_All[0] = labInputS1;
			labInputS_All[1] = labInputS2;
			labInputS_All[2] = labInputS3;

			labOutputIP_All = new Label[NUM_RULE_DETAILS];
			labOutputIP_All[0] = labOutputIP1;
			labOutputIP_All[1] = labOutputIP2;
			labOutputIP_All[2] = labOutputIP3;

			labOutputQuestion_All = new Label[NUM_RULE_DETAILS];
			labOutputQuestion_All[0] = labOutputQuestion1;
			labOutputQuestion_All[1] = labOutputQuestion2;
			labOutputQuestion_All[2] = labOutputQuestion3;

            // Only the input and input-S captions are cleared here; the question labels are hidden
            // by the call at the end.
            for (int i = 0; i < 3; i++)              
            {
                labInput_All[i].Text = "";

                labInputS_All[i].Text = "";
            }

            // A freshly built form counts as unmodified.
            m_bIsModified = false;

			// Rule labels and rule question labels follow the same zero-based layout as
			// pBoxRuleAll.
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

			labRuleQuestion_All = new Label[NUM_RULE];
			labRuleQuestion_All[0] = labRuleQuestion1;
			labRuleQuestion_All[1] = labRuleQuestion2;
			labRuleQuestion_All[2] = labRuleQuestion3;
			labRuleQuestion_All[3] = labRuleQuestion4;
			labRuleQuestion_All[4] = labRuleQuestion5;
			labRuleQuestion_All[5] = labRuleQuestion6;
			labRuleQuestion_All[6] = labRuleQuestion7;
			labRuleQuestion_All[7] = labRuleQuestion8;
			labRuleQuestion_All[8] = labRuleQuestion9;
			labRuleQuestion_All[9] = labRuleQuestion10;
			labRuleQuestion_All[10] = labRuleQuestion11;
			labRuleQuestion_All[11] = labRuleQuestion12;
			labRuleQuestion_All[12] = labRuleQuestion13;
			labRuleQuestion_All[13] = labRuleQuestion14;
			labRuleQuestion_All[14] = labRuleQuestion15;
			labRuleQuestion_All[15] = labRuleQuestion16;

			// For example, i = 0 gives "< Rule1 >" and i = 31 gives "< Rule32 >".
			m_strRuleNoteAll = new string[NUM_RULE*2];
			for(int i=0; i<m_strRuleNoteAll.Length; i++)
				m_strRuleNoteAll[i] = "< Rule" + Convert.ToString(i+1) + " >";

			pBoxNotAll = new PictureBox[3];
			pBoxNotAll[0] = pBoxNot1;
			pBoxNotAll[1] = pBoxNot2;
			pBoxNotAll[2] = pBoxNot3;
		
			// This call runs last, once every label array above has been filled.
			HideAllQuestionLabel();
		}		

		/// <summary>
		/// Queries one slot over UDP and returns two hex fields from the reply through the ref
		/// arguments. For iSlot 3 the command is "$01PN03FF\r"; X02 pads the slot to two uppercase
		/// hex digits, so slot 10 becomes "0A". On success, characters 3 to 6 of the reply are
		/// parsed as hex into iFourDigits, and everything from character 7 on goes into iLen. A
		/// reply "&gt;0100200A" gives 0x0020 = 32 and 0x0A = 10. A failed transaction or a reply
		/// with no '&gt;' returns false and leaves both ref values unchanged.
		/// </summary>
		bool ReadModAddr(int iSlot, ref int iFourDigits, ref int iLen)
		{
			bool bSuccess;
			string szCommand = "";
			string szResponseStr = "";
			string szTemp = "";


			szCommand = "$01PN" + iSlot.ToString("X02") + "FF\r";

			if(adamUDP.AdamTransaction(szCommand, out szResponseStr))
			{
				// Any '>' in the reply counts as success. If the reply has one but is shorter than
				// 8 characters, or has non-hex text in either field, Substring or int.Parse throws
				// instead of the method returning false.
				if(szResponseStr.IndexOf(">")!=-1)
				{
					szTemp = szResponseStr.Substring(3,4);
					iFourDigits = int.Parse(szTemp,System.Globalization.NumberStyles.HexNumber);

					szTemp = szResponseStr.Substring(7);
					iLen = int.Parse(szTemp,System.Globalization.NumberStyles.HexNumber); 
					bSuccess = true;
				}
				else
				{
					bSuccess = false;
				}
			}
			else
			{
				bSuccess = false;
			}
			return bSuccess;
		}
        /// <summary>
		/// 將指定的整數值依照辨別碼轉換為對應的Adam5000Type。
		/// </summary>
		/// <param name="i_uiA5TypeModuleID">欲查詢其類型的整數值</param>
		/// <returns>辨別碼轉換後的Adam5000Type</returns>
		protected Adam5000Type GetAdam5000Type(uint i_uiA5TypeModuleID)
		{
				// Exact-match lookup from module code to type. Both 0xFFFF and any code not listed
				// map to NONE, so the result cannot tell an empty slot from an unrecognized
				// module. 0x8000 is the only code that maps to PAC.
				Adam5000Type eA5TypeModuleID;

				if(i_uiA5TypeModuleID == 0x1300)
					eA5TypeModuleID = Adam5000Type.TC_5pChs;
				else if(i_uiA5TypeModuleID == 0x1700)
					eA5TypeModuleID = Adam5000Type.RTD_5pChs;
				else if(i_uiA5TypeModuleID == 0x3748)
					eA5TypeModuleID = Adam5000Type.TC_8pChs;
				else if(i_uiA5TypeModuleID == 0x3750)
					eA5TypeModuleID = Adam5000Type.RTD_8pChs;
				else if(i_uiA5TypeModuleID == 0x3755)
					eA5TypeModuleID = Adam5000Type.V_mA_Sink_8ChsDiff_2p;
				else if(i_uiA5TypeModuleID == 0x1800)
					eA5TypeModuleID = Adam5000Type.V_mA_Sink_8ChsSingle;
				else if(i_uiA5TypeModuleID == 0x3850)
					eA5TypeModuleID = Adam5000Type.V_mA_Sink_8ChsDiff;
				else if(i_uiA5TypeModuleID == 0x2400)
					eA5TypeModuleID = Adam5000Type.W_mA_4Chs;
				else if(i_uiA5TypeModuleID == 0x5100)
					eA5TypeModuleID = Adam5000Type.D_In_16Chs;
				else if(i_uiA5TypeModuleID == 0x5200)
					eA5TypeModuleID = Adam5000Type.D_Out_16Chs;
				else if(i_uiA5TypeModuleID == 0x5300)
					eA5TypeModuleID = Adam5000Type.D_Out_16Chs_Source;
				else if(i_uiA5TypeModuleID == 0x5500)
					eA5TypeModuleID = Adam5000Type.D_In_8ChsIsolated;
				else if(i_uiA5TypeModuleID == 0x5600)
					eA5TypeModuleID = Adam5000Type.D_Out_8ChsIso_Relay;
				else if(i_uiA5TypeModuleID == 0x6000)
					eA5TypeModuleID = Adam5000Type.D_In_2ChsHiSpd_2ChsCnt;
				else if(i_uiA5TypeModuleID == 0x6900)
					eA5TypeModuleID = Adam5000Type.D_In_8ChsIso_2p_CntDualAB_2pAPWM;
				else if(i_uiA5TypeModuleID == 0x8000)
					eA5TypeModuleID = Adam5000Type.PAC;
				else if(i_uiA5TypeModuleID == 0xFFFF)
					eA5TypeModuleID = Adam5000Type.NONE;
				else   // Error Module
					eA5TypeModuleID = Adam5000Type.NONE;

				return eA5TypeModuleID;
		}
    }
}
