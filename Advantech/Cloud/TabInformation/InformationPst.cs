/*
 * Fills a device-information view from an MqttDeviceInfo when constructed, and sends the
 * user-edited name and description when the view raises ApplyDeviceInfo. The message goes out
 * through the PublishMsg event, whose subscriber sends it and returns an acknowledgement payload;
 * the result is then shown in the view. RefreshDeviceInfo and RefreshFwVer take a MAC id and a
 * message object, and change the view only when the id matches the held device.
 */
using Advantech.AdamForm;
using Advantech.Cloud.MqttPayload;
using JsonNetworkSettingCfg = Advantech.AdamMqttClientHelper.JsonNetworkSettingCfg;
using Advantech.AdamMqttClientHelper;
using Newtonsoft.Json.Linq;
using System;

namespace Advantech.Cloud.TabInformation
{
    class InformationPst
    {
        public event EventHandler_PublishMsg PublishMsg;

        /// <summary>
        /// Joined with m_cfgId to build each config id sent in ApplyDeviceInfo.
        /// </summary>
        private static string CfgIdPrefix = "Info";

        private IInformationView m_informationView;
        /// <summary>
        /// Starts at 0 and goes up by one on each ApplyDeviceInfo call, so the ids run Info0,
        /// Info1, Info2 and so on.
        /// </summary>
        private int m_cfgId;
        
        private MqttDeviceInfo m_deviceInfo;

        public InformationPst(IInformationView informationView, MqttDeviceInfo deviceInfo, bool isEdgeHub)
        {
            m_deviceInfo = deviceInfo;
            m_informationView = informationView;
            m_cfgId = 0;

            // Removing the "ADAM-" prefix leaves the model text that is used both for the
            // description lookup and for display.
            string modle = m_deviceInfo.DeviceName.Replace("ADAM-", "");
            string modleDesc = UtClass.GetAdam6000Description(UtClass.GetAdam6000Type(modle));

            m_informationView.ApplyDeviceInfo += ApplyDeviceInfo;

            // A null firmware version in the profile is shown as "Unknown".
            string fwVer = "Unknown";
            if (m_deviceInfo.Profile.FwVer != null)
            {
                fwVer = m_deviceInfo.Profile.FwVer;
            }
            m_informationView.InitPage(m_deviceInfo.IpAddress, modle, m_deviceInfo.UserDefinedName, modleDesc, fwVer, isEdgeHub);
        }

        private bool ApplyDeviceInfo()
        {
            MqttDeviceInfo mqttDeviceInfo = m_deviceInfo;

            string usrDefName = m_informationView.userDefinedName;
            string usrDefDesc = m_informationView.userDefinedDesc;

            string cfgId = string.Format("{0}{1}", CfgIdPrefix, m_cfgId);
            // The counter moves on before publishing, even when no one is subscribed or the
            // publish fails, so each attempt gets a new id.
            m_cfgId = m_cfgId + 1;
            string macAddrMsgPayloadStr = Newtonsoft.Json.JsonConvert.SerializeObject(new JObject
            {
                [JsonFieldDef.CfgId] = cfgId,
                ["devName"] = usrDefName,
                ["devDesc"] = usrDefDesc
            });

            // With no subscriber, or when the publish returns false, the method returns false and
            // shows no message.
            if (this.PublishMsg != null)
            {
                var topic = "Advantech/" + mqttDeviceInfo.MacId + "/ctl/NetworkSetting";
                byte[] ackPayload;
                if (this.PublishMsg(topic, macAddrMsgPayloadStr, cfgId, out ackPayload))
                {
                    CloudAckHelper ackMsg = new CloudAckHelper(ackPayload);
                    string errorMsg;
                    ackMsg.GetErrorMessage(out errorMsg);
                    // It returns true only when the publish succeeded and the acknowledgement
                    // reports NoError; any other error text is shown as an error.
                    if (errorMsg != CloudAckHelper.NoError)
                    {
                        m_informationView.ShowMessage(true, errorMsg);
                        return false;
                    }
                    else
                    {
                        m_informationView.ShowMessage(false, "Change device information done!");
                        return true;
                    }
                }
            }
            return false;
        }

        public void RefreshDeviceInfo(string macId, object message)
        {
            MqttDeviceInfo mqttDeviceInfo = m_deviceInfo;
            if (macId == mqttDeviceInfo.MacId)
            {
                // A message of any other type throws InvalidCastException.
                JsonNetworkSettingCfg cfg = (JsonNetworkSettingCfg)message;
                m_informationView.userDefinedDesc = cfg.devDesc;
                m_informationView.userDefinedName = cfg.devName;
            }
        }

        public void RefreshFwVer(string macId, object message)
        {
            MqttDeviceInfo mqttDeviceInfo = m_deviceInfo;
            if (macId == mqttDeviceInfo.MacId)
            {
                JsonProfile cfg = (JsonProfile)message;
                {
                    m_informationView.fwVer = cfg.FwVer;
                }
            }
        }
    }
}
