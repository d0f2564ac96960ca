namespace Advantech.CompOPC {
    using System;
    
    
    public partial class DataSetOPC : global::System.Data.DataSet {
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class LimitAlarmDefinitionsRow : global::System.Data.DataRow {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLoEnableNull() {
                this[this.tableLimitAlarmDefinitions.LoEnableColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLoValueNull() {
                return this.IsNull(this.tableLimitAlarmDefinitions.LoValueColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLoValueNull() {
                this[this.tableLimitAlarmDefinitions.LoValueColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLoMessageBodyNull() {
                return this.IsNull(this.tableLimitAlarmDefinitions.LoMessageBodyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLoMessageBodyNull() {
                this[this.tableLimitAlarmDefinitions.LoMessageBodyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLoSeverityNull() {
                return this.IsNull(this.tableLimitAlarmDefinitions.LoSeverityColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLoSeverityNull() {
                this[this.tableLimitAlarmDefinitions.LoSeverityColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLoAckRequiredNull() {
                return this.IsNull(this.tableLimitAlarmDefinitions.LoAckRequiredColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLoAckRequiredNull() {
                this[this.tableLimitAlarmDefinitions.LoAckRequiredColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsHiEnableNull() {
                return this.IsNull(this.tableLimitAlarmDefinitions.HiEnableColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetHiEnableNull() {
                this[this.tableLimitAlarmDefinitions.HiEnableColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsHiValueNull() {
                return this.IsNull(this.tableLimitAlarmDefinitions.HiValueColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetHiValueNull() {
                this[this.tableLimitAlarmDefinitions.HiValueColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsHiMessageBodyNull() {
                return this.IsNull(this.tableLimitAlarmDefinitions.HiMessageBodyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetHiMessageBodyNull() {
                this[this.tableLimitAlarmDefinitions.HiMessageBodyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsHiSeverityNull() {
                return this.IsNull(this.tableLimitAlarmDefinitions.HiSeverityColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetHiSeverityNull() {
                this[this.tableLimitAlarmDefinitions.HiSeverityColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsHiAckRequiredNull() {
                return this.IsNull(this.tableLimitAlarmDefinitions.HiAckRequiredColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetHiAckRequiredNull() {
                this[this.tableLimitAlarmDefinitions.HiAckRequiredColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsHiHiEnableNull() {
                return this.IsNull(this.tableLimitAlarmDefinitions.HiHiEnableColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetHiHiEnableNull() {
                this[this.tableLimitAlarmDefinitions.HiHiEnableColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsHiHiValueNull() {
                return this.IsNull(this.tableLimitAlarmDefinitions.HiHiValueColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetHiHiValueNull() {
                this[this.tableLimitAlarmDefinitions.HiHiValueColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsHiHiMessageBodyNull() {
                return this.IsNull(this.tableLimitAlarmDefinitions.HiHiMessageBodyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetHiHiMessageBodyNull() {
                this[this.tableLimitAlarmDefinitions.HiHiMessageBodyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsHiHiSeverityNull() {
                return this.IsNull(this.tableLimitAlarmDefinitions.HiHiSeverityColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetHiHiSeverityNull() {
                this[this.tableLimitAlarmDefinitions.HiHiSeverityColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsHiHiAckRequiredNull() {
                return this.IsNull(this.tableLimitAlarmDefinitions.HiHiAckRequiredColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetHiHiAckRequiredNull() {
                this[this.tableLimitAlarmDefinitions.HiHiAckRequiredColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataItemsRow[] GetDataItemsRows() {
                if ((this.Table.ChildRelations["LimitAlarmDefinitionsDataItems1"] == null)) {
                    return new DataItemsRow[0];
                }
                else {
                    return ((DataItemsRow[])(this.GetChildRows(this.Table.ChildRelations["LimitAlarmDefinitionsDataItems1"])));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataItemsRootRow[] GetDataItemsRootRows() {
                if ((this.Table.ChildRelations["LimitAlarmDefinitionsDataItems2"] == null)) {
                    return new DataItemsRootRow[0];
                }
                else {
                    return ((DataItemsRootRow[])(this.GetChildRows(this.Table.ChildRelations["LimitAlarmDefinitionsDataItems2"])));
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class PortsRow : global::System.Data.DataRow {
            
            private PortsDataTable tablePorts;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal PortsRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tablePorts = ((PortsDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ID {
                get {
                    return ((int)(this[this.tablePorts.IDColumn]));
                }
                set {
                    this[this.tablePorts.IDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ParentID {
                get {
                    try {
                        return ((int)(this[this.tablePorts.ParentIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ParentID\' in table \'Ports\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePorts.ParentIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Name {
                get {
                    try {
                        return ((string)(this[this.tablePorts.NameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Name\' in table \'Ports\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePorts.NameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Sequence {
                get {
                    try {
                        return ((int)(this[this.tablePorts.SequenceColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Sequence\' in table \'Ports\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePorts.SequenceColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Simulate {
                get {
                    try {
                        return ((bool)(this[this.tablePorts.SimulateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Simulate\' in table \'Ports\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePorts.SimulateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int TransmissionMode {
                get {
                    try {
                        return ((int)(this[this.tablePorts.TransmissionModeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TransmissionMode\' in table \'Ports\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePorts.TransmissionModeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string FileName {
                get {
                    try {
                        return ((string)(this[this.tablePorts.FileNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'FileName\' in table \'Ports\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePorts.FileNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int BaudRate {
                get {
                    try {
                        return ((int)(this[this.tablePorts.BaudRateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'BaudRate\' in table \'Ports\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePorts.BaudRateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ByteSize {
                get {
                    try {
                        return ((int)(this[this.tablePorts.ByteSizeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ByteSize\' in table \'Ports\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePorts.ByteSizeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool OutxCtsFlow {
                get {
                    try {
                        return ((bool)(this[this.tablePorts.OutxCtsFlowColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'OutxCtsFlow\' in table \'Ports\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePorts.OutxCtsFlowColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool ParityChecking {
                get {
                    try {
                        return ((bool)(this[this.tablePorts.ParityCheckingColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ParityChecking\' in table \'Ports\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePorts.ParityCheckingColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ParityScheme {
                get {
                    try {
                        return ((int)(this[this.tablePorts.ParitySchemeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ParityScheme\' in table \'Ports\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePorts.ParitySchemeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int RtsControl {
                get {
                    try {
                        return ((int)(this[this.tablePorts.RtsControlColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'RtsControl\' in table \'Ports\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePorts.RtsControlColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int StopBits {
                get {
                    try {
                        return ((int)(this[this.tablePorts.StopBitsColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'StopBits\' in table \'Ports\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePorts.StopBitsColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public AddressSpaceRootRow AddressSpaceRootRow {
                get {
                    return ((AddressSpaceRootRow)(this.GetParentRow(this.Table.ParentRelations["AddressSpaceRootPorts"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["AddressSpaceRootPorts"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsParentIDNull() {
                return this.IsNull(this.tablePorts.ParentIDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetParentIDNull() {
                this[this.tablePorts.ParentIDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsNameNull() {
                return this.IsNull(this.tablePorts.NameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetNameNull() {
                this[this.tablePorts.NameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSequenceNull() {
                return this.IsNull(this.tablePorts.SequenceColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSequenceNull() {
                this[this.tablePorts.SequenceColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSimulateNull() {
                return this.IsNull(this.tablePorts.SimulateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSimulateNull() {
                this[this.tablePorts.SimulateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTransmissionModeNull() {
                return this.IsNull(this.tablePorts.TransmissionModeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTransmissionModeNull() {
                this[this.tablePorts.TransmissionModeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFileNameNull() {
                return this.IsNull(this.tablePorts.FileNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFileNameNull() {
                this[this.tablePorts.FileNameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBaudRateNull() {
                return this.IsNull(this.tablePorts.BaudRateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBaudRateNull() {
                this[this.tablePorts.BaudRateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsByteSizeNull() {
                return this.IsNull(this.tablePorts.ByteSizeColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetByteSizeNull() {
                this[this.tablePorts.ByteSizeColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsOutxCtsFlowNull() {
                return this.IsNull(this.tablePorts.OutxCtsFlowColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetOutxCtsFlowNull() {
                this[this.tablePorts.OutxCtsFlowColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsParityCheckingNull() {
                return this.IsNull(this.tablePorts.ParityCheckingColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetParityCheckingNull() {
                this[this.tablePorts.ParityCheckingColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsParitySchemeNull() {
                return this.IsNull(this.tablePorts.ParitySchemeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetParitySchemeNull() {
                this[this.tablePorts.ParitySchemeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRtsControlNull() {
                return this.IsNull(this.tablePorts.RtsControlColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRtsControlNull() {
                this[this.tablePorts.RtsControlColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsStopBitsNull() {
                return this.IsNull(this.tablePorts.StopBitsColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetStopBitsNull() {
                this[this.tablePorts.StopBitsColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DevicesRow[] GetDevicesRows() {
                if ((this.Table.ChildRelations["PortsDevices"] == null)) {
                    return new DevicesRow[0];
                }
                else {
                    return ((DevicesRow[])(this.GetChildRows(this.Table.ChildRelations["PortsDevices"])));
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class SimulationSignalsRow : global::System.Data.DataRow {
            
            private SimulationSignalsDataTable tableSimulationSignals;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal SimulationSignalsRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableSimulationSignals = ((SimulationSignalsDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ID {
                get {
                    return ((int)(this[this.tableSimulationSignals.IDColumn]));
                }
                set {
                    this[this.tableSimulationSignals.IDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ParentID {
                get {
                    try {
                        return ((int)(this[this.tableSimulationSignals.ParentIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ParentID\' in table \'SimulationSignals\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSimulationSignals.ParentIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Name {
                get {
                    try {
                        return ((string)(this[this.tableSimulationSignals.NameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Name\' in table \'SimulationSignals\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSimulationSignals.NameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Sequence {
                get {
                    try {
                        return ((int)(this[this.tableSimulationSignals.SequenceColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Sequence\' in table \'SimulationSignals\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSimulationSignals.SequenceColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Type {
                get {
                    try {
                        return ((int)(this[this.tableSimulationSignals.TypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Type\' in table \'SimulationSignals\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSimulationSignals.TypeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double Position {
                get {
                    try {
                        return ((double)(this[this.tableSimulationSignals.PositionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Position\' in table \'SimulationSignals\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSimulationSignals.PositionColumn] = value;
                }
            }
            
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
                    return ((DataItemsRow[])(this.GetChildRows(this.Table.ChildRelations["SimulationSignalsDataItems1"])));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataItemsRootRow[] GetDataItemsRootRows() {
                if ((this.Table.ChildRelations["SimulationSignalsDataItems2"] == null)) {
                    return new DataItemsRootRow[0];
                }
                else {
                    return ((DataItemsRootRow[])(this.GetChildRows(this.Table.ChildRelations["SimulationSignalsDataItems2"])));
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class SimulationSignalsRootRow : global::System.Data.DataRow {
            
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
        }
    }
}

#pragma warning restore 1591
