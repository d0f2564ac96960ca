namespace Advantech.CompOPC {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class DataSetTCP : global::System.Data.DataSet {
        public partial class DeviceParametersDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ExtendedMemorySizeColumn {
                get {
                    return this.columnExtendedMemorySize;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DiagnosticCode00Column {
                get {
                    return this.columnDiagnosticCode00;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DiagnosticCode01Column {
                get {
                    return this.columnDiagnosticCode01;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DiagnosticCode02Column {
                get {
                    return this.columnDiagnosticCode02;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DiagnosticCode03Column {
                get {
                    return this.columnDiagnosticCode03;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DiagnosticCode04Column {
                get {
                    return this.columnDiagnosticCode04;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DiagnosticCode05Column {
                get {
                    return this.columnDiagnosticCode05;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DiagnosticCode06Column {
                get {
                    return this.columnDiagnosticCode06;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DiagnosticCode07Column {
                get {
                    return this.columnDiagnosticCode07;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DiagnosticCode08Column {
                get {
                    return this.columnDiagnosticCode08;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DiagnosticCode09Column {
                get {
                    return this.columnDiagnosticCode09;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DiagnosticCode10Column {
                get {
                    return this.columnDiagnosticCode10;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DiagnosticCode11Column {
                get {
                    return this.columnDiagnosticCode11;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DiagnosticCode12Column {
                get {
                    return this.columnDiagnosticCode12;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DiagnosticCode13Column {
                get {
                    return this.columnDiagnosticCode13;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DiagnosticCode14Column {
                get {
                    return this.columnDiagnosticCode14;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DiagnosticCode15Column {
                get {
                    return this.columnDiagnosticCode15;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DiagnosticCode16Column {
                get {
                    return this.columnDiagnosticCode16;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DiagnosticCode17Column {
                get {
                    return this.columnDiagnosticCode17;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DiagnosticCode18Column {
                get {
                    return this.columnDiagnosticCode18;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DiagnosticCode19Column {
                get {
                    return this.columnDiagnosticCode19;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DiagnosticCode20Column {
                get {
                    return this.columnDiagnosticCode20;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WordSwapColumn {
                get {
                    return this.columnWordSwap;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SwapBitsColumn {
                get {
                    return this.columnSwapBits;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DeviceParametersRow this[int index] {
                get {
                    return ((DeviceParametersRow)(this.Rows[index]));
                }
            }

            public event DeviceParametersRowChangeEventHandler DeviceParametersRowChanging;

            public event DeviceParametersRowChangeEventHandler DeviceParametersRowChanged;

            public event DeviceParametersRowChangeEventHandler DeviceParametersRowDeleting;

            public event DeviceParametersRowChangeEventHandler DeviceParametersRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddDeviceParametersRow(DeviceParametersRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DeviceParametersRow AddDeviceParametersRow(int ID, DeviceParametersRootRow parentDeviceParametersRootRowByDeviceParametersRootDeviceParameters, string Name, int Sequence, int ReadCoilStatus_MaxCoils, int ReadInputStatus_MaxInputs, int ReadHoldingRegisters_MaxRegisters, int ReadInputRegisters_MaxRegisters, bool Program484_Supported, bool Poll484_Supported, bool ProgramGeneral_Supported, bool PollGeneral_Supported, int ForceMultipleCoils_MaxCoils, int LoadMultipleRegisters_MaxRegisters, int Program_BufferSize, int ExtendedMemorySize, bool DiagnosticCode00, bool DiagnosticCode01, bool DiagnosticCode02, bool DiagnosticCode03, bool DiagnosticCode04, bool DiagnosticCode05, bool DiagnosticCode06, bool DiagnosticCode07, bool DiagnosticCode08, bool DiagnosticCode09, bool DiagnosticCode10, bool DiagnosticCode11, bool DiagnosticCode12, bool DiagnosticCode13, bool DiagnosticCode14, bool DiagnosticCode15, bool DiagnosticCode16, bool DiagnosticCode17, bool DiagnosticCode18, bool DiagnosticCode19, bool DiagnosticCode20, bool WordSwap, bool SwapBits) {
                DeviceParametersRow rowDeviceParametersRow = ((DeviceParametersRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        ID,
                        null,
                        Name,
                        Sequence,
                        ReadCoilStatus_MaxCoils,
                        ReadInputStatus_MaxInputs,
                        ReadHoldingRegisters_MaxRegisters,
                        ReadInputRegisters_MaxRegisters,
                        Program484_Supported,
                        Poll484_Supported,
                        ProgramGeneral_Supported,
                        PollGeneral_Supported,
                        ForceMultipleCoils_MaxCoils,
                        LoadMultipleRegisters_MaxRegisters,
                        Program_BufferSize,
                        ExtendedMemorySize,
                        DiagnosticCode00,
                        DiagnosticCode01,
                        DiagnosticCode02,
                        DiagnosticCode03,
                        DiagnosticCode04,
                        DiagnosticCode05,
                        DiagnosticCode06,
                        DiagnosticCode07,
                        DiagnosticCode08,
                        DiagnosticCode09,
                        DiagnosticCode10,
                        DiagnosticCode11,
                        DiagnosticCode12,
                        DiagnosticCode13,
                        DiagnosticCode14,
                        DiagnosticCode15,
                        DiagnosticCode16,
                        DiagnosticCode17,
                        DiagnosticCode18,
                        DiagnosticCode19,
                        DiagnosticCode20,
                        WordSwap,
                        SwapBits};
                if ((parentDeviceParametersRootRowByDeviceParametersRootDeviceParameters != null)) {
                    columnValuesArray[1] = parentDeviceParametersRootRowByDeviceParametersRootDeviceParameters[0];
                }
                rowDeviceParametersRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowDeviceParametersRow);
                return rowDeviceParametersRow;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DeviceParametersRow FindByID(int ID) {
                return ((DeviceParametersRow)(this.Rows.Find(new object[] {
                            ID})));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                DeviceParametersDataTable cln = ((DeviceParametersDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new DeviceParametersDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnID = base.Columns["ID"];
                this.columnParentID = base.Columns["ParentID"];
                this.columnName = base.Columns["Name"];
                this.columnSequence = base.Columns["Sequence"];
                this.columnReadCoilStatus_MaxCoils = base.Columns["ReadCoilStatus_MaxCoils"];
                this.columnReadInputStatus_MaxInputs = base.Columns["ReadInputStatus_MaxInputs"];
                this.columnReadHoldingRegisters_MaxRegisters = base.Columns["ReadHoldingRegisters_MaxRegisters"];
                this.columnReadInputRegisters_MaxRegisters = base.Columns["ReadInputRegisters_MaxRegisters"];
                this.columnProgram484_Supported = base.Columns["Program484_Supported"];
                this.columnPoll484_Supported = base.Columns["Poll484_Supported"];
                this.columnProgramGeneral_Supported = base.Columns["ProgramGeneral_Supported"];
                this.columnPollGeneral_Supported = base.Columns["PollGeneral_Supported"];
                this.columnForceMultipleCoils_MaxCoils = base.Columns["ForceMultipleCoils_MaxCoils"];
                this.columnLoadMultipleRegisters_MaxRegisters = base.Columns["LoadMultipleRegisters_MaxRegisters"];
                this.columnProgram_BufferSize = base.Columns["Program_BufferSize"];
                this.columnExtendedMemorySize = base.Columns["ExtendedMemorySize"];
                this.columnDiagnosticCode00 = base.Columns["DiagnosticCode00"];
                this.columnDiagnosticCode01 = base.Columns["DiagnosticCode01"];
                this.columnDiagnosticCode02 = base.Columns["DiagnosticCode02"];
                this.columnDiagnosticCode03 = base.Columns["DiagnosticCode03"];
                this.columnDiagnosticCode04 = base.Columns["DiagnosticCode04"];
                this.columnDiagnosticCode05 = base.Columns["DiagnosticCode05"];
                this.columnDiagnosticCode06 = base.Columns["DiagnosticCode06"];
                this.columnDiagnosticCode07 = base.Columns["DiagnosticCode07"];
                this.columnDiagnosticCode08 = base.Columns["DiagnosticCode08"];
                this.columnDiagnosticCode09 = base.Columns["DiagnosticCode09"];
                this.columnDiagnosticCode10 = base.Columns["DiagnosticCode10"];
                this.columnDiagnosticCode11 = base.Columns["DiagnosticCode11"];
                this.columnDiagnosticCode12 = base.Columns["DiagnosticCode12"];
                this.columnDiagnosticCode13 = base.Columns["DiagnosticCode13"];
                this.columnDiagnosticCode14 = base.Columns["DiagnosticCode14"];
                this.columnDiagnosticCode15 = base.Columns["DiagnosticCode15"];
                this.columnDiagnosticCode16 = base.Columns["DiagnosticCode16"];
                this.columnDiagnosticCode17 = base.Columns["DiagnosticCode17"];
                this.columnDiagnosticCode18 = base.Columns["DiagnosticCode18"];
                this.columnDiagnosticCode19 = base.Columns["DiagnosticCode19"];
                this.columnDiagnosticCode20 = base.Columns["DiagnosticCode20"];
                this.columnWordSwap = base.Columns["WordSwap"];
                this.columnSwapBits = base.Columns["SwapBits"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnID = new global::System.Data.DataColumn("ID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnID);
                this.columnParentID = new global::System.Data.DataColumn("ParentID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnParentID);
                this.columnName = new global::System.Data.DataColumn("Name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnName);
                this.columnSequence = new global::System.Data.DataColumn("Sequence", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSequence);
                this.columnReadCoilStatus_MaxCoils = new global::System.Data.DataColumn("ReadCoilStatus_MaxCoils", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnReadCoilStatus_MaxCoils);
                this.columnReadInputStatus_MaxInputs = new global::System.Data.DataColumn("ReadInputStatus_MaxInputs", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnReadInputStatus_MaxInputs);
                this.columnReadHoldingRegisters_MaxRegisters = new global::System.Data.DataColumn("ReadHoldingRegisters_MaxRegisters", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnReadHoldingRegisters_MaxRegisters);
                this.columnReadInputRegisters_MaxRegisters = new global::System.Data.DataColumn("ReadInputRegisters_MaxRegisters", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnReadInputRegisters_MaxRegisters);
                this.columnProgram484_Supported = new global::System.Data.DataColumn("Program484_Supported", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProgram484_Supported);
                this.columnPoll484_Supported = new global::System.Data.DataColumn("Poll484_Supported", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPoll484_Supported);
                this.columnProgramGeneral_Supported = new global::System.Data.DataColumn("ProgramGeneral_Supported", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProgramGeneral_Supported);
                this.columnPollGeneral_Supported = new global::System.Data.DataColumn("PollGeneral_Supported", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPollGeneral_Supported);
                this.columnForceMultipleCoils_MaxCoils = new global::System.Data.DataColumn("ForceMultipleCoils_MaxCoils", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnForceMultipleCoils_MaxCoils);
                this.columnLoadMultipleRegisters_MaxRegisters = new global::System.Data.DataColumn("LoadMultipleRegisters_MaxRegisters", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLoadMultipleRegisters_MaxRegisters);
                this.columnProgram_BufferSize = new global::System.Data.DataColumn("Program_BufferSize", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProgram_BufferSize);
                this.columnExtendedMemorySize = new global::System.Data.DataColumn("ExtendedMemorySize", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnExtendedMemorySize);
                this.columnDiagnosticCode00 = new global::System.Data.DataColumn("DiagnosticCode00", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDiagnosticCode00);
                this.columnDiagnosticCode01 = new global::System.Data.DataColumn("DiagnosticCode01", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDiagnosticCode01);
                this.columnDiagnosticCode02 = new global::System.Data.DataColumn("DiagnosticCode02", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDiagnosticCode02);
                this.columnDiagnosticCode03 = new global::System.Data.DataColumn("DiagnosticCode03", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDiagnosticCode03);
                this.columnDiagnosticCode04 = new global::System.Data.DataColumn("DiagnosticCode04", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDiagnosticCode04);
                this.columnDiagnosticCode05 = new global::System.Data.DataColumn("DiagnosticCode05", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDiagnosticCode05);
                this.columnDiagnosticCode06 = new global::System.Data.DataColumn("DiagnosticCode06", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDiagnosticCode06);
                this.columnDiagnosticCode07 = new global::System.Data.DataColumn("DiagnosticCode07", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDiagnosticCode07);
                this.columnDiagnosticCode08 = new global::System.Data.DataColumn("DiagnosticCode08", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDiagnosticCode08);
                this.columnDiagnosticCode09 = new global::System.Data.DataColumn("DiagnosticCode09", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDiagnosticCode09);
                this.columnDiagnosticCode10 = new global::System.Data.DataColumn("DiagnosticCode10", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDiagnosticCode10);
                this.columnDiagnosticCode11 = new global::System.Data.DataColumn("DiagnosticCode11", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDiagnosticCode11);
                this.columnDiagnosticCode12 = new global::System.Data.DataColumn("DiagnosticCode12", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDiagnosticCode12);
                this.columnDiagnosticCode13 = new global::System.Data.DataColumn("DiagnosticCode13", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDiagnosticCode13);
                this.columnDiagnosticCode14 = new global::System.Data.DataColumn("DiagnosticCode14", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDiagnosticCode14);
                this.columnDiagnosticCode15 = new global::System.Data.DataColumn("DiagnosticCode15", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDiagnosticCode15);
                this.columnDiagnosticCode16 = new global::System.Data.DataColumn("DiagnosticCode16", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDiagnosticCode16);
                this.columnDiagnosticCode17 = new global::System.Data.DataColumn("DiagnosticCode17", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDiagnosticCode17);
                this.columnDiagnosticCode18 = new global::System.Data.DataColumn("DiagnosticCode18", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDiagnosticCode18);
                this.columnDiagnosticCode19 = new global::System.Data.DataColumn("DiagnosticCode19", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDiagnosticCode19);
                this.columnDiagnosticCode20 = new global::System.Data.DataColumn("DiagnosticCode20", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDiagnosticCode20);
                this.columnWordSwap = new global::System.Data.DataColumn("WordSwap", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWordSwap);
                this.columnSwapBits = new global::System.Data.DataColumn("SwapBits", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSwapBits);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnID}, true));
                this.columnID.AllowDBNull = false;
                this.columnID.Unique = true;
                this.columnName.MaxLength = 50;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DeviceParametersRow NewDeviceParametersRow() {
                return ((DeviceParametersRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new DeviceParametersRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(DeviceParametersRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.DeviceParametersRowChanged != null)) {
                    this.DeviceParametersRowChanged(this, new DeviceParametersRowChangeEvent(((DeviceParametersRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.DeviceParametersRowChanging != null)) {
                    this.DeviceParametersRowChanging(this, new DeviceParametersRowChangeEvent(((DeviceParametersRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.DeviceParametersRowDeleted != null)) {
                    this.DeviceParametersRowDeleted(this, new DeviceParametersRowChangeEvent(((DeviceParametersRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.DeviceParametersRowDeleting != null)) {
                    this.DeviceParametersRowDeleting(this, new DeviceParametersRowChangeEvent(((DeviceParametersRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveDeviceParametersRow(DeviceParametersRow row) {
                this.Rows.Remove(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                DataSetTCP ds = new DataSetTCP();
                global::System.Xml.Schema.XmlSchemaAny any1 = new global::System.Xml.Schema.XmlSchemaAny();
                any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                any1.MinOccurs = new decimal(0);
                any1.MaxOccurs = decimal.MaxValue;
                any1.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any1);
                global::System.Xml.Schema.XmlSchemaAny any2 = new global::System.Xml.Schema.XmlSchemaAny();
                any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                any2.MinOccurs = new decimal(1);
                any2.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any2);
                global::System.Xml.Schema.XmlSchemaAttribute attribute1 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute1.Name = "namespace";
                attribute1.FixedValue = ds.Namespace;
                type.Attributes.Add(attribute1);
                global::System.Xml.Schema.XmlSchemaAttribute attribute2 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute2.Name = "tableTypeName";
                attribute2.FixedValue = "DeviceParametersDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                global::System.Xml.Schema.XmlSchema dsSchema = ds.GetSchemaSerializable();
                if (xs.Contains(dsSchema.TargetNamespace)) {
                    global::System.IO.MemoryStream s1 = new global::System.IO.MemoryStream();
                    global::System.IO.MemoryStream s2 = new global::System.IO.MemoryStream();
                    try {
                        global::System.Xml.Schema.XmlSchema schema = null;
                        dsSchema.Write(s1);
                        for (global::System.Collections.IEnumerator schemas = xs.Schemas(dsSchema.TargetNamespace).GetEnumerator(); schemas.MoveNext(); ) {
                            schema = ((global::System.Xml.Schema.XmlSchema)(schemas.Current));
                            s2.SetLength(0);
                            schema.Write(s2);
                            if ((s1.Length == s2.Length)) {
                                s1.Position = 0;
                                s2.Position = 0;
                                for (; ((s1.Position != s1.Length) 
                                            && (s1.ReadByte() == s2.ReadByte())); ) {
                                    ;
                                }
                                if ((s1.Position == s1.Length)) {
                                    return type;
                                }
                            }
                        }
                    }
                    finally {
                        if ((s1 != null)) {
                            s1.Close();
                        }
                        if ((s2 != null)) {
                            s2.Close();
                        }
                    }
                }
                xs.Add(dsSchema);
                return type;
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class DeviceParametersRootDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            private global::System.Data.DataColumn columnID;
            
            private global::System.Data.DataColumn columnParentID;
            
            private global::System.Data.DataColumn columnName;
            
            private global::System.Data.DataColumn columnSequence;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DeviceParametersRootDataTable() {
                this.TableName = "DeviceParametersRoot";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DeviceParametersRootDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected DeviceParametersRootDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IDColumn {
                get {
                    return this.columnID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ParentIDColumn {
                get {
                    return this.columnParentID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NameColumn {
                get {
                    return this.columnName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SequenceColumn {
                get {
                    return this.columnSequence;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
        }
    }
}
#pragma warning restore 1591
