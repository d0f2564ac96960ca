/*
 * Takes one array of raw channel readings per call from the caller, scales each reading into the
 * plot band, and stores the raw and scaled rows in a pair of ArrayLists that share one index. It
 * then passes the value of each of the eight pens to an AdamTrend control. The Start/Stop button
 * caption and m_bStartRecord hold the recording state. While logging, rows and their timestamps
 * wait in two more lists and are appended to the chosen file in batches of ten, and any remainder
 * is written on stop. The scroll bar, the step-size box and the pen check boxes all redraw from
 * the scaled history through UpdateGraphSequence. The five time labels are recomputed with one
 * formula in several places. The timer, ranges, unit names and enable flags are the caller's own
 * objects, so they must cover every channel before Load runs RefreshConfiguration.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Advantech.Graph;
using System.Threading;
using System.IO;
using System.Text;
using System.Resources;

namespace Advantech.IOUserCtl
{
	/// <summary>
	/// Trend-log window: plots up to eight pens from the caller's channel readings, keeps a bounded
	/// in-memory history that a scroll bar can replay, and can append timestamped rows to a log
	/// file while checking free space on the target drive.
	/// </summary>
	public class FormTrendLog : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Panel panelSettingCh;
		private System.Windows.Forms.Panel panelCh0;
		private System.Windows.Forms.CheckBox checkBox0;
		private System.Windows.Forms.CheckBox checkBox1;
		private System.Windows.Forms.CheckBox checkBox2;
		private System.Windows.Forms.CheckBox checkBox3;
		private System.Windows.Forms.CheckBox checkBox5;
		private System.Windows.Forms.CheckBox checkBox6;
		private System.Windows.Forms.CheckBox checkBox7;
		private System.Windows.Forms.CheckBox checkBox4;
		private System.Windows.Forms.Panel panelCh1;
		private System.Windows.Forms.Panel panelCh2;
		private System.Windows.Forms.Panel panelCh3;
		private System.Windows.Forms.Panel panelCh4;
		private System.Windows.Forms.Panel panelCh5;
		private System.Windows.Forms.Panel panelCh6;
		private System.Windows.Forms.Panel panelCh7;
		private System.Windows.Forms.Panel panelSetting;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Button btnApplySetting;
		private System.Windows.Forms.NumericUpDown numUpDownHistorySize;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.NumericUpDown numUpDownScanTime;
		private System.Windows.Forms.Panel panelLab1;
		private System.Windows.Forms.ComboBox cbxLab1;
		private System.Windows.Forms.Label labM1;
		private System.Windows.Forms.Label labL1;
		private System.Windows.Forms.Label labH1;
		private System.Windows.Forms.TextBox txtVal1;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.NumericUpDown numUpDownStepSize;
		private System.Windows.Forms.Label labT2;
		private System.Windows.Forms.Label labT1;
		private System.Windows.Forms.Label labT3;
		private System.Windows.Forms.Label labT4;
		private System.Windows.Forms.Label labT5;
		private System.Windows.Forms.Button btnClrHistory;
		private System.Windows.Forms.TextBox txtHistory;
		private System.Windows.Forms.Button btnRescale;
		private System.Windows.Forms.HScrollBar hSBarHistory;
		private System.Windows.Forms.Button btnClrGraph;
		private System.Windows.Forms.Label labM2;
		private System.Windows.Forms.TextBox txtVal2;
		private System.Windows.Forms.ComboBox cbxLab2;
		private System.Windows.Forms.Label labH2;
		private System.Windows.Forms.Label labL2;
		private System.Windows.Forms.Button btnSaveHistory;
		private System.Windows.Forms.Button btnSaveFile;
		private System.Windows.Forms.TextBox txtFilePath;
		private System.Windows.Forms.Label labelCurrentFile;
		private System.Windows.Forms.Label labelFileLen;
		private System.Windows.Forms.Label labelResidual;
		private System.Windows.Forms.Button btnStart;
		private System.Windows.Forms.CheckBox checkBoxSaveHis;
		private Panel panelFakeTrendLog;
		private Label label4;
		/// <summary>
		/// Created in InitializeAdamTrend rather than InitializeComponent, and hosted inside
		/// panelFakeTrendLog.
		/// </summary>
		private AdamTrend adamTrend;
		private System.Windows.Forms.ComboBox cbxL0;
		private System.Windows.Forms.ComboBox cbxL1;
		private System.Windows.Forms.ComboBox cbxL2;
		private System.Windows.Forms.ComboBox cbxL3;
		private System.Windows.Forms.ComboBox cbxL7;
		private System.Windows.Forms.ComboBox cbxL6;
		private System.Windows.Forms.ComboBox cbxL5;
		private System.Windows.Forms.ComboBox cbxL4;
		System.Windows.Forms.SaveFileDialog saveFileDialog1;
		/// <summary>
		/// Bytes available on the log drive as of the last GetDriveFreeSpace call. The per-scan
		/// file-size check compares against this stored figure.
		/// </summary>
		double lngFreeSpace;
		/// <summary>
		/// Total bytes of the same drive. It is only displayed.
		/// </summary>
		double lngTotalSpace;
		/// <summary>
		/// Log-file length in bytes. It is reset to 0 when a file is chosen and refreshed from
		/// FileInfo after each logged scan.
		/// </summary>
		double m_FileLen;
		string m_ModuleName;
		/// <summary>
		/// Upper bound on rows in m_ValueList and m_ValueListScaled. ApplySetting sets it from
		/// numUpDownHistorySize.
		/// </summary>
		int m_MaxHistoryDataNum;
		/// <summary>
		/// Raw rows waiting to be appended to the log file. Entry i pairs with the timestamp string
		/// at entry i of m_ValueListSave_Time, so both lists are always added to and cleared
		/// together.
		/// </summary>
		ArrayList m_ValueListSave;
		ArrayList m_ValueListSave_Time;
		int m_MaxSaveCnt;
		/// <summary>
		/// Running row number written as the first column of each log line.
		/// </summary>
		int m_SaveIndex;
		#region member variables
		/// <summary>
		/// The five time-axis labels. Index 0 is labT1 at the right edge of the plot and index 4 is
		/// labT5 at the left.
		/// </summary>
		Label[] labTall;
		int m_iScanInterval; // ms
		/// <summary>
		/// Swatches and check boxes indexed by pen number 0 to 7, so loops can treat all eight pens
		/// alike.
		/// </summary>
		Panel[] m_panelChs;
		CheckBox[] m_checkBoxs;
		/// <summary>
		/// Number of values in each reading. Loops over readings, units and ranges stop here, while
		/// pen loops always run to 8.
		/// </summary>
		int m_iChTotal;
		System.Windows.Forms.Timer m_timer;
		/// <summary>
		/// One double[] of raw readings per scan, oldest first. Adding the caller's array stores
		/// that array object itself.
		/// </summary>
		ArrayList m_ValueList;
		/// <summary>
		/// One float[] of plot-unit values per scan, at the same index as its raw row.
		/// </summary>
		ArrayList m_ValueListScaled;
		/// <summary>
		/// Per-pen visibility passed to UpdateGraphSequence, copied from the check boxes.
		/// </summary>
		bool[] m_bShowCh;
		/// <summary>
		/// The caller's per-channel enable flags. Only RefreshConfiguration reads them.
		/// </summary>
		bool[] m_bChEnable;
		/// <summary>
		/// Set by Start_Stop and cleared by the failure paths in RefreshWaveScanGraph.
		/// </summary>
		bool m_bStartRecord;
		/// <summary>
		/// Decides whether RefreshWaveScanGraph queues rows for the log. Only confirming the dialog
		/// in SaveFile_Click sets it to true.
		/// </summary>
		bool m_bSavetoFile;
		/// <summary>
		/// Per-channel engineering range, used both for scaling and for the high, middle and low
		/// labels.
		/// </summary>
		float[] m_fHigh;
		float[] m_fLow;
		/// <summary>
		/// Unit suffix per channel. It is appended to the value boxes and to the combo items.
		/// </summary>
		string[] m_strUnitName;
		/// <summary>
		/// For each pen, the channel index it draws. The cbxL handlers write these entries.
		/// </summary>
		int[] m_iSelectedCh;
		#endregion

		/// <summary>
		/// Lets the caller see whether recording is on. The form itself has no setter.
		/// </summary>
		public bool bStart
		{
			get { return m_bStartRecord; }
		}

		#region FormTrendLog initial function
		/// <summary>
		/// The timer, enable flags, ranges and unit names are shared with the caller as array and
		/// object references, so later changes on either side are seen here. Arrays must hold at
		/// least i_iChTotal entries, and i_iChTotal must not exceed 8.
		/// </summary>
		public FormTrendLog(string i_ModuleName, ref System.Windows.Forms.Timer i_timer, ref bool[] bChEnable, int i_iChTotal, ref float[] i_fHigh, ref float[] i_fLow, ref string[] i_strUnitName, int i_ScanInterval)
		{
			// InitializeComponent must run first, because every control used below is created
			// there, including panelFakeTrendLog, which InitializeAdamTrend sizes against.
			InitializeComponent();

			InitializeAdamTrend();

			m_timer = i_timer;
			m_bChEnable = bChEnable;
			m_iChTotal = i_iChTotal;
			m_fHigh = i_fHigh;
			m_fLow = i_fLow;
			m_strUnitName = i_strUnitName;
            m_ModuleName = i_ModuleName;

			// NumericUpDown throws when given a value outside its 100 to 50000 range, so
			// i_ScanInterval must lie within it.
			numUpDownScanTime.Value = i_ScanInterval;
			m_iScanInterval = i_ScanInterval;

			int i;
			// All four lists start empty, which matches the scroll bar's designer Maximum of 0.
			m_ValueList = new ArrayList();
			m_ValueListScaled = new ArrayList();
			m_ValueListSave = new ArrayList();
			m_ValueListSave_Time = new ArrayList();

			// These arrays always have 8 slots, one per pen, whatever m_iChTotal is.
			m_panelChs = new Panel[8];
			m_checkBoxs = new CheckBox[8];
			m_bShowCh = new bool[8];
			m_iSelectedCh = new int[8];
			m_panelChs[0] = panelCh0;
			m_panelChs[1] = panelCh1;
			m_panelChs[2] = panelCh2;
			m_panelChs[3] = panelCh3;
			m_panelChs[4] = panelCh4;
			m_panelChs[5] = panelCh5;
			m_panelChs[6] = panelCh6;
			m_panelChs[7] = panelCh7;

			m_checkBoxs[0] = checkBox0;
			m_checkBoxs[1] = checkBox1;
			m_checkBoxs[2] = checkBox2;
			m_checkBoxs[3] = checkBox3;
			m_checkBoxs[4] = checkBox4;
			m_checkBoxs[5] = checkBox5;
			m_checkBoxs[6] = checkBox6;
			m_checkBoxs[7] = checkBox7;

			labTall = new Label[5];
			labTall[0] = labT1;
			labTall[1] = labT2;
			labTall[2] = labT3;
			labTall[3] = labT4;
			labTall[4] = labT5;

			// Axis labels read right to left. Label i shows the newest sample's time minus i grid
			// steps, with 100 samples per step when StepSize is 1.
			for (i=0; i<5; i++) 
			{
				// Example: 2000 samples at 500 ms with StepSize 1 gives 2000*500/1000 = 1000 s for
				// label 0, and 1000 - 500*100/1000 = 950 s for label 1. The first term is integer
				// division, so it drops fractions of a second.
				labTall[i].Text = Convert.ToString((hSBarHistory.Value*i_ScanInterval/1000) + ((decimal)(-1*i*i_ScanInterval)*(100/numUpDownStepSize.Value)/(1000)));
			}

			// Example: channel 2 with unit "V" adds "ch2:V" to both value boxes.
			for (i=0; i<m_iChTotal; i++) 
			{
				string str = "ch" + i.ToString() + ":" + i_strUnitName[i];
				this.cbxLab1.Items.Add(str);
				this.cbxLab2.Items.Add(str);
			}

			this.m_FileLen = 0;

            // Appends to the caption set in InitializeComponent.
            this.Text += " for " + m_ModuleName;

			// 30000 matches the Maximum of numUpDownHistorySize, so the default buffer is the
			// largest the user can pick.
			m_MaxHistoryDataNum = 30000;
			// Pending log rows are flushed to disk in batches of this size.
			m_MaxSaveCnt = 10;
			// Starts at 0 because SaveFile increments it before writing, so the first logged row
			// is numbered 1.
			m_SaveIndex = 0;
		}
		#endregion

		#region Load
		private void FormTrendLog_Load(object sender, System.EventArgs e)
		{
			// Pen and channel setup waits for Load, so the caller's enable flags are read when the
			// form is first shown, not when it is built.
			RefreshConfiguration();
		}
		
		private void FormTrendLog_Closed(object sender, EventArgs e)
		{
			// Releases the history lists. Rows still queued for the log are discarded here without
			// being written.
			if (m_ValueList != null)
			{
				m_ValueList= null;
			}

			if (m_ValueListScaled != null)
			{
				m_ValueListScaled = null;
			}

			if (m_ValueListSave != null)
			{
				m_ValueListSave = null;
			}

			if (m_ValueListSave_Time != null)
			{
				m_ValueListSave_Time = null;
			}

		}		

		#endregion

		#region Command Button Event
		private void btnStart_Click(object sender, System.EventArgs e)
		{
			// start
			Start_Stop();
		}

		/// <summary>
		/// btnStart is not in this set, so it stays usable while everything else that changes the
		/// buffer, the history position or the files is locked.
		/// </summary>
		private void EnableControlPanel(bool bEnable)
		{
			panelSetting.Enabled = bEnable;
			hSBarHistory.Enabled = bEnable;
			btnClrHistory.Enabled = bEnable;
			btnSaveHistory.Enabled = bEnable;
			checkBoxSaveHis.Enabled = bEnable;
			numUpDownStepSize.Enabled = bEnable;
			btnSaveFile.Enabled = bEnable;
			numUpDownHistorySize.Enabled = bEnable;
		}

		/// <summary>
		/// The button caption holds the recording state. Changing the "Start Record" text without
		/// changing this comparison breaks the toggle.
		/// </summary>
		private void Start_Stop()
		{
			if (btnStart.Text == "Start Record")
			{

                // Recording starts even if the user declines to choose a log file. Only
                // m_bSavetoFile decides whether rows are written.
                if (ClassBasicFcn.ShowConfirmDialog("Would you like to record all value to file?"))
                {
                    // The return value is ignored. m_bSavetoFile is already set inside
                    // SaveFile_Click, true on OK and false on cancel.
                    SaveFile_Click();
				}
				else
				{
					m_bSavetoFile = false;
				}
				m_bStartRecord = true;
				btnStart.Text = "Stop Record";
				EnableControlPanel(false);
			}
			else
			{
				m_bStartRecord = false;
				btnStart.Text = "Start Record";
				EnableControlPanel(true);
                // On stop, the scroll bar is placed at the newest sample so the history view
                // starts there.
                hSBarHistory.Maximum = m_ValueList.Count;
                // Maximum is raised before Value, because Value may not exceed Maximum. A changed
                // Value raises hSBarHistory_ValueChanged, which redraws the history up to the
                // newest sample.
                hSBarHistory.Value = m_ValueList.Count;

				// Rows still below the batch size are written out here, so nothing from the last
				// partial batch is lost on a normal stop.
				if (m_bSavetoFile && m_ValueListSave.Count > 0)
				{
					// The queued rows are dropped on failure as well, so a failed flush loses that
					// partial batch.
					if (SaveFile(ref m_ValueListSave, ref m_ValueListSave_Time))
					{
						m_ValueListSave.Clear();
						m_ValueListSave_Time.Clear();
						RefreshHistoryFileLen();					
					}
					else 
					{
						checkBoxSaveHis.Checked = false;
						m_ValueListSave.Clear();
						m_ValueListSave_Time.Clear();
						System.Windows.Forms.MessageBox.Show("Fail to save file!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
					}				
				}
			}
		}
		#endregion

		#region 상태정보
		/// <summary>
		/// Channels at or beyond m_iChTotal are hidden. Channels disabled by the caller are greyed
		/// out. In both cases the pen is made transparent so nothing is drawn for them.
		/// </summary>
		private void RefreshConfiguration()
		{
			// Marks which of the eight pens correspond to a channel the module has.
			bool[] bEnableCh = new bool[8];
			// SelectedIndex 0 requires at least one channel in the combo boxes, which the
			// constructor adds.
			this.cbxLab1.SelectedIndex = 0;
			this.cbxLab2.SelectedIndex = 0;

			for (int i=0; i<8; i++)
			{
				if (i < m_iChTotal) 
				{
					bEnableCh[i] = true;
					// Unchecking raises CheckStateChanged. The matching checkBox handler therefore
					// also runs here: it makes the pen transparent and calls Rescale on the
					// still-empty history.
					if (m_bChEnable[i] == false) 
					{
						m_panelChs[i].Enabled = false;
						m_checkBoxs[i].Enabled = false;
						m_checkBoxs[i].Checked = false;
					}
				}
				else 
				{
					// Pens past the channel count are hidden and unchecked the same way, which
					// also fires their handlers.
					m_panelChs[i].Visible = false;
					m_checkBoxs[i].Visible = false;
					m_checkBoxs[i].Checked = false;
					bEnableCh[i] = false;
				}
			}

			// Example: with m_iChTotal 4, pens 4 to 7 turn transparent here, and their swatches
			// below copy that.
			if ((m_checkBoxs[0].Enabled == false)||(bEnableCh[0] == false))
				adamTrend.Pen0Color = Color.Transparent;
			if ((m_checkBoxs[1].Enabled == false)||(bEnableCh[1] == false))
				adamTrend.Pen1Color = Color.Transparent;
			if ((m_checkBoxs[2].Enabled == false)||(bEnableCh[2] == false))
				adamTrend.Pen2Color = Color.Transparent;
			if ((m_checkBoxs[3].Enabled == false)||(bEnableCh[3] == false))
				adamTrend.Pen3Color = Color.Transparent;
			if ((m_checkBoxs[4].Enabled == false)||(bEnableCh[4] == false))
				adamTrend.Pen4Color = Color.Transparent;
			if ((m_checkBoxs[5].Enabled == false)||(bEnableCh[5] == false))
				adamTrend.Pen5Color = Color.Transparent;
			if ((m_checkBoxs[6].Enabled == false)||(bEnableCh[6] == false))
				adamTrend.Pen6Color = Color.Transparent;
			if ((m_checkBoxs[7].Enabled == false)||(bEnableCh[7] == false))
				adamTrend.Pen7Color = Color.Transparent;

			// The swatches copy the pen colours so that re-checking a box can restore the pen from
			// its swatch.
			panelCh0.BackColor = adamTrend.Pen0Color;
			panelCh1.BackColor = adamTrend.Pen1Color;
			panelCh2.BackColor = adamTrend.Pen2Color;
			panelCh3.BackColor = adamTrend.Pen3Color;
			panelCh4.BackColor = adamTrend.Pen4Color;
			panelCh5.BackColor = adamTrend.Pen5Color;
			panelCh6.BackColor = adamTrend.Pen6Color;
			panelCh7.BackColor = adamTrend.Pen7Color;

			for (int i=0; i<8; i++) 
			{
				// Read after the unchecking above, so hidden and disabled pens are marked not
				// shown.
				m_bShowCh[i] = m_checkBoxs[i].Checked;
			}
			// The drive name is fixed here. Choosing a file in SaveFile_Click later re-reads the
			// space for that file's own drive.
			GetDriveFreeSpace("\\HardDisk");
		}

		/// <summary>
		/// Picks the largest unit below 1024 of itself. Example: 1536 bytes shows as "1.5 KB". At
		/// 1024 TB or more, the label is left unchanged.
		/// </summary>
		private void RefreshHistoryFileLen()
		{
			double dLength; 
			if (m_FileLen < 1024)
			{
				dLength = m_FileLen;
				labelFileLen.Text = dLength.ToString("0.0") + " Bytes";
			}
			else if (m_FileLen < (1024*1024))
			{
				dLength = m_FileLen/1024;
				labelFileLen.Text = dLength.ToString("0.0") + " KB";
			}
			else if (m_FileLen < (1024*1024*1024))
			{
				dLength = m_FileLen/(1024*1024);
				labelFileLen.Text = dLength.ToString("0.0") + " MB";
			}
			else if (m_FileLen < ((long)1024*(long)1024*(long)1024*(long)1024))
			{
				dLength = m_FileLen/((long)1024*(long)1024*(long)1024);
				labelFileLen.Text = dLength.ToString("0.0") + " GB";
			}
			else if (m_FileLen < ((long)1024*(long)1024*(long)1024*(long)1024*(long)1024))
			{
				dLength = m_FileLen/((long)1024*(long)1024*(long)1024*(long)1024);
				labelFileLen.Text = dLength.ToString("0.0") + " TB";
			}
		}

		#endregion

		#region Draw graph
		/// <summary>
		/// Each pen box must receive at least eight entries, because pen i defaults to item i.
		/// </summary>
		public void SetChComboBox(string[] strChs)
		{
			// Every string goes into all eight pen boxes in the same order, so an item's index is
			// the channel index that m_iSelectedCh stores.
			for (int i=0; i<strChs.Length; i++)
			{
				this.cbxL0.Items.Add(strChs[i]);
				this.cbxL1.Items.Add(strChs[i]);
				this.cbxL2.Items.Add(strChs[i]);
				this.cbxL3.Items.Add(strChs[i]);
				this.cbxL4.Items.Add(strChs[i]);
				this.cbxL5.Items.Add(strChs[i]);
				this.cbxL6.Items.Add(strChs[i]);
				this.cbxL7.Items.Add(strChs[i]);
			}
			// Setting SelectedIndex raises SelectedIndexChanged, which writes m_iSelectedCh, so
			// pen i starts out drawing channel i.
			this.cbxL0.SelectedIndex = 0;
			this.cbxL1.SelectedIndex = 1;
			this.cbxL2.SelectedIndex = 2;
			this.cbxL3.SelectedIndex = 3;
			this.cbxL4.SelectedIndex = 4;
			this.cbxL5.SelectedIndex = 5;
			this.cbxL6.SelectedIndex = 6;
			this.cbxL7.SelectedIndex = 7;
		}
		
		/// <summary>
		/// Called once per scan with raw channel values. dValue must hold at least m_iChTotal
		/// entries. The method trims history, scales values into plot units, stores the raw and
		/// scaled rows, optionally logs them, then draws.
		/// </summary>
		public void RefreshWaveScanGraph(double[] dValue)
		{
			try
			{
				// Trims to max-1 before the Add below, so the list never holds more than
				// m_MaxHistoryDataNum rows afterwards. The raw and scaled lists are trimmed
				// together so their indexes stay aligned.
				if (m_ValueList.Count > (m_MaxHistoryDataNum-1))
				{
					// Example: with a limit of 30000 and 30000 stored rows, 30000 - 29999 = 1
					// oldest row is removed, and the Add below brings the count back to 30000.
					m_ValueList.RemoveRange(0, m_ValueList.Count - (m_MaxHistoryDataNum-1));
					m_ValueListScaled.RemoveRange(0, m_ValueListScaled.Count - (m_MaxHistoryDataNum-1));
				}

				// Logging without a chosen file cannot go on, so the controls are put back to the
				// idle state before returning.
				if (m_bSavetoFile && (txtFilePath.Text.Length == 0))
				{
					btnStart.Text = "Start Record";
					EnableControlPanel(true);
					hSBarHistory.Maximum = m_ValueList.Count;
					hSBarHistory.Value = m_ValueList.Count;
					if (txtFilePath.Text.Length == 0)
						System.Windows.Forms.MessageBox.Show("Please choose save file path!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
					else
						System.Windows.Forms.MessageBox.Show("History data buffer is full!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
					return;
				}

				int i;
				// Sized by channel count, not pen count. The pen lookup further down indexes into
				// this array.
				float[] value = new float[m_iChTotal];
				for (i=0; i<m_iChTotal; i++)
				{
					// Maps each channel's [low, high] range onto [MinimumY+5, MaximumY-5]. With
					// the defaults of -5 and 105, that is [0, 100]. Example: low 0, high 10,
					// reading 5 gives 5*100/10 + 0 = 50.
					if ((m_fHigh[i] - m_fLow[i] + (adamTrend.MinimumY + 5)) != 0)
						value[i] = ((Convert.ToSingle(dValue[i]) - m_fLow[i]) * (adamTrend.MaximumY - 5 - (adamTrend.MinimumY + 5))/(m_fHigh[i] - m_fLow[i])) + (adamTrend.MinimumY + 5);					
					else 
					{
						// With the default MinimumY of -5, the test above reduces to high minus
						// low, so this branch is taken when a channel's high equals its low.
						checkBoxSaveHis.Checked =  false;
						btnStart.Text = "Start Record";
						EnableControlPanel(true);
						hSBarHistory.Maximum = m_ValueList.Count;
						hSBarHistory.Value = m_ValueList.Count;
						m_bStartRecord = false;
						System.Windows.Forms.MessageBox.Show("Fail to get scaling value!");
						return;
					}
				}

				// Raw and scaled rows are appended as a pair. The scroll bar, the value boxes and
				// the log file all index m_ValueList, and the graph redraws from
				// m_ValueListScaled.
				m_ValueList.Add(dValue);
				m_ValueListScaled.Add(value);
				txtHistory.Text = m_ValueList.Count.ToString();

				if (m_bSavetoFile)
				{
					m_ValueListSave.Add(dValue);
					// The fields are not zero-padded. Example: 9:05:03.007 becomes "9:5:3:7" after
					// the date part.
					DateTime dtTime = DateTime.Now;
					string strTime = dtTime.Year.ToString() + "/" + dtTime.Month.ToString() + "/" + dtTime.Day.ToString()
						+ "/" + dtTime.Hour.ToString() + ":" + dtTime.Minute.ToString() + ":" + dtTime.Second.ToString() + ":" + dtTime.Millisecond.ToString();
					m_ValueListSave_Time.Add(strTime);
					// Uses == instead of >=, which relies on the list being cleared after every
					// flush, whether it succeeds or fails.
					if (m_ValueListSave.Count == m_MaxSaveCnt)
					{
						// The flush happens on the scan that brings the queue to m_MaxSaveCnt, so
						// each batch is written at once with ten rows.
						if (SaveFile(ref m_ValueListSave, ref m_ValueListSave_Time))
						{
							m_ValueListSave.Clear();
							m_ValueListSave_Time.Clear();
						}
						else
						{
							checkBoxSaveHis.Checked =  false;
							btnStart.Text = "Start Record";
							EnableControlPanel(true);
						
							hSBarHistory.Maximum = m_ValueList.Count;
							hSBarHistory.Value = m_ValueList.Count;
							m_ValueListSave.Clear();
							m_ValueListSave_Time.Clear();
							
							m_bStartRecord = false;
							m_bSavetoFile = false;
							System.Windows.Forms.MessageBox.Show("Fail to save file!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
							return;
						}
					}

					// The size check runs only when the file exists. lngFreeSpace is the value
					// read by the last GetDriveFreeSpace call, not re-read here, so the 1024-byte
					// margin is measured against that earlier reading.
					FileInfo fi = new FileInfo(txtFilePath.Text);
					if(fi.Exists == true)
					{
						if (fi.Length > lngFreeSpace - 1024)
						{
							checkBoxSaveHis.Checked =  false;
							btnStart.Text = "Start Record";
							EnableControlPanel(true);
						
							hSBarHistory.Maximum = m_ValueList.Count;
							hSBarHistory.Value = m_ValueList.Count;
							m_ValueListSave.Clear();
							m_ValueListSave_Time.Clear();

							m_bStartRecord = false;
							System.Windows.Forms.MessageBox.Show("Residual Capacity is not enough!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
							return;
						}
						else
						{
							// This is the only place m_FileLen is taken from disk while logging.
							m_FileLen = fi.Length;
							RefreshHistoryFileLen();
						}

					}					
				}

				// Each of the eight pens draws the channel picked in its cbxL box. Every
				// m_iSelectedCh entry must be below m_iChTotal, or the index into value fails and
				// the catch below stops recording.
				float[] valueForShow = new float[m_bShowCh.Length];
				for (i=0; i<m_bShowCh.Length; i++)
				{
					valueForShow[i] = value[m_iSelectedCh[i]];
				}
				
				this.adamTrend.UpdateGraph(valueForShow);

				//refresh graph
				float fSecont;
				for (i=0; i<5; i++)
				{
					// Same label formula as in the constructor, based on the number of stored
					// samples.
					fSecont = (float)((m_ValueList.Count*m_iScanInterval/1000) + ((decimal)(-1*i*m_iScanInterval)*(100/numUpDownStepSize.Value)/(1000)));
					labTall[i].Text = fSecont.ToString("0.00");
				}
				// The selected indexes of cbxLab1/cbxLab2 are channel numbers, because the items
				// were added in channel order.
				txtVal1.Text = dValue[cbxLab1.SelectedIndex].ToString("0.000") + m_strUnitName[cbxLab1.SelectedIndex];
				txtVal2.Text = dValue[cbxLab2.SelectedIndex].ToString("0.000") + m_strUnitName[cbxLab2.SelectedIndex];

			}
			catch (Exception ex)
			{
				// Start_Stop flips the current state. When recording, this stops it and flushes
				// any pending log rows.
				Start_Stop();
				System.Windows.Forms.MessageBox.Show("RefreshWaveScanGraph() failed: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
			}
		}

		private void btnApplySetting_Click(object sender, System.EventArgs e)
		{
			ApplySetting();
		}

		/// <summary>
		/// Changing the buffer size or interval discards the history, because the stored rows no
		/// longer match the new timing. m_timer is the caller's timer, so its interval changes too.
		/// </summary>
		private void ApplySetting()
		{
			// The history-size box allows 1 to 30000. A limit of 1 keeps only the newest row,
			// because the trim leaves 0 rows before each Add.
			m_MaxHistoryDataNum = (int)numUpDownHistorySize.Value;
			// The caller's timer gets the new interval immediately, whether or not it is running.
			m_timer.Interval = (int)numUpDownScanTime.Value;
			m_iScanInterval = (int)numUpDownScanTime.Value;
			ClrHistory();
		}

		private void btnRescale_Click(object sender, System.EventArgs e)
		{
			Rescale();
		}

		/// <summary>
		/// Redraws the whole scaled history. The live timer is paused during the redraw so no new
		/// sample is drawn halfway through, then it is restarted.
		/// </summary>
		private void Rescale()
		{
			if (m_timer.Enabled == true)
			{
				m_timer.Enabled = false;
				// The scaled rows are copied into a jagged array because UpdateGraphSequence takes
				// float[][].
				float[][] value = new float[m_ValueListScaled.Count][];
                int i;
                for (i = 0; i < m_ValueListScaled.Count; i++)
				{
					value[i] = (float[])m_ValueListScaled[i];
				}
	
				// Passing m_ValueList.Count as the position draws the whole history. The scroll
				// handler passes the scroll value instead.
				this.adamTrend.UpdateGraphSequence(m_ValueList.Count, value, m_bShowCh); // history
				this.adamTrend.CopyGraphSequenceToGraph();
				
                // The timer is re-enabled only in this branch, so a stopped timer stays stopped.
                m_timer.Enabled = true;
            }
            else
            {
                float[][] value = new float[m_ValueListScaled.Count][];
                int i;
                for (i = 0; i < m_ValueListScaled.Count; i++)
				{
					value[i] = (float[])m_ValueListScaled[i];
				}
	
				this.adamTrend.UpdateGraphSequence(m_ValueList.Count, value, m_bShowCh); // history
				this.adamTrend.CopyGraphSequenceToGraph();
            }
        }

		private void btnClrGraph_Click(object sender, System.EventArgs e)
		{
			if (m_timer.Enabled == true)
			{
				// Thread.Sleep blocks the UI thread for 2000 ms in both branches. With the timer
				// disabled, no sample arrives during the pause.
				m_timer.Enabled = false;
				this.adamTrend.ClearGraph();
				Thread.Sleep(2000);
				m_timer.Enabled = true;
			}
			else 
			{
				this.adamTrend.ClearGraph();
				Thread.Sleep(2000);
			}
			// ClrHistory clears the graph again and empties every list, including rows queued for
			// the log.
			ClrHistory();
		}

		private void btnClrHistory_Click(object sender, System.EventArgs e)
		{
			ClrHistory();
		}

		/// <summary>
		/// Clears when the scroll bar is past 0 or the lists hold data. The
		/// scroll bar is reset before the lists are cleared, so its Value never points past the
		/// data.
		/// </summary>
		private void ClrHistory()
		{
			// When nothing is stored and the bar is at 0, nothing happens here, not even the graph
			// clear.
			if (hSBarHistory.Value > 0 || m_ValueList.Count > 0)
			{
				hSBarHistory.Value = 0;
				hSBarHistory.Maximum = 0;
				txtHistory.Text = hSBarHistory.Value.ToString();
				m_ValueList.Clear();
				m_ValueListScaled.Clear();
				// Queued log rows are discarded as well, so they are never written.
				m_ValueListSave.Clear();
				m_ValueListSave_Time.Clear();
				adamTrend.ClearGraph();

				//refresh graph
				float fSecont;
				for (int i=0; i<5; i++)
				{
					// With Value at 0 the first term is 0. At 500 ms with StepSize 1, label i
					// reads -50*i: 0.00, -50.00, -100.00, -150.00 and -200.00.
					fSecont = (float)((hSBarHistory.Value*m_iScanInterval/1000) + ((decimal)(-1*i*m_iScanInterval)*(100/numUpDownStepSize.Value)/(1000)));
					labTall[i].Text = fSecont.ToString("0.00");
				}
			}
		}
		#endregion

		#region Scroller value changed
		/// <summary>
		/// Scroll value N shows history up to sample N. The value boxes read row N-1, and at 0 they
		/// are blank.
		/// </summary>
		private void hSBarHistory_ValueChanged(object sender, System.EventArgs e)
		{
			txtHistory.Text = hSBarHistory.Value.ToString();

			// Every stored row is copied on each scroll step, so the cost grows with the history
			// size.
			float[][] value = new float[m_ValueListScaled.Count][];
			for (int i=0; i<m_ValueListScaled.Count; i++)
			{
				value[i] = (float[])m_ValueListScaled[i];
			}

			this.adamTrend.UpdateGraphSequence(hSBarHistory.Value, value, m_bShowCh);
			if (hSBarHistory.Value > 0)
			{
				// Value counts samples from 1, so sample N is row N-1. At Value 0 the else branch
				// leaves the boxes blank.
				double[] historyValue = (double[])m_ValueList[hSBarHistory.Value-1];
				txtVal1.Text = historyValue[cbxLab1.SelectedIndex].ToString("0.000") + m_strUnitName[cbxLab1.SelectedIndex];
				txtVal2.Text = historyValue[cbxLab2.SelectedIndex].ToString("0.000") + m_strUnitName[cbxLab2.SelectedIndex];
			}
			else 
			{
				txtVal1.Text = "";
				txtVal2.Text = "";
			}
			//refresh graph
			float fSecont;
			for (int i=0; i<5; i++)
			{
				// Labels follow the scroll position. Example: Value 200 at 500 ms gives 100.00 at
				// the right edge.
				fSecont = (float)((hSBarHistory.Value*m_iScanInterval/1000) + ((decimal)(-1*i*m_iScanInterval)*(100/numUpDownStepSize.Value)/(1000)));
				labTall[i].Text = fSecont.ToString("0.00");
			}
		}
		#endregion

		#region cbxLab
		private void cbxLab1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Example: high 10 and low 0 show 10.00, 0.00 and a midpoint of 5.00.
			float fMiddle = ((m_fHigh[cbxLab1.SelectedIndex] + m_fLow[cbxLab1.SelectedIndex])/2);
			this.labH1.Text = m_fHigh[cbxLab1.SelectedIndex].ToString("0.00");
			this.labL1.Text = m_fLow[cbxLab1.SelectedIndex].ToString("0.00");
			this.labM1.Text = fMiddle.ToString("0.00");
			// At Value 0, this comparison is Count >= -1, which is always true. The inner check
			// then handles that case.
			if (this.m_ValueList.Count >= ((this.hSBarHistory.Value-1)))
			{
				if (hSBarHistory.Value > 0)
				{
					double[] historyValue = (double[])m_ValueList[hSBarHistory.Value-1];
					txtVal1.Text = historyValue[cbxLab1.SelectedIndex].ToString("0.000") + m_strUnitName[cbxLab1.SelectedIndex];
				}
				else
				{
					txtVal1.Text = "";
				}
			}	
		}

		private void cbxLab2_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Mirrors cbxLab1_SelectedIndexChanged for the right-hand labels and txtVal2.
			float fMiddle = ((m_fHigh[cbxLab2.SelectedIndex] + m_fLow[cbxLab2.SelectedIndex])/2);
			this.labH2.Text = m_fHigh[cbxLab2.SelectedIndex].ToString("0.00");
			this.labL2.Text = m_fLow[cbxLab2.SelectedIndex].ToString("0.00");
			this.labM2.Text = fMiddle.ToString("0.00");
			if (this.m_ValueList.Count >= ((this.hSBarHistory.Value-1)))
			{
				if (hSBarHistory.Value > 0)
				{
					double[] historyValue = (double[])m_ValueList[hSBarHistory.Value-1];
					txtVal2.Text = historyValue[cbxLab2.SelectedIndex].ToString("0.000") + m_strUnitName[cbxLab2.SelectedIndex];
				}
				else
				{
					txtVal2.Text = "";
				}
			}		
		}

		#endregion

		#region Check File System
		/// <summary>
		/// Stores the available and total bytes for later space checks, and shows them in MB.
		/// Example: 52428800 bytes shows as 50.0.
		/// </summary>
		private void GetDriveFreeSpace( string strDrive )
		{
			DriveInfoSystem oDriveInfo = DriveInfo.GetInfo(strDrive);

			//Display available space in bytes
			lngFreeSpace = Convert.ToDouble( oDriveInfo.Available );
			lngTotalSpace = Convert.ToDouble( oDriveInfo.Total );

			double  dlngFreeSpace = lngFreeSpace/(1024*1024);
			double	dlngTotalSpace = lngTotalSpace/(1024*1024);
	
			// The drive name is joined straight to the text. Example: "\HardDisk" produces
			// "\HardDiskResidual Capacity is ...".
			labelResidual.Text = strDrive + "Residual Capacity is   :  " + dlngFreeSpace.ToString("0.0") + " Mb(free) / " + dlngTotalSpace.ToString("0.0") + " Mb(total)";	
		}

		private void btnSaveFile_Click(object sender, System.EventArgs e)
		{
			SaveFile_Click();
		}

		/// <summary>
		/// Returns true only after the user picks a file and that file has been created empty.
		/// Picking a file also resets the row counter and the displayed length.
		/// </summary>
		private bool SaveFile_Click()
		{
			try
			{
				saveFileDialog1.InitialDirectory = "\\HardDisk" ;
				saveFileDialog1.Filter = "Log file (*.dat)|*.dat" ;
				// Example: module name "M1" suggests "WaveScanLog_M1", and the filter adds the
				// .dat extension.
				saveFileDialog1.FileName = "WaveScanLog_" + m_ModuleName;
				if (saveFileDialog1.ShowDialog() == DialogResult.OK)
				{
					m_bSavetoFile = true;
					// The drive is the first path segment. Example: "\HardDisk\a.dat" splits to
					// "", "HardDisk", "a.dat", which gives "\HardDisk".
					string[] strAry = saveFileDialog1.FileName.Split('\\');
					// A file name without a backslash leaves strAry with one element. This index
					// then throws, and the catch shows the exception and returns false.
					string strDrive = "\\" + strAry[1];
					txtFilePath.Text = saveFileDialog1.FileName;
					GetDriveFreeSpace(strDrive);
					m_SaveIndex = 0;
					m_FileLen = 0;
					RefreshHistoryFileLen();

					// FileMode.Create empties any existing file, so the later Append calls in
					// SaveFile start from zero bytes.
					FileStream fsSave = new FileStream(txtFilePath.Text, FileMode.Create);
					if (fsSave != null)
					{
						fsSave.Close();
						fsSave = null;
					}
					return true;
				}
				else
				{
					// Cancelling turns logging off and clears the shown path. RefreshWaveScanGraph
					// uses that empty path to stop logging.
					m_bSavetoFile = false;
					this.txtFilePath.Text = "";
				}
			}
			catch (System.Exception ex)
			{
				System.Windows.Forms.MessageBox.Show(ex.ToString(), "Information", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
			}
			return false;
		}

		/// <summary>
		/// Appends one tab-separated ASCII line per pending row: the running index, the timestamp,
		/// then every channel as "0.000", ending with CRLF. Returns false and shows the exception
		/// text on any failure. The caller clears the lists either way.
		/// </summary>
		private bool SaveFile(ref ArrayList arrayList, ref ArrayList arrayListTime)
		{
			string	strTime;
			string  strText = "";
			byte [] btText;
			int i = 0;
			int j = 0;

			FileStream fs = null;
			BinaryWriter bw = null;

			try
			{					
				// FileMode.Append creates the file if it does not exist and otherwise writes after
				// its last byte.
				fs = new FileStream(txtFilePath.Text, FileMode.Append); 
				bw = new BinaryWriter(fs);
				double[][] dAry = new double[arrayList.Count][];		
				for (i=0; i<arrayList.Count; i++)
				{
					dAry[i] = (double[])arrayList[i];
				}
				for (i=0; i<arrayList.Count; i++)
				{
					// m_SaveIndex carries the row number across batches, so numbering continues
					// until a new file is chosen.
					m_SaveIndex++;
					strText += ((m_SaveIndex).ToString());
					strTime = (string)arrayListTime[i];
					strText += "\t";
					strText += strTime;
					// Example: row 3 with readings 1.5 and 2 writes "3", a tab, the timestamp, a
					// tab, "1.500", a tab, "2.000", then CRLF.
					for (j=0; j<m_iChTotal; j++)
					{
						strText += "\t";
						strText += dAry[i][j].ToString("0.000");
					}
					strText += "\r\n";
				}
					
				btText = System.Text.Encoding.ASCII.GetBytes(strText);
				// BinaryWriter.Write(byte[]) writes the bytes as they are, with no length prefix,
				// so the file is plain text.
				bw.Write(btText);

				if (bw != null)
				{
					// Closing the writer also closes the stream it wraps, and closing that stream
					// a second time below does nothing.
					bw.Close();
					bw = null;
				}
				if (fs != null)
				{
					fs.Close();
					fs = null;
				}
			}
			catch (System.Exception ex)
			{
				// Both streams are closed before the message box, so the file is not left open
				// after a failed append.
				if (bw != null)
				{
					bw.Close();
					bw = null;
				}
				if (fs != null)
				{
					fs.Close();
					fs = null;
				}
				System.Windows.Forms.MessageBox.Show(ex.ToString(), "Information", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
				return false;
			}

			return true;

		}

		private void checkBoxSaveHis_CheckedChanged(object sender, System.EventArgs e)
		{
			// Cancelling the dialog unchecks the box, which raises this handler again, but the
			// Checked test then ends it.
			if ((checkBoxSaveHis.Checked == true) && (txtFilePath.Text.Length == 0))
			{
				System.Windows.Forms.MessageBox.Show("Please choose the save file path!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
				if (SaveFile_Click() == false)
				{
					checkBoxSaveHis.Checked = false;
				}
			}
		}
		#endregion

		#region setting drawing
		/// <summary>
		/// Empty handler. A new interval takes effect only through ApplySetting or the Enter key.
		/// </summary>
		private void numUpDownScanTime_ValueChanged(object sender, System.EventArgs e)
		{
		}

		private void numUpDownStepSize_ValueChanged(object sender, System.EventArgs e)
		{
			// The step size is capped at the grid line size. A larger entry is pushed back to the
			// cap, which raises this event again.
			if (numUpDownStepSize.Value <= adamTrend.GridLineSize)
			{
				// GridLineSize caps this value. The designer range of the box is 1 to 10.
				adamTrend.StepSize = (int)numUpDownStepSize.Value;
				// The graph is redrawn only while the timer is off. When the timer is running, the
				// next sample draws with the new step anyway.
				if (m_timer.Enabled == false)
				{
					this.adamTrend.Refresh();
					float[][] value = new float[m_ValueListScaled.Count][];
					for (int i=0; i<m_ValueListScaled.Count; i++)
					{
						value[i] = (float[])m_ValueListScaled[i];
					}

					// Redraws up to the scroll position, so a paused history view keeps its place.
					this.adamTrend.UpdateGraphSequence(hSBarHistory.Value, value, m_bShowCh);
					adamTrend.CopyGraphSequenceToGraph();
				}
			}
			else 
			{
				numUpDownStepSize.Value = adamTrend.GridLineSize;
			}

			//refresh graph
			float fSecont;
			for (int i=0; i<5; i++)
			{
				// Example: StepSize 2 gives 100/2 = 50 samples per grid step, so at 500 ms label 1
				// reads 25 s below label 0.
				fSecont = (float)((hSBarHistory.Value*m_iScanInterval/1000) + ((decimal)(-1*i*m_iScanInterval)*(100/numUpDownStepSize.Value)/(1000)));
				labTall[i].Text = fSecont.ToString("0.00");
			}
		}
		#endregion

		#region Check Button check changed
		/// <summary>
		/// Unchecking hides the pen with a transparent colour. Checking restores it from the
		/// swatch. Rescale then redraws the history with the new visibility.
		/// </summary>
		private void checkBox0_CheckedChanged(object sender, System.EventArgs e)
		{
			m_bShowCh[0] = m_checkBoxs[0].Checked;
			if (m_checkBoxs[0].Checked == true)
				adamTrend.Pen0Color = panelCh0.BackColor;
			else 
				adamTrend.Pen0Color = Color.Transparent;
			// This also runs when RefreshConfiguration unchecks boxes on Load, redrawing an empty
			// history.
			Rescale();
		}

		/// <summary>
		/// Same pattern as checkBox0 for pen 1. checkBox2 to checkBox7 follow it for their own
		/// pens.
		/// </summary>
		private void checkBox1_CheckedChanged(object sender, System.EventArgs e)
		{
			m_bShowCh[1] = m_checkBoxs[1].Checked;
			if (m_checkBoxs[1].Checked == true)
				adamTrend.Pen1Color = panelCh1.BackColor;
			else 
				adamTrend.Pen1Color = Color.Transparent;
			Rescale();
		}

		private void checkBox2_CheckedChanged(object sender, System.EventArgs e)
		{
			m_bShowCh[2] = m_checkBoxs[2].Checked;
			if (m_checkBoxs[2].Checked == true)
				adamTrend.Pen2Color = panelCh2.BackColor;
			else 
				adamTrend.Pen2Color = Color.Transparent;
			Rescale();
		}

		private void checkBox3_CheckedChanged(object sender, System.EventArgs e)
		{
			m_bShowCh[3] = m_checkBoxs[3].Checked;
			if (m_checkBoxs[3].Checked == true)
				adamTrend.Pen3Color = panelCh3.BackColor;
			else 
				adamTrend.Pen3Color = Color.Transparent;
			Rescale();
		}

		private void checkBox4_CheckedChanged(object sender, System.EventArgs e)
		{
			m_bShowCh[4] = m_checkBoxs[4].Checked;
			if (m_checkBoxs[4].Checked == true)
				adamTrend.Pen4Color = panelCh4.BackColor;
			else 
				adamTrend.Pen4Color = Color.Transparent;
			Rescale();
		}

		private void checkBox5_CheckedChanged(object sender, System.EventArgs e)
		{
			m_bShowCh[5] = m_checkBoxs[5].Checked;
			if (m_checkBoxs[5].Checked == true)
				adamTrend.Pen5Color = panelCh5.BackColor;
			else 
				adamTrend.Pen5Color = Color.Transparent;
			Rescale();
		}

		private void checkBox6_CheckedChanged(object sender, System.EventArgs e)
		{
			m_bShowCh[6] = m_checkBoxs[6].Checked;
			if (m_checkBoxs[6].Checked == true)
				adamTrend.Pen6Color = panelCh6.BackColor;
			else 
				adamTrend.Pen6Color = Color.Transparent;
			Rescale();
		}

		private void checkBox7_CheckedChanged(object sender, System.EventArgs e)
		{
			m_bShowCh[7] = m_checkBoxs[7].Checked;
			if (m_checkBoxs[7].Checked == true)
				adamTrend.Pen7Color = panelCh7.BackColor;
			else 
				adamTrend.Pen7Color = Color.Transparent;
			Rescale();
		}
		#endregion

		/// <summary>
		/// Enter applies both settings at once, which also clears the history.
		/// </summary>
		private void numUpDownHistorySize_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Only Return acts. The settings are applied and the history is cleared even when the
			// value has not changed.
			switch(e.KeyCode)
			{
				case Keys.Return:
					ApplySetting();
					System.Windows.Forms.MessageBox.Show("Apply setting successfully.");
					break;
			}//switch
		}

		/// <summary>
		/// Behaves like the buffer-size handler, applying the interval together with the buffer
		/// size.
		/// </summary>
		private void numUpDownScanTime_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			switch(e.KeyCode)
			{
				case Keys.Return:
					ApplySetting();
					System.Windows.Forms.MessageBox.Show("Apply setting successfully.");
					break;
			}//switch
		}

		private void cbxLab2_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Any key release resets the selection to channel 0.
			cbxLab2.SelectedIndex = 0;
		}

		/// <summary>
		/// Releasing any key, including an arrow key used to move the selection, returns it to
		/// channel 0.
		/// </summary>
		private void cbxLab1_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			cbxLab1.SelectedIndex = 0;
		}

		/// <summary>
		/// Writes the whole in-memory history to a new file. Rows are numbered from 1 and end with
		/// "\n" only, unlike the CRLF rows in the live log.
		/// </summary>
		private void btnSaveHistory_Click(object sender, System.EventArgs e)
		{
			string	strText = "";
			byte [] btText;
			int i = 0;
			int j = 0;

			FileStream fs = null;
			BinaryWriter bw = null;

			try
			{
				// Starts in "C:", unlike the live log's "\HardDisk". Cancelling the dialog writes
				// nothing.
				saveFileDialog1.InitialDirectory = "C:" ;
				saveFileDialog1.Filter = "Log file (*.dat)|*.dat" ;
				saveFileDialog1.FileName = "HistoryLog_" + m_ModuleName;
				if (saveFileDialog1.ShowDialog() == DialogResult.OK)
				{
					// FileMode.Create truncates an existing file, so the history replaces its
					// contents.
					fs = new FileStream(saveFileDialog1.FileName, FileMode.Create);
					bw = new BinaryWriter(fs);

					double[][] dAry = new double[m_ValueList.Count][];		
					for (i=0; i<m_ValueList.Count; i++)
					{
						dAry[i] = (double[])m_ValueList[i];
					}
					for (i=0; i<m_ValueList.Count; i++)
					{
						// Rows carry no timestamp, and numbering restarts at 1 whatever
						// m_SaveIndex holds.
						strText += (i+1).ToString();
						for (j=0; j<m_iChTotal; j++)
						{
							strText += "\t";
							strText += dAry[i][j].ToString("0.000");
						}
						strText += "\n";
					}
					
					// The whole history is built as one string before any byte is written, so
					// memory use grows with the number of stored rows.
					btText = System.Text.Encoding.ASCII.GetBytes(strText);
					bw.Write(btText);

					if (bw != null)
					{
						bw.Close();
						bw = null;
					}
					if (fs != null)
					{
						fs.Close();
						fs = null;
					}
				}
			}
			catch (System.Exception ex)
			{
				if (bw != null)
				{
					bw.Close();
					bw = null;
				}
				if (fs != null)
				{
					fs.Close();
					fs = null;
				}
				System.Windows.Forms.MessageBox.Show(ex.ToString(), "Information", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
			}
		}

		/// <summary>
		/// Pen 0 draws the channel at this index. The same holds for cbxL1 to cbxL7.
		/// </summary>
		private void cbxL0_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// SelectedIndex is -1 while nothing is selected, and that value is stored as it is.
			ComboBox comboBox = (ComboBox)sender;
			m_iSelectedCh[0] = comboBox.SelectedIndex;
		}

		/// <summary>
		/// Same as cbxL0 for pen 1. cbxL2 to cbxL7 set their own pen's entry.
		/// </summary>
		private void cbxL1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			ComboBox comboBox = (ComboBox)sender;
			m_iSelectedCh[1] = comboBox.SelectedIndex;
		}

		private void cbxL2_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			ComboBox comboBox = (ComboBox)sender;
			m_iSelectedCh[2] = comboBox.SelectedIndex;
		}

		private void cbxL3_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			ComboBox comboBox = (ComboBox)sender;
			m_iSelectedCh[3] = comboBox.SelectedIndex;
		}

		private void cbxL4_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			ComboBox comboBox = (ComboBox)sender;
			m_iSelectedCh[4] = comboBox.SelectedIndex;
		}

		private void cbxL5_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			ComboBox comboBox = (ComboBox)sender;
			m_iSelectedCh[5] = comboBox.SelectedIndex;
		}

		private void cbxL6_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			ComboBox comboBox = (ComboBox)sender;
			m_iSelectedCh[6] = comboBox.SelectedIndex;
		}

		private void cbxL7_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			ComboBox comboBox = (ComboBox)sender;
			m_iSelectedCh[7] = comboBox.SelectedIndex;
		}
		
		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The base Form disposal also disposes child controls, including adamTrend inside
			// panelFakeTrendLog.
			base.Dispose(disposing);
		}

        private void InitializeAdamTrend()
        {
            // Must be called after InitializeComponent, because it reads panelFakeTrendLog's size
            // and adds the control to it.
            this.adamTrend = new Advantech.Graph.AdamTrend();
            this.adamTrend.DrawType = Advantech.Graph.DrawType.StrokePath;
            this.adamTrend.GridBackColor = Color.Black;
            this.adamTrend.GridColor = Color.DarkGreen;
            this.adamTrend.Location = new System.Drawing.Point(0, 0);
            // MaximumY and MinimumY also set the scaling band in RefreshWaveScanGraph. Changing
            // them rescales every stored point on the next redraw.
            this.adamTrend.MaximumY = 105F;
            this.adamTrend.MinimumY = -5F;
            // These colours are copied to the swatch panels in RefreshConfiguration, and
            // re-checking a pen restores its colour from there.
            this.adamTrend.Pen0Color = Color.Red;
            this.adamTrend.Pen1Color = Color.Orange;
            this.adamTrend.Pen2Color = Color.Yellow;
            this.adamTrend.Pen3Color = Color.Lime;
            this.adamTrend.Pen4Color = Color.Blue;
            this.adamTrend.Pen5Color = Color.Plum;
            this.adamTrend.Pen6Color = Color.Silver;
            this.adamTrend.Pen7Color = Color.White;
            this.adamTrend.Registration = "YOUR_REGISTRATION_KEY";
            // The trend control takes the size of the placeholder panel and is placed inside it.
            this.adamTrend.Size = this.panelFakeTrendLog.Size;
            this.adamTrend.Text = "adamTrend";
            this.panelFakeTrendLog.Controls.Add(this.adamTrend);
        }

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FormTrendLog));
            this.panelSettingCh = new System.Windows.Forms.Panel();
            this.cbxL7 = new System.Windows.Forms.ComboBox();
            this.cbxL6 = new System.Windows.Forms.ComboBox();
            this.cbxL5 = new System.Windows.Forms.ComboBox();
            this.cbxL4 = new System.Windows.Forms.ComboBox();
            this.cbxL3 = new System.Windows.Forms.ComboBox();
            this.cbxL2 = new System.Windows.Forms.ComboBox();
            this.cbxL1 = new System.Windows.Forms.ComboBox();
            this.cbxL0 = new System.Windows.Forms.ComboBox();
            this.panelCh0 = new System.Windows.Forms.Panel();
            this.checkBox0 = new System.Windows.Forms.CheckBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.checkBox3 = new System.Windows.Forms.CheckBox();
            this.checkBox5 = new System.Windows.Forms.CheckBox();
            this.checkBox6 = new System.Windows.Forms.CheckBox();
            this.checkBox7 = new System.Windows.Forms.CheckBox();
            this.checkBox4 = new System.Windows.Forms.CheckBox();
            this.panelCh1 = new System.Windows.Forms.Panel();
            this.panelCh2 = new System.Windows.Forms.Panel();
            this.panelCh3 = new System.Windows.Forms.Panel();
            this.panelCh4 = new System.Windows.Forms.Panel();
            this.panelCh5 = new System.Windows.Forms.Panel();
            this.panelCh6 = new System.Windows.Forms.Panel();
            this.panelCh7 = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.panelSetting = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.btnApplySetting = new System.Windows.Forms.Button();
            this.numUpDownHistorySize = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.numUpDownScanTime = new System.Windows.Forms.NumericUpDown();
            this.panelLab1 = new System.Windows.Forms.Panel();
            this.panelFakeTrendLog = new System.Windows.Forms.Panel();
            this.cbxLab1 = new System.Windows.Forms.ComboBox();
            this.labM1 = new System.Windows.Forms.Label();
            this.labL1 = new System.Windows.Forms.Label();
            this.labH1 = new System.Windows.Forms.Label();
            this.txtVal1 = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.numUpDownStepSize = new System.Windows.Forms.NumericUpDown();
            this.labT2 = new System.Windows.Forms.Label();
            this.labT1 = new System.Windows.Forms.Label();
            this.labT3 = new System.Windows.Forms.Label();
            this.labT4 = new System.Windows.Forms.Label();
            this.labT5 = new System.Windows.Forms.Label();
            this.btnClrHistory = new System.Windows.Forms.Button();
            this.txtHistory = new System.Windows.Forms.TextBox();
            this.btnRescale = new System.Windows.Forms.Button();
            this.hSBarHistory = new System.Windows.Forms.HScrollBar();
            this.btnClrGraph = new System.Windows.Forms.Button();
            this.labM2 = new System.Windows.Forms.Label();
            this.txtVal2 = new System.Windows.Forms.TextBox();
            this.cbxLab2 = new System.Windows.Forms.ComboBox();
            this.labH2 = new System.Windows.Forms.Label();
            this.labL2 = new System.Windows.Forms.Label();
            this.btnSaveHistory = new System.Windows.Forms.Button();
            this.btnSaveFile = new System.Windows.Forms.Button();
            this.txtFilePath = new System.Windows.Forms.TextBox();
            this.labelCurrentFile = new System.Windows.Forms.Label();
            this.labelFileLen = new System.Windows.Forms.Label();
            this.labelResidual = new System.Windows.Forms.Label();
            this.btnStart = new System.Windows.Forms.Button();
            this.checkBoxSaveHis = new System.Windows.Forms.CheckBox();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            // 
            // panelSettingCh
            // 
            this.panelSettingCh.BackColor = System.Drawing.SystemColors.ControlDark;
            this.panelSettingCh.Controls.Add(this.cbxL7);
            this.panelSettingCh.Controls.Add(this.cbxL6);
            this.panelSettingCh.Controls.Add(this.cbxL5);
            this.panelSettingCh.Controls.Add(this.cbxL4);
            this.panelSettingCh.Controls.Add(this.cbxL3);
            this.panelSettingCh.Controls.Add(this.cbxL2);
            this.panelSettingCh.Controls.Add(this.cbxL1);
            this.panelSettingCh.Controls.Add(this.cbxL0);
            this.panelSettingCh.Controls.Add(this.panelCh0);
            this.panelSettingCh.Controls.Add(this.checkBox0);
            this.panelSettingCh.Controls.Add(this.checkBox1);
            this.panelSettingCh.Controls.Add(this.checkBox2);
            this.panelSettingCh.Controls.Add(this.checkBox3);
            this.panelSettingCh.Controls.Add(this.checkBox5);
            this.panelSettingCh.Controls.Add(this.checkBox6);
            this.panelSettingCh.Controls.Add(this.checkBox7);
            this.panelSettingCh.Controls.Add(this.checkBox4);
            this.panelSettingCh.Controls.Add(this.panelCh1);
            this.panelSettingCh.Controls.Add(this.panelCh2);
            this.panelSettingCh.Controls.Add(this.panelCh3);
            this.panelSettingCh.Controls.Add(this.panelCh4);
            this.panelSettingCh.Controls.Add(this.panelCh5);
            this.panelSettingCh.Controls.Add(this.panelCh6);
            this.panelSettingCh.Controls.Add(this.panelCh7);
            this.panelSettingCh.Controls.Add(this.label4);
            this.panelSettingCh.Location = new System.Drawing.Point(556, 0);
            this.panelSettingCh.Size = new System.Drawing.Size(104, 232);
            // 
            // cbxL7
            // 
            this.cbxL7.Location = new System.Drawing.Point(28, 194);
            this.cbxL7.Size = new System.Drawing.Size(38, 20);
            this.cbxL7.SelectedIndexChanged += new System.EventHandler(this.cbxL7_SelectedIndexChanged);
            // 
            // cbxL6
            // 
            this.cbxL6.Location = new System.Drawing.Point(28, 170);
            this.cbxL6.Size = new System.Drawing.Size(38, 20);
            this.cbxL6.SelectedIndexChanged += new System.EventHandler(this.cbxL6_SelectedIndexChanged);
            // 
            // cbxL5
            // 
            this.cbxL5.Location = new System.Drawing.Point(28, 146);
            this.cbxL5.Size = new System.Drawing.Size(38, 20);
            this.cbxL5.SelectedIndexChanged += new System.EventHandler(this.cbxL5_SelectedIndexChanged);
            // 
            // cbxL4
            // 
            this.cbxL4.Location = new System.Drawing.Point(28, 122);
            this.cbxL4.Size = new System.Drawing.Size(38, 20);
            this.cbxL4.SelectedIndexChanged += new System.EventHandler(this.cbxL4_SelectedIndexChanged);
            // 
            // cbxL3
            // 
            this.cbxL3.Location = new System.Drawing.Point(28, 98);
            this.cbxL3.Size = new System.Drawing.Size(38, 20);
            this.cbxL3.SelectedIndexChanged += new System.EventHandler(this.cbxL3_SelectedIndexChanged);
            // 
            // cbxL2
            // 
            this.cbxL2.Location = new System.Drawing.Point(28, 74);
            this.cbxL2.Size = new System.Drawing.Size(38, 20);
            this.cbxL2.SelectedIndexChanged += new System.EventHandler(this.cbxL2_SelectedIndexChanged);
            // 
            // cbxL1
            // 
            this.cbxL1.Location = new System.Drawing.Point(28, 50);
            this.cbxL1.Size = new System.Drawing.Size(38, 20);
            this.cbxL1.SelectedIndexChanged += new System.EventHandler(this.cbxL1_SelectedIndexChanged);
            // 
            // cbxL0
            // 
            this.cbxL0.Location = new System.Drawing.Point(28, 26);
            this.cbxL0.Size = new System.Drawing.Size(38, 20);
            this.cbxL0.SelectedIndexChanged += new System.EventHandler(this.cbxL0_SelectedIndexChanged);
            // 
            // panelCh0
            // 
            this.panelCh0.BackColor = System.Drawing.Color.Red;
            this.panelCh0.Location = new System.Drawing.Point(68, 28);
            this.panelCh0.Size = new System.Drawing.Size(32, 16);
            // 
            // checkBox0
            // 
            this.checkBox0.Checked = true;
            this.checkBox0.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox0.Location = new System.Drawing.Point(8, 24);
            this.checkBox0.Size = new System.Drawing.Size(24, 24);
            this.checkBox0.CheckStateChanged += new System.EventHandler(this.checkBox0_CheckedChanged);
            // 
            // checkBox1
            // 
            this.checkBox1.Checked = true;
            this.checkBox1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox1.Location = new System.Drawing.Point(8, 48);
            this.checkBox1.Size = new System.Drawing.Size(24, 24);
            this.checkBox1.CheckStateChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // checkBox2
            // 
            this.checkBox2.Checked = true;
            this.checkBox2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox2.Location = new System.Drawing.Point(8, 72);
            this.checkBox2.Size = new System.Drawing.Size(24, 24);
            this.checkBox2.CheckStateChanged += new System.EventHandler(this.checkBox2_CheckedChanged);
            // 
            // checkBox3
            // 
            this.checkBox3.Checked = true;
            this.checkBox3.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox3.Location = new System.Drawing.Point(8, 96);
            this.checkBox3.Size = new System.Drawing.Size(24, 24);
            this.checkBox3.CheckStateChanged += new System.EventHandler(this.checkBox3_CheckedChanged);
            // 
            // checkBox5
            // 
            this.checkBox5.Checked = true;
            this.checkBox5.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox5.Location = new System.Drawing.Point(8, 144);
            this.checkBox5.Size = new System.Drawing.Size(24, 24);
            this.checkBox5.CheckStateChanged += new System.EventHandler(this.checkBox5_CheckedChanged);
            // 
            // checkBox6
            // 
            this.checkBox6.Checked = true;
            this.checkBox6.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox6.Location = new System.Drawing.Point(8, 168);
            this.checkBox6.Size = new System.Drawing.Size(24, 24);
            this.checkBox6.CheckStateChanged += new System.EventHandler(this.checkBox6_CheckedChanged);
            // 
            // checkBox7
            // 
            this.checkBox7.Checked = true;
            this.checkBox7.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox7.Location = new System.Drawing.Point(8, 192);
            this.checkBox7.Size = new System.Drawing.Size(24, 24);
            this.checkBox7.CheckStateChanged += new System.EventHandler(this.checkBox7_CheckedChanged);
            // 
            // checkBox4
            // 
            this.checkBox4.Checked = true;
            this.checkBox4.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox4.Location = new System.Drawing.Point(8, 120);
            this.checkBox4.Size = new System.Drawing.Size(24, 24);
            this.checkBox4.CheckStateChanged += new System.EventHandler(this.checkBox4_CheckedChanged);
            // 
            // panelCh1
            // 
            this.panelCh1.BackColor = System.Drawing.Color.FromArgb(((byte)(255)), ((byte)(128)), ((byte)(0)));
            this.panelCh1.Location = new System.Drawing.Point(68, 52);
            this.panelCh1.Size = new System.Drawing.Size(32, 16);
            // 
            // panelCh2
            // 
            this.panelCh2.BackColor = System.Drawing.Color.Yellow;
            this.panelCh2.Location = new System.Drawing.Point(68, 76);
            this.panelCh2.Size = new System.Drawing.Size(32, 16);
            // 
            // panelCh3
            // 
            this.panelCh3.BackColor = System.Drawing.Color.Lime;
            this.panelCh3.Location = new System.Drawing.Point(68, 100);
            this.panelCh3.Size = new System.Drawing.Size(32, 16);
            // 
            // panelCh4
            // 
            this.panelCh4.BackColor = System.Drawing.Color.Blue;
            this.panelCh4.Location = new System.Drawing.Point(68, 124);
            this.panelCh4.Size = new System.Drawing.Size(32, 16);
            // 
            // panelCh5
            // 
            this.panelCh5.BackColor = System.Drawing.Color.Plum;
            this.panelCh5.Location = new System.Drawing.Point(68, 148);
            this.panelCh5.Size = new System.Drawing.Size(32, 16);
            // 
            // panelCh6
            // 
            this.panelCh6.BackColor = System.Drawing.Color.Silver;
            this.panelCh6.Location = new System.Drawing.Point(68, 172);
            this.panelCh6.Size = new System.Drawing.Size(32, 16);
            // 
            // panelCh7
            // 
            this.panelCh7.BackColor = System.Drawing.Color.White;
            this.panelCh7.Location = new System.Drawing.Point(68, 196);
            this.panelCh7.Size = new System.Drawing.Size(32, 16);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(8, 8);
            this.label4.Size = new System.Drawing.Size(80, 16);
            this.label4.Text = "Drawing setting";
            // 
            // panelSetting
            // 
            this.panelSetting.BackColor = System.Drawing.SystemColors.ControlDark;
            this.panelSetting.Controls.Add(this.label5);
            this.panelSetting.Controls.Add(this.btnApplySetting);
            this.panelSetting.Controls.Add(this.numUpDownHistorySize);
            this.panelSetting.Controls.Add(this.label1);
            this.panelSetting.Controls.Add(this.label2);
            this.panelSetting.Controls.Add(this.numUpDownScanTime);
            this.panelSetting.Location = new System.Drawing.Point(560, 248);
            this.panelSetting.Size = new System.Drawing.Size(104, 160);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(72, 80);
            this.label5.Size = new System.Drawing.Size(32, 16);
            this.label5.Text = "ms";
            // 
            // btnApplySetting
            // 
            this.btnApplySetting.Location = new System.Drawing.Point(8, 120);
            this.btnApplySetting.Size = new System.Drawing.Size(80, 32);
            this.btnApplySetting.Text = "Apply";
            this.btnApplySetting.Click += new System.EventHandler(this.btnApplySetting_Click);
            // 
            // numUpDownHistorySize
            // 
            this.numUpDownHistorySize.Increment = new decimal(new int[] {
																		 1000,
																		 0,
																		 0,
																		 0});
            this.numUpDownHistorySize.Location = new System.Drawing.Point(8, 24);
            this.numUpDownHistorySize.Maximum = new decimal(new int[] {
																		  30000,
																		  0,
																		  0,
																		  0});
            this.numUpDownHistorySize.Minimum = new decimal(new int[] {
																		  1,
																		  0,
																		  0,
																		  0});
            this.numUpDownHistorySize.Size = new System.Drawing.Size(80, 22);
            this.numUpDownHistorySize.Value = new decimal(new int[] {
																		30000,
																		0,
																		0,
																		0});
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(8, 8);
            this.label1.Size = new System.Drawing.Size(72, 16);
            this.label1.Text = "BufferSize";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(8, 56);
            this.label2.Size = new System.Drawing.Size(96, 16);
            this.label2.Text = "PollingInterval";
            // 
            // numUpDownScanTime
            // 
            this.numUpDownScanTime.Increment = new decimal(new int[] {
																		 50,
																		 0,
																		 0,
																		 0});
            this.numUpDownScanTime.Location = new System.Drawing.Point(8, 72);
            this.numUpDownScanTime.Maximum = new decimal(new int[] {
																	   50000,
																	   0,
																	   0,
																	   0});
            this.numUpDownScanTime.Minimum = new decimal(new int[] {
																	   100,
																	   0,
																	   0,
																	   0});
            this.numUpDownScanTime.Size = new System.Drawing.Size(64, 22);
            this.numUpDownScanTime.Value = new decimal(new int[] {
																	 500,
																	 0,
																	 0,
																	 0});
            // 
            // panelLab1
            // 
            this.panelLab1.BackColor = System.Drawing.SystemColors.ControlDark;
            this.panelLab1.Controls.Add(this.panelFakeTrendLog);
            this.panelLab1.Controls.Add(this.cbxLab1);
            this.panelLab1.Controls.Add(this.labM1);
            this.panelLab1.Controls.Add(this.labL1);
            this.panelLab1.Controls.Add(this.labH1);
            this.panelLab1.Controls.Add(this.txtVal1);
            this.panelLab1.Controls.Add(this.label3);
            this.panelLab1.Controls.Add(this.numUpDownStepSize);
            this.panelLab1.Controls.Add(this.labT2);
            this.panelLab1.Controls.Add(this.labT1);
            this.panelLab1.Controls.Add(this.labT3);
            this.panelLab1.Controls.Add(this.labT4);
            this.panelLab1.Controls.Add(this.labT5);
            this.panelLab1.Controls.Add(this.btnClrHistory);
            this.panelLab1.Controls.Add(this.txtHistory);
            this.panelLab1.Controls.Add(this.btnRescale);
            this.panelLab1.Controls.Add(this.hSBarHistory);
            this.panelLab1.Controls.Add(this.btnClrGraph);
            this.panelLab1.Controls.Add(this.labM2);
            this.panelLab1.Controls.Add(this.txtVal2);
            this.panelLab1.Controls.Add(this.cbxLab2);
            this.panelLab1.Controls.Add(this.labH2);
            this.panelLab1.Controls.Add(this.labL2);
            this.panelLab1.Controls.Add(this.btnSaveHistory);
            this.panelLab1.Size = new System.Drawing.Size(560, 328);
            // 
            // panelFakeTrendLog
            // 
            this.panelFakeTrendLog.Location = new System.Drawing.Point(56, 0);
            this.panelFakeTrendLog.Size = new System.Drawing.Size(440, 232);
            // 
            // cbxLab1
            // 
            this.cbxLab1.Location = new System.Drawing.Point(0, 232);
            this.cbxLab1.Size = new System.Drawing.Size(64, 20);
            this.cbxLab1.SelectedIndexChanged += new System.EventHandler(this.cbxLab1_SelectedIndexChanged);
            // 
            // labM1
            // 
            this.labM1.ForeColor = System.Drawing.Color.Yellow;
            this.labM1.Location = new System.Drawing.Point(0, 112);
            this.labM1.Size = new System.Drawing.Size(56, 24);
            this.labM1.Text = "labM1";
            this.labM1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labL1
            // 
            this.labL1.ForeColor = System.Drawing.Color.Yellow;
            this.labL1.Location = new System.Drawing.Point(0, 216);
            this.labL1.Size = new System.Drawing.Size(56, 24);
            this.labL1.Text = "labL1";
            this.labL1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labH1
            // 
            this.labH1.ForeColor = System.Drawing.Color.Yellow;
            this.labH1.Location = new System.Drawing.Point(0, 8);
            this.labH1.Size = new System.Drawing.Size(56, 24);
            this.labH1.Text = "labH1";
            this.labH1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtVal1
            // 
            this.txtVal1.Location = new System.Drawing.Point(0, 264);
            this.txtVal1.ReadOnly = true;
            this.txtVal1.Size = new System.Drawing.Size(64, 22);
            this.txtVal1.Text = "";
            // 
            // label3
            // 
            this.label3.ForeColor = System.Drawing.Color.Yellow;
            this.label3.Location = new System.Drawing.Point(432, 296);
            this.label3.Size = new System.Drawing.Size(56, 24);
            this.label3.Text = "StepSize:";
            // 
            // numUpDownStepSize
            // 
            this.numUpDownStepSize.Location = new System.Drawing.Point(488, 296);
            this.numUpDownStepSize.Maximum = new decimal(new int[] {
																	   10,
																	   0,
																	   0,
																	   0});
            this.numUpDownStepSize.Minimum = new decimal(new int[] {
																	   1,
																	   0,
																	   0,
																	   0});
            this.numUpDownStepSize.Size = new System.Drawing.Size(64, 22);
            this.numUpDownStepSize.Value = new decimal(new int[] {
																	 1,
																	 0,
																	 0,
																	 0});
            this.numUpDownStepSize.ValueChanged += new System.EventHandler(this.numUpDownStepSize_ValueChanged);
            // 
            // labT2
            // 
            this.labT2.ForeColor = System.Drawing.Color.Lime;
            this.labT2.Location = new System.Drawing.Point(344, 232);
            this.labT2.Size = new System.Drawing.Size(56, 24);
            this.labT2.Text = "labT2";
            this.labT2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labT1
            // 
            this.labT1.ForeColor = System.Drawing.Color.Lime;
            this.labT1.Location = new System.Drawing.Point(440, 232);
            this.labT1.Size = new System.Drawing.Size(56, 24);
            this.labT1.Text = "labT1";
            this.labT1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labT3
            // 
            this.labT3.ForeColor = System.Drawing.Color.Lime;
            this.labT3.Location = new System.Drawing.Point(248, 232);
            this.labT3.Size = new System.Drawing.Size(56, 24);
            this.labT3.Text = "labT3";
            this.labT3.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labT4
            // 
            this.labT4.ForeColor = System.Drawing.Color.Lime;
            this.labT4.Location = new System.Drawing.Point(152, 232);
            this.labT4.Size = new System.Drawing.Size(56, 24);
            this.labT4.Text = "labT4";
            this.labT4.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labT5
            // 
            this.labT5.ForeColor = System.Drawing.Color.Lime;
            this.labT5.Location = new System.Drawing.Point(56, 232);
            this.labT5.Size = new System.Drawing.Size(56, 24);
            this.labT5.Text = "labT5";
            this.labT5.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // btnClrHistory
            // 
            this.btnClrHistory.Location = new System.Drawing.Point(96, 296);
            this.btnClrHistory.Size = new System.Drawing.Size(80, 24);
            this.btnClrHistory.Text = "Clear History";
            this.btnClrHistory.Click += new System.EventHandler(this.btnClrHistory_Click);
            // 
            // txtHistory
            // 
            this.txtHistory.Location = new System.Drawing.Point(408, 264);
            this.txtHistory.ReadOnly = true;
            this.txtHistory.Size = new System.Drawing.Size(88, 22);
            this.txtHistory.Text = "0";
            // 
            // btnRescale
            // 
            this.btnRescale.Location = new System.Drawing.Point(8, 296);
            this.btnRescale.Size = new System.Drawing.Size(80, 24);
            this.btnRescale.Text = "Show History";
            this.btnRescale.Visible = false;
            this.btnRescale.Click += new System.EventHandler(this.btnRescale_Click);
            // 
            // hSBarHistory
            // 
            this.hSBarHistory.LargeChange = 1;
            this.hSBarHistory.Location = new System.Drawing.Point(64, 264);
            this.hSBarHistory.Maximum = 0;
            this.hSBarHistory.Size = new System.Drawing.Size(344, 24);
            // 
            // btnClrGraph
            // 
            this.btnClrGraph.Location = new System.Drawing.Point(8, 296);
            this.btnClrGraph.Size = new System.Drawing.Size(80, 24);
            this.btnClrGraph.Text = "Clear Graph";
            this.btnClrGraph.Click += new System.EventHandler(this.btnClrGraph_Click);
            // 
            // labM2
            // 
            this.labM2.ForeColor = System.Drawing.Color.Yellow;
            this.labM2.Location = new System.Drawing.Point(496, 112);
            this.labM2.Size = new System.Drawing.Size(56, 24);
            this.labM2.Text = "labM2";
            // 
            // txtVal2
            // 
            this.txtVal2.Location = new System.Drawing.Point(496, 264);
            this.txtVal2.ReadOnly = true;
            this.txtVal2.Size = new System.Drawing.Size(64, 22);
            this.txtVal2.Text = "";
            // 
            // cbxLab2
            // 
            this.cbxLab2.Location = new System.Drawing.Point(496, 232);
            this.cbxLab2.Size = new System.Drawing.Size(64, 20);
            this.cbxLab2.SelectedIndexChanged += new System.EventHandler(this.cbxLab2_SelectedIndexChanged);
            // 
            // labH2
            // 
            this.labH2.ForeColor = System.Drawing.Color.Yellow;
            this.labH2.Location = new System.Drawing.Point(496, 8);
            this.labH2.Size = new System.Drawing.Size(56, 24);
            this.labH2.Text = "labH2";
            // 
            // labL2
            // 
            this.labL2.ForeColor = System.Drawing.Color.Yellow;
            this.labL2.Location = new System.Drawing.Point(496, 216);
            this.labL2.Size = new System.Drawing.Size(56, 24);
            this.labL2.Text = "labL2";
            // 
            // btnSaveHistory
            // 
            this.btnSaveHistory.Location = new System.Drawing.Point(184, 296);
            this.btnSaveHistory.Size = new System.Drawing.Size(80, 24);
            this.btnSaveHistory.Text = "Save History";
            this.btnSaveHistory.Click += new System.EventHandler(this.btnSaveHistory_Click);
            // 
            // btnSaveFile
            // 
            this.btnSaveFile.Location = new System.Drawing.Point(4, 376);
            this.btnSaveFile.Size = new System.Drawing.Size(80, 24);
            this.btnSaveFile.Text = "Save to file";
            this.btnSaveFile.Visible = false;
            this.btnSaveFile.Click += new System.EventHandler(this.btnSaveFile_Click);
            // 
            // txtFilePath
            // 
            this.txtFilePath.Location = new System.Drawing.Point(100, 376);
            this.txtFilePath.ReadOnly = true;
            this.txtFilePath.Size = new System.Drawing.Size(352, 22);
            this.txtFilePath.Text = "";
            // 
            // labelCurrentFile
            // 
            this.labelCurrentFile.Location = new System.Drawing.Point(100, 360);
            this.labelCurrentFile.Size = new System.Drawing.Size(112, 16);
            this.labelCurrentFile.Text = "Current file length is:";
            // 
            // labelFileLen
            // 
            this.labelFileLen.Location = new System.Drawing.Point(220, 360);
            this.labelFileLen.Size = new System.Drawing.Size(224, 16);
            this.labelFileLen.Text = "0 Bytes";
            // 
            // labelResidual
            // 
            this.labelResidual.Location = new System.Drawing.Point(100, 336);
            this.labelResidual.Size = new System.Drawing.Size(444, 16);
            this.labelResidual.Text = "Residual capacity is   :";
            // 
            // btnStart
            // 
            this.btnStart.Location = new System.Drawing.Point(4, 376);
            this.btnStart.Size = new System.Drawing.Size(80, 24);
            this.btnStart.Text = "Start Record";
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // checkBoxSaveHis
            // 
            this.checkBoxSaveHis.Location = new System.Drawing.Point(4, 344);
            this.checkBoxSaveHis.Size = new System.Drawing.Size(108, 24);
            this.checkBoxSaveHis.Text = "Save data";
            this.checkBoxSaveHis.Visible = false;
            this.checkBoxSaveHis.CheckStateChanged += new System.EventHandler(this.checkBoxSaveHis_CheckedChanged);
            // 
            // FormTrendLog
            // 
            this.BackColor = System.Drawing.SystemColors.ControlDark;
            this.ClientSize = new System.Drawing.Size(658, 408);
            this.Controls.Add(this.btnSaveFile);
            this.Controls.Add(this.txtFilePath);
            this.Controls.Add(this.labelCurrentFile);
            this.Controls.Add(this.labelFileLen);
            this.Controls.Add(this.labelResidual);
            this.Controls.Add(this.btnStart);
            this.Controls.Add(this.checkBoxSaveHis);
            this.Controls.Add(this.panelLab1);
            this.Controls.Add(this.panelSetting);
            this.Controls.Add(this.panelSettingCh);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Text = "Apax.NET TrendLog";
            this.Load += new System.EventHandler(this.FormTrendLog_Load);
            this.Closed += new System.EventHandler(this.FormTrendLog_Closed);

        }
		#endregion
	}
}
