using System;
using System.Collections;
using System.ComponentModel;


namespace Advantech.Graph
{

	#region DataScaleCollection Class

	/// <summary>
	/// The DesktopCompatible attribute lets the Visual Studio designer load this Compact Framework
	/// type on the desktop.
	/// </summary>
	[Microsoft.CompactFramework.Design.DesktopCompatibleAttribute(true)]
	public class DataScaleCollection : System.Collections.CollectionBase
	{
		
		/// <summary>
		/// Set-only indexer, so the designer can assign DataScale items by position but not read
		/// them back through it.
		/// </summary>
		public DataScale this [int Index] 
		{
			set { }
		}
		
		public void Insert(int Index , DataScale value)
		{
		}
		
		public void Remove(DataScale value)
		{
		}

	}

	# endregion

	# region	DataScale class

	/// <summary>
	/// Hidden from the component tray because DataScale items are edited only through a
	/// DataScaleCollection.
	/// </summary>
	[System.ComponentModel.DesignTimeVisible(false)]
	[Microsoft.CompactFramework.Design.DesktopCompatibleAttribute(true)]
	public class DataScale : System.ComponentModel.Component
	{

		#region public property

		/// <summary>
		/// The source data maximum value.
		/// </summary>
		[Category("DataScale"),
		Description("The source data maximum value.")]
		public float SourceMax 
		{ 
			// Setting any of the four range properties writes a bound of the source-to-target
			// mapping that Ratio and BackRatio describe.
			set { }
		}

		/// <summary>
		/// The source data minimum value.
		/// </summary>
		[Category("DataScale"),
		Description("The source data minimum value.")]
		public float SourceMin
		{
			set { } 
		}
		
		/// <summary>
		/// The target data maximum value.
		/// </summary>
		[Category("DataScale"),
		Description("The target data maximum value.")]
		public float TargetMax 
		{
			set { } 
		}
		
		/// <summary>
		/// The target data minimum value.
		/// </summary>
		[Category("DataScale"),
		Description("The target data minimum value.")]
		public float TargetMin 
		{
			set { } 
		}
		
		/// <summary>
		/// 目标数据与原数据的比率
		/// </summary>
		[Browsable(false)]
		public float Ratio
		{
			// Browsable(false) keeps this computed value out of the property grid, so it is never
			// serialized into form code.
			get { return 0.0F; } 
		}

		/// <summary>
		/// 原数据与目标数据的比率
		/// </summary>
		[Browsable(false)]
		public float BackRatio
		{
			get { return 0.0F; } 
		}
		# endregion


		#region protected method

		protected override void Dispose(bool disposing)
		{
		}

		#endregion

	}

	# endregion

}
