// The members of DataSetOPC that its pieces use and none of them holds: whole classes of the
// other data set where it has the same table, the rest written to match the pieces.
namespace Advantech.CompOPC {
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Data;
    using System.IO;
    using System.Xml.Schema;
    using System.Xml.Serialization;
    
    
    public partial class DataSetOPC : global::System.Data.DataSet {
        // Template2DataItemsDataTable: the piece of DataSetTCP in Advantech/DataSetTCP.cs, which has the same columns.
        public partial class Template2DataItemsDataTable: DataTable, IEnumerable
            {
                [System.Diagnostics.DebuggerNonUserCode()]
                public Template2DataItemsRow AddTemplate2DataItemsRow(int ID, Template2FoldersRow parentTemplate2FoldersRowByTemplate2FoldersTemplate2DataItems, string Name, int Sequence, bool Monitor, bool Simulate, int SimulationSignal, bool Vector, int VectorLowerBound, int VectorNumElements, bool Manual, string ManualValue, bool UseConversion, int Conversion, string EUUnits, string Description, string CloseLabel, string OpenLabel, string DefDisplay, int FgColor, int BkColor, bool Blink, string BMPFile, string SoundFile, string HTMLFile, string AVIFile, int LocationType, int StartingAddressOffset, bool BitField, int BitNumber, int BitCount, int ModbusType, int DataLength, bool GenerateAlarms, string MessagePrefix, int DigitalAlarmDefinition, int LimitAlarmDefinition)
                {
                    Template2DataItemsRow rowTemplate2DataItemsRow = ((Template2DataItemsRow)(this.NewRow()));
                    // The order here must match the column order created in InitClass, because
                    // ItemArray assigns by position. Index 1 is ParentID and is filled in below.
                    object[] columnValuesArray = new object[] {
                            ID,
                            null,
                            Name,
                            Sequence,
                            Monitor,
                            Simulate,
                            SimulationSignal,
                            Vector,
                            VectorLowerBound,
                            VectorNumElements,
                            Manual,
                            ManualValue,
                            UseConversion,
                            Conversion,
                            EUUnits,
                            Description,
                            CloseLabel,
                            OpenLabel,
                            DefDisplay,
                            FgColor,
                            BkColor,
                            Blink,
                            BMPFile,
                            SoundFile,
                            HTMLFile,
                            AVIFile,
                            LocationType,
                            StartingAddressOffset,
                            BitField,
                            BitNumber,
                            BitCount,
                            ModbusType,
                            DataLength,
                            GenerateAlarms,
                            MessagePrefix,
                            DigitalAlarmDefinition,
                            LimitAlarmDefinition};
                    if ((parentTemplate2FoldersRowByTemplate2FoldersTemplate2DataItems != null))
                    {
                        // Column 0 of the parent row is taken as its key. For example, a parent
                        // whose column 0 holds 7 gives this row ParentID 7.
                        columnValuesArray[1] = parentTemplate2FoldersRowByTemplate2FoldersTemplate2DataItems[0];
                    }
                    // Setting ItemArray on a detached row checks the types and MaxLength limits
                    // before the row is attached by Rows.Add.
                    rowTemplate2DataItemsRow.ItemArray = columnValuesArray;
                    this.Rows.Add(rowTemplate2DataItemsRow);
                    return rowTemplate2DataItemsRow;
                }
                
                [System.Diagnostics.DebuggerNonUserCode()]
                public Template2DataItemsRow FindByID(int ID)
                {
                    return ((Template2DataItemsRow)(this.Rows.Find(new object[] {
                                ID})));
                }
                
                [System.Diagnostics.DebuggerNonUserCode()]
                public virtual System.Collections.IEnumerator GetEnumerator()
                {
                    return this.Rows.GetEnumerator();
                }
                
                [System.Diagnostics.DebuggerNonUserCode()]
                public override DataTable Clone()
                {
                    Template2DataItemsDataTable cln = ((Template2DataItemsDataTable)(base.Clone()));
                    cln.InitVars();
                    return cln;
                }
                
                [System.Diagnostics.DebuggerNonUserCode()]
                protected override DataTable CreateInstance()
                {
                    return new Template2DataItemsDataTable();
                }
                
                [System.Diagnostics.DebuggerNonUserCode()]
                internal void InitVars()
                {
                    this.columnID = base.Columns["ID"];
                    this.columnParentID = base.Columns["ParentID"];
                    this.columnName = base.Columns["Name"];
                    this.columnSequence = base.Columns["Sequence"];
                    this.columnMonitor = base.Columns["Monitor"];
                    this.columnSimulate = base.Columns["Simulate"];
                    this.columnSimulationSignal = base.Columns["SimulationSignal"];
                    this.columnVector = base.Columns["Vector"];
                    this.columnVectorLowerBound = base.Columns["VectorLowerBound"];
                    this.columnVectorNumElements = base.Columns["VectorNumElements"];
                    this.columnManual = base.Columns["Manual"];
                    this.columnManualValue = base.Columns["ManualValue"];
                    this.columnUseConversion = base.Columns["UseConversion"];
                    this.columnConversion = base.Columns["Conversion"];
                    this.columnEUUnits = base.Columns["EUUnits"];
                    this.columnDescription = base.Columns["Description"];
                    this.columnCloseLabel = base.Columns["CloseLabel"];
                    this.columnOpenLabel = base.Columns["OpenLabel"];
                    this.columnDefDisplay = base.Columns["DefDisplay"];
                    this.columnFgColor = base.Columns["FgColor"];
                    this.columnBkColor = base.Columns["BkColor"];
                    this.columnBlink = base.Columns["Blink"];
                    this.columnBMPFile = base.Columns["BMPFile"];
                    this.columnSoundFile = base.Columns["SoundFile"];
                    this.columnHTMLFile = base.Columns["HTMLFile"];
                    this.columnAVIFile = base.Columns["AVIFile"];
                    this.columnLocationType = base.Columns["LocationType"];
                    this.columnStartingAddressOffset = base.Columns["StartingAddressOffset"];
                    this.columnBitField = base.Columns["BitField"];
                    this.columnBitNumber = base.Columns["BitNumber"];
                    this.columnBitCount = base.Columns["BitCount"];
                    this.columnModbusType = base.Columns["ModbusType"];
                    this.columnDataLength = base.Columns["DataLength"];
                    this.columnGenerateAlarms = base.Columns["GenerateAlarms"];
                    this.columnMessagePrefix = base.Columns["MessagePrefix"];
                    this.columnDigitalAlarmDefinition = base.Columns["DigitalAlarmDefinition"];
                    this.columnLimitAlarmDefinition = base.Columns["LimitAlarmDefinition"];
                }
                
                [System.Diagnostics.DebuggerNonUserCode()]
                private void InitClass()
                {
                    this.columnID = new DataColumn("ID", typeof(int), null, System.Data.MappingType.Element);
                    base.Columns.Add(this.columnID);
                    this.columnParentID = new DataColumn("ParentID", typeof(int), null, System.Data.MappingType.Element);
                    base.Columns.Add(this.columnParentID);
                    this.columnName = new DataColumn("Name", typeof(string), null, System.Data.MappingType.Element);
                    base.Columns.Add(this.columnName);
                    this.columnSequence = new DataColumn("Sequence", typeof(int), null, System.Data.MappingType.Element);
                    base.Columns.Add(this.columnSequence);
                    this.columnMonitor = new DataColumn("Monitor", typeof(bool), null, System.Data.MappingType.Element);
                    base.Columns.Add(this.columnMonitor);
                    this.columnSimulate = new DataColumn("Simulate", typeof(bool), null, System.Data.MappingType.Element);
                    base.Columns.Add(this.columnSimulate);
                    this.columnSimulationSignal = new DataColumn("SimulationSignal", typeof(int), null, System.Data.MappingType.Element);
                    base.Columns.Add(this.columnSimulationSignal);
                    this.columnVector = new DataColumn("Vector", typeof(bool), null, System.Data.MappingType.Element);
                    base.Columns.Add(this.columnVector);
                    this.columnVectorLowerBound = new DataColumn("VectorLowerBound", typeof(int), null, System.Data.MappingType.Element);
                    base.Columns.Add(this.columnVectorLowerBound);
                    this.columnVectorNumElements = new DataColumn("VectorNumElements", typeof(int), null, System.Data.MappingType.Element);
                    base.Columns.Add(this.columnVectorNumElements);
                    this.columnManual = new DataColumn("Manual", typeof(bool), null, System.Data.MappingType.Element);
                    base.Columns.Add(this.columnManual);
                    this.columnManualValue = new DataColumn("ManualValue", typeof(string), null, System.Data.MappingType.Element);
                    base.Columns.Add(this.columnManualValue);
                    this.columnUseConversion = new DataColumn("UseConversion", typeof(bool), null, System.Data.MappingType.Element);
                    base.Columns.Add(this.columnUseConversion);
                    this.columnConversion = new DataColumn("Conversion", typeof(int), null, System.Data.MappingType.Element);
                    base.Columns.Add(this.columnConversion);
                    this.columnEUUnits = new DataColumn("EUUnits", typeof(string), null, System.Data.MappingType.Element);
                    base.Columns.Add(this.columnEUUnits);
                    this.columnDescription = new DataColumn("Description", typeof(string), null, System.Data.MappingType.Element);
                    base.Columns.Add(this.columnDescription);
                    this.columnCloseLabel = new DataColumn("CloseLabel", typeof(string), null, System.Data.MappingType.Element);
                    base.Columns.Add(this.columnCloseLabel);
                    this.columnOpenLabel = new DataColumn("OpenLabel", typeof(string), null, System.Data.MappingType.Element);
                    base.Columns.Add(this.columnOpenLabel);
                    this.columnDefDisplay = new DataColumn("DefDisplay", typeof(string), null, System.Data.MappingType.Element);
                    base.Columns.Add(this.columnDefDisplay);
                    this.columnFgColor = new DataColumn("FgColor", typeof(int), null, System.Data.MappingType.Element);
                    base.Columns.Add(this.columnFgColor);
                    this.columnBkColor = new DataColumn("BkColor", typeof(int), null, System.Data.MappingType.Element);
                    base.Columns.Add(this.columnBkColor);
                    this.columnBlink = new DataColumn("Blink", typeof(bool), null, System.Data.MappingType.Element);
                    base.Columns.Add(this.columnBlink);
                    this.columnBMPFile = new DataColumn("BMPFile", typeof(string), null, System.Data.MappingType.Element);
                    base.Columns.Add(this.columnBMPFile);
                    this.columnSoundFile = new DataColumn("SoundFile", typeof(string), null, System.Data.MappingType.Element);
                    base.Columns.Add(this.columnSoundFile);
                    this.columnHTMLFile = new DataColumn("HTMLFile", typeof(string), null, System.Data.MappingType.Element);
                    base.Columns.Add(this.columnHTMLFile);
                    this.columnAVIFile = new DataColumn("AVIFile", typeof(string), null, System.Data.MappingType.Element);
                    base.Columns.Add(this.columnAVIFile);
                    this.columnLocationType = new DataColumn("LocationType", typeof(int), null, System.Data.MappingType.Element);
                    base.Columns.Add(this.columnLocationType);
                    this.columnStartingAddressOffset = new DataColumn("StartingAddressOffset", typeof(int), null, System.Data.MappingType.Element);
                    base.Columns.Add(this.columnStartingAddressOffset);
                    this.columnBitField = new DataColumn("BitField", typeof(bool), null, System.Data.MappingType.Element);
                    base.Columns.Add(this.columnBitField);
                    this.columnBitNumber = new DataColumn("BitNumber", typeof(int), null, System.Data.MappingType.Element);
                    base.Columns.Add(this.columnBitNumber);
                    this.columnBitCount = new DataColumn("BitCount", typeof(int), null, System.Data.MappingType.Element);
                    base.Columns.Add(this.columnBitCount);
                    this.columnModbusType = new DataColumn("ModbusType", typeof(int), null, System.Data.MappingType.Element);
                    base.Columns.Add(this.columnModbusType);
                    this.columnDataLength = new DataColumn("DataLength", typeof(int), null, System.Data.MappingType.Element);
                    base.Columns.Add(this.columnDataLength);
                    this.columnGenerateAlarms = new DataColumn("GenerateAlarms", typeof(bool), null, System.Data.MappingType.Element);
                    base.Columns.Add(this.columnGenerateAlarms);
                    this.columnMessagePrefix = new DataColumn("MessagePrefix", typeof(string), null, System.Data.MappingType.Element);
                    base.Columns.Add(this.columnMessagePrefix);
                    this.columnDigitalAlarmDefinition = new DataColumn("DigitalAlarmDefinition", typeof(int), null, System.Data.MappingType.Element);
                    base.Columns.Add(this.columnDigitalAlarmDefinition);
                    this.columnLimitAlarmDefinition = new DataColumn("LimitAlarmDefinition", typeof(int), null, System.Data.MappingType.Element);
                    base.Columns.Add(this.columnLimitAlarmDefinition);
                    // The true argument makes this unique constraint the table's primary key,
                    // which is what Rows.Find in FindByID needs.
                    this.Constraints.Add(new System.Data.UniqueConstraint("Constraint1", new DataColumn[] {
                                        this.columnID}, true));
                    // ID can never be null or repeated. All other columns accept DBNull.
                    this.columnID.AllowDBNull = false;
                    this.columnID.Unique = true;
                    // String lengths are enforced on assignment: Name and most text columns take
                    // at most 50 characters, and ManualValue takes up to 255. Longer values throw
                    // an ArgumentException.
                    this.columnName.MaxLength = 50;
                    this.columnManualValue.MaxLength = 255;
                    this.columnEUUnits.MaxLength = 50;
                    this.columnDescription.MaxLength = 50;
                    this.columnCloseLabel.MaxLength = 50;
                    this.columnOpenLabel.MaxLength = 50;
                    this.columnDefDisplay.MaxLength = 50;
                    this.columnBMPFile.MaxLength = 50;
                    this.columnSoundFile.MaxLength = 50;
                    this.columnHTMLFile.MaxLength = 50;
                    this.columnAVIFile.MaxLength = 50;
                    this.columnMessagePrefix.MaxLength = 50;
                }
                
                [System.Diagnostics.DebuggerNonUserCode()]
                public Template2DataItemsRow NewTemplate2DataItemsRow()
                {
                    return ((Template2DataItemsRow)(this.NewRow()));
                }
                
                [System.Diagnostics.DebuggerNonUserCode()]
                protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
                {
                    return new Template2DataItemsRow(builder);
                }
                
                [System.Diagnostics.DebuggerNonUserCode()]
                protected override System.Type GetRowType()
                {
                    return typeof(Template2DataItemsRow);
                }
                
                [System.Diagnostics.DebuggerNonUserCode()]
                protected override void OnRowChanged(DataRowChangeEventArgs e)
                {
                    base.OnRowChanged(e);
                    if ((this.Template2DataItemsRowChanged != null))
                    {
                        this.Template2DataItemsRowChanged(this, new Template2DataItemsRowChangeEvent(((Template2DataItemsRow)(e.Row)), e.Action));
                    }
                }
                
                [System.Diagnostics.DebuggerNonUserCode()]
                protected override void OnRowChanging(DataRowChangeEventArgs e)
                {
                    base.OnRowChanging(e);
                    if ((this.Template2DataItemsRowChanging != null))
                    {
                        this.Template2DataItemsRowChanging(this, new Template2DataItemsRowChangeEvent(((Template2DataItemsRow)(e.Row)), e.Action));
                    }
                }
                
                [System.Diagnostics.DebuggerNonUserCode()]
                protected override void OnRowDeleted(DataRowChangeEventArgs e)
                {
                    base.OnRowDeleted(e);
                    if ((this.Template2DataItemsRowDeleted != null))
                    {
                        this.Template2DataItemsRowDeleted(this, new Template2DataItemsRowChangeEvent(((Template2DataItemsRow)(e.Row)), e.Action));
                    }
                }
                
                [System.Diagnostics.DebuggerNonUserCode()]
                protected override void OnRowDeleting(DataRowChangeEventArgs e)
                {
                    base.OnRowDeleting(e);
                    if ((this.Template2DataItemsRowDeleting != null))
                    {
                        this.Template2DataItemsRowDeleting(this, new Template2DataItemsRowChangeEvent(((Template2DataItemsRow)(e.Row)), e.Action));
                    }
                }
                
                [System.Diagnostics.DebuggerNonUserCode()]
                public void RemoveTemplate2DataItemsRow(Template2DataItemsRow row)
                {
                    this.Rows.Remove(row);
                }
                
                [System.Diagnostics.DebuggerNonUserCode()]
                public static XmlSchemaComplexType GetTypedTableSchema(XmlSchemaSet xs)
                {
                    XmlSchemaComplexType type = new XmlSchemaComplexType();
                    XmlSchemaSequence sequence = new XmlSchemaSequence();
                    DataSetOPC ds = new DataSetOPC();
                    XmlSchemaAny any1 = new XmlSchemaAny();
                    any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                    // MinOccurs 0 and MaxOccurs decimal.MaxValue let the schema part appear zero
                    // or more times.
                    any1.MinOccurs = new decimal(0);
                    any1.MaxOccurs = decimal.MaxValue;
                    any1.ProcessContents = XmlSchemaContentProcessing.Lax;
                    sequence.Items.Add(any1);
                    XmlSchemaAny any2 = new XmlSchemaAny();
                    any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                    // The diffgram part is required at least once; MaxOccurs keeps its default of
                    // one.
                    any2.MinOccurs = new decimal(1);
                    any2.ProcessContents = XmlSchemaContentProcessing.Lax;
                    sequence.Items.Add(any2);
                    XmlSchemaAttribute attribute1 = new XmlSchemaAttribute();
                    attribute1.Name = "namespace";
                    // The fixed namespace and tableTypeName attributes tell a reader which DataSet
                    // namespace and which typed table class the XML belongs to.
                    attribute1.FixedValue = ds.Namespace;
                    type.Attributes.Add(attribute1);
                    XmlSchemaAttribute attribute2 = new XmlSchemaAttribute();
                    attribute2.Name = "tableTypeName";
                    attribute2.FixedValue = "Template2DataItemsDataTable";
                    type.Attributes.Add(attribute2);
                    type.Particle = sequence;
                    XmlSchema dsSchema = ds.GetSchemaSerializable();
                    // The set may already hold schemas for this target namespace, for example when
                    // several typed tables of the same DataSetOPC are described in one pass. Each
                    // one is serialized and compared with this DataSet's schema.
                    if (xs.Contains(dsSchema.TargetNamespace))
                    {
                        MemoryStream s1 = new MemoryStream();
                        MemoryStream s2 = new MemoryStream();
                        try
                        {
                            XmlSchema schema = null;
                            dsSchema.Write(s1);
                            for (IEnumerator schemas = xs.Schemas(dsSchema.TargetNamespace).GetEnumerator(); schemas.MoveNext(); )
                            {
                                schema = ((XmlSchema)(schemas.Current));
                                // Truncates s2 before each candidate is written, so bytes left
                                // from the previous schema never take part in the comparison.
                                s2.SetLength(0);
                                schema.Write(s2);
                                // Equal byte length is the cheap first test; only schemas of the
                                // same length are compared byte by byte.
                                if ((s1.Length == s2.Length))
                                {
                                    s1.Position = 0;
                                    s2.Position = 0;
                                    // Reads both streams in step and stops at the first differing
                                    // byte or at the end of s1; the empty body is intended, since
                                    // all the work is in the loop condition.
                                    for (; ((s1.Position != s1.Length) 
                                                && (s1.ReadByte() == s2.ReadByte())); )
                                    {
                                        ;
                                    }
                                    // Reaching the end of s1 means every byte matched, so an
                                    // identical schema is already in the set and it is not added a
                                    // second time.
                                    if ((s1.Position == s1.Length))
                                    {
                                        return type;
                                    }
                                }
                            }
                        }
                        finally
                        {
                            if ((s1 != null))
                            {
                                s1.Close();
                            }
                            if ((s2 != null))
                            {
                                s2.Close();
                            }
                        }
                    }
                    // Reached when no identical schema was found, including when the namespace is
                    // absent from the set altogether.
                    xs.Add(dsSchema);
                    return type;
                }
            }
        
        // Template2DataItemsRootDataTable: the piece of DataSetTCP in Advantech/DataSetTCP.cs, which has the same columns.
        public partial class Template2DataItemsRootDataTable : DataTable, IEnumerable
            {
                private DataColumn columnID;
                private DataColumn columnParentID;
                private DataColumn columnName;
                private DataColumn columnSequence;
                private DataColumn columnMonitor;
                private DataColumn columnSimulate;
                private DataColumn columnSimulationSignal;
                private DataColumn columnVector;
                private DataColumn columnVectorLowerBound;
                private DataColumn columnVectorNumElements;
                private DataColumn columnManual;
                private DataColumn columnManualValue;
                private DataColumn columnUseConversion;
                private DataColumn columnConversion;
                private DataColumn columnEUUnits;
                private DataColumn columnDescription;
                private DataColumn columnCloseLabel;
                private DataColumn columnOpenLabel;
                private DataColumn columnDefDisplay;
                private DataColumn columnFgColor;
                private DataColumn columnBkColor;
                private DataColumn columnBlink;
                private DataColumn columnBMPFile;
                private DataColumn columnSoundFile;
                private DataColumn columnHTMLFile;
                private DataColumn columnAVIFile;
                private DataColumn columnLocationType;
                private DataColumn columnStartingAddressOffset;
                private DataColumn columnBitField;
                private DataColumn columnBitNumber;
                private DataColumn columnBitCount;
                private DataColumn columnModbusType;
                private DataColumn columnDataLength;
                private DataColumn columnGenerateAlarms;
                private DataColumn columnMessagePrefix;
                private DataColumn columnDigitalAlarmDefinition;
                private DataColumn columnLimitAlarmDefinition;

                [System.Diagnostics.DebuggerNonUserCode()]
                public Template2DataItemsRootDataTable()
                {
                    this.TableName = "Template2DataItemsRoot";
                    this.BeginInit();
                    this.InitClass();
                    this.EndInit();
                }

                [System.Diagnostics.DebuggerNonUserCode()]
                internal Template2DataItemsRootDataTable(System.Data.DataTable table)
                {
                    this.TableName = table.TableName;
                    if ((table.CaseSensitive != table.DataSet.CaseSensitive))
                    {
                        this.CaseSensitive = table.CaseSensitive;
                    }
                    // Locales are compared by their string names rather than by reference.
                    if ((table.Locale.ToString() != table.DataSet.Locale.ToString()))
                    {
                        this.Locale = table.Locale;
                    }
                    if ((table.Namespace != table.DataSet.Namespace))
                    {
                        this.Namespace = table.Namespace;
                    }
                    this.Prefix = table.Prefix;
                    this.MinimumCapacity = table.MinimumCapacity;
                }

                [System.Diagnostics.DebuggerNonUserCode()]
                protected Template2DataItemsRootDataTable(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : 
                        base(info, context)
                {
                    this.InitVars();
                }

                [System.Diagnostics.DebuggerNonUserCode()]
                public DataColumn IDColumn
                {
                    get
                    {
                        return this.columnID;
                    }
                }

                [System.Diagnostics.DebuggerNonUserCode()]
                public DataColumn ParentIDColumn
                {
                    get
                    {
                        return this.columnParentID;
                    }
                }

                [System.Diagnostics.DebuggerNonUserCode()]
                public DataColumn NameColumn
                {
                    get
                    {
                        return this.columnName;
                    }
                }

                [System.Diagnostics.DebuggerNonUserCode()]
                public DataColumn SequenceColumn
                {
                    get
                    {
                        return this.columnSequence;
                    }
                }

                [System.Diagnostics.DebuggerNonUserCode()]
                public DataColumn MonitorColumn
                {
                    get
                    {
                        return this.columnMonitor;
                    }
                }

                [System.Diagnostics.DebuggerNonUserCode()]
                public DataColumn SimulateColumn
                {
                    get
                    {
                        return this.columnSimulate;
                    }
                }

                [System.Diagnostics.DebuggerNonUserCode()]
                public DataColumn SimulationSignalColumn
                {
                    get
                    {
                        return this.columnSimulationSignal;
                    }
                }

                [System.Diagnostics.DebuggerNonUserCode()]
                public DataColumn VectorColumn
                {
                    get
                    {
                        return this.columnVector;
                    }
                }

                [System.Diagnostics.DebuggerNonUserCode()]
                public DataColumn VectorLowerBoundColumn
                {
                    get
                    {
                        return this.columnVectorLowerBound;
                    }
                }

                [System.Diagnostics.DebuggerNonUserCode()]
                public DataColumn VectorNumElementsColumn
                {
                    get
                    {
                        return this.columnVectorNumElements;
                    }
                }

                [System.Diagnostics.DebuggerNonUserCode()]
                public DataColumn ManualColumn
                {
                    get
                    {
                        return this.columnManual;
                    }
                }

                [System.Diagnostics.DebuggerNonUserCode()]
                public DataColumn ManualValueColumn
                {
                    get
                    {
                        return this.columnManualValue;
                    }
                }

                [System.Diagnostics.DebuggerNonUserCode()]
                public DataColumn UseConversionColumn
                {
                    get
                    {
                        return this.columnUseConversion;
                    }
                }

                [System.Diagnostics.DebuggerNonUserCode()]
                public DataColumn ConversionColumn
                {
                    get
                    {
                        return this.columnConversion;
                    }
                }

                [System.Diagnostics.DebuggerNonUserCode()]
                public DataColumn EUUnitsColumn
                {
                    get
                    {
                        return this.columnEUUnits;
                    }
                }

                [System.Diagnostics.DebuggerNonUserCode()]
                public DataColumn DescriptionColumn
                {
                    get
                    {
                        return this.columnDescription;
                    }
                }

                [System.Diagnostics.DebuggerNonUserCode()]
                public DataColumn CloseLabelColumn
                {
                    get
                    {
                        return this.columnCloseLabel;
                    }
                }

                [System.Diagnostics.DebuggerNonUserCode()]
                public DataColumn OpenLabelColumn
                {
                    get
                    {
                        return this.columnOpenLabel;
                    }
                }

                [System.Diagnostics.DebuggerNonUserCode()]
                public DataColumn DefDisplayColumn
                {
                    get
                    {
                        return this.columnDefDisplay;
                    }
                }

                [System.Diagnostics.DebuggerNonUserCode()]
                public DataColumn FgColorColumn
                {
                    get
                    {
                        return this.columnFgColor;
                    }
                }

                [System.Diagnostics.DebuggerNonUserCode()]
                public DataColumn BkColorColumn
                {
                    get
                    {
                        return this.columnBkColor;
                    }
                }

                [System.Diagnostics.DebuggerNonUserCode()]
                public DataColumn BlinkColumn
                {
                    get
                    {
                        return this.columnBlink;
                    }
                }

                [System.Diagnostics.DebuggerNonUserCode()]
                public DataColumn BMPFileColumn
                {
                    get
                    {
                        return this.columnBMPFile;
                    }
                }

                [System.Diagnostics.DebuggerNonUserCode()]
                public DataColumn SoundFileColumn
                {
                    get
                    {
                        return this.columnSoundFile;
                    }
                }

                [System.Diagnostics.DebuggerNonUserCode()]
                public DataColumn HTMLFileColumn
                {
                    get
                    {
                        return this.columnHTMLFile;
                    }
                }

                [System.Diagnostics.DebuggerNonUserCode()]
                public DataColumn AVIFileColumn
                {
                    get
                    {
                        return this.columnAVIFile;
                    }
                }

                [System.Diagnostics.DebuggerNonUserCode()]
                public DataColumn LocationTypeColumn
                {
                    get
                    {
                        return this.columnLocationType;
                    }
                }

                [System.Diagnostics.DebuggerNonUserCode()]
                public DataColumn StartingAddressOffsetColumn
                {
                    get
                    {
                        return this.columnStartingAddressOffset;
                    }
                }

                [System.Diagnostics.DebuggerNonUserCode()]
                public DataColumn BitFieldColumn
                {
                    get
                    {
                        return this.columnBitField;
                    }
                }

                [System.Diagnostics.DebuggerNonUserCode()]
                public DataColumn BitNumberColumn
                {
                    get
                    {
                        return this.columnBitNumber;
                    }
                }

                [System.Diagnostics.DebuggerNonUserCode()]
                public DataColumn BitCountColumn
                {
                    get
                    {
                        return this.columnBitCount;
                    }
                }

                [System.Diagnostics.DebuggerNonUserCode()]
                public DataColumn ModbusTypeColumn
                {
                    get
                    {
                        return this.columnModbusType;
                    }
                }

                [System.Diagnostics.DebuggerNonUserCode()]
                public DataColumn DataLengthColumn
                {
                    get
                    {
                        return this.columnDataLength;
                    }
                }

                [System.Diagnostics.DebuggerNonUserCode()]
                public DataColumn GenerateAlarmsColumn
                {
                    get
                    {
                        return this.columnGenerateAlarms;
                    }
                }

                [System.Diagnostics.DebuggerNonUserCode()]
                public DataColumn MessagePrefixColumn
                {
                    get
                    {
                        return this.columnMessagePrefix;
                    }
                }

                [System.Diagnostics.DebuggerNonUserCode()]
                public DataColumn DigitalAlarmDefinitionColumn
                {
                    get
                    {
                        return this.columnDigitalAlarmDefinition;
                    }
                }

                [System.Diagnostics.DebuggerNonUserCode()]
                public DataColumn LimitAlarmDefinitionColumn
                {
                    get
                    {
                        return this.columnLimitAlarmDefinition;
                    }
                }

                [System.Diagnostics.DebuggerNonUserCode()]
                [Browsable(false)]
                public int Count
                {
                    get
                    {
                        return this.Rows.Count;
                    }
                }

                [System.Diagnostics.DebuggerNonUserCode()]
                public Template2DataItemsRootRow this[int index]
                {
                    get
                    {
                        return ((Template2DataItemsRootRow)(this.Rows[index]));
                    }
                }

                public event Template2DataItemsRootRowChangeEventHandler Template2DataItemsRootRowChanging;

                public event Template2DataItemsRootRowChangeEventHandler Template2DataItemsRootRowChanged;

                public event Template2DataItemsRootRowChangeEventHandler Template2DataItemsRootRowDeleting;

                public event Template2DataItemsRootRowChangeEventHandler Template2DataItemsRootRowDeleted;

                [System.Diagnostics.DebuggerNonUserCode()]
                public void AddTemplate2DataItemsRootRow(Template2DataItemsRootRow row)
                {
                    this.Rows.Add(row);
                }
            }
        
        // Template2DataItemsRootRow: the piece of DataSetTCP in DataSetTCP.10.Designer.cs, which has the same columns.
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class Template2DataItemsRootRow : global::System.Data.DataRow {
            
            private global::Advantech.CompOPC.DataSetOPC.Template2DataItemsRootDataTable tableTemplate2DataItemsRoot;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal Template2DataItemsRootRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableTemplate2DataItemsRoot = ((global::Advantech.CompOPC.DataSetOPC.Template2DataItemsRootDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ID {
                get {
                    return ((int)(this[this.tableTemplate2DataItemsRoot.IDColumn]));
                }
                set {
                    this[this.tableTemplate2DataItemsRoot.IDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ParentID {
                get {
                    try {
                        return ((int)(this[this.tableTemplate2DataItemsRoot.ParentIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ParentID\' in table \'Template2DataItemsRoot\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTemplate2DataItemsRoot.ParentIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Name {
                get {
                    try {
                        return ((string)(this[this.tableTemplate2DataItemsRoot.NameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Name\' in table \'Template2DataItemsRoot\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTemplate2DataItemsRoot.NameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Sequence {
                get {
                    try {
                        return ((int)(this[this.tableTemplate2DataItemsRoot.SequenceColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Sequence\' in table \'Template2DataItemsRoot\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTemplate2DataItemsRoot.SequenceColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Monitor {
                get {
                    try {
                        return ((bool)(this[this.tableTemplate2DataItemsRoot.MonitorColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Monitor\' in table \'Template2DataItemsRoot\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTemplate2DataItemsRoot.MonitorColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Simulate {
                get {
                    try {
                        return ((bool)(this[this.tableTemplate2DataItemsRoot.SimulateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Simulate\' in table \'Template2DataItemsRoot\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTemplate2DataItemsRoot.SimulateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int SimulationSignal {
                get {
                    try {
                        return ((int)(this[this.tableTemplate2DataItemsRoot.SimulationSignalColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SimulationSignal\' in table \'Template2DataItemsRoot\' is DB" +
                                "Null.", e);
                    }
                }
                set {
                    this[this.tableTemplate2DataItemsRoot.SimulationSignalColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Vector {
                get {
                    try {
                        return ((bool)(this[this.tableTemplate2DataItemsRoot.VectorColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Vector\' in table \'Template2DataItemsRoot\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTemplate2DataItemsRoot.VectorColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int VectorLowerBound {
                get {
                    try {
                        return ((int)(this[this.tableTemplate2DataItemsRoot.VectorLowerBoundColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'VectorLowerBound\' in table \'Template2DataItemsRoot\' is DB" +
                                "Null.", e);
                    }
                }
                set {
                    this[this.tableTemplate2DataItemsRoot.VectorLowerBoundColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int VectorNumElements {
                get {
                    try {
                        return ((int)(this[this.tableTemplate2DataItemsRoot.VectorNumElementsColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'VectorNumElements\' in table \'Template2DataItemsRoot\' is DB" +
                                "Null.", e);
                    }
                }
                set {
                    this[this.tableTemplate2DataItemsRoot.VectorNumElementsColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Manual {
                get {
                    try {
                        return ((bool)(this[this.tableTemplate2DataItemsRoot.ManualColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Manual\' in table \'Template2DataItemsRoot\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTemplate2DataItemsRoot.ManualColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ManualValue {
                get {
                    try {
                        return ((string)(this[this.tableTemplate2DataItemsRoot.ManualValueColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ManualValue\' in table \'Template2DataItemsRoot\' is DBNull." +
                                "", e);
                    }
                }
                set {
                    this[this.tableTemplate2DataItemsRoot.ManualValueColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool UseConversion {
                get {
                    try {
                        return ((bool)(this[this.tableTemplate2DataItemsRoot.UseConversionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'UseConversion\' in table \'Template2DataItemsRoot\' is DB" +
                                "Null.", e);
                    }
                }
                set {
                    this[this.tableTemplate2DataItemsRoot.UseConversionColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Conversion {
                get {
                    try {
                        return ((int)(this[this.tableTemplate2DataItemsRoot.ConversionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Conversion\' in table \'Template2DataItemsRoot\' is DBNull" +
                                ".", e);
                    }
                }
                set {
                    this[this.tableTemplate2DataItemsRoot.ConversionColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string EUUnits {
                get {
                    try {
                        return ((string)(this[this.tableTemplate2DataItemsRoot.EUUnitsColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'EUUnits\' in table \'Template2DataItemsRoot\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTemplate2DataItemsRoot.EUUnitsColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Description {
                get {
                    try {
                        return ((string)(this[this.tableTemplate2DataItemsRoot.DescriptionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Description\' in table \'Template2DataItemsRoot\' is DBNull" +
                                ".", e);
                    }
                }
                set {
                    this[this.tableTemplate2DataItemsRoot.DescriptionColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CloseLabel {
                get {
                    try {
                        return ((string)(this[this.tableTemplate2DataItemsRoot.CloseLabelColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CloseLabel\' in table \'Template2DataItemsRoot\' is DBNull" +
                                ".", e);
                    }
                }
                set {
                    this[this.tableTemplate2DataItemsRoot.CloseLabelColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string OpenLabel {
                get {
                    try {
                        return ((string)(this[this.tableTemplate2DataItemsRoot.OpenLabelColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'OpenLabel\' in table \'Template2DataItemsRoot\' is DBNull." +
                                "", e);
                    }
                }
                set {
                    this[this.tableTemplate2DataItemsRoot.OpenLabelColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DefDisplay {
                get {
                    try {
                        return ((string)(this[this.tableTemplate2DataItemsRoot.DefDisplayColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DefDisplay\' in table \'Template2DataItemsRoot\' is DBNull" +
                                ".", e);
                    }
                }
                set {
                    this[this.tableTemplate2DataItemsRoot.DefDisplayColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int FgColor {
                get {
                    try {
                        return ((int)(this[this.tableTemplate2DataItemsRoot.FgColorColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'FgColor\' in table \'Template2DataItemsRoot\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTemplate2DataItemsRoot.FgColorColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int BkColor {
                get {
                    try {
                        return ((int)(this[this.tableTemplate2DataItemsRoot.BkColorColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'BkColor\' in table \'Template2DataItemsRoot\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTemplate2DataItemsRoot.BkColorColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Blink {
                get {
                    try {
                        return ((bool)(this[this.tableTemplate2DataItemsRoot.BlinkColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Blink\' in table \'Template2DataItemsRoot\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTemplate2DataItemsRoot.BlinkColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string BMPFile {
                get {
                    try {
                        return ((string)(this[this.tableTemplate2DataItemsRoot.BMPFileColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'BMPFile\' in table \'Template2DataItemsRoot\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTemplate2DataItemsRoot.BMPFileColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SoundFile {
                get {
                    try {
                        return ((string)(this[this.tableTemplate2DataItemsRoot.SoundFileColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SoundFile\' in table \'Template2DataItemsRoot\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTemplate2DataItemsRoot.SoundFileColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string HTMLFile {
                get {
                    try {
                        return ((string)(this[this.tableTemplate2DataItemsRoot.HTMLFileColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'HTMLFile\' in table \'Template2DataItemsRoot\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTemplate2DataItemsRoot.HTMLFileColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string AVIFile {
                get {
                    try {
                        return ((string)(this[this.tableTemplate2DataItemsRoot.AVIFileColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'AVIFile\' in table \'Template2DataItemsRoot\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTemplate2DataItemsRoot.AVIFileColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int LocationType {
                get {
                    try {
                        return ((int)(this[this.tableTemplate2DataItemsRoot.LocationTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LocationType\' in table \'Template2DataItemsRoot\' is DBNu" +
                                "ll.", e);
                    }
                }
                set {
                    this[this.tableTemplate2DataItemsRoot.LocationTypeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int StartingAddressOffset {
                get {
                    try {
                        return ((int)(this[this.tableTemplate2DataItemsRoot.StartingAddressOffsetColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'StartingAddressOffset\' in table \'Template2DataItemsRoot" +
                                "\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTemplate2DataItemsRoot.StartingAddressOffsetColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool BitField {
                get {
                    try {
                        return ((bool)(this[this.tableTemplate2DataItemsRoot.BitFieldColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'BitField\' in table \'Template2DataItemsRoot\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTemplate2DataItemsRoot.BitFieldColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int BitNumber {
                get {
                    try {
                        return ((int)(this[this.tableTemplate2DataItemsRoot.BitNumberColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'BitNumber\' in table \'Template2DataItemsRoot\' is DBNull." +
                                "", e);
                    }
                }
                set {
                    this[this.tableTemplate2DataItemsRoot.BitNumberColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int BitCount {
                get {
                    try {
                        return ((int)(this[this.tableTemplate2DataItemsRoot.BitCountColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'BitCount\' in table \'Template2DataItemsRoot\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTemplate2DataItemsRoot.BitCountColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ModbusType {
                get {
                    try {
                        return ((int)(this[this.tableTemplate2DataItemsRoot.ModbusTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ModbusType\' in table \'Template2DataItemsRoot\' is DBNull" +
                                ".", e);
                    }
                }
                set {
                    this[this.tableTemplate2DataItemsRoot.ModbusTypeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int DataLength {
                get {
                    try {
                        return ((int)(this[this.tableTemplate2DataItemsRoot.DataLengthColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DataLength\' in table \'Template2DataItemsRoot\' is DBNul" +
                                "l.", e);
                    }
                }
                set {
                    this[this.tableTemplate2DataItemsRoot.DataLengthColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool GenerateAlarms {
                get {
                    try {
                        return ((bool)(this[this.tableTemplate2DataItemsRoot.GenerateAlarmsColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'GenerateAlarms\' in table \'Template2DataItemsRoot\' is DB" +
                                "Null.", e);
                    }
                }
                set {
                    this[this.tableTemplate2DataItemsRoot.GenerateAlarmsColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string MessagePrefix {
                get {
                    try {
                        return ((string)(this[this.tableTemplate2DataItemsRoot.MessagePrefixColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'MessagePrefix\' in table \'Template2DataItemsRoot\' is DB" +
                                "Null.", e);
                    }
                }
                set {
                    this[this.tableTemplate2DataItemsRoot.MessagePrefixColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int DigitalAlarmDefinition {
                get {
                    try {
                        return ((int)(this[this.tableTemplate2DataItemsRoot.DigitalAlarmDefinitionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DigitalAlarmDefinition\' in table \'Template2DataItemsRoot" +
                                "\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTemplate2DataItemsRoot.DigitalAlarmDefinitionColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int LimitAlarmDefinition {
                get {
                    try {
                        return ((int)(this[this.tableTemplate2DataItemsRoot.LimitAlarmDefinitionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LimitAlarmDefinition\' in table \'Template2DataItemsRoot" +
                                "\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTemplate2DataItemsRoot.LimitAlarmDefinitionColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public Template2FoldersRootRow Template2FoldersRootRow {
                get {
                    return ((Template2FoldersRootRow)(this.GetParentRow(this.Table.ParentRelations["Template2FoldersRootTemplate2DataItemsRoot"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["Template2FoldersRootTemplate2DataItemsRoot"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsParentIDNull() {
                return this.IsNull(this.tableTemplate2DataItemsRoot.ParentIDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetParentIDNull() {
                this[this.tableTemplate2DataItemsRoot.ParentIDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsNameNull() {
                return this.IsNull(this.tableTemplate2DataItemsRoot.NameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetNameNull() {
                this[this.tableTemplate2DataItemsRoot.NameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSequenceNull() {
                return this.IsNull(this.tableTemplate2DataItemsRoot.SequenceColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSequenceNull() {
                this[this.tableTemplate2DataItemsRoot.SequenceColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMonitorNull() {
                return this.IsNull(this.tableTemplate2DataItemsRoot.MonitorColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMonitorNull() {
                this[this.tableTemplate2DataItemsRoot.MonitorColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSimulateNull() {
                return this.IsNull(this.tableTemplate2DataItemsRoot.SimulateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSimulateNull() {
                this[this.tableTemplate2DataItemsRoot.SimulateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSimulationSignalNull() {
                return this.IsNull(this.tableTemplate2DataItemsRoot.SimulationSignalColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSimulationSignalNull() {
                this[this.tableTemplate2DataItemsRoot.SimulationSignalColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsVectorNull() {
                return this.IsNull(this.tableTemplate2DataItemsRoot.VectorColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetVectorNull() {
                this[this.tableTemplate2DataItemsRoot.VectorColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsVectorLowerBoundNull() {
                return this.IsNull(this.tableTemplate2DataItemsRoot.VectorLowerBoundColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetVectorLowerBoundNull() {
                this[this.tableTemplate2DataItemsRoot.VectorLowerBoundColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsVectorNumElementsNull() {
                return this.IsNull(this.tableTemplate2DataItemsRoot.VectorNumElementsColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetVectorNumElementsNull() {
                this[this.tableTemplate2DataItemsRoot.VectorNumElementsColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsManualNull() {
                return this.IsNull(this.tableTemplate2DataItemsRoot.ManualColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetManualNull() {
                this[this.tableTemplate2DataItemsRoot.ManualColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsManualValueNull() {
                return this.IsNull(this.tableTemplate2DataItemsRoot.ManualValueColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetManualValueNull() {
                this[this.tableTemplate2DataItemsRoot.ManualValueColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUseConversionNull() {
                return this.IsNull(this.tableTemplate2DataItemsRoot.UseConversionColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUseConversionNull() {
                this[this.tableTemplate2DataItemsRoot.UseConversionColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsConversionNull() {
                return this.IsNull(this.tableTemplate2DataItemsRoot.ConversionColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetConversionNull() {
                this[this.tableTemplate2DataItemsRoot.ConversionColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEUUnitsNull() {
                return this.IsNull(this.tableTemplate2DataItemsRoot.EUUnitsColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetEUUnitsNull() {
                this[this.tableTemplate2DataItemsRoot.EUUnitsColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDescriptionNull() {
                return this.IsNull(this.tableTemplate2DataItemsRoot.DescriptionColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDescriptionNull() {
                this[this.tableTemplate2DataItemsRoot.DescriptionColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCloseLabelNull() {
                return this.IsNull(this.tableTemplate2DataItemsRoot.CloseLabelColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCloseLabelNull() {
                this[this.tableTemplate2DataItemsRoot.CloseLabelColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsOpenLabelNull() {
                return this.IsNull(this.tableTemplate2DataItemsRoot.OpenLabelColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetOpenLabelNull() {
                this[this.tableTemplate2DataItemsRoot.OpenLabelColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefDisplayNull() {
                return this.IsNull(this.tableTemplate2DataItemsRoot.DefDisplayColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefDisplayNull() {
                this[this.tableTemplate2DataItemsRoot.DefDisplayColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFgColorNull() {
                return this.IsNull(this.tableTemplate2DataItemsRoot.FgColorColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFgColorNull() {
                this[this.tableTemplate2DataItemsRoot.FgColorColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBkColorNull() {
                return this.IsNull(this.tableTemplate2DataItemsRoot.BkColorColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBkColorNull() {
                this[this.tableTemplate2DataItemsRoot.BkColorColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBlinkNull() {
                return this.IsNull(this.tableTemplate2DataItemsRoot.BlinkColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBlinkNull() {
                this[this.tableTemplate2DataItemsRoot.BlinkColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBMPFileNull() {
                return this.IsNull(this.tableTemplate2DataItemsRoot.BMPFileColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBMPFileNull() {
                this[this.tableTemplate2DataItemsRoot.BMPFileColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSoundFileNull() {
                return this.IsNull(this.tableTemplate2DataItemsRoot.SoundFileColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSoundFileNull() {
                this[this.tableTemplate2DataItemsRoot.SoundFileColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsHTMLFileNull() {
                return this.IsNull(this.tableTemplate2DataItemsRoot.HTMLFileColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetHTMLFileNull() {
                this[this.tableTemplate2DataItemsRoot.HTMLFileColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAVIFileNull() {
                return this.IsNull(this.tableTemplate2DataItemsRoot.AVIFileColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAVIFileNull() {
                this[this.tableTemplate2DataItemsRoot.AVIFileColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLocationTypeNull() {
                return this.IsNull(this.tableTemplate2DataItemsRoot.LocationTypeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLocationTypeNull() {
                this[this.tableTemplate2DataItemsRoot.LocationTypeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsStartingAddressOffsetNull() {
                return this.IsNull(this.tableTemplate2DataItemsRoot.StartingAddressOffsetColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetStartingAddressOffsetNull() {
                this[this.tableTemplate2DataItemsRoot.StartingAddressOffsetColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBitFieldNull() {
                return this.IsNull(this.tableTemplate2DataItemsRoot.BitFieldColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBitFieldNull() {
                this[this.tableTemplate2DataItemsRoot.BitFieldColumn] = global::System.Convert.DBNull;
            }
        }
        
        private AddressSpaceRootDataTable tableAddressSpaceRoot;
        private AlarmDefinitionsRootDataTable tableAlarmDefinitionsRoot;
        private ConversionsDataTable tableConversions;
        private ConversionsRootDataTable tableConversionsRoot;
        private DataItemsDataTable tableDataItems;
        private DataItemsRootDataTable tableDataItemsRoot;
        private DBVersionsDataTable tableDBVersions;
        private DeletedObjectsDataTable tableDeletedObjects;
        private DeviceParametersDataTable tableDeviceParameters;
        private DeviceParametersRootDataTable tableDeviceParametersRoot;
        private DevicesDataTable tableDevices;
        private DigitalAlarmDefinitionsDataTable tableDigitalAlarmDefinitions;
        private FoldersDataTable tableFolders;
        private IDSequencesDataTable tableIDSequences;
        private IntrinsicConversionsDataTable tableIntrinsicConversions;
        private LimitAlarmDefinitionsDataTable tableLimitAlarmDefinitions;
        private PortsDataTable tablePorts;
        private SimulationSignalsDataTable tableSimulationSignals;
        private SimulationSignalsRootDataTable tableSimulationSignalsRoot;
        private TableIDsDataTable tableTableIDs;
        private Template1DataItemsDataTable tableTemplate1DataItems;
        private Template1DataItemsRootDataTable tableTemplate1DataItemsRoot;
        private Template1FoldersDataTable tableTemplate1Folders;
        private Template1FoldersRootDataTable tableTemplate1FoldersRoot;
        private Template2DataItemsDataTable tableTemplate2DataItems;
        private Template2DataItemsRootDataTable tableTemplate2DataItemsRoot;
        private Template2FoldersDataTable tableTemplate2Folders;
        private Template2FoldersRootDataTable tableTemplate2FoldersRoot;
        private TemplatesRootDataTable tableTemplatesRoot;
        private global::System.Data.DataRelation relationConversionsRootConversions;
        private global::System.Data.DataRelation relationConversionsDeviceDataItems;
        private global::System.Data.DataRelation relationDigitalAlarmDefinitionsDataItems1;
        private global::System.Data.DataRelation relationFoldersDataItems;
        private global::System.Data.DataRelation relationLimitAlarmDefinitionsDataItems1;
        private global::System.Data.DataRelation relationSimulationSignalsDataItems1;
        private global::System.Data.DataRelation relationConversionsDataItems2;
        private global::System.Data.DataRelation relationDevicesDataItemsRoot;
        private global::System.Data.DataRelation relationDigitalAlarmDefinitionsDataItems2;
        private global::System.Data.DataRelation relationLimitAlarmDefinitionsDataItems2;
        private global::System.Data.DataRelation relationSimulationSignalsDataItems2;
        private global::System.Data.DataRelation relationDeviceParametersRootDeviceParameters;
        private global::System.Data.DataRelation relationDeviceParametersDevices;
        private global::System.Data.DataRelation relationTemplate1FoldersRootDevices;
        private global::System.Data.DataRelation relationTemplate2FoldersRootDevices;
        private global::System.Data.DataRelation relationAlarmDefinitionsRootDigitalAlarmDefinitions;
        private global::System.Data.DataRelation relationDevicesFolders1;
        private global::System.Data.DataRelation relationFoldersFolders;
        private global::System.Data.DataRelation relationTemplate1FoldersRootFolders;
        private global::System.Data.DataRelation relationTemplate2FoldersRootFolders;
        private global::System.Data.DataRelation relationConversionsIntrinsicConversions;
        private global::System.Data.DataRelation relationAlarmDefinitionsRootLimitAlarmDefinitions;
        private global::System.Data.DataRelation relationAddressSpaceRootPorts;
        private global::System.Data.DataRelation relationSimulationSignalsRootSimulationSignals;
        private global::System.Data.DataRelation relationTemplate1FoldersTemplate1DataItems;
        private global::System.Data.DataRelation relationTemplate1FoldersRootTemplate1DataItemsRoot;
        private global::System.Data.DataRelation relationTemplate1FoldersRootTemplate1Folders;
        private global::System.Data.DataRelation relationTemplate1FoldersTemplate1Folders;
        private global::System.Data.DataRelation relationTemplatesRootTemplate1FoldersRoot;
        private global::System.Data.DataRelation relationTemplate2FoldersTemplate2DataItems;
        private global::System.Data.DataRelation relationTemplate2FoldersRootTemplate2DataItemsRoot;
        private global::System.Data.DataRelation relationTemplate2FoldersRootTemplate2Folders;
        private global::System.Data.DataRelation relationTemplate2FoldersTemplate2Folders;
        private global::System.Data.DataRelation relationTemplatesRootTemplate2FoldersRoot;
        private global::System.Data.DataRelation relationPortsDevices;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public DataSetOPC() {
            this.BeginInit();
            this.InitClass();
            global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            base.Tables.CollectionChanged += schemaChangedHandler;
            base.Relations.CollectionChanged += schemaChangedHandler;
            this.EndInit();
        }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public AddressSpaceRootDataTable AddressSpaceRoot {
            get {
                return this.tableAddressSpaceRoot;
            }
        }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public AlarmDefinitionsRootDataTable AlarmDefinitionsRoot {
            get {
                return this.tableAlarmDefinitionsRoot;
            }
        }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ConversionsDataTable Conversions {
            get {
                return this.tableConversions;
            }
        }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ConversionsRootDataTable ConversionsRoot {
            get {
                return this.tableConversionsRoot;
            }
        }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public DataItemsDataTable DataItems {
            get {
                return this.tableDataItems;
            }
        }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public DataItemsRootDataTable DataItemsRoot {
            get {
                return this.tableDataItemsRoot;
            }
        }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public DBVersionsDataTable DBVersions {
            get {
                return this.tableDBVersions;
            }
        }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public DeletedObjectsDataTable DeletedObjects {
            get {
                return this.tableDeletedObjects;
            }
        }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public DeviceParametersDataTable DeviceParameters {
            get {
                return this.tableDeviceParameters;
            }
        }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public DeviceParametersRootDataTable DeviceParametersRoot {
            get {
                return this.tableDeviceParametersRoot;
            }
        }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public DevicesDataTable Devices {
            get {
                return this.tableDevices;
            }
        }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public DigitalAlarmDefinitionsDataTable DigitalAlarmDefinitions {
            get {
                return this.tableDigitalAlarmDefinitions;
            }
        }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public FoldersDataTable Folders {
            get {
                return this.tableFolders;
            }
        }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public IDSequencesDataTable IDSequences {
            get {
                return this.tableIDSequences;
            }
        }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public IntrinsicConversionsDataTable IntrinsicConversions {
            get {
                return this.tableIntrinsicConversions;
            }
        }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public LimitAlarmDefinitionsDataTable LimitAlarmDefinitions {
            get {
                return this.tableLimitAlarmDefinitions;
            }
        }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public PortsDataTable Ports {
            get {
                return this.tablePorts;
            }
        }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public SimulationSignalsDataTable SimulationSignals {
            get {
                return this.tableSimulationSignals;
            }
        }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public SimulationSignalsRootDataTable SimulationSignalsRoot {
            get {
                return this.tableSimulationSignalsRoot;
            }
        }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public TableIDsDataTable TableIDs {
            get {
                return this.tableTableIDs;
            }
        }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public Template1DataItemsDataTable Template1DataItems {
            get {
                return this.tableTemplate1DataItems;
            }
        }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public Template1DataItemsRootDataTable Template1DataItemsRoot {
            get {
                return this.tableTemplate1DataItemsRoot;
            }
        }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public Template1FoldersDataTable Template1Folders {
            get {
                return this.tableTemplate1Folders;
            }
        }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public Template1FoldersRootDataTable Template1FoldersRoot {
            get {
                return this.tableTemplate1FoldersRoot;
            }
        }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public Template2DataItemsDataTable Template2DataItems {
            get {
                return this.tableTemplate2DataItems;
            }
        }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public Template2DataItemsRootDataTable Template2DataItemsRoot {
            get {
                return this.tableTemplate2DataItemsRoot;
            }
        }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public Template2FoldersDataTable Template2Folders {
            get {
                return this.tableTemplate2Folders;
            }
        }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public Template2FoldersRootDataTable Template2FoldersRoot {
            get {
                return this.tableTemplate2FoldersRoot;
            }
        }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public TemplatesRootDataTable TemplatesRoot {
            get {
                return this.tableTemplatesRoot;
            }
        }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override global::System.Data.DataSet Clone() {
            DataSetOPC cln = ((DataSetOPC)(base.Clone()));
            cln.InitVars();
            return cln;
        }
        public delegate void AddressSpaceRootRowChangeEventHandler(object sender, AddressSpaceRootRowChangeEvent e);
        public delegate void AlarmDefinitionsRootRowChangeEventHandler(object sender, AlarmDefinitionsRootRowChangeEvent e);
        public delegate void ConversionsRowChangeEventHandler(object sender, ConversionsRowChangeEvent e);
        public delegate void ConversionsRootRowChangeEventHandler(object sender, ConversionsRootRowChangeEvent e);
        public delegate void DataItemsRowChangeEventHandler(object sender, DataItemsRowChangeEvent e);
        public delegate void DataItemsRootRowChangeEventHandler(object sender, DataItemsRootRowChangeEvent e);
        public delegate void DBVersionsRowChangeEventHandler(object sender, DBVersionsRowChangeEvent e);
        public delegate void DeletedObjectsRowChangeEventHandler(object sender, DeletedObjectsRowChangeEvent e);
        public delegate void DeviceParametersRowChangeEventHandler(object sender, DeviceParametersRowChangeEvent e);
        public delegate void DeviceParametersRootRowChangeEventHandler(object sender, DeviceParametersRootRowChangeEvent e);
        public delegate void DevicesRowChangeEventHandler(object sender, DevicesRowChangeEvent e);
        public delegate void DigitalAlarmDefinitionsRowChangeEventHandler(object sender, DigitalAlarmDefinitionsRowChangeEvent e);
        public delegate void FoldersRowChangeEventHandler(object sender, FoldersRowChangeEvent e);
        public delegate void IDSequencesRowChangeEventHandler(object sender, IDSequencesRowChangeEvent e);
        public delegate void IntrinsicConversionsRowChangeEventHandler(object sender, IntrinsicConversionsRowChangeEvent e);
        public delegate void LimitAlarmDefinitionsRowChangeEventHandler(object sender, LimitAlarmDefinitionsRowChangeEvent e);
        public delegate void PortsRowChangeEventHandler(object sender, PortsRowChangeEvent e);
        public delegate void SimulationSignalsRowChangeEventHandler(object sender, SimulationSignalsRowChangeEvent e);
        public delegate void SimulationSignalsRootRowChangeEventHandler(object sender, SimulationSignalsRootRowChangeEvent e);
        public delegate void TableIDsRowChangeEventHandler(object sender, TableIDsRowChangeEvent e);
        public delegate void Template1DataItemsRowChangeEventHandler(object sender, Template1DataItemsRowChangeEvent e);
        public delegate void Template1DataItemsRootRowChangeEventHandler(object sender, Template1DataItemsRootRowChangeEvent e);
        public delegate void Template1FoldersRowChangeEventHandler(object sender, Template1FoldersRowChangeEvent e);
        public delegate void Template1FoldersRootRowChangeEventHandler(object sender, Template1FoldersRootRowChangeEvent e);
        public delegate void Template2DataItemsRowChangeEventHandler(object sender, Template2DataItemsRowChangeEvent e);
        public delegate void Template2DataItemsRootRowChangeEventHandler(object sender, Template2DataItemsRootRowChangeEvent e);
        public delegate void Template2FoldersRowChangeEventHandler(object sender, Template2FoldersRowChangeEvent e);
        public delegate void Template2FoldersRootRowChangeEventHandler(object sender, Template2FoldersRootRowChangeEvent e);
        public delegate void TemplatesRootRowChangeEventHandler(object sender, TemplatesRootRowChangeEvent e);
        
        public partial class AddressSpaceRootDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal AddressSpaceRootDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IDColumn {
                get {
                    return this.columnID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ParentIDColumn {
                get {
                    return this.columnParentID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NameColumn {
                get {
                    return this.columnName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SequenceColumn {
                get {
                    return this.columnSequence;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public AddressSpaceRootRow this[int index] {
                get {
                    return ((AddressSpaceRootRow)(this.Rows[index]));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddAddressSpaceRootRow(AddressSpaceRootRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public AddressSpaceRootRow FindByID(int ID) {
                return ((AddressSpaceRootRow)(this.Rows.Find(new object[] {
                            ID})));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                AddressSpaceRootDataTable cln = ((AddressSpaceRootDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new AddressSpaceRootDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnID = base.Columns["ID"];
                this.columnParentID = base.Columns["ParentID"];
                this.columnName = base.Columns["Name"];
                this.columnSequence = base.Columns["Sequence"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnID = new global::System.Data.DataColumn("ID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnID);
                this.columnParentID = new global::System.Data.DataColumn("ParentID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnParentID);
                this.columnName = new global::System.Data.DataColumn("Name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnName);
                this.columnSequence = new global::System.Data.DataColumn("Sequence", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSequence);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnID}, true));
                this.columnID.AllowDBNull = false;
                this.columnID.Unique = true;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public AddressSpaceRootRow NewAddressSpaceRootRow() {
                return ((AddressSpaceRootRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new AddressSpaceRootRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(AddressSpaceRootRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.AddressSpaceRootRowChanged != null)) {
                    this.AddressSpaceRootRowChanged(this, new AddressSpaceRootRowChangeEvent(((AddressSpaceRootRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.AddressSpaceRootRowChanging != null)) {
                    this.AddressSpaceRootRowChanging(this, new AddressSpaceRootRowChangeEvent(((AddressSpaceRootRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.AddressSpaceRootRowDeleted != null)) {
                    this.AddressSpaceRootRowDeleted(this, new AddressSpaceRootRowChangeEvent(((AddressSpaceRootRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.AddressSpaceRootRowDeleting != null)) {
                    this.AddressSpaceRootRowDeleting(this, new AddressSpaceRootRowChangeEvent(((AddressSpaceRootRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveAddressSpaceRootRow(AddressSpaceRootRow row) {
                this.Rows.Remove(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                DataSetOPC ds = new DataSetOPC();
                global::System.Xml.Schema.XmlSchemaAny any1 = new global::System.Xml.Schema.XmlSchemaAny();
                any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                any1.MinOccurs = new decimal(0);
                any1.MaxOccurs = decimal.MaxValue;
                any1.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any1);
                global::System.Xml.Schema.XmlSchemaAny any2 = new global::System.Xml.Schema.XmlSchemaAny();
                any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                any2.MinOccurs = new decimal(1);
                any2.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any2);
                global::System.Xml.Schema.XmlSchemaAttribute attribute1 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute1.Name = "namespace";
                attribute1.FixedValue = ds.Namespace;
                type.Attributes.Add(attribute1);
                global::System.Xml.Schema.XmlSchemaAttribute attribute2 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute2.Name = "tableTypeName";
                attribute2.FixedValue = "AddressSpaceRootDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                xs.Add(ds.GetSchemaSerializable());
                return type;
            }
        }
        
        public partial class AddressSpaceRootRow : global::System.Data.DataRow {
            
            private AddressSpaceRootDataTable tableAddressSpaceRoot;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal AddressSpaceRootRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableAddressSpaceRoot = ((AddressSpaceRootDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ID {
                get {
                    return ((int)(this[this.tableAddressSpaceRoot.IDColumn]));
                }
                set {
                    this[this.tableAddressSpaceRoot.IDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ParentID {
                get {
                    try {
                        return ((int)(this[this.tableAddressSpaceRoot.ParentIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ParentID\' in table \'AddressSpaceRoot\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAddressSpaceRoot.ParentIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Name {
                get {
                    try {
                        return ((string)(this[this.tableAddressSpaceRoot.NameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Name\' in table \'AddressSpaceRoot\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAddressSpaceRoot.NameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Sequence {
                get {
                    try {
                        return ((int)(this[this.tableAddressSpaceRoot.SequenceColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Sequence\' in table \'AddressSpaceRoot\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAddressSpaceRoot.SequenceColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsParentIDNull() {
                return this.IsNull(this.tableAddressSpaceRoot.ParentIDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetParentIDNull() {
                this[this.tableAddressSpaceRoot.ParentIDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsNameNull() {
                return this.IsNull(this.tableAddressSpaceRoot.NameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetNameNull() {
                this[this.tableAddressSpaceRoot.NameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSequenceNull() {
                return this.IsNull(this.tableAddressSpaceRoot.SequenceColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSequenceNull() {
                this[this.tableAddressSpaceRoot.SequenceColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        public class AddressSpaceRootRowChangeEvent : global::System.EventArgs {
            
            private AddressSpaceRootRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public AddressSpaceRootRowChangeEvent(AddressSpaceRootRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public AddressSpaceRootRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        public partial class AlarmDefinitionsRootDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            private global::System.Data.DataColumn columnID;
            
            private global::System.Data.DataColumn columnParentID;
            
            private global::System.Data.DataColumn columnName;
            
            private global::System.Data.DataColumn columnSequence;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public AlarmDefinitionsRootDataTable() {
                this.TableName = "AlarmDefinitionsRoot";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal AlarmDefinitionsRootDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IDColumn {
                get {
                    return this.columnID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ParentIDColumn {
                get {
                    return this.columnParentID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NameColumn {
                get {
                    return this.columnName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SequenceColumn {
                get {
                    return this.columnSequence;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public AlarmDefinitionsRootRow this[int index] {
                get {
                    return ((AlarmDefinitionsRootRow)(this.Rows[index]));
                }
            }
            
            public event AlarmDefinitionsRootRowChangeEventHandler AlarmDefinitionsRootRowChanging;
            
            public event AlarmDefinitionsRootRowChangeEventHandler AlarmDefinitionsRootRowChanged;
            
            public event AlarmDefinitionsRootRowChangeEventHandler AlarmDefinitionsRootRowDeleting;
            
            public event AlarmDefinitionsRootRowChangeEventHandler AlarmDefinitionsRootRowDeleted;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddAlarmDefinitionsRootRow(AlarmDefinitionsRootRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public AlarmDefinitionsRootRow FindByID(int ID) {
                return ((AlarmDefinitionsRootRow)(this.Rows.Find(new object[] {
                            ID})));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                AlarmDefinitionsRootDataTable cln = ((AlarmDefinitionsRootDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new AlarmDefinitionsRootDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnID = base.Columns["ID"];
                this.columnParentID = base.Columns["ParentID"];
                this.columnName = base.Columns["Name"];
                this.columnSequence = base.Columns["Sequence"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnID = new global::System.Data.DataColumn("ID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnID);
                this.columnParentID = new global::System.Data.DataColumn("ParentID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnParentID);
                this.columnName = new global::System.Data.DataColumn("Name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnName);
                this.columnSequence = new global::System.Data.DataColumn("Sequence", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSequence);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnID}, true));
                this.columnID.AllowDBNull = false;
                this.columnID.Unique = true;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public AlarmDefinitionsRootRow NewAlarmDefinitionsRootRow() {
                return ((AlarmDefinitionsRootRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new AlarmDefinitionsRootRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(AlarmDefinitionsRootRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.AlarmDefinitionsRootRowChanged != null)) {
                    this.AlarmDefinitionsRootRowChanged(this, new AlarmDefinitionsRootRowChangeEvent(((AlarmDefinitionsRootRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.AlarmDefinitionsRootRowChanging != null)) {
                    this.AlarmDefinitionsRootRowChanging(this, new AlarmDefinitionsRootRowChangeEvent(((AlarmDefinitionsRootRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.AlarmDefinitionsRootRowDeleted != null)) {
                    this.AlarmDefinitionsRootRowDeleted(this, new AlarmDefinitionsRootRowChangeEvent(((AlarmDefinitionsRootRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.AlarmDefinitionsRootRowDeleting != null)) {
                    this.AlarmDefinitionsRootRowDeleting(this, new AlarmDefinitionsRootRowChangeEvent(((AlarmDefinitionsRootRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveAlarmDefinitionsRootRow(AlarmDefinitionsRootRow row) {
                this.Rows.Remove(row);
            }
        }
        
        public partial class AlarmDefinitionsRootRow : global::System.Data.DataRow {
            
            private AlarmDefinitionsRootDataTable tableAlarmDefinitionsRoot;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal AlarmDefinitionsRootRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableAlarmDefinitionsRoot = ((AlarmDefinitionsRootDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ID {
                get {
                    return ((int)(this[this.tableAlarmDefinitionsRoot.IDColumn]));
                }
                set {
                    this[this.tableAlarmDefinitionsRoot.IDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ParentID {
                get {
                    try {
                        return ((int)(this[this.tableAlarmDefinitionsRoot.ParentIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ParentID\' in table \'AlarmDefinitionsRoot\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAlarmDefinitionsRoot.ParentIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Name {
                get {
                    try {
                        return ((string)(this[this.tableAlarmDefinitionsRoot.NameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Name\' in table \'AlarmDefinitionsRoot\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAlarmDefinitionsRoot.NameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Sequence {
                get {
                    try {
                        return ((int)(this[this.tableAlarmDefinitionsRoot.SequenceColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Sequence\' in table \'AlarmDefinitionsRoot\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAlarmDefinitionsRoot.SequenceColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsParentIDNull() {
                return this.IsNull(this.tableAlarmDefinitionsRoot.ParentIDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetParentIDNull() {
                this[this.tableAlarmDefinitionsRoot.ParentIDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsNameNull() {
                return this.IsNull(this.tableAlarmDefinitionsRoot.NameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetNameNull() {
                this[this.tableAlarmDefinitionsRoot.NameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSequenceNull() {
                return this.IsNull(this.tableAlarmDefinitionsRoot.SequenceColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSequenceNull() {
                this[this.tableAlarmDefinitionsRoot.SequenceColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        public class AlarmDefinitionsRootRowChangeEvent : global::System.EventArgs {
            
            private AlarmDefinitionsRootRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public AlarmDefinitionsRootRowChangeEvent(AlarmDefinitionsRootRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public AlarmDefinitionsRootRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        public partial class ConversionsDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            private global::System.Data.DataColumn columnID;
            
            private global::System.Data.DataColumn columnParentID;
            
            private global::System.Data.DataColumn columnName;
            
            private global::System.Data.DataColumn columnSequence;
            
            private global::System.Data.DataColumn columnType;
            
            private global::System.Data.DataColumn columnLowEU;
            
            private global::System.Data.DataColumn columnHighEU;
            
            private global::System.Data.DataColumn columnLowIR;
            
            private global::System.Data.DataColumn columnHighIR;
            
            private global::System.Data.DataColumn columnClamping;
            
            private global::System.Data.DataColumn columnLowClamp;
            
            private global::System.Data.DataColumn columnHighClamp;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ConversionsDataTable() {
                this.TableName = "Conversions";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ConversionsDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IDColumn {
                get {
                    return this.columnID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ParentIDColumn {
                get {
                    return this.columnParentID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NameColumn {
                get {
                    return this.columnName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SequenceColumn {
                get {
                    return this.columnSequence;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TypeColumn {
                get {
                    return this.columnType;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LowEUColumn {
                get {
                    return this.columnLowEU;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn HighEUColumn {
                get {
                    return this.columnHighEU;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LowIRColumn {
                get {
                    return this.columnLowIR;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn HighIRColumn {
                get {
                    return this.columnHighIR;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ClampingColumn {
                get {
                    return this.columnClamping;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LowClampColumn {
                get {
                    return this.columnLowClamp;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn HighClampColumn {
                get {
                    return this.columnHighClamp;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ConversionsRow this[int index] {
                get {
                    return ((ConversionsRow)(this.Rows[index]));
                }
            }
            
            public event ConversionsRowChangeEventHandler ConversionsRowChanging;
            
            public event ConversionsRowChangeEventHandler ConversionsRowChanged;
            
            public event ConversionsRowChangeEventHandler ConversionsRowDeleting;
            
            public event ConversionsRowChangeEventHandler ConversionsRowDeleted;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddConversionsRow(ConversionsRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ConversionsRow FindByID(int ID) {
                return ((ConversionsRow)(this.Rows.Find(new object[] {
                            ID})));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                ConversionsDataTable cln = ((ConversionsDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new ConversionsDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnID = base.Columns["ID"];
                this.columnParentID = base.Columns["ParentID"];
                this.columnName = base.Columns["Name"];
                this.columnSequence = base.Columns["Sequence"];
                this.columnType = base.Columns["Type"];
                this.columnLowEU = base.Columns["LowEU"];
                this.columnHighEU = base.Columns["HighEU"];
                this.columnLowIR = base.Columns["LowIR"];
                this.columnHighIR = base.Columns["HighIR"];
                this.columnClamping = base.Columns["Clamping"];
                this.columnLowClamp = base.Columns["LowClamp"];
                this.columnHighClamp = base.Columns["HighClamp"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnID = new global::System.Data.DataColumn("ID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnID);
                this.columnParentID = new global::System.Data.DataColumn("ParentID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnParentID);
                this.columnName = new global::System.Data.DataColumn("Name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnName);
                this.columnSequence = new global::System.Data.DataColumn("Sequence", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSequence);
                this.columnType = new global::System.Data.DataColumn("Type", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnType);
                this.columnLowEU = new global::System.Data.DataColumn("LowEU", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLowEU);
                this.columnHighEU = new global::System.Data.DataColumn("HighEU", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHighEU);
                this.columnLowIR = new global::System.Data.DataColumn("LowIR", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLowIR);
                this.columnHighIR = new global::System.Data.DataColumn("HighIR", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHighIR);
                this.columnClamping = new global::System.Data.DataColumn("Clamping", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnClamping);
                this.columnLowClamp = new global::System.Data.DataColumn("LowClamp", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLowClamp);
                this.columnHighClamp = new global::System.Data.DataColumn("HighClamp", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHighClamp);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnID}, true));
                this.columnID.AllowDBNull = false;
                this.columnID.Unique = true;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ConversionsRow NewConversionsRow() {
                return ((ConversionsRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ConversionsRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(ConversionsRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.ConversionsRowChanged != null)) {
                    this.ConversionsRowChanged(this, new ConversionsRowChangeEvent(((ConversionsRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.ConversionsRowChanging != null)) {
                    this.ConversionsRowChanging(this, new ConversionsRowChangeEvent(((ConversionsRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.ConversionsRowDeleted != null)) {
                    this.ConversionsRowDeleted(this, new ConversionsRowChangeEvent(((ConversionsRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.ConversionsRowDeleting != null)) {
                    this.ConversionsRowDeleting(this, new ConversionsRowChangeEvent(((ConversionsRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveConversionsRow(ConversionsRow row) {
                this.Rows.Remove(row);
            }
        }
        
        public partial class ConversionsRow : global::System.Data.DataRow {
            
            private ConversionsDataTable tableConversions;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ConversionsRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableConversions = ((ConversionsDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ID {
                get {
                    return ((int)(this[this.tableConversions.IDColumn]));
                }
                set {
                    this[this.tableConversions.IDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ParentID {
                get {
                    try {
                        return ((int)(this[this.tableConversions.ParentIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ParentID\' in table \'Conversions\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableConversions.ParentIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Name {
                get {
                    try {
                        return ((string)(this[this.tableConversions.NameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Name\' in table \'Conversions\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableConversions.NameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Sequence {
                get {
                    try {
                        return ((int)(this[this.tableConversions.SequenceColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Sequence\' in table \'Conversions\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableConversions.SequenceColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Type {
                get {
                    try {
                        return ((int)(this[this.tableConversions.TypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Type\' in table \'Conversions\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableConversions.TypeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double LowEU {
                get {
                    try {
                        return ((double)(this[this.tableConversions.LowEUColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LowEU\' in table \'Conversions\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableConversions.LowEUColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double HighEU {
                get {
                    try {
                        return ((double)(this[this.tableConversions.HighEUColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'HighEU\' in table \'Conversions\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableConversions.HighEUColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double LowIR {
                get {
                    try {
                        return ((double)(this[this.tableConversions.LowIRColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LowIR\' in table \'Conversions\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableConversions.LowIRColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double HighIR {
                get {
                    try {
                        return ((double)(this[this.tableConversions.HighIRColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'HighIR\' in table \'Conversions\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableConversions.HighIRColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Clamping {
                get {
                    try {
                        return ((int)(this[this.tableConversions.ClampingColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Clamping\' in table \'Conversions\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableConversions.ClampingColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double LowClamp {
                get {
                    try {
                        return ((double)(this[this.tableConversions.LowClampColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LowClamp\' in table \'Conversions\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableConversions.LowClampColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double HighClamp {
                get {
                    try {
                        return ((double)(this[this.tableConversions.HighClampColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'HighClamp\' in table \'Conversions\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableConversions.HighClampColumn] = value;
                }
            }
        }
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        public class ConversionsRowChangeEvent : global::System.EventArgs {
            
            private ConversionsRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ConversionsRowChangeEvent(ConversionsRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ConversionsRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        public partial class ConversionsRootDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            private global::System.Data.DataColumn columnID;
            
            private global::System.Data.DataColumn columnParentID;
            
            private global::System.Data.DataColumn columnName;
            
            private global::System.Data.DataColumn columnSequence;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ConversionsRootDataTable() {
                this.TableName = "ConversionsRoot";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ConversionsRootDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IDColumn {
                get {
                    return this.columnID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ParentIDColumn {
                get {
                    return this.columnParentID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NameColumn {
                get {
                    return this.columnName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SequenceColumn {
                get {
                    return this.columnSequence;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ConversionsRootRow this[int index] {
                get {
                    return ((ConversionsRootRow)(this.Rows[index]));
                }
            }
            
            public event ConversionsRootRowChangeEventHandler ConversionsRootRowChanging;
            
            public event ConversionsRootRowChangeEventHandler ConversionsRootRowChanged;
            
            public event ConversionsRootRowChangeEventHandler ConversionsRootRowDeleting;
            
            public event ConversionsRootRowChangeEventHandler ConversionsRootRowDeleted;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddConversionsRootRow(ConversionsRootRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ConversionsRootRow FindByID(int ID) {
                return ((ConversionsRootRow)(this.Rows.Find(new object[] {
                            ID})));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                ConversionsRootDataTable cln = ((ConversionsRootDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new ConversionsRootDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnID = base.Columns["ID"];
                this.columnParentID = base.Columns["ParentID"];
                this.columnName = base.Columns["Name"];
                this.columnSequence = base.Columns["Sequence"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnID = new global::System.Data.DataColumn("ID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnID);
                this.columnParentID = new global::System.Data.DataColumn("ParentID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnParentID);
                this.columnName = new global::System.Data.DataColumn("Name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnName);
                this.columnSequence = new global::System.Data.DataColumn("Sequence", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSequence);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnID}, true));
                this.columnID.AllowDBNull = false;
                this.columnID.Unique = true;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ConversionsRootRow NewConversionsRootRow() {
                return ((ConversionsRootRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ConversionsRootRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(ConversionsRootRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.ConversionsRootRowChanged != null)) {
                    this.ConversionsRootRowChanged(this, new ConversionsRootRowChangeEvent(((ConversionsRootRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.ConversionsRootRowChanging != null)) {
                    this.ConversionsRootRowChanging(this, new ConversionsRootRowChangeEvent(((ConversionsRootRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.ConversionsRootRowDeleted != null)) {
                    this.ConversionsRootRowDeleted(this, new ConversionsRootRowChangeEvent(((ConversionsRootRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.ConversionsRootRowDeleting != null)) {
                    this.ConversionsRootRowDeleting(this, new ConversionsRootRowChangeEvent(((ConversionsRootRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveConversionsRootRow(ConversionsRootRow row) {
                this.Rows.Remove(row);
            }
        }
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        public class ConversionsRootRowChangeEvent : global::System.EventArgs {
            
            private ConversionsRootRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ConversionsRootRowChangeEvent(ConversionsRootRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ConversionsRootRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        public partial class DataItemsDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            private global::System.Data.DataColumn columnID;
            
            private global::System.Data.DataColumn columnParentID;
            
            private global::System.Data.DataColumn columnName;
            
            private global::System.Data.DataColumn columnSequence;
            
            private global::System.Data.DataColumn columnMonitor;
            
            private global::System.Data.DataColumn columnSimulate;
            
            private global::System.Data.DataColumn columnSimulationSignal;
            
            private global::System.Data.DataColumn columnVector;
            
            private global::System.Data.DataColumn columnVectorLowerBound;
            
            private global::System.Data.DataColumn columnVectorNumElements;
            
            private global::System.Data.DataColumn columnManual;
            
            private global::System.Data.DataColumn columnManualValue;
            
            private global::System.Data.DataColumn columnUseConversion;
            
            private global::System.Data.DataColumn columnConversion;
            
            private global::System.Data.DataColumn columnEUUnits;
            
            private global::System.Data.DataColumn columnDescription;
            
            private global::System.Data.DataColumn columnCloseLabel;
            
            private global::System.Data.DataColumn columnOpenLabel;
            
            private global::System.Data.DataColumn columnDefDisplay;
            
            private global::System.Data.DataColumn columnFgColor;
            
            private global::System.Data.DataColumn columnBkColor;
            
            private global::System.Data.DataColumn columnBlink;
            
            private global::System.Data.DataColumn columnBMPFile;
            
            private global::System.Data.DataColumn columnSoundFile;
            
            private global::System.Data.DataColumn columnHTMLFile;
            
            private global::System.Data.DataColumn columnAVIFile;
            
            private global::System.Data.DataColumn columnLocationType;
            
            private global::System.Data.DataColumn columnStartingAddress;
            
            private global::System.Data.DataColumn columnBitField;
            
            private global::System.Data.DataColumn columnBitNumber;
            
            private global::System.Data.DataColumn columnBitCount;
            
            private global::System.Data.DataColumn columnModbusType;
            
            private global::System.Data.DataColumn columnDataLength;
            
            private global::System.Data.DataColumn columnGenerateAlarms;
            
            private global::System.Data.DataColumn columnMessagePrefix;
            
            private global::System.Data.DataColumn columnDigitalAlarmDefinition;
            
            private global::System.Data.DataColumn columnLimitAlarmDefinition;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataItemsDataTable() {
                this.TableName = "DataItems";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DataItemsDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IDColumn {
                get {
                    return this.columnID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ParentIDColumn {
                get {
                    return this.columnParentID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NameColumn {
                get {
                    return this.columnName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SequenceColumn {
                get {
                    return this.columnSequence;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MonitorColumn {
                get {
                    return this.columnMonitor;
                }
            }
        }
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        public class DataItemsRowChangeEvent : global::System.EventArgs {
            
            private DataItemsRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataItemsRowChangeEvent(DataItemsRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataItemsRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        public partial class DataItemsRootRow : global::System.Data.DataRow {
            
            private DataItemsRootDataTable tableDataItemsRoot;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DataItemsRootRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableDataItemsRoot = ((DataItemsRootDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ID {
                get {
                    return ((int)(this[this.tableDataItemsRoot.IDColumn]));
                }
                set {
                    this[this.tableDataItemsRoot.IDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ParentID {
                get {
                    try {
                        return ((int)(this[this.tableDataItemsRoot.ParentIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ParentID\' in table \'DataItemsRoot\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDataItemsRoot.ParentIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Name {
                get {
                    try {
                        return ((string)(this[this.tableDataItemsRoot.NameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Name\' in table \'DataItemsRoot\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDataItemsRoot.NameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Sequence {
                get {
                    try {
                        return ((int)(this[this.tableDataItemsRoot.SequenceColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Sequence\' in table \'DataItemsRoot\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDataItemsRoot.SequenceColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Monitor {
                get {
                    try {
                        return ((bool)(this[this.tableDataItemsRoot.MonitorColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Monitor\' in table \'DataItemsRoot\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDataItemsRoot.MonitorColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Simulate {
                get {
                    try {
                        return ((bool)(this[this.tableDataItemsRoot.SimulateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Simulate\' in table \'DataItemsRoot\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDataItemsRoot.SimulateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int SimulationSignal {
                get {
                    try {
                        return ((int)(this[this.tableDataItemsRoot.SimulationSignalColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SimulationSignal\' in table \'DataItemsRoot\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDataItemsRoot.SimulationSignalColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Vector {
                get {
                    try {
                        return ((bool)(this[this.tableDataItemsRoot.VectorColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Vector\' in table \'DataItemsRoot\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDataItemsRoot.VectorColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int VectorLowerBound {
                get {
                    try {
                        return ((int)(this[this.tableDataItemsRoot.VectorLowerBoundColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'VectorLowerBound\' in table \'DataItemsRoot\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDataItemsRoot.VectorLowerBoundColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int VectorNumElements {
                get {
                    try {
                        return ((int)(this[this.tableDataItemsRoot.VectorNumElementsColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'VectorNumElements\' in table \'DataItemsRoot\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDataItemsRoot.VectorNumElementsColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Manual {
                get {
                    try {
                        return ((bool)(this[this.tableDataItemsRoot.ManualColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Manual\' in table \'DataItemsRoot\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDataItemsRoot.ManualColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ManualValue {
                get {
                    try {
                        return ((string)(this[this.tableDataItemsRoot.ManualValueColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ManualValue\' in table \'DataItemsRoot\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDataItemsRoot.ManualValueColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool UseConversion {
                get {
                    try {
                        return ((bool)(this[this.tableDataItemsRoot.UseConversionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'UseConversion\' in table \'DataItemsRoot\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDataItemsRoot.UseConversionColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Conversion {
                get {
                    try {
                        return ((int)(this[this.tableDataItemsRoot.ConversionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Conversion\' in table \'DataItemsRoot\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDataItemsRoot.ConversionColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string EUUnits {
                get {
                    try {
                        return ((string)(this[this.tableDataItemsRoot.EUUnitsColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'EUUnits\' in table \'DataItemsRoot\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDataItemsRoot.EUUnitsColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Description {
                get {
                    try {
                        return ((string)(this[this.tableDataItemsRoot.DescriptionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Description\' in table \'DataItemsRoot\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDataItemsRoot.DescriptionColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CloseLabel {
                get {
                    try {
                        return ((string)(this[this.tableDataItemsRoot.CloseLabelColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CloseLabel\' in table \'DataItemsRoot\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDataItemsRoot.CloseLabelColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string OpenLabel {
                get {
                    try {
                        return ((string)(this[this.tableDataItemsRoot.OpenLabelColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'OpenLabel\' in table \'DataItemsRoot\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDataItemsRoot.OpenLabelColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DefDisplay {
                get {
                    try {
                        return ((string)(this[this.tableDataItemsRoot.DefDisplayColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DefDisplay\' in table \'DataItemsRoot\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDataItemsRoot.DefDisplayColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int FgColor {
                get {
                    try {
                        return ((int)(this[this.tableDataItemsRoot.FgColorColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'FgColor\' in table \'DataItemsRoot\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDataItemsRoot.FgColorColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int BkColor {
                get {
                    try {
                        return ((int)(this[this.tableDataItemsRoot.BkColorColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'BkColor\' in table \'DataItemsRoot\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDataItemsRoot.BkColorColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Blink {
                get {
                    try {
                        return ((bool)(this[this.tableDataItemsRoot.BlinkColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Blink\' in table \'DataItemsRoot\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDataItemsRoot.BlinkColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string BMPFile {
                get {
                    try {
                        return ((string)(this[this.tableDataItemsRoot.BMPFileColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'BMPFile\' in table \'DataItemsRoot\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDataItemsRoot.BMPFileColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SoundFile {
                get {
                    try {
                        return ((string)(this[this.tableDataItemsRoot.SoundFileColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SoundFile\' in table \'DataItemsRoot\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDataItemsRoot.SoundFileColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string HTMLFile {
                get {
                    try {
                        return ((string)(this[this.tableDataItemsRoot.HTMLFileColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'HTMLFile\' in table \'DataItemsRoot\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDataItemsRoot.HTMLFileColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string AVIFile {
                get {
                    try {
                        return ((string)(this[this.tableDataItemsRoot.AVIFileColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'AVIFile\' in table \'DataItemsRoot\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDataItemsRoot.AVIFileColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int LocationType {
                get {
                    try {
                        return ((int)(this[this.tableDataItemsRoot.LocationTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LocationType\' in table \'DataItemsRoot\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDataItemsRoot.LocationTypeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int StartingAddress {
                get {
                    try {
                        return ((int)(this[this.tableDataItemsRoot.StartingAddressColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'StartingAddress\' in table \'DataItemsRoot\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDataItemsRoot.StartingAddressColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool BitField {
                get {
                    try {
                        return ((bool)(this[this.tableDataItemsRoot.BitFieldColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'BitField\' in table \'DataItemsRoot\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDataItemsRoot.BitFieldColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int BitNumber {
                get {
                    try {
                        return ((int)(this[this.tableDataItemsRoot.BitNumberColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'BitNumber\' in table \'DataItemsRoot\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDataItemsRoot.BitNumberColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int BitCount {
                get {
                    try {
                        return ((int)(this[this.tableDataItemsRoot.BitCountColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'BitCount\' in table \'DataItemsRoot\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDataItemsRoot.BitCountColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ModbusType {
                get {
                    try {
                        return ((int)(this[this.tableDataItemsRoot.ModbusTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ModbusType\' in table \'DataItemsRoot\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDataItemsRoot.ModbusTypeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int DataLength {
                get {
                    try {
                        return ((int)(this[this.tableDataItemsRoot.DataLengthColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DataLength\' in table \'DataItemsRoot\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDataItemsRoot.DataLengthColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool GenerateAlarms {
                get {
                    try {
                        return ((bool)(this[this.tableDataItemsRoot.GenerateAlarmsColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'GenerateAlarms\' in table \'DataItemsRoot\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDataItemsRoot.GenerateAlarmsColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string MessagePrefix {
                get {
                    try {
                        return ((string)(this[this.tableDataItemsRoot.MessagePrefixColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'MessagePrefix\' in table \'DataItemsRoot\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDataItemsRoot.MessagePrefixColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int DigitalAlarmDefinition {
                get {
                    try {
                        return ((int)(this[this.tableDataItemsRoot.DigitalAlarmDefinitionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DigitalAlarmDefinition\' in table \'DataItemsRoot\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDataItemsRoot.DigitalAlarmDefinitionColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int LimitAlarmDefinition {
                get {
                    try {
                        return ((int)(this[this.tableDataItemsRoot.LimitAlarmDefinitionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LimitAlarmDefinition\' in table \'DataItemsRoot\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDataItemsRoot.LimitAlarmDefinitionColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsParentIDNull() {
                return this.IsNull(this.tableDataItemsRoot.ParentIDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetParentIDNull() {
                this[this.tableDataItemsRoot.ParentIDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsNameNull() {
                return this.IsNull(this.tableDataItemsRoot.NameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetNameNull() {
                this[this.tableDataItemsRoot.NameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSequenceNull() {
                return this.IsNull(this.tableDataItemsRoot.SequenceColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSequenceNull() {
                this[this.tableDataItemsRoot.SequenceColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMonitorNull() {
                return this.IsNull(this.tableDataItemsRoot.MonitorColumn);
            }
        }
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        public class DataItemsRootRowChangeEvent : global::System.EventArgs {
            
            private DataItemsRootRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataItemsRootRowChangeEvent(DataItemsRootRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataItemsRootRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        public partial class DBVersionsDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            public event DBVersionsRowChangeEventHandler DBVersionsRowChanging;
            
            public event DBVersionsRowChangeEventHandler DBVersionsRowChanged;
            
            public event DBVersionsRowChangeEventHandler DBVersionsRowDeleting;
            
            public event DBVersionsRowChangeEventHandler DBVersionsRowDeleted;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddDBVersionsRow(DBVersionsRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                DBVersionsDataTable cln = ((DBVersionsDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new DBVersionsDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnDatabaseID = base.Columns["DatabaseID"];
                this.columnMajorVerNumber = base.Columns["MajorVerNumber"];
                this.columnMinorVerNumber = base.Columns["MinorVerNumber"];
                this.columnDescription = base.Columns["Description"];
                this.columnInfoOnly = base.Columns["InfoOnly"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnDatabaseID = new global::System.Data.DataColumn("DatabaseID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDatabaseID);
                this.columnMajorVerNumber = new global::System.Data.DataColumn("MajorVerNumber", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMajorVerNumber);
                this.columnMinorVerNumber = new global::System.Data.DataColumn("MinorVerNumber", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMinorVerNumber);
                this.columnDescription = new global::System.Data.DataColumn("Description", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDescription);
                this.columnInfoOnly = new global::System.Data.DataColumn("InfoOnly", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInfoOnly);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnDatabaseID, this.columnMajorVerNumber, this.columnMinorVerNumber}, true));
                this.columnDatabaseID.AllowDBNull = false;
                this.columnMajorVerNumber.AllowDBNull = false;
                this.columnMinorVerNumber.AllowDBNull = false;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DBVersionsRow NewDBVersionsRow() {
                return ((DBVersionsRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new DBVersionsRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(DBVersionsRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.DBVersionsRowChanged != null)) {
                    this.DBVersionsRowChanged(this, new DBVersionsRowChangeEvent(((DBVersionsRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.DBVersionsRowChanging != null)) {
                    this.DBVersionsRowChanging(this, new DBVersionsRowChangeEvent(((DBVersionsRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.DBVersionsRowDeleted != null)) {
                    this.DBVersionsRowDeleted(this, new DBVersionsRowChangeEvent(((DBVersionsRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.DBVersionsRowDeleting != null)) {
                    this.DBVersionsRowDeleting(this, new DBVersionsRowChangeEvent(((DBVersionsRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveDBVersionsRow(DBVersionsRow row) {
                this.Rows.Remove(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                DataSetOPC ds = new DataSetOPC();
                global::System.Xml.Schema.XmlSchemaAny any1 = new global::System.Xml.Schema.XmlSchemaAny();
                any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                any1.MinOccurs = new decimal(0);
                any1.MaxOccurs = decimal.MaxValue;
                any1.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any1);
                global::System.Xml.Schema.XmlSchemaAny any2 = new global::System.Xml.Schema.XmlSchemaAny();
                any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                any2.MinOccurs = new decimal(1);
                any2.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any2);
                global::System.Xml.Schema.XmlSchemaAttribute attribute1 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute1.Name = "namespace";
                attribute1.FixedValue = ds.Namespace;
                type.Attributes.Add(attribute1);
                global::System.Xml.Schema.XmlSchemaAttribute attribute2 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute2.Name = "tableTypeName";
                attribute2.FixedValue = "DBVersionsDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                xs.Add(ds.GetSchemaSerializable());
                return type;
            }
        }
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        public class DBVersionsRowChangeEvent : global::System.EventArgs {
            
            private DBVersionsRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DBVersionsRowChangeEvent(DBVersionsRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DBVersionsRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        public partial class DeletedObjectsDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            private global::System.Data.DataColumn columnSequence;
            
            private global::System.Data.DataColumn columnTimeStamp;
            
            private global::System.Data.DataColumn columnTableID;
            
            private global::System.Data.DataColumn columnID;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DeletedObjectsDataTable() {
                this.TableName = "DeletedObjects";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DeletedObjectsDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SequenceColumn {
                get {
                    return this.columnSequence;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TimeStampColumn {
                get {
                    return this.columnTimeStamp;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TableIDColumn {
                get {
                    return this.columnTableID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IDColumn {
                get {
                    return this.columnID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DeletedObjectsRow this[int index] {
                get {
                    return ((DeletedObjectsRow)(this.Rows[index]));
                }
            }
            
            public event DeletedObjectsRowChangeEventHandler DeletedObjectsRowChanging;
            
            public event DeletedObjectsRowChangeEventHandler DeletedObjectsRowChanged;
            
            public event DeletedObjectsRowChangeEventHandler DeletedObjectsRowDeleting;
            
            public event DeletedObjectsRowChangeEventHandler DeletedObjectsRowDeleted;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddDeletedObjectsRow(DeletedObjectsRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                DeletedObjectsDataTable cln = ((DeletedObjectsDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new DeletedObjectsDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnSequence = base.Columns["Sequence"];
                this.columnTimeStamp = base.Columns["TimeStamp"];
                this.columnTableID = base.Columns["TableID"];
                this.columnID = base.Columns["ID"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnSequence = new global::System.Data.DataColumn("Sequence", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSequence);
                this.columnTimeStamp = new global::System.Data.DataColumn("TimeStamp", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTimeStamp);
                this.columnTableID = new global::System.Data.DataColumn("TableID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTableID);
                this.columnID = new global::System.Data.DataColumn("ID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnID);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnSequence}, true));
                this.columnSequence.AllowDBNull = false;
                this.columnSequence.Unique = true;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DeletedObjectsRow NewDeletedObjectsRow() {
                return ((DeletedObjectsRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new DeletedObjectsRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(DeletedObjectsRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.DeletedObjectsRowChanged != null)) {
                    this.DeletedObjectsRowChanged(this, new DeletedObjectsRowChangeEvent(((DeletedObjectsRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.DeletedObjectsRowChanging != null)) {
                    this.DeletedObjectsRowChanging(this, new DeletedObjectsRowChangeEvent(((DeletedObjectsRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.DeletedObjectsRowDeleted != null)) {
                    this.DeletedObjectsRowDeleted(this, new DeletedObjectsRowChangeEvent(((DeletedObjectsRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.DeletedObjectsRowDeleting != null)) {
                    this.DeletedObjectsRowDeleting(this, new DeletedObjectsRowChangeEvent(((DeletedObjectsRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveDeletedObjectsRow(DeletedObjectsRow row) {
                this.Rows.Remove(row);
            }
        }
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        public class DeletedObjectsRowChangeEvent : global::System.EventArgs {
            
            private DeletedObjectsRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DeletedObjectsRowChangeEvent(DeletedObjectsRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DeletedObjectsRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        public partial class DeviceParametersDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            private global::System.Data.DataColumn columnID;
            
            private global::System.Data.DataColumn columnParentID;
            
            private global::System.Data.DataColumn columnName;
            
            private global::System.Data.DataColumn columnSequence;
            
            private global::System.Data.DataColumn columnReadCoilStatus_MaxCoils;
            
            private global::System.Data.DataColumn columnReadInputStatus_MaxInputs;
            
            private global::System.Data.DataColumn columnReadHoldingRegisters_MaxRegisters;
            
            private global::System.Data.DataColumn columnReadInputRegisters_MaxRegisters;
            
            private global::System.Data.DataColumn columnProgram484_Supported;
            
            private global::System.Data.DataColumn columnPoll484_Supported;
            
            private global::System.Data.DataColumn columnProgramGeneral_Supported;
            
            private global::System.Data.DataColumn columnPollGeneral_Supported;
            
            private global::System.Data.DataColumn columnForceMultipleCoils_MaxCoils;
            
            private global::System.Data.DataColumn columnLoadMultipleRegisters_MaxRegisters;
            
            private global::System.Data.DataColumn columnProgram_BufferSize;
            
            private global::System.Data.DataColumn columnExtendedMemorySize;
            
            private global::System.Data.DataColumn columnDiagnosticCode00;
            
            private global::System.Data.DataColumn columnDiagnosticCode01;
            
            private global::System.Data.DataColumn columnDiagnosticCode02;
            
            private global::System.Data.DataColumn columnDiagnosticCode03;
            
            private global::System.Data.DataColumn columnDiagnosticCode04;
            
            private global::System.Data.DataColumn columnDiagnosticCode05;
            
            private global::System.Data.DataColumn columnDiagnosticCode06;
            
            private global::System.Data.DataColumn columnDiagnosticCode07;
            
            private global::System.Data.DataColumn columnDiagnosticCode08;
            
            private global::System.Data.DataColumn columnDiagnosticCode09;
            
            private global::System.Data.DataColumn columnDiagnosticCode10;
            
            private global::System.Data.DataColumn columnDiagnosticCode11;
            
            private global::System.Data.DataColumn columnDiagnosticCode12;
            
            private global::System.Data.DataColumn columnDiagnosticCode13;
            
            private global::System.Data.DataColumn columnDiagnosticCode14;
            
            private global::System.Data.DataColumn columnDiagnosticCode15;
            
            private global::System.Data.DataColumn columnDiagnosticCode16;
            
            private global::System.Data.DataColumn columnDiagnosticCode17;
            
            private global::System.Data.DataColumn columnDiagnosticCode18;
            
            private global::System.Data.DataColumn columnDiagnosticCode19;
            
            private global::System.Data.DataColumn columnDiagnosticCode20;
            
            private global::System.Data.DataColumn columnWordSwap;
            
            private global::System.Data.DataColumn columnSwapBits;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DeviceParametersDataTable() {
                this.TableName = "DeviceParameters";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DeviceParametersDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IDColumn {
                get {
                    return this.columnID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ParentIDColumn {
                get {
                    return this.columnParentID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NameColumn {
                get {
                    return this.columnName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SequenceColumn {
                get {
                    return this.columnSequence;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ReadCoilStatus_MaxCoilsColumn {
                get {
                    return this.columnReadCoilStatus_MaxCoils;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ReadInputStatus_MaxInputsColumn {
                get {
                    return this.columnReadInputStatus_MaxInputs;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ReadHoldingRegisters_MaxRegistersColumn {
                get {
                    return this.columnReadHoldingRegisters_MaxRegisters;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ReadInputRegisters_MaxRegistersColumn {
                get {
                    return this.columnReadInputRegisters_MaxRegisters;
                }
            }
        }
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        public class DeviceParametersRowChangeEvent : global::System.EventArgs {
            
            private DeviceParametersRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DeviceParametersRowChangeEvent(DeviceParametersRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DeviceParametersRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        public partial class DeviceParametersRootDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DeviceParametersRootDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IDColumn {
                get {
                    return this.columnID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ParentIDColumn {
                get {
                    return this.columnParentID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NameColumn {
                get {
                    return this.columnName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SequenceColumn {
                get {
                    return this.columnSequence;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DeviceParametersRootRow this[int index] {
                get {
                    return ((DeviceParametersRootRow)(this.Rows[index]));
                }
            }
            
            public event DeviceParametersRootRowChangeEventHandler DeviceParametersRootRowChanging;
            
            public event DeviceParametersRootRowChangeEventHandler DeviceParametersRootRowChanged;
            
            public event DeviceParametersRootRowChangeEventHandler DeviceParametersRootRowDeleting;
            
            public event DeviceParametersRootRowChangeEventHandler DeviceParametersRootRowDeleted;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddDeviceParametersRootRow(DeviceParametersRootRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DeviceParametersRootRow FindByID(int ID) {
                return ((DeviceParametersRootRow)(this.Rows.Find(new object[] {
                            ID})));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                DeviceParametersRootDataTable cln = ((DeviceParametersRootDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new DeviceParametersRootDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnID = base.Columns["ID"];
                this.columnParentID = base.Columns["ParentID"];
                this.columnName = base.Columns["Name"];
                this.columnSequence = base.Columns["Sequence"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnID = new global::System.Data.DataColumn("ID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnID);
                this.columnParentID = new global::System.Data.DataColumn("ParentID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnParentID);
                this.columnName = new global::System.Data.DataColumn("Name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnName);
                this.columnSequence = new global::System.Data.DataColumn("Sequence", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSequence);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnID}, true));
                this.columnID.AllowDBNull = false;
                this.columnID.Unique = true;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DeviceParametersRootRow NewDeviceParametersRootRow() {
                return ((DeviceParametersRootRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new DeviceParametersRootRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(DeviceParametersRootRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.DeviceParametersRootRowChanged != null)) {
                    this.DeviceParametersRootRowChanged(this, new DeviceParametersRootRowChangeEvent(((DeviceParametersRootRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.DeviceParametersRootRowChanging != null)) {
                    this.DeviceParametersRootRowChanging(this, new DeviceParametersRootRowChangeEvent(((DeviceParametersRootRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.DeviceParametersRootRowDeleted != null)) {
                    this.DeviceParametersRootRowDeleted(this, new DeviceParametersRootRowChangeEvent(((DeviceParametersRootRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.DeviceParametersRootRowDeleting != null)) {
                    this.DeviceParametersRootRowDeleting(this, new DeviceParametersRootRowChangeEvent(((DeviceParametersRootRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveDeviceParametersRootRow(DeviceParametersRootRow row) {
                this.Rows.Remove(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                DataSetOPC ds = new DataSetOPC();
                global::System.Xml.Schema.XmlSchemaAny any1 = new global::System.Xml.Schema.XmlSchemaAny();
                any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                any1.MinOccurs = new decimal(0);
                any1.MaxOccurs = decimal.MaxValue;
                any1.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any1);
                global::System.Xml.Schema.XmlSchemaAny any2 = new global::System.Xml.Schema.XmlSchemaAny();
                any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                any2.MinOccurs = new decimal(1);
                any2.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any2);
                global::System.Xml.Schema.XmlSchemaAttribute attribute1 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute1.Name = "namespace";
                attribute1.FixedValue = ds.Namespace;
                type.Attributes.Add(attribute1);
                global::System.Xml.Schema.XmlSchemaAttribute attribute2 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute2.Name = "tableTypeName";
                attribute2.FixedValue = "DeviceParametersRootDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                xs.Add(ds.GetSchemaSerializable());
                return type;
            }
        }
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        public class DeviceParametersRootRowChangeEvent : global::System.EventArgs {
            
            private DeviceParametersRootRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DeviceParametersRootRowChangeEvent(DeviceParametersRootRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DeviceParametersRootRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        public partial class DevicesDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            private global::System.Data.DataColumn columnID;
            
            private global::System.Data.DataColumn columnParentID;
            
            private global::System.Data.DataColumn columnName;
            
            private global::System.Data.DataColumn columnSequence;
            
            private global::System.Data.DataColumn columnSimulate;
            
            private global::System.Data.DataColumn columnAddress;
            
            private global::System.Data.DataColumn columnType;
            
            private global::System.Data.DataColumn columnParameters;
            
            private global::System.Data.DataColumn columnReadTimeout;
            
            private global::System.Data.DataColumn columnWriteTimeout;
            
            private global::System.Data.DataColumn columnTimeoutsToSuspend;
            
            private global::System.Data.DataColumn columnSuspendPeriod;
            
            private global::System.Data.DataColumn columnMaxMergeBits;
            
            private global::System.Data.DataColumn columnMaxMergeWords;
            
            private global::System.Data.DataColumn columnUseTemplateSimple;
            
            private global::System.Data.DataColumn columnTemplateIDSimple;
            
            private global::System.Data.DataColumn columnUseTemplateParam;
            
            private global::System.Data.DataColumn columnTemplateIDParam;
            
            private global::System.Data.DataColumn columnStartingAddressBase;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DevicesDataTable() {
                this.TableName = "Devices";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DevicesDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IDColumn {
                get {
                    return this.columnID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ParentIDColumn {
                get {
                    return this.columnParentID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NameColumn {
                get {
                    return this.columnName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SequenceColumn {
                get {
                    return this.columnSequence;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SimulateColumn {
                get {
                    return this.columnSimulate;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AddressColumn {
                get {
                    return this.columnAddress;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TypeColumn {
                get {
                    return this.columnType;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ParametersColumn {
                get {
                    return this.columnParameters;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ReadTimeoutColumn {
                get {
                    return this.columnReadTimeout;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WriteTimeoutColumn {
                get {
                    return this.columnWriteTimeout;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TimeoutsToSuspendColumn {
                get {
                    return this.columnTimeoutsToSuspend;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SuspendPeriodColumn {
                get {
                    return this.columnSuspendPeriod;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MaxMergeBitsColumn {
                get {
                    return this.columnMaxMergeBits;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MaxMergeWordsColumn {
                get {
                    return this.columnMaxMergeWords;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UseTemplateSimpleColumn {
                get {
                    return this.columnUseTemplateSimple;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TemplateIDSimpleColumn {
                get {
                    return this.columnTemplateIDSimple;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UseTemplateParamColumn {
                get {
                    return this.columnUseTemplateParam;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TemplateIDParamColumn {
                get {
                    return this.columnTemplateIDParam;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn StartingAddressBaseColumn {
                get {
                    return this.columnStartingAddressBase;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DevicesRow this[int index] {
                get {
                    return ((DevicesRow)(this.Rows[index]));
                }
            }
            
            public event DevicesRowChangeEventHandler DevicesRowChanging;
            
            public event DevicesRowChangeEventHandler DevicesRowChanged;
            
            public event DevicesRowChangeEventHandler DevicesRowDeleting;
            
            public event DevicesRowChangeEventHandler DevicesRowDeleted;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddDevicesRow(DevicesRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DevicesRow FindByID(int ID) {
                return ((DevicesRow)(this.Rows.Find(new object[] {
                            ID})));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                DevicesDataTable cln = ((DevicesDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new DevicesDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnID = base.Columns["ID"];
                this.columnParentID = base.Columns["ParentID"];
                this.columnName = base.Columns["Name"];
                this.columnSequence = base.Columns["Sequence"];
                this.columnSimulate = base.Columns["Simulate"];
                this.columnAddress = base.Columns["Address"];
                this.columnType = base.Columns["Type"];
                this.columnParameters = base.Columns["Parameters"];
                this.columnReadTimeout = base.Columns["ReadTimeout"];
                this.columnWriteTimeout = base.Columns["WriteTimeout"];
                this.columnTimeoutsToSuspend = base.Columns["TimeoutsToSuspend"];
                this.columnSuspendPeriod = base.Columns["SuspendPeriod"];
                this.columnMaxMergeBits = base.Columns["MaxMergeBits"];
                this.columnMaxMergeWords = base.Columns["MaxMergeWords"];
                this.columnUseTemplateSimple = base.Columns["UseTemplateSimple"];
                this.columnTemplateIDSimple = base.Columns["TemplateIDSimple"];
                this.columnUseTemplateParam = base.Columns["UseTemplateParam"];
                this.columnTemplateIDParam = base.Columns["TemplateIDParam"];
                this.columnStartingAddressBase = base.Columns["StartingAddressBase"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnID = new global::System.Data.DataColumn("ID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnID);
                this.columnParentID = new global::System.Data.DataColumn("ParentID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnParentID);
                this.columnName = new global::System.Data.DataColumn("Name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnName);
                this.columnSequence = new global::System.Data.DataColumn("Sequence", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSequence);
                this.columnSimulate = new global::System.Data.DataColumn("Simulate", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSimulate);
                this.columnAddress = new global::System.Data.DataColumn("Address", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAddress);
                this.columnType = new global::System.Data.DataColumn("Type", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnType);
                this.columnParameters = new global::System.Data.DataColumn("Parameters", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnParameters);
                this.columnReadTimeout = new global::System.Data.DataColumn("ReadTimeout", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnReadTimeout);
                this.columnWriteTimeout = new global::System.Data.DataColumn("WriteTimeout", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWriteTimeout);
                this.columnTimeoutsToSuspend = new global::System.Data.DataColumn("TimeoutsToSuspend", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTimeoutsToSuspend);
                this.columnSuspendPeriod = new global::System.Data.DataColumn("SuspendPeriod", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSuspendPeriod);
                this.columnMaxMergeBits = new global::System.Data.DataColumn("MaxMergeBits", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMaxMergeBits);
                this.columnMaxMergeWords = new global::System.Data.DataColumn("MaxMergeWords", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMaxMergeWords);
                this.columnUseTemplateSimple = new global::System.Data.DataColumn("UseTemplateSimple", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUseTemplateSimple);
                this.columnTemplateIDSimple = new global::System.Data.DataColumn("TemplateIDSimple", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTemplateIDSimple);
                this.columnUseTemplateParam = new global::System.Data.DataColumn("UseTemplateParam", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUseTemplateParam);
                this.columnTemplateIDParam = new global::System.Data.DataColumn("TemplateIDParam", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTemplateIDParam);
                this.columnStartingAddressBase = new global::System.Data.DataColumn("StartingAddressBase", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnStartingAddressBase);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnID}, true));
                this.columnID.AllowDBNull = false;
                this.columnID.Unique = true;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DevicesRow NewDevicesRow() {
                return ((DevicesRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new DevicesRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(DevicesRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.DevicesRowChanged != null)) {
                    this.DevicesRowChanged(this, new DevicesRowChangeEvent(((DevicesRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.DevicesRowChanging != null)) {
                    this.DevicesRowChanging(this, new DevicesRowChangeEvent(((DevicesRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.DevicesRowDeleted != null)) {
                    this.DevicesRowDeleted(this, new DevicesRowChangeEvent(((DevicesRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.DevicesRowDeleting != null)) {
                    this.DevicesRowDeleting(this, new DevicesRowChangeEvent(((DevicesRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveDevicesRow(DevicesRow row) {
                this.Rows.Remove(row);
            }
        }
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        public class DevicesRowChangeEvent : global::System.EventArgs {
            
            private DevicesRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DevicesRowChangeEvent(DevicesRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DevicesRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        public partial class DigitalAlarmDefinitionsDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            private global::System.Data.DataColumn columnID;
            
            private global::System.Data.DataColumn columnParentID;
            
            private global::System.Data.DataColumn columnName;
            
            private global::System.Data.DataColumn columnSequence;
            
            private global::System.Data.DataColumn columnUpdateRate;
            
            private global::System.Data.DataColumn columnReturnToNormalEnable;
            
            private global::System.Data.DataColumn columnReturnToNormalMessageBody;
            
            private global::System.Data.DataColumn columnEnable;
            
            private global::System.Data.DataColumn columnAlarmValue;
            
            private global::System.Data.DataColumn columnMessageBody;
            
            private global::System.Data.DataColumn columnSeverity;
            
            private global::System.Data.DataColumn columnAckRequired;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DigitalAlarmDefinitionsDataTable() {
                this.TableName = "DigitalAlarmDefinitions";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DigitalAlarmDefinitionsDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IDColumn {
                get {
                    return this.columnID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ParentIDColumn {
                get {
                    return this.columnParentID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NameColumn {
                get {
                    return this.columnName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SequenceColumn {
                get {
                    return this.columnSequence;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UpdateRateColumn {
                get {
                    return this.columnUpdateRate;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ReturnToNormalEnableColumn {
                get {
                    return this.columnReturnToNormalEnable;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ReturnToNormalMessageBodyColumn {
                get {
                    return this.columnReturnToNormalMessageBody;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn EnableColumn {
                get {
                    return this.columnEnable;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AlarmValueColumn {
                get {
                    return this.columnAlarmValue;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MessageBodyColumn {
                get {
                    return this.columnMessageBody;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SeverityColumn {
                get {
                    return this.columnSeverity;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AckRequiredColumn {
                get {
                    return this.columnAckRequired;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DigitalAlarmDefinitionsRow this[int index] {
                get {
                    return ((DigitalAlarmDefinitionsRow)(this.Rows[index]));
                }
            }
            
            public event DigitalAlarmDefinitionsRowChangeEventHandler DigitalAlarmDefinitionsRowChanging;
            
            public event DigitalAlarmDefinitionsRowChangeEventHandler DigitalAlarmDefinitionsRowChanged;
            
            public event DigitalAlarmDefinitionsRowChangeEventHandler DigitalAlarmDefinitionsRowDeleting;
            
            public event DigitalAlarmDefinitionsRowChangeEventHandler DigitalAlarmDefinitionsRowDeleted;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddDigitalAlarmDefinitionsRow(DigitalAlarmDefinitionsRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DigitalAlarmDefinitionsRow FindByID(int ID) {
                return ((DigitalAlarmDefinitionsRow)(this.Rows.Find(new object[] {
                            ID})));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                DigitalAlarmDefinitionsDataTable cln = ((DigitalAlarmDefinitionsDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new DigitalAlarmDefinitionsDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnID = base.Columns["ID"];
                this.columnParentID = base.Columns["ParentID"];
                this.columnName = base.Columns["Name"];
                this.columnSequence = base.Columns["Sequence"];
                this.columnUpdateRate = base.Columns["UpdateRate"];
                this.columnReturnToNormalEnable = base.Columns["ReturnToNormalEnable"];
                this.columnReturnToNormalMessageBody = base.Columns["ReturnToNormalMessageBody"];
                this.columnEnable = base.Columns["Enable"];
                this.columnAlarmValue = base.Columns["AlarmValue"];
                this.columnMessageBody = base.Columns["MessageBody"];
                this.columnSeverity = base.Columns["Severity"];
                this.columnAckRequired = base.Columns["AckRequired"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnID = new global::System.Data.DataColumn("ID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnID);
                this.columnParentID = new global::System.Data.DataColumn("ParentID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnParentID);
                this.columnName = new global::System.Data.DataColumn("Name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnName);
                this.columnSequence = new global::System.Data.DataColumn("Sequence", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSequence);
                this.columnUpdateRate = new global::System.Data.DataColumn("UpdateRate", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUpdateRate);
                this.columnReturnToNormalEnable = new global::System.Data.DataColumn("ReturnToNormalEnable", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnReturnToNormalEnable);
                this.columnReturnToNormalMessageBody = new global::System.Data.DataColumn("ReturnToNormalMessageBody", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnReturnToNormalMessageBody);
                this.columnEnable = new global::System.Data.DataColumn("Enable", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEnable);
                this.columnAlarmValue = new global::System.Data.DataColumn("AlarmValue", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAlarmValue);
                this.columnMessageBody = new global::System.Data.DataColumn("MessageBody", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMessageBody);
                this.columnSeverity = new global::System.Data.DataColumn("Severity", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSeverity);
                this.columnAckRequired = new global::System.Data.DataColumn("AckRequired", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAckRequired);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnID}, true));
                this.columnID.AllowDBNull = false;
                this.columnID.Unique = true;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DigitalAlarmDefinitionsRow NewDigitalAlarmDefinitionsRow() {
                return ((DigitalAlarmDefinitionsRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new DigitalAlarmDefinitionsRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(DigitalAlarmDefinitionsRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.DigitalAlarmDefinitionsRowChanged != null)) {
                    this.DigitalAlarmDefinitionsRowChanged(this, new DigitalAlarmDefinitionsRowChangeEvent(((DigitalAlarmDefinitionsRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.DigitalAlarmDefinitionsRowChanging != null)) {
                    this.DigitalAlarmDefinitionsRowChanging(this, new DigitalAlarmDefinitionsRowChangeEvent(((DigitalAlarmDefinitionsRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.DigitalAlarmDefinitionsRowDeleted != null)) {
                    this.DigitalAlarmDefinitionsRowDeleted(this, new DigitalAlarmDefinitionsRowChangeEvent(((DigitalAlarmDefinitionsRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.DigitalAlarmDefinitionsRowDeleting != null)) {
                    this.DigitalAlarmDefinitionsRowDeleting(this, new DigitalAlarmDefinitionsRowChangeEvent(((DigitalAlarmDefinitionsRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveDigitalAlarmDefinitionsRow(DigitalAlarmDefinitionsRow row) {
                this.Rows.Remove(row);
            }
        }
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        public class DigitalAlarmDefinitionsRowChangeEvent : global::System.EventArgs {
            
            private DigitalAlarmDefinitionsRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DigitalAlarmDefinitionsRowChangeEvent(DigitalAlarmDefinitionsRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DigitalAlarmDefinitionsRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        public partial class FoldersDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            private global::System.Data.DataColumn columnID;
            
            private global::System.Data.DataColumn columnParentID;
            
            private global::System.Data.DataColumn columnRecursiveParentID;
            
            private global::System.Data.DataColumn columnName;
            
            private global::System.Data.DataColumn columnSequence;
            
            private global::System.Data.DataColumn columnSimulate;
            
            private global::System.Data.DataColumn columnUseTemplateSimple;
            
            private global::System.Data.DataColumn columnTemplateIDSimple;
            
            private global::System.Data.DataColumn columnUseTemplateParam;
            
            private global::System.Data.DataColumn columnTemplateIDParam;
            
            private global::System.Data.DataColumn columnStartingAddressBase;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public FoldersDataTable() {
                this.TableName = "Folders";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal FoldersDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IDColumn {
                get {
                    return this.columnID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ParentIDColumn {
                get {
                    return this.columnParentID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RecursiveParentIDColumn {
                get {
                    return this.columnRecursiveParentID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NameColumn {
                get {
                    return this.columnName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SequenceColumn {
                get {
                    return this.columnSequence;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SimulateColumn {
                get {
                    return this.columnSimulate;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UseTemplateSimpleColumn {
                get {
                    return this.columnUseTemplateSimple;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TemplateIDSimpleColumn {
                get {
                    return this.columnTemplateIDSimple;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UseTemplateParamColumn {
                get {
                    return this.columnUseTemplateParam;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TemplateIDParamColumn {
                get {
                    return this.columnTemplateIDParam;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn StartingAddressBaseColumn {
                get {
                    return this.columnStartingAddressBase;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public FoldersRow this[int index] {
                get {
                    return ((FoldersRow)(this.Rows[index]));
                }
            }
            
            public event FoldersRowChangeEventHandler FoldersRowChanging;
            
            public event FoldersRowChangeEventHandler FoldersRowChanged;
            
            public event FoldersRowChangeEventHandler FoldersRowDeleting;
            
            public event FoldersRowChangeEventHandler FoldersRowDeleted;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddFoldersRow(FoldersRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public FoldersRow FindByID(int ID) {
                return ((FoldersRow)(this.Rows.Find(new object[] {
                            ID})));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                FoldersDataTable cln = ((FoldersDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new FoldersDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnID = base.Columns["ID"];
                this.columnParentID = base.Columns["ParentID"];
                this.columnRecursiveParentID = base.Columns["RecursiveParentID"];
                this.columnName = base.Columns["Name"];
                this.columnSequence = base.Columns["Sequence"];
                this.columnSimulate = base.Columns["Simulate"];
                this.columnUseTemplateSimple = base.Columns["UseTemplateSimple"];
                this.columnTemplateIDSimple = base.Columns["TemplateIDSimple"];
                this.columnUseTemplateParam = base.Columns["UseTemplateParam"];
                this.columnTemplateIDParam = base.Columns["TemplateIDParam"];
                this.columnStartingAddressBase = base.Columns["StartingAddressBase"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnID = new global::System.Data.DataColumn("ID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnID);
                this.columnParentID = new global::System.Data.DataColumn("ParentID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnParentID);
                this.columnRecursiveParentID = new global::System.Data.DataColumn("RecursiveParentID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRecursiveParentID);
                this.columnName = new global::System.Data.DataColumn("Name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnName);
                this.columnSequence = new global::System.Data.DataColumn("Sequence", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSequence);
                this.columnSimulate = new global::System.Data.DataColumn("Simulate", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSimulate);
                this.columnUseTemplateSimple = new global::System.Data.DataColumn("UseTemplateSimple", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUseTemplateSimple);
                this.columnTemplateIDSimple = new global::System.Data.DataColumn("TemplateIDSimple", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTemplateIDSimple);
                this.columnUseTemplateParam = new global::System.Data.DataColumn("UseTemplateParam", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUseTemplateParam);
                this.columnTemplateIDParam = new global::System.Data.DataColumn("TemplateIDParam", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTemplateIDParam);
                this.columnStartingAddressBase = new global::System.Data.DataColumn("StartingAddressBase", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnStartingAddressBase);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnID}, true));
                this.columnID.AllowDBNull = false;
                this.columnID.Unique = true;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public FoldersRow NewFoldersRow() {
                return ((FoldersRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new FoldersRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(FoldersRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.FoldersRowChanged != null)) {
                    this.FoldersRowChanged(this, new FoldersRowChangeEvent(((FoldersRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.FoldersRowChanging != null)) {
                    this.FoldersRowChanging(this, new FoldersRowChangeEvent(((FoldersRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.FoldersRowDeleted != null)) {
                    this.FoldersRowDeleted(this, new FoldersRowChangeEvent(((FoldersRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.FoldersRowDeleting != null)) {
                    this.FoldersRowDeleting(this, new FoldersRowChangeEvent(((FoldersRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveFoldersRow(FoldersRow row) {
                this.Rows.Remove(row);
            }
        }
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        public class FoldersRowChangeEvent : global::System.EventArgs {
            
            private FoldersRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public FoldersRowChangeEvent(FoldersRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public FoldersRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        public partial class IDSequencesDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            private global::System.Data.DataColumn columnSeqName;
            
            private global::System.Data.DataColumn columnID;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IDSequencesDataTable() {
                this.TableName = "IDSequences";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal IDSequencesDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SeqNameColumn {
                get {
                    return this.columnSeqName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IDColumn {
                get {
                    return this.columnID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IDSequencesRow this[int index] {
                get {
                    return ((IDSequencesRow)(this.Rows[index]));
                }
            }
            
            public event IDSequencesRowChangeEventHandler IDSequencesRowChanging;
            
            public event IDSequencesRowChangeEventHandler IDSequencesRowChanged;
            
            public event IDSequencesRowChangeEventHandler IDSequencesRowDeleting;
            
            public event IDSequencesRowChangeEventHandler IDSequencesRowDeleted;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddIDSequencesRow(IDSequencesRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                IDSequencesDataTable cln = ((IDSequencesDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new IDSequencesDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnSeqName = base.Columns["SeqName"];
                this.columnID = base.Columns["ID"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnSeqName = new global::System.Data.DataColumn("SeqName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSeqName);
                this.columnID = new global::System.Data.DataColumn("ID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnID);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnSeqName}, true));
                this.columnSeqName.AllowDBNull = false;
                this.columnSeqName.Unique = true;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IDSequencesRow NewIDSequencesRow() {
                return ((IDSequencesRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new IDSequencesRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(IDSequencesRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.IDSequencesRowChanged != null)) {
                    this.IDSequencesRowChanged(this, new IDSequencesRowChangeEvent(((IDSequencesRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.IDSequencesRowChanging != null)) {
                    this.IDSequencesRowChanging(this, new IDSequencesRowChangeEvent(((IDSequencesRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.IDSequencesRowDeleted != null)) {
                    this.IDSequencesRowDeleted(this, new IDSequencesRowChangeEvent(((IDSequencesRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.IDSequencesRowDeleting != null)) {
                    this.IDSequencesRowDeleting(this, new IDSequencesRowChangeEvent(((IDSequencesRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveIDSequencesRow(IDSequencesRow row) {
                this.Rows.Remove(row);
            }
        }
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        public class IDSequencesRowChangeEvent : global::System.EventArgs {
            
            private IDSequencesRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IDSequencesRowChangeEvent(IDSequencesRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IDSequencesRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        public partial class IntrinsicConversionsDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            private global::System.Data.DataColumn columnID;
            
            private global::System.Data.DataColumn columnParentID;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IntrinsicConversionsDataTable() {
                this.TableName = "IntrinsicConversions";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal IntrinsicConversionsDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IDColumn {
                get {
                    return this.columnID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ParentIDColumn {
                get {
                    return this.columnParentID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IntrinsicConversionsRow this[int index] {
                get {
                    return ((IntrinsicConversionsRow)(this.Rows[index]));
                }
            }
            
            public event IntrinsicConversionsRowChangeEventHandler IntrinsicConversionsRowChanging;
            
            public event IntrinsicConversionsRowChangeEventHandler IntrinsicConversionsRowChanged;
            
            public event IntrinsicConversionsRowChangeEventHandler IntrinsicConversionsRowDeleting;
            
            public event IntrinsicConversionsRowChangeEventHandler IntrinsicConversionsRowDeleted;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddIntrinsicConversionsRow(IntrinsicConversionsRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IntrinsicConversionsRow FindByID(int ID) {
                return ((IntrinsicConversionsRow)(this.Rows.Find(new object[] {
                            ID})));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                IntrinsicConversionsDataTable cln = ((IntrinsicConversionsDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new IntrinsicConversionsDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnID = base.Columns["ID"];
                this.columnParentID = base.Columns["ParentID"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnID = new global::System.Data.DataColumn("ID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnID);
                this.columnParentID = new global::System.Data.DataColumn("ParentID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnParentID);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnID}, true));
                this.columnID.AllowDBNull = false;
                this.columnID.Unique = true;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IntrinsicConversionsRow NewIntrinsicConversionsRow() {
                return ((IntrinsicConversionsRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new IntrinsicConversionsRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(IntrinsicConversionsRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.IntrinsicConversionsRowChanged != null)) {
                    this.IntrinsicConversionsRowChanged(this, new IntrinsicConversionsRowChangeEvent(((IntrinsicConversionsRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.IntrinsicConversionsRowChanging != null)) {
                    this.IntrinsicConversionsRowChanging(this, new IntrinsicConversionsRowChangeEvent(((IntrinsicConversionsRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.IntrinsicConversionsRowDeleted != null)) {
                    this.IntrinsicConversionsRowDeleted(this, new IntrinsicConversionsRowChangeEvent(((IntrinsicConversionsRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.IntrinsicConversionsRowDeleting != null)) {
                    this.IntrinsicConversionsRowDeleting(this, new IntrinsicConversionsRowChangeEvent(((IntrinsicConversionsRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveIntrinsicConversionsRow(IntrinsicConversionsRow row) {
                this.Rows.Remove(row);
            }
        }
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        public class IntrinsicConversionsRowChangeEvent : global::System.EventArgs {
            
            private IntrinsicConversionsRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IntrinsicConversionsRowChangeEvent(IntrinsicConversionsRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IntrinsicConversionsRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        public partial class LimitAlarmDefinitionsDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            private global::System.Data.DataColumn columnID;
            
            private global::System.Data.DataColumn columnParentID;
            
            private global::System.Data.DataColumn columnName;
            
            private global::System.Data.DataColumn columnSequence;
            
            private global::System.Data.DataColumn columnUpdateRate;
            
            private global::System.Data.DataColumn columnReturnToNormalEnable;
            
            private global::System.Data.DataColumn columnReturnToNormalMessageBody;
            
            private global::System.Data.DataColumn columnDeadband;
            
            private global::System.Data.DataColumn columnLoLoEnable;
            
            private global::System.Data.DataColumn columnLoLoValue;
            
            private global::System.Data.DataColumn columnLoLoMessageBody;
            
            private global::System.Data.DataColumn columnLoLoSeverity;
            
            private global::System.Data.DataColumn columnLoLoAckRequired;
            
            private global::System.Data.DataColumn columnLoEnable;
            
            private global::System.Data.DataColumn columnLoValue;
            
            private global::System.Data.DataColumn columnLoMessageBody;
            
            private global::System.Data.DataColumn columnLoSeverity;
            
            private global::System.Data.DataColumn columnLoAckRequired;
            
            private global::System.Data.DataColumn columnHiEnable;
            
            private global::System.Data.DataColumn columnHiValue;
            
            private global::System.Data.DataColumn columnHiMessageBody;
            
            private global::System.Data.DataColumn columnHiSeverity;
            
            private global::System.Data.DataColumn columnHiAckRequired;
            
            private global::System.Data.DataColumn columnHiHiEnable;
            
            private global::System.Data.DataColumn columnHiHiValue;
            
            private global::System.Data.DataColumn columnHiHiMessageBody;
            
            private global::System.Data.DataColumn columnHiHiSeverity;
            
            private global::System.Data.DataColumn columnHiHiAckRequired;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public LimitAlarmDefinitionsDataTable() {
                this.TableName = "LimitAlarmDefinitions";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal LimitAlarmDefinitionsDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IDColumn {
                get {
                    return this.columnID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ParentIDColumn {
                get {
                    return this.columnParentID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NameColumn {
                get {
                    return this.columnName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SequenceColumn {
                get {
                    return this.columnSequence;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UpdateRateColumn {
                get {
                    return this.columnUpdateRate;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ReturnToNormalEnableColumn {
                get {
                    return this.columnReturnToNormalEnable;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ReturnToNormalMessageBodyColumn {
                get {
                    return this.columnReturnToNormalMessageBody;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DeadbandColumn {
                get {
                    return this.columnDeadband;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LoLoEnableColumn {
                get {
                    return this.columnLoLoEnable;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LoLoValueColumn {
                get {
                    return this.columnLoLoValue;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LoLoMessageBodyColumn {
                get {
                    return this.columnLoLoMessageBody;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LoLoSeverityColumn {
                get {
                    return this.columnLoLoSeverity;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LoLoAckRequiredColumn {
                get {
                    return this.columnLoLoAckRequired;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LoEnableColumn {
                get {
                    return this.columnLoEnable;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LoValueColumn {
                get {
                    return this.columnLoValue;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LoMessageBodyColumn {
                get {
                    return this.columnLoMessageBody;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LoSeverityColumn {
                get {
                    return this.columnLoSeverity;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LoAckRequiredColumn {
                get {
                    return this.columnLoAckRequired;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn HiEnableColumn {
                get {
                    return this.columnHiEnable;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn HiValueColumn {
                get {
                    return this.columnHiValue;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn HiMessageBodyColumn {
                get {
                    return this.columnHiMessageBody;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn HiSeverityColumn {
                get {
                    return this.columnHiSeverity;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn HiAckRequiredColumn {
                get {
                    return this.columnHiAckRequired;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn HiHiEnableColumn {
                get {
                    return this.columnHiHiEnable;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn HiHiValueColumn {
                get {
                    return this.columnHiHiValue;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn HiHiMessageBodyColumn {
                get {
                    return this.columnHiHiMessageBody;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn HiHiSeverityColumn {
                get {
                    return this.columnHiHiSeverity;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn HiHiAckRequiredColumn {
                get {
                    return this.columnHiHiAckRequired;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public LimitAlarmDefinitionsRow this[int index] {
                get {
                    return ((LimitAlarmDefinitionsRow)(this.Rows[index]));
                }
            }
            
            public event LimitAlarmDefinitionsRowChangeEventHandler LimitAlarmDefinitionsRowChanging;
            
            public event LimitAlarmDefinitionsRowChangeEventHandler LimitAlarmDefinitionsRowChanged;
            
            public event LimitAlarmDefinitionsRowChangeEventHandler LimitAlarmDefinitionsRowDeleting;
            
            public event LimitAlarmDefinitionsRowChangeEventHandler LimitAlarmDefinitionsRowDeleted;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddLimitAlarmDefinitionsRow(LimitAlarmDefinitionsRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public LimitAlarmDefinitionsRow FindByID(int ID) {
                return ((LimitAlarmDefinitionsRow)(this.Rows.Find(new object[] {
                            ID})));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                LimitAlarmDefinitionsDataTable cln = ((LimitAlarmDefinitionsDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new LimitAlarmDefinitionsDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnID = base.Columns["ID"];
                this.columnParentID = base.Columns["ParentID"];
                this.columnName = base.Columns["Name"];
                this.columnSequence = base.Columns["Sequence"];
                this.columnUpdateRate = base.Columns["UpdateRate"];
                this.columnReturnToNormalEnable = base.Columns["ReturnToNormalEnable"];
                this.columnReturnToNormalMessageBody = base.Columns["ReturnToNormalMessageBody"];
                this.columnDeadband = base.Columns["Deadband"];
                this.columnLoLoEnable = base.Columns["LoLoEnable"];
                this.columnLoLoValue = base.Columns["LoLoValue"];
                this.columnLoLoMessageBody = base.Columns["LoLoMessageBody"];
                this.columnLoLoSeverity = base.Columns["LoLoSeverity"];
                this.columnLoLoAckRequired = base.Columns["LoLoAckRequired"];
                this.columnLoEnable = base.Columns["LoEnable"];
                this.columnLoValue = base.Columns["LoValue"];
                this.columnLoMessageBody = base.Columns["LoMessageBody"];
                this.columnLoSeverity = base.Columns["LoSeverity"];
                this.columnLoAckRequired = base.Columns["LoAckRequired"];
                this.columnHiEnable = base.Columns["HiEnable"];
                this.columnHiValue = base.Columns["HiValue"];
                this.columnHiMessageBody = base.Columns["HiMessageBody"];
                this.columnHiSeverity = base.Columns["HiSeverity"];
                this.columnHiAckRequired = base.Columns["HiAckRequired"];
                this.columnHiHiEnable = base.Columns["HiHiEnable"];
                this.columnHiHiValue = base.Columns["HiHiValue"];
                this.columnHiHiMessageBody = base.Columns["HiHiMessageBody"];
                this.columnHiHiSeverity = base.Columns["HiHiSeverity"];
                this.columnHiHiAckRequired = base.Columns["HiHiAckRequired"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnID = new global::System.Data.DataColumn("ID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnID);
                this.columnParentID = new global::System.Data.DataColumn("ParentID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnParentID);
                this.columnName = new global::System.Data.DataColumn("Name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnName);
                this.columnSequence = new global::System.Data.DataColumn("Sequence", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSequence);
                this.columnUpdateRate = new global::System.Data.DataColumn("UpdateRate", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUpdateRate);
                this.columnReturnToNormalEnable = new global::System.Data.DataColumn("ReturnToNormalEnable", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnReturnToNormalEnable);
                this.columnReturnToNormalMessageBody = new global::System.Data.DataColumn("ReturnToNormalMessageBody", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnReturnToNormalMessageBody);
                this.columnDeadband = new global::System.Data.DataColumn("Deadband", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDeadband);
                this.columnLoLoEnable = new global::System.Data.DataColumn("LoLoEnable", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLoLoEnable);
                this.columnLoLoValue = new global::System.Data.DataColumn("LoLoValue", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLoLoValue);
                this.columnLoLoMessageBody = new global::System.Data.DataColumn("LoLoMessageBody", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLoLoMessageBody);
                this.columnLoLoSeverity = new global::System.Data.DataColumn("LoLoSeverity", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLoLoSeverity);
                this.columnLoLoAckRequired = new global::System.Data.DataColumn("LoLoAckRequired", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLoLoAckRequired);
                this.columnLoEnable = new global::System.Data.DataColumn("LoEnable", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLoEnable);
                this.columnLoValue = new global::System.Data.DataColumn("LoValue", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLoValue);
                this.columnLoMessageBody = new global::System.Data.DataColumn("LoMessageBody", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLoMessageBody);
                this.columnLoSeverity = new global::System.Data.DataColumn("LoSeverity", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLoSeverity);
                this.columnLoAckRequired = new global::System.Data.DataColumn("LoAckRequired", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLoAckRequired);
                this.columnHiEnable = new global::System.Data.DataColumn("HiEnable", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHiEnable);
                this.columnHiValue = new global::System.Data.DataColumn("HiValue", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHiValue);
                this.columnHiMessageBody = new global::System.Data.DataColumn("HiMessageBody", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHiMessageBody);
                this.columnHiSeverity = new global::System.Data.DataColumn("HiSeverity", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHiSeverity);
                this.columnHiAckRequired = new global::System.Data.DataColumn("HiAckRequired", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHiAckRequired);
                this.columnHiHiEnable = new global::System.Data.DataColumn("HiHiEnable", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHiHiEnable);
                this.columnHiHiValue = new global::System.Data.DataColumn("HiHiValue", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHiHiValue);
                this.columnHiHiMessageBody = new global::System.Data.DataColumn("HiHiMessageBody", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHiHiMessageBody);
                this.columnHiHiSeverity = new global::System.Data.DataColumn("HiHiSeverity", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHiHiSeverity);
                this.columnHiHiAckRequired = new global::System.Data.DataColumn("HiHiAckRequired", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHiHiAckRequired);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnID}, true));
                this.columnID.AllowDBNull = false;
                this.columnID.Unique = true;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public LimitAlarmDefinitionsRow NewLimitAlarmDefinitionsRow() {
                return ((LimitAlarmDefinitionsRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new LimitAlarmDefinitionsRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(LimitAlarmDefinitionsRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.LimitAlarmDefinitionsRowChanged != null)) {
                    this.LimitAlarmDefinitionsRowChanged(this, new LimitAlarmDefinitionsRowChangeEvent(((LimitAlarmDefinitionsRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.LimitAlarmDefinitionsRowChanging != null)) {
                    this.LimitAlarmDefinitionsRowChanging(this, new LimitAlarmDefinitionsRowChangeEvent(((LimitAlarmDefinitionsRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.LimitAlarmDefinitionsRowDeleted != null)) {
                    this.LimitAlarmDefinitionsRowDeleted(this, new LimitAlarmDefinitionsRowChangeEvent(((LimitAlarmDefinitionsRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.LimitAlarmDefinitionsRowDeleting != null)) {
                    this.LimitAlarmDefinitionsRowDeleting(this, new LimitAlarmDefinitionsRowChangeEvent(((LimitAlarmDefinitionsRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveLimitAlarmDefinitionsRow(LimitAlarmDefinitionsRow row) {
                this.Rows.Remove(row);
            }
        }
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        public class LimitAlarmDefinitionsRowChangeEvent : global::System.EventArgs {
            
            private LimitAlarmDefinitionsRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public LimitAlarmDefinitionsRowChangeEvent(LimitAlarmDefinitionsRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public LimitAlarmDefinitionsRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        public partial class PortsDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            private global::System.Data.DataColumn columnID;
            
            private global::System.Data.DataColumn columnParentID;
            
            private global::System.Data.DataColumn columnName;
            
            private global::System.Data.DataColumn columnSequence;
            
            private global::System.Data.DataColumn columnSimulate;
            
            private global::System.Data.DataColumn columnTransmissionMode;
            
            private global::System.Data.DataColumn columnFileName;
            
            private global::System.Data.DataColumn columnBaudRate;
            
            private global::System.Data.DataColumn columnByteSize;
            
            private global::System.Data.DataColumn columnOutxCtsFlow;
            
            private global::System.Data.DataColumn columnParityChecking;
            
            private global::System.Data.DataColumn columnParityScheme;
            
            private global::System.Data.DataColumn columnRtsControl;
            
            private global::System.Data.DataColumn columnStopBits;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public PortsDataTable() {
                this.TableName = "Ports";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal PortsDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IDColumn {
                get {
                    return this.columnID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ParentIDColumn {
                get {
                    return this.columnParentID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NameColumn {
                get {
                    return this.columnName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SequenceColumn {
                get {
                    return this.columnSequence;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SimulateColumn {
                get {
                    return this.columnSimulate;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TransmissionModeColumn {
                get {
                    return this.columnTransmissionMode;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn FileNameColumn {
                get {
                    return this.columnFileName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn BaudRateColumn {
                get {
                    return this.columnBaudRate;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ByteSizeColumn {
                get {
                    return this.columnByteSize;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn OutxCtsFlowColumn {
                get {
                    return this.columnOutxCtsFlow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ParityCheckingColumn {
                get {
                    return this.columnParityChecking;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ParitySchemeColumn {
                get {
                    return this.columnParityScheme;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RtsControlColumn {
                get {
                    return this.columnRtsControl;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn StopBitsColumn {
                get {
                    return this.columnStopBits;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public PortsRow this[int index] {
                get {
                    return ((PortsRow)(this.Rows[index]));
                }
            }
            
            public event PortsRowChangeEventHandler PortsRowChanging;
            
            public event PortsRowChangeEventHandler PortsRowChanged;
            
            public event PortsRowChangeEventHandler PortsRowDeleting;
            
            public event PortsRowChangeEventHandler PortsRowDeleted;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddPortsRow(PortsRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public PortsRow FindByID(int ID) {
                return ((PortsRow)(this.Rows.Find(new object[] {
                            ID})));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                PortsDataTable cln = ((PortsDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new PortsDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnID = base.Columns["ID"];
                this.columnParentID = base.Columns["ParentID"];
                this.columnName = base.Columns["Name"];
                this.columnSequence = base.Columns["Sequence"];
                this.columnSimulate = base.Columns["Simulate"];
                this.columnTransmissionMode = base.Columns["TransmissionMode"];
                this.columnFileName = base.Columns["FileName"];
                this.columnBaudRate = base.Columns["BaudRate"];
                this.columnByteSize = base.Columns["ByteSize"];
                this.columnOutxCtsFlow = base.Columns["OutxCtsFlow"];
                this.columnParityChecking = base.Columns["ParityChecking"];
                this.columnParityScheme = base.Columns["ParityScheme"];
                this.columnRtsControl = base.Columns["RtsControl"];
                this.columnStopBits = base.Columns["StopBits"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnID = new global::System.Data.DataColumn("ID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnID);
                this.columnParentID = new global::System.Data.DataColumn("ParentID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnParentID);
                this.columnName = new global::System.Data.DataColumn("Name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnName);
                this.columnSequence = new global::System.Data.DataColumn("Sequence", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSequence);
                this.columnSimulate = new global::System.Data.DataColumn("Simulate", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSimulate);
                this.columnTransmissionMode = new global::System.Data.DataColumn("TransmissionMode", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTransmissionMode);
                this.columnFileName = new global::System.Data.DataColumn("FileName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFileName);
                this.columnBaudRate = new global::System.Data.DataColumn("BaudRate", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBaudRate);
                this.columnByteSize = new global::System.Data.DataColumn("ByteSize", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnByteSize);
                this.columnOutxCtsFlow = new global::System.Data.DataColumn("OutxCtsFlow", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOutxCtsFlow);
                this.columnParityChecking = new global::System.Data.DataColumn("ParityChecking", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnParityChecking);
                this.columnParityScheme = new global::System.Data.DataColumn("ParityScheme", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnParityScheme);
                this.columnRtsControl = new global::System.Data.DataColumn("RtsControl", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRtsControl);
                this.columnStopBits = new global::System.Data.DataColumn("StopBits", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnStopBits);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnID}, true));
                this.columnID.AllowDBNull = false;
                this.columnID.Unique = true;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public PortsRow NewPortsRow() {
                return ((PortsRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new PortsRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(PortsRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.PortsRowChanged != null)) {
                    this.PortsRowChanged(this, new PortsRowChangeEvent(((PortsRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.PortsRowChanging != null)) {
                    this.PortsRowChanging(this, new PortsRowChangeEvent(((PortsRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.PortsRowDeleted != null)) {
                    this.PortsRowDeleted(this, new PortsRowChangeEvent(((PortsRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.PortsRowDeleting != null)) {
                    this.PortsRowDeleting(this, new PortsRowChangeEvent(((PortsRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemovePortsRow(PortsRow row) {
                this.Rows.Remove(row);
            }
        }
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        public class PortsRowChangeEvent : global::System.EventArgs {
            
            private PortsRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public PortsRowChangeEvent(PortsRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public PortsRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        public partial class SimulationSignalsDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            private global::System.Data.DataColumn columnID;
            
            private global::System.Data.DataColumn columnParentID;
            
            private global::System.Data.DataColumn columnName;
            
            private global::System.Data.DataColumn columnSequence;
            
            private global::System.Data.DataColumn columnType;
            
            private global::System.Data.DataColumn columnPosition;
            
            private global::System.Data.DataColumn columnAmplitude;
            
            private global::System.Data.DataColumn columnPeriod;
            
            private global::System.Data.DataColumn columnPhase;
            
            private global::System.Data.DataColumn columnRatio;
            
            private global::System.Data.DataColumn columnNumSteps;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SimulationSignalsDataTable() {
                this.TableName = "SimulationSignals";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal SimulationSignalsDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IDColumn {
                get {
                    return this.columnID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ParentIDColumn {
                get {
                    return this.columnParentID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NameColumn {
                get {
                    return this.columnName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SequenceColumn {
                get {
                    return this.columnSequence;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TypeColumn {
                get {
                    return this.columnType;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PositionColumn {
                get {
                    return this.columnPosition;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AmplitudeColumn {
                get {
                    return this.columnAmplitude;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PeriodColumn {
                get {
                    return this.columnPeriod;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PhaseColumn {
                get {
                    return this.columnPhase;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RatioColumn {
                get {
                    return this.columnRatio;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NumStepsColumn {
                get {
                    return this.columnNumSteps;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SimulationSignalsRow this[int index] {
                get {
                    return ((SimulationSignalsRow)(this.Rows[index]));
                }
            }
            
            public event SimulationSignalsRowChangeEventHandler SimulationSignalsRowChanging;
            
            public event SimulationSignalsRowChangeEventHandler SimulationSignalsRowChanged;
            
            public event SimulationSignalsRowChangeEventHandler SimulationSignalsRowDeleting;
            
            public event SimulationSignalsRowChangeEventHandler SimulationSignalsRowDeleted;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddSimulationSignalsRow(SimulationSignalsRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SimulationSignalsRow FindByID(int ID) {
                return ((SimulationSignalsRow)(this.Rows.Find(new object[] {
                            ID})));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                SimulationSignalsDataTable cln = ((SimulationSignalsDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new SimulationSignalsDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnID = base.Columns["ID"];
                this.columnParentID = base.Columns["ParentID"];
                this.columnName = base.Columns["Name"];
                this.columnSequence = base.Columns["Sequence"];
                this.columnType = base.Columns["Type"];
                this.columnPosition = base.Columns["Position"];
                this.columnAmplitude = base.Columns["Amplitude"];
                this.columnPeriod = base.Columns["Period"];
                this.columnPhase = base.Columns["Phase"];
                this.columnRatio = base.Columns["Ratio"];
                this.columnNumSteps = base.Columns["NumSteps"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnID = new global::System.Data.DataColumn("ID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnID);
                this.columnParentID = new global::System.Data.DataColumn("ParentID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnParentID);
                this.columnName = new global::System.Data.DataColumn("Name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnName);
                this.columnSequence = new global::System.Data.DataColumn("Sequence", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSequence);
                this.columnType = new global::System.Data.DataColumn("Type", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnType);
                this.columnPosition = new global::System.Data.DataColumn("Position", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPosition);
                this.columnAmplitude = new global::System.Data.DataColumn("Amplitude", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAmplitude);
                this.columnPeriod = new global::System.Data.DataColumn("Period", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPeriod);
                this.columnPhase = new global::System.Data.DataColumn("Phase", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPhase);
                this.columnRatio = new global::System.Data.DataColumn("Ratio", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRatio);
                this.columnNumSteps = new global::System.Data.DataColumn("NumSteps", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNumSteps);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnID}, true));
                this.columnID.AllowDBNull = false;
                this.columnID.Unique = true;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SimulationSignalsRow NewSimulationSignalsRow() {
                return ((SimulationSignalsRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new SimulationSignalsRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(SimulationSignalsRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.SimulationSignalsRowChanged != null)) {
                    this.SimulationSignalsRowChanged(this, new SimulationSignalsRowChangeEvent(((SimulationSignalsRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.SimulationSignalsRowChanging != null)) {
                    this.SimulationSignalsRowChanging(this, new SimulationSignalsRowChangeEvent(((SimulationSignalsRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.SimulationSignalsRowDeleted != null)) {
                    this.SimulationSignalsRowDeleted(this, new SimulationSignalsRowChangeEvent(((SimulationSignalsRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.SimulationSignalsRowDeleting != null)) {
                    this.SimulationSignalsRowDeleting(this, new SimulationSignalsRowChangeEvent(((SimulationSignalsRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveSimulationSignalsRow(SimulationSignalsRow row) {
                this.Rows.Remove(row);
            }
        }
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        public class SimulationSignalsRowChangeEvent : global::System.EventArgs {
            
            private SimulationSignalsRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SimulationSignalsRowChangeEvent(SimulationSignalsRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SimulationSignalsRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        public partial class SimulationSignalsRootDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            private global::System.Data.DataColumn columnID;
            
            private global::System.Data.DataColumn columnParentID;
            
            private global::System.Data.DataColumn columnName;
            
            private global::System.Data.DataColumn columnSequence;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SimulationSignalsRootDataTable() {
                this.TableName = "SimulationSignalsRoot";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal SimulationSignalsRootDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IDColumn {
                get {
                    return this.columnID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ParentIDColumn {
                get {
                    return this.columnParentID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NameColumn {
                get {
                    return this.columnName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SequenceColumn {
                get {
                    return this.columnSequence;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SimulationSignalsRootRow this[int index] {
                get {
                    return ((SimulationSignalsRootRow)(this.Rows[index]));
                }
            }
            
            public event SimulationSignalsRootRowChangeEventHandler SimulationSignalsRootRowChanging;
            
            public event SimulationSignalsRootRowChangeEventHandler SimulationSignalsRootRowChanged;
            
            public event SimulationSignalsRootRowChangeEventHandler SimulationSignalsRootRowDeleting;
            
            public event SimulationSignalsRootRowChangeEventHandler SimulationSignalsRootRowDeleted;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddSimulationSignalsRootRow(SimulationSignalsRootRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SimulationSignalsRootRow FindByID(int ID) {
                return ((SimulationSignalsRootRow)(this.Rows.Find(new object[] {
                            ID})));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                SimulationSignalsRootDataTable cln = ((SimulationSignalsRootDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new SimulationSignalsRootDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnID = base.Columns["ID"];
                this.columnParentID = base.Columns["ParentID"];
                this.columnName = base.Columns["Name"];
                this.columnSequence = base.Columns["Sequence"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnID = new global::System.Data.DataColumn("ID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnID);
                this.columnParentID = new global::System.Data.DataColumn("ParentID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnParentID);
                this.columnName = new global::System.Data.DataColumn("Name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnName);
                this.columnSequence = new global::System.Data.DataColumn("Sequence", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSequence);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnID}, true));
                this.columnID.AllowDBNull = false;
                this.columnID.Unique = true;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SimulationSignalsRootRow NewSimulationSignalsRootRow() {
                return ((SimulationSignalsRootRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new SimulationSignalsRootRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(SimulationSignalsRootRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.SimulationSignalsRootRowChanged != null)) {
                    this.SimulationSignalsRootRowChanged(this, new SimulationSignalsRootRowChangeEvent(((SimulationSignalsRootRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.SimulationSignalsRootRowChanging != null)) {
                    this.SimulationSignalsRootRowChanging(this, new SimulationSignalsRootRowChangeEvent(((SimulationSignalsRootRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.SimulationSignalsRootRowDeleted != null)) {
                    this.SimulationSignalsRootRowDeleted(this, new SimulationSignalsRootRowChangeEvent(((SimulationSignalsRootRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.SimulationSignalsRootRowDeleting != null)) {
                    this.SimulationSignalsRootRowDeleting(this, new SimulationSignalsRootRowChangeEvent(((SimulationSignalsRootRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveSimulationSignalsRootRow(SimulationSignalsRootRow row) {
                this.Rows.Remove(row);
            }
        }
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        public class SimulationSignalsRootRowChangeEvent : global::System.EventArgs {
            
            private SimulationSignalsRootRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SimulationSignalsRootRowChangeEvent(SimulationSignalsRootRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SimulationSignalsRootRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        public partial class TableIDsDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            private global::System.Data.DataColumn columnID;
            
            private global::System.Data.DataColumn columnTableName;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public TableIDsDataTable() {
                this.TableName = "TableIDs";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal TableIDsDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IDColumn {
                get {
                    return this.columnID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TableNameColumn {
                get {
                    return this.columnTableName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public TableIDsRow this[int index] {
                get {
                    return ((TableIDsRow)(this.Rows[index]));
                }
            }
            
            public event TableIDsRowChangeEventHandler TableIDsRowChanging;
            
            public event TableIDsRowChangeEventHandler TableIDsRowChanged;
            
            public event TableIDsRowChangeEventHandler TableIDsRowDeleting;
            
            public event TableIDsRowChangeEventHandler TableIDsRowDeleted;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddTableIDsRow(TableIDsRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public TableIDsRow FindByID(int ID) {
                return ((TableIDsRow)(this.Rows.Find(new object[] {
                            ID})));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                TableIDsDataTable cln = ((TableIDsDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new TableIDsDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnID = base.Columns["ID"];
                this.columnTableName = base.Columns["TableName"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnID = new global::System.Data.DataColumn("ID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnID);
                this.columnTableName = new global::System.Data.DataColumn("TableName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTableName);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnID}, true));
                this.columnID.AllowDBNull = false;
                this.columnID.Unique = true;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public TableIDsRow NewTableIDsRow() {
                return ((TableIDsRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new TableIDsRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(TableIDsRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.TableIDsRowChanged != null)) {
                    this.TableIDsRowChanged(this, new TableIDsRowChangeEvent(((TableIDsRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.TableIDsRowChanging != null)) {
                    this.TableIDsRowChanging(this, new TableIDsRowChangeEvent(((TableIDsRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.TableIDsRowDeleted != null)) {
                    this.TableIDsRowDeleted(this, new TableIDsRowChangeEvent(((TableIDsRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.TableIDsRowDeleting != null)) {
                    this.TableIDsRowDeleting(this, new TableIDsRowChangeEvent(((TableIDsRow)(e.Row)), e.Action));
                }
            }
        }
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        public class TableIDsRowChangeEvent : global::System.EventArgs {
            
            private TableIDsRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public TableIDsRowChangeEvent(TableIDsRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public TableIDsRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        public class Template1DataItemsRowChangeEvent : global::System.EventArgs {
            
            private Template1DataItemsRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public Template1DataItemsRowChangeEvent(Template1DataItemsRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public Template1DataItemsRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        public partial class Template1DataItemsRootDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                DataSetOPC ds = new DataSetOPC();
                global::System.Xml.Schema.XmlSchemaAny any1 = new global::System.Xml.Schema.XmlSchemaAny();
                any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                any1.MinOccurs = new decimal(0);
                any1.MaxOccurs = decimal.MaxValue;
                any1.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any1);
                global::System.Xml.Schema.XmlSchemaAny any2 = new global::System.Xml.Schema.XmlSchemaAny();
                any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                any2.MinOccurs = new decimal(1);
                any2.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any2);
                global::System.Xml.Schema.XmlSchemaAttribute attribute1 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute1.Name = "namespace";
                attribute1.FixedValue = ds.Namespace;
                type.Attributes.Add(attribute1);
                global::System.Xml.Schema.XmlSchemaAttribute attribute2 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute2.Name = "tableTypeName";
                attribute2.FixedValue = "Template1DataItemsRootDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                xs.Add(ds.GetSchemaSerializable());
                return type;
            }
        }
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        public class Template1DataItemsRootRowChangeEvent : global::System.EventArgs {
            
            private Template1DataItemsRootRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public Template1DataItemsRootRowChangeEvent(Template1DataItemsRootRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public Template1DataItemsRootRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        public partial class Template1FoldersDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            private global::System.Data.DataColumn columnID;
            
            private global::System.Data.DataColumn columnParentID;
            
            private global::System.Data.DataColumn columnRecursiveParentID;
            
            private global::System.Data.DataColumn columnName;
            
            private global::System.Data.DataColumn columnSequence;
            
            private global::System.Data.DataColumn columnSimulate;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public Template1FoldersDataTable() {
                this.TableName = "Template1Folders";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal Template1FoldersDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IDColumn {
                get {
                    return this.columnID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ParentIDColumn {
                get {
                    return this.columnParentID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RecursiveParentIDColumn {
                get {
                    return this.columnRecursiveParentID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NameColumn {
                get {
                    return this.columnName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SequenceColumn {
                get {
                    return this.columnSequence;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SimulateColumn {
                get {
                    return this.columnSimulate;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public Template1FoldersRow this[int index] {
                get {
                    return ((Template1FoldersRow)(this.Rows[index]));
                }
            }
            
            public event Template1FoldersRowChangeEventHandler Template1FoldersRowChanging;
            
            public event Template1FoldersRowChangeEventHandler Template1FoldersRowChanged;
            
            public event Template1FoldersRowChangeEventHandler Template1FoldersRowDeleting;
            
            public event Template1FoldersRowChangeEventHandler Template1FoldersRowDeleted;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddTemplate1FoldersRow(Template1FoldersRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public Template1FoldersRow FindByID(int ID) {
                return ((Template1FoldersRow)(this.Rows.Find(new object[] {
                            ID})));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                Template1FoldersDataTable cln = ((Template1FoldersDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new Template1FoldersDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnID = base.Columns["ID"];
                this.columnParentID = base.Columns["ParentID"];
                this.columnRecursiveParentID = base.Columns["RecursiveParentID"];
                this.columnName = base.Columns["Name"];
                this.columnSequence = base.Columns["Sequence"];
                this.columnSimulate = base.Columns["Simulate"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnID = new global::System.Data.DataColumn("ID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnID);
                this.columnParentID = new global::System.Data.DataColumn("ParentID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnParentID);
                this.columnRecursiveParentID = new global::System.Data.DataColumn("RecursiveParentID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRecursiveParentID);
                this.columnName = new global::System.Data.DataColumn("Name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnName);
                this.columnSequence = new global::System.Data.DataColumn("Sequence", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSequence);
                this.columnSimulate = new global::System.Data.DataColumn("Simulate", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSimulate);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnID}, true));
                this.columnID.AllowDBNull = false;
                this.columnID.Unique = true;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public Template1FoldersRow NewTemplate1FoldersRow() {
                return ((Template1FoldersRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new Template1FoldersRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(Template1FoldersRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.Template1FoldersRowChanged != null)) {
                    this.Template1FoldersRowChanged(this, new Template1FoldersRowChangeEvent(((Template1FoldersRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.Template1FoldersRowChanging != null)) {
                    this.Template1FoldersRowChanging(this, new Template1FoldersRowChangeEvent(((Template1FoldersRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.Template1FoldersRowDeleted != null)) {
                    this.Template1FoldersRowDeleted(this, new Template1FoldersRowChangeEvent(((Template1FoldersRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.Template1FoldersRowDeleting != null)) {
                    this.Template1FoldersRowDeleting(this, new Template1FoldersRowChangeEvent(((Template1FoldersRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveTemplate1FoldersRow(Template1FoldersRow row) {
                this.Rows.Remove(row);
            }
        }
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        public class Template1FoldersRowChangeEvent : global::System.EventArgs {
            
            private Template1FoldersRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public Template1FoldersRowChangeEvent(Template1FoldersRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public Template1FoldersRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        public partial class Template1FoldersRootDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            private global::System.Data.DataColumn columnID;
            
            private global::System.Data.DataColumn columnParentID;
            
            private global::System.Data.DataColumn columnName;
            
            private global::System.Data.DataColumn columnSequence;
            
            private global::System.Data.DataColumn columnDescription;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public Template1FoldersRootDataTable() {
                this.TableName = "Template1FoldersRoot";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal Template1FoldersRootDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IDColumn {
                get {
                    return this.columnID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ParentIDColumn {
                get {
                    return this.columnParentID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NameColumn {
                get {
                    return this.columnName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SequenceColumn {
                get {
                    return this.columnSequence;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DescriptionColumn {
                get {
                    return this.columnDescription;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public Template1FoldersRootRow this[int index] {
                get {
                    return ((Template1FoldersRootRow)(this.Rows[index]));
                }
            }
            
            public event Template1FoldersRootRowChangeEventHandler Template1FoldersRootRowChanging;
            
            public event Template1FoldersRootRowChangeEventHandler Template1FoldersRootRowChanged;
            
            public event Template1FoldersRootRowChangeEventHandler Template1FoldersRootRowDeleting;
            
            public event Template1FoldersRootRowChangeEventHandler Template1FoldersRootRowDeleted;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddTemplate1FoldersRootRow(Template1FoldersRootRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public Template1FoldersRootRow FindByID(int ID) {
                return ((Template1FoldersRootRow)(this.Rows.Find(new object[] {
                            ID})));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                Template1FoldersRootDataTable cln = ((Template1FoldersRootDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new Template1FoldersRootDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnID = base.Columns["ID"];
                this.columnParentID = base.Columns["ParentID"];
                this.columnName = base.Columns["Name"];
                this.columnSequence = base.Columns["Sequence"];
                this.columnDescription = base.Columns["Description"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnID = new global::System.Data.DataColumn("ID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnID);
                this.columnParentID = new global::System.Data.DataColumn("ParentID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnParentID);
                this.columnName = new global::System.Data.DataColumn("Name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnName);
                this.columnSequence = new global::System.Data.DataColumn("Sequence", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSequence);
                this.columnDescription = new global::System.Data.DataColumn("Description", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDescription);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnID}, true));
                this.columnID.AllowDBNull = false;
                this.columnID.Unique = true;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public Template1FoldersRootRow NewTemplate1FoldersRootRow() {
                return ((Template1FoldersRootRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new Template1FoldersRootRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(Template1FoldersRootRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.Template1FoldersRootRowChanged != null)) {
                    this.Template1FoldersRootRowChanged(this, new Template1FoldersRootRowChangeEvent(((Template1FoldersRootRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.Template1FoldersRootRowChanging != null)) {
                    this.Template1FoldersRootRowChanging(this, new Template1FoldersRootRowChangeEvent(((Template1FoldersRootRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.Template1FoldersRootRowDeleted != null)) {
                    this.Template1FoldersRootRowDeleted(this, new Template1FoldersRootRowChangeEvent(((Template1FoldersRootRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.Template1FoldersRootRowDeleting != null)) {
                    this.Template1FoldersRootRowDeleting(this, new Template1FoldersRootRowChangeEvent(((Template1FoldersRootRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveTemplate1FoldersRootRow(Template1FoldersRootRow row) {
                this.Rows.Remove(row);
            }
        }
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        public class Template1FoldersRootRowChangeEvent : global::System.EventArgs {
            
            private Template1FoldersRootRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public Template1FoldersRootRowChangeEvent(Template1FoldersRootRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public Template1FoldersRootRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        public partial class Template2DataItemsDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            private global::System.Data.DataColumn columnID;
            
            private global::System.Data.DataColumn columnParentID;
            
            private global::System.Data.DataColumn columnName;
            
            private global::System.Data.DataColumn columnSequence;
            
            private global::System.Data.DataColumn columnMonitor;
            
            private global::System.Data.DataColumn columnSimulate;
            
            private global::System.Data.DataColumn columnSimulationSignal;
            
            private global::System.Data.DataColumn columnVector;
            
            private global::System.Data.DataColumn columnVectorLowerBound;
            
            private global::System.Data.DataColumn columnVectorNumElements;
            
            private global::System.Data.DataColumn columnManual;
            
            private global::System.Data.DataColumn columnManualValue;
            
            private global::System.Data.DataColumn columnUseConversion;
            
            private global::System.Data.DataColumn columnConversion;
            
            private global::System.Data.DataColumn columnEUUnits;
            
            private global::System.Data.DataColumn columnDescription;
            
            private global::System.Data.DataColumn columnCloseLabel;
            
            private global::System.Data.DataColumn columnOpenLabel;
            
            private global::System.Data.DataColumn columnDefDisplay;
            
            private global::System.Data.DataColumn columnFgColor;
            
            private global::System.Data.DataColumn columnBkColor;
            
            private global::System.Data.DataColumn columnBlink;
            
            private global::System.Data.DataColumn columnBMPFile;
            
            private global::System.Data.DataColumn columnSoundFile;
            
            private global::System.Data.DataColumn columnHTMLFile;
            
            private global::System.Data.DataColumn columnAVIFile;
            
            private global::System.Data.DataColumn columnLocationType;
            
            private global::System.Data.DataColumn columnStartingAddressOffset;
            
            private global::System.Data.DataColumn columnBitField;
            
            private global::System.Data.DataColumn columnBitNumber;
            
            private global::System.Data.DataColumn columnBitCount;
            
            private global::System.Data.DataColumn columnModbusType;
            
            private global::System.Data.DataColumn columnDataLength;
            
            private global::System.Data.DataColumn columnGenerateAlarms;
            
            private global::System.Data.DataColumn columnMessagePrefix;
            
            private global::System.Data.DataColumn columnDigitalAlarmDefinition;
            
            private global::System.Data.DataColumn columnLimitAlarmDefinition;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public Template2DataItemsDataTable() {
                this.TableName = "Template2DataItems";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal Template2DataItemsDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IDColumn {
                get {
                    return this.columnID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ParentIDColumn {
                get {
                    return this.columnParentID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NameColumn {
                get {
                    return this.columnName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SequenceColumn {
                get {
                    return this.columnSequence;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MonitorColumn {
                get {
                    return this.columnMonitor;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SimulateColumn {
                get {
                    return this.columnSimulate;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SimulationSignalColumn {
                get {
                    return this.columnSimulationSignal;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VectorColumn {
                get {
                    return this.columnVector;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VectorLowerBoundColumn {
                get {
                    return this.columnVectorLowerBound;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VectorNumElementsColumn {
                get {
                    return this.columnVectorNumElements;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ManualColumn {
                get {
                    return this.columnManual;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ManualValueColumn {
                get {
                    return this.columnManualValue;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UseConversionColumn {
                get {
                    return this.columnUseConversion;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ConversionColumn {
                get {
                    return this.columnConversion;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn EUUnitsColumn {
                get {
                    return this.columnEUUnits;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DescriptionColumn {
                get {
                    return this.columnDescription;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CloseLabelColumn {
                get {
                    return this.columnCloseLabel;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn OpenLabelColumn {
                get {
                    return this.columnOpenLabel;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DefDisplayColumn {
                get {
                    return this.columnDefDisplay;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn FgColorColumn {
                get {
                    return this.columnFgColor;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn BkColorColumn {
                get {
                    return this.columnBkColor;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn BlinkColumn {
                get {
                    return this.columnBlink;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn BMPFileColumn {
                get {
                    return this.columnBMPFile;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SoundFileColumn {
                get {
                    return this.columnSoundFile;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn HTMLFileColumn {
                get {
                    return this.columnHTMLFile;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AVIFileColumn {
                get {
                    return this.columnAVIFile;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LocationTypeColumn {
                get {
                    return this.columnLocationType;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn StartingAddressOffsetColumn {
                get {
                    return this.columnStartingAddressOffset;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn BitFieldColumn {
                get {
                    return this.columnBitField;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn BitNumberColumn {
                get {
                    return this.columnBitNumber;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn BitCountColumn {
                get {
                    return this.columnBitCount;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ModbusTypeColumn {
                get {
                    return this.columnModbusType;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DataLengthColumn {
                get {
                    return this.columnDataLength;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn GenerateAlarmsColumn {
                get {
                    return this.columnGenerateAlarms;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MessagePrefixColumn {
                get {
                    return this.columnMessagePrefix;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DigitalAlarmDefinitionColumn {
                get {
                    return this.columnDigitalAlarmDefinition;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LimitAlarmDefinitionColumn {
                get {
                    return this.columnLimitAlarmDefinition;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public Template2DataItemsRow this[int index] {
                get {
                    return ((Template2DataItemsRow)(this.Rows[index]));
                }
            }
            
            public event Template2DataItemsRowChangeEventHandler Template2DataItemsRowChanging;
            
            public event Template2DataItemsRowChangeEventHandler Template2DataItemsRowChanged;
            
            public event Template2DataItemsRowChangeEventHandler Template2DataItemsRowDeleting;
            
            public event Template2DataItemsRowChangeEventHandler Template2DataItemsRowDeleted;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddTemplate2DataItemsRow(Template2DataItemsRow row) {
                this.Rows.Add(row);
            }
        }
        
        public partial class Template2DataItemsRow : global::System.Data.DataRow {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SoundFile {
                get {
                    try {
                        return ((string)(this[this.tableTemplate2DataItems.SoundFileColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SoundFile\' in table \'Template2DataItems\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTemplate2DataItems.SoundFileColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string HTMLFile {
                get {
                    try {
                        return ((string)(this[this.tableTemplate2DataItems.HTMLFileColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'HTMLFile\' in table \'Template2DataItems\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTemplate2DataItems.HTMLFileColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string AVIFile {
                get {
                    try {
                        return ((string)(this[this.tableTemplate2DataItems.AVIFileColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'AVIFile\' in table \'Template2DataItems\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTemplate2DataItems.AVIFileColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int LocationType {
                get {
                    try {
                        return ((int)(this[this.tableTemplate2DataItems.LocationTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LocationType\' in table \'Template2DataItems\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTemplate2DataItems.LocationTypeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int StartingAddressOffset {
                get {
                    try {
                        return ((int)(this[this.tableTemplate2DataItems.StartingAddressOffsetColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'StartingAddressOffset\' in table \'Template2DataItems\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTemplate2DataItems.StartingAddressOffsetColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool BitField {
                get {
                    try {
                        return ((bool)(this[this.tableTemplate2DataItems.BitFieldColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'BitField\' in table \'Template2DataItems\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTemplate2DataItems.BitFieldColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int BitNumber {
                get {
                    try {
                        return ((int)(this[this.tableTemplate2DataItems.BitNumberColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'BitNumber\' in table \'Template2DataItems\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTemplate2DataItems.BitNumberColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int BitCount {
                get {
                    try {
                        return ((int)(this[this.tableTemplate2DataItems.BitCountColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'BitCount\' in table \'Template2DataItems\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTemplate2DataItems.BitCountColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ModbusType {
                get {
                    try {
                        return ((int)(this[this.tableTemplate2DataItems.ModbusTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ModbusType\' in table \'Template2DataItems\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTemplate2DataItems.ModbusTypeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int DataLength {
                get {
                    try {
                        return ((int)(this[this.tableTemplate2DataItems.DataLengthColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DataLength\' in table \'Template2DataItems\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTemplate2DataItems.DataLengthColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool GenerateAlarms {
                get {
                    try {
                        return ((bool)(this[this.tableTemplate2DataItems.GenerateAlarmsColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'GenerateAlarms\' in table \'Template2DataItems\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTemplate2DataItems.GenerateAlarmsColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string MessagePrefix {
                get {
                    try {
                        return ((string)(this[this.tableTemplate2DataItems.MessagePrefixColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'MessagePrefix\' in table \'Template2DataItems\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTemplate2DataItems.MessagePrefixColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int DigitalAlarmDefinition {
                get {
                    try {
                        return ((int)(this[this.tableTemplate2DataItems.DigitalAlarmDefinitionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DigitalAlarmDefinition\' in table \'Template2DataItems\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTemplate2DataItems.DigitalAlarmDefinitionColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int LimitAlarmDefinition {
                get {
                    try {
                        return ((int)(this[this.tableTemplate2DataItems.LimitAlarmDefinitionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LimitAlarmDefinition\' in table \'Template2DataItems\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTemplate2DataItems.LimitAlarmDefinitionColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSoundFileNull() {
                return this.IsNull(this.tableTemplate2DataItems.SoundFileColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSoundFileNull() {
                this[this.tableTemplate2DataItems.SoundFileColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsHTMLFileNull() {
                return this.IsNull(this.tableTemplate2DataItems.HTMLFileColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetHTMLFileNull() {
                this[this.tableTemplate2DataItems.HTMLFileColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAVIFileNull() {
                return this.IsNull(this.tableTemplate2DataItems.AVIFileColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAVIFileNull() {
                this[this.tableTemplate2DataItems.AVIFileColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLocationTypeNull() {
                return this.IsNull(this.tableTemplate2DataItems.LocationTypeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLocationTypeNull() {
                this[this.tableTemplate2DataItems.LocationTypeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsStartingAddressOffsetNull() {
                return this.IsNull(this.tableTemplate2DataItems.StartingAddressOffsetColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetStartingAddressOffsetNull() {
                this[this.tableTemplate2DataItems.StartingAddressOffsetColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBitFieldNull() {
                return this.IsNull(this.tableTemplate2DataItems.BitFieldColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBitFieldNull() {
                this[this.tableTemplate2DataItems.BitFieldColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBitNumberNull() {
                return this.IsNull(this.tableTemplate2DataItems.BitNumberColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBitNumberNull() {
                this[this.tableTemplate2DataItems.BitNumberColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBitCountNull() {
                return this.IsNull(this.tableTemplate2DataItems.BitCountColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBitCountNull() {
                this[this.tableTemplate2DataItems.BitCountColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsModbusTypeNull() {
                return this.IsNull(this.tableTemplate2DataItems.ModbusTypeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetModbusTypeNull() {
                this[this.tableTemplate2DataItems.ModbusTypeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDataLengthNull() {
                return this.IsNull(this.tableTemplate2DataItems.DataLengthColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDataLengthNull() {
                this[this.tableTemplate2DataItems.DataLengthColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsGenerateAlarmsNull() {
                return this.IsNull(this.tableTemplate2DataItems.GenerateAlarmsColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetGenerateAlarmsNull() {
                this[this.tableTemplate2DataItems.GenerateAlarmsColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMessagePrefixNull() {
                return this.IsNull(this.tableTemplate2DataItems.MessagePrefixColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMessagePrefixNull() {
                this[this.tableTemplate2DataItems.MessagePrefixColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDigitalAlarmDefinitionNull() {
                return this.IsNull(this.tableTemplate2DataItems.DigitalAlarmDefinitionColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDigitalAlarmDefinitionNull() {
                this[this.tableTemplate2DataItems.DigitalAlarmDefinitionColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLimitAlarmDefinitionNull() {
                return this.IsNull(this.tableTemplate2DataItems.LimitAlarmDefinitionColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLimitAlarmDefinitionNull() {
                this[this.tableTemplate2DataItems.LimitAlarmDefinitionColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        public class Template2DataItemsRowChangeEvent : global::System.EventArgs {
            
            private Template2DataItemsRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public Template2DataItemsRowChangeEvent(Template2DataItemsRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public Template2DataItemsRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        public partial class Template2DataItemsRootDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public Template2DataItemsRootRow FindByID(int ID) {
                return ((Template2DataItemsRootRow)(this.Rows.Find(new object[] {
                            ID})));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                Template2DataItemsRootDataTable cln = ((Template2DataItemsRootDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new Template2DataItemsRootDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnID = base.Columns["ID"];
                this.columnParentID = base.Columns["ParentID"];
                this.columnName = base.Columns["Name"];
                this.columnSequence = base.Columns["Sequence"];
                this.columnMonitor = base.Columns["Monitor"];
                this.columnSimulate = base.Columns["Simulate"];
                this.columnSimulationSignal = base.Columns["SimulationSignal"];
                this.columnVector = base.Columns["Vector"];
                this.columnVectorLowerBound = base.Columns["VectorLowerBound"];
                this.columnVectorNumElements = base.Columns["VectorNumElements"];
                this.columnManual = base.Columns["Manual"];
                this.columnManualValue = base.Columns["ManualValue"];
                this.columnUseConversion = base.Columns["UseConversion"];
                this.columnConversion = base.Columns["Conversion"];
                this.columnEUUnits = base.Columns["EUUnits"];
                this.columnDescription = base.Columns["Description"];
                this.columnCloseLabel = base.Columns["CloseLabel"];
                this.columnOpenLabel = base.Columns["OpenLabel"];
                this.columnDefDisplay = base.Columns["DefDisplay"];
                this.columnFgColor = base.Columns["FgColor"];
                this.columnBkColor = base.Columns["BkColor"];
                this.columnBlink = base.Columns["Blink"];
                this.columnBMPFile = base.Columns["BMPFile"];
                this.columnSoundFile = base.Columns["SoundFile"];
                this.columnHTMLFile = base.Columns["HTMLFile"];
                this.columnAVIFile = base.Columns["AVIFile"];
                this.columnLocationType = base.Columns["LocationType"];
                this.columnStartingAddressOffset = base.Columns["StartingAddressOffset"];
                this.columnBitField = base.Columns["BitField"];
                this.columnBitNumber = base.Columns["BitNumber"];
                this.columnBitCount = base.Columns["BitCount"];
                this.columnModbusType = base.Columns["ModbusType"];
                this.columnDataLength = base.Columns["DataLength"];
                this.columnGenerateAlarms = base.Columns["GenerateAlarms"];
                this.columnMessagePrefix = base.Columns["MessagePrefix"];
                this.columnDigitalAlarmDefinition = base.Columns["DigitalAlarmDefinition"];
                this.columnLimitAlarmDefinition = base.Columns["LimitAlarmDefinition"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnID = new global::System.Data.DataColumn("ID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnID);
                this.columnParentID = new global::System.Data.DataColumn("ParentID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnParentID);
                this.columnName = new global::System.Data.DataColumn("Name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnName);
                this.columnSequence = new global::System.Data.DataColumn("Sequence", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSequence);
                this.columnMonitor = new global::System.Data.DataColumn("Monitor", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMonitor);
                this.columnSimulate = new global::System.Data.DataColumn("Simulate", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSimulate);
                this.columnSimulationSignal = new global::System.Data.DataColumn("SimulationSignal", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSimulationSignal);
                this.columnVector = new global::System.Data.DataColumn("Vector", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVector);
                this.columnVectorLowerBound = new global::System.Data.DataColumn("VectorLowerBound", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVectorLowerBound);
                this.columnVectorNumElements = new global::System.Data.DataColumn("VectorNumElements", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVectorNumElements);
                this.columnManual = new global::System.Data.DataColumn("Manual", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnManual);
                this.columnManualValue = new global::System.Data.DataColumn("ManualValue", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnManualValue);
                this.columnUseConversion = new global::System.Data.DataColumn("UseConversion", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUseConversion);
                this.columnConversion = new global::System.Data.DataColumn("Conversion", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnConversion);
                this.columnEUUnits = new global::System.Data.DataColumn("EUUnits", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEUUnits);
                this.columnDescription = new global::System.Data.DataColumn("Description", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDescription);
                this.columnCloseLabel = new global::System.Data.DataColumn("CloseLabel", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCloseLabel);
                this.columnOpenLabel = new global::System.Data.DataColumn("OpenLabel", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOpenLabel);
                this.columnDefDisplay = new global::System.Data.DataColumn("DefDisplay", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefDisplay);
                this.columnFgColor = new global::System.Data.DataColumn("FgColor", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFgColor);
                this.columnBkColor = new global::System.Data.DataColumn("BkColor", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBkColor);
                this.columnBlink = new global::System.Data.DataColumn("Blink", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBlink);
                this.columnBMPFile = new global::System.Data.DataColumn("BMPFile", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBMPFile);
                this.columnSoundFile = new global::System.Data.DataColumn("SoundFile", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSoundFile);
                this.columnHTMLFile = new global::System.Data.DataColumn("HTMLFile", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHTMLFile);
                this.columnAVIFile = new global::System.Data.DataColumn("AVIFile", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAVIFile);
                this.columnLocationType = new global::System.Data.DataColumn("LocationType", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLocationType);
                this.columnStartingAddressOffset = new global::System.Data.DataColumn("StartingAddressOffset", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnStartingAddressOffset);
                this.columnBitField = new global::System.Data.DataColumn("BitField", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBitField);
                this.columnBitNumber = new global::System.Data.DataColumn("BitNumber", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBitNumber);
                this.columnBitCount = new global::System.Data.DataColumn("BitCount", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBitCount);
                this.columnModbusType = new global::System.Data.DataColumn("ModbusType", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnModbusType);
                this.columnDataLength = new global::System.Data.DataColumn("DataLength", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDataLength);
                this.columnGenerateAlarms = new global::System.Data.DataColumn("GenerateAlarms", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnGenerateAlarms);
                this.columnMessagePrefix = new global::System.Data.DataColumn("MessagePrefix", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMessagePrefix);
                this.columnDigitalAlarmDefinition = new global::System.Data.DataColumn("DigitalAlarmDefinition", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDigitalAlarmDefinition);
                this.columnLimitAlarmDefinition = new global::System.Data.DataColumn("LimitAlarmDefinition", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLimitAlarmDefinition);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnID}, true));
                this.columnID.AllowDBNull = false;
                this.columnID.Unique = true;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public Template2DataItemsRootRow NewTemplate2DataItemsRootRow() {
                return ((Template2DataItemsRootRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new Template2DataItemsRootRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(Template2DataItemsRootRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.Template2DataItemsRootRowChanged != null)) {
                    this.Template2DataItemsRootRowChanged(this, new Template2DataItemsRootRowChangeEvent(((Template2DataItemsRootRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.Template2DataItemsRootRowChanging != null)) {
                    this.Template2DataItemsRootRowChanging(this, new Template2DataItemsRootRowChangeEvent(((Template2DataItemsRootRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.Template2DataItemsRootRowDeleted != null)) {
                    this.Template2DataItemsRootRowDeleted(this, new Template2DataItemsRootRowChangeEvent(((Template2DataItemsRootRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.Template2DataItemsRootRowDeleting != null)) {
                    this.Template2DataItemsRootRowDeleting(this, new Template2DataItemsRootRowChangeEvent(((Template2DataItemsRootRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveTemplate2DataItemsRootRow(Template2DataItemsRootRow row) {
                this.Rows.Remove(row);
            }
        }
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        public class Template2DataItemsRootRowChangeEvent : global::System.EventArgs {
            
            private Template2DataItemsRootRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public Template2DataItemsRootRowChangeEvent(Template2DataItemsRootRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public Template2DataItemsRootRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        public partial class Template2FoldersDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            private global::System.Data.DataColumn columnID;
            
            private global::System.Data.DataColumn columnParentID;
            
            private global::System.Data.DataColumn columnRecursiveParentID;
            
            private global::System.Data.DataColumn columnName;
            
            private global::System.Data.DataColumn columnSequence;
            
            private global::System.Data.DataColumn columnSimulate;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public Template2FoldersDataTable() {
                this.TableName = "Template2Folders";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal Template2FoldersDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IDColumn {
                get {
                    return this.columnID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ParentIDColumn {
                get {
                    return this.columnParentID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RecursiveParentIDColumn {
                get {
                    return this.columnRecursiveParentID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NameColumn {
                get {
                    return this.columnName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SequenceColumn {
                get {
                    return this.columnSequence;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SimulateColumn {
                get {
                    return this.columnSimulate;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public Template2FoldersRow this[int index] {
                get {
                    return ((Template2FoldersRow)(this.Rows[index]));
                }
            }
            
            public event Template2FoldersRowChangeEventHandler Template2FoldersRowChanging;
            
            public event Template2FoldersRowChangeEventHandler Template2FoldersRowChanged;
            
            public event Template2FoldersRowChangeEventHandler Template2FoldersRowDeleting;
            
            public event Template2FoldersRowChangeEventHandler Template2FoldersRowDeleted;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddTemplate2FoldersRow(Template2FoldersRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public Template2FoldersRow FindByID(int ID) {
                return ((Template2FoldersRow)(this.Rows.Find(new object[] {
                            ID})));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                Template2FoldersDataTable cln = ((Template2FoldersDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new Template2FoldersDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnID = base.Columns["ID"];
                this.columnParentID = base.Columns["ParentID"];
                this.columnRecursiveParentID = base.Columns["RecursiveParentID"];
                this.columnName = base.Columns["Name"];
                this.columnSequence = base.Columns["Sequence"];
                this.columnSimulate = base.Columns["Simulate"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnID = new global::System.Data.DataColumn("ID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnID);
                this.columnParentID = new global::System.Data.DataColumn("ParentID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnParentID);
                this.columnRecursiveParentID = new global::System.Data.DataColumn("RecursiveParentID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRecursiveParentID);
                this.columnName = new global::System.Data.DataColumn("Name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnName);
                this.columnSequence = new global::System.Data.DataColumn("Sequence", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSequence);
                this.columnSimulate = new global::System.Data.DataColumn("Simulate", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSimulate);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnID}, true));
                this.columnID.AllowDBNull = false;
                this.columnID.Unique = true;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public Template2FoldersRow NewTemplate2FoldersRow() {
                return ((Template2FoldersRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new Template2FoldersRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(Template2FoldersRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.Template2FoldersRowChanged != null)) {
                    this.Template2FoldersRowChanged(this, new Template2FoldersRowChangeEvent(((Template2FoldersRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.Template2FoldersRowChanging != null)) {
                    this.Template2FoldersRowChanging(this, new Template2FoldersRowChangeEvent(((Template2FoldersRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.Template2FoldersRowDeleted != null)) {
                    this.Template2FoldersRowDeleted(this, new Template2FoldersRowChangeEvent(((Template2FoldersRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.Template2FoldersRowDeleting != null)) {
                    this.Template2FoldersRowDeleting(this, new Template2FoldersRowChangeEvent(((Template2FoldersRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveTemplate2FoldersRow(Template2FoldersRow row) {
                this.Rows.Remove(row);
            }
        }
        
        public partial class Template2FoldersRow : global::System.Data.DataRow {
            
            private Template2FoldersDataTable tableTemplate2Folders;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal Template2FoldersRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableTemplate2Folders = ((Template2FoldersDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ID {
                get {
                    return ((int)(this[this.tableTemplate2Folders.IDColumn]));
                }
                set {
                    this[this.tableTemplate2Folders.IDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ParentID {
                get {
                    try {
                        return ((int)(this[this.tableTemplate2Folders.ParentIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ParentID\' in table \'Template2Folders\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTemplate2Folders.ParentIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int RecursiveParentID {
                get {
                    try {
                        return ((int)(this[this.tableTemplate2Folders.RecursiveParentIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'RecursiveParentID\' in table \'Template2Folders\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTemplate2Folders.RecursiveParentIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Name {
                get {
                    try {
                        return ((string)(this[this.tableTemplate2Folders.NameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Name\' in table \'Template2Folders\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTemplate2Folders.NameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Sequence {
                get {
                    try {
                        return ((int)(this[this.tableTemplate2Folders.SequenceColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Sequence\' in table \'Template2Folders\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTemplate2Folders.SequenceColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Simulate {
                get {
                    try {
                        return ((bool)(this[this.tableTemplate2Folders.SimulateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Simulate\' in table \'Template2Folders\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTemplate2Folders.SimulateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsParentIDNull() {
                return this.IsNull(this.tableTemplate2Folders.ParentIDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetParentIDNull() {
                this[this.tableTemplate2Folders.ParentIDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRecursiveParentIDNull() {
                return this.IsNull(this.tableTemplate2Folders.RecursiveParentIDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRecursiveParentIDNull() {
                this[this.tableTemplate2Folders.RecursiveParentIDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsNameNull() {
                return this.IsNull(this.tableTemplate2Folders.NameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetNameNull() {
                this[this.tableTemplate2Folders.NameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSequenceNull() {
                return this.IsNull(this.tableTemplate2Folders.SequenceColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSequenceNull() {
                this[this.tableTemplate2Folders.SequenceColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSimulateNull() {
                return this.IsNull(this.tableTemplate2Folders.SimulateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSimulateNull() {
                this[this.tableTemplate2Folders.SimulateColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        public class Template2FoldersRowChangeEvent : global::System.EventArgs {
            
            private Template2FoldersRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public Template2FoldersRowChangeEvent(Template2FoldersRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public Template2FoldersRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        public partial class Template2FoldersRootDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            private global::System.Data.DataColumn columnID;
            
            private global::System.Data.DataColumn columnParentID;
            
            private global::System.Data.DataColumn columnName;
            
            private global::System.Data.DataColumn columnSequence;
            
            private global::System.Data.DataColumn columnDescription;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public Template2FoldersRootDataTable() {
                this.TableName = "Template2FoldersRoot";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal Template2FoldersRootDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IDColumn {
                get {
                    return this.columnID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ParentIDColumn {
                get {
                    return this.columnParentID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NameColumn {
                get {
                    return this.columnName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SequenceColumn {
                get {
                    return this.columnSequence;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DescriptionColumn {
                get {
                    return this.columnDescription;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public Template2FoldersRootRow this[int index] {
                get {
                    return ((Template2FoldersRootRow)(this.Rows[index]));
                }
            }
            
            public event Template2FoldersRootRowChangeEventHandler Template2FoldersRootRowChanging;
            
            public event Template2FoldersRootRowChangeEventHandler Template2FoldersRootRowChanged;
            
            public event Template2FoldersRootRowChangeEventHandler Template2FoldersRootRowDeleting;
            
            public event Template2FoldersRootRowChangeEventHandler Template2FoldersRootRowDeleted;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddTemplate2FoldersRootRow(Template2FoldersRootRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public Template2FoldersRootRow FindByID(int ID) {
                return ((Template2FoldersRootRow)(this.Rows.Find(new object[] {
                            ID})));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                Template2FoldersRootDataTable cln = ((Template2FoldersRootDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new Template2FoldersRootDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnID = base.Columns["ID"];
                this.columnParentID = base.Columns["ParentID"];
                this.columnName = base.Columns["Name"];
                this.columnSequence = base.Columns["Sequence"];
                this.columnDescription = base.Columns["Description"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnID = new global::System.Data.DataColumn("ID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnID);
                this.columnParentID = new global::System.Data.DataColumn("ParentID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnParentID);
                this.columnName = new global::System.Data.DataColumn("Name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnName);
                this.columnSequence = new global::System.Data.DataColumn("Sequence", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSequence);
                this.columnDescription = new global::System.Data.DataColumn("Description", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDescription);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnID}, true));
                this.columnID.AllowDBNull = false;
                this.columnID.Unique = true;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public Template2FoldersRootRow NewTemplate2FoldersRootRow() {
                return ((Template2FoldersRootRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new Template2FoldersRootRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(Template2FoldersRootRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.Template2FoldersRootRowChanged != null)) {
                    this.Template2FoldersRootRowChanged(this, new Template2FoldersRootRowChangeEvent(((Template2FoldersRootRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.Template2FoldersRootRowChanging != null)) {
                    this.Template2FoldersRootRowChanging(this, new Template2FoldersRootRowChangeEvent(((Template2FoldersRootRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.Template2FoldersRootRowDeleted != null)) {
                    this.Template2FoldersRootRowDeleted(this, new Template2FoldersRootRowChangeEvent(((Template2FoldersRootRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.Template2FoldersRootRowDeleting != null)) {
                    this.Template2FoldersRootRowDeleting(this, new Template2FoldersRootRowChangeEvent(((Template2FoldersRootRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveTemplate2FoldersRootRow(Template2FoldersRootRow row) {
                this.Rows.Remove(row);
            }
        }
        
        public partial class Template2FoldersRootRow : global::System.Data.DataRow {
            
            private Template2FoldersRootDataTable tableTemplate2FoldersRoot;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal Template2FoldersRootRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableTemplate2FoldersRoot = ((Template2FoldersRootDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ID {
                get {
                    return ((int)(this[this.tableTemplate2FoldersRoot.IDColumn]));
                }
                set {
                    this[this.tableTemplate2FoldersRoot.IDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ParentID {
                get {
                    try {
                        return ((int)(this[this.tableTemplate2FoldersRoot.ParentIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ParentID\' in table \'Template2FoldersRoot\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTemplate2FoldersRoot.ParentIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Name {
                get {
                    try {
                        return ((string)(this[this.tableTemplate2FoldersRoot.NameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Name\' in table \'Template2FoldersRoot\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTemplate2FoldersRoot.NameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Sequence {
                get {
                    try {
                        return ((int)(this[this.tableTemplate2FoldersRoot.SequenceColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Sequence\' in table \'Template2FoldersRoot\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTemplate2FoldersRoot.SequenceColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Description {
                get {
                    try {
                        return ((string)(this[this.tableTemplate2FoldersRoot.DescriptionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Description\' in table \'Template2FoldersRoot\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTemplate2FoldersRoot.DescriptionColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsParentIDNull() {
                return this.IsNull(this.tableTemplate2FoldersRoot.ParentIDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetParentIDNull() {
                this[this.tableTemplate2FoldersRoot.ParentIDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsNameNull() {
                return this.IsNull(this.tableTemplate2FoldersRoot.NameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetNameNull() {
                this[this.tableTemplate2FoldersRoot.NameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSequenceNull() {
                return this.IsNull(this.tableTemplate2FoldersRoot.SequenceColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSequenceNull() {
                this[this.tableTemplate2FoldersRoot.SequenceColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDescriptionNull() {
                return this.IsNull(this.tableTemplate2FoldersRoot.DescriptionColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDescriptionNull() {
                this[this.tableTemplate2FoldersRoot.DescriptionColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        public class Template2FoldersRootRowChangeEvent : global::System.EventArgs {
            
            private Template2FoldersRootRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public Template2FoldersRootRowChangeEvent(Template2FoldersRootRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public Template2FoldersRootRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        public partial class TemplatesRootDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            private global::System.Data.DataColumn columnID;
            
            private global::System.Data.DataColumn columnParentID;
            
            private global::System.Data.DataColumn columnName;
            
            private global::System.Data.DataColumn columnSequence;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public TemplatesRootDataTable() {
                this.TableName = "TemplatesRoot";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal TemplatesRootDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IDColumn {
                get {
                    return this.columnID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ParentIDColumn {
                get {
                    return this.columnParentID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NameColumn {
                get {
                    return this.columnName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SequenceColumn {
                get {
                    return this.columnSequence;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public TemplatesRootRow this[int index] {
                get {
                    return ((TemplatesRootRow)(this.Rows[index]));
                }
            }
            
            public event TemplatesRootRowChangeEventHandler TemplatesRootRowChanging;
            
            public event TemplatesRootRowChangeEventHandler TemplatesRootRowChanged;
            
            public event TemplatesRootRowChangeEventHandler TemplatesRootRowDeleting;
            
            public event TemplatesRootRowChangeEventHandler TemplatesRootRowDeleted;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddTemplatesRootRow(TemplatesRootRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public TemplatesRootRow FindByID(int ID) {
                return ((TemplatesRootRow)(this.Rows.Find(new object[] {
                            ID})));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                TemplatesRootDataTable cln = ((TemplatesRootDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new TemplatesRootDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnID = base.Columns["ID"];
                this.columnParentID = base.Columns["ParentID"];
                this.columnName = base.Columns["Name"];
                this.columnSequence = base.Columns["Sequence"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnID = new global::System.Data.DataColumn("ID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnID);
                this.columnParentID = new global::System.Data.DataColumn("ParentID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnParentID);
                this.columnName = new global::System.Data.DataColumn("Name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnName);
                this.columnSequence = new global::System.Data.DataColumn("Sequence", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSequence);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnID}, true));
                this.columnID.AllowDBNull = false;
                this.columnID.Unique = true;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public TemplatesRootRow NewTemplatesRootRow() {
                return ((TemplatesRootRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new TemplatesRootRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(TemplatesRootRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.TemplatesRootRowChanged != null)) {
                    this.TemplatesRootRowChanged(this, new TemplatesRootRowChangeEvent(((TemplatesRootRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.TemplatesRootRowChanging != null)) {
                    this.TemplatesRootRowChanging(this, new TemplatesRootRowChangeEvent(((TemplatesRootRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.TemplatesRootRowDeleted != null)) {
                    this.TemplatesRootRowDeleted(this, new TemplatesRootRowChangeEvent(((TemplatesRootRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.TemplatesRootRowDeleting != null)) {
                    this.TemplatesRootRowDeleting(this, new TemplatesRootRowChangeEvent(((TemplatesRootRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveTemplatesRootRow(TemplatesRootRow row) {
                this.Rows.Remove(row);
            }
        }
        
        public partial class TemplatesRootRow : global::System.Data.DataRow {
            
            private TemplatesRootDataTable tableTemplatesRoot;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal TemplatesRootRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableTemplatesRoot = ((TemplatesRootDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ID {
                get {
                    return ((int)(this[this.tableTemplatesRoot.IDColumn]));
                }
                set {
                    this[this.tableTemplatesRoot.IDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ParentID {
                get {
                    try {
                        return ((int)(this[this.tableTemplatesRoot.ParentIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ParentID\' in table \'TemplatesRoot\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTemplatesRoot.ParentIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Name {
                get {
                    try {
                        return ((string)(this[this.tableTemplatesRoot.NameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Name\' in table \'TemplatesRoot\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTemplatesRoot.NameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Sequence {
                get {
                    try {
                        return ((int)(this[this.tableTemplatesRoot.SequenceColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Sequence\' in table \'TemplatesRoot\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTemplatesRoot.SequenceColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsParentIDNull() {
                return this.IsNull(this.tableTemplatesRoot.ParentIDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetParentIDNull() {
                this[this.tableTemplatesRoot.ParentIDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsNameNull() {
                return this.IsNull(this.tableTemplatesRoot.NameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetNameNull() {
                this[this.tableTemplatesRoot.NameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSequenceNull() {
                return this.IsNull(this.tableTemplatesRoot.SequenceColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSequenceNull() {
                this[this.tableTemplatesRoot.SequenceColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        public class TemplatesRootRowChangeEvent : global::System.EventArgs {
            
            private TemplatesRootRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public TemplatesRootRowChangeEvent(TemplatesRootRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public TemplatesRootRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
    }
}
