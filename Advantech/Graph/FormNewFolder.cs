using System;
using System.Windows.Forms;

namespace Advantech.Graph
{
	/// <summary>
	/// Asks for a name on a disk (a new folder, or a file's new name where a caller renames). The
	/// caller may set the title and textBox1.MaxLength; on OK the name is in PathName
	/// (m_fileName).
	/// </summary>
	public class FormNewFolder : System.Windows.Forms.Form
	{
		public System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		public string m_fileName = "";

		public FormNewFolder()
		{
			textBox1 = new TextBox();
			btnOK = new Button();
			btnCancel = new Button();
			textBox1.SetBounds(12, 12, 240, 20);
			btnOK.SetBounds(96, 44, 75, 23);
			btnOK.Text = "OK";
			btnOK.Click += new EventHandler(btnOK_Click);
			btnCancel.SetBounds(177, 44, 75, 23);
			btnCancel.Text = "Cancel";
			btnCancel.DialogResult = DialogResult.Cancel;
			ClientSize = new System.Drawing.Size(264, 79);
			Controls.AddRange(new Control[] { textBox1, btnOK, btnCancel });
			AcceptButton = btnOK;
			CancelButton = btnCancel;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = "New Folder";
		}

		public string PathName
		{
			get { return m_fileName; }
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			m_fileName = textBox1.Text.Trim();
			if (m_fileName.Length == 0)
				return;
			DialogResult = DialogResult.OK;
		}
	}
}
