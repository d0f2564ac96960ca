/*
 * Json.NET data classes for the EdgeHub cloud API: login with tenants and organisations, the
 * station list, device creation, product categories, device credentials, the certificate profile
 * and the device profile. [JsonProperty] fixes the JSON key where the C# name differs or must stay
 * exact, and classes without it are matched by property name. In the shown code, EdgeHubCredential
 * drives the module's MQTT setup and the client configuration. EdgeHubCertProfile is sent to the
 * module as one command, and the first entry of EdgeHubDeviceProfile.Channel becomes a
 * JsonProfile.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Advantech.EdgeHub.Library
{
    public class Station
    {
        [JsonProperty("name")]
        public string name { get; set; }

        [JsonProperty("url")]
        public string url { get; set; }

        [JsonProperty("url_apidm")]
        public string url_apidm { get; set; }
    }

    /// <summary>
    /// A missing "stationList" key leaves the list null rather than empty.
    /// </summary>
    public class StationList
    {
        [JsonProperty("stationList")]
        public List<Station> stationList { get; set; }
    }

    /// <summary>
    /// Holds one text per language key; DeviceName and DeviceDesc use the same four keys through
    /// their property names.
    /// </summary>
    public class Description
    {
        [JsonProperty("en")]
        public string En { get; set; }

        [JsonProperty("zh_tw")]
        public string ZhTw { get; set; }

        [JsonProperty("zh_cn")]
        public string ZhCn { get; set; }

        [JsonProperty("ja")]
        public string Ja { get; set; }
    }

    public class Tenant
    {
        [JsonProperty("tenantId")]
        public string TenantId { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("desc")]
        public Description Desc { get; set; }

        [JsonProperty("org")]
        public List<Org> Org { get; set; }
    }

    /// <summary>
    /// One organisation of a tenant: its id is what the device list and device requests name.
    /// </summary>
    public class Org
    {
        [JsonProperty("orgId")]
        public int OrgId { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }
    }

    public class LoginResponse
    {
        [JsonProperty("tokenType")]
        public string TokenType { get; set; }

        [JsonProperty("accessToken")]
        public string AccessToken { get; set; }

        [JsonProperty("expiresIn")]
        public long ExpiresIn { get; set; }

        [JsonProperty("tenant")]
        public List<Tenant> Tenant { get; set; }

        [JsonProperty("url")]
        public string Url { get; set; }
    }

    /// <summary>
    /// Without attributes, Json.NET reads these by property name and matches keys such as "devid"
    /// or "ipaddr" regardless of case.
    /// </summary>
    public class AdvDevice
    {
        public int Devid { get; set; }
        public string Name { get; set; }
        public string Type { get; set; }
        public string Mac { get; set; }
        public string Deviceserial { get; set; }
        public int Active { get; set; }
        public string Model { get; set; }
        public string ipAddr { get; set; }
    }

    /// <summary>
    /// Property names are the exact request keys. Value-type fields left unset are still serialized
    /// as 0 or false, since nothing here omits defaults.
    /// </summary>
    public class CreateDeviceBody
    {
        public int[] prod_id { get; set; }
        public int nameLangId { get; set; }
        public int orgId { get; set; }
        public DeviceName name { get; set; }
        public int descLangId { get; set; }
        public DeviceDesc desc { get; set; }
        public string img { get; set; }
        public string type { get; set; }
        public string serialNo { get; set; }
        public int protocolType { get; set; }
        public bool isSystemTimestamp { get; set; }
        public int mode { get; set; }
        public bool useX509 { get; set; }
    }

    public class DeviceName
    {
        public string en { get; set; }
        public string zh_cn { get; set; }
        public string zh_tw { get; set; }
        public string ja { get; set; }
    }

    public class DeviceDesc
    {
        public string en { get; set; }
        public string zh_cn { get; set; }
        public string zh_tw { get; set; }
        public string ja { get; set; }
    }

    /// <summary>
    /// "_id" maps to Id; the other properties are matched by name.
    /// </summary>
    public class Product
    {
        [JsonProperty("_id")]
        public int Id { get; set; }

        public string Name { get; set; }
        public int Protocoltype { get; set; }
        public List<int> SlotCatId { get; set; }
        public int SlotNum { get; set; }
    }

    public class Category
    {
        public int CatId { get; set; }
        public string Name { get; set; }
        public int Producttype { get; set; }
        public List<Product> Products { get; set; }
    }

    /// <summary>
    /// Either protocol may be absent from the JSON and then stays null; the helpers shown read only
    /// Mqtt.
    /// </summary>
    public class Protocols
    {
        [JsonProperty("mqtt")]
        public Mqtt Mqtt { get; set; }

        [JsonProperty("iothub")]
        public Iothub Iothub { get; set; }
    }

    /// <summary>
    /// Host and Port are joined as "host:port" both for the module command and for the client
    /// configuration. Ssl sets the module's TLS flag and the client's protocol.
    /// </summary>
    public class Mqtt
    {
        [JsonProperty("host")]
        public string Host { get; set; }

        [JsonProperty("password")]
        public string Password { get; set; }

        [JsonProperty("port")]
        public int Port { get; set; }

        [JsonProperty("ssl")]
        public bool Ssl { get; set; }

        [JsonProperty("username")]
        public string Username { get; set; }

        [JsonProperty("vhost")]
        public string Vhost { get; set; }
    }

    public class Iothub
    {
        [JsonProperty("connectionStr")]
        public string ConnectionStr { get; set; }
    }
    public class EdgeHubCredential
    {
        [JsonProperty("devId")]
        public int DevId { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("mac")]
        public string Mac { get; set; }

        [JsonProperty("uuid")]
        public string Uuid { get; set; }

        [JsonProperty("protocols")]
        public Protocols Protocols { get; set; }
    }

    /// <summary>
    /// Organization, Length, Md, Version and Vhost are sent comma separated in that order. For
    /// example, values 3, 2048, "sha256", "1" and "vh" give "SETCERTPF3,2048,sha256,1,vh".
    /// </summary>
    public class EdgeHubCertProfile
    {
        [JsonProperty("organization")]
        public int Organization { get; set; }

        [JsonProperty("length")]
        public int Length { get; set; }

        [JsonProperty("md")]
        public string Md { get; set; }

        [JsonProperty("version")]
        public string Version { get; set; }

        [JsonProperty("vhost")]
        public string Vhost { get; set; }

        [JsonProperty("useIotHub")]
        public bool UseIotHub { get; set; }
    }

    public class EdgeHubDeviceProfile
    {
        [JsonProperty("_id")]
        public int Id { get; set; }

        [JsonProperty("desc")]
        public string Desc { get; set; }

        [JsonProperty("fw")]
        public string Fw { get; set; }

        [JsonProperty("io_config")]
        public List<EdgeHubIoConfig> IoConfig { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        /// <summary>
        /// Values are whatever Json.NET builds for object, so nested objects and arrays stay JSON
        /// tokens.
        /// </summary>
        [JsonProperty("os_config")]
        public Dictionary<string, object> OsConfig { get; set; }

        /// <summary>
        /// The key is "Channel" with a capital C, unlike the other keys.
        /// </summary>
        [JsonProperty("Channel")]
        public List<EdgeHubChannel> Channel { get; set; }

        /// <summary>
        /// With NullValueHandling.Ignore, a JSON null is skipped when reading. Updatetime then
        /// stays at DateTime.MinValue instead of failing on a null assigned to a non-nullable
        /// DateTime.
        /// </summary>
        [JsonProperty("updatetime", NullValueHandling = NullValueHandling.Ignore)]
        public DateTime Updatetime { get; set; }

        [JsonProperty("module_mapping")]
        public bool ModuleMapping { get; set; }
    }
}
