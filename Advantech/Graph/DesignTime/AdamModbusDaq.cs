using System.ComponentModel;
using System.Diagnostics;
using Advantech.Protocol;
using Advantech.Adam;
using System.Windows.Forms;


namespace Advantech.Graph
{
	#region AdamModbusDaq Class

	/// <summary>
	/// The DAQ component for Modbus segments, visible in the tray so it can be placed on a form.
	/// </summary>
	[Microsoft.CompactFramework.Design.DesktopCompatibleAttribute(true)]
	[System.ComponentModel.DesignTimeVisible(true)]
	public class AdamModbusDaq : AdamDaqBase
	{
		# region public method
		public AdamModbusDaq()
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
		/// The ModbusDataSeg collection.
		/// </summary>
		[Category("Communication"),
		Description("The ModbusDataSeg collection."),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public ModbusDataSegCollection ModbusDataSegs 
		{ 
			// Content serialization writes each Modbus segment into the form code.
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
		Browsable(false),
		Description("Whether to show the debug window.")]
		public bool ShowDebugWindow
		{ 
			set { } 
		}

		/// <summary>
		/// The maximum failure count then reconnect the TCP slave.
		/// </summary>
		[Category("Communication"),
		Description("The maximum failure count then reconnect the TCP slave.")]
		public int MaxFailForReconnect
		{
			// Number of failed polls allowed before the TCP slave is reconnected.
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

		#endregion

		#endregion

		[Browsable(false)]
		public bool IsRunning
		{
			get
			{
				return false;
			}
		}
	}

	# endregion

}
