using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Advantech.Graph
{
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
