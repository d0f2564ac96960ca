/*
 * Encodes the given address as a QR code with medium error correction and shows the address text
 * below it, with the device name as the window title. The PNG bytes from QRCoder are decoded into
 * an Image that the picture box holds and the form disposes with itself.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using QRCoder;

namespace Advantech.IOUserCtl
{
    /// <summary>
    /// Shows the address of a module's web page as a QR code, to open it on a phone.
    /// </summary>
    public class FormQRCoder : Form
    {
        private PictureBox pbxQRCode;
        private TextBox txtUrl;

        public FormQRCoder(string i_szDeviceName, string i_szUrl)
        {
            InitializeComponent();
            this.Text = i_szDeviceName;
            txtUrl.Text = i_szUrl;
            // A null address is encoded as an empty string rather than passed to the generator.
            using (QRCodeGenerator generator = new QRCodeGenerator())
            using (QRCodeData data = generator.CreateQrCode(i_szUrl ?? string.Empty, QRCodeGenerator.ECCLevel.M))
            {
                // GetGraphic(8) draws each QR module as 8 pixels; the Zoom picture box then scales
                // the image to fit 300x300.
                byte[] byPng = new PngByteQRCode(data).GetGraphic(8);
                pbxQRCode.Image = Image.FromStream(new MemoryStream(byPng));
            }
        }

        private void InitializeComponent()
        {
            this.pbxQRCode = new PictureBox();
            this.txtUrl = new TextBox();
            this.SuspendLayout();
            this.pbxQRCode.Location = new Point(12, 12);
            this.pbxQRCode.Name = "pbxQRCode";
            this.pbxQRCode.Size = new Size(300, 300);
            this.pbxQRCode.SizeMode = PictureBoxSizeMode.Zoom;
            this.txtUrl.Location = new Point(12, 320);
            this.txtUrl.Name = "txtUrl";
            this.txtUrl.ReadOnly = true;
            this.txtUrl.Size = new Size(300, 20);
            this.ClientSize = new Size(324, 352);
            this.Controls.Add(this.pbxQRCode);
            this.Controls.Add(this.txtUrl);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormQRCoder";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && pbxQRCode.Image != null)
                pbxQRCode.Image.Dispose();
            base.Dispose(disposing);
        }
    }
}
