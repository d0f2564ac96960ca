namespace Advantech.CompOPC {
    using System;
    
    
    public partial class DataSetTCP : global::System.Data.DataSet {
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class Template2DataItemsRow : global::System.Data.DataRow {
            private Template2DataItemsDataTable tableTemplate2DataItems;
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal Template2DataItemsRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableTemplate2DataItems = ((Template2DataItemsDataTable)(this.Table));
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
                    return ((DevicesRow[])(this.GetChildRows(this.Table.ChildRelations["Template1FoldersRootDevices"])));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public FoldersRow[] GetFoldersRows() {
                if ((this.Table.ChildRelations["Template1FoldersRootFolders"] == null)) {
                    return new FoldersRow[0];
                }
                else {
                    return ((FoldersRow[])(this.GetChildRows(this.Table.ChildRelations["Template1FoldersRootFolders"])));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public Template1DataItemsRootRow[] GetTemplate1DataItemsRootRows() {
                if ((this.Table.ChildRelations["Template1FoldersRootTemplate1DataItemsRoot"] == null)) {
                    return new Template1DataItemsRootRow[0];
                }
                else {
                    return ((Template1DataItemsRootRow[])(this.GetChildRows(this.Table.ChildRelations["Template1FoldersRootTemplate1DataItemsRoot"])));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public Template1FoldersRow[] GetTemplate1FoldersRows() {
                if ((this.Table.ChildRelations["Template1FoldersRootTemplate1Folders"] == null)) {
                    return new Template1FoldersRow[0];
                }
                else {
                    return ((Template1FoldersRow[])(this.GetChildRows(this.Table.ChildRelations["Template1FoldersRootTemplate1Folders"])));
                }
            }
        }
        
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
            public int LoopType {
                get {
                    try {
                        return ((int)(this[this.tableTemplate1Folders.LoopTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LoopType\' in table \'Template1Folders\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTemplate1Folders.LoopTypeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int LoopNumber {
                get {
                    try {
                        return ((int)(this[this.tableTemplate1Folders.LoopNumberColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LoopNumber\' in table \'Template1Folders\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTemplate1Folders.LoopNumberColumn] = value;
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
            public bool IsLoopTypeNull() {
                return this.IsNull(this.tableTemplate1Folders.LoopTypeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLoopTypeNull() {
                this[this.tableTemplate1Folders.LoopTypeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLoopNumberNull() {
                return this.IsNull(this.tableTemplate1Folders.LoopNumberColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLoopNumberNull() {
                this[this.tableTemplate1Folders.LoopNumberColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public Template1DataItemsRow[] GetTemplate1DataItemsRows() {
                if ((this.Table.ChildRelations["Template1FoldersTemplate1DataItems"] == null)) {
                    return new Template1DataItemsRow[0];
                }
                else {
                    return ((Template1DataItemsRow[])(this.GetChildRows(this.Table.ChildRelations["Template1FoldersTemplate1DataItems"])));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public Template1FoldersRow[] GetTemplate1FoldersRows() {
                if ((this.Table.ChildRelations["Template1FoldersTemplate1Folders"] == null)) {
                    return new Template1FoldersRow[0];
                }
                else {
                    return ((Template1FoldersRow[])(this.GetChildRows(this.Table.ChildRelations["Template1FoldersTemplate1Folders"])));
                }
            }
        }

        public partial class Template1DataItemsRootRow : global::System.Data.DataRow {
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
    }
}
