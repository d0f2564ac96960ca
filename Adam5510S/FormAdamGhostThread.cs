/*
 * Runs a modal progress dialog that moves a 1,048,576-byte image to or from the device on a
 * background thread. Load picks Backup_Thread or Restore_Thread from the constructor flag. timer1
 * starts that thread on its first tick, and timer2 checks m_TrdFinish every 50 ms, then sets
 * DialogResult from m_byState, which closes the form. The worker thread and the timers share
 * m_byState, m_TrdFinish and m_szErr, and progress reaches the UI thread through BeginInvoke. Both
 * directions send a command with SendAdamCommand, then exchange 66-byte packets (64 data bytes
 * plus a two-byte CRC), each answered by a five-byte response.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using System.Drawing.Imaging;
using Microsoft.Win32;

using Advantech.Common;
using Advantech.Adam;
using Advantech.AdamForm;

using System.IO;

namespace Adam5510S
{
	/// <summary>
	/// Summary description for FormAdamGhostThread.
	/// </summary>
	public class FormAdamGhostThread : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ProgressBar progressBar1;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		private AdamCom						adamCom;
		private bool						m_bBackup;
		/// <summary>
		/// Set last by the worker thread. timer2 closes the form only after this turns true, so
		/// m_byState and m_szErr already hold their final values by then.
		/// </summary>
		private bool						m_TrdFinish;
		private System.Windows.Forms.Timer timer1;
		private System.Windows.Forms.Timer timer2;
		private System.Threading.Thread		TrdGhost;
		private string						m_FilePath;
		private string						m_szErr;
		/// <summary>
		/// Outcome of the worker thread. Only GhostState.OK produces DialogResult.OK.
		/// </summary>
		private GhostState					m_byState;
		/// <summary>
		/// Opened on first use, by SaveImage for writing or by ReadImage for reading, and closed in
		/// the Closing handler together with srcWriter or srcReader.
		/// </summary>
		private System.IO.FileStream		srcStream;
		private System.IO.BinaryWriter		srcWriter;
		private System.Windows.Forms.Label	labelPercentage;

		private System.IO.BinaryReader		srcReader;

		
		public FormAdamGhostThread(bool i_bBackup, ref AdamCom i_adamCom, string i_FilePath)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Init. Member
			adamCom			= i_adamCom;
			m_bBackup		= i_bBackup;
			m_FilePath		= i_FilePath;
			m_szErr			= "";
		}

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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAdamGhostThread));
			this.label1 = new System.Windows.Forms.Label();
			this.progressBar1 = new System.Windows.Forms.ProgressBar();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.timer2 = new System.Windows.Forms.Timer(this.components);
			this.labelPercentage = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(12, 9);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(144, 16);
			this.label1.TabIndex = 0;
			this.label1.Text = "Please wait a moment......";
			// 
			// progressBar1
			// 
			this.progressBar1.Location = new System.Drawing.Point(12, 40);
			this.progressBar1.Name = "progressBar1";
			this.progressBar1.Size = new System.Drawing.Size(413, 24);
			this.progressBar1.Step = 1;
			this.progressBar1.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
			this.progressBar1.TabIndex = 1;
			// 
			// timer1
			// 
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// timer2
			// 
			this.timer2.Interval = 50;
			this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
			// 
			// labelPercentage
			// 
			this.labelPercentage.Location = new System.Drawing.Point(431, 40);
			this.labelPercentage.Name = "labelPercentage";
			this.labelPercentage.Size = new System.Drawing.Size(61, 23);
			this.labelPercentage.TabIndex = 2;
			this.labelPercentage.Text = "0.0 %";
			this.labelPercentage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// FormAdamGhostThread
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(504, 94);
			this.ControlBox = false;
			this.Controls.Add(this.labelPercentage);
			this.Controls.Add(this.progressBar1);
			this.Controls.Add(this.label1);
			this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormAdamGhostThread";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Image Working...";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.FormAdamGhostThread_Closing);
			this.Load += new System.EventHandler(this.FormAdamGhostThread_Load);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// The thread is only created here. It starts on timer1's first tick, after Load has
		/// returned, and the state is reset before either timer is enabled.
		/// </summary>
		private void FormAdamGhostThread_Load(object sender, System.EventArgs e)
		{
			if (m_bBackup)
			{
				this.Text	= "Backup Image...";
				TrdGhost	= new Thread(new ThreadStart(Backup_Thread));
			}
			else
			{
				this.Text	= "Restore Image...";
				TrdGhost	= new Thread(new ThreadStart(Restore_Thread));
			}

			m_byState		= GhostState.OK;
			m_TrdFinish		= false;

			timer1.Enabled	= true;
			timer2.Enabled	= true;
		}


		public string LastErrorString
		{
			get
			{
				return m_szErr;
			}
		}

		/// <summary>
		/// These delegates match SafeUpdateProgressBar and SafeUpdateLabelPercent, so those methods
		/// can post themselves to the UI thread.
		/// </summary>
		public delegate void SafeUpdateProgressBarCallBack(int i_iCount, int i_iTotal);
		public delegate void SafeUpdateLabelPercentCallBack(int i_iCount, int i_iTotal);
		
		/// <summary>
		/// Receives the image as 16,384 packets (0x100000 / 64) and writes it to m_FilePath in
		/// 32,768-byte chunks, so SaveImage runs 32 times, once every 512 packets. After each
		/// packet it sends back the current m_byState three times, followed by its CRC16.
		/// </summary>
		private void Backup_Thread()
		{
			byte[]			byDataInPut		= new byte[0x100];
			byte[]			nResPonse		= new byte[5];
			byte[]			nCRC			= new byte[2];
			byte[]			byBuffer		= new byte[1];
			byte[]			nDataOut;
			string			szCommand;
			const int		const_Size		= 0x8000;
			const int		PACKETSIZE		= 64;
			const int		PACKETCOUNT		= 0x100000 / PACKETSIZE;
			int				iReadBytes;
			int				iDataLen;
			int				iPacketCnt;
			int				iTimeOutRetry;
			int				nTryCount;

			nDataOut			= new byte[const_Size];
			szCommand			= "D:\\" + "WORKERRD 2 3 4" + "\r";

			// Drains up to 1,025 waiting bytes (nTryCount 0 to 1024) from the receive buffer, so
			// old input is not read as the command echo.
			for(nTryCount = 0; 
				nTryCount <= 1024 && adamCom.Recv(1, ref byBuffer) == 1; 
				nTryCount++);

			if (SendAdamCommand(szCommand))
			{
				iPacketCnt		= 0;
				iDataLen		= 0;
				iTimeOutRetry	= 0;

				while (iPacketCnt < PACKETCOUNT) 
				{
					m_byState			= GhostState.OK;
					// Reads one full packet, 64 data bytes then two CRC bytes, into the 256-byte
					// buffer.
					iReadBytes			= adamCom.Recv(PACKETSIZE + 2, ref byDataInPut);
					
					if (iReadBytes == PACKETSIZE + 2) 
					{
						// check crc corect
						iReadBytes			= PACKETSIZE + 2;
						
						if (Tool.ValidateCRC(ref byDataInPut, ref iReadBytes)) 
						{
							// crc is correct
							iPacketCnt++;
							Array.Copy(byDataInPut, 0, nDataOut, iDataLen, PACKETSIZE);

							iDataLen	+= PACKETSIZE;

							// update progress percent
							SafeUpdateLabelPercent(iPacketCnt, PACKETCOUNT);

							// check data out is full
							if (iDataLen == const_Size) 
							{
								// write image file
								if (SaveImage(ref nDataOut))
								{
									// The chunk buffer is reused after each 32,768-byte write. A
									// failed write sets AskStop, which is sent to the module and
									// then ends the loop.
									iDataLen		= 0;

									// update progress bar length
									SafeUpdateProgressBar(iPacketCnt, PACKETCOUNT);
									Thread.Sleep(1);
								}
								else 
								{
									// write image file fail
									m_byState		= GhostState.AskStop;
									m_szErr			= "Failed to save image file.";
								}
							}
						}
						else
						{
							// crc is not correct
							m_byState			= GhostState.AskRetry;
						}
					}
					else 
					{
						// A five-byte reply in place of a packet is treated as a module error, and
						// the loop ends without sending a response.
						if (iReadBytes == 5)
						{
							// Remote error
							m_byState			= GhostState.RemoteErrorStop;
							m_szErr				= "An error occurred on the module, " + "process stoppped.";
							break;
						}
						else 
						{
							// retry ?
							m_byState			= GhostState.AskRetry;
						}					
					}

					// timeout ? 
					if (m_byState == GhostState.OK) 
					{
						// Bad or short reads in a row are retried: iTimeOutRetry goes 1, 2, 3 on
						// the first three, and the fourth failure in a row switches the state to
						// AskStop. Any good packet resets the count to 0, and a retried packet
						// does not advance iPacketCnt.
						iTimeOutRetry	= 0;
					}
					else if (m_byState == GhostState.AskRetry) 
					{
						if (iTimeOutRetry < 3) 
						{
							iTimeOutRetry++;
						}
						else 
						{
							// timeout is max
							m_byState		= GhostState.AskStop;
							m_szErr			= "Failed to receive a valid packet more " + "than 3 times.";
						}
					}

					// send response
					
					nResPonse[0]	= (byte) m_byState;
					nResPonse[1]	= (byte) m_byState;
					nResPonse[2]	= (byte) m_byState;
					Tool.CRC16(nResPonse, 3, out nCRC);
					nResPonse[3]	= nCRC[0];
					nResPonse[4]	= nCRC[1];

					// Pending input is purged before the response goes out, so the next Recv does
					// not pick up bytes left over from this packet.
					adamCom.SetPurge(Convert.ToInt32(Purge.RXClear));
					adamCom.Send(5, nResPonse);

					// End?
					if (m_byState == GhostState.AskStop) 
					{
						break;
					}
				}
			}
			else 
			{
				m_byState		= GhostState.LocalError;
				m_szErr			= "Unable to send command '" + szCommand +"'!\n\nPlease make sure the device is in INIT mode\n\nand no program is running";

			}

			// Drains the line again after the exchange, whatever the outcome.
			for(nTryCount = 0; 
				nTryCount <= 1024 && adamCom.Recv(1, ref byBuffer) == 1; 
				nTryCount++);

			// Completion is flagged only after all state and error text are written, because
			// timer2 acts as soon as it sees this flag.
			m_TrdFinish	= true;
		}

		/// <summary>
		/// Appends the whole buffer to m_FilePath. The first call creates or overwrites the file,
		/// and later calls reuse the same writer. Any exception is stored in m_szErr as its full
		/// text and reported as false.
		/// </summary>
		private bool SaveImage(ref byte[] szData)
		{
			try 
			{
				if (srcStream == null)
				{
					srcStream			= new System.IO.FileStream(m_FilePath, System.IO.FileMode.Create);
				}
			
				if (srcWriter == null)
				{
					srcWriter			= new System.IO.BinaryWriter(srcStream);
				}

				srcWriter.Write(szData);

				return true;
			} 
			catch (Exception ex)
			{
				m_szErr		= ex.ToString();

				return false;
			}		
		}

		/// <summary>
		/// Sends m_FilePath to the module as 16,384 packets of 64 bytes plus CRC16 and waits after
		/// each for a five-byte acknowledgement that IsValidAck accepts. The first failure at any
		/// step ends the run, with m_byState left at LocalError and m_szErr naming that step.
		/// </summary>
		private void Restore_Thread()
		{
			byte[]			byDataInPut		= new byte[0x100];
			byte[]			ucAckPkt		= new byte[5];
			byte[]			nCRC			= new byte[2];
			byte[]			byBuffer		= new byte[1];

			string			szCommand;
			const int		PACKETSIZE		= 64;
			const int		PACKETCOUNT		= 0x100000 / PACKETSIZE;

			int				iRecvSize;
			int				iAckLen;
			int				iPacketCnt;
			int				nTryCount;

			szCommand		= "D:\\" + "WORKERWR 2 3 4" + "\r";

			for(nTryCount = 0; 
				nTryCount <= 1024 && adamCom.Recv(1, ref byBuffer) == 1; 
				nTryCount++);

			if (SendAdamCommand(szCommand))
			{
				// waiting for ACK
				m_byState		= GhostState.LocalError;

				// Before any data is sent, the module must return a valid five-byte
				// acknowledgement, collected one byte at a time. Up to 20 empty reads are allowed,
				// and each moves the progress bar by 5 % (nTryCount * 100 / 20). An invalid
				// acknowledgement stops the wait at once.
				nTryCount		= 0;
				iAckLen			= 0;

				while (nTryCount < 20)
				{
					if (adamCom.Recv(1, ref byBuffer) == 1) 
					{
						ucAckPkt[iAckLen]	= byBuffer[0];
						iAckLen++;
						
						if (iAckLen == 5)
						{
							iRecvSize		= 5;
							
							if (!(IsValidAck(ucAckPkt, iRecvSize)))
							{
								break;
							}
							else 
							{
								m_byState		= GhostState.OK;
								break;
							}
						}
					}
					else
					{
						nTryCount++;
						SafeUpdateProgressBar(nTryCount, 20);
					}
				}

				// send image and receive ACK
				if (m_byState == GhostState.OK) 
				{
					iPacketCnt		= 0;
					
					while (iPacketCnt < PACKETCOUNT)
					{
						m_byState		= GhostState.LocalError;
						
						if (ReadImage(ref byDataInPut, PACKETSIZE))
						{
							// Bytes 64 and 65 of the buffer hold the CRC16 of the first 64 bytes,
							// which makes the 66-byte frame that is sent.
							Tool.CRC16(byDataInPut, PACKETSIZE, out nCRC);
							byDataInPut[PACKETSIZE]			= nCRC[0];
							byDataInPut[PACKETSIZE + 1]		= nCRC[1];
						
							// send
							adamCom.SetPurge(Convert.ToInt32(Purge.RXClear));

							if (adamCom.Send(PACKETSIZE + 2, byDataInPut) == PACKETSIZE + 2)
							{
								// receive response
								if (adamCom.Recv(5, ref ucAckPkt) == 5)
								{
									iRecvSize		= 5;

									if (IsValidAck(ucAckPkt, iRecvSize))
									{
										iPacketCnt++;
										SafeUpdateLabelPercent(iPacketCnt, PACKETCOUNT);

										// The bar moves every 16 packets, 1,024 times in all,
										// while the percentage label updates for every packet.
										if (iPacketCnt % 16 == 0)
										{
											SafeUpdateProgressBar(iPacketCnt, PACKETCOUNT);
										}

										m_byState		= GhostState.OK;
									}
									else 
									{
										m_szErr			= "Failed to receive a valid " + 
											"response for writing image.";
									}
								}
								else
								{
									m_szErr			= "Failed to receive data.";
								}
							}
							else 
							{
								m_szErr			= "Failed to send data.";
							}
						}
						else 
						{
							m_szErr			= "Failed to read local image file.";
						}					

						// retry ?
						if (m_byState != GhostState.OK) 
						{
							break;
						}				
					}
				}
				else 
				{
					m_szErr			= "Failed to receive a valid response " + 
						"for erasing sector.";
				}				
			}
			else 
			{
				m_byState		= GhostState.LocalError;
				m_szErr			= "Unable to send command '" + szCommand +"'!\n\nPlease make sure the device is in INIT mode\n\nand no program is running";

			}		
			
			for(nTryCount = 0; 
				nTryCount <= 1024 && adamCom.Recv(1, ref byBuffer) == 1; 
				nTryCount++);

			m_TrdFinish	= true;
		}

		/// <summary>
		/// Reads the next i_iLen bytes of m_FilePath, opening the file read-only on the first call.
		/// If fewer bytes remain, Array.Copy throws, and the catch stores the text and returns
		/// false, so the file must hold at least 16,384 × 64 bytes.
		/// </summary>
		private bool ReadImage(ref byte[] byDataOut, int i_iLen)
		{
			try 
			{
				if (srcStream == null)
				{
					srcStream			= new System.IO.FileStream(m_FilePath, System.IO.FileMode.Open, System.IO.FileAccess.Read);
				}
			
				if (srcReader == null)
				{
					srcReader			= new System.IO.BinaryReader(srcStream);
				}

				byte[] data			= srcReader.ReadBytes(i_iLen);

			
				Array.Copy(data, byDataOut, i_iLen);

				return true;
			} 
			catch (Exception ex)
			{
				m_szErr		= ex.ToString();

				return false;
			}			
		}

		/// <summary>
		/// An acknowledgement passes only if its CRC checks out and its first three bytes are the
		/// ASCII character '0'.
		/// </summary>
		private bool IsValidAck(byte[] AckPkt, int iLen)
		{	
			int			leng		= iLen;
			
			if (Tool.ValidateCRC(ref AckPkt, ref leng)) 
			{
				// crc is correct
				if (AckPkt[0] == '0' &&
					AckPkt[1] == '0' &&
					AckPkt[2] == '0')
				{
					return true;
				}
				else
				{
					return false;
				}
			}

			return false;
		}
		
		/// <summary>
		/// Fires once. Disabling itself before Start keeps the thread from being started a second
		/// time, which would throw.
		/// </summary>
		private void timer1_Tick(object sender, System.EventArgs e)
		{
			timer1.Enabled	= false;
			TrdGhost.Start();
		}

		/// <summary>
		/// Checks every 50 ms by disabling itself and re-enabling only while the thread is still
		/// running. Setting DialogResult on the modal form closes it and becomes the value
		/// ShowDialog returns.
		/// </summary>
		private void timer2_Tick(object sender, System.EventArgs e)
		{
			timer2.Enabled	= false;

			if (m_TrdFinish)
			{
				if (m_byState == Adam5510S.GhostState.OK)
				{						
					DialogResult	= DialogResult.OK;	
				}
				else 
				{
					DialogResult	= DialogResult.Cancel;	
				}
			}
			else 
			{
				timer2.Enabled	= true;
			}		
		}

		/// <summary>
		/// Called from the worker thread. When InvokeRequired is true it posts itself to the UI
		/// thread with BeginInvoke, which does not wait. The UI-thread call sets an integer
		/// percent, for example 512 of 16384 gives 51200 / 16384 = 3.
		/// </summary>
		private void SafeUpdateProgressBar(int i_iCount, int i_iTotal)
		{
			if (this.progressBar1.InvokeRequired) 
			{
				SafeUpdateProgressBarCallBack d = new SafeUpdateProgressBarCallBack(SafeUpdateProgressBar);
				this.progressBar1.BeginInvoke(d, new object[] { i_iCount, i_iTotal });
			}
			else 
			{
				progressBar1.Value		= (i_iCount * 100) / i_iTotal;
			}
		}

		/// <summary>
		/// Uses the same marshalling as SafeUpdateProgressBar but shows one decimal from a float
		/// division: 1 of 16384 shows "0.0 %", and 8192 shows "50.0 %".
		/// </summary>
		private void SafeUpdateLabelPercent(int i_iCount, int i_iTotal)
		{
			if (this.labelPercentage.InvokeRequired) 
			{
				SafeUpdateLabelPercentCallBack d = new SafeUpdateLabelPercentCallBack(SafeUpdateLabelPercent);
				this.labelPercentage.BeginInvoke(d, new object[] { i_iCount, i_iTotal });
			}
			else 
			{
				float		progress	= (float) (i_iCount);
				progress		= (progress)*100/i_iTotal;
				labelPercentage.Text	= progress.ToString("0.0") + " %";
			}
		}

		/// <summary>
		/// Sends the command one ASCII character at a time and requires each character to be echoed
		/// back unchanged. A failed send, a missing echo or a different byte returns false at once.
		/// After the last character it reads two more bytes, ignoring how many arrive, and returns
		/// true.
		/// </summary>
		private bool SendAdamCommand(string szCommand)
		{
			int			i;
			byte[]		byTemp;
			byte[]		byBuffer		= new byte[8];
			
			for(i = 0; i < szCommand.Length; i++)
			{
				byTemp = System.Text.Encoding.ASCII.GetBytes(szCommand.Substring(i,1));

				if (adamCom.Send(1, byTemp) == 1) 
				{
					if (adamCom.Recv(1, ref byBuffer) == 1) 
					{
						if (byTemp[0] == byBuffer[0]) 
						{
							// ok
						}
						else
						{
							// Echo byte error
							return false;
						}
					}
					else 
					{
						// Echo byte error
						return false;
					}						
				}
				else 
				{
					// Send error
					return false;
				}
			}

			// wait for greetings message
			adamCom.Recv(2, ref byBuffer);

			return true;	
		}

		/// <summary>
		/// Releases the image file when the form closes. The reader or writer is closed before
		/// srcStream, and only the one this run created is non-null.
		/// </summary>
		private void FormAdamGhostThread_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (srcReader != null)
			{
				srcReader.Close();
			}
			
			if (srcWriter != null)
			{
				srcWriter.Close();
			}
			
			if (srcStream != null)
			{
				srcStream.Close();
			}			
		}
	}
}
