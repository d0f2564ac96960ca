/*
 * Defines two typed tables nested in the DataSetTCP dataset: a root table whose rows hold ID,
 * ParentID, Name and Sequence, and a Devices table whose rows add connection, timing, merge,
 * template and addressing settings for each device. Each table builds its columns and its ID
 * primary key once in InitClass. InitVars re-binds the typed column fields by name whenever the
 * columns come from somewhere else, such as a clone or deserialization. NewRowFromBuilder makes
 * every row the table creates an instance of its typed row class, which is what lets the indexers,
 * Find methods and event overrides cast rows safely. The overridden row notifications raise the
 * untyped DataTable events first and then the typed events. GetTypedTableSchema publishes an XML
 * schema that refers back to the dataset's own schema.
 */
namespace Advantech.CompOPC
{
    public partial class DataSetTCP : global::System.Data.DataSet
    {
        public partial class DeviceParametersRootDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable
        {
            /// <summary>
            /// Handler lists behind the four typed row events of the root table. Each stays null
            /// while nobody subscribes, and the matching On… override checks for null before
            /// invoking it.
            /// </summary>
            private DataSetTCP.DeviceParametersRootRowChangeEventHandler deviceParametersRootRowChanging;

            private DataSetTCP.DeviceParametersRootRowChangeEventHandler deviceParametersRootRowChanged;

            private DataSetTCP.DeviceParametersRootRowChangeEventHandler deviceParametersRootRowDeleting;

            private DataSetTCP.DeviceParametersRootRowChangeEventHandler deviceParametersRootRowDeleted;

            /// <summary>
            /// Typed positional access over Rows. An index outside 0 to Rows.Count - 1 throws
            /// rather than returning null.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public DataSetTCP.DeviceParametersRootRow this[int index]
            {
                get
                {
                    // The cast always holds for rows this table created, because NewRowFromBuilder
                    // builds DeviceParametersRootRow instances.
                    return ((DataSetTCP.DeviceParametersRootRow)(this.Rows[index]));
                }
            }

            /// <summary>
            /// Typed counterpart of DataTable.RowChanging, raised from OnRowChanging after the
            /// untyped event, with the row already cast.
            /// </summary>
            public event DeviceParametersRootRowChangeEventHandler DeviceParametersRootRowChanging
            {
                // Synchronized locks the table instance for the duration of add and remove, so
                // concurrent subscriptions cannot lose each other's read-modify-write of the
                // delegate field.
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add
                {
                    // Delegate.Combine returns a new multicast delegate, and combining with a null
                    // value leaves the list as it was.
                    this.deviceParametersRootRowChanging = ((DataSetTCP.DeviceParametersRootRowChangeEventHandler)(global::System.Delegate.Combine(this.deviceParametersRootRowChanging, value)));
                }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove
                {
                    // Delegate.Remove drops the last matching occurrence of the handler. Removing
                    // the only handler sets the field back to null, and removing a handler that is
                    // absent changes nothing.
                    this.deviceParametersRootRowChanging = ((DataSetTCP.DeviceParametersRootRowChangeEventHandler)(global::System.Delegate.Remove(this.deviceParametersRootRowChanging, value)));
                }
            }

            /// <summary>
            /// Typed counterpart of RowChanged, raised from OnRowChanged once the change has been
            /// applied.
            /// </summary>
            public event DeviceParametersRootRowChangeEventHandler DeviceParametersRootRowChanged
            {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add
                {
                    this.deviceParametersRootRowChanged = ((DataSetTCP.DeviceParametersRootRowChangeEventHandler)(global::System.Delegate.Combine(this.deviceParametersRootRowChanged, value)));
                }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove
                {
                    this.deviceParametersRootRowChanged = ((DataSetTCP.DeviceParametersRootRowChangeEventHandler)(global::System.Delegate.Remove(this.deviceParametersRootRowChanged, value)));
                }
            }

            /// <summary>
            /// Typed counterpart of RowDeleting, raised from OnRowDeleting before the row is marked
            /// deleted.
            /// </summary>
            public event DeviceParametersRootRowChangeEventHandler DeviceParametersRootRowDeleting
            {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add
                {
                    this.deviceParametersRootRowDeleting = ((DataSetTCP.DeviceParametersRootRowChangeEventHandler)(global::System.Delegate.Combine(this.deviceParametersRootRowDeleting, value)));
                }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove
                {
                    this.deviceParametersRootRowDeleting = ((DataSetTCP.DeviceParametersRootRowChangeEventHandler)(global::System.Delegate.Remove(this.deviceParametersRootRowDeleting, value)));
                }
            }

            /// <summary>
            /// Typed counterpart of RowDeleted, raised from OnRowDeleted after deletion.
            /// </summary>
            public event DeviceParametersRootRowChangeEventHandler DeviceParametersRootRowDeleted
            {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add
                {
                    this.deviceParametersRootRowDeleted = ((DataSetTCP.DeviceParametersRootRowChangeEventHandler)(global::System.Delegate.Combine(this.deviceParametersRootRowDeleted, value)));
                }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove
                {
                    this.deviceParametersRootRowDeleted = ((DataSetTCP.DeviceParametersRootRowChangeEventHandler)(global::System.Delegate.Remove(this.deviceParametersRootRowDeleted, value)));
                }
            }

            /// <summary>
            /// Adds a row that was created by this table, for example through
            /// NewDeviceParametersRootRow. Adding a row that belongs to another table or is already
            /// in the collection throws. A duplicate ID throws a ConstraintException because ID is
            /// the primary key.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void AddDeviceParametersRootRow(DataSetTCP.DeviceParametersRootRow row)
            {
                this.Rows.Add(row);
            }

            /// <summary>
            /// Creates, fills and attaches a row in one call and returns it, so callers don't have
            /// to set columns one by one.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public DataSetTCP.DeviceParametersRootRow AddDeviceParametersRootRow(int ID, int ParentID, string Name, int Sequence)
            {
                DataSetTCP.DeviceParametersRootRow rowDeviceParametersRootRow = ((DataSetTCP.DeviceParametersRootRow)(this.NewRow()));
                // The array order must match the column order fixed in InitClass, which is ID 0,
                // ParentID 1, Name 2, Sequence 3. A swapped entry would land in the wrong column
                // or fail type conversion.
                object[] columnValuesArray = new object[] {
                        ID,
                        ParentID,
                        Name,
                        Sequence};
                // Values are assigned while the row is still detached, so the unique ID check only
                // runs at Rows.Add below. A Name longer than 50 characters is rejected here by the
                // column's MaxLength.
                rowDeviceParametersRootRow.ItemArray = columnValuesArray;
                // Throws ConstraintException if another row already has this ID, and in that case
                // the row is not added.
                this.Rows.Add(rowDeviceParametersRootRow);
                return rowDeviceParametersRootRow;
            }

            /// <summary>
            /// Looks up a row by primary key. For example, FindByID(5) returns the row whose ID is
            /// 5, or null when there is none. This only works because InitClass marks ID as the
            /// primary key.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public DataSetTCP.DeviceParametersRootRow FindByID(int ID)
            {
                // Rows.Find requires a primary key, and the single-element array matches the
                // one-column key.
                return ((DataSetTCP.DeviceParametersRootRow)(this.Rows.Find(new object[] {
                            ID})));
            }

            /// <summary>
            /// Enumerates Rows, so foreach over the table yields its DataRow objects, all of which
            /// are DeviceParametersRootRow instances.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public virtual global::System.Collections.IEnumerator GetEnumerator()
            {
                return this.Rows.GetEnumerator();
            }

            /// <summary>
            /// Copies the schema without data and returns it typed as this class.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public override global::System.Data.DataTable Clone()
            {
                // base.Clone builds the new table through CreateInstance, so the cast to this
                // class succeeds.
                DataSetTCP.DeviceParametersRootDataTable cln = ((DataSetTCP.DeviceParametersRootDataTable)(base.Clone()));
                // Re-points the typed column fields at the clone's own columns by name, so
                // accessors on the clone do not refer to columns of the original table.
                cln.InitVars();
                return cln;
            }

            /// <summary>
            /// Lets DataTable machinery such as Clone and Copy produce this typed class instead of
            /// a plain DataTable.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override global::System.Data.DataTable CreateInstance()
            {
                return new DataSetTCP.DeviceParametersRootDataTable();
            }

            /// <summary>
            /// Re-binds each column field to the column of the same name already present in
            /// Columns. It is used when the columns were not created by InitClass.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCode()]
            internal void InitVars()
            {
                // The indexer returns null when no column has that name, so a renamed column
                // leaves its field null.
                this.columnID = base.Columns["ID"];
                this.columnParentID = base.Columns["ParentID"];
                this.columnName = base.Columns["Name"];
                this.columnSequence = base.Columns["Sequence"];
            }

            /// <summary>
            /// Builds the schema of a freshly constructed table. The order in which columns are
            /// added fixes their positions in ItemArray.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCode()]
            private void InitClass()
            {
                // MappingType.Element serializes each column as a child element in XML rather than
                // as an attribute.
                this.columnID = new global::System.Data.DataColumn("ID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnID);
                this.columnParentID = new global::System.Data.DataColumn("ParentID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnParentID);
                this.columnName = new global::System.Data.DataColumn("Name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnName);
                this.columnSequence = new global::System.Data.DataColumn("Sequence", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSequence);
                // The final true makes this unique constraint the table's primary key, which
                // Rows.Find and FindByID depend on.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                    this.columnID}, true));
                // ID must always hold a value, while ParentID, Name and Sequence may be DBNull.
                this.columnID.AllowDBNull = false;
                this.columnID.Unique = true;
                // Limits Name to 50 characters. Longer strings are rejected when assigned.
                this.columnName.MaxLength = 50;
            }

            /// <summary>
            /// Returns a new, detached row with the table's schema. It is not in Rows until it is
            /// passed to AddDeviceParametersRootRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public DataSetTCP.DeviceParametersRootRow NewDeviceParametersRootRow()
            {
                return ((DataSetTCP.DeviceParametersRootRow)(this.NewRow()));
            }

            /// <summary>
            /// Called by NewRow. Returning the typed row class here is what makes every row of this
            /// table castable to DeviceParametersRootRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder)
            {
                return new DataSetTCP.DeviceParametersRootRow(builder);
            }

            /// <summary>
            /// Reports the typed row class to DataTable so that row arrays it builds internally use
            /// that type.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override global::System.Type GetRowType()
            {
                return typeof(DataSetTCP.DeviceParametersRootRow);
            }

            /// <summary>
            /// Overrides the notification hook so that typed subscribers hear about each applied
            /// change.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e)
            {
                // Runs the base first, so untyped RowChanged subscribers are notified before typed
                // ones.
                base.OnRowChanged(e);
                // The null check covers the case where nobody subscribes. With no handlers the
                // override adds nothing to the base behaviour.
                if ((this.deviceParametersRootRowChanged != null))
                {
                    // Wraps the same row, cast to the typed row class, and the same DataRowAction
                    // that the base event received.
                    this.deviceParametersRootRowChanged(this, new DataSetTCP.DeviceParametersRootRowChangeEvent(((DataSetTCP.DeviceParametersRootRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e)
            {
                // The untyped RowChanging event fires first, then the typed
                // DeviceParametersRootRowChanging event with the same action.
                base.OnRowChanging(e);
                if ((this.deviceParametersRootRowChanging != null))
                {
                    this.deviceParametersRootRowChanging(this, new DataSetTCP.DeviceParametersRootRowChangeEvent(((DataSetTCP.DeviceParametersRootRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e)
            {
                // Deletion notifications follow the same base-first order, and the row passed on
                // is the one just marked deleted.
                base.OnRowDeleted(e);
                if ((this.deviceParametersRootRowDeleted != null))
                {
                    this.deviceParametersRootRowDeleted(this, new DataSetTCP.DeviceParametersRootRowChangeEvent(((DataSetTCP.DeviceParametersRootRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e)
            {
                // Raised before the deletion takes effect, after the untyped RowDeleting
                // subscribers.
                base.OnRowDeleting(e);
                if ((this.deviceParametersRootRowDeleting != null))
                {
                    this.deviceParametersRootRowDeleting(this, new DataSetTCP.DeviceParametersRootRowChangeEvent(((DataSetTCP.DeviceParametersRootRow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Rows.Remove takes the row out of the collection at once, unlike DataRow.Delete. No
            /// Deleted row is left behind for change tracking to report later.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void RemoveDeviceParametersRootRow(DataSetTCP.DeviceParametersRootRow row)
            {
                this.Rows.Remove(row);
            }

            /// <summary>
            /// Supplies the XML schema type for this table, through the XmlSchemaProvider
            /// mechanism, when the table is serialized on its own. It also makes sure the whole
            /// dataset schema is present in xs.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs)
            {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                // A fresh dataset instance is used only to read its Namespace and its serializable
                // schema. Its data is never touched.
                DataSetTCP ds = new DataSetTCP();
                // First particle: any number of elements from the XML Schema namespace, from zero
                // up to decimal.MaxValue, which stands for unbounded. Lax processing validates
                // them only when a schema is known.
                global::System.Xml.Schema.XmlSchemaAny any1 = new global::System.Xml.Schema.XmlSchemaAny();
                any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                any1.MinOccurs = new decimal(0);
                any1.MaxOccurs = decimal.MaxValue;
                any1.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any1);
                // Second particle: at least one element from the diffgram namespace, which is how
                // a DataTable's rows travel in XML.
                global::System.Xml.Schema.XmlSchemaAny any2 = new global::System.Xml.Schema.XmlSchemaAny();
                any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                any2.MinOccurs = new decimal(1);
                any2.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any2);
                global::System.Xml.Schema.XmlSchemaAttribute attribute1 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute1.Name = "namespace";
                // Fixes the namespace attribute to the dataset's namespace, so a reader can match
                // this type to the right schema.
                attribute1.FixedValue = ds.Namespace;
                type.Attributes.Add(attribute1);
                global::System.Xml.Schema.XmlSchemaAttribute attribute2 = new global::System.Xml.Schema.XmlSchemaAttribute();
                // Records the typed table class name as a fixed attribute value.
                attribute2.Name = "tableTypeName";
                attribute2.FixedValue = "DeviceParametersRootDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                // The dataset's full schema is what the type above points to, so it has to be in
                // xs before the method returns.
                global::System.Xml.Schema.XmlSchema dsSchema = ds.GetSchemaSerializable();
                // A schema with the same target namespace may already be registered, and adding a
                // second copy is avoided when an identical one is found.
                if (xs.Contains(dsSchema.TargetNamespace))
                {
                    // s1 holds the serialized dataset schema, while s2 is reused for each
                    // candidate already present in xs.
                    global::System.IO.MemoryStream s1 = new global::System.IO.MemoryStream();
                    global::System.IO.MemoryStream s2 = new global::System.IO.MemoryStream();
                    try
                    {
                        global::System.Xml.Schema.XmlSchema schema = null;
                        // Serialized once, outside the loop, since every candidate is compared
                        // against the same bytes.
                        dsSchema.Write(s1);
                        // Visits every schema in xs that shares the target namespace.
                        for (global::System.Collections.IEnumerator schemas = xs.Schemas(dsSchema.TargetNamespace).GetEnumerator(); schemas.MoveNext(); )
                        {
                            schema = ((global::System.Xml.Schema.XmlSchema)(schemas.Current));
                            // Truncating s2 before each write keeps bytes from a longer earlier
                            // candidate from spilling into the comparison.
                            s2.SetLength(0);
                            schema.Write(s2);
                            // Equal length is a cheap precondition. Candidates of a different
                            // length are skipped without reading any bytes.
                            if ((s1.Length == s2.Length))
                            {
                                // Both streams are rewound after writing so the comparison starts
                                // at byte 0.
                                s1.Position = 0;
                                s2.Position = 0;
                                // Reads the two streams in step while their bytes agree. The loop
                                // body is empty because ReadByte in the condition does all the
                                // work.
                                for (; ((s1.Position != s1.Length) 
                                            && (s1.ReadByte() == s2.ReadByte())); )
                                {
                                    ;
                                }
                                // When the walk reached the end of s1, the candidate counts as
                                // identical, and the type is returned without adding the schema
                                // again.
                                if ((s1.Position == s1.Length))
                                {
                                    return type;
                                }
                            }
                        }
                    }
                    finally
                    {
                        // Both streams are closed whether the method returns early from inside the
                        // loop or falls through.
                        if ((s1 != null))
                        {
                            s1.Close();
                        }
                        if ((s2 != null))
                        {
                            s2.Close();
                        }
                    }
                }
                // Reached when no matching candidate exists. The dataset schema is registered,
                // then the type is returned.
                xs.Add(dsSchema);
                return type;
            }
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        [global::System.Serializable()]
        public partial class DevicesDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable
        {
            /// <summary>
            /// Column fields are set by InitClass on normal construction or by InitVars otherwise,
            /// and they stay null until one of them has run.
            /// </summary>
            private global::System.Data.DataColumn columnID;

            private global::System.Data.DataColumn columnParentID;

            private global::System.Data.DataColumn columnName;

            private global::System.Data.DataColumn columnSequence;

            /// <summary>
            /// Typed as bool. Like every Devices column except ID, it may hold DBNull.
            /// </summary>
            private global::System.Data.DataColumn columnSimulate;

            /// <summary>
            /// Holds the device's IP address as a string. InitClass caps it at 16 characters.
            /// </summary>
            private global::System.Data.DataColumn columnIPAddress;

            private global::System.Data.DataColumn columnTCPPort;

            /// <summary>
            /// Address, Type, the timeouts, the suspend settings and the merge limits are all int
            /// columns with no default value.
            /// </summary>
            private global::System.Data.DataColumn columnAddress;

            private global::System.Data.DataColumn columnType;

            /// <summary>
            /// Parameters is the column AddDevicesRow fills from a DeviceParametersRow parent.
            /// </summary>
            private global::System.Data.DataColumn columnParameters;

            private global::System.Data.DataColumn columnReadTimeout;

            private global::System.Data.DataColumn columnWriteTimeout;

            private global::System.Data.DataColumn columnTimeoutsToSuspend;

            private global::System.Data.DataColumn columnSuspendPeriodBeforeRead;

            private global::System.Data.DataColumn columnSuspendPeriod;

            private global::System.Data.DataColumn columnMaxMergeBits;

            private global::System.Data.DataColumn columnMaxMergeWords;

            private global::System.Data.DataColumn columnUseTemplateSimple;

            /// <summary>
            /// Filled by AddDevicesRow from the first column of a Template1FoldersRootRow, when one
            /// is given.
            /// </summary>
            private global::System.Data.DataColumn columnTemplateIDSimple;

            private global::System.Data.DataColumn columnUseTemplateParam;

            /// <summary>
            /// Filled by AddDevicesRow from the first column of a Template2FoldersRootRow, when one
            /// is given.
            /// </summary>
            private global::System.Data.DataColumn columnTemplateIDParam;

            private global::System.Data.DataColumn columnStartingAddressBase;

            /// <summary>
            /// Handler lists behind the four typed Devices events. Each is null until something
            /// subscribes, and the On… overrides check it before calling.
            /// </summary>
            private DataSetTCP.DevicesRowChangeEventHandler DevicesRowChangingEvent;

            private DataSetTCP.DevicesRowChangeEventHandler DevicesRowChangedEvent;

            private DataSetTCP.DevicesRowChangeEventHandler DevicesRowDeletingEvent;

            private DataSetTCP.DevicesRowChangeEventHandler DevicesRowDeletedEvent;

            /// <summary>
            /// Normal construction creates an empty table named Devices with its full column set
            /// and its primary key.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public DevicesDataTable()
            {
                this.TableName = "Devices";
                // BeginInit and EndInit bracket the schema setup so the table is marked as
                // initializing while its columns and constraint are added.
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// Copies only table-level settings from an existing table. It creates no columns and
            /// calls neither InitClass nor InitVars, so the column fields remain null here.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCode()]
            internal DevicesDataTable(global::System.Data.DataTable table)
            {
                this.TableName = table.TableName;
                // table.DataSet is dereferenced on this line and the next two checks, so the
                // source table must belong to a DataSet. A setting is copied only when the source
                // overrides its dataset's value, and otherwise the value is left to be inherited.
                if ((table.CaseSensitive != table.DataSet.CaseSensitive))
                {
                    this.CaseSensitive = table.CaseSensitive;
                }
                // Locales are compared by their ToString name, so two CultureInfo objects for the
                // same culture count as equal.
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString()))
                {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace))
                {
                    this.Namespace = table.Namespace;
                }
                // Prefix and MinimumCapacity are copied unconditionally.
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            /// <summary>
            /// Deserialization constructor. The base restores columns and rows from the serialized
            /// data, and InitVars then binds the typed column fields to those restored columns.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected DevicesDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context)
            {
                this.InitVars();
            }

            /// <summary>
            /// Each …Column property exposes the DataColumn object held in its field, for use in
            /// expressions, bindings or direct row access. It returns null if the field has not
            /// been bound yet.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn IDColumn
            {
                get
                {
                    return this.columnID;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn ParentIDColumn
            {
                get
                {
                    return this.columnParentID;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn NameColumn
            {
                get
                {
                    return this.columnName;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn SequenceColumn
            {
                get
                {
                    return this.columnSequence;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn SimulateColumn
            {
                get
                {
                    return this.columnSimulate;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn IPAddressColumn
            {
                get
                {
                    return this.columnIPAddress;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn TCPPortColumn
            {
                get
                {
                    return this.columnTCPPort;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn AddressColumn
            {
                get
                {
                    return this.columnAddress;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn TypeColumn
            {
                get
                {
                    return this.columnType;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn ParametersColumn
            {
                get
                {
                    return this.columnParameters;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn ReadTimeoutColumn
            {
                get
                {
                    return this.columnReadTimeout;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn WriteTimeoutColumn
            {
                get
                {
                    return this.columnWriteTimeout;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn TimeoutsToSuspendColumn
            {
                get
                {
                    return this.columnTimeoutsToSuspend;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn SuspendPeriodBeforeReadColumn
            {
                get
                {
                    return this.columnSuspendPeriodBeforeRead;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn SuspendPeriodColumn
            {
                get
                {
                    return this.columnSuspendPeriod;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn MaxMergeBitsColumn
            {
                get
                {
                    return this.columnMaxMergeBits;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn MaxMergeWordsColumn
            {
                get
                {
                    return this.columnMaxMergeWords;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn UseTemplateSimpleColumn
            {
                get
                {
                    return this.columnUseTemplateSimple;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn TemplateIDSimpleColumn
            {
                get
                {
                    return this.columnTemplateIDSimple;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn UseTemplateParamColumn
            {
                get
                {
                    return this.columnUseTemplateParam;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn TemplateIDParamColumn
            {
                get
                {
                    return this.columnTemplateIDParam;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn StartingAddressBaseColumn
            {
                get
                {
                    return this.columnStartingAddressBase;
                }
            }

            /// <summary>
            /// Returns the same value as Rows.Count. Browsable(false) hides it from property grids
            /// in the designer.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count
            {
                get
                {
                    return this.Rows.Count;
                }
            }

            /// <summary>
            /// Typed positional access. An index outside 0 to Count - 1 throws, and the cast holds
            /// because NewRowFromBuilder creates DevicesRow instances.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public DataSetTCP.DevicesRow this[int index]
            {
                get
                {
                    return ((DataSetTCP.DevicesRow)(this.Rows[index]));
                }
            }

            /// <summary>
            /// Typed Devices events, each raised by its On… override after the matching untyped
            /// event. The add and remove accessors lock the table instance.
            /// </summary>
            public event DevicesRowChangeEventHandler DevicesRowChanging
            {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add
                {
                    // Combine and Remove each return a new delegate, so the field is replaced
                    // rather than modified in place.
                    this.DevicesRowChangingEvent = ((DataSetTCP.DevicesRowChangeEventHandler)(global::System.Delegate.Combine(this.DevicesRowChangingEvent, value)));
                }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove
                {
                    this.DevicesRowChangingEvent = ((DataSetTCP.DevicesRowChangeEventHandler)(global::System.Delegate.Remove(this.DevicesRowChangingEvent, value)));
                }
            }

            public event DevicesRowChangeEventHandler DevicesRowChanged
            {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add
                {
                    this.DevicesRowChangedEvent = ((DataSetTCP.DevicesRowChangeEventHandler)(global::System.Delegate.Combine(this.DevicesRowChangedEvent, value)));
                }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove
                {
                    this.DevicesRowChangedEvent = ((DataSetTCP.DevicesRowChangeEventHandler)(global::System.Delegate.Remove(this.DevicesRowChangedEvent, value)));
                }
            }

            public event DevicesRowChangeEventHandler DevicesRowDeleting
            {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add
                {
                    this.DevicesRowDeletingEvent = ((DataSetTCP.DevicesRowChangeEventHandler)(global::System.Delegate.Combine(this.DevicesRowDeletingEvent, value)));
                }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove
                {
                    this.DevicesRowDeletingEvent = ((DataSetTCP.DevicesRowChangeEventHandler)(global::System.Delegate.Remove(this.DevicesRowDeletingEvent, value)));
                }
            }

            public event DevicesRowChangeEventHandler DevicesRowDeleted
            {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add
                {
                    this.DevicesRowDeletedEvent = ((DataSetTCP.DevicesRowChangeEventHandler)(global::System.Delegate.Combine(this.DevicesRowDeletedEvent, value)));
                }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove
                {
                    this.DevicesRowDeletedEvent = ((DataSetTCP.DevicesRowChangeEventHandler)(global::System.Delegate.Remove(this.DevicesRowDeletedEvent, value)));
                }
            }

            /// <summary>
            /// Attaches a row created by this table, for example through NewDevicesRow. A duplicate
            /// ID throws a ConstraintException and the row is not added.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void AddDevicesRow(DataSetTCP.DevicesRow row)
            {
                this.Rows.Add(row);
            }

            /// <summary>
            /// Builds a Devices row from plain values plus four optional parent rows. Each parent
            /// row supplies the key for one reference column, and passing null for a parent leaves
            /// that column empty.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public DataSetTCP.DevicesRow AddDevicesRow(int ID, DataSetTCP.AddressSpaceRootRow parentAddressSpaceRootRowByAddressSpaceRootDevices, string Name, int Sequence, bool Simulate, string IPAddress, int TCPPort, int Address, int Type, DataSetTCP.DeviceParametersRow parentDeviceParametersRowByDeviceParametersDevices, int ReadTimeout, int WriteTimeout, int TimeoutsToSuspend, int SuspendPeriodBeforeRead, int SuspendPeriod, int MaxMergeBits, int MaxMergeWords, bool UseTemplateSimple, DataSetTCP.Template1FoldersRootRow parentTemplate1FoldersRootRowByTemplate1FoldersRootDevices, bool UseTemplateParam, DataSetTCP.Template2FoldersRootRow parentTemplate2FoldersRootRowByTemplate2FoldersRootDevices, int StartingAddressBase)
            {
                DataSetTCP.DevicesRow rowDevicesRow = ((DataSetTCP.DevicesRow)(this.NewRow()));
                // Positions follow InitClass: 0 ID, 1 ParentID, 2 Name, 3 Sequence, 4 Simulate, 5
                // IPAddress, 6 TCPPort, 7 Address, 8 Type, 9 Parameters, 10 to 16 timeouts,
                // suspend and merge settings, 17 UseTemplateSimple, 18 TemplateIDSimple, 19
                // UseTemplateParam, 20 TemplateIDParam, 21 StartingAddressBase.
                object[] columnValuesArray = new object[] {
                        ID,
                        null,
                        Name,
                        Sequence,
                        Simulate,
                        IPAddress,
                        TCPPort,
                        Address,
                        Type,
                        null,
                        ReadTimeout,
                        WriteTimeout,
                        TimeoutsToSuspend,
                        SuspendPeriodBeforeRead,
                        SuspendPeriod,
                        MaxMergeBits,
                        MaxMergeWords,
                        UseTemplateSimple,
                        null,
                        UseTemplateParam,
                        null,
                        StartingAddressBase};
                // A null entry left in the array tells ItemArray to use the column default, which
                // is DBNull here since InitClass sets no defaults.
                if ((parentAddressSpaceRootRowByAddressSpaceRootDevices != null))
                {
                    // Takes the value in the parent's first column. For example, a parent row
                    // whose column 0 holds 7 gives the new device ParentID 7.
                    columnValuesArray[1] = parentAddressSpaceRootRowByAddressSpaceRootDevices[0];
                }
                if ((parentDeviceParametersRowByDeviceParametersDevices != null))
                {
                    // Slot 9 is the Parameters column, filled from the first column of the
                    // DeviceParametersRow when one is given.
                    columnValuesArray[9] = parentDeviceParametersRowByDeviceParametersDevices[0];
                }
                if ((parentTemplate1FoldersRootRowByTemplate1FoldersRootDevices != null))
                {
                    // Slot 18 is TemplateIDSimple.
                    columnValuesArray[18] = parentTemplate1FoldersRootRowByTemplate1FoldersRootDevices[0];
                }
                if ((parentTemplate2FoldersRootRowByTemplate2FoldersRootDevices != null))
                {
                    // Slot 20 is TemplateIDParam.
                    columnValuesArray[20] = parentTemplate2FoldersRootRowByTemplate2FoldersRootDevices[0];
                }
                // Assigned while the row is detached. A Name over 50 characters or an IPAddress
                // over 16 characters is rejected at this point.
                rowDevicesRow.ItemArray = columnValuesArray;
                // The primary key check runs here, so a duplicate ID throws and the row is never
                // added.
                this.Rows.Add(rowDevicesRow);
                return rowDevicesRow;
            }

            /// <summary>
            /// Returns the device whose ID matches, or null if there is none. For example,
            /// FindByID(12) returns the row whose ID is 12.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public DataSetTCP.DevicesRow FindByID(int ID)
            {
                return ((DataSetTCP.DevicesRow)(this.Rows.Find(new object[] {
                            ID})));
            }

            /// <summary>
            /// Enumerates Rows, so every item it yields is a DevicesRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public virtual global::System.Collections.IEnumerator GetEnumerator()
            {
                return this.Rows.GetEnumerator();
            }

            /// <summary>
            /// Copies the Devices schema without data, then re-binds the typed column fields so
            /// they point at the clone's own columns.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public override global::System.Data.DataTable Clone()
            {
                DataSetTCP.DevicesDataTable cln = ((DataSetTCP.DevicesDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            /// <summary>
            /// Lets DataTable build instances of this typed class, for example while cloning.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override global::System.Data.DataTable CreateInstance()
            {
                return new DataSetTCP.DevicesDataTable();
            }

            /// <summary>
            /// Looks up all 22 columns by name. Any column that is missing leaves its field null.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCode()]
            internal void InitVars()
            {
                this.columnID = base.Columns["ID"];
                this.columnParentID = base.Columns["ParentID"];
                this.columnName = base.Columns["Name"];
                this.columnSequence = base.Columns["Sequence"];
                this.columnSimulate = base.Columns["Simulate"];
                this.columnIPAddress = base.Columns["IPAddress"];
                this.columnTCPPort = base.Columns["TCPPort"];
                this.columnAddress = base.Columns["Address"];
                this.columnType = base.Columns["Type"];
                this.columnParameters = base.Columns["Parameters"];
                this.columnReadTimeout = base.Columns["ReadTimeout"];
                this.columnWriteTimeout = base.Columns["WriteTimeout"];
                this.columnTimeoutsToSuspend = base.Columns["TimeoutsToSuspend"];
                this.columnSuspendPeriodBeforeRead = base.Columns["SuspendPeriodBeforeRead"];
                this.columnSuspendPeriod = base.Columns["SuspendPeriod"];
                this.columnMaxMergeBits = base.Columns["MaxMergeBits"];
                this.columnMaxMergeWords = base.Columns["MaxMergeWords"];
                this.columnUseTemplateSimple = base.Columns["UseTemplateSimple"];
                this.columnTemplateIDSimple = base.Columns["TemplateIDSimple"];
                this.columnUseTemplateParam = base.Columns["UseTemplateParam"];
                this.columnTemplateIDParam = base.Columns["TemplateIDParam"];
                this.columnStartingAddressBase = base.Columns["StartingAddressBase"];
            }

            /// <summary>
            /// Column order here defines the ItemArray slots that AddDevicesRow relies on. Adding,
            /// removing or reordering a column shifts those indexes.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCode()]
            private void InitClass()
            {
                this.columnID = new global::System.Data.DataColumn("ID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnID);
                this.columnParentID = new global::System.Data.DataColumn("ParentID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnParentID);
                this.columnName = new global::System.Data.DataColumn("Name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnName);
                this.columnSequence = new global::System.Data.DataColumn("Sequence", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSequence);
                this.columnSimulate = new global::System.Data.DataColumn("Simulate", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSimulate);
                this.columnIPAddress = new global::System.Data.DataColumn("IPAddress", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIPAddress);
                this.columnTCPPort = new global::System.Data.DataColumn("TCPPort", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTCPPort);
                this.columnAddress = new global::System.Data.DataColumn("Address", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAddress);
                this.columnType = new global::System.Data.DataColumn("Type", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnType);
                this.columnParameters = new global::System.Data.DataColumn("Parameters", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnParameters);
                this.columnReadTimeout = new global::System.Data.DataColumn("ReadTimeout", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnReadTimeout);
                this.columnWriteTimeout = new global::System.Data.DataColumn("WriteTimeout", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWriteTimeout);
                this.columnTimeoutsToSuspend = new global::System.Data.DataColumn("TimeoutsToSuspend", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTimeoutsToSuspend);
                this.columnSuspendPeriodBeforeRead = new global::System.Data.DataColumn("SuspendPeriodBeforeRead", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSuspendPeriodBeforeRead);
                this.columnSuspendPeriod = new global::System.Data.DataColumn("SuspendPeriod", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSuspendPeriod);
                this.columnMaxMergeBits = new global::System.Data.DataColumn("MaxMergeBits", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMaxMergeBits);
                this.columnMaxMergeWords = new global::System.Data.DataColumn("MaxMergeWords", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMaxMergeWords);
                this.columnUseTemplateSimple = new global::System.Data.DataColumn("UseTemplateSimple", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUseTemplateSimple);
                this.columnTemplateIDSimple = new global::System.Data.DataColumn("TemplateIDSimple", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTemplateIDSimple);
                this.columnUseTemplateParam = new global::System.Data.DataColumn("UseTemplateParam", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUseTemplateParam);
                this.columnTemplateIDParam = new global::System.Data.DataColumn("TemplateIDParam", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTemplateIDParam);
                this.columnStartingAddressBase = new global::System.Data.DataColumn("StartingAddressBase", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnStartingAddressBase);
                // The true argument makes ID the primary key, which is what Rows.Find, and so
                // FindByID, require.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                    this.columnID}, true));
                // ID may never be DBNull, and it must be unique across rows.
                this.columnID.AllowDBNull = false;
                this.columnID.Unique = true;
                this.columnName.MaxLength = 50;
                this.columnIPAddress.MaxLength = 16;
            }

            /// <summary>
            /// Returns a detached DevicesRow that is not in Rows until it is passed to
            /// AddDevicesRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public DataSetTCP.DevicesRow NewDevicesRow()
            {
                return ((DataSetTCP.DevicesRow)(this.NewRow()));
            }

            /// <summary>
            /// Called by NewRow. This is what guarantees every row of the table is a DevicesRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder)
            {
                return new DataSetTCP.DevicesRow(builder);
            }

            /// <summary>
            /// Tells DataTable which row class to use when it builds typed row arrays.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override global::System.Type GetRowType()
            {
                return typeof(DataSetTCP.DevicesRow);
            }

            /// <summary>
            /// Base first, so untyped RowChanged handlers run before DevicesRowChanged handlers.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e)
            {
                base.OnRowChanged(e);
                // Skipped when nobody subscribes, so with no handlers only the base behaviour
                // runs.
                if ((this.DevicesRowChangedEvent != null))
                {
                    this.DevicesRowChangedEvent(this, new DataSetTCP.DevicesRowChangeEvent(((DataSetTCP.DevicesRow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Raises the untyped RowChanging event first, then the typed DevicesRowChanging event
            /// with the same row and action.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e)
            {
                base.OnRowChanging(e);
                if ((this.DevicesRowChangingEvent != null))
                {
                    this.DevicesRowChangingEvent(this, new DataSetTCP.DevicesRowChangeEvent(((DataSetTCP.DevicesRow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Runs after the base RowDeleted event and passes the deleted row on, cast to
            /// DevicesRow, together with its DataRowAction.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e)
            {
                base.OnRowDeleted(e);
                if ((this.DevicesRowDeletedEvent != null))
                {
                    this.DevicesRowDeletedEvent(this, new DataSetTCP.DevicesRowChangeEvent(((DataSetTCP.DevicesRow)(e.Row)), e.Action));
                }
            }
        }
    }
}
#pragma warning restore 1591
