using System.Drawing;

namespace Advantech.Graph.Properties
{
	/// <summary>
	/// The images of the file explorer's buttons and pictures. The tree holds no image files for
	/// them, so each is a blank 32x32 placeholder.
	/// </summary>
	internal class Resources
	{
		internal static Bitmap netfile { get { return new Bitmap(32, 32); } }
		internal static Bitmap upfolder { get { return new Bitmap(32, 32); } }
		internal static Bitmap recvfile { get { return new Bitmap(32, 32); } }
		internal static Bitmap sendfile { get { return new Bitmap(32, 32); } }
	}
}
