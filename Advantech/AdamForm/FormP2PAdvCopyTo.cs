using System.Windows.Forms;

namespace Advantech.AdamForm
{
	/// <summary>
	/// "Copy to" dialog of the ADAM-6000 peer-to-peer page (advanced mode): the row of the channel
	/// chosen in the page's channel box is copied to the rows of the channels the user ticks. A row
	/// keeps its own channel (column 0) and destination channel (column 4); CoS, period, IP, module
	/// and dead band (columns 1, 2, 3, 5, 6) are copied. Only the page's list changes; the page's
	/// "Apply list" writes it to the module.
	/// </summary>
	public class FormP2PAdvCopyTo : FormCopyTo
	{
		private static readonly int[] COPIED_COLUMNS = { 1, 2, 3, 5, 6 };
		private ListView m_listView;

		/// <summary>i_iParentWidth and i_iParentHeight are the main window's size; the dialog opens centred over it (CenterParent).</summary>
		public FormP2PAdvCopyTo(ref ListView io_listView, ref ComboBox i_cbxCh, int i_iParentWidth, int i_iParentHeight)
		{
			m_listView = io_listView;
			m_iSrcCh = i_cbxCh.SelectedIndex;
			string[] szChNames = new string[m_listView.Items.Count];
			for (int i = 0; i < szChNames.Length; i++)
				szChNames[i] = m_listView.Items[i].Text;
			InitializeComponent("Copy the setting of Ch" + i_cbxCh.Text + " to:", szChNames);
		}

		protected override void CopyTo(int i_iCh)
		{
			if (m_iSrcCh < 0 || m_iSrcCh >= m_listView.Items.Count)
				return;
			ListViewItem itemSrc = m_listView.Items[m_iSrcCh];
			foreach (int iCol in COPIED_COLUMNS)
			{
				// a row the module did not answer for has no sub-items to copy into or from
				if (iCol < itemSrc.SubItems.Count && iCol < m_listView.Items[i_iCh].SubItems.Count)
					m_listView.Items[i_iCh].SubItems[iCol].Text = itemSrc.SubItems[iCol].Text;
			}
		}
	}
}
