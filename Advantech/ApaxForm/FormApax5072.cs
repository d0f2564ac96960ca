using System;
using System.Windows.Forms;
using Advantech.Adam;

namespace Advantech.ApaxForm
{
    /// <summary>
    /// The APAX-5072 EtherNet/IP-PROFINET coupler: FormApax5070's page (network, information,
    /// slots), opened with the slot list and DSP firmware version that the program read from the
    /// coupler. The program's timeouts (connect, send, receive, interval) go unused: the page
    /// connects with FormApax5070's own.
    /// </summary>
    public class FormApax5072 : FormApax5070
    {
        public FormApax5072(string m_sDSPFWVer, ref StatusStrip i_statusBarMain, ref AdamInformation adamObject, ref TreeNode e,
            ref string[] m_szSlotInfo, ref TreeView tree, int[] i_iTimeout)
            : base(m_sDSPFWVer, ref i_statusBarMain, ref adamObject, ref e, ref m_szSlotInfo, ref tree)
        {
            Text = "APAX-5072";
        }
    }

    /// <summary>
    /// The APAX pages' exception handlers. FormMain imports this class by the name
    /// ApaxExceptionHandlers and calls none of its members yet.
    /// </summary>
    public static class ApaxExceptionHandlers
    {
    }
}
