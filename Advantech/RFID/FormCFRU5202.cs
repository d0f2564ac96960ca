/*
 * Shows the reader's COM port, address, name and firmware on one label. RefreshInfo is the single
 * path for both the opening of the page and each Refresh click: it fills the shared reader object
 * by reference, then formats it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Advantech.RFID
{
    /// <summary>
    /// The page of the RFID reader node: its COM port, address, name and firmware as it reports
    /// them.
    /// </summary>
    public class FormCFRU5202 : Form
    {
        private RFIDReaderObj m_reader;
        private Label lblInfo;
        private Button btnRefresh;

        public FormCFRU5202(RFIDReaderObj reader)
        {
            m_reader = reader;
            InitializeComponent();
            RefreshInfo();
        }

        private void RefreshInfo()
        {
            if (m_reader == null)
            {
                lblInfo.Text = "No reader. Search the reader first.";
                return;
            }
            // GetReaderInfo takes the reader by ref, so the label shows its fields as the call
            // leaves them. When the call fails, the error description is appended.
            int ret = RFIDReaderLib.GetReaderInfo(ref m_reader);
            // "X02" prints the address as two-digit uppercase hex, so address 1 shows as "01".
            lblInfo.Text = "COM port: COM" + m_reader.comPort + "\r\n" +
                "Address: " + m_reader.comAddress.ToString("X02") + "\r\n" +
                "Reader: " + m_reader.readerName + "\r\n" +
                "Firmware: " + m_reader.firmware +
                (ret == RFIDReaderLib.RFID_SUCCESS ? "" : "\r\n\r\nFailed to read the reader." + RFIDReaderLib.GetErrorDesc(ret, m_reader.comPort));
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            RefreshInfo();
        }

        private void InitializeComponent()
        {
            this.lblInfo = new Label();
            this.btnRefresh = new Button();
            this.SuspendLayout();
            this.lblInfo.Location = new Point(20, 20);
            this.lblInfo.Size = new Size(400, 120);
            this.lblInfo.Name = "lblInfo";
            this.btnRefresh.Location = new Point(20, 150);
            this.btnRefresh.Size = new Size(90, 25);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.Click += new EventHandler(this.btnRefresh_Click);
            this.ClientSize = new Size(600, 400);
            this.Controls.Add(this.lblInfo);
            this.Controls.Add(this.btnRefresh);
            this.Name = "FormCFRU5202";
            this.Text = "RFID Reader";
            this.ResumeLayout(false);
        }
    }
}
