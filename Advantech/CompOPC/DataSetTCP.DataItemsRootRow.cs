#pragma warning disable 1591

namespace Advantech.CompOPC {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class DataSetTCP : global::System.Data.DataSet {
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class DataItemsRootRow : global::System.Data.DataRow {
            
            /// <summary>
            /// DebuggerNonUserCode makes the debugger treat these accessors as non-user code, so
            /// with Just My Code enabled it steps over them. VectorLowerBound reads and writes the
            /// int cell of VectorLowerBoundColumn, reached through the typed table object held in
            /// tableDataItemsRoot.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int VectorLowerBound {
                // The getter has no default for an empty cell. It either returns the stored int or
                // throws, so callers that allow an empty bound must call IsVectorLowerBoundNull
                // first.
                get {
                    try {
                        // The indexer returns the stored object, and unboxing to int succeeds only
                        // when the cell holds a boxed int. A cell holding DBNull.Value makes this
                        // cast throw InvalidCastException, which the catch below turns into a
                        // StrongTypingException.
                        return ((int)(this[this.tableDataItemsRoot.VectorLowerBoundColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        // The new exception names the column and the table and keeps the cast
                        // failure as InnerException. A caller that catches StrongTypingException
                        // therefore gets a readable message and can still reach the original
                        // error.
                        throw new global::System.Data.StrongTypingException("The value for column \'VectorLowerBound\' in table \'DataItemsRoot\' is DBNull.", e);
                    }
                }
                set {
                    // The int is boxed and stored through the DataRow indexer, which applies the
                    // column's checks and raises its change events. Writing a value after
                    // SetVectorLowerBoundNull replaces the DBNull, so the property and its null
                    // pair together behave like a nullable int.
                    this[this.tableDataItemsRoot.VectorLowerBoundColumn] = value;
                }
            }
            
            /// <summary>
            /// VectorNumElements keeps zero and "no value" apart. A stored 0 reads back as 0 and
            /// IsVectorNumElementsNull returns false. After SetVectorNumElementsNull the null test
            /// returns true and this getter throws instead of returning 0.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int VectorNumElements {
                get {
                    try {
                        // This is the same unboxing as VectorLowerBound, so an empty cell ends in
                        // the StrongTypingException raised below rather than in a default count.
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
            
            /// <summary>
            /// Manual unboxes a bool, and a DBNull cell throws instead of reading as false. A
            /// cleared flag must therefore be found with IsManualNull and not treated as off.
            /// </summary>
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
                    // Storing false differs from calling SetManualNull. After this assignment
                    // IsManualNull returns false and the getter returns false. After SetManualNull
                    // the test returns true and the getter throws.
                    this[this.tableDataItemsRoot.ManualColumn] = value;
                }
            }
            
            /// <summary>
            /// ManualValue uses a reference cast to string, so a stored string comes back as it is.
            /// DBNull.Value is not a string, so an empty cell fails the cast and is reported as a
            /// StrongTypingException.
            /// </summary>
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
                    // To clear the cell in the way IsManualValueNull detects, call
                    // SetManualValueNull, which stores Convert.DBNull. Writing text here replaces
                    // whatever the cell held before.
                    this[this.tableDataItemsRoot.ManualValueColumn] = value;
                }
            }
            
            /// <summary>
            /// UseConversion is a bool cell of its own. This getter does not read the Conversion
            /// int or the ConversionsRow relation, so keeping the three consistent is the caller's
            /// job.
            /// </summary>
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
            
            /// <summary>
            /// This returns only the int stored in ConversionColumn and follows no relation.
            /// Looking up the related row of the Conversions table goes through the ConversionsRow
            /// property, which uses the ConversionsDataItemsRoot relation.
            /// </summary>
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
            
            /// <summary>
            /// EUUnits returns the stored text unchanged. An empty cell throws here, so display
            /// code should test IsEUUnitsNull before reading.
            /// </summary>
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
            
            /// <summary>
            /// Both row types in this file have a Description property. This one reads
            /// DataItemsRoot's DescriptionColumn and its error names DataItemsRoot, while
            /// DBVersionsRow.Description reads its own table's column.
            /// </summary>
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
            
            /// <summary>
            /// CloseLabel and OpenLabel are separate string cells with separate null tests. Setting
            /// one leaves the other unchanged.
            /// </summary>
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
            
            /// <summary>
            /// OpenLabel follows the same read rule as CloseLabel: text when set,
            /// StrongTypingException when the cell holds DBNull.
            /// </summary>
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
            
            /// <summary>
            /// DefDisplay holds a string as stored. This accessor does not parse or validate it.
            /// </summary>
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
            
            /// <summary>
            /// The foreground color is stored and returned as a plain int, and no conversion to a
            /// color type happens here. Any int the cell holds, including a negative one, comes
            /// back unchanged.
            /// </summary>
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
            
            /// <summary>
            /// BkColor stores an int the same way as FgColor. The two cells are independent and
            /// this code never compares them.
            /// </summary>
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
            
            /// <summary>
            /// Blink unboxes a bool. Use IsBlinkNull to tell an unset flag apart from false,
            /// because an unset flag makes this getter throw.
            /// </summary>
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
            
            /// <summary>
            /// BMPFile returns only the stored text. It neither checks nor opens any file, and the
            /// same holds for SoundFile, HTMLFile and AVIFile below.
            /// </summary>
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
            
            /// <summary>
            /// SoundFile reads its own column. An empty cell raises a StrongTypingException that
            /// names SoundFile.
            /// </summary>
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
            
            /// <summary>
            /// HTMLFile works the same way: a stored string is returned as is, and DBNull becomes a
            /// StrongTypingException that names HTMLFile.
            /// </summary>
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
            
            /// <summary>
            /// AVIFile is the last of the four file-name cells. Each has its own Is…Null and
            /// Set…Null pair further down.
            /// </summary>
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
            
            /// <summary>
            /// LocationType is returned as a raw int. This accessor gives no meaning to the number
            /// and does not check its range.
            /// </summary>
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
            
            /// <summary>
            /// StartingAddress is a plain int cell. The getter does not combine it with
            /// LocationType, DataLength or any other column.
            /// </summary>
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
            
            /// <summary>
            /// BitField, BitNumber and BitCount are read and written separately. This code does not
            /// check that they agree; for example, it will store a BitCount of 8 while BitField is
            /// false.
            /// </summary>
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
            
            /// <summary>
            /// BitNumber is an int with no range check, so any int written through the setter is
            /// kept as written.
            /// </summary>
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
            
            /// <summary>
            /// BitCount follows the same rule as BitNumber: the stored int is returned, and a
            /// DBNull cell throws.
            /// </summary>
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
            
            /// <summary>
            /// ModbusType is returned as the raw stored int. Nothing in this accessor maps it to
            /// named cases.
            /// </summary>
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
            
            /// <summary>
            /// DataLength is an int cell read on its own. Reading it after SetDataLengthNull throws
            /// a StrongTypingException that names DataLength.
            /// </summary>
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
            
            /// <summary>
            /// GenerateAlarms is a bool flag. This getter does not read the alarm definition cells
            /// or relations.
            /// </summary>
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
            
            /// <summary>
            /// MessagePrefix returns stored text. Clear it with SetMessagePrefixNull, after which
            /// this getter throws until new text is written.
            /// </summary>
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
            
            /// <summary>
            /// This returns the stored int only. The matching parent record is reached through
            /// DigitalAlarmDefinitionsRow, which uses the DigitalAlarmDefinitionsDataItemsRoot
            /// relation.
            /// </summary>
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
            
            /// <summary>
            /// This works like DigitalAlarmDefinition: the raw int comes from
            /// LimitAlarmDefinitionColumn, and the related row is reached through
            /// LimitAlarmDefinitionsRow.
            /// </summary>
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
            
            /// <summary>
            /// Each access looks up the ConversionsDataItemsRoot relation by name in this table's
            /// ParentRelations. GetParentRow then finds the parent row whose key matches this row's
            /// child-key cells. When no parent matches, the result is null, so callers must check
            /// before use.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ConversionsRow ConversionsRow {
                get {
                    // The cast to ConversionsRow assumes that the relation's parent table is the
                    // typed Conversions table, so the rows it returns are of that typed row class.
                    return ((ConversionsRow)(this.GetParentRow(this.Table.ParentRelations["ConversionsDataItemsRoot"])));
                }
                set {
                    // SetParentRow copies the given parent's key values into this row's child-key
                    // cells, so it rewrites stored columns of this row. The parent must be a row
                    // of the relation's parent table.
                    this.SetParentRow(value, this.Table.ParentRelations["ConversionsDataItemsRoot"]);
                }
            }
            
            /// <summary>
            /// DevicesRow follows the DevicesDataItemsRoot relation in the same way. The relation
            /// name string must match the name registered on the table, because the lookup is by
            /// name on every call.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DevicesRow DevicesRow {
                get {
                    return ((DevicesRow)(this.GetParentRow(this.Table.ParentRelations["DevicesDataItemsRoot"])));
                }
                set {
                    // Changing the device through this setter rewrites this row's key cells for
                    // the DevicesDataItemsRoot relation, so the cells involved report the new
                    // parent's key values afterwards.
                    this.SetParentRow(value, this.Table.ParentRelations["DevicesDataItemsRoot"]);
                }
            }
            
            /// <summary>
            /// This looks up the digital alarm definition parent through the
            /// DigitalAlarmDefinitionsDataItemsRoot relation and returns null when no parent row
            /// matches the current key cells.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DigitalAlarmDefinitionsRow DigitalAlarmDefinitionsRow {
                get {
                    return ((DigitalAlarmDefinitionsRow)(this.GetParentRow(this.Table.ParentRelations["DigitalAlarmDefinitionsDataItemsRoot"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["DigitalAlarmDefinitionsDataItemsRoot"]);
                }
            }
            
            /// <summary>
            /// This looks up the limit alarm definition parent through the
            /// LimitAlarmDefinitionsDataItemsRoot relation, with the same null result when nothing
            /// matches.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public LimitAlarmDefinitionsRow LimitAlarmDefinitionsRow {
                get {
                    return ((LimitAlarmDefinitionsRow)(this.GetParentRow(this.Table.ParentRelations["LimitAlarmDefinitionsDataItemsRoot"])));
                }
                set {
                    // Setting this parent updates the child-key cells of the
                    // LimitAlarmDefinitionsDataItemsRoot relation in this row, and those cells
                    // then hold the new parent's key values.
                    this.SetParentRow(value, this.Table.ParentRelations["LimitAlarmDefinitionsDataItemsRoot"]);
                }
            }
            
            /// <summary>
            /// DataRow.IsNull checks whether the cell holds DBNull. Each Is…Null method gives
            /// callers a way to test a nullable column without triggering the exception that its
            /// typed getter throws.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsParentIDNull() {
                return this.IsNull(this.tableDataItemsRoot.ParentIDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetParentIDNull() {
                // Convert.DBNull is the same object as DBNull.Value, and writing it marks the cell
                // empty. A column whose AllowDBNull is false rejects this write with an exception
                // from the indexer.
                this[this.tableDataItemsRoot.ParentIDColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// IsNameNull and SetNameNull apply the same DBNull test and clear to NameColumn.
            /// Clearing stores DBNull in the cell; it does not remove the row or the column.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsNameNull() {
                return this.IsNull(this.tableDataItemsRoot.NameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetNameNull() {
                this[this.tableDataItemsRoot.NameColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// SequenceColumn gets the same pair. After SetSequenceNull, IsSequenceNull returns
            /// true until a value is written to the cell again.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSequenceNull() {
                return this.IsNull(this.tableDataItemsRoot.SequenceColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSequenceNull() {
                this[this.tableDataItemsRoot.SequenceColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// The Monitor pair checks and clears MonitorColumn. It reaches the column through the
            /// cached tableDataItemsRoot, just as the typed getters do.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMonitorNull() {
                return this.IsNull(this.tableDataItemsRoot.MonitorColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMonitorNull() {
                this[this.tableDataItemsRoot.MonitorColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// The Simulate pair checks and clears SimulateColumn only. It has no effect on the
            /// SimulationSignal cell that follows.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSimulateNull() {
                return this.IsNull(this.tableDataItemsRoot.SimulateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSimulateNull() {
                this[this.tableDataItemsRoot.SimulateColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// The SimulationSignal pair is separate from the Simulate pair, so one cell can be
            /// empty while the other holds a value.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSimulationSignalNull() {
                return this.IsNull(this.tableDataItemsRoot.SimulationSignalColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSimulationSignalNull() {
                this[this.tableDataItemsRoot.SimulationSignalColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// The Vector pair handles VectorColumn only. The VectorLowerBound and
            /// VectorNumElements cells keep their own null states.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsVectorNull() {
                return this.IsNull(this.tableDataItemsRoot.VectorColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetVectorNull() {
                this[this.tableDataItemsRoot.VectorColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Call this before reading VectorLowerBound. For example, after
            /// SetVectorLowerBoundNull it returns true and the getter would throw; after
            /// VectorLowerBound = 5 it returns false and the getter returns 5.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsVectorLowerBoundNull() {
                return this.IsNull(this.tableDataItemsRoot.VectorLowerBoundColumn);
            }
            
            /// <summary>
            /// Clearing the lower bound leaves VectorNumElements unchanged, so a row can end up
            /// with a count but no bound.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetVectorLowerBoundNull() {
                this[this.tableDataItemsRoot.VectorLowerBoundColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// This returns true only when the cell holds DBNull. A stored 0 counts as a value and
            /// returns false.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsVectorNumElementsNull() {
                return this.IsNull(this.tableDataItemsRoot.VectorNumElementsColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetVectorNumElementsNull() {
                this[this.tableDataItemsRoot.VectorNumElementsColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// IsManualNull is the only test shown here that separates an unset Manual flag from a
            /// set one. The Manual getter throws rather than reporting the unset case.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsManualNull() {
                return this.IsNull(this.tableDataItemsRoot.ManualColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetManualNull() {
                this[this.tableDataItemsRoot.ManualColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// This checks ManualValueColumn for DBNull, which is the state that makes the
            /// ManualValue getter throw.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsManualValueNull() {
                return this.IsNull(this.tableDataItemsRoot.ManualValueColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetManualValueNull() {
                this[this.tableDataItemsRoot.ManualValueColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// An unset UseConversion flag is detected here. Reading UseConversion in that state
            /// raises a StrongTypingException instead of returning false.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUseConversionNull() {
                return this.IsNull(this.tableDataItemsRoot.UseConversionColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUseConversionNull() {
                this[this.tableDataItemsRoot.UseConversionColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// This checks only ConversionColumn. It does not tell whether ConversionsRow resolves
            /// to a parent row; that property's null result answers that separately.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsConversionNull() {
                return this.IsNull(this.tableDataItemsRoot.ConversionColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetConversionNull() {
                this[this.tableDataItemsRoot.ConversionColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// The pairs from here down to LimitAlarmDefinition all follow the same scheme: IsNull
            /// tests one column of tableDataItemsRoot, and the setter writes Convert.DBNull to that
            /// same column.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEUUnitsNull() {
                return this.IsNull(this.tableDataItemsRoot.EUUnitsColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetEUUnitsNull() {
                this[this.tableDataItemsRoot.EUUnitsColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDescriptionNull() {
                return this.IsNull(this.tableDataItemsRoot.DescriptionColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDescriptionNull() {
                this[this.tableDataItemsRoot.DescriptionColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCloseLabelNull() {
                return this.IsNull(this.tableDataItemsRoot.CloseLabelColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCloseLabelNull() {
                this[this.tableDataItemsRoot.CloseLabelColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsOpenLabelNull() {
                return this.IsNull(this.tableDataItemsRoot.OpenLabelColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetOpenLabelNull() {
                this[this.tableDataItemsRoot.OpenLabelColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// DefDisplay's pair works like the others. After SetDefDisplayNull, reading DefDisplay
            /// throws until new text is assigned.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefDisplayNull() {
                return this.IsNull(this.tableDataItemsRoot.DefDisplayColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefDisplayNull() {
                this[this.tableDataItemsRoot.DefDisplayColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// This tells a missing foreground color apart from a stored value. The int getter
            /// itself cannot express "no color".
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFgColorNull() {
                return this.IsNull(this.tableDataItemsRoot.FgColorColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFgColorNull() {
                this[this.tableDataItemsRoot.FgColorColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBkColorNull() {
                return this.IsNull(this.tableDataItemsRoot.BkColorColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBkColorNull() {
                this[this.tableDataItemsRoot.BkColorColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBlinkNull() {
                return this.IsNull(this.tableDataItemsRoot.BlinkColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBlinkNull() {
                this[this.tableDataItemsRoot.BlinkColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Each file-name column has its own null pair, so clearing BMPFile leaves SoundFile,
            /// HTMLFile and AVIFile unchanged.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBMPFileNull() {
                return this.IsNull(this.tableDataItemsRoot.BMPFileColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBMPFileNull() {
                this[this.tableDataItemsRoot.BMPFileColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSoundFileNull() {
                return this.IsNull(this.tableDataItemsRoot.SoundFileColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSoundFileNull() {
                this[this.tableDataItemsRoot.SoundFileColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsHTMLFileNull() {
                return this.IsNull(this.tableDataItemsRoot.HTMLFileColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetHTMLFileNull() {
                this[this.tableDataItemsRoot.HTMLFileColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAVIFileNull() {
                return this.IsNull(this.tableDataItemsRoot.AVIFileColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAVIFileNull() {
                this[this.tableDataItemsRoot.AVIFileColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Test LocationType here before reading it, because the LocationType getter has no
            /// fallback for an empty cell.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLocationTypeNull() {
                return this.IsNull(this.tableDataItemsRoot.LocationTypeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLocationTypeNull() {
                this[this.tableDataItemsRoot.LocationTypeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsStartingAddressNull() {
                return this.IsNull(this.tableDataItemsRoot.StartingAddressColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetStartingAddressNull() {
                this[this.tableDataItemsRoot.StartingAddressColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// The three bit-related columns keep separate null states. For example, BitNumber can
            /// hold 3 while BitCount is cleared.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBitFieldNull() {
                return this.IsNull(this.tableDataItemsRoot.BitFieldColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBitFieldNull() {
                this[this.tableDataItemsRoot.BitFieldColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBitNumberNull() {
                return this.IsNull(this.tableDataItemsRoot.BitNumberColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBitNumberNull() {
                this[this.tableDataItemsRoot.BitNumberColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBitCountNull() {
                return this.IsNull(this.tableDataItemsRoot.BitCountColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBitCountNull() {
                this[this.tableDataItemsRoot.BitCountColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// An empty ModbusType cell is reported here as true. The ModbusType getter would throw
            /// in that state.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsModbusTypeNull() {
                return this.IsNull(this.tableDataItemsRoot.ModbusTypeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetModbusTypeNull() {
                this[this.tableDataItemsRoot.ModbusTypeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDataLengthNull() {
                return this.IsNull(this.tableDataItemsRoot.DataLengthColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDataLengthNull() {
                this[this.tableDataItemsRoot.DataLengthColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// This checks whether GenerateAlarms holds DBNull, the one case in which the bool
            /// getter throws instead of returning a value.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsGenerateAlarmsNull() {
                return this.IsNull(this.tableDataItemsRoot.GenerateAlarmsColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetGenerateAlarmsNull() {
                this[this.tableDataItemsRoot.GenerateAlarmsColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMessagePrefixNull() {
                return this.IsNull(this.tableDataItemsRoot.MessagePrefixColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMessagePrefixNull() {
                this[this.tableDataItemsRoot.MessagePrefixColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// This checks only the int cell. The DigitalAlarmDefinitionsRow lookup depends on the
            /// relation's key columns and is resolved separately.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDigitalAlarmDefinitionNull() {
                return this.IsNull(this.tableDataItemsRoot.DigitalAlarmDefinitionColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDigitalAlarmDefinitionNull() {
                // Storing DBNull here changes the stored cell, and it can change what a relation
                // lookup returns if this column is part of that relation's child key.
                this[this.tableDataItemsRoot.DigitalAlarmDefinitionColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLimitAlarmDefinitionNull() {
                return this.IsNull(this.tableDataItemsRoot.LimitAlarmDefinitionColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLimitAlarmDefinitionNull() {
                // This clears LimitAlarmDefinitionColumn, the last nullable column of
                // DataItemsRoot handled in this class.
                this[this.tableDataItemsRoot.LimitAlarmDefinitionColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class DBVersionsRow : global::System.Data.DataRow {
            
            /// <summary>
            /// This holds the owning table as its typed class, cached by the constructor, so each
            /// accessor reaches its DataColumn objects without casting Table again.
            /// </summary>
            private DBVersionsDataTable tableDBVersions;
            
            /// <summary>
            /// The constructor is internal, so only code in this assembly can call it. DataTable
            /// supplies the DataRowBuilder when it creates a row.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DBVersionsRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                // This cast throws InvalidCastException if the row was built for a table that is
                // not a DBVersionsDataTable. Every DBVersionsRow that is created therefore has a
                // valid tableDBVersions.
                this.tableDBVersions = ((DBVersionsDataTable)(this.Table));
            }
            
            /// <summary>
            /// This getter has no try block, so a DBNull cell surfaces as the plain
            /// InvalidCastException rather than as a StrongTypingException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DatabaseID {
                get {
                    return ((string)(this[this.tableDBVersions.DatabaseIDColumn]));
                }
                set {
                    this[this.tableDBVersions.DatabaseIDColumn] = value;
                }
            }
            
            /// <summary>
            /// MajorVerNumber unboxes an int directly and has no exception wrapping. Writing it
            /// leaves MinorVerNumber unchanged, and the two cells are stored and read
            /// independently.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int MajorVerNumber {
                get {
                    return ((int)(this[this.tableDBVersions.MajorVerNumberColumn]));
                }
                set {
                    this[this.tableDBVersions.MajorVerNumberColumn] = value;
                }
            }
            
            /// <summary>
            /// MinorVerNumber is read and written the same way as MajorVerNumber. A version of
            /// major 2 and minor 10 is stored as two int cells, 2 and 10.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int MinorVerNumber {
                get {
                    return ((int)(this[this.tableDBVersions.MinorVerNumberColumn]));
                }
                set {
                    this[this.tableDBVersions.MinorVerNumberColumn] = value;
                }
            }
            
            /// <summary>
            /// Unlike the other DBVersions accessors, this getter turns a DBNull cell into a
            /// StrongTypingException. Its message names the DBVersions table rather than
            /// DataItemsRoot.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Description {
                get {
                    try {
                        return ((string)(this[this.tableDBVersions.DescriptionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        // The message names the column and the DBVersions table, and the original
                        // cast failure is kept as InnerException.
                        throw new global::System.Data.StrongTypingException("The value for column \'Description\' in table \'DBVersions\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDBVersions.DescriptionColumn] = value;
                }
            }
        }
    }
}

#pragma warning restore 1591
