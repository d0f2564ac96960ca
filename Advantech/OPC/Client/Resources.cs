using System.Drawing;
using System.Windows.Forms;

namespace Advantech.OPC.Client
{
    /// <summary>
    /// The shared image list of the browser tree and the updates list, and the indexes of its
    /// images. The images are blank placeholders of the size the tree draws.
    /// </summary>
    public class Resources
    {
        public const int IMAGE_DA_MONITOR = 0;
        public const int IMAGE_AE_MONITOR = 1;
        public const int IMAGE_LOCAL_COMPUTER = 2;
        public const int IMAGE_LOCAL_NETWORK = 3;
        public const int IMAGE_LOCAL_SERVER = 4;
        public const int IMAGE_LOCAL_SERVER_On = 5;
        public const int IMAGE_ENVELOPE = 6;
        public const int IMAGE_CLOSED_YELLOW_FOLDER = 7;
        public const int IMAGE_YELLOW_SCROLL = 8;
        public const int IMAGE_CLOSED_BLUE_FOLDER = 9;
        public const int IMAGE_OPEN_BLUE_FOLDER = 10;
        public const int IMAGE_GREEN_SCROLL = 11;
        public const int IMAGE_EXPLODING_BOX = 12;
        public const int IMAGE_LIST_BOX = 13;
        private const int IMAGE_COUNT = 14;

        private static Resources m_instance = null;
        private ImageList m_imageList;

        private Resources()
        {
            m_imageList = new ImageList();
            m_imageList.ImageSize = new Size(16, 16);
            for (int i = 0; i < IMAGE_COUNT; i++)
            {
                m_imageList.Images.Add(new Bitmap(16, 16));
            }
        }

        /// <summary>
        /// The one instance, made on first use.
        /// </summary>
        public static Resources Instance
        {
            get
            {
                if (m_instance == null)
                    m_instance = new Resources();
                return m_instance;
            }
        }

        public ImageList ImageList
        {
            get { return m_imageList; }
        }
    }
}
