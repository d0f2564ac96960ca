/*
 * Collects first name, last name, email and tenant name, sends them to the library's create
 * request for one station, then opens the verification dialog for the new email. This dialog ends
 * with OK only when both creation and verification succeed, and the caller then reads the email
 * through UserName. Cancel closes it without any request.
 */
using System;
using System.Windows.Forms;
using Advantech.EdgeHub.Library;

namespace Advantech.EdgeHub
{
    /// <summary>
    /// Signs up a new EdgeHub account with its tenant on the chosen station; the account is
    /// activated with the code sent to its email (FormVerifyAccount). UserName is the new
    /// account's email.
    /// </summary>
    public class FormEdgeHubCreateAccount : Form
    {
        private EdgeHubLib m_edgeHubLib;
        private int m_iStationIdx;
        private TextBox txtFirstName, txtLastName, txtEmail, txtTenantName;
        private LinkLabel linkAgreement;

        public FormEdgeHubCreateAccount(EdgeHubLib edgeHubLib, int stationIdx)
        {
            m_edgeHubLib = edgeHubLib;
            m_iStationIdx = stationIdx;
            // Each label makes a row 30 pixels below the last and a box named from the label
            // without spaces: "Tenant name" at index 3 gives txtTenantName at Top 12 + 90 = 102.
            string[] szLabels = { "First name", "Last name", "Email", "Tenant name" };
            TextBox[] boxes = new TextBox[szLabels.Length];
            for (int i = 0; i < szLabels.Length; i++)
            {
                Controls.Add(new Label { Text = szLabels[i], Left = 12, Top = 15 + 30 * i, Width = 90 });
                boxes[i] = new TextBox { Name = "txt" + szLabels[i].Replace(" ", ""), Left = 105, Top = 12 + 30 * i, Width = 220 };
                Controls.Add(boxes[i]);
            }
            // These follow the order of szLabels, so reordering the labels changes which box each
            // field points to.
            txtFirstName = boxes[0];
            txtLastName = boxes[1];
            txtEmail = boxes[2];
            txtTenantName = boxes[3];
            linkAgreement = new LinkLabel { Text = "Subscription agreement", Left = 12, Top = 135, Width = 200 };
            // The URL is asked for on every click, for the station given at construction, and
            // handed to Process.Start.
            linkAgreement.LinkClicked += (s, e) => System.Diagnostics.Process.Start(m_edgeHubLib.GetAgreementUrl(m_iStationIdx));
            Button btnCreate = new Button { Name = "btnCreate", Text = "Create", Left = 169, Top = 165, Width = 75 };
            btnCreate.Click += btnCreate_Click;
            // With CancelButton set, Esc also closes the dialog with Cancel.
            Button btnCancel = new Button { Text = "Cancel", Left = 250, Top = 165, Width = 75, DialogResult = DialogResult.Cancel };
            Controls.AddRange(new Control[] { linkAgreement, btnCreate, btnCancel });
            CancelButton = btnCancel;
            ClientSize = new System.Drawing.Size(340, 200);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = MinimizeBox = false;
            Text = "Create Account";
        }

        public string UserName
        {
            // Returns whatever is in the email box, so it only names the created account after the
            // dialog returned OK.
            get { return txtEmail.Text; }
        }

        private void btnCreate_Click(object sender, EventArgs e)
        {
            if (txtFirstName.Text == "" || txtLastName.Text == "" || txtEmail.Text == "" || txtTenantName.Text == "")
            {
                MessageBox.Show("Please fill in every field.", Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (!m_edgeHubLib.HttpCreateAccountAndTenant(m_iStationIdx, txtFirstName.Text, txtLastName.Text, txtEmail.Text, txtTenantName.Text))
            {
                MessageBox.Show("Failed to create the account.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Verification runs as a nested modal dialog of type InactiveAccount; if it does not
            // end with OK, this dialog stays open although the account was already created.
            using (FormVerifyAccount frmVerifyAccount = new FormVerifyAccount(m_edgeHubLib, txtEmail.Text, m_iStationIdx, VerifyAccountType.InactiveAccount))
            {
                if (frmVerifyAccount.ShowDialog() != DialogResult.OK)
                    return;
            }
            DialogResult = DialogResult.OK;
        }
    }
}
