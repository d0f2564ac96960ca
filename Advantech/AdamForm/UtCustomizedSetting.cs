/*
 * Holds customizable text values read from a JSON settings file. Each JsonProperty name is the
 * JSON key for its property, and keys absent from the JSON leave that property null.
 */
namespace Advantech.AdamForm
{
    using Newtonsoft.Json;

    public class UtCustomizedSetting
    {
        [JsonProperty("CustomCompanyName")]
        public string CustomCompanyName { get; set; }

        [JsonProperty("CustomEthernetSupportInfo")]
        public string CustomEthernetSupportInfo { get; set; }

        [JsonProperty("CustomSerialSupportInfo")]
        public string CustomSerialSupportInfo { get; set; }

        [JsonProperty("CustomBrilatia5070DeviceName")]
        public string CustomBrilatia5070DeviceName { get; set; }

        [JsonProperty("CustomBrilatia5070SeriesName")]
        public string CustomBrilatia5070SeriesName { get; set; }

        [JsonProperty("CustomBrilatia5074DeviceName")]
        public string CustomBrilatia5074DeviceName { get; set; }
    }
}
