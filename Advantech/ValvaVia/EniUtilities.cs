using System.Text;
using System.Xml;
using System.Xml.Serialization;
using EthercatTool.EtherCAT.ENI;

namespace Advantech.ValvaVia
{
    /// <summary>
    /// Writing of ENI (EtherCATConfig) files.
    /// </summary>
    public static class EniUtilities
    {
        private static readonly XmlSerializer m_eniSerializer = new XmlSerializer(typeof(EtherCATConfig));

        /// <summary>
        /// Writes the configuration to i_szFilePath as UTF-8 XML, replacing any file there.
        /// </summary>
        public static void SaveEni(EtherCATConfig i_eniConfig, string i_szFilePath)
        {
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;
            settings.Encoding = new UTF8Encoding(false);
            XmlSerializerNamespaces namespaces = new XmlSerializerNamespaces();
            namespaces.Add("", "");
            using (XmlWriter writer = XmlWriter.Create(i_szFilePath, settings))
            {
                m_eniSerializer.Serialize(writer, i_eniConfig, namespaces);
            }
        }

        /// <summary>
        /// Reads an ENI file. A file that is no EtherCATConfig document throws
        /// InvalidOperationException.
        /// </summary>
        public static EtherCATConfig LoadEni(string i_szFilePath)
        {
            using (XmlReader reader = XmlReader.Create(i_szFilePath))
            {
                return (EtherCATConfig)m_eniSerializer.Deserialize(reader);
            }
        }
    }
}
