using System;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;

namespace Advantech.Graph
{
	/// <summary>
	/// Copies files between this PC and a controller, one after the other, with a progress bar:
	/// FileList indexes the shell's local items (SendToRemote) or its remote items, or a caller
	/// sets m_fileNames itself. The worker sends or receives each file through SendFile /
	/// ReceiveFile; here over the file explorer's connection (ClientSocket), in its 32-byte packet
	/// heads; a subclass takes another line. The dialog closes itself: OK when every file went
	/// through (m_bTranSuccess), Abort when the connection was lost, Cancel otherwise.
	/// </summary>
	public class FormTransfer : System.Windows.Forms.Form
	{
		// Request codes of the file contents, answered with the code + 1, refused with the code + 3
		// and a message, as the explorer's folder requests (0xB5/0xB6/0xB8). Not from the tree:
		// the explorer's packets show the head, these codes are the library's.
		private const byte FILE_CREATE = 0xC1;
		private const byte FILE_DATA = 0xC5;
		private const byte FILE_OPEN = 0xC9;
		private const byte FILE_READ = 0xCD;
		private const int SENDBUFFER = 1460;

		private System.Windows.Forms.Label labelSourceTarget;
		private System.Windows.Forms.Label labelFile;
		private System.Windows.Forms.ProgressBar progressBar1;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Timer timer1;

		private Socket m_client;
		private Shell32 m_shell;
		private string m_sourcePath;
		private string m_targetPath;
		private long m_lTotalSize;
		private long m_lDoneSize;
		private int[] m_iFileList;
		private bool m_bSendToRemote;
		private int m_iNumber;
		private Thread m_trdTransfer;
		private volatile bool m_bFinish;
		protected volatile bool m_bCancel;
		protected bool m_bLost;
		protected string[] m_fileNames;
		public bool m_bTranSuccess;
		public string m_szErr = "";

		public FormTransfer()
		{
			labelSourceTarget = new Label();
			labelFile = new Label();
			progressBar1 = new ProgressBar();
			buttonCancel = new Button();
			timer1 = new System.Windows.Forms.Timer();
			labelSourceTarget.SetBounds(12, 9, 400, 16);
			labelFile.SetBounds(12, 30, 400, 16);
			progressBar1.SetBounds(12, 52, 400, 20);
			buttonCancel.SetBounds(337, 82, 75, 23);
			buttonCancel.Text = "Cancel";
			buttonCancel.Click += new EventHandler(buttonCancel_Click);
			timer1.Interval = 50;
			timer1.Tick += new EventHandler(timer1_Tick);
			ClientSize = new System.Drawing.Size(424, 115);
			Controls.AddRange(new Control[] { labelSourceTarget, labelFile, progressBar1, buttonCancel });
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ControlBox = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = "File Transfer";
			Load += new EventHandler(FormTransfer_Load);
			m_sourcePath = "";
			m_targetPath = "";
			m_bSendToRemote = true;
		}

		public Socket ClientSocket { set { m_client = value; } }
		public Shell32 Shell { set { m_shell = value; } }
		public string SourceTarget { set { labelSourceTarget.Text = value; } }
		public string SourcePath { get { return m_sourcePath; } set { m_sourcePath = value; } }
		public string TargetPath { get { return m_targetPath; } set { m_targetPath = value; } }
		public long TotalSize { set { m_lTotalSize = value; } }
		public int[] FileList { set { m_iFileList = value; } }
		public bool SendToRemote { set { m_bSendToRemote = value; } }

		private void FormTransfer_Load(object sender, EventArgs e)
		{
			if (m_fileNames == null)
			{
				m_fileNames = new string[m_iFileList.Length];
				for (int i = 0; i < m_iFileList.Length; i++)
				{
					m_fileNames[i] = m_bSendToRemote ? m_shell.GetShellItem(m_iFileList[i]).DisplayName :
						m_shell.GetRemoteShellItem(m_iFileList[i]).DisplayName;
				}
			}
			m_bTranSuccess = false;
			m_bFinish = false;
			m_trdTransfer = new Thread(new ThreadStart(TransferProc));
			m_trdTransfer.IsBackground = true;
			m_trdTransfer.Start();
			timer1.Enabled = true;
		}

		private void TransferProc()
		{
			bool bOK = true;
			for (int i = 0; i < m_fileNames.Length && bOK && !m_bCancel; i++)
			{
				SafeSetText(labelFile, m_fileNames[i]);
				if (m_bSendToRemote)
					bOK = SendFile(m_sourcePath + "\\" + m_fileNames[i], m_targetPath + "\\" + m_fileNames[i]);
				else
					bOK = ReceiveFile(m_sourcePath + "\\" + m_fileNames[i], m_targetPath + "\\" + m_fileNames[i]);
			}
			m_bTranSuccess = bOK && !m_bCancel;
			m_bFinish = true;
		}

		private void timer1_Tick(object sender, EventArgs e)
		{
			if (m_lTotalSize > 0)
				progressBar1.Value = (int)(Math.Min(m_lDoneSize, m_lTotalSize) * 100 / m_lTotalSize);
			if (m_bFinish)
			{
				timer1.Enabled = false;
				if (m_bTranSuccess)
					DialogResult = DialogResult.OK;
				else if (m_bLost)
					DialogResult = DialogResult.Abort;
				else
					DialogResult = DialogResult.Cancel;
			}
		}

		private void buttonCancel_Click(object sender, EventArgs e)
		{
			m_bCancel = true;
		}

		private void SafeSetText(Control ctl, string text)
		{
			if (ctl.IsHandleCreated)
				ctl.BeginInvoke(new MethodInvoker(delegate { ctl.Text = text; }));
		}

		/// <summary>
		/// Counts bytes done for the progress bar (its total is TotalSize).
		/// </summary>
		protected void AddProgress(long lBytes)
		{
			m_lDoneSize += lBytes;
		}

		/// <summary>
		/// Sends one local file to the controller's i_szRemote: a create head (file length at 5,
		/// the name's Unicode length at 30, then the name), then data heads (offset at 5, length at
		/// 30, then the bytes), each answered with the same packet number.
		/// </summary>
		protected virtual bool SendFile(string i_szLocal, string i_szRemote)
		{
			byte[] byData;
			byte[] byReply;
			try
			{
				byData = File.ReadAllBytes(i_szLocal);
			}
			catch (Exception ex)
			{
				m_szErr = ex.Message;
				return false;
			}
			if (!Exchange(FILE_CREATE, byData.Length, System.Text.Encoding.Unicode.GetBytes(i_szRemote), out byReply))
				return false;
			int iOffset = 0;
			while (iOffset < byData.Length)
			{
				if (m_bCancel)
					return false;
				byte[] byPacket = new byte[Math.Min(SENDBUFFER - 32, byData.Length - iOffset)];
				Array.Copy(byData, iOffset, byPacket, 0, byPacket.Length);
				if (!Exchange(FILE_DATA, iOffset, byPacket, out byReply))
					return false;
				iOffset += byPacket.Length;
				AddProgress(byPacket.Length);
			}
			return true;
		}

		/// <summary>
		/// Receives the controller's i_szRemote into the local file: an open head with the name is
		/// answered with the file length at 5, then each read head (offset at 5) with the bytes
		/// from there.
		/// </summary>
		protected virtual bool ReceiveFile(string i_szRemote, string i_szLocal)
		{
			byte[] byReply;
			byte[] byHead;
			if (!Exchange(FILE_OPEN, 0, System.Text.Encoding.Unicode.GetBytes(i_szRemote), out byReply, out byHead))
				return false;
			int iLength = BitConverter.ToInt32(byHead, 5);
			MemoryStream ms = new MemoryStream();
			while (ms.Length < iLength)
			{
				if (m_bCancel)
					return false;
				if (!Exchange(FILE_READ, (int)ms.Length, new byte[0], out byReply) || byReply.Length == 0)
					return false;
				ms.Write(byReply, 0, byReply.Length);
				AddProgress(byReply.Length);
			}
			try
			{
				File.WriteAllBytes(i_szLocal, ms.ToArray());
			}
			catch (Exception ex)
			{
				m_szErr = ex.Message;
				return false;
			}
			return true;
		}

		private bool Exchange(byte byCode, int iValue, byte[] byData, out byte[] byReply)
		{
			byte[] byHead;
			return Exchange(byCode, iValue, byData, out byReply, out byHead);
		}

		/// <summary>
		/// One request and its reply, heads as the explorer's: code at 0, packet number at 1, a
		/// value at 5, the data length at 30. A reply with another code or number fails (a refusal's
		/// text in m_szErr); a socket error is a lost connection.
		/// </summary>
		private bool Exchange(byte byCode, int iValue, byte[] byData, out byte[] byReply, out byte[] byHead)
		{
			byReply = null;
			byHead = new byte[32];
			m_iNumber = (m_iNumber > 65535) ? 0 : m_iNumber + 1;
			byHead[0] = byCode;
			Array.Copy(BitConverter.GetBytes(m_iNumber), 0, byHead, 1, 4);
			Array.Copy(BitConverter.GetBytes(iValue), 0, byHead, 5, 4);
			Array.Copy(BitConverter.GetBytes((short)byData.Length), 0, byHead, 30, 2);
			try
			{
				m_client.Send(byHead, 0, 32, SocketFlags.None);
				if (byData.Length > 0)
					m_client.Send(byData, 0, byData.Length, SocketFlags.None);
				if (!m_client.Poll(5000000, SelectMode.SelectRead) || !Receive(byHead, 32))
					throw new Exception("Connection lost!!");
				byReply = new byte[BitConverter.ToUInt16(byHead, 30)];
				if (!Receive(byReply, byReply.Length))
					throw new Exception("Connection lost!!");
			}
			catch (Exception ex)
			{
				m_szErr = ex.Message;
				m_bLost = true;
				return false;
			}
			if (byHead[0] != byCode + 1 || BitConverter.ToInt32(byHead, 1) != m_iNumber)
			{
				m_szErr = (byHead[0] == byCode + 3) ? System.Text.Encoding.Unicode.GetString(byReply) : "File transfer failed!";
				return false;
			}
			return true;
		}

		private bool Receive(byte[] byData, int iLen)
		{
			int iRead = 0;
			while (iRead < iLen)
			{
				if (!m_client.Poll(2000000, SelectMode.SelectRead))
					return false;
				int iHaveRead = m_client.Receive(byData, iRead, iLen - iRead, SocketFlags.None);
				if (iHaveRead == 0)
					return false;
				iRead += iHaveRead;
			}
			return true;
		}
	}
}
