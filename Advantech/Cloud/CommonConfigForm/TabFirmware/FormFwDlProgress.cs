/*
 * Shows the progress of one OTA transfer in a modal dialog. The owner feeds RefreshStatus with
 * each status report, which moves the bar, rewrites the label or ends the dialog through Finish. A
 * timer started when the dialog appears ends it with Cancel if no finishing status arrives first.
 * Status reports never restart that timer, so the timeout bounds the whole transfer.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Advantech.AdamMqttClientHelper;

namespace Advantech.Cloud.CommonConfigForm.TabFirmware
{
    /// <summary>
    /// Progress dialog of one OTA transfer. RefreshStatus takes the device's ota status codes
    /// (firmware 1xx download, 2xx start upgrade, 3xx upgrade; the configuration codes are the
    /// same plus 1000; last digit 1 failed). The dialog closes when the upgrade is finished, when
    /// a step failed, or when the timeout (milliseconds) runs out without it finishing.
    /// </summary>
    public class FormFwDlProgress : Form
    {
        private ProgressBar progressBar;
        private Label lblStatus;
        private Timer timerTimeout;
        /// <summary>
        /// Only changes the wording of the finished message.
        /// </summary>
        private bool m_isEdgeHub;

        public FormFwDlProgress(int timeout, bool isEdgeHub, FileTransferType fileTransferType)
        {
            m_isEdgeHub = isEdgeHub;
            this.progressBar = new ProgressBar();
            this.progressBar.Location = new Point(12, 40);
            this.progressBar.Size = new Size(360, 23);
            this.lblStatus = new Label();
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.AutoSize = true;
            this.lblStatus.Location = new Point(12, 14);
            this.lblStatus.Text = "Waiting for the device...";
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.lblStatus);
            this.ClientSize = new Size(384, 80);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ControlBox = false;
            this.Text = (fileTransferType == FileTransferType.Firmware || fileTransferType == FileTransferType.SystemOTA) ? "Firmware Upgrade" : "File Download";

            this.timerTimeout = new Timer();
            // Must be at least 1, because the Windows Forms timer rejects smaller intervals.
            this.timerTimeout.Interval = timeout;
            this.timerTimeout.Tick += new EventHandler(this.timerTimeout_Tick);
            // The timer starts on Shown rather than here, so the time counts from when the dialog
            // appears.
            this.Shown += (sender, e) => this.timerTimeout.Start();
        }

        public void RefreshStatus(int progress, int otaStatus, string error)
        {
            // Example: for 1201, 1201 % 1000 = 201 and 201 / 100 = stage 2, and the last digit 1
            // marks a failure, giving "Upgrade failed."; 102 is stage 1 and not failed, so only
            // the bar and the percent move.
            int stage = (otaStatus % 1000) / 100;
            bool isFailed = (otaStatus % 10) == 1;
            // ProgressBar throws outside its 0 to 100 range, so the value is clamped first; 120,
            // for example, shows 100.
            this.progressBar.Value = Math.Max(0, Math.Min(100, progress));
            if (isFailed)
            {
                // A failure in any stage ends the dialog; only stage 1 reads as a download
                // failure, and every other stage as an upgrade failure.
                Finish(DialogResult.Abort, (stage == 1 ? "Download failed. " : "Upgrade failed. ") + error, MessageBoxIcon.Error);
            }
            else if (stage == 3)
            {
                Finish(DialogResult.OK, m_isEdgeHub ? "Upgrade finished. The device reconnects to EdgeHub." : "Upgrade finished.", MessageBoxIcon.Information);
            }
            else if (stage == 2)
            {
                this.lblStatus.Text = "Start upgrade...";
            }
            else
            {
                // Stage 1 and any stage code not handled above show the download percent.
                this.lblStatus.Text = "Downloading... " + this.progressBar.Value + "%";
            }
        }

        private void timerTimeout_Tick(object sender, EventArgs e)
        {
            Finish(DialogResult.Cancel, "No answer from the device: time out.", MessageBoxIcon.Error);
        }

        private void Finish(DialogResult result, string message, MessageBoxIcon icon)
        {
            // The timer is stopped first, so no tick fires while the message box below is open and
            // calls Finish a second time.
            this.timerTimeout.Stop();
            this.lblStatus.Text = message;
            MessageBox.Show(this, message, this.Text, MessageBoxButtons.OK, icon);
            // The result is set before Close, so ShowDialog returns it to the caller.
            this.DialogResult = result;
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.timerTimeout.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
