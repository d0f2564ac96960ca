/*
 * Collects an email address and asks EdgeHub, through the shared EdgeHubLib, to send a password
 * reset code to it for one station. Only when that request succeeds does it open FormVerifyAccount
 * in reset mode with the same library, address and station. The nested dialog's result becomes
 * this form's DialogResult, so the caller sees one outcome for the whole reset.
 */
using System;
using System.Windows.Forms;
using Advantech.EdgeHub.Library;

namespace Advantech.EdgeHub
{
    /// <summary>
    /// Asks EdgeHub to email a password reset code to the account, then takes the code and the
    /// new password (FormVerifyAccount).
    /// </summary>
    public class FormForgotPwd : Form
    {
        private EdgeHubLib m_edgeHubLib;
        private int m_iStationIdx;
        private TextBox txtEmail;

        public FormForgotPwd(EdgeHubLib edgeHubLib, int stationIdx)
        {
            m_edgeHubLib = edgeHubLib;
            m_iStationIdx = stationIdx;
            Controls.Add(new Label { Text = "Email", Left = 12, Top = 15, Width = 50 });
            txtEmail = new TextBox { Name = "txtEmail", Left = 65, Top = 12, Width = 200 };
            Button btnSend = new Button { Name = "btnSend", Text = "Send", Left = 272, Top = 10, Width = 75 };
            btnSend.Click += btnSend_Click;
            Controls.AddRange(new Control[] { txtEmail, btnSend });
            AcceptButton = btnSend;
            ClientSize = new System.Drawing.Size(360, 45);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = MinimizeBox = false;
            Text = "Forgot Password";
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            // An index of -1 is refused before any request is sent, and the form stays open.
            if (m_iStationIdx == -1)
            {
                MessageBox.Show("Invalid Station.", Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // The typed text is sent as is, with no format check; on failure the form stays open
            // so the address can be corrected and sent again.
            if (!m_edgeHubLib.HttpRequestPasswordResetEmail(m_iStationIdx, txtEmail.Text))
            {
                MessageBox.Show("Failed to send the reset code to your email.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The address doubles as the user name the code is checked against; assigning
            // DialogResult closes this modal form with whatever the nested dialog returned.
            using (FormVerifyAccount frmVerifyAccount = new FormVerifyAccount(m_edgeHubLib, txtEmail.Text, m_iStationIdx, VerifyAccountType.ResetPassword))
                DialogResult = frmVerifyAccount.ShowDialog();
        }
    }
}
