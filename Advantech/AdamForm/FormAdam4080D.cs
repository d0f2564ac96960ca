using System.Windows.Forms;
using Advantech.Adam;

namespace Advantech.AdamForm
{
	/// <summary>The ADAM-4080D (the 4080 with a display) over ASCII: FormAdam4080's page.</summary>
	public class FormAdam4080D : FormAdam4080
	{
		public FormAdam4080D(ref StatusStrip statusBarMain, ref TreeView tree, ref AdamCom adamCom, int i_iAddr, Adam4000Type i_Adam4000Type, int i_iInterval)
			: base(ref statusBarMain, ref tree, ref adamCom, i_iAddr, i_Adam4000Type, i_iInterval)
		{
		}
	}
}
