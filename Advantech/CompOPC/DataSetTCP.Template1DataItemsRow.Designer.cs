#pragma warning disable 1591

namespace Advantech.CompOPC {
    
    
    public partial class DataSetTCP : global::System.Data.DataSet {
        public partial class SimulationSignalsRow : global::System.Data.DataRow {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double Amplitude {
                get {
                    try {
                        return ((double)(this[this.tableSimulationSignals.AmplitudeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Amplitude\' in table \'SimulationSignals\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSimulationSignals.AmplitudeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double Period {
                get {
                    try {
                        return ((double)(this[this.tableSimulationSignals.PeriodColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Period\' in table \'SimulationSignals\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSimulationSignals.PeriodColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double Phase {
                get {
                    try {
                        return ((double)(this[this.tableSimulationSignals.PhaseColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Phase\' in table \'SimulationSignals\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSimulationSignals.PhaseColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double Ratio {
                get {
                    try {
                        return ((double)(this[this.tableSimulationSignals.RatioColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Ratio\' in table \'SimulationSignals\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSimulationSignals.RatioColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int NumSteps {
                get {
                    try {
                        return ((int)(this[this.tableSimulationSignals.NumStepsColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'NumSteps\' in table \'SimulationSignals\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSimulationSignals.NumStepsColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SimulationSignalsRootRow SimulationSignalsRootRow {
                get {
                    return ((SimulationSignalsRootRow)(this.GetParentRow(this.Table.ParentRelations["SimulationSignalsRootSimulationSignals"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["SimulationSignalsRootSimulationSignals"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsParentIDNull() {
                return this.IsNull(this.tableSimulationSignals.ParentIDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetParentIDNull() {
                this[this.tableSimulationSignals.ParentIDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsNameNull() {
                return this.IsNull(this.tableSimulationSignals.NameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetNameNull() {
                this[this.tableSimulationSignals.NameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSequenceNull() {
                return this.IsNull(this.tableSimulationSignals.SequenceColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSequenceNull() {
                this[this.tableSimulationSignals.SequenceColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTypeNull() {
                return this.IsNull(this.tableSimulationSignals.TypeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTypeNull() {
                this[this.tableSimulationSignals.TypeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPositionNull() {
                return this.IsNull(this.tableSimulationSignals.PositionColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPositionNull() {
                this[this.tableSimulationSignals.PositionColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAmplitudeNull() {
                return this.IsNull(this.tableSimulationSignals.AmplitudeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAmplitudeNull() {
                this[this.tableSimulationSignals.AmplitudeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPeriodNull() {
                return this.IsNull(this.tableSimulationSignals.PeriodColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPeriodNull() {
                this[this.tableSimulationSignals.PeriodColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPhaseNull() {
                return this.IsNull(this.tableSimulationSignals.PhaseColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPhaseNull() {
                this[this.tableSimulationSignals.PhaseColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRatioNull() {
                return this.IsNull(this.tableSimulationSignals.RatioColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRatioNull() {
                this[this.tableSimulationSignals.RatioColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsNumStepsNull() {
                return this.IsNull(this.tableSimulationSignals.NumStepsColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetNumStepsNull() {
                this[this.tableSimulationSignals.NumStepsColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataItemsRow[] GetDataItemsRows() {
                if ((this.Table.ChildRelations["SimulationSignalsDataItems1"] == null)) {
                    return new DataItemsRow[0];
                }
                else {
                    return ((DataItemsRow[])(base.GetChildRows(this.Table.ChildRelations["SimulationSignalsDataItems1"])));
                }
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class SimulationSignalsRootRow : global::System.Data.DataRow {
            
            private SimulationSignalsRootDataTable tableSimulationSignalsRoot;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal SimulationSignalsRootRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableSimulationSignalsRoot = ((SimulationSignalsRootDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ID {
                get {
                    return ((int)(this[this.tableSimulationSignalsRoot.IDColumn]));
                }
                set {
                    this[this.tableSimulationSignalsRoot.IDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ParentID {
                get {
                    try {
                        return ((int)(this[this.tableSimulationSignalsRoot.ParentIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ParentID\' in table \'SimulationSignalsRoot\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSimulationSignalsRoot.ParentIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Name {
                get {
                    try {
                        return ((string)(this[this.tableSimulationSignalsRoot.NameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Name\' in table \'SimulationSignalsRoot\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSimulationSignalsRoot.NameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Sequence {
                get {
                    try {
                        return ((int)(this[this.tableSimulationSignalsRoot.SequenceColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Sequence\' in table \'SimulationSignalsRoot\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSimulationSignalsRoot.SequenceColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsParentIDNull() {
                return this.IsNull(this.tableSimulationSignalsRoot.ParentIDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetParentIDNull() {
                this[this.tableSimulationSignalsRoot.ParentIDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsNameNull() {
                return this.IsNull(this.tableSimulationSignalsRoot.NameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetNameNull() {
                this[this.tableSimulationSignalsRoot.NameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSequenceNull() {
                return this.IsNull(this.tableSimulationSignalsRoot.SequenceColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSequenceNull() {
                this[this.tableSimulationSignalsRoot.SequenceColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SimulationSignalsRow[] GetSimulationSignalsRows() {
                if ((this.Table.ChildRelations["SimulationSignalsRootSimulationSignals"] == null)) {
                    return new SimulationSignalsRow[0];
                }
                else {
                    return ((SimulationSignalsRow[])(base.GetChildRows(this.Table.ChildRelations["SimulationSignalsRootSimulationSignals"])));
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class TableIDsRow : global::System.Data.DataRow {
            
            private TableIDsDataTable tableTableIDs;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal TableIDsRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableTableIDs = ((TableIDsDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ID {
                get {
                    return ((int)(this[this.tableTableIDs.IDColumn]));
                }
                set {
                    this[this.tableTableIDs.IDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string TableName {
                get {
                    try {
                        return ((string)(this[this.tableTableIDs.TableNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TableName\' in table \'TableIDs\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTableIDs.TableNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTableNameNull() {
                return this.IsNull(this.tableTableIDs.TableNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTableNameNull() {
                this[this.tableTableIDs.TableNameColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class Template1DataItemsRow : global::System.Data.DataRow {
            
            private Template1DataItemsDataTable tableTemplate1DataItems;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal Template1DataItemsRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableTemplate1DataItems = ((Template1DataItemsDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ID {
                get {
                    return ((int)(this[this.tableTemplate1DataItems.IDColumn]));
                }
                set {
                    this[this.tableTemplate1DataItems.IDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ParentID {
                get {
                    try {
                        return ((int)(this[this.tableTemplate1DataItems.ParentIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ParentID\' in table \'Template1DataItems\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTemplate1DataItems.ParentIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Name {
                get {
                    try {
                        return ((string)(this[this.tableTemplate1DataItems.NameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Name\' in table \'Template1DataItems\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTemplate1DataItems.NameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Sequence {
                get {
                    try {
                        return ((int)(this[this.tableTemplate1DataItems.SequenceColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Sequence\' in table \'Template1DataItems\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTemplate1DataItems.SequenceColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Monitor {
                get {
                    try {
                        return ((bool)(this[this.tableTemplate1DataItems.MonitorColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Monitor\' in table \'Template1DataItems\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTemplate1DataItems.MonitorColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Simulate {
                get {
                    try {
                        return ((bool)(this[this.tableTemplate1DataItems.SimulateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Simulate\' in table \'Template1DataItems\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTemplate1DataItems.SimulateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int SimulationSignal {
                get {
                    try {
                        return ((int)(this[this.tableTemplate1DataItems.SimulationSignalColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SimulationSignal\' in table \'Template1DataItems\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTemplate1DataItems.SimulationSignalColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Vector {
                get {
                    try {
                        return ((bool)(this[this.tableTemplate1DataItems.VectorColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Vector\' in table \'Template1DataItems\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTemplate1DataItems.VectorColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int VectorLowerBound {
                get {
                    try {
                        return ((int)(this[this.tableTemplate1DataItems.VectorLowerBoundColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'VectorLowerBound\' in table \'Template1DataItems\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTemplate1DataItems.VectorLowerBoundColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int VectorNumElements {
                get {
                    try {
                        return ((int)(this[this.tableTemplate1DataItems.VectorNumElementsColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'VectorNumElements\' in table \'Template1DataItems\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTemplate1DataItems.VectorNumElementsColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Manual {
                get {
                    try {
                        return ((bool)(this[this.tableTemplate1DataItems.ManualColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Manual\' in table \'Template1DataItems\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTemplate1DataItems.ManualColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ManualValue {
                get {
                    try {
                        return ((string)(this[this.tableTemplate1DataItems.ManualValueColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ManualValue\' in table \'Template1DataItems\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTemplate1DataItems.ManualValueColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool UseConversion {
                get {
                    try {
                        return ((bool)(this[this.tableTemplate1DataItems.UseConversionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'UseConversion\' in table \'Template1DataItems\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTemplate1DataItems.UseConversionColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Conversion {
                get {
                    try {
                        return ((int)(this[this.tableTemplate1DataItems.ConversionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Conversion\' in table \'Template1DataItems\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTemplate1DataItems.ConversionColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string EUUnits {
                get {
                    try {
                        return ((string)(this[this.tableTemplate1DataItems.EUUnitsColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'EUUnits\' in table \'Template1DataItems\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTemplate1DataItems.EUUnitsColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Description {
                get {
                    try {
                        return ((string)(this[this.tableTemplate1DataItems.DescriptionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Description\' in table \'Template1DataItems\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTemplate1DataItems.DescriptionColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CloseLabel {
                get {
                    try {
                        return ((string)(this[this.tableTemplate1DataItems.CloseLabelColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CloseLabel\' in table \'Template1DataItems\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTemplate1DataItems.CloseLabelColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string OpenLabel {
                get {
                    try {
                        return ((string)(this[this.tableTemplate1DataItems.OpenLabelColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'OpenLabel\' in table \'Template1DataItems\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTemplate1DataItems.OpenLabelColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DefDisplay {
                get {
                    try {
                        return ((string)(this[this.tableTemplate1DataItems.DefDisplayColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DefDisplay\' in table \'Template1DataItems\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTemplate1DataItems.DefDisplayColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int FgColor {
                get {
                    try {
                        return ((int)(this[this.tableTemplate1DataItems.FgColorColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'FgColor\' in table \'Template1DataItems\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTemplate1DataItems.FgColorColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int BkColor {
                get {
                    try {
                        return ((int)(this[this.tableTemplate1DataItems.BkColorColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'BkColor\' in table \'Template1DataItems\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTemplate1DataItems.BkColorColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Blink {
                get {
                    try {
                        return ((bool)(this[this.tableTemplate1DataItems.BlinkColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Blink\' in table \'Template1DataItems\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTemplate1DataItems.BlinkColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string BMPFile {
                get {
                    try {
                        return ((string)(this[this.tableTemplate1DataItems.BMPFileColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'BMPFile\' in table \'Template1DataItems\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTemplate1DataItems.BMPFileColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SoundFile {
                get {
                    try {
                        return ((string)(this[this.tableTemplate1DataItems.SoundFileColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SoundFile\' in table \'Template1DataItems\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTemplate1DataItems.SoundFileColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string HTMLFile {
                get {
                    try {
                        return ((string)(this[this.tableTemplate1DataItems.HTMLFileColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'HTMLFile\' in table \'Template1DataItems\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTemplate1DataItems.HTMLFileColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string AVIFile {
                get {
                    try {
                        return ((string)(this[this.tableTemplate1DataItems.AVIFileColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'AVIFile\' in table \'Template1DataItems\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTemplate1DataItems.AVIFileColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int LocationType {
                get {
                    try {
                        return ((int)(this[this.tableTemplate1DataItems.LocationTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LocationType\' in table \'Template1DataItems\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTemplate1DataItems.LocationTypeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int StartingAddress {
                get {
                    try {
                        return ((int)(this[this.tableTemplate1DataItems.StartingAddressColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'StartingAddress\' in table \'Template1DataItems\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTemplate1DataItems.StartingAddressColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool BitField {
                get {
                    try {
                        return ((bool)(this[this.tableTemplate1DataItems.BitFieldColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'BitField\' in table \'Template1DataItems\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTemplate1DataItems.BitFieldColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int BitNumber {
                get {
                    try {
                        return ((int)(this[this.tableTemplate1DataItems.BitNumberColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'BitNumber\' in table \'Template1DataItems\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTemplate1DataItems.BitNumberColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int BitCount {
                get {
                    try {
                        return ((int)(this[this.tableTemplate1DataItems.BitCountColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'BitCount\' in table \'Template1DataItems\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTemplate1DataItems.BitCountColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ModbusType {
                get {
                    try {
                        return ((int)(this[this.tableTemplate1DataItems.ModbusTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ModbusType\' in table \'Template1DataItems\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTemplate1DataItems.ModbusTypeColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int DataLength {
                get {
                    try {
                        return ((int)(this[this.tableTemplate1DataItems.DataLengthColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DataLength\' in table \'Template1DataItems\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTemplate1DataItems.DataLengthColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool GenerateAlarms {
                get {
                    try {
                        return ((bool)(this[this.tableTemplate1DataItems.GenerateAlarmsColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'GenerateAlarms\' in table \'Template1DataItems\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTemplate1DataItems.GenerateAlarmsColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string MessagePrefix {
                get {
                    try {
                        return ((string)(this[this.tableTemplate1DataItems.MessagePrefixColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'MessagePrefix\' in table \'Template1DataItems\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTemplate1DataItems.MessagePrefixColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int DigitalAlarmDefinition {
                get {
                    try {
                        return ((int)(this[this.tableTemplate1DataItems.DigitalAlarmDefinitionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DigitalAlarmDefinition\' in table \'Template1DataItems\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTemplate1DataItems.DigitalAlarmDefinitionColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int LimitAlarmDefinition {
                get {
                    try {
                        return ((int)(this[this.tableTemplate1DataItems.LimitAlarmDefinitionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LimitAlarmDefinition\' in table \'Template1DataItems\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTemplate1DataItems.LimitAlarmDefinitionColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public Template1FoldersRow Template1FoldersRow {
                get {
                    return ((Template1FoldersRow)(this.GetParentRow(this.Table.ParentRelations["Template1FoldersTemplate1DataItems"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["Template1FoldersTemplate1DataItems"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsParentIDNull() {
                return this.IsNull(this.tableTemplate1DataItems.ParentIDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetParentIDNull() {
                this[this.tableTemplate1DataItems.ParentIDColumn] = global::System.Convert.DBNull;
            }
        }
    }
}

#pragma warning restore 1591
