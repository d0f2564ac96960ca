using System.Drawing;
using System.Drawing.Imaging;

namespace PC_Api
{
    /// <summary>
    /// Print Screen: copies an area of the screen and saves it as a bitmap file.
    /// </summary>
    public class ScreenShot
    {
        /// <summary>
        /// The screen area at (x, y) of the given size, as a bitmap.
        /// </summary>
        public Bitmap GetScreen(int x, int y, int width, int height)
        {
            Bitmap image = new Bitmap(width, height);
            using (Graphics g = Graphics.FromImage(image))
            {
                g.CopyFromScreen(x, y, 0, 0, new Size(width, height));
            }
            return image;
        }

        /// <summary>
        /// Saves the image as a .bmp file.
        /// </summary>
        public void GetScreenShot(string fileName, Bitmap image)
        {
            image.Save(fileName, ImageFormat.Bmp);
        }
    }
}
