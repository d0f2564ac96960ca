using System.Collections;
using System.Windows.Forms;
using Advantech.Adam;

namespace Advantech.AdamForm
{
	/// <summary>
	/// Digital I/O page of the ADAM-6050/6051/6052/6055/6060/6066 (and the 6300 modules' DIO):
	/// the 62XX page over the module's coils. Firmware before 5 has no address table: its coils
	/// are the fixed ADAM-6000 layout, DI from 00001 and DO from 00017.
	/// </summary>
	public class FormAdam60XXDIO : FormAdam62XXDIO
	{
		private const string FIXED_COILS = "<ModbusAddress><ref0x><item name=\"DI status\" base=\"1\"/><item name=\"DO status\" base=\"17\"/></ref0x></ModbusAddress>";

		public FormAdam60XXDIO(ref StatusStrip statusBarMain, ref TreeView tree, int i_iIndex, ref ArrayList adamList,
			ref AdamSocket adamUDP, ref AdamSocket adamModbus, Adam6000Type i_Adam6000Type, int[] i_iTimeout, TlsServer tlsServer)
			: base(ref statusBarMain, ref tree, i_iIndex, ref adamList, ref adamUDP, ref adamModbus, i_Adam6000Type, i_iTimeout, FIXED_COILS, tlsServer)
		{
		}

		public FormAdam60XXDIO(ref StatusStrip statusBarMain, ref TreeView tree, int i_iIndex, ref ArrayList adamList,
			ref AdamSocket adamUDP, ref AdamSocket adamModbus, Adam6000Type i_Adam6000Type, int[] i_iTimeout,
			string i_szXmlContent, TlsServer tlsServer)
			: base(ref statusBarMain, ref tree, i_iIndex, ref adamList, ref adamUDP, ref adamModbus, i_Adam6000Type, i_iTimeout, i_szXmlContent, tlsServer)
		{
		}
	}
}
