/*
 * Stores three settings for a user-specified local port as text under one registry location
 * through ClassBasicFcn: whether the setting is shown, whether it is enabled, and the port number.
 * Each setter writes the value's ToString() and returns the helper's success flag. Each getter
 * starts from a default and replaces it only when the read succeeds and the text parses. These
 * static methods never read or write the instance fields.
 */
using Advantech.IOUserCtl;

namespace Advantech.AdamForm
{
    public class UserAssignedLocalPort
    {
        /// <summary>
        /// Instance copy of the enabled flag; none of the methods here fill it.
        /// </summary>
        public bool enabled;
        public int port;

        public static bool SetShowUserSpecifiedLocalPortRegistrySetting(bool enabled)
        {
            string location = "SOFTWARE\\Advantech\\Adam.NET Utility";
            string name = "ShowUserSpecifiedDeviceSearchLocalPortSetting";
            // bool.ToString writes "True" or "False", and bool.Parse in the matching getter reads
            // either back.
            if (!ClassBasicFcn.SetRegistryKeyContext(location, name, enabled.ToString()))
                return false;
            else return true;
        }

        public static void GetShowUserSpecifiedLocalPortRegistrySetting(out bool enabled)
        {
            string location = "SOFTWARE\\Advantech\\Adam.NET Utility";
            string name = "ShowUserSpecifiedDeviceSearchLocalPortSetting";
            string info = string.Empty;
            // Set before the read so the out value is false when the value is missing or
            // unreadable.
            enabled = false;
            if (ClassBasicFcn.GetRegistryKeyContext(location, name, out info))
            {
                try
                {
                    // Text such as "yes" makes bool.Parse throw; the empty catch keeps enabled at
                    // false.
                    enabled = bool.Parse(info);
                }
                catch { }
            }
        }

        public static bool SetEnableUserSpecifiedLocalPortRegistrySetting(bool enabled)
        {
            string location = "SOFTWARE\\Advantech\\Adam.NET Utility";
            string name = "EnableUserSpecifiedDeviceSearchLocalPortSetting";
            if (!ClassBasicFcn.SetRegistryKeyContext(location, name, enabled.ToString()))
                return false;
            else return true;
        }

        public static bool GetEnableUserSpecifiedLocalPortRegistrySetting(out bool enabled)
        {
            string location = "SOFTWARE\\Advantech\\Adam.NET Utility";
            string name = "EnableUserSpecifiedDeviceSearchLocalPortSetting";
            string info = string.Empty;
            enabled = false;
            if (ClassBasicFcn.GetRegistryKeyContext(location, name, out info))
            {
                try
                {
                    enabled = bool.Parse(info);
                }
                catch { }
            }

            // Returns true even when the read fails, so a false out value can mean missing or
            // stored false.
            return true;
        }

        public static bool SetUserSpecifiedLocalPortValueRegistrySetting(int port)
        {
            string location = "SOFTWARE\\Advantech\\Adam.NET Utility";
            string name = "UserSpecifiedDeviceSearchLocalPortSetting";
            if (!ClassBasicFcn.SetRegistryKeyContext(location, name, port.ToString()))
                return false;
            else return true;
        }

        public static void GetUserSpecifiedLocalPortValueRegistrySetting(out int port)
        {
            string location = "SOFTWARE\\Advantech\\Adam.NET Utility";
            string name = "UserSpecifiedDeviceSearchLocalPortSetting";
            string info = string.Empty;
            // 50000 is returned when the value is missing or does not parse.
            port = 50000;
            if (ClassBasicFcn.GetRegistryKeyContext(location, name, out info))
            {
                try
                {
                    // "abc" or "3000000000", which is beyond int range, makes int.Parse throw, so
                    // port stays 50000.
                    port = int.Parse(info);
                }
                catch { }
            }
        }
    }
}
