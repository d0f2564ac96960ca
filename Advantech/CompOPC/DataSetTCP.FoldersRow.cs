namespace Advantech.CompOPC {
    using System;


    public partial class DataSetTCP : System.Data.DataSet {
        public partial class DevicesRow : global::System.Data.DataRow {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMaxMergeWordsNull() {
                this[this.tableDevices.MaxMergeWordsColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUseTemplateSimpleNull() {
                return this.IsNull(this.tableDevices.UseTemplateSimpleColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUseTemplateSimpleNull() {
                this[this.tableDevices.UseTemplateSimpleColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTemplateIDSimpleNull() {
                return this.IsNull(this.tableDevices.TemplateIDSimpleColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTemplateIDSimpleNull() {
                this[this.tableDevices.TemplateIDSimpleColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUseTemplateParamNull() {
                return this.IsNull(this.tableDevices.UseTemplateParamColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUseTemplateParamNull() {
                this[this.tableDevices.UseTemplateParamColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTemplateIDParamNull() {
                return this.IsNull(this.tableDevices.TemplateIDParamColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTemplateIDParamNull() {
                this[this.tableDevices.TemplateIDParamColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsStartingAddressBaseNull() {
                return this.IsNull(this.tableDevices.StartingAddressBaseColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetStartingAddressBaseNull() {
                this[this.tableDevices.StartingAddressBaseColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataItemsRootRow[] GetDataItemsRootRows() {
                if ((this.Table.ChildRelations["DevicesDataItemsRoot"] == null)) {
                    return new DataItemsRootRow[0];
                }
                else {
                    return ((DataItemsRootRow[])(base.GetChildRows(this.Table.ChildRelations["DevicesDataItemsRoot"])));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public FoldersRow[] GetFoldersRows() {
                if ((this.Table.ChildRelations["DevicesFolders"] == null)) {
                    return new FoldersRow[0];
                }
                else {
                    return ((FoldersRow[])(base.GetChildRows(this.Table.ChildRelations["DevicesFolders"])));
                }
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class DigitalAlarmDefinitionsRow : global::System.Data.DataRow {
            private DigitalAlarmDefinitionsDataTable tableDigitalAlarmDefinitions;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DigitalAlarmDefinitionsRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableDigitalAlarmDefinitions = ((DigitalAlarmDefinitionsDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ID {
                get {
                    return ((int)(this[this.tableDigitalAlarmDefinitions.IDColumn]));
                }
                set {
                    this[this.tableDigitalAlarmDefinitions.IDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ParentID {
                get {
                    try {
                        return ((int)(this[this.tableDigitalAlarmDefinitions.ParentIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ParentID\' in table \'DigitalAlarmDefinitions\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDigitalAlarmDefinitions.ParentIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Name {
                get {
                    try {
                        return ((string)(this[this.tableDigitalAlarmDefinitions.NameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Name\' in table \'DigitalAlarmDefinitions\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDigitalAlarmDefinitions.NameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Sequence {
                get {
                    try {
                        return ((int)(this[this.tableDigitalAlarmDefinitions.SequenceColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Sequence\' in table \'DigitalAlarmDefinitions\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDigitalAlarmDefinitions.SequenceColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double UpdateRate {
                get {
                    try {
                        return ((double)(this[this.tableDigitalAlarmDefinitions.UpdateRateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'UpdateRate\' in table \'DigitalAlarmDefinitions\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDigitalAlarmDefinitions.UpdateRateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool ReturnToNormalEnable {
                get {
                    try {
                        return ((bool)(this[this.tableDigitalAlarmDefinitions.ReturnToNormalEnableColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ReturnToNormalEnable\' in table \'DigitalAlarmDefinitions\' is DBNull." +
                                "", e);
                    }
                }
                set {
                    this[this.tableDigitalAlarmDefinitions.ReturnToNormalEnableColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ReturnToNormalMessageBody {
                get {
                    try {
                        return ((string)(this[this.tableDigitalAlarmDefinitions.ReturnToNormalMessageBodyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ReturnToNormalMessageBody\' in table \'DigitalAlarmDefinition" +
                                "s\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDigitalAlarmDefinitions.ReturnToNormalMessageBodyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Enable {
                get {
                    try {
                        return ((bool)(this[this.tableDigitalAlarmDefinitions.EnableColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Enable\' in table \'DigitalAlarmDefinitions\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDigitalAlarmDefinitions.EnableColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool AlarmValue {
                get {
                    try {
                        return ((bool)(this[this.tableDigitalAlarmDefinitions.AlarmValueColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'AlarmValue\' in table \'DigitalAlarmDefinitions\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDigitalAlarmDefinitions.AlarmValueColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string MessageBody {
                get {
                    try {
                        return ((string)(this[this.tableDigitalAlarmDefinitions.MessageBodyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'MessageBody\' in table \'DigitalAlarmDefinitions\' is DBNull" +
                                ".", e);
                    }
                }
                set {
                    this[this.tableDigitalAlarmDefinitions.MessageBodyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Severity {
                get {
                    try {
                        return ((int)(this[this.tableDigitalAlarmDefinitions.SeverityColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Severity\' in table \'DigitalAlarmDefinitions\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDigitalAlarmDefinitions.SeverityColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool AckRequired {
                get {
                    try {
                        return ((bool)(this[this.tableDigitalAlarmDefinitions.AckRequiredColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'AckRequired\' in table \'DigitalAlarmDefinitions\' is DBNull." +
                                "", e);
                    }
                }
                set {
                    this[this.tableDigitalAlarmDefinitions.AckRequiredColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public AlarmDefinitionsRootRow AlarmDefinitionsRootRow {
                get {
                    return ((AlarmDefinitionsRootRow)(this.GetParentRow(this.Table.ParentRelations["AlarmDefinitionsRootDigitalAlarmDefinitions"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["AlarmDefinitionsRootDigitalAlarmDefinitions"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsParentIDNull() {
                return this.IsNull(this.tableDigitalAlarmDefinitions.ParentIDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetParentIDNull() {
                this[this.tableDigitalAlarmDefinitions.ParentIDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsNameNull() {
                return this.IsNull(this.tableDigitalAlarmDefinitions.NameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetNameNull() {
                this[this.tableDigitalAlarmDefinitions.NameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSequenceNull() {
                return this.IsNull(this.tableDigitalAlarmDefinitions.SequenceColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSequenceNull() {
                this[this.tableDigitalAlarmDefinitions.SequenceColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUpdateRateNull() {
                return this.IsNull(this.tableDigitalAlarmDefinitions.UpdateRateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUpdateRateNull() {
                this[this.tableDigitalAlarmDefinitions.UpdateRateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsReturnToNormalEnableNull() {
                return this.IsNull(this.tableDigitalAlarmDefinitions.ReturnToNormalEnableColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetReturnToNormalEnableNull() {
                this[this.tableDigitalAlarmDefinitions.ReturnToNormalEnableColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsReturnToNormalMessageBodyNull() {
                return this.IsNull(this.tableDigitalAlarmDefinitions.ReturnToNormalMessageBodyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetReturnToNormalMessageBodyNull() {
                this[this.tableDigitalAlarmDefinitions.ReturnToNormalMessageBodyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEnableNull() {
                return this.IsNull(this.tableDigitalAlarmDefinitions.EnableColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetEnableNull() {
                this[this.tableDigitalAlarmDefinitions.EnableColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAlarmValueNull() {
                return this.IsNull(this.tableDigitalAlarmDefinitions.AlarmValueColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAlarmValueNull() {
                this[this.tableDigitalAlarmDefinitions.AlarmValueColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMessageBodyNull() {
                return this.IsNull(this.tableDigitalAlarmDefinitions.MessageBodyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMessageBodyNull() {
                this[this.tableDigitalAlarmDefinitions.MessageBodyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSeverityNull() {
                return this.IsNull(this.tableDigitalAlarmDefinitions.SeverityColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSeverityNull() {
                this[this.tableDigitalAlarmDefinitions.SeverityColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAckRequiredNull() {
                return this.IsNull(this.tableDigitalAlarmDefinitions.AckRequiredColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAckRequiredNull() {
                this[this.tableDigitalAlarmDefinitions.AckRequiredColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataItemsRow[] GetDataItemsRows() {
                if ((this.Table.ChildRelations["DigitalAlarmDefinitionsDataItems1"] == null)) {
                    return new DataItemsRow[0];
                }
                else {
                    return ((DataItemsRow[])(base.GetChildRows(this.Table.ChildRelations["DigitalAlarmDefinitionsDataItems1"])));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataItemsRootRow[] GetDataItemsRootRows() {
                if ((this.Table.ChildRelations["DigitalAlarmDefinitionsDataItemsRoot"] == null)) {
                    return new DataItemsRootRow[0];
                }
                else {
                    return ((DataItemsRootRow[])(base.GetChildRows(this.Table.ChildRelations["DigitalAlarmDefinitionsDataItemsRoot"])));
                }
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class FoldersRow : global::System.Data.DataRow {
            private FoldersDataTable tableFolders;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal FoldersRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableFolders = ((FoldersDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ID {
                get {
                    return ((int)(this[this.tableFolders.IDColumn]));
                }
                set {
                    this[this.tableFolders.IDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ParentID {
                get {
                    try {
                        return ((int)(this[this.tableFolders.ParentIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ParentID\' in table \'Folders\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFolders.ParentIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int RecursiveParentID {
                get {
                    try {
                        return ((int)(this[this.tableFolders.RecursiveParentIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'RecursiveParentID\' in table \'Folders\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFolders.RecursiveParentIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Name {
                get {
                    try {
                        return ((string)(this[this.tableFolders.NameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Name\' in table \'Folders\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFolders.NameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Sequence {
                get {
                    try {
                        return ((int)(this[this.tableFolders.SequenceColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Sequence\' in table \'Folders\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFolders.SequenceColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Simulate {
                get {
                    try {
                        return ((bool)(this[this.tableFolders.SimulateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Simulate\' in table \'Folders\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFolders.SimulateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int LoopType {
                get {
                    try {
                        return ((int)(this[this.tableFolders.LoopTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LoopType\' in table \'Folders\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFolders.LoopTypeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int LoopNumber {
                get {
                    try {
                        return ((int)(this[this.tableFolders.LoopNumberColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LoopNumber\' in table \'Folders\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFolders.LoopNumberColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool UseTemplateSimple {
                get {
                    try {
                        return ((bool)(this[this.tableFolders.UseTemplateSimpleColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'UseTemplateSimple\' in table \'Folders\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFolders.UseTemplateSimpleColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int TemplateIDSimple {
                get {
                    try {
                        return ((int)(this[this.tableFolders.TemplateIDSimpleColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TemplateIDSimple\' in table \'Folders\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFolders.TemplateIDSimpleColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool UseTemplateParam {
                get {
                    try {
                        return ((bool)(this[this.tableFolders.UseTemplateParamColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'UseTemplateParam\' in table \'Folders\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFolders.UseTemplateParamColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int TemplateIDParam {
                get {
                    try {
                        return ((int)(this[this.tableFolders.TemplateIDParamColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TemplateIDParam\' in table \'Folders\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFolders.TemplateIDParamColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int StartingAddressBase {
                get {
                    try {
                        return ((int)(this[this.tableFolders.StartingAddressBaseColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'StartingAddressBase\' in table \'Folders\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFolders.StartingAddressBaseColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DevicesRow DevicesRow {
                get {
                    return ((DevicesRow)(this.GetParentRow(this.Table.ParentRelations["DevicesFolders"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["DevicesFolders"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public FoldersRow FoldersRowParent {
                get {
                    return ((FoldersRow)(this.GetParentRow(this.Table.ParentRelations["FoldersFolders"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FoldersFolders"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public Template1FoldersRootRow Template1FoldersRootRow {
                get {
                    return ((Template1FoldersRootRow)(this.GetParentRow(this.Table.ParentRelations["Template1FoldersRootFolders"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["Template1FoldersRootFolders"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public Template2FoldersRootRow Template2FoldersRootRow {
                get {
                    return ((Template2FoldersRootRow)(this.GetParentRow(this.Table.ParentRelations["Template2FoldersRootFolders"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["Template2FoldersRootFolders"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsParentIDNull() {
                return this.IsNull(this.tableFolders.ParentIDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetParentIDNull() {
                this[this.tableFolders.ParentIDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRecursiveParentIDNull() {
                return this.IsNull(this.tableFolders.RecursiveParentIDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRecursiveParentIDNull() {
                this[this.tableFolders.RecursiveParentIDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsNameNull() {
                return this.IsNull(this.tableFolders.NameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetNameNull() {
                this[this.tableFolders.NameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSequenceNull() {
                return this.IsNull(this.tableFolders.SequenceColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSequenceNull() {
                this[this.tableFolders.SequenceColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSimulateNull() {
                return this.IsNull(this.tableFolders.SimulateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSimulateNull() {
                this[this.tableFolders.SimulateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLoopTypeNull() {
                return this.IsNull(this.tableFolders.LoopTypeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLoopTypeNull() {
                this[this.tableFolders.LoopTypeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLoopNumberNull() {
                return this.IsNull(this.tableFolders.LoopNumberColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLoopNumberNull() {
                this[this.tableFolders.LoopNumberColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUseTemplateSimpleNull() {
                return this.IsNull(this.tableFolders.UseTemplateSimpleColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUseTemplateSimpleNull() {
                this[this.tableFolders.UseTemplateSimpleColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTemplateIDSimpleNull() {
                return this.IsNull(this.tableFolders.TemplateIDSimpleColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTemplateIDSimpleNull() {
                this[this.tableFolders.TemplateIDSimpleColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUseTemplateParamNull() {
                return this.IsNull(this.tableFolders.UseTemplateParamColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUseTemplateParamNull() {
                this[this.tableFolders.UseTemplateParamColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTemplateIDParamNull() {
                return this.IsNull(this.tableFolders.TemplateIDParamColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTemplateIDParamNull() {
                this[this.tableFolders.TemplateIDParamColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsStartingAddressBaseNull() {
                return this.IsNull(this.tableFolders.StartingAddressBaseColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetStartingAddressBaseNull() {
                this[this.tableFolders.StartingAddressBaseColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataItemsRow[] GetDataItemsRows() {
                if ((this.Table.ChildRelations["FoldersDataItems"] == null)) {
                    return new DataItemsRow[0];
                }
                else {
                    return ((DataItemsRow[])(base.GetChildRows(this.Table.ChildRelations["FoldersDataItems"])));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public FoldersRow[] GetFoldersRows() {
                if ((this.Table.ChildRelations["FoldersFolders"] == null)) {
                    return new FoldersRow[0];
                }
                else {
                    return ((FoldersRow[])(base.GetChildRows(this.Table.ChildRelations["FoldersFolders"])));
                }
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class IDSequencesRow : global::System.Data.DataRow {
            private IDSequencesDataTable tableIDSequences;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal IDSequencesRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableIDSequences = ((IDSequencesDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SeqName {
                get {
                    return ((string)(this[this.tableIDSequences.SeqNameColumn]));
                }
                set {
                    this[this.tableIDSequences.SeqNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ID {
                get {
                    try {
                        return ((int)(this[this.tableIDSequences.IDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ID\' in table \'IDSequences\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIDSequences.IDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIDNull() {
                return this.IsNull(this.tableIDSequences.IDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIDNull() {
                this[this.tableIDSequences.IDColumn] = global::System.Convert.DBNull;
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class IntrinsicConversionsRow : global::System.Data.DataRow {
            private IntrinsicConversionsDataTable tableIntrinsicConversions;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal IntrinsicConversionsRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableIntrinsicConversions = ((IntrinsicConversionsDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ID {
                get {
                    return ((int)(this[this.tableIntrinsicConversions.IDColumn]));
                }
                set {
                    this[this.tableIntrinsicConversions.IDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ParentID {
                get {
                    try {
                        return ((int)(this[this.tableIntrinsicConversions.ParentIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ParentID\' in table \'IntrinsicConversions\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIntrinsicConversions.ParentIDColumn] = value;
                }
            }
        }
    }
}
#pragma warning restore 1591
