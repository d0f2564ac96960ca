using System;
using System.Drawing;
using System.Windows.Forms;
using Advantech.Adam;

namespace Advantech.AdamForm
{
	/// <summary>
	/// Password dialog of the ADAM-6000 security page: asks for the module's password and has the
	/// module check it (Configuration.IsValidPasswordEx). A wrong password keeps the dialog open
	/// with a note; IsCorrectPassword tells the page afterwards whether the module took one.
	/// </summary>
	public class FormPassword : System.Windows.Forms.Form
	{
		// the longest password when neither the module's information nor the module tells one
		private const int DEFAULT_MAX_LENGTH = 8;
		private AdamSocket m_adamSocket;
		private int m_iMaxLength;
		private bool m_bCorrect;
		private Label lblPassword;
		private Label lblResult;
		private TextBox txtPassword;
		private Button btnOK;
		private Button btnCancel;

		/// <summary>
		/// i_adamInfo, when given, tells the password's maximum length (else the module is asked);
		/// i_iParentWidth and i_iParentHeight are the main window's size; the dialog opens centred
		/// over it (CenterParent).
		/// </summary>
		public FormPassword(ref AdamSocket i_adamSocket, AdamInformation i_adamInfo, int i_iParentWidth, int i_iParentHeight)
		{
			m_adamSocket = i_adamSocket;
			if (i_adamInfo != null)
				m_iMaxLength = i_adamInfo.PasswordMaxLength;
			else if (!m_adamSocket.Configuration().GetPasswordMaxLength(out m_iMaxLength))
				m_iMaxLength = DEFAULT_MAX_LENGTH;
			m_bCorrect = false;
			InitializeComponent();
		}

		/// <summary>Whether the module took the password last entered.</summary>
		public bool IsCorrectPassword()
		{
			return m_bCorrect;
		}

		private void InitializeComponent()
		{
			this.lblPassword = new Label();
			this.lblPassword.AutoSize = true;
			this.lblPassword.Location = new Point(12, 16);
			this.lblPassword.Text = "Password:";
			this.Controls.Add(this.lblPassword);

			this.txtPassword = new TextBox();
			this.txtPassword.Name = "txtPassword";
			this.txtPassword.Location = new Point(84, 12);
			this.txtPassword.Size = new Size(160, 20);
			this.txtPassword.MaxLength = m_iMaxLength;
			this.txtPassword.PasswordChar = '*';
			this.Controls.Add(this.txtPassword);

			this.lblResult = new Label();
			this.lblResult.Name = "lblResult";
			this.lblResult.AutoSize = true;
			this.lblResult.ForeColor = Color.Red;
			this.lblResult.Location = new Point(12, 44);
			this.Controls.Add(this.lblResult);

			this.btnOK = new Button();
			this.btnOK.Name = "btnOK";
			this.btnOK.Text = "OK";
			this.btnOK.Location = new Point(84, 72);
			this.btnOK.Click += new EventHandler(this.btnOK_Click);
			this.Controls.Add(this.btnOK);

			this.btnCancel = new Button();
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Location = new Point(168, 72);
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.Controls.Add(this.btnCancel);

			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new Size(260, 108);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Password";
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			Cursor.Current = Cursors.WaitCursor;
			m_bCorrect = m_adamSocket.Configuration().IsValidPasswordEx(txtPassword.Text, m_iMaxLength);
			Cursor.Current = Cursors.Default;
			if (m_bCorrect)
			{
				this.DialogResult = DialogResult.OK;
				this.Close();
			}
			else
			{
				lblResult.Text = "Invalid password!";
				txtPassword.Text = "";
				txtPassword.Focus();
			}
		}
	}
}
