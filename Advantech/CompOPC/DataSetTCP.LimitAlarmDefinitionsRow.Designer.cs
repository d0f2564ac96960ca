using System;


namespace Advantech.CompOPC {
    
    
    public partial class DataSetTCP : global::System.Data.DataSet {
        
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
        }
        
        public partial class IntrinsicConversionsRow : global::System.Data.DataRow {
            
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
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class LimitAlarmDefinitionsRow : global::System.Data.DataRow {
            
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
                        throw new global::System.Data.StrongTypingException("The value for column \'ParentID\' in table \'LimitAlarmDefinitions\' is DBNul" +
                                "l.", e);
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
                        throw new global::System.Data.StrongTypingException("The value for column \'UpdateRate\' in table \'LimitAlarmDefinitions\' is DBNul" +
                                "l.", e);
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
                        throw new global::System.Data.StrongTypingException("The value for column \'ReturnToNormalEnable\' in table \'LimitAlarmDefinitions" +
                                "\' is DBNull.", e);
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
                        throw new global::System.Data.StrongTypingException("The value for column \'ReturnToNormalMessageBody\' in table \'LimitAlarmDefini" +
                                "tions\' is DBNull.", e);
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
                        throw new global::System.Data.StrongTypingException("The value for column \'LoLoEnable\' in table \'LimitAlarmDefinitions\' is DBNul" +
                                "l.", e);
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
                        throw new global::System.Data.StrongTypingException("The value for column \'LoLoValue\' in table \'LimitAlarmDefinitions\' is DBNul" +
                                "l.", e);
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
                        throw new global::System.Data.StrongTypingException("The value for column \'LoLoMessageBody\' in table \'LimitAlarmDefinitions\' i" +
                                "s DBNull.", e);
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
                        throw new global::System.Data.StrongTypingException("The value for column \'LoLoSeverity\' in table \'LimitAlarmDefinitions\' is D" +
                                "BNull.", e);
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
                        throw new global::System.Data.StrongTypingException("The value for column \'LoLoAckRequired\' in table \'LimitAlarmDefinitions\' i" +
                                "s DBNull.", e);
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
                        throw new global::System.Data.StrongTypingException("The value for column \'LoEnable\' in table \'LimitAlarmDefinitions\' is DBNul" +
                                "l.", e);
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
                        throw new global::System.Data.StrongTypingException("The value for column \'LoMessageBody\' in table \'LimitAlarmDefinitions\' is" +
                                " DBNull.", e);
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
                        throw new global::System.Data.StrongTypingException("The value for column \'LoSeverity\' in table \'LimitAlarmDefinitions\' is DB" +
                                "Null.", e);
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
                        throw new global::System.Data.StrongTypingException("The value for column \'LoAckRequired\' in table \'LimitAlarmDefinitions\' is" +
                                " DBNull.", e);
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
                        throw new global::System.Data.StrongTypingException("The value for column \'HiEnable\' in table \'LimitAlarmDefinitions\' is DBNu" +
                                "ll.", e);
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
                        throw new global::System.Data.StrongTypingException("The value for column \'HiMessageBody\' in table \'LimitAlarmDefinitions\' is " +
                                "DBNull.", e);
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
                        throw new global::System.Data.StrongTypingException("The value for column \'HiSeverity\' in table \'LimitAlarmDefinitions\' is D" +
                                "BNull.", e);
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
                        throw new global::System.Data.StrongTypingException("The value for column \'HiAckRequired\' in table \'LimitAlarmDefinitions\' is" +
                                " DBNull.", e);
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
                        throw new global::System.Data.StrongTypingException("The value for column \'HiHiEnable\' in table \'LimitAlarmDefinitions\' is DB" +
                                "Null.", e);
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
                        throw new global::System.Data.StrongTypingException("The value for column \'HiHiValue\' in table \'LimitAlarmDefinitions\' is DBN" +
                                "ull.", e);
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
                        throw new global::System.Data.StrongTypingException("The value for column \'HiHiMessageBody\' in table \'LimitAlarmDefinitions\'" +
                                " is DBNull.", e);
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
                        throw new global::System.Data.StrongTypingException("The value for column \'HiHiSeverity\' in table \'LimitAlarmDefinitions\' is " +
                                "DBNull.", e);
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
                        throw new global::System.Data.StrongTypingException("The value for column \'HiHiAckRequired\' in table \'LimitAlarmDefinitions\' " +
                                "is DBNull.", e);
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
                    return ((DataItemsRow[])(base.GetChildRows(this.Table.ChildRelations["LimitAlarmDefinitionsDataItems1"])));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataItemsRootRow[] GetDataItemsRootRows() {
                if ((this.Table.ChildRelations["LimitAlarmDefinitionsDataItemsRoot"] == null)) {
                    return new DataItemsRootRow[0];
                }
                else {
                    return ((DataItemsRootRow[])(base.GetChildRows(this.Table.ChildRelations["LimitAlarmDefinitionsDataItemsRoot"])));
                }
            }
        }
    }
}

#pragma warning restore 1591
