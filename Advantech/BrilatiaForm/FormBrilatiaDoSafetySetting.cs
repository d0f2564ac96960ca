/*
 * Shows one grid row per DO channel with its enable flag and safety value, filled from the arrays
 * given to the constructor. On Apply, the grid is read back into new arrays, and these go with the
 * sub-device id and the module check box to whoever subscribed to ApplySafetyValueClick, before
 * the dialog closes. The "Enable all" box sets or clears every enable cell at once. It starts
 * checked only if every channel came in enabled.
 */
namespace Advantech.BrilatiaForm
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;

	/// <summary>
	/// Edits the safety value of each DO channel and whether it is enabled, as
	/// FormBrilatiaAoSafetySetting does for AO channels. Every array passed in is indexed by
	/// channel and must hold at least iChannelTotal entries.
	/// </summary>
	public class FormBrilatiaDoSafetySetting : System.Windows.Forms.Form
	{
		/// <summary>
		/// These indexes must match the column order of the grid.
		/// </summary>
		public static int COLUMNIDX_CHANNEL = 0;
		public static int COLUMNIDX_SAFETYENABLE = 1;
		public static int COLUMNIDX_DOSAFETYVALUE = 2;

		/// <summary>
		/// Becomes true only after Apply has raised the event, so the caller can tell an applied
		/// dialog from one that was just closed.
		/// </summary>
		public bool IsModified { get; internal set; }

		public delegate void EventHandler_ApplySafetyValueClick(int subDeviceId, bool[] bVal, bool[] bEnable, bool bApplyToModuleFsv);
		public event EventHandler_ApplySafetyValueClick ApplySafetyValueClick;

		private DataGridView gridviewSafety;
		private CheckBox chbxSelecteAll;
		private CheckBox ckbApplyToDevFsv;
		private Button btnApply;
		private int m_iChannelTotal;
		private int m_iSubDeviceId;

		/// <summary>
		/// bSupportIndividualSafetyValue: the module keeps a safety value per channel of its own,
		/// so the settings can be applied to it as well (the check box is offered only then).
		/// </summary>
		public FormBrilatiaDoSafetySetting(int iSubDeviceId, int iChannelTotal, bool[] bVal, bool[] bEnable, bool bSupportIndividualSafetyValue)
		{
			this.InitializeComponent();
			m_iChannelTotal = iChannelTotal;
			m_iSubDeviceId = iSubDeviceId;
			IsModified = false;
			ckbApplyToDevFsv.Visible = bSupportIndividualSafetyValue;
			InitialDataGridList(iChannelTotal, bVal, bEnable);
		}

		private void InitializeComponent()
		{
			this.gridviewSafety = new DataGridView();
			this.chbxSelecteAll = new CheckBox();
			this.ckbApplyToDevFsv = new CheckBox();
			this.btnApply = new Button();
			this.gridviewSafety.AllowUserToAddRows = false;
			this.gridviewSafety.AllowUserToDeleteRows = false;
			this.gridviewSafety.RowHeadersVisible = false;
			this.gridviewSafety.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Channel", ReadOnly = true, Width = 70 });
			this.gridviewSafety.Columns.Add(new DataGridViewCheckBoxColumn { HeaderText = "Safety Enable", Width = 100 });
			this.gridviewSafety.Columns.Add(new DataGridViewCheckBoxColumn { HeaderText = "Safety Value", Width = 100 });
			this.gridviewSafety.Location = new Point(12, 36);
			this.gridviewSafety.Size = new Size(300, 260);
			this.chbxSelecteAll.Text = "Enable all";
			this.chbxSelecteAll.Location = new Point(12, 10);
			this.chbxSelecteAll.AutoSize = true;
			this.chbxSelecteAll.Click += new EventHandler(this.chbxSelecteAll_Click);
			this.ckbApplyToDevFsv.Text = "Applying the settings to the EtherCAT communication \r\nsafety value setting of the module as well.";
			this.ckbApplyToDevFsv.Location = new Point(12, 302);
			this.ckbApplyToDevFsv.Size = new Size(300, 32);
			this.btnApply.Text = "Apply";
			this.btnApply.Location = new Point(237, 340);
			this.btnApply.Click += new EventHandler(this.btnApply_Click);
			this.ClientSize = new Size(324, 372);
			this.Controls.AddRange(new Control[] { this.chbxSelecteAll, this.gridviewSafety, this.ckbApplyToDevFsv, this.btnApply });
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "DO Safety Value Setting";
		}

		private void InitialDataGridList(int iChannelTotal, bool[] bVal, bool[] bEnable)
		{
			// Setting RowCount first creates the rows that the cell indexers below address. With
			// iChannelTotal 0 the grid stays empty and "Enable all" starts checked.
			this.gridviewSafety.RowCount = iChannelTotal;
			bool bAllChecked = true;
			for (int i = 0; i < iChannelTotal; i++)
			{
				this.gridviewSafety[COLUMNIDX_CHANNEL, i].Value = i.ToString();
				this.gridviewSafety[COLUMNIDX_SAFETYENABLE, i].Value = bEnable[i];
				this.gridviewSafety[COLUMNIDX_DOSAFETYVALUE, i].Value = bVal[i];
				if (bAllChecked && !bEnable[i])
					bAllChecked = false;
			}
			chbxSelecteAll.Checked = bAllChecked;
		}

		private void chbxSelecteAll_Click(object sender, System.EventArgs e)
		{
			for (int i = 0; i < m_iChannelTotal; i++)
				this.gridviewSafety[COLUMNIDX_SAFETYENABLE, i].Value = chbxSelecteAll.Checked;
		}

		private void btnApply_Click(object sender, System.EventArgs e)
		{
			// With no subscriber, Apply does nothing and the dialog stays open.
			if (this.ApplySafetyValueClick != null)
			{
				// Commits a check box that is still being edited, so a cell clicked just before
				// Apply is counted.
				this.gridviewSafety.EndEdit();
				bool[] bVal = new bool[m_iChannelTotal];
				bool[] bEnable = new bool[m_iChannelTotal];
				for (int i = 0; i < m_iChannelTotal; i++)
				{
					// Convert.ToBoolean turns a cell whose value is null into false.
					bEnable[i] = System.Convert.ToBoolean(this.gridviewSafety[COLUMNIDX_SAFETYENABLE, i].Value);
					bVal[i] = System.Convert.ToBoolean(this.gridviewSafety[COLUMNIDX_DOSAFETYVALUE, i].Value);
				}
				this.ApplySafetyValueClick(m_iSubDeviceId, bVal, bEnable, ckbApplyToDevFsv.Checked);
				IsModified = true;
				this.Close();
			}
		}
	}
}
