using System;
using Newtonsoft.Json;
using Advantech.Cloud.MqttPayload;
using Advantech.EdgeHub.Library;

namespace Advantech.AdamForm.AdamRestfulLib
{
    /// <summary>
    /// Reads and writes the network settings (address mode, address, mask, gateway, host idle). Reads use the /cfg path and writes use /ctl.
    /// </summary>
    public class NetworkSettingService
    {
        string m_urlPrefix;
        string m_host;

        private IAdvHttpClient m_advHttpClient;

        public NetworkSettingService(IAdvHttpClient iadvHttpClient)
        {
            m_advHttpClient = iadvHttpClient;
        }

        public void Initialize(string host, string urlPrefix)
        {
            m_host = host;
            m_urlPrefix = urlPrefix;
        }

        /// <summary>
        /// Output stays null on failure.
        /// </summary>
        public bool GetNetworkSettings(out JsonNetworkSettingCfg networkSettingCfg)
        {
            networkSettingCfg = null;
            string url = m_urlPrefix + m_host + "/cfg/NetworkSetting";
            try
            {
                HttpResponse response = m_advHttpClient.Get(url);
                if (response.IsSuccess && !string.IsNullOrEmpty(response.Content))
                {
                    networkSettingCfg = JsonConvert.DeserializeObject<JsonNetworkSettingCfg>(response.Content);
                    return networkSettingCfg != null;
                }
            }
            catch (Exception exception)
            {
            }
            return false;
        }

        /// <summary>
        /// Posts the JSON body as given; only the HTTP result is checked.
        /// </summary>
        public bool SetNetworkSettings(string i_szJsonBody)
        {
            string url = m_urlPrefix + m_host + "/ctl/NetworkSetting";
            try
            {
                HttpResponse response = m_advHttpClient.Post(url, i_szJsonBody);
                return response.IsSuccess;
            }
            catch (Exception exception)
            {
            }
            return false;
        }
    }
}
