/*
 * Takes the code EdgeHub emailed and acts on it according to the VerifyAccountType fixed at
 * construction. For InactiveAccount one library call activates the account and the dialog closes
 * with OK. For any other type the code is checked first, then FormChangePwd is opened with the
 * same station, user name and code, and its result becomes this dialog's result. Any failed call
 * shows a warning and leaves the dialog open for another try.
 */
using System;
using System.Windows.Forms;
using Advantech.EdgeHub.Library;

namespace Advantech.EdgeHub
{
    /// <summary>
    /// Takes the code EdgeHub sent to the account's email: for an inactive account it activates
    /// the account; for a password reset it checks the code, then the new password is set
    /// (FormChangePwd).
    /// </summary>
    public class FormVerifyAccount : Form
    {
        private EdgeHubLib m_edgeHubLib;
        /// <summary>
        /// The account the code was sent for: shown in the prompt and passed to every library call.
        /// </summary>
        private string m_szUserName;
        private int m_iStationIdx;
        private VerifyAccountType m_type;
        private TextBox txtCode;

        public FormVerifyAccount(EdgeHubLib edgeHubLib, string userName, int stationIdx, VerifyAccountType type)
        {
            m_edgeHubLib = edgeHubLib;
            m_szUserName = userName;
            m_iStationIdx = stationIdx;
            m_type = type;
            Label labelInfo = new Label { Text = "Enter the code sent to " + userName + ".", Left = 12, Top = 12, Width = 300 };
            txtCode = new TextBox { Name = "txtCode", Left = 12, Top = 40, Width = 200 };
            Button btnVerify = new Button { Name = "btnVerify", Text = "Verify", Left = 220, Top = 38, Width = 75 };
            btnVerify.Click += btnVerify_Click;
            Controls.AddRange(new Control[] { labelInfo, txtCode, btnVerify });
            AcceptButton = btnVerify;
            ClientSize = new System.Drawing.Size(310, 75);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = MinimizeBox = false;
            // Any type other than InactiveAccount gets the reset title here and the reset path in
            // btnVerify_Click.
            Text = type == VerifyAccountType.InactiveAccount ? "Activate Account" : "Reset Password";
        }

        private void btnVerify_Click(object sender, EventArgs e)
        {
            if (m_type == VerifyAccountType.InactiveAccount)
            {
                if (!m_edgeHubLib.HttpActivateUserAccount(m_iStationIdx, m_szUserName, txtCode.Text))
                {
                    MessageBox.Show("Failed to activate the account.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                MessageBox.Show("The account is activated.", Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                DialogResult = DialogResult.OK;
                return;
            }
            // Checking the code first keeps a wrong one from reaching the password form; the
            // checked code is then handed to FormChangePwd as well.
            if (!m_edgeHubLib.HttpVerifyPasswordResetCode(m_iStationIdx, m_szUserName, txtCode.Text))
            {
                MessageBox.Show("The code is not valid.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            using (FormChangePwd frmChangePwd = new FormChangePwd(m_edgeHubLib, m_iStationIdx, m_szUserName, txtCode.Text))
                DialogResult = frmChangePwd.ShowDialog();
        }
    }
}
