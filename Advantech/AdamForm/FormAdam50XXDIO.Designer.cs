using System;
using System.Windows.Forms;
using Advantech.Adam;

namespace Advantech.AdamForm
{
  /// <summary>
  /// The controls InitializeComponent (FormAdam50XXDIO.cs) creates, and the page's state.
  /// </summary>
  public partial class FormAdam50XXDIO : System.Windows.Forms.Form
  {
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Label lblTitle;
    private System.Windows.Forms.TabControl tabControlChannel;
    private System.Windows.Forms.TabPage tabPageChannel;
    private System.Windows.Forms.GroupBox gbxConfig;
    private System.Windows.Forms.Button btnSave;
    private System.Windows.Forms.Button btnLoad;
    private System.Windows.Forms.GroupBox gbxDIFIlter;
    private System.Windows.Forms.Button btnApplyDIFilter;
    private System.Windows.Forms.Label labHigh;
    private System.Windows.Forms.TextBox txtCntHigh;
    private System.Windows.Forms.Label labDIFilterNote;
    private System.Windows.Forms.Label labelCntMinHigh;
    private System.Windows.Forms.Label labLow;
    private System.Windows.Forms.TextBox txtCntLow;
    private System.Windows.Forms.Label labelCntMinLow;
    private System.Windows.Forms.Button btnApplyInvert;
    private System.Windows.Forms.Button btnApplyWDT;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.Panel panelCh15;
    private Advantech.Graph.AdamLight adamLight15;
    private System.Windows.Forms.CheckBox cbxInvert15;
    private System.Windows.Forms.CheckBox cbxWDT15;
    private System.Windows.Forms.Button btnCh15;
    private System.Windows.Forms.Panel panelCh14;
    private Advantech.Graph.AdamLight adamLight14;
    private System.Windows.Forms.CheckBox cbxInvert14;
    private System.Windows.Forms.CheckBox cbxWDT14;
    private System.Windows.Forms.Button btnCh14;
    private System.Windows.Forms.Panel panelCh13;
    private Advantech.Graph.AdamLight adamLight13;
    private System.Windows.Forms.CheckBox cbxInvert13;
    private System.Windows.Forms.CheckBox cbxWDT13;
    private System.Windows.Forms.Button btnCh13;
    private System.Windows.Forms.Panel panelCh12;
    private Advantech.Graph.AdamLight adamLight12;
    private System.Windows.Forms.CheckBox cbxInvert12;
    private System.Windows.Forms.CheckBox cbxWDT12;
    private System.Windows.Forms.Button btnCh12;
    private System.Windows.Forms.Panel panelCh11;
    private Advantech.Graph.AdamLight adamLight11;
    private System.Windows.Forms.CheckBox cbxInvert11;
    private System.Windows.Forms.CheckBox cbxWDT11;
    private System.Windows.Forms.Button btnCh11;
    private System.Windows.Forms.Panel panelCh9;
    private Advantech.Graph.AdamLight adamLight9;
    private System.Windows.Forms.CheckBox cbxInvert9;
    private System.Windows.Forms.CheckBox cbxWDT9;
    private System.Windows.Forms.Button btnCh9;
    private System.Windows.Forms.Panel panelCh8;
    private Advantech.Graph.AdamLight adamLight8;
    private System.Windows.Forms.CheckBox cbxInvert8;
    private System.Windows.Forms.CheckBox cbxWDT8;
    private System.Windows.Forms.Button btnCh8;
    private System.Windows.Forms.Panel panelCh10;
    private Advantech.Graph.AdamLight adamLight10;
    private System.Windows.Forms.CheckBox cbxInvert10;
    private System.Windows.Forms.CheckBox cbxWDT10;
    private System.Windows.Forms.Button btnCh10;
    private System.Windows.Forms.Panel panelCh7;
    private Advantech.Graph.AdamLight adamLight7;
    private System.Windows.Forms.CheckBox cbxInvert7;
    private System.Windows.Forms.CheckBox cbxWDT7;
    private System.Windows.Forms.Button btnCh7;
    private System.Windows.Forms.Panel panelCh6;
    private Advantech.Graph.AdamLight adamLight6;
    private System.Windows.Forms.CheckBox cbxInvert6;
    private System.Windows.Forms.CheckBox cbxWDT6;
    private System.Windows.Forms.Button btnCh6;
    private System.Windows.Forms.Panel panelCh5;
    private Advantech.Graph.AdamLight adamLight5;
    private System.Windows.Forms.CheckBox cbxInvert5;
    private System.Windows.Forms.CheckBox cbxWDT5;
    private System.Windows.Forms.Button btnCh5;
    private System.Windows.Forms.Panel panelCh4;
    private Advantech.Graph.AdamLight adamLight4;
    private System.Windows.Forms.CheckBox cbxInvert4;
    private System.Windows.Forms.CheckBox cbxWDT4;
    private System.Windows.Forms.Button btnCh4;
    private System.Windows.Forms.Panel panelCh3;
    private Advantech.Graph.AdamLight adamLight3;
    private System.Windows.Forms.CheckBox cbxInvert3;
    private System.Windows.Forms.CheckBox cbxWDT3;
    private System.Windows.Forms.Button btnCh3;
    private System.Windows.Forms.Panel panelCh1;
    private Advantech.Graph.AdamLight adamLight1;
    private System.Windows.Forms.CheckBox cbxInvert1;
    private System.Windows.Forms.CheckBox cbxWDT1;
    private System.Windows.Forms.Button btnCh1;
    private System.Windows.Forms.Panel panelCh0;
    private Advantech.Graph.AdamLight adamLight0;
    private System.Windows.Forms.CheckBox cbxInvert0;
    private System.Windows.Forms.CheckBox cbxWDT0;
    private System.Windows.Forms.Button btnCh0;
    private System.Windows.Forms.Panel panelCh2;
    private Advantech.Graph.AdamLight adamLight2;
    private System.Windows.Forms.CheckBox cbxInvert2;
    private System.Windows.Forms.CheckBox cbxWDT2;
    private System.Windows.Forms.Button btnCh2;
    private System.Windows.Forms.TabPage tabPageModbus;
    private System.Windows.Forms.ListView listViewModbus;
    private System.Windows.Forms.ColumnHeader columnHeaderLocation;
    private System.Windows.Forms.ColumnHeader columnHeaderType;
    private System.Windows.Forms.ColumnHeader columnHeaderValDec;
    private System.Windows.Forms.ColumnHeader columnHeaderDescription;
    private System.Windows.Forms.Timer timer1;
    private System.Windows.Forms.Panel panelChannelsHighWord;
    private System.Windows.Forms.Panel panelCh31;
    private Advantech.Graph.AdamLight adamLight31;
    private System.Windows.Forms.CheckBox cbxInvert31;
    private System.Windows.Forms.CheckBox cbxWDT31;
    private System.Windows.Forms.Button btnCh31;
    private System.Windows.Forms.Panel panelCh30;
    private Advantech.Graph.AdamLight adamLight30;
    private System.Windows.Forms.CheckBox cbxInvert30;
    private System.Windows.Forms.CheckBox cbxWDT30;
    private System.Windows.Forms.Button btnCh30;
    private System.Windows.Forms.Panel panelCh29;
    private Advantech.Graph.AdamLight adamLight29;
    private System.Windows.Forms.CheckBox cbxInvert29;
    private System.Windows.Forms.CheckBox cbxWDT29;
    private System.Windows.Forms.Button btnCh29;
    private System.Windows.Forms.Panel panelCh28;
    private Advantech.Graph.AdamLight adamLight28;
    private System.Windows.Forms.CheckBox cbxInvert28;
    private System.Windows.Forms.CheckBox cbxWDT28;
    private System.Windows.Forms.Button btnCh28;
    private System.Windows.Forms.Panel panelCh27;
    private Advantech.Graph.AdamLight adamLight27;
    private System.Windows.Forms.CheckBox cbxInvert27;
    private System.Windows.Forms.CheckBox cbxWDT27;
    private System.Windows.Forms.Button btnCh27;
    private System.Windows.Forms.Panel panelCh25;
    private Advantech.Graph.AdamLight adamLight25;
    private System.Windows.Forms.CheckBox cbxInvert25;
    private System.Windows.Forms.CheckBox cbxWDT25;
    private System.Windows.Forms.Button btnCh25;
    private System.Windows.Forms.Panel panelCh24;
    private Advantech.Graph.AdamLight adamLight24;
    private System.Windows.Forms.CheckBox cbxInvert24;
    private System.Windows.Forms.CheckBox cbxWDT24;
    private System.Windows.Forms.Button btnCh24;
    private System.Windows.Forms.Panel panelCh26;
    private Advantech.Graph.AdamLight adamLight26;
    private System.Windows.Forms.CheckBox cbxInvert26;
    private System.Windows.Forms.CheckBox cbxWDT26;
    private System.Windows.Forms.Button btnCh26;
    private System.Windows.Forms.Panel panelCh23;
    private Advantech.Graph.AdamLight adamLight23;
    private System.Windows.Forms.CheckBox cbxInvert23;
    private System.Windows.Forms.CheckBox cbxWDT23;
    private System.Windows.Forms.Button btnCh23;
    private System.Windows.Forms.Panel panelCh22;
    private Advantech.Graph.AdamLight adamLight22;
    private System.Windows.Forms.CheckBox cbxInvert22;
    private System.Windows.Forms.CheckBox cbxWDT22;
    private System.Windows.Forms.Button btnCh22;
    private System.Windows.Forms.Panel panelCh21;
    private Advantech.Graph.AdamLight adamLight21;
    private System.Windows.Forms.CheckBox cbxInvert21;
    private System.Windows.Forms.CheckBox cbxWDT21;
    private System.Windows.Forms.Button btnCh21;
    private System.Windows.Forms.Panel panelCh20;
    private Advantech.Graph.AdamLight adamLight20;
    private System.Windows.Forms.CheckBox cbxInvert20;
    private System.Windows.Forms.CheckBox cbxWDT20;
    private System.Windows.Forms.Button btnCh20;
    private System.Windows.Forms.Panel panelCh19;
    private Advantech.Graph.AdamLight adamLight19;
    private System.Windows.Forms.CheckBox cbxInvert19;
    private System.Windows.Forms.CheckBox cbxWDT19;
    private System.Windows.Forms.Button btnCh19;
    private System.Windows.Forms.Panel panelCh17;
    private Advantech.Graph.AdamLight adamLight17;
    private System.Windows.Forms.CheckBox cbxInvert17;
    private System.Windows.Forms.CheckBox cbxWDT17;
    private System.Windows.Forms.Button btnCh17;
    private System.Windows.Forms.Panel panelCh16;
    private Advantech.Graph.AdamLight adamLight16;
    private System.Windows.Forms.CheckBox cbxInvert16;
    private System.Windows.Forms.CheckBox cbxWDT16;
    private System.Windows.Forms.Button btnCh16;
    private System.Windows.Forms.Panel panelCh18;
    private Advantech.Graph.AdamLight adamLight18;
    private System.Windows.Forms.CheckBox cbxInvert18;
    private System.Windows.Forms.CheckBox cbxWDT18;
    private System.Windows.Forms.Button btnCh18;
    private System.Windows.Forms.Panel panelAllChannels;

    private StatusStrip m_statusBarMain;
    // Over Ethernet (ADAM-5000/TCP) adamUDP and adamModbus are set and adamCom is null; over a
    // COM port adamCom is set, with m_bModbus for a Modbus RTU system.
    private AdamSocket adamUDP;
    private AdamSocket adamModbus;
    private AdamCom adamCom;
    private bool m_bModbus;
    private Adam5000Type m_Adam5000Type;
    private int m_iAddr;
    private int m_iSlot;
    private int m_iInterval;
    private int m_iFailCount;
    private int m_iScanCount;
    private int m_iChTotal;
    private int m_iModbusLen;
    // The slot's Modbus range; m_bT0xF4x is true when its channels are coils (0x), false when
    // they are bits of holding registers (4x).
    private int m_StarAddr;
    private int m_EndAddr;
    private bool m_bT0xF4x = true;
    private bool m_bIsFW_SupportModbus;
    private bool m_bIsFW_SupportInvert;
    private bool m_bIsModbusAddrError;
    private bool[] m_bWDT = new bool[16];
    private bool[] m_bInvert = new bool[32];
    private int m_iDiFilterLow;
    private int m_iDiFilterHigh;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        if (components != null)
        {
          components.Dispose();
        }
      }
      base.Dispose(disposing);
    }
  }
}
