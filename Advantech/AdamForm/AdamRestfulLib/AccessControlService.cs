using System;
using Newtonsoft.Json;
using Advantech.Cloud.MqttPayload;
using Advantech.EdgeHub.Library;

namespace Advantech.AdamForm.AdamRestfulLib
{
    /// <summary>
    /// Reads and writes the access control (IP/MAC white list) settings. Reads use the /cfg path and writes use /ctl.
    /// </summary>
    public class AccessControlService
    {
        string m_urlPrefix;
        string m_host;

        private IAdvHttpClient m_advHttpClient;

        public AccessControlService(IAdvHttpClient iadvHttpClient)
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
        public bool GetAccessControlSettings(out JsonAccessCtrlCfg accessCtrlCfg)
        {
            accessCtrlCfg = null;
            string url = m_urlPrefix + m_host + "/cfg/AccessControl";
            try
            {
                HttpResponse response = m_advHttpClient.Get(url);
                if (response.IsSuccess && !string.IsNullOrEmpty(response.Content))
                {
                    accessCtrlCfg = JsonConvert.DeserializeObject<JsonAccessCtrlCfg>(response.Content);
                    return accessCtrlCfg != null;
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
        public bool SetAccessControlSettings(string i_szJsonBody)
        {
            string url = m_urlPrefix + m_host + "/ctl/AccessControl";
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
