/*
 * Lets the user retype a label's caption: the box starts with the label's text, typing is capped
 * at the given length, and OK writes the text straight onto the caller's label object.
 */
using System;
using System.Windows.Forms;

namespace Advantech.AdamForm
{
	/// <summary>
	/// Edits one caption of the web page designer (FormJavaOutlookDesign): the label is kept by
	/// reference and takes the text on OK, at most the given number of characters.
	/// </summary>
	public class FormJavaTitleEdit : Form
	{
		private TextBox txtTitle;
		private Button btnOK;
		private Button btnCancel;
		private Label m_label;

		public FormJavaTitleEdit(int i_iMaxLength, ref Label i_label)
		{
			InitializeComponent();
			m_label = i_label;
			txtTitle.MaxLength = i_iMaxLength;
			txtTitle.Text = m_label.Text;
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			// Cancel skips this, leaving the label as it was.
			m_label.Text = txtTitle.Text;
			DialogResult = DialogResult.OK;
			Close();
		}

		private void InitializeComponent()
		{
			this.txtTitle = new System.Windows.Forms.TextBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			this.txtTitle.Location = new System.Drawing.Point(8, 8);
			this.txtTitle.Name = "txtTitle";
			this.txtTitle.Size = new System.Drawing.Size(256, 20);
			this.btnOK.Location = new System.Drawing.Point(104, 36);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(188, 36);
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.Text = "Cancel";
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(272, 68);
			this.Controls.Add(this.txtTitle);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Edit";
			this.ResumeLayout(false);
		}
	}
}
