/*
 * Fetches the device profile with an HTTP GET and turns the JSON reply into a JsonProfile. The
 * constructor supplies the HTTP client, and Initialize stores the host and URL prefix that
 * GetProfileSettings later joins into the request URL, so Initialize must run first.
 */
using System;
using Newtonsoft.Json;
using Advantech.Cloud.MqttPayload;
using Advantech.EdgeHub.Library;

namespace Advantech.AdamForm.AdamRestfulLib
{
    /// <summary>
    /// Reads the device profile (channel counts, firmware version).
    /// </summary>
    public class ProfileService
    {
        string m_urlPrefix;
        string m_host;

        private IAdvHttpClient m_advHttpClient;

        public ProfileService(IAdvHttpClient iadvHttpClient)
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
        public bool GetProfileSettings(out JsonProfile profile)
        {
            profile = null;
            // If Initialize has not run, both fields are null, which string concatenation treats
            // as empty, so the request goes to the bare path.
            string url = m_urlPrefix + m_host + "/cfg/sensor/profile";
            try
            {
                HttpResponse response = m_advHttpClient.Get(url);
                if (response.IsSuccess && !string.IsNullOrEmpty(response.Content))
                {
                    profile = JsonConvert.DeserializeObject<JsonProfile>(response.Content);
                    return profile != null;
                }
            }
            catch (Exception exception)
            {
            }
            return false;
        }
    }
}
