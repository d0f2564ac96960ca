namespace Advantech.Adam
{
    /// <summary>
    /// Modbus-side codes of the ADAM-5000/TCP logic engine (GCL).
    /// </summary>
    public partial class AdamModbus
    {
        /// <summary>
        /// The logic status register: 0 when the logic is off (the Prog page), 0xFF when it is on
        /// and can be programmed, 102 while it runs, 17 when the module holds an invalid project;
        /// 100 and 101 while rules or the IP table are being written.
        /// </summary>
        public enum LogicStatus
        {
            Prog = 0,
            InvalidProject = 17,
            RuleUpdate = 100,
            IPTableUpdate = 101,
            Run = 102,
            Logic_On = 0xFF,
        }
    }

    /// <summary>
    /// The logic status of an ADAM-6000 GCL module, the same codes as AdamModbus.LogicStatus:
    /// DISABLE 0, INVALID_PROJECT 17, RUN 102, ENABLE 0xFF; PROGRAM (leaving RUN) returns to
    /// the enabled state, so it is ENABLE's code.
    /// </summary>
    public enum LOGIC_STATUS
    {
        DISABLE = 0,
        INVALID_PROJECT = 17,
        RUN = 102,
        ENABLE = 0xFF,
        PROGRAM = ENABLE,
    }

    /// <summary>
    /// Command set families, by the first device ID byte of the search reply.
    /// </summary>
    public class CmdSet
    {
        public enum AdamType : byte
        {
            ADAM_4000 = 0x40,
            ADAM_6000 = 0x60,
            /// <summary>The ADAM-6200 family, with 2-byte range codes.</summary>
            G4P = 0x62,
        }
    }

    /// <summary>The function types of an APAX module's function slots (Apax5000Config.byFunType_N).</summary>
    public enum ApaxFun
    {
        /// <summary>The slot's parameter is the AI integration code; 3 is the counter frequency function.</summary>
        _InputIntegration = 2,
    }

    /// <summary>Device manager codes of the cloud pages.</summary>
    public class DevMgr
    {
        /// <summary>Status bits of an analog input value.</summary>
        [System.Flags]
        public enum AiStatusDescription
        {
            OverRange = 0x01,
            UnderRange = 0x02,
            InvalidReading = 0x04,
        }
    }

    /// <summary>Whether a module's firmware has an MQTT field; not known until asked.</summary>
    public enum MqttFieldSupported
    {
        NotVerified = 0,
    }
}
