namespace Advantech.CompOPC {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class DataSetTCP : global::System.Data.DataSet {
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class Template2DataItemsRow : global::System.Data.DataRow {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ID {
                get {
                    return ((int)(this[this.tableTemplate2DataItems.IDColumn]));
                }
                set {
                    this[this.tableTemplate2DataItems.IDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ParentID {
                get {
                    try {
                        return ((int)(this[this.tableTemplate2DataItems.ParentIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ParentID\' in table \'Template2DataItems\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTemplate2DataItems.ParentIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Name {
                get {
                    try {
                        return ((string)(this[this.tableTemplate2DataItems.NameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Name\' in table \'Template2DataItems\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTemplate2DataItems.NameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Sequence {
                get {
                    try {
                        return ((int)(this[this.tableTemplate2DataItems.SequenceColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Sequence\' in table \'Template2DataItems\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTemplate2DataItems.SequenceColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Monitor {
                get {
                    try {
                        return ((bool)(this[this.tableTemplate2DataItems.MonitorColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Monitor\' in table \'Template2DataItems\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTemplate2DataItems.MonitorColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Simulate {
                get {
                    try {
                        return ((bool)(this[this.tableTemplate2DataItems.SimulateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Simulate\' in table \'Template2DataItems\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTemplate2DataItems.SimulateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int SimulationSignal {
                get {
                    try {
                        return ((int)(this[this.tableTemplate2DataItems.SimulationSignalColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SimulationSignal\' in table \'Template2DataItems\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTemplate2DataItems.SimulationSignalColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Vector {
                get {
                    try {
                        return ((bool)(this[this.tableTemplate2DataItems.VectorColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Vector\' in table \'Template2DataItems\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTemplate2DataItems.VectorColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int VectorLowerBound {
                get {
                    try {
                        return ((int)(this[this.tableTemplate2DataItems.VectorLowerBoundColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'VectorLowerBound\' in table \'Template2DataItems\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTemplate2DataItems.VectorLowerBoundColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int VectorNumElements {
                get {
                    try {
                        return ((int)(this[this.tableTemplate2DataItems.VectorNumElementsColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'VectorNumElements\' in table \'Template2DataItems\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTemplate2DataItems.VectorNumElementsColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Manual {
                get {
                    try {
                        return ((bool)(this[this.tableTemplate2DataItems.ManualColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Manual\' in table \'Template2DataItems\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTemplate2DataItems.ManualColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ManualValue {
                get {
                    try {
                        return ((string)(this[this.tableTemplate2DataItems.ManualValueColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ManualValue\' in table \'Template2DataItems\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTemplate2DataItems.ManualValueColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool UseConversion {
                get {
                    try {
                        return ((bool)(this[this.tableTemplate2DataItems.UseConversionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'UseConversion\' in table \'Template2DataItems\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTemplate2DataItems.UseConversionColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Conversion {
                get {
                    try {
                        return ((int)(this[this.tableTemplate2DataItems.ConversionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Conversion\' in table \'Template2DataItems\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTemplate2DataItems.ConversionColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string EUUnits {
                get {
                    try {
                        return ((string)(this[this.tableTemplate2DataItems.EUUnitsColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'EUUnits\' in table \'Template2DataItems\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTemplate2DataItems.EUUnitsColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Description {
                get {
                    try {
                        return ((string)(this[this.tableTemplate2DataItems.DescriptionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Description\' in table \'Template2DataItems\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTemplate2DataItems.DescriptionColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CloseLabel {
                get {
                    try {
                        return ((string)(this[this.tableTemplate2DataItems.CloseLabelColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CloseLabel\' in table \'Template2DataItems\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTemplate2DataItems.CloseLabelColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string OpenLabel {
                get {
                    try {
                        return ((string)(this[this.tableTemplate2DataItems.OpenLabelColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'OpenLabel\' in table \'Template2DataItems\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTemplate2DataItems.OpenLabelColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DefDisplay {
                get {
                    try {
                        return ((string)(this[this.tableTemplate2DataItems.DefDisplayColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DefDisplay\' in table \'Template2DataItems\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTemplate2DataItems.DefDisplayColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int FgColor {
                get {
                    try {
                        return ((int)(this[this.tableTemplate2DataItems.FgColorColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'FgColor\' in table \'Template2DataItems\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTemplate2DataItems.FgColorColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int BkColor {
                get {
                    try {
                        return ((int)(this[this.tableTemplate2DataItems.BkColorColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'BkColor\' in table \'Template2DataItems\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTemplate2DataItems.BkColorColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Blink {
                get {
                    try {
                        return ((bool)(this[this.tableTemplate2DataItems.BlinkColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Blink\' in table \'Template2DataItems\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTemplate2DataItems.BlinkColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string BMPFile {
                get {
                    try {
                        return ((string)(this[this.tableTemplate2DataItems.BMPFileColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'BMPFile\' in table \'Template2DataItems\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTemplate2DataItems.BMPFileColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SoundFile {
                get {
                    try {
                        return ((string)(this[this.tableTemplate2DataItems.SoundFileColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SoundFile\' in table \'Template2DataItems\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTemplate2DataItems.SoundFileColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string HTMLFile {
                get {
                    try {
                        return ((string)(this[this.tableTemplate2DataItems.HTMLFileColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'HTMLFile\' in table \'Template2DataItems\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTemplate2DataItems.HTMLFileColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string AVIFile {
                get {
                    try {
                        return ((string)(this[this.tableTemplate2DataItems.AVIFileColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'AVIFile\' in table \'Template2DataItems\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTemplate2DataItems.AVIFileColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int LocationType {
                get {
                    try {
                        return ((int)(this[this.tableTemplate2DataItems.LocationTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LocationType\' in table \'Template2DataItems\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTemplate2DataItems.LocationTypeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int StartingAddressOffset {
                get {
                    try {
                        return ((int)(this[this.tableTemplate2DataItems.StartingAddressOffsetColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'StartingAddressOffset\' in table \'Template2DataItems\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTemplate2DataItems.StartingAddressOffsetColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool BitField {
                get {
                    try {
                        return ((bool)(this[this.tableTemplate2DataItems.BitFieldColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'BitField\' in table \'Template2DataItems\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTemplate2DataItems.BitFieldColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int BitNumber {
                get {
                    try {
                        return ((int)(this[this.tableTemplate2DataItems.BitNumberColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'BitNumber\' in table \'Template2DataItems\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTemplate2DataItems.BitNumberColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int BitCount {
                get {
                    try {
                        return ((int)(this[this.tableTemplate2DataItems.BitCountColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'BitCount\' in table \'Template2DataItems\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTemplate2DataItems.BitCountColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ModbusType {
                get {
                    try {
                        return ((int)(this[this.tableTemplate2DataItems.ModbusTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ModbusType\' in table \'Template2DataItems\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTemplate2DataItems.ModbusTypeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int DataLength {
                get {
                    try {
                        return ((int)(this[this.tableTemplate2DataItems.DataLengthColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DataLength\' in table \'Template2DataItems\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTemplate2DataItems.DataLengthColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool GenerateAlarms {
                get {
                    try {
                        return ((bool)(this[this.tableTemplate2DataItems.GenerateAlarmsColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'GenerateAlarms\' in table \'Template2DataItems\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTemplate2DataItems.GenerateAlarmsColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string MessagePrefix {
                get {
                    try {
                        return ((string)(this[this.tableTemplate2DataItems.MessagePrefixColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'MessagePrefix\' in table \'Template2DataItems\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTemplate2DataItems.MessagePrefixColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int DigitalAlarmDefinition {
                get {
                    try {
                        return ((int)(this[this.tableTemplate2DataItems.DigitalAlarmDefinitionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DigitalAlarmDefinition\' in table \'Template2DataItems\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTemplate2DataItems.DigitalAlarmDefinitionColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int LimitAlarmDefinition {
                get {
                    try {
                        return ((int)(this[this.tableTemplate2DataItems.LimitAlarmDefinitionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LimitAlarmDefinition\' in table \'Template2DataItems\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTemplate2DataItems.LimitAlarmDefinitionColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public Template2FoldersRow Template2FoldersRow {
                get {
                    return ((Template2FoldersRow)(this.GetParentRow(this.Table.ParentRelations["Template2FoldersTemplate2DataItems"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["Template2FoldersTemplate2DataItems"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsParentIDNull() {
                return this.IsNull(this.tableTemplate2DataItems.ParentIDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetParentIDNull() {
                this[this.tableTemplate2DataItems.ParentIDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsNameNull() {
                return this.IsNull(this.tableTemplate2DataItems.NameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetNameNull() {
                this[this.tableTemplate2DataItems.NameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSequenceNull() {
                return this.IsNull(this.tableTemplate2DataItems.SequenceColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSequenceNull() {
                this[this.tableTemplate2DataItems.SequenceColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMonitorNull() {
                return this.IsNull(this.tableTemplate2DataItems.MonitorColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMonitorNull() {
                this[this.tableTemplate2DataItems.MonitorColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSimulateNull() {
                return this.IsNull(this.tableTemplate2DataItems.SimulateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSimulateNull() {
                this[this.tableTemplate2DataItems.SimulateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSimulationSignalNull() {
                return this.IsNull(this.tableTemplate2DataItems.SimulationSignalColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSimulationSignalNull() {
                this[this.tableTemplate2DataItems.SimulationSignalColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsVectorNull() {
                return this.IsNull(this.tableTemplate2DataItems.VectorColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetVectorNull() {
                this[this.tableTemplate2DataItems.VectorColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsVectorLowerBoundNull() {
                return this.IsNull(this.tableTemplate2DataItems.VectorLowerBoundColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetVectorLowerBoundNull() {
                this[this.tableTemplate2DataItems.VectorLowerBoundColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsVectorNumElementsNull() {
                return this.IsNull(this.tableTemplate2DataItems.VectorNumElementsColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetVectorNumElementsNull() {
                this[this.tableTemplate2DataItems.VectorNumElementsColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsManualNull() {
                return this.IsNull(this.tableTemplate2DataItems.ManualColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetManualNull() {
                this[this.tableTemplate2DataItems.ManualColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsManualValueNull() {
                return this.IsNull(this.tableTemplate2DataItems.ManualValueColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetManualValueNull() {
                this[this.tableTemplate2DataItems.ManualValueColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUseConversionNull() {
                return this.IsNull(this.tableTemplate2DataItems.UseConversionColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUseConversionNull() {
                this[this.tableTemplate2DataItems.UseConversionColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsConversionNull() {
                return this.IsNull(this.tableTemplate2DataItems.ConversionColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetConversionNull() {
                this[this.tableTemplate2DataItems.ConversionColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEUUnitsNull() {
                return this.IsNull(this.tableTemplate2DataItems.EUUnitsColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetEUUnitsNull() {
                this[this.tableTemplate2DataItems.EUUnitsColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDescriptionNull() {
                return this.IsNull(this.tableTemplate2DataItems.DescriptionColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDescriptionNull() {
                this[this.tableTemplate2DataItems.DescriptionColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCloseLabelNull() {
                return this.IsNull(this.tableTemplate2DataItems.CloseLabelColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCloseLabelNull() {
                this[this.tableTemplate2DataItems.CloseLabelColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsOpenLabelNull() {
                return this.IsNull(this.tableTemplate2DataItems.OpenLabelColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetOpenLabelNull() {
                this[this.tableTemplate2DataItems.OpenLabelColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefDisplayNull() {
                return this.IsNull(this.tableTemplate2DataItems.DefDisplayColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefDisplayNull() {
                this[this.tableTemplate2DataItems.DefDisplayColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFgColorNull() {
                return this.IsNull(this.tableTemplate2DataItems.FgColorColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFgColorNull() {
                this[this.tableTemplate2DataItems.FgColorColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBkColorNull() {
                return this.IsNull(this.tableTemplate2DataItems.BkColorColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBkColorNull() {
                this[this.tableTemplate2DataItems.BkColorColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBlinkNull() {
                return this.IsNull(this.tableTemplate2DataItems.BlinkColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBlinkNull() {
                this[this.tableTemplate2DataItems.BlinkColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBMPFileNull() {
                return this.IsNull(this.tableTemplate2DataItems.BMPFileColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBMPFileNull() {
                this[this.tableTemplate2DataItems.BMPFileColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSoundFileNull() {
                return this.IsNull(this.tableTemplate2DataItems.SoundFileColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSoundFileNull() {
                this[this.tableTemplate2DataItems.SoundFileColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsHTMLFileNull() {
                return this.IsNull(this.tableTemplate2DataItems.HTMLFileColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetHTMLFileNull() {
                this[this.tableTemplate2DataItems.HTMLFileColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAVIFileNull() {
                return this.IsNull(this.tableTemplate2DataItems.AVIFileColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAVIFileNull() {
                this[this.tableTemplate2DataItems.AVIFileColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLocationTypeNull() {
                return this.IsNull(this.tableTemplate2DataItems.LocationTypeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLocationTypeNull() {
                this[this.tableTemplate2DataItems.LocationTypeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsStartingAddressOffsetNull() {
                return this.IsNull(this.tableTemplate2DataItems.StartingAddressOffsetColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetStartingAddressOffsetNull() {
                this[this.tableTemplate2DataItems.StartingAddressOffsetColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBitFieldNull() {
                return this.IsNull(this.tableTemplate2DataItems.BitFieldColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBitFieldNull() {
                this[this.tableTemplate2DataItems.BitFieldColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBitNumberNull() {
                return this.IsNull(this.tableTemplate2DataItems.BitNumberColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBitNumberNull() {
                this[this.tableTemplate2DataItems.BitNumberColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBitCountNull() {
                return this.IsNull(this.tableTemplate2DataItems.BitCountColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBitCountNull() {
                this[this.tableTemplate2DataItems.BitCountColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsModbusTypeNull() {
                return this.IsNull(this.tableTemplate2DataItems.ModbusTypeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetModbusTypeNull() {
                this[this.tableTemplate2DataItems.ModbusTypeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDataLengthNull() {
                return this.IsNull(this.tableTemplate2DataItems.DataLengthColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDataLengthNull() {
                this[this.tableTemplate2DataItems.DataLengthColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsGenerateAlarmsNull() {
                return this.IsNull(this.tableTemplate2DataItems.GenerateAlarmsColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetGenerateAlarmsNull() {
                this[this.tableTemplate2DataItems.GenerateAlarmsColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMessagePrefixNull() {
                return this.IsNull(this.tableTemplate2DataItems.MessagePrefixColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMessagePrefixNull() {
                this[this.tableTemplate2DataItems.MessagePrefixColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDigitalAlarmDefinitionNull() {
                return this.IsNull(this.tableTemplate2DataItems.DigitalAlarmDefinitionColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDigitalAlarmDefinitionNull() {
                this[this.tableTemplate2DataItems.DigitalAlarmDefinitionColumn] = global::System.Convert.DBNull;
            }
        }
    }
}

#pragma warning restore 1591
