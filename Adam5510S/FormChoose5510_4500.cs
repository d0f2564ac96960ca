/*
 * A small modal chooser with two radio buttons, the first one checked by default, that reports the
 * choice through the public m_bAdam5510 field. Code that opens it should read that field only
 * after an OK result. OK copies the first button's state into the field, while Cancel closes with
 * DialogResult.Cancel and leaves the field at its earlier value, which is true on a fresh form.
 */
using System;
using System.Windows.Forms;

namespace Adam5510S
{
	/// <summary>
	/// Chooses what the configuration button does: configure an ADAM-5510 controller
	/// (m_bAdam5510 true) or an ADAM-4500 (false).
	/// </summary>
	public class FormChoose5510_4500 : System.Windows.Forms.Form
	{
		private System.Windows.Forms.RadioButton rbt5510;
		private System.Windows.Forms.RadioButton rbt4500;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		public bool m_bAdam5510 = true;

		public FormChoose5510_4500()
		{
			rbt5510 = new RadioButton();
			rbt4500 = new RadioButton();
			btnOK = new Button();
			btnCancel = new Button();
			rbt5510.SetBounds(16, 12, 200, 20);
			rbt5510.Text = "ADAM-5510 Series";
			rbt5510.Checked = true;
			rbt4500.SetBounds(16, 36, 200, 20);
			rbt4500.Text = "ADAM-4500 Series";
			btnOK.SetBounds(60, 68, 75, 23);
			btnOK.Text = "OK";
			btnOK.Click += new EventHandler(btnOK_Click);
			btnCancel.SetBounds(141, 68, 75, 23);
			btnCancel.Text = "Cancel";
			btnCancel.DialogResult = DialogResult.Cancel;
			ClientSize = new System.Drawing.Size(228, 103);
			Controls.AddRange(new Control[] { rbt5510, rbt4500, btnOK, btnCancel });
			AcceptButton = btnOK;
			CancelButton = btnCancel;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = "Choose Module";
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			// Both radio buttons share one parent, so exactly one of them is checked, and
			// rbt5510.Checked alone tells the two choices apart.
			m_bAdam5510 = rbt5510.Checked;
			DialogResult = DialogResult.OK;
		}
	}
}
