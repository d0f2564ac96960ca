/*
 * Holds two typed in-memory tables nested in the DataSetTCP data set, each with 37 columns of
 * configuration data per item. Template1DataItemsDataTable builds its columns and primary key in
 * InitClass. It re-binds its cached column fields by name in InitVars after cloning. It creates
 * typed rows through NewRow and NewRowFromBuilder, adds rows from positional values, finds them by
 * ID, and turns base row events into typed events. Its static schema method registers the data set
 * schema for XML serialization. Template1DataItemsRootDataTable exposes the same column set
 * through cached fields, typed row access and an add method.
 */
namespace Advantech.CompOPC {
    using System;
    
    
    public partial class DataSetTCP : System.Data.DataSet {
        public partial class Template1DataItemsDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            /// <summary>
            /// Builds a typed row from plain values, fills it and adds it to the table in one step,
            /// returning the added row. The array positions must follow the column order set up in
            /// InitClass; passing values in a different order would put them into the wrong columns
            /// or fail type conversion. For the parent key it takes the first column of the given
            /// parent folder row, so a parent whose first column holds 5 gives ParentID 5.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataSetTCP.Template1DataItemsRow AddTemplate1DataItemsRow(int ID, DataSetTCP.Template1FoldersRow parentTemplate1FoldersRowByTemplate1FoldersTemplate1DataItems, string Name, int Sequence, bool Monitor, bool Simulate, int SimulationSignal, bool Vector, int VectorLowerBound, int VectorNumElements, bool Manual, string ManualValue, bool UseConversion, int Conversion, string EUUnits, string Description, string CloseLabel, string OpenLabel, string DefDisplay, int FgColor, int BkColor, bool Blink, string BMPFile, string SoundFile, string HTMLFile, string AVIFile, int LocationType, int StartingAddress, bool BitField, int BitNumber, int BitCount, int ModbusType, int DataLength, bool GenerateAlarms, string MessagePrefix, int DigitalAlarmDefinition, int LimitAlarmDefinition) {
                // NewRow goes through the NewRowFromBuilder override below, which is why the
                // result can be cast to the typed row class without failing.
                DataSetTCP.Template1DataItemsRow rowTemplate1DataItemsRow = ((DataSetTCP.Template1DataItemsRow)(this.NewRow()));
                // Index 1 is left null here and is filled only when a parent row is supplied;
                // every other slot takes the argument of the same name, e.g. index 0 is ID and
                // index 2 is Name.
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
                        StartingAddress,
                        BitField,
                        BitNumber,
                        BitCount,
                        ModbusType,
                        DataLength,
                        GenerateAlarms,
                        MessagePrefix,
                        DigitalAlarmDefinition,
                        LimitAlarmDefinition};
                // With no parent row the ParentID slot stays null rather than holding a key, so
                // callers can add items that have no folder.
                if ((parentTemplate1FoldersRowByTemplate1FoldersTemplate1DataItems != null)) {
                    // Indexing the parent by position 0 reads its first column, so that column
                    // must hold the value this table keeps in ParentID.
                    columnValuesArray[1] = parentTemplate1FoldersRowByTemplate1FoldersTemplate1DataItems[0];
                }
                // Assigning ItemArray converts and checks each value against its column; a string
                // longer than the column's MaxLength, such as a 51-character Name, is rejected at
                // this point.
                rowTemplate1DataItemsRow.ItemArray = columnValuesArray;
                // Adding runs the table constraints, so a second row with an ID already present
                // throws instead of being stored.
                this.Rows.Add(rowTemplate1DataItemsRow);
                // The returned row is already attached to the table, so later edits to it are
                // tracked as changes to an existing row.
                return rowTemplate1DataItemsRow;
            }
            
            /// <summary>
            /// Looks a row up through the primary key that InitClass declares on ID; it returns
            /// null when no row has that ID.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataSetTCP.Template1DataItemsRow FindByID(int ID) {
                return ((DataSetTCP.Template1DataItemsRow)(this.Rows.Find(new object[] {
                            ID})));
            }
            
            /// <summary>
            /// Enumerates the rows as untyped objects, which lets a foreach loop over the table
            /// itself; a typed loop variable casts each row to Template1DataItemsRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            /// <summary>
            /// Copies the structure of the table without its rows, through CreateInstance so that
            /// the copy keeps this subclass type.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                DataSetTCP.Template1DataItemsDataTable cln = ((DataSetTCP.Template1DataItemsDataTable)(base.Clone()));
                // The copy has its own DataColumn objects, so InitVars must point its cached
                // column fields at them by name; without this the typed accessors of the copy
                // would not refer to its own columns.
                cln.InitVars();
                return cln;
            }
            
            /// <summary>
            /// Used by the base cloning logic to create an empty table of the right typed subclass
            /// instead of a plain DataTable.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new Template1DataItemsDataTable();
            }
            
            /// <summary>
            /// Re-links each cached column field to the column of the same name already present in
            /// the table. It is used after a copy or deserialization, where the columns exist but
            /// the fields are not set. A lookup by a name that is not present yields null, so a
            /// column renamed in InitClass has to be renamed here as well.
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
            /// Creates the 37 columns, adds them in a fixed order and sets their limits. The order
            /// of the Add calls fixes each column's position, and AddTemplate1DataItemsRow relies
            /// on it: ID is position 0, ParentID position 1, and LimitAlarmDefinition the last.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                // Each column is typed, has no expression and maps to an XML element, so each
                // value is written as a child element when the table is serialized.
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
                // The true argument makes this unique constraint the table's primary key on ID,
                // which is what FindByID searches.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnID}, true));
                // ID may not be empty and must be unique, so a row without an ID or with a
                // repeated ID is refused when it is added.
                this.columnID.AllowDBNull = false;
                this.columnID.Unique = true;
                // The string lengths limit what a row can store: 50 characters for these text
                // columns and 255 for ManualValue. A longer value is refused when it is assigned
                // rather than cut short.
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
            /// Returns a new typed row that belongs to this table but is not yet in Rows. It holds
            /// the column defaults and appears in the table only after it is added to Rows.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataSetTCP.Template1DataItemsRow NewTemplate1DataItemsRow() {
                return ((DataSetTCP.Template1DataItemsRow)(this.NewRow()));
            }
            
            /// <summary>
            /// Every row the table creates comes from this override, which is why rows from NewRow
            /// can safely be cast to Template1DataItemsRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new Template1DataItemsRow(builder);
            }
            
            /// <summary>
            /// Tells the base table which row class it holds, so that row arrays and similar
            /// helpers use the typed row class.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(Template1DataItemsRow);
            }
            
            /// <summary>
            /// Runs the base handling first and then raises the typed event with the row cast to
            /// its typed class and the same action. The null check means nothing is raised when
            /// there are no subscribers.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.Template1DataItemsRowChanged != null)) {
                    this.Template1DataItemsRowChanged(this, new Template1DataItemsRowChangeEvent(((DataSetTCP.Template1DataItemsRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Raised before a change is committed; an exception thrown by a typed handler
            /// propagates out of the change in progress, and the base handling runs before any
            /// typed handler sees it.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.Template1DataItemsRowChanging != null)) {
                    this.Template1DataItemsRowChanging(this, new Template1DataItemsRowChangeEvent(((DataSetTCP.Template1DataItemsRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Follows the same pattern for rows that have just been deleted; by then the deleted
            /// row's current values can no longer be read in the usual way.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.Template1DataItemsRowDeleted != null)) {
                    this.Template1DataItemsRowDeleted(this, new Template1DataItemsRowChangeEvent(((DataSetTCP.Template1DataItemsRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Raised before a deletion takes effect, after the base handling, passing the typed
            /// row and its action to subscribers.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.Template1DataItemsRowDeleting != null)) {
                    this.Template1DataItemsRowDeleting(this, new Template1DataItemsRowChangeEvent(((DataSetTCP.Template1DataItemsRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Removes the row from the collection at once instead of marking it deleted, so no
            /// deleted-row record is kept for a later update to act on.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveTemplate1DataItemsRow(DataSetTCP.Template1DataItemsRow row) {
                this.Rows.Remove(row);
            }
            
            /// <summary>
            /// Supplies the XML schema type for this table when it is serialized on its own. The
            /// type allows any number of XML Schema elements followed by a DiffGram element, and it
            /// carries fixed attributes naming the data set namespace and the table type. The data
            /// set's own schema is added to the set unless an identical copy is already there.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                // A fresh data set is created only to read its namespace and its schema; it holds
                // no rows.
                DataSetTCP ds = new DataSetTCP();
                // The first wildcard accepts zero or more elements from the XML Schema namespace,
                // with lax validation, so inline schema content can come before the data.
                global::System.Xml.Schema.XmlSchemaAny any1 = new global::System.Xml.Schema.XmlSchemaAny();
                any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                any1.MinOccurs = new decimal(0);
                any1.MaxOccurs = decimal.MaxValue;
                any1.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any1);
                // The second wildcard takes the DiffGram element; MaxOccurs stays at its default
                // of 1, so exactly one is expected.
                global::System.Xml.Schema.XmlSchemaAny any2 = new global::System.Xml.Schema.XmlSchemaAny();
                any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                any2.MinOccurs = new decimal(1);
                any2.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any2);
                // The fixed attributes tell a reader which data set namespace and which table type
                // name the serialized content belongs to.
                global::System.Xml.Schema.XmlSchemaAttribute attribute1 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute1.Name = "namespace";
                attribute1.FixedValue = ds.Namespace;
                type.Attributes.Add(attribute1);
                global::System.Xml.Schema.XmlSchemaAttribute attribute2 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute2.Name = "tableTypeName";
                attribute2.FixedValue = "Template1DataItemsDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                // The schema of the whole data set is the one registered, since the table type
                // refers to it.
                global::System.Xml.Schema.XmlSchema dsSchema = ds.GetSchemaSerializable();
                // Comparison is needed only when the set already holds some schema for the same
                // target namespace; otherwise the schema is simply added below.
                if (xs.Contains(dsSchema.TargetNamespace)) {
                    // s1 keeps the serialized data set schema and s2 is reused for each candidate
                    // schema in the set.
                    global::System.IO.MemoryStream s1 = new global::System.IO.MemoryStream();
                    global::System.IO.MemoryStream s2 = new global::System.IO.MemoryStream();
                    try {
                        global::System.Xml.Schema.XmlSchema schema = null;
                        dsSchema.Write(s1);
                        // Walks every schema in the set that shares the target namespace and
                        // compares it byte by byte with the data set schema.
                        for (global::System.Collections.IEnumerator schemas = xs.Schemas(dsSchema.TargetNamespace).GetEnumerator(); schemas.MoveNext(); ) {
                            schema = ((global::System.Xml.Schema.XmlSchema)(schemas.Current));
                            // Clearing s2 before each write keeps bytes from a previous, longer
                            // candidate from lingering in the stream.
                            s2.SetLength(0);
                            schema.Write(s2);
                            // Different lengths are rejected without reading any bytes.
                            if ((s1.Length == s2.Length)) {
                                s1.Position = 0;
                                s2.Position = 0;
                                // Reads both streams in step until s1 is used up or a byte pair
                                // differs; for example, with two 120-byte schemas that differ at
                                // the 40th byte, the loop stops at position 40, which is not 120.
                                for (; ((s1.Position != s1.Length) 
                                            && (s1.ReadByte() == s2.ReadByte())); ) {
                                    ;
                                }
                                // When the read reaches the end of s1, the schema is taken as
                                // already present and the type is returned without adding a second
                                // copy to the set.
                                if ((s1.Position == s1.Length)) {
                                    return type;
                                }
                            }
                        }
                    }
                    finally {
                        // The finally block closes both streams on every path, including the early
                        // return from inside the loop.
                        if ((s1 != null)) {
                            s1.Close();
                        }
                        if ((s2 != null)) {
                            s2.Close();
                        }
                    }
                }
                // Reached when no schema had the namespace or none of them matched, so the data
                // set schema is added before the type is returned.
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
        public partial class Template1DataItemsRootDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            /// <summary>
            /// Each field caches one DataColumn of this table so the typed accessors and rows need
            /// not look columns up by name; the fields are set again by InitVars after
            /// deserialization.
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
            /// Names the table and sets up its columns between BeginInit and EndInit, so that
            /// initialization is completed together at EndInit rather than column by column.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public Template1DataItemsRootDataTable() {
                this.TableName = "Template1DataItemsRoot";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            /// <summary>
            /// Copies the table-level settings of an existing table without its columns or rows.
            /// The source table must belong to a data set, since each comparison reads
            /// table.DataSet. CaseSensitive, Locale and Namespace are copied only when they differ
            /// from the data set's values. The locales are compared by their names, so two objects
            /// for the same culture count as equal.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal Template1DataItemsRootDataTable(global::System.Data.DataTable table) {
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
            
            /// <summary>
            /// The base constructor restores columns and rows from serialized data, and InitVars
            /// then binds the cached column fields to those restored columns by name.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected Template1DataItemsRootDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            /// <summary>
            /// Returns the cached column, which lets callers read or set a row value through the
            /// column object instead of a string name.
            /// </summary>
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
            /// Returns the number of rows in the collection, including rows marked deleted but not
            /// yet accepted; Browsable(false) hides it from designer property lists.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            /// <summary>
            /// Returns the row at a position cast to the typed row class; a position outside the
            /// row range throws from the underlying collection.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataSetTCP.Template1DataItemsRootRow this[int index] {
                get {
                    return ((DataSetTCP.Template1DataItemsRootRow)(this.Rows[index]));
                }
            }
            
            /// <summary>
            /// The four typed row events use Template1DataItemsRootRowChangeEventHandler and stay
            /// null until a handler subscribes.
            /// </summary>
            public event Template1DataItemsRootRowChangeEventHandler Template1DataItemsRootRowChanging;
            
            public event Template1DataItemsRootRowChangeEventHandler Template1DataItemsRootRowChanged;
            
            public event Template1DataItemsRootRowChangeEventHandler Template1DataItemsRootRowDeleting;
            
            public event Template1DataItemsRootRowChangeEventHandler Template1DataItemsRootRowDeleted;
            
            /// <summary>
            /// Adds a row created by this table and not yet in Rows; a row taken from another table
            /// or already in a table is refused, and the primary key and other constraints are
            /// checked at this point.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddTemplate1DataItemsRootRow(DataSetTCP.Template1DataItemsRootRow row) {
                this.Rows.Add(row);
            }
        }
    }
}

#pragma warning restore 1591
