/*
 * Runs a tuning window for one PID loop of the device reached through the shared socket, showing
 * setpoint (SV), process value (PV) and output (MV) as text, bars and a three-pen 0..100 trend.
 * Load fills the slow-changing fields with RefreshStaticFields and starts timer1, and each tick
 * then runs RefreshAllFields to redraw the live values from the socket's PID buffer. Every edit
 * handler pauses timer1 and the caller's timer, writes one value with ModbusSetValue, copies it
 * into the buffer only when the write succeeds, redraws the static fields and restarts both
 * timers. Graph ranges are not device values: they live in arrays shared with the caller, indexed
 * by loop, with the pv1 pair used for PV source 0 and the pv2 pair for the other source.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Advantech.Graph;
using Advantech.Adam;


namespace Advantech.AdamForm
{
    /// <summary>
    /// Only one loop is shown per instance. The loop is fixed at construction, and all buffer reads
    /// and writes pass it as the first argument.
    /// </summary>
    public class FormAdam6022Tune : System.Windows.Forms.Form
    {
        /// <summary>
        /// Designer-made controls: the trend, the gain, graph-range, SV and MV boxes, the loop,
        /// mode and source selectors, the SV/PV/MV bars and the legend panels.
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
        private System.Windows.Forms.ComboBox cbxPVSource;
        private System.Windows.Forms.Label label11;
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
        private System.Windows.Forms.TrackBar trackBarSV;
        private System.Windows.Forms.TextBox txtSV;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label17;
        /// <summary>
        /// Owns timer1, so disposing the form also disposes this form's polling timer. The caller's
        /// timer is not in it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// This form's own polling timer. Its Tick runs RefreshAllFields, and no Interval is set on
        /// it, so the Timer default applies.
        /// </summary>
        private Timer timer1;
        /// <summary>
        /// One balloon tooltip for each gain box, built in the constructor rather than by the
        /// designer.
        /// </summary>
        private ToolTip toolTipKP;
        private ToolTip toolTipKI;
        private ToolTip toolTipKD;
        private AdamSocket adamModbus;
        /// <summary>
        /// Selects the loop for every Pid() call. Cast to int, it also indexes the four graph-range
        /// arrays.
        /// </summary>
        private PID_Loop m_loopBase;
        /// <summary>
        /// The caller's timer, switched off around every device write in this form and back on
        /// afterwards.
        /// </summary>
        private Timer mainTimer;
        /// <summary>
        /// High and low graph limits used when the PV source is 0, one element per loop. High minus
        /// low is the divisor of every SV and PV scaling here.
        /// </summary>
        private float[] m_pv1LblHigh;
        private float[] m_pv1LblLow;
        /// <summary>
        /// The same pair of limits, used whenever the PV source is anything other than 0.
        /// </summary>
        private float[] m_pv2LblHigh;
        private float[] m_pv2LblLow;
        /// <summary>
        /// The last trackbar position set from code. trackBarSV_ValueChanged compares against it to
        /// tell code moves from operator moves.
        /// </summary>
        private int trackSVValue;
        private float[] m_dVals;
        /// <summary>
        /// Set once in Load and only when the ranges are valid. It gates only the control-mode and
        /// PV-source handlers; the other handlers do not check it.
        /// </summary>
        private bool m_bFinishInit;

        /// <summary>
        /// The arrays and the socket are shared with the caller, so graph range edits are seen
        /// there too. The passed timer is paused during every device write.
        /// </summary>
        public FormAdam6022Tune(ref int trackSVValue, ref float[] m_pv1LblHigh, ref float[] m_pv1LblLow, ref float[] m_pv2LblHigh, ref float[] m_pv2LblLow, ref System.Windows.Forms.Timer timer1, ref AdamSocket adamModbus, PID_Loop i_pidloop)
        {
            // Must run first: every control that the rest of the constructor and the handlers
            // touch is created here.
            InitializeComponent();

            // Holds the three trend samples in pen order and is reused on every tick.
            m_dVals = new float[3];
            // Only the array references are stored, so writes made by the graph-range handlers
            // land in the caller's arrays.
            this.m_pv1LblHigh = m_pv1LblHigh;
            this.m_pv1LblLow = m_pv1LblLow;
            this.m_pv2LblHigh = m_pv2LblHigh;
            this.m_pv2LblLow = m_pv2LblLow;
            this.adamModbus = adamModbus;
            // The loop's integer value must be a valid index into all four range arrays, or every
            // refresh throws.
            m_loopBase = i_pidloop;

            // The parameter named timer1 shadows the field here, so mainTimer gets the caller's
            // timer, not this form's own timer1.
            this.mainTimer=timer1;

            // Each balloon stays up for 7000 ms and appears 500 ms after hover. ShowAlways lets it
            // appear even when the form is not the active window.
            this.toolTipKP=new ToolTip();
            toolTipKP.AutoPopDelay = 7000;
            toolTipKP.InitialDelay = 500;
            toolTipKP.ReshowDelay = 500;
            toolTipKP.ShowAlways = true;
            toolTipKP.IsBalloon=true;
            toolTipKP.ToolTipIcon=ToolTipIcon.Info;
            toolTipKP.ToolTipTitle="Note:";
            // The 0.0 to 10.0 range in this text is the same range the KP handler enforces. The KI
            // and KD tooltips match their handlers in the same way.
            toolTipKP.SetToolTip(this.txtKP,"KP value MUST 0.0 <= value <= 10.0\nAnd press Enter after key in a new value.");

            this.toolTipKI=new ToolTip();
            toolTipKI.AutoPopDelay = 7000;
            toolTipKI.InitialDelay = 500;
            toolTipKI.ReshowDelay = 500;
            toolTipKI.ShowAlways = true;
            toolTipKI.IsBalloon=true;
            toolTipKI.ToolTipIcon=ToolTipIcon.Info;
            toolTipKI.ToolTipTitle="Note:";
            toolTipKI.SetToolTip(this.txtKI,"KI value MUST 0.0 <= value <= 10.0\nAnd press Enter after key in a new value.");

            this.toolTipKD=new ToolTip();
            toolTipKD.AutoPopDelay = 7000;
            toolTipKD.InitialDelay = 500;
            toolTipKD.ReshowDelay = 500;
            toolTipKD.ShowAlways = true;
            toolTipKD.IsBalloon=true;
            toolTipKD.ToolTipIcon=ToolTipIcon.Info;
            toolTipKD.ToolTipTitle="Note:";
            toolTipKD.SetToolTip(this.txtKD,"KD value MUST 0.0 <= value <= 10.0\nAnd press Enter after key in a new value.");
        }


        /// <summary>
        /// Called by the framework when the form is closed or disposed. disposing is false when
        /// reached from a finalizer, and then only the base class cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components can be null if InitializeComponent never ran, hence the check.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAdam6022Tune));
            this.adamTrend1 = new Advantech.Graph.AdamTrend();
            this.txtKD = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtKI = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtKP = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtLoop = new System.Windows.Forms.TextBox();
            this.cbxControl = new System.Windows.Forms.ComboBox();
            this.cbxPVSource = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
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
            this.adamTrend1.DrawType = Advantech.Graph.DrawType.Lines;
            this.adamTrend1.GridBackColor = System.Drawing.Color.Black;
            this.adamTrend1.GridColor = System.Drawing.Color.DarkGreen;
            this.adamTrend1.HorLabOrientation = Advantech.Graph.enumHorLabOrientation.Horizontal;
            this.adamTrend1.HorLabType = Advantech.Graph.enumHorLabType.Time;
            this.adamTrend1.Location = new System.Drawing.Point(80, 220);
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
            this.adamTrend1.Registration = "YOUR-REGISTRATION-KEY";
            this.adamTrend1.Size = new System.Drawing.Size(296, 160);
            this.adamTrend1.TabIndex = 22;
            this.adamTrend1.Text = "adamTrend1";
            this.adamTrend1.VerLabOrientation = Advantech.Graph.enumVerLabOrientation.Horizontal;
            this.adamTrend1.VerLabUnit = "";
            // 
            // txtKD
            // 
            this.txtKD.Location = new System.Drawing.Point(312, 188);
            this.txtKD.Name = "txtKD";
            this.txtKD.Size = new System.Drawing.Size(64, 20);
            this.txtKD.TabIndex = 23;
            this.txtKD.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtKD_KeyPress);
            this.txtKD.Leave += new System.EventHandler(this.txtStatic_LostFocus);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(264, 188);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(40, 24);
            this.label4.TabIndex = 24;
            this.label4.Text = "KD:";
            // 
            // txtKI
            // 
            this.txtKI.Location = new System.Drawing.Point(184, 188);
            this.txtKI.Name = "txtKI";
            this.txtKI.Size = new System.Drawing.Size(64, 20);
            this.txtKI.TabIndex = 25;
            this.txtKI.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtKI_KeyPress);
            this.txtKI.Leave += new System.EventHandler(this.txtStatic_LostFocus);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(136, 188);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(40, 24);
            this.label3.TabIndex = 26;
            this.label3.Text = "KI:";
            // 
            // txtKP
            // 
            this.txtKP.Location = new System.Drawing.Point(56, 188);
            this.txtKP.Name = "txtKP";
            this.txtKP.Size = new System.Drawing.Size(64, 20);
            this.txtKP.TabIndex = 27;
            this.txtKP.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtKP_KeyPress);
            this.txtKP.Leave += new System.EventHandler(this.txtStatic_LostFocus);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(8, 188);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(40, 24);
            this.label2.TabIndex = 28;
            this.label2.Text = "KP:";
            // 
            // txtLoop
            // 
            this.txtLoop.Location = new System.Drawing.Point(8, 36);
            this.txtLoop.Name = "txtLoop";
            this.txtLoop.ReadOnly = true;
            this.txtLoop.Size = new System.Drawing.Size(104, 20);
            this.txtLoop.TabIndex = 29;
            // 
            // cbxControl
            // 
            this.cbxControl.Items.AddRange(new object[] {
            "Free",
            "Auto",
            "Manual"});
            this.cbxControl.Location = new System.Drawing.Point(8, 92);
            this.cbxControl.Name = "cbxControl";
            this.cbxControl.Size = new System.Drawing.Size(104, 22);
            this.cbxControl.TabIndex = 30;
            this.cbxControl.SelectedIndexChanged += new System.EventHandler(this.cbxControl_SelectedIndexChanged);
            // 
            // cbxPVSource
            // 
            this.cbxPVSource.Items.AddRange(new object[] {
            "0",
            "1"});
            this.cbxPVSource.Location = new System.Drawing.Point(8, 148);
            this.cbxPVSource.Name = "cbxPVSource";
            this.cbxPVSource.Size = new System.Drawing.Size(104, 22);
            this.cbxPVSource.TabIndex = 31;
            this.cbxPVSource.SelectedIndexChanged += new System.EventHandler(this.cbxPVSource_SelectedIndexChanged);
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(8, 124);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(104, 24);
            this.label11.TabIndex = 32;
            this.label11.Text = "PV source:";
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(8, 68);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(104, 24);
            this.label10.TabIndex = 33;
            this.label10.Text = "Control mode:";
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(8, 12);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(104, 24);
            this.label9.TabIndex = 34;
            this.label9.Text = "Loop:";
            // 
            // panel10
            // 
            this.panel10.BackColor = System.Drawing.Color.Red;
            this.panel10.Location = new System.Drawing.Point(328, 388);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(48, 16);
            this.panel10.TabIndex = 35;
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(288, 388);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(32, 16);
            this.label16.TabIndex = 36;
            this.label16.Text = "MV";
            // 
            // panel9
            // 
            this.panel9.BackColor = System.Drawing.Color.Yellow;
            this.panel9.Location = new System.Drawing.Point(224, 388);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(48, 16);
            this.panel9.TabIndex = 37;
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(184, 388);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(32, 16);
            this.label15.TabIndex = 38;
            this.label15.Text = "PV";
            // 
            // panel8
            // 
            this.panel8.BackColor = System.Drawing.Color.Blue;
            this.panel8.Location = new System.Drawing.Point(120, 388);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(48, 16);
            this.panel8.TabIndex = 39;
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(80, 388);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(32, 16);
            this.label14.TabIndex = 40;
            this.label14.Text = "SV";
            // 
            // txtGraphLow
            // 
            this.txtGraphLow.Location = new System.Drawing.Point(8, 356);
            this.txtGraphLow.Name = "txtGraphLow";
            this.txtGraphLow.Size = new System.Drawing.Size(64, 20);
            this.txtGraphLow.TabIndex = 41;
            this.txtGraphLow.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtGraphLow_KeyPress);
            this.txtGraphLow.Leave += new System.EventHandler(this.txtStatic_LostFocus);
            // 
            // txtGraphHigh
            // 
            this.txtGraphHigh.Location = new System.Drawing.Point(8, 220);
            this.txtGraphHigh.Name = "txtGraphHigh";
            this.txtGraphHigh.Size = new System.Drawing.Size(64, 20);
            this.txtGraphHigh.TabIndex = 42;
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
            this.panel4.Location = new System.Drawing.Point(120, 12);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(256, 160);
            this.panel4.TabIndex = 43;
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
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // FormAdam6022Tune
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(490, 514);
            this.Controls.Add(this.adamTrend1);
            this.Controls.Add(this.txtKD);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtKI);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtKP);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtLoop);
            this.Controls.Add(this.cbxControl);
            this.Controls.Add(this.cbxPVSource);
            this.Controls.Add(this.label11);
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
            this.Name = "FormAdam6022Tune";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Adam6022 PID Tuning";
            this.Load += new System.EventHandler(this.FormAdam6022Tune_Load);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarSV)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private void FormAdam6022Tune_Load(object sender, System.EventArgs e)
        {
            // Clears the two designer entries so the labels below can depend on the loop. The
            // index set later still chooses the item.
            cbxPVSource.Items.Clear();
            // The labels of the PV source list depend on the loop, but the index chosen is what
            // gets written.
            if (m_loopBase == PID_Loop.Loop0)
            {
                // Any loop other than Loop0 is shown as "1" and gets the source labels 3 and 4.
                txtLoop.Text = "0";
                cbxPVSource.Items.Add("0");
                cbxPVSource.Items.Add("1");
            }
            else
            {
                txtLoop.Text = "1";
                // Item 0 shows "3" and item 1 shows "4". RefreshStaticFields still selects by the
                // source number 0 or 1.
                cbxPVSource.Items.Add("3");
                cbxPVSource.Items.Add("4");
            }
            // Polling starts only if the graph ranges are usable. Otherwise the form stays open,
            // and updates and device writes stay off.
            if (RefreshStaticFields())
            {
                // The flag is set only after RefreshStaticFields has run. The SelectedIndex
                // changes made during that first fill must reach the combo handlers while the flag
                // is still false.
                m_bFinishInit = true;
                // The first RefreshAllFields call happens on the first tick, not here, so the bars
                // and trend stay empty until then.
                timer1.Enabled = true;
            }
            else
            {
                // The same check is repeated at each later refresh, so fixing the arrays outside
                // this form and triggering another refresh can recover.
                MessageBox.Show("Hi-Lo range Setting is invalid!", "Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
        }
        /// <summary>
        /// Redraws everything that changes only on edits: mode, source, gains, SV, graph range and
        /// trackbar. It reads only the local buffer and never talks to the device. It returns
        /// false, having changed nothing, when a graph range is empty. Load, every edit handler and
        /// the Leave handler call it.
        /// </summary>
        private bool RefreshStaticFields()
        {
            // A zero-width graph range would make the scaling below divide by zero, so both PV
            // sources for this loop must have high != low before anything is shown.
            if ((m_pv1LblHigh[(int)m_loopBase] == m_pv1LblLow[(int)m_loopBase]) ||
                (m_pv2LblHigh[(int)m_loopBase] == m_pv2LblLow[(int)m_loopBase]))
            {
                return false;
            }
            // The mode number is used directly as an index into the list Free, Auto, Manual.
            // Setting it raises SelectedIndexChanged only when the index actually changes.
            cbxControl.SelectedIndex = adamModbus.Pid().GetBufferInt(m_loopBase, PID_Addr.PID_ControlMode);
            // In Auto mode the MV box is read-only. In any other mode the operator may type an MV.
            if (adamModbus.Pid().GetBufferInt(m_loopBase, PID_Addr.PID_ControlMode) == (int)PidMode.AutoMode)
            {
                txtMV.ReadOnly = true;
            }
            else
            {
                txtMV.ReadOnly = false;
            }
            // Holds the SV read from the buffer, formatted for txtSV.
            float dValue;
            // Only source 0 takes this branch. Every other source value, not just 1, takes the
            // second set of gains, SV and range.
            if (adamModbus.Pid().GetBufferInt(m_loopBase, PID_Addr.PID_Source_Sel) == (int)PV_Source.PV_0)
            {
                // Shows the active source. Both branches choose the index by source number, not by
                // the visible label.
                cbxPVSource.SelectedIndex = (int)PV_Source.PV_0;
                // "#0.000" always gives at least one whole digit and exactly three decimals, e.g.
                // 5 becomes "5.000" and 0.25 becomes "0.250".
                txtGraphHigh.Text = m_pv1LblHigh[(int)m_loopBase].ToString("#0.000");
                txtGraphLow.Text = m_pv1LblLow[(int)m_loopBase].ToString("#0.000");
                // The KP0/KI0/KD0 gains go with source 0. The other branch shows KP1/KI1/KD1,
                // matching what the gain handlers write.
                txtKP.Text = adamModbus.Pid().GetBufferFloat(m_loopBase, PID_Addr.PID_KP0).ToString("#0.000");
                txtKI.Text = adamModbus.Pid().GetBufferFloat(m_loopBase, PID_Addr.PID_KI0).ToString("#0.000");
                txtKD.Text = adamModbus.Pid().GetBufferFloat(m_loopBase, PID_Addr.PID_KD0).ToString("#0.000");
                dValue = adamModbus.Pid().GetBufferFloat(m_loopBase, PID_Addr.PID_SV0);
                txtSV.Text = dValue.ToString("#0.000");
                // Trackbar position = (SV - low) * Maximum / (high - low). With low 0, high 200,
                // SV 50 and Maximum 20, this gives 5. An SV outside the graph range gives a value
                // outside 0..Maximum, and the TrackBar rejects it.
                trackSVValue = Convert.ToInt32(
                            (adamModbus.Pid().GetBufferFloat(m_loopBase, PID_Addr.PID_SV0) -
                                m_pv1LblLow[(int)m_loopBase]) * trackBarSV.Maximum /
                            (m_pv1LblHigh[(int)m_loopBase] - m_pv1LblLow[(int)m_loopBase]));
            }
            else
            {
                // Mirrors the branch above using the second gain set, SV1 and the pv2 range
                // arrays.
                cbxPVSource.SelectedIndex = (int)PV_Source.PV_1;
                txtGraphHigh.Text = m_pv2LblHigh[(int)m_loopBase].ToString("#0.000");
                txtGraphLow.Text = m_pv2LblLow[(int)m_loopBase].ToString("#0.000");
                txtKP.Text = adamModbus.Pid().GetBufferFloat(m_loopBase, PID_Addr.PID_KP1).ToString("#0.000");
                txtKI.Text = adamModbus.Pid().GetBufferFloat(m_loopBase, PID_Addr.PID_KI1).ToString("#0.000");
                txtKD.Text = adamModbus.Pid().GetBufferFloat(m_loopBase, PID_Addr.PID_KD1).ToString("#0.000");
                dValue = adamModbus.Pid().GetBufferFloat(m_loopBase, PID_Addr.PID_SV1);
                txtSV.Text = dValue.ToString("#0.000");
                // Same scaling as the source-0 branch. With low 10, high 110 and SV 60,
                // (60-10)*20/100 gives position 10.
                trackSVValue = Convert.ToInt32(
                            (adamModbus.Pid().GetBufferFloat(m_loopBase, PID_Addr.PID_SV1) -
                                m_pv2LblLow[(int)m_loopBase]) * trackBarSV.Maximum /
                            (m_pv2LblHigh[(int)m_loopBase] - m_pv2LblLow[(int)m_loopBase]));
            }
            // Record the position before the slider moves there, so the ValueChanged event it
            // raises is recognised as not coming from the operator.
            trackBarSV.Value = trackSVValue;
            // The two labels under the trackbar copy the formatted graph range, so they show the
            // values the slider maps between.
            lblSVHigh.Text = txtGraphHigh.Text;
            lblSVLow.Text = txtGraphLow.Text;
            // Reaching here means every field was redrawn. Callers only show an error when false
            // comes back.
            return true;
        }
        /// <summary>
        /// Called on every tick. It scales SV, PV and MV into 0..100, fills the PV/MV text and
        /// bars, and adds one sample to the trend. It returns false without drawing anything when
        /// either graph range or the MV limit span is empty.
        /// </summary>
        private bool RefreshAllFields()
        {
            // Besides the two graph ranges, the MV limits must differ, because the MV percentage
            // below divides by (high limit - low limit).
            if ((m_pv1LblHigh[(int)m_loopBase] == m_pv1LblLow[(int)m_loopBase]) ||
                (m_pv2LblHigh[(int)m_loopBase] == m_pv2LblLow[(int)m_loopBase])||
                (adamModbus.Pid().GetBufferInt(m_loopBase,PID_Addr.PID_MV_Hi_Limit)==
                    adamModbus.Pid().GetBufferInt(m_loopBase,PID_Addr.PID_MV_Low_Limit)))
            {
                return false;
            }
            // iData holds the SV percent, iDataTrack the PV percent and iModValue the MV percent.
            // All three end up in m_dVals.
            int iData;
            int iDataTrack;
            int iModValue;
            float dValue;
            // The same source test as RefreshStaticFields, so the trend always uses the range
            // shown in the graph boxes.
            if (adamModbus.Pid().GetBufferInt(m_loopBase, PID_Addr.PID_Source_Sel) == (int)PV_Source.PV_0)
            {
                // SV, PV and MV are each scaled to a 0..100 percent of their range. They are the
                // three pens drawn on the 0..100 trend.
                iData = Convert.ToInt32(
                            (adamModbus.Pid().GetBufferFloat(m_loopBase, PID_Addr.PID_SV0) - 
                                m_pv1LblLow[(int)m_loopBase]) * 100.0F / 
                            (m_pv1LblHigh[(int)m_loopBase] - m_pv1LblLow[(int)m_loopBase]));
                // The burnout flag decides only the text. The bar and trend below still use the
                // raw PV value.
                if (adamModbus.Pid().GetBufferInt(m_loopBase, PID_Addr.PID_PV0_BURNOUT) == (int)PV_Burnout.ValidRange)
                {
                    dValue = adamModbus.Pid().GetBufferFloat(m_loopBase, PID_Addr.PID_PV0);
                    txtPV.Text = dValue.ToString("#0.000");
                }
                else
                {
                    // Asterisks replace the number when the burnout flag reports anything other
                    // than a valid range.
                    txtPV.Text = "*****";
                }
                // PV as a percent of the graph range, whether or not the burnout flag marked it
                // valid. A PV outside the graph range is shown at the ProgressBar's nearer end.
                iDataTrack = Convert.ToInt32(
                            (adamModbus.Pid().GetBufferFloat(m_loopBase, PID_Addr.PID_PV0) - 
                                m_pv1LblLow[(int)m_loopBase]) * 100.0F / 
                            (m_pv1LblHigh[(int)m_loopBase] - m_pv1LblLow[(int)m_loopBase]));
                // Clamps into the bar's range, by default 0..100. A PV percent of 120 shows as
                // 100, and -5 shows as 0.
                progressBarPV.Value = Math.Max(progressBarPV.Minimum, Math.Min(progressBarPV.Maximum, iDataTrack));

                // MV percent = (output - low limit) * 100 / (high limit - low limit). With output
                // 12, low 4 and high 20, this gives 50.
                dValue = (adamModbus.Pid().GetBufferFloat(m_loopBase, PID_Addr.PID_OpValue) -
                    adamModbus.Pid().GetBufferFloat(m_loopBase, PID_Addr.PID_MV_Low_Limit)) * 100.0F / 
                        (adamModbus.Pid().GetBufferFloat(m_loopBase, PID_Addr.PID_MV_Hi_Limit) -
                        adamModbus.Pid().GetBufferFloat(m_loopBase, PID_Addr.PID_MV_Low_Limit));
                // Convert.ToInt32 rounds to the nearest integer, with ties going to the even one,
                // so 37.5 becomes 38 and 36.5 becomes 36. The text box keeps the unrounded value.
                iModValue = Convert.ToInt32(dValue);
                // Leave the box alone while the operator is typing in it, or the next tick would
                // overwrite the entry.
                if (!txtMV.Focused)
                {
                    txtMV.Text = dValue.ToString("#0.000");
                }
                // Unlike the PV bar, the MV percent is passed to the bar without clamping.
                progressBarMV.Value = iModValue;
            }
            else
            {
                // Mirrors the source-0 branch with SV1, PV1, the PV1 burnout flag and the pv2
                // range arrays. The MV part uses the same limits in both branches.
                iData = Convert.ToInt32(
                            (adamModbus.Pid().GetBufferFloat(m_loopBase, PID_Addr.PID_SV1) -
                                m_pv2LblLow[(int)m_loopBase]) * 100.0F /
                            (m_pv2LblHigh[(int)m_loopBase] - m_pv2LblLow[(int)m_loopBase]));
                if (adamModbus.Pid().GetBufferInt(m_loopBase, PID_Addr.PID_PV1_BURNOUT) == (int)PV_Burnout.ValidRange)
                {
                    dValue = adamModbus.Pid().GetBufferFloat(m_loopBase, PID_Addr.PID_PV1);
                    txtPV.Text = dValue.ToString("#0.000");
                }
                else
                {
                    txtPV.Text = "*****";
                }
                iDataTrack = Convert.ToInt32(
                            (adamModbus.Pid().GetBufferFloat(m_loopBase, PID_Addr.PID_PV1) -
                                m_pv2LblLow[(int)m_loopBase]) * 100.0F /
                            (m_pv2LblHigh[(int)m_loopBase] - m_pv2LblLow[(int)m_loopBase]));
                // Same clamp as the source-0 branch, e.g. a percent of -12 is drawn as 0.
                progressBarPV.Value = Math.Max(progressBarPV.Minimum, Math.Min(progressBarPV.Maximum, iDataTrack));
                // MV scaling does not depend on the source. Output 8 with limits 0 and 16 gives
                // 50.
                dValue = (adamModbus.Pid().GetBufferFloat(m_loopBase, PID_Addr.PID_OpValue) -
                    adamModbus.Pid().GetBufferFloat(m_loopBase, PID_Addr.PID_MV_Low_Limit)) * 100.0F /
                        (adamModbus.Pid().GetBufferFloat(m_loopBase, PID_Addr.PID_MV_Hi_Limit) -
                        adamModbus.Pid().GetBufferFloat(m_loopBase, PID_Addr.PID_MV_Low_Limit));
                iModValue = Convert.ToInt32(dValue);
                if (!txtMV.Focused)
                {
                    txtMV.Text = dValue.ToString("#0.000");
                }
                progressBarMV.Value = iModValue;
            }
            // The pen order is SV, PV, MV. It must stay in line with the colours of the legend
            // panels.
            m_dVals[0] = Convert.ToSingle(iData);
            // The PV sample is the clamped percent from before clamping, so the trend can go
            // outside the bar's 0..100 while the bar cannot.
            m_dVals[1] = Convert.ToSingle(iDataTrack);
            // The MV sample is the rounded percent, the same value given to the MV bar.
            m_dVals[2] = Convert.ToSingle(iModValue);
            // One call adds one point per pen. The trend's Y axis is 0..100 in the designer,
            // matching the percent scale.
            adamTrend1.UpdateGraph(m_dVals);
            // True only after the graph got its sample, so one successful tick means one new trend
            // point.
            return true;
        }
        /// <summary>
        /// Runs on the UI thread for each timer1 tick, so it never overlaps an edit handler, which
        /// also runs on that thread.
        /// </summary>
        private void timer1_Tick(object sender, System.EventArgs e)
        {
            // After a failed refresh the polling stops for good. Only a later change handler turns
            // timer1 back on.
            if (!RefreshAllFields())
            {
                // The timer is stopped before the modal box. Otherwise ticks keep firing while the
                // box is open and each would open another box.
                timer1.Enabled = false;
                MessageBox.Show("Hi-Lo range Setting is invalid!", "Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Writes the chosen control mode to the device and, if accepted, to the buffer, then
        /// redraws the static fields so the MV box's read-only state follows the new mode.
        /// </summary>
        private void cbxControl_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Load sets SelectedIndex during setup. This flag keeps that from being sent to the
            // device as an operator change.
            if (!m_bFinishInit)
            {
                return;
            }
            // Both timers stay off during the write and the re-read. A tick cannot then refresh
            // from a buffer that is half updated or pop up a message box in the middle of the
            // handler. Both are turned back on whatever the outcome.
            timer1.Enabled = false;
            // The caller's timer is paused as well, so its code does not run against the socket
            // during this write.
            mainTimer.Enabled = false;
            // The local buffer is updated only after the device accepts the write, so the buffer
            // keeps reflecting the device.
            if (adamModbus.Pid().ModbusSetValue(m_loopBase, PID_Addr.PID_ControlMode, cbxControl.SelectedIndex))
            {
                // Stores the index, which is the mode number, in the buffer the refreshes read
                // from.
                adamModbus.Pid().SetBufferInt(m_loopBase, PID_Addr.PID_ControlMode, cbxControl.SelectedIndex);
            }
            else
            {
                // On failure the buffer keeps the old mode, and the refresh below puts the combo
                // back to it.
                MessageBox.Show("Failed to change data!", "Error", 
                    MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
            // Redraws from the buffer. After a successful write the mode index already matches, so
            // setting it raises no further change event.
            if (!RefreshStaticFields())
            {
                MessageBox.Show("Hi-Lo range Setting is invalid!", "Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
            // Restarted whether or not the write or refresh worked, so a failure here never leaves
            // polling off.
            mainTimer.Enabled = true;
            timer1.Enabled = true;
        }

        /// <summary>
        /// Writes the chosen PV source to the device and the buffer, then redraws so the gains, SV
        /// and graph range of the new source appear.
        /// </summary>
        private void cbxPVSource_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (!m_bFinishInit)
            {
                return;
            }
            timer1.Enabled = false;
            mainTimer.Enabled = false;
            // The selected index is written as is, so the combo position is taken as the source
            // number. The loop 1 labels 3 and 4 only change the display.
            if (adamModbus.Pid().ModbusSetValue(m_loopBase, PID_Addr.PID_Source_Sel, cbxPVSource.SelectedIndex))
            {
                // After this, each handler that branches on the source reads and writes the other
                // set of registers and range arrays.
                adamModbus.Pid().SetBufferInt(m_loopBase, PID_Addr.PID_Source_Sel, cbxPVSource.SelectedIndex);
            }
            else
            {
                MessageBox.Show("Failed to set data!", "Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
            // The new source brings its own range arrays. If that pair is empty the message shows
            // but both timers still restart.
            if (!RefreshStaticFields())
            {
                MessageBox.Show("Hi-Lo range Setting is invalid!", "Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
            mainTimer.Enabled = true;
            timer1.Enabled = true;
        }

        /// <summary>
        /// Turns an operator slider move into a new setpoint and writes it, but only if it lies
        /// inside the device's SV limits for the active source.
        /// </summary>
        private void trackBarSV_ValueChanged(object sender, System.EventArgs e)
        {
            // Positions that match the last recorded one came from code, not the operator.
            // Skipping them stops the refresh here from writing the setpoint back to the device
            // again.
            if (trackSVValue == trackBarSV.Value)
            {
                return;
            }
            // Both timers stop so a tick cannot redraw the slider while its move is being written.
            timer1.Enabled = false;
            mainTimer.Enabled = false;
            float dTemp;
            // The source decides which range arrays, SV limits and SV register are used.
            if (adamModbus.Pid().GetBufferInt(m_loopBase, PID_Addr.PID_Source_Sel) == (int)PV_Source.PV_0)
            {
                // This maps the 0..20 trackbar steps linearly onto the graph range. Step 5 of 20
                // with low 0 and high 200 gives SV 50. The divisor 20 must match
                // trackBarSV.Maximum.
                dTemp = m_pv1LblLow[(int)m_loopBase] +
                        (m_pv1LblHigh[(int)m_loopBase] - m_pv1LblLow[(int)m_loopBase]) * trackBarSV.Value / 20.0F;
                // The graph range decides the candidate value, but the device's SVL0..SVH0 decide
                // whether it is allowed. With limits 20..180, step 1 of 20 on a 0..200 range gives
                // 10 and is refused.
                if ((dTemp >= adamModbus.Pid().GetBufferFloat(m_loopBase, PID_Addr.PID_SVL0)) &&
                    (dTemp <= adamModbus.Pid().GetBufferFloat(m_loopBase, PID_Addr.PID_SVH0)))
                {
                    // Writes the float setpoint. The buffer is updated only when the device
                    // accepts it.
                    if (adamModbus.Pid().ModbusSetValue(m_loopBase, PID_Addr.PID_SV0, dTemp))
                    {
                        adamModbus.Pid().SetBufferFloat(m_loopBase, PID_Addr.PID_SV0, dTemp);
                    }
                    else
                    {
                        MessageBox.Show("Failed to set data!", "Error", 
                            MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    }
                }
                else
                {
                    // Moving the thumb back raises ValueChanged again, but that nested call
                    // returns at once because the value now equals trackSVValue.
                    trackBarSV.Value = trackSVValue;
                    MessageBox.Show("SV value is out of range!", "Error", 
                        MessageBoxButtons.OK, MessageBoxIcon.Error,MessageBoxDefaultButton.Button1);
                }
            }
            else
            {
                // Mirrors the source-0 mapping with the pv2 arrays. Step 10 of 20 on a range of
                // 100..300 gives 200.
                dTemp = m_pv2LblLow[(int)m_loopBase] +
                        (m_pv2LblHigh[(int)m_loopBase] - m_pv2LblLow[(int)m_loopBase]) * trackBarSV.Value / 20.0F;
                if ((dTemp >= adamModbus.Pid().GetBufferFloat(m_loopBase, PID_Addr.PID_SVL1)) &&
                    (dTemp <= adamModbus.Pid().GetBufferFloat(m_loopBase, PID_Addr.PID_SVH1)))
                {
                    if (adamModbus.Pid().ModbusSetValue(m_loopBase, PID_Addr.PID_SV1, dTemp))
                    {
                        adamModbus.Pid().SetBufferFloat(m_loopBase, PID_Addr.PID_SV1, dTemp);
                    }
                    else
                    {
                        MessageBox.Show("Failed to set data!", "Error", 
                            MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    }
                }
                else
                {
                    trackBarSV.Value = trackSVValue;
                    MessageBox.Show("SV value is out of range!", "Error", 
                        MessageBoxButtons.OK, MessageBoxIcon.Error,MessageBoxDefaultButton.Button1);
                }
            }
            // Recomputes trackSVValue from the stored SV. After a good write of 50 on 0..200 this
            // is again 5, equal to the slider, so no new event fires. After a failed write it
            // snaps the slider back.
            if (!RefreshStaticFields())
            {
                MessageBox.Show("Hi-Lo range Setting is invalid!", "Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
            // Reached after every branch, including the refusal branches, so the timers always
            // come back on.
            mainTimer.Enabled = true;
            timer1.Enabled = true;
        }

        /// <summary>
        /// Filters typing into the SV box and, on Enter, validates and writes the typed setpoint
        /// for the active source.
        /// </summary>
        private void txtSV_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Digits pass through to the box unchanged.
            if ((e.KeyChar >= '0') && (e.KeyChar <= '9'))
            {
                // Setting Handled to false lets the TextBox insert the character.
                e.Handled = false;
            }
            else if ((e.KeyChar == 0x08) || (e.KeyChar == '.') || (e.KeyChar == ',') || (e.KeyChar == '+') ||
                (e.KeyChar == '-'))
            {
                // Backspace (0x08), both decimal separators and both signs pass, so any culture's
                // separator can be typed. Nothing stops several of them being typed.
                e.Handled = false;
            }
            else if (e.KeyChar == 0x0D)
            {
                // Enter on an empty box does nothing at all: no write, no redraw and no timer
                // change.
                if (txtSV.Text.Length > 0)
                {
                    // The timers pause only once there is text to act on, and they are restarted
                    // inside this same block.
                    timer1.Enabled = false;
                    mainTimer.Enabled = false;
                    // The text parses with the current culture. Text such as "-" or "1.2.3", which
                    // the key filter allows, gives NaN and is refused as out of range.
                    float value = FormAdam4022TSet.ParseOrKeep(txtSV.Text, float.NaN);
                    // The value goes to SV0 or SV1 depending on the active source, and is checked
                    // against that source's own limits.
                    if (adamModbus.Pid().GetBufferInt(m_loopBase, PID_Addr.PID_Source_Sel) == (int)PV_Source.PV_0)
                    {
                        // An unchanged value is not written, and no out-of-range message is shown
                        // for it.
                        if (value != adamModbus.Pid().GetBufferFloat(m_loopBase, PID_Addr.PID_SV0))
                        {
                            // The allowed setpoint is the device's own SV low to high limits, not
                            // the graph range.
                            if ((value >= adamModbus.Pid().GetBufferFloat(m_loopBase, PID_Addr.PID_SVL0)) &&
                                (value <= adamModbus.Pid().GetBufferFloat(m_loopBase, PID_Addr.PID_SVH0)))
                            {
                                // The write goes to the device first, then to the buffer.
                                if (adamModbus.Pid().ModbusSetValue(m_loopBase, PID_Addr.PID_SV0, value))
                                {
                                    // RefreshStaticFields below then re-reads this SV and moves
                                    // the slider to match. That move fires ValueChanged, which
                                    // returns at once because it matches trackSVValue.
                                    adamModbus.Pid().SetBufferFloat(m_loopBase, PID_Addr.PID_SV0, value);
                                }
                                else
                                {
                                    MessageBox.Show("Failed to set data!", "Error", 
                                        MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                                }
                            }
                            else
                            {
                                MessageBox.Show("SV value is out of range!", "Error", 
                                    MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                            }
                        }
                    }
                    else
                    {
                        // Mirrors the source-0 path with SV1 and the SVL1..SVH1 limits.
                        if (value != adamModbus.Pid().GetBufferFloat(m_loopBase, PID_Addr.PID_SV1))
                        {
                            if ((value >= adamModbus.Pid().GetBufferFloat(m_loopBase, PID_Addr.PID_SVL1)) &&
                                (value <= adamModbus.Pid().GetBufferFloat(m_loopBase, PID_Addr.PID_SVH1)))
                            {
                                if (adamModbus.Pid().ModbusSetValue(m_loopBase, PID_Addr.PID_SV1, value))
                                {
                                    adamModbus.Pid().SetBufferFloat(m_loopBase, PID_Addr.PID_SV1, value);
                                }
                                else
                                {
                                    MessageBox.Show("Failed to set data!", "Error", 
                                        MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                                }
                            }
                            else
                            {
                                MessageBox.Show("SV value is out of range!", "Error", 
                                    MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                            }
                        }
                    }
                    // Also reformats the box, so "50" becomes "50.000", or puts back the stored SV
                    // when the entry was refused.
                    if (!RefreshStaticFields())
                    {
                        MessageBox.Show("Hi-Lo range Setting is invalid!", "Error",
                            MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    }
                    // Reached on every Enter with text, whatever the outcome above.
                    mainTimer.Enabled = true;
                    timer1.Enabled = true;
                }
                // Enter is not marked handled, so the TextBox still gets the key after the value
                // is processed.
                e.Handled = false;
            }
            else
            {
                // All other keys are swallowed, so only digits, signs, separators, backspace and
                // Enter reach the box.
                e.Handled = true;
            }
        }

        /// <summary>
        /// Filters typing into the MV box and, on Enter, turns a 0..100 percent into an output
        /// value and writes it.
        /// </summary>
        private void txtMV_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar >= '0') && (e.KeyChar <= '9'))
            {
                e.Handled = false;
            }
            else if ((e.KeyChar == 0x08) || (e.KeyChar == '.') || (e.KeyChar == ',') || (e.KeyChar == '+') ||
                (e.KeyChar == '-'))
            {
                e.Handled = false;
            }
            else if (e.KeyChar == 0x0D)
            {
                // As with SV, Enter on an empty box does nothing.
                if (txtMV.Text.Length > 0)
                {
                    timer1.Enabled = false;
                    mainTimer.Enabled = false;
                    // A NaN result fails both range tests below and ends at the 0.0~100.0 message.
                    float value = FormAdam4022TSet.ParseOrKeep(txtMV.Text, float.NaN);
                    // MV is entered as a percent of the output span and then turned into an output
                    // value. 50% with limits 4..20 gives 12.
                    if ((value >= 0) && (value <= 100.0F))
                    {
                        // Limits 4 and 20 with 25% give 4 + 16*25/100 = 8.
                        float opvalue = adamModbus.Pid().GetBufferFloat(m_loopBase, PID_Addr.PID_MV_Low_Limit) +
                                (adamModbus.Pid().GetBufferFloat(m_loopBase, PID_Addr.PID_MV_Hi_Limit) -
                                adamModbus.Pid().GetBufferFloat(m_loopBase, PID_Addr.PID_MV_Low_Limit)) * value / 100.0F;
                        // Writes only a changed output. If the percent maps to the current output,
                        // the handler does nothing more.
                        if (opvalue != adamModbus.Pid().GetBufferFloat(m_loopBase, PID_Addr.PID_OpValue))
                        {
                            // The output value must also fall inside the device's override
                            // low/high ends before it is written.
                            if ((opvalue >= adamModbus.Pid().GetBufferFloat(m_loopBase, PID_Addr.PID_OvrLO_End)) &&
                                (opvalue <= adamModbus.Pid().GetBufferFloat(m_loopBase, PID_Addr.PID_OvrHI_End)))
                            {
                                // The override ends can be narrower than the MV limits, so a
                                // percent that passed the 0..100 check can still be refused here.
                                if (adamModbus.Pid().ModbusSetValue(m_loopBase, PID_Addr.PID_OpValue, opvalue))
                                {
                                    adamModbus.Pid().SetBufferFloat(m_loopBase, PID_Addr.PID_OpValue, opvalue);
                                    // Focus moves off the MV box, so the next tick can show the
                                    // value again. RefreshAllFields skips the box while it has
                                    // focus.
                                    txtSV.Focus();
                                }
                                else
                                {
                                    // Focus stays in the box on failure, so the tick keeps
                                    // skipping it and the typed text remains for correction.
                                    MessageBox.Show("Failed to set data!", "Error", 
                                        MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                                }
                            }
                            else
                            {
                                // Raised when the output value falls outside the override ends.
                                MessageBox.Show("MV value is out of limit!", "Error", 
                                    MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                            }
                        }
                    }
                    else
                    {
                        // Raised for a percent below 0 or above 100, or for text that does not
                        // parse.
                        MessageBox.Show("MV value is out of range! (0.0~100.0)", "Error", 
                            MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    }
                    // No RefreshStaticFields call here. The MV text and bar are redrawn by the
                    // next tick once the box has lost focus.
                    mainTimer.Enabled = true;
                    timer1.Enabled = true;
                }
                // Enter still reaches the TextBox, as in the SV handler.
                e.Handled = false;
            }
            else
            {
                // Every other key, letters included, is swallowed.
                e.Handled = true;
            }
        }

        /// <summary>
        /// Filters KP typing and, on Enter, writes a new proportional gain into the gain set of the
        /// active source.
        /// </summary>
        private void txtKP_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar >= '0') && (e.KeyChar <= '9'))
            {
                e.Handled = false;
            }
            else if ((e.KeyChar == 0x08) || (e.KeyChar == '.') || (e.KeyChar == ',') || (e.KeyChar == '+') ||
                (e.KeyChar == '-'))
            {
                e.Handled = false;
            }
            else if (e.KeyChar == 0x0D)
            {
                // Enter on an empty box changes nothing.
                if (txtKP.Text.Length > 0)
                {
                    timer1.Enabled = false;
                    mainTimer.Enabled = false;
                    // A NaN result always differs from the stored gain, but it then fails the
                    // 0..10 test and ends at the range message.
                    float value = FormAdam4022TSet.ParseOrKeep(txtKP.Text, float.NaN);
                    // Source 0 changes KP0, and any other source changes KP1, matching the KP
                    // shown by RefreshStaticFields.
                    if (adamModbus.Pid().GetBufferInt(m_loopBase, PID_Addr.PID_Source_Sel) == (int)PV_Source.PV_0)
                    {
                        if (value != adamModbus.Pid().GetBufferFloat(m_loopBase, PID_Addr.PID_KP0))
                        {
                            // The gains are limited to 0..10, as the tooltips say. The gain set
                            // for the currently selected PV source is the one changed.
                            if ((value >= 0) && (value <= 10.0F))
                            {
                                // The write goes to the device first; the buffer copy follows only
                                // on success.
                                if (adamModbus.Pid().ModbusSetValue(m_loopBase, PID_Addr.PID_KP0, value))
                                {
                                    adamModbus.Pid().SetBufferFloat(m_loopBase, PID_Addr.PID_KP0, value);
                                }
                                else
                                {
                                    MessageBox.Show("Failed to set data!", "Error", 
                                        MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                                }
                            }
                            else
                            {
                                MessageBox.Show("KP value is out of range! (0.0~10.0)", "Error", 
                                    MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                            }
                        }
                    }
                    else
                    {
                        if (value != adamModbus.Pid().GetBufferFloat(m_loopBase, PID_Addr.PID_KP1))
                        {
                            if ((value >= 0) && (value <= 10.0F))
                            {
                                if (adamModbus.Pid().ModbusSetValue(m_loopBase, PID_Addr.PID_KP1, value))
                                {
                                    adamModbus.Pid().SetBufferFloat(m_loopBase, PID_Addr.PID_KP1, value);
                                }
                                else
                                {
                                    MessageBox.Show("Failed to set data!", "Error", 
                                        MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                                }
                            }
                            else
                            {
                                MessageBox.Show("KP value is out of range! (0.0~10.0)", "Error", 
                                    MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                            }
                        }
                    }
                    // Reformats the KP box from the buffer, so a refused entry is replaced by the
                    // stored gain.
                    if (!RefreshStaticFields())
                    {
                        MessageBox.Show("Hi-Lo range Setting is invalid!", "Error",
                            MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    }
                    // Both timers restart after every Enter with text.
                    mainTimer.Enabled = true;
                    timer1.Enabled = true;
                }
                // Enter passes on to the TextBox.
                e.Handled = false;
            }
            else
            {
                // Swallows every key outside the filter.
                e.Handled = true;
            }
        }

        /// <summary>
        /// Works like the KP handler, with the integral gains KI0/KI1 and the same 0..10 limit.
        /// </summary>
        private void txtKI_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar >= '0') && (e.KeyChar <= '9'))
            {
                e.Handled = false;
            }
            else if ((e.KeyChar == 0x08) || (e.KeyChar == '.') || (e.KeyChar == ',') || (e.KeyChar == '+') ||
                (e.KeyChar == '-'))
            {
                e.Handled = false;
            }
            else if (e.KeyChar == 0x0D)
            {
                if (txtKI.Text.Length > 0)
                {
                    timer1.Enabled = false;
                    mainTimer.Enabled = false;
                    // Parsed the same way as the other boxes, so "2,5" and "2.5" depend on the
                    // current culture.
                    float value = FormAdam4022TSet.ParseOrKeep(txtKI.Text, float.NaN);
                    if (adamModbus.Pid().GetBufferInt(m_loopBase, PID_Addr.PID_Source_Sel) == (int)PV_Source.PV_0)
                    {
                        // Leaves the device alone when the typed gain equals the stored one.
                        if (value != adamModbus.Pid().GetBufferFloat(m_loopBase, PID_Addr.PID_KI0))
                        {
                            if ((value >= 0) && (value <= 10.0F))
                            {
                                if (adamModbus.Pid().ModbusSetValue(m_loopBase, PID_Addr.PID_KI0, value))
                                {
                                    adamModbus.Pid().SetBufferFloat(m_loopBase, PID_Addr.PID_KI0, value);
                                }
                                else
                                {
                                    MessageBox.Show("Failed to set data!", "Error", 
                                        MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                                }
                            }
                            else
                            {
                                MessageBox.Show("KI value is out of range! (0.0~10.0)", "Error", 
                                    MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                            }
                        }
                    }
                    else
                    {
                        if (value != adamModbus.Pid().GetBufferFloat(m_loopBase, PID_Addr.PID_KI1))
                        {
                            if ((value >= 0) && (value <= 10.0F))
                            {
                                if (adamModbus.Pid().ModbusSetValue(m_loopBase, PID_Addr.PID_KI1, value))
                                {
                                    adamModbus.Pid().SetBufferFloat(m_loopBase, PID_Addr.PID_KI1, value);
                                }
                                else
                                {
                                    MessageBox.Show("Failed to set data!", "Error", 
                                        MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                                }
                            }
                            else
                            {
                                MessageBox.Show("KI value is out of range! (0.0~10.0)", "Error", 
                                    MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                            }
                        }
                    }
                    // Redraws the static fields, including the KI box, from the buffer.
                    if (!RefreshStaticFields())
                    {
                        MessageBox.Show("Hi-Lo range Setting is invalid!", "Error",
                            MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    }
                    mainTimer.Enabled = true;
                    timer1.Enabled = true;
                }
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Works like the KP handler, with the derivative gains KD0/KD1 and the same 0..10 limit.
        /// </summary>
        private void txtKD_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar >= '0') && (e.KeyChar <= '9'))
            {
                e.Handled = false;
            }
            else if ((e.KeyChar == 0x08) || (e.KeyChar == '.') || (e.KeyChar == ',') || (e.KeyChar == '+') ||
                (e.KeyChar == '-'))
            {
                e.Handled = false;
            }
            else if (e.KeyChar == 0x0D)
            {
                if (txtKD.Text.Length > 0)
                {
                    timer1.Enabled = false;
                    mainTimer.Enabled = false;
                    // A NaN result is refused by the range test, as in the other gain handlers.
                    float value = FormAdam4022TSet.ParseOrKeep(txtKD.Text, float.NaN);
                    if (adamModbus.Pid().GetBufferInt(m_loopBase, PID_Addr.PID_Source_Sel) == (int)PV_Source.PV_0)
                    {
                        // An unchanged KD causes no write and no message.
                        if (value != adamModbus.Pid().GetBufferFloat(m_loopBase, PID_Addr.PID_KD0))
                        {
                            if ((value >= 0) && (value <= 10.0F))
                            {
                                if (adamModbus.Pid().ModbusSetValue(m_loopBase, PID_Addr.PID_KD0, value))
                                {
                                    adamModbus.Pid().SetBufferFloat(m_loopBase, PID_Addr.PID_KD0, value);
                                }
                                else
                                {
                                    MessageBox.Show("Failed to set data!", "Error", 
                                        MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                                }
                            }
                            else
                            {
                                MessageBox.Show("KD value is out of range! (0.0~10.0)", "Error", 
                                    MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                            }
                        }
                    }
                    else
                    {
                        if (value != adamModbus.Pid().GetBufferFloat(m_loopBase, PID_Addr.PID_KD1))
                        {
                            if ((value >= 0) && (value <= 10.0F))
                            {
                                if (adamModbus.Pid().ModbusSetValue(m_loopBase, PID_Addr.PID_KD1, value))
                                {
                                    adamModbus.Pid().SetBufferFloat(m_loopBase, PID_Addr.PID_KD1, value);
                                }
                                else
                                {
                                    MessageBox.Show("Failed to set data!", "Error", 
                                        MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                                }
                            }
                            else
                            {
                                MessageBox.Show("KD value is out of range! (0.0~10.0)", "Error", 
                                    MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                            }
                        }
                    }
                    // Refreshes from the buffer so the box shows the stored KD.
                    if (!RefreshStaticFields())
                    {
                        MessageBox.Show("Hi-Lo range Setting is invalid!", "Error",
                            MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    }
                    mainTimer.Enabled = true;
                    timer1.Enabled = true;
                }
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Changes the top of the graph range for the active source. Only the shared array changes,
        /// and nothing is sent to the device.
        /// </summary>
        private void txtGraphHigh_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar >= '0') && (e.KeyChar <= '9'))
            {
                e.Handled = false;
            }
            else if ((e.KeyChar == 0x08) || (e.KeyChar == '.') || (e.KeyChar == ',') || (e.KeyChar == '+') ||
                (e.KeyChar == '-'))
            {
                e.Handled = false;
            }
            else if (e.KeyChar == 0x0D)
            {
                if (txtGraphHigh.Text.Length > 0)
                {
                    timer1.Enabled = false;
                    mainTimer.Enabled = false;
                    // A NaN result fails the range test and shows the out-of-range message.
                    float value = FormAdam4022TSet.ParseOrKeep(txtGraphHigh.Text, float.NaN);
                    if (adamModbus.Pid().GetBufferInt(m_loopBase, PID_Addr.PID_Source_Sel) == (int)PV_Source.PV_0)
                    {
                        // The graph limits are kept only in the shared arrays passed in by the
                        // caller. Nothing is written to the device.
                        if (value != m_pv1LblHigh[(int)m_loopBase])
                        {
                            // The new high must not exceed the engineering-unit high and must stay
                            // at or above the current SV and PV. The SV and PV bars can then stay
                            // inside 0..100.
                            if ((value <= adamModbus.Pid().GetBufferFloat(m_loopBase, PID_Addr.PID_PV0EUHI)) &&
                                (value >= adamModbus.Pid().GetBufferFloat(m_loopBase, PID_Addr.PID_SV0)) &&
                                (value >= adamModbus.Pid().GetBufferFloat(m_loopBase, PID_Addr.PID_PV0)))
                            {
                                // Example: with EU high 200, SV 50 and PV 40, a new high of 150 is
                                // stored, while 45 is refused because it is below SV.
                                m_pv1LblHigh[(int)m_loopBase] = value;
                            }
                            else
                            {
                                MessageBox.Show("Value is out of range!", "Error",
                                    MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                            }
                        }
                    }
                    else
                    {
                        // Mirrors the source-0 rule with PV1EUHI, SV1 and PV1 against the pv2 high
                        // array.
                        if (value != m_pv2LblHigh[(int)m_loopBase])
                        {
                            if ((value <= adamModbus.Pid().GetBufferFloat(m_loopBase, PID_Addr.PID_PV1EUHI)) &&
                                (value >= adamModbus.Pid().GetBufferFloat(m_loopBase, PID_Addr.PID_SV1)) &&
                                (value >= adamModbus.Pid().GetBufferFloat(m_loopBase, PID_Addr.PID_PV1)))
                            {
                                m_pv2LblHigh[(int)m_loopBase] = value;
                            }
                            else
                            {
                                MessageBox.Show("Value is out of range!", "Error", 
                                    MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                            }
                        }
                    }
                    // Rescales the trackbar and the range labels to the new range. Because high
                    // stays at or above SV and PV while low stays at or below them, the range can
                    // only be empty here if SV, PV, high and low all end up equal.
                    if (!RefreshStaticFields())
                    {
                        MessageBox.Show("Hi-Lo range Setting is invalid!", "Error",
                            MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    }
                    // The timers are paused and restarted even though no device write happens in
                    // this handler.
                    mainTimer.Enabled = true;
                    timer1.Enabled = true;
                }
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Changes the bottom of the graph range for the active source, again only in the shared
        /// array.
        /// </summary>
        private void txtGraphLow_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar >= '0') && (e.KeyChar <= '9'))
            {
                e.Handled = false;
            }
            else if ((e.KeyChar == 0x08) || (e.KeyChar == '.') || (e.KeyChar == ',') || (e.KeyChar == '+') ||
                (e.KeyChar == '-'))
            {
                e.Handled = false;
            }
            else if (e.KeyChar == 0x0D)
            {
                if (txtGraphLow.Text.Length > 0)
                {
                    timer1.Enabled = false;
                    mainTimer.Enabled = false;
                    // Parsed like the high box. A NaN result is refused.
                    float value = FormAdam4022TSet.ParseOrKeep(txtGraphLow.Text, float.NaN);
                    if (adamModbus.Pid().GetBufferInt(m_loopBase, PID_Addr.PID_Source_Sel) == (int)PV_Source.PV_0)
                    {
                        if (value != m_pv1LblLow[(int)m_loopBase])
                        {
                            // The mirror of the high rule: not below the engineering-unit low and
                            // not above the current SV or PV.
                            if ((value >= adamModbus.Pid().GetBufferFloat(m_loopBase, PID_Addr.PID_PV0EULO)) &&
                                (value <= adamModbus.Pid().GetBufferFloat(m_loopBase, PID_Addr.PID_SV0)) &&
                                (value <= adamModbus.Pid().GetBufferFloat(m_loopBase, PID_Addr.PID_PV0)))
                            {
                                // Example: with EU low 0, SV 50 and PV 40, a low of 30 is stored,
                                // while 45 is refused because it is above PV.
                                m_pv1LblLow[(int)m_loopBase] = value;
                            }
                            else
                            {
                                MessageBox.Show("Value is out of range!", "Error",
                                    MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                            }
                        }
                    }
                    else
                    {
                        if (value != m_pv2LblLow[(int)m_loopBase])
                        {
                            if ((value >= adamModbus.Pid().GetBufferFloat(m_loopBase, PID_Addr.PID_PV1EULO)) &&
                                (value <= adamModbus.Pid().GetBufferFloat(m_loopBase, PID_Addr.PID_SV1)) &&
                                (value <= adamModbus.Pid().GetBufferFloat(m_loopBase, PID_Addr.PID_PV1)))
                            {
                                // The pv2 low changes only while a source other than 0 is active.
                                m_pv2LblLow[(int)m_loopBase] = value;
                            }
                            else
                            {
                                MessageBox.Show("Value is out of range!", "Error", 
                                    MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                            }
                        }
                    }
                    // Rescales the trackbar and labels to the new low.
                    if (!RefreshStaticFields())
                    {
                        MessageBox.Show("Hi-Lo range Setting is invalid!", "Error",
                            MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    }
                    mainTimer.Enabled = true;
                    timer1.Enabled = true;
                }
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Attached to Leave on all seven editable boxes: KP, KI, KD, both graph limits, SV and MV.
        /// The result is ignored, so an empty range leaves the fields as they were, with no
        /// message.
        /// </summary>
        private void txtStatic_LostFocus(object sender, EventArgs e)
        {
            // Leaving a box without pressing Enter throws away what was typed. The buffered values
            // are shown again.
            RefreshStaticFields();
        }
    }
}
