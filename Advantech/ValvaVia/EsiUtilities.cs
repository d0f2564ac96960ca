using System;
using System.Globalization;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using EthercatTool.EtherCAT.ESI;

namespace Advantech.ValvaVia
{
    /// <summary>
    /// Reading of ESI (EtherCATInfo) files and of the numbers they hold.
    /// </summary>
    public static class EsiUtilities
    {
        private static readonly XmlSerializer m_esiSerializer = new XmlSerializer(typeof(EtherCATInfo));

        /// <summary>
        /// Parses an ESI number: "#x" followed by hex digits ("#x1A00" is 6656), otherwise decimal.
        /// Text that is neither throws FormatException.
        /// </summary>
        public static long ParseHexDecString(string i_szValue)
        {
            string value = i_szValue.Trim();
            if (value.StartsWith("#x", StringComparison.OrdinalIgnoreCase))
                return Convert.ToInt64(value.Substring(2), 16);
            return Int64.Parse(value, NumberStyles.Integer, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Reads an ESI file. Returns null when the file is not an EtherCATInfo document.
        /// </summary>
        public static EtherCATInfo LoadEsi(string i_szFilePath)
        {
            try
            {
                using (XmlReader reader = XmlReader.Create(i_szFilePath))
                {
                    if (!m_esiSerializer.CanDeserialize(reader))
                        return null;
                    return (EtherCATInfo)m_esiSerializer.Deserialize(reader);
                }
            }
            catch (InvalidOperationException)
            {
                return null;
            }
            catch (XmlException)
            {
                return null;
            }
        }
    }
}
