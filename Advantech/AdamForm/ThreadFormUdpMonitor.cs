using System.Windows.Forms;
using Advantech.ApaxForm;

namespace Advantech.AdamForm
{
    /// <summary>
    /// Opens the APAX-5070 data stream monitor of a coupler on the thread that calls
    /// InvockFormUdpMonitor, as a window of its own (a title bar, closed by its close box), not
    /// modal, so that the main window stays usable; it returns when the monitor closes.
    /// </summary>
    public class ThreadFormUdpMonitor
    {
        string m_szIP;

        public ThreadFormUdpMonitor(string szIP)
        {
            m_szIP = szIP;
        }

        public void InvockFormUdpMonitor()
        {
            using (FormApax5070UDPServer frmMonitor = new FormApax5070UDPServer(m_szIP))
            {
                frmMonitor.FormBorderStyle = FormBorderStyle.Sizable;
                Application.Run(frmMonitor);
            }
        }
    }
}
