namespace Advantech.CompOPC {
    using System;
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class DataSetOPC : global::System.Data.DataSet {
#region Nested Types
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class DataItemsRootRow : global::System.Data.DataRow {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMonitorNull() {
                this[this.tableDataItemsRoot.MonitorColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSimulateNull() {
                return this.IsNull(this.tableDataItemsRoot.SimulateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSimulateNull() {
                this[this.tableDataItemsRoot.SimulateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSimulationSignalNull() {
                return this.IsNull(this.tableDataItemsRoot.SimulationSignalColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSimulationSignalNull() {
                this[this.tableDataItemsRoot.SimulationSignalColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsVectorNull() {
                return this.IsNull(this.tableDataItemsRoot.VectorColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetVectorNull() {
                this[this.tableDataItemsRoot.VectorColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsVectorLowerBoundNull() {
                return this.IsNull(this.tableDataItemsRoot.VectorLowerBoundColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetVectorLowerBoundNull() {
                this[this.tableDataItemsRoot.VectorLowerBoundColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsVectorNumElementsNull() {
                return this.IsNull(this.tableDataItemsRoot.VectorNumElementsColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetVectorNumElementsNull() {
                this[this.tableDataItemsRoot.VectorNumElementsColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsManualNull() {
                return this.IsNull(this.tableDataItemsRoot.ManualColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetManualNull() {
                this[this.tableDataItemsRoot.ManualColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsManualValueNull() {
                return this.IsNull(this.tableDataItemsRoot.ManualValueColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetManualValueNull() {
                this[this.tableDataItemsRoot.ManualValueColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUseConversionNull() {
                return this.IsNull(this.tableDataItemsRoot.UseConversionColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUseConversionNull() {
                this[this.tableDataItemsRoot.UseConversionColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsConversionNull() {
                return this.IsNull(this.tableDataItemsRoot.ConversionColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetConversionNull() {
                this[this.tableDataItemsRoot.ConversionColumn] = global::System.Convert.DBNull;
            }
            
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
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefDisplayNull() {
                return this.IsNull(this.tableDataItemsRoot.DefDisplayColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefDisplayNull() {
                this[this.tableDataItemsRoot.DefDisplayColumn] = global::System.Convert.DBNull;
            }
            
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
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDigitalAlarmDefinitionNull() {
                return this.IsNull(this.tableDataItemsRoot.DigitalAlarmDefinitionColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDigitalAlarmDefinitionNull() {
                this[this.tableDataItemsRoot.DigitalAlarmDefinitionColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLimitAlarmDefinitionNull() {
                return this.IsNull(this.tableDataItemsRoot.LimitAlarmDefinitionColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLimitAlarmDefinitionNull() {
                this[this.tableDataItemsRoot.LimitAlarmDefinitionColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class DBVersionsRow : global::System.Data.DataRow {
            
            private DBVersionsDataTable tableDBVersions;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DBVersionsRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableDBVersions = ((DBVersionsDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DatabaseID {
                get {
                    return ((string)(this[this.tableDBVersions.DatabaseIDColumn]));
                }
                set {
                    this[this.tableDBVersions.DatabaseIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte MajorVerNumber {
                get {
                    return ((byte)(this[this.tableDBVersions.MajorVerNumberColumn]));
                }
                set {
                    this[this.tableDBVersions.MajorVerNumberColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte MinorVerNumber {
                get {
                    return ((byte)(this[this.tableDBVersions.MinorVerNumberColumn]));
                }
                set {
                    this[this.tableDBVersions.MinorVerNumberColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Description {
                get {
                    try {
                        return ((string)(this[this.tableDBVersions.DescriptionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Description\' in table \'DBVersions\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDBVersions.DescriptionColumn] = value;
                }
            }
            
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
                        throw new global::System.Data.StrongTypingException("The value for column \'ReadCoilStatus_MaxCoils\' in table \'DeviceParameters\' is DBNul" +
                                "l.", e);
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
                        throw new global::System.Data.StrongTypingException("The value for column \'ReadInputStatus_MaxInputs\' in table \'DeviceParameters\' is DB" +
                                "Null.", e);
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
                        throw new global::System.Data.StrongTypingException("The value for column \'ReadHoldingRegisters_MaxRegisters\' in table \'DeviceParamet" +
                                "ers\' is DBNull.", e);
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
                        throw new global::System.Data.StrongTypingException("The value for column \'ReadInputRegisters_MaxRegisters\' in table \'DeviceParamete" +
                                "rs\' is DBNull.", e);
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
                        throw new global::System.Data.StrongTypingException("The value for column \'Program484_Supported\' in table \'DeviceParameters\' is DBNu" +
                                "ll.", e);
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
                        throw new global::System.Data.StrongTypingException("The value for column \'Poll484_Supported\' in table \'DeviceParameters\' is DBNull." +
                                "", e);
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
                        throw new global::System.Data.StrongTypingException("The value for column \'ProgramGeneral_Supported\' in table \'DeviceParameters\' is" +
                                " DBNull.", e);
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
                        throw new global::System.Data.StrongTypingException("The value for column \'PollGeneral_Supported\' in table \'DeviceParameters\' is DB" +
                                "Null.", e);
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
                        throw new global::System.Data.StrongTypingException("The value for column \'ForceMultipleCoils_MaxCoils\' in table \'DeviceParameters" +
                                "\' is DBNull.", e);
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
                        throw new global::System.Data.StrongTypingException("The value for column \'LoadMultipleRegisters_MaxRegisters\' in table \'DevicePar" +
                                "ameters\' is DBNull.", e);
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
                        throw new global::System.Data.StrongTypingException("The value for column \'Program_BufferSize\' in table \'DeviceParameters\' is DBN" +
                                "ull.", e);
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
                        throw new global::System.Data.StrongTypingException("The value for column \'ExtendedMemorySize\' in table \'DeviceParameters\' is DBN" +
                                "ull.", e);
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
                        throw new global::System.Data.StrongTypingException("The value for column \'DiagnosticCode00\' in table \'DeviceParameters\' is DBNul" +
                                "l.", e);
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
                        throw new global::System.Data.StrongTypingException("The value for column \'DiagnosticCode01\' in table \'DeviceParameters\' is DBNul" +
                                "l.", e);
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
                        throw new global::System.Data.StrongTypingException("The value for column \'DiagnosticCode02\' in table \'DeviceParameters\' is DBNul" +
                                "l.", e);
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
                        throw new global::System.Data.StrongTypingException("The value for column \'DiagnosticCode03\' in table \'DeviceParameters\' is DBNul" +
                                "l.", e);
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
                        throw new global::System.Data.StrongTypingException("The value for column \'DiagnosticCode04\' in table \'DeviceParameters\' is DBNul" +
                                "l.", e);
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
                        throw new global::System.Data.StrongTypingException("The value for column \'DiagnosticCode05\' in table \'DeviceParameters\' is DBNul" +
                                "l.", e);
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
                        throw new global::System.Data.StrongTypingException("The value for column \'DiagnosticCode06\' in table \'DeviceParameters\' is DBNul" +
                                "l.", e);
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
                        throw new global::System.Data.StrongTypingException("The value for column \'DiagnosticCode07\' in table \'DeviceParameters\' is DBNul" +
                                "l.", e);
                    }
                }
                set {
                    this[this.tableDeviceParameters.DiagnosticCode07Column] = value;
                }
            }
        }
#endregion
    }
}
#pragma warning restore 1591
