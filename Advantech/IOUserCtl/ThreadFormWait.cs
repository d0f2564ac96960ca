using Advantech.AdamForm;

namespace Advantech.IOUserCtl
{
    /// <summary>
    /// Holds the settings for a wait dialog and shows it modally from InvockFormWait. SetStopFlag
    /// forwards a stop request to the dialog (and closes it); one given before the dialog exists is
    /// kept for it.
    /// </summary>
    public class ThreadFormWait
    {
        string m_szTitle;
        string m_szCaption;
        int m_uiTime;
        bool m_infinite;
        volatile bool m_bStop;
        FormWait m_frmWait;

        public ThreadFormWait(string szTitle, string szCaption, int uiTime, bool infiniteTimer)
        {
            m_szTitle = szTitle;
            m_szCaption = szCaption;
            m_uiTime = uiTime;
            m_infinite = infiniteTimer;
        }
        public void InvockFormWait()
        {
            // An infinite wait uses the constructor without a time, so m_uiTime is ignored. A timed
            // one ends at its time by its dialog result as a stop does (see EndWait): its timer's
            // Close is ignored once the caller's modal box has disabled it.
            System.Windows.Forms.Timer timer = null;
            if (m_infinite)
                m_frmWait = new FormWait(m_szTitle, m_szCaption, m_infinite);
            else
            {
                m_frmWait = new FormWait(m_szTitle, m_szCaption, m_uiTime);
                timer = new System.Windows.Forms.Timer();
                timer.Interval = m_uiTime;
                timer.Tick += (sender, e) => { timer.Stop(); EndWait(m_frmWait); };
                m_frmWait.Shown += (sender, e) => timer.Start();
            }
            // ShowDialog blocks until the dialog closes; a stop given before its window exists
            // ends it as soon as the window does.
            m_frmWait.StopFlag = m_bStop;
            m_frmWait.HandleCreated += (sender, e) => { if (m_bStop) EndWait((FormWait)sender); };
            m_frmWait.ShowDialog();
            if (timer != null)
                timer.Dispose();
            m_frmWait.Dispose();
            m_frmWait = null;
        }

        public void SetStopFlag(bool stop)
        {
            m_bStop = stop;
            FormWait frmWait = m_frmWait;
            if (frmWait != null)
                frmWait.StopFlag = stop;
            if (stop && frmWait != null && frmWait.IsHandleCreated)
                EndWait(frmWait);
        }

        // The caller's thread then shows a modal box at once, which disables this dialog, and Mono
        // ignores Close (the dialog's timer's, or one sent) on a disabled window: the dialog
        // result ends it on its thread instead.
        static void EndWait(FormWait frmWait)
        {
            frmWait.BeginInvoke(new System.Windows.Forms.MethodInvoker(() => frmWait.DialogResult = System.Windows.Forms.DialogResult.Cancel));
        }

    }
}
