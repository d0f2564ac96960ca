/*
 * Collects a new password twice and, when the entries match and are not empty, sends it with the
 * stored user name, reset code and station index to the library's reset request; only a successful
 * request closes the dialog with OK.
 */
using System;
using System.Windows.Forms;
using Advantech.EdgeHub.Library;

namespace Advantech.EdgeHub
{
    /// <summary>
    /// Sets a new password for the account whose reset code was checked (FormVerifyAccount).
    /// </summary>
    public class FormChangePwd : Form
    {
        /// <summary>
        /// The library, station index, user name and code are set once in the constructor and only
        /// passed on to HttpResetPassword.
        /// </summary>
        private EdgeHubLib m_edgeHubLib;
        private int m_iStationIdx;
        private string m_szUserName;
        private string m_szCode;
        private TextBox txtPassword, txtConfirm;

        public FormChangePwd(EdgeHubLib edgeHubLib, int stationIdx, string userName, string code)
        {
            m_edgeHubLib = edgeHubLib;
            m_iStationIdx = stationIdx;
            m_szUserName = userName;
            m_szCode = code;
            Controls.Add(new Label { Text = "New password", Left = 12, Top = 15, Width = 110 });
            Controls.Add(new Label { Text = "Confirm password", Left = 12, Top = 45, Width = 110 });
            txtPassword = new TextBox { Name = "txtPassword", Left = 125, Top = 12, Width = 180, UseSystemPasswordChar = true };
            txtConfirm = new TextBox { Name = "txtConfirm", Left = 125, Top = 42, Width = 180, UseSystemPasswordChar = true };
            Button btnApply = new Button { Name = "btnApply", Text = "Apply", Left = 230, Top = 75, Width = 75 };
            btnApply.Click += btnApply_Click;
            Controls.AddRange(new Control[] { txtPassword, txtConfirm, btnApply });
            ClientSize = new System.Drawing.Size(320, 110);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = MinimizeBox = false;
            Text = "Change Password";
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            // An empty password and two entries that differ both stop here with the same message,
            // before any request is sent.
            if (txtPassword.Text == "" || txtPassword.Text != txtConfirm.Text)
            {
                MessageBox.Show("The two passwords differ.", Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // Only a success flag comes back; on false the dialog stays open, so the user can try
            // again with the same code.
            if (!m_edgeHubLib.HttpResetPassword(m_iStationIdx, m_szUserName, m_szCode, txtPassword.Text))
            {
                MessageBox.Show("Failed to change the password.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            MessageBox.Show("The password is changed.", Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
            // The Apply button has no DialogResult of its own, so only this line closes the modal
            // dialog, and with OK.
            DialogResult = DialogResult.OK;
        }
    }
}
