/*
 * Runs a fixed setup sequence of console commands over a serial port to an Advantech ADAM module
 * on a worker thread while a small modal-style form shows progress. On load the form creates the
 * worker thread, the first timer1 tick starts it, and timer2 polls the finish flag and closes the
 * form. The worker calls Sendcmd for each command in turn, stopping at the first failure, and
 * reports through UpdateProgressBar and UpdateRichTextBox. Those two hand values to the UI thread
 * through shared fields and Control.Invoke. After closing, callers can read m_bRet to learn
 * whether every command succeeded.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using Advantech.Common;
using Advantech.Adam;
using System.Threading;

namespace Adam5510S
{
	public class FormSysIniSendCmdThread : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ProgressBar progressBar1;
		private System.Windows.Forms.Timer timer1;
		private System.Windows.Forms.Timer timer2;
		private System.ComponentModel.IContainer components;

		//----------------My  Variable-------------------
		private bool               m_TrdFinish;
		public  bool               GhostSuccess;
		//----------------------------------------------
		private Advantech.Adam.AdamCom adamCom;
		private RichTextBox rtbCmd;
		//----------------My Fuction--------------------
		private int m_iProgressValue;
		System.Threading.Thread TrdInitial;
		//------------------------------------------
		private string m_szMsgBuffer;
		/// <summary>
		/// Becomes true only when all five commands in InitializationSetting report success;
		/// otherwise it keeps the false set in the constructor.
		/// </summary>
		public bool m_bRet;
		private int m_Port;
		public FormSysIniSendCmdThread(ref Advantech.Adam.AdamCom i_adamCom,ref RichTextBox i_rtbCmd, int i_Port)
		{
			// 
			// Windows Form 設計工具支援的必要項
			//
			InitializeComponent();
			
			// This is the caller's instance, so the first Sendcmd closes its port and then swaps
			// in a fresh AdamCom that the caller never sees.
			adamCom=i_adamCom;
			rtbCmd=i_rtbCmd;
			m_TrdFinish=false;
			m_iProgressValue=0;
			m_szMsgBuffer="";
			m_bRet=false;
			m_Port=i_Port;
		}

		/// <summary>
		/// 清除任何使用中的資源。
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
		#region Windows Form 設計工具產生的程式碼
		/// <summary>
		/// 此為設計工具支援所必須的方法 - 請勿使用程式碼編輯器修改
		/// 這個方法的內容。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.progressBar1 = new System.Windows.Forms.ProgressBar();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.timer2 = new System.Windows.Forms.Timer(this.components);
			this.SuspendLayout();
			// 
			// progressBar1
			// 
			this.progressBar1.Location = new System.Drawing.Point(8, 24);
			this.progressBar1.Name = "progressBar1";
			this.progressBar1.Size = new System.Drawing.Size(336, 24);
			this.progressBar1.TabIndex = 0;
			// 
			// timer1
			// 
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// timer2
			// 
			this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
			// 
			// FormSysIniSendCmdThread
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(352, 72);
			this.ControlBox = false;
			this.Controls.Add(this.progressBar1);
			this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormSysIniSendCmdThread";
			this.Text = "Initialization setting......";
			this.Load += new System.EventHandler(this.FormSysIniSendCmdThread_Load);
			this.ResumeLayout(false);

		}
		#endregion

		//------------------My  Function------------------------------
		private void timer1_Tick(object sender, System.EventArgs e)
		{
			// The timer is switched off before Start because a Thread can be started only once,
			// and a second tick would throw.
			this.timer1.Enabled=false;
			TrdInitial.Start();
		
		}

		private void timer2_Tick(object sender, System.EventArgs e)
		{
			// Polls on the UI thread: the timer is stopped while checking and re-armed until the
			// worker has set m_TrdFinish.
			this.timer2.Enabled=false;
			if(m_TrdFinish==true)
			{
				this.Close();
			}
			else
			{
				this.timer2.Enabled=true;
			}
		}

		public void UpdateProgressBar(int i_value)
		{
			m_iProgressValue=i_value;
			// Invoke blocks until the UI thread has read m_iProgressValue, so the next call cannot
			// overwrite it first.
			progressBar1.Invoke(new System.EventHandler(progressBar1_ThreadUpdate));
		}

		public void progressBar1_ThreadUpdate(object sender, EventArgs e)
		{
			progressBar1.Value=m_iProgressValue;
		}

        private void FormSysIniSendCmdThread_Load(object sender, System.EventArgs e)
		{
		
			this.progressBar1.Minimum=0;
			this.progressBar1.Maximum=100;
			m_TrdFinish=false;
			// The thread is only created here; timer1's first tick starts it.
			TrdInitial = new System.Threading.Thread(new System.Threading.ThreadStart(this.InitializationSetting));
			this.timer1.Enabled=true;
			this.timer2.Enabled=true;
		}

		private void InitializationSetting()
		{
			UpdateProgressBar(10);
			
			// A count of 500 gives the format command far more receive rounds than the others. It
			// is also the only count that produces the 20, 40 and 60 progress steps inside
			// Sendcmd.
			if(Sendcmd("C:\\DLFMT D: /C\r", 500)==true)
			{
				UpdateProgressBar(70);
				System.Threading.Thread.Sleep(100);


				if(Sendcmd("D:\r", 10)==true)
				{
					UpdateProgressBar(80);
					System.Threading.Thread.Sleep(10);

					if(Sendcmd("md conf\r", 10)==true)
					{
						UpdateProgressBar(90);
						System.Threading.Thread.Sleep(10);

						if(Sendcmd("md WebRoot\r", 10)==true)
						{
							UpdateProgressBar(100);
							System.Threading.Thread.Sleep(10);
							if(Sendcmd("dir\r", 10)==true)
							{
								m_bRet=true;
							}
						}
					}
				}
			}
			// Set on every path that returns normally, including failures, so timer2 always gets
			// to close the form.
			m_TrdFinish=true;
		}

		private bool Sendcmd(string i_strCmd,int count)
		{
			rtbCmd.Invoke(new MethodInvoker(delegate { rtbCmd.Focus(); }));
			Byte[] sendData = null;
			Byte[] recvData = new Byte[1024];
			string BoardInfo = null;
			string BoardInfo1 = "";
			bool flag=false;
			int i=0;
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            if (null != adamCom)
            {
                // The port is closed and reopened for every command, so each call starts at 57600
                // baud, 8N1, with fresh timeouts.
                adamCom.CloseComPort();
                adamCom = null;
            }
			adamCom=new AdamCom(m_Port);

			if(adamCom.OpenComPort())
			{
				adamCom.SetComPortState(Baudrate.BR_57600,Databits.DB_8,Parity.PA_None,Stopbits.SB_1);
				adamCom.SetComPortTimeout(200,50,0,50,0);

				//send command here
				BoardInfo=i_strCmd;
				sendData =null;

                sendData = System.Text.Encoding.ASCII.GetBytes(BoardInfo);

				if(adamCom.Send(sendData.Length, sendData)==sendData.Length)
				{
					if(count!=10)
					{
						UpdateProgressBar(20);
					}
					System.Threading.Thread.Sleep(2);
					flag=false;

					// A command with no carriage return counts as success without reading any
					// reply. count is forced to 10, which also suppresses the progress steps.
					if(BoardInfo.IndexOf("\r")==-1)
					{
						flag=true;
						count=10;
					}
				
					for(i=0;i<count;i++)
					{
						
						//Recive data here
						while(adamCom.Recv(1024, ref recvData)>0)
						{
							BoardInfo1 = System.Text.Encoding.ASCII.GetString(recvData);
							this.UpdateRichTextBox(BoardInfo1);
							
							recvData = null;

							recvData = new Byte[1024];
							System.Threading.Thread.Sleep(150);
						}

						if(count!=10)
						{
							UpdateProgressBar(40);
						}

						// Success means a drive prompt was seen and a further read then got
						// nothing. For example, "D:\r" with count 10 succeeds once the reply
						// contains "D:\" and the next Recv returns 0. If that never happens within
						// 10 rounds, flag stays false.
						if(BoardInfo1.IndexOf("D:\\")!=-1 || BoardInfo1.IndexOf("C:\\")!=-1)
						{
							if(adamCom.Recv(1024, ref recvData)>0)
							{
								BoardInfo1 = System.Text.Encoding.ASCII.GetString(recvData);
								this.UpdateRichTextBox(BoardInfo1);
							
								recvData = null;

								recvData = new Byte[1024];
								System.Threading.Thread.Sleep(150);
							}
							else
							{
								flag=true;
								break;							
							}
						}
						System.Threading.Thread.Sleep(1);
					}

					if(count!=10)
					{
						UpdateProgressBar(60);
					}
				}
				else
				{
					flag=false;
					MessageBox.Show("Unable to send the command!", "Information", 
						MessageBoxButtons.OK, 
						MessageBoxIcon.Hand, 
						MessageBoxDefaultButton.Button1);
				}
				adamCom.CloseComPort();
				adamCom=null;						
				System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
			}
			else        
			{
				flag=false;
				MessageBox.Show("Unable to open COM port!", "Information", 
					MessageBoxButtons.OK, 
					MessageBoxIcon.Hand, 
					MessageBoxDefaultButton.Button1);
			}	
			
			return flag;
		}
		public void UpdateRichTextBox(string i_str)
		{
			// Shared with the UI-thread handler; the synchronous Invoke keeps the next call from
			// overwriting it before it is appended.
			m_szMsgBuffer=i_str;
			rtbCmd.Invoke(new System.EventHandler(rtbCmdStatus_ThreadUpdate));
		}

		public void rtbCmdStatus_ThreadUpdate(object sender, EventArgs e)
		{
			rtbCmd.AppendText(m_szMsgBuffer);
		}
	}
}
