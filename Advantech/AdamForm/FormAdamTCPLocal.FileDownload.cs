/*
 * Validates a user-chosen file against the download type picked in a combo box and the connected
 * module, then pushes it to that module over the network. The upgrade button handler checks the
 * file extension per type, inspects firmware contents or XML module ids, asks for confirmation,
 * queries the firmware version, and hands off to the upgrade routine. The upgrade routine checks
 * the password, sends the type's init command, shows the transfer dialog and then waits out the
 * reset delay. All steps share the module selected by m_iIndex in adamList, the adamUDP connection
 * and the path held in txtFirmware2. A separate handler enables a P2P value setting on one module
 * model.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Advantech.Adam;

namespace Advantech.AdamForm
{
	public partial class FormAdamTCPLocal : Form
	{
		/// <summary>
		/// Kinds of download a combo item can request, and the type that btnUpgrade2_Click switches
		/// on to choose its file checks.
		/// </summary>
		protected enum DownloadType
		{
			Firmware = 1,
			AIO_Firmware = 2,
			Jar = 3,
			Html = 4,
			ModuleInfo = 5,
			XML = 6,
			ConfigurationFile = 7,
			JavaScript = 8,
		}

		/// <summary>
		/// Entry in cbxUploadType that bundles its display name, init command, open-dialog filter,
		/// post-upgrade wait and download type. ToString returns the name, which is the text the
		/// combo box shows.
		/// </summary>
		protected class ComboItem
		{
			protected String m_Name;
			protected String m_Command;
			protected String m_FileFilter;
			/// <summary>
			/// Milliseconds to wait after a successful transfer. Zero or less skips the wait
			/// dialog.
			/// </summary>
			protected int m_ResetMilliSecond;
			protected DownloadType m_DownloadType;

			public ComboItem(String name, String command, String fileFilter, int milliSecond, DownloadType downloadType)
			{
				this.m_Name = name;
				this.m_Command = command;
				this.m_FileFilter = fileFilter;
				this.m_ResetMilliSecond = milliSecond;
				this.m_DownloadType = downloadType;
			}

			public DownloadType GetDownloadType()
			{
				return this.m_DownloadType;
			}

			public int GetResetMilliSecond()
			{
				return this.m_ResetMilliSecond;
			}

			public String GetCommand()
			{
				return this.m_Command;
			}

			public String GetFileFilter()
			{
				return this.m_FileFilter;
			}

			public override String ToString()
            {
				return this.m_Name;
			}
		}

        /// <summary>
        /// Sends the checkbox state to the module only for the ADAM_6017WDTU model in the
        /// WISE_ADAM6000 family. EKI_I7000 devices return with no message, other WISE_ADAM6000
        /// models return silently, and any other family gets an unsupported notice.
        /// </summary>
        private void btnApplyUpperHalfValue_Click(object sender, EventArgs e)
        {
            AdamInformation adamInfo = (AdamInformation)adamList[m_iIndex];
            // Check machine name.
            if (adamInfo.DeviceID[0] == (byte)NetworkType.EKI_I7000)
            {
                return;
            }

            // Used only in the failure message, to tell the user which firmware version supports
            // the call.
            string szSupportedProductVersion = "";
            try
            {
                // Check machine name.
                if (adamInfo.DeviceID[0] == (byte)NetworkType.WISE_ADAM6000)
                {
                    // Check machine type.
                    if (adamInfo.DeviceID[1] == (byte)WISE6000Type.ADAM_6017WDTU)
                    {
                        szSupportedProductVersion = "4.05";
                    }
                    else
                    {
                        return;
                    }

                    if (adamUDP.Configuration().SetP2PValueStatus(chbxEnableUpperHelfValue.Checked))
                    {
                        MessageBox.Show("Set P2P upper helf value valid enable done!", "Information");
                        // Reloads the displayed value so the form matches what the device now
                        // holds.
                        RefreshUpperHalfValue();
                    }
					else
					{
						MessageBox.Show("SetP2PValueStatus() failed! Support version: V" + szSupportedProductVersion,
							"Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                    }
                }
                else
                {
                    MessageBox.Show("ADAM-6100MB not support yet!!");
                }
            }
            catch
            {
                // Any exception from the device call lands here, including one thrown by the
                // configuration call itself.
                MessageBox.Show("SetP2PValueStatus(Exception) failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
            }
		}

        /// <summary>
        /// Builds a new dialog on each click using the filter of the currently selected combo item,
        /// so the choices follow the download type. The path is stored only when the user confirms.
        /// </summary>
        private void btnLoadFirmware2_Click(object sender, EventArgs e)
        {
			openFileDialog1 = new OpenFileDialog();
			openFileDialog1.Filter = ((ComboItem)cbxUploadType.SelectedItem).GetFileFilter();
			openFileDialog1.FilterIndex = 1;
			openFileDialog1.RestoreDirectory = true;

			if(openFileDialog1.ShowDialog() == DialogResult.OK)
			{
				txtFirmware2.Text = openFileDialog1.FileName;
			}        
        }

        /// <summary>
        /// Reads /ADAM/module/id as an integer. Returns false with the out value at 0 when the node
        /// is missing or its text is not a whole number. For example,
        /// "&lt;ADAM&gt;&lt;module&gt;&lt;id&gt;6017&lt;/id&gt;&lt;/module&gt;&lt;/ADAM&gt;" gives
        /// true and 6017.
        /// </summary>
        private bool GetXmlModuleId(XmlDocument xmlDoc, out int i_intModuleId)
        {
            bool retVal = false;
            i_intModuleId = 0;
            string strPath = "/ADAM/module/id";
            XmlNode xmlNode = xmlDoc.SelectSingleNode(strPath);
            if (xmlNode != null)
            {
                retVal = int.TryParse(xmlNode.InnerText, out i_intModuleId);
            }

            return retVal;
        }

        /// <summary>
        /// Loads the whole file into memory. When isVeifyFwFile is false, this only proves the file
        /// can be read. When it is true, it also checks an embedded 20-byte ASCII tag against the
        /// connected module. It returns false on a failed check, but Array.Copy or Substring can
        /// still throw, so callers wrap it in try/catch.
        /// </summary>
        private bool VerifyFwFile( bool isVeifyFwFile )
        {
			String szrecvStr = String.Empty;
			AdamInformation adamInfo;
            Advantech.Adam.Adam6000Type adam6000Type;
			String szModuleName = String.Empty;
            int fwFilenLen = 0;
            Boolean retVal = false;
            byte[] abyFwFileBuffer = null;
			byte[] szTemp = new byte[20];
			uint dwCompareIndex = 0;

			adamInfo = (AdamInformation)this.adamList[m_iIndex];
			adam6000Type = GetAdam6000Type(adamInfo.DeviceID[0], adamInfo.DeviceID[1]);

			try
			{
				string fileFullName = this.txtFirmware2.Text.ToString().Trim();
				FileInfo file = new FileInfo(fileFullName);
				// Convert.ToInt32 throws for files over int.MaxValue bytes; the catch below turns
				// that into a false result.
				fwFilenLen = Convert.ToInt32(file.Length);
				FileStream fileStream = new System.IO.FileStream(fileFullName, FileMode.Open, FileAccess.Read);
				BinaryReader reader = new BinaryReader(fileStream);
				abyFwFileBuffer = reader.ReadBytes(fwFilenLen);
				reader.Close();
				fileStream.Close();
            }
			catch
			{
				return retVal;
			}

			if (isVeifyFwFile == true)
			{
                // WISE-6051/5MD (Special Edition - JAVA Script)
                if (adamInfo.DeviceID[0] == (byte)NetworkType.WISE_ADAM6000 && adamInfo.DeviceID[1] == (byte)WISE6000Type.ADAM_6051MD)
                {
					m_iAiTotal = 0;
					m_iAiTotal = 0;
					// For ADAM_6051MD, the expected tag is the first ID byte as two hex digits,
					// for example 0x60 gives "60". The channel totals are not used on this path,
					// because it returns before reaching them.
					szModuleName = adamInfo.DeviceID[0].ToString("X02") + adamInfo.DeviceID[1].ToString("X02");
					szModuleName = szModuleName.Substring(0, 2);
				}
                else // WISE-6xxx series
				{
					// The AI and AO channel counts decide below which final tag letter is
					// required.
					m_iAiTotal = AnalogInput.GetChannelTotal(adam6000Type);
					m_iAoTotal = AnalogOutput.GetChannelTotal(adam6000Type);

					szModuleName = adam6000Type.ToString();
					// Keeps the first two of the last four characters of the type name. A name
					// ending in "6017" yields "60".
					szModuleName = szModuleName.Substring(szModuleName.Length - 4);
					szModuleName = szModuleName.Substring(0, 2);
				}

				// The header has to reach at least past the four offset bytes read below.
				if (abyFwFileBuffer.Length > 264)
				{
					try
					{
						// Builds a little-endian 32-bit offset from bytes 244 to 247. For example
						// 00 01 00 00 gives 256, so the tag is read from bytes 256 to 275.
						dwCompareIndex += abyFwFileBuffer[244];
						dwCompareIndex += Convert.ToUInt32(abyFwFileBuffer[245] << 8);
						dwCompareIndex += Convert.ToUInt32(abyFwFileBuffer[246] << 16);
						dwCompareIndex += Convert.ToUInt32(abyFwFileBuffer[247] << 24);
					}
					catch
					{
						return retVal;
					}
					// Copies 20 bytes from that offset. An offset that runs past the buffer throws
					// here, outside the try above, and the exception reaches the caller.
					Array.Copy(abyFwFileBuffer, dwCompareIndex, szTemp, 0, szTemp.Length);
					szrecvStr = Encoding.ASCII.GetString(szTemp);

					// The module prefix may appear anywhere in the 20 characters.
					if (szrecvStr.Contains(szModuleName) == true)
					{
                        if (adamInfo.DeviceID[0] == (byte)NetworkType.WISE_ADAM6000 && adamInfo.DeviceID[1] == (byte)WISE6000Type.ADAM_6051MD)
                        {
							retVal = true;
							return retVal;
						}

						// A module with no analog channels needs the tag's last character to be
						// 'D'; any other module needs 'A'. A 20-byte copy that ends in a NUL
						// character fails both checks.
						if (m_iAiTotal == 0 && m_iAoTotal == 0)
						{
                            if (szrecvStr.Substring(szrecvStr.Length - 1) != "D")
                            {
                                return retVal;
                            }
                        }
                        else
                        {
                            if (szrecvStr.Substring(szrecvStr.Length - 1) != "A")
                            {
                                return retVal;
                            }
                        }
                    }
					else
					{
						return retVal;
					}
                }
				else
				{
					return retVal;
				}
            }
			
			retVal = true;
			return retVal;
        }


        /// <summary>
        /// Rejects an empty path, then applies per-type checks. Types with no case in the switch,
        /// such as ConfigurationFile, pass with no file check. Every failure shows an error and
        /// returns before any confirmation or network traffic.
        /// </summary>
        private void btnUpgrade2_Click(object sender, EventArgs e)
        {
            string szMessage = "Download file(s)?";
            string szCaption = "Confirm";
            MessageBoxButtons buttons = MessageBoxButtons.YesNo;
            string szFwVer = "";

            if (txtFirmware2.Text.Length == 0)
            {
                MessageBox.Show("Please select a file to download!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                return;
            }

            try
            {
                FileInfo file = new FileInfo(txtFirmware2.Text);
                // Throws if the combo box has no selection. Only ArgumentException, which comes
                // from an invalid path in FileInfo, is caught below.
                DownloadType type = ((ComboItem)cbxUploadType.SelectedItem).GetDownloadType();

                switch (type) 
                {
					case DownloadType.Firmware:
						// The extension check ignores case, so ".BIN" is accepted.
						if (file.Extension.ToLower() != ".bin" && file.Extension.ToLower() != ".hex")
						{
							MessageBox.Show("Please select a firmware file (*.bin | *.hex) to download!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
							return;
						}

						// Verify the firmware file or not
						try
						{
							if (!VerifyFwFile(true))
							{
								MessageBox.Show("The firmware file is invalid!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
								return;
							}
						}
						catch
						{
							MessageBox.Show("The firmware file is invalid!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
							return;
						}
						break;

					case DownloadType.AIO_Firmware:
                        if (file.Extension.ToLower() != ".bin")
                        {
                            MessageBox.Show("Please select a firmware file (*.bin) to download!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                            return;
                        }

                        // Verify the firmware file or not
                        try
                        {
							// AIO firmware is only checked for readability; the embedded tag is
							// not compared.
							if (!VerifyFwFile(false))
							{
								MessageBox.Show("The AIO firmware file is invalid!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                                return;
                            }
                        }
                        catch
                        {
							MessageBox.Show("The AIO firmware file is invalid!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
							return;
                        }
                        break;

                    case DownloadType.Jar:
                        if (file.Extension.ToLower() != ".jar")
                        {
                            MessageBox.Show("Please select a JAR file (*.jar) to download!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                            return;
                        }
                        break;

                    case DownloadType.JavaScript:
                        if (file.Extension.ToLower() != ".js")
                        {
                            MessageBox.Show("Please select a JavaScript file (*.js) to download!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                            return;
                        }
                        break;

                    case DownloadType.Html:
                        if (file.Extension.ToLower() != ".htm" && file.Extension.ToLower() != ".html")
                        {
                            MessageBox.Show("Please select a Html file (*.htm | *.html) to download!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                            return;
                        }
                        break;

                    case DownloadType.ModuleInfo:
                        if (file.Extension.ToLower() != ".xml")
                        {
                            MessageBox.Show("Please select a Xml file (*.xml) to download!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                            return;
                        }

                        // Module info files must parse as XML, carry a numeric module id, and
                        // match the device id, except for the device families handled below.
                        FileStream sourcefile;
                        try
                        {
                            sourcefile = new FileStream(this.txtFirmware2.Text.ToString().Trim(), FileMode.Open);
                        }
                        catch
                        {
                            MessageBox.Show("Open Xml file (*.xml) failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                            return;
                        }

                        int intModuleId;
                        XmlDocument xmlDoc = new XmlDocument();
                        // A null resolver stops the load from fetching external DTDs or entities
                        // the document refers to.
                        xmlDoc.XmlResolver = null;
                        try
                        {
                            xmlDoc.Load(sourcefile);
                        }
                        catch
                        {
                            // The stream is closed on each early return as well as on success,
                            // since no using block owns it.
                            sourcefile.Close();
                            MessageBox.Show("Invalid xml content!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                            return;
                        }
                        // Check xml document content
                        if (GetXmlModuleId(xmlDoc, out intModuleId) == false)
                        {
                            sourcefile.Close();
                            MessageBox.Show("Invalid xml content!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                            return;
                        }

                        // Check xml device id
                        sourcefile.Close();
                        AdamInformation adamInfo = (AdamInformation)this.adamList[this.m_iIndex];
                        // The two ID bytes are printed as hex digits and then parsed as decimal.
                        // For example, bytes 0x60 and 0x17 give "6017" and then 6017. This only
                        // compares with the XML id as written. Bytes with hex letters do not
                        // parse and are treated as a mismatch.
                        int intDeviceId;
                        bool isDeviceIdParsed = int.TryParse(adamInfo.DeviceID[0].ToString("X02") + adamInfo.DeviceID[1].ToString("X02"), out intDeviceId);
                        // The mismatch is let through when the device id parsed to 6200 or 6000,
                        // or the first ID byte prints as "62" or "60". A failed parse leaves
                        // intDeviceId at 0, so then only the first-byte tests can let it through.
                        if (!isDeviceIdParsed || intModuleId != intDeviceId)
                        {
                            //EKI-6200 series and EKI-6000 series have different device ID but firmware upgradable.
                            if ((intDeviceId == 6200) || (adamInfo.DeviceID[0].ToString("X02") == "62" ||
                                (intDeviceId == 6000)) || (adamInfo.DeviceID[0].ToString("X02") == "60"))
                            {
                                ;
                            }
                            else
                            {
                                MessageBox.Show("Invalid xml content!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                                return;
                            }
                        }
                        break;

                    case DownloadType.XML:
                        if (file.Extension.ToLower() != ".xml")
                        {
                            MessageBox.Show("Please select a Xml file (*.xml) to download!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                            return;
                        }
                        break;
                } 
            }
            catch (ArgumentException)
            {
                MessageBox.Show("Invalid file path!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                return;
            }

            // The form is passed as owner so the question stays modal over this window.
            if (MessageBox.Show(this, szMessage, szCaption, buttons, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }

            // Query FwVer
            if (adamUDP.Configuration().GetFirmwareVer(out szFwVer))
            {
                // The selected item supplies both the init command and the wait time. The
                // selection was read earlier for the checks, so a change in between would pair the
                // checks with a different item.
                this.Upgrade6000_6200TCPFirmware(((ComboItem)cbxUploadType.SelectedItem).GetCommand(),
                                                 ((ComboItem)cbxUploadType.SelectedItem).GetResetMilliSecond());
            }
            else
            {
                MessageBox.Show("GetFirmwareVer() failed;", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Order matters here: password check, then init command, then a one-second pause, then the
        /// file transfer dialog, then the optional reset wait. A failed init command sends no file.
        /// </summary>
        void Upgrade6000_6200TCPFirmware(String i_szCommandSet, int i_resetMilliSecond)
        {
            // Verify the password before upgrading.
            string strPwd = string.Empty;
            if (UtPasswordUtility.Tool_VerifyPassword(this.adamUDP.AdamSeriesType, this.adamUDP.GetIP(), ref strPwd) == false)
            {
                // A cancelled password prompt returns quietly, while other failures report the
                // utility's last error.
                if (UtPasswordUtility.isCancelled() == false)
                {
                    MessageBox.Show(UtPasswordUtility.GetLastErrorMessage() + "!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }

                return;
            }

            string szRet;
            string szCommand = i_szCommandSet;
            if (adamUDP.AdamTransaction(szCommand, out szRet) == true)
            {   // Send out the init command and prepare to send the file
                // Gives the module a second after the init command before the transfer dialog
                // starts sending.
                System.Threading.Thread.Sleep(1000);

                // Show the file upgrade progress
                FormDownload2 frmRemoteUpgradeProgress = new FormDownload2(this.txtFirmware2.Text, this.adamUDP.GetIP(), true, 0);
                // The dialog is modal, so the transfer finishes, or is abandoned, before its
                // Succeed flag is read.
                frmRemoteUpgradeProgress.ShowDialog();

                // The reset wait runs only after a successful transfer and only when the item's
                // wait time is positive.
                if ((frmRemoteUpgradeProgress.Succeed == true) && (i_resetMilliSecond > 0))
                {
                    FormWait frmWait = new FormWait(i_resetMilliSecond);
                    frmWait.ShowDialog();
                    frmWait.Dispose();
                }

                frmRemoteUpgradeProgress.Dispose();

                return;
            }

            // Reached only when the init transaction returned false.
            MessageBox.Show("Failed to send init command!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
        }
    }
}
