using System.Threading;
using System.ComponentModel;



namespace Advantech.Graph
{
	#region DaqThread Class

	/// <summary>
	/// Hidden from the tray because DaqThread instances live only inside a DaqThreadCollection.
	/// </summary>
	[System.ComponentModel.DesignTimeVisible(false)]
	[Microsoft.CompactFramework.Design.DesktopCompatibleAttribute(true)]
	public class DaqThread : System.ComponentModel.Component
	{

		# region public method
	
		/// <summary>
		/// Start the thread.
		/// </summary>
		public void Start()
		{
		}

		
		/// <summary>
		/// Stop the thread.
		/// </summary>
		public void Stop()
		{
		}
		# endregion

		# region protected method

		protected override void Dispose(bool disposing)
		{
		}
		# endregion

		# region public properties
		
		/// <summary>
		/// The AdamDaq component.
		/// </summary>
		[Category("DaqThread"),
		Description("The AdamDaq component.")]
		public AdamDaqBase AdamDaq 
		{ 
			// The DAQ component that this thread drives; it is typed as the base so Modbus and
			// Advantech DAQs can both be assigned.
			set 
			{
			} 
		}

		
		/// <summary>
		/// The thread priority.
		/// </summary>
		[Category("DaqThread"),
		Description("The thread priority.")]
		public ThreadPriority ThreadPriority 
		{
			// Uses the System.Threading priority enum for the background polling thread.
			set 
			{ 
			} 
		}


		# endregion

	}

	# endregion

}
