#if !ESI_OFF
using System.Xml.Serialization;
using EthercatTool.EtherCAT.ENI;
using EthercatTool.EtherCAT.ESI;
using Advantech.Adam;

namespace Advantech.ValvaVia
{
    public class ModuleEsiInfo
    {
        public EtherCATInfoDescriptionsDevice EtherCatDeviceInfoRef = null;
        public EtherCATInfo EtherCatInfoRef = null;
        public EtherCATConfigConfigSlave EniSubDeviceCfg = null;
    }
}
#endif
