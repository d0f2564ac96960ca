using System;
using System.Drawing;
using System.Windows.Forms;
using Advantech.Adam;

namespace Advantech.AdamForm
{
	/// <summary>
	/// Password dialog of the ADAM-6000 security page and of UtPasswordUtility: asks for the
	/// module's password and has the module check it (Configuration.IsValidPasswordEx). A wrong
	/// password keeps the dialog open with a note; IsCorrectPassword, LastResult and LastPassword
	/// tell the caller afterwards what the module said. A module that does not answer closes the
	/// dialog with LastResult ConectFail.
	/// </summary>
	public class FormPassword : System.Windows.Forms.Form, PasswordFormBase
	{
		// the longest password when neither the module's information nor the module tells one
		private const int DEFAULT_MAX_LENGTH = 8;
		private AdamSocket m_adamSocket;
		private bool m_bOwnSocket;
		private int m_iMaxLength;
		private bool m_bCorrect;
		private PasswordResult m_lastResult = PasswordResult.PasswordInvalid;
		private string m_szLastPassword = "";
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

		/// <summary>
		/// UtPasswordUtility's form: the dialog opens its own link to the module at i_szIP (the
		/// ASCII port of the module type's family).
		/// </summary>
		public FormPassword(AdamType i_aType, string i_szIP, int i_iMaxLength)
		{
			m_adamSocket = new AdamSocket();
			m_bOwnSocket = true;
			m_adamSocket.SetTimeout(2000, 2000, 2000);
			m_adamSocket.Connect(i_aType, i_szIP, System.Net.Sockets.ProtocolType.Udp);
			m_iMaxLength = (i_iMaxLength > 0) ? i_iMaxLength : DEFAULT_MAX_LENGTH;
			m_bCorrect = false;
			InitializeComponent();
		}

		/// <summary>The module's answer to the last password checked.</summary>
		public PasswordResult LastResult
		{
			get { return m_lastResult; }
		}

		/// <summary>The last password checked.</summary>
		public string LastPassword
		{
			get { return m_szLastPassword; }
		}

		/// <summary>
		/// Has the module check i_szPassword: PasswordOK, PasswordInvalid when the module refuses
		/// it (or it is longer than the module takes), ConectFail when the module does not answer.
		/// </summary>
		public PasswordResult VerifyPassword(string i_szPassword)
		{
			m_szLastPassword = i_szPassword;
			m_bCorrect = ModuleTakes(i_szPassword);
			// the module refuses a wrong password with an exception; a longer one is not sent
			int iError = (int)m_adamSocket.Modbus().LastError;
			if (m_bCorrect)
				m_lastResult = PasswordResult.PasswordOK;
			else if (System.Text.Encoding.ASCII.GetByteCount(i_szPassword ?? "") > m_iMaxLength || (iError & ~0xFF) == AdamBase.ERR_MODBUS_EXCEPTION)
				m_lastResult = PasswordResult.PasswordInvalid;
			else
				m_lastResult = PasswordResult.ConectFail;
			return m_lastResult;
		}

		/// <summary>Has the module check the password (the secure-mode dialog has it set one).</summary>
		protected virtual bool ModuleTakes(string i_szPassword)
		{
			return m_adamSocket.Configuration().IsValidPasswordEx(i_szPassword, m_iMaxLength);
		}

		protected AdamSocket Module
		{
			get { return m_adamSocket; }
		}

		protected int MaxLength
		{
			get { return m_iMaxLength; }
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && m_bOwnSocket)
				m_adamSocket.Disconnect();
			base.Dispose(disposing);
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
			VerifyPassword(txtPassword.Text);
			Cursor.Current = Cursors.Default;
			if (m_lastResult != PasswordResult.PasswordInvalid)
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
