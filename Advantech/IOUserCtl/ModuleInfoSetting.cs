/*
 * Displays a module's identity and firmware versions in a WinForms control, and passes the
 * control's button clicks and label double-clicks on to the host as parameterless events. The host
 * fills the control in one of two ways: SetInfoString plus the Visible and Enable setters, or the
 * ReInitialBrilatiaForm and ReInitial6100Form layouts. The AD group's title also acts as shared
 * state, because it decides which download event the AD button raises. The groups below
 * Information sit in a top-down flow panel, so hiding a group closes its gap. Call AddBuildString
 * after SetInfoString, because SetInfoString overwrites the firmware version text.
 */
using Advantech.IOUserCtl.Properties;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Advantech.IOUserCtl
{
  /// <summary>
  /// Holds no state of its own beyond the text, visibility and position of its child controls, so
  /// each setter's effect lasts until another setter changes the same property.
  /// </summary>
  public class ModuleInfoSetting : UserControl
  {
    /// <summary>
    /// Same text as the literal compared in btnADDownload_Click and assigned in ReInitialBrilatiaForm.
    /// </summary>
    private const string Eeprom_Title = "EEPROM";
    private IContainer components;
    private Label labModule;
    private TextBox txtModule;
    private Label labFwVer;
    private TextBox txtFwVer;
    private Label labID;
    private TextBox txtID;
    private Button btnFwDownload;
    private Label labDescription;
    private TextBox txtDescrition;
    private GroupBox gbxInformation;
    private GroupBox gbxFw;
    private GroupBox gbxAD;
    private Button btnADDownload;
    private Label labADVer;
    private TextBox txtADVer;
    private GroupBox gbxSetting;
    private Button btnSetDefault;
    private Label labSetDefault;
    /// <summary>
    /// Sits at the same position as txbGroupID, at (146, 122); ReInitialBrilatiaForm hides this
    /// pair so the group-ID pair can use that row.
    /// </summary>
    private TextBox txtSupportKernelFw;
    private Label labSupportKernelFw;
    private GroupBox gbxSetCjcInitValRecord;
    private Button btnSetCjcInitValRecord;
    private Label label1;
    private GroupBox gbxSetFSVTrigTime;
    private Button button1;
    private TextBox textBox1;
    private Label label2;
    private Label labConfig;
    private Button btnConfigLoad;
    private Button btnConfigSave;
    private TextBox txbGroupID;
    private Label labGroupId;
    /// <summary>
    /// Info icon beside the group-ID label. It starts hidden and carries the tooltip built in
    /// ReInitialBrilatiaForm.
    /// </summary>
    private PictureBox pbxGroupInfo;
    /// <summary>
    /// Stacks the firmware, AD, setting, CJC, FSV-time and reset groups top to bottom, so a hidden
    /// group pulls the later ones up.
    /// </summary>
    private FlowLayoutPanel flowLayoutPanel1;
    private GroupBox gbxResetModule;
    private Button btnResetModule;
    private Label labReminder;

    /// <summary>
    /// Carries no arguments, so a subscriber must get any module details it needs on its own.
    /// </summary>
    public event ModuleInfoSetting.EventHandler_DownloadClick DownloadClick;

    public event ModuleInfoSetting.EventHandler_ADDownloadClick ADDownloadClick;

    /// <summary>
    /// Raised by the same button as ADDownloadClick, but only while gbxAD is titled EEPROM.
    /// </summary>
    public event ModuleInfoSetting.EventHandler_EepromDownloadClick EepromDownloadClick;

    public event ModuleInfoSetting.EventHandler_SetDefaultClick SetDefaultClick;

    public event ModuleInfoSetting.EventHandler_LabelFWDoubleClick LabelFWDoubleClick;

    public event ModuleInfoSetting.EventHandler_LabelADDoubleClick LabelADDoubleClick;

    public event ModuleInfoSetting.EventHandler_SetCjcInitValRecordClick SetCjcInitValRecordClick;

    public event ModuleInfoSetting.EventHandler_SetConfigSaveClick SetConfigSaveClick;

    public event ModuleInfoSetting.EventHandler_SetConfigLoadClick SetConfigLoadClick;

    public event ModuleInfoSetting.EventHandler_ResetModuleClick ResetModuleClick;

    /// <summary>
    /// As built, only Information and Firmware are showing; the AD, setting, CJC, FSV-time and
    /// reset groups start hidden until a setter shows them.
    /// </summary>
    public ModuleInfoSetting() => this.InitializeComponent();

    private void btnFwDownload_Click(object sender, EventArgs e)
    {
      // No subscriber means the click does nothing; the other handlers follow the same rule.
      if (this.DownloadClick == null)
        return;
      this.DownloadClick();
    }

    private void btnADDownload_Click(object sender, EventArgs e)
    {
      // The group title doubles as the mode flag: only the title "EEPROM" set by ReInitialBrilatiaForm
      // routes this button to EepromDownloadClick. Any other title, including one set by
      // SetADInfo, raises ADDownloadClick.
      if (this.gbxAD.Text == "EEPROM")
      {
        if (this.EepromDownloadClick == null)
          return;
        this.EepromDownloadClick();
      }
      else
      {
        if (this.ADDownloadClick == null)
          return;
        this.ADDownloadClick();
      }
    }

    private void btnSetDefault_Click(object sender, EventArgs e)
    {
      if (this.SetDefaultClick == null)
        return;
      this.SetDefaultClick();
    }

    private void labFwVer_DoubleClick(object sender, EventArgs e)
    {
      if (this.LabelFWDoubleClick == null)
        return;
      this.LabelFWDoubleClick();
    }

    private void labADVer_DoubleClick(object sender, EventArgs e)
    {
      if (this.LabelADDoubleClick == null)
        return;
      this.LabelADDoubleClick();
    }

    private void btnSetCjcInitValRecord_Click(object sender, EventArgs e)
    {
      if (this.SetCjcInitValRecordClick == null)
        return;
      this.SetCjcInitValRecordClick();
    }

    private void btnConfigSave_Click(object sender, EventArgs e)
    {
      if (this.SetConfigSaveClick == null)
        return;
      this.SetConfigSaveClick();
    }

    private void btnConfigLoad_Click(object sender, EventArgs e)
    {
      if (this.SetConfigLoadClick == null)
        return;
      this.SetConfigLoadClick();
    }

    /// <summary>
    /// Fills the Information rows and both version boxes in one pass. A module named 5017PG hides
    /// the AD group even when it has a version string.
    /// </summary>
    public void SetInfoString(
      string i_szModule,
      string i_szFw,
      int i_byID,
      string i_szDesceiption,
      string i_szAD,
      string i_szSupportKernelFw)
    {
      this.txtModule.Text = i_szModule;
      this.txtFwVer.Text = i_szFw;
      // Any value is printed as a number here, including -1; only ReInitialBrilatiaForm turns -1
      // into N/A.
      this.txtID.Text = i_byID.ToString();
      this.txtDescrition.Text = i_szDesceiption;
      // The AD version text is still written while hidden, so a later VisibleADGBX(true) shows it.
      if (i_szAD == "" || i_szModule == "5017PG")
        this.gbxAD.Visible = false;
      else
        this.gbxAD.Visible = true;
      this.txtADVer.Text = i_szAD;
      this.txtSupportKernelFw.Text = i_szSupportKernelFw;
    }

    /// <summary>
    /// An empty build string still adds the brackets, e.g. "1.02" with "" gives "1.02()".
    /// </summary>
    public void AddBuildString(string i_szFwBuild)
    {
      // Cuts everything from the first "(" so repeated calls replace the build suffix instead of
      // stacking it, e.g. "1.02(B03)" with "B04" gives "1.02(B04)".
      if (this.txtFwVer.Text.IndexOf("(") != -1)
        this.txtFwVer.Text = this.txtFwVer.Text.Substring(0, this.txtFwVer.Text.IndexOf("("));
      TextBox txtFwVer = this.txtFwVer;
      txtFwVer.Text = txtFwVer.Text + "(" + i_szFwBuild + ")";
    }

    /// <summary>
    /// Changes only whether the buttons are enabled, not whether they are shown; use
    /// VisibleDownload as well when a hidden button should appear. btnADDownload starts disabled.
    /// </summary>
    public void EnableDownload(bool bIOFw, bool bADFw)
    {
      this.btnFwDownload.Enabled = bIOFw;
      this.btnADDownload.Enabled = bADFw;
    }

    /// <summary>
    /// Writes the raw text and does not make the box visible; ReInitialBrilatiaForm writes its own
    /// decimal-and-hex text and shows the row.
    /// </summary>
    public void SetGroupId(string i_szGroupId) => this.txbGroupID.Text = i_szGroupId;

    public void VisibleDownload(bool bIOFw, bool bADFw)
    {
      this.btnFwDownload.Visible = bIOFw;
      this.btnADDownload.Visible = bADFw;
    }

    public void VisibleADGBX(bool bADGbx) => this.gbxAD.Visible = bADGbx;

    /// <summary>
    /// All three controls start hidden and are always shown or hidden together.
    /// </summary>
    public void VisibleConfigSetting(bool bConfigSetting)
    {
      this.labConfig.Visible = bConfigSetting;
      this.btnConfigSave.Visible = bConfigSetting;
      this.btnConfigLoad.Visible = bConfigSetting;
    }

    /// <summary>
    /// Overwrites the title that btnADDownload_Click tests, so after this call the button raises
    /// ADDownloadClick even if the EEPROM title was set earlier.
    /// </summary>
    public void SetADInfo(string i_szName)
    {
      // For example, "AIO" gives the title "AIO Firmware" and the label "AIO Version:".
      this.gbxAD.Text = i_szName + " Firmware";
      this.labADVer.Text = i_szName + " Version:";
    }

    /// <summary>
    /// Shows or hides the whole Apply-default group, including its button.
    /// </summary>
    public void VisibleSetting(bool bSetDefault) => this.gbxSetting.Visible = bSetDefault;

    public void VisibleRecordCJCInitialValue(bool bVisible) => this.gbxSetCjcInitValRecord.Visible = bVisible;

    public void VisibleResetModule(bool bVisible) => this.gbxResetModule.Visible = bVisible;

    /// <summary>
    /// Switches the control to a slot-based layout: it hides the kernel-fw row, may show the group
    /// ID with a tooltip, renames the ID row, and chooses the firmware and AD/EEPROM sections from
    /// downloadInfo. btnFwDownload and labGroupId are only ever shown or hidden one way here, so a
    /// state set by an earlier call stays unless another setter changes it.
    /// </summary>
    public void ReInitialBrilatiaForm(
      string i_szModule,
      int i_byID,
      string i_szDesceiption,
      int i_iGroupId,
      int modbusCoupleGroupId,
      ModuleInfoSetting.DownloadInfo downloadInfo)
    {
      this.txtModule.Text = i_szModule;
      // -1 means no ID is available and shows as "N/A".
      if (i_byID != -1)
        this.txtID.Text = i_byID.ToString();
      else
        this.txtID.Text = "N/A";
      this.txtDescrition.Text = i_szDesceiption;
      this.gbxAD.Visible = false;
      // Frees the shared row at y 122 for the group-ID controls.
      this.labSupportKernelFw.Visible = false;
      this.txtSupportKernelFw.Visible = false;
      // With -1, the group-ID row and icon keep whatever visibility they had before: hidden at
      // startup, or shown by an earlier call.
      if (i_iGroupId != -1)
      {
        i_szModule.Substring(0, Math.Min(9, i_szModule.Length));
        this.labGroupId.Visible = true;
        this.txbGroupID.Visible = true;
        // Shows decimal then hex, e.g. 18 gives "18 (0x12)".
        this.txbGroupID.Text = i_iGroupId.ToString() + string.Format(" (0x{0})", (object) i_iGroupId.ToString("x"));
        this.pbxGroupInfo.Visible = true;
        string empty = string.Empty;
        // Lower bound is one above modbusCoupleGroupId, e.g. 5 gives "Valid range:6~254".
        string str1 = string.Format("The value is read from the rotary switch on the module. \r\nValid range:{0}~254", (object) (modbusCoupleGroupId + 1));
        string str2 = "Identifies an Coupler and its connected I/O modules.\r\n";
        ToolTip toolTip1 = new ToolTip();
        string str3 = empty + str2;
        // Group IDs 0 and 1 get the general description only, without the range line.
        if (i_iGroupId != 0 && i_iGroupId != 1)
          str3 += str1;
        toolTip1.SetToolTip((Control) this.pbxGroupInfo, str3);
        toolTip1.ToolTipIcon = ToolTipIcon.Info;
        toolTip1.ForeColor = Color.Blue;
        toolTip1.BackColor = Color.Gray;
        toolTip1.ShowAlways = true;
        // Keeps the tip open for 32767 ms, about 33 seconds, while the pointer rests on the icon.
        toolTip1.AutoPopDelay = 32767;
        toolTip1.ToolTipTitle = "Information";
      }
      // Replaces the startup text "Switch ID :"; no method here sets it back.
      this.labID.Text = "Slot ID:";
      // A null version hides the whole group; a version with IsSupportFwDl false shows the text
      // without the button.
      if (downloadInfo.FwVer != null)
      {
        this.txtFwVer.Text = downloadInfo.FwVer;
        this.gbxFw.Visible = true;
        if (!downloadInfo.IsSupportFwDl)
          this.btnFwDownload.Visible = false;
      }
      else
        this.gbxFw.Visible = false;
      // An encoder version takes priority over EEPROM; the EEPROM branch runs only when
      // EncoderFwVer is null.
      if (downloadInfo.EncoderFwVer != null)
      {
        this.txtADVer.Text = downloadInfo.EncoderFwVer;
        this.gbxAD.Visible = true;
        // Returns early, so gbxAD keeps whatever title and label it had before.
        if (downloadInfo.IsSupportEncoderFwDl)
          return;
        // The encoder version stays visible even though it can't be downloaded.
        this.btnADDownload.Visible = false;
      }
      else
      {
        if (downloadInfo.IsSupportEepromDl)
        {
          this.txtADVer.Text = downloadInfo.EepromVer;
          this.gbxAD.Visible = true;
          // Makes the button visible but does not enable it; btnADDownload starts disabled, so
          // EnableDownload is still needed.
          this.btnADDownload.Visible = true;
          this.gbxAD.Text = "EEPROM";
          this.labADVer.Text = "EEPROM Version:";
          return;
        }
        // There is neither encoder nor EEPROM information, so the AD group stays hidden as set
        // near the top.
        this.gbxAD.Visible = false;
      }
    }

    /// <summary>
    /// Adapts the layout for another module family. The AD group and the kernel-fw row decide what
    /// changes.
    /// </summary>
    public void ReInitial6100Form(string moduleName)
    {
      // Only these six names force the AD group visible; for other names it keeps its current
      // visibility.
      if (moduleName == "6117EI" || moduleName == "6118EI" || moduleName == "6124EI" || moduleName == "6117PN" || moduleName == "6118PN" || moduleName == "6124PN")
        this.gbxAD.Visible = true;
      // Runs on every call, before the one-time check, so later calls still hide the firmware
      // group.
      this.gbxFw.Visible = false;
      // Hiding the kernel-fw controls below makes this check fail on later calls, so the 56-pixel
      // shrink happens at most once.
      if (!this.labSupportKernelFw.Visible || !this.txtSupportKernelFw.Visible)
        return;
      this.gbxFw.Visible = false;
      this.labSupportKernelFw.Visible = false;
      this.txtSupportKernelFw.Visible = false;
      this.labID.Visible = false;
      this.txtID.Visible = false;
      // Description takes over the ID row's position; the hidden ID controls still report their
      // locations.
      this.txtDescrition.Location = this.txtID.Location;
      this.labDescription.Location = this.labID.Location;
      // Removes one row's height, e.g. 189 becomes 133.
      this.gbxInformation.Size = new Size(this.gbxInformation.Size.Width, this.gbxInformation.Size.Height - 56);
    }

    private void btnResetModule_Click(object sender, EventArgs e)
    {
      if (this.ResetModuleClick == null)
        return;
      this.ResetModuleClick();
    }

    /// <summary>
    /// Disposes the designer container when disposing; the base class then disposes the child
    /// controls.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && this.components != null)
        this.components.Dispose();
      base.Dispose(disposing);
    }

    /// <summary>
    /// Creates every control, nests the groups, wires the click and double-click handlers and sets
    /// the starting visibility. SuspendLayout and ResumeLayout around this work stop layout from
    /// running after each property change.
    /// </summary>
    private void InitializeComponent()
    {
      this.labModule = new Label();
      this.txtModule = new TextBox();
      this.labFwVer = new Label();
      this.txtFwVer = new TextBox();
      this.labID = new Label();
      this.txtID = new TextBox();
      this.btnFwDownload = new Button();
      this.labDescription = new Label();
      this.txtDescrition = new TextBox();
      this.gbxInformation = new GroupBox();
      this.pbxGroupInfo = new PictureBox();
      this.btnConfigLoad = new Button();
      this.btnConfigSave = new Button();
      this.labConfig = new Label();
      this.txbGroupID = new TextBox();
      this.txtSupportKernelFw = new TextBox();
      this.labGroupId = new Label();
      this.labSupportKernelFw = new Label();
      this.gbxFw = new GroupBox();
      this.gbxAD = new GroupBox();
      this.btnADDownload = new Button();
      this.labADVer = new Label();
      this.txtADVer = new TextBox();
      this.gbxSetting = new GroupBox();
      this.btnSetDefault = new Button();
      this.labSetDefault = new Label();
      this.gbxSetCjcInitValRecord = new GroupBox();
      this.btnSetCjcInitValRecord = new Button();
      this.label1 = new Label();
      this.gbxSetFSVTrigTime = new GroupBox();
      this.button1 = new Button();
      this.textBox1 = new TextBox();
      this.label2 = new Label();
      this.flowLayoutPanel1 = new FlowLayoutPanel();
      this.gbxResetModule = new GroupBox();
      this.btnResetModule = new Button();
      this.labReminder = new Label();
      this.gbxInformation.SuspendLayout();
      ((ISupportInitialize) this.pbxGroupInfo).BeginInit();
      this.gbxFw.SuspendLayout();
      this.gbxAD.SuspendLayout();
      this.gbxSetting.SuspendLayout();
      this.gbxSetCjcInitValRecord.SuspendLayout();
      this.gbxSetFSVTrigTime.SuspendLayout();
      this.flowLayoutPanel1.SuspendLayout();
      this.gbxResetModule.SuspendLayout();
      this.SuspendLayout();
      this.labModule.AutoSize = true;
      this.labModule.Location = new Point(6, 21);
      this.labModule.Name = "labModule";
      this.labModule.Size = new Size(47, 14);
      this.labModule.TabIndex = 0;
      this.labModule.Text = "Module :";
      this.txtModule.Location = new Point(146, 17);
      this.txtModule.Name = "txtModule";
      this.txtModule.ReadOnly = true;
      this.txtModule.Size = new Size(259, 20);
      this.txtModule.TabIndex = 1;
      this.labFwVer.AutoSize = true;
      this.labFwVer.Location = new Point(6, 23);
      this.labFwVer.Name = "labFwVer";
      this.labFwVer.Size = new Size(99, 14);
      this.labFwVer.TabIndex = 0;
      this.labFwVer.Text = "Firmware Version :";
      this.labFwVer.DoubleClick += new EventHandler(this.labFwVer_DoubleClick);
      this.txtFwVer.Location = new Point(146, 23);
      this.txtFwVer.Name = "txtFwVer";
      this.txtFwVer.ReadOnly = true;
      this.txtFwVer.Size = new Size(173, 20);
      this.txtFwVer.TabIndex = 1;
      this.labID.AutoSize = true;
      this.labID.Location = new Point(6, 56);
      this.labID.Name = "labID";
      this.labID.Size = new Size(59, 14);
      this.labID.TabIndex = 0;
      this.labID.Text = "Switch ID :";
      this.txtID.Location = new Point(146, 52);
      this.txtID.Name = "txtID";
      this.txtID.ReadOnly = true;
      this.txtID.Size = new Size(259, 20);
      this.txtID.TabIndex = 1;
      this.btnFwDownload.Location = new Point(335, 20);
      this.btnFwDownload.Name = "btnFwDownload";
      this.btnFwDownload.Size = new Size(70, 27);
      this.btnFwDownload.TabIndex = 2;
      this.btnFwDownload.Text = "Download";
      this.btnFwDownload.UseVisualStyleBackColor = true;
      this.btnFwDownload.Click += new EventHandler(this.btnFwDownload_Click);
      this.labDescription.AutoSize = true;
      this.labDescription.Location = new Point(6, 91);
      this.labDescription.Name = "labDescription";
      this.labDescription.Size = new Size(67, 14);
      this.labDescription.TabIndex = 0;
      this.labDescription.Text = "Description :";
      this.txtDescrition.Location = new Point(146, 87);
      this.txtDescrition.Name = "txtDescrition";
      this.txtDescrition.ReadOnly = true;
      this.txtDescrition.Size = new Size(259, 20);
      this.txtDescrition.TabIndex = 1;
      this.gbxInformation.Controls.Add((Control) this.pbxGroupInfo);
      this.gbxInformation.Controls.Add((Control) this.btnConfigLoad);
      this.gbxInformation.Controls.Add((Control) this.btnConfigSave);
      this.gbxInformation.Controls.Add((Control) this.labConfig);
      this.gbxInformation.Controls.Add((Control) this.labModule);
      this.gbxInformation.Controls.Add((Control) this.txbGroupID);
      this.gbxInformation.Controls.Add((Control) this.txtSupportKernelFw);
      this.gbxInformation.Controls.Add((Control) this.txtDescrition);
      this.gbxInformation.Controls.Add((Control) this.labID);
      this.gbxInformation.Controls.Add((Control) this.labGroupId);
      this.gbxInformation.Controls.Add((Control) this.txtID);
      this.gbxInformation.Controls.Add((Control) this.labSupportKernelFw);
      this.gbxInformation.Controls.Add((Control) this.labDescription);
      this.gbxInformation.Controls.Add((Control) this.txtModule);
      this.gbxInformation.Location = new Point(6, 3);
      this.gbxInformation.Name = "gbxInformation";
      this.gbxInformation.Size = new Size(420, 189);
      this.gbxInformation.TabIndex = 3;
      this.gbxInformation.TabStop = false;
      this.gbxInformation.Text = "Information";
      this.pbxGroupInfo.Image = (Image) Resources.info;
      this.pbxGroupInfo.Location = new Point(57, 124);
      this.pbxGroupInfo.Name = "pbxGroupInfo";
      this.pbxGroupInfo.Size = new Size(24, 19);
      this.pbxGroupInfo.TabIndex = 5;
      this.pbxGroupInfo.TabStop = false;
      this.pbxGroupInfo.Visible = false;
      this.btnConfigLoad.Location = new Point(335, 155);
      this.btnConfigLoad.Name = "btnConfigLoad";
      this.btnConfigLoad.Size = new Size(70, 27);
      this.btnConfigLoad.TabIndex = 4;
      this.btnConfigLoad.Text = "Load";
      this.btnConfigLoad.UseVisualStyleBackColor = true;
      this.btnConfigLoad.Visible = false;
      this.btnConfigLoad.Click += new EventHandler(this.btnConfigLoad_Click);
      this.btnConfigSave.Location = new Point(249, 155);
      this.btnConfigSave.Name = "btnConfigSave";
      this.btnConfigSave.Size = new Size(70, 27);
      this.btnConfigSave.TabIndex = 3;
      this.btnConfigSave.Text = "Save";
      this.btnConfigSave.UseVisualStyleBackColor = true;
      this.btnConfigSave.Visible = false;
      this.btnConfigSave.Click += new EventHandler(this.btnConfigSave_Click);
      this.labConfig.AutoSize = true;
      this.labConfig.Location = new Point(6, 161);
      this.labConfig.Name = "labConfig";
      this.labConfig.Size = new Size(132, 14);
      this.labConfig.TabIndex = 2;
      this.labConfig.Text = "Save / Load Configuration";
      this.labConfig.Visible = false;
      this.txbGroupID.Location = new Point(146, 122);
      this.txbGroupID.Name = "txbGroupID";
      this.txbGroupID.ReadOnly = true;
      this.txbGroupID.Size = new Size(259, 20);
      this.txbGroupID.TabIndex = 1;
      this.txbGroupID.Visible = false;
      this.txtSupportKernelFw.Location = new Point(146, 122);
      this.txtSupportKernelFw.Name = "txtSupportKernelFw";
      this.txtSupportKernelFw.ReadOnly = true;
      this.txtSupportKernelFw.Size = new Size(216, 20);
      this.txtSupportKernelFw.TabIndex = 1;
      this.labGroupId.AutoSize = true;
      this.labGroupId.Location = new Point(6, 126);
      this.labGroupId.Name = "labGroupId";
      this.labGroupId.Size = new Size(52, 14);
      this.labGroupId.TabIndex = 0;
      this.labGroupId.Text = "Group ID:";
      this.labGroupId.Visible = false;
      this.labSupportKernelFw.AutoSize = true;
      this.labSupportKernelFw.Location = new Point(6, 126);
      this.labSupportKernelFw.Name = "labSupportKernelFw";
      this.labSupportKernelFw.Size = new Size(101, 14);
      this.labSupportKernelFw.TabIndex = 0;
      this.labSupportKernelFw.Text = "Support Kernel Fw:";
      this.gbxFw.Controls.Add((Control) this.btnFwDownload);
      this.gbxFw.Controls.Add((Control) this.labFwVer);
      this.gbxFw.Controls.Add((Control) this.txtFwVer);
      this.gbxFw.Location = new Point(3, 3);
      this.gbxFw.Name = "gbxFw";
      this.gbxFw.Size = new Size(420, 54);
      this.gbxFw.TabIndex = 4;
      this.gbxFw.TabStop = false;
      this.gbxFw.Text = "Firmware";
      this.gbxAD.Controls.Add((Control) this.btnADDownload);
      this.gbxAD.Controls.Add((Control) this.labADVer);
      this.gbxAD.Controls.Add((Control) this.txtADVer);
      this.gbxAD.Location = new Point(3, 63);
      this.gbxAD.Name = "gbxAD";
      this.gbxAD.Size = new Size(420, 51);
      this.gbxAD.TabIndex = 4;
      this.gbxAD.TabStop = false;
      this.gbxAD.Text = "AIO Firmware";
      this.gbxAD.Visible = false;
      this.btnADDownload.Enabled = false;
      this.btnADDownload.Location = new Point(335, 17);
      this.btnADDownload.Name = "btnADDownload";
      this.btnADDownload.Size = new Size(70, 27);
      this.btnADDownload.TabIndex = 2;
      this.btnADDownload.Text = "Download";
      this.btnADDownload.UseVisualStyleBackColor = true;
      this.btnADDownload.Click += new EventHandler(this.btnADDownload_Click);
      this.labADVer.AutoSize = true;
      this.labADVer.Location = new Point(6, 21);
      this.labADVer.Name = "labADVer";
      this.labADVer.Size = new Size(99, 14);
      this.labADVer.TabIndex = 0;
      this.labADVer.Text = "Firmware Version :";
      this.labADVer.DoubleClick += new EventHandler(this.labADVer_DoubleClick);
      this.txtADVer.Location = new Point(146, 20);
      this.txtADVer.Name = "txtADVer";
      this.txtADVer.ReadOnly = true;
      this.txtADVer.Size = new Size(173, 20);
      this.txtADVer.TabIndex = 1;
      this.gbxSetting.Controls.Add((Control) this.btnSetDefault);
      this.gbxSetting.Controls.Add((Control) this.labSetDefault);
      this.gbxSetting.Location = new Point(3, 120);
      this.gbxSetting.Name = "gbxSetting";
      this.gbxSetting.Size = new Size(420, 50);
      this.gbxSetting.TabIndex = 4;
      this.gbxSetting.TabStop = false;
      this.gbxSetting.Text = "Setting";
      this.gbxSetting.Visible = false;
      this.btnSetDefault.Location = new Point(335, 16);
      this.btnSetDefault.Name = "btnSetDefault";
      this.btnSetDefault.Size = new Size(70, 27);
      this.btnSetDefault.TabIndex = 2;
      this.btnSetDefault.Text = "Apply";
      this.btnSetDefault.UseVisualStyleBackColor = true;
      this.btnSetDefault.Click += new EventHandler(this.btnSetDefault_Click);
      this.labSetDefault.AutoSize = true;
      this.labSetDefault.Location = new Point(6, 20);
      this.labSetDefault.Name = "labSetDefault";
      this.labSetDefault.Size = new Size(79, 14);
      this.labSetDefault.TabIndex = 0;
      this.labSetDefault.Text = "Default setting:";
      this.gbxSetCjcInitValRecord.Controls.Add((Control) this.btnSetCjcInitValRecord);
      this.gbxSetCjcInitValRecord.Controls.Add((Control) this.label1);
      this.gbxSetCjcInitValRecord.Location = new Point(3, 176);
      this.gbxSetCjcInitValRecord.Name = "gbxSetCjcInitValRecord";
      this.gbxSetCjcInitValRecord.Size = new Size(420, 50);
      this.gbxSetCjcInitValRecord.TabIndex = 5;
      this.gbxSetCjcInitValRecord.TabStop = false;
      this.gbxSetCjcInitValRecord.Text = "SetCjcInitValRecord";
      this.gbxSetCjcInitValRecord.Visible = false;
      this.btnSetCjcInitValRecord.Location = new Point(335, 16);
      this.btnSetCjcInitValRecord.Name = "btnSetCjcInitValRecord";
      this.btnSetCjcInitValRecord.Size = new Size(70, 27);
      this.btnSetCjcInitValRecord.TabIndex = 2;
      this.btnSetCjcInitValRecord.Text = "Apply";
      this.btnSetCjcInitValRecord.UseVisualStyleBackColor = true;
      this.btnSetCjcInitValRecord.Click += new EventHandler(this.btnSetCjcInitValRecord_Click);
      this.label1.AutoSize = true;
      this.label1.Location = new Point(6, 20);
      this.label1.Name = "label1";
      this.label1.Size = new Size(101, 14);
      this.label1.TabIndex = 0;
      this.label1.Text = "SetCjcInitValRecord";
      this.gbxSetFSVTrigTime.Controls.Add((Control) this.button1);
      this.gbxSetFSVTrigTime.Controls.Add((Control) this.textBox1);
      this.gbxSetFSVTrigTime.Controls.Add((Control) this.label2);
      this.gbxSetFSVTrigTime.Location = new Point(3, 232);
      this.gbxSetFSVTrigTime.Name = "gbxSetFSVTrigTime";
      this.gbxSetFSVTrigTime.Size = new Size(420, 50);
      this.gbxSetFSVTrigTime.TabIndex = 7;
      this.gbxSetFSVTrigTime.TabStop = false;
      this.gbxSetFSVTrigTime.Text = "Fail Safety Value(FSV) Trig Time Setting";
      this.gbxSetFSVTrigTime.Visible = false;
      this.button1.Location = new Point(335, 15);
      this.button1.Name = "button1";
      this.button1.Size = new Size(70, 27);
      this.button1.TabIndex = 2;
      this.button1.Text = "Apply";
      this.button1.UseVisualStyleBackColor = true;
      this.textBox1.Location = new Point(206, 18);
      this.textBox1.Name = "textBox1";
      this.textBox1.Size = new Size(72, 20);
      this.textBox1.TabIndex = 1;
      this.label2.AutoSize = true;
      this.label2.Location = new Point(6, 21);
      this.label2.Name = "label2";
      this.label2.Size = new Size(182, 14);
      this.label2.TabIndex = 0;
      this.label2.Text = "FSV trig time after disconnect (sec):";
      this.flowLayoutPanel1.Controls.Add((Control) this.gbxFw);
      this.flowLayoutPanel1.Controls.Add((Control) this.gbxAD);
      this.flowLayoutPanel1.Controls.Add((Control) this.gbxSetting);
      this.flowLayoutPanel1.Controls.Add((Control) this.gbxSetCjcInitValRecord);
      this.flowLayoutPanel1.Controls.Add((Control) this.gbxSetFSVTrigTime);
      this.flowLayoutPanel1.Controls.Add((Control) this.gbxResetModule);
      this.flowLayoutPanel1.FlowDirection = FlowDirection.TopDown;
      this.flowLayoutPanel1.Location = new Point(3, 198);
      this.flowLayoutPanel1.Name = "flowLayoutPanel1";
      this.flowLayoutPanel1.Size = new Size(455, 366);
      this.flowLayoutPanel1.TabIndex = 8;
      this.gbxResetModule.Controls.Add((Control) this.btnResetModule);
      this.gbxResetModule.Controls.Add((Control) this.labReminder);
      this.gbxResetModule.Location = new Point(3, 288);
      this.gbxResetModule.Name = "gbxResetModule";
      this.gbxResetModule.Size = new Size(420, 61);
      this.gbxResetModule.TabIndex = 8;
      this.gbxResetModule.TabStop = false;
      this.gbxResetModule.Text = "Reset Module";
      this.gbxResetModule.Visible = false;
      this.btnResetModule.Location = new Point(335, 16);
      this.btnResetModule.Name = "btnResetModule";
      this.btnResetModule.Size = new Size(70, 27);
      this.btnResetModule.TabIndex = 2;
      this.btnResetModule.Text = "Apply";
      this.btnResetModule.UseVisualStyleBackColor = true;
      this.btnResetModule.Click += new EventHandler(this.btnResetModule_Click);
      this.labReminder.Location = new Point(6, 23);
      this.labReminder.Name = "labReminder";
      this.labReminder.Size = new Size(313, 35);
      this.labReminder.TabIndex = 0;
      this.labReminder.Text = "To use this feature, please ensure your device is running a compatible firmware.";
      this.AutoScaleDimensions = new SizeF(6f, 14f);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.Controls.Add((Control) this.flowLayoutPanel1);
      this.Controls.Add((Control) this.gbxInformation);
      this.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.Name = nameof (ModuleInfoSetting);
      this.Size = new Size(474, 578);
      this.gbxInformation.ResumeLayout(false);
      this.gbxInformation.PerformLayout();
      ((ISupportInitialize) this.pbxGroupInfo).EndInit();
      this.gbxFw.ResumeLayout(false);
      this.gbxFw.PerformLayout();
      this.gbxAD.ResumeLayout(false);
      this.gbxAD.PerformLayout();
      this.gbxSetting.ResumeLayout(false);
      this.gbxSetting.PerformLayout();
      this.gbxSetCjcInitValRecord.ResumeLayout(false);
      this.gbxSetCjcInitValRecord.PerformLayout();
      this.gbxSetFSVTrigTime.ResumeLayout(false);
      this.gbxSetFSVTrigTime.PerformLayout();
      this.flowLayoutPanel1.ResumeLayout(false);
      this.gbxResetModule.ResumeLayout(false);
      this.ResumeLayout(false);
    }

    /// <summary>
    /// Every handler delegate takes no arguments and returns nothing, so each event only signals
    /// which control was used.
    /// </summary>
    public delegate void EventHandler_DownloadClick();

    public delegate void EventHandler_ADDownloadClick();

    public delegate void EventHandler_EepromDownloadClick();

    public delegate void EventHandler_SetDefaultClick();

    public delegate void EventHandler_LabelFWDoubleClick();

    public delegate void EventHandler_LabelADDoubleClick();

    public delegate void EventHandler_SetCjcInitValRecordClick();

    public delegate void EventHandler_SetConfigSaveClick();

    public delegate void EventHandler_SetConfigLoadClick();

    public delegate void EventHandler_ResetModuleClick();

    /// <summary>
    /// A null version string hides the matching firmware section in ReInitialBrilatiaForm; EepromVer is
    /// read only when EncoderFwVer is null and IsSupportEepromDl is true.
    /// </summary>
    public struct DownloadInfo
    {
      /// <summary>
      /// Read only when FwVer is not null; false hides btnFwDownload, and true leaves its
      /// visibility as it was.
      /// </summary>
      public bool IsSupportFwDl;
      public string FwVer;
      /// <summary>
      /// Read only when EncoderFwVer is not null; true returns early, so the AD button's visibility
      /// and the group's title are left unchanged.
      /// </summary>
      public bool IsSupportEncoderFwDl;
      public string EncoderFwVer;
      public bool IsSupportEepromDl;
      public string EepromVer;
    }
  }
}
