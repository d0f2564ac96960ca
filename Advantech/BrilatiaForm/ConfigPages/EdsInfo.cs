/*
 * Writes an EtherNet/IP EDS text file that describes one adapter device. Callers fill paramList,
 * assemblyList and connectionManager.connection, then call WriteToFile, which opens the file and
 * runs the section writers in a fixed order: File, Device, Device Classification, Params,
 * Assembly, Connection Manager, Capacity, TCP/IP Interface Class, Ethernet Link Class. Most
 * sections print constants from the nested structs; only Params, Assembly and Connection Manager
 * read the lists. Each connection is routed by its ConnectionName to a writer that packs two
 * bit-field words from the FGP_EDS constants and then prints seven comma-separated fields. Any
 * exception makes WriteToFile return false.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Advantech.BrilatiaForm.ConfigPages
{
    class EdsInfo
    {
        /// <summary>
        /// Direction labels for the three assembly kinds: T-&gt;O is target to originator, used for
        /// input data, and O-&gt;T is originator to target, used for output data.
        /// </summary>
        public static string InputDesc = "Input Data(T->O)";
        public static string OutputDesc = "Output Data(O->T)";
        public static string ConfigDesc = "Config Object";

        /// <summary>
        /// Short and full assembly names come in matching pairs, e.g. input is Assem129 and
        /// Assembly129, so a change to one numbering should be made in both.
        /// </summary>
        public static string InputTitleAbbr = "Assem129";
        public static string OutputTitleAbbr = "Assem130";
        public static string ConfigTitleAbbr = "Assem128";

        public static string InputTitle = "Assembly129";
        public static string OutputTitle = "Assembly130";
        public static string ConfigTitle = "Assembly128";
        /// <summary>
        /// WriteConnectionManagerSection picks a connection writer by exact, case-sensitive
        /// equality of Connection.ConnectionName with ExclusiveOwner, InputOnly or ListenOnly.
        /// Renaming one of these strings changes which connections match.
        /// </summary>
        public static string ExclusiveOwner = "Exclusive Owner";
        public static string ExclusiveOwnerPath = "20 04 24 80 2C 82 2C 81";
        public static string InputOnly = "Input Only";
        public static string InputOnlyPath = "20 04 24 80 2C 89 2C 81";
        public static string ListenOnly = "Listen Only";
        public static string ListenOnlyPath = "20 04 24 80 2C 88 2C 81";
        
        /// <summary>
        /// One label per ParamField value, twelve in all and in the same order, so a ParamField
        /// cast to int indexes it; adding a field means extending both together.
        /// </summary>
        static string[] paramComment = { "reserved, shall equal 0",
                                         "Link Path Size, Link Path",
                                         "Descriptor",
                                         "Data Type",
                                         "Data Size in bytes",
                                         "name",
                                         "units",
                                         "help string",
                                         "min, max, default data values",
                                         "mult, div, base, offset scaling",
                                         "mult, div, base, offset links",
                                         "decimal places"};

        /// <summary>
        /// Trailing labels for the seven connection fields, indexed by the loop counter in the
        /// three connection writers, which runs to ConnField.FGP_CM_END (7). The order must match
        /// the branch order there, and fewer than seven entries would throw
        /// IndexOutOfRangeException inside WriteToFile's try, turning the write into a false
        /// result.
        /// </summary>
        static string[] connMgrComment = { "O->T RPI, size, format",
                                           "T->O RPI, size, format",                                      
                                           "config #1 size, format",
                                           "config #2 size, format",
                                           "Connection Name",
                                           "help string",
                                           "Path" };
        /// <summary>
        /// Filled by callers before WriteToFile; WriteParamsSection writes one [Params] line per
        /// entry in list order, and an empty list leaves the section with only its header.
        /// </summary>
        public List<Param> paramList = new List<Param>();

        /// <summary>
        /// Value type: reading an element from paramList yields a copy, so changing a field on that
        /// copy does not change the list; replace the element instead.
        /// </summary>
        public struct Param
        {
            /// <summary>
            /// WriteAssemblySection treats this as a bit count and divides it by the type's width
            /// in bits to decide how many member lines to print; WriteParamsSection does not use it
            /// and prints the type's byte length instead.
            /// </summary>
            public int DataSize;
            public string Name;
            public string Title;
            public ParamType Type;
            public EipDataType DataType;
            public Param(string title, string name, ParamType type, int dataSize, EipDataType eipDataType) 
            {
                this.Title = title;
                // The name is stored already wrapped in double quotes, e.g. Speed becomes "Speed",
                // so the Params format can place it directly; WriteAssemblySection strips the
                // quotes again before using it.
                this.Name =  string.Format("\"{0}\"", name);
                this.DataSize = dataSize;
                this.Type = type;
                this.DataType = eipDataType;
            }
            /// <summary>
            /// Returns the default struct text, which is the type's full name, not any field
            /// values.
            /// </summary>
            public override string ToString()
            {
                return base.ToString();
            }

        };
        /// <summary>
        /// Assembly is a struct, so assigning assemblyList[i].TotalDataSize does not compile;
        /// replace the whole element. AssemblyParams is a list reference, so adding to it through a
        /// copied element still changes the list that the stored element points to.
        /// </summary>
        public List<Assembly> assemblyList = new List<Assembly>();
        public struct Assembly
        {
            public string Title;
            public string Description;
            /// <summary>
            /// A bit count; WriteAssemblySection prints it divided by 8 with integer division, so
            /// 12 bits is written as 1 byte.
            /// </summary>
            public int TotalDataSize;
            /// <summary>
            /// Members are printed in list order, and the final entry of the last one ends the
            /// assembly with ';'.
            /// </summary>
            public List<Param> AssemblyParams;
            public Assembly(string title, string description) 
            {
                this.Title = title;
                // Stored quoted like Param.Name, so the Assembly section writes it without adding
                // quotes.
                this.Description = string.Format("\"{0}\"", description);
                this.TotalDataSize = 0;
                this.AssemblyParams = new List<Param>();
            }
        }

        /// <summary>
        /// Positions of the seven comma-separated fields each connection writer prints after its
        /// two bit-field words; FGP_CM_END (7) is the loop bound, not a field.
        /// </summary>
        enum ConnField
        {
            FGP_CM_O2T_RPI = 0,
            FGP_CM_T2O_RPI,
            FGP_CM_CONFIG_1,
            FGP_CM_CONFIG_2,
            FGP_CM_CONN_NAME,
            FGP_CM_HELP,
            FGP_CM_PATH,
            FGP_CM_END
        }
        /// <summary>
        /// OtoT and TtoO are printed verbatim after the byte size in the O-&gt;T and T-&gt;O
        /// fields; OtoTSize and TtoOSize are bit counts written divided by 8, so 32 becomes 4. Path
        /// is printed quoted as the final field.
        /// </summary>
        public struct Connection
        {
            public string OtoT;
            public int OtoTSize;

            public string TtoO;
            public int TtoOSize;

            public string Config1;
            public int Config1Size;
            public string Config2;
            public int Config2Size;
            public string ConnectionName;
            public string Path;

            /// <summary>
            /// Assigns every field, as a struct constructor must before it returns. With only a
            /// name set, the T-&gt;O field prints as ",0,," because the size is 0 and TtoO is
            /// empty.
            /// </summary>
            public Connection(string connectionName)
            {
                this.ConnectionName = connectionName;
                OtoT = "";
                TtoO = "";
                Config1 = "";
                Config2 = "";
                OtoT = "";
                OtoT = "";
                OtoTSize = 0;
                TtoOSize = 0;
                Config1Size = 0;
                Config2Size = 0;
                Path = "";
            }
        }
        /// <summary>
        /// WriteConnectionManagerSection prints these same values as literals rather than reading
        /// these constants, so editing a constant here does not change the file.
        /// </summary>
        public struct ConnectionManager
        {
            public const int Revision = 1;
            public const string ObjectName = "Connection Manager Object";
            public const string ObjectClassCode = "0x06";
            public const int NumberOfStaticInstances = 1;
            public const string ClassServices = "0x01,0x0E";
            public const string InstanceServices = "0x0E,0x4E,0x54,0x5A";
            public List<Connection> connection;
            /// <summary>
            /// The argument is ignored; the constructor exists to create the list, since
            /// default(ConnectionManager) leaves connection null and Count() in the section writer
            /// would then throw.
            /// </summary>
            public ConnectionManager(int reserved)
            {
                connection = new List<Connection>();
            }

        }
        /// <summary>
        /// Printed unchanged by WriteCapacitySection; TSpec1 is written without quotes.
        /// </summary>
        public struct Capacity
        {
            public const int MaxMsgConnections = 6;
            public const int MaxIOProduceConsume = 2;
            public const int MaxIOMcastProducers = 1;
            public const int MaxIOMcastConsumers = 1;
            public const int MaxConsumersPerMcast = 6;
            public const string TSpec1 = "TxRx, 32, 100";
        }
        public struct DeviceClassification
        {
            public const string Class1 = "EtherNetIP";
        }
        /// <summary>
        /// Printed by WriteDeviceSection; the numeric members go out as decimal and the string
        /// members are quoted.
        /// </summary>
        public struct DeviceMetaData
        {
            public const int VendCode = 94;
            public const string VendName = "Advantech Corporation";
            public const int ProdType = 12;
            public const string ProdTypeStr = "Communications Adapter";
            public const int ProdCode = 5072;
            public const int MajRev = 1;
            public const int MinRev = 3;
            public const string ProdName = "BRILATIA-5072";
            public const string Catalog = "BRILATIA-5072";
        }
        /// <summary>
        /// Indexes for paramComment in the same order; FGP_P_END (12) equals the number of labels.
        /// </summary>
        enum ParamField
        {
            FGP_P_RESERVED = 0,
            FGP_P_LINK_PATH,
            FGP_P_DESCRIPTOR,
            FGP_P_DATA_TYPE,
            FGP_P_DATA_SIZE,
            FGP_P_NAME,
            FGP_P_UNITS,
            FGP_P_HELP,
            FGP_P_DEFAULT_VAL,
            FGP_P_SCALING,
            FGP_P_LINKS,
            FGP_P_DECIMAL,
            FGP_P_END
        }
        public enum ParamType : ushort
        {
            Input = 0x0000,
            Output = 0x0001,
            Config = 0x0002
        }
        /// <summary>
        /// Members after an explicit value count upward, so BOOL is 0xC1, SINT 0xC2, INT 0xC3, REAL
        /// 0xCA and LREAL 0xCB; STRING restarts at 0xD0, up to STRING2 at 0xD5. These codes are
        /// written in hex into [Params], so inserting a member shifts every later code.
        /// </summary>
        public enum EipDataType : int
        {
            BOOL = 0xC1,
            SINT,
            INT,
            DINT,
            LINT,
            USINT,
            UINT,
            UDINT,
            ULINT,
            REAL,
            LREAL,
            STRING = 0xD0,
            BYTE,
            WORD,
            DWORD,
            LWORD,
            STRING2
        };
        /// <summary>
        /// Printed by WriteFileSection; only DescText and HomeURL are quoted.
        /// </summary>
        public struct FileMetadata
        {
            public const string DescText = "EDS file for BRILATIA-5072 EtherCAT Coupler";
            public const string Revision = "1.0";
            public const string HomeURL = "http://www.advantech.com";
        }
        /// <summary>
        /// Printed by WriteEthernetLinkClassSection; the class code is written as a bare hex token
        /// and the two interface labels are quoted.
        /// </summary>
        public struct EthernetLink
        {
            public const int Revision = 3;
            public const string ObjectName = "Ethernet Link Object";
            public const string ObjectClassCode = "0xF6";
            public const int MaxInst = 2;
            public const int NumberOfStaticInstances = 2;
            public const int MaxNumberOfDynamicInstances = 0;
            public const string InterfaceLabel1 = "Eth1 (X001)";
            public const string InterfaceLabel2 = "Eth2 (X002)";
        }
        /// <summary>
        /// Printed by WriteTcpipInterfaceClassSection with the same layout as the Ethernet Link
        /// section, minus interface labels.
        /// </summary>
        public struct TcpIpInterface
        {
            public const int Revision = 4;
            public const string Object_Name = "TCP/IP Interface Object";
            public const string Object_Class_Code = "0xF5";
            public const int MaxInst = 1;
            public const int NumberOfStaticInstances = 1;
            public const int MaxNumberOfDynamicInstances = 0;
        }
        /// <summary>
        /// Turns GetLengthOfEipType's byte counts into bit widths for assembly members.
        /// </summary>
        private const uint bitSizeOfByte = 8;
        /// <summary>
        /// Bit positions in the first connection word, which FGP_CONN_MGR_COMMENT1 describes: bit 1
        /// transport class, bit 16 cyclic trigger, bits 26/25/24
        /// exclusive-owner/input-only/listen-only transport type. SERVER is shifted as 0, so bit 0
        /// is never set by it.
        /// </summary>
        public const int FGP_EDS_TRANSPORT_CLASS = 1;
        public const int FGP_EDS_TRIGGER = 16;
        public const int FGP_EDS_TRANSPORT_TYPE = 26;
        public const int FGP_EDS_TRANSPORT2_TYPE = 25;
        public const int FGP_EDS_TRANSPORT3_TYPE = 24;
        public const int FGP_EDS_SERVER = 0;
        /// <summary>
        /// O2T_SIZE and T2O_SIZE are bit positions 0 and 2 in the second word; the SLOT_BYTES
        /// values are shifted as 0 and add nothing.
        /// </summary>
        public const int FGP_EDS_O2T_SIZE = 0;
        public const int FGP_EDS_T2O_SIZE = 2;
        public const int FGP_EDS_O2T_SLOT_BYTES = 0;
        public const int FGP_EDS_T2O_SLOT_BYTES = 0;
        /// <summary>
        /// FORMAT and CONN_TYPE are field values that the writers shift into place: format 4 at
        /// bits 8-10 sets bit 10 and 3 sets bits 8 and 9; connection type 4 at bits 16-19 sets bit
        /// 18 and 6 at bits 20-23 sets bits 21 and 22.
        /// </summary>
        public const int FGP_EDS_O2T_FORMAT = 4;
        public const int FGP_EDS_O2T_2_FORMAT = 3;
        public const int FGP_EDS_T2O_FORMAT = 0;
        public const int FGP_EDS_O2T_CONN_TYPE = 4;
        public const int FGP_EDS_T2O_CONN_TYPE = 6;
        /// <summary>
        /// Bit positions 26 and 30 in the second word, the O-&gt;T and T-&gt;O scheduled-priority
        /// bits in FGP_CONN_MGR_COMMENT2.
        /// </summary>
        public const int FGP_EDS_O2T_PRI = 26;
        public const int FGP_EDS_T2O_PRI = 30;

        /// <summary>
        /// Printed after the first hex word of each connection. Every '$' starts an EDS comment,
        /// and the embedded newline plus spaces indent each following legend line of the bit
        /// layout.
        /// </summary>
        private string FGP_CONN_MGR_COMMENT1 = "$ 0-15 = supported transport classes\n                                          $ 16 = trigger: cyclic\n                                          $ 17 = trigger: change of state\n                                          $ 18 = trigger: application\n                                          $ 19-23 = trigger: reserved\n                                          $ 24 = transport type: listen-only\n                                          $ 25 = transport type: input-only\n                                          $ 26 = transport type: exclusive-owner\n                                          $ 27 = transport type: redundant-owner\n                                          $ 28-30 = reserved\n                                          $ 31 = Client = 0 / Server = 1";
        /// <summary>
        /// Legend printed after the second hex word, in the same layout as FGP_CONN_MGR_COMMENT1.
        /// </summary>
        private string FGP_CONN_MGR_COMMENT2 = "$ 0 = O->T fixed size supported\n                                          $ 1 = O->T variable size supported\n                                          $ 2 = T->O fixed size supported\n                                          $ 3 = T->O variable size supported\n                                          $ 4-5 = O->T number of bytes per slot (obsolete)\n                                          $ 6-7 = T->O number of bytes per slot (obsolete)\n                                          $ 8-10 = O->T Real time transfer format\n                                          $ 11 = reserved\n                                          $ 12-14 = T->O Real time transfer format\n                                          $ 15 = reserved\n                                          $ 16 = O->T connection type: NULL\n                                          $ 17 = O->T connection type: MULTICAST\n                                          $ 18 = O->T connection type: POINT2POINT\n                                          $ 19 = O->T connection type: reserved\n                                          $ 20 = T->O connection type: NULL\n                                          $ 21 = T->O connection type: MULTICAST\n                                          $ 22 = T->O connection type: POINT2POINT\n                                          $ 23 = T->O connection type: reserved\n                                          $ 24 = O->T priority: LOW\n                                          $ 25 = O->T priority: HIGH\n                                          $ 26 = O->T priority: SCHEDULED\n                                          $ 27 = O->T priority: reserved\n                                          $ 28 = T->O priority: LOW\n                                          $ 29 = T->O priority: HIGH\n                                          $ 30 = T->O priority: SCHEDULED\n                                          $ 31 = T->O priority: reserved";

        /// <summary>
        /// Holds the connection list that WriteConnectionManagerSection numbers and writes; the
        /// constructor creates that list.
        /// </summary>
        public ConnectionManager connectionManager;
        public EdsInfo()
        {
            connectionManager = new ConnectionManager(0);
        }
        /// <summary>
        /// Every line starts with {0,8} applied to an empty string, which pads it to eight spaces,
        /// e.g. "        Revision = 1.0;". The same pattern is used in the other section writers,
        /// and each writer returns true whatever happens.
        /// </summary>
        private bool WriteFileSection(StreamWriter sw) 
        {
            var now = DateTime.Now;
            sw.WriteLine("[File]");
            sw.WriteLine(string.Format("{0,8}DescText = \"{1}\";", "", FileMetadata.DescText));
            // Create and modify stamps both come from a single DateTime.Now read, so the two dates
            // always agree; the dashes in the pattern are literal characters.
            sw.WriteLine(string.Format("{0,8}CreateDate = {1};", "", now.ToString("MM-dd-yyyy")));
            // In a custom .NET format ':' is the current culture's time separator, so under a
            // culture that uses another separator this line changes.
            sw.WriteLine(string.Format("{0,8}CreateTime = {1};", "", now.ToString("HH:mm:ss")));
            sw.WriteLine(string.Format("{0,8}ModDate = {1};", "", now.ToString("MM-dd-yyyy")));
            sw.WriteLine(string.Format("{0,8}ModTime = {1};", "", now.ToString("HH:mm:ss")));
            sw.WriteLine(string.Format("{0,8}Revision = {1};", "", FileMetadata.Revision));
            sw.WriteLine(string.Format("{0,8}HomeURL = \"{1}\";", "", FileMetadata.HomeURL));
            return true;
        }
        private bool WriteDeviceSection(StreamWriter sw)
        {
            var now = DateTime.Now;
            sw.WriteLine("[Device]");
            sw.WriteLine(string.Format("{0,8}VendCode = {1};", "", DeviceMetaData.VendCode));
            sw.WriteLine(string.Format("{0,8}VendName = \"{1}\";", "", DeviceMetaData.VendName));
            sw.WriteLine(string.Format("{0,8}ProdType = {1};", "", DeviceMetaData.ProdType));
            sw.WriteLine(string.Format("{0,8}ProdTypeStr = \"{1}\";", "", DeviceMetaData.ProdTypeStr));
            sw.WriteLine(string.Format("{0,8}ProdCode = {1};", "", DeviceMetaData.ProdCode));
            sw.WriteLine(string.Format("{0,8}MajRev = {1};", "", DeviceMetaData.MajRev));
            sw.WriteLine(string.Format("{0,8}MinRev = {1};", "", DeviceMetaData.MinRev));
            sw.WriteLine(string.Format("{0,8}ProdName = \"{1}\";", "", DeviceMetaData.ProdName));
            sw.WriteLine(string.Format("{0,8}Catalog = \"{1}\";", "", DeviceMetaData.Catalog));
            return true;
        }
        private bool WriteDeviceClassificationSection(StreamWriter sw)
        {
            var now = DateTime.Now;
            sw.WriteLine("[Device Classification]");
            sw.WriteLine(string.Format("{0,8}Class1 = {1};", "", DeviceClassification.Class1));
            return true;
        }
        /// <summary>
        /// Writes one line per paramList entry in the field order given by paramComment. Example:
        /// Title Param1, DataType INT, name Speed gives "        Param1 =
        /// 0,,,0x0000,0xC3,2,"Speed","","Speed",,,0,,,,,,,,,;".
        /// </summary>
        private bool WriteParamsSection(StreamWriter sw)
        {
            var now = DateTime.Now;
            // {3} appears twice, so the quoted name fills both the name slot and the help-string
            // slot, with an empty quoted units string between them.
            string paramFormat = "        {0} =  0,,,0x0000,0x{1},{2},{3},\"\",{3},,,0,,,,,,,,,;";
            sw.WriteLine("[Params]");
            string dataTypeStr;
            int dataSize;
            foreach (var param in paramList)
            {
                // X gives uppercase hex with no prefix, e.g. REAL becomes CA; the format adds
                // "0x".
                dataTypeStr = string.Format("{0:X}", (int)param.DataType);
                dataSize = param.DataSize;
                // The written size comes from the data type alone, so Param.DataSize has no effect
                // on this section; a value outside the enum would write 0.
                dataSize = (int)GetLengthOfEipType(param.DataType);
                sw.Write(string.Format(paramFormat, param.Title, dataTypeStr, dataSize, param.Name));
                sw.WriteLine();
            }
            return true;
        }
        /// <summary>
        /// Byte length of one element of a CIP type. Each enum member is listed; STRING counts as 1
        /// and STRING2 as 8. Any other value returns 0, and WriteAssemblySection then divides by
        /// that 0, raising DivideByZeroException inside WriteToFile's try.
        /// </summary>
        private uint GetLengthOfEipType(EipDataType eipDataType) 
        {
            uint length = 0;
            switch (eipDataType) 
            {
                case EipDataType.BOOL:
                case EipDataType.SINT:
                case EipDataType.USINT:
                case EipDataType.STRING:
                case EipDataType.BYTE:
                    length = 1;
                    break;
                case EipDataType.INT: 
                case EipDataType.UINT: 
                case EipDataType.WORD:
                    length = 2;
                    break;
                case EipDataType.DINT:
                case EipDataType.UDINT:
                case EipDataType.REAL:
                case EipDataType.DWORD:
                    length = 4;
                    break;
                case EipDataType.LINT:
                case EipDataType.ULINT:
                case EipDataType.LREAL:
                case EipDataType.LWORD:
                case EipDataType.STRING2:
                    length = 8;
                    break;
                default:
                    break;
            }
            return length;
        }
        /// <summary>
        /// Per assembly, prints "Title=", then the quoted description, an empty quoted path, the
        /// size in bytes, descriptor 0x0000 and two empty fields, then one "bits,title," member
        /// line per element. An assembly with no params gets only the header lines.
        /// </summary>
        private bool WriteAssemblySection(StreamWriter sw)
        {
            sw.WriteLine("[Assembly]");
            for (int i = 0; i < assemblyList.Count; i++)
            {
                sw.WriteLine(string.Format("{0,8}{1}=", "", assemblyList[i].Title));
                sw.WriteLine(string.Format("{0,16}{1},", "", assemblyList[i].Description));
                sw.WriteLine(string.Format("{0,16}\"{1}\",", "", ""));
                // Integer division: TotalDataSize 40 prints 5, and any remainder bits are dropped.
                sw.WriteLine(string.Format("{0,16}{1},", "", assemblyList[i].TotalDataSize/8));
                sw.WriteLine(string.Format("{0,16}{1},", "", "0x0000"));
                sw.WriteLine(string.Format("{0,16},,", ""));
                string str = "";
                // The separator stays ',' until the final element of the last parameter, where it
                // becomes ';' to end the assembly entry.
                string com = ","; // comma
                for (int j = 0; j < assemblyList[i].AssemblyParams.Count; j++) 
                {
                    // Despite the variable name, this holds Param.Title, which goes after the bit
                    // size as the member reference, e.g. "16,Param1,".
                    string dataTypeStr = assemblyList[i].AssemblyParams[j].Title;
                    // Removes the quotes the Param constructor added, so the trailing '$ ' comment
                    // shows the bare name.
                    string name = assemblyList[i].AssemblyParams[j].Name.Replace("\"", string.Empty);
                    EipDataType dataType = assemblyList[i].AssemblyParams[j].DataType;

                    // The size of the parameter, in bits
                    uint eipDataTypeSize = 0;
                    // BOOL counts as one bit here even though GetLengthOfEipType gives it one
                    // byte, so a BOOL param with DataSize 8 prints eight 1-bit members.
                    if (dataType == EipDataType.BOOL)
                    {
                        eipDataTypeSize = 1;
                    }
                    else
                    {
                        eipDataTypeSize = GetLengthOfEipType(dataType) * bitSizeOfByte;
                    }

                    // The number of parameters
                    uint parameterNum = (uint)assemblyList[i].AssemblyParams[j].DataSize / eipDataTypeSize;
                    for (int k = 0; k < parameterNum; k++)
                    {
                        // True only on the final repetition of the final parameter, which is the
                        // only line that should end the entry.
                        if (j == assemblyList[i].AssemblyParams.Count - 1 && k == parameterNum - 1)
                        {
                            com = ";";
                        }
                        
                        // Sixteen spaces, bit width, comma, title and separator, then sixteen more
                        // spaces and "$ name", e.g. "                16,Param1,                $
                        // Speed".
                        str = string.Format("{0,16}{1},{2}{3}{4,16}$ {5}", "", eipDataTypeSize, dataTypeStr, com, "", name);
                        sw.WriteLine(str);

                    }
                }
                
            }
            return true;
        }
        /// <summary>
        /// Prints the two packed words, each followed by its legend, then seven field lines in
        /// ConnField order; only this writer prints the connection's O-&gt;T size and OtoT text.
        /// </summary>
        private void WriteConnExclusiveOwner(StreamWriter sw, Connection connection)
        {
            uint config1 = 0; // 如果連線方式有變。這邊會跟者改變
            config1 = 0;
            // With bits 1, 16 and 26 set the word is 0x04010002, printed as "0x04010002,"
            // left-aligned in 24 columns before the legend.
            config1 |= (1 << FGP_EDS_TRANSPORT_CLASS);
            config1 |= (1 << FGP_EDS_TRIGGER);
            config1 |= (1 << FGP_EDS_TRANSPORT_TYPE); // setting exclusive owner
            config1 |= (0 << FGP_EDS_SERVER);
            sw.WriteLine(string.Format("{0,16}0x{1,-24}{2}", "", string.Format("{0:X8},", config1), FGP_CONN_MGR_COMMENT1));

            uint config2 = 0;
            config2 = 0;
            config2 |= (1 << FGP_EDS_O2T_SIZE);
            config2 |= (1 << FGP_EDS_T2O_SIZE);
            config2 |= (0 << FGP_EDS_O2T_SLOT_BYTES);
            config2 |= (0 << FGP_EDS_T2O_SLOT_BYTES);
            // Together with the size, connection-type and priority bits this gives 0x44640405
            // (bits 0, 2, 10, 18, 21, 22, 26 and 30).
            config2 |= (FGP_EDS_O2T_FORMAT << 8);
            config2 |= (FGP_EDS_T2O_FORMAT << 12);
            config2 |= (FGP_EDS_O2T_CONN_TYPE << 16); // O->T POINT2POINT
            config2 |= (FGP_EDS_T2O_CONN_TYPE << 20); // T->O MULTICAST and POINT2POINT
            config2 |= (1 << FGP_EDS_O2T_PRI); 
            config2 |= (1 << FGP_EDS_T2O_PRI);
            sw.WriteLine(string.Format("{0,16}0x{1,-24}{2}", "", string.Format("{0:X8},", config2), FGP_CONN_MGR_COMMENT2));
            // The :X in each field format is ignored because the argument is a string; only the
            // left alignment to 24 columns applies before " $" and the label.
            for (int i = 0; i < (int)ConnField.FGP_CM_END; i++)
            {
                if(i == 0)
                {
                    // The leading comma leaves the RPI slot empty; OtoTSize 32 and OtoT "X"
                    // produce ",4,X," once the trailing comma is added.
                    string rpi_size = string.Format(",{0},{1}", (connection.OtoTSize / 8), connection.OtoT);
                    sw.WriteLine(string.Format("{0,16}{1,-24:X} ${2}", "", string.Format("{0},", rpi_size), connMgrComment[i]));
                }
                else if (i == 1)
                {
                    string rpi_size = string.Format(",{0},{1}", (connection.TtoOSize / 8), connection.TtoO);
                    sw.WriteLine(string.Format("{0,16}{1,-24:X} ${2}", "", string.Format("{0},", rpi_size), connMgrComment[i]));
                }
                else if (i == 2)
                {
                    // Config #1 is printed as two empty fields, whatever Config1 and Config1Size
                    // hold.
                    sw.WriteLine(string.Format("{0,16}{1,-24:X} ${2}", "", ",,", connMgrComment[i])); // reserved
                }
                else if (i == 3)
                {
                    // Config2 fills the format slot with the size slot left empty; Config2Size is
                    // not printed.
                    sw.WriteLine(string.Format("{0,16}{1,-24:X} ${2}", "", string.Format(",{0},", connection.Config2), connMgrComment[i]));
                }
                else if (i == 4)
                {
                    sw.WriteLine(string.Format("{0,16}{1,-24:X} ${2}", "", string.Format("\"{0}\",", connection.ConnectionName), connMgrComment[i]));
                }
                // no longer used
                else if (i == 5)
                {
                    // The help-string slot repeats the quoted ConnectionName.
                    sw.WriteLine(string.Format("{0,16}{1,-24:X} ${2}", "", string.Format("\"{0}\",", connection.ConnectionName), connMgrComment[i]));
                }
                else if (i == 6)
                {
                    // The only field ending in ';', which closes this ConnectionN entry.
                    sw.WriteLine(string.Format("{0,16}{1,-24:X} ${2}", "", string.Format("\"{0}\";", connection.Path), connMgrComment[i]));
                }
            }
        }
        /// <summary>
        /// Same layout as the exclusive-owner writer except for the transport-type bit, the O-&gt;T
        /// format value and a fixed empty O-&gt;T field.
        /// </summary>
        private void WriteConnInputOnly(StreamWriter sw, Connection connection)
        {
            uint config1 = 0; // 如果連線方式有變。這邊會跟者改變
            config1 = 0;
            config1 |= (1 << FGP_EDS_TRANSPORT_CLASS);
            config1 |= (1 << FGP_EDS_TRIGGER);
            // Bit 25 instead of 26, so the first word is 0x02010002.
            config1 |= (1 << FGP_EDS_TRANSPORT2_TYPE); // setting input only
            config1 |= (0 << FGP_EDS_SERVER);
            sw.WriteLine(string.Format("{0,16}0x{1,-24}{2}", "", string.Format("{0:X8},", config1), FGP_CONN_MGR_COMMENT1));

            uint config2 = 0;
            config2 = 0;
            config2 |= (1 << FGP_EDS_O2T_SIZE);
            config2 |= (1 << FGP_EDS_T2O_SIZE);
            config2 |= (0 << FGP_EDS_O2T_SLOT_BYTES);
            config2 |= (0 << FGP_EDS_T2O_SLOT_BYTES);
            // Format 3 sets bits 8 and 9, so the second word is 0x44640305.
            config2 |= (FGP_EDS_O2T_2_FORMAT << 8);
            config2 |= (FGP_EDS_T2O_FORMAT << 12);

            config2 |= (FGP_EDS_O2T_CONN_TYPE << 16); // O->T POINT2POINT
            config2 |= (FGP_EDS_T2O_CONN_TYPE << 20); // T->O MULTICAST and POINT2POINT
            config2 |= (1 << FGP_EDS_O2T_PRI);
            config2 |= (1 << FGP_EDS_T2O_PRI);
            sw.WriteLine(string.Format("{0,16}0x{1,-24}{2}", "", string.Format("{0:X8},", config2), FGP_CONN_MGR_COMMENT2));
            for (int i = 0; i < (int)ConnField.FGP_CM_END; i++)
            {
                if (i == 0)
                {
                    // The O->T field is fixed as an empty RPI, size 0 and empty format, so OtoT
                    // and OtoTSize are not read; the literal already carries its trailing comma.
                    string rpi_size = ",0,,";
                    sw.WriteLine(string.Format("{0,16}{1,-24:X} ${2}", "", rpi_size, connMgrComment[i]));
                }
                else if (i == 1)
                {
                    string rpi_size = string.Format(",{0},{1}", (connection.TtoOSize / 8), connection.TtoO);
                    sw.WriteLine(string.Format("{0,16}{1,-24:X} ${2}", "", string.Format("{0},", rpi_size), connMgrComment[i]));
                }
                else if (i == 2)
                {
                    sw.WriteLine(string.Format("{0,16}{1,-24:X} ${2}", "", ",,", connMgrComment[i])); // reserved
                }
                else if (i == 3)
                {
                    sw.WriteLine(string.Format("{0,16}{1,-24:X} ${2}", "", string.Format(",{0},", connection.Config2), connMgrComment[i]));
                }
                else if (i == 4)
                {
                    sw.WriteLine(string.Format("{0,16}{1,-24:X} ${2}", "", string.Format("\"{0}\",", connection.ConnectionName), connMgrComment[i]));
                }
                // no longer used
                else if (i == 5)
                {
                    sw.WriteLine(string.Format("{0,16}{1,-24:X} ${2}", "", string.Format("\"{0}\",", connection.ConnectionName), connMgrComment[i]));
                }
                else if (i == 6)
                {
                    sw.WriteLine(string.Format("{0,16}{1,-24:X} ${2}", "", string.Format("\"{0}\";", connection.Path), connMgrComment[i]));
                }
            }
        }
        /// <summary>
        /// Identical to the input-only writer apart from bit 24 in the first word, giving
        /// 0x01010002; the second word is also 0x44640305.
        /// </summary>
        private void WriteConnListenOnly(StreamWriter sw, Connection connection)
        {
            uint config1 = 0; // 如果連線方式有變。這邊會跟者改變
            config1 = 0;
            config1 |= (1 << FGP_EDS_TRANSPORT_CLASS);
            config1 |= (1 << FGP_EDS_TRIGGER);
            config1 |= (1 << FGP_EDS_TRANSPORT3_TYPE); // setting listen only
            config1 |= (0 << FGP_EDS_SERVER);
            sw.WriteLine(string.Format("{0,16}0x{1,-24}{2}", "", string.Format("{0:X8},", config1), FGP_CONN_MGR_COMMENT1));

            uint config2 = 0;
            config2 = 0;
            config2 |= (1 << FGP_EDS_O2T_SIZE);
            config2 |= (1 << FGP_EDS_T2O_SIZE);
            config2 |= (0 << FGP_EDS_O2T_SLOT_BYTES);
            config2 |= (0 << FGP_EDS_T2O_SLOT_BYTES);
            config2 |= (FGP_EDS_O2T_2_FORMAT << 8);
            config2 |= (FGP_EDS_T2O_FORMAT << 12);

            config2 |= (FGP_EDS_O2T_CONN_TYPE << 16); // O->T POINT2POINT
            config2 |= (FGP_EDS_T2O_CONN_TYPE << 20); // T->O MULTICAST and POINT2POINT
            config2 |= (1 << FGP_EDS_O2T_PRI);
            config2 |= (1 << FGP_EDS_T2O_PRI);
            sw.WriteLine(string.Format("{0,16}0x{1,-24}{2}", "", string.Format("{0:X8},", config2), FGP_CONN_MGR_COMMENT2));
            for (int i = 0; i < (int)ConnField.FGP_CM_END; i++)
            {
                if (i == 0)
                {
                    string rpi_size = ",0,,";
                    sw.WriteLine(string.Format("{0,16}{1,-24:X} ${2}", "", rpi_size, connMgrComment[i]));
                }
                else if (i == 1)
                {
                    string rpi_size = string.Format(",{0},{1}", (connection.TtoOSize / 8), connection.TtoO);
                    sw.WriteLine(string.Format("{0,16}{1,-24:X} ${2}", "", string.Format("{0},", rpi_size), connMgrComment[i]));
                }
                else if (i == 2)
                {
                    sw.WriteLine(string.Format("{0,16}{1,-24:X} ${2}", "", ",,", connMgrComment[i])); // reserved
                }
                else if (i == 3)
                {
                    sw.WriteLine(string.Format("{0,16}{1,-24:X} ${2}", "", string.Format(",{0},", connection.Config2), connMgrComment[i]));
                }
                else if (i == 4)
                {
                    sw.WriteLine(string.Format("{0,16}{1,-24:X} ${2}", "", string.Format("\"{0}\",", connection.ConnectionName), connMgrComment[i]));
                }
                // no longer used
                else if (i == 5)
                {
                    sw.WriteLine(string.Format("{0,16}{1,-24:X} ${2}", "", string.Format("\"{0}\",", connection.ConnectionName), connMgrComment[i]));
                }
                else if (i == 6)
                {
                    sw.WriteLine(string.Format("{0,16}{1,-24:X} ${2}", "", string.Format("\"{0}\";", connection.Path), connMgrComment[i]));
                }
            }
        }
        /// <summary>
        /// Writes the fixed object header and service lists, then one numbered entry per connection
        /// in list order.
        /// </summary>
        private bool WriteConnectionManagerSection(StreamWriter sw)
        {
            sw.WriteLine("[Connection Manager]");
            // These values are literals rather than the ConnectionManager constants, so both must
            // be edited together to stay in step.
            sw.WriteLine(string.Format("{0,8}Revision = {1};", "", 1));
            sw.WriteLine(string.Format("{0,8}Object_Name = \"{1}\";", "", "Connection Manager Object"));
            sw.WriteLine(string.Format("{0,8}Object_Class_Code = {1};", "", "0x06"));
            sw.WriteLine(string.Format("{0,8}Number_Of_Static_Instances = {1};", "", 1));

            sw.WriteLine(string.Format("{0,8}Class_Attributes =", ""));
            sw.WriteLine(string.Format("{0,16}1,", ""));
            sw.WriteLine(string.Format("{0,16}2,", ""));
            sw.WriteLine(string.Format("{0,16}3,", ""));
            sw.WriteLine(string.Format("{0,16}6,", ""));
            sw.WriteLine(string.Format("{0,16}7;", ""));

            sw.WriteLine(string.Format("{0,8}Class_Services =", ""));
            sw.WriteLine(string.Format("{0,16}0x01,", ""));
            sw.WriteLine(string.Format("{0,16}0x0E;", ""));

            sw.WriteLine(string.Format("{0,8}Instance_Services =", ""));
            sw.WriteLine(string.Format("{0,16}0x0E,", ""));
            sw.WriteLine(string.Format("{0,16}0x4E,", ""));
            sw.WriteLine(string.Format("{0,16}0x54,", ""));
            sw.WriteLine(string.Format("{0,16}0x5A;", ""));
            // Numbers follow list position, so the first connection is Connection1. A connection
            // whose name matches none of the three known names still takes a number and gets its
            // "ConnectionN =" line with nothing after it.
            for (int i = 0; i < connectionManager.connection.Count(); i++)
            {
                sw.WriteLine(string.Format("{0,8}Connection{1} =", "", (i+1)));
                if (connectionManager.connection[i].ConnectionName == ExclusiveOwner)
                {
                    WriteConnExclusiveOwner(sw, connectionManager.connection[i]);
                }
                else if (connectionManager.connection[i].ConnectionName == InputOnly)
                {
                    WriteConnInputOnly(sw, connectionManager.connection[i]);
                }
                else if (connectionManager.connection[i].ConnectionName == ListenOnly)
                {
                    WriteConnListenOnly(sw, connectionManager.connection[i]);
                }
            }
            
            return true;
        }
        /// <summary>
        /// Prints the Capacity constants in declaration order, each as "Name = value;".
        /// </summary>
        private bool WriteCapacitySection(StreamWriter sw)
        {
            var now = DateTime.Now;
            sw.WriteLine("[Capacity]");
            sw.WriteLine(string.Format("{0,8}MaxMsgConnections = {1};", "", Capacity.MaxMsgConnections));
            sw.WriteLine(string.Format("{0,8}MaxIOProduceConsume = {1};", "", Capacity.MaxIOProduceConsume));
            sw.WriteLine(string.Format("{0,8}MaxIOMcastProducers = {1};", "", Capacity.MaxIOMcastProducers));
            sw.WriteLine(string.Format("{0,8}MaxIOMcastConsumers = {1};", "", Capacity.MaxIOMcastConsumers));
            sw.WriteLine(string.Format("{0,8}MaxConsumersPerMcast = {1};", "", Capacity.MaxConsumersPerMcast));
            sw.WriteLine(string.Format("{0,8}TSpec1 = {1};", "", Capacity.TSpec1));
            return true;
        }
        private bool WriteTcpipInterfaceClassSection(StreamWriter sw)
        {
            var now = DateTime.Now;
            sw.WriteLine("[TCP/IP Interface Class]");
            sw.WriteLine(string.Format("{0,8}Revision = {1};", "", TcpIpInterface.Revision));
            sw.WriteLine(string.Format("{0,8}Object_Name = \"{1}\";", "", TcpIpInterface.Object_Name));
            sw.WriteLine(string.Format("{0,8}Object_Class_Code = {1};", "", TcpIpInterface.Object_Class_Code));
            sw.WriteLine(string.Format("{0,8}MaxInst = {1};", "", TcpIpInterface.MaxInst));
            sw.WriteLine(string.Format("{0,8}Number_Of_Static_Instances = {1};", "", TcpIpInterface.NumberOfStaticInstances));
            sw.WriteLine(string.Format("{0,8}Max_Number_Of_Dynamic_Instances = {1};", "", TcpIpInterface.MaxNumberOfDynamicInstances));
            return true;
        }
        private bool WriteEthernetLinkClassSection(StreamWriter sw)
        {
            var now = DateTime.Now;
            sw.WriteLine("[Ethernet Link Class]");
            sw.WriteLine(string.Format("{0,8}Revision = {1};", "", EthernetLink.Revision));
            sw.WriteLine(string.Format("{0,8}Object_Name = \"{1}\";", "", EthernetLink.ObjectName));
            sw.WriteLine(string.Format("{0,8}Object_Class_Code = {1};", "", EthernetLink.ObjectClassCode));
            sw.WriteLine(string.Format("{0,8}MaxInst = {1};", "", EthernetLink.MaxInst));
            sw.WriteLine(string.Format("{0,8}Number_Of_Static_Instances = {1};", "", EthernetLink.NumberOfStaticInstances));
            sw.WriteLine(string.Format("{0,8}Max_Number_Of_Dynamic_Instances = {1};", "", EthernetLink.MaxNumberOfDynamicInstances));
            sw.WriteLine(string.Format("{0,8}InterfaceLabel1 = \"{1}\";", "", EthernetLink.InterfaceLabel1));
            sw.WriteLine(string.Format("{0,8}InterfaceLabel2 = \"{1}\";", "", EthernetLink.InterfaceLabel2));
            return true;
        }
        /// <summary>
        /// Creates or overwrites fileName and writes every section. Returns true only when all
        /// writing and Close succeed; the section writers' own return values are not checked.
        /// </summary>
        public bool WriteToFile(string fileName) 
        {
            bool result = false;
            try 
            {
                // Opening the file is inside the try, so a bad path or a locked file also ends in
                // false rather than an exception.
                StreamWriter eds = new StreamWriter(fileName);
                WriteFileSection(eds);
                WriteDeviceSection(eds);
                WriteDeviceClassificationSection(eds);
                WriteParamsSection(eds);
                WriteAssemblySection(eds);
                WriteConnectionManagerSection(eds);
                WriteCapacitySection(eds);
                WriteTcpipInterfaceClassSection(eds);
                WriteEthernetLinkClassSection(eds);
                
                // Close flushes the buffered text; without it the file could be left incomplete.
                eds.Close();
                result = true;
            }
            catch 
            {
                // Every exception type is caught here, so callers see only false and no detail of
                // what failed.
                result = false;
            }
            return result;
        }
    }
}
