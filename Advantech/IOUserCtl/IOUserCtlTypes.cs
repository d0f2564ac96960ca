using System;
using System.ComponentModel;
using System.IO;

namespace Advantech.IOUserCtl
{
    /// <summary>
    /// Output mode of a DO channel of the EtherCAT DO modules; the combo box lists them in this
    /// order and its index is sent to the module as the mode number.
    /// </summary>
    public enum DoPulseOutMode : byte
    {
        [Description("DO")]
        Normal = 0,
        [Description("Continuous Pulse Output")]
        Continuous = 1,
        [Description("Fixed Count Pulse Output")]
        Count = 2
    }

    /// <summary>
    /// EtherNet/IP mapping of the coupler: fixed per module, or chosen by the user.
    /// </summary>
    public enum FlexibleMappingMode
    {
        FixedMode = 0,
        FlexibleMode = 1
    }

    /// <summary>
    /// Whether the flexible map stored in the coupler matches the sub-devices found.
    /// </summary>
    public enum FlexibleModeState
    {
        NotMatch = 0,
        Match = 1
    }

    /// <summary>
    /// Product ids of the couplers; the same numbers as their AdamType.
    /// </summary>
    public enum CATALOG_PRODUCT_ID
    {
        BRILATIA_35070 = 35070,
        BRILATIA_35072 = 35072
    }

    /// <summary>
    /// The operating system of the couplers (paths on the device).
    /// </summary>
    public static class EOSystem
    {
        public const string PathDelim = "/";
    }

    /// <summary>
    /// Column indices of the information page's channel tree.
    /// </summary>
    public static class InformationDataPage
    {
        public enum DataAreaMainListViewColumns
        {
            Name = 0,
            OneChannel = 1
        }

        public enum DataAreaListColumns
        {
            Name = 0,
            NormalChannel = 1,
            ModbusTable4x = 2,
            ModbusTable0x = 3
        }
    }

    /// <summary>
    /// Space of a drive, in bytes.
    /// </summary>
    public struct DriveInfoSystem
    {
        public long Available;
        public long Total;
        public long Free;
    }

    public static class DriveInfo
    {
        /// <summary>
        /// The space of the drive named i_szDrive ("C:", "\HardDisk"); a name this machine does not
        /// have gives the drive of the current directory.
        /// </summary>
        public static DriveInfoSystem GetInfo(string i_szDrive)
        {
            string szName = (i_szDrive ?? string.Empty).TrimEnd('\\', '/');
            System.IO.DriveInfo found = null;
            foreach (System.IO.DriveInfo drive in System.IO.DriveInfo.GetDrives())
            {
                if (drive.IsReady && string.Equals(drive.Name.TrimEnd('\\', '/'), szName, StringComparison.OrdinalIgnoreCase))
                    found = drive;
            }
            if (found == null)
                found = new System.IO.DriveInfo(Path.GetPathRoot(Environment.CurrentDirectory));
            DriveInfoSystem info = new DriveInfoSystem();
            info.Available = found.AvailableFreeSpace;
            info.Total = found.TotalSize;
            info.Free = found.TotalFreeSpace;
            return info;
        }
    }
}
