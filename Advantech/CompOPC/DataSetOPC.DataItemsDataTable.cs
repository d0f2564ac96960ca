/*
 * Defines two typed tables nested in DataSetOPC, both using the same 37 named columns.
 * DataItemsDataTable exposes a property for each column and adds rows either whole or from typed
 * arguments, where parent rows supply the key columns. It finds rows by the ID primary key, copies
 * its schema with Clone, and raises typed copies of the base row events. GetTypedTableSchema
 * supplies the XML schema type for serialization and registers the dataset schema in the caller's
 * set once. DataItemsRootDataTable declares the same column fields, sets up its columns in its
 * constructors, and exposes its ID, ParentID and Name columns.
 */
#pragma warning disable 1591

namespace Advantech.CompOPC {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class DataSetOPC : global::System.Data.DataSet {
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class DataItemsDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            /// <summary>
            /// Each column property returns a cached DataColumn field, filled by InitClass when the
            /// table builds its columns and re-pointed by InitVars after Clone or deserialization.
            /// It can be used as a typed key, e.g. row[table.SimulateColumn], instead of the string
            /// name "Simulate".
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SimulateColumn {
                get {
                    return this.columnSimulate;
                }
            }
            
            /// <summary>
            /// Holds the integer key of the simulation signal row, set from the parent row's first
            /// column in AddDataItemsRow (array slot 6).
            /// </summary>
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
            
            /// <summary>
            /// An int column with no range check here, so any int value is accepted, including
            /// negatives.
            /// </summary>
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
            
            /// <summary>
            /// The only string column in this table with MaxLength 255; the other length-limited
            /// string columns are capped at 50 in InitClass.
            /// </summary>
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
            
            /// <summary>
            /// Integer key copied from a ConversionsRow's first column by AddDataItemsRow (array
            /// slot 13); it stays DBNull when no parent is passed.
            /// </summary>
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
            
            /// <summary>
            /// Colour columns are plain ints with no conversion or range check in this table.
            /// </summary>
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
            
            /// <summary>
            /// StartingAddress, BitNumber, BitCount, ModbusType and DataLength are all plain int
            /// columns with no range check here.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn StartingAddressColumn {
                get {
                    return this.columnStartingAddress;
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
            
            /// <summary>
            /// Integer key filled from a DigitalAlarmDefinitionsRow's first column in
            /// AddDataItemsRow (array slot 35).
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DigitalAlarmDefinitionColumn {
                get {
                    return this.columnDigitalAlarmDefinition;
                }
            }
            
            /// <summary>
            /// Integer key filled from a LimitAlarmDefinitionsRow's first column in AddDataItemsRow
            /// (array slot 36), the last position in the column order.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LimitAlarmDefinitionColumn {
                get {
                    return this.columnLimitAlarmDefinition;
                }
            }
            
            /// <summary>
            /// Reads Rows.Count. Rows that are marked deleted but not yet accepted are still
            /// counted. Browsable(false) hides the property from designer property grids.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            /// <summary>
            /// Casts the row at the given position to DataItemsRow. The cast holds because
            /// NewRowFromBuilder makes every row of this table a DataItemsRow. An index outside
            /// 0..Count-1 throws from the row collection.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataItemsRow this[int index] {
                get {
                    return ((DataItemsRow)(this.Rows[index]));
                }
            }
            
            /// <summary>
            /// Raised from OnRowChanging with the row cast to DataItemsRow, after the base
            /// RowChanging event has run.
            /// </summary>
            public event DataItemsRowChangeEventHandler DataItemsRowChanging;

            /// <summary>
            /// Raised from OnRowChanged after the base RowChanged event.
            /// </summary>
            public event DataItemsRowChangeEventHandler DataItemsRowChanged;

            /// <summary>
            /// Raised from OnRowDeleting before the delete is applied.
            /// </summary>
            public event DataItemsRowChangeEventHandler DataItemsRowDeleting;

            /// <summary>
            /// Raised from OnRowDeleted after the row has been marked deleted.
            /// </summary>
            public event DataItemsRowChangeEventHandler DataItemsRowDeleted;

            /// <summary>
            /// The row must be detached and created by this table, normally through
            /// NewDataItemsRow. Rows.Add throws if the row already belongs to a table, if ID is
            /// null, or if ID duplicates an existing key.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddDataItemsRow(DataItemsRow row) {
                this.Rows.Add(row);
            }
            
            /// <summary>
            /// Builds a new row from typed values and adds it in one step. The parameter order
            /// matches column order, and each parent row stands in for one foreign-key column. It
            /// returns the added row. If Rows.Add fails, for example on a duplicate ID, no row is
            /// added and the exception propagates.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataItemsRow AddDataItemsRow(int ID, FoldersRow parentFoldersRowByFoldersDataItems, string Name, int Sequence, bool Monitor, bool Simulate, SimulationSignalsRow parentSimulationSignalsRowBySimulationSignalsDataItems1, bool Vector, int VectorLowerBound, int VectorNumElements, bool Manual, string ManualValue, bool UseConversion, ConversionsRow parentConversionsRowByConversionsDeviceDataItems, string EUUnits, string Description, string CloseLabel, string OpenLabel, string DefDisplay, int FgColor, int BkColor, bool Blink, string BMPFile, string SoundFile, string HTMLFile, string AVIFile, int LocationType, int StartingAddress, bool BitField, int BitNumber, int BitCount, int ModbusType, int DataLength, bool GenerateAlarms, string MessagePrefix, DigitalAlarmDefinitionsRow parentDigitalAlarmDefinitionsRowByDigitalAlarmDefinitionsDataItems1, LimitAlarmDefinitionsRow parentLimitAlarmDefinitionsRowByLimitAlarmDefinitionsDataItems1) {
                // NewRow goes through NewRowFromBuilder, so the cast to DataItemsRow always
                // succeeds.
                DataItemsRow rowDataItemsRow = ((DataItemsRow)(this.NewRow()));
                // Array positions must match the column order set up in InitClass (0 = ID, 1 =
                // ParentID, ... 36 = LimitAlarmDefinition). The null entries at 1, 6, 13, 35 and
                // 36 are the parent-key columns filled below. When ItemArray is assigned, a null
                // entry takes the column's default, which is DBNull because InitClass sets no
                // defaults.
                object[] columnValuesArray = new object[] {
                        ID,
                        null,
                        Name,
                        Sequence,
                        Monitor,
                        Simulate,
                        null,
                        Vector,
                        VectorLowerBound,
                        VectorNumElements,
                        Manual,
                        ManualValue,
                        UseConversion,
                        null,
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
                        StartingAddress,
                        BitField,
                        BitNumber,
                        BitCount,
                        ModbusType,
                        DataLength,
                        GenerateAlarms,
                        MessagePrefix,
                        null,
                        null};
                // Copies the parent's first column value, by position and not by name, into
                // ParentID. For example, a FoldersRow whose column 0 holds 5 makes ParentID 5.
                // Reordering the parent table's columns would change what is copied.
                if ((parentFoldersRowByFoldersDataItems != null)) {
                    columnValuesArray[1] = parentFoldersRowByFoldersDataItems[0];
                }
                // Same pattern for the simulation signal key at slot 6; a null parent leaves
                // SimulationSignal as DBNull.
                if ((parentSimulationSignalsRowBySimulationSignalsDataItems1 != null)) {
                    columnValuesArray[6] = parentSimulationSignalsRowBySimulationSignalsDataItems1[0];
                }
                // Conversion key at slot 13.
                if ((parentConversionsRowByConversionsDeviceDataItems != null)) {
                    columnValuesArray[13] = parentConversionsRowByConversionsDeviceDataItems[0];
                }
                // Digital alarm definition key at slot 35.
                if ((parentDigitalAlarmDefinitionsRowByDigitalAlarmDefinitionsDataItems1 != null)) {
                    columnValuesArray[35] = parentDigitalAlarmDefinitionsRowByDigitalAlarmDefinitionsDataItems1[0];
                }
                // Limit alarm definition key at slot 36.
                if ((parentLimitAlarmDefinitionsRowByLimitAlarmDefinitionsDataItems1 != null)) {
                    columnValuesArray[36] = parentLimitAlarmDefinitionsRowByLimitAlarmDefinitionsDataItems1[0];
                }
                // Assigning ItemArray sets all 37 columns at once. A string longer than its
                // MaxLength, such as a 51-character Name, throws here, before the row is added.
                rowDataItemsRow.ItemArray = columnValuesArray;
                // The unique primary-key constraint on ID is checked here, so a duplicate ID
                // throws and the row stays detached.
                this.Rows.Add(rowDataItemsRow);
                return rowDataItemsRow;
            }
            
            /// <summary>
            /// Rows.Find needs a primary key. The UniqueConstraint added in InitClass with
            /// isPrimaryKey true makes ID that key. It returns null when no row has the given ID.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataItemsRow FindByID(int ID) {
                return ((DataItemsRow)(this.Rows.Find(new object[] {
                            ID})));
            }
            
            /// <summary>
            /// Enumerates the Rows collection directly, so foreach over the table yields
            /// DataItemsRow objects, including rows marked deleted.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            /// <summary>
            /// base.Clone copies the schema into a new instance obtained from CreateInstance.
            /// InitVars then re-points the cached column fields at the clone's own columns by name,
            /// so the column properties on the clone refer to that clone's Columns entries.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                DataItemsDataTable cln = ((DataItemsDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            /// <summary>
            /// Lets the base Clone and Copy produce a DataItemsDataTable instead of a plain
            /// DataTable, so the cast in Clone succeeds.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new DataItemsDataTable();
            }
            
            /// <summary>
            /// Looks up each column by the exact name used in InitClass. The string indexer returns
            /// null for an unknown name, so renaming a column in one place and not the other leaves
            /// its property returning null.
            /// </summary>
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
                this.columnStartingAddress = base.Columns["StartingAddress"];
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
            /// Creates the 37 columns in a fixed order. That order is the ordinal layout
            /// AddDataItemsRow relies on, with ParentID at 1, SimulationSignal at 6, Conversion at
            /// 13 and the two alarm keys at 35 and 36. Inserting or moving a column here means
            /// updating that array and its indices.
            /// </summary>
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
                this.columnStartingAddress = new global::System.Data.DataColumn("StartingAddress", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnStartingAddress);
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
                // The true argument makes this constraint the table's primary key on ID. FindByID
                // and Rows.Find depend on it.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnID}, true));
                // With AllowDBNull false, a row without an ID is rejected when it is added or its
                // ID is cleared.
                this.columnID.AllowDBNull = false;
                this.columnID.Unique = true;
                // Assigning a longer string to a column with MaxLength throws ArgumentException.
                // Name allows up to 50 characters, so a 51-character name is refused.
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
            
            /// <summary>
            /// Returns a detached row with the table's schema. It is not part of Rows until
            /// AddDataItemsRow(row) is called.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataItemsRow NewDataItemsRow() {
                return ((DataItemsRow)(this.NewRow()));
            }
            
            /// <summary>
            /// Called by the base table whenever a row is created, so every row in this table is a
            /// DataItemsRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new DataItemsRow(builder);
            }
            
            /// <summary>
            /// Tells the base table which row type it holds; it must agree with NewRowFromBuilder.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(DataItemsRow);
            }
            
            /// <summary>
            /// The base call raises the untyped RowChanged event first, so those subscribers run
            /// before DataItemsRowChanged handlers.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.DataItemsRowChanged != null)) {
                    this.DataItemsRowChanged(this, new DataItemsRowChangeEvent(((DataItemsRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// An exception thrown by a DataItemsRowChanging handler propagates out of this method
            /// and stops the pending change.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.DataItemsRowChanging != null)) {
                    this.DataItemsRowChanging(this, new DataItemsRowChangeEvent(((DataItemsRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Runs after the row is marked deleted; the event carries the same row object with its
            /// Action.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.DataItemsRowDeleted != null)) {
                    this.DataItemsRowDeleted(this, new DataItemsRowChangeEvent(((DataItemsRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Runs before the delete is applied, so handlers can still read the row's current
            /// values.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.DataItemsRowDeleting != null)) {
                    this.DataItemsRowDeleting(this, new DataItemsRowChangeEvent(((DataItemsRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Rows.Remove detaches the row completely instead of marking it deleted, so no
            /// deletion remains recorded in the table's changes. Use row.Delete when the removal
            /// must be tracked.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveDataItemsRow(DataItemsRow row) {
                this.Rows.Remove(row);
            }
            
            /// <summary>
            /// Builds the complex type that XML serialization uses for this table: a lax
            /// any-element sequence plus fixed namespace and tableTypeName attributes. It also adds
            /// the DataSetOPC schema to the set xs unless the comparison below finds a matching
            /// schema already there. It returns the same type either way.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                // A fresh DataSetOPC supplies the namespace and serializable schema, independent
                // of any instance the caller holds.
                DataSetOPC ds = new DataSetOPC();
                global::System.Xml.Schema.XmlSchemaAny any1 = new global::System.Xml.Schema.XmlSchemaAny();
                // Accepts zero or more XML Schema elements, validated laxly.
                any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                any1.MinOccurs = new decimal(0);
                any1.MaxOccurs = decimal.MaxValue;
                any1.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any1);
                global::System.Xml.Schema.XmlSchemaAny any2 = new global::System.Xml.Schema.XmlSchemaAny();
                // Accepts the diffgram element. MinOccurs is 1 and MaxOccurs keeps its default of
                // 1, so exactly one is expected.
                any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                any2.MinOccurs = new decimal(1);
                any2.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any2);
                global::System.Xml.Schema.XmlSchemaAttribute attribute1 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute1.Name = "namespace";
                // FixedValue pins the namespace attribute to the dataset's namespace.
                attribute1.FixedValue = ds.Namespace;
                type.Attributes.Add(attribute1);
                global::System.Xml.Schema.XmlSchemaAttribute attribute2 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute2.Name = "tableTypeName";
                // Lets a reader tell which typed table class the schema type belongs to.
                attribute2.FixedValue = "DataItemsDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                global::System.Xml.Schema.XmlSchema dsSchema = ds.GetSchemaSerializable();
                // The comparison runs only when xs already has a schema for the dataset's target
                // namespace. Otherwise the code goes straight to Add.
                if (xs.Contains(dsSchema.TargetNamespace)) {
                    global::System.IO.MemoryStream s1 = new global::System.IO.MemoryStream();
                    global::System.IO.MemoryStream s2 = new global::System.IO.MemoryStream();
                    try {
                        global::System.Xml.Schema.XmlSchema schema = null;
                        // Writes the dataset schema once to s1. Each existing schema in the
                        // namespace is written to s2 and compared against it.
                        dsSchema.Write(s1);
                        for (global::System.Collections.IEnumerator schemas = xs.Schemas(dsSchema.TargetNamespace).GetEnumerator(); schemas.MoveNext(); ) {
                            schema = ((global::System.Xml.Schema.XmlSchema)(schemas.Current));
                            // Truncates s2 before each candidate so bytes from the previous schema
                            // don't mix into this comparison.
                            s2.SetLength(0);
                            schema.Write(s2);
                            // Schemas of different byte lengths are skipped without reading their
                            // bytes.
                            if ((s1.Length == s2.Length)) {
                                s1.Position = 0;
                                s2.Position = 0;
                                // Reads byte pairs until s1 is exhausted or a pair differs. For
                                // two 100-byte schemas that differ at byte 40, the read of that
                                // byte leaves s1 at position 41, and the candidate is skipped.
                                for (; ((s1.Position != s1.Length) 
                                            && (s1.ReadByte() == s2.ReadByte())); ) {
                                    ;
                                }
                                // Returns without adding when the scan reached the end of s1. The
                                // finally block still closes both streams.
                                if ((s1.Position == s1.Length)) {
                                    return type;
                                }
                            }
                        }
                    }
                    finally {
                        // Runs on both the early return and the fall-through path.
                        if ((s1 != null)) {
                            s1.Close();
                        }
                        if ((s2 != null)) {
                            s2.Close();
                        }
                    }
                }
                // Reached when no existing schema matched, or when the namespace was absent from
                // xs.
                xs.Add(dsSchema);
                return type;
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class DataItemsRootDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            /// <summary>
            /// Cached column references matching DataItemsDataTable's 37 columns. They are filled
            /// through InitClass in the public constructor and InitVars in the serialization
            /// constructor.
            /// </summary>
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

            /// <summary>
            /// Row events for the root table, declared with their own DataItemsRoot handler type.
            /// </summary>
            public event DataItemsRootRowChangeEventHandler DataItemsRootRowChanging;

            public event DataItemsRootRowChangeEventHandler DataItemsRootRowChanged;

            public event DataItemsRootRowChangeEventHandler DataItemsRootRowDeleting;

            public event DataItemsRootRowChangeEventHandler DataItemsRootRowDeleted;

            /// <summary>
            /// Sets the table name "DataItemsRoot" before building columns. BeginInit and EndInit
            /// bracket InitClass so the schema set up there takes effect once at EndInit.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataItemsRootDataTable() {
                this.TableName = "DataItemsRoot";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            /// <summary>
            /// Copies table-level settings from an existing table but no columns or rows.
            /// table.DataSet must not be null, because each comparison reads from it.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DataItemsRootDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                // CaseSensitive is copied only when it differs from the source's DataSet. When
                // equal, this table keeps following whatever DataSet it later joins.
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                // Locales are compared by their ToString names. For example, "en-US" on both the
                // table and its DataSet means Locale is not copied.
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                // Namespace follows the same rule: it is set only when it differs from the
                // DataSet's.
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                // Prefix and MinimumCapacity are copied unconditionally.
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            /// <summary>
            /// base(info, context) restores the columns from serialized data, and InitVars then
            /// binds the cached fields to them by name.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected DataItemsRootDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            /// <summary>
            /// The key column of the root table, returned from its cached field.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IDColumn {
                get {
                    return this.columnID;
                }
            }
            
            /// <summary>
            /// Returns the cached ParentID column.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ParentIDColumn {
                get {
                    return this.columnParentID;
                }
            }
            
            /// <summary>
            /// Returns the cached Name column.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NameColumn {
                get {
                    return this.columnName;
                }
            }
        }
    }
}

#pragma warning restore 1591
