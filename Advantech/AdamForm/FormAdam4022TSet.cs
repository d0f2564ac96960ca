/*
 * Edits the settings of one PID loop on a device reached through a shared AdamCom object, working
 * from the register values buffered in adamCom.Pid(m_iAddr). On load, the two combos and three tab
 * pages are filled from that buffer without reading the device. A text box commits its value only
 * on Enter. Its key handler parses the text, compares it with the buffered value and checks it
 * against neighbouring buffered registers. It then writes through SetPIDValue over ASCII or
 * Modbus, updates the buffer only on success, and redraws the page from the buffer. Each write
 * runs with the caller's timer disabled and re-enabled afterwards.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Advantech.Common;
using Advantech.Adam;
using System.Threading;


namespace Advantech.AdamForm
{
	/// <summary>
	/// Settings dialog for one PID loop of a module. Each edit is range-checked against the related
	/// values in the local buffer of adamCom.Pid(m_iAddr), then written to the device, and the
	/// buffer is updated only after the device accepts the write.
	/// </summary>
	public class FormAdam4022TSet : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button btnExit;
		private System.Windows.Forms.Button btnImport;
		private System.Windows.Forms.Button btnExport;
		private System.Windows.Forms.ComboBox cbxAction;
		private System.Windows.Forms.ComboBox cbxAlgorithm;
		private System.Windows.Forms.TextBox txtLoop;
		private System.Windows.Forms.TabControl tabControlMain;
		private System.Windows.Forms.TabPage tabPagePV;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.TextBox txtPV0Deadband;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.TextBox txtPV0AlarmLL;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.TextBox txtPV0AlarmL;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.TextBox txtPV0AlarmH;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.TextBox txtPV0AlarmHH;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.TextBox txtPV0Interval;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.TextBox txtPV0Filter;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.TextBox txtSV0Low;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.TextBox txtSV0High;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.TextBox txtPV0Low;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.TextBox txtPV0High;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TabPage tabPageMV;
		private System.Windows.Forms.Panel panel6;
		private System.Windows.Forms.TextBox txtMVEStop;
		private System.Windows.Forms.Label label34;
		private System.Windows.Forms.TextBox txtMVLimitLow;
		private System.Windows.Forms.Label label35;
		private System.Windows.Forms.TextBox txtMVLimitHigh;
		private System.Windows.Forms.Label label36;
		private System.Windows.Forms.Panel panel5;
		private System.Windows.Forms.ComboBox cbxPowerup;
		private System.Windows.Forms.TextBox txtMVInit;
		private System.Windows.Forms.Label label27;
		private System.Windows.Forms.Label label30;
		private System.Windows.Forms.TextBox txtMVRangeLow;
		private System.Windows.Forms.Label label31;
		private System.Windows.Forms.TextBox txtMVRangeHigh;
		private System.Windows.Forms.Label label32;
		private System.Windows.Forms.TabPage tabPageAlarm;
		private System.Windows.Forms.Panel panel7;
		private System.Windows.Forms.Button btnApplyAlarm;
		private System.Windows.Forms.CheckBox chkboxMVLowAlarm;
		private System.Windows.Forms.CheckBox chkboxMVHighAlarm;
		private System.Windows.Forms.CheckBox chkboxPVLLAlarm;
		private System.Windows.Forms.CheckBox chkboxPVLAlarm;
		private System.Windows.Forms.CheckBox chkboxPVHAlarm;
		private System.Windows.Forms.CheckBox chkboxPVHHAlarm;
		private System.Windows.Forms.Label label28;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label1;
		/// <summary>
		/// Designer container. Dispose releases it only when it is non-null and disposing is true.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Holds the caller's Timer object, assigned in the constructor. Every write handler
		/// disables it before talking to the device and enables it again afterwards.
		/// </summary>
		private System.Windows.Forms.Timer timer1;
		/// <summary>
		/// Shared connection object. All buffer reads and writes go through adamCom.Pid(m_iAddr) on
		/// each call instead of through a cached Pid object.
		/// </summary>
		private AdamCom adamCom;
		/// <summary>
		/// Loop selector passed as the first argument of every buffer read, buffer write and
		/// SetPIDValue call, so the whole dialog works on this one loop.
		/// </summary>
		private PID_Loop m_loopBase;
		/// <summary>
		/// Module address passed to adamCom.Pid to pick the PID object whose buffer and setters
		/// this dialog uses.
		/// </summary>
		private int m_iAddr;
		/// <summary>
		/// Protocol switch read by both SetPIDValue overloads. 0 sends writes over ASCII and any
		/// other value sends them over Modbus.
		/// </summary>
		private int m_iType;

        /// <summary>
        /// The timer and the AdamCom instance come from the caller, so pausing timer1 here pauses
        /// the caller's timer. i_iType picks the protocol (0 means ASCII, anything else means
        /// Modbus) and i_pidloop picks which loop's registers are read and written.
        /// </summary>
        public FormAdam4022TSet(ref System.Windows.Forms.Timer timer1, ref AdamCom adamCom, int i_iType, int i_iAddr, PID_Loop i_pidloop)
		{
			// Designer setup runs before the fields below are set. It wires the handlers and fills
			// the combo item lists but sets no combo selection, so no handler touches adamCom at
			// this point.
			InitializeComponent();			
			this.adamCom = adamCom;
			m_iType = i_iType;
			m_iAddr = i_iAddr;
			m_loopBase = i_pidloop;
			this.timer1 = timer1;    
			// the names below are words, also over ASCII
			adamCom.Pid(m_iAddr).WordNames = true;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The WordNames flag is cleared only on the disposing path, undoing the constructor's
			// setting. A finalizer call (disposing false) leaves it as it is.
			if( disposing )
			{
				adamCom.Pid(m_iAddr).WordNames = false;
				if(components != null)
				{
					components.Dispose();
				}
			}
			// Base cleanup runs in both paths, after this form's own resources.
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAdam4022TSet));
            this.btnExit = new System.Windows.Forms.Button();
            this.btnImport = new System.Windows.Forms.Button();
            this.btnExport = new System.Windows.Forms.Button();
            this.cbxAction = new System.Windows.Forms.ComboBox();
            this.cbxAlgorithm = new System.Windows.Forms.ComboBox();
            this.txtLoop = new System.Windows.Forms.TextBox();
            this.tabControlMain = new System.Windows.Forms.TabControl();
            this.tabPagePV = new System.Windows.Forms.TabPage();
            this.panel2 = new System.Windows.Forms.Panel();
            this.txtPV0Deadband = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txtPV0AlarmLL = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.txtPV0AlarmL = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.txtPV0AlarmH = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.txtPV0AlarmHH = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtPV0Interval = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtPV0Filter = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtSV0Low = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtSV0High = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtPV0Low = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtPV0High = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.tabPageMV = new System.Windows.Forms.TabPage();
            this.panel6 = new System.Windows.Forms.Panel();
            this.txtMVEStop = new System.Windows.Forms.TextBox();
            this.label34 = new System.Windows.Forms.Label();
            this.txtMVLimitLow = new System.Windows.Forms.TextBox();
            this.label35 = new System.Windows.Forms.Label();
            this.txtMVLimitHigh = new System.Windows.Forms.TextBox();
            this.label36 = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.cbxPowerup = new System.Windows.Forms.ComboBox();
            this.txtMVInit = new System.Windows.Forms.TextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.txtMVRangeLow = new System.Windows.Forms.TextBox();
            this.label31 = new System.Windows.Forms.Label();
            this.txtMVRangeHigh = new System.Windows.Forms.TextBox();
            this.label32 = new System.Windows.Forms.Label();
            this.tabPageAlarm = new System.Windows.Forms.TabPage();
            this.panel7 = new System.Windows.Forms.Panel();
            this.btnApplyAlarm = new System.Windows.Forms.Button();
            this.chkboxMVLowAlarm = new System.Windows.Forms.CheckBox();
            this.chkboxMVHighAlarm = new System.Windows.Forms.CheckBox();
            this.chkboxPVLLAlarm = new System.Windows.Forms.CheckBox();
            this.chkboxPVLAlarm = new System.Windows.Forms.CheckBox();
            this.chkboxPVHAlarm = new System.Windows.Forms.CheckBox();
            this.chkboxPVHHAlarm = new System.Windows.Forms.CheckBox();
            this.label28 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.tabControlMain.SuspendLayout();
            this.tabPagePV.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tabPageMV.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel5.SuspendLayout();
            this.tabPageAlarm.SuspendLayout();
            this.panel7.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnExit
            // 
            this.btnExit.Location = new System.Drawing.Point(232, 392);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(88, 24);
            this.btnExit.TabIndex = 10;
            this.btnExit.Text = "Exit";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnImport
            // 
            this.btnImport.Location = new System.Drawing.Point(128, 392);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(88, 24);
            this.btnImport.TabIndex = 11;
            this.btnImport.Text = "Import";
            this.btnImport.Visible = false;
            // 
            // btnExport
            // 
            this.btnExport.Location = new System.Drawing.Point(24, 392);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(88, 24);
            this.btnExport.TabIndex = 12;
            this.btnExport.Text = "Export";
            this.btnExport.Visible = false;
            // 
            // cbxAction
            // 
            this.cbxAction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxAction.Items.AddRange(new object[] {
            "Direct",
            "Reverse"});
            this.cbxAction.Location = new System.Drawing.Point(296, 40);
            this.cbxAction.Name = "cbxAction";
            this.cbxAction.Size = new System.Drawing.Size(136, 22);
            this.cbxAction.TabIndex = 13;
            this.cbxAction.SelectedIndexChanged += new System.EventHandler(this.cbxAction_SelectedIndexChanged);
            // 
            // cbxAlgorithm
            // 
            this.cbxAlgorithm.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxAlgorithm.Items.AddRange(new object[] {
            "Standard",
            "DIFF first"});
            this.cbxAlgorithm.Location = new System.Drawing.Point(296, 8);
            this.cbxAlgorithm.Name = "cbxAlgorithm";
            this.cbxAlgorithm.Size = new System.Drawing.Size(136, 22);
            this.cbxAlgorithm.TabIndex = 14;
            this.cbxAlgorithm.SelectedIndexChanged += new System.EventHandler(this.cbxAlgorithm_SelectedIndexChanged);
            // 
            // txtLoop
            // 
            this.txtLoop.Location = new System.Drawing.Point(104, 8);
            this.txtLoop.Name = "txtLoop";
            this.txtLoop.ReadOnly = true;
            this.txtLoop.Size = new System.Drawing.Size(64, 20);
            this.txtLoop.TabIndex = 15;
            // 
            // tabControlMain
            // 
            this.tabControlMain.Controls.Add(this.tabPagePV);
            this.tabControlMain.Controls.Add(this.tabPageMV);
            this.tabControlMain.Controls.Add(this.tabPageAlarm);
            this.tabControlMain.Location = new System.Drawing.Point(8, 64);
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.Size = new System.Drawing.Size(424, 320);
            this.tabControlMain.TabIndex = 16;
            // 
            // tabPagePV
            // 
            this.tabPagePV.Controls.Add(this.panel2);
            this.tabPagePV.Controls.Add(this.panel1);
            this.tabPagePV.Location = new System.Drawing.Point(4, 23);
            this.tabPagePV.Name = "tabPagePV";
            this.tabPagePV.Size = new System.Drawing.Size(416, 293);
            this.tabPagePV.TabIndex = 0;
            this.tabPagePV.Text = "PV";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.SkyBlue;
            this.panel2.Controls.Add(this.txtPV0Deadband);
            this.panel2.Controls.Add(this.label12);
            this.panel2.Controls.Add(this.txtPV0AlarmLL);
            this.panel2.Controls.Add(this.label13);
            this.panel2.Controls.Add(this.txtPV0AlarmL);
            this.panel2.Controls.Add(this.label14);
            this.panel2.Controls.Add(this.txtPV0AlarmH);
            this.panel2.Controls.Add(this.label15);
            this.panel2.Controls.Add(this.txtPV0AlarmHH);
            this.panel2.Controls.Add(this.label16);
            this.panel2.Location = new System.Drawing.Point(8, 152);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(400, 136);
            this.panel2.TabIndex = 0;
            // 
            // txtPV0Deadband
            // 
            this.txtPV0Deadband.Location = new System.Drawing.Point(320, 8);
            this.txtPV0Deadband.Name = "txtPV0Deadband";
            this.txtPV0Deadband.Size = new System.Drawing.Size(72, 20);
            this.txtPV0Deadband.TabIndex = 0;
            this.txtPV0Deadband.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPVDeadband_KeyPress);
            this.txtPV0Deadband.Leave += new System.EventHandler(this.txtPVPage_LostFocus);
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(208, 8);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(104, 24);
            this.label12.TabIndex = 1;
            this.label12.Text = "Deadband (%):";
            // 
            // txtPV0AlarmLL
            // 
            this.txtPV0AlarmLL.Location = new System.Drawing.Point(112, 104);
            this.txtPV0AlarmLL.Name = "txtPV0AlarmLL";
            this.txtPV0AlarmLL.Size = new System.Drawing.Size(72, 20);
            this.txtPV0AlarmLL.TabIndex = 2;
            this.txtPV0AlarmLL.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPVAlarmLL_KeyPress);
            this.txtPV0AlarmLL.Leave += new System.EventHandler(this.txtPVPage_LostFocus);
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(8, 104);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(96, 24);
            this.label13.TabIndex = 3;
            this.label13.Text = "Alarm l-low:";
            // 
            // txtPV0AlarmL
            // 
            this.txtPV0AlarmL.Location = new System.Drawing.Point(112, 72);
            this.txtPV0AlarmL.Name = "txtPV0AlarmL";
            this.txtPV0AlarmL.Size = new System.Drawing.Size(72, 20);
            this.txtPV0AlarmL.TabIndex = 4;
            this.txtPV0AlarmL.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPVAlarmL_KeyPress);
            this.txtPV0AlarmL.Leave += new System.EventHandler(this.txtPVPage_LostFocus);
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(8, 72);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(96, 24);
            this.label14.TabIndex = 5;
            this.label14.Text = "Alarm low:";
            // 
            // txtPV0AlarmH
            // 
            this.txtPV0AlarmH.Location = new System.Drawing.Point(112, 40);
            this.txtPV0AlarmH.Name = "txtPV0AlarmH";
            this.txtPV0AlarmH.Size = new System.Drawing.Size(72, 20);
            this.txtPV0AlarmH.TabIndex = 6;
            this.txtPV0AlarmH.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPVAlarmH_KeyPress);
            this.txtPV0AlarmH.Leave += new System.EventHandler(this.txtPVPage_LostFocus);
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(8, 40);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(96, 24);
            this.label15.TabIndex = 7;
            this.label15.Text = "Alarm high:";
            // 
            // txtPV0AlarmHH
            // 
            this.txtPV0AlarmHH.Location = new System.Drawing.Point(112, 8);
            this.txtPV0AlarmHH.Name = "txtPV0AlarmHH";
            this.txtPV0AlarmHH.Size = new System.Drawing.Size(72, 20);
            this.txtPV0AlarmHH.TabIndex = 8;
            this.txtPV0AlarmHH.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPVAlarmHH_KeyPress);
            this.txtPV0AlarmHH.Leave += new System.EventHandler(this.txtPVPage_LostFocus);
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(8, 8);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(96, 24);
            this.label16.TabIndex = 9;
            this.label16.Text = "Alarm h-high:";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.SkyBlue;
            this.panel1.Controls.Add(this.txtPV0Interval);
            this.panel1.Controls.Add(this.label9);
            this.panel1.Controls.Add(this.txtPV0Filter);
            this.panel1.Controls.Add(this.label10);
            this.panel1.Controls.Add(this.txtSV0Low);
            this.panel1.Controls.Add(this.label8);
            this.panel1.Controls.Add(this.txtSV0High);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.txtPV0Low);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.txtPV0High);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Location = new System.Drawing.Point(8, 8);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(400, 136);
            this.panel1.TabIndex = 1;
            // 
            // txtPV0Interval
            // 
            this.txtPV0Interval.Location = new System.Drawing.Point(320, 40);
            this.txtPV0Interval.Name = "txtPV0Interval";
            this.txtPV0Interval.Size = new System.Drawing.Size(72, 20);
            this.txtPV0Interval.TabIndex = 0;
            this.txtPV0Interval.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPVInterval_KeyPress);
            this.txtPV0Interval.Leave += new System.EventHandler(this.txtPVPage_LostFocus);
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(208, 40);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(104, 24);
            this.label9.TabIndex = 1;
            this.label9.Text = "Interval (msec):";
            // 
            // txtPV0Filter
            // 
            this.txtPV0Filter.Location = new System.Drawing.Point(320, 8);
            this.txtPV0Filter.Name = "txtPV0Filter";
            this.txtPV0Filter.Size = new System.Drawing.Size(72, 20);
            this.txtPV0Filter.TabIndex = 2;
            this.txtPV0Filter.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPVFilter_KeyPress);
            this.txtPV0Filter.Leave += new System.EventHandler(this.txtPVPage_LostFocus);
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(208, 8);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(104, 24);
            this.label10.TabIndex = 3;
            this.label10.Text = "Low pass filter:";
            // 
            // txtSV0Low
            // 
            this.txtSV0Low.Location = new System.Drawing.Point(112, 104);
            this.txtSV0Low.Name = "txtSV0Low";
            this.txtSV0Low.Size = new System.Drawing.Size(72, 20);
            this.txtSV0Low.TabIndex = 4;
            this.txtSV0Low.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSVLowLimit_KeyPress);
            this.txtSV0Low.Leave += new System.EventHandler(this.txtPVPage_LostFocus);
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(8, 104);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(96, 24);
            this.label8.TabIndex = 5;
            this.label8.Text = "SV low limit:";
            // 
            // txtSV0High
            // 
            this.txtSV0High.Location = new System.Drawing.Point(112, 72);
            this.txtSV0High.Name = "txtSV0High";
            this.txtSV0High.Size = new System.Drawing.Size(72, 20);
            this.txtSV0High.TabIndex = 6;
            this.txtSV0High.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSVHighLimit_KeyPress);
            this.txtSV0High.Leave += new System.EventHandler(this.txtPVPage_LostFocus);
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(8, 72);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(96, 24);
            this.label7.TabIndex = 7;
            this.label7.Text = "SV high limit:";
            // 
            // txtPV0Low
            // 
            this.txtPV0Low.Location = new System.Drawing.Point(112, 40);
            this.txtPV0Low.Name = "txtPV0Low";
            this.txtPV0Low.Size = new System.Drawing.Size(72, 20);
            this.txtPV0Low.TabIndex = 8;
            this.txtPV0Low.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPVMVRangeLow_KeyPress);
            this.txtPV0Low.Leave += new System.EventHandler(this.txtPVPage_LostFocus);
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(8, 40);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(96, 24);
            this.label6.TabIndex = 9;
            this.label6.Text = "PV range low:";
            // 
            // txtPV0High
            // 
            this.txtPV0High.Location = new System.Drawing.Point(112, 8);
            this.txtPV0High.Name = "txtPV0High";
            this.txtPV0High.Size = new System.Drawing.Size(72, 20);
            this.txtPV0High.TabIndex = 10;
            this.txtPV0High.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPVMVRangeHigh_KeyPress);
            this.txtPV0High.Leave += new System.EventHandler(this.txtPVPage_LostFocus);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(8, 8);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(96, 24);
            this.label5.TabIndex = 11;
            this.label5.Text = "PV range high:";
            // 
            // tabPageMV
            // 
            this.tabPageMV.Controls.Add(this.panel6);
            this.tabPageMV.Controls.Add(this.panel5);
            this.tabPageMV.Location = new System.Drawing.Point(4, 23);
            this.tabPageMV.Name = "tabPageMV";
            this.tabPageMV.Size = new System.Drawing.Size(416, 293);
            this.tabPageMV.TabIndex = 1;
            this.tabPageMV.Text = "MV";
            this.tabPageMV.Visible = false;
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.SkyBlue;
            this.panel6.Controls.Add(this.txtMVEStop);
            this.panel6.Controls.Add(this.label34);
            this.panel6.Controls.Add(this.txtMVLimitLow);
            this.panel6.Controls.Add(this.label35);
            this.panel6.Controls.Add(this.txtMVLimitHigh);
            this.panel6.Controls.Add(this.label36);
            this.panel6.Location = new System.Drawing.Point(8, 152);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(400, 136);
            this.panel6.TabIndex = 0;
            // 
            // txtMVEStop
            // 
            this.txtMVEStop.Location = new System.Drawing.Point(144, 72);
            this.txtMVEStop.Name = "txtMVEStop";
            this.txtMVEStop.Size = new System.Drawing.Size(72, 20);
            this.txtMVEStop.TabIndex = 0;
            this.txtMVEStop.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMVEStop_KeyPress);
            this.txtMVEStop.Leave += new System.EventHandler(this.txtMVPage_LostFocus);
            // 
            // label34
            // 
            this.label34.Location = new System.Drawing.Point(8, 72);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(128, 24);
            this.label34.TabIndex = 1;
            this.label34.Text = "MV E-Stop value:";
            // 
            // txtMVLimitLow
            // 
            this.txtMVLimitLow.Location = new System.Drawing.Point(144, 40);
            this.txtMVLimitLow.Name = "txtMVLimitLow";
            this.txtMVLimitLow.Size = new System.Drawing.Size(72, 20);
            this.txtMVLimitLow.TabIndex = 2;
            this.txtMVLimitLow.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMVLimitLow_KeyPress);
            this.txtMVLimitLow.Leave += new System.EventHandler(this.txtMVPage_LostFocus);
            // 
            // label35
            // 
            this.label35.Location = new System.Drawing.Point(8, 40);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(128, 24);
            this.label35.TabIndex = 3;
            this.label35.Text = "MV low limit:";
            // 
            // txtMVLimitHigh
            // 
            this.txtMVLimitHigh.Location = new System.Drawing.Point(144, 8);
            this.txtMVLimitHigh.Name = "txtMVLimitHigh";
            this.txtMVLimitHigh.Size = new System.Drawing.Size(72, 20);
            this.txtMVLimitHigh.TabIndex = 4;
            this.txtMVLimitHigh.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMVLimitHigh_KeyPress);
            this.txtMVLimitHigh.Leave += new System.EventHandler(this.txtMVPage_LostFocus);
            // 
            // label36
            // 
            this.label36.Location = new System.Drawing.Point(8, 8);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(128, 24);
            this.label36.TabIndex = 5;
            this.label36.Text = "MV high limit:";
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.SkyBlue;
            this.panel5.Controls.Add(this.cbxPowerup);
            this.panel5.Controls.Add(this.txtMVInit);
            this.panel5.Controls.Add(this.label27);
            this.panel5.Controls.Add(this.label30);
            this.panel5.Controls.Add(this.txtMVRangeLow);
            this.panel5.Controls.Add(this.label31);
            this.panel5.Controls.Add(this.txtMVRangeHigh);
            this.panel5.Controls.Add(this.label32);
            this.panel5.Location = new System.Drawing.Point(8, 8);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(400, 136);
            this.panel5.TabIndex = 1;
            // 
            // cbxPowerup
            // 
            this.cbxPowerup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxPowerup.Items.AddRange(new object[] {
            "Last mode      (MV=last)",
            "Auto mode     (MV=last)",
            "Manual mode (MV=init)",
            "Free mode      (MV=no effect)"});
            this.cbxPowerup.Location = new System.Drawing.Point(120, 104);
            this.cbxPowerup.Name = "cbxPowerup";
            this.cbxPowerup.Size = new System.Drawing.Size(272, 22);
            this.cbxPowerup.TabIndex = 0;
            this.cbxPowerup.SelectedIndexChanged += new System.EventHandler(this.cbxPowerup_SelectedIndexChanged);
            // 
            // txtMVInit
            // 
            this.txtMVInit.Location = new System.Drawing.Point(120, 72);
            this.txtMVInit.Name = "txtMVInit";
            this.txtMVInit.Size = new System.Drawing.Size(72, 20);
            this.txtMVInit.TabIndex = 1;
            this.txtMVInit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMVInit_KeyPress);
            this.txtMVInit.Leave += new System.EventHandler(this.txtMVPage_LostFocus);
            // 
            // label27
            // 
            this.label27.Location = new System.Drawing.Point(8, 72);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(104, 24);
            this.label27.TabIndex = 2;
            this.label27.Text = "MV init value:";
            // 
            // label30
            // 
            this.label30.Location = new System.Drawing.Point(8, 104);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(104, 24);
            this.label30.TabIndex = 3;
            this.label30.Text = "Power on mode:";
            // 
            // txtMVRangeLow
            // 
            this.txtMVRangeLow.Location = new System.Drawing.Point(120, 40);
            this.txtMVRangeLow.Name = "txtMVRangeLow";
            this.txtMVRangeLow.Size = new System.Drawing.Size(72, 20);
            this.txtMVRangeLow.TabIndex = 4;
            this.txtMVRangeLow.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPVMVRangeLow_KeyPress);
            this.txtMVRangeLow.Leave += new System.EventHandler(this.txtMVPage_LostFocus);
            // 
            // label31
            // 
            this.label31.Location = new System.Drawing.Point(8, 40);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(104, 24);
            this.label31.TabIndex = 5;
            this.label31.Text = "MV range low:";
            // 
            // txtMVRangeHigh
            // 
            this.txtMVRangeHigh.Location = new System.Drawing.Point(120, 8);
            this.txtMVRangeHigh.Name = "txtMVRangeHigh";
            this.txtMVRangeHigh.Size = new System.Drawing.Size(72, 20);
            this.txtMVRangeHigh.TabIndex = 6;
            this.txtMVRangeHigh.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPVMVRangeHigh_KeyPress);
            this.txtMVRangeHigh.Leave += new System.EventHandler(this.txtMVPage_LostFocus);
            // 
            // label32
            // 
            this.label32.Location = new System.Drawing.Point(8, 8);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(104, 24);
            this.label32.TabIndex = 7;
            this.label32.Text = "MV range high:";
            // 
            // tabPageAlarm
            // 
            this.tabPageAlarm.Controls.Add(this.panel7);
            this.tabPageAlarm.Location = new System.Drawing.Point(4, 23);
            this.tabPageAlarm.Name = "tabPageAlarm";
            this.tabPageAlarm.Size = new System.Drawing.Size(416, 293);
            this.tabPageAlarm.TabIndex = 2;
            this.tabPageAlarm.Text = "Alarm";
            this.tabPageAlarm.Visible = false;
            // 
            // panel7
            // 
            this.panel7.BackColor = System.Drawing.Color.SkyBlue;
            this.panel7.Controls.Add(this.btnApplyAlarm);
            this.panel7.Controls.Add(this.chkboxMVLowAlarm);
            this.panel7.Controls.Add(this.chkboxMVHighAlarm);
            this.panel7.Controls.Add(this.chkboxPVLLAlarm);
            this.panel7.Controls.Add(this.chkboxPVLAlarm);
            this.panel7.Controls.Add(this.chkboxPVHAlarm);
            this.panel7.Controls.Add(this.chkboxPVHHAlarm);
            this.panel7.Controls.Add(this.label28);
            this.panel7.Location = new System.Drawing.Point(8, 8);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(400, 280);
            this.panel7.TabIndex = 0;
            // 
            // btnApplyAlarm
            // 
            this.btnApplyAlarm.BackColor = System.Drawing.SystemColors.Control;
            this.btnApplyAlarm.Location = new System.Drawing.Point(280, 240);
            this.btnApplyAlarm.Name = "btnApplyAlarm";
            this.btnApplyAlarm.Size = new System.Drawing.Size(104, 24);
            this.btnApplyAlarm.TabIndex = 0;
            this.btnApplyAlarm.Text = "Apply";
            this.btnApplyAlarm.UseVisualStyleBackColor = false;
            this.btnApplyAlarm.Click += new System.EventHandler(this.btnApplyAlarm_Click);
            // 
            // chkboxMVLowAlarm
            // 
            this.chkboxMVLowAlarm.Location = new System.Drawing.Point(128, 168);
            this.chkboxMVLowAlarm.Name = "chkboxMVLowAlarm";
            this.chkboxMVLowAlarm.Size = new System.Drawing.Size(208, 24);
            this.chkboxMVLowAlarm.TabIndex = 1;
            this.chkboxMVLowAlarm.Text = "MV Low alarm occurs.";
            // 
            // chkboxMVHighAlarm
            // 
            this.chkboxMVHighAlarm.Location = new System.Drawing.Point(128, 136);
            this.chkboxMVHighAlarm.Name = "chkboxMVHighAlarm";
            this.chkboxMVHighAlarm.Size = new System.Drawing.Size(208, 24);
            this.chkboxMVHighAlarm.TabIndex = 2;
            this.chkboxMVHighAlarm.Text = "MV High alarm occurs.";
            // 
            // chkboxPVLLAlarm
            // 
            this.chkboxPVLLAlarm.Location = new System.Drawing.Point(128, 104);
            this.chkboxPVLLAlarm.Name = "chkboxPVLLAlarm";
            this.chkboxPVLLAlarm.Size = new System.Drawing.Size(208, 24);
            this.chkboxPVLLAlarm.TabIndex = 3;
            this.chkboxPVLLAlarm.Text = "PV L-Low alarm occurs.";
            // 
            // chkboxPVLAlarm
            // 
            this.chkboxPVLAlarm.Location = new System.Drawing.Point(128, 72);
            this.chkboxPVLAlarm.Name = "chkboxPVLAlarm";
            this.chkboxPVLAlarm.Size = new System.Drawing.Size(208, 24);
            this.chkboxPVLAlarm.TabIndex = 4;
            this.chkboxPVLAlarm.Text = "PV Low alarm occurs.";
            this.chkboxPVLAlarm.CheckStateChanged += new System.EventHandler(this.chkboxPVLAlarm_CheckStateChanged);
            // 
            // chkboxPVHAlarm
            // 
            this.chkboxPVHAlarm.Location = new System.Drawing.Point(128, 40);
            this.chkboxPVHAlarm.Name = "chkboxPVHAlarm";
            this.chkboxPVHAlarm.Size = new System.Drawing.Size(208, 24);
            this.chkboxPVHAlarm.TabIndex = 5;
            this.chkboxPVHAlarm.Text = "PV High alarm occurs.";
            this.chkboxPVHAlarm.CheckStateChanged += new System.EventHandler(this.chkboxPVHAlarm_CheckStateChanged);
            // 
            // chkboxPVHHAlarm
            // 
            this.chkboxPVHHAlarm.Location = new System.Drawing.Point(128, 8);
            this.chkboxPVHHAlarm.Name = "chkboxPVHHAlarm";
            this.chkboxPVHHAlarm.Size = new System.Drawing.Size(208, 24);
            this.chkboxPVHHAlarm.TabIndex = 6;
            this.chkboxPVHHAlarm.Text = "PV H-High alarm occurs.";
            // 
            // label28
            // 
            this.label28.Location = new System.Drawing.Point(8, 8);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(112, 24);
            this.label28.TabIndex = 7;
            this.label28.Text = "DO output when:";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(184, 40);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(104, 24);
            this.label4.TabIndex = 17;
            this.label4.Text = "PID action:";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(184, 8);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(104, 24);
            this.label3.TabIndex = 18;
            this.label3.Text = "PID algorithm:";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(8, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(88, 24);
            this.label1.TabIndex = 19;
            this.label1.Text = "Loop:";
            // 
            // FormAdam4022TSet
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(457, 430);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.btnImport);
            this.Controls.Add(this.btnExport);
            this.Controls.Add(this.cbxAction);
            this.Controls.Add(this.cbxAlgorithm);
            this.Controls.Add(this.txtLoop);
            this.Controls.Add(this.tabControlMain);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormAdam4022TSet";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Adam4022T PID Setting";
            this.Load += new System.EventHandler(this.FormAdam4022TSet_Load);
            this.tabControlMain.ResumeLayout(false);
            this.tabPagePV.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tabPageMV.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.tabPageAlarm.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// The pages are filled from the buffer, not read from the device. Setting a combo's
		/// SelectedIndex to the buffered value raises its SelectedIndexChanged handler, which then
		/// writes nothing, so opening changes nothing on the device.
		/// </summary>
		private void FormAdam4022TSet_Load(object sender, System.EventArgs e)
		{

            // Only loop 0 is shown as "0". Every other loop value is shown as loop "1".
            if (m_loopBase == 0)
            {
                // The loop box is read-only, so this text is display only. Every register access
                // still uses m_loopBase itself.
                txtLoop.Text = "0";
                tabPagePV.Text = "PV 0";
			}
			else
			{
                txtLoop.Text = "1";
                tabPagePV.Text = "PV 2";
			}
            // The top fields are filled first. A combo whose buffered value is outside 0..1 keeps
            // the designer's state, which has no selection.
            RefreshTopFields();
            RefreshPVPage();
            // Filling the MV page also sets cbxPowerup.SelectedIndex, which raises
            // cbxPowerup_SelectedIndexChanged. That handler returns at its equality check, so
            // loading writes nothing.
            RefreshMVPage();
            // The alarm page is filled last. Checking its boxes raises the two CheckStateChanged
            // handlers, which only change other boxes and write nothing.
            RefreshAlarmPage();
		}

		#region -- Modbus / ASCII setter wrappers --

        /// <summary>
        /// Protocol switch for integer registers. A false return means the device did not accept
        /// the value, so callers leave the buffer as it is.
        /// </summary>
        private bool SetPIDValue(PID_Loop i_loop, PID_Addr i_addr, int i_iValue)
		{
			// m_iType is set once in the constructor, so every write from one dialog instance goes
			// over the same protocol.
			if (m_iType == 0)
				return adamCom.Pid(m_iAddr).AsciiSetValue(i_loop, i_addr, i_iValue);
			else
				return adamCom.Pid(m_iAddr).ModbusSetValue(i_loop, i_addr, i_iValue);
		}

        /// <summary>
        /// Same protocol switch for float registers.
        /// </summary>
        private bool SetPIDValue(PID_Loop i_loop, PID_Addr i_addr, float i_fValue)
		{
			// Used by the float fields. The int overload above is used for combo indexes, the
			// interval and the alarm mask. C# picks between them by the static type of the third
			// argument.
			if (m_iType == 0)
				return adamCom.Pid(m_iAddr).AsciiSetValue(i_loop, i_addr, i_fValue);
			else
				return adamCom.Pid(m_iAddr).ModbusSetValue(i_loop, i_addr, i_fValue);
		}

		/// <summary>
		/// Parses a float with the current culture. Text that does not parse gives i_fKeep. The
		/// PID pages of the 4022T and 6022 use it too.
		/// </summary>
		internal static float ParseOrKeep(string i_strText, float i_fKeep)
		{
			// Receives the parsed value when TryParse succeeds. When it fails, fValue is discarded
			// and i_fKeep is returned.
			float fValue;
			// float.TryParse(string, out) accepts a sign, an exponent and the culture's group
			// separator. In a culture whose group separator is ',', the text "1,5" is read as 15.
			// A lone "-" fails and yields i_fKeep, so an Enter on it writes nothing and the
			// refresh restores the buffered text.
			return float.TryParse(i_strText, out fValue) ? fValue : i_fKeep;
		}

		#endregion

		#region -- Local refresh helpers --

		/// <summary>
		/// Only indexes 0 and 1 exist in these combos. A buffer value outside 0..1 leaves the
		/// current selection unchanged instead of throwing.
		/// </summary>
		private void RefreshTopFields()
		{
			int val;
			// Only the local buffer is read. The combo shows whatever the buffer held when the
			// dialog opened or after the last accepted write.
			val = adamCom.Pid(m_iAddr).GetBufferInt(m_loopBase, PID_Addr.PID00_LPALGO);
			if (val >= 0 && val <= 1)
				cbxAlgorithm.SelectedIndex = val;

			// The action value is checked on its own. An invalid algorithm value does not stop the
			// action combo from being set.
			val = adamCom.Pid(m_iAddr).GetBufferInt(m_loopBase, PID_Addr.PID00_OPACT);
			if (val >= 0 && val <= 1)
				cbxAction.SelectedIndex = val;
		}

		/// <summary>
		/// Floats are shown with three decimals, so a value of 12.5 reads "12.500". The interval is
		/// an integer and has no format.
		/// </summary>
		private void RefreshPVPage()
		{
			// ToString("#0.000") uses the current culture, so the decimal separator shown is the
			// one ParseOrKeep accepts when the same text is committed again. A value of -0.5 shows
			// as "-0.500".
			txtPV0High.Text = adamCom.Pid(m_iAddr).GetBufferFloat(m_loopBase, PID_Addr.PID00_PVH).ToString("#0.000");
			txtPV0Low.Text = adamCom.Pid(m_iAddr).GetBufferFloat(m_loopBase, PID_Addr.PID00_PVL).ToString("#0.000");
			txtSV0High.Text = adamCom.Pid(m_iAddr).GetBufferFloat(m_loopBase, PID_Addr.PID00_SVH).ToString("#0.000");
			txtSV0Low.Text = adamCom.Pid(m_iAddr).GetBufferFloat(m_loopBase, PID_Addr.PID00_SVL).ToString("#0.000");
			txtPV0Filter.Text = adamCom.Pid(m_iAddr).GetBufferFloat(m_loopBase, PID_Addr.PID00_PVFILTER).ToString("#0.000");
			// The interval is stored as an integer register and is shown without decimals,
			// matching the digits-only key filter of txtPVInterval_KeyPress.
			txtPV0Interval.Text = adamCom.Pid(m_iAddr).GetBufferInt(m_loopBase, PID_Addr.PID00_INTVL).ToString();
			txtPV0AlarmHH.Text = adamCom.Pid(m_iAddr).GetBufferFloat(m_loopBase, PID_Addr.PID00_PVHH).ToString("#0.000");
			txtPV0AlarmH.Text = adamCom.Pid(m_iAddr).GetBufferFloat(m_loopBase, PID_Addr.PID00_PVH1).ToString("#0.000");
			txtPV0AlarmL.Text = adamCom.Pid(m_iAddr).GetBufferFloat(m_loopBase, PID_Addr.PID00_PVL1).ToString("#0.000");
			txtPV0AlarmLL.Text = adamCom.Pid(m_iAddr).GetBufferFloat(m_loopBase, PID_Addr.PID00_PVLL).ToString("#0.000");
			// The deadband uses the same three-decimal format even though its key filter allows no
			// sign.
			txtPV0Deadband.Text = adamCom.Pid(m_iAddr).GetBufferFloat(m_loopBase, PID_Addr.PID00_PVDEADBAND).ToString("#0.000");
		}

		/// <summary>
		/// Fills the MV page from the buffer with the same three-decimal format. It runs after
		/// every MV edit, after a failed power-on write and whenever an MV field loses focus, so
		/// outside of typing the boxes show buffered values.
		/// </summary>
		private void RefreshMVPage()
		{
			txtMVRangeHigh.Text = adamCom.Pid(m_iAddr).GetBufferFloat(m_loopBase, PID_Addr.PID00_MVH).ToString("#0.000");
			txtMVRangeLow.Text = adamCom.Pid(m_iAddr).GetBufferFloat(m_loopBase, PID_Addr.PID00_MVL).ToString("#0.000");
			txtMVInit.Text = adamCom.Pid(m_iAddr).GetBufferFloat(m_loopBase, PID_Addr.PID00_MVINIT).ToString("#0.000");
			// The buffer value is used directly as the combo index, so it must be 0..3 to match
			// the four power-on entries.
			cbxPowerup.SelectedIndex = adamCom.Pid(m_iAddr).GetBufferInt(m_loopBase, PID_Addr.PID00_PWRMODE);
			// The MV limits and the E-Stop value are shown below the range and init values. Their
			// handlers check them against the MV range (MVH, MVL) and against each other (MVLH,
			// MVLL).
			txtMVLimitHigh.Text = adamCom.Pid(m_iAddr).GetBufferFloat(m_loopBase, PID_Addr.PID00_MVLH).ToString("#0.000");
			txtMVLimitLow.Text = adamCom.Pid(m_iAddr).GetBufferFloat(m_loopBase, PID_Addr.PID00_MVLL).ToString("#0.000");
			txtMVEStop.Text = adamCom.Pid(m_iAddr).GetBufferFloat(m_loopBase, PID_Addr.PID00_MVSAFEVALUE).ToString("#0.000");
		}

		/// <summary>
		/// Each alarm condition is one bit of PID00_ALARM: 0x01 PV HH, 0x02 PV H, 0x04 PV L, 0x08
		/// PV LL, 0x10 MV high, 0x20 MV low. This layout must match btnApplyAlarm_Click.
		/// </summary>
		private void RefreshAlarmPage()
		{
			// A single buffer read gives the whole mask, so the six boxes always reflect the same
			// snapshot.
			int iBits = adamCom.Pid(m_iAddr).GetBufferInt(m_loopBase, PID_Addr.PID00_ALARM);

			// Each test isolates one bit, so bits above 0x20 in the buffered value do not affect
			// any box.
			chkboxPVHHAlarm.Checked = (iBits & 0x01) > 0;
			// Setting this box raises chkboxPVHAlarm_CheckStateChanged, which can check the HH box
			// set just above. For a buffered mask of 0x02, the HH box ends up checked on screen
			// even though bit 0x01 is clear.
			chkboxPVHAlarm.Checked = (iBits & 0x02) > 0;
			// Likewise, checking the PV L box also checks PV LL through
			// chkboxPVLAlarm_CheckStateChanged. A mask of 0x04 shows both boxes checked.
			chkboxPVLAlarm.Checked = (iBits & 0x04) > 0;
			chkboxPVLLAlarm.Checked = (iBits & 0x08) > 0;
			chkboxMVHighAlarm.Checked = (iBits & 0x10) > 0;
			chkboxMVLowAlarm.Checked = (iBits & 0x20) > 0;
		}

		#endregion

		// *******************************************************
		// Top: Algorithm / Action combos
        // *******************************************************
        private void cbxAlgorithm_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// the buffered value, as the page is filled, is not written again
			if (cbxAlgorithm.SelectedIndex == adamCom.Pid(m_iAddr).GetBufferInt(m_loopBase, PID_Addr.PID00_LPALGO))
				return;
			// The shared timer is stopped while the device is written and re-enabled afterwards,
			// whether the write succeeds or fails.
			this.timer1.Enabled = false;
            // SelectedIndex is an int, so the int overload runs and the index itself is the value
            // sent: 0 for "Standard", 1 for "DIFF first".
            if (SetPIDValue(m_loopBase, PID_Addr.PID00_LPALGO, cbxAlgorithm.SelectedIndex))
			{
                // The buffer is updated only after the device accepted the write, so the buffer
                // and the device stay in step.
                adamCom.Pid(m_iAddr).SetBufferInt(m_loopBase, PID_Addr.PID00_LPALGO, cbxAlgorithm.SelectedIndex);
			}
			else
			{
				// The message box is modal, so the timer stays disabled until the user closes it.
				System.Windows.Forms.MessageBox.Show("Failed to set data!", "Error",
					System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand,
					System.Windows.Forms.MessageBoxDefaultButton.Button1);
                // On failure the combo is reset to the buffered value, which the device still
                // holds.
                RefreshTopFields();
			}
			// Reached on both the success and the failure path, so the timer is never left off by
			// this handler.
			this.timer1.Enabled = true;
		}

        private void cbxAction_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// the buffered value, as the page is filled, is not written again
			if (cbxAction.SelectedIndex == adamCom.Pid(m_iAddr).GetBufferInt(m_loopBase, PID_Addr.PID00_OPACT))
				return;
			this.timer1.Enabled = false;
            // Same write-then-buffer order as the algorithm combo: 0 for "Direct", 1 for
            // "Reverse".
            if (SetPIDValue(m_loopBase, PID_Addr.PID00_OPACT, cbxAction.SelectedIndex))
			{
                adamCom.Pid(m_iAddr).SetBufferInt(m_loopBase, PID_Addr.PID00_OPACT, cbxAction.SelectedIndex);
			}
			else
			{
				System.Windows.Forms.MessageBox.Show("Failed to set data!", "Error",
					System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand,
					System.Windows.Forms.MessageBoxDefaultButton.Button1);
                // Resetting the selection raises this handler again. That call returns at the
                // equality check because the index now matches the buffer.
                RefreshTopFields();
			}
			this.timer1.Enabled = true;
		}

		// *******************************************************
		// PV / MV range events
		// *******************************************************
        private void txtPVMVRangeHigh_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Digits, backspace (8), decimal separators and signs are let through as typing. Enter
			// commits the value. Every other key is swallowed by setting Handled = true.
			if ((e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar == 8
				|| e.KeyChar == '.' || e.KeyChar == ',' || e.KeyChar == '+' || e.KeyChar == '-')
			{
				// Leaving Handled false lets the text box insert the character as typed. The value
				// is not checked until Enter.
				e.Handled = false;
				return;
			}

			// Enter (carriage return) is the only key that commits. Other control keys, such as
			// Tab navigation handled by the form, never reach the write path.
			if (e.KeyChar == '\r')
			{
				// The same handler serves both the PV and the MV range boxes, which is why the
				// target is taken from the selected tab.
				TextBox txt;
                PID_Addr iIndexH, iIndexL;

                // The selected tab decides whether the PV or the MV range is edited
				if (tabControlMain.SelectedIndex == 0)
				{
					txt = txtPV0High;
					iIndexH = PID_Addr.PID00_PVH;
					iIndexL = PID_Addr.PID00_PVL;
				}
				else
				{
					txt = txtMVRangeHigh;
					iIndexH = PID_Addr.PID00_MVH;
					iIndexL = PID_Addr.PID00_MVL;
				}

				// An Enter on an empty box does nothing: no parse, no write and no refresh. The
				// box stays empty until focus leaves it and the page's Leave handler refills it.
				if (txt.Text.Length > 0)
				{
					this.timer1.Enabled = false;
					// The text parses with the current culture, so '.' or ',' only works
					// as a decimal point where the culture uses it. Text that does not parse
					// keeps the buffered value.
					float fValue = ParseOrKeep(txt.Text, adamCom.Pid(m_iAddr).GetBufferFloat(m_loopBase, iIndexH));
					// If the value equals the buffered one, nothing is written, but the page is
					// still refreshed.
					if (fValue != adamCom.Pid(m_iAddr).GetBufferFloat(m_loopBase, iIndexH))
					{
						// The opposite end of the same range, read from the buffer rather than
						// from its text box, so unsaved text in the other box is ignored.
						float fValue2 = adamCom.Pid(m_iAddr).GetBufferFloat(m_loopBase, iIndexL);
						// The high end must be strictly above the buffered low end. For example,
						// with low 0.000 a high of 0 is rejected and a high of 100 is accepted.
						if (fValue > fValue2)
						{
							// The float overload sends the value. A false return leaves the old
							// value in the buffer.
							if (SetPIDValue(m_loopBase, iIndexH, fValue))
							{
								// Only now does the buffer take the new high end. Later checks by
								// other handlers, such as the SV limits and alarm HH, compare
								// against it.
								adamCom.Pid(m_iAddr).SetBufferFloat(m_loopBase, iIndexH, fValue);
							}
							else
							{
								MessageBox.Show("Failed to set data!", "Error",
									MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
							}
						}
						else
						{
							// The bound is printed with plain ToString, so a low end of 0 appears
							// as "0", not "0.000".
							string strTails = " (MUST: value > " + fValue2.ToString() + ")";
							MessageBox.Show("Value is out of range!" + strTails, "Error",
								MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
						}
					}

					// The refresh reformats the entry after a successful write, or restores the
					// buffered value after a rejected or failed one.
					if (tabControlMain.SelectedIndex == 0)
						RefreshPVPage();
					else
						RefreshMVPage();
					// Re-enabled only inside the non-empty branch, because the timer was disabled
					// only there.
					this.timer1.Enabled = true;
				}
				// Enter is passed on to the text box after the commit is processed.
				e.Handled = false;
			}
			else
				e.Handled = true;
		}

        /// <summary>
        /// Mirror of the high-end handler for the low end of the PV or MV range. It is shared by
        /// txtPV0Low and txtMVRangeLow, and the selected tab picks the box and registers.
        /// </summary>
        private void txtPVMVRangeLow_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if ((e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar == 8
				|| e.KeyChar == '.' || e.KeyChar == ',' || e.KeyChar == '+' || e.KeyChar == '-')
			{
				e.Handled = false;
				return;
			}

			// As with the high end, only Enter commits. Digits and signs were let through above,
			// and every other key is swallowed at the bottom.
			if (e.KeyChar == '\r')
			{
				TextBox txt;
                PID_Addr iIndexH, iIndexL;

                // The selected tab decides whether the PV or the MV range is edited
				if (tabControlMain.SelectedIndex == 0)
				{
					txt = txtPV0Low;
					iIndexH = PID_Addr.PID00_PVH;
					iIndexL = PID_Addr.PID00_PVL;
				}
				else
				{
					txt = txtMVRangeLow;
					iIndexH = PID_Addr.PID00_MVH;
					iIndexL = PID_Addr.PID00_MVL;
				}

				if (txt.Text.Length > 0)
				{
					this.timer1.Enabled = false;
					// The fallback is the buffered low end, so unparsable text compares equal and
					// skips the write.
					float fValue = ParseOrKeep(txt.Text, adamCom.Pid(m_iAddr).GetBufferFloat(m_loopBase, iIndexL));
					if (fValue != adamCom.Pid(m_iAddr).GetBufferFloat(m_loopBase, iIndexL))
					{
						// The buffered high end is the only bound. The low end has no lower limit
						// here.
						float fValue2 = adamCom.Pid(m_iAddr).GetBufferFloat(m_loopBase, iIndexH);
						// The low end must be strictly below the buffered high end. With high
						// 100.000, a low of 100 is rejected.
						if (fValue < fValue2)
						{
							// Written only when strictly below the high end. For example, with
							// high 100, a low of 99.5 is sent and 100 is not.
							if (SetPIDValue(m_loopBase, iIndexL, fValue))
							{
								adamCom.Pid(m_iAddr).SetBufferFloat(m_loopBase, iIndexL, fValue);
							}
							else
							{
								MessageBox.Show("Failed to set data!", "Error",
									MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
							}
						}
						else
						{
							// Reports the strict upper bound taken from the buffer.
							string strTails = " (MUST: value < " + fValue2.ToString() + ")";
							MessageBox.Show("Value is out of range!" + strTails, "Error",
								MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
						}
					}

					// Both tabs refresh only their own page, which also restores the other edited
					// box if its text was left uncommitted.
					if (tabControlMain.SelectedIndex == 0)
						RefreshPVPage();
					else
						RefreshMVPage();
					this.timer1.Enabled = true;
				}
				e.Handled = false;
			}
			else
				e.Handled = true;
		}

        /// <summary>
        /// Commits the SV high limit. It always edits the PV page, so unlike the range handlers it
        /// does not look at the selected tab.
        /// </summary>
        private void txtSVHighLimit_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if ((e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar == 8
				|| e.KeyChar == '.' || e.KeyChar == ',' || e.KeyChar == '+' || e.KeyChar == '-')
			{
				e.Handled = false;
				return;
			}

			if (e.KeyChar == '\r')
			{
				TextBox txt = txtSV0High;
                // H and L name the PV range registers, and H2 and L2 the SV limit registers that
                // this handler and txtSVLowLimit_KeyPress both use.
                PID_Addr iIndexH = PID_Addr.PID00_PVH,
                         iIndexL = PID_Addr.PID00_PVL,
                         iIndexH2 = PID_Addr.PID00_SVH,
                         iIndexL2 = PID_Addr.PID00_SVL;

				if (txt.Text.Length > 0)
				{
					this.timer1.Enabled = false;
					// Unparsable text falls back to the buffered SV high, so it compares equal and
					// nothing is written.
					float fValue = ParseOrKeep(txt.Text, adamCom.Pid(m_iAddr).GetBufferFloat(m_loopBase, iIndexH2));
					if (fValue != adamCom.Pid(m_iAddr).GetBufferFloat(m_loopBase, iIndexH2))
					{
						// PV range high, the inclusive upper bound.
						float fValue2 = adamCom.Pid(m_iAddr).GetBufferFloat(m_loopBase, iIndexH);
						// PV range low, the inclusive lower bound.
						float fValue3 = adamCom.Pid(m_iAddr).GetBufferFloat(m_loopBase, iIndexL);
						// SV low limit, the strict lower bound.
						float fValue4 = adamCom.Pid(m_iAddr).GetBufferFloat(m_loopBase, iIndexL2);
						// The SV high limit must lie inside the PV range (PVL <= v <= PVH) and
						// strictly above the SV low limit. For example, with PV 0..100 and SV low
						// 20, the accepted values are 20 < v <= 100.
						if (fValue >= fValue3 && fValue <= fValue2 && fValue > fValue4)
						{
							// All three conditions must hold before the device is written. For PV
							// 0..100 and SV low 20, an entry of 20 fails the strict check and 100
							// passes.
							if (SetPIDValue(m_loopBase, iIndexH2, fValue))
							{
								adamCom.Pid(m_iAddr).SetBufferFloat(m_loopBase, iIndexH2, fValue);
							}
							else
							{
								MessageBox.Show("Failed to set data!", "Error",
									MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
							}
						}
						else
						{
							// Filled by one of the two branches below before the message is shown.
							string strTails;
							// The message shows whichever lower bound applies. If the SV low limit
							// is at or above PV low, it is the strict bound. Otherwise PV low is
							// the inclusive bound.
							if (fValue4 >= fValue3)
								strTails = " (MUST: " + fValue4.ToString() + " < value <= " + fValue2.ToString() + ")";
							else
								strTails = " (MUST: " + fValue3.ToString() + " <= value <= " + fValue2.ToString() + ")";
							MessageBox.Show("Value is out of range!" + strTails, "Error",
								MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
						}
					}

					// Redraws the whole PV page, so the SV high box shows either the accepted
					// value in three-decimal form or the buffered one.
					RefreshPVPage();
					this.timer1.Enabled = true;
				}
				e.Handled = false;
			}
			else
				e.Handled = true;
		}

        /// <summary>
        /// Commits the SV low limit, with the PV range and the SV high limit as its bounds.
        /// </summary>
        private void txtSVLowLimit_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if ((e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar == 8
				|| e.KeyChar == '.' || e.KeyChar == ',' || e.KeyChar == '+' || e.KeyChar == '-')
			{
				e.Handled = false;
				return;
			}

			if (e.KeyChar == '\r')
			{
				// The target box and registers are fixed, so this handler works whichever tab is
				// selected.
				TextBox txt = txtSV0Low;
                PID_Addr iIndexH = PID_Addr.PID00_PVH,
                         iIndexL = PID_Addr.PID00_PVL,
                         iIndexH2 = PID_Addr.PID00_SVH,
                         iIndexL2 = PID_Addr.PID00_SVL;

				if (txt.Text.Length > 0)
				{
					this.timer1.Enabled = false;
					// Unparsable text yields the buffered SV low and leads straight to the
					// refresh.
					float fValue = ParseOrKeep(txt.Text, adamCom.Pid(m_iAddr).GetBufferFloat(m_loopBase, iIndexL2));
					if (fValue != adamCom.Pid(m_iAddr).GetBufferFloat(m_loopBase, iIndexL2))
					{
						// PV range high, inclusive upper bound.
						float fValue2 = adamCom.Pid(m_iAddr).GetBufferFloat(m_loopBase, iIndexH);
						// PV range low, inclusive lower bound.
						float fValue3 = adamCom.Pid(m_iAddr).GetBufferFloat(m_loopBase, iIndexL);
						// SV high limit, strict upper bound.
						float fValue4 = adamCom.Pid(m_iAddr).GetBufferFloat(m_loopBase, iIndexH2);
						// The SV low limit must lie inside the PV range and strictly below the SV
						// high limit. For example, with PV 0..100 and SV high 80, the accepted
						// values are 0 <= v < 80.
						if (fValue >= fValue3 && fValue <= fValue2 && fValue < fValue4)
						{
							// Sent only after all three checks pass. For PV 0..100 and SV high 80,
							// the value 0 is sent and 80 is not.
							if (SetPIDValue(m_loopBase, iIndexL2, fValue))
							{
								adamCom.Pid(m_iAddr).SetBufferFloat(m_loopBase, iIndexL2, fValue);
							}
							else
							{
								MessageBox.Show("Failed to set data!", "Error",
									MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
							}
						}
						else
						{
							string strTails;
							if (fValue4 >= fValue2)
								strTails = " (MUST: " + fValue3.ToString() + " <= value < " + fValue2.ToString() + ")";
							else
								strTails = " (MUST: " + fValue3.ToString() + " <= value <= " + fValue4.ToString() + ")";
							MessageBox.Show("Value is out of range!" + strTails, "Error",
								MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
						}
					}

					// The refresh runs after every commit attempt, so after a rejection the box
					// shows the buffered SV low again.
					RefreshPVPage();
					this.timer1.Enabled = true;
				}
				e.Handled = false;
			}
			else
				e.Handled = true;
		}

        /// <summary>
        /// Commits the low-pass filter value of the PV input.
        /// </summary>
        private void txtPVFilter_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// The filter accepts no sign keys, so negative values cannot be typed. The range is
			// 0.0 to 1.0 inclusive.
			if ((e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar == 8
				|| e.KeyChar == '.' || e.KeyChar == ',')
			{
				e.Handled = false;
				return;
			}

			if (e.KeyChar == '\r')
			{
				TextBox txt = txtPV0Filter;
                PID_Addr iIndex = PID_Addr.PID00_PVFILTER;

				if (txt.Text.Length > 0)
				{
					this.timer1.Enabled = false;
					// Falls back to the buffered filter value when the text does not parse.
					float fValue = ParseOrKeep(txt.Text, adamCom.Pid(m_iAddr).GetBufferFloat(m_loopBase, iIndex));
					if (fValue != adamCom.Pid(m_iAddr).GetBufferFloat(m_loopBase, iIndex))
					{
						// Both ends are inclusive. "0.25" is accepted, while "1.5" parses to 1.5
						// and is rejected.
						if (fValue >= 0 && fValue <= 1)
						{
							// The float overload is chosen because fValue is a float.
							if (SetPIDValue(m_loopBase, iIndex, fValue))
							{
								adamCom.Pid(m_iAddr).SetBufferFloat(m_loopBase, iIndex, fValue);
							}
							else
							{
								MessageBox.Show("Failed to set data!", "Error",
									MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
							}
						}
						else
						{
							MessageBox.Show("Value is out of range! (MUST: 0.0 <= value <= 1.0)", "Error",
								MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
						}
					}

					RefreshPVPage();
					this.timer1.Enabled = true;
				}
				e.Handled = false;
			}
			else
				e.Handled = true;
		}

        /// <summary>
        /// Commits the PV interval, the only integer text field in the dialog.
        /// </summary>
        private void txtPVInterval_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Only digits and backspace are allowed, so Convert.ToInt32 sees an unsigned whole
			// number.
			if ((e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar == 8)
			{
				e.Handled = false;
				return;
			}

			if (e.KeyChar == '\r')
			{
				TextBox txt = txtPV0Interval;
                PID_Addr iIndex = PID_Addr.PID00_INTVL;

				if (txt.Text.Length > 0)
				{
					this.timer1.Enabled = false;
					// Convert.ToInt32 is used instead of ParseOrKeep, so the digits are taken as
					// typed. For example, "1000" becomes 1000.
					int iValue = Convert.ToInt32(txt.Text);
					// Compared with the buffered integer. An unchanged value skips the range check
					// and the write but still refreshes the page.
					if (iValue != adamCom.Pid(m_iAddr).GetBufferInt(m_loopBase, iIndex))
					{
						// The interval is in milliseconds and must be 500 to 60000 inclusive. 400
						// and 60001 are both rejected.
						if (iValue >= 500 && iValue <= 60000)
						{
							// iValue is an int, so the int overload writes the integer register.
							if (SetPIDValue(m_loopBase, iIndex, iValue))
							{
								// The buffer keeps the integer form, which RefreshPVPage shows
								// without decimals.
								adamCom.Pid(m_iAddr).SetBufferInt(m_loopBase, iIndex, iValue);
							}
							else
							{
								MessageBox.Show("Failed to set data!", "Error",
									MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
							}
						}
						else
						{
							MessageBox.Show("Value is out of range! (MUST: 500 <= value <= 60000)", "Error",
								MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
						}
					}

					// After an out-of-range entry such as 400, the refresh puts the buffered
					// interval back in the box.
					RefreshPVPage();
					this.timer1.Enabled = true;
				}
				e.Handled = false;
			}
			else
				e.Handled = true;
		}

        /// <summary>
        /// The PV alarm levels form a chain: PVL &lt;= LL &lt;= L &lt;= H &lt;= HH &lt;= PVH. Each
        /// handler checks a value only against its two buffered neighbours, so the chain holds only
        /// while the neighbours already satisfy it.
        /// </summary>
        private void txtPVAlarmHH_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Signs are allowed here because alarm levels may be negative when the PV range is.
			if ((e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar == 8
				|| e.KeyChar == '.' || e.KeyChar == ',' || e.KeyChar == '+' || e.KeyChar == '-')
			{
				e.Handled = false;
				return;
			}

			if (e.KeyChar == '\r')
			{
				TextBox txt = txtPV0AlarmHH;
                // PVHH is edited. PVH (range high) is its upper bound and PVH1 (the high alarm)
                // its lower bound.
                PID_Addr iIndex = PID_Addr.PID00_PVHH,
                         iIndex2 = PID_Addr.PID00_PVH,
                         iIndex3 = PID_Addr.PID00_PVH1;

				if (txt.Text.Length > 0)
				{
					this.timer1.Enabled = false;
					// Unparsable text falls back to the buffered HH level.
					float fValue = ParseOrKeep(txt.Text, adamCom.Pid(m_iAddr).GetBufferFloat(m_loopBase, iIndex));
					if (fValue != adamCom.Pid(m_iAddr).GetBufferFloat(m_loopBase, iIndex))
					{
						// Upper bound: the PV range high.
						float fValue2 = adamCom.Pid(m_iAddr).GetBufferFloat(m_loopBase, iIndex2);
						// Lower bound: the high alarm level.
						float fValue3 = adamCom.Pid(m_iAddr).GetBufferFloat(m_loopBase, iIndex3);
						// HH must be between the high alarm level and the PV range high. For
						// example, with H 80 and PVH 100, the accepted values are 80..100.
						if (fValue >= fValue3 && fValue <= fValue2)
						{
							// Both bounds are inclusive, so HH may equal H or PVH.
							if (SetPIDValue(m_loopBase, iIndex, fValue))
							{
								adamCom.Pid(m_iAddr).SetBufferFloat(m_loopBase, iIndex, fValue);
							}
							else
							{
								MessageBox.Show("Failed to set data!", "Error",
									MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
							}
						}
						else
						{
							// The message shows both inclusive bounds as currently buffered.
							string strTails = " (MUST: " + fValue3.ToString() + " <= value <= " + fValue2.ToString() + ")";
							MessageBox.Show("Value is out of range!" + strTails, "Error",
								MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
						}
					}

					// The refresh shows the accepted or the restored HH level.
					RefreshPVPage();
					this.timer1.Enabled = true;
				}
				e.Handled = false;
			}
			else
				e.Handled = true;
		}

        /// <summary>
        /// Commits the high alarm level, bounded by HH above and the low alarm level below.
        /// </summary>
        private void txtPVAlarmH_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if ((e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar == 8
				|| e.KeyChar == '.' || e.KeyChar == ',' || e.KeyChar == '+' || e.KeyChar == '-')
			{
				e.Handled = false;
				return;
			}

			if (e.KeyChar == '\r')
			{
				TextBox txt = txtPV0AlarmH;
                // PVH1 is edited, PVHH is its upper bound and PVL1 its lower bound.
                PID_Addr iIndex = PID_Addr.PID00_PVH1,
                         iIndex2 = PID_Addr.PID00_PVHH,
                         iIndex3 = PID_Addr.PID00_PVL1;

				if (txt.Text.Length > 0)
				{
					this.timer1.Enabled = false;
					// Unparsable text falls back to the buffered H level.
					float fValue = ParseOrKeep(txt.Text, adamCom.Pid(m_iAddr).GetBufferFloat(m_loopBase, iIndex));
					if (fValue != adamCom.Pid(m_iAddr).GetBufferFloat(m_loopBase, iIndex))
					{
						float fValue2 = adamCom.Pid(m_iAddr).GetBufferFloat(m_loopBase, iIndex2);
						float fValue3 = adamCom.Pid(m_iAddr).GetBufferFloat(m_loopBase, iIndex3);
						// H must be between the low alarm level and HH.
						if (fValue >= fValue3 && fValue <= fValue2)
						{
							// For L 20 and HH 90, any value 20..90 is written.
							if (SetPIDValue(m_loopBase, iIndex, fValue))
							{
								adamCom.Pid(m_iAddr).SetBufferFloat(m_loopBase, iIndex, fValue);
							}
							else
							{
								MessageBox.Show("Failed to set data!", "Error",
									MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
							}
						}
						else
						{
							string strTails = " (MUST: " + fValue3.ToString() + " <= value <= " + fValue2.ToString() + ")";
							MessageBox.Show("Value is out of range!" + strTails, "Error",
								MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
						}
					}

					// Redrawn from the buffer whether or not the write happened.
					RefreshPVPage();
					this.timer1.Enabled = true;
				}
				e.Handled = false;
			}
			else
				e.Handled = true;
		}

        /// <summary>
        /// Commits the low alarm level, bounded by H above and LL below.
        /// </summary>
        private void txtPVAlarmL_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if ((e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar == 8
				|| e.KeyChar == '.' || e.KeyChar == ',' || e.KeyChar == '+' || e.KeyChar == '-')
			{
				e.Handled = false;
				return;
			}

			if (e.KeyChar == '\r')
			{
				TextBox txt = txtPV0AlarmL;
                // PVL1 is edited, PVH1 is its upper bound and PVLL its lower bound.
                PID_Addr iIndex = PID_Addr.PID00_PVL1,
                         iIndex2 = PID_Addr.PID00_PVH1,
                         iIndex3 = PID_Addr.PID00_PVLL;

				if (txt.Text.Length > 0)
				{
					this.timer1.Enabled = false;
					// Unparsable text falls back to the buffered L level.
					float fValue = ParseOrKeep(txt.Text, adamCom.Pid(m_iAddr).GetBufferFloat(m_loopBase, iIndex));
					if (fValue != adamCom.Pid(m_iAddr).GetBufferFloat(m_loopBase, iIndex))
					{
						float fValue2 = adamCom.Pid(m_iAddr).GetBufferFloat(m_loopBase, iIndex2);
						float fValue3 = adamCom.Pid(m_iAddr).GetBufferFloat(m_loopBase, iIndex3);
						// L must be between LL and H.
						if (fValue >= fValue3 && fValue <= fValue2)
						{
							// Inclusive bounds, so L may equal LL or H.
							if (SetPIDValue(m_loopBase, iIndex, fValue))
							{
								adamCom.Pid(m_iAddr).SetBufferFloat(m_loopBase, iIndex, fValue);
							}
							else
							{
								MessageBox.Show("Failed to set data!", "Error",
									MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
							}
						}
						else
						{
							string strTails = " (MUST: " + fValue3.ToString() + " <= value <= " + fValue2.ToString() + ")";
							MessageBox.Show("Value is out of range!" + strTails, "Error",
								MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
						}
					}

					// The refresh shows the accepted or the restored L level.
					RefreshPVPage();
					this.timer1.Enabled = true;
				}
				e.Handled = false;
			}
			else
				e.Handled = true;
		}

        /// <summary>
        /// Commits the low-low alarm level, the bottom of the alarm chain.
        /// </summary>
        private void txtPVAlarmLL_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if ((e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar == 8
				|| e.KeyChar == '.' || e.KeyChar == ',' || e.KeyChar == '+' || e.KeyChar == '-')
			{
				e.Handled = false;
				return;
			}

			if (e.KeyChar == '\r')
			{
				TextBox txt = txtPV0AlarmLL;
                // PVLL is edited, PVL1 is its upper bound and PVL (range low) its lower bound.
                PID_Addr iIndex = PID_Addr.PID00_PVLL,
                         iIndex2 = PID_Addr.PID00_PVL1,
                         iIndex3 = PID_Addr.PID00_PVL;

				if (txt.Text.Length > 0)
				{
					this.timer1.Enabled = false;
					// Unparsable text falls back to the buffered LL level.
					float fValue = ParseOrKeep(txt.Text, adamCom.Pid(m_iAddr).GetBufferFloat(m_loopBase, iIndex));
					if (fValue != adamCom.Pid(m_iAddr).GetBufferFloat(m_loopBase, iIndex))
					{
						float fValue2 = adamCom.Pid(m_iAddr).GetBufferFloat(m_loopBase, iIndex2);
						float fValue3 = adamCom.Pid(m_iAddr).GetBufferFloat(m_loopBase, iIndex3);
						// LL must be between the PV range low and L.
						if (fValue >= fValue3 && fValue <= fValue2)
						{
							// For PVL 0 and L 20, any value 0..20 is written.
							if (SetPIDValue(m_loopBase, iIndex, fValue))
							{
								adamCom.Pid(m_iAddr).SetBufferFloat(m_loopBase, iIndex, fValue);
							}
							else
							{
								MessageBox.Show("Failed to set data!", "Error",
									MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
							}
						}
						else
						{
							string strTails = " (MUST: " + fValue3.ToString() + " <= value <= " + fValue2.ToString() + ")";
							MessageBox.Show("Value is out of range!" + strTails, "Error",
								MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
						}
					}

					// The refresh shows the accepted or the restored LL level.
					RefreshPVPage();
					this.timer1.Enabled = true;
				}
				e.Handled = false;
			}
			else
				e.Handled = true;
		}

        /// <summary>
        /// Commits the PV deadband. Its only bounds are fixed numbers, not other registers.
        /// </summary>
        private void txtPVDeadband_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// The deadband accepts no sign keys. The range is 0.0 to 10.0 inclusive, in percent
			// according to its label.
			if ((e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar == 8
				|| e.KeyChar == '.' || e.KeyChar == ',')
			{
				e.Handled = false;
				return;
			}

			if (e.KeyChar == '\r')
			{
				TextBox txt = txtPV0Deadband;
                PID_Addr iIndex = PID_Addr.PID00_PVDEADBAND;

				if (txt.Text.Length > 0)
				{
					this.timer1.Enabled = false;
					// Unparsable text falls back to the buffered deadband.
					float fValue = ParseOrKeep(txt.Text, adamCom.Pid(m_iAddr).GetBufferFloat(m_loopBase, iIndex));
					if (fValue != adamCom.Pid(m_iAddr).GetBufferFloat(m_loopBase, iIndex))
					{
						// Inclusive on both ends. "2.5" is accepted and "12" is rejected.
						if (fValue >= 0 && fValue <= 10)
						{
							if (SetPIDValue(m_loopBase, iIndex, fValue))
							{
								adamCom.Pid(m_iAddr).SetBufferFloat(m_loopBase, iIndex, fValue);
							}
							else
							{
								MessageBox.Show("Failed to set data!", "Error",
									MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
							}
						}
						else
						{
							MessageBox.Show("Value is out of range! (MUST: 0.0 <= value <= 10.0)", "Error",
								MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
						}
					}

					// The refresh shows the deadband in three-decimal form, for example "2.500".
					RefreshPVPage();
					this.timer1.Enabled = true;
				}
				e.Handled = false;
			}
			else
				e.Handled = true;
		}

		// *******************************************************
		// MV page events
		// *******************************************************
        private void txtMVInit_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// The MV handlers share the PV handlers' key filter, signs included.
			if ((e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar == 8
				|| e.KeyChar == '.' || e.KeyChar == ',' || e.KeyChar == '+' || e.KeyChar == '-')
			{
				e.Handled = false;
				return;
			}

			if (e.KeyChar == '\r')
			{
				TextBox txt = txtMVInit;
                // MVINIT is edited, and the MV range ends MVH and MVL are its bounds.
                PID_Addr iIndex = PID_Addr.PID00_MVINIT,
                         iIndex2 = PID_Addr.PID00_MVH,
                         iIndex3 = PID_Addr.PID00_MVL;

				if (txt.Text.Length > 0)
				{
					this.timer1.Enabled = false;
					// Unparsable text falls back to the buffered init value.
					float fValue = ParseOrKeep(txt.Text, adamCom.Pid(m_iAddr).GetBufferFloat(m_loopBase, iIndex));
					if (fValue != adamCom.Pid(m_iAddr).GetBufferFloat(m_loopBase, iIndex))
					{
						float fValue2 = adamCom.Pid(m_iAddr).GetBufferFloat(m_loopBase, iIndex2);
						float fValue3 = adamCom.Pid(m_iAddr).GetBufferFloat(m_loopBase, iIndex3);
						// The MV init value must lie inside the MV range, MVL..MVH inclusive.
						if (fValue >= fValue3 && fValue <= fValue2)
						{
							// For an MV range of 0..100, 0 and 100 are both accepted.
							if (SetPIDValue(m_loopBase, iIndex, fValue))
							{
								adamCom.Pid(m_iAddr).SetBufferFloat(m_loopBase, iIndex, fValue);
							}
							else
							{
								MessageBox.Show("Failed to set data!", "Error",
									MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
							}
						}
						else
						{
							string strTails = " (MUST: " + fValue3.ToString() + " <= value <= " + fValue2.ToString() + ")";
							MessageBox.Show("Value is out of range!" + strTails, "Error",
								MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
						}
					}

					// Only the MV page is redrawn, because this handler changes no PV value.
					RefreshMVPage();
					this.timer1.Enabled = true;
				}
				e.Handled = false;
			}
			else
				e.Handled = true;
		}

        /// <summary>
        /// Commits the MV high limit.
        /// </summary>
        private void txtMVLimitHigh_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if ((e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar == 8
				|| e.KeyChar == '.' || e.KeyChar == ',' || e.KeyChar == '+' || e.KeyChar == '-')
			{
				e.Handled = false;
				return;
			}

			if (e.KeyChar == '\r')
			{
				TextBox txt = txtMVLimitHigh;
                // MVLH is edited. MVH (range high) is its upper bound and MVLL (low limit) its
                // lower bound.
                PID_Addr iIndex = PID_Addr.PID00_MVLH,
                         iIndex2 = PID_Addr.PID00_MVH,
                         iIndex3 = PID_Addr.PID00_MVLL;

				if (txt.Text.Length > 0)
				{
					this.timer1.Enabled = false;
					// Unparsable text falls back to the buffered high limit.
					float fValue = ParseOrKeep(txt.Text, adamCom.Pid(m_iAddr).GetBufferFloat(m_loopBase, iIndex));
					if (fValue != adamCom.Pid(m_iAddr).GetBufferFloat(m_loopBase, iIndex))
					{
						float fValue2 = adamCom.Pid(m_iAddr).GetBufferFloat(m_loopBase, iIndex2);
						float fValue3 = adamCom.Pid(m_iAddr).GetBufferFloat(m_loopBase, iIndex3);
						// The MV high limit must be between the MV low limit and the MV range
						// high.
						if (fValue >= fValue3 && fValue <= fValue2)
						{
							// For MVLL 10 and MVH 100, any value 10..100 is written.
							if (SetPIDValue(m_loopBase, iIndex, fValue))
							{
								adamCom.Pid(m_iAddr).SetBufferFloat(m_loopBase, iIndex, fValue);
							}
							else
							{
								MessageBox.Show("Failed to set data!", "Error",
									MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
							}
						}
						else
						{
							string strTails = " (MUST: " + fValue3.ToString() + " <= value <= " + fValue2.ToString() + ")";
							MessageBox.Show("Value is out of range!" + strTails, "Error",
								MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
						}
					}

					// The refresh shows the accepted or the restored high limit.
					RefreshMVPage();
					this.timer1.Enabled = true;
				}
				e.Handled = false;
			}
			else
				e.Handled = true;
		}

        /// <summary>
        /// Commits the MV low limit.
        /// </summary>
        private void txtMVLimitLow_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if ((e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar == 8
				|| e.KeyChar == '.' || e.KeyChar == ',' || e.KeyChar == '+' || e.KeyChar == '-')
			{
				e.Handled = false;
				return;
			}

			if (e.KeyChar == '\r')
			{
				TextBox txt = txtMVLimitLow;
                // MVLL is edited. MVLH (high limit) is its upper bound and MVL (range low) its
                // lower bound.
                PID_Addr iIndex = PID_Addr.PID00_MVLL,
                         iIndex2 = PID_Addr.PID00_MVLH,
                         iIndex3 = PID_Addr.PID00_MVL;

				if (txt.Text.Length > 0)
				{
					this.timer1.Enabled = false;
					// Unparsable text falls back to the buffered low limit.
					float fValue = ParseOrKeep(txt.Text, adamCom.Pid(m_iAddr).GetBufferFloat(m_loopBase, iIndex));
					if (fValue != adamCom.Pid(m_iAddr).GetBufferFloat(m_loopBase, iIndex))
					{
						float fValue2 = adamCom.Pid(m_iAddr).GetBufferFloat(m_loopBase, iIndex2);
						float fValue3 = adamCom.Pid(m_iAddr).GetBufferFloat(m_loopBase, iIndex3);
						// The MV low limit must be between the MV range low and the MV high limit.
						// Together with the high limit this keeps MVL <= MVLL <= MVLH <= MVH.
						if (fValue >= fValue3 && fValue <= fValue2)
						{
							// For MVL 0 and MVLH 90, any value 0..90 is written.
							if (SetPIDValue(m_loopBase, iIndex, fValue))
							{
								adamCom.Pid(m_iAddr).SetBufferFloat(m_loopBase, iIndex, fValue);
							}
							else
							{
								MessageBox.Show("Failed to set data!", "Error",
									MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
							}
						}
						else
						{
							string strTails = " (MUST: " + fValue3.ToString() + " <= value <= " + fValue2.ToString() + ")";
							MessageBox.Show("Value is out of range!" + strTails, "Error",
								MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
						}
					}

					// The refresh shows the accepted or the restored low limit.
					RefreshMVPage();
					this.timer1.Enabled = true;
				}
				e.Handled = false;
			}
			else
				e.Handled = true;
		}

        /// <summary>
        /// Commits the MV E-Stop value.
        /// </summary>
        private void txtMVEStop_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if ((e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar == 8
				|| e.KeyChar == '.' || e.KeyChar == ',' || e.KeyChar == '+' || e.KeyChar == '-')
			{
				e.Handled = false;
				return;
			}

			if (e.KeyChar == '\r')
			{
				TextBox txt = txtMVEStop;
                // MVSAFEVALUE is edited against the MV range ends MVH and MVL.
                PID_Addr iIndex = PID_Addr.PID00_MVSAFEVALUE,
                         iIndex2 = PID_Addr.PID00_MVH,
                         iIndex3 = PID_Addr.PID00_MVL;

				if (txt.Text.Length > 0)
				{
					this.timer1.Enabled = false;
					// Unparsable text falls back to the buffered E-Stop value.
					float fValue = ParseOrKeep(txt.Text, adamCom.Pid(m_iAddr).GetBufferFloat(m_loopBase, iIndex));
					if (fValue != adamCom.Pid(m_iAddr).GetBufferFloat(m_loopBase, iIndex))
					{
						float fValue2 = adamCom.Pid(m_iAddr).GetBufferFloat(m_loopBase, iIndex2);
						float fValue3 = adamCom.Pid(m_iAddr).GetBufferFloat(m_loopBase, iIndex3);
						// The E-Stop value is checked only against the MV range, not against the
						// MV limits.
						if (fValue >= fValue3 && fValue <= fValue2)
						{
							// For an MV range of 0..100 and limits of 10..90, an E-Stop value of 5
							// is still accepted.
							if (SetPIDValue(m_loopBase, iIndex, fValue))
							{
								adamCom.Pid(m_iAddr).SetBufferFloat(m_loopBase, iIndex, fValue);
							}
							else
							{
								MessageBox.Show("Failed to set data!", "Error",
									MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
							}
						}
						else
						{
							string strTails = " (MUST: " + fValue3.ToString() + " <= value <= " + fValue2.ToString() + ")";
							MessageBox.Show("Value is out of range!" + strTails, "Error",
								MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
						}
					}

					// The refresh shows the accepted or the restored E-Stop value.
					RefreshMVPage();
					this.timer1.Enabled = true;
				}
				e.Handled = false;
			}
			else
				e.Handled = true;
		}

        /// <summary>
        /// Writes the power-on mode as soon as the selection changes. No Enter or Apply is needed.
        /// </summary>
        private void cbxPowerup_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// the buffered value, as the page is filled, is not written again
			if (cbxPowerup.SelectedIndex == adamCom.Pid(m_iAddr).GetBufferInt(m_loopBase, PID_Addr.PID00_PWRMODE))
				return;
			// Disabled only after the equality check, so a selection raised by a refresh leaves
			// the timer untouched.
			this.timer1.Enabled = false;
            // The selected index (0..3) is sent as the power-on mode, in the order of the combo
            // entries.
            if (SetPIDValue(m_loopBase, PID_Addr.PID00_PWRMODE, cbxPowerup.SelectedIndex))
			{
                // The buffer takes the new mode only after the device accepts it. The equality
                // check above then stops the write from repeating.
                adamCom.Pid(m_iAddr).SetBufferInt(m_loopBase, PID_Addr.PID00_PWRMODE, cbxPowerup.SelectedIndex);
			}
			else
			{
				System.Windows.Forms.MessageBox.Show("Failed to set data!", "Error",
					System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand,
					System.Windows.Forms.MessageBoxDefaultButton.Button1);
				// A failed write resets the whole MV page from the buffer, including this combo.
				RefreshMVPage();
			}
			// Reached on both paths. The refresh on failure sets the combo back, which re-enters
			// this handler and returns early.
			this.timer1.Enabled = true;
		}

		// *******************************************************
		// Shared handlers
		// *******************************************************
        private void txtPVPage_LostFocus(object sender, System.EventArgs e)
		{
			// Leaving a field without pressing Enter throws away the typed text. Only values
			// committed with Enter reach the device.
			RefreshPVPage();
		}

        /// <summary>
        /// MV counterpart of txtPVPage_LostFocus. It serves every MV text box, including the two
        /// range boxes that share their key handlers with the PV page.
        /// </summary>
        private void txtMVPage_LostFocus(object sender, System.EventArgs e)
		{
			RefreshMVPage();
		}

        /// <summary>
        /// Closes the form. A form shown with ShowDialog is not disposed by Close, so the WordNames
        /// reset in Dispose happens only when the form is disposed.
        /// </summary>
        private void btnExit_Click(object sender, System.EventArgs e)
		{
			// No pending edits are saved here. Uncommitted text and unapplied alarm boxes are
			// dropped.
			this.Close();
		}

		// *******************************************************
		// Alarm page events
		// *******************************************************
		private void chkboxPVHAlarm_CheckStateChanged(object sender, System.EventArgs e)
		{
			// Checking PV high also checks PV high-high. Unchecking it leaves high-high as it is.
			if (chkboxPVHAlarm.Checked)
			{
				// Only the screen state changes. The HH box has no CheckStateChanged handler, so
				// nothing cascades and nothing is written until Apply.
				chkboxPVHHAlarm.Checked = true;
			}
		}

		/// <summary>
		/// Same rule for the low side: a PV low alarm always comes with the low-low alarm on
		/// screen.
		/// </summary>
		private void chkboxPVLAlarm_CheckStateChanged(object sender, System.EventArgs e)
		{
			// Checking PV low also checks PV low-low. Unchecking it leaves low-low as it is.
			if (chkboxPVLAlarm.Checked)
			{
				// Screen-only change, like the HH case. The mask is sent by btnApplyAlarm_Click.
				chkboxPVLLAlarm.Checked = true;
			}
		}

        /// <summary>
        /// The check boxes take effect only when Apply is pressed. Until then the device keeps its
        /// previous alarm mask.
        /// </summary>
        private void btnApplyAlarm_Click(object sender, System.EventArgs e)
		{
			// Disabled for the mask write and enabled again at the end on both paths.
			this.timer1.Enabled = false;

			// Each checked box adds its own bit, using the same layout RefreshAlarmPage reads. For
			// example, PV H with PV HH gives 2 + 1 = 3, and all six boxes give 63.
			int iBits = 0;
			// The increment adds bit 0x01, the same as adding 1.
			if (chkboxPVHHAlarm.Checked)
				iBits++;
			if (chkboxPVHAlarm.Checked)
				iBits += 2;
			if (chkboxPVLAlarm.Checked)
				iBits += 4;
			if (chkboxPVLLAlarm.Checked)
				iBits += 8;
			// The MV bits follow the PV bits, 16 for high and 32 for low, giving the 0x10 and 0x20
			// positions.
			if (chkboxMVHighAlarm.Checked)
				iBits += 16;
			if (chkboxMVLowAlarm.Checked)
				iBits += 32;

            // The mask goes out as an int through the int overload, even if it equals the buffered
            // mask. Unlike the other handlers, there is no equality check here.
            if (SetPIDValue(m_loopBase, PID_Addr.PID00_ALARM, iBits))
			{
                // The buffered mask changes only after the device confirms the write.
                adamCom.Pid(m_iAddr).SetBufferInt(m_loopBase, PID_Addr.PID00_ALARM, iBits);
			}
			else
			{
				// After this message the alarm boxes are redrawn from the unchanged buffered mask.
				System.Windows.Forms.MessageBox.Show("Failed to set data!", "Error",
					System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand,
					System.Windows.Forms.MessageBoxDefaultButton.Button1);
				// If the write fails, the boxes are restored from the buffered mask, so unapplied
				// changes are lost.
				RefreshAlarmPage();
			}
			// Always reached, so a failed apply still leaves the caller's timer running.
			this.timer1.Enabled = true;
		}
	}
}
