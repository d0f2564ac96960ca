/*
 * Turns EdgeHub data from the cloud into objects used elsewhere. It builds an MQTT client
 * configuration from a device's credential with a fresh random client id, and copies the first
 * channel of a device profile into a JsonProfile.
 */
using System.Security.Cryptography;
using Advantech.AdamForm;
using Advantech.Cloud.MqttPayload;

namespace Advantech.EdgeHub.Library
{
    public class EdgeHubHelpFunc
    {
        /// <summary>
        /// This holds 62 characters, and a random byte picks one by byte modulo 62. Because 256 = 4
        /// × 62 + 8, the first eight ("A" to "H") come up 5 times in 256 and the rest 4 times.
        /// </summary>
        private const string IdCharacters = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789";

        public static AdamMqttClientHelper.MqttClientConfig GetEdgeHubMqttClientConfig(EdgeHubCredential deviceCredential)
        {
            AdamMqttClientHelper.MqttClientConfig config = new AdamMqttClientHelper.MqttClientConfig();
            Mqtt mqtt = deviceCredential.Protocols.Mqtt;
            config.Host = string.Format("{0}:{1}", mqtt.Host, mqtt.Port);
            // Each call makes a new 15-character id and uses it as both the client name and the
            // client id.
            string clientId = GenerateRandomID(15);
            config.ClientName = clientId;
            config.ClientId = clientId;
            // Protocol is 1 when the credential asks for SSL and 0 otherwise; the TLS version and
            // certificate type stay 0 either way.
            if (mqtt.Ssl)
            {
                config.Protocol = 1;
            }
            else
            {
                config.Protocol = 0;
            }
            config.SslTlsVersion = 0;
            config.SslTlsCertificateType = 0;
            config.UserName = mqtt.Username;
            config.Password = mqtt.Password;
            config.ReconnectPeriod = 4000;
            config.ConnTimeout = 30000;
            config.KeepAlive = 10;
            config.ScanInterval = 3000;
            config.CleanSession = true;
            config.WillTopic = "";
            config.WillPayload = "";
            config.WillRetain = false;
            config.WillQos = 0;
            return config;
        }

        private static string GenerateRandomID(int length)
        {
            using (RNGCryptoServiceProvider rng = new RNGCryptoServiceProvider())
            {
                byte[] randomBytes = new byte[length];
                rng.GetBytes(randomBytes);
                char[] result = new char[length];
                for (int i = 0; i < length; i++)
                {
                    result[i] = IdCharacters[randomBytes[i] % IdCharacters.Length];
                }
                return new string(result);
            }
        }

        public static JsonProfile GetEdgeHubDeviceProfile(EdgeHubDeviceProfile edgeHubDeviceProfile)
        {
            // Only the first channel is read, and an empty Channel list makes the indexer throw
            // ArgumentOutOfRangeException.
            EdgeHubChannel channel = edgeHubDeviceProfile.Channel[0];
            // Fields are copied one to one; only RLAn is renamed, to RLAN.
            return new JsonProfile
            {
                IId = channel.IId,
                MCh = channel.MCh,
                SL = channel.SL,
                DFS = channel.DFS,
                Id = channel.Id,
                DIn = channel.DIn,
                DOn = channel.DOn,
                RLAN = channel.RLAn,
                AIn = channel.AIn,
                UIn = channel.UIn,
                AOn = channel.AOn,
                Cntn = channel.Cntn,
                RL = channel.RL,
                FwVer = channel.FwVer,
                BVer = channel.BVer,
                FCS = channel.FCS
            };
        }
    }
}
