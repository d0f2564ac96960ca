using System.Drawing;

namespace Advantech.AdamForm.Properties
{
	/// <summary>
	/// The part's images. The tree holds no image files for them, so each is a blank
	/// placeholder: info the 16x16 information icon, Animation the busy picture of the web pages.
	/// </summary>
	internal class Resources
	{
		internal static Bitmap info { get { return new Bitmap(16, 16); } }

		internal static Bitmap Animation { get { return new Bitmap(32, 32); } }
	}
}
