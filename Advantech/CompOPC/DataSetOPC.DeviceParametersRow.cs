/*
 * Gives typed, null-aware access to rows of three linked tables in the DataSetOPC data set: device
 * parameter rows, the root rows that group them, and device rows. Each column property reads or
 * writes one cell through the base DataRow indexer, using a DataColumn object cached on the row's
 * typed table. Most getters unbox the stored object and turn the InvalidCastException that a
 * DBNull value causes into a StrongTypingException naming the column and table, so callers are
 * expected to test the matching IsXNull method first. Navigation uses named relations: a root row
 * lists its parameter rows, and a parameter row finds its root and lists its device rows.
 */
namespace Advantech.CompOPC {
    
    
    public partial class DataSetOPC : global::System.Data.DataSet {


        public partial class DeviceParametersRow : global::System.Data.DataRow {
            #region Fields and Methods
            
            /// <summary>
            /// The getter unboxes the cell straight to bool. A cell holding DBNull fails that unbox
            /// with InvalidCastException, which is rethrown as StrongTypingException with the
            /// original kept as the inner exception. Call IsDiagnosticCode08Null before reading
            /// whenever the column may be empty.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool DiagnosticCode08 {
                get {
                    try {
                        // Indexing by the DataColumn object held on the typed table avoids a name
                        // lookup on every read. With no version argument, the indexer returns the
                        // row's default version: the proposed value while an edit is open,
                        // otherwise the current one.
                        return ((bool)(this[this.tableDeviceParameters.DiagnosticCode08Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        // The message assumes that the failing value is DBNull. The caught
                        // exception is passed along as the inner exception, so the original cast
                        // failure stays visible.
                        throw new global::System.Data.StrongTypingException("The value for column \'DiagnosticCode08\' in table \'DeviceParameters\' is DBNull.", e);
                    }
                }
                set {
                    // The write goes through the DataRow indexer, which raises the table's
                    // ColumnChanging and ColumnChanged events and can change the row's RowState. A
                    // bool cannot carry null, so use SetDiagnosticCode08Null to empty the cell.
                    this[this.tableDeviceParameters.DiagnosticCode08Column] = value;
                }
            }
            
            /// <summary>
            /// Uses the same read and write pattern as DiagnosticCode08, but on
            /// DiagnosticCode09Column. The empty state is handled by the IsDiagnosticCode09Null and
            /// SetDiagnosticCode09Null pair further down.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool DiagnosticCode09 {
                get {
                    try {
                        return ((bool)(this[this.tableDeviceParameters.DiagnosticCode09Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        // This line runs only when the unbox fails. No default false is
                        // substituted, so missing data can never be mistaken for a false flag.
                        throw new global::System.Data.StrongTypingException("The value for column \'DiagnosticCode09\' in table \'DeviceParameters\' is DBNull.", e);
                    }
                }
                set {
                    // Assigning false stores a real false, which is distinct from DBNull.
                    // Afterwards IsDiagnosticCode09Null returns false and the getter returns false
                    // without throwing.
                    this[this.tableDeviceParameters.DiagnosticCode09Column] = value;
                }
            }
            
            /// <summary>
            /// Worked case: if a new row gets no value for this column and the column has no
            /// default, it holds DBNull, so reading DiagnosticCode10 throws StrongTypingException.
            /// After DiagnosticCode10 = true, the getter returns true.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool DiagnosticCode10 {
                get {
                    try {
                        return ((bool)(this[this.tableDeviceParameters.DiagnosticCode10Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DiagnosticCode10\' in table \'DeviceParameters\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDeviceParameters.DiagnosticCode10Column] = value;
                }
            }
            
            /// <summary>
            /// Only InvalidCastException is caught. Other exceptions raised by the indexer, such as
            /// DeletedRowInaccessibleException when the row has been deleted, pass through
            /// unchanged.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool DiagnosticCode11 {
                get {
                    try {
                        return ((bool)(this[this.tableDeviceParameters.DiagnosticCode11Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DiagnosticCode11\' in table \'DeviceParameters\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDeviceParameters.DiagnosticCode11Column] = value;
                }
            }
            
            /// <summary>
            /// Between BeginEdit and EndEdit, this getter returns the proposed value that the
            /// setter staged, not the committed one. CancelEdit drops the staged value.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool DiagnosticCode12 {
                get {
                    try {
                        return ((bool)(this[this.tableDeviceParameters.DiagnosticCode12Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DiagnosticCode12\' in table \'DeviceParameters\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDeviceParameters.DiagnosticCode12Column] = value;
                }
            }
            
            /// <summary>
            /// A value set inside BeginEdit/EndEdit stays proposed until EndEdit. After EndEdit,
            /// RejectChanges restores the original version, and AcceptChanges makes the new value
            /// the original.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool DiagnosticCode13 {
                get {
                    try {
                        return ((bool)(this[this.tableDeviceParameters.DiagnosticCode13Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DiagnosticCode13\' in table \'DeviceParameters\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDeviceParameters.DiagnosticCode13Column] = value;
                }
            }
            
            /// <summary>
            /// Setting a value on a row whose RowState is Unchanged makes it Modified. The change
            /// then shows up in the data set's HasChanges and GetChanges until AcceptChanges runs.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool DiagnosticCode14 {
                get {
                    try {
                        return ((bool)(this[this.tableDeviceParameters.DiagnosticCode14Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DiagnosticCode14\' in table \'DeviceParameters\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDeviceParameters.DiagnosticCode14Column] = value;
                }
            }
            
            /// <summary>
            /// A change fires the row's table events with DiagnosticCode15Column as the event
            /// column, so a listener can tell which flag moved.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool DiagnosticCode15 {
                get {
                    try {
                        return ((bool)(this[this.tableDeviceParameters.DiagnosticCode15Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DiagnosticCode15\' in table \'DeviceParameters\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDeviceParameters.DiagnosticCode15Column] = value;
                }
            }
            
            /// <summary>
            /// To treat an empty cell as false without exceptions, guard each read, for example
            /// bool v = !row.IsDiagnosticCode16Null() &amp;&amp; row.DiagnosticCode16. The
            /// short-circuit skips the getter when the cell is DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool DiagnosticCode16 {
                get {
                    try {
                        return ((bool)(this[this.tableDeviceParameters.DiagnosticCode16Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DiagnosticCode16\' in table \'DeviceParameters\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDeviceParameters.DiagnosticCode16Column] = value;
                }
            }
            
            /// <summary>
            /// Same unbox-and-rethrow read as the other flags, on DiagnosticCode17Column. The
            /// setter does no checks of its own and leaves any conversion or constraint failure to
            /// the DataRow indexer.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool DiagnosticCode17 {
                get {
                    try {
                        return ((bool)(this[this.tableDeviceParameters.DiagnosticCode17Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DiagnosticCode17\' in table \'DeviceParameters\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDeviceParameters.DiagnosticCode17Column] = value;
                }
            }
            
            /// <summary>
            /// Reads and writes DiagnosticCode18Column. Reading an empty cell throws
            /// StrongTypingException, and writing true or false always stores a non-null value.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool DiagnosticCode18 {
                get {
                    try {
                        return ((bool)(this[this.tableDeviceParameters.DiagnosticCode18Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DiagnosticCode18\' in table \'DeviceParameters\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDeviceParameters.DiagnosticCode18Column] = value;
                }
            }
            
            /// <summary>
            /// Reads and writes DiagnosticCode19Column, with the same
            /// DBNull-to-StrongTypingException translation on read.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool DiagnosticCode19 {
                get {
                    try {
                        return ((bool)(this[this.tableDeviceParameters.DiagnosticCode19Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DiagnosticCode19\' in table \'DeviceParameters\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDeviceParameters.DiagnosticCode19Column] = value;
                }
            }
            
            /// <summary>
            /// DiagnosticCode20 is the last flag with a property in this class. Its null helpers,
            /// IsDiagnosticCode20Null and SetDiagnosticCode20Null, appear further down.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool DiagnosticCode20 {
                get {
                    try {
                        return ((bool)(this[this.tableDeviceParameters.DiagnosticCode20Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DiagnosticCode20\' in table \'DeviceParameters\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDeviceParameters.DiagnosticCode20Column] = value;
                }
            }
            
            /// <summary>
            /// Stores and returns the WordSwap flag through WordSwapColumn. No data is reordered in
            /// this property, and an unset cell throws StrongTypingException on read.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool WordSwap {
                get {
                    try {
                        return ((bool)(this[this.tableDeviceParameters.WordSwapColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        // The exception text names WordSwap and DeviceParameters, so a failure
                        // report identifies the missing field without a stack trace.
                        throw new global::System.Data.StrongTypingException("The value for column \'WordSwap\' in table \'DeviceParameters\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDeviceParameters.WordSwapColumn] = value;
                }
            }
            
            /// <summary>
            /// Same bool pattern as WordSwap, on SwapBitsColumn. Check IsSwapBitsNull before
            /// reading a row that may never have been given the flag.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool SwapBits {
                get {
                    try {
                        return ((bool)(this[this.tableDeviceParameters.SwapBitsColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SwapBits\' in table \'DeviceParameters\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDeviceParameters.SwapBitsColumn] = value;
                }
            }

            /// <summary>
            /// Looks up the relation by the name "DeviceParametersRootDeviceParameters" in the
            /// table's parent relations on every access.
            /// DeviceParametersRootRow.GetDeviceParametersRows uses the same name from the other
            /// end, so renaming the relation breaks navigation in both directions together.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DeviceParametersRootRow DeviceParametersRootRow {
                get {
                    // GetParentRow returns the root row whose key matches this row's linking
                    // values, or null when none matches, for example when the linking value is
                    // DBNull. The cast only narrows that result, and a null passes through it.
                    return ((DeviceParametersRootRow)(this.GetParentRow(this.Table.ParentRelations["DeviceParametersRootDeviceParameters"])));
                }
                set {
                    // SetParentRow copies the given root row's key values into this row's child
                    // columns of the relation. Passing null sets those columns to DBNull, which
                    // leaves the row without a root.
                    this.SetParentRow(value, this.Table.ParentRelations["DeviceParametersRootDeviceParameters"]);
                }
            }
            
            /// <summary>
            /// DataRow.IsNull reports whether ParentIDColumn holds DBNull. Use it as the guard
            /// before reading any ParentID value that may be unset.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsParentIDNull() {
                return this.IsNull(this.tableDeviceParameters.ParentIDColumn);
            }
            
            /// <summary>
            /// Convert.DBNull is the same object as DBNull.Value. Storing it is how a value-typed
            /// column is emptied through these typed accessors, because int and bool properties
            /// cannot take null.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetParentIDNull() {
                this[this.tableDeviceParameters.ParentIDColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// IsNull compares only against DBNull, so any stored string, whatever its content,
            /// makes this return false.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsNameNull() {
                return this.IsNull(this.tableDeviceParameters.NameColumn);
            }
            
            /// <summary>
            /// After SetNameNull(), IsNameNull() returns true. Like any write through the indexer,
            /// clearing the cell raises column-change events and can mark the row Modified.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetNameNull() {
                this[this.tableDeviceParameters.NameColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Returns true when SequenceColumn holds DBNull, as it does after SetSequenceNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsSequenceNull() {
                return this.IsNull(this.tableDeviceParameters.SequenceColumn);
            }
            
            /// <summary>
            /// Clears Sequence to DBNull. The cell stays empty until a value is written through the
            /// indexer or a typed setter.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetSequenceNull() {
                this[this.tableDeviceParameters.SequenceColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Tests ReadCoilStatus_MaxCoilsColumn for DBNull. An unset cell and a stored value are
            /// the only two states this distinguishes.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsReadCoilStatus_MaxCoilsNull() {
                return this.IsNull(this.tableDeviceParameters.ReadCoilStatus_MaxCoilsColumn);
            }
            
            /// <summary>
            /// Empties ReadCoilStatus_MaxCoilsColumn by storing DBNull rather than any numeric
            /// value, so a later IsReadCoilStatus_MaxCoilsNull returns true.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetReadCoilStatus_MaxCoilsNull() {
                this[this.tableDeviceParameters.ReadCoilStatus_MaxCoilsColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Null test for ReadInputStatus_MaxInputsColumn, built on the base IsNull(DataColumn)
            /// overload.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsReadInputStatus_MaxInputsNull() {
                return this.IsNull(this.tableDeviceParameters.ReadInputStatus_MaxInputsColumn);
            }
            
            /// <summary>
            /// Stores DBNull in ReadInputStatus_MaxInputsColumn. The write goes through the same
            /// indexer as every typed setter, so it is staged if an edit is open.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetReadInputStatus_MaxInputsNull() {
                this[this.tableDeviceParameters.ReadInputStatus_MaxInputsColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Null test for ReadHoldingRegisters_MaxRegistersColumn.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsReadHoldingRegisters_MaxRegistersNull() {
                return this.IsNull(this.tableDeviceParameters.ReadHoldingRegisters_MaxRegistersColumn);
            }
            
            /// <summary>
            /// Clears ReadHoldingRegisters_MaxRegistersColumn to DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetReadHoldingRegisters_MaxRegistersNull() {
                this[this.tableDeviceParameters.ReadHoldingRegisters_MaxRegistersColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Null test for ReadInputRegisters_MaxRegistersColumn. Pair it with
            /// SetReadInputRegisters_MaxRegistersNull to empty the cell.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsReadInputRegisters_MaxRegistersNull() {
                return this.IsNull(this.tableDeviceParameters.ReadInputRegisters_MaxRegistersColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetReadInputRegisters_MaxRegistersNull() {
                this[this.tableDeviceParameters.ReadInputRegisters_MaxRegistersColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Null test for Program484_SupportedColumn. Here "null" means DBNull, not a false
            /// value.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsProgram484_SupportedNull() {
                return this.IsNull(this.tableDeviceParameters.Program484_SupportedColumn);
            }
            
            /// <summary>
            /// Stores DBNull in Program484_SupportedColumn, so the cell reads as unset rather than
            /// false.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetProgram484_SupportedNull() {
                this[this.tableDeviceParameters.Program484_SupportedColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsPoll484_SupportedNull() {
                return this.IsNull(this.tableDeviceParameters.Poll484_SupportedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetPoll484_SupportedNull() {
                this[this.tableDeviceParameters.Poll484_SupportedColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Null test for ProgramGeneral_SupportedColumn.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsProgramGeneral_SupportedNull() {
                return this.IsNull(this.tableDeviceParameters.ProgramGeneral_SupportedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetProgramGeneral_SupportedNull() {
                this[this.tableDeviceParameters.ProgramGeneral_SupportedColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Null test for PollGeneral_SupportedColumn. Each of these helpers touches exactly one
            /// column, so clearing one never affects another.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsPollGeneral_SupportedNull() {
                return this.IsNull(this.tableDeviceParameters.PollGeneral_SupportedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetPollGeneral_SupportedNull() {
                this[this.tableDeviceParameters.PollGeneral_SupportedColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Null test for ForceMultipleCoils_MaxCoilsColumn.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsForceMultipleCoils_MaxCoilsNull() {
                return this.IsNull(this.tableDeviceParameters.ForceMultipleCoils_MaxCoilsColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetForceMultipleCoils_MaxCoilsNull() {
                this[this.tableDeviceParameters.ForceMultipleCoils_MaxCoilsColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Null test for LoadMultipleRegisters_MaxRegistersColumn.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsLoadMultipleRegisters_MaxRegistersNull() {
                return this.IsNull(this.tableDeviceParameters.LoadMultipleRegisters_MaxRegistersColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetLoadMultipleRegisters_MaxRegistersNull() {
                this[this.tableDeviceParameters.LoadMultipleRegisters_MaxRegistersColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Null test for Program_BufferSizeColumn.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsProgram_BufferSizeNull() {
                return this.IsNull(this.tableDeviceParameters.Program_BufferSizeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetProgram_BufferSizeNull() {
                this[this.tableDeviceParameters.Program_BufferSizeColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Null test for ExtendedMemorySizeColumn.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsExtendedMemorySizeNull() {
                return this.IsNull(this.tableDeviceParameters.ExtendedMemorySizeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetExtendedMemorySizeNull() {
                this[this.tableDeviceParameters.ExtendedMemorySizeColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Null tests for the diagnostic columns start here, from DiagnosticCode00 upward. Each
            /// one checks its own DiagnosticCodeNNColumn for DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsDiagnosticCode00Null() {
                return this.IsNull(this.tableDeviceParameters.DiagnosticCode00Column);
            }
            
            /// <summary>
            /// Empties DiagnosticCode00Column. The same Set...Null shape repeats for each
            /// diagnostic code that follows.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetDiagnosticCode00Null() {
                this[this.tableDeviceParameters.DiagnosticCode00Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsDiagnosticCode01Null() {
                return this.IsNull(this.tableDeviceParameters.DiagnosticCode01Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetDiagnosticCode01Null() {
                this[this.tableDeviceParameters.DiagnosticCode01Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsDiagnosticCode02Null() {
                return this.IsNull(this.tableDeviceParameters.DiagnosticCode02Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetDiagnosticCode02Null() {
                this[this.tableDeviceParameters.DiagnosticCode02Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsDiagnosticCode03Null() {
                return this.IsNull(this.tableDeviceParameters.DiagnosticCode03Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetDiagnosticCode03Null() {
                this[this.tableDeviceParameters.DiagnosticCode03Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsDiagnosticCode04Null() {
                return this.IsNull(this.tableDeviceParameters.DiagnosticCode04Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetDiagnosticCode04Null() {
                this[this.tableDeviceParameters.DiagnosticCode04Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsDiagnosticCode05Null() {
                return this.IsNull(this.tableDeviceParameters.DiagnosticCode05Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetDiagnosticCode05Null() {
                this[this.tableDeviceParameters.DiagnosticCode05Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsDiagnosticCode06Null() {
                return this.IsNull(this.tableDeviceParameters.DiagnosticCode06Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetDiagnosticCode06Null() {
                this[this.tableDeviceParameters.DiagnosticCode06Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsDiagnosticCode07Null() {
                return this.IsNull(this.tableDeviceParameters.DiagnosticCode07Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetDiagnosticCode07Null() {
                this[this.tableDeviceParameters.DiagnosticCode07Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// From DiagnosticCode08 onward, the flags also have bool properties above. Worked
            /// case: row.SetDiagnosticCode08Null() makes IsDiagnosticCode08Null() true, and
            /// row.DiagnosticCode08 then throws StrongTypingException until a bool is assigned.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsDiagnosticCode08Null() {
                return this.IsNull(this.tableDeviceParameters.DiagnosticCode08Column);
            }
            
            /// <summary>
            /// Clearing DiagnosticCode08 is the inverse of assigning it. Writing true or false
            /// afterwards makes IsDiagnosticCode08Null return false again.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetDiagnosticCode08Null() {
                this[this.tableDeviceParameters.DiagnosticCode08Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsDiagnosticCode09Null() {
                return this.IsNull(this.tableDeviceParameters.DiagnosticCode09Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetDiagnosticCode09Null() {
                this[this.tableDeviceParameters.DiagnosticCode09Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsDiagnosticCode10Null() {
                return this.IsNull(this.tableDeviceParameters.DiagnosticCode10Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetDiagnosticCode10Null() {
                this[this.tableDeviceParameters.DiagnosticCode10Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsDiagnosticCode11Null() {
                return this.IsNull(this.tableDeviceParameters.DiagnosticCode11Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetDiagnosticCode11Null() {
                this[this.tableDeviceParameters.DiagnosticCode11Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsDiagnosticCode12Null() {
                return this.IsNull(this.tableDeviceParameters.DiagnosticCode12Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetDiagnosticCode12Null() {
                this[this.tableDeviceParameters.DiagnosticCode12Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Guard for the DiagnosticCode13 getter: returns true exactly when that getter would
            /// throw on a DBNull cell.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsDiagnosticCode13Null() {
                return this.IsNull(this.tableDeviceParameters.DiagnosticCode13Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetDiagnosticCode13Null() {
                this[this.tableDeviceParameters.DiagnosticCode13Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsDiagnosticCode14Null() {
                return this.IsNull(this.tableDeviceParameters.DiagnosticCode14Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetDiagnosticCode14Null() {
                this[this.tableDeviceParameters.DiagnosticCode14Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsDiagnosticCode15Null() {
                return this.IsNull(this.tableDeviceParameters.DiagnosticCode15Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetDiagnosticCode15Null() {
                this[this.tableDeviceParameters.DiagnosticCode15Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsDiagnosticCode16Null() {
                return this.IsNull(this.tableDeviceParameters.DiagnosticCode16Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetDiagnosticCode16Null() {
                this[this.tableDeviceParameters.DiagnosticCode16Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsDiagnosticCode17Null() {
                return this.IsNull(this.tableDeviceParameters.DiagnosticCode17Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetDiagnosticCode17Null() {
                this[this.tableDeviceParameters.DiagnosticCode17Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsDiagnosticCode18Null() {
                return this.IsNull(this.tableDeviceParameters.DiagnosticCode18Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetDiagnosticCode18Null() {
                this[this.tableDeviceParameters.DiagnosticCode18Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsDiagnosticCode19Null() {
                return this.IsNull(this.tableDeviceParameters.DiagnosticCode19Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetDiagnosticCode19Null() {
                this[this.tableDeviceParameters.DiagnosticCode19Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Null test for the last diagnostic column, DiagnosticCode20Column.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsDiagnosticCode20Null() {
                return this.IsNull(this.tableDeviceParameters.DiagnosticCode20Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetDiagnosticCode20Null() {
                this[this.tableDeviceParameters.DiagnosticCode20Column] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Guard for the WordSwap getter. It returns true when WordSwapColumn holds DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWordSwapNull() {
                return this.IsNull(this.tableDeviceParameters.WordSwapColumn);
            }
            
            /// <summary>
            /// Clears WordSwap to DBNull. Because the flag is bool, this is the only way the typed
            /// API can represent an unset WordSwap.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetWordSwapNull() {
                this[this.tableDeviceParameters.WordSwapColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Guard for the SwapBits getter. It returns true when SwapBitsColumn holds DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsSwapBitsNull() {
                return this.IsNull(this.tableDeviceParameters.SwapBitsColumn);
            }
            
            /// <summary>
            /// Clears SwapBits to DBNull, after which reading SwapBits throws
            /// StrongTypingException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetSwapBitsNull() {
                this[this.tableDeviceParameters.SwapBitsColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Looks up the child relation "DeviceParametersDevices" by name on each call. When the
            /// table has no relation of that name, the method returns an empty array instead of
            /// passing null to GetChildRows, so callers can loop without a null check.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public DevicesRow[] GetDevicesRows() {
                if ((this.Table.ChildRelations["DeviceParametersDevices"] == null)) {
                    // A zero-length array stands for both "no such relation" and "no child rows",
                    // so callers cannot tell those two cases apart.
                    return new DevicesRow[0];
                }
                else {
                    // The cast to DevicesRow[] depends on GetChildRows building an array whose
                    // runtime element type is DevicesRow. Array covariance allows that cast back,
                    // but a plain DataRow[] would throw InvalidCastException here even if every
                    // element were a DevicesRow.
                    return ((DevicesRow[])(this.GetChildRows(this.Table.ChildRelations["DeviceParametersDevices"])));
                }
            }
            #endregion
        }
        
        /// <summary>
        /// Row of the DeviceParametersRoot table, with ID, ParentID, Name and Sequence columns. It
        /// is the parent end of the "DeviceParametersRootDeviceParameters" relation, through which
        /// it lists its DeviceParametersRow children.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class DeviceParametersRootRow : global::System.Data.DataRow {
            #region Fields and Methods

            /// <summary>
            /// Typed view of this.Table, set once in the constructor, so every accessor reaches the
            /// DeviceParametersRoot columns without recasting.
            /// </summary>
            private DeviceParametersRootDataTable tableDeviceParametersRoot;
            
            /// <summary>
            /// The constructor is internal and takes a DataRowBuilder, which only the DataTable
            /// machinery can supply. Rows are therefore built by their owning table, not
            /// constructed directly by callers.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			internal DeviceParametersRootRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                // The cast throws InvalidCastException if the row is built for any table other
                // than a DeviceParametersRootDataTable, so this row type and its table type must
                // stay paired.
                this.tableDeviceParametersRoot = ((DeviceParametersRootDataTable)(this.Table));
            }
            
            /// <summary>
            /// Unlike the other getters, this one has no catch. A DBNull ID surfaces as a plain
            /// InvalidCastException rather than a StrongTypingException, and this class has no
            /// IsIDNull guard for it.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public int ID {
                get {
                    return ((int)(this[this.tableDeviceParametersRoot.IDColumn]));
                }
                set {
                    this[this.tableDeviceParametersRoot.IDColumn] = value;
                }
            }
            
            /// <summary>
            /// ParentID can be empty in storage but is a plain int in the API. Read it only after
            /// IsParentIDNull() returns false, or expect a StrongTypingException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public int ParentID {
                get {
                    try {
                        return ((int)(this[this.tableDeviceParametersRoot.ParentIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ParentID\' in table \'DeviceParametersRoot\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDeviceParametersRoot.ParentIDColumn] = value;
                }
            }
            
            /// <summary>
            /// string is a reference type, but the getter still throws on DBNull instead of
            /// returning null, because a DBNull object cannot be cast to string.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public string Name {
                get {
                    try {
                        return ((string)(this[this.tableDeviceParametersRoot.NameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Name\' in table \'DeviceParametersRoot\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDeviceParametersRoot.NameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public int Sequence {
                get {
                    try {
                        return ((int)(this[this.tableDeviceParametersRoot.SequenceColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Sequence\' in table \'DeviceParametersRoot\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDeviceParametersRoot.SequenceColumn] = value;
                }
            }
            
            /// <summary>
            /// Guard for the ParentID getter on the root table.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsParentIDNull() {
                return this.IsNull(this.tableDeviceParametersRoot.ParentIDColumn);
            }
            
            /// <summary>
            /// Empties ParentID on a root row by storing DBNull. The ParentID getter then throws
            /// until a new int is written.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetParentIDNull() {
                this[this.tableDeviceParametersRoot.ParentIDColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Guard for the Name getter on the root table.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsNameNull() {
                return this.IsNull(this.tableDeviceParametersRoot.NameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetNameNull() {
                this[this.tableDeviceParametersRoot.NameColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Guard for the Sequence getter on the root table.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsSequenceNull() {
                return this.IsNull(this.tableDeviceParametersRoot.SequenceColumn);
            }
            
            /// <summary>
            /// Clears Sequence on a root row to DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetSequenceNull() {
                this[this.tableDeviceParametersRoot.SequenceColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Child side of the relation that DeviceParametersRow.DeviceParametersRootRow reads
            /// from the parent side. For a root row R, each parameter row P whose
            /// DeviceParametersRootRow is R appears in R.GetDeviceParametersRows(). If the relation
            /// is absent, the result is an empty array.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public DeviceParametersRow[] GetDeviceParametersRows() {
                if ((this.Table.ChildRelations["DeviceParametersRootDeviceParameters"] == null)) {
                    return new DeviceParametersRow[0];
                }
                else {
                    // As in GetDevicesRows, the array cast succeeds only when the array's runtime
                    // type is DeviceParametersRow[] and not merely DataRow[].
                    return ((DeviceParametersRow[])(this.GetChildRows(this.Table.ChildRelations["DeviceParametersRootDeviceParameters"])));
                }
            }
            #endregion
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class DevicesRow : global::System.Data.DataRow {
            #region Fields and Methods

            /// <summary>
            /// Typed view of the owning Devices table, cached by the constructor for every column
            /// accessor in this row.
            /// </summary>
            private DevicesDataTable tableDevices;
            
            /// <summary>
            /// Like the root row's constructor, this one is internal and fed by a DataRowBuilder,
            /// so DevicesRow instances come from their table.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			internal DevicesRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                // The cast ties this row to a DevicesDataTable and throws InvalidCastException for
                // any other table type.
                this.tableDevices = ((DevicesDataTable)(this.Table));
            }
            
            /// <summary>
            /// Like the root row's ID, this getter has no catch, so a DBNull ID raises a plain
            /// InvalidCastException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public int ID {
                get {
                    return ((int)(this[this.tableDevices.IDColumn]));
                }
                set {
                    this[this.tableDevices.IDColumn] = value;
                }
            }
            
            /// <summary>
            /// ParentID is read with the StrongTypingException translation. An unset value throws
            /// rather than returning 0.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public int ParentID {
                get {
                    try {
                        return ((int)(this[this.tableDevices.ParentIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ParentID\' in table \'Devices\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDevices.ParentIDColumn] = value;
                }
            }
            
            /// <summary>
            /// Name throws StrongTypingException on DBNull rather than returning null.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public string Name {
                get {
                    try {
                        return ((string)(this[this.tableDevices.NameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Name\' in table \'Devices\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDevices.NameColumn] = value;
                }
            }
            
            /// <summary>
            /// Sequence is read as int, and a DBNull cell throws StrongTypingException naming the
            /// Devices table.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public int Sequence {
                get {
                    try {
                        return ((int)(this[this.tableDevices.SequenceColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Sequence\' in table \'Devices\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDevices.SequenceColumn] = value;
                }
            }
            
            /// <summary>
            /// A bool flag read by unboxing, so an unset Simulate throws StrongTypingException on
            /// read. Writing true or false always stores a non-null value.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool Simulate {
                get {
                    try {
                        return ((bool)(this[this.tableDevices.SimulateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Simulate\' in table \'Devices\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDevices.SimulateColumn] = value;
                }
            }
            
            /// <summary>
            /// An int column. DBNull throws StrongTypingException rather than returning 0, so a 0
            /// read back here is always a stored 0.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public int Address {
                get {
                    try {
                        return ((int)(this[this.tableDevices.AddressColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Address\' in table \'Devices\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDevices.AddressColumn] = value;
                }
            }
            
            /// <summary>
            /// Stored as a raw int. Nothing in this property maps the number to a meaning or checks
            /// its range, so the setter passes any int to the indexer.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public int Type {
                get {
                    try {
                        return ((int)(this[this.tableDevices.TypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Type\' in table \'Devices\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDevices.TypeColumn] = value;
                }
            }
            
            /// <summary>
            /// Only the int is stored and returned. The getter does not look up any related row,
            /// and a DBNull cell throws StrongTypingException like the other columns.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public int Parameters {
                get {
                    try {
                        return ((int)(this[this.tableDevices.ParametersColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Parameters\' in table \'Devices\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDevices.ParametersColumn] = value;
                }
            }
            #endregion
        }
    }
}
#pragma warning restore 1591
