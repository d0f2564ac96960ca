/*
 * A WinForms control for viewing and editing one digital-input channel: its mode, counter boundary
 * and startup value, digital filter, and a keep-settings command. The control does not convert or
 * check any value. Each button handler only forwards control state (raw text, combo indexes, check
 * states) through its event. The host writes device state back through the Init, Set, Refresh and
 * visibility methods. The tab page and the Start/Clear buttons follow the mode passed to
 * UpdateDiModeView. The counter's run state exists only as the Start button caption.
 */
using Advantech.ValvaVia;
using Advantech.AdamForm;
using Advantech.Graph;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
namespace Advantech.BrilatiaForm;
/// <summary>
/// Panel for one DI channel. The host applies the button events to the device and pushes state back
/// through the Set/Refresh methods.
/// </summary>
public class SettingBrilatiaDI : UserControl, ISettingBrilatiaDI
   {

       /// <summary>
       /// Raised by the filter Apply button with the Enable check state and the filter-time combo
       /// index.
       /// </summary>
       public delegate void EventHandler_ApplyFilterSettingClick(bool bEnable, int filterTimeEnum);
       public event EventHandler_ApplyFilterSettingClick ApplyFilterSettingClick;

       /// <summary>
       /// Carries the startup value text exactly as typed, plus the Apply to All Channels flag.
       /// </summary>
       public delegate void EventHandler_ApplyCntSetValueClick(String i_szStartupVal, bool i_bApplyAll);
       public event EventHandler_ApplyCntSetValueClick ApplySetCntStartupValueClick;

       /// <summary>
       /// Carries the boundary text exactly as typed, plus the same shared Apply to All flag.
       /// </summary>
       public delegate void EventHandler_ApplyCntBoundaryClick(String i_szCounterBoundry, bool i_bApplyAll);
       public event EventHandler_ApplyCntBoundaryClick ApplyCntBoundaryClick;

       /// <summary>
       /// Carries the mode combo index, which can be -1, and the Apply to All flag.
       /// </summary>
       public delegate void EventHandler_ApplyDiMode(int selectedIndex, bool i_bApplyAll);
       public event EventHandler_ApplyDiMode ApplyDiModeClick;

       /// <summary>
       /// Has no arguments, so the host decides what the keep-setting command stores.
       /// </summary>
       public delegate void EventHandler_ApplyKeepAdvancedSettingClick();
       public event EventHandler_ApplyKeepAdvancedSettingClick ApplyKeepAdvancedSettingClick;

       /// <summary>
       /// start is true when the button caption read "Start" at click time.
       /// </summary>
       public delegate void EventHandler_StartCountClick(bool start);
       public event EventHandler_StartCountClick StartCountClick;
       public delegate void EventHandler_ClearCountClick();
       public event EventHandler_ClearCountClick ClearCountClick;

       /// <summary>
       /// Holds the channel number last passed to SetChannelTextBox.
       /// </summary>
       private int m_iSelChannels;
       /// <summary>
       /// Holds the value last given to VisableKeepAdvancedSetting. VisibleFilterSetting reads it
       /// so that hiding the filter group does not hide the outer group while the keep group is
       /// shown.
       /// </summary>
       private bool m_bKeepAdvancedVisible;

       private IContainer components;
       private Panel panelSetting;
       private GroupBox gbxModuleSetting;
       private GroupBox gbxDigitalFilter;
       private CheckBox chkFilterEnable;
       private ComboBox cboFilterTime;
       private Button btnApplyFilterSetting;
       private GroupBox gbxSelectedItem;
       private Button btnApplyCntBoundary;
       private Button btnApplyCntValue;
       private TextBox txtCntBoundary;
       private Label labChMask;
       private Label label1;
       private CheckBox chbxApplyAll;
       private TextBox txtSelChannel;
       private Label labChannel;
       private Label labDoMode;
       private Button btnApplySelDiMode;
       private ComboBox cboDiMode;
       private TabControl tabCtlDiCntConfig;
       private TabPage tabDiMode;
       private TabPage tabCounterMode;
       private Label label2;
       private TabPage tabLatchMode;
       private AdamLight adamLightDiStatus;
       private Label label4;
       private AdamLight adamLightLatchStatus;
       private Label label3;
       private TextBox txtCntStartupValue;
       private PrintDialog printDialog1;
       private Button btnClear;
       private Button btnCounterStart;
       private GroupBox gbxKeepDiAdvancedSetting;
       private Button btnApplyKeepDiAdvancedSetting;
       private Panel panelSingleChOperation;
       private PictureBox pbxCounterRateTip;
       private PictureBox pbxDiKeepSettingsTip;

       public SettingBrilatiaDI()
       {
           InitializeComponent();

           // Clipping the tab control to the page rectangle hides the tab headers, so the user
           // cannot switch tabs; only UpdateDiModeView picks the page. The page sits at (4, 23)
           // with size 375x76, so the 23-pixel header strip of the 383x103 control is cut off.
           tabCtlDiCntConfig.Region = new Region(new RectangleF(tabDiMode.Left,
                         tabDiMode.Top, tabDiMode.Width,
                         tabDiMode.Height));

           // Both tips go on the information icons placed by InitializeComponent. strTip is reused
           // for the second tip after the first is attached.
           string strTip = "Since the counter function is implemented in software,\r\n" +
                           "the allowable clock input frequency must not exceed 200 Hz.";
           UtClass.SetToolTip(pbxCounterRateTip, "Information", strTip);

           strTip = "For parameters such as DI Mode and Counter settings, \r\nyou need to click this button to retain the values after a power-off.";
           UtClass.SetToolTip(pbxDiKeepSettingsTip, "Information", strTip);
       }

       private void btnFilterSettingApply_Click(Object sender, EventArgs e)
       {
           // Handlers are raised only when subscribed. The filter time is sent as the combo index,
           // which is -1 when nothing is selected.
           if (ApplyFilterSettingClick != null)
           {
               ApplyFilterSettingClick(this.chkFilterEnable.Checked,
                   this.cboFilterTime.SelectedIndex);
           }
       }

       public void VisibleFilterSetting(bool bVisible)
       {
           this.gbxDigitalFilter.Visible = bVisible;
           // The outer group stays visible while either inner group is visible.
           // VisableKeepAdvancedSetting does not recompute it, so call that first and this method
           // afterwards.
           this.gbxModuleSetting.Visible = bVisible || m_bKeepAdvancedVisible;
       }

      /// <summary>
      /// Only the inner keep group is toggled. If the outer module group is hidden, the keep group
      /// stays unseen until VisibleFilterSetting or VisableModuleSetting shows the outer group.
      /// </summary>
      public void VisableKeepAdvancedSetting(bool bVisible)
      {
        m_bKeepAdvancedVisible = bVisible;
        this.gbxKeepDiAdvancedSetting.Visible = bVisible;
      }

      /// <summary>
      /// Sets the outer group directly and ignores m_bKeepAdvancedVisible, so a later
      /// VisibleFilterSetting call can overrule it.
      /// </summary>
      public void VisableModuleSetting(bool bVisible)
      {
        this.gbxModuleSetting.Visible = bVisible;
      }

       /// <summary>
       /// Both counter text boxes share this filter, and MaxLength 10 bounds only the length. For
       /// example, 9999999999 passes here even though it is above 4294967295, so any range check
       /// falls to the event handlers.
       /// </summary>
       private void txt_KeyPress(object sender, KeyPressEventArgs e)
       {
           // Only the digits 0-9 and backspace (char 8) are accepted from the keyboard; all other
           // keys are swallowed.
           if (((e.KeyChar.CompareTo('0') >= 0) && (e.KeyChar.CompareTo('9') <= 0)) ||
               (e.KeyChar == (Char)8))
           {
               e.Handled = false;
           }
           else
           {
               e.Handled = true;
           }
       }

       /// <summary>
       /// The list is rebuilt between BeginUpdate and EndUpdate, so the combo is not repainted for
       /// each item. With three items and selectedIndex 5, item 0 ends up selected.
       /// </summary>
       public void InitDiModeComboBox(string[] diModeList, int selectedIndex)
       {
           this.cboDiMode.BeginUpdate();
           this.cboDiMode.Items.Clear();
           for (int i = 0; i < diModeList.Length; i++)
           {
               this.cboDiMode.Items.Add(diModeList[i]);
           }
           this.cboDiMode.EndUpdate();

           // An out-of-range index falls back to the first item. An empty list leaves nothing
           // selected.
           if (selectedIndex >= 0 && selectedIndex < cboDiMode.Items.Count)
           {
               this.cboDiMode.SelectedIndex = selectedIndex;
           }
           else
           {
               if (this.cboDiMode.Items.Count > 0)
               {
                   this.cboDiMode.SelectedIndex = 0;
               }
           }
       }

       /// <summary>
       /// The int is cast to DiCounterMode without a check, so any value reaches the switch.
       /// </summary>
       public void UpdateDiModeView(int diCntMode)
       {
           // Both latch edges share one page. A value that matches no case leaves the page and
           // buttons as they were.
           DiCounterMode DoDiCntMode = (DiCounterMode)diCntMode;
           switch (DoDiCntMode)
           {
               case DiCounterMode.DiMode:                   
                   this.tabCtlDiCntConfig.SelectedTab = this.tabDiMode;
                   this.btnCounterStart.Visible = false;
                   this.btnClear.Visible = false;
                   break;
               // Counter mode shows Start and Clear; latch mode shows only Clear.
               case DiCounterMode.CNTMode:
                   this.tabCtlDiCntConfig.SelectedTab = this.tabCounterMode;
                   this.btnCounterStart.Visible = true;
                   this.btnClear.Visible = true;
                   break;
               case DiCounterMode.DiLatchPositiveEdge:
               case DiCounterMode.DiLatchNegetiveEdge:
                   this.tabCtlDiCntConfig.SelectedTab = this.tabLatchMode;
                   this.btnCounterStart.Visible = false;
                   this.btnClear.Visible = true;
                   break;
           }
       }

       /// <summary>
       /// The light sits on the DI page, so it can be seen only while UpdateDiModeView has that
       /// page selected.
       /// </summary>
       public void SetDiStatus(bool status)
       {
           this.adamLightDiStatus.Value = status;
       }

       /// <summary>
       /// The light sits on the latch page, which is shown for both latch edges.
       /// </summary>
       public void SetDiLatchStatus(bool status)
       {
           this.adamLightLatchStatus.Value = status;
       }

       /// <summary>
       /// These two captions are the values btnStartCnt_Click compares against. Changing either one
       /// changes what a click sends.
       /// </summary>
       public void SetCntStartStatus(bool startCount)
       {
           if (startCount)
           {
               this.btnCounterStart.Text = "Stop";
           }
           else
           {
               this.btnCounterStart.Text = "Start";
           }
       }

       /// <summary>
       /// The selection is set to item 0 before EndUpdate, so the reset appears in the same repaint
       /// as the new items.
       /// </summary>
       public void SetFilterTimeComboBox(string[] strFilterTimes)
       {
           this.cboFilterTime.BeginUpdate();
           this.cboFilterTime.Items.Clear();
           for (int i = 0; i < strFilterTimes.Length; i++)
           {
               this.cboFilterTime.Items.Add(strFilterTimes[i]);
           }
           // Every refill resets the selection to the first entry, so call RefreshFilterSetting
           // afterwards to show the device value.
           if (cboFilterTime.Items.Count > 0)
           {
               this.cboFilterTime.SelectedIndex = 0;
           }
           this.cboFilterTime.EndUpdate();
       }

       /// <summary>
       /// Example with four items: index 7 is greater than 3, so the selection becomes -1, while
       /// index 2 selects the third item. The check box is updated in both cases.
       /// </summary>
       public void RefreshFilterSetting(int filterTimeidx, bool filterEnable)
       {
           // An index past the last item clears the selection (-1). An index below -1 makes
           // WinForms throw, so callers must not pass one.
           if( filterTimeidx > (this.cboFilterTime.Items.Count - 1) )
           {
             this.cboFilterTime.SelectedIndex = -1;              
           }else
           {
             this.cboFilterTime.SelectedIndex = filterTimeidx;
           }

           this.chkFilterEnable.Checked = filterEnable;
       }

       /// <summary>
       /// No check runs on an empty box. An empty string reaches the handler if the user clears the
       /// text.
       /// </summary>
       private void btnApplyCntValue_Click(Object sender, EventArgs e)
       {
           if( ApplySetCntStartupValueClick != null )
           {
               // The raw text is passed on unparsed, and the handler does the conversion. "Apply
               // to All Channels" is shared by the startup value, boundary and mode buttons.
               ApplySetCntStartupValueClick(this.txtCntStartupValue.Text, chbxApplyAll.Checked);
           }
       }

       private void btnApplyCntBoundary_Click(Object sender, EventArgs e)
       {
           if( ApplyCntBoundaryClick != null )
           {
               ApplyCntBoundaryClick(this.txtCntBoundary.Text,
                   this.chbxApplyAll.Checked);
           }
       }
       /// <summary>
       /// The uint range 0..4294967295 matches the label text and fits the 10-character limit of
       /// the box.
       /// </summary>
       public void RefreshCNTBoundary(uint uiCurrentCntBoundaryVal)
       {
           txtCntBoundary.Text = uiCurrentCntBoundaryVal.ToString();
       }

       /// <summary>
       /// This overwrites anything the user typed but has not applied yet.
       /// </summary>
       public void RefreshCntStartupValue(uint setCntValue)
       {            
           this.txtCntStartupValue.Text = setCntValue.ToString();
       }

       private void btnApplySelDiMode_Click(Object sender, EventArgs e)
       {
           if (ApplyDiModeClick != null)
           {
               // SelectedIndex can be -1 if the list is empty or was never set.
               ApplyDiModeClick(this.cboDiMode.SelectedIndex, this.chbxApplyAll.Checked);               
           }
       }

       /// <summary>
       /// Example with three items: mode 3 fails the check, returns false and leaves the current
       /// selection as it was.
       /// </summary>
       public bool RefreshDiMode(int mode)
       {
           // When the mode is out of range, the current selection is kept and false is returned
           // for the caller to handle.
           if (mode >= 0 && mode < this.cboDiMode.Items.Count)
           {
               this.cboDiMode.SelectedIndex = mode;
               return true;
           }
           else
           {
               return false;
           }
       }

       /// <summary>
       /// The box is disabled and read-only, so only this method changes the channel shown.
       /// </summary>
       public void SetChannelTextBox(int iChannel)
       {
           m_iSelChannels = iChannel;
           this.txtSelChannel.Text = iChannel.ToString();
       }

       private void btnApplyKeepDiAdvancedSetting_Click(Object sender, EventArgs e)
       {
         if (this.ApplyKeepAdvancedSettingClick != null)
           this.ApplyKeepAdvancedSettingClick();
       }

       /// <summary>
       /// The caption is read before the event is raised, and this handler never changes it.
       /// </summary>
       private void btnStartCnt_Click(Object sender, EventArgs e)
       {
           bool bStart = false;
           // The start/stop state is read back from the button caption, so SetCntStartStatus must
           // keep writing exactly "Start" and "Stop". Any other caption is sent as a stop request.
           if (btnCounterStart.Text == "Start")
           {
               bStart = true;
           }
           else
           {
               bStart = false;
           }

           // The host must call SetCntStartStatus after acting on the request. Otherwise the
           // caption stays the same and the next click sends the same request again.
           if (StartCountClick != null)
           {
               StartCountClick(bStart);
           }
       }

       /// <summary>
       /// The Clear button is visible in counter and latch modes, so a host may receive this event
       /// in either mode.
       /// </summary>
       private void btnClear_Click(object sender, EventArgs e)
       {
           if (ClearCountClick != null)
           {
               ClearCountClick();
           }
       }

       /// <summary>
       /// base.Dispose also disposes the child controls, so only the designer container is handled
       /// here.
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
       /// Builds the control tree with layout suspended. panelSetting holds the selected-item and
       /// module groups on the left, a 10-pixel strip, and the channel box and Start/Clear buttons
       /// on the right. All three tab pages share location (4, 23) and size 375x76, which the
       /// constructor's clipping region depends on. This method must therefore run before that
       /// region is set.
       /// </summary>
       private void InitializeComponent()
       {
           ComponentResourceManager resources = new ComponentResourceManager(typeof(SettingBrilatiaDI));
           this.panelSetting = new Panel();
           this.txtSelChannel = new TextBox();
           this.labChannel = new Label();
           this.btnClear = new Button();
           this.gbxModuleSetting = new GroupBox();
           this.gbxKeepDiAdvancedSetting = new GroupBox();
           this.btnApplyKeepDiAdvancedSetting = new Button();
           this.gbxDigitalFilter = new GroupBox();
           this.cboFilterTime = new ComboBox();
           this.btnApplyFilterSetting = new Button();
           this.chkFilterEnable = new CheckBox();
           this.gbxSelectedItem = new GroupBox();
           this.labDoMode = new Label();
           this.btnApplySelDiMode = new Button();
           this.cboDiMode = new ComboBox();
           this.chbxApplyAll = new CheckBox();
           this.tabCtlDiCntConfig = new TabControl();
           this.tabDiMode = new TabPage();
           this.adamLightDiStatus = new AdamLight();
           this.label2 = new Label();
           this.tabCounterMode = new TabPage();
           this.label4 = new Label();
           this.btnApplyCntBoundary = new Button();
           this.labChMask = new Label();
           this.label1 = new Label();
           this.txtCntStartupValue = new TextBox();
           this.txtCntBoundary = new TextBox();
           this.btnApplyCntValue = new Button();
           this.tabLatchMode = new TabPage();
           this.adamLightLatchStatus = new AdamLight();
           this.label3 = new Label();
           this.btnCounterStart = new Button();
           this.printDialog1 = new PrintDialog();
           this.panelSingleChOperation = new Panel();
           this.pbxCounterRateTip = new PictureBox();
           this.pbxDiKeepSettingsTip = new PictureBox();
           this.panelSetting.SuspendLayout();
           this.gbxModuleSetting.SuspendLayout();
           this.gbxKeepDiAdvancedSetting.SuspendLayout();
           this.gbxDigitalFilter.SuspendLayout();
           this.gbxSelectedItem.SuspendLayout();
           this.tabCtlDiCntConfig.SuspendLayout();
           this.tabDiMode.SuspendLayout();
           this.tabCounterMode.SuspendLayout();
           this.tabLatchMode.SuspendLayout();
           ((ISupportInitialize)this.pbxCounterRateTip).BeginInit();
           ((ISupportInitialize)this.pbxDiKeepSettingsTip).BeginInit();
           this.SuspendLayout();
           // 
           // panelSetting
           // 
           this.panelSetting.BackColor = Color.SkyBlue;
           this.panelSetting.Controls.Add(this.panelSingleChOperation);
           this.panelSetting.Controls.Add(this.txtSelChannel);
           this.panelSetting.Controls.Add(this.gbxModuleSetting);
           this.panelSetting.Controls.Add(this.labChannel);
           this.panelSetting.Controls.Add(this.btnCounterStart);
           this.panelSetting.Controls.Add(this.gbxSelectedItem);
           this.panelSetting.Controls.Add(this.btnClear);
           this.panelSetting.Location = new Point(0, 0);
           this.panelSetting.Name = "panelSetting";
           this.panelSetting.Size = new Size(664, 293);
           this.panelSetting.TabIndex = 0;
           // 
           // txtSelChannel
           // 
           this.txtSelChannel.Enabled = false;
           this.txtSelChannel.Location = new Point(472, 5);
           this.txtSelChannel.Name = "txtSelChannel";
           this.txtSelChannel.ReadOnly = true;
           this.txtSelChannel.Size = new Size(81, 20);
           this.txtSelChannel.TabIndex = 10;
           // 
           // labChannel
           // 
           this.labChannel.AutoSize = true;
           this.labChannel.Location = new Point(419, 8);
           this.labChannel.Name = "labChannel";
           this.labChannel.Size = new Size(52, 14);
           this.labChannel.TabIndex = 9;
           this.labChannel.Text = "Channel :";
           // 
           // btnClear
           // 
           this.btnClear.BackColor = SystemColors.Control;
           this.btnClear.Location = new Point(490, 41);
           this.btnClear.Name = "btnClear";
           this.btnClear.Size = new Size(63, 26);
           this.btnClear.TabIndex = 30;
           this.btnClear.Text = "Clear";
           this.btnClear.UseVisualStyleBackColor = false;
           this.btnClear.Click += new EventHandler(this.btnClear_Click);
           // 
           // gbxModuleSetting
           // 
           this.gbxModuleSetting.Controls.Add(this.gbxKeepDiAdvancedSetting);
           this.gbxModuleSetting.Controls.Add(this.gbxDigitalFilter);
           this.gbxModuleSetting.Location = new Point(3, 170);
           this.gbxModuleSetting.Name = "gbxModuleSetting";
           this.gbxModuleSetting.Size = new Size(395, 120);
           this.gbxModuleSetting.TabIndex = 5;
           this.gbxModuleSetting.TabStop = false;
           this.gbxModuleSetting.Text = "Module Setting";
           // 
           // gbxKeepDiAdvancedSetting
           // 
           this.gbxKeepDiAdvancedSetting.Controls.Add(this.pbxDiKeepSettingsTip);
           this.gbxKeepDiAdvancedSetting.Controls.Add(this.btnApplyKeepDiAdvancedSetting);
           this.gbxKeepDiAdvancedSetting.Location = new Point(6, 71);
           this.gbxKeepDiAdvancedSetting.Name = "gbxKeepDiAdvancedSetting";
           this.gbxKeepDiAdvancedSetting.Size = new Size(378, 44);
           this.gbxKeepDiAdvancedSetting.TabIndex = 2;
           this.gbxKeepDiAdvancedSetting.TabStop = false;
           this.gbxKeepDiAdvancedSetting.Text = "Keep Setting";
           this.gbxKeepDiAdvancedSetting.Visible = false;
           // 
           // btnApplyKeepDiAdvancedSetting
           // 
           this.btnApplyKeepDiAdvancedSetting.BackColor = SystemColors.Control;
           this.btnApplyKeepDiAdvancedSetting.Location = new Point(141, 12);
           this.btnApplyKeepDiAdvancedSetting.Name = "btnApplyKeepDiAdvancedSetting";
           this.btnApplyKeepDiAdvancedSetting.Size = new Size(200, 26);
           this.btnApplyKeepDiAdvancedSetting.TabIndex = 0;
           this.btnApplyKeepDiAdvancedSetting.Text = "Keep Settings After Power Cycle";
           this.btnApplyKeepDiAdvancedSetting.UseVisualStyleBackColor = false;
           this.btnApplyKeepDiAdvancedSetting.Click += new EventHandler(this.btnApplyKeepDiAdvancedSetting_Click);
           // 
           // gbxDigitalFilter
           // 
           this.gbxDigitalFilter.Controls.Add(this.cboFilterTime);
           this.gbxDigitalFilter.Controls.Add(this.btnApplyFilterSetting);
           this.gbxDigitalFilter.Controls.Add(this.chkFilterEnable);
           this.gbxDigitalFilter.Location = new Point(6, 19);
           this.gbxDigitalFilter.Name = "gbxDigitalFilter";
           this.gbxDigitalFilter.Size = new Size(378, 50);
           this.gbxDigitalFilter.TabIndex = 0;
           this.gbxDigitalFilter.TabStop = false;
           this.gbxDigitalFilter.Text = "Digital Filter";
           // 
           // cboFilterTime
           // 
           this.cboFilterTime.DropDownStyle = ComboBoxStyle.DropDownList;
           this.cboFilterTime.FormattingEnabled = true;
           this.cboFilterTime.Location = new Point(141, 21);
           this.cboFilterTime.Name = "cboFilterTime";
           this.cboFilterTime.Size = new Size(154, 22);
           this.cboFilterTime.TabIndex = 3;
           // 
           // btnApplyFilterSetting
           // 
           this.btnApplyFilterSetting.BackColor = SystemColors.Control;
           this.btnApplyFilterSetting.Location = new Point(302, 18);
           this.btnApplyFilterSetting.Name = "btnApplyFilterSetting";
           this.btnApplyFilterSetting.Size = new Size(66, 26);
           this.btnApplyFilterSetting.TabIndex = 2;
           this.btnApplyFilterSetting.Text = "Apply";
           this.btnApplyFilterSetting.UseVisualStyleBackColor = false;
           this.btnApplyFilterSetting.Click += new EventHandler(this.btnFilterSettingApply_Click);
           // 
           // chkFilterEnable
           // 
           this.chkFilterEnable.AutoSize = true;
           this.chkFilterEnable.Location = new Point(16, 26);
           this.chkFilterEnable.Name = "chkFilterEnable";
           this.chkFilterEnable.Size = new Size(58, 18);
           this.chkFilterEnable.TabIndex = 0;
           this.chkFilterEnable.Text = "Enable";
           this.chkFilterEnable.UseVisualStyleBackColor = true;
           // 
           // gbxSelectedItem
           // 
           this.gbxSelectedItem.Controls.Add(this.labDoMode);
           this.gbxSelectedItem.Controls.Add(this.btnApplySelDiMode);
           this.gbxSelectedItem.Controls.Add(this.cboDiMode);
           this.gbxSelectedItem.Controls.Add(this.chbxApplyAll);
           this.gbxSelectedItem.Controls.Add(this.tabCtlDiCntConfig);
           this.gbxSelectedItem.Location = new Point(3, 6);
           this.gbxSelectedItem.Name = "gbxSelectedItem";
           this.gbxSelectedItem.Size = new Size(395, 163);
           this.gbxSelectedItem.TabIndex = 2;
           this.gbxSelectedItem.TabStop = false;
           this.gbxSelectedItem.Text = "SelectedItems";
           // 
           // labDoMode
           // 
           this.labDoMode.AutoSize = true;
           this.labDoMode.Location = new Point(19, 42);
           this.labDoMode.Name = "labDoMode";
           this.labDoMode.Size = new Size(51, 14);
           this.labDoMode.TabIndex = 33;
           this.labDoMode.Text = "DI Mode :";
           // 
           // btnApplySelDiMode
           // 
           this.btnApplySelDiMode.BackColor = SystemColors.Control;
           this.btnApplySelDiMode.Location = new Point(308, 36);
           this.btnApplySelDiMode.Name = "btnApplySelDiMode";
           this.btnApplySelDiMode.Size = new Size(66, 26);
           this.btnApplySelDiMode.TabIndex = 35;
           this.btnApplySelDiMode.Text = "Apply";
           this.btnApplySelDiMode.UseVisualStyleBackColor = false;
           this.btnApplySelDiMode.Click += new EventHandler(this.btnApplySelDiMode_Click);
           // 
           // cboDiMode
           // 
           this.cboDiMode.DropDownStyle = ComboBoxStyle.DropDownList;
           this.cboDiMode.FormattingEnabled = true;
           this.cboDiMode.Location = new Point(147, 39);
           this.cboDiMode.Name = "cboDiMode";
           this.cboDiMode.Size = new Size(154, 22);
           this.cboDiMode.TabIndex = 34;
           // 
           // chbxApplyAll
           // 
           this.chbxApplyAll.AutoSize = true;
           this.chbxApplyAll.Location = new Point(8, 19);
           this.chbxApplyAll.Name = "chbxApplyAll";
           this.chbxApplyAll.Size = new Size(128, 18);
           this.chbxApplyAll.TabIndex = 32;
           this.chbxApplyAll.Text = "Apply to All Channels";
           this.chbxApplyAll.UseVisualStyleBackColor = true;
           // 
           // tabCtlDiCntConfig
           // 
           this.tabCtlDiCntConfig.Controls.Add(this.tabDiMode);
           this.tabCtlDiCntConfig.Controls.Add(this.tabCounterMode);
           this.tabCtlDiCntConfig.Controls.Add(this.tabLatchMode);
           this.tabCtlDiCntConfig.Location = new Point(6, 51);
           this.tabCtlDiCntConfig.Name = "tabCtlDiCntConfig";
           this.tabCtlDiCntConfig.SelectedIndex = 0;
           this.tabCtlDiCntConfig.Size = new Size(383, 103);
           this.tabCtlDiCntConfig.TabIndex = 36;
           // 
           // tabDiMode
           // 
           this.tabDiMode.BackColor = Color.SkyBlue;
           this.tabDiMode.Controls.Add(this.adamLightDiStatus);
           this.tabDiMode.Controls.Add(this.label2);
           this.tabDiMode.Location = new Point(4, 23);
           this.tabDiMode.Name = "tabDiMode";
           this.tabDiMode.Padding = new Padding(3);
           this.tabDiMode.Size = new Size(375, 76);
           this.tabDiMode.TabIndex = 0;
           this.tabDiMode.Text = "DI";
           // 
           // adamLightDiStatus
           // 
           this.adamLightDiStatus.BackColor = Color.SkyBlue;
           this.adamLightDiStatus.LightOffColor = Color.LightGray;
           this.adamLightDiStatus.LightOnColor = Color.Yellow;
           this.adamLightDiStatus.Location = new Point(71, 9);
           this.adamLightDiStatus.Name = "adamLightDiStatus";
           this.adamLightDiStatus.Registration = "";
           this.adamLightDiStatus.Size = new Size(24, 24);
           this.adamLightDiStatus.Style = default(LightStyle);
           this.adamLightDiStatus.TabIndex = 34;
           this.adamLightDiStatus.Value = false;
           // 
           // label2
           // 
           this.label2.AutoSize = true;
           this.label2.Location = new Point(9, 16);
           this.label2.Name = "label2";
           this.label2.Size = new Size(56, 14);
           this.label2.TabIndex = 33;
           this.label2.Text = "DI Status :";
           // 
           // tabCounterMode
           // 
           this.tabCounterMode.BackColor = Color.SkyBlue;
           this.tabCounterMode.Controls.Add(this.pbxCounterRateTip);
           this.tabCounterMode.Controls.Add(this.label4);
           this.tabCounterMode.Controls.Add(this.btnApplyCntBoundary);
           this.tabCounterMode.Controls.Add(this.labChMask);
           this.tabCounterMode.Controls.Add(this.label1);
           this.tabCounterMode.Controls.Add(this.txtCntStartupValue);
           this.tabCounterMode.Controls.Add(this.txtCntBoundary);
           this.tabCounterMode.Controls.Add(this.btnApplyCntValue);
           this.tabCounterMode.Location = new Point(4, 23);
           this.tabCounterMode.Name = "tabCounterMode";
           this.tabCounterMode.Padding = new Padding(3);
           this.tabCounterMode.Size = new Size(375, 76);
           this.tabCounterMode.TabIndex = 1;
           this.tabCounterMode.Text = "Counter";
           // 
           // label4
           // 
           this.label4.AutoSize = true;
           this.label4.Location = new Point(9, 34);
           this.label4.Name = "label4";
           this.label4.Size = new Size(75, 14);
           this.label4.TabIndex = 26;
           this.label4.Text = "Startup Value:";
           // 
           // btnApplyCntBoundary
           // 
           this.btnApplyCntBoundary.BackColor = SystemColors.Control;
           this.btnApplyCntBoundary.Location = new Point(298, 2);
           this.btnApplyCntBoundary.Name = "btnApplyCntBoundary";
           this.btnApplyCntBoundary.Size = new Size(66, 26);
           this.btnApplyCntBoundary.TabIndex = 30;
           this.btnApplyCntBoundary.Text = "Apply";
           this.btnApplyCntBoundary.UseVisualStyleBackColor = false;
           this.btnApplyCntBoundary.Click += new EventHandler(this.btnApplyCntBoundary_Click);
           // 
           // labChMask
           // 
           this.labChMask.AutoSize = true;
           this.labChMask.Location = new Point(9, 11);
           this.labChMask.Name = "labChMask";
           this.labChMask.Size = new Size(98, 14);
           this.labChMask.TabIndex = 26;
           this.labChMask.Text = "Counter Boundary:";
           // 
           // label1
           // 
           this.label1.AutoSize = true;
           this.label1.Location = new Point(9, 58);
           this.label1.Name = "label1";
           this.label1.Size = new Size(124, 14);
           this.label1.TabIndex = 27;
           this.label1.Text = "(Range: 0~4294967295)";
           // 
           // txtCntStartupValue
           // 
           this.txtCntStartupValue.Location = new Point(137, 33);
           this.txtCntStartupValue.MaxLength = 10;
           this.txtCntStartupValue.Name = "txtCntStartupValue";
           this.txtCntStartupValue.Size = new Size(154, 20);
           this.txtCntStartupValue.TabIndex = 28;
           this.txtCntStartupValue.Text = "0";
           this.txtCntStartupValue.KeyPress += new KeyPressEventHandler(this.txt_KeyPress);
           // 
           // txtCntBoundary
           // 
           this.txtCntBoundary.Location = new Point(137, 6);
           this.txtCntBoundary.MaxLength = 10;
           this.txtCntBoundary.Name = "txtCntBoundary";
           this.txtCntBoundary.Size = new Size(154, 20);
           this.txtCntBoundary.TabIndex = 28;
           this.txtCntBoundary.Text = "0";
           this.txtCntBoundary.KeyPress += new KeyPressEventHandler(this.txt_KeyPress);
           // 
           // btnApplyCntValue
           // 
           this.btnApplyCntValue.BackColor = SystemColors.Control;
           this.btnApplyCntValue.Location = new Point(298, 30);
           this.btnApplyCntValue.Name = "btnApplyCntValue";
           this.btnApplyCntValue.Size = new Size(66, 26);
           this.btnApplyCntValue.TabIndex = 31;
           this.btnApplyCntValue.Text = "Apply";
           this.btnApplyCntValue.UseVisualStyleBackColor = false;
           this.btnApplyCntValue.Click += new EventHandler(this.btnApplyCntValue_Click);
           // 
           // tabLatchMode
           // 
           this.tabLatchMode.BackColor = Color.SkyBlue;
           this.tabLatchMode.Controls.Add(this.adamLightLatchStatus);
           this.tabLatchMode.Controls.Add(this.label3);
           this.tabLatchMode.Location = new Point(4, 23);
           this.tabLatchMode.Name = "tabLatchMode";
           this.tabLatchMode.Size = new Size(375, 76);
           this.tabLatchMode.TabIndex = 2;
           this.tabLatchMode.Text = "Latch";
           // 
           // adamLightLatchStatus
           // 
           this.adamLightLatchStatus.BackColor = Color.SkyBlue;
           this.adamLightLatchStatus.LightOffColor = Color.LightGray;
           this.adamLightLatchStatus.LightOnColor = Color.Yellow;
           this.adamLightLatchStatus.Location = new Point(83, 9);
           this.adamLightLatchStatus.Name = "adamLightLatchStatus";
           this.adamLightLatchStatus.Registration = "";
           this.adamLightLatchStatus.Size = new Size(24, 24);
           this.adamLightLatchStatus.Style = default(LightStyle);
           this.adamLightLatchStatus.TabIndex = 36;
           this.adamLightLatchStatus.Value = false;
           // 
           // label3
           // 
           this.label3.AutoSize = true;
           this.label3.Location = new Point(9, 15);
           this.label3.Name = "label3";
           this.label3.Size = new Size(74, 14);
           this.label3.TabIndex = 35;
           this.label3.Text = "Latch Status :";
           // 
           // btnCounterStart
           // 
           this.btnCounterStart.BackColor = SystemColors.Control;
           this.btnCounterStart.Location = new Point(419, 41);
           this.btnCounterStart.Name = "btnCounterStart";
           this.btnCounterStart.Size = new Size(65, 26);
           this.btnCounterStart.TabIndex = 31;
           this.btnCounterStart.Text = "Start";
           this.btnCounterStart.UseVisualStyleBackColor = false;
           this.btnCounterStart.Click += new EventHandler(this.btnStartCnt_Click);
           // 
           // printDialog1
           // 
           this.printDialog1.UseEXDialog = true;
           // 
           // panelSingleChOperation
           // 
           this.panelSingleChOperation.BackColor = SystemColors.Control;
           this.panelSingleChOperation.Location = new Point(404, 0);
           this.panelSingleChOperation.Name = "panelSingleChOperation";
           this.panelSingleChOperation.Size = new Size(10, 293);
           this.panelSingleChOperation.TabIndex = 1;
           // 
           // pbxCounterRateTip
           // 
           this.pbxCounterRateTip.Image = (Image)resources.GetObject("pbxCounterRateTip.Image");
           this.pbxCounterRateTip.Location = new Point(137, 56);
           this.pbxCounterRateTip.Name = "pbxCounterRateTip";
           this.pbxCounterRateTip.Size = new Size(22, 18);
           this.pbxCounterRateTip.TabIndex = 60;
           this.pbxCounterRateTip.TabStop = false;
           // 
           // pbxDiKeepSettingsTip
           // 
           this.pbxDiKeepSettingsTip.Image = (Image)resources.GetObject("pbxDiKeepSettingsTip.Image");
           this.pbxDiKeepSettingsTip.Location = new Point(346, 17);
           this.pbxDiKeepSettingsTip.Name = "pbxDiKeepSettingsTip";
           this.pbxDiKeepSettingsTip.Size = new Size(22, 18);
           this.pbxDiKeepSettingsTip.TabIndex = 61;
           this.pbxDiKeepSettingsTip.TabStop = false;
           // 
           // SettingBrilatiaDI
           // 
           this.AutoScaleDimensions = new SizeF(6F, 14F);
           this.AutoScaleMode = AutoScaleMode.Font;
           this.Controls.Add(this.panelSetting);
           this.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
           this.Name = "SettingBrilatiaDI";
           this.Size = new Size(664, 293);
           this.panelSetting.ResumeLayout(false);
           this.panelSetting.PerformLayout();
           this.gbxModuleSetting.ResumeLayout(false);
           this.gbxKeepDiAdvancedSetting.ResumeLayout(false);
           this.gbxDigitalFilter.ResumeLayout(false);
           this.gbxDigitalFilter.PerformLayout();
           this.gbxSelectedItem.ResumeLayout(false);
           this.gbxSelectedItem.PerformLayout();
           this.tabCtlDiCntConfig.ResumeLayout(false);
           this.tabDiMode.ResumeLayout(false);
           this.tabDiMode.PerformLayout();
           this.tabCounterMode.ResumeLayout(false);
           this.tabCounterMode.PerformLayout();
           this.tabLatchMode.ResumeLayout(false);
           this.tabLatchMode.PerformLayout();
           ((ISupportInitialize)this.pbxCounterRateTip).EndInit();
           ((ISupportInitialize)this.pbxDiKeepSettingsTip).EndInit();
           this.ResumeLayout(false);
       }
}
