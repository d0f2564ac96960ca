/*
 * Shows an ADAM-5000 base's address, firmware version, protocol and slot list, all read once on
 * Load. The constructor sets the title and protocol text from its arguments. Load writes the
 * address in hex and calls RefreshSlots, which reads the slots in one of two ways depending on
 * m_bModbus. Both ways produce one string per slot, and a shared loop turns those strings into
 * list rows. The firmware version is read only on the ASCII path, so its box stays empty over
 * Modbus.
 */
using System;
using System.Windows.Forms;

using Advantech.Adam;

namespace Advantech.AdamForm
{
	/// <summary>
	/// The system page of an ADAM-5000 on a serial port: the base's name, firmware and address
	/// and the modules in its slots. Over ASCII the slots come by name (Configuration.GetSlotInfo);
	/// over Modbus RTU as the type codes in the bytes of registers 10005-10008, one a slot, as the
	/// main window reads them.
	/// </summary>
	public class FormAdam5000 : Form
	{
		AdamCom adamCom;
		Adam5000Type m_Adam5000Type;
		int m_iAddr;
		bool m_bModbus;

		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.TextBox txtAddrHex;
		private System.Windows.Forms.TextBox txtVersion;
		private System.Windows.Forms.TextBox txtProtocol;
		private System.Windows.Forms.ListView listViewSlot;
		private System.Windows.Forms.StatusStrip m_statusBarMain;

		public FormAdam5000(ref StatusStrip statusBarMain, ref AdamCom adamCom, int i_iAddr, Adam5000Type i_Adam5000Type, bool i_bModbus)
		{
			Cursor.Current = Cursors.WaitCursor;
			InitializeComponent();

			m_statusBarMain = statusBarMain;
			this.adamCom = adamCom;
			m_iAddr = i_iAddr;
			m_Adam5000Type = i_Adam5000Type;
			m_bModbus = i_bModbus;
			lblTitle.Text = (i_Adam5000Type == Adam5000Type.ADAM5000) ? "ADAM-5000/485" : "ADAM-5000E";
			m_statusBarMain.Items[0].Text = lblTitle.Text + ":";
			txtProtocol.Text = i_bModbus ? Adam_Protocol.Modbus_RTU.ToString() : Adam_Protocol.ASCII.ToString();
		}

		private void InitializeComponent()
		{
			this.lblTitle = new System.Windows.Forms.Label();
			this.txtAddrHex = new System.Windows.Forms.TextBox();
			this.txtVersion = new System.Windows.Forms.TextBox();
			this.txtProtocol = new System.Windows.Forms.TextBox();
			this.listViewSlot = new System.Windows.Forms.ListView();
			this.SuspendLayout();

			this.lblTitle.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
			this.lblTitle.Location = new System.Drawing.Point(8, 8);
			this.lblTitle.Size = new System.Drawing.Size(400, 24);
			this.lblTitle.Name = "lblTitle";
			this.Controls.Add(this.lblTitle);

			string[] szLabels = { "Address (hex)", "Firmware version", "Protocol" };
			TextBox[] txts = { this.txtAddrHex, this.txtVersion, this.txtProtocol };
			string[] szNames = { "txtAddrHex", "txtVersion", "txtProtocol" };
			UtClass.AddLabelledRows(this, szLabels, txts, szNames, 120, 140);
			this.txtAddrHex.ReadOnly = this.txtVersion.ReadOnly = this.txtProtocol.ReadOnly = true;

			this.listViewSlot.Location = new System.Drawing.Point(16, 136);
			this.listViewSlot.Size = new System.Drawing.Size(400, 200);
			this.listViewSlot.Name = "listViewSlot";
			this.listViewSlot.View = System.Windows.Forms.View.Details;
			this.listViewSlot.FullRowSelect = true;
			this.listViewSlot.Columns.Add("Slot", 60);
			this.listViewSlot.Columns.Add("Module", 200);
			this.Controls.Add(this.listViewSlot);

			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(576, 430);
			this.Font = new System.Drawing.Font("Arial", 8.25F);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "FormAdam5000";
			this.Text = "FormAdam5000";
			this.Load += new System.EventHandler(this.FormAdam5000_Load);
			this.ResumeLayout(false);
		}

		private void FormAdam5000_Load(object sender, System.EventArgs e)
		{
			// Two uppercase hex digits, so address 10 shows as "0A".
			txtAddrHex.Text = m_iAddr.ToString("X02");
			RefreshSlots();
			Cursor.Current = Cursors.Default;
		}

		private bool RefreshSlots()
		{
			string[] szSlots;
			// The list is cleared first, so a failed read leaves it empty.
			listViewSlot.Items.Clear();
			if (m_bModbus)
			{
				byte[] byCodes;
				if (!adamCom.Modbus(m_iAddr).ReadHoldingRegs(10005, 4, out byCodes))
				{
					m_statusBarMain.Items[2].Text += "ReadHoldingRegs() failed;";
					return false;
				}
				// Each returned byte becomes one slot. A zero byte gives an empty string, which
				// shows as "(empty)". A byte of 7 gives "Type code 7", which the loop below shows
				// as "ADAM-Type code 7".
				szSlots = new string[byCodes.Length];
				for (int i = 0; i < byCodes.Length; i++)
					szSlots[i] = (byCodes[i] == 0) ? "" : "Type code " + byCodes[i].ToString();
			}
			else
			{
				string szVersion;
				if (adamCom.Configuration(m_iAddr).GetFirmwareVer(out szVersion))
					txtVersion.Text = szVersion;
				else
					m_statusBarMain.Items[2].Text += "GetFirmwareVer() failed;";
				if (!adamCom.Configuration(m_iAddr).GetSlotInfo(out szSlots))
				{
					m_statusBarMain.Items[2].Text += "GetSlotInfo() failed;";
					return false;
				}
			}
			// Slots are numbered from 0 in the order they were returned.
			for (int i = 0; i < szSlots.Length; i++)
			{
				ListViewItem item = new ListViewItem(i.ToString());
				item.SubItems.Add(string.IsNullOrEmpty(szSlots[i]) ? "(empty)" : "ADAM-" + szSlots[i]);
				listViewSlot.Items.Add(item);
			}
			return true;
		}
	}
}
