/*
 * Defines a typed data set whose nested table classes wrap DataTable with named column accessors,
 * typed row access and typed row events. In DataItemsRootDataTable, InitClass builds the columns
 * and keys in a fixed order, and InitVars rebinds the cached column fields by name on copies and
 * restored tables. The add, find, enumerate and remove methods all go through the underlying Rows
 * collection. The ID column is the primary key, and AddDataItemsRootRow fills columns by position,
 * so its value array must follow InitClass's column order. GetTypedTableSchema describes the table
 * for XML serialization and adds the data set's schema to the caller's set only when no matching
 * schema is already there. DBVersionsDataTable applies the same layout to a five-column table.
 */
namespace Advantech.CompOPC {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class DataSetTCP : global::System.Data.DataSet {
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class DataItemsRootDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            /// <summary>
            /// Each column accessor returns a field filled by InitClass on a fresh table or by
            /// InitVars on a cloned or deserialized one. If InitVars looked up a name the table
            /// does not have, the DataColumnCollection string indexer returned null, so the
            /// accessor returns null rather than throwing.
            /// </summary>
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
            
            /// <summary>
            /// LocationType, StartingAddress, BitField, BitNumber, BitCount, ModbusType and
            /// DataLength are plain columns with no constraints: five int and two bool, all
            /// nullable, and nothing in this table checks them against each other.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LocationTypeColumn {
                get {
                    return this.columnLocationType;
                }
            }
            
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
            
            /// <summary>
            /// The flag and the two alarm-definition key columns are independent, so a row can set
            /// GenerateAlarms without referencing any alarm definition row.
            /// </summary>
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
            
            /// <summary>
            /// Rows.Count also counts rows that are marked Deleted but not yet accepted, so it can
            /// be larger than the number of live rows.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            /// <summary>
            /// The cast always succeeds because NewRowFromBuilder makes every row of this table a
            /// DataItemsRootRow. An index outside 0 to Count-1 throws IndexOutOfRangeException from
            /// the Rows indexer.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataItemsRootRow this[int index] {
                get {
                    return ((DataItemsRootRow)(this.Rows[index]));
                }
            }
            
            /// <summary>
            /// The row must come from NewDataItemsRootRow on this same table and must still be
            /// detached. A row that already belongs to a table, or one whose ID duplicates an
            /// existing key, makes Rows.Add throw.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddDataItemsRootRow(DataItemsRootRow row) {
                this.Rows.Add(row);
            }
            
            /// <summary>
            /// Builds a row from one argument per column, except that the four foreign-key columns
            /// are taken from the parent rows passed in. The row is added before it is returned, so
            /// a duplicate or null ID throws here, and nothing is returned in that case.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataItemsRootRow AddDataItemsRootRow(int ID, DevicesRow parentDevicesRowByDevicesDataItemsRoot, string Name, int Sequence, bool Monitor, bool Simulate, int SimulationSignal, bool Vector, int VectorLowerBound, int VectorNumElements, bool Manual, string ManualValue, bool UseConversion, ConversionsRow parentConversionsRowByConversionsDataItemsRoot, string EUUnits, string Description, string CloseLabel, string OpenLabel, string DefDisplay, int FgColor, int BkColor, bool Blink, string BMPFile, string SoundFile, string HTMLFile, string AVIFile, int LocationType, int StartingAddress, bool BitField, int BitNumber, int BitCount, int ModbusType, int DataLength, bool GenerateAlarms, string MessagePrefix, DigitalAlarmDefinitionsRow parentDigitalAlarmDefinitionsRowByDigitalAlarmDefinitionsDataItemsRoot, LimitAlarmDefinitionsRow parentLimitAlarmDefinitionsRowByLimitAlarmDefinitionsDataItemsRoot) {
                DataItemsRootRow rowDataItemsRootRow = ((DataItemsRootRow)(this.NewRow()));
                // Positions in this array are column ordinals. Index 1 is ParentID, 13 is
                // Conversion, 35 is DigitalAlarmDefinition and 36 is LimitAlarmDefinition, which
                // gives 37 entries for 37 columns. Adding, removing or reordering a column in
                // InitClass shifts these indexes.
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
                // Copies the parent's first column into ParentID. For example, a devices row whose
                // column 0 holds 7 sets ParentID to 7. If the parent is null, the slot stays null.
                if ((parentDevicesRowByDevicesDataItemsRoot != null)) {
                    columnValuesArray[1] = parentDevicesRowByDevicesDataItemsRoot[0];
                }
                // Copies the parent's first column into Conversion under the same rule, so a null
                // parent leaves the slot empty.
                if ((parentConversionsRowByConversionsDataItemsRoot != null)) {
                    columnValuesArray[13] = parentConversionsRowByConversionsDataItemsRoot[0];
                }
                // Copies the parent's first column into DigitalAlarmDefinition at index 35.
                if ((parentDigitalAlarmDefinitionsRowByDigitalAlarmDefinitionsDataItemsRoot != null)) {
                    columnValuesArray[35] = parentDigitalAlarmDefinitionsRowByDigitalAlarmDefinitionsDataItemsRoot[0];
                }
                // Copies the parent's first column into LimitAlarmDefinition at index 36.
                if ((parentLimitAlarmDefinitionsRowByLimitAlarmDefinitionsDataItemsRoot != null)) {
                    columnValuesArray[36] = parentLimitAlarmDefinitionsRowByLimitAlarmDefinitionsDataItemsRoot[0];
                }
                // When ItemArray is set, null entries are skipped, so columns without a parent row
                // keep their default value instead of being overwritten.
                rowDataItemsRootRow.ItemArray = columnValuesArray;
                // Adding the row checks the primary key constraint on ID. A second row with ID 5
                // throws ConstraintException, and the table is left without the new row.
                this.Rows.Add(rowDataItemsRootRow);
                return rowDataItemsRootRow;
            }
            
            /// <summary>
            /// Searches by primary key through Rows.Find. This works only because InitClass
            /// declares the ID unique constraint as the primary key. Returns null when no row has
            /// that ID; for example, FindByID(5) on an empty table returns null.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataItemsRootRow FindByID(int ID) {
                return ((DataItemsRootRow)(this.Rows.Find(new object[] {
                            ID})));
            }
            
            /// <summary>
            /// Yields the rows as plain objects, so callers cast each one to DataItemsRootRow.
            /// Changing the table while enumerating invalidates the enumerator.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            /// <summary>
            /// base.Clone copies the schema but not the data, and it builds the copy through
            /// CreateInstance.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                DataItemsRootDataTable cln = ((DataItemsRootDataTable)(base.Clone()));
                // Rebinds the copy's column fields by name to its own DataColumn objects, so its
                // accessors return the copy's columns and not this table's.
                cln.InitVars();
                return cln;
            }
            
            /// <summary>
            /// Lets the base Clone and Copy create this typed table rather than a plain DataTable,
            /// so the cast in Clone succeeds.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new DataItemsRootDataTable();
            }
            
            /// <summary>
            /// Looks up every cached column by name in an existing column collection. This is used
            /// after Clone and after deserialization, where the columns already exist and InitClass
            /// must not create them again.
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
            /// Creates the 37 columns in a fixed order and then adds constraints and string length
            /// limits. The order of the Columns.Add calls sets the ordinals that
            /// AddDataItemsRootRow relies on.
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
                // The third argument, true, makes this constraint the table's primary key on ID,
                // which Rows.Find and FindByID need.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnID}, true));
                // A row with a null ID is rejected with NoNullAllowedException when it is added to
                // the table.
                this.columnID.AllowDBNull = false;
                this.columnID.Unique = true;
                // MaxLength limits how many characters each string column can hold: 50 for most of
                // them, 255 for ManualValue. Assigning a longer string throws ArgumentException,
                // so longer values must be shortened before they are stored.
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
            /// Returns a detached row with default values that is not yet part of the table. It
            /// joins the table only through AddDataItemsRootRow, and until then Count and FindByID
            /// ignore it.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataItemsRootRow NewDataItemsRootRow() {
                return ((DataItemsRootRow)(this.NewRow()));
            }
            
            /// <summary>
            /// NewRow and deserialization create rows through this factory, which is why every row
            /// cast in this table succeeds.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new DataItemsRootRow(builder);
            }
            
            /// <summary>
            /// Tells the base table which row class to expect when it creates row arrays.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(DataItemsRootRow);
            }
            
            /// <summary>
            /// The base handler runs first, so untyped RowChanged subscribers are notified before
            /// the typed event fires. The null check skips creating the event argument when nobody
            /// has subscribed.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.DataItemsRootRowChanged != null)) {
                    this.DataItemsRootRowChanged(this, new DataItemsRootRowChangeEvent(((DataItemsRootRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Fires before the change is applied. An exception thrown by a typed handler reaches
            /// whoever made the change, and the row keeps its old values.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.DataItemsRootRowChanging != null)) {
                    this.DataItemsRootRowChanging(this, new DataItemsRootRowChangeEvent(((DataItemsRootRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Raised after a row has been marked deleted. Reading the row's current column values
            /// at this point throws DeletedRowInaccessibleException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.DataItemsRootRowDeleted != null)) {
                    this.DataItemsRootRowDeleted(this, new DataItemsRootRowChangeEvent(((DataItemsRootRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Raised before deletion, while the row's values can still be read.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.DataItemsRootRowDeleting != null)) {
                    this.DataItemsRootRowDeleting(this, new DataItemsRootRowChangeEvent(((DataItemsRootRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Rows.Remove deletes the row and accepts the change in one step. The row becomes
            /// detached and is not reported as a deletion by GetChanges, unlike calling Delete on
            /// the row.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveDataItemsRootRow(DataItemsRootRow row) {
                this.Rows.Remove(row);
            }
            
            /// <summary>
            /// Builds the XML schema type for this table. Its content is a sequence of any number
            /// of elements from the XML Schema namespace, followed by a required diffgram element.
            /// Two fixed attributes name the data set's namespace and this table type. The data
            /// set's own schema is added to xs only if no schema in xs with the same target
            /// namespace serializes to the same bytes.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                // A fresh data set supplies the namespace and the full schema, so the result does
                // not depend on the state of any existing instance.
                DataSetTCP ds = new DataSetTCP();
                global::System.Xml.Schema.XmlSchemaAny any1 = new global::System.Xml.Schema.XmlSchemaAny();
                any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                // Zero up to an unbounded number of schema elements may appear before the diffgram
                // content.
                any1.MinOccurs = new decimal(0);
                any1.MaxOccurs = decimal.MaxValue;
                any1.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any1);
                global::System.Xml.Schema.XmlSchemaAny any2 = new global::System.Xml.Schema.XmlSchemaAny();
                any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                // The diffgram element must appear at least once, and MaxOccurs keeps its default.
                any2.MinOccurs = new decimal(1);
                any2.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any2);
                global::System.Xml.Schema.XmlSchemaAttribute attribute1 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute1.Name = "namespace";
                // Fixing the namespace attribute ties a serialized table to the data set schema
                // that defines it.
                attribute1.FixedValue = ds.Namespace;
                type.Attributes.Add(attribute1);
                global::System.Xml.Schema.XmlSchemaAttribute attribute2 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute2.Name = "tableTypeName";
                attribute2.FixedValue = "DataItemsRootDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                // This is the schema that is compared with those already in the set and added when
                // no match is found.
                global::System.Xml.Schema.XmlSchema dsSchema = ds.GetSchemaSerializable();
                // The comparison runs only if the set already holds a schema for this target
                // namespace. Otherwise the schema is added directly.
                if (xs.Contains(dsSchema.TargetNamespace)) {
                    global::System.IO.MemoryStream s1 = new global::System.IO.MemoryStream();
                    global::System.IO.MemoryStream s2 = new global::System.IO.MemoryStream();
                    try {
                        global::System.Xml.Schema.XmlSchema schema = null;
                        // The data set schema is written to s1 once. Each candidate in the set is
                        // then written to s2 and compared with it.
                        dsSchema.Write(s1);
                        for (global::System.Collections.IEnumerator schemas = xs.Schemas(dsSchema.TargetNamespace).GetEnumerator(); schemas.MoveNext(); ) {
                            schema = ((global::System.Xml.Schema.XmlSchema)(schemas.Current));
                            // Clearing s2 before each candidate stops bytes from an earlier,
                            // longer schema from remaining at the end.
                            s2.SetLength(0);
                            schema.Write(s2);
                            // Schemas whose serialized lengths differ are skipped without reading
                            // any bytes.
                            if ((s1.Length == s2.Length)) {
                                s1.Position = 0;
                                s2.Position = 0;
                                // Reads byte pairs from both streams and stops at the end of s1 or
                                // at the first pair that differs.
                                for (; ((s1.Position != s1.Length) 
                                            && (s1.ReadByte() == s2.ReadByte())); ) {
                                    ;
                                }
                                // Reaching the end of s1 counts as a match, and the method returns
                                // without adding a second copy of the schema.
                                if ((s1.Position == s1.Length)) {
                                    return type;
                                }
                            }
                        }
                    }
                    finally {
                        if ((s1 != null)) {
                            s1.Close();
                        }
                        if ((s2 != null)) {
                            s2.Close();
                        }
                    }
                }
                // No matching schema was found, so the data set schema is added, making its types
                // available to the set.
                xs.Add(dsSchema);
                return type;
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class DBVersionsDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            /// <summary>
            /// Cached column fields for the version table, filled by InitVars after deserialization
            /// so that the public column accessors return them.
            /// </summary>
            private global::System.Data.DataColumn columnDatabaseID;
            
            private global::System.Data.DataColumn columnMajorVerNumber;
            
            private global::System.Data.DataColumn columnMinorVerNumber;
            
            private global::System.Data.DataColumn columnDescription;
            
            private global::System.Data.DataColumn columnInfoOnly;
            
            /// <summary>
            /// BeginInit and EndInit wrap InitClass so the table completes its initialization only
            /// after all columns have been set up.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DBVersionsDataTable() {
                this.TableName = "DBVersions";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            /// <summary>
            /// Copies table-level settings, but not columns or rows, from another table, which must
            /// belong to a DataSet. A table with a null DataSet throws NullReferenceException at
            /// the first comparison.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DBVersionsDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                // CaseSensitive, Locale and Namespace are copied only where the source table
                // overrides its DataSet's value. A value that is merely inherited stays inherited
                // by this table.
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                // Locales are compared by their string form, so two CultureInfo objects for the
                // same culture name count as equal.
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                // Prefix and MinimumCapacity are copied without any comparison.
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            /// <summary>
            /// The base constructor restores the columns and rows from serialized data. InitVars
            /// then binds the cached fields to those columns, since InitClass is not run on this
            /// path.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected DBVersionsDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                // Without this call, every column accessor on a deserialized table would return
                // null.
                this.InitVars();
            }
            
            /// <summary>
            /// Returns the field bound by InitVars or by the table's column setup. It is null if
            /// the lookup found no column named DatabaseID.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DatabaseIDColumn {
                get {
                    return this.columnDatabaseID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MajorVerNumberColumn {
                get {
                    return this.columnMajorVerNumber;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MinorVerNumberColumn {
                get {
                    return this.columnMinorVerNumber;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DescriptionColumn {
                get {
                    return this.columnDescription;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn InfoOnlyColumn {
                get {
                    return this.columnInfoOnly;
                }
            }
            
            /// <summary>
            /// Counts all rows in Rows, including rows that are marked Deleted but not yet
            /// accepted.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            /// <summary>
            /// Casts the row at the given position to DBVersionsRow. An index outside the range
            /// throws IndexOutOfRangeException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DBVersionsRow this[int index] {
                get {
                    return ((DBVersionsRow)(this.Rows[index]));
                }
            }
            
            public event DBVersionsRowChangeEventHandler DBVersionsRowChanging;
            
            public event DBVersionsRowChangeEventHandler DBVersionsRowChanged;
            
            public event DBVersionsRowChangeEventHandler DBVersionsRowDeleting;
        }
    }
}
