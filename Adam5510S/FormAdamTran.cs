using System;
using System.IO;
using System.Windows.Forms;

using Advantech.Common;
using Advantech.Adam;

namespace Adam5510S
{
	/// <summary>
	/// Copies PC files (i_fileNames in i_PathLocal) to the controller's folder i_PathAdam ("D:" or
	/// "D:\SUB") over its COM port, opened and set by the caller: the file explorer's transfer
	/// dialog on the serial line. The commands go to rtbCmd; m_bTranSuccess tells whether every
	/// file arrived.
	/// </summary>
	public class FormAdamTran : Advantech.Graph.FormTransfer
	{
		private const int PACKETSIZE = 64;

		private AdamCom adamCom;
		private RichTextBox rtbCmd;

		public FormAdamTran(ref AdamCom i_adamCom, ref RichTextBox i_rtbCmd, string i_PathLocal, string i_PathAdam, string[] i_fileNames)
		{
			long lSize = 0;

			adamCom = i_adamCom;
			rtbCmd = i_rtbCmd;
			SourcePath = i_PathLocal;
			TargetPath = i_PathAdam;
			SourceTarget = "From " + i_PathLocal + " to " + i_PathAdam;
			m_fileNames = i_fileNames;
			foreach (string szName in i_fileNames)
			{
				FileInfo fileInfo = new FileInfo(i_PathLocal + "\\" + szName);
				if (fileInfo.Exists)
					lSize += fileInfo.Length;
			}
			TotalSize = lSize;
		}

		/// <summary>
		/// Sends one file in the packets of the image restore (FormAdamGhostThread): the prompt is
		/// given a receive command, the controller acknowledges it, then each 64 data bytes (the
		/// last packet padded with zeros) go with their CRC16 and are acknowledged with "000" and a
		/// CRC16. Not from the tree: the command, "RECV file length", as the tree names none.
		/// </summary>
		protected override bool SendFile(string i_szLocal, string i_szRemote)
		{
			byte[] byData;
			byte[] byPacket = new byte[PACKETSIZE + 2];
			byte[] byCRC;
			byte[] byBuffer = new byte[1];
			string szCommand;

			try
			{
				byData = File.ReadAllBytes(i_szLocal);
			}
			catch (Exception ex)
			{
				m_szErr = ex.Message;
				return false;
			}
			szCommand = "RECV " + i_szRemote + " " + byData.Length.ToString() + "\r";
			AppendCmd(szCommand);
			// What the prompt still prints is read first, so it is not taken for the echo.
			for (int iTry = 0; iTry <= 1024 && adamCom.Recv(1, ref byBuffer) == 1; iTry++)
				;
			if (!SendAdamCommand(szCommand))
			{
				m_szErr = "Unable to send command '" + szCommand + "'!\n\nPlease make sure the device is in INIT mode\n\nand no program is running";
				return false;
			}
			// The line feed after the echoed Enter, then the controller's answer once the file is
			// open.
			adamCom.Recv(1, ref byBuffer);
			if (!RecvAck(10))
				return false;
			for (int iOffset = 0; iOffset < byData.Length; iOffset += PACKETSIZE)
			{
				if (m_bCancel)
					return false;
				int iLen = Math.Min(PACKETSIZE, byData.Length - iOffset);
				Array.Clear(byPacket, 0, PACKETSIZE);
				Array.Copy(byData, iOffset, byPacket, 0, iLen);
				Tool.CRC16(byPacket, PACKETSIZE, out byCRC);
				byPacket[PACKETSIZE] = byCRC[0];
				byPacket[PACKETSIZE + 1] = byCRC[1];
				adamCom.SetPurge(Convert.ToInt32(Purge.RXClear));
				if (adamCom.Send(PACKETSIZE + 2, byPacket) != PACKETSIZE + 2)
				{
					m_szErr = "Failed to send data.";
					return false;
				}
				if (!RecvAck(1))
					return false;
				AddProgress(iLen);
			}
			return true;
		}

		/// <summary>
		/// Waits for a 5-byte acknowledgement ("000" and its CRC16) through at most i_iTries read
		/// timeouts.
		/// </summary>
		private bool RecvAck(int i_iTries)
		{
			byte[] byAck = new byte[5];
			byte[] byBuffer = new byte[1];
			int iLen = 0;

			for (int iTry = 0; iTry < i_iTries && iLen < 5; )
			{
				if (adamCom.Recv(1, ref byBuffer) == 1)
					byAck[iLen++] = byBuffer[0];
				else
					iTry++;
			}
			int iAckLen = iLen;
			if (iLen == 5 && Tool.ValidateCRC(ref byAck, ref iAckLen) &&
				byAck[0] == '0' && byAck[1] == '0' && byAck[2] == '0')
			{
				return true;
			}
			m_szErr = (iLen == 5) ? "The controller refused the file." : "Failed to receive a valid response.";
			return false;
		}

		/// <summary>
		/// Types the command one character at a time; each must come back as its echo.
		/// </summary>
		private bool SendAdamCommand(string szCommand)
		{
			byte[] byTemp;
			byte[] byBuffer = new byte[1];

			for (int i = 0; i < szCommand.Length; i++)
			{
				byTemp = System.Text.Encoding.ASCII.GetBytes(szCommand.Substring(i, 1));
				if (adamCom.Send(1, byTemp) != 1 || adamCom.Recv(1, ref byBuffer) != 1 || byTemp[0] != byBuffer[0])
					return false;
			}
			return true;
		}

		private void AppendCmd(string szText)
		{
			if (rtbCmd != null && rtbCmd.IsHandleCreated)
				rtbCmd.BeginInvoke(new MethodInvoker(delegate { rtbCmd.AppendText(szText); }));
		}
	}
}
