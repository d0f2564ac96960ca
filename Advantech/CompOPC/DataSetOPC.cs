/*
 * Reloads a strongly typed data set from XML and keeps its cached table and relation fields
 * pointed at the live objects in its collections. ReadXmlSerializable either rebuilds the table
 * set from a stream that carries its own schema, or reads plain data into the tables already
 * defined. Both paths end in InitVars, which looks each table and relation up by name, casts each
 * table to its typed class and can let each table rebind its own members. GetSchemaSerializable
 * writes the current schema to memory and parses it back as an XmlSchema object. Every lookup uses
 * an exact name string, so those strings must match the names in the loaded schema.
 */
#pragma warning disable 1591

namespace Advantech.CompOPC {
    
    
    public partial class DataSetOPC : global::System.Data.DataSet {
        
        /// <summary>
        /// Runs when the set is read back through XML serialization. The stream decides the branch:
        /// with an inline schema, the set is torn down and rebuilt from that schema; with data
        /// only, the existing tables receive the rows directly. Both branches refresh the typed
        /// fields, so table properties can be used as soon as loading returns.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        protected override void ReadXmlSerializable(global::System.Xml.XmlReader reader) {
            // DetermineSchemaSerializationMode reads the serialization mode declared in the
            // stream; IncludeSchema means the XML holds table layouts as well as rows, so the
            // layouts come from the stream rather than from this class.
            if ((this.DetermineSchemaSerializationMode(reader) == global::System.Data.SchemaSerializationMode.IncludeSchema)) {
                // Reset drops the current tables and relations first; Tables.Add below throws a
                // DuplicateNameException if a table with the same name is still present.
                this.Reset();
                // A plain DataSet is used as a staging area, so the XML and its schema can be
                // parsed without touching this set's typed tables.
                global::System.Data.DataSet ds = new global::System.Data.DataSet();
                ds.ReadXml(reader);
                // Each known name is looked up in the staged set, and a name missing from the XML
                // gives null, so that typed table is not created. For example, a stream holding
                // only Devices and Ports yields just those two typed tables, and InitVars later
                // leaves the other table fields null.
                if ((ds.Tables["AddressSpaceRoot"] != null)) {
                    // The typed table is built from the staged one and added before Merge runs, so
                    // Merge finds a typed table under the same name and puts the rows into it
                    // instead of creating a plain DataTable.
                    base.Tables.Add(new AddressSpaceRootDataTable(ds.Tables["AddressSpaceRoot"]));
                }
                // Every later check repeats the same pairing of a table name with its typed class;
                // adding a table to the schema takes a matching check here and a matching block in
                // InitVars, because neither list is derived from the other.
                if ((ds.Tables["AlarmDefinitionsRoot"] != null)) {
                    base.Tables.Add(new AlarmDefinitionsRootDataTable(ds.Tables["AlarmDefinitionsRoot"]));
                }
                if ((ds.Tables["Conversions"] != null)) {
                    base.Tables.Add(new ConversionsDataTable(ds.Tables["Conversions"]));
                }
                if ((ds.Tables["ConversionsRoot"] != null)) {
                    base.Tables.Add(new ConversionsRootDataTable(ds.Tables["ConversionsRoot"]));
                }
                if ((ds.Tables["DataItems"] != null)) {
                    base.Tables.Add(new DataItemsDataTable(ds.Tables["DataItems"]));
                }
                if ((ds.Tables["DataItemsRoot"] != null)) {
                    base.Tables.Add(new DataItemsRootDataTable(ds.Tables["DataItemsRoot"]));
                }
                if ((ds.Tables["DBVersions"] != null)) {
                    base.Tables.Add(new DBVersionsDataTable(ds.Tables["DBVersions"]));
                }
                if ((ds.Tables["DeletedObjects"] != null)) {
                    base.Tables.Add(new DeletedObjectsDataTable(ds.Tables["DeletedObjects"]));
                }
                if ((ds.Tables["DeviceParameters"] != null)) {
                    base.Tables.Add(new DeviceParametersDataTable(ds.Tables["DeviceParameters"]));
                }
                if ((ds.Tables["DeviceParametersRoot"] != null)) {
                    base.Tables.Add(new DeviceParametersRootDataTable(ds.Tables["DeviceParametersRoot"]));
                }
                if ((ds.Tables["Devices"] != null)) {
                    base.Tables.Add(new DevicesDataTable(ds.Tables["Devices"]));
                }
                if ((ds.Tables["DigitalAlarmDefinitions"] != null)) {
                    base.Tables.Add(new DigitalAlarmDefinitionsDataTable(ds.Tables["DigitalAlarmDefinitions"]));
                }
                if ((ds.Tables["Folders"] != null)) {
                    base.Tables.Add(new FoldersDataTable(ds.Tables["Folders"]));
                }
                if ((ds.Tables["IDSequences"] != null)) {
                    base.Tables.Add(new IDSequencesDataTable(ds.Tables["IDSequences"]));
                }
                if ((ds.Tables["IntrinsicConversions"] != null)) {
                    base.Tables.Add(new IntrinsicConversionsDataTable(ds.Tables["IntrinsicConversions"]));
                }
                // The name string and the typed class must refer to the same table; if the string
                // does not match the staged table's name, the lookup gives null and the table's
                // data later arrives only as an untyped table through Merge.
                if ((ds.Tables["LimitAlarmDefinitions"] != null)) {
                    base.Tables.Add(new LimitAlarmDefinitionsDataTable(ds.Tables["LimitAlarmDefinitions"]));
                }
                if ((ds.Tables["Ports"] != null)) {
                    base.Tables.Add(new PortsDataTable(ds.Tables["Ports"]));
                }
                if ((ds.Tables["SimulationSignals"] != null)) {
                    base.Tables.Add(new SimulationSignalsDataTable(ds.Tables["SimulationSignals"]));
                }
                if ((ds.Tables["SimulationSignalsRoot"] != null)) {
                    base.Tables.Add(new SimulationSignalsRootDataTable(ds.Tables["SimulationSignalsRoot"]));
                }
                if ((ds.Tables["TableIDs"] != null)) {
                    base.Tables.Add(new TableIDsDataTable(ds.Tables["TableIDs"]));
                }
                if ((ds.Tables["Template1DataItems"] != null)) {
                    base.Tables.Add(new Template1DataItemsDataTable(ds.Tables["Template1DataItems"]));
                }
                if ((ds.Tables["Template1DataItemsRoot"] != null)) {
                    base.Tables.Add(new Template1DataItemsRootDataTable(ds.Tables["Template1DataItemsRoot"]));
                }
                if ((ds.Tables["Template1Folders"] != null)) {
                    base.Tables.Add(new Template1FoldersDataTable(ds.Tables["Template1Folders"]));
                }
                if ((ds.Tables["Template1FoldersRoot"] != null)) {
                    base.Tables.Add(new Template1FoldersRootDataTable(ds.Tables["Template1FoldersRoot"]));
                }
                if ((ds.Tables["Template2DataItems"] != null)) {
                    base.Tables.Add(new Template2DataItemsDataTable(ds.Tables["Template2DataItems"]));
                }
                if ((ds.Tables["Template2DataItemsRoot"] != null)) {
                    base.Tables.Add(new Template2DataItemsRootDataTable(ds.Tables["Template2DataItemsRoot"]));
                }
                if ((ds.Tables["Template2Folders"] != null)) {
                    base.Tables.Add(new Template2FoldersDataTable(ds.Tables["Template2Folders"]));
                }
                if ((ds.Tables["Template2FoldersRoot"] != null)) {
                    base.Tables.Add(new Template2FoldersRootDataTable(ds.Tables["Template2FoldersRoot"]));
                }
                // TemplatesRoot is the last known name; any other table in the stream is not
                // wrapped here but still reaches this set through Merge as an untyped table.
                if ((ds.Tables["TemplatesRoot"] != null)) {
                    base.Tables.Add(new TemplatesRootDataTable(ds.Tables["TemplatesRoot"]));
                }
                // Set-level settings are copied from the staged set, so the rebuilt set carries
                // the name, prefix, namespace and culture that the XML declared.
                this.DataSetName = ds.DataSetName;
                this.Prefix = ds.Prefix;
                this.Namespace = ds.Namespace;
                this.Locale = ds.Locale;
                // CaseSensitive and EnforceConstraints are copied before Merge, so the rows arrive
                // in a set whose comparison and constraint settings already match the stream's.
                this.CaseSensitive = ds.CaseSensitive;
                this.EnforceConstraints = ds.EnforceConstraints;
                // With preserveChanges false, incoming values replace any current ones for
                // matching rows; MissingSchemaAction.Add adds any table or column that exists only
                // in the staged set instead of dropping its data.
                this.Merge(ds, false, global::System.Data.MissingSchemaAction.Add);
                // Runs after Merge because Reset and the re-added tables leave every cached field
                // stale; this points the fields at the tables and relations now in the
                // collections.
                this.InitVars();
            }
            else {
                // With the schema excluded, the stream holds data only, so it is read straight
                // into the tables this set already defines; no Reset happens here and the existing
                // table objects stay in place.
                this.ReadXml(reader);
                // Refreshes every cached field from the collections so the fields match whatever
                // the read left in place.
                this.InitVars();
            }
        }

        /// <summary>
        /// Supplies the schema used when the set is described for XML serialization. The schema is
        /// produced by writing it out with WriteXmlSchema and parsing the bytes back, so it
        /// reflects the tables, columns and relations present when the method is called.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        protected override global::System.Xml.Schema.XmlSchema GetSchemaSerializable() {
            // An in-memory stream holds the written schema only for the round trip; nothing goes
            // to disk.
            global::System.IO.MemoryStream stream = new global::System.IO.MemoryStream();
            // A null encoding makes XmlTextWriter write UTF-8 and leave the encoding attribute out
            // of the XML declaration.
            this.WriteXmlSchema(new global::System.Xml.XmlTextWriter(stream, null));
            // Writing leaves the position at the end of the stream; rewinding to zero is needed,
            // or the reader would start past the last byte and find no schema to parse.
            stream.Position = 0;
            // With a null validation handler, XmlSchema.Read throws on schema syntax errors
            // instead of reporting them through a callback.
            return global::System.Xml.Schema.XmlSchema.Read(new global::System.Xml.XmlTextReader(stream), null);
        }
        
        /// <summary>
        /// Shorthand for InitVars(true): refreshes the cached fields and also has each present
        /// typed table run its own InitVars. Both branches of ReadXmlSerializable use this form.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        internal void InitVars() {
            this.InitVars(true);
        }
        
        /// <summary>
        /// Points each cached table and relation field at the object of the same name in this set's
        /// collections. Passing false skips the per-table InitVars calls and refreshes only this
        /// class's own fields.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        internal void InitVars(bool initTable) {
            // Tables[name] gives null for a name not in the collection, and casting null is
            // allowed, so a missing table leaves its field null rather than failing; a table
            // stored under this name as a different class makes the cast throw
            // InvalidCastException.
            this.tableAddressSpaceRoot = ((AddressSpaceRootDataTable)(base.Tables["AddressSpaceRoot"]));
            // The table's own InitVars runs only when requested and only on a table that exists;
            // the null check covers tables left out by a schema-including read.
            if ((initTable == true)) {
                if ((this.tableAddressSpaceRoot != null)) {
                    this.tableAddressSpaceRoot.InitVars();
                }
            }
            this.tableAlarmDefinitionsRoot = ((AlarmDefinitionsRootDataTable)(base.Tables["AlarmDefinitionsRoot"]));
            if ((initTable == true)) {
                if ((this.tableAlarmDefinitionsRoot != null)) {
                    this.tableAlarmDefinitionsRoot.InitVars();
                }
            }
            this.tableConversions = ((ConversionsDataTable)(base.Tables["Conversions"]));
            if ((initTable == true)) {
                if ((this.tableConversions != null)) {
                    this.tableConversions.InitVars();
                }
            }
            this.tableConversionsRoot = ((ConversionsRootDataTable)(base.Tables["ConversionsRoot"]));
            if ((initTable == true)) {
                if ((this.tableConversionsRoot != null)) {
                    this.tableConversionsRoot.InitVars();
                }
            }
            this.tableDataItems = ((DataItemsDataTable)(base.Tables["DataItems"]));
            if ((initTable == true)) {
                if ((this.tableDataItems != null)) {
                    this.tableDataItems.InitVars();
                }
            }
            this.tableDataItemsRoot = ((DataItemsRootDataTable)(base.Tables["DataItemsRoot"]));
            if ((initTable == true)) {
                if ((this.tableDataItemsRoot != null)) {
                    this.tableDataItemsRoot.InitVars();
                }
            }
            this.tableDBVersions = ((DBVersionsDataTable)(base.Tables["DBVersions"]));
            if ((initTable == true)) {
                if ((this.tableDBVersions != null)) {
                    this.tableDBVersions.InitVars();
                }
            }
            this.tableDeletedObjects = ((DeletedObjectsDataTable)(base.Tables["DeletedObjects"]));
            if ((initTable == true)) {
                if ((this.tableDeletedObjects != null)) {
                    this.tableDeletedObjects.InitVars();
                }
            }
            this.tableDeviceParameters = ((DeviceParametersDataTable)(base.Tables["DeviceParameters"]));
            if ((initTable == true)) {
                if ((this.tableDeviceParameters != null)) {
                    this.tableDeviceParameters.InitVars();
                }
            }
            this.tableDeviceParametersRoot = ((DeviceParametersRootDataTable)(base.Tables["DeviceParametersRoot"]));
            if ((initTable == true)) {
                if ((this.tableDeviceParametersRoot != null)) {
                    this.tableDeviceParametersRoot.InitVars();
                }
            }
            this.tableDevices = ((DevicesDataTable)(base.Tables["Devices"]));
            if ((initTable == true)) {
                if ((this.tableDevices != null)) {
                    this.tableDevices.InitVars();
                }
            }
            this.tableDigitalAlarmDefinitions = ((DigitalAlarmDefinitionsDataTable)(base.Tables["DigitalAlarmDefinitions"]));
            if ((initTable == true)) {
                if ((this.tableDigitalAlarmDefinitions != null)) {
                    this.tableDigitalAlarmDefinitions.InitVars();
                }
            }
            this.tableFolders = ((FoldersDataTable)(base.Tables["Folders"]));
            if ((initTable == true)) {
                if ((this.tableFolders != null)) {
                    this.tableFolders.InitVars();
                }
            }
            this.tableIDSequences = ((IDSequencesDataTable)(base.Tables["IDSequences"]));
            if ((initTable == true)) {
                if ((this.tableIDSequences != null)) {
                    this.tableIDSequences.InitVars();
                }
            }
            this.tableIntrinsicConversions = ((IntrinsicConversionsDataTable)(base.Tables["IntrinsicConversions"]));
            if ((initTable == true)) {
                if ((this.tableIntrinsicConversions != null)) {
                    this.tableIntrinsicConversions.InitVars();
                }
            }
            this.tableLimitAlarmDefinitions = ((LimitAlarmDefinitionsDataTable)(base.Tables["LimitAlarmDefinitions"]));
            if ((initTable == true)) {
                if ((this.tableLimitAlarmDefinitions != null)) {
                    this.tableLimitAlarmDefinitions.InitVars();
                }
            }
            this.tablePorts = ((PortsDataTable)(base.Tables["Ports"]));
            if ((initTable == true)) {
                if ((this.tablePorts != null)) {
                    this.tablePorts.InitVars();
                }
            }
            this.tableSimulationSignals = ((SimulationSignalsDataTable)(base.Tables["SimulationSignals"]));
            if ((initTable == true)) {
                if ((this.tableSimulationSignals != null)) {
                    this.tableSimulationSignals.InitVars();
                }
            }
            this.tableSimulationSignalsRoot = ((SimulationSignalsRootDataTable)(base.Tables["SimulationSignalsRoot"]));
            if ((initTable == true)) {
                if ((this.tableSimulationSignalsRoot != null)) {
                    this.tableSimulationSignalsRoot.InitVars();
                }
            }
            // Each name string here must match the one used in ReadXmlSerializable; a mismatch
            // would leave the field null even though the table was loaded.
            this.tableTableIDs = ((TableIDsDataTable)(base.Tables["TableIDs"]));
            if ((initTable == true)) {
                if ((this.tableTableIDs != null)) {
                    this.tableTableIDs.InitVars();
                }
            }
            this.tableTemplate1DataItems = ((Template1DataItemsDataTable)(base.Tables["Template1DataItems"]));
            if ((initTable == true)) {
                if ((this.tableTemplate1DataItems != null)) {
                    this.tableTemplate1DataItems.InitVars();
                }
            }
            this.tableTemplate1DataItemsRoot = ((Template1DataItemsRootDataTable)(base.Tables["Template1DataItemsRoot"]));
            if ((initTable == true)) {
                if ((this.tableTemplate1DataItemsRoot != null)) {
                    this.tableTemplate1DataItemsRoot.InitVars();
                }
            }
            this.tableTemplate1Folders = ((Template1FoldersDataTable)(base.Tables["Template1Folders"]));
            if ((initTable == true)) {
                if ((this.tableTemplate1Folders != null)) {
                    this.tableTemplate1Folders.InitVars();
                }
            }
            this.tableTemplate1FoldersRoot = ((Template1FoldersRootDataTable)(base.Tables["Template1FoldersRoot"]));
            if ((initTable == true)) {
                if ((this.tableTemplate1FoldersRoot != null)) {
                    this.tableTemplate1FoldersRoot.InitVars();
                }
            }
            this.tableTemplate2DataItems = ((Template2DataItemsDataTable)(base.Tables["Template2DataItems"]));
            if ((initTable == true)) {
                if ((this.tableTemplate2DataItems != null)) {
                    this.tableTemplate2DataItems.InitVars();
                }
            }
            this.tableTemplate2DataItemsRoot = ((Template2DataItemsRootDataTable)(base.Tables["Template2DataItemsRoot"]));
            if ((initTable == true)) {
                if ((this.tableTemplate2DataItemsRoot != null)) {
                    this.tableTemplate2DataItemsRoot.InitVars();
                }
            }
            this.tableTemplate2Folders = ((Template2FoldersDataTable)(base.Tables["Template2Folders"]));
            if ((initTable == true)) {
                if ((this.tableTemplate2Folders != null)) {
                    this.tableTemplate2Folders.InitVars();
                }
            }
            this.tableTemplate2FoldersRoot = ((Template2FoldersRootDataTable)(base.Tables["Template2FoldersRoot"]));
            if ((initTable == true)) {
                if ((this.tableTemplate2FoldersRoot != null)) {
                    this.tableTemplate2FoldersRoot.InitVars();
                }
            }
            // TemplatesRoot closes the table list; after it, each table field holds either the
            // live typed table or null.
            this.tableTemplatesRoot = ((TemplatesRootDataTable)(base.Tables["TemplatesRoot"]));
            if ((initTable == true)) {
                if ((this.tableTemplatesRoot != null)) {
                    this.tableTemplatesRoot.InitVars();
                }
            }
            // Relations are fetched only after all table fields are set; the string indexer of the
            // relation collection returns null for an unknown name, so a relation absent from the
            // loaded schema leaves its field null instead of throwing.
            this.relationConversionsRootConversions = this.Relations["ConversionsRootConversions"];
            this.relationConversionsDeviceDataItems = this.Relations["ConversionsDeviceDataItems"];
            // Relations named with a trailing 1 or 2 share a base name with another entry here;
            // only the exact string tells them apart, so the suffix must be kept when editing
            // these lookups.
            this.relationDigitalAlarmDefinitionsDataItems1 = this.Relations["DigitalAlarmDefinitionsDataItems1"];
            this.relationFoldersDataItems = this.Relations["FoldersDataItems"];
            this.relationLimitAlarmDefinitionsDataItems1 = this.Relations["LimitAlarmDefinitionsDataItems1"];
            this.relationSimulationSignalsDataItems1 = this.Relations["SimulationSignalsDataItems1"];
            this.relationConversionsDataItems2 = this.Relations["ConversionsDataItems2"];
            this.relationDevicesDataItemsRoot = this.Relations["DevicesDataItemsRoot"];
            this.relationDigitalAlarmDefinitionsDataItems2 = this.Relations["DigitalAlarmDefinitionsDataItems2"];
            this.relationLimitAlarmDefinitionsDataItems2 = this.Relations["LimitAlarmDefinitionsDataItems2"];
            this.relationSimulationSignalsDataItems2 = this.Relations["SimulationSignalsDataItems2"];
            this.relationDeviceParametersRootDeviceParameters = this.Relations["DeviceParametersRootDeviceParameters"];
            this.relationDeviceParametersDevices = this.Relations["DeviceParametersDevices"];
            this.relationTemplate1FoldersRootDevices = this.Relations["Template1FoldersRootDevices"];
            this.relationTemplate2FoldersRootDevices = this.Relations["Template2FoldersRootDevices"];
            this.relationAlarmDefinitionsRootDigitalAlarmDefinitions = this.Relations["AlarmDefinitionsRootDigitalAlarmDefinitions"];
            this.relationDevicesFolders1 = this.Relations["DevicesFolders1"];
            // FoldersFolders pairs Folders with itself; like every relation here it is only looked
            // up, not created, so its presence depends entirely on the loaded schema.
            this.relationFoldersFolders = this.Relations["FoldersFolders"];
            this.relationTemplate1FoldersRootFolders = this.Relations["Template1FoldersRootFolders"];
            this.relationTemplate2FoldersRootFolders = this.Relations["Template2FoldersRootFolders"];
            this.relationConversionsIntrinsicConversions = this.Relations["ConversionsIntrinsicConversions"];
            this.relationAlarmDefinitionsRootLimitAlarmDefinitions = this.Relations["AlarmDefinitionsRootLimitAlarmDefinitions"];
            this.relationAddressSpaceRootPorts = this.Relations["AddressSpaceRootPorts"];
            this.relationSimulationSignalsRootSimulationSignals = this.Relations["SimulationSignalsRootSimulationSignals"];
            this.relationTemplate1FoldersTemplate1DataItems = this.Relations["Template1FoldersTemplate1DataItems"];
            this.relationTemplate1FoldersRootTemplate1DataItemsRoot = this.Relations["Template1FoldersRootTemplate1DataItemsRoot"];
            this.relationTemplate1FoldersRootTemplate1Folders = this.Relations["Template1FoldersRootTemplate1Folders"];
            this.relationTemplate1FoldersTemplate1Folders = this.Relations["Template1FoldersTemplate1Folders"];
            this.relationTemplatesRootTemplate1FoldersRoot = this.Relations["TemplatesRootTemplate1FoldersRoot"];
            this.relationTemplate2FoldersTemplate2DataItems = this.Relations["Template2FoldersTemplate2DataItems"];
            this.relationTemplate2FoldersRootTemplate2DataItemsRoot = this.Relations["Template2FoldersRootTemplate2DataItemsRoot"];
            this.relationTemplate2FoldersRootTemplate2Folders = this.Relations["Template2FoldersRootTemplate2Folders"];
            this.relationTemplate2FoldersTemplate2Folders = this.Relations["Template2FoldersTemplate2Folders"];
            this.relationTemplatesRootTemplate2FoldersRoot = this.Relations["TemplatesRootTemplate2FoldersRoot"];
            // PortsDevices is the last relation fetched; a relation added to the schema needs its
            // own lookup here, or this method will not refresh its field.
            this.relationPortsDevices = this.Relations["PortsDevices"];
        }
    }
}

#pragma warning restore 1591
