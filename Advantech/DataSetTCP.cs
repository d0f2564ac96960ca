/*
 * Typed ADO.NET tables nested in DataSetTCP hold rows of per-item settings, each keyed by a unique
 * integer ID and tied to a parent row through ParentID. Both tables cache one DataColumn field per
 * column. InitClass fills those fields when it builds the schema, and InitVars fills them by name
 * lookup after cloning or deserialization, so one of the two must run before any column accessor
 * is used. Template2DataItemsDataTable adds rows from typed arguments in the same column order
 * that InitClass creates, finds rows by the ID primary key, and raises typed events after the base
 * row events. It also supplies the XML schema used to serialize the table, adding the dataset
 * schema to a schema set only when no byte-identical copy is already there.
 */
namespace Advantech
{ 
    namespace CompOPC
    {
        using System;
        using System.Collections;
        using System.Net.Sockets;
        using System.Xml.Schema;
        using System.IO;
        using System.Data;
        using System.ComponentModel ;
        using System.ComponentModel.Design;
        using System.Xml.Serialization;
        using System.Windows.Forms;
        using Advantech.Adam; 

        public partial class DataSetTCP : DataSet
        {
            /// <summary>
            /// Represents the strongly named DataTable class.
            /// </summary>
            [Serializable(), 
            XmlSchemaProviderAttribute("GetTypedTableSchema")]
            public partial class Template2DataItemsRootDataTable : DataTable, IEnumerable
            {
                /// <summary>
                /// Each field holds one column object of this table, so the typed accessors return
                /// a cached reference instead of looking the column up by name on every call.
                /// </summary>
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

                /// <summary>
                /// Builds a fresh, empty table. The column set is created between BeginInit and
                /// EndInit, so the table stays in its initializing state until every column and
                /// constraint has been added.
                /// </summary>
                [System.Diagnostics.DebuggerNonUserCode()]
                public Template2DataItemsRootDataTable()
                {
                    this.TableName = "Template2DataItemsRoot";
                    this.BeginInit();
                    this.InitClass();
                    this.EndInit();
                }

                /// <summary>
                /// Copies only table-level settings from an existing table, not its columns or
                /// rows. table.DataSet is dereferenced, so the source table must belong to a
                /// DataSet.
                /// </summary>
                [System.Diagnostics.DebuggerNonUserCode()]
                internal Template2DataItemsRootDataTable(System.Data.DataTable table)
                {
                    this.TableName = table.TableName;
                    // CaseSensitive is copied only when it differs from the owning dataset's
                    // value, so a table that matches its dataset keeps inheriting the setting
                    // instead of fixing it.
                    if ((table.CaseSensitive != table.DataSet.CaseSensitive))
                    {
                        this.CaseSensitive = table.CaseSensitive;
                    }
                    // Cultures are compared by their string names rather than by reference. The
                    // locale is copied only when the source table overrides its dataset's culture.
                    if ((table.Locale.ToString() != table.DataSet.Locale.ToString()))
                    {
                        this.Locale = table.Locale;
                    }
                    // The namespace follows the same rule: an explicit value is kept only if it
                    // differs from the dataset's namespace.
                    if ((table.Namespace != table.DataSet.Namespace))
                    {
                        this.Namespace = table.Namespace;
                    }
                    // Prefix and MinimumCapacity are copied unconditionally because the dataset
                    // has no inherited value for them to match.
                    this.Prefix = table.Prefix;
                    this.MinimumCapacity = table.MinimumCapacity;
                }

                /// <summary>
                /// Used when the table is deserialized. The base constructor restores columns and
                /// rows from the stream, and InitVars then points the cached column fields at those
                /// restored columns by name.
                /// </summary>
                [System.Diagnostics.DebuggerNonUserCode()]
                protected Template2DataItemsRootDataTable(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : 
                        base(info, context)
                {
                    this.InitVars();
                }

                /// <summary>
                /// Like every ...Column property below, this returns the cached field. The field
                /// stays null until InitClass or InitVars has assigned it.
                /// </summary>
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

                /// <summary>
                /// Hidden from property grids by Browsable(false). It gives the same number as
                /// Rows.Count, which includes rows marked Deleted but not yet accepted.
                /// </summary>
                [System.Diagnostics.DebuggerNonUserCode()]
                [Browsable(false)]
                public int Count
                {
                    get
                    {
                        return this.Rows.Count;
                    }
                }

                /// <summary>
                /// Casts the row at the given position to the typed row class. An index below zero
                /// or at Count or above throws from the underlying row collection.
                /// </summary>
                [System.Diagnostics.DebuggerNonUserCode()]
                public Template2DataItemsRootRow this[int index]
                {
                    get
                    {
                        return ((Template2DataItemsRootRow)(this.Rows[index]));
                    }
                }

                /// <summary>
                /// These are the typed counterparts of the DataTable row events, one each for
                /// changing, changed, deleting and deleted.
                /// </summary>
                public event Template2DataItemsRootRowChangeEventHandler Template2DataItemsRootRowChanging;

                public event Template2DataItemsRootRowChangeEventHandler Template2DataItemsRootRowChanged;

                public event Template2DataItemsRootRowChangeEventHandler Template2DataItemsRootRowDeleting;

                public event Template2DataItemsRootRowChangeEventHandler Template2DataItemsRootRowDeleted;

                /// <summary>
                /// Attaches a row built elsewhere. Rows.Add throws if the row already belongs to a
                /// table or if its values break a column constraint.
                /// </summary>
                [System.Diagnostics.DebuggerNonUserCode()]
                public void AddTemplate2DataItemsRootRow(Template2DataItemsRootRow row)
                {
                    this.Rows.Add(row);
                }
            }

            public partial class Template2DataItemsDataTable: DataTable, IEnumerable
            {
                /// <summary>
                /// Creates a row, fills every column from the arguments and attaches it in one
                /// step. The parent is passed as a row rather than an ID, and its first column
                /// supplies ParentID. A duplicate ID, or a string longer than its column's
                /// MaxLength, makes the assignment or Add throw, and the row is then not added.
                /// </summary>
                [System.Diagnostics.DebuggerNonUserCode()]
                public Template2DataItemsRow AddTemplate2DataItemsRow(int ID, Template2FoldersRow parentTemplate2FoldersRowByTemplate2FoldersTemplate2DataItems, string Name, int Sequence, bool Monitor, bool Simulate, int SimulationSignal, bool Vector, int VectorLowerBound, int VectorNumElements, bool Manual, string ManualValue, bool UseConversion, int Conversion, string EUUnits, string Description, string CloseLabel, string OpenLabel, string DefDisplay, int FgColor, int BkColor, bool Blink, string BMPFile, string SoundFile, string HTMLFile, string AVIFile, int LocationType, int StartingAddressOffset, bool BitField, int BitNumber, int BitCount, int ModbusType, int DataLength, bool GenerateAlarms, string MessagePrefix, int DigitalAlarmDefinition, int LimitAlarmDefinition)
                {
                    // NewRow goes through NewRowFromBuilder, so the returned row is always a
                    // Template2DataItemsRow and this cast holds.
                    Template2DataItemsRow rowTemplate2DataItemsRow = ((Template2DataItemsRow)(this.NewRow()));
                    // Values are positional: the array must list exactly the columns InitClass
                    // adds, in the same order. Slot 1 is ParentID and starts as null, which the
                    // table stores as DBNull when no parent is given.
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
                    // Only a non-null parent sets ParentID. For example, a parent whose first
                    // column holds 7 gives this row ParentID 7.
                    if ((parentTemplate2FoldersRowByTemplate2FoldersTemplate2DataItems != null))
                    {
                        columnValuesArray[1] = parentTemplate2FoldersRowByTemplate2FoldersTemplate2DataItems[0];
                    }
                    // Setting ItemArray converts and checks each value against its column's type
                    // and MaxLength before the row is attached.
                    rowTemplate2DataItemsRow.ItemArray = columnValuesArray;
                    // Adding the row enforces the ID unique constraint and raises the row-changed
                    // events, including the typed ones below.
                    this.Rows.Add(rowTemplate2DataItemsRow);
                    return rowTemplate2DataItemsRow;
                }
                
                /// <summary>
                /// Rows.Find works here because InitClass makes ID the primary key through
                /// Constraint1. It returns null when no row has the given ID.
                /// </summary>
                [System.Diagnostics.DebuggerNonUserCode()]
                public Template2DataItemsRow FindByID(int ID)
                {
                    return ((Template2DataItemsRow)(this.Rows.Find(new object[] {
                                ID})));
                }
                
                /// <summary>
                /// Enumerates DataRow objects in row order. Every row comes from NewRowFromBuilder,
                /// so each one can be cast to Template2DataItemsRow.
                /// </summary>
                [System.Diagnostics.DebuggerNonUserCode()]
                public virtual System.Collections.IEnumerator GetEnumerator()
                {
                    return this.Rows.GetEnumerator();
                }
                
                /// <summary>
                /// base.Clone copies the schema but no rows into a new instance made by
                /// CreateInstance. InitVars then binds the clone's cached fields to its own
                /// columns, so accessors on the clone do not return columns of the original table.
                /// </summary>
                [System.Diagnostics.DebuggerNonUserCode()]
                public override DataTable Clone()
                {
                    Template2DataItemsDataTable cln = ((Template2DataItemsDataTable)(base.Clone()));
                    cln.InitVars();
                    return cln;
                }
                
                /// <summary>
                /// Lets DataTable.Clone and related copy operations produce this typed class
                /// instead of a plain DataTable.
                /// </summary>
                [System.Diagnostics.DebuggerNonUserCode()]
                protected override DataTable CreateInstance()
                {
                    return new Template2DataItemsDataTable();
                }
                
                /// <summary>
                /// Rebinds each cached field by column name. The columns must already exist: a name
                /// that is not present leaves its field null, because the column collection's
                /// string indexer returns null for an unknown name.
                /// </summary>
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
                
                /// <summary>
                /// Defines the schema. The order in which columns are added here sets the positions
                /// that AddTemplate2DataItemsRow's value array relies on, so reordering either one
                /// without the other shifts values into the wrong columns.
                /// </summary>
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
                    // The final true argument makes Constraint1 the primary key, with ID as its
                    // only column, which is what FindByID's Rows.Find needs.
                    this.Constraints.Add(new System.Data.UniqueConstraint("Constraint1", new DataColumn[] {
                                        this.columnID}, true));
                    // ID may not be null. A row left without an ID fails when it is added, and
                    // AddTemplate2DataItemsRow always supplies one because its ID parameter is a
                    // non-nullable int.
                    this.columnID.AllowDBNull = false;
                    // Marks ID unique. ID already sits under Constraint1's unique constraint, so
                    // this restates the rule at column level.
                    this.columnID.Unique = true;
                    // MaxLength limits apply only to string columns. Assigning a longer value, for
                    // example a 51-character Name, throws instead of truncating.
                    this.columnName.MaxLength = 50;
                    // ManualValue allows up to 255 characters, while every other limited string
                    // column allows 50.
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
                
                /// <summary>
                /// Returns a detached typed row with default values. It joins the table only when
                /// it is added, and it needs a non-null ID by then.
                /// </summary>
                [System.Diagnostics.DebuggerNonUserCode()]
                public Template2DataItemsRow NewTemplate2DataItemsRow()
                {
                    return ((Template2DataItemsRow)(this.NewRow()));
                }
                
                /// <summary>
                /// DataTable calls this whenever it creates a row, which is why rows from NewRow,
                /// Add and deserialization all come out as Template2DataItemsRow.
                /// </summary>
                [System.Diagnostics.DebuggerNonUserCode()]
                protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
                {
                    return new Template2DataItemsRow(builder);
                }
                
                /// <summary>
                /// Tells DataTable which row class to use when it builds typed row arrays for this
                /// table.
                /// </summary>
                [System.Diagnostics.DebuggerNonUserCode()]
                protected override System.Type GetRowType()
                {
                    return typeof(Template2DataItemsRow);
                }
                
                /// <summary>
                /// The base handler runs first, then the typed event fires only when it has
                /// subscribers. The same typed row and action are passed on, so a handler sees the
                /// row after the change.
                /// </summary>
                [System.Diagnostics.DebuggerNonUserCode()]
                protected override void OnRowChanged(DataRowChangeEventArgs e)
                {
                    base.OnRowChanged(e);
                    if ((this.Template2DataItemsRowChanged != null))
                    {
                        this.Template2DataItemsRowChanged(this, new Template2DataItemsRowChangeEvent(((Template2DataItemsRow)(e.Row)), e.Action));
                    }
                }
                
                /// <summary>
                /// Fires before the change is applied. Any handler, base or typed, that throws here
                /// stops the change.
                /// </summary>
                [System.Diagnostics.DebuggerNonUserCode()]
                protected override void OnRowChanging(DataRowChangeEventArgs e)
                {
                    base.OnRowChanging(e);
                    if ((this.Template2DataItemsRowChanging != null))
                    {
                        this.Template2DataItemsRowChanging(this, new Template2DataItemsRowChangeEvent(((Template2DataItemsRow)(e.Row)), e.Action));
                    }
                }
                
                /// <summary>
                /// By the time this runs the row is in Deleted state, so reading its current values
                /// from a handler throws. Handlers should read the original version if they need
                /// the row's data.
                /// </summary>
                [System.Diagnostics.DebuggerNonUserCode()]
                protected override void OnRowDeleted(DataRowChangeEventArgs e)
                {
                    base.OnRowDeleted(e);
                    if ((this.Template2DataItemsRowDeleted != null))
                    {
                        this.Template2DataItemsRowDeleted(this, new Template2DataItemsRowChangeEvent(((Template2DataItemsRow)(e.Row)), e.Action));
                    }
                }
                
                /// <summary>
                /// Fires before deletion, while the row's values can still be read.
                /// </summary>
                [System.Diagnostics.DebuggerNonUserCode()]
                protected override void OnRowDeleting(DataRowChangeEventArgs e)
                {
                    base.OnRowDeleting(e);
                    if ((this.Template2DataItemsRowDeleting != null))
                    {
                        this.Template2DataItemsRowDeleting(this, new Template2DataItemsRowChangeEvent(((Template2DataItemsRow)(e.Row)), e.Action));
                    }
                }
                
                /// <summary>
                /// Rows.Remove deletes the row and accepts the change at once, so no Deleted row is
                /// left behind for a later update to process.
                /// </summary>
                [System.Diagnostics.DebuggerNonUserCode()]
                public void RemoveTemplate2DataItemsRow(Template2DataItemsRow row)
                {
                    this.Rows.Remove(row);
                }
                
                /// <summary>
                /// Named by the XmlSchemaProvider attribute on the class. It returns the XML type
                /// for this table and makes sure the dataset schema is registered in the schema set
                /// passed in.
                /// </summary>
                [System.Diagnostics.DebuggerNonUserCode()]
                public static XmlSchemaComplexType GetTypedTableSchema(XmlSchemaSet xs)
                {
                    // The type is a sequence of any elements from the XML Schema namespace, zero
                    // or more times, followed by at least one element in the diffgram namespace.
                    // Both use lax validation, so content is checked only where a schema for it is
                    // known.
                    XmlSchemaComplexType type = new XmlSchemaComplexType();
                    XmlSchemaSequence sequence = new XmlSchemaSequence();
                    // A throwaway dataset instance supplies both the namespace value and the full
                    // dataset schema.
                    DataSetTCP ds = new DataSetTCP();
                    XmlSchemaAny any1 = new XmlSchemaAny();
                    any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                    any1.MinOccurs = new decimal(0);
                    any1.MaxOccurs = decimal.MaxValue;
                    any1.ProcessContents = XmlSchemaContentProcessing.Lax;
                    sequence.Items.Add(any1);
                    XmlSchemaAny any2 = new XmlSchemaAny();
                    any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                    any2.MinOccurs = new decimal(1);
                    any2.ProcessContents = XmlSchemaContentProcessing.Lax;
                    sequence.Items.Add(any2);
                    // The namespace and tableTypeName attributes carry fixed values that tie the
                    // serialized type to this dataset's namespace and to this table class.
                    XmlSchemaAttribute attribute1 = new XmlSchemaAttribute();
                    attribute1.Name = "namespace";
                    attribute1.FixedValue = ds.Namespace;
                    type.Attributes.Add(attribute1);
                    XmlSchemaAttribute attribute2 = new XmlSchemaAttribute();
                    attribute2.Name = "tableTypeName";
                    attribute2.FixedValue = "Template2DataItemsDataTable";
                    type.Attributes.Add(attribute2);
                    type.Particle = sequence;
                    // Adding the same schema twice would duplicate its types in the set, so
                    // existing schemas with the same target namespace are compared first.
                    XmlSchema dsSchema = ds.GetSchemaSerializable();
                    if (xs.Contains(dsSchema.TargetNamespace))
                    {
                        MemoryStream s1 = new MemoryStream();
                        MemoryStream s2 = new MemoryStream();
                        try
                        {
                            XmlSchema schema = null;
                            // The dataset schema is written once to s1. Each candidate schema is
                            // then written to s2 and compared byte by byte.
                            dsSchema.Write(s1);
                            for (IEnumerator schemas = xs.Schemas(dsSchema.TargetNamespace).GetEnumerator(); schemas.MoveNext(); )
                            {
                                schema = ((XmlSchema)(schemas.Current));
                                // s2 is emptied before each candidate so that a longer earlier
                                // schema does not leave extra bytes behind.
                                s2.SetLength(0);
                                schema.Write(s2);
                                // A length mismatch rules out a candidate without reading any
                                // bytes. For example, a 1200-byte candidate against a 1250-byte
                                // dataset schema is skipped at once.
                                if ((s1.Length == s2.Length))
                                {
                                    s1.Position = 0;
                                    s2.Position = 0;
                                    // The empty loop reads both streams in step and stops at the
                                    // first differing byte or at the end of s1. With two 1200-byte
                                    // streams that differ at byte 300, it stops with s1 at
                                    // position 301.
                                    for (; ((s1.Position != s1.Length) 
                                                && (s1.ReadByte() == s2.ReadByte())); )
                                    {
                                        ;
                                    }
                                    // Reaching the end of s1 means the candidate was taken as the
                                    // same schema, so only the type is returned and nothing is
                                    // added.
                                    if ((s1.Position == s1.Length))
                                    {
                                        return type;
                                    }
                                }
                            }
                        }
                        finally
                        {
                            // Both memory streams are closed whether the comparison returns early,
                            // runs to completion or throws while writing a schema.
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
                    // This is reached when the set holds no schema for the namespace or no
                    // candidate matched. The dataset schema is then added before the type is
                    // returned.
                    xs.Add(dsSchema);
                    return type;
                }
            }
        }
    }
}
