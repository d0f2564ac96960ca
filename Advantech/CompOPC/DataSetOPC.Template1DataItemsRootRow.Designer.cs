namespace Advantech.CompOPC {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class DataSetOPC : global::System.Data.DataSet {
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class Template1DataItemsRow : global::System.Data.DataRow {

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetStartingAddressNull() {
                this[this.tableTemplate1DataItems.StartingAddressColumn] = global::System.Convert.DBNull;
            }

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
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsModbusTypeNull() {
                return this.IsNull(this.tableTemplate1DataItems.ModbusTypeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetModbusTypeNull() {
                this[this.tableTemplate1DataItems.ModbusTypeColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDataLengthNull() {
                return this.IsNull(this.tableTemplate1DataItems.DataLengthColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDataLengthNull() {
                this[this.tableTemplate1DataItems.DataLengthColumn] = global::System.Convert.DBNull;
            }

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
                this[this.tableTemplate1DataItems.LimitAlarmDefinitionColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class Template1DataItemsRootRow : global::System.Data.DataRow {
            
            private Template1DataItemsRootDataTable tableTemplate1DataItemsRoot;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal Template1DataItemsRootRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableTemplate1DataItemsRoot = ((Template1DataItemsRootDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ID {
                get {
                    return ((int)(this[this.tableTemplate1DataItemsRoot.IDColumn]));
                }
                set {
                    this[this.tableTemplate1DataItemsRoot.IDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ParentID {
                get {
                    try {
                        return ((int)(this[this.tableTemplate1DataItemsRoot.ParentIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ParentID\' in table \'Template1DataItemsRoot\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTemplate1DataItemsRoot.ParentIDColumn] = value;
                }
            }
            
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
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int SimulationSignal {
                get {
                    try {
                        return ((int)(this[this.tableTemplate1DataItemsRoot.SimulationSignalColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SimulationSignal\' in table \'Template1DataItemsRoot\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTemplate1DataItemsRoot.SimulationSignalColumn] = value;
                }
            }
            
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

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int VectorLowerBound {
                get {
                    try {
                        return ((int)(this[this.tableTemplate1DataItemsRoot.VectorLowerBoundColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'VectorLowerBound\' in table \'Template1DataItemsRoot\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTemplate1DataItemsRoot.VectorLowerBoundColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int VectorNumElements {
                get {
                    try {
                        return ((int)(this[this.tableTemplate1DataItemsRoot.VectorNumElementsColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'VectorNumElements\' in table \'Template1DataItemsRoot\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTemplate1DataItemsRoot.VectorNumElementsColumn] = value;
                }
            }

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
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int StartingAddress {
                get {
                    try {
                        return ((int)(this[this.tableTemplate1DataItemsRoot.StartingAddressColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'StartingAddress\' in table \'Template1DataItemsRoot\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTemplate1DataItemsRoot.StartingAddressColumn] = value;
                }
            }
            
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
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool GenerateAlarms {
                get {
                    try {
                        return ((bool)(this[this.tableTemplate1DataItemsRoot.GenerateAlarmsColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'GenerateAlarms\' in table \'Template1DataItemsRoot\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTemplate1DataItemsRoot.GenerateAlarmsColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string MessagePrefix {
                get {
                    try {
                        return ((string)(this[this.tableTemplate1DataItemsRoot.MessagePrefixColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'MessagePrefix\' in table \'Template1DataItemsRoot\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTemplate1DataItemsRoot.MessagePrefixColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int DigitalAlarmDefinition {
                get {
                    try {
                        return ((int)(this[this.tableTemplate1DataItemsRoot.DigitalAlarmDefinitionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DigitalAlarmDefinition\' in table \'Template1DataItemsRoot\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTemplate1DataItemsRoot.DigitalAlarmDefinitionColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int LimitAlarmDefinition {
                get {
                    try {
                        return ((int)(this[this.tableTemplate1DataItemsRoot.LimitAlarmDefinitionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LimitAlarmDefinition\' in table \'Template1DataItemsRoot\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTemplate1DataItemsRoot.LimitAlarmDefinitionColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public Template1FoldersRootRow Template1FoldersRootRow {
                get {
                    return ((Template1FoldersRootRow)(this.GetParentRow(this.Table.ParentRelations["Template1FoldersRootTemplate1DataItemsRoot"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["Template1FoldersRootTemplate1DataItemsRoot"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsParentIDNull() {
                return this.IsNull(this.tableTemplate1DataItemsRoot.ParentIDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetParentIDNull() {
                this[this.tableTemplate1DataItemsRoot.ParentIDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsNameNull() {
                return this.IsNull(this.tableTemplate1DataItemsRoot.NameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetNameNull() {
                this[this.tableTemplate1DataItemsRoot.NameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSequenceNull() {
                return this.IsNull(this.tableTemplate1DataItemsRoot.SequenceColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSequenceNull() {
                this[this.tableTemplate1DataItemsRoot.SequenceColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMonitorNull() {
                return this.IsNull(this.tableTemplate1DataItemsRoot.MonitorColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMonitorNull() {
                this[this.tableTemplate1DataItemsRoot.MonitorColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSimulateNull() {
                return this.IsNull(this.tableTemplate1DataItemsRoot.SimulateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSimulateNull() {
                this[this.tableTemplate1DataItemsRoot.SimulateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSimulationSignalNull() {
                return this.IsNull(this.tableTemplate1DataItemsRoot.SimulationSignalColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSimulationSignalNull() {
                this[this.tableTemplate1DataItemsRoot.SimulationSignalColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsVectorNull() {
                return this.IsNull(this.tableTemplate1DataItemsRoot.VectorColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetVectorNull() {
                this[this.tableTemplate1DataItemsRoot.VectorColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsVectorLowerBoundNull() {
                return this.IsNull(this.tableTemplate1DataItemsRoot.VectorLowerBoundColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetVectorLowerBoundNull() {
                this[this.tableTemplate1DataItemsRoot.VectorLowerBoundColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsVectorNumElementsNull() {
                return this.IsNull(this.tableTemplate1DataItemsRoot.VectorNumElementsColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetVectorNumElementsNull() {
                this[this.tableTemplate1DataItemsRoot.VectorNumElementsColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsManualNull() {
                return this.IsNull(this.tableTemplate1DataItemsRoot.ManualColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetManualNull() {
                this[this.tableTemplate1DataItemsRoot.ManualColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsManualValueNull() {
                return this.IsNull(this.tableTemplate1DataItemsRoot.ManualValueColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetManualValueNull() {
                this[this.tableTemplate1DataItemsRoot.ManualValueColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUseConversionNull() {
                return this.IsNull(this.tableTemplate1DataItemsRoot.UseConversionColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUseConversionNull() {
                this[this.tableTemplate1DataItemsRoot.UseConversionColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsConversionNull() {
                return this.IsNull(this.tableTemplate1DataItemsRoot.ConversionColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetConversionNull() {
                this[this.tableTemplate1DataItemsRoot.ConversionColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEUUnitsNull() {
                return this.IsNull(this.tableTemplate1DataItemsRoot.EUUnitsColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetEUUnitsNull() {
                this[this.tableTemplate1DataItemsRoot.EUUnitsColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDescriptionNull() {
                return this.IsNull(this.tableTemplate1DataItemsRoot.DescriptionColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDescriptionNull() {
                this[this.tableTemplate1DataItemsRoot.DescriptionColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCloseLabelNull() {
                return this.IsNull(this.tableTemplate1DataItemsRoot.CloseLabelColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCloseLabelNull() {
                this[this.tableTemplate1DataItemsRoot.CloseLabelColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsOpenLabelNull() {
                return this.IsNull(this.tableTemplate1DataItemsRoot.OpenLabelColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetOpenLabelNull() {
                this[this.tableTemplate1DataItemsRoot.OpenLabelColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefDisplayNull() {
                return this.IsNull(this.tableTemplate1DataItemsRoot.DefDisplayColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefDisplayNull() {
                this[this.tableTemplate1DataItemsRoot.DefDisplayColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFgColorNull() {
                return this.IsNull(this.tableTemplate1DataItemsRoot.FgColorColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFgColorNull() {
                this[this.tableTemplate1DataItemsRoot.FgColorColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBkColorNull() {
                return this.IsNull(this.tableTemplate1DataItemsRoot.BkColorColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBkColorNull() {
                this[this.tableTemplate1DataItemsRoot.BkColorColumn] = global::System.Convert.DBNull;
            }
        }
    }
}
#pragma warning restore 1591
