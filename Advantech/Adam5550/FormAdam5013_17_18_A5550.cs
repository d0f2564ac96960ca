using System;
using System.Windows.Forms;
using Advantech.Adam;

namespace Advantech.Adam5550
{
	/// <summary>
	/// An ADAM-5013 (RTD), 5017 or 5018 (thermocouple, with its CJC) slot of the ADAM-5550: the
	/// analog input page of FormAdam5017H_17UH_18P_A5550 for these modules.
	/// </summary>
	public class FormAdam5013_17_18_A5550 : FormAdam5017H_17UH_18P_A5550
	{
		public FormAdam5013_17_18_A5550(ref StatusStrip i_statusBarMain, ref AdamControl i_adamCtl, int i_iSlot,
										Adam5000Type i_Adam5000Type, int i_iInterval)
			: base(ref i_statusBarMain, ref i_adamCtl, i_iSlot, i_Adam5000Type, i_iInterval)
		{
			lblTitle.Text = "ADAM-" + ((int)i_Adam5000Type).ToString();
			btnCjcCalib.Visible = (i_Adam5000Type == Adam5000Type.Adam5018);
			i_statusBarMain.Items[0].Text = lblTitle.Text + ":";
		}
	}
}
