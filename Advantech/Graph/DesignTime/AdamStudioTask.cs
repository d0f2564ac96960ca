using System;
using System.ComponentModel;
using System.Collections;

namespace Advantech.Graph
{
	# region AdamStudioTask class

	/// <summary>
	/// Owns the DAQ threads of a form and starts and stops them together.
	/// </summary>
	[Microsoft.CompactFramework.Design.DesktopCompatibleAttribute(true)]
	public class AdamStudioTask : System.ComponentModel.Component
	{
		
		# region public method
		
		/// <summary>
		/// Main form closing function, it calls the Stop method.
		/// </summary>
		public void MainForm_Closing(object sender,CancelEventArgs e)
		{
		}

	
		/// <summary>
		/// Start all the daq threads.
		/// </summary>
		public void Start(System.Windows.Forms.Form z_ParentForm)
		{
		}


		/// <summary>
		/// Stop all the Threads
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

		#region public property	

		/// <summary>
		/// The DaqThread collection.
		/// </summary>
		[Category("AdamStudioTask"),
		Description("The DaqThread collection."),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public DaqThreadCollection DaqThreads 
		{ 
			// Content serialization writes each DaqThread into the form code.
			set { } 
		}

		#endregion

	}

	# endregion


	# region DaqThreadCollection class

	[Microsoft.CompactFramework.Design.DesktopCompatibleAttribute(true)]
	public class DaqThreadCollection : System.Collections.CollectionBase
	{
		public DaqThread this [int Index] 
		{
			set { }
		}
	
		public void Insert(int Index , DaqThread value)
		{
		}

		public void Remove(DaqThread value)
		{
		}
	}


	# endregion 

}
