using System.ComponentModel;


namespace Advantech.Graph
{
	# region AdamDaqBase class

	/// <summary>
	/// Hidden from the tray: only the concrete Modbus and Advantech DAQ subclasses are placed on
	/// forms.
	/// </summary>
	[System.ComponentModel.DesignTimeVisible(false)]
	public class AdamDaqBase : System.ComponentModel.Component
	{
		/// <summary>
		/// Set while the DAQ loop runs; StopDaq clears it to end the loop.
		/// </summary>
		protected bool m_bRunning;


		#region public method	
	
		/// <summary>
		/// Create the thread handle.
		/// </summary>
		public virtual void InitDaq()
		{
		}

		
		/// <summary>
		/// Stop the thread .
		/// </summary>
		public virtual void StopDaq()
		{
		}

		
		/// <summary>
		/// Define the main thread function.
		/// </summary>
		public virtual void DaqProc()
		{
		}





		#endregion

		#region protected method

		protected override void Dispose(bool disposing)
		{
		}
		#endregion
		
		/// <summary>
		/// Kept out of the property grid because it reports runtime state, not a design-time
		/// setting.
		/// </summary>
		[Browsable(false)]
		public bool IsRunning
		{
			get
			{
				return m_bRunning;
			}
		}

	}

	# endregion 

}
