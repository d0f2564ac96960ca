/*
 * Reads, inserts, updates and deletes rows of the DataItems table through OLE DB, moving them
 * between the database and a DataSetOPC.DataItemsDataTable. The connection, the OleDbDataAdapter
 * with its insert, update and delete commands, and the one-element array holding the SELECT
 * command are each built lazily on first access, and all of them share one connection. Fill and
 * GetData run the SELECT through the adapter. The Update overloads that take tables, datasets or
 * rows let the adapter pick a command for each row by its row state, while Insert, Delete and the
 * long Update overloads fill positional parameters by hand and run one command directly. Updates
 * and deletes match a row only when its ID and every other column still equal the values read
 * earlier, with a null flag per column so that nulls count as equal.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.ComponentModel;
using System.Data.OleDb;
using System.Data.Common;

namespace Advantech.CompOPC.DataSetOPCTableAdapters {
    
    
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.ComponentModel.DataObjectAttribute(true)]
    [global::System.ComponentModel.DesignerAttribute("Microsoft.VSDesigner.DataSource.Design.TableAdapterDesigner, Microsoft.VSDesigner" +
        ", Version=8.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
    public class DataItemsTableAdapter : global::System.ComponentModel.Component {
        
        /// <summary>
        /// Built on the first read of the Adapter property, by InitAdapter. It holds the table
        /// mapping and the insert, update and delete commands, and Fill and GetData assign its
        /// SelectCommand just before each read. The field stays null until then, so code in this
        /// class reaches it through the Adapter property and not through the field.
        /// </summary>
        private OleDbDataAdapter _adapter;
        
        /// <summary>
        /// Shared by every command of this adapter. It is either created from application settings
        /// by InitConnection on the first read of Connection, or set from outside through the
        /// Connection setter, which also rebinds the commands that already exist.
        /// </summary>
        private OleDbConnection _connection;
        
        /// <summary>
        /// Holds the query commands this adapter can run. InitCommandCollection makes it a
        /// one-element array, and slot 0 holds the SELECT of all DataItems columns used by Fill and
        /// GetData.
        /// </summary>
        private OleDbCommand[] _commandCollection;
        
        /// <summary>
        /// When true, Fill empties the target table before loading it. The constructor sets it to
        /// true, so a new adapter replaces a table's contents instead of adding to them.
        /// </summary>
        private bool _clearBeforeFill;

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public DataItemsTableAdapter()
        {
            // Sets the flag through the property. Without this line the field would keep the bool
            // default of false, and Fill would keep any rows already in the table.
            this.ClearBeforeFill = true;
        }

		/// <summary>
		/// Lazily built adapter. Every member that needs the insert, update or delete commands goes
		/// through this getter. The first such access, including a write to Connection, runs
		/// InitAdapter and builds all three commands with their full parameter lists.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		private OleDbDataAdapter Adapter
        {
			get
            {
				// The null test is what makes InitAdapter run once per instance; after the first
				// call _adapter is set and later reads return the same object.
				if ((this._adapter == null))
                {
					this.InitAdapter();
				}
				return this._adapter;
			}
		}
		
		/// <summary>
		/// Connection used by all commands. Reading it before anything was assigned creates a
		/// connection from the settings string. Setting it also rebinds each command, whether it
		/// already existed or is built during the set, so several adapters can be given the same
		/// connection object.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		internal OleDbConnection Connection
        {
			get
            {
				// A first read with nothing assigned builds a new connection that is not opened.
				// This getter does not open it; Fill and the methods that run commands open it
				// when they need it.
				if ((this._connection == null))
                {
					this.InitConnection();
				}
				return this._connection;
			}
			set
            {
                // The field is stored before Adapter and CommandCollection are touched below.
                // Those getters may run InitAdapter or InitCommandCollection for the first time,
                // and both read this.Connection. Because the field is already set, the new
                // commands bind to the value being assigned and InitConnection is not called, so
                // the settings string is not read.
                this._connection = value;
                // Rebinds the three write commands. SelectCommand is not handled here because the
                // shown code only ever sets it to CommandCollection[0], which the loop below
                // rebinds.
                if ((this.Adapter.InsertCommand != null))
                {
                    this.Adapter.InsertCommand.Connection = value;
                }
                if ((this.Adapter.DeleteCommand != null))
                {
                    this.Adapter.DeleteCommand.Connection = value;
                }
                if ((this.Adapter.UpdateCommand != null))
                {
                    this.Adapter.UpdateCommand.Connection = value;
                }
                // Reading the CommandCollection getter builds the array if needed, so the first
                // set also forces InitCommandCollection. With the one-element array the loop body
                // runs once, for the SELECT command.
                for (int i = 0; (i < this.CommandCollection.Length); i = (i + 1))
                {
                    // Each slot is checked for null before its connection is replaced.
                    if ((this.CommandCollection[i] != null))
                    {
                        ((OleDbCommand)(this.CommandCollection[i])).Connection = value;
                    }
                }
			}
		}
        
		/// <summary>
		/// Lazily built array of query commands. It is protected, so a derived adapter can read or
		/// replace its entries. Index 0 is the full-table SELECT that Fill and GetData install as
		/// the adapter's SelectCommand.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		protected OleDbCommand[] CommandCollection
        {
			get
            {
				// The first read builds the array and binds its command to the current connection.
				// If no connection was assigned, one is created from settings at that point.
				if ((this._commandCollection == null))
                {
					this.InitCommandCollection();
				}
				return this._commandCollection;
			}
		}
        
        /// <summary>
        /// Fill reads this flag on every call, so a change affects the next Fill. GetData does not
        /// read it, because it always loads into a new, empty table.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool ClearBeforeFill
        {
            get
            {
                return this._clearBeforeFill;
            }
            set
            {
                this._clearBeforeFill = value;
            }
        }
        
        /// <summary>
        /// Builds the adapter: it maps the result set onto the DataItems table, then creates the
        /// delete, insert and update commands. The OLE DB provider binds '?' placeholders by
        /// position, not by name, so each Parameters.Add sequence must follow the exact
        /// left-to-right order of the '?' marks in its SQL text. The parameter names are only
        /// labels; Delete, Insert and Update address the parameters by index.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitAdapter()
        {
            // The field is assigned before the commands are built. The Connection getter read
            // further down does not touch Adapter, so this method is never entered a second time.
            this._adapter = new OleDbDataAdapter();
            // The mapping tells the adapter which DataSet table receives a result set and which
            // DataColumn receives each source column.
            DataTableMapping tableMapping = new DataTableMapping();
            // "Table" is the name a DbDataAdapter gives the first result set when Fill is not
            // given another source table name.
            tableMapping.SourceTable = "Table";
            // Rows of that result set go into the DataItems table of a DataSet. Fill with a
            // DataTable argument loads into the table it is given.
            tableMapping.DataSetTable = "DataItems";
            // Each entry pairs a result-set column name with a DataColumn name. All 37 entries
            // here use identical names, from ID down to LimitAlarmDefinition.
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
            // Registered once; the adapter looks this mapping up by source table name each time it
            // fills.
            this._adapter.TableMappings.Add(tableMapping);
            // The adapter creates and keeps each write command here. Delete, Insert and Update
            // reuse these same command objects and overwrite their parameter values on every call,
            // so values from one call stay in the parameters until the next call replaces them.
            this._adapter.DeleteCommand = new OleDbCommand();
            // Bound through the Connection property, so the delete command uses the adapter's one
            // shared connection.
            this._adapter.DeleteCommand.Connection = this.Connection;
            // Optimistic delete: a row is removed only if its ID and all 36 other columns still
            // hold the values the caller read. Each column clause has two placeholders, a flag and
            // a value. With flag 1 and value DBNull, the clause is true only when the stored
            // column is null, because a comparison with NULL is never true. With flag 0, only the
            // equality branch can match. Example: Description read as null gives (1 = 1 AND
            // Description IS NULL) OR (Description = NULL), which holds only for a null
            // Description.
            this._adapter.DeleteCommand.CommandText = @"DELETE FROM `DataItems` WHERE ((`ID` = ?) AND ((? = 1 AND `ParentID` IS NULL) OR (`ParentID` = ?)) AND ((? = 1 AND `Name` IS NULL) OR (`Name` = ?)) AND ((? = 1 AND `Sequence` IS NULL) OR (`Sequence` = ?)) AND ((? = 1 AND `Monitor` IS NULL) OR (`Monitor` = ?)) AND ((? = 1 AND `Simulate` IS NULL) OR (`Simulate` = ?)) AND ((? = 1 AND `SimulationSignal` IS NULL) OR (`SimulationSignal` = ?)) AND ((? = 1 AND `Vector` IS NULL) OR (`Vector` = ?)) AND ((? = 1 AND `VectorLowerBound` IS NULL) OR (`VectorLowerBound` = ?)) AND ((? = 1 AND `VectorNumElements` IS NULL) OR (`VectorNumElements` = ?)) AND ((? = 1 AND `Manual` IS NULL) OR (`Manual` = ?)) AND ((? = 1 AND `ManualValue` IS NULL) OR (`ManualValue` = ?)) AND ((? = 1 AND `UseConversion` IS NULL) OR (`UseConversion` = ?)) AND ((? = 1 AND `Conversion` IS NULL) OR (`Conversion` = ?)) AND ((? = 1 AND `EUUnits` IS NULL) OR (`EUUnits` = ?)) AND ((? = 1 AND `Description` IS NULL) OR (`Description` = ?)) AND ((? = 1 AND `CloseLabel` IS NULL) OR (`CloseLabel` = ?)) AND ((? = 1 AND `OpenLabel` IS NULL) OR (`OpenLabel` = ?)) AND ((? = 1 AND `DefDisplay` IS NULL) OR (`DefDisplay` = ?)) AND ((? = 1 AND `FgColor` IS NULL) OR (`FgColor` = ?)) AND ((? = 1 AND `BkColor` IS NULL) OR (`BkColor` = ?)) AND ((? = 1 AND `Blink` IS NULL) OR (`Blink` = ?)) AND ((? = 1 AND `BMPFile` IS NULL) OR (`BMPFile` = ?)) AND ((? = 1 AND `SoundFile` IS NULL) OR (`SoundFile` = ?)) AND ((? = 1 AND `HTMLFile` IS NULL) OR (`HTMLFile` = ?)) AND ((? = 1 AND `AVIFile` IS NULL) OR (`AVIFile` = ?)) AND ((? = 1 AND `LocationType` IS NULL) OR (`LocationType` = ?)) AND ((? = 1 AND `StartingAddress` IS NULL) OR (`StartingAddress` = ?)) AND ((? = 1 AND `BitField` IS NULL) OR (`BitField` = ?)) AND ((? = 1 AND `BitNumber` IS NULL) OR (`BitNumber` = ?)) AND ((? = 1 AND `BitCount` IS NULL) OR (`BitCount` = ?)) AND ((? = 1 AND `ModbusType` IS NULL) OR (`ModbusType` = ?)) AND ((? = 1 AND `DataLength` IS NULL) OR (`DataLength` = ?)) AND ((? = 1 AND `GenerateAlarms` IS NULL) OR (`GenerateAlarms` = ?)) AND ((? = 1 AND `MessagePrefix` IS NULL) OR (`MessagePrefix` = ?)) AND ((? = 1 AND `DigitalAlarmDefinition` IS NULL) OR (`DigitalAlarmDefinition` = ?)) AND ((? = 1 AND `LimitAlarmDefinition` IS NULL) OR (`LimitAlarmDefinition` = ?)))";
            // Text means the SQL above is sent as a statement, not as a stored procedure name.
            this._adapter.DeleteCommand.CommandType = global::System.Data.CommandType.Text;
            // The constructor arguments are: name, provider type, size 0, input direction,
            // precision 0, scale 0, source column, source row version, source-column null mapping,
            // and initial value null. Original_ID binds the Original version of ID, which is the
            // value the row had when it was loaded or when its changes were last accepted.
            this._adapter.DeleteCommand.Parameters.Add(new OleDbParameter("Original_ID", OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "ID", global::System.Data.DataRowVersion.Original, false, null));
            // The null-mapping argument is true for every IsNull_ parameter. During
            // Adapter.Update, the adapter puts 1 here when the row's Original ParentID is null and
            // 0 otherwise, which feeds the '? = 1' half of the clause. The parameter is typed
            // Integer because it carries this flag, not the column value.
            this._adapter.DeleteCommand.Parameters.Add(new OleDbParameter("IsNull_ParentID", OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "ParentID", global::System.Data.DataRowVersion.Original, true, null));
            // The value parameter comes right after its flag, matching the order of '(? = 1 AND
            // ParentID IS NULL) OR (ParentID = ?)' in the SQL. For the k-th non-key column, the
            // flag sits at index 2k-1 and the value at 2k. For example, ParentID (k = 1) is at 1
            // and 2, and Conversion (k = 13) is at 25 and 26.
            this._adapter.DeleteCommand.Parameters.Add(new OleDbParameter("Original_ParentID", OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "ParentID", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.DeleteCommand.Parameters.Add(new OleDbParameter("IsNull_Name", OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Name", global::System.Data.DataRowVersion.Original, true, null));
            // VarWChar parameters carry the text columns. This one carries the Original Name,
            // which the Delete method refuses to accept as null.
            this._adapter.DeleteCommand.Parameters.Add(new OleDbParameter("Original_Name", OleDbType.VarWChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Name", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.DeleteCommand.Parameters.Add(new OleDbParameter("IsNull_Sequence", OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Sequence", global::System.Data.DataRowVersion.Original, true, null));
            this._adapter.DeleteCommand.Parameters.Add(new OleDbParameter("Original_Sequence", OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Sequence", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.DeleteCommand.Parameters.Add(new OleDbParameter("IsNull_Monitor", OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Monitor", global::System.Data.DataRowVersion.Original, true, null));
            // Boolean parameters carry the yes/no columns such as Monitor, while their IsNull
            // flags are still typed Integer.
            this._adapter.DeleteCommand.Parameters.Add(new OleDbParameter("Original_Monitor", OleDbType.Boolean, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Monitor", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.DeleteCommand.Parameters.Add(new OleDbParameter("IsNull_Simulate", OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Simulate", global::System.Data.DataRowVersion.Original, true, null));
            this._adapter.DeleteCommand.Parameters.Add(new OleDbParameter("Original_Simulate", OleDbType.Boolean, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Simulate", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.DeleteCommand.Parameters.Add(new OleDbParameter("IsNull_SimulationSignal", OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "SimulationSignal", global::System.Data.DataRowVersion.Original, true, null));
            this._adapter.DeleteCommand.Parameters.Add(new OleDbParameter("Original_SimulationSignal", OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "SimulationSignal", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.DeleteCommand.Parameters.Add(new OleDbParameter("IsNull_Vector", OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Vector", global::System.Data.DataRowVersion.Original, true, null));
            this._adapter.DeleteCommand.Parameters.Add(new OleDbParameter("Original_Vector", OleDbType.Boolean, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Vector", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.DeleteCommand.Parameters.Add(new OleDbParameter("IsNull_VectorLowerBound", OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "VectorLowerBound", global::System.Data.DataRowVersion.Original, true, null));
            this._adapter.DeleteCommand.Parameters.Add(new OleDbParameter("Original_VectorLowerBound", OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "VectorLowerBound", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.DeleteCommand.Parameters.Add(new OleDbParameter("IsNull_VectorNumElements", OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "VectorNumElements", global::System.Data.DataRowVersion.Original, true, null));
            this._adapter.DeleteCommand.Parameters.Add(new OleDbParameter("Original_VectorNumElements", OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "VectorNumElements", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.DeleteCommand.Parameters.Add(new OleDbParameter("IsNull_Manual", OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Manual", global::System.Data.DataRowVersion.Original, true, null));
            this._adapter.DeleteCommand.Parameters.Add(new OleDbParameter("Original_Manual", OleDbType.Boolean, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Manual", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.DeleteCommand.Parameters.Add(new OleDbParameter("IsNull_ManualValue", OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "ManualValue", global::System.Data.DataRowVersion.Original, true, null));
            this._adapter.DeleteCommand.Parameters.Add(new OleDbParameter("Original_ManualValue", OleDbType.VarWChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "ManualValue", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.DeleteCommand.Parameters.Add(new OleDbParameter("IsNull_UseConversion", OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "UseConversion", global::System.Data.DataRowVersion.Original, true, null));
            this._adapter.DeleteCommand.Parameters.Add(new OleDbParameter("Original_UseConversion", OleDbType.Boolean, 0, global::System.Data.ParameterDirection.Input, 0, 0, "UseConversion", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.DeleteCommand.Parameters.Add(new OleDbParameter("IsNull_Conversion", OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Conversion", global::System.Data.DataRowVersion.Original, true, null));
            this._adapter.DeleteCommand.Parameters.Add(new OleDbParameter("Original_Conversion", OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Conversion", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.DeleteCommand.Parameters.Add(new OleDbParameter("IsNull_EUUnits", OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "EUUnits", global::System.Data.DataRowVersion.Original, true, null));
            this._adapter.DeleteCommand.Parameters.Add(new OleDbParameter("Original_EUUnits", OleDbType.VarWChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "EUUnits", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.DeleteCommand.Parameters.Add(new OleDbParameter("IsNull_Description", OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Description", global::System.Data.DataRowVersion.Original, true, null));
            this._adapter.DeleteCommand.Parameters.Add(new OleDbParameter("Original_Description", OleDbType.VarWChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Description", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.DeleteCommand.Parameters.Add(new OleDbParameter("IsNull_CloseLabel", OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "CloseLabel", global::System.Data.DataRowVersion.Original, true, null));
            this._adapter.DeleteCommand.Parameters.Add(new OleDbParameter("Original_CloseLabel", OleDbType.VarWChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "CloseLabel", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.DeleteCommand.Parameters.Add(new OleDbParameter("IsNull_OpenLabel", OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "OpenLabel", global::System.Data.DataRowVersion.Original, true, null));
            this._adapter.DeleteCommand.Parameters.Add(new OleDbParameter("Original_OpenLabel", OleDbType.VarWChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "OpenLabel", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.DeleteCommand.Parameters.Add(new OleDbParameter("IsNull_DefDisplay", OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "DefDisplay", global::System.Data.DataRowVersion.Original, true, null));
            this._adapter.DeleteCommand.Parameters.Add(new OleDbParameter("Original_DefDisplay", OleDbType.VarWChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "DefDisplay", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.DeleteCommand.Parameters.Add(new OleDbParameter("IsNull_FgColor", OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "FgColor", global::System.Data.DataRowVersion.Original, true, null));
            this._adapter.DeleteCommand.Parameters.Add(new OleDbParameter("Original_FgColor", OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "FgColor", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.DeleteCommand.Parameters.Add(new OleDbParameter("IsNull_BkColor", OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "BkColor", global::System.Data.DataRowVersion.Original, true, null));
            this._adapter.DeleteCommand.Parameters.Add(new OleDbParameter("Original_BkColor", OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "BkColor", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.DeleteCommand.Parameters.Add(new OleDbParameter("IsNull_Blink", OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Blink", global::System.Data.DataRowVersion.Original, true, null));
            this._adapter.DeleteCommand.Parameters.Add(new OleDbParameter("Original_Blink", OleDbType.Boolean, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Blink", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.DeleteCommand.Parameters.Add(new OleDbParameter("IsNull_BMPFile", OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "BMPFile", global::System.Data.DataRowVersion.Original, true, null));
            this._adapter.DeleteCommand.Parameters.Add(new OleDbParameter("Original_BMPFile", OleDbType.VarWChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "BMPFile", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.DeleteCommand.Parameters.Add(new OleDbParameter("IsNull_SoundFile", OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "SoundFile", global::System.Data.DataRowVersion.Original, true, null));
            this._adapter.DeleteCommand.Parameters.Add(new OleDbParameter("Original_SoundFile", OleDbType.VarWChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "SoundFile", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.DeleteCommand.Parameters.Add(new OleDbParameter("IsNull_HTMLFile", OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "HTMLFile", global::System.Data.DataRowVersion.Original, true, null));
            this._adapter.DeleteCommand.Parameters.Add(new OleDbParameter("Original_HTMLFile", OleDbType.VarWChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "HTMLFile", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.DeleteCommand.Parameters.Add(new OleDbParameter("IsNull_AVIFile", OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "AVIFile", global::System.Data.DataRowVersion.Original, true, null));
            this._adapter.DeleteCommand.Parameters.Add(new OleDbParameter("Original_AVIFile", OleDbType.VarWChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "AVIFile", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.DeleteCommand.Parameters.Add(new OleDbParameter("IsNull_LocationType", OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "LocationType", global::System.Data.DataRowVersion.Original, true, null));
            this._adapter.DeleteCommand.Parameters.Add(new OleDbParameter("Original_LocationType", OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "LocationType", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.DeleteCommand.Parameters.Add(new OleDbParameter("IsNull_StartingAddress", OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "StartingAddress", global::System.Data.DataRowVersion.Original, true, null));
            this._adapter.DeleteCommand.Parameters.Add(new OleDbParameter("Original_StartingAddress", OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "StartingAddress", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.DeleteCommand.Parameters.Add(new OleDbParameter("IsNull_BitField", OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "BitField", global::System.Data.DataRowVersion.Original, true, null));
            this._adapter.DeleteCommand.Parameters.Add(new OleDbParameter("Original_BitField", OleDbType.Boolean, 0, global::System.Data.ParameterDirection.Input, 0, 0, "BitField", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.DeleteCommand.Parameters.Add(new OleDbParameter("IsNull_BitNumber", OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "BitNumber", global::System.Data.DataRowVersion.Original, true, null));
            this._adapter.DeleteCommand.Parameters.Add(new OleDbParameter("Original_BitNumber", OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "BitNumber", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.DeleteCommand.Parameters.Add(new OleDbParameter("IsNull_BitCount", OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "BitCount", global::System.Data.DataRowVersion.Original, true, null));
            this._adapter.DeleteCommand.Parameters.Add(new OleDbParameter("Original_BitCount", OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "BitCount", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.DeleteCommand.Parameters.Add(new OleDbParameter("IsNull_ModbusType", OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "ModbusType", global::System.Data.DataRowVersion.Original, true, null));
            this._adapter.DeleteCommand.Parameters.Add(new OleDbParameter("Original_ModbusType", OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "ModbusType", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.DeleteCommand.Parameters.Add(new OleDbParameter("IsNull_DataLength", OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "DataLength", global::System.Data.DataRowVersion.Original, true, null));
            this._adapter.DeleteCommand.Parameters.Add(new OleDbParameter("Original_DataLength", OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "DataLength", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.DeleteCommand.Parameters.Add(new OleDbParameter("IsNull_GenerateAlarms", OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "GenerateAlarms", global::System.Data.DataRowVersion.Original, true, null));
            this._adapter.DeleteCommand.Parameters.Add(new OleDbParameter("Original_GenerateAlarms", OleDbType.Boolean, 0, global::System.Data.ParameterDirection.Input, 0, 0, "GenerateAlarms", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.DeleteCommand.Parameters.Add(new OleDbParameter("IsNull_MessagePrefix", OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "MessagePrefix", global::System.Data.DataRowVersion.Original, true, null));
            this._adapter.DeleteCommand.Parameters.Add(new OleDbParameter("Original_MessagePrefix", OleDbType.VarWChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "MessagePrefix", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.DeleteCommand.Parameters.Add(new OleDbParameter("IsNull_DigitalAlarmDefinition", OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "DigitalAlarmDefinition", global::System.Data.DataRowVersion.Original, true, null));
            this._adapter.DeleteCommand.Parameters.Add(new OleDbParameter("Original_DigitalAlarmDefinition", OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "DigitalAlarmDefinition", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.DeleteCommand.Parameters.Add(new OleDbParameter("IsNull_LimitAlarmDefinition", OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "LimitAlarmDefinition", global::System.Data.DataRowVersion.Original, true, null));
            // The last pair, at indices 71 and 72, brings the delete command to 73 parameters: one
            // for ID plus 36 flag-and-value pairs.
            this._adapter.DeleteCommand.Parameters.Add(new OleDbParameter("Original_LimitAlarmDefinition", OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "LimitAlarmDefinition", global::System.Data.DataRowVersion.Original, false, null));
            // The insert command writes all 37 columns, including ID, so the caller or the DataRow
            // supplies the key. Nothing in this class reads a key back from the database.
            this._adapter.InsertCommand = new OleDbCommand();
            // Reading Connection here may run InitConnection. When InitAdapter was reached from
            // the Connection setter, this read returns the value just assigned.
            this._adapter.InsertCommand.Connection = this.Connection;
            // One placeholder per column, 37 in total, in the same order as the column list. The
            // parameters below are added in this order and bound by position.
            this._adapter.InsertCommand.CommandText = "INSERT INTO `DataItems` (`ID`, `ParentID`, `Name`, `Sequence`, `Monitor`, `Simulat" +
                "e`, `SimulationSignal`, `Vector`, `VectorLowerBound`, `VectorNumElements`, `Manu" +
                "al`, `ManualValue`, `UseConversion`, `Conversion`, `EUUnits`, `Description`, `Cl" +
                "oseLabel`, `OpenLabel`, `DefDisplay`, `FgColor`, `BkColor`, `Blink`, `BMPFile`, `" +
                "SoundFile`, `HTMLFile`, `AVIFile`, `LocationType`, `StartingAddress`, `BitField`" +
                ", `BitNumber`, `BitCount`, `ModbusType`, `DataLength`, `GenerateAlarms`, `Message" +
                "Prefix`, `DigitalAlarmDefinition`, `LimitAlarmDefinition`) VALUES (?, ?, ?, ?, " +
                "?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, " +
                "?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";
            this._adapter.InsertCommand.CommandType = global::System.Data.CommandType.Text;
            // Insert parameters bind the Current row version, the values the row holds now. The
            // null-mapping argument is false, so each parameter carries the column value itself,
            // or DBNull for a null column.
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("ID", OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "ID", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("ParentID", OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "ParentID", global::System.Data.DataRowVersion.Current, false, null));
            // Name is the first text column in the list, at index 2. The Insert method rejects a
            // null Name before setting this parameter.
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("Name", OleDbType.VarWChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Name", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("Sequence", OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Sequence", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("Monitor", OleDbType.Boolean, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Monitor", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("Simulate", OleDbType.Boolean, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Simulate", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("SimulationSignal", OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "SimulationSignal", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("Vector", OleDbType.Boolean, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Vector", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("VectorLowerBound", OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "VectorLowerBound", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("VectorNumElements", OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "VectorNumElements", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("Manual", OleDbType.Boolean, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Manual", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("ManualValue", OleDbType.VarWChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "ManualValue", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("UseConversion", OleDbType.Boolean, 0, global::System.Data.ParameterDirection.Input, 0, 0, "UseConversion", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("Conversion", OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Conversion", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("EUUnits", OleDbType.VarWChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "EUUnits", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("Description", OleDbType.VarWChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Description", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("CloseLabel", OleDbType.VarWChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "CloseLabel", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("OpenLabel", OleDbType.VarWChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "OpenLabel", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("DefDisplay", OleDbType.VarWChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "DefDisplay", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("FgColor", OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "FgColor", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("BkColor", OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "BkColor", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("Blink", OleDbType.Boolean, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Blink", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("BMPFile", OleDbType.VarWChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "BMPFile", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("SoundFile", OleDbType.VarWChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "SoundFile", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("HTMLFile", OleDbType.VarWChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "HTMLFile", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("AVIFile", OleDbType.VarWChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "AVIFile", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("LocationType", OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "LocationType", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("StartingAddress", OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "StartingAddress", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("BitField", OleDbType.Boolean, 0, global::System.Data.ParameterDirection.Input, 0, 0, "BitField", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("BitNumber", OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "BitNumber", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("BitCount", OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "BitCount", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("ModbusType", OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "ModbusType", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("DataLength", OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "DataLength", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("GenerateAlarms", OleDbType.Boolean, 0, global::System.Data.ParameterDirection.Input, 0, 0, "GenerateAlarms", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("MessagePrefix", OleDbType.VarWChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "MessagePrefix", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("DigitalAlarmDefinition", OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "DigitalAlarmDefinition", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("LimitAlarmDefinition", OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "LimitAlarmDefinition", global::System.Data.DataRowVersion.Current, false, null));
            // The update command's SET writes every column, including ID, from Current values, and
            // its WHERE repeats the delete's optimistic match on Original values. Its parameter
            // list is the 37 insert-style parameters followed by the 73 delete-style ones, 110 in
            // all.
            this._adapter.UpdateCommand = new OleDbCommand();
            this._adapter.UpdateCommand.Connection = this.Connection;
            // The WHERE clause has the same shape as in the delete command, so a row is changed
            // only if every column still matches what was read; otherwise no rows are affected.
            // Because SET includes ID, writing a new ID together with the old one as Original_ID
            // moves the row to a new key.
            this._adapter.UpdateCommand.CommandText = @"UPDATE `DataItems` SET `ID` = ?, `ParentID` = ?, `Name` = ?, `Sequence` = ?, `Monitor` = ?, `Simulate` = ?, `SimulationSignal` = ?, `Vector` = ?, `VectorLowerBound` = ?, `VectorNumElements` = ?, `Manual` = ?, `ManualValue` = ?, `UseConversion` = ?, `Conversion` = ?, `EUUnits` = ?, `Description` = ?, `CloseLabel` = ?, `OpenLabel` = ?, `DefDisplay` = ?, `FgColor` = ?, `BkColor` = ?, `Blink` = ?, `BMPFile` = ?, `SoundFile` = ?, `HTMLFile` = ?, `AVIFile` = ?, `LocationType` = ?, `StartingAddress` = ?, `BitField` = ?, `BitNumber` = ?, `BitCount` = ?, `ModbusType` = ?, `DataLength` = ?, `GenerateAlarms` = ?, `MessagePrefix` = ?, `DigitalAlarmDefinition` = ?, `LimitAlarmDefinition` = ? WHERE ((`ID` = ?) AND ((? = 1 AND `ParentID` IS NULL) OR (`ParentID` = ?)) AND ((? = 1 AND `Name` IS NULL) OR (`Name` = ?)) AND ((? = 1 AND `Sequence` IS NULL) OR (`Sequence` = ?)) AND ((? = 1 AND `Monitor` IS NULL) OR (`Monitor` = ?)) AND ((? = 1 AND `Simulate` IS NULL) OR (`Simulate` = ?)) AND ((? = 1 AND `SimulationSignal` IS NULL) OR (`SimulationSignal` = ?)) AND ((? = 1 AND `Vector` IS NULL) OR (`Vector` = ?)) AND ((? = 1 AND `VectorLowerBound` IS NULL) OR (`VectorLowerBound` = ?)) AND ((? = 1 AND `VectorNumElements` IS NULL) OR (`VectorNumElements` = ?)) AND ((? = 1 AND `Manual` IS NULL) OR (`Manual` = ?)) AND ((? = 1 AND `ManualValue` IS NULL) OR (`ManualValue` = ?)) AND ((? = 1 AND `UseConversion` IS NULL) OR (`UseConversion` = ?)) AND ((? = 1 AND `Conversion` IS NULL) OR (`Conversion` = ?)) AND ((? = 1 AND `EUUnits` IS NULL) OR (`EUUnits` = ?)) AND ((? = 1 AND `Description` IS NULL) OR (`Description` = ?)) AND ((? = 1 AND `CloseLabel` IS NULL) OR (`CloseLabel` = ?)) AND ((? = 1 AND `OpenLabel` IS NULL) OR (`OpenLabel` = ?)) AND ((? = 1 AND `DefDisplay` IS NULL) OR (`DefDisplay` = ?)) AND ((? = 1 AND `FgColor` IS NULL) OR (`FgColor` = ?)) AND ((? = 1 AND `BkColor` IS NULL) OR (`BkColor` = ?)) AND ((? = 1 AND `Blink` IS NULL) OR (`Blink` = ?)) AND ((? = 1 AND `BMPFile` IS NULL) OR (`BMPFile` = ?)) AND ((? = 1 AND `SoundFile` IS NULL) OR (`SoundFile` = ?)) AND ((? = 1 AND `HTMLFile` IS NULL) OR (`HTMLFile` = ?)) AND ((? = 1 AND `AVIFile` IS NULL) OR (`AVIFile` = ?)) AND ((? = 1 AND `LocationType` IS NULL) OR (`LocationType` = ?)) AND ((? = 1 AND `StartingAddress` IS NULL) OR (`StartingAddress` = ?)) AND ((? = 1 AND `BitField` IS NULL) OR (`BitField` = ?)) AND ((? = 1 AND `BitNumber` IS NULL) OR (`BitNumber` = ?)) AND ((? = 1 AND `BitCount` IS NULL) OR (`BitCount` = ?)) AND ((? = 1 AND `ModbusType` IS NULL) OR (`ModbusType` = ?)) AND ((? = 1 AND `DataLength` IS NULL) OR (`DataLength` = ?)) AND ((? = 1 AND `GenerateAlarms` IS NULL) OR (`GenerateAlarms` = ?)) AND ((? = 1 AND `MessagePrefix` IS NULL) OR (`MessagePrefix` = ?)) AND ((? = 1 AND `DigitalAlarmDefinition` IS NULL) OR (`DigitalAlarmDefinition` = ?)) AND ((? = 1 AND `LimitAlarmDefinition` IS NULL) OR (`LimitAlarmDefinition` = ?)))";
            this._adapter.UpdateCommand.CommandType = global::System.Data.CommandType.Text;
            // Indices 0 to 36 hold the new values from the Current row version, in SET order: ID
            // 0, ParentID 1, Name 2, and so on.
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("ID", OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "ID", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("ParentID", OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "ParentID", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Name", OleDbType.VarWChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Name", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Sequence", OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Sequence", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Monitor", OleDbType.Boolean, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Monitor", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Simulate", OleDbType.Boolean, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Simulate", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("SimulationSignal", OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "SimulationSignal", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Vector", OleDbType.Boolean, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Vector", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("VectorLowerBound", OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "VectorLowerBound", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("VectorNumElements", OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "VectorNumElements", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Manual", OleDbType.Boolean, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Manual", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("ManualValue", OleDbType.VarWChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "ManualValue", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("UseConversion", OleDbType.Boolean, 0, global::System.Data.ParameterDirection.Input, 0, 0, "UseConversion", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Conversion", OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Conversion", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("EUUnits", OleDbType.VarWChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "EUUnits", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Description", OleDbType.VarWChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Description", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("CloseLabel", OleDbType.VarWChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "CloseLabel", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("OpenLabel", OleDbType.VarWChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "OpenLabel", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("DefDisplay", OleDbType.VarWChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "DefDisplay", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("FgColor", OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "FgColor", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("BkColor", OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "BkColor", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Blink", OleDbType.Boolean, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Blink", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("BMPFile", OleDbType.VarWChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "BMPFile", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("SoundFile", OleDbType.VarWChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "SoundFile", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("HTMLFile", OleDbType.VarWChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "HTMLFile", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("AVIFile", OleDbType.VarWChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "AVIFile", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("LocationType", OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "LocationType", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("StartingAddress", OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "StartingAddress", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("BitField", OleDbType.Boolean, 0, global::System.Data.ParameterDirection.Input, 0, 0, "BitField", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("BitNumber", OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "BitNumber", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("BitCount", OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "BitCount", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("ModbusType", OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "ModbusType", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("DataLength", OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "DataLength", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("GenerateAlarms", OleDbType.Boolean, 0, global::System.Data.ParameterDirection.Input, 0, 0, "GenerateAlarms", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("MessagePrefix", OleDbType.VarWChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "MessagePrefix", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("DigitalAlarmDefinition", OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "DigitalAlarmDefinition", global::System.Data.DataRowVersion.Current, false, null));
            // Index 36, the last SET value. Its position must stay just before the first WHERE
            // placeholder.
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("LimitAlarmDefinition", OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "LimitAlarmDefinition", global::System.Data.DataRowVersion.Current, false, null));
            // Index 37 starts the WHERE part. From here the layout is the delete command's layout
            // shifted by 37: for the k-th non-key column the flag sits at 36 + 2k and the value at
            // 37 + 2k. For example, ParentID is at 38 and 39, and LimitAlarmDefinition (k = 36) is
            // at 108 and 109.
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Original_ID", OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "ID", global::System.Data.DataRowVersion.Original, false, null));
            // As in the delete command, the adapter sets this flag from whether the row's Original
            // ParentID is null, because the null-mapping argument is true.
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("IsNull_ParentID", OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "ParentID", global::System.Data.DataRowVersion.Original, true, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Original_ParentID", OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "ParentID", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("IsNull_Name", OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Name", global::System.Data.DataRowVersion.Original, true, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Original_Name", OleDbType.VarWChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Name", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("IsNull_Sequence", OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Sequence", global::System.Data.DataRowVersion.Original, true, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Original_Sequence", OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Sequence", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("IsNull_Monitor", OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Monitor", global::System.Data.DataRowVersion.Original, true, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Original_Monitor", OleDbType.Boolean, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Monitor", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("IsNull_Simulate", OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Simulate", global::System.Data.DataRowVersion.Original, true, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Original_Simulate", OleDbType.Boolean, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Simulate", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("IsNull_SimulationSignal", OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "SimulationSignal", global::System.Data.DataRowVersion.Original, true, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Original_SimulationSignal", OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "SimulationSignal", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("IsNull_Vector", OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Vector", global::System.Data.DataRowVersion.Original, true, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Original_Vector", OleDbType.Boolean, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Vector", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("IsNull_VectorLowerBound", OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "VectorLowerBound", global::System.Data.DataRowVersion.Original, true, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Original_VectorLowerBound", OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "VectorLowerBound", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("IsNull_VectorNumElements", OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "VectorNumElements", global::System.Data.DataRowVersion.Original, true, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Original_VectorNumElements", OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "VectorNumElements", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("IsNull_Manual", OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Manual", global::System.Data.DataRowVersion.Original, true, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Original_Manual", OleDbType.Boolean, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Manual", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("IsNull_ManualValue", OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "ManualValue", global::System.Data.DataRowVersion.Original, true, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Original_ManualValue", OleDbType.VarWChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "ManualValue", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("IsNull_UseConversion", OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "UseConversion", global::System.Data.DataRowVersion.Original, true, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Original_UseConversion", OleDbType.Boolean, 0, global::System.Data.ParameterDirection.Input, 0, 0, "UseConversion", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("IsNull_Conversion", OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Conversion", global::System.Data.DataRowVersion.Original, true, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Original_Conversion", OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Conversion", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("IsNull_EUUnits", OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "EUUnits", global::System.Data.DataRowVersion.Original, true, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Original_EUUnits", OleDbType.VarWChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "EUUnits", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("IsNull_Description", OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Description", global::System.Data.DataRowVersion.Original, true, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Original_Description", OleDbType.VarWChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Description", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("IsNull_CloseLabel", OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "CloseLabel", global::System.Data.DataRowVersion.Original, true, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Original_CloseLabel", OleDbType.VarWChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "CloseLabel", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("IsNull_OpenLabel", OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "OpenLabel", global::System.Data.DataRowVersion.Original, true, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Original_OpenLabel", OleDbType.VarWChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "OpenLabel", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("IsNull_DefDisplay", OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "DefDisplay", global::System.Data.DataRowVersion.Original, true, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Original_DefDisplay", OleDbType.VarWChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "DefDisplay", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("IsNull_FgColor", OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "FgColor", global::System.Data.DataRowVersion.Original, true, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Original_FgColor", OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "FgColor", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("IsNull_BkColor", OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "BkColor", global::System.Data.DataRowVersion.Original, true, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Original_BkColor", OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "BkColor", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("IsNull_Blink", OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Blink", global::System.Data.DataRowVersion.Original, true, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Original_Blink", OleDbType.Boolean, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Blink", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("IsNull_BMPFile", OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "BMPFile", global::System.Data.DataRowVersion.Original, true, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Original_BMPFile", OleDbType.VarWChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "BMPFile", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("IsNull_SoundFile", OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "SoundFile", global::System.Data.DataRowVersion.Original, true, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Original_SoundFile", OleDbType.VarWChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "SoundFile", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("IsNull_HTMLFile", OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "HTMLFile", global::System.Data.DataRowVersion.Original, true, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Original_HTMLFile", OleDbType.VarWChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "HTMLFile", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("IsNull_AVIFile", OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "AVIFile", global::System.Data.DataRowVersion.Original, true, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Original_AVIFile", OleDbType.VarWChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "AVIFile", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("IsNull_LocationType", OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "LocationType", global::System.Data.DataRowVersion.Original, true, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Original_LocationType", OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "LocationType", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("IsNull_StartingAddress", OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "StartingAddress", global::System.Data.DataRowVersion.Original, true, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Original_StartingAddress", OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "StartingAddress", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("IsNull_BitField", OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "BitField", global::System.Data.DataRowVersion.Original, true, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Original_BitField", OleDbType.Boolean, 0, global::System.Data.ParameterDirection.Input, 0, 0, "BitField", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("IsNull_BitNumber", OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "BitNumber", global::System.Data.DataRowVersion.Original, true, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Original_BitNumber", OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "BitNumber", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("IsNull_BitCount", OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "BitCount", global::System.Data.DataRowVersion.Original, true, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Original_BitCount", OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "BitCount", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("IsNull_ModbusType", OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "ModbusType", global::System.Data.DataRowVersion.Original, true, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Original_ModbusType", OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "ModbusType", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("IsNull_DataLength", OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "DataLength", global::System.Data.DataRowVersion.Original, true, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Original_DataLength", OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "DataLength", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("IsNull_GenerateAlarms", OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "GenerateAlarms", global::System.Data.DataRowVersion.Original, true, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Original_GenerateAlarms", OleDbType.Boolean, 0, global::System.Data.ParameterDirection.Input, 0, 0, "GenerateAlarms", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("IsNull_MessagePrefix", OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "MessagePrefix", global::System.Data.DataRowVersion.Original, true, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Original_MessagePrefix", OleDbType.VarWChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "MessagePrefix", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("IsNull_DigitalAlarmDefinition", OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "DigitalAlarmDefinition", global::System.Data.DataRowVersion.Original, true, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Original_DigitalAlarmDefinition", OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "DigitalAlarmDefinition", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("IsNull_LimitAlarmDefinition", OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "LimitAlarmDefinition", global::System.Data.DataRowVersion.Original, true, null));
            // The last of the 110 update parameters. It must stay last to match the final '?' of
            // the WHERE clause.
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Original_LimitAlarmDefinition", OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "LimitAlarmDefinition", global::System.Data.DataRowVersion.Original, false, null));
        }
        
        /// <summary>
        /// Creates the connection object without opening it. It runs only from the Connection
        /// getter, and only while no connection has been assigned.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitConnection()
        {
            this._connection = new OleDbConnection();
            // The connection string comes from the application's settings class. To point the
            // adapter at another database, change the setting or assign Connection before the
            // first use.
            this._connection.ConnectionString = global::Advantech.CompOPC.Properties.Settings.Default.DatabaseConnectionStringOPC;
        }
        
        /// <summary>
        /// Builds the query command array. Its command is bound through the Connection property, so
        /// it uses a connection assigned earlier, or causes a default one to be created.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitCommandCollection()
        {
            // One slot, so 0 is the only valid index into CommandCollection; Fill and GetData both
            // use it.
            this._commandCollection = new OleDbCommand[1];
            this._commandCollection[0] = new OleDbCommand();
            this._commandCollection[0].Connection = this.Connection;
            // Selects every DataItems column with no WHERE clause, so Fill and GetData load the
            // whole table. The columns are the same 37 names listed in the table mapping in
            // InitAdapter.
            this._commandCollection[0].CommandText = "SELECT ID, ParentID, Name, Sequence, Monitor, Simulate, SimulationSignal, Vector," +
                " VectorLowerBound, VectorNumElements, Manual, ManualValue, UseConversion, Conver" +
                "sion, EUUnits, Description, CloseLabel, OpenLabel, DefDisplay, FgColor, BkColor, " +
                "Blink, BMPFile, SoundFile, HTMLFile, AVIFile, LocationType, StartingAddress, BitF" +
                "ield, BitNumber, BitCount, ModbusType, DataLength, GenerateAlarms, MessagePrefix," +
                " DigitalAlarmDefinition, LimitAlarmDefinition FROM DataItems";
            // Text, so the string is executed as written.
            this._commandCollection[0].CommandType = global::System.Data.CommandType.Text;
        }
        
        /// <summary>
        /// Loads every DataItems row into the given table and returns the number of rows the
        /// adapter added or refreshed. The adapter opens the connection if it is closed and closes
        /// it again afterwards; a connection that is already open stays open.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(DataSetOPC.DataItemsDataTable dataTable) {
            // SelectCommand is assigned on every call instead of once in InitAdapter, so Fill runs
            // whatever command is in slot 0 at the time of the call, including one a derived class
            // placed there.
            this.Adapter.SelectCommand = this.CommandCollection[0];
            // With ClearBeforeFill false, the loaded rows are added to the existing ones. If the
            // table defines a primary key, rows whose key is already present are refreshed instead
            // of duplicated.
            if ((this.ClearBeforeFill == true)) {
                // A null dataTable fails here with a NullReferenceException when the flag is true.
                // When the flag is false, it fails inside Adapter.Fill instead.
                dataTable.Clear();
            }
            // The count covers only this load, not rows that were already in the table.
            int returnValue = this.Adapter.Fill(dataTable);
            return returnValue;
        }
        
        /// <summary>
        /// Returns a new table holding every DataItems row. It never reads ClearBeforeFill, since
        /// the table it fills starts empty.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, true)]
        public virtual DataSetOPC.DataItemsDataTable GetData() {
            // The same assignment as in Fill, so both methods run the slot-0 command.
            this.Adapter.SelectCommand = this.CommandCollection[0];
            DataSetOPC.DataItemsDataTable dataTable = new DataSetOPC.DataItemsDataTable();
            // The row count returned by Fill is discarded; the caller can read it from the table's
            // row collection.
            this.Adapter.Fill(dataTable);
            return dataTable;
        }
        
        /// <summary>
        /// Writes the pending changes of every row in the table. The adapter runs InsertCommand for
        /// added rows, UpdateCommand for modified ones and DeleteCommand for deleted ones, and
        /// fills each parameter from the row's Current or Original value by its source column. It
        /// returns the total rows affected. If an update or delete affects no row, the adapter
        /// throws DBConcurrencyException, and rows written before that point have their changes
        /// accepted.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        public virtual int Update(DataSetOPC.DataItemsDataTable dataTable) {
            // The per-row null flags (IsNull_ parameters) are filled automatically on this path,
            // unlike in the Delete and Update methods below, which set them by hand.
            return this.Adapter.Update(dataTable);
        }
        
        /// <summary>
        /// Same as the table overload, but for the DataItems table inside a DataSetOPC; other
        /// tables of the dataset are not written.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        public virtual int Update(DataSetOPC dataSet) {
            // "DataItems" selects which table of the dataset the adapter writes.
            return this.Adapter.Update(dataSet, "DataItems");
        }
        
        /// <summary>
        /// Writes a single row by wrapping it in a one-element array. The row's RowState decides
        /// which command runs; an unchanged row runs no command and yields 0.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        public virtual int Update(DataRow dataRow) {
            // The row must belong to a table with the DataItems columns, because each parameter
            // reads its value by source column name.
            return this.Adapter.Update(new DataRow[] {
                        dataRow});
        }
        
        /// <summary>
        /// Writes a given set of rows in array order, using the same dispatch by row state as the
        /// table overload.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        public virtual int Update(DataRow[] dataRows) {
            // The same concurrency rule applies: a modified or deleted row whose stored values
            // changed makes the adapter throw instead of returning 0.
            return this.Adapter.Update(dataRows);
        }
        
        /// <summary>
        /// Deletes one row, identified by its ID and the full set of values the caller last read,
        /// without needing a DataRow. Each argument fills its positional DeleteCommand parameter,
        /// and then the command runs directly. It returns the number of rows deleted, which is 0
        /// when the row is gone or any column has changed since it was read; unlike Adapter.Update,
        /// no exception is raised for 0.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Delete, true)]
        public virtual int Delete(int Original_ID, int Original_ParentID, string Original_Name, int Original_Sequence, bool Original_Monitor, bool Original_Simulate, System.Nullable<int> Original_SimulationSignal, bool Original_Vector, System.Nullable<int> Original_VectorLowerBound, System.Nullable<int> Original_VectorNumElements, bool Original_Manual, string Original_ManualValue, bool Original_UseConversion, System.Nullable<int> Original_Conversion, string Original_EUUnits, string Original_Description, string Original_CloseLabel, string Original_OpenLabel, string Original_DefDisplay, System.Nullable<int> Original_FgColor, System.Nullable<int> Original_BkColor, bool Original_Blink, string Original_BMPFile, string Original_SoundFile, string Original_HTMLFile, string Original_AVIFile, System.Nullable<int> Original_LocationType, System.Nullable<int> Original_StartingAddress, bool Original_BitField, System.Nullable<int> Original_BitNumber, System.Nullable<int> Original_BitCount, System.Nullable<int> Original_ModbusType, System.Nullable<int> Original_DataLength, bool Original_GenerateAlarms, string Original_MessagePrefix, System.Nullable<int> Original_DigitalAlarmDefinition, System.Nullable<int> Original_LimitAlarmDefinition) {
            // Index 0 is the key. ID has no null flag, so its clause is a plain ID = ?.
            this.Adapter.DeleteCommand.Parameters[0].Value = ((int)(Original_ID));
            // Original_ParentID is an int and cannot be null, so this flag is always 0 here and
            // only the equality branch of the ParentID clause can match.
            this.Adapter.DeleteCommand.Parameters[1].Value = ((object)(0));
            this.Adapter.DeleteCommand.Parameters[2].Value = ((int)(Original_ParentID));
            // A null Original_Name throws ArgumentNullException before the command runs.
            // Parameters 0 to 2 have already been assigned by then, but nothing is sent to the
            // database.
            if ((Original_Name == null)) {
                throw new global::System.ArgumentNullException("Original_Name");
            }
            else {
                // Name reaches this point only when it is not null, so its flag is 0 and the
                // stored Name must equal the argument.
                this.Adapter.DeleteCommand.Parameters[3].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[4].Value = ((string)(Original_Name));
            }
            // Sequence, Monitor and Simulate are value-type arguments, so each of their flags is
            // set to 0 without a test.
            this.Adapter.DeleteCommand.Parameters[5].Value = ((object)(0));
            this.Adapter.DeleteCommand.Parameters[6].Value = ((int)(Original_Sequence));
            this.Adapter.DeleteCommand.Parameters[7].Value = ((object)(0));
            this.Adapter.DeleteCommand.Parameters[8].Value = ((bool)(Original_Monitor));
            this.Adapter.DeleteCommand.Parameters[9].Value = ((object)(0));
            this.Adapter.DeleteCommand.Parameters[10].Value = ((bool)(Original_Simulate));
            // Nullable columns pick their branch from HasValue. With a value, the flag is 0 and
            // the value is passed; without one, the flag is 1 and the value is DBNull. Example:
            // Original_SimulationSignal = 7 gives 0 and 7, matching SimulationSignal = 7; null
            // gives 1 and DBNull, matching only SimulationSignal IS NULL.
            if ((Original_SimulationSignal.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[11].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[12].Value = ((int)(Original_SimulationSignal.Value));
            }
            else {
                // Setting the flag to 1 alone is not enough; the paired value must also be DBNull
                // so that the equality branch cannot match a stored value.
                this.Adapter.DeleteCommand.Parameters[11].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[12].Value = global::System.DBNull.Value;
            }
            this.Adapter.DeleteCommand.Parameters[13].Value = ((object)(0));
            this.Adapter.DeleteCommand.Parameters[14].Value = ((bool)(Original_Vector));
            // VectorLowerBound and VectorNumElements are tested independently, so one may be null
            // while the other carries a value.
            if ((Original_VectorLowerBound.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[15].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[16].Value = ((int)(Original_VectorLowerBound.Value));
            }
            else {
                this.Adapter.DeleteCommand.Parameters[15].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[16].Value = global::System.DBNull.Value;
            }
            if ((Original_VectorNumElements.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[17].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[18].Value = ((int)(Original_VectorNumElements.Value));
            }
            else {
                this.Adapter.DeleteCommand.Parameters[17].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[18].Value = global::System.DBNull.Value;
            }
            this.Adapter.DeleteCommand.Parameters[19].Value = ((object)(0));
            this.Adapter.DeleteCommand.Parameters[20].Value = ((bool)(Original_Manual));
            // Strings are tested for null instead of HasValue. For example, a null
            // Original_ManualValue sets index 21 to 1 and index 22 to DBNull.
            if ((Original_ManualValue == null)) {
                this.Adapter.DeleteCommand.Parameters[21].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[22].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.DeleteCommand.Parameters[21].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[22].Value = ((string)(Original_ManualValue));
            }
            this.Adapter.DeleteCommand.Parameters[23].Value = ((object)(0));
            this.Adapter.DeleteCommand.Parameters[24].Value = ((bool)(Original_UseConversion));
            // Conversion takes the 13th pair, indices 25 and 26, which matches the 2k-1 and 2k
            // layout for k = 13.
            if ((Original_Conversion.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[25].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[26].Value = ((int)(Original_Conversion.Value));
            }
            else {
                this.Adapter.DeleteCommand.Parameters[25].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[26].Value = global::System.DBNull.Value;
            }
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
            // The colour columns are nullable ints. FgColor read as 5 gives 0 and 5 at indices 37
            // and 38, so the clause reduces to FgColor = 5.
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
            // Blink is a bool argument, so, like the other bool columns, its flag is fixed at 0
            // and its clause compares values only.
            this.Adapter.DeleteCommand.Parameters[41].Value = ((object)(0));
            this.Adapter.DeleteCommand.Parameters[42].Value = ((bool)(Original_Blink));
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
            // BitField follows the same fixed-flag rule at indices 55 and 56.
            this.Adapter.DeleteCommand.Parameters[55].Value = ((object)(0));
            this.Adapter.DeleteCommand.Parameters[56].Value = ((bool)(Original_BitField));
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
            // GenerateAlarms, at indices 65 and 66, is the last bool column in the list.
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
            if ((Original_DigitalAlarmDefinition.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[69].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[70].Value = ((int)(Original_DigitalAlarmDefinition.Value));
            }
            else {
                this.Adapter.DeleteCommand.Parameters[69].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[70].Value = global::System.DBNull.Value;
            }
            // The last pair, at 71 and 72. Every one of the 73 parameters has now been given a
            // value for this call, so nothing is left over from an earlier call.
            if ((Original_LimitAlarmDefinition.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[71].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[72].Value = ((int)(Original_LimitAlarmDefinition.Value));
            }
            else {
                this.Adapter.DeleteCommand.Parameters[71].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[72].Value = global::System.DBNull.Value;
            }
            // The state before the call is saved so the finally block can restore it: a connection
            // the caller opened stays open, and one opened here is closed again.
            ConnectionState previousConnectionState = this.Adapter.DeleteCommand.Connection.State;
            // ConnectionState is a flags enum, so the Open bit is tested instead of comparing the
            // whole state for equality.
            if (((this.Adapter.DeleteCommand.Connection.State & ConnectionState.Open) 
                        != ConnectionState.Open)) {
                // Opening can throw, for example when the connection string cannot be used. That
                // happens before the try block, so there is nothing to close.
                this.Adapter.DeleteCommand.Connection.Open();
            }
            int returnValue;
            // The finally block runs even when ExecuteNonQuery throws, so a connection opened
            // above is closed again; the exception still reaches the caller.
            try {
                returnValue = this.Adapter.DeleteCommand.ExecuteNonQuery();
            }
            finally {
                // The connection is closed only when its state was exactly Closed before the call;
                // any other earlier state is left as it is now.
                if ((previousConnectionState == ConnectionState.Closed)) {
                    this.Adapter.DeleteCommand.Connection.Close();
                }
            }
            // The rows affected by the DELETE. A value of 0 means no row had this ID together with
            // all the given values.
            return returnValue;
        }
        
        /// <summary>
        /// Inserts one row from explicit values, including its ID, without using a DataTable. The
        /// arguments are copied into InsertCommand parameters 0 to 36 in column order, with nulls
        /// turned into DBNull, and the command runs on a connection that is opened only for this
        /// call if it was closed. It returns the rows inserted; if the database rejects the row,
        /// the exception from ExecuteNonQuery reaches the caller.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Insert, true)]
        public virtual int Insert(int ID, int ParentID, string Name, int Sequence, bool Monitor, bool Simulate, System.Nullable<int> SimulationSignal, bool Vector, System.Nullable<int> VectorLowerBound, System.Nullable<int> VectorNumElements, bool Manual, string ManualValue, bool UseConversion, System.Nullable<int> Conversion, string EUUnits, string Description, string CloseLabel, string OpenLabel, string DefDisplay, System.Nullable<int> FgColor, System.Nullable<int> BkColor, bool Blink, string BMPFile, string SoundFile, string HTMLFile, string AVIFile, System.Nullable<int> LocationType, System.Nullable<int> StartingAddress, bool BitField, System.Nullable<int> BitNumber, System.Nullable<int> BitCount, System.Nullable<int> ModbusType, System.Nullable<int> DataLength, bool GenerateAlarms, string MessagePrefix, System.Nullable<int> DigitalAlarmDefinition, System.Nullable<int> LimitAlarmDefinition) {
            // A parameter's index equals the column's position in the INSERT column list: ID 0,
            // ParentID 1, Name 2, and so on up to LimitAlarmDefinition 36.
            this.Adapter.InsertCommand.Parameters[0].Value = ((int)(ID));
            this.Adapter.InsertCommand.Parameters[1].Value = ((int)(ParentID));
            // Name is required: a null Name throws ArgumentNullException before anything is sent.
            // The other string arguments map null to DBNull.
            if ((Name == null)) {
                throw new global::System.ArgumentNullException("Name");
            }
            else {
                this.Adapter.InsertCommand.Parameters[2].Value = ((string)(Name));
            }
            this.Adapter.InsertCommand.Parameters[3].Value = ((int)(Sequence));
            this.Adapter.InsertCommand.Parameters[4].Value = ((bool)(Monitor));
            this.Adapter.InsertCommand.Parameters[5].Value = ((bool)(Simulate));
            // For nullable ints, a value is written as an int and a missing one as DBNull, so the
            // column is stored as null. There are no null flags here because the INSERT has no
            // WHERE clause.
            if ((SimulationSignal.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[6].Value = ((int)(SimulationSignal.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[6].Value = global::System.DBNull.Value;
            }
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
            // A null ManualValue is stored as a database null. Only Name among the text columns
            // throws on null.
            if ((ManualValue == null)) {
                this.Adapter.InsertCommand.Parameters[11].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[11].Value = ((string)(ManualValue));
            }
            this.Adapter.InsertCommand.Parameters[12].Value = ((bool)(UseConversion));
            if ((Conversion.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[13].Value = ((int)(Conversion.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[13].Value = global::System.DBNull.Value;
            }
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
            // BitField, at index 28, sits between StartingAddress and BitNumber, the same order as
            // in the INSERT column list.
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
            // LimitAlarmDefinition fills the last index, 36, which completes all 37 placeholders.
            if ((LimitAlarmDefinition.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[36].Value = ((int)(LimitAlarmDefinition.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[36].Value = global::System.DBNull.Value;
            }
            // The same open-if-needed pattern as in Delete: remember the state, open when the Open
            // bit is clear, and restore it in finally.
            ConnectionState previousConnectionState = this.Adapter.InsertCommand.Connection.State;
            if (((this.Adapter.InsertCommand.Connection.State & ConnectionState.Open) 
                        != ConnectionState.Open)) {
                this.Adapter.InsertCommand.Connection.Open();
            }
            int returnValue;
            try {
                // ExecuteNonQuery returns the count reported by the provider for this one INSERT.
                returnValue = this.Adapter.InsertCommand.ExecuteNonQuery();
            }
            finally {
                // The connection is closed only if this call opened it from the Closed state.
                if ((previousConnectionState == ConnectionState.Closed)) {
                    this.Adapter.InsertCommand.Connection.Close();
                }
            }
            // The rows inserted by this call.
            return returnValue;
        }
        
        /// <summary>
        /// Updates one row from explicit new values and old values. Parameters 0 to 36 get the new
        /// values exactly as Insert fills them, and parameters 37 to 109 get the old values and
        /// null flags exactly as Delete fills its 0 to 72. Because SET includes ID, passing a new
        /// ID that differs from Original_ID changes the row's key. It returns the rows affected,
        /// which is 0 when no row still holds all the old values.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Update, true)]
        public virtual int Update(int ID, int ParentID, string Name, int Sequence, bool Monitor, bool Simulate, System.Nullable<int> SimulationSignal, bool Vector, System.Nullable<int> VectorLowerBound, System.Nullable<int> VectorNumElements, bool Manual, string ManualValue, bool UseConversion, System.Nullable<int> Conversion, string EUUnits, string Description, string CloseLabel, string OpenLabel, string DefDisplay, System.Nullable<int> FgColor, System.Nullable<int> BkColor, bool Blink, string BMPFile, string SoundFile, string HTMLFile, string AVIFile, System.Nullable<int> LocationType, System.Nullable<int> StartingAddress, bool BitField, System.Nullable<int> BitNumber, System.Nullable<int> BitCount, System.Nullable<int> ModbusType, System.Nullable<int> DataLength, bool GenerateAlarms, string MessagePrefix, System.Nullable<int> DigitalAlarmDefinition, System.Nullable<int> LimitAlarmDefinition, int Original_ID, int Original_ParentID, string Original_Name, int Original_Sequence, bool Original_Monitor, bool Original_Simulate, System.Nullable<int> Original_SimulationSignal, bool Original_Vector, System.Nullable<int> Original_VectorLowerBound, System.Nullable<int> Original_VectorNumElements, bool Original_Manual, string Original_ManualValue, bool Original_UseConversion, System.Nullable<int> Original_Conversion, string Original_EUUnits, string Original_Description, string Original_CloseLabel, string Original_OpenLabel, string Original_DefDisplay, System.Nullable<int> Original_FgColor, System.Nullable<int> Original_BkColor, bool Original_Blink, string Original_BMPFile, string Original_SoundFile, string Original_HTMLFile, string Original_AVIFile, System.Nullable<int> Original_LocationType, System.Nullable<int> Original_StartingAddress, bool Original_BitField, System.Nullable<int> Original_BitNumber, System.Nullable<int> Original_BitCount, System.Nullable<int> Original_ModbusType, System.Nullable<int> Original_DataLength, bool Original_GenerateAlarms, string Original_MessagePrefix, System.Nullable<int> Original_DigitalAlarmDefinition, System.Nullable<int> Original_LimitAlarmDefinition) {
            // New values come first, and each index equals the column's position in the SET list.
            this.Adapter.UpdateCommand.Parameters[0].Value = ((int)(ID));
            this.Adapter.UpdateCommand.Parameters[1].Value = ((int)(ParentID));
            // A null new Name throws before the old values are looked at; a null Original_Name
            // throws further down. In both cases nothing is executed.
            if ((Name == null)) {
                throw new global::System.ArgumentNullException("Name");
            }
            else {
                this.Adapter.UpdateCommand.Parameters[2].Value = ((string)(Name));
            }
            this.Adapter.UpdateCommand.Parameters[3].Value = ((int)(Sequence));
            this.Adapter.UpdateCommand.Parameters[4].Value = ((bool)(Monitor));
            this.Adapter.UpdateCommand.Parameters[5].Value = ((bool)(Simulate));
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
            this.Adapter.UpdateCommand.Parameters[10].Value = ((bool)(Manual));
            // A null new ManualValue writes a database null; the old ManualValue is handled
            // separately, with its own flag at index 58.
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
            // Index 37 begins the WHERE part with the old key, followed by flag-and-value pairs at
            // 36 + 2k and 37 + 2k for the k-th non-key column.
            this.Adapter.UpdateCommand.Parameters[37].Value = ((int)(Original_ID));
            // The flag is fixed at 0 because Original_ParentID is an int and cannot be null.
            this.Adapter.UpdateCommand.Parameters[38].Value = ((object)(0));
            this.Adapter.UpdateCommand.Parameters[39].Value = ((int)(Original_ParentID));
            // The second Name check, for the old value. Because the new Name was checked earlier,
            // either null throws before any execution.
            if ((Original_Name == null)) {
                throw new global::System.ArgumentNullException("Original_Name");
            }
            else {
                this.Adapter.UpdateCommand.Parameters[40].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[41].Value = ((string)(Original_Name));
            }
            this.Adapter.UpdateCommand.Parameters[42].Value = ((object)(0));
            this.Adapter.UpdateCommand.Parameters[43].Value = ((int)(Original_Sequence));
            this.Adapter.UpdateCommand.Parameters[44].Value = ((object)(0));
            this.Adapter.UpdateCommand.Parameters[45].Value = ((bool)(Original_Monitor));
            this.Adapter.UpdateCommand.Parameters[46].Value = ((object)(0));
            this.Adapter.UpdateCommand.Parameters[47].Value = ((bool)(Original_Simulate));
            // Example: a null Original_SimulationSignal sets 48 to 1 and 49 to DBNull, so only a
            // row whose SimulationSignal is still null matches; a value of 7 sets 48 to 0 and 49
            // to 7.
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
            // The old ManualValue pair sits at 58 and 59, which is 37 above its delete indices of
            // 21 and 22.
            if ((Original_ManualValue == null)) {
                this.Adapter.UpdateCommand.Parameters[58].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[59].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[58].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[59].Value = ((string)(Original_ManualValue));
            }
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
            // The bool Original_Blink gets a fixed flag of 0 at index 78, like every other bool
            // column in this method.
            this.Adapter.UpdateCommand.Parameters[78].Value = ((object)(0));
            this.Adapter.UpdateCommand.Parameters[79].Value = ((bool)(Original_Blink));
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
            this.Adapter.UpdateCommand.Parameters[92].Value = ((object)(0));
            this.Adapter.UpdateCommand.Parameters[93].Value = ((bool)(Original_BitField));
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
            // The last pair, at 108 and 109, fills the final WHERE placeholders, so all 110
            // parameters carry values from this call.
            if ((Original_LimitAlarmDefinition.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[108].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[109].Value = ((int)(Original_LimitAlarmDefinition.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[108].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[109].Value = global::System.DBNull.Value;
            }
            // The same connection handling as Insert and Delete: the state is saved, the
            // connection is opened if needed, and it is closed in finally only if it started out
            // Closed.
            ConnectionState previousConnectionState = this.Adapter.UpdateCommand.Connection.State;
            if (((this.Adapter.UpdateCommand.Connection.State & ConnectionState.Open) 
                        != ConnectionState.Open)) {
                this.Adapter.UpdateCommand.Connection.Open();
            }
            int returnValue;
            try {
                returnValue = this.Adapter.UpdateCommand.ExecuteNonQuery();
            }
            finally {
                if ((previousConnectionState == ConnectionState.Closed)) {
                    this.Adapter.UpdateCommand.Connection.Close();
                }
            }
            // A value of 0 means no row with Original_ID still held every old value. This method
            // reports a changed or deleted row only through this count, without throwing.
            return returnValue;
        }
        
        /// <summary>
        /// An overload with no new ID argument: the key is kept, the other 36 columns are set to
        /// the new values, and the WHERE part still checks every old value.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Update, true)]
        public virtual int Update(int ParentID, string Name, int Sequence, bool Monitor, bool Simulate, System.Nullable<int> SimulationSignal, bool Vector, System.Nullable<int> VectorLowerBound, System.Nullable<int> VectorNumElements, bool Manual, string ManualValue, bool UseConversion, System.Nullable<int> Conversion, string EUUnits, string Description, string CloseLabel, string OpenLabel, string DefDisplay, System.Nullable<int> FgColor, System.Nullable<int> BkColor, bool Blink, string BMPFile, string SoundFile, string HTMLFile, string AVIFile, System.Nullable<int> LocationType, System.Nullable<int> StartingAddress, bool BitField, System.Nullable<int> BitNumber, System.Nullable<int> BitCount, System.Nullable<int> ModbusType, System.Nullable<int> DataLength, bool GenerateAlarms, string MessagePrefix, System.Nullable<int> DigitalAlarmDefinition, System.Nullable<int> LimitAlarmDefinition, int Original_ID, int Original_ParentID, string Original_Name, int Original_Sequence, bool Original_Monitor, bool Original_Simulate, System.Nullable<int> Original_SimulationSignal, bool Original_Vector, System.Nullable<int> Original_VectorLowerBound, System.Nullable<int> Original_VectorNumElements, bool Original_Manual, string Original_ManualValue, bool Original_UseConversion, System.Nullable<int> Original_Conversion, string Original_EUUnits, string Original_Description, string Original_CloseLabel, string Original_OpenLabel, string Original_DefDisplay, System.Nullable<int> Original_FgColor, System.Nullable<int> Original_BkColor, bool Original_Blink, string Original_BMPFile, string Original_SoundFile, string Original_HTMLFile, string Original_AVIFile, System.Nullable<int> Original_LocationType, System.Nullable<int> Original_StartingAddress, bool Original_BitField, System.Nullable<int> Original_BitNumber, System.Nullable<int> Original_BitCount, System.Nullable<int> Original_ModbusType, System.Nullable<int> Original_DataLength, bool Original_GenerateAlarms, string Original_MessagePrefix, System.Nullable<int> Original_DigitalAlarmDefinition, System.Nullable<int> Original_LimitAlarmDefinition) {
            // Original_ID is passed in the new-ID position, so the SET clause writes the same ID
            // back and the row keeps its key. All the other checks, including the two Name null
            // checks, happen in the overload it calls.
            return this.Update(Original_ID, ParentID, Name, Sequence, Monitor, Simulate, SimulationSignal, Vector, VectorLowerBound, VectorNumElements, Manual, ManualValue, UseConversion, Conversion, EUUnits, Description, CloseLabel, OpenLabel, DefDisplay, FgColor, BkColor, Blink, BMPFile, SoundFile, HTMLFile, AVIFile, LocationType, StartingAddress, BitField, BitNumber, BitCount, ModbusType, DataLength, GenerateAlarms, MessagePrefix, DigitalAlarmDefinition, LimitAlarmDefinition, Original_ID, Original_ParentID, Original_Name, Original_Sequence, Original_Monitor, Original_Simulate, Original_SimulationSignal, Original_Vector, Original_VectorLowerBound, Original_VectorNumElements, Original_Manual, Original_ManualValue, Original_UseConversion, Original_Conversion, Original_EUUnits, Original_Description, Original_CloseLabel, Original_OpenLabel, Original_DefDisplay, Original_FgColor, Original_BkColor, Original_Blink, Original_BMPFile, Original_SoundFile, Original_HTMLFile, Original_AVIFile, Original_LocationType, Original_StartingAddress, Original_BitField, Original_BitNumber, Original_BitCount, Original_ModbusType, Original_DataLength, Original_GenerateAlarms, Original_MessagePrefix, Original_DigitalAlarmDefinition, Original_LimitAlarmDefinition);
        }
    }
}
