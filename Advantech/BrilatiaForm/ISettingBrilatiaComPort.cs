/*
 * Serial port settings as one struct, plus the view contract that shows and edits them through
 * Refresh and Set ComboBox calls and one apply event.
 */
namespace Advantech.BrilatiaForm
{
    #region struct
    public struct BrilatiaComSetting
    {
        /// <summary>
        /// Baud rate and interface are stored as list indices, and data bits, parity and stop bits
        /// as strings, matching the parameter types of the Refresh calls below.
        /// </summary>
        public int BaudrateIdx;
        public string DataBits;
        public string Parity;
        public string StopBits;
        public int ComPortInterfaceIdx;
        public bool TerminalResistor;
        public int ReceiveTimeout;
        public ushort ModbusRtuPort;
    };
    #endregion struct

    public interface ISettingBrilatiaComPort
    {
        event SettingBrilatiaComPort.EventHandler_ApplySettingClick ApplySettingClick;

        void RefreshBaudrate(int index);
        void RefreshComModuleMode(string comModuleMode);
        void RefreshComPortInterface(int index);
        void RefreshDataBits(string dataBits);
        /// <summary>
        /// Takes the port as int, though the struct holds it as ushort; isConflict comes with it.
        /// </summary>
        void RefreshModbusRtuPort(int portNumber, bool isConflict);
        void RefreshParity(string parity);
        void RefreshReceiveTimeout(int m_iRxOptimizationTimeOut);
        void RefreshStopBits(string stopBits);
        void RefreshTerminalResistor(bool m_bIsEnableTerminalResistor);
        bool SetBaudrateComboBox(string[] ecnumString);
        bool SetComPortInterfaceComboBox(string[] ecnumString);
        bool SetDataBitsComboBox(string[] ecnumString);
        bool SetParityComboBox(string[] ecnumString);
        bool SetStopBitsComboBox(string[] ecnumString);
        bool SetTerminalResistorComboBox(string[] ecnumString);
    }
}
