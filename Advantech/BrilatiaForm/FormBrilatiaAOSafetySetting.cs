/*
 * Lets the user set a per-channel analog output safety value and enable flag in a grid, then
 * passes the edits to whoever handles ApplySafetyValueClick. The constructor keeps the caller's
 * per-channel arrays and fills one grid row per channel. The header checkbox and the enable cells
 * are kept in step in both directions. Apply checks every value against that channel's bounds;
 * only when all pass does it raise the event, set IsModified and close the form.
 */
namespace Advantech.BrilatiaForm
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;
	using System.Xml.Serialization;

	public class FormBrilatiaAoSafetySetting : System.Windows.Forms.Form
	{
		/// <summary>
		/// Inclusive upper and lower limits for one channel's safety value, checked by IsValid.
		/// </summary>
		public struct Boundary
		{
			public float fMax;
			public float fMin;
		}

		int m_iChannelTotal;
		float[] m_fVal;
		bool[] m_bEnable;
		string[] m_szRange;
		string[] m_strValueFormat;
		int m_iSubDeviceId;
		Boundary[] m_boundary;

		private IContainer components;
		private DataGridView gridviewSafety;
		private Button btnApply;
		private CheckBox chbxSelecteAll;
		private GroupBox groupBox1;
		private CheckBox ckbApplyToDevFsv;
		private DataGridViewTextBoxColumn colChannel;
		private DataGridViewCheckBoxColumn colSafetyEnable;
		private DataGridViewTextBoxColumn colAOSafetyValue;
		private DataGridViewTextBoxColumn colAORange;

		/// <summary>
		/// These indexes must match the column order given to Columns.AddRange in
		/// InitializeComponent.
		/// </summary>
		public static int COLUMNIDX_CHANNEL = 0;
		public static int COLUMNIDX_SAFETYENABLE = 1;
		public static int COLUMNIDX_AOSAFETYVALUE = 2;
		public static int COLUMNIDX_AORANGE = 3;

		/// <summary>
		/// Becomes true only after Apply has raised the event; closing the form any other way
		/// leaves it false.
		/// </summary>
		public bool IsModified { get; internal set; }

		public delegate void EventHandler_ApplySafetyTrigTimeClick(ushort usVal);
		public delegate void EventHandler_ApplySafetyValueClick(int subDeviceId, string[] szVal, bool[] bEnable, bool bApplyToModuleFsv);
		public event EventHandler_ApplySafetyValueClick ApplySafetyValueClick;

		

		/// <summary>
		/// InitializeComponent must run first so the grid and checkboxes exist before rows are
		/// filled; every array must hold at least iChannelTotal entries.
		/// </summary>
		public FormBrilatiaAoSafetySetting(int iSubDeviceId, int iChannelTotal, bool[] bEnable, float[] fVal, string[] szRange, Boundary[] boundary, string[] strValueFormat)
		{
			this.InitializeComponent();
			m_iChannelTotal = iChannelTotal;
			m_fVal = fVal;
			m_bEnable = bEnable;
			m_szRange = szRange;
			m_boundary = boundary;
			m_iSubDeviceId = iSubDeviceId;
			m_strValueFormat = strValueFormat;
			IsModified = false;
			ckbApplyToDevFsv.Text = "Applying the settings to the EtherCAT communication \r\nsafety value setting of the module as well.";
			InitialDataGridList(m_iChannelTotal, m_fVal, m_bEnable);
		}

		/// <summary>
		/// Each value is shown using that channel's format string, so format "0.000" turns 1.5 into
		/// "1.500". The header checkbox ends up checked only if every channel is enabled; with zero
		/// channels it stays checked.
		/// </summary>
		private void InitialDataGridList(int iChannelTotal, float[] fVal, bool[] bEnable)
		{
			this.gridviewSafety.RowCount = iChannelTotal;
			bool bAllChecked = true;
			for (int i = 0; i < iChannelTotal; i++)
			{
				this.gridviewSafety[COLUMNIDX_CHANNEL, i].Value = i.ToString();
				this.gridviewSafety[COLUMNIDX_SAFETYENABLE, i].Value = bEnable[i];
				this.gridviewSafety[COLUMNIDX_AOSAFETYVALUE, i].Value = fVal[i].ToString(m_strValueFormat[i]);
				this.gridviewSafety[COLUMNIDX_AOSAFETYVALUE, i].ToolTipText = m_szRange[i];
				this.gridviewSafety[COLUMNIDX_AORANGE, i].Value = m_szRange[i];

				if (bAllChecked && !bEnable[i])
					bAllChecked = false;
			}
			chbxSelecteAll.Checked = bAllChecked;
		}

		/// <summary>
		/// With no subscriber nothing happens and the form stays open. Rows are checked in order,
		/// and the first invalid one stops the loop, so no event is raised. Values are passed on as
		/// the typed strings, not as parsed floats.
		/// </summary>
		private void btnApply_Click(object sender, System.EventArgs e)
		{
			if (this.ApplySafetyValueClick != null)
			{
				String[] Val = new String[m_iChannelTotal];
				bool[] bEnable = new bool[m_iChannelTotal];
				for (int i = 0; i < m_iChannelTotal; i++)
				{
					bEnable[i] = System.Convert.ToBoolean(this.gridviewSafety[COLUMNIDX_SAFETYENABLE, i].Value);
					Val[i] = System.Convert.ToString(this.gridviewSafety[COLUMNIDX_AOSAFETYVALUE, i].Value);
					if (!IsValid(Val[i], i, m_boundary[i].fMax, m_boundary[i].fMin))
					{
						return;
					}
				}

				this.ApplySafetyValueClick(m_iSubDeviceId, Val, bEnable, ckbApplyToDevFsv.Checked);
				IsModified = true;
				this.Close();
			}
		}


		/// <summary>
		/// An empty string returns false without a message. Text that Convert.ToSingle cannot parse
		/// throws and is reported by the catch. Both bounds are inclusive: with min 0 and max 10,
		/// "10" passes and "10.01" fails.
		/// </summary>
		private bool IsValid(string strVal, int index, float MaxValue, float MinValue)
		{
			try
			{
				string value = strVal;

				if (value == "")
				{
					return false;
				}
				else
				{
					float fVal = Convert.ToSingle(value);

					if (fVal >= MinValue && fVal <= MaxValue)
					{
						return true;
					}
					else
					{
						MessageBox.Show(string.Format("Input value must between {0} ~ {1} for channel {2}", MinValue, MaxValue, index),
							"Invalid Range", MessageBoxButtons.OK, MessageBoxIcon.Error);
						return false;
					}
				}
			}
			catch
			{
				MessageBox.Show(string.Format("Please input correct value for channel {0}!", index),
								"Invalid range or format", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
		}


		/// <summary>
		/// RowIndex -1 is the header row. EndEdit commits the clicked checkbox so its Value already
		/// holds the new state when the rows are scanned.
		/// </summary>
		private void gridviewSafety_CellContentClick(object sender, DataGridViewCellEventArgs e)
		{
			if(e.ColumnIndex == COLUMNIDX_SAFETYENABLE)
			{
                if (e.RowIndex != -1)
                {
					gridviewSafety.EndEdit();
					bool bEnableAll = true;
					for (int i = 0; i < m_iChannelTotal; i++)
					{
						if (!System.Convert.ToBoolean(this.gridviewSafety[COLUMNIDX_SAFETYENABLE, i].Value))
						{
							bEnableAll = false;
							break;
						}
					}

					if (chbxSelecteAll.Checked != bEnableAll)
					{
						chbxSelecteAll.Checked = bEnableAll;
					}
				}
			}
			
		}

		/// <summary>
		/// Reacts to Click rather than CheckedChanged, so when the cell handler sets Checked in
		/// code, the new state is not pushed back onto every row.
		/// </summary>
		private void chbxSelecteAll_Click(object sender, System.EventArgs e)
		{
			for (int i = 0; i < m_iChannelTotal; i++)
			{
				bool enableVal = System.Convert.ToBoolean(this.gridviewSafety[COLUMNIDX_SAFETYENABLE, i].Value);

				if(enableVal != chbxSelecteAll.Checked)
				{
                    this.gridviewSafety[COLUMNIDX_SAFETYENABLE, i].Value = chbxSelecteAll.Checked;
                }
				
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The option to apply to the module starts checked, so by default the event receives true
		/// for it.
		/// </summary>
		private void InitializeComponent()
		{
			DataGridViewCellStyle channelCellStyle = new DataGridViewCellStyle();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(FormBrilatiaAoSafetySetting));
			this.gridviewSafety = new DataGridView();
			this.colChannel = new DataGridViewTextBoxColumn();
			this.colSafetyEnable = new DataGridViewCheckBoxColumn();
			this.colAOSafetyValue = new DataGridViewTextBoxColumn();
			this.colAORange = new DataGridViewTextBoxColumn();
			this.btnApply = new Button();
			this.chbxSelecteAll = new CheckBox();
			this.groupBox1 = new GroupBox();
			this.ckbApplyToDevFsv = new CheckBox();
			((ISupportInitialize)(this.gridviewSafety)).BeginInit();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// gridviewSafety
			// 
			this.gridviewSafety.AllowUserToAddRows = false;
			this.gridviewSafety.AllowUserToDeleteRows = false;
			this.gridviewSafety.AllowUserToResizeColumns = false;
			this.gridviewSafety.AllowUserToResizeRows = false;
			this.gridviewSafety.BackgroundColor = SystemColors.ActiveCaptionText;
			this.gridviewSafety.ColumnHeadersHeight = 29;
			this.gridviewSafety.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.gridviewSafety.Columns.AddRange(new DataGridViewColumn[] {
				this.colChannel,
				this.colSafetyEnable,
				this.colAOSafetyValue,
				this.colAORange});
			this.gridviewSafety.Location = new Point(12, 10);
			this.gridviewSafety.MultiSelect = false;
			this.gridviewSafety.Name = "gridviewSafety";
			this.gridviewSafety.RowHeadersVisible = false;
			this.gridviewSafety.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
			this.gridviewSafety.RowTemplate.Height = 24;
			this.gridviewSafety.Size = new Size(354, 283);
			this.gridviewSafety.TabIndex = 0;
			this.gridviewSafety.CellContentClick += new DataGridViewCellEventHandler(this.gridviewSafety_CellContentClick);
			// 
			// colChannel
			// 
			channelCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			this.colChannel.DefaultCellStyle = channelCellStyle;
			this.colChannel.HeaderText = "Channel";
			this.colChannel.MinimumWidth = 6;
			this.colChannel.Name = "colChannel";
			this.colChannel.ReadOnly = true;
			this.colChannel.Resizable = DataGridViewTriState.False;
			this.colChannel.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.colChannel.Width = 55;
			// 
			// colSafetyEnable
			// 
			this.colSafetyEnable.HeaderText = "          Enable";
			this.colSafetyEnable.MinimumWidth = 6;
			this.colSafetyEnable.Name = "colSafetyEnable";
			this.colSafetyEnable.Resizable = DataGridViewTriState.False;
			// 
			// colAOSafetyValue
			// 
			this.colAOSafetyValue.HeaderText = "Safety Value";
			this.colAOSafetyValue.MaxInputLength = 10;
			this.colAOSafetyValue.MinimumWidth = 6;
			this.colAOSafetyValue.Name = "colAOSafetyValue";
			this.colAOSafetyValue.Resizable = DataGridViewTriState.False;
			this.colAOSafetyValue.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.colAOSafetyValue.Width = 90;
			// 
			// colAORange
			// 
			this.colAORange.HeaderText = "AO Range";
			this.colAORange.MinimumWidth = 6;
			this.colAORange.Name = "colAORange";
			this.colAORange.ReadOnly = true;
			this.colAORange.Resizable = DataGridViewTriState.False;
			this.colAORange.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.colAORange.Width = 70;
			// 
			// btnApply
			// 
			this.btnApply.Location = new Point(296, 322);
			this.btnApply.Name = "btnApply";
			this.btnApply.Size = new Size(68, 27);
			this.btnApply.TabIndex = 1;
			this.btnApply.Text = "Apply";
			this.btnApply.UseVisualStyleBackColor = true;
			this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
			// 
			// chbxSelecteAll
			// 
			this.chbxSelecteAll.AutoSize = true;
			this.chbxSelecteAll.Location = new Point(82, 19);
			this.chbxSelecteAll.Name = "chbxSelecteAll";
			this.chbxSelecteAll.Size = new Size(15, 14);
			this.chbxSelecteAll.TabIndex = 2;
			this.chbxSelecteAll.UseVisualStyleBackColor = true;
			this.chbxSelecteAll.Click += new System.EventHandler(this.chbxSelecteAll_Click);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.chbxSelecteAll);
			this.groupBox1.Controls.Add(this.gridviewSafety);
			this.groupBox1.Location = new Point(8, 2);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new Size(375, 307);
			this.groupBox1.TabIndex = 11;
			this.groupBox1.TabStop = false;
			// 
			// ckbApplyToDevFsv
			// 
			this.ckbApplyToDevFsv.AutoSize = true;
			this.ckbApplyToDevFsv.Checked = true;
			this.ckbApplyToDevFsv.CheckState = CheckState.Checked;
			this.ckbApplyToDevFsv.Location = new Point(14, 320);
			this.ckbApplyToDevFsv.Name = "ckbApplyToDevFsv";
			this.ckbApplyToDevFsv.Size = new Size(15, 14);
			this.ckbApplyToDevFsv.TabIndex = 3;
			this.ckbApplyToDevFsv.UseVisualStyleBackColor = true;
			// 
			// FormBrilatiaAoSafetySetting
			// 
			this.AutoScaleDimensions = new SizeF(6F, 14F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(386, 361);
			this.Controls.Add(this.ckbApplyToDevFsv);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.btnApply);
			this.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormBrilatiaAoSafetySetting";
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Safety Setting";
			((ISupportInitialize)(this.gridviewSafety)).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
