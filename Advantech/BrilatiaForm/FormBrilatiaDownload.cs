using System;
using System.ComponentModel;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Advantech.ValvaVia;

namespace Advantech.BrilatiaForm
{
    /// <summary>
    /// Sends a file (a coupler image, or a sub-device's firmware or EEPROM file) to the coupler over
    /// its FTP service, which is switched on for the transfer and off again. The dialog closes with
    /// OK when the transfer has ended; m_lastErr tells how it went. The coupler is then told what
    /// to do with the file (ECatSys.ImageFwUpdate, DeviceFwDownload, DeviceEepromDownload), which
    /// find it by its bare name.
    /// </summary>
    public class FormBrilatiaDownload : Form
    {
        /// <summary>
        /// The result of the last transfer.
        /// </summary>
        public BrilatiaDlErr m_lastErr = BrilatiaDlErr.Success;

        private readonly ECatSys m_ecatSys;
        private readonly string m_szFilePath;
        private readonly BrilatiaDlType m_dlType;
        private readonly BackgroundWorker m_worker = new BackgroundWorker();

        public FormBrilatiaDownload(ECatSys i_ecatSys, string i_szFilePath, BrilatiaDlType i_dlType)
        {
            m_ecatSys = i_ecatSys;
            m_szFilePath = i_szFilePath;
            m_dlType = i_dlType;

            Label label = new Label();
            label.Text = "Sending " + Path.GetFileName(i_szFilePath) + " to the device...";
            label.SetBounds(12, 12, 360, 20);
            ProgressBar progressBar = new ProgressBar();
            progressBar.Style = ProgressBarStyle.Marquee;
            progressBar.SetBounds(12, 40, 360, 20);
            this.Controls.Add(label);
            this.Controls.Add(progressBar);
            this.Text = "Download";
            this.ClientSize = new System.Drawing.Size(384, 76);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.ControlBox = false;
            this.StartPosition = FormStartPosition.CenterParent;

            m_worker.DoWork += (sender, e) => { m_lastErr = Transfer(); };
            m_worker.RunWorkerCompleted += (sender, e) => { this.DialogResult = DialogResult.OK; this.Close(); };
            this.Shown += (sender, e) => m_worker.RunWorkerAsync();
        }

        /// <summary>
        /// The coupler's folder for each kind of file. Not from the tree.
        /// </summary>
        private string GetRemoteFolder()
        {
            switch (m_dlType)
            {
                case BrilatiaDlType.DeviceFw:
                    return "/devfw";
                case BrilatiaDlType.DeviceEeprom:
                    return "/eeprom";
                default:
                    return "/image";
            }
        }

        private BrilatiaDlErr Transfer()
        {
            if (!m_ecatSys.SetFtpState(true))
                return BrilatiaDlErr.EnableFtpFailed;
            // the service takes a moment to start
            Thread.Sleep(1000);
            BrilatiaDlErr err = BrilatiaDlErr.Success;
            string szFolder = GetRemoteFolder();
            if (!FtpHelper.CreateRemoteFolder(m_ecatSys.IpAddress, szFolder))
                err = BrilatiaDlErr.CreateRemoteFolderFailed;
            else if (!FtpHelper.TransferConfigFileToDevice(m_ecatSys.IpAddress, Path.GetDirectoryName(m_szFilePath), Path.GetFileName(m_szFilePath), szFolder))
                err = BrilatiaDlErr.TransferFileToDeviceFailed;
            if (!m_ecatSys.SetFtpState(false) && err == BrilatiaDlErr.Success)
                err = BrilatiaDlErr.DisableFtpFailed;
            return err;
        }
    }
}
