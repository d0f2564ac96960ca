/*
 * Reads the converter's whole configuration into m_config on Load and shows it in the controls. On
 * Apply, the control values are copied back into that same object before it is written, so
 * anything else the object holds goes back as it was read. The constructor fills the combo boxes
 * with the enum values the module can encode and hooks a Format handler for their display text. A
 * failed read sets m_config to null and disables Apply. After a successful write to a new address,
 * the selected tree node and the AdamM4521 object both move to that address, so later reads reach
 * the module.
 */
using System;
using System.Windows.Forms;

using Advantech.Adam;
using Advantech.Common;

namespace Advantech.AdamForm
{
	/// <summary>
	/// The page of the ADAM-4521 (RS-422/485 to RS-232 converter): its address, the baud rates of
	/// its two ports, the RS-232 side's data format and whether it is addressable, read and set
	/// through AdamM4521.
	/// </summary>
	public class FormAdam4521 : Form
	{
		AdamCom adamCom;
		/// <summary>
		/// Bound to one address, and replaced when Apply changes the address.
		/// </summary>
		AdamM4521 m_adam4521;
		/// <summary>
		/// Last configuration read, or null when the read failed. btnApply_Click checks for null
		/// before writing.
		/// </summary>
		Adam4521Config m_config;
		int m_iAddr;

		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.NumericUpDown numAddrDec;
		private System.Windows.Forms.ComboBox cbxBaud232;
		private System.Windows.Forms.ComboBox cbxBaud485;
		private System.Windows.Forms.ComboBox cbxParity;
		private System.Windows.Forms.ComboBox cbxDatabits;
		private System.Windows.Forms.ComboBox cbxStopbits;
		private System.Windows.Forms.CheckBox chkAddressable;
		private System.Windows.Forms.Button btnApply;
		private System.Windows.Forms.TreeView m_ComTree;
		private System.Windows.Forms.StatusStrip m_statusBarMain;

		public FormAdam4521(ref StatusStrip statusBarMain, ref TreeView tree, ref AdamCom adamCom, int i_iAddr, Adam4000Type i_Adam4000Type, int i_iInterval)
		{
			Cursor.Current = Cursors.WaitCursor;
			InitializeComponent();

			m_ComTree = tree;
			m_statusBarMain = statusBarMain;
			this.adamCom = adamCom;
			m_iAddr = i_iAddr;
			m_adam4521 = new AdamM4521(ref adamCom, i_iAddr);

			lblTitle.Text = "ADAM-4521";
			m_statusBarMain.Items[0].Text = "ADAM-4521:";
			// The rates the module has a code for (1 for 300 up to 10 for 115200).
			Adam4521Config codes = new Adam4521Config();
			foreach (Baudrate baud in Enum.GetValues(typeof(Baudrate)))
			{
				// A rate is kept only when converting it to a code and back returns the same rate,
				// so only rates with their own code appear. The Contains check skips enum names
				// that share a value, because boxed enums with equal values compare equal.
				if (codes.GetBaudrateCode(codes.GetBaudrateCode(baud)) == baud && !cbxBaud232.Items.Contains(baud))
				{
					cbxBaud232.Items.Add(baud);
					cbxBaud485.Items.Add(baud);
				}
			}
			cbxParity.Items.AddRange(new object[] { Parity.None, Parity.Even, Parity.Odd });
			cbxDatabits.Items.AddRange(new object[] { Databits.Five, Databits.Six, Databits.Seven, Databits.Eight });
			cbxStopbits.Items.AddRange(new object[] { Stopbits.One, Stopbits.Two });
			// Each value has several enum names, of which Mono shows any: the boxes show a plain one.
			foreach (ComboBox cbx in new ComboBox[] { cbxBaud232, cbxBaud485, cbxParity, cbxDatabits, cbxStopbits })
			{
				cbx.FormattingEnabled = true;
				cbx.Format += new ListControlConvertEventHandler(this.cbx_Format);
			}
		}

		/// <summary>
		/// Parity shows its name and Stopbits shows "1" or "2". Every other item, meaning the baud
		/// rates and data bits, shows its underlying integer value.
		/// </summary>
		private void cbx_Format(object sender, ListControlConvertEventArgs e)
		{
			if (e.ListItem is Parity)
				e.Value = ((Parity)e.ListItem == Parity.None) ? "None" : ((Parity)e.ListItem == Parity.Even) ? "Even" : "Odd";
			else if (e.ListItem is Stopbits)
				e.Value = ((Stopbits)e.ListItem == Stopbits.One) ? "1" : "2";
			else
				e.Value = Convert.ToInt32(e.ListItem).ToString();
		}

		private void InitializeComponent()
		{
			this.lblTitle = new System.Windows.Forms.Label();
			this.numAddrDec = new System.Windows.Forms.NumericUpDown();
			this.cbxBaud232 = new System.Windows.Forms.ComboBox();
			this.cbxBaud485 = new System.Windows.Forms.ComboBox();
			this.cbxParity = new System.Windows.Forms.ComboBox();
			this.cbxDatabits = new System.Windows.Forms.ComboBox();
			this.cbxStopbits = new System.Windows.Forms.ComboBox();
			this.chkAddressable = new System.Windows.Forms.CheckBox();
			this.btnApply = new System.Windows.Forms.Button();
			this.SuspendLayout();

			this.lblTitle.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
			this.lblTitle.Location = new System.Drawing.Point(8, 8);
			this.lblTitle.Size = new System.Drawing.Size(400, 24);
			this.Controls.Add(this.lblTitle);

			string[] szLabels = { "Address (dec)", "RS-232 baud rate", "RS-485 baud rate", "Parity", "Data bits", "Stop bits" };
			Control[] ctrls = { this.numAddrDec, this.cbxBaud232, this.cbxBaud485, this.cbxParity, this.cbxDatabits, this.cbxStopbits };
			string[] szNames = { "numAddrDec", "cbxBaud232", "cbxBaud485", "cbxParity", "cbxDatabits", "cbxStopbits" };
			UtClass.AddLabelledRows(this, szLabels, ctrls, szNames, 120, 120);
			this.numAddrDec.Minimum = 1;
			this.numAddrDec.Maximum = 255;

			this.chkAddressable.Location = new System.Drawing.Point(140, 220);
			this.chkAddressable.Size = new System.Drawing.Size(160, 20);
			this.chkAddressable.Name = "chkAddressable";
			this.chkAddressable.Text = "Addressable";
			this.Controls.Add(this.chkAddressable);

			this.btnApply.Location = new System.Drawing.Point(140, 250);
			this.btnApply.Size = new System.Drawing.Size(80, 23);
			this.btnApply.Name = "btnApply";
			this.btnApply.Text = "Apply";
			this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
			this.Controls.Add(this.btnApply);

			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(576, 430);
			this.Font = new System.Drawing.Font("Arial", 8.25F);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "FormAdam4521";
			this.Text = "FormAdam4521";
			this.Load += new System.EventHandler(this.FormAdam4521_Load);
			this.ResumeLayout(false);
		}

		private void FormAdam4521_Load(object sender, System.EventArgs e)
		{
			RefreshConfiguration();
			Cursor.Current = Cursors.Default;
		}

		private void RefreshConfiguration()
		{
			if (!m_adam4521.GetModuleConfig(out m_config))
			{
				m_config = null;
				btnApply.Enabled = false;
				m_statusBarMain.Items[2].Text += "GetModuleConfig() failed;";
				return;
			}
			btnApply.Enabled = true;
			// A read address of 0 is raised to 1, because setting a NumericUpDown value below its
			// Minimum throws.
			numAddrDec.Value = Math.Max(1, (int)m_config.Address);
			cbxBaud232.SelectedItem = m_config.Baudrate232;
			cbxBaud485.SelectedItem = m_config.Baudrate485;
			cbxParity.SelectedItem = m_config.parity;
			cbxDatabits.SelectedItem = m_config.databits;
			cbxStopbits.SelectedItem = m_config.stopbits;
			chkAddressable.Checked = m_config.IsAddressable;
		}

		private void btnApply_Click(object sender, System.EventArgs e)
		{
			// Returns without any message when the configuration was never read or any combo box
			// has no selection.
			if (m_config == null || cbxBaud232.SelectedIndex < 0 || cbxBaud485.SelectedIndex < 0 ||
				cbxParity.SelectedIndex < 0 || cbxDatabits.SelectedIndex < 0 || cbxStopbits.SelectedIndex < 0)
				return;
			int iNewAddr = Convert.ToInt32(numAddrDec.Value);
			// m_config holds the new values from here on, even if the write below fails.
			m_config.Address = (byte)iNewAddr;
			m_config.Baudrate232 = (Baudrate)cbxBaud232.SelectedItem;
			m_config.Baudrate485 = (Baudrate)cbxBaud485.SelectedItem;
			m_config.parity = (Parity)cbxParity.SelectedItem;
			m_config.databits = (Databits)cbxDatabits.SelectedItem;
			m_config.stopbits = (Stopbits)cbxStopbits.SelectedItem;
			m_config.IsAddressable = chkAddressable.Checked;
			if (!m_adam4521.SetModuleConfig(m_config))
			{
				MessageBox.Show("Change configuration failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
				return;
			}
			// A changed address moves the tree node, whose tag the program reads the address from.
			if (iNewAddr != m_iAddr)
			{
				// The node is renamed with two hex digits, so address 18 becomes "4521(12)".
				TreeNode node = m_ComTree.SelectedNode;
				if (node != null)
				{
					node.Tag = iNewAddr;
					node.Text = "4521(" + iNewAddr.ToString("X02") + ")";
				}
				m_iAddr = iNewAddr;
				// Commands after this one are sent to the new address.
				m_adam4521 = new AdamM4521(ref adamCom, iNewAddr);
			}
			MessageBox.Show("Change configuration done!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
		}
	}
}
