using System;
using System.Windows.Forms;
using Advantech.Adam;

namespace Advantech.AdamForm
{
  /// <summary>
  /// The page of an ADAM-5000 digital I/O slot (5050 ... 5069): over Ethernet (ADAM-5000/TCP,
  /// Modbus TCP) or a COM port (ADAM ASCII or Modbus RTU).
  /// </summary>
  public partial class FormAdam50XXDIO : System.Windows.Forms.Form
  {
    /// <summary>
    /// A slot of an ADAM-5000/TCP: polled over Modbus TCP, set over the UDP commands.
    /// i_iTimeout[3] is the scan interval.
    /// </summary>
    public FormAdam50XXDIO(ref StatusStrip statusBarMain, ref AdamSocket adamUDP, ref AdamSocket adamModbus, int i_iSlot, Adam5000Type i_Adam5000Type, int[] i_iTimeout)
    {
      Cursor.Current = Cursors.WaitCursor;
      InitializeComponent();

      m_statusBarMain = statusBarMain;
      this.adamUDP = adamUDP;
      this.adamModbus = adamModbus;
      this.adamCom = null;
      m_iSlot = i_iSlot;
      m_Adam5000Type = i_Adam5000Type;
      m_iInterval = i_iTimeout[3];
      m_bModbus = true;
      m_bIsFW_SupportInvert = true;
      // Without flexible Modbus addressing a slot has 16 coils, slot 1 from coil 17.
      m_StarAddr = m_iSlot * 16 + 1;
      m_EndAddr = m_StarAddr + 15;

      int iRet = UtClass.ChkFwSup_5kTCP(ref adamUDP, 1.41f);
      if (iRet == 1)
      {
        m_bIsFW_SupportModbus = true;
        if (GetModStartAndEndAddress(ref this.adamUDP, ref m_StarAddr, ref m_EndAddr) == false)
          m_statusBarMain.Items[2].Text += "GetModStartAndEndAddress() failed;";
        // A zero start and end means the slot has no Modbus range; the first tick reports it.
        if ((m_StarAddr == 0) && (m_EndAddr == 0))
          m_bIsModbusAddrError = true;
        m_bT0xF4x = (m_StarAddr < 40000);
      }
      else if (iRet == -1)
        m_statusBarMain.Items[2].Text += "GetFirmwareVer() failed;";
    }

    /// <summary>
    /// A slot of an ADAM-5000 on a COM port; i_bModbus for a system that speaks Modbus RTU.
    /// </summary>
    public FormAdam50XXDIO(ref StatusStrip statusBarMain, ref AdamCom adamCom, int i_iAddr, int i_iSlot, Adam5000Type i_Adam5000Type, int i_iInterval, bool i_bModbus)
    {
      Cursor.Current = Cursors.WaitCursor;
      InitializeComponent();

      m_statusBarMain = statusBarMain;
      this.adamUDP = null;
      this.adamModbus = null;
      this.adamCom = adamCom;
      m_iAddr = i_iAddr;
      m_iSlot = i_iSlot;
      m_Adam5000Type = i_Adam5000Type;
      m_iInterval = i_iInterval;
      m_bModbus = i_bModbus;
      m_bIsFW_SupportInvert = true;
      if (m_bModbus)
      {
        GetSatrtEndAddress();
        if ((m_StarAddr == 0) && (m_EndAddr == 0))
          m_bIsModbusAddrError = true;
        m_bT0xF4x = (m_StarAddr < 40000);
      }
    }

    private bool InitAdam5050() { return InitChannels("ADAM-5050", 16, true, true, true); }
    private bool InitAdam5051() { return InitChannels("ADAM-5051", 16, false, false, true); }
    private bool InitAdam5052() { return InitChannels("ADAM-5052", 8, false, false, true); }
    private bool InitAdam5053() { return InitChannels("ADAM-5053", 32, false, false, true); }
    private bool InitAdam5055()
    {
      bool bRet = InitChannels("ADAM-5055", 16, true, true, true);
      // Panels 0-7 are the outputs DO 0-7 (no invert) and panels 8-15 the inputs DI 0-7, their
      // buttons off and no fail safe box, as the ADAM-5550's page lays the module out.
      for (int i = 0; i < 8; i++)
      {
        Controls.Find("cbxInvert" + i.ToString(), true)[0].Enabled = false;
        Button btn = (Button)Controls.Find("btnCh" + (i + 8).ToString(), true)[0];
        btn.Text = "DI " + i.ToString();
        btn.Enabled = false;
        Controls.Find("cbxWDT" + (i + 8).ToString(), true)[0].Visible = false;
      }
      return bRet;
    }
    private bool InitAdam5056() { return InitChannels("ADAM-5056", 16, true, true, false); }
    private bool InitAdam5060() { return InitChannels("ADAM-5060", 6, true, true, false); }
    private bool InitAdam5068() { return InitChannels("ADAM-5068", 8, true, true, false); }
    private bool InitAdam5069() { return InitChannels("ADAM-5069", 8, true, true, false); }

    /// <summary>
    /// Shows i_iChTotal channel rows (the second panel from channel 16 on); i_bOutput lets the
    /// channel buttons set outputs, i_bWDT shows the fail safe value boxes, i_bInput the invert
    /// boxes and the DI filter. The invert, fail safe and filter settings and the save/load box
    /// are the ADAM ASCII commands, so they are shown only where those are spoken.
    /// </summary>
    private bool InitChannels(string i_szName, int i_iChTotal, bool i_bOutput, bool i_bWDT, bool i_bInput)
    {
      string szTitle = m_bModbus ? i_szName + " (MODBUS)" : i_szName;
      lblTitle.Text = szTitle;
      m_statusBarMain.Items[0].Text = szTitle + ":";
      m_iChTotal = i_iChTotal;

      bool bAscii = (adamCom == null) || (m_bModbus == false);
      for (int i = 0; i < 32; i++)
      {
        Control panel = Controls.Find("panelCh" + i.ToString(), true)[0];
        panel.Visible = (i < m_iChTotal);
        Button btn = (Button)Controls.Find("btnCh" + i.ToString(), true)[0];
        btn.Text = (i_bOutput ? "DO " : "DI ") + i.ToString();
        btn.Enabled = i_bOutput;
        Controls.Find("cbxWDT" + i.ToString(), true)[0].Visible = i_bWDT && bAscii && (i < 16);
        Controls.Find("cbxInvert" + i.ToString(), true)[0].Visible = i_bInput && bAscii && m_bIsFW_SupportInvert;
      }
      panelChannelsHighWord.Visible = (m_iChTotal > 16);
      btnApplyWDT.Visible = btnApplyWDT.Enabled = i_bWDT && bAscii;
      btnApplyInvert.Visible = btnApplyInvert.Enabled = i_bInput && bAscii && m_bIsFW_SupportInvert;
      gbxDIFIlter.Visible = i_bInput && bAscii;
      gbxConfig.Visible = bAscii;

      if (m_bModbus)
        InitModbusList();
      else
        tabControlChannel.Controls.Remove(tabPageModbus);
      return !m_bIsModbusAddrError;
    }

    /// <summary>
    /// One row a channel when they are coils, one a 16-channel word when they are register bits.
    /// </summary>
    private void InitModbusList()
    {
      int iFirst = (m_bIsFW_SupportModbus || adamCom != null) ? (m_StarAddr % 10000) : (m_iSlot * 16 + 1);
      listViewModbus.Items.Clear();
      if (m_bT0xF4x)
      {
        m_iModbusLen = m_iChTotal;
        for (int i = 0; i < m_iModbusLen; i++)
        {
          ListViewItem item = new ListViewItem((iFirst + i).ToString("00000"));
          item.SubItems.Add("Bit");
          item.SubItems.Add("*");
          item.SubItems.Add("Ch-" + i.ToString());
          listViewModbus.Items.Add(item);
        }
      }
      else
      {
        m_iModbusLen = (m_iChTotal + 15) / 16;
        for (int i = 0; i < m_iModbusLen; i++)
        {
          ListViewItem item = new ListViewItem((40000 + iFirst + i).ToString());
          item.SubItems.Add("Word");
          item.SubItems.Add("****");
          item.SubItems.Add("Ch-" + (i * 16).ToString() + " ~ Ch-" + Math.Min(i * 16 + 15, m_iChTotal - 1).ToString());
          listViewModbus.Items.Add(item);
        }
      }
    }
  }
}
