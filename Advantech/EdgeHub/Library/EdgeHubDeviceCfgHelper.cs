/*
 * Configures the MQTT, EdgeHub and Azure IoT Hub publishing of an ADAM module over one AdamSocket,
 * sending ASCII commands of the form "%01" + command + carriage return. QueryMqtt reads a value
 * from a reply that starts with "!", while SettingMqtt counts only the exact reply ">01\r" as
 * success. SetupMqttSettingToDevice runs the steps in a fixed order: it switches off all three
 * publishing services, writes host, interval, TLS and login, turns off user-defined topics and
 * finally turns EdgeHub back on, stopping at the first failure. Most setters show a message box
 * when the module rejects a command.
 */
using System;
using System.Windows.Forms;
using Advantech.Adam;

namespace Advantech.EdgeHub.Library
{
    public class EdgeHubDeviceCfgHelper
    {
        /// <summary>
        /// Every command goes through this socket; the helper takes it from the constructor and
        /// neither opens nor closes it.
        /// </summary>
        private AdamSocket adamUDP;

        public EdgeHubDeviceCfgHelper(AdamSocket adamSocket)
        {
            adamUDP = adamSocket;
        }

        /// <summary>
        /// Succeeds only when the transaction completes and the reply has at least two characters
        /// and begins with "!". The data is the reply without its first and last characters, so
        /// "!01\r" gives "01" and a two-character reply gives "".
        /// </summary>
        private bool QueryMqtt(string szCommand, out string szData)
        {
            // Set before sending, so callers see "" whenever the query fails.
            szData = "";
            string command = "%01" + szCommand + "\r";
            string response;
            if (adamUDP.AdamTransaction(command, out response) && response.Length >= 2 && response.Substring(0, 1) == "!")
            {
                if (response.Length > 2)
                {
                    szData = response.Substring(1, response.Length - 2);
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Each flag is read first and written only if it reads as something other than "00"; a
        /// flag that cannot be read is left as it is. The first failed write returns false, and
        /// later services are not touched.
        /// </summary>
        private bool DisableMqtt()
        {
            bool result = true;
            string data;
            if (QueryMqtt("GETMQTTEN", out data) && data != "00")
            {
                result = SettingMqtt("SETMQTTEN00");
                if (!result)
                {
                    MessageBox.Show("Failed to disable Adam Mqtt.");
                    return result;
                }
            }
            if (QueryMqtt("GETWPMPEN", out data) && data != "00")
            {
                result = SettingMqtt("SETWPMPEN00");
                if (!result)
                {
                    MessageBox.Show("Failed to disable EdgeHub.");
                    return result;
                }
            }
            if (QueryMqtt("GETAHEN", out data) && data != "00")
            {
                result = SettingMqtt("SETAHEN00");
                if (!result)
                {
                    MessageBox.Show("Failed to disable Azure IoT Hub.");
                    return result;
                }
            }
            return result;
        }

        /// <summary>
        /// dtAdam is overwritten only when the module returns a time that DateTime.Parse accepts
        /// under the current culture. A parse error is swallowed, and the method returns false with
        /// dtAdam unchanged.
        /// </summary>
        public bool GetModuleSntpTime(ref DateTime dtAdam)
        {
            string timeText;
            bool result = false;
            if (adamUDP.Configuration().GetSntpTime(out timeText))
            {
                try
                {
                    dtAdam = DateTime.Parse(timeText);
                    result = true;
                }
                catch
                {
                }
            }
            return result;
        }

        /// <summary>
        /// Rewrites the interval read as hex. A failed read or unparsable value becomes 0 and is
        /// written as 0, and a nonzero value under 60000 is raised to it: a reply of "00002710"
        /// (10000) is written back as "SETMQTTPI0000EA60". If SETMQTTPI is rejected, the same value
        /// is sent with SETMQTTST, and the message appears only when both fail.
        /// </summary>
        private bool SetMqttIntervalSetting()
        {
            bool result = true;
            uint interval = 0u;
            uint minInterval = 60000u;
            string data;
            if (QueryMqtt("GETMQTTPI", out data))
            {
                try
                {
                    interval = Convert.ToUInt32(data, 16);
                }
                catch
                {
                    interval = 0u;
                }
            }
            if (interval != 0u && interval < minInterval)
            {
                interval = minInterval;
            }
            result = SettingMqtt("SETMQTTPI" + interval.ToString("X08"));
            if (!result)
            {
                result = SettingMqtt("SETMQTTST" + interval.ToString("X08"));
                if (!result)
                {
                    MessageBox.Show("Failed to set Interval.");
                }
            }
            return result;
        }

        /// <summary>
        /// Returns true as soon as any of the three flags reads as something other than "00"; a
        /// flag that cannot be read counts as off.
        /// </summary>
        public bool IsMqttEnabled()
        {
            bool result = false;
            string data;
            if (QueryMqtt("GETMQTTEN", out data) && data != "00")
            {
                return true;
            }
            if (QueryMqtt("GETWPMPEN", out data) && data != "00")
            {
                return true;
            }
            if (QueryMqtt("GETAHEN", out data) && data != "00")
            {
                return true;
            }
            return result;
        }

        /// <summary>
        /// Disabling comes first, so no service is on while host and login change, and EdgeHub is
        /// enabled only after every other write has succeeded. A failure returns at once without
        /// undoing earlier writes, leaving the services disabled and the settings partly updated.
        /// </summary>
        public bool SetupMqttSettingToDevice(EdgeHubCredential credential)
        {
            if (!DisableMqtt())
            {
                return false;
            }
            if (!SetMqttHostSetting(credential.Protocols.Mqtt.Host, credential.Protocols.Mqtt.Port))
            {
                return false;
            }
            if (!SetMqttIntervalSetting())
            {
                return false;
            }
            if (!SetMqttTlsSetting(credential.Protocols.Mqtt.Ssl))
            {
                return false;
            }
            if (!SetMqttUserName(credential.Protocols.Mqtt.Username))
            {
                return false;
            }
            if (!SetMqttPassword(credential.Protocols.Mqtt.Password))
            {
                return false;
            }
            if (!DisableUserDefinedMqttTopic())
            {
                return false;
            }
            if (!EnableEdgeHub())
            {
                return false;
            }
            return true;
        }

        private bool SetMqttHostSetting(string host, int port)
        {
            // For example, host "broker" and port 8883 give "SETMQTTADbroker:8883".
            bool result = SettingMqtt("SETMQTTAD" + string.Format("{0}:{1}", host, port));
            if (!result)
            {
                MessageBox.Show("Failed to set Host. Please try shorter Host.");
            }
            return result;
        }

        private bool SetMqttUserName(string userName)
        {
            bool result = SettingMqtt("SETMQTTUN" + userName);
            if (!result)
            {
                MessageBox.Show("Failed to set UserName. Please try shorter UserName.");
            }
            return result;
        }

        private bool SetMqttPassword(string password)
        {
            bool result = SettingMqtt("SETMQTTPW" + password);
            if (!result)
            {
                MessageBox.Show("Failed to set Password. Please try shorter Password.");
            }
            return result;
        }

        private bool SetMqttTlsSetting(bool tlsEnabled)
        {
            // The flag is two hex digits: "SETMQTTTLS01" turns TLS on and "SETMQTTTLS00" turns it
            // off.
            string tlsValue = string.Format("{0:X2}", tlsEnabled ? 1 : 0);
            bool result = SettingMqtt("SETMQTTTLS" + tlsValue);
            if (!result)
            {
                MessageBox.Show("Failed to set TLS.");
            }
            return result;
        }

        private bool DisableUserDefinedMqttTopic()
        {
            bool result = true;
            result = SettingMqtt("SETMQTPCEN00");
            if (!result)
            {
                MessageBox.Show("Failed to disable User defined MQTT publish");
                return result;
            }
            result = SettingMqtt("SETMQTPCSEN00");
            if (!result)
            {
                MessageBox.Show("Failed to disable User defined MQTT subscribe");
                return result;
            }
            return result;
        }

        /// <summary>
        /// Gives the module the certificate profile of its organization for its X.509 key
        /// ("%01SETCERTPF" and the profile's organization, key length, digest, version and virtual
        /// host, comma separated). Not from the tree.
        /// </summary>
        public bool SetModuleCertProfile(EdgeHubCertProfile certProfile)
        {
            // string.Join turns the int fields into text and a null string field into an empty
            // item; UseIotHub is not part of the command.
            return SettingMqtt("SETCERTPF" + string.Join(",", certProfile.Organization, certProfile.Length, certProfile.Md, certProfile.Version, certProfile.Vhost));
        }

        /// <summary>
        /// The certificate signing request the module made for that profile ("%01GETCSR", the
        /// request in PEM after "!"). Not from the tree.
        /// </summary>
        public bool GetModuleCsr(out string csrString)
        {
            // Returns false when the query fails or the module returns an empty request; in both
            // cases csrString is "".
            return QueryMqtt("GETCSR", out csrString) && csrString != "";
        }

        /// <summary>
        /// Unlike QueryMqtt, this counts any reply other than exactly "&gt;01\r" as failure,
        /// including a reply that starts with "!".
        /// </summary>
        private bool SettingMqtt(string szCommand)
        {
            string command = "%01" + szCommand + "\r";
            string response;
            if (adamUDP.AdamTransaction(command, out response) && response == ">01\r")
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Only the EdgeHub flag is set to "01"; the MQTT and Azure IoT Hub flags cleared by
        /// DisableMqtt stay off.
        /// </summary>
        private bool EnableEdgeHub()
        {
            bool result = SettingMqtt("SETWPMPEN01");
            if (!result)
            {
                MessageBox.Show("Failed to enable EdgeHub.");
                return result;
            }
            return result;
        }
    }
}
