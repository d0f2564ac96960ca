#pragma warning disable 1591

namespace Advantech.CompOPC {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class DataSetTCP : global::System.Data.DataSet {


        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class DBVersionsRow : global::System.Data.DataRow {

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int InfoOnly {
                get {
                    try {
                        return ((int)(this[this.tableDBVersions.InfoOnlyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'InfoOnly\' in table \'DBVersions\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDBVersions.InfoOnlyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDescriptionNull() {
                return this.IsNull(this.tableDBVersions.DescriptionColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDescriptionNull() {
                this[this.tableDBVersions.DescriptionColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInfoOnlyNull() {
                return this.IsNull(this.tableDBVersions.InfoOnlyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInfoOnlyNull() {
                this[this.tableDBVersions.InfoOnlyColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class DeletedObjectsRow : global::System.Data.DataRow {
            
            private DeletedObjectsDataTable tableDeletedObjects;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DeletedObjectsRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableDeletedObjects = ((DeletedObjectsDataTable)(this.Table));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Sequence {
                get {
                    return ((int)(this[this.tableDeletedObjects.SequenceColumn]));
                }
                set {
                    this[this.tableDeletedObjects.SequenceColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime TimeStamp {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableDeletedObjects.TimeStampColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TimeStamp\' in table \'DeletedObjects\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDeletedObjects.TimeStampColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int TableID {
                get {
                    try {
                        return ((int)(this[this.tableDeletedObjects.TableIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TableID\' in table \'DeletedObjects\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDeletedObjects.TableIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ID {
                get {
                    try {
                        return ((int)(this[this.tableDeletedObjects.IDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ID\' in table \'DeletedObjects\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDeletedObjects.IDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTimeStampNull() {
                return this.IsNull(this.tableDeletedObjects.TimeStampColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTimeStampNull() {
                this[this.tableDeletedObjects.TimeStampColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTableIDNull() {
                return this.IsNull(this.tableDeletedObjects.TableIDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTableIDNull() {
                this[this.tableDeletedObjects.TableIDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIDNull() {
                return this.IsNull(this.tableDeletedObjects.IDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIDNull() {
                this[this.tableDeletedObjects.IDColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class DeviceParametersRow : global::System.Data.DataRow {
            
            private DeviceParametersDataTable tableDeviceParameters;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DeviceParametersRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableDeviceParameters = ((DeviceParametersDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ID {
                get {
                    return ((int)(this[this.tableDeviceParameters.IDColumn]));
                }
                set {
                    this[this.tableDeviceParameters.IDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ParentID {
                get {
                    try {
                        return ((int)(this[this.tableDeviceParameters.ParentIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ParentID\' in table \'DeviceParameters\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDeviceParameters.ParentIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Name {
                get {
                    try {
                        return ((string)(this[this.tableDeviceParameters.NameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Name\' in table \'DeviceParameters\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDeviceParameters.NameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Sequence {
                get {
                    try {
                        return ((int)(this[this.tableDeviceParameters.SequenceColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Sequence\' in table \'DeviceParameters\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDeviceParameters.SequenceColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ReadCoilStatus_MaxCoils {
                get {
                    try {
                        return ((int)(this[this.tableDeviceParameters.ReadCoilStatus_MaxCoilsColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ReadCoilStatus_MaxCoils\' in table \'DeviceParameters\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDeviceParameters.ReadCoilStatus_MaxCoilsColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ReadInputStatus_MaxInputs {
                get {
                    try {
                        return ((int)(this[this.tableDeviceParameters.ReadInputStatus_MaxInputsColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ReadInputStatus_MaxInputs\' in table \'DeviceParameters\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDeviceParameters.ReadInputStatus_MaxInputsColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ReadHoldingRegisters_MaxRegisters {
                get {
                    try {
                        return ((int)(this[this.tableDeviceParameters.ReadHoldingRegisters_MaxRegistersColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ReadHoldingRegisters_MaxRegisters\' in table \'DeviceParameters\' is D" +
                                "BNull.", e);
                    }
                }
                set {
                    this[this.tableDeviceParameters.ReadHoldingRegisters_MaxRegistersColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ReadInputRegisters_MaxRegisters {
                get {
                    try {
                        return ((int)(this[this.tableDeviceParameters.ReadInputRegisters_MaxRegistersColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ReadInputRegisters_MaxRegisters\' in table \'DeviceParameters\' is DB" +
                                "Null.", e);
                    }
                }
                set {
                    this[this.tableDeviceParameters.ReadInputRegisters_MaxRegistersColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Program484_Supported {
                get {
                    try {
                        return ((bool)(this[this.tableDeviceParameters.Program484_SupportedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Program484_Supported\' in table \'DeviceParameters\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDeviceParameters.Program484_SupportedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Poll484_Supported {
                get {
                    try {
                        return ((bool)(this[this.tableDeviceParameters.Poll484_SupportedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Poll484_Supported\' in table \'DeviceParameters\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDeviceParameters.Poll484_SupportedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool ProgramGeneral_Supported {
                get {
                    try {
                        return ((bool)(this[this.tableDeviceParameters.ProgramGeneral_SupportedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ProgramGeneral_Supported\' in table \'DeviceParameters\' is DBNull" +
                                ".", e);
                    }
                }
                set {
                    this[this.tableDeviceParameters.ProgramGeneral_SupportedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool PollGeneral_Supported {
                get {
                    try {
                        return ((bool)(this[this.tableDeviceParameters.PollGeneral_SupportedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PollGeneral_Supported\' in table \'DeviceParameters\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDeviceParameters.PollGeneral_SupportedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ForceMultipleCoils_MaxCoils {
                get {
                    try {
                        return ((int)(this[this.tableDeviceParameters.ForceMultipleCoils_MaxCoilsColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ForceMultipleCoils_MaxCoils\' in table \'DeviceParameters\' is DBN" +
                                "ull.", e);
                    }
                }
                set {
                    this[this.tableDeviceParameters.ForceMultipleCoils_MaxCoilsColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int LoadMultipleRegisters_MaxRegisters {
                get {
                    try {
                        return ((int)(this[this.tableDeviceParameters.LoadMultipleRegisters_MaxRegistersColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LoadMultipleRegisters_MaxRegisters\' in table \'DeviceParameter" +
                                "s\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDeviceParameters.LoadMultipleRegisters_MaxRegistersColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Program_BufferSize {
                get {
                    try {
                        return ((int)(this[this.tableDeviceParameters.Program_BufferSizeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Program_BufferSize\' in table \'DeviceParameters\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDeviceParameters.Program_BufferSizeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ExtendedMemorySize {
                get {
                    try {
                        return ((int)(this[this.tableDeviceParameters.ExtendedMemorySizeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ExtendedMemorySize\' in table \'DeviceParameters\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDeviceParameters.ExtendedMemorySizeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool DiagnosticCode00 {
                get {
                    try {
                        return ((bool)(this[this.tableDeviceParameters.DiagnosticCode00Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DiagnosticCode00\' in table \'DeviceParameters\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDeviceParameters.DiagnosticCode00Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool DiagnosticCode01 {
                get {
                    try {
                        return ((bool)(this[this.tableDeviceParameters.DiagnosticCode01Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DiagnosticCode01\' in table \'DeviceParameters\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDeviceParameters.DiagnosticCode01Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool DiagnosticCode02 {
                get {
                    try {
                        return ((bool)(this[this.tableDeviceParameters.DiagnosticCode02Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DiagnosticCode02\' in table \'DeviceParameters\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDeviceParameters.DiagnosticCode02Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool DiagnosticCode03 {
                get {
                    try {
                        return ((bool)(this[this.tableDeviceParameters.DiagnosticCode03Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DiagnosticCode03\' in table \'DeviceParameters\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDeviceParameters.DiagnosticCode03Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool DiagnosticCode04 {
                get {
                    try {
                        return ((bool)(this[this.tableDeviceParameters.DiagnosticCode04Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DiagnosticCode04\' in table \'DeviceParameters\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDeviceParameters.DiagnosticCode04Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool DiagnosticCode05 {
                get {
                    try {
                        return ((bool)(this[this.tableDeviceParameters.DiagnosticCode05Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DiagnosticCode05\' in table \'DeviceParameters\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDeviceParameters.DiagnosticCode05Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool DiagnosticCode06 {
                get {
                    try {
                        return ((bool)(this[this.tableDeviceParameters.DiagnosticCode06Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DiagnosticCode06\' in table \'DeviceParameters\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDeviceParameters.DiagnosticCode06Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool DiagnosticCode07 {
                get {
                    try {
                        return ((bool)(this[this.tableDeviceParameters.DiagnosticCode07Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DiagnosticCode07\' in table \'DeviceParameters\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDeviceParameters.DiagnosticCode07Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool DiagnosticCode08 {
                get {
                    try {
                        return ((bool)(this[this.tableDeviceParameters.DiagnosticCode08Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DiagnosticCode08\' in table \'DeviceParameters\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDeviceParameters.DiagnosticCode08Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool DiagnosticCode09 {
                get {
                    try {
                        return ((bool)(this[this.tableDeviceParameters.DiagnosticCode09Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DiagnosticCode09\' in table \'DeviceParameters\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDeviceParameters.DiagnosticCode09Column] = value;
                }
            }
            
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
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool WordSwap {
                get {
                    try {
                        return ((bool)(this[this.tableDeviceParameters.WordSwapColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WordSwap\' in table \'DeviceParameters\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDeviceParameters.WordSwapColumn] = value;
                }
            }
            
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
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DeviceParametersRootRow DeviceParametersRootRow {
                get {
                    return ((DeviceParametersRootRow)(this.GetParentRow(this.Table.ParentRelations["DeviceParametersRootDeviceParameters"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["DeviceParametersRootDeviceParameters"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsParentIDNull() {
                return this.IsNull(this.tableDeviceParameters.ParentIDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetParentIDNull() {
                this[this.tableDeviceParameters.ParentIDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsNameNull() {
                return this.IsNull(this.tableDeviceParameters.NameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetNameNull() {
                this[this.tableDeviceParameters.NameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSequenceNull() {
                return this.IsNull(this.tableDeviceParameters.SequenceColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSequenceNull() {
                this[this.tableDeviceParameters.SequenceColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsReadCoilStatus_MaxCoilsNull() {
                return this.IsNull(this.tableDeviceParameters.ReadCoilStatus_MaxCoilsColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetReadCoilStatus_MaxCoilsNull() {
                this[this.tableDeviceParameters.ReadCoilStatus_MaxCoilsColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsReadInputStatus_MaxInputsNull() {
                return this.IsNull(this.tableDeviceParameters.ReadInputStatus_MaxInputsColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetReadInputStatus_MaxInputsNull() {
                this[this.tableDeviceParameters.ReadInputStatus_MaxInputsColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsReadHoldingRegisters_MaxRegistersNull() {
                return this.IsNull(this.tableDeviceParameters.ReadHoldingRegisters_MaxRegistersColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetReadHoldingRegisters_MaxRegistersNull() {
                this[this.tableDeviceParameters.ReadHoldingRegisters_MaxRegistersColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsReadInputRegisters_MaxRegistersNull() {
                return this.IsNull(this.tableDeviceParameters.ReadInputRegisters_MaxRegistersColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetReadInputRegisters_MaxRegistersNull() {
                this[this.tableDeviceParameters.ReadInputRegisters_MaxRegistersColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsProgram484_SupportedNull() {
                return this.IsNull(this.tableDeviceParameters.Program484_SupportedColumn);
            }
            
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
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsProgramGeneral_SupportedNull() {
                return this.IsNull(this.tableDeviceParameters.ProgramGeneral_SupportedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetProgramGeneral_SupportedNull() {
                this[this.tableDeviceParameters.ProgramGeneral_SupportedColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPollGeneral_SupportedNull() {
                return this.IsNull(this.tableDeviceParameters.PollGeneral_SupportedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPollGeneral_SupportedNull() {
                this[this.tableDeviceParameters.PollGeneral_SupportedColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsForceMultipleCoils_MaxCoilsNull() {
                return this.IsNull(this.tableDeviceParameters.ForceMultipleCoils_MaxCoilsColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetForceMultipleCoils_MaxCoilsNull() {
                this[this.tableDeviceParameters.ForceMultipleCoils_MaxCoilsColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLoadMultipleRegisters_MaxRegistersNull() {
                return this.IsNull(this.tableDeviceParameters.LoadMultipleRegisters_MaxRegistersColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLoadMultipleRegisters_MaxRegistersNull() {
                this[this.tableDeviceParameters.LoadMultipleRegisters_MaxRegistersColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsProgram_BufferSizeNull() {
                return this.IsNull(this.tableDeviceParameters.Program_BufferSizeColumn);
            }
        }
    }
}

#pragma warning restore 1591
