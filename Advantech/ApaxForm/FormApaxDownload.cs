/*
 * Drives a firmware download to one module as a state machine stepped by a 10 ms WinForms timer,
 * so the dialog stays responsive throughout. Each tick runs one step for the current
 * ApaxDownloadStatus: open and validate the file, switch the module into download mode, set the
 * download start flag, wait for flash erase, send the file in 512-byte packets, then wait for the
 * module to restart. The sequence exists twice, once over an AdamControl and once over an
 * AdamSocket. The constructor used picks the path and records it in m_bIsSocketMode. All progress
 * is kept in instance fields, and reaching Error or FinishDownloadProcedure closes the form, with
 * DialogResult set to OK only on success.
 */
using System;
using System.IO;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Advantech.Adam;
using Advantech.AdamForm;
using Advantech.IOUserCtl;
using Advantech.Common;

namespace Advantech.ApaxForm
{
	public class FormApaxDownload : Form
	{
		#region ADAM INFORMATION

		/// <summary>
		/// Set only by the AdamControl constructor. The Control* steps use it and the Socket* steps
		/// never do.
		/// </summary>
		private AdamControl adamCtl = null;
		/// <summary>
		/// Set only by the two AdamSocket constructors. The Socket* steps and
		/// TOOL_SetCmdWriteReadRet use it.
		/// </summary>
		private AdamSocket adamSocket = null;
		/// <summary>
		/// Timer ticks to wait after a module reset before polling it. With the 10 ms interval, 700
		/// ticks is at least about 7 seconds.
		/// </summary>
		private static int WAIT_RESET_READY = 700;
		/// <summary>
		/// Ticks to wait for flash erase before polling. 500 ticks at 10 ms give the 5 s noted
		/// here, plus the time each tick spends.
		/// </summary>
		private static int WAIT_ERASEFLASH_READY = 500;				// 5s
		/// <summary>
		/// Bytes per download packet. Only the last packet may differ, and it can carry up to 528
		/// bytes (see OpenFileState).
		/// </summary>
		private static int PACKET_SIZE = 512;					    // 512 data
		/// <summary>
		/// Sequence number sent with the last packet in place of its index, marking the image as
		/// complete.
		/// </summary>
		private static int SEQUENCE_FINISH = 0xFFFF;
		/// <summary>
		/// Failed readiness checks allowed per wait. The test m_cntRetry++ &gt; RETRY_COUNT fires
		/// on the seventh consecutive failure, when the counter is 6.
		/// </summary>
		private static int RETRY_COUNT = 5;    					    // 5 times
		#endregion

		#region File Information
		private string m_FileName;
		/// <summary>
		/// Expected module code. Its two high bytes are compared with the file trailer, and
		/// specific values select extra checks and the kernel recovery step.
		/// </summary>
		private uint m_uiModuleName;
		/// <summary>
		/// True when the module already runs in download mode, so the set-download-mode request is
		/// skipped.
		/// </summary>
		private bool m_bIsAtDownloadModule;
		/// <summary>
		/// Selects the fixed-code trailer check in OpenFileState instead of the comparison with
		/// m_uiModuleName.
		/// </summary>
		private bool m_bIsDioModule;
		private FileInfo fInfo;
		/// <summary>
		/// File length in bytes. Convert.ToInt32 throws for files above int.MaxValue, and the catch
		/// in OpenFileState reports that as an open failure.
		/// </summary>
		private int iFileSize;
		/// <summary>
		/// Opened in OpenFileState and held open until FormApaxDownload_FormClosed closes it
		/// together with srcReader.
		/// </summary>
		private FileStream srcStream;
		private BinaryReader srcReader;
		private Advantech.IOUserCtl.ProgressBar progressBar;
		/// <summary>
		/// Whole file contents. Packets are copied from it at offset m_SequenceNum * PACKET_SIZE.
		/// </summary>
		private byte[] m_byData;
		/// <summary>
		/// Module index passed to every device call.
		/// </summary>
		private int m_idxID;
		/// <summary>
		/// Starts equal to m_bIsAtDownloadModule and becomes true once the mode request succeeds,
		/// so that request is sent at most once.
		/// </summary>
		private bool m_bIsDownloadModeDone;
		/// <summary>
		/// Tick counter shared by two waits: after the download-mode reset and after the last
		/// packet. DownloadProcess* zeroes it when the last packet is accepted, so the second wait
		/// starts from 0.
		/// </summary>
		private int m_cntResetReady;
		private int m_cntEraseFlashReady;
		/// <summary>
		/// Index of the next packet to send. It advances only when a non-final packet is accepted,
		/// so a failed packet is resent with the same index.
		/// </summary>
		private int m_SequenceNum;
		/// <summary>
		/// Packet count set by OpenFileState. The packet with index m_SequenceTotal - 1 is sent as
		/// SEQUENCE_FINISH.
		/// </summary>
		private int m_SequenceTotal;
		/// <summary>
		/// Byte offset of the packet most recently built. It also serves as the progress value
		/// while downloading.
		/// </summary>
		private int m_idxDownload;
		private bool m_bIsDownloadFinish;
		/// <summary>
		/// Counts failed readiness polls in the current wait. It is zeroed whenever a step
		/// succeeds, so each wait gets its own allowance.
		/// </summary>
		private int m_cntRetry = 0;
		/// <summary>
		/// Number of bytes that follow the trailer at the end of the file. Trailer positions and
		/// the checksum length are shifted back by it.
		/// </summary>
		private int m_fwDataOffSetVal = 0;
		/// <summary>
		/// Selects the Socket* or Control* variant of each state in DownloadProgram.
		/// </summary>
		private bool m_bIsSocketMode;
		private ApaxDownloadStatus m_apaxDownloadStatus;
		/// <summary>
		/// Receives the device type read by CheckReadyAdamControl or CheckReadyAdamSocket. Later
		/// states branch on wDevType.
		/// </summary>
		private Apax5000Config apaxConfig;
		private IContainer components;
		private System.Windows.Forms.Timer timerDownloadProgram;

		#endregion

		#region User Define Function
		/// <summary>
		/// Apax download class function.
		/// </summary>
		/// <param name="adamCtl">The Adam control library comes from DashBoard library.</param>
		/// <param name="i_uiModuleName">Module name represents download file is suitable for this device.</param>
		/// <param name="i_strFileName">File name is full path and name of download file.</param>
		public FormApaxDownload(int i_idxID, uint i_uiModuleName, ref AdamControl adamCtl, string i_strFileName, bool i_bIsAtDownloadModule, bool i_bIsDioModule)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			progressBar.UpdateProcessString("");

			// Stays None until the finish state is reached, when timerDownloadProgram_Tick sets
			// OK.
			DialogResult = DialogResult.None;
			m_idxID = i_idxID;
			m_uiModuleName = i_uiModuleName;
			this.adamCtl = adamCtl;
			m_FileName = i_strFileName;
			m_bIsDioModule = i_bIsDioModule;
			m_bIsAtDownloadModule = i_bIsAtDownloadModule;
			// A module already in download mode counts as having completed the mode switch.
			m_bIsDownloadModeDone = m_bIsAtDownloadModule;
			m_cntResetReady = 0;
			m_cntEraseFlashReady = 0;
			m_SequenceNum = 0;
			// Overwritten by OpenFileState before any packet is sent.
			m_SequenceTotal = 1;
			m_idxDownload = 0;
			m_bIsDownloadFinish = false;
			m_cntRetry = 0;
			m_apaxDownloadStatus = ApaxDownloadStatus.OpeningFile;
			// Routes every state to its Control* variant.
			m_bIsSocketMode = false;
			apaxConfig = new Apax5000Config();
			timerDownloadProgram.Interval = 10;

		}

		/// <summary>
		/// Same setup as the AdamControl constructor but for an AdamSocket with no trailer offset.
		/// The Socket* variants are used.
		/// </summary>
		public FormApaxDownload(int i_idxID, uint i_uiModuleName, ref AdamSocket adamSocket, string i_strFileName, bool i_bIsAtDownloadModule, bool i_bIsDioModule)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			progressBar.UpdateProcessString("");

			DialogResult = DialogResult.None;
			m_idxID = i_idxID;
			m_uiModuleName = i_uiModuleName;
			this.adamSocket = adamSocket;
			m_FileName = i_strFileName;
			m_bIsDioModule = i_bIsDioModule;
			m_bIsAtDownloadModule = i_bIsAtDownloadModule;
			m_bIsDownloadModeDone = m_bIsAtDownloadModule;
			m_cntResetReady = 0;
			m_cntEraseFlashReady = 0;
			m_SequenceNum = 0;
			m_SequenceTotal = 1;
			m_idxDownload = 0;
			m_bIsDownloadFinish = false;
			m_cntRetry = 0;
			m_fwDataOffSetVal = 0;
			m_apaxDownloadStatus = ApaxDownloadStatus.OpeningFile;
			m_bIsSocketMode = true;
			apaxConfig = new Apax5000Config();
			timerDownloadProgram.Interval = 10;

		}

		/// <summary>
		/// Socket constructor for images whose trailer is followed by i_fwDataOffSetVal extra
		/// bytes.
		/// </summary>
		public FormApaxDownload(int i_idxID, uint i_uiModuleName, ref AdamSocket adamSocket, string i_strFileName, bool i_bIsAtDownloadModule, bool i_bIsDioModule, int i_fwDataOffSetVal)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			progressBar.UpdateProcessString("");

			DialogResult = DialogResult.None;
			m_idxID = i_idxID;
			m_uiModuleName = i_uiModuleName;
			this.adamSocket = adamSocket;
			m_FileName = i_strFileName;
			m_bIsDioModule = i_bIsDioModule;
			m_bIsAtDownloadModule = i_bIsAtDownloadModule;
			m_bIsDownloadModeDone = m_bIsAtDownloadModule;
			m_cntResetReady = 0;
			m_cntEraseFlashReady = 0;
			m_SequenceNum = 0;
			m_SequenceTotal = 1;
			m_idxDownload = 0;
			m_bIsDownloadFinish = false;
			m_cntRetry = 0;

			m_fwDataOffSetVal = i_fwDataOffSetVal;
			m_apaxDownloadStatus = ApaxDownloadStatus.OpeningFile;
			m_bIsSocketMode = true;
			apaxConfig = new Apax5000Config();

			timerDownloadProgram.Interval = 10;

		}

		#endregion

		#region Form Events Function

		/// <summary>
		/// The timer starts only after the form is shown, so the first step, and any MessageBox it
		/// raises, runs with the dialog visible.
		/// </summary>
		private void FormApaxDownload_Shown(object sender, EventArgs e)
		{
			timerDownloadProgram.Enabled = true;
		}

		/// <summary>
		/// Stops the timer so no step runs on a closing form, then releases the file opened by
		/// OpenFileState.
		/// </summary>
		private void FormApaxDownload_FormClosed(object sender, FormClosedEventArgs e)
		{
			timerDownloadProgram.Enabled = false;
			if (srcReader != null)
			{
				srcReader.Close();
				srcReader = null;
			}
			if (srcStream != null)
			{
				srcStream.Close();
				srcStream = null;
			}
		}

		#endregion

		#region Download Procedure Functions

		/// <summary>
		/// Runs exactly one step per call. Each step moves m_apaxDownloadStatus forward, sets
		/// Error, or leaves it unchanged so it is retried on the next tick. States with no case
		/// here, such as Error, do nothing.
		/// </summary>
		private void DownloadProgram()
		{
			switch (m_apaxDownloadStatus)
			{
				case ApaxDownloadStatus.OpeningFile:
					OpenFileState();
					break;
				case ApaxDownloadStatus.SettingDownloadMode:
					if (m_bIsSocketMode)
						SocketSetDownloadModeState();
					else
						ControlSetDownloadModeState();
					break;
				// Reached only on the socket path when the module is already in download mode.
				case ApaxDownloadStatus.SettingDownloadStart_TOOL_SetCmdWriteReadRet:
					SocketToolSetCmdWriteReadRetState();
					break;
				// Reached only on the control path when the module is already in download mode.
				case ApaxDownloadStatus.SettingDownloadStart_SetDownloadStart:
					ControlSetDownloadStartState();
					break;
				case ApaxDownloadStatus.SettingDownloadStart_CheckDevType_SetDownloadStart:
					if (m_bIsSocketMode)
						SocketSetDownloadStartState();
					else
						ControlCheckDevTypeSetDownloadStartState();
					break;
				case ApaxDownloadStatus.CheckReadyDownload:
					if (m_bIsSocketMode)
						SocketCheckReadyDownloadState();
					else
						ControlCheckReadyDownloadState();
					break;
				case ApaxDownloadStatus.StartDownloadPacket:
					if (m_bIsSocketMode)
						SocketStartDownloadPacketState();
					else
						ControlStartDownloadPacketState();
					break;
				case ApaxDownloadStatus.FinishDownloadLastPacket:
					if (m_bIsSocketMode)
						SocketFinishDownloadPacketState();
					else
						ControlFinishDownloadPacketState();
					break;
			}
		}

		/// <summary>
		/// The timer is stopped while a step runs. Otherwise a slow device call or a modal
		/// MessageBox, which keeps processing messages, could let another tick start in the middle
		/// of a step.
		/// </summary>
		private void timerDownloadProgram_Tick(object sender, EventArgs e)
		{
			timerDownloadProgram.Enabled = false;

			DownloadProgram();

			// On Error the form closes without DialogResult being set to OK. The failing step has
			// already shown its message where it has one.
			if (m_apaxDownloadStatus == ApaxDownloadStatus.Error)
			{
				Close();
			}
			else if (m_apaxDownloadStatus == ApaxDownloadStatus.FinishDownloadProcedure)
			{
				DialogResult = DialogResult.OK;
				Close();
			}
			else
			{
				// Re-enabled only while work remains, so the next step runs after about 10 ms.
				timerDownloadProgram.Enabled = true;
			}
		}

		/// <summary>
		/// Reads and checks the whole file before any download call. The file must be longer than
		/// 16 bytes. It must hold a two-byte header pair at length−10/−9, module code bytes at
		/// −8/−7 (−8..−5 for DIO), and a four-byte checksum in its last four bytes. Every position
		/// except the DIO code is moved back by m_fwDataOffSetVal. Any exception inside the try,
		/// including an index outside the array, ends with the "Open file failed" message and
		/// Error.
		/// </summary>
		private void OpenFileState()
		{
			if (m_apaxDownloadStatus == ApaxDownloadStatus.OpeningFile)
			{
				try
				{
					progressBar.UpdateProcessString("Opening file...");

					fInfo = new FileInfo(m_FileName);
					if (!(fInfo.Exists))
					{
						m_apaxDownloadStatus = ApaxDownloadStatus.Error;
						return;
					}
					iFileSize = Convert.ToInt32(fInfo.Length);
					// Files of 16 bytes or less are rejected before any trailer position is read.
					if (iFileSize <= 16)
					{
						m_apaxDownloadStatus = ApaxDownloadStatus.Error;
						return;
					}
					// A remainder of 16 bytes or less is folded into the last full packet. So 300
					// bytes give 1 packet and 1024 give 2. 1040 also give 2, the last carrying 528
					// bytes, while 1100 give 3, the last carrying 76.
					if (iFileSize <= PACKET_SIZE)
					{
						m_SequenceTotal = 1;
					}
					else if ((iFileSize % PACKET_SIZE == 0) || ((iFileSize % PACKET_SIZE) <= 16))
					{
						m_SequenceTotal = iFileSize / PACKET_SIZE;
					}
					else
					{
						m_SequenceTotal = (iFileSize / PACKET_SIZE) + 1;
					}

					srcStream = new FileStream(m_FileName, FileMode.Open, FileAccess.Read);
					srcReader = new BinaryReader(srcStream);
					// Reads the whole file into memory, where the later packets are copied from.
					m_byData = srcReader.ReadBytes(iFileSize);
					string strInfo;

					//DioControl specail firmware 50170000 that  not support to download kernel in older ASP_ASK(support in 3.00.17)
					//So must to check make sure its ASP_ASK version
					if (m_uiModuleName.ToString("X4") == "50170000")
					{
						//Device's model name
						string strCurModelName = String.Empty;
						string strCurapaxAnnotationText = String.Empty;

						// Reads 15 ASCII bytes at offset 0x2D42 of the image. Characters 0–8 are
						// compared as a model name and character 10 as a one-letter variant.
						byte[] strCurModelNameBuffer = new byte[15];
						uint offsetOfModelNameInFW = 0x2D42;
						Array.Copy(m_byData, offsetOfModelNameInFW, strCurModelNameBuffer, 0, strCurModelNameBuffer.Length);

						string strModelNameAndAnnotationText = System.Text.Encoding.ASCII.GetString(strCurModelNameBuffer);
						strCurModelName = strModelNameAndAnnotationText.Substring(0, 9);
						strCurapaxAnnotationText = strModelNameAndAnnotationText.Substring(10, 1);

						Apax5000Config aConfig = null;
						// Reads the installed firmware version from the device. Over a socket, a
						// separate temporary TCP connection on port 502 to the same IP is opened
						// and then disconnected. Over AdamControl, the existing control is used.
						if (this.adamSocket != null)
						{
							AdamSocket adamSocketNode = new AdamSocket(AdamType.Apax5070);
							if (adamSocketNode.Connect(adamSocket.GetIP(), System.Net.Sockets.ProtocolType.Tcp, 502))
							{
								adamSocketNode.Configuration().GetModuleConfig(m_idxID, out aConfig);
							}
							adamSocketNode.Disconnect();
							adamSocketNode = null;
						}
						else if (this.adamCtl != null)
						{
							adamCtl.Configuration().GetModuleConfig(m_idxID, out aConfig);
						}

						// Versions at or above 0xB100 accept only an image named "APAX-5017" with
						// variant "B", and lower versions reject exactly that image. Without a
						// configuration the download stops with Error.
						if (aConfig != null)
						{
							if (aConfig.wFwVerNo >= 0xB100)
							{
								if ((strCurModelName != "APAX-5017") || (strCurapaxAnnotationText != "B"))
								{
									MessageBox.Show("The firmware version 'A' does not support this device!", "Error");
									m_apaxDownloadStatus = ApaxDownloadStatus.Error;
									return;
								}
							}
							else
							{
								if ((strCurModelName == "APAX-5017") && (strCurapaxAnnotationText == "B"))
								{
									MessageBox.Show("The firmware version 'B' does not support this device!", "Error");
									m_apaxDownloadStatus = ApaxDownloadStatus.Error;
									return;
								}
							}
						}						
						else
						{
							MessageBox.Show("Failed to get module configuration.");
							m_apaxDownloadStatus = ApaxDownloadStatus.Error;
							return ;
						}
					}

					// The header pair must be 0x50/0x58. For module codes 0x50170000 and
					// 0x50175600 the pair 0x41/0x58 is also accepted.
					if ((m_byData[iFileSize - 10 - m_fwDataOffSetVal] != 0x50) || (m_byData[iFileSize - 9 - m_fwDataOffSetVal] != 0x58))
					{
						if((m_uiModuleName==0x50170000||m_uiModuleName==0x50175600))
						{
							if ((m_byData[iFileSize - 10 - m_fwDataOffSetVal] != 0x41) || (m_byData[iFileSize - 9 - m_fwDataOffSetVal] != 0x58))
							{
								MessageBox.Show("File header is invalid!", "Error");
								m_apaxDownloadStatus = ApaxDownloadStatus.Error;
								return;
							}
						}
						else
						{
							MessageBox.Show("File header is invalid!", "Error");
							m_apaxDownloadStatus = ApaxDownloadStatus.Error;
							return;
						}
					}

					if (!m_bIsDioModule)
					{
						// BitConverter uses host byte order. On a little-endian host bytMN[3] and
						// bytMN[2] are the two high bytes, so for 0x50170000 the file must hold
						// 0x50 then 0x17. Only these two bytes are compared, though the message
						// prints all four.
						byte[] bytMN = BitConverter.GetBytes(m_uiModuleName);
						if ((bytMN[3] != m_byData[iFileSize - 8 - m_fwDataOffSetVal]) || (bytMN[2] != m_byData[iFileSize - 7 - m_fwDataOffSetVal]))
						{
							strInfo = "(0x" +
								bytMN[3].ToString("X02") + bytMN[2].ToString("X02") + bytMN[1].ToString("X02") + bytMN[0].ToString("X02") +
								" != 0x" +
								m_byData[iFileSize - 8 - m_fwDataOffSetVal].ToString("X02") + m_byData[iFileSize - 7 - m_fwDataOffSetVal].ToString("X02") + m_byData[iFileSize - 6 - m_fwDataOffSetVal].ToString("X02") + m_byData[iFileSize - 5 - m_fwDataOffSetVal].ToString("X02") +
								")";

							MessageBox.Show("Module name is invalid! " + strInfo, "Error");
							m_apaxDownloadStatus = ApaxDownloadStatus.Error;
							return;
						}
					}
					else
					{
						// DIO images must carry the fixed code 0x50600000 in four bytes, read from
						// the file end without the m_fwDataOffSetVal shift.
						if ((m_byData[iFileSize - 8] != 0x50) || (m_byData[iFileSize - 7] != 0x60) || (m_byData[iFileSize - 6] != 0x00) || (m_byData[iFileSize - 5] != 0x00))
						{
							strInfo = "(0x50600000 != 0x" +
								m_byData[iFileSize - 8].ToString("X02") + m_byData[iFileSize - 7].ToString("X02") + m_byData[iFileSize - 6].ToString("X02") + m_byData[iFileSize - 5].ToString("X02") +
								")";
							MessageBox.Show("Module name is invalid! " + strInfo, "Error");
							m_apaxDownloadStatus = ApaxDownloadStatus.Error;
							return;
						}
					}

					progressBar.UpdateProcessString("Verify file format...");

					// ClassBasicFcn.GetChecksum runs over the first Length − m_fwDataOffSetVal
					// bytes. Its four result bytes must match, in order, the four bytes just
					// before the offset region.
					byte[] bNew, bSum;
					bNew = new byte[m_byData.Length - m_fwDataOffSetVal];
					Array.Copy(m_byData, bNew, bNew.Length);
					ClassBasicFcn.GetChecksum(bNew, out bSum);
					if ((m_byData[iFileSize - 4 - m_fwDataOffSetVal] != bSum[0]) || (m_byData[iFileSize - 3 - m_fwDataOffSetVal] != bSum[1]) || (m_byData[iFileSize - 2 - m_fwDataOffSetVal] != bSum[2]) || (m_byData[iFileSize - 1 - m_fwDataOffSetVal] != bSum[3]))
					{
						strInfo = "(0x" +
							bSum[0].ToString("X02") + bSum[1].ToString("X02") + bSum[2].ToString("X02") + bSum[3].ToString("X02") +
							" != 0x" +
							m_byData[iFileSize - 4 - m_fwDataOffSetVal].ToString("X02") + m_byData[iFileSize - 3 - m_fwDataOffSetVal].ToString("X02") + m_byData[iFileSize - 2 - m_fwDataOffSetVal].ToString("X02") + m_byData[iFileSize - 1 - m_fwDataOffSetVal].ToString("X02") +
							")";
						MessageBox.Show("Firmware checksum is invalid! " + strInfo, "Error");
						m_apaxDownloadStatus = ApaxDownloadStatus.Error;
						return;
					}
					// Reached only after every check has passed.
					m_apaxDownloadStatus = ApaxDownloadStatus.SettingDownloadMode;
				}
				catch (Exception)
				{
					MessageBox.Show("Open file failed! File: " + m_FileName.ToString(),
						"Error", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
					m_apaxDownloadStatus = ApaxDownloadStatus.Error;
					return;
				}
			}
		}

		/// <summary>
		/// Asks the module to enter download mode over the socket. A module already in download
		/// mode goes to the tool command step instead, and index 210 skips the request and goes
		/// straight to the reset wait. A successful request reboots the module, so the next state
		/// waits WAIT_RESET_READY ticks first.
		/// </summary>
		private void SocketSetDownloadModeState()
		{
			if (m_apaxDownloadStatus == ApaxDownloadStatus.SettingDownloadMode)
			{
				if (m_bIsAtDownloadModule)
					m_apaxDownloadStatus = ApaxDownloadStatus.SettingDownloadStart_TOOL_SetCmdWriteReadRet;
				else if (!m_bIsDownloadModeDone)
				{
					if (adamSocket != null)
					{
						if (m_idxID == 210)
						{
							m_cntRetry = 0;
							m_bIsDownloadModeDone = true;
							progressBar.UpdateProcessString("Module rebooting...");
							m_apaxDownloadStatus = ApaxDownloadStatus.SettingDownloadStart_CheckDevType_SetDownloadStart;
						}
						else
						{
							bool bIsSuccess = adamSocket.Configuration().SYS_SetDownloadMode(m_idxID);
							if (bIsSuccess)
							{
								m_cntRetry = 0;
								m_bIsDownloadModeDone = true;
								progressBar.UpdateProcessString("Module rebooting...");
								m_apaxDownloadStatus = ApaxDownloadStatus.SettingDownloadStart_CheckDevType_SetDownloadStart;
							}
							else
							{
								MessageBox.Show("Set download mode failed! (Error code:"
								+ adamSocket.LastError.ToString() + ")", "Error", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
								m_apaxDownloadStatus = ApaxDownloadStatus.Error;
								return;
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// AdamControl counterpart. A module already in download mode goes to
		/// SettingDownloadStart_SetDownloadStart with no reset wait. Otherwise a successful
		/// SYS_SetDownloadMode leads to the reset wait, and a failure shows ApiLastError.
		/// </summary>
		private void ControlSetDownloadModeState()
		{
			if (m_apaxDownloadStatus == ApaxDownloadStatus.SettingDownloadMode)
			{
				if (m_bIsAtDownloadModule)
					m_apaxDownloadStatus = ApaxDownloadStatus.SettingDownloadStart_SetDownloadStart;
				else if (!m_bIsDownloadModeDone)
				{
					if (adamCtl != null)
					{
						bool bIsSuccess = adamCtl.Configuration().SYS_SetDownloadMode(m_idxID);
						if (bIsSuccess)
						{
							m_cntRetry = 0;
							m_bIsDownloadModeDone = true;
							progressBar.UpdateProcessString("Module rebooting...");
							m_apaxDownloadStatus = ApaxDownloadStatus.SettingDownloadStart_CheckDevType_SetDownloadStart;
						}
						else
						{
							MessageBox.Show("Set download mode failed! (Error code:"
							+ adamCtl.Configuration().ApiLastError.ToString() + ")", "Error", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
							m_apaxDownloadStatus = ApaxDownloadStatus.Error;
							return;
						}
					}
				}
			}
		}

		/// <summary>
		/// Used for a socket module already in download mode. Once the module passes a readiness
		/// check, it sends message type 26 through TOOL_SetCmdWriteReadRet, with the image length
		/// minus 16 as first parameter, then moves to the erase wait. A 1040-byte file sends 1024.
		/// </summary>
		private void SocketToolSetCmdWriteReadRetState()
		{
			if (m_apaxDownloadStatus == ApaxDownloadStatus.SettingDownloadStart_TOOL_SetCmdWriteReadRet)
			{
				if (CheckReadyAdamSocket(apaxConfig))
				{
					if (adamSocket != null)
					{
						uint[] uiPara = new uint[5];
						uiPara[0] = (uint)(m_byData.Length) - 16;
						if (TOOL_SetCmdWriteReadRet(m_idxID, 26, uiPara))
						{
							m_cntRetry = 0;
							progressBar.UpdateProcessString("Erasing flash...");
							m_apaxDownloadStatus = ApaxDownloadStatus.CheckReadyDownload;
						}
						else
						{
							MessageBox.Show("Set download start flag failed! (Error code:"
								+ adamSocket.LastError.ToString() + ")", "Error", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
							m_apaxDownloadStatus = ApaxDownloadStatus.Error;
							return;
						}
					}
				}
				else if (m_cntRetry++ > RETRY_COUNT)
				{
					MessageBox.Show("The module is not ready to set download start flag!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
					m_apaxDownloadStatus = ApaxDownloadStatus.Error;
					return;
				}
			}
		}

		/// <summary>
		/// Control path for a module already in download mode. The inner timeout is raised to 2500
		/// for the start request, then restored to FormApax5000.DEFAULT_TIMEOUT on both outcomes so
		/// later calls use the normal value.
		/// </summary>
		private void ControlSetDownloadStartState()
		{
			if (m_apaxDownloadStatus == ApaxDownloadStatus.SettingDownloadStart_SetDownloadStart)
			{
				if (CheckReadyAdamControl(apaxConfig))
				{
					adamCtl.Configuration().SYS_SetInnerTimeout(2500);
					if (adamCtl.Configuration().SYS_SetDownloadStart(m_idxID))
					{
						m_cntRetry = 0;
						adamCtl.Configuration().SYS_SetInnerTimeout(FormApax5000.DEFAULT_TIMEOUT);
						progressBar.UpdateProcessString("Erasing flash...");
						m_apaxDownloadStatus = ApaxDownloadStatus.CheckReadyDownload;
					}
					else
					{
						adamCtl.Configuration().SYS_SetInnerTimeout(FormApax5000.DEFAULT_TIMEOUT);
						MessageBox.Show("Set download start flag failed! (Error code:"
							+ adamCtl.Configuration().ApiLastError.ToString() + ")", "Error", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
						m_apaxDownloadStatus = ApaxDownloadStatus.Error;
						return;
					}
				}
				else if (m_cntRetry++ > RETRY_COUNT)
				{
					MessageBox.Show("The module is not ready to set download start flag!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
					m_apaxDownloadStatus = ApaxDownloadStatus.Error;
					return;
				}
			}
		}

		/// <summary>
		/// Waits WAIT_RESET_READY ticks, showing the count on the progress bar, then polls
		/// readiness and sends the start request. The test m_cntResetReady++ &gt; 700 first passes
		/// on the 702nd tick, when the counter is 701. For device types 0x01–0x04 and 0x06 the
		/// request goes out only for module codes 0x50174800 and 0x50175548, because
		/// CheckCanSetToBootLoaderMode returns true for any other code and that result ends in
		/// Error.
		/// </summary>
		private void SocketSetDownloadStartState()
		{
			if (m_apaxDownloadStatus == ApaxDownloadStatus.SettingDownloadStart_CheckDevType_SetDownloadStart)
			{
				UpdateValue(m_cntResetReady, WAIT_RESET_READY);

				if (m_cntResetReady++ > WAIT_RESET_READY)
				{
					if (CheckReadyAdamSocket(apaxConfig))
					{
						if (apaxConfig.wDevType == 0x01 || apaxConfig.wDevType == 0x02
							|| apaxConfig.wDevType == 0x03 || apaxConfig.wDevType == 0x04
							|| apaxConfig.wDevType == 0x06)
						{
							//RS232 or RS485 or IR Module can not switch to boot loader mode if WDT is disabled.
							bool isWDTDisable = CheckCanSetToBootLoaderMode();
							if (isWDTDisable)
							{
								MessageBox.Show("The module is not enable WDT. Please check WDT setting and refresh io list.",
									"Error", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
								m_apaxDownloadStatus = ApaxDownloadStatus.Error;
								return;
							}
						}

						if (adamSocket != null)
						{
							bool bIsSuccess = adamSocket.Configuration().SYS_SetDownloadStart(m_idxID);
							if (bIsSuccess)
							{
								m_cntRetry = 0;
								progressBar.UpdateProcessString("Erasing flash...");
								m_apaxDownloadStatus = ApaxDownloadStatus.CheckReadyDownload;
							}
							else
							{
								MessageBox.Show("Set download start flag failed! (Error code:"
								+ adamSocket.LastError.ToString() + ")", "Error", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
								m_apaxDownloadStatus = ApaxDownloadStatus.Error;
								return;
							}
						}
					}
					else if (m_cntRetry++ > RETRY_COUNT)
					{
						MessageBox.Show("The module is not ready to set download start flag!",
							 "Error", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
						m_apaxDownloadStatus = ApaxDownloadStatus.Error;
						return;
					}
				}
			}
		}

		/// <summary>
		/// Same reset wait, device type check and start request over AdamControl. The inner timeout
		/// is raised to 2500 during SYS_SetDownloadStart and restored afterwards.
		/// </summary>
		private void ControlCheckDevTypeSetDownloadStartState()
		{
			if (m_apaxDownloadStatus == ApaxDownloadStatus.SettingDownloadStart_CheckDevType_SetDownloadStart)
			{
				UpdateValue(m_cntResetReady, WAIT_RESET_READY);

				if (m_cntResetReady++ > WAIT_RESET_READY)
				{
					if (CheckReadyAdamControl(apaxConfig))
					{
						if (apaxConfig.wDevType == 0x01 || apaxConfig.wDevType == 0x02
							|| apaxConfig.wDevType == 0x03 || apaxConfig.wDevType == 0x04
							|| apaxConfig.wDevType == 0x06)
						{
							//RS232 or RS485 or IR Module can not switch to boot loader mode if WDT is disabled.
							bool isWDTDisable = CheckCanSetToBootLoaderMode();
							if (isWDTDisable)
							{
								MessageBox.Show("The module is not enable WDT. Please check WDT setting and refresh io list.",
									"Error", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
								m_apaxDownloadStatus = ApaxDownloadStatus.Error;
								return;
							}
						}

						if (adamCtl != null)
						{
							adamCtl.Configuration().SYS_SetInnerTimeout(2500);
							bool bIsSuccess = adamCtl.Configuration().SYS_SetDownloadStart(m_idxID);
							if (bIsSuccess)
							{
								m_cntRetry = 0;
								adamCtl.Configuration().SYS_SetInnerTimeout(FormApax5000.DEFAULT_TIMEOUT);

								progressBar.UpdateProcessString("Erasing flash...");
								m_apaxDownloadStatus = ApaxDownloadStatus.CheckReadyDownload;
							}
							else
							{
								adamCtl.Configuration().SYS_SetInnerTimeout(FormApax5000.DEFAULT_TIMEOUT);
								MessageBox.Show("Set download start flag failed! (Error code:"
								+ adamCtl.Configuration().ApiLastError.ToString() + ")", "Error", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
								m_apaxDownloadStatus = ApaxDownloadStatus.Error;
								return;
							}
						}
					}
					else if (m_cntRetry++ > RETRY_COUNT)
					{
						MessageBox.Show("The module is not ready to set download start flag!",
							 "Error", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
						m_apaxDownloadStatus = ApaxDownloadStatus.Error;
						return;
					}
				}
			}
		}

		/// <summary>
		/// Waits WAIT_ERASEFLASH_READY ticks while flash is erased, then starts sending packets on
		/// the first tick the module reports ready. m_cntEraseFlashReady is set to 0 only by the
		/// constructors, so this wait runs once per download.
		/// </summary>
		private void SocketCheckReadyDownloadState()
		{
			if (m_apaxDownloadStatus == ApaxDownloadStatus.CheckReadyDownload)
			{
				UpdateValue(m_cntEraseFlashReady, WAIT_ERASEFLASH_READY);

				if (m_cntEraseFlashReady++ > WAIT_ERASEFLASH_READY)
				{
					if (CheckReadyAdamSocket(apaxConfig))
					{
						progressBar.UpdateProcessString("Downloading firmware...");
						m_apaxDownloadStatus = ApaxDownloadStatus.StartDownloadPacket;
					}
					else if (m_cntRetry++ > RETRY_COUNT)
					{
						MessageBox.Show("The module is not ready to set download file!",
							"Error", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
						m_apaxDownloadStatus = ApaxDownloadStatus.Error;
						return;
					}
				}
			}
		}

		/// <summary>
		/// AdamControl counterpart of the erase wait, with the same counter and retry rules.
		/// </summary>
		private void ControlCheckReadyDownloadState()
		{
			if (m_apaxDownloadStatus == ApaxDownloadStatus.CheckReadyDownload)
			{
				UpdateValue(m_cntEraseFlashReady, WAIT_ERASEFLASH_READY);

				if (m_cntEraseFlashReady++ > WAIT_ERASEFLASH_READY)
				{
					if (CheckReadyAdamControl(apaxConfig))
					{
						progressBar.UpdateProcessString("Downloading firmware...");
						m_apaxDownloadStatus = ApaxDownloadStatus.StartDownloadPacket;
					}
					else if (m_cntRetry++ > RETRY_COUNT)
					{
						MessageBox.Show("The module is not ready to set download file!",
							"Error", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
						m_apaxDownloadStatus = ApaxDownloadStatus.Error;
						return;
					}
				}
			}
		}

		/// <summary>
		/// Sends one packet per tick. If the socket call fails with configuration LastError
		/// 0x40010005, the same packet is sent once more at once, since m_SequenceNum did not
		/// advance. Any other failure, or a second failure, ends in Error.
		/// </summary>
		private void SocketStartDownloadPacketState()
		{
			if (m_apaxDownloadStatus == ApaxDownloadStatus.StartDownloadPacket)
			{
				if (!DownloadProcessAdamSocket())
				{
					if (adamSocket != null)
					{
						if ((int)adamSocket.Configuration().LastError == 0x40010005)
						{
							// resend
							if (!DownloadProcessAdamSocket())
							{
								MessageBox.Show("Download packet(" + m_SequenceNum.ToString() + ") failed! Err:" + adamSocket.Configuration().LastError.ToString(),
									"Error", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
								m_apaxDownloadStatus = ApaxDownloadStatus.Error;
								return;
							}
						}
						else
						{
							MessageBox.Show("Download packet(" + m_SequenceNum.ToString() + ") failed! Err:" + adamSocket.Configuration().LastError.ToString(),
								"Error", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
							m_apaxDownloadStatus = ApaxDownloadStatus.Error;
							return;
						}
					}
				}
				// After the final packet the bar is set full and the finish wait begins. Otherwise
				// the bar shows the start offset of the packet just sent against the file size.
				if (m_bIsDownloadFinish)
				{
					m_apaxDownloadStatus = ApaxDownloadStatus.FinishDownloadLastPacket;
					UpdateValue(100, 100);
				}
				else
				{
					UpdateValue(m_idxDownload, iFileSize);
				}
			}
		}

		/// <summary>
		/// AdamControl counterpart without the single resend: any failed packet ends in Error with
		/// the ApiLastError code.
		/// </summary>
		private void ControlStartDownloadPacketState()
		{
			if (m_apaxDownloadStatus == ApaxDownloadStatus.StartDownloadPacket)
			{
				if (!DownloadProcessAdamControl())
				{
					if (adamCtl != null)
					{
						MessageBox.Show("Download packet(" + m_SequenceNum.ToString() + ") failed! ApiErr:" + adamCtl.Configuration().ApiLastError.ToString(),
							"Error", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
						m_apaxDownloadStatus = ApaxDownloadStatus.Error;
						return;
					}
				}
				if (m_bIsDownloadFinish)
				{
					m_apaxDownloadStatus = ApaxDownloadStatus.FinishDownloadLastPacket;
					UpdateValue(100, 100);
				}
				else
				{
					UpdateValue(m_idxDownload, iFileSize);
				}
			}
		}

		
		/// <summary>
		/// Waits WAIT_RESET_READY ticks again for the new firmware to start, using the counter
		/// zeroed when the last packet was accepted, then polls readiness. Device types 0xFBBF,
		/// 0xFAAF and 0xFDDF reported after restart end in Error with the WDT message. Any other
		/// type completes the procedure.
		/// </summary>
		private void SocketFinishDownloadPacketState()
		{
			
			if (m_apaxDownloadStatus == ApaxDownloadStatus.FinishDownloadLastPacket)
			{
				UpdateValue(m_cntResetReady, WAIT_RESET_READY);

				if (m_cntResetReady++ > WAIT_RESET_READY)
				{
					if (CheckReadyAdamSocket(apaxConfig))
					{
						if (apaxConfig.wDevType == 0xFBBF || apaxConfig.wDevType == 0xFAAF || apaxConfig.wDevType == 0xFDDF)
						{
							MessageBox.Show("The module is not enable WDT. Please check WDT setting and refresh io list.",
								"Error", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
							m_apaxDownloadStatus = ApaxDownloadStatus.Error;
							return;
						}

						m_apaxDownloadStatus = ApaxDownloadStatus.FinishDownloadProcedure;
					}
					else if (m_cntRetry++ > RETRY_COUNT)
					{
						MessageBox.Show("The module is not ready to restart the new firmware!",
							"Error", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
						m_apaxDownloadStatus = ApaxDownloadStatus.Error;
						return;
					}
				}
			}
		}

		/// <summary>
		/// AdamControl counterpart of the finish wait, with the same device type and retry rules.
		/// </summary>
		private void ControlFinishDownloadPacketState()
		{

			if (m_apaxDownloadStatus == ApaxDownloadStatus.FinishDownloadLastPacket)
			{
				UpdateValue(m_cntResetReady, WAIT_RESET_READY);

				if (m_cntResetReady++ > WAIT_RESET_READY)
				{
					if (CheckReadyAdamControl(apaxConfig))
					{
						if (apaxConfig.wDevType == 0xFBBF || apaxConfig.wDevType == 0xFAAF || apaxConfig.wDevType == 0xFDDF)
						{
							MessageBox.Show("The module is not enable WDT. Please check WDT setting and refresh io list.",
								"Error", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
							m_apaxDownloadStatus = ApaxDownloadStatus.Error;
							return;
						}

						m_apaxDownloadStatus = ApaxDownloadStatus.FinishDownloadProcedure;
					}
					else if (m_cntRetry++ > RETRY_COUNT)
					{
						MessageBox.Show("The module is not ready to restart the new firmware!",
							"Error", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
						m_apaxDownloadStatus = ApaxDownloadStatus.Error;
						return;
					}
				}
			}
		}

		/// <summary>
		/// Builds and sends the packet at m_SequenceNum. The packet with index m_SequenceTotal − 1
		/// carries every remaining byte and is sent as SEQUENCE_FINISH. With 1040 bytes and 2
		/// packets, call 1 sends bytes 0–511 as sequence 0, and call 2 sends bytes 512–1039 as
		/// 0xFFFF and sets m_bIsDownloadFinish. Returns false when the device rejects the packet,
		/// adamCtl is null, or the recovery command fails.
		/// </summary>
		public bool DownloadProcessAdamControl()
		{
			byte[] byBuffer;
			int sendSize = PACKET_SIZE;
			int seq = m_SequenceNum;
			m_idxDownload = m_SequenceNum * PACKET_SIZE;
			if ((seq + 1) >= m_SequenceTotal)
			{
				sendSize = iFileSize - (seq * PACKET_SIZE);
				seq = SEQUENCE_FINISH;
			}
			byBuffer = new byte[sendSize];
			Array.Copy(m_byData, m_idxDownload, byBuffer, 0, byBuffer.Length);

			if (adamCtl != null)
			{
				if (adamCtl.Configuration().SYS_SetDownloadPacket(m_idxID, (ushort)seq, byBuffer))
				{
					if (seq == SEQUENCE_FINISH)
					{
						m_bIsDownloadFinish = true;
						m_cntRetry = 0;
						m_cntResetReady = 0;
						// For index 210 and module codes 0x50174800 and 0x50175047, command 0x0046
						// follows the last packet. The inner timeout is raised to 6000 (10 * 600)
						// for that command and then restored.
						if ((m_idxID == 210) || (m_uiModuleName == 0x50174800) || (m_uiModuleName == 0x50175047))
						{
							progressBar.UpdateProcessString("Warning: Kernel recovery process. Please do not turn off power.");
							// Update paints the warning text at once, since the UI thread stays
							// busy in the call that follows.
							progressBar.Update();
							adamCtl.Configuration().SYS_SetInnerTimeout(10 * 600);
							if (adamCtl.Configuration().SYS_SetCmdWriteRead(m_idxID, 0x0046, 0, 0, 0, 0, 0))
							{
								adamCtl.Configuration().SYS_SetInnerTimeout(FormApax5000.DEFAULT_TIMEOUT);
								progressBar.UpdateProcessString("Module rebooting...");
							}
							else
							{
								MessageBox.Show("Kernel recovery process failed!(Error:" + adamCtl.Configuration().ApiLastError.ToString() + ")",
									"Error", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
								adamCtl.Configuration().SYS_SetInnerTimeout(FormApax5000.DEFAULT_TIMEOUT);
								return false;
							}
						}
						else
						{
							progressBar.UpdateProcessString("Module rebooting...");
						}
					}
					else
					{
						m_SequenceNum++;
					}

					return true;
				}
				else
				{
					return false;
				}
			}
			else
				return false;
		}

		/// <summary>
		/// Socket counterpart of DownloadProcessAdamControl, with the same packet slicing and
		/// return values. No timeout is changed around the recovery command.
		/// </summary>
		public bool DownloadProcessAdamSocket()
		{
			byte[] byBuffer;
			int sendSize = PACKET_SIZE;
			int seq = m_SequenceNum;
			m_idxDownload = m_SequenceNum * PACKET_SIZE;
			if ((seq + 1) >= m_SequenceTotal)
			{
				sendSize = iFileSize - (seq * PACKET_SIZE);
				seq = SEQUENCE_FINISH;
			}
			byBuffer = new byte[sendSize];
			Array.Copy(m_byData, m_idxDownload, byBuffer, 0, byBuffer.Length);

			if (adamSocket != null)
			{
				if (adamSocket.Configuration().SYS_SetDownloadPacket(m_idxID, (ushort)seq, byBuffer))
				{
					if (seq == SEQUENCE_FINISH)
					{
						m_bIsDownloadFinish = true;
						m_cntRetry = 0;
						m_cntResetReady = 0;
						// && binds tighter than ||, so the last term means a module code whose
						// high byte is 0x61 together with index 0x70. Index 210 and codes
						// 0x50174800, 0x50720000 and 0x50710000 qualify at any index.
						if ((m_idxID == 210) || (m_uiModuleName == 0x50174800) ||
							(m_uiModuleName == 0x50720000 || m_uiModuleName == 0x50710000 || (m_uiModuleName & 0xFF000000) == 0x61000000 && m_idxID == 0x70))
						{
							progressBar.UpdateProcessString("Warning: Kernel recovery process. Please do not turn off power.");
							progressBar.Update();
							if (adamSocket.Configuration().SYS_SetCmdWriteRead(m_idxID, 0x0046, 0, 0, 0, 0, 0))
							{
								progressBar.UpdateProcessString("Module rebooting...");
							}
							else
							{
								MessageBox.Show("Kernel recovery process failed!(Error:" + adamSocket.Configuration().LastError.ToString() + ")",
									"Error", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
								return false;
							}
						}
						else
						{
							progressBar.UpdateProcessString("Module rebooting...");
						}
					}
					else
					{
						m_SequenceNum++;
					}

					return true;
				}
				else
				{
					return false;
				}
			}
			else
				return false;
		}

		/// <summary>
		/// Forwards to the progress bar, with iMin defaulting to 0.
		/// </summary>
		private void UpdateValue(int iVal, int iMax, int iMin = 0)
		{
			progressBar.UpdateValue(iVal, iMax, iMin);
		}

		#endregion
		/// <summary>
		/// Readiness poll over AdamControl: a successful GetModuleConfig counts as ready. Only
		/// wDevType is copied into aConfig, which the calling states then read.
		/// </summary>
		public bool CheckReadyAdamControl(Apax5000Config aConfig)
		{
			if (adamCtl != null)
			{
				Apax5000Config readConfig;
				bool bIsReady = adamCtl.Configuration().GetModuleConfig(m_idxID, out readConfig);
				if (bIsReady)
					aConfig.wDevType = readConfig.wDevType;
				return bIsReady;
			}
			return false;
		}

		/// <summary>
		/// Readiness poll over the socket. On success wDevType is rebuilt from reply bytes 10 and
		/// 11, high byte first, so 0x00 and 0x06 give 6. The largest value, 255*256+255 = 65535,
		/// still fits a ushort.
		/// </summary>
		public bool CheckReadyAdamSocket(Apax5000Config aConfig)
		{
			if (adamSocket != null)
			{
				byte[] info;
				bool isReady = adamSocket.SYS_CheckReady(m_idxID, out info);
				if (isReady)
					aConfig.wDevType = Convert.ToUInt16((info[10] * 256 + info[11]));
				return isReady;
			}
			return false;
		}

		/// <summary>
		/// Returns false only for module codes 0x50174800 and 0x50175548. Callers treat true as a
		/// disabled watchdog and stop.
		/// </summary>
		private bool CheckCanSetToBootLoaderMode()
		{
			if ((m_uiModuleName == 0x50174800) || (m_uiModuleName == 0x50175548))
				return false;

			return true;
		}

		/// <summary>
		/// Sends one 27-byte request over the socket. It reports success only when at least 10
		/// reply bytes arrive and bytes 8 and 9 are 0x00 and 0x01. Byte 0 is the module index, and
		/// Convert.ToByte throws above 255. Bytes 1–4 are fixed, bytes 5–6 hold the message type
		/// high byte first, and bytes 7–22 hold the first four parameters, each high byte first.
		/// Bytes 23–26 stay zero.
		/// </summary>
		private bool TOOL_SetCmdWriteReadRet(int i_idxID, ushort i_u16MsgType, uint[] i_u32Parameters)
		{
			if (adamSocket != null)
			{
				byte[] bytSend = new byte[27];
				byte[] pReceiveData = new byte[27];
				int iRecvlen = 0;

				bytSend[0] = Convert.ToByte(i_idxID);
				bytSend[1] = 0x00;
				bytSend[2] = 0x01;
				bytSend[3] = 0x00;
				bytSend[4] = 0x01;
				// Message type 26 gives bytes 0x00 and 0x1A. A first parameter of 1024 gives 0x00,
				// 0x00, 0x04, 0x00.
				bytSend[5] = Convert.ToByte(((i_u16MsgType >> 8) & 0xFF));
				bytSend[6] = Convert.ToByte((i_u16MsgType & 0xFF));
				bytSend[7] = Convert.ToByte(((i_u32Parameters[0] >> 24) & 0xFF));
				bytSend[8] = Convert.ToByte(((i_u32Parameters[0] >> 16) & 0xFF));
				bytSend[9] = Convert.ToByte(((i_u32Parameters[0] >> 8) & 0xFF));
				bytSend[10] = Convert.ToByte((i_u32Parameters[0] & 0xFF));
				bytSend[11] = Convert.ToByte(((i_u32Parameters[1] >> 24) & 0xFF));
				bytSend[12] = Convert.ToByte(((i_u32Parameters[1] >> 16) & 0xFF));
				bytSend[13] = Convert.ToByte(((i_u32Parameters[1] >> 8) & 0xFF));
				bytSend[14] = Convert.ToByte((i_u32Parameters[1] & 0xFF));
				bytSend[15] = Convert.ToByte(((i_u32Parameters[2] >> 24) & 0xFF));
				bytSend[16] = Convert.ToByte(((i_u32Parameters[2] >> 16) & 0xFF));
				bytSend[17] = Convert.ToByte(((i_u32Parameters[2] >> 8) & 0xFF));
				bytSend[18] = Convert.ToByte((i_u32Parameters[2] & 0xFF));
				bytSend[19] = Convert.ToByte(((i_u32Parameters[3] >> 24) & 0xFF));
				bytSend[20] = Convert.ToByte(((i_u32Parameters[3] >> 16) & 0xFF));
				bytSend[21] = Convert.ToByte(((i_u32Parameters[3] >> 8) & 0xFF));
				bytSend[22] = Convert.ToByte((i_u32Parameters[3] & 0xFF));

				if (adamSocket.Send(bytSend, bytSend.Length))
				{

					if (adamSocket.Receive(pReceiveData, out iRecvlen) && iRecvlen >= 10)
					{
						if (pReceiveData[8] == 0x00 && pReceiveData[9] == 0x01)
						{
							return true;
						}
						else
							return false;//Set cmd write&read return fail
					}
					else
						return false;//Can not receive data;
				}
				else
					return false;//Can not send data
			}
			else
				return false;
		}

		/// <summary>
		/// Disposes the designer components, including the timer created on this.components.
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
		/// Designer layout for a fixed-size dialog with ControlBox off, so there is no close button
		/// and the form closes only from timerDownloadProgram_Tick. The timer Tick and the Shown
		/// and FormClosed handlers are wired here.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			this.progressBar = new Advantech.IOUserCtl.ProgressBar();
			this.timerDownloadProgram = new System.Windows.Forms.Timer(this.components);
			this.SuspendLayout();
			// 
			// progressBar
			// 
			this.progressBar.Location = new Point(12, 10);
			this.progressBar.Name = "progressBar";
			this.progressBar.Size = new Size(337, 89);
			this.progressBar.TabIndex = 0;
			// 
			// timerDownloadProgram
			// 
			this.timerDownloadProgram.Interval = 10;
			this.timerDownloadProgram.Tick += new EventHandler(this.timerDownloadProgram_Tick);
			// 
			// FormApaxDownload
			// 
			this.AutoScaleDimensions = new SizeF(6F, 14F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(366, 113);
			this.ControlBox = false;
			this.Controls.Add(this.progressBar);
			this.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.Name = "FormApaxDownload";
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Downloading...";
			this.FormClosed += new FormClosedEventHandler(this.FormApaxDownload_FormClosed);
			this.Shown += new EventHandler(this.FormApaxDownload_Shown);
			this.ResumeLayout(false);
		}
	}
}
