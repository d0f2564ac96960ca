/*
 * Polls and configures one digital I/O module slot from a form. On load it runs the init for the
 * module type, reads the watchdog, invert and input-filter settings (when adamCom is null or
 * m_bModbus is false), and then starts timer1. Each tick reads either the channel lights or the
 * Modbus table, depending on the selected tab, and keeps scan and failure counts. The button
 * handlers write outputs, watchdog masks, invert masks and filter widths, pausing timer1 around
 * each write. The device is reached through adamCom (addressed by m_iAddr), adamUDP, or adamModbus
 * when adamCom is null, and helpers find the slot's Modbus start and end address.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Net.Sockets;
using System.Windows.Forms;
using Advantech.Adam;
using Advantech.Common;
using NLog;
using Advantech.Graph;

namespace Advantech.AdamForm
{
  public partial class FormAdam50XXDIO : System.Windows.Forms.Form
  {
    /// <summary>
    /// Picks the init routine by m_Adam5000Type and reads back settings only for the types that
    /// show them: WDT for 5050, 5055, 5056, 5060, 5068 and 5069, and invert plus filter for 5050
    /// through 5055. A type not matched here leaves isInitOk false, so the error box appears and
    /// the timer is never started.
    /// </summary>
    private void FormAdam50XXDIO_Load(object sender, System.EventArgs e)
    {
      bool isInitOk = false;
      // With a Modbus address error the timer is still enabled, with no interval set here, so the
      // first tick shows the error and closes the form.
      if (m_bIsModbusAddrError)
      {
        timer1.Enabled = true;
        return;
      }
      if (m_Adam5000Type == Advantech.Adam.Adam5000Type.ADAM_5050)
      {
        isInitOk = InitAdam5050();
        // Settings are read from the device only when no adamCom link exists or it is not in
        // Modbus mode.
        if ((adamCom is null) || (Equals(m_bModbus, false)))
        {
          RefreshWDT();
          RefreshInvert();
          RefreshDiFilter();
        }
      }
      else if (m_Adam5000Type == Advantech.Adam.Adam5000Type.ADAM_5051)
      {
        isInitOk = InitAdam5051();
        if ((adamCom is null) || (Equals(m_bModbus, false)))
        {
          RefreshInvert();
          RefreshDiFilter();
        }
      }
      else if (m_Adam5000Type == Advantech.Adam.Adam5000Type.ADAM_5052)
      {
        isInitOk = InitAdam5052();
        if ((adamCom is null) || (Equals(m_bModbus, false)))
        {
          RefreshInvert();
          RefreshDiFilter();
        }
      }
      else if (m_Adam5000Type == Advantech.Adam.Adam5000Type.ADAM_5053)
      {
        isInitOk = InitAdam5053();
        if ((adamCom is null) || (Equals(m_bModbus, false)))
        {
          RefreshInvert();
          // The 5053 case also fills the upper invert boxes, cbxInvert16 to cbxInvert31, from the
          // high-word mask.
          RefreshInvertHighWordChannels();
          RefreshDiFilter();
        }
      }
      else if (m_Adam5000Type == Advantech.Adam.Adam5000Type.ADAM_5055)
      {
        isInitOk = InitAdam5055();
        if ((adamCom is null) || (Equals(m_bModbus, false)))
        {
          RefreshWDT();
          RefreshInvert();
          RefreshDiFilter();
        }
      }
      else if (m_Adam5000Type == Advantech.Adam.Adam5000Type.ADAM_5056)
      {
        isInitOk = InitAdam5056();
        if ((adamCom is null) || (Equals(m_bModbus, false)))
        {
          RefreshWDT();
        }
      }
      else if (m_Adam5000Type == Advantech.Adam.Adam5000Type.ADAM_5060)
      {
        isInitOk = InitAdam5060();
        if ((adamCom is null) || (Equals(m_bModbus, false)))
        {
          RefreshWDT();
        }
      }
      else if (m_Adam5000Type == Advantech.Adam.Adam5000Type.ADAM_5068)
      {
        isInitOk = InitAdam5068();
        if ((adamCom is null) || (Equals(m_bModbus, false)))
        {
          RefreshWDT();
        }
      }
      else if (m_Adam5000Type == Advantech.Adam.Adam5000Type.ADAM_5069)
      {
        isInitOk = InitAdam5069();
        if ((adamCom is null) || (Equals(m_bModbus, false)))
        {
          RefreshWDT();
        }
      }
      // Restores the default cursor whether or not init succeeded.
      Cursor.Current = Cursors.Default;
      if (isInitOk)
      {
        // Both counters start at zero so the status bar counts scans and consecutive failures from
        // this point.
        m_iFailCount = 0;
        m_iScanCount = 0;
        timer1.Interval = m_iInterval;
        timer1.Enabled = true;
      }
      else
      {
        // On failure timer1 stays disabled, so the form shows no polling.
        MessageBox.Show("Initialize form failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
      }
    }

    /// <summary>
    /// Stopping the timer keeps a tick from reaching the device while the form closes.
    /// </summary>
    private void FormAdam50XXDIO_Closing(object sender, System.ComponentModel.CancelEventArgs e)
    {
      timer1.Enabled = false;
    }

    /// <summary>
    /// Reads m_iChTotal channel states and copies them into up to 32 lights, returning true only
    /// when the read succeeded. The default start address is m_iSlot * 16 + 1 (slot 2 gives 33).
    /// Some paths replace it with the flexible address in m_StarAddr.
    /// </summary>
    private bool RefreshLight()
    {
      int iSlotStartAddr = m_iSlot * 16 + 1;
      bool[] bValues = null;
      bool bRet = false;
      if (adamCom is not null)
      {
        if (Equals(m_bModbus, false))
        {
          // The 5052 reads through the DigitalInput interface; every other type reads through
          // DigitalOutput.
          if (Equals(m_Adam5000Type, Adam5000Type.ADAM_5052))
            bRet = adamCom.DigitalInput(m_iAddr).GetValues(m_iSlot, m_iChTotal, out bValues);
          else
            bRet = adamCom.DigitalOutput(m_iAddr).GetValues(m_iSlot, m_iChTotal, out bValues);
        }
        else
        {
          // When m_bT0xF4x is true, coils are read from m_StarAddr as stored. Otherwise one
          // holding register is read at m_StarAddr % 10000, so 40021 becomes 21.
          if (Equals(m_bT0xF4x, true))
          {
            iSlotStartAddr = m_StarAddr;
            bRet = adamCom.Modbus(m_iAddr).ReadCoilStatus(iSlotStartAddr, m_iChTotal, out bValues);
          }
          else
          {
            iSlotStartAddr = m_StarAddr % 10000;
            bRet = adamCom.Modbus(m_iAddr).ReadHoldingRegs(iSlotStartAddr, 1, out int[] iValues);
            if (bRet)
            {
              bValues = new bool[m_iChTotal];
              for (int i = 0; i < m_iChTotal; i++)
              {
                // Unpacks bit i of the register into channel i. With register 0x0005 and 4
                // channels the result is true, false, true, false.
                bValues[i] = Convert.ToBoolean(iValues[0] >> i & 1);
              }
            }
          }
        }
      }
      else
      {
        // Uses the adamModbus link. The flexible address replaces the slot-based default only when
        // m_bIsFW_SupportModbus is true.
        if (Equals(m_bT0xF4x, true))
        {
          if (Equals(m_bIsFW_SupportModbus, true))
            iSlotStartAddr = m_StarAddr % 10000;
          bRet = adamModbus.Modbus().ReadCoilStatus(iSlotStartAddr, m_iChTotal, out bValues);
        }
        else
        {
          if (Equals(m_bIsFW_SupportModbus, true))
            iSlotStartAddr = m_StarAddr % 10000;
          bRet = adamModbus.Modbus().ReadHoldingRegs(iSlotStartAddr, 1, out int[] iValues);
          if (bRet)
          {
            bValues = new bool[m_iChTotal];
            for (int i = 0; i < m_iChTotal; i++)
            {
              bValues[i] = Convert.ToBoolean(iValues[0] >> i & 1);
            }
          }
        }
      }

      if (bRet)
      {
        // Each light is set only when the channel count reaches it, so bValues must hold at least
        // m_iChTotal entries.
        if (Equals(m_iChTotal > 0, true))
          adamLight0.Value = bValues[0];
        if (Equals(m_iChTotal > 1, true))
          adamLight1.Value = bValues[1];
        if (Equals(m_iChTotal > 2, true))
          adamLight2.Value = bValues[2];
        if (Equals(m_iChTotal > 3, true))
          adamLight3.Value = bValues[3];
        if (Equals(m_iChTotal > 4, true))
          adamLight4.Value = bValues[4];
        if (Equals(m_iChTotal > 5, true))
          adamLight5.Value = bValues[5];
        if (Equals(m_iChTotal > 6, true))
          adamLight6.Value = bValues[6];
        if (Equals(m_iChTotal > 7, true))
          adamLight7.Value = bValues[7];
        if (Equals(m_iChTotal > 8, true))
          adamLight8.Value = bValues[8];
        if (Equals(m_iChTotal > 9, true))
          adamLight9.Value = bValues[9];
        if (Equals(m_iChTotal > 10, true))
          adamLight10.Value = bValues[10];
        if (Equals(m_iChTotal > 11, true))
          adamLight11.Value = bValues[11];
        if (Equals(m_iChTotal > 12, true))
          adamLight12.Value = bValues[12];
        if (Equals(m_iChTotal > 13, true))
          adamLight13.Value = bValues[13];
        if (Equals(m_iChTotal > 14, true))
          adamLight14.Value = bValues[14];
        if (Equals(m_iChTotal > 15, true))
          adamLight15.Value = bValues[15];
        if (Equals(m_iChTotal > 16, true))
          adamLight16.Value = bValues[16];
        if (Equals(m_iChTotal > 17, true))
          adamLight17.Value = bValues[17];
        if (Equals(m_iChTotal > 18, true))
          adamLight18.Value = bValues[18];
        if (Equals(m_iChTotal > 19, true))
          adamLight19.Value = bValues[19];
        if (Equals(m_iChTotal > 20, true))
          adamLight20.Value = bValues[20];
        if (Equals(m_iChTotal > 21, true))
          adamLight21.Value = bValues[21];
        if (Equals(m_iChTotal > 22, true))
          adamLight22.Value = bValues[22];
        if (Equals(m_iChTotal > 23, true))
          adamLight23.Value = bValues[23];
        if (Equals(m_iChTotal > 24, true))
          adamLight24.Value = bValues[24];
        if (Equals(m_iChTotal > 25, true))
          adamLight25.Value = bValues[25];
        if (Equals(m_iChTotal > 26, true))
          adamLight26.Value = bValues[26];
        if (Equals(m_iChTotal > 27, true))
          adamLight27.Value = bValues[27];
        if (Equals(m_iChTotal > 28, true))
          adamLight28.Value = bValues[28];
        if (Equals(m_iChTotal > 29, true))
          adamLight29.Value = bValues[29];
        if (Equals(m_iChTotal > 30, true))
          adamLight30.Value = bValues[30];
        if (Equals(m_iChTotal > 31, true))
          adamLight31.Value = bValues[31];
        return true;
      }

      return false;
    }

    /// <summary>
    /// Fills the third column (SubItems[2]) of listViewModbus for m_iModbusLen entries, so the list
    /// must already have that many rows. Coils show as "1" or "0". Registers show as four-digit
    /// uppercase hex, so 26 shows as "001A".
    /// </summary>
    private bool RefreshModbusValue()
    {
      int iSlotStartAddr = m_iSlot * 16 + 1;
      // adamCom is used only when m_bModbus is true. Every other case goes through adamModbus.
      if ((Equals(m_bModbus, true)) && (adamCom is not null))
      {
        if (Equals(m_bT0xF4x, true))
        {
          iSlotStartAddr = m_StarAddr;
          if (adamCom.Modbus(m_iAddr).ReadCoilStatus(iSlotStartAddr, m_iModbusLen, out bool[] bValues))
          {
            for (int i = 0; i < m_iModbusLen; i++)
            {
              if (bValues[i])
                listViewModbus.Items[i].SubItems[2].Text = "1";
              else
                listViewModbus.Items[i].SubItems[2].Text = "0";
            }
            return true;
          }
        }
        else
        {
          // The modulo strips the leading register-type digit, so 40001 becomes 1.
          iSlotStartAddr = m_StarAddr % 10000;
          if (adamCom.Modbus(m_iAddr).ReadHoldingRegs(iSlotStartAddr, m_iModbusLen, out int[] iValues))
          {
            for (int i = 0; i < m_iModbusLen; i++)
            {
              listViewModbus.Items[i].SubItems[2].Text = iValues[i].ToString("X04");
            }
            return true;
          }
        }
      }
      else
      {
        if (Equals(m_bT0xF4x, true))
        {
          // Without firmware Modbus support the slot-based default m_iSlot * 16 + 1 stays in use.
          if (Equals(m_bIsFW_SupportModbus, true))
            iSlotStartAddr = m_StarAddr % 10000;
          if (adamModbus.Modbus().ReadCoilStatus(iSlotStartAddr, m_iModbusLen, out bool[] bValues))
          {
            for (int i = 0; i < m_iModbusLen; i++)
            {
              if (bValues[i])
                listViewModbus.Items[i].SubItems[2].Text = "1";
              else
                listViewModbus.Items[i].SubItems[2].Text = "0";
            }
            return true;
          }
        }
        else
        {
          if (Equals(m_bIsFW_SupportModbus, true))
            iSlotStartAddr = m_StarAddr % 10000;
          if (adamModbus.Modbus().ReadHoldingRegs(iSlotStartAddr, m_iModbusLen, out int[] iValues))
          {
            for (int i = 0; i < m_iModbusLen; i++)
            {
              listViewModbus.Items[i].SubItems[2].Text = iValues[i].ToString("X04");
            }
            return true;
          }
        }
      }
      return false;
    }

    /// <summary>
    /// Reads the 16-entry watchdog mask through adamCom if present, else adamUDP. It then copies
    /// the mask into the checkboxes and into the m_bWDT cache. A result of any other length counts
    /// as a failure.
    /// </summary>
    private void RefreshWDT()
    {
      bool ret;
      bool[] bWDT;
      if (adamCom is not null)
        ret = adamCom.DigitalOutput(m_iAddr).GetWDTMask(m_iSlot, out bWDT);
      else
        ret = adamUDP.DigitalOutput().GetWDTMask(m_iSlot, out bWDT);

      if ((ret) && (Equals(bWDT.Length, 16)))
      {
        cbxWDT0.Checked = bWDT[0];
        cbxWDT1.Checked = bWDT[1];
        cbxWDT2.Checked = bWDT[2];
        cbxWDT3.Checked = bWDT[3];
        cbxWDT4.Checked = bWDT[4];
        cbxWDT5.Checked = bWDT[5];
        cbxWDT6.Checked = bWDT[6];
        cbxWDT7.Checked = bWDT[7];
        cbxWDT8.Checked = bWDT[8];
        cbxWDT9.Checked = bWDT[9];
        cbxWDT10.Checked = bWDT[10];
        cbxWDT11.Checked = bWDT[11];
        cbxWDT12.Checked = bWDT[12];
        cbxWDT13.Checked = bWDT[13];
        cbxWDT14.Checked = bWDT[14];
        cbxWDT15.Checked = bWDT[15];
        for (int i = 0; i < 16; i++)
        {
          m_bWDT[i] = bWDT[i];
        }
      }
      else
      {
        // Failure text is appended, not replaced, so repeated failures pile up in status pane 2.
        m_statusBarMain.Items[2].Text += "GetWDTMask() failed;";
      }
    }

    /// <summary>
    /// Reads the invert mask for channels 0 to 15 into the checkboxes and m_bInvert. On adamCom it
    /// runs only when m_bIsFW_SupportInvert is true; otherwise nothing is read and no message is
    /// written. The adamUDP path always tries the read.
    /// </summary>
    private void RefreshInvert()
    {
      if (adamCom is not null)
      {
        if (Equals(m_bIsFW_SupportInvert, true))
        {
          if ((adamCom.DigitalInput(m_iAddr).GetInvertMask(m_iSlot, out bool[] bInvert)) && Equals(bInvert.Length, 16))
          {
            cbxInvert0.Checked = bInvert[0];
            cbxInvert1.Checked = bInvert[1];
            cbxInvert2.Checked = bInvert[2];
            cbxInvert3.Checked = bInvert[3];
            cbxInvert4.Checked = bInvert[4];
            cbxInvert5.Checked = bInvert[5];
            cbxInvert6.Checked = bInvert[6];
            cbxInvert7.Checked = bInvert[7];
            cbxInvert8.Checked = bInvert[8];
            cbxInvert9.Checked = bInvert[9];
            cbxInvert10.Checked = bInvert[10];
            cbxInvert11.Checked = bInvert[11];
            cbxInvert12.Checked = bInvert[12];
            cbxInvert13.Checked = bInvert[13];
            cbxInvert14.Checked = bInvert[14];
            cbxInvert15.Checked = bInvert[15];
            for (int i = 0; i < 16; i++)
            {
              m_bInvert[i] = bInvert[i];
            }
          }
          else
          {
            m_statusBarMain.Items[2].Text += "GetInvertMask() failed;";
          }
        }
      }
      else
      {
        if ((adamUDP.DigitalInput().GetInvertMask(m_iSlot, out bool[] bInvert)) && Equals(bInvert.Length, 16))
        {
          cbxInvert0.Checked = bInvert[0];
          cbxInvert1.Checked = bInvert[1];
          cbxInvert2.Checked = bInvert[2];
          cbxInvert3.Checked = bInvert[3];
          cbxInvert4.Checked = bInvert[4];
          cbxInvert5.Checked = bInvert[5];
          cbxInvert6.Checked = bInvert[6];
          cbxInvert7.Checked = bInvert[7];
          cbxInvert8.Checked = bInvert[8];
          cbxInvert9.Checked = bInvert[9];
          cbxInvert10.Checked = bInvert[10];
          cbxInvert11.Checked = bInvert[11];
          cbxInvert12.Checked = bInvert[12];
          cbxInvert13.Checked = bInvert[13];
          cbxInvert14.Checked = bInvert[14];
          cbxInvert15.Checked = bInvert[15];
          for (int i = 0; i < 16; i++)
          {
            m_bInvert[i] = bInvert[i];
          }
        }
        else
        {
          m_statusBarMain.Items[2].Text += "GetInvertMask() failed;";
        }
      }
    }

    /// <summary>
    /// Maps entries 0 to 15 of the high-word mask onto channels 16 to 31. They are stored at
    /// m_bInvert[i + 16], so m_bInvert needs 32 entries.
    /// </summary>
    private void RefreshInvertHighWordChannels()
    {
      if (adamCom is not null)
      {
        if (Equals(m_bIsFW_SupportInvert, true))
        {
          if ((adamCom.DigitalInput(m_iAddr).GetInvertMaskHighWord(m_iSlot, out bool[] bInvert)) && Equals(bInvert.Length, 16))
          {
            cbxInvert16.Checked = bInvert[0];
            cbxInvert17.Checked = bInvert[1];
            cbxInvert18.Checked = bInvert[2];
            cbxInvert19.Checked = bInvert[3];
            cbxInvert20.Checked = bInvert[4];
            cbxInvert21.Checked = bInvert[5];
            cbxInvert22.Checked = bInvert[6];
            cbxInvert23.Checked = bInvert[7];
            cbxInvert24.Checked = bInvert[8];
            cbxInvert25.Checked = bInvert[9];
            cbxInvert26.Checked = bInvert[10];
            cbxInvert27.Checked = bInvert[11];
            cbxInvert28.Checked = bInvert[12];
            cbxInvert29.Checked = bInvert[13];
            cbxInvert30.Checked = bInvert[14];
            cbxInvert31.Checked = bInvert[15];
            for (int i = 0; i < 16; i++)
            {
              m_bInvert[i + 16] = bInvert[i];
            }
          }
          else
          {
            m_statusBarMain.Items[2].Text += "GetInvertMaskHighWord() failed;";
          }
        }
      }
      else
      {
        if ((adamUDP.DigitalInput().GetInvertMaskHighWord(m_iSlot, out bool[] bInvert)) && Equals(bInvert.Length, 16))
        {
          cbxInvert16.Checked = bInvert[0];
          cbxInvert17.Checked = bInvert[1];
          cbxInvert18.Checked = bInvert[2];
          cbxInvert19.Checked = bInvert[3];
          cbxInvert20.Checked = bInvert[4];
          cbxInvert21.Checked = bInvert[5];
          cbxInvert22.Checked = bInvert[6];
          cbxInvert23.Checked = bInvert[7];
          cbxInvert24.Checked = bInvert[8];
          cbxInvert25.Checked = bInvert[9];
          cbxInvert26.Checked = bInvert[10];
          cbxInvert27.Checked = bInvert[11];
          cbxInvert28.Checked = bInvert[12];
          cbxInvert29.Checked = bInvert[13];
          cbxInvert30.Checked = bInvert[14];
          cbxInvert31.Checked = bInvert[15];
          for (int i = 0; i < 16; i++)
          {
            m_bInvert[i + 16] = bInvert[i];
          }
        }
        else
        {
          m_statusBarMain.Items[2].Text += "GetInvertMaskHighWord() failed;";
        }
      }
    }

    /// <summary>
    /// Reads the minimum high and low signal widths for the slot's digital filter. It shows them in
    /// the text boxes and caches them in m_iDiFilterHigh and m_iDiFilterLow; as ushort values they
    /// range from 0 to 65535.
    /// </summary>
    private void RefreshDiFilter()
    {
      if (adamCom is null)
      {
        if (adamUDP.DigitalInput().GetDigitalFilterMiniSignalWidth(m_iSlot,
          out ushort highPeriod, out ushort lowPeriod))
        {
          txtCntHigh.Text = highPeriod.ToString();
          txtCntLow.Text = lowPeriod.ToString();
          m_iDiFilterLow = lowPeriod;
          m_iDiFilterHigh = highPeriod;
        }
        else
        {
          m_statusBarMain.Items[2].Text += "GetDigitalFilterMiniSignalWidth() failed;";
        }
      }
      else
      {
        if ((adamCom.DigitalInput(m_iAddr).GetDigitalFilterMiniSignalWidth(m_iSlot,
          out ushort highPeriod, out ushort lowPeriod)))
        {
          txtCntHigh.Text = highPeriod.ToString();
          txtCntLow.Text = lowPeriod.ToString();
          m_iDiFilterLow = lowPeriod;
          m_iDiFilterHigh = highPeriod;
        }
        else
        {
          m_statusBarMain.Items[2].Text += "GetDigitalFilterMiniSignalWidth() failed;";
        }
      }
    }

    /// <summary>
    /// One polling cycle: it reads the active tab, updates the status bar and counters, tries a
    /// reconnect on failure, and suspends polling after too many consecutive failures.
    /// </summary>
    private void timer1_Tick(object sender, System.EventArgs e)
    {
      if (m_bIsModbusAddrError)
      {
        // The timer is disabled before the modal box because the box keeps pumping messages, which
        // would otherwise fire more ticks and more boxes.
        timer1.Enabled = false;
        MessageBox.Show("Modbuss address setting error!\nPlease check flexible modbus address setting and NodeID 8.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
        Close();
        return;
      }
      // Resets the colours each tick because the suspend branch leaves white text on red.
      m_statusBarMain.Items[1].ForeColor = Color.Black;
      m_statusBarMain.Items[1].Text = "Polling (Interval=" + (timer1.Interval).ToString() + "ms): ";

      bool ret = false;
      // Tab 0 shows the lights. Any other tab reads the Modbus table.
      if (tabControlChannel.SelectedIndex == 0)
      {
        ret = RefreshLight();
      }
      else
      {
        ret = RefreshModbusValue();
      }

      if (Equals(ret, true))
      {
        // A success clears m_iFailCount, so the limit counts only consecutive failures.
        m_iScanCount++;
        m_iFailCount = 0;
        m_statusBarMain.Items[1].BackColor = Color.Lime;
        m_statusBarMain.Items[1].Text += m_iScanCount.ToString() + " times...";
      }
      else
      {
        // When the adamModbus link has dropped, it reconnects over TCP to the same IP. A
        // successful reconnect returns early without counting a failure; a failed reconnect falls
        // through and is counted.
        if (Equals(adamModbus, null) == false)
        {
          if (Equals(adamModbus.Connected, false))
          {
            adamModbus.Disconnect();
            if (adamModbus.Connect(AdamType.Adam_RTU_TCP, adamModbus.GetIP(), ProtocolType.Tcp))
            {
              m_statusBarMain.Items[1].BackColor = Color.Lime;
              m_statusBarMain.Items[1].Text += "Reconnect() done.";
              return;
            }
            else
            {
              m_statusBarMain.Items[1].BackColor = Color.Yellow;
              m_statusBarMain.Items[1].Text += "Reconnect() failed!";
            }
          }
        }
        m_iFailCount++;
        m_statusBarMain.Items[1].BackColor = Color.Yellow;
        m_statusBarMain.Items[1].Text += m_iFailCount.ToString() + " failures...";
      }

      // Trips on the sixth consecutive failure and leaves the timer off until another handler
      // enables it.
      if (m_iFailCount > 5)
      {
        timer1.Enabled = false;
        m_statusBarMain.Items[1].BackColor = Color.Red;
        m_statusBarMain.Items[1].ForeColor = Color.White;
        m_statusBarMain.Items[1].Text += " polling suspended!!";
        MessageBox.Show("Failed more than 5 times! Please check the physical connection!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
      }
      // Runs on every 50th successful scan, and also on any tick while m_iScanCount is still 0.
      if ((m_iScanCount % 50) == 0)
      {
        System.GC.Collect();
      }
    }

    /// <summary>
    /// Toggles one output channel to the opposite of what its light shows. The default address is
    /// m_iSlot * 16 + channel + 1, so slot 1, channel 3 gives 20. The coil paths address the
    /// channel's own coil. The register paths do a read-modify-write on the slot's single register.
    /// </summary>
    private void btnCh_Click(int i_iCh, AdamLight light)
    {
      bool ret = false;
      int value;
      int pre_val;
      int iSlotStartAddr = m_iSlot * 16 + i_iCh + 1;
      // The timer is paused during the write and re-enabled at the end whatever the outcome, even
      // if it had been suspended.
      timer1.Enabled = false;
      if (light.Value)
        value = 0;
      else
        value = 1;

      if (adamCom is not null)
      {
        if (Equals(m_bModbus, false))
        {
          ret = adamCom.DigitalOutput(m_iAddr).SetValue(m_iSlot, i_iCh, (value == 1));
        }
        else
        {
          if (Equals(m_bT0xF4x, true))
          {
            iSlotStartAddr = m_StarAddr + i_iCh;
            ret = adamCom.Modbus(m_iAddr).ForceSingleCoil(iSlotStartAddr, value);
          }
          else
          {
            iSlotStartAddr = m_StarAddr % 10000;
            if (adamCom.Modbus(m_iAddr).ReadHoldingRegs(iSlotStartAddr, 1, out int[] iValues))
            {
              // Builds a mask with only the channel's bit cleared: channel 3 gives 0xFFFF - 8 =
              // 0xFFF7. The value is then ORed in at that bit, so 0x00FF with value 0 on channel 3
              // becomes 0x00F7.
              pre_val = 0xFFFF - (1 << i_iCh);
              iValues[0] &= pre_val;
              iValues[0] |= (value << i_iCh);
              ret = adamCom.Modbus(m_iAddr).PresetSingleReg(iSlotStartAddr, iValues[0]);
            }
            else
            {
              ret = false;
            }
          }
        }
      }
      else
      {
        if (Equals(m_bT0xF4x, true))
        {
          if (Equals(m_bIsFW_SupportModbus, true))
            iSlotStartAddr = (m_StarAddr % 10000) + i_iCh;
          ret = adamModbus.Modbus().ForceSingleCoil(iSlotStartAddr, value);
        }
        else
        {
          if (Equals(m_bIsFW_SupportModbus, true))
            iSlotStartAddr = m_StarAddr % 10000;
          if (adamModbus.Modbus().ReadHoldingRegs(iSlotStartAddr, 1, out int[] iValues))
          {
            pre_val = 0xFFFF - (1 << i_iCh);
            iValues[0] &= pre_val;
            iValues[0] |= (value << i_iCh);
            ret = adamModbus.Modbus().PresetSingleReg(iSlotStartAddr, iValues[0]);
          }
          else
          {
            ret = false;
          }
        }
      }

      if (ret)
      {
        // Rereads the lights at once so the toggled state shows; its return value is ignored.
        RefreshLight();
      }
      else
      {
        MessageBox.Show("Set digital output failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
      }
      timer1.Enabled = true;
    }

    /// <summary>
    /// Each handler passes its channel index and matching light to btnCh_Click; handlers exist here
    /// for channels 0 to 15.
    /// </summary>
    private void btnCh0_Click(object sender, System.EventArgs e)
    {
      btnCh_Click(0, adamLight0);
    }

    private void btnCh1_Click(object sender, System.EventArgs e)
    {
      btnCh_Click(1, adamLight1);
    }

    private void btnCh2_Click(object sender, System.EventArgs e)
    {
      btnCh_Click(2, adamLight2);
    }

    private void btnCh3_Click(object sender, System.EventArgs e)
    {
      btnCh_Click(3, adamLight3);
    }

    private void btnCh4_Click(object sender, System.EventArgs e)
    {
      btnCh_Click(4, adamLight4);
    }

    private void btnCh5_Click(object sender, System.EventArgs e)
    {
      btnCh_Click(5, adamLight5);
    }

    private void btnCh6_Click(object sender, System.EventArgs e)
    {
      btnCh_Click(6, adamLight6);
    }

    private void btnCh7_Click(object sender, System.EventArgs e)
    {
      btnCh_Click(7, adamLight7);
    }

    private void btnCh8_Click(object sender, System.EventArgs e)
    {
      btnCh_Click(8, adamLight8);
    }

    private void btnCh9_Click(object sender, System.EventArgs e)
    {
      btnCh_Click(9, adamLight9);
    }

    private void btnCh10_Click(object sender, System.EventArgs e)
    {
      btnCh_Click(10, adamLight10);
    }

    private void btnCh11_Click(object sender, System.EventArgs e)
    {
      btnCh_Click(11, adamLight11);
    }

    private void btnCh12_Click(object sender, System.EventArgs e)
    {
      btnCh_Click(12, adamLight12);
    }

    private void btnCh13_Click(object sender, System.EventArgs e)
    {
      btnCh_Click(13, adamLight13);
    }

    private void btnCh14_Click(object sender, System.EventArgs e)
    {
      btnCh_Click(14, adamLight14);
    }

    private void btnCh15_Click(object sender, System.EventArgs e)
    {
      btnCh_Click(15, adamLight15);
    }

    private void btnApplyWDT_Click(object sender, System.EventArgs e)
    {
      timer1.Enabled = false;
      // The array index equals the channel number, matching the order RefreshWDT reads back.
      bool[] bWDT = new bool[16];
      bWDT[0] = cbxWDT0.Checked;
      bWDT[1] = cbxWDT1.Checked;
      bWDT[2] = cbxWDT2.Checked;
      bWDT[3] = cbxWDT3.Checked;
      bWDT[4] = cbxWDT4.Checked;
      bWDT[5] = cbxWDT5.Checked;
      bWDT[6] = cbxWDT6.Checked;
      bWDT[7] = cbxWDT7.Checked;
      bWDT[8] = cbxWDT8.Checked;
      bWDT[9] = cbxWDT9.Checked;
      bWDT[10] = cbxWDT10.Checked;
      bWDT[11] = cbxWDT11.Checked;
      bWDT[12] = cbxWDT12.Checked;
      bWDT[13] = cbxWDT13.Checked;
      bWDT[14] = cbxWDT14.Checked;
      bWDT[15] = cbxWDT15.Checked;
      ApplyWDT(bWDT);
      timer1.Enabled = true;
    }

    /// <summary>
    /// Writes the mask through adamCom if present, else adamUDP. On success it rereads it so the
    /// checkboxes show what the device holds.
    /// </summary>
    private void ApplyWDT(bool[] bWDT)
    {
      bool ret;
      if (Equals(adamCom, null) == false)
        ret = adamCom.DigitalOutput(m_iAddr).SetWDTMask(m_iSlot, bWDT);
      else
        ret = adamUDP.DigitalOutput().SetWDTMask(m_iSlot, bWDT);

      if (ret)
      {
        MessageBox.Show("Set WDT mask done!", "Information");
        RefreshWDT();
      }
      else
      {
        MessageBox.Show("Set WDT mask failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
      }
    }

    private void btnApplyInvert_Click(object sender, System.EventArgs e)
    {
      bool[] bInvert, bInvertHightWordChannel;

      timer1.Enabled = false;
      bInvert = new bool[16];
      bInvert[0] = cbxInvert0.Checked;
      bInvert[1] = cbxInvert1.Checked;
      bInvert[2] = cbxInvert2.Checked;
      bInvert[3] = cbxInvert3.Checked;
      bInvert[4] = cbxInvert4.Checked;
      bInvert[5] = cbxInvert5.Checked;
      bInvert[6] = cbxInvert6.Checked;
      bInvert[7] = cbxInvert7.Checked;
      bInvert[8] = cbxInvert8.Checked;
      bInvert[9] = cbxInvert9.Checked;
      bInvert[10] = cbxInvert10.Checked;
      bInvert[11] = cbxInvert11.Checked;
      bInvert[12] = cbxInvert12.Checked;
      bInvert[13] = cbxInvert13.Checked;
      bInvert[14] = cbxInvert14.Checked;
      bInvert[15] = cbxInvert15.Checked;

      // The high word is sent only while its panel is visible. Otherwise null tells ApplyInvert to
      // skip it.
      if (Equals(panelChannelsHighWord.Visible, true))
      {
        bInvertHightWordChannel = new bool[16];
        bInvertHightWordChannel[0] = cbxInvert16.Checked;
        bInvertHightWordChannel[1] = cbxInvert17.Checked;
        bInvertHightWordChannel[2] = cbxInvert18.Checked;
        bInvertHightWordChannel[3] = cbxInvert19.Checked;
        bInvertHightWordChannel[4] = cbxInvert20.Checked;
        bInvertHightWordChannel[5] = cbxInvert21.Checked;
        bInvertHightWordChannel[6] = cbxInvert22.Checked;
        bInvertHightWordChannel[7] = cbxInvert23.Checked;
        bInvertHightWordChannel[8] = cbxInvert24.Checked;
        bInvertHightWordChannel[9] = cbxInvert25.Checked;
        bInvertHightWordChannel[10] = cbxInvert26.Checked;
        bInvertHightWordChannel[11] = cbxInvert27.Checked;
        bInvertHightWordChannel[12] = cbxInvert28.Checked;
        bInvertHightWordChannel[13] = cbxInvert29.Checked;
        bInvertHightWordChannel[14] = cbxInvert30.Checked;
        bInvertHightWordChannel[15] = cbxInvert31.Checked;
      }
      else
      {
        bInvertHightWordChannel = null;
      }

      ApplyInvert(bInvert, bInvertHightWordChannel);
      timer1.Enabled = true;
    }

    /// <summary>
    /// Writes the low-word mask, then the high word only if the first write succeeded and a high
    /// word was given. On adamCom without m_bIsFW_SupportInvert, ret stays false and the failure
    /// box is shown. On success both words are reread.
    /// </summary>
    private void ApplyInvert(bool[] bInvert, bool[] bInvertHightWordChannel)
    {
      bool ret = false;
      if (adamCom is not null)
      {
        if (Equals(m_bIsFW_SupportInvert, true))
        {
          ret = adamCom.DigitalInput(m_iAddr).SetInvertMask(m_iSlot, bInvert);
          if ((ret) && (Equals(bInvertHightWordChannel, null) == false))
          {
            ret = adamCom.DigitalInput(m_iAddr).SetInvertMaskHighWord(m_iSlot, bInvertHightWordChannel);
          }
        }
      }
      else
      {
        ret = adamUDP.DigitalInput().SetInvertMask(m_iSlot, bInvert);
        if ((ret) && (Equals(bInvertHightWordChannel, null) == false))
        {
          ret = adamUDP.DigitalInput().SetInvertMaskHighWord(m_iSlot, bInvertHightWordChannel);
        }
      }

      if (ret)
      {
        MessageBox.Show("Set invert mask done!", "Information");
        RefreshInvert();
        if (Equals(bInvertHightWordChannel, null) == false)
          RefreshInvertHighWordChannels();
      }
      else
      {
        MessageBox.Show("Set invert mask failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
      }
    }
    /// <summary>
    /// Reads two holding registers at 10021 + m_iSlot * 2 (slot 3 gives 10027) as four bytes. It
    /// joins bytes 0–1 into m_StarAddr and bytes 2–3 into m_EndAddr, so bytes 00 15 00 24 give 21
    /// and 36. It calls adamCom directly, so adamCom must be set.
    /// </summary>
    private void GetSatrtEndAddress()
    {
      int iTemp = 0;
      int iSlotStartAddr = 10021 + (m_iSlot * 2);

      if (adamCom.Modbus(m_iAddr).ReadHoldingRegs(iSlotStartAddr, 2, out byte[] bValues))
      {
        iTemp = int.Parse(bValues[0].ToString("X02") + (bValues[1].ToString("X02")), System.Globalization.NumberStyles.HexNumber);
        m_StarAddr = iTemp;
        iTemp = int.Parse(bValues[2].ToString("X02") + (bValues[3].ToString("X02")), System.Globalization.NumberStyles.HexNumber);
        m_EndAddr = iTemp;
      }
      else
      {
        m_statusBarMain.Items[2].Text += "Modbus:GetAddressCondition() failed;";
      }
    }

    /// <summary>
    /// Sends "$01PN", the slot as two hex digits, "FF" and a carriage return; slot 3 sends
    /// "$01PN03FF\r". A reply containing '&gt;' is parsed as four hex characters from index 3 for
    /// the address, and the rest in hex for the length code. Without '&gt;', or if the transaction
    /// fails, it returns false and leaves both refs unchanged.
    /// </summary>
    private bool ReadModAddr(int iSlot, ref int iFourDigits, ref int iLen, ref AdamSocket i_adamUDP)
    {
      string sCmd = "";
      string sSlot, sRet = "";
      sSlot = iSlot.ToString("X02");

      sCmd = "$01PN" + sSlot + "FF" + "\r";
      if (i_adamUDP.AdamTransaction(sCmd, out sRet) == false)
        return false;

      if (sRet.IndexOf(">") != -1)
      {
        string sAddr = sRet.Substring(3, 4);
        iFourDigits = int.Parse(sAddr, System.Globalization.NumberStyles.HexNumber);
        sAddr = sRet.Substring(7);
        iLen = int.Parse(sAddr, System.Globalization.NumberStyles.HexNumber);
      }
      else
      {
        return false;
      }

      return true;
    }

    /// <summary>
    /// Length codes 1 to 7 span 2^(code-1) addresses, so end = start + 2^(code-1) - 1. Code 5 with
    /// start 21 gives end 36. Code 0 or any code above 7 sets both addresses to 0 but still returns
    /// true.
    /// </summary>
    private bool GetModStartAndEndAddress(ref AdamSocket i_adamUDP, ref int i_StartAddr, ref int i_EndAddr)
    {
      int iLen = 0;

      if (ReadModAddr(m_iSlot, ref i_StartAddr, ref iLen, ref i_adamUDP))
      {
        if (Equals(iLen, 0x00))
        {
          i_StartAddr = 0;
          i_EndAddr = 0;
        }
        else if (Equals(iLen, 0x01))
        {
          i_EndAddr = i_StartAddr;
        }
        else if (Equals(iLen, 0x02))
        {
          i_EndAddr = i_StartAddr + 1;
        }
        else if (Equals(iLen, 0x03))
        {
          i_EndAddr = i_StartAddr + 3;
        }
        else if (Equals(iLen, 0x04))
        {
          i_EndAddr = i_StartAddr + 7;
        }
        else if (Equals(iLen, 0x05))
        {
          i_EndAddr = i_StartAddr + 15;
        }
        else if (Equals(iLen, 0x06))
        {
          i_EndAddr = i_StartAddr + 31;
        }
        else if (Equals(iLen, 0x07))
        {
          i_EndAddr = i_StartAddr + 63;
        }
        else
        {
          i_StartAddr = 0;
          i_EndAddr = 0;
        }
      }
      else
      {
        return false;
      }
      return true;
    }

    /// <summary>
    /// Lets only the digits 0 to 9 and backspace (char 8) through; every other key press is marked
    /// handled and dropped.
    /// </summary>
    private void txtInt_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
    {
      if (e.KeyChar.CompareTo('0') >= 0 && e.KeyChar.CompareTo('9') <= 0)
        e.Handled = false;
      else if (e.KeyChar == (char)8)
        e.Handled = false;
      else
        e.Handled = true;
    }

    private void btnApplyDIFilter_Click(object sender, EventArgs e)
    {
      timer1.Enabled = false;
      // Passes the low width first and the high width second, with polling paused around the
      // write.
      ApplyDIFilter(txtCntLow.Text, txtCntHigh.Text);
      timer1.Enabled = true;
    }
  }
}
