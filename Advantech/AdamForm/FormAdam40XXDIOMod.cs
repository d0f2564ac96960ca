using System.Windows.Forms;
using Advantech.Adam;

namespace Advantech.AdamForm
{
	/// <summary>
	/// The page of the ADAM-4000 digital I/O modules set to Modbus RTU: FormAdam40XXDIO in its
	/// Modbus mode (inputs and outputs as coils).
	/// </summary>
	public class FormAdam40XXDIOMod : FormAdam40XXDIO
	{
		public FormAdam40XXDIOMod(ref StatusStrip statusBarMain, ref TreeView tree, ref AdamCom adamCom, int i_iAddr, Adam4000Type i_Adam4000Type, int i_iBaud, int i_iInterval)
			: base(ref statusBarMain, ref tree, ref adamCom, i_iAddr, i_Adam4000Type, i_iInterval)
		{
			UseModbus(i_iBaud);
		}
	}
}
