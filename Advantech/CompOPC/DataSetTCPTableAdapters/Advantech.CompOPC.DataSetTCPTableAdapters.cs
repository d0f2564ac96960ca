/*
 * Reads and writes rows of the Template1DataItemsRoot table over OLE DB, moving them between the
 * database and DataSetTCP's typed Template1DataItemsRootDataTable. One OleDbDataAdapter is built
 * on first use. It holds INSERT, UPDATE and DELETE commands with parameters, and the batch Update
 * overloads choose among them by each row's state; Fill and GetData attach the single stored
 * SELECT to it before reading. The Insert, Delete and argument-list Update methods write values
 * into those same command objects by parameter index and run them directly, opening the shared
 * connection only when it is not already open.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Diagnostics;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.CodeDom.Compiler;

namespace Advantech.CompOPC.DataSetTCPTableAdapters {
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.ComponentModel.DataObjectAttribute(true)]
    [global::System.ComponentModel.DesignerAttribute("Microsoft.VSDesigner.DataSource.Design.TableAdapterDesigner, Microsoft.VSDesigner" +
        ", Version=8.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    public class Template1DataItemsRootTableAdapter : global::System.ComponentModel.Component {
        
        /// <summary>
        /// Created lazily by InitAdapter through the private Adapter property. Every method here
        /// goes through that property rather than this field, so the field is never read while
        /// still null. The adapter keeps its INSERT, UPDATE and DELETE commands for the life of the
        /// instance; the SELECT is only attached as its SelectCommand by Fill and GetData, just
        /// before each read.
        /// </summary>
        private OleDbDataAdapter _adapter;
        
        /// <summary>
        /// The one connection that every command of this instance uses. It stays null until the
        /// Connection getter builds it from settings or a caller assigns one through the setter. It
        /// is created unopened; only the adapter's own Fill and Update calls or the Insert, Update
        /// and Delete methods open it, each for the span of one call unless the caller had already
        /// opened it.
        /// </summary>
        private OleDbConnection _connection;
        
        /// <summary>
        /// Query commands, kept apart from the adapter's write commands. InitCommandCollection
        /// sizes this array to exactly one entry, index 0, which holds the unfiltered SELECT used
        /// by both Fill and GetData.
        /// </summary>
        private OleDbCommand[] _commandCollection;
        
        /// <summary>
        /// Backing value of ClearBeforeFill. It is false until the constructor sets it to true, so
        /// a new instance clears the target table at the start of each Fill unless a caller turns
        /// that off.
        /// </summary>
        private bool _clearBeforeFill;
        
        /// <summary>
        /// The constructor only sets ClearBeforeFill. The adapter, its commands and the connection
        /// are all created later, on first access, so constructing an instance opens nothing and
        /// does not yet read the connection string setting.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public Template1DataItemsRootTableAdapter() {
            this.ClearBeforeFill = true;
        }
        
        /// <summary>
        /// The first read runs InitAdapter, which reads Connection for each command and can
        /// therefore create the default connection as a side effect. Later reads return the same
        /// adapter, so parameter values written by Insert, Update or Delete remain on its commands
        /// until the next call or a batch Update overwrites them. Because those values live on
        /// shared command objects, calls on one instance need to run one at a time.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private OleDbDataAdapter Adapter {
            get {
                // True only before the first access, because InitAdapter assigns the field as its
                // very first step; the setup therefore runs once per instance.
                if ((this._adapter == null)) {
                    // Builds the DELETE, INSERT and UPDATE commands in one go, with 73, 37 and 110
                    // parameters respectively, plus the table mapping.
                    this.InitAdapter();
                }
                return this._adapter;
            }
        }
        
        /// <summary>
        /// Internal, so only code in this assembly can read or swap the connection. The getter
        /// hands back the shared object as it is, open or closed depending on what earlier callers
        /// did with it.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal OleDbConnection Connection {
            get {
                // Lazy creation from settings; the connection object is made here but not opened.
                if ((this._connection == null)) {
                    this.InitConnection();
                }
                return this._connection;
            }
            // Assigning a connection rebinds every command to it, so later reads and writes go to
            // the new connection together. Reading Adapter and CommandCollection inside this
            // setter builds them first if they do not yet exist, so the four commands are created
            // if needed and pointed at the value given.
            set {
                // Stored before Adapter is touched. If that access triggers InitAdapter, the
                // commands it builds then read this new connection through the getter instead of
                // creating a default one from settings.
                this._connection = value;
                // The null checks cover an adapter whose commands have not been assigned. Once
                // InitAdapter has run, all three exist, and each is rebound here.
                if ((this.Adapter.InsertCommand != null)) {
                    this.Adapter.InsertCommand.Connection = value;
                }
                if ((this.Adapter.DeleteCommand != null)) {
                    this.Adapter.DeleteCommand.Connection = value;
                }
                if ((this.Adapter.UpdateCommand != null)) {
                    this.Adapter.UpdateCommand.Connection = value;
                }
                // The query commands are rebound too. The SELECT at index 0 becomes the adapter's
                // SelectCommand on each fill, so without this loop reads would still go to the
                // previous connection while writes went to the new one.
                for (int i = 0; (i < this.CommandCollection.Length); i = (i + 1)) {
                    if ((this.CommandCollection[i] != null)) {
                        ((OleDbCommand)(this.CommandCollection[i])).Connection = value;
                    }
                }
            }
        }
        
        /// <summary>
        /// Protected, so a derived class can reach the query commands. The first read creates the
        /// array through InitCommandCollection, and the same array is returned afterwards.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected OleDbCommand[] CommandCollection {
            get {
                // Null until the first read, or until the Connection setter forces creation by
                // reading this property.
                if ((this._commandCollection == null)) {
                    this.InitCommandCollection();
                }
                return this._commandCollection;
            }
        }
        
        /// <summary>
        /// Only Fill consults this flag. When true, the table passed to Fill loses its existing
        /// rows before the query runs. When false, the fetched rows are loaded into the table on
        /// top of its current contents. GetData always starts from a new empty table and ignores
        /// the flag.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool ClearBeforeFill {
            get {
                return this._clearBeforeFill;
            }
            // Only stores the flag; it takes effect at the next Fill and changes nothing already
            // loaded.
            set {
                this._clearBeforeFill = value;
            }
        }
        
        /// <summary>
        /// Builds the whole adapter in one pass: the table mapping, then the DELETE, INSERT and
        /// UPDATE commands with their full parameter lists. The SELECT is not built here but in
        /// InitCommandCollection, and Fill and GetData attach it. Each command is bound through the
        /// Connection property, so the default connection from settings is created here if none has
        /// been set.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitAdapter() {
            this._adapter = new OleDbDataAdapter();
            // Maps the source name "Table", the name the adapter gives the first result set, to
            // the DataSet table Template1DataItemsRoot, so query results and batch updates line up
            // with the typed table's name.
            global::System.Data.Common.DataTableMapping tableMapping = new global::System.Data.Common.DataTableMapping();
            tableMapping.SourceTable = "Table";
            tableMapping.DataSetTable = "Template1DataItemsRoot";
            // All 37 columns map to columns of the same name. Mapping matches by name, so the
            // order here does not have to follow the SELECT. A renamed database column, however,
            // needs its mapping and every SQL text below changed together.
            tableMapping.ColumnMappings.Add("ID", "ID");
            tableMapping.ColumnMappings.Add("ParentID", "ParentID");
            tableMapping.ColumnMappings.Add("Name", "Name");
            tableMapping.ColumnMappings.Add("Sequence", "Sequence");
            tableMapping.ColumnMappings.Add("Monitor", "Monitor");
            tableMapping.ColumnMappings.Add("Simulate", "Simulate");
            tableMapping.ColumnMappings.Add("SimulationSignal", "SimulationSignal");
            tableMapping.ColumnMappings.Add("Vector", "Vector");
            tableMapping.ColumnMappings.Add("VectorLowerBound", "VectorLowerBound");
            tableMapping.ColumnMappings.Add("VectorNumElements", "VectorNumElements");
            tableMapping.ColumnMappings.Add("Manual", "Manual");
            tableMapping.ColumnMappings.Add("ManualValue", "ManualValue");
            tableMapping.ColumnMappings.Add("UseConversion", "UseConversion");
            tableMapping.ColumnMappings.Add("Conversion", "Conversion");
            tableMapping.ColumnMappings.Add("EUUnits", "EUUnits");
            tableMapping.ColumnMappings.Add("Description", "Description");
            tableMapping.ColumnMappings.Add("CloseLabel", "CloseLabel");
            tableMapping.ColumnMappings.Add("OpenLabel", "OpenLabel");
            tableMapping.ColumnMappings.Add("DefDisplay", "DefDisplay");
            tableMapping.ColumnMappings.Add("FgColor", "FgColor");
            tableMapping.ColumnMappings.Add("BkColor", "BkColor");
            tableMapping.ColumnMappings.Add("Blink", "Blink");
            tableMapping.ColumnMappings.Add("BMPFile", "BMPFile");
            tableMapping.ColumnMappings.Add("SoundFile", "SoundFile");
            tableMapping.ColumnMappings.Add("HTMLFile", "HTMLFile");
            tableMapping.ColumnMappings.Add("AVIFile", "AVIFile");
            tableMapping.ColumnMappings.Add("LocationType", "LocationType");
            tableMapping.ColumnMappings.Add("StartingAddress", "StartingAddress");
            tableMapping.ColumnMappings.Add("BitField", "BitField");
            tableMapping.ColumnMappings.Add("BitNumber", "BitNumber");
            tableMapping.ColumnMappings.Add("BitCount", "BitCount");
            tableMapping.ColumnMappings.Add("ModbusType", "ModbusType");
            tableMapping.ColumnMappings.Add("DataLength", "DataLength");
            tableMapping.ColumnMappings.Add("GenerateAlarms", "GenerateAlarms");
            tableMapping.ColumnMappings.Add("MessagePrefix", "MessagePrefix");
            tableMapping.ColumnMappings.Add("DigitalAlarmDefinition", "DigitalAlarmDefinition");
            tableMapping.ColumnMappings.Add("LimitAlarmDefinition", "LimitAlarmDefinition");
            // Registered before the commands are added; a batch Update uses it to relate the typed
            // table's columns to the source column named on each parameter.
            this._adapter.TableMappings.Add(tableMapping);
            // DELETE used for rows in the Deleted state during a batch Update, and the command the
            // Delete method runs. It removes a row only when ID and every other column still hold
            // the values first read. A row that another writer changed since loading is therefore
            // left alone, and the command affects zero rows.
            this._adapter.DeleteCommand = new OleDbCommand();
            // Bound through the Connection property, not the field, so the default connection is
            // created here on first use.
            this._adapter.DeleteCommand.Connection = this.Connection;
            // After ID, each column appears as a pair of placeholders: a flag, then a value. Flag
            // 1 with a null original selects the branch (1 = 1 AND col IS NULL); flag 0 leaves
            // only col = value. For example, an original FgColor of null sends 1 and DBNull, so
            // rows with FgColor NULL match, which col = NULL alone never would. An original
            // FgColor of 7 sends 0 and 7, so only FgColor = 7 matches.
            this._adapter.DeleteCommand.CommandText = @"DELETE FROM `Template1DataItemsRoot` WHERE ((`ID` = ?) AND ((? = 1 AND `ParentID` IS NULL) OR (`ParentID` = ?)) AND ((? = 1 AND `Name` IS NULL) OR (`Name` = ?)) AND ((? = 1 AND `Sequence` IS NULL) OR (`Sequence` = ?)) AND ((? = 1 AND `Monitor` IS NULL) OR (`Monitor` = ?)) AND ((? = 1 AND `Simulate` IS NULL) OR (`Simulate` = ?)) AND ((? = 1 AND `SimulationSignal` IS NULL) OR (`SimulationSignal` = ?)) AND ((? = 1 AND `Vector` IS NULL) OR (`Vector` = ?)) AND ((? = 1 AND `VectorLowerBound` IS NULL) OR (`VectorLowerBound` = ?)) AND ((? = 1 AND `VectorNumElements` IS NULL) OR (`VectorNumElements` = ?)) AND ((? = 1 AND `Manual` IS NULL) OR (`Manual` = ?)) AND ((? = 1 AND `ManualValue` IS NULL) OR (`ManualValue` = ?)) AND ((? = 1 AND `UseConversion` IS NULL) OR (`UseConversion` = ?)) AND ((? = 1 AND `Conversion` IS NULL) OR (`Conversion` = ?)) AND ((? = 1 AND `EUUnits` IS NULL) OR (`EUUnits` = ?)) AND ((? = 1 AND `Description` IS NULL) OR (`Description` = ?)) AND ((? = 1 AND `CloseLabel` IS NULL) OR (`CloseLabel` = ?)) AND ((? = 1 AND `OpenLabel` IS NULL) OR (`OpenLabel` = ?)) AND ((? = 1 AND `DefDisplay` IS NULL) OR (`DefDisplay` = ?)) AND ((? = 1 AND `FgColor` IS NULL) OR (`FgColor` = ?)) AND ((? = 1 AND `BkColor` IS NULL) OR (`BkColor` = ?)) AND ((? = 1 AND `Blink` IS NULL) OR (`Blink` = ?)) AND ((? = 1 AND `BMPFile` IS NULL) OR (`BMPFile` = ?)) AND ((? = 1 AND `SoundFile` IS NULL) OR (`SoundFile` = ?)) AND ((? = 1 AND `HTMLFile` IS NULL) OR (`HTMLFile` = ?)) AND ((? = 1 AND `AVIFile` IS NULL) OR (`AVIFile` = ?)) AND ((? = 1 AND `LocationType` IS NULL) OR (`LocationType` = ?)) AND ((? = 1 AND `StartingAddress` IS NULL) OR (`StartingAddress` = ?)) AND ((? = 1 AND `BitField` IS NULL) OR (`BitField` = ?)) AND ((? = 1 AND `BitNumber` IS NULL) OR (`BitNumber` = ?)) AND ((? = 1 AND `BitCount` IS NULL) OR (`BitCount` = ?)) AND ((? = 1 AND `ModbusType` IS NULL) OR (`ModbusType` = ?)) AND ((? = 1 AND `DataLength` IS NULL) OR (`DataLength` = ?)) AND ((? = 1 AND `GenerateAlarms` IS NULL) OR (`GenerateAlarms` = ?)) AND ((? = 1 AND `MessagePrefix` IS NULL) OR (`MessagePrefix` = ?)) AND ((? = 1 AND `DigitalAlarmDefinition` IS NULL) OR (`DigitalAlarmDefinition` = ?)) AND ((? = 1 AND `LimitAlarmDefinition` IS NULL) OR (`LimitAlarmDefinition` = ?)))";
            // OLE DB binds the ? placeholders by position, not by the parameter names. The
            // Parameters.Add calls below must therefore follow the order of the ? marks exactly:
            // 73 in all, ID first and then a flag and a value for each of the other 36 columns.
            this._adapter.DeleteCommand.CommandType = global::System.Data.CommandType.Text;
            // Index 0. It reads the row's Original version, so a key edited in memory still
            // deletes the row under the ID it was loaded with.
            this._adapter.DeleteCommand.Parameters.Add(new OleDbParameter("Original_ID", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "ID", global::System.Data.DataRowVersion.Original, false, null));
            // Index 1, the first flag. The true sourceColumnNullMapping argument makes the
            // adapter, during a batch Update, store 1 here when the row's original ParentID is
            // DBNull and 0 otherwise; the Delete method sets the flags itself instead. Flags are
            // Integer because the SQL compares them with the literal 1.
            this._adapter.DeleteCommand.Parameters.Add(new OleDbParameter("IsNull_ParentID", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "ParentID", global::System.Data.DataRowVersion.Original, true, null));
            // Index 2, the value half of the ParentID pair. It must stay directly after its flag
            // to line up with the SQL.
            this._adapter.DeleteCommand.Parameters.Add(new OleDbParameter("Original_ParentID", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "ParentID", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.DeleteCommand.Parameters.Add(new OleDbParameter("IsNull_Name", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Name", global::System.Data.DataRowVersion.Original, true, null));
            // Index 4. Text columns travel as VarWChar, variable-length Unicode; a size of 0
            // leaves the length to be taken from the value at run time.
            this._adapter.DeleteCommand.Parameters.Add(new OleDbParameter("Original_Name", global::System.Data.OleDb.OleDbType.VarWChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Name", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.DeleteCommand.Parameters.Add(new OleDbParameter("IsNull_Sequence", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Sequence", global::System.Data.DataRowVersion.Original, true, null));
            this._adapter.DeleteCommand.Parameters.Add(new OleDbParameter("Original_Sequence", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Sequence", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.DeleteCommand.Parameters.Add(new OleDbParameter("IsNull_Monitor", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Monitor", global::System.Data.DataRowVersion.Original, true, null));
            // Index 8. Boolean columns use OleDbType.Boolean for the value, while their flag at
            // index 7 is Integer like every other flag.
            this._adapter.DeleteCommand.Parameters.Add(new OleDbParameter("Original_Monitor", global::System.Data.OleDb.OleDbType.Boolean, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Monitor", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.DeleteCommand.Parameters.Add(new OleDbParameter("IsNull_Simulate", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Simulate", global::System.Data.DataRowVersion.Original, true, null));
            this._adapter.DeleteCommand.Parameters.Add(new OleDbParameter("Original_Simulate", global::System.Data.OleDb.OleDbType.Boolean, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Simulate", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.DeleteCommand.Parameters.Add(new OleDbParameter("IsNull_SimulationSignal", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "SimulationSignal", global::System.Data.DataRowVersion.Original, true, null));
            // Index 12, SimulationSignal, the first column the Delete method treats as nullable.
            // Flags at odd indexes and values at even indexes continue this way through index 72.
            this._adapter.DeleteCommand.Parameters.Add(new OleDbParameter("Original_SimulationSignal", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "SimulationSignal", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.DeleteCommand.Parameters.Add(new OleDbParameter("IsNull_Vector", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Vector", global::System.Data.DataRowVersion.Original, true, null));
            this._adapter.DeleteCommand.Parameters.Add(new OleDbParameter("Original_Vector", global::System.Data.OleDb.OleDbType.Boolean, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Vector", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.DeleteCommand.Parameters.Add(new OleDbParameter("IsNull_VectorLowerBound", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "VectorLowerBound", global::System.Data.DataRowVersion.Original, true, null));
            this._adapter.DeleteCommand.Parameters.Add(new OleDbParameter("Original_VectorLowerBound", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "VectorLowerBound", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.DeleteCommand.Parameters.Add(new OleDbParameter("IsNull_VectorNumElements", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "VectorNumElements", global::System.Data.DataRowVersion.Original, true, null));
            this._adapter.DeleteCommand.Parameters.Add(new OleDbParameter("Original_VectorNumElements", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "VectorNumElements", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.DeleteCommand.Parameters.Add(new OleDbParameter("IsNull_Manual", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Manual", global::System.Data.DataRowVersion.Original, true, null));
            this._adapter.DeleteCommand.Parameters.Add(new OleDbParameter("Original_Manual", global::System.Data.OleDb.OleDbType.Boolean, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Manual", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.DeleteCommand.Parameters.Add(new OleDbParameter("IsNull_ManualValue", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "ManualValue", global::System.Data.DataRowVersion.Original, true, null));
            // Index 22, ManualValue's text. Its flag at 21 is where the Delete method puts 1 when
            // the original string is null.
            this._adapter.DeleteCommand.Parameters.Add(new OleDbParameter("Original_ManualValue", global::System.Data.OleDb.OleDbType.VarWChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "ManualValue", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.DeleteCommand.Parameters.Add(new OleDbParameter("IsNull_UseConversion", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "UseConversion", global::System.Data.DataRowVersion.Original, true, null));
            this._adapter.DeleteCommand.Parameters.Add(new OleDbParameter("Original_UseConversion", global::System.Data.OleDb.OleDbType.Boolean, 0, global::System.Data.ParameterDirection.Input, 0, 0, "UseConversion", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.DeleteCommand.Parameters.Add(new OleDbParameter("IsNull_Conversion", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Conversion", global::System.Data.DataRowVersion.Original, true, null));
            this._adapter.DeleteCommand.Parameters.Add(new OleDbParameter("Original_Conversion", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Conversion", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.DeleteCommand.Parameters.Add(new OleDbParameter("IsNull_EUUnits", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "EUUnits", global::System.Data.DataRowVersion.Original, true, null));
            this._adapter.DeleteCommand.Parameters.Add(new OleDbParameter("Original_EUUnits", global::System.Data.OleDb.OleDbType.VarWChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "EUUnits", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.DeleteCommand.Parameters.Add(new OleDbParameter("IsNull_Description", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Description", global::System.Data.DataRowVersion.Original, true, null));
            this._adapter.DeleteCommand.Parameters.Add(new OleDbParameter("Original_Description", global::System.Data.OleDb.OleDbType.VarWChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Description", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.DeleteCommand.Parameters.Add(new OleDbParameter("IsNull_CloseLabel", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "CloseLabel", global::System.Data.DataRowVersion.Original, true, null));
            this._adapter.DeleteCommand.Parameters.Add(new OleDbParameter("Original_CloseLabel", global::System.Data.OleDb.OleDbType.VarWChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "CloseLabel", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.DeleteCommand.Parameters.Add(new OleDbParameter("IsNull_OpenLabel", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "OpenLabel", global::System.Data.DataRowVersion.Original, true, null));
            this._adapter.DeleteCommand.Parameters.Add(new OleDbParameter("Original_OpenLabel", global::System.Data.OleDb.OleDbType.VarWChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "OpenLabel", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.DeleteCommand.Parameters.Add(new OleDbParameter("IsNull_DefDisplay", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "DefDisplay", global::System.Data.DataRowVersion.Original, true, null));
            this._adapter.DeleteCommand.Parameters.Add(new OleDbParameter("Original_DefDisplay", global::System.Data.OleDb.OleDbType.VarWChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "DefDisplay", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.DeleteCommand.Parameters.Add(new OleDbParameter("IsNull_FgColor", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "FgColor", global::System.Data.DataRowVersion.Original, true, null));
            // Index 38, FgColor, whose flag at 37 drives the null example given above the SQL
            // text.
            this._adapter.DeleteCommand.Parameters.Add(new OleDbParameter("Original_FgColor", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "FgColor", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.DeleteCommand.Parameters.Add(new OleDbParameter("IsNull_BkColor", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "BkColor", global::System.Data.DataRowVersion.Original, true, null));
            this._adapter.DeleteCommand.Parameters.Add(new OleDbParameter("Original_BkColor", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "BkColor", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.DeleteCommand.Parameters.Add(new OleDbParameter("IsNull_Blink", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Blink", global::System.Data.DataRowVersion.Original, true, null));
            this._adapter.DeleteCommand.Parameters.Add(new OleDbParameter("Original_Blink", global::System.Data.OleDb.OleDbType.Boolean, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Blink", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.DeleteCommand.Parameters.Add(new OleDbParameter("IsNull_BMPFile", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "BMPFile", global::System.Data.DataRowVersion.Original, true, null));
            this._adapter.DeleteCommand.Parameters.Add(new OleDbParameter("Original_BMPFile", global::System.Data.OleDb.OleDbType.VarWChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "BMPFile", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.DeleteCommand.Parameters.Add(new OleDbParameter("IsNull_SoundFile", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "SoundFile", global::System.Data.DataRowVersion.Original, true, null));
            this._adapter.DeleteCommand.Parameters.Add(new OleDbParameter("Original_SoundFile", global::System.Data.OleDb.OleDbType.VarWChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "SoundFile", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.DeleteCommand.Parameters.Add(new OleDbParameter("IsNull_HTMLFile", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "HTMLFile", global::System.Data.DataRowVersion.Original, true, null));
            this._adapter.DeleteCommand.Parameters.Add(new OleDbParameter("Original_HTMLFile", global::System.Data.OleDb.OleDbType.VarWChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "HTMLFile", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.DeleteCommand.Parameters.Add(new OleDbParameter("IsNull_AVIFile", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "AVIFile", global::System.Data.DataRowVersion.Original, true, null));
            this._adapter.DeleteCommand.Parameters.Add(new OleDbParameter("Original_AVIFile", global::System.Data.OleDb.OleDbType.VarWChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "AVIFile", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.DeleteCommand.Parameters.Add(new OleDbParameter("IsNull_LocationType", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "LocationType", global::System.Data.DataRowVersion.Original, true, null));
            // Index 52, the original LocationType, read like every DELETE value from the row's
            // Original version rather than its edited one.
            this._adapter.DeleteCommand.Parameters.Add(new OleDbParameter("Original_LocationType", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "LocationType", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.DeleteCommand.Parameters.Add(new OleDbParameter("IsNull_StartingAddress", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "StartingAddress", global::System.Data.DataRowVersion.Original, true, null));
            this._adapter.DeleteCommand.Parameters.Add(new OleDbParameter("Original_StartingAddress", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "StartingAddress", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.DeleteCommand.Parameters.Add(new OleDbParameter("IsNull_BitField", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "BitField", global::System.Data.DataRowVersion.Original, true, null));
            // Index 56, BitField as Boolean. As with the other bool columns, the Delete method
            // always sends flag 0 for it at 55.
            this._adapter.DeleteCommand.Parameters.Add(new OleDbParameter("Original_BitField", global::System.Data.OleDb.OleDbType.Boolean, 0, global::System.Data.ParameterDirection.Input, 0, 0, "BitField", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.DeleteCommand.Parameters.Add(new OleDbParameter("IsNull_BitNumber", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "BitNumber", global::System.Data.DataRowVersion.Original, true, null));
            this._adapter.DeleteCommand.Parameters.Add(new OleDbParameter("Original_BitNumber", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "BitNumber", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.DeleteCommand.Parameters.Add(new OleDbParameter("IsNull_BitCount", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "BitCount", global::System.Data.DataRowVersion.Original, true, null));
            this._adapter.DeleteCommand.Parameters.Add(new OleDbParameter("Original_BitCount", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "BitCount", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.DeleteCommand.Parameters.Add(new OleDbParameter("IsNull_ModbusType", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "ModbusType", global::System.Data.DataRowVersion.Original, true, null));
            this._adapter.DeleteCommand.Parameters.Add(new OleDbParameter("Original_ModbusType", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "ModbusType", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.DeleteCommand.Parameters.Add(new OleDbParameter("IsNull_DataLength", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "DataLength", global::System.Data.DataRowVersion.Original, true, null));
            this._adapter.DeleteCommand.Parameters.Add(new OleDbParameter("Original_DataLength", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "DataLength", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.DeleteCommand.Parameters.Add(new OleDbParameter("IsNull_GenerateAlarms", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "GenerateAlarms", global::System.Data.DataRowVersion.Original, true, null));
            this._adapter.DeleteCommand.Parameters.Add(new OleDbParameter("Original_GenerateAlarms", global::System.Data.OleDb.OleDbType.Boolean, 0, global::System.Data.ParameterDirection.Input, 0, 0, "GenerateAlarms", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.DeleteCommand.Parameters.Add(new OleDbParameter("IsNull_MessagePrefix", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "MessagePrefix", global::System.Data.DataRowVersion.Original, true, null));
            this._adapter.DeleteCommand.Parameters.Add(new OleDbParameter("Original_MessagePrefix", global::System.Data.OleDb.OleDbType.VarWChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "MessagePrefix", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.DeleteCommand.Parameters.Add(new OleDbParameter("IsNull_DigitalAlarmDefinition", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "DigitalAlarmDefinition", global::System.Data.DataRowVersion.Original, true, null));
            this._adapter.DeleteCommand.Parameters.Add(new OleDbParameter("Original_DigitalAlarmDefinition", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "DigitalAlarmDefinition", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.DeleteCommand.Parameters.Add(new OleDbParameter("IsNull_LimitAlarmDefinition", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "LimitAlarmDefinition", global::System.Data.DataRowVersion.Original, true, null));
            // Index 72, the last DELETE parameter. The Delete method writes indexes 0 to 72 in
            // this same order, so adding a parameter here means adding it there at the matching
            // index.
            this._adapter.DeleteCommand.Parameters.Add(new OleDbParameter("Original_LimitAlarmDefinition", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "LimitAlarmDefinition", global::System.Data.DataRowVersion.Original, false, null));
            // INSERT used for rows in the Added state during a batch Update, and the command the
            // Insert method runs. ID is written explicitly with the other 36 columns, so new rows
            // must carry their own ID; nothing here reads a generated key back after inserting.
            this._adapter.InsertCommand = new OleDbCommand();
            this._adapter.InsertCommand.Connection = this.Connection;
            // 37 placeholders, one for each listed column, bound by position to the parameters
            // that follow in the same column order.
            this._adapter.InsertCommand.CommandText = @"INSERT INTO `Template1DataItemsRoot` (`ID`, `ParentID`, `Name`, `Sequence`, `Monitor`, `Simulate`, `SimulationSignal`, `Vector`, `VectorLowerBound`, `VectorNumElements`, `Manual`, `ManualValue`, `UseConversion`, `Conversion`, `EUUnits`, `Description`, `CloseLabel`, `OpenLabel`, `DefDisplay`, `FgColor`, `BkColor`, `Blink`, `BMPFile`, `SoundFile`, `HTMLFile`, `AVIFile`, `LocationType`, `StartingAddress`, `BitField`, `BitNumber`, `BitCount`, `ModbusType`, `DataLength`, `GenerateAlarms`, `MessagePrefix`, `DigitalAlarmDefinition`, `LimitAlarmDefinition`) VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";
            this._adapter.InsertCommand.CommandType = global::System.Data.CommandType.Text;
            // Insert parameters read the Current version, the values as held in memory. They need
            // no null flags, because a null value is simply sent as DBNull and stored as NULL.
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("ID", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "ID", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("ParentID", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "ParentID", global::System.Data.DataRowVersion.Current, false, null));
            // Index 2, Name, the only text column the Insert method refuses as null; the other
            // text parameters take DBNull.
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("Name", global::System.Data.OleDb.OleDbType.VarWChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Name", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("Sequence", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Sequence", global::System.Data.DataRowVersion.Current, false, null));
            // Index 4, Monitor, the first Boolean value; booleans here carry no flag because
            // nothing is compared.
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("Monitor", global::System.Data.OleDb.OleDbType.Boolean, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Monitor", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("Simulate", global::System.Data.OleDb.OleDbType.Boolean, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Simulate", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("SimulationSignal", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "SimulationSignal", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("Vector", global::System.Data.OleDb.OleDbType.Boolean, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Vector", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("VectorLowerBound", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "VectorLowerBound", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("VectorNumElements", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "VectorNumElements", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("Manual", global::System.Data.OleDb.OleDbType.Boolean, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Manual", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("ManualValue", global::System.Data.OleDb.OleDbType.VarWChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "ManualValue", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("UseConversion", global::System.Data.OleDb.OleDbType.Boolean, 0, global::System.Data.ParameterDirection.Input, 0, 0, "UseConversion", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("Conversion", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Conversion", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("EUUnits", global::System.Data.OleDb.OleDbType.VarWChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "EUUnits", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("Description", global::System.Data.OleDb.OleDbType.VarWChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Description", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("CloseLabel", global::System.Data.OleDb.OleDbType.VarWChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "CloseLabel", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("OpenLabel", global::System.Data.OleDb.OleDbType.VarWChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "OpenLabel", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("DefDisplay", global::System.Data.OleDb.OleDbType.VarWChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "DefDisplay", global::System.Data.DataRowVersion.Current, false, null));
            // Index 19, FgColor. The Insert method writes indexes 0 to 36 in the order of these
            // Add calls.
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("FgColor", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "FgColor", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("BkColor", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "BkColor", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("Blink", global::System.Data.OleDb.OleDbType.Boolean, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Blink", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("BMPFile", global::System.Data.OleDb.OleDbType.VarWChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "BMPFile", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("SoundFile", global::System.Data.OleDb.OleDbType.VarWChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "SoundFile", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("HTMLFile", global::System.Data.OleDb.OleDbType.VarWChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "HTMLFile", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("AVIFile", global::System.Data.OleDb.OleDbType.VarWChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "AVIFile", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("LocationType", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "LocationType", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("StartingAddress", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "StartingAddress", global::System.Data.DataRowVersion.Current, false, null));
            // Index 28, BitField; its bit-related companions follow at 29 and 30.
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("BitField", global::System.Data.OleDb.OleDbType.Boolean, 0, global::System.Data.ParameterDirection.Input, 0, 0, "BitField", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("BitNumber", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "BitNumber", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("BitCount", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "BitCount", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("ModbusType", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "ModbusType", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("DataLength", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "DataLength", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("GenerateAlarms", global::System.Data.OleDb.OleDbType.Boolean, 0, global::System.Data.ParameterDirection.Input, 0, 0, "GenerateAlarms", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("MessagePrefix", global::System.Data.OleDb.OleDbType.VarWChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "MessagePrefix", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("DigitalAlarmDefinition", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "DigitalAlarmDefinition", global::System.Data.DataRowVersion.Current, false, null));
            // Index 36, the last INSERT parameter.
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("LimitAlarmDefinition", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "LimitAlarmDefinition", global::System.Data.DataRowVersion.Current, false, null));
            // UPDATE used for rows in the Modified state during a batch Update, and the command
            // the argument-list Update methods run. It sets all 37 columns from Current values and
            // finds the target row with the same original-value WHERE clause as the DELETE, so a
            // concurrent change leaves it affecting zero rows.
            this._adapter.UpdateCommand = new OleDbCommand();
            this._adapter.UpdateCommand.Connection = this.Connection;
            // The SET list comes first in the text, so parameters 0 to 36 are the new values and
            // 37 to 109 are the WHERE placeholders, 110 in all. For example, the flag and value
            // for FgColor sit at 74 and 75 here, against 37 and 38 in the DELETE.
            this._adapter.UpdateCommand.CommandText = @"UPDATE `Template1DataItemsRoot` SET `ID` = ?, `ParentID` = ?, `Name` = ?, `Sequence` = ?, `Monitor` = ?, `Simulate` = ?, `SimulationSignal` = ?, `Vector` = ?, `VectorLowerBound` = ?, `VectorNumElements` = ?, `Manual` = ?, `ManualValue` = ?, `UseConversion` = ?, `Conversion` = ?, `EUUnits` = ?, `Description` = ?, `CloseLabel` = ?, `OpenLabel` = ?, `DefDisplay` = ?, `FgColor` = ?, `BkColor` = ?, `Blink` = ?, `BMPFile` = ?, `SoundFile` = ?, `HTMLFile` = ?, `AVIFile` = ?, `LocationType` = ?, `StartingAddress` = ?, `BitField` = ?, `BitNumber` = ?, `BitCount` = ?, `ModbusType` = ?, `DataLength` = ?, `GenerateAlarms` = ?, `MessagePrefix` = ?, `DigitalAlarmDefinition` = ?, `LimitAlarmDefinition` = ? WHERE ((`ID` = ?) AND ((? = 1 AND `ParentID` IS NULL) OR (`ParentID` = ?)) AND ((? = 1 AND `Name` IS NULL) OR (`Name` = ?)) AND ((? = 1 AND `Sequence` IS NULL) OR (`Sequence` = ?)) AND ((? = 1 AND `Monitor` IS NULL) OR (`Monitor` = ?)) AND ((? = 1 AND `Simulate` IS NULL) OR (`Simulate` = ?)) AND ((? = 1 AND `SimulationSignal` IS NULL) OR (`SimulationSignal` = ?)) AND ((? = 1 AND `Vector` IS NULL) OR (`Vector` = ?)) AND ((? = 1 AND `VectorLowerBound` IS NULL) OR (`VectorLowerBound` = ?)) AND ((? = 1 AND `VectorNumElements` IS NULL) OR (`VectorNumElements` = ?)) AND ((? = 1 AND `Manual` IS NULL) OR (`Manual` = ?)) AND ((? = 1 AND `ManualValue` IS NULL) OR (`ManualValue` = ?)) AND ((? = 1 AND `UseConversion` IS NULL) OR (`UseConversion` = ?)) AND ((? = 1 AND `Conversion` IS NULL) OR (`Conversion` = ?)) AND ((? = 1 AND `EUUnits` IS NULL) OR (`EUUnits` = ?)) AND ((? = 1 AND `Description` IS NULL) OR (`Description` = ?)) AND ((? = 1 AND `CloseLabel` IS NULL) OR (`CloseLabel` = ?)) AND ((? = 1 AND `OpenLabel` IS NULL) OR (`OpenLabel` = ?)) AND ((? = 1 AND `DefDisplay` IS NULL) OR (`DefDisplay` = ?)) AND ((? = 1 AND `FgColor` IS NULL) OR (`FgColor` = ?)) AND ((? = 1 AND `BkColor` IS NULL) OR (`BkColor` = ?)) AND ((? = 1 AND `Blink` IS NULL) OR (`Blink` = ?)) AND ((? = 1 AND `BMPFile` IS NULL) OR (`BMPFile` = ?)) AND ((? = 1 AND `SoundFile` IS NULL) OR (`SoundFile` = ?)) AND ((? = 1 AND `HTMLFile` IS NULL) OR (`HTMLFile` = ?)) AND ((? = 1 AND `AVIFile` IS NULL) OR (`AVIFile` = ?)) AND ((? = 1 AND `LocationType` IS NULL) OR (`LocationType` = ?)) AND ((? = 1 AND `StartingAddress` IS NULL) OR (`StartingAddress` = ?)) AND ((? = 1 AND `BitField` IS NULL) OR (`BitField` = ?)) AND ((? = 1 AND `BitNumber` IS NULL) OR (`BitNumber` = ?)) AND ((? = 1 AND `BitCount` IS NULL) OR (`BitCount` = ?)) AND ((? = 1 AND `ModbusType` IS NULL) OR (`ModbusType` = ?)) AND ((? = 1 AND `DataLength` IS NULL) OR (`DataLength` = ?)) AND ((? = 1 AND `GenerateAlarms` IS NULL) OR (`GenerateAlarms` = ?)) AND ((? = 1 AND `MessagePrefix` IS NULL) OR (`MessagePrefix` = ?)) AND ((? = 1 AND `DigitalAlarmDefinition` IS NULL) OR (`DigitalAlarmDefinition` = ?)) AND ((? = 1 AND `LimitAlarmDefinition` IS NULL) OR (`LimitAlarmDefinition` = ?)))";
            this._adapter.UpdateCommand.CommandType = global::System.Data.CommandType.Text;
            // SET parameters bind the Current version. ID is among them, so a key changed in
            // memory is written as the new ID while the WHERE clause still finds the row by its
            // Original ID.
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("ID", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "ID", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("ParentID", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "ParentID", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Name", global::System.Data.OleDb.OleDbType.VarWChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Name", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Sequence", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Sequence", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Monitor", global::System.Data.OleDb.OleDbType.Boolean, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Monitor", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Simulate", global::System.Data.OleDb.OleDbType.Boolean, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Simulate", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("SimulationSignal", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "SimulationSignal", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Vector", global::System.Data.OleDb.OleDbType.Boolean, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Vector", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("VectorLowerBound", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "VectorLowerBound", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("VectorNumElements", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "VectorNumElements", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Manual", global::System.Data.OleDb.OleDbType.Boolean, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Manual", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("ManualValue", global::System.Data.OleDb.OleDbType.VarWChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "ManualValue", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("UseConversion", global::System.Data.OleDb.OleDbType.Boolean, 0, global::System.Data.ParameterDirection.Input, 0, 0, "UseConversion", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Conversion", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Conversion", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("EUUnits", global::System.Data.OleDb.OleDbType.VarWChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "EUUnits", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Description", global::System.Data.OleDb.OleDbType.VarWChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Description", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("CloseLabel", global::System.Data.OleDb.OleDbType.VarWChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "CloseLabel", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("OpenLabel", global::System.Data.OleDb.OleDbType.VarWChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "OpenLabel", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("DefDisplay", global::System.Data.OleDb.OleDbType.VarWChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "DefDisplay", global::System.Data.DataRowVersion.Current, false, null));
            // Index 19, the new FgColor; its original appears again at 75, with a flag at 74.
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("FgColor", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "FgColor", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("BkColor", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "BkColor", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Blink", global::System.Data.OleDb.OleDbType.Boolean, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Blink", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("BMPFile", global::System.Data.OleDb.OleDbType.VarWChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "BMPFile", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("SoundFile", global::System.Data.OleDb.OleDbType.VarWChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "SoundFile", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("HTMLFile", global::System.Data.OleDb.OleDbType.VarWChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "HTMLFile", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("AVIFile", global::System.Data.OleDb.OleDbType.VarWChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "AVIFile", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("LocationType", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "LocationType", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("StartingAddress", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "StartingAddress", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("BitField", global::System.Data.OleDb.OleDbType.Boolean, 0, global::System.Data.ParameterDirection.Input, 0, 0, "BitField", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("BitNumber", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "BitNumber", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("BitCount", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "BitCount", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("ModbusType", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "ModbusType", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("DataLength", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "DataLength", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("GenerateAlarms", global::System.Data.OleDb.OleDbType.Boolean, 0, global::System.Data.ParameterDirection.Input, 0, 0, "GenerateAlarms", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("MessagePrefix", global::System.Data.OleDb.OleDbType.VarWChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "MessagePrefix", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("DigitalAlarmDefinition", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "DigitalAlarmDefinition", global::System.Data.DataRowVersion.Current, false, null));
            // Index 36 closes the SET values; every parameter after this belongs to the WHERE
            // clause.
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("LimitAlarmDefinition", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "LimitAlarmDefinition", global::System.Data.DataRowVersion.Current, false, null));
            // From index 37 on, the list repeats the DELETE parameters one for one, Original_ID
            // and then flag and value pairs, each shifted by 37 positions.
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Original_ID", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "ID", global::System.Data.DataRowVersion.Original, false, null));
            // Index 38. As in the DELETE, it is null-mapped, so a batch Update writes 1 or 0
            // according to whether the original ParentID is DBNull.
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("IsNull_ParentID", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "ParentID", global::System.Data.DataRowVersion.Original, true, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Original_ParentID", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "ParentID", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("IsNull_Name", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Name", global::System.Data.DataRowVersion.Original, true, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Original_Name", global::System.Data.OleDb.OleDbType.VarWChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Name", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("IsNull_Sequence", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Sequence", global::System.Data.DataRowVersion.Original, true, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Original_Sequence", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Sequence", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("IsNull_Monitor", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Monitor", global::System.Data.DataRowVersion.Original, true, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Original_Monitor", global::System.Data.OleDb.OleDbType.Boolean, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Monitor", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("IsNull_Simulate", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Simulate", global::System.Data.DataRowVersion.Original, true, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Original_Simulate", global::System.Data.OleDb.OleDbType.Boolean, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Simulate", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("IsNull_SimulationSignal", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "SimulationSignal", global::System.Data.DataRowVersion.Original, true, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Original_SimulationSignal", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "SimulationSignal", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("IsNull_Vector", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Vector", global::System.Data.DataRowVersion.Original, true, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Original_Vector", global::System.Data.OleDb.OleDbType.Boolean, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Vector", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("IsNull_VectorLowerBound", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "VectorLowerBound", global::System.Data.DataRowVersion.Original, true, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Original_VectorLowerBound", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "VectorLowerBound", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("IsNull_VectorNumElements", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "VectorNumElements", global::System.Data.DataRowVersion.Original, true, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Original_VectorNumElements", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "VectorNumElements", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("IsNull_Manual", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Manual", global::System.Data.DataRowVersion.Original, true, null));
            // Index 57, the original Manual value; its flag at 56 is one the Update method always
            // sets to 0.
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Original_Manual", global::System.Data.OleDb.OleDbType.Boolean, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Manual", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("IsNull_ManualValue", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "ManualValue", global::System.Data.DataRowVersion.Original, true, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Original_ManualValue", global::System.Data.OleDb.OleDbType.VarWChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "ManualValue", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("IsNull_UseConversion", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "UseConversion", global::System.Data.DataRowVersion.Original, true, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Original_UseConversion", global::System.Data.OleDb.OleDbType.Boolean, 0, global::System.Data.ParameterDirection.Input, 0, 0, "UseConversion", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("IsNull_Conversion", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Conversion", global::System.Data.DataRowVersion.Original, true, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Original_Conversion", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Conversion", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("IsNull_EUUnits", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "EUUnits", global::System.Data.DataRowVersion.Original, true, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Original_EUUnits", global::System.Data.OleDb.OleDbType.VarWChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "EUUnits", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("IsNull_Description", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Description", global::System.Data.DataRowVersion.Original, true, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Original_Description", global::System.Data.OleDb.OleDbType.VarWChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Description", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("IsNull_CloseLabel", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "CloseLabel", global::System.Data.DataRowVersion.Original, true, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Original_CloseLabel", global::System.Data.OleDb.OleDbType.VarWChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "CloseLabel", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("IsNull_OpenLabel", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "OpenLabel", global::System.Data.DataRowVersion.Original, true, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Original_OpenLabel", global::System.Data.OleDb.OleDbType.VarWChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "OpenLabel", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("IsNull_DefDisplay", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "DefDisplay", global::System.Data.DataRowVersion.Original, true, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Original_DefDisplay", global::System.Data.OleDb.OleDbType.VarWChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "DefDisplay", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("IsNull_FgColor", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "FgColor", global::System.Data.DataRowVersion.Original, true, null));
            // Index 75, the original FgColor, matching the position worked out above the UPDATE
            // text.
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Original_FgColor", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "FgColor", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("IsNull_BkColor", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "BkColor", global::System.Data.DataRowVersion.Original, true, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Original_BkColor", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "BkColor", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("IsNull_Blink", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Blink", global::System.Data.DataRowVersion.Original, true, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Original_Blink", global::System.Data.OleDb.OleDbType.Boolean, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Blink", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("IsNull_BMPFile", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "BMPFile", global::System.Data.DataRowVersion.Original, true, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Original_BMPFile", global::System.Data.OleDb.OleDbType.VarWChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "BMPFile", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("IsNull_SoundFile", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "SoundFile", global::System.Data.DataRowVersion.Original, true, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Original_SoundFile", global::System.Data.OleDb.OleDbType.VarWChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "SoundFile", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("IsNull_HTMLFile", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "HTMLFile", global::System.Data.DataRowVersion.Original, true, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Original_HTMLFile", global::System.Data.OleDb.OleDbType.VarWChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "HTMLFile", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("IsNull_AVIFile", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "AVIFile", global::System.Data.DataRowVersion.Original, true, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Original_AVIFile", global::System.Data.OleDb.OleDbType.VarWChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "AVIFile", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("IsNull_LocationType", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "LocationType", global::System.Data.DataRowVersion.Original, true, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Original_LocationType", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "LocationType", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("IsNull_StartingAddress", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "StartingAddress", global::System.Data.DataRowVersion.Original, true, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Original_StartingAddress", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "StartingAddress", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("IsNull_BitField", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "BitField", global::System.Data.DataRowVersion.Original, true, null));
            // Index 93, the original BitField, Boolean like its DELETE counterpart at 56.
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Original_BitField", global::System.Data.OleDb.OleDbType.Boolean, 0, global::System.Data.ParameterDirection.Input, 0, 0, "BitField", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("IsNull_BitNumber", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "BitNumber", global::System.Data.DataRowVersion.Original, true, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Original_BitNumber", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "BitNumber", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("IsNull_BitCount", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "BitCount", global::System.Data.DataRowVersion.Original, true, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Original_BitCount", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "BitCount", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("IsNull_ModbusType", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "ModbusType", global::System.Data.DataRowVersion.Original, true, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Original_ModbusType", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "ModbusType", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("IsNull_DataLength", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "DataLength", global::System.Data.DataRowVersion.Original, true, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Original_DataLength", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "DataLength", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("IsNull_GenerateAlarms", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "GenerateAlarms", global::System.Data.DataRowVersion.Original, true, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Original_GenerateAlarms", global::System.Data.OleDb.OleDbType.Boolean, 0, global::System.Data.ParameterDirection.Input, 0, 0, "GenerateAlarms", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("IsNull_MessagePrefix", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "MessagePrefix", global::System.Data.DataRowVersion.Original, true, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Original_MessagePrefix", global::System.Data.OleDb.OleDbType.VarWChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "MessagePrefix", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("IsNull_DigitalAlarmDefinition", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "DigitalAlarmDefinition", global::System.Data.DataRowVersion.Original, true, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Original_DigitalAlarmDefinition", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "DigitalAlarmDefinition", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("IsNull_LimitAlarmDefinition", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "LimitAlarmDefinition", global::System.Data.DataRowVersion.Original, true, null));
            // Index 109, the last parameter. A column added to the table needs a SET placeholder,
            // a flag and value pair in each WHERE clause, and matching parameters at the right
            // positions in both lists and in the methods that write them by index.
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Original_LimitAlarmDefinition", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "LimitAlarmDefinition", global::System.Data.DataRowVersion.Original, false, null));
        }
        
        /// <summary>
        /// Creates the connection with its string taken from the DatabaseConnectionStringTCP
        /// application setting, read only at the moment the connection is first needed.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitConnection() {
            // Created but not opened; Fill, the batch Update and the write methods open it when
            // they need it.
            this._connection = new OleDbConnection();
            this._connection.ConnectionString = global::Advantech.CompOPC.Properties.Settings.Default.DatabaseConnectionStringTCP;
        }
        
        /// <summary>
        /// Creates the one-entry query array. The SELECT names all 37 columns and has no WHERE
        /// clause, so every Fill or GetData reads the whole table.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitCommandCollection() {
            // Fixed at one entry, because Fill and GetData index 0 directly.
            this._commandCollection = new global::System.Data.OleDb.OleDbCommand[1];
            this._commandCollection[0] = new OleDbCommand();
            // Bound through the Connection property, which may create the default connection; the
            // Connection setter later rebinds this command as well.
            this._commandCollection[0].Connection = this.Connection;
            // The column order here need not match the table mapping, which matches columns by
            // name.
            this._commandCollection[0].CommandText = @"SELECT ID, ParentID, Name, Sequence, Monitor, Simulate, SimulationSignal, Vector, VectorLowerBound, VectorNumElements, Manual, ManualValue, UseConversion, Conversion, EUUnits, Description, CloseLabel, OpenLabel, DefDisplay, FgColor, BkColor, Blink, BMPFile, SoundFile, HTMLFile, AVIFile, LocationType, StartingAddress, BitField, BitNumber, BitCount, ModbusType, DataLength, GenerateAlarms, MessagePrefix, DigitalAlarmDefinition, LimitAlarmDefinition FROM Template1DataItemsRoot";
            this._commandCollection[0].CommandType = global::System.Data.CommandType.Text;
        }
        
        /// <summary>
        /// Loads the whole table into the given typed table and returns the row count the adapter
        /// reports as added or refreshed. The adapter opens a closed connection for the read and
        /// closes it again, and leaves an already open one open.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(DataSetTCP.Template1DataItemsRootDataTable dataTable) {
            // Assigned on every call, because only Fill and GetData set a SelectCommand; the same
            // command object is reused, not rebuilt.
            this.Adapter.SelectCommand = this.CommandCollection[0];
            // With the default true, existing rows are removed first, so the table ends up holding
            // exactly what the query returned. With false, the fetched rows land on top of
            // whatever the table already held. A null table throws here when the flag is true.
            if ((this.ClearBeforeFill == true)) {
                dataTable.Clear();
            }
            // The count is passed back as is; an empty database table yields 0.
            int returnValue = this.Adapter.Fill(dataTable);
            return returnValue;
        }
        
        /// <summary>
        /// Returns a new table holding every row of the SELECT. The count from Fill is discarded,
        /// and ClearBeforeFill is not consulted because the table starts empty.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, true)]
        public virtual DataSetTCP.Template1DataItemsRootDataTable GetData() {
            this.Adapter.SelectCommand = this.CommandCollection[0];
            // A fresh typed table on each call, so repeated calls never share rows.
            DataSetTCP.Template1DataItemsRootDataTable dataTable = new DataSetTCP.Template1DataItemsRootDataTable();
            // The count Fill returns is not kept; callers read Rows.Count on the result instead.
            this.Adapter.Fill(dataTable);
            return dataTable;
        }
        
        /// <summary>
        /// Sends every pending change in the table: Added rows through the INSERT, Modified rows
        /// through the UPDATE and Deleted rows through the DELETE, and returns the total rows
        /// affected. If an UPDATE or DELETE affects no row because the originals no longer match,
        /// the adapter raises DBConcurrencyException. Rows sent before that stay written, as no
        /// transaction is used here.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        public virtual int Update(DataSetTCP.Template1DataItemsRootDataTable dataTable) {
            // The adapter accepts the changes on each row it sends successfully, so a second call
            // does not send them again.
            return this.Adapter.Update(dataTable);
        }
        
        /// <summary>
        /// Same as the table overload, but the DataSet's table is found by the name
        /// Template1DataItemsRoot, the DataSet table name that InitAdapter's mapping uses.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        public virtual int Update(DataSetTCP dataSet) {
            return this.Adapter.Update(dataSet, "Template1DataItemsRoot");
        }
        
        /// <summary>
        /// Wraps the one row in a single-element array and takes the row-array path. The row's
        /// state picks which of the three commands runs, and an unchanged row sends nothing and
        /// returns 0.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        public virtual int Update(global::System.Data.DataRow dataRow) {
            return this.Adapter.Update(new global::System.Data.DataRow[] {
                        dataRow});
        }
        
        /// <summary>
        /// Sends only the given rows, in array order, each through the command matching its state,
        /// and returns the total rows affected.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        public virtual int Update(global::System.Data.DataRow[] dataRows) {
            return this.Adapter.Update(dataRows);
        }
        
        /// <summary>
        /// Deletes by explicit values rather than a DataRow. The arguments describe the row as last
        /// read, and the DELETE removes it only if every one still matches. The method returns the
        /// raw ExecuteNonQuery count, 0 when nothing matched; unlike the batch path, a zero count
        /// raises no exception.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Delete, true)]
        public virtual int Delete(int Original_ID, int Original_ParentID, string Original_Name, int Original_Sequence, bool Original_Monitor, bool Original_Simulate, global::System.Nullable<int> Original_SimulationSignal, bool Original_Vector, global::System.Nullable<int> Original_VectorLowerBound, global::System.Nullable<int> Original_VectorNumElements, bool Original_Manual, string Original_ManualValue, bool Original_UseConversion, global::System.Nullable<int> Original_Conversion, string Original_EUUnits, string Original_Description, string Original_CloseLabel, string Original_OpenLabel, string Original_DefDisplay, global::System.Nullable<int> Original_FgColor, global::System.Nullable<int> Original_BkColor, bool Original_Blink, string Original_BMPFile, string Original_SoundFile, string Original_HTMLFile, string Original_AVIFile, global::System.Nullable<int> Original_LocationType, global::System.Nullable<int> Original_StartingAddress, bool Original_BitField, global::System.Nullable<int> Original_BitNumber, global::System.Nullable<int> Original_BitCount, global::System.Nullable<int> Original_ModbusType, global::System.Nullable<int> Original_DataLength, bool Original_GenerateAlarms, string Original_MessagePrefix, global::System.Nullable<int> Original_DigitalAlarmDefinition, global::System.Nullable<int> Original_LimitAlarmDefinition) {
            // Indexes follow the ? order in the DELETE text: 0 is ID, then each other column takes
            // an odd-indexed flag followed by an even-indexed value, from ParentID at 1 and 2
            // through LimitAlarmDefinition at 71 and 72.
            this.Adapter.DeleteCommand.Parameters[0].Value = ((int)(Original_ID));
            // Original_ParentID is a plain int, so its flag is fixed at 0 and only a row with
            // exactly that ParentID matches; a row whose stored ParentID is NULL cannot be matched
            // through this method.
            this.Adapter.DeleteCommand.Parameters[1].Value = ((object)(0));
            this.Adapter.DeleteCommand.Parameters[2].Value = ((int)(Original_ParentID));
            // A null Original_Name throws ArgumentNullException. Slots 0 to 2 are already written
            // by then, but no command runs and the next call overwrites them.
            if ((Original_Name == null)) {
                throw new global::System.ArgumentNullException("Original_Name");
            }
            else {
                // Flag 0 because a name is present; Name is the one text column whose original
                // cannot be passed as null here.
                this.Adapter.DeleteCommand.Parameters[3].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[4].Value = ((string)(Original_Name));
            }
            // Sequence, Monitor and Simulate arrive as non-nullable values, so their flags at 5, 7
            // and 9 are always 0 and the value comparison alone decides the match.
            this.Adapter.DeleteCommand.Parameters[5].Value = ((object)(0));
            this.Adapter.DeleteCommand.Parameters[6].Value = ((int)(Original_Sequence));
            this.Adapter.DeleteCommand.Parameters[7].Value = ((object)(0));
            this.Adapter.DeleteCommand.Parameters[8].Value = ((bool)(Original_Monitor));
            this.Adapter.DeleteCommand.Parameters[9].Value = ((object)(0));
            this.Adapter.DeleteCommand.Parameters[10].Value = ((bool)(Original_Simulate));
            // Nullable arguments take one of two cases. With a value such as 5, flag 11 gets 0 and
            // slot 12 gets 5, so only SimulationSignal = 5 matches. With no value, flag 11 gets 1
            // and slot 12 gets DBNull, so only rows where SimulationSignal IS NULL match.
            if ((Original_SimulationSignal.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[11].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[12].Value = ((int)(Original_SimulationSignal.Value));
            }
            else {
                this.Adapter.DeleteCommand.Parameters[11].Value = ((object)(1));
                // DBNull.Value is ADO.NET's marker for a database NULL. Here it only fills the
                // slot: the comparison against it is never true, and the flag branch does the
                // matching.
                this.Adapter.DeleteCommand.Parameters[12].Value = global::System.DBNull.Value;
            }
            // Vector is a bool argument, so flag 13 is always 0 and value 14 carries the original.
            this.Adapter.DeleteCommand.Parameters[13].Value = ((object)(0));
            this.Adapter.DeleteCommand.Parameters[14].Value = ((bool)(Original_Vector));
            if ((Original_VectorLowerBound.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[15].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[16].Value = ((int)(Original_VectorLowerBound.Value));
            }
            else {
                this.Adapter.DeleteCommand.Parameters[15].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[16].Value = global::System.DBNull.Value;
            }
            // VectorNumElements follows VectorLowerBound directly, at 17 and 18, with the same
            // two-case handling for nullable values.
            if ((Original_VectorNumElements.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[17].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[18].Value = ((int)(Original_VectorNumElements.Value));
            }
            else {
                this.Adapter.DeleteCommand.Parameters[17].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[18].Value = global::System.DBNull.Value;
            }
            // Manual at 19 and 20, again a bool with its flag fixed at 0.
            this.Adapter.DeleteCommand.Parameters[19].Value = ((object)(0));
            this.Adapter.DeleteCommand.Parameters[20].Value = ((bool)(Original_Manual));
            // Text arguments test for null instead of HasValue. A null ManualValue sets flag 21 to
            // 1 and matches a NULL column; any non-null string sets it to 0 and must equal the
            // stored text.
            if ((Original_ManualValue == null)) {
                this.Adapter.DeleteCommand.Parameters[21].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[22].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.DeleteCommand.Parameters[21].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[22].Value = ((string)(Original_ManualValue));
            }
            // UseConversion at 23 and 24; Conversion follows at 25 and 26 as a nullable int.
            this.Adapter.DeleteCommand.Parameters[23].Value = ((object)(0));
            this.Adapter.DeleteCommand.Parameters[24].Value = ((bool)(Original_UseConversion));
            if ((Original_Conversion.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[25].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[26].Value = ((int)(Original_Conversion.Value));
            }
            else {
                this.Adapter.DeleteCommand.Parameters[25].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[26].Value = global::System.DBNull.Value;
            }
            // EUUnits at 27 and 28 through DefDisplay at 35 and 36 are five text columns in a row.
            // Each uses the same null test, so a null argument matches only a NULL column.
            if ((Original_EUUnits == null)) {
                this.Adapter.DeleteCommand.Parameters[27].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[28].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.DeleteCommand.Parameters[27].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[28].Value = ((string)(Original_EUUnits));
            }
            if ((Original_Description == null)) {
                this.Adapter.DeleteCommand.Parameters[29].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[30].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.DeleteCommand.Parameters[29].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[30].Value = ((string)(Original_Description));
            }
            if ((Original_CloseLabel == null)) {
                this.Adapter.DeleteCommand.Parameters[31].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[32].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.DeleteCommand.Parameters[31].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[32].Value = ((string)(Original_CloseLabel));
            }
            if ((Original_OpenLabel == null)) {
                this.Adapter.DeleteCommand.Parameters[33].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[34].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.DeleteCommand.Parameters[33].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[34].Value = ((string)(Original_OpenLabel));
            }
            if ((Original_DefDisplay == null)) {
                this.Adapter.DeleteCommand.Parameters[35].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[36].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.DeleteCommand.Parameters[35].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[36].Value = ((string)(Original_DefDisplay));
            }
            // FgColor at 37 and 38 and BkColor at 39 and 40 are nullable ints. An original of 7
            // sends flag 0 and 7; no value sends flag 1 and DBNull.
            if ((Original_FgColor.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[37].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[38].Value = ((int)(Original_FgColor.Value));
            }
            else {
                this.Adapter.DeleteCommand.Parameters[37].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[38].Value = global::System.DBNull.Value;
            }
            if ((Original_BkColor.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[39].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[40].Value = ((int)(Original_BkColor.Value));
            }
            else {
                this.Adapter.DeleteCommand.Parameters[39].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[40].Value = global::System.DBNull.Value;
            }
            // Blink at 41 and 42, a bool with its flag fixed at 0.
            this.Adapter.DeleteCommand.Parameters[41].Value = ((object)(0));
            this.Adapter.DeleteCommand.Parameters[42].Value = ((bool)(Original_Blink));
            // The four file-name text columns, BMPFile, SoundFile, HTMLFile and AVIFile, occupy 43
            // to 50, two slots each, with null meaning match NULL.
            if ((Original_BMPFile == null)) {
                this.Adapter.DeleteCommand.Parameters[43].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[44].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.DeleteCommand.Parameters[43].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[44].Value = ((string)(Original_BMPFile));
            }
            if ((Original_SoundFile == null)) {
                this.Adapter.DeleteCommand.Parameters[45].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[46].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.DeleteCommand.Parameters[45].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[46].Value = ((string)(Original_SoundFile));
            }
            if ((Original_HTMLFile == null)) {
                this.Adapter.DeleteCommand.Parameters[47].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[48].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.DeleteCommand.Parameters[47].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[48].Value = ((string)(Original_HTMLFile));
            }
            if ((Original_AVIFile == null)) {
                this.Adapter.DeleteCommand.Parameters[49].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[50].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.DeleteCommand.Parameters[49].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[50].Value = ((string)(Original_AVIFile));
            }
            // LocationType at 51 and 52 and StartingAddress at 53 and 54 are nullable ints,
            // handled the same two-case way.
            if ((Original_LocationType.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[51].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[52].Value = ((int)(Original_LocationType.Value));
            }
            else {
                this.Adapter.DeleteCommand.Parameters[51].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[52].Value = global::System.DBNull.Value;
            }
            if ((Original_StartingAddress.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[53].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[54].Value = ((int)(Original_StartingAddress.Value));
            }
            else {
                this.Adapter.DeleteCommand.Parameters[53].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[54].Value = global::System.DBNull.Value;
            }
            // BitField at 55 and 56, a bool, so only its exact original value matches.
            this.Adapter.DeleteCommand.Parameters[55].Value = ((object)(0));
            this.Adapter.DeleteCommand.Parameters[56].Value = ((bool)(Original_BitField));
            // BitNumber, BitCount, ModbusType and DataLength fill 57 to 64 as nullable ints. For
            // example, BitCount with no value sets flag 59 to 1 and slot 60 to DBNull.
            if ((Original_BitNumber.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[57].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[58].Value = ((int)(Original_BitNumber.Value));
            }
            else {
                this.Adapter.DeleteCommand.Parameters[57].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[58].Value = global::System.DBNull.Value;
            }
            if ((Original_BitCount.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[59].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[60].Value = ((int)(Original_BitCount.Value));
            }
            else {
                this.Adapter.DeleteCommand.Parameters[59].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[60].Value = global::System.DBNull.Value;
            }
            if ((Original_ModbusType.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[61].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[62].Value = ((int)(Original_ModbusType.Value));
            }
            else {
                this.Adapter.DeleteCommand.Parameters[61].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[62].Value = global::System.DBNull.Value;
            }
            if ((Original_DataLength.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[63].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[64].Value = ((int)(Original_DataLength.Value));
            }
            else {
                this.Adapter.DeleteCommand.Parameters[63].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[64].Value = global::System.DBNull.Value;
            }
            // GenerateAlarms at 65 and 66 is the last bool column; MessagePrefix follows at 67 and
            // 68 as text.
            this.Adapter.DeleteCommand.Parameters[65].Value = ((object)(0));
            this.Adapter.DeleteCommand.Parameters[66].Value = ((bool)(Original_GenerateAlarms));
            if ((Original_MessagePrefix == null)) {
                this.Adapter.DeleteCommand.Parameters[67].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[68].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.DeleteCommand.Parameters[67].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[68].Value = ((string)(Original_MessagePrefix));
            }
            // The two alarm-definition columns close the list at 69 to 72. Every one of the 73
            // slots has now been written on this call, so no value from an earlier call survives.
            if ((Original_DigitalAlarmDefinition.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[69].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[70].Value = ((int)(Original_DigitalAlarmDefinition.Value));
            }
            else {
                this.Adapter.DeleteCommand.Parameters[69].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[70].Value = global::System.DBNull.Value;
            }
            if ((Original_LimitAlarmDefinition.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[71].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[72].Value = ((int)(Original_LimitAlarmDefinition.Value));
            }
            else {
                this.Adapter.DeleteCommand.Parameters[71].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[72].Value = global::System.DBNull.Value;
            }
            // Records the state before touching the connection so the finally block can restore
            // it. A connection the caller opened stays open for further work, and one that was
            // closed goes back to closed.
            ConnectionState previousConnectionState = this.Adapter.DeleteCommand.Connection.State;
            // ConnectionState is a flags enumeration, so the Open bit is tested with a bitwise
            // AND. A state of Open combined with Executing, for example, still counts as open and
            // is not reopened.
            if (((this.Adapter.DeleteCommand.Connection.State & ConnectionState.Open) 
                        != ConnectionState.Open)) {
                // If Open throws, for instance on a bad connection string, it does so before the
                // try block, so nothing is closed afterwards and the exception reaches the caller.
                this.Adapter.DeleteCommand.Connection.Open();
            }
            int returnValue;
            try {
                // Runs the DELETE once; the count is the number of rows removed.
                returnValue = this.Adapter.DeleteCommand.ExecuteNonQuery();
            }
            finally {
                // Compares with Closed exactly, and runs even when ExecuteNonQuery throws, so a
                // connection this method opened from the Closed state is closed again either way.
                if ((previousConnectionState == ConnectionState.Closed)) {
                    this.Adapter.DeleteCommand.Connection.Close();
                }
            }
            // Zero means no row matched every original value: the row was deleted or changed after
            // it was read, or an argument does not equal what is stored.
            return returnValue;
        }
        
        /// <summary>
        /// Adds one row from explicit values, without a DataTable, and returns the ExecuteNonQuery
        /// count of rows inserted. It uses the same INSERT command object as the batch path and
        /// handles the connection the way Delete does: it opens the connection only if needed and
        /// closes it only if it was closed.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Insert, true)]
        public virtual int Insert(int ID, int ParentID, string Name, int Sequence, bool Monitor, bool Simulate, global::System.Nullable<int> SimulationSignal, bool Vector, global::System.Nullable<int> VectorLowerBound, global::System.Nullable<int> VectorNumElements, bool Manual, string ManualValue, bool UseConversion, global::System.Nullable<int> Conversion, string EUUnits, string Description, string CloseLabel, string OpenLabel, string DefDisplay, global::System.Nullable<int> FgColor, global::System.Nullable<int> BkColor, bool Blink, string BMPFile, string SoundFile, string HTMLFile, string AVIFile, global::System.Nullable<int> LocationType, global::System.Nullable<int> StartingAddress, bool BitField, global::System.Nullable<int> BitNumber, global::System.Nullable<int> BitCount, global::System.Nullable<int> ModbusType, global::System.Nullable<int> DataLength, bool GenerateAlarms, string MessagePrefix, global::System.Nullable<int> DigitalAlarmDefinition, global::System.Nullable<int> LimitAlarmDefinition) {
            // Indexes 0 to 36 follow the INSERT's column list. ID and ParentID are non-nullable
            // ints, so this method always writes a concrete value for both.
            this.Adapter.InsertCommand.Parameters[0].Value = ((int)(ID));
            this.Adapter.InsertCommand.Parameters[1].Value = ((int)(ParentID));
            // A null Name throws ArgumentNullException after slots 0 and 1 are written; no command
            // runs.
            if ((Name == null)) {
                throw new global::System.ArgumentNullException("Name");
            }
            else {
                this.Adapter.InsertCommand.Parameters[2].Value = ((string)(Name));
            }
            this.Adapter.InsertCommand.Parameters[3].Value = ((int)(Sequence));
            // Bool arguments go straight in, so this method cannot store NULL in any boolean
            // column.
            this.Adapter.InsertCommand.Parameters[4].Value = ((bool)(Monitor));
            this.Adapter.InsertCommand.Parameters[5].Value = ((bool)(Simulate));
            // Nullable ints either carry their value or become DBNull. SimulationSignal with value
            // 3 sends 3; with no value, the column is stored as NULL.
            if ((SimulationSignal.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[6].Value = ((int)(SimulationSignal.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[6].Value = global::System.DBNull.Value;
            }
            // Vector at 7, then VectorLowerBound at 8 and VectorNumElements at 9, with the same
            // handling for nullable values.
            this.Adapter.InsertCommand.Parameters[7].Value = ((bool)(Vector));
            if ((VectorLowerBound.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[8].Value = ((int)(VectorLowerBound.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[8].Value = global::System.DBNull.Value;
            }
            if ((VectorNumElements.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[9].Value = ((int)(VectorNumElements.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[9].Value = global::System.DBNull.Value;
            }
            this.Adapter.InsertCommand.Parameters[10].Value = ((bool)(Manual));
            // Unlike Name, the other text arguments may be null, and are then stored as NULL
            // through DBNull.
            if ((ManualValue == null)) {
                this.Adapter.InsertCommand.Parameters[11].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[11].Value = ((string)(ManualValue));
            }
            // UseConversion at 12; Conversion at 13 is a nullable int.
            this.Adapter.InsertCommand.Parameters[12].Value = ((bool)(UseConversion));
            if ((Conversion.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[13].Value = ((int)(Conversion.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[13].Value = global::System.DBNull.Value;
            }
            // EUUnits through DefDisplay fill slots 14 to 18; each is text and each is sent as
            // DBNull when null.
            if ((EUUnits == null)) {
                this.Adapter.InsertCommand.Parameters[14].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[14].Value = ((string)(EUUnits));
            }
            if ((Description == null)) {
                this.Adapter.InsertCommand.Parameters[15].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[15].Value = ((string)(Description));
            }
            if ((CloseLabel == null)) {
                this.Adapter.InsertCommand.Parameters[16].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[16].Value = ((string)(CloseLabel));
            }
            if ((OpenLabel == null)) {
                this.Adapter.InsertCommand.Parameters[17].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[17].Value = ((string)(OpenLabel));
            }
            if ((DefDisplay == null)) {
                this.Adapter.InsertCommand.Parameters[18].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[18].Value = ((string)(DefDisplay));
            }
            // FgColor at 19 and BkColor at 20; no value leaves the column NULL.
            if ((FgColor.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[19].Value = ((int)(FgColor.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[19].Value = global::System.DBNull.Value;
            }
            if ((BkColor.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[20].Value = ((int)(BkColor.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[20].Value = global::System.DBNull.Value;
            }
            // Blink at 21, then the four file-name texts at 22 to 25.
            this.Adapter.InsertCommand.Parameters[21].Value = ((bool)(Blink));
            if ((BMPFile == null)) {
                this.Adapter.InsertCommand.Parameters[22].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[22].Value = ((string)(BMPFile));
            }
            if ((SoundFile == null)) {
                this.Adapter.InsertCommand.Parameters[23].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[23].Value = ((string)(SoundFile));
            }
            if ((HTMLFile == null)) {
                this.Adapter.InsertCommand.Parameters[24].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[24].Value = ((string)(HTMLFile));
            }
            if ((AVIFile == null)) {
                this.Adapter.InsertCommand.Parameters[25].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[25].Value = ((string)(AVIFile));
            }
            // LocationType at 26 and StartingAddress at 27, both nullable ints.
            if ((LocationType.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[26].Value = ((int)(LocationType.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[26].Value = global::System.DBNull.Value;
            }
            if ((StartingAddress.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[27].Value = ((int)(StartingAddress.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[27].Value = global::System.DBNull.Value;
            }
            // BitField at 28; BitNumber, BitCount, ModbusType and DataLength follow at 29 to 32.
            this.Adapter.InsertCommand.Parameters[28].Value = ((bool)(BitField));
            if ((BitNumber.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[29].Value = ((int)(BitNumber.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[29].Value = global::System.DBNull.Value;
            }
            if ((BitCount.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[30].Value = ((int)(BitCount.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[30].Value = global::System.DBNull.Value;
            }
            if ((ModbusType.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[31].Value = ((int)(ModbusType.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[31].Value = global::System.DBNull.Value;
            }
            if ((DataLength.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[32].Value = ((int)(DataLength.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[32].Value = global::System.DBNull.Value;
            }
            // GenerateAlarms at 33, MessagePrefix at 34, and the two alarm definitions at 35 and
            // 36, the last INSERT slot.
            this.Adapter.InsertCommand.Parameters[33].Value = ((bool)(GenerateAlarms));
            if ((MessagePrefix == null)) {
                this.Adapter.InsertCommand.Parameters[34].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[34].Value = ((string)(MessagePrefix));
            }
            if ((DigitalAlarmDefinition.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[35].Value = ((int)(DigitalAlarmDefinition.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[35].Value = global::System.DBNull.Value;
            }
            if ((LimitAlarmDefinition.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[36].Value = ((int)(LimitAlarmDefinition.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[36].Value = global::System.DBNull.Value;
            }
            // The same connection bookkeeping as Delete: remember the state, and open only if the
            // Open bit is clear.
            ConnectionState previousConnectionState = this.Adapter.InsertCommand.Connection.State;
            if (((this.Adapter.InsertCommand.Connection.State & ConnectionState.Open) 
                        != ConnectionState.Open)) {
                // Opened outside the try, so a failure to open propagates without a Close call.
                this.Adapter.InsertCommand.Connection.Open();
            }
            int returnValue;
            try {
                // Any error from the database surfaces here as an exception from the provider; the
                // finally block still restores the connection state.
                returnValue = this.Adapter.InsertCommand.ExecuteNonQuery();
            }
            finally {
                // Closes only a connection that was Closed on entry.
                if ((previousConnectionState == ConnectionState.Closed)) {
                    this.Adapter.InsertCommand.Connection.Close();
                }
            }
            // 1 when the row was inserted.
            return returnValue;
        }
        
        /// <summary>
        /// Updates one row from explicit values: the first 37 arguments are the new value of every
        /// column, the next 37 the values as last read. The UPDATE changes the row only if all
        /// originals still match. The method returns the count of rows changed, 0 when none
        /// matched, without throwing on 0.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Update, true)]
        public virtual int Update(int ID, int ParentID, string Name, int Sequence, bool Monitor, bool Simulate, global::System.Nullable<int> SimulationSignal, bool Vector, global::System.Nullable<int> VectorLowerBound, global::System.Nullable<int> VectorNumElements, bool Manual, string ManualValue, bool UseConversion, global::System.Nullable<int> Conversion, string EUUnits, string Description, string CloseLabel, string OpenLabel, string DefDisplay, global::System.Nullable<int> FgColor, global::System.Nullable<int> BkColor, bool Blink, string BMPFile, string SoundFile, string HTMLFile, string AVIFile, global::System.Nullable<int> LocationType, global::System.Nullable<int> StartingAddress, bool BitField, global::System.Nullable<int> BitNumber, global::System.Nullable<int> BitCount, global::System.Nullable<int> ModbusType, global::System.Nullable<int> DataLength, bool GenerateAlarms, string MessagePrefix, global::System.Nullable<int> DigitalAlarmDefinition, global::System.Nullable<int> LimitAlarmDefinition, int Original_ID, int Original_ParentID, string Original_Name, int Original_Sequence, bool Original_Monitor, bool Original_Simulate, global::System.Nullable<int> Original_SimulationSignal, bool Original_Vector, global::System.Nullable<int> Original_VectorLowerBound, global::System.Nullable<int> Original_VectorNumElements, bool Original_Manual, string Original_ManualValue, bool Original_UseConversion, global::System.Nullable<int> Original_Conversion, string Original_EUUnits, string Original_Description, string Original_CloseLabel, string Original_OpenLabel, string Original_DefDisplay, global::System.Nullable<int> Original_FgColor, global::System.Nullable<int> Original_BkColor, bool Original_Blink, string Original_BMPFile, string Original_SoundFile, string Original_HTMLFile, string Original_AVIFile, global::System.Nullable<int> Original_LocationType, global::System.Nullable<int> Original_StartingAddress, bool Original_BitField, global::System.Nullable<int> Original_BitNumber, global::System.Nullable<int> Original_BitCount, global::System.Nullable<int> Original_ModbusType, global::System.Nullable<int> Original_DataLength, bool Original_GenerateAlarms, string Original_MessagePrefix, global::System.Nullable<int> Original_DigitalAlarmDefinition, global::System.Nullable<int> Original_LimitAlarmDefinition) {
            // Slots 0 to 36 are filled exactly as the Insert method fills its own: Name must not
            // be null, and other null texts and empty nullables become DBNull.
            this.Adapter.UpdateCommand.Parameters[0].Value = ((int)(ID));
            this.Adapter.UpdateCommand.Parameters[1].Value = ((int)(ParentID));
            // A null Name throws ArgumentNullException before any original value is written;
            // nothing runs.
            if ((Name == null)) {
                throw new global::System.ArgumentNullException("Name");
            }
            else {
                this.Adapter.UpdateCommand.Parameters[2].Value = ((string)(Name));
            }
            this.Adapter.UpdateCommand.Parameters[3].Value = ((int)(Sequence));
            this.Adapter.UpdateCommand.Parameters[4].Value = ((bool)(Monitor));
            this.Adapter.UpdateCommand.Parameters[5].Value = ((bool)(Simulate));
            // A new SimulationSignal with no value writes NULL to the column; its original, at 48
            // and 49, is handled separately.
            if ((SimulationSignal.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[6].Value = ((int)(SimulationSignal.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[6].Value = global::System.DBNull.Value;
            }
            this.Adapter.UpdateCommand.Parameters[7].Value = ((bool)(Vector));
            if ((VectorLowerBound.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[8].Value = ((int)(VectorLowerBound.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[8].Value = global::System.DBNull.Value;
            }
            if ((VectorNumElements.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[9].Value = ((int)(VectorNumElements.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[9].Value = global::System.DBNull.Value;
            }
            // Manual at 10 and ManualValue at 11; the text and nullable slots continue in the
            // INSERT order up to 36.
            this.Adapter.UpdateCommand.Parameters[10].Value = ((bool)(Manual));
            if ((ManualValue == null)) {
                this.Adapter.UpdateCommand.Parameters[11].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[11].Value = ((string)(ManualValue));
            }
            this.Adapter.UpdateCommand.Parameters[12].Value = ((bool)(UseConversion));
            if ((Conversion.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[13].Value = ((int)(Conversion.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[13].Value = global::System.DBNull.Value;
            }
            if ((EUUnits == null)) {
                this.Adapter.UpdateCommand.Parameters[14].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[14].Value = ((string)(EUUnits));
            }
            if ((Description == null)) {
                this.Adapter.UpdateCommand.Parameters[15].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[15].Value = ((string)(Description));
            }
            if ((CloseLabel == null)) {
                this.Adapter.UpdateCommand.Parameters[16].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[16].Value = ((string)(CloseLabel));
            }
            if ((OpenLabel == null)) {
                this.Adapter.UpdateCommand.Parameters[17].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[17].Value = ((string)(OpenLabel));
            }
            if ((DefDisplay == null)) {
                this.Adapter.UpdateCommand.Parameters[18].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[18].Value = ((string)(DefDisplay));
            }
            if ((FgColor.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[19].Value = ((int)(FgColor.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[19].Value = global::System.DBNull.Value;
            }
            if ((BkColor.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[20].Value = ((int)(BkColor.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[20].Value = global::System.DBNull.Value;
            }
            // Blink at 21 among the new values; the original Blink later goes to 78 and 79.
            this.Adapter.UpdateCommand.Parameters[21].Value = ((bool)(Blink));
            if ((BMPFile == null)) {
                this.Adapter.UpdateCommand.Parameters[22].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[22].Value = ((string)(BMPFile));
            }
            if ((SoundFile == null)) {
                this.Adapter.UpdateCommand.Parameters[23].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[23].Value = ((string)(SoundFile));
            }
            if ((HTMLFile == null)) {
                this.Adapter.UpdateCommand.Parameters[24].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[24].Value = ((string)(HTMLFile));
            }
            if ((AVIFile == null)) {
                this.Adapter.UpdateCommand.Parameters[25].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[25].Value = ((string)(AVIFile));
            }
            if ((LocationType.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[26].Value = ((int)(LocationType.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[26].Value = global::System.DBNull.Value;
            }
            if ((StartingAddress.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[27].Value = ((int)(StartingAddress.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[27].Value = global::System.DBNull.Value;
            }
            this.Adapter.UpdateCommand.Parameters[28].Value = ((bool)(BitField));
            if ((BitNumber.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[29].Value = ((int)(BitNumber.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[29].Value = global::System.DBNull.Value;
            }
            if ((BitCount.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[30].Value = ((int)(BitCount.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[30].Value = global::System.DBNull.Value;
            }
            if ((ModbusType.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[31].Value = ((int)(ModbusType.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[31].Value = global::System.DBNull.Value;
            }
            if ((DataLength.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[32].Value = ((int)(DataLength.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[32].Value = global::System.DBNull.Value;
            }
            // GenerateAlarms at 33; its original goes to 102 and 103.
            this.Adapter.UpdateCommand.Parameters[33].Value = ((bool)(GenerateAlarms));
            if ((MessagePrefix == null)) {
                this.Adapter.UpdateCommand.Parameters[34].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[34].Value = ((string)(MessagePrefix));
            }
            if ((DigitalAlarmDefinition.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[35].Value = ((int)(DigitalAlarmDefinition.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[35].Value = global::System.DBNull.Value;
            }
            if ((LimitAlarmDefinition.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[36].Value = ((int)(LimitAlarmDefinition.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[36].Value = global::System.DBNull.Value;
            }
            // Slots 37 to 109 repeat the Delete method's logic shifted by 37:
            // Original_SimulationSignal lands on flag 48 and value 49, where Delete used 11 and
            // 12.
            this.Adapter.UpdateCommand.Parameters[37].Value = ((int)(Original_ID));
            // Original_ParentID is a plain int, so flag 38 is fixed at 0 and a row whose stored
            // ParentID is NULL is never matched.
            this.Adapter.UpdateCommand.Parameters[38].Value = ((object)(0));
            this.Adapter.UpdateCommand.Parameters[39].Value = ((int)(Original_ParentID));
            // A null Original_Name throws after the 37 new values and two original slots are
            // already set; nothing runs, and the next call overwrites them.
            if ((Original_Name == null)) {
                throw new global::System.ArgumentNullException("Original_Name");
            }
            else {
                this.Adapter.UpdateCommand.Parameters[40].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[41].Value = ((string)(Original_Name));
            }
            // The Sequence, Monitor and Simulate originals take flags 42, 44 and 46, all fixed at
            // 0.
            this.Adapter.UpdateCommand.Parameters[42].Value = ((object)(0));
            this.Adapter.UpdateCommand.Parameters[43].Value = ((int)(Original_Sequence));
            this.Adapter.UpdateCommand.Parameters[44].Value = ((object)(0));
            this.Adapter.UpdateCommand.Parameters[45].Value = ((bool)(Original_Monitor));
            this.Adapter.UpdateCommand.Parameters[46].Value = ((object)(0));
            this.Adapter.UpdateCommand.Parameters[47].Value = ((bool)(Original_Simulate));
            // For example, an original SimulationSignal of 5 sends flag 0 and 5, so the row must
            // still hold 5. With no original value, it sends flag 1 and DBNull, and the row must
            // still hold NULL.
            if ((Original_SimulationSignal.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[48].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[49].Value = ((int)(Original_SimulationSignal.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[48].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[49].Value = global::System.DBNull.Value;
            }
            this.Adapter.UpdateCommand.Parameters[50].Value = ((object)(0));
            this.Adapter.UpdateCommand.Parameters[51].Value = ((bool)(Original_Vector));
            if ((Original_VectorLowerBound.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[52].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[53].Value = ((int)(Original_VectorLowerBound.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[52].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[53].Value = global::System.DBNull.Value;
            }
            if ((Original_VectorNumElements.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[54].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[55].Value = ((int)(Original_VectorNumElements.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[54].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[55].Value = global::System.DBNull.Value;
            }
            this.Adapter.UpdateCommand.Parameters[56].Value = ((object)(0));
            this.Adapter.UpdateCommand.Parameters[57].Value = ((bool)(Original_Manual));
            // The original ManualValue goes to 58 and 59; a null sets the flag to 1.
            if ((Original_ManualValue == null)) {
                this.Adapter.UpdateCommand.Parameters[58].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[59].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[58].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[59].Value = ((string)(Original_ManualValue));
            }
            // The original UseConversion goes to 60 and 61 with its flag fixed at 0; Conversion
            // follows at 62 and 63 as a nullable int.
            this.Adapter.UpdateCommand.Parameters[60].Value = ((object)(0));
            this.Adapter.UpdateCommand.Parameters[61].Value = ((bool)(Original_UseConversion));
            if ((Original_Conversion.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[62].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[63].Value = ((int)(Original_Conversion.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[62].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[63].Value = global::System.DBNull.Value;
            }
            // The originals of EUUnits through DefDisplay take 64 to 73, a flag then a value for
            // each.
            if ((Original_EUUnits == null)) {
                this.Adapter.UpdateCommand.Parameters[64].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[65].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[64].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[65].Value = ((string)(Original_EUUnits));
            }
            if ((Original_Description == null)) {
                this.Adapter.UpdateCommand.Parameters[66].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[67].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[66].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[67].Value = ((string)(Original_Description));
            }
            if ((Original_CloseLabel == null)) {
                this.Adapter.UpdateCommand.Parameters[68].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[69].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[68].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[69].Value = ((string)(Original_CloseLabel));
            }
            if ((Original_OpenLabel == null)) {
                this.Adapter.UpdateCommand.Parameters[70].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[71].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[70].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[71].Value = ((string)(Original_OpenLabel));
            }
            if ((Original_DefDisplay == null)) {
                this.Adapter.UpdateCommand.Parameters[72].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[73].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[72].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[73].Value = ((string)(Original_DefDisplay));
            }
            // The original FgColor goes to 74 and 75, and BkColor to 76 and 77.
            if ((Original_FgColor.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[74].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[75].Value = ((int)(Original_FgColor.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[74].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[75].Value = global::System.DBNull.Value;
            }
            if ((Original_BkColor.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[76].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[77].Value = ((int)(Original_BkColor.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[76].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[77].Value = global::System.DBNull.Value;
            }
            this.Adapter.UpdateCommand.Parameters[78].Value = ((object)(0));
            this.Adapter.UpdateCommand.Parameters[79].Value = ((bool)(Original_Blink));
            // The four original file names fill 80 to 87.
            if ((Original_BMPFile == null)) {
                this.Adapter.UpdateCommand.Parameters[80].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[81].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[80].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[81].Value = ((string)(Original_BMPFile));
            }
            if ((Original_SoundFile == null)) {
                this.Adapter.UpdateCommand.Parameters[82].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[83].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[82].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[83].Value = ((string)(Original_SoundFile));
            }
            if ((Original_HTMLFile == null)) {
                this.Adapter.UpdateCommand.Parameters[84].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[85].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[84].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[85].Value = ((string)(Original_HTMLFile));
            }
            if ((Original_AVIFile == null)) {
                this.Adapter.UpdateCommand.Parameters[86].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[87].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[86].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[87].Value = ((string)(Original_AVIFile));
            }
            // The original LocationType and StartingAddress take 88 to 91.
            if ((Original_LocationType.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[88].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[89].Value = ((int)(Original_LocationType.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[88].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[89].Value = global::System.DBNull.Value;
            }
            if ((Original_StartingAddress.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[90].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[91].Value = ((int)(Original_StartingAddress.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[90].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[91].Value = global::System.DBNull.Value;
            }
            // The original BitField goes to 92 and 93 with its flag fixed at 0.
            this.Adapter.UpdateCommand.Parameters[92].Value = ((object)(0));
            this.Adapter.UpdateCommand.Parameters[93].Value = ((bool)(Original_BitField));
            // The originals of BitNumber, BitCount, ModbusType and DataLength fill 94 to 101.
            if ((Original_BitNumber.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[94].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[95].Value = ((int)(Original_BitNumber.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[94].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[95].Value = global::System.DBNull.Value;
            }
            if ((Original_BitCount.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[96].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[97].Value = ((int)(Original_BitCount.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[96].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[97].Value = global::System.DBNull.Value;
            }
            if ((Original_ModbusType.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[98].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[99].Value = ((int)(Original_ModbusType.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[98].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[99].Value = global::System.DBNull.Value;
            }
            if ((Original_DataLength.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[100].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[101].Value = ((int)(Original_DataLength.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[100].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[101].Value = global::System.DBNull.Value;
            }
            this.Adapter.UpdateCommand.Parameters[102].Value = ((object)(0));
            this.Adapter.UpdateCommand.Parameters[103].Value = ((bool)(Original_GenerateAlarms));
            // The original MessagePrefix goes to 104 and 105, and the alarm definitions close the
            // list at 106 to 109, so all 110 slots are written on each call that does not throw.
            if ((Original_MessagePrefix == null)) {
                this.Adapter.UpdateCommand.Parameters[104].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[105].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[104].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[105].Value = ((string)(Original_MessagePrefix));
            }
            if ((Original_DigitalAlarmDefinition.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[106].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[107].Value = ((int)(Original_DigitalAlarmDefinition.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[106].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[107].Value = global::System.DBNull.Value;
            }
            if ((Original_LimitAlarmDefinition.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[108].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[109].Value = ((int)(Original_LimitAlarmDefinition.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[108].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[109].Value = global::System.DBNull.Value;
            }
            // The same connection bookkeeping as Delete and Insert.
            ConnectionState previousConnectionState = this.Adapter.UpdateCommand.Connection.State;
            if (((this.Adapter.UpdateCommand.Connection.State & ConnectionState.Open) 
                        != ConnectionState.Open)) {
                // Opening happens before the try, so an open failure propagates and no Close is
                // attempted.
                this.Adapter.UpdateCommand.Connection.Open();
            }
            int returnValue;
            try {
                // Runs the UPDATE once; the count is the number of rows whose originals all
                // matched.
                returnValue = this.Adapter.UpdateCommand.ExecuteNonQuery();
            }
            finally {
                // Closes only if the connection was Closed on entry, even when the UPDATE throws.
                if ((previousConnectionState == ConnectionState.Closed)) {
                    this.Adapter.UpdateCommand.Connection.Close();
                }
            }
            // 0 here means the originals no longer matched; the caller, not this method, decides
            // whether that is an error.
            return returnValue;
        }
        
        /// <summary>
        /// Overload for callers that keep the key. It takes no new ID and passes Original_ID in its
        /// place, so the SET clause writes the row's ID back unchanged. For example, with
        /// Original_ID 42 both the new ID and the WHERE ID are 42, and only row 42 with matching
        /// originals is updated.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Update, true)]
        public virtual int Update(int ParentID, string Name, int Sequence, bool Monitor, bool Simulate, global::System.Nullable<int> SimulationSignal, bool Vector, global::System.Nullable<int> VectorLowerBound, global::System.Nullable<int> VectorNumElements, bool Manual, string ManualValue, bool UseConversion, global::System.Nullable<int> Conversion, string EUUnits, string Description, string CloseLabel, string OpenLabel, string DefDisplay, global::System.Nullable<int> FgColor, global::System.Nullable<int> BkColor, bool Blink, string BMPFile, string SoundFile, string HTMLFile, string AVIFile, global::System.Nullable<int> LocationType, global::System.Nullable<int> StartingAddress, bool BitField, global::System.Nullable<int> BitNumber, global::System.Nullable<int> BitCount, global::System.Nullable<int> ModbusType, global::System.Nullable<int> DataLength, bool GenerateAlarms, string MessagePrefix, global::System.Nullable<int> DigitalAlarmDefinition, global::System.Nullable<int> LimitAlarmDefinition, int Original_ID, int Original_ParentID, string Original_Name, int Original_Sequence, bool Original_Monitor, bool Original_Simulate, global::System.Nullable<int> Original_SimulationSignal, bool Original_Vector, global::System.Nullable<int> Original_VectorLowerBound, global::System.Nullable<int> Original_VectorNumElements, bool Original_Manual, string Original_ManualValue, bool Original_UseConversion, global::System.Nullable<int> Original_Conversion, string Original_EUUnits, string Original_Description, string Original_CloseLabel, string Original_OpenLabel, string Original_DefDisplay, global::System.Nullable<int> Original_FgColor, global::System.Nullable<int> Original_BkColor, bool Original_Blink, string Original_BMPFile, string Original_SoundFile, string Original_HTMLFile, string Original_AVIFile, global::System.Nullable<int> Original_LocationType, global::System.Nullable<int> Original_StartingAddress, bool Original_BitField, global::System.Nullable<int> Original_BitNumber, global::System.Nullable<int> Original_BitCount, global::System.Nullable<int> Original_ModbusType, global::System.Nullable<int> Original_DataLength, bool Original_GenerateAlarms, string Original_MessagePrefix, global::System.Nullable<int> Original_DigitalAlarmDefinition, global::System.Nullable<int> Original_LimitAlarmDefinition) {
            // Forwards 74 arguments to the full overload, 37 new values led by Original_ID and
            // then all 37 originals, so null checks, parameter writing and connection handling all
            // happen there.
            return this.Update(Original_ID, ParentID, Name, Sequence, Monitor, Simulate, SimulationSignal, Vector, VectorLowerBound, VectorNumElements, Manual, ManualValue, UseConversion, Conversion, EUUnits, Description, CloseLabel, OpenLabel, DefDisplay, FgColor, BkColor, Blink, BMPFile, SoundFile, HTMLFile, AVIFile, LocationType, StartingAddress, BitField, BitNumber, BitCount, ModbusType, DataLength, GenerateAlarms, MessagePrefix, DigitalAlarmDefinition, LimitAlarmDefinition, Original_ID, Original_ParentID, Original_Name, Original_Sequence, Original_Monitor, Original_Simulate, Original_SimulationSignal, Original_Vector, Original_VectorLowerBound, Original_VectorNumElements, Original_Manual, Original_ManualValue, Original_UseConversion, Original_Conversion, Original_EUUnits, Original_Description, Original_CloseLabel, Original_OpenLabel, Original_DefDisplay, Original_FgColor, Original_BkColor, Original_Blink, Original_BMPFile, Original_SoundFile, Original_HTMLFile, Original_AVIFile, Original_LocationType, Original_StartingAddress, Original_BitField, Original_BitNumber, Original_BitCount, Original_ModbusType, Original_DataLength, Original_GenerateAlarms, Original_MessagePrefix, Original_DigitalAlarmDefinition, Original_LimitAlarmDefinition);
        }
    }
}
#pragma warning restore 1591
