/*
 * Shows per-sub-device communication error counters in a grid and turns their sums into tree-node
 * icons. InitCommDiagView must run first: it builds a DataTable with string columns "Addr" and
 * "Desc" plus one byte column per sub device, binds it to dgvCommStatus and fills the initial
 * rows. UpdateCommStatusToDataTable then overwrites counter cells.
 * GetCommStatusErrorFromDataTableForAllSubDevice reads those cells back as per-port sums, and
 * UpdateIconByCommStatusErrorSum compares the sums against the two threshold text boxes. The
 * buttons only raise bool-returning events and show a message box based on the result.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

namespace Advantech.BrilatiaForm.ConfigPages.CommDiagnostics
{
  public partial class CommDiagView : UserControl, ICommDiagView
  {
    /// <summary>
    /// Handlers return true for success; the click handlers treat a missing subscriber the same as
    /// false.
    /// </summary>
    public delegate bool EventHandler_GetDiagnosisStatus();
    public delegate bool EventHandler_MarkCommStatus();
    public delegate bool EventHandler_ResetCommStatus();
    public delegate bool EventHandler_TestCommStatus();

    private DataTable m_dataTableDiagnosisStatus = new DataTable();
    /// <summary>
    /// Hidden-grid unlock counter: the fifth click on the status-mark label shows gpxCommStatus.
    /// </summary>
    private int m_remain_click_count_before_show_comm_data_table = 5;

    public event EventHandler_MarkCommStatus MarkCommStatusEvent;
    public event EventHandler_TestCommStatus TestCommStatusEvent;
    public event EventHandler_GetDiagnosisStatus GetDiagnosisStatusEvent;
    public event EventHandler_ResetCommStatus ResetCommStatusEvent;

    public CommDiagView()
    {
      InitializeComponent();

      // Both tooltips attach to the info icons beside the threshold boxes; AutoPopDelay 32767 ms
      // keeps each one up for about 33 seconds.
      ToolTip toolTipHigh = new ToolTip();
      toolTipHigh.SetToolTip(pbxErrorThresholdHighTip,
        "When the total value of the communication error counter " +
        "\r\n(RX Error counter/Invalid frame counter/Lost Link Counter) " +
        "\r\nof port0/port1/port2 of the Ethercat SubDevice Controller exceeds" +
        "\r\n the threadhold, a red light will be marked on the device list ");
      toolTipHigh.ToolTipIcon = ToolTipIcon.Info;
      toolTipHigh.ForeColor = Color.Blue;
      toolTipHigh.BackColor = Color.Gray;
      toolTipHigh.ShowAlways = true;
      toolTipHigh.AutoPopDelay = 32767;
      toolTipHigh.ToolTipTitle = "Information";

      ToolTip toolTipMiddle = new ToolTip();
      toolTipMiddle.SetToolTip(pbxErrorThresholdLowTip,
        "When the total value of the communication error counter " +
        "\r\n(RX Error counter/Invalid frame counter/Lost Link Counter) " +
        "\r\nof port0/port1/port2 of the Ethercat SubDevice Controller exceeds" +
        "\r\n the threadhold, a yellow light will be marked on the device list ");
      toolTipMiddle.ToolTipIcon = ToolTipIcon.Info;
      toolTipMiddle.ForeColor = Color.Blue;
      toolTipMiddle.BackColor = Color.Gray;
      toolTipMiddle.ShowAlways = true;
      toolTipMiddle.AutoPopDelay = 32767;
      toolTipMiddle.ToolTipTitle = "Information";
    }

    /// <summary>
    /// initValue is column-major: initValue[c][r] becomes cell (r, c), so each array needs at least
    /// rowCount entries. An empty list adds no rows, and table columns beyond initValue.Count keep
    /// their default values.
    /// </summary>
    private void InitialDataTableRows(List<object[]> initValue, int rowCount)
    {
      if (initValue.Count == 0)
      {
        return;
      }

      int columnCount = initValue.Count;

      for (int row = 0; row < rowCount; ++row)
      {
        DataRow dr = m_dataTableDiagnosisStatus.NewRow();

        for (int column = 0; column < columnCount; ++column)
        {
          dr[column] = initValue[column][row];
        }

        m_dataTableDiagnosisStatus.Rows.Add(dr);
      }
    }

    /// <summary>
    /// Each byte array in commStatusList is one sub device's column of counters indexed by item.
    /// Items listed in skipItemList are dropped, and the remaining items are packed into
    /// consecutive rows starting at rowOffset.
    /// </summary>
    public void UpdateCommStatusToDataTable(List<byte[]> commStatusList, List<int> skipItemList, int rowCount, int rowOffset)
    {
      int commStatusListCount = commStatusList.Count;
      int columnLoc = 2;//skip addr and desc columns
      int row = 0;
      // Any exception silently ends the update, and cells already written keep their new values.
      try
      {
        // Example: rowCount 4, skip {1}, rowOffset 10 writes items 0, 2 and 3 into rows 10, 11 and
        // 12.
        for (int i = 0; i < rowCount; ++i)
        {
          if (skipItemList.Contains(i))
          {
            continue;
          }

          for (int column = 0; column < commStatusListCount; ++column)
          {
            m_dataTableDiagnosisStatus.Rows[rowOffset + row][columnLoc + column] = commStatusList[column][i];
          }
          row++;
        }
      }
      catch
      {
      }
    }

    private void btnGetDiagnosisStatus_Click(object sender, EventArgs e)
    {
      // With no subscriber, ?. yields null and ?? turns it into false, so nothing is shown; a
      // failure also shows nothing here.
      if(GetDiagnosisStatusEvent?.Invoke() ?? false)
      {
        MessageBox.Show("Get Communication Status Success.", "Communication Diagnostics", MessageBoxButtons.OK, MessageBoxIcon.Information);
      }
    }

    private void btnResetCommStatus_Click(object sender, EventArgs e)
    {
      // Unlike Get and Mark, this handler reports failure too, including when nothing is
      // subscribed.
      if(ResetCommStatusEvent?.Invoke() ?? false)
      {
        MessageBox.Show("Reset Communication Status Success.", "Communication Diagnostics", MessageBoxButtons.OK, MessageBoxIcon.Information);
      }
      else
      {
        MessageBox.Show("Reset Communication Status Failed.", "Communication Diagnostics", MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }

    private void btnTestCommStatus_Click(object sender, EventArgs e)
    {
      //Test communication status mark
      if(!(TestCommStatusEvent?.Invoke() ?? false))
      {
        MessageBox.Show("Get Communication Status Failed.", "Communication Diagnostics", MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }

    public void ShowMessage(string msg, bool isError)
    {
      if (isError)
      {
        MessageBox.Show(msg, "Communication Diagnostics", MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
      else
      {
        MessageBox.Show(msg, "Communication Diagnostics", MessageBoxButtons.OK, MessageBoxIcon.Information);
      }
    }

    private void btnMarkCommStatus_Click(object sender, EventArgs e)
    {
      if(MarkCommStatusEvent?.Invoke() ?? false)
      {
        MessageBox.Show("Mark Communication Status Successfully.", "Communication Diagnostics", MessageBoxButtons.OK, MessageBoxIcon.Information);
      }
    }

    /// <summary>
    /// Columns are named "Addr", "Desc", then "0" to "n-1" for n sub devices; only the counter
    /// columns are typed byte.
    /// </summary>
    private void InitCommStatusDataTable(int subDeviceCount)
    {
      string[] tableGeneralCaption = { "Addr", "Desc" };

      ArrayList tableCaption = new ArrayList();
      tableCaption.AddRange(tableGeneralCaption);

      for (int i = 0; i < subDeviceCount; ++i)
      {
        tableCaption.Add($"{i}");
      }

      for (int i = 0; i < tableCaption.Count; ++i)
      {
        if(i < tableGeneralCaption.Length)
        {
          DataColumn dc = new DataColumn(tableCaption[i].ToString(), typeof(string));
          m_dataTableDiagnosisStatus.Columns.Add(dc);
        }
        else
        {
          DataColumn dc = new DataColumn(tableCaption[i].ToString(), typeof(byte));
          m_dataTableDiagnosisStatus.Columns.Add(dc);
        }
      }
    }

    /// <summary>
    /// Setting DataSource makes the grid generate its columns from the table, so the table's
    /// columns must already exist for the width loop to find them.
    /// </summary>
    private void InitCommStatusDvg(ref DataGridView dvg, ref DataTable dataTable)
    {
      dvg.AllowUserToAddRows = false;
      dvg.EditMode = DataGridViewEditMode.EditOnEnter;
      dvg.RowHeadersVisible = false;
      dvg.DataSource = dataTable;

      foreach (DataGridViewColumn dgvColumn in dvg.Columns)
      {
        dgvColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
        dgvColumn.Width = 40;
      }
    }

    public void InitCommDiagView(int subDeviceCount, List<object[]> initValue, int rowCount)
    {
      InitCommStatusDataTable(subDeviceCount);
      InitCommStatusDvg(ref dgvCommStatus, ref m_dataTableDiagnosisStatus);
      // Rows are added after binding, so they reach the grid through the data source. The two
      // FreezeBand calls assume the table has at least the Addr and Desc columns.
      InitialDataTableRows(initValue, rowCount);

      FreezeBand(dgvCommStatus.Columns[0]);
      FreezeBand(dgvCommStatus.Columns[1]);
    }

    private static void FreezeBand(DataGridViewBand band)
    {
      // Freezing a column keeps it fixed while the counter columns scroll horizontally; the
      // WhiteSmoke background marks the frozen columns.
      band.Frozen = true;
      DataGridViewCellStyle s = new DataGridViewCellStyle();
      s.BackColor = Color.WhiteSmoke;
      band.DefaultCellStyle = s;
    }

    private void lblCommStatusMark_Click(object sender, EventArgs e)
    {
      m_remain_click_count_before_show_comm_data_table--;

      // Uses <= rather than ==, so clicks after the fifth keep the group visible.
      if(m_remain_click_count_before_show_comm_data_table <= 0)
      {
        gpxCommStatus.Visible = true;
      }
    }

    /// <summary>
    /// Maps each Addr label to the row index whose column 0 text equals it, or -1 if no row
    /// matches. Because the inner loop never stops early, the last matching row wins.
    /// </summary>
    private int[] GetCommStatusItemsIndex(string[] items)
    {
      int[] commStatusIndex = new int[items.Length];

      for(int i = 0; i < items.Length; ++i)
      {
        commStatusIndex[i] = -1;//initialize to -1;
      }

      int rowCount = m_dataTableDiagnosisStatus.Rows.Count;

      for (int i = 0; i < items.Length; i++)
      {
        for (int j = 0; j < rowCount; j++)
        {
          if (m_dataTableDiagnosisStatus.Rows[j][0].ToString() == items[i])
          {
            commStatusIndex[i] = j;
          }
        }
      }
      return commStatusIndex;
    }

    /// <summary>
    /// Adds the cells of one column over the given rows and skips -1 entries. Each referenced cell
    /// must hold a value that Convert.ToInt32 accepts.
    /// </summary>
    private int GetSumOfSpecifiedIndexInDataTable(int column, int[] portIndexList)
    {
      int numberOfIndexList = portIndexList.Length;
      int sum = 0;

      for (int i = 0; i < numberOfIndexList; ++i)
      {
        if (portIndexList[i] != -1)
        {
          sum += Convert.ToInt32(m_dataTableDiagnosisStatus.Rows[portIndexList[i]][column]);
        }
      }

      return sum;
    }

    private int[] GetCommStatusFromDataTable(int indexOfSubDevice, List<int[]> portsIndexList)
    {
      // Sub device 0 lives in table column 2.
      int columnLoc = indexOfSubDevice + 2; //skip addr and desc columns

      int validErrorDataCount = portsIndexList.Count;
      int[] errorList = new int[validErrorDataCount];

      for (int i = 0; i < validErrorDataCount; ++i)
      {
        // One sum per port row set, in the order given; this yields three entries when called from
        // GetCommStatusErrorFromDataTableForAllSubDevice.
        errorList[i] = GetSumOfSpecifiedIndexInDataTable(columnLoc, portsIndexList[i]);
      }

      return errorList;
    }

    /// <summary>
    /// Returns one int[3] per sub device holding {port0, port1, port2} sums. Each sum adds the
    /// three counter rows listed for that port. Row lookups are done once and reused for every sub
    /// device.
    /// </summary>
    public List<int[]> GetCommStatusErrorFromDataTableForAllSubDevice(int subDeviceCount)
    {
      string[] port0Items = { "0x300", "0x301", "0x310" };
      string[] port1Items = { "0x302", "0x303", "0x311" };
      string[] port2Items = { "0x304", "0x305", "0x312" };

      int[] port0IndexList = GetCommStatusItemsIndex(port0Items);
      int[] port1IndexList = GetCommStatusItemsIndex(port1Items);
      int[] port2IndexList = GetCommStatusItemsIndex(port2Items);

      List<int[]> commStatusForAllSubDevice = new List<int[]>();

      List<int[]> errorIndex = new List<int[]>();
      errorIndex.Add(port0IndexList);
      errorIndex.Add(port1IndexList);
      errorIndex.Add(port2IndexList);

      for(int i = 0; i < subDeviceCount; ++i)
      {
        int[] errorList = GetCommStatusFromDataTable(i, errorIndex);
        commStatusForAllSubDevice.Add(errorList);
      }

      return commStatusForAllSubDevice;
    }

    public void UpdateIconByCommStatusErrorSum(TreeNode treeNode, int[] errorSum, bool isCoupler, bool isDisconnected)
    {
      int errorCounterHighThreshold = 0;
      int errorCounterMiddleThreshold = 0;

      // Thresholds are parsed from the text boxes on every call, with defaults of 255 (high) and
      // 128 (middle).
      errorCounterHighThreshold = Convert.ToInt32(txbErrorHighLevel.Text);
      errorCounterMiddleThreshold = Convert.ToInt32(txbErrorMiddleLevel.Text);

      // Example with the defaults: {40, 50, 60} sums to 150, which is at least 128 but below 255,
      // so the node gets the yellow icon.
      int errorSumAllPorts = errorSum.Sum();

      if (errorSumAllPorts < errorCounterMiddleThreshold)
      {
        if(isCoupler)
        {
          treeNode.ImageIndex = (int)SubDeviceIcons.SubDeviceSSDNImg.Coupler_GI_bright;
        }
        else
        {
          treeNode.ImageIndex = (int)SubDeviceIcons.SubDeviceSSDNImg.GILink_Grey_Bright;
        }
      }
      else if (errorSumAllPorts < errorCounterHighThreshold)
      {
        if(isCoupler)
        {
          treeNode.ImageIndex = (int)SubDeviceIcons.SubDeviceSSDNImg.Coupler_Back_Yellow;
        }
        else
        {
          treeNode.ImageIndex = (int)SubDeviceIcons.SubDeviceSSDNImg.GILink_Grey_Yellow;
        }
      }
      else
      {
        if(isCoupler)
        {
          treeNode.ImageIndex = (int)SubDeviceIcons.SubDeviceSSDNImg.SubDevice_Error_Coupler;
        }
        else
        {
          treeNode.ImageIndex = (int)SubDeviceIcons.SubDeviceSSDNImg.GILink_Grey_Red;
        }
      }

      // Runs after the threshold choice, so a disconnected device shows the offline icon whatever
      // its error sum is.
      if (isDisconnected)
      {
        if (isCoupler)
        {
          treeNode.ImageIndex = (int)SubDeviceIcons.SubDeviceSSDNImg.SubDevice_Offline_Coupler;
        }
        else
        {
          treeNode.ImageIndex = (int)SubDeviceIcons.SubDeviceSSDNImg.SubDevice_Offline;
        }
      }
    }
  }
}
