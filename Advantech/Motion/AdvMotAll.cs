namespace Advantech.Motion
{
	#region enum AdvMotAll
	/// <summary>
	/// Values of this enum are written with CFG_AxElReact; zero stops the axis at once when a
	/// hardware limit trips, one decelerates first.
	/// </summary>
	public enum HLmtReact:uint
	{
		HLMT_IMMED_STOP = 0x0000,	                    ///<定義為緊急煞車Hardware Limit Reaction
		HLMT_DEC_TO_STOP = 0x0001,	                    ///<定義為 Slow Down Hardware Limit Reaction
	};

	/// <summary>
	/// Values 0 and 1 give a plain search direction; 2 and 3 give the same signs for the
	/// switch-based variants, so only the low bit carries the sign.
	/// </summary>
	public enum HomeDir:uint
	{
		PosiDir = 0,                                         //+ Dir
		NegDir = 1,                                          //- Dir
		SwitchPosi = 2,                                      //+ Dir
		SwitchNeg = 3,                                       //- Dir
	};

	/// <summary>
	/// Written with PAR_AxHomeExMode or CFG_AxHomeExMode; the value selects which input marks home.
	/// </summary>
	public enum HomeExMode:uint
	{
		AbsSwitch = 0,					                     ///<	絕對式with ORG                 
		LmtSwitch = 1,					                     ///<	極限式with LMT
		RefPulse = 2,					                     ///<	參考脈波with EZ
		Direct = 3,					                         ///<	直接視為原點
	}

	/// <summary>
	/// The meaning of each value depends on HomeExMode: with the absolute switch it picks level or
	/// edge polarity, with the limit switch it is tied to the search direction.
	/// </summary>
	public enum HomeExSwitchMode:uint
	{
		LevelOn = 0,                                         ///< Absolute Mode -> Low active, Limit Mode Negative Dir -> High active
		LevelOff = 1,                                        ///< Absolute Mode -> High Active, Limit Mode Positive Dir -> Low Active
		EdgeOn = 2,                                          ///< Absolute Mode -> low->high = 0->1, Limit Mode Negative Dir -> low->high = 0 ->1
		EdgeOff = 3,                                         ///< Absolute Mode -> high->low = 1->0, Limit Mode  Positive Dir -> high->low = 1 ->0 				
	}

	/// <summary>
	/// HomeMap, InPositionMap, LatchMap, SdMap, the limit maps and VibrationMap are single-bit
	/// flags, so one value read through a FT_ map identifier can hold several of them, e.g. 0x1|0x4
	/// = 0x5 means the home mode and EZ logic are configurable.
	/// </summary>
	public enum HomeMap:uint
	{
		AX_HM_MODE					= 0x1,                   ///<Home mode bit map
		AX_HM_ORG_LOGIC				= 0x2,					 ///<Config Home ORG bit map       
		AX_HM_EZ_LOGIC				= 0x4,					 ///<Config Home EZ trigger logic bit map
		AX_HM_EZ_COUNT				= 0x8,					 ///<Config Home find EZ count bit map

	};

	/// <summary>
	/// Values start at zero, one below the number in each name, so MODE1 is 0 and MODE11 is 10.
	/// </summary>
	public enum HomeMode:uint
	{
		MODE1_Abs					= 0,                    ///<輸入原點訊號ORG接點方式為ALL NORMAL OPEN 或是ALL NORMAL CLOSE。碰到訊號後自動反方向運動。
		MODE2_Lmt				    = 1,					///<輸入原點訊號ORG與極限訊號LMT的接點方式，ORG為NORMAL OPEN,LIMIT為NORMAL CLOSE。
		MODE3_Ref					= 2,					///<本模式使用EZ訊號作為原點搜尋，所以動作與I/O訊號為不動作→EZ訊號反轉→不動作等動作完成。EZ讀數為0時停止
		MODE4_Abs_Ref				= 3,					///<先搜尋原點訊號ORG，碰到ORG反轉動作，接著外加EZ 訊號第一次由ON轉為OFF時，馬達即停止，EZ 為0
		MODE5_Abs_NegRef			= 4,					///<本模式先用原點訊號ORG為基準自動運轉，當碰到原點訊號後並不反方向運動。直接用EZ訊號原點。
		MODE6_Lmt_Ref				= 5,					///<先搜尋極限訊號LMT，碰到極限訊號後反轉回原點，接著外加EZ 訊號第一次由ON轉為OFF時，馬達即停止，EZ 為0。
		MODE7_AbsSearch             = 6,					///<搜尋原點訊號ORG，使用者需指定正方向或反方向。
		MODE8_LmtSearch             = 7,					///<搜尋極限訊號LMT，使用者需指定正方向或反方向。
		MODE9_AbsSearch_Ref     	= 8,					///<先搜尋原點訊號ORG，第一次碰到ORG轉動作，接著外加EZ訊號第一次由ON轉為OFF時馬達即停止。再立刻反轉回原點。
		MODE10_AbsSearch_NegRef 	= 9,				    ///<先搜尋原點訊號，當碰到原點訊號後並不反方向運動。直接用EZ訊號原點。
		MODE11_LmtSearch_Ref        = 10,				    ///<先搜尋極限訊號LMT,碰到極限訊號後反轉回原點，再用EZ訊號原點。
	}

	/// <summary>
	/// Written through CFG_AxHomeResetEnable.
	/// </summary>
	public enum HomeReset:uint
	{
		HOME_RESET_DIS		= 0x0000,			            ///<馬達恢復正常Command = feedback machine work coordinate
		HOME_RESET_EN		= 0x0001,			            ///<馬達坐標系統轉換至Command = feedback machine work coordinate
	};

	/// <summary>
	/// For the enable, logic and latch enums that follow, zero is the disabled or low-active state
	/// and one the enabled or high-active state.
	/// </summary>
	public enum InPositionEnable:uint
	{
		INP_DIS				= 0x0000,                       ///<in position disable
		INP_EN				= 0x0001,                       ///<in position enable
	};

	public enum InPositionLogic:uint
	{
		INP_ACT_LOW			= 0x0000,                       ///<active with low-level signal
		INP_ACT_HIGH		= 0x0001,                       ///<active with high-level signal
	};

	public enum InPositionMap:uint
	{
		AX_INP_EN			= 0x01,                         ///<config in position enable bit map
		AX_INP_LOGIC		= 0x02,                         ///<config in position logic bit map

	};

	/// <summary>
	/// Line entries use the low byte and arc entries the high byte, so a map of 0x0301 reports
	/// 2-axis line, 2-axis arc and 3-axis arc support.
	/// </summary>
	public enum InterpolationTypeMap:uint
	{
		DEV_IPO_LINE_2AX	= 0x0001,                       ///<XY
		DEV_IPO_LINE_3AX	= 0x0002,                       ///<XYZ
		DEV_IPO_ARC_2AX		= 0x0100,                       ///<XY Arc
		DEV_IPO_ARC_3AX		= 0x0200,                       ///<XYZ Arc
	};

	public enum LatchLogic:uint
	{
		LATCH_ACT_LOW		= 0x0000,                       ///<motion card latch with low-level signal
		LATCH_ACT_HIGH		= 0x0001,                       ///<motion card latch with high-level signal
	};

	public enum LatchMap:uint
	{
		AX_LATCH_EN			= 0x1,                          ///<motion card latch enable bitmap
		AX_LATCH_LOGIC		= 0x2,                          ///<motion card latch trigger logic bit map

	}
	public enum ORGEnable:uint
	{
		ORG_DISABLE			= 0x0000,                       ///<motion card ORG disable
		ORG_ENABLE			= 0x0001,                       ///<motion card ORG enable
	};

	public enum ORGLogic:uint
	{
		ORG_ACT_LOW			= 0x0000,                       ///<motion card ORG with low-level signal
		ORG_ACT_HIGH		= 0x0001,                       ///<motion card ORG with high-level signal
	};

	/// <summary>
	/// Identifiers fall in numeric bands by scope: 0-58 device features, 201-253 device config,
	/// 301-322 axis features, 401-408 axis parameters, 484-608 axis config, 701-706 group
	/// parameters, 801-806 group config. FT_ entries describe what the card supports, PAR_ entries
	/// are motion parameters, CFG_ entries are configuration values.
	/// </summary>
	public enum PropertyID:uint
	{		
		FT_DevIpoTypeMap                                     = 0,    
		FT_DevAxesCount                                      = 1,    
		FT_DevFunctionMap                                    = 2,    
		FT_DevOverflowCntr                                   = 3,    
		FT_MasCyclicCnt_R0	                                 = 4,    
		FT_MasCyclicCnt_R1	                                 = 5,    
		FT_DaqDiMaxChan                                      = 50,   
		FT_DaqDoMaxChan                                      = 51,   
		FT_DaqAiRangeMap                                     = 52,   
		FT_DaqAoRangeMap                                     = 53,   
		FT_DaqAiMaxSingleChan                                = 54,   
		FT_DaqAiMaxDiffChan                                  = 55,   
		FT_DaqAiResolution                                   = 56,   
		FT_DaqAoMaxChan                                      = 57,   
		FT_DaqAoResolution                                   = 58,   
		CFG_DevBoardID                                       = 201,  
		CFG_DevRingID                                        = 202,  
		CFG_DevBaseAddress                                   = 203,  
		CFG_DevInterrupt                                     = 204,  
		CFG_DevBusNumber                                     = 205,  
		CFG_DevSlotNumber                                    = 206,  
		CFG_DevDriverVersion                                 = 207,  
		CFG_DevDllVersion                                    = 208,  
		CFG_DevComQualityContiErr                            = 209,  
		CFG_DevComQualityErrRate                             = 210,  
		CFG_DevComWdgMode                                    = 211,  
		CFG_DevFwMemory                                      = 212,  
		CFG_DevEmgReact                                      = 213,  
		CFG_DevFwVersion                                     = 214,  
		CFG_DaqAiChanType                                    = 251,  
		CFG_DaqAiRanges                                      = 252,  
		CFG_DaqAoRanges                                      = 253,  
		/// <summary>
		/// These ring entries (232-237) sit numerically inside the 201-214 device block's range, so
		/// a range test on the number alone cannot separate them by prefix.
		/// </summary>
		CFG_MasBaudRate_R0	                                 = 232,  
		CFG_MasBaudRate_R1	                                 = 233,  
		CFG_MasComErrRate_R0	                             = 234,  
		CFG_MasComErrRate_R1	                             = 235,  
		CFG_MasComContiErr_R0	                             = 236,  
		CFG_MasComContiErr_R1	                             = 237,  
		FT_AxFunctionMap                                     = 301,  
		FT_AxMaxVel                                          = 302,  
		FT_AxMaxAcc                                          = 303,  
		FT_AxMaxDec                                          = 304,  
		FT_AxMaxJerk                                         = 305,  
		FT_AxPulseInMap                                      = 306,  
		FT_AxPulseInModeMap                                  = 307,  
		FT_AxPulseOutMap                                     = 308,  
		FT_AxPulseOutModeMap                                 = 309,  
		FT_AxAlarmMap                                        = 310,  
		FT_AxInpMap                                          = 311,  
		FT_AxErcMap                                          = 312,  
		FT_AxErcEnableModeMap                                = 313,  
		FT_AxErcOnTimeMap                                    = 314,  
		FT_AxErcOffTimeMap                                   = 315,  
		FT_AxSdMap                                           = 316,  
		FT_AxElMap                                           = 317,  
		FT_AxSwMelMap                                        = 318,  
		FT_AxSwPelMap                                        = 319,  
		FT_AxHomeMap                                         = 320,  
		FT_AxBackLashMap                                     = 321,  
		FT_AxVibrationMap                                    = 322,  
		PAR_AxVelLow                                         = 401,  
		PAR_AxVelHigh                                        = 402,  
		PAR_AxAcc                                            = 403,  
		PAR_AxDec                                            = 404,  
		PAR_AxJerk                                           = 405,  
		PAR_AxHomeExMode                                     = 406,  
		PAR_AxHomeExSwitchMode                               = 407,  
		PAR_AxHomeExCrossDistance                            = 408,  
		CFG_AxPPU                                            = 551,  
		CFG_AxPhyID                                          = 552,  
		CFG_AxMaxVel                                         = 553,  
		CFG_AxMaxAcc                                         = 554,  
		CFG_AxMaxDec                                         = 555,  
		CFG_AxMaxJerk                                        = 556,  
		CFG_AxPulseInMode                                    = 557,  
		CFG_AxPulseInLogic                                   = 558,  
		CFG_AxPulseInSource                                  = 559,  
		CFG_AxPulseOutMode                                   = 560,  
		CFG_AxAlmEnable                                      = 561,  
		CFG_AxAlmLogic                                       = 562,  
		CFG_AxAlmReact                                       = 563,  
		CFG_AxInpEnable                                      = 564,  
		CFG_AxInpLogic                                       = 565,  
		CFG_AxErcLogic                                       = 566,  
		CFG_AxErcOnTime                                      = 567,  
		CFG_AxErcOffTime                                     = 568,  
		CFG_AxErcEnableMode                                  = 569,  
		CFG_AxSdEnable                                       = 570,  
		CFG_AxSdLogic                                        = 571,  
		CFG_AxSdReact                                        = 572,  
		CFG_AxSdLatch                                        = 573,  
		CFG_AxElEnable                                       = 574,  
		CFG_AxElLogic                                        = 575,  
		CFG_AxElReact                                        = 576,  
		CFG_AxSwMelEnable                                    = 577,  
		CFG_AxSwPelEnable                                    = 578,  
		CFG_AxSwMelReact                                     = 579,  
		CFG_AxSwPelReact                                     = 580,  
		CFG_AxSwMelValue                                     = 581,  
		CFG_AxSwPelValue                                     = 582,  
		/// <summary>
		/// CFG_AxHomeExMode is 583, while the neighbouring home entries are 484-487; code that
		/// assumes consecutive numbers for the home group will pick wrong identifiers.
		/// </summary>
		CFG_AxHomeExMode                                     = 583,  
		/// <summary>
		/// CFG_AxHomeDir through CFG_AxHomeCrossDistance use 484-487, not the 5xx band used by the
		/// axis config entries around them, so the listed order does not follow numeric order here.
		/// </summary>
		CFG_AxHomeDir                                        = 484,  
		CFG_AxHomeExSwitchMode                               = 485,  
		CFG_AxHomePosition                                   = 486,  
		CFG_AxHomeCrossDistance                              = 487,  
		CFG_AxOrgEnable                                      = 588,  
		CFG_AxOrgLogic                                       = 589,  
		CFG_AxEzEnable                                       = 590,  
		CFG_AxEzLogic                                        = 591,  
		CFG_AxEzCount                                        = 592,  
		CFG_AxBacklashEnable                                 = 593,  
		CFG_AxBacklashPulses                                 = 594,  
		CFG_AxVibrationEnable                                = 595,  
		CFG_AxVibrationReverseTime                           = 596,  
		CFG_AxVibrationForwardTime                           = 597,  
		CFG_AxPositionLagEn                                  = 598,  
		CFG_AxMaxPositionLag                                 = 599,  
		CFG_AxEmgReaction                                    = 600,  
		CFG_AxLatchLogic                                     = 601,  
		CFG_AxHomeResetEnable                                = 602,  
		CFG_AxCmpSrc                                         = 603,  
		CFG_AxCmpMethod                                      = 604,  
		CFG_AxCmpPulseMode                                   = 605,  
		CFG_AxCmpPulseLogic                                  = 606,  
		CFG_AxCmpPulseWidth                                  = 607,  
		CFG_AxCmpEnable                                      = 608,  
		PAR_GpVelLow                                         = 701,  
		PAR_GpVelHigh                                        = 702,  
		PAR_GpAcc                                            = 703,  
		PAR_GpDec                                            = 704,  
		PAR_GpJerk                                           = 705,  
		/// <summary>
		/// PAR_GpGroupID closes the group parameter band at 706; group config restarts at 801.
		/// </summary>
		PAR_GpGroupID                                        = 706,  	
		CFG_GpMaxVel                                         = 801,  
		CFG_GpMaxAcc                                         = 802,  
		CFG_GpMaxDec                                         = 803,  
		CFG_GpMaxJerk                                        = 804,  
		CFG_GpPPU                                            = 805,  
		CFG_GpAxesInGroup                                    = 806,    
	};

	/// <summary>
	/// Written through CFG_AxPulseInLogic; one inverts the direction or CW/CCW input.
	/// </summary>
	public enum PulseInLogic:uint
	{
		NO_INV_DIR			= 0x0000,                       ///<pulse input/output with-direction logic
		INV_DIR				= 0x0001,                       ///<pulse input/output with -direction logic
	};

	public enum PulseInMap:uint
	{
		AX_PI_MODE			= 0x1,                          ///<config card&&CE chip pulse input mode bit map
		AX_PI_LOGIC			= 0x2,                          ///<config direction/cw-ccw inverter bit map
		AX_PI_SOURCE		= 0x4,                          ///<config master axis pulse for slave axis bit map
	};

	/// <summary>
	/// PulseInMode and PulseInModeMap share the same bit values (0x1, 0x2, 0x4, 0x8), so a mode
	/// chosen for CFG_AxPulseInMode can be checked against the FT_AxPulseInModeMap value with a
	/// bitwise AND.
	/// </summary>
	public enum PulseInMode:uint
	{
		AB_1X				= 0x0001,                       ///<pulse and Direction , 1x
		AB_2X				= 0x0002,                       ///<pulse and Direction , 2x
		AB_4X				= 0x0004,                       ///<pulse and Direction , 4x
		I_CW_CCW			= 0x0008,                       ///<CW/CCW mode
	};

	/// <summary>
	/// Same bit layout as PulseInMode; a card reporting 0x0005 accepts AB_1X and AB_4X but not
	/// AB_2X.
	/// </summary>
	public enum PulseInModeMap:uint
	{
		AX_PIM_1XAB			= 0x0001,                       ///<1x AB
		AX_PIM_2XAB			= 0x0002,                       ///<2x AB
		AX_PIM_4XAB			= 0x0004,                       ///<4x AB
		AX_PIM_CWCCW		= 0x0008,                       ///<CW CCW

	};

	/// <summary>
	/// COMMAND_PULSE feeds the axis from a command position rather than an external encoder, which
	/// is what the AX_PI_SOURCE bit reports as configurable.
	/// </summary>
	public enum PulseInSource:uint
	{
		EXTERNAL_FEEBACK	= 0x0000,            ///<from external encoder/pulse input
		COMMAND_PULSE		= 0x0001,            ///<from command position
	};

	public enum PulseOutMap:uint
	{
		AX_PO_MODE			= 0x1,               ///<config card&&CE chip pulse output mode bit map  
	};

	/// <summary>
	/// Each mode is a distinct bit matching the same bit in PulseOutModeMap, so a mode is supported
	/// when (map &amp; mode) is non-zero, e.g. map 0x0050 allows OUT_DIR_ALL_NEG? no: 0x0050 allows
	/// O_CW_CCW (0x10) and AB_PHASE (0x40).
	/// </summary>
	public enum PulseOutMode:uint
	{
		OUT_DIR				= 0x0001,            ///<pulse out/dir with all-positive-dir
		OUT_DIR_OUT_NEG		= 0x0002,            ///<pulse out/dir with out-negative-dir
		OUT_DIR_DIR_NEG		= 0x0004,            ///<pulse out/dir with dir-negative-dir
		OUT_DIR_ALL_NEG		= 0x0008,            ///<pulse out/dir with all-negative-dir
		O_CW_CCW			= 0x0010,            ///<CW/CCW out with all-positive-dir
		CW_CCW_ALL_NEG		= 0x0020,            ///<CW/CCW out with all-negative-dir
		AB_PHASE			= 0x0040,            ///<2 phases with AB
		BA_PHASE			= 0x0080,            ///<2 phases with BA
	};

	/// <summary>
	/// Bits here line up one for one with PulseOutMode, which the FT_AxPulseOutModeMap value is
	/// tested against.
	/// </summary>
	public enum PulseOutModeMap:uint
	{
		AX_POM_OUT_DIR		    = 0x0001,        ///<pulse out/dir with all-positive-dir
		AX_POM_OUT_DIR_OUTNEG	= 0x0002,        ///<pulse out/dir with out-negative-dir
		AX_POM_OUT_DIR_DIRNEG	= 0x0004,        ///<pulse out/dir with dir-negative-dir
		AX_POM_OUT_DIR_ALLNEG	= 0x0008,        ///<pulse out/dir with all-negative-dir
		AX_POM_CW_CCW			= 0x0010,        ///<CW/CCW out with all-positive-dir
		AX_POM_CW_CCW_ALLNEG	= 0x0020,        ///<CW/CCW out with all-negative-dir
		AX_POM_AB				= 0x0040,        ///<2 phases with AB
		AX_POM_BA				= 0x0080,        ///<2 phases with BA     
	};

	public enum SDEnable:uint
	{
		SD_DIS					= 0x0000,       ///<slowdown signal disable
		SD_EN					= 0x0001,       ///<slowdown signal enable
	};

	public enum SDLatch:uint
	{
		SD_LATCH_DIS			= 0x0000,       ///<slowdown latch disable
		SD_LATCH_EN				= 0x0001,       ///<slowdown latch enable
	};

	public enum SDLogic:uint
	{
		SD_ACT_LOW				= 0x0000,        ///<active with low-level signal 
		SD_ACT_HIGH				= 0x0001,        ///<active with high-level signal 

	};

	/// <summary>
	/// Zero is the value the driver uses when nothing else is set.
	/// </summary>
	public enum SDReact:uint
	{
		SD_DEC					= 0x0000,        ///<slowdown reaction: default 0 from driver
		SD_DEC_TO_STOP			= 0x0001,        ///<slowdown reaction will slowdown to an acc as dec

	};

	public enum SdMap:uint
	{
		AX_SD_EN				= 0x01,          ///<config slowdown enable bit map
		AX_SD_LOGIC				= 0x02,          ///<config slowdown logic bit map
		AX_SD_REACT				= 0x04,          ///<config slowdown reaction bit map
		AX_SD_LATCH				= 0x08,          ///<config slowdown latch enable bit map
	};

	/// <summary>
	/// Zero switches the servo off and one switches it on.
	/// </summary>
	public enum ServoState:uint
	{
		SV_OFF					= 0x0000,        ///<turn-off motor servo
		SV_ON					= 0x0001,        ///<tirn-on motor servo
	};

	public enum SwLmtEnable:uint
	{
		SLMT_DIS				= 0x0000,        ///<set software limit enable : disable
		SLMT_EN					= 0x0001,        ///<set software limit enable : enable
	};

	/// <summary>
	/// Shared by the MEL and PEL software limits through CFG_AxSwMelReact and CFG_AxSwPelReact.
	/// </summary>
	public enum SwLmtReact:uint
	{
		SLMT_IMMED_STOP			= 0x0000,        ///<set software L/R limit reaction as immediatly stop
		SLMT_DEC_TO_STOP		= 0x0001,        ///<set software L/R limit reaction as slow down stop
	};

	/// <summary>
	/// The MEL and PEL maps use identical bit values, so one mask test works for both sides.
	/// </summary>
	public enum SwMelLmtMap:uint
	{
		AX_SW_MEL_EN			= 0x01,          ///<config software MEL enable bit map
		AX_SW_MEL_REACT			= 0x02,          ///<config software MEL reaction bit map
		AX_SW_MEL_VALUE			= 0x04,          ///<config software MEL limit value map
	};

	public enum SwPelLmtMap:uint
	{
		AX_SW_PEL_EN			= 0x01,          ///<config software PEL enable bit map
		AX_SW_PEL_REACT			= 0x02,          ///<config software PEL reaction bit map
		AX_SW_PEL_VALUE			= 0x04,          ///<config software PEL limit value map
	};

	/// <summary>
	/// Stored as ushort, unlike the uint enums beside it; codes are grouped in blocks at 0x00, 0x20
	/// and 0x40, and gaps between blocks hold no defined model.
	/// </summary>
	public enum TypeID:ushort    
	{
		Adv_ADAM5202   = 0x0000,
		Adv_ADAM5240   = 0x0001,
		Adv_PCI1240    = 0x0020,
		Adv_PCM3240    = 0x0021,
		Adv_PCI1202    = 0x0022,
		Adv_PCI2050    = 0x0023,
		Adv_PCM3202    = 0x0024,
		Adv_BRILATIA2210   = 0x0040,
		Adv_BRILATIA2240   = 0x0041,
		Adv_BRILATIA2710   = 0x0042,
		Adv_BRILATIA2754   = 0x0043,
		Adv_BRILATIA2730   = 0x0044,
		Adv_BRILATIA2756   = 0x0045,
		Adv_BRILATIA2752   = 0x0046,
	}

	public enum VIBRAEnable:uint
	{
		VIBRA_DIS				= 0x0000,       ///<vibration disable
		VIBRA_EN				= 0x0001,       ///<vibration enable
	}

	/// <summary>
	/// Zero moves in the positive direction and one in the negative.
	/// </summary>
	public enum VelMoveDir:uint
	{
		DIR_POSITIVE			= 0x0000,       ///<config velocity move direction as positive
		DIR_NEGATIVE			= 0x0001,       ///<config velocity move direction as negative
	};

	/// <summary>
	/// Bit values match the vibration settings CFG_AxVibrationEnable, CFG_AxVibrationForwardTime
	/// and CFG_AxVibrationReverseTime.
	/// </summary>
	public enum VibrationMap:uint
	{
		AX_VIBRA_EN				= 0x1,          ///<config vibrate enable bit map
		AX_VIBRA_FWD_VALUE		= 0x2,          ///<config vibrate duration while forward move bit map
		AX_VIBRA_REV_VALUE		= 0x4,          ///<config vibrate duration while reverse move bit map
	};
	#endregion
}
