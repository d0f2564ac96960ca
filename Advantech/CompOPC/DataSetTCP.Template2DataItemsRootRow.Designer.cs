namespace Advantech.CompOPC {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class DataSetTCP : global::System.Data.DataSet {
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class Template2DataItemsRootRow : global::System.Data.DataRow {
            
            private global::Advantech.CompOPC.DataSetTCP.Template2DataItemsRootDataTable tableTemplate2DataItemsRoot;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal Template2DataItemsRootRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableTemplate2DataItemsRoot = ((global::Advantech.CompOPC.DataSetTCP.Template2DataItemsRootDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ID {
                get {
                    return ((int)(this[this.tableTemplate2DataItemsRoot.IDColumn]));
                }
                set {
                    this[this.tableTemplate2DataItemsRoot.IDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ParentID {
                get {
                    try {
                        return ((int)(this[this.tableTemplate2DataItemsRoot.ParentIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ParentID\' in table \'Template2DataItemsRoot\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTemplate2DataItemsRoot.ParentIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Name {
                get {
                    try {
                        return ((string)(this[this.tableTemplate2DataItemsRoot.NameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Name\' in table \'Template2DataItemsRoot\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTemplate2DataItemsRoot.NameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Sequence {
                get {
                    try {
                        return ((int)(this[this.tableTemplate2DataItemsRoot.SequenceColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Sequence\' in table \'Template2DataItemsRoot\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTemplate2DataItemsRoot.SequenceColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Monitor {
                get {
                    try {
                        return ((bool)(this[this.tableTemplate2DataItemsRoot.MonitorColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Monitor\' in table \'Template2DataItemsRoot\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTemplate2DataItemsRoot.MonitorColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Simulate {
                get {
                    try {
                        return ((bool)(this[this.tableTemplate2DataItemsRoot.SimulateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Simulate\' in table \'Template2DataItemsRoot\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTemplate2DataItemsRoot.SimulateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int SimulationSignal {
                get {
                    try {
                        return ((int)(this[this.tableTemplate2DataItemsRoot.SimulationSignalColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SimulationSignal\' in table \'Template2DataItemsRoot\' is DB" +
                                "Null.", e);
                    }
                }
                set {
                    this[this.tableTemplate2DataItemsRoot.SimulationSignalColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Vector {
                get {
                    try {
                        return ((bool)(this[this.tableTemplate2DataItemsRoot.VectorColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Vector\' in table \'Template2DataItemsRoot\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTemplate2DataItemsRoot.VectorColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int VectorLowerBound {
                get {
                    try {
                        return ((int)(this[this.tableTemplate2DataItemsRoot.VectorLowerBoundColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'VectorLowerBound\' in table \'Template2DataItemsRoot\' is DB" +
                                "Null.", e);
                    }
                }
                set {
                    this[this.tableTemplate2DataItemsRoot.VectorLowerBoundColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int VectorNumElements {
                get {
                    try {
                        return ((int)(this[this.tableTemplate2DataItemsRoot.VectorNumElementsColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'VectorNumElements\' in table \'Template2DataItemsRoot\' is DB" +
                                "Null.", e);
                    }
                }
                set {
                    this[this.tableTemplate2DataItemsRoot.VectorNumElementsColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Manual {
                get {
                    try {
                        return ((bool)(this[this.tableTemplate2DataItemsRoot.ManualColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Manual\' in table \'Template2DataItemsRoot\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTemplate2DataItemsRoot.ManualColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ManualValue {
                get {
                    try {
                        return ((string)(this[this.tableTemplate2DataItemsRoot.ManualValueColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ManualValue\' in table \'Template2DataItemsRoot\' is DBNull." +
                                "", e);
                    }
                }
                set {
                    this[this.tableTemplate2DataItemsRoot.ManualValueColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool UseConversion {
                get {
                    try {
                        return ((bool)(this[this.tableTemplate2DataItemsRoot.UseConversionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'UseConversion\' in table \'Template2DataItemsRoot\' is DB" +
                                "Null.", e);
                    }
                }
                set {
                    this[this.tableTemplate2DataItemsRoot.UseConversionColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Conversion {
                get {
                    try {
                        return ((int)(this[this.tableTemplate2DataItemsRoot.ConversionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Conversion\' in table \'Template2DataItemsRoot\' is DBNull" +
                                ".", e);
                    }
                }
                set {
                    this[this.tableTemplate2DataItemsRoot.ConversionColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string EUUnits {
                get {
                    try {
                        return ((string)(this[this.tableTemplate2DataItemsRoot.EUUnitsColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'EUUnits\' in table \'Template2DataItemsRoot\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTemplate2DataItemsRoot.EUUnitsColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Description {
                get {
                    try {
                        return ((string)(this[this.tableTemplate2DataItemsRoot.DescriptionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Description\' in table \'Template2DataItemsRoot\' is DBNull" +
                                ".", e);
                    }
                }
                set {
                    this[this.tableTemplate2DataItemsRoot.DescriptionColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CloseLabel {
                get {
                    try {
                        return ((string)(this[this.tableTemplate2DataItemsRoot.CloseLabelColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CloseLabel\' in table \'Template2DataItemsRoot\' is DBNull" +
                                ".", e);
                    }
                }
                set {
                    this[this.tableTemplate2DataItemsRoot.CloseLabelColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string OpenLabel {
                get {
                    try {
                        return ((string)(this[this.tableTemplate2DataItemsRoot.OpenLabelColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'OpenLabel\' in table \'Template2DataItemsRoot\' is DBNull." +
                                "", e);
                    }
                }
                set {
                    this[this.tableTemplate2DataItemsRoot.OpenLabelColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DefDisplay {
                get {
                    try {
                        return ((string)(this[this.tableTemplate2DataItemsRoot.DefDisplayColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DefDisplay\' in table \'Template2DataItemsRoot\' is DBNull" +
                                ".", e);
                    }
                }
                set {
                    this[this.tableTemplate2DataItemsRoot.DefDisplayColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int FgColor {
                get {
                    try {
                        return ((int)(this[this.tableTemplate2DataItemsRoot.FgColorColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'FgColor\' in table \'Template2DataItemsRoot\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTemplate2DataItemsRoot.FgColorColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int BkColor {
                get {
                    try {
                        return ((int)(this[this.tableTemplate2DataItemsRoot.BkColorColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'BkColor\' in table \'Template2DataItemsRoot\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTemplate2DataItemsRoot.BkColorColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Blink {
                get {
                    try {
                        return ((bool)(this[this.tableTemplate2DataItemsRoot.BlinkColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Blink\' in table \'Template2DataItemsRoot\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTemplate2DataItemsRoot.BlinkColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string BMPFile {
                get {
                    try {
                        return ((string)(this[this.tableTemplate2DataItemsRoot.BMPFileColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'BMPFile\' in table \'Template2DataItemsRoot\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTemplate2DataItemsRoot.BMPFileColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SoundFile {
                get {
                    try {
                        return ((string)(this[this.tableTemplate2DataItemsRoot.SoundFileColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SoundFile\' in table \'Template2DataItemsRoot\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTemplate2DataItemsRoot.SoundFileColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string HTMLFile {
                get {
                    try {
                        return ((string)(this[this.tableTemplate2DataItemsRoot.HTMLFileColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'HTMLFile\' in table \'Template2DataItemsRoot\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTemplate2DataItemsRoot.HTMLFileColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string AVIFile {
                get {
                    try {
                        return ((string)(this[this.tableTemplate2DataItemsRoot.AVIFileColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'AVIFile\' in table \'Template2DataItemsRoot\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTemplate2DataItemsRoot.AVIFileColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int LocationType {
                get {
                    try {
                        return ((int)(this[this.tableTemplate2DataItemsRoot.LocationTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LocationType\' in table \'Template2DataItemsRoot\' is DBNu" +
                                "ll.", e);
                    }
                }
                set {
                    this[this.tableTemplate2DataItemsRoot.LocationTypeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int StartingAddressOffset {
                get {
                    try {
                        return ((int)(this[this.tableTemplate2DataItemsRoot.StartingAddressOffsetColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'StartingAddressOffset\' in table \'Template2DataItemsRoot" +
                                "\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTemplate2DataItemsRoot.StartingAddressOffsetColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool BitField {
                get {
                    try {
                        return ((bool)(this[this.tableTemplate2DataItemsRoot.BitFieldColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'BitField\' in table \'Template2DataItemsRoot\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTemplate2DataItemsRoot.BitFieldColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int BitNumber {
                get {
                    try {
                        return ((int)(this[this.tableTemplate2DataItemsRoot.BitNumberColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'BitNumber\' in table \'Template2DataItemsRoot\' is DBNull." +
                                "", e);
                    }
                }
                set {
                    this[this.tableTemplate2DataItemsRoot.BitNumberColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int BitCount {
                get {
                    try {
                        return ((int)(this[this.tableTemplate2DataItemsRoot.BitCountColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'BitCount\' in table \'Template2DataItemsRoot\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTemplate2DataItemsRoot.BitCountColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ModbusType {
                get {
                    try {
                        return ((int)(this[this.tableTemplate2DataItemsRoot.ModbusTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ModbusType\' in table \'Template2DataItemsRoot\' is DBNull" +
                                ".", e);
                    }
                }
                set {
                    this[this.tableTemplate2DataItemsRoot.ModbusTypeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int DataLength {
                get {
                    try {
                        return ((int)(this[this.tableTemplate2DataItemsRoot.DataLengthColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DataLength\' in table \'Template2DataItemsRoot\' is DBNul" +
                                "l.", e);
                    }
                }
                set {
                    this[this.tableTemplate2DataItemsRoot.DataLengthColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool GenerateAlarms {
                get {
                    try {
                        return ((bool)(this[this.tableTemplate2DataItemsRoot.GenerateAlarmsColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'GenerateAlarms\' in table \'Template2DataItemsRoot\' is DB" +
                                "Null.", e);
                    }
                }
                set {
                    this[this.tableTemplate2DataItemsRoot.GenerateAlarmsColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string MessagePrefix {
                get {
                    try {
                        return ((string)(this[this.tableTemplate2DataItemsRoot.MessagePrefixColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'MessagePrefix\' in table \'Template2DataItemsRoot\' is DB" +
                                "Null.", e);
                    }
                }
                set {
                    this[this.tableTemplate2DataItemsRoot.MessagePrefixColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int DigitalAlarmDefinition {
                get {
                    try {
                        return ((int)(this[this.tableTemplate2DataItemsRoot.DigitalAlarmDefinitionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DigitalAlarmDefinition\' in table \'Template2DataItemsRoot" +
                                "\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTemplate2DataItemsRoot.DigitalAlarmDefinitionColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int LimitAlarmDefinition {
                get {
                    try {
                        return ((int)(this[this.tableTemplate2DataItemsRoot.LimitAlarmDefinitionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LimitAlarmDefinition\' in table \'Template2DataItemsRoot" +
                                "\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTemplate2DataItemsRoot.LimitAlarmDefinitionColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public Template2FoldersRootRow Template2FoldersRootRow {
                get {
                    return ((Template2FoldersRootRow)(this.GetParentRow(this.Table.ParentRelations["Template2FoldersRootTemplate2DataItemsRoot"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["Template2FoldersRootTemplate2DataItemsRoot"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsParentIDNull() {
                return this.IsNull(this.tableTemplate2DataItemsRoot.ParentIDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetParentIDNull() {
                this[this.tableTemplate2DataItemsRoot.ParentIDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsNameNull() {
                return this.IsNull(this.tableTemplate2DataItemsRoot.NameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetNameNull() {
                this[this.tableTemplate2DataItemsRoot.NameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSequenceNull() {
                return this.IsNull(this.tableTemplate2DataItemsRoot.SequenceColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSequenceNull() {
                this[this.tableTemplate2DataItemsRoot.SequenceColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMonitorNull() {
                return this.IsNull(this.tableTemplate2DataItemsRoot.MonitorColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMonitorNull() {
                this[this.tableTemplate2DataItemsRoot.MonitorColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSimulateNull() {
                return this.IsNull(this.tableTemplate2DataItemsRoot.SimulateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSimulateNull() {
                this[this.tableTemplate2DataItemsRoot.SimulateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSimulationSignalNull() {
                return this.IsNull(this.tableTemplate2DataItemsRoot.SimulationSignalColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSimulationSignalNull() {
                this[this.tableTemplate2DataItemsRoot.SimulationSignalColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsVectorNull() {
                return this.IsNull(this.tableTemplate2DataItemsRoot.VectorColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetVectorNull() {
                this[this.tableTemplate2DataItemsRoot.VectorColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsVectorLowerBoundNull() {
                return this.IsNull(this.tableTemplate2DataItemsRoot.VectorLowerBoundColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetVectorLowerBoundNull() {
                this[this.tableTemplate2DataItemsRoot.VectorLowerBoundColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsVectorNumElementsNull() {
                return this.IsNull(this.tableTemplate2DataItemsRoot.VectorNumElementsColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetVectorNumElementsNull() {
                this[this.tableTemplate2DataItemsRoot.VectorNumElementsColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsManualNull() {
                return this.IsNull(this.tableTemplate2DataItemsRoot.ManualColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetManualNull() {
                this[this.tableTemplate2DataItemsRoot.ManualColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsManualValueNull() {
                return this.IsNull(this.tableTemplate2DataItemsRoot.ManualValueColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetManualValueNull() {
                this[this.tableTemplate2DataItemsRoot.ManualValueColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUseConversionNull() {
                return this.IsNull(this.tableTemplate2DataItemsRoot.UseConversionColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUseConversionNull() {
                this[this.tableTemplate2DataItemsRoot.UseConversionColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsConversionNull() {
                return this.IsNull(this.tableTemplate2DataItemsRoot.ConversionColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetConversionNull() {
                this[this.tableTemplate2DataItemsRoot.ConversionColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEUUnitsNull() {
                return this.IsNull(this.tableTemplate2DataItemsRoot.EUUnitsColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetEUUnitsNull() {
                this[this.tableTemplate2DataItemsRoot.EUUnitsColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDescriptionNull() {
                return this.IsNull(this.tableTemplate2DataItemsRoot.DescriptionColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDescriptionNull() {
                this[this.tableTemplate2DataItemsRoot.DescriptionColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCloseLabelNull() {
                return this.IsNull(this.tableTemplate2DataItemsRoot.CloseLabelColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCloseLabelNull() {
                this[this.tableTemplate2DataItemsRoot.CloseLabelColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsOpenLabelNull() {
                return this.IsNull(this.tableTemplate2DataItemsRoot.OpenLabelColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetOpenLabelNull() {
                this[this.tableTemplate2DataItemsRoot.OpenLabelColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefDisplayNull() {
                return this.IsNull(this.tableTemplate2DataItemsRoot.DefDisplayColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefDisplayNull() {
                this[this.tableTemplate2DataItemsRoot.DefDisplayColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFgColorNull() {
                return this.IsNull(this.tableTemplate2DataItemsRoot.FgColorColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFgColorNull() {
                this[this.tableTemplate2DataItemsRoot.FgColorColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBkColorNull() {
                return this.IsNull(this.tableTemplate2DataItemsRoot.BkColorColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBkColorNull() {
                this[this.tableTemplate2DataItemsRoot.BkColorColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBlinkNull() {
                return this.IsNull(this.tableTemplate2DataItemsRoot.BlinkColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBlinkNull() {
                this[this.tableTemplate2DataItemsRoot.BlinkColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBMPFileNull() {
                return this.IsNull(this.tableTemplate2DataItemsRoot.BMPFileColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBMPFileNull() {
                this[this.tableTemplate2DataItemsRoot.BMPFileColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSoundFileNull() {
                return this.IsNull(this.tableTemplate2DataItemsRoot.SoundFileColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSoundFileNull() {
                this[this.tableTemplate2DataItemsRoot.SoundFileColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsHTMLFileNull() {
                return this.IsNull(this.tableTemplate2DataItemsRoot.HTMLFileColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetHTMLFileNull() {
                this[this.tableTemplate2DataItemsRoot.HTMLFileColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAVIFileNull() {
                return this.IsNull(this.tableTemplate2DataItemsRoot.AVIFileColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAVIFileNull() {
                this[this.tableTemplate2DataItemsRoot.AVIFileColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLocationTypeNull() {
                return this.IsNull(this.tableTemplate2DataItemsRoot.LocationTypeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLocationTypeNull() {
                this[this.tableTemplate2DataItemsRoot.LocationTypeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsStartingAddressOffsetNull() {
                return this.IsNull(this.tableTemplate2DataItemsRoot.StartingAddressOffsetColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetStartingAddressOffsetNull() {
                this[this.tableTemplate2DataItemsRoot.StartingAddressOffsetColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBitFieldNull() {
                return this.IsNull(this.tableTemplate2DataItemsRoot.BitFieldColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBitFieldNull() {
                this[this.tableTemplate2DataItemsRoot.BitFieldColumn] = global::System.Convert.DBNull;
            }
        }
        
        public partial class Template2DataItemsRow : global::System.Data.DataRow {

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLimitAlarmDefinitionNull() {
                return this.IsNull(this.tableTemplate2DataItems.LimitAlarmDefinitionColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLimitAlarmDefinitionNull() {
                this[this.tableTemplate2DataItems.LimitAlarmDefinitionColumn] = global::System.Convert.DBNull;
            }
        }
    }
}
