/*
 * Turns XML text into one of six flat record types and reports through a bool whether that worked.
 * The nested classes are XmlSerializer targets: their XmlRoot and XmlElement attributes fix the
 * element names a document must use, and Dev, which has no attributes, is read from elements named
 * after its property. GetHttpUrlProfile removes an XML declaration from the input, checks the
 * requested type against each nested class in turn, and deserializes into the matching one. A type
 * outside that set, or a parse failure, returns false and leaves the output null.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Data.Odbc;
using System.Text.RegularExpressions;

namespace Advantech.AdamForm
{
    /// <summary>
    /// Only a container for the record types and one static method; it holds no state.
    /// </summary>
    public class web_resource
    {
        [Serializable]
        [XmlRoot("net_basic")]
        public class net_basic
        {
            [XmlElement("MAC")]
            public string MAC { get; set; }
            [XmlElement("DHCP")]
            public int DHCP { get; set; }
            [XmlElement("IP")]
            public string IP { get; set; }
            [XmlElement("Msk")]
            public string Msk { get; set; }
            [XmlElement("GW")]
            public string GW { get; set; }
            [XmlElement("DNS")]
            public string DNS { get; set; }
        }

        [Serializable]
        [XmlRoot("net_config")]
        public class net_config
        {
            [XmlElement("MAC")]
            public string MAC { get; set; }
            [XmlElement("Idl")]
            public int Idl { get; set; }
            [XmlElement("PWeb")]
            public int PWeb { get; set; }
            [XmlElement("EnSNTP")]
            public int EnSNTP { get; set; }
        }

        [Serializable]
        [XmlRoot("sys_info")]
        public class sys_info
        {
            [XmlElement("MAC")]
            public string MAC { get; set; }
            [XmlElement("Nm")]
            public string Nm { get; set; }
            [XmlElement("Des")]
            public string Des { get; set; }
        }

        [Serializable]
        [XmlRoot("profile")]
        public class profile
        {
            [XmlElement("MAC")]
            public string MAC { get; set; }
            [XmlElement("Dev")]
            public Dev Dev { get; set; }
        }

        /// <summary>
        /// FwVer maps to an element named FwVer inside the Dev element of a profile document,
        /// because XmlSerializer falls back to property names.
        /// </summary>
        public class Dev
        {
            public string FwVer { get; set; }
        }

        /// <summary>
        /// The root element must be control, not sys_control, because XmlRoot overrides the class
        /// name.
        /// </summary>
        [Serializable]
        [XmlRoot("control")]
        public class sys_control
        {
            [XmlElement("MAC")]
            public string MAC { get; set; }
            [XmlElement("Rst")]
            public int Rst { get; set; }
            [XmlElement("RFD")]
            public int RFD { get; set; }
            [XmlElement("RPw")]
            public int RPw { get; set; }
            [XmlElement("Pw")]
            public string Pw { get; set; }
        }

        [Serializable]
        [XmlRoot("wlan_config")]
        public class wlan_config
        {
            [XmlElement("MAC")]
            public string MAC { get; set; }
            [XmlElement("Md")]
            public int Md { get; set; }
            [XmlElement("ISSID")]
            public string ISSID { get; set; }
            [XmlElement("ISec")]
            public int ISec { get; set; }
            [XmlElement("IKey")]
            public string IKey { get; set; }
            [XmlElement("ASSID")]
            public string ASSID { get; set; }
            [XmlElement("AHid")]
            public int AHid { get; set; }
            [XmlElement("ACnty")]
            public int ACnty { get; set; }
            [XmlElement("ACh")]
            public int ACh { get; set; }
            [XmlElement("ASec")]
            public int ASec { get; set; }
            [XmlElement("AKey")]
            public string AKey { get; set; }
            [XmlElement("AIP")]
            public string AIP { get; set; }
            [XmlElement("AMsk")]
            public string AMsk { get; set; }
            [XmlElement("AGW")]
            public string AGW { get; set; }
            [XmlElement("DHCP")]
            public int DHCP { get; set; }
            [XmlElement("IP")]
            public string IP { get; set; }
            [XmlElement("Msk")]
            public string Msk { get; set; }
            [XmlElement("GW")]
            public string GW { get; set; }
        }

        /// <summary>
        /// Returns true only when EntityType is one of the six nested classes and deserialization
        /// completes. If the document's root element does not match that type's XmlRoot,
        /// XmlSerializer throws, and the catch turns this into false.
        /// </summary>
        public static bool GetHttpUrlProfile<EntityType>(string i_szJson2Xml, out EntityType o_resourceEntity) where EntityType : class
        {
            bool bGetResource = true;
            // For a reference type this is null, so every false result leaves the caller with
            // null.
            o_resourceEntity = default(EntityType);

            Type enUrl = typeof(EntityType);

            XmlSerializer x3;
            XmlReader xReader = null;

            string input3 = i_szJson2Xml;
            // The pattern matches only a declaration whose version and encoding attributes both
            // appear, in that order and in double quotes. A declaration with a version alone, or
            // with single quotes, is left in place. For example, <?xml version="1.0"
            // encoding="utf-8"?><net_basic>… becomes <net_basic>….
            string pattern = @"<\?xml version="".*?"" encoding="".*?""\?>"; //XmlReader.Create有限制字元, 會讀不到值
            // This runs before the try, so a null input or a regex timeout after two seconds
            // throws to the caller instead of returning false.
            input3 = Regex.Replace(input3, pattern, "", RegexOptions.None, TimeSpan.FromSeconds(2)); //升級韌體時時, xml出現xml 定義字符, 會造成Deserialize失敗
            try
            {
                // The match is on exact type equality, so a class derived from one of these falls
                // through to the false branch.
                if (enUrl == typeof(net_basic))
                {
                    x3 = new XmlSerializer(typeof(net_basic));

                    // The using disposes the reader, but xReader keeps its reference, so the
                    // finally block still sees it as non-null and calls Close on it.
                    using (xReader = XmlReader.Create(new StringReader(input3)))
                    {
                        net_basic i_net_basic = (net_basic)x3.Deserialize(xReader);

                        // The as cast cannot yield null here, because enUrl has just been shown to
                        // equal this type.
                        o_resourceEntity = i_net_basic as EntityType;
                    }
                }
                else if (enUrl == typeof(net_config))
                {
                    x3 = new XmlSerializer(typeof(net_config));

                    using (xReader = XmlReader.Create(new StringReader(input3)))
                    {
                        net_config i_net_config = (net_config)x3.Deserialize(xReader);

                        o_resourceEntity = i_net_config as EntityType;
                    }
                }
                else if (enUrl == typeof(profile))
                {
                    x3 = new XmlSerializer(typeof(profile));

                    using (xReader = XmlReader.Create(new StringReader(input3)))
                    {
                        profile i_Profile = (profile)x3.Deserialize(xReader);

                        o_resourceEntity = i_Profile as EntityType;
                    }
                }
                else if (enUrl == typeof(sys_info))
                {
                    x3 = new XmlSerializer(typeof(sys_info));

                    using (xReader = XmlReader.Create(new StringReader(input3)))
                    {
                        sys_info i_sys_info = (sys_info)x3.Deserialize(xReader);

                        o_resourceEntity = i_sys_info as EntityType;
                    }
                }
                else if (enUrl == typeof(sys_control))
                {
                    x3 = new XmlSerializer(typeof(sys_control));

                    using (xReader = XmlReader.Create(new StringReader(input3)))
                    {
                        sys_control i_sys_control = (sys_control)x3.Deserialize(xReader);

                        o_resourceEntity = i_sys_control as EntityType;
                    }
                }
                else if (enUrl == typeof(wlan_config))
                {
                    x3 = new XmlSerializer(typeof(wlan_config));

                    using (xReader = XmlReader.Create(new StringReader(input3)))
                    {
                        wlan_config i_wlan_config = (wlan_config)x3.Deserialize(xReader);

                        o_resourceEntity = i_wlan_config as EntityType;
                    }
                }

                else
                {
                    // A requested type that is not among the six leaves the output null.
                    bGetResource = false;

                }
            }
            catch
            {
                // Every exception is swallowed here, including malformed XML, a wrong root element
                // and values that cannot be parsed into the int fields.
                bGetResource = false;
            }
            finally
            {
                if (xReader != null)
                {
                    xReader.Close();
                }
                // A full garbage collection runs on every call, whether it succeeds or fails.
                GC.Collect();
            }

            return bGetResource;
        }
    }
}
