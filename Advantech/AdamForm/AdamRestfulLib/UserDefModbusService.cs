/*
 * Reads and writes a device's user-defined Modbus address settings through the injected HTTP
 * client, with a GET on one path to read and a POST to a different path to write. Initialize must
 * set the host and prefix first.
 */
using Advantech.AdamForm.AdamRestfulLib;
using Newtonsoft.Json;
using Advantech.EdgeHub.Library;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Net.Http;

namespace Advantech.AdamForm.AdamRestfulLib
{ 
    public class UserDefModbusService
    {
        string m_urlPrefix;
        string m_host;

        private IAdvHttpClient m_advHttpClient;

        public UserDefModbusService(IAdvHttpClient iadvHttpClient)
        {
            m_advHttpClient = iadvHttpClient;
        }

        public void Initialize(string host, string urlPrefix)
        {
            m_host = host;
            m_urlPrefix = urlPrefix;
        }

        /// <summary>
        /// Returns the reply as a flat string-to-string map. A nested object or array value fails
        /// deserialization and yields false; the map is null on that and on every other failure.
        /// </summary>
        public bool GetUserDefModbusSettings(out Dictionary<string, string> userDefModbusJson)
        {
            userDefModbusJson = null;
            string url = m_urlPrefix + m_host + "/cfg/UserDefMBAddr";
            try
            {
                HttpResponse response = m_advHttpClient.Get(url);
                if (response.IsSuccess && !string.IsNullOrEmpty(response.Content))
                {
                    try
                    {
                        userDefModbusJson = JsonConvert.DeserializeObject<Dictionary<string, string>>(response.Content);
                        return true;
                    }
                    catch (Exception exception)
                    {
                    }
                }
            }
            catch (Exception exception)
            {
            }
            return false;
        }

        /// <summary>
        /// Serializes the given JObject as the request body and reports only HTTP success; the
        /// reply content is not inspected.
        /// </summary>
        public bool SetUserDefModbusSettings(JObject userDefModbusJson)
        {
            string url = m_urlPrefix + m_host + "/ctl/UserDefMBAddr";
            try
            {
                string body = JsonConvert.SerializeObject(userDefModbusJson);
                HttpResponse response = m_advHttpClient.Post(url, body);
                if (!response.IsSuccess)
                {
                    return false;
                }
                return true;
            }
            catch (Exception exception)
            {
            }
            return false;
        }
    }
}
