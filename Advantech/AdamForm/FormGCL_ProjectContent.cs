/*
 * Shows each GCL rule of one module as a row of text in a ten-column list, turning input, logic,
 * condition and output codes into readable strings, and saves or loads the whole rule set as a
 * binary .gcl file. The constructors keep references to the caller's rule, range, IP and note
 * arrays. The Load event and each successful open call RefreshConfiguration, which reads those
 * arrays through the GetStr helpers. ProjectSave writes a 24-byte header with signature, payload
 * length and byte sum, then rule blocks, 300-byte note slots and 4-byte IPs. ProjectOpen checks
 * the length and the sum before writing back into the same arrays, and sets m_bIsOpen so ProjectOK
 * returns DialogResult.OK.
 */
using Advantech.Adam;
using Advantech.IOUserCtl;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace Advantech.AdamForm
{
  /// <summary>
  /// Shows the GCL rule table for one module and lets the user save it to, or load it from, a .gcl
  /// file. Loading writes into the caller's arrays and reports success through DialogResult.
  /// </summary>
  public class FormGCL_ProjectContent : Form
  {
    private ToolBar toolBar1;
    private ColumnHeader columnHeader1;
    private ColumnHeader columnHeader2;
    private ColumnHeader columnHeader3;
    private ColumnHeader columnHeader4;
    private ColumnHeader columnHeader5;
    private ColumnHeader columnHeader6;
    private ColumnHeader columnHeader7;
    private ColumnHeader columnHeader8;
    private ColumnHeader columnHeader9;
    private ToolBarButton tBarBtnSave;
    private ToolBarButton tBarBtnOpen;
    private ImageList imageList1;
    private ToolBarButton tBarBtnOK;
    private IContainer components;
    private ListView listViewProj;
    /// <summary>
    /// Only one of m_Adam6000Type and m_Adam500Type is set, depending on which constructor ran; the
    /// other keeps its enum default. ProjectSave reads m_Adam500Type only when DeviceID[0] is 5,
    /// and the byte-code range lookups in GetStrInput read m_Adam6000Type.
    /// </summary>
    private Adam6000Type m_Adam6000Type;
    private Adam500Type m_Adam500Type;
    private AdamInformation m_AdamObject;
    /// <summary>
    /// These are the caller's own arrays. Their length sets the row count, and ProjectOpen indexes
    /// notes and IPs by the same count, so m_strNotes and m_byIPs need at least as many entries.
    /// </summary>
    private RuleClass[] m_Rules;
    /// <summary>
    /// Indexed by the channel byte of an AI or AO input, so each array must cover every channel
    /// number a rule refers to.
    /// </summary>
    private ushort[] m_usAiRange;
    private ushort[] m_usAoRange;
    /// <summary>
    /// Each entry is a 4-byte address. GetStrOutput indexes it by byIdxIP, and ProjectSave and
    /// ProjectOpen move exactly four bytes per entry.
    /// </summary>
    private byte[][] m_byIPs;
    private string[] m_strNotes;
    private ToolBarButton toolBarButton1;
    private ColumnHeader columnHeader10;
    /// <summary>
    /// Fixed byte width of each note slot in the file; save and load both step through the note
    /// area at this stride.
    /// </summary>
    private const int GCL_NoteMaxSize = 300;
    /// <summary>
    /// Lowest FwVer[1] at which a device with DeviceID[0] of 96 uses the ushort range-code lookup
    /// instead of the byte-code lookup.
    /// </summary>
    private const int m_NewAdam6000FwVer = 5;
    /// <summary>
    /// Only a successful ProjectOpen sets this, and nothing clears it. After one good load, a later
    /// failed load still lets ProjectOK return OK, and because that failed load changed nothing,
    /// the data from the good load stays in place.
    /// </summary>
    private bool m_bIsOpen;
    private Panel panelTool;
    private Panel panelUp;
    private Panel panelBtn;
    private Button btnOK;
    private Panel panelListView;

    /// <summary>
    /// The ref arrays are kept by reference, so a successful load changes the caller's rules, notes
    /// and IPs in place.
    /// </summary>
    public FormGCL_ProjectContent(
      AdamInformation i_AdamObject,
      Adam6000Type i_Adam6000Type,
      ref RuleClass[] i_Rules,
      ref ushort[] i_usAiRange,
      ref ushort[] i_usAoRange,
      ref byte[][] i_byIPs,
      ref string[] i_strNotes)
    {
      this.InitializeComponent();
      this.m_Adam6000Type = i_Adam6000Type;
      // InitializeCommon adds rows to listViewProj, so it must run after InitializeComponent has
      // created the list.
      this.InitializeCommon(i_AdamObject, ref i_Rules, ref i_usAiRange, ref i_usAoRange, ref i_byIPs, ref i_strNotes);
    }

    /// <summary>
    /// Works like the other constructor but records an Adam500Type. m_Adam6000Type then stays at
    /// its default, and that default is what GetStrInput passes to the byte-code range lookups when
    /// it reaches them.
    /// </summary>
    public FormGCL_ProjectContent(
      AdamInformation i_AdamObject,
      Adam500Type i_Adam500Type,
      ref RuleClass[] i_Rules,
      ref ushort[] i_usAiRange,
      ref ushort[] i_usAoRange,
      ref byte[][] i_byIPs,
      ref string[] i_strNotes)
    {
      this.InitializeComponent();
      this.m_Adam500Type = i_Adam500Type;
      this.InitializeCommon(i_AdamObject, ref i_Rules, ref i_usAiRange, ref i_usAoRange, ref i_byIPs, ref i_strNotes);
    }

    /// <summary>
    /// Keeps the references and creates the empty rows. No cell text is filled here; that happens
    /// when the form loads.
    /// </summary>
    private void InitializeCommon(
      AdamInformation i_AdamObject,
      ref RuleClass[] i_Rules,
      ref ushort[] i_usAiRange,
      ref ushort[] i_usAoRange,
      ref byte[][] i_byIPs,
      ref string[] i_strNotes)
    {
      this.m_AdamObject = i_AdamObject;
      this.m_Rules = i_Rules;
      this.m_usAiRange = i_usAiRange;
      this.m_usAoRange = i_usAoRange;
      this.m_byIPs = i_byIPs;
      this.m_strNotes = i_strNotes;
      // One row per rule with nine blank subitems, giving the ten columns RefreshConfiguration
      // fills by index.
      int length = this.m_Rules.Length;
      for (int index1 = 0; index1 < length; ++index1)
      {
        this.listViewProj.Items.Add(Convert.ToString(index1 + 1));
        for (int index2 = 0; index2 < 9; ++index2)
          this.listViewProj.Items[index1].SubItems.Add("");
      }
      // Nothing is loaded yet, so closing the dialog does not signal OK.
      this.m_bIsOpen = false;
    }

    /// <summary>
    /// components owns imageList1, so disposing it releases the toolbar images. The controls
    /// themselves are disposed through base.Dispose.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && this.components != null)
        this.components.Dispose();
      base.Dispose(disposing);
    }

    /// <summary>
    /// Builds a top panel with the toolbar on the left and the Exit button on the right, above a
    /// fill panel holding the ten-column details list. tBarBtnOK is created hidden, so btnOK is the
    /// visible way to reach ProjectOK.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = (IContainer) new Container();
      ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof (FormGCL_ProjectContent));
      this.toolBar1 = new ToolBar();
      this.tBarBtnSave = new ToolBarButton();
      this.tBarBtnOpen = new ToolBarButton();
      this.toolBarButton1 = new ToolBarButton();
      this.tBarBtnOK = new ToolBarButton();
      this.imageList1 = new ImageList(this.components);
      this.panelTool = new Panel();
      this.panelUp = new Panel();
      this.panelBtn = new Panel();
      this.btnOK = new Button();
      this.listViewProj = new ListView();
      this.columnHeader1 = new ColumnHeader();
      this.columnHeader2 = new ColumnHeader();
      this.columnHeader3 = new ColumnHeader();
      this.columnHeader4 = new ColumnHeader();
      this.columnHeader5 = new ColumnHeader();
      this.columnHeader6 = new ColumnHeader();
      this.columnHeader7 = new ColumnHeader();
      this.columnHeader8 = new ColumnHeader();
      this.columnHeader9 = new ColumnHeader();
      this.columnHeader10 = new ColumnHeader();
      this.panelListView = new Panel();
      this.panelTool.SuspendLayout();
      this.panelUp.SuspendLayout();
      this.panelBtn.SuspendLayout();
      this.panelListView.SuspendLayout();
      this.SuspendLayout();
      this.toolBar1.Buttons.AddRange(new ToolBarButton[4]
      {
        this.tBarBtnSave,
        this.tBarBtnOpen,
        this.toolBarButton1,
        this.tBarBtnOK
      });
      this.toolBar1.Dock = DockStyle.Fill;
      this.toolBar1.DropDownArrows = true;
      this.toolBar1.ImageList = this.imageList1;
      this.toolBar1.Location = new Point(0, 0);
      this.toolBar1.Name = "toolBar1";
      this.toolBar1.ShowToolTips = true;
      this.toolBar1.Size = new Size(112, 44);
      this.toolBar1.TabIndex = 1;
      this.toolBar1.ButtonClick += new ToolBarButtonClickEventHandler(this.toolBar1_ButtonClick);
      this.tBarBtnSave.ImageIndex = 1;
      this.tBarBtnSave.Name = "tBarBtnSave";
      this.tBarBtnOpen.ImageIndex = 0;
      this.tBarBtnOpen.Name = "tBarBtnOpen";
      this.toolBarButton1.Name = "toolBarButton1";
      this.toolBarButton1.Style = ToolBarButtonStyle.Separator;
      this.tBarBtnOK.ImageIndex = 2;
      this.tBarBtnOK.Name = "tBarBtnOK";
      this.tBarBtnOK.Visible = false;
      this.imageList1.ImageStream = (ImageListStreamer) componentResourceManager.GetObject("imageList1.ImageStream");
      this.imageList1.TransparentColor = Color.Transparent;
      this.imageList1.Images.SetKeyName(0, "");
      this.imageList1.Images.SetKeyName(1, "");
      this.imageList1.Images.SetKeyName(2, "");
      this.panelTool.Controls.Add((Control) this.toolBar1);
      this.panelTool.Dock = DockStyle.Left;
      this.panelTool.Location = new Point(0, 0);
      this.panelTool.Name = "panelTool";
      this.panelTool.Size = new Size(112, 48);
      this.panelTool.TabIndex = 3;
      this.panelUp.Controls.Add((Control) this.panelBtn);
      this.panelUp.Controls.Add((Control) this.panelTool);
      this.panelUp.Dock = DockStyle.Top;
      this.panelUp.Location = new Point(0, 0);
      this.panelUp.Name = "panelUp";
      this.panelUp.Size = new Size(864, 48);
      this.panelUp.TabIndex = 4;
      this.panelBtn.Controls.Add((Control) this.btnOK);
      this.panelBtn.Dock = DockStyle.Right;
      this.panelBtn.Location = new Point(776, 0);
      this.panelBtn.Name = "panelBtn";
      this.panelBtn.Size = new Size(88, 48);
      this.panelBtn.TabIndex = 4;
      this.btnOK.Location = new Point(8, 8);
      this.btnOK.Name = "btnOK";
      this.btnOK.Size = new Size(64, 32);
      this.btnOK.TabIndex = 0;
      this.btnOK.Text = "Exit";
      this.btnOK.Click += new EventHandler(this.btnOK_Click);
      this.listViewProj.BackColor = Color.LemonChiffon;
      this.listViewProj.Columns.AddRange(new ColumnHeader[10]
      {
        this.columnHeader1,
        this.columnHeader2,
        this.columnHeader3,
        this.columnHeader4,
        this.columnHeader5,
        this.columnHeader6,
        this.columnHeader7,
        this.columnHeader8,
        this.columnHeader9,
        this.columnHeader10
      });
      this.listViewProj.Dock = DockStyle.Fill;
      this.listViewProj.Font = new Font("Arial", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte) 136);
      this.listViewProj.FullRowSelect = true;
      this.listViewProj.GridLines = true;
      this.listViewProj.HeaderStyle = ColumnHeaderStyle.Nonclickable;
      this.listViewProj.ImeMode = ImeMode.NoControl;
      this.listViewProj.Location = new Point(0, 0);
      this.listViewProj.Name = "listViewProj";
      this.listViewProj.Size = new Size(864, 318);
      this.listViewProj.TabIndex = 2;
      this.listViewProj.UseCompatibleStateImageBehavior = false;
      this.listViewProj.View = View.Details;
      this.columnHeader1.Text = "Rule";
      this.columnHeader1.Width = 54;
      this.columnHeader2.Text = "Input1";
      this.columnHeader2.Width = 110;
      this.columnHeader3.Text = "Input2";
      this.columnHeader3.Width = 110;
      this.columnHeader4.Text = "Input3";
      this.columnHeader4.Width = 110;
      this.columnHeader5.Text = "Logic";
      this.columnHeader6.Text = "Condition";
      this.columnHeader6.Width = 84;
      this.columnHeader7.Text = "Output1";
      this.columnHeader7.Width = 90;
      this.columnHeader8.Text = "Output2";
      this.columnHeader8.Width = 90;
      this.columnHeader9.Text = "Output3";
      this.columnHeader9.Width = 90;
      this.columnHeader10.Text = "Note";
      this.panelListView.Controls.Add((Control) this.listViewProj);
      this.panelListView.Dock = DockStyle.Fill;
      this.panelListView.Location = new Point(0, 48);
      this.panelListView.Name = "panelListView";
      this.panelListView.Size = new Size(864, 318);
      this.panelListView.TabIndex = 5;
      this.AutoScaleBaseSize = new Size(5, 13);
      this.ClientSize = new Size(864, 366);
      this.Controls.Add((Control) this.panelListView);
      this.Controls.Add((Control) this.panelUp);
      this.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.Icon = (Icon) componentResourceManager.GetObject("$this.Icon");
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "FormGCL_ProjectContent";
      this.StartPosition = FormStartPosition.CenterScreen;
      this.Text = "GCL Project Content";
      this.Load += new EventHandler(this.FormPorjectContent_Load);
      this.panelTool.ResumeLayout(false);
      this.panelTool.PerformLayout();
      this.panelUp.ResumeLayout(false);
      this.panelBtn.ResumeLayout(false);
      this.panelListView.ResumeLayout(false);
      this.ResumeLayout(false);
    }

    /// <summary>
    /// Fills the rows only after the constructor has created them, then passes the list by ref to
    /// ClassBasicFcn.AdjustListViewColumns once the text is in place.
    /// </summary>
    private void FormPorjectContent_Load(object sender, EventArgs e)
    {
      this.RefreshConfiguration();
      ClassBasicFcn.AdjustListViewColumns(ref this.listViewProj);
    }

    /// <summary>
    /// Rewrites the cells of existing rows instead of adding rows, so it depends on the row count
    /// made in InitializeCommon; calling it again after a load shows the new data. Subitem 0 is the
    /// row label, 1 to 3 the inputs, 4 the logic, 5 the condition, 6 to 8 the outputs and 9 the
    /// note.
    /// </summary>
    private void RefreshConfiguration()
    {
      int length = this.m_Rules.Length;
      for (int index1 = 0; index1 < length; ++index1)
      {
        this.listViewProj.Items[index1].SubItems[0].Text = this.GetStrRuleIdx(index1);
        for (int index2 = 0; index2 < 3; ++index2)
          this.listViewProj.Items[index1].SubItems[1 + index2].Text = this.GetStrInput(index1, index2);
        this.listViewProj.Items[index1].SubItems[4].Text = this.GetStrLogic(index1);
        this.listViewProj.Items[index1].SubItems[5].Text = this.GetStrCondition(index1);
        for (int index2 = 0; index2 < 3; ++index2)
          this.listViewProj.Items[index1].SubItems[6 + index2].Text = this.GetStrOutput(index1, index2);
        // m_strNotes must have at least as many entries as m_Rules.
        this.listViewProj.Items[index1].SubItems[9].Text = this.m_strNotes[index1];
      }
    }

    private string GetStrRuleIdx(int idxRule)
    {
      // Example: rule index 2 with iTimeUnit 0 shows "(X)3"; with any nonzero time unit it shows
      // "(O)3".
      string strRuleIdx = "";
      // A nonzero time unit shows the rule as "(O)", zero shows "(X)".
      if ((int) this.m_Rules[idxRule].iTimeUnit != 0)
        strRuleIdx = "(O)" + Convert.ToString(idxRule + 1);
      else
        strRuleIdx = "(X)" + Convert.ToString(idxRule + 1);
      return strRuleIdx;
    }

    /// <summary>
    /// Builds the text for one input slot from per-rule arrays indexed by idxInput: byInputType
    /// picks the kind, byInputIdxCh gives the channel, and ruleDetails gives the comparison and the
    /// threshold. A type 7 timer threshold is divided by 100 with integer division before "(sec)",
    /// so 250 shows as "Timer0 &gt;= 2(sec)". Any type not handled, such as 5, shows "Bypass".
    /// </summary>
    private string GetStrInput(int idxRule, int idxInput)
    {
      string str = "";
      byte type = this.m_Rules[idxRule].byInputType[idxInput];
      byte channel = this.m_Rules[idxRule].byInputIdxCh[idxInput];
      // GetStrOutput indexes ruleDetails with the same 0 to 2 slot number, so input slot n and
      // output slot n read the same detail object.
      RuleDetailsClass ruleDetail = this.m_Rules[idxRule].ruleDetails[idxInput];
      if ((int) type == 0)
        str = "NOP";
      else if ((int) type == 1 || (int) type == 8 || (int) type == 9)
      {
        // Type 1 gives the DI prefix, 8 gives DO and 9 gives AuxFlag. Post-operation code 5 shows
        // False; every other code, 4 included, shows True.
        str = (int) type != 1 ? ((int) type != 8 ? "AuxFlag" + channel.ToString() : "DO" + channel.ToString()) : "DI" + channel.ToString();
        switch (ruleDetail.byPostOperationType)
        {
          case 4:
            str += " = True";
            break;
          case 5:
            str += " = False";
            break;
          default:
            str += " = True";
            break;
        }
      }
      else if ((int) type == 2 || (int) type == 10)
      {
        str = type == (byte) 2 ? "DiCnt" + channel.ToString() : "Cnt" + channel.ToString();
        // Subtracting 1 maps post-operation codes 1, 2 and 3 to >=, <= and =. Code 0, or any code
        // above 3, falls to the default >=. Example: type 2, channel 0, code 2 and result 500 show
        // "DiCnt0 <= 500".
        switch ((int) ruleDetail.byPostOperationType - 1)
        {
          case 0:
            str += " >= ";
            break;
          case 1:
            str += " <= ";
            break;
          case 2:
            str += " = ";
            break;
          default:
            str += " >= ";
            break;
        }
        // Counter thresholds show the raw iScalingResult with no scaling; type 2 prints the DiCnt
        // prefix and type 10 prints Cnt.
        str += ruleDetail.iScalingResult.ToString();
      }
      else if ((int) type == 3)
      {
        str = "DiFreq" + channel.ToString();
        switch ((int) ruleDetail.byPostOperationType - 1)
        {
          case 0:
            str += " >= ";
            break;
          case 1:
            str += " <= ";
            break;
          case 2:
            str += " = ";
            break;
          default:
            str += " >= ";
            break;
        }
        // The stored frequency is in tenths of Hz, so integer division by 10 drops the fraction:
        // 1234 shows as 123(Hz).
        str = str + Convert.ToString(ruleDetail.iScalingResult / 10U) + "(Hz)";
      }
      else if ((int) type == 4)
      {
        str = "AI" + channel.ToString() + " ";
        float engineerUnit;
        string strValue = string.Empty;
        float Maximum;
        float Minimum;
        // DeviceID[0] chooses the range lookup. Values 98 and 5, or 96 with FwVer[1] of at least
        // 5, pass the full ushort range code. Any other device casts the code to a byte, keeping
        // only its low byte, and looks it up with m_Adam6000Type.
        if ((int) this.m_AdamObject.DeviceID[0] == 98)
          AnalogInput.GetRangeHighLow(this.m_usAiRange[(int) channel], out Maximum, out Minimum);
        else if ((int) this.m_AdamObject.DeviceID[0] == 5)
          AnalogInput.GetRangeHighLow(this.m_usAiRange[(int) channel], out Maximum, out Minimum);
        else if ((int) this.m_AdamObject.DeviceID[0] == 96 && (int) this.m_AdamObject.FwVer[1] >= m_NewAdam6000FwVer)
          AnalogInput.GetRangeHighLow(this.m_usAiRange[(int) channel], out Maximum, out Minimum);
        else
          AnalogInput.GetRangeHighLow(this.m_Adam6000Type, (byte) this.m_usAiRange[(int) channel], out Maximum, out Minimum);
        // Nonzero scaling bounds mean the raw value maps onto the user's scale instead of the
        // channel range; this is marked "(S)".
        float scaleLow = ruleDetail.Get_ScalingsF(0);
        float scaleHigh = ruleDetail.Get_ScalingsF(1);
        bool isScaled = (double) scaleLow != 0.0 || (double) scaleHigh != 0.0;
        if ((int) ruleDetail.byOperationType == 2)
        {
          // In percent mode the raw value is already a whole-number percentage of full scale.
          engineerUnit = (float) Convert.ToUInt32(ruleDetail.iScalingResult);
          strValue = engineerUnit.ToString("0") + " % FSR";
        }
        else
        {
          // Without scaling, raw 0 to 65535 spans Minimum to Maximum. With a 0 to 10 range, raw
          // 32768 gives 0 + 32768 x 10 / 65535 = 5.00008, which shows as "5.00".
          if (!isScaled)
            engineerUnit = Minimum + Convert.ToSingle((float) ruleDetail.iScalingResult * (Maximum - Minimum) / 65535f);
          else
            engineerUnit = scaleLow + Convert.ToSingle((float) ruleDetail.iScalingResult * (scaleHigh - scaleLow) / 65535f);
          strValue = engineerUnit.ToString("0.00");
        }
        // "(S)" goes before the comparison, so a scaled input reads like "AI2 (S) >= 12.50".
        if (isScaled)
          str += "(S)";
        switch ((int) ruleDetail.byPostOperationType - 1)
        {
          case 0:
            str += " >= ";
            break;
          case 1:
            str += " <= ";
            break;
          case 2:
            str += " = ";
            break;
          default:
            str += " >= ";
            break;
        }
        str += strValue;
      }
      else if ((int) type == 11)
      {
        // Follows the AI branch but reads m_usAoRange. DeviceID[0] of 98, or 96 with FwVer[1] of
        // at least 5, uses AnalogOutput's ushort lookup. Every other device uses AnalogInput's
        // byte-code lookup with m_Adam6000Type.
        str = "AO" + channel.ToString() + " ";
        float engineerUnit;
        string strValue = string.Empty;
        float Maximum;
        float Minimum;
        if ((int) this.m_AdamObject.DeviceID[0] == 98)
          AnalogOutput.GetRangeHighLow(this.m_usAoRange[(int) channel], out Maximum, out Minimum);
        else if ((int) this.m_AdamObject.DeviceID[0] == 96 && (int) this.m_AdamObject.FwVer[1] >= m_NewAdam6000FwVer)
          AnalogOutput.GetRangeHighLow(this.m_usAoRange[(int) channel], out Maximum, out Minimum);
        else
          AnalogInput.GetRangeHighLow(this.m_Adam6000Type, (byte) this.m_usAoRange[(int) channel], out Maximum, out Minimum);
        float scaleLow = ruleDetail.Get_ScalingsF(0);
        float scaleHigh = ruleDetail.Get_ScalingsF(1);
        bool isScaled = (double) scaleLow != 0.0 || (double) scaleHigh != 0.0;
        if ((int) ruleDetail.byOperationType == 2)
        {
          engineerUnit = (float) Convert.ToUInt32(ruleDetail.iScalingResult);
          strValue = engineerUnit.ToString("0") + " % FSR";
        }
        else
        {
          // When scaled, the user's low and high replace the channel range. Example: low 4, high
          // 20 and raw 65535 give 4 + 65535 x 16 / 65535 = 20, shown as "20.00".
          if (!isScaled)
            engineerUnit = Minimum + Convert.ToSingle((float) ruleDetail.iScalingResult * (Maximum - Minimum) / 65535f);
          else
            engineerUnit = scaleLow + Convert.ToSingle((float) ruleDetail.iScalingResult * (scaleHigh - scaleLow) / 65535f);
          strValue = engineerUnit.ToString("0.00");
        }
        if (isScaled)
          str += "(S)";
        switch ((int) ruleDetail.byPostOperationType - 1)
        {
          case 0:
            str += " >= ";
            break;
          case 1:
            str += " <= ";
            break;
          case 2:
            str += " = ";
            break;
          default:
            str += " >= ";
            break;
        }
        str += strValue;
      }
      else if ((int) type == 7)
        str = "Timer" + channel.ToString() + " >= " + Convert.ToString(ruleDetail.iScalingResult / 100U) + "(sec)";
      else if ((int) type == 6)
        str = "Rule" + Convert.ToString(idxRule - 1);
      else
        str = "Bypass";
      return str;
    }

    private string GetStrLogic(int idxRule)
    {
      string strLogic = "";
      byte logicType = this.m_Rules[idxRule].byLogicType;
      // Codes 0, 1, 4 and 5 map to AND, OR, NAND and NOR. Codes 2, 3 and any other value also show
      // AND, the same as code 0.
      if ((int) logicType == 0)
        strLogic = "AND";
      else if ((int) logicType == 1)
        strLogic = "OR";
      else if ((int) logicType == 4)
        strLogic = "NAND";
      else if ((int) logicType == 5)
        strLogic = "NOR";
      else
        strLogic = "AND";
      return strLogic;
    }

    private string GetStrCondition(int idxRule)
    {
      string strCondition = "";
      byte conditionType = this.m_Rules[idxRule].byConditionType;
      uint iConditionParameter = this.m_Rules[idxRule].iConditionParameter;
      // Example: type 1 with parameter 500 shows "Ex.Period 500(ms)". Type 5 appends idxRule + 1,
      // and any type other than 1 or 5 shows "???".
      if ((int) conditionType == 1)
        strCondition = "Ex.Period " + Convert.ToString(iConditionParameter) + "(ms)";
      else if ((int) conditionType == 5)
        strCondition = "SendToNextRule" + Convert.ToString(idxRule + 1);
      else
        strCondition = "???";
      return strCondition;
    }

    /// <summary>
    /// Starts with a target prefix chosen by byIdxIP, then appends the output name and action
    /// chosen by byOutputType. The number after each name is iOutputMbAddr cast to a byte, not the
    /// slot index.
    /// </summary>
    private string GetStrOutput(int idxRule, int idxOutput)
    {
      string strOutput = "";
      RuleDetailsClass ruleDetail = this.m_Rules[idxRule].ruleDetails[idxOutput];
      byte type = this.m_Rules[idxRule].byOutputType[idxOutput];
      byte mbAddr = (byte) this.m_Rules[idxRule].iOutputMbAddr[idxOutput];
      int index = (int) ruleDetail.byIdxIP;
      // Index 15 means the output goes to the local module; any other value indexes m_byIPs, which
      // must hold at least four bytes per entry.
      if (index == 15)
        strOutput += "Local:";
      else
        strOutput = strOutput + string.Format("{0}.{1}.{2}.{3}", (object) this.m_byIPs[index][0], (object) this.m_byIPs[index][1], (object) this.m_byIPs[index][2], (object) this.m_byIPs[index][3]) + ":";
      // NOP and Bypass replace the whole string, dropping the target prefix.
      if ((int) type == 0)
        strOutput = "NOP";
      else if ((int) type == 1 || (int) type == 7)
      {
        // Type 1 gives DO and type 7 gives AuxFlag. A value of 2 in target range byte 1 appends
        // False, 1 appends True, and any other value leaves only the name.
        strOutput = type != (byte) 1 ? strOutput + "AuxFlag" + mbAddr.ToString() : strOutput + "DO" + mbAddr.ToString();
        if ((int) ruleDetail.byTargetRange[1] == 2 || (int) ruleDetail.byTargetRange[1] == 2)
          strOutput += " False";
        else if ((int) ruleDetail.byTargetRange[1] == 1 || (int) ruleDetail.byTargetRange[1] == 1)
          strOutput += " True";
      }
      else if ((int) type == 3)
      {
        // Target range byte 1 selects the action: 1 Start, 2 Stop, 10 Reset. Any other value adds
        // nothing after the name.
        strOutput = strOutput + "DiCnt" + mbAddr.ToString();
        if ((int) ruleDetail.byTargetRange[1] == 2)
          strOutput += " Stop";
        else if ((int) ruleDetail.byTargetRange[1] == 1)
          strOutput += " Start";
        else if ((int) ruleDetail.byTargetRange[1] == 10)
          strOutput += " Reset";
      }
      else if ((int) type == 8)
      {
        // Only codes 1 and 10 add text here; a counter output with any other code shows just its
        // name.
        strOutput = strOutput + "Cnt" + mbAddr.ToString();
        if ((int) ruleDetail.byTargetRange[1] == 1)
          strOutput += " Positive edge trigger";
        else if ((int) ruleDetail.byTargetRange[1] == 10)
          strOutput += " Reset";
      }
      else if ((int) type == 4)
      {
        // Codes 1 and 2 show Continue and Stop. Every other code, 0 included, shows iOutputVal
        // after "Output #:".
        strOutput = strOutput + "Pulse" + mbAddr.ToString();
        if ((int) ruleDetail.byTargetRange[1] == 1)
          strOutput += " Continue";
        else if ((int) ruleDetail.byTargetRange[1] == 2)
          strOutput += " Stop";
        else
          strOutput = strOutput + " Output #:" + ruleDetail.iOutputVal.ToString();
      }
      else if ((int) type == 2)
      {
        strOutput = strOutput + "AO" + mbAddr.ToString() + " ";
        // Only the target ID pairs (0, 36) and (98, 36) add a value. Any other pair leaves "AO<n>
        // " with nothing after it.
        if ((int) ruleDetail.byTargetID[0] == 0 && (int) ruleDetail.byTargetID[1] == 36)
        {
          float Maximum;
          string Unit = "mA";
          float Minimum;
          if ((int) ruleDetail.byTargetRange[1] == 0)
          {
            Maximum = 20f;
            Minimum = 0.0f;
            Unit = "mA";
          }
          else if ((int) ruleDetail.byTargetRange[1] == 1)
          {
            Maximum = 20f;
            Minimum = 4f;
            Unit = "mA";
          }
          else
          {
            Maximum = 10f;
            Minimum = 0.0f;
            Unit = "V";
          }
          // This variant uses a 12-bit output: raw 0..4095 spans the range, so raw 4095 with 4-20
          // mA shows 20.0mA.
          float outputValue = Minimum + Convert.ToSingle((float) ruleDetail.iOutputVal * (Maximum - Minimum) / 4095f);
          strOutput = strOutput + outputValue.ToString("0.0") + Unit;
        }
        if ((int) ruleDetail.byTargetID[0] == 98 && (int) ruleDetail.byTargetID[1] == 36)
        {
          // The output range code is built from both range bytes, high byte first.
          ushort code = (ushort) (((int) ruleDetail.byTargetRange[0] << 8) + (int) ruleDetail.byTargetRange[1]);
          float rangeHigh;
          float rangeLow;
          // Example: range bytes 1 and 2 give code 1 x 256 + 2 = 258. The value then scales raw 0
          // to 4095 across that code's range, and the unit text comes from the same code.
          AnalogOutput.GetRangeHighLow(code, out rangeHigh, out rangeLow);
          float outputValue = rangeLow + Convert.ToSingle((float) ruleDetail.iOutputVal * (rangeHigh - rangeLow) / 4095f);
          strOutput = strOutput + outputValue.ToString("0.0") + AnalogOutput.GetUnitName(code);
        }
      }
      else if ((int) type == 5)
        strOutput += "RemoteMsg";
      else if ((int) type == 6)
      {
        // Target range byte 1 of 2 shows OFF-Delay; every other value, 0 included, shows ON-Delay.
        strOutput = strOutput + "Timer" + mbAddr.ToString();
        if ((int) ruleDetail.byTargetRange[1] == 2)
          strOutput += " OFF-Delay";
        else
          strOutput += " ON-Delay";
      }
      else
        strOutput = "Bypass";
      return strOutput;
    }

    /// <summary>
    /// Chooses the action by which button was clicked; the separator and any other button do
    /// nothing. tBarBtnOK is hidden in InitializeComponent, so its branch runs only if that button
    /// is made visible.
    /// </summary>
    private void toolBar1_ButtonClick(object sender, ToolBarButtonClickEventArgs e)
    {
      if (e.Button.Equals((object) this.tBarBtnSave))
      {
        this.ProjectSave();
      }
      else
      {
        if (e.Button.Equals((object) this.tBarBtnOpen))
        {
          // The table is only redrawn after a load that passed every check.
          if (!this.ProjectOpen())
            return;
          this.RefreshConfiguration();
          ClassBasicFcn.AdjustListViewColumns(ref this.listViewProj);
          return;
        }
        if (!e.Button.Equals((object) this.tBarBtnOK))
          return;
        this.ProjectOK();
      }
    }

    /// <summary>
    /// Builds the whole file in memory first, so the length and sum can be written into the header
    /// at the front once all payload bytes are known. The sum covers only the bytes copied from
    /// rules, notes and IPs; padding left at zero adds nothing to it.
    /// </summary>
    private void ProjectSave()
    {
      FileStream fileStream = (FileStream) null;
      BinaryWriter binaryWriter = (BinaryWriter) null;
      SaveFileDialog saveFileDialog = new SaveFileDialog();
      saveFileDialog.Filter = "GCL file (*.gcl)|*.gcl";
      saveFileDialog.RestoreDirectory = true;
      // DeviceID[0] of 5 names the default file after m_Adam500Type, and any other value uses
      // m_Adam6000Type, giving "GCL_" followed by the enum name.
      if ((int) this.m_AdamObject.DeviceID[0] == 5)
        saveFileDialog.FileName = "GCL_" + this.m_Adam500Type.ToString();
      else
        saveFileDialog.FileName = "GCL_" + this.m_Adam6000Type.ToString();
      if (saveFileDialog.ShowDialog() != DialogResult.OK)
        return;
      try
      {
        // FileMode.Create replaces any existing file at that path, so an earlier project is
        // overwritten before the new data is written.
        fileStream = new FileStream(saveFileDialog.FileName, FileMode.Create);
        binaryWriter = new BinaryWriter((Stream) fileStream);
        // The 12-byte signature fills header bytes 0..11; bytes 12..23 are filled in after the
        // payload and checksum are known.
        byte[] bytes = Encoding.ASCII.GetBytes("ADAM_GCL4.01");
        // Rule 0's block length sets the stride for the note and IP offsets. If m_Rules is empty,
        // this index throws and the catch reports a save failure.
        byte[] allBytesArray1 = this.m_Rules[0].GetAllBytesArray();
        // File size = 24-byte header + 16 rule blocks + 300 bytes per note + 4 bytes per IP. With
        // a 100-byte rule, 16 notes and 16 IPs this is 24 + 1600 + 4800 + 64 = 6488. The layout
        // assumes every rule serialises to the same length as rule 0.
        uint length = Convert.ToUInt32(24L + (long) (allBytesArray1.Length * 16) + GCL_NoteMaxSize * (long) this.m_strNotes.Length + (long) (this.m_byIPs.Length * 4));
        byte[] dst = new byte[(int) length];
        Array.Copy((Array) bytes, 0, (Array) dst, 0, bytes.Length);
        // A plain unsigned sum of bytes, for example bytes 1, 2 and 255 add up to 258. ulong has
        // far more range than a file of this size can fill.
        ulong sum = 0;
        int iRule = 0;
        for (int count = this.m_Rules.Length; iRule < count; ++iRule)
        {
          byte[] allBytesArray2 = this.m_Rules[iRule].GetAllBytesArray();
          // Each rule goes to a fixed slot sized by its own array length, so all rules must
          // serialise to the same length or slots overlap.
          Array.Copy((Array) allBytesArray2, 0, (Array) dst, 24 + iRule * allBytesArray2.Length, allBytesArray2.Length);
          int i = 0;
          for (int length1 = allBytesArray2.Length; i < length1; ++i)
            sum += (ulong) allBytesArray2[i];
        }
        int iNote = 0;
        for (int count = this.m_strNotes.Length; iNote < count; ++iNote)
        {
          // A note longer than 300 ASCII bytes spills into the next slot, or past the end of dst
          // for the last note; non-ASCII characters become '?'.
          byte[] noteBytes = Encoding.ASCII.GetBytes(this.m_strNotes[iNote]);
          Array.Copy((Array) noteBytes, 0, (Array) dst, 24 + 16 * allBytesArray1.Length + iNote * GCL_NoteMaxSize, noteBytes.Length);
          int i = 0;
          for (int length1 = noteBytes.Length; i < length1; ++i)
            sum += (ulong) noteBytes[i];
        }
        int iIP = 0;
        for (int count = this.m_byIPs.Length; iIP < count; ++iIP)
        {
          // IPs start after the whole note area, whose size here follows m_strNotes.Length; each
          // entry must hold at least four bytes.
          Array.Copy((Array) this.m_byIPs[iIP], 0, (Array) dst, 24 + 16 * allBytesArray1.Length + this.m_strNotes.Length * GCL_NoteMaxSize + iIP * 4, 4);
          for (int i = 0; i < 4; ++i)
            sum += (ulong) this.m_byIPs[iIP][i];
        }
        // The stored length excludes the header, matching the check in ProjectOpen.
        uint payloadLength = length - 24U;
        // Example: a payload of 6464 is 0x00001940, so bytes 12 to 15 hold 00 00 19 40.
        dst[12] = (byte) (payloadLength >> 24);
        dst[13] = (byte) (payloadLength >> 16);
        dst[14] = (byte) (payloadLength >> 8);
        dst[15] = (byte) payloadLength;
        // The sum is written big-endian over eight bytes.
        dst[16] = (byte) (sum >> 56);
        dst[17] = (byte) (sum >> 48);
        dst[18] = (byte) (sum >> 40);
        dst[19] = (byte) (sum >> 32);
        dst[20] = (byte) (sum >> 24);
        dst[21] = (byte) (sum >> 16);
        dst[22] = (byte) (sum >> 8);
        dst[23] = (byte) sum;
        // The header and payload go out in one write of the finished buffer.
        binaryWriter.Write(dst);
        // Closing the writer also closes its FileStream. The fields are set to null after closing,
        // so the catch block does not close them again.
        if (binaryWriter != null)
        {
          binaryWriter.Close();
          binaryWriter = (BinaryWriter) null;
        }
        if (fileStream != null)
        {
          fileStream.Close();
          fileStream = (FileStream) null;
        }
        MessageBox.Show("Save GCL project successfully.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
      }
      catch (Exception ex)
      {
        // The file created by FileMode.Create stays on disk with whatever was written before the
        // failure, which is empty if the failure came before the write.
        if (binaryWriter != null)
        {
          binaryWriter.Close();
          binaryWriter = (BinaryWriter) null;
        }
        if (fileStream != null)
        {
          fileStream.Close();
          fileStream = (FileStream) null;
        }
        MessageBox.Show("Failed to save project.\n" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
      }
    }

    /// <summary>
    /// Returns true only when the file passed the size and sum checks and the rules, notes and IPs
    /// were replaced. Cancelling returns false with no message; a failed check or an exception
    /// returns false with an error message.
    /// </summary>
    private bool ProjectOpen()
    {
      bool bOpened = false;
      OpenFileDialog openFileDialog = new OpenFileDialog();
      openFileDialog.Filter = "GCL file (*.gcl)|*.gcl";
      openFileDialog.RestoreDirectory = true;
      FileStream fileStream = (FileStream) null;
      BinaryReader binaryReader = (BinaryReader) null;
      if (openFileDialog.ShowDialog() != DialogResult.OK)
        return false;
      try
      {
        fileStream = new FileStream(openFileDialog.FileName, FileMode.Open, FileAccess.Read);
        binaryReader = new BinaryReader((Stream) fileStream);
        FileInfo fileInfo = new FileInfo(openFileDialog.FileName);
        // The file length comes from FileInfo, and the whole file is read in one call. A file
        // larger than int.MaxValue bytes makes Convert.ToInt32 throw, which the catch reports as
        // an open failure.
        int length = Convert.ToInt32(fileInfo.Length);
        byte[] fileBytes = binaryReader.ReadBytes(length);
        if (length > 24)
        {
          // Payload length is stored big-endian in bytes 12..15 and counts everything after the
          // 24-byte header; a file of 24 bytes or fewer never gets here and is reported as
          // illegal.
          uint payloadLength = Convert.ToUInt32((uint) fileBytes[12] << 24) | Convert.ToUInt32((uint) fileBytes[13] << 16) | Convert.ToUInt32((uint) fileBytes[14] << 8) | Convert.ToUInt32((uint) fileBytes[15]);
          // Per-rule block size is derived from the payload by removing 4800 bytes of notes (16 x
          // 300) and 64 bytes of IPs (16 x 4), then dividing by 16 rules. Example: a 100-byte rule
          // gives payload 1600 + 4800 + 64 = 6464, and (6464 - 4864) / 16 = 100. A payload under
          // 4864 wraps the unsigned subtraction.
          byte[] ruleBytes = new byte[(int) ((payloadLength - 4800U - 64U) / 16U)];
          // The file size must equal header plus stored payload exactly, so truncated or padded
          // files fail before any rule is overwritten.
          if ((long) ((ulong) payloadLength + 24UL) == (long) length)
          {
            ulong sum = 0;
            // Sums every byte after the header, including the zero padding of short notes. Zero
            // adds nothing, so this matches the sum ProjectSave took over the note text alone.
            for (int i = 24; i < length; ++i)
              sum += (ulong) fileBytes[i];
            // Bytes 16..19 and 20..23 are each shifted only up to 24 bits and ORed together, so
            // the result is the OR of the two 32-bit halves, not the 64-bit sum written by
            // ProjectSave. A file only passes when the stored sum fits in the low four bytes and
            // the high four bytes are zero.
            ulong storedSum = Convert.ToUInt64((int) fileBytes[16] << 24) | Convert.ToUInt64((int) fileBytes[17] << 16) | Convert.ToUInt64((int) fileBytes[18] << 8) | Convert.ToUInt64((int) fileBytes[19]) | Convert.ToUInt64((int) fileBytes[20] << 24) | Convert.ToUInt64((int) fileBytes[21] << 16) | Convert.ToUInt64((int) fileBytes[22] << 8) | Convert.ToUInt64((int) fileBytes[23]);
            // Rules, notes and IPs are only replaced after the size and checksum both match; a
            // mismatch leaves the current data untouched.
            if (storedSum == sum)
            {
              for (int i = 0; i < this.m_Rules.Length; ++i)
              {
                // Rule blocks sit back to back right after the header, each ruleBytes.Length bytes
                // long, in the same order ProjectSave wrote them.
                Array.Copy((Array) fileBytes, 24 + i * ruleBytes.Length, (Array) ruleBytes, 0, ruleBytes.Length);
                // The same buffer is reused for every rule, so SetAllBytesArray must take what it
                // needs before the next copy overwrites it.
                this.m_Rules[i].SetAllBytesArray(ref ruleBytes);
              }
              // Each copy below overwrites all 300 bytes of this buffer, so no text from a
              // previous note remains in it.
              byte[] noteBytes = new byte[GCL_NoteMaxSize];
              for (int i = 0; i < this.m_Rules.Length; ++i)
              {
                // Notes start after 16 rule blocks regardless of m_Rules.Length, and every note
                // slot is a fixed 300 bytes.
                Array.Copy((Array) fileBytes, 24 + 16 * ruleBytes.Length + i * GCL_NoteMaxSize, (Array) noteBytes, 0, GCL_NoteMaxSize);
                // The whole 300-byte slot is decoded, so a note shorter than 300 bytes comes back
                // with trailing NUL characters.
                this.m_strNotes[i] = Encoding.ASCII.GetString(noteBytes);
              }
              // IP entries follow the 16 x 300 note area at 4 bytes each and are copied into the
              // existing m_byIPs arrays, so callers holding those arrays see the new addresses.
              for (int i = 0; i < this.m_Rules.Length; ++i)
                Array.Copy((Array) fileBytes, 24 + 16 * ruleBytes.Length + 4800 + i * 4, (Array) this.m_byIPs[i], 0, 4);
              // Marks that a load succeeded so ProjectOK returns DialogResult.OK and the caller
              // applies the rules.
              this.m_bIsOpen = true;
              bOpened = true;
            }
          }
        }
        // This cleanup runs for both a successful load and a failed check; only an exception goes
        // to the catch block instead.
        if (binaryReader != null)
        {
          binaryReader.Close();
          binaryReader = (BinaryReader) null;
        }
        if (fileStream != null)
        {
          fileStream.Close();
          fileStream = (FileStream) null;
        }
        if (!bOpened)
        {
          MessageBox.Show("The file format is illegal GCL project file.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
          return false;
        }
        MessageBox.Show("Open GCL project successfully.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
        return true;
      }
      catch (Exception ex)
      {
        if (binaryReader != null)
        {
          binaryReader.Close();
          binaryReader = (BinaryReader) null;
        }
        if (fileStream != null)
        {
          fileStream.Close();
          fileStream = (FileStream) null;
        }
        MessageBox.Show("Failed to open project.\n" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
        return false;
      }
    }

    private void ProjectOK()
    {
      // The caller only gets OK after a successful load; otherwise the dialog closes with its
      // default result.
      if (this.m_bIsOpen)
        this.DialogResult = DialogResult.OK;
      this.Close();
    }

    /// <summary>
    /// The button labelled Exit goes through ProjectOK, so closing this way returns OK only if a
    /// load has succeeded.
    /// </summary>
    private void btnOK_Click(object sender, EventArgs e) => this.ProjectOK();
  }
}
