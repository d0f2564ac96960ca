/*
 * Provides a small dialog that backs up or restores a device image over a serial port. Each of the
 * two image buttons does the same steps: it asks for confirmation and a local .img path, calls
 * TransferFile to upload a helper program to the device's D: drive, then opens a fresh AdamCom on
 * m_Port and passes it to FormAdamGhostThread, which does the packet exchange while this form
 * waits modally. Each step closes any port object it finds in adamCom before creating its own, and
 * closes and nulls it when done. The Help button shows FormGhostHelp.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;

using Advantech.Common;
using Advantech.Adam;
using Advantech.AdamForm;


namespace Adam5510S
{
	/// <summary>
	/// Summary description for FormAdamGhost.
	/// </summary>
	public class FormAdamGhost : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnHelp;
		private System.Windows.Forms.Button btnBkpImg;
		private System.Windows.Forms.Button btnRstImg;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Assigned only in the constructor and used as the starting folder of both file dialogs.
		/// </summary>
		private string		m_AppPath;
		/// <summary>
		/// Holds the current port object. The constructor's ref parameter copies only the
		/// reference, so replacing or nulling this field leaves the caller's variable unchanged.
		/// </summary>
		private AdamCom		adamCom;
		private int			m_AdamFreeSize;
		private System.Windows.Forms.RichTextBox rtbCmd;
        int m_Port;

        /// <summary>
        /// TransferFile compares i_AdamFreeSize with the space the upload needs. i_Port is reused
        /// for every AdamCom this form creates.
        /// </summary>
        public FormAdamGhost(ref AdamCom i_adamCom, ref System.Windows.Forms.RichTextBox i_rtbCmd, int i_AdamFreeSize, int i_Port)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Init. Member
			m_AppPath	= "";
			adamCom		= i_adamCom;
			rtbCmd		= i_rtbCmd;
			m_AdamFreeSize = i_AdamFreeSize;
            m_Port = i_Port;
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAdamGhost));
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.btnHelp = new System.Windows.Forms.Button();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.btnBkpImg = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.label2 = new System.Windows.Forms.Label();
			this.btnRstImg = new System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.BackColor = System.Drawing.SystemColors.Control;
			this.groupBox1.Controls.Add(this.btnHelp);
			this.groupBox1.Controls.Add(this.groupBox2);
			this.groupBox1.Controls.Add(this.groupBox3);
			this.groupBox1.Location = new System.Drawing.Point(8, 0);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(264, 176);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			// 
			// btnHelp
			// 
			this.btnHelp.Location = new System.Drawing.Point(160, 16);
			this.btnHelp.Name = "btnHelp";
			this.btnHelp.Size = new System.Drawing.Size(90, 32);
			this.btnHelp.TabIndex = 1;
			this.btnHelp.Text = "Help";
			this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.btnBkpImg);
			this.groupBox2.Controls.Add(this.label1);
			this.groupBox2.Location = new System.Drawing.Point(8, 48);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(248, 56);
			this.groupBox2.TabIndex = 0;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Read Image";
			// 
			// btnBkpImg
			// 
			this.btnBkpImg.Location = new System.Drawing.Point(152, 16);
			this.btnBkpImg.Name = "btnBkpImg";
			this.btnBkpImg.Size = new System.Drawing.Size(90, 32);
			this.btnBkpImg.TabIndex = 1;
			this.btnBkpImg.Text = "Backup Image";
			this.btnBkpImg.Click += new System.EventHandler(this.btnBkpImg_Click);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 16);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(136, 32);
			this.label1.TabIndex = 0;
			this.label1.Text = "Estimate time : 5 minutes";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.label2);
			this.groupBox3.Controls.Add(this.btnRstImg);
			this.groupBox3.Location = new System.Drawing.Point(8, 112);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(248, 56);
			this.groupBox3.TabIndex = 0;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Write Image";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(8, 16);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(136, 32);
			this.label2.TabIndex = 0;
			this.label2.Text = "Estimate time : 6 minutes";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btnRstImg
			// 
			this.btnRstImg.Location = new System.Drawing.Point(152, 16);
			this.btnRstImg.Name = "btnRstImg";
			this.btnRstImg.Size = new System.Drawing.Size(90, 32);
			this.btnRstImg.TabIndex = 1;
			this.btnRstImg.Text = "Restore Image";
			this.btnRstImg.Click += new System.EventHandler(this.btnRstImg_Click);
			// 
			// FormAdamGhost
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.SystemColors.Control;
			this.ClientSize = new System.Drawing.Size(282, 184);
			this.Controls.Add(this.groupBox1);
			this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormAdamGhost";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Fabrikam Image Worker";
			this.Load += new System.EventHandler(this.FormAdamGhost_Load);
			this.groupBox1.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Shows the help form modally and disposes it after it closes, because ShowDialog does not
		/// dispose a form by itself.
		/// </summary>
		private void btnHelp_Click(object sender, System.EventArgs e)
		{
			FormGhostHelp	formGhostHelp	= new FormGhostHelp();
			formGhostHelp.ShowDialog();
			formGhostHelp.Dispose();			
		}

		/// <summary>
		/// Backup: after Yes and a chosen target file, uploads WORKERRD.EXE, then runs
		/// FormAdamGhostThread with true, which writes the received image into sfdg.FileName.
		/// Cancelling either dialog does nothing.
		/// </summary>
		private void btnBkpImg_Click(object sender, System.EventArgs e)
		{
			string						lastError;
			DialogResult				result;
			if (MessageBox.Show(this, "It needs at least 10 KB free space on " + 
				"Adam-Series\n D drive, and be sure the Adam-Series is in initial\n" +
				"mode. Are you sure to continue?", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				SaveFileDialog sfdg = new SaveFileDialog();
				sfdg.InitialDirectory	= m_AppPath;
				sfdg.Filter				= "image files (*.img)|*.img";
				sfdg.FilterIndex		= 2;
				sfdg.RestoreDirectory	= true;
				sfdg.FileName			= "BackupImage";

				if (sfdg.ShowDialog() == DialogResult.OK)
				{
					// The helper program must reach the device before the image exchange starts.
					// If TransferFile returns false, the cable and reboot message below is shown
					// and no port is opened here, even when TransferFile has already shown its own
					// message.
					if (TransferFile(Application.StartupPath + "\\Firmware\\ADAM5000", "WORKERRD.EXE"))
					{
						// When TransferFile returns true it has already closed the port and set
						// adamCom to null, so this block runs only if adamCom is still set.
						if (adamCom != null)
						{
                            adamCom.CloseComPort();
							adamCom		= null;
						}

                        adamCom = new AdamCom(m_Port);

                        if (adamCom.OpenComPort())
						{
                            // The exchange runs at 57600 baud, 8 data bits, no parity and one stop
                            // bit. Restore uses the same settings but passes 1000 instead of 500
                            // to SetComPortTimeout.
                            adamCom.SetComPortState(Baudrate.Baud_57600, Databits.Eight, Parity.None, Stopbits.One);
                            adamCom.SetComPortTimeout(500, 500, 0, 500, 0);

							// ShowDialog blocks until the worker thread has finished and the
							// progress form has set its DialogResult. OK means the thread ended in
							// GhostState.OK. Any other result is reported with the text from
							// LastErrorString, which is read before the form is disposed.
							FormAdamGhostThread	formGhostThread	= new FormAdamGhostThread(true, ref adamCom, sfdg.FileName);
							result							= formGhostThread.ShowDialog();
							lastError						= formGhostThread.LastErrorString;
							formGhostThread.Dispose();

							if (result == DialogResult.OK)
							{
								MessageBox.Show(
									"Backup image Successfully!\n\n" +
									"Please reboot Adam-Series device." , 
									"Information", 
									MessageBoxButtons.OK, 
									MessageBoxIcon.Information, 
									MessageBoxDefaultButton.Button1);
							}
							else
							{
								MessageBox.Show(
									lastError + "\n\n" +
									"Please reboot Adam-Series device." , 
									"Information", 
									MessageBoxButtons.OK, 
									MessageBoxIcon.Error, 
									MessageBoxDefaultButton.Button1);
							}
						}
						else
						{
							MessageBox.Show(
								"Unable to open COM port!", 
								"Information", 
								MessageBoxButtons.OK, 
								MessageBoxIcon.Information, 
								MessageBoxDefaultButton.Button1);
						}
							
						// Releases the port on both the success path and the open-failure path, so
						// the next operation starts with adamCom set to null.
						if (adamCom != null)
						{
                            adamCom.CloseComPort();
							adamCom		= null;
						}
					}
					else
					{
						MessageBox.Show(
							"If you do not cancel the file transfer.\n" + 
							"Please check your cable RS232 and reboot \n" + 
							"your system, then try again.", 
							"Information", 
							MessageBoxButtons.OK, 
							MessageBoxIcon.Error, 
							MessageBoxDefaultButton.Button1);
					}
				}
			}		
		}

		/// <summary>
		/// Restore follows the same steps as backup with these differences: it uploads
		/// WORKERWR.EXE, picks an existing image with OpenFileDialog, and runs FormAdamGhostThread
		/// with false so the chosen file is sent to the device. Its failure message has no reboot
		/// line.
		/// </summary>
		private void btnRstImg_Click(object sender, System.EventArgs e)
		{
			string						lastError;
			DialogResult				result;			
			if (MessageBox.Show(this,  
				"WARNING!!!\n" + 
				"This action will restore your image.\n" +
				"All the data currently on that drive will be erased.\n" +
				"Be sure you have at least 10KB free space on Adam-Series\n" +
				"D drive and Adam-Series is in initial mode." + 
				"This operation \ntakes about 6 minutes. Are you sure?", 
				"Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
			{
				OpenFileDialog ofdg	= new OpenFileDialog();
				ofdg.InitialDirectory	= m_AppPath;
				ofdg.Filter				= "image files (*.img)|*.img";
				ofdg.FilterIndex		= 0;
				ofdg.RestoreDirectory	= true;

				if (ofdg.ShowDialog() == DialogResult.OK)
				{
					if (TransferFile(Application.StartupPath + "\\Firmware\\ADAM5000", "WORKERWR.EXE"))
					{
						if (adamCom != null)
						{
                            adamCom.CloseComPort();
							adamCom		= null;
						}

                        adamCom = new AdamCom(m_Port);
                        if (adamCom.OpenComPort())
						{
                            adamCom.SetComPortState(Baudrate.Baud_57600, Databits.Eight, Parity.None, Stopbits.One);
                            adamCom.SetComPortTimeout(1000, 1000, 0, 1000, 0);

							// ofdg.FileName must name an image of at least 1,048,576 bytes,
							// because the restore thread reads 16,384 packets of 64 bytes from it.
							FormAdamGhostThread	formGhostThread	= new FormAdamGhostThread(false, ref adamCom, ofdg.FileName);
							result							= formGhostThread.ShowDialog();
							lastError						= formGhostThread.LastErrorString;
							formGhostThread.Dispose();

							if (result == DialogResult.OK)
							{
								MessageBox.Show(
									"Restore image Successfully!\n" +
									"Please reboot Adam-Series device." , 
									"Information", 
									MessageBoxButtons.OK, 
									MessageBoxIcon.Information, 
									MessageBoxDefaultButton.Button1);
							}
							else
							{
								MessageBox.Show(
									lastError , 
									"Information", 
									MessageBoxButtons.OK, 
									MessageBoxIcon.Error, 
									MessageBoxDefaultButton.Button1);
							}
						}
						else
						{
							MessageBox.Show(
								"Unable to open COM port!", 
								"Information", 
								MessageBoxButtons.OK, 
								MessageBoxIcon.Information, 
								MessageBoxDefaultButton.Button1);
						}

						if (adamCom != null)
						{
                            adamCom.CloseComPort();
							adamCom		= null;
						}
					}
					else
					{
						MessageBox.Show(
							"If you do not cancel the file transfer. " + 
							"Please check your cable RS232 and reboot \n" + 
							"your system, then try again.", 
							"Information", 
							MessageBoxButtons.OK, 
							MessageBoxIcon.Error, 
							MessageBoxDefaultButton.Button1);
					}
				}
			}				
		}

		/// <summary>
		/// Uploads one local file, i_PathLocal\i_fileName, to the device's D: drive through
		/// FormAdamTran. Returns true only if that form reports success. For a missing local file,
		/// too little free space or a port that will not open, it shows a message box and returns
		/// false. tranFileName wraps the single name in the array that FormAdamTran receives.
		/// </summary>
		private bool TransferFile(string i_PathLocal, string i_fileName)
		{
			bool					ret				= false;
			string					remotePath;
			string[]				tranFileName	= new string[1];
			FileInfo				localFileInfo;
			long					localfileSize	= 0;
			bool					fileExist		= true;

			tranFileName[0]	= i_fileName;
			
			localFileInfo	= new FileInfo(i_PathLocal + "\\" + tranFileName[0]);

			if(!localFileInfo.Exists)
			{
				fileExist = false;
			}
			
			// The space check uses this fixed value, not the length of the local file. For
			// example, m_AdamFreeSize 20000 passes, while 11264 or less is refused because the
			// test is strict.
			localfileSize	= 11264;

			if (fileExist) 
			{					
				if (localfileSize < m_AdamFreeSize)
				{
					if (adamCom != null)
					{
                        adamCom.CloseComPort();
						adamCom		= null;
					}
                    // A new port object is opened on m_Port for the upload, replacing any port
                    // held in adamCom.
                    adamCom = new AdamCom(m_Port);

                    if (adamCom.OpenComPort())
					{
                        adamCom.SetComPortState(Baudrate.Baud_57600, Databits.Eight, Parity.None, Stopbits.One);
                        adamCom.SetComPortTimeout(500, 500, 0, 500, 0);

						remotePath	= "D:";
						// FormAdamTran receives the port and the shared command text box by
						// reference and is shown modally. Its public m_bTranSuccess field is the
						// only result read back.
						FormAdamTran formTransFile	= new FormAdamTran(ref adamCom, ref rtbCmd, 
							i_PathLocal, remotePath, tranFileName);

						formTransFile.ShowDialog();

						if (formTransFile.m_bTranSuccess)
						{
							ret	= true;
						}
						else 
						{
							ret = false;
						}

						formTransFile.Dispose();

                        adamCom.CloseComPort();
					}
					else
					{
						MessageBox.Show(
							"Unable to open COM port!", 
							"Information", 
							MessageBoxButtons.OK, 
							MessageBoxIcon.Information, 
							MessageBoxDefaultButton.Button1);
					}
					
					// The port was already closed after the transfer. This check closes it again
					// and clears adamCom, so the caller always starts from null.
					if (adamCom != null)
					{
                        adamCom.CloseComPort();
						adamCom		= null;
					}
				}
				else
				{
					MessageBox.Show(
						"There is no enough space on the ADAM-Series device.", 
						"Information", 
						MessageBoxButtons.OK, 
						MessageBoxIcon.Information, 
						MessageBoxDefaultButton.Button1);
				}
			}
			else 
			{
				MessageBox.Show(
					"Transfer file do not exist.\n" + 
					"Please refresh the local system.", 
					"Information", 
					MessageBoxButtons.OK, 
					MessageBoxIcon.Information, 
					MessageBoxDefaultButton.Button1);
			}
			return ret;
		}

		private void FormAdamGhost_Load(object sender, System.EventArgs e)
		{
		
		}
	}
}
