using System;
using System.Xml.Serialization;

namespace Advantech.IOUserCtl
{
    /// <summary>
    /// The update profiles that the update server publishes: one XML file per product family,
    /// root element UpdateInformation, one element per entity named as its class below. Module
    /// entities carry the attributes SupportModule and HardwareType (hex ids) that select them.
    /// </summary>
    public class ClassAutomaticUpdateChecker
    {
        /// <summary>
        /// What the updater shows and downloads: the file, its size and the release notes (one
        /// group of lines per release).
        /// </summary>
        public class CommonRevisionInfo
        {
            public string sVersion = string.Empty;
            public string sDownloadURL = string.Empty;
            public string sFileName = string.Empty;
            public long lFileSize;
            public string[][] sRevisionInfo = new string[0][];
            [XmlIgnore]
            public bool bUpdatesAvailable;
        }

        public class DeviceInfo
        {
            public byte[] byFirmwareVersion = new byte[2];
        }

        public abstract class UpdateServiceProfile
        {
            public CommonRevisionInfo CRevisionInfo = new CommonRevisionInfo();
        }

        /// <summary>
        /// Versions numbered major.minor.build.revision.
        /// </summary>
        public abstract class NumberedUpdateServiceProfile : UpdateServiceProfile
        {
            public int iMajor;
            public int iMinor;
            public int iBuild;
            public int iRevision;
        }

        /// <summary>
        /// Firmware versions written as a prefix, a main version and a build ("A1.05 B03").
        /// </summary>
        public abstract class PrefixedUpdateServiceProfile : UpdateServiceProfile
        {
            public string sPrefix = string.Empty;
            public float fMainVer;
            public int iBuildNum;
        }

        /// <summary>
        /// I/O module firmware of the coupler's slots: a version number and a revision.
        /// </summary>
        public abstract class SlotModuleUpdateServiceProfile : UpdateServiceProfile
        {
            public int iFwVerNo;
            public int iRevision;
        }

        public class AdamApaxUtilityUpdateServiceProfile : NumberedUpdateServiceProfile { }
        public class Apax5070Module_CouplerCpuFirmware_UpdateServiceProfile : NumberedUpdateServiceProfile { }
        public class Apax5070Module_CouplerDspFirmware_UpdateServiceProfile : NumberedUpdateServiceProfile { }
        public class Apax5070Module_DeviceCpuFirmware_UpdateServiceProfile : SlotModuleUpdateServiceProfile { }
        public class Apax5070Module_DeviceAioFirmware_UpdateServiceProfile : SlotModuleUpdateServiceProfile { }
        public class Adam6200Module_Firmware_UpdateServiceProfile : PrefixedUpdateServiceProfile { }
        public class Adam5000TCPModule_Firmware_UpdateServiceProfile : PrefixedUpdateServiceProfile { }

        public class Adam6000Module_Firmware_UpdateServiceProfile : PrefixedUpdateServiceProfile
        {
            public DeviceInfo CDeviceInfo = new DeviceInfo();
        }
    }
}
