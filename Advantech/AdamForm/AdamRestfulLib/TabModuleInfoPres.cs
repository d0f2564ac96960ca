/*
 * Shows identity details for one device, chosen by index from a shared list of AdamInformation
 * entries, and queries the device itself only for its firmware version. The constructor only
 * stores references, so the list must already hold an AdamInformation at that index when
 * RefreshModuleInfo runs. RefreshModuleInfo fills the view with the firmware version, a QR code of
 * the device's web address, its name and description, and one module-list row. It also writes the
 * derived model name to status item 0 and any failure note to status item 2.
 */
using System.Collections;
using Advantech.Adam;

namespace Advantech.AdamForm.AdamRestfulLib
{
    class TabModuleInfoPres
    {
        TabModuleInfoView m_view;
        System.Windows.Forms.StatusStrip m_statusBarMain;
        private int m_iIndex;
        private ArrayList adamList = null;
        private AdamRestfulClient m_adamRestfulClient;

        public TabModuleInfoPres(TabModuleInfoView tabModuleInfoView, ref System.Windows.Forms.StatusStrip statusStripMain, int i_iIndex, ref ArrayList adamList, ref AdamRestfulClient adamRestfulClient)
        {
            m_view = tabModuleInfoView;
            m_statusBarMain = statusStripMain;
            m_iIndex = i_iIndex;
            this.adamList = adamList;
            m_adamRestfulClient = adamRestfulClient;
        }

        public void RefreshModuleInfo()
        {
            // Status item 2 collects failure notes by appending with "+=", so it is cleared first
            // and each refresh shows only its own errors.
            m_statusBarMain.Items[2].Text = string.Empty;

            // Get and display FW version
            if (m_adamRestfulClient.Profile.GetProfileSettings(out var profile))
            {
                m_view.FirmwareVersion = profile.FwVer;
            }
            else
            {
                m_view.FirmwareVersion = "Unknown";
                m_statusBarMain.Items[2].Text += "GetFirmwareVer() failed;";
            }

            var aii = (AdamInformation)adamList[m_iIndex];
            var devIP = aii.IP;
            var ipAddr = string.Format("{0}.{1}.{2}.{3}", devIP[0], devIP[1], devIP[2], devIP[3]);

            m_view.GetQrCodeSize(out var width, out var height);
            // The returned width is ignored and height is passed for both sides, so the QR bitmap
            // is always square.
            var image = UtClass.ToQrBitmap(new com.google.zxing.MultiFormatWriter().encode("http://" + ipAddr, com.google.zxing.BarcodeFormat.QR_CODE, height, height));
            m_view.QrCodeImage = image;
            m_view.DeviceName = aii.DeviceName;
            m_view.DeviceDescription = aii.Description;

            var moduleType = UtClass.GetAdam6000Type(aii.DeviceID[0], aii.DeviceID[1], aii.HardwareType[0], aii.HardwareType[1]);
            // Each DeviceID byte is printed as two uppercase hex digits, e.g. {0x60,0x50} gives
            // "ADAM-6050".
            var devNameAdam = string.Format("ADAM-{0:X2}{1:X2}", aii.DeviceID[0], aii.DeviceID[1]);
            var descAdam = UtClass.GetAdam6000Description(moduleType);

            m_statusBarMain.Items[0].Text = devNameAdam;
            // The list is cleared first so repeated refreshes leave exactly one row.
            m_view.ClearModuleInfoList();
            m_view.AddModuleInfoToList("0", devNameAdam, descAdam);
        }
    }
}
