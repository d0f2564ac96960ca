/*
 * Maps APAX-5000 module name strings to module type values and loads or saves a module I/O
 * configuration as XML through XmlSerializer. The static methods work on their own, with no
 * instance state. An instance keeps a TCP socket given at construction, a UDP socket set through a
 * property, and an optional callback that receives error messages. The AI, AO and counter channel
 * classes below are plain property bags that make up the serialized XML.
 */
using System;
using System.Net.Sockets;
using System.Xml;
using System.Xml.Serialization;
using System.IO;
using Advantech.Adam;

namespace Advantech.BrilatiaForm
{
    public class ApaxModuleIOConfig
    {
        /// <summary>
        /// Backing field for MsgDisplayIndex; nothing in this class reads it.
        /// </summary>
        private int intMsgDisplayIndex = 0;
        public delegate void ErrorMsgCallbackFun(string strType, string strVal, int intIndex);
        /// <summary>
        /// Optional subscriber for error messages; PrintErrorMsg skips the call when it is null.
        /// </summary>
        public ErrorMsgCallbackFun ErrorMsgCallback;

        private AdamSocket adamTCP;
        /// <summary>
        /// Unlike the TCP socket, this one is not set by the constructor and is assigned only
        /// through AdamUDP.
        /// </summary>
        private AdamSocket adamUDP;

        public int MsgDisplayIndex
        {
            get { return intMsgDisplayIndex; }
            set { intMsgDisplayIndex = value; }
        }
        public AdamSocket AdamUDP
        {
            get { return adamUDP; }
            set { adamUDP = value; }
        }

        /// <summary>
        /// Although the socket is passed by ref, only the reference is copied into the field.
        /// Assigning a new socket to the caller's variable later does not change this instance.
        /// </summary>
        public ApaxModuleIOConfig(ref AdamSocket adamTCP)
        {
            this.adamTCP = adamTCP;
        }

        private void PrintErrorMsg(string strType, string strVal, int intIndex)
        {
            if (ErrorMsgCallback != null)
            {
                ErrorMsgCallback(strType, strVal, intIndex);
            }
        }

        private bool CheckControllable()
        {
            
            return true;
        }

        /// <summary>
        /// Get APAX-5000 Type for the APAX-5000 name is identical.
        /// </summary>
        public static Apax5000Type GetApax5000Type(string i_strModuleName)
        {
            Apax5000Type apax5000type = Apax5000Type.Apax5000Unknown;

            switch (i_strModuleName)
            {
                case "5013":                    
                    apax5000type = Apax5000Type.Apax5013622;
                    break;                    
                case "5017":                    
                    apax5000type = Apax5000Type.Apax5017622;
                    break;                    
                case "5017H":                    
                    apax5000type = Apax5000Type.Apax5017H622;
                    break;                    
                case "5017PE":                    
                    apax5000type = Apax5000Type.Apax5017PE5717;
                    break;                    
                case "5017PG":                    
                    apax5000type = Apax5000Type.Apax5017PG5717;
                    break;                    
                case "5017UH":                    
                    apax5000type = Apax5000Type.Apax5017UH6008;
                    break;                    
                // The "5017V" name resolves to the same type as "5017".
                case "5017V":                    
                    apax5000type = Apax5000Type.Apax5017622;
                    break;                    
                case "5018":                    
                    apax5000type = Apax5000Type.Apax5018622;
                    break;                    
                case "5028":                    
                    apax5000type = Apax5000Type.Apax5028622;
                    break;                    
                case "5040":                    
                    apax5000type = Apax5000Type.Apax5040622;
                    break;                    
                case "5040PE":                    
                    apax5000type = Apax5000Type.Apax5040PE5717;
                    break;                    
                case "5045":                    
                    apax5000type = Apax5000Type.Apax5045622;
                    break;                    
                case "5046":                    
                    apax5000type = Apax5000Type.Apax5046622;
                    break;                    
                case "5046SO":                    
                    apax5000type = Apax5000Type.Apax5046SO5717;
                    break;                    
                case "5060":                    
                    apax5000type = Apax5000Type.Apax5060622;
                    break;                    
                case "5060PE":                    
                    apax5000type = Apax5000Type.Apax5060PE5717;
                    break;                    
                case "5080":                    
                    apax5000type = Apax5000Type.Apax5080622;
                    break;                    
                case "5082":                    
                    apax5000type = Apax5000Type.Apax5082622;
                    break;
                case "5090":                    
                    apax5000type = Apax5000Type.Apax5090622;
                    break;
            }

            return apax5000type;
        }

        /// <summary>
        /// Returns true and sets moduleIOConfig to the deserialized object on success. Any
        /// exception, such as a missing file or malformed XML, is swallowed and gives false. In
        /// that case moduleIOConfig stays null, because it is assigned only after Deserialize
        /// returns.
        /// </summary>
        public static bool GetApaxIoModuleCfgInfo(out ModuleIOConfig moduleIOConfig, string strSourceFilePath)
        {
            bool bRet = true;
            moduleIOConfig = null;
            try
            {
                XmlSerializer xmlSerializer = new XmlSerializer(typeof(ModuleIOConfig));
                // The using block disposes the reader even when Deserialize throws, so the file is
                // not left open on the failure path.
                using (XmlReader reader = XmlReader.Create(strSourceFilePath))
                {
                    moduleIOConfig = (ModuleIOConfig)xmlSerializer.Deserialize(reader);
                }
            }
            catch
            {
                bRet = false;
            }
            return bRet;
        }

        /// <summary>
        /// FileMode.Create creates the file or truncates an existing one, so any earlier content at
        /// the target path is lost before serialization starts.
        /// </summary>
        public static bool GenApaxIoModuleCfgFile(ModuleIOConfig moduleIOConfig, string strTargetFilePath)
        {
            bool bRet = true;
            FileStream xmlFileStream = null;
            // The stream is opened before the try block. A failure here, such as a bad path or a
            // denied write, is thrown to the caller instead of being turned into a false return.
            xmlFileStream = new FileStream(strTargetFilePath, FileMode.Create);
            try
            {
                XmlSerializer xmlSerializer = new XmlSerializer(typeof(ModuleIOConfig));
                xmlSerializer.Serialize(xmlFileStream, moduleIOConfig);
                xmlFileStream.Flush();
            }
            catch
            {
                // If serialization fails partway, the file stays truncated or partly written, and
                // the method only reports false.
                bRet = false;
            }
            finally
            {
                // Runs on both success and failure, so the file handle is released either way.
                xmlFileStream.Close();
                xmlFileStream.Dispose();
            }
            return bRet;
        }
    }

    #region ApaxModuleIOConfigData

   

    #region AI

    /// <summary>
    /// Settings for one analog input channel, written as child elements named after each property.
    /// </summary>
    public class AiChannelStatus
    {
        public int ChannelNum { get; set; }
        public int RangeCode { get; set; }
        public int BurnoutMode { get; set; }
        public bool EnableBurnout { get; set; }
    }

    #endregion

    #region AO

    /// <summary>
    /// AoTotal is a separate value that nothing here keeps in step with the length of
    /// ChannelStatus.
    /// </summary>
    public class AO
    {
        public int AoTotal { get; set; }
        public bool SafetyFunctionEnable { get; set; }
        /// <summary>
        /// XmlElement makes each array item a repeated AoChannelStatus element directly under AO,
        /// with no wrapping array element.
        /// </summary>
        [XmlElement("AoChannelStatus")]
        public AoChannelStatus[] ChannelStatus { get; set; }
    }

    /// <summary>
    /// Settings for one analog output channel. The flag properties sit beside the values they go
    /// with, such as EnableSafetyValue with SafetyValue.
    /// </summary>
    public class AoChannelStatus
    {
        public int ChannelNum { get; set; }
        public int RangeCode { get; set; }
        public bool EnableSlewRate { get; set; }
        public int SlewRate { get; set; }
        public bool EnableSafetyValue { get; set; }
        public Double SafetyValue { get; set; }
        public Single OutputCurrentUnder4mA { get; set; }
        public bool EnableOutputCurrentUnder4mA { get; set; }
    }

    #endregion

    #region CNT

    /// <summary>
    /// Counter section. CntTotal is stored on its own and is not derived from the array.
    /// </summary>
    public class CNT
    {
        public int CntTotal { get; set; }
        /// <summary>
        /// As with AO, the items are written as repeated CntChannelStatus elements with no wrapper.
        /// </summary>
        [XmlElement("CntChannelStatus")]
        public CntChannelStatus[] ChannelStatus { get; set; }
    }

    /// <summary>
    /// Settings for one counter channel. The count, compare and pulse-train values are unsigned, so
    /// negative numbers cannot be stored in them.
    /// </summary>
    public class CntChannelStatus
    {
        public int ChannelNum { get; set; }
        public int Mode { get; set; }
        public int Filter { get; set; }
        public int ZpinLatchPolarity { get; set; }
        public int LpinLatchPolarity { get; set; }
        public bool ZpinEnable { get; set; }
        public bool LpinEnable { get; set; }
        public int ZpinFunction { get; set; }
        public int LpinFunction { get; set; }
        public uint SetValue { get; set; }
        public uint Boundary { get; set; }
        public bool BoundaryEnable { get; set; }

        /// <summary>
        /// The properties from here on are serialized the same way as those above. The blank line
        /// only groups them in the source.
        /// </summary>
        public int FrequencyInput { get; set; }
        public int ReversionOfRotation { get; set; }
        public int CompareSource { get; set; }
        public int CompareLPinPolarity { get; set; }
        public int CompareOutputPolarity { get; set; }
        public uint CompareOutputWidth { get; set; }
        public uint CompareOffsetValue { get; set; }
        public bool CompareDirection { get; set; }
        public bool CompareEnabled { get; set; }
        public bool PulseTrainOutputEnabled { get; set; }
        public uint PulseTrainPosWidth { get; set; }
        public uint PulseTrainNegWidth { get; set; }
        public uint PulseTrainNumber { get; set; }
        public int PulseGatePolarity { get; set; }

    }

    #endregion

    #endregion    
}
