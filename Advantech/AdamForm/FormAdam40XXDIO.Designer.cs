using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Advantech.Adam;

namespace Advantech.AdamForm
{
	/// <summary>
	/// The controls InitializeComponent (FormAdam40XXDIO.cs) creates, and the page's state.
	/// </summary>
	public partial class FormAdam40XXDIO : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.TabControl tabControlChannel;
		private System.Windows.Forms.TabPage tabPageModule;
		private System.Windows.Forms.GroupBox gbxConfig;
		private System.Windows.Forms.Button btnSave;
		private System.Windows.Forms.Button btnLoad;
		private System.Windows.Forms.Button btnFWUpdate;
		private System.Windows.Forms.Button btnLocatModule;
		private System.Windows.Forms.ComboBox cbxCOMSetting;
		private System.Windows.Forms.ComboBox cbxProtocol;
		private System.Windows.Forms.Label labelProtocol;
		private System.Windows.Forms.Button btnApplyModule;
		private System.Windows.Forms.NumericUpDown numAddrDec;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.TextBox txtAddrHex;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.ComboBox cbxBaud;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.CheckBox chkboxChecksum;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox txtVersion;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label labelCOMSetting;
		private System.Windows.Forms.TabPage tabPageDataArea;
		private System.Windows.Forms.Panel panelSource;
		private System.Windows.Forms.TextBox txtSource;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Button btnApplyGroup;
		private System.Windows.Forms.Panel panelGp7;
		private System.Windows.Forms.Button btnGroup7;
		private System.Windows.Forms.CheckBox cbxGroup7;
		private System.Windows.Forms.Panel panelGp6;
		private System.Windows.Forms.Button btnGroup6;
		private System.Windows.Forms.CheckBox cbxGroup6;
		private System.Windows.Forms.Panel panelGp5;
		private System.Windows.Forms.Button btnGroup5;
		private System.Windows.Forms.CheckBox cbxGroup5;
		private System.Windows.Forms.Panel panelGp4;
		private System.Windows.Forms.Button btnGroup4;
		private System.Windows.Forms.CheckBox cbxGroup4;
		private System.Windows.Forms.Panel panelGp3;
		private System.Windows.Forms.Button btnGroup3;
		private System.Windows.Forms.CheckBox cbxGroup3;
		private System.Windows.Forms.Panel panelGp2;
		private System.Windows.Forms.Button btnGroup2;
		private System.Windows.Forms.CheckBox cbxGroup2;
		private System.Windows.Forms.Panel panelGp1;
		private System.Windows.Forms.Button btnGroup1;
		private System.Windows.Forms.CheckBox cbxGroup1;
		private System.Windows.Forms.Panel panelGp0;
		private System.Windows.Forms.Button btnGroup0;
		private System.Windows.Forms.CheckBox cbxGroup0;
		private System.Windows.Forms.Panel panelWDT;
		private System.Windows.Forms.Button btnApplyKLV;
		private System.Windows.Forms.Button btnApplyWDT;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.TextBox txtWDT;
		private System.Windows.Forms.Label labelWDT;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Panel panelCh15;
		private System.Windows.Forms.CheckBox cbxInvert15;
		private Advantech.Graph.AdamLight adamLight15;
		private System.Windows.Forms.CheckBox cbxWDT15;
		private System.Windows.Forms.Button btnCh15;
		private System.Windows.Forms.Button btnApplyInvert;
		private System.Windows.Forms.Panel panelCh14;
		private System.Windows.Forms.CheckBox cbxInvert14;
		private Advantech.Graph.AdamLight adamLight14;
		private System.Windows.Forms.CheckBox cbxWDT14;
		private System.Windows.Forms.Button btnCh14;
		private System.Windows.Forms.Panel panelCh13;
		private System.Windows.Forms.CheckBox cbxInvert13;
		private Advantech.Graph.AdamLight adamLight13;
		private System.Windows.Forms.CheckBox cbxWDT13;
		private System.Windows.Forms.Button btnCh13;
		private System.Windows.Forms.Panel panelCh12;
		private System.Windows.Forms.CheckBox cbxInvert12;
		private Advantech.Graph.AdamLight adamLight12;
		private System.Windows.Forms.CheckBox cbxWDT12;
		private System.Windows.Forms.Button btnCh12;
		private System.Windows.Forms.Panel panelCh11;
		private System.Windows.Forms.CheckBox cbxInvert11;
		private Advantech.Graph.AdamLight adamLight11;
		private System.Windows.Forms.CheckBox cbxWDT11;
		private System.Windows.Forms.Button btnCh11;
		private System.Windows.Forms.Panel panelCh9;
		private System.Windows.Forms.CheckBox cbxInvert9;
		private Advantech.Graph.AdamLight adamLight9;
		private System.Windows.Forms.CheckBox cbxWDT9;
		private System.Windows.Forms.Button btnCh9;
		private System.Windows.Forms.Panel panelCh8;
		private System.Windows.Forms.CheckBox cbxInvert8;
		private Advantech.Graph.AdamLight adamLight8;
		private System.Windows.Forms.CheckBox cbxWDT8;
		private System.Windows.Forms.Button btnCh8;
		private System.Windows.Forms.Panel panelCh10;
		private System.Windows.Forms.CheckBox cbxInvert10;
		private Advantech.Graph.AdamLight adamLight10;
		private System.Windows.Forms.CheckBox cbxWDT10;
		private System.Windows.Forms.Button btnCh10;
		private System.Windows.Forms.Panel panelCh7;
		private System.Windows.Forms.CheckBox cbxInvert7;
		private Advantech.Graph.AdamLight adamLight7;
		private System.Windows.Forms.CheckBox cbxWDT7;
		private System.Windows.Forms.Button btnCh7;
		private System.Windows.Forms.Panel panelCh6;
		private System.Windows.Forms.CheckBox cbxInvert6;
		private Advantech.Graph.AdamLight adamLight6;
		private System.Windows.Forms.CheckBox cbxWDT6;
		private System.Windows.Forms.Button btnCh6;
		private System.Windows.Forms.Panel panelCh5;
		private System.Windows.Forms.CheckBox cbxInvert5;
		private Advantech.Graph.AdamLight adamLight5;
		private System.Windows.Forms.CheckBox cbxWDT5;
		private System.Windows.Forms.Button btnCh5;
		private System.Windows.Forms.Panel panelCh4;
		private System.Windows.Forms.CheckBox cbxInvert4;
		private Advantech.Graph.AdamLight adamLight4;
		private System.Windows.Forms.CheckBox cbxWDT4;
		private System.Windows.Forms.Button btnCh4;
		private System.Windows.Forms.Panel panelCh3;
		private System.Windows.Forms.CheckBox cbxInvert3;
		private Advantech.Graph.AdamLight adamLight3;
		private System.Windows.Forms.CheckBox cbxWDT3;
		private System.Windows.Forms.Button btnCh3;
		private System.Windows.Forms.Panel panelCh1;
		private System.Windows.Forms.CheckBox cbxInvert1;
		private Advantech.Graph.AdamLight adamLight1;
		private System.Windows.Forms.CheckBox cbxWDT1;
		private System.Windows.Forms.Button btnCh1;
		private System.Windows.Forms.Panel panelCh0;
		private System.Windows.Forms.CheckBox cbxInvert0;
		private Advantech.Graph.AdamLight adamLight0;
		private System.Windows.Forms.CheckBox cbxWDT0;
		private System.Windows.Forms.Button btnCh0;
		private System.Windows.Forms.Panel panelCh2;
		private System.Windows.Forms.CheckBox cbxInvert2;
		private Advantech.Graph.AdamLight adamLight2;
		private System.Windows.Forms.CheckBox cbxWDT2;
		private System.Windows.Forms.Button btnCh2;
		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.Timer timer1;
		private System.Drawing.Size AutoScaleBaseSize;
		private System.Drawing.Size ClientSize;
		private System.Drawing.Font Font;

		private StatusStrip m_statusBarMain;
		private TreeView m_ComTree;
		private AdamCom adamCom;
		private Adam4000Type m_Adam4000Type;
		private Adam4000Config m_adamConfig;
		private int m_iAddr;
		private int m_iInterval;
		private int m_iFailCount;
		private int m_iScanCount;
		private int m_iDITotal;
		private int m_iDOTotal;
		// Channel panels, lights and buttons by panel row: DI channels from row 0, DO channels
		// from row 8 when the module also has inputs, else from row 0.
		private Panel[] m_panelCh;
		private Advantech.Graph.AdamLight[] m_adamLight;
		private Button[] m_btnCh;
		private CheckBox[] m_cbxWDT;
		private CheckBox[] m_cbxInvert;
		private string m_strWDT = "0";
		private bool[] m_bWDT;
		private bool[] m_bInvert = new bool[16];
		private bool[] m_bKeepLastValue;
		private List<Control> m_keepLastValueControl;
		private bool[] m_bDoGroupEnabled = new bool[4];
		private bool m_bIsRefreshDIOConfiguration;
		private byte[] m_byDIConfig;
		private byte[] m_byDOConfig;
		private Int64[] m_lHigh;
		private Int64[] m_lLow;
		private Int64[] m_lPulseHigh;
		private Int64[] m_lPulseLow;
		private Int64[] m_lDelayHigh;
		private Int64[] m_lDelayLow;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
	}
}
