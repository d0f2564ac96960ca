/*
 * Base component type for the communication components that the DAQ components reference; it is
 * hidden from the designer toolbox.
 */
using System.ComponentModel;
using Advantech.Common;
using Advantech.Adam;

namespace Advantech.Graph
{
	# region AdamCommunicationBase class

	[System.ComponentModel.DesignTimeVisible(false)]
	public class AdamCommunicationBase : System.ComponentModel.Component
	{

		#region protected method
			
		protected override void Dispose(bool disposing)
		{
		}
		#endregion

	}

	# endregion

}
