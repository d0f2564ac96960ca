/*
 * Edits the two captions of one designer button in place: the button's Text holds the ON text and
 * its Tag the OFF text.
 */
using System;
using System.Windows.Forms;

namespace Advantech.AdamForm
{
	/// <summary>
	/// Edits a DI/DO button of the web page designer (FormJavaOutlookDesign): its text is the ON
	/// text and its Tag the OFF text, as the designer writes them out.
	/// </summary>
	public class FormJavaBtnEdit : Form
	{
		private Label labOn;
		private Label labOff;
		private TextBox txtOn;
		private TextBox txtOff;
		private Button btnOK;
		private Button btnCancel;
		private Button m_button;

		public FormJavaBtnEdit(ref Button i_button)
		{
			InitializeComponent();
			m_button = i_button;
			txtOn.Text = m_button.Text;
			// A button with no Tag yet opens with an empty OFF text.
			txtOff.Text = m_button.Tag == null ? "" : m_button.Tag.ToString();
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			m_button.Text = txtOn.Text;
			m_button.Tag = (object)txtOff.Text;
			// Changes reach the button only on OK; Cancel closes through its DialogResult and
			// leaves the button untouched.
			DialogResult = DialogResult.OK;
			Close();
		}

		private void InitializeComponent()
		{
			this.labOn = new System.Windows.Forms.Label();
			this.labOff = new System.Windows.Forms.Label();
			this.txtOn = new System.Windows.Forms.TextBox();
			this.txtOff = new System.Windows.Forms.TextBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			this.labOn.Location = new System.Drawing.Point(8, 10);
			this.labOn.Size = new System.Drawing.Size(64, 20);
			this.labOn.Text = "ON text:";
			this.txtOn.Location = new System.Drawing.Point(80, 8);
			this.txtOn.Name = "txtOn";
			this.txtOn.Size = new System.Drawing.Size(120, 20);
			this.labOff.Location = new System.Drawing.Point(8, 36);
			this.labOff.Size = new System.Drawing.Size(64, 20);
			this.labOff.Text = "OFF text:";
			this.txtOff.Location = new System.Drawing.Point(80, 34);
			this.txtOff.Name = "txtOff";
			this.txtOff.Size = new System.Drawing.Size(120, 20);
			this.btnOK.Location = new System.Drawing.Point(44, 64);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(128, 64);
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.Text = "Cancel";
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(212, 96);
			this.Controls.Add(this.labOn);
			this.Controls.Add(this.txtOn);
			this.Controls.Add(this.labOff);
			this.Controls.Add(this.txtOff);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Button";
			this.ResumeLayout(false);
		}
	}
}
