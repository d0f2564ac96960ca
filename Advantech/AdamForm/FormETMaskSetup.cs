using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace Advantech.AdamForm
{
	/// <summary>
	/// Event trigger mask dialog of the ADAM-6000 stream/event page: one row of channel boxes a
	/// slot (slot 0 to 7), each slot's mask being four hex digits with channel i in bit i. The
	/// page's array is edited in place on OK; on Cancel it stays as it was.
	/// </summary>
	public class FormETMaskSetup : System.Windows.Forms.Form
	{
		private const int SLOT_TOTAL = 8;
		private const int CH_TOTAL = 16;
		private string[] m_szMask;
		private CheckBox[,] m_chbxCh;
		private Button btnOK;
		private Button btnCancel;

		public FormETMaskSetup(ref string[] io_szMask)
		{
			m_szMask = io_szMask;
			InitializeComponent();
			for (int iSlot = 0; iSlot < SLOT_TOTAL; iSlot++)
			{
				int iMask;
				// a slot without a valid mask (e.g. none read yet) starts with no channel ticked
				if (!int.TryParse(m_szMask[iSlot], NumberStyles.HexNumber, CultureInfo.InvariantCulture, out iMask))
					iMask = 0;
				for (int iCh = 0; iCh < CH_TOTAL; iCh++)
					m_chbxCh[iSlot, iCh].Checked = (iMask & (1 << iCh)) != 0;
			}
		}

		private void InitializeComponent()
		{
			Label lblCh;
			Label lblSlot;
			m_chbxCh = new CheckBox[SLOT_TOTAL, CH_TOTAL];
			for (int iCh = 0; iCh < CH_TOTAL; iCh++)
			{
				lblCh = new Label();
				lblCh.Text = iCh.ToString();
				lblCh.Location = new Point(60 + iCh * 24, 10);
				lblCh.Size = new Size(22, 16);
				this.Controls.Add(lblCh);
			}
			for (int iSlot = 0; iSlot < SLOT_TOTAL; iSlot++)
			{
				lblSlot = new Label();
				lblSlot.Text = "Slot " + iSlot.ToString();
				lblSlot.Location = new Point(12, 32 + iSlot * 24);
				lblSlot.Size = new Size(46, 16);
				this.Controls.Add(lblSlot);
				for (int iCh = 0; iCh < CH_TOTAL; iCh++)
				{
					m_chbxCh[iSlot, iCh] = new CheckBox();
					m_chbxCh[iSlot, iCh].Name = "chbxS" + iSlot.ToString() + "Ch" + iCh.ToString();
					m_chbxCh[iSlot, iCh].Location = new Point(62 + iCh * 24, 30 + iSlot * 24);
					m_chbxCh[iSlot, iCh].Size = new Size(20, 20);
					this.Controls.Add(m_chbxCh[iSlot, iCh]);
				}
			}

			this.btnOK = new Button();
			this.btnOK.Name = "btnOK";
			this.btnOK.Text = "OK";
			this.btnOK.Location = new Point(270, 230);
			this.btnOK.Click += new EventHandler(this.btnOK_Click);
			this.Controls.Add(this.btnOK);

			this.btnCancel = new Button();
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Location = new Point(354, 230);
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.Controls.Add(this.btnCancel);

			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new Size(450, 266);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Event Trigger Mask Setup";
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			for (int iSlot = 0; iSlot < SLOT_TOTAL; iSlot++)
			{
				int iMask = 0;
				for (int iCh = 0; iCh < CH_TOTAL; iCh++)
				{
					if (m_chbxCh[iSlot, iCh].Checked)
						iMask |= (1 << iCh);
				}
				m_szMask[iSlot] = iMask.ToString("X04");
			}
			this.DialogResult = DialogResult.OK;
			this.Close();
		}
	}
}
