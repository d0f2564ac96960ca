using System;
using System.Threading.Tasks;
using System.Windows.Forms;
using Advantech.EdgeHub.Library;

namespace Advantech.AdamForm
{
    /// <summary>
    /// Module identification codes stored as uint. Unknown 0xFFFF lies outside the listed codes.
    /// </summary>
    public enum Adam5000TCP_ModuleID : uint
    {
        Adam5013 = 0x1300,
        Adam5017 = 0x1700,
        Adam5017P = 0x3750,
        Adam5017H = 0x3748,
        Adam5017UH = 0x3755,
        Adam5018 = 0x1800,
        Adam5018P = 0x3850,
        Adam5024 = 0x2400,
        Adam5051 = 0x5100,
        Adam5052 = 0x5200,
        Adam5053 = 0x5300,
        Adam5056 = 0x5600,
        Adam5060 = 0x6000,
        Adam5069 = 0x6900,
        Adam5055 = 0x5500,
        Adam5080 = 0x8000,
        Unknown = 0xFFFF,
    }

    /// <summary>
    /// Firmware type of the device.
    /// </summary>
    public enum Adam_FirmwareType : byte
    {
        Firm8051 = 0,
        ADAM5000 = 1,
        ARM6000 = 2,
        EVA6000 = 3,
        Firm6000W = 4,
        Html6000W = 5,
        Java6000W = 6,
        ADAM5000485 = 7,
        Unknown = 255,
    }

    public enum ColumnTreeViewColumnDefine
    {
        Name,
        Value,
        /// <summary>
        /// Must stay last, because its value equals the number of real columns before it.
        /// </summary>
        MaxColumnCount
    }

    public enum DisplayMode
    {
        DefaultSetting,
        DisableDPIAware,
        AutoFontSize,
        // The names the main window and the EdgeHub pages give the auto font size mode, in which
        // fonts are resized by the scale factor.
        scaling = AutoFontSize,
        Modern = AutoFontSize,
        HighDpi = AutoFontSize,
        Hdpi = AutoFontSize,
        DPIAware = AutoFontSize
    }

    /// <summary>
    /// Numbering starts at 1, so default(DownloadType), which is 0, is not a named member.
    /// </summary>
    public enum DownloadType
    {
        Firmware = 1,
        BootMode_Firmware = 2,
        ConfigurationFile = 3
    }

    /// <summary>
    /// Fail is negative and Unknown is 999, so neither can collide with the positive result codes.
    /// </summary>
    public enum ChkFwSup_ReturnType { Fail = -1, Support = 1, NotSupport = 2, Catch_ODM = 3, Unknown = 999 }

    /// <summary>
    /// View contract for the module information panel, which holds a tree list of channel data with
    /// one root node per group.
    /// </summary>
    public interface IAdamModuleInfoData
    {
        bool CheckStatusChanged { get; set; }

        Advantech.IOUserCtl.TreeListViewEx DataListTreeView { get; }

        int SelectedListIndex { get; }

        int SelectedRootNodeIndex { get; set; }

        event AdamModuleInfoData.EventHandler_CboTreeViewChInfo_SelectedIndexChanged CboTreeViewChInfo_SelectedIndexChanged;

        void UpdateChannelInfoListView(int idxColumn, string[] strVal);
        
        void AdjustListViewColumns();

        void CollapseSplitContainerSetting(bool bIsCollapse);

        void EnableShowSettingPanel(bool bIsEnable);

        void Hide(bool bchbxHide);

        void InitColumnTreeViewNode(string root, string[] DataAreaColumnNames);

        void UpdateColumnTreeViewNode(string root, string[][] rowsDataArray);

        /// <summary>
        /// The indices address a root node, then a column, then a row within that root.
        /// </summary>
        void UpdateColumnTreeViewNode(int rootIdx, int columnIdx, int rowIdx, string data);

        void UpdateColumnTreeViewNodeMainData(int rootIdx, int columnIdx, int rowIdx, string data);
        
        void SetDockingModeFill();
    }

    /// <summary>
    /// ADAM-4000 ethernet TCP mode.
    /// </summary>
    public enum EthernetMode
    {
        /// <summary>
        /// Static IP address.
        /// </summary>
        Static,

        /// <summary>
        /// Get IP address from DHCP server.
        /// </summary>
        DHCP,

        /// <summary>
        /// Automatic private IP addressing
        /// </summary>
        AutoIP,

        /// <summary>
        /// Get IP address from a BootP server.
        /// </summary>
        BootP
    }

    public enum FlexibleModbusAddr_QueryType
    {
        /// <summary>
        /// Base takes the implicit value 2, following Length = 1.
        /// </summary>
        Length = 1,
        Base
    }

    public enum FuncCheckStatus
    {
        /// <summary>
        /// Finished is 0, so an unset status reads as finished.
        /// </summary>
        Finished = 0,
        Timeout,
        Failed,
        InProgress,
        // The names the EtherCAT pages' status checks give.
        Ok = Finished,
        Done = Finished,
        Waiting = InProgress,
        NotFinished = InProgress
    }

    /// <summary>
    /// Input1 to Input3 take 0 to 2 implicitly. The explicit values from Condition onward keep the
    /// light indices contiguous from 0 to 7.
    /// </summary>
    public enum GCL_IdxLight : int
    {
        Input1 = 0,
        Input2,
        Input3,
        Condition = 3,
        Output1 = 4,
        Output2 = 5,
        Output3 = 6,
        NextRule = 7,
    };

    /// <summary>
    /// Numbering starts at 1, and Unknown is 999 so it stays out of the range of real types.
    /// </summary>
    public enum GCL_ConditionType
    {
        Execution_Period = 1,
        RepeatTimes = 2,
        Bigger = 3,
        Smaller = 4,
        SendToNextRule = 5,
        Unknown = 999,
    };

    public enum GCL_ImageIdx
    {
        Enable = 1,
        Disable = 2,
        IPtable = 3,
        Monitor = 4,
        Upload = 5,
        Download = 6,
        Project = 7,
        Run1 = 8,
        Run2 = 9,
        Run3 = 10,
        Run4 = 11,
        Run = 12,
        Program = 13,
        /// <summary>
        /// Unknown is 0, so default(GCL_ImageIdx) is Unknown.
        /// </summary>
        Unknown = 0,
    };

    /// <summary>
    /// Values are implicit from 0 upward, so inserting a member shifts every value after it.
    /// </summary>
    public enum GCL_ImageIdx_IO
    {
        Bypass = 0,
        DI,
        DO,
        AI,
        AO,
        DiCtr,
        DiFrq,
        DoPls,
        Msg,
        Timer,
        SendToNextRule,
        Thm,
        Unknown,
        AuxFlag,
        NoOperation, // VT Plugin project
        Ctr, // simple test project
    }

    public enum HttpRequestMethod
    {
        /// <summary>
        /// GET method, retrieving the representation specified by
        /// the request URI
        /// </summary>
        GET,

        /// <summary>
        /// PATCH method, partially updating part or all of the resource,
        /// it supports partial modifications to the resource
        /// </summary>
        PATCH,

        /// <summary>
        /// POST method, creating a resource
        /// </summary>
        POST,

        /// <summary>
        /// DELETE method, deleting a resource
        /// </summary>
        DELETE
    }

    /// <summary>
    /// The lower-case member names are what ToString returns, for example "root".
    /// </summary>
    public enum AdamNetUserType { root, admin, user };

    /// <summary>
    /// HTTP client contract used to talk to the device's RESTful interface. The synchronous and
    /// Task forms are paired per method.
    /// </summary>
    public interface IAdvHttpClient
    {
        System.Net.HttpStatusCode LastStatusCode { get; }

        void ClearCookies();

        /// <summary>
        /// Set http request header Authorization.
        /// </summary>
        /// <param name="user">The login user name.</param>
        /// <param name="password">The login password.</param>
        bool SetAuthorization(string user, string password);

        HttpResponse Delete(string url);

        HttpResponse Delete(string url, object requestContent);

        Task<HttpResponse> DeleteAsync(string url);

        Task<HttpResponse> DeleteAsync(string url, object requestContent);

        void Dispose();

        HttpResponse Get(string url);

        Task<HttpResponse> GetAsync(string url);

        HttpResponse Patch(string url, object requestBody);

        Task<HttpResponse> PatchAsync(string url, object requestBody);

        /// <summary>
        /// Post http request to server.
        /// </summary>
        /// <param name="url">Relative url.</param>
        /// <param name="requestContent">The content of request.</param>
        /// <param name="customTimeout">If custom timeout is given, 
        /// HttpClient will increase the allowed timeout. Default timeout is 100 seconds.</param>
        HttpResponse Post(string url, object requestContent, TimeSpan? customTimeout = null);

        /// <summary>
        /// Unlike Post, the timeout here has no default and must be passed, even if it is null.
        /// </summary>
        Task<HttpResponse> PostAsync(string url, object requestContent, TimeSpan? customTimeout = null);

        HttpResponse Put(string url, object requestContent);

        Task<HttpResponse> PutAsync(string url, object requestContent);
    }

    /// <summary>
    /// Logging contract with one method per severity, from Trace up to Fatal.
    /// </summary>
    public interface IMyLogger
    {
        void Trace(string message);

        void Debug(string message);

        void Info(string message);

        void Warn(string message);

        void Error(string message);

        void Fatal(string message);
    }

    /// <summary>
    /// Use this type to descript http request process status.
    /// </summary>
    public enum TaskWaitingStatus { Finished = 0, Timeout, Failed, NoResponse, StopWaiting, Success = Finished, WaitingTimeout = Timeout };

    /// <summary>
    /// View contract for the DIO setting tab. Each Apply event is raised when the user commits that
    /// setting.
    /// </summary>
    public interface ISettingDIO
    {
        event SettingDIO.EventHandler_ApplySetOpModeClick ApplySetOpModeClick;

        event SettingDIO.EventHandler_ApplyDiagnosticsSettingClick ApplyDiagnosticsSettingClick;

        event SettingDIO.EventHandler_ApplySetInputDelayClick ApplySetInputDelayClick;

        event SettingDIO.EventHandler_ApplySetReactionToCpuStopClick ApplySetReactionToCpuStopClick;

        event SettingDIO.EventHandler_ApplySetDoStatusClick ApplySetDoStatusClick;

        void InitInputDelayCombo(string[] strings);

        void InitOperationModeCombo(string[] strings);

        void InitReactionToCpuStopCombo(string[] strings);

        /// <summary>
        /// supportMissingVolt tells the view whether the missing-voltage option applies to the
        /// module.
        /// </summary>
        void RefreshDiagnosticSetting(bool lowVoltage, bool missVoltage, bool shortCircuit, bool wireBreak, bool supportMissingVolt);

        void RefreshDioOperationMode(int mode);

        void RefreshDiValue(bool diValue);

        void RefreshInputDelay(int delayIndex);

        void RefreshReactionToCpuStop(int reactionIndex);
    }

    /// <summary>
    /// TLS protocol Is used to communicate with ADAM-4000.
    /// </summary>
    public enum TlsCmd
    {
        /// <summary>
        /// Send this command to connect ADAM-4000.
        /// </summary>
        CmdTlsConnect = 0,

        /// <summary>
        /// Send this command to ADAM-4000 to get device password.
        /// </summary>
        CmdGetPassword = 1,

        /// <summary>
        /// Send this command to set ADAM-4000 password.
        /// </summary>
        CmdSetPassword = 2,

        /// <summary>
        /// The recived data valid 
        /// </summary>
        CmdResult = 255
    }

    /// <summary>
    /// TLS command responser type.
    /// </summary>
    public enum TlsCmdResponserType
    {
        /// <summary>
        /// Numbering starts at 1, so 0 is not a responser type.
        /// </summary>
        CmdCheckPasswordResponser = 1,
        
        CmdSetPasswordResponser = 2,
    }

    /// <summary>
    /// ADAM-4000 device password operation.
    /// </summary>
    public enum TlsPasswordOperation
    {
        /// <summary>
        /// Verify device password.
        /// </summary>
        VerifyPassword = 0,

        /// <summary>
        /// Set device password.
        /// </summary>
        SetPassword = 1
    }

    /// <summary>
    /// Password operation result.
    /// </summary>
    public enum PasswordResult
    {
        /// <summary>
        /// Verify device password coorect or set device new password success.
        /// </summary>
        PasswordOK = 0,

        /// <summary>
        /// Device got an incorrect password or set new password failed.
        /// </summary>
        PasswordInvalid = 1,

        /// <summary>
        /// The device is not correctly connected.
        /// </summary>
        ConectFail = 2,

        /// <summary>
        /// Password operation is cancel.
        /// </summary>
        PasswordCancel = 3,

        /// <summary>
        /// Appended after the documented results, so the existing values stay unchanged.
        /// </summary>
        ReachedMaxConnections = 4
    }

    /// <summary>
    /// TLS security mode of ADAM-4000.
    /// </summary>
    public enum TlsSecurityMode : byte
    {
        /// <summary>
        /// Security disable.
        /// </summary>
        Disable = 0,
        TLS_SECURITY_MODE_DISABLE = Disable,

        /// <summary>
        /// Security enable.
        /// </summary>
        Enable = 1,

        /// <summary>
        /// On enable security, and the password has not been set yet.
        /// </summary>
        SecurityPasswordNotSetYet = 255
    }

    /// <summary>
    /// Use this enum to descrip process result on device password operation.
    /// </summary>
    public enum TlsTransationResult
    {
        /// <summary>
        /// Only 0 means success. NoDefined uses 255 to stay apart from the sequential codes.
        /// </summary>
        ProcessSuccess = 0,

        PasswordNotMatch = 1,

        NewPasswordInvalid = 2,
        
        PacketInvalid = 3,

        NoDefined = 255
    }

    /// <summary>
    /// Password display dialog base.
    /// </summary>
    public interface PasswordFormBase
    {
        /// <summary>
        /// Implementations verify the given password and return the outcome.
        /// </summary>
        PasswordResult VerifyPassword(string i_szPassword);
    }

    /// <summary>
    /// WiFi operation mode type on ADAM-4571L.
    /// </summary>
    public enum WifiOperationModeType
    {
        /// <summary>
        /// On infrastructure mode, you can enable ADAM-4571L DHCP server
        /// function.
        /// </summary>
        Infrastructure_Mode = 0,

        /// <summary>
        /// On access point mode, you can specify ADAM-4571L as a router.
        /// </summary>
        Ap_Mode = 2
    }
}
