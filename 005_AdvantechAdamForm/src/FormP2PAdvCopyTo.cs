using System;
using System.Drawing;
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
	public class FormP2PAdvCopyTo : System.Windows.Forms.Form
	{
		private static readonly int[] COPIED_COLUMNS = { 1, 2, 3, 5, 6 };
		private ListView m_listView;
		private int m_iSrcCh;
		private CheckBox[] m_chbxCh;
		private CheckBox chbxAll;
		private Button btnOK;
		private Button btnCancel;
		private Label lblSource;

		/// <summary>i_iParentWidth and i_iParentHeight are the main window's size; the dialog opens centred over it (CenterParent).</summary>
		public FormP2PAdvCopyTo(ref ListView io_listView, ref ComboBox i_cbxCh, int i_iParentWidth, int i_iParentHeight)
		{
			m_listView = io_listView;
			m_iSrcCh = i_cbxCh.SelectedIndex;
			InitializeComponent(i_cbxCh);
		}

		private void InitializeComponent(ComboBox i_cbxCh)
		{
			int iTotal = m_listView.Items.Count;
			int iRows = (iTotal + 3) / 4;
			this.lblSource = new Label();
			this.lblSource.AutoSize = true;
			this.lblSource.Location = new Point(12, 12);
			this.lblSource.Text = "Copy the setting of Ch" + i_cbxCh.Text + " to:";
			this.Controls.Add(this.lblSource);

			m_chbxCh = new CheckBox[iTotal];
			for (int i = 0; i < iTotal; i++)
			{
				m_chbxCh[i] = new CheckBox();
				m_chbxCh[i].Name = "chbxCh" + i.ToString();
				m_chbxCh[i].Text = "Ch" + m_listView.Items[i].Text;
				m_chbxCh[i].Location = new Point(12 + (i % 4) * 70, 40 + (i / 4) * 24);
				m_chbxCh[i].Size = new Size(66, 22);
				m_chbxCh[i].Enabled = (i != m_iSrcCh);
				this.Controls.Add(m_chbxCh[i]);
			}

			this.chbxAll = new CheckBox();
			this.chbxAll.Text = "All";
			this.chbxAll.Location = new Point(12, 44 + iRows * 24);
			this.chbxAll.CheckedChanged += new EventHandler(this.chbxAll_CheckedChanged);
			this.Controls.Add(this.chbxAll);

			this.btnOK = new Button();
			this.btnOK.Name = "btnOK";
			this.btnOK.Text = "OK";
			this.btnOK.Location = new Point(120, 76 + iRows * 24);
			this.btnOK.Click += new EventHandler(this.btnOK_Click);
			this.Controls.Add(this.btnOK);

			this.btnCancel = new Button();
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Location = new Point(204, 76 + iRows * 24);
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.Controls.Add(this.btnCancel);

			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new Size(300, 112 + iRows * 24);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Copy To";
		}

		private void chbxAll_CheckedChanged(object sender, EventArgs e)
		{
			for (int i = 0; i < m_chbxCh.Length; i++)
			{
				if (i != m_iSrcCh)
					m_chbxCh[i].Checked = chbxAll.Checked;
			}
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			if (m_iSrcCh >= 0 && m_iSrcCh < m_listView.Items.Count)
			{
				ListViewItem itemSrc = m_listView.Items[m_iSrcCh];
				for (int i = 0; i < m_chbxCh.Length; i++)
				{
					if (!m_chbxCh[i].Checked || i == m_iSrcCh)
						continue;
					foreach (int iCol in COPIED_COLUMNS)
					{
						// a row the module did not answer for has no sub-items to copy into or from
						if (iCol < itemSrc.SubItems.Count && iCol < m_listView.Items[i].SubItems.Count)
							m_listView.Items[i].SubItems[iCol].Text = itemSrc.SubItems[iCol].Text;
					}
				}
			}
			this.DialogResult = DialogResult.OK;
			this.Close();
		}
	}
}
