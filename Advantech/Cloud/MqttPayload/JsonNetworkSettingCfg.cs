/*
 * Plain property bags with no attributes, so a JSON serializer with default settings uses each
 * property name, casing included, as its key; renaming ipMd, for example, changes the key it reads
 * and writes. JsonNetworkSettingCfg holds the full set of address and device fields.
 * JsonNetworkSettingCtlStatic and JsonNetworkSettingCtlDhcp each carry a subset plus cfg_id, and
 * the DHCP one has no address fields. Nothing validates the values, and addresses are plain
 * strings.
 */
namespace Advantech.Cloud.MqttPayload
{
    /// <summary>
    /// Has no cfg_id, unlike the two Ctl classes below, and adds devName, devDesc, EnLocate and
    /// reset2FacDef, which they lack.
    /// </summary>
    public class JsonNetworkSettingCfg
    {
        public int ipMd { get; set; }
        public string ipaddr { get; set; }
        public string subnet { get; set; }
        public string gateway { get; set; }
        public int hostIdle { get; set; }
        public string devName { get; set; }
        public string devDesc { get; set; }
        public int EnLocate { get; set; }
        public int reset2FacDef { get; set; }
    }

    public class JsonNetworkSettingCtlStatic
    {
        public string cfg_id { get; set; }
        public int ipMd { get; set; }
        public string ipaddr { get; set; }
        public string subnet { get; set; }
        public string gateway { get; set; }
        public int hostIdle { get; set; }
    }

    /// <summary>
    /// Omits ipaddr, subnet and gateway, so serializing it sends only cfg_id, ipMd and hostIdle.
    /// </summary>
    public class JsonNetworkSettingCtlDhcp
    {
        public string cfg_id { get; set; }
        public int ipMd { get; set; }
        public int hostIdle { get; set; }
    }

    public class JsonDeviceStatus
    {
        public string status { get; set; }
        public string name { get; set; }
        public string macid { get; set; }
        public string ipaddr { get; set; }
    }

    public class JsonProfile
    {
        public int SL { get; set; }
        public string Id { get; set; }
        public int DIn { get; set; }
        public int DOn { get; set; }
        public int RLAN { get; set; }
        public int AIn { get; set; }
        public int UIn { get; set; }
        public int AOn { get; set; }
        public int Cntn { get; set; }
        public int MCh { get; set; }
        public int RL { get; set; }
        public string FwVer { get; set; }
        public string BVer { get; set; }
        public int FCS { get; set; }
        public string IId { get; set; }
        public int DFS { get; set; }
    }

    public class JsonOtaCfg
    {
        public string cfg_id { get; set; }
        public int otastatus { get; set; }
        public int progress { get; set; }
        public string error { get; set; }
    }

    /// <summary>
    /// Eight numbered groups of EN, IP and MAC, 0 through 7, are separate properties rather than an
    /// array, so each becomes its own top-level key, such as IP3.
    /// </summary>
    public class JsonAccessCtrlCfg
    {
        public int CtlMd { get; set; }
        public int EN0 { get; set; }
        public string IP0 { get; set; }
        public string MAC0 { get; set; }
        public int EN1 { get; set; }
        public string IP1 { get; set; }
        public string MAC1 { get; set; }
        public int EN2 { get; set; }
        public string IP2 { get; set; }
        public string MAC2 { get; set; }
        public int EN3 { get; set; }
        public string IP3 { get; set; }
        public string MAC3 { get; set; }
        public int EN4 { get; set; }
        public string IP4 { get; set; }
        public string MAC4 { get; set; }
        public int EN5 { get; set; }
        public string IP5 { get; set; }
        public string MAC5 { get; set; }
        public int EN6 { get; set; }
        public string IP6 { get; set; }
        public string MAC6 { get; set; }
        public int EN7 { get; set; }
        public string IP7 { get; set; }
        public string MAC7 { get; set; }
    }

    public class JsonOtaAck
    {
        public string cfg_id { get; set; }
        public int Typ { get; set; }
        public string ackstatus { get; set; }
        public int cost { get; set; }
        public string error { get; set; }
    }

    /// <summary>
    /// Same shape as JsonOtaAck without Typ and error.
    /// </summary>
    public class EdgeHubJsonOtaAck
    {
        public string cfg_id { get; set; }
        public string ackstatus { get; set; }
        public int cost { get; set; }
    }
}
