/*
 * Fills the Wireless page's two lists: fixed description lines, and the supported modules taken
 * from every model in the enumeration except None.
 */
using System;
using System.Windows.Forms;
using Advantech.Adam;

namespace Advantech.WsnForm
{
    /// <summary>
    /// The page of the Wireless root: what the branch holds (SettingInfo's Description tab) and
    /// the wireless modules this utility configures (its Support Modules tab).
    /// </summary>
    public class FormInformation : Form
    {
        private SettingInfo settingInfo;

        public FormInformation()
        {
            settingInfo = new SettingInfo();
            settingInfo.Dock = DockStyle.Fill;
            Controls.Add(settingInfo);
            Text = "Wireless";

            // Find searches nested controls by name. Indexing [0] needs SettingInfo to contain a
            // control with that name, or an exception is thrown.
            ListView description = (ListView)settingInfo.Controls.Find("listViewDescription", true)[0];
            description.Columns.Add("Description", 500);
            description.Items.Add("Wireless sensor networks (ADAM-2000) reached through a coordinator on a COM port.");
            description.Items.Add("Select a COM port and search to add its coordinator with its end devices and routers.");
            description.Items.Add("A coordinator shown as (*..h) is in initial mode.");

            ListView modules = (ListView)settingInfo.Controls.Find("listViewSupportModules", true)[0];
            modules.Columns.Add("Module", 150);
            foreach (Adam2000Type type in Enum.GetValues(typeof(Adam2000Type)))
            {
                if (type != Adam2000Type.None)
                    modules.Items.Add("ADAM-" + type.ToString().Substring(4));
            }
        }
    }
}
