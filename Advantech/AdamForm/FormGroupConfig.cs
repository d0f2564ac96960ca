/*
 * Writes one chosen setting to every ticked module of one model among those the search found, one
 * module at a time, and shows per row whether it worked. The shared module list fills the model
 * box, and choosing a model rebuilds the grid from that list. Apply checks the value once, then
 * walks the grid rows and opens a UDP connection to each ticked IP. Refresh raises ReSearch and
 * then rereads the list held by reference, so new modules appear only if the handlers change that
 * same list object.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Net.Sockets;
using System.Windows.Forms;
using Advantech.Adam;

namespace Advantech.AdamForm
{
	/// <summary>
	/// Group Configuration of the Ethernet modules found by the search: one setting, given once,
	/// written to every module ticked in the list (of the model chosen), each row telling how it
	/// went. The settings are those of the modules' own pages, sent as those pages send them
	/// (Configuration over the ASCII commands on UDP). "Refresh" asks the main window to search
	/// again (ReSearch) and lists what it found.
	/// </summary>
	public class FormGroupConfig : System.Windows.Forms.Form
	{
		public delegate void EventHandler_ReSearch();
		public event EventHandler_ReSearch ReSearch;

		/// <summary>
		/// Grid column positions of the tick box, IP and status; they must match the column order
		/// built in InitializeComponent.
		/// </summary>
		private const int IDX_JOIN = 0, IDX_IP = 2, IDX_STATUS = 4;
		/// <summary>
		/// The order must match the cases in ApplySetting and the index 3 check in btnApply_Click,
		/// which pick the setting by position.
		/// </summary>
		private static readonly string[] SettingNames = { "Modbus/TCP port", "P2P/GCL port", "Data stream port", "Data stream interval (ms)" };

		private ArrayList m_adamList;
		// the listener of the modules in secure mode, kept for their password exchange (FormTlsPassword)
		private TlsServer m_tlsServer;
		private ComboBox cbxModuleType;
		private ComboBox cbxSetting;
		private TextBox txtValue;
		private DataGridView dgvModule;
		private Button btnRefresh;
		private Button btnApply;
		private Button btnExit;

		public FormGroupConfig(ref ArrayList adamList, TlsServer tlsServer)
		{
			m_adamList = adamList;
			m_tlsServer = tlsServer;
			InitializeComponent();
			cbxSetting.Items.AddRange(SettingNames);
			cbxSetting.SelectedIndex = 0;
			RefreshModuleType();
		}

		private static string GetModuleName(AdamInformation i_adamInfo)
		{
			// The two DeviceID bytes follow the prefix as two hex digits each, so bytes 0x60 and
			// 0x17 give a name ending 6017.
			return "ADAM-" + i_adamInfo.DeviceID[0].ToString("X02") + i_adamInfo.DeviceID[1].ToString("X02");
		}

		private void RefreshModuleType()
		{
			cbxModuleType.Items.Clear();
			foreach (AdamInformation adamInfo in m_adamList)
				if (!cbxModuleType.Items.Contains(GetModuleName(adamInfo)))
					cbxModuleType.Items.Add(GetModuleName(adamInfo));
			// Selecting index 0 fires the change handler that rebuilds the grid; with no models
			// nothing is selected, so the old rows are cleared here.
			if (cbxModuleType.Items.Count > 0)
				cbxModuleType.SelectedIndex = 0;
			else
				dgvModule.Rows.Clear();
		}

		private void cbxModuleType_SelectedIndexChanged(object sender, EventArgs e)
		{
			dgvModule.Rows.Clear();
			foreach (AdamInformation adamInfo in m_adamList)
			{
				if (GetModuleName(adamInfo) != cbxModuleType.Text)
					continue;
				int iRow = dgvModule.Rows.Add(false, GetModuleName(adamInfo),
					adamInfo.IP[0] + "." + adamInfo.IP[1] + "." + adamInfo.IP[2] + "." + adamInfo.IP[3],
					BitConverter.ToString(adamInfo.Mac), "");
				// The source entry rides on the row, while ApplySetting reads the IP back from the
				// text cell.
				dgvModule.Rows[iRow].Tag = adamInfo;
			}
		}

		private void btnRefresh_Click(object sender, EventArgs e)
		{
			if (ReSearch != null)
				ReSearch();
			RefreshModuleType();
		}

		/// <summary>Writes the setting to one module; false when it is refused or not answered.</summary>
		private bool ApplySetting(string i_szIP, int i_iValue)
		{
			AdamSocket adamSocket = new AdamSocket();
			try
			{
				if (!adamSocket.Connect(AdamType.Adam6000, i_szIP, ProtocolType.Udp))
					return false;
				switch (cbxSetting.SelectedIndex)
				{
					case 0: return adamSocket.Configuration().SetModbusTcpPort(i_iValue);
					case 1: return adamSocket.Configuration().SetP2pGclPort(i_iValue);
					case 2: return adamSocket.Configuration().SetDatastreamPort(i_iValue);
					default: return adamSocket.Configuration().SetDataStreamingInterval(i_iValue);
				}
			}
			finally
			{
				adamSocket.Disconnect();
			}
		}

		private void btnApply_Click(object sender, EventArgs e)
		{
			int iValue;
			// Ports are capped at 65535 while the interval takes any positive int, so 70000 is
			// refused as a port but accepted as an interval.
			int iMax = cbxSetting.SelectedIndex == 3 ? int.MaxValue : 65535;
			if (!int.TryParse(txtValue.Text.Trim(), out iValue) || iValue <= 0 || iValue > iMax)
			{
				MessageBox.Show("The value of " + cbxSetting.Text + " is from 1 to " + iMax + ".", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			this.Cursor = Cursors.WaitCursor;
			foreach (DataGridViewRow row in dgvModule.Rows)
			{
				// An untouched tick cell holds null, which converts to false and skips the row.
				if (!Convert.ToBoolean(row.Cells[IDX_JOIN].Value))
					continue;
				row.Cells[IDX_STATUS].Value = "Configuring...";
				// The sweep runs on the UI thread, so the grid is repainted now to show the status
				// before the blocking call.
				dgvModule.Refresh();
				bool bRet = ApplySetting(row.Cells[IDX_IP].Value.ToString(), iValue);
				row.Cells[IDX_STATUS].Value = bRet ? "Done" : "Failed";
				row.Cells[IDX_STATUS].Style.ForeColor = bRet ? Color.Green : Color.Red;
			}
			this.Cursor = Cursors.Default;
		}

		private void btnExit_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void InitializeComponent()
		{
			Label labModuleType = new Label();
			Label labSetting = new Label();
			this.cbxModuleType = new ComboBox();
			this.cbxSetting = new ComboBox();
			this.txtValue = new TextBox();
			this.dgvModule = new DataGridView();
			this.btnRefresh = new Button();
			this.btnApply = new Button();
			this.btnExit = new Button();
			this.SuspendLayout();

			labModuleType.Text = "Module";
			labModuleType.Location = new Point(12, 15);
			labModuleType.AutoSize = true;
			this.cbxModuleType.Name = "cbxModuleType";
			this.cbxModuleType.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cbxModuleType.Location = new Point(80, 12);
			this.cbxModuleType.Size = new Size(150, 21);
			this.cbxModuleType.SelectedIndexChanged += new EventHandler(this.cbxModuleType_SelectedIndexChanged);
			this.btnRefresh.Name = "btnRefresh";
			this.btnRefresh.Text = "Refresh";
			this.btnRefresh.Location = new Point(240, 11);
			this.btnRefresh.Click += new EventHandler(this.btnRefresh_Click);

			this.dgvModule.Name = "dgvModule";
			this.dgvModule.Location = new Point(12, 44);
			this.dgvModule.Size = new Size(560, 220);
			this.dgvModule.AllowUserToAddRows = false;
			this.dgvModule.AllowUserToDeleteRows = false;
			this.dgvModule.RowHeadersVisible = false;
			this.dgvModule.Columns.Add(new DataGridViewCheckBoxColumn { HeaderText = "", Width = 30 });
			this.dgvModule.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Module", ReadOnly = true });
			this.dgvModule.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "IP", ReadOnly = true, Width = 120 });
			this.dgvModule.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "MAC", ReadOnly = true, Width = 140 });
			this.dgvModule.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Status", ReadOnly = true, Width = 150 });

			labSetting.Text = "Setting";
			labSetting.Location = new Point(12, 279);
			labSetting.AutoSize = true;
			this.cbxSetting.Name = "cbxSetting";
			this.cbxSetting.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cbxSetting.Location = new Point(80, 276);
			this.cbxSetting.Size = new Size(180, 21);
			this.txtValue.Name = "txtValue";
			this.txtValue.Location = new Point(270, 276);
			this.txtValue.Size = new Size(100, 21);
			this.btnApply.Name = "btnApply";
			this.btnApply.Text = "Apply";
			this.btnApply.Location = new Point(416, 306);
			this.btnApply.Click += new EventHandler(this.btnApply_Click);
			this.btnExit.Text = "Exit";
			this.btnExit.Location = new Point(497, 306);
			this.btnExit.Click += new EventHandler(this.btnExit_Click);

			this.ClientSize = new Size(584, 340);
			this.Controls.AddRange(new Control[] { labModuleType, this.cbxModuleType, this.btnRefresh, this.dgvModule, labSetting, this.cbxSetting, this.txtValue, this.btnApply, this.btnExit });
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Name = "FormGroupConfig";
			this.Text = "Group Configuration";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
