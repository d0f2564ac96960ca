/*
 * Reads the module name and firmware version once on Load, then reads the data logger's state and
 * its standard and event record counts through AnalogInput. The user can toggle recording and
 * download every record into the list. m_bRecording, filled by RefreshLogger, is the state that
 * the Start/Stop button inverts, so the button is enabled only after a refresh succeeds. No timer
 * runs here, so the state and counts on screen change only on Load or after a Start/Stop click.
 */
using System;
using System.Windows.Forms;

using Advantech.Adam;

namespace Advantech.AdamForm
{
	/// <summary>
	/// The page of an ADAM-4000 module the program knows only by the "40XX", "41XX" or "5XX" in
	/// its name, with the data logger of the 41xx modules: the module's name and firmware, whether
	/// it records, start and stop, the number of records and the records themselves (the logger
	/// calls of AnalogInput, as FormMemoryRecord's).
	/// </summary>
	public class FormAdam41XX_DL : Form
	{
		AdamCom adamCom;
		int m_iAddr;
		/// <summary>
		/// Last logger state the module reported. btnStartStop_Click sends its inverse.
		/// </summary>
		bool m_bRecording;

		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.TextBox txtVersion;
		private System.Windows.Forms.TextBox txtStatus;
		private System.Windows.Forms.TextBox txtRecordCount;
		private System.Windows.Forms.Button btnStartStop;
		private System.Windows.Forms.Button btnReadRecords;
		private System.Windows.Forms.ListView listViewRecord;
		private System.Windows.Forms.StatusStrip m_statusBarMain;

		public FormAdam41XX_DL(ref StatusStrip statusBarMain, ref TreeView tree, ref AdamCom adamCom, int i_iAddr)
		{
			Cursor.Current = Cursors.WaitCursor;
			InitializeComponent();

			m_statusBarMain = statusBarMain;
			this.adamCom = adamCom;
			m_iAddr = i_iAddr;
		}

		private void InitializeComponent()
		{
			this.lblTitle = new System.Windows.Forms.Label();
			this.txtVersion = new System.Windows.Forms.TextBox();
			this.txtStatus = new System.Windows.Forms.TextBox();
			this.txtRecordCount = new System.Windows.Forms.TextBox();
			this.btnStartStop = new System.Windows.Forms.Button();
			this.btnReadRecords = new System.Windows.Forms.Button();
			this.listViewRecord = new System.Windows.Forms.ListView();
			this.SuspendLayout();

			this.lblTitle.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
			this.lblTitle.Location = new System.Drawing.Point(8, 8);
			this.lblTitle.Size = new System.Drawing.Size(400, 24);
			this.lblTitle.Name = "lblTitle";
			this.Controls.Add(this.lblTitle);

			string[] szLabels = { "Firmware version", "Data logger", "Records (standard/event)" };
			TextBox[] txts = { this.txtVersion, this.txtStatus, this.txtRecordCount };
			string[] szNames = { "txtVersion", "txtStatus", "txtRecordCount" };
			UtClass.AddLabelledRows(this, szLabels, txts, szNames, 140, 140);
			this.txtVersion.ReadOnly = this.txtStatus.ReadOnly = this.txtRecordCount.ReadOnly = true;

			this.btnStartStop.Location = new System.Drawing.Point(310, 69);
			this.btnStartStop.Size = new System.Drawing.Size(90, 23);
			this.btnStartStop.Name = "btnStartStop";
			this.btnStartStop.Text = "Start";
			this.btnStartStop.Click += new System.EventHandler(this.btnStartStop_Click);
			this.Controls.Add(this.btnStartStop);

			this.btnReadRecords.Location = new System.Drawing.Point(310, 99);
			this.btnReadRecords.Size = new System.Drawing.Size(90, 23);
			this.btnReadRecords.Name = "btnReadRecords";
			this.btnReadRecords.Text = "Read records";
			this.btnReadRecords.Click += new System.EventHandler(this.btnReadRecords_Click);
			this.Controls.Add(this.btnReadRecords);

			this.listViewRecord.Location = new System.Drawing.Point(16, 136);
			this.listViewRecord.Size = new System.Drawing.Size(540, 280);
			this.listViewRecord.Name = "listViewRecord";
			this.listViewRecord.View = System.Windows.Forms.View.Details;
			this.listViewRecord.FullRowSelect = true;
			this.listViewRecord.Columns.Add("No.", 60);
			this.listViewRecord.Columns.Add("Channel", 80);
			this.listViewRecord.Columns.Add("Value", 120);
			this.listViewRecord.Columns.Add("Time (s)", 120);
			this.Controls.Add(this.listViewRecord);

			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(576, 430);
			this.Font = new System.Drawing.Font("Arial", 8.25F);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "FormAdam41XX_DL";
			this.Text = "FormAdam41XX_DL";
			this.Load += new System.EventHandler(this.FormAdam41XX_DL_Load);
			this.ResumeLayout(false);
		}

		private void FormAdam41XX_DL_Load(object sender, System.EventArgs e)
		{
			string szName, szVersion;
			// If the name cannot be read, the title keeps its initial text and the first status
			// item shows only that text plus ":".
			if (adamCom.Configuration(m_iAddr).GetModuleName(out szName))
				lblTitle.Text = "ADAM-" + szName;
			else
				m_statusBarMain.Items[2].Text += "GetModuleName() failed;";
			m_statusBarMain.Items[0].Text = lblTitle.Text + ":";
			if (adamCom.Configuration(m_iAddr).GetFirmwareVer(out szVersion))
				txtVersion.Text = szVersion;
			else
				m_statusBarMain.Items[2].Text += "GetFirmwareVer() failed;";
			RefreshLogger();
			Cursor.Current = Cursors.Default;
		}

		private bool RefreshLogger()
		{
			int iStandard, iEvent;
			// The three reads stop at the first failure. Both buttons are then disabled, so
			// Start/Stop cannot act on a state that was never confirmed.
			if (!adamCom.AnalogInput(m_iAddr).GetMemOperation(out m_bRecording) ||
				!adamCom.AnalogInput(m_iAddr).GetMemStandardRecordCount(out iStandard) ||
				!adamCom.AnalogInput(m_iAddr).GetMemEventRecordCount(out iEvent))
			{
				txtStatus.Text = "";
				btnStartStop.Enabled = btnReadRecords.Enabled = false;
				m_statusBarMain.Items[2].Text += "Data logger not answered;";
				return false;
			}
			txtStatus.Text = m_bRecording ? "Recording" : "Stopped";
			btnStartStop.Text = m_bRecording ? "Stop" : "Start";
			// Shows standard and event counts side by side, so 12 standard and 3 event records
			// display as "12 / 3".
			txtRecordCount.Text = iStandard.ToString() + " / " + iEvent.ToString();
			btnStartStop.Enabled = btnReadRecords.Enabled = true;
			return true;
		}

		private void btnStartStop_Click(object sender, System.EventArgs e)
		{
			// Sends the inverse of the last state read. The refresh runs whether or not the write
			// worked, so the button label follows what the module reports.
			if (!adamCom.AnalogInput(m_iAddr).SetMemOperation(!m_bRecording))
				MessageBox.Show("Set data logger operation failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
			RefreshLogger();
		}

		private void btnReadRecords_Click(object sender, System.EventArgs e)
		{
			int iStandard, iEvent;
			// The counts are read again at click time instead of being taken from the text box,
			// which may be out of date.
			if (!adamCom.AnalogInput(m_iAddr).GetMemStandardRecordCount(out iStandard) ||
				!adamCom.AnalogInput(m_iAddr).GetMemEventRecordCount(out iEvent))
			{
				MessageBox.Show("Get record count failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
				return;
			}
			Cursor.Current = Cursors.WaitCursor;
			// The list is cleared before any record is read, so rows from an earlier download
			// never mix with new ones. BeginUpdate holds off redrawing until all rows are added.
			listViewRecord.BeginUpdate();
			listViewRecord.Items.Clear();
			// Standard and event records are fetched as one index range, so 12 standard and 3
			// event records mean indices 0 through 14.
			for (int i = 0; i < iStandard + iEvent; i++)
			{
				int iCh;
				float fValue;
				long lTime;
				if (!adamCom.AnalogInput(m_iAddr).GetMemRecordData(i, out iCh, out fValue, out lTime))
				{
					m_statusBarMain.Items[2].Text += "GetMemRecordData(" + i.ToString() + ") failed;";
					// The first failing index ends the download, and the rows read up to that
					// point stay in the list.
					break;
				}
				ListViewItem item = new ListViewItem(i.ToString());
				item.SubItems.Add(iCh.ToString());
				item.SubItems.Add(fValue.ToString("0.000"));
				item.SubItems.Add(lTime.ToString());
				listViewRecord.Items.Add(item);
			}
			listViewRecord.EndUpdate();
			Cursor.Current = Cursors.Default;
		}
	}
}
