using System;
using System.Runtime.InteropServices;

namespace Advantech.Motion
{
    public enum AlarmEnable : uint
    {
        ALM_DIS = 0,        //0x0 Disable
        ALM_EN              //0x1 Enable
    };

    public enum AlarmLogic : uint
    {
        ALM_ACT_LOW = 0,    //0x0 Active low
        ALM_ACT_HIGH		//0x1	Active high
    };

    public enum AlarmReact : uint
    {
        ALM_IMMED_STOP = 0, //0x0 Stop immediately
        ALM_DEC_TO_STOP		//0x1	Deceleration then STOP
    };

    /// <summary>
    /// The circular moves take Direction as Int16, so this uint enum must be cast, for example
    /// (Int16)ArcDir.DIR_CCW = 1.
    /// </summary>
    public enum ArcDir : uint
    {
        DIR_CW = 0,         //0x0 Clockwise
        DIR_CCW				//0x1	Counter clockwise
    };

    /// <summary>
    /// mAcm_AxOpen takes the physical axis as a UInt16, so a value here needs an explicit cast, for
    /// example (UInt16)AxID.Y_AXIS = 1.
    /// </summary>
    public enum AxID : uint
    {
        X_AXIS = 0,         //0x0 X-Axis
        Y_AXIS,             //0x1 Y-Axis
        Z_AXIS,             //0x2 Z-Axis
        U_AXIS              //0x3 U-Axis
    }

    /// <summary>
    /// The driver reports state as a UInt16 through mAcm_AxGetState, and this uint enum takes it by
    /// cast. A value above 7 casts without error but matches no name.
    /// </summary>
    public enum AxisState : uint
    {
        STA_AX_DISABLE = 0, //0x0 Axis is in "Disable" status
        STA_AX_READY,       //0x1 Axis is in "Ready" status
        STA_AX_STOPPING,    //0x2 Axis is in "Stopping" action
        STA_AX_ERROR_STOP,  //0x3 Axis is in "Error_Stopping" action
        STA_AX_HOMING,      //0x4 Axis is in "Homing" action
        STA_AX_PTP_MOT,     //0x5 Axis is in single axis "PTP" motion
        STA_AX_CONTI_MOT,   //0x6 Axis is in single axis "Jog" or "Velocity" motion
        STA_AX_SYNC_MOT     //0x7 Axis is in single axis synchronous motion
    }

    public enum BacklashEnable : uint
    {
        BKSH_DIS = 0,       //0x0 Disable
        BKSH_EN             //0x1 Enable
    }

    /// <summary>
    /// This is read as a UInt16 from mAcm_MasGetComStatus and cast to this enum.
    /// </summary>
    public enum ComStatus : uint
    {
        COM_ST_DISCONNECTED = 0,    //0x0 Disconnected
        COM_ST_CONNECTED,           //0x1 Firmware loaded, Initialize OK, now connecting to slave devices...
        COM_ST_SLAVE_ERROR,         //0x2 Slave Error
        COM_ST_IDLE,                //0x3 Data exchange mode OK...Read slave data continuously
        COM_ST_ERROR                //0x4 Communication error
    }

    public enum ERCIOEnable : uint
    {
        ERC_ERRMIO_DISABLE = 0,     //0x0 ERC signal always turns on
        ERC_ERRMIO_ENABLE = 1       //0x1 ERC signal turns on depending on ERR signal
    }

    public enum ERCLogic : uint
    {
        ERC_ACT_LOW = 0,            //0x0 Request the ERC signal turns off at low level
        ERC_ACT_HIGH				//0x1	Request the ERC signal turns off at high level
    }

    /// <summary>
    /// These are bit flags, one bit per ERC setting, and can be OR-ed together. For example,
    /// AX_ERC_LOGIC | AX_ERC_ON_TIME = 0x6. They are not the same as the indexed enums ERCLogic or
    /// ERCOnTime.
    /// </summary>
    public enum ERCMap : uint
    {
        AX_ERC_EN_MODE = 0x0001,    //ERC signal will be generated when the motion has been finished.
        AX_ERC_LOGIC = 0x0002,      //Request the ERC signal turns off at low level.
        AX_ERC_ON_TIME = 0x0004,    //Set the "ON time" of ERC signal.
        AX_ERC_OFF_TIME = 0x0008    //Set the "OFF time" of ERC signal.
    }

    public enum ERCModeEnable : uint
    {
        ERC_ON_DISABLE = 0, //0x0 ERC signal always turns off
        ERC_ON_HOME,        //0x1 ERC signal turns on when the device is in Homing process
        ERC_ON_MIO,         //0x2 ERC signal turns on when motion execution
        ERC_ON_HOME_MIO     //0x3 ERC signal turns on when the ¡§Homing process¡¨ or ¡§Motion execution¡¨ or both
    }

    /// <summary>
    /// These are sequential indices 0 to 3, not bit flags.
    /// </summary>
    public enum ERCOffTime : uint
    {
        ERC_OFF_0US = 0,    //0x0 Turns off immediately
        ERC_OFF_12US,       //0x1 Turns off after 12 us
        ERC_OFF_1600US,     //0x2 Turns off after 1.6 ms
        ERC_OFF_104MS       //0x3 Turns off after 104 ms
    }

    /// <summary>
    /// These are sequential indices 0 to 7, not bit flags. ERC_ON_LEVEL = 7 is a level mode with no
    /// fixed time.
    /// </summary>
    public enum ERCOnTime : uint
    {
        ERC_ON_12US = 0,    //0x0 Turns on after 12 us
        ERC_ON_102US,       //0x1 Turns on after 102 us
        ERC_ON_409US,       //0x2 Turns on after 409 us
        ERC_ON_1600US,      //0x3 Turns on after 1.6 ms
        ERC_ON_13MS,        //0x4 Turns on after 13 ms
        ERC_ON_52MS,        //0x5 Turns on after 52 ms
        ERC_ON_104MS,       //0x6 Turns on after 104 ms
        ERC_ON_LEVEL        //0x7 Turns on till driver alarm off or reset
    }

    public enum EZLogic : uint
    {
        EZ_ACT_LOW = 0,     //0x0 Count EZ signal if low
        EZ_ACT_HIGH         //0x1 Count EZ signal if high
    }

    /// <summary>
    /// The bits are shifted by one against ERCModeEnable. ERC_ON_HOME = 1 maps to 0x1 and
    /// ERC_ON_HOME_MIO = 3 maps to 0x4. ERC_ON_DISABLE = 0 has no bit here.
    /// </summary>
    public enum ErcModeMap : uint
    {
        AX_ERC_ON_HOME = 0x0001,        //ERC signal turns on when the device is in Homing process
        AX_ERC_ON_MIO = 0x0002,         //ERC signal turns on when motion execution
        AX_ERC_ON_HOME_MIO = 0x0004     //ERC signal turns on when the ¡§Homing process¡¨ or ¡§Motion execution¡¨ or both
    }

    /// <summary>
    /// This is one bit per choice of ERCOffTime: index n maps to 1 &lt;&lt; n. For example,
    /// ERC_OFF_1600US = 2 corresponds to 0x4.
    /// </summary>
    public enum ErcOffTimeMap : uint
    {
        AX_ERC_OFF_0US = 0x0001,    //Turns off immediately
        AX_ERC_OFF_12US = 0x0002,   //Turns off after 12 us
        AX_ERC_OFF_1600US = 0x0004, //Turns off after 1.6 ms
        AX_ERC_OFF_104MS = 0x0008   //Turns off after 104 ms
    }

    /// <summary>
    /// This is one bit per choice of ERCOnTime: index n maps to 1 &lt;&lt; n. For example,
    /// ERC_ON_409US = 2 corresponds to AX_ERC_ON_409US = 0x4. Do not pass a bit value where an
    /// ERCOnTime index is expected.
    /// </summary>
    public enum ErcOnTimeMap : uint
    {
        AX_ERC_ON_12US = 0x0001,    //Turns on after 12 us
        AX_ERC_ON_102US = 0x0002,   //Turns on after 102 us
        AX_ERC_ON_409US = 0x0004,   //Turns on after 409 us
        AX_ERC_ON_1600US = 0x0008,  //Turns on after 1.6 ms
        AX_ERC_ON_13MS = 0x0010,    //Turns on after 13 ms
        AX_ERC_ON_52MS = 0x0020,    //Turns on after 52 ms
        AX_ERC_ON_104MS = 0x0040,   //Turns on after 104 ms
        AX_ERC_ON_LEVEL = 0x0080    //Turns on till driver alarm off or reset
    }

    /// <summary>
    /// Every nonzero code has the top bit set. Driver-class errors use 0x80000000 to 0x800000ca,
    /// and axis or group runtime errors start at 0x80002000. A raw UInt32 from any mAcm_ call can
    /// be cast here, but values outside this list cast without error and have no name, so compare
    /// codes numerically rather than relying on ToString.
    /// </summary>
    public enum ErrorCode : uint
    {
        SUCCESS = 0x0,      //No Error
        //Driver Class
        InvalidDevNumber = 0x80000000,       //DeviceNumber must >= 0
        DevRegDataLost = 0x80000001,         //No registration data of specific device number, Check device manager
        LoadDllFailed = 0x80000002,          //Load dynamic link library failed
        GetProcAddrFailed = 0x80000003,      //Get procedure address failed
        MemAllocateFailed = 0x80000004,      //Memory allocated failed
        InvalidHandle = 0x80000005,          //Invalid device handle
        CreateFileFailed = 0x80000006,       //Create win32 file failed
        OpenEventFailed = 0x80000007,        //Open event failed
        EventTimeOut = 0x80000008,           //SignalEvent time out
        InvalidInputParam = 0x80000009,      //InputParameter can not std::set
        PropertyIDNotSupport = 0x8000000a,   //Specific Device doesn't support this Property ID
        PropertyIDReadOnly = 0x8000000b,     //Specific Device has this Property ID, but is read only
        ConnectWinIrqFailed = 0x8000000c,    //Connect window IRQ failed
        InvalidAxCfgVel = 0x8000000d,        //Axis base speed is null.
        InvalidAxCfgAcc = 0x8000000e,        //Axis acceleration is null.
        InvalidAxCfgDec = 0x8000000f,        //Axis deceleration is null.
        InvalidAxCfgJerk = 0x80000010,       //Axis jerk is null.
        InvalidAxParVelLow = 0x80000011,     //Low speed is faster than high speed, this is forbidden.
        InvalidAxParVelHigh = 0x80000012,    //High speed is slower than low speed, or faster than base speed, or the speed is not multiple of base speed
        InvalidAxParAcc = 0x80000013,        //Axis acceleration overrun its base acceleration.
        InvalidAxParDec = 0x80000014,        //Axis deceleration overrun its base deceleration.
        InvalidAxParJerk = 0x80000015,       //Axis jerk overrun its base jerk. If there not jerk base, this value must set 0.
        InvalidAxPulseInMode = 0x80000016,   //Axis pulse input mode is invalid.
        InvalidAxPulseOutMode = 0x80000017,  //Axis pulse output mode is invalid.
        InvalidAxAlarmEn = 0x80000018,       //Axis Alarm enable signal is invalid.
        InvalidAxAlarmLogic = 0x80000019,    //Axis Alarm logic is invalid.
        InvalidAxInPEn = 0x8000001a,         //Axis In-position enable signal is invalid.
        InvalidAxInPLogic = 0x8000001b,      //Axis In-position logic is invalid.
        InvalidAxHLmtEn = 0x8000001c,        //Axis hardware limit enable signal is invalid.
        InvalidAxHLmtLogic = 0x8000001d,     //Axis hardware limit logic signal is invalid.
        InvalidAxHLmtReact = 0x8000001e,     //Axis hardware limit signal is turn ON and react stop mode is invalid.
        InvalidAxSLmtPEn = 0x8000001f,       //Axis positive direction software limit enable signal is invalid.
        InvalidAxSLmtPReact = 0x80000020,    //Axis positive direction software limit signal is turn ON and react stop mode is invalid.
        InvalidAxSLmtPValue = 0x80000021,    //Axis positive direction software limit parameter OVERRUN device maximum position.
        InvalidAxSLmtMEn = 0x80000022,       //Axis negative direction software limit enable signal is invalid.
        InvalidAxSLmtMReact = 0x80000023,    //Axis negative direction software limit signal is turn ON and react stop mode is invalid.
        InvalidAxSLmtMValue = 0x80000024,    //Axis negative direction software limit parameter OVERRUN device maximum position.
        InvalidAxOrgLogic = 0x80000025,      //Axis original signal logic is invalid.
        InvalidAxOrgEnable = 0x80000026,     //Axis original signal enable is invalid.
        InvalidAxEzLogic = 0x80000027,       //Axis near zero point signal logic is invalid.
        InvalidAxEzEnable = 0x80000028,      //Axis near zero point signal enable is invalid.
        InvalidAxEzCount = 0x80000029,       //Axis near zero point count is invalid.
        InvalidAxState = 0x8000002a,         //When motion API execute in this function, motion continue call this function again. But Axis State is wrong. That means call Motion API in wrong time. Suggest check manual and coding again.
        InvalidAxInEnable = 0x8000002b,      //Axis In position enable signal not is 0,1.
        InvalidAxSvOnOff = 0x8000002c,       //Axis Servo on/off signal not is 0,1.
        InvalidAxDistance = 0x8000002d,      //Axis 1 step will parse less than 1 encoder counter.
        InvalidAxPosition = 0x8000002e,      //Axis position is overrun maximum device position.
        InvalidAxHomeModeKw = 0x8000002f,    //Driver homing modes are invalid
        InvalidAxCntInGp = 0x80000030,       //There are more than two axes in a group.
        AxInGpNotFound = 0x80000031,         //Axis at least should join in one group.
        AxIsInOtherGp = 0x80000032,          //Axis already in other group concurrently.
        AxCannotIntoGp = 0x80000033,         //More than two axes in the different group, and did not have same state.
        GpInDevNotFound = 0x80000034,        //The group is not belong to any device.
        InvalidGpCfgVel = 0x80000035,        //Group speed base is null.
        InvalidGpCfgAcc = 0x80000036,        //Group acceleration base is null.
        InvalidGpCfgDec = 0x80000037,        //Group deceleration base is null.
        InvalidGpCfgJerk = 0x80000038,
        InvalidGpParVelLow = 0x80000039,     //Group low speed is faster than high speed, and this is invalid.
        InvalidGpParVelHigh = 0x8000003a,    //Group high speed is base on or its multiple.
        InvalidGpParAcc = 0x8000003b,        //Group acceleration overrun its base.
        InvalidGpParDec = 0x8000003c,        //Group deceleration overrun its base.
        InvalidGpParJerk = 0x8000003d,       //Devices can not provide jerk base. The jerk parameter must 0.
        JerkNotSupport = 0x8000003e,         //Device did not has jerk base.
        ThreeAxNotSupport = 0x8000003f,      //This device did not have three axes circular interpolation in the same vector plane.
        DevIpoNotFinished = 0x80000040,      //Device still in continous motion. Call AxStateDetect until device stop, then change velocity.
        InvalidGpState = 0x80000041,         //When motion API execute in this function, motion continue call this function again. But Group State is wrong. That means call Motion API in wrong time. Suggest check manual and coding again.
        OpenFileFailed = 0x80000042,         //Open teaching file failed.
        InvalidPathCnt = 0x80000043,         //Invalid path counter
        InvalidPathHandle = 0x80000044,      //Path doesn't register
        InvalidPath = 0x80000045,            //Invalid path command
        IoctlError = 0x80000046,             //Device driver control error
        AmnetRingUsed = 0x80000047,          //The ring is have been used, select another ring and try again
        DeviceNotOpened = 0x80000048,        //(AMONet) Device hasn't opened yet, open the device before get system type and serial number.
        InvalidRing = 0x80000049,            //The Ring Value is invalid(remember it's 1 base)
        InvalidSlaveIP = 0x8000004a,         //Invalid Slave IP. In ARCNet, SlaveIP is a node id, its value is 0~254.
        InvalidParameter = 0x8000004b,       //Invalid parameter
        InvalidGpCenterPosition = 0x8000004c, //(Group)The group arc move center position is invalid.
        InvalidGpEndPosition = 0x8000004d,   //(Group)The group arc move end position is invalid.
        InvalidAddress = 0x8000004e,         //Invalid device address mapping.
        DeviceDisconnect = 0x8000004f,       //Device already disconnect.
        DataOutBufExceeded = 0x80000050,     //Data output buffer is Exceeded.
        SlaveDeviceNotMatch = 0x80000051,    //Slave device type is not matched with its configu value.
        SlaveDeviceError = 0x80000052,       //Slave device error.
        SlaveDeviceUnknow = 0x80000053,      //Slave device unknow.
        FunctionNotSupport = 0x80000054,     //Function not support
        InvalidPhysicalAxis = 0x80000055,    //Checking error for two physical axis validity in axis open phase.
        InvalidVelocity = 0x80000056,        //Invalid velocity.
        InvalidAxPulseInLogic = 0x80000057,  //Axis pulse input logic is invalid.
        InvalidAxPulseInSource = 0x80000058, //Axis pulse input source is invalid.
        InvalidAxErcLogic = 0x80000059,      //(AXIS) The setting of ERC signal logic is incorrect
        InvalidAxErcOnTime = 0x8000005a,     //(AXIS) The setting of ERC signal 'ON' time is incorrect
        InvalidAxErcOffTime = 0x8000005b,    //(AXIS) The setting of ERC signal 'OFF' time is incorrect
        InvalidAxErcEnableMode = 0x8000005c, //(AXIS) The setting of ERC signal enable mode is incorrect
        InvalidAxSdEnable = 0x8000005d,      //(AXIS) The setting of slow-down active signal enable is incorrect
        InvalidAxSdLogic = 0x8000005e,       //(AXIS) The setting of slow-down active signal logic is incorrect
        InvalidAxSdReact = 0x8000005f,       //(AXIS) The setting of slow-down active signal react is incorrect
        InvalidAxSdLatch = 0x80000060,       //(AXIS) The setting of S/D latched is incorrect
        InvalidAxHomeResetEnable = 0x80000061,  //(AXIS) The setting of home reset signal enable is incorrect
        InvalidAxBacklashEnable = 0x80000062,   //(AXIS) The setting of backlash signal enable is incorrect
        InvalidAxBacklashPulses = 0x80000063,   //(AXIS) The setting of backlash to compensate the travel distance is incorrect
        InvalidAxVibrationEnable = 0x80000064,  //(AXIS) The setting of vibration suppression signal enable is incorrect
        InvalidAxVibrationRevTime = 0x80000065, //(AXIS) The setting of vibration suppression signal reverse direction is incorrect
        InvalidAxVibrationFwdTime = 0x80000066, //(AXIS) The setting of vibration suppression signal forward direction is incorrect
        InvalidAxAlarmReact = 0x80000067,       //(AXIS) The setting of sudden stop when receiving alarm signal is incorrect
        InvalidAxLatchLogic = 0x80000068,       //(AXIS) The setting of latch logic is incorrect
        InvalidFwMemoryMode = 0x80000069,       //(MCM6000) The setting of firmware working mode is incorrect
        InvalidConfigFile = 0x8000006a,         //(DEVICE) Loading configure file failed, make sure file exists and value is accurate.
        InvalidAxEnEvtArraySize = 0x8000006b,   //The size of event array of axes is incorrect
        InvalidAxEnEvtArray = 0x8000006c,       //(Acm_EnableMotionEvent) One of data that assign in the array of axes events is incorrect
        InvalidGpEnEvtArraySize = 0x8000006d,   //The size of event array of groups is incorrect
        InvalidGpEnEvtArray = 0x8000006e,       //(Acm_EnableMotionEvent) One of data that assign in the array of group is incorrect
        InvalidIntervalData = 0x8000006f,       //(Group) The interval data of start and end point is incorrect
        InvalidEndPosition = 0x80000070,        //(Group) The position of end point is not on the arc
        InvalidAxisSelect = 0x80000071,
        InvalidTableSize = 0x80000072,          //(MCM6000) Table size is invalid
        InvalidGpHandle = 0x80000073,           //(GROUP) Group handle is invalid
        InvalidCmpSource = 0x80000074,          //(AXIS) Compare source is invalid
        InvalidCmpMethod = 0x80000075,          //(AXIS) Compare method is invalid
        InvalidCmpPulseMode = 0x80000076,       //(AXIS) Comparator pulse out mode is invalid
        InvalidCmpPulseLogic = 0x80000077,      //(AXIS) Comparator pulse out logic is invalid
        InvalidCmpPulseWidth = 0x80000078,      //(AXIS) Comparator pulse width parameter is invalid
        InvalidPathFunctionID = 0x80000079,     //Invalid path function ID
        SysBufAllocateFailed = 0x8000007a,      //(DEVICE) Allocate System Buffer Failed
        /// <summary>
        /// The numbering jumps from 0x8000007a to 0x80000096 here, and again to 0x800000c8 below,
        /// so these codes cannot be treated as a dense range or used to index an array.
        /// </summary>
        SlaveIOUpdateError = 0x80000096,        //Slave IO update error
        NoSlaveDevFound = 0x80000097,           //No slave device found on the ring
        MasterDevNotOpen = 0x80000098,          //Master device is not open yet
        MasterRingNotOpen = 0x80000099,         //The specified ring is not open yet
        InvalidDIPort = 0x800000c8,             //(DaqDiGetByte) The port specified in the port parameter was outside the 0-3 range
        InvalidDOPort = 0x800000c9,             //(DaqDoSetByte) Port is invalid
        InvalidDOValue = 0x800000ca,            //(DaqDoSetByte) Value of DO is invalid
        //Axis/Group class runtime error
        HLmtPExceeded = 0x80002000,             //Hardware positive direction limit switch is ON
        HLmtNExceeded = 0x80002001,             //Hardware negative direction limit switch is ON
        SLmtPExceeded = 0x80002002,             //Hardware positive direction soft limit switch is ON
        SLmtNExceeded = 0x80002003,             //Hardware negative direction soft limit switch is ON
        AlarmHappened = 0x80002004,             //Alarm signal is turned ON
        EmgHappened = 0x80002005,               //Emergency stop
        TimeLmtExceeded = 0x80002006,           //Time limit exceeded
        DistLmtExceeded = 0x80002007,           //Distance limit exceeded
        InvalidPositionOverride = 0x80002008,   //Invalid position override
        OperationErrorHappened = 0x80002009,    //Operation Error is turned ON
        SimultaneousStopHappened = 0x8000200a,  //Simultaneous Stop input signals are turned ON
        OverflowInPAPB = 0x8000200b,            //Overflow occurred at frequency of input pulse of quadrature phase input
        OverflowInIPO = 0x8000200c,             //The interval time between previous input pulse and current input pulse was too short
        STPHappened = 0x8000200d,               //Simultaneous stop command
        SDHappened = 0x8000200e,                //High density slow down triggered
    }

    /// <summary>
    /// EVT_AX_MOTION_DONE and EVT_GP_MOTION_DONE share the value 1. Enum.ToString and Enum.GetName
    /// can therefore return either name for 1, so keep axis event arrays and group event arrays
    /// apart instead of telling them apart by value.
    /// </summary>
    public enum EventType : uint
    {
        EVT_AX_MOTION_DONE = 1,
        EVT_AX_COMPARED = 2,
        EVT_GP_MOTION_DONE = 1
    }

    /// <summary>
    /// These are bit flags, so several axis features combine with |. For example, AX_FUNC_INP |
    /// AX_FUNC_ALM = 0x3.
    /// </summary>
    public enum FeatureMap : uint
    {
        AX_FUNC_INP = 0x0001,
        AX_FUNC_ALM = 0x0002,
        AX_FUNC_ERC = 0x0004,
        AX_FUNC_SD = 0x0008,
        AX_FUNC_EL = 0x0010,
        AX_FUNC_SW_EL = 0x0020,
        AX_FUNC_ORG = 0x0040,
        AX_FUNC_EZ = 0x0080
    }

    /// <summary>
    /// These are bit flags for device capabilities. For example, DEV_FUNC_MOT | DEV_FUNC_DI |
    /// DEV_FUNC_DO = 0x7.
    /// </summary>
    public enum FuncMap : uint
    {
        DEV_FUNC_MOT = 0x0001,
        DEV_FUNC_DI = 0x0002,
        DEV_FUNC_DO = 0x0004,
        DEV_FUNC_AI = 0x0008,
        DEV_FUNC_AO = 0x0010,
        DEV_FUNC_TMR = 0x0020,
        DEV_FUNC_CNT = 0x0040
    }

    /// <summary>
    /// This is filled by casting the UInt16 from mAcm_GpGetState. Values above 5 have no name.
    /// </summary>
    public enum GroupState : uint
    {
        STA_Gp_Disable = 0, //0x0 Group is disable
        STA_Gp_Ready,       //0x1 Group is ready
        STA_Gp_Stopping,    //0x2 Group is stopping
        STA_Gp_ErrorStop,   //0x3 Group is in error stop status
        STA_Gp_Motion,      //0x4 Group is in the motion
        STA_GP_AX_MOTION    //0x5 Group contains axises in motion
    }

    public enum HLmtEnable : uint
    {
        HLMT_DIS = 0,       //0x0 Disable
        HLMT_EN             //0x1 Enable
    }

    public enum HLmtLogic : uint
    {
        HLMT_ACT_LOW = 0,   //0x0 Active low
        HLMT_ACT_HIGH		//0x1 Active high
    }

    /// <summary>
    /// These are bit flags selecting which hardware limit settings apply, and they combine with |.
    /// They differ from the 0/1 values of HLmtEnable and HLmtLogic.
    /// </summary>
    public enum HLmtMap : uint
    {
        AX_EL_EN = 1,       //Limited switch will take effect
        AX_EL_LOGIC = 2,    //Limited switch logic rule.
        AX_EL_REACT = 4     //Suddenly stop or deceleration stop
    }

    /// <summary>
    /// These are bit flags selecting alarm settings, and they combine with |. AlarmEnable,
    /// AlarmLogic and AlarmReact hold the 0/1 values themselves.
    /// </summary>
    public enum AlarmMap : uint
    {
        AX_ALM_EN = 1,      //To enable or disable the signal of alarm
        AX_ALM_LOGIC = 2,   //The active logic rule of alarm signal
        AX_ALM_REACT = 4    //Setting of motion status when receiving alarm signal
    }

    /// <summary>
    /// These are bit flags. AX_BKSH_EN | AX_BKSH_VALUE = 3 selects both the enable and the pulse
    /// count.
    /// </summary>
    public enum BackLashMap : uint
    {
        AX_BKSH_EN = 1,     //To enable or disable the backlash compensation
        AX_BKSH_VALUE = 2   //To set compensation pulses
    }

    /// <summary>
    /// Every entry point returns a UInt32 status that can be cast to ErrorCode. Out values are
    /// valid only when it is 0. No CallingConvention is given, so DllImport uses the platform
    /// default, which is stdcall on 32-bit Windows.
    /// </summary>
    public class Motion
    {
        //AdvMotApi_Map.h
        [DllImport("AdvMotApi_Map.DLL")]
        public static extern UInt32 mAcm_DevOpen(UInt32 DeviceNumber, ref UInt32 DeviceHandle);

        /// <summary>
        /// The handle is passed by reference so the driver can write to the caller's variable while
        /// closing. Do not reuse the old value afterwards.
        /// </summary>
        [DllImport("AdvMotApi_Map.DLL")]
        public static extern UInt32 mAcm_DevClose(ref UInt32 DeviceHandle);

        /// <summary>
        /// On .NET Framework a string parameter without a CharSet is marshalled as ANSI. Path
        /// characters outside the current code page are therefore not passed through intact.
        /// </summary>
        [DllImport("AdvMotApi_Map.DLL")]
        public static extern UInt32 mAcm_DevLoadConfig(UInt32 DeviceHandle, string ConfigPath);

        /// <summary>
        /// The arrays are passed as pointers to their first element, and the marshaller does not
        /// check the two counts against the array lengths. Each count must not exceed the length of
        /// its array.
        /// </summary>
        [DllImport("AdvMotApi_Map.DLL")]
        public static extern UInt32 mAcm_EnableMotionEvent(UInt32 DeviceHandle, UInt32[] AxEnEvtArray, UInt32[] GpEnEvtArray,UInt32 AxArrayElements, UInt32 GpArrayElements);

        /// <summary>
        /// The driver writes into the two status arrays, so they must be allocated with at least
        /// AxArrayElements and GpArrayElements entries. Milliseconds bounds how long the call may
        /// wait.
        /// </summary>
        [DllImport("AdvMotApi_Map.DLL")]
        public static extern UInt32 mAcm_CheckMotionEvent(UInt32 DeviceHandle, UInt32[] AxEvtStatusArray, UInt32[] GpEvtStatusArray, UInt32 AxArrayElements,UInt32 GpArrayElements, UInt32 Milliseconds);


        //AdvMotProperty.h
        [DllImport("AdvMotApi_Map.DLL")]
        public static extern UInt32 mAcm_GetProperty(UInt32 Handle, UInt32 ProperyID, ref UInt32 BufferValue, ref UInt32 BufferLength);

        /// <summary>
        /// The value goes by reference even for a write, so it must be a variable, not a constant.
        /// The overload must match the property's type, as for mAcm_GetProperty.
        /// </summary>
        [DllImport("AdvMotApi_Map.DLL")]
        public static extern UInt32 mAcm_SetProperty(UInt32 Handle, UInt32 ProperyID, ref UInt32 BufferValue, UInt32 BufferLength);

        [DllImport("AdvMotApi_Map.DLL")]
        public static extern UInt32 mAcm_GetProperty(UInt32 Handle, UInt32 ProperyID, ref Double BufferValue, ref UInt32 BufferLength);

        [DllImport("AdvMotApi_Map.DLL")]
        public static extern UInt32 mAcm_SetProperty(UInt32 Handle, UInt32 ProperyID, ref Double BufferValue, UInt32 BufferLength);

        [DllImport("AdvMotApi_Map.DLL")]
        public static extern UInt32 mAcm_GetProperty(UInt32 Handle, UInt32 ProperyID, ref int BufferValue, ref UInt32 BufferLength);

        [DllImport("AdvMotApi_Map.DLL")]
        public static extern UInt32 mAcm_SetProperty(UInt32 Handle, UInt32 ProperyID, ref int BufferValue, UInt32 BufferLength);


        //AdvMotDrv_Map.h
        [DllImport("AdvMotApi_Map.DLL")]
        public static extern UInt32 mAcm_MasStartRing(UInt32 DeviceHandle, UInt16 RingNo);

        [DllImport("AdvMotApi_Map.DLL")]
        public static extern UInt32 mAcm_MasStopRing(UInt32 DeviceHandle, UInt16 RingNo);

        [DllImport("AdvMotApi_Map.DLL")]
        public static extern UInt32 mAcm_MasGetComStatus(UInt32 DeviceHandle, UInt16 RingNo, ref UInt16 pStatus);

        /// <summary>
        /// ArrayElements is passed in as the capacity of ErrorTableArray and may be written back,
        /// so pass the array's real length.
        /// </summary>
        [DllImport("AdvMotApi_Map.DLL")]
        public static extern UInt32 mAcm_MasGetErrorTable(UInt32 DeviceHandle, UInt16 RingNo, UInt32[] ErrorTableArray, ref UInt32 ArrayElements);

        [DllImport("AdvMotApi_Map.DLL")]
        public static extern UInt32 mAcm_MasGetComCyclicTime(UInt32 DeviceHandle, UInt16 RingNo, ref Double pTime);

        [DllImport("AdvMotApi_Map.DLL")]
        public static extern UInt32 mAcm_MasGetDataCyclicTime(UInt32 DeviceHandle, UInt16 RingNo, ref Double DataCyclicTime);

        /// <summary>
        /// ArrayElements is the capacity of ActiveTableArray on input and may be rewritten by the
        /// driver.
        /// </summary>
        [DllImport("AdvMotApi_Map.DLL")]
        public static extern UInt32 mAcm_MasGetActiveTable(UInt32 DeviceHandle, UInt16 RingNo, UInt32[] ActiveTableArray, ref UInt32 ArrayElements);

        /// <summary>
        /// SlaveIP is a UInt16. InvalidSlaveIP gives 0 to 254 as the node id range.
        /// </summary>
        [DllImport("AdvMotApi_Map.DLL")]
        public static extern UInt32 mAcm_MasGetSlaveInfo(UInt32 DeviceHandle, UInt16 RingNo, UInt16 SlaveIP, ref UInt32 pInfo);

        [DllImport("AdvMotApi_Map.DLL")]
        public static extern UInt32 mAcm_MasLogComStatus(UInt32 DeviceHandle, UInt16 RingNo);


        //AdvMotMain_Map.h
        [DllImport("AdvMotApi_Map.DLL")]
        public static extern UInt32 mAcm_AxOpen(UInt32 DeviceHandle, UInt16 PhyAxis, ref UInt32 AxisHandle);

        /// <summary>
        /// This takes the handle by reference, like mAcm_DevClose.
        /// </summary>
        [DllImport("AdvMotApi_Map.DLL")]
        public static extern UInt32 mAcm_AxClose(ref UInt32 AxisHandle);

        [DllImport("AdvMotApi_Map.DLL")]
        public static extern UInt32 mAcm_AxSetSvOn(UInt32 AxisHandle, UInt32 OnOff);

        [DllImport("AdvMotApi_Map.DLL")]
        public static extern UInt32 mAcm_AxSetErcOn(UInt32 AxisHandle, UInt32 OnOff);

        [DllImport("AdvMotApi_Map.DLL")]
        public static extern UInt32 mAcm_AxResetAlm(UInt32 AxisHandle, UInt32 OnOff);

        /// <summary>
        /// The distance goes by reference although it is only an input, so a variable is required.
        /// </summary>
        [DllImport("AdvMotApi_Map.DLL")]
        public static extern UInt32 mAcm_AxMoveRel(UInt32 AxisHandle, ref Double Distance);

        [DllImport("AdvMotApi_Map.DLL")]
        public static extern UInt32 mAcm_AxMoveAbs(UInt32 AxisHandle, ref Double Position);

        /// <summary>
        /// Direction is a UInt16 here, while the circular group moves use Int16.
        /// </summary>
        [DllImport("AdvMotApi_Map.DLL")]
        public static extern UInt32 mAcm_AxMoveVel(UInt32 AxisHandle, UInt16 Direction);

        [DllImport("AdvMotApi_Map.DLL")]
        public static extern UInt32 mAcm_AxStopDec(UInt32 AxisHandle);

        [DllImport("AdvMotApi_Map.DLL")]
        public static extern UInt32 mAcm_AxStopEmg(UInt32 AxisHandle);

        [DllImport("AdvMotApi_Map.DLL")]
        public static extern UInt32 mAcm_AxHomeEx(UInt32 AxisHandle, UInt32 DirMode);

        /// <summary>
        /// homeMode and DirMode are raw UInt32 values. InvalidAxHomeModeKw is returned for modes
        /// the driver rejects.
        /// </summary>
        [DllImport("AdvMotApi_Map.DLL")]
        public static extern UInt32 mAcm_AxHome(UInt32 AxisHandle, UInt32 homeMode, UInt32 DirMode);

        /// <summary>
        /// The velocity goes by reference. DevIpoNotFinished describes changing velocity while a
        /// device is still in continuous motion.
        /// </summary>
        [DllImport("AdvMotApi_Map.DLL")]
        public static extern UInt32 mAcm_AxChangeVel(UInt32 AxisHandle, ref Double NewVel);
        
        [DllImport("AdvMotApi_Map.DLL")]
        public static extern UInt32 mAcm_AxChangePos(UInt32 AxisHandle, ref Double NewPos);

        [DllImport("AdvMotApi_Map.DLL")]
        public static extern UInt32 mAcm_AxResetError(UInt32 AxisHandle);

        /// <summary>
        /// The state is written as a UInt16. Cast it to AxisState to compare it.
        /// </summary>
        [DllImport("AdvMotApi_Map.DLL")]
        public static extern UInt32 mAcm_AxGetState(UInt32 AxisHandle, ref UInt16 State);

        [DllImport("AdvMotApi_Map.DLL")]
        public static extern UInt32 mAcm_AxGetMotionIO(UInt32 AxisHandle, ref UInt32 Status);

        [DllImport("AdvMotApi_Map.DLL")]
        public static extern UInt32 mAcm_AxGetMotionStatus(UInt32 AxisHandle, ref UInt32 Status);
        
        /// <summary>
        /// This takes any handle, device, axis or group, and writes the last stored error, which
        /// can be cast to ErrorCode.
        /// </summary>
        [DllImport("AdvMotApi_Map.DLL")]
        public static extern UInt32 mAcm_GetLastError(UInt32 Handle, ref UInt32 Error);

        [DllImport("AdvMotApi_Map.DLL")]
        public static extern UInt32 mAcm_AxGetCmdPosition(UInt32 AxisHandle, ref Double Position);

        [DllImport("AdvMotApi_Map.DLL")]
        public static extern UInt32 mAcm_AxSetCmdPosition(UInt32 AxisHandle, ref Double Position);

        [DllImport("AdvMotApi_Map.DLL")]
        public static extern UInt32 mAcm_AxGetActualPosition(UInt32 AxisHandle, ref Double Position);

        [DllImport("AdvMotApi_Map.DLL")]
        public static extern UInt32 mAcm_AxSetActualPosition(UInt32 AxisHandle, ref Double Position);

        [DllImport("AdvMotApi_Map.DLL")]
        public static extern UInt32 mAcm_AxGetCmdVelocity(UInt32 AxisHandle, ref Double Velocity);

        [DllImport("AdvMotApi_Map.DLL")]
        public static extern UInt32 mAcm_AxGetLagCounter(UInt32 AxisHandle, ref Double Position);

        [DllImport("AdvMotApi_Map.DLL")]
        public static extern UInt32 mAcm_AxGetLatchData(UInt32 AxisHandle, ref Double Position);
        
        [DllImport("AdvMotApi_Map.DLL")]
        public static extern UInt32 mAcm_AxStartSoftLatch(UInt32 AxisHandle);

        /// <summary>
        /// GroupHandle is by reference so the driver can create or update the group handle on the
        /// first add. Pass the same variable for every axis added to one group.
        /// </summary>
        [DllImport("AdvMotApi_Map.DLL")]
        public static extern UInt32 mAcm_GpAddAxis(ref UInt32 GroupHandle, UInt32 AxisHandle);

        [DllImport("AdvMotApi_Map.DLL")]
        public static extern UInt32 mAcm_GpRemAxis(UInt32 GroupHandle, UInt32 AxisHandle);

        /// <summary>
        /// The group handle is passed by reference, like the other close calls.
        /// </summary>
        [DllImport("AdvMotApi_Map.DLL")]
        public static extern UInt32 mAcm_GpClose(ref UInt32 GroupHandle);

        [DllImport("AdvMotApi_Map.DLL")]
        public static extern UInt32 mAcm_GpGetState(UInt32 GroupHandle, ref UInt16 GroupState);

        [DllImport("AdvMotApi_Map.DLL")]
        public static extern UInt32 mAcm_GpResetError(UInt32 GroupHandle);

        /// <summary>
        /// The marshaller passes only a pointer to the first array element. ArrayElements tells the
        /// driver how many entries to read, so it must not exceed the array length, and it is by
        /// reference so the driver can write it back.
        /// </summary>
        [DllImport("AdvMotApi_Map.DLL")]
        public static extern UInt32 mAcm_GpMoveLinearRel(UInt32 GroupHandle, Double[] DistanceArray, ref UInt32 ArrayElements);

        [DllImport("AdvMotApi_Map.DLL")]
        public static extern UInt32 mAcm_GpMoveLinearAbs(UInt32 GroupHandle, Double[] PositionArray, ref UInt32 ArrayElements);

        [DllImport("AdvMotApi_Map.DLL")]
        public static extern UInt32 mAcm_GpMoveDirectRel(UInt32 GroupHandle, Double[] DistanceArray, ref UInt32 ArrayElements);

        [DllImport("AdvMotApi_Map.DLL")]
        public static extern UInt32 mAcm_GpMoveDirectAbs(UInt32 GroupHandle, Double[] PositionArray, ref UInt32 ArrayElements);

        /// <summary>
        /// CenterArray and EndArray both need at least ArrayElements entries. Direction is an Int16
        /// cast from ArcDir.
        /// </summary>
        [DllImport("AdvMotApi_Map.DLL")]
        public static extern UInt32 mAcm_GpMoveCircularRel(UInt32 GroupHandle, Double[] CenterArray, Double[] EndArray, ref UInt32 ArrayElements, Int16 Direction);

        [DllImport("AdvMotApi_Map.DLL")]
        public static extern UInt32 mAcm_GpMoveCircularAbs(UInt32 GroupHandle, Double[] CenterArray, Double[] EndArray, ref UInt32 ArrayElements, Int16 Direction);

        /// <summary>
        /// The 3P forms take a reference point instead of a centre. InvalidEndPosition covers an
        /// end point not on the arc.
        /// </summary>
        [DllImport("AdvMotApi_Map.DLL")]
        public static extern UInt32 mAcm_GpMoveCircularRel_3P(UInt32 GroupHandle,  Double[] RefArray, Double[] EndArray, ref UInt32 ArrayElements);

        [DllImport("AdvMotApi_Map.DLL")]
        public static extern UInt32 mAcm_GpMoveCircularAbs_3P(UInt32 GroupHandle, Double[] RefArray, Double[] EndArray, ref UInt32 ArrayElements);

        /// <summary>
        /// FilePath is marshalled as ANSI by default. PathHandle and TotalCount are written by the
        /// driver, and PathHandle is used afterwards by mAcm_GpMovePath and mAcm_GpUnloadPath.
        /// </summary>
        [DllImport("AdvMotApi_Map.DLL")]
        public static extern UInt32 mAcm_GpLoadPath(UInt32 GroupHandle, String FilePath, ref UInt32 PathHandle, ref UInt32 TotalCount);

        [DllImport("AdvMotApi_Map.DLL")]
        public static extern UInt32 mAcm_GpMovePath(UInt32 GroupHandle, UInt32 PathHandle);

        /// <summary>
        /// PathHandle is by reference so the driver can rewrite it on unload.
        /// </summary>
        [DllImport("AdvMotApi_Map.DLL")]
        public static extern UInt32 mAcm_GpUnloadPath(UInt32 GroupHandle, ref UInt32 PathHandle);
        
        [DllImport("AdvMotApi_Map.DLL")]
        public static extern UInt32 mAcm_GpStopDec(UInt32 GroupHandle);

        [DllImport("AdvMotApi_Map.DLL")]
        public static extern UInt32 mAcm_GpStopEmg(UInt32 GroupHandle);
        
        [DllImport("AdvMotApi_Map.DLL")]
        public static extern UInt32 mAcm_GpResetPath(UInt32 GroupHandle);

        /// <summary>
        /// All four values are written by the driver. Each argument must be a separate variable.
        /// </summary>
        [DllImport("AdvMotApi_Map.DLL")]
        public static extern UInt32 mAcm_GpGetPathStatus(UInt32 GroupHandle, ref UInt32 pCurIndex, ref UInt32 CurCmdFunc, ref UInt32 pStockCmdCount, ref UInt32 FreeSpaceCount);

        /// <summary>
        /// FH and FL are passed by reference. Both data arrays must hold at least ArrayElements
        /// entries.
        /// </summary>
        [DllImport("AdvMotApi_Map.DLL")]
        public static extern UInt32 mAcm_GpAddPath(UInt32 GroupHandle, UInt16 MoveCmd, UInt16 MoveMode, ref Double FH, ref Double FL, Double[] EndPoint_DataArray, Double[] CenPoint_DataArray, ref UInt32 ArrayElements);

        [DllImport("AdvMotApi_Map.DLL")]
        public static extern UInt32 mAcm_GpChangeVel(UInt32 GroupHandle, ref Double NewVelocity);

        /// <summary>
        /// InvalidDIPort states that DiPort must be in 0 to 3.
        /// </summary>
        [DllImport("AdvMotApi_Map.DLL")]
        public static extern UInt32 mAcm_DaqDiGetByte(UInt32 DeviceHandle, UInt16 DiPort, ref Byte ByteData);

        [DllImport("AdvMotApi_Map.DLL")]
        public static extern UInt32 mAcm_DaqDiGetBit(UInt32 DeviceHandle, UInt16 DiChannel, ref Byte BitData);

        /// <summary>
        /// The whole byte is written to the port. InvalidDOPort and InvalidDOValue are the matching
        /// errors.
        /// </summary>
        [DllImport("AdvMotApi_Map.DLL")]
        public static extern UInt32 mAcm_DaqDoSetByte(UInt32 DeviceHandle, UInt16 DoPort, Byte ByteData);

        /// <summary>
        /// BitData is a Byte, not a bool, so pass 0 or 1.
        /// </summary>
        [DllImport("AdvMotApi_Map.DLL")]
        public static extern UInt32 mAcm_DaqDoSetBit(UInt32 DeviceHandle, UInt16 DoChannel, Byte BitData);

        [DllImport("AdvMotApi_Map.DLL")]
        public static extern UInt32 mAcm_DaqDoGetByte(UInt32 DeviceHandle, UInt16 DoPort, ref Byte ByteData);

        [DllImport("AdvMotApi_Map.DLL")]
        public static extern UInt32 mAcm_DaqDoGetBit(UInt32 DeviceHandle, UInt16 DoChannel, ref Byte BitData);

    }
}
