namespace Advantech.Adam
{
    /// <summary>
    /// The configuration of an ADAM-4000/4100/500 serial module as its configuration status
    /// command (%AANNTTCCFF, $AA2) carries it: address, input range (type code), baud rate code,
    /// data format with checksum and integration time, and the module's own extra settings.
    /// </summary>
    public class Adam4000Config
    {
        /// <summary>Module address, 0x00 to 0xFF.</summary>
        public byte Address;
        /// <summary>Input (or output) range code, TT of the configuration command.</summary>
        public byte TypeCode;
        /// <summary>Baud rate code, CC of the configuration command (see Configuration.GetBaudrateCode).</summary>
        public byte Baudrate;
        public Adam4000_DataFormat Format;
        public Adam_Checksum Checksum;
        public Adam4000_Integration Integration;
        /// <summary>Integration time of an ADAM-4100 input (FF bit 7, kept in Integration).</summary>
        public Adam4100_Integration Integration4100
        {
            get { return (Adam4100_Integration)Integration; }
            set { Integration = (Adam4000_Integration)value; }
        }
        public Adam500_Integration Integration500;
        /// <summary>High speed of an ADAM-4100 input (FF bit 5, kept in Status).</summary>
        public Adam4100_HighSpeed HighSpeed4100
        {
            get { return (Adam4100_HighSpeed)((Status >> 5) & 0x01); }
            set { Status = (byte)((Status & 0xDF) | (((int)value & 0x01) << 5)); }
        }
        public Adam_Protocol Protocol;
        public Adam_Protocol Protocol4024;
        public Adam_Temperature Temperature;
        /// <summary>Slew rate code of an analog output (FF bits 2-5, kept in Status).</summary>
        public byte Slewrate
        {
            get { return (byte)((Status >> 2) & 0x0F); }
            set { Status = (byte)((Status & 0xC3) | ((value & 0x0F) << 2)); }
        }
        /// <summary>The status byte (FF); bit 3 and bit 5 carry module options.</summary>
        public byte Status;
    }

    /// <summary>
    /// Serial settings of a module's own COM port (ADAM-4000 modules with a second port).
    /// </summary>
    public class AdamCOMConfig
    {
        public Advantech.Common.Databits Databits = Advantech.Common.Databits.Eight;
        public Advantech.Common.Parity Parity = Advantech.Common.Parity.None;
        public Advantech.Common.Stopbits Stopbits = Advantech.Common.Stopbits.One;
    }

    /// <summary>
    /// The configuration of a wireless sensor node (ADAM-2000) as its registers hold it.
    /// </summary>
    public class Adam2000Config
    {
        /// <summary>Module type: bit 15 set while the firmware is being updated, the low bits the
        /// model (the value of its Adam2000Type).</summary>
        public ushort w430DevType;
        /// <summary>Network role (Adam2000.NetworkType).</summary>
        public ushort wDevType;
        public ushort wShortAddr;
        public ushort wPanID;
        public ushort wWirelessCh;
        public ushort wMBSlaveID;
        /// <summary>Bit 0: initialised; bit 1: joined.</summary>
        public ushort wModuleStatus;
        /// <summary>Bit 0: ready after a configuration change.</summary>
        public ushort wAdvStatus;
        public ushort wFwVerNo;
        public ushort wFwVerBld;
        /// <summary>Short address of the node it joined through (the coordinator 0000h or a router).</summary>
        public ushort wParentAddr;
        /// <summary>Report cycle in seconds.</summary>
        public uint dwActCycle;
        /// <summary>The kernel (MSP430) firmware version and build.</summary>
        public ushort w430FwVerNo;
        public ushort w430FwVerBld;
        /// <summary>A coordinator's serial port in normal mode: its baud rate and which port (the index of the page's list).</summary>
        public uint dwBaudRate;
        public ushort wComPort;

        /// <summary>
        /// The model name without "ADAM-", e.g. "2017PZ"; "" for a type this library does not know.
        /// </summary>
        public string GetModuleName()
        {
            Adam2000Type type = (Adam2000Type)(w430DevType & 0x7FFF);
            if (type == Adam2000Type.None || !System.Enum.IsDefined(typeof(Adam2000Type), type))
                return "";
            return type.ToString().Substring(4);
        }
    }

    /// <summary>
    /// One slot of an ADAM-5000/TCP as the GCL pages see it: its module, how many channels of
    /// each kind it has, where they start in the Modbus map, and the ranges of its analog channels.
    /// </summary>
    public class SlotDetail
    {
        private Adam5000Type m_Adam5000Type;
        public int Slot;
        public string Name;
        public int Ai_Total;
        public int Ao_Total;
        public int Di_Total;
        public int Do_Total;
        public int Cnt_Total;
        public int Cnt_Mode;
        public int StartModbusAddr;
        public int EndModbusAddr;
        public byte[] Analog_Range = new byte[0];
        public bool[] Ch_Enabled = new bool[0];

        public SlotDetail(int i_iSlot, string i_szName, Adam5000Type i_Adam5000Type)
        {
            Slot = i_iSlot;
            Name = i_szName;
            m_Adam5000Type = i_Adam5000Type;
        }

        public Adam5000Type GetAdam5000Type()
        {
            return m_Adam5000Type;
        }
    }

    /// <summary>
    /// An access point that a wireless module sees (Configuration.GetWirelessAPInfo).
    /// </summary>
    public class AdamWirelessAP
    {
        public string SSID = "";
        public string MAC = "";
        public int Channel;
        /// <summary>0 infrastructure, 2 ad hoc.</summary>
        public int Mode;
        public int Strength;
        public bool WepUsed;
    }
}
