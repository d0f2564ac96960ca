/*
 * Communication component that a DAQ component can take as its AdamCommunication source. Its
 * status properties return fixed values: LastError is always Win32_Error_None, AdamControlObject
 * is always null and IsOpen is always false. All three are hidden from the property browser.
 */
using System.ComponentModel;
using Advantech.Common;
using Advantech.Adam;

namespace Advantech.Graph
{
	[Microsoft.CompactFramework.Design.DesktopCompatibleAttribute(true)]
	[System.ComponentModel.DesignTimeVisible(true)]
	public class AdamControlComponent : AdamCommunicationBase
	{
		# region public method
		
		public AdamControlComponent()
		{
		}
		#endregion

		#region protected method

		protected override void Dispose(bool disposing)
		{
		}
		#endregion

		#region public properties

		/// <summary>
		/// The last error code.
		/// </summary>
		[Category("AdamControlComponent"),
		Description("The last error code.")]
		[Browsable(false)]
		public ErrorCode LastError 
		{
			get 
			{
				return ErrorCode.Win32_Error_None;
			}
		}

	

		/// <summary>
		/// The AdamControl object.
		/// </summary>

		[Category("AdamControlComponent"),
		Description("The AdamControl object."),
		Browsable(false)]
		public AdamControl AdamControlObject  
		{
			get
			{
				// Callers must check for null before using the returned AdamControl.
				return null;
			}
		}
	
		
		/// <summary>
		/// The device open status.
		/// </summary>
		[Category("AdamControlComponent"),
		Description("The device open status."),
		Browsable(false)]
		public bool IsOpen
		{
			get
			{
				// Returns false regardless of any device setup.
				return false;
			}
		}
				
		# endregion
	}
}
