/*
 * A WinForms panel for counter-channel settings that does no device work itself. Each Apply,
 * Start, Stop, Reset, Clear Flag and Clear button reads the controls at click time and raises an
 * event if a handler is attached, so the subscriber gets the values, mostly together with the
 * Apply to All Channels flag. A caller fills the mode, gate type, trigger and mapping lists with
 * the Set methods, then shows a channel's state with RefreshCNTInfo, whose index assignments fail
 * unless those lists are filled first. Two rules link the controls: the selected mode locks or
 * frees the startup value and the gate group, and the gate Enable box enables or disables the
 * three gate lists.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Advantech.IOUserCtl
{
    /// <summary>
    /// Keeps no values of its own beyond its child controls, so what a handler receives is whatever
    /// the controls show at the moment of the click, including text set by RefreshSetting or
    /// RefreshCNTInfo.
    /// </summary>
    public class SettingCNT : UserControl
    {
        #region Delegate
        /// <summary>
        /// The combo box is passed by ref, so a handler can replace the field itself, not only read
        /// its selection.
        /// </summary>
        public delegate void EventHandler_ApplySetRangeClick(ref ComboBox i_cbxRange, bool i_bApplyAll);
        /// <summary>
        /// In these single-flag delegates the bool is chbxApplyAll.Checked at click time, and no
        /// channel number is passed; the handler has to know which channel is meant.
        /// </summary>
        public delegate void EventHandler_MaskEnableClick(bool i_bApplyAll);
        public delegate void EventHandler_MaskDisableClick(bool i_bApplyAll);
        public delegate void EventHandler_ResetCntClick(bool i_bApplyAll);
        public delegate void EventHandler_ClearOFClick(bool i_bApplyAll);
        /// <summary>
        /// The string is the raw TextBox text, unparsed and possibly empty if the user cleared the
        /// box.
        /// </summary>
        public delegate void EventHandler_ApplyStartupClick(string i_szStartupVal, bool i_bApplyAll);
        public delegate void EventHandler_ApplyFilterClick(string i_szFilterVal);
        public delegate void EventHandler_ApplyFreqAcqTimeClick(string i_szFreqAcqTimeVal);
        /// <summary>
        /// The Int32 arguments are SelectedIndex values of the gate combo boxes, -1 when nothing is
        /// selected.
        /// </summary>
        public delegate void EventHandler_ApplyGateSettingClick(bool i_bIsEnable,Int32 i_iGateType, Int32 i_iTriggerMode,Int32 i_iMappingGate, bool i_bApplyAll);
        /// <summary>
        /// The first flag comes from the Repeat box and the second from the Reload To Startup box,
        /// in that order.
        /// </summary>
        public delegate void EventHandler_ApplyCntTypeClick(bool i_bOnceRepeat, bool i_bReloadToStartup, bool i_bApplyAll);
        /// <summary>
        /// Same shape as EventHandler_ApplySetRangeClick, and btnClrTriger_Click fills it with the
        /// same mode combo box.
        /// </summary>
        public delegate void EventHandler_ClrTriger_Click(ref ComboBox i_cbxRange, bool i_bApplyAll);
        #endregion

        #region Event
        /// <summary>
        /// Each event field stays null until something subscribes, which is why every click handler
        /// tests it before raising.
        /// </summary>
        public event EventHandler_ApplySetRangeClick ApplySetRangeClick;
        public event EventHandler_MaskEnableClick MaskEnableClick;
        public event EventHandler_MaskDisableClick MaskDisableClick;
        public event EventHandler_ResetCntClick ResetCntClick;
        public event EventHandler_ClearOFClick ClearOFClick;
        public event EventHandler_ApplyStartupClick ApplyStartupClick;
        public event EventHandler_ApplyFilterClick ApplyFilterClick;
        public event EventHandler_ApplyFreqAcqTimeClick ApplyFreqAcqTimeClick;
        public event EventHandler_ApplyGateSettingClick ApplyGateSettingClick;
        public event EventHandler_ApplyCntTypeClick ApplyCntTypeClick;
        public event EventHandler_ClrTriger_Click ClrTrigerClick;

        #endregion

        #region Construction, Destruction, Initialization


        /// <summary>
        /// After this the mode, gate type, trigger and mapping lists are empty; the gate lists also
        /// start disabled, so nothing is selectable until the Set methods run.
        /// </summary>
        public SettingCNT()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Accepts digits, backspace and the decimal point; wired to the digital filter box, whose
        /// range is given in fractional microseconds.
        /// </summary>
        private void txt_KeyPressfloat(object sender, KeyPressEventArgs e)
        {
            //allow numeric press only
            if (e.KeyChar >= '0' && e.KeyChar <= '9')
                e.Handled = false;
            else if (e.KeyChar == 8) //allow backspace press
                e.Handled = false;
            else if (e.KeyChar == '.')
                e.Handled = false;
            else
                e.Handled = true;


        }

        /// <summary>
        /// Wired to the startup value and acquisition time boxes, which take whole numbers only.
        /// </summary>
        private void txt_KeyPress(object sender, KeyPressEventArgs e)
        {
            //allow numeric press only
            if (e.KeyChar >= '0' && e.KeyChar <= '9')
                e.Handled = false;
            else if (e.KeyChar == 8) //allow backspace press
                e.Handled = false;
            else
                e.Handled = true;
        }

        /// <summary>
        /// components is never assigned in InitializeComponent, so the test skips and only
        /// base.Dispose runs, which disposes the child controls through the Controls collection.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Eevents Handler
        private void btnApplySelRange_Click(object sender, EventArgs e)
        {
            // With no subscriber, the click does nothing.
            if (ApplySetRangeClick != null)
                ApplySetRangeClick(ref this.cbxRange, this.chbxApplyAll.Checked);
        }

        /// <summary>
        /// Start, Stop, Reset and Clear Flag all follow the same pattern and forward just the
        /// apply-to-all flag.
        /// </summary>
        private void btnMaskEnable_Click(object sender, EventArgs e)
        {
            if (MaskEnableClick != null)
                MaskEnableClick(this.chbxApplyAll.Checked);
        }

        private void btnMaskDisable_Click(object sender, EventArgs e)
        {
            if (MaskDisableClick != null)
                MaskDisableClick(this.chbxApplyAll.Checked);
        }

        private void btnResetCnt_Click(object sender, EventArgs e)
        {
            if (ResetCntClick != null)
                ResetCntClick(this.chbxApplyAll.Checked);
        }

        private void btnClearOF_Click(object sender, EventArgs e)
        {
            if (ClearOFClick != null)
                ClearOFClick(this.chbxApplyAll.Checked);
        }

        /// <summary>
        /// The text is passed on unparsed; any range check for 0 to 4294967295 is left to the
        /// handler.
        /// </summary>
        private void btnApplyStartup_Click(object sender, EventArgs e)
        {
            if (ApplyStartupClick != null)
                ApplyStartupClick(this.txtStartupVal.Text, this.chbxApplyAll.Checked);
        }

        /// <summary>
        /// Filter and acquisition time take no apply-to-all flag, unlike the per-channel actions.
        /// </summary>
        private void btnApplyFilter_Click(object sender, EventArgs e)
        {
            // The text goes out as typed; the 0 to 40000.0 range shown on the label is left to the
            // handler to check.
            if (ApplyFilterClick != null)
            {
                ApplyFilterClick(this.txtFilter.Text);
            }
        }

        private void btnFreqAcqTime_Click(object sender,EventArgs e)
        {
            // Like the filter, the text is not parsed here; the 1 to 10000 ms range on the label
            // is for the handler to enforce.
            if (ApplyFreqAcqTimeClick != null)
            {
                ApplyFreqAcqTimeClick(this.txtFreqAcqTime.Text);
            }
        }

        private void btnApplyGateSetting_Click(object sender, EventArgs e)
        {
            // Arguments follow the delegate order: Enable state, gate type index, trigger index,
            // then mapping index, e.g. mapping entry "2" selected sends 2.
            if (ApplyGateSettingClick != null)
                ApplyGateSettingClick(this.chbxGateEnable.Checked,this.cbxGateType.SelectedIndex,this.cbxTriggerMode.SelectedIndex,this.cbxLocalGateMapCh.SelectedIndex, this.chbxApplyAll.Checked);
        }

        private void btnApplyCountType_Click(object sender, EventArgs e)
        {
            // A handler receives both checkbox states even if only one was changed by the user.
            if (ApplyCntTypeClick != null)
                ApplyCntTypeClick(this.chbxRepeat.Checked, this.chbxReloadToStartup.Checked, this.chbxApplyAll.Checked);
        }

        #endregion

        #region Public Method
        /// <summary>
        /// Clears the list and selects the first entry if there is one. Selecting it raises
        /// SelectedIndexChanged, applying the mode rules for that entry. A null array throws.
        /// </summary>
        public void SetRangeComboBox(String[] strRanges)
        {
            // BeginUpdate and EndUpdate suppress redrawing while the list is rebuilt; selecting
            // entry 0 inside the pair still raises SelectedIndexChanged at once, so the mode rules
            // run against the new list.
            cbxRange.BeginUpdate();
            cbxRange.Items.Clear();
            for (int i = 0; i < strRanges.Length; i++)
            {
                cbxRange.Items.Add(strRanges[i]);
            }
            if (cbxRange.Items.Count > 0)
                cbxRange.SelectedIndex = 0;
            cbxRange.EndUpdate();
        }

        /// <summary>
        /// Setting Text from code bypasses the KeyPress filters, so any string given here is shown
        /// as it is.
        /// </summary>
        public void RefreshSetting(String szDifilter, String szFreqAcqTime)
        {
            this.txtFilter.Text = szDifilter;
            this.txtFreqAcqTime.Text = szFreqAcqTime;
        }

        /// <summary>
        /// The index later sent in ApplyGateSettingClick is the position in this array, so the
        /// caller must keep the same order when reading it back.
        /// </summary>
        public void SetGateTypeComboBox(String[] strTypes)
        {
            cbxGateType.BeginUpdate();
            cbxGateType.Items.Clear();
            for (int i = 0; i < strTypes.Length; i++)
            {
                cbxGateType.Items.Add(strTypes[i]);
            }
            if (cbxGateType.Items.Count > 0)
                cbxGateType.SelectedIndex = 0;
            cbxGateType.EndUpdate();
        }

        /// <summary>
        /// Entries are "0" to iChNum-1, so the selected index equals the channel number; e.g. 4
        /// gives "0","1","2","3". Zero or a negative count leaves the list empty.
        /// </summary>
        public void SetMappingChComboBox(int iChNum)
        {
            this.cbxLocalGateMapCh.BeginUpdate();
            this.cbxLocalGateMapCh.Items.Clear();
            for (int i = 0; i < iChNum; i++)
            {
                cbxLocalGateMapCh.Items.Add(i.ToString());
            }
            if (this.cbxLocalGateMapCh.Items.Count > 0)
                this.cbxLocalGateMapCh.SelectedIndex = 0;
            this.cbxLocalGateMapCh.EndUpdate();
        }

        /// <summary>
        /// Same fill pattern as the gate type list; RefreshCNTInfo later selects entries in it by
        /// byte index.
        /// </summary>
        public void SetGateTriggerModeComboBox(String[] strTypes)
        {
            this.cbxTriggerMode.BeginUpdate();
            this.cbxTriggerMode.Items.Clear();
            for (int i = 0; i < strTypes.Length; i++)
            {
                cbxTriggerMode.Items.Add(strTypes[i]);
            }
            if (cbxTriggerMode.Items.Count > 0)
                cbxTriggerMode.SelectedIndex = 0;
            cbxTriggerMode.EndUpdate();
        }

        /// <summary>
        /// Fill the combo boxes before calling this. Each SelectedIndex assignment throws
        /// ArgumentOutOfRangeException if the value is not below the item count, e.g. o_iGateMap =
        /// 4 with only 4 mapping entries.
        /// </summary>
        public void RefreshCNTInfo(Int64 o_lStartup,bool o_bRepeat,bool o_bReload,bool o_bEnable,byte o_byTriggerMode,byte o_byGateActiveType,Int32 o_iGateMap, String o_szRangeName)
        { 
            // IndexOf returns -1 for a name not in the list, which clears the selection. The
            // assignment raises SelectedIndexChanged, so the mode rules for startup and gate
            // controls run here too.
            this.cbxRange.SelectedIndex = cbxRange.Items.IndexOf(o_szRangeName);        
            // MaxLength limits only typing, so a value longer than 10 digits still shows in full.
            this.txtStartupVal.Text = o_lStartup.ToString();
            this.chbxRepeat.Checked = o_bRepeat;
            this.chbxReloadToStartup.Checked = o_bReload;
            // Changing Checked raises CheckedChanged, which enables or disables the three gate
            // combo boxes. Setting the same value raises nothing.
            this.chbxGateEnable.Checked = o_bEnable;
            // These three selections work even while the lists are disabled; the byte values widen
            // to int, e.g. a trigger mode of 2 selects the third entry.
            this.cbxLocalGateMapCh.SelectedIndex = o_iGateMap;
            this.cbxGateType.SelectedIndex = o_byGateActiveType;
            this.cbxTriggerMode.SelectedIndex = o_byTriggerMode;
        }

        /// <summary>
        /// The mode list, its Apply button, the apply-to-all box, the Clear button and the filter
        /// and acquisition-time controls are never changed here. The gate combo boxes are enabled
        /// whatever the gate checkbox says; call RefreshGate afterwards to tie them back to it.
        /// </summary>
        public void EnableControlPanel()
        {
            this.btnApplyCountType.Enabled = true;
            this.txtStartupVal.Enabled = true;
            this.btnApplyStartup.Enabled = true;
            this.btnMaskDisable.Enabled = true;
            this.btnMaskEnable.Enabled = true;
            this.btnResetCnt.Enabled = true;
            this.btnClearOF.Enabled = true;
            this.chbxReloadToStartup.Enabled = true;
            this.chbxRepeat.Enabled = true;
            this.chbxGateEnable.Enabled = true;
            this.cbxLocalGateMapCh.Enabled = true;
            this.cbxGateType.Enabled = true;
            this.cbxTriggerMode.Enabled = true;
            this.btnApplyGateSetting.Enabled = true;
        }

        /// <summary>
        /// Turns off the same 14 controls that EnableControlPanel turns on, so the mode list, its
        /// Apply button, the apply-to-all box and the Clear button remain usable and their events
        /// can still fire.
        /// </summary>
        public void DisableControlPanel()
        {
            this.btnApplyCountType.Enabled = false;
            this.txtStartupVal.Enabled = false;
            this.btnApplyStartup.Enabled = false;
            this.btnMaskDisable.Enabled = false;
            this.btnMaskEnable.Enabled = false;
            this.btnResetCnt.Enabled = false;
            this.btnClearOF.Enabled = false;
            this.chbxReloadToStartup.Enabled = false;
            this.chbxRepeat.Enabled = false;
            this.chbxGateEnable.Enabled = false;
            this.cbxLocalGateMapCh.Enabled = false;
            this.cbxGateType.Enabled = false;
            this.cbxTriggerMode.Enabled = false;
            this.btnApplyGateSetting.Enabled = false;
        }

        /// <summary>
        /// Assigning the index it already has raises no SelectedIndexChanged, so the mode rules run
        /// only when the selection actually moves.
        /// </summary>
        public void RefreshComboBoxRangeIdx(String o_szRangeName)
        {
            this.cbxRange.SelectedIndex = cbxRange.Items.IndexOf(o_szRangeName);
        }

        /// <summary>
        /// Same rule as the CheckedChanged handler. It is needed when Checked was set to the value
        /// it already had, since no event fires then.
        /// </summary>
        public void RefreshGate()
        {
            this.cbxLocalGateMapCh.Enabled = chbxGateEnable.Checked;
            this.cbxGateType.Enabled = chbxGateEnable.Checked;
            this.cbxTriggerMode.Enabled = chbxGateEnable.Checked;
        }

        #endregion

        #region InitializeComponent

        /// <summary>
        /// Runs on user clicks and when RefreshCNTInfo changes Checked; setting Checked to its
        /// current value skips it, which RefreshGate covers.
        /// </summary>
        public void chbxGateEnable_CheckedChanged(Object sender, EventArgs e)
        {
            this.cbxLocalGateMapCh.Enabled = chbxGateEnable.Checked;
            this.cbxGateType.Enabled = chbxGateEnable.Checked;
            this.cbxTriggerMode.Enabled = chbxGateEnable.Checked;
        }

        /// <summary>
        /// The gate combo boxes start disabled to match the unchecked Enable box. The startup,
        /// filter and acquisition time boxes start at 0, 50 and 1000.
        /// </summary>
        private void InitializeComponent()
        {
            this.gbxSelItems = new System.Windows.Forms.GroupBox();
            this.chbxReloadToStartup = new System.Windows.Forms.CheckBox();
            this.chbxRepeat = new System.Windows.Forms.CheckBox();
            this.chbxApplyAll = new System.Windows.Forms.CheckBox();
            this.gbxDIGateSetting = new System.Windows.Forms.GroupBox();
            this.btnClrTriger = new System.Windows.Forms.Button();
            this.chbxGateEnable = new System.Windows.Forms.CheckBox();
            this.btnApplyGateSetting = new System.Windows.Forms.Button();
            this.cbxLocalGateMapCh = new System.Windows.Forms.ComboBox();
            this.labMappingGate = new System.Windows.Forms.Label();
            this.labTriggerMode = new System.Windows.Forms.Label();
            this.cbxTriggerMode = new System.Windows.Forms.ComboBox();
            this.labGateType = new System.Windows.Forms.Label();
            this.cbxGateType = new System.Windows.Forms.ComboBox();
            this.btnApplyCountType = new System.Windows.Forms.Button();
            this.btnApplyStartup = new System.Windows.Forms.Button();
            this.txtStartupVal = new System.Windows.Forms.TextBox();
            this.labStartupVal = new System.Windows.Forms.Label();
            this.labCntType = new System.Windows.Forms.Label();
            this.labChMask = new System.Windows.Forms.Label();
            this.btnClearOF = new System.Windows.Forms.Button();
            this.btnMaskDisable = new System.Windows.Forms.Button();
            this.btnResetCnt = new System.Windows.Forms.Button();
            this.btnMaskEnable = new System.Windows.Forms.Button();
            this.labRange = new System.Windows.Forms.Label();
            this.btnApplySelRange = new System.Windows.Forms.Button();
            this.cbxRange = new System.Windows.Forms.ComboBox();
            this.gbxSetting = new System.Windows.Forms.GroupBox();
            this.btnFreqAcqTime = new System.Windows.Forms.Button();
            this.btnApplyFilter = new System.Windows.Forms.Button();
            this.txtFreqAcqTime = new System.Windows.Forms.TextBox();
            this.txtFilter = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.gbxSelItems.SuspendLayout();
            this.gbxDIGateSetting.SuspendLayout();
            this.gbxSetting.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbxSelItems
            // 
            this.gbxSelItems.BackColor = System.Drawing.Color.SkyBlue;
            this.gbxSelItems.Controls.Add(this.chbxReloadToStartup);
            this.gbxSelItems.Controls.Add(this.chbxRepeat);
            this.gbxSelItems.Controls.Add(this.chbxApplyAll);
            this.gbxSelItems.Controls.Add(this.gbxDIGateSetting);
            this.gbxSelItems.Controls.Add(this.btnApplyCountType);
            this.gbxSelItems.Controls.Add(this.btnApplyStartup);
            this.gbxSelItems.Controls.Add(this.txtStartupVal);
            this.gbxSelItems.Controls.Add(this.labStartupVal);
            this.gbxSelItems.Controls.Add(this.labCntType);
            this.gbxSelItems.Controls.Add(this.labChMask);
            this.gbxSelItems.Controls.Add(this.btnClearOF);
            this.gbxSelItems.Controls.Add(this.btnMaskDisable);
            this.gbxSelItems.Controls.Add(this.btnResetCnt);
            this.gbxSelItems.Controls.Add(this.btnMaskEnable);
            this.gbxSelItems.Controls.Add(this.labRange);
            this.gbxSelItems.Controls.Add(this.btnApplySelRange);
            this.gbxSelItems.Controls.Add(this.cbxRange);
            this.gbxSelItems.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbxSelItems.Location = new System.Drawing.Point(0, 0);
            this.gbxSelItems.Name = "gbxSelItems";
            this.gbxSelItems.Size = new System.Drawing.Size(619, 191);
            this.gbxSelItems.TabIndex = 4;
            this.gbxSelItems.TabStop = false;
            this.gbxSelItems.Text = "Selected Items";
            // 
            // chbxReloadToStartup
            // 
            this.chbxReloadToStartup.AutoSize = true;
            this.chbxReloadToStartup.Location = new System.Drawing.Point(150, 152);
            this.chbxReloadToStartup.Name = "chbxReloadToStartup";
            this.chbxReloadToStartup.Size = new System.Drawing.Size(111, 18);
            this.chbxReloadToStartup.TabIndex = 19;
            this.chbxReloadToStartup.Text = "Reload To Startup";
            this.chbxReloadToStartup.UseVisualStyleBackColor = true;
            // 
            // chbxRepeat
            // 
            this.chbxRepeat.AutoSize = true;
            this.chbxRepeat.Location = new System.Drawing.Point(88, 152);
            this.chbxRepeat.Name = "chbxRepeat";
            this.chbxRepeat.Size = new System.Drawing.Size(60, 18);
            this.chbxRepeat.TabIndex = 19;
            this.chbxRepeat.Text = "Repeat";
            this.chbxRepeat.UseVisualStyleBackColor = true;
            // 
            // chbxApplyAll
            // 
            this.chbxApplyAll.AutoSize = true;
            this.chbxApplyAll.Location = new System.Drawing.Point(6, 24);
            this.chbxApplyAll.Name = "chbxApplyAll";
            this.chbxApplyAll.Size = new System.Drawing.Size(128, 18);
            this.chbxApplyAll.TabIndex = 3;
            this.chbxApplyAll.Text = "Apply to All Channels";
            this.chbxApplyAll.UseVisualStyleBackColor = true;
            // 
            // gbxDIGateSetting
            // 
            this.gbxDIGateSetting.Controls.Add(this.btnClrTriger);
            this.gbxDIGateSetting.Controls.Add(this.chbxGateEnable);
            this.gbxDIGateSetting.Controls.Add(this.btnApplyGateSetting);
            this.gbxDIGateSetting.Controls.Add(this.cbxLocalGateMapCh);
            this.gbxDIGateSetting.Controls.Add(this.labMappingGate);
            this.gbxDIGateSetting.Controls.Add(this.labTriggerMode);
            this.gbxDIGateSetting.Controls.Add(this.cbxTriggerMode);
            this.gbxDIGateSetting.Controls.Add(this.labGateType);
            this.gbxDIGateSetting.Controls.Add(this.cbxGateType);
            this.gbxDIGateSetting.Location = new System.Drawing.Point(370, 24);
            this.gbxDIGateSetting.Name = "gbxDIGateSetting";
            this.gbxDIGateSetting.Size = new System.Drawing.Size(243, 157);
            this.gbxDIGateSetting.TabIndex = 18;
            this.gbxDIGateSetting.TabStop = false;
            this.gbxDIGateSetting.Text = "Counter Gate Setting";
            // 
            // btnClrTriger
            // 
            this.btnClrTriger.BackColor = System.Drawing.SystemColors.Control;
            this.btnClrTriger.Location = new System.Drawing.Point(85, 122);
            this.btnClrTriger.Name = "btnClrTriger";
            this.btnClrTriger.Size = new System.Drawing.Size(73, 26);
            this.btnClrTriger.TabIndex = 26;
            this.btnClrTriger.Text = "Clear";
            this.btnClrTriger.UseVisualStyleBackColor = false;
            this.btnClrTriger.Click += new System.EventHandler(this.btnClrTriger_Click);
            // 
            // chbxGateEnable
            // 
            this.chbxGateEnable.AutoSize = true;
            this.chbxGateEnable.Location = new System.Drawing.Point(8, 29);
            this.chbxGateEnable.Name = "chbxGateEnable";
            this.chbxGateEnable.Size = new System.Drawing.Size(58, 18);
            this.chbxGateEnable.TabIndex = 25;
            this.chbxGateEnable.Text = "Enable";
            this.chbxGateEnable.UseVisualStyleBackColor = true;
            this.chbxGateEnable.CheckedChanged += new System.EventHandler(this.chbxGateEnable_CheckedChanged);
            // 
            // btnApplyGateSetting
            // 
            this.btnApplyGateSetting.BackColor = System.Drawing.SystemColors.Control;
            this.btnApplyGateSetting.Location = new System.Drawing.Point(164, 121);
            this.btnApplyGateSetting.Name = "btnApplyGateSetting";
            this.btnApplyGateSetting.Size = new System.Drawing.Size(73, 26);
            this.btnApplyGateSetting.TabIndex = 24;
            this.btnApplyGateSetting.Text = "Apply";
            this.btnApplyGateSetting.UseVisualStyleBackColor = false;
            this.btnApplyGateSetting.Click += new System.EventHandler(this.btnApplyGateSetting_Click);
            // 
            // cbxLocalGateMapCh
            // 
            this.cbxLocalGateMapCh.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxLocalGateMapCh.Enabled = false;
            this.cbxLocalGateMapCh.Location = new System.Drawing.Point(179, 27);
            this.cbxLocalGateMapCh.Name = "cbxLocalGateMapCh";
            this.cbxLocalGateMapCh.Size = new System.Drawing.Size(58, 22);
            this.cbxLocalGateMapCh.TabIndex = 19;
            // 
            // labMappingGate
            // 
            this.labMappingGate.AutoSize = true;
            this.labMappingGate.Location = new System.Drawing.Point(97, 30);
            this.labMappingGate.Name = "labMappingGate";
            this.labMappingGate.Size = new System.Drawing.Size(74, 14);
            this.labMappingGate.TabIndex = 21;
            this.labMappingGate.Text = "Mapping gate:";
            // 
            // labTriggerMode
            // 
            this.labTriggerMode.AutoSize = true;
            this.labTriggerMode.Location = new System.Drawing.Point(6, 96);
            this.labTriggerMode.Name = "labTriggerMode";
            this.labTriggerMode.Size = new System.Drawing.Size(73, 14);
            this.labTriggerMode.TabIndex = 21;
            this.labTriggerMode.Text = "Trigger Mode:";
            // 
            // cbxTriggerMode
            // 
            this.cbxTriggerMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxTriggerMode.Enabled = false;
            this.cbxTriggerMode.Location = new System.Drawing.Point(99, 92);
            this.cbxTriggerMode.Name = "cbxTriggerMode";
            this.cbxTriggerMode.Size = new System.Drawing.Size(138, 22);
            this.cbxTriggerMode.TabIndex = 19;
            // 
            // labGateType
            // 
            this.labGateType.AutoSize = true;
            this.labGateType.Location = new System.Drawing.Point(6, 61);
            this.labGateType.Name = "labGateType";
            this.labGateType.Size = new System.Drawing.Size(92, 14);
            this.labGateType.TabIndex = 21;
            this.labGateType.Text = "Gate Active Type:";
            // 
            // cbxGateType
            // 
            this.cbxGateType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxGateType.Enabled = false;
            this.cbxGateType.Location = new System.Drawing.Point(99, 57);
            this.cbxGateType.Name = "cbxGateType";
            this.cbxGateType.Size = new System.Drawing.Size(138, 22);
            this.cbxGateType.TabIndex = 19;
            // 
            // btnApplyCountType
            // 
            this.btnApplyCountType.BackColor = System.Drawing.SystemColors.Control;
            this.btnApplyCountType.Location = new System.Drawing.Point(295, 146);
            this.btnApplyCountType.Name = "btnApplyCountType";
            this.btnApplyCountType.Size = new System.Drawing.Size(73, 26);
            this.btnApplyCountType.TabIndex = 17;
            this.btnApplyCountType.Text = "Apply";
            this.btnApplyCountType.UseVisualStyleBackColor = false;
            this.btnApplyCountType.Click += new System.EventHandler(this.btnApplyCountType_Click);
            // 
            // btnApplyStartup
            // 
            this.btnApplyStartup.BackColor = System.Drawing.SystemColors.Control;
            this.btnApplyStartup.Location = new System.Drawing.Point(295, 82);
            this.btnApplyStartup.Name = "btnApplyStartup";
            this.btnApplyStartup.Size = new System.Drawing.Size(73, 26);
            this.btnApplyStartup.TabIndex = 17;
            this.btnApplyStartup.Text = "Apply";
            this.btnApplyStartup.UseVisualStyleBackColor = false;
            this.btnApplyStartup.Click += new System.EventHandler(this.btnApplyStartup_Click);
            // 
            // txtStartupVal
            // 
            this.txtStartupVal.Location = new System.Drawing.Point(179, 80);
            this.txtStartupVal.MaxLength = 10;
            this.txtStartupVal.Name = "txtStartupVal";
            this.txtStartupVal.Size = new System.Drawing.Size(110, 20);
            this.txtStartupVal.TabIndex = 16;
            this.txtStartupVal.Text = "0";
            this.txtStartupVal.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
            // 
            // labStartupVal
            // 
            this.labStartupVal.AutoSize = true;
            this.labStartupVal.Location = new System.Drawing.Point(6, 85);
            this.labStartupVal.Name = "labStartupVal";
            this.labStartupVal.Size = new System.Drawing.Size(157, 14);
            this.labStartupVal.TabIndex = 15;
            this.labStartupVal.Text = "Startup value (0~4294967295):";
            // 
            // labCntType
            // 
            this.labCntType.AutoSize = true;
            this.labCntType.Location = new System.Drawing.Point(6, 153);
            this.labCntType.Name = "labCntType";
            this.labCntType.Size = new System.Drawing.Size(64, 14);
            this.labCntType.TabIndex = 0;
            this.labCntType.Text = "Count Type:";
            // 
            // labChMask
            // 
            this.labChMask.AutoSize = true;
            this.labChMask.Location = new System.Drawing.Point(6, 120);
            this.labChMask.Name = "labChMask";
            this.labChMask.Size = new System.Drawing.Size(67, 14);
            this.labChMask.TabIndex = 0;
            this.labChMask.Text = "Set Counter:";
            // 
            // btnClearOF
            // 
            this.btnClearOF.BackColor = System.Drawing.SystemColors.Control;
            this.btnClearOF.Location = new System.Drawing.Point(295, 114);
            this.btnClearOF.Name = "btnClearOF";
            this.btnClearOF.Size = new System.Drawing.Size(73, 26);
            this.btnClearOF.TabIndex = 2;
            this.btnClearOF.Text = "Clear Flag";
            this.btnClearOF.UseVisualStyleBackColor = false;
            this.btnClearOF.Click += new System.EventHandler(this.btnClearOF_Click);
            // 
            // btnMaskDisable
            // 
            this.btnMaskDisable.BackColor = System.Drawing.SystemColors.Control;
            this.btnMaskDisable.Location = new System.Drawing.Point(157, 114);
            this.btnMaskDisable.Name = "btnMaskDisable";
            this.btnMaskDisable.Size = new System.Drawing.Size(63, 26);
            this.btnMaskDisable.TabIndex = 2;
            this.btnMaskDisable.Text = "Stop";
            this.btnMaskDisable.UseVisualStyleBackColor = false;
            this.btnMaskDisable.Click += new System.EventHandler(this.btnMaskDisable_Click);
            // 
            // btnResetCnt
            // 
            this.btnResetCnt.BackColor = System.Drawing.SystemColors.Control;
            this.btnResetCnt.Location = new System.Drawing.Point(226, 114);
            this.btnResetCnt.Name = "btnResetCnt";
            this.btnResetCnt.Size = new System.Drawing.Size(63, 26);
            this.btnResetCnt.TabIndex = 2;
            this.btnResetCnt.Text = "Reset";
            this.btnResetCnt.UseVisualStyleBackColor = false;
            this.btnResetCnt.Click += new System.EventHandler(this.btnResetCnt_Click);
            // 
            // btnMaskEnable
            // 
            this.btnMaskEnable.BackColor = System.Drawing.SystemColors.Control;
            this.btnMaskEnable.Location = new System.Drawing.Point(88, 114);
            this.btnMaskEnable.Name = "btnMaskEnable";
            this.btnMaskEnable.Size = new System.Drawing.Size(63, 26);
            this.btnMaskEnable.TabIndex = 2;
            this.btnMaskEnable.Text = "Start";
            this.btnMaskEnable.UseVisualStyleBackColor = false;
            this.btnMaskEnable.Click += new System.EventHandler(this.btnMaskEnable_Click);
            // 
            // labRange
            // 
            this.labRange.AutoSize = true;
            this.labRange.Location = new System.Drawing.Point(6, 55);
            this.labRange.Name = "labRange";
            this.labRange.Size = new System.Drawing.Size(62, 14);
            this.labRange.TabIndex = 0;
            this.labRange.Text = "CNT Mode :";
            // 
            // btnApplySelRange
            // 
            this.btnApplySelRange.BackColor = System.Drawing.SystemColors.Control;
            this.btnApplySelRange.Location = new System.Drawing.Point(295, 49);
            this.btnApplySelRange.Name = "btnApplySelRange";
            this.btnApplySelRange.Size = new System.Drawing.Size(73, 26);
            this.btnApplySelRange.TabIndex = 2;
            this.btnApplySelRange.Text = "Apply";
            this.btnApplySelRange.UseVisualStyleBackColor = false;
            this.btnApplySelRange.Click += new System.EventHandler(this.btnApplySelRange_Click);
            // 
            // cbxRange
            // 
            this.cbxRange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxRange.FormattingEnabled = true;
            this.cbxRange.Location = new System.Drawing.Point(88, 51);
            this.cbxRange.Name = "cbxRange";
            this.cbxRange.Size = new System.Drawing.Size(201, 22);
            this.cbxRange.TabIndex = 1;
            this.cbxRange.SelectedIndexChanged += new System.EventHandler(this.cbxRange_SelectedIndexChanged);
            // 
            // gbxSetting
            // 
            this.gbxSetting.BackColor = System.Drawing.Color.SkyBlue;
            this.gbxSetting.Controls.Add(this.btnFreqAcqTime);
            this.gbxSetting.Controls.Add(this.btnApplyFilter);
            this.gbxSetting.Controls.Add(this.txtFreqAcqTime);
            this.gbxSetting.Controls.Add(this.txtFilter);
            this.gbxSetting.Controls.Add(this.label9);
            this.gbxSetting.Controls.Add(this.label2);
            this.gbxSetting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbxSetting.Location = new System.Drawing.Point(0, 191);
            this.gbxSetting.Name = "gbxSetting";
            this.gbxSetting.Size = new System.Drawing.Size(619, 61);
            this.gbxSetting.TabIndex = 5;
            this.gbxSetting.TabStop = false;
            this.gbxSetting.Text = "Setting";
            // 
            // btnFreqAcqTime
            // 
            this.btnFreqAcqTime.BackColor = System.Drawing.SystemColors.Control;
            this.btnFreqAcqTime.Location = new System.Drawing.Point(534, 20);
            this.btnFreqAcqTime.Name = "btnFreqAcqTime";
            this.btnFreqAcqTime.Size = new System.Drawing.Size(73, 26);
            this.btnFreqAcqTime.TabIndex = 12;
            this.btnFreqAcqTime.Text = "Apply";
            this.btnFreqAcqTime.UseVisualStyleBackColor = false;
            this.btnFreqAcqTime.Click += new System.EventHandler(this.btnFreqAcqTime_Click);
            // 
            // btnApplyFilter
            // 
            this.btnApplyFilter.BackColor = System.Drawing.SystemColors.Control;
            this.btnApplyFilter.Location = new System.Drawing.Point(216, 20);
            this.btnApplyFilter.Name = "btnApplyFilter";
            this.btnApplyFilter.Size = new System.Drawing.Size(73, 26);
            this.btnApplyFilter.TabIndex = 13;
            this.btnApplyFilter.Text = "Apply";
            this.btnApplyFilter.UseVisualStyleBackColor = false;
            this.btnApplyFilter.Click += new System.EventHandler(this.btnApplyFilter_Click);
            // 
            // txtFreqAcqTime
            // 
            this.txtFreqAcqTime.Location = new System.Drawing.Point(455, 20);
            this.txtFreqAcqTime.MaxLength = 5;
            this.txtFreqAcqTime.Name = "txtFreqAcqTime";
            this.txtFreqAcqTime.Size = new System.Drawing.Size(73, 20);
            this.txtFreqAcqTime.TabIndex = 11;
            this.txtFreqAcqTime.Text = "1000";
            this.txtFreqAcqTime.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
            // 
            // txtFilter
            // 
            this.txtFilter.Location = new System.Drawing.Point(151, 20);
            this.txtFilter.MaxLength = 5;
            this.txtFilter.Name = "txtFilter";
            this.txtFilter.Size = new System.Drawing.Size(59, 20);
            this.txtFilter.TabIndex = 10;
            this.txtFilter.Text = "50";
            this.txtFilter.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPressfloat);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(299, 26);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(153, 14);
            this.label9.TabIndex = 8;
            this.label9.Text = "Freq.Acq. Time (1~10000 ms):";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 23);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(139, 14);
            this.label2.TabIndex = 9;
            this.label2.Text = "Digital filter (0~40000.0 us):";
            // 
            // SettingCNT
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.SkyBlue;
            this.Controls.Add(this.gbxSetting);
            this.Controls.Add(this.gbxSelItems);
            this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "SettingCNT";
            this.Size = new System.Drawing.Size(619, 252);
            this.gbxSelItems.ResumeLayout(false);
            this.gbxSelItems.PerformLayout();
            this.gbxDIGateSetting.ResumeLayout(false);
            this.gbxDIGateSetting.PerformLayout();
            this.gbxSetting.ResumeLayout(false);
            this.gbxSetting.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Stays null; the Dispose override checks it before use.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox gbxSelItems;
        private System.Windows.Forms.CheckBox chbxApplyAll;
        private System.Windows.Forms.Label labChMask;
        private System.Windows.Forms.Button btnMaskDisable;
        private System.Windows.Forms.Button btnMaskEnable;
        private System.Windows.Forms.Label labRange;
        private System.Windows.Forms.Button btnApplySelRange;
        /// <summary>
        /// The mode list; its SelectedIndex drives the startup lock, and it is handed by ref to the
        /// ApplySetRange and ClrTriger handlers.
        /// </summary>
        private System.Windows.Forms.ComboBox cbxRange;
        private System.Windows.Forms.GroupBox gbxSetting;
        private System.Windows.Forms.Button btnFreqAcqTime;
        private System.Windows.Forms.Button btnApplyFilter;
        private System.Windows.Forms.TextBox txtFreqAcqTime;
        private System.Windows.Forms.TextBox txtFilter;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnApplyStartup;
        /// <summary>
        /// Turned read-only rather than disabled for modes 3, 7 and 8, so its text can still be
        /// selected and copied.
        /// </summary>
        private System.Windows.Forms.TextBox txtStartupVal;
        private System.Windows.Forms.Label labStartupVal;
        private System.Windows.Forms.Button btnClearOF;
        private System.Windows.Forms.Button btnResetCnt;
        private System.Windows.Forms.GroupBox gbxDIGateSetting;
        /// <summary>
        /// Its Checked state is the single source for whether the three gate lists are enabled.
        /// </summary>
        private System.Windows.Forms.CheckBox chbxGateEnable;
        private System.Windows.Forms.Button btnApplyGateSetting;
        private System.Windows.Forms.ComboBox cbxLocalGateMapCh;
        private System.Windows.Forms.Label labMappingGate;
        private System.Windows.Forms.Label labGateType;
        private System.Windows.Forms.ComboBox cbxGateType;
        private System.Windows.Forms.Label labTriggerMode;
        private System.Windows.Forms.ComboBox cbxTriggerMode;
        private System.Windows.Forms.Label labCntType;
        private System.Windows.Forms.CheckBox chbxRepeat;
        private System.Windows.Forms.CheckBox chbxReloadToStartup;
        private System.Windows.Forms.Button btnApplyCountType;
        private System.Windows.Forms.Button btnClrTriger;

        #endregion

        /// <summary>
        /// Sends the mode combo box, not a gate control, together with the apply-to-all flag.
        /// </summary>
        public void btnClrTriger_Click(object sender, EventArgs e)
        {
            // Passing by ref gives the handler the field itself, so it could replace the combo box
            // this control holds.
            if (ClrTrigerClick != null)
                ClrTrigerClick(ref this.cbxRange, this.chbxApplyAll.Checked);
        }

        /// <summary>
        /// Every mode change re-enables the gate group first, so a mode that disabled it does not
        /// leave it disabled. The rules below run only when the list has at least 9 entries; with
        /// fewer, only the gate group is touched and the startup controls keep their current state.
        /// </summary>
        private void cbxRange_SelectedIndexChanged(object sender, EventArgs e)
        {
            gbxDIGateSetting.Enabled = true;
            // With exactly 9 entries the indices run 0 to 8, so index 8 is the last mode in the
            // list.
            if (this.cbxRange.Items.Count >= 9)
            {
                // Indices 3, 7 and 8 lock the startup value: the box becomes read-only and its
                // Apply button is disabled. Index 3 keeps the gate group usable; 7 and 8 disable
                // it too.
                if ((this.cbxRange.SelectedIndex == 3 || this.cbxRange.SelectedIndex == 7 || this.cbxRange.SelectedIndex == 8))
                {
                    btnApplyStartup.Enabled = false;
                    this.txtStartupVal.ReadOnly = true;
                    if (this.cbxRange.SelectedIndex != 3)
                    {
                        this.gbxDIGateSetting.Enabled = false;
                    }
                }
                else
                {
                    // This runs regardless of DisableControlPanel, so choosing a mode such as
                    // index 2 afterwards makes the startup Apply button usable again, while the
                    // text box itself stays disabled.
                    btnApplyStartup.Enabled = true;
                    this.txtStartupVal.ReadOnly = false;
                }
            }
        }
    }
}
