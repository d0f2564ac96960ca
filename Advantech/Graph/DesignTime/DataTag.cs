using System;
using System.ComponentModel;
using Advantech.Protocol;
using Advantech.Adam;
using System.Windows.Forms;


namespace Advantech.Graph
{
	#region DataTag Class

	/// <summary>
	/// Hidden from the tray because tags are edited only inside a DataTagCollection.
	/// </summary>
	[Microsoft.CompactFramework.Design.DesktopCompatibleAttribute(true)]
	[System.ComponentModel.DesignTimeVisible(false)]
	public class DataTag : System.ComponentModel.Component
	{

		#region public property

		/// <summary>
		/// The data read/write mode.
		/// </summary>
		[Category("Data Tag"),
		Description("The data read/write mode.")]
		public DataMode DataMode 
		{ 
			set { } 
		}

		/// <summary>
		/// The data segment this tag refer to.
		/// </summary>
		[RefreshProperties(RefreshProperties.Repaint),
		Category("Data Segment"),
		Description("The data segment this tag refer to.")]
		public DataSegmentBase DataSegment 
		{ 
			set { } 
		}

		/// <summary>
		/// The window control for displaying data.
		/// </summary>
		[Category("Data WinControl"),
		Description("The window control for displaying data.")]
		public Control WinControl 
		{ 
			set { } 
		}

		/// <summary>
		/// The starting data index from the data segment.
		/// </summary>
		[Category("Data Tag"),
		Description("The starting data index from the data segment.")]
		public int StartIndex 
		{ 
			// StartIndex and TotalPoint select a window of points inside DataSegment.
			set { } 
		}

		/// <summary>
		/// The data scale component.
		/// </summary>
		[Category("Data Tag"),
		Description("The data scale component.")]
		public DataScale DataScale 
		{ 
			set { } 
		}

		/// <summary>
		/// The total data point from the data segment.
		/// </summary>
		[Category("Data Tag"),
		Description("The total data point from the data segment.")]
		public int TotalPoint 
		{ 
			set { } 
		}

		/// <summary>
		/// The decimal point for display string.
		/// </summary>
		[Category("Data WinControl"),
		Description("The decimal point for display string.")]
		public int DisplayDecimalPoint 
		{ 
			set { } 
		}

		/// <summary>
		/// Runtime buffers are non-browsable, so the designer never shows or serializes them.
		/// </summary>
		[Browsable(false)]
		public bool[] RawBoolData
		{
			get { return null; }
		}

		[Browsable(false)]
		public float[] RawFloatData
		{
			get { return null; }
		}

		[Browsable(false)]
		public float[] ScaledFloatData
		{
			get { return null; }
		}

		#endregion

		#region event

		/// <summary>
		/// Explicit add/remove accessors for the DataTagUpdated event.
		/// </summary>
		public event DataTagUpdatedEventHandler DataTagUpdated
		{
			add { }
			remove { }
		}

		protected virtual void OnDataTagUpdated(object sender, EventArgs e)
		{
		}

		#endregion

		#region public method

		/// <summary>
		/// Signature matches EventHandler, so it can be hooked directly to a bound control's
		/// value-changed event.
		/// </summary>
		public void Control_ValueChanged(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Overloads write an analog (float) value or a digital (bool) value.
		/// </summary>
		public void ForceWriteData(float value)
		{
		}

		public void ForceWriteData(bool value)
		{
		}

		#endregion

		#region protected method

		protected override void Dispose(bool disposing)
		{
		}

		#endregion
	}

	/// <summary>
	/// Same shape as EventHandler; declared as a separate type for the DataTagUpdated event.
	/// </summary>
	public delegate void DataTagUpdatedEventHandler(object sender, EventArgs e);

	# endregion

	#region ModbusDataSegCollection Class

	[Microsoft.CompactFramework.Design.DesktopCompatibleAttribute(true)]
	public class ModbusDataSegCollection : System.Collections.CollectionBase
	{
		public ModbusDataSeg this [int Index] 
		{
			set { }
		}
		
		public void Insert(int Index , ModbusDataSeg value)
		{
		}

		public void Remove(ModbusDataSeg value)
		{
		}

	}

	# endregion


	# region ModbusDataSeg Class

	/// <summary>
	/// Hidden from the tray; Modbus segments are edited only inside a ModbusDataSegCollection.
	/// </summary>
	[System.ComponentModel.DesignTimeVisible(false)]
	[Microsoft.CompactFramework.Design.DesktopCompatibleAttribute(true)]
	public class ModbusDataSeg : DataSegmentBase
	{
		public ModbusDataSeg()
		{
		}

		#region public property
	
		/// <summary>
		/// The MODBUS slave address for querying data.
		/// </summary>
		[Category("Modbus"),
		Description("The MODBUS slave address for querying data.")]
		public int SlaveAddress 
		{ 
			set { } 
		}
	
		
		/// <summary>
		/// The MODBUS data type in the segment.
		/// </summary>
		[Category("Modbus"),
		Description("The MODBUS data type in the segment.")]
		public ModbusDataType ModbusDataType 
		{
			set { } 
		}

		/// <summary>
		/// The MODBUS starting address of the segment.
		/// </summary>
		[Category("Modbus"),
		Description("The MODBUS starting address of the segment.")]
		public override int StartAddress 
		{
			set { } 
		}

		/// <summary>
		/// The MODBUS total point of the segment.
		/// </summary>
		[Category("Modbus"),
		Description("The MODBUS total point of the segment.")]
		public override int TotalPoint 
		{ 
			set { } 
		}

		# endregion

		# region protected method

		protected override void Dispose(bool disposing)
		{
		}
		#endregion
	}
	# endregion

}
