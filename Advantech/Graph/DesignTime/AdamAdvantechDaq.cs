using System.ComponentModel;
using System.Diagnostics;

using Advantech.Adam;
using Advantech.Common;



namespace Advantech.Graph
{
	#region AdamAdvantechDaq class

	/// <summary>
	/// The DAQ component for the Advantech protocol; it pairs with AdvantechDataSeg segments.
	/// </summary>
	[Microsoft.CompactFramework.Design.DesktopCompatibleAttribute(true)]
	[System.ComponentModel.DesignTimeVisible(true)]
	public class AdamAdvantechDaq : AdamDaqBase
	{
		# region public method
		public AdamAdvantechDaq()
		{
		}
		#endregion

		#region protected method

		protected override void Dispose(bool disposing)
		{
		}
		#endregion
		#region public property

		/// <summary>
		/// The AdamCommunication component.
		/// </summary>
		[RefreshProperties(RefreshProperties.Repaint),
		Category("Communication"),
		Description("The AdamCommunication component.")]
		public AdamCommunicationBase AdamCommunication 
		{ 
			set { } 
		}
	
		
		/// <summary>
		/// The AdamDataTagPool which contains the tags collection.
		/// </summary>
		[Category("Data"),
		Description("The AdamDataTagPool which contains the tags collection.")]
		public AdamDataTagPool DataTagPool
		{ 
			set { } 
		}
		
		
		/// <summary>
		/// The AdvantechDataSeg collection.
		/// </summary>
		[Category("Communication"),
		Description("The AdvantechDataSeg collection."),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public AdvantechDataSegCollection AdvantechDataSegs
		{ 
			// Content serialization writes each Advantech segment into the form code.
			set { } 
		}

		/// <summary>
		/// The data segment scan interval, in millisecond.
		/// </summary>
		[Category("Communication"),
		Description("The data segment scan interval, in millisecond.")]
		public int SegScanInterval
		{ 
			// Time between segment scans, in milliseconds.
			set { } 
		}
	
		
		/// <summary>
		/// Whether to create the debug window when running the DAQ.
		/// </summary>
		[Category("Debug"),
		Description("Whether to create the debug window when running the DAQ.")]
		public bool WithDebugWindow
		{ 
			set { } 
		}
		
		/// <summary>
		/// Whether to show the debug window.
		/// </summary>
		[Category("Debug"),
		Description("Whether to show the debug window."),
		Browsable(false)]
		public bool ShowDebugWindow
		{ 
			set { } 
		}

		#region public method

		/// <summary>
		/// Create the thread handle.
		/// </summary>
		public override void InitDaq()
		{
		}

		
		/// <summary>
		/// Stop the thread .
		/// </summary>
		public override void StopDaq()
		{
		}
		
		
		/// <summary>
		/// Define the main thread function.
		/// </summary>
		public override void DaqProc()
		{
		}

		# endregion

		# endregion
	}
	# endregion

}
