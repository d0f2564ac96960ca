using System;

namespace Advantech.AdamForm
{
	/// <summary>
	/// "Copy to" dialog of the multi-channel CJC calibration pages: the source channel's offset is
	/// copied to the channels the user ticks. Offset holds the result after OK.
	/// </summary>
	public class FormCJCCaliCopyTo : FormCopyTo
	{
		private float[] m_fOffset;

		public FormCJCCaliCopyTo(float[] i_fOffset, int i_iSrcCh)
		{
			m_fOffset = (float[])i_fOffset.Clone();
			m_iSrcCh = i_iSrcCh;
			string[] szChNames = new string[m_fOffset.Length];
			for (int i = 0; i < szChNames.Length; i++)
				szChNames[i] = i.ToString();
			InitializeComponent("Copy the offset of Ch" + m_iSrcCh.ToString() + " (" + m_fOffset[m_iSrcCh].ToString() + ") to:", szChNames);
		}

		public float[] Offset
		{
			get { return m_fOffset; }
		}

		protected override void CopyTo(int i_iCh)
		{
			m_fOffset[i_iCh] = m_fOffset[m_iSrcCh];
		}
	}
}
