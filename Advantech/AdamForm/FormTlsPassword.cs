using System;
using Advantech.Adam;

namespace Advantech.AdamForm
{
	/// <summary>
	/// Password dialog of a module in secure mode (UtPasswordUtility): FormPassword's dialog, the
	/// module checking the password (VerifyPassword) or, for TlsPasswordOperation.SetPassword,
	/// taking the password entered as its first one. Secure-mode modules talk to the utility that
	/// holds the TlsServer; where it is not started the module is not reached (ConectFail).
	/// </summary>
	public class FormTlsPassword : FormPassword
	{
		private TlsServer m_tlsServer;
		private TlsPasswordOperation m_operation;

		public FormTlsPassword(AdamType i_aType, string i_szIP, ref TlsServer tlsServer, TlsPasswordOperation i_operation)
			: base(i_aType, i_szIP, 0)
		{
			m_tlsServer = tlsServer;
			m_operation = i_operation;
			if (m_operation == TlsPasswordOperation.SetPassword)
				this.Text = "Set Password";
		}

		protected override bool ModuleTakes(string i_szPassword)
		{
			if (m_tlsServer == null || !m_tlsServer.IsStarted)
				return false;
			if (m_operation == TlsPasswordOperation.SetPassword)
				return Module.Configuration().ChangePasswordEx("", i_szPassword, MaxLength);
			return base.ModuleTakes(i_szPassword);
		}
	}
}
