/*
 * Polls a caller-supplied status function from a WinForms timer on the UI thread and closes itself
 * when the task ends. OnLoad records the start time. Each tick shows progress as a share of the
 * time limit; until the first delay has passed, it only updates the display. After that, every
 * tick asks GetStatus and maps Finished, Failed, Timeout or an expired limit onto WaitingStatus
 * before closing. With no handler attached, the first question ends the wait as Finished.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Advantech.AdamForm;

namespace Advantech.IOUserCtl
{
    /// <summary>
    /// Waits for a device task: after a first delay it asks GetStatus once a second until the
    /// task is done, has failed, or the time limit has passed; WaitingStatus tells which.
    /// </summary>
    public class FormWaitFoStatus : Form
    {
        public delegate FuncCheckStatus EventHandler_GetStatus();
        public event EventHandler_GetStatus GetStatus;

        private const int POLL_INTERVAL_MS = 1000;

        private Label labMessage;
        private Label labTime;
        private System.Windows.Forms.ProgressBar progressBar;
        private Timer timerPoll;
        private int m_iDelayMs;
        private int m_iTimeoutMs;
        private bool m_bShowTime;
        private DateTime m_dtStart;
        /// <summary>
        /// Stays Timeout unless Finish sets it, so a form closed without going through Finish
        /// reports Timeout.
        /// </summary>
        private TaskWaitingStatus m_waitingStatus = TaskWaitingStatus.Timeout;

        /// <param name="i_iDelayMs">time before the first question</param>
        /// <param name="i_iTimeoutMs">time limit, counted from the start</param>
        /// <param name="i_bShowTime">show the seconds waited and the limit</param>
        public FormWaitFoStatus(int i_iDelayMs, int i_iTimeoutMs, bool i_bShowTime)
        {
            InitializeComponent();
            m_iDelayMs = i_iDelayMs;
            m_iTimeoutMs = i_iTimeoutMs;
            m_bShowTime = i_bShowTime;
            labTime.Visible = i_bShowTime;
        }

        public TaskWaitingStatus WaitingStatus
        {
            get { return m_waitingStatus; }
        }

        public void SetTitle(string i_szTitle)
        {
            this.Text = i_szTitle;
            labMessage.Text = i_szTitle;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            m_dtStart = DateTime.Now;
            // The first tick comes after the delay or after one second, whichever is shorter, and
            // never before 1 ms; a delay of 0 or less uses one second. For example, a 300 ms delay
            // ticks at 300 ms, while a 5000 ms delay ticks every second until 5 s have passed.
            timerPoll.Interval = Math.Max(1, Math.Min(POLL_INTERVAL_MS, m_iDelayMs > 0 ? m_iDelayMs : POLL_INTERVAL_MS));
            timerPoll.Start();
        }

        private void timerPoll_Tick(object sender, EventArgs e)
        {
            int iElapsed = (int)(DateTime.Now - m_dtStart).TotalMilliseconds;
            // 4500 ms of a 10000 ms limit gives 45, and the bar is capped at 100; a limit of 0 or
            // less shows a full bar.
            progressBar.Value = m_iTimeoutMs > 0 ? Math.Min(100, iElapsed * 100 / m_iTimeoutMs) : 100;
            if (m_bShowTime)
                labTime.Text = (iElapsed / 1000) + " / " + (m_iTimeoutMs / 1000) + " s";
            // No question is asked before the delay has passed; only the display moves.
            if (iElapsed < m_iDelayMs)
                return;
            // A delay shorter than one second set a faster first tick; from here on, polling runs
            // once a second.
            timerPoll.Interval = POLL_INTERVAL_MS;

            // With several handlers attached, only the last one's return value counts, as with any
            // multicast delegate.
            FuncCheckStatus status = (GetStatus != null) ? GetStatus() : FuncCheckStatus.Finished;
            if (status == FuncCheckStatus.Finished)
                Finish(TaskWaitingStatus.Finished);
            else if (status == FuncCheckStatus.Failed)
                Finish(TaskWaitingStatus.Failed);
            else if (status == FuncCheckStatus.Timeout || iElapsed >= m_iTimeoutMs)
                Finish(TaskWaitingStatus.Timeout);
        }

        private void Finish(TaskWaitingStatus i_status)
        {
            // The timer is stopped before Close so that no further tick asks for status while the
            // form closes.
            timerPoll.Stop();
            m_waitingStatus = i_status;
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                timerPoll.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.labMessage = new Label();
            this.labTime = new Label();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.timerPoll = new Timer();
            this.SuspendLayout();
            this.labMessage.Location = new Point(16, 16);
            this.labMessage.Size = new Size(240, 20);
            this.labMessage.Text = "Please wait...";
            this.labTime.Location = new Point(256, 16);
            this.labTime.Size = new Size(80, 20);
            this.labTime.TextAlign = ContentAlignment.TopRight;
            this.progressBar.Location = new Point(16, 44);
            this.progressBar.Size = new Size(320, 20);
            this.timerPoll.Tick += new EventHandler(this.timerPoll_Tick);
            this.ClientSize = new Size(352, 80);
            this.ControlBox = false;
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.labTime);
            this.Controls.Add(this.labMessage);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Waiting";
            this.ResumeLayout(false);
        }
    }
}
