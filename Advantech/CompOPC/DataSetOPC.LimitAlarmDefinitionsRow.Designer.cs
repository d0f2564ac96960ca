namespace Advantech.CompOPC {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class DataSetOPC : global::System.Data.DataSet {
        
        public partial class FoldersRow : global::System.Data.DataRow {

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
                    return ((DevicesRow)(this.GetParentRow(this.Table.ParentRelations["DevicesFolders1"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["DevicesFolders1"]);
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
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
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
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class IntrinsicConversionsRow : global::System.Data.DataRow {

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
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ConversionsRow ConversionsRow {
                get {
                    return ((ConversionsRow)(this.GetParentRow(this.Table.ParentRelations["ConversionsIntrinsicConversions"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["ConversionsIntrinsicConversions"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsParentIDNull() {
                return this.IsNull(this.tableIntrinsicConversions.ParentIDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetParentIDNull() {
                this[this.tableIntrinsicConversions.ParentIDColumn] = global::System.Convert.DBNull;
            }
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class LimitAlarmDefinitionsRow : global::System.Data.DataRow {

            private LimitAlarmDefinitionsDataTable tableLimitAlarmDefinitions;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal LimitAlarmDefinitionsRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableLimitAlarmDefinitions = ((LimitAlarmDefinitionsDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ID {
                get {
                    return ((int)(this[this.tableLimitAlarmDefinitions.IDColumn]));
                }
                set {
                    this[this.tableLimitAlarmDefinitions.IDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ParentID {
                get {
                    try {
                        return ((int)(this[this.tableLimitAlarmDefinitions.ParentIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ParentID\' in table \'LimitAlarmDefinitions\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableLimitAlarmDefinitions.ParentIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Name {
                get {
                    try {
                        return ((string)(this[this.tableLimitAlarmDefinitions.NameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Name\' in table \'LimitAlarmDefinitions\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableLimitAlarmDefinitions.NameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Sequence {
                get {
                    try {
                        return ((int)(this[this.tableLimitAlarmDefinitions.SequenceColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Sequence\' in table \'LimitAlarmDefinitions\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableLimitAlarmDefinitions.SequenceColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double UpdateRate {
                get {
                    try {
                        return ((double)(this[this.tableLimitAlarmDefinitions.UpdateRateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'UpdateRate\' in table \'LimitAlarmDefinitions\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableLimitAlarmDefinitions.UpdateRateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool ReturnToNormalEnable {
                get {
                    try {
                        return ((bool)(this[this.tableLimitAlarmDefinitions.ReturnToNormalEnableColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ReturnToNormalEnable\' in table \'LimitAlarmDefinitions\' is DBNull" +
                                ".", e);
                    }
                }
                set {
                    this[this.tableLimitAlarmDefinitions.ReturnToNormalEnableColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ReturnToNormalMessageBody {
                get {
                    try {
                        return ((string)(this[this.tableLimitAlarmDefinitions.ReturnToNormalMessageBodyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ReturnToNormalMessageBody\' in table \'LimitAlarmDefinitions\' is" +
                                " DBNull.", e);
                    }
                }
                set {
                    this[this.tableLimitAlarmDefinitions.ReturnToNormalMessageBodyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double Deadband {
                get {
                    try {
                        return ((double)(this[this.tableLimitAlarmDefinitions.DeadbandColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Deadband\' in table \'LimitAlarmDefinitions\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableLimitAlarmDefinitions.DeadbandColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool LoLoEnable {
                get {
                    try {
                        return ((bool)(this[this.tableLimitAlarmDefinitions.LoLoEnableColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LoLoEnable\' in table \'LimitAlarmDefinitions\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableLimitAlarmDefinitions.LoLoEnableColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double LoLoValue {
                get {
                    try {
                        return ((double)(this[this.tableLimitAlarmDefinitions.LoLoValueColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LoLoValue\' in table \'LimitAlarmDefinitions\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableLimitAlarmDefinitions.LoLoValueColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string LoLoMessageBody {
                get {
                    try {
                        return ((string)(this[this.tableLimitAlarmDefinitions.LoLoMessageBodyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LoLoMessageBody\' in table \'LimitAlarmDefinitions\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableLimitAlarmDefinitions.LoLoMessageBodyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int LoLoSeverity {
                get {
                    try {
                        return ((int)(this[this.tableLimitAlarmDefinitions.LoLoSeverityColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LoLoSeverity\' in table \'LimitAlarmDefinitions\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableLimitAlarmDefinitions.LoLoSeverityColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool LoLoAckRequired {
                get {
                    try {
                        return ((bool)(this[this.tableLimitAlarmDefinitions.LoLoAckRequiredColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LoLoAckRequired\' in table \'LimitAlarmDefinitions\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableLimitAlarmDefinitions.LoLoAckRequiredColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool LoEnable {
                get {
                    try {
                        return ((bool)(this[this.tableLimitAlarmDefinitions.LoEnableColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LoEnable\' in table \'LimitAlarmDefinitions\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableLimitAlarmDefinitions.LoEnableColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double LoValue {
                get {
                    try {
                        return ((double)(this[this.tableLimitAlarmDefinitions.LoValueColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LoValue\' in table \'LimitAlarmDefinitions\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableLimitAlarmDefinitions.LoValueColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string LoMessageBody {
                get {
                    try {
                        return ((string)(this[this.tableLimitAlarmDefinitions.LoMessageBodyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LoMessageBody\' in table \'LimitAlarmDefinitions\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableLimitAlarmDefinitions.LoMessageBodyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int LoSeverity {
                get {
                    try {
                        return ((int)(this[this.tableLimitAlarmDefinitions.LoSeverityColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LoSeverity\' in table \'LimitAlarmDefinitions\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableLimitAlarmDefinitions.LoSeverityColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool LoAckRequired {
                get {
                    try {
                        return ((bool)(this[this.tableLimitAlarmDefinitions.LoAckRequiredColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LoAckRequired\' in table \'LimitAlarmDefinitions\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableLimitAlarmDefinitions.LoAckRequiredColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool HiEnable {
                get {
                    try {
                        return ((bool)(this[this.tableLimitAlarmDefinitions.HiEnableColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'HiEnable\' in table \'LimitAlarmDefinitions\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableLimitAlarmDefinitions.HiEnableColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double HiValue {
                get {
                    try {
                        return ((double)(this[this.tableLimitAlarmDefinitions.HiValueColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'HiValue\' in table \'LimitAlarmDefinitions\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableLimitAlarmDefinitions.HiValueColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string HiMessageBody {
                get {
                    try {
                        return ((string)(this[this.tableLimitAlarmDefinitions.HiMessageBodyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'HiMessageBody\' in table \'LimitAlarmDefinitions\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableLimitAlarmDefinitions.HiMessageBodyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int HiSeverity {
                get {
                    try {
                        return ((int)(this[this.tableLimitAlarmDefinitions.HiSeverityColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'HiSeverity\' in table \'LimitAlarmDefinitions\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableLimitAlarmDefinitions.HiSeverityColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool HiAckRequired {
                get {
                    try {
                        return ((bool)(this[this.tableLimitAlarmDefinitions.HiAckRequiredColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'HiAckRequired\' in table \'LimitAlarmDefinitions\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableLimitAlarmDefinitions.HiAckRequiredColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool HiHiEnable {
                get {
                    try {
                        return ((bool)(this[this.tableLimitAlarmDefinitions.HiHiEnableColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'HiHiEnable\' in table \'LimitAlarmDefinitions\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableLimitAlarmDefinitions.HiHiEnableColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double HiHiValue {
                get {
                    try {
                        return ((double)(this[this.tableLimitAlarmDefinitions.HiHiValueColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'HiHiValue\' in table \'LimitAlarmDefinitions\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableLimitAlarmDefinitions.HiHiValueColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string HiHiMessageBody {
                get {
                    try {
                        return ((string)(this[this.tableLimitAlarmDefinitions.HiHiMessageBodyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'HiHiMessageBody\' in table \'LimitAlarmDefinitions\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableLimitAlarmDefinitions.HiHiMessageBodyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int HiHiSeverity {
                get {
                    try {
                        return ((int)(this[this.tableLimitAlarmDefinitions.HiHiSeverityColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'HiHiSeverity\' in table \'LimitAlarmDefinitions\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableLimitAlarmDefinitions.HiHiSeverityColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool HiHiAckRequired {
                get {
                    try {
                        return ((bool)(this[this.tableLimitAlarmDefinitions.HiHiAckRequiredColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'HiHiAckRequired\' in table \'LimitAlarmDefinitions\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableLimitAlarmDefinitions.HiHiAckRequiredColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public AlarmDefinitionsRootRow AlarmDefinitionsRootRow {
                get {
                    return ((AlarmDefinitionsRootRow)(this.GetParentRow(this.Table.ParentRelations["AlarmDefinitionsRootLimitAlarmDefinitions"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["AlarmDefinitionsRootLimitAlarmDefinitions"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsParentIDNull() {
                return this.IsNull(this.tableLimitAlarmDefinitions.ParentIDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetParentIDNull() {
                this[this.tableLimitAlarmDefinitions.ParentIDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsNameNull() {
                return this.IsNull(this.tableLimitAlarmDefinitions.NameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetNameNull() {
                this[this.tableLimitAlarmDefinitions.NameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSequenceNull() {
                return this.IsNull(this.tableLimitAlarmDefinitions.SequenceColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSequenceNull() {
                this[this.tableLimitAlarmDefinitions.SequenceColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUpdateRateNull() {
                return this.IsNull(this.tableLimitAlarmDefinitions.UpdateRateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUpdateRateNull() {
                this[this.tableLimitAlarmDefinitions.UpdateRateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsReturnToNormalEnableNull() {
                return this.IsNull(this.tableLimitAlarmDefinitions.ReturnToNormalEnableColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetReturnToNormalEnableNull() {
                this[this.tableLimitAlarmDefinitions.ReturnToNormalEnableColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsReturnToNormalMessageBodyNull() {
                return this.IsNull(this.tableLimitAlarmDefinitions.ReturnToNormalMessageBodyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetReturnToNormalMessageBodyNull() {
                this[this.tableLimitAlarmDefinitions.ReturnToNormalMessageBodyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDeadbandNull() {
                return this.IsNull(this.tableLimitAlarmDefinitions.DeadbandColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDeadbandNull() {
                this[this.tableLimitAlarmDefinitions.DeadbandColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLoLoEnableNull() {
                return this.IsNull(this.tableLimitAlarmDefinitions.LoLoEnableColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLoLoEnableNull() {
                this[this.tableLimitAlarmDefinitions.LoLoEnableColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLoLoValueNull() {
                return this.IsNull(this.tableLimitAlarmDefinitions.LoLoValueColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLoLoValueNull() {
                this[this.tableLimitAlarmDefinitions.LoLoValueColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLoLoMessageBodyNull() {
                return this.IsNull(this.tableLimitAlarmDefinitions.LoLoMessageBodyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLoLoMessageBodyNull() {
                this[this.tableLimitAlarmDefinitions.LoLoMessageBodyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLoLoSeverityNull() {
                return this.IsNull(this.tableLimitAlarmDefinitions.LoLoSeverityColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLoLoSeverityNull() {
                this[this.tableLimitAlarmDefinitions.LoLoSeverityColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLoLoAckRequiredNull() {
                return this.IsNull(this.tableLimitAlarmDefinitions.LoLoAckRequiredColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLoLoAckRequiredNull() {
                this[this.tableLimitAlarmDefinitions.LoLoAckRequiredColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLoEnableNull() {
                return this.IsNull(this.tableLimitAlarmDefinitions.LoEnableColumn);
            }
        }
    }
}
