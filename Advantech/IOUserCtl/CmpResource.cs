using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Advantech.IOUserCtl
{
    /// <summary>
    /// Shared images of the module forms: the tab page icons of the I/O pages, indexed by the
    /// IDX_IMGTPG_ constants. The icons are blank placeholders of the icon size.
    /// </summary>
    public class CmpResource : Component
    {
        public const int IDX_IMGTPG_AI = 0;
        public const int IDX_IMGTPG_AO = 1;
        public const int IDX_IMGTPG_DI = 2;
        public const int IDX_IMGTPG_DO = 3;
        public const int IDX_IMGTPG_CNT = 4;
        public const int IDX_IMGTPG_COMPORT = 5;
        private const int NUM_IMGTPG = 6;

        private static CmpResource m_instance;
        public ImageList imgListTpg;

        private CmpResource()
        {
            imgListTpg = new ImageList();
            imgListTpg.ColorDepth = ColorDepth.Depth32Bit;
            imgListTpg.ImageSize = new Size(16, 16);
            for (int i = 0; i < NUM_IMGTPG; i++)
                imgListTpg.Images.Add(new Bitmap(16, 16));
        }

        /// <summary>
        /// The one instance, made at first use, so every form shares the same image list.
        /// </summary>
        public static CmpResource Instance
        {
            get
            {
                if (m_instance == null)
                    m_instance = new CmpResource();
                return m_instance;
            }
        }
    }
}
