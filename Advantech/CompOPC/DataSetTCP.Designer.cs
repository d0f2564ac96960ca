#pragma warning disable 1591

namespace Advantech.CompOPC {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class DataSetTCP : global::System.Data.DataSet {

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        protected override void ReadXmlSerializable(global::System.Xml.XmlReader reader) {
            if ((this.DetermineSchemaSerializationMode(reader) == global::System.Data.SchemaSerializationMode.IncludeSchema)) {
                this.Reset();
                global::System.Data.DataSet ds = new global::System.Data.DataSet();
                ds.ReadXml(reader);
                if ((ds.Tables["AddressSpaceRoot"] != null)) {
                    base.Tables.Add(new AddressSpaceRootDataTable(ds.Tables["AddressSpaceRoot"]));
                }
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
                if ((ds.Tables["LimitAlarmDefinitions"] != null)) {
                    base.Tables.Add(new LimitAlarmDefinitionsDataTable(ds.Tables["LimitAlarmDefinitions"]));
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
                if ((ds.Tables["TemplatesRoot"] != null)) {
                    base.Tables.Add(new TemplatesRootDataTable(ds.Tables["TemplatesRoot"]));
                }
                this.DataSetName = ds.DataSetName;
                this.Prefix = ds.Prefix;
                this.Namespace = ds.Namespace;
                this.Locale = ds.Locale;
                this.CaseSensitive = ds.CaseSensitive;
                this.EnforceConstraints = ds.EnforceConstraints;
                this.Merge(ds, false, global::System.Data.MissingSchemaAction.Add);
                this.InitVars();
            }
            else {
                this.ReadXml(reader);
                this.InitVars();
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        protected override global::System.Xml.Schema.XmlSchema GetSchemaSerializable() {
            global::System.IO.MemoryStream stream = new global::System.IO.MemoryStream();
            this.WriteXmlSchema(new global::System.Xml.XmlTextWriter(stream, null));
            stream.Position = 0;
            return global::System.Xml.Schema.XmlSchema.Read(new global::System.Xml.XmlTextReader(stream), null);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal void InitVars() {
            this.InitVars(true);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        internal void InitVars(bool initTable) {
            this.tableAddressSpaceRoot = ((AddressSpaceRootDataTable)(base.Tables["AddressSpaceRoot"]));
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
            this.tableTemplatesRoot = ((TemplatesRootDataTable)(base.Tables["TemplatesRoot"]));
            if ((initTable == true)) {
                if ((this.tableTemplatesRoot != null)) {
                    this.tableTemplatesRoot.InitVars();
                }
            }
            this.relationConversionsRootConversions = this.Relations["ConversionsRootConversions"];
            this.relationConversionsDataItems = this.Relations["ConversionsDataItems"];
            this.relationDigitalAlarmDefinitionsDataItems1 = this.Relations["DigitalAlarmDefinitionsDataItems1"];
            this.relationFoldersDataItems = this.Relations["FoldersDataItems"];
            this.relationLimitAlarmDefinitionsDataItems1 = this.Relations["LimitAlarmDefinitionsDataItems1"];
            this.relationSimulationSignalsDataItems1 = this.Relations["SimulationSignalsDataItems1"];
            this.relationConversionsDataItemsRoot = this.Relations["ConversionsDataItemsRoot"];
            this.relationDevicesDataItemsRoot = this.Relations["DevicesDataItemsRoot"];
            this.relationDigitalAlarmDefinitionsDataItemsRoot = this.Relations["DigitalAlarmDefinitionsDataItemsRoot"];
            this.relationLimitAlarmDefinitionsDataItemsRoot = this.Relations["LimitAlarmDefinitionsDataItemsRoot"];
            this.relationDeviceParametersRootDeviceParameters = this.Relations["DeviceParametersRootDeviceParameters"];
            this.relationAddressSpaceRootDevices = this.Relations["AddressSpaceRootDevices"];
            this.relationDeviceParametersDevices = this.Relations["DeviceParametersDevices"];
            this.relationTemplate1FoldersRootDevices = this.Relations["Template1FoldersRootDevices"];
            this.relationTemplate2FoldersRootDevices = this.Relations["Template2FoldersRootDevices"];
            this.relationAlarmDefinitionsRootDigitalAlarmDefinitions = this.Relations["AlarmDefinitionsRootDigitalAlarmDefinitions"];
            this.relationDevicesFolders = this.Relations["DevicesFolders"];
            this.relationFoldersFolders = this.Relations["FoldersFolders"];
            this.relationTemplate1FoldersRootFolders = this.Relations["Template1FoldersRootFolders"];
            this.relationTemplate2FoldersRootFolders = this.Relations["Template2FoldersRootFolders"];
            this.relationConversionsIntrinsicConversions = this.Relations["ConversionsIntrinsicConversions"];
            this.relationAlarmDefinitionsRootLimitAlarmDefinitions = this.Relations["AlarmDefinitionsRootLimitAlarmDefinitions"];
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
        }
    }
}

#pragma warning restore 1591
