/*
 * Plain data types for JSON exchanged with the cloud side: a device's channel counts and versions,
 * account and registration details, and two shapes of error body returned when a device delete is
 * refused. None of them hold logic; Newtonsoft.Json fills and writes them. Types marked with
 * JsonProperty are pinned to the quoted key, so renaming a C# property does not change the wire
 * format. The error types carry no attributes and bind by property name, which Newtonsoft compares
 * case-insensitively when reading.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Advantech.AdamForm;
using MQTTnet;
using MQTTnet.Client;
using Newtonsoft.Json;
using MQTTnet.Extensions.ManagedClient;
using Newtonsoft.Json.Serialization;
using System.IO.Compression;

namespace Advantech.EdgeHub.Library
{
    /// <summary>
    /// Each property is bound through JsonProperty to the key in its attribute string, so editing
    /// that string, not the property name, alters the wire format. When a key is absent, integer
    /// counts stay 0 and strings stay null.
    /// </summary>
    public class EdgeHubChannel
    {
        [JsonProperty("SL")]
        public int SL { get; set; }

        [JsonProperty("Id")]
        public string Id { get; set; }

        [JsonProperty("DIn")]
        public int DIn { get; set; }

        [JsonProperty("DOn")]
        public int DOn { get; set; }

        [JsonProperty("RLAn")]
        public int RLAn { get; set; }

        [JsonProperty("AIn")]
        public int AIn { get; set; }

        [JsonProperty("UIn")]
        public int UIn { get; set; }

        [JsonProperty("AOn")]
        public int AOn { get; set; }

        [JsonProperty("Cntn")]
        public int Cntn { get; set; }

        [JsonProperty("MCh")]
        public int MCh { get; set; }

        [JsonProperty("RL")]
        public int RL { get; set; }

        [JsonProperty("FwVer")]
        public string FwVer { get; set; }

        [JsonProperty("BVer")]
        public string BVer { get; set; }

        [JsonProperty("FCS")]
        public int FCS { get; set; }

        [JsonProperty("IId")]
        public string IId { get; set; }

        [JsonProperty("DFS")]
        public int DFS { get; set; }

        [JsonProperty("Amount")]
        public int Amount { get; set; }
    }

    public class AccountInfo
    {
        [JsonProperty("firstName")]
        public string FirstName { get; set; }

        [JsonProperty("lastName")]
        public string LastName { get; set; }

        [JsonProperty("job")]
        public string Job { get; set; }

        [JsonProperty("company")]
        public string Company { get; set; }

        [JsonProperty("contactNo")]
        public string ContactNo { get; set; }

        [JsonProperty("parentId")]
        public string ParentId { get; set; }

        [JsonProperty("email")]
        public string Email { get; set; }

        [JsonProperty("region")]
        public string Region { get; set; }

        [JsonProperty("tenantId")]
        public string TenantId { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("industry")]
        public string Industry { get; set; }

        [JsonProperty("purpose")]
        public string Purpose { get; set; }

        [JsonProperty("salesMail")]
        public string SalesMail { get; set; }

        [JsonProperty("additionalUsers")]
        public string AdditionalUsers { get; set; }

        /// <summary>
        /// Starts as an empty list, so an object built in code writes "codes": [] instead of null.
        /// On reading, Newtonsoft adds into this existing list, and a JSON null still replaces it
        /// with null.
        /// </summary>
        [JsonProperty("codes")]
        public List<string> Codes { get; set; } = new List<string>();

        [JsonProperty("deviceLimit")]
        public int DeviceLimit { get; set; }

        [JsonProperty("paramLimit")]
        public int ParamLimit { get; set; }
    }

    public class Quantity
    {
        [JsonProperty("parameter")]
        public int Parameter { get; set; }

        [JsonProperty("gateway")]
        public int Gateway { get; set; }
    }

    /// <summary>
    /// Nests a Quantity object under "quantity". Unlike AccountInfo, Codes has no initializer here
    /// and stays null when the key is missing.
    /// </summary>
    public class RegisteredInfo
    {
        [JsonProperty("tenantId")]
        public string TenantId { get; set; }

        [JsonProperty("orgId")]
        public int OrgId { get; set; }

        /// <summary>
        /// Held as long, so numbers beyond the int range deserialize without overflow.
        /// </summary>
        [JsonProperty("createdAt")]
        public long CreatedAt { get; set; }

        [JsonProperty("job")]
        public string Job { get; set; }

        [JsonProperty("company")]
        public string Company { get; set; }

        [JsonProperty("region")]
        public string Region { get; set; }

        [JsonProperty("industry")]
        public string Industry { get; set; }

        [JsonProperty("purpose")]
        public string Purpose { get; set; }

        [JsonProperty("salesMail")]
        public string SalesMail { get; set; }

        [JsonProperty("type")]
        public int Type { get; set; }

        /// <summary>
        /// Typed as object so any JSON token is accepted. Newtonsoft stores scalars as primitives,
        /// with integers as long, and stores objects or arrays as JObject or JArray, so readers
        /// must check the runtime type.
        /// </summary>
        [JsonProperty("endAt")]
        public object EndAt { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("owner")]
        public string Owner { get; set; }

        [JsonProperty("parentId")]
        public string ParentId { get; set; }

        [JsonProperty("quantity")]
        public Quantity Quantity { get; set; }

        [JsonProperty("codes")]
        public List<string> Codes { get; set; }
    }

    /// <summary>
    /// Has no JsonProperty attributes: Code and Result bind by name. Newtonsoft's case-insensitive
    /// read matching lets lowercase keys such as "code" and "result" land here as well.
    /// </summary>
    public class DelectDeviceResponseErr100
    {
        public int Code { get; set; }
        public List<DelectDeviceResultErr100> Result { get; set; }
    }

    public class DelectDeviceResultErr100
    {
        public int GrpId { get; set; }
        public GrpName GrpName { get; set; }
        public List<Manager> Managers { get; set; }
    }

    public class GrpName
    {
        public string En { get; set; }
        public string ZhCn { get; set; }
        public string ZhTw { get; set; }
        public string Ja { get; set; }
    }

    public class Manager
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
    }


    /// <summary>
    /// Declares code in lowercase, so on output it writes "code" while the sibling type writes
    /// "Code". On input, both types match either casing.
    /// </summary>
    public class DelectDeviceResponseErr500
    {
        public int code { get; set; }
        public List<DelectDeviceResultErr500> Result { get; set; }

    }

    public class DelectDeviceResultErr500
    {
        /// <summary>
        /// orgName and objName share NameTranslation, so both carry the same four language slots.
        /// </summary>
        public NameTranslation orgName { get; set; }
        public NameTranslation objName { get; set; }
        public string fullPath { get; set; }
        public int orgId { get; set; }
        public int objId { get; set; }

    }

    /// <summary>
    /// Holds the same four language slots as GrpName but under different property names. The two
    /// types therefore bind to differently spelled JSON keys and are not interchangeable.
    /// </summary>
    public class NameTranslation
    {
        public string en { get; set; }
        public string zh_cn { get; set; }
        public string zh_tw { get; set; }
        public string ja { get; set; }
       
    }
}
