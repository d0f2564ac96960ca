#pragma warning disable 1591

namespace Advantech.CompOPC {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class DataSetTCP : global::System.Data.DataSet {
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class DeviceParametersRow : global::System.Data.DataRow {
            
            /// <summary>
            /// Writes DBNull into Program_BufferSize through the row indexer, the same path a
            /// normal assignment takes. It updates the row's current version and, on an Unchanged
            /// row, leaves the row Modified. If the column disallows nulls, the indexer throws
            /// instead of storing.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetProgram_BufferSizeNull() {
                // Convert.DBNull is the DBNull.Value singleton, so DataRow.IsNull reports this
                // cell as null after the assignment.
                this[this.tableDeviceParameters.Program_BufferSizeColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// True only when ExtendedMemorySize holds DBNull. A stored 0 is a value, so for a row
            /// holding 0 this returns false.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsExtendedMemorySizeNull() {
                return this.IsNull(this.tableDeviceParameters.ExtendedMemorySizeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetExtendedMemorySizeNull() {
                // Only this one cell changes. Every other column in the row keeps its value.
                this[this.tableDeviceParameters.ExtendedMemorySizeColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// DiagnosticCode00 through DiagnosticCode20 are 21 separate columns, each with its own
            /// Is…Null test and Set…Null clear. Nothing here loops or indexes over them, so each
            /// number selects its own column object on tableDeviceParameters.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDiagnosticCode00Null() {
                // After SetDiagnosticCode00Null() this returns true. Assigning any non-null value
                // to the column makes it return false again.
                return this.IsNull(this.tableDeviceParameters.DiagnosticCode00Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDiagnosticCode00Null() {
                // Clearing DiagnosticCode00 affects no other diagnostic code, since each setter
                // addresses exactly one column object.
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
                // Tested against DiagnosticCode02's own column. A null here says nothing about
                // codes 01 or 03.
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
                // Clearing DiagnosticCode03 leaves codes 02 and 04 untouched.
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
                // Same IsNull check as the other codes. A row can hold values in some codes and
                // DBNull in others, in any mix.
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
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDiagnosticCode08Null() {
                return this.IsNull(this.tableDeviceParameters.DiagnosticCode08Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDiagnosticCode08Null() {
                // Like every Set…Null here, this fails with an exception if the column disallows
                // DBNull or the row has been deleted.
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
                // True for DBNull only. An empty or zero code value still counts as present.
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
                // DiagnosticCode14 is checked through the table's column object, not by column
                // name, so renaming the column's caption does not affect this lookup.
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
                // Storing DBNull raises the table's column-change events like any other
                // assignment, so listeners see the clear.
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
                // Mirrors the earlier codes, reading the current version of DiagnosticCode19.
                return this.IsNull(this.tableDeviceParameters.DiagnosticCode19Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDiagnosticCode19Null() {
                this[this.tableDeviceParameters.DiagnosticCode19Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDiagnosticCode20Null() {
                return this.IsNull(this.tableDeviceParameters.DiagnosticCode20Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDiagnosticCode20Null() {
                // DiagnosticCode20 is the last of the run and is cleared exactly as
                // DiagnosticCode00 is.
                this[this.tableDeviceParameters.DiagnosticCode20Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWordSwapNull() {
                // A false result only means WordSwap holds a value. It does not tell which value.
                return this.IsNull(this.tableDeviceParameters.WordSwapColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWordSwapNull() {
                // Clears WordSwap independently of SwapBits. The two columns are separate, and
                // neither helper reads the other.
                this[this.tableDeviceParameters.WordSwapColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSwapBitsNull() {
                // True when SwapBits holds DBNull in the row's current version.
                return this.IsNull(this.tableDeviceParameters.SwapBitsColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSwapBitsNull() {
                // After this, IsSwapBitsNull() returns true until a value is assigned again.
                this[this.tableDeviceParameters.SwapBitsColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Returns the Devices rows linked to this row by the relation named
            /// "DeviceParametersDevices". For example, three matching devices give an array of
            /// length 3, and none gives length 0. The relation is looked up by name on every call.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DevicesRow[] GetDevicesRows() {
                // The string indexer of DataRelationCollection yields null for an unknown name. A
                // table without that relation therefore gets an empty array rather than an
                // exception.
                if ((this.Table.ChildRelations["DeviceParametersDevices"] == null)) {
                    // A new zero-length array on each call, so callers can iterate without a null
                    // check.
                    return new DevicesRow[0];
                }
                else {
                    // GetChildRows returns DataRow[], and the cast to DevicesRow[] succeeds only
                    // when that array's runtime type is DevicesRow[]; otherwise it throws
                    // InvalidCastException. The array is built per call, so changing it does not
                    // add rows to the table or remove them from it.
                    return ((DevicesRow[])(base.GetChildRows(this.Table.ChildRelations["DeviceParametersDevices"])));
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class DeviceParametersRootRow : global::System.Data.DataRow {
            
            /// <summary>
            /// The owning table, cast once to its typed form, so accessors reach IDColumn and the
            /// other column objects without casting Table each time.
            /// </summary>
            private DeviceParametersRootDataTable tableDeviceParametersRoot;
            
            /// <summary>
            /// DataRowBuilder is supplied by DataTable when it creates a row, so these rows come
            /// from the table, for example through NewRow, and not from outside construction.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DeviceParametersRootRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                // The cast holds when the builder belongs to a DeviceParametersRootDataTable. A
                // builder from any other table type makes it throw InvalidCastException here,
                // before the row is usable.
                this.tableDeviceParametersRoot = ((DeviceParametersRootDataTable)(this.Table));
            }
            
            /// <summary>
            /// ID has no null helper and its getter no try block. A DBNull in ID therefore surfaces
            /// as a bare InvalidCastException from the unboxing cast, not as StrongTypingException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ID {
                get {
                    return ((int)(this[this.tableDeviceParametersRoot.IDColumn]));
                }
                set {
                    // Assignment goes through the indexer, which applies the column's type and any
                    // constraints on the table. A unique constraint on ID, for instance, would
                    // reject a duplicate value here.
                    this[this.tableDeviceParametersRoot.IDColumn] = value;
                }
            }
            
            /// <summary>
            /// ParentID can be DBNull, and an int cannot represent that, so callers check
            /// IsParentIDNull() before reading.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ParentID {
                get {
                    try {
                        // Unboxing DBNull to int throws InvalidCastException, which the catch
                        // below turns into a StrongTypingException.
                        return ((int)(this[this.tableDeviceParametersRoot.ParentIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        // The message names the column and table, and the caught exception is
                        // passed on as InnerException, so the original cast failure stays visible.
                        throw new global::System.Data.StrongTypingException("The value for column \'ParentID\' in table \'DeviceParametersRoot\' is DBNull.", e);
                    }
                }
                set {
                    // Boxes the int into the cell. Storing a value clears any previous DBNull, so
                    // IsParentIDNull() then returns false.
                    this[this.tableDeviceParametersRoot.ParentIDColumn] = value;
                }
            }
            
            /// <summary>
            /// Only DBNull counts as null for Name. An empty string is a stored value, and
            /// IsNameNull() reports false for it.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Name {
                get {
                    try {
                        // Casting DBNull to string also throws InvalidCastException, so a null
                        // Name reaches the same catch as the int columns.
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
            
            /// <summary>
            /// Same unboxing pattern as ParentID. For a row holding 4 the getter returns 4, and for
            /// DBNull it throws StrongTypingException.
            /// </summary>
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
            /// Pairs with the ParentID getter. True means reading ParentID would throw.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsParentIDNull() {
                return this.IsNull(this.tableDeviceParametersRoot.ParentIDColumn);
            }
            
            /// <summary>
            /// Example: after this call IsParentIDNull() is true. Then `ParentID = 5` makes it
            /// false, and the getter returns 5.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetParentIDNull() {
                this[this.tableDeviceParametersRoot.ParentIDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsNameNull() {
                // Guards the Name getter. A row whose Name was never set holds DBNull unless the
                // column supplies a default.
                return this.IsNull(this.tableDeviceParametersRoot.NameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetNameNull() {
                // Unlike assigning null, which the string property would pass straight to the
                // indexer, this stores the DBNull marker explicitly.
                this[this.tableDeviceParametersRoot.NameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSequenceNull() {
                // True when Sequence is DBNull, meaning the Sequence getter would throw.
                return this.IsNull(this.tableDeviceParametersRoot.SequenceColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSequenceNull() {
                // Clears Sequence in this row only. Sibling rows keep their own Sequence values.
                this[this.tableDeviceParametersRoot.SequenceColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// One level above GetDevicesRows: returns the DeviceParameters rows linked through
            /// "DeviceParametersRootDeviceParameters". It returns an empty array when the relation
            /// is not registered on this table.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DeviceParametersRow[] GetDeviceParametersRows() {
                // The null check covers a missing relation name, avoiding a NullReferenceException
                // inside GetChildRows.
                if ((this.Table.ChildRelations["DeviceParametersRootDeviceParameters"] == null)) {
                    return new DeviceParametersRow[0];
                }
                else {
                    // The result is cast to DeviceParametersRow[], which needs the child table to
                    // hand back an array of that runtime type. The array is a snapshot, not a live
                    // view.
                    return ((DeviceParametersRow[])(base.GetChildRows(this.Table.ChildRelations["DeviceParametersRootDeviceParameters"])));
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class DevicesRow : global::System.Data.DataRow {
            
            /// <summary>
            /// Typed handle to the owning Devices table, set once by the constructor. Every column
            /// accessor below reads its column object from it.
            /// </summary>
            private DevicesDataTable tableDevices;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DevicesRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                // The cast requires the row to be built by a DevicesDataTable. Otherwise
                // construction fails with InvalidCastException.
                this.tableDevices = ((DevicesDataTable)(this.Table));
            }
            
            /// <summary>
            /// As with DeviceParametersRootRow.ID, the getter is not wrapped, so a DBNull here
            /// surfaces as InvalidCastException.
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
            /// Check IsParentIDNull() before reading. A null ParentID throws StrongTypingException
            /// rather than returning a default such as 0.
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
            /// Name holds text as stored. Only DBNull makes the getter throw, and an empty string
            /// is returned as is.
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
            /// Sequence is read with a plain unboxing cast. The value is not adjusted or clamped on
            /// the way out.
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
            /// DBNull is neither true nor false, so reading Simulate on a null cell throws. Test
            /// IsSimulateNull() before branching on it.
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
            /// IPAddress is kept as plain text. Neither getter nor setter parses or checks its
            /// format, so any string is stored as given.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string IPAddress {
                get {
                    try {
                        return ((string)(this[this.tableDevices.IPAddressColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'IPAddress\' in table \'Devices\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDevices.IPAddressColumn] = value;
                }
            }
            
            /// <summary>
            /// The setter does no range check of its own. A value such as 70000 is stored unless a
            /// constraint on the column rejects it.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int TCPPort {
                get {
                    try {
                        return ((int)(this[this.tableDevices.TCPPortColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TCPPort\' in table \'Devices\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDevices.TCPPortColumn] = value;
                }
            }
            
            /// <summary>
            /// Address is an int column read and written as is. A DBNull value throws on read, as
            /// the catch below shows.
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
            /// Type is an int stored in the row, and the accessor maps it to no other type.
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
            /// Parameters is an int column. It is separate from the DeviceParametersRow navigation
            /// property further down, which goes through a DataRelation and not through this
            /// getter.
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
            
            /// <summary>
            /// ReadTimeout is returned exactly as stored, with no conversion or default, and throws
            /// on DBNull.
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
                    this[this.tableDevices.ReadTimeoutColumn] = value;
                }
            }
            
            /// <summary>
            /// WriteTimeout is independent of ReadTimeout. Setting one does not change the other.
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
            /// TimeoutsToSuspend is a plain stored count. Nothing here increments it or compares it
            /// with anything.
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
            /// Read on its own column, separate from SuspendPeriod. Both can be null or set
            /// independently.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int SuspendPeriodBeforeRead {
                get {
                    try {
                        return ((int)(this[this.tableDevices.SuspendPeriodBeforeReadColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SuspendPeriodBeforeRead\' in table \'Devices\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDevices.SuspendPeriodBeforeReadColumn] = value;
                }
            }
            
            /// <summary>
            /// SuspendPeriod is returned as stored. Check IsSuspendPeriodNull() first to avoid
            /// StrongTypingException.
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
            /// MaxMergeBits has no bounds applied here. Zero or negative values are stored and
            /// returned unchanged.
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
            /// Same pattern as MaxMergeBits, on a separate column.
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
            /// The UseTemplateSimple flag and TemplateIDSimple are separate columns. Setting one
            /// does not change the other, so callers keep them consistent.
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
            /// Returns the stored id even when UseTemplateSimple is false. The getter does not
            /// consult the flag.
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
            /// Independent of UseTemplateSimple. The two flags live in different columns and can
            /// differ.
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
            /// Like TemplateIDSimple, this returns the stored value whatever UseTemplateParam
            /// holds.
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
            /// StartingAddressBase is stored and returned as an int, with no adjustment applied
            /// here.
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
            /// Navigates to the parent row through the relation named "AddressSpaceRootDevices".
            /// The result is null when no parent row matches this row's relation columns.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public AddressSpaceRootRow AddressSpaceRootRow {
                get {
                    // The cast to AddressSpaceRootRow succeeds when the parent table yields rows
                    // of that type. A null result passes through the cast unchanged.
                    return ((AddressSpaceRootRow)(this.GetParentRow(this.Table.ParentRelations["AddressSpaceRootDevices"])));
                }
                set {
                    // SetParentRow writes the parent's key values into this row's relation
                    // columns, so the link is stored as data in this row.
                    this.SetParentRow(value, this.Table.ParentRelations["AddressSpaceRootDevices"]);
                }
            }
            
            /// <summary>
            /// Inverse of DeviceParametersRow.GetDevicesRows(): for a DevicesRow found in
            /// `d.GetDevicesRows()`, this returns `d`, since both use "DeviceParametersDevices".
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DeviceParametersRow DeviceParametersRow {
                get {
                    return ((DeviceParametersRow)(this.GetParentRow(this.Table.ParentRelations["DeviceParametersDevices"])));
                }
                set {
                    // Reassigning moves this device under another parameters row by rewriting its
                    // relation columns. The previous parent's GetDevicesRows() no longer includes
                    // it.
                    this.SetParentRow(value, this.Table.ParentRelations["DeviceParametersDevices"]);
                }
            }
            
            /// <summary>
            /// Parent through "Template1FoldersRootDevices". This is one of four independent parent
            /// links a DevicesRow can hold at once.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public Template1FoldersRootRow Template1FoldersRootRow {
                get {
                    return ((Template1FoldersRootRow)(this.GetParentRow(this.Table.ParentRelations["Template1FoldersRootDevices"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["Template1FoldersRootDevices"]);
                }
            }
            
            /// <summary>
            /// Same navigation pattern for the "Template2FoldersRootDevices" relation. It is
            /// separate from the Template1 link.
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
            /// True means reading ParentID would throw StrongTypingException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsParentIDNull() {
                return this.IsNull(this.tableDevices.ParentIDColumn);
            }
            
            /// <summary>
            /// After this call ParentID reads as null until assigned, e.g. `ParentID = 2` makes
            /// IsParentIDNull() false.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetParentIDNull() {
                this[this.tableDevices.ParentIDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsNameNull() {
                // An empty Name is not null here. Only DBNull returns true.
                return this.IsNull(this.tableDevices.NameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetNameNull() {
                this[this.tableDevices.NameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSequenceNull() {
                return this.IsNull(this.tableDevices.SequenceColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSequenceNull() {
                // Clears Sequence for this device only.
                this[this.tableDevices.SequenceColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSimulateNull() {
                // Guards the bool Simulate getter, which cannot represent a missing value.
                return this.IsNull(this.tableDevices.SimulateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSimulateNull() {
                this[this.tableDevices.SimulateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIPAddressNull() {
                return this.IsNull(this.tableDevices.IPAddressColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIPAddressNull() {
                // Stores DBNull, not an empty string. IsIPAddressNull() then returns true.
                this[this.tableDevices.IPAddressColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTCPPortNull() {
                // True when TCPPort is DBNull. A stored 0 returns false.
                return this.IsNull(this.tableDevices.TCPPortColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTCPPortNull() {
                this[this.tableDevices.TCPPortColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAddressNull() {
                // Guards the Address getter in the same way as the other int columns.
                return this.IsNull(this.tableDevices.AddressColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAddressNull() {
                this[this.tableDevices.AddressColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTypeNull() {
                return this.IsNull(this.tableDevices.TypeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTypeNull() {
                // Only the Type cell becomes DBNull, and the rest of the row is unchanged.
                this[this.tableDevices.TypeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsParametersNull() {
                // Tests the Parameters column itself. The parent link through
                // "DeviceParametersDevices" is not consulted.
                return this.IsNull(this.tableDevices.ParametersColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetParametersNull() {
                this[this.tableDevices.ParametersColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsReadTimeoutNull() {
                // ReadTimeout and WriteTimeout each have their own null helpers.
                return this.IsNull(this.tableDevices.ReadTimeoutColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetReadTimeoutNull() {
                this[this.tableDevices.ReadTimeoutColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWriteTimeoutNull() {
                return this.IsNull(this.tableDevices.WriteTimeoutColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWriteTimeoutNull() {
                // Clearing WriteTimeout leaves ReadTimeout as it was.
                this[this.tableDevices.WriteTimeoutColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTimeoutsToSuspendNull() {
                // True when TimeoutsToSuspend holds DBNull, meaning its getter would throw.
                return this.IsNull(this.tableDevices.TimeoutsToSuspendColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTimeoutsToSuspendNull() {
                this[this.tableDevices.TimeoutsToSuspendColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSuspendPeriodBeforeReadNull() {
                return this.IsNull(this.tableDevices.SuspendPeriodBeforeReadColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSuspendPeriodBeforeReadNull() {
                // Clears SuspendPeriodBeforeRead. SuspendPeriod keeps its own value.
                this[this.tableDevices.SuspendPeriodBeforeReadColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSuspendPeriodNull() {
                // Pairs with the SuspendPeriod getter to avoid StrongTypingException on a null
                // cell.
                return this.IsNull(this.tableDevices.SuspendPeriodColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSuspendPeriodNull() {
                this[this.tableDevices.SuspendPeriodColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMaxMergeBitsNull() {
                // True for DBNull only. A stored MaxMergeBits of 0 returns false.
                return this.IsNull(this.tableDevices.MaxMergeBitsColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMaxMergeBitsNull() {
                // Stores DBNull through the indexer, which throws if the column disallows nulls.
                this[this.tableDevices.MaxMergeBitsColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Last helper shown. Reading MaxMergeWords while this returns true would throw
            /// StrongTypingException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMaxMergeWordsNull() {
                return this.IsNull(this.tableDevices.MaxMergeWordsColumn);
            }
        }
    }
}

#pragma warning restore 1591
