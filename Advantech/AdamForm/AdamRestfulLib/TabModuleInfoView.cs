#region using

using System.Drawing;
using System.Windows.Forms;

#endregion

namespace Advantech.AdamForm.AdamRestfulLib
{
    /// <summary>
    /// The information tab of the secure-mode page: firmware version, device name and description,
    /// a QR code of the module's web address, and the module list (slot, model, description).
    /// </summary>
    public partial class TabModuleInfoView : System.Windows.Forms.UserControl
    {
        public TabModuleInfoView()
        {
            InitializeComponent();
        }

        public string FirmwareVersion
        {
            get { return txtFwVer.Text; }
            set { txtFwVer.Text = value; }
        }

        public string DeviceName
        {
            get { return txtDeviceName.Text; }
            set { txtDeviceName.Text = value; }
        }

        public string DeviceDescription
        {
            get { return txtDeviceDesc.Text; }
            set { txtDeviceDesc.Text = value; }
        }

        public Image QrCodeImage
        {
            get { return pbxQrCode.Image; }
            set { pbxQrCode.Image = value; }
        }

        /// <summary>
        /// The size of the QR code box, in pixels.
        /// </summary>
        public void GetQrCodeSize(out int o_iWidth, out int o_iHeight)
        {
            o_iWidth = pbxQrCode.Width;
            o_iHeight = pbxQrCode.Height;
        }

        public void ClearModuleInfoList()
        {
            listViewModule.Items.Clear();
        }

        public void AddModuleInfoToList(string i_szSlot, string i_szName, string i_szDescription)
        {
            listViewModule.Items.Add(new ListViewItem(new string[] { i_szSlot, i_szName, i_szDescription }));
        }
    }
}
