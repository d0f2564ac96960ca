#pragma warning disable 1591

namespace Advantech.CompOPC {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class DataSetTCP : global::System.Data.DataSet {
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class Template1DataItemsRow : global::System.Data.DataRow {

            /// <summary>
            /// Returns true when the Name cell holds DBNull. It takes the DataColumn from
            /// tableTemplate1DataItems, the table reference this row keeps, and lets DataRow.IsNull
            /// check the value the indexer would return. While the row is being edited, that means
            /// the proposed value is checked, not the one last accepted.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsNameNull() {
                return this.IsNull(this.tableTemplate1DataItems.NameColumn);
            }
            /// <summary>
            /// Clears Name by assigning Convert.DBNull, which is the same object as DBNull.Value,
            /// through the column indexer. The write takes the same path as any other column write:
            /// the row raises its column-change events, and the column's AllowDBNull setting
            /// decides whether DBNull is accepted.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetNameNull() {
                this[this.tableTemplate1DataItems.NameColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Each test/clear pair below follows the pattern of the Name pair, and only the
            /// DataColumn taken from the table reference changes. A new column therefore needs one
            /// more pair that names the matching column property on the table.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSequenceNull() {
                return this.IsNull(this.tableTemplate1DataItems.SequenceColumn);
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSequenceNull() {
                this[this.tableTemplate1DataItems.SequenceColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Monitor holds a bool, and a bool cannot hold DBNull. So this test is the way to tell
            /// an unset cell from one holding false. The root row's Monitor getter, for example,
            /// throws StrongTypingException on DBNull instead of returning false.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMonitorNull() {
                return this.IsNull(this.tableTemplate1DataItems.MonitorColumn);
            }
            /// <summary>
            /// Stores DBNull, not false. After SetMonitorNull, IsMonitorNull returns true until a
            /// bool is written into the cell again.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMonitorNull() {
                this[this.tableTemplate1DataItems.MonitorColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSimulateNull() {
                return this.IsNull(this.tableTemplate1DataItems.SimulateColumn);
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSimulateNull() {
                this[this.tableTemplate1DataItems.SimulateColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Works the same way as the other tests. It returns false for any stored int,
            /// including 0, and true only when the cell holds DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSimulationSignalNull() {
                return this.IsNull(this.tableTemplate1DataItems.SimulationSignalColumn);
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSimulationSignalNull() {
                this[this.tableTemplate1DataItems.SimulationSignalColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Vector, VectorLowerBound and VectorNumElements each have their own pair. Clearing
            /// one leaves the other two as they were, so a caller that treats them as a group must
            /// test or clear each one.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsVectorNull() {
                return this.IsNull(this.tableTemplate1DataItems.VectorColumn);
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetVectorNull() {
                this[this.tableTemplate1DataItems.VectorColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsVectorLowerBoundNull() {
                return this.IsNull(this.tableTemplate1DataItems.VectorLowerBoundColumn);
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetVectorLowerBoundNull() {
                this[this.tableTemplate1DataItems.VectorLowerBoundColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsVectorNumElementsNull() {
                return this.IsNull(this.tableTemplate1DataItems.VectorNumElementsColumn);
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetVectorNumElementsNull() {
                this[this.tableTemplate1DataItems.VectorNumElementsColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Manual and ManualValue are tested separately. A row can have Manual set while
            /// ManualValue is DBNull, or the other way round, and nothing in these methods links
            /// the two.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsManualNull() {
                return this.IsNull(this.tableTemplate1DataItems.ManualColumn);
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetManualNull() {
                this[this.tableTemplate1DataItems.ManualColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Checks only for DBNull. An empty string stored in ManualValue is a value, so for ""
            /// this returns false.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsManualValueNull() {
                return this.IsNull(this.tableTemplate1DataItems.ManualValueColumn);
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetManualValueNull() {
                this[this.tableTemplate1DataItems.ManualValueColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Tests UseConversion on its own. Whether Conversion is set is decided by its own pair
            /// further down, not by this result.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUseConversionNull() {
                return this.IsNull(this.tableTemplate1DataItems.UseConversionColumn);
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUseConversionNull() {
                this[this.tableTemplate1DataItems.UseConversionColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsConversionNull() {
                return this.IsNull(this.tableTemplate1DataItems.ConversionColumn);
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetConversionNull() {
                this[this.tableTemplate1DataItems.ConversionColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEUUnitsNull() {
                return this.IsNull(this.tableTemplate1DataItems.EUUnitsColumn);
            }
            /// <summary>
            /// After this call the cell holds DBNull. That state differs from an empty string:
            /// IsEUUnitsNull reports true only for DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetEUUnitsNull() {
                this[this.tableTemplate1DataItems.EUUnitsColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDescriptionNull() {
                return this.IsNull(this.tableTemplate1DataItems.DescriptionColumn);
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDescriptionNull() {
                this[this.tableTemplate1DataItems.DescriptionColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// CloseLabel and OpenLabel are tested and cleared separately, with no link between the
            /// two cells.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCloseLabelNull() {
                return this.IsNull(this.tableTemplate1DataItems.CloseLabelColumn);
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCloseLabelNull() {
                this[this.tableTemplate1DataItems.CloseLabelColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsOpenLabelNull() {
                return this.IsNull(this.tableTemplate1DataItems.OpenLabelColumn);
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetOpenLabelNull() {
                this[this.tableTemplate1DataItems.OpenLabelColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefDisplayNull() {
                return this.IsNull(this.tableTemplate1DataItems.DefDisplayColumn);
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefDisplayNull() {
                this[this.tableTemplate1DataItems.DefDisplayColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// FgColor and BkColor are int columns on the root row. There, a DBNull cell and a cell
            /// holding 0 are separate states, and only this kind of test tells them apart without
            /// an exception.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFgColorNull() {
                return this.IsNull(this.tableTemplate1DataItems.FgColorColumn);
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFgColorNull() {
                this[this.tableTemplate1DataItems.FgColorColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBkColorNull() {
                return this.IsNull(this.tableTemplate1DataItems.BkColorColumn);
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBkColorNull() {
                this[this.tableTemplate1DataItems.BkColorColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBlinkNull() {
                return this.IsNull(this.tableTemplate1DataItems.BlinkColumn);
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBlinkNull() {
                this[this.tableTemplate1DataItems.BlinkColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// The four file columns (BMPFile, SoundFile, HTMLFile, AVIFile) each have their own
            /// pair. These methods look only at the cell contents and never touch the file system.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBMPFileNull() {
                return this.IsNull(this.tableTemplate1DataItems.BMPFileColumn);
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBMPFileNull() {
                this[this.tableTemplate1DataItems.BMPFileColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSoundFileNull() {
                return this.IsNull(this.tableTemplate1DataItems.SoundFileColumn);
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSoundFileNull() {
                this[this.tableTemplate1DataItems.SoundFileColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsHTMLFileNull() {
                return this.IsNull(this.tableTemplate1DataItems.HTMLFileColumn);
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetHTMLFileNull() {
                this[this.tableTemplate1DataItems.HTMLFileColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAVIFileNull() {
                return this.IsNull(this.tableTemplate1DataItems.AVIFileColumn);
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAVIFileNull() {
                this[this.tableTemplate1DataItems.AVIFileColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// LocationType and StartingAddress are separate cells. Clearing one with its Set
            /// method leaves the other unchanged.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLocationTypeNull() {
                return this.IsNull(this.tableTemplate1DataItems.LocationTypeColumn);
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLocationTypeNull() {
                this[this.tableTemplate1DataItems.LocationTypeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsStartingAddressNull() {
                return this.IsNull(this.tableTemplate1DataItems.StartingAddressColumn);
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetStartingAddressNull() {
                this[this.tableTemplate1DataItems.StartingAddressColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// BitField, BitNumber and BitCount are tested and cleared one at a time. For example,
            /// clearing BitField does not clear a BitNumber of 3 or a BitCount of 2 already in the
            /// row.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBitFieldNull() {
                return this.IsNull(this.tableTemplate1DataItems.BitFieldColumn);
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBitFieldNull() {
                this[this.tableTemplate1DataItems.BitFieldColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBitNumberNull() {
                return this.IsNull(this.tableTemplate1DataItems.BitNumberColumn);
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBitNumberNull() {
                this[this.tableTemplate1DataItems.BitNumberColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBitCountNull() {
                return this.IsNull(this.tableTemplate1DataItems.BitCountColumn);
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBitCountNull() {
                this[this.tableTemplate1DataItems.BitCountColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Reports DBNull for ModbusType only. A stored int such as 0 counts as present.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsModbusTypeNull() {
                return this.IsNull(this.tableTemplate1DataItems.ModbusTypeColumn);
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetModbusTypeNull() {
                this[this.tableTemplate1DataItems.ModbusTypeColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Returns false for any stored DataLength, however large or negative. The check is for
            /// DBNull alone, not for a valid length.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDataLengthNull() {
                return this.IsNull(this.tableTemplate1DataItems.DataLengthColumn);
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDataLengthNull() {
                this[this.tableTemplate1DataItems.DataLengthColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Like the other bool tests, this separates an unset GenerateAlarms cell from one
            /// holding false.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsGenerateAlarmsNull() {
                return this.IsNull(this.tableTemplate1DataItems.GenerateAlarmsColumn);
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetGenerateAlarmsNull() {
                this[this.tableTemplate1DataItems.GenerateAlarmsColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMessagePrefixNull() {
                return this.IsNull(this.tableTemplate1DataItems.MessagePrefixColumn);
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMessagePrefixNull() {
                this[this.tableTemplate1DataItems.MessagePrefixColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// DigitalAlarmDefinition and LimitAlarmDefinition each get a test/clear pair on this
            /// row in the same form as the columns above.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDigitalAlarmDefinitionNull() {
                return this.IsNull(this.tableTemplate1DataItems.DigitalAlarmDefinitionColumn);
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDigitalAlarmDefinitionNull() {
                this[this.tableTemplate1DataItems.DigitalAlarmDefinitionColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLimitAlarmDefinitionNull() {
                return this.IsNull(this.tableTemplate1DataItems.LimitAlarmDefinitionColumn);
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLimitAlarmDefinitionNull() {
                // Last of the clear methods. Like the others, it writes DBNull through the
                // indexer, so change events fire and the column's AllowDBNull setting applies.
                this[this.tableTemplate1DataItems.LimitAlarmDefinitionColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class Template1DataItemsRootRow : global::System.Data.DataRow {
            
            /// <summary>
            /// Holds the owning table cast to Template1DataItemsRootDataTable, so each property can
            /// reach IDColumn, ParentIDColumn and the rest without casting Table again on every
            /// access. It is set once in the constructor and not reassigned in this file.
            /// </summary>
            private Template1DataItemsRootDataTable tableTemplate1DataItemsRoot;
            
            /// <summary>
            /// Internal and takes a DataRowBuilder, so code outside the assembly cannot construct
            /// these rows directly. DataTable hands over a builder when it creates a row, for
            /// example through NewRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal Template1DataItemsRootRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                // Runs after base(rb) has attached the row to its table. If that table is not a
                // Template1DataItemsRootDataTable, the cast throws InvalidCastException and the
                // row is never constructed.
                this.tableTemplate1DataItemsRoot = ((Template1DataItemsRootDataTable)(this.Table));
            }
            
            /// <summary>
            /// Unlike every other property here, the ID getter has no catch. A DBNull ID therefore
            /// surfaces as a plain InvalidCastException rather than a StrongTypingException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ID {
                get {
                    // The cast unboxes the object the indexer returns and succeeds only when that
                    // object is an int. For example, a stored boxed 7 returns 7.
                    return ((int)(this[this.tableTemplate1DataItemsRoot.IDColumn]));
                }
                set {
                    // Boxes the int and passes it to the indexer, which converts or rejects it
                    // according to the column's DataType and raises the row's column-change
                    // events.
                    this[this.tableTemplate1DataItemsRoot.IDColumn] = value;
                }
            }
            
            /// <summary>
            /// Throws StrongTypingException when the cell is DBNull. A caller that may meet an
            /// empty ParentID first checks DataRow.IsNull with the table's ParentIDColumn.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ParentID {
                get {
                    // The try wraps only the cast, so only an InvalidCastException is translated.
                    // Other exceptions from the indexer, such as DeletedRowInaccessibleException
                    // for a deleted row, pass through unchanged.
                    try {
                        return ((int)(this[this.tableTemplate1DataItemsRoot.ParentIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        // The new exception keeps the original InvalidCastException as its
                        // InnerException, so the failed cast is still visible when debugging.
                        throw new global::System.Data.StrongTypingException("The value for column \'ParentID\' in table \'Template1DataItemsRoot\' is DBNull.", e);
                    }
                }
                set {
                    // Because the parameter is an int, this setter can never store DBNull.
                    // Emptying the cell takes a direct indexer write of DBNull.Value.
                    this[this.tableTemplate1DataItemsRoot.ParentIDColumn] = value;
                }
            }
            
            /// <summary>
            /// A DBNull cell throws here; it does not return null or "". Callers must treat an
            /// empty string and DBNull as two different states of Name.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Name {
                get {
                    try {
                        return ((string)(this[this.tableTemplate1DataItemsRoot.NameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Name\' in table \'Template1DataItemsRoot\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTemplate1DataItemsRoot.NameColumn] = value;
                }
            }
            
            /// <summary>
            /// Reads Sequence the same way as ParentID. Any stored int, for example 0 or -1, is
            /// returned as is, and only DBNull leads to the exception.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Sequence {
                get {
                    try {
                        return ((int)(this[this.tableTemplate1DataItemsRoot.SequenceColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Sequence\' in table \'Template1DataItemsRoot\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTemplate1DataItemsRoot.SequenceColumn] = value;
                }
            }
            
            /// <summary>
            /// (bool)DBNull.Value is not a valid unboxing, so an unset Monitor raises
            /// StrongTypingException rather than reading as false.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Monitor {
                get {
                    try {
                        return ((bool)(this[this.tableTemplate1DataItemsRoot.MonitorColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Monitor\' in table \'Template1DataItemsRoot\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTemplate1DataItemsRoot.MonitorColumn] = value;
                }
            }
            
            /// <summary>
            /// Same shape as Monitor: the bool getter throws on DBNull, and the setter always
            /// stores true or false.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Simulate {
                get {
                    try {
                        return ((bool)(this[this.tableTemplate1DataItemsRoot.SimulateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Simulate\' in table \'Template1DataItemsRoot\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTemplate1DataItemsRoot.SimulateColumn] = value;
                }
            }
            
            /// <summary>
            /// SimulationSignal is returned as stored. No range check is applied to the int in this
            /// getter or its setter.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int SimulationSignal {
                get {
                    try {
                        return ((int)(this[this.tableTemplate1DataItemsRoot.SimulationSignalColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        // The message is built from two literals, the second empty, and joined
                        // into the same sentence as the other messages. The split does not change
                        // the text.
                        throw new global::System.Data.StrongTypingException("The value for column \'SimulationSignal\' in table \'Template1DataItemsRoot\' is DBNull." +
                                "", e);
                    }
                }
                set {
                    this[this.tableTemplate1DataItemsRoot.SimulationSignalColumn] = value;
                }
            }
            
            /// <summary>
            /// Vector is read as a bool. Its related int cells, VectorLowerBound and
            /// VectorNumElements, have their own properties below and are not consulted here.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Vector {
                get {
                    try {
                        return ((bool)(this[this.tableTemplate1DataItemsRoot.VectorColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Vector\' in table \'Template1DataItemsRoot\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTemplate1DataItemsRoot.VectorColumn] = value;
                }
            }
            
            /// <summary>
            /// Returns the lower bound exactly as stored. For example, writing 1 here and 4 to
            /// VectorNumElements keeps two independent cells, and nothing in this class checks one
            /// against the other.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int VectorLowerBound {
                get {
                    try {
                        return ((int)(this[this.tableTemplate1DataItemsRoot.VectorLowerBoundColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'VectorLowerBound\' in table \'Template1DataItemsRoot\' is DBNull." +
                                "", e);
                    }
                }
                set {
                    this[this.tableTemplate1DataItemsRoot.VectorLowerBoundColumn] = value;
                }
            }
            
            /// <summary>
            /// Also valid when the stored count is 0 or negative. This property only moves the int
            /// in and out of its cell.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int VectorNumElements {
                get {
                    try {
                        return ((int)(this[this.tableTemplate1DataItemsRoot.VectorNumElementsColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'VectorNumElements\' in table \'Template1DataItemsRoot\' is DBNu" +
                                "ll.", e);
                    }
                }
                set {
                    this[this.tableTemplate1DataItemsRoot.VectorNumElementsColumn] = value;
                }
            }
            
            /// <summary>
            /// Manual and ManualValue are read and written independently. Setting Manual to true
            /// does not require or change ManualValue.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Manual {
                get {
                    try {
                        return ((bool)(this[this.tableTemplate1DataItemsRoot.ManualColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Manual\' in table \'Template1DataItemsRoot\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTemplate1DataItemsRoot.ManualColumn] = value;
                }
            }
            
            /// <summary>
            /// Returns the stored text unchanged. An empty string comes back as "", while DBNull
            /// leads to StrongTypingException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ManualValue {
                get {
                    try {
                        return ((string)(this[this.tableTemplate1DataItemsRoot.ManualValueColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ManualValue\' in table \'Template1DataItemsRoot\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTemplate1DataItemsRoot.ManualValueColumn] = value;
                }
            }
            
            /// <summary>
            /// Reads UseConversion alone. The Conversion int below is stored in its own cell, and
            /// neither getter looks at the other.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool UseConversion {
                get {
                    try {
                        return ((bool)(this[this.tableTemplate1DataItemsRoot.UseConversionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'UseConversion\' in table \'Template1DataItemsRoot\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTemplate1DataItemsRoot.UseConversionColumn] = value;
                }
            }
            
            /// <summary>
            /// Any int the column accepts is returned as is. This getter does not look at
            /// UseConversion.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Conversion {
                get {
                    try {
                        return ((int)(this[this.tableTemplate1DataItemsRoot.ConversionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Conversion\' in table \'Template1DataItemsRoot\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTemplate1DataItemsRoot.ConversionColumn] = value;
                }
            }
            
            /// <summary>
            /// The string is returned as stored. Trimming or validation, if any, is left to
            /// whatever reads EUUnits.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string EUUnits {
                get {
                    try {
                        return ((string)(this[this.tableTemplate1DataItemsRoot.EUUnitsColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'EUUnits\' in table \'Template1DataItemsRoot\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTemplate1DataItemsRoot.EUUnitsColumn] = value;
                }
            }
            
            /// <summary>
            /// Description follows the string pattern: DBNull throws, and any stored string,
            /// including "", is returned.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Description {
                get {
                    try {
                        return ((string)(this[this.tableTemplate1DataItemsRoot.DescriptionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Description\' in table \'Template1DataItemsRoot\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTemplate1DataItemsRoot.DescriptionColumn] = value;
                }
            }
            
            /// <summary>
            /// CloseLabel and OpenLabel are independent string cells. Writing one leaves the other
            /// untouched.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CloseLabel {
                get {
                    try {
                        return ((string)(this[this.tableTemplate1DataItemsRoot.CloseLabelColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CloseLabel\' in table \'Template1DataItemsRoot\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTemplate1DataItemsRoot.CloseLabelColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string OpenLabel {
                get {
                    try {
                        return ((string)(this[this.tableTemplate1DataItemsRoot.OpenLabelColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'OpenLabel\' in table \'Template1DataItemsRoot\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTemplate1DataItemsRoot.OpenLabelColumn] = value;
                }
            }
            
            /// <summary>
            /// DefDisplay is a string here, returned without any parsing or checking in this class.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DefDisplay {
                get {
                    try {
                        return ((string)(this[this.tableTemplate1DataItemsRoot.DefDisplayColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DefDisplay\' in table \'Template1DataItemsRoot\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTemplate1DataItemsRoot.DefDisplayColumn] = value;
                }
            }
            
            /// <summary>
            /// FgColor is a plain int cell. Whatever int was written, for example 255, is returned
            /// unchanged, with no colour conversion in this class.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int FgColor {
                get {
                    try {
                        return ((int)(this[this.tableTemplate1DataItemsRoot.FgColorColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'FgColor\' in table \'Template1DataItemsRoot\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTemplate1DataItemsRoot.FgColorColumn] = value;
                }
            }
            
            /// <summary>
            /// Same as FgColor: BkColor is stored and returned as a raw int.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int BkColor {
                get {
                    try {
                        return ((int)(this[this.tableTemplate1DataItemsRoot.BkColorColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'BkColor\' in table \'Template1DataItemsRoot\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTemplate1DataItemsRoot.BkColorColumn] = value;
                }
            }
            
            /// <summary>
            /// An unset Blink throws rather than reading as false, so callers that want a default
            /// must test for DBNull first.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Blink {
                get {
                    try {
                        return ((bool)(this[this.tableTemplate1DataItemsRoot.BlinkColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Blink\' in table \'Template1DataItemsRoot\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTemplate1DataItemsRoot.BlinkColumn] = value;
                }
            }
            
            /// <summary>
            /// Returns the path text as stored. Nothing here opens, checks or normalises the file
            /// it names.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string BMPFile {
                get {
                    try {
                        return ((string)(this[this.tableTemplate1DataItemsRoot.BMPFileColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'BMPFile\' in table \'Template1DataItemsRoot\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTemplate1DataItemsRoot.BMPFileColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SoundFile {
                get {
                    try {
                        return ((string)(this[this.tableTemplate1DataItemsRoot.SoundFileColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SoundFile\' in table \'Template1DataItemsRoot\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTemplate1DataItemsRoot.SoundFileColumn] = value;
                }
            }
            
            /// <summary>
            /// HTMLFile, like the other file columns, is only a string cell, with no file access in
            /// this getter or its setter.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string HTMLFile {
                get {
                    try {
                        return ((string)(this[this.tableTemplate1DataItemsRoot.HTMLFileColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'HTMLFile\' in table \'Template1DataItemsRoot\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTemplate1DataItemsRoot.HTMLFileColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string AVIFile {
                get {
                    try {
                        return ((string)(this[this.tableTemplate1DataItemsRoot.AVIFileColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'AVIFile\' in table \'Template1DataItemsRoot\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTemplate1DataItemsRoot.AVIFileColumn] = value;
                }
            }
            
            /// <summary>
            /// LocationType is read as an int, with no mapping to named values in this class.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int LocationType {
                get {
                    try {
                        return ((int)(this[this.tableTemplate1DataItemsRoot.LocationTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LocationType\' in table \'Template1DataItemsRoot\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTemplate1DataItemsRoot.LocationTypeColumn] = value;
                }
            }
            
            /// <summary>
            /// Returns StartingAddress as stored. For example, a stored 40 returns 40, and no
            /// offset is added or removed here.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int StartingAddress {
                get {
                    try {
                        return ((int)(this[this.tableTemplate1DataItemsRoot.StartingAddressColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        // The literal is split across two pieces that join into the same message
                        // text used by the other properties.
                        throw new global::System.Data.StrongTypingException("The value for column \'StartingAddress\' in table \'Template1DataItemsRoot\' is DBNu" +
                                "ll.", e);
                    }
                }
                set {
                    this[this.tableTemplate1DataItemsRoot.StartingAddressColumn] = value;
                }
            }
            
            /// <summary>
            /// BitField, BitNumber and BitCount are three independent cells. This class never
            /// checks that BitNumber plus BitCount fits inside DataLength, or that BitField is true
            /// when they are set.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool BitField {
                get {
                    try {
                        return ((bool)(this[this.tableTemplate1DataItemsRoot.BitFieldColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'BitField\' in table \'Template1DataItemsRoot\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTemplate1DataItemsRoot.BitFieldColumn] = value;
                }
            }
            
            /// <summary>
            /// Returns the stored int without range checking. A value such as 31 or -1 comes back
            /// exactly as written.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int BitNumber {
                get {
                    try {
                        return ((int)(this[this.tableTemplate1DataItemsRoot.BitNumberColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'BitNumber\' in table \'Template1DataItemsRoot\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTemplate1DataItemsRoot.BitNumberColumn] = value;
                }
            }
            
            /// <summary>
            /// BitCount is read like BitNumber; only DBNull makes this getter throw.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int BitCount {
                get {
                    try {
                        return ((int)(this[this.tableTemplate1DataItemsRoot.BitCountColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'BitCount\' in table \'Template1DataItemsRoot\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTemplate1DataItemsRoot.BitCountColumn] = value;
                }
            }
            
            /// <summary>
            /// ModbusType is a raw int cell. Its meaning is left to the code that reads it, with no
            /// validation here.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ModbusType {
                get {
                    try {
                        return ((int)(this[this.tableTemplate1DataItemsRoot.ModbusTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ModbusType\' in table \'Template1DataItemsRoot\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTemplate1DataItemsRoot.ModbusTypeColumn] = value;
                }
            }
            
            /// <summary>
            /// Any stored DataLength is returned unchanged, including 0.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int DataLength {
                get {
                    try {
                        return ((int)(this[this.tableTemplate1DataItemsRoot.DataLengthColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DataLength\' in table \'Template1DataItemsRoot\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTemplate1DataItemsRoot.DataLengthColumn] = value;
                }
            }
            
            /// <summary>
            /// GenerateAlarms is read as a bool, and DBNull throws instead of meaning false.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool GenerateAlarms {
                get {
                    try {
                        return ((bool)(this[this.tableTemplate1DataItemsRoot.GenerateAlarmsColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'GenerateAlarms\' in table \'Template1DataItemsRoot\' is DBNul" +
                                "l.", e);
                    }
                }
                set {
                    this[this.tableTemplate1DataItemsRoot.GenerateAlarmsColumn] = value;
                }
            }
            
            /// <summary>
            /// Last typed property of this row. Like the other string getters, it throws on DBNull
            /// and otherwise returns the stored text.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string MessagePrefix {
                get {
                    try {
                        return ((string)(this[this.tableTemplate1DataItemsRoot.MessagePrefixColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'MessagePrefix\' in table \'Template1DataItemsRoot\' is DBNul" +
                                "l.", e);
                    }
                }
                set {
                    // Passes the string to the indexer unchanged. Conversion or rejection depends
                    // on the MessagePrefix column's definition, not on this setter.
                    this[this.tableTemplate1DataItemsRoot.MessagePrefixColumn] = value;
                }
            }
        }
    }
}

#pragma warning restore 1591
