/*
 * A modal wait dialog with two modes. In the timed modes, a WinForms timer advances a progress bar
 * and closes the dialog after a set time, when StopFlag is raised, or (in infinite mode) only on
 * StopFlag. In diagnose mode, the first timer tick stops the timer and runs DiagnoseConnection
 * synchronously on the UI thread. That method walks every row of a caller-supplied device table,
 * tries to reach each module over a serial port or the network, and writes a status word into the
 * caller's two list views. On failure it also clears that row's child nodes in the caller's tree
 * view.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text;
using System.Data;
using Advantech.Common;
using Advantech.Adam;
using Advantech.Graph;
using System.Threading;

namespace Advantech.AdamForm
{
	public partial class FormWait : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ProgressBar progressBar1;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Timer timer1;
		/// <summary>
		/// Milliseconds elapsed so far, grown by one timer interval per tick.
		/// </summary>
		private int m_iTime;
		private int m_iMilliSec;
		/// <summary>
		/// Defaults to true, so every constructor except FormWait(bool) starts the timer on load,
		/// including the diagnose constructor.
		/// </summary>
		private bool m_bTimed = true;
		private bool m_bInfinite;
		/// <summary>
		/// Marked volatile so a write from a worker thread is seen by the UI-thread tick handler.
		/// </summary>
		private volatile bool m_bStopFlag;

		private System.Data.DataTable m_dsTable;
		private System.Windows.Forms.TreeView m_TreeView;
		private bool m_bDoDiagnose;
		/// <summary>
		/// Set only after DiagnoseConnection has finished its whole loop; the tick handler closes
		/// the form once it is true.
		/// </summary>
		private bool m_bFinish;
		private System.Windows.Forms.ListView listView4k5k;
    private System.Windows.Forms.ListView listView5k6k;


		/// <summary>
		/// Timed wait: the form closes itself after about i_iMilliSec milliseconds, counted in
		/// timer intervals.
		/// </summary>
		public FormWait(int i_iMilliSec)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			m_iTime = 0;
			m_iMilliSec = i_iMilliSec;
			m_bDoDiagnose = false;
			m_bFinish = false;
		}

    /// <summary>
    /// Diagnose mode. The ref parameters are only read; the form keeps the same control and table
    /// objects, so its results appear in the caller's list views and tree view. The list views must
    /// already hold one item per serial row and per network row, in table order.
    /// </summary>
    public FormWait( ref System.Data.DataTable i_dsTable, ref TreeView i_TreeView, 
                     ref ListView i_listView4k5k, ref ListView i_listView5k6k )
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			m_dsTable = i_dsTable;
			m_TreeView = i_TreeView;
			listView4k5k = i_listView4k5k;
      listView5k6k = i_listView5k6k;
			m_bDoDiagnose = true;
			m_bFinish = false;
		}

    /// <summary>
    /// Timed like FormWait(int), with its own title and message.
    /// </summary>
    public FormWait( string i_szTitle, string i_szMessage, int i_iMilliSec ) : this( i_iMilliSec )
    {
      this.Text = i_szTitle;
      this.label1.Text = i_szMessage;
    }

    /// <summary>
    /// With i_bTimed false the bar shows what SetProgressBarValue gives, and the form stays until
    /// its owner closes it.
    /// </summary>
    public FormWait( bool i_bTimed ) : this( 0 )
    {
      m_bTimed = i_bTimed;
    }

    /// <summary>
    /// With i_bInfinite the wait lasts until StopFlag is set.
    /// </summary>
    public FormWait( string i_szTitle, string i_szMessage, bool i_bInfinite ) : this( i_szTitle, i_szMessage, 0 )
    {
      m_bInfinite = i_bInfinite;
    }

    /// <summary>
    /// Set (from any thread) to end the wait at the next tick.
    /// </summary>
    public bool StopFlag
    {
      get { return m_bStopFlag; }
      set { m_bStopFlag = value; }
    }

    public void SetTitle( string title )
    {
      this.Text = title;
    }

    public void SetProgressBarValue( int i_iPercent )
    {
      // Clamps into the bar's range, so with the default 0..100 range, 150 becomes 100 and -5
      // becomes 0 instead of throwing.
      progressBar1.Value = Math.Max( progressBar1.Minimum, Math.Min( progressBar1.Maximum, i_iPercent ) );
    }
    
    /// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Timer Interval is never set here, so the Windows Forms default of 100 ms applies.
		/// ControlBox is false, so the user cannot close the dialog; only the code paths in
		/// timer1_Tick close it.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.label1 = new System.Windows.Forms.Label();
			this.progressBar1 = new System.Windows.Forms.ProgressBar();
			this.timer1 = new System.Windows.Forms.Timer( this.components );
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point( 24, 24 );
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size( 304, 24 );
			this.label1.TabIndex = 1;
			this.label1.Text = "Please wait...";
			// 
			// progressBar1
			// 
			this.progressBar1.Location = new System.Drawing.Point( 16, 64 );
			this.progressBar1.Name = "progressBar1";
			this.progressBar1.Size = new System.Drawing.Size( 320, 23 );
			this.progressBar1.TabIndex = 2;
			// 
			// timer1
			//
			this.timer1.Tick += new System.EventHandler( this.timer1_Tick );
			// 
			// FormWait
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size( 5, 13 );
			this.ClientSize = new System.Drawing.Size( 354, 102 );
			this.ControlBox = false;
			this.Controls.Add( this.progressBar1 );
			this.Controls.Add( this.label1 );
			this.Font = new System.Drawing.Font( "Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (System.Byte)( 0 ) ) );
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormWait";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Configuration";
			this.Load += new System.EventHandler( this.FormWait_Load );
			this.ResumeLayout( false );

		}

		private void FormWait_Load(object sender, System.EventArgs e)
		{
			// An untimed form never ticks, so StopFlag and the elapsed-time checks have no effect
			// on it.
			timer1.Enabled = m_bTimed;
		}

		private void timer1_Tick(object sender, System.EventArgs e)
		{
			if( !m_bDoDiagnose )
			{
				// StopFlag is checked before time is added, so a raised flag wins over both timed
				// and infinite modes.
				if( m_bStopFlag )
				{
					timer1.Enabled = false ;
					Close() ;
					return ;
				}
				m_iTime += timer1.Interval ;
				if( m_bInfinite )
				{
					// Cycles the bar through 0..99 by tick count: after 250 ticks the value is 250
					// % 100 = 50.
					progressBar1.Value = ( m_iTime / timer1.Interval ) % 100 ;
					return ;
				}

				// With m_iMilliSec of 0 the first tick meets this test and closes, so the division
				// below never divides by zero.
				if( m_iTime >= m_iMilliSec )
				{
					progressBar1.Value = 100 ;
					timer1.Enabled = false ;
					Close() ;
					return ;
				}
				
				// Example with the 100 ms interval and 3000 ms: after 12 ticks m_iTime is 1200,
				// giving 1200*100/3000 = 40.
				progressBar1.Value = (m_iTime*100)/m_iMilliSec ;
			}
			else
			{
				// The timer is stopped during the blocking diagnosis so no further tick can start
				// a second run; it is re-enabled only if the run did not mark itself finished.
				timer1.Enabled = false ;
				DiagnoseConnection() ;
				
				if( m_bFinish )
				{
					Close();
				}
				else
				{
					timer1.Enabled = true ;
				}
			}
		}

		public bool GetModuleNameWithPrefix( AdamSocket adamUDP, out string o_szName )
		{
			string modbusCmd = "" ;
			string modbusResp = "" ;
			int iSlaveID = 1 ;
			// Builds "$01N" plus a carriage return, the slave address being formatted as two hex
			// digits.
			modbusCmd = "$" + iSlaveID.ToString("X02") + "N" + "\r" ;
		
			if( adamUDP.AdamTransaction( modbusCmd, out modbusResp ) 
				&& modbusResp.Length > 4  )
			{
				// Keeps everything after the first three characters and drops the last one; a
				// 9-character response yields Substring(3, 5).
				o_szName =  modbusResp.Substring( 3, modbusResp.Length - 4 );
				return true ;
			}
			o_szName = "" ;
			return false ;
		}

		private void DiagnoseConnection()
		{
			int i, iSlaveID ;
			int iCountOfCOMType = 0 ;
			int iCountOfLANType = 0 ;
			string sz4000, szAdamType, szModuleType ; 

			AdamCom objCom = null ;
			
			int iTimeout = 0 ;
			Baudrate baudratevalue = Baudrate.baudrate_9600;
			Databits  datbits      = Databits.b8bits ;
			Parity    paritybit    = Parity.none ;
			Stopbits  stopbitvalue = Stopbits.one ;
			DataRow table ;

			Adam4000Type Type4000 ;
			
			System.Net.Sockets.ProtocolType protocol = System.Net.Sockets.ProtocolType.Tcp ;
			
			progressBar1.Value = 0;
			// In this mode the bar counts table rows, not percent; each finished row sets it to
			// i+1.
			progressBar1.Maximum = m_dsTable.Rows.Count;
			progressBar1.Minimum = 0;	

			// Two counters index the list views apart from i: serial rows fill listView4k5k in
			// order and network rows fill listView5k6k, while the tree is indexed by the row
			// number i itself.
			for(i=0;i<m_dsTable.Rows.Count ; i++) 
 			{
				szAdamType = m_dsTable.Rows[i]["AdamType"].ToString();
				sz4000 = m_dsTable.Rows[i]["Protocol"].ToString();
				szModuleType = m_dsTable.Rows[i]["ModuleType"].ToString();

				if( szAdamType == "Adam4000" || szAdamType == "Adam5000" ) 
				{	
					// COM 
					int COMPort			= System.Convert.ToInt32(m_dsTable.Rows[i]["ComPort"].ToString());
					iSlaveID			= System.Convert.ToInt32(m_dsTable.Rows[i]["Address"].ToString());			
					
					//获取COM资源
					objCom = new AdamCom(COMPort);

					if( objCom.OpenComPort() ) 
					{
						table = m_dsTable.Rows[i];
						// Enum.Parse or Convert here throws if the row holds a value that does not
						// parse.
						GetCOMsetting( ref iTimeout, ref baudratevalue, ref datbits, ref paritybit, ref stopbitvalue, table ); 
						objCom.SetComPortState( baudratevalue, datbits, paritybit, stopbitvalue );
						objCom.SetComPortTimeout( iTimeout, iTimeout, 0, iTimeout, 0 );

						if( sz4000 == "MODBUS")
						{
							objCom.Checksum = true;;

							byte[] values = null;
							bool bRet = false;
							//如果是5000模组存放一串数据
							if(szAdamType == "Adam5000")
							{
								 // The two module families are queried at different register
								 // addresses, but both read 2 registers into a byte array.
								 bRet = objCom.Modbus(iSlaveID).ReadHoldingRegs(10001,2,out values);
							}
							else
							{
								 bRet = objCom.Modbus(iSlaveID).ReadInputRegs(211,2,out values);		
							}
						
							if( bRet )
							{
								// The first two bytes become four hex digits, e.g. bytes 0x40 and
								// 0x17 give "4017".
								sz4000 = values[0].ToString("X02") + values[1].ToString("X02");
							
								if (szAdamType == "Adam4000") 
								{
									// A nonzero third byte adds one or two ASCII suffix
									// characters. For example, bytes 40 17 50 00 give "4017P", and
									// then "Adam4017P", which matches the enum name that
									// Get4000ModuleType_Group returns for "ADAM-4017+" or
									// "ADAM-4017P".
									if(values[2] !=0)
									{
										if(values[3] ==0)
											sz4000 += Encoding.ASCII.GetString(values,2,1);
										else
											sz4000 += Encoding.ASCII.GetString(values,2,2);
									}
									
									Type4000 = Get4000ModuleType_Group(szModuleType);
									sz4000 = "Adam"+sz4000;
									
									// Compared by enum name, so the table's ModuleType must map to
									// the exact variant the module reports.
									if( sz4000 == Type4000.ToString() )
										listView4k5k.Items[iCountOfCOMType].Text = "GOOD";
									else 
									{
										listView4k5k.Items[iCountOfCOMType].Text = "CorrespondingFail";
										m_TreeView.SelectedNode.Nodes[i].Nodes.Clear();
									}
								}
								else
								{
									if( sz4000 == "5485" || sz4000 == "500E" )
										listView4k5k.Items[iCountOfCOMType].Text = "GOOD";
									else
									{
										listView4k5k.Items[iCountOfCOMType].Text = "CorrespondingFail";
										m_TreeView.SelectedNode.Nodes[i].Nodes.Clear();
									}
								}
							}
							else
							{
								listView4k5k.Items[iCountOfCOMType].Text = "AddressFail";
								m_TreeView.SelectedNode.Nodes[i].Nodes.Clear();
							}
						}
						else
						{	
							// The checksum is turned off for one protocol value and on for every
							// other non-MODBUS value.
							if(sz4000 == "ADVANTECH" )
								objCom.Checksum = false ;
							else
								objCom.Checksum = true ;
							
							if( objCom.Configuration(iSlaveID).GetModuleName(out sz4000) )
							{
								if(szAdamType == "Adam4000")
								{
									Type4000 = Get4000ModuleType_Group(szModuleType);
									sz4000 = "Adam"+sz4000;
									
									if( sz4000 == Type4000.ToString() )
										listView4k5k.Items[iCountOfCOMType].Text = "GOOD";
									else
									{
										listView4k5k.Items[iCountOfCOMType].Text = "CorrespondingFail";
										m_TreeView.SelectedNode.Nodes[i].Nodes.Clear();
									}
								}
								else
								{
									if( sz4000 == "5000E" || sz4000 == "5000" )
										listView4k5k.Items[iCountOfCOMType].Text = "GOOD";
									else
									{
										listView4k5k.Items[iCountOfCOMType].Text = "CorrespondingFail";
										m_TreeView.SelectedNode.Nodes[i].Nodes.Clear();
									}
								}
							}
							else
							{
								listView4k5k.Items[iCountOfCOMType].Text = "AddressFail";
								m_TreeView.SelectedNode.Nodes[i].Nodes.Clear();
							}
						}
					}
					else
					{
						listView4k5k.Items[iCountOfCOMType].Text = "ComFail";
						m_TreeView.SelectedNode.Nodes[i].Nodes.Clear();
					}
					// Runs whether or not the port opened, and the COM counter advances in every
					// case so the next serial row writes to the next list item.
					objCom.CloseComPort();
					objCom = null ;
					iCountOfCOMType++;
					listView4k5k.Update();
 				}
				else
 				{
					// LAN 
					string szIP			= m_dsTable.Rows[i]["IP"].ToString() ;			
					AdamSocket objLan	= new AdamSocket();

					int mode = 0 ;
					protocol = System.Net.Sockets.ProtocolType.Tcp ;
					// The chosen number is cast to AdamType and also selects the branch below. A
					// type left at 0 reports "NotSupport" without touching the tree.
					if(szAdamType == "Adam5000Tcp")
						mode =15000 ;                                 
					else if( szAdamType == "Apax5070" )
					{
						// An Apax5070 row with any other module type keeps mode 0 and so is
						// reported as unsupported.
						if( szModuleType == "APAX-5070" ) 
							mode =25070 ;
					}  
					else if(szAdamType == "Adam6000")
						mode = 6000 ;
					else if(szAdamType == "Adam6200")
					{ 
						// Both branches select the same mode; the only difference is that "MB" is
						// stripped from ModuleType when it appears after the first character,
						// which affects only this local copy.
						if( szModuleType.IndexOf("MB") > 0 )
						{
							szModuleType = szModuleType.Replace( "MB", "" );
							mode = 26200 ;
						}
						else
							mode = 26200 ;
					}
					else if(szAdamType == "Adam6300")  
					{
						// This type and the two Brilatia types connect over UDP; every other type
						// uses the TCP default reset above.
						protocol = System.Net.Sockets.ProtocolType.Udp ;
						mode = 26300 ;
					}
					else if(szAdamType == "Wise4000L")  
						mode = 14000 ;
					else if(szAdamType == "Wise4000")  
						mode = 24000 ;
					else if(szAdamType == "Wise4000E")  
						mode = 34000 ;
					else if(szAdamType == "Adam3600")  
						mode = 13600 ;
					else if(szAdamType == "Brilatia5070")  
					{
						protocol = System.Net.Sockets.ProtocolType.Udp ;
						mode = 35070 ;
					}
                    else if(szAdamType == "Brilatia5072")
                    {
                        protocol = System.Net.Sockets.ProtocolType.Udp;
                        mode = 35072;
                    }
                    
                    // 取得TCPIP 连線类型值
                    AdamType adamType = (AdamType)mode;

					if( adamType != 0 )
					{
						int iTimeout0 = System.Convert.ToInt32(m_dsTable.Rows[i]["Timeout0"].ToString());
						int iTimeout1 = System.Convert.ToInt32(m_dsTable.Rows[i]["Timeout1"].ToString());
						int iTimeout2 = System.Convert.ToInt32(m_dsTable.Rows[i]["Timeout2"].ToString());
						// The three per-row timeout columns are applied before connecting.
						objLan.SetTimeout( iTimeout0, iTimeout1, iTimeout2 );

						if( objLan.Connect( adamType, szIP, protocol ) )
						{
							if( (int)adamType == 25070 )
							{
								string szDSPFW = "" ;
								// Here, success only requires that the firmware version string
								// comes back non-empty.
								objLan.GetDSPFWVer( ref szDSPFW );

								if( szDSPFW != "" )
									listView5k6k.Items[iCountOfLANType].Text = "GOOD";
								else
									listView5k6k.Items[iCountOfLANType].Text = "CorrespondingFail";
							}
							else if( (int)adamType == 35070 || (int)adamType == 35072 )
							{
								// The result starts as failure and becomes GOOD only on an exact,
								// case-sensitive name match. Failures on this path leave the tree
								// nodes in place.
								listView5k6k.Items[iCountOfLANType].Text = "CorrespondingFail";
								if( objLan.Configuration().GetModuleName( out szAdamType ) )
								{
									if( szModuleType == szAdamType )
										listView5k6k.Items[iCountOfLANType].Text = "GOOD";
								}
							}
							else if( (int)adamType == 14000 || (int)adamType == 24000 || (int)adamType == 34000 )
							{
								System.UInt16 ViewProject = 65501;
								System.UInt16 RegCount = 3;
								szAdamType = string.Empty;
								int[] values;
								if( objLan.Modbus().ReadHoldingRegs(ViewProject, RegCount ,out values))
								{
									// The two substrings together are just the register's four hex
									// digits, e.g. 0x4012 gives "4012".
									szAdamType += values[0].ToString("X04").Substring(0, 2);
									szAdamType += values[0].ToString("X04").Substring(2, 2);
									if( (int)adamType == 14000 )
									{
										// For this type, each of the next two registers adds two
										// characters, taking the high byte first and then the low
										// byte, each read as a character code.
										szAdamType += Convert.ToChar(Convert.ToInt32(values[1].ToString("X04").Substring(0, 2), 16)).ToString();
										szAdamType += Convert.ToChar(Convert.ToInt32(values[1].ToString("X04").Substring(2, 2), 16)).ToString();
										szAdamType += Convert.ToChar(Convert.ToInt32(values[2].ToString("X04").Substring(0, 2), 16)).ToString();
										szAdamType += Convert.ToChar(Convert.ToInt32(values[2].ToString("X04").Substring(2, 2), 16)).ToString();
									}
									else if( (int)adamType == 34000 )
									{
										// For this type only the high byte of the second register
										// is appended; the remaining Wise type uses the four
										// digits alone.
										szAdamType += Convert.ToChar(Convert.ToInt32(values[1].ToString("X04").Substring(0, 2), 16)).ToString();
									}

									if ( szModuleType == ("WISE-" + szAdamType) )
										listView5k6k.Items[iCountOfLANType].Text = "GOOD";
									else
										listView5k6k.Items[iCountOfLANType].Text = "CorrespondingFail";
								}
								else
								{
									listView5k6k.Items[iCountOfLANType].Text = "ReadRegistersFail";
								}
							}
							else if( (int)adamType == 13600 )  
							{
								System.UInt16 RegAdd = 65501;
								System.UInt16 RegCount = 2;
								szAdamType = string.Empty;
								int[] values;
								if( objLan.Modbus().ReadHoldingRegs(RegAdd, RegCount, out values) )
								{
									// Example: registers 0x1234 and 0x56 give "1234-056", which
									// must equal ModuleType minus its "ADAM-" prefix.
									szAdamType += values[0].ToString("X04").Substring(0, 4);
									szAdamType += "-";
									szAdamType += values[1].ToString("X03").Substring(0, 3);
									if ( szModuleType == ("ADAM-" + szAdamType) )
										listView5k6k.Items[iCountOfLANType].Text = "GOOD";
									else
										listView5k6k.Items[iCountOfLANType].Text = "CorrespondingFail";
								}
								else
								{
									listView5k6k.Items[iCountOfLANType].Text = "ReadRegistersFail";
								}
							}
							else if( objLan.Configuration().GetModuleName(out szAdamType ) )
							{
								// The fallback below retries with the prefixed name query and
								// compares against ModuleType with its dashes removed.
								if( szModuleType == ("ADAM-" + szAdamType ) )
									listView5k6k.Items[iCountOfLANType].Text = "GOOD";
								else
								{
									if( GetModuleNameWithPrefix( objLan, out szAdamType ) )
									{
										szModuleType = szModuleType.Replace( "-", "" );
										if( szModuleType == szAdamType )
											listView5k6k.Items[iCountOfLANType].Text = "GOOD";
										else
											listView5k6k.Items[iCountOfLANType].Text = "CorrespondingFail";
									}
									else
										listView5k6k.Items[iCountOfLANType].Text = "CorrespondingFail";

									// On this path the row's tree children are cleared whatever
									// the fallback finds, even when it ends with GOOD.
									m_TreeView.SelectedNode.Nodes[i].Nodes.Clear();
								}
							}
							else
							{
								listView5k6k.Items[iCountOfLANType].Text = "GetModuleFail";
								m_TreeView.SelectedNode.Nodes[i].Nodes.Clear();
							}
						}
						else
						{
							listView5k6k.Items[iCountOfLANType].Text = "ConnectFail";
							m_TreeView.SelectedNode.Nodes[i].Nodes.Clear();
						}
						// Disconnect runs whether or not the connection succeeded.
						objLan.Disconnect();
						objLan = null ;
					}
					else
					{
						listView5k6k.Items[iCountOfLANType].Text = "NotSupport";
					}
					iCountOfLANType++;
					listView5k6k.Update();
				}
				progressBar1.Value = i+1;	
				progressBar1.Update();
			}//end of for
			// The tick handler will now close the form. An exception thrown inside the loop leaves
			// this unset and propagates out of the tick handler.
			m_bFinish = true;
		}

		/// <summary>
		/// The serial settings of a group row: the port timeout (Timeout2) and the framing, which the
		/// row keeps as enum names (or their numbers), as the group tables write them.
		/// </summary>
		private void GetCOMsetting( ref int o_iTimeout, ref Baudrate o_baudrate, ref Databits o_databits,
			ref Parity o_parity, ref Stopbits o_stopbits, DataRow i_Row )
		{
			// Only Timeout2 is used for the serial port. DiagnoseConnection passes it as the
			// first, second and fourth argument of SetComPortTimeout.
			o_iTimeout   = System.Convert.ToInt32( i_Row["Timeout2"].ToString() );
			// Enum.Parse accepts either the member name or its numeric value as text, and throws
			// ArgumentException for anything else.
			o_baudrate   = (Baudrate)Enum.Parse( typeof(Baudrate), i_Row["Baudrate"].ToString() );
			o_databits   = (Databits)Enum.Parse( typeof(Databits), i_Row["Databits"].ToString() );
			o_parity     = (Parity)Enum.Parse( typeof(Parity), i_Row["Parity"].ToString() );
			o_stopbits   = (Stopbits)Enum.Parse( typeof(Stopbits), i_Row["Stopbits"].ToString() );
		}

		protected Adam4000Type Get4000ModuleType_Group(  string i_szName )
		{
			// Maps a table ModuleType to its enum member; "+" and "P" spellings map to the same
			// member.
			switch( i_szName )
			{
				case "ADAM-4011":
					return Adam4000Type.Adam4011 ;
				case "ADAM-4011D":
					return Adam4000Type.Adam4011D ;
				case "ADAM-4012":
					return Adam4000Type.Adam4012 ;
				case "ADAM-4013":
					return Adam4000Type.Adam4013 ;
				case "ADAM-4015":
					return Adam4000Type.Adam4015 ;
				case "ADAM-4015T":
					return Adam4000Type.Adam4015T ;
				case "ADAM-4016":
					return Adam4000Type.Adam4016;
				case "ADAM-4017":
					return Adam4000Type.Adam4017 ;
				case "ADAM-4017+":
				case "ADAM-4017P":
					return Adam4000Type.Adam4017P ;
				case "ADAM-4018":
					return Adam4000Type.Adam4018;
				case "ADAM-4018+":
				case "ADAM-4018P":
					return Adam4000Type.Adam4018P ;
				case "ADAM-4018M":
					return Adam4000Type.Adam4018M ;
				case "ADAM-4019":
					return Adam4000Type.Adam4019 ;
				case "ADAM-4019+":
				case "ADAM-4019P":
					return Adam4000Type.Adam4019P ;
				case "ADAM-4021":
					return Adam4000Type.Adam4021 ;
				case "ADAM-4022T":
					return Adam4000Type.Adam4022T ;
				case "ADAM-4024":
					return Adam4000Type.Adam4024 ;
				case "ADAM-4050":
					return Adam4000Type.Adam4050 ;
				case "ADAM-4051":
					return Adam4000Type.Adam4051 ;
				case "ADAM-4052":
					return Adam4000Type.Adam4052 ;
				case "ADAM-4053":
					return Adam4000Type.Adam4053 ;
				case "ADAM-4055":
					return Adam4000Type.Adam4055 ;
				case "ADAM-4056S":
					return Adam4000Type.Adam4056S ;
				case "ADAM-4056SO":
					return Adam4000Type.Adam4056SO ;
				case "ADAM-4060":
					return Adam4000Type.Adam4060 ;
				case "ADAM-4068":
					return Adam4000Type.Adam4068 ;
				case "ADAM-4069":
					return Adam4000Type.Adam4069 ;
				case "ADAM-4080":
					return Adam4000Type.Adam4080 ;
				case "ADAM-4080D":
					return Adam4000Type.Adam4080D ;
				case "ADAM-4115":
					return Adam4000Type.Adam4115 ;
				case "ADAM-4117":
					return Adam4000Type.Adam4117 ;
				case "ADAM-4118":
					return Adam4000Type.Adam4118 ;
				case "ADAM-4150":
					return Adam4000Type.Adam4150 ;
				case "ADAM-4168":
					return Adam4000Type.Adam4168 ;
				default:
					// Unknown names give the enum's zero value, which is then compared by its name
					// in DiagnoseConnection.
					return 0 ;
			}
		}
	}
}
