#pragma warning disable 1591

namespace Advantech.CompOPC {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class DataSetOPC : global::System.Data.DataSet {

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class Template1FoldersRow : global::System.Data.DataRow {
            
            private Template1FoldersDataTable tableTemplate1Folders;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal Template1FoldersRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableTemplate1Folders = ((Template1FoldersDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ID {
                get {
                    return ((int)(this[this.tableTemplate1Folders.IDColumn]));
                }
                set {
                    this[this.tableTemplate1Folders.IDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ParentID {
                get {
                    try {
                        return ((int)(this[this.tableTemplate1Folders.ParentIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ParentID\' in table \'Template1Folders\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTemplate1Folders.ParentIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int RecursiveParentID {
                get {
                    try {
                        return ((int)(this[this.tableTemplate1Folders.RecursiveParentIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'RecursiveParentID\' in table \'Template1Folders\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTemplate1Folders.RecursiveParentIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Name {
                get {
                    try {
                        return ((string)(this[this.tableTemplate1Folders.NameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Name\' in table \'Template1Folders\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTemplate1Folders.NameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Sequence {
                get {
                    try {
                        return ((int)(this[this.tableTemplate1Folders.SequenceColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Sequence\' in table \'Template1Folders\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTemplate1Folders.SequenceColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Simulate {
                get {
                    try {
                        return ((bool)(this[this.tableTemplate1Folders.SimulateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Simulate\' in table \'Template1Folders\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTemplate1Folders.SimulateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public Template1FoldersRootRow Template1FoldersRootRow {
                get {
                    return ((Template1FoldersRootRow)(this.GetParentRow(this.Table.ParentRelations["Template1FoldersRootTemplate1Folders"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["Template1FoldersRootTemplate1Folders"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public Template1FoldersRow Template1FoldersRowParent {
                get {
                    return ((Template1FoldersRow)(this.GetParentRow(this.Table.ParentRelations["Template1FoldersTemplate1Folders"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["Template1FoldersTemplate1Folders"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsParentIDNull() {
                return this.IsNull(this.tableTemplate1Folders.ParentIDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetParentIDNull() {
                this[this.tableTemplate1Folders.ParentIDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRecursiveParentIDNull() {
                return this.IsNull(this.tableTemplate1Folders.RecursiveParentIDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRecursiveParentIDNull() {
                this[this.tableTemplate1Folders.RecursiveParentIDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsNameNull() {
                return this.IsNull(this.tableTemplate1Folders.NameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetNameNull() {
                this[this.tableTemplate1Folders.NameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSequenceNull() {
                return this.IsNull(this.tableTemplate1Folders.SequenceColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSequenceNull() {
                this[this.tableTemplate1Folders.SequenceColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSimulateNull() {
                return this.IsNull(this.tableTemplate1Folders.SimulateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSimulateNull() {
                this[this.tableTemplate1Folders.SimulateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public Template1DataItemsRow[] GetTemplate1DataItemsRows() {
                if ((this.Table.ChildRelations["Template1FoldersTemplate1DataItems"] == null)) {
                    return new Template1DataItemsRow[0];
                }
                else {
                    return ((Template1DataItemsRow[])(base.GetChildRows(this.Table.ChildRelations["Template1FoldersTemplate1DataItems"])));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public Template1FoldersRow[] GetTemplate1FoldersRows() {
                if ((this.Table.ChildRelations["Template1FoldersTemplate1Folders"] == null)) {
                    return new Template1FoldersRow[0];
                }
                else {
                    return ((Template1FoldersRow[])(base.GetChildRows(this.Table.ChildRelations["Template1FoldersTemplate1Folders"])));
                }
            }
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class Template1FoldersRootRow : global::System.Data.DataRow {
            
            private Template1FoldersRootDataTable tableTemplate1FoldersRoot;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal Template1FoldersRootRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableTemplate1FoldersRoot = ((Template1FoldersRootDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ID {
                get {
                    return ((int)(this[this.tableTemplate1FoldersRoot.IDColumn]));
                }
                set {
                    this[this.tableTemplate1FoldersRoot.IDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ParentID {
                get {
                    try {
                        return ((int)(this[this.tableTemplate1FoldersRoot.ParentIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ParentID\' in table \'Template1FoldersRoot\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTemplate1FoldersRoot.ParentIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Name {
                get {
                    try {
                        return ((string)(this[this.tableTemplate1FoldersRoot.NameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Name\' in table \'Template1FoldersRoot\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTemplate1FoldersRoot.NameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Sequence {
                get {
                    try {
                        return ((int)(this[this.tableTemplate1FoldersRoot.SequenceColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Sequence\' in table \'Template1FoldersRoot\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTemplate1FoldersRoot.SequenceColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Description {
                get {
                    try {
                        return ((string)(this[this.tableTemplate1FoldersRoot.DescriptionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Description\' in table \'Template1FoldersRoot\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTemplate1FoldersRoot.DescriptionColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public TemplatesRootRow TemplatesRootRow {
                get {
                    return ((TemplatesRootRow)(this.GetParentRow(this.Table.ParentRelations["TemplatesRootTemplate1FoldersRoot"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["TemplatesRootTemplate1FoldersRoot"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsParentIDNull() {
                return this.IsNull(this.tableTemplate1FoldersRoot.ParentIDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetParentIDNull() {
                this[this.tableTemplate1FoldersRoot.ParentIDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsNameNull() {
                return this.IsNull(this.tableTemplate1FoldersRoot.NameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetNameNull() {
                this[this.tableTemplate1FoldersRoot.NameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSequenceNull() {
                return this.IsNull(this.tableTemplate1FoldersRoot.SequenceColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSequenceNull() {
                this[this.tableTemplate1FoldersRoot.SequenceColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDescriptionNull() {
                return this.IsNull(this.tableTemplate1FoldersRoot.DescriptionColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDescriptionNull() {
                this[this.tableTemplate1FoldersRoot.DescriptionColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DevicesRow[] GetDevicesRows() {
                if ((this.Table.ChildRelations["Template1FoldersRootDevices"] == null)) {
                    return new DevicesRow[0];
                }
                else {
                    return ((DevicesRow[])(base.GetChildRows(this.Table.ChildRelations["Template1FoldersRootDevices"])));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public FoldersRow[] GetFoldersRows() {
                if ((this.Table.ChildRelations["Template1FoldersRootFolders"] == null)) {
                    return new FoldersRow[0];
                }
                else {
                    return ((FoldersRow[])(base.GetChildRows(this.Table.ChildRelations["Template1FoldersRootFolders"])));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public Template1DataItemsRootRow[] GetTemplate1DataItemsRootRows() {
                if ((this.Table.ChildRelations["Template1FoldersRootTemplate1DataItemsRoot"] == null)) {
                    return new Template1DataItemsRootRow[0];
                }
                else {
                    return ((Template1DataItemsRootRow[])(base.GetChildRows(this.Table.ChildRelations["Template1FoldersRootTemplate1DataItemsRoot"])));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public Template1FoldersRow[] GetTemplate1FoldersRows() {
                if ((this.Table.ChildRelations["Template1FoldersRootTemplate1Folders"] == null)) {
                    return new Template1FoldersRow[0];
                }
                else {
                    return ((Template1FoldersRow[])(base.GetChildRows(this.Table.ChildRelations["Template1FoldersRootTemplate1Folders"])));
                }
            }
        }
        
        public partial class Template1DataItemsRootRow : global::System.Data.DataRow {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBlinkNull() {
                return this.IsNull(this.tableTemplate1DataItemsRoot.BlinkColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBlinkNull() {
                this[this.tableTemplate1DataItemsRoot.BlinkColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBMPFileNull() {
                return this.IsNull(this.tableTemplate1DataItemsRoot.BMPFileColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBMPFileNull() {
                this[this.tableTemplate1DataItemsRoot.BMPFileColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSoundFileNull() {
                return this.IsNull(this.tableTemplate1DataItemsRoot.SoundFileColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSoundFileNull() {
                this[this.tableTemplate1DataItemsRoot.SoundFileColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsHTMLFileNull() {
                return this.IsNull(this.tableTemplate1DataItemsRoot.HTMLFileColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetHTMLFileNull() {
                this[this.tableTemplate1DataItemsRoot.HTMLFileColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAVIFileNull() {
                return this.IsNull(this.tableTemplate1DataItemsRoot.AVIFileColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAVIFileNull() {
                this[this.tableTemplate1DataItemsRoot.AVIFileColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLocationTypeNull() {
                return this.IsNull(this.tableTemplate1DataItemsRoot.LocationTypeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLocationTypeNull() {
                this[this.tableTemplate1DataItemsRoot.LocationTypeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsStartingAddressNull() {
                return this.IsNull(this.tableTemplate1DataItemsRoot.StartingAddressColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetStartingAddressNull() {
                this[this.tableTemplate1DataItemsRoot.StartingAddressColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBitFieldNull() {
                return this.IsNull(this.tableTemplate1DataItemsRoot.BitFieldColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBitFieldNull() {
                this[this.tableTemplate1DataItemsRoot.BitFieldColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBitNumberNull() {
                return this.IsNull(this.tableTemplate1DataItemsRoot.BitNumberColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBitNumberNull() {
                this[this.tableTemplate1DataItemsRoot.BitNumberColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBitCountNull() {
                return this.IsNull(this.tableTemplate1DataItemsRoot.BitCountColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBitCountNull() {
                this[this.tableTemplate1DataItemsRoot.BitCountColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsModbusTypeNull() {
                return this.IsNull(this.tableTemplate1DataItemsRoot.ModbusTypeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetModbusTypeNull() {
                this[this.tableTemplate1DataItemsRoot.ModbusTypeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDataLengthNull() {
                return this.IsNull(this.tableTemplate1DataItemsRoot.DataLengthColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDataLengthNull() {
                this[this.tableTemplate1DataItemsRoot.DataLengthColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsGenerateAlarmsNull() {
                return this.IsNull(this.tableTemplate1DataItemsRoot.GenerateAlarmsColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetGenerateAlarmsNull() {
                this[this.tableTemplate1DataItemsRoot.GenerateAlarmsColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMessagePrefixNull() {
                return this.IsNull(this.tableTemplate1DataItemsRoot.MessagePrefixColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMessagePrefixNull() {
                this[this.tableTemplate1DataItemsRoot.MessagePrefixColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDigitalAlarmDefinitionNull() {
                return this.IsNull(this.tableTemplate1DataItemsRoot.DigitalAlarmDefinitionColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDigitalAlarmDefinitionNull() {
                this[this.tableTemplate1DataItemsRoot.DigitalAlarmDefinitionColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLimitAlarmDefinitionNull() {
                return this.IsNull(this.tableTemplate1DataItemsRoot.LimitAlarmDefinitionColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLimitAlarmDefinitionNull() {
                this[this.tableTemplate1DataItemsRoot.LimitAlarmDefinitionColumn] = global::System.Convert.DBNull;
            }
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class Template2DataItemsRow : global::System.Data.DataRow {
            
            private Template2DataItemsDataTable tableTemplate2DataItems;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal Template2DataItemsRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableTemplate2DataItems = ((Template2DataItemsDataTable)(this.Table));
            }
            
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
        }
    }
}

#pragma warning restore 1591
