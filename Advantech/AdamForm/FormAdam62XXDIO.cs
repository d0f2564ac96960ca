using System.Collections;
using System.Windows.Forms;
using Advantech.Adam;
using Advantech.IOUserCtl;

namespace Advantech.AdamForm
{
	/// <summary>
	/// Digital I/O page of the ADAM-6250/6251/6256/6260/6265/6266: the universal page's polling,
	/// output buttons, watchdog and Modbus list, with the module's DI, relay and DO rows shown.
	/// </summary>
	public class FormAdam62XXDIO : FormAdam62XXDIO_Extended
	{
		public FormAdam62XXDIO(ref StatusStrip statusBarMain, ref TreeView tree, int i_iIndex, ref ArrayList adamList,
			ref AdamSocket adamUDP, ref AdamSocket adamModbus, Adam6000Type i_Adam6000Type, int[] i_iTimeout,
			string i_szXmlContent, TlsServer tlsServer)
			: base(ref statusBarMain, ref tree, i_iIndex, ref adamList, ref adamUDP, ref adamModbus, i_Adam6000Type, i_iTimeout, i_szXmlContent, tlsServer)
		{
		}

		protected override void InitChannels()
		{
			controlDIO.SetRelayPannelVisable(m_iRelayTotal > 0);
			for (int i = 0; i < 18; i++)
			{
				controlDIO.InitDIOChannelItems(true, i < m_iDiTotal, i, "btnCh", ControlDIO.DIOType.DIO);
				controlDIO.InitRelayChannelItems(false, i < m_iRelayTotal, i, "btnChRelay", ControlDIO.DIOType.Relay);
				controlDIO.InitDIOChannelItems(false, i < m_iDoTotal, i, "btnChDo", ControlDIO.DIOType.DO);
			}
		}
	}
}
