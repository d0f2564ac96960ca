/*
 * Provides a live tuning window for one PID loop on a serial module. A 500 ms timer redraws SV, PV
 * and MV as text, percent bars and a three-pen trend, all read from the cached values that
 * adamCom.Pid(m_iAddr) returns. The mode combo, the SV trackbar and Enter in an edit box each
 * change one value. Most of these handlers pause this form's timer and the caller's timer, check
 * the value against limits from the same cache, write it through SetPIDValue, and update the cache
 * only if the write succeeds. They then call RefreshStaticFields and restart both timers. The
 * graph range boxes change only the range arrays shared with the caller; they send nothing to the
 * device.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Advantech.Adam;
using Advantech.Graph;
using System.Threading;

namespace Advantech.AdamForm
{
	/// <summary>
	/// Tuning window for one loop of one module. It reads cached values through
	/// adamCom.Pid(m_iAddr) buffers, writes through SetPIDValue, and updates the buffer only after
	/// a write succeeds.
	/// </summary>
	public class FormAdam4022TTune : System.Windows.Forms.Form
	{
		/// <summary>
		/// Trend chart fed by RefreshAllFields with one sample per tick: SV, PV and MV as percents
		/// on pens 0, 1 and 2. Its Y axis is set to 0..100 in the designer.
		/// </summary>
		private Advantech.Graph.AdamTrend adamTrend1;
		private System.Windows.Forms.TextBox txtKD;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox txtKI;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox txtKP;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox txtLoop;
		private System.Windows.Forms.ComboBox cbxControl;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Panel panel10;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.Panel panel9;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Panel panel8;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.TextBox txtGraphLow;
		private System.Windows.Forms.TextBox txtGraphHigh;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label lblSVHigh;
		private System.Windows.Forms.Label lblSVLow;
		private System.Windows.Forms.TextBox txtMV;
		private System.Windows.Forms.ProgressBar progressBarMV;
		private System.Windows.Forms.TextBox txtPV;
		private System.Windows.Forms.ProgressBar progressBarPV;
		/// <summary>
		/// Set-value slider. The designer gives it a range of 0..20 with LargeChange 2, so each
		/// step is one twentieth of the graph range. The SV scaling code relies on that Maximum.
		/// </summary>
		private System.Windows.Forms.TrackBar trackBarSV;
		private System.Windows.Forms.TextBox txtSV;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.Label label17;
		/// <summary>
		/// This form's own 500 ms refresh timer. It is created in the components container, so
		/// Dispose stops it along with the form. It is distinct from mainTimer, which belongs to
		/// the caller.
		/// </summary>
		private System.Windows.Forms.Timer timer1;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

        /// <summary>
        /// Balloon tooltips for the three gain boxes. The constructor builds them, not the
        /// designer.
        /// </summary>
        System.Windows.Forms.ToolTip	toolTipKP;
        System.Windows.Forms.ToolTip	toolTipKI;
        System.Windows.Forms.ToolTip	toolTipKD;
        /// <summary>
        /// Serial transport for every read and write in this window. The code reaches cached values
        /// through Pid(m_iAddr).GetBuffer* and SetBuffer*, and writes to the device through
        /// SetPIDValue.
        /// </summary>
        private Advantech.Adam.AdamCom adamCom;
        /// <summary>
        /// The loop this window tunes. It is passed to every Pid buffer call, and its integer value
        /// indexes the four range arrays.
        /// </summary>
        Advantech.Adam.PID_Loop m_loopBase;

        /// <summary>
        /// The caller's polling timer. It is disabled around each device write here and then
        /// re-enabled, so polling from both windows pauses while a value is written.
        /// </summary>
        System.Windows.Forms.Timer mainTimer;
        /// <summary>
        /// Graph high and low for PV, one entry per loop. They scale SV and PV into percents and
        /// map SV onto the trackbar. The graph range boxes change them in place.
        /// </summary>
        float[] m_pv1LblHigh;
        float[] m_pv1LblLow;
        /// <summary>
        /// The second pair of ranges takes part only in the equality checks that decide whether a
        /// refresh may run. No scaling uses them.
        /// </summary>
        float[] m_pv2LblHigh;
        float[] m_pv2LblLow;

        /// <summary>
        /// Module address on the serial link, passed to every Pid call.
        /// </summary>
        int m_iAddr;
        /// <summary>
        /// Protocol selector read by both SetPIDValue overloads.
        /// </summary>
        int m_iType;
        /// <summary>
        /// Trackbar position last set by code. trackBarSV_ValueChanged compares against it to tell
        /// a user move apart from a programmatic one.
        /// </summary>
        int trackSVValue;
        /// <summary>
        /// Reused buffer for the three trend samples, refilled on each successful refresh.
        /// </summary>
        float[] m_dVals;

		/// <summary>
		/// Constructor
		/// </summary>
        public FormAdam4022TTune(ref int trackSVValue, ref float[] m_pv1LblHigh, ref float[] m_pv1LblLow, ref float[] m_pv2LblHigh, ref float[] m_pv2LblLow, ref System.Windows.Forms.Timer timer1, ref Advantech.Adam.AdamCom adamCom, int i_iType, int i_iAddr, Advantech.Adam.PID_Loop i_pidloop)
		{          
			// Must run first, because the tooltip setup below attaches to txtKP, txtKI and txtKD,
			// which this call creates.
			InitializeComponent();
            // Holds one sample for each of the three trend pens.
            m_dVals = new float[3];
            // Arrays are reference types, so these fields refer to the caller's own arrays. A
            // graph range accepted in this window is therefore visible to the caller too.
            this.m_pv1LblHigh = m_pv1LblHigh;
            this.m_pv1LblLow = m_pv1LblLow;
            this.m_pv2LblHigh = m_pv2LblHigh;
            this.m_pv2LblLow = m_pv2LblLow;
            // The transport is shared with the caller, so both windows read and write the same
            // cached PID buffers.
            this.adamCom = adamCom;

            // Kept for every Pid call, so this window always talks to the one module it was opened
            // for.
            m_iAddr = i_iAddr;
            m_iType = i_iType;
            // Also decides whether Load shows 0 or 1 as the loop number.
            m_loopBase = i_pidloop;
            // The caller's timer is kept so that it can be paused during every write from this
            // window and restarted afterwards.
            this.mainTimer = timer1;
            
			// The tooltips state the same 0 to 10 limit that the KP, KI and KD handlers check.
			this.toolTipKP						= new System.Windows.Forms.ToolTip();
			// The balloon stays up for 7 seconds and appears after half a second of hovering. The
			// two tooltips below use the same timing.
			this.toolTipKP.AutoPopDelay			= 7000;
			this.toolTipKP.InitialDelay			= 500;
			this.toolTipKP.ReshowDelay			= 500;
			this.toolTipKP.ShowAlways			= true;
			this.toolTipKP.IsBalloon			= true;
			this.toolTipKP.ToolTipIcon			= ToolTipIcon.Info;
			this.toolTipKP.ToolTipTitle			= "Note:";
			// strTip is reused for the KI and KD tooltips. Only the gain name changes in each
			// message.
			System.String strTip				= "KP value MUST 0.0 <= value <= 10.0\nAnd press Enter after key in a new value.";
			this.toolTipKP.SetToolTip(this.txtKP,strTip);

			this.toolTipKI						= new System.Windows.Forms.ToolTip();
			this.toolTipKI.AutoPopDelay			= 7000;
			this.toolTipKI.InitialDelay			= 500;
			this.toolTipKI.ReshowDelay			= 500;
			this.toolTipKI.ShowAlways			= true;
			this.toolTipKI.IsBalloon			= true;
			this.toolTipKI.ToolTipIcon			= ToolTipIcon.Info;
			this.toolTipKI.ToolTipTitle			= "Note:";
			strTip								= "KI value MUST 0.0 <= value <= 10.0\nAnd press Enter after key in a new value.";
			this.toolTipKI.SetToolTip(this.txtKI,strTip);

			this.toolTipKD						= new System.Windows.Forms.ToolTip();
			this.toolTipKD.AutoPopDelay			= 7000;
			this.toolTipKD.InitialDelay			= 500;
			this.toolTipKD.ReshowDelay			= 500;
			this.toolTipKD.ShowAlways			= true;
			this.toolTipKD.IsBalloon			= true;
			this.toolTipKD.ToolTipIcon			= ToolTipIcon.Info;
			this.toolTipKD.ToolTipTitle			= "Note:";
			strTip								= "KD value MUST 0.0 <= value <= 10.0\nAnd press Enter after key in a new value.";
			this.toolTipKD.SetToolTip(this.txtKD,strTip);			
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// components is non-null here, since InitializeComponent always creates it. It owns
			// timer1, so disposing it stops the refresh ticks. The caller's mainTimer is left
			// alone.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAdam4022TTune));
			this.adamTrend1 = new Advantech.Graph.AdamTrend();
			this.txtKD = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.txtKI = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.txtKP = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.txtLoop = new System.Windows.Forms.TextBox();
			this.cbxControl = new System.Windows.Forms.ComboBox();
			this.label10 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.panel10 = new System.Windows.Forms.Panel();
			this.label16 = new System.Windows.Forms.Label();
			this.panel9 = new System.Windows.Forms.Panel();
			this.label15 = new System.Windows.Forms.Label();
			this.panel8 = new System.Windows.Forms.Panel();
			this.label14 = new System.Windows.Forms.Label();
			this.txtGraphLow = new System.Windows.Forms.TextBox();
			this.txtGraphHigh = new System.Windows.Forms.TextBox();
			this.panel4 = new System.Windows.Forms.Panel();
			this.label1 = new System.Windows.Forms.Label();
			this.lblSVHigh = new System.Windows.Forms.Label();
			this.lblSVLow = new System.Windows.Forms.Label();
			this.txtMV = new System.Windows.Forms.TextBox();
			this.progressBarMV = new System.Windows.Forms.ProgressBar();
			this.txtPV = new System.Windows.Forms.TextBox();
			this.progressBarPV = new System.Windows.Forms.ProgressBar();
			this.trackBarSV = new System.Windows.Forms.TrackBar();
			this.txtSV = new System.Windows.Forms.TextBox();
			this.label19 = new System.Windows.Forms.Label();
			this.label18 = new System.Windows.Forms.Label();
			this.label17 = new System.Windows.Forms.Label();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.panel4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.trackBarSV)).BeginInit();
			this.SuspendLayout();
			// 
			// adamTrend1
			// 
			this.adamTrend1.DrawType = Advantech.Graph.DrawType.TrendRT;
			this.adamTrend1.GridBackColor = System.Drawing.Color.Black;
			this.adamTrend1.GridColor = System.Drawing.Color.DarkGreen;
			this.adamTrend1.HorLabOrientation = Advantech.Graph.enumHorLabOrientation.Int_Left_ExtWidth_Right;
			this.adamTrend1.HorLabType = Advantech.Graph.enumHorLabType.Index;
			this.adamTrend1.Location = new System.Drawing.Point(80, 216);
			this.adamTrend1.MaximumY = 100F;
			this.adamTrend1.MinimumY = 0F;
			this.adamTrend1.Name = "adamTrend1";
			this.adamTrend1.Pen0Color = System.Drawing.Color.Blue;
			this.adamTrend1.Pen1Color = System.Drawing.Color.Yellow;
			this.adamTrend1.Pen2Color = System.Drawing.Color.Red;
			this.adamTrend1.Pen3Color = System.Drawing.Color.Green;
			this.adamTrend1.Pen4Color = System.Drawing.Color.Blue;
			this.adamTrend1.Pen5Color = System.Drawing.Color.Plum;
			this.adamTrend1.Pen6Color = System.Drawing.Color.Gray;
			this.adamTrend1.Pen7Color = System.Drawing.Color.White;
			this.adamTrend1.Registration = "YOUR_REGISTRATION_KEY";
			this.adamTrend1.Size = new System.Drawing.Size(296, 160);
			this.adamTrend1.TabIndex = 20;
			this.adamTrend1.Text = "adamTrend1";
			this.adamTrend1.VerLabOrientation = Advantech.Graph.enumVerLabOrientation.Step_Left_Right;
			this.adamTrend1.VerLabUnit = "";
			// 
			// txtKD
			// 
			this.txtKD.Location = new System.Drawing.Point(312, 184);
			this.txtKD.MaxLength = 6;
			this.txtKD.Name = "txtKD";
			this.txtKD.Size = new System.Drawing.Size(64, 20);
			this.txtKD.TabIndex = 21;
			this.txtKD.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtKD_KeyPress);
			this.txtKD.Leave += new System.EventHandler(this.txtStatic_LostFocus);
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(264, 184);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(40, 24);
			this.label4.TabIndex = 22;
			this.label4.Text = "KD:";
			// 
			// txtKI
			// 
			this.txtKI.Location = new System.Drawing.Point(184, 184);
			this.txtKI.MaxLength = 6;
			this.txtKI.Name = "txtKI";
			this.txtKI.Size = new System.Drawing.Size(64, 20);
			this.txtKI.TabIndex = 23;
			this.txtKI.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtKI_KeyPress);
			this.txtKI.Leave += new System.EventHandler(this.txtStatic_LostFocus);
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(136, 184);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(40, 24);
			this.label3.TabIndex = 24;
			this.label3.Text = "KI:";
			// 
			// txtKP
			// 
			this.txtKP.Location = new System.Drawing.Point(56, 184);
			this.txtKP.MaxLength = 6;
			this.txtKP.Name = "txtKP";
			this.txtKP.Size = new System.Drawing.Size(64, 20);
			this.txtKP.TabIndex = 25;
			this.txtKP.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtKP_KeyPress);
			this.txtKP.Leave += new System.EventHandler(this.txtStatic_LostFocus);
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(8, 184);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(40, 24);
			this.label2.TabIndex = 26;
			this.label2.Text = "KP:";
			// 
			// txtLoop
			// 
			this.txtLoop.Location = new System.Drawing.Point(8, 32);
			this.txtLoop.Name = "txtLoop";
			this.txtLoop.ReadOnly = true;
			this.txtLoop.Size = new System.Drawing.Size(104, 20);
			this.txtLoop.TabIndex = 27;
			// 
			// cbxControl
			// 
			this.cbxControl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxControl.Items.AddRange(new object[] {
            "Free",
            "Auto",
            "Manual"});
			this.cbxControl.Location = new System.Drawing.Point(8, 88);
			this.cbxControl.Name = "cbxControl";
			this.cbxControl.Size = new System.Drawing.Size(104, 22);
			this.cbxControl.TabIndex = 28;
			this.cbxControl.SelectedIndexChanged += new System.EventHandler(this.cbxControl_SelectedIndexChanged);
			// 
			// label10
			// 
			this.label10.Location = new System.Drawing.Point(8, 64);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(104, 24);
			this.label10.TabIndex = 29;
			this.label10.Text = "Control mode:";
			// 
			// label9
			// 
			this.label9.Location = new System.Drawing.Point(8, 8);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(104, 24);
			this.label9.TabIndex = 30;
			this.label9.Text = "Loop:";
			// 
			// panel10
			// 
			this.panel10.BackColor = System.Drawing.Color.Red;
			this.panel10.Location = new System.Drawing.Point(328, 384);
			this.panel10.Name = "panel10";
			this.panel10.Size = new System.Drawing.Size(48, 16);
			this.panel10.TabIndex = 31;
			// 
			// label16
			// 
			this.label16.Location = new System.Drawing.Point(288, 384);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(32, 16);
			this.label16.TabIndex = 32;
			this.label16.Text = "MV";
			// 
			// panel9
			// 
			this.panel9.BackColor = System.Drawing.Color.Yellow;
			this.panel9.Location = new System.Drawing.Point(224, 384);
			this.panel9.Name = "panel9";
			this.panel9.Size = new System.Drawing.Size(48, 16);
			this.panel9.TabIndex = 33;
			// 
			// label15
			// 
			this.label15.Location = new System.Drawing.Point(184, 384);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(32, 16);
			this.label15.TabIndex = 34;
			this.label15.Text = "PV";
			// 
			// panel8
			// 
			this.panel8.BackColor = System.Drawing.Color.Blue;
			this.panel8.Location = new System.Drawing.Point(120, 384);
			this.panel8.Name = "panel8";
			this.panel8.Size = new System.Drawing.Size(48, 16);
			this.panel8.TabIndex = 35;
			// 
			// label14
			// 
			this.label14.Location = new System.Drawing.Point(80, 384);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(32, 16);
			this.label14.TabIndex = 36;
			this.label14.Text = "SV";
			// 
			// txtGraphLow
			// 
			this.txtGraphLow.Location = new System.Drawing.Point(8, 352);
			this.txtGraphLow.Name = "txtGraphLow";
			this.txtGraphLow.Size = new System.Drawing.Size(64, 20);
			this.txtGraphLow.TabIndex = 37;
			this.txtGraphLow.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtGraphLow_KeyPress);
			this.txtGraphLow.Leave += new System.EventHandler(this.txtStatic_LostFocus);
			// 
			// txtGraphHigh
			// 
			this.txtGraphHigh.Location = new System.Drawing.Point(8, 216);
			this.txtGraphHigh.Name = "txtGraphHigh";
			this.txtGraphHigh.Size = new System.Drawing.Size(64, 20);
			this.txtGraphHigh.TabIndex = 38;
			this.txtGraphHigh.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtGraphHigh_KeyPress);
			this.txtGraphHigh.Leave += new System.EventHandler(this.txtStatic_LostFocus);
			// 
			// panel4
			// 
			this.panel4.BackColor = System.Drawing.Color.SkyBlue;
			this.panel4.Controls.Add(this.label1);
			this.panel4.Controls.Add(this.lblSVHigh);
			this.panel4.Controls.Add(this.lblSVLow);
			this.panel4.Controls.Add(this.txtMV);
			this.panel4.Controls.Add(this.progressBarMV);
			this.panel4.Controls.Add(this.txtPV);
			this.panel4.Controls.Add(this.progressBarPV);
			this.panel4.Controls.Add(this.trackBarSV);
			this.panel4.Controls.Add(this.txtSV);
			this.panel4.Controls.Add(this.label19);
			this.panel4.Controls.Add(this.label18);
			this.panel4.Controls.Add(this.label17);
			this.panel4.Location = new System.Drawing.Point(120, 8);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(256, 160);
			this.panel4.TabIndex = 39;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(232, 120);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(16, 24);
			this.label1.TabIndex = 0;
			this.label1.Text = "%";
			// 
			// lblSVHigh
			// 
			this.lblSVHigh.ForeColor = System.Drawing.Color.Blue;
			this.lblSVHigh.Location = new System.Drawing.Point(144, 48);
			this.lblSVHigh.Name = "lblSVHigh";
			this.lblSVHigh.Size = new System.Drawing.Size(48, 24);
			this.lblSVHigh.TabIndex = 1;
			this.lblSVHigh.Text = "100";
			this.lblSVHigh.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblSVLow
			// 
			this.lblSVLow.ForeColor = System.Drawing.Color.Blue;
			this.lblSVLow.Location = new System.Drawing.Point(36, 48);
			this.lblSVLow.Name = "lblSVLow";
			this.lblSVLow.Size = new System.Drawing.Size(48, 24);
			this.lblSVLow.TabIndex = 2;
			this.lblSVLow.Text = "0";
			this.lblSVLow.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// txtMV
			// 
			this.txtMV.Location = new System.Drawing.Point(176, 120);
			this.txtMV.Name = "txtMV";
			this.txtMV.Size = new System.Drawing.Size(56, 20);
			this.txtMV.TabIndex = 3;
			this.txtMV.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMV_KeyPress);
			this.txtMV.Leave += new System.EventHandler(this.txtStatic_LostFocus);
			// 
			// progressBarMV
			// 
			this.progressBarMV.Location = new System.Drawing.Point(56, 120);
			this.progressBarMV.Name = "progressBarMV";
			this.progressBarMV.Size = new System.Drawing.Size(112, 24);
			this.progressBarMV.TabIndex = 4;
			// 
			// txtPV
			// 
			this.txtPV.Location = new System.Drawing.Point(176, 72);
			this.txtPV.Name = "txtPV";
			this.txtPV.ReadOnly = true;
			this.txtPV.Size = new System.Drawing.Size(56, 20);
			this.txtPV.TabIndex = 5;
			// 
			// progressBarPV
			// 
			this.progressBarPV.Location = new System.Drawing.Point(56, 72);
			this.progressBarPV.Name = "progressBarPV";
			this.progressBarPV.Size = new System.Drawing.Size(112, 24);
			this.progressBarPV.TabIndex = 6;
			// 
			// trackBarSV
			// 
			this.trackBarSV.LargeChange = 2;
			this.trackBarSV.Location = new System.Drawing.Point(48, 16);
			this.trackBarSV.Maximum = 20;
			this.trackBarSV.Name = "trackBarSV";
			this.trackBarSV.Size = new System.Drawing.Size(128, 45);
			this.trackBarSV.TabIndex = 7;
			this.trackBarSV.ValueChanged += new System.EventHandler(this.trackBarSV_ValueChanged);
			// 
			// txtSV
			// 
			this.txtSV.Location = new System.Drawing.Point(176, 16);
			this.txtSV.Name = "txtSV";
			this.txtSV.Size = new System.Drawing.Size(56, 20);
			this.txtSV.TabIndex = 8;
			this.txtSV.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSV_KeyPress);
			this.txtSV.Leave += new System.EventHandler(this.txtStatic_LostFocus);
			// 
			// label19
			// 
			this.label19.Location = new System.Drawing.Point(8, 120);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(32, 16);
			this.label19.TabIndex = 9;
			this.label19.Text = "MV";
			// 
			// label18
			// 
			this.label18.Location = new System.Drawing.Point(8, 72);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(32, 16);
			this.label18.TabIndex = 10;
			this.label18.Text = "PV";
			// 
			// label17
			// 
			this.label17.Location = new System.Drawing.Point(8, 16);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(32, 16);
			this.label17.TabIndex = 11;
			this.label17.Text = "SV";
			// 
			// timer1
			// 
			this.timer1.Interval = 500;
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// FormAdam4022TTune
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(412, 430);
			this.Controls.Add(this.adamTrend1);
			this.Controls.Add(this.txtKD);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.txtKI);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.txtKP);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.txtLoop);
			this.Controls.Add(this.cbxControl);
			this.Controls.Add(this.label10);
			this.Controls.Add(this.label9);
			this.Controls.Add(this.panel10);
			this.Controls.Add(this.label16);
			this.Controls.Add(this.panel9);
			this.Controls.Add(this.label15);
			this.Controls.Add(this.panel8);
			this.Controls.Add(this.label14);
			this.Controls.Add(this.txtGraphLow);
			this.Controls.Add(this.txtGraphHigh);
			this.Controls.Add(this.panel4);
			this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "FormAdam4022TTune";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Adam4022T PID Tuning";
			this.Load += new System.EventHandler(this.FormAdam4022TTune_Load);
			this.panel4.ResumeLayout(false);
			this.panel4.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.trackBarSV)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

        /// <summary>
        /// The refresh timer starts only if the ranges are valid, so the bars are never scaled by a
        /// zero span.
        /// </summary>
        private void FormAdam4022TTune_Load(object sender, System.EventArgs e)
        {
            // Loop0 shows "0" and any other loop value shows "1".
            if (m_loopBase == PID_Loop.Loop0)
                txtLoop.Text = "0";
            else
                txtLoop.Text = "1";               
     
            //-- Refresh UI
            if (RefreshStaticFields())
                timer1.Enabled = true;
            else
                MessageBox.Show("Hi-Lo range Setting is invalid!", "Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
        
        }       

        /// <summary>
        /// Integer write, used for the control mode.
        /// </summary>
        private bool SetPIDValue(PID_Loop i_loop, PID_Addr i_addr, int i_iValue)
        {
            // m_iType chooses the protocol. 0 means ASCII and any other value means Modbus.
            if (m_iType == 0)
                return adamCom.Pid(m_iAddr).AsciiSetValue(i_loop, i_addr, i_iValue);
            else
                return adamCom.Pid(m_iAddr).ModbusSetValue(i_loop, i_addr, i_iValue);
            
        }

        /// <summary>
        /// Float overload, used for SV, MV and the gains.
        /// </summary>
        private bool SetPIDValue(PID_Loop i_loop, PID_Addr i_addr, float i_fValue)
        {
            // Same protocol choice as the integer overload. The float argument selects the float
            // write on the device side.
            if (m_iType == 0)
                return adamCom.Pid(m_iAddr).AsciiSetValue(i_loop, i_addr, i_fValue);
            else
                return adamCom.Pid(m_iAddr).ModbusSetValue(i_loop, i_addr, i_fValue);
        }
       
        /// <summary>
        /// Reloads the fields that change only on user action: mode, graph range, gains, SV and the
        /// trackbar. Returns false without changing anything if a range is empty.
        /// </summary>
        private bool RefreshStaticFields()
        {            
            // Both ranges for this loop must have high different from low, because high minus low
            // is a divisor in the bar and trackbar scaling. Nothing is shown or set when the check
            // fails.
            if (m_pv1LblHigh[Convert.ToInt32(m_loopBase)] == m_pv1LblLow[Convert.ToInt32(m_loopBase)] ||
                m_pv2LblHigh[Convert.ToInt32(m_loopBase)] == m_pv2LblLow[Convert.ToInt32(m_loopBase)])
                return false;
        
            // The combo index equals the mode value in word 0. Free, Auto and Manual are 0, 1 and
            // 2.
            cbxControl.SelectedIndex = adamCom.Pid(m_iAddr).GetBufferInt(m_loopBase, (PID_Addr)0);
            // In Auto mode (1), MV is read-only because the loop computes it.
            if (adamCom.Pid(m_iAddr).GetBufferInt(m_loopBase, (PID_Addr)0) == 1)
                txtMV.ReadOnly = true;
            else
                txtMV.ReadOnly = false;

            // The graph range comes from the shared arrays, not from the device, and the "#0.000"
            // format rounds to three decimals. For example, 12.3456 is shown as "12.346".
            txtGraphHigh.Text = m_pv1LblHigh[Convert.ToInt32(m_loopBase)].ToString("#0.000");
            txtGraphLow.Text = m_pv1LblLow[Convert.ToInt32(m_loopBase)].ToString("#0.000");

            // Words 31, 32 and 33 hold KP, KI and KD. These boxes are rewritten on every static
            // refresh, which is how a rejected entry is replaced by the cached gain.
            txtKP.Text = adamCom.Pid(m_iAddr).GetBufferFloat(m_loopBase, (PID_Addr)31).ToString("#0.000");
            txtKI.Text = adamCom.Pid(m_iAddr).GetBufferFloat(m_loopBase, (PID_Addr)32).ToString("#0.000");
            txtKD.Text = adamCom.Pid(m_iAddr).GetBufferFloat(m_loopBase, (PID_Addr)33).ToString("#0.000");

            // Word 10 is SV, the same word the trackbar and SV box write.
            float fvalue = adamCom.Pid(m_iAddr).GetBufferFloat(m_loopBase, (PID_Addr)10);
            txtSV.Text = fvalue.ToString("#0.000");

            // Maps SV from the graph range onto the trackbar's 0..Maximum steps. Example: low 0,
            // high 200, SV 50, Maximum 20 gives (50-0)*20/200 = 5. The earlier equality check
            // keeps the divisor nonzero, but an SV outside the graph range gives a value outside
            // the trackbar range.
            // trackSVValue must match the trackbar before it moves, so the ValueChanged event raised
            // by the assignment below returns at once and does not write SV back to the device.
            trackSVValue = Convert.ToInt32((adamCom.Pid(m_iAddr).GetBufferFloat(m_loopBase, (PID_Addr)10) - m_pv1LblLow[Convert.ToInt32(m_loopBase)]) * (float)trackBarSV.Maximum /
                (m_pv1LblHigh[Convert.ToInt32(m_loopBase)] - m_pv1LblLow[Convert.ToInt32(m_loopBase)]));
            // Convert.ToInt32 rounds to the nearest step, with ties to even. For example, 12.5
            // becomes 12, so an SV between two steps sits at the nearer one.
            trackBarSV.Value = trackSVValue;

            // The slider end labels copy the already formatted graph texts, so they always match
            // the graph high and low boxes.
            lblSVHigh.Text = txtGraphHigh.Text;
            lblSVLow.Text = txtGraphLow.Text;

            // Reaching here means the display is in step with the cache. Callers use true to
            // decide whether to start or keep the refresh timer.
            return true;
        }

        /// <summary>
        /// Called only from the 500 ms tick. It redraws the fast-changing values SV, PV and MV as
        /// percents, updates the bars and text, and pushes one trend sample. It returns false
        /// before touching any control if a range is empty.
        /// </summary>
        private bool RefreshAllFields()
        {   
            // Also requires buffer words 16 and 17 to differ, since their difference scales MV.
            // They are compared as ints here but used as floats below, so two floats with the same
            // integer part still fail this check.
            if (m_pv1LblHigh[Convert.ToInt32(m_loopBase)] == m_pv1LblLow[Convert.ToInt32(m_loopBase)] ||
                m_pv2LblHigh[Convert.ToInt32(m_loopBase)] == m_pv2LblLow[Convert.ToInt32(m_loopBase)] ||
                adamCom.Pid(m_iAddr).GetBufferInt(m_loopBase, (PID_Addr)16) == adamCom.Pid(m_iAddr).GetBufferInt(m_loopBase, (PID_Addr)17))
                return false;

            //-- SV		
            int i = Convert.ToInt32((adamCom.Pid(m_iAddr).GetBufferFloat(m_loopBase, (PID_Addr)10) - m_pv1LblLow[Convert.ToInt32(m_loopBase)]) * 100 / 
                (m_pv1LblHigh[Convert.ToInt32(m_loopBase)] - m_pv1LblLow[Convert.ToInt32(m_loopBase)]));          


            //-- PV
            float fvalue;
            // j keeps the unclamped PV percent for the trend, while the bar gets a clamped copy.
            int j;
            // A nonzero value in word 73 hides the PV text, but the bar and trend below are still
            // computed from word 18.
            if (adamCom.Pid(m_iAddr).GetBufferInt(m_loopBase, (PID_Addr)73) == 0)
            {
                // Word 18 is PV, the process value read back from the loop.
                fvalue = adamCom.Pid(m_iAddr).GetBufferFloat(m_loopBase, (PID_Addr)18);
                txtPV.Text = fvalue.ToString("#0.000");
            }
            else
                txtPV.Text = "*****";
            // PV as a percent of the graph range, same scale as SV. ProgressBar defaults to
            // 0..100, so a PV outside the graph range is shown at the bar's nearer end.
            j = Convert.ToInt32((adamCom.Pid(m_iAddr).GetBufferFloat(m_loopBase, (PID_Addr)18) - m_pv1LblLow[Convert.ToInt32(m_loopBase)]) * 100 /
                (m_pv1LblHigh[Convert.ToInt32(m_loopBase)] - m_pv1LblLow[Convert.ToInt32(m_loopBase)]));
            progressBarPV.Value = Math.Max(progressBarPV.Minimum, Math.Min(progressBarPV.Maximum, j));

            //-- MV
            fvalue = (adamCom.Pid(m_iAddr).GetBufferFloat(m_loopBase, (PID_Addr)20) - adamCom.Pid(m_iAddr).GetBufferFloat(m_loopBase, (PID_Addr)17)) * 100 /
                (adamCom.Pid(m_iAddr).GetBufferFloat(m_loopBase, (PID_Addr)16) - adamCom.Pid(m_iAddr).GetBufferFloat(m_loopBase, (PID_Addr)17));
            // Forward MV scaling in device units. With word 17 = 4, word 16 = 20 and MV (word 20)
            // = 12, (12-4)*100/(20-4) gives 50. k is that percent rounded to an integer for the
            // bar and trend.
            int k = Convert.ToInt32(fvalue);
            // The text is not overwritten while the user is typing in it, so the 500 ms refresh
            // does not erase a partly entered value.
            if (!txtMV.Focused)
                txtMV.Text = fvalue.ToString("#0.000");
            progressBarMV.Value = k;

            // The trend shows SV, PV and MV in that order, matching the Blue, Yellow and Red
            // legend panels and pens 0 to 2.
            m_dVals[0] = Convert.ToSingle(i);
            // The trend receives j before clamping, so PV keeps its true percent there even when
            // the bar is pinned at an end.
            m_dVals[1] = Convert.ToSingle(j);
            m_dVals[2] = Convert.ToSingle(k);
            // One sample per tick. The trend advances by one point each 500 ms while the timer
            // runs.
            adamTrend1.UpdateGraph(m_dVals);
           
            return true;
        }

        /// <summary>
        /// Runs every 500 ms. A failed refresh stops this timer so the error box is not shown again
        /// on every tick.
        /// </summary>
        private void timer1_Tick(object sender, System.EventArgs e)
        {
            // Only RefreshAllFields runs here. The static fields are refreshed only on load, after
            // edits and on Leave.
            if (!RefreshAllFields())
            {
                // Stopping this timer leaves mainTimer running. The next write handler, which
                // re-enables both timers unconditionally, restarts this one.
                timer1.Enabled = false;
                MessageBox.Show("Hi-Lo range Setting is invalid!", "Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Both timers stay stopped while the device is written, so polling does not run at the
        /// same time as the write. They restart even if the write fails.
        /// </summary>
        private void cbxControl_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            timer1.Enabled = false;
            mainTimer.Enabled = false;
            
            // The cached mode changes only after the device accepts it.
            if (SetPIDValue(m_loopBase, (PID_Addr)0, cbxControl.SelectedIndex))
                adamCom.Pid(m_iAddr).SetBufferInt(m_loopBase, (PID_Addr)0, cbxControl.SelectedIndex);
            else
                MessageBox.Show("Failed to change data!", "Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);

            // RefreshStaticFields sets the combo back to the cached mode. After a failed write the
            // selection returns to the previous mode, which raises this event again and sends that
            // mode.
            if (!RefreshStaticFields())
                MessageBox.Show("Hi-Lo range Setting is invalid!", "Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);

            // Both timers are set to enabled regardless of their earlier state. A timer stopped
            // after an invalid range therefore starts again here.
            mainTimer.Enabled = true;
            timer1.Enabled = true;            
        }
        
        /// <summary>
        /// Fires both for user moves and for assignments made by code. Only a position different
        /// from trackSVValue is treated as a user request.
        /// </summary>
        private void trackBarSV_ValueChanged(object sender, System.EventArgs e)
        {
            // Code that moves the slider sets trackSVValue first, so this check stops those moves
            // from being written back to the device.
            if (trackSVValue == trackBarSV.Value)
                return;

            timer1.Enabled = false;
            mainTimer.Enabled = false;

            // Inverse of the trackbar mapping. Each of the 20 steps is one twentieth of the graph
            // range. Example: low 0, high 200, step 5 gives 0 + 200*5/20 = 50. The literal 20 must
            // stay equal to trackBarSV.Maximum.
            float fvalue = m_pv1LblLow[Convert.ToInt32(m_loopBase)]+(m_pv1LblHigh[Convert.ToInt32(m_loopBase)] - 
                           m_pv1LblLow[Convert.ToInt32(m_loopBase)]) * trackBarSV.Value / 20;

            // Words 76 and 77 are the device-side SV high and low limits. They are separate from
            // the graph range that the slider spans.
            float fHighValue = adamCom.Pid(m_iAddr).GetBufferFloat(m_loopBase, (PID_Addr)76);
            float fLowValue = adamCom.Pid(m_iAddr).GetBufferFloat(m_loopBase, (PID_Addr)77);

            // Both bounds are inclusive. With limits 0..150, a slider value of 150 is accepted and
            // 150.1 is not.
            if (fvalue >= fLowValue && fvalue <= fHighValue)
            {
                // On success the cache takes the new SV. The refresh below then recomputes
                // trackSVValue from it, so the slider stays where the user left it.
                if (SetPIDValue(m_loopBase, (PID_Addr)10, fvalue))
                    adamCom.Pid(m_iAddr).SetBufferFloat(m_loopBase, (PID_Addr)10, fvalue);
                else
                    MessageBox.Show("Failed to set data!", "Error",
                        MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
            else
            {
                // Restores the last accepted position. Because trackSVValue still holds that
                // position, the ValueChanged event this raises returns at the first check.
                trackBarSV.Value = trackSVValue;
                // The limits use default float formatting, unlike the three-decimal format of the
                // text boxes.
                string strHint = " (MUST: " + fLowValue.ToString() + " <= value <= " + fHighValue.ToString() + ")";
                MessageBox.Show("SV value is out of range!" + strHint, "Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }

            // This refresh also restores the slider after a failed write, because it resets
            // trackSVValue and the slider position from the unchanged cached SV.
            if (!RefreshStaticFields())
                MessageBox.Show("Hi-Lo range Setting is invalid!", "Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);

            // Polling resumes only after the cache and display agree again.
            mainTimer.Enabled = true;
            timer1.Enabled = true;            
        }

        /// <summary>
        /// Only digits, sign, separators and Backspace are accepted. Enter commits the value and
        /// any other key is discarded. The text parses with the current culture, so which of '.'
        /// and ',' is the decimal mark depends on the system. Text that does not parse is not
        /// sent.
        /// </summary>
        private void txtSV_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Digits are accepted as typed. The next branch admits Backspace (char 8), the two
            // separators and both signs, in any position. Whether the text is a valid number is
            // left to the parse on Enter.
            if ((e.KeyChar.CompareTo('0')) >= 0 && (e.KeyChar.CompareTo('9') <= 0))
                e.Handled = false;
            else
                if (e.KeyChar == 8 || e.KeyChar.CompareTo('.') == 0 || e.KeyChar.CompareTo(',') == 0 ||
                    e.KeyChar.CompareTo('+') == 0 || e.KeyChar.CompareTo('-') == 0)
                    e.Handled = false;
                else
                {
                    // Enter is the only commit key. Leaving the box without it triggers the Leave
                    // handler, which discards the text.
                    if (e.KeyChar == '\r')
                    {
                        // Pressing Enter in an empty box does nothing. The timers are not touched
                        // and nothing is sent.
                        if (txtSV.Text.Length > 0)
                        {
                            timer1.Enabled = false;
                            mainTimer.Enabled = false;

                            // The cached SV is the fallback, so a result equal to the cached value
                            // leads to no write below.
                            float fvalue = FormAdam4022TSet.ParseOrKeep(txtSV.Text, adamCom.Pid(m_iAddr).GetBufferFloat(m_loopBase, (PID_Addr)10));
                            // An unchanged value is not sent to the device.
                            if (fvalue != adamCom.Pid(m_iAddr).GetBufferFloat(m_loopBase, (PID_Addr)10))
                            {
                                // The limits are read only when the value has changed, so an
                                // unchanged entry costs no check.
                                float fHighValue = adamCom.Pid(m_iAddr).GetBufferFloat(m_loopBase, (PID_Addr)76);
                                float fLowValue = adamCom.Pid(m_iAddr).GetBufferFloat(m_loopBase, (PID_Addr)77);                  
                                // The SV limits come from words 77 (low) and 76 (high).
                                if (fvalue >= fLowValue && fvalue <= fHighValue)
                                {
                                    if (SetPIDValue(m_loopBase, (PID_Addr)10, fvalue))
                                        adamCom.Pid(m_iAddr).SetBufferFloat(m_loopBase, (PID_Addr)10, fvalue);
                                    else
                                        MessageBox.Show("Failed to set data!", "Error",
                                            MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                                }
                                else
                                {
                                    // The hint repeats both inclusive bounds, so the user can
                                    // correct the value without looking them up.
                                    string strHint = " (MUST: " + fLowValue.ToString() + " <= value <= " + fHighValue.ToString() + ")";
                                    MessageBox.Show("SV value is out of range!" + strHint, "Error",
                                        MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                                }
                            }

                            // Rewrites the SV box and slider from the cache, so a rejected or
                            // failed entry shows the stored SV again.
                            if (!RefreshStaticFields())
                                MessageBox.Show("Hi-Lo range Setting is invalid!", "Error",
                                    MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);

                            // Restarted here too when nothing was sent, because the timers were
                            // stopped before the comparison.
                            mainTimer.Enabled = true;
                            timer1.Enabled = true;                               
                        }
                        // Enter is left unhandled, like the digits. Only keys outside the accepted
                        // set are swallowed.
                        e.Handled = false;
                    }
                    else
                        e.Handled = true;
                }
        }

        /// <summary>
        /// Same key filter and commit behavior as the SV box. The value entered is a percent of
        /// output.
        /// </summary>
        private void txtMV_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // The MV box takes the same characters as the SV box.
            if ((e.KeyChar.CompareTo('0')) >= 0 && (e.KeyChar.CompareTo('9') <= 0))
                e.Handled = false;
            else
                if (e.KeyChar == 8 || e.KeyChar.CompareTo('.') == 0 || e.KeyChar.CompareTo(',') == 0 ||
                    e.KeyChar.CompareTo('+') == 0 || e.KeyChar.CompareTo('-') == 0)
                    e.Handled = false;
                else
                {
                    // As in the other boxes, only Enter commits the MV entry.
                    if (e.KeyChar == '\r')
                    {
                        // An empty box is ignored, and the timers keep running.
                        if (txtMV.Text.Length > 0)
                        {
                            timer1.Enabled = false;
                            mainTimer.Enabled = false;

                            // The fallback here is NaN. A NaN result fails both comparisons below,
                            // so it produces the 0 to 100 range message and nothing is sent.
                            float fvalue = FormAdam4022TSet.ParseOrKeep(txtMV.Text, float.NaN);
                            // Unlike the other handlers, this one skips RefreshStaticFields.
                            if (fvalue >= 0 && fvalue <= 100.0)
                            {
                                // Converts the percent the user typed into device units, the
                                // inverse of the MV scaling above. Example: 17 = 4, 16 = 20, 50%
                                // gives 4 + 16*50/100 = 12.
                                float fmvvalue = adamCom.Pid(m_iAddr).GetBufferFloat(m_loopBase, (PID_Addr)17) +
                                    (adamCom.Pid(m_iAddr).GetBufferFloat(m_loopBase, (PID_Addr)16) - adamCom.Pid(m_iAddr).GetBufferFloat(m_loopBase, (PID_Addr)17)) * fvalue / 100;                          
                                // The comparison is made in device units against word 20, the
                                // current MV. An entry that maps to the same value sends nothing,
                                // but the timers still restart below.
                                if (fmvvalue != adamCom.Pid(m_iAddr).GetBufferFloat(m_loopBase, (PID_Addr)20))
                                {
                                    // Word 69 is the upper and word 70 the lower MV limit, both in
                                    // device units. For example, with limits 5 and 18, 50% (12)
                                    // passes and 100% (20) fails.
                                    float fHighValue = adamCom.Pid(m_iAddr).GetBufferFloat(m_loopBase, (PID_Addr)69);
                                    float fLowValue = adamCom.Pid(m_iAddr).GetBufferFloat(m_loopBase, (PID_Addr)70);
                                    // Besides the 0 to 100 percent check, the value in device
                                    // units must also lie within the limits in words 70 (low) and
                                    // 69 (high).
                                    if (fmvvalue >= fLowValue && fmvvalue <= fHighValue)
                                    {
                                        // The device value written is fmvvalue, not the percent
                                        // the user typed.
                                        if (SetPIDValue(m_loopBase, (PID_Addr)20, fmvvalue))
                                        {
                                            // The focus change that follows raises Leave on the MV
                                            // box. Its handler runs RefreshStaticFields, and the
                                            // next tick can then overwrite the MV text.
                                            adamCom.Pid(m_iAddr).SetBufferFloat(m_loopBase, (PID_Addr)20, fmvvalue);
                                            // Moving focus away from the MV box lets the periodic
                                            // refresh update its text again. This happens only
                                            // after a successful write.
                                            txtSV.Focus();
                                        }
                                        else
                                            MessageBox.Show("Failed to set data!", "Error",
                                                MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                                    }
                                    else
                                    {
                                        // The hint shows limits in device units, although the user
                                        // typed a percent.
                                        string strHint = " (MUST: " + fLowValue.ToString() + " <= value <= " + fHighValue.ToString() + ")";
                                        MessageBox.Show("MV value is out of limit!" + strHint, "Error",
                                            MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                                    }
                                }
                            }
                            else
                                MessageBox.Show("MV value is out of range! (0.0~100.0)", "Error",
                                    MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);

                            // Both timers restart whether or not the value was accepted.
                            mainTimer.Enabled = true;
                            timer1.Enabled = true;
                        }
                        e.Handled = false;
                    }
                    else
                        e.Handled = true;
                }
        }

        /// <summary>
        /// KP is written to word 31, with a 0 to 10 limit. The filter and commit flow are the same
        /// as in the SV box.
        /// </summary>
        private void txtKP_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if ((e.KeyChar.CompareTo('0')) >= 0 && (e.KeyChar.CompareTo('9') <= 0))
                e.Handled = false;
            else
                if (e.KeyChar == 8 || e.KeyChar.CompareTo('.') == 0 || e.KeyChar.CompareTo(',') == 0 ||
                    e.KeyChar.CompareTo('+') == 0 || e.KeyChar.CompareTo('-') == 0)
                    e.Handled = false;
                else
                {
                    if (e.KeyChar == '\r')
                    {
                        // Empty text on Enter is ignored.
                        if (txtKP.Text.Length > 0)
                        {
                            timer1.Enabled = false;
                            mainTimer.Enabled = false;

                            // The fallback is the cached KP. The box's MaxLength of 6 still admits
                            // "10.000".
                            float fvalue = FormAdam4022TSet.ParseOrKeep(txtKP.Text, adamCom.Pid(m_iAddr).GetBufferFloat(m_loopBase, (PID_Addr)31));
                            // A value equal to the cached KP is not checked or sent.
                            if (fvalue != adamCom.Pid(m_iAddr).GetBufferFloat(m_loopBase, (PID_Addr)31))
                            {
                                // The 0 to 10 limit is the same one stated in the KP tooltip.
                                if (fvalue >= 0.0 && fvalue <= 10.0)
                                {
                                    // The cache is updated only after the device accepts the gain.
                                    if (SetPIDValue(m_loopBase, (PID_Addr)31, fvalue))
                                        adamCom.Pid(m_iAddr).SetBufferFloat(m_loopBase, (PID_Addr)31, fvalue);
                                    else
                                        MessageBox.Show("Failed to set data!", "Error",
                                            MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                                }
                                else
                                    MessageBox.Show("KP value is out of range! (MUST: 0.0 <= value <= 10.0)", "Error",
                                        MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                            }

                            // Rewrites the KP box from the cache with three decimals, whatever the
                            // outcome of the write.
                            if (!RefreshStaticFields())
                                MessageBox.Show("Hi-Lo range Setting is invalid!", "Error",
                                    MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);

                            // Polling resumes after the KP entry is handled.
                            mainTimer.Enabled = true;
                            timer1.Enabled = true;
                        }
                        e.Handled = false;
                    }
                    else
                        e.Handled = true;
                }
        }

        /// <summary>
        /// KI works like KP but uses word 32.
        /// </summary>
        private void txtKI_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if ((e.KeyChar.CompareTo('0')) >= 0 && (e.KeyChar.CompareTo('9') <= 0))
                e.Handled = false;
            else
                if (e.KeyChar == 8 || e.KeyChar.CompareTo('.') == 0 || e.KeyChar.CompareTo(',') == 0 ||
                    e.KeyChar.CompareTo('+') == 0 || e.KeyChar.CompareTo('-') == 0)
                    e.Handled = false;
                else
                {
                    if (e.KeyChar == '\r')
                    {
                        // Empty text on Enter is ignored.
                        if (txtKI.Text.Length > 0)
                        {
                            timer1.Enabled = false;
                            mainTimer.Enabled = false;

                            // The fallback is the cached KI.
                            float fvalue = FormAdam4022TSet.ParseOrKeep(txtKI.Text, adamCom.Pid(m_iAddr).GetBufferFloat(m_loopBase, (PID_Addr)32));
                            if (fvalue != adamCom.Pid(m_iAddr).GetBufferFloat(m_loopBase, (PID_Addr)32))
                            {
                                if (fvalue >= 0.0 && fvalue <= 10.0)
                                {
                                    // The KI cache changes only if the write succeeds.
                                    if (SetPIDValue(m_loopBase, (PID_Addr)32, fvalue))
                                        adamCom.Pid(m_iAddr).SetBufferFloat(m_loopBase, (PID_Addr)32, fvalue);
                                    else
                                        MessageBox.Show("Failed to set data!", "Error",
                                            MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                                }
                                else
                                    MessageBox.Show("KI value is out of range! (MUST: 0.0 <= value <= 10.0)", "Error",
                                        MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                            }

                            // The KI box returns to the cached gain with three decimals.
                            if (!RefreshStaticFields())
                                MessageBox.Show("Hi-Lo range Setting is invalid!", "Error",
                                    MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);

                            // Both timers restart.
                            mainTimer.Enabled = true;
                            timer1.Enabled = true;
                        }
                        e.Handled = false;
                    }
                    else
                        e.Handled = true;
                }
        }

        /// <summary>
        /// KD works like KP but uses word 33.
        /// </summary>
        private void txtKD_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if ((e.KeyChar.CompareTo('0')) >= 0 && (e.KeyChar.CompareTo('9') <= 0))
                e.Handled = false;
            else
                if (e.KeyChar == 8 || e.KeyChar.CompareTo('.') == 0 || e.KeyChar.CompareTo(',') == 0 ||
                    e.KeyChar.CompareTo('+') == 0 || e.KeyChar.CompareTo('-') == 0)
                    e.Handled = false;
                else
                {
                    if (e.KeyChar == '\r')
                    {
                        // Empty text on Enter is ignored.
                        if (txtKD.Text.Length > 0)
                        {
                            timer1.Enabled = false;
                            mainTimer.Enabled = false;

                            // The fallback is the cached KD.
                            float fvalue = FormAdam4022TSet.ParseOrKeep(txtKD.Text, adamCom.Pid(m_iAddr).GetBufferFloat(m_loopBase, (PID_Addr)33));
                            if (fvalue != adamCom.Pid(m_iAddr).GetBufferFloat(m_loopBase, (PID_Addr)33))
                            {
                                if (fvalue >= 0.0 && fvalue <= 10.0)
                                {
                                    // The KD cache changes only if the write succeeds.
                                    if (SetPIDValue(m_loopBase, (PID_Addr)33, fvalue))
                                        adamCom.Pid(m_iAddr).SetBufferFloat(m_loopBase, (PID_Addr)33, fvalue);
                                    else
                                        MessageBox.Show("Failed to set data!", "Error",
                                            MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                                }
                                else
                                    MessageBox.Show("KD value is out of range! (MUST: 0.0 <= value <= 10.0)", "Error",
                                        MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                            }

                            // The KD box returns to the cached gain with three decimals.
                            if (!RefreshStaticFields())
                                MessageBox.Show("Hi-Lo range Setting is invalid!", "Error",
                                    MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);

                            // Both timers restart.
                            mainTimer.Enabled = true;
                            timer1.Enabled = true;
                        }
                        e.Handled = false;
                    }
                    else
                        e.Handled = true;
                }
        }

        /// <summary>
        /// Changes only the display range. The new high goes into the shared array and nothing is
        /// written to the device. The timers are still paused while the new range is applied.
        /// </summary>
        private void txtGraphHigh_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if ((e.KeyChar.CompareTo('0')) >= 0 && (e.KeyChar.CompareTo('9') <= 0))
                e.Handled = false;
            else
                if (e.KeyChar == 8 || e.KeyChar.CompareTo('.') == 0 || e.KeyChar.CompareTo(',') == 0 ||
                    e.KeyChar.CompareTo('+') == 0 || e.KeyChar.CompareTo('-') == 0)
                    e.Handled = false;
                else
                {
                    if (e.KeyChar == '\r')
                    {
                        // Empty text on Enter is ignored.
                        if (txtGraphHigh.Text.Length > 0)
                        {
                            timer1.Enabled = false;
                            mainTimer.Enabled = false;

                            // The fallback is the current graph high, so a value equal to it
                            // causes no change.
                            float fvalue = FormAdam4022TSet.ParseOrKeep(txtGraphHigh.Text, m_pv1LblHigh[Convert.ToInt32(m_loopBase)]);
                            // For example, with word 12 = 200, SV 50 and PV 60, any high from 60
                            // to 200 is accepted.
                            if (fvalue != m_pv1LblHigh[Convert.ToInt32(m_loopBase)])
                            {
                                //-- Hi of PV  
                                float fHigh = adamCom.Pid(m_iAddr).GetBufferFloat(m_loopBase, (PID_Addr)12);
                                
                                //-- PV           
                                float fPV = adamCom.Pid(m_iAddr).GetBufferFloat(m_loopBase, (PID_Addr)18);
                              
                                //-- SV
                                float fSV = adamCom.Pid(m_iAddr).GetBufferFloat(m_loopBase, (PID_Addr)10);
                                // The new graph high may not go above word 12 and must stay at or
                                // above both SV and PV, so both stay inside the displayed range.
                                if (fvalue <= fHigh && fvalue >= fSV && fvalue >= fPV)
                                    m_pv1LblHigh[ Convert.ToInt32(m_loopBase)] = fvalue;
                                else
                                {
                                    // For that example the hint reads 60 <= value <= 200.
                                    string strHint;
                                    // The hint shows the larger of SV and PV as the lower bound,
                                    // since the value must be at least both.
                                    if(fSV >= fPV)
                                        strHint = " (MUST: " + fSV.ToString() + " <= value <= " + fHigh.ToString() + ")";
                                    else
                                        strHint = " (MUST: " + fPV.ToString() + " <= value <= " + fHigh.ToString() + ")";
                                    // On rejection the array keeps its old high.
                                    MessageBox.Show("Value is out of range!" + strHint, "Error",
                                        MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                                }
                            }

                            // Redraws the range boxes, slider labels and slider position with the
                            // new range. It returns false if the new high equals the low.
                            if (!RefreshStaticFields())
                                MessageBox.Show("Hi-Lo range Setting is invalid!", "Error",
                                    MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);

                            // Both timers restart, and the next tick scales bars and the trend
                            // with the new range.
                            mainTimer.Enabled = true;
                            timer1.Enabled = true;
                        }
                        e.Handled = false;
                    }
                    else
                        e.Handled = true;
                }
        }

        /// <summary>
        /// Mirrors the high box. It changes only the shared low for this loop, bounded by word 13
        /// and by SV and PV.
        /// </summary>
        private void txtGraphLow_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if ((e.KeyChar.CompareTo('0')) >= 0 && (e.KeyChar.CompareTo('9') <= 0))
                e.Handled = false;
            else
                if (e.KeyChar == 8 || e.KeyChar.CompareTo('.') == 0 || e.KeyChar.CompareTo(',') == 0 ||
                    e.KeyChar.CompareTo('+') == 0 || e.KeyChar.CompareTo('-') == 0)
                    e.Handled = false;
                else
                {
                    if (e.KeyChar == '\r')
                    {
                        // Empty text on Enter is ignored.
                        if (txtGraphLow.Text.Length > 0)
                        {
                            timer1.Enabled = false;
                            mainTimer.Enabled = false;

                            // The fallback is the current graph low.
                            float fvalue = FormAdam4022TSet.ParseOrKeep(txtGraphLow.Text, m_pv1LblLow[Convert.ToInt32(m_loopBase)]);                            
                            // For example, with word 13 = -50, SV 50 and PV 40, any low from -50
                            // to 40 is accepted.
                            if (fvalue != m_pv1LblLow[Convert.ToInt32(m_loopBase)])
                            {
                                //-- Lo of PV                                
                                float fLow = adamCom.Pid(m_iAddr).GetBufferFloat(m_loopBase, (PID_Addr)13);
                                
                                //-- PV           
                                float fPV = adamCom.Pid(m_iAddr).GetBufferFloat(m_loopBase, (PID_Addr)18);
                              
                                //-- SV
                                float fSV = adamCom.Pid(m_iAddr).GetBufferFloat(m_loopBase, (PID_Addr)10);
                                // The new graph low may not go below word 13 and must stay at or
                                // below both SV and PV.
                                if (fvalue >= fLow && fvalue <= fSV && fvalue <= fPV)
                                    m_pv1LblLow[Convert.ToInt32(m_loopBase)] = fvalue;
                                else
                                {
                                    // For that example the hint reads -50 <= value <= 40.
                                    string strHint;
                                    // The hint shows the smaller of SV and PV as the upper bound.
                                    if (fSV >= fPV)
                                        strHint = " (MUST: " + fLow.ToString() + " <= value <= " + fPV.ToString() + ")";
                                    else
                                        strHint = " (MUST: " + fLow.ToString() + " <= value <= " + fSV.ToString() + ")";
                                    // On rejection the array keeps its old low.
                                    MessageBox.Show("Value is out of range!" + strHint, "Error",
                                       MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                                }
                            }

                            // Redraws the range boxes and the slider with the new low.
                            if (!RefreshStaticFields())
                                MessageBox.Show("Hi-Lo range Setting is invalid!", "Error",
                                    MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);

                            // Both timers restart.
                            mainTimer.Enabled = true;
                            timer1.Enabled = true;
                        }
                        // Enter is left unhandled, as in the other boxes.
                        e.Handled = false;
                    }
                    else
                        e.Handled = true;
                }
        }

        /// <summary>
        /// Leaving any editable box without pressing Enter puts back the stored value, discarding
        /// the unsent text.
        /// </summary>
        private void txtStatic_LostFocus(object sender, System.EventArgs e)
        {
            // The return value is ignored, so an invalid range shows no message here. The MV box
            // is not filled by this call; its text returns on the next tick once it has lost
            // focus.
            RefreshStaticFields();
        }
	}

}
