/*
 * Holds the layout of one device's data within a flexible function: its object dictionary index
 * range, data type, sizes and addresses, with a constructor that fills neutral defaults.
 */
using System.Xml.Serialization;
using Advantech.ValvaVia;


namespace Advantech.BrilatiaForm
{
    public class FmEntry
    {
        /// <summary>
        /// Sentinel for a start address not yet assigned; the constructor gives it to
        /// flexStartAddr.
        /// </summary>
        public const uint unassignedAddress = 0xffffffff;

        public FmEntry(string devName, string key_Name)
        {
            deviceName = devName;
            keyName = key_Name;
            instantCount = 1;
            flexStartAddr = unassignedAddress;
            paraInterval = 0;
            instantDataSize = 0;
            totalDataSize = 0;
            dataSizePerKey = 0;
            dataType = "";
            isManuallyAdded = false;

        }

        public string deviceName;
        public string keyName;
        public string dataType;
        public uint flexStartAddr;
        public uint paraInterval;
        public uint dataSizePerKey;
        public uint instantDataSize;
        public uint instantCount;
        public uint totalDataSize;

        /// <summary>
        /// The constructor does not set these, so they stay zero or the enum default until a caller
        /// fills them.
        /// </summary>
        public int subDeviceId;
        public BrilatiaHelperFunc.DataSourceType dataSourceType;
        public uint indexStart;
        public uint indexEnd;
        public uint indexSubStart;
        public uint indexSubEnd;

        public uint fixStartAddr;

        public bool isManuallyAdded;



    }
}
