/*
 * Acts as the presenter between an access-control view and MQTT publishing. View events build a
 * JObject holding the control mode and, for a per-entry setting, an enable flag plus an IP or MAC
 * field. PublishMessage stamps each message with a sequential config id, sends it to the device's
 * access-control topic through the PublishMsg handler, and parses the returned payload as an
 * acknowledgement. RefreshPage pushes a received configuration into the view and caches its mode
 * for later refresh requests.
 */
using Advantech.AdamForm;
using Advantech.AdamMqttClientHelper;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Advantech.Cloud.TabAccessCtrl
{
    internal class AccessCtrlPst
    {
        /// <summary>
        /// Combined with m_cfgId to form ids such as "Access0", "Access1".
        /// </summary>
        private static string CfgIdPrefix = "Access";
        private IAccessCtrlView m_accessCtrlView;
        private MqttDeviceInfo m_deviceInfo;
        /// <summary>
        /// Per-instance counter for config ids, starting at 0.
        /// </summary>
        private int m_cfgId;
        /// <summary>
        /// Mode from the last RefreshPage, used by refresh requests; 0 until a configuration
        /// arrives.
        /// </summary>
        int m_accessCtrlmode;


        public event EventHandler_PublishMsg PublishMsg;

        public AccessCtrlPst(IAccessCtrlView accessCtrlView, MqttDeviceInfo deviceInfo)
        {
            m_deviceInfo = deviceInfo;
            m_cfgId = 0;
            m_accessCtrlView = accessCtrlView;

            accessCtrlView.ApplySecurityMode += new EventHandler_TabAccessCtrl_ApplySecurityMode(View_OnApplySecurityMode);
            accessCtrlView.ApplySecuritySetting += new EventHandler_TabAccessCtrl_ApplySecuritySetting(View_OnApplySecuritySetting);
            accessCtrlView.TriggerRefreshSetting += View_OnTriggerRefreshSetting;
        }

 
        /// <summary>
        /// Returns true only when a handler is attached, reports success, and the acknowledgement
        /// carries no error; an error is also shown in the view.
        /// </summary>
        private bool PublishMessage(JObject json)
        {
            string cfgId = string.Format("{0}{1}", CfgIdPrefix, m_cfgId);
            // Advanced before sending, so a failed publish still uses up its id; the third call
            // sends "Access2".
            m_cfgId++;
            json[JsonFieldDef.CfgId] = cfgId;
            string message = JsonConvert.SerializeObject(json);
            var deviceInfo = m_deviceInfo;

            if (PublishMsg != null)
            {
                byte[] payload;
                string topic = "Advantech/" + deviceInfo.MacId + "/ctl/AccessControl";

                if (PublishMsg(topic, message, cfgId, out payload) == true)
                {
                    // The payload is the device reply returned by the handler, read here for an
                    // error message.
                    CloudAckHelper cloudAckHelper = new CloudAckHelper(payload);
                    string errorMessage;
                    cloudAckHelper.GetErrorMessage(out errorMessage);

                    if (errorMessage != CloudAckHelper.NoError)
                    {
                        m_accessCtrlView.ShowMessage(true, errorMessage);
                        return false;
                    }
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// After a refresh set the mode to 1, this sends a mode of 1 with a new config id.
        /// </summary>
        private bool View_OnTriggerRefreshSetting()
        {
            JObject json = new JObject();
            json[JsonFieldDef.CtlMd] = m_accessCtrlmode;
            return PublishMessage(json);
        }

        private bool View_OnApplySecuritySetting(int mode, int index,bool enState, string ipMac)
        {

            JObject json = new JObject();
            // The flag is sent as 1 or 0, not as a JSON boolean.
            json[JsonFieldDef.GetAccessCtrlEnableString(index)] = (enState == true)?1:0;
            json[JsonFieldDef.CtlMd] = mode;

            // Mode 0 sends the address in the IP field; any other mode sends it in the MAC field.
            if (mode == 0 )  /// ipv4
            {
                json[JsonFieldDef.GetAccessCtrlIpString(index)] = ipMac;
            }
            else
            {
                json[JsonFieldDef.GetAccessCtrlMacString(index)] = ipMac;
            }
            return PublishMessage(json);
        }

        private bool View_OnApplySecurityMode(int mode)
        {
            JObject json = new JObject();
            json[JsonFieldDef.CtlMd] = mode;
            return PublishMessage(json);
        }

        private bool View_OnApplySecuritySettingAll(int mode, int index, bool enState, string ipMac)
        {

            JObject json = new JObject();
            json[JsonFieldDef.CtlMd] = mode;
            return PublishMessage(json);
           
        }

  


        public void RefreshPage(string macId, object  message)
        {
            
            // Throws InvalidCastException if message is not a JsonAccessCtrlCfg.
            JsonAccessCtrlCfg accessCtrlCfg = (JsonAccessCtrlCfg)message;
            m_accessCtrlView.ControlledMode = accessCtrlCfg.CtlMd;
            m_accessCtrlView.RefreshSetting(accessCtrlCfg);
            m_accessCtrlmode = accessCtrlCfg.CtlMd;
        }

    }
}
