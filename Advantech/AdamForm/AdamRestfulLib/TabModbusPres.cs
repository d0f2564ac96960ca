/*
 * Connects a Modbus settings view to the REST client. The constructor subscribes to the view's
 * refresh and apply events. A refresh reads the device's user-defined Modbus name/address pairs
 * and shows each pair with a length. An apply writes the edited pairs back. Lengths come from a
 * map built from the profile's DI, DO, AI and AO counts the first time the profile can be read,
 * and later refreshes reuse that map.
 */
using Newtonsoft.Json.Linq;
using Advantech.Cloud.MqttPayload;
using System.Collections.Generic;

namespace Advantech.AdamForm.AdamRestfulLib
{
    public class TabModbusPres
    {
        private ITabModbuslView m_modbusView;
        private int m_iIndex;
        private AdamRestfulClient m_adamRestfulClient;
        private int[] m_iTimeout;

        /// <summary>
        /// Maps an item name to its length; it stays null until a profile read succeeds.
        /// </summary>
        private Dictionary<string, int> m_modbusLengths;
        public TabModbusPres(ITabModbuslView tabModbusView, ref AdamRestfulClient adamRestfulClient, int[] i_iTimeout)
        {
            this.m_modbusView = tabModbusView;
            this.m_adamRestfulClient = adamRestfulClient;
            this.m_iTimeout = i_iTimeout;
            Initialize();
        }
        private void Initialize()
        {
            // Both handlers must be attached here, because the view only reaches this class
            // through these events.
            this.m_modbusView.TriggerRefreshSetting += new EventHandler_TabModbus_TriggerRefreshSetting(View_OnTriggerRefreshSetting);
            this.m_modbusView.ApplyModbusSetting += new EventHandler_TabModbus_ApplyModbusSetting(View_OnApplySetting);            
        }

        private bool View_OnApplySetting(List<ModbusItem> list)
        {            

            JObject jo = new JObject();
            foreach (ModbusItem item in list)
            {
                // Each item name becomes a key holding its address string; if a name appears
                // twice, the later item overwrites the earlier one.
                jo[item.ItemName] = item.Address;
            }
            //We re-set all of the field values.
            bool f = this.m_adamRestfulClient.UserDefModbus.SetUserDefModbusSettings(jo);

            return f;
        }

        private bool View_OnTriggerRefreshSetting()
        {
            RefreshPage();
            // Returns true even when the read fails, since RefreshPage reports that failure to the
            // view itself.
            return true;
        }

        public void RefreshPage()
        {
            // Read once the page is signed in. If the profile cannot be read, the length map stays
            // null and every item shows length 0 until a later refresh reads it.
            if (this.m_modbusLengths == null && this.m_adamRestfulClient.Profile.GetProfileSettings(out JsonProfile profile))
            {
                int diCount = profile.DIn;
                int doCount = profile.DOn;
                int aiCount = profile.AIn;
                int aoCount = profile.AOn;

                this.m_modbusLengths = UtClass.InitialModbusLengthDictionary(diCount, doCount, aiCount, aoCount);
            }

            if (this.m_adamRestfulClient.UserDefModbus.GetUserDefModbusSettings(out Dictionary<string, string> diction))
            {
                List<ModbusItem> list = new List<ModbusItem>();
                // Items keep the order in which the dictionary enumerates them, with no sorting.
                foreach (KeyValuePair<string,string> pair in diction)
                {                    
                    list.Add(new ModbusItem
                    {
                        ItemName = pair.Key,
                        Address = pair.Value,
                        Length = GetModbusItemLength(pair.Key)
                    });


                }
                m_modbusView.RefreshSetting(list);
            }
            else
            {
                m_modbusView.ShowMessage(true, "Failed to retrieve Modbus settings.");
            }
        }

        private int GetModbusItemLength(string itemName)
        {
            // Returns 0 when the map is null or lacks the name, so an item still shows before the
            // profile has been read.
            if (this.m_modbusLengths != null && this.m_modbusLengths.ContainsKey(itemName))
            {
                return this.m_modbusLengths[itemName];
            }
            else
            {
                return 0;
            }

           
        }
    }

    public class ModbusItem
    {
        public string ItemName { get; set; }
        public string Address { get; set; }
        public int Length { get; set; }
    }
}
