/*
 * Typed row accessors for three tables of the DataSetOPC dataset: Devices, DigitalAlarmDefinitions
 * and Folders. Each accessor reads and writes one column through the DataRow indexer, using the
 * column objects of the owning typed table. Value getters cast the stored object to the column's
 * CLR type and turn the InvalidCastException that a DBNull cell causes into a
 * StrongTypingException, so for any column that may be empty a caller is expected to ask IsXxxNull
 * first; SetXxxNull writes DBNull back. Parent properties and GetXxxRows methods walk the
 * dataset's relations by relation name. Warning 1591, the missing-XML-comment warning, is switched
 * off here until the matching restore at the end.
 */
#pragma warning disable 1591

namespace Advantech.CompOPC {
    
    
    public partial class DataSetOPC : global::System.Data.DataSet {
        public partial class DevicesRow : global::System.Data.DataRow {
            
            /// <summary>
            /// ReadTimeout reads the Devices cell through the tableDevices column object. A DBNull
            /// cell cannot be unboxed to int, so the cast throws InvalidCastException and the catch
            /// rethrows it as StrongTypingException naming the column, with the original exception
            /// kept as inner. Example: after SetReadTimeoutNull() the getter throws; after
            /// ReadTimeout = 500, IsReadTimeoutNull() is false and the getter returns 500.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ReadTimeout {
                get {
                    try {
                        return ((int)(this[this.tableDevices.ReadTimeoutColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ReadTimeout\' in table \'Devices\' is DBNull.", e);
                    }
                }
                set {
                    // Assigning through the DataRow indexer stores the boxed int and raises the
                    // table's column-change events, so handlers attached to the table run on every
                    // set. The setter itself checks no range: zero or a negative number is stored
                    // as given.
                    this[this.tableDevices.ReadTimeoutColumn] = value;
                }
            }
            
            /// <summary>
            /// WriteTimeout follows the same pattern as ReadTimeout. A DBNull cell makes the
            /// unboxing cast fail, and the caller receives a StrongTypingException whose message
            /// names WriteTimeout. Test with IsWriteTimeoutNull before reading a row whose value
            /// may never have been set.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int WriteTimeout {
                get {
                    try {
                        return ((int)(this[this.tableDevices.WriteTimeoutColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WriteTimeout\' in table \'Devices\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDevices.WriteTimeoutColumn] = value;
                }
            }
            
            /// <summary>
            /// TimeoutsToSuspend is stored and returned as a plain int with no translation. The
            /// getter works only while the cell holds a boxed int; DBNull leads to the
            /// StrongTypingException branch.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int TimeoutsToSuspend {
                get {
                    try {
                        return ((int)(this[this.tableDevices.TimeoutsToSuspendColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TimeoutsToSuspend\' in table \'Devices\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDevices.TimeoutsToSuspendColumn] = value;
                }
            }
            
            /// <summary>
            /// SuspendPeriod is read as int the same way. Nothing in this accessor ties it to
            /// TimeoutsToSuspend, so each column can be null or set on its own, and readers must
            /// check each one separately.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int SuspendPeriod {
                get {
                    try {
                        return ((int)(this[this.tableDevices.SuspendPeriodColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SuspendPeriod\' in table \'Devices\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDevices.SuspendPeriodColumn] = value;
                }
            }
            
            /// <summary>
            /// MaxMergeBits is an int column read and written without any bounds. A DBNull value is
            /// reported through StrongTypingException rather than as a default such as zero, so
            /// callers cannot rely on a fallback value here.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int MaxMergeBits {
                get {
                    try {
                        return ((int)(this[this.tableDevices.MaxMergeBitsColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'MaxMergeBits\' in table \'Devices\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDevices.MaxMergeBitsColumn] = value;
                }
            }
            
            /// <summary>
            /// MaxMergeWords mirrors MaxMergeBits: unboxing to int on read, direct store on write.
            /// IsMaxMergeWordsNull is the way to detect an unset cell without catching the
            /// exception.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int MaxMergeWords {
                get {
                    try {
                        return ((int)(this[this.tableDevices.MaxMergeWordsColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'MaxMergeWords\' in table \'Devices\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDevices.MaxMergeWordsColumn] = value;
                }
            }
            
            /// <summary>
            /// UseTemplateSimple unboxes the cell to bool. A DBNull cell is not read as false; it
            /// raises StrongTypingException, so an unset flag has to be tested with
            /// IsUseTemplateSimpleNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool UseTemplateSimple {
                get {
                    try {
                        return ((bool)(this[this.tableDevices.UseTemplateSimpleColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'UseTemplateSimple\' in table \'Devices\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDevices.UseTemplateSimpleColumn] = value;
                }
            }
            
            /// <summary>
            /// TemplateIDSimple is a separate int column from the UseTemplateSimple flag. Neither
            /// accessor reads the other, so setting one does not set or clear the other.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int TemplateIDSimple {
                get {
                    try {
                        return ((int)(this[this.tableDevices.TemplateIDSimpleColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TemplateIDSimple\' in table \'Devices\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDevices.TemplateIDSimpleColumn] = value;
                }
            }
            
            /// <summary>
            /// UseTemplateParam is a bool read with the same guard. DBNull yields
            /// StrongTypingException naming UseTemplateParam in table Devices.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool UseTemplateParam {
                get {
                    try {
                        return ((bool)(this[this.tableDevices.UseTemplateParamColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'UseTemplateParam\' in table \'Devices\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDevices.UseTemplateParamColumn] = value;
                }
            }
            
            /// <summary>
            /// TemplateIDParam is an int column paired by name with UseTemplateParam. Like the
            /// Simple pair, the two are stored independently and each may be null on its own.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int TemplateIDParam {
                get {
                    try {
                        return ((int)(this[this.tableDevices.TemplateIDParamColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TemplateIDParam\' in table \'Devices\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDevices.TemplateIDParamColumn] = value;
                }
            }
            
            /// <summary>
            /// StartingAddressBase returns the stored int unchanged. The setter accepts any int,
            /// and the getter fails with StrongTypingException only when the cell is DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int StartingAddressBase {
                get {
                    try {
                        return ((int)(this[this.tableDevices.StartingAddressBaseColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'StartingAddressBase\' in table \'Devices\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDevices.StartingAddressBaseColumn] = value;
                }
            }
            
            /// <summary>
            /// DeviceParametersRow finds the relation named DeviceParametersDevices in this table's
            /// ParentRelations and asks GetParentRow for the matching parent. GetParentRow returns
            /// null when no parent row has matching key values, so callers must handle a null
            /// result.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DeviceParametersRow DeviceParametersRow {
                get {
                    return ((DeviceParametersRow)(this.GetParentRow(this.Table.ParentRelations["DeviceParametersDevices"])));
                }
                set {
                    // SetParentRow copies the key values of the given parent into this row's
                    // linking columns for the named relation. That is how the Devices row becomes
                    // a child of that DeviceParameters row.
                    this.SetParentRow(value, this.Table.ParentRelations["DeviceParametersDevices"]);
                }
            }
            
            /// <summary>
            /// Template1FoldersRootRow resolves a parent through the relation
            /// Template1FoldersRootDevices. The string must match a relation name in the schema
            /// exactly; the DataRelationCollection string indexer yields null for an unknown name.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public Template1FoldersRootRow Template1FoldersRootRow {
                get {
                    return ((Template1FoldersRootRow)(this.GetParentRow(this.Table.ParentRelations["Template1FoldersRootDevices"])));
                }
                set {
                    // Assigning a Template1FoldersRootRow rewrites this row's foreign-key columns
                    // for that relation only. Links through the other parent relations are left as
                    // they are.
                    this.SetParentRow(value, this.Table.ParentRelations["Template1FoldersRootDevices"]);
                }
            }
            
            /// <summary>
            /// Template2FoldersRootRow uses its own relation, Template2FoldersRootDevices. A device
            /// can therefore be linked to a Template1 parent and a Template2 parent at the same
            /// time, each through separate key columns.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public Template2FoldersRootRow Template2FoldersRootRow {
                get {
                    return ((Template2FoldersRootRow)(this.GetParentRow(this.Table.ParentRelations["Template2FoldersRootDevices"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["Template2FoldersRootDevices"]);
                }
            }
            
            /// <summary>
            /// PortsRow resolves the parent through the relation PortsDevices, and returns null
            /// when no Ports row matches this device's key values.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public PortsRow PortsRow {
                get {
                    return ((PortsRow)(this.GetParentRow(this.Table.ParentRelations["PortsDevices"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["PortsDevices"]);
                }
            }
            
            /// <summary>
            /// IsParentIDNull returns true when the ParentID cell holds DBNull. It is the check to
            /// make before reading ParentID, because DBNull makes the value getter throw.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsParentIDNull() {
                return this.IsNull(this.tableDevices.ParentIDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetParentIDNull() {
                this[this.tableDevices.ParentIDColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// IsNameNull reports DBNull only. A stored empty string is a value, so IsNameNull
            /// returns false for it.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsNameNull() {
                return this.IsNull(this.tableDevices.NameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetNameNull() {
                this[this.tableDevices.NameColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// IsSequenceNull and SetSequenceNull give the nullable handling for Sequence. The
            /// pattern is to test first, then read, then clear by writing DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSequenceNull() {
                return this.IsNull(this.tableDevices.SequenceColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSequenceNull() {
                this[this.tableDevices.SequenceColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// IsSimulateNull distinguishes an unset Simulate cell from a stored false. A bool
            /// getter can only report DBNull by throwing, so this test is the only non-exception
            /// way to tell the two apart.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSimulateNull() {
                return this.IsNull(this.tableDevices.SimulateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSimulateNull() {
                this[this.tableDevices.SimulateColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// IsAddressNull and SetAddressNull cover the Address column. They go through the same
            /// tableDevices column object as every other accessor on this row.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAddressNull() {
                return this.IsNull(this.tableDevices.AddressColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAddressNull() {
                this[this.tableDevices.AddressColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// IsTypeNull tests the Type cell for DBNull. SetTypeNull writes DBNull, subject to the
            /// column allowing nulls.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTypeNull() {
                return this.IsNull(this.tableDevices.TypeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTypeNull() {
                this[this.tableDevices.TypeColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// IsParametersNull and SetParametersNull handle the Parameters column with the same
            /// DBNull test and store.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsParametersNull() {
                return this.IsNull(this.tableDevices.ParametersColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetParametersNull() {
                this[this.tableDevices.ParametersColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// IsReadTimeoutNull is the guard for the ReadTimeout getter. When it returns true,
            /// reading ReadTimeout throws StrongTypingException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsReadTimeoutNull() {
                return this.IsNull(this.tableDevices.ReadTimeoutColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetReadTimeoutNull() {
                this[this.tableDevices.ReadTimeoutColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// IsWriteTimeoutNull and SetWriteTimeoutNull pair with the WriteTimeout property. Test
            /// before reading, and clear with the setter.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWriteTimeoutNull() {
                return this.IsNull(this.tableDevices.WriteTimeoutColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWriteTimeoutNull() {
                this[this.tableDevices.WriteTimeoutColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// IsTimeoutsToSuspendNull reports whether TimeoutsToSuspend currently holds DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTimeoutsToSuspendNull() {
                return this.IsNull(this.tableDevices.TimeoutsToSuspendColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTimeoutsToSuspendNull() {
                this[this.tableDevices.TimeoutsToSuspendColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// IsSuspendPeriodNull and SetSuspendPeriodNull handle SuspendPeriod independently of
            /// TimeoutsToSuspend.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSuspendPeriodNull() {
                return this.IsNull(this.tableDevices.SuspendPeriodColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSuspendPeriodNull() {
                this[this.tableDevices.SuspendPeriodColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// IsMaxMergeBitsNull guards the MaxMergeBits getter. SetMaxMergeBitsNull resets the
            /// cell to DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMaxMergeBitsNull() {
                return this.IsNull(this.tableDevices.MaxMergeBitsColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMaxMergeBitsNull() {
                this[this.tableDevices.MaxMergeBitsColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// IsMaxMergeWordsNull and SetMaxMergeWordsNull manage the DBNull state of
            /// MaxMergeWords.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMaxMergeWordsNull() {
                return this.IsNull(this.tableDevices.MaxMergeWordsColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMaxMergeWordsNull() {
                this[this.tableDevices.MaxMergeWordsColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// IsUseTemplateSimpleNull tells an unset flag apart from false.
            /// SetUseTemplateSimpleNull returns the flag to that unset state.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUseTemplateSimpleNull() {
                return this.IsNull(this.tableDevices.UseTemplateSimpleColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUseTemplateSimpleNull() {
                this[this.tableDevices.UseTemplateSimpleColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// IsTemplateIDSimpleNull and SetTemplateIDSimpleNull handle the null state of
            /// TemplateIDSimple without touching the UseTemplateSimple flag.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTemplateIDSimpleNull() {
                return this.IsNull(this.tableDevices.TemplateIDSimpleColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTemplateIDSimpleNull() {
                this[this.tableDevices.TemplateIDSimpleColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// IsUseTemplateParamNull is the test for the bool UseTemplateParam before it is read.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUseTemplateParamNull() {
                return this.IsNull(this.tableDevices.UseTemplateParamColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUseTemplateParamNull() {
                this[this.tableDevices.UseTemplateParamColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// IsTemplateIDParamNull and SetTemplateIDParamNull cover TemplateIDParam.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTemplateIDParamNull() {
                return this.IsNull(this.tableDevices.TemplateIDParamColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTemplateIDParamNull() {
                this[this.tableDevices.TemplateIDParamColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// IsStartingAddressBaseNull guards StartingAddressBase. SetStartingAddressBaseNull
            /// clears it to DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsStartingAddressBaseNull() {
                return this.IsNull(this.tableDevices.StartingAddressBaseColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetStartingAddressBaseNull() {
                this[this.tableDevices.StartingAddressBaseColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// GetDataItemsRootRows returns the child rows linked through the relation
            /// DevicesDataItemsRoot. If the table has no child relation by that name, it returns a
            /// new empty array instead of throwing, so an empty result can mean either that there
            /// are no children or that the relation is missing.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataItemsRootRow[] GetDataItemsRootRows() {
                if ((this.Table.ChildRelations["DevicesDataItemsRoot"] == null)) {
                    return new DataItemsRootRow[0];
                }
                else {
                    // GetChildRows is declared to return DataRow[]. The cast to DataItemsRootRow[]
                    // succeeds only when the runtime array has that element type; otherwise it
                    // throws InvalidCastException.
                    return ((DataItemsRootRow[])(this.GetChildRows(this.Table.ChildRelations["DevicesDataItemsRoot"])));
                }
            }
            
            /// <summary>
            /// GetFoldersRows follows the relation DevicesFolders1 from this device to its Folders
            /// children. When the relation is missing it gives an empty FoldersRow array, and the
            /// returned array belongs to the caller.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public FoldersRow[] GetFoldersRows() {
                if ((this.Table.ChildRelations["DevicesFolders1"] == null)) {
                    return new FoldersRow[0];
                }
                else {
                    return ((FoldersRow[])(this.GetChildRows(this.Table.ChildRelations["DevicesFolders1"])));
                }
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class DigitalAlarmDefinitionsRow : global::System.Data.DataRow {
            
            /// <summary>
            /// The typed table that owns this row is cached once so every accessor can reach its
            /// column objects, such as IDColumn and NameColumn, without casting Table again.
            /// </summary>
            private DigitalAlarmDefinitionsDataTable tableDigitalAlarmDefinitions;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DigitalAlarmDefinitionsRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                // The constructor casts Table to DigitalAlarmDefinitionsDataTable. If the row were
                // built for a table of another type, the cast would throw and no row would be
                // created; every accessor relies on this field being set.
                this.tableDigitalAlarmDefinitions = ((DigitalAlarmDefinitionsDataTable)(this.Table));
            }
            
            /// <summary>
            /// ID has no try/catch and no IsIDNull companion. A DBNull ID would surface as a raw
            /// InvalidCastException rather than a StrongTypingException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ID {
                get {
                    return ((int)(this[this.tableDigitalAlarmDefinitions.IDColumn]));
                }
                set {
                    this[this.tableDigitalAlarmDefinitions.IDColumn] = value;
                }
            }
            
            /// <summary>
            /// ParentID is nullable and guarded like the other value columns. Check IsParentIDNull
            /// before reading it.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ParentID {
                get {
                    try {
                        return ((int)(this[this.tableDigitalAlarmDefinitions.ParentIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ParentID\' in table \'DigitalAlarmDefinitions\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDigitalAlarmDefinitions.ParentIDColumn] = value;
                }
            }
            
            /// <summary>
            /// Name casts to string. Casting DBNull.Value to string is a failed reference cast
            /// rather than an unboxing, but it raises the same InvalidCastException, which is
            /// rethrown as StrongTypingException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Name {
                get {
                    try {
                        return ((string)(this[this.tableDigitalAlarmDefinitions.NameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Name\' in table \'DigitalAlarmDefinitions\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDigitalAlarmDefinitions.NameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Sequence {
                get {
                    try {
                        return ((int)(this[this.tableDigitalAlarmDefinitions.SequenceColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Sequence\' in table \'DigitalAlarmDefinitions\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDigitalAlarmDefinitions.SequenceColumn] = value;
                }
            }
            
            /// <summary>
            /// UpdateRate unboxes to double, and unboxing requires the boxed object to be a double.
            /// A DBNull cell takes the StrongTypingException path, and the setter stores the double
            /// as given with no range check.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double UpdateRate {
                get {
                    try {
                        return ((double)(this[this.tableDigitalAlarmDefinitions.UpdateRateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'UpdateRate\' in table \'DigitalAlarmDefinitions\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDigitalAlarmDefinitions.UpdateRateColumn] = value;
                }
            }
            
            /// <summary>
            /// ReturnToNormalEnable is a bool column. DBNull is not treated as false; it throws
            /// StrongTypingException, so test with IsReturnToNormalEnableNull first.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool ReturnToNormalEnable {
                get {
                    try {
                        return ((bool)(this[this.tableDigitalAlarmDefinitions.ReturnToNormalEnableColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        // The message is built from two string literals joined with +, which gives
                        // one constant string naming ReturnToNormalEnable and
                        // DigitalAlarmDefinitions.
                        throw new global::System.Data.StrongTypingException("The value for column \'ReturnToNormalEnable\' in table \'DigitalAlarmDefinitions\' i" +
                                "s DBNull.", e);
                    }
                }
                set {
                    this[this.tableDigitalAlarmDefinitions.ReturnToNormalEnableColumn] = value;
                }
            }
            
            /// <summary>
            /// ReturnToNormalMessageBody is read as string. An empty string reads back normally;
            /// only DBNull leads to the exception.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ReturnToNormalMessageBody {
                get {
                    try {
                        return ((string)(this[this.tableDigitalAlarmDefinitions.ReturnToNormalMessageBodyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ReturnToNormalMessageBody\' in table \'DigitalAlarmDefinitions" +
                                "\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDigitalAlarmDefinitions.ReturnToNormalMessageBodyColumn] = value;
                }
            }
            
            /// <summary>
            /// Enable is a bool column read with the same DBNull guard. Nothing here links it to
            /// ReturnToNormalEnable.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Enable {
                get {
                    try {
                        return ((bool)(this[this.tableDigitalAlarmDefinitions.EnableColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Enable\' in table \'DigitalAlarmDefinitions\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDigitalAlarmDefinitions.EnableColumn] = value;
                }
            }
            
            /// <summary>
            /// AlarmValue is stored as bool. The getter returns the stored true or false and throws
            /// StrongTypingException when the cell is DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool AlarmValue {
                get {
                    try {
                        return ((bool)(this[this.tableDigitalAlarmDefinitions.AlarmValueColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'AlarmValue\' in table \'DigitalAlarmDefinitions\' is DBNull." +
                                "", e);
                    }
                }
                set {
                    this[this.tableDigitalAlarmDefinitions.AlarmValueColumn] = value;
                }
            }
            
            /// <summary>
            /// MessageBody is a string column separate from ReturnToNormalMessageBody. Each is read
            /// and cleared on its own.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string MessageBody {
                get {
                    try {
                        return ((string)(this[this.tableDigitalAlarmDefinitions.MessageBodyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'MessageBody\' in table \'DigitalAlarmDefinitions\' is DBNul" +
                                "l.", e);
                    }
                }
                set {
                    this[this.tableDigitalAlarmDefinitions.MessageBodyColumn] = value;
                }
            }
            
            /// <summary>
            /// Severity is an int column. The setter checks no range, and any int, including zero
            /// or a negative number, is stored as given.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Severity {
                get {
                    try {
                        return ((int)(this[this.tableDigitalAlarmDefinitions.SeverityColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Severity\' in table \'DigitalAlarmDefinitions\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDigitalAlarmDefinitions.SeverityColumn] = value;
                }
            }
            
            /// <summary>
            /// AckRequired unboxes to bool. Check IsAckRequiredNull to tell an unset cell apart
            /// from false.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool AckRequired {
                get {
                    try {
                        return ((bool)(this[this.tableDigitalAlarmDefinitions.AckRequiredColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'AckRequired\' in table \'DigitalAlarmDefinitions\' is DBNull" +
                                ".", e);
                    }
                }
                set {
                    this[this.tableDigitalAlarmDefinitions.AckRequiredColumn] = value;
                }
            }
            
            /// <summary>
            /// AlarmDefinitionsRootRow resolves a parent through the relation
            /// AlarmDefinitionsRootDigitalAlarmDefinitions. GetParentRow yields null when no parent
            /// matches, and the setter rewrites this row's linking columns through SetParentRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public AlarmDefinitionsRootRow AlarmDefinitionsRootRow {
                get {
                    return ((AlarmDefinitionsRootRow)(this.GetParentRow(this.Table.ParentRelations["AlarmDefinitionsRootDigitalAlarmDefinitions"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["AlarmDefinitionsRootDigitalAlarmDefinitions"]);
                }
            }
            
            /// <summary>
            /// IsParentIDNull returns true only for DBNull. SetParentIDNull writes DBNull, which
            /// fails if the column does not allow nulls.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsParentIDNull() {
                return this.IsNull(this.tableDigitalAlarmDefinitions.ParentIDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetParentIDNull() {
                this[this.tableDigitalAlarmDefinitions.ParentIDColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// IsNameNull and SetNameNull handle the nullable Name column of this table.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsNameNull() {
                return this.IsNull(this.tableDigitalAlarmDefinitions.NameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetNameNull() {
                this[this.tableDigitalAlarmDefinitions.NameColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// IsSequenceNull and SetSequenceNull manage Sequence. The getter throws while the cell
            /// is DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSequenceNull() {
                return this.IsNull(this.tableDigitalAlarmDefinitions.SequenceColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSequenceNull() {
                this[this.tableDigitalAlarmDefinitions.SequenceColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// IsUpdateRateNull guards the double getter. SetUpdateRateNull clears the cell to
            /// DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUpdateRateNull() {
                return this.IsNull(this.tableDigitalAlarmDefinitions.UpdateRateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUpdateRateNull() {
                this[this.tableDigitalAlarmDefinitions.UpdateRateColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// IsReturnToNormalEnableNull separates an unset flag from false.
            /// SetReturnToNormalEnableNull restores the unset state.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsReturnToNormalEnableNull() {
                return this.IsNull(this.tableDigitalAlarmDefinitions.ReturnToNormalEnableColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetReturnToNormalEnableNull() {
                this[this.tableDigitalAlarmDefinitions.ReturnToNormalEnableColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// IsReturnToNormalMessageBodyNull and its setter cover the DBNull state of that string
            /// column.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsReturnToNormalMessageBodyNull() {
                return this.IsNull(this.tableDigitalAlarmDefinitions.ReturnToNormalMessageBodyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetReturnToNormalMessageBodyNull() {
                this[this.tableDigitalAlarmDefinitions.ReturnToNormalMessageBodyColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// IsEnableNull and SetEnableNull manage the nullable Enable flag.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEnableNull() {
                return this.IsNull(this.tableDigitalAlarmDefinitions.EnableColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetEnableNull() {
                this[this.tableDigitalAlarmDefinitions.EnableColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// IsAlarmValueNull reports whether AlarmValue holds DBNull rather than a bool.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAlarmValueNull() {
                return this.IsNull(this.tableDigitalAlarmDefinitions.AlarmValueColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAlarmValueNull() {
                this[this.tableDigitalAlarmDefinitions.AlarmValueColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// IsMessageBodyNull and SetMessageBodyNull handle the nullable MessageBody text.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMessageBodyNull() {
                return this.IsNull(this.tableDigitalAlarmDefinitions.MessageBodyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMessageBodyNull() {
                this[this.tableDigitalAlarmDefinitions.MessageBodyColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// IsSeverityNull guards the int Severity getter. SetSeverityNull clears it to DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSeverityNull() {
                return this.IsNull(this.tableDigitalAlarmDefinitions.SeverityColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSeverityNull() {
                this[this.tableDigitalAlarmDefinitions.SeverityColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// IsAckRequiredNull and SetAckRequiredNull manage the nullable AckRequired flag.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAckRequiredNull() {
                return this.IsNull(this.tableDigitalAlarmDefinitions.AckRequiredColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAckRequiredNull() {
                this[this.tableDigitalAlarmDefinitions.AckRequiredColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// GetDataItemsRows follows the relation DigitalAlarmDefinitionsDataItems1 to DataItems
            /// children. It returns an empty array when that relation is missing from
            /// ChildRelations.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataItemsRow[] GetDataItemsRows() {
                if ((this.Table.ChildRelations["DigitalAlarmDefinitionsDataItems1"] == null)) {
                    return new DataItemsRow[0];
                }
                else {
                    return ((DataItemsRow[])(this.GetChildRows(this.Table.ChildRelations["DigitalAlarmDefinitionsDataItems1"])));
                }
            }
            
            /// <summary>
            /// GetDataItemsRootRows uses a second relation, DigitalAlarmDefinitionsDataItems2, to
            /// reach DataItemsRoot children. The two Get methods read two different relations and
            /// never merge their results.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataItemsRootRow[] GetDataItemsRootRows() {
                if ((this.Table.ChildRelations["DigitalAlarmDefinitionsDataItems2"] == null)) {
                    return new DataItemsRootRow[0];
                }
                else {
                    return ((DataItemsRootRow[])(this.GetChildRows(this.Table.ChildRelations["DigitalAlarmDefinitionsDataItems2"])));
                }
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class FoldersRow : global::System.Data.DataRow {
            
            /// <summary>
            /// The typed Folders table is cached at construction, and every accessor below reaches
            /// its columns through this field.
            /// </summary>
            private FoldersDataTable tableFolders;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal FoldersRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                // The cast ties the row to a FoldersDataTable; it throws if the row belongs to a
                // table of another type.
                this.tableFolders = ((FoldersDataTable)(this.Table));
            }
            
            /// <summary>
            /// ID reads without a DBNull guard, so an empty ID surfaces as a plain
            /// InvalidCastException, and there is no null helper for it.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ID {
                get {
                    return ((int)(this[this.tableFolders.IDColumn]));
                }
                set {
                    this[this.tableFolders.IDColumn] = value;
                }
            }
            
            /// <summary>
            /// ParentID is an int read with the StrongTypingException guard. A DBNull cell cannot
            /// be read as a number.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ParentID {
                get {
                    try {
                        return ((int)(this[this.tableFolders.ParentIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ParentID\' in table \'Folders\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFolders.ParentIDColumn] = value;
                }
            }
            
            /// <summary>
            /// RecursiveParentID is a separate int column from ParentID. The two are read and
            /// written independently, and either may be DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int RecursiveParentID {
                get {
                    try {
                        return ((int)(this[this.tableFolders.RecursiveParentIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'RecursiveParentID\' in table \'Folders\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFolders.RecursiveParentIDColumn] = value;
                }
            }
            
            /// <summary>
            /// Name is read as string. DBNull causes a failed reference cast that is rethrown as
            /// StrongTypingException naming table Folders.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Name {
                get {
                    try {
                        return ((string)(this[this.tableFolders.NameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Name\' in table \'Folders\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFolders.NameColumn] = value;
                }
            }
            
            /// <summary>
            /// Sequence is an int, returned exactly as stored and set without any check.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Sequence {
                get {
                    try {
                        return ((int)(this[this.tableFolders.SequenceColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Sequence\' in table \'Folders\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFolders.SequenceColumn] = value;
                }
            }
            
            /// <summary>
            /// Simulate unboxes to bool. A DBNull cell throws rather than reading as false.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Simulate {
                get {
                    try {
                        return ((bool)(this[this.tableFolders.SimulateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Simulate\' in table \'Folders\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFolders.SimulateColumn] = value;
                }
            }
            
            /// <summary>
            /// UseTemplateSimple on a folder is its own column. This accessor does not read the
            /// same-named column of the Devices table.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool UseTemplateSimple {
                get {
                    try {
                        return ((bool)(this[this.tableFolders.UseTemplateSimpleColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'UseTemplateSimple\' in table \'Folders\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFolders.UseTemplateSimpleColumn] = value;
                }
            }
            
            /// <summary>
            /// TemplateIDSimple is an int stored independently of the UseTemplateSimple flag. Each
            /// can be set or DBNull on its own.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int TemplateIDSimple {
                get {
                    try {
                        return ((int)(this[this.tableFolders.TemplateIDSimpleColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TemplateIDSimple\' in table \'Folders\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFolders.TemplateIDSimpleColumn] = value;
                }
            }
            
            /// <summary>
            /// UseTemplateParam is the last accessor of FoldersRow. It is a bool read with the same
            /// DBNull guard and a direct store on set.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool UseTemplateParam {
                get {
                    try {
                        return ((bool)(this[this.tableFolders.UseTemplateParamColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'UseTemplateParam\' in table \'Folders\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFolders.UseTemplateParamColumn] = value;
                }
            }
        }
    }
}

#pragma warning restore 1591
