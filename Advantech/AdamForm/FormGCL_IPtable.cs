/*
 * Shows an editable text box for each row of a byte[][] IP table except the last, filled as a
 * dotted quad from the row's first four bytes. On OK every box is parsed before anything is
 * written, so the table changes in place either fully or not at all. Cancel closes without
 * touching it.
 */
using System;
using System.Net;
using System.Windows.Forms;

namespace Advantech.AdamForm
{
	/// <summary>
	/// The IP table of a GCL project: the remote modules that rule outputs send to, one row an
	/// index. The last index of the table stands for the local module (an output's IP index 15)
	/// and is not shown. The table is edited in place on OK; a row that is not an IPv4 address is
	/// refused and nothing is changed.
	/// </summary>
	public class FormGCL_IPtable : Form
	{
		private Panel panelIPs;
		private Button btnOK;
		private Button btnCancel;
		private TextBox[] txtIPs;
		private byte[][] m_byIPs;

		public FormGCL_IPtable(byte[][] i_byIPs)
		{
			InitializeComponent();
			m_byIPs = i_byIPs;
			// One box fewer than rows: the last row is never shown or written here.
			txtIPs = new TextBox[m_byIPs.Length - 1];
			for (int i = 0; i < txtIPs.Length; i++)
			{
				Label lab = new Label();
				lab.Location = new System.Drawing.Point(8, 8 + i * 26);
				lab.Size = new System.Drawing.Size(48, 20);
				lab.Text = "IP " + Convert.ToString(i + 1) + ":";
				txtIPs[i] = new TextBox();
				txtIPs[i].Name = "txtIP" + i.ToString();
				txtIPs[i].Location = new System.Drawing.Point(64, 6 + i * 26);
				txtIPs[i].Size = new System.Drawing.Size(128, 20);
				txtIPs[i].MaxLength = 15;
				txtIPs[i].Text = string.Format("{0}.{1}.{2}.{3}", m_byIPs[i][0], m_byIPs[i][1], m_byIPs[i][2], m_byIPs[i][3]);
				panelIPs.Controls.Add(lab);
				panelIPs.Controls.Add(txtIPs[i]);
			}
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			byte[][] byIPs = new byte[txtIPs.Length][];
			for (int i = 0; i < txtIPs.Length; i++)
			{
				// Needing four dot-separated parts refuses short forms TryParse would take, such
				// as "10.1", which parses as 10.0.0.1.
				string[] szParts = txtIPs[i].Text.Trim().Split('.');
				IPAddress address;
				if (szParts.Length != 4 || !IPAddress.TryParse(txtIPs[i].Text.Trim(), out address))
				{
					MessageBox.Show("IP " + Convert.ToString(i + 1) + " is not a valid IP address!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					txtIPs[i].Focus();
					return;
				}
				byIPs[i] = address.GetAddressBytes();
			}
			// Copying starts only after every box parsed, so a bad row leaves the table unchanged;
			// writing into the caller's existing arrays makes the edits visible through its own
			// references.
			for (int i = 0; i < byIPs.Length; i++)
				Array.Copy(byIPs[i], m_byIPs[i], 4);
			DialogResult = DialogResult.OK;
			Close();
		}

		private void InitializeComponent()
		{
			this.panelIPs = new System.Windows.Forms.Panel();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			this.panelIPs.AutoScroll = true;
			this.panelIPs.Location = new System.Drawing.Point(8, 8);
			this.panelIPs.Size = new System.Drawing.Size(224, 320);
			this.btnOK.Location = new System.Drawing.Point(72, 336);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(156, 336);
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.Text = "Cancel";
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(240, 368);
			this.Controls.Add(this.panelIPs);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "IP Table";
			this.ResumeLayout(false);
		}
	}
}
