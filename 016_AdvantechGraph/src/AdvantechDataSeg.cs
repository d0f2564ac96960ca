using System;
using System.ComponentModel;
using Advantech.Adam;
using Advantech.Protocol;

namespace Advantech.Graph
{
	#region AdvantechDataSegCollection class

	[Microsoft.CompactFramework.Design.DesktopCompatibleAttribute(true)]
	public class AdvantechDataSegCollection : System.Collections.CollectionBase
	{
		
		public AdvantechDataSeg this [int Index] 
		{
			set { }
		}
	
		public void Insert(int Index , AdvantechDataSeg value)
		{
		}

		public void Remove(AdvantechDataSeg value)
		{
		}
	}

	# endregion

	#region AdvantechDataSeg class

	/// <summary>
	/// Hidden from the tray; Advantech segments are edited only inside an
	/// AdvantechDataSegCollection.
	/// </summary>
	[Microsoft.CompactFramework.Design.DesktopCompatibleAttribute(true)]
	[System.ComponentModel.DesignTimeVisible(false)]
	public class AdvantechDataSeg : DataSegmentBase
	{
		public AdvantechDataSeg()
		{
		}

		#region public property

		/// <summary>
		/// The Advantech slave address for querying data.
		/// </summary>
		[Category("Advantech Common"),
		Description("The Advantech slave address for querying data.")]
		public int SlaveAddress 
		{ 
			set { } 
		}


		/// <summary>
		/// The Advantech data type for querying data.
		/// </summary>
		[Category("Advantech Common"),
		Description("The Advantech data type for querying data.")]
		public AdvantechDataType AdvantechDataType 
		{ 
			set { } 
		}
		
		/// <summary>
		/// The ADAM4000 module type in the segment.
		/// </summary>
		[Category("Advantech ADAM4000"),
		Description("The ADAM4000 module type in the segment.")]
		public Adam4000Type Adam4000Type 
		{ 
			set { } 
		}
		
		/// <summary>
		/// The ADAM5000 module type in the segment.
		/// </summary>
		[Category("Advantech ADAM5000"),
		Description("The ADAM5000 module type in the segment.")]
		public Adam5000Type Adam5000Type 
		{ 
			set { } 
		}

		/// <summary>
		/// The Advantech device slot index for querying data.
		/// </summary>
		[Category("Advantech ADAM5000"),
		Description("The Advantech device slot index for querying data.")]
		public int SlotIndex 
		{ 
			set { } 
		}
		
		/// <summary>
		/// The starting  channel for querying data. This only works for ADAM5000 series.
		/// </summary>
		[Category("Advantech Common"),
		Description("The starting  channel for querying data. This only works for ADAM5000 series.")]
		public override int StartAddress
		{
			// Per the description, only the ADAM5000 series honours a starting channel.
			set { } 
		}
		
		/// <summary>
		/// The channel total for querying data.
		/// </summary>
		[ReadOnly(true),
		Category("Advantech Common"),
		Description("The channel total for querying data.")]
		public override int TotalPoint 
		{ 
			set { }
		}

		#endregion

		#region protected method

		protected override void Dispose(bool disposing)
		{
		}

		#endregion

	}

	# endregion
}
