/*
 * Upgrades the firmware of the ADAM module selected in adamList, for several module families, and
 * checks firmware images before they are sent. Each Upgrade method follows the same path: it
 * validates the chosen files, finds a free numbered backup name beside the stored image under the
 * application's Firmware folder, asks for the module password, copies the stored image to that
 * backup name, sends an init command through adamUDP, and then runs a modal FormDownload.
 * GetChecksum is the one checksum routine, and the RebuildFirmware and Check methods use it to
 * verify the image's trailing four bytes. The file ends with an event-mask dialog handler, a
 * tree-name helper and two helpers that query a module with short command strings.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.IO;
using Advantech.Adam;
using Advantech.Common;
using System.Text;
using Newtonsoft.Json.Linq;
using NLog;
using Newtonsoft.Json;
using System.Net.Http;
using Advantech.Graph;

namespace Advantech.AdamForm
{
	public partial class FormAdamTCPLocal : System.Windows.Forms.Form
	{
        /// <summary>
        /// Upgrades a 6000 TCP module named i_szModuleName. RebuildFirmware merges any chosen HTML
        /// and JAR files into the chosen image, writes the result over the stored
        /// ADAM&lt;name&gt;.bin, and that rebuilt file is what gets downloaded.
        /// </summary>
        private void Upgrade6000TCPFirmware(string i_szModuleName)
        {
            // Information for the module currently selected by m_iIndex; it is passed back to
            // UtClass after a successful download.
            AdamInformation m_adamInfo = (AdamInformation)adamList[m_iIndex];

            string szPath = "";
            string szRecordPath = "";
            bool bRecord = false;
            #region FileCheck
            // At least one of the firmware, HTML and JAR boxes must be filled, or nothing is done.
            if (txtFirmware.Text.Length == 0 && txtHtml.Text.Length == 0 && txtJar.Text.Length == 0)
            {
                MessageBox.Show("Please select a file to download!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                return;
            }
            // Each size check uses its own limit, and any failure returns without further messages
            // from this method.
            if (!IsValidBinFile(m_Adam6000TCPSize)
                || !IsValidHtmlFile(m_Adam6000TCPHtmlLimit)
                || !IsValidJarFile(m_Adam6000TCPJarLimit))
            {
                return;
            }
            // Stored image path, for example Firmware\ADAM6050\ADAM6050.bin under the startup
            // folder for the name "6050".
            szPath = System.Windows.Forms.Application.StartupPath + "\\Firmware\\ADAM" + i_szModuleName + "\\ADAM" + i_szModuleName + ".bin";
            szRecordPath = "";
            // Finds the first free backup name ending in .000 to .999; if .000 and .001 exist,
            // szRecordPath ends in .002. If all 1000 exist, the loop ends on .999 and the later
            // copy overwrites it.
            for (int n = 0; n < 1000; n++)
            {
                string szSub = "." + n.ToString("000");
                szRecordPath = System.Windows.Forms.Application.StartupPath + "\\Firmware\\ADAM" + i_szModuleName + "\\ADAM" + i_szModuleName + szSub;
                if (!new System.IO.FileInfo(szRecordPath).Exists) break;
            }
            // A backup is made only when a stored image exists. With no stored image the upgrade
            // can continue only if a firmware file was chosen.
            if (new System.IO.FileInfo(szPath).Exists)
            {
                bRecord = true;
            }
            else
            {
                if (txtFirmware.Text.Length == 0)
                {
                    MessageBox.Show("Failed to find original firmware! " + szPath, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                    return;
                }
                bRecord = false;
            }
            #endregion

            string szPassword = "";
            // Nothing is sent to the module until the password is verified.
            if (UtPasswordUtility.Tool_VerifyPassword(adamUDP.AdamSeriesType, adamUDP.GetIP(), ref szPassword))
            {
                // With no firmware chosen, the stored image becomes the source and is checked
                // again against the TCP size.
                if (txtFirmware.Text.Length == 0)
                {
                    txtFirmware.Text = szPath;

                    #region FileCheck
                    if (!IsValidBinFile(m_Adam6000TCPSize))
                    {
                        return;
                    }
                    #endregion
                }
                // The copy has to come before RebuildFirmware, because RebuildFirmware overwrites
                // szPath and the backup would otherwise hold the new image.
                if (bRecord) System.IO.File.Copy(szPath, szRecordPath, true);

                // A false return means the user has already been told why, so this method stops
                // silently.
                if (!RebuildFirmware(i_szModuleName, szPath))
                {
                    return;
                }

                // The init command has to be accepted before FormDownload starts sending the file.
                string szCmd = "$01D\r";
                string szResult;
                if (adamUDP.AdamTransaction(szCmd, out szResult))
                {
                    FormDownload form = new FormDownload(szPath, adamUDP.GetIP(), Adam_FirmwareType.Firm6000W);
                    form.ShowDialog();
                    if (form.Succeed)
                    {
                        // After a successful download the module entry is refreshed, and
                        // FormWait(10000) is shown modally before control returns.
                        UtClass.SetAdamInformationEx(Advantech.Adam.AdamInfoType.AdamInfo_Name, 1000, m_adamInfo);
                        FormWait tmp_form_wait = new FormWait(10000);
                        tmp_form_wait.ShowDialog();
                        tmp_form_wait.Dispose();
                    }
                    form.Dispose();
                }
                else
                {
                    MessageBox.Show("Failed to send init command!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                }
            }
            else
            {
                // When the user cancels the password prompt, no error message is shown.
                if (!UtPasswordUtility.isCancelled())
                {
                    MessageBox.Show(UtPasswordUtility.GetLastErrorMessage() + "!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }

        /// <summary>
        /// Sums every byte except the last four into a uint that starts at 0x3fc, and returns the
        /// sum most significant byte first when the host is little-endian. For example,
        /// {1,2,3,0,0,0,0} gives 0x3fc+6 = 0x402, which becomes {00,00,04,02}. The sum wraps
        /// silently on overflow, and arrays shorter than five bytes return the starting value
        /// alone.
        /// </summary>
        private void GetChecksum(byte[] byData, out byte[] byChecksum)
        {
            uint nChecksum = 0x3fc;

            byChecksum = new byte[4];
            // The last four bytes are left out because that is where the stored checksum sits, so
            // the checksum never covers itself.
            for (int i = 0, n = byData.Length; i < n - 4; ++i)
            {
                nChecksum += byData[i];
            }

            // BitConverter uses host byte order, and the reversal below puts the high byte at
            // index 0 so it lines up with the order of the file's trailer.
            byte[] byCheck = BitConverter.GetBytes(nChecksum);
            byChecksum[0] = byCheck[3];
            byChecksum[1] = byCheck[2];
            byChecksum[2] = byCheck[1];
            byChecksum[3] = byCheck[0];
        }

        /// <summary>
        /// Reads up to m_Adam6000TCPSize bytes from the chosen firmware file and checks it against
        /// the module's RoHS state and the file's checksum. It confirms the module name, inserts
        /// any HTML and JAR content into the main and backup areas, fixes the checksum, and writes
        /// m_Adam6000TCPSize bytes to szTarget. It returns true only after that write; every
        /// failure shows its own message and returns false.
        /// </summary>
        private bool RebuildFirmware(string szModuleName, string szTarget)
        {
            bool bSucc = false;

            #region Verify Firmware
            try
            {
                System.IO.FileStream fs = new FileStream(txtFirmware.Text, FileMode.Open, FileAccess.Read);
                System.IO.BinaryReader br = new System.IO.BinaryReader(fs);
                // nCount below is the actual number of bytes read, which can be less than the
                // limit for a short file.
                byte[] byFirmware = br.ReadBytes(m_Adam6000TCPSize);
                br.Close();
                fs.Close();

                int nCount = byFirmware.Length;
                #region ROHS & non-ROHS Flash
                string szOrgVersion = "";
                string strModel = "";
                float fFwVer = 0f;
                int niReleaseVer = 0;
                // If the module's current firmware version cannot be read, the RoHS check cannot
                // run and the rebuild is refused.
                if (adamUDP.Configuration().GetFirmwareVer(out szOrgVersion))
                {
                    Advantech.Adam.Configuration.ParseVersion(ref szOrgVersion, out strModel, out fFwVer, out niReleaseVer);
                    if (strModel == "")
                    {
                        // With no model text in the version and a version of 2.02 or later, bytes
                        // nCount-12 down to nCount-9 are compared with the characters
                        // '2','!','0','2'. A match blocks the download outright.
                        if (((fFwVer >= 2.02f) && (byFirmware[nCount - 9] == '2') && (byFirmware[nCount - 10] == '0') && (byFirmware[nCount - 11] == '!') && (byFirmware[nCount - 12] == '2')))
                        {
                            MessageBox.Show("ROHS module can not download with non-ROHS firmware!", "Error",
                                MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                            return false;
                        }
                    }
                    else
                    {
                        // When a model string is present, the check is left to the user, and
                        // answering No cancels.
                        if (MessageBox.Show("Note:RoHS h/w can't download non-RoHS firmware!\nAre you sure to continue?", "Information",
                                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                            return false;
                    }
                }
                else
                {
                    MessageBox.Show("Check rohs download error!", "Error",
                           MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                    return false;
                }
                #endregion

                byte[] byChecksum;
                GetChecksum(byFirmware, out byChecksum);
                // The stored checksum must equal GetChecksum over everything before it, or nothing
                // is modified or written.
                if (byChecksum[0] == byFirmware[nCount - 4] &&
                    byChecksum[1] == byFirmware[nCount - 3] &&
                    byChecksum[2] == byFirmware[nCount - 2] &&
                    byChecksum[3] == byFirmware[nCount - 1])
                {
                    byte[] byTemp = new byte[4];
                    // The four module-name bytes just before the checksum are found from
                    // m_Adam6000TCPSize rather than nCount. If a short file makes an index fall
                    // out of range, the catch below reports "Failed to read file!".
                    byTemp[0] = byFirmware[m_Adam6000TCPSize - 4 - 4];
                    byTemp[1] = byFirmware[m_Adam6000TCPSize - 4 - 3];
                    byTemp[2] = byFirmware[m_Adam6000TCPSize - 4 - 2];
                    byTemp[3] = byFirmware[m_Adam6000TCPSize - 4 - 1];

                    string szMN = System.Text.Encoding.ASCII.GetString(byTemp, 0, 4);
                    DialogResult dr = DialogResult.Yes;
                    // A name mismatch is only a warning here, and the user can still continue.
                    if (szMN != szModuleName)
                    {
                        dr = MessageBox.Show("The firmware module '" + szMN + "' does not match the target device '" +
                            szModuleName + "'!\n" + "Continue anyway?", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    }
                    if (dr == DialogResult.Yes)
                    {
                        if (txtHtml.Text.Length != 0)
                        {
                            System.IO.FileStream fs1 = new FileStream(txtHtml.Text, FileMode.Open, FileAccess.Read);
                            System.IO.BinaryReader br1 = new System.IO.BinaryReader(fs1);
                            byte[] byHtml = br1.ReadBytes(m_Adam6000TCPHtmlLimit);
                            br1.Close();
                            fs1.Close();

                            // The length is written most significant byte first, the same reversal
                            // of host byte order that GetChecksum uses.
                            byte[] byLen = BitConverter.GetBytes(byHtml.Length);
                            #region Main Area
                            // The HTML block goes into the main area as a 4-byte length at 94208
                            // followed by the content from 94212. The same block is repeated in
                            // the backup area at 223232.
                            byFirmware[94208] = byLen[3];
                            byFirmware[94209] = byLen[2];
                            byFirmware[94210] = byLen[1];
                            byFirmware[94211] = byLen[0];
                            byHtml.CopyTo(byFirmware, 94212);
                            #endregion

                            #region Backup Area
                            byFirmware[223232] = byLen[3];
                            byFirmware[223233] = byLen[2];
                            byFirmware[223234] = byLen[1];
                            byFirmware[223235] = byLen[0];
                            byHtml.CopyTo(byFirmware, 223236);
                            #endregion
                        }
                        if (txtJar.Text.Length != 0)
                        {
                            System.IO.FileStream fs2 = new FileStream(txtJar.Text, FileMode.Open, FileAccess.Read);
                            System.IO.BinaryReader br2 = new System.IO.BinaryReader(fs2);
                            byte[] byJava = br2.ReadBytes(m_Adam6000TCPJarLimit);
                            br2.Close();
                            fs2.Close();

                            // The JAR block uses the same layout as the HTML block: a length at
                            // 96256 with content from 96260, and a backup copy at 225280 and
                            // 225284.
                            byte[] byLen = BitConverter.GetBytes(byJava.Length);
                            #region Main Area
                            byFirmware[96256] = byLen[3];
                            byFirmware[96257] = byLen[2];
                            byFirmware[96258] = byLen[1];
                            byFirmware[96259] = byLen[0];
                            byJava.CopyTo(byFirmware, 96260);
                            #endregion

                            #region Backup Area
                            byFirmware[225280] = byLen[3];
                            byFirmware[225281] = byLen[2];
                            byFirmware[225282] = byLen[1];
                            byFirmware[225283] = byLen[0];
                            byJava.CopyTo(byFirmware, 225284);
                            #endregion
                        }
                        // Inserting content changes the summed bytes, so the trailer is
                        // recomputed. When only the image was chosen, the checksum that was
                        // already verified is kept.
                        if (txtHtml.Text.Length != 0 || txtJar.Text.Length != 0)
                        {
                            GetChecksum(byFirmware, out byChecksum);
                            byFirmware[nCount - 4] = byChecksum[0];
                            byFirmware[nCount - 3] = byChecksum[1];
                            byFirmware[nCount - 2] = byChecksum[2];
                            byFirmware[nCount - 1] = byChecksum[3];
                        }

                        // FileMode.Create truncates the target, so the stored image is replaced in
                        // full.
                        System.IO.FileStream fs3 = new FileStream(szTarget, FileMode.Create, FileAccess.Write);
                        System.IO.BinaryWriter bw = new System.IO.BinaryWriter(fs3);
                        bw.Write(byFirmware, 0, m_Adam6000TCPSize);
                        bw.Close();
                        fs3.Close();

                        bSucc = true;
                    }
                    else
                    {
                        MessageBox.Show("Update cancelled!", "Information");
                    }
                }
                else
                {
                    // Shows the computed value and the stored trailer as hex so the two can be
                    // compared.
                    string szMessage = "(0x" +
                        byChecksum[0].ToString("X02") +
                        byChecksum[1].ToString("X02") +
                        byChecksum[2].ToString("X02") +
                        byChecksum[3].ToString("X02") +
                        " != 0x" +
                        byFirmware[nCount - 4].ToString("X02") +
                        byFirmware[nCount - 3].ToString("X02") +
                        byFirmware[nCount - 2].ToString("X02") +
                        byFirmware[nCount - 1].ToString("X02") + ")";
                    MessageBox.Show("Firmware checksum is invalid! " + szMessage, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                }
            }
            catch
            {
                MessageBox.Show("Failed to read file!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
            }
            #endregion
            return bSucc;
        }


        /// <summary>
        /// Upgrades the firmware file chosen in txtFirmware as a Firm8051 download. It verifies the
        /// whole-file checksum, then the password, then sends "$01DA1\r" before downloading. There
        /// is no try block here, so an empty, missing or oversized file throws to the caller.
        /// </summary>
        private void Upgrade6000ADUFirmware()
        {
            FileInfo fileInfo = new FileInfo(txtFirmware.Text);
            // Convert.ToInt32 throws for files over int.MaxValue bytes.
            int nCount = System.Convert.ToInt32(fileInfo.Length);

            #region Verify Firmware
            FileStream fs = new FileStream(txtFirmware.Text, FileMode.Open, FileAccess.Read);
            BinaryReader br = new BinaryReader(fs);
            byte[] byFirmware = br.ReadBytes(nCount);
            br.Close();
            fs.Close();

            byte[] byChecksum;
            GetChecksum(byFirmware, out byChecksum);
            // The trailing four bytes must match GetChecksum, or only an error message is shown.
            if (byChecksum[0] == byFirmware[nCount - 4] &&
                byChecksum[1] == byFirmware[nCount - 3] &&
                byChecksum[2] == byFirmware[nCount - 2] &&
                byChecksum[3] == byFirmware[nCount - 1])
            {
                #region Init 
                string szPassword = "";
                if (UtPasswordUtility.Tool_VerifyPassword(adamUDP.AdamSeriesType, adamUDP.GetIP(), ref szPassword))
                {
                    string szCommand = "$01DA1\r";
                    string szResult;
                    // The download starts only if the module accepts "$01DA1\r".
                    if (adamUDP.AdamTransaction(szCommand, out szResult))
                    {
                        FormDownload form = new FormDownload(txtFirmware.Text, adamUDP.GetIP(), Adam_FirmwareType.Firm8051);
                        form.ShowDialog();
                        bool bRet = form.Succeed;
                        form.Dispose();
                        // After a failed download "$01DA0\r" is sent, and its result is ignored.
                        if (!bRet)
                        {
                            szCommand = "$01DA0\r";
                            adamUDP.AdamTransaction(szCommand, out szResult);
                            return;
                        }
                    }
                    else
                    {
                        MessageBox.Show("Failed to send init command!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                        return;
                    }
                }
                else
                {
                    // On cancel the method falls through to its end without a message.
                    if (!UtPasswordUtility.isCancelled())
                    {
                        MessageBox.Show(UtPasswordUtility.GetLastErrorMessage() + "!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                }
                #endregion
            }
            else
            {
                string szMessage = "(0x" +
                    byChecksum[0].ToString("X02") +
                    byChecksum[1].ToString("X02") +
                    byChecksum[2].ToString("X02") +
                    byChecksum[3].ToString("X02") +
                    " != 0x" +
                    byFirmware[nCount - 4].ToString("X02") +
                    byFirmware[nCount - 3].ToString("X02") +
                    byFirmware[nCount - 2].ToString("X02") +
                    byFirmware[nCount - 1].ToString("X02") + ")";
                MessageBox.Show("Firmware checksum is invalid! " + szMessage, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
            }
            #endregion
        }

        /// <summary>
        /// Upgrades a 6000 EVA module. It follows the TCP path, but the chosen file is sent without
        /// being rebuilt, so the stored .bin is only backed up and never rewritten.
        /// </summary>
        private void Upgrade6000EVAFirmware(string i_szModuleName)
        {
            AdamInformation m_adamInfo = (AdamInformation)adamList[m_iIndex];

            bool bRecord = false;
            string szPath = "";
            string szRecordPath = "";
            #region FileCheck
            // Only the firmware box counts here; HTML and JAR are not used for EVA modules.
            if (txtFirmware.Text.Length == 0)
            {
                MessageBox.Show("Please select a file to download!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                return;
            }
            // The size limit for EVA differs from the one used for TCP.
            if (!IsValidBinFile(m_Adam6000EVASize))
            {
                return;
            }
            #endregion

            if (txtFirmware.Text.Length != 0)
            {
                szPath = System.Windows.Forms.Application.StartupPath + "\\Firmware\\ADAM" + i_szModuleName + "\\ADAM" + i_szModuleName + ".bin";
                szRecordPath = "";
                for (int n = 0; n < 1000; n++)
                {
                    string szSub = "." + n.ToString("000");
                    szRecordPath = System.Windows.Forms.Application.StartupPath + "\\Firmware\\ADAM" + i_szModuleName + "\\ADAM" + i_szModuleName + szSub;
                    if (!new System.IO.FileInfo(szRecordPath).Exists) break;
                }
                if (new System.IO.FileInfo(szPath).Exists)
                {
                    bRecord = true;
                }
                else
                {
                    if (txtFirmware.Text.Length == 0)
                    {
                        MessageBox.Show("Failed to find original firmware! " + szPath, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                        return;
                    }
                    bRecord = false;
                }
            }

            string szPassword = "";
            if (UtPasswordUtility.Tool_VerifyPassword(adamUDP.AdamSeriesType, adamUDP.GetIP(), ref szPassword))
            {
                // This branch cannot be taken, because an empty firmware box has already returned
                // above.
                if (txtFirmware.Text.Length == 0)
                {
                    txtFirmware.Text = szPath;
                    #region FileCheck
                    if (!IsValidBinFile(m_Adam6000EVASize))
                    {
                        return;
                    }
                    #endregion
                }
                // Backs up the stored image to the free numbered name found above.
                if (bRecord) System.IO.File.Copy(szPath, szRecordPath, true);

                string szCmd = "$01D\r";
                string szResult;
                if (adamUDP.AdamTransaction(szCmd, out szResult))
                {
                    // The module entry is refreshed before the download, with a 1000 ms sleep to
                    // follow, as well as after a successful download.
                    UtClass.SetAdamInformationEx(Advantech.Adam.AdamInfoType.AdamInfo_Name, 1000, m_adamInfo);
                    Thread.Sleep(1000);

                    // The chosen file is sent unchanged, unlike the TCP path, which sends the
                    // rebuilt szPath.
                    FormDownload form = new FormDownload(txtFirmware.Text, adamUDP.GetIP(), Adam_FirmwareType.EVA6000);
                    form.ShowDialog();
                    if (form.Succeed)
                    {
                        UtClass.SetAdamInformationEx(Advantech.Adam.AdamInfoType.AdamInfo_Name, 1000, m_adamInfo);
                        FormWait tmp_form_wait = new FormWait(10000);
                        tmp_form_wait.ShowDialog();
                        tmp_form_wait.Dispose();
                    }
                    form.Dispose();
                }
                else
                {
                    MessageBox.Show("Failed to send init command!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                }
            }
            else
            {
                if (!UtPasswordUtility.isCancelled())
                {
                    MessageBox.Show(UtPasswordUtility.GetLastErrorMessage() + "!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }

        /// <summary>
        /// Upgrades a 6000 Wire module. Firmware, HTML and JAR are each downloaded independently
        /// with their own init command, so any subset can be sent in one call. The firmware image
        /// must pass the whole-file checksum and carry a module name exactly equal to
        /// i_szModuleName.
        /// </summary>
        private void Upgrade6000WFirmware(string i_szModuleName)
        {
            AdamInformation tmp_adam_info = (AdamInformation)adamList[m_iIndex];

            bool bRecord = false;
            string szPath = "";
            string szRecordPath = "";

            if (txtFirmware.Text.Length == 0 && txtHtml.Text.Length == 0 && txtJar.Text.Length == 0)
            {
                MessageBox.Show("Please select a file to download!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                return;
            }
            // The firmware size is checked against both a minimum and a maximum, and HTML and JAR
            // against their own limits.
            if (!IsValidBinFile(m_Adam6000WireMinSize, m_Adam6000WireMaxSize)
                || !IsValidHtmlFile(m_Adam6000WireHtmlLimit)
                || !IsValidJarFile(m_Adam6000WireJarLimit))
            {
                return;
            }

            if (txtFirmware.Text.Length != 0)
            {
                // With bShowMsg true, CheckFirmwareCheckSum has already shown why a file was
                // rejected.
                if (!CheckFirmwareCheckSum(true))
                {
                    return;
                }

                FileInfo fileInfo = new FileInfo(txtFirmware.Text);
                int nCount = System.Convert.ToInt32(fileInfo.Length);

                FileStream fs = new FileStream(txtFirmware.Text, FileMode.Open, FileAccess.Read);
                BinaryReader br = new BinaryReader(fs);
                byte[] byFirmware = br.ReadBytes(nCount);
                byte[] byModuleName = new byte[5];
                fs.Close();
                br.Close();

                // The five name bytes run from nCount-9 to nCount-5, ending just before the 4-byte
                // checksum. For a 1000-byte file these are bytes 991 to 995.
                byModuleName[0] = byFirmware[nCount - 1 - 4 - 4];
                byModuleName[1] = byFirmware[nCount - 1 - 4 - 3];
                byModuleName[2] = byFirmware[nCount - 1 - 4 - 2];
                byModuleName[3] = byFirmware[nCount - 1 - 4 - 1];
                byModuleName[4] = byFirmware[nCount - 1 - 4];

                string strModuleName = System.Text.Encoding.ASCII.GetString(byModuleName, 0, 5);
                // Unlike the TCP path, a name mismatch here cannot be overridden.
                if (strModuleName != i_szModuleName)
                {
                    MessageBox.Show("The firmware module '" + strModuleName + "' does not match the target device '" + i_szModuleName + "'!", "Confirm", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
            }

            // The backup name is found only when a firmware file is chosen, so HTML-only or
            // JAR-only uploads make no backup.
            if (txtFirmware.Text.Length != 0)
            {
                szPath = System.Windows.Forms.Application.StartupPath + "\\Firmware\\ADAM" + i_szModuleName + "\\ADAM" + i_szModuleName + ".bin";
                szRecordPath = "";
                for (int n = 0; n < 1000; n++)
                {
                    string szSub = "." + n.ToString("000");
                    szRecordPath = System.Windows.Forms.Application.StartupPath + "\\Firmware\\ADAM" + i_szModuleName + "\\ADAM" + i_szModuleName + szSub;
                    if (!new System.IO.FileInfo(szRecordPath).Exists) break;
                }
                if (new System.IO.FileInfo(szPath).Exists)
                {
                    bRecord = true;
                }
                else
                {
                    if (txtFirmware.Text.Length == 0)
                    {
                        MessageBox.Show("Failed to find original firmware! " + szPath, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                        return;
                    }
                    bRecord = false;
                }
            }

            string szPassword = "";
            bool bFileUpdate = false;

            if (UtPasswordUtility.Tool_VerifyPassword(adamUDP.AdamSeriesType, adamUDP.GetIP(), ref szPassword))
            {
                // Repaints the form after the password dialog closes and before the modal
                // downloads begin.
                this.Update();

                if (txtFirmware.Text.Length == 0)
                {
                    txtFirmware.Text = szPath;

                    #region FileCheck
                    if (!IsValidBinFile(m_Adam6000WireMinSize, m_Adam6000WireMaxSize))
                    {
                        return;
                    }
                    #endregion
                }
                if (bRecord) System.IO.File.Copy(szPath, szRecordPath, true);

                if (txtFirmware.Text.Length != 0 ||
                    txtJar.Text.Length != 0 ||
                    txtHtml.Text.Length != 0)
                {
                    string szResult;
                    #region Downloads firmware
                    // "$01D0\r" prepares the firmware download, and a refused command skips only
                    // this part.
                    if (txtFirmware.Text.Length != 0)
                    {
                        string szCommand = "$01D0\r";
                        if (adamUDP.AdamTransaction(szCommand, out szResult))
                        {
                            FormDownload form = new FormDownload(txtFirmware.Text, adamUDP.GetIP(), Adam_FirmwareType.Firm6000W);
                            form.ShowDialog();
                            if (form.Succeed)
                            {
                                UtClass.SetAdamInformationEx(Advantech.Adam.AdamInfoType.AdamInfo_Name, 1000, tmp_adam_info);
                                FormWait tmp_form_wait = new FormWait(10000);
                                tmp_form_wait.ShowDialog();
                                tmp_form_wait.Dispose();
                            }
                            form.Dispose();
                            // bFileUpdate becomes true once the init command is accepted, whatever
                            // the dialog reported.
                            bFileUpdate = true;
                        }
                        else
                        {
                            MessageBox.Show("Firmware file failed to send init command!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                        }
                    }
                    #endregion

                    #region Downloads html
                    if (txtHtml.Text.Length != 0)
                    {
                        // "$01D2\r" prepares the HTML download; form.Succeed is not read here.
                        string szCommand = "$01D2\r";
                        if (adamUDP.AdamTransaction(szCommand, out szResult))
                        {
                            FormDownload form = new FormDownload(txtHtml.Text, adamUDP.GetIP(), Adam_FirmwareType.Html6000W);
                            form.ShowDialog();
                            form.Dispose();
                            bFileUpdate = true;
                        }
                        else
                        {
                            MessageBox.Show("Html file failed to send init command!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                        }
                    }
                    #endregion

                    #region Downloads JAVA
                    if (txtJar.Text.Length != 0)
                    {
                        // "$01D1\r" prepares the JAR download, handled like the HTML download.
                        string szCommand = "$01D1\r";
                        if (adamUDP.AdamTransaction(szCommand, out szResult))
                        {
                            FormDownload form = new FormDownload(txtJar.Text, adamUDP.GetIP(), Adam_FirmwareType.Java6000W);
                            form.ShowDialog();
                            form.Dispose();
                            bFileUpdate = true;
                        }
                        else
                        {
                            MessageBox.Show("Java file failed to send init command!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                        }
                    }
                    #endregion

                    // One summary message is shown if at least one init command was accepted.
                    if (bFileUpdate)
                    {
                        MessageBox.Show("Download file to " + adamUDP.GetIP() + " done!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
            }
            else
            {
                if (!UtPasswordUtility.isCancelled())
                {
                    MessageBox.Show(UtPasswordUtility.GetLastErrorMessage() + "!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }

        /// <summary>
        /// Decides whether a 4-byte firmware version from a file suits the module. The version must
        /// have exactly four bytes and the module's current version must be readable, or the result
        /// is false. If the current version string ends in '+', the file version must be at least
        /// the reference bytes; otherwise any version passes.
        /// </summary>
        private bool CheckAdam5000TcpFirmwareCompatible(byte[] byFileFwVer)
        {
            bool nRet = false;

            string szCurFwVer = "";//fw ver: host
            // Reference version for the '+' case; its bytes are compared in the order shown below.
            byte[] byVer_23_58 = { 0x20, 0x07, 0x0B, 0x24 };

            if (byFileFwVer.Length != 4)
            {
                return false;
            }

            if (adamUDP.Configuration().GetFirmwareVer(out szCurFwVer))
            {
                if (szCurFwVer[szCurFwVer.Length - 1] == '+')
                {
                    // Byte 0 decides first and byte 1 next, and bytes 0 and 1 equal fall to byte
                    // 3. {0x20,0x08,..} passes on byte 1, and {0x20,0x07,x,0x23} fails because
                    // 0x23 < 0x24.
                    if (byFileFwVer[0] > byVer_23_58[0])
                    {
                        nRet = true;
                    }
                    else if (byFileFwVer[0] == byVer_23_58[0])
                    {
                        if (byFileFwVer[1] > byVer_23_58[1])
                        {
                            nRet = true;
                        }
                        else if (byFileFwVer[1] == byVer_23_58[1] && byFileFwVer[3] >= byVer_23_58[3])
                        {
                            nRet = true;
                        }
                    }
                }
                else
                {
                    nRet = true;
                }
            }
            return nRet;
        }

        /// <summary>
        /// Checks a firmware file laid out as a body followed by a version trailer whose length
        /// matches the module's FwVer. The body's own last four bytes hold the checksum of the rest
        /// of the body. The version passes only if its first byte is at least the module's and
        /// CheckAdam5000TcpFirmwareCompatible accepts it. o_byFwVerIno receives the trailer
        /// whatever the result.
        /// </summary>
        private bool CheckFirmwareVersionAndCheckSum(bool bShowMsg, out byte[] o_byFwVerIno)
        {
            bool nRet = false;

            AdamInformation tmp_adam_info = (AdamInformation)adamList[m_iIndex];
            // Created before the try, so the out value is set even when reading throws.
            o_byFwVerIno = new byte[tmp_adam_info.FwVer.Length];
            int nCount;
            int tmp_len = tmp_adam_info.FwVer.Length;

            try
            {
                FileInfo fileInfo = new FileInfo(txtFirmware.Text);
                int nFileSize = System.Convert.ToInt32(fileInfo.Length);
                FileStream fs = new FileStream(txtFirmware.Text, FileMode.Open, FileAccess.Read);
                BinaryReader br = new BinaryReader(fs);
                byte[] byCheckSum, byFirmwareVer;
                byCheckSum = br.ReadBytes(nFileSize);
                // Splits the file: for 1000 bytes with a 4-byte FwVer, the body is bytes 0 to 995
                // and the version is bytes 996 to 999.
                byFirmwareVer = new byte[byCheckSum.Length - tmp_len];
                byte[] byFwVerTemp = new byte[tmp_len];

                System.Array.Copy(byCheckSum, byFirmwareVer, byFirmwareVer.Length);
                System.Array.Copy(byCheckSum, byFirmwareVer.Length, byFwVerTemp, 0, tmp_len);
                System.Array.Copy(byCheckSum, byFirmwareVer.Length, o_byFwVerIno, 0, tmp_len);

                br.Close();
                fs.Close();
                // Verify Firmware
                nCount = byCheckSum.Length;
                byte[] byChecksum;
                // The checksum of the body covers bytes up to nCount-(tmp_len+5) and is compared
                // with the body's last four bytes; for 1000 bytes that is a sum over 0 to 991,
                // compared with 992 to 995.
                GetChecksum(byFirmwareVer, out byChecksum);
                if (byChecksum[0] == byCheckSum[nCount - (tmp_len + 4)] &&
                    byChecksum[1] == byCheckSum[nCount - (tmp_len + 3)] &&
                    byChecksum[2] == byCheckSum[nCount - (tmp_len + 2)] &&
                    byChecksum[3] == byCheckSum[nCount - (tmp_len + 1)])
                {
                    nRet = true;
                }
                else
                {
                    if (bShowMsg)
                    {
                        string szMessage = "(0x" +
                            byChecksum[0].ToString("X02") +
                            byChecksum[1].ToString("X02") +
                            byChecksum[2].ToString("X02") +
                            byChecksum[3].ToString("X02") +
                            " != 0x" +
                            byCheckSum[nCount - 4].ToString("X02") +
                            byCheckSum[nCount - 3].ToString("X02") +
                            byCheckSum[nCount - 2].ToString("X02") +
                            byCheckSum[nCount - 1].ToString("X02") + ")";
                        MessageBox.Show("Firmware checksum is invalid! " + szMessage, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                    }
                    nRet = false;
                }
                if (nRet)
                {
                    // CheckAdam5000TcpFirmwareCompatible returns false unless the trailer has
                    // exactly four bytes, so a FwVer of any other length always fails here.
                    if (byFwVerTemp[0] >= tmp_adam_info.FwVer[0] && CheckAdam5000TcpFirmwareCompatible(byFwVerTemp))
                    {
                        nRet = true;
                    }
                    else
                    {
                        if (bShowMsg)
                        {
                            MessageBox.Show("The firmware file is not compatible with the current hardware!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                        }
                        nRet = false;
                    }
                }
            }
            catch
            {
                MessageBox.Show("Failed to read file!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                nRet = false;
            }

            return nRet;
        }

        /// <summary>
        /// Verifies that the last four bytes of the chosen firmware file equal GetChecksum over the
        /// rest of the file. It returns false on a mismatch or on any exception, and a file shorter
        /// than four bytes throws inside the try.
        /// </summary>
        private bool CheckFirmwareCheckSum(bool bShowMsg)
        {
            bool nRet = false;

            try
            {
                FileInfo fileInfo = new FileInfo(txtFirmware.Text);
                int nFileSize = System.Convert.ToInt32(fileInfo.Length);
                FileStream fs = new FileStream(txtFirmware.Text, FileMode.Open, FileAccess.Read);
                BinaryReader br = new BinaryReader(fs);

                byte[] byCheckSum = br.ReadBytes(nFileSize);
                br.Close();
                fs.Close();
                // Verify Firmware
                int nCount = byCheckSum.Length;

                byte[] byChecksum;
                GetChecksum(byCheckSum, out byChecksum);
                if (byChecksum[0] == byCheckSum[nCount - 4] &&
                    byChecksum[1] == byCheckSum[nCount - 3] &&
                    byChecksum[2] == byCheckSum[nCount - 2] &&
                    byChecksum[3] == byCheckSum[nCount - 1])
                {
                    nRet = true;
                }
                else
                {
                    if (bShowMsg)
                    {
                        string szMessage = "(0x" +
                            byChecksum[0].ToString("X02") +
                            byChecksum[1].ToString("X02") +
                            byChecksum[2].ToString("X02") +
                            byChecksum[3].ToString("X02") +
                            " != 0x" +
                            byCheckSum[nCount - 4].ToString("X02") +
                            byCheckSum[nCount - 3].ToString("X02") +
                            byCheckSum[nCount - 2].ToString("X02") +
                            byCheckSum[nCount - 1].ToString("X02") + ")";
                        MessageBox.Show("Firmware checksum is invalid! " + szMessage, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                    }
                    nRet = false;
                }
            }
            catch
            {
                MessageBox.Show("Failed to read file!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                nRet = false;
            }
            return nRet;
        }

        /// <summary>
        /// Fills an array from the eight event-mask boxes and passes it by ref to FormETMaskSetup,
        /// which can change its elements. The values go back into the boxes only when the dialog
        /// returns OK, so a cancel leaves the boxes as they were.
        /// </summary>
        private void btnETMaskSetup_Click(object sender, System.EventArgs e)
        {
            string[] strETM = new string[8];

            strETM[0] = txtEventMaskS0.Text;
            strETM[1] = txtEventMaskS1.Text;
            strETM[2] = txtEventMaskS2.Text;
            strETM[3] = txtEventMaskS3.Text;
            strETM[4] = txtEventMaskS4.Text;
            strETM[5] = txtEventMaskS5.Text;
            strETM[6] = txtEventMaskS6.Text;
            strETM[7] = txtEventMaskS7.Text;

            FormETMaskSetup formETM = new FormETMaskSetup(ref strETM);

            if (formETM.ShowDialog() == DialogResult.OK)
            {
                txtEventMaskS0.Text = strETM[0];
                txtEventMaskS1.Text = strETM[1];
                txtEventMaskS2.Text = strETM[2];
                txtEventMaskS3.Text = strETM[3];
                txtEventMaskS4.Text = strETM[4];
                txtEventMaskS5.Text = strETM[5];
                txtEventMaskS6.Text = strETM[6];
                txtEventMaskS7.Text = strETM[7];
            }
        }

        /// <summary>
        /// Returns the text after the first "ADAM-", so "XADAM-6017" becomes "6017"; any other name
        /// is returned unchanged.
        /// </summary>
        private string ChangeUnknownNameForTree(string strName)
        {
            if (strName.IndexOf("ADAM-") != -1)//unknown
            {
                return strName.Substring(strName.IndexOf("ADAM-") + 5);
            }
            else
            {
                return strName;
            }
        }

        /// <summary>
        /// Sends "$01PN", the slot as two hex digits and "FF\r", so slot 3 gives "$01PN03FF\r". A
        /// reply containing '&gt;' is read as a hex value in characters 3 to 6 and a hex length
        /// from character 7 on. For example, "&gt;010064000A" gives iFourDigits 100 and iLen 10.
        /// The ref values change only on success, and parse errors are not caught here.
        /// </summary>
        private bool ReadModAddr(int iSlot, ref int iFourDigits, ref int iLen)
        {
            string szCmd = "";
            string szStr = "";
            string szTmp = "";

            szCmd = "$01PN" + iSlot.ToString("X02") + "FF\r";

            if (adamUDP.AdamTransaction(szCmd, out szStr))
            {
                if (szStr.IndexOf(">") != -1)
                {
                    szTmp = szStr.Substring(3, 4);
                    iFourDigits = int.Parse(szTmp, System.Globalization.NumberStyles.HexNumber);

                    szTmp = szStr.Substring(7);
                    iLen = int.Parse(szTmp, System.Globalization.NumberStyles.HexNumber);

                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Sends "$01PD\r" and reads character 3 of the reply: '1' sets iModbusMode to 1, '0' sets
        /// it to 0, and anything else returns false with the value unchanged. A reply shorter than
        /// four characters throws from Substring.
        /// </summary>
        private bool ReadModType(ref int iModbusMode)
        {
            string szCmd = "";
            string szStr = "";

            szCmd = "$01PD\r";

            if (adamUDP.AdamTransaction(szCmd, out szStr))
            {
                string szIndex = szStr.Substring(3, 1);

                if (szIndex == "1")
                {
                    iModbusMode = 1;
                }
                else if (szIndex == "0")
                {
                    iModbusMode = 0;
                }
                else
                {
                    return false;
                }

                return true;
            }
            else
            {
                return false;
            }
        }
    }
}
