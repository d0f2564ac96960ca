using System;
using System.Drawing;
using System.Windows.Forms;

namespace Advantech.AdamForm
{
	/// <summary>
	/// "Copy to" dialog of the multi-channel CJC calibration pages: the source channel's offset is
	/// copied to the channels the user ticks. Offset holds the result after OK.
	/// </summary>
	public class FormCJCCaliCopyTo : System.Windows.Forms.Form
	{
		private float[] m_fOffset;
		private int m_iSrcCh;
		private CheckBox[] m_cbxCh;
		private CheckBox cbxAll;
		private Button btnOK;
		private Button btnCancel;
		private Label lblSource;

		public FormCJCCaliCopyTo(float[] i_fOffset, int i_iSrcCh)
		{
			m_fOffset = (float[])i_fOffset.Clone();
			m_iSrcCh = i_iSrcCh;
			InitializeComponent();
		}

		public float[] Offset
		{
			get { return m_fOffset; }
		}

		private void InitializeComponent()
		{
			int iRows = (m_fOffset.Length + 3) / 4;
			this.lblSource = new Label();
			this.lblSource.AutoSize = true;
			this.lblSource.Location = new Point(12, 12);
			this.lblSource.Text = "Copy the offset of Ch" + m_iSrcCh.ToString() + " (" + m_fOffset[m_iSrcCh].ToString() + ") to:";
			this.Controls.Add(this.lblSource);

			m_cbxCh = new CheckBox[m_fOffset.Length];
			for (int i = 0; i < m_fOffset.Length; i++)
			{
				m_cbxCh[i] = new CheckBox();
				m_cbxCh[i].Text = "Ch" + i.ToString();
				m_cbxCh[i].Location = new Point(12 + (i % 4) * 70, 40 + (i / 4) * 24);
				m_cbxCh[i].Size = new Size(66, 22);
				m_cbxCh[i].Enabled = (i != m_iSrcCh);
				this.Controls.Add(m_cbxCh[i]);
			}

			this.cbxAll = new CheckBox();
			this.cbxAll.Text = "All";
			this.cbxAll.Location = new Point(12, 44 + iRows * 24);
			this.cbxAll.CheckedChanged += new EventHandler(this.cbxAll_CheckedChanged);
			this.Controls.Add(this.cbxAll);

			this.btnOK = new Button();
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

		private void cbxAll_CheckedChanged(object sender, EventArgs e)
		{
			for (int i = 0; i < m_cbxCh.Length; i++)
			{
				if (i != m_iSrcCh)
					m_cbxCh[i].Checked = cbxAll.Checked;
			}
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			for (int i = 0; i < m_cbxCh.Length; i++)
			{
				if (m_cbxCh[i].Checked)
					m_fOffset[i] = m_fOffset[m_iSrcCh];
			}
			this.DialogResult = DialogResult.OK;
			this.Close();
		}
	}
}
