/*
 * Builds a dialog with one check box per channel, four to a row, where the source channel's box is
 * disabled. On OK it calls the subclass's CopyTo once for each ticked channel other than the
 * source.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Advantech.AdamForm
{
	/// <summary>
	/// The common layout of the "Copy to" dialogs: a line naming the source channel, a check box
	/// for each channel (the source's disabled), "All", OK and Cancel. OK hands each ticked
	/// channel to CopyTo.
	/// </summary>
	public abstract class FormCopyTo : System.Windows.Forms.Form
	{
		protected int m_iSrcCh;
		private CheckBox[] m_chbxCh;
		private CheckBox chbxAll;
		private Button btnOK;
		private Button btnCancel;
		private Label lblSource;

		/// <summary>Copies the source channel's setting to channel i_iCh.</summary>
		protected abstract void CopyTo(int i_iCh);

		/// <summary>
		/// A subclass must set m_iSrcCh before calling this, because each box is enabled or
		/// disabled against it. The row count is the channel count over four, rounded up: 9
		/// channels give 3 rows. The All box, the buttons and the client height all sit below those
		/// rows.
		/// </summary>
		protected void InitializeComponent(string i_szSource, string[] i_szChNames)
		{
			int iRows = (i_szChNames.Length + 3) / 4;
			this.lblSource = new Label();
			this.lblSource.AutoSize = true;
			this.lblSource.Location = new Point(12, 12);
			this.lblSource.Text = i_szSource;
			this.Controls.Add(this.lblSource);

			m_chbxCh = new CheckBox[i_szChNames.Length];
			for (int i = 0; i < i_szChNames.Length; i++)
			{
				m_chbxCh[i] = new CheckBox();
				m_chbxCh[i].Name = "chbxCh" + i.ToString();
				m_chbxCh[i].Text = "Ch" + i_szChNames[i];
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
			for (int i = 0; i < m_chbxCh.Length; i++)
			{
				if (m_chbxCh[i].Checked && i != m_iSrcCh)
					CopyTo(i);
			}
			this.DialogResult = DialogResult.OK;
			this.Close();
		}
	}
}
