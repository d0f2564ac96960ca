using System;


namespace Advantech.Adam
{
    /// <summary>
    /// The configuration block of one APAX-5000 (or coupler) module: its identity and versions,
    /// its channels and their ranges, and up to five hardware I/O types with the ranges each
    /// supports and one function per type.
    /// </summary>
    public class Apax5000Config
    {
        public const int MaxHwIoType = 5;
        public const int MaxChannel = 32;
        public const int MaxRange = 32;

        /// <summary>1 or 2 for a coupler, else a module.</summary>
        public ushort wDevType;
        public ushort wPktVer;
        public ushort wFwVerNo;
        public ushort wSupportFwVer;
        public ushort wHwVer;
        public byte byFwVerBld;
        public byte byUID;
        /// <summary>
        /// The model: the high word holds the number in hex digits (0x5017), the low word up to
        /// two letters of its suffix, first letter in the high byte (0x50175600 is "5017V").
        /// </summary>
        public uint dwModName;
        public byte byChTotal;
        public uint dwChMask;
        public ushort[] wChRange = new ushort[MaxChannel];
        /// <summary>The hardware I/O types (_HardwareIOType) of the module and the channel total of each.</summary>
        public byte[] HwIoType = new byte[MaxHwIoType];
        public byte[] HwIoTotal = new byte[MaxHwIoType];
        /// <summary>How many ranges each I/O type supports; the ranges are in wHwIoType_N_Range.</summary>
        public byte[] HwIoType_TotalRange = new byte[MaxHwIoType];
        public ushort[] wHwIoType_0_Range = new ushort[MaxRange];
        public ushort[] wHwIoType_1_Range = new ushort[MaxRange];
        public ushort[] wHwIoType_2_Range = new ushort[MaxRange];
        public ushort[] wHwIoType_3_Range = new ushort[MaxRange];
        public ushort[] wHwIoType_4_Range = new ushort[MaxRange];
        /// <summary>Resolution in bits of the first I/O type.</summary>
        public ushort wHwIoType_0_Resolution;
        public byte byFunType_0;
        public byte byFunType_1;
        public byte byFunType_2;
        public byte byFunType_3;
        public byte byFunType_4;
        public uint dwFunParam_0;
        public uint dwFunParam_1;
        public uint dwFunParam_2;
        public uint dwFunParam_3;
        public uint dwFunParam_4;

        public byte byHwIoTotal_0 { get { return HwIoTotal[0]; } }
        public byte byHwIoTotal_2 { get { return HwIoTotal[2]; } }

        /// <summary>The model name, e.g. "5017", "5017V", "5081PG", from dwModName.</summary>
        public string GetModuleName()
        {
            return GetModuleName(dwModName);
        }

        public static string GetModuleName(uint i_uiModName)
        {
            string szName = (i_uiModName >> 16).ToString("X4");
            char c1 = (char)((i_uiModName >> 8) & 0xFF);
            char c2 = (char)(i_uiModName & 0xFF);
            if (c1 != 0)
                szName += c1;
            if (c2 != 0)
                szName += c2;
            return szName;
        }
    }
}
