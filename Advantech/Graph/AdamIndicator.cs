using System;
using System.ComponentModel;
using System.Drawing;

namespace Advantech.Graph
{
	/// <summary>
	/// The bar indicator under the name the pages give it (its designer code names it
	/// "AdamIndicator"): a row or column of bars lit up to Value between Minimum and Maximum.
	/// </summary>
	[ToolboxBitmap(typeof(AdamIndicator))]
	public class AdamIndicator : AdamSignalIndicator
	{
		private string m_szRegistration = "";

		/// <summary>
		/// Kept as the pages set it; the indicator draws the same with any text.
		/// </summary>
		[Category("AdamIndicator")]
		public string Registration
		{
			get { return m_szRegistration; }
			set { m_szRegistration = value; }
		}
	}
}
