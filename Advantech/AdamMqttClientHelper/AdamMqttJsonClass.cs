/*
 * Plain data classes describe an ADAM device and the JSON bodies for its network, access-control
 * and OTA settings, along with helpers that build JSON key names. The classes carry only public
 * members, so Newtonsoft.Json can map JSON keys to them by exact name, which is why the lowercase
 * and numbered names mirror the keys. JsonFieldDef produces the same strings as the cfg_id, CtlMd
 * and EN/IP/MAC member names, so code can address those keys as text instead of through a
 * property.
 */
using Advantech.Adam;
using Advantech.Cloud.MqttPayload;

using System.Windows.Forms;
using System.Net.Sockets;
using System.Net.NetworkInformation;

using MQTTnet;
using MQTTnet.Extensions.ManagedClient;
using MQTTnet.Client;
using Newtonsoft.Json;

namespace Advantech.AdamMqttClientHelper
{
    public class DeviceInfo
    {
        public string DeviceName { get; set; }
        public string UserDefinedName { get; set; }
        public string MacId { get; set; }
        public string IpAddress { get; set; }
        public bool Connected { get; set; }
        /// <summary>
        /// This is a public field rather than a property, and Newtonsoft.Json still serializes
        /// public fields by default.
        /// </summary>
        public JsonProfile Profile;
    }

    public class JsonData
    {
        public bool v { get; set; }
    }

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

    public class JsonNetworkSettingCtlStatic{
        public string cfg_id { get; set; }
        public int ipMd { get; set; }
        public string ipaddr { get; set; }
        public string subnet { get; set; }
        public string gateway { get; set; }
        public int hostIdle { get; set; }
    }

    /// <summary>
    /// Unlike the static variant, this class has no ipaddr, subnet or gateway, so its serialized
    /// output holds only cfg_id, ipMd and hostIdle.
    /// </summary>
    public class JsonNetworkSettingCtlDhcp{
        public string cfg_id { get; set; }
        public int ipMd { get; set; }
        public int hostIdle { get; set; }
    }

    public class JsonOtaCfg{
        public string cfg_id { get; set; }
        public int otastatus { get; set; }
        public int progress { get; set; }
        public string error { get; set; }
    }

    /// <summary>
    /// Holds eight access-control slots numbered 0 to 7, each an EN flag, an IP string and a MAC
    /// string, and the numeric suffix is the slot index that JsonFieldDef builds.
    /// </summary>
    public class JsonAccessCtrlCfg{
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

    internal class JsonFieldDef{
        public static string CfgId = "cfg_id";
        public static string CtlMd = "CtlMd";
        /// <summary>
        /// The index is not range-checked: 3 gives "EN3", which matches property EN3, while 8 gives
        /// "EN8", which names no property here.
        /// </summary>
        public static string GetAccessCtrlEnableString(int index){
            return string.Format("EN{0}", index);
        }
        public static string GetAccessCtrlIpString(int index){
            return string.Format("IP{0}", index);
        }
        public static string GetAccessCtrlMacString(int index){
            return string.Format("MAC{0}", index);
        }
    }

    public class JsonOtaAck{
        public string cfg_id { get; set; }
        public int Typ { get; set; }
        public string ackstatus { get; set; }
        public int cost { get; set; }
        public string error { get; set; }
    }

    /// <summary>
    /// Holds the same EN/IP/MAC trio as one access-control slot, but without the index suffix.
    /// </summary>
    public class NetworkConfiguration
    {
        public int EN { get; set; }
        public string IP { get; set; }
        public string MAC { get; set; }
    }
}
