/*
 * Finds the enum member whose DescriptionAttribute text matches a given string. It scans the enum
 * type's public fields, returns the value of the first field whose description matches exactly
 * (case-sensitive), and throws ArgumentException if none match.
 */
using Advantech.Adam;
using Advantech.AdamForm;
using Advantech.AdamMqttClientHelper;
using Advantech.Graph;
using Advantech.IOUserCtl;
using Mqtt_managedClient;
using Newtonsoft.Json;
using System;
using System.ComponentModel;
using static System.Windows.Forms.VisualStyles.VisualStyleElement.Window;

namespace Advantech.Cloud.CloudIoPage.Cloud6x17Series
{
    public static class EnumHelper
    {
        public static T GetEnumValueFromDescription<T>(string description) where T : Enum
        {
            var enumType = typeof(T);
            // Fields without a DescriptionAttribute are skipped. When two members share a
            // description, the first field returned by GetFields wins.
            foreach (var field in enumType.GetFields())
            {
                DescriptionAttribute attribute = Attribute.GetCustomAttribute(field, typeof(DescriptionAttribute)) as DescriptionAttribute;
                if (attribute != null && attribute.Description == description)
                {
                    return (T)field.GetValue(null);
                }
            }
            throw new ArgumentException($"No enum with description '{description}' found in {typeof(T).Name}.");
        }


    }

}
