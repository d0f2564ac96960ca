using System;
using System.ComponentModel;
using System.Windows.Forms;



namespace Advantech.Graph
{

	#region AdamDataTagPool Class

	/// <summary>
	/// Container component holding the DataTag items that a DAQ component reads and writes.
	/// </summary>
	[Microsoft.CompactFramework.Design.DesktopCompatibleAttribute(true)]
	public class AdamDataTagPool : System.ComponentModel.Component
	{

		#region protected method

		protected override void Dispose(bool disposing)
		{
		}

		#endregion

		#region public property
		
		/// <summary>
		/// The DataTag collection.
		/// </summary>
		[Category("AdamDataTagPool"),
		Description("The DataTag collection."),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public DataTagCollection DataTags 
		{ 
			// Content serialization makes the designer emit each tag into the form code.
			set { } 
		}

		#endregion

	}

	# endregion

	# region DataTagCollection Class

	[Microsoft.CompactFramework.Design.DesktopCompatibleAttribute(true)]
	public class DataTagCollection : System.Collections.CollectionBase
	{

		#region public method

		public void Insert(int Index , DataTag value)
		{
		}

		public void Remove(DataTag value)
		{
		}

		#endregion

		#region public property

		/// <summary>
		/// Set-only indexer, used by the designer to place tags by index.
		/// </summary>
		public DataTag this [int Index] 
		{
			set { }
		}
	
		#endregion

	}

	# endregion
}
