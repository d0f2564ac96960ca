using Advantech.AdamForm;

namespace Advantech.IOUserCtl
{
    /// <summary>
    /// Holds the settings for a wait dialog and shows it modally from InvockFormWait. SetStopFlag
    /// forwards a stop request while the dialog exists.
    /// </summary>
    public class ThreadFormWait
    {
        string m_szTitle;
        string m_szCaption;
        int m_uiTime;
        bool m_infinite;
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
            // An infinite wait uses the constructor without a time, so m_uiTime is ignored.
            if (m_infinite)
                m_frmWait = new FormWait(m_szTitle, m_szCaption, m_infinite);
            else
                m_frmWait = new FormWait(m_szTitle, m_szCaption, m_uiTime);
            // ShowDialog blocks until the dialog closes. Clearing the field afterwards makes
            // SetStopFlag a no-op, as it is before the dialog is created.
            m_frmWait.ShowDialog();
            m_frmWait.Dispose();
            m_frmWait = null;
        }

        public void SetStopFlag(bool stop)
        {
            if (m_frmWait != null)
                m_frmWait.StopFlag = stop;
        }

    }
}
