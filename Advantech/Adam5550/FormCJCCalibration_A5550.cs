using System;
using System.Windows.Forms;
using Advantech.Adam;
using Advantech.IOUserCtl;

namespace Advantech.Adam5550
{
	/// <summary>
	/// The CJC calibration dialog for a module in a slot of the local controller: Apply writes the
	/// typed offset to that slot through the driver.
	/// </summary>
	public class FormCJCCalibration_A5550 : FormCJCCalibration
	{
		private Advantech.Adam.AdamControl adamCtl;
		private int m_iSlot;

		public FormCJCCalibration_A5550(ref AdamControl i_adamCtl, int i_iSlot, string i_szTitle, string i_szCJCValue)
			: base(i_szCJCValue)
		{
			adamCtl = i_adamCtl;
			m_iSlot = i_iSlot;
			this.Text = i_szTitle;
			this.CJCApplyClick += new EventHandler_CJCApplyClick(FormCJCCalibration_A5550_CJCApplyClick);
		}

		private void FormCJCCalibration_A5550_CJCApplyClick(string i_szOffset)
		{
			float fOffset;
			try
			{
				fOffset = ClassBasicFcn.ConvertUSSingle(i_szOffset);
			}
			catch (Exception)
			{
				MessageBox.Show("The CJC offset is not a number!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			if (adamCtl.AnalogInput().SetCJCOffset(m_iSlot, fOffset))
				MessageBox.Show("Set CJC offset done!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
			else
				MessageBox.Show("Set CJC offset failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
		}
	}
}
