/*
 * A wait dialog with a marquee bar that centres on the form passed to it, or on the screen when
 * none is given. OnFormClosing cancels user-started closes until CloseWaitForm sets the flag, so
 * the code that showed it must call CloseWaitForm to dismiss it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Advantech.IOUserCtl
{
    /// <summary>
    /// A "Please wait..." box with a running bar, shown while the caller's thread is busy; it
    /// closes only through CloseWaitForm.
    /// </summary>
    public class WaitForm : Form
    {
        private Label labMessage;
        private System.Windows.Forms.ProgressBar progressBar;
        /// <summary>
        /// Set only by CloseWaitForm; closes other than UserClosing, such as application exit, are
        /// never blocked.
        /// </summary>
        private bool m_bCloseAllowed;

        public WaitForm()
        {
            InitializeComponent();
        }

        public WaitForm(Form i_parent)
            : this()
        {
            if (i_parent != null)
            {
                StartPosition = FormStartPosition.Manual;
                Location = new Point(i_parent.Left + (i_parent.Width - Width) / 2, i_parent.Top + (i_parent.Height - Height) / 2);
            }
        }

        public void CloseWaitForm()
        {
            m_bCloseAllowed = true;
            Close();
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // The user cannot close it; the owner of the work does.
            if (!m_bCloseAllowed && e.CloseReason == CloseReason.UserClosing)
                e.Cancel = true;
            base.OnFormClosing(e);
        }

        private void InitializeComponent()
        {
            this.labMessage = new Label();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            this.labMessage.Location = new Point(16, 16);
            this.labMessage.Size = new Size(288, 20);
            this.labMessage.Text = "Please wait...";
            this.progressBar.Location = new Point(16, 44);
            this.progressBar.Size = new Size(288, 20);
            this.progressBar.Style = ProgressBarStyle.Marquee;
            this.ClientSize = new Size(320, 80);
            this.ControlBox = false;
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.labMessage);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Waiting";
            this.ResumeLayout(false);
        }
    }
}
