/*
 * Plots live readings of a multi-channel module on an eight-pen trend and keeps a bounded history
 * of every sample. The owner builds the form with its timer and its per-channel range, unit and
 * enable arrays, fills the pen combo boxes through SetChComboBox, and then passes one raw value
 * array per tick to RefreshWaveScanGraph. That method scales each channel into the plot band and
 * appends the raw and scaled arrays to two parallel lists. It then feeds the trend one value per
 * pen through the pen-to-channel map, tracks per-channel max and min, and, while a log file is
 * chosen, buffers rows and appends them to a CSV file in batches. Start_Stop flips the record
 * state and locks the settings while recording, and the scrollbar, pen check boxes and step size
 * replay the stored scaled history onto the trend. Load has to run before the first update so that
 * both channel selectors have a selection to index with.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

namespace Advantech.IOUserCtl
{
	/// <summary>
	/// FormWaveScan 的摘要描述。
	/// </summary>
	public partial class FormWaveScan : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Timer m_timer;
		/// <summary>
		/// The trend control. Each update hands it eight pen values, and the history views hand it
		/// the whole scaled list.
		/// </summary>
		private Advantech.Graph.AdamTrend adamTrend;
		private System.Windows.Forms.Panel panelSetting;
		private System.Windows.Forms.Button btnApplySetting;
		/// <summary>
		/// Designer range is 1 to 360000 samples in steps of 1000. It only takes effect through
		/// ApplySetting.
		/// </summary>
		private System.Windows.Forms.NumericUpDown numUpDownHistorySize;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		/// <summary>
		/// Polling interval in milliseconds, 50 to 50000 in steps of 50.
		/// </summary>
		private System.Windows.Forms.NumericUpDown numUpDownScanTime;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Panel panelSettingCh;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Panel panelLab1;
		private System.Windows.Forms.GroupBox gbxMaxMin2;
		private System.Windows.Forms.Label labMax2;
		private System.Windows.Forms.Label labMin2;
		private System.Windows.Forms.GroupBox gbxMaxMin1;
		private System.Windows.Forms.Label labMin1;
		private System.Windows.Forms.Label labMax1;
		/// <summary>
		/// Step size 1 to 10. It also sets the spacing of the time labels, 100 samples divided by
		/// this value.
		/// </summary>
		private System.Windows.Forms.NumericUpDown numUpDownStepSize;
		private System.Windows.Forms.Label labM1;
		private System.Windows.Forms.Label labL1;
		private System.Windows.Forms.Label labH1;
		private System.Windows.Forms.ComboBox cbxLab1;
		private System.Windows.Forms.TextBox txtVal1;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label labT2;
		private System.Windows.Forms.Label labT1;
		private System.Windows.Forms.Label labT3;
		private System.Windows.Forms.Label labT4;
		private System.Windows.Forms.Label labT5;
		private System.Windows.Forms.Button btnClrHistory;
		/// <summary>
		/// Shows the stored sample count during updates and the scroll position while browsing.
		/// </summary>
		private System.Windows.Forms.TextBox txtHistory;
		private System.Windows.Forms.Button btnRescale;
		/// <summary>
		/// Position into the history. 0 means no sample, and n means sample n-1 is the newest one
		/// drawn.
		/// </summary>
		private System.Windows.Forms.HScrollBar hSBarHistory;
		private System.Windows.Forms.Button btnClrGraph;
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
		/// <summary>
		/// Free bytes on the drive of the chosen log file, read by GetDriveFreeSpace and compared
		/// with the file length after each write.
		/// </summary>
		private double lngFreeSpace = 0.0f;
		/// <summary>
		/// Total bytes of the same drive, used only in the capacity label.
		/// </summary>
		private double lngTotalSpace = 0.0f;
		/// <summary>
		/// Last known log file length in bytes, which RefreshHistoryFileLen formats for display.
		/// </summary>
		private double m_FileLen;
		private string m_ModuleName;
		/// <summary>
		/// Cap on the number of samples held in m_ValueList and m_ValueListScaled.
		/// </summary>
		private int m_MaxHistoryDataNum;
		/// <summary>
		/// Raw samples waiting to be appended to the log file. Entry k pairs with entry k of
		/// m_ValueListSave_Time.
		/// </summary>
		private ArrayList m_ValueListSave;
		/// <summary>
		/// Timestamp strings for the buffered rows, kept the same length as m_ValueListSave.
		/// </summary>
		private ArrayList m_ValueListSave_Time;
		/// <summary>
		/// Number of buffered rows that triggers one append to the log file.
		/// </summary>
		private int m_MaxSaveCnt;
		/// <summary>
		/// Running row number in the current log file. SaveFile increments it before writing each
		/// row.
		/// </summary>
		private int m_SaveIndex;
		/// <summary>
		/// Polling interval in milliseconds, used to turn sample counts into seconds for the time
		/// labels.
		/// </summary>
		private int m_iScanInterval;
		/// <summary>
		/// Number of channels in each value array and in each of the range and unit arrays.
		/// </summary>
		private int m_iChTotal;
		/// <summary>
		/// The caller's per-channel enable flags. Only their count of true entries is used, to size
		/// the legend.
		/// </summary>
		private bool[] m_bChEnable;
		/// <summary>
		/// Raw double[] samples, oldest first, one array per update.
		/// </summary>
		private ArrayList m_ValueList;
		/// <summary>
		/// Scaled float[] samples in plot units. Index k is the same sample as index k of
		/// m_ValueList.
		/// </summary>
		private ArrayList m_ValueListScaled;
		/// <summary>
		/// Per-pen show flags, eight entries, passed to the trend on every history replay.
		/// </summary>
		private bool[] m_bShowCh;
		/// <summary>
		/// Upper limit of each channel's range, the raw value that plots at the top of the band.
		/// </summary>
		private float[] m_fHigh;
		/// <summary>
		/// Lower limit of each channel's range, the raw value that plots at the bottom of the band.
		/// </summary>
		private float[] m_fLow;
		/// <summary>
		/// Unit text per channel, appended to the live value boxes and the selector labels.
		/// </summary>
		private string[] m_strUnitName;
		/// <summary>
		/// Record state, read by the owner through bStart.
		/// </summary>
		private bool m_bStartRecord;
		private bool m_bSavetoFile;
		/// <summary>
		/// Pen-to-channel map: entry p is the channel whose scaled value pen p draws.
		/// </summary>
		private int[] m_iSelectedCh;
		/// <summary>
		/// Time labels, with index 0 the rightmost label (labT1) for the newest sample. Each next
		/// index steps further back.
		/// </summary>
		private Label[] labTall;
		/// <summary>
		/// Colour swatches, one per pen, in pen order.
		/// </summary>
		private System.Windows.Forms.Panel[] m_panelChs;
		/// <summary>
		/// Pen show check boxes, in pen order.
		/// </summary>
		private System.Windows.Forms.CheckBox[] m_checkBoxs;
		/// <summary>
		/// Highest raw value seen per channel since the first sample.
		/// </summary>
		private double[] m_dMax;
		/// <summary>
		/// Lowest raw value seen per channel since the first sample.
		/// </summary>
		private double[] m_dMin;
		/// <summary>
		/// True once a sample has seeded m_dMax and m_dMin. Until then the max and min labels keep
		/// their placeholder text.
		/// </summary>
		private bool m_bIsUpdateFirstTime;
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label labM2;
		private System.Windows.Forms.TextBox txtVal2;
		private System.Windows.Forms.ComboBox cbxLab2;
		private System.Windows.Forms.Label labH2;
		private System.Windows.Forms.Label labL2;
		private System.Windows.Forms.Button btnSaveHistory;
		/// <summary>
		/// Path of the log file. An empty text means no file has been chosen.
		/// </summary>
		private System.Windows.Forms.TextBox txtFilePath;
		private System.Windows.Forms.Label labelCurrentFile;
		private System.Windows.Forms.CheckBox checkBoxSaveHis;
		private System.Windows.Forms.Button btnSaveFile;
		private System.Windows.Forms.Label labelResidual;
		private System.Windows.Forms.Label labelFileLen;
		private System.Windows.Forms.Button btnStart;
		private System.Windows.Forms.ColorDialog colorDialog1;
		private System.Windows.Forms.SaveFileDialog saveFileDialog1;
		private System.Windows.Forms.ComboBox cbxL6;
		private System.Windows.Forms.ComboBox cbxL5;
		private System.Windows.Forms.ComboBox cbxL4;
		private System.Windows.Forms.ComboBox cbxL3;
		private System.Windows.Forms.ComboBox cbxL2;
		private System.Windows.Forms.ComboBox cbxL1;
		private System.Windows.Forms.ComboBox cbxL0;
		private System.Windows.Forms.ComboBox cbxL7;
		/// <summary>
		/// Lets the owner see whether recording is on. It is read-only, because the state changes
		/// only inside this form.
		/// </summary>
		public bool bStart{get{return m_bStartRecord;}}

		/// <summary>
		/// The arrays and timer are stored as references, not copied. Later changes the caller
		/// makes to the limits, units or enable flags are seen by this form. All channel arrays
		/// need at least i_iChTotal entries.
		/// </summary>
		public FormWaveScan(string i_ModuleName,ref System.Windows.Forms.Timer i_timer,
			ref bool[] bChEnable,int i_iChTotal,
			ref float[] i_fHigh,ref float[] i_fLow,ref string[] i_strUnitName,int i_ScanInterval)
		{
			//
			// Windows Form 設計工具支援的必要項目
			//
			InitializeComponent();

			m_timer=i_timer;
			m_bChEnable=bChEnable;
			m_iChTotal=i_iChTotal;
			m_fHigh=i_fHigh;
			m_fLow=i_fLow;
			m_strUnitName=i_strUnitName;
			m_ModuleName=i_ModuleName;
			
			// Assigning Value requires i_ScanInterval to lie within the designer range of 50 to
			// 50000, otherwise NumericUpDown throws here.
			numUpDownScanTime.Value=i_ScanInterval;
			m_iScanInterval=i_ScanInterval;
			
			int i;
			m_ValueList=new ArrayList();
			m_ValueListScaled=new ArrayList();
			m_ValueListSave=new ArrayList();
			m_ValueListSave_Time=new ArrayList();
			// The legend, check box, show-flag and pen-map arrays are fixed at 8 to match the
			// trend's eight pens, whatever m_iChTotal is.
			m_panelChs=new System.Windows.Forms.Panel[8];
			m_checkBoxs=new System.Windows.Forms.CheckBox[8];
			m_bShowCh=new bool[8];
			m_iSelectedCh=new int[8];

			// Max and min are kept per input channel, not per pen, so they are indexed by the
			// channel combo box selection.
			m_dMax=new double[i_iChTotal];
			m_dMin=new double[i_iChTotal];

			// Placeholder text, replaced when the first sample arrives.
			labMax1.Text="Max";
			labMin1.Text="Min";
			labMax2.Text="Max";
			labMin2.Text="Min";

			m_bIsUpdateFirstTime=false;
			m_bStartRecord=false;
			m_bSavetoFile=false;
			m_panelChs[0]=this.panelCh0;
			m_panelChs[1]=this.panelCh1;
			m_panelChs[2]=this.panelCh2;
			m_panelChs[3]=this.panelCh3;
			m_panelChs[4]=this.panelCh4;
			m_panelChs[5]=this.panelCh5;
			m_panelChs[6]=this.panelCh6;
			m_panelChs[7]=this.panelCh7;
			m_checkBoxs[0]=this.checkBox0;
			m_checkBoxs[1]=this.checkBox1;
			m_checkBoxs[2]=this.checkBox2;
			m_checkBoxs[3]=this.checkBox3;
			m_checkBoxs[4]=this.checkBox4;
			m_checkBoxs[5]=this.checkBox5;
			m_checkBoxs[6]=this.checkBox6;
			m_checkBoxs[7]=this.checkBox7;
			
			labTall=new Label[5];
			labTall[0]=labT1;
			labTall[1]=labT2;
			labTall[2]=labT3;
			labTall[3]=labT4;
			labTall[4]=labT5;

			// The initial time labels use the scrollbar value, which is 0 here, so they show only
			// the negative offsets, 100 samples apart at step size 1.
			for(i=0;i<5;i++)
			{
				// refresh time
				labTall[i].Text=Convert.ToString(hSBarHistory.Value*i_ScanInterval/1000 + (-i*i_ScanInterval)*(100/this.numUpDownStepSize.Value)/1000);
			}

			// Needs i_strUnitName to hold at least m_iChTotal entries.
			for(i=0;i<m_iChTotal;i++)
			{
				// Labels read "ch<index>:<unit>". The list position equals the channel index used
				// by cbxLab1 and cbxLab2.
				string strLab=""+"ch"+i.ToString()+":"+i_strUnitName[i];
				cbxLab1.Items.Add(strLab);
				cbxLab2.Items.Add(strLab);
				// Each pen draws its own channel until its cbxL box names another.
				if(i<m_iSelectedCh.Length)
					m_iSelectedCh[i]=i;
			}

			// The displayed file length starts at zero until a log file is written.
			m_FileLen=0;
			this.Text=this.Text+" for "+m_ModuleName;
			// Matches the designer default of numUpDownHistorySize until Apply is used.
			m_MaxHistoryDataNum=36000;
			// Ten rows are buffered per append. See the batch write in RefreshWaveScanGraph.
			m_MaxSaveCnt=10;
			// Row numbering starts from zero here and again for each file picked in
			// SaveFile_Click.
			m_SaveIndex=0;

		}
		

		/// <summary>
		/// 清除任何使用中的資源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// In the code shown components is never assigned, so only the base disposal does work
			// here.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// 此為 Windows Form 設計工具所需的方法 - 請勿使用程式碼編輯器修改
		/// 這個方法中的任何內容。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormWaveScan));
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
			this.btnApplySetting = new System.Windows.Forms.Button();
			this.numUpDownHistorySize = new System.Windows.Forms.NumericUpDown();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.numUpDownScanTime = new System.Windows.Forms.NumericUpDown();
			this.numUpDownStepSize = new System.Windows.Forms.NumericUpDown();
			this.btnStart = new System.Windows.Forms.Button();
			this.txtHistory = new System.Windows.Forms.TextBox();
			this.btnRescale = new System.Windows.Forms.Button();
			this.hSBarHistory = new System.Windows.Forms.HScrollBar();
			this.btnClrGraph = new System.Windows.Forms.Button();
			this.btnClrHistory = new System.Windows.Forms.Button();
			this.checkBoxSaveHis = new System.Windows.Forms.CheckBox();
			this.btnSaveFile = new System.Windows.Forms.Button();
			this.labH1 = new System.Windows.Forms.Label();
			this.labH2 = new System.Windows.Forms.Label();
			this.labL1 = new System.Windows.Forms.Label();
			this.labL2 = new System.Windows.Forms.Label();
			this.labM2 = new System.Windows.Forms.Label();
			this.labM1 = new System.Windows.Forms.Label();
			this.txtVal2 = new System.Windows.Forms.TextBox();
			this.cbxLab2 = new System.Windows.Forms.ComboBox();
			this.panelLab1 = new System.Windows.Forms.Panel();
			this.gbxMaxMin2 = new System.Windows.Forms.GroupBox();
			this.labMax2 = new System.Windows.Forms.Label();
			this.labMin2 = new System.Windows.Forms.Label();
			this.gbxMaxMin1 = new System.Windows.Forms.GroupBox();
			this.labMin1 = new System.Windows.Forms.Label();
			this.labMax1 = new System.Windows.Forms.Label();
			this.cbxLab1 = new System.Windows.Forms.ComboBox();
			this.txtVal1 = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.labT2 = new System.Windows.Forms.Label();
			this.labT1 = new System.Windows.Forms.Label();
			this.labT3 = new System.Windows.Forms.Label();
			this.labT4 = new System.Windows.Forms.Label();
			this.labT5 = new System.Windows.Forms.Label();
			this.adamTrend = new Advantech.Graph.AdamTrend();
			this.btnSaveHistory = new System.Windows.Forms.Button();
			this.colorDialog1 = new System.Windows.Forms.ColorDialog();
			this.labelCurrentFile = new System.Windows.Forms.Label();
			this.labelResidual = new System.Windows.Forms.Label();
			this.labelFileLen = new System.Windows.Forms.Label();
			this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
			this.txtFilePath = new System.Windows.Forms.TextBox();
			this.panelSetting = new System.Windows.Forms.Panel();
			this.label5 = new System.Windows.Forms.Label();
			this.panelSettingCh.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numUpDownHistorySize)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numUpDownScanTime)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numUpDownStepSize)).BeginInit();
			this.panelLab1.SuspendLayout();
			this.gbxMaxMin2.SuspendLayout();
			this.gbxMaxMin1.SuspendLayout();
			this.panelSetting.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelSettingCh
			// 
			this.panelSettingCh.BackColor = System.Drawing.SystemColors.ControlDarkDark;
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
			this.panelSettingCh.Location = new System.Drawing.Point(576, 0);
			this.panelSettingCh.Name = "panelSettingCh";
			this.panelSettingCh.Size = new System.Drawing.Size(120, 232);
			this.panelSettingCh.TabIndex = 1;
			// 
			// cbxL7
			// 
			this.cbxL7.FormattingEnabled = true;
			this.cbxL7.Location = new System.Drawing.Point(22, 195);
			this.cbxL7.Name = "cbxL7";
			this.cbxL7.Size = new System.Drawing.Size(50, 22);
			this.cbxL7.TabIndex = 27;
			this.cbxL7.Tag = "7";
			this.cbxL7.SelectedIndexChanged += new System.EventHandler(this.cbxDrawingLine_SelectedIndexChanged);
			// 
			// cbxL6
			// 
			this.cbxL6.FormattingEnabled = true;
			this.cbxL6.Location = new System.Drawing.Point(22, 171);
			this.cbxL6.Name = "cbxL6";
			this.cbxL6.Size = new System.Drawing.Size(50, 22);
			this.cbxL6.TabIndex = 26;
			this.cbxL6.Tag = "6";
			this.cbxL6.SelectedIndexChanged += new System.EventHandler(this.cbxDrawingLine_SelectedIndexChanged);
			// 
			// cbxL5
			// 
			this.cbxL5.FormattingEnabled = true;
			this.cbxL5.Location = new System.Drawing.Point(22, 147);
			this.cbxL5.Name = "cbxL5";
			this.cbxL5.Size = new System.Drawing.Size(50, 22);
			this.cbxL5.TabIndex = 25;
			this.cbxL5.Tag = "5";
			this.cbxL5.SelectedIndexChanged += new System.EventHandler(this.cbxDrawingLine_SelectedIndexChanged);
			// 
			// cbxL4
			// 
			this.cbxL4.FormattingEnabled = true;
			this.cbxL4.Location = new System.Drawing.Point(22, 123);
			this.cbxL4.Name = "cbxL4";
			this.cbxL4.Size = new System.Drawing.Size(50, 22);
			this.cbxL4.TabIndex = 24;
			this.cbxL4.Tag = "4";
			this.cbxL4.SelectedIndexChanged += new System.EventHandler(this.cbxDrawingLine_SelectedIndexChanged);
			// 
			// cbxL3
			// 
			this.cbxL3.FormattingEnabled = true;
			this.cbxL3.Location = new System.Drawing.Point(22, 99);
			this.cbxL3.Name = "cbxL3";
			this.cbxL3.Size = new System.Drawing.Size(50, 22);
			this.cbxL3.TabIndex = 23;
			this.cbxL3.Tag = "3";
			this.cbxL3.SelectedIndexChanged += new System.EventHandler(this.cbxDrawingLine_SelectedIndexChanged);
			// 
			// cbxL2
			// 
			this.cbxL2.FormattingEnabled = true;
			this.cbxL2.Location = new System.Drawing.Point(22, 75);
			this.cbxL2.Name = "cbxL2";
			this.cbxL2.Size = new System.Drawing.Size(50, 22);
			this.cbxL2.TabIndex = 22;
			this.cbxL2.Tag = "2";
			this.cbxL2.SelectedIndexChanged += new System.EventHandler(this.cbxDrawingLine_SelectedIndexChanged);
			// 
			// cbxL1
			// 
			this.cbxL1.FormattingEnabled = true;
			this.cbxL1.Location = new System.Drawing.Point(22, 51);
			this.cbxL1.Name = "cbxL1";
			this.cbxL1.Size = new System.Drawing.Size(50, 22);
			this.cbxL1.TabIndex = 21;
			this.cbxL1.Tag = "1";
			this.cbxL1.SelectedIndexChanged += new System.EventHandler(this.cbxDrawingLine_SelectedIndexChanged);
			// 
			// cbxL0
			// 
			this.cbxL0.FormattingEnabled = true;
			this.cbxL0.Location = new System.Drawing.Point(22, 27);
			this.cbxL0.Name = "cbxL0";
			this.cbxL0.Size = new System.Drawing.Size(50, 22);
			this.cbxL0.TabIndex = 20;
			this.cbxL0.Tag = "0";
			this.cbxL0.SelectedIndexChanged += new System.EventHandler(this.cbxDrawingLine_SelectedIndexChanged);
			// 
			// panelCh0
			// 
			this.panelCh0.BackColor = System.Drawing.Color.Red;
			this.panelCh0.Location = new System.Drawing.Point(77, 29);
			this.panelCh0.Name = "panelCh0";
			this.panelCh0.Size = new System.Drawing.Size(32, 16);
			this.panelCh0.TabIndex = 19;
			this.panelCh0.Click += new System.EventHandler(this.panelCh0_Click);
			// 
			// checkBox0
			// 
			this.checkBox0.AutoSize = true;
			this.checkBox0.Checked = true;
			this.checkBox0.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBox0.Location = new System.Drawing.Point(5, 30);
			this.checkBox0.Name = "checkBox0";
			this.checkBox0.Size = new System.Drawing.Size(15, 14);
			this.checkBox0.TabIndex = 16;
			this.checkBox0.CheckedChanged += new System.EventHandler(this.checkBox0_CheckedChanged);
			// 
			// checkBox1
			// 
			this.checkBox1.AutoSize = true;
			this.checkBox1.Checked = true;
			this.checkBox1.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBox1.Location = new System.Drawing.Point(5, 54);
			this.checkBox1.Name = "checkBox1";
			this.checkBox1.Size = new System.Drawing.Size(15, 14);
			this.checkBox1.TabIndex = 15;
			this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
			// 
			// checkBox2
			// 
			this.checkBox2.AutoSize = true;
			this.checkBox2.Checked = true;
			this.checkBox2.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBox2.Location = new System.Drawing.Point(5, 78);
			this.checkBox2.Name = "checkBox2";
			this.checkBox2.Size = new System.Drawing.Size(15, 14);
			this.checkBox2.TabIndex = 18;
			this.checkBox2.CheckedChanged += new System.EventHandler(this.checkBox2_CheckedChanged);
			// 
			// checkBox3
			// 
			this.checkBox3.AutoSize = true;
			this.checkBox3.Checked = true;
			this.checkBox3.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBox3.Location = new System.Drawing.Point(5, 102);
			this.checkBox3.Name = "checkBox3";
			this.checkBox3.Size = new System.Drawing.Size(15, 14);
			this.checkBox3.TabIndex = 17;
			this.checkBox3.CheckedChanged += new System.EventHandler(this.checkBox3_CheckedChanged);
			// 
			// checkBox5
			// 
			this.checkBox5.AutoSize = true;
			this.checkBox5.Checked = true;
			this.checkBox5.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBox5.Location = new System.Drawing.Point(5, 150);
			this.checkBox5.Name = "checkBox5";
			this.checkBox5.Size = new System.Drawing.Size(15, 14);
			this.checkBox5.TabIndex = 12;
			this.checkBox5.CheckedChanged += new System.EventHandler(this.checkBox5_CheckedChanged);
			// 
			// checkBox6
			// 
			this.checkBox6.AutoSize = true;
			this.checkBox6.Checked = true;
			this.checkBox6.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBox6.Location = new System.Drawing.Point(5, 174);
			this.checkBox6.Name = "checkBox6";
			this.checkBox6.Size = new System.Drawing.Size(15, 14);
			this.checkBox6.TabIndex = 11;
			this.checkBox6.CheckedChanged += new System.EventHandler(this.checkBox6_CheckedChanged);
			// 
			// checkBox7
			// 
			this.checkBox7.AutoSize = true;
			this.checkBox7.Checked = true;
			this.checkBox7.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBox7.Location = new System.Drawing.Point(5, 198);
			this.checkBox7.Name = "checkBox7";
			this.checkBox7.Size = new System.Drawing.Size(15, 14);
			this.checkBox7.TabIndex = 14;
			this.checkBox7.CheckedChanged += new System.EventHandler(this.checkBox7_CheckedChanged);
			// 
			// checkBox4
			// 
			this.checkBox4.AutoSize = true;
			this.checkBox4.Checked = true;
			this.checkBox4.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBox4.Location = new System.Drawing.Point(5, 126);
			this.checkBox4.Name = "checkBox4";
			this.checkBox4.Size = new System.Drawing.Size(15, 14);
			this.checkBox4.TabIndex = 13;
			this.checkBox4.CheckedChanged += new System.EventHandler(this.checkBox4_CheckedChanged);
			// 
			// panelCh1
			// 
			this.panelCh1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(128)), ((System.Byte)(0)));
			this.panelCh1.Location = new System.Drawing.Point(77, 53);
			this.panelCh1.Name = "panelCh1";
			this.panelCh1.Size = new System.Drawing.Size(32, 16);
			this.panelCh1.TabIndex = 19;
			this.panelCh1.Click += new System.EventHandler(this.panelCh1_Click);
			// 
			// panelCh2
			// 
			this.panelCh2.BackColor = System.Drawing.Color.Yellow;
			this.panelCh2.Location = new System.Drawing.Point(77, 77);
			this.panelCh2.Name = "panelCh2";
			this.panelCh2.Size = new System.Drawing.Size(32, 16);
			this.panelCh2.TabIndex = 19;
			this.panelCh2.Click += new System.EventHandler(this.panelCh2_Click);
			// 
			// panelCh3
			// 
			this.panelCh3.BackColor = System.Drawing.Color.Lime;
			this.panelCh3.Location = new System.Drawing.Point(77, 101);
			this.panelCh3.Name = "panelCh3";
			this.panelCh3.Size = new System.Drawing.Size(32, 16);
			this.panelCh3.TabIndex = 19;
			this.panelCh3.Click += new System.EventHandler(this.panelCh3_Click);
			// 
			// panelCh4
			// 
			this.panelCh4.BackColor = System.Drawing.Color.Blue;
			this.panelCh4.Location = new System.Drawing.Point(77, 125);
			this.panelCh4.Name = "panelCh4";
			this.panelCh4.Size = new System.Drawing.Size(32, 16);
			this.panelCh4.TabIndex = 19;
			this.panelCh4.Click += new System.EventHandler(this.panelCh4_Click);
			// 
			// panelCh5
			// 
			this.panelCh5.BackColor = System.Drawing.Color.Plum;
			this.panelCh5.Location = new System.Drawing.Point(77, 149);
			this.panelCh5.Name = "panelCh5";
			this.panelCh5.Size = new System.Drawing.Size(32, 16);
			this.panelCh5.TabIndex = 19;
			this.panelCh5.Click += new System.EventHandler(this.panelCh5_Click);
			// 
			// panelCh6
			// 
			this.panelCh6.BackColor = System.Drawing.Color.Silver;
			this.panelCh6.Location = new System.Drawing.Point(77, 173);
			this.panelCh6.Name = "panelCh6";
			this.panelCh6.Size = new System.Drawing.Size(32, 16);
			this.panelCh6.TabIndex = 19;
			this.panelCh6.Click += new System.EventHandler(this.panelCh6_Click);
			// 
			// panelCh7
			// 
			this.panelCh7.BackColor = System.Drawing.Color.White;
			this.panelCh7.Location = new System.Drawing.Point(77, 197);
			this.panelCh7.Name = "panelCh7";
			this.panelCh7.Size = new System.Drawing.Size(32, 16);
			this.panelCh7.TabIndex = 19;
			this.panelCh7.Click += new System.EventHandler(this.panelCh7_Click);
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.label4.Location = new System.Drawing.Point(6, 8);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(84, 14);
			this.label4.TabIndex = 19;
			this.label4.Text = "Drawing Setting";
			// 
			// btnApplySetting
			// 
			this.btnApplySetting.BackColor = System.Drawing.SystemColors.Control;
			this.btnApplySetting.Location = new System.Drawing.Point(8, 120);
			this.btnApplySetting.Name = "btnApplySetting";
			this.btnApplySetting.Size = new System.Drawing.Size(75, 23);
			this.btnApplySetting.TabIndex = 16;
			this.btnApplySetting.Text = "Apply";
			this.btnApplySetting.UseVisualStyleBackColor = false;
			this.btnApplySetting.Click += new System.EventHandler(this.btnApplySetting_Click);
			// 
			// numUpDownHistorySize
			// 
			this.numUpDownHistorySize.Increment = new System.Decimal(new int[] {
																				   1000,
																				   0,
																				   0,
																				   0});
			this.numUpDownHistorySize.Location = new System.Drawing.Point(8, 24);
			this.numUpDownHistorySize.Maximum = new System.Decimal(new int[] {
																				 360000,
																				 0,
																				 0,
																				 0});
			this.numUpDownHistorySize.Minimum = new System.Decimal(new int[] {
																				 1,
																				 0,
																				 0,
																				 0});
			this.numUpDownHistorySize.Name = "numUpDownHistorySize";
			this.numUpDownHistorySize.Size = new System.Drawing.Size(80, 20);
			this.numUpDownHistorySize.TabIndex = 21;
			this.numUpDownHistorySize.Value = new System.Decimal(new int[] {
																			   36000,
																			   0,
																			   0,
																			   0});
			this.numUpDownHistorySize.KeyDown += new System.Windows.Forms.KeyEventHandler(this.numUpDownHistorySize_KeyDown);
			// 
			// label1
			// 
			this.label1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.label1.Location = new System.Drawing.Point(8, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(64, 16);
			this.label1.TabIndex = 19;
			this.label1.Text = "BufferSize";
			// 
			// label2
			// 
			this.label2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.label2.Location = new System.Drawing.Point(8, 56);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(80, 16);
			this.label2.TabIndex = 19;
			this.label2.Text = "PollingInterval";
			// 
			// numUpDownScanTime
			// 
			this.numUpDownScanTime.Increment = new System.Decimal(new int[] {
																				50,
																				0,
																				0,
																				0});
			this.numUpDownScanTime.Location = new System.Drawing.Point(8, 72);
			this.numUpDownScanTime.Maximum = new System.Decimal(new int[] {
																			  50000,
																			  0,
																			  0,
																			  0});
			this.numUpDownScanTime.Minimum = new System.Decimal(new int[] {
																			  50,
																			  0,
																			  0,
																			  0});
			this.numUpDownScanTime.Name = "numUpDownScanTime";
			this.numUpDownScanTime.Size = new System.Drawing.Size(56, 20);
			this.numUpDownScanTime.TabIndex = 15;
			this.numUpDownScanTime.Value = new System.Decimal(new int[] {
																			1000,
																			0,
																			0,
																			0});
			this.numUpDownScanTime.ValueChanged += new System.EventHandler(this.numUpDownScanTime_ValueChanged);
			this.numUpDownScanTime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.numUpDownScanTime_KeyDown);
			// 
			// numUpDownStepSize
			// 
			this.numUpDownStepSize.Location = new System.Drawing.Point(504, 296);
			this.numUpDownStepSize.Maximum = new System.Decimal(new int[] {
																			  10,
																			  0,
																			  0,
																			  0});
			this.numUpDownStepSize.Minimum = new System.Decimal(new int[] {
																			  1,
																			  0,
																			  0,
																			  0});
			this.numUpDownStepSize.Name = "numUpDownStepSize";
			this.numUpDownStepSize.Size = new System.Drawing.Size(64, 20);
			this.numUpDownStepSize.TabIndex = 15;
			this.numUpDownStepSize.Value = new System.Decimal(new int[] {
																			1,
																			0,
																			0,
																			0});
			this.numUpDownStepSize.ValueChanged += new System.EventHandler(this.numUpDownStepSize_ValueChanged);
			// 
			// btnStart
			// 
			this.btnStart.BackColor = System.Drawing.SystemColors.Control;
			this.btnStart.Location = new System.Drawing.Point(9, 376);
			this.btnStart.Name = "btnStart";
			this.btnStart.Size = new System.Drawing.Size(80, 24);
			this.btnStart.TabIndex = 0;
			this.btnStart.Text = "Start Record";
			this.btnStart.UseVisualStyleBackColor = false;
			this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
			// 
			// txtHistory
			// 
			this.txtHistory.Location = new System.Drawing.Point(424, 256);
			this.txtHistory.Name = "txtHistory";
			this.txtHistory.ReadOnly = true;
			this.txtHistory.Size = new System.Drawing.Size(80, 20);
			this.txtHistory.TabIndex = 14;
			this.txtHistory.Text = "0";
			// 
			// btnRescale
			// 
			this.btnRescale.BackColor = System.Drawing.SystemColors.Control;
			this.btnRescale.Location = new System.Drawing.Point(8, 296);
			this.btnRescale.Name = "btnRescale";
			this.btnRescale.Size = new System.Drawing.Size(80, 24);
			this.btnRescale.TabIndex = 10;
			this.btnRescale.Text = "Show History";
			this.btnRescale.UseVisualStyleBackColor = false;
			this.btnRescale.Visible = false;
			this.btnRescale.Click += new System.EventHandler(this.btnRescale_Click);
			// 
			// hSBarHistory
			// 
			this.hSBarHistory.LargeChange = 1;
			this.hSBarHistory.Location = new System.Drawing.Point(72, 256);
			this.hSBarHistory.Maximum = 0;
			this.hSBarHistory.Name = "hSBarHistory";
			this.hSBarHistory.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.hSBarHistory.Size = new System.Drawing.Size(352, 24);
			this.hSBarHistory.TabIndex = 13;
			this.hSBarHistory.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hSBarHistory_Scroll);
			// 
			// btnClrGraph
			// 
			this.btnClrGraph.BackColor = System.Drawing.SystemColors.Control;
			this.btnClrGraph.Location = new System.Drawing.Point(8, 296);
			this.btnClrGraph.Name = "btnClrGraph";
			this.btnClrGraph.Size = new System.Drawing.Size(80, 24);
			this.btnClrGraph.TabIndex = 11;
			this.btnClrGraph.Text = "Clear Graph";
			this.btnClrGraph.UseVisualStyleBackColor = false;
			this.btnClrGraph.Click += new System.EventHandler(this.btnClrGraph_Click);
			// 
			// btnClrHistory
			// 
			this.btnClrHistory.BackColor = System.Drawing.SystemColors.Control;
			this.btnClrHistory.Location = new System.Drawing.Point(96, 296);
			this.btnClrHistory.Name = "btnClrHistory";
			this.btnClrHistory.Size = new System.Drawing.Size(80, 24);
			this.btnClrHistory.TabIndex = 12;
			this.btnClrHistory.Text = "Clear History";
			this.btnClrHistory.UseVisualStyleBackColor = false;
			this.btnClrHistory.Visible = false;
			this.btnClrHistory.Click += new System.EventHandler(this.btnClrHistory_Click);
			// 
			// checkBoxSaveHis
			// 
			this.checkBoxSaveHis.Location = new System.Drawing.Point(8, 344);
			this.checkBoxSaveHis.Name = "checkBoxSaveHis";
			this.checkBoxSaveHis.Size = new System.Drawing.Size(88, 24);
			this.checkBoxSaveHis.TabIndex = 15;
			this.checkBoxSaveHis.Text = "Save data";
			this.checkBoxSaveHis.Visible = false;
			this.checkBoxSaveHis.CheckedChanged += new System.EventHandler(this.checkBoxSaveHis_CheckedChanged);
			// 
			// btnSaveFile
			// 
			this.btnSaveFile.BackColor = System.Drawing.SystemColors.Control;
			this.btnSaveFile.Location = new System.Drawing.Point(8, 376);
			this.btnSaveFile.Name = "btnSaveFile";
			this.btnSaveFile.Size = new System.Drawing.Size(80, 24);
			this.btnSaveFile.TabIndex = 10;
			this.btnSaveFile.Text = "Save to file";
			this.btnSaveFile.UseVisualStyleBackColor = false;
			this.btnSaveFile.Visible = false;
			this.btnSaveFile.Click += new System.EventHandler(this.btnSaveFile_Click);
			// 
			// labH1
			// 
			this.labH1.ForeColor = System.Drawing.Color.Yellow;
			this.labH1.Location = new System.Drawing.Point(16, 0);
			this.labH1.Name = "labH1";
			this.labH1.Size = new System.Drawing.Size(56, 24);
			this.labH1.TabIndex = 16;
			this.labH1.Text = "labH1";
			this.labH1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// labH2
			// 
			this.labH2.ForeColor = System.Drawing.Color.Yellow;
			this.labH2.Location = new System.Drawing.Point(504, 0);
			this.labH2.Name = "labH2";
			this.labH2.Size = new System.Drawing.Size(56, 24);
			this.labH2.TabIndex = 16;
			this.labH2.Text = "labH2";
			this.labH2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labL1
			// 
			this.labL1.ForeColor = System.Drawing.Color.Yellow;
			this.labL1.Location = new System.Drawing.Point(16, 208);
			this.labL1.Name = "labL1";
			this.labL1.Size = new System.Drawing.Size(56, 24);
			this.labL1.TabIndex = 16;
			this.labL1.Text = "labL1";
			this.labL1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// labL2
			// 
			this.labL2.ForeColor = System.Drawing.Color.Yellow;
			this.labL2.Location = new System.Drawing.Point(504, 208);
			this.labL2.Name = "labL2";
			this.labL2.Size = new System.Drawing.Size(56, 24);
			this.labL2.TabIndex = 16;
			this.labL2.Text = "labL2";
			this.labL2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labM2
			// 
			this.labM2.ForeColor = System.Drawing.Color.Yellow;
			this.labM2.Location = new System.Drawing.Point(504, 104);
			this.labM2.Name = "labM2";
			this.labM2.Size = new System.Drawing.Size(56, 24);
			this.labM2.TabIndex = 16;
			this.labM2.Text = "labM2";
			this.labM2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labM1
			// 
			this.labM1.ForeColor = System.Drawing.Color.Yellow;
			this.labM1.Location = new System.Drawing.Point(16, 104);
			this.labM1.Name = "labM1";
			this.labM1.Size = new System.Drawing.Size(56, 24);
			this.labM1.TabIndex = 16;
			this.labM1.Text = "labM1";
			this.labM1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtVal2
			// 
			this.txtVal2.Location = new System.Drawing.Point(504, 256);
			this.txtVal2.Name = "txtVal2";
			this.txtVal2.ReadOnly = true;
			this.txtVal2.Size = new System.Drawing.Size(72, 20);
			this.txtVal2.TabIndex = 20;
			// 
			// cbxLab2
			// 
			this.cbxLab2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxLab2.Location = new System.Drawing.Point(504, 232);
			this.cbxLab2.Name = "cbxLab2";
			this.cbxLab2.Size = new System.Drawing.Size(72, 22);
			this.cbxLab2.TabIndex = 19;
			this.cbxLab2.SelectedIndexChanged += new System.EventHandler(this.cbxLab2_SelectedIndexChanged);
			this.cbxLab2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbxLab2_KeyDown);
			this.cbxLab2.KeyUp += new System.Windows.Forms.KeyEventHandler(this.cbxLab2_KeyUp);
			// 
			// panelLab1
			// 
			this.panelLab1.BackColor = System.Drawing.SystemColors.ControlDarkDark;
			this.panelLab1.Controls.Add(this.btnClrGraph);
			this.panelLab1.Controls.Add(this.gbxMaxMin2);
			this.panelLab1.Controls.Add(this.gbxMaxMin1);
			this.panelLab1.Controls.Add(this.numUpDownStepSize);
			this.panelLab1.Controls.Add(this.labM1);
			this.panelLab1.Controls.Add(this.labL1);
			this.panelLab1.Controls.Add(this.labH1);
			this.panelLab1.Controls.Add(this.cbxLab1);
			this.panelLab1.Controls.Add(this.txtVal1);
			this.panelLab1.Controls.Add(this.label3);
			this.panelLab1.Controls.Add(this.labT2);
			this.panelLab1.Controls.Add(this.labT1);
			this.panelLab1.Controls.Add(this.labT3);
			this.panelLab1.Controls.Add(this.labT4);
			this.panelLab1.Controls.Add(this.labT5);
			this.panelLab1.Controls.Add(this.adamTrend);
			this.panelLab1.Controls.Add(this.btnClrHistory);
			this.panelLab1.Controls.Add(this.txtHistory);
			this.panelLab1.Controls.Add(this.btnRescale);
			this.panelLab1.Controls.Add(this.hSBarHistory);
			this.panelLab1.Controls.Add(this.labM2);
			this.panelLab1.Controls.Add(this.txtVal2);
			this.panelLab1.Controls.Add(this.cbxLab2);
			this.panelLab1.Controls.Add(this.labH2);
			this.panelLab1.Controls.Add(this.labL2);
			this.panelLab1.Controls.Add(this.btnSaveHistory);
			this.panelLab1.Location = new System.Drawing.Point(0, 0);
			this.panelLab1.Name = "panelLab1";
			this.panelLab1.Size = new System.Drawing.Size(576, 328);
			this.panelLab1.TabIndex = 18;
			// 
			// gbxMaxMin2
			// 
			this.gbxMaxMin2.Controls.Add(this.labMax2);
			this.gbxMaxMin2.Controls.Add(this.labMin2);
			this.gbxMaxMin2.Location = new System.Drawing.Point(504, 131);
			this.gbxMaxMin2.Name = "gbxMaxMin2";
			this.gbxMaxMin2.Size = new System.Drawing.Size(72, 69);
			this.gbxMaxMin2.TabIndex = 23;
			this.gbxMaxMin2.TabStop = false;
			this.gbxMaxMin2.Text = "Max&&Min";
			// 
			// labMax2
			// 
			this.labMax2.AutoSize = true;
			this.labMax2.BackColor = System.Drawing.SystemColors.ControlDarkDark;
			this.labMax2.ForeColor = System.Drawing.SystemColors.ControlText;
			this.labMax2.Location = new System.Drawing.Point(2, 21);
			this.labMax2.Name = "labMax2";
			this.labMax2.Size = new System.Drawing.Size(47, 14);
			this.labMax2.TabIndex = 21;
			this.labMax2.Text = "labMax2";
			// 
			// labMin2
			// 
			this.labMin2.AutoSize = true;
			this.labMin2.BackColor = System.Drawing.SystemColors.ControlDarkDark;
			this.labMin2.ForeColor = System.Drawing.SystemColors.ControlText;
			this.labMin2.Location = new System.Drawing.Point(2, 50);
			this.labMin2.Name = "labMin2";
			this.labMin2.Size = new System.Drawing.Size(43, 14);
			this.labMin2.TabIndex = 21;
			this.labMin2.Text = "labMin2";
			// 
			// gbxMaxMin1
			// 
			this.gbxMaxMin1.Controls.Add(this.labMin1);
			this.gbxMaxMin1.Controls.Add(this.labMax1);
			this.gbxMaxMin1.Location = new System.Drawing.Point(0, 131);
			this.gbxMaxMin1.Name = "gbxMaxMin1";
			this.gbxMaxMin1.Size = new System.Drawing.Size(72, 69);
			this.gbxMaxMin1.TabIndex = 22;
			this.gbxMaxMin1.TabStop = false;
			this.gbxMaxMin1.Text = "Max&&Min";
			// 
			// labMin1
			// 
			this.labMin1.AutoSize = true;
			this.labMin1.BackColor = System.Drawing.SystemColors.ControlDarkDark;
			this.labMin1.ForeColor = System.Drawing.SystemColors.ControlText;
			this.labMin1.Location = new System.Drawing.Point(3, 50);
			this.labMin1.Name = "labMin1";
			this.labMin1.Size = new System.Drawing.Size(43, 14);
			this.labMin1.TabIndex = 21;
			this.labMin1.Text = "labMin1";
			// 
			// labMax1
			// 
			this.labMax1.AutoSize = true;
			this.labMax1.BackColor = System.Drawing.SystemColors.ControlDarkDark;
			this.labMax1.ForeColor = System.Drawing.SystemColors.ControlText;
			this.labMax1.Location = new System.Drawing.Point(3, 21);
			this.labMax1.Name = "labMax1";
			this.labMax1.Size = new System.Drawing.Size(47, 14);
			this.labMax1.TabIndex = 21;
			this.labMax1.Text = "labMax1";
			// 
			// cbxLab1
			// 
			this.cbxLab1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxLab1.Location = new System.Drawing.Point(0, 232);
			this.cbxLab1.Name = "cbxLab1";
			this.cbxLab1.Size = new System.Drawing.Size(72, 22);
			this.cbxLab1.TabIndex = 19;
			this.cbxLab1.SelectedIndexChanged += new System.EventHandler(this.cbxLab1_SelectedIndexChanged);
			this.cbxLab1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbxLab1_KeyDown);
			this.cbxLab1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.cbxLab1_KeyUp);
			// 
			// txtVal1
			// 
			this.txtVal1.Location = new System.Drawing.Point(0, 256);
			this.txtVal1.Name = "txtVal1";
			this.txtVal1.ReadOnly = true;
			this.txtVal1.Size = new System.Drawing.Size(72, 20);
			this.txtVal1.TabIndex = 20;
			// 
			// label3
			// 
			this.label3.ForeColor = System.Drawing.Color.Yellow;
			this.label3.Location = new System.Drawing.Point(456, 296);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(56, 24);
			this.label3.TabIndex = 16;
			this.label3.Text = "StepSize:";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labT2
			// 
			this.labT2.ForeColor = System.Drawing.Color.Lime;
			this.labT2.Location = new System.Drawing.Point(352, 232);
			this.labT2.Name = "labT2";
			this.labT2.Size = new System.Drawing.Size(56, 24);
			this.labT2.TabIndex = 16;
			this.labT2.Text = "labT2";
			this.labT2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// labT1
			// 
			this.labT1.ForeColor = System.Drawing.Color.Lime;
			this.labT1.Location = new System.Drawing.Point(448, 232);
			this.labT1.Name = "labT1";
			this.labT1.Size = new System.Drawing.Size(56, 24);
			this.labT1.TabIndex = 16;
			this.labT1.Text = "labT1";
			this.labT1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// labT3
			// 
			this.labT3.ForeColor = System.Drawing.Color.Lime;
			this.labT3.Location = new System.Drawing.Point(256, 232);
			this.labT3.Name = "labT3";
			this.labT3.Size = new System.Drawing.Size(56, 24);
			this.labT3.TabIndex = 16;
			this.labT3.Text = "labT3";
			this.labT3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// labT4
			// 
			this.labT4.ForeColor = System.Drawing.Color.Lime;
			this.labT4.Location = new System.Drawing.Point(160, 232);
			this.labT4.Name = "labT4";
			this.labT4.Size = new System.Drawing.Size(56, 24);
			this.labT4.TabIndex = 16;
			this.labT4.Text = "labT4";
			this.labT4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// labT5
			// 
			this.labT5.ForeColor = System.Drawing.Color.Lime;
			this.labT5.Location = new System.Drawing.Point(64, 232);
			this.labT5.Name = "labT5";
			this.labT5.Size = new System.Drawing.Size(56, 24);
			this.labT5.TabIndex = 16;
			this.labT5.Text = "labT5";
			this.labT5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// adamTrend
			// 
			this.adamTrend.DrawType = Advantech.Graph.DrawType.Vertical;
			this.adamTrend.GridBackColor = System.Drawing.Color.Black;
			this.adamTrend.GridColor = System.Drawing.Color.DarkGreen;
			this.adamTrend.HorLabOrientation = Advantech.Graph.enumHorLabOrientation.HORLABHORIZONTAL;
			this.adamTrend.HorLabType = Advantech.Graph.enumHorLabType.HORLABSHOWDATETIME;
			this.adamTrend.Location = new System.Drawing.Point(72, 0);
			this.adamTrend.MaximumY = 105F;
			this.adamTrend.MinimumY = -5F;
			this.adamTrend.Name = "adamTrend";
			this.adamTrend.Pen0Color = System.Drawing.Color.Red;
			this.adamTrend.Pen1Color = System.Drawing.Color.Orange;
			this.adamTrend.Pen2Color = System.Drawing.Color.Yellow;
			this.adamTrend.Pen3Color = System.Drawing.Color.Lime;
			this.adamTrend.Pen4Color = System.Drawing.Color.Blue;
			this.adamTrend.Pen5Color = System.Drawing.Color.Plum;
			this.adamTrend.Pen6Color = System.Drawing.Color.Silver;
			this.adamTrend.Pen7Color = System.Drawing.Color.White;
			this.adamTrend.Registration = "YOUR-REGISTRATION-KEY";
			this.adamTrend.Size = new System.Drawing.Size(432, 232);
			this.adamTrend.TabIndex = 0;
			this.adamTrend.Text = "adamTrend";
			this.adamTrend.VerLabOrientation = Advantech.Graph.enumVerLabOrientation.VERLABVERTICAL;
			this.adamTrend.VerLabUnit = "";
			// 
			// btnSaveHistory
			// 
			this.btnSaveHistory.BackColor = System.Drawing.SystemColors.Control;
			this.btnSaveHistory.Location = new System.Drawing.Point(184, 296);
			this.btnSaveHistory.Name = "btnSaveHistory";
			this.btnSaveHistory.Size = new System.Drawing.Size(80, 24);
			this.btnSaveHistory.TabIndex = 11;
			this.btnSaveHistory.Text = "Save History";
			this.btnSaveHistory.UseVisualStyleBackColor = false;
			this.btnSaveHistory.Visible = false;
			this.btnSaveHistory.Click += new System.EventHandler(this.btnSaveHistory_Click);
			// 
			// labelCurrentFile
			// 
			this.labelCurrentFile.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.labelCurrentFile.Location = new System.Drawing.Point(104, 360);
			this.labelCurrentFile.Name = "labelCurrentFile";
			this.labelCurrentFile.Size = new System.Drawing.Size(112, 16);
			this.labelCurrentFile.TabIndex = 19;
			this.labelCurrentFile.Text = "Current file length is:";
			// 
			// labelResidual
			// 
			this.labelResidual.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.labelResidual.Location = new System.Drawing.Point(104, 336);
			this.labelResidual.Name = "labelResidual";
			this.labelResidual.Size = new System.Drawing.Size(344, 16);
			this.labelResidual.TabIndex = 19;
			this.labelResidual.Text = "Residual capacity is   :";
			// 
			// labelFileLen
			// 
			this.labelFileLen.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.labelFileLen.Location = new System.Drawing.Point(224, 360);
			this.labelFileLen.Name = "labelFileLen";
			this.labelFileLen.Size = new System.Drawing.Size(224, 16);
			this.labelFileLen.TabIndex = 19;
			this.labelFileLen.Text = "0 Bytes";
			// 
			// txtFilePath
			// 
			this.txtFilePath.Location = new System.Drawing.Point(104, 376);
			this.txtFilePath.Name = "txtFilePath";
			this.txtFilePath.ReadOnly = true;
			this.txtFilePath.Size = new System.Drawing.Size(352, 20);
			this.txtFilePath.TabIndex = 20;
			// 
			// panelSetting
			// 
			this.panelSetting.BackColor = System.Drawing.SystemColors.ControlDarkDark;
			this.panelSetting.Controls.Add(this.btnApplySetting);
			this.panelSetting.Controls.Add(this.numUpDownHistorySize);
			this.panelSetting.Controls.Add(this.label1);
			this.panelSetting.Controls.Add(this.label2);
			this.panelSetting.Controls.Add(this.numUpDownScanTime);
			this.panelSetting.Controls.Add(this.label5);
			this.panelSetting.Location = new System.Drawing.Point(576, 232);
			this.panelSetting.Name = "panelSetting";
			this.panelSetting.Size = new System.Drawing.Size(120, 208);
			this.panelSetting.TabIndex = 21;
			// 
			// label5
			// 
			this.label5.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.label5.Location = new System.Drawing.Point(64, 80);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(32, 16);
			this.label5.TabIndex = 19;
			this.label5.Text = "(ms)";
			// 
			// FormWaveScan
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.SystemColors.ControlDarkDark;
			this.ClientSize = new System.Drawing.Size(690, 408);
			this.Controls.Add(this.btnStart);
			this.Controls.Add(this.panelSetting);
			this.Controls.Add(this.txtFilePath);
			this.Controls.Add(this.labelCurrentFile);
			this.Controls.Add(this.checkBoxSaveHis);
			this.Controls.Add(this.panelSettingCh);
			this.Controls.Add(this.btnSaveFile);
			this.Controls.Add(this.panelLab1);
			this.Controls.Add(this.labelResidual);
			this.Controls.Add(this.labelFileLen);
			this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormWaveScan";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Apax.NET TrendLog";
			this.Load += new System.EventHandler(this.FormWaveScan_Load);
			this.panelSettingCh.ResumeLayout(false);
			this.panelSettingCh.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numUpDownHistorySize)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numUpDownScanTime)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numUpDownStepSize)).EndInit();
			this.panelLab1.ResumeLayout(false);
			this.panelLab1.PerformLayout();
			this.gbxMaxMin2.ResumeLayout(false);
			this.gbxMaxMin2.PerformLayout();
			this.gbxMaxMin1.ResumeLayout(false);
			this.gbxMaxMin1.PerformLayout();
			this.panelSetting.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// Runs once when the form is first shown. It sets up selectors and legend before the timer
		/// starts feeding samples.
		/// </summary>
		private void FormWaveScan_Load(object sender, System.EventArgs e)
		{
			// Selecting index 0 in both channel selectors needs at least one channel, or the
			// assignment throws.
			RefreshConfiguration();
			// The page feeds this form on each tick of the timer it hands over, stopped or not.
			m_timer.Enabled=true;
		}

		private void FormWaveScan_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Dropping the lists releases the stored samples. Any later update would fail on these
			// null references.
			if(m_ValueList!=null)
			{
				m_ValueList=null;
			}
			if(m_ValueListScaled!=null)
			{
				m_ValueListScaled=null;
			}
			if(m_ValueListSave!=null)
			{
				m_ValueListSave=null;
			}
			if(m_ValueListSave_Time!=null)
			{
				m_ValueListSave_Time=null;
			}

		}

		private void btnStart_Click(object sender, System.EventArgs e)
		{
			Start_Stop();
		}
		/// <summary>
		/// The button caption is the record state. Starting may open the file dialog, and recording
		/// begins even if that dialog is cancelled.
		/// </summary>
		private void Start_Stop()
		{	
			// The toggle compares against the exact caption, so the button text must stay "Start
			// Record" for the start branch to be taken.
			if(btnStart.Text=="Start Record") 
			{
				// The flag is cleared first, so declining the question or cancelling the dialog
				// records to the history only. SaveFile_Click sets it only after a file has been
				// created.
				m_bSavetoFile=false;
				if(ClassBasicFcn.ShowConfirmDialog("Would you like to record all value to file?"))
				{
					this.SaveFile_Click();
				}
				this.m_bStartRecord=true;
				btnStart.Text="Stop Record";
				// Locks settings, scrolling and saving for the length of the recording.
				this.EnableControlPanel(false);
			}
			else
			{
				// Clearing the flag makes bStart report false from now on.
				this.m_bStartRecord=false;
				btnStart.Text="Start Record";
				this.EnableControlPanel(true);
				// The scrollbar is moved to the newest sample so that browsing starts from the
				// live end.
				this.hSBarHistory.Maximum=m_ValueList.Count;
				this.hSBarHistory.Value=m_ValueList.Count;
				// Stopping writes the rows still buffered (fewer than m_MaxSaveCnt) so the file
				// holds every recorded sample.
				if(m_bSavetoFile&&m_ValueListSave.Count>0)
				{
					// On success the rows are appended and m_SaveIndex advances past them.
					if(this.SaveFile(ref m_ValueListSave,ref m_ValueListSave_Time))
					{
						m_ValueListSave.Clear();
						m_ValueListSave_Time.Clear();
						this.RefreshHistoryFileLen();
					}
					else
					{
						// The leftover rows are discarded on failure, so the file ends at the last
						// batch that was written.
						this.checkBoxSaveHis.Checked=false;
						m_ValueListSave.Clear();
						m_ValueListSave_Time.Clear();
						MessageBox.Show("Fail to save file!","Information",MessageBoxButtons.OK,MessageBoxIcon.Information);
					}
				}
			}
		}

		/// <summary>
		/// Settings, scrolling and saving are locked while recording, because they change the lists
		/// that each update appends to.
		/// </summary>
		private void EnableControlPanel(bool bEnable)
		{
			this.panelSetting.Enabled=bEnable;
			this.hSBarHistory.Enabled=bEnable;
			btnClrHistory.Enabled=bEnable;
			btnSaveHistory.Enabled=bEnable;
			checkBoxSaveHis.Enabled=bEnable;
			numUpDownStepSize.Enabled=bEnable;
			btnSaveFile.Enabled=bEnable;
			numUpDownHistorySize.Enabled=bEnable;
		}
		private void RefreshConfiguration()
		{
			// Each assignment raises its SelectedIndexChanged handler, which fills the H, M and L
			// range labels for channel 0.
			cbxLab1.SelectedIndex=0;
			cbxLab2.SelectedIndex=0;
			int i;
			int iEnableChTotal=0;
			// Counts enabled channels. The flags are taken as they are at load time.
			for(i=0;i<m_iChTotal;i++)
			{
				if(m_bChEnable[i])
				{
					iEnableChTotal++;
				}
			}
			// m_bShowCh is taken from the check boxes before the unused slots are unchecked below:
			// each uncheck clears its own entry and calls Rescale, whose replay shows only the pens
			// m_bShowCh marks, the live graph's too.
			for(i=0;i<8;i++)
			{
				m_bShowCh[i]=m_checkBoxs[i].Checked;
			}
			// Legend slots are hidden from the count of enabled channels up to 8. This assumes the
			// enabled channels are the first ones. With 3 enabled channels, slots 3 to 7 are
			// hidden and unchecked.
			for(i=iEnableChTotal;i<8;i++)
			{
				m_panelChs[i].Visible=false;
				m_checkBoxs[i].Visible=false;
				m_checkBoxs[i].Checked=false;
			}
			// A pen whose check box is unusable is drawn transparent. The legend swatches below
			// copy the pen colours so they show the same state.
			if(!m_checkBoxs[0].Enabled||!m_checkBoxs[0].Visible)
			{
				adamTrend.Pen0Color=Color.Transparent;
			}
			if(!m_checkBoxs[1].Enabled||!m_checkBoxs[1].Visible)
			{
				adamTrend.Pen1Color=Color.Transparent;
			}
			if(!m_checkBoxs[2].Enabled||!m_checkBoxs[2].Visible)
			{
				adamTrend.Pen2Color=Color.Transparent;
			}
			if(!m_checkBoxs[3].Enabled||!m_checkBoxs[3].Visible)
			{
				adamTrend.Pen3Color=Color.Transparent;
			}
			if(!m_checkBoxs[4].Enabled||!m_checkBoxs[4].Visible)
			{
				adamTrend.Pen4Color=Color.Transparent;
			}
			if(!m_checkBoxs[5].Enabled||!m_checkBoxs[5].Visible)
			{
				adamTrend.Pen5Color=Color.Transparent;
			}
			if(!m_checkBoxs[6].Enabled||!m_checkBoxs[6].Visible)
			{
				adamTrend.Pen6Color=Color.Transparent;
			}
			if(!m_checkBoxs[7].Enabled||!m_checkBoxs[7].Visible)
			{
				adamTrend.Pen7Color=Color.Transparent;
			}			
			this.panelCh0.BackColor=adamTrend.Pen0Color;
			this.panelCh1.BackColor=adamTrend.Pen1Color;
			this.panelCh2.BackColor=adamTrend.Pen2Color;
			this.panelCh3.BackColor=adamTrend.Pen3Color;
			this.panelCh4.BackColor=adamTrend.Pen4Color;
			this.panelCh5.BackColor=adamTrend.Pen5Color;
			this.panelCh6.BackColor=adamTrend.Pen6Color;
			this.panelCh7.BackColor=adamTrend.Pen7Color;
			// Free space is read for C: by default. Choosing a log file in SaveFile_Click re-reads
			// it for that file's drive.
			GetDriveFreeSpace("C:");
		}

		/// <summary>
		/// Sizes use 1024 steps, so 1536 bytes show as "1.5 KB". Lengths of 1024 TB or more leave
		/// the label unchanged.
		/// </summary>
		private void RefreshHistoryFileLen()
		{
			double fValue;
			if(m_FileLen<1024)
			{
				fValue=m_FileLen;
				// Small sizes keep one decimal place as well, so 512 bytes show as "512.0 Bytes".
				this.labelFileLen.Text=fValue.ToString("0.0")+" Bytes";
				return;
			}
			if(m_FileLen<1024*1024)
			{
				fValue=m_FileLen/1024;
				this.labelFileLen.Text=fValue.ToString("0.0")+" KB";
				return;
			}
			// The int product 1024*1024*1024 still fits in Int32. The next two limits are cast to
			// double because they would overflow.
			if(m_FileLen<1024*1024*1024)
			{
				// For example 5242880 bytes divide by 1048576 to give "5.0 MB".
				fValue=m_FileLen/(1024*1024);
				this.labelFileLen.Text=fValue.ToString("0.0")+" MB";
				return;
			}
			if(m_FileLen<(double)1024*1024*1024*1024)
			{
				fValue=m_FileLen/(1024*1024*1024);
				this.labelFileLen.Text=fValue.ToString("0.0")+" GB";
				return;
			}
			if(m_FileLen<(double)1024*1024*1024*1024*1024)
			{
				fValue=(double)(m_FileLen/((double)1024*1024*1024*1024));
				this.labelFileLen.Text=fValue.ToString("0.0")+" TB";
				return;
			}
		}
		/// <summary>
		/// Each of the at most 8 pen combo boxes is found by its name "cbxL"+i and defaults to
		/// channel i. This needs at least i+1 entries in strChs.
		/// </summary>
		public void SetChComboBox(string[] strChs)
		{
			// Extra names beyond eight are still added as items to each box, but only the first
			// eight boxes exist.
			for(int i=0;i<strChs.Length;i++)
			{
				if(i>=8)
				{
					break;
				}
				// Searching with true looks inside child panels, where the pen boxes live. Index
				// [0] throws if no control has that name.
				ComboBox cbxTypeIn=(ComboBox)(this.Controls.Find("cbxL"+i.ToString(),true)[0]);
				// Every box lists every channel, so any pen can draw any channel. Items are
				// appended, so a second call lists each name twice.
				cbxTypeIn.Items.AddRange(strChs);
				// Setting SelectedIndex raises cbxDrawingLine_SelectedIndexChanged, which stores
				// the mapping in m_iSelectedCh.
				cbxTypeIn.SelectedIndex=i;
			}
		}
		/// <summary>
		/// dValue needs m_iChTotal entries. The array itself is stored in the history and in the
		/// save buffer, so later writes to that same array change the stored sample. The steps run
		/// in order: trim, path check, scaling, append, file output, pen feed, max and min, then
		/// labels.
		/// </summary>
		public void RefreshWaveScanGraph(double[] dValue)
		{
			try
			{
				// Trims the oldest samples so the buffer holds at most m_MaxHistoryDataNum-1
				// entries before the Add below. With a maximum of 36000 and 36000 stored, one
				// sample is removed and the count is back to 36000 after the add.
				if(this.m_ValueList.Count>m_MaxHistoryDataNum-1)
				{
					m_ValueList.RemoveRange(0,m_ValueList.Count-m_MaxHistoryDataNum+1);
					// Both lists are trimmed by the same amount so that index k in m_ValueList and
					// m_ValueListScaled stays the same sample.
					m_ValueListScaled.RemoveRange(0,m_ValueListScaled.Count-m_MaxHistoryDataNum+1);
				}
				// Recording to file was requested but no path is set. In that case the sample is
				// dropped and the controls are unlocked.
				if(this.m_bSavetoFile&&this.txtFilePath.Text.Length==0)
				{
					btnStart.Text="Start Record";
					EnableControlPanel(true);
					this.hSBarHistory.Maximum=m_ValueList.Count;
					this.hSBarHistory.Value=m_ValueList.Count;
					if(txtFilePath.Text.Length==0)
					{
						MessageBox.Show("Please choose save file path!","Information",MessageBoxButtons.OK,MessageBoxIcon.Information);
					}
					else
					{
						MessageBox.Show("History data buffer is full!","Information",MessageBoxButtons.OK,MessageBoxIcon.Information);
					}
					return;
				}
				int i;
				// One scaled value per channel, built in full before anything is stored.
				float[] fScaling=new float[m_iChTotal];
				for(i=0;i<this.m_iChTotal;i++)
				{
					// With the designer MinimumY of -5 the added term is zero, so this test
					// rejects a channel whose high and low limits are equal, which would otherwise
					// divide by zero in the scaling.
					if(this.m_fHigh[i]-this.m_fLow[i]+(this.adamTrend.MinimumY+5)!=0)
					{
						// Maps the raw reading from [m_fLow, m_fHigh] onto the plot band
						// [MinimumY+5, MaximumY-5]. With the designer limits of -5 and 105 that
						// band is 0..100, so low 0, high 10 and a reading of 5 plot at 5*100/10+0
						// = 50.
						fScaling[i]=(Convert.ToSingle(dValue[i])-this.m_fLow[i])*(this.adamTrend.MaximumY-5-(this.adamTrend.MinimumY+5))/(this.m_fHigh[i]-this.m_fLow[i])+(this.adamTrend.MinimumY+5);
					}
					else
					{
						// Returning before the Add keeps m_ValueList and m_ValueListScaled the
						// same length. The whole sample is dropped, not only the bad channel.
						checkBoxSaveHis.Checked=false;
						btnStart.Text="Start Record";
						EnableControlPanel(true);
						this.hSBarHistory.Maximum=m_ValueList.Count;
						this.hSBarHistory.Value=m_ValueList.Count;
						this.m_bStartRecord=false;
						MessageBox.Show("Fail to get scaling value!");
						return;
					}
				}
				// Raw and scaled arrays are appended together, which keeps the parallel-index rule
				// of the two lists.
				m_ValueList.Add(dValue);
				m_ValueListScaled.Add(fScaling);
				txtHistory.Text=this.m_ValueList.Count.ToString();
				if(this.m_bSavetoFile)
				{
					this.m_ValueListSave.Add(dValue);
					DateTime time=DateTime.Now;
					// The time string has no zero padding. A reading taken at 12:05:03.040 ends in
					// "12:5:3:40".
					string strTime=time.Year.ToString()+"/"+time.Month.ToString()+"/"+time.Day.ToString()+"/"+time.Hour.ToString()+":"+time.Minute.ToString()+":"+time.Second.ToString()+":"+time.Millisecond.ToString();
					this.m_ValueListSave_Time.Add(strTime);
					// Rows are buffered and appended to the file in batches of m_MaxSaveCnt (10).
					// Any remainder is written when recording stops in Start_Stop.
					if(this.m_ValueListSave.Count==this.m_MaxSaveCnt)
					{
						// Runs on exactly the tenth buffered row, so the buffer never grows past
						// m_MaxSaveCnt while the write succeeds.
						if(SaveFile(ref this.m_ValueListSave,ref this.m_ValueListSave_Time))
						{
							this.m_ValueListSave.Clear();
							this.m_ValueListSave_Time.Clear();
						}
						else
						{
							// A failed write ends recording and file output together, and the ten
							// buffered rows are dropped unwritten.
							checkBoxSaveHis.Checked=false;
							this.m_bStartRecord=false;
							this.m_bSavetoFile=false;
							btnStart.Text="Start Record";
							EnableControlPanel(true);
							this.hSBarHistory.Maximum=m_ValueList.Count;
							this.hSBarHistory.Value=m_ValueList.Count;
							m_ValueListSave.Clear();
							m_ValueListSave_Time.Clear();
							MessageBox.Show("Fail to save file!","Information",MessageBoxButtons.OK,MessageBoxIcon.Information);
							return;
						}
					}

					// The file length is checked only after a batch has been written. The free
					// space compared against it was read when the file was chosen and is not
					// refreshed here.
					FileInfo fileInfo=new FileInfo(this.txtFilePath.Text);
					if(fileInfo.Exists)
					{
						// Recording stops once the log file is within 1 KB of the free space
						// measured at selection time.
						if(fileInfo.Length>this.lngFreeSpace-1*1024)
						{
							checkBoxSaveHis.Checked=false;
							this.m_bStartRecord=false;
							this.m_bSavetoFile=false;
							btnStart.Text="Start Record";
							EnableControlPanel(true);
							this.hSBarHistory.Maximum=m_ValueList.Count;
							this.hSBarHistory.Value=m_ValueList.Count;
							m_ValueListSave.Clear();
							m_ValueListSave_Time.Clear();
							MessageBox.Show("Residual Capacity is not enough!","Information",MessageBoxButtons.OK,MessageBoxIcon.Information);
							return;
						}
						else
						{
							// The label follows the real file size, which grows only when a batch
							// is written.
							this.m_FileLen=fileInfo.Length;
							this.RefreshHistoryFileLen();
						}
					}

				}

				// m_bShowCh always has 8 entries, so eight pens are fed on every update. Each pen
				// takes the scaled value of the channel chosen in its cbxL combo box.
				// A pen past the channels stays on channel 0.
				float[] fValue=new float[m_bShowCh.Length];
				// An entry of m_iSelectedCh at or above m_iChTotal makes this index throw, and the
				// catch below handles it.
				for(i=0;i<m_bShowCh.Length;i++)
				{
					fValue[i]=fScaling[m_iSelectedCh[i]];
				}
				adamTrend.UpdateGraph(fValue);
				// The first sample seeds both max and min for every channel, and later samples
				// only widen them. Max and min are not reset when the history is cleared.
				if(m_bIsUpdateFirstTime)
				{
					for(i=0;i<m_iChTotal;i++)
					{
						// Max and min track raw readings, not scaled ones, so they are in the
						// channel's own units.
						if(dValue[i]>m_dMax[i])
						{
							m_dMax[i]=dValue[i];
							// Labels are rewritten only for the channels currently picked in
							// either selector. The other channels update their stored values
							// silently.
							if(i==cbxLab1.SelectedIndex)
							{
								this.labMax1.Text=m_dMax[cbxLab1.SelectedIndex].ToString("0.000");
							}
							if(i==cbxLab2.SelectedIndex)
							{
								this.labMax2.Text=m_dMax[cbxLab2.SelectedIndex].ToString("0.000");
							}
						}
						if(dValue[i]<m_dMin[i])
						{
							m_dMin[i]=dValue[i];
							if(i==cbxLab1.SelectedIndex)
							{
								this.labMin1.Text=m_dMin[cbxLab1.SelectedIndex].ToString("0.000");
							}
							if(i==cbxLab2.SelectedIndex)
							{
								this.labMin2.Text=m_dMin[cbxLab2.SelectedIndex].ToString("0.000");
							}
						}
					}
				}
				else
				{
					m_bIsUpdateFirstTime=true;
					// Seeding from the first sample means max equals min until the readings
					// change.
					for(i=0;i<m_iChTotal;i++)
					{
						m_dMax[i]=dValue[i];
						m_dMin[i]=dValue[i];
						if(i==cbxLab1.SelectedIndex)
						{
							this.labMax1.Text=m_dMax[cbxLab1.SelectedIndex].ToString("0.000");
							this.labMin1.Text=m_dMin[cbxLab1.SelectedIndex].ToString("0.000");
						}
						if(i==cbxLab2.SelectedIndex)
						{
							this.labMax2.Text=m_dMax[cbxLab2.SelectedIndex].ToString("0.000");
							this.labMin2.Text=m_dMin[cbxLab2.SelectedIndex].ToString("0.000");
						}
					}
				}
				// Time labels step back from the newest sample by 100 samples divided by the step
				// size. For example, with a 1000 ms interval, step size 1 and 25 samples, the
				// labels read 25, -75, -175 and so on. With step size 2 they are 50 s apart. The
				// first term uses integer division, so it is truncated to whole seconds.
				for(i=0;i<5;i++)
				{
					// refresh time
					float fTime=(float)(this.m_ValueList.Count*m_iScanInterval/1000 + (-i*m_iScanInterval)*(100/this.numUpDownStepSize.Value)/1000);
					// numUpDownStepSize.Value is decimal, so the second term keeps fractions. With
					// a 1000 ms interval and step size 3, 100/3 is 33.33, so the labels are 33.33
					// s apart.
					labTall[i].Text=fTime.ToString("0.00");
				}
				// The live boxes always show the newest sample with three decimals and the unit
				// appended, for example "1.250V" for unit "V".
				this.txtVal1.Text=dValue[cbxLab1.SelectedIndex].ToString("0.000")+m_strUnitName[cbxLab1.SelectedIndex];
				this.txtVal2.Text=dValue[cbxLab2.SelectedIndex].ToString("0.000")+m_strUnitName[cbxLab2.SelectedIndex];
			}
			catch(Exception ex)
			{
				// A failure during an update flips the record state through Start_Stop. If
				// recording was off, this turns it on.
				Start_Stop();
				MessageBox.Show("RefreshWaveScanGraph() failed: "+ex.Message,"Error",MessageBoxButtons.OK,MessageBoxIcon.Error,MessageBoxDefaultButton.Button1);
			}
		}
		/// <summary>
		/// The swatch keeps the chosen colour even when the pen is hidden, so checking the box
		/// later restores that colour from the swatch. panelCh1_Click to panelCh7_Click repeat this
		/// for their own pens.
		/// </summary>
		private void panelCh0_Click(object sender, System.EventArgs e)
		{
			if(colorDialog1.ShowDialog()==DialogResult.OK)
			{
				panelCh0.BackColor=colorDialog1.Color;
				if(this.m_checkBoxs[0].Checked)
				{
					adamTrend.Pen0Color=this.panelCh0.BackColor;
				}
				else
				{
					adamTrend.Pen0Color=Color.Transparent;
				}
			}
		}
		private void panelCh1_Click(object sender, System.EventArgs e)
		{
			if(colorDialog1.ShowDialog()==DialogResult.OK)
			{
				panelCh1.BackColor=colorDialog1.Color;
				if(this.m_checkBoxs[1].Checked)
				{
					adamTrend.Pen1Color=this.panelCh1.BackColor;
				}
				else
				{
					adamTrend.Pen1Color=Color.Transparent;
				}
			}
		}

		private void panelCh2_Click(object sender, System.EventArgs e)
		{
			if(colorDialog1.ShowDialog()==DialogResult.OK)
			{
				panelCh2.BackColor=colorDialog1.Color;
				if(this.m_checkBoxs[2].Checked)
				{
					adamTrend.Pen2Color=this.panelCh2.BackColor;
				}
				else
				{
					adamTrend.Pen2Color=Color.Transparent;
				}
			}
		}

		private void panelCh3_Click(object sender, System.EventArgs e)
		{
			if(colorDialog1.ShowDialog()==DialogResult.OK)
			{
				panelCh3.BackColor=colorDialog1.Color;
				if(this.m_checkBoxs[3].Checked)
				{
					adamTrend.Pen3Color=this.panelCh3.BackColor;
				}
				else
				{
					adamTrend.Pen3Color=Color.Transparent;
				}
			}
		}

		private void panelCh4_Click(object sender, System.EventArgs e)
		{
			if(colorDialog1.ShowDialog()==DialogResult.OK)
			{
				panelCh4.BackColor=colorDialog1.Color;
				if(this.m_checkBoxs[4].Checked)
				{
					adamTrend.Pen4Color=this.panelCh4.BackColor;
				}
				else
				{
					adamTrend.Pen4Color=Color.Transparent;
				}
			}
		}

		private void panelCh5_Click(object sender, System.EventArgs e)
		{
			if(colorDialog1.ShowDialog()==DialogResult.OK)
			{
				panelCh5.BackColor=colorDialog1.Color;
				if(this.m_checkBoxs[5].Checked)
				{
					adamTrend.Pen5Color=this.panelCh5.BackColor;
				}
				else
				{
					adamTrend.Pen5Color=Color.Transparent;
				}
			}
		}

		private void panelCh6_Click(object sender, System.EventArgs e)
		{
			if(colorDialog1.ShowDialog()==DialogResult.OK)
			{
				panelCh6.BackColor=colorDialog1.Color;
				if(this.m_checkBoxs[6].Checked)
				{
					adamTrend.Pen6Color=this.panelCh6.BackColor;
				}
				else
				{
					adamTrend.Pen6Color=Color.Transparent;
				}
			}
		}

		private void panelCh7_Click(object sender, System.EventArgs e)
		{
			if(colorDialog1.ShowDialog()==DialogResult.OK)
			{
				panelCh7.BackColor=colorDialog1.Color;
				if(this.m_checkBoxs[7].Checked)
				{
					adamTrend.Pen7Color=this.panelCh7.BackColor;
				}
				else
				{
					adamTrend.Pen7Color=Color.Transparent;
				}
			}
		}

		private void btnApplySetting_Click(object sender, System.EventArgs e)
		{
			this.ApplySetting(); 
		}
		/// <summary>
		/// Applying new settings always clears the history, because the stored samples were taken
		/// at the old interval.
		/// </summary>
		private void ApplySetting()
		{
			// The new cap takes effect at the next trim. The history is cleared anyway below.
			m_MaxHistoryDataNum=(int)numUpDownHistorySize.Value;
			// The shared timer passed in by reference is re-timed here, so the interval changes
			// for its owner as well.
			m_timer.Interval=(int)numUpDownScanTime.Value;
			// Time labels use the new interval from here on.
			m_iScanInterval=(int)numUpDownScanTime.Value;
			this.ClrHistory();
		}

		private void btnRescale_Click(object sender, System.EventArgs e)
		{
			this.Rescale();
		}

		private void Rescale()
		{
			// The timer is paused while the whole history is replayed, so a tick cannot append to
			// the lists in the middle of the copy.
			if(m_timer.Enabled)
			{
				m_timer.Enabled=false;
				// Only the array references are gathered into a jagged array for the trend call.
				// The sample arrays are not copied.
				float[][] fScaling=new float[m_ValueListScaled.Count][];
				for(int i=0;i<m_ValueListScaled.Count;i++)
				{
					fScaling[i]=(float[])m_ValueListScaled[i];
				}
				// The history is redrawn up to the newest sample, using only the pens that
				// m_bShowCh marks as shown.
				adamTrend.UpdateGraphSequence(m_ValueList.Count,fScaling,m_bShowCh);
				adamTrend.CopyGraphSequenceToGraph();
				m_timer.Enabled=true;
			}
			else
			{
				float[][] fScaling=new float[m_ValueListScaled.Count][];
				for(int i=0;i<m_ValueListScaled.Count;i++)
				{
					fScaling[i]=(float[])m_ValueListScaled[i];
				}
				adamTrend.UpdateGraphSequence(m_ValueList.Count,fScaling,m_bShowCh);
				adamTrend.CopyGraphSequenceToGraph();
			}
		}

		private void btnClrGraph_Click(object sender, System.EventArgs e)
		{
			// The graph is cleared with the timer paused, so no tick draws in between. ClrHistory
			// then empties the lists as well.
			if(m_timer.Enabled)
			{
				m_timer.Enabled=false;
				adamTrend.ClearGraph();
				m_timer.Enabled=true;
			}
			else
			{
				adamTrend.ClearGraph();
			}
			ClrHistory();
		}

		private void btnClrHistory_Click(object sender, System.EventArgs e)
		{
			ClrHistory();
		}
		private void ClrHistory()
		{
			// Clearing runs when the scrollbar is past 0 or samples are stored. The
			// scrollbar value only moves on stop, scroll or error.
			if(hSBarHistory.Value>0||m_ValueList.Count>0)
			{
				// Value is zeroed before Maximum, so the value never lies above the new maximum.
				this.hSBarHistory.Value=0;
				this.hSBarHistory.Maximum=0;
				txtHistory.Text=hSBarHistory.Value.ToString();
				m_ValueList.Clear();
				m_ValueListScaled.Clear();
				// Rows still buffered for the log file are discarded too. They do not reach the
				// file.
				m_ValueListSave.Clear();
				m_ValueListSave_Time.Clear();
				adamTrend.ClearGraph();
				for(int i=0;i<5;i++)
				{
					// refresh time
					float fTime=(float)(this.hSBarHistory.Value*m_iScanInterval/1000 + (-i*m_iScanInterval)*(100/this.numUpDownStepSize.Value)/1000);
					labTall[i].Text=fTime.ToString("0.00");
				}
			}
		}
		/// <summary>
		/// With LargeChange 1 the bar can reach Maximum itself, which Start_Stop sets to the sample
		/// count, so the newest sample can be viewed.
		/// </summary>
		private void hSBarHistory_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
		{
			txtHistory.Text=hSBarHistory.Value.ToString();

			float[][] fScaling=new float[m_ValueListScaled.Count][];
			for(int i=0;i<m_ValueListScaled.Count;i++)
			{
				fScaling[i]=(float[])m_ValueListScaled[i];
			}
			// The graph is rebuilt ending at the scrolled position. Value n shows sample n-1, and
			// 0 shows nothing.
			adamTrend.UpdateGraphSequence(hSBarHistory.Value,fScaling,m_bShowCh);
			if(hSBarHistory.Value>0)
			{
				// Scrolled to 300, this reads sample 299, the last one drawn.
				double[] dValue=(double[])m_ValueList[hSBarHistory.Value-1];
				this.txtVal1.Text=dValue[cbxLab1.SelectedIndex].ToString("0.000")+m_strUnitName[cbxLab1.SelectedIndex];
				this.txtVal2.Text=dValue[cbxLab2.SelectedIndex].ToString("0.000")+m_strUnitName[cbxLab2.SelectedIndex];
			}
			else
			{
				this.txtVal1.Text="";
				this.txtVal2.Text="";			
			}
			for(int i=0;i<5;i++)
			{
				// refresh time
				float fTime=(float)(this.hSBarHistory.Value*m_iScanInterval/1000 + (-i*m_iScanInterval)*(100/this.numUpDownStepSize.Value)/1000);
				labTall[i].Text=fTime.ToString("0.00");
			}
		}

		private void cbxLab1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Midpoint of the channel range. Low 0 and high 10 give an M label of 5.00.
			float fM=(m_fHigh[cbxLab1.SelectedIndex]+m_fLow[cbxLab1.SelectedIndex])/2.0f;
			this.labH1.Text=m_fHigh[cbxLab1.SelectedIndex].ToString("0.00");
			this.labL1.Text=m_fLow[cbxLab1.SelectedIndex].ToString("0.00");
			this.labM1.Text=fM.ToString("0.00");
			// Guards the lookup of sample Value-1 below.
			if(m_ValueList.Count>=hSBarHistory.Value-1)
			{
				if(hSBarHistory.Value>0)
				{
					// Shows the value at the scroll position, not the newest sample, so the box
					// matches the browsed graph.
					double[] dValue=(double[])m_ValueList[hSBarHistory.Value-1];
					this.txtVal1.Text=dValue[cbxLab1.SelectedIndex].ToString("0.000")+m_strUnitName[cbxLab1.SelectedIndex];
				}
				else
				{
					this.txtVal1.Text="";
				}
			}
			// Max and min exist only after the first sample, so before that the labels keep their
			// initial text.
			if(m_bIsUpdateFirstTime)
			{
				this.labMax1.Text=m_dMax[cbxLab1.SelectedIndex].ToString("0.000");
				this.labMin1.Text=m_dMin[cbxLab1.SelectedIndex].ToString("0.000");
			}
		}

		private void cbxLab2_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Same as the first selector, for the right-hand labels and the second value box.
			float fM=(m_fHigh[cbxLab2.SelectedIndex]+m_fLow[cbxLab2.SelectedIndex])/2.0f;
			this.labH2.Text=m_fHigh[cbxLab2.SelectedIndex].ToString("0.00");
			this.labL2.Text=m_fLow[cbxLab2.SelectedIndex].ToString("0.00");
			this.labM2.Text=fM.ToString("0.00");
			if(m_ValueList.Count>=hSBarHistory.Value-1)
			{
				if(hSBarHistory.Value>0)
				{
					double[] dValue=(double[])m_ValueList[hSBarHistory.Value-1];
					this.txtVal2.Text=dValue[cbxLab2.SelectedIndex].ToString("0.000")+m_strUnitName[cbxLab2.SelectedIndex];
				}
				else
				{
					this.txtVal2.Text="";
				}
			}
			if(m_bIsUpdateFirstTime)
			{
				this.labMax2.Text=m_dMax[cbxLab2.SelectedIndex].ToString("0.000");
				this.labMin2.Text=m_dMin[cbxLab2.SelectedIndex].ToString("0.000");
			}
		}

		private void GetDriveFreeSpace(string strDrive)
		{
			// DriveInfoSystem and DriveInfo.GetInfo come from this project. The values are kept in
			// bytes for the file-length check, and the label shows them divided by 1024*1024.
			DriveInfoSystem di=DriveInfo.GetInfo(strDrive);
			this.lngFreeSpace=Convert.ToDouble(di.Available);
			this.lngTotalSpace=Convert.ToDouble(di.Total);
			double dFreeSpace=this.lngFreeSpace/1024/1024;
			double dTotalSpace=this.lngTotalSpace/1024/1024;
			// The label begins with the drive text, and 2147483648 free bytes show as "2048.0
			// Mb(free)".
			this.labelResidual.Text=strDrive+"Residual Capacity is   :  "+dFreeSpace.ToString("0.0")+" Mb(free) / "+dTotalSpace.ToString("0.0")+" Mb(total)";
		}
		private void btnSaveFile_Click(object sender, System.EventArgs e)
		{
			this.SaveFile_Click();
		}
		/// <summary>
		/// Returns true only when a path was chosen and the file was created. Cancel and errors
		/// return false, and errors are shown in a message box.
		/// </summary>
		private bool SaveFile_Click()
		{
			try
			{
				saveFileDialog1.InitialDirectory="C:";
				saveFileDialog1.Filter="Log file (*.csv)|*.csv";
				saveFileDialog1.RestoreDirectory=true;
				// The suggested name carries the module name, and the filter adds the .csv
				// extension.
				saveFileDialog1.FileName="WaveScanLog_"+m_ModuleName;
				if(saveFileDialog1.ShowDialog()==DialogResult.OK)
				{	
					this.m_bSavetoFile=true;
					this.txtFilePath.Text=saveFileDialog1.FileName;
					// Takes the drive prefix of the chosen path, for example "D:" from
					// "D:\\log.csv". This assumes a drive-letter path.
					string strDrive=txtFilePath.Text.Substring(0,2);
					// Free space is taken from the chosen drive, so the capacity check in
					// RefreshWaveScanGraph measures that drive.
					GetDriveFreeSpace(strDrive);
					// The row counter and the length display restart for each new file.
					m_SaveIndex=0;
					m_FileLen=0;
					RefreshHistoryFileLen();

					// FileMode.Create creates or truncates the file now, so later batches are
					// appended to an empty file.
					System.IO.FileStream fStr=new System.IO.FileStream(txtFilePath.Text,System.IO.FileMode.Create);
					if(fStr!=null)
					{
						fStr.Close();
						fStr=null;
					}
					return true;
				}
				else
				{
					// Cancelling empties the path, and the method falls through to return false.
					txtFilePath.Text="";
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.ToString(),"Information",MessageBoxButtons.OK,MessageBoxIcon.Information);
			}
			return false;
		}
		/// <summary>
		/// Appends one CSV row per buffered sample in the form index,time,value0,...,valueN. For
		/// example: "11,h/m/s... 12:5:3:40,1.250,0.000". Time parts are not zero-padded, and the
		/// index continues from m_SaveIndex across batches.
		/// </summary>
		private bool SaveFile(ref ArrayList arrayList,ref ArrayList arrayListTime)
		{
			string strTime;
			string strValue="";
			byte[] buffer;
			int i=0;
			int j=0;

			System.IO.FileStream fileStream=null;
			System.IO.BinaryWriter bWriter=null;
			try
			{
				// Append opens the file that SaveFile_Click created and writes after any earlier
				// batches.
				fileStream=new FileStream(txtFilePath.Text,System.IO.FileMode.Append);
				bWriter=new System.IO.BinaryWriter(fileStream);
				// The two lists must have equal length, because row i pairs values i with time i.
				double[][] dValue=new double[arrayList.Count][];
				for(i=0;i<arrayList.Count;i++)
				{
					dValue[i]=(double[])arrayList[i];
				}
				for(i=0;i<arrayList.Count;i++)
				{
					// Incremented before use, so the first row of a new file is numbered 1.
					m_SaveIndex++;
					strValue+=m_SaveIndex.ToString();
					strTime=(string)arrayListTime[i];
					strValue+=",";
					strValue+=strTime;
					// One column per channel with three decimals each, so every row has
					// m_iChTotal+2 fields.
					for(j=0;j<m_iChTotal;j++)
					{
						strValue+=",";
						strValue+=dValue[i][j].ToString("0.000");
					}
					strValue+="\n";
				}
				// ASCII encoding with "\n" line ends. BinaryWriter.Write(byte[]) writes the raw
				// bytes with no length prefix.
				buffer=System.Text.Encoding.ASCII.GetBytes(strValue);
				bWriter.Write(buffer);
				if(bWriter!=null)	
				{
					// Closing the writer also closes its stream, so the data is on disk before the
					// length check that follows in RefreshWaveScanGraph.
					bWriter.Close();
					bWriter=null;
				}
				if(fileStream!=null)
				{
					fileStream.Close();
					fileStream=null;
				}
			}
			catch(Exception ex)
			{
				if(bWriter!=null)	
				{
					bWriter.Close();
					bWriter=null;
				}
				if(fileStream!=null)
				{
					fileStream.Close();
					fileStream=null;
				}
				MessageBox.Show(ex.ToString(),"Information",MessageBoxButtons.OK,MessageBoxIcon.Information);
				// Callers treat false as the end of file output and clear their buffers.
				return false;
			}
			return true;
		}

		private void checkBoxSaveHis_CheckedChanged(object sender, System.EventArgs e)
		{
			// Choosing the save option without a path opens the file dialog. If the dialog is
			// cancelled, the option is unchecked again.
			if(checkBoxSaveHis.Checked&&this.txtFilePath.Text.Length==0)
			{
				MessageBox.Show("Please choose the save file path!","Information",MessageBoxButtons.OK,MessageBoxIcon.Information);
				if(!this.SaveFile_Click())
				{
					checkBoxSaveHis.Checked=false;
				}
			}
		}

		private void numUpDownScanTime_ValueChanged(object sender, System.EventArgs e)
		{
		}

		private void numUpDownStepSize_ValueChanged(object sender, System.EventArgs e)
		{	
			// The step size cannot exceed the trend's grid line size. A larger entry is reset to
			// that limit, which raises this handler again.
			if((int)numUpDownStepSize.Value<=adamTrend.GridLineSize)
			{
				// The trend takes the step size only when it fits within its grid line size.
				adamTrend.StepSize=(int)numUpDownStepSize.Value;
				// The graph is redrawn from history only when the timer is stopped. Otherwise the
				// next tick redraws it.
				if(!m_timer.Enabled)
				{
					adamTrend.Refresh();
					float[][] fScaling=new float[m_ValueListScaled.Count][];
					for(int i=0;i<m_ValueListScaled.Count;i++)
					{
						fScaling[i]=(float[])m_ValueListScaled[i];
					}
					// The replay ends at the scroll position, so a browsed view stays where it
					// was.
					adamTrend.UpdateGraphSequence(hSBarHistory.Value,fScaling,m_bShowCh);
					adamTrend.CopyGraphSequenceToGraph();
				}
			}
			else
			{
				numUpDownStepSize.Value=adamTrend.GridLineSize;
			}
			// Labels are recomputed for the new spacing, even when the value was clamped above.
			for(int i=0;i<5;i++)
			{
				// refresh time
				float fTime=(float)(this.hSBarHistory.Value*m_iScanInterval/1000 + (-i*m_iScanInterval)*(100/this.numUpDownStepSize.Value)/1000);
				labTall[i].Text=fTime.ToString("0.00");
			}
		}

		/// <summary>
		/// Each pen check box sets its show flag, makes the pen transparent or gives it the swatch
		/// colour, and replays the history so hidden pens vanish from the stored graph too.
		/// checkBox1_CheckedChanged to checkBox7_CheckedChanged do the same for their own pens.
		/// </summary>
		private void checkBox0_CheckedChanged(object sender, System.EventArgs e)
		{
			m_bShowCh[0]=m_checkBoxs[0].Checked;
			if(m_checkBoxs[0].Checked)
			{
				adamTrend.Pen0Color=this.panelCh0.BackColor;
			}
			else
			{
				adamTrend.Pen0Color=Color.Transparent;
			}
			Rescale();
		}

		private void checkBox1_CheckedChanged(object sender, System.EventArgs e)
		{
			m_bShowCh[1]=m_checkBoxs[1].Checked;
			if(m_checkBoxs[1].Checked)
			{
				adamTrend.Pen1Color=this.panelCh1.BackColor;
			}
			else
			{
				adamTrend.Pen1Color=Color.Transparent;
			}
			Rescale();
		}

		private void checkBox2_CheckedChanged(object sender, System.EventArgs e)
		{
			m_bShowCh[2]=m_checkBoxs[2].Checked;
			if(m_checkBoxs[2].Checked)
			{
				adamTrend.Pen2Color=this.panelCh2.BackColor;
			}
			else
			{
				adamTrend.Pen2Color=Color.Transparent;
			}
			Rescale();
		}

		private void checkBox3_CheckedChanged(object sender, System.EventArgs e)
		{
			m_bShowCh[3]=m_checkBoxs[3].Checked;
			if(m_checkBoxs[3].Checked)
			{
				adamTrend.Pen3Color=this.panelCh3.BackColor;
			}
			else
			{
				adamTrend.Pen3Color=Color.Transparent;
			}
			Rescale();
		}

		private void checkBox4_CheckedChanged(object sender, System.EventArgs e)
		{
			m_bShowCh[4]=m_checkBoxs[4].Checked;
			if(m_checkBoxs[4].Checked)
			{
				adamTrend.Pen4Color=this.panelCh4.BackColor;
			}
			else
			{
				adamTrend.Pen4Color=Color.Transparent;
			}
			Rescale();
		}

		private void checkBox5_CheckedChanged(object sender, System.EventArgs e)
		{
			m_bShowCh[5]=m_checkBoxs[5].Checked;
			if(m_checkBoxs[5].Checked)
			{
				adamTrend.Pen5Color=this.panelCh5.BackColor;
			}
			else
			{
				adamTrend.Pen5Color=Color.Transparent;
			}
			Rescale();
		}

		private void checkBox6_CheckedChanged(object sender, System.EventArgs e)
		{
			m_bShowCh[6]=m_checkBoxs[6].Checked;
			if(m_checkBoxs[6].Checked)
			{
				adamTrend.Pen6Color=this.panelCh6.BackColor;
			}
			else
			{
				adamTrend.Pen6Color=Color.Transparent;
			}
			Rescale();
		}

		private void checkBox7_CheckedChanged(object sender, System.EventArgs e)
		{
			m_bShowCh[7]=m_checkBoxs[7].Checked;
			if(m_checkBoxs[7].Checked)
			{
				adamTrend.Pen7Color=this.panelCh7.BackColor;
			}
			else
			{
				adamTrend.Pen7Color=Color.Transparent;
			}
			Rescale();
		}

		private void cbxLab1_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
		}

		private void cbxLab2_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
		}

		private void numUpDownHistorySize_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Return applies the settings at once, including the history clear done in
			// ApplySetting.
			if(e.KeyCode==Keys.Return)
			{
				this.ApplySetting();
				MessageBox.Show("Apply setting successfully.");
			}
		}

		/// <summary>
		/// Same as the history size box: Return applies both settings and clears the history.
		/// </summary>
		private void numUpDownScanTime_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode==Keys.Return)
			{
				this.ApplySetting();
				MessageBox.Show("Apply setting successfully.");
			}
		}

		private void cbxLab2_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Any key released in this box returns the selection to channel 0.
			cbxLab2.SelectedIndex=0;
		}

		private void cbxLab1_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Any key released in this box returns the selection to channel 0.
			cbxLab1.SelectedIndex=0;
		}

		/// <summary>
		/// Writes the whole history buffer to a new file with rows of index,value0,...,valueN.
		/// There are no timestamps, and the index starts at 1.
		/// </summary>
		private void btnSaveHistory_Click(object sender, System.EventArgs e)
		{
			// The whole file text is built in memory before one write, so a full 36000-sample
			// buffer becomes one large string.
			string strValue="";
			byte[] buffer;
			int i=0;
			int j=0;

			System.IO.FileStream fileStream=null;
			System.IO.BinaryWriter bWriter=null;
			try
			{
				saveFileDialog1.InitialDirectory="C:";
				saveFileDialog1.Filter="Log file (*.csv)|*.csv";
				saveFileDialog1.RestoreDirectory=true;
				saveFileDialog1.FileName="HistoryLog_"+m_ModuleName;
				if(saveFileDialog1.ShowDialog()==DialogResult.OK)
				{
					// Create truncates any existing file of that name, so the file holds only this
					// snapshot.
					fileStream=new FileStream(saveFileDialog1.FileName,System.IO.FileMode.Create);
					bWriter=new System.IO.BinaryWriter(fileStream);
					double[][] dValue=new double[m_ValueList.Count][];
					for(i=0;i<m_ValueList.Count;i++)
					{
						dValue[i]=(double[])m_ValueList[i];
					}
					for(i=0;i<m_ValueList.Count;i++)
					{
						// Rows are numbered from 1 by their position in the buffer. For example, a
						// two-channel sample gives "1,0.500,2.000".
						strValue+=(i+1).ToString();
						for(j=0;j<m_iChTotal;j++)
						{
							strValue+=",";
							strValue+=dValue[i][j].ToString("0.000");
						}
						strValue+="\n";
					}
					buffer=System.Text.Encoding.ASCII.GetBytes(strValue);
					bWriter.Write(buffer);
					if(bWriter!=null)	
					{
						bWriter.Close();
						bWriter=null;
					}
					if(fileStream!=null)
					{
						fileStream.Close();
						fileStream=null;
					}
				}
			}
			catch(Exception ex)
			{
				if(bWriter!=null)	
				{
					bWriter.Close();
					bWriter=null;
				}
				if(fileStream!=null)
				{
					fileStream.Close();
					fileStream=null;
				}
				MessageBox.Show(ex.ToString(),"Information",MessageBoxButtons.OK,MessageBoxIcon.Information);
			}
		}
		/// <summary>
		/// Each pen combo box carries its pen index 0..7 in Tag. The selected item index becomes
		/// the channel shown on that pen.
		/// </summary>
		private void cbxDrawingLine_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			ComboBox cbxDrawingLine=(ComboBox)sender;
			// Tag holds the pen number as a string from the designer, "0" to "7", and
			// Convert.ToInt32 parses it. This also runs when SetChComboBox sets the initial
			// selection.
			m_iSelectedCh[Convert.ToInt32(cbxDrawingLine.Tag)]=cbxDrawingLine.SelectedIndex;
		}
	}
}
