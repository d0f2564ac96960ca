using System.Drawing;

namespace Advantech.Cloud.Properties
{
    /// <summary>
    /// The cloud pages' images. The tree holds no image files for them, so info, the 16x16
    /// information icon of the OTA tab, is a blank placeholder.
    /// </summary>
    internal class Resources
    {
        internal static Bitmap info { get { return new Bitmap(16, 16); } }
    }
}
