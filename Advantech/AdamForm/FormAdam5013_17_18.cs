/*
 * Gives the ADAM-5013, 5017 and 5018 slot page its own type. All behaviour is FormAdam5000AI's,
 * and both constructors pass their arguments straight to it, either serial with the Modbus RTU
 * choice or the 5000/TCP's sockets.
 */
using System.Windows.Forms;
using Advantech.Adam;

namespace Advantech.AdamForm
{
	/// <summary>The slot page of the ADAM-5013, 5017 and 5018 in an ADAM-5000: FormAdam5000AI's page.</summary>
	public class FormAdam5013_17_18 : FormAdam5000AI
	{
		public FormAdam5013_17_18(ref StatusStrip statusBarMain, ref AdamCom adamCom, int i_iAddr, int i_iSlot, Adam5000Type i_Adam5000Type, int i_iScanInterval, bool i_bModbus)
			: base(ref statusBarMain, ref adamCom, i_iAddr, i_iSlot, i_Adam5000Type, i_iScanInterval, i_bModbus)
		{
		}

		public FormAdam5013_17_18(ref StatusStrip statusBarMain, ref AdamSocket adamUDP, ref AdamSocket adamModbus, int i_iSlot, Adam5000Type i_Adam5000Type, int[] i_iTimeout)
			: base(ref statusBarMain, ref adamUDP, ref adamModbus, i_iSlot, i_Adam5000Type, i_iTimeout)
		{
		}
	}
}
