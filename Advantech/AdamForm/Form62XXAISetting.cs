/*
 * Shows and edits the analog-input settings of one module and polls its readings into grids, for
 * the two module types the constructor recognises. The constructor looks up every Modbus register
 * and coil base by name in the module's address description. InitialConstructor then fills the
 * range, integration and burnout lists for the module type and builds five grids sized by the
 * channel count. Load reads ranges, integration, burnout, channel enables and the average set over
 * adamUDP, then starts timer1, whose ticks read the registers of whichever channel tab is visible
 * over adamModbus. Most write handlers stop timer1, write, read back what they changed and restart
 * it. The arrays m_usRange, m_bChEnabled and m_bAvgEnabled, with m_bAverage and m_usAveRange, are
 * the shared state that all scaling and display code reads.
 */
using System;
using System.Net.Sockets;
using System.Threading;
using System.Drawing;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using Advantech.Adam;
using Advantech.IOUserCtl;

namespace Advantech.AdamForm
{
  /// <summary>
  /// Borderless and maximized, with no sockets of its own: it uses the two passed in by reference
  /// and never opens or closes them except for the reconnect in the timer tick.
  /// </summary>
  public class Form62XXAISetting : System.Windows.Forms.Form
  {
    #region system variables
    /// <summary>
    /// Shared status strip. Item 0 names the module, item 1 carries the polling state, and item 2
    /// collects messages from failed setting reads.
    /// </summary>
    private StatusStrip m_statusBarMain;
    /// <summary>
    /// Socket for configuration reads and writes: ranges, integration, burnout, channel enables,
    /// the average set and calibration.
    /// </summary>
    private AdamSocket adamUDP;
    /// <summary>
    /// Socket for polling holding registers, resetting coils and sending the locate command. The
    /// timer tick reconnects it when a read fails and the socket reports it is down.
    /// </summary>
    private AdamSocket adamModbus;
    /// <summary>
    /// Chooses the range list, title and calibration titles, and gives the channel count through
    /// GetChannelTotal.
    /// </summary>
    private Adam6000Type m_Adam6000Type;
    /// <summary>
    /// Indices 0 to 2 are the UDP timeouts restored after auto calibration. Index 3 is the polling
    /// interval used by Load and the trend chart button.
    /// </summary>
    private int[] m_iTimeout;
    // Register value/address
    private int m_iAiTotal = 0;

    /// <summary>
    /// Holding-register base of the live channel values. Channel i is read at this base plus i in
    /// one block read.
    /// </summary>
    private int m_iAiValueStart = 0;
    /// <summary>
    /// Single holding register holding the live average, read as one word.
    /// </summary>
    private int m_iAiAvgStart = 0;
    /// <summary>
    /// Base of the status block. Each channel takes two registers, so channel i's status word sits
    /// at base plus 2i.
    /// </summary>
    private int m_iAiStatus = 0;

    /// <summary>
    /// Bases of the stored maximum and minimum readings. Each has a channel block and one average
    /// register, polled by the Max and Min tabs.
    /// </summary>
    private int m_iAiHistMaxStart = 0;
    private int m_iAiHistMaxAvg = 0;
    private int m_iAiHistMinStart = 0;
    private int m_iAiHistMinAvg = 0;

    /// <summary>
    /// Coil bases for clearing stored extremes. A channel reset writes base plus channel, and an
    /// average reset writes the average coil itself.
    /// </summary>
    private int m_iAiResetHistMaxStart = 0;
    private int m_iAiResetHistMaxAvg = 0;
    private int m_iAiResetHistMinStart = 0;
    private int m_iAiResetHistMinAvg = 0;

    /// <summary>
    /// Per-channel enable flags as last read from the module. Disabled channels show placeholders
    /// in every grid. The array is also handed to the trend chart by reference.
    /// </summary>
    private bool[] m_bChEnabled;
    /// <summary>
    /// Per-channel membership in the average set, as last copied in by RefreshAverageSetting.
    /// </summary>
    private bool[] m_bAvgEnabled;
    /// <summary>
    /// Range code per channel, used for scaling, units and number format in every refresh.
    /// RefreshChannelRange fills it. An entry stays 0 until its channel has been read.
    /// </summary>
    private ushort[] m_usRange;
    /// <summary>
    /// True when at least one channel is in the average set. It decides whether the average value
    /// and AVG rows show numbers or placeholders.
    /// </summary>
    private bool m_bAverage = false;
    /// <summary>
    /// Range code of the averaged value. RefreshAverageSetting reads it as input-range channel 8.
    /// </summary>
    private ushort m_usAveRange;
    /// <summary>
    /// Consecutive failed polls. The sixth in a row suspends polling.
    /// </summary>
    private int m_iFailCount;
    /// <summary>
    /// Successful polls since Load. It is shown in the status strip and also paces the periodic
    /// GC.Collect.
    /// </summary>
    private int m_iScanCount;

    private System.Windows.Forms.TreeView tcpTree;
    private System.Collections.ArrayList m_adamList;
    private int m_iIndex;
    /// <summary>
    /// Address description text. Every register and coil base is looked up in it by name.
    /// </summary>
    private string m_szXmlContent;


    /// <summary>
    /// Text written into the Description cell of each AVG row while averaging is on.
    /// RefreshAverageSetting rebuilds it.
    /// </summary>
    private string m_szAveChannel;
    private bool m_bIsJustSaveLoad;
    private System.Windows.Forms.Form m_UpdateForm;

    /// <summary>
    /// Non-null only while the trend dialog is open. RefreshChannelValue then sends each scan's
    /// scaled values to its graph.
    /// </summary>
    private FormWaveScan frmWaveScan = null;
    #endregion

    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
    private System.Windows.Forms.Label lblTitle;
    private System.Windows.Forms.Panel panelLocateFunction;
    private System.Windows.Forms.Label label68;
    private System.Windows.Forms.Button btnEnableLocate;
    private System.Windows.Forms.TabControl tabControlMain;
    private System.Windows.Forms.TabPage tabPageAI;
    /// <summary>
    /// Tab icons. The AI tab uses image index 3.
    /// </summary>
    public System.Windows.Forms.ImageList imgListTpg;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
    private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
    private System.Windows.Forms.CheckBox chbxHideSettingPanel;
    private System.Windows.Forms.FlowLayoutPanel flyPanelInfo;
    private System.Windows.Forms.GroupBox gbxAiConfigSetting;
    private System.Windows.Forms.GroupBox gbxAiChannelInfo;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
    private System.Windows.Forms.GroupBox gbxSelectedItems;
    private System.Windows.Forms.GroupBox gbxBurnoutSetting;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
    private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.ComboBox cmbxInputRange;
    private System.Windows.Forms.Button btnApplyAIConfig;
    private System.Windows.Forms.ComboBox cmbxBurnoutDetectMode;
    private System.Windows.Forms.Button btnApplyBurnoutDetectMode;
    private System.Windows.Forms.GroupBox gbxCalibration;
    private System.Windows.Forms.Button btnAutoCalib;
    private System.Windows.Forms.Button btnTrendLog;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel7;
    private System.Windows.Forms.GroupBox gbxIntegration;
    private System.Windows.Forms.ComboBox cmbxIntegrationTime;
    private System.Windows.Forms.Button btnApplyIntegrationTime;
    private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel6;
    private System.Windows.Forms.Label label5;
    private System.Windows.Forms.ComboBox cbxChannel;
    private System.Windows.Forms.TabControl tabControlChannel;
    private System.Windows.Forms.TabPage tabPageModbusCurrent;
    private System.Windows.Forms.TabPage tabPageModbusMax;
    private System.Windows.Forms.TabPage tabPageModbusMin;
    /// <summary>
    /// Polling timer. The handlers that write to the module disable it first and enable it again
    /// afterwards, so a tick's reads do not interleave with their traffic.
    /// </summary>
    private System.Windows.Forms.Timer timer1;
    private System.Windows.Forms.TabPage tabPageChannelSetting;
    private System.Windows.Forms.TabPage tabPageAverageSetting;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel8;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel9;
    private System.Windows.Forms.DataGridView dgViewModbusMax;
    private System.Windows.Forms.DataGridView dgViewModbusMin;
    private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel3;
    private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel4;
    private System.Windows.Forms.DataGridView dgViewModbusCurrent;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel10;
    private System.Windows.Forms.TextBox txtAve;
    private System.Windows.Forms.Button btnResetAvg;
    private System.Windows.Forms.Button btnApplyAvg;
    private System.Windows.Forms.DataGridView dgViewAvg;
    private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel7;
    private System.Windows.Forms.GroupBox groupBox2;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel11;
    private System.Windows.Forms.DataGridView dgViewChannelMask;
    private System.Windows.Forms.Button btnApplyCh;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel5;
    private System.Windows.Forms.CheckBox cbxSelectAllChSetting;
    private System.Windows.Forms.CheckBox cbxSelectAllChAvg;
    private System.Windows.Forms.Button btnResetCh;
    private System.Windows.Forms.DataGridViewCheckBoxColumn ColumnAvgEnable;
    private System.Windows.Forms.DataGridViewTextBoxColumn ColumnAvgChNo;
    private System.Windows.Forms.DataGridViewTextBoxColumn ColumnAvgRangeStr;
    private System.Windows.Forms.DataGridViewTextBoxColumn ColumnAvgChStatus;
    private System.Windows.Forms.DataGridViewTextBoxColumn ColumnCurrentLocation;
    private System.Windows.Forms.DataGridViewTextBoxColumn ColumnCurrentType;
    private System.Windows.Forms.DataGridViewTextBoxColumn ColumnCurrentChNo;
    private System.Windows.Forms.DataGridViewTextBoxColumn ColumnCurrentValueDec;
    private System.Windows.Forms.DataGridViewTextBoxColumn ColumnCurrentValueHex;
    private System.Windows.Forms.DataGridViewTextBoxColumn ColumnCurrentValueEng;
    private System.Windows.Forms.DataGridViewTextBoxColumn ColumnCurrentDescription;
    private System.Windows.Forms.DataGridViewTextBoxColumn ColumnMaxLocation;
    private System.Windows.Forms.DataGridViewTextBoxColumn ColumnMaxType;
    private System.Windows.Forms.DataGridViewTextBoxColumn ColumnMaxCh;
    private System.Windows.Forms.DataGridViewTextBoxColumn ColumnMaxValueDec;
    private System.Windows.Forms.DataGridViewTextBoxColumn ColumnMaxValueHex;
    private System.Windows.Forms.DataGridViewTextBoxColumn ColumnMaxValueEng;
    private System.Windows.Forms.DataGridViewTextBoxColumn ColumnMaxDescription;
    /// <summary>
    /// Button column whose clicks reset stored maxima. dgViewModbusMax_CellClick finds it by this
    /// name.
    /// </summary>
    private System.Windows.Forms.DataGridViewButtonColumn ColumnMaxResetButton;
    private System.Windows.Forms.DataGridViewTextBoxColumn ColumnMinLocation;
    private System.Windows.Forms.DataGridViewTextBoxColumn ColumnMinType;
    private System.Windows.Forms.DataGridViewTextBoxColumn ColumnMinChNo;
    private System.Windows.Forms.DataGridViewTextBoxColumn ColumnMinValueDec;
    private System.Windows.Forms.DataGridViewTextBoxColumn ColumnMinValueHex;
    private System.Windows.Forms.DataGridViewTextBoxColumn ColumnMinValueEng;
    private System.Windows.Forms.DataGridViewTextBoxColumn ColumnMinDescription;
    /// <summary>
    /// Button column whose clicks reset stored minima. dgViewModbusMin_CellClick finds it by name.
    /// </summary>
    private System.Windows.Forms.DataGridViewButtonColumn ColumnMinResetButton;
    private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel8;
    private System.Windows.Forms.DataGridViewCheckBoxColumn ColumnMaskEnable;
    private System.Windows.Forms.Button btnSpanCalib;
    private System.Windows.Forms.DataGridViewTextBoxColumn ColumnMaskChNo;
    /// <summary>
    /// The header says Value. The cell holds the live reading or the status text, not the range.
    /// </summary>
    private System.Windows.Forms.DataGridViewTextBoxColumn ColumnMaskRange;
    private System.Windows.Forms.DataGridViewTextBoxColumn ColumnMaskChDescription;

    #region --Tool methods

    /// <summary>
    /// The sockets and status strip are kept by reference. adamUDP carries settings and adamModbus
    /// carries register polling.
    /// </summary>
    public Form62XXAISetting(ref StatusStrip statusBarMain, ref System.Windows.Forms.TreeView tree,
                              int i_iIndex, ref ArrayList adamList, ref AdamSocket adamUDP, ref AdamSocket adamModbus, Adam6000Type i_Adam6000Type, int[] i_iTimeout, string i_szXmlContent)
    {
      // The wait cursor stays until Form62XXAISetting_Load finishes its device reads.
      Cursor.Current = Cursors.WaitCursor;
      //
      // Required for Windows Form Designer support
      //
      InitializeComponent();

      //------------------------------------------------------
      //Load parameters
      //------------------------------------------------------
      m_statusBarMain = statusBarMain;
      this.adamUDP = adamUDP;
      this.adamModbus = adamModbus;
      m_Adam6000Type = i_Adam6000Type;
      // The array is kept, not copied, so the caller's later changes show up in the polling
      // interval and in the restored timeouts.
      m_iTimeout = i_iTimeout;
      tcpTree = tree;
      m_iIndex = i_iIndex;
      m_adamList = adamList;
      m_bIsJustSaveLoad = false;
      m_UpdateForm = this;
      m_szXmlContent = i_szXmlContent;
      // Every register base comes from the module's address description by name. A name that is
      // not found leaves its field at the value the out parameter receives.
      UtClass.GetFlexibleModbusAddressInfo(m_szXmlContent, "ref0x", "Reset historical max AI value", FlexibleModbusAddr_QueryType.Base, out m_iAiResetHistMaxStart);
      UtClass.GetFlexibleModbusAddressInfo(m_szXmlContent, "ref0x", "Reset historical max AI average", FlexibleModbusAddr_QueryType.Base, out m_iAiResetHistMaxAvg);
      UtClass.GetFlexibleModbusAddressInfo(m_szXmlContent, "ref0x", "Reset historical min AI value", FlexibleModbusAddr_QueryType.Base, out m_iAiResetHistMinStart);
      UtClass.GetFlexibleModbusAddressInfo(m_szXmlContent, "ref0x", "Reset historical min AI average", FlexibleModbusAddr_QueryType.Base, out m_iAiResetHistMinAvg);
      // The ref4x names give holding-register bases, and the ref0x names above give coil bases
      // used by ForceSingleCoil.
      UtClass.GetFlexibleModbusAddressInfo(m_szXmlContent, "ref4x", "AI value", FlexibleModbusAddr_QueryType.Base, out m_iAiValueStart);
      UtClass.GetFlexibleModbusAddressInfo(m_szXmlContent, "ref4x", "AI average", FlexibleModbusAddr_QueryType.Base, out m_iAiAvgStart);
      UtClass.GetFlexibleModbusAddressInfo(m_szXmlContent, "ref4x", "Historical max AI value", FlexibleModbusAddr_QueryType.Base, out m_iAiHistMaxStart);
      UtClass.GetFlexibleModbusAddressInfo(m_szXmlContent, "ref4x", "Historical min AI value", FlexibleModbusAddr_QueryType.Base, out m_iAiHistMinStart);
      UtClass.GetFlexibleModbusAddressInfo(m_szXmlContent, "ref4x", "Historical max AI average", FlexibleModbusAddr_QueryType.Base, out m_iAiHistMaxAvg);
      UtClass.GetFlexibleModbusAddressInfo(m_szXmlContent, "ref4x", "Historical min AI average", FlexibleModbusAddr_QueryType.Base, out m_iAiHistMinAvg);
      UtClass.GetFlexibleModbusAddressInfo(m_szXmlContent, "ref4x", "AI status", FlexibleModbusAddr_QueryType.Base, out m_iAiStatus);
      // This must follow the lookups, because the grids number their Address column from these
      // bases.
      InitialConstructor();

    }
    /// <summary>
    /// Builds one row per channel with Enable, channel number, value and description cells, all
    /// blank until the first poll.
    /// </summary>
    private void InitialDataGridviewChannelMaskSetting(int iAiChTotal, ref DataGridView targetDataGridView)
    {
      // Clearing first makes the method repeatable without duplicating rows.
      targetDataGridView.Rows.Clear();
      // Each row's cells are added in column order: Enable, channel, value, description.
      targetDataGridView.Columns[0].Width = 15;    //column : Enabled
      targetDataGridView.Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable;
      targetDataGridView.Columns[1].Width = 15;    //column : channel no.
      targetDataGridView.Columns[1].SortMode = DataGridViewColumnSortMode.NotSortable;
      targetDataGridView.Columns[2].Width = 40;    //column : range
      targetDataGridView.Columns[2].SortMode = DataGridViewColumnSortMode.NotSortable;
      targetDataGridView.Columns[3].Width = 140;   //column : description
      targetDataGridView.Columns[3].SortMode = DataGridViewColumnSortMode.NotSortable;
      for (int i = 0; i < iAiChTotal; i++)
      {
        DataGridViewRow row = new DataGridViewRow();
        //column : Enabled
        DataGridViewCell cellEnable = new DataGridViewCheckBoxCell();
        // A bool rather than null, so the unconditional casts in btnApplyCh succeed even if the
        // first enable read fails.
        cellEnable.Value = false;
        row.Cells.Add(cellEnable);
        //column : channel no.
        DataGridViewCell cellChNo = new DataGridViewTextBoxCell();
        // The row index equals the channel number, and the cell-click handlers rely on that to
        // select a channel.
        cellChNo.Value = i.ToString();
        row.Cells.Add(cellChNo);
        //column : range
        DataGridViewCell cellRangeStr = new DataGridViewTextBoxCell();
        cellRangeStr.Value = "";
        row.Cells.Add(cellRangeStr);
        //column : status
        DataGridViewCell cellAiStatus = new DataGridViewTextBoxCell();
        cellAiStatus.Value = "";
        row.Cells.Add(cellAiStatus);
        //
        targetDataGridView.Rows.Add(row);
      }
    }
    /// <summary>
    /// Builds one row per channel for choosing averaged channels. Ranges are filled in by
    /// RefreshAverageSetting.
    /// </summary>
    private void InitialDataGridviewAverageSetting(int iAiChTotal, ref DataGridView targetDataGridView)
    {
      // Only the first three columns are sized here. The Status column keeps the grid's fill
      // sizing.
      targetDataGridView.Rows.Clear();
      targetDataGridView.Columns[0].Width = 40;    //Enabled
      targetDataGridView.Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable;
      targetDataGridView.Columns[1].Width = 60;    //channel no.
      targetDataGridView.Columns[1].SortMode = DataGridViewColumnSortMode.NotSortable;
      targetDataGridView.Columns[2].Width = 80;    //range
      targetDataGridView.Columns[2].SortMode = DataGridViewColumnSortMode.NotSortable;
      for (int i = 0; i < iAiChTotal; i++)
      {
        DataGridViewRow row = new DataGridViewRow();
        //Enabled
        DataGridViewCell cellEnable = new DataGridViewCheckBoxCell();
        // Unchecked until RefreshAverageSetting copies the module's average set in.
        cellEnable.Value = false;
        row.Cells.Add(cellEnable);
        //channel no.
        DataGridViewCell cellChNo = new DataGridViewTextBoxCell();
        cellChNo.Value = i.ToString();
        row.Cells.Add(cellChNo);
        //range
        DataGridViewCell cellRangeStr = new DataGridViewTextBoxCell();
        cellRangeStr.Value = "";
        row.Cells.Add(cellRangeStr);
        //
        targetDataGridView.Rows.Add(row);
      }
    }
    private void InitialDataGridviewModbusAvgRow(int iAiChStart, int iAiChTotal, ref DataGridView targetDataGridView)
    {
      // The Address column shows 40000 plus the register base. For example, a base of 0 with 8
      // channels gives rows 40000 to 40007, and the AVG row shows 40000 plus the average base.
      int iLocation = 40000 + iAiChStart;
      DataGridViewRow row = new DataGridViewRow();
      //Address
      DataGridViewCell cellRowAddr = new DataGridViewTextBoxCell();
      cellRowAddr.Value = iLocation.ToString();
      row.Cells.Add(cellRowAddr);
      //Type
      DataGridViewCell cellRowType = new DataGridViewTextBoxCell();
      cellRowType.Value = "AI";
      row.Cells.Add(cellRowType);
      //Channel
      DataGridViewCell cellRowChannel = new DataGridViewTextBoxCell();
      cellRowChannel.Value = "AVG";
      row.Cells.Add(cellRowChannel);
      //Value[Dec]
      DataGridViewCell cellRowValueDec = new DataGridViewTextBoxCell();
      // Asterisks mark a value not yet read. The refresh methods overwrite them with numbers or
      // with the shorter placeholder for disabled entries.
      cellRowValueDec.Value = "******";
      row.Cells.Add(cellRowValueDec);
      //Value[Hex]
      DataGridViewCell cellRowValueHex = new DataGridViewTextBoxCell();
      cellRowValueHex.Value = "******";
      row.Cells.Add(cellRowValueHex);
      //Value[Eng]
      DataGridViewCell cellRowValueEng = new DataGridViewTextBoxCell();
      cellRowValueEng.Value = "******";
      row.Cells.Add(cellRowValueEng);
      //Description
      DataGridViewCell cellRowDescription = new DataGridViewTextBoxCell();
      cellRowDescription.Value = "";
      row.Cells.Add(cellRowDescription);
      // Only grids with a reset-button column (the Max and Min grids, 8 columns) get a button
      // cell. The Present grid has 7 columns and skips it.
      if (targetDataGridView.ColumnCount > 7)
      {
        DataGridViewCell cellReset = new DataGridViewButtonCell();
        // The text "AVG" sets this button apart from the per-channel "Ch-n" buttons. The click
        // handler tells them apart by row index, not by text.
        cellReset.Value = "AVG";
        row.Cells.Add(cellReset);
      }
      // The AVG row is appended after the channel rows, so it always sits at row index m_iAiTotal.
      // The reset and refresh code depends on that position.
      targetDataGridView.Rows.Add(row);
    }
    /// <summary>
    /// Clears the grid and adds one row per channel with consecutive addresses and placeholder
    /// values.
    /// </summary>
    private void InitialDataGridviewModbusGeneralRow(int iAiChStart, int iAiChTotal, ref DataGridView targetDataGridView)
    {
      // Clearing also removes any AVG row, so InitialDataGridviewModbusAvgRow must be called again
      // after this.
      targetDataGridView.Rows.Clear();
      targetDataGridView.Columns[0].Width = 50;    //Address
      targetDataGridView.Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable;
      targetDataGridView.Columns[1].Width = 35;    //Type
      targetDataGridView.Columns[1].SortMode = DataGridViewColumnSortMode.NotSortable;
      targetDataGridView.Columns[2].Width = 53;    //channel no.
      targetDataGridView.Columns[2].SortMode = DataGridViewColumnSortMode.NotSortable;
      targetDataGridView.Columns[3].Width = 63;      //Value[Dec]
      targetDataGridView.Columns[3].SortMode = DataGridViewColumnSortMode.NotSortable;
      targetDataGridView.Columns[4].Width = 63;     //Value[Hex]
      targetDataGridView.Columns[4].SortMode = DataGridViewColumnSortMode.NotSortable;
      targetDataGridView.Columns[5].Width = 73;      //Value[Eng]
      targetDataGridView.Columns[5].SortMode = DataGridViewColumnSortMode.NotSortable;
      targetDataGridView.Columns[6].Width = 160;     //description
      targetDataGridView.Columns[6].SortMode = DataGridViewColumnSortMode.NotSortable;
      if (targetDataGridView.ColumnCount > 7)
      {
        targetDataGridView.Columns[7].Width = 35;     //reset button
        targetDataGridView.Columns[7].SortMode = DataGridViewColumnSortMode.NotSortable;
        // The reset column is shaded gray so it stands apart from the read-only value columns.
        targetDataGridView.Columns[7].DefaultCellStyle.BackColor = Color.LightGray;
      }
      // For example, a base of 10 gives addresses 40010, 40011 and so on, one per channel.
      int iLocation = 40000 + iAiChStart;
      for (int i = 0; i < iAiChTotal; i++)
      {
        DataGridViewRow row = new DataGridViewRow();
        //Address
        DataGridViewCell cellRowAddr = new DataGridViewTextBoxCell();
        cellRowAddr.Value = iLocation.ToString();
        row.Cells.Add(cellRowAddr);
        //Type
        DataGridViewCell cellRowType = new DataGridViewTextBoxCell();
        cellRowType.Value = "AI";
        row.Cells.Add(cellRowType);
        //Channel
        DataGridViewCell cellRowChannel = new DataGridViewTextBoxCell();
        cellRowChannel.Value = i.ToString();
        row.Cells.Add(cellRowChannel);
        //Value[Dec]
        DataGridViewCell cellRowValueDec = new DataGridViewTextBoxCell();
        cellRowValueDec.Value = "******";
        row.Cells.Add(cellRowValueDec);
        //Value[Hex]
        DataGridViewCell cellRowValueHex = new DataGridViewTextBoxCell();
        cellRowValueHex.Value = "******";
        row.Cells.Add(cellRowValueHex);
        //Value[Eng]
        DataGridViewCell cellRowValueEng = new DataGridViewTextBoxCell();
        cellRowValueEng.Value = "******";
        row.Cells.Add(cellRowValueEng);
        //Description
        DataGridViewCell cellRowDescription = new DataGridViewTextBoxCell();
        cellRowDescription.Value = "";
        row.Cells.Add(cellRowDescription);
        if (targetDataGridView.ColumnCount > 7)
        {
          DataGridViewCell cellReset = new DataGridViewButtonCell();
          // Labels such as "Ch-3" show which channel the button clears. The click handler uses the
          // row index, not this text.
          cellReset.Value = "Ch-" + i.ToString();
          row.Cells.Add(cellReset);
        }
        targetDataGridView.Rows.Add(row);
        iLocation++;
      }
    }
    // no need to update controller
    private void InitialConstructor()
    {
      // The range list is rebuilt for the module type. Each item pairs a display name with the
      // code that ApplyConfig writes.
      cmbxInputRange.Items.Clear();
      // A type other than the two handled here leaves the range and burnout lists empty and the
      // designer title unchanged.
      if (m_Adam6000Type == Adam6000Type.ADAM6217)
      { // 0-150mV / 0-500mV / 0-5V / +/-100mV / +/-150mV / +/-500mV / +/-1V / +/-2.5V
        // Add order is display order only. RefreshChannelRange finds an entry by its code, so
        // reordering does not change what gets selected.
        cmbxInputRange.Items.Add(new ComboItem(AnalogInput.GetRangeName(323), 323));
        cmbxInputRange.Items.Add(new ComboItem(AnalogInput.GetRangeName(322), 322));
        cmbxInputRange.Items.Add(new ComboItem(AnalogInput.GetRangeName(320), 320));
        cmbxInputRange.Items.Add(new ComboItem(AnalogInput.GetRangeName(260), 260));
        cmbxInputRange.Items.Add(new ComboItem(AnalogInput.GetRangeName(259), 259));
        cmbxInputRange.Items.Add(new ComboItem(AnalogInput.GetRangeName(385), 385));
        cmbxInputRange.Items.Add(new ComboItem(AnalogInput.GetRangeName(386), 386));
        cmbxInputRange.Items.Add(new ComboItem(AnalogInput.GetRangeName(384), 384));
        // Extra ranges are offered only when the firmware check passes.
        if (UtClass.ChkFwSup(ref adamUDP, 6.11f) == 1)
        { // 0-20V / 0-20mA / 4-20mA / +/-5V / +/-10V
          cmbxInputRange.Items.Add(new ComboItem(AnalogInput.GetRangeName(328), 328));
          cmbxInputRange.Items.Add(new ComboItem(AnalogInput.GetRangeName(327), 327));
          cmbxInputRange.Items.Add(new ComboItem(AnalogInput.GetRangeName(325), 325));
          cmbxInputRange.Items.Add(new ComboItem(AnalogInput.GetRangeName(262), 262));
          cmbxInputRange.Items.Add(new ComboItem(AnalogInput.GetRangeName(261), 261));
        }
        // The integration list is replaced only on firmware that passes this check. Otherwise the
        // designer's three 10SPS items remain, and their indices must match GetIntegrationIndex.
        if (UtClass.ChkFwDetailVersionSupport(ref adamUDP, "6.14 B07") == 1)
        {
          // 10SPS (50Hz rejection) / 10SPS (60Hz rejection) / 10SPS (50/60Hz rejection) / 100SPS / 250SPS
          cmbxIntegrationTime.Items.Clear();
          cmbxIntegrationTime.Items.Add("10SPS (50Hz rejection)");
          cmbxIntegrationTime.Items.Add("10SPS (60Hz rejection)");
          cmbxIntegrationTime.Items.Add("10SPS (50/60Hz rejection)");
          cmbxIntegrationTime.Items.Add("100SPS");
          cmbxIntegrationTime.Items.Add("250SPS");
        }
        // Item order matters: RefreshBurnoutDetectionValue compares against item 0.
        cmbxBurnoutDetectMode.Items.Add(new ComboItem("Up Scale", 0xFFFF));
        cmbxBurnoutDetectMode.Items.Add(new ComboItem("Down Scale", 0));
        lblTitle.Text = "ADAM-6217 (MODBUS)";
        // Status item 0 names the module, ahead of the polling text in item 1.
        m_statusBarMain.Items[0].Text = "ADAM-6217:";

        // From firmware 6.03 the calibration pair becomes Zero and Span. Otherwise the single
        // button keeps its designer text.
        if (UtClass.ChkFwSup(ref adamUDP, 6.03f) == 1)
        {
          btnAutoCalib.Text = "Zero";
          btnSpanCalib.Visible = true;
        }
        else
        {
          btnSpanCalib.Visible = false;
        }
      }
      else if (m_Adam6000Type == Adam6000Type.ADAM6218)
      { //Included 0-150mV / 0-500mV / 0-5V / +/-100mV / +/-150mV / +/-500mV / +/-1V / +/-2.5V / 
        //-20~20mA / 4~20mA / 0~20mA / +/-1mA / +/-5mA / +/-10mA / +/-20mA
        cmbxInputRange.Items.Add(new ComboItem(AnalogInput.GetRangeName(321), 321));
        // The second type's list has no firmware gate, so all of its ranges are always offered.
        cmbxInputRange.Items.Add(new ComboItem(AnalogInput.GetRangeName(320), 320));
        cmbxInputRange.Items.Add(new ComboItem(AnalogInput.GetRangeName(260), 260));
        cmbxInputRange.Items.Add(new ComboItem(AnalogInput.GetRangeName(258), 258));
        cmbxInputRange.Items.Add(new ComboItem(AnalogInput.GetRangeName(257), 257));
        cmbxInputRange.Items.Add(new ComboItem(AnalogInput.GetRangeName(385), 385));
        cmbxInputRange.Items.Add(new ComboItem(AnalogInput.GetRangeName(386), 386));
        cmbxInputRange.Items.Add(new ComboItem(AnalogInput.GetRangeName(384), 384));
        cmbxInputRange.Items.Add(new ComboItem(AnalogInput.GetRangeName(1057), 1057));
        cmbxInputRange.Items.Add(new ComboItem(AnalogInput.GetRangeName(1025), 1025));
        cmbxInputRange.Items.Add(new ComboItem(AnalogInput.GetRangeName(1121), 1121));
        cmbxInputRange.Items.Add(new ComboItem(AnalogInput.GetRangeName(1089), 1089));
        cmbxInputRange.Items.Add(new ComboItem(AnalogInput.GetRangeName(1153), 1153));
        cmbxInputRange.Items.Add(new ComboItem(AnalogInput.GetRangeName(1185), 1185));
        cmbxInputRange.Items.Add(new ComboItem(AnalogInput.GetRangeName(1217), 1217));
        // Same code pairing and order as for the first type, so RefreshBurnoutDetectionValue's
        // item-0 test still holds.
        cmbxBurnoutDetectMode.Items.Add(new ComboItem("Up Scale", 0xFFFF));
        cmbxBurnoutDetectMode.Items.Add(new ComboItem("Down Scale", 0));
        lblTitle.Text = "ADAM-6218 (MODBUS)";
        m_statusBarMain.Items[0].Text = "ADAM-6218:";

        // The same firmware gate as for the first type decides between the Zero/Span pair and the
        // single button.
        if (UtClass.ChkFwSup(ref adamUDP, 6.03f) == 1)
        {
          btnAutoCalib.Text = "Zero";
          btnSpanCalib.Visible = true;
        }
        else
        {
          btnSpanCalib.Visible = false;
        }
      }
      cbxChannel.Items.Clear();
      // The channel count sets the size of every grid and array below, and the "All" index used
      // across the form.
      m_iAiTotal = AnalogInput.GetChannelTotal(m_Adam6000Type);
      // Each grid gets exactly m_iAiTotal channel rows, so a row index equals a channel number
      // throughout the form.
      InitialDataGridviewAverageSetting(m_iAiTotal, ref dgViewAvg);
      InitialDataGridviewChannelMaskSetting(m_iAiTotal, ref dgViewChannelMask);
      // The Present, Max and Min grids take different register bases, so their Address columns
      // differ while their channel numbers match.
      InitialDataGridviewModbusGeneralRow(m_iAiValueStart, m_iAiTotal, ref dgViewModbusCurrent);
      InitialDataGridviewModbusGeneralRow(m_iAiHistMaxStart, m_iAiTotal, ref dgViewModbusMax);
      InitialDataGridviewModbusGeneralRow(m_iAiHistMinStart, m_iAiTotal, ref dgViewModbusMin);
      // This must run after InitialDataGridviewModbusGeneralRow, because that method clears the
      // rows. The AVG row has to land after the channel rows.
      InitialDataGridviewModbusAvgRow(m_iAiAvgStart, m_iAiTotal, ref dgViewModbusCurrent);
      InitialDataGridviewModbusAvgRow(m_iAiHistMaxAvg, m_iAiTotal, ref dgViewModbusMax);
      InitialDataGridviewModbusAvgRow(m_iAiHistMinAvg, m_iAiTotal, ref dgViewModbusMin);
      //
      for (int i = 0; i < m_iAiTotal; i++)
      {
        cbxChannel.Items.Add(i.ToString());
      }
      // "All" is added last so its index equals m_iAiTotal.
      cbxChannel.Items.Add("All");
      // These arrays are sized here and must exist before Load fills them from the module.
      m_bChEnabled = new bool[m_iAiTotal];
      m_bAvgEnabled = new bool[m_iAiTotal];
      // Every entry starts at 0 and stays so until RefreshChannelRange reads that channel.
      m_usRange = new ushort[m_iAiTotal];
    }
    //
    public void EnableCalibration(bool bEnable)
    {
      // Turning off the group box disables both calibration buttons together.
      gbxCalibration.Enabled = bEnable;
    }
    #endregion

    #region --System events
    /// <summary>
    /// Reads every setting from the module over adamUDP and then starts polling. A failed read
    /// appends a message to status item 2 and leaves the default in place.
    /// </summary>
    private void Form62XXAISetting_Load(object sender, System.EventArgs e)
    {
      // Channel 0 is skipped here. Setting cbxChannel to index 0 just below fires its change
      // handler, which reads channel 0 with i_bRefresh true and selects its range in the list.
      for (int i = 1; i < m_iAiTotal; i++)
      {
        RefreshChannelRange(i, false);
      }
      // That handler also enables timer1. No tick can run until Load returns on the UI thread, and
      // by then the interval below has been set.
      cbxChannel.SelectedIndex = 0;
      // refresh integration time
      RefreshIntegration();
      // refresh burnout
      RefreshBurnoutDetectionValue();
      // Channel enables must be read before the average grid, whose Status column comes from
      // m_bChEnabled.
      RefreshChannelEnabled(m_iAiTotal, ref dgViewChannelMask);
      RefreshAverageSetting(m_iAiTotal, ref dgViewAvg);
      // The counters start fresh for the status text.
      m_iFailCount = 0;
      m_iScanCount = 0;

      // m_iTimeout[3] is the polling interval; the trend chart button restores the same value.
      timer1.Interval = m_iTimeout[3];
      // This can lock calibration out regardless of firmware. The Span button's visibility is
      // decided separately in InitialConstructor.
      EnableCalibration(ClassBasicFcn.GetEnableCalibrationKey());

      // This resets the wait cursor set in the constructor.
      Cursor.Current = Cursors.Default;
      timer1.Enabled = true; // start polling view
    }
    private void chbxHideSettingPanel_CheckedChanged(object sender, System.EventArgs e)
    {
      // Hiding only collapses the config group. Polling and the channel tabs keep running.
      gbxAiConfigSetting.Visible = !chbxHideSettingPanel.Checked;
    }
    #endregion

    #region --Refresh settings
    private void RefreshIntegration()
    {
      byte byIntegration;
      if (adamUDP.AnalogInput().GetIntegration(out byIntegration))
      {
        // GetIntegrationIndex maps the module's code to a list index, and btnApplyIntegrationTime
        // maps back with GetIntegrationCode, so the list order must match both helpers.
        cmbxIntegrationTime.SelectedIndex = AnalogInput.GetIntegrationIndex(AdamType.Adam6200, byIntegration);
      }
      else
      {
        m_statusBarMain.Items[2].Text += "GetRangeCode() failed;";
      }
    }
    //
    private void RefreshBurnoutDetectionValue()
    {
      ushort usBurnout;
      if (adamUDP.AnalogInput().GetBurnoutDetect(out usBurnout))
      {
        // Only an exact match with the first item's code (0xFFFF) selects Up Scale. Any other
        // value read back shows Down Scale.
        if (((ComboItem)cmbxBurnoutDetectMode.Items[0]).GetCode() == usBurnout)
        {
          cmbxBurnoutDetectMode.SelectedIndex = 0;
        }
        else
        {
          cmbxBurnoutDetectMode.SelectedIndex = 1;
        }
      }
      else
      {
        m_statusBarMain.Items[2].Text += "GetBurnoutCode() failed;";
      }
    }
    //
    private bool RefreshAverageValue(int iAiChStart)
    {
      // With averaging off this reports success, so the Average tab never counts toward the
      // failure limit.
      if (m_bAverage)
      {
        int[] iData;
        // The average is a single register. It is scaled with the average range, not with any one
        // channel's range.
        if (adamModbus.Modbus().ReadHoldingRegs(iAiChStart, 1, out iData))
        {
          float fValue = AnalogInput.GetScaledValue(m_usAveRange, (ushort)iData[0]);
          string szFormat = AnalogInput.GetFloatFormat(m_usAveRange);
          txtAve.Text = fValue.ToString(szFormat) + " " + AnalogInput.GetUnitName(m_usAveRange);
          return true;
        }
      }
      else
      {
        txtAve.Text = "*****";
        return true;
      }
      // Reached only when averaging is on and the register read failed.
      return false;
    }
    //
    private void RefreshAverageSetting(int iAiChTotal, ref DataGridView targetDataGridView)
    {
      // If Select All was checked, clearing it fires its handler, which unchecks every Enable box
      // before the module's set is copied in.
      cbxSelectAllChAvg.Checked = false;
      bool[] bAverageEnabled;
      // Both reads must succeed, or the grid and m_bAverage keep their previous state.
      if (adamUDP.AnalogInput().GetInputRange(8, out m_usAveRange) &&
        adamUDP.AnalogInput().GetAverageChannelEnabled(iAiChTotal, out bAverageEnabled))
      {
        // This copies m_iAiTotal entries, so the array returned must hold at least that many.
        Array.Copy(bAverageEnabled, 0, m_bAvgEnabled, 0, m_iAiTotal);
        for (int i = 0; i < iAiChTotal; i++)
        {
          targetDataGridView.Rows[i].Cells[0].Value = m_bAvgEnabled[i];
          // The range column shows each channel's own code from m_usRange, so it is only as
          // current as the last RefreshChannelRange for that channel.
          targetDataGridView.Rows[i].Cells[2].Value = AnalogInput.GetRangeName(m_usRange[i]);
          // Status comes from the channel enable flags, which RefreshChannelEnabled must have
          // filled first.
          if (m_bChEnabled[i])
          {
            targetDataGridView.Rows[i].Cells[3].Value = "Enable";
          }
          else
          {
            targetDataGridView.Rows[i].Cells[3].Value = "Disable";
          }
        }
        //
        m_bAverage = false;
        // The description is built as, for example, channels 0 and 2 giving "Avg [0,2] : "
        // followed by the average range name. The m_bAverage flag doubles as a "need a comma"
        // flag.
        m_szAveChannel = "Avg [";
        for (int i = 0; i < m_iAiTotal; i++)
        {
          if (m_bAvgEnabled[i])
          {
            if (m_bAverage)
            {
              m_szAveChannel += ",";
            }
            m_szAveChannel += i.ToString();
            m_bAverage = true;
          }
        }
        // Both Modbus refresh methods write this string into the AVG row of their grid.
        m_szAveChannel = m_szAveChannel + "] : " + AnalogInput.GetRangeName(m_usAveRange);
      }
      else
      {
        m_statusBarMain.Items[2].Text += "GetAverageChannelEnabled() failed;";
      }
    }
    //
    private bool RefreshChannelValue(int iAiChStart, int iAiStatusStart, int iAiChTotal)
    {
      // Reads every channel in one block, scales it with that channel's range, then reads status
      // and fills the channel grid.
      int[] iAiAddr, iStatus;
      float[] fValue = new float[iAiChTotal];
      int okCount = 0;

      // Values are scaled and sent to the chart before the status read. If the status read then
      // fails, the chart still gets that sample, but the tick counts as a failure.
      if (adamModbus.Modbus().ReadHoldingRegs(iAiChStart, iAiChTotal, out iAiAddr))
      {
        for (int i = 0; i < iAiChTotal; i++)
        {
          // The raw register is cast to ushort, so the scaling helper sees the 16-bit word.
          fValue[i] = AnalogInput.GetScaledValue(m_usRange[i], (ushort)iAiAddr[i]);
        }
        //
        if (frmWaveScan != null)
        {
          // The chart takes doubles, so the floats are widened element by element.
          double[] dFValue = new double[fValue.Length];

          for (okCount = 0; okCount < fValue.Length; okCount++)
          {
            dFValue[okCount] = fValue[okCount];
          }
          frmWaveScan.RefreshWaveScanGraph(dFValue);
        }
        // Status is read as two registers per channel, so the read covers iAiChTotal * 2 words.
        // Only the first word of each pair, at index i*2, is passed on as that channel's status.
        if (adamModbus.Modbus().ReadHoldingRegs(iAiStatusStart, iAiChTotal * 2, out iStatus))
        {
          for (int i = 0; i < iAiChTotal; i++)
          {
            RefreshSingleChannel(i, ref dgViewChannelMask, fValue[i], (ushort)iStatus[i * 2]);
          }
          return true;
        }
      }
      return false;
    }
    //
    private void RefreshSingleChannel(int i_iIndex, ref DataGridView dgViewChannelMask, float i_fValue, ushort i_iAiStatus)
    {
      string strDigits;
      string szStatus = string.Empty;
      string delmiter = " , ";
      // The range name goes into the description whether or not the channel is enabled.
      string szRange = AnalogInput.GetRangeName(m_usRange[i_iIndex]);
      if (m_bChEnabled[i_iIndex])
      { //channel enable
        // Only a zero status word shows the scaled value. Any nonzero status replaces the value
        // column with text.
        if (i_iAiStatus == 0x0000)
        { //status is ok
          szStatus = string.Empty;
          strDigits = AnalogInput.GetFloatFormat(m_usRange[i_iIndex]);
          dgViewChannelMask.Rows[i_iIndex].Cells[2].Value = i_fValue.ToString(strDigits) + " " + AnalogInput.GetUnitName(m_usRange[i_iIndex]);
        }
        else
        { //else status show error
          // The bits are tested in order 0x0001, 0x0002, 0x0004, 0x0008, 0x0200, and only the
          // first set bit is shown. The delimiter branches therefore always start from an empty
          // szStatus. A status with none of these bits set shows an empty value.
          if ((i_iAiStatus & 0x0001) == 0x0001)
          {
            szStatus = "Fail to provide AI value (UART timeout)";
          }
          else if ((i_iAiStatus & 0x0002) == 0x0002)
          {
            szStatus = (szStatus == string.Empty) ? "Over Range" : szStatus + delmiter + "Over Range";
          }
          else if ((i_iAiStatus & 0x0004) == 0x0004)
          {
            szStatus = (szStatus == string.Empty) ? "Under Range" : szStatus + delmiter + "Under Range";
          }
          else if ((i_iAiStatus & 0x0008) == 0x0008)
          {
            szStatus = (szStatus == string.Empty) ? "Open Circuit (Burnout)" : szStatus + delmiter + "Open Circuit (Burnout)";
          }
          else if ((i_iAiStatus & 0x0200) == 0x0200)
          {
            szStatus = (szStatus == string.Empty) ? "Zero/Span Calibration Error" : szStatus + delmiter + "Zero/Span Calibration Error";
          }
          dgViewChannelMask.Rows[i_iIndex].Cells[2].Value = szStatus;
        }
        dgViewChannelMask.Rows[i_iIndex].Cells[3].Value = "Enable : " + szRange;
      }
      else
      { //channel disable
        // A disabled channel has its value cell cleared, so no stale reading remains.
        dgViewChannelMask.Rows[i_iIndex].Cells[2].Value = string.Empty;
        dgViewChannelMask.Rows[i_iIndex].Cells[3].Value = "Disable : " + szRange;
      }
    }
    //
    private void RefreshChannelEnabled(int iAiChTotal, ref DataGridView targetDataGridView)
    {
      cbxSelectAllChSetting.Checked = false;
      bool[] bChannelEnabled;
      if (adamUDP.AnalogInput().GetChannelEnabled(iAiChTotal, out bChannelEnabled))
      {
        // The module's flags become the shared state for every grid refresh. The checkboxes are
        // then reset to match, which discards unsaved edits.
        Array.Copy(bChannelEnabled, 0, m_bChEnabled, 0, iAiChTotal);
        for (int i = 0; i < iAiChTotal; i++)
        {
          targetDataGridView.Rows[i].Cells[0].Value = m_bChEnabled[i];
          // The value cell is blanked so the next poll fills it fresh.
          targetDataGridView.Rows[i].Cells[2].Value = string.Empty;
        }
      }
      else
      {
        m_statusBarMain.Items[2].Text += "GetChannelEnabled() failed;";
      }
    }
    //
    private void RefreshChannelRange(int i_iChannel, bool i_bRefresh)
    {
      ushort usRange;
      // Reads one channel's range code. On success m_usRange is updated even when the list
      // selection is left alone.
      if (adamUDP.AnalogInput().GetInputRange(i_iChannel, out usRange))
      {
        m_usRange[i_iChannel] = usRange;
        // Only the channel-selection path passes true. The bulk reads after ApplyConfig leave the
        // range list as it is.
        if (i_bRefresh)
        {
          // A linear search by code. A code that is not in the list leaves the previous selection.
          for (int i = 0; i < cmbxInputRange.Items.Count; i++)
          {
            if (((ComboItem)cmbxInputRange.Items[i]).GetCode() == usRange)
            {
              cmbxInputRange.SelectedIndex = i;
              break;
            }
          }
        }
      }
      else
      {
        m_statusBarMain.Items[2].Text += "GetRangeCode() failed;";
      }
    }
    #endregion
    //
    #region --ComboBox events
    private void cbxChannel_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      // Index m_iAiTotal is the trailing "All" item. It has no single channel range to load or row
      // to select.
      if (cbxChannel.SelectedIndex != m_iAiTotal)
      {
        // Polling is paused so the range read does not interleave with a timer poll on the same
        // sockets.
        timer1.Enabled = false;
        // Selecting a channel shows its current range in the range list, so Apply starts from the
        // module's value.
        RefreshChannelRange(cbxChannel.SelectedIndex, true);
        if (cbxChannel.SelectedIndex >= 0)
        {
          // The tab index decides which grid highlights the row. Indices 2 to 4 are the Present,
          // Max and Min grids.
          if (tabControlChannel.SelectedIndex == 0)
          {
            dgViewChannelMask.Rows[cbxChannel.SelectedIndex].Selected = true;
          }
          else if (tabControlChannel.SelectedIndex == 1)
          {
            dgViewAvg.Rows[cbxChannel.SelectedIndex].Selected = true;
          }
          else if (tabControlChannel.SelectedIndex == 2)
          {
            dgViewModbusCurrent.Rows[cbxChannel.SelectedIndex].Selected = true;
          }
          else if (tabControlChannel.SelectedIndex == 3)
          {
            dgViewModbusMax.Rows[cbxChannel.SelectedIndex].Selected = true;
          }
          else
          {
            dgViewModbusMin.Rows[cbxChannel.SelectedIndex].Selected = true;
          }
        }
        timer1.Enabled = true;
      }
    }
    #endregion
    #region --Apply methods
    //do integration
    private void ApplyIntegration(byte byIntegration, bool bShowDone)
    {
      // On success the value is read back, so the list shows what the module now reports.
      if (adamUDP.AnalogInput().SetIntegration(byIntegration))
      {
        // bShowDone lets a caller apply silently. Every caller in this class passes true.
        if (bShowDone)
        {
          MessageBox.Show("Change integration done!", "Information");
        }
        RefreshIntegration();
      }
      else
      {
        MessageBox.Show("Change integration failed!", "Error",
            MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }
    //
    private void ApplyBurnout(ushort usBurnout, bool bShowDone)
    {
      // Same write-then-read-back pattern as ApplyIntegration, for the burnout code.
      if (adamUDP.AnalogInput().SetBurnoutDetect(usBurnout))
      {
        if (bShowDone)
        {
          MessageBox.Show("Change burnout done!", "Information");
        }
        RefreshBurnoutDetectionValue();
      }
      else
      {
        MessageBox.Show("Change burnout failed!", "Error",
            MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }
    #endregion
    //
    #region --Button event
    private void btnApplyIntegrationTime_Click(object sender, System.EventArgs e)
    {
      timer1.Enabled = false;
      // The selected list index is turned into this module family's integration code before the
      // write.
      ApplyIntegration(AnalogInput.GetIntegrationCode(AdamType.Adam6200, cmbxIntegrationTime.SelectedIndex), true);
      timer1.Enabled = true;
    }
    #endregion
    //
    #region --Polling timer
    //
    private void timer1_Tick(object sender, System.EventArgs e)
    {
      // Once m_bIsJustSaveLoad is set, the next tick stops polling instead of reading.
      if (m_bIsJustSaveLoad)
      {
        timer1.Enabled = false;
      }
      else
      {
        // Status item 1 is rebuilt on each tick: this prefix, then a scan count, reconnect note or
        // failure count is appended.
        m_statusBarMain.Items[1].ForeColor = Color.Black;
        m_statusBarMain.Items[1].Text = "Polling (Interval=" + timer1.Interval.ToString() + "ms): ";
        //-----------------------------------------
        // Get analog value
        //-----------------------------------------
        bool bIsFinish;
        // Only the visible tab is polled, so each tick reads just the registers that tab shows.
        if (tabControlChannel.SelectedIndex == 0)
        { //Channel setting
          bIsFinish = RefreshChannelValue(m_iAiValueStart, m_iAiStatus, m_iAiTotal);
        }
        else if (tabControlChannel.SelectedIndex == 1)
        { //Average setting
          bIsFinish = RefreshAverageValue(m_iAiAvgStart);
        }
        else if (tabControlChannel.SelectedIndex == 2)
        { //Modbus value
          // The Present tab reads the same live value and average registers as the other live
          // tabs, showing raw decimal and hex beside the scaled value.
          bIsFinish = RefreshModbusValue(m_iAiValueStart, m_iAiAvgStart, ref dgViewModbusCurrent);
        }
        else if (tabControlChannel.SelectedIndex == 3)
        {
          // Tab 3 is Max and tab 4 is Min. They share one refresh method and differ only in their
          // bases.
          bIsFinish = RefreshModubsMaxMinValue(m_iAiHistMaxStart, m_iAiHistMaxAvg, ref dgViewModbusMax);
        }
        else
        {
          bIsFinish = RefreshModubsMaxMinValue(m_iAiHistMinStart, m_iAiHistMinAvg, ref dgViewModbusMin);
        }
        if (bIsFinish)
        {
          // After Load the scan count only grows. It is shown to the user as a progress sign.
          m_iScanCount++;
          m_iFailCount = 0;
          m_statusBarMain.Items[1].BackColor = Color.Lime;
          m_statusBarMain.Items[1].Text += m_iScanCount.ToString() + " times...";
        }
        else
        {
          // A reconnect is tried only when the socket reports it is down. A read that fails on a
          // live connection just counts as a failure.
          if (adamModbus != null && adamModbus.Connected == false)
          { //Re-connect Modbus
            // Disconnect comes before Connect, and Connect reuses the stored address and port over
            // TCP.
            adamModbus.Disconnect();
            if (adamModbus.Connect(adamModbus.GetIP(), ProtocolType.Tcp, adamModbus.GetPort()))
            {
              m_statusBarMain.Items[1].BackColor = Color.Lime;
              m_statusBarMain.Items[1].Text += "Reconnect() done.";
              // A successful reconnect returns early. That tick counts neither as a scan nor as a
              // failure.
              return;
            }
            else
            {
              // A failed reconnect still falls through and counts a failure.
              m_statusBarMain.Items[1].BackColor = Color.Yellow;
              m_statusBarMain.Items[1].Text += "Reconnect() failed!";
            }
          }
          m_iFailCount++;
          m_statusBarMain.Items[1].BackColor = Color.Yellow;
          m_statusBarMain.Items[1].Text += m_iFailCount.ToString() + " failures...";
        }
        // Polling stops on the sixth consecutive failure. A success resets the count, and so does
        // a tab change.
        if (m_iFailCount > 5)
        {
          timer1.Enabled = false;
          m_statusBarMain.Items[1].BackColor = Color.Red;
          m_statusBarMain.Items[1].ForeColor = Color.White;
          m_statusBarMain.Items[1].Text += " polling suspended!!";
          // The message box blocks until dismissed. The timer is already off, so no tick waits
          // behind it.
          MessageBox.Show("Failed more than 5 times! Please check the physical connection!", "Error",
                          MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        // This also fires while m_iScanCount is still 0, so every failed tick before the first
        // success collects.
        if ((m_iScanCount % 50) == 0)
        {
          GC.Collect();
        }

      }
    }
    /// <summary>
    /// Fills a Max or Min grid from its channel block and single average register. Both reads must
    /// succeed before anything is shown.
    /// </summary>
    private bool RefreshModubsMaxMinValue(int i_AiValueStart, int i_AiAvgStart, ref DataGridView dgViewModbus)
    {
      int iValue;
      int i;
      string szRange;
      int[] iAddr;
      int[] iAve;
      if (adamModbus.Modbus().ReadHoldingRegs(i_AiValueStart, m_iAiTotal, out iAddr) &&
          adamModbus.Modbus().ReadHoldingRegs(i_AiAvgStart, 1, out iAve))
      {
        float fValue;
        string strDigits;
        int iLocation = 40000 + i_AiValueStart;
        for (i = 0; i < m_iAiTotal; i++)
        {
          szRange = AnalogInput.GetRangeName(m_usRange[i]);
          // Disabled channels are still read in the same block, but their raw values are ignored
          // and placeholders are shown.
          if (m_bChEnabled[i])
          {
            // The raw word is shown in decimal and hex as read. Only the Eng column is scaled.
            iValue = iAddr[i];
            fValue = AnalogInput.GetScaledValue(m_usRange[i], (ushort)iValue);
            strDigits = AnalogInput.GetFloatFormat(m_usRange[i]);
            dgViewModbus.Rows[i].Cells[3].Value = iValue.ToString();
            // X04 gives four upper-case hex digits, for example 4660 becomes "1234".
            dgViewModbus.Rows[i].Cells[4].Value = iValue.ToString("X04");
            dgViewModbus.Rows[i].Cells[5].Value = fValue.ToString(strDigits) + " " + AnalogInput.GetUnitName(m_usRange[i]);
            dgViewModbus.Rows[i].Cells[6].Value = "Enable : " + szRange;
          }
          else
          {
            dgViewModbus.Rows[i].Cells[3].Value = "*****";
            dgViewModbus.Rows[i].Cells[4].Value = "*****";
            dgViewModbus.Rows[i].Cells[5].Value = "*****";
            dgViewModbus.Rows[i].Cells[6].Value = "Disable : " + szRange;
          }
          iLocation++;
        }
        // The average register is always read, since the read is part of the success test, but it
        // is shown only when some channel is averaged.
        if (m_bAverage)
        {
          iValue = iAve[0];
          fValue = AnalogInput.GetScaledValue(m_usAveRange, (ushort)iValue);
          strDigits = AnalogInput.GetFloatFormat(m_usAveRange);
          // i equals m_iAiTotal after the loop, so this writes into the AVG row added last.
          dgViewModbus.Rows[i].Cells[3].Value = iValue.ToString();
          dgViewModbus.Rows[i].Cells[4].Value = iValue.ToString("X04");
          dgViewModbus.Rows[i].Cells[5].Value = fValue.ToString(strDigits) + " " + AnalogInput.GetUnitName(m_usAveRange);
          dgViewModbus.Rows[i].Cells[6].Value = m_szAveChannel;
        }
        else
        {
          dgViewModbus.Rows[i].Cells[3].Value = "*****";
          dgViewModbus.Rows[i].Cells[4].Value = "*****";
          dgViewModbus.Rows[i].Cells[5].Value = "*****";
          dgViewModbus.Rows[i].Cells[6].Value = "Average disabled";
        }
        return true;
      }
      return false;
    }
    //
    private bool RefreshModbusValue(int i_AiValueStart, int i_AiAvgStart, ref DataGridView dgViewModbus)
    {
      int iValue;
      int i;
      string szRange;
      int[] iAddr;
      int[] iAve;
      // The same read-and-fill steps as RefreshModubsMaxMinValue, applied to the live registers. A
      // change to the layout of one needs the same change in the other.
      if (adamModbus.Modbus().ReadHoldingRegs(i_AiValueStart, m_iAiTotal, out iAddr) &&
          adamModbus.Modbus().ReadHoldingRegs(i_AiAvgStart, 1, out iAve))
      {
        float fValue;
        string strDigits;
        int iLocation = 40000 + i_AiValueStart;
        for (i = 0; i < m_iAiTotal; i++)
        {
          szRange = AnalogInput.GetRangeName(m_usRange[i]);
          // The enable flags come from the last RefreshChannelEnabled, so a change made outside
          // this form shows only after a tab switch or Reset.
          if (m_bChEnabled[i])
          {
            iValue = iAddr[i];
            fValue = AnalogInput.GetScaledValue(m_usRange[i], (ushort)iValue);
            strDigits = AnalogInput.GetFloatFormat(m_usRange[i]);
            dgViewModbus.Rows[i].Cells[3].Value = iValue.ToString();
            dgViewModbus.Rows[i].Cells[4].Value = iValue.ToString("X04");
            dgViewModbus.Rows[i].Cells[5].Value = fValue.ToString(strDigits) + " " + AnalogInput.GetUnitName(m_usRange[i]);
            dgViewModbus.Rows[i].Cells[6].Value = "Enable : " + szRange;
          }
          else
          {
            dgViewModbus.Rows[i].Cells[3].Value = "*****";
            dgViewModbus.Rows[i].Cells[4].Value = "*****";
            dgViewModbus.Rows[i].Cells[5].Value = "*****";
            dgViewModbus.Rows[i].Cells[6].Value = "Disable : " + szRange;
          }
          iLocation++;
        }
        // The AVG row is at index m_iAiTotal, added by InitialDataGridviewModbusAvgRow after the
        // channel rows.
        if (m_bAverage)
        {
          iValue = iAve[0];
          fValue = AnalogInput.GetScaledValue(m_usAveRange, (ushort)iValue);
          strDigits = AnalogInput.GetFloatFormat(m_usAveRange);
          // i equals m_iAiTotal after the loop, so this writes into the AVG row.
          dgViewModbus.Rows[i].Cells[3].Value = iValue.ToString();
          dgViewModbus.Rows[i].Cells[4].Value = iValue.ToString("X04");
          dgViewModbus.Rows[i].Cells[5].Value = fValue.ToString(strDigits) + " " + AnalogInput.GetUnitName(m_usAveRange);
          dgViewModbus.Rows[i].Cells[6].Value = m_szAveChannel;
        }
        else
        {
          dgViewModbus.Rows[i].Cells[3].Value = "*****";
          dgViewModbus.Rows[i].Cells[4].Value = "*****";
          dgViewModbus.Rows[i].Cells[5].Value = "*****";
          dgViewModbus.Rows[i].Cells[6].Value = "Average disabled";
        }
        return true;
      }
      return false;
    }
    //
    private void btnMaxRstCh_Click(int i_iChStart, int i_iChNo)
    {
      // The coil address is the reset base plus the channel. For example, base 0 and channel 3
      // gives coil 3. Writing 1 asks the module to clear the stored extreme, and the grid is then
      // re-read at once.
      int address = i_iChStart + i_iChNo;
      // Polling is paused so the coil write and the re-read that follows are not mixed with a
      // tick's reads.
      timer1.Enabled = false;
      if (adamModbus.Modbus().ForceSingleCoil(address, 1))
      {
        // Re-reads the whole Max grid, including its AVG row, right after the reset.
        RefreshModubsMaxMinValue(m_iAiHistMaxStart, m_iAiHistMaxAvg, ref dgViewModbusMax);
      }
      else
      {
        MessageBox.Show("Reset maximum value failed!", "Error",
            MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
      timer1.Enabled = true;
    }
    //
    private void btnMinRstCh_Click(int i_iChStart, int i_iChNo)
    {
      // Same addressing as the max reset: the reset base plus the channel number, written with 1.
      int address = i_iChStart + i_iChNo;
      // Same pause as the max reset, around the coil write and the Min grid re-read.
      timer1.Enabled = false;
      if (adamModbus.Modbus().ForceSingleCoil(address, 1))
      {
        // Re-reads the whole Min grid at once, so the cleared value shows without waiting for a
        // tick.
        RefreshModubsMaxMinValue(m_iAiHistMinStart, m_iAiHistMinAvg, ref dgViewModbusMin);
      }
      else
      {
        MessageBox.Show("Reset minimum value failed!", "Error",
            MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
      timer1.Enabled = true;
    }
    #endregion
    //
    #region --Setting panel events
    #region --Tabcontrol events
    private void tabControlChannel_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      // Switching tabs re-reads the settings shown on that tab and clears the failure count with
      // polling paused.
      timer1.Enabled = false;
      // Only the two settings tabs re-read configuration. The Modbus tabs get new data on the next
      // tick.
      if (tabControlChannel.SelectedIndex == 0)
      {
        RefreshChannelEnabled(m_iAiTotal, ref dgViewChannelMask);
      }
      else if (tabControlChannel.SelectedIndex == 1)
      {
        RefreshAverageSetting(m_iAiTotal, ref dgViewAvg);
      }
      // Clearing the failure count gives the newly visible tab a fresh streak of six attempts.
      m_iFailCount = 0;
      timer1.Enabled = true;
    }
    #endregion
    //
    #region --Locate function
    //
    private void btnEnableLocate_Click(object sender, System.EventArgs e)
    {
      // The locate command is "#", the module address as two hex digits, "FQ", then 1 or 0 and a
      // carriage return. For example, address 1 enabling locate sends "#01FQ1\r".
      string Command = "#" + ((AdamBase)adamModbus.Modbus()).Address.ToString("X02") + "FQ";
      // Uses the Modbus socket for an ASCII transaction. The module address comes from the Modbus
      // object cast to AdamBase.
      string Response;
      //
      if (btnEnableLocate.Text == "Enable")
      {
        // The button text is the only record of the locate state. It flips only after the module
        // answers, so a failed command leaves it unchanged.
        Command = Command + "1\r";
        if (adamModbus.AdamTransaction(Command, out Response))
        {
          btnEnableLocate.Text = "Disable";
        }
        else
        {
          MessageBox.Show("Locate module failed!", "Error",
            MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
      }
      else
      {
        Command = Command + "0\r";
        if (adamModbus.AdamTransaction(Command, out Response))
        {
          btnEnableLocate.Text = "Enable";
        }
        else
        {
          MessageBox.Show("Locate module failed!", "Error",
            MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
      }
    }
    #endregion
    //
    #region --Trend log function
    //
    private void btnTrendLog_Click(object sender, System.EventArgs e)
    {
      timer1.Enabled = false;

      // Range limits and units are computed per channel from m_usRange, so the chart can scale
      // each trace to its own range.
      float[] m_fRangeHigh = new float[m_iAiTotal];
      float[] m_fRangeLow = new float[m_iAiTotal];
      string[] strUnit = new string[m_iAiTotal];
      for (int i = 0; i < m_iAiTotal; i++)
      {
        AnalogInput.GetRangeHighLow(m_usRange[i], out m_fRangeHigh[i], out m_fRangeLow[i]);
        strUnit[i] = AnalogInput.GetUnitName(m_usRange[i]);
      }


      // Only this slot is cleared; the actual disposal happens after ShowDialog below.
      if (frmWaveScan != null)
      {
        frmWaveScan = null;
      }
      // The dialog gets the polling timer and the enable array by reference. The interval is
      // restored afterwards so whatever the chart left on the shared timer does not carry over.
      frmWaveScan = new FormWaveScan(m_Adam6000Type.ToString(), ref timer1, ref m_bChEnabled,
                       m_iAiTotal, ref m_fRangeHigh, ref m_fRangeLow, ref strUnit, m_iTimeout[3]);

      // While the dialog is open, frmWaveScan is set, so any tick that runs RefreshChannelValue
      // passes its samples to the chart.
      frmWaveScan.ShowDialog();
      // Disposing the dialog and clearing the slot stop RefreshChannelValue from feeding a closed
      // chart.
      frmWaveScan.Dispose();
      frmWaveScan = null;

      // The interval is reset from m_iTimeout[3], the same value Load used.
      timer1.Interval = m_iTimeout[3];
      timer1.Enabled = true;
    }
    #endregion
    //
    private void btnApplyAIConfig_Click(object sender, System.EventArgs e)
    {
      timer1.Enabled = false;
      // Both indices come straight from the two lists. The range index picks the ComboItem whose
      // code is written.
      ApplyConfig(cbxChannel.SelectedIndex, cmbxInputRange.SelectedIndex, true);
      timer1.Enabled = true;
    }
    #region --Apply method
    /// <summary>
    /// idxChannel equal to m_iAiTotal means "All". A channel that is in the average set cannot
    /// change range on its own.
    /// </summary>
    private void ApplyConfig(int idxChannel, int idxRange, bool bShowDone)
    {
      int i;
      ushort usRange;
      bool bFlag = false;
      bool[] bAverageEnabled;

      // The average set is fetched fresh from the module, not taken from m_bAvgEnabled, so unsaved
      // ticks on the Average tab do not count.
      if (!adamUDP.AnalogInput().GetAverageChannelEnabled(m_iAiTotal, out bAverageEnabled))
      {
        m_statusBarMain.Items[1].Text += "GetAverageChannelEnabled() failed;";
      }

      if (idxChannel != m_iAiTotal)
      {
        //check this channel is enabled as average or not
        i = idxChannel;
        // A failed average read leaves bAverageEnabled null, and null counts as "not averaged", so
        // the range write still goes ahead.
        if (bAverageEnabled != null && i < bAverageEnabled.Length && bAverageEnabled[i])
        { bFlag = true; }

        if (bFlag == false)
        {
          // The code comes from the selected ComboItem, not from the list index.
          usRange = ((ComboItem)cmbxInputRange.Items[idxRange]).GetCode();
          if (adamUDP.AnalogInput().SetInputRange(i, usRange))
          {
            // A short pause after the write, before the range is read back for this channel.
            System.Threading.Thread.Sleep(50);
            if (bShowDone)
            {
              MessageBox.Show("Change range configuration done!", "Information");
            }
            // The range is read back so that m_usRange, which drives scaling, matches the module.
            RefreshChannelRange(i, false);
            // The Average tab shows ranges, so it is refreshed only when visible. The other tabs
            // pick up the new range on the next tick.
            if (tabControlChannel.SelectedIndex == 1)
            {
              RefreshAverageSetting(m_iAiTotal, ref dgViewAvg);
            }
          }
          else
          {
            MessageBox.Show("Change range configuration failed!", "Error",
              MessageBoxButtons.OK, MessageBoxIcon.Error);
          }
        }
        else
        {
          MessageBox.Show("This channel is used for average!\nIf you want to change the input range, the average channel has to be set disable.", "Error",
              MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
      }
      else
      {
        bFlag = false;
        for (i = 0; i < m_iAiTotal; i++)
        {
          // In "All" mode the change is refused only when some averaged channel would actually
          // change range. Averaged channels already on the chosen range do not block it.
          if (m_usRange[i] != ((ComboItem)cmbxInputRange.Items[idxRange]).GetCode()
          && bAverageEnabled != null && i < bAverageEnabled.Length && bAverageEnabled[i])
          {
            bFlag = true;
            break;
          }
        }

        if (bFlag == false)
        {
          bool bOK = true;
          usRange = ((ComboItem)cmbxInputRange.Items[idxRange]).GetCode();
          // A non-modal progress window. Update forces a repaint, because the loop below keeps the
          // message pump from running.
          FormPrompt Prompt = new FormPrompt();
          Prompt.label1.Text = "Set Input Range.....";
          Prompt.Show();
          Prompt.IncreaseBar(0);
          Prompt.Update();
          for (i = 0; i < m_iAiTotal; i++)
          {
            if (usRange != m_usRange[i])
            {
              // bOK is overwritten by each write, so it reflects only the last write actually
              // issued. Channels already on the target range are skipped and leave it unchanged.
              bOK = adamUDP.AnalogInput().SetInputRange(i, usRange);
              // Each write is followed by a 100 ms pause, so eight changed channels take about 0.8
              // s.
              System.Threading.Thread.Sleep(100);
            }
            // The bar advances before each step. With 8 channels and a maximum of 100 it shows 0,
            // 12, 25 … 87, then jumps to 100 only on success.
            Prompt.IncreaseBar(Prompt.progressBar1.Maximum * i / m_iAiTotal);
            Prompt.Update();
          }
          // The prompt closes in both branches. Only success first shows the bar at 100.
          if (bOK)
          {
            Prompt.IncreaseBar(100);
            Prompt.Update();
            Prompt.Close();
            Prompt = null;
          }
          else
          {
            Prompt.Close();
            Prompt = null;
          }

          if (bOK)
          {
            if (bShowDone)
            {
              MessageBox.Show("Change range configuration done!", "Information");
            }
            // This gives the module time after the batch of range writes before ranges are read
            // back into m_usRange.
            Thread.Sleep(500);
            // Every channel is read back, including the ones that were skipped, so m_usRange
            // matches the module.
            for (i = 0; i < m_iAiTotal; i++)
            {
              RefreshChannelRange(i, false);
            }
            if (tabControlChannel.SelectedIndex == 1)
            {
              RefreshAverageSetting(m_iAiTotal, ref dgViewAvg);
            }
          }
          else
          {
            MessageBox.Show("Change range configuration failed!", "Error",
              MessageBoxButtons.OK, MessageBoxIcon.Error);
          }
        }
        else
        {
          MessageBox.Show("Some channel is used for average!\nIf you want to change the input range, the average channel has to be set disable.", "Error",
              MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
      }
    }
    #endregion
    //
    #region --Average function
    //AverageChannel event
    private void btnResetAvg_Click(object sender, System.EventArgs e)
    {
      // Discards unsaved checkbox edits by reading the module's average set again.
      RefreshAverageSetting(m_iAiTotal, ref dgViewAvg);
    }
    //
    private void btnApplyAvg_Click(object sender, System.EventArgs e)
    {
      // Stays true unless two checked channels turn out to have different ranges.
      bool bRangeIsSame = true;
      bool bOK;
      bool[] bAverageEnabled;
      int cN;
      ushort usAvgRange = 0xFFFF;
      //
      timer1.Enabled = false;
      // The device's average set is cleared only after the range check below passes, just before
      // the new set is written. If the checked channels turn out to have mixed ranges, the error
      // is shown and the device keeps its existing set.
      bAverageEnabled = new bool[m_iAiTotal];
      bOK = true;
      if (bOK)
      { //Checked the range of enabled channel is same or not, if
        //not same, you can not apply the setting
        for (cN = 0; cN < m_iAiTotal; cN++)
        {
          // The unchecked cells were initialised to false, so the cast never sees null.
          bAverageEnabled[cN] = (bool)dgViewAvg.Rows[cN].Cells[0].Value;
        }
        // usAvgRange takes the range of the first checked channel. If nothing is checked it stays
        // 0xFFFF and the comparison loop finds no mismatch, so an empty selection is written as
        // "no channel averaged".
        for (cN = 0; cN < m_iAiTotal; cN++)
        {
          if (bAverageEnabled[cN])
          {
            // Ranges come from m_usRange, the values last read from the module, not from the range
            // list's current selection.
            usAvgRange = m_usRange[cN];
            break;
          }
        }
        // Every checked channel must share one range. For example, channels 0 and 2 both on the
        // same range pass, but one channel on a different range fails the whole apply.
        for (cN = 0; cN < m_iAiTotal; cN++)
        {
          if (bAverageEnabled[cN])
          {
            if (usAvgRange != m_usRange[cN])
            { //Be false while the range of all selected channels are not the same
              bRangeIsSame = false;
              break;
            }
          }
        }
      }
      // A mixed-range selection skips both writes and shows an error, leaving the checkboxes as
      // the user set them.
      if (bRangeIsSame)
      {
        if (bOK)
        {
          // Writing an all-false array clears the set first. Only if that succeeds is the new set
          // written, so a failed clear skips the second write.
          bOK = adamUDP.AnalogInput().SetAverageChannelEnabled(new bool[m_iAiTotal]);
          if (bOK)
          {
            //ReWrite again
            bOK = adamUDP.AnalogInput().SetAverageChannelEnabled(bAverageEnabled);
          }
        }
        if (bOK)
        {
          // The grid is re-read only on success. After a failure the checkboxes keep the user's
          // edits.
          MessageBox.Show("Change average channel setting done!", "Information");
          RefreshAverageSetting(m_iAiTotal, ref dgViewAvg);
        }
        else
        {
          MessageBox.Show("Change average channel setting failed!", "Error",
            MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
      }
      else
      {
        MessageBox.Show("The input range of slected channels for average must be the same!", "Error",
          MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
      timer1.Enabled = true;
    }
    #endregion
    //
    #region --Channel setting function
    //Channel setting event
    private void btnApplyCh_Click(object sender, System.EventArgs e)
    {
      timer1.Enabled = false;
      // One flag per channel, in row order, which is the order SetChannelEnabled receives them.
      bool[] bChEnabled = new bool[m_iAiTotal];
      for (int i = 0; i < m_iAiTotal; i++)
      {
        // The cell values are cast directly, so every Enable cell must hold a bool. The grid init
        // and refresh code always set one.
        bChEnabled[i] = (bool)dgViewChannelMask.Rows[i].Cells[0].Value;
      }
      ApplyCh(bChEnabled, true);
      timer1.Enabled = true;
    }
    #region --Apply function
    /// <summary>
    /// On success the grid is re-read from the module rather than trusting the checkboxes.
    /// </summary>
    private void ApplyCh(bool[] bChEnabled, bool bShowDone)
    {
      // All channels' flags are written in one call. There is no per-channel write.
      if (adamUDP.AnalogInput().SetChannelEnabled(bChEnabled))
      {
        if (bShowDone)
        {
          MessageBox.Show("Change channel setting done!", "Information");
        }
        RefreshChannelEnabled(m_iAiTotal, ref dgViewChannelMask);
      }
      else
      {
        MessageBox.Show("Change channel setting failed!", "Error",
          MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }
    #endregion
    //
    private void cbxSelectAllChSetting_CheckedChanged(object sender, System.EventArgs e)
    {
      // Only the grid changes. Nothing is sent to the module until Apply.
      for (int i = 0; i < dgViewChannelMask.Rows.Count; i++)
      {
        dgViewChannelMask.Rows[i].Cells[0].Value = cbxSelectAllChSetting.Checked;
      }
    }
    //
    private void cbxSelectAllChAvg_CheckedChanged(object sender, System.EventArgs e)
    {
      // Edits stay local until Apply. Reset or a tab switch re-reads the module and discards them.
      for (int i = 0; i < dgViewAvg.Rows.Count; i++)
      {
        dgViewAvg.Rows[i].Cells[0].Value = cbxSelectAllChAvg.Checked;
      }
    }
    //
    private void btnResetCh_Click(object sender, System.EventArgs e)
    {
      // Discards unsaved checkbox changes by reading the module's enable flags again.
      RefreshChannelEnabled(m_iAiTotal, ref dgViewChannelMask);
    }
    #endregion
    //
    #region --Burnout function
    //
    private void btnApplyBurnoutDetectMode_Click(object sender, System.EventArgs e)
    {
      timer1.Enabled = false;
      // The code of the selected item, 0xFFFF or 0, is what gets written.
      ApplyBurnout(((ComboItem)cmbxBurnoutDetectMode.Items[cmbxBurnoutDetectMode.SelectedIndex]).GetCode(), true);
      timer1.Enabled = true;
    }
    #endregion
    #region --Calibration function
    /// <summary>
    ///   Do module AI calibration.
    /// </summary>
    private void btnAutoCalib_Click(object sender, System.EventArgs e)
    {
      string m_szPromptTitle;
      string zeroCalName;
      FormAICalibration frmAICaliration;
      bool bSupMultiRng = false;
      // This handler always runs zero-type calibration. The Span button has its own handler.
      FormAICalibration.CaliType anAction = FormAICalibration.CaliType.Zero;


      timer1.Enabled = false;
      //we need wait until event occured
      adamUDP.SetTimeout(6000, 6000, 15000);

      // From firmware 6.03 the dialog receives either a zero calibration name or a per-range list.
      // Older firmware gets the plain auto dialog with only a title.
      if (UtClass.ChkFwSup(ref adamUDP, 6.03f) == 1)
      {
        if (m_Adam6000Type == Adam6000Type.ADAM6217)
        {
          m_szPromptTitle = "ADAM-6217 Zero calibration";
          // Per-range calibration lists need firmware 6.13 and are offered only for the first
          // module type.
          if (UtClass.ChkFwSup(ref adamUDP, 6.13f) == 1)
          {
            bSupMultiRng = true;
          }
        }
        else if (m_Adam6000Type == Adam6000Type.ADAM6218)
        {
          m_szPromptTitle = "ADAM-6218 Zero calibration";
        }
        else
        {
          m_szPromptTitle = "ADAM-6XXX Zero calibration";
        }

        // The ranges are boxed into an object array because BuildCalibItemList takes that type.
        if (bSupMultiRng)
        {
          object[] obRng = new object[m_usRange.Length];

          for (int i = 0; i < m_usRange.Length; i++)
          {
            obRng[i] = m_usRange[i];
          }

          List<CalibrationItem> lstChoosenChl = FormAICalibration.BuildCalibItemList(obRng, m_Adam6000Type, anAction);
          frmAICaliration = new FormAICalibration(ref adamUDP, anAction, -1, m_szPromptTitle, lstChoosenChl);
        }
        else
        {
          // Without multi-range support, the calibration name comes from channel 0's range only.
          zeroCalName = AnalogInput.GetZeroCalibrationName(m_Adam6000Type, m_usRange[0]);
          frmAICaliration = new FormAICalibration(ref adamUDP, anAction, -1, m_szPromptTitle, zeroCalName);
        }
      }
      else
      {
        if (m_Adam6000Type == Adam6000Type.ADAM6217)
        {
          m_szPromptTitle = "ADAM-6217 Auto calibration";
        }
        else if (m_Adam6000Type == Adam6000Type.ADAM6218)
        {
          m_szPromptTitle = "ADAM-6218 Auto calibration";
        }
        else
        {
          m_szPromptTitle = "ADAM-6XXX Auto calibration";
        }

        frmAICaliration = new FormAICalibration(ref adamUDP, anAction, -1, m_szPromptTitle);
      }
      // The dialog is modal, so polling stays off and the long UDP timeouts stay in force until it
      // closes.
      frmAICaliration.ShowDialog();
      frmAICaliration.Dispose();
      frmAICaliration = null;
      //we need wait until event occured
      adamUDP.SetTimeout(m_iTimeout[0], m_iTimeout[1], m_iTimeout[2]);
      timer1.Enabled = true;
    }

    private void btnSpanCalib_Click(object sender, EventArgs e)
    {
      string m_szPromptTitle;
      string spanCalName;
      FormAICalibration frmAICaliration;
      bool bSupMultiRng = false;
      FormAICalibration.CaliType anAction = FormAICalibration.CaliType.Span;

      // Below firmware 6.03 this handler does nothing; the button is also hidden in that case.
      if (UtClass.ChkFwSup(ref adamUDP, 6.03f) == 1)
      {
        timer1.Enabled = false;
        // Only the first module type can get the per-range list. Every other type falls to the
        // channel-0 span name.
        if (m_Adam6000Type == Adam6000Type.ADAM6217)
        {
          m_szPromptTitle = "ADAM-6217 Span calibration";
          if (UtClass.ChkFwSup(ref adamUDP, 6.13f) == 1)
          {
            bSupMultiRng = true;
          }
        }
        else
        {
          m_szPromptTitle = "ADAM-62XX Span calibration";
        }

        if (bSupMultiRng)
        {
          object[] obRng = new object[m_usRange.Length];

          for (int i = 0; i < m_usRange.Length; i++)
          {
            obRng[i] = m_usRange[i];
          }

          List<CalibrationItem> lstChoosenChl = FormAICalibration.BuildCalibItemList(obRng, m_Adam6000Type, anAction);
          frmAICaliration = new FormAICalibration(ref adamUDP, anAction, -1, m_szPromptTitle, lstChoosenChl);
        }
        else
        {
          // As in the zero path, the name follows channel 0's range only.
          spanCalName = AnalogInput.GetSpanCalibrationName(m_Adam6000Type, m_usRange[0]);
          frmAICaliration = new FormAICalibration(ref adamUDP, anAction, -1, m_szPromptTitle, spanCalName);
        }
        // Modal, like the zero dialog. Polling resumes only after it is disposed.
        frmAICaliration.ShowDialog();
        frmAICaliration.Dispose();
        frmAICaliration = null;
        timer1.Enabled = true;
      }//if legal version support Auto span Calibration
    }
    private void dgViewChannelMask_CellClick(object sender, DataGridViewCellEventArgs e)
    {
      // This excludes the header row (-1) and the AVG row (m_iAiTotal), neither of which maps to a
      // channel entry.
      if ((e.RowIndex < cbxChannel.Items.Count) && (e.RowIndex < m_iAiTotal) && (e.RowIndex >= 0))
      {
        cbxChannel.SelectedIndex = e.RowIndex;
      }
    }

    /// <summary>
    /// Clicking any cell of a channel row selects that channel, which loads its range through
    /// cbxChannel's handler.
    /// </summary>
    private void dgViewAvg_CellClick(object sender, DataGridViewCellEventArgs e)
    {
      if ((e.RowIndex < cbxChannel.Items.Count) && (e.RowIndex < m_iAiTotal) && (e.RowIndex >= 0))
      {
        cbxChannel.SelectedIndex = e.RowIndex;
      }
    }

    /// <summary>
    /// Same row-to-channel mapping as the other grids. The AVG row and header are ignored.
    /// </summary>
    private void dgViewModbusCurrent_CellClick(object sender, DataGridViewCellEventArgs e)
    {
      if ((e.RowIndex < cbxChannel.Items.Count) && (e.RowIndex < m_iAiTotal) && (e.RowIndex >= 0))
      {
        cbxChannel.SelectedIndex = e.RowIndex;
      }
    }

    private void dgViewModbusMax_CellClick(object sender, DataGridViewCellEventArgs e)
    {
      // A row index of -1 is the header row, so header clicks never trigger a reset.
      if (e.ColumnIndex == dgViewModbusMax.Columns["ColumnMaxResetButton"].Index && e.RowIndex >= 0)//Check if click is on specific column 
      {
        // Row m_iAiTotal is the AVG row, which resets the average coil at offset 0. Any other row
        // resets that channel's coil.
        if (e.RowIndex != m_iAiTotal)
        {
          // The row index is the channel number, so a click on row 3 writes coil
          // m_iAiResetHistMaxStart + 3.
          btnMaxRstCh_Click(m_iAiResetHistMaxStart, e.RowIndex);
        }
        else
        {
          btnMaxRstCh_Click(m_iAiResetHistMaxAvg, 0);
        }
      }
      // A reset click also selects the channel, which pauses the timer again for the range read.
      if ((e.RowIndex < cbxChannel.Items.Count) && (e.RowIndex < m_iAiTotal) && (e.RowIndex >= 0))
      {
        cbxChannel.SelectedIndex = e.RowIndex;
      }
    }

    private void dgViewModbusMin_CellClick(object sender, DataGridViewCellEventArgs e)
    {
      if (e.ColumnIndex == dgViewModbusMin.Columns["ColumnMinResetButton"].Index && e.RowIndex >= 0)//Check if click is on specific column 
      {
        if (e.RowIndex != m_iAiTotal)
        {
          // The row index is the channel number, added to the minimum reset base.
          btnMinRstCh_Click(m_iAiResetHistMinStart, e.RowIndex);
        }
        else
        {
          // The average reset passes offset 0, so the coil written is m_iAiResetHistMinAvg itself.
          btnMinRstCh_Click(m_iAiResetHistMinAvg, 0);
        }
      }
      // The row is selected after any reset, as in the Max grid.
      if ((e.RowIndex < cbxChannel.Items.Count) && (e.RowIndex < m_iAiTotal) && (e.RowIndex >= 0))
      {
        cbxChannel.SelectedIndex = e.RowIndex;
      }
    }

    #endregion
    #endregion

    #region Windows Form Designer generated code
    /// <summary>
    /// Releases components, which own imgListTpg and timer1.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Builds a title row with the locate panel, then a setting group and a five-tab channel area.
    /// The tab order (Channel, Average, Present, Max, Min) gives the indices that the tick and the
    /// tab and channel handlers switch on.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form62XXAISetting));
      this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
      this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
      this.panelLocateFunction = new System.Windows.Forms.Panel();
      this.label68 = new System.Windows.Forms.Label();
      this.btnEnableLocate = new System.Windows.Forms.Button();
      this.lblTitle = new System.Windows.Forms.Label();
      this.tabControlMain = new System.Windows.Forms.TabControl();
      this.tabPageAI = new System.Windows.Forms.TabPage();
      this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
      this.flyPanelInfo = new System.Windows.Forms.FlowLayoutPanel();
      this.gbxAiConfigSetting = new System.Windows.Forms.GroupBox();
      this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
      this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
      this.gbxSelectedItems = new System.Windows.Forms.GroupBox();
      this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
      this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
      this.label1 = new System.Windows.Forms.Label();
      this.cmbxInputRange = new System.Windows.Forms.ComboBox();
      this.flowLayoutPanel6 = new System.Windows.Forms.FlowLayoutPanel();
      this.label5 = new System.Windows.Forms.Label();
      this.cbxChannel = new System.Windows.Forms.ComboBox();
      this.btnApplyAIConfig = new System.Windows.Forms.Button();
      this.tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
      this.flowLayoutPanel4 = new System.Windows.Forms.FlowLayoutPanel();
      this.gbxIntegration = new System.Windows.Forms.GroupBox();
      this.btnApplyIntegrationTime = new System.Windows.Forms.Button();
      this.cmbxIntegrationTime = new System.Windows.Forms.ComboBox();
      this.gbxCalibration = new System.Windows.Forms.GroupBox();
      this.btnSpanCalib = new System.Windows.Forms.Button();
      this.btnAutoCalib = new System.Windows.Forms.Button();
      this.flowLayoutPanel8 = new System.Windows.Forms.FlowLayoutPanel();
      this.gbxBurnoutSetting = new System.Windows.Forms.GroupBox();
      this.label2 = new System.Windows.Forms.Label();
      this.btnApplyBurnoutDetectMode = new System.Windows.Forms.Button();
      this.cmbxBurnoutDetectMode = new System.Windows.Forms.ComboBox();
      this.gbxAiChannelInfo = new System.Windows.Forms.GroupBox();
      this.flowLayoutPanel3 = new System.Windows.Forms.FlowLayoutPanel();
      this.tabControlChannel = new System.Windows.Forms.TabControl();
      this.tabPageChannelSetting = new System.Windows.Forms.TabPage();
      this.tableLayoutPanel8 = new System.Windows.Forms.TableLayoutPanel();
      this.tableLayoutPanel11 = new System.Windows.Forms.TableLayoutPanel();
      this.flowLayoutPanel5 = new System.Windows.Forms.FlowLayoutPanel();
      this.cbxSelectAllChSetting = new System.Windows.Forms.CheckBox();
      this.btnResetCh = new System.Windows.Forms.Button();
      this.btnApplyCh = new System.Windows.Forms.Button();
      this.dgViewChannelMask = new System.Windows.Forms.DataGridView();
      this.ColumnMaskEnable = new System.Windows.Forms.DataGridViewCheckBoxColumn();
      this.ColumnMaskChNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.ColumnMaskRange = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.ColumnMaskChDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.btnTrendLog = new System.Windows.Forms.Button();
      this.tabPageAverageSetting = new System.Windows.Forms.TabPage();
      this.tableLayoutPanel10 = new System.Windows.Forms.TableLayoutPanel();
      this.flowLayoutPanel7 = new System.Windows.Forms.FlowLayoutPanel();
      this.groupBox2 = new System.Windows.Forms.GroupBox();
      this.txtAve = new System.Windows.Forms.TextBox();
      this.cbxSelectAllChAvg = new System.Windows.Forms.CheckBox();
      this.btnResetAvg = new System.Windows.Forms.Button();
      this.btnApplyAvg = new System.Windows.Forms.Button();
      this.dgViewAvg = new System.Windows.Forms.DataGridView();
      this.ColumnAvgEnable = new System.Windows.Forms.DataGridViewCheckBoxColumn();
      this.ColumnAvgChNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.ColumnAvgRangeStr = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.ColumnAvgChStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.tabPageModbusCurrent = new System.Windows.Forms.TabPage();
      this.dgViewModbusCurrent = new System.Windows.Forms.DataGridView();
      this.ColumnCurrentLocation = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.ColumnCurrentType = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.ColumnCurrentChNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.ColumnCurrentValueDec = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.ColumnCurrentValueHex = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.ColumnCurrentValueEng = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.ColumnCurrentDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.tabPageModbusMax = new System.Windows.Forms.TabPage();
      this.dgViewModbusMax = new System.Windows.Forms.DataGridView();
      this.ColumnMaxLocation = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.ColumnMaxType = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.ColumnMaxCh = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.ColumnMaxValueDec = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.ColumnMaxValueHex = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.ColumnMaxValueEng = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.ColumnMaxDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.ColumnMaxResetButton = new System.Windows.Forms.DataGridViewButtonColumn();
      this.tabPageModbusMin = new System.Windows.Forms.TabPage();
      this.dgViewModbusMin = new System.Windows.Forms.DataGridView();
      this.ColumnMinLocation = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.ColumnMinType = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.ColumnMinChNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.ColumnMinValueDec = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.ColumnMinValueHex = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.ColumnMinValueEng = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.ColumnMinDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.ColumnMinResetButton = new System.Windows.Forms.DataGridViewButtonColumn();
      this.tableLayoutPanel9 = new System.Windows.Forms.TableLayoutPanel();
      this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
      this.chbxHideSettingPanel = new System.Windows.Forms.CheckBox();
      this.imgListTpg = new System.Windows.Forms.ImageList(this.components);
      this.timer1 = new System.Windows.Forms.Timer(this.components);
      this.tableLayoutPanel1.SuspendLayout();
      this.tableLayoutPanel2.SuspendLayout();
      this.panelLocateFunction.SuspendLayout();
      this.tabControlMain.SuspendLayout();
      this.tabPageAI.SuspendLayout();
      this.tableLayoutPanel3.SuspendLayout();
      this.flyPanelInfo.SuspendLayout();
      this.gbxAiConfigSetting.SuspendLayout();
      this.tableLayoutPanel4.SuspendLayout();
      this.tableLayoutPanel5.SuspendLayout();
      this.gbxSelectedItems.SuspendLayout();
      this.tableLayoutPanel6.SuspendLayout();
      this.flowLayoutPanel2.SuspendLayout();
      this.flowLayoutPanel6.SuspendLayout();
      this.tableLayoutPanel7.SuspendLayout();
      this.flowLayoutPanel4.SuspendLayout();
      this.gbxIntegration.SuspendLayout();
      this.gbxCalibration.SuspendLayout();
      this.flowLayoutPanel8.SuspendLayout();
      this.gbxBurnoutSetting.SuspendLayout();
      this.gbxAiChannelInfo.SuspendLayout();
      this.flowLayoutPanel3.SuspendLayout();
      this.tabControlChannel.SuspendLayout();
      this.tabPageChannelSetting.SuspendLayout();
      this.tableLayoutPanel8.SuspendLayout();
      this.tableLayoutPanel11.SuspendLayout();
      this.flowLayoutPanel5.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dgViewChannelMask)).BeginInit();
      this.tabPageAverageSetting.SuspendLayout();
      this.tableLayoutPanel10.SuspendLayout();
      this.flowLayoutPanel7.SuspendLayout();
      this.groupBox2.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dgViewAvg)).BeginInit();
      this.tabPageModbusCurrent.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dgViewModbusCurrent)).BeginInit();
      this.tabPageModbusMax.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dgViewModbusMax)).BeginInit();
      this.tabPageModbusMin.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dgViewModbusMin)).BeginInit();
      this.tableLayoutPanel9.SuspendLayout();
      this.flowLayoutPanel1.SuspendLayout();
      this.SuspendLayout();
      // 
      // tableLayoutPanel1
      // 
      this.tableLayoutPanel1.ColumnCount = 1;
      this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 0);
      this.tableLayoutPanel1.Controls.Add(this.tabControlMain, 0, 1);
      this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
      this.tableLayoutPanel1.Name = "tableLayoutPanel1";
      this.tableLayoutPanel1.RowCount = 2;
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 47F));
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tableLayoutPanel1.Size = new System.Drawing.Size(648, 709);
      this.tableLayoutPanel1.TabIndex = 0;
      // 
      // tableLayoutPanel2
      // 
      this.tableLayoutPanel2.ColumnCount = 2;
      this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 160F));
      this.tableLayoutPanel2.Controls.Add(this.panelLocateFunction, 0, 0);
      this.tableLayoutPanel2.Controls.Add(this.lblTitle, 0, 0);
      this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 3);
      this.tableLayoutPanel2.Name = "tableLayoutPanel2";
      this.tableLayoutPanel2.RowCount = 1;
      this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tableLayoutPanel2.Size = new System.Drawing.Size(642, 41);
      this.tableLayoutPanel2.TabIndex = 0;
      // 
      // panelLocateFunction
      // 
      this.panelLocateFunction.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.panelLocateFunction.Controls.Add(this.label68);
      this.panelLocateFunction.Controls.Add(this.btnEnableLocate);
      this.panelLocateFunction.Location = new System.Drawing.Point(485, 5);
      this.panelLocateFunction.Name = "panelLocateFunction";
      this.panelLocateFunction.Size = new System.Drawing.Size(154, 31);
      this.panelLocateFunction.TabIndex = 11;
      // 
      // label68
      // 
      this.label68.AutoSize = true;
      this.label68.Location = new System.Drawing.Point(14, 9);
      this.label68.Name = "label68";
      this.label68.Size = new System.Drawing.Size(40, 14);
      this.label68.TabIndex = 3;
      this.label68.Text = "Locate";
      // 
      // btnEnableLocate
      // 
      this.btnEnableLocate.Location = new System.Drawing.Point(58, 5);
      this.btnEnableLocate.Name = "btnEnableLocate";
      this.btnEnableLocate.Size = new System.Drawing.Size(77, 27);
      this.btnEnableLocate.TabIndex = 4;
      this.btnEnableLocate.Text = "Enable";
      this.btnEnableLocate.UseVisualStyleBackColor = true;
      this.btnEnableLocate.Click += new System.EventHandler(this.btnEnableLocate_Click);
      // 
      // lblTitle
      // 
      this.lblTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.lblTitle.Location = new System.Drawing.Point(3, 6);
      this.lblTitle.Name = "lblTitle";
      this.lblTitle.Size = new System.Drawing.Size(476, 28);
      this.lblTitle.TabIndex = 10;
      this.lblTitle.Text = "ADAM-62XX AI setting";
      // 
      // tabControlMain
      // 
      this.tabControlMain.Controls.Add(this.tabPageAI);
      this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tabControlMain.ImageList = this.imgListTpg;
      this.tabControlMain.Location = new System.Drawing.Point(3, 50);
      this.tabControlMain.Name = "tabControlMain";
      this.tabControlMain.SelectedIndex = 0;
      this.tabControlMain.Size = new System.Drawing.Size(642, 656);
      this.tabControlMain.TabIndex = 1;
      // 
      // tabPageAI
      // 
      this.tabPageAI.Controls.Add(this.tableLayoutPanel3);
      this.tabPageAI.ImageIndex = 3;
      this.tabPageAI.Location = new System.Drawing.Point(4, 23);
      this.tabPageAI.Name = "tabPageAI";
      this.tabPageAI.Padding = new System.Windows.Forms.Padding(3);
      this.tabPageAI.Size = new System.Drawing.Size(634, 629);
      this.tabPageAI.TabIndex = 0;
      this.tabPageAI.Text = "AI";
      this.tabPageAI.UseVisualStyleBackColor = true;
      // 
      // tableLayoutPanel3
      // 
      this.tableLayoutPanel3.ColumnCount = 1;
      this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tableLayoutPanel3.Controls.Add(this.flyPanelInfo, 0, 1);
      this.tableLayoutPanel3.Controls.Add(this.tableLayoutPanel9, 0, 0);
      this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tableLayoutPanel3.Location = new System.Drawing.Point(3, 3);
      this.tableLayoutPanel3.Name = "tableLayoutPanel3";
      this.tableLayoutPanel3.RowCount = 2;
      this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 41F));
      this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tableLayoutPanel3.Size = new System.Drawing.Size(628, 623);
      this.tableLayoutPanel3.TabIndex = 0;
      // 
      // flyPanelInfo
      // 
      this.flyPanelInfo.Controls.Add(this.gbxAiConfigSetting);
      this.flyPanelInfo.Controls.Add(this.gbxAiChannelInfo);
      this.flyPanelInfo.Location = new System.Drawing.Point(3, 44);
      this.flyPanelInfo.Name = "flyPanelInfo";
      this.flyPanelInfo.Size = new System.Drawing.Size(622, 567);
      this.flyPanelInfo.TabIndex = 1;
      // 
      // gbxAiConfigSetting
      // 
      this.gbxAiConfigSetting.Controls.Add(this.tableLayoutPanel4);
      this.gbxAiConfigSetting.Location = new System.Drawing.Point(3, 3);
      this.gbxAiConfigSetting.Name = "gbxAiConfigSetting";
      this.gbxAiConfigSetting.Size = new System.Drawing.Size(617, 160);
      this.gbxAiConfigSetting.TabIndex = 0;
      this.gbxAiConfigSetting.TabStop = false;
      // 
      // tableLayoutPanel4
      // 
      this.tableLayoutPanel4.ColumnCount = 2;
      this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 402F));
      this.tableLayoutPanel4.Controls.Add(this.tableLayoutPanel5, 0, 0);
      this.tableLayoutPanel4.Controls.Add(this.tableLayoutPanel7, 1, 0);
      this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tableLayoutPanel4.Location = new System.Drawing.Point(3, 16);
      this.tableLayoutPanel4.Name = "tableLayoutPanel4";
      this.tableLayoutPanel4.RowCount = 1;
      this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tableLayoutPanel4.Size = new System.Drawing.Size(611, 141);
      this.tableLayoutPanel4.TabIndex = 0;
      // 
      // tableLayoutPanel5
      // 
      this.tableLayoutPanel5.ColumnCount = 1;
      this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tableLayoutPanel5.Controls.Add(this.gbxSelectedItems, 0, 0);
      this.tableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tableLayoutPanel5.Location = new System.Drawing.Point(3, 3);
      this.tableLayoutPanel5.Name = "tableLayoutPanel5";
      this.tableLayoutPanel5.RowCount = 2;
      this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 111F));
      this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tableLayoutPanel5.Size = new System.Drawing.Size(203, 135);
      this.tableLayoutPanel5.TabIndex = 0;
      // 
      // gbxSelectedItems
      // 
      this.gbxSelectedItems.Controls.Add(this.tableLayoutPanel6);
      this.gbxSelectedItems.Dock = System.Windows.Forms.DockStyle.Fill;
      this.gbxSelectedItems.Location = new System.Drawing.Point(3, 3);
      this.gbxSelectedItems.Name = "gbxSelectedItems";
      this.gbxSelectedItems.Size = new System.Drawing.Size(197, 105);
      this.gbxSelectedItems.TabIndex = 0;
      this.gbxSelectedItems.TabStop = false;
      this.gbxSelectedItems.Text = "Input Range";
      // 
      // tableLayoutPanel6
      // 
      this.tableLayoutPanel6.ColumnCount = 1;
      this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tableLayoutPanel6.Controls.Add(this.flowLayoutPanel2, 0, 1);
      this.tableLayoutPanel6.Controls.Add(this.flowLayoutPanel6, 0, 0);
      this.tableLayoutPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tableLayoutPanel6.Location = new System.Drawing.Point(3, 16);
      this.tableLayoutPanel6.Name = "tableLayoutPanel6";
      this.tableLayoutPanel6.RowCount = 2;
      this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 41F));
      this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 41F));
      this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
      this.tableLayoutPanel6.Size = new System.Drawing.Size(191, 86);
      this.tableLayoutPanel6.TabIndex = 0;
      // 
      // flowLayoutPanel2
      // 
      this.flowLayoutPanel2.Controls.Add(this.label1);
      this.flowLayoutPanel2.Controls.Add(this.cmbxInputRange);
      this.flowLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
      this.flowLayoutPanel2.Location = new System.Drawing.Point(3, 44);
      this.flowLayoutPanel2.Name = "flowLayoutPanel2";
      this.flowLayoutPanel2.Size = new System.Drawing.Size(185, 39);
      this.flowLayoutPanel2.TabIndex = 1;
      // 
      // label1
      // 
      this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point(3, 7);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(47, 14);
      this.label1.TabIndex = 0;
      this.label1.Text = "Range : ";
      // 
      // cmbxInputRange
      // 
      this.cmbxInputRange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cmbxInputRange.FormattingEnabled = true;
      this.cmbxInputRange.Location = new System.Drawing.Point(56, 3);
      this.cmbxInputRange.Name = "cmbxInputRange";
      this.cmbxInputRange.Size = new System.Drawing.Size(121, 22);
      this.cmbxInputRange.TabIndex = 1;
      // 
      // flowLayoutPanel6
      // 
      this.flowLayoutPanel6.Controls.Add(this.label5);
      this.flowLayoutPanel6.Controls.Add(this.cbxChannel);
      this.flowLayoutPanel6.Controls.Add(this.btnApplyAIConfig);
      this.flowLayoutPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
      this.flowLayoutPanel6.Location = new System.Drawing.Point(3, 3);
      this.flowLayoutPanel6.Name = "flowLayoutPanel6";
      this.flowLayoutPanel6.Size = new System.Drawing.Size(185, 35);
      this.flowLayoutPanel6.TabIndex = 4;
      // 
      // label5
      // 
      this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.label5.AutoSize = true;
      this.label5.Location = new System.Drawing.Point(3, 9);
      this.label5.Name = "label5";
      this.label5.Size = new System.Drawing.Size(52, 14);
      this.label5.TabIndex = 0;
      this.label5.Text = "Channel :";
      // 
      // cbxChannel
      // 
      this.cbxChannel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.cbxChannel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cbxChannel.FormattingEnabled = true;
      this.cbxChannel.Location = new System.Drawing.Point(61, 6);
      this.cbxChannel.Name = "cbxChannel";
      this.cbxChannel.Size = new System.Drawing.Size(46, 22);
      this.cbxChannel.TabIndex = 1;
      this.cbxChannel.SelectedIndexChanged += new System.EventHandler(this.cbxChannel_SelectedIndexChanged);
      // 
      // btnApplyAIConfig
      // 
      this.btnApplyAIConfig.Location = new System.Drawing.Point(113, 3);
      this.btnApplyAIConfig.Name = "btnApplyAIConfig";
      this.btnApplyAIConfig.Size = new System.Drawing.Size(64, 27);
      this.btnApplyAIConfig.TabIndex = 2;
      this.btnApplyAIConfig.Text = "Apply";
      this.btnApplyAIConfig.UseVisualStyleBackColor = true;
      this.btnApplyAIConfig.Click += new System.EventHandler(this.btnApplyAIConfig_Click);
      // 
      // tableLayoutPanel7
      // 
      this.tableLayoutPanel7.ColumnCount = 1;
      this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tableLayoutPanel7.Controls.Add(this.flowLayoutPanel4, 0, 0);
      this.tableLayoutPanel7.Controls.Add(this.flowLayoutPanel8, 0, 1);
      this.tableLayoutPanel7.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tableLayoutPanel7.Location = new System.Drawing.Point(212, 3);
      this.tableLayoutPanel7.Name = "tableLayoutPanel7";
      this.tableLayoutPanel7.RowCount = 2;
      this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 64F));
      this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 58F));
      this.tableLayoutPanel7.Size = new System.Drawing.Size(396, 135);
      this.tableLayoutPanel7.TabIndex = 1;
      // 
      // flowLayoutPanel4
      // 
      this.flowLayoutPanel4.Controls.Add(this.gbxIntegration);
      this.flowLayoutPanel4.Controls.Add(this.gbxCalibration);
      this.flowLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
      this.flowLayoutPanel4.Location = new System.Drawing.Point(3, 3);
      this.flowLayoutPanel4.Name = "flowLayoutPanel4";
      this.flowLayoutPanel4.Size = new System.Drawing.Size(390, 58);
      this.flowLayoutPanel4.TabIndex = 3;
      // 
      // gbxIntegration
      // 
      this.gbxIntegration.Controls.Add(this.btnApplyIntegrationTime);
      this.gbxIntegration.Controls.Add(this.cmbxIntegrationTime);
      this.gbxIntegration.Location = new System.Drawing.Point(3, 3);
      this.gbxIntegration.Name = "gbxIntegration";
      this.gbxIntegration.Size = new System.Drawing.Size(232, 50);
      this.gbxIntegration.TabIndex = 2;
      this.gbxIntegration.TabStop = false;
      this.gbxIntegration.Text = "Integration Time ";
      // 
      // btnApplyIntegrationTime
      // 
      this.btnApplyIntegrationTime.Location = new System.Drawing.Point(164, 17);
      this.btnApplyIntegrationTime.Name = "btnApplyIntegrationTime";
      this.btnApplyIntegrationTime.Size = new System.Drawing.Size(64, 27);
      this.btnApplyIntegrationTime.TabIndex = 1;
      this.btnApplyIntegrationTime.Text = "Apply";
      this.btnApplyIntegrationTime.UseVisualStyleBackColor = true;
      this.btnApplyIntegrationTime.Click += new System.EventHandler(this.btnApplyIntegrationTime_Click);
      // 
      // cmbxIntegrationTime
      // 
      this.cmbxIntegrationTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cmbxIntegrationTime.FormattingEnabled = true;
      this.cmbxIntegrationTime.Items.AddRange(new object[] {
            "10SPS (50Hz rejection)",
            "10SPS (60Hz rejection)",
            "10SPS (50/60Hz rejection)"});
      this.cmbxIntegrationTime.Location = new System.Drawing.Point(3, 19);
      this.cmbxIntegrationTime.Name = "cmbxIntegrationTime";
      this.cmbxIntegrationTime.Size = new System.Drawing.Size(157, 22);
      this.cmbxIntegrationTime.TabIndex = 0;
      // 
      // gbxCalibration
      // 
      this.gbxCalibration.Controls.Add(this.btnSpanCalib);
      this.gbxCalibration.Controls.Add(this.btnAutoCalib);
      this.gbxCalibration.Location = new System.Drawing.Point(241, 3);
      this.gbxCalibration.Name = "gbxCalibration";
      this.gbxCalibration.Size = new System.Drawing.Size(142, 50);
      this.gbxCalibration.TabIndex = 0;
      this.gbxCalibration.TabStop = false;
      this.gbxCalibration.Text = "Calibration";
      // 
      // btnSpanCalib
      // 
      this.btnSpanCalib.Location = new System.Drawing.Point(73, 17);
      this.btnSpanCalib.Margin = new System.Windows.Forms.Padding(2);
      this.btnSpanCalib.Name = "btnSpanCalib";
      this.btnSpanCalib.Size = new System.Drawing.Size(62, 27);
      this.btnSpanCalib.TabIndex = 1;
      this.btnSpanCalib.Text = "Span";
      this.btnSpanCalib.UseVisualStyleBackColor = true;
      this.btnSpanCalib.Click += new System.EventHandler(this.btnSpanCalib_Click);
      // 
      // btnAutoCalib
      // 
      this.btnAutoCalib.Location = new System.Drawing.Point(7, 17);
      this.btnAutoCalib.Name = "btnAutoCalib";
      this.btnAutoCalib.Size = new System.Drawing.Size(61, 27);
      this.btnAutoCalib.TabIndex = 0;
      this.btnAutoCalib.Text = "Auto";
      this.btnAutoCalib.UseVisualStyleBackColor = true;
      this.btnAutoCalib.Click += new System.EventHandler(this.btnAutoCalib_Click);
      // 
      // flowLayoutPanel8
      // 
      this.flowLayoutPanel8.Controls.Add(this.gbxBurnoutSetting);
      this.flowLayoutPanel8.Dock = System.Windows.Forms.DockStyle.Fill;
      this.flowLayoutPanel8.Location = new System.Drawing.Point(3, 67);
      this.flowLayoutPanel8.Name = "flowLayoutPanel8";
      this.flowLayoutPanel8.Size = new System.Drawing.Size(390, 65);
      this.flowLayoutPanel8.TabIndex = 4;
      // 
      // gbxBurnoutSetting
      // 
      this.gbxBurnoutSetting.Controls.Add(this.label2);
      this.gbxBurnoutSetting.Controls.Add(this.btnApplyBurnoutDetectMode);
      this.gbxBurnoutSetting.Controls.Add(this.cmbxBurnoutDetectMode);
      this.gbxBurnoutSetting.Location = new System.Drawing.Point(3, 3);
      this.gbxBurnoutSetting.Name = "gbxBurnoutSetting";
      this.gbxBurnoutSetting.Size = new System.Drawing.Size(232, 50);
      this.gbxBurnoutSetting.TabIndex = 1;
      this.gbxBurnoutSetting.TabStop = false;
      this.gbxBurnoutSetting.Text = "Burnout";
      // 
      // label2
      // 
      this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.label2.AutoSize = true;
      this.label2.Location = new System.Drawing.Point(6, 21);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(43, 14);
      this.label2.TabIndex = 3;
      this.label2.Text = "Value : ";
      // 
      // btnApplyBurnoutDetectMode
      // 
      this.btnApplyBurnoutDetectMode.Location = new System.Drawing.Point(164, 15);
      this.btnApplyBurnoutDetectMode.Name = "btnApplyBurnoutDetectMode";
      this.btnApplyBurnoutDetectMode.Size = new System.Drawing.Size(64, 27);
      this.btnApplyBurnoutDetectMode.TabIndex = 2;
      this.btnApplyBurnoutDetectMode.Text = "Apply";
      this.btnApplyBurnoutDetectMode.UseVisualStyleBackColor = true;
      this.btnApplyBurnoutDetectMode.Click += new System.EventHandler(this.btnApplyBurnoutDetectMode_Click);
      // 
      // cmbxBurnoutDetectMode
      // 
      this.cmbxBurnoutDetectMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cmbxBurnoutDetectMode.FormattingEnabled = true;
      this.cmbxBurnoutDetectMode.Location = new System.Drawing.Point(56, 17);
      this.cmbxBurnoutDetectMode.Name = "cmbxBurnoutDetectMode";
      this.cmbxBurnoutDetectMode.Size = new System.Drawing.Size(104, 22);
      this.cmbxBurnoutDetectMode.TabIndex = 1;
      // 
      // gbxAiChannelInfo
      // 
      this.gbxAiChannelInfo.Controls.Add(this.flowLayoutPanel3);
      this.gbxAiChannelInfo.Location = new System.Drawing.Point(3, 169);
      this.gbxAiChannelInfo.Name = "gbxAiChannelInfo";
      this.gbxAiChannelInfo.Size = new System.Drawing.Size(618, 388);
      this.gbxAiChannelInfo.TabIndex = 1;
      this.gbxAiChannelInfo.TabStop = false;
      this.gbxAiChannelInfo.Text = "Channel Information";
      // 
      // flowLayoutPanel3
      // 
      this.flowLayoutPanel3.Controls.Add(this.tabControlChannel);
      this.flowLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
      this.flowLayoutPanel3.Location = new System.Drawing.Point(3, 16);
      this.flowLayoutPanel3.Name = "flowLayoutPanel3";
      this.flowLayoutPanel3.Size = new System.Drawing.Size(612, 369);
      this.flowLayoutPanel3.TabIndex = 0;
      // 
      // tabControlChannel
      // 
      this.tabControlChannel.Controls.Add(this.tabPageChannelSetting);
      this.tabControlChannel.Controls.Add(this.tabPageAverageSetting);
      this.tabControlChannel.Controls.Add(this.tabPageModbusCurrent);
      this.tabControlChannel.Controls.Add(this.tabPageModbusMax);
      this.tabControlChannel.Controls.Add(this.tabPageModbusMin);
      this.tabControlChannel.Location = new System.Drawing.Point(3, 3);
      this.tabControlChannel.Name = "tabControlChannel";
      this.tabControlChannel.SelectedIndex = 0;
      this.tabControlChannel.Size = new System.Drawing.Size(606, 357);
      this.tabControlChannel.TabIndex = 0;
      this.tabControlChannel.SelectedIndexChanged += new System.EventHandler(this.tabControlChannel_SelectedIndexChanged);
      // 
      // tabPageChannelSetting
      // 
      this.tabPageChannelSetting.Controls.Add(this.tableLayoutPanel8);
      this.tabPageChannelSetting.Location = new System.Drawing.Point(4, 23);
      this.tabPageChannelSetting.Name = "tabPageChannelSetting";
      this.tabPageChannelSetting.Size = new System.Drawing.Size(598, 330);
      this.tabPageChannelSetting.TabIndex = 3;
      this.tabPageChannelSetting.Text = "Channel setting";
      this.tabPageChannelSetting.UseVisualStyleBackColor = true;
      // 
      // tableLayoutPanel8
      // 
      this.tableLayoutPanel8.ColumnCount = 1;
      this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
      this.tableLayoutPanel8.Controls.Add(this.tableLayoutPanel11, 0, 0);
      this.tableLayoutPanel8.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tableLayoutPanel8.Location = new System.Drawing.Point(0, 0);
      this.tableLayoutPanel8.Name = "tableLayoutPanel8";
      this.tableLayoutPanel8.RowCount = 1;
      this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tableLayoutPanel8.Size = new System.Drawing.Size(598, 330);
      this.tableLayoutPanel8.TabIndex = 0;
      // 
      // tableLayoutPanel11
      // 
      this.tableLayoutPanel11.ColumnCount = 3;
      this.tableLayoutPanel11.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 420F));
      this.tableLayoutPanel11.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tableLayoutPanel11.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
      this.tableLayoutPanel11.Controls.Add(this.flowLayoutPanel5, 0, 1);
      this.tableLayoutPanel11.Controls.Add(this.dgViewChannelMask, 0, 0);
      this.tableLayoutPanel11.Controls.Add(this.btnTrendLog, 1, 1);
      this.tableLayoutPanel11.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tableLayoutPanel11.Location = new System.Drawing.Point(3, 3);
      this.tableLayoutPanel11.Name = "tableLayoutPanel11";
      this.tableLayoutPanel11.RowCount = 2;
      this.tableLayoutPanel11.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tableLayoutPanel11.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 41F));
      this.tableLayoutPanel11.Size = new System.Drawing.Size(592, 324);
      this.tableLayoutPanel11.TabIndex = 0;
      // 
      // flowLayoutPanel5
      // 
      this.flowLayoutPanel5.Controls.Add(this.cbxSelectAllChSetting);
      this.flowLayoutPanel5.Controls.Add(this.btnResetCh);
      this.flowLayoutPanel5.Controls.Add(this.btnApplyCh);
      this.flowLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
      this.flowLayoutPanel5.Location = new System.Drawing.Point(3, 286);
      this.flowLayoutPanel5.Name = "flowLayoutPanel5";
      this.flowLayoutPanel5.Size = new System.Drawing.Size(414, 35);
      this.flowLayoutPanel5.TabIndex = 3;
      // 
      // cbxSelectAllChSetting
      // 
      this.cbxSelectAllChSetting.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.cbxSelectAllChSetting.AutoSize = true;
      this.cbxSelectAllChSetting.Location = new System.Drawing.Point(3, 7);
      this.cbxSelectAllChSetting.Name = "cbxSelectAllChSetting";
      this.cbxSelectAllChSetting.Size = new System.Drawing.Size(70, 18);
      this.cbxSelectAllChSetting.TabIndex = 3;
      this.cbxSelectAllChSetting.Text = "Select All";
      this.cbxSelectAllChSetting.UseVisualStyleBackColor = true;
      this.cbxSelectAllChSetting.CheckedChanged += new System.EventHandler(this.cbxSelectAllChSetting_CheckedChanged);
      // 
      // btnResetCh
      // 
      this.btnResetCh.Location = new System.Drawing.Point(79, 3);
      this.btnResetCh.Name = "btnResetCh";
      this.btnResetCh.Size = new System.Drawing.Size(75, 27);
      this.btnResetCh.TabIndex = 4;
      this.btnResetCh.Text = "Reset";
      this.btnResetCh.UseVisualStyleBackColor = true;
      this.btnResetCh.Click += new System.EventHandler(this.btnResetCh_Click);
      // 
      // btnApplyCh
      // 
      this.btnApplyCh.Location = new System.Drawing.Point(160, 3);
      this.btnApplyCh.Name = "btnApplyCh";
      this.btnApplyCh.Size = new System.Drawing.Size(75, 27);
      this.btnApplyCh.TabIndex = 2;
      this.btnApplyCh.Text = "Apply";
      this.btnApplyCh.UseVisualStyleBackColor = true;
      this.btnApplyCh.Click += new System.EventHandler(this.btnApplyCh_Click);
      // 
      // dgViewChannelMask
      // 
      this.dgViewChannelMask.AllowUserToAddRows = false;
      this.dgViewChannelMask.AllowUserToDeleteRows = false;
      this.dgViewChannelMask.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
      this.dgViewChannelMask.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.dgViewChannelMask.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnMaskEnable,
            this.ColumnMaskChNo,
            this.ColumnMaskRange,
            this.ColumnMaskChDescription});
      this.dgViewChannelMask.Dock = System.Windows.Forms.DockStyle.Fill;
      this.dgViewChannelMask.Location = new System.Drawing.Point(3, 3);
      this.dgViewChannelMask.MultiSelect = false;
      this.dgViewChannelMask.Name = "dgViewChannelMask";
      this.dgViewChannelMask.RowTemplate.Height = 24;
      this.dgViewChannelMask.Size = new System.Drawing.Size(414, 277);
      this.dgViewChannelMask.TabIndex = 0;
      this.dgViewChannelMask.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgViewChannelMask_CellClick);
      // 
      // ColumnMaskEnable
      // 
      this.ColumnMaskEnable.HeaderText = "Enable";
      this.ColumnMaskEnable.Name = "ColumnMaskEnable";
      // 
      // ColumnMaskChNo
      // 
      this.ColumnMaskChNo.HeaderText = "Channel";
      this.ColumnMaskChNo.Name = "ColumnMaskChNo";
      this.ColumnMaskChNo.ReadOnly = true;
      // 
      // ColumnMaskRange
      // 
      this.ColumnMaskRange.HeaderText = "Value";
      this.ColumnMaskRange.Name = "ColumnMaskRange";
      this.ColumnMaskRange.ReadOnly = true;
      // 
      // ColumnMaskChDescription
      // 
      this.ColumnMaskChDescription.HeaderText = "Description";
      this.ColumnMaskChDescription.Name = "ColumnMaskChDescription";
      this.ColumnMaskChDescription.ReadOnly = true;
      // 
      // btnTrendLog
      // 
      this.btnTrendLog.Dock = System.Windows.Forms.DockStyle.Fill;
      this.btnTrendLog.Location = new System.Drawing.Point(423, 286);
      this.btnTrendLog.Name = "btnTrendLog";
      this.btnTrendLog.Size = new System.Drawing.Size(106, 35);
      this.btnTrendLog.TabIndex = 1;
      this.btnTrendLog.Text = "Trend Log";
      this.btnTrendLog.UseVisualStyleBackColor = true;
      this.btnTrendLog.Click += new System.EventHandler(this.btnTrendLog_Click);
      // 
      // tabPageAverageSetting
      // 
      this.tabPageAverageSetting.Controls.Add(this.tableLayoutPanel10);
      this.tabPageAverageSetting.Location = new System.Drawing.Point(4, 23);
      this.tabPageAverageSetting.Name = "tabPageAverageSetting";
      this.tabPageAverageSetting.Size = new System.Drawing.Size(598, 330);
      this.tabPageAverageSetting.TabIndex = 4;
      this.tabPageAverageSetting.Text = "Average setting";
      this.tabPageAverageSetting.UseVisualStyleBackColor = true;
      // 
      // tableLayoutPanel10
      // 
      this.tableLayoutPanel10.ColumnCount = 3;
      this.tableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 300F));
      this.tableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 220F));
      this.tableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tableLayoutPanel10.Controls.Add(this.flowLayoutPanel7, 1, 0);
      this.tableLayoutPanel10.Controls.Add(this.dgViewAvg, 0, 0);
      this.tableLayoutPanel10.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tableLayoutPanel10.Location = new System.Drawing.Point(0, 0);
      this.tableLayoutPanel10.Name = "tableLayoutPanel10";
      this.tableLayoutPanel10.RowCount = 1;
      this.tableLayoutPanel10.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tableLayoutPanel10.Size = new System.Drawing.Size(598, 330);
      this.tableLayoutPanel10.TabIndex = 0;
      // 
      // flowLayoutPanel7
      // 
      this.flowLayoutPanel7.Controls.Add(this.groupBox2);
      this.flowLayoutPanel7.Controls.Add(this.cbxSelectAllChAvg);
      this.flowLayoutPanel7.Controls.Add(this.btnResetAvg);
      this.flowLayoutPanel7.Controls.Add(this.btnApplyAvg);
      this.flowLayoutPanel7.Dock = System.Windows.Forms.DockStyle.Fill;
      this.flowLayoutPanel7.Location = new System.Drawing.Point(303, 3);
      this.flowLayoutPanel7.Name = "flowLayoutPanel7";
      this.flowLayoutPanel7.Size = new System.Drawing.Size(214, 324);
      this.flowLayoutPanel7.TabIndex = 2;
      // 
      // groupBox2
      // 
      this.groupBox2.Controls.Add(this.txtAve);
      this.groupBox2.Location = new System.Drawing.Point(3, 3);
      this.groupBox2.Name = "groupBox2";
      this.groupBox2.Size = new System.Drawing.Size(200, 66);
      this.groupBox2.TabIndex = 4;
      this.groupBox2.TabStop = false;
      this.groupBox2.Text = "Average : ";
      // 
      // txtAve
      // 
      this.txtAve.BackColor = System.Drawing.Color.LightGray;
      this.txtAve.Enabled = false;
      this.txtAve.Location = new System.Drawing.Point(6, 24);
      this.txtAve.Name = "txtAve";
      this.txtAve.Size = new System.Drawing.Size(188, 20);
      this.txtAve.TabIndex = 1;
      // 
      // cbxSelectAllChAvg
      // 
      this.cbxSelectAllChAvg.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.cbxSelectAllChAvg.AutoSize = true;
      this.cbxSelectAllChAvg.Location = new System.Drawing.Point(3, 79);
      this.cbxSelectAllChAvg.Name = "cbxSelectAllChAvg";
      this.cbxSelectAllChAvg.Size = new System.Drawing.Size(70, 18);
      this.cbxSelectAllChAvg.TabIndex = 5;
      this.cbxSelectAllChAvg.Text = "Select All";
      this.cbxSelectAllChAvg.UseVisualStyleBackColor = true;
      this.cbxSelectAllChAvg.CheckedChanged += new System.EventHandler(this.cbxSelectAllChAvg_CheckedChanged);
      // 
      // btnResetAvg
      // 
      this.btnResetAvg.Location = new System.Drawing.Point(79, 75);
      this.btnResetAvg.Name = "btnResetAvg";
      this.btnResetAvg.Size = new System.Drawing.Size(60, 27);
      this.btnResetAvg.TabIndex = 2;
      this.btnResetAvg.Text = "Reset";
      this.btnResetAvg.UseVisualStyleBackColor = true;
      this.btnResetAvg.Click += new System.EventHandler(this.btnResetAvg_Click);
      // 
      // btnApplyAvg
      // 
      this.btnApplyAvg.Location = new System.Drawing.Point(145, 75);
      this.btnApplyAvg.Name = "btnApplyAvg";
      this.btnApplyAvg.Size = new System.Drawing.Size(60, 27);
      this.btnApplyAvg.TabIndex = 3;
      this.btnApplyAvg.Text = "Apply";
      this.btnApplyAvg.UseVisualStyleBackColor = true;
      this.btnApplyAvg.Click += new System.EventHandler(this.btnApplyAvg_Click);
      // 
      // dgViewAvg
      // 
      this.dgViewAvg.AllowUserToAddRows = false;
      this.dgViewAvg.AllowUserToDeleteRows = false;
      this.dgViewAvg.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
      this.dgViewAvg.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.dgViewAvg.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnAvgEnable,
            this.ColumnAvgChNo,
            this.ColumnAvgRangeStr,
            this.ColumnAvgChStatus});
      this.dgViewAvg.Dock = System.Windows.Forms.DockStyle.Fill;
      this.dgViewAvg.Location = new System.Drawing.Point(3, 3);
      this.dgViewAvg.MultiSelect = false;
      this.dgViewAvg.Name = "dgViewAvg";
      this.dgViewAvg.RowTemplate.Height = 24;
      this.dgViewAvg.Size = new System.Drawing.Size(294, 324);
      this.dgViewAvg.TabIndex = 0;
      this.dgViewAvg.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgViewAvg_CellClick);
      // 
      // ColumnAvgEnable
      // 
      this.ColumnAvgEnable.HeaderText = "Enable";
      this.ColumnAvgEnable.Name = "ColumnAvgEnable";
      // 
      // ColumnAvgChNo
      // 
      this.ColumnAvgChNo.HeaderText = "Channel";
      this.ColumnAvgChNo.Name = "ColumnAvgChNo";
      this.ColumnAvgChNo.ReadOnly = true;
      // 
      // ColumnAvgRangeStr
      // 
      this.ColumnAvgRangeStr.HeaderText = "Range";
      this.ColumnAvgRangeStr.Name = "ColumnAvgRangeStr";
      this.ColumnAvgRangeStr.ReadOnly = true;
      // 
      // ColumnAvgChStatus
      // 
      this.ColumnAvgChStatus.HeaderText = "Status";
      this.ColumnAvgChStatus.Name = "ColumnAvgChStatus";
      this.ColumnAvgChStatus.ReadOnly = true;
      // 
      // tabPageModbusCurrent
      // 
      this.tabPageModbusCurrent.Controls.Add(this.dgViewModbusCurrent);
      this.tabPageModbusCurrent.Location = new System.Drawing.Point(4, 23);
      this.tabPageModbusCurrent.Name = "tabPageModbusCurrent";
      this.tabPageModbusCurrent.Padding = new System.Windows.Forms.Padding(3);
      this.tabPageModbusCurrent.Size = new System.Drawing.Size(598, 330);
      this.tabPageModbusCurrent.TabIndex = 0;
      this.tabPageModbusCurrent.Text = "Modbus (Present)";
      this.tabPageModbusCurrent.UseVisualStyleBackColor = true;
      // 
      // dgViewModbusCurrent
      // 
      this.dgViewModbusCurrent.AllowUserToAddRows = false;
      this.dgViewModbusCurrent.AllowUserToDeleteRows = false;
      this.dgViewModbusCurrent.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
      this.dgViewModbusCurrent.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.dgViewModbusCurrent.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnCurrentLocation,
            this.ColumnCurrentType,
            this.ColumnCurrentChNo,
            this.ColumnCurrentValueDec,
            this.ColumnCurrentValueHex,
            this.ColumnCurrentValueEng,
            this.ColumnCurrentDescription});
      this.dgViewModbusCurrent.Dock = System.Windows.Forms.DockStyle.Fill;
      this.dgViewModbusCurrent.Location = new System.Drawing.Point(3, 3);
      this.dgViewModbusCurrent.MultiSelect = false;
      this.dgViewModbusCurrent.Name = "dgViewModbusCurrent";
      this.dgViewModbusCurrent.RowTemplate.Height = 24;
      this.dgViewModbusCurrent.Size = new System.Drawing.Size(592, 324);
      this.dgViewModbusCurrent.TabIndex = 1;
      this.dgViewModbusCurrent.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgViewModbusCurrent_CellClick);
      // 
      // ColumnCurrentLocation
      // 
      this.ColumnCurrentLocation.HeaderText = "Address";
      this.ColumnCurrentLocation.Name = "ColumnCurrentLocation";
      this.ColumnCurrentLocation.ReadOnly = true;
      // 
      // ColumnCurrentType
      // 
      this.ColumnCurrentType.HeaderText = "Type";
      this.ColumnCurrentType.Name = "ColumnCurrentType";
      this.ColumnCurrentType.ReadOnly = true;
      // 
      // ColumnCurrentChNo
      // 
      this.ColumnCurrentChNo.HeaderText = "Channel";
      this.ColumnCurrentChNo.Name = "ColumnCurrentChNo";
      this.ColumnCurrentChNo.ReadOnly = true;
      // 
      // ColumnCurrentValueDec
      // 
      this.ColumnCurrentValueDec.HeaderText = "Value[Dec]";
      this.ColumnCurrentValueDec.Name = "ColumnCurrentValueDec";
      this.ColumnCurrentValueDec.ReadOnly = true;
      // 
      // ColumnCurrentValueHex
      // 
      this.ColumnCurrentValueHex.HeaderText = "Value[Hex]";
      this.ColumnCurrentValueHex.Name = "ColumnCurrentValueHex";
      this.ColumnCurrentValueHex.ReadOnly = true;
      // 
      // ColumnCurrentValueEng
      // 
      this.ColumnCurrentValueEng.HeaderText = "Value[Eng]";
      this.ColumnCurrentValueEng.Name = "ColumnCurrentValueEng";
      this.ColumnCurrentValueEng.ReadOnly = true;
      // 
      // ColumnCurrentDescription
      // 
      this.ColumnCurrentDescription.HeaderText = "Description";
      this.ColumnCurrentDescription.Name = "ColumnCurrentDescription";
      this.ColumnCurrentDescription.ReadOnly = true;
      // 
      // tabPageModbusMax
      // 
      this.tabPageModbusMax.Controls.Add(this.dgViewModbusMax);
      this.tabPageModbusMax.Location = new System.Drawing.Point(4, 23);
      this.tabPageModbusMax.Name = "tabPageModbusMax";
      this.tabPageModbusMax.Padding = new System.Windows.Forms.Padding(3);
      this.tabPageModbusMax.Size = new System.Drawing.Size(598, 330);
      this.tabPageModbusMax.TabIndex = 1;
      this.tabPageModbusMax.Text = "Modbus (Max)";
      this.tabPageModbusMax.UseVisualStyleBackColor = true;
      // 
      // dgViewModbusMax
      // 
      this.dgViewModbusMax.AllowUserToAddRows = false;
      this.dgViewModbusMax.AllowUserToDeleteRows = false;
      this.dgViewModbusMax.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
      this.dgViewModbusMax.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.dgViewModbusMax.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnMaxLocation,
            this.ColumnMaxType,
            this.ColumnMaxCh,
            this.ColumnMaxValueDec,
            this.ColumnMaxValueHex,
            this.ColumnMaxValueEng,
            this.ColumnMaxDescription,
            this.ColumnMaxResetButton});
      this.dgViewModbusMax.Dock = System.Windows.Forms.DockStyle.Fill;
      this.dgViewModbusMax.Location = new System.Drawing.Point(3, 3);
      this.dgViewModbusMax.MultiSelect = false;
      this.dgViewModbusMax.Name = "dgViewModbusMax";
      this.dgViewModbusMax.RowTemplate.Height = 24;
      this.dgViewModbusMax.Size = new System.Drawing.Size(592, 324);
      this.dgViewModbusMax.TabIndex = 0;
      this.dgViewModbusMax.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgViewModbusMax_CellClick);
      // 
      // ColumnMaxLocation
      // 
      this.ColumnMaxLocation.HeaderText = "Address";
      this.ColumnMaxLocation.Name = "ColumnMaxLocation";
      this.ColumnMaxLocation.ReadOnly = true;
      // 
      // ColumnMaxType
      // 
      this.ColumnMaxType.HeaderText = "Type";
      this.ColumnMaxType.Name = "ColumnMaxType";
      this.ColumnMaxType.ReadOnly = true;
      // 
      // ColumnMaxCh
      // 
      this.ColumnMaxCh.HeaderText = "Channel";
      this.ColumnMaxCh.Name = "ColumnMaxCh";
      this.ColumnMaxCh.ReadOnly = true;
      // 
      // ColumnMaxValueDec
      // 
      this.ColumnMaxValueDec.HeaderText = "Value[Dec]";
      this.ColumnMaxValueDec.Name = "ColumnMaxValueDec";
      this.ColumnMaxValueDec.ReadOnly = true;
      // 
      // ColumnMaxValueHex
      // 
      this.ColumnMaxValueHex.HeaderText = "Value[Hex]";
      this.ColumnMaxValueHex.Name = "ColumnMaxValueHex";
      this.ColumnMaxValueHex.ReadOnly = true;
      // 
      // ColumnMaxValueEng
      // 
      this.ColumnMaxValueEng.HeaderText = "Value[Eng]";
      this.ColumnMaxValueEng.Name = "ColumnMaxValueEng";
      this.ColumnMaxValueEng.ReadOnly = true;
      // 
      // ColumnMaxDescription
      // 
      this.ColumnMaxDescription.HeaderText = "Description";
      this.ColumnMaxDescription.Name = "ColumnMaxDescription";
      this.ColumnMaxDescription.ReadOnly = true;
      // 
      // ColumnMaxResetButton
      // 
      this.ColumnMaxResetButton.HeaderText = "Reset";
      this.ColumnMaxResetButton.Name = "ColumnMaxResetButton";
      // 
      // tabPageModbusMin
      // 
      this.tabPageModbusMin.Controls.Add(this.dgViewModbusMin);
      this.tabPageModbusMin.Location = new System.Drawing.Point(4, 23);
      this.tabPageModbusMin.Name = "tabPageModbusMin";
      this.tabPageModbusMin.Size = new System.Drawing.Size(598, 330);
      this.tabPageModbusMin.TabIndex = 2;
      this.tabPageModbusMin.Text = "Modbus (Min)";
      this.tabPageModbusMin.UseVisualStyleBackColor = true;
      // 
      // dgViewModbusMin
      // 
      this.dgViewModbusMin.AllowUserToAddRows = false;
      this.dgViewModbusMin.AllowUserToDeleteRows = false;
      this.dgViewModbusMin.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
      this.dgViewModbusMin.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.dgViewModbusMin.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnMinLocation,
            this.ColumnMinType,
            this.ColumnMinChNo,
            this.ColumnMinValueDec,
            this.ColumnMinValueHex,
            this.ColumnMinValueEng,
            this.ColumnMinDescription,
            this.ColumnMinResetButton});
      this.dgViewModbusMin.Location = new System.Drawing.Point(3, 3);
      this.dgViewModbusMin.MultiSelect = false;
      this.dgViewModbusMin.Name = "dgViewModbusMin";
      this.dgViewModbusMin.RowTemplate.Height = 24;
      this.dgViewModbusMin.Size = new System.Drawing.Size(592, 320);
      this.dgViewModbusMin.TabIndex = 1;
      this.dgViewModbusMin.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgViewModbusMin_CellClick);
      // 
      // ColumnMinLocation
      // 
      this.ColumnMinLocation.HeaderText = "Address";
      this.ColumnMinLocation.Name = "ColumnMinLocation";
      this.ColumnMinLocation.ReadOnly = true;
      // 
      // ColumnMinType
      // 
      this.ColumnMinType.HeaderText = "Type";
      this.ColumnMinType.Name = "ColumnMinType";
      this.ColumnMinType.ReadOnly = true;
      // 
      // ColumnMinChNo
      // 
      this.ColumnMinChNo.HeaderText = "Channel";
      this.ColumnMinChNo.Name = "ColumnMinChNo";
      this.ColumnMinChNo.ReadOnly = true;
      // 
      // ColumnMinValueDec
      // 
      this.ColumnMinValueDec.HeaderText = "Value[Dec]";
      this.ColumnMinValueDec.Name = "ColumnMinValueDec";
      this.ColumnMinValueDec.ReadOnly = true;
      // 
      // ColumnMinValueHex
      // 
      this.ColumnMinValueHex.HeaderText = "Value[Hex]";
      this.ColumnMinValueHex.Name = "ColumnMinValueHex";
      this.ColumnMinValueHex.ReadOnly = true;
      // 
      // ColumnMinValueEng
      // 
      this.ColumnMinValueEng.HeaderText = "Value[Eng]";
      this.ColumnMinValueEng.Name = "ColumnMinValueEng";
      this.ColumnMinValueEng.ReadOnly = true;
      // 
      // ColumnMinDescription
      // 
      this.ColumnMinDescription.HeaderText = "Description";
      this.ColumnMinDescription.Name = "ColumnMinDescription";
      this.ColumnMinDescription.ReadOnly = true;
      // 
      // ColumnMinResetButton
      // 
      this.ColumnMinResetButton.HeaderText = "Reset";
      this.ColumnMinResetButton.Name = "ColumnMinResetButton";
      // 
      // tableLayoutPanel9
      // 
      this.tableLayoutPanel9.ColumnCount = 2;
      this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
      this.tableLayoutPanel9.Controls.Add(this.flowLayoutPanel1, 0, 0);
      this.tableLayoutPanel9.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tableLayoutPanel9.Location = new System.Drawing.Point(3, 3);
      this.tableLayoutPanel9.Name = "tableLayoutPanel9";
      this.tableLayoutPanel9.RowCount = 1;
      this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tableLayoutPanel9.Size = new System.Drawing.Size(622, 35);
      this.tableLayoutPanel9.TabIndex = 2;
      // 
      // flowLayoutPanel1
      // 
      this.flowLayoutPanel1.Controls.Add(this.chbxHideSettingPanel);
      this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.flowLayoutPanel1.Location = new System.Drawing.Point(3, 3);
      this.flowLayoutPanel1.Name = "flowLayoutPanel1";
      this.flowLayoutPanel1.Size = new System.Drawing.Size(466, 29);
      this.flowLayoutPanel1.TabIndex = 0;
      // 
      // chbxHideSettingPanel
      // 
      this.chbxHideSettingPanel.AutoSize = true;
      this.chbxHideSettingPanel.Location = new System.Drawing.Point(3, 3);
      this.chbxHideSettingPanel.Name = "chbxHideSettingPanel";
      this.chbxHideSettingPanel.Size = new System.Drawing.Size(112, 18);
      this.chbxHideSettingPanel.TabIndex = 0;
      this.chbxHideSettingPanel.Text = "Hide Setting Panel";
      this.chbxHideSettingPanel.UseVisualStyleBackColor = true;
      this.chbxHideSettingPanel.CheckedChanged += new System.EventHandler(this.chbxHideSettingPanel_CheckedChanged);
      // 
      // imgListTpg
      // 
      this.imgListTpg.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgListTpg.ImageStream")));
      this.imgListTpg.TransparentColor = System.Drawing.Color.Transparent;
      this.imgListTpg.Images.SetKeyName(0, "Project.ico");
      this.imgListTpg.Images.SetKeyName(1, "advdi.ico");
      this.imgListTpg.Images.SetKeyName(2, "advdo.ico");
      this.imgListTpg.Images.SetKeyName(3, "advai.ico");
      this.imgListTpg.Images.SetKeyName(4, "advao.ico");
      this.imgListTpg.Images.SetKeyName(5, "advctr.ico");
      this.imgListTpg.Images.SetKeyName(6, "advfrq.ico");
      // 
      // timer1
      // 
      this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
      // 
      // Form62XXAISetting
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.AutoScroll = true;
      this.ClientSize = new System.Drawing.Size(650, 712);
      this.Controls.Add(this.tableLayoutPanel1);
      this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
      this.Name = "Form62XXAISetting";
      this.Text = "Form62XXAISetting";
      this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
      this.Load += new System.EventHandler(this.Form62XXAISetting_Load);
      this.tableLayoutPanel1.ResumeLayout(false);
      this.tableLayoutPanel2.ResumeLayout(false);
      this.panelLocateFunction.ResumeLayout(false);
      this.panelLocateFunction.PerformLayout();
      this.tabControlMain.ResumeLayout(false);
      this.tabPageAI.ResumeLayout(false);
      this.tableLayoutPanel3.ResumeLayout(false);
      this.flyPanelInfo.ResumeLayout(false);
      this.gbxAiConfigSetting.ResumeLayout(false);
      this.tableLayoutPanel4.ResumeLayout(false);
      this.tableLayoutPanel5.ResumeLayout(false);
      this.gbxSelectedItems.ResumeLayout(false);
      this.tableLayoutPanel6.ResumeLayout(false);
      this.flowLayoutPanel2.ResumeLayout(false);
      this.flowLayoutPanel2.PerformLayout();
      this.flowLayoutPanel6.ResumeLayout(false);
      this.flowLayoutPanel6.PerformLayout();
      this.tableLayoutPanel7.ResumeLayout(false);
      this.flowLayoutPanel4.ResumeLayout(false);
      this.gbxIntegration.ResumeLayout(false);
      this.gbxCalibration.ResumeLayout(false);
      this.flowLayoutPanel8.ResumeLayout(false);
      this.gbxBurnoutSetting.ResumeLayout(false);
      this.gbxBurnoutSetting.PerformLayout();
      this.gbxAiChannelInfo.ResumeLayout(false);
      this.flowLayoutPanel3.ResumeLayout(false);
      this.tabControlChannel.ResumeLayout(false);
      this.tabPageChannelSetting.ResumeLayout(false);
      this.tableLayoutPanel8.ResumeLayout(false);
      this.tableLayoutPanel11.ResumeLayout(false);
      this.flowLayoutPanel5.ResumeLayout(false);
      this.flowLayoutPanel5.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dgViewChannelMask)).EndInit();
      this.tabPageAverageSetting.ResumeLayout(false);
      this.tableLayoutPanel10.ResumeLayout(false);
      this.flowLayoutPanel7.ResumeLayout(false);
      this.flowLayoutPanel7.PerformLayout();
      this.groupBox2.ResumeLayout(false);
      this.groupBox2.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dgViewAvg)).EndInit();
      this.tabPageModbusCurrent.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.dgViewModbusCurrent)).EndInit();
      this.tabPageModbusMax.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.dgViewModbusMax)).EndInit();
      this.tabPageModbusMin.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.dgViewModbusMin)).EndInit();
      this.tableLayoutPanel9.ResumeLayout(false);
      this.flowLayoutPanel1.ResumeLayout(false);
      this.flowLayoutPanel1.PerformLayout();
      this.ResumeLayout(false);
    }
    #endregion

    /// <summary>
    /// A combo entry holding a display name and the ushort code written to or compared with the
    /// module.
    /// </summary>
    protected class ComboItem
    {
      /// <summary>
      /// The display text that ToString returns.
      /// </summary>
      protected string m_Name;
      /// <summary>
      /// The code that RefreshChannelRange and RefreshBurnoutDetectionValue compare with values
      /// read from the module.
      /// </summary>
      protected ushort m_Code;

      public ComboItem(string name, ushort code)
      {
        m_Name = name;
        m_Code = code;
      }

      /// <summary>
      /// Callers index into a list and cast to ComboItem before calling this, so every item in
      /// these lists must be a ComboItem.
      /// </summary>
      public ushort GetCode()
      {
        return m_Code;
      }

      /// <summary>
      /// ComboBox shows ToString, so this is the visible text.
      /// </summary>
      public override string ToString()
      {
        return m_Name;
      }
    }
  }
}
