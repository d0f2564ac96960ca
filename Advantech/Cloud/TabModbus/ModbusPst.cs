using Advantech.AdamForm.AdamRestfulLib;
using System.Collections.Generic;
using Advantech.AdamMqttClientHelper;
using Advantech.Cloud.MqttPayload;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Advantech.Cloud.TabModbus
{
    /// <summary>
    /// Presenter of the Modbus tab: the device's user-defined Modbus addresses travel as one JSON
    /// object, item name to address ("0x_DIStatus": "0x0001"), on Advantech/{MacId}/ctl/UserDefMBAddr;
    /// the device answers on cfg/UserDefMBAddr, which the form hands to RefreshPage.
    /// </summary>
    internal class ModbusPst
    {
        private static string CfgIdPrefix = "Modbus";
        private IModbuslView m_modbusView;
        private MqttDeviceInfo m_deviceInfo;
        private int m_cfgId;

        public event EventHandler_PublishMsg PublishMsg;

        public ModbusPst(IModbuslView modbusView, MqttDeviceInfo deviceInfo)
        {
            m_deviceInfo = deviceInfo;
            m_cfgId = 0;
            m_modbusView = modbusView;

            modbusView.ApplyModbusSetting += new EventHandler_TabModbus_ApplyModbusSetting(View_OnApplyModbusSetting);
            modbusView.TriggerRefreshSetting += View_OnTriggerRefreshSetting;
        }

        /// <summary>
        /// Stamps the command with a fresh cfgId ("Modbus0", "Modbus1", ...) and returns true only
        /// when the device acked it with NoError.
        /// </summary>
        private bool PublishMessage(JObject json)
        {
            string cfgId = string.Format("{0}{1}", CfgIdPrefix, m_cfgId);
            m_cfgId++;
            json[JsonFieldDef.CfgId] = cfgId;
            string message = JsonConvert.SerializeObject(json);

            if (PublishMsg != null)
            {
                byte[] payload;
                string topic = "Advantech/" + m_deviceInfo.MacId + "/ctl/UserDefMBAddr";
                if (PublishMsg(topic, message, cfgId, out payload) == true)
                {
                    CloudAckHelper cloudAckHelper = new CloudAckHelper(payload);
                    string errorMessage;
                    cloudAckHelper.GetErrorMessage(out errorMessage);
                    return errorMessage == CloudAckHelper.NoError;
                }
            }
            return false;
        }

        /// <summary>
        /// The whole list is sent; a repeated name keeps its last address.
        /// </summary>
        private bool View_OnApplyModbusSetting(List<ModbusItem> list)
        {
            JObject json = new JObject();
            foreach (ModbusItem item in list)
            {
                json[item.ItemName] = item.Address;
            }
            return PublishMessage(json);
        }

        /// <summary>
        /// A command with no item asks the device to send its current addresses again.
        /// </summary>
        private bool View_OnTriggerRefreshSetting()
        {
            return PublishMessage(new JObject());
        }

        public void RefreshPage(string macId, string jsonPayload)
        {
            if (macId != m_deviceInfo.MacId)
            {
                return;
            }
            JObject json = JObject.Parse(jsonPayload);
            List<ModbusItem> list = new List<ModbusItem>();
            foreach (JProperty property in json.Properties())
            {
                // Only the area-prefixed items are addresses; cfg_id and the like are not.
                if (!property.Name.StartsWith("0x_") && !property.Name.StartsWith("4x_"))
                {
                    continue;
                }
                list.Add(new ModbusItem
                {
                    ItemName = property.Name,
                    Address = (string)property.Value,
                    Length = GetModbusItemLength(property.Name)
                });
            }
            m_modbusView.RefreshSetting(list);
        }

        /// <summary>
        /// The lengths of the I/O items come from the device profile's channel counts; any other
        /// item shows 0.
        /// </summary>
        private int GetModbusItemLength(string itemName)
        {
            JsonProfile profile = m_deviceInfo.Profile;
            switch (itemName)
            {
                case "0x_DIStatus": return profile.DIn;
                case "0x_DOStatus": return profile.DOn;
                case "4x_AIVal": return profile.AIn;
                case "4x_AOVal": return profile.AOn;
                default: return 0;
            }
        }
    }
}
