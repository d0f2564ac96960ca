/*
 * A WinForms user control for the settings of one digital I/O channel: operating mode, diagnostics
 * flags, input delay, DI state light, reaction to CPU stop and fail-safe DO value. It does not
 * talk to a device. Each Apply or Set button raises its own event carrying the chosen index or
 * flags plus the "Apply to All Channels" checkbox state. The host fills the combos through the
 * Init methods and pushes device state back through the Refresh methods. Call the Init methods
 * first, because the Refresh methods set combo indices that must already exist.
 */
namespace Advantech.AdamForm
{
    using Advantech.Adam;
    using Advantech.Common;
    using Advantech.Graph;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;

    public class SettingDIO : UserControl, ISettingDIO
    {
        private float m_fHigh;
        private float m_fLow;
        private bool m_bEnableSafety;
        private bool b_AOValueModified;
        private int m_iSelChannels;
        private string m_aoDataFormat;
        private IContainer components;
        private Panel panelSetting;
        private GroupBox gbxSelItems;
        private CheckBox chbxApplyAll;
        private Button btnApplyDiagnosticsSetting;
        private Label labRange;
        private Button btnApplySetOpMode;
        public ComboBox cbxOperationMode;
        private GroupBox gpxSlewRate;
        private CheckBox chbxLowVoltage;
        private Button btnApplyInputDelay;
        private CheckBox chbxWireBreak;
        private CheckBox chbxShortCircuit;
        private CheckBox chbxMissVoltage;
        private Label label1;
        public ComboBox cbxInputDelay;
        private TabControl tabControlOpMode;
        private TabPage tabPageDi;
        private Label label3;
        private TabPage tabPageDo;
        private Label label4;
        private Label label2;
        public ComboBox cbxReactionToCpuStop;
        private Button btnReactionToCpuStop;
        private Button btnDoTrue;
        private Button btnDoFalse;
        private AdamLight adamLightDi;

        public event EventHandler_ApplySetOpModeClick ApplySetOpModeClick;

        public event EventHandler_ApplyDiagnosticsSettingClick ApplyDiagnosticsSettingClick;

        public event EventHandler_ApplySetInputDelayClick ApplySetInputDelayClick;

        public event EventHandler_ApplySetReactionToCpuStopClick ApplySetReactionToCpuStopClick;

        public event EventHandler_ApplySetDoStatusClick ApplySetDoStatusClick;

        /// <summary>
        /// Plain stored flags; no code in this class reads AOValueModified or EnableSafety, so
        /// their meaning rests with the host.
        /// </summary>
        public bool AOValueModified
        {
            get
            {
                return this.b_AOValueModified;
            }
            set
            {
                this.b_AOValueModified = value;
            }
        }

        public bool EnableSafety
        {
            get
            {
                return this.m_bEnableSafety;
            }
            set
            {
                this.m_bEnableSafety = value;
            }
        }

        public int SelectedChannels
        {
            get
            {
                return this.m_iSelChannels;
            }
        }

        public SettingDIO()
        {
            this.InitializeComponent();
            this.b_AOValueModified = false;
            // SelectedChannels returns this value, and no code in this class changes it
            // afterwards.
            this.m_iSelChannels = 255;
            this.m_aoDataFormat = "0.000";
            // Clips the tab control to the page rectangle (4, 23, 586, 71), which hides the tab
            // header strip above y = 23. Users therefore cannot switch pages by clicking, and only
            // RefreshDioOperationMode changes the visible page. Both pages share this location and
            // size, so taking the DO page's bounds fits either one. It must run after
            // InitializeComponent has sized the pages.
            this.tabControlOpMode.Region = new System.Drawing.Region(new RectangleF((float)this.tabPageDo.Left, (float)this.tabPageDo.Top, (float)this.tabPageDo.Width, (float)this.tabPageDo.Height));
        }

        /// <summary>
        /// Unlike the input-delay and reaction handlers, this one does not check the index, so
        /// subscribers receive -1 when no mode is selected.
        /// </summary>
        private void btnApplySetOpMode_Click(object sender, EventArgs e)
        {
            if (this.ApplySetOpModeClick != null)
            {
                this.ApplySetOpModeClick(this.cbxOperationMode.SelectedIndex, this.chbxApplyAll.Checked);
            }
        }

        private void btnApplyDiagnosticsSetting_Click(object sender, EventArgs e)
        {
            if (this.ApplyDiagnosticsSettingClick != null)
            {
                this.ApplyDiagnosticsSettingClick(this.chbxLowVoltage.Checked, this.chbxMissVoltage.Checked, this.chbxShortCircuit.Checked, this.chbxWireBreak.Checked, this.chbxApplyAll.Checked);
            }
        }

        /// <summary>
        /// Null or empty input leaves the current items and selection unchanged. Otherwise the list
        /// is replaced and the first entry is selected, so the combo is never left without a
        /// selection.
        /// </summary>
        public void InitOperationModeCombo(string[] strings)
        {
            if (strings == null || strings.Length == 0)
            {
                return;
            }
            this.cbxOperationMode.Items.Clear();
            this.cbxOperationMode.Items.AddRange(strings);
            this.cbxOperationMode.SelectedIndex = 0;
        }

        public void InitInputDelayCombo(string[] strings)
        {
            if (strings == null || strings.Length == 0)
            {
                return;
            }
            this.cbxInputDelay.Items.Clear();
            this.cbxInputDelay.Items.AddRange(strings);
            this.cbxInputDelay.SelectedIndex = 0;
        }

        public void InitReactionToCpuStopCombo(string[] strings)
        {
            if (strings == null || strings.Length == 0)
            {
                return;
            }
            this.cbxReactionToCpuStop.Items.Clear();
            this.cbxReactionToCpuStop.Items.AddRange(strings);
            this.cbxReactionToCpuStop.SelectedIndex = 0;
        }

        /// <summary>
        /// Out-of-range modes are ignored, leaving both the combo and the tab unchanged. Mode 0
        /// shows the DO page and any other valid mode shows the DI page; for example, mode 2 with
        /// three items selects index 2 and shows the DI page.
        /// </summary>
        public void RefreshDioOperationMode(int mode)
        {
            if (mode < 0 || mode >= this.cbxOperationMode.Items.Count)
            {
                return;
            }
            this.cbxOperationMode.SelectedIndex = mode;
            if (mode == 0)
            {
                this.tabControlOpMode.SelectedTab = this.tabPageDo;
                return;
            }
            this.tabControlOpMode.SelectedTab = this.tabPageDi;
        }

        /// <summary>
        /// There is no range check: -1 clears the selection, while ComboBox throws
        /// ArgumentOutOfRangeException for an index below -1 or at or above the item count. The
        /// same holds for RefreshReactionToCpuStop.
        /// </summary>
        public void RefreshInputDelay(int delayIndex)
        {
            this.cbxInputDelay.SelectedIndex = delayIndex;
        }

        public void RefreshDiValue(bool diValue)
        {
            this.adamLightDi.Value = diValue;
        }
        public void RefreshReactionToCpuStop(int reactionIndex)
        {
            this.cbxReactionToCpuStop.SelectedIndex = reactionIndex;
        }

        /// <summary>
        /// The missing-voltage box still takes its checked state when hidden, and the diagnostics
        /// Apply event still reports that state.
        /// </summary>
        public void RefreshDiagnosticSetting(bool lowVoltage, bool missVoltage, bool shortCircuit, bool wireBreak, bool supportMissingVolt)
        {
            this.chbxLowVoltage.Checked = lowVoltage;
            this.chbxMissVoltage.Checked = missVoltage;
            this.chbxShortCircuit.Checked = shortCircuit;
            this.chbxWireBreak.Checked = wireBreak;
            this.chbxMissVoltage.Visible = supportMissingVolt;
        }

        /// <summary>
        /// An index of -1, meaning the combo is empty or has no selection, raises no event.
        /// </summary>
        private void btnApplyInputDelay_Click(object sender, EventArgs e)
        {
            int selectedIndex = this.cbxInputDelay.SelectedIndex;
            if (selectedIndex >= 0 && this.ApplySetInputDelayClick != null)
            {
                this.ApplySetInputDelayClick(selectedIndex, this.chbxApplyAll.Checked);
            }
        }

        private void btnReactionToCpuStop_Click(object sender, EventArgs e)
        {
            int selectedIndex = this.cbxReactionToCpuStop.SelectedIndex;
            if (selectedIndex >= 0 && this.ApplySetReactionToCpuStopClick != null)
            {
                this.ApplySetReactionToCpuStopClick(selectedIndex, this.chbxApplyAll.Checked);
            }
        }

        /// <summary>
        /// The DO value sent is fixed by which button was pressed (true here, false in
        /// btnDoFalse_Click); no control state is read except the apply-all box.
        /// </summary>
        private void btnDoTrue_Click(object sender, EventArgs e)
        {
            if (this.ApplySetDoStatusClick != null)
            {
                this.ApplySetDoStatusClick(true, this.chbxApplyAll.Checked);
            }
        }

        private void btnDoFalse_Click(object sender, EventArgs e)
        {
            if (this.ApplySetDoStatusClick != null)
            {
                this.ApplySetDoStatusClick(false, this.chbxApplyAll.Checked);
            }
        }

        /// <summary>
        /// Releases the designer container when disposing explicitly; the base call disposes the
        /// child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the control tree: a panel holds the group box, which holds the apply-all box, the
        /// mode combo, the diagnostics group and the two-page tab control. It also wires every
        /// button to its click handler. Layout stays suspended until all controls are placed, then
        /// resumes in one pass. The page bounds set here feed the Region clip in the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelSetting = new Panel();
            this.gbxSelItems = new GroupBox();
            this.gpxSlewRate = new GroupBox();
            this.chbxWireBreak = new CheckBox();
            this.chbxShortCircuit = new CheckBox();
            this.chbxMissVoltage = new CheckBox();
            this.chbxLowVoltage = new CheckBox();
            this.btnApplyDiagnosticsSetting = new Button();
            this.chbxApplyAll = new CheckBox();
            this.labRange = new Label();
            this.btnApplySetOpMode = new Button();
            this.cbxOperationMode = new ComboBox();
            this.tabControlOpMode = new TabControl();
            this.tabPageDi = new TabPage();
            this.btnApplyInputDelay = new Button();
            this.adamLightDi = new AdamLight();
            this.cbxInputDelay = new ComboBox();
            this.label1 = new Label();
            this.label3 = new Label();
            this.tabPageDo = new TabPage();
            this.label2 = new Label();
            this.btnDoTrue = new Button();
            this.btnDoFalse = new Button();
            this.cbxReactionToCpuStop = new ComboBox();
            this.label4 = new Label();
            this.btnReactionToCpuStop = new Button();
            this.panelSetting.SuspendLayout();
            this.gbxSelItems.SuspendLayout();
            this.gpxSlewRate.SuspendLayout();
            this.tabControlOpMode.SuspendLayout();
            this.tabPageDi.SuspendLayout();
            this.tabPageDo.SuspendLayout();
            base.SuspendLayout();
            this.panelSetting.BackColor = System.Drawing.Color.SkyBlue;
            this.panelSetting.Controls.Add(this.gbxSelItems);
            this.panelSetting.Location = new System.Drawing.Point(3, 3);
            this.panelSetting.Name = "panelSetting";
            this.panelSetting.Size = new System.Drawing.Size(603, 271);
            this.panelSetting.TabIndex = 1;
            this.gbxSelItems.Controls.Add(this.gpxSlewRate);
            this.gbxSelItems.Controls.Add(this.chbxApplyAll);
            this.gbxSelItems.Controls.Add(this.labRange);
            this.gbxSelItems.Controls.Add(this.btnApplySetOpMode);
            this.gbxSelItems.Controls.Add(this.cbxOperationMode);
            this.gbxSelItems.Controls.Add(this.tabControlOpMode);
            this.gbxSelItems.Dock = DockStyle.Top;
            this.gbxSelItems.Location = new System.Drawing.Point(0, 0);
            this.gbxSelItems.Name = "gbxSelItems";
            this.gbxSelItems.Size = new System.Drawing.Size(603, 270);
            this.gbxSelItems.TabIndex = 4;
            this.gbxSelItems.TabStop = false;
            this.gbxSelItems.Text = "Selected Items";
            this.gpxSlewRate.Controls.Add(this.chbxWireBreak);
            this.gpxSlewRate.Controls.Add(this.chbxShortCircuit);
            this.gpxSlewRate.Controls.Add(this.chbxMissVoltage);
            this.gpxSlewRate.Controls.Add(this.chbxLowVoltage);
            this.gpxSlewRate.Controls.Add(this.btnApplyDiagnosticsSetting);
            this.gpxSlewRate.Location = new System.Drawing.Point(6, 66);
            this.gpxSlewRate.Name = "gpxSlewRate";
            this.gpxSlewRate.Size = new System.Drawing.Size(582, 112);
            this.gpxSlewRate.TabIndex = 5;
            this.gpxSlewRate.TabStop = false;
            this.gpxSlewRate.Text = "Diagnostics";
            this.chbxWireBreak.AutoSize = true;
            this.chbxWireBreak.Location = new System.Drawing.Point(13, 88);
            this.chbxWireBreak.Name = "chbxWireBreak";
            this.chbxWireBreak.Size = new System.Drawing.Size(125, 18);
            this.chbxWireBreak.TabIndex = 0;
            this.chbxWireBreak.Text = "Wire break detection";
            this.chbxWireBreak.UseVisualStyleBackColor = true;
            this.chbxShortCircuit.AutoSize = true;
            this.chbxShortCircuit.Location = new System.Drawing.Point(13, 64);
            this.chbxShortCircuit.Name = "chbxShortCircuit";
            this.chbxShortCircuit.Size = new System.Drawing.Size(84, 18);
            this.chbxShortCircuit.TabIndex = 0;
            this.chbxShortCircuit.Text = "Short circuit";
            this.chbxShortCircuit.UseVisualStyleBackColor = true;
            this.chbxMissVoltage.AutoSize = true;
            this.chbxMissVoltage.Location = new System.Drawing.Point(13, 40);
            this.chbxMissVoltage.Name = "chbxMissVoltage";
            this.chbxMissVoltage.Size = new System.Drawing.Size(121, 18);
            this.chbxMissVoltage.TabIndex = 0;
            this.chbxMissVoltage.Text = "Missing voltage 2L+";
            this.chbxMissVoltage.UseVisualStyleBackColor = true;
            this.chbxLowVoltage.AutoSize = true;
            this.chbxLowVoltage.Location = new System.Drawing.Point(13, 19);
            this.chbxLowVoltage.Name = "chbxLowVoltage";
            this.chbxLowVoltage.Size = new System.Drawing.Size(107, 18);
            this.chbxLowVoltage.TabIndex = 0;
            this.chbxLowVoltage.Text = "Low voltage 1L+";
            this.chbxLowVoltage.UseVisualStyleBackColor = true;
            this.btnApplyDiagnosticsSetting.BackColor = System.Drawing.SystemColors.Control;
            this.btnApplyDiagnosticsSetting.Location = new System.Drawing.Point(478, 81);
            this.btnApplyDiagnosticsSetting.Name = "btnApplyDiagnosticsSetting";
            this.btnApplyDiagnosticsSetting.Size = new System.Drawing.Size(81, 27);
            this.btnApplyDiagnosticsSetting.TabIndex = 0;
            this.btnApplyDiagnosticsSetting.Text = "Apply";
            this.btnApplyDiagnosticsSetting.UseVisualStyleBackColor = false;
            this.btnApplyDiagnosticsSetting.Click += new EventHandler(this.btnApplyDiagnosticsSetting_Click);
            this.chbxApplyAll.AutoSize = true;
            this.chbxApplyAll.Location = new System.Drawing.Point(6, 19);
            this.chbxApplyAll.Name = "chbxApplyAll";
            this.chbxApplyAll.Size = new System.Drawing.Size(128, 18);
            this.chbxApplyAll.TabIndex = 4;
            this.chbxApplyAll.Text = "Apply to All Channels";
            this.chbxApplyAll.UseVisualStyleBackColor = true;
            this.labRange.AutoSize = true;
            this.labRange.Location = new System.Drawing.Point(6, 42);
            this.labRange.Name = "labRange";
            this.labRange.Size = new System.Drawing.Size(86, 14);
            this.labRange.TabIndex = 0;
            this.labRange.Text = "Operating mode:";
            this.btnApplySetOpMode.BackColor = System.Drawing.SystemColors.Control;
            this.btnApplySetOpMode.Location = new System.Drawing.Point(484, 36);
            this.btnApplySetOpMode.Name = "btnApplySetOpMode";
            this.btnApplySetOpMode.Size = new System.Drawing.Size(81, 27);
            this.btnApplySetOpMode.TabIndex = 2;
            this.btnApplySetOpMode.Text = "Apply";
            this.btnApplySetOpMode.UseVisualStyleBackColor = false;
            this.btnApplySetOpMode.Click += new EventHandler(this.btnApplySetOpMode_Click);
            this.cbxOperationMode.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbxOperationMode.FormattingEnabled = true;
            this.cbxOperationMode.Location = new System.Drawing.Point(133, 39);
            this.cbxOperationMode.Name = "cbxOperationMode";
            this.cbxOperationMode.Size = new System.Drawing.Size(167, 22);
            this.cbxOperationMode.TabIndex = 1;
            this.tabControlOpMode.Controls.Add(this.tabPageDi);
            this.tabControlOpMode.Controls.Add(this.tabPageDo);
            this.tabControlOpMode.Location = new System.Drawing.Point(-2, 166);
            this.tabControlOpMode.Name = "tabControlOpMode";
            this.tabControlOpMode.SelectedIndex = 0;
            this.tabControlOpMode.Size = new System.Drawing.Size(594, 98);
            this.tabControlOpMode.TabIndex = 8;
            this.tabPageDi.BackColor = System.Drawing.Color.SkyBlue;
            this.tabPageDi.Controls.Add(this.btnApplyInputDelay);
            this.tabPageDi.Controls.Add(this.adamLightDi);
            this.tabPageDi.Controls.Add(this.cbxInputDelay);
            this.tabPageDi.Controls.Add(this.label1);
            this.tabPageDi.Controls.Add(this.label3);
            this.tabPageDi.Location = new System.Drawing.Point(4, 23);
            this.tabPageDi.Name = "tabPageDi";
            this.tabPageDi.Padding = new Padding(3);
            this.tabPageDi.Size = new System.Drawing.Size(586, 71);
            this.tabPageDi.TabIndex = 0;
            this.tabPageDi.Text = "DI";
            this.btnApplyInputDelay.BackColor = System.Drawing.SystemColors.Control;
            this.btnApplyInputDelay.Location = new System.Drawing.Point(482, 5);
            this.btnApplyInputDelay.Name = "btnApplyInputDelay";
            this.btnApplyInputDelay.Size = new System.Drawing.Size(81, 27);
            this.btnApplyInputDelay.TabIndex = 2;
            this.btnApplyInputDelay.Text = "Apply";
            this.btnApplyInputDelay.UseVisualStyleBackColor = false;
            this.btnApplyInputDelay.Click += new EventHandler(this.btnApplyInputDelay_Click);
            this.adamLightDi.BackColor = System.Drawing.Color.SkyBlue;
            this.adamLightDi.LightOffColor = System.Drawing.Color.LightGray;
            this.adamLightDi.LightOnColor = System.Drawing.Color.Yellow;
            this.adamLightDi.Location = new System.Drawing.Point(131, 36);
            this.adamLightDi.Name = "adamLightDi";
            this.adamLightDi.Registration = "";
            this.adamLightDi.Size = new System.Drawing.Size(24, 24);
            this.adamLightDi.Style = LightStyle.Style3D;
            this.adamLightDi.TabIndex = 7;
            this.adamLightDi.Value = false;
            this.cbxInputDelay.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbxInputDelay.FormattingEnabled = true;
            this.cbxInputDelay.Location = new System.Drawing.Point(131, 7);
            this.cbxInputDelay.Name = "cbxInputDelay";
            this.cbxInputDelay.Size = new System.Drawing.Size(141, 22);
            this.cbxInputDelay.TabIndex = 1;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(4, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(62, 14);
            this.label1.TabIndex = 0;
            this.label1.Text = "Input delay:";
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(3, 41);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(49, 14);
            this.label3.TabIndex = 0;
            this.label3.Text = "DI Value:";
            this.tabPageDo.BackColor = System.Drawing.Color.SkyBlue;
            this.tabPageDo.Controls.Add(this.label2);
            this.tabPageDo.Controls.Add(this.btnDoTrue);
            this.tabPageDo.Controls.Add(this.btnDoFalse);
            this.tabPageDo.Controls.Add(this.cbxReactionToCpuStop);
            this.tabPageDo.Controls.Add(this.label4);
            this.tabPageDo.Controls.Add(this.btnReactionToCpuStop);
            this.tabPageDo.Location = new System.Drawing.Point(4, 23);
            this.tabPageDo.Name = "tabPageDo";
            this.tabPageDo.Padding = new Padding(3);
            this.tabPageDo.Size = new System.Drawing.Size(586, 71);
            this.tabPageDo.TabIndex = 1;
            this.tabPageDo.Text = "DO";
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(5, 12);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(81, 14);
            this.label2.TabIndex = 0;
            this.label2.Text = "Fail-safe value:";
            this.btnDoTrue.BackColor = System.Drawing.SystemColors.Control;
            this.btnDoTrue.Location = new System.Drawing.Point(130, 35);
            this.btnDoTrue.Name = "btnDoTrue";
            this.btnDoTrue.Size = new System.Drawing.Size(81, 27);
            this.btnDoTrue.TabIndex = 10;
            this.btnDoTrue.Text = "Set True";
            this.btnDoTrue.UseVisualStyleBackColor = false;
            this.btnDoTrue.Click += new EventHandler(this.btnDoTrue_Click);
            this.btnDoFalse.BackColor = System.Drawing.SystemColors.Control;
            this.btnDoFalse.Location = new System.Drawing.Point(218, 35);
            this.btnDoFalse.Name = "btnDoFalse";
            this.btnDoFalse.Size = new System.Drawing.Size(81, 27);
            this.btnDoFalse.TabIndex = 11;
            this.btnDoFalse.Text = "Set False";
            this.btnDoFalse.UseVisualStyleBackColor = false;
            this.btnDoFalse.Click += new EventHandler(this.btnDoFalse_Click);
            this.cbxReactionToCpuStop.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbxReactionToCpuStop.FormattingEnabled = true;
            this.cbxReactionToCpuStop.Location = new System.Drawing.Point(131, 9);
            this.cbxReactionToCpuStop.Name = "cbxReactionToCpuStop";
            this.cbxReactionToCpuStop.Size = new System.Drawing.Size(167, 22);
            this.cbxReactionToCpuStop.TabIndex = 1;
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 41);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(55, 14);
            this.label4.TabIndex = 9;
            this.label4.Text = "DO Value:";
            this.btnReactionToCpuStop.BackColor = System.Drawing.SystemColors.Control;
            this.btnReactionToCpuStop.Location = new System.Drawing.Point(482, 6);
            this.btnReactionToCpuStop.Name = "btnReactionToCpuStop";
            this.btnReactionToCpuStop.Size = new System.Drawing.Size(81, 27);
            this.btnReactionToCpuStop.TabIndex = 2;
            this.btnReactionToCpuStop.Text = "Apply";
            this.btnReactionToCpuStop.UseVisualStyleBackColor = false;
            this.btnReactionToCpuStop.Click += new EventHandler(this.btnReactionToCpuStop_Click);
            base.AutoScaleDimensions = new SizeF(6f, 14f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.panelSetting);
            base.Font = new System.Drawing.Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            base.Name = "SettingDIO";
            base.Size = new System.Drawing.Size(609, 277);
            this.panelSetting.ResumeLayout(false);
            this.gbxSelItems.ResumeLayout(false);
            this.gbxSelItems.PerformLayout();
            this.gpxSlewRate.ResumeLayout(false);
            this.gpxSlewRate.PerformLayout();
            this.tabControlOpMode.ResumeLayout(false);
            this.tabPageDi.ResumeLayout(false);
            this.tabPageDi.PerformLayout();
            this.tabPageDo.ResumeLayout(false);
            this.tabPageDo.PerformLayout();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// In every delegate, i_bApplyAll carries the Checked state of chbxApplyAll at the moment
        /// of the click.
        /// </summary>
        public delegate void EventHandler_ApplyDiagnosticsSettingClick(bool lowVoltage, bool missVoltage, bool shortCircuit, bool wireBreak, bool i_bApplyAll);

        public delegate void EventHandler_ApplySetDoStatusClick(bool doStatus, bool i_bApplyAll);

        public delegate void EventHandler_ApplySetInputDelayClick(int delayIndex, bool i_bApplyAll);

        public delegate void EventHandler_ApplySetOpModeClick(int modeIndex, bool i_bApplyAll);

        public delegate void EventHandler_ApplySetReactionToCpuStopClick(int reactionIndex, bool i_bApplyAll);
    }
}
