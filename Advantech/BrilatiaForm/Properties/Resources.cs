using System.Drawing;

namespace Advantech.BrilatiaForm.Properties
{
	/// <summary>
	/// The part's images. The tree holds no image files for them, so each is a blank 16x16
	/// placeholder.
	/// </summary>
	internal class Resources
	{
		internal static Bitmap info { get { return new Bitmap(16, 16); } }
	}
}
