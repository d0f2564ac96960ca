using System;
using System.CodeDom.Compiler;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Runtime.Serialization;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace Advantech.CompOPC
{
   public partial class DataSetOPC : DataSet
   {
      public partial class DataItemsRootDataTable : DataTable, IEnumerable
      {
         [DebuggerNonUserCode]
         public DataColumn SequenceColumn
         {
            get
            {
               return this.columnSequence;
            }
         }
         [DebuggerNonUserCode]
         public DataColumn MonitorColumn
         {
            get
            {
               return this.columnMonitor;
            }
         }
         [DebuggerNonUserCode]
         public DataColumn SimulateColumn
         {
            get
            {
               return this.columnSimulate;
            }
         }
         [DebuggerNonUserCode]
         public DataColumn SimulationSignalColumn
         {
            get
            {
               return this.columnSimulationSignal;
            }
         }
         [DebuggerNonUserCode]
         public DataColumn VectorColumn
         {
            get
            {
               return this.columnVector;
            }
         }
         [DebuggerNonUserCode]
         public DataColumn VectorLowerBoundColumn
         {
            get
            {
               return this.columnVectorLowerBound;
            }
         }
         [DebuggerNonUserCode]
         public DataColumn VectorNumElementsColumn
         {
            get
            {
               return this.columnVectorNumElements;
            }
         }
         [DebuggerNonUserCode]
         public DataColumn ManualColumn
         {
            get
            {
               return this.columnManual;
            }
         }
         [DebuggerNonUserCode]
         public DataColumn ManualValueColumn
         {
            get
            {
               return this.columnManualValue;
            }
         }
         [DebuggerNonUserCode]
         public DataColumn UseConversionColumn
         {
            get
            {
               return this.columnUseConversion;
            }
         }
         [DebuggerNonUserCode]
         public DataColumn ConversionColumn
         {
            get
            {
               return this.columnConversion;
            }
         }
         [DebuggerNonUserCode]
         public DataColumn EUUnitsColumn
         {
            get
            {
               return this.columnEUUnits;
            }
         }
         [DebuggerNonUserCode]
         public DataColumn DescriptionColumn
         {
            get
            {
               return this.columnDescription;
            }
         }
         [DebuggerNonUserCode]
         public DataColumn CloseLabelColumn
         {
            get
            {
               return this.columnCloseLabel;
            }
         }
         [DebuggerNonUserCode]
         public DataColumn OpenLabelColumn
         {
            get
            {
               return this.columnOpenLabel;
            }
         }
         [DebuggerNonUserCode]
         public DataColumn DefDisplayColumn
         {
            get
            {
               return this.columnDefDisplay;
            }
         }
         [DebuggerNonUserCode]
         public DataColumn FgColorColumn
         {
            get
            {
               return this.columnFgColor;
            }
         }
         [DebuggerNonUserCode]
         public DataColumn BkColorColumn
         {
            get
            {
               return this.columnBkColor;
            }
         }
         [DebuggerNonUserCode]
         public DataColumn BlinkColumn
         {
            get
            {
               return this.columnBlink;
            }
         }
         [DebuggerNonUserCode]
         public DataColumn BMPFileColumn
         {
            get
            {
               return this.columnBMPFile;
            }
         }
         [DebuggerNonUserCode]
         public DataColumn SoundFileColumn
         {
            get
            {
               return this.columnSoundFile;
            }
         }
         [DebuggerNonUserCode]
         public DataColumn HTMLFileColumn
         {
            get
            {
               return this.columnHTMLFile;
            }
         }
         [DebuggerNonUserCode]
         public DataColumn AVIFileColumn
         {
            get
            {
               return this.columnAVIFile;
            }
         }
         [DebuggerNonUserCode]
         public DataColumn LocationTypeColumn
         {
            get
            {
               return this.columnLocationType;
            }
         }
         [DebuggerNonUserCode]
         public DataColumn StartingAddressColumn
         {
            get
            {
               return this.columnStartingAddress;
            }
         }
         [DebuggerNonUserCode]
         public DataColumn BitFieldColumn
         {
            get
            {
               return this.columnBitField;
            }
         }
         [DebuggerNonUserCode]
         public DataColumn BitNumberColumn
         {
            get
            {
               return this.columnBitNumber;
            }
         }
         [DebuggerNonUserCode]
         public DataColumn BitCountColumn
         {
            get
            {
               return this.columnBitCount;
            }
         }
         [DebuggerNonUserCode]
         public DataColumn ModbusTypeColumn
         {
            get
            {
               return this.columnModbusType;
            }
         }
         [DebuggerNonUserCode]
         public DataColumn DataLengthColumn
         {
            get
            {
               return this.columnDataLength;
            }
         }
         [DebuggerNonUserCode]
         public DataColumn GenerateAlarmsColumn
         {
            get
            {
               return this.columnGenerateAlarms;
            }
         }
         [DebuggerNonUserCode]
         public DataColumn MessagePrefixColumn
         {
            get
            {
               return this.columnMessagePrefix;
            }
         }
         [DebuggerNonUserCode]
         public DataColumn DigitalAlarmDefinitionColumn
         {
            get
            {
               return this.columnDigitalAlarmDefinition;
            }
         }
         [DebuggerNonUserCode]
         public DataColumn LimitAlarmDefinitionColumn
         {
            get
            {
               return this.columnLimitAlarmDefinition;
            }
         }
         [DebuggerNonUserCode]
         [Browsable(false)]
         public int Count
         {
            get
            {
               return this.Rows.Count;
            }
         }
         [DebuggerNonUserCode]
         public DataItemsRootRow this[int index]
         {
            get
            {
               return (DataItemsRootRow)this.Rows[index];
            }
         }


         [DebuggerNonUserCode]
         public void AddDataItemsRootRow(DataItemsRootRow row)
         {
            this.Rows.Add(row);
         }
         [DebuggerNonUserCode]
         public DataItemsRootRow AddDataItemsRootRow(int ID, DevicesRow parentDevicesRowByDevicesDataItemsRoot, string Name, int Sequence, bool Monitor, bool Simulate, SimulationSignalsRow parentSimulationSignalsRowBySimulationSignalsDataItems2, bool Vector, int VectorLowerBound, int VectorNumElements, bool Manual, string ManualValue, bool UseConversion, ConversionsRow parentConversionsRowByConversionsDataItems2, string EUUnits, string Description, string CloseLabel, string OpenLabel, string DefDisplay, int FgColor, int BkColor, bool Blink, string BMPFile, string SoundFile, string HTMLFile, string AVIFile, int LocationType, int StartingAddress, bool BitField, int BitNumber, int BitCount, int ModbusType, int DataLength, bool GenerateAlarms, string MessagePrefix, DigitalAlarmDefinitionsRow parentDigitalAlarmDefinitionsRowByDigitalAlarmDefinitionsDataItems2, LimitAlarmDefinitionsRow parentLimitAlarmDefinitionsRowByLimitAlarmDefinitionsDataItems2)
         {
            DataItemsRootRow rowDataItemsRootRow = (DataItemsRootRow)this.NewRow();
            object[] columnValuesArray = new object[] {
               ID,
               null,
               Name,
               Sequence,
               Monitor,
               Simulate,
               null,
               Vector,
               VectorLowerBound,
               VectorNumElements,
               Manual,
               ManualValue,
               UseConversion,
               null,
               EUUnits,
               Description,
               CloseLabel,
               OpenLabel,
               DefDisplay,
               FgColor,
               BkColor,
               Blink,
               BMPFile,
               SoundFile,
               HTMLFile,
               AVIFile,
               LocationType,
               StartingAddress,
               BitField,
               BitNumber,
               BitCount,
               ModbusType,
               DataLength,
               GenerateAlarms,
               MessagePrefix,
               null,
               null};
            if (parentDevicesRowByDevicesDataItemsRoot != null)
            {
               columnValuesArray[1] = parentDevicesRowByDevicesDataItemsRoot[0];
            }
            if (parentSimulationSignalsRowBySimulationSignalsDataItems2 != null)
            {
               columnValuesArray[6] = parentSimulationSignalsRowBySimulationSignalsDataItems2[0];
            }
            if (parentConversionsRowByConversionsDataItems2 != null)
            {
               columnValuesArray[13] = parentConversionsRowByConversionsDataItems2[0];
            }
            if (parentDigitalAlarmDefinitionsRowByDigitalAlarmDefinitionsDataItems2 != null)
            {
               columnValuesArray[35] = parentDigitalAlarmDefinitionsRowByDigitalAlarmDefinitionsDataItems2[0];
            }
            if (parentLimitAlarmDefinitionsRowByLimitAlarmDefinitionsDataItems2 != null)
            {
               columnValuesArray[36] = parentLimitAlarmDefinitionsRowByLimitAlarmDefinitionsDataItems2[0];
            }
            rowDataItemsRootRow.ItemArray = columnValuesArray;
            this.Rows.Add(rowDataItemsRootRow);
            return rowDataItemsRootRow;
         }
         [DebuggerNonUserCode]
         public DataItemsRootRow FindByID(int ID)
         {
            return (DataItemsRootRow)this.Rows.Find(new object[] { ID });
         }
         [DebuggerNonUserCode]
         public virtual IEnumerator GetEnumerator()
         {
            return this.Rows.GetEnumerator();
         }
         [DebuggerNonUserCode]
         public override DataTable Clone()
         {
            DataItemsRootDataTable cln = (DataItemsRootDataTable)base.Clone();
            cln.InitVars();
            return cln;
         }
         [DebuggerNonUserCode]
         protected override DataTable CreateInstance()
         {
            return new DataItemsRootDataTable();
         }
         [DebuggerNonUserCode]
         internal void InitVars()
         {
            this.columnID = this.Columns["ID"];
            this.columnParentID = this.Columns["ParentID"];
            this.columnName = this.Columns["Name"];
            this.columnSequence = this.Columns["Sequence"];
            this.columnMonitor = this.Columns["Monitor"];
            this.columnSimulate = this.Columns["Simulate"];
            this.columnSimulationSignal = this.Columns["SimulationSignal"];
            this.columnVector = this.Columns["Vector"];
            this.columnVectorLowerBound = this.Columns["VectorLowerBound"];
            this.columnVectorNumElements = this.Columns["VectorNumElements"];
            this.columnManual = this.Columns["Manual"];
            this.columnManualValue = this.Columns["ManualValue"];
            this.columnUseConversion = this.Columns["UseConversion"];
            this.columnConversion = this.Columns["Conversion"];
            this.columnEUUnits = this.Columns["EUUnits"];
            this.columnDescription = this.Columns["Description"];
            this.columnCloseLabel = this.Columns["CloseLabel"];
            this.columnOpenLabel = this.Columns["OpenLabel"];
            this.columnDefDisplay = this.Columns["DefDisplay"];
            this.columnFgColor = this.Columns["FgColor"];
            this.columnBkColor = this.Columns["BkColor"];
            this.columnBlink = this.Columns["Blink"];
            this.columnBMPFile = this.Columns["BMPFile"];
            this.columnSoundFile = this.Columns["SoundFile"];
            this.columnHTMLFile = this.Columns["HTMLFile"];
            this.columnAVIFile = this.Columns["AVIFile"];
            this.columnLocationType = this.Columns["LocationType"];
            this.columnStartingAddress = this.Columns["StartingAddress"];
            this.columnBitField = this.Columns["BitField"];
            this.columnBitNumber = this.Columns["BitNumber"];
            this.columnBitCount = this.Columns["BitCount"];
            this.columnModbusType = this.Columns["ModbusType"];
            this.columnDataLength = this.Columns["DataLength"];
            this.columnGenerateAlarms = this.Columns["GenerateAlarms"];
            this.columnMessagePrefix = this.Columns["MessagePrefix"];
            this.columnDigitalAlarmDefinition = this.Columns["DigitalAlarmDefinition"];
            this.columnLimitAlarmDefinition = this.Columns["LimitAlarmDefinition"];
         }
         [DebuggerNonUserCode]
         private void InitClass()
         {
            this.columnID = new DataColumn("ID", typeof(int), null, MappingType.Element);
            this.Columns.Add(this.columnID);
            this.columnParentID = new DataColumn("ParentID", typeof(int), null, MappingType.Element);
            this.Columns.Add(this.columnParentID);
            this.columnName = new DataColumn("Name", typeof(string), null, MappingType.Element);
            this.Columns.Add(this.columnName);
            this.columnSequence = new DataColumn("Sequence", typeof(int), null, MappingType.Element);
            this.Columns.Add(this.columnSequence);
            this.columnMonitor = new DataColumn("Monitor", typeof(bool), null, MappingType.Element);
            this.Columns.Add(this.columnMonitor);
            this.columnSimulate = new DataColumn("Simulate", typeof(bool), null, MappingType.Element);
            this.Columns.Add(this.columnSimulate);
            this.columnSimulationSignal = new DataColumn("SimulationSignal", typeof(int), null, MappingType.Element);
            this.Columns.Add(this.columnSimulationSignal);
            this.columnVector = new DataColumn("Vector", typeof(bool), null, MappingType.Element);
            this.Columns.Add(this.columnVector);
            this.columnVectorLowerBound = new DataColumn("VectorLowerBound", typeof(int), null, MappingType.Element);
            this.Columns.Add(this.columnVectorLowerBound);
            this.columnVectorNumElements = new DataColumn("VectorNumElements", typeof(int), null, MappingType.Element);
            this.Columns.Add(this.columnVectorNumElements);
            this.columnManual = new DataColumn("Manual", typeof(bool), null, MappingType.Element);
            this.Columns.Add(this.columnManual);
            this.columnManualValue = new DataColumn("ManualValue", typeof(string), null, MappingType.Element);
            this.Columns.Add(this.columnManualValue);
            this.columnUseConversion = new DataColumn("UseConversion", typeof(bool), null, MappingType.Element);
            this.Columns.Add(this.columnUseConversion);
            this.columnConversion = new DataColumn("Conversion", typeof(int), null, MappingType.Element);
            this.Columns.Add(this.columnConversion);
            this.columnEUUnits = new DataColumn("EUUnits", typeof(string), null, MappingType.Element);
            this.Columns.Add(this.columnEUUnits);
            this.columnDescription = new DataColumn("Description", typeof(string), null, MappingType.Element);
            this.Columns.Add(this.columnDescription);
            this.columnCloseLabel = new DataColumn("CloseLabel", typeof(string), null, MappingType.Element);
            this.Columns.Add(this.columnCloseLabel);
            this.columnOpenLabel = new DataColumn("OpenLabel", typeof(string), null, MappingType.Element);
            this.Columns.Add(this.columnOpenLabel);
            this.columnDefDisplay = new DataColumn("DefDisplay", typeof(string), null, MappingType.Element);
            this.Columns.Add(this.columnDefDisplay);
            this.columnFgColor = new DataColumn("FgColor", typeof(int), null, MappingType.Element);
            this.Columns.Add(this.columnFgColor);
            this.columnBkColor = new DataColumn("BkColor", typeof(int), null, MappingType.Element);
            this.Columns.Add(this.columnBkColor);
            this.columnBlink = new DataColumn("Blink", typeof(bool), null, MappingType.Element);
            this.Columns.Add(this.columnBlink);
            this.columnBMPFile = new DataColumn("BMPFile", typeof(string), null, MappingType.Element);
            this.Columns.Add(this.columnBMPFile);
            this.columnSoundFile = new DataColumn("SoundFile", typeof(string), null, MappingType.Element);
            this.Columns.Add(this.columnSoundFile);
            this.columnHTMLFile = new DataColumn("HTMLFile", typeof(string), null, MappingType.Element);
            this.Columns.Add(this.columnHTMLFile);
            this.columnAVIFile = new DataColumn("AVIFile", typeof(string), null, MappingType.Element);
            this.Columns.Add(this.columnAVIFile);
            this.columnLocationType = new DataColumn("LocationType", typeof(int), null, MappingType.Element);
            this.Columns.Add(this.columnLocationType);
            this.columnStartingAddress = new DataColumn("StartingAddress", typeof(int), null, MappingType.Element);
            this.Columns.Add(this.columnStartingAddress);
            this.columnBitField = new DataColumn("BitField", typeof(bool), null, MappingType.Element);
            this.Columns.Add(this.columnBitField);
            this.columnBitNumber = new DataColumn("BitNumber", typeof(int), null, MappingType.Element);
            this.Columns.Add(this.columnBitNumber);
            this.columnBitCount = new DataColumn("BitCount", typeof(int), null, MappingType.Element);
            this.Columns.Add(this.columnBitCount);
            this.columnModbusType = new DataColumn("ModbusType", typeof(int), null, MappingType.Element);
            this.Columns.Add(this.columnModbusType);
            this.columnDataLength = new DataColumn("DataLength", typeof(int), null, MappingType.Element);
            this.Columns.Add(this.columnDataLength);
            this.columnGenerateAlarms = new DataColumn("GenerateAlarms", typeof(bool), null, MappingType.Element);
            this.Columns.Add(this.columnGenerateAlarms);
            this.columnMessagePrefix = new DataColumn("MessagePrefix", typeof(string), null, MappingType.Element);
            this.Columns.Add(this.columnMessagePrefix);
            this.columnDigitalAlarmDefinition = new DataColumn("DigitalAlarmDefinition", typeof(int), null, MappingType.Element);
            this.Columns.Add(this.columnDigitalAlarmDefinition);
            this.columnLimitAlarmDefinition = new DataColumn("LimitAlarmDefinition", typeof(int), null, MappingType.Element);
            this.Columns.Add(this.columnLimitAlarmDefinition);
            this.Constraints.Add(new UniqueConstraint("Constraint1", new DataColumn[] { this.columnID }, true));
            this.columnID.AllowDBNull = false;
            this.columnID.Unique = true;
            this.columnName.MaxLength = 50;
            this.columnManualValue.MaxLength = 255;
            this.columnEUUnits.MaxLength = 50;
            this.columnDescription.MaxLength = 50;
            this.columnCloseLabel.MaxLength = 50;
            this.columnOpenLabel.MaxLength = 50;
            this.columnDefDisplay.MaxLength = 50;
            this.columnBMPFile.MaxLength = 50;
            this.columnSoundFile.MaxLength = 50;
            this.columnHTMLFile.MaxLength = 50;
            this.columnAVIFile.MaxLength = 50;
            this.columnMessagePrefix.MaxLength = 50;
         }
         [DebuggerNonUserCode]
         public DataItemsRootRow NewDataItemsRootRow()
         {
            return (DataItemsRootRow)this.NewRow();
         }
         [DebuggerNonUserCode]
         protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
         {
            return new DataItemsRootRow(builder);
         }
         [DebuggerNonUserCode]
         protected override Type GetRowType()
         {
            return typeof(DataItemsRootRow);
         }
         [DebuggerNonUserCode]
         protected override void OnRowChanged(DataRowChangeEventArgs e)
         {
            base.OnRowChanged(e);
            if (this.DataItemsRootRowChanged != null)
            {
               this.DataItemsRootRowChanged(this, new DataItemsRootRowChangeEvent((DataItemsRootRow)e.Row, e.Action));
            }
         }
         [DebuggerNonUserCode]
         protected override void OnRowChanging(DataRowChangeEventArgs e)
         {
            base.OnRowChanging(e);
            if (this.DataItemsRootRowChanging != null)
            {
               this.DataItemsRootRowChanging(this, new DataItemsRootRowChangeEvent((DataItemsRootRow)e.Row, e.Action));
            }
         }
         [DebuggerNonUserCode]
         protected override void OnRowDeleted(DataRowChangeEventArgs e)
         {
            base.OnRowDeleted(e);
            if (this.DataItemsRootRowDeleted != null)
            {
               this.DataItemsRootRowDeleted(this, new DataItemsRootRowChangeEvent((DataItemsRootRow)e.Row, e.Action));
            }
         }
         [DebuggerNonUserCode]
         protected override void OnRowDeleting(DataRowChangeEventArgs e)
         {
            base.OnRowDeleting(e);
            if (this.DataItemsRootRowDeleting != null)
            {
               this.DataItemsRootRowDeleting(this, new DataItemsRootRowChangeEvent((DataItemsRootRow)e.Row, e.Action));
            }
         }
         [DebuggerNonUserCode]
         public void RemoveDataItemsRootRow(DataItemsRootRow row)
         {
            this.Rows.Remove(row);
         }
         [DebuggerNonUserCode]
         public static XmlSchemaComplexType GetTypedTableSchema(XmlSchemaSet xs)
         {
            XmlSchemaComplexType type = new XmlSchemaComplexType();
            XmlSchemaSequence sequence = new XmlSchemaSequence();
            DataSetOPC ds = new DataSetOPC();
            XmlSchemaAny any1 = new XmlSchemaAny();
            any1.Namespace = "http://www.w3.org/2001/XMLSchema";
            any1.MinOccurs = new decimal(0);
            any1.MaxOccurs = decimal.MaxValue;
            any1.ProcessContents = XmlSchemaContentProcessing.Lax;
            sequence.Items.Add(any1);
            XmlSchemaAny any2 = new XmlSchemaAny();
            any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
            any2.MinOccurs = new decimal(1);
            any2.ProcessContents = XmlSchemaContentProcessing.Lax;
            sequence.Items.Add(any2);
            XmlSchemaAttribute attribute1 = new XmlSchemaAttribute();
            attribute1.Name = "namespace";
            attribute1.FixedValue = ds.Namespace;
            type.Attributes.Add(attribute1);
            XmlSchemaAttribute attribute2 = new XmlSchemaAttribute();
            attribute2.Name = "tableTypeName";
            attribute2.FixedValue = "DataItemsRootDataTable";
            type.Attributes.Add(attribute2);
            type.Particle = sequence;
            XmlSchema dsSchema = ds.GetSchemaSerializable();
            if (xs.Contains(dsSchema.TargetNamespace))
            {
               MemoryStream s1 = new MemoryStream();
               MemoryStream s2 = new MemoryStream();
               try
               {
                  XmlSchema schema = null;
                  dsSchema.Write(s1);
                  for (IEnumerator schemas = xs.Schemas(dsSchema.TargetNamespace).GetEnumerator(); schemas.MoveNext(); )
                  {
                     schema = (XmlSchema)schemas.Current;
                     s2.SetLength(0);
                     schema.Write(s2);
                     if (s1.Length == s2.Length)
                     {
                        s1.Position = 0;
                        s2.Position = 0;
                        while ((s1.Position != s1.Length) && (s1.ReadByte() == s2.ReadByte()))
                        {
                        }
                        if (s1.Position == s1.Length)
                        {
                           return type;
                        }
                     }
                  }
               }
               finally
               {
                  if (s1 != null)
                  {
                     s1.Close();
                  }
                  if (s2 != null)
                  {
                     s2.Close();
                  }
               }
            }
            xs.Add(dsSchema);
            return type;
         }
      }

      [Serializable]
      [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
      [XmlSchemaProvider("GetTypedTableSchema")]
      public partial class DBVersionsDataTable : DataTable, IEnumerable
      {
         private DataColumn columnDatabaseID;
         private DataColumn columnMajorVerNumber;
         private DataColumn columnMinorVerNumber;
         private DataColumn columnDescription;
         private DataColumn columnInfoOnly;

         [DebuggerNonUserCode]
         public DBVersionsDataTable()
         {
            this.TableName = "DBVersions";
            this.BeginInit();
            this.InitClass();
            this.EndInit();
         }
         [DebuggerNonUserCode]
         internal DBVersionsDataTable(DataTable table)
         {
            this.TableName = table.TableName;
            if (table.CaseSensitive != table.DataSet.CaseSensitive)
            {
               this.CaseSensitive = table.CaseSensitive;
            }
            if (table.Locale.ToString() != table.DataSet.Locale.ToString())
            {
               this.Locale = table.Locale;
            }
            if (table.Namespace != table.DataSet.Namespace)
            {
               this.Namespace = table.Namespace;
            }
            this.Prefix = table.Prefix;
            this.MinimumCapacity = table.MinimumCapacity;
         }
         [DebuggerNonUserCode]
         protected DBVersionsDataTable(SerializationInfo info, StreamingContext context)
            : base(info, context)
         {
            this.InitVars();
         }
         [DebuggerNonUserCode]
         public DataColumn DatabaseIDColumn
         {
            get
            {
               return this.columnDatabaseID;
            }
         }
         [DebuggerNonUserCode]
         public DataColumn MajorVerNumberColumn
         {
            get
            {
               return this.columnMajorVerNumber;
            }
         }
         [DebuggerNonUserCode]
         public DataColumn MinorVerNumberColumn
         {
            get
            {
               return this.columnMinorVerNumber;
            }
         }
         [DebuggerNonUserCode]
         public DataColumn DescriptionColumn
         {
            get
            {
               return this.columnDescription;
            }
         }
         [DebuggerNonUserCode]
         public DataColumn InfoOnlyColumn
         {
            get
            {
               return this.columnInfoOnly;
            }
         }
         [Browsable(false)]
         [DebuggerNonUserCode]
         public int Count
         {
            get
            {
               return this.Rows.Count;
            }
         }
         [DebuggerNonUserCode]
         public DBVersionsRow this[int index]
         {
            get
            {
               return (DBVersionsRow)this.Rows[index];
            }
         }
      }
   }
}//End of namespace CompOPC
