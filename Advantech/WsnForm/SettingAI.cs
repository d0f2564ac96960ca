/*
 * A settings panel for analog input channels: range, integration time, channel mask, calibration,
 * burnout function and burnout value. The host fills the lists with the Set*ComboBox methods and
 * shapes the panel with the Visible* and Enable* methods. It then mirrors the module's current
 * state with SetChannelInfo and the Refresh* methods. User actions travel the other way, as events
 * that carry what the panel's controls held at click time, such as the ApplyAll check box. The
 * panel keeps no module state of its own; the host decides what each event means.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Advantech.WsnForm
{
    /// <summary>
    /// Panel that only reports user actions to the host through its events and never talks to a
    /// module itself. Every raise checks for null first, because a host may leave any event
    /// unsubscribed.
    /// </summary>
    public class SettingAI : UserControl
    {
        /// <summary>
        /// One delegate type per event. The parameters are filled from the panel's controls when
        /// the button is clicked, so a handler never has to reach into the panel.
        /// </summary>
        public delegate void EventHandler_ApplyBurnoutValueClick(uint uiVal);
        public delegate void EventHandler_ApplyEnableBurnoutFcnClick(bool bApplyAll, bool bEnable);
        public delegate void EventHandler_ApplySetIntegrationClick(int idxIntegration);
        public delegate void EventHandler_ApplySetRangeClick(ref ComboBox i_cbxRange, bool i_bApplyAll);
        public delegate void EventHandler_CalAutoClick();
        public delegate void EventHandler_CalCJCClick();
        public delegate void EventHandler_CalMidPointClick();
        public delegate void EventHandler_CalSpanClick();
        public delegate void EventHandler_CalThermoClick();
        public delegate void EventHandler_CalZeroClick();
        public delegate void EventHandler_MaskDisableClick(bool i_bApplyAll);
        public delegate void EventHandler_MaskEnableClick(bool i_bApplyAll);
        public delegate void EventHandler_TrendLogClick();

        /// <summary>
        /// Dispose releases this container only when it is non-null.
        /// </summary>
        private IContainer components;
        private GroupBox gbxCalibration;
        private Button btnCalSpan;
        private Button btnMidPoint;
        private Button btnCalZero;
        private Button btnWaveRec;
        private Button btnCalAuto;
        private Button btnCalCJC;
        private Button btnCalThermo;
        /// <summary>
        /// Each panel hosts a group box docked with Fill, so resizing the panel in
        /// VisibleCalibration or VisibleBurnoutFcn resizes the group box with it.
        /// </summary>
        private Panel panelSetting;
        private GroupBox gbxSelItems;
        private CheckBox chbxApplyAll;
        private Button btnMaskDisable;
        private Button btnMaskEnable;
        private Button btnApplyIntegration;
        private Button btnApplySelRange;
        private ComboBox cbxIntegration;
        private ComboBox cbxRange;
        private Label labChMask;
        private Label labIntegration;
        private Label labRange;
        /// <summary>
        /// Despite its name, this panel holds gbxBurnoutFcn. The calibration buttons live in
        /// gbxCalibration, which sits beside it at x = 103.
        /// </summary>
        private Panel panelCalibration;
        private GroupBox gbxBurnoutFcn;
        private Button btnApplyBurnoutFcn;
        private CheckBox chbxBurnoutFcn;
        private Panel panelBurnoutVal;
        private GroupBox gbxBurnoutVal;
        private Button btnBurnoutValue;
        private ComboBox cbxBurnoutValue;
        private Label labBurnoutVal;

        /// <summary>
        /// Every event is optional. A host that subscribes to none still gets a working panel whose
        /// buttons simply do nothing.
        /// </summary>
        public event EventHandler_ApplySetRangeClick ApplySetRangeClick;
        public event EventHandler_ApplySetIntegrationClick ApplySetIntegrationClick;
        public event EventHandler_CalZeroClick CalZeroClick;
        public event EventHandler_CalSpanClick CalSpanClick;
        public event EventHandler_CalMidPointClick CalMidPointClick;
        public event EventHandler_CalCJCClick CalCJCClick;
        public event EventHandler_CalThermoClick CalThermoClick;
        public event EventHandler_CalAutoClick CalAutoClick;
        public event EventHandler_MaskEnableClick MaskEnableClick;
        public event EventHandler_MaskDisableClick MaskDisableClick;
        public event EventHandler_ApplyEnableBurnoutFcnClick ApplyEnableBurnoutFcnClick;
        public event EventHandler_ApplyBurnoutValueClick ApplyBurnoutValueClick;
        public event EventHandler_TrendLogClick TrendLogClick;

        /// <summary>
        /// All layout and every Click wiring come from InitializeComponent. The lists stay empty
        /// until the host calls the Set*ComboBox methods.
        /// </summary>
        public SettingAI()
        {
            this.InitializeComponent();
        }

        private void btnApplySelRange_Click(object sender, EventArgs e)
        {
            if (ApplySetRangeClick != null)
            {
                // Passed by ref, so a handler can read the selected range and can also reassign
                // this field to another ComboBox.
                ApplySetRangeClick.Invoke(ref cbxRange, chbxApplyAll.Checked);
            }
        }

        private void btnApplyIntegration_Click(object sender, EventArgs e)
        {
            if (ApplySetIntegrationClick != null)
            {
                // This can be -1 when the list is empty or RefreshIntegration cleared the
                // selection, so handlers must accept it.
                ApplySetIntegrationClick.Invoke(cbxIntegration.SelectedIndex);
            }
        }

        /// <summary>
        /// The calibration events carry no channel or value. The handler must know from its own
        /// state which channel is being calibrated.
        /// </summary>
        private void btnCalZero_Click(object sender, EventArgs e)
        {
            if (CalZeroClick != null)
            {
                CalZeroClick.Invoke();
            }
        }

        private void btnCalSpan_Click(object sender, EventArgs e)
        {
            if (CalSpanClick != null)
            {
                CalSpanClick.Invoke();
            }
        }

        private void btnCalCJC_Click(object sender, EventArgs e)
        {
            if (CalCJCClick != null)
            {
                CalCJCClick.Invoke();
            }
        }

        /// <summary>
        /// The designer wires this handler to btnCalThermo.
        /// </summary>
        private void btnThermo_Click(object sender, EventArgs e)
        {
            if (CalThermoClick != null)
            {
                CalThermoClick.Invoke();
            }
        }

        private void btnCalAuto_Click(object sender, EventArgs e)
        {
            if (CalAutoClick != null)
            {
                CalAutoClick.Invoke();
            }
        }

        /// <summary>
        /// Only the ApplyAll state is passed. The channel to mask is left to the host's own
        /// selection.
        /// </summary>
        private void btnMaskEnable_Click(object sender, EventArgs e)
        {
            if (MaskEnableClick != null)
            {
                MaskEnableClick.Invoke(chbxApplyAll.Checked);
            }
        }

        private void btnMaskDisable_Click(object sender, EventArgs e)
        {
            if (MaskDisableClick != null)
            {
                MaskDisableClick.Invoke(chbxApplyAll.Checked);
            }
        }

        /// <summary>
        /// Both check boxes are read at click time: chbxApplyAll picks the scope, and
        /// chbxBurnoutFcn picks enable or disable.
        /// </summary>
        private void btnApplyBurnoutFcn_Click(object sender, EventArgs e)
        {
            if (ApplyEnableBurnoutFcnClick != null)
            {
                ApplyEnableBurnoutFcnClick.Invoke(chbxApplyAll.Checked, chbxBurnoutFcn.Checked);
            }
        }

        private void chbxApplyAll_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            // Disable is offered only for single channels, so checking ApplyAll greys it out.
            btnMaskDisable.Enabled = !chbxApplyAll.Checked;
        }

        private void btnBurnoutValue_Click(object sender, EventArgs e)
        {
            if (ApplyBurnoutValueClick != null)
            {
                uint uiVal;
                // Index 0 maps to 0, and every other index, including -1 for no selection, maps to
                // 65535.
                if (cbxBurnoutValue.SelectedIndex == 0)
                {
                    uiVal = 0;
                }
                else
                {
                    uiVal = 65535;
                }
                ApplyBurnoutValueClick.Invoke(uiVal);
            }
        }

        /// <summary>
        /// The Trend Log button, btnWaveRec, raises TrendLogClick.
        /// </summary>
        private void btnWaveRec_Click(object sender, EventArgs e)
        {
            if (TrendLogClick != null)
            {
                TrendLogClick.Invoke();
            }
        }

        private void btnMidPoint_Click(object sender, EventArgs e)
        {
            if (CalMidPointClick != null)
            {
                CalMidPointClick.Invoke();
            }
        }

        #region Public method

        public void SetChannelInfo(int o_iRangeIdx, bool o_bChEnable)
        {
            // The index must lie between -1 and Items.Count - 1, or ComboBox throws
            // ArgumentOutOfRangeException.
            cbxRange.SelectedIndex = o_iRangeIdx;
        }

        /// <summary>
        /// The ApplyAll check box stays visible, because it also sets the scope of the range and
        /// burnout actions.
        /// </summary>
        public void VisibleChMask(bool bVisible )
        {
            labChMask.Visible = bVisible;
            btnMaskEnable.Visible = bVisible;
            btnMaskDisable.Visible = bVisible;
        }

        public int GetChannelRangeIdx(string o_szRangeName)
        {
            // FindString is a case-insensitive prefix match that returns the first hit or -1. A
            // name that prefixes another entry can resolve to the wrong index.
            return cbxRange.FindString(o_szRangeName);
        }
 
        /// <summary>
        /// The designer places buttons on top of each other: Auto and Zero both sit at (7,15), and
        /// CJC and Span both sit at (84,15). Thermo at x = 165 and Mid-Point at x = 164 share the
        /// same row. A caller should therefore show either the Zero/Span/Mid-Point set or the
        /// Auto/CJC/Thermo set, not both.
        /// </summary>
        public void VisibleCalibration(bool bAuto, bool bZero, bool bSpan, bool bCJC, bool bThermo, bool bMidPointCal)
        {
            btnCalAuto.Visible = bAuto;
            btnCalZero.Visible = bZero;
            btnCalSpan.Visible = bSpan;
            btnCalCJC.Visible = bCJC;
            btnCalThermo.Visible = bThermo;
            btnMidPoint.Visible = bMidPointCal;

            // The panel is sized to the bottom of the last visible button row plus an 8px margin.
            // With the designer layout, Span gives 15 + 23 + 8 = 46. The Auto checks run second
            // and win whenever bAuto is set. If neither branch applies, the height stays as it
            // was.
            if (bZero && bSpan && !bMidPointCal)
                panelCalibration.Height = btnCalSpan.Location.Y + btnCalSpan.Height + 8;
            else if (bZero && bSpan && bMidPointCal)
                panelCalibration.Height = btnMidPoint.Location.Y + btnMidPoint.Height + 8;
            // Example: bAuto and bCJC both true give 15 + 23 + 8 = 46, whatever the Zero/Span
            // branch set just before.
            if (bAuto && !bCJC)
                panelCalibration.Height = btnCalAuto.Location.Y + btnCalAuto.Height + 8;
            else if (bAuto && bCJC)
                panelCalibration.Height = btnCalCJC.Location.Y + btnCalCJC.Height + 8;
        }

        /// <summary>
        /// btnWaveRec lives in gbxCalibration, so disabling calibration also disables the Trend Log
        /// button.
        /// </summary>
        public void EnableCalibration(bool bEnable)
        {
            gbxCalibration.Enabled = bEnable;
        }

        /// <summary>
        /// Enabled is switched along with Visible, so a hidden control cannot be reached through
        /// the keyboard either.
        /// </summary>
        public void VisibleIntegration(bool bIntegration)
        {
            labIntegration.Visible = bIntegration;
            cbxIntegration.Enabled = bIntegration;
            cbxIntegration.Visible = bIntegration;
            btnApplyIntegration.Enabled = bIntegration;
            btnApplyIntegration.Visible = bIntegration;
        }

        /// <summary>
        /// The Trend Log button moves to 11 px right of panelCalibration and 5 px below its bottom
        /// edge.
        /// </summary>
        public void VisibleBurnoutFcn(bool bBurnoutFcn, bool bBurnoutVal)
        {
            gbxBurnoutFcn.Visible = bBurnoutFcn;
            gbxBurnoutVal.Visible = bBurnoutVal;

            // Runs only when the burnout group is hidden. Showing it again later does not restore
            // these widths or positions.
            if (!bBurnoutFcn)
            {
                panelSetting.Width = gbxBurnoutFcn.Location.X - panelSetting.Location.X + 10;
                panelBurnoutVal.Width = panelSetting.Width;
                panelCalibration.Location = new Point(panelSetting.Location.X + panelSetting.Width + 5, panelCalibration.Location.Y);
            }
            // The Trend Log button always follows the current panelCalibration height, so call
            // this after VisibleCalibration.
            btnWaveRec.Location = new Point(panelCalibration.Location.X + 11, panelCalibration.Location.Y + panelCalibration.Height + 5);
        }

        /// <summary>
        /// Disabling the group also disables its check box and Apply button, so no burnout enable
        /// event can be raised.
        /// </summary>
        public void EnableBurnoutFcn(bool bBurnoutFcn)
        {
            gbxBurnoutFcn.Enabled = bBurnoutFcn;
        }

        public void SetRangeComboBox(string[] strRanges)
        {
            // BeginUpdate/EndUpdate stop a repaint per added item. An empty array leaves the list
            // with no selection.
            cbxRange.BeginUpdate();
            cbxRange.Items.Clear();
            for (int i = 0; i < strRanges.Length; i++)
            {
                cbxRange.Items.Add(strRanges[i]);
            }
            if(cbxRange.Items.Count > 0)
                cbxRange.SelectedIndex = 0;
            cbxRange.EndUpdate();
        }
        /// <summary>
        /// Same pattern as SetRangeComboBox: an empty array leaves SelectedIndex at -1, which
        /// btnApplyIntegration_Click then passes on.
        /// </summary>
        public void SetIntegrationComboBox(string[] strIntegration)
        {
            cbxIntegration.BeginUpdate();
            cbxIntegration.Items.Clear();
            for (int i = 0; i < strIntegration.Length; i++)
            {
                cbxIntegration.Items.Add(strIntegration[i]);
            }
            if(cbxIntegration.Items.Count > 0)
                cbxIntegration.SelectedIndex = 0;
            cbxIntegration.EndUpdate();
        }

        /// <summary>
        /// If strBurnoutVal has fewer than two items, a later RefreshBurnoutValue with a nonzero
        /// value throws.
        /// </summary>
        public void SetBurnoutFcnValueComboBox(string[] strBurnoutVal)
        {
            // Item order matters: index 0 stands for burnout value 0 and any other index for
            // 65535. RefreshBurnoutValue relies on the same order.
            cbxBurnoutValue.Items.Clear();
            for (int i = 0; i < strBurnoutVal.Length; i++)
            {
                cbxBurnoutValue.Items.Add(strBurnoutVal[i]);
            }

            if (cbxBurnoutValue.Items.Count > 0)
                cbxBurnoutValue.SelectedIndex = 0;
        }

        /// <summary>
        /// Example: with 3 items, index 5 gives -1 and index 2 selects the last item.
        /// </summary>
        public void RefreshIntegration(int idxIntegration)
        {
            // An index past the end clears the selection instead of throwing. A value below -1
            // still throws.
            if (idxIntegration > (cbxIntegration.Items.Count - 1))
            {
                cbxIntegration.SelectedIndex = -1; 
            }
            else
            {
                cbxIntegration.SelectedIndex = idxIntegration;
            }
        }

        /// <summary>
        /// The combo box only tells zero from nonzero, so the exact nonzero value is lost. Applying
        /// again sends 65535 whatever value was read.
        /// </summary>
        public void RefreshBurnoutValue(uint uiBurnoutVal)
        {
            // Any nonzero value selects index 1, so the list needs at least two items.
            if (uiBurnoutVal == 0)
            {
                cbxBurnoutValue.SelectedIndex = 0;
            }
            else
            {
                cbxBurnoutValue.SelectedIndex = 1;
            }
        }

        /// <summary>
        /// A set bit checks the box. The box is not tied to the group's Apply until the user clicks
        /// it, and then ApplyEnableBurnoutFcnClick sends the box's state.
        /// </summary>
        public void RefreshBurnoutMask(int iChidx, uint uiBurnoutMask)
        {
            // The shift binds tighter than the &, so this tests bit iChidx. For example, mask 0x05
            // with channel 2 gives (5 >> 2) & 1 = 1, so the box is checked. A uint shift count
            // uses only its low 5 bits, so channel 33 reads bit 1.
            if ((uiBurnoutMask >> iChidx & 0x01) > 0)
            {
                chbxBurnoutFcn.Checked = true;
            }
            else
            {
                chbxBurnoutFcn.Checked = false;
            }

        }

        /// <summary>
        /// This only hides the button. VisibleBurnoutFcn still moves it, whether or not it is
        /// visible.
        /// </summary>
        public void VisibleWaveScan( bool bVisible )
        {
            btnWaveRec.Visible = bVisible;
        }
        #endregion Public method

        /// <summary>
        /// components is disposed only on an explicit dispose and not during finalization. The base
        /// class then disposes the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The button locations and sizes set here are the figures VisibleCalibration and
        /// VisibleBurnoutFcn compute heights and positions from. Moving a button in the designer
        /// changes those computed layouts.
        /// </summary>
        private void InitializeComponent()
        {
            this.gbxCalibration = new System.Windows.Forms.GroupBox();
            this.btnCalZero = new System.Windows.Forms.Button();
            this.btnMidPoint = new System.Windows.Forms.Button();
            this.btnCalSpan = new System.Windows.Forms.Button();
            this.btnWaveRec = new System.Windows.Forms.Button();
            this.btnCalAuto = new System.Windows.Forms.Button();
            this.btnCalCJC = new System.Windows.Forms.Button();
            this.btnCalThermo = new System.Windows.Forms.Button();
            this.panelSetting = new System.Windows.Forms.Panel();
            this.gbxSelItems = new System.Windows.Forms.GroupBox();
            this.chbxApplyAll = new System.Windows.Forms.CheckBox();
            this.btnMaskDisable = new System.Windows.Forms.Button();
            this.btnMaskEnable = new System.Windows.Forms.Button();
            this.btnApplyIntegration = new System.Windows.Forms.Button();
            this.btnApplySelRange = new System.Windows.Forms.Button();
            this.cbxIntegration = new System.Windows.Forms.ComboBox();
            this.cbxRange = new System.Windows.Forms.ComboBox();
            this.labChMask = new System.Windows.Forms.Label();
            this.labIntegration = new System.Windows.Forms.Label();
            this.labRange = new System.Windows.Forms.Label();
            this.panelCalibration = new System.Windows.Forms.Panel();
            this.gbxBurnoutFcn = new System.Windows.Forms.GroupBox();
            this.btnApplyBurnoutFcn = new System.Windows.Forms.Button();
            this.chbxBurnoutFcn = new System.Windows.Forms.CheckBox();
            this.panelBurnoutVal = new System.Windows.Forms.Panel();
            this.gbxBurnoutVal = new System.Windows.Forms.GroupBox();
            this.btnBurnoutValue = new System.Windows.Forms.Button();
            this.cbxBurnoutValue = new System.Windows.Forms.ComboBox();
            this.labBurnoutVal = new System.Windows.Forms.Label();
            this.gbxCalibration.SuspendLayout();
            this.panelSetting.SuspendLayout();
            this.gbxSelItems.SuspendLayout();
            this.panelCalibration.SuspendLayout();
            this.gbxBurnoutFcn.SuspendLayout();
            this.panelBurnoutVal.SuspendLayout();
            this.gbxBurnoutVal.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbxCalibration
            // 
            this.gbxCalibration.BackColor = System.Drawing.Color.SkyBlue;
            this.gbxCalibration.Controls.Add(this.btnWaveRec);
            this.gbxCalibration.Controls.Add(this.btnCalSpan);
            this.gbxCalibration.Controls.Add(this.btnMidPoint);
            this.gbxCalibration.Controls.Add(this.btnCalZero);
            this.gbxCalibration.Controls.Add(this.btnCalAuto);
            this.gbxCalibration.Controls.Add(this.btnCalCJC);
            this.gbxCalibration.Controls.Add(this.btnCalThermo);
            this.gbxCalibration.Location = new System.Drawing.Point(103, 100);
            this.gbxCalibration.Name = "gbxCalibration";
            this.gbxCalibration.Size = new System.Drawing.Size(249, 70);
            this.gbxCalibration.TabIndex = 2;
            this.gbxCalibration.TabStop = false;
            this.gbxCalibration.Text = "Calibration";
            // 
            // btnCalZero
            // 
            this.btnCalZero.Location = new System.Drawing.Point(7, 15);
            this.btnCalZero.Name = "btnCalZero";
            this.btnCalZero.Size = new System.Drawing.Size(75, 23);
            this.btnCalZero.TabIndex = 0;
            this.btnCalZero.Text = "Zero";
            this.btnCalZero.UseVisualStyleBackColor = true;
            this.btnCalZero.Click += new System.EventHandler(this.btnCalZero_Click);
            // 
            // btnMidPoint
            // 
            this.btnMidPoint.Location = new System.Drawing.Point(164, 15);
            this.btnMidPoint.Name = "btnMidPoint";
            this.btnMidPoint.Size = new System.Drawing.Size(76, 23);
            this.btnMidPoint.TabIndex = 1;
            this.btnMidPoint.Text = "Mid-Point";
            this.btnMidPoint.UseVisualStyleBackColor = true;
            this.btnMidPoint.Click += new System.EventHandler(this.btnMidPoint_Click);
            // 
            // btnCalSpan
            // 
            this.btnCalSpan.Location = new System.Drawing.Point(84, 15);
            this.btnCalSpan.Name = "btnCalSpan";
            this.btnCalSpan.Size = new System.Drawing.Size(75, 23);
            this.btnCalSpan.TabIndex = 2;
            this.btnCalSpan.Text = "Span";
            this.btnCalSpan.UseVisualStyleBackColor = true;
            this.btnCalSpan.Click += new System.EventHandler(this.btnCalSpan_Click);
            // 
            // btnWaveRec
            // 
            this.btnWaveRec.Location = new System.Drawing.Point(165, 41);
            this.btnWaveRec.Name = "btnWaveRec";
            this.btnWaveRec.Size = new System.Drawing.Size(75, 23);
            this.btnWaveRec.TabIndex = 3;
            this.btnWaveRec.Text = "Trend Log";
            this.btnWaveRec.UseVisualStyleBackColor = true;
            this.btnWaveRec.Click += new System.EventHandler(this.btnWaveRec_Click);
            // 
            // btnCalAuto
            // 
            this.btnCalAuto.Location = new System.Drawing.Point(7, 15);
            this.btnCalAuto.Name = "btnCalAuto";
            this.btnCalAuto.Size = new System.Drawing.Size(75, 23);
            this.btnCalAuto.TabIndex = 4;
            this.btnCalAuto.Text = "Auto";
            this.btnCalAuto.UseVisualStyleBackColor = true;
            this.btnCalAuto.Click += new System.EventHandler(this.btnCalAuto_Click);
            // 
            // btnCalCJC
            // 
            this.btnCalCJC.Location = new System.Drawing.Point(84, 15);
            this.btnCalCJC.Name = "btnCalCJC";
            this.btnCalCJC.Size = new System.Drawing.Size(75, 23);
            this.btnCalCJC.TabIndex = 5;
            this.btnCalCJC.Text = "Acc. Comp.";
            this.btnCalCJC.UseVisualStyleBackColor = true;
            this.btnCalCJC.Click += new System.EventHandler(this.btnCalCJC_Click);
            // 
            // btnCalThermo
            // 
            this.btnCalThermo.Location = new System.Drawing.Point(165, 15);
            this.btnCalThermo.Name = "btnCalThermo";
            this.btnCalThermo.Size = new System.Drawing.Size(75, 23);
            this.btnCalThermo.TabIndex = 6;
            this.btnCalThermo.Text = "Thermo";
            this.btnCalThermo.UseVisualStyleBackColor = true;
            this.btnCalThermo.Click += new System.EventHandler(this.btnThermo_Click);
            // 
            // panelSetting
            // 
            this.panelSetting.BackColor = System.Drawing.Color.SkyBlue;
            this.panelSetting.Controls.Add(this.gbxSelItems);
            this.panelSetting.Location = new System.Drawing.Point(0, 0);
            this.panelSetting.Name = "panelSetting";
            this.panelSetting.Size = new System.Drawing.Size(352, 100);
            this.panelSetting.TabIndex = 5;
            // 
            // gbxSelItems
            // 
            this.gbxSelItems.BackColor = System.Drawing.Color.SkyBlue;
            this.gbxSelItems.Controls.Add(this.chbxApplyAll);
            this.gbxSelItems.Controls.Add(this.btnMaskDisable);
            this.gbxSelItems.Controls.Add(this.btnMaskEnable);
            this.gbxSelItems.Controls.Add(this.btnApplyIntegration);
            this.gbxSelItems.Controls.Add(this.btnApplySelRange);
            this.gbxSelItems.Controls.Add(this.cbxIntegration);
            this.gbxSelItems.Controls.Add(this.cbxRange);
            this.gbxSelItems.Controls.Add(this.labChMask);
            this.gbxSelItems.Controls.Add(this.labIntegration);
            this.gbxSelItems.Controls.Add(this.labRange);
            this.gbxSelItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbxSelItems.Location = new System.Drawing.Point(0, 0);
            this.gbxSelItems.Name = "gbxSelItems";
            this.gbxSelItems.Size = new System.Drawing.Size(352, 100);
            this.gbxSelItems.TabIndex = 1;
            this.gbxSelItems.TabStop = false;
            this.gbxSelItems.Text = "Select Items";
            // 
            // chbxApplyAll
            // 
            this.chbxApplyAll.AutoSize = true;
            this.chbxApplyAll.Location = new System.Drawing.Point(268, 72);
            this.chbxApplyAll.Name = "chbxApplyAll";
            this.chbxApplyAll.Size = new System.Drawing.Size(67, 16);
            this.chbxApplyAll.TabIndex = 10;
            this.chbxApplyAll.Text = "ApplyAll";
            this.chbxApplyAll.UseVisualStyleBackColor = true;
            // 
            // btnMaskDisable
            // 
            this.btnMaskDisable.Location = new System.Drawing.Point(187, 67);
            this.btnMaskDisable.Name = "btnMaskDisable";
            this.btnMaskDisable.Size = new System.Drawing.Size(75, 23);
            this.btnMaskDisable.TabIndex = 9;
            this.btnMaskDisable.Text = "Disable";
            this.btnMaskDisable.UseVisualStyleBackColor = true;
            this.btnMaskDisable.Click += new System.EventHandler(this.btnMaskDisable_Click);
            // 
            // btnMaskEnable
            // 
            this.btnMaskEnable.Location = new System.Drawing.Point(99, 67);
            this.btnMaskEnable.Name = "btnMaskEnable";
            this.btnMaskEnable.Size = new System.Drawing.Size(75, 23);
            this.btnMaskEnable.TabIndex = 8;
            this.btnMaskEnable.Text = "Enable";
            this.btnMaskEnable.UseVisualStyleBackColor = true;
            this.btnMaskEnable.Click += new System.EventHandler(this.btnMaskEnable_Click);
            // 
            // btnApplyIntegration
            // 
            this.btnApplyIntegration.Location = new System.Drawing.Point(268, 42);
            this.btnApplyIntegration.Name = "btnApplyIntegration";
            this.btnApplyIntegration.Size = new System.Drawing.Size(75, 23);
            this.btnApplyIntegration.TabIndex = 6;
            this.btnApplyIntegration.Text = "Apply";
            this.btnApplyIntegration.UseVisualStyleBackColor = true;
            this.btnApplyIntegration.Click += new System.EventHandler(this.btnApplyIntegration_Click);
            // 
            // btnApplySelRange
            // 
            this.btnApplySelRange.Location = new System.Drawing.Point(268, 13);
            this.btnApplySelRange.Name = "btnApplySelRange";
            this.btnApplySelRange.Size = new System.Drawing.Size(75, 23);
            this.btnApplySelRange.TabIndex = 5;
            this.btnApplySelRange.Text = "Apply";
            this.btnApplySelRange.UseVisualStyleBackColor = true;
            this.btnApplySelRange.Click += new System.EventHandler(this.btnApplySelRange_Click);
            // 
            // cbxIntegration
            // 
            this.cbxIntegration.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxIntegration.FormattingEnabled = true;
            this.cbxIntegration.Location = new System.Drawing.Point(99, 41);
            this.cbxIntegration.Name = "cbxIntegration";
            this.cbxIntegration.Size = new System.Drawing.Size(163, 20);
            this.cbxIntegration.TabIndex = 4;
            // 
            // cbxRange
            // 
            this.cbxRange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxRange.FormattingEnabled = true;
            this.cbxRange.Location = new System.Drawing.Point(99, 15);
            this.cbxRange.Name = "cbxRange";
            this.cbxRange.Size = new System.Drawing.Size(163, 20);
            this.cbxRange.TabIndex = 3;
            // 
            // labChMask
            // 
            this.labChMask.AutoSize = true;
            this.labChMask.Location = new System.Drawing.Point(7, 72);
            this.labChMask.Name = "labChMask";
            this.labChMask.Size = new System.Drawing.Size(75, 12);
            this.labChMask.TabIndex = 2;
            this.labChMask.Text = "Channel Mask:";
            // 
            // labIntegration
            // 
            this.labIntegration.AutoSize = true;
            this.labIntegration.Location = new System.Drawing.Point(7, 44);
            this.labIntegration.Name = "labIntegration";
            this.labIntegration.Size = new System.Drawing.Size(86, 12);
            this.labIntegration.TabIndex = 1;
            this.labIntegration.Text = "Integration Time:";
            // 
            // labRange
            // 
            this.labRange.AutoSize = true;
            this.labRange.Location = new System.Drawing.Point(7, 18);
            this.labRange.Name = "labRange";
            this.labRange.Size = new System.Drawing.Size(41, 12);
            this.labRange.TabIndex = 0;
            this.labRange.Text = "Range :";
            // 
            // panelCalibration
            // 
            this.panelCalibration.BackColor = System.Drawing.Color.SkyBlue;
            this.panelCalibration.Controls.Add(this.gbxBurnoutFcn);
            this.panelCalibration.Location = new System.Drawing.Point(0, 100);
            this.panelCalibration.Name = "panelCalibration";
            this.panelCalibration.Size = new System.Drawing.Size(104, 70);
            this.panelCalibration.TabIndex = 6;
            // 
            // gbxBurnoutFcn
            // 
            this.gbxBurnoutFcn.BackColor = System.Drawing.Color.SkyBlue;
            this.gbxBurnoutFcn.Controls.Add(this.btnApplyBurnoutFcn);
            this.gbxBurnoutFcn.Controls.Add(this.chbxBurnoutFcn);
            this.gbxBurnoutFcn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbxBurnoutFcn.Location = new System.Drawing.Point(0, 0);
            this.gbxBurnoutFcn.Name = "gbxBurnoutFcn";
            this.gbxBurnoutFcn.Size = new System.Drawing.Size(104, 70);
            this.gbxBurnoutFcn.TabIndex = 2;
            this.gbxBurnoutFcn.TabStop = false;
            this.gbxBurnoutFcn.Text = "Burnout Function";
            // 
            // btnApplyBurnoutFcn
            // 
            this.btnApplyBurnoutFcn.Location = new System.Drawing.Point(9, 41);
            this.btnApplyBurnoutFcn.Name = "btnApplyBurnoutFcn";
            this.btnApplyBurnoutFcn.Size = new System.Drawing.Size(75, 23);
            this.btnApplyBurnoutFcn.TabIndex = 1;
            this.btnApplyBurnoutFcn.Text = "Apply";
            this.btnApplyBurnoutFcn.UseVisualStyleBackColor = true;
            this.btnApplyBurnoutFcn.Click += new System.EventHandler(this.btnApplyBurnoutFcn_Click);
            // 
            // chbxBurnoutFcn
            // 
            this.chbxBurnoutFcn.AutoSize = true;
            this.chbxBurnoutFcn.Location = new System.Drawing.Point(9, 19);
            this.chbxBurnoutFcn.Name = "chbxBurnoutFcn";
            this.chbxBurnoutFcn.Size = new System.Drawing.Size(56, 16);
            this.chbxBurnoutFcn.TabIndex = 0;
            this.chbxBurnoutFcn.Text = "Enable";
            this.chbxBurnoutFcn.UseVisualStyleBackColor = true;
            // 
            // panelBurnoutVal
            // 
            this.panelBurnoutVal.BackColor = System.Drawing.Color.SkyBlue;
            this.panelBurnoutVal.Controls.Add(this.gbxBurnoutVal);
            this.panelBurnoutVal.Location = new System.Drawing.Point(0, 171);
            this.panelBurnoutVal.Name = "panelBurnoutVal";
            this.panelBurnoutVal.Size = new System.Drawing.Size(352, 45);
            this.panelBurnoutVal.TabIndex = 7;
            // 
            // gbxBurnoutVal
            // 
            this.gbxBurnoutVal.BackColor = System.Drawing.Color.SkyBlue;
            this.gbxBurnoutVal.Controls.Add(this.btnBurnoutValue);
            this.gbxBurnoutVal.Controls.Add(this.cbxBurnoutValue);
            this.gbxBurnoutVal.Controls.Add(this.labBurnoutVal);
            this.gbxBurnoutVal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbxBurnoutVal.Location = new System.Drawing.Point(0, 0);
            this.gbxBurnoutVal.Name = "gbxBurnoutVal";
            this.gbxBurnoutVal.Size = new System.Drawing.Size(352, 45);
            this.gbxBurnoutVal.TabIndex = 5;
            this.gbxBurnoutVal.TabStop = false;
            this.gbxBurnoutVal.Text = "Burnout Value";
            // 
            // btnBurnoutValue
            // 
            this.btnBurnoutValue.Location = new System.Drawing.Point(268, 13);
            this.btnBurnoutValue.Name = "btnBurnoutValue";
            this.btnBurnoutValue.Size = new System.Drawing.Size(75, 23);
            this.btnBurnoutValue.TabIndex = 9;
            this.btnBurnoutValue.Text = "Apply";
            this.btnBurnoutValue.UseVisualStyleBackColor = true;
            this.btnBurnoutValue.Click += new System.EventHandler(this.btnBurnoutValue_Click);
            // 
            // cbxBurnoutValue
            // 
            this.cbxBurnoutValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxBurnoutValue.FormattingEnabled = true;
            this.cbxBurnoutValue.Location = new System.Drawing.Point(99, 15);
            this.cbxBurnoutValue.Name = "cbxBurnoutValue";
            this.cbxBurnoutValue.Size = new System.Drawing.Size(163, 20);
            this.cbxBurnoutValue.TabIndex = 8;
            // 
            // labBurnoutVal
            // 
            this.labBurnoutVal.AutoSize = true;
            this.labBurnoutVal.Location = new System.Drawing.Point(7, 18);
            this.labBurnoutVal.Name = "labBurnoutVal";
            this.labBurnoutVal.Size = new System.Drawing.Size(41, 12);
            this.labBurnoutVal.TabIndex = 7;
            this.labBurnoutVal.Text = "Range :";
            // 
            // SettingAI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelBurnoutVal);
            this.Controls.Add(this.panelCalibration);
            this.Controls.Add(this.panelSetting);
            this.Controls.Add(this.gbxCalibration);
            this.Name = "SettingAI";
            this.Size = new System.Drawing.Size(352, 216);
            this.gbxCalibration.ResumeLayout(false);
            this.panelSetting.ResumeLayout(false);
            this.gbxSelItems.ResumeLayout(false);
            this.gbxSelItems.PerformLayout();
            this.panelCalibration.ResumeLayout(false);
            this.gbxBurnoutFcn.ResumeLayout(false);
            this.gbxBurnoutFcn.PerformLayout();
            this.panelBurnoutVal.ResumeLayout(false);
            this.gbxBurnoutVal.ResumeLayout(false);
            this.gbxBurnoutVal.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
